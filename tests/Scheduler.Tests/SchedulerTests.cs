/*
 * Tests ControlScheduler, hosted on a form through Host, against the Players and Workplace
 * fixtures of the players collection. It covers the designs list and preview, schedules saved,
 * edited, cloned and deleted as tasks in the Task Scheduler's 1Droid folder, and the Settings
 * dialog. It also covers the local and remote checks and the round trip of each trigger kind. Save
 * returns the title and text of each dialog it raised, so an empty list means the schedule passed
 * every check. A second Host, built after the first is disposed, reads everything back as a
 * restart would.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>The Scheduler's jobs, hosted on a form, against the displays Lobby (127.0.0.2, 1920x1080, 1Droid) and Hall (127.0.0.3, 1280x720, 2Droid).</summary>
    [Collection("players")]
    public class SchedulerTests
    {
        private const string Lobby = "127.0.0.2", Hall = "127.0.0.3";
        private readonly Workplace m_place;

        /// <summary>
        /// xUnit builds a new instance for each test, so DeleteAll empties the 1Droid folder before
        /// every test, while the Workplace is built once for the whole collection.
        /// </summary>
        public SchedulerTests(Workplace place)
        {
            m_place = place;
            Host.DeleteAll();
        }

        /// <summary>
        /// Workplace.Designs may be relative and Workplace moved the current directory to its root,
        /// so the full path is what the form shows and the task stores.
        /// </summary>
        private static string DesignPath(string name) => Path.GetFullPath(Path.Combine(Workplace.Designs, name));

        [Fact]
        public void ListsTheDesignsWithSizeAndRevision_AndShowsTheChosenOnesPreview()
        {
            using (Host host = new Host(Lobby, Hall))
            {
                var designs = host.Get<ListView>("listViewDesignFiles").Items.Cast<ListViewItem>()
                    .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                // notes.txt is not listed; each design shows width X height and the revision
                // written by Workplace.Design.
                Assert.Equal(new[] { "Hall show.odp 1280X720 2", "Lobby.xml 1920X1080 1", "Portrait.xml 1080X1920 1", "Weather.xml 1920X1080 4" }, designs);
                // Empty-text items of the combo are dropped before the screens are compared.
                Assert.Equal(new[] { Lobby, Hall }, host.Get<PresentationControls.CheckBoxComboBox>("comboBoxIPAddress").CheckBoxItems.Select(i => i.Text).Where(t => t.Length > 0));

                host.Get<ListView>("listViewDesignFiles").Items[1].Selected = true;
                // Item 1 is Lobby.xml at 1920x1080, whose preview Workplace saved at a tenth of
                // that size: 192x108.
                Assert.Equal(new System.Drawing.Size(192, 108), host.Get<PictureBox>("pictureBoxPreview").BackgroundImage.Size);
            }
        }

        [Fact]
        public void NewWeeklySchedule_IsCheckedOnTheDisplay_AndRegistered()
        {
            using (Host host = new Host(Lobby, Hall))
            {
                host.New("Morning news", "Lobby.xml", Lobby);
                host.Get<RadioButton>("radioButtonWeekly").Checked = true;
                host.Get<CheckBox>("checkBoxMonday").Checked = true;
                host.Get<CheckBox>("checkBoxFriday").Checked = true;
                host.Get<NumericUpDown>("numericUpDownRepeatWeeks").Value = 2;
                Assert.NotNull(host.Get<PictureBox>("pictureBoxPreview").BackgroundImage);

                // An empty list means Save raised no dialog, so the task was registered without a
                // complaint.
                Assert.Empty(host.Save());

                Task task = Host.Registered()["Morning news"];
                WeeklyTrigger trigger = (WeeklyTrigger)task.Definition.Triggers[0];
                Assert.Equal(DaysOfTheWeek.Monday | DaysOfTheWeek.Friday, trigger.DaysOfWeek);
                Assert.Equal(2, trigger.WeeksInterval);
                // Host.New set the start to tomorrow at 09:00, and the trigger keeps it unchanged.
                Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), trigger.StartBoundary);
                ExecAction action = (ExecAction)task.Definition.Actions[0];
                Assert.Equal(m_place.Uploader, action.Path);
                // The uploader's arguments are screen, design path and name joined by '~', with
                // the space in the name written as '%'.
                Assert.Equal(Lobby + "~" + DesignPath("Lobby.xml") + "~Morning%news", action.Arguments);
                Assert.Contains("Morning news", host.Schedules.Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void EditCloneAndDelete_AndTheListAfterARestart()
        {
            using (Host host = new Host(Lobby, Hall))
            {
                host.New("Lobby", "Lobby.xml", Lobby);
                Assert.Empty(host.Save());

                host.Select("Lobby");
                host.Click("toolStripMenuScheduleModify");
                host.Get<TextBox>("textBoxScheduleDescription").Text = "Edited";
                Assert.Empty(host.Save());
                host.Select("Lobby");
                // The clone is made after the edit, so, as the restart shows, it keeps the edited
                // description.
                host.Click("toolStripMenuScheduleClone");
                host.Select("Lobby-CLONE");
                host.Click("toolStripMenuScheduleModify");
                host.Get<TextBox>("textBoxScheduleName").Text = "Lobby";
                // Renaming the clone to a name already in use is refused through Save's dialog.
                Assert.Contains("This schedule name is already used", string.Join("", host.Save()));
                host.Select("Lobby");
                // Delete asks first; the Yes answer lets it remove the schedule.
                Assert.Contains("permanently delete 'Lobby'", string.Join("", host.Answer(() => host.Click("toolStripMenuScheduleDelete"), DialogResult.Yes)));
            }
            // A new Host reads the schedules back from the Task Scheduler, as after a restart.
            using (Host restarted = new Host(Lobby, Hall))
            {
                Assert.Equal(new[] { "Lobby-CLONE" }, restarted.Schedules.Items.Cast<ListViewItem>().Select(i => i.Text));
                restarted.Select("Lobby-CLONE");
                Assert.Equal("Edited", restarted.Get<TextBox>("textBoxScheduleDescription").Text);
                Assert.Equal(DesignPath("Lobby.xml"), restarted.Get<TextBox>("textBoxDesignFile").Text);
                Assert.Equal(new[] { Lobby }, restarted.Checked("comboBoxIPAddress"));
            }
        }

        [Fact]
        public void Settings_AreSavedFromTheSettingsButton()
        {
            using (Host host = new Host(Lobby))
            {
                // The dialog gets a path to no existing file in its first box and is confirmed
                // with OK.
                host.Answer(() => host.Get<Button>("buttonSettings").PerformClick(), dialog =>
                {
                    dialog.Controls.OfType<TextBox>().First().Text = m_place.Uploader + ".new";
                    dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                var settings = typeof(ControlScheduler).Assembly.GetType("Scheduler.Properties.Settings");
                var current = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
                // Reload rereads the saved values, so the assert proves the dialog saved them and
                // did not only change memory.
                current.Reload();
                Assert.Equal(m_place.Uploader + ".new", current["UploaderPath"]);

                host.New("Any", "Lobby.xml", Lobby);
                // With the uploader path pointing at no file, Save refuses the schedule.
                Assert.Contains("Uploader path is invalid", string.Join("", host.Save()));
                // The Workplace uploader is put back for the tests that follow.
                Workplace.SetSettings(m_place.Uploader, "1Droid");
            }
        }

        [Fact]
        public void LocalChecks_GiveEachFailedChecksMessage()
        {
            using (Host host = new Host(Lobby))
            {
                host.Click("toolStripMenuScheduleNew");
                // One Save on a blank form gives all six messages below.
                string empty = string.Join("", host.Save());
                foreach (string message in new[] { "NO name", "No design file selected", "Design file doesn't exist", "NO description",
                    "start time is in the past", "No target screens" })
                {
                    Assert.Contains(message, empty);
                }

                host.New("Lobby", "Lobby.xml", Lobby);
                host.Get<TextBox>("textBoxDesignFile").Text = DesignPath("Missing.xml");
                host.Get<CheckBox>("checkBoxExpireEnabled").Checked = true;
                // An end at 08:00 tomorrow comes before the 09:00 start that Host.New set.
                host.Get<DateTimePicker>("dateTimePickerScheduleEnd").Value = DateTime.Today.AddDays(1).AddHours(8);
                string late = string.Join("", host.Save());
                Assert.Contains("Design file doesn't exist", late);
                Assert.Contains("end time should be later than the start time", late);
                Assert.DoesNotContain("NO name", late);
                Assert.Empty(Host.Registered());
            }
        }

        [Theory]
        [InlineData(Hall, "Lobby.xml", DialogResult.OK, "has different resolution, current: 1280x720, new: 1920x1080", true)]
        [InlineData(Hall, "Lobby.xml", DialogResult.Cancel, "has different resolution", false)]
        [InlineData(Lobby, "Portrait.xml", DialogResult.OK, "has different orientation, current: Landscape, new: Portrait", true)]
        [InlineData(Lobby, "Weather.xml", DialogResult.OK, "Unsupported Configuration: " + Lobby + " doesnt support this revision, current: '1Droid', new: '4Droid'", false)]
        [InlineData("127.0.0.9", "Lobby.xml", DialogResult.OK, "127.0.0.9 did not respond", false)]
        public void RemoteCheck_ComparesEachDisplayWithTheDesign(string screen, string design, DialogResult answer, string message, bool registered)
        {
            using (Host host = new Host(Lobby, Hall, "127.0.0.9"))
            {
                host.New("Checked", design, screen);
                Assert.Contains(message, string.Join("", host.Save(answer)));
                Assert.Equal(registered, Host.Registered().ContainsKey("Checked"));
            }
        }

        [Theory]
        [InlineData("OneTime", 0)]
        [InlineData("Daily", 2)]
        [InlineData("Monthly", 4)]
        public void EachKindOfTrigger_IsBuiltFromTheForm_AndReadBackIntoIt(string kind, int repeat)
        {
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
            // Under a German UI culture the month items must still be found by their English
            // names, and the dates must read back unchanged.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try
            {
                DateTime end = DateTime.Today.AddDays(40);
                using (Host host = new Host(Lobby, Hall))
                {
                    host.New(kind, "Lobby.xml", Lobby);
                    host.Get<RadioButton>("radioButton" + kind).Checked = true;
                    // Every field is filled for every kind, and the restart shows that only the
                    // chosen kind's fields are kept: recur days 3 only for Daily, months and days
                    // only for Monthly.
                    host.Get<NumericUpDown>("numericUpDownRecurDays").Value = 3;
                    host.Check("comboMonths", "January", "December");
                    host.Check("comboDays", "1", "15");
                    host.Get<CheckBox>("checkBoxEveryMinutes").Checked = true;
                    // The repeat choice is an index into the minutes list: 0, 2 or 4, one per row.
                    host.Get<ComboBox>("comboBoxRepeatEveryMinutes").SelectedIndex = repeat;
                    host.Get<CheckBox>("checkBoxExpireEnabled").Checked = true;
                    host.Get<DateTimePicker>("dateTimePickerScheduleEnd").Value = end;
                    Assert.Empty(host.Save());
                }
                using (Host restarted = new Host(Lobby, Hall))
                {
                    restarted.Select(kind);
                    Assert.True(restarted.Get<RadioButton>("radioButton" + kind).Checked);
                    Assert.Equal(kind == "Daily" ? 3 : 1, restarted.Get<NumericUpDown>("numericUpDownRecurDays").Value);
                    Assert.Equal(kind == "Monthly" ? new[] { "January", "December" } : new string[0], restarted.Checked("comboMonths"));
                    Assert.Equal(kind == "Monthly" ? new[] { "1", "15" } : new string[0], restarted.Checked("comboDays"));
                    Assert.Equal(repeat, restarted.Get<ComboBox>("comboBoxRepeatEveryMinutes").SelectedIndex);
                    Assert.True(restarted.Get<CheckBox>("checkBoxExpireEnabled").Checked);
                    // The end date, 40 days ahead, and the start at tomorrow 09:00 are read back
                    // from the stored trigger.
                    Assert.Equal(end, restarted.Get<DateTimePicker>("dateTimePickerScheduleEnd").Value);
                    Assert.Equal(DateTime.Today.AddDays(1).AddHours(9), restarted.Get<DateTimePicker>("dateTimePickerScheduleStart").Value);
                }
            }
            finally
            {
                // The UI culture belongs to the thread and would otherwise carry over into later
                // tests.
                Thread.CurrentThread.CurrentUICulture = ui;
            }
        }
    }
}
