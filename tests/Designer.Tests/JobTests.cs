/*
 * Exercises the designer through DesignerHost: placing every toolbox control, dragging, resizing,
 * z-ordering and deleting them, setting canvas properties, then saving, reloading, encrypting and
 * closing designs. Saved files are read back with Load, which takes encrypted or plain XML, and
 * SaveFullDesign builds the one-of-each design that the load and save-as tests share. The host
 * answers dialogs from its FileName and Reply fields, except for a message box raised while the
 * designer is still being built, which ThemedMessageBoxAnswer arranges to catch beforehand.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Designer.UserControls;
using LibCommon;
using LibUtils;
using Xunit;

namespace Designer.Tests
{
    // One test a job of the designer, hosted on a form as the Controller hosts it.
        public class JobTests
    {
        /// <summary>
        /// Names of the designer's toolbox check-box fields, which Place looks up by name. Each
        /// entry yields a different control type, which is what lets the tests key control bounds
        /// by type name.
        /// </summary>
        internal static readonly string[] Toolbox =
        {
            "controlAnalogClock", "controlDigitalClock", "controlDate", "controlMarquee", "controlSlides", "controlEventAudio",
            "controlEventImage", "controlEventVideo", "controlEventText", "controlEventSlides", "controlLocalNetwork",
            "controlVideoRelay", "controlMediaClient", "controlVideoStream", "controlVideoLocal", "controlVideoIPCamera",
            "controlWheatherTail", "controlWeatherBox", "controlWeatherMsn", "checkBBoard", "controlRunningInfo",
            "controlTable", "controlImage", "controlText", "controlWebView", "controlRSSClient",
        };

        // A saved design with one control of each kind of the toolbox.
        internal static string SaveFullDesign(Files files, string name, out Dictionary<string, Rectangle> bounds)
        {
            using (var host = new DesignerHost(null))
            {
                int i = 0;
                foreach (string button in Toolbox)
                {
                    // Each control is offset by (11, 7) from the one before, e.g. the third goes
                    // at (27, 17), so no two are placed at the same point.
                    files.Fill(host.Place(button, 5 + 11 * i, 3 + 7 * i));
                    i++;
                }
                host.FileName = files.Path(name);
                host.Click("buttonSave_Click");
                // An empty Said means no validation message came up, so Fill gave every control
                // what it needs.
                Assert.Equal("", host.Said());
                // The save ends by reporting the new file name through IUISync, recorded as the
                // host's last call.
                Assert.Equal("MainSetDesignFileName:" + host.FileName, host.SyncCalls.Last());
                // Bounds are keyed by type name, which works only because each toolbox entry gives
                // a distinct type; a duplicate would make ToDictionary throw.
                bounds = host.Designer.TheCanvasPanel.Controls.Cast<Control>().ToDictionary(c => c.GetType().Name, c => c.Bounds);
                return host.FileName;
            }
        }

        [Fact]
        public void NewDesign_ShowsTheToolboxGroupsOfItsRevision()
        {
            // Revision 3 shows the common, views and media groups and hides weather and events,
            // and a new design opens with the canvas properties panel showing.
            using (var host = new DesignerHost(null, 640, 480, 3))
            {
                Assert.Equal(new Size(640, 480), host.Designer.TheCanvasPanel.Size);
                Assert.True(host.Field<Control>("dropPanelCommon").Visible);
                Assert.True(host.Field<Control>("dropDownViews").Visible);
                Assert.True(host.Field<Control>("dropDownMedia").Visible);
                Assert.False(host.Field<Control>("dropDownWeather").Visible);
                Assert.False(host.Field<Control>("dropDownEvents").Visible);
                Assert.IsType<CanvasProps>(host.Designer.ThePropertiesPanel.Controls[0]);
            }
        }

        [Fact]
        public void EachToolboxButton_PlacesItsControl_AndItsLimitRefusesOneTooMany()
        {
            using (var host = new DesignerHost(null))
            {
                // Every control goes at the same point (300, 200), and overlapping controls are
                // still placed.
                var placed = Toolbox.Select(b => host.Place(b, 300, 200)).ToList();
                Assert.All(placed, c => Assert.NotNull(c));
                Assert.Equal(Toolbox.Length, placed.Select(c => c.GetType()).Distinct().Count());
                Assert.IsType<ImageControl>(placed[Toolbox.ToList().IndexOf("controlImage")]);
                // The last control placed stays selected, so the properties panel shown belongs to
                // the RSS client, the last toolbox entry.
                Assert.IsType<RSSProps>(host.Designer.ThePropertiesPanel.Controls[0]);
                Assert.Equal("", host.Said());

                // A second network player passes the limit of one, so Place returns null and the
                // canvas count stays at the toolbox length.
                Assert.Null(host.Place("controlLocalNetwork", 10, 10));
                Assert.StartsWith("Maximum of 1 Network Players has been riched!", host.Said());
                Assert.Equal(Toolbox.Length, host.Designer.TheCanvasPanel.Controls.Count);
            }
        }

        [Fact]
        public void PlacedControls_AreSelectedDraggedResizedReorderedAndDeleted()
        {
            using (var host = new DesignerHost(null))
            {
                var first = host.Place("controlImage", 100, 100);
                var second = host.Place("controlImage", 150, 150);
                Assert.Same(second, host.Designer.GetSelectedControl());

                // select by a click, then drag it by 30,20 (mouse in the middle of the control)
                first.GetType().GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(first, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0) });
                // OnMouseDown is invoked directly, so no real mouse is needed; the press alone
                // selects the control.
                Assert.Same(first, host.Designer.GetSelectedControl());
                Raise(first, "OnMouseMove", 80, 70);
                Raise(first, "OnMouseUp", 80, 70);
                // Moving from (50, 50) to (80, 70) inside the control shifts it by (30, 20), from
                // its placed spot (100, 100) to (130, 120).
                Assert.Equal(new Point(130, 120), first.Location);

                // resize by its right edge: the props panel follows
                Raise(first, "OnMouseDown", first.Width - 2, 60);
                // A move at the press point, two pixels inside the right edge, comes before the
                // move to x = 200; with the left edge fixed, the width then equals that x.
                Raise(first, "OnMouseMove", first.Width - 2, 60);
                Raise(first, "OnMouseMove", 200, 60);
                Raise(first, "OnMouseUp", 200, 60);
                Assert.Equal(200, first.Width);
                Assert.Equal("200", HostText(host, "textBoxLocationWidth"));

                // z-order from the props panel: the higher z comes first in the canvas
                ComboBox z = DesignerHost.Get<ComboBox>(host.Designer.ThePropertiesPanel.Controls[0], "comboBoxZIndex");
                // Index 0 of a WinForms Controls collection is the top of the z-order, so z 3 puts
                // this picture in front of the other.
                z.SelectedItem = "3";
                Assert.Equal(3, ((IStreamable)first).GetZIndex());
                Assert.Equal(0, host.Designer.TheCanvasPanel.Controls.IndexOf(first));

                // delete by the key, and the other by its menu
                ((ControllerEventHandler)host.Designer).OnKeyDown(new KeyEventArgs(Keys.Delete));
                // Delete removed the selected control, and with nothing selected the panel falls
                // back to the canvas properties.
                Assert.DoesNotContain(first, host.Designer.TheCanvasPanel.Controls.Cast<Control>());
                Assert.IsType<CanvasProps>(host.Designer.ThePropertiesPanel.Controls[0]);
                DesignerHost.Click(second, "toolStripMenuRemove_Click");
                Assert.Empty(host.Designer.TheCanvasPanel.Controls);
                // Limits.CURRENT_IMAGE is static, so it must drop back to 0 once both pictures are
                // removed.
                Assert.Equal(0, Limits.CURRENT_IMAGE);
            }
        }

        /// <summary>
        /// Invokes a protected mouse handler by reflection with a left-button event at (x, y), in
        /// the control's own coordinates.
        /// </summary>
        private static void Raise(Control c, string method, int x, int y)
        {
            c.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static string HostText(DesignerHost host, string field)
        {
            // Reads a text box of whichever properties panel is showing, the first control of
            // ThePropertiesPanel.
            return DesignerHost.Get<TextBox>(host.Designer.ThePropertiesPanel.Controls[0], field).Text;
        }

        [Fact]
        public void CanvasProperties_AreSetSavedAndReadBack()
        {
            using (var files = new Files())
            {
                string saved = files.Path("canvas.xml");
                using (var host = new DesignerHost(null))
                {
                    // The canvas's properties panel is kept in TheCanvasPanel.Tag.
                    var props = (CanvasProps)host.Designer.TheCanvasPanel.Tag;
                    DesignerHost.Get<RadioButton>(props, "solidColorRadioButton").Checked = true;
                    // The colour dialog is answered with host.PickColor, SeaGreen by default, so
                    // the canvas back colour must match it.
                    DesignerHost.Click(props, "buttonSelectColor_Click");
                    Assert.Equal(host.PickColor.ToArgb(), host.Designer.TheCanvasPanel.BackColor.ToArgb());

                    // FileName answers the open dialog of the add menu item, so the wav becomes
                    // the first row of the audio grid.
                    host.FileName = files.Wav;
                    DesignerHost.Click(props, "toolStripMenuItemAdd_Click");
                    var grid = DesignerHost.Get<DataGridView>(props, "audioFilesGrid");
                    grid.Rows[0].Selected = true;
                    DesignerHost.Click(props, "toolStripMenuItemPlay_Click");
                    Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, DesignerHost.Get<WMPLib.WindowsMediaPlayer>(props, "m_player").playState);

                    ComboBox zone = DesignerHost.Get<ComboBox>(props, "comboBoxTimeZone");
                    // Time zones are listed with the zone name last, so the entry is found by its
                    // " Asia/Tokyo" ending.
                    zone.SelectedItem = zone.Items.Cast<string>().First(z => z.EndsWith(" Asia/Tokyo"));
                    ComboBox language = DesignerHost.Get<ComboBox>(props, "comboBoxLanguages");
                    language.SelectedItem = "French";
                    DesignerHost.Get<CheckBox>(props, "checkBoxPowerSaveOn").Checked = true;

                    host.FileName = saved;
                    host.Click("buttonSave_Click");
                }
                var root = Load(saved);
                // The colour is written as # and its ARGB value in lower-case hex, the same form
                // Hex gives.
                Assert.Equal("#" + Hex(Color.SeaGreen), root.SelectSingleNode("background/solidColor").InnerText);
                Assert.Equal("Asia/Tokyo", root.GetAttribute("TimeZone"));
                // The language is saved as the code fr, not as the name chosen in the box.
                Assert.Equal("fr", root.GetAttribute("DefaultLanguage"));
                Assert.Equal(files.Wav, root.SelectSingleNode("BackgroundAudioFiles/fileRef").InnerText);

                using (var host = new DesignerHost(saved))
                {
                    var props = (CanvasProps)host.Designer.TheCanvasPanel.Tag;
                    Assert.EndsWith(" Asia/Tokyo", DesignerHost.Get<ComboBox>(props, "comboBoxTimeZone").Text);
                    Assert.True(DesignerHost.Get<CheckBox>(props, "checkBoxPowerSaveOn").Checked);
                    // Colours are compared by their ARGB hex, since a Color read back from the
                    // file does not equal the named Color.SeaGreen.
                    Assert.Equal(Hex(Color.SeaGreen), Hex(host.Designer.TheCanvasPanel.BackColor));

                    // a background picture, and the preview that hides it
                    host.FileName = files.Png;
                    DesignerHost.Get<RadioButton>(props, "bitmapRadioButton").Checked = true;
                    DesignerHost.Click(props, "buttonSelectBackground_Click");
                    Assert.NotNull(host.Designer.TheCanvasPanel.BackgroundImage);
                    host.Click("buttonPreview_Click");
                    Assert.Null(host.Designer.TheCanvasPanel.BackgroundImage);
                    host.Click("buttonPreview_Click");
                    Assert.NotNull(host.Designer.TheCanvasPanel.BackgroundImage);
                }
            }
        }

        /// <summary>
        /// ToArgb in lower-case hex without padding, e.g. SeaGreen (46, 139, 87, opaque) gives
        /// ff2e8b57.
        /// </summary>
        private static string Hex(Color c)
        {
            return c.ToArgb().ToString("x");
        }

        /// <summary>
        /// LoadEncryptedOrNot fills doc from an encrypted or a plain file alike, so every saved
        /// design is read the same way.
        /// </summary>
        internal static XmlElement Load(string path)
        {
            var doc = new XmlDocument();
            using (var s = File.OpenRead(path))
                AESEncryption.CryptoUtils.LoadEncryptedOrNot(s, doc);
            return doc.DocumentElement;
        }

        [Fact]
        public void SavedDesign_LoadsEveryControlBackWhereItWas()
        {
            using (var files = new Files())
            {
                Dictionary<string, Rectangle> bounds;
                string path = SaveFullDesign(files, "full.xml", out bounds);
                Assert.True(Interop.IsDesignFileSaved);
                DisplayInfo info = null;
                Assert.NotNull(ProcUtil.ImportFromXML(path, ref info));
                // Width comes back as the string "800", DesignerHost's default width.
                Assert.Equal("800", info.Width);

                using (var host = new DesignerHost(path))
                {
                    Assert.True(host.Designer.FileLoadedOk);
                    var loaded = host.Designer.TheCanvasPanel.Controls.Cast<Control>().ToDictionary(c => c.GetType().Name, c => c.Bounds);
                    // Sorting by key makes the comparison independent of the canvas's control
                    // order, which z-order can change.
                    Assert.Equal(bounds.OrderBy(b => b.Key), loaded.OrderBy(b => b.Key));
                }
            }
        }

        [Fact]
        public void SaveAs_KeepsAnEncryptedDesignEncrypted_AndAReadOnlyFileIsRefused()
        {
            using (var files = new Files())
            {
                Dictionary<string, Rectangle> bounds;
                string plain = SaveFullDesign(files, "plain.xml", out bounds);
                string secret = files.Path("secret.xml");
                // The encrypted copy is made straight from the plain file's text, so both hold the
                // same design.
                File.WriteAllBytes(secret, AESEncryption.Crypto.Instance.Encrypt(File.ReadAllText(plain)));
                using (var host = new DesignerHost(secret))
                {
                    Assert.True(host.Designer.FileLoadedOk);
                    host.FileName = files.Path("copy.xml");
                    host.Click("buttonSaveAs_Click");
                    Assert.Equal(host.FileName, host.Designer.CurrentDesignFile);
                }
                Assert.True(AESEncryption.CryptoUtils.IsEncripted(File.ReadAllBytes(files.Path("copy.xml"))));
                // The saved root holds one child per toolbox control plus three others, so the
                // count minus 3 must equal the toolbox length.
                Assert.Equal(Toolbox.Length, Load(files.Path("copy.xml")).ChildNodes.Count - 3);

                // Read-only makes the save fail; the bytes read beforehand are compared afterwards
                // to show the file was left unchanged.
                File.SetAttributes(plain, FileAttributes.ReadOnly);
                byte[] before = File.ReadAllBytes(plain);
                using (var host = new DesignerHost(plain))
                {
                    Assert.False(Interop.UseEncryption);
                    host.Click("buttonSave_Click");
                    Assert.StartsWith("Error trying to save file.", host.Said());
                    Assert.False(Interop.IsDesignFileSaved);
                }
                Assert.Equal(before, File.ReadAllBytes(plain));
            }
        }

        [Fact]
        public void MultipageDesign_OpensReadOnly()
        {
            using (var files = new Files())
            {
                string path = files.Path("pages.odp");
                // The first page is not the home page and the second is, so the designer is
                // expected to open on the second and show its one BBClient, named lobby.
                File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"800\" height=\"600\" revision=\"2\">" +
                    "<OnePage IsHomePage=\"false\"/><OnePage IsHomePage=\"true\"><background><solidColor>#ff0000ff</solidColor></background>" +
                    "<BBClient x=\"10\" y=\"20\" width=\"100\" height=\"50\" z=\"0\" BBClientName=\"lobby\"/></OnePage></design>");
                DisplayInfo info = ProcUtil.GetDspFromXML(path);
                Assert.True(info.IsMultiPage);
                ThemedMessageBoxAnswer(); // the warning comes while the designer is made, before its host answers
                using (var host = new DesignerHost(path, info))
                {
                    Assert.Equal("lobby", host.Designer.TheCanvasPanel.Controls[0].Name);
                    host.Click("buttonSave_Click");
                    host.Click("buttonExport_Click");
                    // Save and export each refuse with a multipage warning, so exactly two such
                    // messages are recorded.
                    Assert.Equal(2, host.Messages.Count(m => m.StartsWith("Warning: This is a multipage design...!\nUse PlayOnDesigner")));
                }
                // s_early holds the message caught while the designer was being built, apart from
                // host.Messages.
                Assert.StartsWith("Warning: This is a multipage design...!\nIt will be loaded as read only.", s_early);

                File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"800\" height=\"600\" revision=\"2\"><OnePage IsHomePage=\"false\"/></design>");
                ThemedMessageBoxAnswer();
                using (var host = new DesignerHost(path, ProcUtil.GetDspFromXML(path))) // no home page: opened on the design's root
                    Assert.Equal(0, host.Designer.TheCanvasPanel.Controls.Count);
            }
        }

        /// <summary>
        /// Set only by the handler that ThemedMessageBoxAnswer passes on; it is static because that
        /// handler runs after the method returns.
        /// </summary>
        private static string s_early;

        private static void ThemedMessageBoxAnswer()
        {
            // Cleared first so that a message from an earlier call cannot satisfy the assertion.
            s_early = null;
            Cloud.Tests.Ui.WhenOpen<ThemedMessageBox>(box => { s_early = box.Message; box.Close(); });
        }

        [Fact]
        public void Closing_OffersToSaveAnUnsavedDesign()
        {
            using (var host = new DesignerHost(null))
            {
                host.Place("controlDigitalClock", 10, 10);
                // No declines the offer to save, yet HandleControlEnd still returns true.
                host.Reply = DialogResult.No;
                Assert.True(host.Designer.HandleControlEnd());
                Assert.Equal("Desig file is not saved. Would you like to save it first?", host.Said());
            }
            using (var files = new Files())
            using (var host = new DesignerHost(null))
            {
                host.Place("controlDigitalClock", 10, 10);
                host.FileName = files.Path("closing.xml");
                // With the default reply Yes, the design is saved to FileName before the designer
                // ends, which the file check shows.
                Assert.True(host.Designer.HandleControlEnd());
                Assert.True(File.Exists(host.FileName));
            }
        }
    }
}
