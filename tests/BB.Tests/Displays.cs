/*
 * Starts two player processes as a fixture shared by the displays collection. Each player stores
 * what it receives in its own folder under a fresh temporary Root, and the class also makes the
 * media files the tests drop. Dispose stops the players and deletes Root. The static helpers drive
 * Windows Forms by reflection on member names and pump messages while waiting. The assembly
 * attribute runs the tests one at a time, since they share these players, folders and static
 * state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LibUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BB.Tests
{
    /// <summary>
    /// Two display stand-ins (stubs/Player) with bulletin-board areas: Lobby on 127.0.0.2 (News, Ads) and Hall on
    /// 127.0.0.3 (News), and a folder of media. Needs the private network namespace (tests/run).
    /// </summary>
    public sealed class Displays : IDisposable
    {
        public static readonly IPAddress Lobby = IPAddress.Parse("127.0.0.2"), Hall = IPAddress.Parse("127.0.0.3");
        /// <summary>
        /// The GUID in N format makes a new root folder for each fixture.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "bb-" + Guid.NewGuid().ToString("N"));
        private readonly Process[] m_players;

        public Displays()
        {
            // The last argument lists each area as name=x,y,w,h; the tests read Ads=640,0,640,360
            // back as location 640,0 and size 640x360.
            m_players = new[]
            {
                TestSupport.PlayerProcesses.Start(Lobby, "Lobby 1920 1080 1", Path.Combine(Root, Lobby.ToString()), "News=0,0,640,360 Ads=640,0,640,360"),
                TestSupport.PlayerProcesses.Start(Hall, "Hall 1280 720 2", Path.Combine(Root, Hall.ToString()), "News=0,0,400,300"),
            };
        }

        /// <summary>A file of a display's area, as the display stored it.</summary>
        public string Stored(IPAddress display, string area, string file) => Path.Combine(Root, display.ToString(), "bb", area, file);

        /// <summary>
        /// Creates the media folder if needed and returns a path in it without creating the file,
        /// so a missing file can be named too.
        /// </summary>
        public string Media(string name) => Path.Combine(Directory.CreateDirectory(Path.Combine(Root, "media")).FullName, name);

        /// <summary>A picture of one colour with a white band, as a PNG file.</summary>
        public string Picture(string name, Color color)
        {
            using (var bitmap = new Bitmap(64, 48))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(color);
                    // The band covers rows 20 to 27, so pixel 2,2 keeps the chosen colour; saving
                    // again under the same name replaces the file.
                    g.FillRectangle(Brushes.White, 0, 20, 64, 8);
                }
                bitmap.Save(Media(name), ImageFormat.Png);
            }
            return Media(name);
        }

        /// <summary>An 8 s test video, 160x120 (ffmpeg).</summary>
        public string Video(string name)
        {
            string file = Media(name);
            // testsrc at 5 frames a second for 8 s gives 40 frames. -y overwrites an existing
            // file, and the call waits for the process to exit.
            Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -loglevel error -y -f lavfi -i testsrc=size=160x120:rate=5 -t 8 -pix_fmt yuv420p " + file) { UseShellExecute = false }).WaitForExit();
            return file;
        }

        /// <summary>A one-page PDF, 200x100 pt, a red rectangle on white in the middle of it.</summary>
        public string Pdf(string name)
        {
            string content = "1 0 0 rg 50 25 100 50 re f";
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 200 100] /Contents 4 0 R >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var xref = new StringBuilder("xref\n0 5\n0000000000 65535 f \n");
            for (int i = 0; i < objects.Length; i++)
            {
                // Each object's offset is the text length before the object is appended. ASCII
                // writing keeps characters equal to bytes, so the first object sits at offset 9,
                // after the 9-character header.
                xref.AppendFormat("{0:D10} 00000 n \n", pdf.Length);
                pdf.AppendFormat("{0} 0 obj\n{1}\nendobj\n", i + 1, objects[i]);
            }
            int start = pdf.Length;
            pdf.Append(xref).Append("trailer\n<< /Size 5 /Root 1 0 R >>\nstartxref\n" + start + "\n%%EOF\n");
            File.WriteAllText(Media(name), pdf.ToString(), Encoding.ASCII);
            return Media(name);
        }

        public void Dispose()
        {
            TestSupport.PlayerProcesses.Stop(m_players);
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        // ---- driving the windows as a user would ----

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>
        /// Finds an instance method of the runtime type by name, public or not, and invokes it;
        /// private methods declared only on a base class are not found.
        /// </summary>
        public static void Call(object owner, string method, params object[] args) =>
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);

        /// <summary>Files dropped on the picture area.</summary>
        public static void Drop(object target, params string[] files) =>
            Call(target, "pictureBoxArea_DragDrop", null, new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));

        /// <summary>Keeps the windows running until done says so.</summary>
        public static void Until(Func<bool> done, string what, int ms = 15000)
        {
            // Polls done every 20 ms, pumping the message queue between checks so form handlers
            // and timers can run. It fails once ms milliseconds pass.
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs an action that shows a message box; closes the box and returns its message.</summary>
        public static string Message(Action action)
        {
            string seen = null;
            // A Windows Forms timer ticks only while a message loop runs, such as the one behind a
            // shown box. It stops at the first ThemedMessageBox open, records its text and closes
            // it; if no box appears, the result is null.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ThemedMessageBox box)
                    {
                        timer.Stop();
                        seen = box.Message;
                        box.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return seen;
        }

        /// <summary>
        /// Returns false while either file is missing, so it can be polled before an upload lands.
        /// </summary>
        public static bool SameFile(string a, string b) => File.Exists(a) && File.Exists(b) && File.ReadAllBytes(a).SequenceEqual(File.ReadAllBytes(b));
    }

    /// <summary>
    /// Binds the fixture to the displays collection, so one Displays instance serves both BB test
    /// classes.
    /// </summary>
    [CollectionDefinition("displays")]
    public class DisplaysCollection : ICollectionFixture<Displays> { }
}
