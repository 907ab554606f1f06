// Stand-in for an Android "1Droid" display (the player app on the screen), for running the suite here.
// One process plays one display on its own loopback address (127.0.0.x); start several for several displays:
//     mono Player.exe ADDRESS NAME WIDTH HEIGHT REVISION FOLDER [AREA=x,y,w,h ...]
// It speaks the displays' side of the protocol LibComms speaks (UDP 16180 messaging, UDP 16183 logging,
// TCP 16179 content, TCP 1957 text commands, TCP 19571 bulletin-board areas, TCP 5555 adb: PlayerAdb.cs).
// What it answers is what it was given or what its own state holds: settings written are kept and read back,
// uploads are saved to FOLDER, its log lines are kept in FOLDER/player.log and multicast to the monitors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using LibComms;
using LibCommon;
using Newtonsoft.Json;

namespace Player
{
    public partial class Player
    {
        // log line [LOG_LINE, level, length, text]; levels as the monitors show them
        const byte LOG_LINE = 17;
        const byte DEBUG = 18, INFO = 19, ERROR = 20, FATAL = 21, WARN = 27, OFF = 99;
        const byte ACK = 0x01, NACK = 0x02, READ = 0x21, WRITE = 0x2C;

        readonly object locker = new object();
        readonly IPAddress m_address;
        readonly string m_folder;
        readonly int m_width, m_height;
        readonly List<BBClientInfo> m_areas;

        // what the display holds
        string m_name;
        byte m_revision;
        bool m_dhcp = true;
        IPAddress m_subnet = IPAddress.Parse("255.0.0.0"), m_gateway = IPAddress.Any, m_dns = IPAddress.Any;
        readonly byte[] m_volumes = { 50, 50, 50, 50, 50, 50 };     // channel 0 global, 1 background
        int m_brightness = 100, m_bluetooth, m_powerTimeout = 300;
        byte m_rotation;
        string m_serial = "Unknown", m_mac, m_license = "";
        ConfigWiFi m_wifi = new ConfigWiFi();
        readonly Dictionary<byte, byte[]> m_blobs = new Dictionary<byte, byte[]>();
        string m_audioIn = "off";
        byte m_logLevel = INFO;
        bool m_logToFile = true;
        int m_networkPeriod, m_hwarePeriod;
        long m_received, m_sent;
        volatile bool m_stopped;    // the app is not running (PlayerAdb.cs): only adb answers

        UdpClient m_messaging, m_messagingGroup, m_logging, m_loggingGroup;
        readonly IPEndPoint m_loggingEp = new IPEndPoint(IPAddress.Parse(CONFIG.LOGGING_MULTICAST_ADDRESS), CONFIG.LOGGING_PORT);

        string AndroidId
        {
            get { return string.Concat(m_address.GetAddressBytes().Select(b => b.ToString("x2"))).PadLeft(16, '0'); }
        }

        string DesignFile
        {
            get { return Path.Combine(m_folder, "design.zip"); }
        }

