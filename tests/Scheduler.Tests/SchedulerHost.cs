using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Comms.Tests;
using LibUtils;
using Microsoft.Win32.TaskScheduler;
using Scheduler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scheduler.Tests
{
    /// <summary>
    /// xUnit builds one Players and one Workplace for the whole collection, shared by every test
    /// class in it.
    /// </summary>
    [CollectionDefinition("players")]
    public class PlayersCollection : ICollectionFixture<Players>, ICollectionFixture<Workplace> { }

    /// <summary>
    /// The folders a Controller has on its PC: the designs folder (C:\braneRix\Designs, relative to the current
    /// directory under Mono) holding three designs and a note, and an uploader program set in the Scheduler's
    /// Settings through its own dialog.
    /// </summary>
    public sealed class Workplace : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "scheduler-" + Guid.NewGuid().ToString("N"));
        public readonly string Uploader;
        private readonly string m_previous = Environment.CurrentDirectory;

        public Workplace()
        {
            Directory.CreateDirectory(Root);
            // The current directory moves into Root first, so that the Designs path lands inside
            // Root where it resolves as relative.
            Environment.CurrentDirectory = Root;
            Directory.CreateDirectory(Designs);
            Design("Lobby.xml", 1920, 1080, 1);
            Design("Hall show.odp", 1280, 720, 2);
            Design("Portrait.xml", 1080, 1920, 1);
            // Revision 4 and a WeatherBox control, for the test where a display with a lower
            // revision is refused.
            Design("Weather.xml", 1920, 1080, 4, "WeatherBox");
            // This is not a design, so the designs list must leave it out.
            File.WriteAllText(Path.Combine(Designs, "notes.txt"), "not a design");
            Uploader = Path.Combine(Root, "Uploader.exe");
            // An empty file is enough. The Settings test shows that a path to a missing file is
            // reported as invalid.
            File.WriteAllText(Uploader, "");
            SetSettings(Uploader, "1Droid");
        }

        public static string Designs => Path.Combine(@"C:\braneRix", "Designs");

        // a design as the Designer saves it: the display's size and revision, its controls and a preview
        private static void Design(string name, int width, int height, int revision, params string[] controls)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"" + width + "\" height=\"" + height + "\" revision=\"" + revision + "\"/>");
            foreach (string control in controls) doc.DocumentElement.AppendChild(doc.CreateElement(control));
            // The preview is a tenth of the design size: 1920x1080 gives 192x108, which the list
            // test reads back. It is stored in doc before the Save.
            using (Bitmap preview = new Bitmap(width / 10, height / 10)) ProcUtil.ExportToXML(doc, preview);
            doc.Save(Path.Combine(Designs, name));
        }

        /// <summary>Sets the Settings through FormSettings as a user does.</summary>
        public static void SetSettings(string uploader, string folder)
        {
            using (FormSettings dlg = new FormSettings())
            {
                dlg.Show();
                // The boxes are taken by position: the first is the uploader, the second the
                // folder.
                TextBox[] boxes = dlg.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = uploader;
                boxes[1].Text = folder;
                dlg.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }
        }

        public void Dispose()
        {
            SetSettings("", "1Droid");
            // The old directory comes back before the delete, since Root is still the current
            // directory.
            Environment.CurrentDirectory = m_previous;
            Directory.Delete(Root, true);
        }
    }

    /// <summary>ControlScheduler hosted on a form as the Controller hosts it; reaches its controls and menu by name.</summary>
    public sealed class Host : IDisposable
    {
        public readonly Form Form = new Form { ClientSize = new Size(760, 440) };
        public readonly ControlScheduler Control;

        public Host(params string[] screens)
        {
            Control = new ControlScheduler(screens.ToList());
            Form.Controls.Add(Control);
            Form.Show();
            // Lets the control finish loading its lists before a test reads them.
            Application.DoEvents();
        }

        public T Get<T>(string name) => (T)typeof(ControlScheduler).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Control);

        public void Click(string menuItem) => Get<ToolStripMenuItem>(menuItem).PerformClick();

        public ListView Schedules => Get<ListView>("listViewAllSchedules");

        public void Select(string schedule)
        {
            // Cleared first so only the named schedule ends up selected. First throws if no item
            // has that name.
            Schedules.SelectedItems.Clear();
            Schedules.Items.Cast<ListViewItem>().First(i => i.Text == schedule).Selected = true;
            Application.DoEvents();
        }

        public string[] Checked(string combo) =>
            Get<PresentationControls.CheckBoxComboBox>(combo).CheckBoxItems.Where(i => i.Checked).Select(i => i.Text).ToArray();

        public void Check(string combo, params string[] items)
        {
            foreach (string item in items) Get<PresentationControls.CheckBoxComboBox>(combo).CheckBoxItems[item].Checked = true;
        }

        /// <summary>A new schedule's form filled in: one time, tomorrow 09:00, enabled, on the given screens.</summary>
        public void New(string name, string design, params string[] screens)
        {
            Click("toolStripMenuScheduleNew");
            Get<TextBox>("textBoxScheduleName").Text = name;
            Get<TextBox>("textBoxScheduleDescription").Text = "Uploads " + design;
            Pick(design);
            // Tomorrow at 09:00, so the "start time is in the past" check passes.
            Get<DateTimePicker>("dateTimePickerScheduleStart").Value = DateTime.Today.AddDays(1).AddHours(9);
            Get<CheckBox>("checkBoxEnabled").Checked = true;
            Check("comboBoxIPAddress", screens);
        }

        /// <summary>Double-clicks a design in the designs list, which puts its path in the design box.</summary>
        public void Pick(string design)
        {
            ListView designs = Get<ListView>("listViewDesignFiles");
            ListViewItem item = designs.Items.Cast<ListViewItem>().First(i => i.Text == design);
            item.Selected = true;
            // OnMouseDoubleClick is protected and ListView has no public way to raise it, so it is
            // invoked by reflection at the item's position.
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(designs, new object[] { new MouseEventArgs(MouseButtons.Left, 2, item.Position.X, item.Position.Y, 0) });
        }

        /// <summary>Clicks Save, answering each dialog it opens with answer; returns each dialog's title and text.</summary>
        public List<string> Save(DialogResult answer = DialogResult.OK) => Answer(() => Get<Button>("buttonScheduleSave").PerformClick(), answer);

        /// <summary>
        /// Setting DialogResult on a modal dialog closes it.
        /// </summary>
        public List<string> Answer(System.Action act, DialogResult answer) => Answer(act, dialog => dialog.DialogResult = answer);

        public List<string> Answer(System.Action act, Action<Form> answer)
        {
            var seen = new List<string>();
            var handled = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread even inside the modal loop that act
            // opens, so dialogs get answered while act is blocked.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Skips the host form, FormRunner windows and hidden forms. handled makes
                        // sure a dialog still open on the next tick is answered only once.
                        if (dialog != Form && !(dialog is FormRunner) && dialog.Visible && handled.Add(dialog))
                        {
                            seen.Add(dialog.Text + ": " + Texts(dialog));
                            answer(dialog);
                        }
                    }
                };
                timer.Start();
                act();
                // Dialogs opened after act returns are not answered.
                timer.Stop();
            }
            return seen;
        }

        private static string Texts(Control control) =>
            string.Join(" ", control.Controls.Cast<Control>().Select(c => c.Text + " " + Texts(c)).Where(t => t.Trim().Length > 0));

        /// <summary>The tasks of the Scheduler's folder in the Task Scheduler, by name.</summary>
        public static Dictionary<string, Task> Registered() =>
            new TaskService().GetFolder("1Droid").GetTasks().ToDictionary(t => t.Name);

        public void Dispose()
        {
            // HandleControlEnd runs before the form and its controls are disposed.
            Control.HandleControlEnd();
            Form.Dispose();
        }

        /// <summary>Removes every schedule, so that a test starts with none.</summary>
        public static void DeleteAll()
        {
            TaskFolder folder = new TaskService().RootFolder.CreateFolder("1Droid");
            foreach (Task task in folder.GetTasks()) folder.DeleteTask(task.Name);
        }
    }
}
