/*
 * Creates a unique temp folder holding a small orange png and a wav-named file, and fills any
 * placed designer control with those paths and with dummy settings through reflection, so that the
 * control passes validation when a design is saved. Set writes a public property or field only
 * where one of that name exists and its type matches the value exactly. Fill also adds the files
 * to whichever list or dictionary fields the control happens to have.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Designer.EventDriven.UserControls;

namespace Designer.Tests
{
    // A fresh folder with a picture and a sound for designs to refer to.
    public sealed class Files : IDisposable
    {
        public readonly string Dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "designer-" + Guid.NewGuid().ToString("N"));
        public readonly string Png;
        public readonly string Wav;

        public Files()
        {
            Directory.CreateDirectory(Dir);
            Png = Path(("face.png"));
            using (var bmp = new Bitmap(40, 30))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Orange);
                bmp.Save(Png, ImageFormat.Png);
            }
            Wav = Path("tune.wav");
            File.WriteAllBytes(Wav, new byte[] { 82, 73, 70, 70, 36, 0, 0, 0, 87, 65, 86, 69 });
        }

        public string Path(string name)
        {
            return System.IO.Path.Combine(Dir, name);
        }

        // Gives a placed control what its Validate() asks for, as its properties panel would.
        public void Fill(Control c)
        {
            Set(c, "FaceFilename", Png);
            Set(c, "ImageFilePath", Png);
            Set(c, "BackgroundFile", Png);
            Set(c, "DefaultMediaFile", Png);
            Set(c, "IsImagePlayer", true);
            Set(c, "UserName", "user");
            Set(c, "UserPassword", "secret");
            Set(c, "ServerUrl", "127.0.0.1");
            Set(c, "FolderPath", Dir);
            Set(c, "DefaultVideoFile", Png);
            // m_images is a List on some controls and a Dictionary on others, so both casts are
            // tried; the cast that fails gives null and the Add after it does nothing.
            var running = c.GetType().GetField("m_images")?.GetValue(c);
            (running as List<string>)?.Add(Png);
            (running as Dictionary<string, string>)?.Add("one", Png);
            (c.GetType().GetField("m_audios")?.GetValue(c) as Dictionary<string, string>)?.Add("one", Wav);
            (c.GetType().GetField("m_videos")?.GetValue(c) as Dictionary<string, string>)?.Add("one", Png);
            (c as EventSlideShowControl)?.EventShows.Add(new InfoShowEvent("show", new List<string> { Png, Png }));
            (c.GetType().GetProperty("FileNames")?.GetValue(c) as List<string>)?.AddRange(new[] { Png, Png });
            if (c is Designer.UserControls.RSSControl)
                ((Designer.UserControls.RSSControl)c).ServerUrl = "http://127.0.0.1/rss";
        }

        private static void Set(object target, string name, object value)
        {
            PropertyInfo p = target.GetType().GetProperty(name);
            // Requiring an exact type match skips a member of the same name but another type, e.g.
            // the bool for IsImagePlayer is never written to a string member; a member this
            // control lacks is skipped too.
            if (p != null && p.CanWrite && p.PropertyType == value.GetType())
                p.SetValue(target, value);
            FieldInfo f = target.GetType().GetField(name);
            if (f != null && f.FieldType == value.GetType())
                f.SetValue(target, value);
        }

        public void Dispose()
        {
            // Attributes are reset first so that a file a test made read-only does not make the
            // recursive delete fail.
            foreach (string f in Directory.GetFiles(Dir))
                File.SetAttributes(f, FileAttributes.Normal);
            Directory.Delete(Dir, true);
        }
    }
}
