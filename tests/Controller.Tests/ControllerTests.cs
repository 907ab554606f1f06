/*
 * Drives the Controller's main window, MainUI, the way a user would, against the two displays the
 * shared Players fixture runs at Lobby and Hall. Most tests open the window with Open or
 * OpenWithPlayers and reach private controls and handlers by name through Field, Get and Call.
 * They wait on asynchronous display replies with Until, answer the modal dialogs each action
 * raises with Dialogs and Answer, and close the window in a finally block so later tests start
 * clean. ControllerTests covers discovery, remote commands, uploads, adb actions, the hosted
 * parts, design import and settings. RuleTests checks the grid's address sorting and the column
 * widths it saves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Controller.UI;
using LibAudio;
using LibAWS;
using LibYeti;
using LibCommon;
using LibComms;
using LibUtils;
using Xunit;
using static Controller.Tests.Ui;

namespace Controller.Tests
{
    /// <summary>The Controller's jobs, each through its window as a user would do it, against two display stand-ins.</summary>
    [Collection("players")]
    public class ControllerTests
    {
        /// <summary>
        /// The collection fixture for "players". It gives the display addresses, each display's
        /// folder, the Root folder and a Design builder. xUnit does not run tests in the same
        /// collection in parallel, so these tests never share the displays at the same moment.
        /// </summary>
        private readonly Players m_players;

        /// <summary>
        /// xUnit passes the one Players instance of the "players" collection to this constructor.
        /// </summary>
        public ControllerTests(Players players)
        {
            m_players = players;
        }

        /// <summary>
        /// Closing, disposing and then giving the message loop 200 ms lets closing work finish
        /// before the test goes on. The display list saved at close is one example of that work,
        /// and the first test reopens the window and relies on it.
        /// </summary>
        private static void Close(MainUI form)
        {
            form.Close();
            form.Dispose();
            Pump(200);
        }

        [Fact]
        public void Discovery_ListsTheDisplays_AddAndCleanUp_SavedAndShownUnavailableAtTheNextStart()
        {
            // OpenWithPlayers starts with both displays listed, and each row shows the name the
            // display reported.
            MainUI form = OpenWithPlayers();
            try
            {
                Assert.Equal("Lobby", Cell(form, Players.Lobby, "DisplayName"));
                Assert.Equal("Hall", Cell(form, Players.Hall, "DisplayName"));

                // Add Device: an address typed in the grid's menu, Enter
                form.DataGridViewDisplays.ContextMenuStrip.Show(form.DataGridViewDisplays, new Point(10, 30));
                // The submenu has to be dropped down before its address box can take focus and
                // keys.
                Field<ToolStripMenuItem>(form, "addDeviceToolStripMenuItem").ShowDropDown();
                ToolStripTextBox ip = Field<ToolStripTextBox>(form, "toolStripTextBoxIP");
                ip.Text = "127.0.0.9";
                ip.Focus();
                // Enter is raised as a '\r' KeyPress through OnKeyPress. The display is added
                // under the name "User.Added" whether or not it answers.
                Call(ip, "OnKeyPress", new KeyPressEventArgs('\r'));
                Assert.Equal("User.Added", Cell(form, IPAddress.Parse("127.0.0.9"), "DisplayName"));

                // Clean Up: what does not answer the refresh goes, twice in a row
                for (int i = 0; i < 2; i++)
                {
                    Click(form, "buttonCleanUp");
                    Until(() => form.GetRowByIpAddress("127.0.0.9") == null, "unanswered display removed");
                    // The extra 1200 ms lets any late replies arrive. The count of 2 then shows
                    // that Lobby and Hall, which did answer, were kept.
                    Pump(1200);
                    Assert.Equal(2, form.DataGridViewDisplays.Rows.Count);
                    // Adding the address again sets up the second round, and it leaves three rows
                    // in the list that is saved when the window closes.
                    form.AddNewDisplay(IPAddress.Parse("127.0.0.9"), "User.Added");
                }
            }
            finally
            {
                Close(form);
            }

            // the list was saved at closing: shown unavailable, then each display once, available again
            form = Open();
            try
            {
                // Three rows come back from the saved list. Lobby is unavailable until its first
                // reply arrives.
                Assert.Equal(3, form.DataGridViewDisplays.Rows.Count);
                Assert.False(Row(form, Players.Lobby).Availability);
                Until(() => Row(form, Players.Lobby).Availability && Row(form, Players.Hall).Availability, "saved displays available again");
                Pump(500);
                // Replies from saved displays update their rows and add no duplicates, so the
                // count stays at three.
                Assert.Equal(3, form.DataGridViewDisplays.Rows.Count);
                // Removing the extra row means the list saved when this window closes holds only
                // the two displays, which later tests expect.
                form.RemoveRow("127.0.0.9");
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void RemoteCommand_FromTheGridMenu_IsAcknowledged()
        {
            MainUI form = OpenWithPlayers();
            try
            {
                Select(form, Players.Hall);
                // The menu handler is called directly with a null sender, and it acts on the
                // selected Hall row.
                Call(form, "toolStripMenuItemRestartApp_Click", null, EventArgs.Empty);
                // The Hall display's acknowledgement shows up as the text of its status cell.
                Until(() => Cell(form, Players.Hall, "StatusFromDisplay") == "Success - Remote command.", "restart acknowledged");
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Upload_ChecksEachDisplay_SendsTheDesign_AndRetrievesDesignAndLog()
        {
            // Design writes a design file with the given width, height and revision and returns
            // its path. The two display folders are where each display stores a design it
            // receives.
            string design = m_players.Design("lobby.xml", 1920, 1080, 1);
            string lobbyDesign = Path.Combine(m_players.Folder(Players.Lobby), "design.zip");
            string hallDesign = Path.Combine(m_players.Folder(Players.Hall), "design.zip");
            MainUI form = OpenWithPlayers();
            try
            {
                Field<TextBox>(form, "textBoxInputFile").Text = design;
                Select(form, Players.Lobby, Players.Hall);

                // Hall is 1280x720: the code's warning, cancelled: nothing sent
                string warning = Answer(new Dialogs().On<ErrorDialogDetailed>(DialogResult.Cancel), () => Click(form, "buttonUploadDesign"))[0];
                Assert.Contains("127.0.0.3 has different resolution, current: 1280x720, new: 1920x1080", warning);
                // Lobby matches 1920x1080, so the warning names only Hall.
                Assert.DoesNotContain("127.0.0.2", warning);
                // The 1000 ms pause gives any transfer time to start. Lobby's file still being
                // absent shows that nothing was sent.
                Pump(1000);
                Assert.False(File.Exists(lobbyDesign));

                // going on sends it to both, with progress in the grid
                Answer(new Dialogs().On<ErrorDialogDetailed>(DialogResult.OK), () => Click(form, "buttonUploadDesign"));
                // The wait covers both files arriving and Hall's row clearing its Uploading flag.
                Until(() => File.Exists(lobbyDesign) && File.Exists(hallDesign) && !Row(form, Players.Hall).Uploading, "design received");
                Until(() => Cell(form, Players.Lobby, "StatusFromDisplay") == "Transfer completed.", "upload reported");

                // a portrait design for the landscape Lobby, one for a later revision than Lobby's (1Droid)
                Select(form, Players.Lobby);    // which shows the design Lobby holds
                // A design of 1080x1920 against Lobby's 1920x1080 is a change of orientation, so a
                // separate warning is raised for it.
                Field<TextBox>(form, "textBoxInputFile").Text = m_players.Design("portrait.xml", 1080, 1920, 1);
                Assert.Contains("127.0.0.2 has different orientation, current: Landscape, new: Portrait",
                    Answer(new Dialogs().On<ErrorDialogDetailed>(DialogResult.Cancel), () => Click(form, "buttonUploadDesign"))[0]);
                // Revision 3 renders as '3Droid' against Lobby's '1Droid', and that refusal is
                // checked next.
                Field<TextBox>(form, "textBoxInputFile").Text = m_players.Design("rev3.xml", 1920, 1080, 3);
                string refused = Answer(new Dialogs().On<ErrorDialogDetailed>(DialogResult.Cancel), () => Click(form, "buttonUploadDesign"))[0];
                Assert.Contains("127.0.0.2 doesnt support this revision, current: '1Droid', new: '3Droid' Please Upgrade your display software!", refused);
                // The refusal text offers no "Continue".
                Assert.DoesNotContain("Continue", refused);

                // Lobby's design and log, saved where the dialogs open (the folders the code names)
                string zip = Path.Combine("C:\\", "Temp", "DALROVO", "1droid-127.0.0.2.zip"), log = Path.Combine("C:\\", "Temp", "LOGS", "1droid-127.0.0.2.log");
                // The folders are created and any earlier copies deleted, so the waits below can
                // only succeed on files written by this run.
                foreach (string file in new[] { zip, log })
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    File.Delete(file);
                }
                // OnCommon with no path accepts the save dialog where it opens, which is the fixed
                // folders above.
                Answer(new Dialogs().OnCommon(), () => Call(form, "retrievDesignToolStripMenuItem_Click", null, EventArgs.Empty));
                // Entry names sit as plain text inside a zip, so "config.xml" appearing in the raw
                // file shows the design package came back.
                Until(() => File.Exists(zip) && File.ReadAllText(zip).Contains("config.xml"), "design retrieved");
                Answer(new Dialogs().OnCommon(), () => Call(form, "retrieveLogsToolStripMenuItem_Click", null, EventArgs.Empty));
                // "Design received" in Lobby's log comes from the upload earlier in this test.
                Until(() => File.Exists(log) && File.ReadAllText(log).Contains("Design received"), "log retrieved");
            }
            finally
            {
                Close(form);
            }
        }

        // what a Hard action's window showed once its adb commands ran
        private static string Hard(MainUI form, string handler)
        {
            // The runner callback captures the text for the caller. It stays null if the runner
            // never reaches the point of reading it.
            string output = null;
            Answer(new Dialogs().On<HardRunner>(DialogResult.OK, runner =>
            {
                // The runner dialog waits for Start, so it is pressed here, and the commands run
                // while the dialog is open.
                Call(Get<Button>(runner, "buttonStart"), "OnClick", EventArgs.Empty);
                RichTextBox box = Get<RichTextBox>(runner, "richTextBoxOutStream");
                // adb work can be slow, so the wait for "Task Completed" is given up to 60 s. The
                // whole dialog is given 90 s.
                Until(() => box.Text.Contains("Task Completed"), "adb done", 60000);
                output = box.Text;
            }), () => Call(form, handler, null, EventArgs.Empty), 90000);
            return output;
        }

        [Fact]
        public void HardActions_StopStartAndReboot_TheAppOverAdb()
        {
            // the app on Lobby is the APK the Installer loaded last
            string packages = Path.Combine(m_players.Folder(Players.Lobby), "packages.txt");
            // Lobby's package list names the same package as the Installer's PackageName setting,
            // so the hard actions target that app.
            File.WriteAllText(packages, "com.onedroid.player\t3\t3.0\n");
            Installer.Properties.Settings.Default.PackageName = "com.onedroid.player";
            MainUI form = OpenWithPlayers();
            try
            {
                Select(form, Players.Lobby);
                // Stop reports the adb connection to Lobby on port 5555.
                Assert.Contains("connected to 127.0.0.2:5555", Hard(form, "hardStopDroidToolStripMenuItem_Click"));
                Click(form, "buttonRefresh");
                // Hall answering shows the refresh has run. The 1500 ms more then gives a stopped
                // Lobby time to fail to answer.
                Until(() => Row(form, Players.Hall).Availability, "Hall answers the refresh");
                Pump(1500);
                Assert.False(Row(form, Players.Lobby).Availability);

                // Start prints "Events injected: 1", and after that Lobby's app answers a refresh
                // again.
                Assert.Contains("Events injected: 1", Hard(form, "hardStartDroidToolStripMenuItem_Click"));
                Click(form, "buttonRefresh");
                Until(() => Row(form, Players.Lobby).Availability, "the app started answers");

                Hard(form, "hardRebootDroidToolStripMenuItem_Click");
                // The reboot is confirmed from the player's own log, and the wait allows up to 20
                // s.
                Until(() => File.ReadAllText(Path.Combine(m_players.Folder(Players.Lobby), "player.log")).Contains("Booted"), "rebooted", 20000);
            }
            finally
            {
                // Killing the adb server and deleting the package list put the environment back
                // for later tests, even when an assertion has failed.
                Installer.Apk.Adb.KillServer();
                File.Delete(packages);
                Close(form);
            }
        }

        /// <summary>
        /// A hosted part that counts selection changes and records the last key it got.
        /// HandleControlEnd returns false while Refuse is true, which is how a part refuses to be
        /// replaced or closed.
        /// </summary>
        private class RefusingPart : UserControl, ControllerEventHandler
        {
            public bool Refuse = true;
            public int Selected;
            public Keys Key;
            public void OnSelectionChanged(DataGridViewRow row) { Selected++; }
            public void OnKeyDown(KeyEventArgs e) { Key = e.KeyData; }
            public bool HandleControlEnd() { return !Refuse; }
        }

        [Fact]
        public void Parts_HostedByTheirButtons_FollowTheSelection_AndMayRefuseToEnd()
        {
            MainUI form = OpenWithPlayers();
            try
            {
                // Each main button paired with the part type it hosts.
                var parts = new (string Button, Type Part)[]
                {
                    ("buttonConfig", typeof(Config.ControlConfig)), ("buttonMonitor", typeof(Monitor.ControlMonitor)),
                    ("buttonBBServer", typeof(BBCaster.ControlBBServer)), ("buttonInstaller", typeof(Installer.ControlInstaller)),
                    ("buttonScheduler", typeof(Scheduler.ControlScheduler)),
                };
                Control previous = null;
                foreach (var part in parts)
                {
                    Click(form, part.Button);
                    // Single requires exactly one hosted UserControl after each click, so a new
                    // part replaces the old one and is not added beside it.
                    Control shown = form.Controls.OfType<UserControl>().Single();
                    Assert.IsType(part.Part, shown);
                    Assert.NotSame(previous, shown);
                    // The window has to be tall enough to show the whole part.
                    Assert.True(form.Height >= shown.Bottom);
                    previous = shown;
                }

                Click(form, "buttonConfig");
                Select(form, Players.Hall);
                // Config's name box follows the grid selection. Selecting Hall fills it with
                // "Hall".
                Until(() => Get<TextBox>(form, "textBoxDisplayName").Text == "Hall", "Config shows the display selected");

                Click(form, "buttonMonitor");
                // Ctrl+F goes through the window's KeyDown handler to the Monitor part, which
                // opens its Find window.
                Call(form, "MainUI_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.F));
                Until(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "FormFind" && f.Visible), "Ctrl+F: the monitor's Find");
                // Hiding Find keeps it from lingering over the later steps.
                Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "FormFind").Hide();

                // a part that refuses to end stays, and keeps the window open
                Click(form, "buttonConfig");
                var refusing = new RefusingPart();
                // The Config part is swapped for the refusing part. The private m_currentControl
                // is set as well, so the window sends events to it and asks it before ending it.
                form.Controls.Remove(form.Controls.OfType<UserControl>().Single());
                form.Controls.Add(refusing);
                typeof(MainUI).GetField("m_currentControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, refusing);
                Select(form, Players.Lobby);
                Call(form, "MainUI_KeyDown", form, new KeyEventArgs(Keys.Control | Keys.Delete));
                // The grid selection reached the part at least once, and Ctrl+Delete was passed on
                // to it unchanged.
                Assert.True(refusing.Selected >= 1);
                Assert.Equal(Keys.Control | Keys.Delete, refusing.Key);
                // Clicking Monitor, then BBServer, and then closing are all refused, so the same
                // part stays hosted and the window stays visible.
                Click(form, "buttonMonitor");
                Click(form, "buttonBBServer");
                form.Close();
                Assert.Same(refusing, form.Controls.OfType<UserControl>().Single());
                Assert.True(form.Visible);
                // Refuse is turned off so the Close in finally can end the part and the window.
                refusing.Refuse = false;
            }
            finally
            {
                Close(form);
            }
        }

        private static Designer.UserControls.ControlDesigner Designed(MainUI form)
        {
            // The Designer part the design menus open. Single fails if none, or more than one, is
            // hosted.
            return form.Controls.OfType<Designer.UserControls.ControlDesigner>().Single();
        }

        // a design packaged as the Designer exports it
        private string Package(string name, int width, int height, int revision)
        {
            // Pack writes the design into the zip stream, and the zip is placed under the
            // fixture's Root folder.
            string package = Path.Combine(m_players.Root, name + ".zip");
            using (FileStream output = File.Create(package))
            {
                long length;
                LibPackaging.PackageHandler.Pack(new FileInfo(m_players.Design(name + ".xml", width, height, revision)), output, out length);
            }
            return package;
        }

        [Fact]
        public void Designer_NewOpenImportAndRecent_OpenTheDesignerWithTheDesign()
        {
            // Hall is a 1280x720 design file at revision 2, and lobby is a 1920x1080 package at
            // revision 1.
            string hall = m_players.Design("hall.xml", 1280, 720, 2), package = Package("lobby", 1920, 1080, 1);
            // the suite's folders, where its dialogs open
            string imports = Directory.CreateDirectory(Path.Combine(@"C:\braneRix", "Imports")).FullName;
            Directory.CreateDirectory(Path.Combine(@"C:\braneRix", "Designs"));
            MainUI form = Open();
            try
            {
                Answer(new Dialogs().On<FormNewSelect>(DialogResult.OK, dialog =>
                {
                    // Size entry 1 gives a 1080x1920 design, as the assertion below shows.
                    Get<ComboBox>(dialog, "comboBoxSize").SelectedIndex = 1;
                    Call(Get<Button>(dialog, "buttonOK"), "OnClick", EventArgs.Empty);
                }), () => Call(form, "toolStripDesignMenuNew_Click", null, EventArgs.Empty));
                Assert.Equal(new Size(1080, 1920), Designed(form).m_displayInfo.GetSize());

                // OnCommon(hall) answers the open dialog with the hall file.
                Answer(new Dialogs().OnCommon(hall), () => Call(form, "toolStripDesignMenuOpen_Click", null, EventArgs.Empty));
                Assert.Equal(hall, Designed(form).CurrentDesignFile);
                Assert.Equal(new Size(1280, 720), Designed(form).m_displayInfo.GetSize());

                // a package unpacked into the imports folder
                Answer(new Dialogs().OnCommon(package).OnCommon(), () => Call(form, "toolStripMenuImportLocal_Click", null, EventArgs.Empty));
                Assert.StartsWith(imports, Designed(form).CurrentDesignFile);
                Assert.Equal(new Size(1920, 1080), Designed(form).m_displayInfo.GetSize());

                // Opening hall added it to Open Recent under its full path. Clicking that item
                // opens it again.
                Field<ToolStripMenuItem>(form, "openRecentMenuItem").DropDownItems.Cast<ToolStripItem>().First(i => i.Text == hall).PerformClick();
                Assert.Equal(hall, Designed(form).CurrentDesignFile);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void Designer_ImportsFromYetiAndS3_OpenTheDesign()
        {
            string package = Package("cloud", 1280, 720, 2), imports = Directory.CreateDirectory(Path.Combine(@"C:\braneRix", "Imports")).FullName;
            // The server is given the parent folder, so it serves the "designs" folder that holds
            // cloud.zip.
            string yetiFolder = Directory.CreateDirectory(Path.Combine(m_players.Root, "yeti", "designs")).Parent.FullName;
            File.Copy(package, Path.Combine(yetiFolder, "designs", "cloud.zip"));
            string yetiUrl = "http://127.0.0.1:" + Moto.FreePort() + "/api/v2";
            // YetiServer.exe runs under mono with its folder, its URL and two keys as arguments.
            // Its output is redirected so the test can tell when it is ready.
            using (var yeti = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YetiServer.exe") + " " + yetiFolder + " " + yetiUrl + " k1 k2") { UseShellExecute = false, RedirectStandardOutput = true }))
            using (var moto = new Moto())
            {
                // Reading one line blocks until the server prints that it is listening.
                yeti.StandardOutput.ReadLine();     // listening
                // The Yeti and S3 settings are saved so the import dialogs reach the local server
                // and the Moto S3 service with these keys.
                Interop.YetiRootURL = yetiUrl; Interop.YetiKey1 = "k1"; Interop.YetiKey2 = "k2";
                Interop.SaveYetiConfig();
                Interop.S3AccessKey = Interop.S3SecretKey = "testing"; Interop.S3Region = "Asia Pacific (Sydney)";
                Interop.SaveS3Config();
                moto.Client.PutBucket("designs");
                // The object key puts cloud.zip under a "hall" folder in the "designs" bucket.
                moto.Client.PutObject(new Amazon.S3.Model.PutObjectRequest { BucketName = "designs", Key = "hall/cloud.zip", FilePath = package });
                // the S3 browser saves a download where its folder dialog opens: its last folder
                var awsSettings = typeof(FormAWSBrowser).Assembly.GetType("LibAWS.Properties.Settings").GetProperty("Default").GetValue(null);
                // The LastFolder setting is set through reflection on LibAWS's Settings.Default.
                awsSettings.GetType().GetProperty("LastFolder").SetValue(awsSettings, Directory.CreateDirectory(Path.Combine(m_players.Root, "downloads")).FullName);
                MainUI form = Open();
                try
                {
                    // Deleting the unpacked file and the zip from imports means each import below
                    // has to write its own copy.
                    Action clean = () => { File.Delete(Path.Combine(imports, "cloud")); File.Delete(Path.Combine(imports, "cloud.zip")); };
                    clean();
                    // S3: its browser (the bucket's folder, the file's Download), its folder dialog, then the folder to unpack into
                    Answer(new Dialogs().On<FormAWSBrowser>(DialogResult.None, browser =>
                    {
                        TreeView tree = Get<TreeView>(browser, "treeView");
Until(() => tree.Nodes.Count > 0, "buckets listed");
                        TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "designs").Nodes.Cast<TreeNode>().Single(n => n.Text == "hall");
                        tree.SelectedNode = node;
                        // Clicking the "hall" node lists its files in the grid.
                        Call(browser, "treeView_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                        DataGridView grid = Get<DataGridView>(browser, "dataGridView");
                        Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
                        // A right click in the first cell, sent as mouse down then up, selects
                        // cloud.zip for the context menu's Download item.
                        var click = new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + cell.Height / 2, 0);
                        Call(browser, "gridView_MouseDown", grid, click);
                        Call(browser, "gridView_MouseUp", grid, click);
Field<ToolStripMenuItem>(browser, "gridViewDownloadFile").PerformClick();
                    }).OnCommon().OnCommon(), () => Call(form, "toolStripMenuImportAWS_Click", null, EventArgs.Empty));
                    // The package is unpacked into imports as "cloud", and that file is what opens
                    // in the Designer.
                    Assert.Equal(Path.Combine(imports, "cloud"), Designed(form).CurrentDesignFile);
                    clean();
                    // Yeti: its browser (Load, the file's Select File), then the folder to unpack into
                    Answer(new Dialogs().On<FormBrowserManager>(DialogResult.None, null, true).On<FormBrowserSelect>(DialogResult.None, browser =>
                    {
Field<ToolStripMenuItem>(browser, "loadToolStripMenuItem").PerformClick();
                        TreeView tree = Get<TreeView>(browser, "treeView");
                        TreeNode node = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "ROOT").Nodes.Cast<TreeNode>().Single(n => n.Text == "designs");
                        node = node.Nodes.Cast<TreeNode>().Single(n => n.Text == "cloud.zip");
                        node.EnsureVisible();
                        // A right click inside the node's bounds targets cloud.zip for Select
                        // File.
                        var click = new MouseEventArgs(MouseButtons.Right, 1, node.Bounds.X + 2, node.Bounds.Y + node.Bounds.Height / 2, 0);
                        Call(browser, "treeView_MouseDown", tree, click);
                        Call(browser, "treeView_MouseUp", tree, click);
                        Field<ToolStripMenuItem>(browser, "selectFileToolStripMenuItem").PerformClick();
                        // Select File closes the browser with OK, so the import goes on.
                        Assert.Equal(DialogResult.OK, browser.DialogResult);
                    }, true).OnCommon(), () => Call(form, "toolStripMenuImportHttp_Click", null, EventArgs.Empty));
                    Assert.Equal(Path.Combine(imports, "cloud"), Designed(form).CurrentDesignFile);
                    Assert.Equal(new Size(1280, 720), Designed(form).m_displayInfo.GetSize());

                }
                finally
                {
                    Close(form);
                    // The Yeti process is killed here, and the using block disposes Moto.
                    yeti.Kill();
                }
            }
        }

        [Fact]
        public void WiFiAudioHelpAndAbout()
        {
            MainUI form = OpenWithPlayers();
            try
            {
                Select(form, Players.Lobby);
                Answer(new Dialogs().On<FormWiFiSetup>(DialogResult.Cancel, dialog =>
                {
                    // The dialog first reads Lobby's current Wi-Fi settings and reports it in its
                    // status label.
                    Until(() => Get<Label>(dialog, "labelStatus").Text.StartsWith("Wi-Fi of 127.0.0.2"), "Wi-Fi read");
                    Get<TextBox>(dialog, "textBoxSSID").Text = "lobby-net";
                    Get<ComboBox>(dialog, "comboBoxSecurity").Text = "WPA2";
                    Call(Get<Button>(dialog, "buttonWrite"), "OnClick", EventArgs.Empty);
                    Until(() => Get<Label>(dialog, "labelStatus").Text == "127.0.0.2: Wi-Fi settings written.", "Wi-Fi written");
                }), () => Call(form, "buttonWifi_Click", null, EventArgs.Empty));
                // Await reads the settings back from Lobby itself. Together with the grid row's
                // copy, this shows the write reached the display and the row was updated.
                Assert.Equal("lobby-net", Await<ConfigWiFi>(cb => Comms.CommsScreenConfigurationService.ReadWiFiSettings(Players.Lobby, cb)).SSID);
                Assert.Equal("lobby-net", Row(form, Players.Lobby).MConfigWiFi.SSID);

                Answer(new Dialogs().On<AudioSettings>(DialogResult.OK, dialog =>
                {
                    Get<TextBox>(dialog, "textBoxAddress").Text = "127.0.0.5";
                    Get<NumericUpDown>(dialog, "numericPort").Value = 7123;
                    Get<ComboBox>(dialog, "comboBoxCodec").SelectedItem = "G.722 16kHz (64kbps)";
                    Call(Get<Button>(dialog, "buttonOK"), "OnClick", EventArgs.Empty);
                }), () => Call(form, "buttonSetAudio_Click", null, EventArgs.Empty));
                // OK applies the address, port and codec to CONST straight away and saves the
                // address as a setting.
                Assert.Equal("127.0.0.5:7123", CONST.AudioIpAddressOut + ":" + CONST.AudioPortOut);
                Assert.Equal("127.0.0.5", Setting("AudioIpAddressOut"));
                Assert.Equal("G.722 16kHz (64kbps)", CONST.SelectedCodec);
                // Reopening the dialog shows the saved codec, and Cancel leaves it unchanged.
                Answer(new Dialogs().On<AudioSettings>(DialogResult.Cancel, dialog => Assert.Equal("G.722 16kHz (64kbps)", Get<ComboBox>(dialog, "comboBoxCodec").Text)),
                    () => Call(form, "buttonSetAudio_Click", null, EventArgs.Empty));

                // the help page handed to the desktop's opener (xdg-open, which hands it to $BROWSER)
                string opened = Path.Combine(m_players.Root, "opened.html");
                // xdg-open runs $BROWSER with %s replaced by the page, so the help page is copied
                // to opened.html.
                Environment.SetEnvironmentVariable("BROWSER", "cp %s " + opened);
                Call(form, "helpIndexToolStripMenuItem_Click", null, EventArgs.Empty);
                Until(() => File.Exists(opened) && File.ReadAllText(opened).Contains("<h1>1Droid Controller</h1>"), "help opened");
                // The About box's text contains "Version".
                Assert.Contains("Version", Answer(new Dialogs().On<AboutBox>(DialogResult.OK), () => Call(form, "aboutToolStripMenuItem_Click", null, EventArgs.Empty))[0]);
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>
        /// Await turns a callback-style call into a returned value. It hands the call a callback
        /// that stores the result and sets done, then waits until done is set.
        /// </summary>
        private static T Await<T>(Action<Action<T>> call)
        {
            T result = default(T);
            bool done = false;
            call(r => { result = r; done = true; });
            Until(() => done, "callback");
            return result;
        }
    }

    /// <summary>The rules the grid rests on.</summary>
    [Collection("players")]
    public class RuleTests
    {
        // the grid's own comparison (Mono's DataGridView sorts as text and never asks it)
        private static int Compare(MainUI form, string column, string a, string b)
        {
            // Row indices 0 and 1 are given only to fill the event arguments.
            var e = new DataGridViewSortCompareEventArgs(form.DataGridViewDisplays.Columns[column], a, b, 0, 1);
            Call(form, "DataGridViewDisplays_SortCompare", form.DataGridViewDisplays, e);
            // Handled shows the form's handler made the decision. Math.Sign then reduces any
            // magnitude to -1, 0 or 1.
            Assert.True(e.Handled);
            return Math.Sign(e.SortResult);
        }

        [Fact]
        public void Addresses_SortOctetByOctet_NamesAsText()
        {
            // The window is built but never shown. The comparison needs only its grid columns.
            MainUI form = new MainUI();
            using (form)
            {
                // Octets compare as numbers, so 9 comes before 10 even though "9" sorts after "10"
                // as text.
                Assert.Equal(-1, Compare(form, "IPAddress", "9.1.1.1", "10.0.0.3"));
                Assert.Equal(-1, Compare(form, "IPAddress", "10.0.0.3", "10.0.0.20"));
                Assert.Equal(1, Compare(form, "IPAddress", "10.0.0.100", "10.0.0.20"));
                Assert.Equal(0, Compare(form, "IPAddress", "10.0.0.1", "10.0.0.1"));
                // With equal leading octets, the address with the extra octet sorts after the
                // other.
                Assert.Equal(1, Compare(form, "IPAddress", "10.0.0.1.5", "10.0.0.1"));
                // A non-numeric octet makes this pair compare equal.
                Assert.Equal(0, Compare(form, "IPAddress", "10.0.0.x", "10.0.0.1"));
                // Names compare as plain text, so "Lobby" comes after "Hall".
                Assert.Equal(1, Compare(form, "DisplayName", "Lobby", "Hall"));
            }
        }

        [Fact]
        public void GridWidths_AreKeptBetweenRuns()
        {
            // Six widths separated by '|', one per column.
            Setting("GridWidths", "70|90|64|50|120|200");
            MainUI form = Open();
            // the message column fills the rest of the grid
            Assert.Equal(new[] { 70, 90, 64, 50, 120 }, form.DataGridViewDisplays.Columns.Cast<DataGridViewColumn>().Take(5).Select(c => c.Width));
            form.DataGridViewDisplays.Columns[0].Width = 66;
            form.Close();
            form.Dispose();
            // Closing saves the current widths, so the changed first width is stored and the last
            // entry is whatever width the filling column had.
            Assert.StartsWith("66|90|64|50|120|", (string)Setting("GridWidths"));
        }
    }
}
