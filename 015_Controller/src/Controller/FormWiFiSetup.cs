/*
 * Reads the Wi-Fi configuration of the first available selected display into the fields when the
 * dialog loads. It writes what is entered, serialised once to XML, to each available selected
 * display. Every write's callback reports twice: to the main window's grid status and stored
 * settings through MainUI.BeginInvoke, and to this dialog's label through Execute. Results
 * therefore still reach the grid after this dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LibComms;
using LibCommon;

namespace Controller.UI
{
    /// <summary>
    /// Wi-Fi of the selected displays: shows what the first one has (read from it when opened), and writes the
    /// network entered to each available selected display, reporting each in the grid's status.
    /// </summary>
    public class FormWiFiSetup : Form
    {
        private readonly MainUI m_mainUI;
        private readonly List<DisplayDescriptor> m_displays;

        private CheckBox checkBoxEnabled;
        private TextBox textBoxSSID;
        private ComboBox comboBoxSecurity;
        private TextBox textBoxPassword;
        private Label labelStatus;
        private Button buttonWrite;
        private Button buttonClose;

        public FormWiFiSetup(MainUI mainUI)
        {
            m_mainUI = mainUI;
            // Only displays flagged available are kept, and the list is fixed here, so later
            // availability changes are not seen.
            m_displays = mainUI.SelectedDisplays().FindAll(d => d.Availability);
            InitializeComponent();
            Theme.CustomiseForm(this);
        }

        private void InitializeComponent()
        {
            checkBoxEnabled = new CheckBox() { Text = "Wi-Fi enabled", Location = new Point(90, 12), AutoSize = true, Name = "checkBoxEnabled" };
            textBoxSSID = new TextBox() { Location = new Point(90, 38), Size = new Size(180, 20), Name = "textBoxSSID" };
            comboBoxSecurity = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 64), Size = new Size(180, 21), Name = "comboBoxSecurity" };
            comboBoxSecurity.Items.AddRange(new object[] { "NONE", "WEP", "WPA", "WPA2" });
            textBoxPassword = new TextBox() { Location = new Point(90, 91), Size = new Size(180, 20), UseSystemPasswordChar = true, Name = "textBoxPassword" };
            labelStatus = new Label() { Location = new Point(12, 120), Size = new Size(258, 30), Name = "labelStatus" };
            buttonWrite = new Button() { Text = "Write", Location = new Point(114, 156), Size = new Size(75, 25), Name = "buttonWrite" };
            buttonClose = new Button() { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(195, 156), Size = new Size(75, 25), Name = "buttonClose" };
            buttonWrite.Click += buttonWrite_Click;
            Load += FormWiFiSetup_Load;

            Controls.Add(new Label() { Text = "SSID:", Location = new Point(12, 41), AutoSize = true });
            Controls.Add(new Label() { Text = "Security:", Location = new Point(12, 67), AutoSize = true });
            Controls.Add(new Label() { Text = "Password:", Location = new Point(12, 94), AutoSize = true });
            Controls.AddRange(new Control[] { checkBoxEnabled, textBoxSSID, comboBoxSecurity, textBoxPassword, labelStatus, buttonWrite, buttonClose });
            CancelButton = buttonClose;
            ClientSize = new Size(284, 193);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wi-Fi Setup";
        }

        private void FormWiFiSetup_Load(object sender, EventArgs e)
        {
            // With none available the dialog stays open but can't write.
            if (m_displays.Count == 0)
            {
                labelStatus.Text = "Select an available display first.";
                buttonWrite.Enabled = false;
                return;
            }
            labelStatus.Text = "Reading " + m_displays[0].Address + " ...";
            // Only the first display is read, and its answer is posted to this form's thread
            // before any control is touched.
            Comms.CommsScreenConfigurationService.ReadWiFiSettings(m_displays[0].Address, wifi => Execute(() => showSettings(wifi)));
        }

        private void showSettings(ConfigWiFi wifi)
        {
            // A null answer counts as no reply, and the fields keep their defaults.
            if (wifi == null)
            {
                labelStatus.Text = m_displays[0].Address + " did not answer.";
                return;
            }
            checkBoxEnabled.Checked = wifi.Enabled;
            textBoxSSID.Text = wifi.SSID;
            // On a DropDownList, setting Text selects the item with matching text.
            comboBoxSecurity.Text = wifi.Security;
            textBoxPassword.Text = wifi.Password;
            labelStatus.Text = "Wi-Fi of " + m_displays[0].Address + (m_displays.Count > 1 ? " (and " + (m_displays.Count - 1) + " more selected)" : "");
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            ConfigWiFi wifi = new ConfigWiFi(checkBoxEnabled.Checked, comboBoxSecurity.Text, textBoxSSID.Text, textBoxPassword.Text);
            // Serialised once, so every display gets the same XML.
            string xml = wifi.ToXml();
            labelStatus.Text = "Writing...";
            foreach (DisplayDescriptor display in m_displays)
            {
                // Captured per display as text, so each callback reports against its own grid row.
                string address = display.Address.ToString();
                Comms.CommsScreenConfigurationService.WriteWiFiSettings(display.Address, xml, ok =>
                {
                    string status = ok ? "Wi-Fi settings written." : "Failed to write Wi-Fi settings!";
                    // Posted to the main window, so it still runs if this dialog is gone. The
                    // stored Wi-Fi settings change only on success.
                    m_mainUI.BeginInvoke((MethodInvoker)(() =>
                    {
                        m_mainUI.SetStatusFromDisplay(address, status);
                        if (ok)
                        {
                            m_mainUI.SetWiFiSettings(address, wifi);
                        }
                    }));
                    // This goes through Execute because this form may already be disposed when the
                    // answer comes.
                    Execute(() => labelStatus.Text = address + ": " + status);
                });
            }
        }

        /// <summary>
        /// Posts an action to this form's thread and ignores any failure to post, for example after
        /// the dialog is disposed.
        /// </summary>
        private void Execute(Action action)
        {
            try
            {
                BeginInvoke(action);
            }
            catch (Exception) { }
        }
    }
}
