/*
 * Runs a minimal HTTP endpoint: Start opens an HttpListener on every host name at the port and
 * runs the accept loop on the thread pool. Each request is read on its own task, passed to
 * WebServerMessageHandler with the sender's address, and answered with "OK". Stop closes the
 * listener, which makes the blocked GetContext throw and so ends the loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace LibWebSrv
{
    /// <summary>
    /// Listens on all addresses at the given port for the displays' HTTP posts (reporting, web logging)
    /// and hands each body, with the sender's address, to <see cref="WebServerMessageHandler"/>.
    /// </summary>
    public class SimpleHTTPServer
    {
        private readonly int m_port;
        private HttpListener m_listener;

        public SimpleHTTPServer(int port)
        {
            m_port = port;
        }

        public void Start()
        {
            m_listener = new HttpListener();
            m_listener.Prefixes.Add(string.Format("http://*:{0}/", m_port));
            m_listener.Start();
            Task.Run(() => Listen(m_listener)).LogExceptions();
        }

        public void Stop()
        {
            // Cleared before closing; a second Stop finds null and does nothing.
            var listener = m_listener;
            m_listener = null;
            listener?.Close();
        }

        private void Listen(HttpListener listener)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                // One task per request, so a slow handler does not hold up accepting the next.
                Task.Run(() => Process(context)).LogExceptions();
            }
        }

        private static void Process(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding ?? Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            if (string.IsNullOrEmpty(body))
            {
                // An empty body, as from a plain GET, sends the path and query instead, such as
                // /log?x=1.
                body = context.Request.Url.PathAndQuery;
            }

            WebServerMessageHandler.SendMessage(context.Request.RemoteEndPoint.Address.ToString(), body, Color.Black);

            byte[] answer = Encoding.UTF8.GetBytes("OK");
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
