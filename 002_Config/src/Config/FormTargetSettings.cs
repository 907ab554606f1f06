/*
 * Applies one on/off setting, with a target and a port, to the displays selected in the parent's
 * grid, and leaves the setting itself to four abstract steps. Load and Write both rebuild
 * m_displayDescriptorList from the selected rows and keep only available displays; Load shows the
 * first of them. Write gathers errors from the selection and from TakeSettings. If there are none,
 * it disables the controls and starts one asynchronous WriteSettings per display. Each callback is
 * moved to the UI thread and counted in writeCompletedCallback, and the last one re-enables the
 * form and reports the result.
 */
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
    /// A setting of the selected displays that is on or off, with a target (URL or address) and a port: web logging
    /// and the events channel. Shows the settings of the first available selected display and writes them to every
    /// available selected display.
    /// </summary>
    abstract class FormTargetSettings : Form
    {
        /// <summary>
        /// Guards the completion count and the failure list. It is static, so every instance of
        /// every subclass shares it.
        /// </summary>
        private static readonly object m_obj = new object();
        private readonly DataGridView MDataGridViewDisplays;
        private readonly ControlConfig m_parent;
        protected readonly ScreenConfigurationService screenConfigurationService;
        private readonly List<DisplayDescriptor> m_displayDescriptorList = new List<DisplayDescriptor>();
        private List<string> failedScreens;
        /// <summary>
        /// Completions so far in the current Write. The batch ends when this equals
        /// m_displayDescriptorList.Count.
        /// </summary>
        private int m_totalProcessed;
        private bool preventClose;

        protected CheckBox checkBoxEnable;
        private Label labelTarget;
        protected TextBox textBoxTarget;
        private Label labelPort;
        protected NumericUpDown numericUpDownPort;
        private Button buttonWrite;
        private Button buttonClose;

        /// <param name="name">the form's own name; its check box is checkBoxEnable and its text box textBox, each followed by the rest of it</param>
        protected FormTargetSettings(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService,
            string name, string title, string setting, string target, int targetWidth)
        {
            m_parent = parent;
            MDataGridViewDisplays = dataGridViewDisplays;
            this.screenConfigurationService = screenConfigurationService;
            InitializeComponent(name, title, setting, target, targetWidth);
            Theme.CustomiseForm(this);
        }

        /// <summary>Shows the settings the display holds, if it holds any.</summary>
        protected abstract void ShowSettings(DisplayDescriptor display);

        /// <summary>Makes the settings to write from the controls; gives what is invalid.</summary>
        protected abstract string TakeSettings();

        /// <summary>
        /// Starts writing the settings from TakeSettings to the display at address and calls
        /// callback with true on success. buttonWrite_Click moves the callback to the UI thread
        /// with BeginInvoke, so the callback may be invoked from any thread.
        /// </summary>
        protected abstract void WriteSettings(IPAddress address, Action<bool> callback);

        /// <summary>The display holds the settings written.</summary>
        protected abstract void Written(DisplayDescriptor display);

        private void FormTargetSettings_Load(object sender, EventArgs e)
        {
            selectAvailableDisplays();
            if (m_displayDescriptorList.Count > 0)
            {
                ShowSettings(m_displayDescriptorList[0]);
            }
        }

        private void selectAvailableDisplays()
        {
            m_displayDescriptorList.Clear();
            foreach (DataGridViewRow row in MDataGridViewDisplays.SelectedRows)
            {
                // Every selected row must carry a DisplayDescriptor in its Tag.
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
            // Rebuilt from the current selection, so the writes started here and the count that
            // writeCompletedCallback waits for come from the same list.
            selectAvailableDisplays();
            if (m_displayDescriptorList.Count <= 0)
            {
                error += "No available screens to apply settings.\n";
            }

            // TakeSettings runs even when there are no displays, so both kinds of message appear
            // together in one box.
            error += TakeSettings();

            if (error.Length > 0)
            {
                showError(error);
                return;
            }

            // Controls and closing are blocked before any write starts, and they stay blocked
            // until the last callback arrives.
            setUIEnabled(false);
            foreach (DisplayDescriptor dd in m_displayDescriptorList)
            {
                WriteSettings(dd.Address, success =>
                {
                    // Each iteration has its own dd, so each callback reports its own display.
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
                    Written(dd);

                // Example: with three displays of which one fails, the third completion shows the
                // failed address. The two displays that succeeded already hold the new settings
                // through Written, and the dialog stays open.
                if (m_totalProcessed == m_displayDescriptorList.Count)
                {
                    setUIEnabled(true);
                    if (failedScreens.Count == 0)
                    {
                        ThemedMessageBox.Show(m_parent, "Write completed...\n\n settings applied to all screens successfully.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // When the form is shown modally, this closes it. preventClose was cleared
                        // just above, so OnClosing does not cancel the close.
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
            checkBoxEnable.Enabled = textBoxTarget.Enabled = numericUpDownPort.Enabled = buttonWrite.Enabled = buttonClose.Enabled = enabled;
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
            // base.OnClosing raises Closing first, so preventClose replaces whatever its handlers
            // set.
            e.Cancel = preventClose; // not while writing
        }

        /// <summary>
        /// name must start with "Form" because its first four characters are cut off:
        /// "FormWebLogging" names the check box checkBoxEnableWebLogging. target names the text
        /// box, for example textBoxURL.
        /// </summary>
        private void InitializeComponent(string name, string title, string setting, string target, int targetWidth)
        {
            this.checkBoxEnable = new CheckBox();
            this.labelTarget = new Label();
            this.textBoxTarget = new TextBox();
            this.labelPort = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.buttonWrite = new Button();
            this.buttonClose = new Button();
            ((ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxEnable
            // 
            this.checkBoxEnable.AutoSize = true;
            this.checkBoxEnable.ForeColor = Color.MediumBlue;
            this.checkBoxEnable.Location = new Point(12, 12);
            this.checkBoxEnable.Name = "checkBoxEnable" + name.Substring("Form".Length);
            this.checkBoxEnable.Text = setting;
            // 
            // labelTarget, textBoxTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new Point(12, 45);
            this.labelTarget.Text = target;
            this.textBoxTarget.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxTarget.Location = new Point(60, 42);
            this.textBoxTarget.Name = "textBox" + target;
            this.textBoxTarget.Size = new Size(targetWidth, 20);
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
            // FormTargetSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(320, 150);
            this.Controls.AddRange(new Control[] { this.checkBoxEnable, this.labelTarget, this.textBoxTarget, this.labelPort, this.numericUpDownPort, this.buttonWrite, this.buttonClose });
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = name;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = title;
            this.Load += new EventHandler(this.FormTargetSettings_Load);
            ((ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
