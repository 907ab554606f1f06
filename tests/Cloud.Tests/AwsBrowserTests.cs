/*
 * Opens FormAWSBrowser in its different modes against a local Moto S3 service and drives its tree,
 * grid and context menus. One Moto instance serves the whole class through the Server fixture.
 * xUnit's per-test constructor calls Use on that instance and resets the account held in Interop's
 * static S3 settings. Each test seeds a bucket with Put, acts in the browser, then checks the
 * objects through the Moto client or the browser's result properties.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Amazon.S3;
using Amazon.S3.Model;
using LibAWS;
using LibCommon;
using LibUtils;
using Xunit;

namespace Cloud.Tests
{
    /// <summary>The S3 browser's jobs, as its callers (Designer export, Controller import, Config's key picks) open it, against moto.</summary>
    public class AwsBrowserTests : IClassFixture<AwsBrowserTests.Server>
    {
        public sealed class Server : IDisposable
        {
            public readonly Moto Moto = new Moto();
            public void Dispose() => Moto.Dispose();
        }

        private readonly Moto m_moto;

        public AwsBrowserTests(Server server)
        {
            m_moto = server.Moto;
            // The account is reset before each test because Settings_AreSaved_AndUsedToConnect and
            // AWrongKey_GivesTheServiceMessage overwrite the saved one.
            m_moto.Use();
            SetAccount("testing", "testing", "Asia Pacific (Sydney)");
        }

        private static void SetAccount(string key, string secret, string region)
        {
            // Sets the static account values and saves them as configuration, and the browser then
            // connects with them.
            Interop.S3AccessKey = key; Interop.S3SecretKey = secret; Interop.S3Region = region;
            Interop.SaveS3Config();
        }

        private void Put(string bucket, params string[] keys)
        {
            m_moto.Client.PutBucket(bucket);
            // Keys ending in / get an empty body as folder markers. Other objects hold "content
            // of" plus the key, which the download test reads back.
            foreach (string key in keys)
                m_moto.Client.PutObject(new PutObjectRequest { BucketName = bucket, Key = key, ContentBody = key.EndsWith("/") ? "" : "content of " + key });
        }

        private bool Exists(string bucket, string key) => m_moto.Client.ListObjects(bucket).S3Objects.Any(o => o.Key == key);

        /// <summary>
        /// Shows the form and handles pending messages once, so its window is loaded before the
        /// test inspects it.
        /// </summary>
        private static FormAWSBrowser Shown(FormAWSBrowser browser)
        {
            browser.Show();
            Application.DoEvents();
            return browser;
        }

        private static T Get<T>(FormAWSBrowser browser, string name) => Ui.Get<T>(browser, name);

        /// <summary>
        /// File names are the first cell of each grid row.
        /// </summary>
        private static string[] Files(FormAWSBrowser browser) =>
            Get<DataGridView>(browser, "dataGridView").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();

        [Fact]
        public void Browse_ListsBucketsFolders_AndFilesOfNestedFolders()
        {
            Put("list", "top.zip", "shop/a.zip", "shop/2024/b.zip", "empty/");
            using (var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup)))
            {
                var tree = Get<TreeView>(browser, "treeView");
                // Under the bucket only the folders appear, empty and shop, while the bucket's own
                // files list only top.zip.
                Assert.Equal(new[] { "empty", "shop" }, Ui.Node(tree, "list").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Ui.Click(browser, Ui.Node(tree, "list"));
                Assert.Equal(new[] { "top.zip" }, Files(browser));
                Ui.Click(browser, Ui.Node(tree, "list", "shop"));
                // Clicking shop lists every file beneath it by its path relative to shop, so the
                // nested shop/2024/b.zip shows as 2024/b.zip.
                Assert.Equal(new[] { "2024/b.zip", "a.zip" }, Files(browser));
                Ui.Click(browser, Ui.Node(tree, "list", "empty"));
                // The empty/ marker itself is not listed as a file.
                Assert.Empty(Files(browser));
            }
        }

        [Fact]
        public void DesignerExport_UploadsTheArchive_ToTheChosenFolder()
        {
            Put("upload", "shop/");
            string zip = Path.Combine(Ui.TempFolder(), "show.odd.zip");
            File.WriteAllText(zip, "PK archive");
            using (var browser = Shown(new FormAWSBrowser(new FileInfo(zip))))
            {
                // A browser opened with a local file offers the right-clicked folder as the upload
                // destination.
                Ui.RightClick(browser, Ui.Node(Get<TreeView>(browser, "treeView"), "upload", "shop"));
                var destination = Get<ToolStripMenuItem>(browser, "listViewSelectAsDestination");
                Assert.True(destination.Enabled);
                destination.PerformClick();
    
                Assert.Contains("show.odd.zip", Files(browser));
            }
            // The archive lands at the folder's key plus its file name, with a zip content type.
            using (var upload = m_moto.Client.GetObject("upload", "shop/show.odd.zip"))
            {
                Assert.Equal("application/zip", upload.Headers.ContentType);
                Assert.Equal("PK archive", new StreamReader(upload.ResponseStream).ReadToEnd());
            }
        }

        [Fact]
        public void ControllerImport_DownloadsAZip_ToAChosenFolder_AndRefusesOtherFiles()
        {
            Put("download", "shop/2024/b.zip", "shop/notes.txt");
            string target = Ui.TempFolder();
            // LastFolder is set through reflection on LibAWS's settings class, so the folder
            // dialog opens on the test's temporary folder.
            var settings = typeof(FormAWSBrowser).Assembly.GetType("LibAWS.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("LastFolder").SetValue(settings, target);
            var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.designArchiveSelectToImport));
            var grid = Get<DataGridView>(browser, "dataGridView");
            var download = Get<ToolStripMenuItem>(browser, "gridViewDownloadFile");
            Ui.Click(browser, Ui.Node(Get<TreeView>(browser, "treeView"), "download", "shop"));

            string refusal = null;
            Ui.RightClick(browser, grid, "notes.txt");
            // The refusal must name the *.zip pattern, and no download path is recorded.
            Ui.WhenOpen<ThemedMessageBox>(box => { refusal = box.Message; box.Close(); });
            download.PerformClick();
            Assert.Contains("\"*.zip\"", refusal);
            Assert.Null(browser.DownloadedFilePath);

            Ui.RightClick(browser, grid, "2024/b.zip");
            Assert.True(download.Enabled);
            // the folder dialog opens on LibAWS's LastFolder: accept it
            Ui.WhenOpen<Form>(dialog => dialog.AcceptButton.PerformClick(), f => f != browser && !(f is ThemedMessageBox));
            download.PerformClick();

            Assert.Equal(DialogResult.OK, browser.DialogResult);
            // The download keeps the key's path below the clicked folder, so 2024/b.zip goes to
            // 2024/b.zip inside the chosen folder.
            Assert.Equal(Path.Combine(target, "2024/b.zip"), browser.DownloadedFilePath);
            Assert.Equal("content of shop/2024/b.zip", File.ReadAllText(browser.DownloadedFilePath));
        }

        [Fact]
        public void ConfigPicks_TheKeyOfAFile_AndOfAFolder()
        {
            Put("pick", "cal/2024/week.dcal", "media/");
            using (var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup)))
            {
                Ui.Click(browser, Ui.Node(Get<TreeView>(browser, "treeView"), "pick", "cal"));
                Ui.RightClick(browser, Get<DataGridView>(browser, "dataGridView"), "2024/week.dcal");
                var select = Get<ToolStripMenuItem>(browser, "gridViewSelectFile");
                Assert.True(select.Enabled);
                select.PerformClick();
                Assert.Equal(DialogResult.OK, browser.DialogResult);
                // A selected file's key is given with its bucket in front:
                // pick/cal/2024/week.dcal.
                Assert.Equal("pick/cal/2024/week.dcal", browser.SelectedAWSFileKey);
            }
            using (var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.folderSelectAsSource)))
            {
                Ui.RightClick(browser, Ui.Node(Get<TreeView>(browser, "treeView"), "pick", "media"));
                // In folder-as-source mode only the source choice is offered, and the folder key
                // keeps its bucket and trailing slash.
                Assert.False(Get<ToolStripMenuItem>(browser, "listViewSelectAsDestination").Enabled);
                Get<ToolStripMenuItem>(browser, "listViewSelectAsSource").PerformClick();
                Assert.Equal(DialogResult.OK, browser.DialogResult);
                Assert.Equal("pick/media/", browser.SelectedAWSFolderKey);
            }
        }

        [Fact]
        public void NewFolder_DeleteOfTheEmptyFolderAfterAReload_AndDeleteOfAFile()
        {
            Put("folders", "old.zip");
            var zip = new FileInfo(Path.Combine(Ui.TempFolder(), "any.zip"));
            using (var browser = Shown(new FormAWSBrowser(zip)))
            {
                Ui.RightClick(browser, Ui.Node(Get<TreeView>(browser, "treeView"), "folders"));
                // The new-folder dialog is given the name fresh and confirmed, which creates the
                // fresh/ marker object.
                Ui.WhenOpen<FormNewFolder>(form => { Ui.Get<TextBox>(form, "textBoxName").Text = "fresh"; Ui.Get<Button>(form, "buttonOK").PerformClick(); });
                Get<ToolStripMenuItem>(browser, "listViewNewFolder").PerformClick();
                Assert.True(Exists("folders", "fresh/"));
            }
            // A second browser reloads the tree from the service, so the new folder is listed.
            using (var browser = Shown(new FormAWSBrowser(zip)))
            {
                var tree = Get<TreeView>(browser, "treeView");
                Ui.RightClick(browser, Ui.Node(tree, "folders", "fresh"));
                Get<ToolStripMenuItem>(browser, "listViewDeleteFolder").PerformClick();
                Assert.False(Exists("folders", "fresh/"));
                // Deleting the folder removes both its marker object and its node.
                Assert.Empty(Ui.Node(tree, "folders").Nodes);

                Ui.Click(browser, Ui.Node(tree, "folders"));
                Ui.RightClick(browser, Get<DataGridView>(browser, "dataGridView"), "old.zip");
                Get<ToolStripMenuItem>(browser, "gridViewDeleteFile").PerformClick();
                Assert.False(Exists("folders", "old.zip"));
                Assert.Empty(Files(browser));
            }
        }

        [Fact]
        public void Settings_AreSaved_AndUsedToConnect()
        {
            Put("settings");
            // With an empty account the browser lists no buckets until settings are entered
            // through its Settings dialog.
            SetAccount("", "", "");
            using (var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup)))
            {
                var tree = Get<TreeView>(browser, "treeView");
                Assert.Empty(tree.Nodes);
                Ui.WhenOpen<FormAWSSettings>(form =>
                {
                    Ui.Get<TextBox>(form, "textBoxAccessKey").Text = "testing";
                    Ui.Get<TextBox>(form, "textBoxSecretKey").Text = "testing";
                    Ui.Get<ComboBox>(form, "comboBoxRegion").SelectedItem = "US West (Oregon)";
                    Ui.Get<Button>(form, "buttonOK").PerformClick();
                });
                Get<ToolStripMenuItem>(browser, "settingsToolStripMenuItem").PerformClick();
                Assert.NotNull(Ui.Node(tree, "settings"));
            }
            // Clearing the region and reinitialising shows that the dialog's region was saved and
            // read back.
            Interop.S3Region = "";
            Interop.InitialiseAWSConfig();
            Assert.Equal("US West (Oregon)", Interop.S3Region);
            using (var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup)))
                Assert.NotNull(Ui.Node(Get<TreeView>(browser, "treeView"), "settings"));
        }

        [Fact]
        public void AWrongKey_GivesTheServiceMessage()
        {
            // A second Moto that checks keys rejects the unknown key. The browser shows the
            // service's message in red and lists no buckets.
            using (var guarded = new Moto(checkKeys: true))
            {
                SetAccount("AKIAWRONG", "wrong", "Asia Pacific (Sydney)");
                using (var browser = Shown(new FormAWSBrowser(FormAWSBrowser.SelectAction.calendarSelectToSetup)))
                {
                    var info = Get<TextBox>(browser, "textBoxInfo");
                    Assert.Contains("Access Key Id you provided does not exist", info.Text);
                    Assert.Equal(Color.Red, info.ForeColor);
                    Assert.Empty(Get<TreeView>(browser, "treeView").Nodes);
                }
            }
        }
    }
}
