namespace Config
{
	partial class ControlConfig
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlConfig));
			this.soundControlHBackground = new System.Windows.Forms.TrackBar();
			this.label6 = new System.Windows.Forms.Label();
			this.soundControlHGlobal = new System.Windows.Forms.TrackBar();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxApk = new System.Windows.Forms.TextBox();
			this.textBoxDisplayName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxDns = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxScreenSize = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxSubnet = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.imageListPower = new System.Windows.Forms.ImageList(this.components);
			this.textBoxIPAddress = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.buttonReporting = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.buttonWebLogging = new System.Windows.Forms.Button();
			this.buttonScan = new System.Windows.Forms.Button();
			this.buttonWebConfig = new System.Windows.Forms.Button();
			this.buttonChangeEventsChannel = new System.Windows.Forms.Button();
			this.textBoxAndroidId = new System.Windows.Forms.TextBox();
			this.textBoxVersion = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.imageList20 = new System.Windows.Forms.ImageList(this.components);
			this.comboBoxAdapter = new System.Windows.Forms.ComboBox();
			this.timerClean = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.radioButtonUseMulticast = new System.Windows.Forms.RadioButton();
			this.radioButtonUsePortScan = new System.Windows.Forms.RadioButton();
			this.trackBarSoundLevel = new System.Windows.Forms.TrackBar();
			this.textBoxDesignInfo = new System.Windows.Forms.TextBox();
			this.buttonAudioComms = new System.Windows.Forms.Button();
			this.buttonCloud = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.imageRevisions = new System.Windows.Forms.ImageList(this.components);
			this.progressBarSoundLevel = new System.Windows.Forms.ProgressBar();
			this.pictureBoxDesign = new System.Windows.Forms.PictureBox();
			this.contextMenuDiscover = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuDiscoverOneDroid = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDiscoverAndroid = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.soundControlHBackground)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.soundControlHGlobal)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSoundLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDesign)).BeginInit();
			this.contextMenuDiscover.SuspendLayout();
			this.SuspendLayout();
			// 
			// soundControlHBackground
			// 
			this.soundControlHBackground.Location = new System.Drawing.Point(6, 73);
			this.soundControlHBackground.Maximum = 100;
			this.soundControlHBackground.Name = "soundControlHBackground";
			this.soundControlHBackground.Size = new System.Drawing.Size(188, 45);
			this.soundControlHBackground.TabIndex = 133;
			this.soundControlHBackground.TickFrequency = 10;
			this.toolTip.SetToolTip(this.soundControlHBackground, "Vary background audio volume of the selected display.");
			this.soundControlHBackground.Scroll += new System.EventHandler(this.trackbarCurrentPosition_Scroll);
			this.soundControlHBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackbarCurrentPosition_MouseDown);
			this.soundControlHBackground.MouseUp += new System.Windows.Forms.MouseEventHandler(this.soundControlHBackground_MouseUp);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label6.ImageIndex = 0;
			this.label6.Location = new System.Drawing.Point(6, 54);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 13);
			this.label6.TabIndex = 135;
			this.label6.Text = "Background Music        ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// soundControlHGlobal
			// 
			this.soundControlHGlobal.Location = new System.Drawing.Point(6, 22);
			this.soundControlHGlobal.Maximum = 100;
			this.soundControlHGlobal.Name = "soundControlHGlobal";
			this.soundControlHGlobal.Size = new System.Drawing.Size(188, 45);
			this.soundControlHGlobal.TabIndex = 132;
			this.soundControlHGlobal.TickFrequency = 10;
			this.toolTip.SetToolTip(this.soundControlHGlobal, "Vary global volume of the selected display.");
			this.soundControlHGlobal.Scroll += new System.EventHandler(this.trackbarCurrentPosition_Scroll);
			this.soundControlHGlobal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackbarCurrentPosition_MouseDown);
			this.soundControlHGlobal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.soundControlHGlobal_MouseUp);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label8.ImageKey = "sound.png";
			this.label8.Location = new System.Drawing.Point(6, 6);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 13);
			this.label8.TabIndex = 134;
			this.label8.Text = "Global  Volume              ";
			// 
			// textBoxApk
			// 
			this.textBoxApk.BackColor = System.Drawing.Color.Ivory;
			this.textBoxApk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxApk.Location = new System.Drawing.Point(245, 29);
			this.textBoxApk.Name = "textBoxApk";
			this.textBoxApk.ReadOnly = true;
			this.textBoxApk.Size = new System.Drawing.Size(122, 20);
			this.textBoxApk.TabIndex = 150;
			this.textBoxApk.TabStop = false;
			this.textBoxApk.Text = "Apk-1234";
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.BackColor = System.Drawing.Color.Ivory;
			this.textBoxDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDisplayName.Location = new System.Drawing.Point(245, 4);
			this.textBoxDisplayName.MaxLength = 255;
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(122, 20);
			this.textBoxDisplayName.TabIndex = 145;
			this.textBoxDisplayName.Tag = "";
			this.textBoxDisplayName.Text = "Sample Display";
			this.toolTip.SetToolTip(this.textBoxDisplayName, "Write new name and press ENTER to change.");
			this.textBoxDisplayName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDisplayName_KeyDown);
			this.textBoxDisplayName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBoxDisplayName_MouseDown);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(200, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 13);
			this.label5.TabIndex = 149;
			this.label5.Text = "Name";
			// 
			// textBoxDns
			// 
			this.textBoxDns.BackColor = System.Drawing.Color.Ivory;
			this.textBoxDns.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDns.Location = new System.Drawing.Point(419, 54);
			this.textBoxDns.MaxLength = 15;
			this.textBoxDns.Name = "textBoxDns";
			this.textBoxDns.ReadOnly = true;
			this.textBoxDns.Size = new System.Drawing.Size(96, 20);
			this.textBoxDns.TabIndex = 144;
			this.textBoxDns.Text = "192.168.1.5";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(373, 58);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 13);
			this.label4.TabIndex = 148;
			this.label4.Text = "DNS";
			// 
			// textBoxScreenSize
			// 
			this.textBoxScreenSize.BackColor = System.Drawing.Color.Ivory;
			this.textBoxScreenSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxScreenSize.Font = new System.Drawing.Font("Microsoft Tai Le", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxScreenSize.Location = new System.Drawing.Point(419, 79);
			this.textBoxScreenSize.MaxLength = 15;
			this.textBoxScreenSize.Name = "textBoxScreenSize";
			this.textBoxScreenSize.ReadOnly = true;
			this.textBoxScreenSize.Size = new System.Drawing.Size(96, 23);
			this.textBoxScreenSize.TabIndex = 142;
			this.textBoxScreenSize.Text = "2560x1440";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(373, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(27, 13);
			this.label3.TabIndex = 146;
			this.label3.Text = "Size";
			// 
			// textBoxSubnet
			// 
			this.textBoxSubnet.BackColor = System.Drawing.Color.Ivory;
			this.textBoxSubnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSubnet.Location = new System.Drawing.Point(419, 29);
			this.textBoxSubnet.MaxLength = 15;
			this.textBoxSubnet.Name = "textBoxSubnet";
			this.textBoxSubnet.ReadOnly = true;
			this.textBoxSubnet.Size = new System.Drawing.Size(96, 20);
			this.textBoxSubnet.TabIndex = 141;
			this.textBoxSubnet.Text = "255.255.255.0";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(373, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 143;
			this.label2.Text = "Subnet";
			// 
			// imageListPower
			// 
			this.imageListPower.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPower.ImageStream")));
			this.imageListPower.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPower.Images.SetKeyName(0, "20-info3.png");
			this.imageListPower.Images.SetKeyName(1, "20information-symbol.png");
			this.imageListPower.Images.SetKeyName(2, "20info-sign.png");
			this.imageListPower.Images.SetKeyName(3, "20Cancel.png");
			this.imageListPower.Images.SetKeyName(4, "20-Cancelr.png");
			this.imageListPower.Images.SetKeyName(5, "20-switchOff2.png");
			this.imageListPower.Images.SetKeyName(6, "24-Stop.png");
			this.imageListPower.Images.SetKeyName(7, "20-user.png");
			this.imageListPower.Images.SetKeyName(8, "20-LicencerA.png");
			this.imageListPower.Images.SetKeyName(9, "Microphone05.png");
			this.imageListPower.Images.SetKeyName(10, "20-OKDark.png");
			this.imageListPower.Images.SetKeyName(11, "16xdelete.png");
			// 
			// textBoxIPAddress
			// 
			this.textBoxIPAddress.BackColor = System.Drawing.Color.Ivory;
			this.textBoxIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxIPAddress.Location = new System.Drawing.Point(419, 4);
			this.textBoxIPAddress.MaxLength = 15;
			this.textBoxIPAddress.Name = "textBoxIPAddress";
			this.textBoxIPAddress.ReadOnly = true;
			this.textBoxIPAddress.Size = new System.Drawing.Size(96, 20);
			this.textBoxIPAddress.TabIndex = 140;
			this.textBoxIPAddress.Text = "192.168.1.50";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(373, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 13);
			this.label1.TabIndex = 139;
			this.label1.Text = "I.P. Addr";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.buttonReporting);
			this.panel2.Controls.Add(this.buttonWebLogging);
			this.panel2.Controls.Add(this.buttonScan);
			this.panel2.Controls.Add(this.buttonWebConfig);
			this.panel2.Controls.Add(this.buttonChangeEventsChannel);
			this.panel2.Controls.Add(this.soundControlHBackground);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.textBoxAndroidId);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.textBoxVersion);
			this.panel2.Controls.Add(this.soundControlHGlobal);
			this.panel2.Controls.Add(this.textBoxDisplayName);
			this.panel2.Controls.Add(this.textBoxApk);
			this.panel2.Controls.Add(this.textBoxIPAddress);
			this.panel2.Controls.Add(this.textBoxSubnet);
			this.panel2.Controls.Add(this.textBoxDns);
			this.panel2.Controls.Add(this.textBoxScreenSize);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Location = new System.Drawing.Point(-1, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(523, 150);
			this.panel2.TabIndex = 152;
			// 
			// buttonReporting
			// 
			this.buttonReporting.BackColor = System.Drawing.Color.Transparent;
			this.buttonReporting.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonReporting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonReporting.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonReporting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonReporting.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonReporting.ImageKey = "iot2.16.png";
			this.buttonReporting.ImageList = this.imageList;
			this.buttonReporting.Location = new System.Drawing.Point(111, 112);
			this.buttonReporting.Name = "buttonReporting";
			this.buttonReporting.Size = new System.Drawing.Size(95, 28);
			this.buttonReporting.TabIndex = 181;
			this.buttonReporting.Text = "Reporting";
			this.buttonReporting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonReporting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip.SetToolTip(this.buttonReporting, "Use to change the settings for we distributted esigns.");
			this.buttonReporting.UseVisualStyleBackColor = false;
			this.buttonReporting.Click += new System.EventHandler(this.buttonReporting_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "16cloud-computing.png");
			this.imageList.Images.SetKeyName(1, "flash.png");
			this.imageList.Images.SetKeyName(2, "16.log-file-format.png");
			this.imageList.Images.SetKeyName(3, "others16.png");
			this.imageList.Images.SetKeyName(4, "iot2.16.png");
			// 
			// buttonWebLogging
			// 
			this.buttonWebLogging.BackColor = System.Drawing.Color.Transparent;
			this.buttonWebLogging.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonWebLogging.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonWebLogging.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonWebLogging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWebLogging.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonWebLogging.ImageKey = "16.log-file-format.png";
			this.buttonWebLogging.ImageList = this.imageList;
			this.buttonWebLogging.Location = new System.Drawing.Point(9, 112);
			this.buttonWebLogging.Name = "buttonWebLogging";
			this.buttonWebLogging.Size = new System.Drawing.Size(95, 28);
			this.buttonWebLogging.TabIndex = 180;
			this.buttonWebLogging.Text = "Web Log";
			this.buttonWebLogging.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonWebLogging.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip.SetToolTip(this.buttonWebLogging, "Use to change settings for remote logging.");
			this.buttonWebLogging.UseVisualStyleBackColor = false;
			this.buttonWebLogging.Click += new System.EventHandler(this.buttonWebLogging_Click);
			// 
			// buttonScan
			// 
			this.buttonScan.BackColor = System.Drawing.Color.Transparent;
			this.buttonScan.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonScan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonScan.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonScan.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonScan.ImageKey = "others16.png";
			this.buttonScan.ImageList = this.imageList;
			this.buttonScan.Location = new System.Drawing.Point(420, 112);
			this.buttonScan.Name = "buttonScan";
			this.buttonScan.Size = new System.Drawing.Size(95, 28);
			this.buttonScan.TabIndex = 179;
			this.buttonScan.Text = "Discover";
			this.buttonScan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonScan.UseVisualStyleBackColor = false;
			this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
			// 
			// buttonWebConfig
			// 
			this.buttonWebConfig.BackColor = System.Drawing.Color.Transparent;
			this.buttonWebConfig.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonWebConfig.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonWebConfig.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonWebConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonWebConfig.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonWebConfig.ImageKey = "16cloud-computing.png";
			this.buttonWebConfig.ImageList = this.imageList;
			this.buttonWebConfig.Location = new System.Drawing.Point(316, 112);
			this.buttonWebConfig.Name = "buttonWebConfig";
			this.buttonWebConfig.Size = new System.Drawing.Size(95, 28);
			this.buttonWebConfig.TabIndex = 179;
			this.buttonWebConfig.Text = "Web Design";
			this.buttonWebConfig.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonWebConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip.SetToolTip(this.buttonWebConfig, "Use to change the settings for we distributted esigns.");
			this.buttonWebConfig.UseVisualStyleBackColor = false;
			this.buttonWebConfig.Click += new System.EventHandler(this.buttonWebConfig_Click);
			// 
			// buttonChangeEventsChannel
			// 
			this.buttonChangeEventsChannel.BackColor = System.Drawing.Color.Transparent;
			this.buttonChangeEventsChannel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonChangeEventsChannel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonChangeEventsChannel.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonChangeEventsChannel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonChangeEventsChannel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonChangeEventsChannel.ImageKey = "flash.png";
			this.buttonChangeEventsChannel.ImageList = this.imageList;
			this.buttonChangeEventsChannel.Location = new System.Drawing.Point(213, 112);
			this.buttonChangeEventsChannel.Name = "buttonChangeEventsChannel";
			this.buttonChangeEventsChannel.Size = new System.Drawing.Size(95, 28);
			this.buttonChangeEventsChannel.TabIndex = 167;
			this.buttonChangeEventsChannel.Text = "Events";
			this.buttonChangeEventsChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonChangeEventsChannel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip.SetToolTip(this.buttonChangeEventsChannel, "Use to change comms settings for events channel.");
			this.buttonChangeEventsChannel.UseVisualStyleBackColor = false;
			this.buttonChangeEventsChannel.Click += new System.EventHandler(this.buttonChangeEventsChannel_Click);
			// 
			// textBoxAndroidId
			// 
			this.textBoxAndroidId.BackColor = System.Drawing.Color.Ivory;
			this.textBoxAndroidId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAndroidId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxAndroidId.Location = new System.Drawing.Point(245, 79);
			this.textBoxAndroidId.MaxLength = 255;
			this.textBoxAndroidId.Name = "textBoxAndroidId";
			this.textBoxAndroidId.ReadOnly = true;
			this.textBoxAndroidId.Size = new System.Drawing.Size(122, 20);
			this.textBoxAndroidId.TabIndex = 155;
			this.textBoxAndroidId.Tag = "";
			this.textBoxAndroidId.Text = "AndroidId";
			// 
			// textBoxVersion
			// 
			this.textBoxVersion.BackColor = System.Drawing.Color.Ivory;
			this.textBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxVersion.Location = new System.Drawing.Point(245, 54);
			this.textBoxVersion.MaxLength = 255;
			this.textBoxVersion.Name = "textBoxVersion";
			this.textBoxVersion.ReadOnly = true;
			this.textBoxVersion.Size = new System.Drawing.Size(122, 20);
			this.textBoxVersion.TabIndex = 152;
			this.textBoxVersion.Tag = "";
			this.textBoxVersion.Text = "License";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(200, 33);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(26, 13);
			this.label9.TabIndex = 153;
			this.label9.Text = "Apk";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(200, 58);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(44, 13);
			this.label7.TabIndex = 151;
			this.label7.Text = "License";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(200, 83);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(33, 13);
			this.label11.TabIndex = 154;
			this.label11.Text = "Serial";
			// 
			// imageList20
			// 
			this.imageList20.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList20.ImageStream")));
			this.imageList20.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList20.Images.SetKeyName(0, "20-PowerOff.png");
			this.imageList20.Images.SetKeyName(1, "20-powerOn.png");
			this.imageList20.Images.SetKeyName(2, "20-PowerOffB.png");
			this.imageList20.Images.SetKeyName(3, "20-powerOnB.png");
			// 
			// comboBoxAdapter
			// 
			this.comboBoxAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAdapter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboBoxAdapter.FormattingEnabled = true;
			this.comboBoxAdapter.Location = new System.Drawing.Point(407, 157);
			this.comboBoxAdapter.Name = "comboBoxAdapter";
			this.comboBoxAdapter.Size = new System.Drawing.Size(220, 21);
			this.comboBoxAdapter.DropDownWidth = 320;
			this.comboBoxAdapter.TabIndex = 157;
			this.toolTip.SetToolTip(this.comboBoxAdapter, "Select ethernet interface, if more than one installed.");
			this.comboBoxAdapter.SelectedIndexChanged += new System.EventHandler(this.comboBoxAdapter_SelectedIndexChanged);
			// 
			// timerClean
			// 
			this.timerClean.Interval = 4000;
			this.timerClean.Tick += new System.EventHandler(this.timerClean_Tick);
			// 
			// radioButtonUseMulticast
			// 
			this.radioButtonUseMulticast.AutoSize = true;
			this.radioButtonUseMulticast.Checked = true;
			this.radioButtonUseMulticast.Location = new System.Drawing.Point(570, 195);
			this.radioButtonUseMulticast.Name = "radioButtonUseMulticast";
			this.radioButtonUseMulticast.Size = new System.Drawing.Size(67, 17);
			this.radioButtonUseMulticast.TabIndex = 161;
			this.radioButtonUseMulticast.TabStop = true;
			this.radioButtonUseMulticast.Text = "Multicast";
			this.toolTip.SetToolTip(this.radioButtonUseMulticast, "Recommended for wired networks");
			this.radioButtonUseMulticast.UseVisualStyleBackColor = true;
			this.radioButtonUseMulticast.Visible = false;
			// 
			// radioButtonUsePortScan
			// 
			this.radioButtonUsePortScan.AutoSize = true;
			this.radioButtonUsePortScan.Location = new System.Drawing.Point(643, 195);
			this.radioButtonUsePortScan.Name = "radioButtonUsePortScan";
			this.radioButtonUsePortScan.Size = new System.Drawing.Size(72, 17);
			this.radioButtonUsePortScan.TabIndex = 161;
			this.radioButtonUsePortScan.Text = "Port Scan";
			this.toolTip.SetToolTip(this.radioButtonUsePortScan, "Recommended for wireless networks");
			this.radioButtonUsePortScan.UseVisualStyleBackColor = true;
			this.radioButtonUsePortScan.Visible = false;
			this.radioButtonUsePortScan.CheckedChanged += new System.EventHandler(this.radioButtonUsePortScan_CheckedChanged);
			// 
			// trackBarSoundLevel
			// 
			this.trackBarSoundLevel.Location = new System.Drawing.Point(110, 156);
			this.trackBarSoundLevel.Maximum = 100;
			this.trackBarSoundLevel.Name = "trackBarSoundLevel";
			this.trackBarSoundLevel.Size = new System.Drawing.Size(143, 45);
			this.trackBarSoundLevel.TabIndex = 164;
			this.trackBarSoundLevel.TickFrequency = 10;
			this.toolTip.SetToolTip(this.trackBarSoundLevel, "Vary global volume of the selected display.");
			this.trackBarSoundLevel.Scroll += new System.EventHandler(this.trackBarSoundLevel_Scroll);
			// 
			// textBoxDesignInfo
			// 
			this.textBoxDesignInfo.BackColor = System.Drawing.SystemColors.Control;
			this.textBoxDesignInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxDesignInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.textBoxDesignInfo.Location = new System.Drawing.Point(529, -2);
			this.textBoxDesignInfo.MaxLength = 255;
			this.textBoxDesignInfo.Name = "textBoxDesignInfo";
			this.textBoxDesignInfo.ReadOnly = true;
			this.textBoxDesignInfo.Size = new System.Drawing.Size(198, 13);
			this.textBoxDesignInfo.TabIndex = 155;
			this.textBoxDesignInfo.Tag = "";
			this.textBoxDesignInfo.Text = "Design Info";
			this.textBoxDesignInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.toolTip.SetToolTip(this.textBoxDesignInfo, "This is the information about the design");
			// 
			// buttonAudioComms
			// 
			this.buttonAudioComms.BackColor = System.Drawing.Color.Transparent;
			this.buttonAudioComms.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonAudioComms.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonAudioComms.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonAudioComms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonAudioComms.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonAudioComms.ImageKey = "Microphone05.png";
			this.buttonAudioComms.ImageList = this.imageListPower;
			this.buttonAudioComms.Location = new System.Drawing.Point(9, 156);
			this.buttonAudioComms.Name = "buttonAudioComms";
			this.buttonAudioComms.Size = new System.Drawing.Size(95, 28);
			this.buttonAudioComms.TabIndex = 165;
			this.buttonAudioComms.Text = "Connect";
			this.buttonAudioComms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonAudioComms.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip.SetToolTip(this.buttonAudioComms, "Connect to ALL selected screens for audio.");
			this.buttonAudioComms.UseVisualStyleBackColor = false;
			this.buttonAudioComms.Click += new System.EventHandler(this.buttonAudioComms_Click);
			// 
			// buttonCloud
			// 
			this.buttonCloud.BackColor = System.Drawing.Color.Transparent;
			this.buttonCloud.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.buttonCloud.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Honeydew;
			this.buttonCloud.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.buttonCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCloud.ForeColor = System.Drawing.SystemColors.WindowText;
			this.buttonCloud.ImageKey = "16cloud-computing.png";
			this.buttonCloud.ImageList = this.imageList;
			this.buttonCloud.Location = new System.Drawing.Point(632, 156);
			this.buttonCloud.Name = "buttonCloud";
			this.buttonCloud.Size = new System.Drawing.Size(95, 28);
			this.buttonCloud.Text = "Cloud";
			this.buttonCloud.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCloud.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip.SetToolTip(this.buttonCloud, "Use to change the Cloud Services (Yeti) account of the web export and import.");
			this.buttonCloud.UseVisualStyleBackColor = false;
			this.buttonCloud.Click += new System.EventHandler(this.buttonCloud_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label10.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label10.ImageKey = "sound.png";
			this.label10.Location = new System.Drawing.Point(531, 223);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 13);
			this.label10.TabIndex = 162;
			this.label10.Text = "Comms";
			// 
			// imageRevisions
			// 
			this.imageRevisions.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageRevisions.ImageStream")));
			this.imageRevisions.TransparentColor = System.Drawing.Color.Transparent;
			this.imageRevisions.Images.SetKeyName(0, "1DLOGO25off.png");
			this.imageRevisions.Images.SetKeyName(1, "1DLOGO25on.png");
			// 
			// progressBarSoundLevel
			// 
			this.progressBarSoundLevel.Location = new System.Drawing.Point(259, 161);
			this.progressBarSoundLevel.Name = "progressBarSoundLevel";
			this.progressBarSoundLevel.Size = new System.Drawing.Size(143, 13);
			this.progressBarSoundLevel.Step = 2;
			this.progressBarSoundLevel.TabIndex = 166;
			// 
			// pictureBoxDesign
			// 
			this.pictureBoxDesign.Image = global::Config.Properties.Resources._100ControllerB;
			this.pictureBoxDesign.Location = new System.Drawing.Point(529, 2);
			this.pictureBoxDesign.Name = "pictureBoxDesign";
			this.pictureBoxDesign.Size = new System.Drawing.Size(198, 148);
			this.pictureBoxDesign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxDesign.TabIndex = 160;
			this.pictureBoxDesign.TabStop = false;
			this.pictureBoxDesign.Click += new System.EventHandler(this.pictureBoxDesign_Click);
			this.pictureBoxDesign.DoubleClick += new System.EventHandler(this.pictureBoxDesign_DoubleClick);
			// 
			// contextMenuDiscover
			// 
			this.contextMenuDiscover.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuDiscoverOneDroid,
			this.menuDiscoverAndroid});
			this.contextMenuDiscover.Name = "contextMenuDiscover";
			this.contextMenuDiscover.Size = new System.Drawing.Size(129, 48);
			// 
			// menuDiscoverOneDroid
			// 
			this.menuDiscoverOneDroid.Image = global::Config.Properties.Resources._100ControllerB;
			this.menuDiscoverOneDroid.Name = "menuDiscoverOneDroid";
			this.menuDiscoverOneDroid.Size = new System.Drawing.Size(128, 22);
			this.menuDiscoverOneDroid.Text = "One Droid";
			this.menuDiscoverOneDroid.Click += new System.EventHandler(this.menuDiscoverOneDroid_Click);
			// 
			// menuDiscoverAndroid
			// 
			this.menuDiscoverAndroid.Image = global::Config.Properties.Resources.android_1;
			this.menuDiscoverAndroid.Name = "menuDiscoverAndroid";
			this.menuDiscoverAndroid.Size = new System.Drawing.Size(128, 22);
			this.menuDiscoverAndroid.Text = "Android";
			this.menuDiscoverAndroid.Click += new System.EventHandler(this.menuDiscoverAndroid_Click);
			// 
			// ControlConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textBoxDesignInfo);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.progressBarSoundLevel);
			this.Controls.Add(this.radioButtonUsePortScan);
			this.Controls.Add(this.buttonAudioComms);
			this.Controls.Add(this.buttonCloud);
			this.Controls.Add(this.radioButtonUseMulticast);
			this.Controls.Add(this.pictureBoxDesign);
			this.Controls.Add(this.comboBoxAdapter);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.trackBarSoundLevel);
			this.Name = "ControlConfig";
			this.Size = new System.Drawing.Size(740, 215);
			this.Load += new System.EventHandler(this.ControlConfig_Load);
			((System.ComponentModel.ISupportInitialize)(this.soundControlHBackground)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.soundControlHGlobal)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBarSoundLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDesign)).EndInit();
			this.contextMenuDiscover.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TrackBar soundControlHBackground;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TrackBar soundControlHGlobal;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBoxApk;
		private System.Windows.Forms.TextBox textBoxDisplayName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBoxDns;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBoxScreenSize;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxSubnet;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textBoxIPAddress;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBoxVersion;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ImageList imageListPower;
		private System.Windows.Forms.ComboBox comboBoxAdapter;
		private System.Windows.Forms.Timer timerClean;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.PictureBox pictureBoxDesign;
		private System.Windows.Forms.RadioButton radioButtonUseMulticast;
		private System.Windows.Forms.RadioButton radioButtonUsePortScan;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ImageList imageRevisions;
		private System.Windows.Forms.TrackBar trackBarSoundLevel;
		private System.Windows.Forms.Button buttonAudioComms;
		private System.Windows.Forms.Button buttonCloud;
		private System.Windows.Forms.ProgressBar progressBarSoundLevel;
		private System.Windows.Forms.TextBox textBoxAndroidId;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBoxDesignInfo;
		private System.Windows.Forms.Button buttonChangeEventsChannel;
		private System.Windows.Forms.ImageList imageList20;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Button buttonWebConfig;
		private System.Windows.Forms.Button buttonWebLogging;
		private System.Windows.Forms.Button buttonReporting;
		private System.Windows.Forms.Button buttonScan;
		private System.Windows.Forms.ContextMenuStrip contextMenuDiscover;
		private System.Windows.Forms.ToolStripMenuItem menuDiscoverOneDroid;
		private System.Windows.Forms.ToolStripMenuItem menuDiscoverAndroid;
	}
}
