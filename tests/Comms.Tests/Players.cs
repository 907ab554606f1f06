using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using LibCommon;
using LibComms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Comms.Tests
{
    /// <summary>
    /// Two display stand-ins (stubs/Player, run by Mono) on 127.0.0.2 and 127.0.0.3, and the suite's comms
    /// started as the Controller starts them (Comms.StartAllComms) on 127.0.0.1. Needs the private network
    /// namespace (tests/run).
    /// </summary>
    public sealed class Players : IDisposable
    {
        public static readonly IPAddress Lobby = IPAddress.Parse("127.0.0.2"), Hall = IPAddress.Parse("127.0.0.3");
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each fixture gets a fresh folder
        /// with a path-friendly name.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "players-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This is handed to StartAllComms, so every report the comms make lands here; tests clear
        /// it and wait on it.
        /// </summary>
        public readonly Recorder Sync = new Recorder();
        /// <summary>
        /// These are kept only so that Dispose can kill every player it started.
        /// </summary>
        private readonly List<Process> m_processes = new List<Process>();

        /// <summary>
        /// The players are started before the comms, and each Start returns only once its player
        /// says it is ready, so the comms never come up before a display is listening. Lobby
        /// reports revision 1 and two bulletin-board areas; Hall reports revision 2 and none.
        /// </summary>
        public Players()
        {
            m_processes.Add(TestSupport.PlayerProcesses.Start(Lobby, "Lobby 1920 1080 1", Folder(Lobby), "News=0,0,640,360 Ads=640,0,640,360"));
            m_processes.Add(TestSupport.PlayerProcesses.Start(Hall, "Hall 1280 720 2", Folder(Hall)));
            // The local address must be set before StartAllComms so the comms come up on
            // 127.0.0.1.
            LibComms.Comms.SetMyIPAddressString("127.0.0.1");
            LibComms.Comms.StartAllComms(Sync);
        }

        /// <summary>
        /// Each player keeps its files in a subfolder named after its address, for example
        /// Root/127.0.0.3.
        /// </summary>
        public string Folder(IPAddress player) => Path.Combine(Root, player.ToString());

        public void Dispose()
        {
            // Comms stop first so nothing is still talking to a player while it is killed.
            LibComms.Comms.StopAllComms();
            TestSupport.PlayerProcesses.Stop(m_processes);
            // An IOException, for example a file still held open, leaves the folder behind instead
            // of failing the run.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        /// <summary>Waits for an asynchronous call's callback.</summary>
        public static T Await<T>(Action<Action<T>> call, int ms = 10000)
        {
            // The result is written on whatever thread runs the callback and read here only after
            // the event has been signalled.
            T result = default(T);
            using (var done = new ManualResetEvent(false))
            {
                // The callback stores its argument and then releases the wait; calls that finish
                // synchronously signal the event before WaitOne is reached.
                call(r => { result = r; done.Set(); });
                // If no callback arrives within ms milliseconds (10 s by default), the test fails
                // with "no callback".
                Assert.True(done.WaitOne(ms), "no callback");
            }
            return result;
        }
    }

    /// <summary>
    /// xUnit builds one Players for every test class marked [Collection("players")], so all of them
    /// share the same two players and the same comms.
    /// </summary>
    [CollectionDefinition("players")]
    public class PlayersCollection : ICollectionFixture<Players> { }

    /// <summary>Records what the comms report to their host window.</summary>
    public sealed class Recorder : IUISync, IMessageSink
    {
        private readonly List<object[]> m_calls = new List<object[]>();

        private void add(string member, params object[] args)
        {
            lock (m_calls) m_calls.Add(new object[] { member }.Concat(args.Select(a => a is IPAddress ? a.ToString() : a)).ToArray());
        }

        /// <summary>
        /// Tests clear between steps so that a call from an earlier step cannot satisfy a later
        /// Wait.
        /// </summary>
        public void Clear() { lock (m_calls) m_calls.Clear(); }

        /// <summary>Waits until a call of the member whose arguments match has been recorded, and returns its arguments.</summary>
        public object[] Wait(string member, Func<object[], bool> match, int ms = 10000)
        {
            // This polls every 20 ms instead of being signalled, because add has no waiter to
            // wake.
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < ms)
            {
                lock (m_calls)
                {
                    // The earliest matching call in recording order wins. The match function sees
                    // the arguments without the member name.
                    object[] call = m_calls.FirstOrDefault(c => (string)c[0] == member && match(c.Skip(1).ToArray()));
                    if (call != null) return call.Skip(1).ToArray();
                }
                Thread.Sleep(20);
            }
            // On timeout, the message lists the arguments of every recorded call of that member,
            // which shows what did arrive instead.
            lock (m_calls) throw new TimeoutException("no " + member + "; got: " + string.Join(" | ", m_calls.Where(c => (string)c[0] == member).Select(c => string.Join(" ", c.Skip(1)))));
        }

        /// <summary>
        /// The first argument must equal ip. A null value accepts any second argument; otherwise
        /// value.Equals is used, so a boxed value must have the recorded type (true matches a bool,
        /// not the string "True").
        /// </summary>
        public object[] Wait(string member, string ip, object value = null, int ms = 10000) =>
            Wait(member, a => (string)a[0] == ip && (value == null || value.Equals(a[1])), ms);

        public void SinkMessage(IPAddress source, byte[] data, int length) => add("SinkMessage", source, data);
        public void UpdateBBStatus(IPAddress address, string info) => add("UpdateBBStatus", address, info);
        /// <summary>
        /// This overload is recorded as "UpdateBBList" so a Wait can tell it apart from the string
        /// overload above.
        /// </summary>
        public void UpdateBBStatus(IPAddress address, List<BBClientInfo> clients) => add("UpdateBBList", address, clients);
        public void MainCleanAllVAvailable(TimeSpan cycleMins) => add("MainCleanAllVAvailable", cycleMins);
        public void MainSetAvailablility(IPAddress ipaddress, bool isAvailable) => add("MainSetAvailablility", ipaddress, isAvailable);
        public void MainLoadSelectedDesign() => add("MainLoadSelectedDesign");
        public void MainSelectDesign() => add("MainSelectDesign");
        public void MainSetDesignFileName(string fileName) => add("MainSetDesignFileName", fileName);
        /// <summary>
        /// Only the address and name are kept, so both MainAddNewDisplay overloads match the same
        /// Wait.
        /// </summary>
        public void MainAddNewDisplay(DisplayDescriptor newDescriptor) => add("MainAddNewDisplay", newDescriptor.Address, newDescriptor.Name);
        public void MainAddNewDisplay(IPAddress ipaddress, string name) => add("MainAddNewDisplay", ipaddress, name);
        public void MainCleeanAllStatus() => add("MainCleeanAllStatus");
        public void MainCleanAllMessages() => add("MainCleanAllMessages");
        public void MainSetMessageFromDisplay(string ipaddress, string message) => add("MainSetMessageFromDisplay", ipaddress, message);
        public void MainSetStatusFromDisplay(string ipaddress, string message) => add("MainSetStatusFromDisplay", ipaddress, message);
        public void MainSetUploading(string ipAddres, bool isUploading) => add("MainSetUploading", ipAddres, isUploading);
        public void MainSetApkGlobalVolBackVol(string IpAddress, string apkVers, string androidId, byte globalVolume, byte backgroundVolume) => add("MainSetApkGlobalVolBackVol", IpAddress, apkVers, androidId, globalVolume, backgroundVolume);
        public void MainSetBasicSettings(string ipAddress, BasicSettings settings) => add("MainSetBasicSettings", ipAddress, settings);
        public void MainSetDisplaySettings(string ipAddress, DisplaySettings settings) => add("MainSetDisplaySettings", ipAddress, settings);
        public void MainSetDisplayEventsChannelSettings(string ipAddress, EventsChannelSettings settings) => add("MainSetDisplayEventsChannelSettings", ipAddress, settings);
        public void MainSetWebDesignSettings(string ipAddress, WebPrivateSettings settings) => add("MainSetWebDesignSettings", ipAddress, settings);
        public void MainCloudFileSettings(string ipAddress, AWSCalendarSettings settings) => add("MainCloudFileSettings", ipAddress, settings);
        public void MainAWSCalendarSettings(string ipAddress, AWSCalendarSettings settings) => add("MainAWSCalendarSettings", ipAddress, settings);
        public void MainShareFolderSettings(string ipAddress, ShareFolderSettings settings) => add("MainShareFolderSettings", ipAddress, settings);
        public void MainAWSFolderSettings(string ipAddress, AWSFolderSettings settings) => add("MainAWSFolderSettings", ipAddress, settings);
        public void MainAWSFileSettings(string ipAddress, AWSFileSettings settings) => add("MainAWSFileSettings", ipAddress, settings);
        public void MainReportingSettingsHTTP(string ipAddress, ReportingSettingsHTTP settings) => add("MainReportingSettingsHTTP", ipAddress, settings);
        public void MainReportingSettingsSQS(string ipAddress, ReportingSettingsSQS settings) => add("MainReportingSettingsSQS", ipAddress, settings);
        public void MainSetWebLoggingSettings(string ipAddress, WebLoggingSettings settings) => add("MainSetWebLoggingSettings", ipAddress, settings);
        public void MainSetWiFiSettings(string ipAddress, ConfigWiFi settings) => add("MainSetWiFiSettings", ipAddress, settings);
        public void MonitorUpdateStatus(string ipAddress, string text) => add("MonitorUpdateStatus", ipAddress, text);
        /// <summary>
        /// An empty string fills the address slot so the ip-based Wait can match it with ip "". The
        /// image's size is recorded rather than the image.
        /// </summary>
        public void MonitorUpdateImage(Image image) => add("MonitorUpdateImage", "", image.Size);
        public void InstallerUpdateStatus(string data, Color color) => add("InstallerUpdateStatus", data, color);
    }
}
