using System;
using System.Net;
using System.Text;

namespace LibComms
{
    /// <summary>
    /// Comms settings of a display's events channel (opcode 0x18).
    /// Wire layout: Enabled byte, Port int32 big-endian, Address length byte, Address ASCII.
    /// All fields are always sent, so a reply carries at least 6 bytes.
    /// </summary>
    public class EventsChannelSettings
    {
        public bool Enabled { get; set; }
        public string Address { get; set; }
        public int Port { get; set; }

        public EventsChannelSettings()
        {
            Enabled = false;
            Address = "";
            Port = 0;
        }

        public byte[] ToBytes()
        {
            byte[] data = new byte[1 + 4 + 1 + Address.Length];
            int index = 0;

            data[index++] = (byte)(Enabled ? 1 : 0);

            Array.Copy(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Port)), 0, data, index, 4);
            index += 4;

            data[index++] = (byte)Address.Length;
            Encoding.ASCII.GetBytes(Address, 0, Address.Length, data, index);

            return data;
        }

        public static EventsChannelSettings FromBytes(byte[] buffer, int index)
        {
            if (buffer.Length - index < 1 + 4 + 1)
            {
                return null;
            }

            EventsChannelSettings result = new EventsChannelSettings();

            result.Enabled = (buffer[index++] == 1);

            result.Port = IPAddress.NetworkToHostOrder(BitConverter.ToInt32(buffer, index));
            index += 4;

            byte length = buffer[index++];
            if (length > buffer.Length - index) return null;
            result.Address = Encoding.ASCII.GetString(buffer, index, length);

            return result;
        }
    }
}
