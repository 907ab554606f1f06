/*
 * Applies one start, stop or reboot action to each selected display by running adb.exe from the
 * program folder on a BackgroundWorker. For each display it runs adb connect to address:5555 and,
 * only if that succeeds, the action's command against that device, then reports percentage
 * progress. adb's stdout and stderr lines and the runner's own messages are appended in colour
 * through UpdateStatus, which marshals to the UI thread. Cancel asks the worker to stop between
 * displays, or closes the window when idle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LibComms;
using LibCommon;
using Logging;

namespace Controller.UI
{
    /// <summary>
    /// Hard Start, Hard Stop, Hard Reboot of the selected displays: what the 1Droid app can't do for itself (start when it
    /// is not running, stop or reboot when it hangs), done over adb (port 5555 of each display), one display after the other,
    /// with adb's output in the window. BBServer's DiscoveryRunner was made from this window.
    /// </summary>
    public class HardRunner : Form
    {
        private const int ADB_PORT = 5555;
        /// <summary>
        /// Each adb call gets up to 30 s before it is killed, so one silent display can hold the
        /// worker up to 30 s per call.
        /// </summary>
        private const int ADB_TIMEOUT_MS = 30000;

        /// <summary>
        /// The action name as passed in, such as "HardStart": AdbCommand switches on it, and the
        /// button and title insert a space after "Hard".
        /// </summary>
        private readonly string m_action;
        private readonly List<DisplayDescriptor> m_displays;
        private readonly BackgroundWorker m_oWorker;

        private ProgressBar progressBar1;
        private Button buttonCancel;
        private RichTextBox richTextBoxOutStream;
        private Button buttonStart;

        public HardRunner(MainUI mainUI, string action)
        {
            m_action = action;
            // Taken once here, so later selection changes don't alter the run.
            m_displays = mainUI.SelectedDisplays();
            InitializeComponent();
            Theme.CustomiseForm(this);
            m_oWorker = new BackgroundWorker() { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            m_oWorker.DoWork += m_oWorker_DoWork;
            // The worker is started from a UI click, so ProgressChanged runs on the UI thread and
            // the bar is set directly.
            m_oWorker.ProgressChanged += (s, e) => progressBar1.Value = e.ProgressPercentage;
            m_oWorker.RunWorkerCompleted += m_oWorker_RunWorkerCompleted;
        }

        private void InitializeComponent()
        {
            progressBar1 = new ProgressBar() { Location = new Point(9, 166), Size = new Size(421, 14), Name = "progressBar1" };
            richTextBoxOutStream = new RichTextBox() { BackColor = Color.Ivory, BorderStyle = BorderStyle.None, ReadOnly = true, Location = new Point(9, 7), Size = new Size(420, 153), Name = "richTextBoxOutStream" };
            buttonStart = new Button() { Text = m_action.Replace("Hard", "Hard "), Location = new Point(118, 189), Size = new Size(94, 25), Name = "buttonStart" };
            buttonCancel = new Button() { Text = "Cancel", Location = new Point(227, 189), Size = new Size(94, 25), Name = "buttonCancel" };
            buttonStart.Click += buttonStart_Click;
            buttonCancel.Click += btnCancel_Click;
            Shown += HardRunner_Shown;
            Controls.AddRange(new Control[] { buttonStart, progressBar1, richTextBoxOutStream, buttonCancel });
            ClientSize = new Size(437, 223);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "HardRunner";
            Text = "Action Runner";
        }

        private void HardRunner_Shown(object sender, EventArgs e)
        {
            Text = m_action.Replace("Hard", "Hard ") + " - " + m_displays.Count + " display(s)";
            foreach (DisplayDescriptor display in m_displays)
            {
                UpdateStatus(display.Name + " " + display.Address, Color.Black);
            }
            if (m_displays.Count == 0)
            {
                UpdateStatus("No displays selected. Select the displays in the list first.", Color.Red);
                buttonStart.Enabled = false;
            }
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            buttonStart.Enabled = false;
            richTextBoxOutStream.Clear();
            // Nothing re-enables buttonStart, so each window runs the action once.
            m_oWorker.RunWorkerAsync();
        }

        private void m_oWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked only between displays; an adb call in progress runs until it
            // exits or times out.
            for (int i = 0; i < m_displays.Count && !m_oWorker.CancellationPending; i++)
            {
                string device = m_displays[i].Address + ":" + ADB_PORT;
                UpdateStatus("-- " + m_action + " " + m_displays[i].Name + " (" + device + ") --", Color.Blue);
                // A failed connect skips the action for that display, and the loop goes on.
                if (RunAdb("connect " + device))
                {
                    RunAdb("-s " + device + " " + AdbCommand(m_action));
                }
                // This is an integer percentage; 3 displays give 33, 66, 100.
                m_oWorker.ReportProgress((i + 1) * 100 / m_displays.Count);
            }
            // If cancel was requested after the last display, the run still reports as cancelled.
            e.Cancel = m_oWorker.CancellationPending;
        }

        /// <summary>The adb command of an action: start the 1Droid app (the APK last loaded in the Installer), stop it, or reboot the display.</summary>
        public static string AdbCommand(string action)
        {
            // The package comes from the Installer's settings each time this is called.
            string package = Installer.Properties.Settings.Default.PackageName;
            switch (action)
            {
                case "HardStart":
                    // monkey with one event in the launcher category starts the package's launcher
                    // activity.
                    return "shell monkey -p " + package + " -c android.intent.category.LAUNCHER 1";
                case "HardStop":
                    return "shell am force-stop " + package;
                // Any other name, including an unknown one, falls through to reboot.
                default:
                    return "reboot";
            }
        }

        // adb.exe from the program's folder, as the Installer starts it; its output shown line by line (adb's own notes, as
        // "daemon started", come on stderr: red), false when it failed
        private bool RunAdb(string arguments)
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(directory, "adb.exe"), arguments)
            {
                WorkingDirectory = directory,
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            try
            {
                using (Process process = new Process() { StartInfo = info })
                {
                    // Set from both handlers, which run on reader threads; |= only ever sets it.
                    bool failed = false;
                    process.OutputDataReceived += (s, e) =>
                    {
                        if (e.Data == null) return;
                        // A line containing "unable", "failed" or "rror" (matching Error and
                        // error) makes the call fail even when adb exits with 0.
                        failed |= e.Data.Contains("unable") || e.Data.Contains("failed") || e.Data.Contains("rror");
                        UpdateStatus(e.Data, Color.Black);
                    };
                    process.ErrorDataReceived += (s, e) =>
                    {
                        if (e.Data == null) return;
                        failed |= e.Data.Contains("unable") || e.Data.Contains("failed") || e.Data.Contains("rror");
                        UpdateStatus(e.Data, Color.Red);
                    };
                    process.Start();
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    // On timeout the process is killed and the call counts as failed.
                    if (!process.WaitForExit(ADB_TIMEOUT_MS))
                    {
                        process.Kill();
                        UpdateStatus("adb " + arguments + ": no answer.", Color.Red);
                        return false;
                    }
                    // The wait without a timeout lets the redirected streams finish delivering
                    // lines to the handlers before failed and ExitCode are read.
                    process.WaitForExit();
                    return !failed && process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                UpdateStatus("adb " + arguments + ": " + ex.Message, Color.Red);
                // For example, when adb.exe is missing, Start throws; the message is shown and
                // logged, and false is returned.
                Logger.Instance.LogError("HardRunner: adb " + arguments + ": " + ex.Message);
                return false;
            }
        }

        private void m_oWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                UpdateStatus("Task Cancelled.", Color.Red);
            }
            else if (e.Error != null)
            {
                UpdateStatus("Error while performing operation: " + e.Error.Message, Color.Red);
            }
            else
            {
                UpdateStatus("Task Completed...", Color.Green);
            }
            // From here on, with the worker idle, this button closes the window.
            buttonCancel.Text = "Done";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // While running, a click only requests cancellation, and the window stays open until a
            // later click.
            if (m_oWorker.IsBusy)
            {
                m_oWorker.CancelAsync();
                UpdateStatus("------------ Operation aborted by user. ------------", Color.Red);
                return;
            }
            Close();
        }

        public void UpdateStatus(string data, Color color)
        {
            Action append = () =>
            {
                // An empty selection at the end makes SelectionColor apply to the appended text.
                richTextBoxOutStream.Select(richTextBoxOutStream.TextLength, 0);
                richTextBoxOutStream.SelectionColor = color;
                richTextBoxOutStream.AppendText(data + Environment.NewLine);
            };
            try
            {
                // Called from the worker, from adb's reader threads and from the UI thread; lines
                // posted after the form is gone are dropped by the catch.
                if (InvokeRequired)
                {
                    BeginInvoke(append);
                }
                else
                {
                    append();
                }
            }
            catch (Exception) { }
        }
    }
}
