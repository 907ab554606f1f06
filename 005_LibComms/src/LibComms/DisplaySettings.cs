/*
 * Holds a display's network settings, alias and client layout, and converts them to and from a
 * byte layout. ToBytes writes only the DHCP flag, four IPv4 addresses and the alias. FromBytes
 * reads that same fixed prefix and then, while bytes remain, an optional screen size, revision,
 * web-log flag and a counted list of client rectangles. A buffer that ends after the prefix still
 * yields settings holding whatever was read so far.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using LibCommon;
using Logging;

namespace LibComms
{
    public class DisplaySettings
    {
        public bool DhcpEnabled { get; set; }
        public IPAddress Address { get; set; }
        public IPAddress Subnet { get; set; }
        public IPAddress Gateway { get; set; }
        public IPAddress Dns { get; set; }

        /// <summary>
        /// FromBytes replaces this whole list when the buffer carries a nonzero client count.
        /// </summary>
        public List<BBClientInfo> CurrentClients;
        private string alias;
        public string Alias
        {
            get
            {
                return alias;
            }
            set
            {
                // Keeping the length at 255 or less lets ToBytes store it in a single length byte.
                if (value.Length > 255) throw new ArgumentOutOfRangeException("Alias");
                alias = value;
            }
        }

        private string screenSize;
        public string ScreenSize
        {
            get
            {
                return screenSize;
            }
            set
            {
                if (value.Length > 255) throw new ArgumentOutOfRangeException("ScreenSize");
                screenSize = value;
            }
        }

        private bool IsWebLogEnabled { get; set; }

        /// <summary>
        /// Stays 1 when a buffer ends before the revision byte.
        /// </summary>
        private int revision = 1;

        public int Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        public DisplaySettings()
        {
            CurrentClients = new List<BBClientInfo>();
            Address = IPAddress.None;
            Subnet = IPAddress.None;
            Gateway = IPAddress.None;
            Dns = IPAddress.None;
            Alias = "";
        }

        /// <summary>
        /// Copies only the first four bytes of each address, so the addresses are treated as IPv4.
        /// For example, alias "ab" gives 1+16+1+2 = 20 bytes, with the length 2 at offset 17 and
        /// the alias text at offsets 18 and 19.
        /// </summary>
        public byte[] ToBytes()
        {
            // DHCP_enabled, address_bytes[4], subnet_bytes[4], gateway_bytes[4], dns[4], alias_length[1], alias
            var buffer = new byte[1 + 4 + 4 + 4 + 4 + 1 + alias.Length];
            var offset = 0;
            buffer[offset++] = (byte)(DhcpEnabled ? 1 : 0);
            Array.Copy(Address.GetAddressBytes(), 0, buffer, offset, 4);
            offset += 4;
            Array.Copy(Subnet.GetAddressBytes(), 0, buffer, offset, 4);
            offset += 4;
            Array.Copy(Gateway.GetAddressBytes(), 0, buffer, offset, 4);
            offset += 4;
            Array.Copy(Dns.GetAddressBytes(), 0, buffer, offset, 4);
            offset += 4;
            buffer[offset++] = (byte)alias.Length;
            Encoding.ASCII.GetBytes(alias, 0, alias.Length, buffer, offset);
            return buffer;
        }

        public static DisplaySettings FromBytes(byte[] buffer, int index)
        {
            // At least 18 bytes must remain after index, the fixed prefix up to and including the
            // alias length byte.
            if (buffer.Length - index < 1 + 4 + 4 + 4 + 4 + 1)
            {
                return null;
            }

            var settings = new DisplaySettings();
            var bytes = new byte[4];
            settings.DhcpEnabled = buffer[index++] != 0;
            Array.Copy(buffer, index, bytes, 0, bytes.Length);
            index += bytes.Length;
            settings.Address = new IPAddress(bytes);
            Array.Copy(buffer, index, bytes, 0, bytes.Length);
            index += bytes.Length;
            settings.Subnet = new IPAddress(bytes);
            Array.Copy(buffer, index, bytes, 0, bytes.Length);
            index += bytes.Length;
            settings.Gateway = new IPAddress(bytes);
            Array.Copy(buffer, index, bytes, 0, bytes.Length);
            index += bytes.Length;
            settings.Dns = new IPAddress(bytes);

            var aliasLength = buffer[index++];
            // If the alias length byte claims more bytes than remain, the settings are returned
            // with the alias left empty.
            if (aliasLength > buffer.Length - index) return settings;
            settings.alias = Encoding.ASCII.GetString(buffer, index, aliasLength);
            index += aliasLength;

            // Each later field is read only when bytes remain, so shorter buffers simply stop
            // early.
            if (buffer.Length <= index) return settings;
            var screenSizeLength = buffer[index++];
            if (screenSizeLength > buffer.Length - index) return settings;
            settings.ScreenSize = Encoding.ASCII.GetString(buffer, index, screenSizeLength);
            index += screenSizeLength;

            if (buffer.Length <= index) return settings;
            settings.revision = buffer[index++];

            if (buffer.Length <= index) return settings;
            // Only the value 1 enables the flag; any other byte disables it.
            settings.IsWebLogEnabled = buffer[index++] == 1 ? true : false;

            if (buffer.Length <= index) return settings;

            var cnt = buffer[index++];
            if (cnt == 0) return settings;

            var cls = new List<BBClientInfo>();
            // The reader works on a copy of the bytes after the count, so its positions start at
            // zero.
            var rdr = new BinaryReader(new MemoryStream(buffer.Skip(index).Take(buffer.Length - index).ToArray()));
            for (var i = 0; i < cnt; i++)
            {
                // Each record is a string with a length prefix, followed by left, top, width and
                // height as big-endian 32-bit integers. A bad record is logged and skipped. Once
                // the stream runs out, every remaining iteration throws and logs again.
                try
                {
                    string nm = readString(rdr);
                    int left = IPAddress.NetworkToHostOrder(rdr.ReadInt32());
                    int top = IPAddress.NetworkToHostOrder(rdr.ReadInt32());
                    int width = IPAddress.NetworkToHostOrder(rdr.ReadInt32());
                    int height = IPAddress.NetworkToHostOrder(rdr.ReadInt32());
                    cls.Add(new BBClientInfo(nm , left , top , width , height));
                }
                catch (Exception x)
                {
                    Logger.Instance.LogError("Exception reding BBClint info: " + x.Message);
                }
            }
            settings.CurrentClients = cls;
            return settings;
        }

        private static string readString(BinaryReader reader)
        {
            // The length is a big-endian 16-bit value read before the ASCII bytes.
            var n = IPAddress.NetworkToHostOrder(reader.ReadInt16());
            return Encoding.ASCII.GetString(reader.ReadBytes(n));
        }
    }
}
