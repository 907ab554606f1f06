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
    /// Events channel of the selected displays: whether they open it, and the address and port it connects to.
    /// Shows the settings of the first available selected display and writes them to every available selected display.
    /// </summary>
    class FormEventsChannel : Form
    {
        private static readonly object m_obj = new object();
        private readonly DataGridView MDataGridViewDisplays;
        private readonly ControlConfig m_parent;
        private readonly ScreenConfigurationService screenConfigurationService;
        private readonly List<DisplayDescriptor> m_displayDescriptorList = new List<DisplayDescriptor>();
        private EventsChannelSettings m_eventsChannelSettings;
        private List<string> failedScreens;
        private int m_totalProcessed;
        private bool preventClose;

        private CheckBox checkBoxEnableEventsChannel;
        private Label labelAddress;
        private TextBox textBoxAddress;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Button buttonWrite;
        private Button buttonClose;

        public FormEventsChannel(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService)
        {
            m_parent = parent;
            MDataGridViewDisplays = dataGridViewDisplays;
            this.screenConfigurationService = screenConfigurationService;
            InitializeComponent();
            Theme.CustomiseForm(this);
        }

        private void FormEventsChannel_Load(object sender, EventArgs e)
        {
            selectAvailableDisplays();
            if (m_displayDescriptorList.Count > 0)
            {
                m_eventsChannelSettings = m_displayDescriptorList[0].MEventsChannelSettings;
            }
            if (m_eventsChannelSettings != null)
            {
                checkBoxEnableEventsChannel.Checked = m_eventsChannelSettings.Enabled;
                textBoxAddress.Text = m_eventsChannelSettings.Address;
                numericUpDownPort.Value = Math.Min(m_eventsChannelSettings.Port, (int)numericUpDownPort.Maximum);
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

            m_eventsChannelSettings = new EventsChannelSettings { Enabled = checkBoxEnableEventsChannel.Checked };
            if (m_eventsChannelSettings.Enabled)
            {
                if (!ProcUtil.IsIPValid(textBoxAddress.Text))
                    error += "Address is invalid. Please fix and retry.\n";
                else
                    m_eventsChannelSettings.Address = textBoxAddress.Text;

                if (numericUpDownPort.Value <= 0)
                    error += "Port is invalid. Please fix and retry.\n";
                else
                    m_eventsChannelSettings.Port = (int)numericUpDownPort.Value;
            }

            if (error.Length > 0)
            {
                showError(error);
                return;
            }

            setUIEnabled(false);
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                screenConfigurationService.WriteEventChannelSettings(dd.Address, m_eventsChannelSettings, success =>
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
                    dd.MEventsChannelSettings = m_eventsChannelSettings;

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
            checkBoxEnableEventsChannel.Enabled = textBoxAddress.Enabled = numericUpDownPort.Enabled = buttonWrite.Enabled = buttonClose.Enabled = enabled;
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
            this.checkBoxEnableEventsChannel = new CheckBox();
            this.labelAddress = new Label();
            this.textBoxAddress = new TextBox();
            this.labelPort = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.buttonWrite = new Button();
            this.buttonClose = new Button();
            ((ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxEnableEventsChannel
            // 
            this.checkBoxEnableEventsChannel.AutoSize = true;
            this.checkBoxEnableEventsChannel.ForeColor = Color.MediumBlue;
            this.checkBoxEnableEventsChannel.Location = new Point(12, 12);
            this.checkBoxEnableEventsChannel.Name = "checkBoxEnableEventsChannel";
            this.checkBoxEnableEventsChannel.Text = "Events Channel";
            // 
            // labelAddress, textBoxAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new Point(12, 45);
            this.labelAddress.Text = "Address";
            this.textBoxAddress.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxAddress.Location = new Point(60, 42);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new Size(120, 20);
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
            // FormEventsChannel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(320, 150);
            this.Controls.AddRange(new Control[] { this.checkBoxEnableEventsChannel, this.labelAddress, this.textBoxAddress, this.labelPort, this.numericUpDownPort, this.buttonWrite, this.buttonClose });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEventsChannel";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modify Events Channel Settings";
            this.Load += new EventHandler(this.FormEventsChannel_Load);
            ((ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
