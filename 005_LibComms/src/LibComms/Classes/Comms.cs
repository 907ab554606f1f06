/*
 * Keeps one static field per comms service, with paired Start and Stop methods that build
 * different subsets: the full set, a core set, a monitor set and a BB set. Construction order
 * matters: MessagingService is created first because the remote command, configuration and
 * discovery services take it, and ScreenConfigurationService is created before
 * ScreenDiscoveryService, which takes both. The fields stay null until a Start method sets them,
 * so each Stop method must run after the Start method that fills the fields it uses. Two helpers
 * choose this machine's IPv4 address, preferring a saved setting.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Linq;
using System.Net;
using LibCommon;

namespace LibComms
{
    public class Comms
    {
        // Core Messaging Service (Used by all)
        public static MessagingService CommsMessagingService = null;

        // Download service for downloading files from a server
        public static ContentDownloadService CommsDownloadService = null;

        // Sends commands to all configured remote servers
        public static RemoteCommandService CommsRemoteCommandService = null;

        // Sends command strings to a server over TCP
        public static CommandService CommsCommandService = null;

        // Listens on the UDP socket for commands sent to this server
        public static ScreenConfigurationService CommsScreenConfigurationService = null;

        // Listens for UDP broadcast messages on the network
        public static ScreenDiscoveryService CommsScreenDiscoveryService = null;

        // Listens for UDP broadcast messages on the network
        public static ScreenDiscoverySimpleService CommsScreenDiscoverySimpleService = null;

        // Listens for UDP broadcast messages on the network
        public static ScreenNameResolutionService CommsScreenNameResolutionService = null;

        // Communicates with BBClient
        public static BBCommsService CommsBBCommsService = null;
        public static LoggingService CommsLoggingService = null;

        // Start presentation services
        public static void StartAllComms(IUISync UiSyncMain)
        {
            // Each Start method assigns new instances to these shared fields, so calling a second
            // Start method replaces the instances created by the first without stopping them.
            CommsMessagingService = new MessagingService();
            CommsMessagingService.Start();

            // BBCommsService and CommandService have no Start or Stop call; constructing them is
            // enough.
            CommsBBCommsService = new BBCommsService(UiSyncMain);

            CommsCommandService = new CommandService();

            CommsDownloadService = new ContentDownloadService(UiSyncMain);

            CommsRemoteCommandService = new RemoteCommandService(CommsMessagingService, UiSyncMain);
            CommsRemoteCommandService.Start();

            CommsScreenConfigurationService = new ScreenConfigurationService(CommsMessagingService);
            CommsScreenConfigurationService.Start();

            CommsScreenDiscoveryService = new ScreenDiscoveryService(CommsMessagingService,
                                                                     CommsScreenConfigurationService,
                                                                     UiSyncMain);
            CommsScreenDiscoveryService.StartUDPScan();

            CommsLoggingService = new LoggingService();
            CommsLoggingService.Start();
        }

        // Service that must always be running
        public static void StartCoreServices(IUISync UiSyncMain)
        {
            CommsMessagingService = new MessagingService();
            CommsMessagingService.Start();

            CommsCommandService = new CommandService();

            CommsRemoteCommandService = new RemoteCommandService(CommsMessagingService, UiSyncMain);
            CommsRemoteCommandService.Start();

            CommsScreenConfigurationService = new ScreenConfigurationService(CommsMessagingService);
            CommsScreenConfigurationService.Start();

            CommsScreenDiscoveryService = new ScreenDiscoveryService(CommsMessagingService,
                                                                     CommsScreenConfigurationService,
                                                                     UiSyncMain);
            CommsScreenDiscoveryService.StartUDPScan();
        }

        // Service that must always be running
        public static void StopCoreServices(IUISync UiSyncMain)
        {
            // Stops only what StartCoreServices started; the logging service is not touched and
            // may still be null.
            CommsMessagingService.Stop();
            CommsRemoteCommandService.Stop();
            CommsScreenConfigurationService.Stop();
            CommsScreenDiscoveryService.StopUDPScan();
        }

        public static void StopAllComms()
        {
            // Also stops CommsLoggingService, which only StartAllComms and StartMonitorComms
            // create.
            CommsRemoteCommandService.Stop();
            CommsScreenConfigurationService.Stop();
            CommsScreenDiscoveryService.StopUDPScan();
            CommsMessagingService.Stop();
            CommsLoggingService.Stop();
        }

        public static void StartMonitorComms(IUISync UiSyncMain)
        {
            // Sets up only the download and logging services; StopMonitorComms stops logging, and
            // the download service has no Stop call here.
            CommsDownloadService = new ContentDownloadService(UiSyncMain);
            CommsLoggingService = new LoggingService();
            CommsLoggingService.Start();
        }

        public static void StopMonitorComms()
        {
            CommsLoggingService.Stop();
        }

        public static void StartBBComms(IUISync UiSyncMain)
        {
            CommsMessagingService = new MessagingService();
            CommsMessagingService.Start();

            CommsBBCommsService = new BBCommsService(UiSyncMain);

            // The BB set leaves out the remote command service, which is why StopBBComms stops
            // only messaging, configuration and discovery.
            CommsScreenConfigurationService = new ScreenConfigurationService(CommsMessagingService);
            CommsScreenConfigurationService.Start();

            CommsScreenDiscoveryService = new ScreenDiscoveryService(CommsMessagingService,
                                                                     CommsScreenConfigurationService,
                                                                     UiSyncMain);
            CommsScreenDiscoveryService.StartUDPScan();
        }

        public static void StopBBComms()
        {
            CommsMessagingService.Stop();
            CommsScreenConfigurationService.Stop();
            CommsScreenDiscoveryService.StopUDPScan();
        }

        public static void SetMyIPAddressString(string ipAddress)
        {
            // Save persists the value, so GetMyIPAddressString and later runs of the program read
            // it back.
            LibComms.Properties.Settings.Default.MyIPAddress = ipAddress;
            LibComms.Properties.Settings.Default.Save();
        }

        public static String GetMyIPAddressString()
        {
            // the address chosen in Config, while this PC still has it
            string stored = LibComms.Properties.Settings.Default.MyIPAddress;
            // The stored text is compared with every unicast address on every interface, and it is
            // kept only if some interface still holds it.
            bool isMine = NetworkInterface.GetAllNetworkInterfaces().Any(ni => ni.GetIPProperties().UnicastAddresses.Any(ip => ip.Address.ToString() == stored));
            // Otherwise the first usable Ethernet IPv4 address is used, which may turn out to be
            // 127.0.0.1.
            return isMine ? stored : GetLocalIPv4(NetworkInterfaceType.Ethernet).ToString();
        }

        /// <summary>
        /// Get First LocalIPv4
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IPAddress GetLocalIPv4(NetworkInterfaceType type = NetworkInterfaceType.Ethernet)
        {
            // An interface qualifies only if it matches the type, is up, has at least one gateway
            // and has an IPv4 unicast address, so adapters without a gateway are skipped.
            var iface = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(ni =>
                ni.NetworkInterfaceType == type
                    && ni.OperationalStatus == OperationalStatus.Up
                    && ni.GetIPProperties().GatewayAddresses.FirstOrDefault() != null
                    && ni.GetIPProperties().UnicastAddresses.FirstOrDefault(ip => ip.Address.AddressFamily == AddressFamily.InterNetwork) != null);

            var address = iface?.GetIPProperties().UnicastAddresses.FirstOrDefault(ip => ip.Address.AddressFamily == AddressFamily.InterNetwork)?.Address;
            // With no qualifying interface, iface is null, and the loopback address is returned
            // instead of null.
            return address == null ? IPAddress.Parse("127.0.0.1") : address;
        }
    }
}
