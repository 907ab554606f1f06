/*
 * Edits reporting settings for the displays selected in a parent grid and writes them to each
 * screen, using either an HTTP endpoint or an AWS SQS queue. On load it keeps the available
 * selected displays and fills both tabs from the first one's stored settings. Write validates only
 * the visible tab, then starts one asynchronous write per display through the screen configuration
 * service. Each completion is marshaled to the UI thread and counted; after the last one the
 * dialog closes with OK or lists the failed addresses. While preventClose is set, OnClosing
 * refuses the next close attempt and then clears the flag.
 */
using LibComms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

using LibUtils;
using LibCommon;
using NetUtils;

namespace Config
{
    class FormReporting : Form
    {
        private DataGridView MDataGridViewDisplays = null;
        private ControlConfig               m_parent = null;
        private ReportingSettingsHTTP       m_reportingSettingsHTTP;
        private ReportingSettingsSQS        m_reportingSettingsSQS;
        /// <summary>
        /// Available displays from the grid selection. Load fills it, and each Write rebuilds it
        /// from the current selection. Completion callbacks compare their count against it and
        /// search it by address.
        /// </summary>
        private readonly List<DisplayDescriptor>  m_displayDescriptorList;
        private readonly ScreenConfigurationService screenConfigurationService;
        /// <summary>
        /// Addresses whose write reported failure. A new list is created at the start of each write
        /// batch.
        /// </summary>
        private List<string>                failedScreens;
        /// <summary>
        /// Number of completion callbacks received in the current batch. When it equals the
        /// descriptor count, the batch is finished.
        /// </summary>
        private int                         m_totalProcessed = 0;
        /// <summary>
        /// Gate for enable_CheckedChanged. It stays false until Load has reset both checkboxes, and
        /// enableTabPage lowers it while it unchecks boxes itself, so programmatic changes do not
        /// re-enter the handler.
        /// </summary>
        private bool                        m_handleEvent = false;
        /// <summary>
        /// Read and cleared by OnClosing. True cancels the pending close.
        /// </summary>
        private bool                        preventClose = false;

        private IContainer components = null;
        private TextBox textBoxURL;
        private Label label11;
        private CheckBox checkBoxEnableHTTPReporting;
        private Label label6;
        private NumericUpDown numericUpDownPort;
        private Label labelError;
        private NumericUpDown numericUpDownCycleHTTP;
        private Label label1;
        private Panel panel2;
        private Button buttonWrite;
        private Button buttonClose;
        private TabControl tabReporting;
        private TabPage tabAWS;
        private TabPage tabHTTP;
        private CheckBox checkBoxEnableSQSReporting;
        private NumericUpDown numericUpDownCycleSQS;
        private Label label3;
        private Label label4;
        private TextBox textBoxQueue;
        private Label label7;
        private TextBox textBoxAWSSecret;
        private Label label2;
        private TextBox textBoxAWSKey;
        private ComboBox dropBoxRegion;
        private Label label5;

        public FormReporting(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService)
        {
            m_parent = parent;
            this.screenConfigurationService = screenConfigurationService;
            this.MDataGridViewDisplays = dataGridViewDisplays;
            m_displayDescriptorList = new List<DisplayDescriptor>();
            InitializeComponent();
            
            // Loads the stored AWS configuration so the key, secret and region fields show it.
            // Load overwrites these fields when the first display has SQS reporting enabled.
            Interop.InitialiseAWSConfig();
            textBoxAWSKey.Text = Interop.S3AccessKey;
            textBoxAWSSecret.Text = Interop.S3SecretKey;
            dropBoxRegion.Text = Interop.S3Region;

            foreach (TabPage tp in tabReporting.TabPages)
            {
                Theme.CustomiseForm(tp);
            }

            Theme.CustomiseForm(this);
        }

