namespace Designer.UserControls
{
    partial class CanvasProps
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView audioFilesGrid;
        private System.Windows.Forms.TrackBar soundControlHBackground;
        private System.Windows.Forms.TrackBar soundControlHGlobal;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton solidColorRadioButton;
        private System.Windows.Forms.Button buttonSelectColor;
        private System.Windows.Forms.RadioButton bitmapRadioButton;
        private System.Windows.Forms.Button buttonSelectBackground;
        private System.Windows.Forms.Panel colorPanel;
        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.TextBox textBoxNotes;
        private System.Windows.Forms.ComboBox comboBoxTimeZone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAudioFiles;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPlay;
        private System.Windows.Forms.ToolStripMenuItem stopPlayToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonRemoveAll;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePickerOff;
        private System.Windows.Forms.CheckBox checkBoxPowerSaveOn;
        private System.Windows.Forms.DateTimePicker dateTimePickerOn;
        private System.Windows.Forms.Panel panelPowerSaving;
        private System.Windows.Forms.Panel panelAudio;
        private System.Windows.Forms.TextBox textBoxRadioLink;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxBacgroundRadio;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox comboBoxLanguages;
        private System.Windows.Forms.Label label5;

        #region Component Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CanvasProps));
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.soundControlHBackground = new System.Windows.Forms.TrackBar();
            this.soundControlHGlobal = new System.Windows.Forms.TrackBar();
            this.audioFilesGrid = new System.Windows.Forms.DataGridView();
            this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripAudioFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.stopPlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.solidColorRadioButton = new System.Windows.Forms.RadioButton();
            this.bitmapRadioButton = new System.Windows.Forms.RadioButton();
            this.colorPanel = new System.Windows.Forms.Panel();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.comboBoxTimeZone = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSelectColor = new System.Windows.Forms.Button();
            this.buttonSelectBackground = new System.Windows.Forms.Button();
            this.buttonRemoveAll = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelPowerSaving = new System.Windows.Forms.Panel();
            this.dateTimePickerOff = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerOn = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxBacgroundRadio = new System.Windows.Forms.CheckBox();
            this.comboBoxLanguages = new System.Windows.Forms.ComboBox();
            this.checkBoxPowerSaveOn = new System.Windows.Forms.CheckBox();
            this.panelAudio = new System.Windows.Forms.Panel();
            this.textBoxRadioLink = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();

