/*
 * Edits one weather box control in the designer's property panel. The constructor loads the
 * control's position, size, z-order, city and country, template, icon set, units, colours, display
 * options and timing into the fields. Each field's handler then writes a user change back to the
 * control. The panel also follows the control's LocationChanged and SizeChanged events to keep the
 * position and size boxes current. SelectTemplate runs at load and after each template change to
 * give the box its preview picture and size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibUtils;

namespace Designer.UserControls
{
    public partial class WeatherBoxProps : UserControl, IProps
    {
        /// <summary>
        /// The weather box being edited; fixed for the panel's lifetime.
        /// </summary>
        private readonly WeatherBoxControl m_associatedControl;
        /// <summary>
        /// Set true only at the end of the constructor; while false, the gated handlers neither
        /// write to the box nor refresh the position boxes.
        /// </summary>
        private bool handleEvents;

        public WeatherBoxProps(WeatherBoxControl control)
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

            textBoxCity.Text = m_associatedControl.City;
            textBoxCountry.Text = m_associatedControl.Country;
            comboBoxTemplate.Text = m_associatedControl.Template;
            comboBoxIconSet.Text = m_associatedControl.IconSet;
            // Setting both keeps the pair consistent: Metric true checks the metric button and
            // clears imperial, false does the reverse.
            radioButtonMetric.Checked = m_associatedControl.Metric;
            radioButtonImperial.Checked = !m_associatedControl.Metric;
            // The colour buttons preview their colour through ForeColor, not BackColor.
            buttonTextColor.ForeColor = m_associatedControl.TextColor;
            buttonTailColor.ForeColor = m_associatedControl.TailColor;
            // Alpha, refresh cycle and validity must each fit their NumericUpDown range, or the
            // assignment throws.
            numericUpDownAlpha.Value = m_associatedControl.TailAlpha;
            checkBoxShowUpdateTime.Checked = m_associatedControl.ShowUpdateTime;
            checkBoxShowLocation.Checked = m_associatedControl.ShowLocation;
            numericUpDownRefreshCycle.Value = m_associatedControl.UpdateInterval;
            numericUpDownValidityInterval.Value = m_associatedControl.ValidityInterval;
            // Applied after every field is filled and before handleEvents turns on.
            SelectTemplate();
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

        /// <summary>
        /// Not gated by handleEvents; int.Parse expects the combo text to be an integer.
        /// </summary>
        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        /// <summary>
        /// Commits on pointer leave and keeps Y from the current location. Non-integer text is
        /// ignored. The resulting LocationChanged refreshes both position boxes.
        /// </summary>
        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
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

        /// <summary>
        /// Width and height each set only their own dimension, leaving the other as the control has
        /// it.
        /// </summary>
        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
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

        private void textBoxCity_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.City = textBoxCity.Text;
        }

        private void textBoxCountry_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Country = textBoxCountry.Text;
        }

        /// <summary>
        /// Stores the template name first, then re-applies the preview picture and size.
        /// </summary>
        private void comboBoxTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Template = comboBoxTemplate.Text;
            SelectTemplate();
        }

        private void comboBoxIconSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.IconSet = comboBoxIconSet.Text;
        }

        /// <summary>
        /// Both radio handlers write Metric from the metric button, so whichever one fires gives
        /// the same answer. Switching to imperial fires both handlers, metric unchecking and
        /// imperial checking, and each stores false.
        /// </summary>
        private void radioButtonMetric_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Metric = radioButtonMetric.Checked;
        }

        private void radioButtonImperial_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Metric = radioButtonMetric.Checked;
        }

        /// <summary>
        /// The dialog starts on the current colour; SelectColor returns false on cancel and nothing
        /// changes. On OK the chained assignment updates the button preview and the control
        /// together. Clicks come only from the user, so there is no handleEvents check.
        /// </summary>
        private void buttonTextColor_Click(object sender, EventArgs e)
        {
            Color color = m_associatedControl.TextColor;
            if (!CommonDialogs.SelectColor(this, ref color))
                return;
            m_associatedControl.TextColor = buttonTextColor.ForeColor = color;
        }

        private void buttonTailColor_Click(object sender, EventArgs e)
        {
            Color color = m_associatedControl.TailColor;
            if (!CommonDialogs.SelectColor(this, ref color))
                return;
            m_associatedControl.TailColor = buttonTailColor.ForeColor = color;
        }

        /// <summary>
        /// The box's value is a decimal; the cast keeps its integer part.
        /// </summary>
        private void numericUpDownAlpha_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.TailAlpha = (int)numericUpDownAlpha.Value;
        }

        private void checkBoxShowUpdateTime_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ShowUpdateTime = checkBoxShowUpdateTime.Checked;
        }

        private void checkBoxShowLocation_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ShowLocation = checkBoxShowLocation.Checked;
        }

        private void numericUpDownRefreshCycle_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.UpdateInterval = (int)numericUpDownRefreshCycle.Value;
        }

        private void numericUpDownValidityInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ValidityInterval = (int)numericUpDownValidityInterval.Value;
        }

        // The box as its template draws it: the weather picture, at least the template's size.
        private void SelectTemplate()
        {
            // The picture comes from the designer's resources, and ResetSize is given the fixed
            // 200 by 106 template size.
            m_associatedControl.BackgroundImage = Designer.Properties.Resources.w;
            m_associatedControl.ResetSize(new Size(200, 106));
        }
    }
}
