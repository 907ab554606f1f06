/*
 * Writes log lines for the running process. A single instance is created on first use, and it
 * names its file after the process under the local application data folder. Each level method
 * formats one timestamped line and appends it to that file. One lock guards both the instance
 * creation and every append, so lines written from different threads do not interleave. A write
 * that fails goes to Trace instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Logging
{
    /// <summary>
    /// The suite's log: timestamped lines appended to one file per program,
    /// %LOCALAPPDATA%\braneRix\Logs\&lt;program&gt;.log.
    /// </summary>
    public class Logger
    {
        private static Logger m_instance;
        private static readonly object m_lock = new object();

        public static Logger Instance
        {
            get
            {
                // The lock is taken on every get, so two threads asking at once still get the same
                // single instance.
                lock (m_lock)
                {
                    if (m_instance == null)
                    {
                        m_instance = new Logger();
                    }
                    return m_instance;
                }
            }
        }

        public string LogFilePath { get; private set; }

        private Logger()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "braneRix", "Logs");
            // The file is named after the process, so two copies of one program share a file, and
            // the lock only orders writes within this process.
            LogFilePath = Path.Combine(folder, Process.GetCurrentProcess().ProcessName + ".log");
        }

        public void LogDebug(string message) { Write("DEBUG", message); }
        public void LogInfo(string message) { Write("INFO", message); }
        public void LogError(string message) { Write("ERROR", message); }
        public void LogCritical(string message) { Write("CRITICAL", message); }

        private void Write(string level, string message)
        {
            // Each line is the local time to the millisecond, then the level, then the message,
            // separated by spaces.
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, level, message);
            lock (m_lock)
            {
                try
                {
                    // CreateDirectory does nothing when the folder already exists, and it remakes
                    // a log folder that was deleted.
                    Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
                    File.AppendAllText(LogFilePath, line + Environment.NewLine);
                }
                catch (Exception)
                {
                    // A denied folder or a locked file ends up here, so a logging failure never
                    // reaches the caller.
                    Trace.WriteLine(line);
                }
            }
        }
    }
}
