/*
 * Starts the web server on a local port and watches the static WebServerMessageHandler.Message
 * event to check two things. A POST to /log must reach the handler with the sender's address and
 * text. A port already taken must be reported in red while the server stays stopped. Each test
 * subscribes before starting and unsubscribes in finally, because the event is static and a
 * handler left on it would keep firing in later tests.
 */
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using LibWebSrv;
using Xunit;

namespace Core.Tests
{
    public class WebServerTests
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port; the listener is stopped at once so
        /// the server can bind that port itself.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void Post_ReachesMessageHandler_WithSenderAndText()
        {
            int port = FreePort();
            string got = null, from = null;
            // The handler may run on a server thread, so the test waits on this event, for at most
            // five seconds, before it reads the captured fields.
            var arrived = new ManualResetEventSlim();
            WebServerMessageHandler.MessageEventHandler handler = (ip, text, color) => { from = ip; got = text; arrived.Set(); };
            WebServerMessageHandler.Message += handler;
            var server = new WebServerImpl(port);
            try
            {
                server.StartServer();
                Assert.True(server.IsRunning);
                using (var client = new HttpClient())
                {
                    var answer = client.PostAsync($"http://127.0.0.1:{port}/log", new StringContent("display says hi")).Result;
                    Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
                }
                Assert.True(arrived.Wait(5000));
                Assert.Equal("127.0.0.1", from);
                Assert.Equal("display says hi", got);
            }
            finally
            {
                server.StopServer();
                WebServerMessageHandler.Message -= handler;
            }
        }

        [Fact]
        public void PortInUse_GivesRedMessage_AndDoesNotStart()
        {
            // The blocker keeps its port bound for the whole test, so StartServer finds it taken;
            // the blocker is stopped only in finally, after the server's attempt.
            var blocker = new TcpListener(IPAddress.Loopback, 0);
            blocker.Start();
            int port = ((IPEndPoint)blocker.LocalEndpoint).Port;
            string got = null; Color colour = Color.Empty;
            WebServerMessageHandler.MessageEventHandler handler = (ip, text, c) => { got = text; colour = c; };
            WebServerMessageHandler.Message += handler;
            try
            {
                var server = new WebServerImpl(port);
                server.StartServer();
                Assert.False(server.IsRunning);
                Assert.Contains("is in use", got);
                Assert.Equal(Color.Red, colour);
            }
            finally
            {
                WebServerMessageHandler.Message -= handler;
                blocker.Stop();
            }
        }
    }
}
