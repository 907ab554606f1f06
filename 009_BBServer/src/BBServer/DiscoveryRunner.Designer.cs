namespace BBServer
{
    partial class DiscoveryRunner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageList;
        public System.Windows.Forms.RichTextBox richTextBoxOutStream;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Timer timerPulse;
        private System.Windows.Forms.ToolTip toolTip;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscoveryRunner));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.richTextBoxOutStream = new System.Windows.Forms.RichTextBox();
            this.buttonStart = new System.Windows.Forms.Button();
            this.timerPulse = new System.Windows.Forms.Timer(this.components);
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
            this.buttonCancel.Location = new System.Drawing.Point(227, 189);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 25);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "  Cancel";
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
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonStart.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStart.ImageKey = "16OKDark.png";
            this.buttonStart.ImageList = this.imageList;
            this.buttonStart.Location = new System.Drawing.Point(118, 189);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(94, 25);
            this.buttonStart.TabIndex = 172;
            this.buttonStart.Text = "Hard Start";
            this.buttonStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonStart, "Start the set of actions");
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // timerPulse
            // 
            this.timerPulse.Interval = 500;
            this.timerPulse.Tick += new System.EventHandler(this.timerPulse_Tick);
            // 
            // DiscoveryRunner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 223);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.richTextBoxOutStream);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HardRunner";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Action Runner";
            this.Shown += new System.EventHandler(this.FormRunner_Shown);
            this.ResumeLayout(false);

        }
    }
}
