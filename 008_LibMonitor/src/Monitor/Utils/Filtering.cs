// Compiled in 008 as Monitor.Utils and in 012 (MonitorApp.csproj defines MONITORAPP) as MonitorApp.Utils.
using System;
using System.Drawing;
#if MONITORAPP
using MonitorApp.Properties;

namespace MonitorApp.Utils
#else
using Monitor.Properties;

namespace Monitor.Utils
#endif
{
    /// <summary>The colour of each log level in the monitor's view, kept in the user settings.</summary>
    public static class Filtering
    {
        // the level words as the lines carry them; LOCAL marks the monitor's own lines
        private static readonly string[] Levels = { "DEBUG", "INFO", "WARNING", "ERROR", "FATAL", "LOCAL" };

        /// <summary>The colour of a level, or of a whole line: that of the first level word in it.</summary>
        public static Color GetLogLevelColor(string line)
        {
            string level = null;
            int first = int.MaxValue;
            foreach (string word in Levels)
            {
                int at = line.IndexOf(word, StringComparison.Ordinal);
                if (at >= 0 && at < first)
                {
                    first = at;
                    level = word;
                }
            }
            switch (level)
            {
                case "INFO": return Settings.Default.InfoColor;
                case "WARNING": return Settings.Default.WarningColor;
                case "ERROR": return Settings.Default.ErrorColor;
                case "FATAL": return Settings.Default.FatalColor;
                case "LOCAL": return Color.Purple;
                default: return Settings.Default.DebugColor;
            }
        }

        public static void SetLogLevelColor(string level, Color color)
        {
            switch (level)
            {
                case "DEBUG": Settings.Default.DebugColor = color; break;
                case "INFO": Settings.Default.InfoColor = color; break;
                case "WARNING": Settings.Default.WarningColor = color; break;
                case "ERROR": Settings.Default.ErrorColor = color; break;
                case "FATAL": Settings.Default.FatalColor = color; break;
            }
        }
    }
}
