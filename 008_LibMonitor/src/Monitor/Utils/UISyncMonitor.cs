// Compiled in 008 as Monitor.Utils and in 012 (MonitorApp.csproj defines MONITORAPP) as MonitorApp.Utils.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using LibComms;
using LibCommon;
#if MONITORAPP
using Host = MonitorApp.FormMain;

namespace MonitorApp.Utils
#else
using Host = Monitor.ControlMonitor;

namespace Monitor.Utils
#endif
{
    /// <summary>
    /// Hands what the comms report (log lines of the screens, screenshots) to the monitor on its UI thread.
    /// </summary>
    public class UISyncMonitor : IUISync
    {
        private readonly Host m_monitor;
        private readonly ISynchronizeInvoke Sync;
        private readonly ComboBox m_comboBoxIP;

        public UISyncMonitor(Host monitor)
        {
            m_monitor = monitor;
            Sync = monitor;
#if MONITORAPP
            m_comboBoxIP = monitor.comboBoxIPFilter;
#else
            m_comboBoxIP = monitor.comboBoxIP;
#endif
        }

        public void Execute(Action action)
        {
            try
            {
                Sync.BeginInvoke(action, null);
            }
            catch (Exception) { }
        }

        #region Monitor
        public void MonitorUpdateStatus(string ipAddress, string text)
        {
            Execute(() => addLine(ipAddress, text, Filtering.GetLogLevelColor(text)));
        }

        public void MonitorUpdateWebStatus(string ipAddress, string text, Color color)
        {
            Execute(() => addLine(ipAddress, text, color));
        }

        // keeps the line, learns its screen, and shows it when it passes the text and IP filters
        private void addLine(string ipAddress, string text, Color color)
        {
            if (m_monitor.IsPaused) return;
            string line = ipAddress + " " + text.Trim() + Environment.NewLine;
            m_monitor.AllLines.Add(line);
            IPAddress ip;
            if (IPAddress.TryParse(ipAddress, out ip) && !m_monitor.IpAddresses.Contains(ipAddress))
            {
                m_monitor.IpAddresses.Add(ipAddress);
                m_comboBoxIP.Items.Add(ipAddress);
            }
            string filter = m_monitor.TextBoxFilter.Text;
            string screen = m_comboBoxIP.Text;
            if ((filter.Length > 0 && !line.Contains(filter)) || (screen.Length > 0 && screen != "ALL" && !IsOfScreen(line, screen)))
                return;
            m_monitor.richTextBoxInfo.AppendText(line, color);
        }

        // a screen's line is shown under that screen only, a LOCAL line under each screen it names
        public static bool IsOfScreen(string line, string screen) =>
            line.StartsWith(screen + " ") || line.StartsWith("LOCAL ") && line.Contains(screen);

        public void MonitorUpdateImage(Image image)
        {
            Execute(() =>
            {
                Form view = new Form { Text = "Screen shot", ClientSize = new Size(640, 360) };
                view.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = image, SizeMode = PictureBoxSizeMode.Zoom });
                view.Show(m_monitor.FindForm());
            });
        }
        #endregion

        #region Not used by the monitor
        public void UpdateBBStatus(IPAddress address, string info) { }
        public void UpdateBBStatus(IPAddress address, List<BBClientInfo> clients) { }
        public void MainCleanAllVAvailable(TimeSpan cycleMins) { }
        public void MainSetAvailablility(IPAddress ipaddress, bool isAvailable) { }
        public void MainLoadSelectedDesign() { }
        public void MainSelectDesign() { }
        public void MainSetDesignFileName(string fileName) { }
        public void MainAddNewDisplay(DisplayDescriptor newDescriptor) { }
        public void MainAddNewDisplay(IPAddress ipaddress, string name) { }
        public void MainCleeanAllStatus() { }
        public void MainCleanAllMessages() { }
        public void MainSetMessageFromDisplay(string ipaddress, string message) { }
        public void MainSetStatusFromDisplay(string ipaddress, string message) { }
        public void MainSetUploading(string ipAddres, bool isUploading) { }
        public void MainSetApkGlobalVolBackVol(string IpAddress, string apkVers, string androidId, byte globalVolume, byte backgroundVolume) { }
        public void MainSetBasicSettings(string ipAddress, BasicSettings settings) { }
        public void MainSetDisplaySettings(string ipAddress, DisplaySettings settings) { }
        public void MainSetDisplayEventsChannelSettings(string ipAddress, EventsChannelSettings settings) { }
        public void MainSetWebDesignSettings(string ipAddress, WebPrivateSettings settings) { }
        public void MainCloudFileSettings(string ipAddress, AWSCalendarSettings settings) { }
        public void MainAWSCalendarSettings(string ipAddress, AWSCalendarSettings settings) { }
        public void MainShareFolderSettings(string ipAddress, ShareFolderSettings settings) { }
        public void MainAWSFolderSettings(string ipAddress, AWSFolderSettings settings) { }
        public void MainAWSFileSettings(string ipAddress, AWSFileSettings settings) { }
        public void MainReportingSettingsHTTP(string ipAddress, ReportingSettingsHTTP settings) { }
        public void MainReportingSettingsSQS(string ipAddress, ReportingSettingsSQS settings) { }
        public void MainSetWebLoggingSettings(string ipAddress, WebLoggingSettings settings) { }
        public void MainSetWiFiSettings(string ipAddress, ConfigWiFi settings) { }
        public void InstallerUpdateStatus(string data, Color color) { }
        #endregion
    }
}
