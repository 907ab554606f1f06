/*
 * Constructing the form wires a BackgroundWorker to it, and showing the form disables the
 * installer's UI and starts the worker. The loop runs off the UI thread and hands each display's
 * index and address to ReportProgress. That handler then updates the label and bar on the UI
 * thread. Completion, whether normal, stopped or failed, re-enables the installer's UI and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LibCommon;
using LibComms;

namespace Installer
{
    /// <summary>
    /// Runs an action of the Installer ("Install", "Upgrade", "Uninstall") on the selected displays, one after the
    /// other: "adb connect" to the display, then the action's script (settings Script*Path) with the display's
    /// address and the APK (or, to uninstall, the package name). The output goes to the Installer's output box.
    /// Closes when done; Stop ends the running process and skips the displays left.
    /// </summary>
    public class FormRunner : Form
    {
        private readonly ControlInstaller m_installer;
        private readonly string m_action;
        private readonly List<DisplayDescriptor> m_screens;
        private BackgroundWorker m_worker;

        #region Windows Form designer generated code
        private void InitializeComponent()
        {
            labelStatus = new System.Windows.Forms.Label();
            progressBar = new System.Windows.Forms.ProgressBar();
            buttonStop = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // labelStatus
            // 
            labelStatus.ForeColor = System.Drawing.Color.MidnightBlue;
            labelStatus.Location = new System.Drawing.Point(12, 12);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(336, 18);
            labelStatus.TabIndex = 0;
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(12, 36);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(336, 18);
            progressBar.TabIndex = 1;
            // 
            // buttonStop
            // 
            buttonStop.BackColor = System.Drawing.Color.Azure;
            buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonStop.Location = new System.Drawing.Point(273, 62);
            buttonStop.Name = "buttonStop";
            buttonStop.Size = new System.Drawing.Size(75, 25);
            buttonStop.TabIndex = 2;
            buttonStop.Text = "Stop";
            buttonStop.UseVisualStyleBackColor = false;
            buttonStop.Click += new System.EventHandler(buttonStop_Click);
            // 
            // FormRunner
            // 
            ClientSize = new System.Drawing.Size(360, 96);
            ControlBox = false;
            Controls.Add(labelStatus);
            Controls.Add(progressBar);
            Controls.Add(buttonStop);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "FormRunner";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Shown += new System.EventHandler(FormRunner_Shown);
            ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button buttonStop;

        public FormRunner(ControlInstaller installer, string action)
        {
            InitializeComponent();
            Theme.CustomiseForm(this);
            m_installer = installer;
            m_action = action;
            m_screens = installer.GetScreens();
            Text = action;
            // ProgressChanged receives the zero-based display index, not a percentage, so three
            // displays move the bar to 0, 1 and 2 and it never fills before the form closes.
            progressBar.Maximum = m_screens.Count;

            m_worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            m_worker.DoWork += worker_DoWork;
            m_worker.ProgressChanged += worker_ProgressChanged;
            m_worker.RunWorkerCompleted += worker_RunWorkerCompleted;
        }

        private void FormRunner_Shown(object sender, EventArgs e)
        {
            m_installer.setUIEnabled(false);
            m_worker.RunWorkerAsync();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            // Cancellation is checked before each display and again after the connect, so Stop
            // during a connect skips that display's script; an action matching no case runs only
            // the connect.
            for (int i = 0; i < m_screens.Count && !m_worker.CancellationPending; i++)
            {
                string ip = m_screens[i].Address.ToString();
                m_worker.ReportProgress(i, ip);

                m_installer.RunDefinedProcess(ip, "connect " + ip);
                if (m_worker.CancellationPending) { break; }
                switch (m_action)
                {
                    case "Install":
                        m_installer.RunDefinedProcess(ip, ip + " \"" + m_installer.InstallPath + "\"", settings.ScriptInstallPath);
                        break;
                    case "Upgrade":
                        m_installer.RunDefinedProcess(ip, ip + " \"" + m_installer.InstallPath + "\"", settings.ScriptUpgradePath);
                        break;
                    case "Uninstall":
                        m_installer.RunDefinedProcess(ip, ip + " \"" + settings.PackageName + "\"", settings.ScriptUninstallPath);
                        break;
                }
            }
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The index is shown 1-based: index 0 of 3 displays reads "(1 of 3)".
            labelStatus.Text = m_action + ": " + e.UserState + " (" + (e.ProgressPercentage + 1) + " of " + m_screens.Count + ")";
            progressBar.Value = e.ProgressPercentage;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Error is set when DoWork threw; the UI is re-enabled and the form closed either way.
            if (e.Error != null)
            {
                m_installer.m_uiSync.InstallerUpdateStatus(m_action + " failed: " + e.Error.Message, Color.Red);
            }
            m_installer.setUIEnabled(true);
            Close();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises the flag the loop checks, and StopProcess ends the running
            // process so the loop reaches that check; disabling the button blocks a second press.
            buttonStop.Enabled = false;
            m_worker.CancelAsync();
            m_installer.StopProcess();
        }
    }
}
