/*
 * Adapts the comms library's IUISync reports to the main window. Each report is wrapped in a
 * lambda and posted with BeginInvoke to MainUI's thread, where it calls the matching MainUI
 * method. Reports meant for one part, such as BB server clients, monitor lines and images and
 * installer output, are delivered only when CurrentControl is that part's control, and otherwise
 * dropped. Posting doesn't wait, and failures to post are ignored. The partial MainUI at the end
 * exposes the shown part for these checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using LibComms;
using LibCommon;

namespace Controller.UI
{
    /// <summary>
    /// What the comms report to the Controller: each report is handed to MainUI's matching method on its UI thread;
    /// the BB client list, the monitor's lines and images and the installer's output go to the part shown, if it is that part.
    /// </summary>
    public class UISyncMain : IUISync
    {
        /// <summary>
        /// Every report is posted to this window; until it has a handle, BeginInvoke throws and the
        /// report is lost.
        /// </summary>
        private readonly MainUI m_mainUI;

        public UISyncMain(MainUI mainUI)
        {
            m_mainUI = mainUI;
        }

        public void Execute(Action action)
        {
            // Posting errors, such as a window without a handle or disposed at shutdown, are
            // swallowed so they don't reach the comms thread that reported.
            try
            {
                // BeginInvoke queues the action and returns at once; the action runs later with
                // the objects it captured.
                m_mainUI.BeginInvoke(action);
            }
            catch (Exception) { }
        }

        #region BBServer
        public void UpdateBBStatus(IPAddress address, string info)
        {
            // The address is turned into text when the action runs, since MainUI takes addresses
            // as text.
            Execute(() => m_mainUI.UpdateBBStatus(address.ToString(), info));
        }

        public void UpdateBBStatus(IPAddress address, List<BBClientInfo> clients)
        {
            // Client lists go only to a shown BB server part; the null-conditional call drops them
            // when another part, or none, is shown.
            Execute(() => (m_mainUI.CurrentControl as BBCaster.ControlBBServer)?.UpdateStatus(clients));
        }
        #endregion

        #region Availability
        public void MainCleanAllVAvailable(TimeSpan cycleMins)
        {
            Execute(() => m_mainUI.CleanAllAvailable(cycleMins));
        }

        public void MainSetAvailablility(IPAddress ipaddress, bool isAvailable)
        {
            // Availability is set by IPAddress, while the message and status reports below use the
            // address as text.
            Execute(() => m_mainUI.SetAvailability(ipaddress, isAvailable));
        }
        #endregion

        #region Designs
        public void MainLoadSelectedDesign()
        {
            Execute(() => m_mainUI.LoadSelectedDesign());
        }

        public void MainSelectDesign()
        {
            Execute(() => m_mainUI.SelectDesign());
        }

        public void MainSetDesignFileName(string fileName)
        {
            Execute(() => m_mainUI.UpdateFileName(fileName));
        }
        #endregion

        #region Display grid
        public void MainAddNewDisplay(DisplayDescriptor newDescriptor)
        {
            // A full descriptor goes to UpdateDisplay rather than AddNewDisplay.
            Execute(() => m_mainUI.UpdateDisplay(newDescriptor));
        }

        // discovery reports each display it hears for the first time in this run, also those the grid has from the last run
        public void MainAddNewDisplay(IPAddress ipaddress, string name)
        {
            Execute(() =>
            {
                // The check runs on the UI thread just before adding, so two queued reports for
                // one address add only one row.
                if (m_mainUI.GetRowByIpAddress(ipaddress.ToString()) == null)
                {
                    m_mainUI.AddNewDisplay(ipaddress, name);
                }
            });
        }

        public void MainCleeanAllStatus()
        {
            Execute(() => m_mainUI.CleanAllStatus());
        }

        public void MainCleanAllMessages()
        {
            Execute(() => m_mainUI.CleanAllMessages());
        }

        public void MainSetMessageFromDisplay(string ipaddress, string message)
        {
            Execute(() => m_mainUI.SetMessageFromDisplay(ipaddress, message));
        }

        public void MainSetStatusFromDisplay(string ipaddress, string message)
        {
            Execute(() => m_mainUI.SetStatusFromDisplay(ipaddress, message));
        }

        public void MainSetUploading(string ipAddres, bool isUploading)
        {
            Execute(() => m_mainUI.SetUploading(ipAddres, isUploading));
        }

        public void MainSetApkGlobalVolBackVol(string IpAddress, string apkVers, string androidId, byte globalVolume, byte backgroundVolume)
        {
            // The APK version, Android id and both volumes arrive in one report and are applied
            // together.
            Execute(() => m_mainUI.SetApkGlobalVolBackVol(IpAddress, apkVers, androidId, globalVolume, backgroundVolume));
        }
        #endregion

        #region Settings read from a display
        public void MainSetBasicSettings(string ipAddress, BasicSettings settings)
        {
            Execute(() => m_mainUI.SetBasicSettings(ipAddress, settings));
        }

        public void MainSetDisplaySettings(string ipAddress, DisplaySettings settings)
        {
            Execute(() => m_mainUI.SetDisplaySettings(ipAddress, settings));
        }

        public void MainSetDisplayEventsChannelSettings(string ipAddress, EventsChannelSettings settings)
        {
            Execute(() => m_mainUI.SetEventsChannelSettings(ipAddress, settings));
        }

        public void MainSetWebDesignSettings(string ipAddress, WebPrivateSettings settings)
        {
            Execute(() => m_mainUI.SetPrivateWebSettings(ipAddress, settings));
        }

        public void MainCloudFileSettings(string ipAddress, AWSCalendarSettings settings)
        {
            // Cloud file settings come typed as AWSCalendarSettings and are passed on unchanged to
            // SetCloudFileSettings.
            Execute(() => m_mainUI.SetCloudFileSettings(ipAddress, settings));
        }

        public void MainAWSCalendarSettings(string ipAddress, AWSCalendarSettings settings)
        {
            Execute(() => m_mainUI.SetAWSCalendarSettings(ipAddress, settings));
        }

        public void MainShareFolderSettings(string ipAddress, ShareFolderSettings settings)
        {
            Execute(() => m_mainUI.SetShareFolderSettings(ipAddress, settings));
        }

        public void MainAWSFolderSettings(string ipAddress, AWSFolderSettings settings)
        {
            Execute(() => m_mainUI.SetAWSFolderSettings(ipAddress, settings));
        }

        public void MainAWSFileSettings(string ipAddress, AWSFileSettings settings)
        {
            Execute(() => m_mainUI.SetAWSFileSettings(ipAddress, settings));
        }

        public void MainReportingSettingsHTTP(string ipAddress, ReportingSettingsHTTP settings)
        {
            Execute(() => m_mainUI.MainReportingSettingsHTTP(ipAddress, settings));
        }

        public void MainReportingSettingsSQS(string ipAddress, ReportingSettingsSQS settings)
        {
            Execute(() => m_mainUI.MainReportingSettingsSQS(ipAddress, settings));
        }

        public void MainSetWebLoggingSettings(string ipAddress, WebLoggingSettings settings)
        {
            Execute(() => m_mainUI.SetWebLoggingSettings(ipAddress, settings));
        }

        public void MainSetWiFiSettings(string ipAddress, ConfigWiFi settings)
        {
            Execute(() => m_mainUI.SetWiFiSettings(ipAddress, settings));
        }
        #endregion

        #region Monitor and Installer
        public void MonitorUpdateStatus(string ipAddress, string text)
        {
            Execute(() =>
            {
                // Each report wraps the monitor shown at that moment in a new UISyncMonitor; when
                // another part is shown, the line is dropped.
                Monitor.ControlMonitor monitor = m_mainUI.CurrentControl as Monitor.ControlMonitor;
                if (monitor != null)
                {
                    new Monitor.Utils.UISyncMonitor(monitor).MonitorUpdateStatus(ipAddress, text);
                }
            });
        }

        public void MonitorUpdateImage(Image image)
        {
            Execute(() =>
            {
                Monitor.ControlMonitor monitor = m_mainUI.CurrentControl as Monitor.ControlMonitor;
                if (monitor != null)
                {
                    // When no monitor is shown, the image is neither shown nor disposed here.
                    new Monitor.Utils.UISyncMonitor(monitor).MonitorUpdateImage(image);
                }
            });
        }

        public void InstallerUpdateStatus(string data, Color color)
        {
            // Output goes through the installer control's own m_uiSync, and is dropped when the
            // installer isn't shown.
            Execute(() => (m_mainUI.CurrentControl as Installer.ControlInstaller)?.m_uiSync.InstallerUpdateStatus(data, color));
        }
        #endregion
    }

    public partial class MainUI
    {
        /// <summary>The part shown under the grid (null: none).</summary>
        internal UserControl CurrentControl
        {
            // Read by the posted actions on the UI thread, so it is the part on screen when each
            // action runs.
            get { return m_currentControl; }
        }
    }
}