        string LogFile
        {
            get { return Path.Combine(m_folder, "player.log"); }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 6)
            {
                Console.Error.WriteLine("usage: Player.exe ADDRESS NAME WIDTH HEIGHT REVISION FOLDER [AREA=x,y,w,h ...]");
                return 2;
            }
            Player player = new Player(IPAddress.Parse(args[0]), args[1], int.Parse(args[2]), int.Parse(args[3]),
                                       byte.Parse(args[4]), args[5], args.Skip(6).Select(parseArea).ToList());
            player.Start();
            Console.WriteLine("Player {0} '{1}' ready", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static BBClientInfo parseArea(string text)
        {
            string[] nameRect = text.Split('=');
            int[] r = nameRect[1].Split(',').Select(int.Parse).ToArray();
            return new BBClientInfo(nameRect[0], r[0], r[1], r[2], r[3]);
        }

        public Player(IPAddress address, string name, int width, int height, byte revision, string folder, List<BBClientInfo> areas)
        {
            m_address = address;
            m_name = name;
            m_width = width;
            m_height = height;
            m_revision = revision;
            m_folder = Path.GetFullPath(folder);
            m_areas = areas;
            byte[] a = address.GetAddressBytes();
            m_mac = string.Format("02-00-{0:X2}-{1:X2}-{2:X2}-{3:X2}", a[0], a[1], a[2], a[3]);
            Directory.CreateDirectory(m_folder);

            // settings blobs the display has before anyone writes them: each class's own defaults
            m_blobs[0x18] = new EventsChannelSettings().ToBytes();
            m_blobs[0x19] = new WebPrivateSettings().ToBytes();
            m_blobs[0x1A] = new WebLoggingSettings().ToBytes();
            m_blobs[0x22] = new ReportingSettingsHTTP().ToBytes();
            m_blobs[0x23] = new ReportingSettingsSQS().ToBytes();
            m_blobs[0x28] = new AWSCalendarSettings().ToBytes();
            m_blobs[0x2A] = new ShareFolderSettings().ToBytes();
            m_blobs[0x2B] = new AWSFileSettings().ToBytes();
            m_blobs[0x2D] = new AWSFolderSettings().ToBytes();
        }

        public void Start()
        {
            IPAddress messagingGroup = IPAddress.Parse(CONFIG.MESSAGING_MULTICAST_ADDRESS);

            m_messaging = bind(new IPEndPoint(m_address, CONFIG.MESSAGING_PORT));
            m_messagingGroup = bind(new IPEndPoint(messagingGroup, CONFIG.MESSAGING_PORT));
            m_messagingGroup.JoinMulticastGroup(messagingGroup, m_address);
            m_logging = bind(new IPEndPoint(m_address, 0));
            m_logging.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, m_address.GetAddressBytes());
            m_loggingGroup = bind(new IPEndPoint(m_loggingEp.Address, CONFIG.LOGGING_PORT));
            m_loggingGroup.JoinMulticastGroup(m_loggingEp.Address, m_address);

            startThread(() => receiveLoop(m_messaging, onMessage));
            startThread(() => receiveLoop(m_messagingGroup, onMessage));
            startThread(() => receiveLoop(m_loggingGroup, onLogRequest));
            startThread(() => serve(CONFIG.DOWNLOAD_PORT, onContent));
            startThread(() => serve(1957, onCommand));
            startThread(() => serve(19571, onBulletinBoard));
            startThread(() => serve(5555, onAdb));
            startThread(reportLoop);
            log(INFO, "Player started: " + m_name + " " + m_width + "x" + m_height + " rev " + m_revision);
        }

        static UdpClient bind(IPEndPoint ep)
        {
            UdpClient client = new UdpClient();
            client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            client.Client.Bind(ep);
            return client;
        }

        static void startThread(ThreadStart work)
        {
            new Thread(work) { IsBackground = true }.Start();
        }

