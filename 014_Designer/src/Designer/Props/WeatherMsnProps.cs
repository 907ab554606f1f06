/*
 * Edits one MSN weather control in the designer's property panel. The constructor loads position,
 * size, z-order, location code and text, culture, degree type, text colour, timing and the
 * background flag, and each handler writes a user change back. The background choice couples three
 * members. Ticking the check box may open the image picker, and the picker's result decides
 * whether a background is really used. ShowBackground then applies that outcome to the control and
 * puts the check box back in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibUtils;

namespace Designer.UserControls
{
    public partial class WeatherMsnProps : UserControl, IProps
    {
        /// <summary>
        /// The weather control being edited; fixed for the panel's lifetime.
        /// </summary>
        private readonly WeatherMsnControl m_associatedControl;
        /// <summary>
        /// False during loading and briefly inside ShowBackground; the gated handlers do nothing
        /// while it is false.
        /// </summary>
        private bool handleEvents;

        public WeatherMsnProps(WeatherMsnControl control)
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

            textBoxLocationCode.Text = m_associatedControl.LocationCode;
            textBoxLocationString.Text = m_associatedControl.LocationString;
            textBoxCulture.Text = m_associatedControl.TwoLettersLocale;
            comboBoxDegreeType.Text = m_associatedControl.DegreeType;
            buttonTextColor.ForeColor = m_associatedControl.TextColor;
            numericUpDownUpdateInterval.Value = m_associatedControl.UpdateInterval;
            numericUpDownValidityInterval.Value = m_associatedControl.ValidityInterval;
            // Loads the flag only; the constructor does not call ShowBackground, so the control
            // keeps whatever background picture it already has.
            checkBoxUseBackground.Checked = m_associatedControl.UseBackground;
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
        /// Commits on pointer leave and keeps Y from the current location; non-integer text leaves
        /// the control where it is.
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

        private void textBoxLocationCode_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.LocationCode = textBoxLocationCode.Text;
        }

        private void textBoxLocationString_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.LocationString = textBoxLocationString.Text;
        }

        /// <summary>
        /// Each keystroke stores the current text in TwoLettersLocale.
        /// </summary>
        private void textBoxCulture_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.TwoLettersLocale = textBoxCulture.Text;
        }

        private void comboBoxDegreeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.DegreeType = comboBoxDegreeType.Text;
        }

        /// <summary>
        /// On cancel nothing changes; on OK the button preview and the control get the colour
        /// together.
        /// </summary>
        private void buttonTextColor_Click(object sender, EventArgs e)
        {
            Color color = m_associatedControl.TextColor;
            if (!CommonDialogs.SelectColor(this, ref color))
                return;
            m_associatedControl.TextColor = buttonTextColor.ForeColor = color;
        }

        private void numericUpDownUpdateInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.UpdateInterval = (int)numericUpDownUpdateInterval.Value;
        }

        private void numericUpDownValidityInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ValidityInterval = (int)numericUpDownValidityInterval.Value;
        }

        /// <summary>
        /// Ticking with no background file chosen yet goes to the picker first; otherwise the new
        /// check state is applied directly. Example: tick with BackgroundFileName null, cancel the
        /// picker, and ShowBackground(false) unticks the box again.
        /// </summary>
        private void checkBoxUseBackground_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            if (checkBoxUseBackground.Checked && m_associatedControl.BackgroundFileName == null)
                buttonBackground_Click(sender, e);
            else
                ShowBackground(checkBoxUseBackground.Checked);
        }

        private void buttonBackground_Click(object sender, EventArgs e)
        {
            string backgroundFile = m_associatedControl.BackgroundFileName;
            // The picker opens on the current file. On cancel the control's existing UseBackground
            // setting is re-applied, which also resets the check box if it had just been ticked.
            if (!CommonDialogs.SelectImage(this, ref backgroundFile))
            {
                ShowBackground(m_associatedControl.UseBackground);
                return;
            }
            m_associatedControl.BackgroundFileName = backgroundFile;
            // A picked file always turns the background on, whether the picker was opened by the
            // button or by the check box.
            ShowBackground(true);
        }

        // The background picture on the canvas when the display shows one.
        private void ShowBackground(bool useBackground)
        {
            m_associatedControl.UseBackground = useBackground;
            // Image.FromFile needs BackgroundFileName to name a readable image whenever
            // useBackground is true; with false, the control's DefaultBackground is shown instead.
            m_associatedControl.BackgroundImage = useBackground ? Image.FromFile(m_associatedControl.BackgroundFileName) : m_associatedControl.DefaultBackground;
            // Suppressing events stops the check box assignment below from re-entering
            // checkBoxUseBackground_CheckedChanged and opening the picker or reloading the image
            // again.
            handleEvents = false;
            checkBoxUseBackground.Checked = useBackground;
            handleEvents = true;
        }
    }
}
