using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace TestSupport
{
    /// <summary>The display stand-ins of the test projects that run players (linked into each).</summary>
    internal static class PlayerProcesses
    {
        /// <summary>
        /// A display stand-in (Player.exe beside the tests) on that address: "NAME WIDTH HEIGHT REVISION", its files in
        /// folder, its bulletin-board areas ("AREA=x,y,w,h ..."). Returns once it says it is ready.
        /// </summary>
        public static Process Start(IPAddress address, string display, string folder, string areas = "")
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Player.exe");
            // The arguments are joined by spaces, so the display string and each area reach the
            // player as separate words.
            var info = new ProcessStartInfo("mono", string.Join(" ", exe, address, display, folder, areas))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process process = Process.Start(info);
            // Only the first output line is read. It is null if the player exits first, and then
            // its error output goes into the exception.
            string line = process.StandardOutput.ReadLine();
            if (line == null || !line.EndsWith("ready")) throw new InvalidOperationException("player did not start: " + process.StandardError.ReadToEnd());
            return process;
        }

        public static void Stop(IEnumerable<Process> players)
        {
            foreach (Process process in players)
            {
                // Each process must have exited before Dispose deletes the shared folder.
                process.Kill();
                process.WaitForExit();
            }
        }
    }
}
