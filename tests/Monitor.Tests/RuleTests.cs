/*
 * Tests the rules behind the monitor's view. It checks which colour a log line gets and how a
 * changed colour survives a save, and which live lines are kept and which are shown under the
 * text, screen and pause controls. It also checks which level name each log packet level gets. A
 * new run of the program is imitated by replacing the settings' static instance.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using MonitorApp;
using MonitorApp.Utils;
using Xunit;
using static MonitorTests.Ui;

namespace MonitorTests
{
    /// <summary>The rules the monitor's view rests on: level colours, the live filters, the log packets' level names.</summary>
    public class RuleTests
    {
        [Fact]
        public void LevelColours_TheFirstLevelWordOfALineWins_LocalHasItsOwn_AndAChangedColourIsKept()
        {
            Color info = (Color)Setting("InfoColor"), debug = (Color)Setting("DebugColor"), error = (Color)Setting("ErrorColor");
            // INFO appears before ERROR in this line, so Info's colour is expected; the next line
            // has them the other way round.
            Assert.Equal(info, Filtering.GetLogLevelColor("10/12/2026 10:00:00 INFO  link ERROR recovered"));
            Assert.Equal(error, Filtering.GetLogLevelColor("10/12/2026 10:00:00 ERROR no INFO"));
            Assert.Equal((Color)Setting("WarningColor"), Filtering.GetLogLevelColor("WARNING"));
            Assert.Equal((Color)Setting("FatalColor"), Filtering.GetLogLevelColor("FATAL - Failed"));
            // A line starting with LOCAL is purple even though a level word follows it.
            Assert.Equal(Color.Purple, Filtering.GetLogLevelColor("LOCAL INFO Start retrieving"));
            // A line with no level word falls back to the Debug colour.
            Assert.Equal(debug, Filtering.GetLogLevelColor("10/12/2026 10:00:00 "));

            Filtering.SetLogLevelColor("ERROR", Color.Orange);
            // Setting a colour for ALL leaves the Info colour as it was, as the assert two lines
            // down shows.
            Filtering.SetLogLevelColor("ALL", Color.Pink);
            Assert.Equal(Color.Orange, Filtering.GetLogLevelColor("x ERROR y"));
            Assert.Equal(info, Filtering.GetLogLevelColor("INFO"));
            // The Error colour is put back because the settings are shared with the tests that run
            // after.
            Filtering.SetLogLevelColor("ERROR", error);
        }

        /// <summary>A new run of MonitorApp: its settings read afresh from the saved file.</summary>
        private static void NewRun()
        {
            Type settings = typeof(FormMain).Assembly.GetType("MonitorApp.Properties.Settings");
            // Replacing the private static defaultInstance with a new Settings object makes the
            // next read load from the saved file, as a fresh process would.
            settings.GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Activator.CreateInstance(settings));
        }

        [Fact]
        public void AColourChangedInARun_SavedOnClose_KeepsTheSettingsThatRunDidNotRead()
        {
            // a new user: no saved settings (Mono keeps them in LocalApplicationData/COMPANY/ASSEMBLY_EVIDENCE/user.config)
            foreach (string company in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
                foreach (string saved in Directory.GetDirectories(company, typeof(RuleTests).Assembly.GetName().Name + "_*"))
                    File.Delete(Path.Combine(saved, "user.config"));
            // With every user.config of this assembly deleted and a new instance, the run starts
            // from no saved settings.
            NewRun();
            using (var window = new Window())
            {
                Filtering.SetLogLevelColor("DEBUG", Color.Blue);
            }
            // The window has closed, so this new instance reads back whatever that close saved.
            NewRun();

            // Blue is the one change made in the run; the other two expected values were never set
            // there, so the save must not lose them.
            Assert.Equal(new object[] { Color.Blue, Color.Green, Color.FromArgb(192, 192, 255) },
                         new[] { Setting("DebugColor"), Setting("InfoColor"), Setting("Highlight") });
        }

        [Fact]
        public void LiveLines_AreAllKept_ShownOnlyWhenPassingTextAndScreenFilters_ScreensLearntOnce_NothingWhilePaused()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                var sync = new UISyncMonitor(form);
                form.TextBoxFilter.Text = "door";
                sync.MonitorUpdateStatus("127.0.0.4", "INFO  door open");
                sync.MonitorUpdateStatus("127.0.0.4", "INFO  window open");
                sync.MonitorUpdateStatus("127.0.0.5", "INFO  door closed");
                // The LOCAL text's leading and trailing newlines are dropped, leaving one line in
                // the view.
                sync.MonitorUpdateStatus("LOCAL", "\nINFO door transfer\n\n");
                // All four lines are kept, the window line too, even though the door filter hides
                // it from the view.
                Until(() => form.AllLines.Count == 4, "four lines");
                string view = form.richTextBoxInfo.Text;
                Assert.Contains("127.0.0.4 INFO  door open\n", view);
                Assert.Contains("127.0.0.5 INFO  door closed\n", view);
                Assert.Contains("LOCAL INFO door transfer\n", view);
                Assert.DoesNotContain("window", view);
                Assert.Equal(new[] { "127.0.0.4", "127.0.0.5" }, form.IpAddresses);
                Assert.Equal(new[] { "127.0.0.4", "127.0.0.5", "ALL" }, form.comboBoxIPFilter.Items.Cast<string>());

                form.comboBoxIPFilter.SelectedItem = "127.0.0.5";
                sync.MonitorUpdateStatus("127.0.0.4", "INFO  door again");
                sync.MonitorUpdateStatus("127.0.0.5", "INFO  door at the hall");
                // Both new lines are kept, but only the selected screen's line is shown.
                Until(() => form.AllLines.Count == 6, "six lines");
                Assert.Contains("door at the hall", form.richTextBoxInfo.Text);
                Assert.DoesNotContain("door again", form.richTextBoxInfo.Text);
                Assert.Equal(2, form.IpAddresses.Count);

                form.IsPaused = true;
                // While paused a line is not even kept: the count stays at six after 300 ms of
                // pumping.
                sync.MonitorUpdateStatus("127.0.0.5", "INFO  door while paused");
                Pump(300);
                Assert.Equal(6, form.AllLines.Count);
            }
        }

        [Fact]
        public void LogPackets_GetTheirLevelNames_OthersTheDateOnly_ABrokenOneALocalException()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                // Level 99 has no name of its own and is expected to read as DEBUG; the names
                // carry padding, so INFO is followed by two spaces.
                var levels = new[] { (18, "DEBUG "), (19, "INFO  "), (27, "WARNING "), (20, "ERROR "), (21, "FATAL "), (99, "DEBUG ") };
                foreach (var (level, _) in levels) Log(form, "127.0.0.4", (byte)level, "text" + level);
                // By the layout Ui.LogPacket builds, this packet declares 50 bytes of text but
                // carries one, and the next one does not start with 17.
                form.SinkMessage(IPAddress.Parse("127.0.0.4"), new byte[] { 17, 19, 50, 65 }, 4);
                form.SinkMessage(IPAddress.Parse("127.0.0.4"), new byte[] { 21, 19, 0 }, 3);
                Until(() => form.AllLines.Count == 8, "eight lines");
                foreach (var (level, name) in levels) Assert.Contains(form.AllLines, l => l.EndsWith(" " + name + "text" + level + "\n"));
                Assert.Contains(form.AllLines, l => l.StartsWith("127.0.0.4 LOCAL - Local Exception: "));
                // One line holds nothing but the sender's address and a date and time.
                Assert.Contains(form.AllLines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^127\.0\.0\.4 \d\d/\d\d/\d{4} \d\d:\d\d:\d\d\n$"));
            }
        }
    }
}
