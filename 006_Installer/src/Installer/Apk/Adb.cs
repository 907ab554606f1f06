namespace Installer.Apk
{
    /// <summary>The Android Debug Bridge ("adb", from Debian's adb package).</summary>
    public static class Adb
    {
        /// <summary>Stops the adb server (it holds the displays' connections); returns what adb said.</summary>
        public static string KillServer()
        {
            // Trim drops the trailing newline, so a silent adb gives an empty string.
            return Command.RunProcessReturnOutput("adb", "kill-server").Trim();
        }
    }
}
