/*
 * Round-trips a design through the preview helpers. A canvas of panels is rendered to a bitmap,
 * which ProcUtil.ExportToXML embeds in a design XML. The design is saved as plain XML or
 * encrypted, then read back with ImportFromXML, GetDspFromXML and ValidateRevisions. Each test
 * gets its own temporary folder: the constructor creates it, Dispose deletes it with its contents,
 * and parallel runs are switched off for the assembly.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using AESEncryption;
using LibUtils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Utils.Tests
{
    /// <summary>The design preview and size the Designer writes and the Config, Scheduler and Controller read back.</summary>
    public class DesignFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a folder with a fresh GUID
        /// in its name and no files are shared between tests.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "onedroid-" + Guid.NewGuid().ToString("N"));

        public DesignFileTests() { Directory.CreateDirectory(m_folder); }

        public void Dispose() { Directory.Delete(m_folder, true); }

        /// <summary>
        /// Builds a design root with a fixed 1920x1080 size and the given revision, then appends
        /// one empty child element per control name, keeping duplicates.
        /// </summary>
        private static XmlDocument Design(int revision, params string[] controls)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><design x=\"0\" y=\"0\" width=\"1920\" height=\"1080\" revision=\""
                + revision + "\" AppVersion=\"1.2.0.0\"/>");
            foreach (string control in controls)
            {
                doc.DocumentElement.AppendChild(doc.CreateElement(control));
            }
            return doc;
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PreviewOfTheCanvas_IsReadBackWithTheDesignSize(bool encrypted)
        {
            XmlDocument doc = Design(4, "staticimage");
            // A red canvas with a blue panel from (960,540) to (1440,810), its lower-right
            // quarter, gives the scaled preview two known colours in known places.
            using (Panel canvas = new Panel { Size = new Size(1920, 1080), BackColor = Color.Red })
            using (Panel image = new Panel { Bounds = new Rectangle(960, 540, 480, 270), BackColor = Color.Blue })
            {
                canvas.Controls.Add(image);
                using (Bitmap preview = ProcUtil.GetControlAsBitmap(canvas, new Size(151, 123)))
                {
                    ProcUtil.ExportToXML(doc, preview);
                }
            }
            string file = Path.Combine(m_folder, "1D_1.xml");
            // ImportFromXML has to read both forms; the encrypted case writes the bytes Crypto
            // returns for the XML text instead of the XML itself.
            if (encrypted)
            {
                File.WriteAllBytes(file, Crypto.Instance.Encrypt(doc.OuterXml));
            }
            else
            {
                doc.Save(file);
            }

            DisplayInfo info = new DisplayInfo();
            using (Bitmap read = ProcUtil.ImportFromXML(file, ref info))
            {
                Assert.Equal(new Size(151, 123), read.Size);
                // When 1920x1080 is stretched to 151x123, pixel (40,30) maps to about (509,263) on
                // the canvas, which is red, and pixel (94,77) maps to about (1195,676), which lies
                // inside the blue panel.
                Assert.Equal(Color.Red.ToArgb(), read.GetPixel(40, 30).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), read.GetPixel(94, 77).ToArgb());
            }
            // The bitmap is 151x123, so the 1920x1080 here can only come from the width and height
            // written on the design root.
            Assert.Equal(new Size(1920, 1080), info.GetSize());
            Assert.Equal("4Droid", info.DroidVersion());
            Assert.False(info.IsMultiPage);
            Assert.Equal(4, ProcUtil.GetDspFromXML(file).getRevisionInt());
        }

        [Fact]
        public void NoDesign_GivesNoPreview_AndKeepsTheInfo()
        {
            string file = Path.Combine(m_folder, "notes.xml");
            // Text that is not XML at all must not throw: ImportFromXML returns null and leaves
            // the DisplayInfo passed by ref as it was.
            File.WriteAllText(file, "not a design");
            DisplayInfo info = new DisplayInfo(new Size(800, 600), 2);

            Assert.Null(ProcUtil.ImportFromXML(file, ref info));
            // A file that does not exist gives the same null result, and the info still holds its
            // 800 width.
            Assert.Null(ProcUtil.ImportFromXML(Path.Combine(m_folder, "missing.xml"), ref info));
            Assert.Equal("800", info.Width);
            Assert.Null(ProcUtil.GetDspFromXML(file));
        }

        [Fact]
        public void ValidateRevisions_NamesEachControlKindTheDisplayCannotPlay()
        {
            string file = Path.Combine(m_folder, "1D_2.xml");
            // Two WeatherBox elements show that each kind is reported once, not once per element;
            // staticimage and BBClient raise nothing at revision 3.
            Design(5, "staticimage", "WeatherBox", "WeatherBox", "EventDrivenText", "BBClient").Save(file);

            var errors = ProcUtil.ValidateRevisions(file, 3);
            Assert.Equal(2, errors.Count);
            Assert.Contains(errors, e => e.Contains("WeatherBox") && e.Contains("4Droid"));
            Assert.Contains(errors, e => e.Contains("EventDrivenText") && e.Contains("5Droid"));
            // At revision 5 every kind here can be played, and a missing file gives a single error
            // entry instead of an exception.
            Assert.Empty(ProcUtil.ValidateRevisions(file, 5));
            Assert.Single(ProcUtil.ValidateRevisions(Path.Combine(m_folder, "missing.xml"), 5));
        }
    }
}
