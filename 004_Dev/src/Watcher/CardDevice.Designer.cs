namespace Watcher
{
    partial class CardDevice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CardDevice));
            this.imageListInfo = new System.Windows.Forms.ImageList(this.components);
            this.LabelScreenName = new FlatUI.FlatLabel();
            this.LabelIPAddress = new FlatUI.FlatLabel();
            this.LabelSerialNumber = new FlatUI.FlatLabel();
            this.LabelAPKVersion = new FlatUI.FlatLabel();
            this.flatGroupBox = new FlatUI.FlatGroupBox();
            this.buttonERR = new System.Windows.Forms.Button();
            this.buttonHDD = new System.Windows.Forms.Button();
            this.buttonMEM = new System.Windows.Forms.Button();
            this.buttonCPU = new System.Windows.Forms.Button();
            this.pictureBoxOnLine = new System.Windows.Forms.PictureBox();
            this.LabelRevision = new FlatUI.FlatLabel();
            this.flatLabel1 = new FlatUI.FlatLabel();
            this.flatLabel2 = new FlatUI.FlatLabel();
            this.flatLabel4 = new FlatUI.FlatLabel();
            this.flatLabel5 = new FlatUI.FlatLabel();
            this.flatLabel6 = new FlatUI.FlatLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.flatGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOnLine)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListInfo
            // 
            this.imageListInfo.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListInfo.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListInfo.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // LabelScreenName
            // 
            this.LabelScreenName.AutoSize = true;
            this.LabelScreenName.BackColor = System.Drawing.Color.Transparent;
            this.LabelScreenName.Font = new System.Drawing.Font("Source Sans Pro", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelScreenName.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelScreenName.Location = new System.Drawing.Point(105, 77);
            this.LabelScreenName.Name = "LabelScreenName";
            this.LabelScreenName.Size = new System.Drawing.Size(83, 15);
            this.LabelScreenName.TabIndex = 0;
            this.LabelScreenName.Text = "Screen Name";
            // 
            // LabelIPAddress
            // 
            this.LabelIPAddress.AutoSize = true;
            this.LabelIPAddress.BackColor = System.Drawing.Color.Transparent;
            this.LabelIPAddress.Font = new System.Drawing.Font("Source Sans Pro", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelIPAddress.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelIPAddress.Location = new System.Drawing.Point(105, 104);
            this.LabelIPAddress.Name = "LabelIPAddress";
            this.LabelIPAddress.Size = new System.Drawing.Size(65, 15);
            this.LabelIPAddress.TabIndex = 1;
            this.LabelIPAddress.Text = "IP Address";
            // 
            // LabelSerialNumber
            // 
            this.LabelSerialNumber.AutoSize = true;
            this.LabelSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.LabelSerialNumber.Font = new System.Drawing.Font("Source Sans Pro", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelSerialNumber.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelSerialNumber.Location = new System.Drawing.Point(105, 131);
            this.LabelSerialNumber.Name = "LabelSerialNumber";
            this.LabelSerialNumber.Size = new System.Drawing.Size(87, 15);
            this.LabelSerialNumber.TabIndex = 2;
            this.LabelSerialNumber.Text = "Serial Number";
            // 
            // LabelAPKVersion
            // 
            this.LabelAPKVersion.AutoSize = true;
            this.LabelAPKVersion.BackColor = System.Drawing.Color.Transparent;
            this.LabelAPKVersion.Font = new System.Drawing.Font("Source Sans Pro", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelAPKVersion.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelAPKVersion.Location = new System.Drawing.Point(105, 158);
            this.LabelAPKVersion.Name = "LabelAPKVersion";
            this.LabelAPKVersion.Size = new System.Drawing.Size(74, 15);
            this.LabelAPKVersion.TabIndex = 5;
            this.LabelAPKVersion.Text = "APK Version";
            // 
            // flatGroupBox
            // 
            this.flatGroupBox.BackColor = System.Drawing.Color.DimGray;
            this.flatGroupBox.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(70)))), ((int)(((byte)(73)))));
            this.flatGroupBox.Controls.Add(this.buttonERR);
            this.flatGroupBox.Controls.Add(this.buttonHDD);
            this.flatGroupBox.Controls.Add(this.buttonMEM);
            this.flatGroupBox.Controls.Add(this.buttonCPU);
            this.flatGroupBox.Controls.Add(this.pictureBoxOnLine);
            this.flatGroupBox.Controls.Add(this.LabelRevision);
            this.flatGroupBox.Controls.Add(this.flatLabel1);
            this.flatGroupBox.Controls.Add(this.flatLabel2);
            this.flatGroupBox.Controls.Add(this.flatLabel4);
            this.flatGroupBox.Controls.Add(this.flatLabel5);
            this.flatGroupBox.Controls.Add(this.flatLabel6);
            this.flatGroupBox.Controls.Add(this.LabelAPKVersion);
            this.flatGroupBox.Controls.Add(this.LabelSerialNumber);
            this.flatGroupBox.Controls.Add(this.LabelIPAddress);
            this.flatGroupBox.Controls.Add(this.LabelScreenName);
            this.flatGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatGroupBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.flatGroupBox.Location = new System.Drawing.Point(0, 0);
            this.flatGroupBox.Name = "flatGroupBox";
            this.flatGroupBox.ShowText = true;
            this.flatGroupBox.Size = new System.Drawing.Size(244, 224);
            this.flatGroupBox.TabIndex = 3;
            // 
            // buttonERR
            // 
            this.buttonERR.BackColor = System.Drawing.Color.Transparent;
            this.buttonERR.FlatAppearance.BorderSize = 0;
            this.buttonERR.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowText;
            this.buttonERR.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.buttonERR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonERR.Image = global::Watcher.Properties.Resources.errG;
            this.buttonERR.Location = new System.Drawing.Point(173, 21);
            this.buttonERR.Name = "buttonERR";
            this.buttonERR.Size = new System.Drawing.Size(46, 46);
            this.buttonERR.TabIndex = 18;
            this.buttonERR.Tag = "ERR_OK ";
            this.buttonERR.UseVisualStyleBackColor = false;
            this.buttonERR.Click += new System.EventHandler(this.pictureErr_Click);
            // 
            // buttonHDD
            // 
            this.buttonHDD.BackColor = System.Drawing.Color.Transparent;
            this.buttonHDD.FlatAppearance.BorderSize = 0;
            this.buttonHDD.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowText;
            this.buttonHDD.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.buttonHDD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHDD.Image = global::Watcher.Properties.Resources.sdcardG;
            this.buttonHDD.Location = new System.Drawing.Point(122, 21);
            this.buttonHDD.Name = "buttonHDD";
            this.buttonHDD.Size = new System.Drawing.Size(46, 46);
            this.buttonHDD.TabIndex = 17;
            this.buttonHDD.Tag = "HDD_OK";
            this.buttonHDD.UseVisualStyleBackColor = false;
            this.buttonHDD.Click += new System.EventHandler(this.buttonHDD_Click);
            // 
            // buttonMEM
            // 
            this.buttonMEM.BackColor = System.Drawing.Color.Transparent;
            this.buttonMEM.FlatAppearance.BorderSize = 0;
            this.buttonMEM.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowText;
            this.buttonMEM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.buttonMEM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMEM.Image = global::Watcher.Properties.Resources.memG;
            this.buttonMEM.Location = new System.Drawing.Point(71, 21);
            this.buttonMEM.Name = "buttonMEM";
            this.buttonMEM.Size = new System.Drawing.Size(46, 46);
            this.buttonMEM.TabIndex = 16;
            this.buttonMEM.Tag = "MEM_OK";
            this.buttonMEM.UseVisualStyleBackColor = false;
            this.buttonMEM.Click += new System.EventHandler(this.buttonMEM_Click);
            // 
            // buttonCPU
            // 
            this.buttonCPU.BackColor = System.Drawing.Color.Transparent;
            this.buttonCPU.FlatAppearance.BorderSize = 0;
            this.buttonCPU.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowText;
            this.buttonCPU.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.buttonCPU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCPU.Image = global::Watcher.Properties.Resources.cpuG;
            this.buttonCPU.Location = new System.Drawing.Point(20, 21);
            this.buttonCPU.Name = "buttonCPU";
            this.buttonCPU.Size = new System.Drawing.Size(46, 46);
            this.buttonCPU.TabIndex = 15;
            this.buttonCPU.Tag = "CPU_OK";
            this.buttonCPU.UseVisualStyleBackColor = false;
            this.buttonCPU.Click += new System.EventHandler(this.buttonCPU_Click);
            // 
            // pictureBoxOnLine
            // 
            this.pictureBoxOnLine.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxOnLine.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxOnLine.Image")));
            this.pictureBoxOnLine.Location = new System.Drawing.Point(187, 181);
            this.pictureBoxOnLine.Name = "pictureBoxOnLine";
            this.pictureBoxOnLine.Size = new System.Drawing.Size(46, 32);
            this.pictureBoxOnLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxOnLine.TabIndex = 14;
            this.pictureBoxOnLine.TabStop = false;
            this.pictureBoxOnLine.Tag = "LINEON";
            this.toolTip.SetToolTip(this.pictureBoxOnLine, "Special events tsatus.");
            // 
            // LabelRevision
            // 
            this.LabelRevision.AutoSize = true;
            this.LabelRevision.BackColor = System.Drawing.Color.Transparent;
            this.LabelRevision.Font = new System.Drawing.Font("Source Sans Pro", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelRevision.ForeColor = System.Drawing.SystemColors.Window;
            this.LabelRevision.Location = new System.Drawing.Point(105, 187);
            this.LabelRevision.Name = "LabelRevision";
            this.LabelRevision.Size = new System.Drawing.Size(54, 15);
            this.LabelRevision.TabIndex = 13;
            this.LabelRevision.Text = "Revision";
            // 
            // flatLabel1
            // 
            this.flatLabel1.AutoSize = true;
            this.flatLabel1.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel1.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel1.Location = new System.Drawing.Point(17, 160);
            this.flatLabel1.Name = "flatLabel1";
            this.flatLabel1.Size = new System.Drawing.Size(84, 14);
            this.flatLabel1.TabIndex = 10;
            this.flatLabel1.Text = "APK Version";
            // 
            // flatLabel2
            // 
            this.flatLabel2.AutoSize = true;
            this.flatLabel2.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel2.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel2.Location = new System.Drawing.Point(17, 187);
            this.flatLabel2.Name = "flatLabel2";
            this.flatLabel2.Size = new System.Drawing.Size(63, 14);
            this.flatLabel2.TabIndex = 9;
            this.flatLabel2.Text = "Revision";
            // 
            // flatLabel4
            // 
            this.flatLabel4.AutoSize = true;
            this.flatLabel4.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel4.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel4.Location = new System.Drawing.Point(17, 133);
            this.flatLabel4.Name = "flatLabel4";
            this.flatLabel4.Size = new System.Drawing.Size(49, 14);
            this.flatLabel4.TabIndex = 8;
            this.flatLabel4.Text = "Serial";
            // 
            // flatLabel5
            // 
            this.flatLabel5.AutoSize = true;
            this.flatLabel5.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel5.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel5.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel5.Location = new System.Drawing.Point(17, 106);
            this.flatLabel5.Name = "flatLabel5";
            this.flatLabel5.Size = new System.Drawing.Size(77, 14);
            this.flatLabel5.TabIndex = 7;
            this.flatLabel5.Text = "IP Address";
            // 
            // flatLabel6
            // 
            this.flatLabel6.AutoSize = true;
            this.flatLabel6.BackColor = System.Drawing.Color.Transparent;
            this.flatLabel6.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.flatLabel6.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel6.Location = new System.Drawing.Point(17, 79);
            this.flatLabel6.Name = "flatLabel6";
            this.flatLabel6.Size = new System.Drawing.Size(84, 14);
            this.flatLabel6.TabIndex = 6;
            this.flatLabel6.Text = "Screen Name";
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.SystemColors.GrayText;
            this.toolTip.ForeColor = System.Drawing.SystemColors.Info;
            // 
            // CardDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.flatGroupBox);
            this.Name = "CardDevice";
            this.Size = new System.Drawing.Size(244, 224);
            this.flatGroupBox.ResumeLayout(false);
            this.flatGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOnLine)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListInfo;
        private FlatUI.FlatLabel LabelScreenName;
        private FlatUI.FlatLabel LabelIPAddress;
        private FlatUI.FlatLabel LabelSerialNumber;
        private FlatUI.FlatLabel LabelAPKVersion;
        private FlatUI.FlatGroupBox flatGroupBox;
        private FlatUI.FlatLabel flatLabel1;
        private FlatUI.FlatLabel flatLabel2;
        private FlatUI.FlatLabel flatLabel4;
        private FlatUI.FlatLabel flatLabel5;
        private FlatUI.FlatLabel flatLabel6;
        private FlatUI.FlatLabel LabelRevision;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox pictureBoxOnLine;
        private System.Windows.Forms.Button buttonERR;
        private System.Windows.Forms.Button buttonHDD;
        private System.Windows.Forms.Button buttonMEM;
        private System.Windows.Forms.Button buttonCPU;
    }
}
