/*
 * Checks two MonitorApp jobs that need no display screens. The rollover test sends three log
 * packets into a Window with MaxLines at 3, then expects them in an Info log file and no longer
 * held in memory. The tear-off test hosts a ControlMonitor on a plain form and presses, then
 * leaves it with the mouse. It then waits for MonitorApp's own log to report a start at the
 * cursor, and kills that process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibComms;
using MonitorApp;
using Xunit;
using static MonitorTests.Ui;

namespace MonitorTests
{
    /// <summary>Jobs that need no screen: the rollover of MonitorApp's log, the tear-off of the Monitor part as the Controller hosts it.</summary>
    public class LocalJobTests
    {
        [Fact]
        public void Rollover_AtMaxLines_WritesTheLinesToALogFileAndStartsAnew()
        {
            // MaxLines lives in the shared user settings, so three lines reach the limit here; the
            // finally block puts the larger value back for the tests that follow.
            Setting("MaxLines", 3);
            try
            {
                using (var window = new Window())
                {
                    FormMain form = window.Form;
                    foreach (string text in new[] { "one", "two", "three" }) Log(form, "127.0.0.4", 19, text);
                    // Until pumps the message loop, so the form's own handling of the rollover
                    // runs while the test waits for its report.
                    Until(() => form.richTextBoxInfo.Text.Contains("Succesefully saved log file"), "rollover");
                    string[] lines = File.ReadAllLines(Directory.GetFiles(Logs, "*-Info.log").Single());
                    // The last space-separated word of each saved line is the text that was sent,
                    // whatever prefix the line carries.
                    Assert.Equal(new[] { "one", "two", "three" }, lines.Select(l => l.Split(' ').Last()));
                    Assert.Empty(form.AllLines);
                }
            }
            finally
            {
                Setting("MaxLines", 20000);
            }
        }

        [Fact]
        public void TearOff_DraggingTheMonitorPartOut_StartsMonitorAppAtTheCursor()
        {
            if (Comms.CommsLoggingService == null) Comms.CommsLoggingService = new LoggingService();   // the Controller's comms
            string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "braneRix", "Logs", "MonitorApp.log");
            // Only text written after this length is searched, so a start line left by an earlier
            // run cannot satisfy the wait.
            long seen = File.Exists(log) ? new FileInfo(log).Length : 0;
            // the host's folder holds MonitorApp.exe; here the host is the test runner, so the setting names it in full
            object settings = typeof(global::Monitor.ControlMonitor).Assembly.GetType("Monitor.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("MonitorAppName").SetValue(settings, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MonitorApp.exe"));
            var host = new Form();
            var part = new global::Monitor.ControlMonitor();
            host.Controls.Add(part);
            host.Show();
            Cursor.Position = new Point(300, 200);
            // The expected start line is built from the position the cursor reports back, not from
            // the one requested.
            Point at = Cursor.Position;
            // The press comes before the leave, as in a drag out of the host; both handlers are
            // private and are reached by reflection.
            Call(part, "ControlMonitor_MouseDown", part, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Call(part, "ControlMonitor_MouseLeave", part, EventArgs.Empty);
            string placed = "Starting Monitor App with arguments: " + at.X + "," + at.Y;
            try
            {
                Until(() => File.Exists(log) && File.ReadAllText(log).Substring((int)seen).Contains(placed), "MonitorApp started at the cursor " + Application.ExecutablePath, 30000);
            }
            finally
            {
                // Process ids are the numeric folders under /proc, and each cmdline separates
                // arguments with NUL bytes; that is how the MonitorApp started with these
                // coordinates is found and killed.
                foreach (string dir in Directory.GetDirectories("/proc").Where(d => char.IsDigit(Path.GetFileName(d)[0])))
                {
                    string command = "";
                    try { command = File.ReadAllText(Path.Combine(dir, "cmdline")); } catch (IOException) { }
                    if (command.Contains("MonitorApp.exe\0" + at.X + "," + at.Y)) Process.GetProcessById(int.Parse(Path.GetFileName(dir))).Kill();
                }
                Assert.True(part.HandleControlEnd());
                host.Close();
            }
        }
    }
}
