/*
 * Edits the canvas-wide settings of a design (time zone, language, power-save times, notes, solid
 * or image background, volume levels, radio link and background audio files) and writes each
 * change straight into the shared CanvasControl. One constructor sets up a new design with default
 * choices; the other loads a design file through CanvasControl.TryLoadDesign and copies its stored
 * values into the controls. Background changes are also applied to the preview panel passed in, so
 * the canvas shows them at once. The handleEvents flag stays false while the constructors fill the
 * controls, so the guarded handlers do not write those values back; handlers without the guard
 * still run during loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Designer.Properties;
using LibCommon;
using Logging;
using LibUtils;

namespace Designer.UserControls
{
    public partial class CanvasProps : UserControl, IProps
    {
        /// <summary>
        /// False until a constructor has filled the controls; the guarded handlers return early
        /// while it is false, and it stays false if loading a design fails.
        /// </summary>
        bool handleEvents;
        /// <summary>
        /// Only the values of this dictionary are used here, as the time zone combo's data source
        /// and as the text stored in CanvasControl.TimeZone.
        /// </summary>
        Dictionary<string, string> TimeZonesDictionary;
        List<String> m_languages;
        /// <summary>
        /// Preview panel whose BackgroundImage and BackColor mirror the chosen background.
        /// </summary>
        Panel m_panelControl;
        CanvasControl m_canvasControl;
        public bool IsNewFile { get; set; }

        /// <summary>
        /// One player per instance, used to audition audio files at the background volume.
        /// </summary>
        WMPLib.WindowsMediaPlayer m_player; // Media player class

        #region Intitialitation

        /// <summary>
        /// Set false by the loading constructor when the design file cannot be loaded; callers
        /// should check it before using the control.
        /// </summary>
        public bool LoadedOk { get; set; }

        /// <summary>
        /// A new file is going to be created
        /// </summary>
        /// <param name="panelPreview"></param>
        /// <param name="designMan"></param>
        public CanvasProps(Panel panelPreview, CanvasControl designMan)
        {
            // A new design has nothing to restore, so only the time zone and language lists are
            // bound and defaults chosen.
            IsNewFile = true;
            m_panelControl = panelPreview;

            InitializeComponent();

            m_canvasControl = designMan;
            m_player = new WMPLib.WindowsMediaPlayer();

            // DataSource is set while handleEvents is still false, so the SelectedIndexChanged
            // this may raise is not pushed into the design.
            TimeZonesDictionary = CanvasControl.GetTimeZones("");
            this.comboBoxTimeZone.DataSource = this.TimeZonesDictionary.Values.ToList();
            
            m_languages = LibCommon.Interop.GetAllLanguageNames();

            // Set languages list
            this.comboBoxLanguages.DataSource = this.m_languages;

            // Picks the entry at position 381 of the time zone values, so the list must hold at
            // least 382 entries or the indexer throws ArgumentOutOfRangeException.
            this.comboBoxTimeZone.Text = (this.TimeZonesDictionary.Values.ToList())[381];  // Standard London
            LoadedOk = true;
            handleEvents = true;

        }//constructor
        public void Conclude() { }


        /// <summary>
        /// Existing design as is going to be loaded
        /// </summary>
        /// <param name="panelPreview"></param>
        /// <param name="canvasControl"></param>
        /// <param name="designFile"></param>
        public CanvasProps(Panel panelPreview, CanvasControl canvasControl, string designFile)
        {
            IsNewFile = false;
            LoadedOk = true;

            m_canvasControl = canvasControl;
            m_panelControl = panelPreview;

            InitializeComponent();

            m_player = new WMPLib.WindowsMediaPlayer();

            // On failure the errors are logged, LoadedOk is cleared and the constructor returns
            // before any control is filled or handleEvents is set.
            if (!m_canvasControl.TryLoadDesign(designFile, out List<string> errorMessages, out List<Control> designControls))
            {
                Logger.Instance.LogError(" ERROR LOADING DESIGN-- " + designFile + "-- :");
                foreach (string xstr in errorMessages)
                {
                    Logger.Instance.LogError("\n" + xstr);
                }
                LoadedOk = false;
                return;
            }

            TimeZonesDictionary = CanvasControl.GetTimeZones("");
            this.comboBoxTimeZone.DataSource = this.TimeZonesDictionary.Values.ToList();

            // Use the stored time zone, if any
            var lastActive = m_canvasControl.TimeZone;
            // A null or empty stored zone falls through to the same default entry the new-design
            // constructor uses.
            if (lastActive?.Length > 0)
            {
                this.comboBoxTimeZone.Text = lastActive;
            }
            else
            {
                this.comboBoxTimeZone.Text = (this.TimeZonesDictionary.Values.ToList())[381];  // Standard London
            }

            // Written back explicitly because the combo's change event is ignored while
            // handleEvents is false, so the design keeps a zone even when it had none stored.
            this.m_canvasControl.TimeZone = this.comboBoxTimeZone.Text;

            this.m_languages = LibCommon.Interop.GetAllLanguageNames();
            // Sorted here before binding, so the combo lists languages alphabetically for a loaded
            // design.
            this.m_languages.Sort();
            // Set languages list
            this.comboBoxLanguages.DataSource = this.m_languages;
            this.comboBoxLanguages.Text = this.m_canvasControl.GetDefaultLanguage();

            this.panelPowerSaving.Visible = this.m_canvasControl.PowerManagement;
            this.checkBoxPowerSaveOn.Checked = this.m_canvasControl.PowerManagement;
            // DateTime.Parse throws FormatException if the stored strings are not readable times;
            // the pickers write them with ToShortTimeString (for example "10:30 PM" in an en-US
            // culture), which Parse reads back with today's date.
            this.dateTimePickerOff.Value = DateTime.Parse(this.m_canvasControl.TimeToGoOff);
            this.dateTimePickerOn.Value = DateTime.Parse(this.m_canvasControl.TimeToGoOn);

            var notes = this.m_canvasControl.Notes;
            // Leaves the placeholder text in place when the design has no notes.
            if (notes != null && notes.Length > 0)
            {
                this.textBoxNotes.Text = notes;
            }

            // --------- determine bitmap or solid color background ----------
            if (!string.IsNullOrEmpty(canvasControl.BackgroundFile))
            {
                // If a file name is stored but the file no longer exists, neither branch runs and
                // the preview keeps its current background.
                if (File.Exists(canvasControl.BackgroundFile))
                {
                    try
                    {
                        m_panelControl.BackgroundImage = Image.FromFile(canvasControl.BackgroundFile);
                        this.textBoxFilename.Text = m_canvasControl.BackgroundFile;
                        // Checking the image option raises bitmapRadioButton_CheckedChanged, which
                        // is not guarded by handleEvents, so the image is loaded a second time
                        // there and TopControl.ResetDesignMode is called.
                        this.bitmapRadioButton.Checked = true;
                    }
                    catch
                    {
                        // If the stored image cannot be read, the preview falls back to the
                        // design's solid color.
                        m_panelControl.BackgroundImage = null;
                        colorPanel.BackColor = m_canvasControl.BackgroundColor;
                        m_panelControl.BackColor = m_canvasControl.BackgroundColor;
                    }
                }
            }
            else
            {
                m_panelControl.BackgroundImage = null;
                colorPanel.BackColor = canvasControl.BackgroundColor;
                m_panelControl.BackColor = canvasControl.BackgroundColor;
            }

            // -------------------- Background Sound Level -----------------
            this.soundControlHGlobal.Value = canvasControl.SoundLevel;
            // TrackBar.Value throws ArgumentOutOfRangeException if the stored level is outside 0
            // to 100.
            this.soundControlHBackground.Value = canvasControl.BackgroundVolume;

            this.checkBoxBacgroundRadio.Checked = canvasControl.RadioOn;
            this.textBoxRadioLink.Text = m_canvasControl.RadioLink;

            // Set directly because checkBoxBacgroundRadio_CheckedChanged returns early during
            // loading, so it would not update the audio panel itself.
            this.panelAudio.Visible = !this.checkBoxBacgroundRadio.Checked;

            // Background audio files
            foreach (string fileName in canvasControl.AudioFiles)
            {
                this.audioFilesGrid.Rows.Add(new object[] { fileName });
            }

            // Enabled before the background option is chosen below, so handlers raised from here
            // on write into the design.
            handleEvents = true;

            if (m_canvasControl.ColoredBackground)
            {
                this.solidColorRadioButton.Checked = true;
                this.buttonSelectColor.Visible = true;
            }
            else
            {
                // Clearing the color option does not check the image option, so if the image
                // branch above did not run, neither option ends up checked and only the image
                // button is shown.
                this.solidColorRadioButton.Checked = false;
                this.buttonSelectBackground.Visible = true;
            }
        }//constructor

        #endregion

        #region Event Handlers  - Properties
        /// <summary>
        /// Files that do not exist or are already in the grid are skipped; the whole grid list then
        /// replaces CanvasControl.AudioFiles.
        /// </summary>
        private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            // The User selects the files and adds them to imagegrid (not the design)
            List<String> filenames;
            if (!CommonDialogs.SelectAudioFiles(this, out filenames))
                return;

            foreach (string ostr in filenames)
            {
                FileInfo fi = new FileInfo(ostr);
                if (fi.Exists && !FileSelectedALready(ostr))
                {
                    audioFilesGrid.Rows.Add(new object[] { ostr });
                }
            }
            // Set the design control to be updated
            m_canvasControl.AudioFiles = GetImageList();
        }//toolStripMenuItemAdd_Click

        private void toolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            if (this.audioFilesGrid.SelectedRows.Count <= 0)
                return;

            foreach (DataGridViewRow rx in this.audioFilesGrid.SelectedRows)
            {
                this.audioFilesGrid.Rows.Remove(rx);
            }
            // Set the design control to be updated
            m_canvasControl.AudioFiles = GetImageList();
        }//toolStripMenuItemRemove_Click

        /// <summary>
        /// Reads the trimmed "FileName" cell of every row in grid order; returns an empty list
        /// after the grid is cleared.
        /// </summary>
        private List<string> GetImageList()
        {
            var list = new List<string>();
            foreach (DataGridViewRow rx in audioFilesGrid.Rows)
            {
                list.Add(rx.Cells["FileName"].Value.ToString().Trim());
            }

            return list;
        }//GetImageList

        /// <summary>
        /// Compares the trimmed stored name with the candidate exactly, so the same file written
        /// with different case or path form is not treated as a duplicate.
        /// </summary>
        private bool FileSelectedALready(string fileName)
        {
            foreach (DataGridViewRow row in audioFilesGrid.Rows)
            {
                string theFile = row.Cells["FileName"].Value.ToString().Trim();
                if (theFile == fileName)
                    return true;
            }
            return false;
        }

        private void toolStripMenuItemPlay_Click(object sender, EventArgs e)
        {
            string audioFilename = "";
            try
            {
                // Throws when no row is selected; that case is treated as nothing to play.
                audioFilename = audioFilesGrid.SelectedRows[0].Cells[0].Value.ToString();
            }
            catch
            {
                return;
            }

            PlaySafe(audioFilename);
        }//toolStripMenuItemPlay


        private void PlaySafe(string filename)
        {
            // Empty or null names are ignored; any exception raised by the player is caught, so a
            // file that cannot be opened simply does not play.
            if (filename != null && filename.Length > 0)
            {
                FileInfo file = new FileInfo(filename);
                try
                {
                    this.m_player.URL = filename;
                    // The background track bar's 0 to 100 range is passed unchanged as the player
                    // volume.
                    this.m_player.settings.volume = this.soundControlHBackground.Value;
                    this.m_player.controls.play();
                }
                catch (Exception)
                {
                }

            }
        }//PlaySafe

        /// <summary>
        /// Also wired to the control's own MouseUp. The clicked row becomes the only selected row,
        /// and a right click opens the Play/Stop menu at the pointer; clicks outside any row give
        /// index -1 and do nothing.
        /// </summary>
        private void messageGrid_MouseUp(object sender, MouseEventArgs e)
        {
            int index = this.audioFilesGrid.HitTest(e.X, e.Y).RowIndex;
            if (index >= 0)
            {
                if (this.audioFilesGrid.CurrentRow != null)
                    this.audioFilesGrid.CurrentRow.Selected = false;
                this.audioFilesGrid.Rows[index].Selected = true;
                // Right mouse handler
                if (e.Button == MouseButtons.Right)
                {
                    contextMenuStripAudioFiles.Show(this.audioFilesGrid, new Point(e.X, e.Y));
                }
            }
        }//messageGrid_MouseUp

        private void stopPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_player.controls.stop();
        }//stopPlayToolStripMenuItem_Click

        private void soundControlHGlobal_Scroll(object sender, EventArgs e)
        {
            m_canvasControl.SoundLevel = soundControlHGlobal.Value;

        }//soundControlHGlobal_Scroll

        /// <summary>
        /// Besides storing the level in the design, it changes the volume of a file that is already
        /// playing.
        /// </summary>
        private void soundControlHBackground_Scroll(object sender, EventArgs e)
        {
            m_canvasControl.BackgroundVolume = soundControlHBackground.Value;
            // Update player's volume
            m_player.settings.volume = soundControlHBackground.Value;
        }//soundControlHBackground_Scroll

        /// <summary>
        /// Only the Delete key removes rows; rows with empty file name text are kept, and the
        /// remaining list is pushed to the design.
        /// </summary>
        private void audioFilesGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.audioFilesGrid.SelectedRows.Count <= 0)
                return;

            // Delete seleted row on delete key pressed
            if (e.KeyCode == Keys.Delete)
            {
                if (this.audioFilesGrid.SelectedRows[0] == null)
                    return;
                foreach (DataGridViewRow rx in audioFilesGrid.SelectedRows)
                {
                    if (!string.IsNullOrEmpty(rx.Cells[0].Value.ToString()))
                    {
                        this.audioFilesGrid.Rows.Remove(rx);
                    }
                }
                // Set the design control to be updated
                m_canvasControl.AudioFiles = GetImageList();
            }
        }//audioFilesGrid_KeyUp

        /// <summary>
        /// Pushes an empty list, so the design ends with no background audio files.
        /// </summary>
        private void removeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.audioFilesGrid.Rows.Clear();
            // Set the design control to be updated
            m_canvasControl.AudioFiles = GetImageList();

        }//removeAllToolStripMenuItem_Click

        /// <summary>
        /// No control on this panel counts as a selected design element, so it returns null.
        /// </summary>
        public Control GetSelectedControl()
        {
            return null;
        }//GetSelectedControl


        /// <summary>
        /// The dialog starts from the current file name; after it is confirmed, an existing file is
        /// loaded into the preview, stored in the design and marks the background as an image, and
        /// TopControl.ResetDesignMode gets the new image.
        /// </summary>
        private void buttonSelectBackground_Click(object sender, EventArgs e)
        {
            string currentFile = this.textBoxFilename.Text;
            if (!CommonDialogs.SelectImage(this, ref currentFile))
                return;

            try
            {
                FileInfo fi = new FileInfo(currentFile);
                if (fi.Exists)
                {
                    textBoxFilename.Text = currentFile;
                    m_panelControl.BackgroundImage = Image.FromFile(textBoxFilename.Text);
                    m_panelControl.BackgroundImageLayout = ImageLayout.Stretch;
                    m_canvasControl.BackgroundFile = textBoxFilename.Text;
                    m_canvasControl.ColoredBackground = false;
                    // Reach all top params
                    m_canvasControl.TopControl.ResetDesignMode(m_panelControl.BackgroundImage);
                }
            }
            catch (Exception) // in case we cannot load the background image, load the solid color.
            {
                // If the image cannot be loaded, the preview and the design take the color shown
                // in colorPanel.
                m_panelControl.BackgroundImage = null;
                m_panelControl.BackColor = colorPanel.BackColor;
                m_canvasControl.BackgroundColor = colorPanel.BackColor;
            }
        }//buttonSelectBackground_Click

        /// <summary>
        /// The color dialog starts from the swatch color; on OK the swatch, the preview and the
        /// design all take the new color and the design is marked as colored.
        /// </summary>
        private void buttonSelectColor_Click(object sender, EventArgs e)
        {
            Color currentSolidColor = colorPanel.BackColor;
            if (!CommonDialogs.SelectColor(this, ref currentSolidColor))
                return;
            if (currentSolidColor != null)
            {
                colorPanel.BackColor = currentSolidColor;
                m_panelControl.BackgroundImage = null;
                m_panelControl.BackColor = currentSolidColor;
                m_canvasControl.BackgroundColor = currentSolidColor;
                m_canvasControl.ColoredBackground = true;
            }
        }//buttonSelectColor_Click

        private void numericUpDownTimeout_ValueChanged(object sender, EventArgs e)
        {

        }//numericUpDownTimeout_ValueChanged
        
        private void solidColorRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            buttonSelectColor.Visible = solidColorRadioButton.Checked;
        }//solidColorRadioButton_CheckedChanged

        /// <summary>
        /// Raised both when the image option is checked and when it is cleared, so it switches the
        /// design either way between image and solid color.
        /// </summary>
        private void bitmapRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            buttonSelectBackground.Visible = this.bitmapRadioButton.Checked;
            if (bitmapRadioButton.Checked)
            {
                try
                {
                    // With an empty or missing file name nothing is loaded and the design keeps
                    // its previous background.
                    if (this.textBoxFilename.Text != null && File.Exists(this.textBoxFilename.Text))
                    {
                        m_panelControl.BackgroundImage = Image.FromFile(textBoxFilename.Text);
                        m_panelControl.BackgroundImageLayout = ImageLayout.Stretch;
                        m_canvasControl.BackgroundFile = textBoxFilename.Text;
                        m_canvasControl.ColoredBackground = false;
                        // Reach all top params
                        m_canvasControl.TopControl.ResetDesignMode(m_panelControl.BackgroundImage);
                    }
                }
                catch (Exception) // in case we cannot load the background image, load the solid color.
                {
                    m_panelControl.BackgroundImage = null;
                    m_panelControl.BackColor = colorPanel.BackColor;
                    m_canvasControl.BackgroundColor = colorPanel.BackColor;
                    m_canvasControl.ColoredBackground = true;
                }
            }
            else
            {
                // Clearing the image option turns the preview and the design back to the swatch
                // color.
                colorPanel.Enabled = solidColorRadioButton.Checked;
                buttonSelectColor.Enabled = solidColorRadioButton.Checked;
                m_panelControl.BackgroundImage = null;
                m_panelControl.BackColor = colorPanel.BackColor;
                m_canvasControl.BackgroundColor = colorPanel.BackColor;
                m_canvasControl.ColoredBackground = true;
            }
        }//bitmapRadioButton_CheckedChanged
        #endregion

        /// <summary>
        /// The power-save time pickers are shown only while power saving is on.
        /// </summary>
        private void checkBoxPowerSaveOn_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;

            panelPowerSaving.Visible = checkBoxPowerSaveOn.Checked;
            m_canvasControl.PowerManagement = checkBoxPowerSaveOn.Checked;
        }//checkBoxPowerSaveOn_CheckedChanged

        private void textBoxRadioLink_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;

            // An empty link is flagged in pink and not stored, so the design keeps the previous
            // link.
            if (textBoxRadioLink.Text.Length <= 0)
            {
                textBoxRadioLink.BackColor = Color.LightPink;
                return;
            }

            textBoxRadioLink.BackColor = SystemColors.Window;
            m_canvasControl.RadioLink = textBoxRadioLink.Text;
        }//textBoxRadioLink_TextChanged

        private void checkBoxBacgroundRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;

            // The audio file panel is hidden while radio is the background source. RadioOn is
            // stored even when the link is empty; only the link itself is validated.
            panelAudio.Visible = !checkBoxBacgroundRadio.Checked;
            m_canvasControl.RadioOn = checkBoxBacgroundRadio.Checked;
            // Validate before commit
            if (textBoxRadioLink.Text.Length <= 0)
            {
                textBoxRadioLink.BackColor = Color.LightPink;
                return;
            }
            textBoxRadioLink.BackColor = SystemColors.Window;
            m_canvasControl.RadioLink = textBoxRadioLink.Text;
        }//checkBoxBacgroundRadio_CheckedChanged

        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (handleEvents)
            {
                // The selected language name is passed to the design as its default language.
                m_canvasControl.SetDefaultLanguage(comboBoxLanguages.Text);
            }
        }//comboBoxLanguages_SelectedIndexChanged

        private void dateTimePickerOff_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;

            // Stored as culture-formatted short time text, which the loading constructor reads
            // back with DateTime.Parse.
            m_canvasControl.TimeToGoOff = dateTimePickerOff.Value.ToShortTimeString();
        }//dateTimePickerOff_ValueChanged

        private void dateTimePickerOn_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;

            m_canvasControl.TimeToGoOn = dateTimePickerOn.Value.ToShortTimeString();
        }//dateTimePickerOn_ValueChanged

        private void textBoxNotes_TextChanged(object sender, EventArgs e)
        {
            // Not guarded by handleEvents, so setting the text during loading also writes the same
            // notes back to the design.
            m_canvasControl.Notes = textBoxNotes.Text;
        }//textBoxNotes_TextChanged

        private void comboBoxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (handleEvents)
            {
                // The displayed zone text, not a dictionary key, is what the design stores.
                m_canvasControl.TimeZone = comboBoxTimeZone.Text;
            }
        }//comboBoxTimeZone_SelectedIndexChanged
    }
}
