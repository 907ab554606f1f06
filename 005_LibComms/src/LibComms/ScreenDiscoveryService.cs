using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace LibComms
{
    /// <summary>
    /// Finds the displays on the network and keeps the host's display list up to date.
    /// Every SCAN_PERIOD it marks all displays unavailable and multicasts the discovery request [0x04];
    /// each display answers [0x04, 0x2C, nameLength, name] and is reported available (and added, the first
    /// time it is seen). RefreshScreen reads all settings of one display and pushes them to the host.
    /// </summary>
    public class ScreenDiscoveryService : IMessageSink
    {
        public const byte OP_DISCOVERY = 0x04;
        public const byte OP_REPLY = 0x2C;
        public static readonly TimeSpan SCAN_PERIOD = TimeSpan.FromSeconds(60);

        private readonly object locker = new object();
        private readonly MessagingService messagingService;
        private readonly ScreenConfigurationService configurationService;
        private readonly IUISync MainUiSync;
        private readonly Dictionary<IPAddress, string> knownScreens = new Dictionary<IPAddress, string>();
        private readonly Timer timer;
        private bool scanning;

        public ScreenDiscoveryService(MessagingService messagingService, ScreenConfigurationService configurationService, IUISync mainUiSync)
        {
            this.messagingService = messagingService;
            this.configurationService = configurationService;
            MainUiSync = mainUiSync;
            timer = new Timer(timerCallback);
        }

        public void StartUDPScan()
        {
            lock (locker)
            {
                if (scanning) return;
                scanning = true;
                messagingService.AddSink(this);
                timer.Change(SCAN_PERIOD, SCAN_PERIOD);
            }
        }

        public void StopUDPScan()
        {
            lock (locker)
            {
                if (!scanning) return;
                scanning = false;
                timer.Change(Timeout.Infinite, Timeout.Infinite);
                messagingService.RemoveSink(this);
            }
        }

        private void timerCallback(object state)
        {
            if (CONFIG.USE_PORT_DISCOVERY)
            {
                return;
            }
            MainUiSync.MainCleanAllVAvailable(SCAN_PERIOD);
            messagingService.SendMulticast(new byte[] { OP_DISCOVERY }, 1);
        }

        public void SinkMessage(IPAddress source, byte[] data, int length)
        {
            if (3 > length || OP_DISCOVERY != data[0] || OP_REPLY != data[1] || data[2] > length - 3)
            {
                return;
            }

            string name = Encoding.ASCII.GetString(data, 3, data[2]);
            bool isNew;
            lock (locker)
            {
                isNew = !knownScreens.ContainsKey(source);
                knownScreens[source] = name;
            }

            MainUiSync.MainSetAvailablility(source, true);
            if (isNew)
            {
                RefreshScreen(source);
                MainUiSync.MainAddNewDisplay(source, name);
            }
        }

        /// <summary>
        /// Reads every settings group of one display, one after the other, and hands each to the host.
        /// </summary>
        public void RefreshScreen(IPAddress address)
        {
            Task.Factory.StartNew(() => refreshScreen(address));
        }

        private void refreshScreen(IPAddress address)
        {
            string ip = address.ToString();

            BasicSettings basic = read<BasicSettings>(address, configurationService.ReadBasicSettings);
            if (basic == null)
            {
                return;
            }
            MainUiSync.MainSetAvailablility(address, true);
            MainUiSync.MainSetApkGlobalVolBackVol(ip, basic.ApkVers, basic.AndroidId, basic.GlobalVolume, basic.BackgroundVolume);
            MainUiSync.MainSetBasicSettings(ip, basic);

            push<DisplaySettings>(address, configurationService.ReadDisplaySettings, s => MainUiSync.MainSetDisplaySettings(ip, s));
            push<EventsChannelSettings>(address, configurationService.ReadEventsChannelSettings, s => MainUiSync.MainSetDisplayEventsChannelSettings(ip, s));
            push<WebPrivateSettings>(address, configurationService.ReadPrivateWebSettings, s => MainUiSync.MainSetWebDesignSettings(ip, s));
            push<AWSCalendarSettings>(address, configurationService.ReadAWSCalendarSettings, s => MainUiSync.MainAWSCalendarSettings(ip, s));
            push<ShareFolderSettings>(address, configurationService.ReadShareFolderSettings, s => MainUiSync.MainShareFolderSettings(ip, s));
            push<AWSFolderSettings>(address, configurationService.ReadAWSFolderSettings, s => MainUiSync.MainAWSFolderSettings(ip, s));
            push<AWSFileSettings>(address, configurationService.ReadAWSFileSettings, s => MainUiSync.MainAWSFileSettings(ip, s));
            push<WebLoggingSettings>(address, configurationService.ReadWebLoggingSettings, s => MainUiSync.MainSetWebLoggingSettings(ip, s));
            push<ReportingSettingsHTTP>(address, configurationService.ReadHTTPReportingSettings, s => MainUiSync.MainReportingSettingsHTTP(ip, s));
            push<ReportingSettingsSQS>(address, configurationService.ReadSQSReportingSettings, s => MainUiSync.MainReportingSettingsSQS(ip, s));
            push<ConfigWiFi>(address, configurationService.ReadWiFiSettings, s => MainUiSync.MainSetWiFiSettings(ip, s));
        }

        private static void push<T>(IPAddress address, Action<IPAddress, Action<T>> readSettings, Action<T> report) where T : class
        {
            T settings = read(address, readSettings);
            if (settings != null)
            {
                report(settings);
            }
        }

        // ScreenConfigurationService answers through a callback (null when the display did not answer).
        private static T read<T>(IPAddress address, Action<IPAddress, Action<T>> readSettings) where T : class
        {
            T result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                readSettings(address, settings => { result = settings; done.Set(); });
                done.WaitOne();
            }
            return result;
        }
    }

    /// <summary>Named by Comms; nothing creates it.</summary>
    public class ScreenDiscoverySimpleService
    {
    }

    /// <summary>Named by Comms; nothing creates it.</summary>
    public class ScreenNameResolutionService
    {
    }
}
