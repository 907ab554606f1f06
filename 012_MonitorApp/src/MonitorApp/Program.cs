using System;
using System.Windows.Forms;
using LibComms;
using MonitorApp.Properties;

namespace MonitorApp
{
    static class Program
    {
        /// <summary>MonitorApp.exe [X,Y]: the monitor's window, placed at X,Y when given (FormMain reads it).</summary>
        [STAThread]
        static void Main()
        {
            // the adapter chosen in FormSettings is this PC's address for the screens' logging
            if (Settings.Default.DefaultIP.Length > 0)
            {
                LoggingService.EnforceIpAddress(Settings.Default.DefaultIP);
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