        void receiveLoop(UdpClient client, Func<byte[], byte[]> handle)
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] data = client.Receive(ref from);
                if (from.Address.Equals(m_address) || m_stopped)
                {
                    continue;
                }
                byte[] reply;
                lock (locker)
                {
                    m_received += data.Length;
                    reply = handle(data);
                    if (reply != null)
                    {
                        m_sent += reply.Length;
                    }
                }
                if (reply != null)
                {
                    m_messaging.Send(reply, reply.Length, from);
                }
            }
        }

        // ---- UDP 16180: discovery, remote commands, settings ----

        byte[] onMessage(byte[] d)
        {
            if (d.Length == 1)
            {
                return onSingleByte(d[0]);
            }
            byte op = d[0];
            bool write = d[1] == WRITE;
            if (!write && d[1] != READ)
            {
                return null;
            }
            if (op <= 0x05 && write)
            {   // volume of channel op
                m_volumes[op] = (byte)int32(d, 2);
                log(INFO, "Volume channel " + op + " = " + m_volumes[op]);
                return new byte[] { ACK, op };
            }
            switch (op)
            {
                case 0x06:
                    m_brightness = int32(d, 2);
                    log(INFO, "Brightness = " + m_brightness);
                    return new byte[] { ACK, op };
                case 0x12:
                    m_bluetooth = int32(d, 2);
                    log(INFO, "Bluetooth = " + m_bluetooth);
                    return new byte[] { ACK, op };
                case 0x20:
                    m_rotation = d[2];
                    log(INFO, "Rotation = " + m_rotation);
                    return new byte[] { ACK, op };
                case 0x1B:
                    return onName(d);
                case 0x1F:
                    m_license = Encoding.ASCII.GetString(d, 3, d[2]);
                    log(INFO, "License written");
                    return new byte[] { m_license.Length > 0 ? ACK : NACK, op };
                case 0x0A:
                    if (!write) return concat(new byte[] { op, WRITE }, be(m_powerTimeout));
                    m_powerTimeout = int32(d, 2);
                    log(INFO, "Power timeout = " + m_powerTimeout);
                    return new byte[] { ACK, op };
                case 0x09:
                    return write ? writeDisplay(d) : readDisplay();
                case 0x08:
                    return write ? writeFactory(d) : readFactory();
                case 0x24:
                    return write ? null : readBasic();
                case 0x10:
                    return write ? null : concat(new byte[] { op, WRITE, m_rotation }, be(m_width), be(m_height), new byte[] { m_revision });
                case 0x11:
                    return write ? null : concat(new byte[] { ACK, op }, str8(ApkVersion));
                case 0x33:
                    return write ? writeWiFi(d) : concat(new byte[] { ACK, op }, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(m_wifi)));
            }
            if (m_blobs.ContainsKey(op))
            {
                if (!write) return concat(new byte[] { ACK, op }, m_blobs[op]);
                m_blobs[op] = d.Skip(2).ToArray();
                log(INFO, string.Format("Settings 0x{0:X2} written", op));
                return new byte[] { op, WRITE };
            }
            return null;
        }

        byte[] onSingleByte(byte op)
        {
            if (op == ScreenDiscoveryService.OP_DISCOVERY)
            {
                return concat(new byte[] { op, ScreenDiscoveryService.OP_REPLY }, str8(m_name));
            }
            switch ((MessageClientTags)op)
            {
                case MessageClientTags.REBOOT:
                    log(WARN, "Remote command: reboot");
                    break;
                case MessageClientTags.REFRESH:
                    log(WARN, "Remote command: restart app");
                    break;
                case MessageClientTags.RESET:
                    File.Delete(DesignFile);
                    log(WARN, "Remote command: design reset");
                    break;
                default:
                    return null;
            }
            return new byte[] { (byte)MessageClientTags.REMOTE_COMMAND, op };
        }

        byte[] onName(byte[] d)
        {
            string name = Encoding.ASCII.GetString(d, 3, d[2]);
            if (name.Length == 0)
            {
                return new byte[] { NACK, 0x1B };
            }
            m_name = name;
            log(INFO, "Name = " + m_name);
            return new byte[] { ACK, 0x1B };
        }

        byte[] writeDisplay(byte[] d)
        {
            DisplaySettings s = DisplaySettings.FromBytes(d, 2);
            m_dhcp = s.DhcpEnabled;
            m_subnet = s.Subnet;
            m_gateway = s.Gateway;
            m_dns = s.Dns;
            if (s.Alias.Length > 0) m_name = s.Alias;
            log(INFO, "Display settings written: " + m_name + (m_dhcp ? " dhcp" : " static " + s.Address));
            return new byte[] { ACK, 0x09 };
        }

        byte[] readDisplay()
        {
            List<byte[]> parts = new List<byte[]>
            {
                new byte[] { 0x09, WRITE, (byte)(m_dhcp ? 1 : 0) },
                m_address.GetAddressBytes(), m_subnet.GetAddressBytes(), m_gateway.GetAddressBytes(), m_dns.GetAddressBytes(),
                str8(m_name), str8(m_width + "x" + m_height),
                new byte[] { m_revision, m_blobs[0x1A][0], (byte)m_areas.Count },
            };
            foreach (BBClientInfo area in m_areas)
            {
                parts.Add(str16(area.Name));
                parts.Add(concat(be(area.X), be(area.Y), be(area.Width), be(area.Height)));
            }
            return concat(parts.ToArray());
        }

        byte[] writeFactory(byte[] d)
        {
            int length = d[2];
            m_serial = Encoding.ASCII.GetString(d, 3, length);
            m_mac = string.Join("-", d.Skip(3 + length).Take(6).Select(b => b.ToString("X2")));
            m_revision = d[3 + length + 6];
            log(INFO, "Factory settings written: " + m_serial + " " + m_mac + " rev " + m_revision);
            return new byte[] { ACK, 0x08 };
        }

        byte[] readFactory()
        {
            byte[] mac = m_mac.Split('-').Select(x => byte.Parse(x, NumberStyles.HexNumber)).ToArray();
            return concat(new byte[] { 0x08, WRITE }, str8(m_serial), mac, new byte[] { m_revision, 0 }, str8(ApkVersion), new byte[] { 0, 0, 0 });
        }

        byte[] readBasic()
        {
            byte[] apk = Encoding.ASCII.GetBytes(ApkVersion);
            return concat(new byte[] { 0x24, WRITE, (byte)apk.Length, 0 }, apk, new byte[] { m_volumes[0], m_volumes[1] }, str8(AndroidId));
        }

        byte[] writeWiFi(byte[] d)
        {
            int length = int32(d, 3);
            try
            {
                using (StringReader xml = new StringReader(Encoding.UTF8.GetString(d, 3 + d[2], length)))
                {
                    m_wifi = (ConfigWiFi)new XmlSerializer(typeof(ConfigWiFi)).Deserialize(xml);
                }
            }
            catch (Exception e)
            {
                log(ERROR, "WiFi settings rejected: " + e.Message);
                return new byte[] { 0x33, NACK };
            }
            log(INFO, "WiFi settings written: " + m_wifi.SSID);
            return new byte[] { 0x33, ACK };
        }

        // ---- UDP 16183: log requests, log lines ----

        byte[] onLogRequest(byte[] d)
        {
            switch ((LOG_MESSAGE)d[0])
            {
                case LOG_MESSAGE.LOG_LEVEL_REQUEST:
                    if (forMe(Encoding.UTF8.GetString(d, 2, d.Length - 2)))
                    {
                        m_logLevel = d[1];
                        log(m_logLevel, "Log level = " + m_logLevel);
                    }
                    break;
                case LOG_MESSAGE.NETWORK_PERIOD_REQUEST:
                case LOG_MESSAGE.HWARE_PERIOD_REQUEST:
                    string[] ipPeriod = Encoding.UTF8.GetString(d, 1, d.Length - 1).Split('@');
                    int period;
                    if (forMe(ipPeriod[0]) && ipPeriod.Length == 2 && int.TryParse(ipPeriod[1], out period))
                    {
                        bool network = (LOG_MESSAGE)d[0] == LOG_MESSAGE.NETWORK_PERIOD_REQUEST;
                        if (network) m_networkPeriod = period; else m_hwarePeriod = period;
                        log(INFO, (network ? "Network" : "Hardware") + " report period = " + period + " ms");
                    }
                    break;
                case LOG_MESSAGE.LOG_TO_FILE:
                    if (forMe(Encoding.UTF8.GetString(d, 2, d.Length - 2)))
                    {
                        m_logToFile = d[1] == 1;
                        log(INFO, "Log to file = " + m_logToFile);
                    }
                    break;
                case LOG_MESSAGE.WAKE_UP:
                    if (forMe(Encoding.UTF8.GetString(d, 1, d.Length - 1)))
                    {
                        log(INFO, "Awake: " + m_name);
                    }
                    break;
            }
            return null;
        }

        bool forMe(string ip)
        {
            return ip == "0.0.0.0" || ip == m_address.ToString();
        }

        static int severity(byte level)
        {
            switch (level)
            {
                case DEBUG: return 0;
                case INFO: return 1;
                case WARN: return 2;
                case ERROR: return 3;
                case FATAL: return 4;
                default: return 5;
            }
        }

        // Called with locker held.
        void log(byte level, string text)
        {
            if (m_logToFile)
            {
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + level + " " + text + "\n");
            }
            if (m_logLevel == OFF || severity(level) < severity(m_logLevel))
            {
                return;
            }
            byte[] line = concat(new byte[] { LOG_LINE, level }, str8(text));
            m_logging.Send(line, line.Length, m_loggingEp);
        }

        void reportLoop()
        {
            DateTime nextNetwork = DateTime.Now, nextHware = DateTime.Now;
            while (true)
            {
                Thread.Sleep(100);
                lock (locker)
                {
                    DateTime now = DateTime.Now;
                    if (m_networkPeriod > 0 && now >= nextNetwork)
                    {
                        nextNetwork = now.AddMilliseconds(m_networkPeriod);
                        log(DEBUG, "NET received " + m_received + " bytes, sent " + m_sent + " bytes");
                    }
                    if (m_hwarePeriod > 0 && now >= nextHware)
                    {
                        nextHware = now.AddMilliseconds(m_hwarePeriod);
                        log(DEBUG, "HW memory " + GC.GetTotalMemory(false) / 1024 + " KB, free storage " + freeSpace() / 1048576 + " MB");
                    }
                }
            }
        }

        long freeSpace()
        {
            DriveInfo drive = DriveInfo.GetDrives().Where(x => m_folder.StartsWith(x.Name)).OrderByDescending(x => x.Name.Length).First();
            return drive.AvailableFreeSpace;
        }

        // ---- byte helpers (integers big-endian, strings ASCII with a length prefix) ----

        static byte[] be(int value)
        {
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
        }

        static byte[] be(long value)
        {
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
        }

        static int int32(byte[] d, int index)
        {
            return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(d, index));
        }

        static byte[] str8(string text)
        {
            return concat(new byte[] { (byte)Math.Min(text.Length, 255) }, Encoding.ASCII.GetBytes(text.Length > 255 ? text.Substring(0, 255) : text));
        }

        static byte[] str16(string text)
        {
            return concat(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)text.Length)), Encoding.ASCII.GetBytes(text));
        }

        static byte[] concat(params byte[][] parts)
        {
            return parts.SelectMany(p => p).ToArray();
        }
    }
}
