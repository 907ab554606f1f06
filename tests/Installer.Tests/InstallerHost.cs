using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using LibComms;
using LibUtils;

namespace Installer.Tests
{
    /// <summary>
    /// The Installer on a form beside a display grid, as the Controller hosts it, with both displays in the grid and
    /// the given ones selected. Answers its dialogs: the file dialog gets FileName, message boxes are recorded and
    /// closed, other dialogs go to OnDialog (the runner and the download popup close themselves).
    /// </summary>
    public sealed class InstallerHost : IDisposable
    {
        public readonly Form Form = new Form { Size = new Size(1000, 480) };
        public readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Left, Width = 200, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
        public readonly ControlInstaller Installer;
        public readonly List<string> Messages = new List<string>();
        public string FileName;
        public Action<Form> OnDialog;
        private int m_dialogSteps;
        private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 100 };

        public InstallerHost(params IPAddress[] selected)
        {
            // Work posted to the test thread, such as output lines, runs only when DoEvents pumps
            // messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Grid.Columns.Add("IP", "IP");
            foreach (IPAddress ip in new[] { Displays.Lobby, Displays.Hall })
            {
                Grid.Rows[Grid.Rows.Add(ip.ToString())].Tag = new DisplayDescriptor(ip, "Display " + ip);
            }
            Installer = new ControlInstaller(Grid, Comms.CommsRemoteCommandService, Comms.CommsScreenConfigurationService, Comms.CommsMessagingService) { Location = new Point(210, 0) };
            Form.Controls.Add(Grid);
            Form.Controls.Add(Installer);
            Form.Show();
            // Lets the grid create its rows' handles. ClearSelection then drops the first row the
            // grid selects on showing.
            Application.DoEvents();
            Grid.ClearSelection();
            foreach (DataGridViewRow row in Grid.Rows)
            {
                row.Selected = selected.Contains(((DisplayDescriptor)row.Tag).Address);
            }
            m_timer.Tick += answer;
            m_timer.Start();
        }

        private void answer(object sender, EventArgs e)
        {
            // A copy, because closing a form here changes OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form == Form || !form.Visible || form is FormRunner || form is PopupWindow) continue;
                if (form.GetType().FullName.Contains("DialogForm"))
                {
                    // Mono's file dialog: the file name is the combo box beside its label
                    Control label = All(form).First(c => c.Text == "File name:");
                    // Odd steps enter the folder and even steps the file name. For "/tmp/a/p.apk"
                    // the first Open goes to "/tmp/a" and the second picks "p.apk". The count is
                    // never reset, so each dialog must take exactly two steps.
                    m_dialogSteps++;
                    // The combo box closest in height to the label.
                    All(form).Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => Math.Abs(c.Top - label.Top)).First().Text =
                        m_dialogSteps % 2 == 1 ? System.IO.Path.GetDirectoryName(FileName) : System.IO.Path.GetFileName(FileName);
                    Click(All(form).OfType<Button>().First(b => b.Text == "Open"));
                }
                else if (form is ThemedMessageBox box)
                {
                    Messages.Add(box.Message);
                    box.Close();
                }
                else if (form.GetType().Name.Contains("MessageBox"))
                {
                    // Records the title and every text in the box, then presses its first button.
                    Messages.Add(form.Text + ": " + string.Join(" ", All(form).Select(c => c.Text)));
                    Click(All(form).OfType<Button>().First());
                }
                else
                {
                    // With no OnDialog the dialog stays open and is offered again on every tick.
                    OnDialog?.Invoke(form);
                }
            }
        }

        /// <summary>Clicks after the timer's tick has returned, so that a dialog the click opens gets answered too.</summary>
        public static void Click(Button button)
        {
            // BeginInvoke needs the button's handle to exist.
            button.BeginInvoke(new MethodInvoker(button.PerformClick));
        }

        /// <summary>
        /// Depth first, each parent before its children.
        /// </summary>
        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        /// <summary>
        /// Throws IndexOutOfRangeException when no control has that name.
        /// </summary>
        public T Get<T>(string name) where T : Control => (T)Installer.Controls.Find(name, true)[0];

        public string Output => Installer.richTextBoxOutStream.Text;

        /// <summary>Lets the posted output lines in.</summary>
        public void Settle()
        {
            // About 200 ms in ten rounds of message pumping.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>The colour of the output line that holds text.</summary>
        public Color ColourOf(string text)
        {
            RichTextBox box = Installer.richTextBoxOutStream;
            // Only the first occurrence of the text is looked at.
            int at = box.Text.IndexOf(text);
            Xunit.Assert.True(at >= 0, "no output line with '" + text + "' in:\n" + box.Text);
            // This moves the box's own selection.
            box.Select(at, text.Length);
            return box.SelectionColor;
        }

        /// <summary>Loads an APK from disk as a user does: Load APK, then the file in the dialog.</summary>
        public void LoadLocal(string file)
        {
            // Set before the click, because the dialog it opens is answered from FileName on a
            // later tick.
            FileName = file;
            Get<ComboBox>("comboBoxAPKPath").Text = "Local";
            Installer.buttonBrowseApk.PerformClick();
        }

        public void Dispose()
        {
            // The timer stops first, so no answer tick runs over a disposed form.
            m_timer.Dispose();
            Installer.HandleControlEnd();
            Form.Dispose();
        }
    }
}
