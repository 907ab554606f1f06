/*
 * Turns log packets from remote screens into timestamped, level-tagged lines and passes them,
 * along with web-server messages, to a UISyncMonitor for display. The rich text box is rebuilt
 * from AllLines whenever the text filter or IP filter changes, and AllLines is written to a
 * timestamped file once it reaches the configured MaxLines. Controls send per-screen requests (log
 * level, hardware and network periods, screenshot, wake-up) through the Comms services after
 * checking the selected IP. Comms start in the constructor and the web server in Load, and both
 * stop in FormClosing. The Loading flag blocks requests while setup changes the controls.
 */
namespace MonitorApp {
    using LibComms;
    using Logging;
    using LibUtils;
    using LibWebSrv;
    using MonitorApp.Properties;
    using MonitorApp.Utils;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FormMain : Form, IMessageSink {
        /// <summary>
        /// Byte codes read from incoming packets and sent in requests. The first marks a logging
        /// packet in data[0], and the rest are level codes in data[1]. LOG_DISABLED is sent only
        /// through logLevelFromString("DISABLED").
        /// </summary>
        private const byte LOGGING_MESSAGE_SPECIFIER = 17;
        private const byte LOG_DEBUG = 18;
        private const byte LOG_INFO = 19;
        private const byte LOG_ERROR = 20;
        private const byte LOG_FATAL = 21;
        private const byte LOG_WARN = 27;
        private const byte LOG_DISABLED = 99;

        private UISyncMonitor m_uiSync;
        private FormFind m_find;
        private bool m_isPaused = false;
        /// <summary>
        /// Stays true from construction until near the end of FormInfo_Load. Handlers and send
        /// methods check it so that setting control text during setup sends nothing to remote
        /// screens.
        /// </summary>
        private bool Loading = true;
        private Form m_parent;
        private readonly Regex lineBreakPattern = new Regex("\n");
        /// <summary>
        /// Static so the one server started in FormInfo_Load can be stopped from
        /// MainUI_FormClosing.
        /// </summary>
        public static WebServerImpl m_theWebServer;

        /// <summary>
        /// Every line kept for redisplay, and the source the filters and the MaxLines file dump
        /// work from. The rich text box may show only a filtered part of it.
        /// </summary>
        public List<string> AllLines;
        public List<string> IpAddresses;

        /// <summary>
        /// Read by other code to learn whether local logging is stopped; buttonPause_Click flips
        /// it.
        /// </summary>
        public bool IsPaused
        {
            get { return m_isPaused; }
            set { m_isPaused = value; }
        }

        public FormMain() {
            this.InitializeComponent();

            // The theme is applied right after InitializeComponent so it acts on controls that
            // already exist.
            LibCommon.Theme.CustomiseForm(this);

            // Both lists and m_uiSync are created before comms start and before this form is added
            // as a sink, so SinkMessage can use m_uiSync as soon as messages arrive.
            this.AllLines = new List<string>();
            this.IpAddresses = new List<string>();
            this.comboBoxIPFilter.Text = "ALL";
            this.comboBoxLogColor.Text = "ALL";
            this.comboBoxHWareLog.Text = "Disabled";
            this.comboBoxNWorkLog.Text = "Disabled";

            this.m_uiSync = new UISyncMonitor(this);
            Comms.StartMonitorComms(this.m_uiSync);
            Comms.CommsLoggingService.AddSink(this);
        }

        /// <summary>
        /// Called for each received packet. The text is built here and passed on by source address;
        /// this method never touches the text box directly.
        /// </summary>
        public void SinkMessage(System.Net.IPAddress source, byte[] data, int length) {
            // The timestamp prefix is always present. A packet that is not a logging packet, or is
            // 3 bytes or shorter, is forwarded as the timestamp alone.
            string sMsg = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + " ";

            try {
                // Layout: data[0] is the marker, data[1] the level, data[2] the text length in
                // bytes, and the ASCII text starts at byte 3. Example: {17, 19, 2, 'o', 'k'} with
                // length 5 gives "<timestamp> INFO  ok".
                if ((data[0] == LOGGING_MESSAGE_SPECIFIER) && (length > 3)) {
                    byte logLevel = data[1];
                    Byte len = data[2];
                    String logText = Encoding.ASCII.GetString(data, 3, len);

                    sMsg += this.logLevelString(logLevel) + logText;
                }
            }
            catch (Exception ex) {
                // An empty array, or a length byte that runs past the array end, throws inside the
                // try. The whole line, timestamp included, is then replaced by this local error
                // text, which is still forwarded under the source address.
                sMsg = "LOCAL - Local Exception: " + ex.Message;
            }
            m_uiSync.MonitorUpdateStatus(source.ToString(), sMsg);
        }

        private string GetString(byte[] bytes) {
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Every result ends in padding, so INFO gets two spaces to line up with the five-letter
        /// names. Any code not listed, including LOG_DISABLED, prints as DEBUG.
        /// </summary>
        private string logLevelString(byte logLevel) {
            switch (logLevel) {
                case LOG_DEBUG:
                    return "DEBUG ";
                case LOG_INFO:
                    return "INFO  ";
                case LOG_WARN:
                    return "WARNING ";
                case LOG_ERROR:
                    return "ERROR ";
                case LOG_FATAL:
                    return "FATAL ";
                default:
                    return "DEBUG ";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match. "CRITICAL" from the level combo box maps to LOG_FATAL.
        /// "ALL", "WARNING" and anything else fall back to LOG_DEBUG.
        /// </summary>
        private byte logLevelFromString(string logLevel) {
            if (logLevel == "DEBUG") {
                return (LOG_DEBUG);
            }
            else if (logLevel == "ERROR") {
                return (LOG_ERROR);
            }
            else if (logLevel == "INFO") {
                return (LOG_INFO);
            }
            else if (logLevel == "FATAL" || logLevel == "CRITICAL") {
                return (LOG_FATAL);
            }
            else if (logLevel == "DISABLED") {
                return (LOG_DISABLED);
            }
            return (LOG_DEBUG);
        }

        /// <summary>
        /// Public entry points that forward to CommsLoggingService without checking the IP. Like
        /// the handlers, they do nothing while Loading is true.
        /// </summary>
        public void sendLogLevelRequest(string IP, string logLevel) {
            if (this.Loading)
                return;

            Comms.CommsLoggingService.SendLogLevelRequest(IP, logLevelFromString(logLevel));
        }

        public void sendHwarePeriodRequest(string IP, string period) {
            if (this.Loading)
                return;

            Comms.CommsLoggingService.SendHwarePeriodRequest(IP, period);
        }

        public void sendNetworkPeriodRequest(string IP, string period) {
            if (this.Loading)
                return;

            Comms.CommsLoggingService.SendNetworkPeriodRequest(IP, period);
        }

        public void OnSelectionChanged(DataGridView gridView, int SelectedRowChanged) {
        }

        private void FormInfo_Load(object sender, EventArgs e) {
            // FormFind is created here, after the controls exist, because it is handed
            // richTextBoxInfo; the search button and Ctrl+F both show this instance.
            this.m_find = new FormFind(this, richTextBoxInfo);

            this.richTextBoxInfo.ReadOnly = true;

            string[] args = Environment.GetCommandLineArgs();

            // args[0] is the program path, so the first user argument is args[1]. Example:
            // "100,200" moves the window to (100, 200). Anything that is not exactly two integers
            // leaves the position as it is.
            if ((args != null) && (args.Length >= 2)) {
                var arg = args[1].Trim();
                Logger.Instance.LogInfo(@"MONITOR - Starting Monitor App with arguments: " + arg);

                string[] coordinates = arg.Split(',');
                int x, y;
                if ((coordinates.Length == 2) &&
                    (int.TryParse(coordinates[0], out x) && int.TryParse(coordinates[1], out y))) {
                    this.Location = new Point(x, y);
                }
            }

            // Set while Loading is still true, so comboBoxLogPath_SelectedIndexChanged returns
            // without sending a level request.
            this.comboBoxLogLevel.Text = "ALL";

            this.Loading = false;

            int port = Properties.Settings.Default.WebPort;

            // A stored WebPort of 0 means unset, and 9393 is used instead.
            if (port == 0) {
                port = 9393;
            }

            // Subscribed before the server is created and started, so messages the server raises
            // right after StartServer already reach m_uiSync.
            WebServerMessageHandler.Message += this.WebMessageHandler_Message;
            m_theWebServer = new WebServerImpl(port);
            m_theWebServer.StartServer();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Web-server messages go through m_uiSync, the same path as comms packets, and carry their
        /// own colour.
        /// </summary>
        private void WebMessageHandler_Message(string ipaddress, string sMessage, Color color) {
            m_uiSync.MonitorUpdateWebStatus(ipaddress, sMessage, color);
        }

        private void buttonExit_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Returns the parsed address, or null for null, empty or unparsable text. Callers use the
        /// null result as their "not valid" test.
        /// </summary>
        public IPAddress IsValidIp(string addr) {
            IPAddress ip = null;
            bool valid = !string.IsNullOrEmpty(addr) && IPAddress.TryParse(addr, out ip);
            return valid ? ip : null;
        }

        private void checkBoxWordWrap_CheckedChanged(object sender, EventArgs e) {
            if (this.Loading)
               return;
            this.richTextBoxInfo.WordWrap = this.checkBoxWordWrap.Checked;
        }

        /// <summary>
        /// Runs for every close, including from the Exit button. Comms stop before the web server,
        /// and settings such as changed colours or port are saved last.
        /// </summary>
        private void MainUI_FormClosing(object sender, FormClosingEventArgs e) {
            Logger.Instance.LogInfo(@"braneRix Monitor MainWindow closing down.!");
            Comms.StopMonitorComms();
            m_theWebServer.StopServer();
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs on every text change, including those made by this method. Below MaxLines it only
        /// keeps the caret at the end when Auto Scroll is checked.
        /// </summary>
        private void richTextBoxInfo_TextChanged(object sender, EventArgs e) {
            if (this.AllLines.Count < Properties.Settings.Default.MaxLines) {
                if (this.checkBoxAutoscroll.Checked) {
                    this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                    this.richTextBoxInfo.ScrollToCaret();
                }
                return;
            }

            string sMsg = "";
            string logFilename = "UNKNOWN";

            try {

                Directory.CreateDirectory(Settings.Default.LogPath);

                // The name holds the time to the minute, and FileMode.Create overwrites a dump
                // made earlier in the same minute.
                logFilename = Path.Combine(Settings.Default.LogPath, DateTime.Now.ToString("dd-MM-yyyyTHH-mm") + "-Info.log");
                var sw = new StreamWriter(File.Open(logFilename, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));

                // Lines are written with Write, so no separator is added between entries.
                foreach (string line in this.AllLines) {
                    sw.Write(line);
                }

                sw.Flush();

                sMsg = "Succesefully saved log file named: " + logFilename;

                if (sMsg.Length > 0) {
                    // Clearing the box and AllLines, then appending the note, raises TextChanged
                    // again. That nested call sees a count of 0, below MaxLines, so it only
                    // auto-scrolls. If saving throws, nothing is cleared and the next text change
                    // tries again.
                    this.richTextBoxInfo.Clear();
                    this.AllLines.Clear();
                    this.richTextBoxInfo.AppendText(sMsg + "\n", Filtering.GetLogLevelColor("LOCAL"));
                }
            }
            catch (Exception ex) {
                sMsg = "Failed to save partial log file named: " + logFilename + " Exception: " + ex.ToString();
            }
        }

        private void checkBoxAutoscroll_CheckedChanged(object sender, EventArgs e) {
            if (this.Loading)
                return;

            if (this.checkBoxAutoscroll.Checked) {
                this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                this.richTextBoxInfo.ScrollToCaret();
            }
        }

        private void comboBoxLogPath_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.Loading)
                return;

            string sMsg = string.Empty;

            // A log-level request needs one specific screen. "ALL" is rejected along with empty
            // text, and all problems found are joined into one message.
            if ((this.comboBoxIPFilter.Text.Length <= 0) || (this.comboBoxIPFilter.Text == "ALL")) {
                sMsg += "No IP Address entered. ";
            } else if (IsValidIp(this.comboBoxIPFilter.Text.Trim()) == null) {
                sMsg += "IP Address is not valid. ";
            }
            if (this.comboBoxLogLevel.Text.Length <= 0) {
                sMsg += "No level selected. ";
            }

            if (sMsg.Length > 0) {
                this.richTextBoxInfo.AppendText("FATAL - Failed to set remote log LogLevel error: " + sMsg + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            Comms.CommsLoggingService.SendLogLevelRequest(this.comboBoxIPFilter.Text, this.logLevelFromString(this.comboBoxLogLevel.Text));

            this.richTextBoxInfo.AppendText("INFO  - Requested LogLevel " + this.comboBoxLogLevel.Text + " for the screen " + this.comboBoxIPFilter.Text + Environment.NewLine, Filtering.GetLogLevelColor("LOCAL"));
        }

        /// <summary>
        /// Unlike the combo handlers, this does not test for "ALL" by name; "ALL" fails IsValidIp
        /// and is reported as not valid. A level must be selected even though DISABLED is what gets
        /// sent.
        /// </summary>
        private void buttonDisableLogging_Click(object sender, EventArgs e) {
            string sMsg = string.Empty;

            if ((this.comboBoxIPFilter.Text.Length <= 0)) {
                sMsg += "No IP Address entered. ";
            } else if (IsValidIp(this.comboBoxIPFilter.Text.Trim()) == null) {
                sMsg += "IP Address is not valid. ";
            }
            if (this.comboBoxLogLevel.Text.Length <= 0) {
                sMsg += "No level selected. ";
            }

            if (sMsg.Length > 0) {
                this.richTextBoxInfo.AppendText("FATAL - Failed to set remote log LogLevel error: " + sMsg + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            Comms.CommsLoggingService.SendLogLevelRequest(this.comboBoxIPFilter.Text, this.logLevelFromString("DISABLED"));

            this.richTextBoxInfo.AppendText("INFO  - Logging DISABLED for the screen " + this.comboBoxIPFilter.Text + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
        }

        /// <summary>
        /// Saves only what the text box shows now, which may be filtered, one WriteLine per line.
        /// The MaxLines dump in richTextBoxInfo_TextChanged writes all of AllLines instead.
        /// </summary>
        private void buttonSaveToFIle_Click(object sender, EventArgs e) {
            using (var Sfd = new SaveFileDialog()) {
                Sfd.AddExtension = true;
                Sfd.AutoUpgradeEnabled = true;
                Sfd.CheckPathExists = true;
                Sfd.InitialDirectory = Properties.Settings.Default.LogPath;
                Sfd.FileName = "braneRixLog.log";
                Sfd.Filter = "Log files (*.log)|*.log|All files (*.*)|*.*";

                if (DialogResult.OK == Sfd.ShowDialog(this)) {
                    var sw = new StreamWriter(File.Open(Sfd.FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite));

                    foreach (string line in this.richTextBoxInfo.Lines) {
                        sw.WriteLine(line);
                    }

                    sw.Flush();
                }
            }
        }

        private void comboBoxLogColor_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.Loading)
               return;

            if (this.comboBoxLogColor.Text == "ALL") {
                this.richTextBoxInfo.AppendText("INFO  - No log level selected to change color of..." + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            // Shows the current colour of the chosen level on the Change button, with the inverse
            // colour as text so the label stays readable on any background.
            this.buttonColorChange.BackColor = Filtering.GetLogLevelColor(this.comboBoxLogColor.Text);
            this.buttonColorChange.ForeColor = ColorRGB.Inverse(this.buttonColorChange.BackColor);
        }

        private void buttonColorChange_Click(object sender, EventArgs e) {
            // Only empty text is rejected here. Whatever level name is selected becomes the key
            // for SetLogLevelColor.
            if (this.comboBoxLogColor.Text.Length <= 0) {
                return;
            }
            using (var colorDialog = new ColorDialog()) {
                colorDialog.AnyColor = true;
                colorDialog.FullOpen = true;
                colorDialog.Color = this.buttonColorChange.BackColor;

                if (DialogResult.OK == colorDialog.ShowDialog(this)) {
                    this.buttonColorChange.BackColor = colorDialog.Color;
                    this.buttonColorChange.ForeColor = ColorRGB.Inverse(colorDialog.Color);
                    Filtering.SetLogLevelColor(this.comboBoxLogColor.Text, colorDialog.Color);
                }
            }
        }

        /// <summary>
        /// The filter runs only on Enter and rebuilds the box from AllLines with a case-sensitive
        /// substring test. Empty text shows every line. Each rebuild applies only the text filter
        /// and drops any IP filtering.
        /// </summary>
        private void TextBoxFilter_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar != (char)Keys.Return)
                return;

            var linesCount = 0;

            this.richTextBoxInfo.Clear();

            StringBuilder strBuilder = new StringBuilder();

            foreach (var line in this.AllLines) {
                if ((this.TextBoxFilter.Text.Length <= 0) || line.Contains(this.TextBoxFilter.Text)) {
                    strBuilder.Append(line);
                }
                // This counts every line in AllLines, not only the matches. With 3 stored lines
                // and 1 match, the title still reports 3.
                ++linesCount;
            }

            // Clear and AppendText each raise TextChanged, so the MaxLines dump can run during a
            // rebuild.
            this.richTextBoxInfo.AppendText(strBuilder.ToString());
            this.Text = "braneRix Information-> " + linesCount.ToString() + " lines!";

            if (this.checkBoxAutoscroll.Checked) {
                this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                this.richTextBoxInfo.ScrollToCaret();
            }
        }

        /// <summary>
        /// Rebuilds the box from AllLines for the chosen screen, or all lines for "ALL". Screen
        /// matching is left to UISyncMonitor.IsOfScreen, and any text filter is ignored.
        /// </summary>
        private void comboBoxIPFilter_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.Loading)
                return;

            if (this.comboBoxIPFilter.Text.Length > 0) {
                var linesCount = 0;

                this.richTextBoxInfo.Clear();

                StringBuilder strBuilder = new StringBuilder();

                foreach (var line in this.AllLines) {
                    if ((this.comboBoxIPFilter.Text == "ALL") || UISyncMonitor.IsOfScreen(line, this.comboBoxIPFilter.Text)) {
                        strBuilder.Append(line);
                    }
                    ++linesCount;
                }

                this.richTextBoxInfo.AppendText(strBuilder.ToString());
                this.Text = "braneRix Information-> " + linesCount.ToString() + " lines!";

                if (this.checkBoxAutoscroll.Checked) {
                    this.richTextBoxInfo.SelectionStart = this.richTextBoxInfo.Text.Length;
                    this.richTextBoxInfo.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Only the flag and the button face change here; code that reads IsPaused acts on it.
        /// </summary>
        private void buttonPause_Click(object sender, EventArgs e) {
            this.m_isPaused = !this.m_isPaused;

            if (this.m_isPaused) {
                this.buttonPause.ImageKey = "player_play20.png";
                this.buttonPause.Text = "Start Log";
            } else {
                this.buttonPause.ImageKey = "player_stop20.png";
                this.buttonPause.Text = "Stop Log";
            }
        }

        /// <summary>
        /// Clears both the stored history and the view, so a later filter rebuild has nothing to
        /// restore.
        /// </summary>
        private void buttonClearAll_Click(object sender, EventArgs e) {
            this.AllLines.Clear();
            this.richTextBoxInfo.Clear();

            this.Text = "braneRix Information-> no data!";
        }

        private void cutToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBoxInfo.Cut();
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBoxInfo.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e) {
            this.richTextBoxInfo.Paste();
        }

        private void buttonSearch_Click(object sender, EventArgs e) {
            this.m_find.Show();
        }

        private void buttonAudio_Click(object sender, EventArgs e) {

        }

        private void comboBoxHWareLog_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.Loading)
                return;

            string sMsg = string.Empty;

            // Same IP checks as the log-level handler. The period must be an integer or
            // "Disabled", and "Disabled" is sent as "0".
            if ((this.comboBoxIPFilter.Text.Length <= 0) || (this.comboBoxIPFilter.Text == "ALL")) {
                sMsg += "No IP Address entered. ";
            } else if (IsValidIp(this.comboBoxIPFilter.Text.Trim()) == null) {
                sMsg += "IP Address is not valid. ";
            }
            if (this.comboBoxHWareLog.Text.Length <= 0) {
                sMsg += "No value entered for hardware log period. ";
            }

            int period;
            // The blank first item in the list fails both the empty check and this parse check, so
            // it produces two error texts in one message.
            if (!int.TryParse(this.comboBoxHWareLog.Text, out period) && (this.comboBoxHWareLog.Text != "Disabled")) {
                sMsg += "Value entered for hardware log period is not valid. ";
            }

            if (sMsg.Length > 0) {
                this.richTextBoxInfo.AppendText("MonitorApp - FATAL - Failed to set remote hardware log period error: " + sMsg + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            if (this.comboBoxHWareLog.Text == "Disabled") {
                Comms.CommsLoggingService.SendHwarePeriodRequest(this.comboBoxIPFilter.Text, "0");
            } else {
                Comms.CommsLoggingService.SendHwarePeriodRequest(this.comboBoxIPFilter.Text, this.comboBoxHWareLog.Text);
            }

            this.richTextBoxInfo.AppendText("INFO  - Requested Hardare Logs every " + this.comboBoxHWareLog.Text + " miliseconds for the screen " + this.comboBoxIPFilter.Text + Environment.NewLine, Filtering.GetLogLevelColor("LOCAL"));
        }

        private void comboBoxNWorkLog_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.Loading)
                return;

            string sMsg = string.Empty;

            // Mirrors the hardware handler, with its own list of periods and its own request.
            if ((this.comboBoxIPFilter.Text.Length <= 0) || (this.comboBoxIPFilter.Text == "ALL")) {
                sMsg += "No IP Address entered. ";
            } else if (IsValidIp(this.comboBoxIPFilter.Text.Trim()) == null) {
                sMsg += "IP Address is not valid. ";
            }
            if (this.comboBoxNWorkLog.Text.Length <= 0) {
                sMsg += "No value entered for network log period. ";
            }

            int period;
            if (!int.TryParse(this.comboBoxNWorkLog.Text, out period) && (this.comboBoxNWorkLog.Text != "Disabled")) {
                sMsg += "Value entered for network log period is not valid. ";
            }

            if (sMsg.Length > 0) {
                this.richTextBoxInfo.AppendText("MonitorApp - FATAL - Failed to set remote network log period error: " + sMsg + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            if (this.comboBoxNWorkLog.Text == "Disabled") {
                Comms.CommsLoggingService.SendNetworkPeriodRequest(this.comboBoxIPFilter.Text, "0");
            } else {
                Comms.CommsLoggingService.SendNetworkPeriodRequest(this.comboBoxIPFilter.Text, this.comboBoxNWorkLog.Text);
            }

            this.richTextBoxInfo.AppendText("INFO  - Requested Network Logs every " + this.comboBoxNWorkLog.Text + " miliseconds for the screen " + this.comboBoxIPFilter.Text + Environment.NewLine, Filtering.GetLogLevelColor("LOCAL"));
        }

        private void pictureBoxScreenShot_Click(object sender, EventArgs e) {
            string sMsg = "";

            // The address is parsed before the checks; for "ALL" or empty text it is null but
            // unused, because those cases return first.
            IPAddress ip = IsValidIp(this.comboBoxIPFilter.Text.Trim()) ;

            if ((this.comboBoxIPFilter.Text.Length <= 0) || (this.comboBoxIPFilter.Text == "ALL")) {
                sMsg += "No IP Address entered. Please select an IPAddress first and try again.";
            } else if (ip == null) {
                sMsg += "IP Address is not valid. ";
            }

            if (sMsg.Length > 0) {
                this.richTextBoxInfo.AppendText("\nERROR - Failed to start 'ScreenShot transfer error: " + sMsg + Environment.NewLine + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
                return;
            }

            this.richTextBoxInfo.AppendText("\nLOCAL INFO Start retrieving the current ScreenShot " + Environment.NewLine + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));

            try {
                string sFilename = Settings.Default.LogPath + ip.ToString() + ".jpg";

                // Only scheduling happens here. Progress and results come back through m_uiSync,
                // and the catch covers only exceptions thrown while scheduling.
                Comms.CommsDownloadService.scheduleRetrieveImage(sFilename, ip, m_uiSync);
            } catch (Exception ex) {
                this.richTextBoxInfo.AppendText("\nLOCAL FATAL Failed to retrieve current ScreenShot error: "
                                                + ex.Message + Environment.NewLine + Environment.NewLine, Filtering.GetLogLevelColor("FATAL"));
            }
        }

        private void checkBoxWakeUp_CheckedChanged(object sender, EventArgs e) {
            if (this.Loading)
                return;

            if (this.checkBoxWakeUp.Checked) {
                Comms.CommsLoggingService.SendWakeUpRequest("0.0.0.0");
                this.wakeUpTimer.Start();
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e) {
            IPAddress defaultip = null;
            IPAddress adapter = null;

            // If DefaultIP does not parse, defaultip stays null, and any valid adapter then counts
            // as a change.
            IPAddress.TryParse(Properties.Settings.Default.DefaultIP, out defaultip);

            var settings = new FormSettings(defaultip);
            if (DialogResult.OK == settings.ShowDialog()) {
                adapter = settings.AdapterIP;

                if ((adapter != null) && (adapter.ToString() != @"0.0.0.0")) {
                    if ((defaultip == null) || (adapter.ToString() != defaultip.ToString()) || settings.WebPortChanged) {
                        Properties.Settings.Default.DefaultIP = adapter.ToString();
                        Properties.Settings.Default.WebPort = settings.WebPort;
                        Properties.Settings.Default.Save();

                        // The new address is also applied to LoggingService at once, but the
                        // restart prompt says the change needs a restart to take effect. Cancel or
                        // No keeps the app running.
                        LibComms.LoggingService.EnforceIpAddress(adapter.ToString());

                        if (DialogResult.Yes == ThemedMessageBox.Show(this, "Settings succesefuly changed! You have to restart Monitor App for this change to take effect.\nWould you like to restart now?", "Success!", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation)) {
                            Application.Restart();
                        }
                    }
                    return;
                }
                ThemedMessageBox.Show(this, "Could not parse adapters IP Address", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Instance.LogError(@"Could not parse adapters IP Address: " + settings.AdapterIP);
            }
        }

        /////////////////////////////// FIND /////////////////////////////////////////////

        private void FormMain_KeyDown(object sender, KeyEventArgs e) {
            // The form's KeyPreview is on, so Ctrl+F reaches this handler even when a child
            // control has focus.
            if (e.Control && e.KeyCode == Keys.F) {
                this.m_find.Show();
            }
        }

        private void wakeUpTimer_Tick(object sender, EventArgs e) {
            // Unchecking raises checkBoxWakeUp_CheckedChanged, which sends nothing when the box is
            // not checked.
            this.checkBoxWakeUp.Checked = false;
        }

        private void buttonExit_Click_1(object sender, EventArgs e) {
            // Close raises FormClosing, where comms and the web server are stopped and settings
            // saved.
            this.Close();
        }
    }
}
