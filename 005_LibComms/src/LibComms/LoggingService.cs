/*
 * Sends command datagrams to the logging multicast group from CONFIG and passes datagrams received
 * from other hosts to registered sinks. The constructor resolves the local address and creates a
 * non-exclusive socket. Start then joins the group and arms an asynchronous receive loop, in which
 * each callback re-queues the next receive before dispatching. The Send helpers build packets that
 * start with a LOG_MESSAGE code byte followed by the target IP text, and Broadcast sends them to
 * the group. The sink list is guarded by one lock, and Stop or Dispose leave the group and close
 * the socket.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LibComms
{
    public class LoggingService : IDisposable
    {
        /// <summary>
        /// Receivers of incoming datagrams. The list is guarded by locker because receive callbacks
        /// iterate it on other threads while AddSink and RemoveSink may change it.
        /// </summary>
        private readonly List<IMessageSink> sinks;
        private readonly UdpClient udpClient;
        /// <summary>
        /// This single endpoint is both the send destination and the group that is joined and
        /// dropped.
        /// </summary>
        private readonly IPEndPoint m_multicastEp;
        /// <summary>
        /// Used as the interface for joining the group and to drop datagrams that came from this
        /// host's own address.
        /// </summary>
        private IPAddress m_localAddress = null;
        /// <summary>
        /// Set by Stop or Dispose and read by the join retry work item on another thread, which is
        /// why it is volatile.
        /// </summary>
        private volatile bool disposed = false;
        private readonly object locker = new object();

        public LoggingService()
        {
            // Runs before the socket exists. A string from Comms that IPAddress cannot parse makes
            // the constructor throw.
            setMyLocalAddress();

            lock (locker)
            {
                sinks = new List<IMessageSink>();

                m_multicastEp = new IPEndPoint(IPAddress.Parse(CONFIG.LOGGING_MULTICAST_ADDRESS), CONFIG.LOGGING_PORT);

                try
                {
                    udpClient = new UdpClient();
                    // ReuseAddress combined with non-exclusive use lets more than one process bind
                    // the logging port. Binding itself happens later in joinMulticastGroup.
                    udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    udpClient.ExclusiveAddressUse = false;
                }

                catch (Exception e)
                {
                    // Failing to create the socket ends the whole process with exit code 399
                    // instead of throwing to the caller.
                    Logging.Logger.Instance.LogCritical("\n\nAnother instance running? Multicast socket error on: " + CONFIG.LOGGING_MULTICAST_ADDRESS + ":  " + e.Message);
                    Environment.Exit(399);
                }   
                           
            }
        }

        /// <summary>
        /// Only updates the stored setting. A service that has already been constructed keeps the
        /// m_localAddress it read in its constructor.
        /// </summary>
        public static void EnforceIpAddress(string ipAddress)
        {
            Properties.Settings.Default.MyIPAddress = ipAddress ;
        }

        private void setMyLocalAddress()
        {
            // The address string goes through IPAddress.Parse, and the parsed form's text is
            // handed back to Comms.
            m_localAddress = IPAddress.Parse(Comms.GetMyIPAddressString());
            Comms.SetMyIPAddressString(m_localAddress.ToString());
        }

        private void joinMulticastGroup()
        {
            try
            {
                if (m_localAddress != null)
                {
                    // The socket is bound only once, so a retried join after a failure skips the
                    // bind because the socket is already bound.
                    if (!udpClient.Client.IsBound) udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, CONFIG.LOGGING_PORT));
                    udpClient.JoinMulticastGroup(m_multicastEp.Address, m_localAddress);
                }
                else
                {
                    udpClient.JoinMulticastGroup(m_multicastEp.Address, IPAddress.Any);
                }
            }

            catch (SocketException)
            {
                // If joining fails, another attempt runs on a thread-pool thread 30 seconds later.
                // This repeats until a join succeeds or the service is disposed, and Start does
                // not wait for it.
                System.Threading.ThreadPool.QueueUserWorkItem((state) =>
                {
                    Thread.Sleep(TimeSpan.FromSeconds(30));
                    if (!disposed) joinMulticastGroup();
                });
            }            
        }

        public void Broadcast(byte[] data, int length)
        {
            try
            {
                udpClient.Send(data, length, m_multicastEp);
            }
            catch (Exception)
            {
                // this is used by the log writters, so we aviod an infinite loop here


            }
        }

        /// <summary>
        /// The packet is the code byte, the level byte and then the UTF-8 IP with no length field,
        /// so the IP runs to the datagram's end. An 8-character IP gives a 10-byte packet.
        /// </summary>
        public void SendLogLevelRequest(string IP, byte logLevel)
        {
            byte[] ipData = System.Text.Encoding.UTF8.GetBytes(IP);
            int ipLen = ipData.Length;
            byte[] buff = new byte[ipLen + 2];

            buff[0] = (byte)LOG_MESSAGE.LOG_LEVEL_REQUEST;
            buff[1] = logLevel;
            
            System.Buffer.BlockCopy(ipData, 0, buff, 2, ipLen);
            Broadcast(buff, buff.Length);
        }

        public void SendNetworkPeriodRequest(string IP, string  period )
        {
            // IP and period are joined by '@' into one UTF-8 string after the code byte, and
            // neither part has a length prefix.
            string msg = IP + "@" + period;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(msg);
            byte[] buff = new byte[data.Length + 1];
            buff[0] = (byte)LOG_MESSAGE.NETWORK_PERIOD_REQUEST;
            System.Buffer.BlockCopy(data, 0, buff, 1, data.Length);
            Broadcast(buff, buff.Length);
        }

        /// <summary>
        /// Same layout as SendNetworkPeriodRequest, differing only in the code byte.
        /// </summary>
        public void SendHwarePeriodRequest(string IP, string period)
        {
            string msg = IP + "@" + period;
            byte[] data = System.Text.Encoding.UTF8.GetBytes(msg);
            byte[] buff = new byte[data.Length + 1];
            buff[0] = (byte)LOG_MESSAGE.HWARE_PERIOD_REQUEST;
            System.Buffer.BlockCopy(data, 0, buff, 1, data.Length);
            Broadcast(buff, buff.Length);
        }

        public void sendLogToFile(string IP, bool onOff)
        {
            byte[] ipData = System.Text.Encoding.UTF8.GetBytes(IP);
            int ipLen = ipData.Length;
            byte[] buff = new byte[ipLen + 2];

            buff[0] = (byte)LOG_MESSAGE.LOG_TO_FILE;
            // The second byte carries the switch as 1 for on and 0 for off, ahead of the IP text.
            buff[1] = (byte)(onOff ? 1 : 0);

            System.Buffer.BlockCopy(ipData, 0, buff, 2, ipLen);
            Broadcast(buff, buff.Length);
        }

        public void SendWakeUpRequest(string IP)
        {
            byte[] ipData = System.Text.Encoding.UTF8.GetBytes(IP);
            int ipLen = ipData.Length;
            // Only the code byte and the IP are sent, with no extra argument.
            byte[] buff = new byte[ipLen + 1];

            buff[0] = (byte)LOG_MESSAGE.WAKE_UP;
            System.Buffer.BlockCopy(ipData, 0, buff, 1, ipLen);
            Broadcast(buff, buff.Length);
        }

        private void queueReceive(UdpClient client)
        {
            if (client != null)
            {
                // The client itself is passed as async state so receiveCallback can end the
                // receive on the same instance and re-arm it.
                client.BeginReceive(receiveCallback, client);
            }
        }

        private void receiveCallback(IAsyncResult ar)
        {
            UdpClient udpClient = (UdpClient)ar.AsyncState;
            IPEndPoint ep = new IPEndPoint(0, 0);
            byte[] data = null;

            try
            {
                data = udpClient.EndReceive(ar, ref ep);
            }
            catch (SocketException ex)
            {
                SocketError errorCode = ex.SocketErrorCode;
                // OperationAborted, which is raised when the socket is closed under a pending
                // receive, ends the loop without re-queuing.
                if (errorCode == SocketError.OperationAborted)
                {
                    return;
                }
                else if (errorCode == SocketError.ConnectionAborted || errorCode == SocketError.ConnectionReset)
                {
                    // Aborted or reset errors do not stop reception. The loop re-arms, and the
                    // failed datagram is dropped.
                    queueReceive(udpClient);
                    return;
                }
                // Any other socket error is rethrown on the callback thread and is not re-queued.
                throw;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            // The next receive is queued before the sinks run, so the socket keeps listening while
            // the current datagram is handled.
            queueReceive(udpClient);
            if (data == null)
            {
                return;
            }
            lock (locker)
            {
                // Sender and local address are compared as text. If no local address is known,
                // every datagram is dropped.
                if (m_localAddress == null || ep.Address.ToString() == m_localAddress.ToString())
                {
                    // always get back our own messages
                    return;
                }

                // Sinks run while locker is held. A sink must not call AddSink or RemoveSink from
                // inside SinkMessage, because the list would change during this enumeration.
                foreach (IMessageSink sink in sinks)
                {
                    sink.SinkMessage(ep.Address, data, data.Length);
                }
            }
        }

        /// <summary>
        /// Calls dispose(false), which takes no action, so the socket is released only through Stop
        /// or Dispose.
        /// </summary>
        ~LoggingService()
        {
            dispose(false);
        }

        private void checkDisposed()
        {
            if (disposed == true)
            {
                throw new ObjectDisposedException(typeof(LoggingService).Name);
            }
        }

        public void AddSink(IMessageSink sink)
        {
            lock (locker)
            {
                sinks.Add(sink);
            }
        }

        public void RemoveSink(IMessageSink sink)
        {
            lock (locker)
            {
                sinks.Remove(sink);
            }
        }

        private void dispose(bool disposing)
        {
            if (disposing)
            {
                // Once disposed is set, any later Dispose returns here without touching the closed
                // socket.
                if (disposed) return;
                disposed = true;
                leaveMulticastGroup();
                udpClient.Close();
            }
        }

        /// <summary>
        /// Unlike Dispose, Stop throws ObjectDisposedException if the service was already stopped
        /// or disposed. After Stop, Dispose returns immediately.
        /// </summary>
        public void Stop()
        {
            checkDisposed();
            disposed = true;
            leaveMulticastGroup();
            udpClient.Close();
        }

        private void leaveMulticastGroup()
        {
            try
            {
                // Dropping a group that was never joined, for example while the join retry has not
                // yet succeeded, raises a SocketException that is ignored.
                udpClient.DropMulticastGroup(m_multicastEp.Address);
            }
            catch (SocketException)
            {
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Finalization is suppressed first, before dispose(true) runs.
            GC.SuppressFinalize(this);
            dispose(true);
        }

        #endregion

        /// <summary>
        /// Must follow construction to receive anything. Broadcast needs only the socket the
        /// constructor created.
        /// </summary>
        public void Start()
        {
            joinMulticastGroup();
            queueReceive(udpClient);
        }
    }
}
