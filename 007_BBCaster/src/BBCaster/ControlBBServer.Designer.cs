namespace BBCaster
{
    partial class ControlBBServer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlBBServer));
            this.labelSize = new System.Windows.Forms.Label();
            this.labelLocation = new System.Windows.Forms.Label();
            this.comboBoxName = new System.Windows.Forms.ComboBox();
            this.checkBoxUploadOnChange = new System.Windows.Forms.CheckBox();
            this.pictureBoxArea = new System.Windows.Forms.Panel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.BBName = new System.Windows.Forms.Label();
            this.labelCurrentSize = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuLoadMedia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemArea = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonSelectMedia = new System.Windows.Forms.Button();
            this.buttonClearScreen = new System.Windows.Forms.Button();
            this.buttonUpload = new System.Windows.Forms.Button();
            this.labelFileInfo = new System.Windows.Forms.Label();
            this.contextMenuLoadMedia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.Location = new System.Drawing.Point(458, 13);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(10, 13);
            this.labelSize.TabIndex = 211;
            this.labelSize.Text = ".";
            this.toolTip.SetToolTip(this.labelSize, "Size of BBClient.");
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(403, 13);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(10, 13);
            this.labelLocation.TabIndex = 210;
            this.labelLocation.Text = ".";
            this.toolTip.SetToolTip(this.labelLocation, "Position of BBClient.");
            // 
            // comboBoxName
            // 
            this.comboBoxName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxName.FormattingEnabled = true;
            this.comboBoxName.Location = new System.Drawing.Point(294, 9);
            this.comboBoxName.Name = "comboBoxName";
            this.comboBoxName.Size = new System.Drawing.Size(100, 21);
            this.comboBoxName.TabIndex = 209;
            this.toolTip.SetToolTip(this.comboBoxName, "The name of BBClients on the selected Display.");
            this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
            // 
            // checkBoxUploadOnChange
            // 
            this.checkBoxUploadOnChange.AutoSize = true;
            this.checkBoxUploadOnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxUploadOnChange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxUploadOnChange.Location = new System.Drawing.Point(115, 38);
            this.checkBoxUploadOnChange.Name = "checkBoxUploadOnChange";
            this.checkBoxUploadOnChange.Size = new System.Drawing.Size(114, 17);
            this.checkBoxUploadOnChange.TabIndex = 207;
            this.checkBoxUploadOnChange.Text = "Upload On Change";
            this.toolTip.SetToolTip(this.checkBoxUploadOnChange, "Automatically upload if the media changes.");
            this.checkBoxUploadOnChange.UseVisualStyleBackColor = true;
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
            this.pictureBoxArea.Location = new System.Drawing.Point(1, 61);
            this.pictureBoxArea.Name = "pictureBoxArea";
            this.pictureBoxArea.Size = new System.Drawing.Size(718, 355);
            this.pictureBoxArea.TabIndex = 203;
            this.pictureBoxArea.SizeChanged += new System.EventHandler(this.pictureBoxArea_SizeChanged);
            this.pictureBoxArea.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxArea_DragDrop);
            this.pictureBoxArea.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxArea_DragEnter);
            this.pictureBoxArea.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureBoxArea_DragOver);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "20-Upload.png");
            this.imageList.Images.SetKeyName(1, "24-video.png");
            this.imageList.Images.SetKeyName(2, "16List.png");
            this.imageList.Images.SetKeyName(3, "20remove.png");
            // 
            // BBName
            // 
            this.BBName.AutoSize = true;
            this.BBName.Location = new System.Drawing.Point(237, 13);
            this.BBName.Name = "BBName";
            this.BBName.Size = new System.Drawing.Size(49, 13);
            this.BBName.TabIndex = 204;
            this.BBName.Text = "BBName";
            // 
            // labelCurrentSize
            // 
            this.labelCurrentSize.AutoSize = true;
            this.labelCurrentSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelCurrentSize.Location = new System.Drawing.Point(0, 40);
            this.labelCurrentSize.Name = "labelCurrentSize";
            this.labelCurrentSize.Size = new System.Drawing.Size(108, 13);
            this.labelCurrentSize.TabIndex = 205;
            this.labelCurrentSize.Text = "View Size: 640 X 370";
            this.toolTip.SetToolTip(this.labelCurrentSize, "The size of the media displayed.");
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "task.exe";
            this.openFileDialog.Title = "Select task application";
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
            this.contextMenuLoadMedia.Size = new System.Drawing.Size(153, 158);
            // 
            // MenuItemArea
            // 
            this.MenuItemArea.CheckOnClick = true;
            this.MenuItemArea.Image = global::BBCaster.Properties.Resources._16selection;
            this.MenuItemArea.Name = "MenuItemArea";
            this.MenuItemArea.Size = new System.Drawing.Size(152, 22);
            this.MenuItemArea.Text = "Area";
            this.MenuItemArea.Click += new System.EventHandler(this.MenuItemArea_Click);
            // 
            // MenuItemScreen
            // 
            this.MenuItemScreen.CheckOnClick = true;
            this.MenuItemScreen.Image = global::BBCaster.Properties.Resources._16screen;
            this.MenuItemScreen.Name = "MenuItemScreen";
            this.MenuItemScreen.Size = new System.Drawing.Size(152, 22);
            this.MenuItemScreen.Text = "Screen";
            this.MenuItemScreen.Click += new System.EventHandler(this.MenuItemScreen_Click);
            // 
            // MenuItemImage
            // 
            this.MenuItemImage.Image = global::BBCaster.Properties.Resources._16image;
            this.MenuItemImage.Name = "MenuItemImage";
            this.MenuItemImage.Size = new System.Drawing.Size(152, 22);
            this.MenuItemImage.Text = "Image";
            this.MenuItemImage.Click += new System.EventHandler(this.MenuItemImage_Click);
            // 
            // MenuItemVideo
            // 
            this.MenuItemVideo.Image = global::BBCaster.Properties.Resources._16video;
            this.MenuItemVideo.Name = "MenuItemVideo";
            this.MenuItemVideo.Size = new System.Drawing.Size(152, 22);
            this.MenuItemVideo.Text = "Video";
            this.MenuItemVideo.Click += new System.EventHandler(this.MenuItemVideo_Click);
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Image = global::BBCaster.Properties.Resources._16_pdf;
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            this.pDFToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pDFToolStripMenuItem.Text = "PDF";
            this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
            // 
            // textToolStripMenuItem
            // 
            this.textToolStripMenuItem.Image = global::BBCaster.Properties.Resources.font;
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.textToolStripMenuItem.Text = "Text";
            this.textToolStripMenuItem.Visible = false;
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.SynchronizingObject = this;
            this.fileSystemWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
            this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Deleted);
            this.fileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher_Renamed);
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
            this.buttonSelectMedia.Location = new System.Drawing.Point(0, 6);
            this.buttonSelectMedia.Name = "buttonSelectMedia";
            this.buttonSelectMedia.Size = new System.Drawing.Size(104, 27);
            this.buttonSelectMedia.TabIndex = 199;
            this.buttonSelectMedia.Text = " Select Media";
            this.buttonSelectMedia.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonSelectMedia, "Click to start media type selection (or dragndrop).");
            this.buttonSelectMedia.UseVisualStyleBackColor = false;
            this.buttonSelectMedia.Click += new System.EventHandler(this.buttonLoadMedia_Click);
            // 
            // buttonClearScreen
            // 
            this.buttonClearScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearScreen.BackColor = System.Drawing.Color.Azure;
            this.buttonClearScreen.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonClearScreen.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonClearScreen.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonClearScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClearScreen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonClearScreen.ImageKey = "20remove.png";
            this.buttonClearScreen.ImageList = this.imageList;
            this.buttonClearScreen.Location = new System.Drawing.Point(624, 6);
            this.buttonClearScreen.Name = "buttonClearScreen";
            this.buttonClearScreen.Size = new System.Drawing.Size(95, 27);
            this.buttonClearScreen.TabIndex = 201;
            this.buttonClearScreen.Text = " Clear Item";
            this.buttonClearScreen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonClearScreen, "Request clear media on the selected BBClient.");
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
            this.buttonUpload.Location = new System.Drawing.Point(111, 6);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(95, 27);
            this.buttonUpload.TabIndex = 202;
            this.buttonUpload.Text = "Upload Now";
            this.buttonUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonUpload, "Upload current media to the selected BBClient.");
            this.buttonUpload.UseVisualStyleBackColor = false;
            this.buttonUpload.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // labelFileInfo
            // 
            this.labelFileInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelFileInfo.AutoSize = true;
            this.labelFileInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelFileInfo.Location = new System.Drawing.Point(0, 422);
            this.labelFileInfo.Name = "labelFileInfo";
            this.labelFileInfo.Size = new System.Drawing.Size(25, 13);
            this.labelFileInfo.TabIndex = 205;
            this.labelFileInfo.Text = "===";
            // 
            // ControlBBServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxUploadOnChange);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.comboBoxName);
            this.Controls.Add(this.pictureBoxArea);
            this.Controls.Add(this.buttonSelectMedia);
            this.Controls.Add(this.buttonClearScreen);
            this.Controls.Add(this.buttonUpload);
            this.Controls.Add(this.BBName);
            this.Controls.Add(this.labelFileInfo);
            this.Controls.Add(this.labelCurrentSize);
            this.Name = "ControlBBServer";
            this.Size = new System.Drawing.Size(740, 462);
            this.Load += new System.EventHandler(this.ControlBBCaster_Load);
            this.contextMenuLoadMedia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.Label labelLocation;
        private System.Windows.Forms.ComboBox comboBoxName;
        private System.Windows.Forms.CheckBox checkBoxUploadOnChange;
        private System.Windows.Forms.Panel pictureBoxArea;
        private System.Windows.Forms.Button buttonSelectMedia;
        private System.Windows.Forms.Button buttonClearScreen;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.Label BBName;
        private System.Windows.Forms.Label labelCurrentSize;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuLoadMedia;
        private System.Windows.Forms.ToolStripMenuItem MenuItemArea;
        private System.Windows.Forms.ToolStripMenuItem MenuItemScreen;
        private System.Windows.Forms.ToolStripMenuItem MenuItemImage;
        private System.Windows.Forms.ToolStripMenuItem MenuItemVideo;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelFileInfo;
        private System.Windows.Forms.ToolStripMenuItem textToolStripMenuItem;
    }
}
