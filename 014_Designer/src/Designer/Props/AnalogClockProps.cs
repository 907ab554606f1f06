/*
 * Edits one AnalogClockControl from a property panel. The constructor copies the control's
 * position, size, z-index, hand settings and colours into the editors. It subscribes to
 * LocationChanged and SizeChanged so the position boxes follow the control. The editors' events
 * write back and repaint. Text boxes commit on MouseLeave only when the text is a whole number,
 * and the numeric handlers stay silent until handleEvents is set at the end of the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibUtils;

namespace Designer.UserControls
{
    public partial class AnalogClockProps : UserControl, IProps
    {
        /// <summary>
        /// The control edited for this panel's whole life; GetSelectedControl hands it back.
        /// </summary>
        private readonly AnalogClockControl m_associatedControl;
        /// <summary>
        /// False while the constructor loads values, so the change events it raises do not write
        /// them straight back.
        /// </summary>
        private bool handleEvents;

        public AnalogClockProps(AnalogClockControl control)
        {
            m_associatedControl = control;
            InitializeComponent();

            // Values are copied as text; the MouseLeave handlers parse them back.
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            buttonMinHandColor.BackColor = m_associatedControl.MinHandColor;
            buttonHrHandColor.BackColor = m_associatedControl.HrHandColor;
            // Each value must lie within its editor's Minimum and Maximum, or the assignment
            // throws.
            numericUpDownMinLength.Value = m_associatedControl.MinHandLength;
            numericUpDownMinWidth.Value = m_associatedControl.MinHandWidth;
            numericUpDownHrLength.Value = m_associatedControl.HrHandLength;
            numericUpDownHrWidth.Value = m_associatedControl.HrHandWidth;
            numericUpDownOffset.Value = m_associatedControl.Offset;
            handleEvents = true;
        }

        /// <summary>
        /// Empty: the event handlers apply the edits as they happen.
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
            // int.Parse needs the combo's text to be a whole number.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
            // An unparsable entry is ignored and stays in the box.
            if (!int.TryParse(textBoxLocationX.Text, out locX))
                return;
            // Keeps Y. The move raises LocationChanged, which rewrites both boxes from the
            // control, so "007" shows again as 7.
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
            if (!int.TryParse(textBoxLocationWidth.Text, out width))
                return;
            // SizeChanged then rewrites both size boxes with the width the control actually took.
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!int.TryParse(textBoxLocationHeight.Text, out height))
                return;
            m_associatedControl.Height = height;
        }

        private void buttonFace_Click(object sender, EventArgs e)
        {
            string faceFile = m_associatedControl.FaceFilename;
            // Cancel leaves the control's file, image and background unchanged.
            if (!CommonDialogs.SelectImage(this, ref faceFile))
                return;
            m_associatedControl.FaceFilename = faceFile;
            m_associatedControl.FaceImage = Image.FromFile(faceFile);
            // The loaded face becomes the control's background image, so the control shows it
            // behind whatever it draws.
            m_associatedControl.BackgroundImage = m_associatedControl.FaceImage;
        }

        private void buttonMinHandColor_Click(object sender, EventArgs e)
        {
            Color color = m_associatedControl.MinHandColor;
            if (!CommonDialogs.SelectColor(this, ref color))
                return;
            // One assignment sets both the control's colour and the button that shows it;
            // Invalidate repaints the clock with it.
            m_associatedControl.MinHandColor = buttonMinHandColor.BackColor = color;
            m_associatedControl.Invalidate();
        }

        private void buttonHrHandColor_Click(object sender, EventArgs e)
        {
            Color color = m_associatedControl.HrHandColor;
            if (!CommonDialogs.SelectColor(this, ref color))
                return;
            m_associatedControl.HrHandColor = buttonHrHandColor.BackColor = color;
            m_associatedControl.Invalidate();
        }

        private void numericUpDownMinLength_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // (int) drops any fraction, so 12.7 becomes 12.
            m_associatedControl.MinHandLength = (int)numericUpDownMinLength.Value;
            m_associatedControl.Invalidate();
        }

        private void numericUpDownMinWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.MinHandWidth = (int)numericUpDownMinWidth.Value;
            m_associatedControl.Invalidate();
        }

        private void numericUpDownHrLength_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.HrHandLength = (int)numericUpDownHrLength.Value;
            m_associatedControl.Invalidate();
        }

        private void numericUpDownHrWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.HrHandWidth = (int)numericUpDownHrWidth.Value;
            m_associatedControl.Invalidate();
        }

        private void numericUpDownOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // Same pattern as the other numeric editors: ignored during construction, then stored
            // and repainted.
            m_associatedControl.Offset = (int)numericUpDownOffset.Value;
            m_associatedControl.Invalidate();
        }
    }
}
