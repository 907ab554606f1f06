/*
 * A scanner dialog probes hosts .1 to .254 of the local IPv4 address's subnet on a
 * BackgroundWorker, using port 1957. For each host that answers, it logs the address and starts a
 * screen-discovery refresh for it on a separate task. Progress goes to a progress bar, and
 * coloured status lines are posted to a rich text box on the UI thread. The Start button pulses
 * until it is clicked. When the worker finishes, the Cancel button becomes a Done button that
 * closes the form.
 */
#undef COMMUNICATIONLOGGING
#define RECONPAUSE
#define TIMERENHANCED
#define VNCVIEWER
#define VNCLOG
#define NEWPACKAGE
#define SCALINGWARNING
#define TRANSFERDELAY
#define TESTPROCESSOR

using System;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

using NetUtils;
using LibComms;
using static LibComms.Comms;
using LibCommon;
using Logging;
using LibUtils;



namespace BBServer
{
    public partial class DiscoveryRunner : System.Windows.Forms.Form
    {
         private int progressStart = 10;

        /// <summary>
        /// Runs the subnet scan off the UI thread so the form stays responsive.
        /// </summary>
        private BackgroundWorker m_oWorker;
        private IPAddress m_LocalIPAddress;
        private List<DisplayDescriptor> m_screens;
        private bool m_canRun;

        public DiscoveryRunner(Control parent)
        {
            Location = new Point(parent.Location.X + 8, parent.Location.Y + 36);
            InitializeComponent();
            Theme.CustomiseForm(this);
            // The local address is the basis for the scanned subnet; only its last octet is
            // replaced during the scan.
            m_LocalIPAddress = ProcUtil.LocalIPAddress();
            string subnet = m_LocalIPAddress.ToString();
            m_oWorker = new BackgroundWorker();
            m_oWorker.DoWork += new DoWorkEventHandler(m_oWorker_DoWork);
            m_oWorker.ProgressChanged += new ProgressChangedEventHandler(m_oWorker_ProgressChanged);
            m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_oWorker_RunWorkerCompleted);
            // Both flags are required: ReportProgress throws unless progress reporting is enabled,
            // and CancelAsync throws unless cancellation is supported.
            m_oWorker.WorkerReportsProgress = true;
            m_oWorker.WorkerSupportsCancellation = true;
        }
       
        private void FormRunner_Shown(object sender, EventArgs e)
		{
            Text = "Screen Discovery Scanner";
            buttonStart.Text  = "Start Scan";
            timerPulse.Start();
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Disabling Start keeps RunWorkerAsync from being called again while the worker is
            // busy, which would throw.
            timerPulse.Stop();
            buttonStart.BackColor = SystemColors.ButtonFace;
            buttonCancel.Enabled = true;
            buttonStart.Enabled = false;
            ClearStatus();
            // Start the asynchronous operation.
            UpdateStatus("Start scanning of the local network", Color.Red);
            m_oWorker.RunWorkerAsync();
        }

