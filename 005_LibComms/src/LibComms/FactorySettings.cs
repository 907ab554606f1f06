/*
 * Holds a display unit's factory identity: IP address, serial, MAC, revision, APK version text and
 * several feature flags. It also converts the serial, MAC and revision to and from a
 * length-prefixed byte packet. ToBytes writes only the serial, MAC and revision. FromBytes also
 * reads a stumped flag, the APK version text and, when the buffer holds them, three trailing
 * flags. The MAC is kept as dashed hex text, so each direction converts between that text and six
 * raw bytes.
 */
using System;
using System.Globalization;
using System.Text;
using System.Net;

using System.Text.RegularExpressions;

namespace LibComms
{
    public class FactorySettings
    {
        private string serial;
        private string mac;

        /// <summary>
        /// Group 1 repeats five times, so its Captures hold the first five hex pairs and group 2
        /// holds the sixth; ToBytes relies on this split.
        /// </summary>
        private const string MAC_REGEX = "(?:([0-9a-fA-F]{1,2})-){5}([0-9a-fA-F]{1,2})";

        #region Properties
        public IPAddress m_address;

        public IPAddress Address
        {
            get
            {
                return m_address;
            }
            set
            {
                m_address = value;
            }
        }

        private string m_apkVers;
        public string TextApkVers
        {
            get
            {
                return m_apkVers;
            }
            set
            {
                m_apkVers = value;
            }
        }

        private bool m_stumped;
        public bool Stumped
        {
            get
            {
                return m_stumped;
            }
            set
            {
                m_stumped = value;
            }
        }

        private bool m_jalvaroPortOn; //used by Jalvaro only
        public bool JalvaroPortOn
        {
            get
            {
                return m_jalvaroPortOn;
            }
            set
            {
                m_jalvaroPortOn = value;
            }
        }

        private bool m_jalvaroLONOn; //used by Jalvaro only
        public bool JalvaroLONOn
        {
            get
            {
                return m_jalvaroLONOn;
            }
            set
            {
                m_jalvaroLONOn = value;
            }
        }

        private bool m_veldadexDCOn; //used by VELDADEX only
        public bool VeldadexDCOn
        {
            get
            {
                return m_veldadexDCOn;
            }
            set
            {
                m_veldadexDCOn = value;
            }
        }

        private Byte m_revision;
        public Byte Revision
        {
            get
            {
                return m_revision;
            }
            set
            {
                m_revision = value;
            }
        }

        /// <summary>
        /// Screen unit serial number limited to 255 characters.
        /// </summary>
        public string Serial
        {
            get { return serial; }
            set
            {
                // The 255 limit matches the single length byte that precedes the serial text in
                // the packet.
                if (255 < value.Length)
                {
                    throw new ArgumentOutOfRangeException("Serial", "The serial must be less than 256 characters long.");
                }

                serial = value;
            }
        }

        /// <summary>
        /// MAC address of the display unit. This determines the packets it accepts. Must be formatted XX-XX-XX-XX-XX-XX
        /// </summary>
        public string Mac
        {
            get { return mac; }
            set
            {
                // The constructor and FromBytes assign the backing field directly, so only values
                // set through this property are checked against the pattern.
                if (!Regex.IsMatch(value, MAC_REGEX))
                {
                    throw new ArgumentOutOfRangeException("Mac", "MAC must be specified as XX-XX-XX-XX-XX-XX");
                }

                mac = value;
            }
        }
        #endregion Properties
        /// <summary>
        /// Constructor creates an all zero MAC.
        /// </summary>
        public FactorySettings(IPAddress address)
        {
            m_address = address;
            serial = "Unknown";
            mac = "00-00-00-00-00-00";
            Revision = 0;
            TextApkVers = "Unknown";
        }

        /// <summary>
        /// Get the network packet representing the FactorySettings.
        /// </summary>
        public byte[] ToBytes()
        {
            // The layout is one length byte, the ASCII serial, six MAC bytes and one revision
            // byte, hence 8 plus the serial length; serial "AB" with MAC "0A-1B-2C-3D-4E-5F" gives
            // 2,'A','B',0x0A,0x1B,0x2C,0x3D,0x4E,0x5F,revision (ten bytes).
            byte[] bytes = new byte[8 + serial.Length];

            int index = 0;
            bytes[index++] = (byte)(serial.Length);
            // Encoding.ASCII replaces non-ASCII characters with '?', so each character still
            // yields one byte and the length byte stays correct.
            Encoding.ASCII.GetBytes(serial, 0, serial.Length, bytes, index);
            index += serial.Length;

            //Match the six entries of the MAC address and convert to hex, pack into the bytes array.
            Match m = Regex.Match(mac, MAC_REGEX);
            foreach (Capture c in m.Groups[1].Captures)
            {
                bytes[index++] = byte.Parse(c.Value, NumberStyles.AllowHexSpecifier);
            }
            // The five captures leave index on the sixth MAC slot (8 in the "AB" example), so the
            // last pair is written there without advancing, and the pre-increment puts the
            // revision in the final byte.
            bytes[index] = byte.Parse(m.Groups[2].Value, NumberStyles.AllowHexSpecifier);
            bytes[++index] = m_revision;

            return bytes;
        }

        /// <summary>
        /// Reconstruct the factory settings from the device's packet.
        /// </summary>
        public static FactorySettings FromBytes(byte[] buffer, int index)
        {
            // At least 11 bytes must remain from index before parsing starts; a shorter buffer
            // yields null rather than an exception.
            if (11 > (buffer.Length - index))
            {	//Check minimum buffer size
                return null;
            }

            FactorySettings settings = new FactorySettings(null);
            byte SerialLen = buffer[index++];
            // After the length byte, the serial plus the six MAC bytes must still fit; otherwise
            // null is returned.
            if (6 + SerialLen > (buffer.Length - index))
            {	//Check full buffer size
                return null;
            }

            //Extract serial
            settings.serial = Encoding.ASCII.GetString(buffer, index, SerialLen);
            index += SerialLen;

            //Convert the six MAC bytes to our mac string format
            string macStr = "";
            for (int i = index; i < index + 6; ++i)
            {
                // Each byte becomes two upper-case hex digits joined by dashes, giving the same
                // form that the Mac setter accepts.
                macStr += buffer[i].ToString("X2");
                if (i < (index + 6) - 1)
                {
                    macStr += "-";
                }
            }
            settings.mac = macStr;
            index += 6;
            settings.Revision = buffer[index++];
            // index stays on the stumped byte, so the APK block below reaches its length byte by
            // pre-increment.
            settings.Stumped = buffer[index] > 0;

            //Extract APK version
            int twoDigits = 0;
            // The APK length byte must exist after the stumped flag, with the text starting one
            // byte past it; otherwise the text is "UNKNOWN", twoDigits stays 0 and index stays on
            // the stumped byte.
            if (buffer.Length > (index + 1))
            {
                twoDigits = buffer[++index];
                settings.TextApkVers = Encoding.ASCII.GetString(buffer, ++index, twoDigits);
            }
            else
            {
                settings.TextApkVers = "UNKNOWN";
            }
            index += twoDigits;

            // The trailing flags are read only when three bytes remain from index; each is true
            // only for exactly 1, whereas Stumped treats any non-zero byte as true.
            if (index <= (buffer.Length - 3))
            {
                settings.m_jalvaroPortOn = (buffer[index++] == 1);
                settings.m_jalvaroLONOn = (buffer[index++] == 1);
                settings.m_veldadexDCOn = (buffer[index++] == 1);
            }

            return settings;
        }
    }
}