            ((System.ComponentModel.ISupportInitialize)(this.soundControlHBackground)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundControlHGlobal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.audioFilesGrid)).BeginInit();
            this.contextMenuStripAudioFiles.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelPowerSaving.SuspendLayout();
            this.panelAudio.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(11, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(40, 13);
            this.label8.TabIndex = 115;
            this.label8.Text = "Global ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(11, 35);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 126;
            this.label6.Text = "Backgrd";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // soundControlHBackground
            //
            this.soundControlHBackground.Location = new System.Drawing.Point(57, 22);
            this.soundControlHBackground.Maximum = 100;
            this.soundControlHBackground.Name = "soundControlHBackground";
            this.soundControlHBackground.Size = new System.Drawing.Size(231, 45);
            this.soundControlHBackground.TabIndex = 1;
            this.soundControlHBackground.TickFrequency = 10;
            this.soundControlHBackground.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.soundControlHBackground.Value = 50;
            this.soundControlHBackground.Scroll += new System.EventHandler(this.soundControlHBackground_Scroll);
            //
            // soundControlHGlobal
            //
            this.soundControlHGlobal.Location = new System.Drawing.Point(57, -1);
            this.soundControlHGlobal.Maximum = 100;
            this.soundControlHGlobal.Name = "soundControlHGlobal";
            this.soundControlHGlobal.Size = new System.Drawing.Size(232, 45);
            this.soundControlHGlobal.TabIndex = 0;
            this.soundControlHGlobal.TickFrequency = 10;
            this.soundControlHGlobal.Value = 50;
            this.soundControlHGlobal.Scroll += new System.EventHandler(this.soundControlHGlobal_Scroll);
            // 
            // audioFilesGrid
            // 
            this.audioFilesGrid.AllowUserToAddRows = false;
            this.audioFilesGrid.AllowUserToDeleteRows = false;
            this.audioFilesGrid.AllowUserToResizeColumns = false;
            this.audioFilesGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.audioFilesGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.audioFilesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.audioFilesGrid.BackgroundColor = System.Drawing.SystemColors.InactiveCaption;
            this.audioFilesGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.audioFilesGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.audioFilesGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.audioFilesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.audioFilesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileName});
            this.audioFilesGrid.ContextMenuStrip = this.contextMenuStripAudioFiles;
            this.audioFilesGrid.Location = new System.Drawing.Point(0, 30);
            this.audioFilesGrid.Name = "audioFilesGrid";
            this.audioFilesGrid.ReadOnly = true;
            this.audioFilesGrid.RowHeadersVisible = false;
            this.audioFilesGrid.ShowEditingIcon = false;
            this.audioFilesGrid.ShowRowErrors = false;
            this.audioFilesGrid.Size = new System.Drawing.Size(281, 124);
            this.audioFilesGrid.TabIndex = 2;
            this.toolTip.SetToolTip(this.audioFilesGrid, "Audio files. Will be played in aloop.");
            this.audioFilesGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.audioFilesGrid_KeyUp);
            this.audioFilesGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.messageGrid_MouseUp);
            // 
            // FileName
            // 
            this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.FileName.DefaultCellStyle = dataGridViewCellStyle3;
            this.FileName.HeaderText = "Background Audio Files";
            this.FileName.Name = "FileName";
            this.FileName.ReadOnly = true;
            // 
            // contextMenuStripAudioFiles
            // 
            this.contextMenuStripAudioFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemPlay,
            this.stopPlayToolStripMenuItem});
            this.contextMenuStripAudioFiles.Name = "contextMenuStripMessages";
            this.contextMenuStripAudioFiles.Size = new System.Drawing.Size(124, 48);
            // 
            // toolStripMenuItemPlay
            // 
            this.toolStripMenuItemPlay.Image = global::Designer.Properties.Resources._16play;
            this.toolStripMenuItemPlay.Name = "toolStripMenuItemPlay";
            this.toolStripMenuItemPlay.Size = new System.Drawing.Size(123, 22);
            this.toolStripMenuItemPlay.Text = "Play";
            this.toolStripMenuItemPlay.Click += new System.EventHandler(this.toolStripMenuItemPlay_Click);
            //
            // stopPlayToolStripMenuItem
            //
            this.stopPlayToolStripMenuItem.Image = global::Designer.Properties.Resources._16Cancel;
            this.stopPlayToolStripMenuItem.Name = "stopPlayToolStripMenuItem";
            this.stopPlayToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.stopPlayToolStripMenuItem.Text = "Stop Play";
            this.stopPlayToolStripMenuItem.Click += new System.EventHandler(this.stopPlayToolStripMenuItem_Click);
            //
            // solidColorRadioButton
            //
            this.solidColorRadioButton.AutoSize = true;
            this.solidColorRadioButton.Checked = true;
            this.solidColorRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.solidColorRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.solidColorRadioButton.Location = new System.Drawing.Point(3, 35);
            this.solidColorRadioButton.Name = "solidColorRadioButton";
            this.solidColorRadioButton.Size = new System.Drawing.Size(48, 17);
            this.solidColorRadioButton.TabIndex = 0;
            this.solidColorRadioButton.TabStop = true;
            this.solidColorRadioButton.Text = "Color";
            this.toolTip.SetToolTip(this.solidColorRadioButton, "Select a color for the background . . .");
            this.solidColorRadioButton.UseVisualStyleBackColor = true;
            this.solidColorRadioButton.CheckedChanged += new System.EventHandler(this.solidColorRadioButton_CheckedChanged);
            // 
            // bitmapRadioButton
            // 
            this.bitmapRadioButton.AutoSize = true;
            this.bitmapRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bitmapRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bitmapRadioButton.Location = new System.Drawing.Point(3, 59);
            this.bitmapRadioButton.Name = "bitmapRadioButton";
            this.bitmapRadioButton.Size = new System.Drawing.Size(53, 17);
            this.bitmapRadioButton.TabIndex = 1;
            this.bitmapRadioButton.Text = "Image";
            this.toolTip.SetToolTip(this.bitmapRadioButton, ". . . or an image.");
            this.bitmapRadioButton.UseVisualStyleBackColor = true;
            this.bitmapRadioButton.CheckedChanged += new System.EventHandler(this.bitmapRadioButton_CheckedChanged);
            // 
            // colorPanel
            // 
            this.colorPanel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.colorPanel.Location = new System.Drawing.Point(58, 33);
            this.colorPanel.Name = "colorPanel";
            this.colorPanel.Size = new System.Drawing.Size(189, 20);
            this.colorPanel.TabIndex = 0;
            // 
            // textBoxFilename
            // 
            this.textBoxFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxFilename.Enabled = false;
            this.textBoxFilename.Location = new System.Drawing.Point(58, 57);
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.Size = new System.Drawing.Size(189, 20);
            this.textBoxFilename.TabIndex = 2;
            this.textBoxFilename.TabStop = false;
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.BackColor = System.Drawing.Color.Ivory;
            this.textBoxNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxNotes.Location = new System.Drawing.Point(58, 193);
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(216, 39);
            this.textBoxNotes.TabIndex = 121;
            this.textBoxNotes.Text = "No Notes entered!";
            this.toolTip.SetToolTip(this.textBoxNotes, "Add notes to remember next time.");
            this.textBoxNotes.TextChanged += new System.EventHandler(this.textBoxNotes_TextChanged);
            // 
            // comboBoxTimeZone
            // 
            this.comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxTimeZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTimeZone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.comboBoxTimeZone.FormattingEnabled = true;
            this.comboBoxTimeZone.Location = new System.Drawing.Point(58, 82);
            this.comboBoxTimeZone.Name = "comboBoxTimeZone";
            this.comboBoxTimeZone.Size = new System.Drawing.Size(216, 24);
            this.comboBoxTimeZone.TabIndex = 120;
            this.toolTip.SetToolTip(this.comboBoxTimeZone, "Select time zone of the dislay.");
            this.comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeZone_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(2, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 122;
            this.label2.Tag = "";
            this.label2.Text = "Turn Off";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(4, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 125;
            this.label7.Text = "TimeZone";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(3, 193);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 126;
            this.label4.Text = "Notes :";
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInfo.BackColor = System.Drawing.Color.Ivory;
            this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInfo.Location = new System.Drawing.Point(3, 476);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Size = new System.Drawing.Size(275, 46);
            this.textBoxInfo.TabIndex = 127;
            this.textBoxInfo.Text = "If the background bitmap is hi resolution keep it hidden untill you save the desi" +
    "gn. Otherwise the canvas will be very slow.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(80, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 128;
            this.label1.Text = "CANVAS PROPRIETIES";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Azure;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(-7, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(293, 29);
            this.panel1.TabIndex = 129;
            // 
            // buttonSelectColor
            // 
            this.buttonSelectColor.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelectColor.BackgroundImage = global::Designer.Properties.Resources._20_color_picker;
            this.buttonSelectColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSelectColor.FlatAppearance.BorderSize = 0;
            this.buttonSelectColor.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSelectColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonSelectColor.Location = new System.Drawing.Point(253, 31);
            this.buttonSelectColor.Name = "buttonSelectColor";
            this.buttonSelectColor.Size = new System.Drawing.Size(25, 25);
            this.buttonSelectColor.TabIndex = 2;
            this.toolTip.SetToolTip(this.buttonSelectColor, "Select color.");
            this.buttonSelectColor.UseVisualStyleBackColor = false;
            this.buttonSelectColor.Visible = false;
            this.buttonSelectColor.Click += new System.EventHandler(this.buttonSelectColor_Click);
            // 
            // buttonSelectBackground
            // 
            this.buttonSelectBackground.BackColor = System.Drawing.Color.Transparent;
            this.buttonSelectBackground.BackgroundImage = global::Designer.Properties.Resources.open_folder;
            this.buttonSelectBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSelectBackground.FlatAppearance.BorderSize = 0;
            this.buttonSelectBackground.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlDark;
            this.buttonSelectBackground.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.buttonSelectBackground.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSelectBackground.ImageIndex = 2;
            this.buttonSelectBackground.Location = new System.Drawing.Point(253, 55);
            this.buttonSelectBackground.Name = "buttonSelectBackground";
            this.buttonSelectBackground.Size = new System.Drawing.Size(25, 25);
            this.buttonSelectBackground.TabIndex = 3;
            this.toolTip.SetToolTip(this.buttonSelectBackground, "Select image.");
            this.buttonSelectBackground.UseVisualStyleBackColor = false;
            this.buttonSelectBackground.Visible = false;
            this.buttonSelectBackground.Click += new System.EventHandler(this.buttonSelectBackground_Click);
            // 
            // buttonRemoveAll
            // 
            this.buttonRemoveAll.BackColor = System.Drawing.Color.Azure;
            this.buttonRemoveAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemoveAll.ImageKey = "18RemoveFiles.png";
            this.buttonRemoveAll.ImageList = this.imageList;
            this.buttonRemoveAll.Location = new System.Drawing.Point(190, 4);
            this.buttonRemoveAll.Name = "buttonRemoveAll";
            this.buttonRemoveAll.Size = new System.Drawing.Size(90, 23);
            this.buttonRemoveAll.TabIndex = 151;
            this.buttonRemoveAll.Text = "Remove All";
            this.buttonRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRemoveAll.UseVisualStyleBackColor = false;
            this.buttonRemoveAll.Click += new System.EventHandler(this.removeAllToolStripMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "16AddFile.png");
            this.imageList.Images.SetKeyName(1, "18RemoveFiles.png");
            this.imageList.Images.SetKeyName(2, "16removeFile.png");
            // 
            // buttonRemove
            // 
            this.buttonRemove.BackColor = System.Drawing.Color.Azure;
            this.buttonRemove.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemove.ImageKey = "16removeFile.png";
            this.buttonRemove.ImageList = this.imageList;
            this.buttonRemove.Location = new System.Drawing.Point(97, 4);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(90, 23);
            this.buttonRemove.TabIndex = 150;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonRemove.UseVisualStyleBackColor = false;
            this.buttonRemove.Click += new System.EventHandler(this.toolStripMenuItemRemove_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.BackColor = System.Drawing.Color.Azure;
            this.buttonAdd.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAdd.ImageKey = "16AddFile.png";
            this.buttonAdd.ImageList = this.imageList;
            this.buttonAdd.Location = new System.Drawing.Point(4, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(90, 23);
            this.buttonAdd.TabIndex = 149;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonAdd.UseVisualStyleBackColor = false;
            this.buttonAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // panelPowerSaving
            // 
            this.panelPowerSaving.Controls.Add(this.dateTimePickerOff);
            this.panelPowerSaving.Controls.Add(this.dateTimePickerOn);
            this.panelPowerSaving.Controls.Add(this.label2);
            this.panelPowerSaving.Controls.Add(this.label9);
            this.panelPowerSaving.Location = new System.Drawing.Point(58, 143);
            this.panelPowerSaving.Name = "panelPowerSaving";
            this.panelPowerSaving.Size = new System.Drawing.Size(189, 44);
            this.panelPowerSaving.TabIndex = 157;
            this.toolTip.SetToolTip(this.panelPowerSaving, "Set Power Save start and end time.");
            this.panelPowerSaving.Visible = false;
            // 
            // dateTimePickerOff
            // 
            this.dateTimePickerOff.CustomFormat = "hh:mm";
            this.dateTimePickerOff.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOff.Location = new System.Drawing.Point(84, 1);
            this.dateTimePickerOff.Name = "dateTimePickerOff";
            this.dateTimePickerOff.ShowUpDown = true;
            this.dateTimePickerOff.Size = new System.Drawing.Size(105, 20);
            this.dateTimePickerOff.TabIndex = 154;
            this.dateTimePickerOff.ValueChanged += new System.EventHandler(this.dateTimePickerOff_ValueChanged);
            // 
            // dateTimePickerOn
            // 
            this.dateTimePickerOn.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePickerOn.Location = new System.Drawing.Point(84, 22);
            this.dateTimePickerOn.Name = "dateTimePickerOn";
            this.dateTimePickerOn.ShowUpDown = true;
            this.dateTimePickerOn.Size = new System.Drawing.Size(105, 20);
            this.dateTimePickerOn.TabIndex = 156;
            this.dateTimePickerOn.ValueChanged += new System.EventHandler(this.dateTimePickerOn_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(2, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 153;
            this.label9.Text = "Turn On";
            // 
            // checkBoxBacgroundRadio
            // 
            this.checkBoxBacgroundRadio.AutoSize = true;
            this.checkBoxBacgroundRadio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxBacgroundRadio.ForeColor = System.Drawing.Color.MediumBlue;
            this.checkBoxBacgroundRadio.Location = new System.Drawing.Point(6, 299);
            this.checkBoxBacgroundRadio.Name = "checkBoxBacgroundRadio";
            this.checkBoxBacgroundRadio.Size = new System.Drawing.Size(128, 17);
            this.checkBoxBacgroundRadio.TabIndex = 163;
            this.checkBoxBacgroundRadio.Text = "Use Radio Bacground";
            this.toolTip.SetToolTip(this.checkBoxBacgroundRadio, "Use a radio station audio as background");
            this.checkBoxBacgroundRadio.UseVisualStyleBackColor = true;
            this.checkBoxBacgroundRadio.CheckedChanged += new System.EventHandler(this.checkBoxBacgroundRadio_CheckedChanged);
            // 
            // comboBoxLanguages
            // 
            this.comboBoxLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxLanguages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLanguages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.comboBoxLanguages.FormattingEnabled = true;
            this.comboBoxLanguages.Location = new System.Drawing.Point(59, 112);
            this.comboBoxLanguages.Name = "comboBoxLanguages";
            this.comboBoxLanguages.Size = new System.Drawing.Size(215, 24);
            this.comboBoxLanguages.TabIndex = 165;
            this.toolTip.SetToolTip(this.comboBoxLanguages, "Select time zone of the dislay.");
            this.comboBoxLanguages.SelectedIndexChanged += new System.EventHandler(this.comboBoxLanguages_SelectedIndexChanged);
            // 
            // checkBoxPowerSaveOn
            // 
            this.checkBoxPowerSaveOn.AutoSize = true;
            this.checkBoxPowerSaveOn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxPowerSaveOn.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxPowerSaveOn.Location = new System.Drawing.Point(7, 157);
            this.checkBoxPowerSaveOn.Name = "checkBoxPowerSaveOn";
            this.checkBoxPowerSaveOn.Size = new System.Drawing.Size(53, 17);
            this.checkBoxPowerSaveOn.TabIndex = 155;
            this.checkBoxPowerSaveOn.Text = "Power";
            this.checkBoxPowerSaveOn.UseVisualStyleBackColor = true;
            this.checkBoxPowerSaveOn.CheckedChanged += new System.EventHandler(this.checkBoxPowerSaveOn_CheckedChanged);
            // 
            // panelAudio
            // 
            this.panelAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAudio.Controls.Add(this.audioFilesGrid);
            this.panelAudio.Controls.Add(this.buttonAdd);
            this.panelAudio.Controls.Add(this.buttonRemove);
            this.panelAudio.Controls.Add(this.buttonRemoveAll);
            this.panelAudio.Location = new System.Drawing.Point(0, 317);
            this.panelAudio.Name = "panelAudio";
            this.panelAudio.Size = new System.Drawing.Size(286, 153);
            this.panelAudio.TabIndex = 160;
            // 
            // textBoxRadioLink
            // 
            this.textBoxRadioLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRadioLink.Location = new System.Drawing.Point(6, 350);
            this.textBoxRadioLink.Name = "textBoxRadioLink";
            this.textBoxRadioLink.Size = new System.Drawing.Size(271, 20);
            this.textBoxRadioLink.TabIndex = 161;
            this.textBoxRadioLink.TabStop = false;
            this.textBoxRadioLink.TextChanged += new System.EventHandler(this.textBoxRadioLink_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label3.Location = new System.Drawing.Point(3, 331);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 162;
            this.label3.Text = "Radio Station [pls]";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.soundControlHBackground);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.soundControlHGlobal);
            this.panel2.Location = new System.Drawing.Point(-7, 239);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(312, 56);
            this.panel2.TabIndex = 164;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(4, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 166;
            this.label5.Text = "Language";

            // 
            // CanvasProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelAudio);
            this.Controls.Add(this.comboBoxLanguages);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.checkBoxBacgroundRadio);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxRadioLink);
            this.Controls.Add(this.panelPowerSaving);
            this.Controls.Add(this.checkBoxPowerSaveOn);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.textBoxNotes);
            this.Controls.Add(this.comboBoxTimeZone);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.solidColorRadioButton);
            this.Controls.Add(this.buttonSelectColor);
            this.Controls.Add(this.bitmapRadioButton);
            this.Controls.Add(this.buttonSelectBackground);
            this.Controls.Add(this.colorPanel);
            this.Controls.Add(this.textBoxFilename);
            this.DoubleBuffered = true;
            this.Name = "CanvasProps";
            this.Size = new System.Drawing.Size(283, 530);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.messageGrid_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.soundControlHBackground)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soundControlHGlobal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.audioFilesGrid)).EndInit();
            this.contextMenuStripAudioFiles.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelPowerSaving.ResumeLayout(false);
            this.panelPowerSaving.PerformLayout();
            this.panelAudio.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
