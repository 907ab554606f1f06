using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Installer.Tests.Displays;
using Settings = Installer.Properties.Settings;

namespace Installer.Tests
{
    /// <summary>Each job of the Installer, through its own buttons, on the two display stand-ins.</summary>
    [Collection("displays")]
    public class JobTests
    {
        private readonly Displays m_displays;

        public JobTests(Displays displays)
        {
            m_displays = displays;
        }

        /// <summary>
        /// Checks the three boxes that loading an APK fills: package name, version code and version
        /// name, all compared as strings.
        /// </summary>
        private void AssertShown(InstallerHost host, string code, string version)
        {
            Assert.Equal(Package, host.Get<TextBox>("textBoxPackageName").Text);
            Assert.Equal(code, host.Get<TextBox>("textBoxRevCode").Text);
            Assert.Equal(version, host.Get<TextBox>("textBoxApkNew").Text);
        }

        [Fact]
        public void LoadApk_FromLocalFile_ShowsNameAndVersions()
        {
            using (var host = new InstallerHost())
            {
                host.LoadLocal(m_displays.ApkV2);
                AssertShown(host, "2", "2.0");
                // Loading a local file also records its path as LastLocalFile.
                Assert.Equal(m_displays.ApkV2, Settings.Default.LastLocalFile);
            }
        }

        [Fact]
        public void LoadApk_OverHttp_ShowsNameAndVersions_AndAFileThatIsNoApkGivesTheMessage()
        {
            using (var host = new InstallerHost())
            {
                var source = host.Get<ComboBox>("comboBoxAPKPath");
                // The HTTP source takes its URL from Settings.Default.ApkUrl, here pointed at the
                // fixture's server.
                Settings.Default.ApkUrl = m_displays.Url + "player-1.0.apk";
                source.Text = "HTTP";
                host.Installer.buttonBrowseApk.PerformClick();
                AssertShown(host, "1", "1.0");
                // A download is loaded from LocalSaveFile, not from its URL.
                Assert.Equal(Settings.Default.LocalSaveFile, host.Installer.InstallPath);

                Settings.Default.ApkUrl = m_displays.Url + "notes.apk";
                // Assigning HTTP while the box already shows HTTP would not change its text, so it
                // goes through Local first.
                source.Text = "Local";
                source.Text = "HTTP";
                host.Installer.buttonBrowseApk.PerformClick();
                // The error is posted to the output, so it appears only after Settle has pumped
                // messages.
                host.Settle();
                Assert.Contains("ERROR - Downloaded file is not a valid APK or not an APK at all!", host.Output);
            }
        }

        [Fact]
        public void Install_OnTheSelectedDisplays_ShowsTheOutputColoured_AndTheyReportTheVersion()
        {
            // With no version given, each display starts with an empty package list, so a plain
            // install can succeed.
            m_displays.SetInstalled(Lobby);
            m_displays.SetInstalled(Hall);
            using (var host = new InstallerHost(Lobby, Hall))
            {
                host.LoadLocal(m_displays.ApkV1);
                host.Installer.buttonInstall.PerformClick();
                host.Settle();
                // ColourOf reads only the first occurrence of each text, so a line printed several
                // times is checked once.
                Assert.Equal(Color.Red, host.ColourOf("daemon started successfully"));
                foreach (IPAddress ip in new[] { Lobby, Hall })
                {
                    Assert.Equal(Color.Black, host.ColourOf("connected to " + ip + ":5555"));
                    Assert.Equal(Color.Green, host.ColourOf("-- Finished processing for " + ip));
                    Assert.Equal(Color.Black, host.ColourOf("Install done on " + ip));
                    Assert.Equal(Color.Blue, host.ColourOf("*Finished processing for " + ip));
                    // The version is asked over the comms, so this shows that the install reached
                    // the display and not only that the output claimed it.
                    Assert.Equal("1.0", m_displays.ReportedVersion(ip));
                }
            }
        }

        [Fact]
        public void Upgrade_TheSelectedDisplay_ReportsTheNewVersion_AndInstallOverItFails()
        {
            // Both displays already hold version 1. Install over it must fail, only Upgrade can
            // replace it on Hall, and Lobby, which is not selected, must keep 1.0.
            m_displays.SetInstalled(Lobby, 1, "1.0");
            m_displays.SetInstalled(Hall, 1, "1.0");
            using (var host = new InstallerHost(Hall))
            {
                host.LoadLocal(m_displays.ApkV2);
                host.Installer.buttonInstall.PerformClick();
                host.Settle();
                // The failed install shows the reason from the device and a FAILED line for the
                // display.
                Assert.Contains("INSTALL_FAILED_ALREADY_EXISTS", host.Output);
                Assert.Contains("Install FAILED on " + Hall, host.Output);

                // Upgrade reuses the APK loaded above; nothing is loaded again between the two
                // clicks.
                host.Installer.buttonUpgrade.PerformClick();
                host.Settle();
                Assert.Contains("Upgrade done on " + Hall, host.Output);
                Assert.Equal("2.0", m_displays.ReportedVersion(Hall));
                // Lobby was not selected, so it still reports 1.0.
                Assert.Equal("1.0", m_displays.ReportedVersion(Lobby));
            }
        }

