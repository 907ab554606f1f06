using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Controller.UI;
using LibComms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Controller.Tests
{
    /// <summary>
    /// Two display stand-ins (stubs/Player): Lobby on 127.0.0.2 (1920x1080, 1Droid) and Hall on 127.0.0.3 (1280x720,
    /// 2Droid); the Controller's window is opened and closed by each test as a user would. Needs the private network
    /// namespace (tests/run).
    /// </summary>
    public sealed class Players : IDisposable
    {
        /// <summary>
        /// Two distinct loopback addresses, apart from the Controller's own 127.0.0.1.
        /// </summary>
        public static readonly IPAddress Lobby = IPAddress.Parse("127.0.0.2"), Hall = IPAddress.Parse("127.0.0.3");
        /// <summary>
        /// A new folder per run, so files left by an earlier run are never read.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "controller-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> m_processes = new List<Process>();

        public Players()
        {
            // Started with name, width, height and revision, each with a folder of its own.
            m_processes.Add(TestSupport.PlayerProcesses.Start(Lobby, "Lobby 1920 1080 1", Folder(Lobby)));
            m_processes.Add(TestSupport.PlayerProcesses.Start(Hall, "Hall 1280 720 2", Folder(Hall)));
            // The Controller's own address, kept apart from the displays' addresses.
            Comms.SetMyIPAddressString("127.0.0.1");
        }

        public string Folder(IPAddress player) => Path.Combine(Root, player.ToString());

        /// <summary>A design of the given size and revision (no controls), as the Designer saves it.</summary>
        public string Design(string name, int width, int height, int revision)
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Root, "designs")).FullName, name);
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><design x=\"0\" y=\"0\" width=\"" + width + "\" height=\"" + height
                + "\" revision=\"" + revision + "\" AppVersion=\"1.0.0.0\"/>");
            return file;
        }

        public void Dispose()
        {
            // the displays' settings still being read when the last window closed time out one by one (up to 12 x 400 ms);
            // Mono's unload of the test domain hangs on a thread left waiting in such a read
            Thread.Sleep(6000);
            TestSupport.PlayerProcesses.Stop(m_processes);
            // The folder may still be in use while the players exit; it is then left behind rather
            // than failing the run.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("players")]
    public class PlayersCollection : ICollectionFixture<Players> { }

    /// <summary>Drives the Controller's window as a user would: its message loop, its controls, its modal dialogs.</summary>
    static class Ui
    {
        /// <summary>The Controller's window as Program.Main makes it, shown (comms started, saved displays listed).</summary>
        public static MainUI Open()
        {
            MainUI form = new MainUI();
            // Set as Program.Main would; Until also reads it to describe the grid when a wait
            // times out.
            MainUI.MainWin = form;
            form.Show();
            return form;
        }

        /// <summary>Opened, and both players listed available.</summary>
        public static MainUI OpenWithPlayers()
        {
            MainUI form = Open();
            // Rows exist only once a display is listed; "== true" treats a missing row as not yet
            // available.
            Until(() => Row(form, Players.Lobby)?.Availability == true && Row(form, Players.Hall)?.Availability == true, "both displays available");
            return form;
        }

        public static DisplayDescriptor Row(MainUI form, IPAddress address)
        {
            // Null when no row has that address.
            return (DisplayDescriptor)form.GetRowByIpAddress(address.ToString())?.Tag;
        }

        public static string Cell(MainUI form, IPAddress address, string column)
        {
            // Throws when there is no row for the address; callers rely on the row being there.
            return form.GetRowByIpAddress(address.ToString()).Cells[column].Value as string;
        }

        /// <summary>Selects the displays' rows as a click (and Ctrl+clicks) in the grid would.</summary>
        public static void Select(MainUI form, params IPAddress[] addresses)
        {
            // Cleared first, so only the given rows end up selected.
            form.DataGridViewDisplays.ClearSelection();
            foreach (IPAddress address in addresses)
            {
                DataGridViewRow row = form.GetRowByIpAddress(address.ToString());
                row.Selected = true;
                // Setting Selected raises no CellClick, so the handler the window listens to is
                // called for each row.
                Call(form, "DataGridViewDisplays_CellClick", form.DataGridViewDisplays, new DataGridViewCellEventArgs(0, row.Index));
            }
            Pump(100);
        }

        public static void Until(Func<bool> condition, string what, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                // The assertion throws out of the loop once time is up; the message lists the open
                // forms and each row's status and message.
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for: " + what + " [" + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? " visible" : "") + (f.Modal ? " modal" : ""))) + "] " + (MainUI.MainWin == null ? "" : string.Join("|", MainUI.MainWin.DataGridViewDisplays.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["StatusFromDisplay"].Value + "/" + r.Cells["MessageFromDisplay"].Value))));
                // The window's messages are handled while waiting, and the 20 ms sleep keeps the
                // loop from spinning.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            // A condition only time meets; the extra 1000 ms means the pump never fails on its own
            // deadline.
            Until(() => watch.ElapsedMilliseconds >= ms, "", ms + 1000);
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads private fields too; a wrong name throws NullReferenceException, since GetField
            // then gives null.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // An exact match on the argument types first; a null argument counts as object, so
            // that match can fail.
            MethodInfo found = owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a?.GetType() ?? typeof(object)).ToArray(), null)
                ?? owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == method);
            return found.Invoke(owner, args);
        }

        public static void Click(MainUI form, string button)
        {
            // PerformClick does nothing on a button that is hidden or disabled.
            Field<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The Controller's user setting of that name (read, or written when a value is given).</summary>
        public static object Setting(string name, object value = null)
        {
            Type type = typeof(MainUI).Assembly.GetType("Controller.Properties.Settings");
            var settings = (System.Configuration.ApplicationSettingsBase)type.GetProperty("Default").GetValue(null);
            // Null means read only, so a setting cannot be set to null through this.
            if (value != null) settings[name] = value;
            return settings[name];
        }

        public static string Texts(Control control)
        {
            // Every control's text, depth first, one per line.
            return control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(Texts));
        }

        public static T Get<T>(Control owner, string name) where T : Control
        {
            // Searches every descendant; First throws if none has the name.
            return (T)owner.Controls.Find(name, true).First();
        }

        /// <summary>Runs open() and waits until the dialogs are all answered; gives what they showed.</summary>
        public static List<string> Answer(Dialogs dialogs, Action open, int ms = 30000)
        {
            // The dialogs are disposed even when the wait times out, and disposing rethrows a
            // step's failure.
            using (dialogs)
            {
                open();
                Until(() => dialogs.Done, "dialogs answered", ms);
                return dialogs.Shown;
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open: each is handed to the first step left that takes it, in the dialog's own
    /// loop (not in the timer's tick: a Mono timer does not tick again until its handler returns). A dialog that no step
    /// takes, or whose step fails, is closed and fails the test.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        private class Step
        {
            /// <summary>
            /// Set to null once taken, so each step answers one dialog only.
            /// </summary>
            public Func<Form, bool> Key;    // null once taken
            public Action<Form> Value;
            public bool InTick;             // answered in the tick itself (an act that opens no dialog)
        }

        private readonly List<Step> m_steps = new List<Step>();
        private readonly HashSet<Form> m_seen = new HashSet<Form>();
        /// <summary>
        /// A Windows Forms timer ticks on the window's thread, and only while messages are pumped.
        /// </summary>
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };
        private int m_done;
        private Exception m_failure;

        public Dialogs()
        {
            m_timer.Tick += tick;
            m_timer.Start();
        }

        /// <summary>A dialog of type T is handed to act, then closed with result (unless act closed it, or result is None).</summary>
        public Dialogs On<T>(DialogResult result, Action<T> act = null, bool inTick = false) where T : Form
        {
            m_steps.Add(new Step { Key = f => f is T, InTick = inTick, Value = f =>
            {
                act?.Invoke((T)f);
                // The act may already have closed the dialog; None leaves it open for the dialog
                // to close itself.
                if (f.Visible && result != DialogResult.None) f.DialogResult = result;
            } });
            return this;
        }

        /// <summary>The next common dialog (Mono's file and folder dialogs): name typed as the file name, then OK/Open/Save.</summary>
        public Dialogs OnCommon(string name = null)
        {
            m_steps.Add(new Step { Key = f => f.GetType().Name == "DialogForm", Value = f =>
            {
                // The file name box is the combo box that can be typed in.
                if (name != null) f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = name;
                f.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Open" || b.Text == "Save").PerformClick();
            } });
            return this;
        }

        /// <summary>Every step has taken its dialog and done, and the dialogs are closed.</summary>
        public bool Done
        {
            get
            {
                // Thrown from Done, so the waiting Until fails at once instead of running to its
                // timeout.
                if (m_failure != null) throw new InvalidOperationException("dialog: " + m_failure.Message, m_failure);
                // Every step taken, and every dialog seen already closed.
                return m_done == m_steps.Count && m_seen.All(f => f.IsDisposed || !f.Visible);
            }
        }

        private void tick(object sender, EventArgs e)
        {
            // A snapshot, because answering can open or close forms; m_seen makes sure each dialog
            // is answered once.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !m_seen.Contains(f)).ToList())
            {
                answer(form);
            }
        }

        private void answer(Form form)
        {
            m_seen.Add(form);
            // The first untaken step that matches, so steps for the same dialog type are used in
            // the order they were added.
            Step step = m_steps.FirstOrDefault(s => s.Key != null && s.Key(form));
            Action answer = () =>
            {
                if (form.IsDisposed || !form.Visible) return;   // one closing as the timer saw it
                // Recorded before the step runs, so an unexpected dialog's text is kept too.
                Shown.Add(Ui.Texts(form));
                try
                {
                    if (step == null) throw new InvalidOperationException("unexpected " + form.GetType().Name + ": " + Ui.Texts(form));
                    step.Key = null;
                    step.Value(form);
                    m_done++;
                }
                catch (Exception ex)
                {
                    // Only the first failure is kept.
                    m_failure = m_failure ?? ex;
                    // Closed so its modal loop returns and the test can go on to fail.
                    form.Close();
                }
            };
            if (step != null && step.InTick) answer(); else form.BeginInvoke(answer);
        }

        public void Dispose()
        {
            m_timer.Dispose();
            if (m_failure != null) throw new InvalidOperationException("dialog: " + m_failure.Message, m_failure);
        }
    }

    /// <summary>moto's S3 server on 127.0.0.1, which the AWS SDK finds by its own endpoint setting (AWS_ENDPOINT_URL_S3).</summary>
    public sealed class Moto : IDisposable
    {
        private readonly Process m_process;
        public readonly Amazon.S3.AmazonS3Client Client;

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port; it is read and released at once.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public Moto()
        {
            int port = FreePort();
            // its log to /dev/null, not to pipes of ours (Mono may close a reused descriptor when a killed process's pipes are read on)
            m_process = Process.Start(new ProcessStartInfo("bash", "-c \"exec moto_server -H 127.0.0.1 -p " + port + " >/dev/null 2>&1\"") { UseShellExecute = false });
            Ui.Until(() =>
            {
                // Polled until the port accepts a connection.
                try { using (var c = new System.Net.Sockets.TcpClient()) c.Connect(IPAddress.Loopback, port); return true; }
                catch (System.Net.Sockets.SocketException) { return false; }
            }, "moto listening", 30000);
            // Set once the server is listening, before the client below is created.
            Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:" + port);
            Client = new Amazon.S3.AmazonS3Client("testing", "testing", Amazon.RegionEndpoint.APSoutheast2);
        }

        public void Dispose()
        {
            Client.Dispose();
            // Waiting for the exit frees the port before the next test.
            m_process.Kill();
            m_process.WaitForExit();
        }
    }
}
