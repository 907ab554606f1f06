namespace Config
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using LibCommon;
    using LibComms;
    using static LibComms.Comms;
    using Logging;
    using NetUtils;
    using LibUtils;

    /// <summary>
    /// Scans the local network for devices answering on PingPort, one host at a time on a
    /// background worker, and logs each hit to the status box.
    /// </summary>
    public class DiscoveryRunner : Form
    {
        private readonly int PingPort = 1957;
        private readonly int progressStart = 10;
        private BackgroundWorker m_oWorker;
        private IPAddress m_LocalIPAddress;
        private List<DisplayDescriptor> m_screens;
        private bool m_canRun;

        public DiscoveryRunner(ControlConfig parent, int port, string title)
        {
            // A readonly field may still be assigned in the constructor, so the caller's port
            // replaces the 1957 initializer.
            this.PingPort = port;

            this.Location = new Point(parent.Location.X + 8, parent.Location.Y + 36);
            this.InitializeComponent();

            Theme.CustomiseForm(this);

            this.m_LocalIPAddress = ProcUtil.LocalIPAddress();
            this.m_LocalIPAddress.ToString();

            this.m_oWorker = new BackgroundWorker();
            this.m_oWorker.DoWork += this.m_oWorker_DoWork;
            this.m_oWorker.ProgressChanged += this.m_oWorker_ProgressChanged;
            this.m_oWorker.RunWorkerCompleted += this.m_oWorker_RunWorkerCompleted;
            // Both flags are required, because ReportProgress and CancelAsync throw
            // InvalidOperationException without them.
            this.m_oWorker.WorkerReportsProgress = true;
            this.m_oWorker.WorkerSupportsCancellation = true;

            this.Text = title;
        }

        private void FormRunner_Shown(object sender, EventArgs e)
        {
            this.buttonCancel.Enabled = true;
            this.ClearStatus();
            this.UpdateStatus("Start scanning of the local network", Color.Red);
            this.m_oWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Raised on the UI thread that started the worker, so controls are touched directly here.
        /// </summary>
        private void m_oWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                this.UpdateStatus("Task Cancelled.", Color.Red);
            }
            else
            if (e.Error != null)
            {
                this.UpdateStatus("Error while performing operation.", Color.Red);
            }
            else
            {
                this.UpdateStatus("Task Completed...", Color.Green);
            }

            this.buttonCancel.ImageKey = "16OKDark.png";
            this.buttonCancel.Text = "   Done";
            this.Text = string.Format("{0} - Scanning complete", this.PingPort);
            this.buttonCancel.BringToFront();
            this.buttonCancel.Enabled = true;
            this.Text = string.Format("{0} - Scanning complete", this.PingPort);
            // btnCancel_Click stays subscribed, so from here on a click runs btnCancel_Click first
            // and then btnDone_Click.
            this.buttonCancel.Click += this.btnDone_Click;
            this.m_oWorker.CancelAsync();
        }

        private void m_oWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var val = e.ProgressPercentage;
            // Every reported value lies between 0 and 100, the bar's default range. A value
            // outside Minimum..Maximum would throw.
            this.progressBar1.Value = e.ProgressPercentage;
        }

        private void m_oWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.m_oWorker.ReportProgress(1);

            var subnet = this.m_LocalIPAddress.ToString();
            subnet = subnet.Substring(0, subnet.LastIndexOf('.'));

            // Probes hosts .1 to .254 only, because .0 and .255 are the network and broadcast
            // addresses of a /24.
            for (int i = 1; i <= 254; i++)
            {
                // Cancellation is seen only between hosts, so a cancel waits for the current probe
                // to return.
                if (this.m_oWorker.CancellationPending)
                {
                    break;
                }

                // Integer division: i = 1 gives 0, i = 127 gives 50 and i = 254 gives 100.
                this.m_oWorker.ReportProgress(i * 100 / 254);
                // A failure for one host is dropped so the scan moves on to the next one.
                try
                {
                    var endpoint = IPAddress.Parse(subnet + "." + i.ToString());
                    var pingUtil = new PingUtilHost(endpoint, 50, this.PingPort);
                    var flag = pingUtil.PortPing();
                    if (flag)
                    {
                        this.UpdateStatus("Found active 1droid device at: " + endpoint.ToString(), Color.Green);
                        // The scan does not wait for the refresh, and exceptions from it are not
                        // observed here.
                        Task.Factory.StartNew(() => CommsScreenDiscoveryService.RefreshScreen(endpoint));

                    }
                }
                catch (Exception ex)
                {

                }
            }

            this.m_oWorker.ReportProgress(100);

            // e.Cancel has to be set inside DoWork for RunWorkerCompleted to see Cancelled.
            if (this.m_oWorker.CancellationPending)
            {
                e.Cancel = true;
                this.m_oWorker.ReportProgress(0);
                return;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.buttonCancel.Text = "...WAIT !";

            try
            {
                if (this.m_oWorker.IsBusy)
                {
                    this.m_oWorker.CancelAsync();
                    this.buttonCancel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogError("Exception on Cancelling Operation: " + ex.Message);
            }

            // Close does not wait for the worker. Status updates the worker posts afterwards are
            // dropped inside Execute.
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            try
            {
                this.buttonCancel.Enabled = false;

                if (this.m_oWorker.IsBusy)
                {
                    this.m_oWorker.CancelAsync();
                    this.UpdateStatus("------------ Operation aborted by user. ------------", Color.Red);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogError("Exception on Aborting Operation: " + ex.Message);
            }

            Close();
        }

        /// <summary>
        /// Callable from any thread. Moving the selection to the end and setting its colour before
        /// AppendText gives the new line that colour.
        /// </summary>
        public void UpdateStatus(string data, Color color)
        {
            this.Execute(() =>
                       {
                           try
                           {
                               lock (this)
                               {
                                   this.richTextBoxOutStream.Select(this.richTextBoxOutStream.TextLength, 0);
                                   this.richTextBoxOutStream.SelectionColor = color;
                                   this.richTextBoxOutStream.AppendText(data);
                                   this.richTextBoxOutStream.AppendText(Environment.NewLine);
                               }
                           }
                           catch (Exception e)
                           {
                           }
                       }
                       );
        }

        public void ClearStatus()
        {
            this.Execute(() =>
                       {
                           try
                           {
                               lock (this)
                               {
                                   this.richTextBoxOutStream.Clear();
                               }
                           }
                           catch (Exception e)
                           {
                           }
                       }
                       );
        }

        /// <summary>
        /// BeginInvoke queues the action and returns at once. It throws once the window handle is
        /// gone, for example after Close. That exception is swallowed, so late calls are lost
        /// rather than fatal.
        /// </summary>
        public void Execute(Action action)
        {
            try
            {
                this.BeginInvoke(action);
            }
            catch (Exception e)
            {
            }
        }

        #region NS

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.RichTextBox richTextBoxOutStream;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// The ImageKey strings used elsewhere ("16Cancel.png", "16OKDark.png") must match the key
        /// names given to imageList here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoveryRunner));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.richTextBoxOutStream = new System.Windows.Forms.RichTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.progressBar1.Location = new System.Drawing.Point(9, 166);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(421, 14);
            this.progressBar1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonCancel.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.ImageKey = "16Cancel.png";
            this.buttonCancel.ImageList = this.imageList;
            this.buttonCancel.Location = new System.Drawing.Point(172, 191);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "  Abort";
            this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonCancel, "Abort the current set of actions");
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "20-Stop.png");
            this.imageList.Images.SetKeyName(1, "20-Stopr.png");
            this.imageList.Images.SetKeyName(2, "16Cancel.png");
            this.imageList.Images.SetKeyName(3, "16OKDark.png");
            // 
            // richTextBoxOutStream
            // 
            this.richTextBoxOutStream.BackColor = System.Drawing.Color.Ivory;
            this.richTextBoxOutStream.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxOutStream.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxOutStream.ForeColor = System.Drawing.SystemColors.WindowText;
            this.richTextBoxOutStream.HideSelection = false;
            this.richTextBoxOutStream.Location = new System.Drawing.Point(9, 7);
            this.richTextBoxOutStream.Name = "richTextBoxOutStream";
            this.richTextBoxOutStream.Size = new System.Drawing.Size(420, 153);
            this.richTextBoxOutStream.TabIndex = 171;
            this.richTextBoxOutStream.Text = "";
            // 
            // DiscoveryRunner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 223);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.richTextBoxOutStream);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DiscoveryRunner";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Action Runner";
            this.Shown += new System.EventHandler(this.FormRunner_Shown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
