/*
 * A single UDP socket both sends and receives on the messaging port, bound to this PC's address
 * with address reuse so other sockets can share the port. Start binds it, picks the multicast
 * interface, joins the group and starts a background receive thread; Stop and Dispose close the
 * socket, which ends that thread. Each received datagram, except those from this PC's own address,
 * is passed to every registered sink in turn on the receive thread. The lock guards the sink list
 * and start and stop, while sends take no lock. Start after Stop throws ObjectDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LibComms
{
    /// <summary>
    /// The displays' messaging channel, UDP port 16180: unicast requests to one display, multicast
    /// (233.252.14.1) to all of them, and every datagram received handed on to the sinks.
    /// Bound on this PC's own address (Comms.GetMyIPAddressString).
    /// </summary>
    public class MessagingService : IDisposable
    {
        private readonly List<IMessageSink> sinks;
        private readonly UdpClient udpClient;
        private readonly IPEndPoint m_multicastEp;
        private readonly IPAddress m_localAddress;
        /// <summary>
        /// Read by the receive thread without taking the lock.
        /// </summary>
        private volatile bool disposed = false;
        private readonly object locker = new object();

        public MessagingService()
        {
            lock (locker)
            {
                sinks = new List<IMessageSink>();
                // An address string that does not parse throws here, before the socket exists.
                m_localAddress = IPAddress.Parse(Comms.GetMyIPAddressString());
                m_multicastEp = new IPEndPoint(IPAddress.Parse(CONFIG.MESSAGING_MULTICAST_ADDRESS), CONFIG.MESSAGING_PORT);

                udpClient = new UdpClient();
                // Address reuse has to be set before the socket is bound in Start to take effect.
                udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udpClient.ExclusiveAddressUse = false;
            }
        }

        public void Start()
        {
            lock (locker)
            {
                checkDisposed();
                udpClient.Client.Bind(new IPEndPoint(m_localAddress, CONFIG.MESSAGING_PORT));
                // Outgoing multicast leaves through the adapter that owns m_localAddress.
                udpClient.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, m_localAddress.GetAddressBytes());
                try
                {
                    // A failed join is only logged: unicast still works, but multicast to this PC
                    // will not be received.
                    udpClient.JoinMulticastGroup(m_multicastEp.Address, m_localAddress);
                }
                catch (SocketException e)
                {
                    Logging.Logger.Instance.LogError("Messaging: cannot join " + m_multicastEp.Address + " on " + m_localAddress + ": " + e.Message);
                }
                // A background thread, so it does not keep the process alive.
                new Thread(receiveLoop) { IsBackground = true, Name = "MessagingService" }.Start();
            }
        }

        public void Stop()
        {
            lock (locker)
            {
                if (disposed) return;
                disposed = true;
                // Closing the socket makes the blocked Receive throw; because disposed is already
                // true, either exception path then ends the loop.
                udpClient.Close();
            }
        }

        public void Dispose()
        {
            Stop();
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

        /// <summary>Sends a datagram to one display.</summary>
        public void Send(IPAddress address, byte[] data, int length)
        {
            send(new IPEndPoint(address, CONFIG.MESSAGING_PORT), data, length);
        }

        /// <summary>Sends a datagram to every display on the network.</summary>
        public void SendMulticast(byte[] data, int length)
        {
            send(m_multicastEp, data, length);
        }

        private void send(IPEndPoint target, byte[] data, int length)
        {
            try
            {
                // Send errors are only logged, so callers get no failure signal.
                udpClient.Send(data, length, target);
            }
            catch (Exception e)
            {
                Logging.Logger.Instance.LogError("Messaging: send to " + target + " failed: " + e.Message);
            }
        }

        private void checkDisposed()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(typeof(MessagingService).Name);
            }
        }

        // A thread of its own: replies must be handed on while the callers' tasks wait for them.
        private void receiveLoop()
        {
            while (!disposed)
            {
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = udpClient.Receive(ref ep);
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException)
                {
                    // Other socket errors are skipped and Receive is tried again.
                    continue;
                }

                // Drops every datagram from this PC's address, not only multicast echoes.
                if (ep.Address.Equals(m_localAddress))
                {
                    // our own multicast coming back
                    continue;
                }

                IMessageSink[] current;
                lock (locker)
                {
                    // A snapshot, so sink code runs outside the lock and sinks may add or remove
                    // themselves during dispatch.
                    current = sinks.ToArray();
                }

                foreach (IMessageSink sink in current)
                {
                    try
                    {
                        sink.SinkMessage(ep.Address, data, data.Length);
                    }
                    catch (Exception e)
                    {
                        // A sink that throws is logged and does not stop the other sinks or the
                        // loop.
                        Logging.Logger.Instance.LogError("Messaging: " + sink.GetType().Name + " failed on a message from " + ep.Address + ": " + e.Message);
                    }
                }
            }
        }
    }
}
