using System.Diagnostics;
using System.Text;

namespace LibUtils
{
    /// <summary>Starts programs as Win32 CreateProcess does: the program's (quoted) path and its command line.</summary>
    public static class NetProc
    {
        /// <summary>Starts the program; with wait, returns when it has ended. Mono runs a .NET program with itself.</summary>
        public static bool CreateProcess(string application, StringBuilder commandLine, bool wait)
        {
            using (Process process = Process.Start(new ProcessStartInfo(application.Trim('"'), commandLine.ToString()) { UseShellExecute = false }))
            {
                if (wait)
                {
                    process.WaitForExit();
                }
            }
            return true;
        }
    }
}
