/*
 * Checks the Installer's rules apart from any display job. It parses aapt badging text into
 * package name, version code and version name. It runs aapt on the fixture's APK, its non-APK file
 * and a path that does not exist. It also tests checkConditions, which decides whether a job may
 * start and writes its refusal to the output.
 */
using System.IO;
using System.Windows.Forms;
using Installer.Apk;
using Xunit;
using static Installer.Tests.Displays;

namespace Installer.Tests
{
    [Collection("displays")]
    public class RuleTests
    {
        private readonly Displays m_displays;

        public RuleTests(Displays displays)
        {
            m_displays = displays;
        }

        /// <summary>
        /// The second row has the package line last. The third has no version fields, so they stay
        /// null, while an empty versionName gives "". The fourth has no package line, so all three
        /// are null.
        /// </summary>
        [Theory]
        [InlineData("package: name='com.a.b' versionCode='20240101' versionName='1.2.3' platformBuildVersionName='10'\napplication: label='x'\n", "com.a.b", "20240101", "1.2.3")]
        [InlineData("application: label='x'\npackage: name='p' versionCode='7' versionName=''\n", "p", "7", "")]
        [InlineData("package: name='p'\n", "p", null, null)]
        [InlineData("ERROR: dump failed because no AndroidManifest.xml found\n", null, null, null)]
        public void Badging_ReadsThePackageLine_OnlyThatLine(string dump, string name, string code, string version)
        {
            var badging = new AAPT.Badging(dump);
            Assert.Equal(name, badging.Package.Name);
            Assert.Equal(code, badging.Package.VersionCode);
            Assert.Equal(version, badging.Package.VersionName);
        }

        [Fact]
        public void DumpBadging_OfAnApk_OfAnotherFile_AndOfNoFile()
        {
            var aapt = new AAPT();
            Assert.Equal("2.0", aapt.DumpBadging(new FileInfo(m_displays.ApkV2)).Package.VersionName);
            // A file that is no APK gives a result with a null package name instead of an
            // exception; only a missing file throws.
            Assert.Null(aapt.DumpBadging(new FileInfo(m_displays.NotApk)).Package.Name);
            Assert.Throws<FileNotFoundException>(() => aapt.DumpBadging(new FileInfo(m_displays.NotApk + ".gone")));
        }

        /// <summary>
        /// Each row gives the job, whether Lobby is selected, the load path ("apk" is the v1 APK,
        /// "gone" a path that does not exist, "" none), and the expected message, or null when the
        /// check passes. Uninstall passes with no file.
        /// </summary>
        [Theory]
        [InlineData("Install", false, "apk", "No 1Droid Screens selected for Install. Select an IP first")]
        [InlineData("Install", true, "", "Np APK file selected. Select a file first.")]
        [InlineData("Upgrade", true, "gone", "APK file doesn't exist. Select a valid file first")]
        [InlineData("Uninstall", true, "", null)]
        [InlineData("Install", true, "apk", null)]
        public void CheckConditions_WantsSelectedDisplays_AndAnApkExceptToUninstall(string action, bool selected, string apk, string message)
        {
            using (var host = selected ? new InstallerHost(Lobby) : new InstallerHost())
            {
                string file = apk == "apk" ? m_displays.ApkV1 : apk == "gone" ? m_displays.ApkV1 + ".gone" : "";
                host.Get<TextBox>("textBoxLoadPath").Text = file;
                // checkConditions returns true exactly when no message is expected, and the output
                // is then empty.
                Assert.Equal(message == null, host.Installer.checkConditions(action));
                Assert.Equal(message ?? "", host.Output.Trim());
            }
        }
    }
}
