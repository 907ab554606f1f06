using System;
using System.Net;
using System.Net.Sockets;

namespace NetUtils
{
    /// <summary>Is a host listening on a TCP port? A connect within the timeout says yes.</summary>
    public class PingUtilHost
    {
        private readonly IPAddress m_address;
        private readonly int m_timeoutMs;
        private readonly int m_port;

        public PingUtilHost(IPAddress address, int timeoutMs, int port)
        {
            m_address = address;
            m_timeoutMs = timeoutMs;
            m_port = port;
        }

        public bool PortPing()
        {
            // a non-blocking connect polled here: Mono completes BeginConnect on a pool thread, late once the pool is busy
            using (Socket socket = new Socket(m_address.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { Blocking = false })
            {
                try
                {
                    socket.Connect(m_address, m_port);
                }
                catch (SocketException e) when (e.SocketErrorCode == SocketError.WouldBlock || e.SocketErrorCode == SocketError.InProgress)
                {
                }
                catch (SocketException)
                {
                    return false;
                }
                return socket.Poll(m_timeoutMs * 1000, SelectMode.SelectWrite) && (int)socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error) == 0;
            }
        }
    }
}
