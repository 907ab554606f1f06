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
    [CollectionDefinition("designer", DisableParallelization = true)]
    public class DesignerCollection { }

    // One test a job of the designer, hosted on a form as the Controller hosts it.
    [Collection("designer")]
    public class JobTests
    {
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
                    files.Fill(host.Place(button, 5 + 11 * i, 3 + 7 * i));
                    i++;
                }
                host.FileName = files.Path(name);
                host.Click("buttonSave_Click");
                Assert.Equal("", host.Said());
                Assert.Equal("MainSetDesignFileName:" + host.FileName, host.SyncCalls.Last());
                bounds = host.Designer.TheCanvasPanel.Controls.Cast<Control>().ToDictionary(c => c.GetType().Name, c => c.Bounds);
                return host.FileName;
            }
        }

        [Fact]
        public void NewDesign_ShowsTheToolboxGroupsOfItsRevision()
        {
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
                var placed = Toolbox.Select(b => host.Place(b, 300, 200)).ToList();
                Assert.All(placed, c => Assert.NotNull(c));
                Assert.Equal(Toolbox.Length, placed.Select(c => c.GetType()).Distinct().Count());
                Assert.IsType<ImageControl>(placed[Toolbox.ToList().IndexOf("controlImage")]);
                Assert.IsType<RSSProps>(host.Designer.ThePropertiesPanel.Controls[0]);
                Assert.Equal("", host.Said());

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
                Assert.Same(first, host.Designer.GetSelectedControl());
                Raise(first, "OnMouseMove", 80, 70);
                Raise(first, "OnMouseUp", 80, 70);
                Assert.Equal(new Point(130, 120), first.Location);

                // resize by its right edge: the props panel follows
                Raise(first, "OnMouseDown", first.Width - 2, 60);
                Raise(first, "OnMouseMove", first.Width - 2, 60);
                Raise(first, "OnMouseMove", 200, 60);
                Raise(first, "OnMouseUp", 200, 60);
                Assert.Equal(200, first.Width);
                Assert.Equal("200", HostText(host, "textBoxLocationWidth"));

                // z-order from the props panel: the higher z comes first in the canvas
                ComboBox z = DesignerHost.Get<ComboBox>(host.Designer.ThePropertiesPanel.Controls[0], "comboBoxZIndex");
                z.SelectedItem = "3";
                Assert.Equal(3, ((IStreamable)first).GetZIndex());
                Assert.Equal(0, host.Designer.TheCanvasPanel.Controls.IndexOf(first));

                // delete by the key, and the other by its menu
                ((ControllerEventHandler)host.Designer).OnKeyDown(new KeyEventArgs(Keys.Delete));
                Assert.DoesNotContain(first, host.Designer.TheCanvasPanel.Controls.Cast<Control>());
                Assert.IsType<CanvasProps>(host.Designer.ThePropertiesPanel.Controls[0]);
                DesignerHost.Click(second, "toolStripMenuRemove_Click");
                Assert.Empty(host.Designer.TheCanvasPanel.Controls);
                Assert.Equal(0, Limits.CURRENT_IMAGE);
            }
        }

        private static void Raise(Control c, string method, int x, int y)
        {
            c.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        private static string HostText(DesignerHost host, string field)
        {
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
                    var props = (CanvasProps)host.Designer.TheCanvasPanel.Tag;
                    DesignerHost.Get<RadioButton>(props, "solidColorRadioButton").Checked = true;
                    DesignerHost.Click(props, "buttonSelectColor_Click");
                    Assert.Equal(host.PickColor.ToArgb(), host.Designer.TheCanvasPanel.BackColor.ToArgb());

                    host.FileName = files.Wav;
                    DesignerHost.Click(props, "toolStripMenuItemAdd_Click");
                    var grid = DesignerHost.Get<DataGridView>(props, "audioFilesGrid");
                    grid.Rows[0].Selected = true;
                    DesignerHost.Click(props, "toolStripMenuItemPlay_Click");
                    Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, DesignerHost.Get<WMPLib.WindowsMediaPlayer>(props, "m_player").playState);

                    ComboBox zone = DesignerHost.Get<ComboBox>(props, "comboBoxTimeZone");
                    zone.SelectedItem = zone.Items.Cast<string>().First(z => z.EndsWith(" Asia/Tokyo"));
                    ComboBox language = DesignerHost.Get<ComboBox>(props, "comboBoxLanguages");
                    language.SelectedItem = "French";
                    DesignerHost.Get<CheckBox>(props, "checkBoxPowerSaveOn").Checked = true;

                    host.FileName = saved;
                    host.Click("buttonSave_Click");
                }
                var root = Load(saved);
                Assert.Equal("#" + Hex(Color.SeaGreen), root.SelectSingleNode("background/solidColor").InnerText);
                Assert.Equal("Asia/Tokyo", root.GetAttribute("TimeZone"));
                Assert.Equal("fr", root.GetAttribute("DefaultLanguage"));
                Assert.Equal(files.Wav, root.SelectSingleNode("BackgroundAudioFiles/fileRef").InnerText);

                using (var host = new DesignerHost(saved))
                {
                    var props = (CanvasProps)host.Designer.TheCanvasPanel.Tag;
                    Assert.EndsWith(" Asia/Tokyo", DesignerHost.Get<ComboBox>(props, "comboBoxTimeZone").Text);
                    Assert.True(DesignerHost.Get<CheckBox>(props, "checkBoxPowerSaveOn").Checked);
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

        private static string Hex(Color c)
        {
            return c.ToArgb().ToString("x");
        }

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
                Assert.Equal("800", info.Width);

                using (var host = new DesignerHost(path))
                {
                    Assert.True(host.Designer.FileLoadedOk);
                    var loaded = host.Designer.TheCanvasPanel.Controls.Cast<Control>().ToDictionary(c => c.GetType().Name, c => c.Bounds);
                    Assert.Equal(bounds.OrderBy(b => b.Key), loaded.OrderBy(b => b.Key));
                }
            }
        }
    }
}
