using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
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
        public static readonly IPAddress Lobby = IPAddress.Parse("127.0.0.2"), Hall = IPAddress.Parse("127.0.0.3");
        public readonly string Root = Path.Combine(Path.GetTempPath(), "controller-" + Guid.NewGuid().ToString("N"));
        private readonly List<Process> m_processes = new List<Process>();

        public Players()
        {
            start(Lobby, "Lobby 1920 1080 1");
            start(Hall, "Hall 1280 720 2");
            Comms.SetMyIPAddressString("127.0.0.1");
        }

        public string Folder(IPAddress player) => Path.Combine(Root, player.ToString());

        private void start(IPAddress address, string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Player.exe");
            var info = new ProcessStartInfo("mono", exe + " " + address + " " + args + " " + Folder(address))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process process = Process.Start(info);
            m_processes.Add(process);
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.EndsWith("ready")) throw new InvalidOperationException("player did not start: " + process.StandardError.ReadToEnd());
        }

        /// <summary>A design of the given size and revision (no controls), as the Designer saves it.</summary>
        public string Design(string name, int width, int height, int revision)
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(Root, "designs")).FullName, name);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><design x=\"0\" y=\"0\" width=\"" + width + "\" height=\"" + height
                + "\" revision=\"" + revision + "\" AppVersion=\"1.0.0.0\"/>");
            doc.Save(file);
            return file;
        }

        public void Dispose()
        {
            foreach (Process process in m_processes)
            {
                process.Kill();
                process.WaitForExit();
            }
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
            MainUI.MainWin = form;
            form.Show();
            return form;
        }

        /// <summary>Opened, and both players listed available.</summary>
        public static MainUI OpenWithPlayers()
        {
            MainUI form = Open();
            Until(() => Row(form, Players.Lobby)?.Availability == true && Row(form, Players.Hall)?.Availability == true, "both displays available");
            return form;
        }

        public static DisplayDescriptor Row(MainUI form, IPAddress address)
        {
            return (DisplayDescriptor)form.GetRowByIpAddress(address.ToString())?.Tag;
        }

        public static string Cell(MainUI form, IPAddress address, string column)
        {
            return form.GetRowByIpAddress(address.ToString()).Cells[column].Value as string;
        }

        /// <summary>Selects the displays' rows as a click (and Ctrl+clicks) in the grid would.</summary>
        public static void Select(MainUI form, params IPAddress[] addresses)
        {
            form.DataGridViewDisplays.ClearSelection();
            foreach (IPAddress address in addresses)
            {
                DataGridViewRow row = form.GetRowByIpAddress(address.ToString());
                row.Selected = true;
                Call(form, "DataGridViewDisplays_CellClick", form.DataGridViewDisplays, new DataGridViewCellEventArgs(0, row.Index));
            }
            Pump(100);
        }

        public static void Until(Func<bool> condition, string what, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out waiting for: " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            Until(() => watch.ElapsedMilliseconds >= ms, "", ms + 1000);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                args.Select(a => a?.GetType() ?? typeof(object)).ToArray(), null)?.Invoke(owner, args)
                ?? owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).First(m => m.Name == method).Invoke(owner, args);
        }

        public static void Click(MainUI form, string button)
        {
            Field<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>The Controller's user setting of that name (read, or written when a value is given).</summary>
        public static object Setting(string name, object value = null)
        {
            Type type = typeof(MainUI).Assembly.GetType("Controller.Properties.Settings");
            var settings = (System.Configuration.ApplicationSettingsBase)type.GetProperty("Default").GetValue(null);
            if (value != null) settings[name] = value;
            return settings[name];
        }

        /// <summary>
        /// Runs action (on the UI thread) on the first modal dialog of type T that opens while open() runs, then closes
        /// it with result; returns the dialog's text of its controls as it was shown.
        /// </summary>
        public static string Answer<T>(Action open, DialogResult result, Action<T> action = null) where T : Form
        {
            string shown = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                shown = Texts(dialog);
                action?.Invoke(dialog);
                dialog.DialogResult = result;
            };
            timer.Start();
            open();
            Until(() => shown != null, "dialog " + typeof(T).Name);
            timer.Dispose();
            return shown;
        }

        public static string Texts(Control control)
        {
            return control.Text + "\n" + string.Join("\n", control.Controls.Cast<Control>().Select(Texts));
        }

        public static T Get<T>(Control owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).First();
        }
    }
}
