/*
 * Runs MonitorApp's window jobs against the two screens of the Screens fixture, which xUnit
 * creates once for the whole class. Most tests first make both screens log an Awake line. They
 * then change a control and use Until to wait for the window's log, or a screen's own log, to show
 * the effect. A dialog opened by a click is handled inside an Answer scope, whose predicate
 * records what it needs, sets the dialog result and returns true for each dialog it took. Settings
 * changed on the screens are put back at the end of a test, because the screens outlive it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using LibComms;
using LibUtils;
using MonitorApp;
using Xunit;
using static MonitorTests.Ui;

namespace MonitorTests
{
    /// <summary>MonitorApp's jobs, run through its window with two screens on the (private) network.</summary>
    public class JobTests : IClassFixture<Screens>
    {
        /// <summary>
        /// The screen names serve both as items of the IP filter box and as keys to each screen's
        /// own log.
        /// </summary>
        private const string Lobby = Screens.Lobby, Hall = Screens.Hall;
        private readonly Screens m_screens;

        public JobTests(Screens screens)
        {
            m_screens = screens;
        }

        // the screens say who they are: each logs "Awake: NAME"
        private static void WakeUp(FormMain form)
        {
            // Only lines added after this count, so Awake lines from an earlier wake-up are not
            // taken for new ones.
            int lines = form.AllLines.Count;
            CheckBox wakeUp = Field<CheckBox>(form, "checkBoxWakeUp");
            wakeUp.Checked = true;
            // Waits for two new Awake lines and for the box to have unchecked itself.
            Until(() => form.AllLines.Skip(lines).Count(l => l.Contains("Awake")) >= 2 && !wakeUp.Checked, "both screens awake, the box reset");
        }

        [Fact]
        public void LiveLog_ShowsBothScreensColouredByLevel_WithPauseClearWrapScrollAndFilters()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                WakeUp(form);
                RichTextBox view = form.richTextBoxInfo;
                Assert.Contains(Lobby + " ", view.Text);
                Assert.Contains(Hall + " ", view.Text);
                // Selects the first five characters of Lobby's Awake line to read their colour.
                view.Select(view.Text.IndexOf("Awake: Lobby"), 5);
                Assert.Equal(((Color)Setting("InfoColor")).ToArgb(), view.SelectionColor.ToArgb());

                // Filtering by screen hides the other screen's lines from the view.
                form.comboBoxIPFilter.SelectedItem = Lobby;
                Assert.Contains("Awake: Lobby", view.Text);
                Assert.DoesNotContain("Awake: Hall", view.Text);
                form.comboBoxIPFilter.SelectedItem = "ALL";
                form.TextBoxFilter.Text = "Hall";
                // The text filter applies on Enter, so the key-press handler is called directly
                // with a carriage return.
                Call(form, "TextBoxFilter_KeyPress", form.TextBoxFilter, new KeyPressEventArgs('\r'));
                Assert.Contains("Awake: Hall", view.Text);
                Assert.DoesNotContain("Awake: Lobby", view.Text);
                form.TextBoxFilter.Text = "";

                Field<CheckBox>(form, "checkBoxWordWrap").Checked = true;
                Assert.True(view.WordWrap);
                form.checkBoxAutoscroll.Checked = true;
                WakeUp(form);
                // With autoscroll on, the caret sits after the last character once new lines
                // arrive.
                Assert.Equal(view.TextLength, view.SelectionStart);

                // While paused, the count of kept lines stays the same, even after another wake-up
                // and 1.5 s of pumping.
                Field<Button>(form, "buttonPause").PerformClick();
                int kept = form.AllLines.Count;
                Field<CheckBox>(form, "checkBoxWakeUp").Checked = true;
                Pump(1500);
                Assert.Equal(kept, form.AllLines.Count);

                // Clear All empties both the kept lines and the view.
                Field<Button>(form, "buttonClearAll").PerformClick();
                Assert.Empty(form.AllLines);
                Assert.Equal("", view.Text);
            }
        }

        [Fact]
        public void RemoteControl_LogLevelAndReportPeriods_ReachTheChosenScreenOnly()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                WakeUp(form);
                form.comboBoxIPFilter.SelectedItem = Lobby;
                // Chosen while Lobby is the selected screen, so only Lobby should receive these
                // commands. CRITICAL shows in the screen's log as level 21.
                form.comboBoxLogLevel.SelectedItem = "CRITICAL";
                form.comboBoxHWareLog.SelectedItem = "1000";
                form.comboBoxNWorkLog.SelectedItem = "2000";
                // The network period was set last. The test waits for it and then expects the
                // other two settings already in the log.
                Until(() => m_screens.PlayerLog(Lobby).Contains("Network report period = 2000 ms"), "network period at the lobby");
                string lobby = m_screens.PlayerLog(Lobby);
                Assert.Contains("Log level = 21", lobby);
                Assert.Contains("Hardware report period = 1000 ms", lobby);
                // Disabled reaches the screen as a period of 0 ms.
                form.comboBoxHWareLog.SelectedItem = "Disabled";
                Until(() => m_screens.PlayerLog(Lobby).Contains("Hardware report period = 0 ms"), "hardware reports off");
                // Hall's log has no period or level line, so nothing went to the screen that was
                // not chosen.
                Assert.DoesNotContain("period", m_screens.PlayerLog(Hall));
                Assert.DoesNotContain("Log level", m_screens.PlayerLog(Hall));
                // Puts Lobby back to no network reports and INFO, since the fixture's screens
                // outlive this test.
                form.comboBoxNWorkLog.SelectedItem = "Disabled";
                form.comboBoxLogLevel.SelectedItem = "INFO";
            }
        }

        [Fact]
        public void Screenshot_OfTheChosenScreen_IsSavedAndShown()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                WakeUp(form);
                form.comboBoxIPFilter.SelectedItem = Hall;
                Field<Button>(form, "buttonPictureScreenShot").PerformClick();
                // The screenshot window is found by its title among the open forms.
                Func<Form> shot = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Screen shot");
                // The wait is 20 s, longer than the others, to allow for the capture and the
                // transfer.
                Until(() => shot() != null, "the screenshot shown", 20000);
                // Both the image shown and the file saved under Logs, named after the screen, must
                // measure 1280 by 720.
                Assert.Equal(new Size(1280, 720), ((PictureBox)shot().Controls[0]).Image.Size);
                using (Image saved = Image.FromFile(Logs + Hall + ".jpg"))
                {
                    Assert.Equal(new Size(1280, 720), saved.Size);
                }
                Assert.Contains("Transfer completed", form.richTextBoxInfo.Text);
                shot().Close();
            }
        }

        [Fact]
        public void Find_NextPreviousMatchCaseAndHighlight()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                // The lines are logged straight into the form for Lobby; two of them contain
                // "alpha" in different case.
                foreach (string text in new[] { "Alpha one", "beta", "alpha two" }) Log(form, Lobby, 19, text);
                Until(() => form.AllLines.Count == 3, "three lines");
                RichTextBox view = form.richTextBoxInfo;
                var find = new FormFind(form, view);
                find.Show();
                Field<ComboBox>(find, "comboBoxSearch").Text = "alpha";
                Button next = Field<Button>(find, "ButtonFindNext"), previous = Field<Button>(find, "ButtonFindPrevious");
                // Without match case, Find Next goes to "Alpha" first and then to "alpha", and
                // Find Previous goes back to "Alpha".
                next.PerformClick();
                Assert.Equal(view.Text.IndexOf("Alpha"), view.SelectionStart);
                next.PerformClick();
                Assert.Equal(view.Text.IndexOf("alpha"), view.SelectionStart);
                previous.PerformClick();
                Assert.Equal(view.Text.IndexOf("Alpha"), view.SelectionStart);

                Field<CheckBox>(find, "checkBoxMatchCase").Checked = true;
                Field<ComboBox>(find, "comboBoxSearch").Text = "ALPHA";
                string said = null;
                // The predicate records the message and sets OK in one expression, and returns
                // true only for a message box.
                using (Answer(f => f is ThemedMessageBox box && (said = box.Message) != null && (box.DialogResult = DialogResult.OK) == DialogResult.OK))
                {
                    next.PerformClick();
                }
                Assert.Equal("string: 'ALPHA' not found", said);

                // Highlight returns whether any match was found.
                Assert.True(find.Highlight("alpha", true, false));
                Assert.False(find.Highlight("gamma", false, false));
                find.Dispose();
            }
        }

        [Fact]
        public void WebMessages_AppearInTheLog_AndSettingsChangeAdapterAndWebPort()
        {
            using (var window = new Window())
            {
                FormMain form = window.Form;
                using (var client = new WebClient())
                {
                    // A POST to /log on the web port is answered with OK, and its text then
                    // appears in the log after the sender's address.
                    Assert.Equal("OK", client.UploadString("http://127.0.0.1:" + Setting("WebPort") + "/log", "hello monitor"));
                }
                Until(() => form.richTextBoxInfo.Text.Contains("127.0.0.1 hello monitor"), "the posted message");

                // A free port, so the change is to a port that nothing else uses.
                int port = FreePort();
                string asked = null;
                using (Answer(f =>
                {
                    if (f is FormSettings settings)
                    {
                        // The adapter box must already show 127.0.0.1.
                        Assert.Equal("127.0.0.1", settings.comboBoxAdapter.Text);
                        settings.numericUpDownPort.Value = port;
                        settings.DialogResult = DialogResult.OK;
                        return true;
                    }
                    if (f is ThemedMessageBox box)
                    {
                        asked = box.Message;
                        // Cancels the confirmation message; the new port is still expected in the
                        // settings afterwards.
                        box.DialogResult = DialogResult.Cancel;
                        return true;
                    }
                    return false;
                }))
                {
                    form.buttonDettings.PerformClick();
                }
                Assert.StartsWith("Settings succesefuly changed!", asked);
                Assert.Equal(port, Setting("WebPort"));
                Assert.Equal("127.0.0.1", Setting("DefaultIP"));
            }
        }
    }
}
