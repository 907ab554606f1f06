/*
 * Fills the shared target-settings dialog with the events channel. On load the base form passes
 * the first available selected display to ShowSettings; on Write it calls TakeSettings once, then
 * WriteSettings for each display, and Written for each display whose write succeeded.
 * m_eventsChannelSettings carries the one settings object from TakeSettings to every write and
 * every descriptor, so TakeSettings must run before any write.
 */
using System;
using System.Net;
using System.Windows.Forms;
using LibComms;
using LibUtils;

namespace Config
{
    /// <summary>Events channel of the selected displays: whether they open it, and the address and port it connects to.</summary>
    class FormEventsChannel : FormTargetSettings
    {
        private EventsChannelSettings m_eventsChannelSettings;

        public FormEventsChannel(ControlConfig parent, DataGridView dataGridViewDisplays, ScreenConfigurationService screenConfigurationService)
            : base(parent, dataGridViewDisplays, screenConfigurationService, "FormEventsChannel", "Modify Events Channel Settings", "Events Channel", "Address", 120)
        {
        }

        protected override void ShowSettings(DisplayDescriptor display)
        {
            // When the display holds no settings, the controls keep their defaults: unchecked, an
            // empty address and port 0.
            m_eventsChannelSettings = display.MEventsChannelSettings;
            if (m_eventsChannelSettings != null)
            {
                checkBoxEnable.Checked = m_eventsChannelSettings.Enabled;
                textBoxTarget.Text = m_eventsChannelSettings.Address;
                // NumericUpDown.Value throws when set above Maximum, so a stored port above 65535
                // is shown as 65535; for example, 70000 shows as 65535.
                numericUpDownPort.Value = Math.Min(m_eventsChannelSettings.Port, (int)numericUpDownPort.Maximum);
            }
        }

        protected override string TakeSettings()
        {
            string error = "";
            // Disabled settings carry only Enabled, and Address and Port keep their defaults. When
            // enabled, both checks below run, so one Write can report both messages.
            m_eventsChannelSettings = new EventsChannelSettings { Enabled = checkBoxEnable.Checked };
            if (m_eventsChannelSettings.Enabled)
            {
                if (!ProcUtil.IsIPValid(textBoxTarget.Text))
                    error += "Address is invalid. Please fix and retry.\n";
                else
                    m_eventsChannelSettings.Address = textBoxTarget.Text;

                if (numericUpDownPort.Value <= 0)
                    error += "Port is invalid. Please fix and retry.\n";
                else
                    m_eventsChannelSettings.Port = (int)numericUpDownPort.Value;
            }
            return error;
        }

        protected override void WriteSettings(IPAddress address, Action<bool> callback)
        {
            screenConfigurationService.WriteEventChannelSettings(address, m_eventsChannelSettings, callback);
        }

        protected override void Written(DisplayDescriptor display)
        {
            display.MEventsChannelSettings = m_eventsChannelSettings;
        }
    }
}
