/*
 * Callbacks that the comms services make into the window hosting them, grouped by bulletin-board
 * status, availability, designs, the display grid, settings read from a display, and
 * Monitor/Installer output. Some methods identify a display by IPAddress, others by its string
 * form. In the shown code, discovery calls MainCleanAllVAvailable from a timer thread and
 * MainAddNewDisplay and MainSetAvailablility from the messaging receive thread, so an
 * implementation that touches controls must move the work to its UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using LibCommon;

namespace LibComms
{
    /// <summary>
    /// What the comms services report to the window that hosts them (Controller, BBServer, Monitor, Installer).
    /// </summary>
    public interface IUISync
    {
        // Bulletin-board areas
        void UpdateBBStatus(IPAddress address, string info);
        void UpdateBBStatus(IPAddress address, List<BBClientInfo> clients);

        // Availability
        void MainCleanAllVAvailable(TimeSpan cycleMins);
        /// <summary>
        /// Set to true on each discovery reply and after basic settings are read;
        /// MainCleanAllVAvailable at each scan is what clears it.
        /// </summary>
        void MainSetAvailablility(IPAddress ipaddress, bool isAvailable);

        // Designs
        void MainLoadSelectedDesign();
        void MainSelectDesign();
        void MainSetDesignFileName(string fileName);

        // Display grid
        void MainAddNewDisplay(DisplayDescriptor newDescriptor);
        /// <summary>
        /// Discovery calls this the first time its own instance hears an address, so an
        /// implementation may still receive an address it already lists.
        /// </summary>
        void MainAddNewDisplay(IPAddress ipaddress, string name);
        void MainCleeanAllStatus();
        void MainCleanAllMessages();
        void MainSetMessageFromDisplay(string ipaddress, string message);
        void MainSetStatusFromDisplay(string ipaddress, string message);
        void MainSetUploading(string ipAddres, bool isUploading);
        void MainSetApkGlobalVolBackVol(string IpAddress, string apkVers, string androidId, byte globalVolume, byte backgroundVolume);

        // Settings read from a display
        void MainSetBasicSettings(string ipAddress, BasicSettings settings);
        void MainSetDisplaySettings(string ipAddress, DisplaySettings settings);
        void MainSetDisplayEventsChannelSettings(string ipAddress, EventsChannelSettings settings);
        void MainSetWebDesignSettings(string ipAddress, WebPrivateSettings settings);
        void MainCloudFileSettings(string ipAddress, AWSCalendarSettings settings);
        void MainAWSCalendarSettings(string ipAddress, AWSCalendarSettings settings);
        void MainShareFolderSettings(string ipAddress, ShareFolderSettings settings);
        void MainAWSFolderSettings(string ipAddress, AWSFolderSettings settings);
        void MainAWSFileSettings(string ipAddress, AWSFileSettings settings);
        void MainReportingSettingsHTTP(string ipAddress, ReportingSettingsHTTP settings);
        void MainReportingSettingsSQS(string ipAddress, ReportingSettingsSQS settings);
        void MainSetWebLoggingSettings(string ipAddress, WebLoggingSettings settings);
        void MainSetWiFiSettings(string ipAddress, ConfigWiFi settings);

        // Monitor and Installer
        void MonitorUpdateStatus(string ipAddress, string text);
        void MonitorUpdateImage(Image image);
        void InstallerUpdateStatus(string data, Color color);
    }
}