        [Fact]
        public void Uninstall_RemovesThePackageLoaded_FromTheSelectedDisplays()
        {
            m_displays.SetInstalled(Lobby, 1, "1.0");
            m_displays.SetInstalled(Hall, 1, "1.0");
            using (var host = new InstallerHost(Lobby, Hall))
            {
                // Uninstall takes the package name from the loaded APK, so v1 is loaded even
                // though no file is pushed.
                host.LoadLocal(m_displays.ApkV1);
                host.Installer.buttonUninstall.PerformClick();
                host.Settle();
                foreach (IPAddress ip in new[] { Lobby, Hall })
                {
                    Assert.Contains("Uninstall done on " + ip, host.Output);
                    // After uninstall each display reports Player-1.0 rather than the 1.0 its
                    // removed package had.
                    Assert.Equal("Player-1.0", m_displays.ReportedVersion(ip));
                }
            }
        }

        [Fact]
        public void Actions_RefuseADisplayThatDoesNotAnswerThePing_AndAMissingScript()
        {
            // ping is switched off in the private network namespace only (tests/run); never on this machine's own
            Assert.True(NetworkInterface.GetAllNetworkInterfaces().All(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback), "needs the private network namespace (tests/run)");
            // Writing 1 to this kernel switch makes the host ignore every ICMP echo request, so
            // the Installer's reachability check fails for Hall.
            const string icmp = "/proc/sys/net/ipv4/icmp_echo_ignore_all";
            using (var host = new InstallerHost(Hall))
            {
                host.LoadLocal(m_displays.ApkV1);
                File.WriteAllText(icmp, "1");
                try
                {
                    // The click should stop at the ping check, before any display is connected.
                    host.Installer.buttonInstall.PerformClick();
                }
                finally
                {
                    // Restored in finally, so a click that throws still leaves ping answered for
                    // the tests that follow.
                    File.WriteAllText(icmp, "0");
                }
                Assert.Contains(Hall + " is not reachable! Please remove from the list.", host.Output);
                // The absence of any "connected" line shows that no connection was attempted.
                Assert.DoesNotContain("connected", host.Output);

                string script = Settings.Default.ScriptUpgradePath;
                // A path that does not exist, so Upgrade must stop with the settings message
                // before it connects.
                Settings.Default.ScriptUpgradePath = script + ".missing";
                try
                {
                    host.Installer.buttonUpgrade.PerformClick();
                }
                finally
                {
                    Settings.Default.ScriptUpgradePath = script;
                }
                Assert.Contains("Upgrade Script path is not valid. Please update your settings.", host.Output);
                Assert.DoesNotContain("connected", host.Output);
            }
        }

        [Fact]
        public void Options_AreSaved()
        {
            using (var host = new InstallerHost())
            {
                // The options dialog is neither a file dialog nor a message box, so the host's
                // timer passes it to OnDialog. OnDialog fills two text boxes by name and clicks
                // OK.
                host.OnDialog = form =>
                {
                    InstallerHost.All(form).OfType<TextBox>().First(t => t.Name == "ApkUrl").Text = "http://127.0.0.1/saved.apk";
                    InstallerHost.All(form).OfType<TextBox>().First(t => t.Name == "UserName").Text = "installer";
                    InstallerHost.All(form).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                };
                host.Get<Button>("buttonSettings").PerformClick();
                // Reload rereads the stored settings, so the assertions see what was saved rather
                // than values held only in memory.
                Settings.Default.Reload();
                Assert.Equal("http://127.0.0.1/saved.apk", Settings.Default.ApkUrl);
                Assert.Equal("installer", Settings.Default.UserName);
                Assert.Contains("Installer options saved.", host.Output);
            }
        }

        [Fact]
        public void BandwidthGraph_DrawsTheTrafficOfTheNetworkCard()
        {
            using (var host = new InstallerHost())
            {
                var graph = host.Get<LibBandwidth.GraphControl>("m_graphControl");
                // A loopback connection makes traffic without any outside network.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                using (var client = new TcpClient())
                {
                    client.Connect((IPEndPoint)listener.LocalEndpoint);
                    using (Socket server = listener.AcceptSocket())
                    {
                        var watch = Stopwatch.StartNew();
                        byte[] chunk = new byte[65536];
                        // About 2.5 s of 64 KiB writes, each followed by a read so the sender does
                        // not stall. DoEvents lets the form handle its messages, so the graph can
                        // update while traffic flows.
                        while (watch.ElapsedMilliseconds < 2500)
                        {
                            client.GetStream().Write(chunk, 0, chunk.Length);
                            server.Receive(chunk);
                            Application.DoEvents();
                        }
                    }
                }
                listener.Stop();
                graph.Location = Point.Empty;
                using (var bitmap = new Bitmap(graph.Width, graph.Height))
                {
                    graph.DrawToBitmap(bitmap, new Rectangle(Point.Empty, graph.Size));
                    // Counts pixels exactly equal to DotColor. For a graph 200 pixels wide,
                    // columns 100 to 199 are scanned, minus the bottom 4 rows.
                    int dots = 0;
                    // the newest values at the right (the current rate is written at the left), above the zero line
                    for (int x = bitmap.Width / 2; x < bitmap.Width; x++)
                        for (int y = 0; y < bitmap.Height - 4; y++)
                            if (bitmap.GetPixel(x, y).ToArgb() == graph.DotColor.ToArgb()) dots++;
                    // A single matching dot is enough to show that the traffic was drawn.
                    Assert.True(dots > 0, "no traffic drawn");
                }
            }
        }
    }
}
