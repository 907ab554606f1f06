/*
 * Tests that drive the designer through a DesignerHost and check the results on disk and on the
 * canvas. A design holding every control type is saved, reloaded and saved again, and the two sets
 * of control XML are compared. Limit counters are checked as controls are placed, removed and
 * loaded. Saving a control without its file must be refused, and a file whose root is not a design
 * must not load. Each test creates its Files object in a using block, so it is disposed when the
 * test ends.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Designer.UserControls;
using Designer.XmlUtils;
using LibCommon;
using Xunit;

namespace Designer.Tests
{
    // The rules the jobs rest on: the design format of every control, the limits, validation.
    public class RuleTests
    {
        /// <summary>
        /// Gives the outer XML of every child of the design root except bitmap elements, sorted as
        /// strings. Sorting means two saves compare equal even if they write the controls in a
        /// different order.
        /// </summary>
        private static List<string> Controls(string design)
        {
            return Load(design).ChildNodes.Cast<XmlNode>().Where(n => n.Name != "bitmap").Select(n => n.OuterXml).OrderBy(x => x).ToList();
        }

        private static XmlElement Load(string path)
        {
            return JobTests.Load(path);
        }

        [Fact]
        public void EveryControlType_IsSavedAsItWasLoaded()
        {
            using (var files = new Files())
            {
                Dictionary<string, Rectangle> bounds;
                // SaveFullDesign writes a design with one control per toolbox entry to first.xml.
                // The bounds it returns are not used here.
                string first = JobTests.SaveFullDesign(files, "first.xml", out bounds);
                // the calendar player has no toolbox button: it comes from a design
                var doc = new XmlDocument();
                doc.Load(first);
                var calendar = doc.CreateDocumentFragment();
                calendar.InnerXml = "<CalendarPlayer x=\"1\" y=\"2\" width=\"30\" height=\"40\" z=\"0\" ServerUrl=\"127.0.0.1\" ServerPort=\"8282\" UpdateInterval=\"5\"" +
                    " CalendarFileName=\"" + files.Png + "\" MediaType=\"none\" Volume=\"50\" />";
                // With the calendar appended, the canvas should hold Toolbox.Length + 1 controls
                // once the file is loaded, as the next assertion checks.
                doc.DocumentElement.AppendChild(calendar);
                doc.Save(first);

                using (var host = new DesignerHost(first))
                {
                    Assert.Equal(JobTests.Toolbox.Length + 1, host.Designer.TheCanvasPanel.Controls.Count);
                    host.Click("buttonSave_Click");
                    // An empty Said() is taken to mean the save produced no message.
                    Assert.Equal("", host.Said());
                }
                string again = files.Path("again.xml");
                // The copy is made from first.xml after the designer has re-saved it. Saving it
                // once more and comparing the two checks that a load-then-save round trip changes
                // no control.
                File.Copy(first, again);
                using (var host = new DesignerHost(again))
                    host.Click("buttonSave_Click");
                Assert.Equal(Controls(first), Controls(again));
            }
        }

        [Fact]
        public void Limits_CountLoadedControls_AndDeletionGivesThePlaceBack()
        {
            using (var files = new Files())
            {
                using (var host = new DesignerHost(null))
                {
                    var text = host.Place("controlEventText", 10, 10);
                    // CURRENT_EVENT_TEXT is static, so it is read straight from Limits. Placing
                    // one event text makes it 1, and removing it at the next step gives the place
                    // back, bringing it to 0.
                    Assert.Equal(1, Limits.CURRENT_EVENT_TEXT);
                    DesignerHost.Click(text, "toolStripMenuRemove_Click");
                    Assert.Equal(0, Limits.CURRENT_EVENT_TEXT);

                    // The one Network Player allowed is filled and saved to one.xml, so the next
                    // host starts with it already loaded.
                    files.Fill(host.Place("controlLocalNetwork", 10, 10));
                    host.FileName = files.Path("one.xml");
                    host.Click("buttonSave_Click");
                }
                using (var host = new DesignerHost(files.Path("one.xml")))
                {
                    // A second Network Player is refused: Place returns null and the message gives
                    // the limit of 1. This shows that controls loaded from a file count toward the
                    // limit.
                    Assert.Null(host.Place("controlLocalNetwork", 300, 300));
                    Assert.StartsWith("Maximum of 1 Network Players", host.Said());
                    // a removed event image that is not the last one: the next one takes a name no control holds
                    var image = host.Place("controlEventImage", 10, 10);
                    var kept = host.Place("controlEventImage", 50, 50);
                    DesignerHost.Click(image, "toolStripMenuRemove_Click");
                    Assert.NotEqual(kept.Name, host.Place("controlEventImage", 90, 90).Name);
                }
            }
        }

        [Fact]
        public void Validation_RefusesToSaveAControlWithoutItsFile()
        {
            using (var files = new Files())
            using (var host = new DesignerHost(null))
            {
                // The image control is placed but never given a file, which is what the validation
                // rejects.
                host.Place("controlImage", 10, 10);
                host.FileName = files.Path("bad.xml");
                host.Click("buttonSave_Click");
                Assert.StartsWith("Validation found errors", host.Said());
                // On a validation failure, no file is written and IsDesignFileSaved stays false.
                Assert.False(File.Exists(host.FileName));
                Assert.False(Interop.IsDesignFileSaved);
                // Every control left on the canvas must implement IStreamable.
                Assert.All(host.Designer.TheCanvasPanel.Controls.Cast<Control>(), c => Assert.IsAssignableFrom<IStreamable>(c));
            }
        }

        [Fact]
        public void A_FileThatIsNoDesign_IsNotLoaded()
        {
            using (var files = new Files())
            {
                List<string> errors;
                XmlDesignHandler handler;
                // A document whose root is notes is refused by TryLoad, and the errors list is
                // filled.
                Assert.False(XmlDesignHandler.TryLoad("<?xml version=\"1.0\"?><notes/>", out handler, out errors));
                Assert.NotEmpty(errors);
                File.WriteAllText(files.Path("notes.xml"), "<?xml version=\"1.0\"?><notes/>");
                // Loading the same text from disk through the designer leaves FileLoadedOk false.
                using (var host = new DesignerHost(files.Path("notes.xml")))
                    Assert.False(host.Designer.FileLoadedOk);
            }
        }
    }
}
