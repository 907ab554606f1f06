using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using LibCommon;
using LibComms;
using LibUtils;

namespace Config
{
    /// <summary>
    /// Web logging of the selected displays: whether they send their log to a web server, and its URL and port.
    /// Shows the settings of the first available selected display and writes them to every available selected display.
    /// </summary>
    class FormWebLogging : Form
    {
        private static readonly object m_obj = new object();
        private readonly DataGridView MDataGridViewDisplays;
        private readonly ControlConfig m_parent;
        private readonly ScreenConfigurationService screenConfigurationService;
        private readonly List<DisplayDescriptor> m_displayDescriptorList = new List<DisplayDescriptor>();
        private WebLoggingSettings m_webLoggingSettings;
        private List<string> failedScreens;
        private int m_totalProcessed;
        private bool preventClose;

        private CheckBox checkBoxEnableWebLogging;
        private Label labelURL;
        private TextBox textBoxURL;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Button buttonWrite;
        private Button buttonClose;

        public FormWebLogging(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService)
        {
            m_parent = parent;
            MDataGridViewDisplays = dataGridViewDisplays;
            this.screenConfigurationService = screenConfigurationService;
            InitializeComponent();
            Theme.CustomiseForm(this);
        }

        private void FormWebLogging_Load(object sender, EventArgs e)
        {
            selectAvailableDisplays();
            if (m_displayDescriptorList.Count > 0)
            {
                m_webLoggingSettings = m_displayDescriptorList[0].MWebLoggingSettings;
            }
            if (m_webLoggingSettings != null)
            {
                checkBoxEnableWebLogging.Checked = m_webLoggingSettings.Enabled;
                textBoxURL.Text = m_webLoggingSettings.URL;
                numericUpDownPort.Value = Math.Min(m_webLoggingSettings.Port, (int)numericUpDownPort.Maximum);
            }
        }

        private void selectAvailableDisplays()
        {
            m_displayDescriptorList.Clear();
            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                DisplayDescriptor dd = (DisplayDescriptor)row.Tag;
                if (dd.Availability)
                    m_displayDescriptorList.Add(dd);
            }
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            string error = "";
            m_totalProcessed = 0;
            failedScreens = new List<string>();
            selectAvailableDisplays();
            if (m_displayDescriptorList.Count <= 0)
            {
                error += "No available screens to apply settings.\n";
            }

            m_webLoggingSettings = new WebLoggingSettings { Enabled = checkBoxEnableWebLogging.Checked };
            if (m_webLoggingSettings.Enabled)
            {
                if (String.IsNullOrEmpty(textBoxURL.Text))
                    error += "URL is invalid. Please fix and retry.\n";
                else
                    m_webLoggingSettings.URL = textBoxURL.Text;

                if (numericUpDownPort.Value <= 0)
                    error += "Port is invalid. Please fix and retry.\n";
                else
                    m_webLoggingSettings.Port = (int)numericUpDownPort.Value;
            }

            if (error.Length > 0)
            {
                showError(error);
                return;
            }

            setUIEnabled(false);
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                screenConfigurationService.WriteWebLoggingSettings(dd.Address, m_webLoggingSettings, success =>
                {
                    this.BeginInvoke((MethodInvoker)(() => writeCompletedCallback(success, dd)));
                });
            }
        }

        private void writeCompletedCallback(bool success, DisplayDescriptor dd)
        {
            lock (m_obj)
            {
                m_totalProcessed++;
                if (!success)
                    failedScreens.Add(dd.Address.ToString());
                else
                    dd.MWebLoggingSettings = m_webLoggingSettings;

                if (m_totalProcessed == m_displayDescriptorList.Count)
                {
                    setUIEnabled(true);
                    if (failedScreens.Count == 0)
                    {
                        ThemedMessageBox.Show(m_parent, "Write completed...\n\n settings applied to all screens successfully.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        showError("Write completed with errors!\n\nFailed: " + string.Join(",", failedScreens));
                    }
                }
            }
        }

        private void setUIEnabled(bool enabled)
        {
            checkBoxEnableWebLogging.Enabled = textBoxURL.Enabled = numericUpDownPort.Enabled = buttonWrite.Enabled = buttonClose.Enabled = enabled;
            preventClose = !enabled;
            Cursor = enabled ? Cursors.Default : Cursors.WaitCursor;
        }

        private void showError(string error)
        {
            ThemedMessageBox.Show(m_parent, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            e.Cancel = preventClose; // not while writing
        }

        private void InitializeComponent()
        {
            this.checkBoxEnableWebLogging = new CheckBox();
            this.labelURL = new Label();
            this.textBoxURL = new TextBox();
            this.labelPort = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.buttonWrite = new Button();
            this.buttonClose = new Button();
            ((ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxEnableWebLogging
            // 
            this.checkBoxEnableWebLogging.AutoSize = true;
            this.checkBoxEnableWebLogging.ForeColor = Color.MediumBlue;
            this.checkBoxEnableWebLogging.Location = new Point(12, 12);
            this.checkBoxEnableWebLogging.Name = "checkBoxEnableWebLogging";
            this.checkBoxEnableWebLogging.Text = "Web Logging";
            // 
            // labelURL, textBoxURL
            // 
            this.labelURL.AutoSize = true;
            this.labelURL.Location = new Point(12, 45);
            this.labelURL.Text = "URL";
            this.textBoxURL.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxURL.Location = new Point(60, 42);
            this.textBoxURL.Name = "textBoxURL";
            this.textBoxURL.Size = new Size(240, 20);
            // 
            // labelPort, numericUpDownPort
            // 
            this.labelPort.AutoSize = true;
            this.labelPort.Location = new Point(12, 75);
            this.labelPort.Text = "Port";
            this.numericUpDownPort.Location = new Point(60, 72);
            this.numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new Size(70, 20);
            // 
            // buttonWrite, buttonClose
            // 
            this.buttonWrite.FlatStyle = FlatStyle.Flat;
            this.buttonWrite.Location = new Point(60, 110);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new Size(94, 25);
            this.buttonWrite.Text = "Write";
            this.buttonWrite.Click += new EventHandler(this.buttonWrite_Click);
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Location = new Point(170, 110);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(94, 25);
            this.buttonClose.Text = "Close";
            // 
            // FormWebLogging
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(320, 150);
            this.Controls.AddRange(new Control[] { this.checkBoxEnableWebLogging, this.labelURL, this.textBoxURL, this.labelPort, this.numericUpDownPort, this.buttonWrite, this.buttonClose });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWebLogging";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modify Web Logging Settings";
            this.Load += new EventHandler(this.FormWebLogging_Load);
            ((ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
