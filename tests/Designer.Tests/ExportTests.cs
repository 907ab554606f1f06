/*
 * Each test saves a design with one placed picture into a Files folder, reopens it in a
 * DesignerHost and calls one export handler by name. The host's FileName answers the file dialog.
 * The local test opens the written zip as an OPC package and looks for config.xml and a png part.
 * The cloud test runs a local server and stores its URL and keys in Interop first, and the S3 test
 * creates the bucket before exporting and then checks the uploaded key.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using Cloud.Tests;
using LibAWS;
using LibCommon;
using LibYeti;
using Xunit;

namespace Designer.Tests
{
    // Export of a saved design: a package (LibPackaging) kept locally, sent to the Yeti cloud, or to S3.
    public class ExportTests
    {
        // A saved design with one picture.
        private static string SavedDesign(Files files)
        {
            // The host is disposed before the path is returned, so only the saved file outlives
            // this method; host.FileName is the name the save dialog was answered with.
            using (var host = new DesignerHost(null))
            {
                files.Fill(host.Place("controlImage", 10, 10));
                host.FileName = files.Path("shop.xml");
                host.Click("buttonSave_Click");
                return host.FileName;
            }
        }

        [Fact]
        public void Export_ToALocalPackage()
        {
            using (var files = new Files())
            using (var host = new DesignerHost(SavedDesign(files)))
            {
                host.FileName = files.Path("shop.zip");
                host.Click("toolStripMenuLocal_Click");
                Assert.Equal("Export Completed Successefully.", host.Said());
                // The zip is read into memory first, so the package keeps no handle on a file
                // inside the folder that Files deletes when the test ends.
                using (var pkg = Package.Open(new MemoryStream(File.ReadAllBytes(host.FileName)), FileMode.Open, FileAccess.Read))
                {
                    var parts = pkg.GetParts().Select(p => p.Uri.ToString()).ToList();
                    Assert.Contains("/config.xml", parts);
                    Assert.Contains(parts, p => p.EndsWith(".png"));
                }
            }
        }

        [Fact]
        public void Export_ToTheYetiCloud()
        {
            using (var files = new Files())
            using (var yeti = new YetiServer.YetiServer(files.Dir, "http://127.0.0.1:" + Ui.FreePort() + "/api/v2", "k1", "k2"))
            {
                yeti.Start();
                Directory.CreateDirectory(files.Path("designs"));
                // The server was built with keys k1 and k2, and the same pair is stored here
                // together with its root URL before the design is opened.
                Interop.YetiRootURL = yeti.RootUrl; Interop.YetiKey1 = "k1"; Interop.YetiKey2 = "k2";
                Interop.SaveYetiConfig();
                using (var host = new DesignerHost(SavedDesign(files)))
                {
                    string info = null;
                    Ui.WhenOpen<FormBrowserSelect>(browser =>
                    {
                        Ui.Get<ToolStripMenuItem>(browser, "loadToolStripMenuItem").PerformClick();
                        Ui.RightClick(browser, Ui.Node(Ui.Get<TreeView>(browser, "treeView"), "ROOT", "designs"));
                        Ui.Get<ToolStripMenuItem>(browser, "selectFolderToolStripMenuItem").PerformClick();
                    });
                    Ui.WhenOpen<FormBrowserManager>(form => { info = Ui.Get<TextBox>(form, "textBoxInfo").Text; form.Close(); },
                                                    form => Ui.Get<TextBox>(form, "textBoxInfo").Text != "");
                    host.Click("toolStripMenuWeb_Click");
                    // The expected text names the zip, which is the design's file name with .zip
                    // added, and the designs folder picked in the browser.
                    Assert.Equal("Uploaded shop.xml.zip to designs", info);
                }
                // The test expects the upload to land under files.Dir, the folder the server was
                // given when it was built.
                Assert.True(File.Exists(Path.Combine(files.Dir, "designs", "shop.xml.zip")));
            }
        }

        [Fact]
        public void Export_ToS3()
        {
            using (var files = new Files())
            using (var moto = new Moto())
            {
                moto.Client.PutBucket("designs");
                // The test credentials are set and saved before the host opens; the bucket designs
                // made above is the node picked as the destination in the browser.
                Interop.S3AccessKey = "testing"; Interop.S3SecretKey = "testing"; Interop.S3Region = "Asia Pacific (Sydney)";
                Interop.SaveS3Config();
                using (var host = new DesignerHost(SavedDesign(files)))
                {
                    Ui.WhenOpen<FormAWSBrowser>(browser =>
                    {
                        Ui.RightClick(browser, Ui.Node(Ui.Get<TreeView>(browser, "treeView"), "designs"));
                        Ui.Get<ToolStripMenuItem>(browser, "listViewSelectAsDestination").PerformClick();
                        browser.Close();
                    });
                    host.Click("toolStripMenuAWS_Click");
                }
                // The key is the saved file name with .zip added, as in the cloud test.
                Assert.Contains(moto.Client.ListObjects("designs").S3Objects, o => o.Key == "shop.xml.zip");
            }
        }
    }
}
