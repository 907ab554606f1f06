/*
 * Property panel that edits a BBClientControl's position, size, z-order and name. The constructor
 * copies the control's current values into the fields and subscribes to its LocationChanged and
 * SizeChanged events, so moves and resizes made elsewhere show up here. Edits flow the other way,
 * from the fields to the control, through the field handlers. handleEvents stays false until the
 * constructor has filled every field, so the guarded handlers do not write the initial values back
 * to the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    public partial class BBClientProps : UserControl, IProps
    {
        private readonly BBClientControl m_associatedControl;
        /// <summary>
        /// False while the constructor fills the fields; every handler that checks it returns early
        /// until the constructor sets it at the end.
        /// </summary>
        private bool handleEvents;

        public BBClientProps(BBClientControl control)
        {
            m_associatedControl = control;
            InitializeComponent();

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            // Keeps the X/Y and size boxes in step when the control is moved or resized from
            // outside this panel, for example on the canvas.
            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            textBoxName.Text = m_associatedControl.Name;
            handleEvents = true;
        }

        /// <summary>
        /// Has nothing to finish, since each edit is applied to the control as soon as it is made.
        /// </summary>
        public void Conclude()
        {
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not gated by handleEvents; int.Parse throws FormatException if the combo text is not
            // a whole number.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
            // Applied when the mouse leaves the box, not on each keystroke; text that does not
            // parse leaves the control where it is. With the control at (40, 60), entering 120
            // moves it to (120, 60) and keeps Y.
            if (!int.TryParse(textBoxLocationX.Text, out locX))
                return;
            m_associatedControl.Location = new Point(locX, m_associatedControl.Location.Y);
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int locY;
            if (!int.TryParse(textBoxLocationY.Text, out locY))
                return;
            m_associatedControl.Location = new Point(m_associatedControl.Location.X, locY);
        }

        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
            // Same rule as the X box: text that is not a whole number is ignored and the control
            // keeps its current width.
            if (!int.TryParse(textBoxLocationWidth.Text, out width))
                return;
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!int.TryParse(textBoxLocationHeight.Text, out height))
                return;
            m_associatedControl.Height = height;
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // Keeps the name assignment in the constructor from being written straight back to the
            // control.
            if (!handleEvents)
                return;
            m_associatedControl.Name = textBoxName.Text;
        }
    }
}
