using System;
using System.Windows.Forms;
using Logging;
using LibUtils;


namespace Watcher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // Registered before anything else so that a failure in the single-instance check or
            // while building the form is still logged and ends the process.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(DomainExceptionHandler);

            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // Processes are first matched by name here. The loop below also compares the full
            // executable path, so a same-named program started from another folder does not count
            // as a second instance.
            System.Diagnostics.Process[] allProcesses = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
            try
            {
                foreach (System.Diagnostics.Process proc in allProcesses)
                {
                    // Reading MainModule can throw for processes this user cannot inspect. The
                    // first such exception ends the whole scan, and startup then continues as if
                    // no other instance was found.
                    if (proc.Id != currentProcess.Id && proc.MainModule.FileName == currentProcess.MainModule.FileName)
                    {
                        // found another instance of the process so make an attempt to bring it to focus
                        IntPtr windowHandle = proc.MainWindowHandle;
                        ProcUtil.SwitchToThisWindow(proc.MainWindowHandle, true);
                        // The new instance exits here without logging and without showing a form.
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // insufficient privilege to check process, ignore this check
            }

            Logger.Instance.LogError("braneRix Watch Dog starting up .........");

            using (FormMain mainForm = new FormMain())
            {
                // ShowDialog blocks until the form closes, so the exit log line marks the end of
                // the window's lifetime.
                mainForm.ShowDialog();
            }

            Logger.Instance.LogError("braneRix Watch Dog exitted .........");
        }

        /// <summary>
        /// Global exception handler for all exception that bubbles to the top of our threads and not handled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static void DomainExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception ex = (Exception)args.ExceptionObject;
            Logger.Instance.LogError("DomainExceptionHandler caught : " + ex.ToString());

            ThemedMessageBox.Show("braneRix Watch Dog has encounter a system problem and needs to shutdown.  We are sorry for the convenience, please restart your application.", "Application Exception", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Exits with code -1 once the user dismisses the box.
            Environment.Exit(-1);
        }
    }
}
