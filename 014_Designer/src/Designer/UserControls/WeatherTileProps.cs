/*
 * Builds a property panel that mirrors one WeatherTileControl and pushes each edit straight back
 * to it. The constructor copies the tile's position, size, z-order, colours, orientation, units,
 * place names, intervals, icon set and day count into the editors. It subscribes to the tile's
 * LocationChanged and SizeChanged events, and only at the end sets handleEvents, so guarded
 * handlers ignore the initial fill. After that, moving or resizing the tile refreshes the four
 * position boxes, and each editor writes its value to the tile. Orientation and day count together
 * pick a background bitmap through SelectImage, which also resizes the tile, and the icon-set name
 * picks a preview picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibUtils;

namespace Designer.UserControls
{
    public partial class WeatherTileProps : UserControl, IProps
    {
        #region Variables

        /// <summary>
        /// The tile being edited; set once in the constructor, then read and written by every
        /// handler and returned by GetSelectedControl.
        /// </summary>
        private WeatherTileControl m_associatedControl;
        /// <summary>
        /// False until the constructor finishes; the size, location, orientation and day-count
        /// handlers return early while it is false, so filling the editors neither rewrites the
        /// text boxes nor calls SelectImage midway.
        /// </summary>
        private bool handleEvents;

        #endregion

        public WeatherTileProps(WeatherTileControl control)
        {
            // Kept because SelectImage below sets the tile's Size to its background bitmap's size;
            // this size is put back at the end.
            var p_oldSize = control.Size;
            m_associatedControl = control;
            InitializeComponent();

            // Init controls.
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            // Subscribed before SelectImage runs, but handleEvents is still false, so the resize
            // that SelectImage causes does not touch the text boxes yet.
            m_associatedControl.LocationChanged += new System.EventHandler(m_associatedControl_LocationChanged);
            m_associatedControl.SizeChanged += new System.EventHandler(m_associatedControl_SizeChanged);

            buttonFontColor.ForeColor = m_associatedControl.TextColor;

            // Checking one radio button of the pair unchecks the other; the vertical button's
            // handler returns early here because handleEvents is false.
            if (m_associatedControl.Portret)
                radioButtonVertical.Checked = true;
            else
                radioButtonHorizontal.Checked = true;
            if (m_associatedControl.Metric)
                radioButtonMetric.Checked = true;
            else
                radioButtonImperial.Checked = true;


            buttonTailColor.ForeColor = m_associatedControl.TailColor;
            numericUpDownAlpha.Value = m_associatedControl.TailAlpha;
            checkBoxShowUpdateTime.Checked = m_associatedControl.ShowUpdateTime;
            checkBoxShowLocation.Checked = m_associatedControl.ShowLocation;
            textBoxCountry.Text = m_associatedControl.Country;
            textBoxCity.Text = m_associatedControl.City;
            numericUpDownRefreshCycle.Value = m_associatedControl.UpdateInterval;
            numericUpDownValidityInterval.Value = m_associatedControl.ValidityInterval;
            comboBoxIconSet.Text = m_associatedControl.IconSet;
            numericUpDownDays.Value = m_associatedControl.NumberOfDays;

            // Picks the tile bitmap from the day count and orientation just loaded, then the
            // preview for the loaded icon-set name.
            SelectImage();
            SelectImageBackground(comboBoxIconSet.Text);

            // Restores the size from before SelectImage; MinimumSize keeps the bitmap size that
            // SelectImage assigned.
            m_associatedControl.Size = p_oldSize;
            handleEvents = true;
        }

        public void Conclude()
        {
        }

        /// <summary>
        /// Keeps the width and height boxes in step when the tile is resized elsewhere, including
        /// by the MouseLeave handlers below.
        /// </summary>
        void m_associatedControl_SizeChanged(object sender, System.EventArgs e)
        {
            if (!handleEvents)
                return;

            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        void m_associatedControl_LocationChanged(object sender, System.EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the combo box text as an integer and assigns it as the tile's z-order.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        /// <summary>
        /// Applies the X box only when the pointer leaves it; text that does not parse as an
        /// integer is ignored, and the Y coordinate is kept. The resulting LocationChanged then
        /// rewrites both boxes from the tile.
        /// </summary>
        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int p_locationX;
            if (int.TryParse(textBoxLocationX.Text, out p_locationX) == false)
                return;

            m_associatedControl.Location = new Point(p_locationX, m_associatedControl.Location.Y);
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int p_locationY;
            if (int.TryParse(textBoxLocationY.Text, out p_locationY) == false)
                return;

            m_associatedControl.Location = new Point(m_associatedControl.Location.X, p_locationY);
        }

        /// <summary>
        /// Same pattern for width; the SizeChanged handler then shows the width the tile actually
        /// took.
        /// </summary>
        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int p_width;
            if (int.TryParse(textBoxLocationWidth.Text, out p_width) == false)
                return;
            
            m_associatedControl.Width = p_width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int p_height;
            if (int.TryParse(textBoxLocationHeight.Text, out p_height) == false)
                return;
            m_associatedControl.Height = p_height;
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        private void buttonFontColor_Click(object sender, EventArgs e)
        {
            // The button's ForeColor doubles as the stored current colour: it seeds the picker and
            // is updated only when SelectColor returns true, so a cancelled dialog changes
            // nothing.
            Color p_color = buttonFontColor.ForeColor;

            if (CommonDialogs.SelectColor(this, ref p_color))
            {
                buttonFontColor.ForeColor = p_color;
                m_associatedControl.TextColor = p_color;
            }
        }


        /// <summary>
        /// Only the vertical button is handled: when horizontal is chosen, vertical becomes
        /// unchecked and this runs with Checked false, so Portret covers both choices. A new
        /// orientation needs a new bitmap, hence SelectImage.
        /// </summary>
        private void radioButtonVertical_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Portret = radioButtonVertical.Checked;
            SelectImage();
        }

      

        private void buttonTailColor_Click(object sender, EventArgs e)
        {
            Color p_color = buttonTailColor.ForeColor;

            if (CommonDialogs.SelectColor(this, ref p_color))
            {
                buttonTailColor.ForeColor = p_color;
                m_associatedControl.TailColor = p_color;
            }
        }

        private void numericUpDownAlpha_ValueChanged(object sender, EventArgs e)
        {
            // The NumericUpDown's decimal value is cast to int; its own limits bound what can
            // arrive here.
            m_associatedControl.TailAlpha = (int)numericUpDownAlpha.Value;
        }

        private void checkBoxShowUpdateTime_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.ShowUpdateTime = checkBoxShowUpdateTime.Checked;
        }

        private void checkBoxShowLocation_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.ShowLocation = checkBoxShowLocation.Checked;
        }

        /// <summary>
        /// Runs on every text change, so the tile's City follows partial text as it is typed;
        /// Country below works the same way.
        /// </summary>
        private void textBoxCity_TextChanged(object sender, EventArgs e)
        {
            m_associatedControl.City = textBoxCity.Text;
        }

        private void textBoxCountry_TextChanged(object sender, EventArgs e)
        {
            m_associatedControl.Country = textBoxCountry.Text;
        }

        /// <summary>
        /// Guarded so the constructor's fill does not call SelectImage early; the constructor calls
        /// it once after every editor is set.
        /// </summary>
        private void numericUpDownDays_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.NumberOfDays = (int)numericUpDownDays.Value;
            SelectImage();
        }

        private void numericUpDownRefreshCycle_ValueChanged(object sender, EventArgs e)
        {
            // Copies the refresh cycle as a whole number; the decimal is truncated by the cast.
            m_associatedControl.UpdateInterval = (int)numericUpDownRefreshCycle.Value;
        }

        private void comboBoxIconSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_associatedControl.IconSet = comboBoxIconSet.Text;
            // Refreshes the preview picture for the chosen icon-set name.
            SelectImageBackground(comboBoxIconSet.Text);
        }

        /// <summary>
        /// Maps an icon-set name to its bundled preview image; a name outside the ten listed cases
        /// leaves the previous preview in place.
        /// </summary>
        private void SelectImageBackground(string iconSetName)
        {
            switch (iconSetName)
            {
                case "black":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.black;
                    break;
                case "blue":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.blue;
                    break;
                case "bubble":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.bubble;
                    break;
                case "emboss":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.emboss;
                    break;
                case "flat":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.flat;
                    break;
                case "nova":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.nova;
                    break;
                case "shiny":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.shiny;
                    break;
                case "simple":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.simple;
                    break;
                case "water":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.water;
                    break;
                case "white":
                    pictureBoxIconSet.BackgroundImage = global::Designer.Properties.Resources.white;
                    break;
            }
        }

        /// <summary>
        /// As with orientation, only the metric button is handled; choosing imperial clears it, and
        /// this sets Metric to false.
        /// </summary>
        private void radioButtonMetric_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.Metric = radioButtonMetric.Checked;
        }

        /// <summary>
        /// Chooses the tile background from the day count and the orientation: days 1 to 5 select
        /// w_2 to w_6, with the y variant when vertical is checked and the x variant otherwise. For
        /// example, 3 days, horizontal gives w_4x. Any other count keeps the default w bitmap.
        /// </summary>
        private void SelectImage()
        {
            System.Drawing.Image p_image = Designer.Properties.Resources.w;
            int p_days = (int)numericUpDownDays.Value;
            switch (p_days)
            {
                case 1:
                    if (radioButtonVertical.Checked)
                        p_image = Designer.Properties.Resources.w_2y;
                    else
                        p_image = Designer.Properties.Resources.w_2x;
                    break;
                    
                case 2:
                    if (radioButtonVertical.Checked)
                        p_image = Designer.Properties.Resources.w_3y;
                    else
                        p_image = Designer.Properties.Resources.w_3x;
                    break;
                case 3:
                    if (radioButtonVertical.Checked)
                        p_image = Designer.Properties.Resources.w_4y;
                    else
                        p_image = Designer.Properties.Resources.w_4x;
                    break;
                case 4:
                    if (radioButtonVertical.Checked)
                        p_image = Designer.Properties.Resources.w_5y;
                    else
                        p_image = Designer.Properties.Resources.w_5x;
                    break;
                case 5:
                    if (radioButtonVertical.Checked)
                        p_image = Designer.Properties.Resources.w_6y;
                    else
                        p_image = Designer.Properties.Resources.w_6x;
                    break;
            }
            m_associatedControl.BackgroundImage = p_image;
            // Size and MinimumSize both become the bitmap size, so the tile matches its bitmap and
            // cannot be made smaller; this raises SizeChanged, which refreshes the size boxes once
            // handleEvents is true.
            m_associatedControl.Size = m_associatedControl.MinimumSize = p_image.Size;
        }

        private void numericUpDownValidityInterval_ValueChanged(object sender, EventArgs e)
        {
            // Copies the validity interval as a whole number, like the refresh cycle, without the
            // handleEvents guard.
            m_associatedControl.ValidityInterval = (int)numericUpDownValidityInterval.Value;
        }
    }
}
