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
            using (TcpClient client = new TcpClient(m_address.AddressFamily))
            {
                try
                {
                    IAsyncResult connecting = client.BeginConnect(m_address, m_port, null, null);
                    if (!connecting.AsyncWaitHandle.WaitOne(m_timeoutMs))
                    {
                        return false;
                    }
                    client.EndConnect(connecting);
                    return client.Connected;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
