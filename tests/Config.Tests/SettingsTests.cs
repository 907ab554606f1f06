/*
 * Checks the settings dialogs that ControlConfig opens (web design sources, reporting, web
 * logging, events channel, cloud). Each test opens its dialogs through private handlers, fills
 * them inside Dialogs actions, and then reads the result back from both players or from stored
 * configuration. A class fixture (S3) sets up an S3 mock with a small bucket and saves test
 * credentials, so the AWS browser and the AWS-based settings have something to pick and keys to
 * send. An assert that fails inside a dialog action is held by Dialogs and rethrown when the Host
 * is disposed, so it still fails the test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Amazon.S3.Model;
using Cloud.Tests;
using Comms.Tests;
using LibAWS;
using LibCommon;
using LibComms;
using Xunit;
using static Comms.Tests.Players;
using static Config.Tests.Host;
using static LibComms.Comms;

namespace Config.Tests
{
    /// <summary>moto's S3, holding what the S3 browser picks from; the account the suite uses is set to it.</summary>
    public sealed class S3 : IDisposable
    {
        /// <summary>
        /// This fixture is built once for the class, so every test picks from the same bucket.
        /// </summary>
        public readonly Moto Moto = new Moto();

        public S3()
        {
            // All keys go into one bucket, "signage". A key ending in "/" gets an empty body, so
            // "media/" stands for a folder; every other key's body is its own name.
            Moto.Client.PutBucket("signage");
            foreach (string key in new[] { "cal/week.dcal", "cal/notes.txt", "designs/shop.zip", "media/" })
                Moto.Client.PutObject(new PutObjectRequest { BucketName = "signage", Key = key, ContentBody = key.EndsWith("/") ? "" : key });
            // These credentials and this region are saved for the whole suite. The tests later
            // expect "testing" as the keys that are written to displays.
            Interop.S3AccessKey = "testing"; Interop.S3SecretKey = "testing"; Interop.S3Region = "Asia Pacific (Sydney)";
            Interop.SaveS3Config();
        }

        /// <summary>
        /// This disposes the mock once the class's tests are done.
        /// </summary>
        public void Dispose() => Moto.Dispose();
    }

    /// <summary>The settings dialogs ControlConfig opens: what they write reaches every selected display.</summary>
    [Collection("players")]
    public class SettingsTests : IClassFixture<S3>
    {
        private readonly Players m_players;

        /// <summary>
        /// Each test instance gets the shared Players and the class's S3, and calls Moto.Use before
        /// any dialog opens.
        /// </summary>
        public SettingsTests(Players players, S3 s3)
        {
            m_players = players;
            s3.Moto.Use();
        }

        private static ScreenConfigurationService Service => CommsScreenConfigurationService;

        /// <summary>
        /// Both players are put in the grid, and Host selects every row, so a write goes to each of
        /// them.
        /// </summary>
        private Host Both() => new Host(m_players.Sync, Read(Lobby), Read(Hall));

        /// <summary>Picks in the S3 browser the file (or, with file null, the folder) the dialog's button opens it for.</summary>
        private static void Pick(Host host, Form dialog, string button, string folder, string file)
        {
            // The handler must be registered before the button is pressed, because the button
            // opens the browser as a modal dialog and does not return until it closes.
            host.Dialogs.On<FormAWSBrowser>(browser =>
            {
                TreeNode node = Ui.Node(Get<TreeView>(browser, "treeView"), "signage", folder);
                // For a folder, right-clicking its node selects it as the source. For a file, a
                // click on the folder lists its files, then the file's row is right-clicked and
                // selected.
                if (file == null)
                {
                    Ui.RightClick(browser, node);
                    Get<ToolStripMenuItem>(browser, "listViewSelectAsSource").PerformClick();
                    return;
                }
                Ui.Click(browser, node);
                Ui.RightClick(browser, Get<DataGridView>(browser, "dataGridView"), file);
                Get<ToolStripMenuItem>(browser, "gridViewSelectFile").PerformClick();
            });
            // This is called from inside the settings dialog's own action, so the browser is the
            // innermost dialog and Dialogs answers it first.
            Call(dialog, button);
        }

        /// <summary>
        /// Each case names the tab, the field that must end up holding the value, and that value.
        /// AWS values are the bucket and key that the browser fills in; for example, bucket
        /// signage, folder cal and file week.dcal give "signage/cal/week.dcal".
        /// </summary>
        [Theory]
        [InlineData("tabPagePrivateServer", "textBoxPrivateURL", "http://designs.example/shop")]
        [InlineData("tabPageFolderShare", "textBoxNameOfShare", "Holidays")]
        [InlineData("tabPageAWSCalendar", "textBoxAWSCalendarFileName", "signage/cal/week.dcal")]
        [InlineData("tabPageAWSDesign", "textBoxAWSFileBrowse", "signage/designs/shop.zip")]
        [InlineData("tabPageAWSFolder", "textBoxAWSFolderBrowse", "signage/media/")]
        public void WebDesign_EachSource_IsWrittenToTheSelectedDisplays_AndOfferedAgainNextTime(string tab, string field, string value)
        {
            using (Host host = Both())
            {
                // The action runs inside the dialog's loop. It selects the tab, turns the source
                // on, fills or picks the field, checks it, then writes.
                host.Dialogs.On<FormAPISettings>(form =>
                {
                    T get<T>(string name) => Get<T>(form, name);
                    get<TabControl>("tabControlDesignServerSettings").SelectedTab = get<TabPage>(tab);
                    switch (tab)
                    {
                        case "tabPagePrivateServer":
                            get<CheckBox>("checkBoxPrivateDesign").Checked = true;
                            get<TextBox>("textBoxPrivateFileName").Text = "shop.zip";
                            get<CheckBox>("checkBoxSpecifyPortNumber").Checked = true;
                            // The port 8080 typed here is checked later when the settings are read
                            // back from each player.
                            get<NumericUpDown>("numericPrivatePort").Value = 8080;
                            get<TextBox>(field).Text = value;
                            break;
                        case "tabPageFolderShare":
                            get<CheckBox>("checkBoxShareFolderOn").Checked = true;
                            // Every other required share field gets "x", so only the tested field
                            // varies; the password "x" is read back later.
                            foreach (string box in new[] { "textBoxSharedServerNameIP", "textBoxMediaFolder", "textBoxShareUser", "textBoxSharePassword" })
                                get<TextBox>(box).Text = "x";
                            get<TextBox>(field).Text = value;
                            break;
                        case "tabPageAWSCalendar":
                            get<CheckBox>("checkBoxAWSCalendar").Checked = true;
                            Pick(host, form, "buttonCalendarFile_Click", "cal", "week.dcal");
                            break;
                        case "tabPageAWSDesign":
                            get<CheckBox>("checkBoxAWSFileOn").Checked = true;
                            Pick(host, form, "buttonAWSDesignBrowse_Click", "designs", "shop.zip");
                            break;
                        case "tabPageAWSFolder":
                            get<CheckBox>("checkBoxAWSFolderOn").Checked = true;
                            Pick(host, form, "buttonAWSFolderBrowse_Click", "media", null);
                            break;
                    }
                    // This proves that the typed text or the browser pick really filled the field
                    // before writing.
                    Assert.Equal(value, get<TextBox>(field).Text);
                    get<Button>("buttonWrite").PerformClick();
                });
                // This returns after the dialog closes, so the write's message box has already
                // been kept.
                Call(host.Config, "buttonWebConfig_Click");
                Assert.StartsWith("Write completed", host.Dialogs.Last);
                // A Honeydew button shows that the page marks the source as configured.
                Assert.Equal(Color.Honeydew, host.Get<Button>("buttonWebConfig").BackColor);
            }

            // The settings are read back from both players after the Host is gone, so this shows
            // what the displays themselves hold.
            foreach (var player in new[] { Lobby, Hall })
            {
                switch (tab)
                {
                    case "tabPagePrivateServer":
                        var web = Await<WebPrivateSettings>(cb => Service.ReadPrivateWebSettings(player, cb));
                        Assert.Equal((true, value, "shop.zip", 8080), (web.Enabled, web.URL, web.FileName, web.Port));
                        break;
                    case "tabPageFolderShare":
                        var share = Await<ShareFolderSettings>(cb => Service.ReadShareFolderSettings(player, cb));
                        Assert.Equal((true, value, "x"), (share.Enabled, share.ShareName, share.UserPassword));
                        break;
                    case "tabPageAWSCalendar":
                        var calendar = Await<AWSCalendarSettings>(cb => Service.readAWSCalendarSettings(player, cb));
                        // The access key is the "testing" key saved by the S3 fixture, since the
                        // dialog asks for no key.
                        Assert.Equal((true, value, "testing"), (calendar.Enabled, calendar.FileKey, calendar.AccessKey));
                        break;
                    case "tabPageAWSDesign":
                        Assert.Equal(value, Await<AWSFileSettings>(cb => Service.readAWSFileSettings(player, cb)).FileKey);
                        break;
                    case "tabPageAWSFolder":
                        Assert.Equal(value, Await<AWSFolderSettings>(cb => Service.readAWSFolderSettings(player, cb)).FolderKey);
                        break;
                }
            }

            // a display that has this source off is offered the values last written
            using (Host host = new Host(m_players.Sync, new DisplayDescriptor(Lobby, "Lobby") { Availability = true, MDisplaySettings = new DisplaySettings() }))
            {
                // This stays null if the dialog never opens, which fails the assert below.
                string offered = null;
                // The field is read and the dialog closed without writing, so the players keep
                // what the first Host wrote.
                host.Dialogs.On<FormAPISettings>(form => { offered = Get<TextBox>(form, field).Text; form.Close(); });
                Call(host.Config, "buttonWebConfig_Click");
                Assert.Equal(value, offered);
            }
        }

        [Fact]
        public void Reporting_HttpAndSqs_AreWrittenToTheSelectedDisplays()
        {
            using (Host host = Both())
            {
                // The dialog is matched by type name because this test names no type for it.
                host.Dialogs.On("FormReporting", form =>
                {
                    Get<TabControl>(form, "tabReporting").SelectedTab = Get<TabPage>(form, "tabHTTP");
                    Get<CheckBox>(form, "checkBoxEnableHTTPReporting").Checked = true;
                    Get<TextBox>(form, "textBoxURL").Text = "http://reports.example";
                    Get<NumericUpDown>(form, "numericUpDownCycleHTTP").Value = 15;
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                // The HTTP tab is written first and the SQS tab in a second opening of the dialog,
                // so each write is checked on its own.
                Call(host.Config, "buttonReporting_Click");
                Assert.StartsWith("Write completed", host.Dialogs.Last);
                Assert.Equal(Color.Honeydew, host.Get<Button>("buttonReporting").BackColor);

                host.Dialogs.On("FormReporting", form =>
                {
                    Get<TabControl>(form, "tabReporting").SelectedTab = Get<TabPage>(form, "tabAWS");
                    Get<CheckBox>(form, "checkBoxEnableSQSReporting").Checked = true;
                    Get<TextBox>(form, "textBoxQueue").Text = "displays";
                    // The region name ends with a space and is compared exactly, both on the
                    // displays and in the stored S3 config.
                    Get<ComboBox>(form, "dropBoxRegion").Text = "EU West (Ireland) ";
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                Call(host.Config, "buttonReporting_Click");
                Assert.StartsWith("Write completed", host.Dialogs.Last);
            }
            foreach (var player in new[] { Lobby, Hall })
            {
                var http = Await<ReportingSettingsHTTP>(cb => Service.ReadHTTPReportingSettings(player, cb));
                // Port 9393 is not typed; it is what the write sends along with the typed URL and
                // the cycle of 15.
                Assert.Equal((true, "http://reports.example", 9393, 15), (http.Enabled, http.URL, http.Port, http.Cycle));
                var sqs = Await<ReportingSettingsSQS>(cb => Service.ReadSQSReportingSettings(player, cb));
                // The key and secret are the saved S3 credentials, because this test types none.
                Assert.Equal((true, "displays", "testing", "testing", "EU West (Ireland) "), (sqs.Enabled, sqs.QueueName, sqs.AWSKey, sqs.AWSSecret, sqs.AWSRegion));
            }
            using (Host host = Both())
            {
                host.Dialogs.On("FormReporting", form =>
                {
                    Get<TabControl>(form, "tabReporting").SelectedTab = Get<TabPage>(form, "tabAWS");
                    Get<CheckBox>(form, "checkBoxEnableSQSReporting").Checked = false;
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                // This runs as a separate Host to show that writing with SQS off still succeeds
                // after the on-write.
                Call(host.Config, "buttonReporting_Click"); // SQS reporting off keeps the stored S3 keys
                Assert.StartsWith("Write completed", host.Dialogs.Last);
            }
            // Reloading the stored AWS config shows that the SQS write saved its region there.
            // Sydney is then put back and saved for later tests.
            Interop.InitialiseAWSConfig();
            Assert.Equal("EU West (Ireland) ", Interop.S3Region);
            Interop.S3Region = "Asia Pacific (Sydney)";
            Interop.SaveS3Config();
        }

        /// <summary>
        /// Both dialogs are written in one Host; each write is confirmed by its message and its
        /// button's colour, then read back from both players.
        /// </summary>
        [Fact]
        public void WebLogging_AndEventsChannel_AreWrittenToTheSelectedDisplays()
        {
            using (Host host = Both())
            {
                host.Dialogs.On("FormWebLogging", form =>
                {
                    Get<CheckBox>(form, "checkBoxEnableWebLogging").Checked = true;
                    Get<TextBox>(form, "textBoxURL").Text = "http://logs.example";
                    Get<NumericUpDown>(form, "numericUpDownPort").Value = 8282;
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                Call(host.Config, "buttonWebLogging_Click");
                Assert.StartsWith("Write completed", host.Dialogs.Last);
                Assert.Equal(Color.Honeydew, host.Get<Button>("buttonWebLogging").BackColor);

                host.Dialogs.On("FormEventsChannel", form =>
                {
                    Get<CheckBox>(form, "checkBoxEnableEventsChannel").Checked = true;
                    Get<TextBox>(form, "textBoxAddress").Text = "127.0.0.1";
                    Get<NumericUpDown>(form, "numericUpDownPort").Value = 5000;
                    Get<Button>(form, "buttonWrite").PerformClick();
                });
                Call(host.Config, "buttonChangeEventsChannel_Click");
                Assert.StartsWith("Write completed", host.Dialogs.Last);
                // The events-channel button shows success through a green border, not a back
                // colour.
                Assert.Equal(Color.Green, host.Get<Button>("buttonChangeEventsChannel").FlatAppearance.BorderColor);
            }
            foreach (var player in new[] { Lobby, Hall })
            {
                var logging = Await<WebLoggingSettings>(cb => Service.ReadWebLoggingSettings(player, cb));
                Assert.Equal((true, "http://logs.example", 8282), (logging.Enabled, logging.URL, logging.Port));
                var events = Await<EventsChannelSettings>(cb => Service.ReadEventsChannelSettings(player, cb));
                Assert.Equal((true, "127.0.0.1", 5000), (events.Enabled, events.Address, events.Port));
            }
        }

        /// <summary>
        /// Every write is refused with one message box that lists all of its errors. Dialogs keeps
        /// that text and the form stays open, so one opening can go through several tabs.
        /// </summary>
        [Fact]
        public void WebDesign_RefusesInvalidSources_WithTheCodesMessages()
        {
            using (Host host = Both())
            {
                host.Dialogs.On<FormAPISettings>(form =>
                {
                    T get<T>(string name) => Get<T>(form, name);
                    TabControl tabs = get<TabControl>("tabControlDesignServerSettings");
                    tabs.SelectedTab = get<TabPage>("tabPagePrivateServer");
                    get<CheckBox>("checkBoxPrivateDesign").Checked = true;
                    get<TextBox>("textBoxPrivateURL").Text = "ftp://designs.example";
                    get<TextBox>("textBoxPrivateFileName").Text = "";
                    get<CheckBox>("checkBoxSpecifyPortNumber").Checked = true;
                    get<NumericUpDown>("numericPrivatePort").Value = 80;
                    get<Button>("buttonWrite").PerformClick();
                    // Three errors appear in this order: the empty file name, port 80 (at most
                    // 1000 is refused, as the message says), and the ftp base URL.
                    Assert.Equal("No File selected.\nPort Number should be higher than 1000\nBase URL is invalid.\n\nPlease fix and try again.", host.Dialogs.Last);

                    tabs.SelectedTab = get<TabPage>("tabPageFolderShare");
                    get<CheckBox>("checkBoxShareFolderOn").Checked = true;
                    foreach (string box in new[] { "textBoxSharedServerNameIP", "textBoxNameOfShare", "textBoxMediaFolder", "textBoxShareUser", "textBoxSharePassword" })
                        get<TextBox>(box).Text = "";
                    get<Button>("buttonWrite").PerformClick();
                    Assert.Equal("Server Name/IP is invalid.\nShare Name is invalid. \nMedia Folder Name is invalid. \nUser Name is invalid. \nUser Password is invalid. \n\nPlease fix and try again.", host.Dialogs.Last);

                    // The current calendar field is kept so the test can show that a refused pick
                    // leaves it unchanged.
                    string calendar = get<TextBox>("textBoxAWSCalendarFileName").Text;
                    // notes.txt lacks the .dcal extension, so the pick is refused.
                    Pick(host, form, "buttonCalendarFile_Click", "cal", "notes.txt");
                    Assert.Equal("Please select a calendar file \"*.dcal\", and try again!", host.Dialogs.Last);
                    Assert.Equal(calendar, get<TextBox>("textBoxAWSCalendarFileName").Text);
                    // The dialog is closed without a valid write, so the players keep their
                    // settings.
                    form.Close();
                });
                Call(host.Config, "buttonWebConfig_Click");
            }
        }

        [Fact]
        public void SettingsDialogs_RefuseInvalidFields_WithTheCodesMessages()
        {
            using (Host host = Both())
            {
                host.Dialogs.On("FormReporting", form =>
                {
                    Get<TabControl>(form, "tabReporting").SelectedTab = Get<TabPage>(form, "tabHTTP");
                    Get<CheckBox>(form, "checkBoxEnableHTTPReporting").Checked = true;
                    Get<TextBox>(form, "textBoxURL").Text = "";
                    // A cycle of 0 and an empty URL each add a line to the same message.
                    Get<NumericUpDown>(form, "numericUpDownCycleHTTP").Value = 0;
                    Get<Button>(form, "buttonWrite").PerformClick();
                    Assert.Equal("Reporting cycle is invalid. Please fix and retry.\nURL is invalid. Please fix and retry.\n", host.Dialogs.Last);

                    Get<TabControl>(form, "tabReporting").SelectedTab = Get<TabPage>(form, "tabAWS");
                    Get<CheckBox>(form, "checkBoxEnableSQSReporting").Checked = true;
                    // Blanking the queue, key and secret shows that each one is checked, in that
                    // order.
                    foreach (string box in new[] { "textBoxQueue", "textBoxAWSKey", "textBoxAWSSecret" })
                        Get<TextBox>(form, box).Text = "";
                    Get<Button>(form, "buttonWrite").PerformClick();
                    Assert.Equal("Queue name is invalid. Please fix and retry.\nAWS Key is invalid. Please fix and retry.\nAWS secret is invalid. Please fix and retry.\n", host.Dialogs.Last);
                    form.Close(); // refused once after an error
                    form.Close();
                });
                Call(host.Config, "buttonReporting_Click");

                host.Dialogs.On("FormWebLogging", form =>
                {
                    Get<CheckBox>(form, "checkBoxEnableWebLogging").Checked = true;
                    Get<TextBox>(form, "textBoxURL").Text = "";
                    Get<NumericUpDown>(form, "numericUpDownPort").Value = 0;
                    Get<Button>(form, "buttonWrite").PerformClick();
                    Assert.Equal("URL is invalid. Please fix and retry.\nPort is invalid. Please fix and retry.\n", host.Dialogs.Last);
                    form.Close();
                });
                Call(host.Config, "buttonWebLogging_Click");

                host.Dialogs.On("FormEventsChannel", form =>
                {
                    Get<CheckBox>(form, "checkBoxEnableEventsChannel").Checked = true;
                    // An octet of 300 makes the address invalid; the port is left untouched and is
                    // also reported invalid.
                    Get<TextBox>(form, "textBoxAddress").Text = "300.1.2.3";
                    Get<Button>(form, "buttonWrite").PerformClick();
                    Assert.Equal("Address is invalid. Please fix and retry.\nPort is invalid. Please fix and retry.\n", host.Dialogs.Last);
                    form.Close();
                });
                Call(host.Config, "buttonChangeEventsChannel_Click");
            }
        }

        [Fact]
        public void SettingsDialogs_NeedAnAvailableDisplay()
        {
            using (Host host = new Host(m_players.Sync))
            {
                // With an empty grid, the page refuses before any dialog opens.
                Call(host.Config, "buttonReporting_Click");
                Assert.Equal("No valid display to control!", host.Dialogs.Last);
            }
            // Availability is not set on this descriptor, so the one display in the grid is not
            // counted as available.
            using (Host host = new Host(m_players.Sync, new DisplayDescriptor(Hall, "Hall") { MDisplaySettings = new DisplaySettings() }))
            {
                host.Dialogs.On<FormAPISettings>(form =>
                {
                    // The message is already kept when the action runs, so it is shown before the
                    // dialog opens, and Write is disabled.
                    Assert.Equal("No Available displays to configure!", host.Dialogs.Last);
                    Assert.False(Get<Button>(form, "buttonWrite").Enabled);
                    form.Close();
                });
                Call(host.Config, "buttonWebConfig_Click");
                host.Dialogs.On("FormWebLogging", form =>
                {
                    // Here Write stays enabled, and the refusal only comes when it is pressed.
                    Get<Button>(form, "buttonWrite").PerformClick();
                    Assert.Equal("No available screens to apply settings.\n", host.Dialogs.Last);
                    form.Close();
                });
                Call(host.Config, "buttonWebLogging_Click");
            }
        }

        [Fact]
        public void CloudServices_TheYetiRootUrlAndKeysTyped_AreWhatTheWebExportAndImportRead()
        {
            using (Host host = new Host(m_players.Sync))
            {
                host.Dialogs.On<LibYeti.FormCloudSettings>(form =>
                {
                    Get<TextBox>(form, "textBoxRootURL").Text = "http://127.0.0.1:8088/api/v2";
                    Get<TextBox>(form, "textBoxKey1").Text = "key1";
                    Get<TextBox>(form, "textBoxKey2").Text = "key2";
                    Get<Button>(form, "buttonSave").PerformClick();
                });
                // The cloud button opens FormCloudSettings modally. The action types the root URL
                // and both keys, then saves.
                host.Get<Button>("buttonCloud").PerformClick();
            }
            // Clearing the in-memory values before InitialiseYetiConfig proves that the values
            // come back from what Save stored, not from memory.
            Interop.YetiRootURL = Interop.YetiKey1 = Interop.YetiKey2 = "";
            Interop.InitialiseYetiConfig();
            Assert.Equal(new[] { "http://127.0.0.1:8088/api/v2", "key1", "key2" }, new[] { Interop.YetiRootURL, Interop.YetiKey1, Interop.YetiKey2 });
        }
    }
}
