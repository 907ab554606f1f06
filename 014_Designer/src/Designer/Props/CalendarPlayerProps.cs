/*
 * Property panel for a CalendarPlayerControl. Besides the shared position, size and z-order
 * fields, it edits the server URL and port, the update interval, the sound volume, the calendar
 * file, and a default medium with its type. The constructor loads every value from the control,
 * subscribes to its move and resize events, and shows the default medium on the canvas before it
 * enables handleEvents. Field handlers write straight back to the control. Changing the media type
 * or the media file calls ShowDefaultMedia so the canvas picture follows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using LibCommon;
using LibUtils;

namespace Designer.UserControls.UserControlsProperties
{
    public partial class CalendarPlayerProps : UserControl, IProps
    {
        private readonly CalendarPlayerControl m_associatedControl;
        /// <summary>
        /// False during construction, so loading the URL, numbers and media type does not echo them
        /// back through the change handlers.
        /// </summary>
        private bool handleEvents;

        public CalendarPlayerProps(CalendarPlayerControl control)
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
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the control's stored
            // value lies outside the box's Minimum..Maximum range.
            numericUpDownPort.Value = m_associatedControl.ServerPort;
            numericUpDownUpdateInterval.Value = m_associatedControl.UpdateIntervalMins;
            numericUpDownVolume.Value = m_associatedControl.SoundVolume;
            comboBoxMediaType.Text = m_associatedControl.DefaultMediaType.ToString();
            // Draws the canvas picture now, because the media-type handler that normally calls
            // ShowDefaultMedia is gated off until handleEvents is true.
            ShowDefaultMedia();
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
            // Applied on mouse leave; unparsable text leaves the control in place. At (40, 60),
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

        private void buttonCalendarFile_Click(object sender, EventArgs e)
        {
            // The dialog opens in the calendars directory and accepts only existing files;
            // cancelling leaves CalendarFileName unchanged.
            using (var dialog = new OpenFileDialog { InitialDirectory = Interop.DirectoryForCalendars(), CheckFileExists = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    m_associatedControl.CalendarFileName = dialog.FileName;
            }
        }

        private void textBoxServerUrl_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ServerUrl = textBoxServerUrl.Text;
        }

        private void numericUpDownPort_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            // NumericUpDown holds a decimal; the int cast drops any fractional part.
            m_associatedControl.ServerPort = (int)numericUpDownPort.Value;
        }

        private void numericUpDownUpdateInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.UpdateIntervalMins = (int)numericUpDownUpdateInterval.Value;
        }

        private void numericUpDownVolume_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.SoundVolume = (int)numericUpDownVolume.Value;
        }

        private void comboBoxMediaType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            CalendarPlayerControl.MediaType mediaType;
            // Text that names no MediaType member leaves the previous type in place, but the
            // picture is refreshed either way.
            if (Enum.TryParse(comboBoxMediaType.Text, out mediaType))
                m_associatedControl.DefaultMediaType = mediaType;
            ShowDefaultMedia();
        }

        private void buttonDefaultMedia_Click(object sender, EventArgs e)
        {
            // The image picker receives the current file by ref and returns false on cancel; the
            // video picker returns null on cancel. With type none, neither picker opens and
            // nothing changes.
            string mediaFile = m_associatedControl.DefaultMediaFile;
            if (m_associatedControl.DefaultMediaType == CalendarPlayerControl.MediaType.image)
            {
                if (!CommonDialogs.SelectImage(this, ref mediaFile))
                    return;
            }
            else if (m_associatedControl.DefaultMediaType == CalendarPlayerControl.MediaType.video)
            {
                mediaFile = CommonDialogs.SelectVideoFile(this);
                if (mediaFile == null)
                    return;
            }
            else
                return;
            // Only a confirmed choice reaches this point, so the control's file is replaced and
            // the canvas redrawn.
            m_associatedControl.DefaultMediaFile = mediaFile;
            ShowDefaultMedia();
        }

        // The default media's picture on the canvas (a video's first frames), or the control's own picture.
        private void ShowDefaultMedia()
        {
            string mediaFile = m_associatedControl.DefaultMediaFile;
            Image image = null;
            // CommonDialogs.IsImage decides between loading the file as an image and taking a
            // frame from the video. Type none, a missing file or a null result all fall through to
            // DefaultBackgroundImage; File.Exists is false for a null or empty path.
            if (m_associatedControl.DefaultMediaType != CalendarPlayerControl.MediaType.none && File.Exists(mediaFile))
                image = CommonDialogs.IsImage(mediaFile) ? Image.FromFile(mediaFile) : Interop.GetImageFromVideo(mediaFile);
            m_associatedControl.BackgroundImage = image ?? m_associatedControl.DefaultBackgroundImage;
        }
    }
}