        private void FormReporting_Load(object sender, EventArgs e)
        {
            labelError.Text = "";
            // Only rows whose descriptor reports Availability are kept. An empty result leaves
            // both settings fields null, so the defaults below are shown.
            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor dd = (DisplayDescriptor)row.Tag;

                if (dd.Availability)
                    m_displayDescriptorList.Add(dd);
            }

            if (m_displayDescriptorList.Count > 0)
            {
                m_reportingSettingsHTTP = m_displayDescriptorList[0].MHTTPReportingSettings;
                m_reportingSettingsSQS = m_displayDescriptorList[0].MSQSReportingSettings;
            }

            // Both boxes are cleared while m_handleEvent is still false, so these two changes do
            // not toggle the tabs. Handling is switched on only afterwards.
            checkBoxEnableHTTPReporting.Checked = false;
            checkBoxEnableSQSReporting.Checked = false;
            m_handleEvent = true;

            if (m_reportingSettingsHTTP == null || !m_reportingSettingsHTTP.Enabled)
            {
                checkBoxEnableHTTPReporting.Checked = false;
                textBoxURL.Text = "http://www.reporting.example";
                numericUpDownPort.Value = 9393;
            }
            else
            {
                // With m_handleEvent now true, setting Checked to true runs enable_CheckedChanged.
                // That enables this tab and disables and unchecks the other tab's box. Because SQS
                // is applied after HTTP, a display with both enabled ends up showing only AWS as
                // checked.
                checkBoxEnableHTTPReporting.Checked = m_reportingSettingsHTTP.Enabled;
                textBoxURL.Text = m_reportingSettingsHTTP.URL;
                numericUpDownPort.Value = m_reportingSettingsHTTP.Port;
                numericUpDownCycleHTTP.Value = m_reportingSettingsHTTP.Cycle;
            }

            if (m_reportingSettingsSQS == null || !m_reportingSettingsSQS.Enabled)
            {
                checkBoxEnableSQSReporting.Checked = false;
                textBoxQueue.Text = "queue-collection";
                numericUpDownCycleSQS.Value = 20;
            }
            else
            {
                checkBoxEnableSQSReporting.Checked = m_reportingSettingsSQS.Enabled;
                // Enabled is true here, so this re-enables the form, clears preventClose and
                // restores the default cursor.
                setSQSUIEnabled(m_reportingSettingsSQS.Enabled);
                dropBoxRegion.Text = m_reportingSettingsSQS.AWSRegion;
                textBoxQueue.Text = m_reportingSettingsSQS.QueueName;
                textBoxAWSKey.Text = m_reportingSettingsSQS.AWSKey;
                textBoxAWSSecret.Text = m_reportingSettingsSQS.AWSSecret;
                numericUpDownCycleSQS.Value = m_reportingSettingsSQS.Cycle;
            }
        }

        /// <summary>
        /// Despite its name, this toggles the whole form's Enabled state rather than individual AWS
        /// controls. It also keeps preventClose as the inverse of enabled, so the form cannot be
        /// closed while a write is running.
        /// </summary>
        private void setSQSUIEnabled(bool enabled)
        {
            Enabled = enabled;
            preventClose = !enabled;
            Cursor = enabled ? Cursors.Default : Cursors.WaitCursor;
        }

        private void WriteSQSSettings()
        {
            // Problems are appended into one message so the user sees all of them in a single box.
            string error = "";
            m_totalProcessed = 0;
            failedScreens = new List<string>();
            m_displayDescriptorList.Clear();

            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor dd = (DisplayDescriptor)row.Tag;

                if (dd.Availability)
                    m_displayDescriptorList.Add(dd);
            }

            // Cycle is taken from the control before validation. When reporting is disabled,
            // nothing else is checked or filled, and a settings object with Enabled false is sent
            // to every screen.
            m_reportingSettingsSQS = new ReportingSettingsSQS
            {
                Enabled = checkBoxEnableSQSReporting.Checked,
                Cycle = (int)numericUpDownCycleSQS.Value
            };

