using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Comms.Tests;
using Config;
using LibComms;
using LibUtils;
using Xunit;
using static Comms.Tests.Players;
using static LibComms.Comms;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Config.Tests
{
    /// <summary>
    /// One Players instance is shared by every class in this collection, and the assembly attribute
    /// runs the tests one at a time.
    /// </summary>
    [CollectionDefinition("players")]
    public class PlayersCollection : ICollectionFixture<Players> { }

    /// <summary>
    /// ControlConfig on a window with the display grid, as the Controller hosts it: each row's Tag is the display's
    /// descriptor, filled from what the display reports (as the Controller fills it from discovery).
    /// </summary>
    public sealed class Host : IDisposable
    {
        public readonly Form Form = new Form { Width = 1000, Height = 300 };
        /// <summary>
        /// With no new-row placeholder, Rows holds only displays, so the select-all loop below
        /// never picks a row without a Tag.
        /// </summary>
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Left, Width = 200, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
        public readonly ControlConfig Config;
        public readonly Dialogs Dialogs = new Dialogs();

        public Host(Recorder sync, params DisplayDescriptor[] displays)
        {
            Grid.Columns.Add("Name", "Name");
            foreach (DisplayDescriptor display in displays)
            {
                Grid.Rows[Grid.Rows.Add(display.Name)].Tag = display;
            }
            Config = new ControlConfig(Grid, CommsScreenConfigurationService, CommsRemoteCommandService, CommsCommandService, sync) { Dock = DockStyle.Fill };
            // Config is added before the grid because WinForms docks the last-added control first.
            // The grid takes its 200 px on the left and Config fills what remains.
            Form.Controls.Add(Config);
            Form.Controls.Add(Grid);
            Form.Show();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                // Every display is selected, so the settings dialogs write to all of them.
                row.Selected = true;
            }
            Application.DoEvents();
        }

        /// <summary>What the display reports, as discovery hands it to the Controller.</summary>
        public static DisplayDescriptor Read(IPAddress address)
        {
            var config = CommsScreenConfigurationService;
            BasicSettings basic = Await<BasicSettings>(cb => config.ReadBasicSettings(address, cb));
            DisplaySettings display = Await<DisplaySettings>(cb => config.ReadDisplaySettings(address, cb));
            return new DisplayDescriptor(address, display.Alias)
            {
                Availability = true, ApkVersion = basic.ApkVers, AndroidId = basic.AndroidId,
                GlobalVolume = basic.GlobalVolume, BackgroundVolume = basic.BackgroundVolume, MDisplaySettings = display
            };
        }

        /// <summary>Recorder.Wait while this (UI) thread goes on handling its messages, as the callbacks are invoked on it.</summary>
        public static void Wait(Recorder sync, string member, string ip, object value = null)
        {
            // Each try waits briefly, and its timeout is swallowed until 10 s have passed; between
            // tries DoEvents lets the callbacks run. After the deadline the filter fails and the
            // TimeoutException escapes.
            for (DateTime end = DateTime.Now.AddSeconds(10); ; Application.DoEvents())
            {
                try { sync.Wait(member, ip, value, 20); return; }
                catch (TimeoutException) when (DateTime.Now < end) { }
            }
        }

        public T Get<T>(string name) => Get<T>(Config, name);

        /// <summary>A field of the control or form; else the control of that name it holds (a field of its base class).</summary>
        public static T Get<T>(object o, string name)
        {
            FieldInfo field = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            // Controls.Find searches nested controls too. First throws when no control has the
            // name.
            return field != null ? (T)field.GetValue(o) : (T)(object)((Control)o).Controls.Find(name, true).First();
        }

        /// <summary>Runs a handler of the control or form as its event would.</summary>
        public static void Call(object o, string handler, EventArgs args = null, object sender = null)
        {
            // The sender defaults to the control itself and args to EventArgs.Empty. The
            // invocation wrapper is removed so the test sees the handler's own exception.
            try { o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { sender ?? o, args ?? EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public void Dispose()
        {
            Dialogs.Dispose();
            Form.Dispose();
        }
    }

    /// <summary>
    /// Answers the modal dialogs the code opens, the innermost first: every message box is closed and its text kept;
    /// a dialog of a type that a test is waiting for is handed to that test's action (on the UI thread, in the dialog's
    /// loop). A dialog whose action failed, or that no test answers within a minute, is closed.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly List<KeyValuePair<Type, Action<Form>>> m_waiting = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Dictionary<Form, DateTime> m_seen = new Dictionary<Form, DateTime>();
        /// <summary>
        /// Holds forms whose action failed or that timed out. Close is repeated each tick while
        /// they stay visible, as a form can refuse to close.
        /// </summary>
        private readonly List<Form> m_closing = new List<Form>();
        private readonly Timer m_timer = new Timer { Interval = 50 };
        /// <summary>
        /// Only the first failure is kept; Dispose rethrows it.
        /// </summary>
        private Exception m_failure;

        public Dialogs()
        {
            m_timer.Tick += tick;
            m_timer.Start();
        }

        /// <summary>The next dialog of type T that opens is handed to act.</summary>
        public void On<T>(Action<T> act) where T : Form
        {
            m_waiting.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        }

        /// <summary>The same for a dialog known by its type name (the Config part's internal dialogs).</summary>
        public void On(string typeName, Action<Form> act)
        {
            // A null key matches whatever dialog opens next. A different type name throws inside
            // the action, which records the failure and closes that dialog.
            m_waiting.Add(new KeyValuePair<Type, Action<Form>>(null, f => { if (f.GetType().Name != typeName) throw new InvalidOperationException(f.GetType().Name); act(f); }));
        }

        public string Last => Messages.LastOrDefault();

        private void tick(object sender, EventArgs e)
        {
            foreach (Form failed in m_closing.Where(f => f.Visible).ToList())
            {
                failed.Close();
            }
            // The last visible modal form is the innermost one open.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
            if (form == null || m_seen.ContainsKey(form))
            {
                // A dialog counts as left open one minute after it was first seen, and it is
                // queued for closing only once.
                if (form != null && DateTime.Now - m_seen[form] > TimeSpan.FromMinutes(1) && !m_closing.Contains(form))
                {
                    m_failure = m_failure ?? new TimeoutException(form.GetType().Name + " left open");
                    m_closing.Add(form);
                }
                return;
            }
            // Recorded before dispatch, so each dialog is handled only once.
            m_seen[form] = DateTime.Now;
            if (form is ThemedMessageBox box)
            {
                Messages.Add(box.Message);
                box.Close();
                return;
            }
            // Waiters are tried in the order registered. A by-name waiter matches any type, so an
            // earlier On(string) takes the next dialog whatever it is.
            int i = m_waiting.FindIndex(w => w.Key == null || w.Key.IsInstanceOfType(form));
            if (i < 0)
            {
                // A dialog that nobody waits for stays open until the one-minute limit.
                return;
            }
            Action<Form> act = m_waiting[i].Value;
            m_waiting.RemoveAt(i);
            // not in this tick: a Mono timer does not tick again until its handler returns, and act may open dialogs
            form.BeginInvoke((Action)(() =>
            {
                try { act(form); }
                catch (Exception ex) { m_failure = m_failure ?? ex; m_closing.Add(form); }
            }));
        }

        public void Dispose()
        {
            m_timer.Dispose();
            // Throwing here fails the test as it leaves its using block, even when the failure
            // happened inside a dialog's loop.
            if (m_failure != null) throw new InvalidOperationException("dialog: " + m_failure.Message, m_failure);
        }
    }
}
