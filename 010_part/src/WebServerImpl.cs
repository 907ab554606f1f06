/*
 * Wraps a SimpleHTTPServer on one fixed port with start and stop control and a running flag.
 * StartServer first checks the port against the machine's active TCP connections and listeners; if
 * it is taken, a red message goes out through WebServerMessageHandler and nothing starts.
 * Otherwise the processor is started once and the flag set. StopServer stops the processor only
 * while flagged running, then clears the flag.
 */
using System.Drawing;
using System.Net.NetworkInformation;

namespace LibWebSrv
{
    public class WebServerImpl
    {
        private const string TAG = "WebServer - ";
        private readonly SimpleHTTPServer m_httpProcessor;
        private readonly int m_port;
        /// <summary>
        /// This flag decides whether Start or Stop reaches the processor, and it can be changed
        /// from outside through IsRunning or ServerIsRunning without touching the processor.
        /// </summary>
        private bool m_isRunning;
        
        public bool IsRunning { get { return m_isRunning; } set { m_isRunning = value; } }

        public WebServerImpl(int port)
        {
            m_port = port;
            m_httpProcessor = new SimpleHTTPServer(m_port);
        }
               
        public void StartServer()
        {
            if (!IsportAvailable(m_port))
            {
                WebServerMessageHandler.SendMessage("Port ",m_port.ToString() + " is in use. Can't start web server!",Color.Red);
                return;
            }

            if (!IsRunning)
            {
                m_httpProcessor.Start();
                IsRunning = true;
            }
        }

        public void ServerIsRunning(bool YesNo)
        {
            m_isRunning = YesNo;
        }

        public void StopServer()
        {
            if (IsRunning)
            {
                m_httpProcessor.Stop();
            }
            m_isRunning = false;
        }
        
        /// <summary>
        /// Returns false when any active TCP connection uses this local port or any TCP listener
        /// holds it.
        /// </summary>
        public static bool IsportAvailable(int port)
        {
            var ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            var tcpConnInfoArray = ipGlobalProperties.GetActiveTcpConnections();
            foreach (var tcpi in tcpConnInfoArray)
            {
                if (tcpi.LocalEndPoint.Port == port)
                    return false;
            }
            foreach (var listener in ipGlobalProperties.GetActiveTcpListeners())
            {
                if (listener.Port == port)
                    return false;
            }
            return true;
        }


    }
}
