/*
 * Starts a tool with both output streams redirected, waits up to the timeout (30 s by default),
 * kills the tool if it is still running, and returns its stdout followed by its stderr.
 */
using System.Diagnostics;
using System.Threading.Tasks;

namespace Installer.Apk
{
    /// <summary>Runs one of the Android tools (aapt, adb) and hands back what it printed.</summary>
    internal static class Command
    {
        public const int DEFAULT_TIMEOUT = 30000;

        public static string RunProcessReturnOutput(string executable, string arguments, int timeoutMs = DEFAULT_TIMEOUT)
        {
            ProcessStartInfo info = new ProcessStartInfo(executable, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (Process process = Process.Start(info))
            {
                // Stderr is drained in the background while stdout is read, so a tool that fills
                // the stderr pipe does not block forever waiting for a reader.
                Task<string> error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                // The wait begins only once stdout has closed; a tool still running after
                // timeoutMs is killed, and whatever it printed is still returned.
                if (!process.WaitForExit(timeoutMs)) { process.Kill(); }
                return output + error.Result;
            }
        }
    }
}
