namespace MonitorApp {
    partial class FormMain {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.comboBoxLogLevel = new System.Windows.Forms.ComboBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonPictureScreenShot = new System.Windows.Forms.Button();
            this.richTextBoxInfo = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBoxNWorkLog = new System.Windows.Forms.ComboBox();
            this.buttonClearAll = new System.Windows.Forms.Button();
            this.comboBoxHWareLog = new System.Windows.Forms.ComboBox();
            this.checkBoxAutoscroll = new System.Windows.Forms.CheckBox();
            this.buttonSaveToFIle = new System.Windows.Forms.Button();
            this.comboBoxIPFilter = new System.Windows.Forms.ComboBox();
            this.checkBoxWordWrap = new System.Windows.Forms.CheckBox();
            this.comboBoxLogColor = new System.Windows.Forms.ComboBox();
            this.buttonPause = new System.Windows.Forms.Button();
            this.buttonColorChange = new System.Windows.Forms.Button();
            this.TextBoxFilter = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxWakeUp = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonDettings = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.wakeUpTimer = new System.Windows.Forms.Timer(this.components);
            this.buttonExit = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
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
            this.comboBoxLogLevel.Location = new System.Drawing.Point(8, 382);
            this.comboBoxLogLevel.Name = "comboBoxLogLevel";
            this.comboBoxLogLevel.Size = new System.Drawing.Size(95, 21);
            this.comboBoxLogLevel.TabIndex = 107;
            this.toolTip.SetToolTip(this.comboBoxLogLevel, "Force minimum log level.");
            this.comboBoxLogLevel.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogPath_SelectedIndexChanged);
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
            this.buttonSearch.Location = new System.Drawing.Point(8, 180);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(95, 25);
            this.buttonSearch.TabIndex = 99;
            this.buttonSearch.Text = " Search";
            this.buttonSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSearch.UseVisualStyleBackColor = false;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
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
            this.imageList.Images.SetKeyName(6, "player_stop20.png");
            this.imageList.Images.SetKeyName(7, "player_play20.png");
            this.imageList.Images.SetKeyName(8, "20-Stop.png");
            // 
            // buttonPictureScreenShot
            // 
            this.buttonPictureScreenShot.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.buttonPictureScreenShot.FlatAppearance.BorderColor = System.Drawing.SystemColors.HighlightText;
            this.buttonPictureScreenShot.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonPictureScreenShot.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Info;
            this.buttonPictureScreenShot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPictureScreenShot.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.buttonPictureScreenShot.Location = new System.Drawing.Point(8, 499);
            this.buttonPictureScreenShot.Name = "buttonPictureScreenShot";
            this.buttonPictureScreenShot.Size = new System.Drawing.Size(95, 25);
            this.buttonPictureScreenShot.TabIndex = 105;
            this.buttonPictureScreenShot.Text = "Get Screen Shot";
            this.buttonPictureScreenShot.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonPictureScreenShot, "Capture screen shot (LOCAL only)");
            this.buttonPictureScreenShot.UseVisualStyleBackColor = false;
            this.buttonPictureScreenShot.Click += new System.EventHandler(this.pictureBoxScreenShot_Click);
            // 
            // richTextBoxInfo
            // 
            this.richTextBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxInfo.BackColor = System.Drawing.Color.Ivory;
            this.richTextBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxInfo.ContextMenuStrip = this.contextMenuStrip;
            this.richTextBoxInfo.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxInfo.HideSelection = false;
            this.richTextBoxInfo.Location = new System.Drawing.Point(111, 0);
            this.richTextBoxInfo.MinimumSize = new System.Drawing.Size(593, 566);
            this.richTextBoxInfo.Name = "richTextBoxInfo";
            this.richTextBoxInfo.Size = new System.Drawing.Size(593, 566);
            this.richTextBoxInfo.TabIndex = 95;
            this.richTextBoxInfo.Text = "";
            this.richTextBoxInfo.WordWrap = false;
            this.richTextBoxInfo.TextChanged += new System.EventHandler(this.richTextBoxInfo_TextChanged);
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
            this.cutToolStripMenuItem.Image = global::MonitorApp.Properties.Resources.cut24;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::MonitorApp.Properties.Resources.copy24;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = global::MonitorApp.Properties.Resources.paste24;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // comboBoxNWorkLog
            // 
            this.comboBoxNWorkLog.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxNWorkLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNWorkLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxNWorkLog.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxNWorkLog.FormattingEnabled = true;
            this.comboBoxNWorkLog.Items.AddRange(new object[] {
            "",
            "Disabled",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.comboBoxNWorkLog.Location = new System.Drawing.Point(8, 472);
            this.comboBoxNWorkLog.Name = "comboBoxNWorkLog";
            this.comboBoxNWorkLog.Size = new System.Drawing.Size(95, 21);
            this.comboBoxNWorkLog.TabIndex = 104;
            this.toolTip.SetToolTip(this.comboBoxNWorkLog, "Log Network info (LOCAL).");
            this.comboBoxNWorkLog.SelectedIndexChanged += new System.EventHandler(this.comboBoxNWorkLog_SelectedIndexChanged);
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
            this.buttonClearAll.Location = new System.Drawing.Point(8, 236);
            this.buttonClearAll.Name = "buttonClearAll";
            this.buttonClearAll.Size = new System.Drawing.Size(95, 25);
            this.buttonClearAll.TabIndex = 102;
            this.buttonClearAll.Text = "Clear Logs";
            this.buttonClearAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonClearAll, "Deletes all logs, displayed or not.");
            this.buttonClearAll.UseVisualStyleBackColor = false;
            this.buttonClearAll.Click += new System.EventHandler(this.buttonClearAll_Click);
            // 
            // comboBoxHWareLog
            // 
            this.comboBoxHWareLog.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxHWareLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHWareLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxHWareLog.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxHWareLog.FormattingEnabled = true;
            this.comboBoxHWareLog.Items.AddRange(new object[] {
            "",
            "Disabled",
            "100",
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "10000"});
            this.comboBoxHWareLog.Location = new System.Drawing.Point(8, 427);
            this.comboBoxHWareLog.Name = "comboBoxHWareLog";
            this.comboBoxHWareLog.Size = new System.Drawing.Size(95, 21);
            this.comboBoxHWareLog.TabIndex = 101;
            this.toolTip.SetToolTip(this.comboBoxHWareLog, "Log hardware info (LOCAL).");
            this.comboBoxHWareLog.SelectedIndexChanged += new System.EventHandler(this.comboBoxHWareLog_SelectedIndexChanged);
            // 
            // checkBoxAutoscroll
            // 
            this.checkBoxAutoscroll.AutoSize = true;
            this.checkBoxAutoscroll.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.checkBoxAutoscroll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxAutoscroll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoscroll.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxAutoscroll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAutoscroll.Location = new System.Drawing.Point(8, 297);
            this.checkBoxAutoscroll.Name = "checkBoxAutoscroll";
            this.checkBoxAutoscroll.Size = new System.Drawing.Size(74, 17);
            this.checkBoxAutoscroll.TabIndex = 85;
            this.checkBoxAutoscroll.Text = "Auto Scroll";
            this.checkBoxAutoscroll.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.checkBoxAutoscroll.UseVisualStyleBackColor = true;
            this.checkBoxAutoscroll.CheckedChanged += new System.EventHandler(this.checkBoxAutoscroll_CheckedChanged);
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
            this.buttonSaveToFIle.Location = new System.Drawing.Point(8, 208);
            this.buttonSaveToFIle.Name = "buttonSaveToFIle";
            this.buttonSaveToFIle.Size = new System.Drawing.Size(95, 25);
            this.buttonSaveToFIle.TabIndex = 92;
            this.buttonSaveToFIle.Text = "Save Logs";
            this.buttonSaveToFIle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonSaveToFIle, "Save all log to a text file.");
            this.buttonSaveToFIle.UseVisualStyleBackColor = false;
            this.buttonSaveToFIle.Click += new System.EventHandler(this.buttonSaveToFIle_Click);
            // 
            // comboBoxIPFilter
            // 
            this.comboBoxIPFilter.BackColor = System.Drawing.Color.Ivory;
            this.comboBoxIPFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxIPFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxIPFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxIPFilter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxIPFilter.FormattingEnabled = true;
            this.comboBoxIPFilter.Items.AddRange(new object[] {
            "ALL"});
            this.comboBoxIPFilter.Location = new System.Drawing.Point(8, 28);
            this.comboBoxIPFilter.Name = "comboBoxIPFilter";
            this.comboBoxIPFilter.Size = new System.Drawing.Size(95, 21);
            this.comboBoxIPFilter.Sorted = true;
            this.comboBoxIPFilter.TabIndex = 90;
            this.toolTip.SetToolTip(this.comboBoxIPFilter, "Select IPAddress to be ahown.");
            this.comboBoxIPFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxIPFilter_SelectedIndexChanged);
            // 
            // checkBoxWordWrap
            // 
            this.checkBoxWordWrap.AutoSize = true;
            this.checkBoxWordWrap.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.checkBoxWordWrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWordWrap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWordWrap.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxWordWrap.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxWordWrap.Location = new System.Drawing.Point(8, 318);
            this.checkBoxWordWrap.Name = "checkBoxWordWrap";
            this.checkBoxWordWrap.Size = new System.Drawing.Size(78, 17);
            this.checkBoxWordWrap.TabIndex = 86;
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
            this.comboBoxLogColor.Location = new System.Drawing.Point(8, 120);
            this.comboBoxLogColor.Name = "comboBoxLogColor";
            this.comboBoxLogColor.Size = new System.Drawing.Size(95, 21);
            this.comboBoxLogColor.TabIndex = 89;
            this.comboBoxLogColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxLogColor_SelectedIndexChanged);
            // 
            // buttonPause
            // 
            this.buttonPause.BackColor = System.Drawing.Color.Azure;
            this.buttonPause.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonPause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPause.ForeColor = System.Drawing.Color.Blue;
            this.buttonPause.ImageKey = "player_stop20.png";
            this.buttonPause.ImageList = this.imageList;
            this.buttonPause.Location = new System.Drawing.Point(8, 264);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(95, 25);
            this.buttonPause.TabIndex = 98;
            this.buttonPause.Text = "Stop Log";
            this.buttonPause.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonPause, "Will disable \"LOCAL\" logging only!");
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
            this.buttonColorChange.Location = new System.Drawing.Point(8, 152);
            this.buttonColorChange.Name = "buttonColorChange";
            this.buttonColorChange.Size = new System.Drawing.Size(95, 25);
            this.buttonColorChange.TabIndex = 91;
            this.buttonColorChange.Text = " Change";
            this.buttonColorChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonColorChange, "Change coloer assigned to error levels.");
            this.buttonColorChange.UseVisualStyleBackColor = false;
            this.buttonColorChange.Click += new System.EventHandler(this.buttonColorChange_Click);
            // 
            // TextBoxFilter
            // 
            this.TextBoxFilter.BackColor = System.Drawing.Color.Ivory;
            this.TextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TextBoxFilter.Location = new System.Drawing.Point(8, 74);
            this.TextBoxFilter.Name = "TextBoxFilter";
            this.TextBoxFilter.Size = new System.Drawing.Size(95, 20);
            this.TextBoxFilter.TabIndex = 87;
            this.toolTip.SetToolTip(this.TextBoxFilter, "Enter text press CR. Remove text to disable.");
            this.TextBoxFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxFilter_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(8, 410);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 15);
            this.label6.TabIndex = 96;
            this.label6.Text = "Hware Log [ms]";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(8, 57);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 94;
            this.label5.Text = "Text filter";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 15);
            this.label4.TabIndex = 97;
            this.label4.Text = "Colors";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 366);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 106;
            this.label2.Text = "LogLevel";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(8, 456);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 15);
            this.label7.TabIndex = 103;
            this.label7.Text = "Network Log [ms]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 15);
            this.label1.TabIndex = 93;
            this.label1.Text = "IP Address";
            // 
            // checkBoxWakeUp
            // 
            this.checkBoxWakeUp.AutoSize = true;
            this.checkBoxWakeUp.FlatAppearance.BorderColor = System.Drawing.Color.Yellow;
            this.checkBoxWakeUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWakeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxWakeUp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBoxWakeUp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxWakeUp.Location = new System.Drawing.Point(8, 339);
            this.checkBoxWakeUp.Name = "checkBoxWakeUp";
            this.checkBoxWakeUp.Size = new System.Drawing.Size(69, 17);
            this.checkBoxWakeUp.TabIndex = 108;
            this.checkBoxWakeUp.Text = "Wake Up";
            this.checkBoxWakeUp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.toolTip.SetToolTip(this.checkBoxWakeUp, "Send a WakeUp signal to all (LOCAL) screens.");
            this.checkBoxWakeUp.UseVisualStyleBackColor = true;
            this.checkBoxWakeUp.CheckedChanged += new System.EventHandler(this.checkBoxWakeUp_CheckedChanged);
            // 
            // buttonDettings
            // 
            this.buttonDettings.AllowDrop = true;
            this.buttonDettings.BackColor = System.Drawing.Color.Transparent;
            this.buttonDettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDettings.FlatAppearance.BorderSize = 0;
            this.buttonDettings.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.buttonDettings.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonDettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDettings.ForeColor = System.Drawing.SystemColors.WindowText;
            this.buttonDettings.Image = global::MonitorApp.Properties.Resources._14_SettingsLight;
            this.buttonDettings.Location = new System.Drawing.Point(86, 0);
            this.buttonDettings.Name = "buttonDettings";
            this.buttonDettings.Size = new System.Drawing.Size(22, 22);
            this.buttonDettings.TabIndex = 185;
            this.buttonDettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDettings.UseVisualStyleBackColor = false;
            this.buttonDettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "braneRix.ico");
            // 
            // wakeUpTimer
            // 
            this.wakeUpTimer.Interval = 1000;
            this.wakeUpTimer.Tick += new System.EventHandler(this.wakeUpTimer_Tick);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.Azure;
            this.buttonExit.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Snow;
            this.buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.ForeColor = System.Drawing.Color.Red;
            this.buttonExit.ImageKey = "20-Stop.png";
            this.buttonExit.ImageList = this.imageList;
            this.buttonExit.Location = new System.Drawing.Point(8, 530);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(95, 28);
            this.buttonExit.TabIndex = 186;
            this.buttonExit.Text = "  Exit";
            this.buttonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click_1);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 566);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.buttonDettings);
            this.Controls.Add(this.checkBoxWakeUp);
            this.Controls.Add(this.comboBoxLogLevel);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.buttonPictureScreenShot);
            this.Controls.Add(this.richTextBoxInfo);
            this.Controls.Add(this.comboBoxNWorkLog);
            this.Controls.Add(this.buttonClearAll);
            this.Controls.Add(this.comboBoxHWareLog);
            this.Controls.Add(this.checkBoxAutoscroll);
            this.Controls.Add(this.buttonSaveToFIle);
            this.Controls.Add(this.comboBoxIPFilter);
            this.Controls.Add(this.checkBoxWordWrap);
            this.Controls.Add(this.comboBoxLogColor);
            this.Controls.Add(this.buttonPause);
            this.Controls.Add(this.buttonColorChange);
            this.Controls.Add(this.TextBoxFilter);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(720, 605);
            this.Name = "FormMain";
            this.Text = "braneRix Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainUI_FormClosing);
            this.Load += new System.EventHandler(this.FormInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.ComboBox comboBoxLogLevel;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button buttonPictureScreenShot;
        public System.Windows.Forms.RichTextBox richTextBoxInfo;
        public System.Windows.Forms.ComboBox comboBoxNWorkLog;
        private System.Windows.Forms.Button buttonClearAll;
        public System.Windows.Forms.ComboBox comboBoxHWareLog;
        private System.Windows.Forms.Button buttonSaveToFIle;
        public System.Windows.Forms.ComboBox comboBoxIPFilter;
        private System.Windows.Forms.CheckBox checkBoxWordWrap;
        public System.Windows.Forms.ComboBox comboBoxLogColor;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.Button buttonColorChange;
        public System.Windows.Forms.TextBox TextBoxFilter;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxWakeUp;
        private System.Windows.Forms.ToolTip toolTip;
        public System.Windows.Forms.Button buttonDettings;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer wakeUpTimer;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        public System.Windows.Forms.CheckBox checkBoxAutoscroll;
    }
}