        /// <summary>
        /// This event handler deals with the results of the background operation.
        /// </summary>
        private void m_oWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is true only when DoWork set e.Cancel after seeing a pending cancellation.
            if (e.Cancelled == true)
            {
                UpdateStatus("Task Cancelled.", Color.Red);
            }
            else if (e.Error != null)
            {
                UpdateStatus("Error while performing operation.", Color.Red);
            }
            else
            {
                UpdateStatus("Task Completed...", Color.Green);
             
            }
            // Cancel is turned into Done; its extra Click handler is attached here, after
            // completion.
            buttonCancel.ImageKey = "16OKDark.png";
            buttonCancel.Text = "   Done";
            Text = "";
            buttonCancel.BringToFront();
            buttonCancel.Enabled = true;
            Text = "";
            buttonCancel.Click += new EventHandler(btnDone_Click);
            m_oWorker.CancelAsync();
        }
        /// <summary>
        /// This event handler updates the progress bar.
        /// </summary>
        private void m_oWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Always gets a value in 0 to 100 from DoWork, which fits the progress bar's default
            // range.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// This event handler is where the actual,
        /// potentially time-consuming work is done.
        /// </summary>
        private void m_oWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            m_oWorker.ReportProgress(1);

            string subnet = m_LocalIPAddress.ToString();

            int nextDot = subnet.LastIndexOf('.');
            subnet = subnet.Substring(0, nextDot);
            // Only host numbers 1 to 254 are probed, which skips .0 and .255.
            for (int i = 1; i <= 254; i++)
            {
                if (m_oWorker.CancellationPending)
                    break;
                // Integer division maps hosts to percentages, for example i = 127 gives 50 and i =
                // 254 gives 100.
                m_oWorker.ReportProgress(i * 100 / 254);
                // Any exception is swallowed per host, so one failing address does not end the
                // scan.
                PingUtilHost pingSender = null;
                try
                {
                    IPAddress ipaddress =  IPAddress.Parse(subnet + "." + i.ToString());
                    pingSender = new PingUtilHost(ipaddress, 50, 1957);
                    if (pingSender.PortPing())
                    {
                        UpdateStatus("Found active branerix device at: " + ipaddress.ToString(), Color.Green);
                        // The refresh is not awaited, so the scan continues at once; each
                        // iteration captures its own ipaddress local.
                        Task.Factory.StartNew(() => { LibComms.Comms.CommsScreenDiscoveryService.RefreshScreen(ipaddress); });
                    }
                }
                catch (Exception e1)
                {
                }
            }
            m_oWorker.ReportProgress(100);

            // The cancellation is recorded in e.Cancel so RunWorkerCompleted reports it, and the
            // bar is reset to 0.
            if (m_oWorker.CancellationPending)
            {
                e.Cancel = true;
                m_oWorker.ReportProgress(0);
                return;
            }
        }

        /// <summary>
        /// This event handler cancels the backgroundworker.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            buttonCancel.Text = "...WAIT !";
            try
            {
                // CancelAsync only requests a stop; the worker notices it at its next
                // CancellationPending check.
                if (m_oWorker.IsBusy)
                {
                    m_oWorker.CancelAsync();
                    buttonCancel.Enabled = false;
                }
            }
            catch (Exception ex) {
                Logger.Instance.LogError("Exception on Cancelling Operation: " + ex.Message);
            }
            Close();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        void btnDone_Click(object sender, System.EventArgs e)
        {
            try
            {
                buttonCancel.Enabled = false;
                // A busy worker at this point means the scan is still running, so it is asked to
                // stop before closing.
                if (m_oWorker.IsBusy)
                {
                    m_oWorker.CancelAsync();
                    UpdateStatus("------------ Operation aborted by user. ------------", Color.Red);
                }
            }
            catch (Exception ex){
                Logger.Instance.LogError("Exception on Aborting Operation: " + ex.Message);
            }
            Close();
        }
        
        public void UpdateStatus(string data, System.Drawing.Color color)
        {
            // Called from the worker thread, so the append is posted to the UI thread with
            // BeginInvoke, which does not block the scan.
            Execute(() =>
            {

                try
                {
                    lock (this)
                    {
                        // Moving the caret to the end first makes the colour apply only to the
                        // newly appended line.
                        richTextBoxOutStream.Select(this.richTextBoxOutStream.TextLength, 0);
                        richTextBoxOutStream.SelectionColor = color;
                        richTextBoxOutStream.AppendText(data);
                        richTextBoxOutStream.AppendText(Environment.NewLine);
                    }
                }
                catch (Exception) { }
            });
        }
        public void ClearStatus()
        {
           Execute(() =>
            {
                try
                {
                    lock (this){
                        richTextBoxOutStream.Clear();}
                }
                catch (Exception) { }
            });
        }
        /// <summary>
        /// BeginInvoke queues the action on the form's thread and returns at once; it throws if the
        /// window handle is missing, and that is swallowed here.
        /// </summary>
        public void Execute(Action action)
        {
            try
            {
                BeginInvoke(action, null);
            }
            catch (Exception) { }
        }

        private void timerPulse_Tick(object sender, EventArgs e)
        {
            Color nextColor;

            // The colour alternates on each tick between LightCyan and PaleTurquoise; any other
            // colour, such as ButtonFace after Start, goes to LightCyan next.
            if (buttonStart.BackColor == Color.LightCyan)
            {
                nextColor = Color.PaleTurquoise;
            }
            else
            {
                nextColor = Color.LightCyan;
            }

            MethodInvoker action = delegate { buttonStart.BackColor = nextColor; };
            try
            {
                Invoke(action);
            }
            catch (Exception) { }
        }
    }
}
