namespace Monitor
{
    partial class ControlMonitor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlMonitor));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.checkBoxAutoscroll = new System.Windows.Forms.CheckBox();
            this.checkBoxWordWrap = new System.Windows.Forms.CheckBox();
            this.comboBoxLogColor = new System.Windows.Forms.ComboBox();
            this.TextBoxFilter = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.buttonPictureScreenShot = new System.Windows.Forms.Button();
            this.comboBoxNWorkLog = new System.Windows.Forms.ComboBox();
            this.comboBoxHWareLog = new System.Windows.Forms.ComboBox();
            this.comboBoxIP = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.richTextBoxInfo = new System.Windows.Forms.RichTextBox();
            this.checkBoxWakeUp = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonSaveToFIle = new System.Windows.Forms.Button();
            this.wakeUpTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonColorChange = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "16-play.png");
            this.imageList.Images.SetKeyName(1, "16-savesave.png");
            this.imageList.Images.SetKeyName(2, "18-colors.png");
            this.imageList.Images.SetKeyName(3, "15-Search.png");
            this.imageList.Images.SetKeyName(4, "20-Uninstallj.png");
            this.imageList.Images.SetKeyName(5, "20Cancel.png");
            this.imageList.Images.SetKeyName(6, "player_play20.png");
            this.imageList.Images.SetKeyName(7, "player_stop20.png");
            // 
            // checkBoxAutoscroll
            // 
            this.checkBoxAutoscroll.AutoSize = true;
            this.checkBoxAutoscroll.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.checkBoxAutoscroll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAutoscroll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoscroll.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxAutoscroll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAutoscroll.Location = new System.Drawing.Point(4, 313);
            this.checkBoxAutoscroll.Name = "checkBoxAutoscroll";
            this.checkBoxAutoscroll.Size = new System.Drawing.Size(74, 17);
            this.checkBoxAutoscroll.TabIndex = 58;
            this.checkBoxAutoscroll.Text = "Auto Scroll";
            this.checkBoxAutoscroll.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.checkBoxAutoscroll.UseVisualStyleBackColor = true;
            this.checkBoxAutoscroll.CheckedChanged += new System.EventHandler(this.checkBoxAutoscroll_CheckedChanged);
            // 
            // checkBoxWordWrap
            // 
            this.checkBoxWordWrap.AutoSize = true;
            this.checkBoxWordWrap.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.checkBoxWordWrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWordWrap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWordWrap.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxWordWrap.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxWordWrap.Location = new System.Drawing.Point(4, 337);
            this.checkBoxWordWrap.Name = "checkBoxWordWrap";
            this.checkBoxWordWrap.Size = new System.Drawing.Size(78, 17);
            this.checkBoxWordWrap.TabIndex = 60;
            this.checkBoxWordWrap.Text = "Word Wrap";
            this.checkBoxWordWrap.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.checkBoxWordWrap.UseVisualStyleBackColor = true;
            this.checkBoxWordWrap.CheckedChanged += new System.EventHandler(this.checkBoxWordWrap_CheckedChanged);
            // 
            // comboBoxLogColor
            // 
            this.comboBoxLogColor.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxLogColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxLogColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLogColor.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLogColor.FormattingEnabled = true;
            this.comboBoxLogColor.Items.AddRange(new object[] {
            "ALL",
            "DEBUG",
            "INFO",
            "WARNING",
            "ERROR",
            "FATAL"});
            this.comboBoxLogColor.Location = new System.Drawing.Point(4, 113);
            this.comboBoxLogColor.Name = "comboBoxLogColor";
            this.comboBoxLogColor.Size = new System.Drawing.Size(95, 21);
            this.comboBoxLogColor.TabIndex = 74;
            this.toolTip.SetToolTip(this.comboBoxLogColor, "Modify the colors associated with log levels.");
            this.comboBoxLogColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogColor_SelectedIndexChanged);
            // 
            // TextBoxFilter
            // 
            this.TextBoxFilter.BackColor = System.Drawing.Color.Ivory;
            this.TextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxFilter.Location = new System.Drawing.Point(4, 66);
            this.TextBoxFilter.Name = "TextBoxFilter";
            this.TextBoxFilter.Size = new System.Drawing.Size(95, 20);
            this.TextBoxFilter.TabIndex = 66;
            this.toolTip.SetToolTip(this.TextBoxFilter, "Write text and press CR. It will be used as filter.");
            this.TextBoxFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxFilter_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(4, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 77;
            this.label4.Text = "Colors";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(4, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 76;
            this.label5.Text = "Text filter";
            // 
            // comboBoxLogLevel
            // 
            this.comboBoxLogLevel.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLogLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxLogLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLogLevel.FormattingEnabled = true;
            this.comboBoxLogLevel.Items.AddRange(new object[] {
            "DEBUG",
            "INFO",
            "ERROR",
            "CRITICAL"});
            this.comboBoxLogLevel.Location = new System.Drawing.Point(4, 402);
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.Size = new System.Drawing.Size(95, 21);
            this.comboBoxLogLevel.TabIndex = 84;
            this.toolTip.SetToolTip(this.comboBoxLogLevel, "Set minimum log level.");
            this.comboBoxLogLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxRemoteLevel_SelectedIndexChanged);
            // 
            // buttonPictureScreenShot
            // 
            this.buttonPictureScreenShot.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonPictureScreenShot.FlatAppearance.BorderColor = System.Drawing.SystemColors.HighlightText;
            this.buttonPictureScreenShot.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonPictureScreenShot.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.buttonPictureScreenShot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPictureScreenShot.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonPictureScreenShot.Location = new System.Drawing.Point(4, 516);
            this.buttonPictureScreenShot.Name = "buttonPictureScreenShot";
            this.buttonPictureScreenShot.Size = new System.Drawing.Size(95, 25);
            this.buttonPictureScreenShot.TabIndex = 82;
            this.buttonPictureScreenShot.Text = "Get Screen Shot";
            this.buttonPictureScreenShot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPictureScreenShot.UseVisualStyleBackColor = false;
            this.buttonPictureScreenShot.Click += new System.EventHandler(this.pictureBoxScreenShot_Click);
            // 
            // comboBoxNWorkLog
            // 
            this.comboBoxNWorkLog.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxNWorkLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNWorkLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxNWorkLog.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxNWorkLog.FormattingEnabled = true;
            this.comboBoxNWorkLog.Items.AddRange(new object[] {
            "Disabled",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.comboBoxNWorkLog.Location = new System.Drawing.Point(4, 485);
            this.comboBoxNWorkLog.Name = "comboBoxNWorkLog";
            this.comboBoxNWorkLog.Size = new System.Drawing.Size(95, 21);
            this.comboBoxNWorkLog.TabIndex = 80;
            this.toolTip.SetToolTip(this.comboBoxNWorkLog, "Start logging of network bandwith in selected display.");
            this.comboBoxNWorkLog.TextChanged += new System.EventHandler(this.comboBoxNWorkLog_SelectedIndexChanged);
            // 
            // comboBoxHWareLog
            // 
            this.comboBoxHWareLog.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxHWareLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHWareLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHWareLog.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxHWareLog.FormattingEnabled = true;
            this.comboBoxHWareLog.Items.AddRange(new object[] {
            "Disabled",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.comboBoxHWareLog.Location = new System.Drawing.Point(4, 443);
            this.comboBoxHWareLog.Name = "comboBoxHWareLog";
            this.comboBoxHWareLog.Size = new System.Drawing.Size(95, 21);
            this.comboBoxHWareLog.TabIndex = 78;
            this.toolTip.SetToolTip(this.comboBoxHWareLog, "Start hardware logs in selected display.");
            this.comboBoxHWareLog.TextChanged += new System.EventHandler(this.comboBoxHWareLog_SelectedIndexChanged);
            // 
            // comboBoxIP
            // 
            this.comboBoxIP.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxIP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxIP.FormattingEnabled = true;
            this.comboBoxIP.Items.AddRange(new object[] {
            "ALL"});
            this.comboBoxIP.Location = new System.Drawing.Point(4, 18);
            this.comboBoxIP.Name = "comboBoxIP";
            this.comboBoxIP.Size = new System.Drawing.Size(95, 21);
            this.comboBoxIP.Sorted = true;
            this.comboBoxIP.TabIndex = 69;
            this.toolTip.SetToolTip(this.comboBoxIP, "IPAddress to be used as the target for remote commands.");
            this.comboBoxIP.SelectedIndexChanged += new System.EventHandler(this.comboBoxIPFilter_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(4, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 15);
            this.label8.TabIndex = 78;
            this.label8.Text = "IP Address";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(4, 386);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 83;
            this.label2.Text = "LogLevel";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(4, 427);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 15);
            this.label6.TabIndex = 77;
            this.label6.Text = "Hware Log [ms]";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(4, 469);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 15);
            this.label7.TabIndex = 79;
            this.label7.Text = "Network Log [ms]";
            // 
            // richTextBoxInfo
            // 
            this.richTextBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxInfo.BackColor = System.Drawing.Color.Ivory;
            this.richTextBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxInfo.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxInfo.HideSelection = false;
            this.richTextBoxInfo.Location = new System.Drawing.Point(110, 3);
            this.richTextBoxInfo.Name = "richTextBoxInfo";
            this.richTextBoxInfo.Size = new System.Drawing.Size(609, 536);
            this.richTextBoxInfo.TabIndex = 77;
            this.richTextBoxInfo.Text = "";
            this.richTextBoxInfo.WordWrap = false;
            this.richTextBoxInfo.TextChanged += new System.EventHandler(this.richTextBoxInfo_TextChanged);
            // 
            // checkBoxWakeUp
            // 
            this.checkBoxWakeUp.AutoSize = true;
            this.checkBoxWakeUp.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.checkBoxWakeUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWakeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWakeUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxWakeUp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxWakeUp.Location = new System.Drawing.Point(4, 361);
            this.checkBoxWakeUp.Name = "checkBoxWakeUp";
            this.checkBoxWakeUp.Size = new System.Drawing.Size(69, 17);
            this.checkBoxWakeUp.TabIndex = 85;
            this.checkBoxWakeUp.Text = "Wake Up";
            this.checkBoxWakeUp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.checkBoxWakeUp.UseVisualStyleBackColor = true;
            this.checkBoxWakeUp.CheckedChanged += new System.EventHandler(this.checkBoxWakeUp_CheckedChanged);
            // 
            // buttonSaveToFIle
            // 
            this.buttonSaveToFIle.BackColor = System.Drawing.Color.Azure;
            this.buttonSaveToFIle.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonSaveToFIle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSaveToFIle.ForeColor = System.Drawing.Color.Green;
            this.buttonSaveToFIle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveToFIle.ImageKey = "16-savesave.png";
            this.buttonSaveToFIle.ImageList = this.imageList;
            this.buttonSaveToFIle.Location = new System.Drawing.Point(4, 210);
            this.buttonSaveToFIle.Name = "buttonSaveToFIle";
            this.buttonSaveToFIle.Size = new System.Drawing.Size(95, 25);
            this.buttonSaveToFIle.TabIndex = 75;
            this.buttonSaveToFIle.Text = "Save Logs";
            this.buttonSaveToFIle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonSaveToFIle, "Save logs to a text file for later use.");
            this.buttonSaveToFIle.UseVisualStyleBackColor = false;
            this.buttonSaveToFIle.Click += new System.EventHandler(this.buttonSaveToFIle_Click);
            // 
            // wakeUpTimer
            // 
            this.wakeUpTimer.Interval = 1000;
            this.wakeUpTimer.Tick += new System.EventHandler(this.wakeUpTimer_Tick);
            // 
            // buttonSearch
            // 
            this.buttonSearch.BackColor = System.Drawing.Color.Azure;
            this.buttonSearch.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSearch.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.buttonSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonSearch.ImageKey = "15-Search.png";
            this.buttonSearch.ImageList = this.imageList;
            this.buttonSearch.Location = new System.Drawing.Point(4, 179);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(95, 25);
            this.buttonSearch.TabIndex = 78;
            this.buttonSearch.Text = " Search";
            this.buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // buttonClearAll
            // 
            this.buttonClearAll.BackColor = System.Drawing.Color.Azure;
            this.buttonClearAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClearAll.ForeColor = System.Drawing.Color.Red;
            this.buttonClearAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonClearAll.ImageKey = "20-Uninstallj.png";
            this.buttonClearAll.ImageList = this.imageList;
            this.buttonClearAll.Location = new System.Drawing.Point(4, 241);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(95, 25);
            this.buttonClearAll.TabIndex = 79;
            this.buttonClearAll.Text = "Clear Logs";
            this.buttonClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClearAll.UseVisualStyleBackColor = false;
            this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.BackColor = System.Drawing.Color.Azure;
            this.buttonPause.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPause.ForeColor = System.Drawing.Color.Blue;
            this.buttonPause.ImageKey = "player_stop20.png";
            this.buttonPause.ImageList = this.imageList;
            this.buttonPause.Location = new System.Drawing.Point(4, 272);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(95, 25);
            this.buttonPause.TabIndex = 78;
            this.buttonPause.Text = "Stop Log";
            this.buttonPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonPause.UseVisualStyleBackColor = false;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // buttonColorChange
            // 
            this.buttonColorChange.BackColor = System.Drawing.Color.Azure;
            this.buttonColorChange.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonColorChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonColorChange.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.buttonColorChange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonColorChange.ImageKey = "18-colors.png";
            this.buttonColorChange.ImageList = this.imageList;
            this.buttonColorChange.Location = new System.Drawing.Point(4, 148);
            this.buttonColorChange.Name = "buttonColorChange";
            this.buttonColorChange.Size = new System.Drawing.Size(95, 25);
            this.buttonColorChange.TabIndex = 75;
            this.buttonColorChange.Text = " Change";
            this.buttonColorChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonColorChange.UseVisualStyleBackColor = false;
            this.buttonColorChange.Click += new System.EventHandler(this.buttonColorChange_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(103, 70);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = global::Monitor.Properties.Resources.cut24;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::Monitor.Properties.Resources.copy24;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::Monitor.Properties.Resources.paste24;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // ControlMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.checkBoxWakeUp);
            this.Controls.Add(this.comboBoxLogLevel);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonPictureScreenShot);
            this.Controls.Add(this.richTextBoxInfo);
            this.Controls.Add(this.comboBoxNWorkLog);
            this.Controls.Add(this.buttonClearAll);
            this.Controls.Add(this.comboBoxHWareLog);
            this.Controls.Add(this.comboBoxIP);
            this.Controls.Add(this.checkBoxAutoscroll);
            this.Controls.Add(this.buttonSaveToFIle);
            this.Controls.Add(this.checkBoxWordWrap);
            this.Controls.Add(this.comboBoxLogColor);
            this.Controls.Add(this.buttonPause);
            this.Controls.Add(this.buttonColorChange);
            this.Controls.Add(this.TextBoxFilter);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Name = "ControlMonitor";
            this.Size = new System.Drawing.Size(740, 574);
            this.Load += new System.EventHandler(this.FormInfo_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ControlMonitor_MouseDown);
            this.MouseLeave += new System.EventHandler(this.ControlMonitor_MouseLeave);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion // Component Designer generated code

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button buttonClearAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBoxAutoscroll;
        private System.Windows.Forms.Button buttonSaveToFIle;
        private System.Windows.Forms.CheckBox checkBoxWordWrap;
        public System.Windows.Forms.ComboBox comboBoxLogColor;
        private System.Windows.Forms.Button buttonPause;
        public System.Windows.Forms.TextBox TextBoxFilter;
        private System.Windows.Forms.Button buttonColorChange;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonPictureScreenShot;
        public System.Windows.Forms.ComboBox comboBoxNWorkLog;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.ComboBox comboBoxHWareLog;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox comboBoxIP;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.RichTextBox richTextBoxInfo;
        public System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxWakeUp;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer wakeUpTimer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
    }
}
