using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace LibComms
{
    /// <summary>
    /// Finds the displays on the network and keeps the host's display list up to date.
    /// Every SCAN_PERIOD it marks all displays unavailable and multicasts the discovery request [0x04];
    /// each display answers [0x04, 0x2C, nameLength, name] and is reported available; the first time this
    /// service hears from a display it is also reported as new (MainAddNewDisplay: the host adds it unless its
    /// list has it already) and its settings are read. RefreshScreen reads all settings of one display and
    /// pushes them to the host.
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

            try
            {
                if (isNew)
                {
                    MainUiSync.MainAddNewDisplay(source, name);
                }
                MainUiSync.MainSetAvailablility(source, true);
            }
            finally
            {
                // a host without a display list (BBServer) throws above; its settings are read all the same
                if (isNew)
                {
                    RefreshScreen(source);
                }
            }
        }

        /// <summary>
        /// Reads every settings group of one display, one after the other (each read starts when the one
        /// before has answered), and hands each to the host.
        /// </summary>
        public void RefreshScreen(IPAddress address)
        {
            string ip = address.ToString();
            List<Action<Action>> steps = new List<Action<Action>>
            {
                next => configurationService.ReadBasicSettings(address, basic =>
                {
                    if (basic == null) return;
                    MainUiSync.MainSetAvailablility(address, true);
                    MainUiSync.MainSetApkGlobalVolBackVol(ip, basic.ApkVers, basic.AndroidId, basic.GlobalVolume, basic.BackgroundVolume);
                    MainUiSync.MainSetBasicSettings(ip, basic);
                    next();
                }),
                step<DisplaySettings>(address, configurationService.ReadDisplaySettings, s => MainUiSync.MainSetDisplaySettings(ip, s)),
                step<EventsChannelSettings>(address, configurationService.ReadEventsChannelSettings, s => MainUiSync.MainSetDisplayEventsChannelSettings(ip, s)),
                step<WebPrivateSettings>(address, configurationService.ReadPrivateWebSettings, s => MainUiSync.MainSetWebDesignSettings(ip, s)),
                step<AWSCalendarSettings>(address, configurationService.ReadAWSCalendarSettings, s => MainUiSync.MainAWSCalendarSettings(ip, s)),
                step<ShareFolderSettings>(address, configurationService.ReadShareFolderSettings, s => MainUiSync.MainShareFolderSettings(ip, s)),
                step<AWSFolderSettings>(address, configurationService.ReadAWSFolderSettings, s => MainUiSync.MainAWSFolderSettings(ip, s)),
                step<AWSFileSettings>(address, configurationService.ReadAWSFileSettings, s => MainUiSync.MainAWSFileSettings(ip, s)),
                step<WebLoggingSettings>(address, configurationService.ReadWebLoggingSettings, s => MainUiSync.MainSetWebLoggingSettings(ip, s)),
                step<ReportingSettingsHTTP>(address, configurationService.ReadHTTPReportingSettings, s => MainUiSync.MainReportingSettingsHTTP(ip, s)),
                step<ReportingSettingsSQS>(address, configurationService.ReadSQSReportingSettings, s => MainUiSync.MainReportingSettingsSQS(ip, s)),
                step<ConfigWiFi>(address, configurationService.ReadWiFiSettings, s => MainUiSync.MainSetWiFiSettings(ip, s)),
            };
            run(steps, 0);
        }

        private static void run(List<Action<Action>> steps, int index)
        {
            if (index < steps.Count)
            {
                steps[index](() => run(steps, index + 1));
            }
        }

        // ScreenConfigurationService answers through a callback (null when the display did not answer).
        private static Action<Action> step<T>(IPAddress address, Action<IPAddress, Action<T>> readSettings, Action<T> report) where T : class
        {
            return next => readSettings(address, settings =>
            {
                if (settings != null)
                {
                    report(settings);
                }
                next();
            });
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
