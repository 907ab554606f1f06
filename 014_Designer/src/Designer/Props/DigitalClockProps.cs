/*
 * Property panel for a DigitalClockControl. Besides the shared position, size and z-order fields,
 * it edits the clock's text style through the text descriptor, the 24-hour mode and an offset. The
 * constructor loads those values and subscribes to the control's move and resize events, then
 * enables handleEvents so the checkbox and offset handlers start writing back. Every clock-setting
 * change is followed by Repaint, so the canvas shows the new look at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Designer.Text;

namespace Designer.UserControls
{
    public partial class DigitalClockProps : UserControl, IProps
    {
        private readonly DigitalClockControl m_associatedControl;
        /// <summary>
        /// Stays false until every field is loaded, so the guarded handlers skip the values the
        /// constructor assigns.
        /// </summary>
        private bool handleEvents;

        public DigitalClockProps(DigitalClockControl control)
        {
            m_associatedControl = control;
            InitializeComponent();

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            // The descriptor starts from the control's text parameters; its TextParamsChangedEvent
            // later hands a new TextParameters object back.
            textDescriptorEx.Parameters = m_associatedControl.MTextParameters;
            checkBox24h.Checked = m_associatedControl.Use24h;
            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored offset is
            // outside the box's range.
            numericUpDownOffset.Value = m_associatedControl.Offset;
            handleEvents = true;
        }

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
            // Applied on mouse leave; unparsable text leaves the control unmoved. At (40, 60),
            // entering 120 gives (120, 60).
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
            // Unparsable width or height text is ignored, as for the location boxes.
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

        private void textDescriptorEx_TextParamsChangedEvent(object o, TextParameters tp)
        {
            // Unlike the checkbox and offset handlers, this one is not gated by handleEvents. The
            // new parameters replace the old ones, and Repaint redraws the clock with them.
            m_associatedControl.MTextParameters = tp;
            m_associatedControl.Repaint();
        }

        private void checkBox24h_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Use24h = checkBox24h.Checked;
            m_associatedControl.Repaint();
        }

        private void numericUpDownOffset_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // The decimal value is cast to int, which drops any fraction, and then the clock is
            // redrawn with the new offset.
            m_associatedControl.Offset = (int)numericUpDownOffset.Value;
            m_associatedControl.Repaint();
        }
    }
}
