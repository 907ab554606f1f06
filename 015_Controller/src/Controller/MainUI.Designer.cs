using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;


namespace Controller.UI
{
    partial class MainUI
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainUI));
            this.DataGridViewDisplays = new System.Windows.Forms.DataGridView();
            this.DisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Availability = new System.Windows.Forms.DataGridViewImageColumn();
            this.Uploading = new System.Windows.Forms.DataGridViewImageColumn();
            this.StatusFromDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageFromDisplay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuCommands = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuReboot = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuRetrieveLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuRetrieveDesign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.hardStartDroidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardStopDroidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hardRebootDroidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxIP = new System.Windows.Forms.ToolStripTextBox();
            this.fileSystemWatcher = new System.IO.FileSystemWatcher();
            this.textBoxInputFile = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonUpload = new System.Windows.Forms.Button();
            this.buttonNew = new System.Windows.Forms.Button();
            this.CheckPoint = new System.Windows.Forms.Label();
            this.contextDesignButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripDesignMenuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDesignMenuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuImport = new System.Windows.Forms.ToolStripMenuItem();
            this.localToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aWSS3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRecentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCleanUp = new System.Windows.Forms.Button();
            this.buttonUploadDesign = new System.Windows.Forms.Button();
            this.buttonBBServer = new System.Windows.Forms.Button();
            this.buttonWifi = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonScheduler = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.buttonDesigner = new System.Windows.Forms.Button();
            this.buttonMonitor = new System.Windows.Forms.Button();
            this.buttonInstaller = new System.Windows.Forms.Button();
            this.buttonConfig = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonSetAudio = new System.Windows.Forms.Button();
            this.contextMenuHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpIndexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDisplays)).BeginInit();
            this.contextMenuCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
            this.contextDesignButton.SuspendLayout();
            this.contextMenuHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridViewDisplays
            // 
            this.DataGridViewDisplays.AllowUserToAddRows = false;
            this.DataGridViewDisplays.AllowUserToDeleteRows = false;
            this.DataGridViewDisplays.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(205, 200, 200);
            this.DataGridViewDisplays.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewDisplays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridViewDisplays.BackgroundColor = System.Drawing.Color.Ivory;
            this.DataGridViewDisplays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewDisplays.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewDisplays.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewDisplays.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DisplayName,
            this.IPAddress,
            this.Availability,
            this.Uploading,
            this.StatusFromDisplay,
            this.MessageFromDisplay});
            this.DataGridViewDisplays.ContextMenuStrip = this.contextMenuCommands;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewDisplays.DefaultCellStyle = dataGridViewCellStyle3;
            this.DataGridViewDisplays.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewDisplays.GridColor = System.Drawing.SystemColors.ActiveBorder;
            this.DataGridViewDisplays.Location = new System.Drawing.Point(116, 9);
            this.DataGridViewDisplays.Name = "DataGridViewDisplays";
            this.DataGridViewDisplays.ReadOnly = true;
            this.DataGridViewDisplays.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewDisplays.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DataGridViewDisplays.RowHeadersVisible = false;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.DataGridViewDisplays.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.DataGridViewDisplays.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.DataGridViewDisplays.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
            this.DataGridViewDisplays.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewDisplays.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewDisplays.ShowCellErrors = false;
            this.DataGridViewDisplays.ShowEditingIcon = false;
            this.DataGridViewDisplays.ShowRowErrors = false;
            this.DataGridViewDisplays.Size = new System.Drawing.Size(504, 197);
            this.DataGridViewDisplays.TabIndex = 98;
            this.DataGridViewDisplays.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewDisplays_CellClick);
            this.DataGridViewDisplays.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewDisplays_CellMouseEnter);
            this.DataGridViewDisplays.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewDisplays_ColumnHeaderMouseClick);
            this.DataGridViewDisplays.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.DataGridViewDisplays_DataBindingComplete);
            this.DataGridViewDisplays.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.DataGridViewDisplays_SortCompare);
            this.DataGridViewDisplays.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridViewDisplays_MouseDown);
            // 
            // DisplayName
            // 
            this.DisplayName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DisplayName.DefaultCellStyle = dataGridViewCellStyle6;
            this.DisplayName.FillWeight = 5.141865F;
            this.DisplayName.HeaderText = "Name";
            this.DisplayName.MinimumWidth = 44;
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.ReadOnly = true;
            this.DisplayName.Width = 60;
            // 
            // IPAddress
            // 
            this.IPAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.IPAddress.DefaultCellStyle = dataGridViewCellStyle7;
            this.IPAddress.FillWeight = 5.141865F;
            this.IPAddress.HeaderText = "IPAddress";
            this.IPAddress.MinimumWidth = 60;
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            this.IPAddress.Width = 80;
            // 
            // Availability
            // 
            this.Availability.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Availability.HeaderText = "Availability";
            this.Availability.MinimumWidth = 60;
            this.Availability.Name = "Availability";
            this.Availability.ReadOnly = true;
            this.Availability.Width = 60;
            // 
            // Uploading
            // 
            this.Uploading.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Uploading.HeaderText = "Upload";
            this.Uploading.MinimumWidth = 44;
            this.Uploading.Name = "Uploading";
            this.Uploading.ReadOnly = true;
            this.Uploading.Width = 44;
            // 
            // StatusFromDisplay
            // 
            this.StatusFromDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.StatusFromDisplay.DefaultCellStyle = dataGridViewCellStyle8;
            this.StatusFromDisplay.FillWeight = 91.71974F;
            this.StatusFromDisplay.HeaderText = "Status";
            this.StatusFromDisplay.MinimumWidth = 60;
            this.StatusFromDisplay.Name = "StatusFromDisplay";
            this.StatusFromDisplay.ReadOnly = true;
            this.StatusFromDisplay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StatusFromDisplay.Width = 60;
            // 
            // MessageFromDisplay
            // 
            this.MessageFromDisplay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageFromDisplay.HeaderText = "Message";
            this.MessageFromDisplay.MinimumWidth = 120;
            this.MessageFromDisplay.Name = "MessageFromDisplay";
            this.MessageFromDisplay.ReadOnly = true;
            // 
            // contextMenuCommands
            // 
            this.contextMenuCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuReset,
            this.toolStripMenuRestart,
            this.toolStripMenuReboot,
            this.toolStripSeparator1,
            this.toolStripMenuRetrieveLogs,
            this.toolStripMenuRetrieveDesign,
            this.toolStripSeparator2,
            this.hardStartDroidToolStripMenuItem,
            this.hardStopDroidToolStripMenuItem,
            this.hardRebootDroidToolStripMenuItem,
            this.toolStripSeparator3,
            this.addDeviceToolStripMenuItem});
            this.contextMenuCommands.Name = "contextMenuCommands";
            this.contextMenuCommands.Size = new System.Drawing.Size(156, 220);
            this.contextMenuCommands.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCommands_Opening);
            // 
            // toolStripMenuReset
            // 
            this.toolStripMenuReset.Image = global::Controller.Properties.Resources._16Cancelr;
            this.toolStripMenuReset.Name = "toolStripMenuReset";
            this.toolStripMenuReset.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuReset.Text = "Reset";
            this.toolStripMenuReset.ToolTipText = "Remove current design file from device.";
            this.toolStripMenuReset.Click += new System.EventHandler(this.toolStripMenuItemReset_Click);
            // 
            // toolStripMenuRestart
            // 
            this.toolStripMenuRestart.Image = global::Controller.Properties.Resources._16Cancel2;
            this.toolStripMenuRestart.Name = "toolStripMenuRestart";
            this.toolStripMenuRestart.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuRestart.Text = "Restart";
            this.toolStripMenuRestart.ToolTipText = "Resatart the 1Droid apk.";
            this.toolStripMenuRestart.Click += new System.EventHandler(this.toolStripMenuItemRestartApp_Click);
            // 
            // toolStripMenuReboot
            // 
            this.toolStripMenuReboot.Image = global::Controller.Properties.Resources._16powerrb;
            this.toolStripMenuReboot.Name = "toolStripMenuReboot";
            this.toolStripMenuReboot.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuReboot.Text = "Reboot";
            this.toolStripMenuReboot.ToolTipText = "Reboot device";
            this.toolStripMenuReboot.Click += new System.EventHandler(this.toolStripMenuItemReboot_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(152, 6);
            // 
            // toolStripMenuRetrieveLogs
            // 
            this.toolStripMenuRetrieveLogs.Image = global::Controller.Properties.Resources._16GetLogs;
            this.toolStripMenuRetrieveLogs.Name = "toolStripMenuRetrieveLogs";
            this.toolStripMenuRetrieveLogs.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuRetrieveLogs.Text = "Retrieve Logs";
            this.toolStripMenuRetrieveLogs.ToolTipText = "Retrieve error logs from device.";
            this.toolStripMenuRetrieveLogs.Click += new System.EventHandler(this.retrieveLogsToolStripMenuItem_Click);
            // 
            // toolStripMenuRetrieveDesign
            // 
            this.toolStripMenuRetrieveDesign.Image = global::Controller.Properties.Resources._16GetDesign1;
            this.toolStripMenuRetrieveDesign.Name = "toolStripMenuRetrieveDesign";
            this.toolStripMenuRetrieveDesign.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuRetrieveDesign.Text = "Retrieve Design";
            this.toolStripMenuRetrieveDesign.ToolTipText = "Retrieve the design from device.";
            this.toolStripMenuRetrieveDesign.Click += new System.EventHandler(this.retrievDesignToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            // 
            // hardStartDroidToolStripMenuItem
            // 
            this.hardStartDroidToolStripMenuItem.Image = global::Controller.Properties.Resources.HardStart;
            this.hardStartDroidToolStripMenuItem.Name = "hardStartDroidToolStripMenuItem";
            this.hardStartDroidToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.hardStartDroidToolStripMenuItem.Text = "Hard Start ";
            this.hardStartDroidToolStripMenuItem.ToolTipText = "Start 1Droid apk on device.";
            this.hardStartDroidToolStripMenuItem.Click += new System.EventHandler(this.hardStartDroidToolStripMenuItem_Click);
            // 
            // hardStopDroidToolStripMenuItem
            // 
            this.hardStopDroidToolStripMenuItem.Image = global::Controller.Properties.Resources.HardStop;
            this.hardStopDroidToolStripMenuItem.Name = "hardStopDroidToolStripMenuItem";
            this.hardStopDroidToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.hardStopDroidToolStripMenuItem.Text = "Hard Stop";
            this.hardStopDroidToolStripMenuItem.ToolTipText = "Stop 1Droid apk on device.";
            this.hardStopDroidToolStripMenuItem.Click += new System.EventHandler(this.hardStopDroidToolStripMenuItem_Click);
            // 
            // hardRebootDroidToolStripMenuItem
            // 
            this.hardRebootDroidToolStripMenuItem.Image = global::Controller.Properties.Resources.HardReboot;
            this.hardRebootDroidToolStripMenuItem.Name = "hardRebootDroidToolStripMenuItem";
            this.hardRebootDroidToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.hardRebootDroidToolStripMenuItem.Text = "Hard Reboot";
            this.hardRebootDroidToolStripMenuItem.Click += new System.EventHandler(this.hardRebootDroidToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
            // 
            // addDeviceToolStripMenuItem
            // 
            this.addDeviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxIP});
            this.addDeviceToolStripMenuItem.Image = global::Controller.Properties.Resources.addDevice16;
            this.addDeviceToolStripMenuItem.Name = "addDeviceToolStripMenuItem";
            this.addDeviceToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.addDeviceToolStripMenuItem.Text = "Add Device";
            this.addDeviceToolStripMenuItem.ToolTipText = "Enter an IP address of a valid decice.";
            // 
            // toolStripTextBoxIP
            // 
            this.toolStripTextBoxIP.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripTextBoxIP.Name = "toolStripTextBoxIP";
            this.toolStripTextBoxIP.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxIP_KeyPress);
            this.toolStripTextBoxIP.TextChanged += new System.EventHandler(this.toolStripTextBoxIP_TextChanged);
            // 
            // fileSystemWatcher
            // 
            this.fileSystemWatcher.EnableRaisingEvents = true;
            this.fileSystemWatcher.IncludeSubdirectories = true;
            this.fileSystemWatcher.NotifyFilter = ((System.IO.NotifyFilters)((System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.Size)));
            this.fileSystemWatcher.SynchronizingObject = this;
            // 
            // textBoxInputFile
            // 
            this.textBoxInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInputFile.BackColor = System.Drawing.Color.Ivory;
            this.textBoxInputFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInputFile.Location = new System.Drawing.Point(116, 215);
            this.textBoxInputFile.Name = "textBoxInputFile";
            this.textBoxInputFile.ReadOnly = true;
            this.textBoxInputFile.Size = new System.Drawing.Size(610, 20);
            this.textBoxInputFile.TabIndex = 3;
            this.textBoxInputFile.TextChanged += new System.EventHandler(this.textBoxInputFile_TextChanged);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "20-time.png");
            this.imageList.Images.SetKeyName(1, "20-Upload.png");
            this.imageList.Images.SetKeyName(2, "20-free-38.png");
            this.imageList.Images.SetKeyName(3, "20-hammers.png");
            this.imageList.Images.SetKeyName(4, "20-Streamline-75-128.png");
            this.imageList.Images.SetKeyName(5, "20-Light.png");
            this.imageList.Images.SetKeyName(6, "20-info3.png");
            this.imageList.Images.SetKeyName(7, "20-timepiece.png");
            this.imageList.Images.SetKeyName(8, "20-from.png");
            this.imageList.Images.SetKeyName(9, "20-to.png");
            this.imageList.Images.SetKeyName(10, "24-Stop.png");
            this.imageList.Images.SetKeyName(11, "20Clean.png");
            this.imageList.Images.SetKeyName(12, "20-Brush.png");
            this.imageList.Images.SetKeyName(13, "20-monitoring3.png");
            this.imageList.Images.SetKeyName(14, "20bcast.png");
            this.imageList.Images.SetKeyName(15, "Microphone06.png");
            this.imageList.Images.SetKeyName(16, "wifi2.png");
            // 
            // buttonUpload
            // 
            this.buttonUpload.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonUpload.BackColor = System.Drawing.SystemColors.Control;
            this.buttonUpload.Enabled = false;
            this.buttonUpload.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonUpload.Location = new System.Drawing.Point(6, 60);
            this.buttonUpload.Name = "buttonUpload";
            this.buttonUpload.Size = new System.Drawing.Size(99, 25);
            this.buttonUpload.TabIndex = 3;
            this.buttonUpload.Text = "  To Screen";
            this.buttonUpload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonUpload.UseVisualStyleBackColor = false;
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonNew.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonNew.Location = new System.Drawing.Point(6, 118);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(99, 25);
            this.buttonNew.TabIndex = 13;
            this.buttonNew.Text = "  New File";
            this.buttonNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonNew.UseVisualStyleBackColor = true;
            // 
            // CheckPoint
            // 
            this.CheckPoint.AutoSize = true;
            this.CheckPoint.Location = new System.Drawing.Point(6, 244);
            this.CheckPoint.Name = "CheckPoint";
            this.CheckPoint.Size = new System.Drawing.Size(10, 13);
            this.CheckPoint.TabIndex = 99;
            this.CheckPoint.Text = ".";
            this.CheckPoint.Visible = false;
            // 
            // contextDesignButton
            // 
            this.contextDesignButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDesignMenuNew,
            this.toolStripDesignMenuOpen,
            this.toolStripMenuImport,
            this.openRecentMenuItem});
            this.contextDesignButton.Name = "contextDesignButton";
            this.contextDesignButton.Size = new System.Drawing.Size(111, 92);
            this.contextDesignButton.Opening += new System.ComponentModel.CancelEventHandler(this.contextDesignButton_Opening);
            // 
            // toolStripDesignMenuNew
            // 
            this.toolStripDesignMenuNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDesignMenuNew.Image")));
            this.toolStripDesignMenuNew.Name = "toolStripDesignMenuNew";
            this.toolStripDesignMenuNew.Size = new System.Drawing.Size(110, 22);
            this.toolStripDesignMenuNew.Text = "New";
            this.toolStripDesignMenuNew.Click += new System.EventHandler(this.toolStripDesignMenuNew_Click);
            // 
            // toolStripDesignMenuOpen
            // 
            this.toolStripDesignMenuOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDesignMenuOpen.Image")));
            this.toolStripDesignMenuOpen.Name = "toolStripDesignMenuOpen";
            this.toolStripDesignMenuOpen.Size = new System.Drawing.Size(110, 22);
            this.toolStripDesignMenuOpen.Text = "Open";
            this.toolStripDesignMenuOpen.Click += new System.EventHandler(this.toolStripDesignMenuOpen_Click);
            // 
            // toolStripMenuImport
            // 
            this.toolStripMenuImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.localToolStripMenuItem,
            this.webToolStripMenuItem,
            this.aWSS3ToolStripMenuItem});
            this.toolStripMenuImport.Image = global::Controller.Properties.Resources._16_import_icon;
            this.toolStripMenuImport.Name = "toolStripMenuImport";
            this.toolStripMenuImport.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuImport.Text = "Import";
            // 
            // localToolStripMenuItem
            // 
            this.localToolStripMenuItem.Image = global::Controller.Properties.Resources.hard_drive;
            this.localToolStripMenuItem.Name = "localToolStripMenuItem";
            this.localToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.localToolStripMenuItem.Text = "Local";
            this.localToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuImportLocal_Click);
            // 
            // webToolStripMenuItem
            // 
            this.webToolStripMenuItem.Image = global::Controller.Properties.Resources.earth_globe;
            this.webToolStripMenuItem.Name = "webToolStripMenuItem";
            this.webToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.webToolStripMenuItem.Text = "Web";
            this.webToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuImportHttp_Click);
            // 
            // aWSS3ToolStripMenuItem
            // 
            this.aWSS3ToolStripMenuItem.Image = global::Controller.Properties.Resources.aws16;
            this.aWSS3ToolStripMenuItem.Name = "aWSS3ToolStripMenuItem";
            this.aWSS3ToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.aWSS3ToolStripMenuItem.Text = "AWS S3";
            this.aWSS3ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuImportAWS_Click);
            // 
            // openRecentMenuItem
            // 
            this.openRecentMenuItem.Image = global::Controller.Properties.Resources.clock;
            this.openRecentMenuItem.Name = "openRecentMenuItem";
            this.openRecentMenuItem.Size = new System.Drawing.Size(110, 22);
            this.openRecentMenuItem.Text = "Recent";
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.Color.Azure;
            this.buttonHelp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonHelp.ImageKey = "20-info3.png";
            this.buttonHelp.ImageList = this.imageList;
            this.buttonHelp.Location = new System.Drawing.Point(631, 141);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(95, 28);
            this.buttonHelp.TabIndex = 15;
            this.buttonHelp.Text = "   Help";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCleanUp
            // 
            this.buttonCleanUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCleanUp.BackColor = System.Drawing.Color.Azure;
            this.buttonCleanUp.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonCleanUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonCleanUp.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonCleanUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCleanUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonCleanUp.ImageKey = "20Clean.png";
            this.buttonCleanUp.ImageList = this.imageList;
            this.buttonCleanUp.Location = new System.Drawing.Point(631, 42);
            this.buttonCleanUp.Name = "buttonCleanUp";
            this.buttonCleanUp.Size = new System.Drawing.Size(95, 28);
            this.buttonCleanUp.TabIndex = 101;
            this.buttonCleanUp.Text = "CleanUp";
            this.buttonCleanUp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonCleanUp, "Remove inactive displays from the list (not recommended).");
            this.buttonCleanUp.UseVisualStyleBackColor = false;
            this.buttonCleanUp.Click += new System.EventHandler(this.buttonCleanUp_Click);
            // 
            // buttonUploadDesign
            // 
            this.buttonUploadDesign.BackColor = System.Drawing.Color.Azure;
            this.buttonUploadDesign.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonUploadDesign.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonUploadDesign.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonUploadDesign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUploadDesign.ForeColor = System.Drawing.Color.Black;
            this.buttonUploadDesign.ImageKey = "20-Upload.png";
            this.buttonUploadDesign.ImageList = this.imageList;
            this.buttonUploadDesign.Location = new System.Drawing.Point(6, 207);
            this.buttonUploadDesign.Name = "buttonUploadDesign";
            this.buttonUploadDesign.Size = new System.Drawing.Size(104, 28);
            this.buttonUploadDesign.TabIndex = 3;
            this.buttonUploadDesign.Text = " Upload";
            this.buttonUploadDesign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonUploadDesign, "Upload the current design to selcted display(s).");
            this.buttonUploadDesign.UseVisualStyleBackColor = false;
            this.buttonUploadDesign.Visible = false;
            this.buttonUploadDesign.Click += new System.EventHandler(this.buttonUpload_Click);
            // 
            // buttonBBServer
            // 
            this.buttonBBServer.BackColor = System.Drawing.Color.Azure;
            this.buttonBBServer.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonBBServer.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonBBServer.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonBBServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonBBServer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonBBServer.ImageKey = "20bcast.png";
            this.buttonBBServer.ImageList = this.imageList;
            this.buttonBBServer.Location = new System.Drawing.Point(6, 75);
            this.buttonBBServer.Name = "buttonBBServer";
            this.buttonBBServer.Size = new System.Drawing.Size(104, 28);
            this.buttonBBServer.TabIndex = 93;
            this.buttonBBServer.Text = " BBServer";
            this.buttonBBServer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonBBServer, "Manage dynamic Buletin Boards on selected device(s).");
            this.buttonBBServer.UseVisualStyleBackColor = false;
            this.buttonBBServer.Visible = false;
            this.buttonBBServer.Click += new System.EventHandler(this.buttonBBServer_Click);
            // 
            // buttonWifi
            // 
            this.buttonWifi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonWifi.BackColor = System.Drawing.Color.Azure;
            this.buttonWifi.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonWifi.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonWifi.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonWifi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonWifi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonWifi.ImageKey = "wifi2.png";
            this.buttonWifi.ImageList = this.imageList;
            this.buttonWifi.Location = new System.Drawing.Point(631, 108);
            this.buttonWifi.Name = "buttonWifi";
            this.buttonWifi.Size = new System.Drawing.Size(95, 28);
            this.buttonWifi.TabIndex = 16;
            this.buttonWifi.Text = "  Wi-Fi";
            this.buttonWifi.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonWifi, "Setup Wifi for selected dcreens(s)");
            this.buttonWifi.UseVisualStyleBackColor = false;
            this.buttonWifi.Click += new System.EventHandler(this.buttonWifi_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.BackColor = System.Drawing.Color.Azure;
            this.buttonRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonRefresh.ImageKey = "20-free-38.png";
            this.buttonRefresh.ImageList = this.imageList;
            this.buttonRefresh.Location = new System.Drawing.Point(631, 9);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(95, 28);
            this.buttonRefresh.TabIndex = 87;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonRefresh, "Refresh the status of all displays.");
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonScheduler
            // 
            this.buttonScheduler.BackColor = System.Drawing.Color.Azure;
            this.buttonScheduler.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonScheduler.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonScheduler.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonScheduler.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonScheduler.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonScheduler.ImageKey = "20-time.png";
            this.buttonScheduler.ImageList = this.imageList;
            this.buttonScheduler.Location = new System.Drawing.Point(6, 141);
            this.buttonScheduler.Name = "buttonScheduler";
            this.buttonScheduler.Size = new System.Drawing.Size(104, 28);
            this.buttonScheduler.TabIndex = 85;
            this.buttonScheduler.Text = " Scheduler";
            this.buttonScheduler.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonScheduler, "Use Scheduler to scheduele unassisted design uploads.");
            this.buttonScheduler.UseVisualStyleBackColor = false;
            this.buttonScheduler.Visible = false;
            this.buttonScheduler.Click += new System.EventHandler(this.buttonScheduler_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExit.BackColor = System.Drawing.Color.Azure;
            this.buttonExit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.ForeColor = System.Drawing.Color.Red;
            this.buttonExit.ImageKey = "24-Stop.png";
            this.buttonExit.ImageList = this.imageList;
            this.buttonExit.Location = new System.Drawing.Point(631, 174);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(95, 28);
            this.buttonExit.TabIndex = 9;
            this.buttonExit.Text = "  Exit";
            this.buttonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonExit, "Exit the 1Droid controller.");
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // buttonDesigner
            // 
            this.buttonDesigner.BackColor = System.Drawing.Color.Azure;
            this.buttonDesigner.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonDesigner.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonDesigner.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonDesigner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDesigner.ForeColor = System.Drawing.Color.Black;
            this.buttonDesigner.ImageKey = "20-Brush.png";
            this.buttonDesigner.ImageList = this.imageList;
            this.buttonDesigner.Location = new System.Drawing.Point(6, 174);
            this.buttonDesigner.Name = "buttonDesigner";
            this.buttonDesigner.Size = new System.Drawing.Size(104, 28);
            this.buttonDesigner.TabIndex = 87;
            this.buttonDesigner.Text = " Designer";
            this.buttonDesigner.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonDesigner, "Create New, Open, Import, Download, Upload design files.");
            this.buttonDesigner.UseVisualStyleBackColor = false;
            this.buttonDesigner.Visible = false;
            this.buttonDesigner.Click += new System.EventHandler(this.buttonDesigner_Click);
            // 
            // buttonMonitor
            // 
            this.buttonMonitor.BackColor = System.Drawing.Color.Azure;
            this.buttonMonitor.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonMonitor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonMonitor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonMonitor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonMonitor.ImageKey = "20-monitoring3.png";
            this.buttonMonitor.ImageList = this.imageList;
            this.buttonMonitor.Location = new System.Drawing.Point(6, 42);
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.Size = new System.Drawing.Size(104, 28);
            this.buttonMonitor.TabIndex = 96;
            this.buttonMonitor.Text = " Monitor";
            this.buttonMonitor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonMonitor, "Used internal or external for Monitorig the activity of displays.");
            this.buttonMonitor.UseVisualStyleBackColor = false;
            this.buttonMonitor.Visible = false;
            this.buttonMonitor.Click += new System.EventHandler(this.buttonMonitor_Click);
            // 
            // buttonInstaller
            // 
            this.buttonInstaller.BackColor = System.Drawing.Color.Azure;
            this.buttonInstaller.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonInstaller.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonInstaller.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonInstaller.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonInstaller.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonInstaller.ImageKey = "20-hammers.png";
            this.buttonInstaller.ImageList = this.imageList;
            this.buttonInstaller.Location = new System.Drawing.Point(6, 108);
            this.buttonInstaller.Name = "buttonInstaller";
            this.buttonInstaller.Size = new System.Drawing.Size(104, 28);
            this.buttonInstaller.TabIndex = 96;
            this.buttonInstaller.Text = " Installer";
            this.buttonInstaller.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonInstaller, "Use Installer to Install/Uninstll/Upgrade new versions.");
            this.buttonInstaller.UseVisualStyleBackColor = false;
            this.buttonInstaller.Visible = false;
            this.buttonInstaller.Click += new System.EventHandler(this.buttonInstaller_Click);
            // 
            // buttonConfig
            // 
            this.buttonConfig.BackColor = System.Drawing.Color.Azure;
            this.buttonConfig.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonConfig.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConfig.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonConfig.ImageKey = "20-Streamline-75-128.png";
            this.buttonConfig.ImageList = this.imageList;
            this.buttonConfig.Location = new System.Drawing.Point(6, 9);
            this.buttonConfig.Name = "buttonConfig";
            this.buttonConfig.Size = new System.Drawing.Size(104, 28);
            this.buttonConfig.TabIndex = 90;
            this.buttonConfig.Text = " Config";
            this.buttonConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonConfig, "View/Modify/Manipulate displays configurations.");
            this.buttonConfig.UseVisualStyleBackColor = false;
            this.buttonConfig.Visible = false;
            this.buttonConfig.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonSetAudio
            // 
            this.buttonSetAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetAudio.BackColor = System.Drawing.Color.Azure;
            this.buttonSetAudio.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.buttonSetAudio.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonSetAudio.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonSetAudio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetAudio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonSetAudio.ImageKey = "Microphone06.png";
            this.buttonSetAudio.ImageList = this.imageList;
            this.buttonSetAudio.Location = new System.Drawing.Point(631, 75);
            this.buttonSetAudio.Name = "buttonSetAudio";
            this.buttonSetAudio.Size = new System.Drawing.Size(95, 28);
            this.buttonSetAudio.TabIndex = 160;
            this.buttonSetAudio.Text = "   Audio";
            this.buttonSetAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSetAudio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonSetAudio, "Set/Change the settings for audio communications.");
            this.buttonSetAudio.UseVisualStyleBackColor = false;
            this.buttonSetAudio.Click += new System.EventHandler(this.buttonSetAudio_Click);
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
            // helpIndexToolStripMenuItem
            // 
            this.helpIndexToolStripMenuItem.Image = global::Controller.Properties.Resources._20help2;
            this.helpIndexToolStripMenuItem.Name = "helpIndexToolStripMenuItem";
            this.helpIndexToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.helpIndexToolStripMenuItem.Text = "Help Index";
            this.helpIndexToolStripMenuItem.Click += new System.EventHandler(this.helpIndexToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Image = global::Controller.Properties.Resources._20manual;
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.userGuideToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::Controller.Properties.Resources._20help1;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.Color.FromArgb(210, 200, 200);
            this.ClientSize = new System.Drawing.Size(730, 240);
            this.Controls.Add(this.buttonSetAudio);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCleanUp);
            this.Controls.Add(this.CheckPoint);
            this.Controls.Add(this.textBoxInputFile);
            this.Controls.Add(this.buttonUploadDesign);
            this.Controls.Add(this.buttonBBServer);
            this.Controls.Add(this.buttonWifi);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonScheduler);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.DataGridViewDisplays);
            this.Controls.Add(this.buttonDesigner);
            this.Controls.Add(this.buttonMonitor);
            this.Controls.Add(this.buttonInstaller);
            this.Controls.Add(this.buttonConfig);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(746, 278);
            this.Name = "MainUI";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "1Droid Controller";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainUI_FormClosing);
            this.Load += new System.EventHandler(this.MainUI_Load);
            this.Shown += new System.EventHandler(this.MainUI_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainUI_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDisplays)).EndInit();
            this.contextMenuCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
            this.contextDesignButton.ResumeLayout(false);
            this.contextMenuHelp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonUploadDesign;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonConfig;
        private System.IO.FileSystemWatcher fileSystemWatcher;
        private System.Windows.Forms.Button buttonInstaller;
        private System.Windows.Forms.Button buttonUpload;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.TextBox textBoxInputFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonWifi;
        private System.Windows.Forms.Button buttonScheduler;
        private System.Windows.Forms.Button buttonDesigner;
        private System.Windows.Forms.Button buttonBBServer;
        private System.Windows.Forms.Button buttonMonitor;
        private ImageList imageList;
        public Label CheckPoint;
        private ContextMenuStrip contextDesignButton;
        private ToolStripMenuItem toolStripDesignMenuNew;
        private ToolStripMenuItem toolStripDesignMenuOpen;
        private ToolStripMenuItem toolStripMenuImport;
        private Button buttonCleanUp;
        private ToolTip toolTip;
        private DataGridViewTextBoxColumn DisplayName;
        private DataGridViewTextBoxColumn IPAddress;
        private DataGridViewImageColumn Availability;
        private DataGridViewImageColumn Uploading;
        private DataGridViewTextBoxColumn StatusFromDisplay;
        private DataGridViewTextBoxColumn MessageFromDisplay;
        private ContextMenuStrip contextMenuHelp;
        private ToolStripMenuItem helpIndexToolStripMenuItem;
        private ToolStripMenuItem manualToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem openRecentMenuItem;
        private Button buttonSetAudio;
        private ContextMenuStrip contextMenuCommands;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuRetrieveLogs;
        private ToolStripMenuItem toolStripMenuReset;
        private ToolStripMenuItem toolStripMenuRestart;
        private ToolStripMenuItem toolStripMenuReboot;
        private ToolStripMenuItem toolStripMenuRetrieveDesign;
        private ToolStripMenuItem localToolStripMenuItem;
        private ToolStripMenuItem webToolStripMenuItem;
        private ToolStripMenuItem aWSS3ToolStripMenuItem;
        private ToolStripMenuItem hardStartDroidToolStripMenuItem;
        private ToolStripMenuItem hardStopDroidToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        public DataGridView DataGridViewDisplays;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem addDeviceToolStripMenuItem;
        private ToolStripTextBox toolStripTextBoxIP;
        private ToolStripMenuItem hardRebootDroidToolStripMenuItem;
    }
}
