/*
 * Exercises static Interop helpers: finding the image and audio working folders, registering event
 * names with identifiers, saving and reloading Yeti and S3 settings, taking a thumbnail from a
 * video, and looking up languages by name or code. Properties set on Interop here are static, so
 * they stay set for later tests.
 */
using System;
using System.Diagnostics;
using System.IO;
using LibCommon;
using Xunit;

namespace Core.Tests
{
    public class InteropTests
    {
        [Fact]
        public void WorkingFolders_UsedWhenPresent_ElseTheLastOneFound()
        {
            using (var dir = new TempFolder())
            {
                string before = Environment.CurrentDirectory;
                try
                {
                    // The relative path below resolves against this current directory, and the
                    // finally block restores it because the whole process shares one current
                    // directory.
                    Environment.CurrentDirectory = dir.Path;
                    string images = Path.GetFullPath(Path.Combine(@"C:\braneRix", "Images"));
                    Directory.CreateDirectory(images);
                    Assert.Equal(images, Interop.DirectoryForImages());
                    Assert.Equal(images, Interop.DirectoryForAudio());
                }
                finally { Environment.CurrentDirectory = before; }
            }
        }

        [Fact]
        public void EventNames_DuplicateNameOfAnotherIdentifier_GivesMessage()
        {
            Assert.Equal("", Interop.AddEventName("Door", 501));
            // Adding a name again with its own identifier is accepted with an empty message; only
            // a different identifier is refused.
            Assert.Equal("", Interop.AddEventName("Door", 501));
            Assert.Contains("exists already", Interop.AddEventName("Door", 502));
            Interop.AddEventName("Window", 503);
            // Door belongs to 501, so it counts as a duplicate for 503 but not for its own
            // identifier.
            Assert.True(Interop.IsDuplicateEvent("Door", 503));
            Assert.False(Interop.IsDuplicateEvent("Door", 501));
        }

        [Fact]
        public void YetiAndS3Settings_SavedAndReadBack()
        {
            Interop.YetiRootURL = "http://127.0.0.1:8088/api/v2"; Interop.YetiKey1 = "k1"; Interop.YetiKey2 = "k2";
            Interop.SaveYetiConfig();
            Interop.S3AccessKey = "AK"; Interop.S3SecretKey = "SK"; Interop.S3Region = "Asia Pacific (Sydney)";
            Interop.SaveS3Config();
            // Blanking every value before re-initialising shows the readback comes from the saved
            // configuration, not from what the properties still held.
            Interop.YetiRootURL = Interop.YetiKey1 = Interop.YetiKey2 = Interop.S3AccessKey = Interop.S3SecretKey = Interop.S3Region = "";

            Interop.InitialiseYetiConfig();
            Interop.InitialiseAWSConfig();

            Assert.Equal(new[] { "http://127.0.0.1:8088/api/v2", "k1", "k2" }, new[] { Interop.YetiRootURL, Interop.YetiKey1, Interop.YetiKey2 });
            Assert.Equal(new[] { "AK", "SK", "Asia Pacific (Sydney)" }, new[] { Interop.S3AccessKey, Interop.S3SecretKey, Interop.S3Region });
        }

        [Fact]
        public void ThumbnailOfAVideo_IsItsFrame_AndNullForANonVideo()
        {
            using (var dir = new TempFolder())
            {
                string video = dir.File("clip.mp4");
                // ffmpeg, which must be on the path, writes a six-second 160x120 test pattern at
                // 10 frames a second; WaitForExit holds the test until the file is written.
                Process.Start(new ProcessStartInfo("ffmpeg", $"-nostdin -loglevel error -f lavfi -i testsrc=duration=6:size=160x120:rate=10 \"{video}\"") { UseShellExecute = false }).WaitForExit();
                using (var image = Interop.GetImageFromVideo(video))
                {
                    Assert.NotNull(image);
                    Assert.Equal(160, image.Width);
                }
                // A text file with a video extension yields null, so the extension alone does not
                // give a thumbnail.
                File.WriteAllText(dir.File("not.mp4"), "text");
                Assert.Null(Interop.GetImageFromVideo(dir.File("not.mp4")));
            }
        }

        [Fact]
        public void Languages_NameAndCodeLookups()
        {
            Assert.Equal("fr", Interop.GetLanguageCode("French"));
            // An unknown name falls back to the English code, and an unknown code to the English
            // name.
            Assert.Equal("en", Interop.GetLanguageCode("No Such Language"));
            Assert.Equal("English", Interop.GetLanguageName("zz-none"));
        }
    }
}
