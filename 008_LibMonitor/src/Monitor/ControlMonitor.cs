/*
 * Shows log traffic in a rich text box and sends remote commands to the address picked in
 * comboBoxIP. The constructor registers the control as a sink with CommsLoggingService, so each
 * incoming packet reaches SinkMessage, which decodes it into a timestamped line and hands it to
 * m_uiSync. AllLines is the store that the filter handlers rebuild the display from. Until the
 * Load handler clears Loading, most change handlers return at once, so the initial combo-box texts
 * set in the constructor send nothing. HandleControlEnd must be called on shutdown to detach the
 * sink and save settings.
 */
using LibCommon;
using LibComms;
using static LibComms.Comms;
using LibUtils;
using Logging;
using Monitor.Properties;
using Monitor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Monitor
{
    public partial class ControlMonitor : UserControl, IMessageSink, ControllerEventHandler
    {
        /// <summary>
        /// Received lines that the filter handlers re-display and that the text-changed handler
        /// dumps to disk. Entries are joined with no separator there, so each entry must carry its
        /// own line break. Once the count reaches Settings.Default.MaxLines, the list is saved and
        /// emptied.
        /// </summary>
        public List<string> AllLines;
        public List<string> IpAddresses;

        /// <summary>
        /// Constructed with this control; SinkMessage and the screenshot download both report
        /// through it.
        /// </summary>
        private UISyncMonitor m_uiSync;

        readonly Regex lineBreakPattern = new Regex("\n");

        /// <summary>
        /// Only set in the Load handler; Ctrl+F and the Search button both call Show on it.
        /// </summary>
        private FormFind m_find;
        /// <summary>
        /// True from construction until FormInfo_Load finishes. While it is set, the guarded
        /// handlers ignore events, so initial combo texts send no remote requests.
        /// </summary>
        bool Loading = true;

        /// <summary>
        /// The position the control is snapped back to whenever the mouse leaves it.
        /// </summary>
        private Point LastLocation;

        #region Variables and Properties

        /// <summary>
        /// Flipped only by buttonPause_Click, which also swaps the button's icon and label to match
        /// the new state.
        /// </summary>
        private bool m_isPaused;

        public bool IsPaused
        {
            get { return m_isPaused; }
            set { m_isPaused = value; }
        }

        #endregion

        /// <summary>
        /// Set by a mouse press on the control and cleared after MouseLeave has tried to launch the
        /// monitor app.
        /// </summary>
        bool IsmouseDown;

        #region Class Management

        public ControlMonitor()
        {
            InitializeComponent();
            AllLines = new List<string>();
            IpAddresses = new List<string>();
            // These assignments fire the combo handlers, but Loading is still true, so none of
            // them sends a request.
            comboBoxIP.Text = "ALL";
            comboBoxLogColor.Text = "ALL";
            comboBoxIP.Text = "ALL" ;
            comboBoxHWareLog.Text = "Disabled";
            comboBoxNWorkLog.Text = "Disabled";
            // Created before the sink is registered because SinkMessage forwards every packet
            // through m_uiSync.
            m_uiSync = new UISyncMonitor(this);
            CommsLoggingService.AddSink(this);
        }

        private void FormInfo_Load(object sender, EventArgs e)
        {
            m_find = new FormFind(this, richTextBoxInfo);
            // Read-only so that only the code below and the filters change the text, not the user.
            richTextBoxInfo.ReadOnly = true;
            this.Draggable(true);
            LastLocation = this.Location;
            Cursor.Current = Cursors.Default;
            // From here on, the guarded handlers act on user changes.
            Loading = false;
        }


        /// <summary>
        /// Stops further SinkMessage calls by removing the sink, then persists Settings.Default.
        /// The result is always true.
        /// </summary>
        public bool HandleControlEnd()
        {
            CommsLoggingService.RemoveSink(this);
            Settings.Default.Save();
            return (true);
        }

        #endregion

        #region Events

        /// <summary>
        /// Only Ctrl+F does anything: it opens the find window created in the Load handler. Other
        /// keys fall through.
        /// </summary>
        void ControllerEventHandler.OnKeyDown(KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        m_find.Show();
                        break;
                }
            }
        }

        private void checkBoxWordWrap_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            richTextBoxInfo.WordWrap = checkBoxWordWrap.Checked;
        }

        /// <summary>
        /// Runs on every change to the box. While AllLines is below MaxLines it only scrolls to the
        /// end when Auto Scroll is on. At or above the limit it writes AllLines to a file in
        /// LogPath named from the current time down to the minute plus "-Info.log", then clears
        /// both the box and the list and shows a notice.
        /// </summary>
        private void richTextBoxInfo_TextChanged(object sender, EventArgs e)
        {
            if (AllLines.Count < Settings.Default.MaxLines)
            {
                if (checkBoxAutoscroll.Checked)
                {
                    this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                    this.richTextBoxInfo.ScrollToCaret();
                }
                return;
            }
            string text_to_Add = "";
            string fullSaveLogFileName = "UNKNOWN"; 
            try
            {
                Directory.CreateDirectory(Settings.Default.LogPath);
                // The minute-level name means two dumps within the same minute open the same path,
                // and FileMode.Create overwrites the earlier one.
                fullSaveLogFileName = Path.Combine(Settings.Default.LogPath, DateTime.Now.ToString("dd-MM-yyyyTHH-mm") + "-Info.log");
                StreamWriter SWToTextFile = new StreamWriter(File.Open(fullSaveLogFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                // Lines are written with Write, not WriteLine, relying on each stored line to end
                // with its own break.
                foreach (String line in AllLines) 
                {
                    SWToTextFile.Write(line);
                }
                SWToTextFile.Flush();
                text_to_Add = "Succesefully saved log file named: " + fullSaveLogFileName;
                if (text_to_Add.Length > 0)
                {
                    richTextBoxInfo.Clear();
                    AllLines.Clear();
                    RichTextBoxExtensions.AppendText(richTextBoxInfo, text_to_Add + "\n", Filtering.GetLogLevelColor("LOCAL"));
                }
            }
            catch (Exception except)
            {
                text_to_Add = "Failed to save partial log file named: " + fullSaveLogFileName + " Exception: " + except.ToString();

            }

        }

        /// <summary>
        /// Turning Auto Scroll on jumps to the end straight away instead of waiting for the next
        /// change.
        /// </summary>
        private void checkBoxAutoscroll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAutoscroll.Checked)
            {
                this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                this.richTextBoxInfo.ScrollToCaret();
            }
        }

        /// <summary>
        /// On Enter, rebuilds the box from AllLines, keeping lines that contain the filter text and
        /// colouring each one by its own level. The count shown in Text is every line scanned,
        /// matching or not.
        /// </summary>
        private void ComboBoxFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int iNoOfLInes = 0;
                richTextBoxInfo.Clear();
                foreach (String line in AllLines)
                {
                    if (line.Contains(TextBoxFilter.Text))
                    {
                        RichTextBoxExtensions.AppendText(richTextBoxInfo,line, Filtering.GetLogLevelColor(line));
                    }
                    iNoOfLInes++;
                }
                this.Text = "braneRix Information-> " + iNoOfLInes.ToString() + " lines!";
                if (checkBoxAutoscroll.Checked)
                {
                    this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                    this.richTextBoxInfo.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Asks the selected screen to change its log level. All validation errors are collected
        /// into one FATAL line before returning, so an empty IP and an empty level both show up. On
        /// success the text goes through logLevelFromString, so "CRITICAL" is sent as 21.
        /// </summary>
        private void comboBoxRemoteLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            string this_error = string.Empty;

            // "ALL" is the sorted list's placeholder entry, not an address, so it is rejected like
            // an empty field.
            if ((comboBoxIP.Text.Length <= 0) || (comboBoxIP.Text == "ALL"))
            {
                this_error += "No IP Address entered. ";
            }
            else if (IsValidIp(comboBoxIP.Text.Trim()) == null)
            {
                this_error += "IP Address is not valid. ";
            }
            if (comboBoxLogLevel.Text.Length <= 0)
            {
                this_error += "No level selected. ";
            }
            if (this_error.Length > 0)
            {
                RichTextBoxExtensions.AppendText(richTextBoxInfo, "FATAL - Failed to set remote log LogLevel error: " + this_error + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }
            CommsLoggingService.SendLogLevelRequest(comboBoxIP.Text, logLevelFromString(comboBoxLogLevel.Text));
            RichTextBoxExtensions.AppendText(richTextBoxInfo, "INFO  - Requested LogLevel " + comboBoxLogLevel.Text + " for the screen " + comboBoxIP.Text + Environment.NewLine, Filtering.GetLogLevelColor("LOCAL"));
        }

        /// <summary>
        /// Returns the parsed address, or null when the text is null, empty or not an IPv4/IPv6
        /// literal.
        /// </summary>
        public IPAddress IsValidIp(String addr)
        {
            IPAddress ip=null;
            if (!String.IsNullOrEmpty(addr) && IPAddress.TryParse(addr, out ip))
            {
                return ip;
            }
            return null;
        }



        /// <summary>
        /// Saves what the box currently shows, one WriteLine per display line. This is the filtered
        /// view, not the full AllLines list.
        /// </summary>
        private void buttonSaveToFIle_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.AddExtension = true;
                sfd.AutoUpgradeEnabled = true;
                sfd.CheckPathExists = true;
                sfd.InitialDirectory = Settings.Default.LogPath;
                sfd.FileName = "braneRixLog.log";
                sfd.Filter = "Log files (*.log)|*.log|All files (*.*)|*.*";
                DialogResult dialog_result = sfd.ShowDialog(this);

                if (dialog_result == System.Windows.Forms.DialogResult.OK)
                {
                    StreamWriter SWToTextFile = new StreamWriter(File.Open(sfd.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));
                    foreach (string line in richTextBoxInfo.Lines)
                        SWToTextFile.WriteLine(line);
                    SWToTextFile.Flush();
                }
            }
        }

        /// <summary>
        /// Previews the chosen level's current colour on the Change button, with inverse text so
        /// the label stays readable. "ALL" has no single colour, so it only prints a notice.
        /// </summary>
        private void comboBoxLogColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (comboBoxLogColor.Text == "ALL")
            {
                RichTextBoxExtensions.AppendText(richTextBoxInfo, "INFO  - No log level selected to change color of..."+ Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }
            buttonColorChange.BackColor = Filtering.GetLogLevelColor(comboBoxLogColor.Text);
            buttonColorChange.ForeColor = ColorRGB.Inverse(buttonColorChange.BackColor);
        }

        /// <summary>
        /// Lets the user pick a new colour for the selected level, starting from the button's
        /// current colour. The choice is stored through Filtering.SetLogLevelColor and previewed on
        /// the button. A cancelled dialog changes nothing.
        /// </summary>
        private void buttonColorChange_Click(object sender, EventArgs e)
        {
            if (comboBoxLogColor.Text.Length <= 0) return;
            using (ColorDialog cd = new ColorDialog())
            {
                cd.AnyColor = true;
                cd.FullOpen = true;
                cd.Color = buttonColorChange.BackColor;
                DialogResult dialog_result = cd.ShowDialog(this);
                if (dialog_result == System.Windows.Forms.DialogResult.OK)
                {
                    buttonColorChange.BackColor = cd.Color;
                    buttonColorChange.ForeColor = ColorRGB.Inverse(cd.Color);
                    Filtering.SetLogLevelColor(comboBoxLogColor.Text, cd.Color);
                }
            }
        }
        /// <summary>
        /// Wired to the filter box and acts only on Enter. Matching lines from AllLines, or every
        /// line when the filter is empty, are joined into one string and appended in a single call.
        /// This is faster than appending line by line, but the text is uncoloured. The count in
        /// Text covers all scanned lines.
        /// </summary>
        private void TextBoxFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r') return;
            {
                int iNoOfLInes = 0;
                richTextBoxInfo.Clear();
                StringBuilder strBuilder = new StringBuilder();
                foreach (String line in AllLines)
                {
                    if(TextBoxFilter.Text.Length>0)
                    { 
                        if (line.Contains(TextBoxFilter.Text))
                        {
                            strBuilder.Append(line);
                        }
                    }
                    else
                    { 
                        strBuilder.Append(line);
                    }                        
                    iNoOfLInes++;
                }
                richTextBoxInfo.AppendText(strBuilder.ToString());
                this.Text = "braneRix Information-> " + iNoOfLInes.ToString() + " lines!";
                if (checkBoxAutoscroll.Checked)
                {
                    this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                    this.richTextBoxInfo.ScrollToCaret();
                }
            }
        }


        /// <summary>
        /// Rebuilds the box to show only lines from the selected screen, deciding each line with
        /// UISyncMonitor.IsOfScreen. "ALL" short-circuits and keeps everything.
        /// </summary>
        private void comboBoxIPFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (comboBoxIP.Text.Length > 0)
            { 
                int iNoOfLInes = 0;
                richTextBoxInfo.Clear();
                StringBuilder strBuilder = new StringBuilder();
                foreach (String line in AllLines)
                {
                    if ((comboBoxIP.Text == "ALL") || UISyncMonitor.IsOfScreen(line, comboBoxIP.Text))
                    {
                        strBuilder.Append(line);
                    }
                    iNoOfLInes++;
                }
                richTextBoxInfo.AppendText(strBuilder.ToString());
                this.Text = "braneRix Information-> " + iNoOfLInes.ToString() + " lines!";
                if (checkBoxAutoscroll.Checked)
                {
                    this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                    this.richTextBoxInfo.ScrollToCaret();
                }
            }
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            m_isPaused = !m_isPaused;
            if (m_isPaused)
            {
                buttonPause.ImageKey = "player_play20.png";
                buttonPause.Text = "Start Log";
            }
            else
            {
                buttonPause.ImageKey = "player_stop20.png";
                buttonPause.Text = "Stop Log";
            }
        }

        /// <summary>
        /// Empties both the stored history and the display, so a later filter has nothing to
        /// restore.
        /// </summary>
        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            AllLines.Clear();
            richTextBoxInfo.Clear();
            this.Text = "braneRix Information-> no data!";
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            richTextBoxInfo.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            m_find.Show();
        }

        private void buttonAudio_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the hardware log period to the selected screen. Empty text adds two errors,
        /// because it also fails the numeric parse. "Disabled" passes validation and is sent as
        /// "0". A value such as "500" is sent as the text "500".
        /// </summary>
        private void comboBoxHWareLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            string this_error = string.Empty;

            if ((comboBoxIP.Text.Length <= 0) || (comboBoxIP.Text == "ALL"))
            {
                this_error += "No IP Address entered. ";
            }
            else if (IsValidIp(comboBoxIP.Text.Trim()) == null)
            {
                this_error += "IP Address is not valid. ";
            }
            if (comboBoxHWareLog.Text.Length <= 0)
            {
                this_error += "No value entered for hardware log period. ";
            }
            int logperiodHWare;
            // TryParse only checks the text; the number it produces is not used, and the original
            // text is what gets sent.
            if (!Int32.TryParse(comboBoxHWareLog.Text, out logperiodHWare) && (comboBoxHWareLog.Text!= "Disabled"))
            {
                this_error += "Value entered for hardware log period is not valid. ";
            }
            if (this_error.Length > 0)
            {
                RichTextBoxExtensions.AppendText(richTextBoxInfo, "Control Monitor - FATAL - Failed to set remote hardware log period error: " + this_error + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }
            if (comboBoxHWareLog.Text == "Disabled") CommsLoggingService.SendHwarePeriodRequest(comboBoxIP.Text, "0");
            else CommsLoggingService.SendHwarePeriodRequest(comboBoxIP.Text, comboBoxHWareLog.Text);
            RichTextBoxExtensions.AppendText(richTextBoxInfo, "INFO  - Requested Hardare Logs every " + comboBoxHWareLog.Text + " miliseconds for the screen " + comboBoxIP.Text + Environment.NewLine, Filtering.GetLogLevelColor("LOCAL"));
        }

        /// <summary>
        /// Same flow as the hardware handler, but for the network log period: "Disabled" becomes
        /// "0", numbers are sent as typed, and every error is gathered into one FATAL line.
        /// </summary>
        private void comboBoxNWorkLog_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            string this_error = string.Empty;

            if ((comboBoxIP.Text.Length <= 0) || (comboBoxIP.Text == "ALL"))
            {
                this_error += "No IP Address entered. ";
            }
            else if (IsValidIp(comboBoxIP.Text.Trim()) == null)
            {
                this_error += "IP Address is not valid. ";
            }
            if (comboBoxNWorkLog.Text.Length <= 0)
            {
                this_error += "No value entered for network log period. ";
            }
            int logperiodNWork;
            if (!Int32.TryParse(comboBoxNWorkLog.Text, out logperiodNWork) && (comboBoxNWorkLog.Text != "Disabled"))
            {
                this_error += "Value entered for network log period is not valid. ";
            }
            if (this_error.Length > 0)
            {
                RichTextBoxExtensions.AppendText(richTextBoxInfo, "ControlMonitor - FATAL - Failed to set remote network log period error: " + this_error + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }
            if (comboBoxNWorkLog.Text == "Disabled") CommsLoggingService.SendNetworkPeriodRequest(comboBoxIP.Text, "0");
            else CommsLoggingService.SendNetworkPeriodRequest(comboBoxIP.Text, comboBoxNWorkLog.Text);
            RichTextBoxExtensions.AppendText(richTextBoxInfo, "INFO  - Requested Network Logs every " + comboBoxNWorkLog.Text + " miliseconds for the screen " + comboBoxIP.Text + Environment.NewLine, Filtering.GetLogLevelColor("LOCAL"));
        }


        /// <summary>
        /// Schedules a screenshot download from the selected screen. The address is parsed before
        /// the checks, but it is only used once the "ALL" and empty cases are ruled out. Exceptions
        /// thrown while scheduling are shown in the box instead of propagating.
        /// </summary>
        private void pictureBoxScreenShot_Click(object sender, EventArgs e)
        {
            string this_error = "";
            IPAddress ipAddress2Send = IsValidIp(comboBoxIP.Text.Trim());
            if ((comboBoxIP.Text.Length <= 0) || (comboBoxIP.Text == "ALL"))
            {
                this_error += "No IP Address entered. Please select an IPAddress first and try again.";
            }
            else if (ipAddress2Send == null)
            {
                this_error += "IP Address is not valid. ";
            }

            if (this_error.Length > 0)
            {
                RichTextBoxExtensions.AppendText(richTextBoxInfo, "\nERROR - Failed to start 'ScreenShot transfer error: " + this_error + Environment.NewLine + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            RichTextBoxExtensions.AppendText(richTextBoxInfo, "\nLOCAL INFO Start retrieving the current ScreenShot " + Environment.NewLine + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
            try
            {
                // The path is built by plain concatenation, not Path.Combine, so the image lands
                // inside LogPath only if LogPath ends with a directory separator.
                string downloadedFile = Settings.Default.LogPath+ipAddress2Send.ToString ()+".jpg";
                CommsDownloadService.scheduleRetrieveImage(  downloadedFile, ipAddress2Send, m_uiSync);
            }
            catch (Exception except)
            {
                RichTextBoxExtensions.AppendText(richTextBoxInfo, "\nLOCAL FATAL Failed to retrieve current ScreenShot error: " + except.Message+ Environment.NewLine + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
            }
        }

        #endregion

        #region Comms

        /// <summary>
        /// Sink callback for each received packet. Byte 0 must be 17 and length above 3. Byte 1 is
        /// the level code and byte 2 the text length, with ASCII text from index 3. For example,
        /// {17, 19, 5, 'h','e','l','l','o'} yields the timestamp, "INFO  " and "hello". Other
        /// packets pass on only the timestamp.
        /// </summary>
        public void SinkMessage(IPAddress source, byte[] data, int length)
        {
            String texttoAdd = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss")+" ";
            try
            {
                if ((data[0] == 17) && (length > 3))
                {
                    byte logLevel = data[1];
                    byte len = data[2];
                    // The length comes from byte 2 and is not checked against length. If it runs
                    // past the array, GetString throws and the catch below takes over.
                    String stringData = System.Text.Encoding.ASCII.GetString(data, 3, len);
                    texttoAdd += logLevelString(logLevel) + stringData;
                }
            }
            catch (Exception except)
            {
                // Replaces the whole line, timestamp included, so the exception text is still
                // delivered for the packet's source.
                texttoAdd = "LOCAL - Local Exception: " + except.Message;
            }
            m_uiSync.MonitorUpdateStatus(source.ToString(), texttoAdd);
        }

        /// <summary>
        /// Reinterprets the bytes as in-memory chars, two bytes per char. An odd-length array makes
        /// BlockCopy throw, because the char buffer is one byte shorter.
        /// </summary>
        private string GetString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Maps a packet's level byte to the prefix placed before its text: 18 DEBUG, 19 INFO, 27
        /// WARNING, 20 ERROR, 21 FATAL. Any other value is shown as DEBUG.
        /// </summary>
        private string logLevelString(byte logLevel)
        {
            switch (logLevel)
            {
                case 18:
                    return ("DEBUG ");
                case 19:
                    return ("INFO  ");
                case 27:
                    return ("WARNING ");
                case 20:
                    return ("ERROR ");
                case 21:
                    return ("FATAL ");
            }
            return ("DEBUG ");
        }

        /// <summary>
        /// Reverse mapping for outgoing level requests. "CRITICAL" shares 21 with "FATAL".
        /// Unmatched names, "WARNING" among them, fall back to 18.
        /// </summary>
        private byte logLevelFromString(string logLevel)
        {
            if (logLevel == "DEBUG") return 18;
            if (logLevel == "ERROR") return 20;
            if (logLevel == "INFO") return 19;
            if (logLevel == "FATAL" || logLevel == "CRITICAL") return 21;
            if (logLevel == "DISABLED") return 99;
            return 18;
        }

        private void checkBoxWakeUp_CheckedChanged(object sender, EventArgs e)
        {
            if (Loading) return;
            if (checkBoxWakeUp.Checked)
            {
              CommsLoggingService.SendWakeUpRequest("0.0.0.0");
              wakeUpTimer.Start();
            }
        }
        #endregion

        #region GUI events
        public void OnSelectionChanged(DataGridViewRow row)
        {
        }
        #endregion

        #region Mouse actions - MainWindow
        /// <summary>
        /// Records the press and the position the control should return to.
        /// </summary>
        private void ControlMonitor_MouseDown(object sender, MouseEventArgs e)
        {
            IsmouseDown = true;
            LastLocation = this.Location;
              
        }

        /// <summary>
        /// Always snaps the control back to LastLocation. After a press, it launches the app named
        /// by Settings.MonitorAppName from the executable's folder, passing the cursor's screen
        /// position as "X,Y", for example "640,480". If that file is missing it returns early,
        /// which leaves IsmouseDown set.
        /// </summary>
        private void ControlMonitor_MouseLeave(object sender, EventArgs e)
        {
            Point mousePosition = Cursor.Position;
            this.Location = LastLocation;
            if (IsmouseDown)
            {
                string monitor_app = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), Settings.Default.MonitorAppName);
                FileInfo monitorAppFile = new FileInfo(monitor_app);
                if (!monitorAppFile.Exists)return;
                Cursor.Current = Cursors.WaitCursor;
                String argum = mousePosition.X.ToString() + "," + mousePosition.Y.ToString();
                try
                {
                    // The quotes keep a path containing spaces as one command-line token.
                    NetProc.CreateProcess(('"' + monitor_app + '"'), new StringBuilder(argum), false);
                }
                catch (Exception except)
                {
                    ThemedMessageBox.Show(this, "Could not handle the request:" + except.Message, "Error loading " + monitor_app, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    Logger.Instance.LogError("Could not handle the request to run:" + monitor_app);
                }
                Cursor.Current = Cursors.Default;
                IsmouseDown = false;
            }
        }

        private void ControlMonitor_MouseUp(object sender, MouseEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Fires once the wake-up timer interval has passed and unchecks the box. That runs the
        /// checked-changed handler, which does nothing for an unchecked box.
        /// </summary>
        private void wakeUpTimer_Tick(object sender, EventArgs e)
        {
            checkBoxWakeUp.Checked = false;

        }
    }
}
