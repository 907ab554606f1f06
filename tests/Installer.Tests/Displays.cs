using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using LibComms;
using Xunit;
using Settings = Installer.Properties.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Installer.Tests
{
    /// <summary>
    /// Two display stand-ins (stubs/Player) on 127.0.0.2 and 127.0.0.3, the suite's comms on 127.0.0.1, two versions of
    /// an APK built with Debian's aapt, a file that is no APK, and a local HTTP server holding them. The Installer's
    /// scripts are the ones shipped beside the program. Needs the private network namespace (tests/run).
    /// </summary>
    public sealed class Displays : IDisposable
    {
        public static readonly IPAddress Lobby = IPAddress.Parse("127.0.0.2"), Hall = IPAddress.Parse("127.0.0.3");
        public const string Package = "com.onedroid.player";
        /// <summary>
        /// The GUID gives each fixture instance its own folder, so files left by an earlier run are
        /// never picked up.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "installer-" + Guid.NewGuid().ToString("N"));
        public readonly string ApkV1, ApkV2, NotApk, Url;
        /// <summary>
        /// Every player started here is kept, so that Dispose can stop all of them.
        /// </summary>
        private readonly List<Process> m_players = new List<Process>();
        private readonly HttpListener m_http = new HttpListener();

        /// <summary>
        /// Implements the UI-sync interface that StartAllComms needs. Invoke answers each call to
        /// any of its methods with a null return value and no out arguments, so nothing the comms
        /// send toward a UI reaches a form.
        /// </summary>
        private class Sync : RealProxy
        {
            public Sync() : base(typeof(IUISync)) { }
            public override IMessage Invoke(IMessage msg) => new ReturnMessage(null, null, 0, null, (IMethodCallMessage)msg);
        }

        public Displays()
        {
            Directory.CreateDirectory(Root);
            // Version codes 1 and 2 with names 1.0 and 2.0. The tests compare against these exact
            // strings.
            ApkV1 = Apk(1, "1.0");
            ApkV2 = Apk(2, "2.0");
            NotApk = Path.Combine(Root, "notes.apk");
            // A plain text file with an .apk name, so only its content can show that it is not an
            // APK.
            File.WriteAllText(NotApk, "not an APK");

            m_players.Add(TestSupport.PlayerProcesses.Start(Lobby, "Lobby 1920 1080 2", Folder(Lobby)));
            m_players.Add(TestSupport.PlayerProcesses.Start(Hall, "Hall 1920 1080 2", Folder(Hall)));
            // The address is set before StartAllComms, so it is in place when the comms start.
            Comms.SetMyIPAddressString("127.0.0.1");
            Comms.StartAllComms((IUISync)new Sync().GetTransparentProxy());

            // Port 0 lets the system pick a free port. The listener is stopped at once and only
            // its port number is kept, because an HttpListener prefix needs an explicit port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            m_http.Prefixes.Add(Url);
            m_http.Start();
            // A background thread, so a serve loop that is still blocked in GetContext does not
            // keep the test process alive.
            new Thread(serve) { IsBackground = true }.Start();

            string here = AppDomain.CurrentDomain.BaseDirectory;
            Settings.Default.ScriptInstallPath = Path.Combine(here, "install.sh");
            Settings.Default.ScriptUpgradePath = Path.Combine(here, "upgrade.sh");
            Settings.Default.ScriptUninstallPath = Path.Combine(here, "uninstall.sh");
            // Points into Root, so a download lands in the folder that Dispose deletes.
            Settings.Default.LocalSaveFile = Path.Combine(Root, "download.apk");
        }

        /// <summary>
        /// Writes a manifest holding only the package name, version code and version name into
        /// Root/v{code}, then has aapt package it against the framework resources. For example,
        /// Apk(2, "2.0") gives Root/player-2.0.apk, which the server offers as /player-2.0.apk. The
        /// fixture fails if aapt left no file; its exit code is not read.
        /// </summary>
        private string Apk(int code, string name)
        {
            string dir = Path.Combine(Root, "v" + code);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "AndroidManifest.xml"), "<manifest xmlns:android=\"http://schemas.android.com/apk/res/android\" package=\""
                + Package + "\" android:versionCode=\"" + code + "\" android:versionName=\"" + name + "\" />");
            string apk = Path.Combine(Root, "player-" + name + ".apk");
            Process aapt = Process.Start(new ProcessStartInfo("aapt", "package -M " + dir + "/AndroidManifest.xml -I /usr/share/android-framework-res/framework-res.apk -F " + apk) { UseShellExecute = false });
            aapt.WaitForExit();
            Assert.True(File.Exists(apk), "aapt built no APK");
            return apk;
        }

        /// <summary>
        /// Answers one request at a time by mapping the URL path onto Root, so /notes.apk reads
        /// Root/notes.apk. A missing or empty file gets 404 with an empty body. The loop returns
        /// when GetContext throws, which happens once Dispose closes the listener.
        /// </summary>
        private void serve()
        {
            while (m_http.IsListening)
            {
                HttpListenerContext context;
                try { context = m_http.GetContext(); } catch (Exception) { return; }
                string file = Path.Combine(Root, context.Request.Url.AbsolutePath.TrimStart('/'));
                byte[] body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Each player's folder is named after its address, for example Root/127.0.0.2.
        /// </summary>
        public string Folder(IPAddress player) => Path.Combine(Root, player.ToString());

        /// <summary>Sets what the display has installed (none when version is null).</summary>
        public void SetInstalled(IPAddress player, int code = 0, string version = null)
        {
            // Writes one tab-separated line of package, code and version, or an empty file when
            // version is null. SetInstalled(Hall, 1, "1.0") writes the package name, 1 and 1.0.
            File.WriteAllText(Path.Combine(Folder(player), "packages.txt"), version == null ? "" : Package + "\t" + code + "\t" + version + "\n");
        }

        /// <summary>The APK version the display reports in its Basic settings.</summary>
        public string ReportedVersion(IPAddress player)
        {
            BasicSettings settings = null;
            using (var done = new ManualResetEvent(false))
            {
                // The reply arrives on a callback, so the event turns it into a blocking call.
                // With no reply within 10 seconds, the test fails.
                Comms.CommsScreenConfigurationService.ReadBasicSettings(player, s => { settings = s; done.Set(); });
                Assert.True(done.WaitOne(10000), "no Basic settings");
            }
            // The null check covers a callback that delivered null settings.
            return settings?.ApkVers;
        }

        public void Dispose()
        {
            // Closed first, so the serve thread's GetContext throws and its loop ends.
            m_http.Close();
            Comms.StopAllComms();
            TestSupport.PlayerProcesses.Stop(m_players);
            // An IOException while deleting, such as one from a file still in use, is ignored so
            // that cleanup does not fail the run.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Test classes in the "displays" collection share one Displays instance, so the players and
    /// the HTTP server start once for all of them.
    /// </summary>
    [CollectionDefinition("displays")]
    public class DisplaysCollection : ICollectionFixture<Displays> { }
}
