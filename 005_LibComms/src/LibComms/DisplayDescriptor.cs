/*
 * Holds what is known about one remote display: its address and name, volumes, brightness,
 * reported status and file names, and a set of settings objects, most of them created empty at
 * construction. A display is persisted as three strings in a fixed order: name, address text and
 * design file name. ToStringCollection writes them and FromStringCollection reads them back, so
 * both must keep that order. Two descriptors compare equal through Equals only when their IP
 * addresses match.
 */
using System;
using System.Collections.Specialized;
using System.Net;

namespace LibComms
{
    public class DisplayDescriptor
    {
        public byte BrightnessLevel = 100;
        public string Name { get; set; }
        public byte GlobalVolume { get; set; }
        public byte BackgroundVolume { get; set; }
        public IPAddress Address { get; set; }
        public string ApkVersion { get; set; }
        public string AndroidId { get; set; }
        public string DesignFileName { get; set; }
        public string MediaFileName { get; set; }
        public string MessageFromDisplay { get; set; }
        public string StatusFromDisplay { get; set; }
        public bool Availability { get; set; }
        public bool Uploading { get; set; }
        /// <summary>
        /// Starts at construction time; updateLastUpdated resets it to the current time and also
        /// marks the display available.
        /// </summary>
        public DateTime LastUpdated { get; set; } = DateTime.Now;
        public TransferStatus TransferStat { get; set; }
        public EventsChannelSettings MEventsChannelSettings { get; set; } = new EventsChannelSettings();
        public ReportingSettingsHTTP MHTTPReportingSettings { get; set; } = new ReportingSettingsHTTP();
        public ReportingSettingsSQS MSQSReportingSettings { get; set; } = new ReportingSettingsSQS();
        public WebPrivateSettings MWebPrivateSettings { get; set; } = new WebPrivateSettings();
        public AWSCalendarSettings MAWSCalendarSettings { get; set; } = new AWSCalendarSettings();
        public ShareFolderSettings MShareFolderSettings { get; set; } = new ShareFolderSettings();
        public AWSFolderSettings MAWSFolderSettings { get; set; } = new AWSFolderSettings();
        public AWSFileSettings MAWSFileSettings { get; set; } = new AWSFileSettings();
        public WebLoggingSettings MWebLoggingSettings { get; set; } = new WebLoggingSettings();
        /// <summary>
        /// The constructor leaves this null, so any reader must check it before use.
        /// </summary>
        public DisplaySettings MDisplaySettings { get; set; }

        public ConfigWiFi MConfigWiFi
        {
            get;
            set;
        } = new ConfigWiFi();

        /// <summary>
        /// Volumes start at zero and the status strings at empty, with the display unavailable and
        /// idle; ApkVersion and MediaFileName are not set here and stay null.
        /// </summary>
        public DisplayDescriptor(IPAddress address, string name)
        {
            this.BackgroundVolume = 0;
            this.GlobalVolume = 0;
            this.Address = address;
            this.Name = name;
            this.AndroidId = "";
            this.Availability = false;
            this.Uploading = false;
            DesignFileName = string.Empty;
            StatusFromDisplay = string.Empty;
            MessageFromDisplay = string.Empty;
            this.TransferStat = TransferStatus.Idle;
            this.MDisplaySettings = null;
        }

        /// <summary>
        /// Expects at least three entries: name at index 0, address text at 1 and design file at 2;
        /// a shorter collection throws on indexing. Returns null when index 1 does not parse as an
        /// IP address, and the design file name is applied only to a successfully built descriptor.
        /// </summary>
        public static DisplayDescriptor FromStringCollection(StringCollection screenInfo)
        {
            IPAddress ipAddress;
            DisplayDescriptor screen = null;
            if (IPAddress.TryParse(screenInfo[1], out ipAddress))
            {
                if (ipAddress.GetAddressBytes().Length != 0)
                {
                    screen = new DisplayDescriptor(ipAddress, screenInfo[0]);
                }
            }

            if (screen != null)
            {
                screen.DesignFileName = screenInfo[2];
            }
            return screen;
        }

        public StringCollection ToStringCollection()
        {
            // Throws if Address is null; the entry order matches what FromStringCollection reads
            // back.
            return new StringCollection() { Name, Address.ToString(), DesignFileName };
        }

        /// <summary>
        /// Stamps the current time and sets Availability, tying a refresh to the display being
        /// considered reachable.
        /// </summary>
        private void updateLastUpdated()
        {
            LastUpdated = DateTime.Now;
            this.Availability = true;
        }

        /// <summary>
        /// Only the address decides equality, so descriptors with different names but the same
        /// address are equal; a null argument throws. This does not override object.Equals, so list
        /// lookups that use the default comparer still match by reference.
        /// </summary>
        public bool Equals(DisplayDescriptor other)
        {
            return this.Address.Equals(other.Address);
        }
    }
}
