/*
 * Edits one video relay control in the designer's property panel. The constructor copies the
 * control's position, size, z-order and relay settings into the fields. Each field's handler then
 * writes a user change straight back to the control. Position and size also flow the other way:
 * the panel listens to the control's LocationChanged and SizeChanged events and refreshes its
 * boxes. The default video is chosen in a file dialog and previewed as the control's background
 * picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LibCommon;
using LibUtils;

namespace Designer.UserControls
{
    public partial class VideoRelayProps : UserControl, IProps
    {
        /// <summary>
        /// The control being edited; the same instance for the panel's lifetime and the one
        /// GetSelectedControl hands back.
        /// </summary>
        private readonly VideoRelayControl m_associatedControl;
        /// <summary>
        /// False while the constructor loads the fields; the gated handlers return early then, so
        /// loading neither writes to the control nor refreshes the position boxes.
        /// </summary>
        private bool handleEvents;

        public VideoRelayProps(VideoRelayControl control)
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

            textBoxServerUrl.Text = m_associatedControl.ServerUrl;
            comboBoxProtocol.Text = m_associatedControl.Protocol;
            // Each NumericUpDown throws if the stored setting lies outside that box's Minimum and
            // Maximum, so the control's values must fit the designer's ranges.
            numericUpDownPort.Value = m_associatedControl.PortNumber;
            textBoxFolderPath.Text = m_associatedControl.FolderPath;
            numericUpDownUpdateInterval.Value = m_associatedControl.UpdateIntervalMins;
            numericUpDownValidity.Value = m_associatedControl.ValidityHours;
            numericUpDownVolume.Value = m_associatedControl.SoundVolume;
            // Gives the control its preview picture as soon as the panel opens, before
            // handleEvents turns on.
            ShowDefaultVideo();
            handleEvents = true;
        }

        /// <summary>
        /// Nothing to finish here: every edit has already been written to the control as it was
        /// made.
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

        /// <summary>
        /// Not gated by handleEvents, so it also runs if loading the z-index text selects an item;
        /// int.Parse expects the combo text to be an integer and throws otherwise.
        /// </summary>
        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        /// <summary>
        /// Commits X when the pointer leaves the box rather than on each keystroke, and keeps Y
        /// from the current location. Text that is not an integer, such as "12a", is ignored and
        /// the control stays where it is.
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
        /// Same commit-on-leave rule for the width; setting it raises SizeChanged, which rewrites
        /// both size boxes from the control's resulting Width and Height.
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

        private void textBoxServerUrl_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ServerUrl = textBoxServerUrl.Text;
        }

        private void comboBoxProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.Protocol = comboBoxProtocol.Text;
        }

        private void numericUpDownPort_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.PortNumber = (int)numericUpDownPort.Value;
        }

        private void textBoxFolderPath_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.FolderPath = textBoxFolderPath.Text;
        }

        /// <summary>
        /// Opens on the current folder. On OK it only sets the text box, whose TextChanged handler
        /// then stores the path in FolderPath; Cancel leaves both unchanged.
        /// </summary>
        private void buttonFolder_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = m_associatedControl.FolderPath })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textBoxFolderPath.Text = dialog.SelectedPath;
            }
        }

        private void numericUpDownUpdateInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.UpdateIntervalMins = (int)numericUpDownUpdateInterval.Value;
        }

        private void numericUpDownValidity_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ValidityHours = (int)numericUpDownValidity.Value;
        }

        private void numericUpDownVolume_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.SoundVolume = (int)numericUpDownVolume.Value;
        }

        private void buttonDefaultVideo_Click(object sender, EventArgs e)
        {
            // A null result means the dialog was cancelled, and the current video stays.
            string videoFile = CommonDialogs.SelectVideoFile(this);
            if (videoFile == null)
                return;
            m_associatedControl.DefaultVideoFile = videoFile;
            ShowDefaultVideo();
        }

        // The default video's picture on the canvas, or the control's own picture.
        private void ShowDefaultVideo()
        {
            // File.Exists is false for a null, empty or missing path, so no frame grab is tried
            // then.
            Image image = File.Exists(m_associatedControl.DefaultVideoFile) ? Interop.GetImageFromVideo(m_associatedControl.DefaultVideoFile) : null;
            // Falls back to DefaultBackgroundImage both when there is no file and when the grab
            // yields null.
            m_associatedControl.BackgroundImage = image ?? m_associatedControl.DefaultBackgroundImage;
        }
    }
}
