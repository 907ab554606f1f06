/*
 * Property panel for a SlideShowControl. Besides the shared position, size and z-order fields, it
 * edits the slide interval and the list of image files. listBoxFiles mirrors the control's
 * FileNames list entry for entry and in the same order, so one index names the same file in both.
 * Adding and removing files update both lists together. ShowFirstImage then puts the first file,
 * or the control's default background, on the canvas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using LibUtils;

namespace Designer.UserControls
{
    public partial class SlideShowProps : UserControl, IProps
    {
        private readonly SlideShowControl m_associatedControl;
        /// <summary>
        /// False until the constructor has loaded the interval, so that assignment is not written
        /// back.
        /// </summary>
        private bool handleEvents;

        public SlideShowProps(SlideShowControl control)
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

            // NumericUpDown.Value throws ArgumentOutOfRangeException if the stored interval is
            // outside the box's range.
            numericUpDownInterval.Value = m_associatedControl.Interval;
            // Copies FileNames in order, which is what lines the list-box indices up with the
            // control's list.
            listBoxFiles.Items.AddRange(m_associatedControl.FileNames.ToArray());
            ShowFirstImage();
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

        private void numericUpDownInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // The decimal is cast to int, which drops any fraction.
            m_associatedControl.Interval = (int)numericUpDownInterval.Value;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            List<string> files;
            // Cancelling the picker leaves both lists untouched.
            if (!CommonDialogs.SelectMultipleImages(this, out files))
                return;
            // The files are appended to both lists in the same order, so the indices stay matched.
            // With 2 files present and 3 picked, both lists hold indices 0 to 4.
            m_associatedControl.FileNames.AddRange(files);
            listBoxFiles.Items.AddRange(files.ToArray());
            ShowFirstImage();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int index = listBoxFiles.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected, so nothing is removed.
            if (index < 0)
                return;
            // The same index is removed from both lists. Removing index 0 from [a, b, c] leaves
            // [b, c], and the canvas then shows b.
            m_associatedControl.FileNames.RemoveAt(index);
            listBoxFiles.Items.RemoveAt(index);
            ShowFirstImage();
        }

        // The first image on the canvas, or the control's own picture.
        private void ShowFirstImage()
        {
            // Each call loads the first path again with Image.FromFile; an empty list gives
            // DefaultBackground.
            m_associatedControl.BackgroundImage = m_associatedControl.FileNames.Count > 0 ? Image.FromFile(m_associatedControl.FileNames[0]) : m_associatedControl.DefaultBackground;
        }
    }
}
