/*
 * Exercises the controller's communication services end to end against two local players, Lobby
 * and Hall, supplied by the Players fixture of the 'players' collection. The services report back
 * through calls on a shared Recorder. A test starts a service, then blocks in Wait until a call
 * with the given name and arguments has been recorded, and checks those arguments or the files the
 * players wrote into their folders. Request-and-reply calls go through Await, which turns a
 * callback-taking method into a returned value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using LibCommon;
using LibComms;
using Xunit;
using static Comms.Tests.Players;
using static LibComms.Comms;

namespace Comms.Tests
{
    [Collection("players")]
    public class CommsTests
    {
        private readonly Players m_players;
        private readonly Recorder m_sync;

        public CommsTests(Players players)
        {
            m_players = players;
            m_sync = players.Sync;
            // xUnit makes one instance per test, so clearing here keeps callbacks from earlier
            // tests from matching this test's waits.
            m_sync.Clear();
        }

        /// <summary>
        /// Recorded calls carry the player address as text, so waits compare against this string
        /// form.
        /// </summary>
        private static string Ip(IPAddress a) => a.ToString();

        [Fact]
        public void Discovery_FindsBothPlayers_AndRefreshPushesTheirSettings()
        {
            // This is the multicast discovery request. Both players are expected to answer, and
            // each answer leads to the callbacks checked below.
            CommsMessagingService.SendMulticast(new byte[] { 4 }, 1);

            foreach (IPAddress player in new[] { Lobby, Hall })
            {
                // Index 1 of the returned arguments is the value that follows the address; the
                // display's alias must equal the name it was added under.
                m_sync.Wait("MainSetAvailablility", Ip(player), true);
                string name = (string)m_sync.Wait("MainAddNewDisplay", Ip(player))[1];
                var display = (DisplaySettings)m_sync.Wait("MainSetDisplaySettings", Ip(player))[1];
                Assert.Equal(name, display.Alias);
                m_sync.Wait("MainSetApkGlobalVolBackVol", Ip(player));
                // Each of these settings pushes must be recorded for each player; if one is
                // missing, its Wait finds no match.
                foreach (string push in new[] { "MainSetBasicSettings", "MainSetDisplayEventsChannelSettings", "MainSetWebDesignSettings",
                    "MainAWSCalendarSettings", "MainShareFolderSettings", "MainAWSFolderSettings", "MainAWSFileSettings",
                    "MainSetWebLoggingSettings", "MainReportingSettingsHTTP", "MainReportingSettingsSQS", "MainSetWiFiSettings" })
                {
                    m_sync.Wait(push, Ip(player));
                }
            }
            // These waits are satisfied by calls already recorded in the loop above. They are read
            // again to check Lobby's name and its two areas.
            Assert.Equal("Lobby", m_sync.Wait("MainAddNewDisplay", Ip(Lobby))[1]);
            var areas = ((DisplaySettings)m_sync.Wait("MainSetDisplaySettings", Ip(Lobby))[1]).CurrentClients;
            Assert.Equal(new[] { "News", "Ads" }, areas.Select(a => a.Name));
        }

        [Fact]
        public void StyleA_Settings_RoundTrip_WithSoundLevelAndDisplayName()
        {
            // Each Write or Read takes a callback. Await blocks until the callback delivers the
            // bool or the object that was read.
            var config = CommsScreenConfigurationService;

            var display = new DisplaySettings { DhcpEnabled = false, Address = Hall, Subnet = IPAddress.Parse("255.255.255.0"),
                Gateway = IPAddress.Loopback, Dns = IPAddress.Loopback, Alias = "Hall" };
            // Hall is switched to static addressing and read back. ScreenSize is not part of what
            // was written; it comes from the player, and Hall reports 1280x720.
            Assert.True(Await<bool>(cb => config.WriteDisplaySettings(Hall, display, cb)));
            var readDisplay = Await<DisplaySettings>(cb => config.ReadDisplaySettings(Hall, cb));
            Assert.False(readDisplay.DhcpEnabled);
            Assert.Equal(IPAddress.Parse("255.255.255.0"), readDisplay.Subnet);
            Assert.Equal(IPAddress.Loopback, readDisplay.Gateway);
            Assert.Equal("1280x720", readDisplay.ScreenSize);

            var factory = new FactorySettings(Hall) { Serial = "SN-4711", Mac = "02-11-22-33-44-55", Revision = 2 };
            Assert.True(Await<bool>(cb => config.WriteFactorySettings(Hall, factory, cb)));
            var readFactory = Await<FactorySettings>(cb => config.ReadFactorySettings(Hall, cb));
            Assert.Equal("SN-4711", readFactory.Serial);
            Assert.Equal("02-11-22-33-44-55", readFactory.Mac);

            Assert.True(Await<bool>(cb => config.WritePowerManagementSettings(Hall, new PowerManagementSettings { Timeout = 120 }, cb)));
            Assert.Equal(120, Await<PowerManagementSettings>(cb => config.ReadPowerManagementSettings(Hall, cb)).Timeout);

            // Channel 0 sets the global volume and channel 1 the background volume, as the basic
            // settings read back show: 30 and 20.
            Assert.True(Await<bool>(cb => config.WriteSoundLevel(Hall, 0, 30, cb)));
            Assert.True(Await<bool>(cb => config.WriteSoundLevel(Hall, 1, 20, cb)));
            var basic = Await<BasicSettings>(cb => config.ReadBasicSettings(Hall, cb));
            Assert.Equal(30, basic.GlobalVolume);
            Assert.Equal(20, basic.BackgroundVolume);

            Assert.True(Await<bool>(cb => config.WriteDisplayName(Hall, "Hall B", cb)));
            Assert.Equal("Hall B", Await<DisplaySettings>(cb => config.ReadDisplaySettings(Hall, cb)).Alias);
            // An empty display name is refused. The name is then set back to 'Hall' so later tests
            // still see the original alias.
            Assert.False(Await<bool>(cb => config.WriteDisplayName(Hall, "", cb)));
            Assert.True(Await<bool>(cb => config.WriteDisplayName(Hall, "Hall", cb)));
        }

        [Fact]
        public void StyleB_Settings_RoundTrip()
        {
            var config = CommsScreenConfigurationService;
            // Writes a settings object to Lobby and checks that the write succeeded, using the
            // type name to label a failure. It then compares the serialized bytes of the written
            // and read copies, so every field round-trips without per-field asserts.
            void roundTrip<T>(T written, Func<T, byte[]> bytes, Action<IPAddress, T, Action<bool>> write, Action<IPAddress, Action<T>> read)
            {
                Assert.True(Await<bool>(cb => write(Lobby, written, cb)), typeof(T).Name);
                // Comparing ToBytes output means the settings types need no Equals.
                Assert.Equal(bytes(written), bytes(Await<T>(cb => read(Lobby, cb))));
            }

            roundTrip(new EventsChannelSettings { Enabled = true, Address = "10.1.2.3", Port = 5000 }, s => s.ToBytes(), config.WriteEventChannelSettings, config.ReadEventsChannelSettings);
            roundTrip(new WebPrivateSettings { Enabled = true, URL = "http://web", FileName = "a.html", UpdateMins = 5, SpecifyPortNumber = true, Port = 8080 }, s => s.ToBytes(), config.WriteWebLocalSettings, config.ReadPrivateWebSettings);
            roundTrip(new WebLoggingSettings { Enabled = true, URL = "logs", Port = 8282 }, s => s.ToBytes(), config.WriteWebLoggingSettings, config.ReadWebLoggingSettings);
            roundTrip(new ReportingSettingsHTTP { Enabled = true, URL = "report", Port = 81, Cycle = 7 }, s => s.ToBytes(), config.WriteHTTPReportingSettings, config.ReadHTTPReportingSettings);
            roundTrip(new ReportingSettingsSQS { Enabled = true, QueueName = "q", AWSKey = "k", AWSSecret = "s", AWSRegion = "eu", Cycle = 9 }, s => s.ToBytes(), config.WriteSQSReportingSettings, config.ReadSQSReportingSettings);
            roundTrip(new AWSCalendarSettings { Enabled = true, Region = "eu", FileKey = "cal.ics", UpdateMins = 3, AccessKey = "a", SecretKey = "b" }, s => s.ToBytes(), config.WriteAWSCalendarSettings, config.readAWSCalendarSettings);
            roundTrip(new ShareFolderSettings { Enabled = true, ServerNameIp = "srv", ShareName = "sh", MediaFolderName = "m", UserName = "u", UserPassword = "p", UpdateMins = 4, ImagePlayTime = 5, ImageTransitionTime = 1, ImageTransitionType = "fade" }, s => s.ToBytes(), config.WriteShareFolderSettings, config.ReadShareFolderSettings);
            roundTrip(new AWSFileSettings { Enabled = true, Region = "eu", FileKey = "f.mp4", UpdateMins = 6, AccessKey = "a", SecretKey = "b" }, s => s.ToBytes(), config.WriteAWSFileSettings, config.readAWSFileSettings);
            roundTrip(new AWSFolderSettings { Enabled = true, Region = "eu", FolderKey = "dir", UpdateMins = 8, AccessKey = "a", SecretKey = "b", ImagePlayTime = 5, ImageTransitionTime = 1, ImageTransitionType = "slide" }, s => s.ToBytes(), config.WriteAWSFolderSettings, config.readAWSFolderSettings);
            // Writing a default-constructed object last checks that empty values round-trip, and
            // it leaves Lobby's logging settings at their defaults for later tests.
            roundTrip(new WebLoggingSettings(), s => s.ToBytes(), config.WriteWebLoggingSettings, config.ReadWebLoggingSettings);

            // WiFi settings travel as XML text, and a string that is not XML must be refused with
            // false.
            Assert.True(Await<bool>(cb => config.WriteWiFiSettings(Lobby, new ConfigWiFi(true, "WPA2", "lobby-net", "secret").ToXml(), cb)));
            Assert.Equal("lobby-net", Await<ConfigWiFi>(cb => config.ReadWiFiSettings(Lobby, cb)).SSID);
            Assert.False(Await<bool>(cb => config.WriteWiFiSettings(Lobby, "not xml", cb)));
        }

        [Fact]
        public void RemoteCommands_AreAcknowledged_AndAnUnansweredOneFails()
        {
            var nobody = new DisplayDescriptor(IPAddress.Parse("127.0.0.9"), "nobody");
            // The unanswered reboot is sent first, and its failure is awaited last with a longer
            // 12000 ms limit, because it is only reported after the command goes unanswered.
            CommsRemoteCommandService.ScreenReboot(nobody);
            CommsRemoteCommandService.ScreenReboot(new DisplayDescriptor(Lobby, "Lobby"));
            m_sync.Wait("MainSetStatusFromDisplay", Ip(Lobby), "Success - Remote command.");
            // Clearing after Lobby's success means the later Lobby wait, after ScreenReset, needs
            // a new acknowledgement instead of matching the reboot's.
            m_sync.Clear();
            CommsRemoteCommandService.ScreenRestart(new DisplayDescriptor(Hall, "Hall"));
            m_sync.Wait("MainSetStatusFromDisplay", Ip(Hall), "Success - Remote command.");
            CommsRemoteCommandService.ScreenReset(new DisplayDescriptor(Lobby, "Lobby"));
            m_sync.Wait("MainSetStatusFromDisplay", Ip(Lobby), "Success - Remote command.");
            m_sync.Wait("MainSetStatusFromDisplay", "127.0.0.9", "Failed - Remote command.", 12000);
        }

        /// <summary>
        /// Writes a 40x30 PNG and a design XML that refers to it by absolute path inside fileRef.
        /// </summary>
        private static string writeDesign(string folder)
        {
            string png = Path.Combine(folder, "a.png");
            using (var bmp = new Bitmap(40, 30)) bmp.Save(png, ImageFormat.Png);
            string design = Path.Combine(folder, "upload-design.xml");
            File.WriteAllText(design, "<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"800\" height=\"600\"><fileRef>" + png + "</fileRef></design>");
            return design;
        }

        [Fact]
        public void DesignUpload_ToBothPlayers_WithSizeLimitAndVerify()
        {
            string design = writeDesign(m_players.Root);
            var displays = new[] { new DisplayDescriptor(Lobby, "Lobby"), new DisplayDescriptor(Hall, "Hall") };
            // VerifyDesign returns the problems it finds; empty means the design and its
            // referenced image pass.
            Assert.Empty(CommsDownloadService.VerifyDesign(design));

            // Errors from the upload are joined and fed into the recorder under an empty address,
            // so the size-limit case below can wait for them.
            CommsDownloadService.DownloadContent(design, displays, errors => m_sync.MainSetMessageFromDisplay("", string.Join(";", errors)));
            foreach (var player in new[] { Lobby, Hall })
            {
                m_sync.Wait("MainSetStatusFromDisplay", Ip(player), "Transfer completed.");
                // The upload leaves upload-design.xml.zip in the current directory, and each
                // player must have stored a byte-identical copy as design.zip.
                Assert.Equal(File.ReadAllBytes(Path.Combine(Environment.CurrentDirectory, "upload-design.xml.zip")),
                             File.ReadAllBytes(Path.Combine(m_players.Folder(player), "design.zip")));
            }

            // The library's settings class is reached through reflection on its assembly, and its
            // indexer reads and writes a setting by name.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(LibComms.Comms).Assembly
                .GetType("LibComms.Properties.Settings").GetProperty("Default").GetValue(null);
            object limit = settings["MaxFileSizeInMb"];
            // A negative limit makes any file too big, which forces the size error. The old value
            // is restored in finally so later uploads are not refused.
            settings["MaxFileSizeInMb"] = -1;
            try
            {
                CommsDownloadService.DownloadContent(design, displays, errors => m_sync.MainSetMessageFromDisplay("", string.Join(";", errors)));
                Assert.Contains("bigger than the set limit", (string)m_sync.Wait("MainSetMessageFromDisplay", "")[1]);
            }
            finally
            {
                settings["MaxFileSizeInMb"] = limit;
            }
        }

        [Fact]
        public void RetrieveFile_LogAndConfig_AndScreenshot()
        {
            // Retrieving 'config' from Lobby is expected to return its design.zip, so known
            // contents are written there first.
            File.WriteAllBytes(Path.Combine(m_players.Folder(Lobby), "design.zip"), Encoding.ASCII.GetBytes("PK the design"));
            string config = Path.Combine(m_players.Root, "config.zip"), log = Path.Combine(m_players.Root, "hall.log");

            CommsDownloadService.RetrieveFile("config", config, new DisplayDescriptor(Lobby, "Lobby"), e => { });
            m_sync.Wait("MainSetStatusFromDisplay", Ip(Lobby), "Transfer completed.");
            Assert.Equal("PK the design", File.ReadAllText(config));

            CommsDownloadService.RetrieveFile("log", log, new DisplayDescriptor(Hall, "Hall"), e => { });
            m_sync.Wait("MainSetStatusFromDisplay", Ip(Hall), "Transfer completed.");
            // Hall's log holds a startup line from the player, so retrieving 'log' must bring that
            // text back.
            Assert.Contains("Player started: Hall", File.ReadAllText(log));

            // The screenshot result arrives as MonitorUpdateImage on the recorder. The predicate
            // accepts any such call, and the image must have Hall's 1280x720 size.
            CommsDownloadService.scheduleRetrieveImage(Path.Combine(m_players.Root, "hall.jpg"), Hall, m_sync);
            Assert.Equal(new Size(1280, 720), m_sync.Wait("MonitorUpdateImage", a => true, 15000)[1]);
        }

        [Fact]
        public void TextCommand_IsAcknowledged_AndAnUnknownOneRefused()
        {
            // An accepted command answers with an empty string, and an unknown one with the
            // literal refusal text.
            Assert.Equal("", CommsCommandService.SendData(Lobby, "AUDIO-IN true 127.0.0.1:5000"));
            Assert.Equal("Unknown command!", CommsCommandService.SendData(Lobby, "SELF-DESTRUCT now"));
        }

        [Fact]
        public void BulletinBoard_InfoList_Upload_Clear()
        {
            CommsBBCommsService.GetInfoList(Lobby);
            // These are the same two areas discovery reported for Lobby: News at X 0 and Ads at X
            // 640, each 640 wide and 360 high.
            var areas = (List<BBClientInfo>)m_sync.Wait("UpdateBBList", Ip(Lobby))[1];
            Assert.Equal("News 0 0 640 360|Ads 640 0 640 360", string.Join("|", areas.Select(a => $"{a.Name} {a.X} {a.Y} {a.Width} {a.Height}")));

            string media = Path.Combine(m_players.Root, "poster.png");
            // The file is 3000 bytes of a 0..255 pattern that wraps, so i = 256 gives 0 again. A
            // lost or reordered byte in the transfer shows up in the comparison.
            File.WriteAllBytes(media, Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray());
            CommsBBCommsService.UploadMedia("News", media, Lobby);
            m_sync.Wait("UpdateBBStatus", Ip(Lobby), "Transfer completed.");
            string area = Path.Combine(m_players.Folder(Lobby), "bb", "News");
            Assert.Equal(File.ReadAllBytes(media), File.ReadAllBytes(Path.Combine(area, "poster.png")));

            // Clearing removes the area's files but keeps its folder, which GetFiles then reads as
            // empty.
            CommsBBCommsService.ClearMedia("News", Lobby);
            m_sync.Wait("UpdateBBStatus", Ip(Lobby), "Success clearing media");
            Assert.Empty(Directory.GetFiles(area));

            CommsBBCommsService.ClearMedia("Nowhere", Lobby);
            m_sync.Wait("UpdateBBStatus", Ip(Lobby), "No area named Nowhere");

            // Cleared so that the earlier 'No area named Nowhere' status cannot satisfy the next
            // wait.
            m_sync.Clear();
            CommsBBCommsService.UploadMedia("Nowhere", media, Lobby);
            // An upload to an unknown area ends the uploading state and is refused, and no
            // completion may follow: the 100 ms wait must throw TimeoutException.
            m_sync.Wait("MainSetUploading", Ip(Lobby), false);
            m_sync.Wait("UpdateBBStatus", Ip(Lobby), "No area named Nowhere");
            Assert.Throws<TimeoutException>(() => m_sync.Wait("UpdateBBStatus", Ip(Lobby), "Transfer completed.", 100));
        }

        /// <summary>
        /// Waits for a SinkMessage from the given player whose bytes start with 17, whose second
        /// byte equals the expected level (19 unless told otherwise) and whose ASCII text contains
        /// the phrase. It returns the whole message as text.
        /// </summary>
        private string logLine(IPAddress from, string text, byte level = 19) =>
            Encoding.ASCII.GetString((byte[])m_sync.Wait("SinkMessage", a => (string)a[0] == Ip(from) &&
                ((byte[])a[1])[0] == 17 && ((byte[])a[1])[1] == level && Encoding.ASCII.GetString((byte[])a[1]).Contains(text))[1]);

        [Fact]
        public void Logging_ReceivesLogLines_AndSendsRequests()
        {
            // The recorder is a log sink only for this test; finally removes it so it stops
            // receiving log lines afterwards.
            CommsLoggingService.AddSink(m_sync);
            try
            {
                CommsLoggingService.SendWakeUpRequest("0.0.0.0");
                logLine(Lobby, "Awake: Lobby");
                logLine(Hall, "Awake: Hall");

                CommsLoggingService.SendLogLevelRequest(Ip(Hall), 18);
                // After the level is set to 18, Hall's confirmation comes at level 18, so logLine
                // is told to match that level instead of the default.
                logLine(Hall, "Log level = 18", 18);
                CommsLoggingService.SendNetworkPeriodRequest(Ip(Hall), "200");
                logLine(Hall, "NET received", 18);
                CommsLoggingService.SendHwarePeriodRequest(Ip(Hall), "300");
                logLine(Hall, "Hardware report period = 300 ms");
                CommsLoggingService.sendLogToFile(Ip(Hall), false);
                logLine(Hall, "Log to file = False");
                // With file logging off, the confirmation still reaches the sink but must not be
                // written to Hall's player.log.
                Assert.DoesNotContain("Log to file = False", File.ReadAllText(Path.Combine(m_players.Folder(Hall), "player.log")));
            }
            finally
            {
                // Puts Hall's periods back to 0 and its logging back to level 19 with file output,
                // even when an assertion above failed.
                CommsLoggingService.SendNetworkPeriodRequest(Ip(Hall), "0");
                CommsLoggingService.SendHwarePeriodRequest(Ip(Hall), "0");
                CommsLoggingService.SendLogLevelRequest(Ip(Hall), 19);
                CommsLoggingService.sendLogToFile(Ip(Hall), true);
                CommsLoggingService.RemoveSink(m_sync);
            }
        }

        [Fact]
        public void ValidationSettings_OfBothPlayers_AndScreenStore()
        {
            // One request covers both players, and the callback gets a dictionary keyed by
            // address.
            var settings = Await<Dictionary<IPAddress, DownloadConfigValidationSettings>>(cb =>
                CommsScreenConfigurationService.ReadConfigValidationSettings(new List<IPAddress> { Lobby, Hall }, cb));
            Assert.Equal("1920x1080 1Droid", $"{settings[Lobby].Width}x{settings[Lobby].Height} {settings[Lobby].RevisionString()}");
            Assert.Equal("1280x720 2Droid", $"{settings[Hall].Width}x{settings[Hall].Height} {settings[Hall].RevisionString()}");

            ScreenStore.SaveDisplayedScreens(new List<DisplayDescriptor> { new DisplayDescriptor(Lobby, "Lobby") { DesignFileName = "menu.xml" }, new DisplayDescriptor(Hall, "Hall") });
            Assert.Equal(new[] { "Lobby 127.0.0.2 menu.xml", "Hall 127.0.0.3 " },
                         ScreenStore.LoadScreens().Select(s => $"{s.Name} {s.Address} {s.DesignFileName}"));
        }
    }
}
