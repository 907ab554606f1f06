/*
 * Fills the shared target-settings dialog with web logging, a URL and a port written to each
 * available selected display. TakeSettings builds m_webLoggingSettings once, WriteSettings sends
 * it to every display, and Written stores it on each display whose write succeeded.
 */
using System;
using System.Net;
using System.Windows.Forms;
using LibComms;

namespace Config
{
    /// <summary>Web logging of the selected displays: whether they send their log to a web server, and its URL and port.</summary>
    class FormWebLogging : FormTargetSettings
    {
        private WebLoggingSettings m_webLoggingSettings;

        public FormWebLogging(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService)
            : base(parent, dataGridViewDisplays, screenConfigurationService, "FormWebLogging", "Modify Web Logging Settings", "Web Logging", "URL", 240)
        {
        }

        protected override void ShowSettings(DisplayDescriptor display)
        {
            // A display with no settings leaves the controls at their defaults: unchecked, an
            // empty URL and port 0.
            m_webLoggingSettings = display.MWebLoggingSettings;
            if (m_webLoggingSettings != null)
            {
                checkBoxEnable.Checked = m_webLoggingSettings.Enabled;
                textBoxTarget.Text = m_webLoggingSettings.URL;
                // Clamped because NumericUpDown.Value throws when set above Maximum, so a stored
                // 70000 shows as 65535.
                numericUpDownPort.Value = Math.Min(m_webLoggingSettings.Port, (int)numericUpDownPort.Maximum);
            }
        }

        protected override string TakeSettings()
        {
            string error = "";
            m_webLoggingSettings = new WebLoggingSettings { Enabled = checkBoxEnable.Checked };
            if (m_webLoggingSettings.Enabled)
            {
                // The URL is only checked for being non-empty, so any text, such as "abc", is
                // taken as it is.
                if (String.IsNullOrEmpty(textBoxTarget.Text))
                    error += "URL is invalid. Please fix and retry.\n";
                else
                    m_webLoggingSettings.URL = textBoxTarget.Text;

                // Port 0, the control's lowest value, is refused. When both checks fail, both
                // messages are returned.
                if (numericUpDownPort.Value <= 0)
                    error += "Port is invalid. Please fix and retry.\n";
                else
                    m_webLoggingSettings.Port = (int)numericUpDownPort.Value;
            }
            return error;
        }

        protected override void WriteSettings(IPAddress address, Action<bool> callback)
        {
            screenConfigurationService.WriteWebLoggingSettings(address, m_webLoggingSettings, callback);
        }

        protected override void Written(DisplayDescriptor display)
        {
            display.MWebLoggingSettings = m_webLoggingSettings;
        }
    }
}