            if (m_reportingSettingsSQS.Enabled)
            {
                if (numericUpDownCycleSQS.Value <= 0)
                    error += "Reporting cycle is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsSQS.Cycle = (int)numericUpDownCycleSQS.Value;

                if (String.IsNullOrEmpty(textBoxQueue.Text))
                    error += "Queue name is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsSQS.QueueName = textBoxQueue.Text;

                if (String.IsNullOrEmpty(textBoxAWSKey.Text))
                    error += "AWS Key is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsSQS.AWSKey = textBoxAWSKey.Text;

                if (String.IsNullOrEmpty(textBoxAWSSecret.Text))
                    error += "AWS secret is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsSQS.AWSSecret = textBoxAWSSecret.Text;

                if (String.IsNullOrEmpty(dropBoxRegion.Text))
                    error += "AWS region secret is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsSQS.AWSRegion = dropBoxRegion.Text;
            }

            // Any validation error stops the write before credentials are saved or any screen is
            // contacted.
            if (error.Length > 0)
            {
                showError(error);
                preventClose = true;
                return;
            }

            if (m_reportingSettingsSQS.Enabled)
            {
                // The accepted credentials and region also become the stored AWS configuration
                // that the constructor loads next time.
                Interop.S3AccessKey = m_reportingSettingsSQS.AWSKey;
                Interop.S3SecretKey = m_reportingSettingsSQS.AWSSecret;
                Interop.S3Region = m_reportingSettingsSQS.AWSRegion;

                Interop.SaveS3Config();
            }

