namespace BBServer
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuLoadMedia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.pictureBoxArea = new System.Windows.Forms.Panel();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.BBName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxUploadOnChange = new System.Windows.Forms.CheckBox();
            this.labelCurrentSize = new System.Windows.Forms.Label();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.labelSize = new System.Windows.Forms.Label();
            this.comboBoxIPAddress = new System.Windows.Forms.ComboBox();
            this.contextMenuHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonScan = new System.Windows.Forms.Button();
            this.buttonSelectMedia = new System.Windows.Forms.Button();
            this.buttonClearScreen = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.MenuItemArea = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuLoadMedia.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.contextMenuHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "task.exe";
            this.openFileDialog.Title = "Select task application";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "20-Upload.png");
            this.imageList.Images.SetKeyName(1, "24-video.png");
            this.imageList.Images.SetKeyName(2, "16List.png");
            this.imageList.Images.SetKeyName(3, "20-free-38.png");
            this.imageList.Images.SetKeyName(4, "20remove.png");
            this.imageList.Images.SetKeyName(5, "20help.png");
            // 
            // contextMenuLoadMedia
            // 
            this.contextMenuLoadMedia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemArea,
            this.MenuItemScreen,
            this.MenuItemImage,
            this.MenuItemVideo,
            this.pDFToolStripMenuItem,
            this.textToolStripMenuItem});
            this.contextMenuLoadMedia.Name = "contextMenuSettings";
            this.contextMenuLoadMedia.Size = new System.Drawing.Size(110, 136);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabelInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 522);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(669, 22);
            this.statusStrip.TabIndex = 189;
            this.statusStrip.Text = "statusStrip1";
            // 
            // ToolStripStatusLabelInfo
            // 
            this.ToolStripStatusLabelInfo.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ToolStripStatusLabelInfo.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.ToolStripStatusLabelInfo.Name = "ToolStripStatusLabelInfo";
            this.ToolStripStatusLabelInfo.Size = new System.Drawing.Size(52, 17);
            this.ToolStripStatusLabelInfo.Text = "File Info:";
            // 
            // pictureBoxArea
            // 
            this.pictureBoxArea.AllowDrop = true;
            this.pictureBoxArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxArea.BackColor = System.Drawing.Color.Ivory;
            this.pictureBoxArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxArea.Location = new System.Drawing.Point(15, 66);
            this.pictureBoxArea.Name = "pictureBoxArea";
            this.pictureBoxArea.Size = new System.Drawing.Size(640, 454);
            this.pictureBoxArea.TabIndex = 192;
            this.pictureBoxArea.SizeChanged += new System.EventHandler(this.pictureBoxArea_SizeChanged);
            this.pictureBoxArea.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxArea_DragDrop);
            this.pictureBoxArea.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxArea_DragEnter);
            this.pictureBoxArea.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureBoxArea_DragOver);
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Deleted);
            // 
            // BBName
            // 
            this.BBName.AutoSize = true;
            this.BBName.Location = new System.Drawing.Point(248, 43);
            this.BBName.Name = "BBName";
            this.BBName.Size = new System.Drawing.Size(49, 13);
            this.BBName.TabIndex = 194;
            this.BBName.Text = "BBName";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(248, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 194;
            this.label1.Text = "IPAddress";
            // 
            // checkBoxUploadOnChange
            // 
            this.checkBoxUploadOnChange.AutoSize = true;
            this.checkBoxUploadOnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxUploadOnChange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxUploadOnChange.Location = new System.Drawing.Point(132, 43);
            this.checkBoxUploadOnChange.Name = "checkBoxUploadOnChange";
            this.checkBoxUploadOnChange.Size = new System.Drawing.Size(114, 17);
            this.checkBoxUploadOnChange.TabIndex = 195;
            this.checkBoxUploadOnChange.Text = "Upload On Change";
            this.checkBoxUploadOnChange.UseVisualStyleBackColor = true;
            // 
            // labelCurrentSize
            // 
            this.labelCurrentSize.AutoSize = true;
            this.labelCurrentSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelCurrentSize.Location = new System.Drawing.Point(14, 45);
            this.labelCurrentSize.Name = "labelCurrentSize";
            this.labelCurrentSize.Size = new System.Drawing.Size(108, 13);
            this.labelCurrentSize.TabIndex = 194;
            this.labelCurrentSize.Text = "View Size: 695 X 370";
            // 
            // comboBoxName
            // 
            this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(305, 39);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(100, 21);
            this.comboBoxName.TabIndex = 196;
            this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(418, 43);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(10, 13);
            this.labelLocation.TabIndex = 197;
            this.labelLocation.Text = ".";
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(468, 43);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(10, 13);
            this.labelSize.TabIndex = 198;
            this.labelSize.Text = ".";
            // 
            // comboBoxIPAddress
            // 
            this.comboBoxIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIPAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxIPAddress.FormattingEnabled = true;
            this.comboBoxIPAddress.Location = new System.Drawing.Point(305, 9);
            this.comboBoxIPAddress.Name = "comboBoxIPAddress";
            this.comboBoxIPAddress.Size = new System.Drawing.Size(100, 21);
            this.comboBoxIPAddress.TabIndex = 196;
            this.comboBoxIPAddress.SelectedIndexChanged += new System.EventHandler(this.comboBoxIPAddress_SelectedIndexChanged);
            // 
            // contextMenuHelp
            // 
            this.contextMenuHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpIndexToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.contextMenuHelp.Name = "contextMenuHelp";
            this.contextMenuHelp.Size = new System.Drawing.Size(132, 70);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.Color.Azure;
            this.buttonHelp.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonHelp.ImageKey = "20help.png";
            this.buttonHelp.ImageList = this.imageList;
            this.buttonHelp.Location = new System.Drawing.Point(551, 35);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(104, 28);
            this.buttonHelp.TabIndex = 200;
            this.buttonHelp.Text = "   Help";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonScan
            // 
            this.buttonScan.BackColor = System.Drawing.Color.Azure;
            this.buttonScan.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonScan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonScan.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonScan.ImageKey = "20-free-38.png";
            this.buttonScan.ImageList = this.imageList;
            this.buttonScan.Location = new System.Drawing.Point(418, 5);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(104, 28);
            this.buttonScan.TabIndex = 199;
            this.buttonScan.Text = "SCAN";
            this.buttonScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonScan, "Refresh the status of all displays.");
            this.buttonScan.UseVisualStyleBackColor = false;
            this.buttonScan.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonSelectMedia
            // 
            this.buttonSelectMedia.BackColor = System.Drawing.Color.Azure;
            this.buttonSelectMedia.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonSelectMedia.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonSelectMedia.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonSelectMedia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectMedia.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonSelectMedia.ImageKey = "24-video.png";
            this.buttonSelectMedia.ImageList = this.imageList;
            this.buttonSelectMedia.Location = new System.Drawing.Point(17, 6);
            this.buttonSelectMedia.Name = "buttonSelectMedia";
            this.buttonSelectMedia.Size = new System.Drawing.Size(104, 27);
            this.buttonSelectMedia.TabIndex = 183;
            this.buttonSelectMedia.Text = " Select Media";
            this.buttonSelectMedia.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSelectMedia.UseVisualStyleBackColor = false;
            this.buttonSelectMedia.Click += new System.EventHandler(this.buttonLoadMedia_Click);
            // 
            // buttonClearScreen
            // 
            this.buttonClearScreen.BackColor = System.Drawing.Color.Azure;
            this.buttonClearScreen.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonClearScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonClearScreen.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonClearScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClearScreen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonClearScreen.ImageKey = "20remove.png";
            this.buttonClearScreen.ImageList = this.imageList;
            this.buttonClearScreen.Location = new System.Drawing.Point(551, 5);
            this.buttonClearScreen.Name = "buttonClearScreen";
            this.buttonClearScreen.Size = new System.Drawing.Size(104, 27);
            this.buttonClearScreen.TabIndex = 183;
            this.buttonClearScreen.Text = " Clear Item";
            this.buttonClearScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClearScreen.UseVisualStyleBackColor = false;
            this.buttonClearScreen.Click += new System.EventHandler(this.buttonClearScreen_Click);
            // 
            // buttonUpload
            // 
            this.buttonUpload.BackColor = System.Drawing.Color.Azure;
            this.buttonUpload.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonUpload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonUpload.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpload.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonUpload.ImageKey = "20-Upload.png";
            this.buttonUpload.ImageList = this.imageList;
            this.buttonUpload.Location = new System.Drawing.Point(132, 5);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(104, 27);
            this.buttonUpload.TabIndex = 183;
            this.buttonUpload.Text = "Upload Now";
            this.buttonUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonUpload.UseVisualStyleBackColor = false;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // MenuItemArea
            // 
            this.MenuItemArea.CheckOnClick = true;
            this.MenuItemArea.Image = global::BBServer.Properties.Resources._16selection;
            this.MenuItemArea.Name = "MenuItemArea";
            this.MenuItemArea.Size = new System.Drawing.Size(109, 22);
            this.MenuItemArea.Text = "Area";
            this.MenuItemArea.Click += new System.EventHandler(this.MenuItemArea_Click);
            // 
            // MenuItemScreen
            // 
            this.MenuItemScreen.CheckOnClick = true;
            this.MenuItemScreen.Image = global::BBServer.Properties.Resources._16screen;
            this.MenuItemScreen.Name = "MenuItemScreen";
            this.MenuItemScreen.Size = new System.Drawing.Size(109, 22);
            this.MenuItemScreen.Text = "Screen";
            this.MenuItemScreen.Click += new System.EventHandler(this.MenuItemScreen_Click);
            // 
            // MenuItemImage
            // 
            this.MenuItemImage.Image = global::BBServer.Properties.Resources._16image;
            this.MenuItemImage.Name = "MenuItemImage";
            this.MenuItemImage.Size = new System.Drawing.Size(109, 22);
            this.MenuItemImage.Text = "Image";
            this.MenuItemImage.Click += new System.EventHandler(this.MenuItemImage_Click);
            // 
            // MenuItemVideo
            // 
            this.MenuItemVideo.Image = global::BBServer.Properties.Resources._16video;
            this.MenuItemVideo.Name = "MenuItemVideo";
            this.MenuItemVideo.Size = new System.Drawing.Size(109, 22);
            this.MenuItemVideo.Text = "Video";
            this.MenuItemVideo.Click += new System.EventHandler(this.MenuItemVideo_Click);
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Image = global::BBServer.Properties.Resources._16_pdf;
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            this.pDFToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.pDFToolStripMenuItem.Text = "PDF";
            this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
            // 
            // textToolStripMenuItem
            // 
            this.textToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("textToolStripMenuItem.Image")));
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.textToolStripMenuItem.Text = "Text";
            this.textToolStripMenuItem.Click += new System.EventHandler(this.textToolStripMenuItem_Click);
            // 
            // helpIndexToolStripMenuItem
            // 
            this.helpIndexToolStripMenuItem.Image = global::BBServer.Properties.Resources._20help2;
            this.helpIndexToolStripMenuItem.Name = "helpIndexToolStripMenuItem";
            this.helpIndexToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.helpIndexToolStripMenuItem.Text = "Help Index";
            this.helpIndexToolStripMenuItem.Click += new System.EventHandler(this.helpIndexToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Image = global::BBServer.Properties.Resources._20manual;
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.userGuideToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::BBServer.Properties.Resources._20help1;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ClientSize = new System.Drawing.Size(669, 544);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.checkBoxUploadOnChange);
            this.Controls.Add(this.buttonScan);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.comboBoxIPAddress);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.pictureBoxArea);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.buttonSelectMedia);
            this.Controls.Add(this.buttonClearScreen);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.BBName);
            this.Controls.Add(this.labelCurrentSize);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(685, 508);
            this.Name = "FormMain";
            this.Text = "BBServer";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.contextMenuLoadMedia.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.contextMenuHelp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuLoadMedia;
        private System.Windows.Forms.ToolStripMenuItem MenuItemArea;
        private System.Windows.Forms.ToolStripMenuItem MenuItemScreen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImage;
        private System.Windows.Forms.ToolStripMenuItem MenuItemVideo;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.Button buttonClearScreen;
        private System.Windows.Forms.Panel pictureBoxArea;
        private System.Windows.Forms.Button buttonSelectMedia;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private System.Windows.Forms.Label BBName;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelInfo;
        private System.Windows.Forms.CheckBox checkBoxUploadOnChange;
        private System.Windows.Forms.Label labelCurrentSize;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ComboBox comboBoxIPAddress;
        private System.Windows.Forms.Button buttonScan;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.ContextMenuStrip contextMenuHelp;
        private System.Windows.Forms.ToolStripMenuItem helpIndexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textToolStripMenuItem;
    }
}
