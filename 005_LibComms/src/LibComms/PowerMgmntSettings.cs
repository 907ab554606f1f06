/*
 * Holds a non-negative timeout, defaulting to 300, and converts it to and from four bytes in
 * network (big-endian) byte order for sending over the wire.
 */
using System;
using System.Net;

namespace LibComms
{
    public class PowerManagementSettings
    {
        private int timeout;

        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                // FromBytes assigns through this setter, so a decoded negative value throws as
                // well.
                if (0 > value) throw new ArgumentOutOfRangeException("Timeout");
                timeout = value;
            }
        }

        public PowerManagementSettings()
        {
            timeout = 300;
        }

        public byte[] ToBytes()
        {
            // Converting to network order before BitConverter gives big-endian bytes on a
            // little-endian host; 300 becomes 00 00 01 2C.
            return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(timeout));
        }

        public static PowerManagementSettings FromBytes(byte[] buffer, int index)
        {
            return new PowerManagementSettings()
            {
                Timeout = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(buffer, index))
            };
        }
    }
}
