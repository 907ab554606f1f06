using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using SqlServer;
using Watcher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Watcher.Tests
{
    /// <summary>
    /// The Watcher as a user starts it: the SQL Server stand-in holding the demo data (the OS user is the
    /// admin), and FormMain shown against it. Reaches the form's controls and handlers by name.
    /// </summary>
    public sealed class WatcherSession : IDisposable
    {
        public static readonly string Me = Environment.UserName;

        public TdsServer Server { get; }
        public FormMain Form { get; private set; }
        public string ConnectionString { get; }

        /// <param name="setupSql">run on the seeded database before the Watcher starts</param>
        public WatcherSession(string setupSql = null, bool start = true)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Each session gets its own in-memory database, so no test sees rows written by
            // another.
            Server = new TdsServer(":memory:");
            // The scripts receive the OS user as USER, so the seeded admin and that user's devices
            // belong to whoever runs the tests.
            var variables = new Dictionary<string, string> { { "USER", Me } };
            Server.RunScript(Path.Combine(dir, "schema.sql"), variables);
            Server.RunScript(Path.Combine(dir, "seed.sql"), variables);
            // Port 0 lets the OS pick a free port, so the connection string can only be built from
            // Server.Port after Start.
            Server.Start(IPAddress.Loopback, 0);
            ConnectionString = "Data Source=127.0.0.1," + Server.Port + ";Initial Catalog=watchdog;User ID=watcher;Password=watcher;Encrypt=False";
            // Runs after seeding and before FormMain exists, so the form loads the changed data on
            // start.
            if (setupSql != null)
                Sql(setupSql);
            // Set before the form is created, so every session starts from the same range and
            // limit, whatever an earlier test saved.
            Properties.Settings.Default["ConnectionString"] = ConnectionString;
            Properties.Settings.Default.LastRange = "1 Hour";
            Properties.Settings.Default.AlertsDisplayLimit = "20";
            if (start)
            {
                Form = new FormMain();
                Form.Show();
                // Lets the queued load and show messages run before a test reads the controls.
                Application.DoEvents();
            }
        }

        public int Sql(string sql)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // NonPublic reaches the designer's private fields. A misspelt name makes GetField
            // return null, and the call then fails with NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public T Get<T>(string name) => Field<T>(Form, name);

        public void Handler(string name, object e)
        {
            // Invokes the handler as (sender, e) with a null sender.
            typeof(FormMain).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, new[] { null, e });
        }

        /// <summary>Clicks a button as a user does (it must be visible on the page shown).</summary>
        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Shows a page by its navigation button.</summary>
        public void Show(string navButton) => Click(navButton);

        /// <summary>The counts a summary tile shows.</summary>
        public static string[] Counts(Control tile)
        {
            // Tiles carry labelCount0 to labelCount2 only as far as they need, so missing ones are
            // skipped. The offline tile yields two values.
            return Enumerable.Range(0, 3).Select(i => tile.Controls.Find("labelCount" + i, false))
                .Where(found => found.Length > 0).Select(found => found[0].Text).ToArray();
        }

        public List<CardDevice> Cards => Form.m_flowPanelHome.Controls.OfType<CardDevice>().ToList();

        /// <summary>
        /// Runs the action while a timer answers each modal dialog it opens: lets inspect see it, records its
        /// title and texts, and closes it with the result.
        /// </summary>
        public List<string> Answer(DialogResult result, Action action, Action<Form> inspect = null)
        {
            var texts = new List<string>();
            var done = new HashSet<Form>();
            // A Forms timer ticks on the UI thread. While action blocks in ShowDialog, the
            // dialog's own message loop keeps the ticks coming.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // The done set answers each dialog once, even when a later tick still
                        // finds it open before it has closed.
                        if (f == Form || !f.Modal || !f.Visible || !done.Add(f))
                            continue;
                        // Each entry reads "title: label texts", e.g. "Non existent device!: There
                        // is no recording of this device in data base: NOPE-1".
                        texts.Add(f.Text + ": " + string.Join(" ", AllText(f)));
                        inspect?.Invoke(f);
                        // Setting DialogResult on a modal form closes it and ends its ShowDialog
                        // call with this result.
                        f.DialogResult = result;
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return texts;
        }

        /// <summary>
        /// Recurses so that labels nested in panels count too, in depth-first order.
        /// </summary>
        private static IEnumerable<string> AllText(Control control)
        {
            foreach (Control child in control.Controls)
            {
                if (child is Label && !string.IsNullOrEmpty(child.Text))
                    yield return child.Text;
                foreach (string text in AllText(child))
                    yield return text;
            }
        }

        public void Dispose()
        {
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
            }
            // Pooled connections would otherwise stay open to this server's port after it stops.
            SqlConnection.ClearAllPools();
            Server.Stop();
        }
    }
}