            // With no available displays, no write starts and no callback arrives, so the form
            // stays enabled and open.
            if (m_displayDescriptorList.Count > 0)
                setSQSUIEnabled(false);
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                // The callback may arrive on another thread, so BeginInvoke runs the completion on
                // the UI thread. Each iteration captures its own dd, so every callback reports the
                // address of its own display.
                screenConfigurationService.WriteSQSReportingSettings(dd.Address, m_reportingSettingsSQS, success =>
                {
                    this.BeginInvoke((MethodInvoker)(() => writeSQSCompletedCallback(success, dd.Address)));
                });
            }
        }

        /// <summary>
        /// Counts one completed write. On success it stores the shared settings object on the
        /// matching descriptor. When the count reaches the list size, it re-enables the form and
        /// reports the outcome. For example, with three displays and one failure, the third
        /// callback shows the one failed address and sets preventClose.
        /// </summary>
        private void writeSQSCompletedCallback(bool success, IPAddress ipAddress)
        {
            lock (m_obj) // only allow one thread at a time
            {
                m_totalProcessed++;
                DisplayDescriptor dd = getDescriptorByIp(ipAddress);

                if (!success)
                {
                    failedScreens.Add(ipAddress.ToString());
                }
                else if (dd != null)
                {
                    dd.MSQSReportingSettings = m_reportingSettingsSQS;
                }

                if (m_totalProcessed == m_displayDescriptorList.Count)
                {
                    setSQSUIEnabled(true);
                    if (failedScreens.Count == 0)
                    {
                        ThemedMessageBox.Show(m_parent,
                            "Write completed...\n\n settings applied to all screens successefully.",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Setting DialogResult closes the modal form. preventClose was just
                        // cleared by setSQSUIEnabled(true), so OnClosing lets it through.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        preventClose = true;
                        showError("Write coompleted with errors!\n\nFailed: " + string.Join(",", failedScreens));
                    }
                }
            }
        }

        private void WriteHTTPSettings()
        {
            string error = "";
            m_totalProcessed = 0;
            failedScreens = new List<string>();
            // This object is replaced by the initializer below before it is used.
            m_reportingSettingsHTTP = new ReportingSettingsHTTP();
            m_displayDescriptorList.Clear();

            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor dd = (DisplayDescriptor)row.Tag;

                if (dd.Availability)
                    m_displayDescriptorList.Add(dd);
            }

            // As with SQS, a disabled setting skips validation and is written to all screens with
            // the control's port and cycle.
            m_reportingSettingsHTTP = new ReportingSettingsHTTP
            {
                Enabled = checkBoxEnableHTTPReporting.Checked,
                Port = (int)numericUpDownPort.Value,
                Cycle = (int)numericUpDownCycleHTTP.Value
            };

            if (m_reportingSettingsHTTP.Enabled)
            {
                if (numericUpDownCycleHTTP.Value <= 0)
                    error += "Reporting cycle is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsHTTP.Cycle = (int)numericUpDownCycleHTTP.Value;

                if (numericUpDownPort.Value <= 0)
                    error += "Port is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsHTTP.Port = (int)numericUpDownPort.Value;

                if (String.IsNullOrEmpty(textBoxURL.Text))
                    error += "URL is invalid. Please fix and retry.\n";
                else
                    m_reportingSettingsHTTP.URL = textBoxURL.Text;
            }

            if (error.Length > 0)
            {
                showError(error);
                preventClose = true;
                return;
            }

            // Locks only the HTTP tab's inputs and both buttons, unlike the SQS path, which
            // disables the whole form.
            if (m_displayDescriptorList.Count > 0)
                setHTTPUIEnabled(false);
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                screenConfigurationService.WriteHTTPReportingSettings(dd.Address, m_reportingSettingsHTTP, success =>
                {
                    this.BeginInvoke((MethodInvoker)(() => writeHTTPCompletedCallback(success, dd.Address)));
                });
            }
        }

        /// <summary>
        /// All HTTP inputs and both buttons share one state. preventClose is kept inverse to it, as
        /// in setSQSUIEnabled.
        /// </summary>
        private void setHTTPUIEnabled(bool enabled)
        {
            checkBoxEnableHTTPReporting.Enabled
                = numericUpDownCycleHTTP.Enabled
                = textBoxURL.Enabled
                = buttonClose.Enabled
                = buttonWrite.Enabled
                = numericUpDownPort.Enabled
                = enabled;

            preventClose = !enabled;
            Cursor = enabled ? Cursors.Default : Cursors.WaitCursor;
        }

        /// <summary>
        /// Same counting scheme as writeSQSCompletedCallback. On full success the HTTP controls are
        /// not re-enabled, because the form closes. On failure they are re-enabled so the user can
        /// retry.
        /// </summary>
        private void writeHTTPCompletedCallback(bool success, IPAddress ipAddress)
        {
            lock (m_obj) // only allow one thread at a time
            {
                m_totalProcessed++;
                DisplayDescriptor dd = getDescriptorByIp(ipAddress);

                if (!success)
                {
                    failedScreens.Add(ipAddress.ToString());
                }
                else if (dd != null)
                {
                    dd.MHTTPReportingSettings = m_reportingSettingsHTTP;
                }

                if (m_totalProcessed == m_displayDescriptorList.Count)
                {
                    if (failedScreens.Count == 0)
                    {
                        ThemedMessageBox.Show(m_parent,
                            "Write completed...\n\n settings applied to all screens successefully.",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        preventClose = false; // no longer cleared by a refused close of the Write button
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        preventClose = true;
                        setHTTPUIEnabled(true);
                        showError("Write coompleted with errors!\n\nFailed: " + string.Join(",", failedScreens));
                    }
                }
            }
        }

        /// <summary>
        /// IPAddress does not overload ==, so this is a reference comparison. It matches because
        /// callbacks pass the same dd.Address instance that is held in the list. Returns null when
        /// no descriptor matches.
        /// </summary>
        private DisplayDescriptor getDescriptorByIp(IPAddress address)
        {
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                if (dd.Address == address)
                    return dd;
            }

            return null;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A refused close is one-shot: the flag is cleared here, so a second close attempt
            // succeeds.
            base.OnClosing(e);
            e.Cancel = preventClose;
            preventClose = false;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The button's Cancel DialogResult starts the close. Clearing the flag here means
            // OnClosing lets that close proceed even when an error had set the flag.
            preventClose = false;
        }

        private void showError(string error)
        {
            ThemedMessageBox.Show(m_parent, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Runs for both reporting checkboxes, whether checked or unchecked. The tab holding the
        /// sender gets all of its controls enabled. Every other tab has its inputs disabled and its
        /// checkbox unchecked.
        /// </summary>
        private void enable_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_handleEvent) return;

            CheckBox cb = (CheckBox) sender;

            foreach (TabPage tp in tabReporting.TabPages)
            {
                if (cb.Parent == tp)
                    enableTabPage(tp, true);
                else
                    enableTabPage(tp, false);
            }
        }

        /// <summary>
        /// When disabling, the tab's checkbox stays enabled, so the user can switch back, and is
        /// only unchecked. Event handling is off during the loop to avoid recursion, and it is set
        /// back to true at the end.
        /// </summary>
        private void enableTabPage(Control tabPage, bool enable)
        {
            m_handleEvent = false;

            foreach (Control c in tabPage.Controls)
            {
                CheckBox enableCheckbox = c as CheckBox;

                if (enableCheckbox != null && !enable)
                {
                    m_handleEvent = enable;
                    enableCheckbox.Enabled = true;
                    enableCheckbox.Checked = enable;
                    m_handleEvent = false;
                }
                else
                {
                    c.Enabled = enable;
                }
            }

            m_handleEvent = true;
        }

        /// <summary>
        /// Static, so it is shared by every instance of this form.
        /// </summary>
        private static readonly object m_obj = new object();

        /// <summary>
        /// Dispatches on the selected tab's caption, so only the settings on the visible tab are
        /// written.
        /// </summary>
        private void writeSettingsOnClick(object sender, EventArgs e)
        {
            if (tabReporting.SelectedTab.Text == "HTTP")
                WriteHTTPSettings();
            else if (tabReporting.SelectedTab.Text == "AWS")
                WriteSQSSettings();
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this form, so only the base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormReporting));
            this.textBoxURL = new TextBox();
            this.label11 = new Label();
            this.checkBoxEnableHTTPReporting = new CheckBox();
            this.label6 = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.labelError = new Label();
            this.numericUpDownCycleHTTP = new NumericUpDown();
            this.label1 = new Label();
            this.panel2 = new Panel();
            this.buttonWrite = new Button();
            this.buttonClose = new Button();
            this.tabReporting = new TabControl();
            this.tabAWS = new TabPage();
            this.label5 = new Label();
            this.dropBoxRegion = new ComboBox();
            this.label7 = new Label();
            this.textBoxAWSSecret = new TextBox();
            this.label2 = new Label();
            this.textBoxAWSKey = new TextBox();
            this.checkBoxEnableSQSReporting = new CheckBox();
            this.numericUpDownCycleSQS = new NumericUpDown();
            this.label3 = new Label();
            this.textBoxQueue = new TextBox();
            this.label4 = new Label();
            this.tabHTTP = new TabPage();
            ((ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((ISupportInitialize)(this.numericUpDownCycleHTTP)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabReporting.SuspendLayout();
            this.tabAWS.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownCycleSQS)).BeginInit();
            this.tabHTTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxURL
            // 
            this.textBoxURL.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxURL.Location = new Point(61, 51);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new Size(202, 20);
            this.textBoxURL.TabIndex = 0;
            this.textBoxURL.Tag = "";
            this.textBoxURL.Text = "http://reporting.example";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = SystemColors.WindowText;
            this.label11.Location = new Point(20, 55);
            this.label11.Name = "label11";
            this.label11.Size = new Size(29, 13);
            this.label11.TabIndex = 60;
            this.label11.Text = "URL";
            // 
            // checkBoxEnableHTTPReporting
            // 
            this.checkBoxEnableHTTPReporting.AutoSize = true;
            this.checkBoxEnableHTTPReporting.FlatStyle = FlatStyle.Flat;
            this.checkBoxEnableHTTPReporting.ForeColor = Color.MediumBlue;
            this.checkBoxEnableHTTPReporting.Location = new Point(10, 15);
            this.checkBoxEnableHTTPReporting.Name = "checkBoxEnableHTTPReporting";
            this.checkBoxEnableHTTPReporting.Size = new Size(101, 17);
            this.checkBoxEnableHTTPReporting.TabIndex = 61;
            this.checkBoxEnableHTTPReporting.Text = "HTTP Reporting";
            this.checkBoxEnableHTTPReporting.UseVisualStyleBackColor = true;
            this.checkBoxEnableHTTPReporting.CheckedChanged += new EventHandler(this.enable_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = SystemColors.WindowText;
            this.label6.Location = new Point(20, 91);
            this.label6.Name = "label6";
            this.label6.Size = new Size(26, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "Port";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.BorderStyle = BorderStyle.None;
            this.numericUpDownPort.Location = new Point(62, 89);
            this.numericUpDownPort.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new Size(59, 16);
            this.numericUpDownPort.TabIndex = 65;
            this.numericUpDownPort.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = Color.Red;
            this.labelError.Location = new Point(22, 157);
            this.labelError.Name = "labelError";
            this.labelError.Size = new Size(52, 13);
            this.labelError.TabIndex = 66;
            this.labelError.Text = "Error/Info";
            // 
            // numericUpDownCycleHTTP
            // 
            this.numericUpDownCycleHTTP.BorderStyle = BorderStyle.None;
            this.numericUpDownCycleHTTP.Location = new Point(200, 89);
            this.numericUpDownCycleHTTP.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownCycleHTTP.Name = "numericUpDownCycleHTTP";
            this.numericUpDownCycleHTTP.Size = new Size(59, 16);
            this.numericUpDownCycleHTTP.TabIndex = 67;
            this.numericUpDownCycleHTTP.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(131, 91);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 13);
            this.label1.TabIndex = 66;
            this.label1.Text = "Period [min]";
            // 
            // panel2
            // 
            this.panel2.BackColor = SystemColors.Window;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.buttonWrite);
            this.panel2.Controls.Add(this.buttonClose);
            this.panel2.Location = new Point(-1, 176);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(326, 55);
            this.panel2.TabIndex = 68;
            // 
            // buttonWrite
            // 
            this.buttonWrite.BackColor = SystemColors.ButtonFace;
            this.buttonWrite.DialogResult = DialogResult.None; // was OK: under Mono that closes the dialog before the write starts; the write closes it when done
            this.buttonWrite.FlatAppearance.BorderColor = SystemColors.GrayText;
            this.buttonWrite.FlatStyle = FlatStyle.Flat;
            this.buttonWrite.Image = ((Image)(resources.GetObject("buttonWrite.Image")));
            this.buttonWrite.Location = new Point(46, 13);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new Size(94, 25);
            this.buttonWrite.TabIndex = 166;
            this.buttonWrite.Text = " Write";
            this.buttonWrite.TextAlign = ContentAlignment.MiddleRight;
            this.buttonWrite.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonWrite.UseVisualStyleBackColor = false;
            this.buttonWrite.Click += new EventHandler(this.writeSettingsOnClick);
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = SystemColors.ButtonFace;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderColor = SystemColors.GrayText;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Image = ((Image)(resources.GetObject("buttonClose.Image")));
            this.buttonClose.Location = new Point(172, 13);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(94, 25);
            this.buttonClose.TabIndex = 165;
            this.buttonClose.Text = " Close";
            this.buttonClose.TextAlign = ContentAlignment.MiddleRight;
            this.buttonClose.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // tabReporting
            // 
            this.tabReporting.Controls.Add(this.tabAWS);
            this.tabReporting.Controls.Add(this.tabHTTP);
            this.tabReporting.Location = new Point(-2, 1);
            this.tabReporting.Name = "tabReporting";
            this.tabReporting.SelectedIndex = 0;
            this.tabReporting.Size = new Size(326, 157);
            this.tabReporting.TabIndex = 69;
            // 
            // tabAWS
            // 
            this.tabAWS.BackColor = SystemColors.Control;
            this.tabAWS.Controls.Add(this.label5);
            this.tabAWS.Controls.Add(this.dropBoxRegion);
            this.tabAWS.Controls.Add(this.label7);
            this.tabAWS.Controls.Add(this.textBoxAWSSecret);
            this.tabAWS.Controls.Add(this.label2);
            this.tabAWS.Controls.Add(this.textBoxAWSKey);
            this.tabAWS.Controls.Add(this.checkBoxEnableSQSReporting);
            this.tabAWS.Controls.Add(this.numericUpDownCycleSQS);
            this.tabAWS.Controls.Add(this.label3);
            this.tabAWS.Controls.Add(this.textBoxQueue);
            this.tabAWS.Controls.Add(this.label4);
            this.tabAWS.Location = new Point(4, 22);
            this.tabAWS.Name = "tabAWS";
            this.tabAWS.Padding = new Padding(3);
            this.tabAWS.Size = new Size(318, 131);
            this.tabAWS.TabIndex = 0;
            this.tabAWS.Text = "AWS";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(127, 17);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 13);
            this.label5.TabIndex = 81;
            this.label5.Text = "Region";
            // 
            // dropBoxRegion
            // 
            this.dropBoxRegion.FlatStyle = FlatStyle.Flat;
            this.dropBoxRegion.FormattingEnabled = true;
            this.dropBoxRegion.Items.AddRange(new object[] {
            "Africa (Cape Town) ",
            "Asia Pacific (Hong Kong) ",
            "Asia Pacific (Tokyo) ",
            "Asia Pacific (Seoul) ",
            "Asia Pacific (Osaka-Local) ",
            "Asia Pacific (Mumbai) ",
            "Asia Pacific (Singapore) ",
            "Asia Pacific (Sydney) ",
            "Canada (Central) ",
            "China (Beijing) ",
            "China (Ningxia) ",
            "EU Central (Frankfurt) ",
            "EU North (Stockholm) ",
            "Europe (Milan) ",
            "EU West (Ireland) ",
            "EU West (London) ",
            "EU West (Paris) ",
            "Middle East (Bahrain) ",
            "South America (Sao Paulo) ",
            "US East (Virginia) ",
            "US East (Ohio) ",
            "US GovCloud East (Virginia) ",
            "US GovCloud West (Oregon) ",
            "US West (N. California) ",
            "US West (Oregon) "});
            this.dropBoxRegion.Location = new Point(170, 13);
            this.dropBoxRegion.Name = "dropBoxRegion";
            this.dropBoxRegion.Size = new Size(136, 21);
            this.dropBoxRegion.TabIndex = 80;
            this.dropBoxRegion.Text = "Asia Pacific (Sydney) ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = SystemColors.WindowText;
            this.label7.Location = new Point(10, 109);
            this.label7.Name = "label7";
            this.label7.Size = new Size(38, 13);
            this.label7.TabIndex = 79;
            this.label7.Text = "Secret";
            // 
            // textBoxAWSSecret
            // 
            this.textBoxAWSSecret.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxAWSSecret.Location = new Point(48, 105);
            this.textBoxAWSSecret.Name = "textBoxAWSSecret";
            this.textBoxAWSSecret.Size = new Size(258, 20);
            this.textBoxAWSSecret.TabIndex = 78;
            this.textBoxAWSSecret.Tag = "";
            this.textBoxAWSSecret.Text = "<AWS_SECRET_KEY>";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(10, 79);
            this.label2.Name = "label2";
            this.label2.Size = new Size(25, 13);
            this.label2.TabIndex = 77;
            this.label2.Text = "Key";
            // 
            // textBoxAWSKey
            // 
            this.textBoxAWSKey.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxAWSKey.Location = new Point(48, 75);
            this.textBoxAWSKey.Name = "textBoxAWSKey";
            this.textBoxAWSKey.Size = new Size(258, 20);
            this.textBoxAWSKey.TabIndex = 76;
            this.textBoxAWSKey.Tag = "";
            this.textBoxAWSKey.Text = "<AWS_ACCESS_KEY>";
            // 
            // checkBoxEnableSQSReporting
            // 
            this.checkBoxEnableSQSReporting.AutoSize = true;
            this.checkBoxEnableSQSReporting.FlatStyle = FlatStyle.Flat;
            this.checkBoxEnableSQSReporting.ForeColor = Color.MediumBlue;
            this.checkBoxEnableSQSReporting.Location = new Point(10, 15);
            this.checkBoxEnableSQSReporting.Name = "checkBoxEnableSQSReporting";
            this.checkBoxEnableSQSReporting.Size = new Size(97, 17);
            this.checkBoxEnableSQSReporting.TabIndex = 70;
            this.checkBoxEnableSQSReporting.Text = "AWS Reporting";
            this.checkBoxEnableSQSReporting.UseVisualStyleBackColor = true;
            this.checkBoxEnableSQSReporting.CheckedChanged += new EventHandler(this.enable_CheckedChanged);
            // 
            // numericUpDownCycleSQS
            // 
            this.numericUpDownCycleSQS.BorderStyle = BorderStyle.None;
            this.numericUpDownCycleSQS.Location = new Point(261, 47);
            this.numericUpDownCycleSQS.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownCycleSQS.Name = "numericUpDownCycleSQS";
            this.numericUpDownCycleSQS.Size = new Size(45, 16);
            this.numericUpDownCycleSQS.TabIndex = 75;
            this.numericUpDownCycleSQS.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(192, 49);
            this.label3.Name = "label3";
            this.label3.Size = new Size(62, 13);
            this.label3.TabIndex = 73;
            this.label3.Text = "Period [min]";
            // 
            // textBoxQueue
            // 
            this.textBoxQueue.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxQueue.Location = new Point(48, 45);
            this.textBoxQueue.Name = "textBoxQueue";
            this.textBoxQueue.Size = new Size(126, 20);
            this.textBoxQueue.TabIndex = 68;
            this.textBoxQueue.Tag = "";
            this.textBoxQueue.Text = "http://reporting.example";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(10, 49);
            this.label4.Name = "label4";
            this.label4.Size = new Size(39, 13);
            this.label4.TabIndex = 69;
            this.label4.Text = "Queue";
            // 
            // tabHTTP
            // 
            this.tabHTTP.BackColor = SystemColors.Control;
            this.tabHTTP.Controls.Add(this.checkBoxEnableHTTPReporting);
            this.tabHTTP.Controls.Add(this.numericUpDownCycleHTTP);
            this.tabHTTP.Controls.Add(this.label6);
            this.tabHTTP.Controls.Add(this.numericUpDownPort);
            this.tabHTTP.Controls.Add(this.label1);
            this.tabHTTP.Controls.Add(this.label11);
            this.tabHTTP.Controls.Add(this.textBoxURL);
            this.tabHTTP.Location = new Point(4, 22);
            this.tabHTTP.Name = "tabHTTP";
            this.tabHTTP.Padding = new Padding(3);
            this.tabHTTP.Size = new Size(318, 131);
            this.tabHTTP.TabIndex = 1;
            this.tabHTTP.Text = "HTTP";
            // 
            // FormReporting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(320, 227);
            this.Controls.Add(this.tabReporting);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelError);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReporting";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modify Reporting Settings";
            this.Load += new EventHandler(this.FormReporting_Load);
            ((ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((ISupportInitialize)(this.numericUpDownCycleHTTP)).EndInit();
            this.panel2.ResumeLayout(false);
            this.tabReporting.ResumeLayout(false);
            this.tabAWS.ResumeLayout(false);
            this.tabAWS.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownCycleSQS)).EndInit();
            this.tabHTTP.ResumeLayout(false);
            this.tabHTTP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
