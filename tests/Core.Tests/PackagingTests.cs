/*
 * Builds small designs on disk and checks how PackageHandler turns them into a zip package and
 * back. Pack writes a config.xml part whose fileRef entries point at content parts named by 40 hex
 * digits and an extension, scaling an image to its targetWidth and targetHeight and encoding a WAV
 * as MP3; identical content shares one part, and each missing file adds an error. Unpack extracts
 * the parts into a folder, repoints the fileRefs at the extracted files and writes the config
 * encrypted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Xml;
using AESEncryption;
using LibPackaging;
using Xunit;

namespace Core.Tests
{
    public class PackagingTests
    {
        /// <summary>
        /// Writes a mono 16-bit PCM WAV at 8000 samples a second holding a 440 Hz sine of amplitude
        /// 8000; one second gives 8000 samples, or 16000 data bytes.
        /// </summary>
        internal static void WriteWav(string path, int seconds)
        {
            const int rate = 8000;
            var samples = new short[rate * seconds];
            for (int i = 0; i < samples.Length; i++)
                samples[i] = (short)(8000 * Math.Sin(2 * Math.PI * 440 * i / rate));
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The RIFF size counts everything after its own field, 36 header bytes plus the
                // data, so 16036 for one second.
                w.Write(Encoding.ASCII.GetBytes("RIFF")); w.Write(36 + samples.Length * 2);
                // The fmt chunk is 16 bytes long, with format 1 for PCM and one channel.
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt ")); w.Write(16); w.Write((short)1); w.Write((short)1);
                // Byte rate is the sample rate times 2 bytes per sample, then block align 2 and 16
                // bits per sample.
                w.Write(rate); w.Write(rate * 2); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(samples.Length * 2);
                foreach (short s in samples) w.Write(s);
            }
        }

        /// <summary>
        /// Wraps the given fileRef elements in an 800x600 design root and writes it as design.xml
        /// in the folder, replacing any earlier one.
        /// </summary>
        internal static string WriteDesign(TempFolder dir, params string[] fileRefs)
        {
            string xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"800\" height=\"600\">" +
                string.Concat(fileRefs) + "</design>";
            string path = dir.File("design.xml");
            File.WriteAllText(path, xml);
            return path;
        }

        private static void WritePng(string path, int w, int h)
        {
            using (var bmp = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
                bmp.Save(path, ImageFormat.Png);
            }
        }

        [Fact]
        public void Pack_PutsConfigAndHashedParts_ResizesImage_EncodesWavAsMp3()
        {
            using (var dir = new TempFolder())
            {
                // The part is later checked to be exactly 20x10, so the image is scaled to the
                // target size even though its 4:3 shape becomes 2:1.
                WritePng(dir.File("a.png"), 40, 30);
                WriteWav(dir.File("b.wav"), 1);
                string design = WriteDesign(dir,
                    $"<fileRef targetWidth=\"20\" targetHeight=\"10\">{dir.File("a.png")}</fileRef>",
                    $"<fileRef>{dir.File("b.wav")}</fileRef>");

                var zip = new MemoryStream();
                PackageHandler.Pack(new FileInfo(design), zip, out long contentLength);

                Assert.True(contentLength > 0);
                using (var pkg = Package.Open(new MemoryStream(zip.ToArray()), FileMode.Open, FileAccess.Read))
                {
                    var doc = new XmlDocument();
                    using (var s = pkg.GetPart(new Uri("/config.xml", UriKind.Relative)).GetStream()) doc.Load(s);
                    var refs = doc.SelectNodes("//fileRef").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
                    // Each reference becomes a bare part name with the extension of what was
                    // stored: .png stays, while .wav turns into .mp3.
                    Assert.Matches("^[0-9a-f]{40}\\.png$", refs[0]);
                    Assert.Matches("^[0-9a-f]{40}\\.mp3$", refs[1]);

                    using (var s = pkg.GetPart(new Uri("/" + refs[0], UriKind.Relative)).GetStream())
                    using (var img = Image.FromStream(s))
                        Assert.Equal(new Size(20, 10), img.Size);

                    byte[] mp3;
                    using (var s = pkg.GetPart(new Uri("/" + refs[1], UriKind.Relative)).GetStream())
                    using (var m = new MemoryStream()) { s.CopyTo(m); mp3 = m.ToArray(); }
                    // An MP3 stream begins with an ID3 tag or a frame sync.
                    Assert.True((mp3[0] == 'I' && mp3[1] == 'D' && mp3[2] == '3') || (mp3[0] == 0xFF && (mp3[1] & 0xE0) == 0xE0));
                }
            }
        }

        [Fact]
        public void Pack_SameContentTwice_MakesOnePart()
        {
            using (var dir = new TempFolder())
            {
                File.WriteAllText(dir.File("x.txt"), "same");
                File.WriteAllText(dir.File("y.txt"), "same");
                string design = WriteDesign(dir, $"<fileRef>{dir.File("x.txt")}</fileRef>", $"<fileRef>{dir.File("y.txt")}</fileRef>");
                var zip = new MemoryStream();
                PackageHandler.Pack(new FileInfo(design), zip, out _);
                using (var pkg = Package.Open(new MemoryStream(zip.ToArray()), FileMode.Open, FileAccess.Read))
                {
                    // Two parts means config.xml plus a single content part shared by both
                    // references, since the files hold the same text.
                    Assert.Equal(2, pkg.GetParts().Count());
                }
            }
        }

        [Fact]
        public void Pack_MissingFiles_ThrowsWithEachError()
        {
            using (var dir = new TempFolder())
            {
                string design = WriteDesign(dir, $"<fileRef>{dir.File("gone1.jpg")}</fileRef>", $"<fileRef>{dir.File("gone2.jpg")}</fileRef>");
                var ex = Assert.Throws<PackagingException>(() => PackageHandler.Pack(new FileInfo(design), new MemoryStream(), out _));
                // Pack reports every missing file in one exception rather than stopping at the
                // first, and the first error names the first reference.
                Assert.Equal(2, ex.Errors.Count());
                Assert.Contains("gone1.jpg", ex.Errors.First());
            }
        }

        [Fact]
        public void Unpack_ExtractsParts_PointsFileRefsAtThem_WritesEncryptedConfig()
        {
            using (var dir = new TempFolder())
            {
                File.WriteAllText(dir.File("note.txt"), "hello");
                string design = WriteDesign(dir, $"<fileRef>{dir.File("note.txt")}</fileRef>");
                string zipPath = dir.File("design.zip");
                // The package goes to a file on disk because Unpack reads it from a FileInfo.
                using (var zip = File.Create(zipPath)) PackageHandler.Pack(new FileInfo(design), zip, out _);

                var target = Directory.CreateDirectory(dir.File("out"));
                string config = PackageHandler.Unpack(new FileInfo(zipPath), target);

                byte[] bytes = File.ReadAllBytes(config);
                Assert.True(CryptoUtils.IsEncripted(bytes));
                var doc = new XmlDocument();
                // The config is decrypted and its NUL padding trimmed before parsing.
                doc.LoadXml(Crypto.Instance.Decrypt(bytes).TrimEnd('\0'));
                string extracted = doc.SelectSingleNode("//fileRef").InnerText;
                // The reference now holds an absolute path inside the target folder, and that file
                // has the original text.
                Assert.StartsWith(target.FullName, extracted);
                Assert.Equal("hello", File.ReadAllText(extracted));
            }
        }

        [Fact]
        public void Unpack_NotAPackage_Throws()
        {
            using (var dir = new TempFolder())
            {
                var packageWithoutConfig = dir.File("empty.zip");
                // Creating and closing a package writes a valid zip with no config.xml part, which
                // Unpack rejects with a PackagingException.
                using (var pkg = Package.Open(packageWithoutConfig, FileMode.Create)) { }
                Assert.Throws<PackagingException>(() => PackageHandler.Unpack(new FileInfo(packageWithoutConfig), new DirectoryInfo(dir.Path)));
            }
        }
    }
}
