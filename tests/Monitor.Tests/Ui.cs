using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MonitorApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonitorTests
{
    /// <summary>Drives the monitor's windows as a user would: its message loop, its controls, its modal dialogs.</summary>
    static class Ui
    {
        /// <summary>
        /// One folder per test process, since the GUID is drawn once when the class loads; the path
        /// ends with a directory separator.
        /// </summary>
        public static readonly string Logs = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        /// <summary>MonitorApp's window, loaded (comms and web server started), with logs in a folder of its own.</summary>
        public static FormMain Open()
        {
            Directory.CreateDirectory(Logs);
            Setting("LogPath", Logs);
            // Only the stock value 9393 is swapped for a free port, so a port chosen by an earlier
            // Open in this process is kept.
            if ((int)Setting("WebPort") == 9393) Setting("WebPort", FreePort());
            var form = new FormMain();
            form.Show();
            // Open returns only once the form's Loading field is false, and fails after 10 s
            // otherwise.
            Until(() => !Field<bool>(form, "Loading"), "window loaded");
            return form;
        }

        /// <summary>Pumps the window's messages until the condition holds.</summary>
        public static void Until(Func<bool> condition, string what, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for: " + what);
                // The test thread is the window's UI thread, so without DoEvents the form never
                // handles its messages and the condition never changes.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            // The extra second keeps the timeout assertion from firing before the wait itself
            // ends.
            Until(() => watch.ElapsedMilliseconds >= ms, "", ms + 1000);
        }

        public static T Field<T>(object owner, string name)
        {
            // Instance fields only; a wrong name makes GetField return null and the call throw.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>Reads (and sets) one of MonitorApp's user settings.</summary>
        public static object Setting(string name, object value = null)
        {
            object settings = typeof(FormMain).Assembly.GetType("MonitorApp.Properties.Settings").GetProperty("Default").GetValue(null);
            PropertyInfo property = settings.GetType().GetProperty(name);
            // A null value means read only, so this helper cannot set a setting to null.
            if (value != null) property.SetValue(settings, value);
            return property.GetValue(settings);
        }

        /// <summary>Answers each modal dialog as it opens: act returns true once it has closed it.</summary>
        public static System.Windows.Forms.Timer Answer(Func<Form, bool> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied first, because act may close a form and the live collection
                // changes while it is being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // act sees every open form, the main window included; the tick ends at the
                    // first form it closes. The timer keeps ticking until the caller stops it.
                    if (act(form)) return;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>A log packet as the screens send it: [17, level, length, ASCII text].</summary>
        public static byte[] LogPacket(byte level, string text)
        {
            // The length byte counts characters, which under ASCII equals the byte count.
            // LogPacket(3, "hi") gives {17, 3, 2, 104, 105}.
            return new byte[] { 17, level, (byte)text.Length }.Concat(Encoding.ASCII.GetBytes(text)).ToArray();
        }

        public static void Log(FormMain form, string ip, byte level, string text)
        {
            byte[] packet = LogPacket(level, text);
            form.SinkMessage(IPAddress.Parse(ip), packet, packet.Length);
        }

        public static int FreePort()
        {
            // Port 0 lets the OS pick a port. It is released before returning, so another process
            // could take it before the monitor binds.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>MonitorApp's window for one test; closing it stops its comms and web server, as the user's close does.</summary>
    public sealed class Window : IDisposable
    {
        /// <summary>
        /// Each test gets its own window, opened as the instance is built.
        /// </summary>
        public readonly FormMain Form = Ui.Open();

        public void Dispose()
        {
            Form.Close();
        }
    }

    /// <summary>
    /// Two display stand-ins (stubs/Player): Lobby on 127.0.0.4, Hall on 127.0.0.5 (addresses of their own, so other
    /// test projects' players may run beside them). Needs the private network namespace (tests/run).
    /// </summary>
    public sealed class Screens : IDisposable
    {
        public const string Lobby = "127.0.0.4", Hall = "127.0.0.5";
        public readonly string Root = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));
        private readonly Process[] m_players;

        public Screens()
        {
            m_players = new[]
            {
                TestSupport.PlayerProcesses.Start(IPAddress.Parse(Lobby), "Lobby 1920 1080 1", Path.Combine(Root, Lobby)),
                TestSupport.PlayerProcesses.Start(IPAddress.Parse(Hall), "Hall 1280 720 2", Path.Combine(Root, Hall)),
            };
        }

        public string PlayerLog(string ip)
        {
            // Each player writes under Root in a folder named by its address; this throws if the
            // log is not written yet.
            return File.ReadAllText(Path.Combine(Root, ip, "player.log"));
        }

        public void Dispose()
        {
            TestSupport.PlayerProcesses.Stop(m_players);
        }
    }
}
