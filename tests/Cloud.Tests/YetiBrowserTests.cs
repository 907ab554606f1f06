/*
 * Drives the YetiShare browser and manager forms against a local server over a temporary folder,
 * calling their menu items and mouse handlers directly through reflection. The Yeti fixture builds
 * the folder, starts the server once for the class and stops it on dispose. Each test instance
 * rewrites and saves the account settings the forms read, so a test that breaks the key leaves the
 * next one unaffected. Modal dialogs are answered by Ui.WhenOpen callbacks registered before the
 * call that shows them, because that call blocks until they close.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibCommon;
using LibYeti;
using Xunit;

namespace Cloud.Tests
{
    /// <summary>The YetiShare server stand-in over a fresh folder: designs/shop.zip, designs/2024/old.zip, readme.txt.</summary>
    public sealed class Yeti : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor, so the folder exists when files are
        /// written into it.
        /// </summary>
        public readonly string Folder = Ui.TempFolder();
        public readonly YetiServer.YetiServer Server;

        public Yeti()
        {
            Directory.CreateDirectory(Path.Combine(Folder, "designs", "2024"));
            File.WriteAllText(Path.Combine(Folder, "designs", "shop.zip"), "PK shop");
            File.WriteAllText(Path.Combine(Folder, "designs", "2024", "old.zip"), "PK old");
            File.WriteAllText(Path.Combine(Folder, "readme.txt"), "read me");
            // The last two arguments are the key pair the server accepts. With any other second
            // key, it answers the key mismatch error that the wrong-key test reads.
            Server = new YetiServer.YetiServer(Folder, "http://127.0.0.1:" + Ui.FreePort() + "/api/v2", "k1", "k2");
            Server.Start();
        }

        /// <summary>The Yeti settings the browser reads (Interop's, saved).</summary>
        public void Account(string key1, string key2)
        {
            // Interop holds these as static settings, so the values apply to every form created
            // afterwards until they are changed again.
            Interop.YetiRootURL = Server.RootUrl; Interop.YetiKey1 = key1; Interop.YetiKey2 = key2;
            Interop.SaveYetiConfig();
        }

        public void Dispose() => Server.Dispose();
    }

    /// <summary>The Yeti browser's jobs, and FormBrowserManager as the Designer's web export and the Controller's web import open it.</summary>
    public class YetiBrowserTests : IClassFixture<Yeti>
    {
        private readonly Yeti m_yeti;

        public YetiBrowserTests(Yeti yeti)
        {
            m_yeti = yeti;
            // xUnit creates a new class instance for each test, so this resets and saves the right
            // keys before every test, undoing a wrong key left by another test.
            m_yeti.Account("k1", "k2");
        }

        /// <summary>Menu Load, then the context menu of the node at 'path'; gives the menu item named 'item'.</summary>
        private static ToolStripMenuItem LoadAndPick(FormBrowserSelect browser, string item, params string[] path)
        {
            // Load must run first, because it authorizes and fills the tree. Without it, Node
            // finds no 'ROOT' node and Single throws.
            Ui.Get<ToolStripMenuItem>(browser, "loadToolStripMenuItem").PerformClick();
            Ui.RightClick(browser, Ui.Node(Ui.Get<TreeView>(browser, "treeView"), path));
            return Ui.Get<ToolStripMenuItem>(browser, item);
        }

        [Fact]
        public void Browser_Authorizes_ListsTheTree_ShowsInfo_AndSelectsAFileOrAFolder()
        {
            using (var browser = new FormBrowserSelect(FormBrowserSelect.SelectA.file))
            {
                browser.Show();
                var select = LoadAndPick(browser, "selectFileToolStripMenuItem", "ROOT", "designs", "shop.zip");
                var tree = Ui.Get<TreeView>(browser, "treeView");
                // Root children are listed files first, then folders: readme.txt before designs.
                Assert.Equal(new[] { "readme.txt", "designs" }, Ui.Node(tree, "ROOT").Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.NotNull(Ui.Node(tree, "ROOT", "designs", "2024", "old.zip"));

                Ui.Get<ToolStripMenuItem>(browser, "getInfoToolStripMenuItem").PerformClick();
                // shop.zip was written as 'PK shop', which is 7 bytes, hence fileSize 7 in the
                // info text.
                Assert.Contains("\"fileSize\": 7", Ui.Get<TextBox>(browser, "textBoxView").Text);

                select.PerformClick();
                Assert.Equal(DialogResult.OK, browser.DialogResult);
                // FileId is the file's path relative to the served folder, and FolderId is its
                // parent folder's path.
                Assert.Equal(new[] { "shop.zip", "designs/shop.zip", "designs" },
                             new[] { browser.SelectedFileInfo.FileName, browser.SelectedFileInfo.FileId, browser.SelectedFileInfo.FolderId });
            }
            using (var browser = new FormBrowserSelect(FormBrowserSelect.SelectA.folder))
            {
                browser.Show();
                LoadAndPick(browser, "selectFolderToolStripMenuItem", "ROOT", "designs", "2024").PerformClick();
                Assert.Equal(DialogResult.OK, browser.DialogResult);
                Assert.Equal("designs/2024", browser.SelectedFolderInfo.FolderId);
            }
        }

        [Fact]
        public void Browser_WithAWrongKey_ShowsTheApiError_AndLoadsOnceItsSettingsHoldTheRightOne()
        {
            // The wrong key is saved before the form is created, so Load picks it up.
            m_yeti.Account("k1", "wrong");
            using (var browser = new FormBrowserSelect(FormBrowserSelect.SelectA.file))
            {
                browser.Show();
                var load = Ui.Get<ToolStripMenuItem>(browser, "loadToolStripMenuItem");
                load.PerformClick();
                Assert.Contains("The key pair did not match.", Ui.Get<TextBox>(browser, "textBoxInfo").Text);
                Assert.Empty(Ui.Get<TreeView>(browser, "treeView").Nodes);

                // This must be registered before clicking Settings, because that click shows the
                // settings dialog modally. It returns only after the timer callback has set key2
                // and pressed Save.
                Ui.WhenOpen<FormCloudSettings>(form => { Ui.Get<TextBox>(form, "textBoxKey2").Text = "k2"; Ui.Get<Button>(form, "buttonSave").PerformClick(); });
                Ui.Get<ToolStripMenuItem>(browser, "settingsToolStripMenuItem").PerformClick();
                load.PerformClick();
                Assert.NotNull(Ui.Node(Ui.Get<TreeView>(browser, "treeView"), "ROOT", "designs"));
            }
            // Blanking the in-memory key and reloading the saved config proves that Save wrote k2
            // to storage, not only to memory.
            Interop.YetiKey2 = "";
            Interop.InitialiseYetiConfig();
            Assert.Equal("k2", Interop.YetiKey2);
        }

        [Fact]
        public void Manager_UploadsTheDesignersPackage_AndDownloadsOneForTheController()
        {
            string package = Path.Combine(Ui.TempFolder(), "lobby.odd.zip");
            File.WriteAllText(package, "PK lobby");
            string uploaded = null;
            using (var manager = new FormBrowserManager(package))
            {
                // Both callbacks are queued before ShowDialog blocks. The first picks designs as
                // the upload target. The second waits until the manager's info box is non-empty,
                // meaning the upload has reported, then records that text and closes the manager
                // so ShowDialog returns.
                Ui.WhenOpen<FormBrowserSelect>(browser => LoadAndPick(browser, "selectFolderToolStripMenuItem", "ROOT", "designs").PerformClick());
                Ui.WhenOpen<FormBrowserManager>(form => { uploaded = Ui.Get<TextBox>(form, "textBoxInfo").Text; form.Close(); },
                                                form => Ui.Get<TextBox>(form, "textBoxInfo").Text != "");
                manager.ShowDialog();
            }
            Assert.Equal("Uploaded lobby.odd.zip to designs", uploaded);
            Assert.Equal("PK lobby", File.ReadAllText(Path.Combine(m_yeti.Folder, "designs", "lobby.odd.zip")));

            // An empty package path makes the manager download instead: the chosen file is fetched
            // to a temporary path, and the dialog ends with OK without the test closing it.
            using (var manager = new FormBrowserManager(""))
            {
                Ui.WhenOpen<FormBrowserSelect>(browser => LoadAndPick(browser, "selectFileToolStripMenuItem", "ROOT", "designs", "2024", "old.zip").PerformClick());
                Assert.Equal(DialogResult.OK, manager.ShowDialog());
                Assert.Equal("old.zip", manager.WebFileName);
                Assert.Equal("PK old", File.ReadAllText(manager.TemporaryFilePath));
            }
        }
    }
}
