using System.IO;
using System.Text.RegularExpressions;

namespace Installer.Apk
{
    /// <summary>The Android Asset Packaging Tool ("aapt", from Debian's aapt package): what an APK says about itself.</summary>
    public class AAPT
    {
        /// <summary>What "aapt dump badging" tells of an APK. The fields stay null when the file is no APK.</summary>
        public class Badging
        {
            public class PackageInfo
            {
                public string Name { get; internal set; }
                public string VersionCode { get; internal set; }
                public string VersionName { get; internal set; }
            }

            public PackageInfo Package { get; } = new PackageInfo();

            /// <summary>Reads the "package: name='...' versionCode='...' versionName='...'" line of aapt's output.</summary>
            public Badging(string dump)
            {
                // Only the first line starting with "package:" is read. Any later one is never
                // parsed, because the loop breaks after it.
                foreach (string line in dump.Split('\n'))
                {
                    if (!line.StartsWith("package:")) { continue; }
                    // Matches each key='value' pair, and a value may be empty. For example,
                    // "package: name='com.x' versionCode='12' versionName='1.2'" gives Name
                    // "com.x", VersionCode "12" and VersionName "1.2". Other keys are ignored.
                    foreach (Match m in Regex.Matches(line, @"(\w+)='([^']*)'"))
                    {
                        string value = m.Groups[2].Value;
                        switch (m.Groups[1].Value)
                        {
                            case "name": Package.Name = value; break;
                            case "versionCode": Package.VersionCode = value; break;
                            case "versionName": Package.VersionName = value; break;
                        }
                    }
                    break;
                }
            }
        }

        public Badging DumpBadging(FileInfo source)
        {
            // Fails here, before aapt runs, so a missing file is not taken for a non-APK with null
            // fields.
            if (!source.Exists) { throw new FileNotFoundException("No such APK: " + source.FullName, source.FullName); }
            // The path is quoted so spaces in it survive. The text parsed is stdout followed by
            // stderr.
            return new Badging(Command.RunProcessReturnOutput("aapt", "dump badging \"" + source.FullName + "\""));
        }
    }
}
