/*
 * Sends a text command to a server on TCP port 1957 and turns its one-byte reply into a status
 * string. SendData connects with a two-second limit, writes the command through WriteString as a
 * four-byte big-endian length and UTF-8 bytes, then reads one reply byte; an empty result means
 * acknowledged, and any exception becomes its message text.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;

namespace LibComms
{
    public class CommandService
    {
        public static Int32 OP_ACK = 1;
        public static Int32 OP_NACK = 2;
        Int32 CONNECT_TIMEOUT = 2000;

        /// <summary>
        /// bind interface socket port
        /// </summary>
        const Int32 PORT = 1957;

        /// <summary>
        /// Milliseconds, applied to both send and receive on each connection SendData opens.
        /// </summary>
        int m_socketTimeout = 1000;
        public Int32 SocketTimeout { get { return m_socketTimeout; }
                                     set { m_socketTimeout = value; } }

        public String SendData(IPAddress address, String data)
        {
            String result = "";

            TcpClient tcp = new TcpClient();
            tcp.SendTimeout = tcp.ReceiveTimeout = m_socketTimeout;

            try
            {
                var async = tcp.BeginConnect(address, PORT, null, null);
                // If the connect does not finish within 2000 ms, the exception thrown here is
                // caught below and "Failed to connect server." is returned.
                if (async.AsyncWaitHandle.WaitOne(CONNECT_TIMEOUT, true) == false)
                {
                    tcp.Close();
                    throw new ApplicationException("Failed to connect server.");
                }

                BinaryReader reader = new BinaryReader(tcp.GetStream());
                BinaryWriter writer = new BinaryWriter(tcp.GetStream());

                WriteString(writer, data);
                writer.Flush();

                // Byte 1 leaves the result empty, 2 gives "Unknown command!" and any other value
                // "No Acknowledge Received"; a receive timeout or closed stream throws instead and
                // its message is returned.
                int reply = reader.ReadByte();
                if (reply == OP_NACK)
                    result = "Unknown command!";
                else if (reply != OP_ACK)
                    result = "No Acknowledge Received";
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            finally
            {
                tcp?.Close();
            }

            return result;
        }

        static String ReadString(BinaryReader reader)
        {
            // Expects a two-byte length in network byte order, then that many bytes decoded as
            // ASCII.
            short netStrLen = reader.ReadInt16();
            int strLen = IPAddress.NetworkToHostOrder(netStrLen);
            byte[] str = reader.ReadBytes(strLen);
            return Encoding.ASCII.GetString(str);
        }

        void WriteString(BinaryWriter writer, String str)
        {
            int length = str.Length;
            byte[] data = Encoding.UTF8.GetBytes(str);
            // The prefix is the character count as a four-byte big-endian Int32, e.g. 00 00 00 04
            // for "PING"; it equals the UTF-8 byte count only for ASCII text.
            writer.Write(IPAddress.HostToNetworkOrder(length));
            writer.Write(data);
            writer.Flush();
        }
        byte[] GetBytes(String str)
        {
            // Copies raw UTF-16 code units, two bytes per character in the machine's byte order,
            // so "AB" gives 4 bytes.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
        byte[] GetBytes(String str, out int length)
        {
            length = str.Length;
            byte[] bytes = new byte[length * sizeof(char)];
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
