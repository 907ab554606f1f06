/*
 * Drives the Watcher's main form end to end against a TDS server loaded with demo data. Each job
 * test opens a WatcherSession, moves between pages with the navigation buttons, fills controls
 * found by field name, and then checks grids, tiles and database rows. WatcherSession.Answer
 * answers modal dialogs and returns their texts so the messages can be asserted. One test instead
 * runs the executable in its own process with a rewritten config, and checks the log for the
 * unknown-user exit path. WatcherRuleTests calls the card states, the validators and the graph
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FlatUI;
using NPlot.Windows;
using Xunit;

namespace Watcher.Tests
{
    /// <summary>One test a job of the Watch Dog, through FormMain against the SQL Server stand-in.</summary>
    public class WatcherJobTests
    {
        private static readonly string Me = WatcherSession.Me;

        [Fact]
        public void Start_LogsInTheOsUser_AndTheHomeTilesCountTheDeviceStates()
        {
            using (var w = new WatcherSession())
            {
                Assert.Equal(Me, w.Form.CurrentUserInfo.LoginName);
                Assert.True(w.Get<Button>("buttonSystemSettings").Visible);
                Assert.True(w.Get<FlowLayoutPanel>("flowPanelStatus").Visible);
                Assert.Equal(2, w.Cards.Count);
                // DEV-1001: LINEON, then CPU_Warning and MEM_Alert; DEV-1002: LINEON, then HDD_Warning and ERR_Error
                Assert.Equal(new[] { "1", "1", "0" }, WatcherSession.Counts(w.Form.m_cardStatusCPU));
                Assert.Equal(new[] { "1", "0", "1" }, WatcherSession.Counts(w.Form.m_cardStatusRAM));
                Assert.Equal(new[] { "1", "1", "0" }, WatcherSession.Counts(w.Form.m_cardStatusHD));
                Assert.Equal(new[] { "1", "1", "0" }, WatcherSession.Counts(w.Form.m_cardStatusERR));
                // The offline tile has only two count labels, and Counts skips the missing third
                // one.
                Assert.Equal(new[] { "2", "0" }, WatcherSession.Counts(w.Form.m_cardStatusOffline));
                Assert.Equal(2, w.Form.m_gridViewUserSettings.Rows.Count);
                Assert.Equal(2, w.Form.m_gridViewDeviceSpecs.Rows.Count);
                Assert.Contains("Lobby CPU", w.Get<FlatComboBox>("comboBoxCurrentAlerts").Items.Cast<string>());
            }
        }

        [Fact]
        public void Start_AUserWhoIsNoAdmin_SeesNoSettings()
        {
            // The SQL runs before FormMain is built, so demoting every user is enough to hide the
            // settings button at startup.
            using (var w = new WatcherSession("UPDATE users SET role = 'user'"))
            {
                Assert.False(w.Get<Button>("buttonSystemSettings").Visible);
            }
        }

        [Fact]
        public void Start_AnUnknownUser_TakesTheExitPath()
        {
            // With start set to false no form is built in this process, and the OS user's row is
            // gone before the executable reads the database.
            using (var w = new WatcherSession("DELETE FROM users WHERE login_name = '" + Me + "'", start: false))
            {
                string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Watcher.exe");
                // original is null when no config exists; a bare configuration element is then
                // used as the base for the rewrite.
                string config = exe + ".config", original = File.Exists(config) ? File.ReadAllText(config) : null;
                try
                {
                    // The executable reads its connection string from this file, so the rewrite
                    // points it at this session's server and port.
                    File.WriteAllText(config, SetConnectionString(original ?? "<configuration></configuration>", w.ConnectionString));
                    string log = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "braneRix", "Logs", "Watcher.log");
                    // Only the text added to the log after this offset is checked, so older
                    // entries from earlier runs cannot satisfy the assertion.
                    long before = File.Exists(log) ? new FileInfo(log).Length : 0;
                    // Runs the executable under mono without shell execution; it has to end by
                    // itself with exit code 0 within 60 seconds.
                    using (Process watcher = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
                    {
                        Assert.True(watcher.WaitForExit(60000), "the Watcher did not exit");
                        Assert.Equal(0, watcher.ExitCode);
                    }
                    string written = File.ReadAllText(log).Substring((int)before);
                    Assert.Contains("user_alerts table error", written);
                }
                finally
                {
                    // The file is restored only when there was one to begin with.
                    if (original != null)
                        File.WriteAllText(config, original);
                }
            }
        }

        /// <summary>The Watcher's config with its ConnectionString setting replaced.</summary>
        private static string SetConnectionString(string text, string connectionString)
        {
            // {0} is filled with the connection string by string.Format, so the value sits inside
            // the setting's value element.
            const string section = "<applicationSettings><Watcher.Properties.Settings><setting name=\"ConnectionString\" serializeAs=\"String\"><value>{0}</value></setting></Watcher.Properties.Settings></applicationSettings>";
            // Singleline lets .* cross line breaks, so any existing applicationSettings block is
            // removed whole before the new one goes in.
            text = Regex.Replace(text, "<applicationSettings>.*</applicationSettings>", "", RegexOptions.Singleline);
            text = text.Replace("</configuration>", string.Format(section, connectionString) + "</configuration>");
            // When the section group is not declared, configSections is added right after the
            // opening tag, because the configuration system expects configSections to be the first
            // child. The match needs a bare configuration tag with no attributes.
            if (!text.Contains("name=\"applicationSettings\""))
                text = text.Replace("<configuration>", "<configuration><configSections><sectionGroup name=\"applicationSettings\" type=\"System.Configuration.ApplicationSettingsGroup, System\"><section name=\"Watcher.Properties.Settings\" type=\"System.Configuration.ClientSettingsSection, System\" /></sectionGroup></configSections>");
            return text;
        }

        [Fact]
        public void Navigation_ShowsEachPage_AndRefreshStaysOnIt()
        {
            using (var w = new WatcherSession())
            {
                // Each navigation button is paired with the field name of the page it should bring
                // up; buttonHome maps to flowPanelStatus, a different panel from the one
                // buttonStatus shows.
                var pages = new Dictionary<string, string>
                {
                    { "buttonStatus", "m_flowPanelHome" }, { "buttonEvents", "panelAlerts" }, { "buttonAlerts", "panelAlertsSettings" },
                    { "buttonDevices", "panelDevices" }, { "buttonReports", "panelReports" }, { "buttonSystemSettings", "panelSettings" },
                    { "buttonHome", "flowPanelStatus" },
                };
                var root = w.Get<Panel>("panelRoot");
                foreach (var page in pages)
                {
                    w.Show(page.Key);
                    Control shown = w.Get<Control>(page.Value);
                    Assert.True(root.Controls.Contains(shown) && shown.Visible, page.Value);
                    // Exactly one child of panelRoot may be visible at a time.
                    Assert.Equal(1, root.Controls.Cast<Control>().Count(c => c.Visible));
                    // The selection marker panelSelection1 moves to the top of the button that was
                    // pressed.
                    Assert.Equal(w.Get<Button>(page.Key).Top, w.Get<Panel>("panelSelection1").Top);
                }
                w.Show("buttonReports");
                // Refresh must not change the page: the reports page stays visible and the marker
                // stays on its button.
                w.Click("buttonRefresh");
                Assert.True(w.Get<Control>("panelReports").Visible);
                Assert.Equal(w.Get<Button>("buttonReports").Top, w.Get<Panel>("panelSelection1").Top);
            }
        }

        [Fact]
        public void Status_ACardIconOpensItsGraphOverTheChosenRange()
        {
            using (var w = new WatcherSession())
            {
                w.Show("buttonStatus");
                CardDevice card = w.Cards.Single(c => c.GetSerial() == "DEV-1001");
                var titles = new List<string>();
                // The graph opens as a modal dialog, so the inspect callback reads the plot title
                // while the dialog is open. It reads once with the session's 1 Hour range, then
                // again after setting the range to 10 Hours, which redraws the plot and stores the
                // range in the settings.
                w.Answer(DialogResult.OK, () => WatcherSession.Field<Button>(card, "buttonCPU").PerformClick(), graph =>
                {
                    var plot = WatcherSession.Field<PlotSurface2D>(graph, "plotSurface2D1");
                    titles.Add(plot.Title);
                    ((FormGraphs)graph).comboBoxRange.Text = "10 Hours";
                    titles.Add(plot.Title);
                });
                Assert.Equal(new[] { "CPU data for the last 1 Hour", "CPU data for the last 10 Hours" }, titles);
                Assert.Equal("10 Hours", Properties.Settings.Default.LastRange);
            }
        }

        [Fact]
        public void Events_ShowTheUsersAlerts_LimitedByTheChosenCount()
        {
            // Twelve CPU alerts are stamped 1 to 12 seconds before now, so they are newer than the
            // seeded rows. strftime's %f gives seconds to three decimals; the appended 0000 and
            // +00:00 make that a seven-digit fraction with a UTC offset.
            string more = string.Join(";", Enumerable.Range(1, 12).Select(i => "INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now', '-" + i +
                " seconds') || '0000 +00:00', 'DEV-1001', 'Lobby', 'CPU_Alert', 99, 'CPU load above 95%')"));
            using (var w = new WatcherSession(more))
            {
                w.Show("buttonEvents");
                var count = w.Get<FlatComboBox>("comboBoxMaxAlerts");
                // Choosing 10 caps the grid at ten rows although 18 rows match; ALL removes the
                // cap.
                count.SelectedItem = "10";
                Assert.Equal(10, w.Form.m_gridViewAlerts.Rows.Count);
                count.SelectedItem = "ALL";
                // 6 seeded alerts of the user's two devices and the 12 new ones; DEV-1003's is not the user's
                Assert.Equal(18, w.Form.m_gridViewAlerts.Rows.Count);
                // The grid is newest first, so row 0 is one of the new CPU alerts and row 17 is
                // the oldest seeded entry.
                DataGridViewRow first = w.Form.m_gridViewAlerts.Rows[0], last = w.Form.m_gridViewAlerts.Rows[17];
                Assert.Equal("CPU load above 95%", first.Cells["description"].Value);
                // The row colour follows the event: the CPU alert row is Tomato and the 'Device
                // online OK' row is White.
                Assert.Equal(System.Drawing.Color.Tomato, first.DefaultCellStyle.ForeColor);
                Assert.Equal("Device online OK", last.Cells["description"].Value);
                Assert.Equal(System.Drawing.Color.White, last.DefaultCellStyle.ForeColor);
            }
        }

        [Fact]
        public void Alerts_ARuleIsCreatedEditedAndDeleted()
        {
            using (var w = new WatcherSession())
            {
                w.Show("buttonAlerts");
                w.Click("buttonNewAlert");
                w.Get<FlatTextBox>("textBoxAlertName").Text = "Cafe";
                // Events are checked by their AlertTypes index, and device index 1 in the list is
                // DEV-1002, as the stored serials show.
                w.Get<CheckedComboBox>("comboBoxSelectEvents").SetItemChecked((int)AlertTypes.CPU_TYPE, true);
                w.Get<CheckedComboBox>("comboBoxSelectEvents").SetItemChecked((int)AlertTypes.ERRORS_TYPE, true);
                w.Get<CheckedComboBox>("comboBoxAlertDevices").SetItemChecked(1, true);
                w.Get<FlatComboBox>("comboBoxCommsType").Text = "SMS";
                w.Get<FlatCheckBox>("checkBoxEnabledAlert").Checked = true;
                w.Click("buttonNewSave");
                // The stored row holds the event names joined by a comma and space, the comms
                // type, the serials, the logged-in user as owner, and the enabled flag.
                Assert.Equal("CPU, Errors|SMS|DEV-1002|" + Me + "|True", Row(w, "Cafe"));
                var current = w.Get<FlatComboBox>("comboBoxCurrentAlerts");
                Assert.Contains("Cafe", current.Items.Cast<string>());

                // Selecting a saved alert loads it back into the editor, so its checked events
                // show again; saving with Email then changes the stored comms of that alert.
                current.SelectedItem = "Cafe";
                Assert.True(w.Get<CheckedComboBox>("comboBoxSelectEvents").GetItemChecked((int)AlertTypes.ERRORS_TYPE));
                w.Get<FlatComboBox>("comboBoxCommsType").Text = "Email";
                w.Click("buttonNewSave");
                Assert.Equal("Email", w.Scalar("SELECT alert_com FROM user_alerts WHERE alert_name = 'Cafe'"));

                current.SelectedItem = "Cafe";
                // Delete acts on the alert selected in comboBoxCurrentAlerts, and removes it from
                // both the table and that list.
                w.Click("buttonDelete");
                Assert.Equal(0, w.Scalar("SELECT count(*) FROM user_alerts WHERE alert_name = 'Cafe'"));
                Assert.DoesNotContain("Cafe", current.Items.Cast<string>());
            }
        }

        /// <summary>
        /// Returns the named alert's fields joined by | in a fixed order, or null when no row has
        /// that name.
        /// </summary>
        private static string Row(WatcherSession w, string name)
        {
            using (var connection = new SqlConnection(w.ConnectionString))
            {
                connection.Open();
                var reader = new SqlCommand("SELECT * FROM user_alerts WHERE alert_name = '" + name + "'", connection).ExecuteReader();
                return reader.Read() ? reader["event_types"] + "|" + reader["alert_com"] + "|" + reader["serials"] + "|" + reader["user_name"] + "|" + reader["enabled"] : null;
            }
        }

        [Fact]
        public void Devices_ASerialIsRegisteredAndUnregistered_AnUnknownOneIsRefused()
        {
            using (var w = new WatcherSession())
            {
                w.Show("buttonDevices");
                var serial = w.Get<FlatTextBox>("textBoxSerialName");
                // DEV-1003 exists in the seed but belongs to no user of this session, so it can be
                // registered.
                serial.Text = "DEV-1003";
                // Registering confirms in a dialog, writes dev_user_assoc, and adds a card and a
                // devices grid row; the offline tile's second count goes from 0 to 1.
                List<string> said = w.Answer(DialogResult.OK, () => w.Click("buttonAddSerial"));
                Assert.Contains(said, s => s.Contains("Device DEV-1003 has been associated with user " + Me));
                Assert.Equal(Me, w.Scalar("SELECT user_name FROM dev_user_assoc WHERE serial = 'DEV-1003'"));
                Assert.Equal(3, w.Cards.Count);
                Assert.Equal(3, w.Form.m_gridViewDevices.Rows.Count);
                Assert.Equal(new[] { "2", "1" }, WatcherSession.Counts(w.Form.m_cardStatusOffline));

                // Removal asks for confirmation; answering OK deletes both the association and the
                // device's status rows, and its card goes away.
                said = w.Answer(DialogResult.OK, () => w.Click("buttonRemoveSerial"));
                Assert.Contains(said, s => s.Contains("Are you sure?"));
                Assert.Equal(0, w.Scalar("SELECT count(*) FROM dev_user_assoc WHERE serial = 'DEV-1003'"));
                Assert.Equal(0, w.Scalar("SELECT count(*) FROM status WHERE serial = 'DEV-1003'"));
                Assert.Equal(2, w.Cards.Count);

                // Once another user owns the device, this user's removal is refused with a message
                // naming this user, and the other user's row is kept.
                w.Sql("INSERT INTO dev_user_assoc VALUES ('DEV-1003', 'operator')");
                said = w.Answer(DialogResult.OK, () => w.Click("buttonRemoveSerial"));
                Assert.Contains(said, s => s.Contains("This device is not registered with user: " + Me));
                Assert.Equal("operator", w.Scalar("SELECT user_name FROM dev_user_assoc WHERE serial = 'DEV-1003'"));

                serial.Text = "NOPE-1";
                said = w.Answer(DialogResult.OK, () => w.Click("buttonAddSerial"));
                // An unknown serial gives exactly one dialog, titled 'Non existent device!', whose
                // label names the serial.
                Assert.Equal(new[] { "Non existent device!: There is no recording of this device in data base: NOPE-1" }, said);
            }
        }

        [Fact]
        public void Reports_APdfOfTheChosenTypesIsWritten()
        {
            using (var w = new WatcherSession())
            {
                w.Show("buttonReports");
                w.Get<CheckedComboBox>("comboBoxSelectReportType").SetItemChecked((int)AlertTypes.MEMORY_TYPE, true);
                w.Get<CheckedComboBox>("comboBoxSelectReportType").SetItemChecked((int)AlertTypes.CPU_TYPE, true);
                // The report asks for Memory and CPU data for DEV-1001, as a PDF, over the last
                // two hours.
                w.Get<FlatComboBox>("comboBoxReportDevices").SelectedItem = "DEV-1001";
                w.Get<FlatComboBox>("comboBoxOutput").SelectedItem = "PDF";
                w.Get<FlatTextBox>("textBoxReportEmailTo").Text = "admin@example.com";
                w.Get<DateTimePicker>("dateTimePickerEnd").Value = DateTime.Now;
                w.Get<DateTimePicker>("dateTimePickerStart").Value = DateTime.Now.AddHours(-2);
                // The report goes to a fixed folder under the user profile, and the file is named
                // from the checked types joined by dots.
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "braneRixReports");
                string path = Path.Combine(folder, "Memory.CPU.pdf");
                // A folder that already existed is kept; a folder the report created is removed
                // with its contents in finally.
                bool hadFolder = Directory.Exists(folder);
                try
                {
                    w.Click("buttonGenerateReport");
                    Assert.Equal(path, w.Get<LinkLabel>("labelFullPath").Text);
                    Assert.Equal("Report succesefully generated.", w.Get<FlatLabel>("labelInfoReport").Text);
                    // Reading the PDF as text is enough, because the checks look only for ASCII
                    // markers.
                    string pdf = File.ReadAllText(path);
                    Assert.StartsWith("%PDF", pdf);
                    Assert.Equal(3, Regex.Matches(pdf, @"/Subtype\s*/Image").Count); // the logo and two charts
                }
                finally
                {
                    File.Delete(path);
                    if (!hadFolder)
                        Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void Settings_TheAdminAddsEditsAndDeletesSpecsAndUsers()
        {
            using (var w = new WatcherSession())
            {
                w.Show("buttonSystemSettings");
                w.Click("buttonSpecNew");
                w.Get<FlatTextBox>("textBoxHWType").Text = "RK3399";
                w.Get<FlatTextBox>("textBoxRAMSize").Text = "4096";
                w.Get<FlatTextBox>("textBoxHDSize").Text = "32768";
                w.Click("buttonSpecSave");
                // The spec is inserted with the RAM size as its mem value.
                Assert.Equal(4096, w.Scalar("SELECT mem FROM settings WHERE hw_type = 'RK3399'"));
                w.Get<FlatTextBox>("textBoxRAMSize").Text = "8192";
                // Saving a hardware type that already exists warns in a dialog; answering OK
                // overwrites the stored size instead of adding a second row.
                Assert.Contains(w.Answer(DialogResult.OK, () => w.Click("buttonSpecSave")), s => s.Contains("already exists"));
                Assert.Equal(8192, w.Scalar("SELECT mem FROM settings WHERE hw_type = 'RK3399'"));
                // The grid holds the two seeded specs plus RK3399, so row index 2 is the new spec
                // that the right click selects for deletion.
                Assert.Equal(3, w.Form.m_gridViewDeviceSpecs.Rows.Count);
                RightClick(w, w.Form.m_gridViewDeviceSpecs, 2, "gridViewDeviceSpecs_MouseUp");
                w.Answer(DialogResult.OK, () => w.Click("buttonSpecDelete"));
                Assert.Equal(0, w.Scalar("SELECT count(*) FROM settings WHERE hw_type = 'RK3399'"));

                w.Click("buttonUserSettingsAddUser");
                w.Get<FlatTextBox>("textUserBoxLoginName").Text = "newbie";
                w.Get<FlatTextBox>("textBoxUserFullName").Text = "New Bie";
                w.Get<FlatTextBox>("textBoxUserMobilePhone").Text = "+44 20 7946 0002";
                w.Get<FlatComboBox>("comboBoxUserRole").Text = "user";
                w.Get<FlatCheckBox>("checkBoxUserEnabled").Checked = true;
                w.Get<FlatTextBox>("textBoxUserEmailAddress").Text = "newbie.example.com";
                // An email address without @ is refused in a dialog, and no user row is inserted.
                Assert.Contains(w.Answer(DialogResult.OK, () => w.Click("buttonUserSettingsSave")), s => s.Contains("Email addres is not valid"));
                Assert.Equal(0, w.Scalar("SELECT count(*) FROM users WHERE login_name = 'newbie'"));
                w.Get<FlatTextBox>("textBoxUserEmailAddress").Text = "newbie@example.com";
                w.Click("buttonUserSettingsSave");
                Assert.Equal("New Bie", w.Scalar("SELECT full_name FROM users WHERE login_name = 'newbie'"));
                // The new user is the third row, index 2, which the right click below selects
                // before the delete.
                Assert.Equal(3, w.Form.m_gridViewUserSettings.Rows.Count);
                RightClick(w, w.Form.m_gridViewUserSettings, 2, "gridViewUserSettings_MouseUp");
                w.Answer(DialogResult.OK, () => w.Click("buttonUserSettingsDelete"));
                Assert.Equal(0, w.Scalar("SELECT count(*) FROM users WHERE login_name = 'newbie'"));
                Assert.Equal(2, w.Form.m_gridViewUserSettings.Rows.Count);
            }
        }

        private static void RightClick(WatcherSession w, DataGridView grid, int row, string handler)
        {
            // GetCellDisplayRectangle gives an empty rectangle for a cell that is not displayed,
            // so the grid has to be laid out with that row in view.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            // Calls the grid's MouseUp handler directly with a right-button event five pixels into
            // the row's first cell, at half its height, so the handler's hit test lands on that
            // row.
            w.Handler(handler, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 5, cell.Y + cell.Height / 2, 0));
        }

        [Fact]
        public void Timer_ThePeriodicRefreshPicksUpDevicesAndAlertsAddedOrChanged()
        {
            using (var w = new WatcherSession())
            {
                // The database is changed outside the form: a new device owned by the user, a
                // renamed screen for DEV-1001, and a memory alert for the new device.
                w.Sql("INSERT INTO devices VALUES ('DEV-2001', 'S905X', '127.0.0.5', 'Entrance', 'r12', '3.3.24', 120, NULL, " +
                    "strftime('%Y-%m-%d %H:%M:%f', 'now') || '0000 +00:00');" +
                    "INSERT INTO dev_user_assoc VALUES ('DEV-2001', '" + Me + "');" +
                    "UPDATE devices SET screen_name = 'Lobby left' WHERE serial = 'DEV-1001';" +
                    "INSERT INTO alerts VALUES (strftime('%Y-%m-%d %H:%M:%f', 'now') || '0000 +00:00', 'DEV-2001', 'Entrance', 'MEM_Alert', 98, 'Free memory below 2%');");
                // Calling the tick handler directly runs one periodic refresh without waiting for
                // the timer interval.
                w.Handler("timerUpdate_Tick", EventArgs.Empty);

                // Serials are compared after sorting, so the order of the cards in the panel does
                // not matter.
                Assert.Equal(new[] { "DEV-1001", "DEV-1002", "DEV-2001" }, w.Cards.Select(c => c.GetSerial()).OrderBy(s => s));
                Assert.Equal(3, w.Form.m_gridViewDevices.Rows.Count);
                // The rename shows on the first card, DEV-1001, without the card being rebuilt by
                // the test.
                Assert.Equal("Lobby left", WatcherSession.Field<Label>(w.Cards[0], "LabelScreenName").Text);
                // The new MEM_Alert raises the RAM tile's third count from 1 to 2.
                Assert.Equal(new[] { "1", "0", "2" }, WatcherSession.Counts(w.Form.m_cardStatusRAM));
                // The new alert is the newest, so it tops the alerts grid.
                Assert.Equal("Free memory below 2%", w.Form.m_gridViewAlerts.Rows[0].Cells["description"].Value);
            }
        }
    }

    /// <summary>The rules the jobs rest on.</summary>
    public class WatcherRuleTests
    {
        [Fact]
        public void CardStates_FollowTheAlertTypes_OfflineDisablesTheIcons()
        {
            using (var w = new WatcherSession())
            {
                CardDevice card = w.Cards[0];
                // LINEOFF disables the icon buttons and sets the offline state and the warning
                // state of every icon.
                card.UpdateCardView("LINEOFF");
                Assert.False(WatcherSession.Field<Button>(card, "buttonCPU").Enabled);
                Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { card.offline(), card.cpuWarning(), card.memWarning(), card.hdWarning(), card.errWarning() });
                // After LINEON, the CPU and memory icons go back to their G state, while the HDD
                // and ERR icons take the alert states sent next.
                card.UpdateCardView("LINEON");
                card.UpdateCardView("HDD_Alert");
                card.UpdateCardView("ERR_Alert");
                Assert.True(WatcherSession.Field<Button>(card, "buttonCPU").Enabled);
                Assert.Equal(new[] { 1, 1, 1, 1, 1 }, new[] { card.online(), card.cpuG(), card.memG(), card.hdAlert(), card.errAlert() });
                // ERR_OK with a trailing space still switches the errors icon back to its G state.
                card.UpdateCardView("ERR_OK ");
                Assert.Equal(1, card.errG());
            }
        }

        [Fact]
        public void Validators_NameEachMissingOrBadInput()
        {
            using (var w = new WatcherSession())
            {
                // With nothing filled in, ValidateNewAlert returns one line per missing input,
                // each ending in a newline, in a fixed order.
                Assert.Equal("Name of UserALert can't be empty\nNo comms defined\nNo event(s) selected\nNo devices(s) selected\n", w.Form.ValidateNewAlert());

                // A start an hour ahead with a 30-minute span breaks both time rules; the other
                // four lines come from the empty report controls.
                w.Get<DateTimePicker>("dateTimePickerStart").Value = DateTime.Now.AddHours(1);
                w.Get<DateTimePicker>("dateTimePickerEnd").Value = DateTime.Now.AddHours(1.5);
                Assert.Equal("No output type selected\nNo comms defined\nNo event(s) selected\nNo devices selected\n" +
                    "Start Time should be in the past\nMinimum report time is 1 hour\n", w.Form.ValidateReport());

                w.Get<FlatTextBox>("textUserBoxLoginName").Text = "x";
                w.Get<FlatTextBox>("textBoxUserFullName").Text = "X";
                w.Get<FlatComboBox>("comboBoxUserRole").Text = "user";
                // An address in the 'Name <address>' form and a phone number with letters are both
                // refused, each with its own line.
                w.Get<FlatTextBox>("textBoxUserEmailAddress").Text = "Name <x@example.com>";
                w.Get<FlatTextBox>("textBoxUserMobilePhone").Text = "call me";
                Assert.Equal("Email addres is not valid\nPhone number is not valid\n", w.Form.ValidateUserData());
                w.Get<FlatTextBox>("textBoxUserEmailAddress").Text = "x@example.com";
                // A plain address, and a phone number with parentheses, a space and a hyphen, both
                // pass, so the result is the empty string.
                w.Get<FlatTextBox>("textBoxUserMobilePhone").Text = "(020) 7946-0000";
                Assert.Equal("", w.Form.ValidateUserData());
            }
        }

        [Fact]
        public void Graph_WithFewerThanTenPoints_SaysSo()
        {
            // Removing DEV-1002's status rows older than nine minutes leaves, with the seeded
            // data, fewer than ten points in the one-hour range.
            using (var w = new WatcherSession("DELETE FROM status WHERE serial = 'DEV-1002' AND log_time < strftime('%Y-%m-%d %H:%M:%f', 'now', '-9 minutes') || '0000 +00:00'"))
            {
                w.Show("buttonStatus");
                CardDevice card = w.Cards.Single(c => c.GetSerial() == "DEV-1002");
                string title = null;
                w.Answer(DialogResult.OK, () => WatcherSession.Field<Button>(card, "buttonHDD").PerformClick(),
                    graph => title = WatcherSession.Field<PlotSurface2D>(graph, "plotSurface2D1").Title);
                // With too few points, the graph puts this message in its title instead of the
                // usual 'data for the last' title.
                Assert.Equal("Not sufficient STORAGE data for  1 Hour.\nPlease try a longer interval!", title);
            }
        }
    }
}
