/*
 * Drives the display settings page (ControlConfig) through its private handlers against the two
 * shared players and checks what reaches them. Each test builds a Host around the descriptors the
 * players report. It runs handlers by reflection and answers modal dialogs through Host.Dialogs.
 * Outcomes are read back from the players or waited for on the shared Recorder. Tests that change
 * a player or a global setting put the original back so that later tests in the shared fixture see
 * the same state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using Comms.Tests;
using LibCommon;
using LibComms;
using LibUtils;
using Xunit;
using static Comms.Tests.Players;
using static LibComms.Comms;

namespace Config.Tests
{
    /// <summary>The jobs of the display settings page, against the two display stand-ins.</summary>
    [Collection("players")]
    public class ConfigTests
    {
        /// <summary>
        /// This is the fixture shared by the whole "players" collection; only its Recorder is reset
        /// for each test.
        /// </summary>
        private readonly Players m_players;

        public ConfigTests(Players players)
        {
            m_players = players;
            players.Sync.Clear();
        }

        /// <summary>
        /// The page and the read-backs use the same configuration service instance that the comms
        /// expose.
        /// </summary>
        private static ScreenConfigurationService Service => CommsScreenConfigurationService;

        [Fact]
        public void ShowsTheSelectedDisplay_AndItsDesignPreview()
        {
            // This gives the descriptor as discovery would build it from Lobby's own reports.
            DisplayDescriptor lobby = Host.Read(Lobby);
            XmlDocument design = new XmlDocument();
            design.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"1920\" height=\"1080\" revision=\"1\" AppVersion=\"1.2\"/>");
            // The 150x90 preview goes into the design with ProcUtil.ExportToXML before the file is
            // saved. The later assert on pictureBoxDesign's size shows the page read the preview
            // back from the saved file.
            using (Bitmap preview = new Bitmap(150, 90)) ProcUtil.ExportToXML(design, preview);
            // The design is placed under Root so the fixture's Dispose deletes it.
            lobby.DesignFileName = Path.Combine(m_players.Root, "lobby-design.xml");
            design.Save(lobby.DesignFileName);

            using (Host host = new Host(m_players.Sync, lobby, Host.Read(Hall)))
            {
                ((ControllerEventHandler)host.Config).OnSelectionChanged(host.Grid.Rows[0]);
                // This lets the UI updates queued by the selection change run before the text
                // boxes are read.
                Application.DoEvents();
                string Text(string box) => host.Get<TextBox>(box).Text;
                Assert.Equal(new[] { "127.0.0.2", "Lobby", "1920x1080", OneDroid.DroidVersion(1), "Player-1.0", lobby.AndroidId.ToUpper() },
                    new[] { Text("textBoxIPAddress"), Text("textBoxDisplayName"), Text("textBoxScreenSize"), Text("textBoxVersion"), Text("textBoxApk"), Text("textBoxAndroidId") });
                Assert.Equal(lobby.MDisplaySettings.Subnet.ToString(), Text("textBoxSubnet"));
                // The info is width, " X ", height, two spaces, the version text, two spaces, then
                // "v" and the design's AppVersion ("1.2").
                Assert.Equal("1920 X 1080  " + OneDroid.DroidVersion(1) + "  v1.2", Text("textBoxDesignInfo"));
                Assert.Equal(new Size(150, 90), host.Get<PictureBox>("pictureBoxDesign").Image.Size);

                Host.Call(host.Config, "pictureBoxDesign_DoubleClick");
                // A 1 ms limit means the call must already be recorded when the handler returns.
                m_players.Sync.Wait("MainLoadSelectedDesign", a => true, 1);
            }
        }

        [Fact]
        public void Volumes_AndRename_AreWrittenToTheDisplay()
        {
            using (Host host = new Host(m_players.Sync, Host.Read(Hall)))
            {
                // This mimics a drag of the trackbar: mouse down, a value change, a scroll, then
                // the trackbar's own mouse-up handler, whose write is confirmed by Hall's "Succes!
                // " message.
                void slide(string bar, int value)
                {
                    TrackBar trackBar = host.Get<TrackBar>(bar);
                    MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                    Host.Call(host.Config, "trackbarCurrentPosition_MouseDown", mouse, trackBar);
                    trackBar.Value = value;
                    Host.Call(host.Config, "trackbarCurrentPosition_Scroll");
                    Host.Call(host.Config, bar + "_MouseUp", mouse, trackBar);
                    // Host.Wait keeps pumping UI messages because the write's callback runs on
                    // this thread.
                    Host.Wait(m_players.Sync, "MainSetMessageFromDisplay", "127.0.0.3", "Succes! ");
                    // Clearing here prevents the next slide's Wait from matching this slide's
                    // success message.
                    m_players.Sync.Clear();
                }
                slide("soundControlHGlobal", 30);
                slide("soundControlHBackground", 20);
                // Reading the volumes back from Hall proves that both writes landed (30 and 20).
                BasicSettings basic = Await<BasicSettings>(cb => Service.ReadBasicSettings(Hall, cb));
                Assert.Equal(new[] { 30, 20 }, new int[] { basic.GlobalVolume, basic.BackgroundVolume });

                TextBox name = host.Get<TextBox>("textBoxDisplayName");
                name.Text = "Hall B";
                // Pressing Return in the name box triggers the rename.
                Host.Call(host.Config, "textBoxDisplayName_KeyDown", new KeyEventArgs(Keys.Return));
                Host.Wait(m_players.Sync, "MainSetMessageFromDisplay", "127.0.0.3", "Succes! ");
                Assert.Equal("Hall B", Await<DisplaySettings>(cb => Service.ReadDisplaySettings(Hall, cb)).Alias);
                // The alias is put back to "Hall" so other tests that read Hall still get its
                // original name.
                Assert.True(Await<bool>(cb => Service.WriteDisplayName(Hall, "Hall", cb)));
            }
        }

        [Fact]
        public void PortScan_FindsBothDisplays_AndRefreshesThem()
        {
            // as in the Controller, where discovery has run before: refreshing is compiled, not slowing the 50 ms probes
            CommsScreenDiscoveryService.RefreshScreen(Hall);
            // The test waits for the refresh to finish reporting before clearing, so its late
            // calls cannot mix with the scan's.
            m_players.Sync.Wait("MainSetWiFiSettings", "127.0.0.3");
            m_players.Sync.Clear();
            using (Host host = new Host(m_players.Sync))
            {
                string log = null;
                // The runner is a modal dialog. The timer runs inside its loop, checks every 100
                // ms whether the title ends with "Scanning complete", then keeps the log and
                // cancels to close it.
                host.Dialogs.On<DiscoveryRunner>(runner =>
                {
                    Timer done = new Timer { Interval = 100 };
                    done.Tick += (s, e) =>
                    {
                        if (!runner.Text.EndsWith("Scanning complete")) return;
                        done.Dispose();
                        log = runner.richTextBoxOutStream.Text;
                        Host.Get<Button>(runner, "buttonCancel").PerformClick();
                    };
                    done.Start();
                });
                // This returns only after the runner has been closed, so the log is already set.
                Host.Call(host.Config, "menuDiscoverOneDroid_Click");

                Assert.True(CONFIG.USE_PORT_DISCOVERY);
                Assert.Contains("Found active 1droid device at: 127.0.0.2", log);
                Assert.Contains("Found active 1droid device at: 127.0.0.3", log);
                Assert.DoesNotContain("127.0.0.4", log);
                // Each display found has its settings read and reported. Lobby's alias shows the
                // reports came from the right player.
                Assert.Equal("Lobby", ((DisplaySettings)m_players.Sync.Wait("MainSetDisplaySettings", "127.0.0.2")[1]).Alias);
                m_players.Sync.Wait("MainSetDisplaySettings", "127.0.0.3");
            }
        }

        [Fact]
        public void MulticastOrPortScan_TakesEffect_AndIsKeptForTheNextSession()
        {
            using (Host host = new Host(m_players.Sync))
            {
                host.Get<RadioButton>("radioButtonUsePortScan").Checked = true;
                Assert.True(CONFIG.USE_PORT_DISCOVERY);
                Assert.True(host.Config.HandleControlEnd());
            }
            // The flag is forced false here, so seeing it true in the next Host proves the page
            // restored the port-scan choice that the first Host kept.
            CONFIG.USE_PORT_DISCOVERY = false;
            using (Host host = new Host(m_players.Sync))
            {
                Assert.True(CONFIG.USE_PORT_DISCOVERY);
                host.Get<RadioButton>("radioButtonUseMulticast").Checked = true;
                Assert.False(CONFIG.USE_PORT_DISCOVERY);
                // Multicast is selected and the control ended, like the first block, so the kept
                // choice is set back to multicast.
                host.Config.HandleControlEnd();
            }
        }

        [Fact]
        public void AdapterChoice_IsSaved_AndARestartOffered()
        {
            using (Host host = new Host(m_players.Sync))
            {
                // this private namespace has only loopback, which is not listed: one adapter as LoadAdapters lists it
                ComboBox adapters = host.Get<ComboBox>("comboBoxAdapter");
                // Only "Any IP Address" is listed here, because the namespace has only loopback,
                // which is not listed.
                Assert.Equal("Any IP Address", adapters.Items[adapters.Items.Count - 1]);
                // The address goes into the page's private list and its label into the combo box,
                // so selecting the new last item is meant to pick 127.0.0.9.
                host.Get<System.Collections.Generic.List<IPAddress>>("_ipAddresses").Add(IPAddress.Parse("127.0.0.9"));
                adapters.Items.Add("eth9 - 127.0.0.9");
                try
                {
                    adapters.SelectedIndex = adapters.Items.Count - 1;
                    // Selecting the item shows a message box, which Dialogs closes and keeps.
                    Assert.StartsWith("IP Address changed to: 127.0.0.9", host.Dialogs.Last);
                    // The stored setting is read by reflection, by type name, from LibComms'
                    // settings.
                    object settings = Type.GetType("LibComms.Properties.Settings, LibComms").GetProperty("Default").GetValue(null);
                    Assert.Equal("127.0.0.9", settings.GetType().GetProperty("MyIPAddress").GetValue(settings));
                }
                finally
                {
                    // This always puts back the suite's address so later tests still use
                    // 127.0.0.1.
                    SetMyIPAddressString("127.0.0.1");
                }
            }
        }

        [Fact]
        public void Intercom_TurnsTheDisplaysAudioOn_ThenReportsThatThereIsNoInputDevice()
        {
            CONST.AudioIpAddressOut = "127.0.0.1";
            CONST.AudioPortOut = 17000;
            CONST.SelectedCodec = "G.722 16kHz (64kbps)";
            using (Host host = new Host(m_players.Sync, Host.Read(Lobby), Host.Read(Hall)))
            {
                Button connect = host.Get<Button>("buttonAudioComms");
                connect.PerformClick();
                foreach (IPAddress player in new[] { Lobby, Hall })
                {
                    Assert.Contains("Audio in: 127.0.0.1:17000", File.ReadAllText(Path.Combine(m_players.Folder(player), "player.log")));
                    Assert.Contains(" Success turning ON: " + player + " ", host.Dialogs.Messages);
                }
                // Both displays are turned on first; then, with no input device on the test
                // machine, the page reports it and the button stays "Connect".
                Assert.Equal("Codec and input device not valid. Please run Audio Settings.", host.Dialogs.Last);
                Assert.Equal("Connect", connect.Text);
            }
        }
    }
}
