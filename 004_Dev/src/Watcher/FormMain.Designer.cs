namespace Watcher
{
    partial class FormMain
    {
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
            this.panelControler = new System.Windows.Forms.Panel();
            this.panelSelection1 = new System.Windows.Forms.Panel();
            this.panelSelection2 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonStatus = new System.Windows.Forms.Button();
            this.buttonEvents = new System.Windows.Forms.Button();
            this.buttonAlerts = new System.Windows.Forms.Button();
            this.buttonDevices = new System.Windows.Forms.Button();
            this.buttonReports = new System.Windows.Forms.Button();
            this.buttonSystemSettings = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.panelRoot = new System.Windows.Forms.Panel();
            this.flowPanelStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.m_flowPanelHome = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAlerts = new System.Windows.Forms.Panel();
            this.groupBoxAlerts = new FlatUI.FlatGroupBox();
            this.flatLabel18 = new FlatUI.FlatLabel();
            this.comboBoxMaxAlerts = new FlatUI.FlatComboBox();
            this.m_gridViewAlerts = new System.Windows.Forms.DataGridView();
            this.alert_img = new System.Windows.Forms.DataGridViewImageColumn();
            this.SerialA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScreenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alert_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alert_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelAlertsSettings = new System.Windows.Forms.Panel();
            this.flatGroupBox3 = new FlatUI.FlatGroupBox();
            this.flatLabel10 = new FlatUI.FlatLabel();
            this.comboBoxCurrentAlerts = new FlatUI.FlatComboBox();
            this.buttonNewAlert = new FlatUI.FlatButton();
            this.flatLabel11 = new FlatUI.FlatLabel();
            this.label1AlertName = new FlatUI.FlatLabel();
            this.textBoxAlertName = new FlatUI.FlatTextBox();
            this.labelSelectedEvents = new FlatUI.FlatLabel();
            this.comboBoxSelectEvents = new Watcher.CheckedComboBox();
            this.labelSelectedDevices = new FlatUI.FlatLabel();
            this.comboBoxAlertDevices = new Watcher.CheckedComboBox();
            this.labelCommsInfo = new FlatUI.FlatLabel();
            this.comboBoxCommsType = new FlatUI.FlatComboBox();
            this.checkBoxEnabledAlert = new FlatUI.FlatCheckBox();
            this.buttonNewSave = new FlatUI.FlatButton();
            this.buttonNewCancel = new FlatUI.FlatButton();
            this.buttonDelete = new FlatUI.FlatButton();
            this.pictureInfoAlert = new System.Windows.Forms.PictureBox();
            this.labelInfoAlert = new FlatUI.FlatLabel();
            this.panelDevices = new System.Windows.Forms.Panel();
            this.flatGroupBox1 = new FlatUI.FlatGroupBox();
            this.flatLabelRegisteredDevices = new FlatUI.FlatLabel();
            this.m_gridViewDevices = new System.Windows.Forms.DataGridView();
            this.hw_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.screen_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.revision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.apk_version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipaddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.location = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flatLabel7 = new FlatUI.FlatLabel();
            this.textBoxSerialName = new FlatUI.FlatTextBox();
            this.buttonAddSerial = new FlatUI.FlatButton();
            this.buttonRemoveSerial = new FlatUI.FlatButton();
            this.panelReports = new System.Windows.Forms.Panel();
            this.flatGroupBoxReports = new FlatUI.FlatGroupBox();
            this.flatLabel1 = new FlatUI.FlatLabel();
            this.comboBoxSelectReportType = new Watcher.CheckedComboBox();
            this.flatLabel4 = new FlatUI.FlatLabel();
            this.comboBoxReportDevices = new FlatUI.FlatComboBox();
            this.flatLabel2 = new FlatUI.FlatLabel();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.flatLabel3 = new FlatUI.FlatLabel();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.flatLabel5 = new FlatUI.FlatLabel();
            this.comboBoxOutput = new FlatUI.FlatComboBox();
            this.flatLabel6 = new FlatUI.FlatLabel();
            this.textBoxReportEmailTo = new FlatUI.FlatTextBox();
            this.buttonGenerateReport = new FlatUI.FlatButton();
            this.flatLabel8 = new FlatUI.FlatLabel();
            this.labelFullPath = new System.Windows.Forms.LinkLabel();
            this.pictureInfoReport = new System.Windows.Forms.PictureBox();
            this.labelInfoReport = new FlatUI.FlatLabel();
            this.contextMenuDeviceSpec = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuIDeleteDeviceSpec = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuUsers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuUsersDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.flatGroupBox2 = new FlatUI.FlatGroupBox();
            this.flatLabel9 = new FlatUI.FlatLabel();
            this.m_gridViewDeviceSpecs = new System.Windows.Forms.DataGridView();
            this.type_spec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ram_size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hd_size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flatLabel12 = new FlatUI.FlatLabel();
            this.textBoxHWType = new FlatUI.FlatTextBox();
            this.flatLabel13 = new FlatUI.FlatLabel();
            this.textBoxRAMSize = new FlatUI.FlatTextBox();
            this.flatLabel17 = new FlatUI.FlatLabel();
            this.textBoxHDSize = new FlatUI.FlatTextBox();
            this.buttonSpecNew = new FlatUI.FlatButton();
            this.buttonSpecSave = new FlatUI.FlatButton();
            this.buttonSpecDelete = new FlatUI.FlatButton();
            this.pictureBoxDeviceSpecs = new System.Windows.Forms.PictureBox();
            this.labelDeviceSpecsInfo = new FlatUI.FlatLabel();
            this.flatLabel21 = new FlatUI.FlatLabel();
            this.flatLabel26 = new FlatUI.FlatLabel();
            this.m_gridViewUserSettings = new System.Windows.Forms.DataGridView();
            this.login_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.full_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.role = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.active = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flatLabel14 = new FlatUI.FlatLabel();
            this.textUserBoxLoginName = new FlatUI.FlatTextBox();
            this.flatLabel16 = new FlatUI.FlatLabel();
            this.textBoxUserFullName = new FlatUI.FlatTextBox();
            this.flatLabel19 = new FlatUI.FlatLabel();
            this.textBoxUserEmailAddress = new FlatUI.FlatTextBox();
            this.flatLabel20 = new FlatUI.FlatLabel();
            this.textBoxUserMobilePhone = new FlatUI.FlatTextBox();
            this.flatLabel15 = new FlatUI.FlatLabel();
            this.comboBoxUserRole = new FlatUI.FlatComboBox();
            this.checkBoxUserEnabled = new FlatUI.FlatCheckBox();
            this.buttonUserSettingsAddUser = new FlatUI.FlatButton();
            this.buttonUserSettingsSave = new FlatUI.FlatButton();
            this.buttonUserSettingsDelete = new FlatUI.FlatButton();
            this.pictureBoxUserSettings = new System.Windows.Forms.PictureBox();
            this.labelUserSettingsInfo = new FlatUI.FlatLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.panelControler.SuspendLayout();
            this.panelRoot.SuspendLayout();
            this.panelAlerts.SuspendLayout();
            this.groupBoxAlerts.SuspendLayout();
            this.panelAlertsSettings.SuspendLayout();
            this.flatGroupBox3.SuspendLayout();
            this.panelDevices.SuspendLayout();
            this.flatGroupBox1.SuspendLayout();
            this.panelReports.SuspendLayout();
            this.flatGroupBoxReports.SuspendLayout();
            this.contextMenuDeviceSpec.SuspendLayout();
            this.contextMenuUsers.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.flatGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInfoAlert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInfoReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewDeviceSpecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeviceSpecs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewUserSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControler
            // 
            this.panelControler.Controls.Add(this.panelSelection1);
            this.panelControler.Controls.Add(this.panelSelection2);
            this.panelControler.Controls.Add(this.pictureBox1);
            this.panelControler.Controls.Add(this.buttonHome);
            this.panelControler.Controls.Add(this.buttonStatus);
            this.panelControler.Controls.Add(this.buttonEvents);
            this.panelControler.Controls.Add(this.buttonAlerts);
            this.panelControler.Controls.Add(this.buttonDevices);
            this.panelControler.Controls.Add(this.buttonReports);
            this.panelControler.Controls.Add(this.buttonSystemSettings);
            this.panelControler.Controls.Add(this.buttonRefresh);
            this.panelControler.Controls.Add(this.buttonHelp);
            this.panelControler.Controls.Add(this.buttonExit);
            this.panelControler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.panelControler.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControler.Location = new System.Drawing.Point(0, 0);
            this.panelControler.Size = new System.Drawing.Size(200, 760);
            this.panelControler.Name = "panelControler";
            // 
            // panelSelection1
            // 
            this.panelSelection1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.panelSelection1.Location = new System.Drawing.Point(0, 90);
            this.panelSelection1.Size = new System.Drawing.Size(6, 50);
            this.panelSelection1.Name = "panelSelection1";
            // 
            // panelSelection2
            // 
            this.panelSelection2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(168)))), ((int)(((byte)(109)))));
            this.panelSelection2.Location = new System.Drawing.Point(194, 90);
            this.panelSelection2.Size = new System.Drawing.Size(6, 50);
            this.panelSelection2.Name = "panelSelection2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Watcher.Properties.Resources._1droida;
            this.pictureBox1.Location = new System.Drawing.Point(20, 15);
            this.pictureBox1.Size = new System.Drawing.Size(160, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Name = "pictureBox1";
            // 
            // buttonHome
            // 
            this.buttonHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonHome.FlatAppearance.BorderSize = 0;
            this.buttonHome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHome.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonHome.ForeColor = System.Drawing.Color.White;
            this.buttonHome.Location = new System.Drawing.Point(0, 90);
            this.buttonHome.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonHome.Size = new System.Drawing.Size(200, 50);
            this.buttonHome.Text = "Home";
            this.buttonHome.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // buttonStatus
            // 
            this.buttonStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonStatus.FlatAppearance.BorderSize = 0;
            this.buttonStatus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStatus.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonStatus.ForeColor = System.Drawing.Color.White;
            this.buttonStatus.Location = new System.Drawing.Point(0, 142);
            this.buttonStatus.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonStatus.Size = new System.Drawing.Size(200, 50);
            this.buttonStatus.Text = "Status";
            this.buttonStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStatus.UseVisualStyleBackColor = false;
            this.buttonStatus.Name = "buttonStatus";
            this.buttonStatus.Click += new System.EventHandler(this.buttonStatus_Click);
            // 
            // buttonEvents
            // 
            this.buttonEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonEvents.FlatAppearance.BorderSize = 0;
            this.buttonEvents.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonEvents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEvents.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonEvents.ForeColor = System.Drawing.Color.White;
            this.buttonEvents.Location = new System.Drawing.Point(0, 194);
            this.buttonEvents.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonEvents.Size = new System.Drawing.Size(200, 50);
            this.buttonEvents.Text = "Events";
            this.buttonEvents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEvents.UseVisualStyleBackColor = false;
            this.buttonEvents.Name = "buttonEvents";
            this.buttonEvents.Click += new System.EventHandler(this.buttonEvents_Click);
            // 
            // buttonAlerts
            // 
            this.buttonAlerts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonAlerts.FlatAppearance.BorderSize = 0;
            this.buttonAlerts.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonAlerts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAlerts.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonAlerts.ForeColor = System.Drawing.Color.White;
            this.buttonAlerts.Location = new System.Drawing.Point(0, 246);
            this.buttonAlerts.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonAlerts.Size = new System.Drawing.Size(200, 50);
            this.buttonAlerts.Text = "Alerts";
            this.buttonAlerts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAlerts.UseVisualStyleBackColor = false;
            this.buttonAlerts.Name = "buttonAlerts";
            this.buttonAlerts.Click += new System.EventHandler(this.buttonAlerts_Click);
            // 
            // buttonDevices
            // 
            this.buttonDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonDevices.FlatAppearance.BorderSize = 0;
            this.buttonDevices.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonDevices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDevices.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonDevices.ForeColor = System.Drawing.Color.White;
            this.buttonDevices.Location = new System.Drawing.Point(0, 298);
            this.buttonDevices.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonDevices.Size = new System.Drawing.Size(200, 50);
            this.buttonDevices.Text = "Devices";
            this.buttonDevices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDevices.UseVisualStyleBackColor = false;
            this.buttonDevices.Name = "buttonDevices";
            this.buttonDevices.Click += new System.EventHandler(this.buttonDevices_Click);
            // 
            // buttonReports
            // 
            this.buttonReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonReports.FlatAppearance.BorderSize = 0;
            this.buttonReports.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonReports.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReports.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonReports.ForeColor = System.Drawing.Color.White;
            this.buttonReports.Location = new System.Drawing.Point(0, 350);
            this.buttonReports.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonReports.Size = new System.Drawing.Size(200, 50);
            this.buttonReports.Text = "Reports";
            this.buttonReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonReports.UseVisualStyleBackColor = false;
            this.buttonReports.Name = "buttonReports";
            this.buttonReports.Click += new System.EventHandler(this.buttonReports_Click);
            // 
            // buttonSystemSettings
            // 
            this.buttonSystemSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonSystemSettings.FlatAppearance.BorderSize = 0;
            this.buttonSystemSettings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonSystemSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSystemSettings.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonSystemSettings.ForeColor = System.Drawing.Color.White;
            this.buttonSystemSettings.Location = new System.Drawing.Point(0, 402);
            this.buttonSystemSettings.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonSystemSettings.Size = new System.Drawing.Size(200, 50);
            this.buttonSystemSettings.Text = "Settings";
            this.buttonSystemSettings.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSystemSettings.UseVisualStyleBackColor = false;
            this.buttonSystemSettings.Name = "buttonSystemSettings";
            this.buttonSystemSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonRefresh.ForeColor = System.Drawing.Color.White;
            this.buttonRefresh.Location = new System.Drawing.Point(0, 454);
            this.buttonRefresh.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonRefresh.Size = new System.Drawing.Size(200, 50);
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRefresh.UseVisualStyleBackColor = false;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonHelp.FlatAppearance.BorderSize = 0;
            this.buttonHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHelp.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonHelp.ForeColor = System.Drawing.Color.White;
            this.buttonHelp.Location = new System.Drawing.Point(0, 506);
            this.buttonHelp.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonHelp.Size = new System.Drawing.Size(200, 50);
            this.buttonHelp.Text = "Help";
            this.buttonHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            this.buttonExit.FlatAppearance.BorderSize = 0;
            this.buttonExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.buttonExit.ForeColor = System.Drawing.Color.White;
            this.buttonExit.Location = new System.Drawing.Point(0, 558);
            this.buttonExit.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.buttonExit.Size = new System.Drawing.Size(200, 50);
            this.buttonExit.Text = "Exit";
            this.buttonExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // panelRoot
            // 
            this.panelRoot.Controls.Add(this.flowPanelStatus);
            this.panelRoot.Controls.Add(this.m_flowPanelHome);
            this.panelRoot.Controls.Add(this.panelAlerts);
            this.panelRoot.Controls.Add(this.panelAlertsSettings);
            this.panelRoot.Controls.Add(this.panelDevices);
            this.panelRoot.Controls.Add(this.panelReports);
            this.panelRoot.Controls.Add(this.panelSettings);
            this.panelRoot.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.panelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRoot.Location = new System.Drawing.Point(200, 0);
            this.panelRoot.Padding = new System.Windows.Forms.Padding(10);
            this.panelRoot.Size = new System.Drawing.Size(1000, 760);
            this.panelRoot.Name = "panelRoot";
            // 
            // flowPanelStatus
            // 
            this.flowPanelStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.flowPanelStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelStatus.Location = new System.Drawing.Point(10, 10);
            this.flowPanelStatus.Size = new System.Drawing.Size(980, 740);
            this.flowPanelStatus.Visible = false;
            this.flowPanelStatus.AutoScroll = true;
            this.flowPanelStatus.Padding = new System.Windows.Forms.Padding(20);
            this.flowPanelStatus.Name = "flowPanelStatus";
            // 
            // m_flowPanelHome
            // 
            this.m_flowPanelHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.m_flowPanelHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flowPanelHome.Location = new System.Drawing.Point(10, 10);
            this.m_flowPanelHome.Size = new System.Drawing.Size(980, 740);
            this.m_flowPanelHome.Visible = false;
            this.m_flowPanelHome.AutoScroll = true;
            this.m_flowPanelHome.Padding = new System.Windows.Forms.Padding(10);
            this.m_flowPanelHome.Name = "m_flowPanelHome";
            // 
            // panelAlerts
            // 
            this.panelAlerts.Controls.Add(this.groupBoxAlerts);
            this.panelAlerts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.panelAlerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAlerts.Location = new System.Drawing.Point(10, 10);
            this.panelAlerts.Size = new System.Drawing.Size(980, 740);
            this.panelAlerts.Visible = false;
            this.panelAlerts.Name = "panelAlerts";
            // 
            // groupBoxAlerts
            // 
            this.groupBoxAlerts.Controls.Add(this.flatLabel18);
            this.groupBoxAlerts.Controls.Add(this.comboBoxMaxAlerts);
            this.groupBoxAlerts.Controls.Add(this.m_gridViewAlerts);
            this.groupBoxAlerts.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(70)))), ((int)(((byte)(73)))));
            this.groupBoxAlerts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxAlerts.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupBoxAlerts.Location = new System.Drawing.Point(0, 0);
            this.groupBoxAlerts.ShowText = true;
            this.groupBoxAlerts.Size = new System.Drawing.Size(980, 740);
            this.groupBoxAlerts.Text = "EVENTS";
            this.groupBoxAlerts.Name = "groupBoxAlerts";
            // 
            // flatLabel18
            // 
            this.flatLabel18.AutoSize = true;
            this.flatLabel18.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel18.Location = new System.Drawing.Point(20, 44);
            this.flatLabel18.Text = "Show the last";
            this.flatLabel18.Name = "flatLabel18";
            // 
            // comboBoxMaxAlerts
            // 
            this.comboBoxMaxAlerts.Items.AddRange(new object[] {"10", "20", "50", "100", "ALL"});
            this.comboBoxMaxAlerts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMaxAlerts.Location = new System.Drawing.Point(130, 40);
            this.comboBoxMaxAlerts.Size = new System.Drawing.Size(100, 24);
            this.comboBoxMaxAlerts.Name = "comboBoxMaxAlerts";
            this.comboBoxMaxAlerts.SelectedIndexChanged += new System.EventHandler(this.comboBoxMaxAlerts_SelectedIndexChanged);
            // 
            // m_gridViewAlerts
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.m_gridViewAlerts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.alert_img, this.SerialA, this.ScreenName, this.alert_value, this.alert_date, this.description});
            this.m_gridViewAlerts.AllowUserToAddRows = false;
            this.m_gridViewAlerts.AllowUserToDeleteRows = false;
            this.m_gridViewAlerts.AllowUserToResizeRows = false;
            this.m_gridViewAlerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gridViewAlerts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_gridViewAlerts.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.m_gridViewAlerts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_gridViewAlerts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_gridViewAlerts.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_gridViewAlerts.EnableHeadersVisualStyles = false;
            this.m_gridViewAlerts.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.m_gridViewAlerts.Location = new System.Drawing.Point(20, 80);
            this.m_gridViewAlerts.MultiSelect = false;
            this.m_gridViewAlerts.ReadOnly = true;
            this.m_gridViewAlerts.RowHeadersVisible = false;
            this.m_gridViewAlerts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridViewAlerts.Size = new System.Drawing.Size(940, 640);
            this.m_gridViewAlerts.Name = "m_gridViewAlerts";
            // 
            // alert_img
            // 
            this.alert_img.HeaderText = "";
            this.alert_img.Name = "alert_img";
            this.alert_img.FillWeight = 20F;
            this.alert_img.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            // 
            // SerialA
            // 
            this.SerialA.HeaderText = "Serial";
            this.SerialA.Name = "SerialA";
            // 
            // ScreenName
            // 
            this.ScreenName.HeaderText = "Screen Name";
            this.ScreenName.Name = "ScreenName";
            // 
            // alert_value
            // 
            this.alert_value.HeaderText = "Value";
            this.alert_value.Name = "alert_value";
            // 
            // alert_date
            // 
            this.alert_date.HeaderText = "Date";
            this.alert_date.Name = "alert_date";
            this.alert_date.FillWeight = 150F;
            // 
            // description
            // 
            this.description.HeaderText = "Description";
            this.description.Name = "description";
            this.description.FillWeight = 250F;
            // 
            // panelAlertsSettings
            // 
            this.panelAlertsSettings.Controls.Add(this.flatGroupBox3);
            this.panelAlertsSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.panelAlertsSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAlertsSettings.Location = new System.Drawing.Point(10, 10);
            this.panelAlertsSettings.Size = new System.Drawing.Size(980, 740);
            this.panelAlertsSettings.Visible = false;
            this.panelAlertsSettings.Name = "panelAlertsSettings";
            // 
            // flatGroupBox3
            // 
            this.flatGroupBox3.Controls.Add(this.flatLabel10);
            this.flatGroupBox3.Controls.Add(this.comboBoxCurrentAlerts);
            this.flatGroupBox3.Controls.Add(this.buttonNewAlert);
            this.flatGroupBox3.Controls.Add(this.flatLabel11);
            this.flatGroupBox3.Controls.Add(this.label1AlertName);
            this.flatGroupBox3.Controls.Add(this.textBoxAlertName);
            this.flatGroupBox3.Controls.Add(this.labelSelectedEvents);
            this.flatGroupBox3.Controls.Add(this.comboBoxSelectEvents);
            this.flatGroupBox3.Controls.Add(this.labelSelectedDevices);
            this.flatGroupBox3.Controls.Add(this.comboBoxAlertDevices);
            this.flatGroupBox3.Controls.Add(this.labelCommsInfo);
            this.flatGroupBox3.Controls.Add(this.comboBoxCommsType);
            this.flatGroupBox3.Controls.Add(this.checkBoxEnabledAlert);
            this.flatGroupBox3.Controls.Add(this.buttonNewSave);
            this.flatGroupBox3.Controls.Add(this.buttonNewCancel);
            this.flatGroupBox3.Controls.Add(this.buttonDelete);
            this.flatGroupBox3.Controls.Add(this.pictureInfoAlert);
            this.flatGroupBox3.Controls.Add(this.labelInfoAlert);
            this.flatGroupBox3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(70)))), ((int)(((byte)(73)))));
            this.flatGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatGroupBox3.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.flatGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.flatGroupBox3.ShowText = true;
            this.flatGroupBox3.Size = new System.Drawing.Size(980, 740);
            this.flatGroupBox3.Text = "ALERTS";
            this.flatGroupBox3.Name = "flatGroupBox3";
            // 
            // flatLabel10
            // 
            this.flatLabel10.AutoSize = true;
            this.flatLabel10.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel10.Location = new System.Drawing.Point(30, 50);
            this.flatLabel10.Text = "Current alerts";
            this.flatLabel10.Name = "flatLabel10";
            // 
            // comboBoxCurrentAlerts
            // 
            this.comboBoxCurrentAlerts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrentAlerts.Location = new System.Drawing.Point(200, 46);
            this.comboBoxCurrentAlerts.Size = new System.Drawing.Size(300, 24);
            this.comboBoxCurrentAlerts.Name = "comboBoxCurrentAlerts";
            this.comboBoxCurrentAlerts.SelectedIndexChanged += new System.EventHandler(this.comboBoxCurrentAlerts_SelectedIndexChanged);
            // 
            // buttonNewAlert
            // 
            this.buttonNewAlert.Location = new System.Drawing.Point(520, 43);
            this.buttonNewAlert.Size = new System.Drawing.Size(120, 30);
            this.buttonNewAlert.Text = "New alert";
            this.buttonNewAlert.Name = "buttonNewAlert";
            this.buttonNewAlert.Click += new System.EventHandler(this.buttonNewAlert_Click);
            // 
            // flatLabel11
            // 
            this.flatLabel11.AutoSize = true;
            this.flatLabel11.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel11.Location = new System.Drawing.Point(30, 90);
            this.flatLabel11.Text = "Choose an alert to edit it, or create a new one. The events of the chosen devices are sent to you by the chosen means.";
            this.flatLabel11.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel11.Name = "flatLabel11";
            // 
            // label1AlertName
            // 
            this.label1AlertName.AutoSize = true;
            this.label1AlertName.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.label1AlertName.Location = new System.Drawing.Point(30, 140);
            this.label1AlertName.Text = "Alert name";
            this.label1AlertName.Name = "label1AlertName";
            // 
            // textBoxAlertName
            // 
            this.textBoxAlertName.Location = new System.Drawing.Point(200, 136);
            this.textBoxAlertName.Size = new System.Drawing.Size(300, 23);
            this.textBoxAlertName.Name = "textBoxAlertName";
            // 
            // labelSelectedEvents
            // 
            this.labelSelectedEvents.AutoSize = true;
            this.labelSelectedEvents.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelSelectedEvents.Location = new System.Drawing.Point(30, 185);
            this.labelSelectedEvents.Text = "Events";
            this.labelSelectedEvents.Name = "labelSelectedEvents";
            // 
            // comboBoxSelectEvents
            // 
            this.comboBoxSelectEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxSelectEvents.Location = new System.Drawing.Point(200, 181);
            this.comboBoxSelectEvents.Size = new System.Drawing.Size(300, 24);
            this.comboBoxSelectEvents.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.comboBoxSelectEvents.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBoxSelectEvents.ForeColor = System.Drawing.Color.White;
            this.comboBoxSelectEvents.Name = "comboBoxSelectEvents";
            // 
            // labelSelectedDevices
            // 
            this.labelSelectedDevices.AutoSize = true;
            this.labelSelectedDevices.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelSelectedDevices.Location = new System.Drawing.Point(30, 230);
            this.labelSelectedDevices.Text = "Devices";
            this.labelSelectedDevices.Name = "labelSelectedDevices";
            // 
            // comboBoxAlertDevices
            // 
            this.comboBoxAlertDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxAlertDevices.Location = new System.Drawing.Point(200, 226);
            this.comboBoxAlertDevices.Size = new System.Drawing.Size(300, 24);
            this.comboBoxAlertDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.comboBoxAlertDevices.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBoxAlertDevices.ForeColor = System.Drawing.Color.White;
            this.comboBoxAlertDevices.Name = "comboBoxAlertDevices";
            // 
            // labelCommsInfo
            // 
            this.labelCommsInfo.AutoSize = true;
            this.labelCommsInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelCommsInfo.Location = new System.Drawing.Point(30, 275);
            this.labelCommsInfo.Text = "Send by";
            this.labelCommsInfo.Name = "labelCommsInfo";
            // 
            // comboBoxCommsType
            // 
            this.comboBoxCommsType.Items.AddRange(new object[] {"Email", "SMS"});
            this.comboBoxCommsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxCommsType.Location = new System.Drawing.Point(200, 271);
            this.comboBoxCommsType.Size = new System.Drawing.Size(300, 24);
            this.comboBoxCommsType.Name = "comboBoxCommsType";
            // 
            // checkBoxEnabledAlert
            // 
            this.checkBoxEnabledAlert.AutoSize = true;
            this.checkBoxEnabledAlert.Location = new System.Drawing.Point(200, 315);
            this.checkBoxEnabledAlert.Text = "Enabled";
            this.checkBoxEnabledAlert.Name = "checkBoxEnabledAlert";
            // 
            // buttonNewSave
            // 
            this.buttonNewSave.Location = new System.Drawing.Point(200, 360);
            this.buttonNewSave.Size = new System.Drawing.Size(100, 30);
            this.buttonNewSave.Text = "Save";
            this.buttonNewSave.Name = "buttonNewSave";
            this.buttonNewSave.Click += new System.EventHandler(this.buttonSaveAlert_Click);
            // 
            // buttonNewCancel
            // 
            this.buttonNewCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(103)))));
            this.buttonNewCancel.Location = new System.Drawing.Point(310, 360);
            this.buttonNewCancel.Size = new System.Drawing.Size(100, 30);
            this.buttonNewCancel.Text = "Cancel";
            this.buttonNewCancel.Name = "buttonNewCancel";
            this.buttonNewCancel.Click += new System.EventHandler(this.buttonNewCancel_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.BackColor = System.Drawing.Color.IndianRed;
            this.buttonDelete.Location = new System.Drawing.Point(420, 360);
            this.buttonDelete.Size = new System.Drawing.Size(100, 30);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // pictureInfoAlert
            // 
            this.pictureInfoAlert.BackColor = System.Drawing.Color.Transparent;
            this.pictureInfoAlert.Location = new System.Drawing.Point(30, 420);
            this.pictureInfoAlert.Size = new System.Drawing.Size(32, 32);
            this.pictureInfoAlert.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureInfoAlert.TabStop = false;
            this.pictureInfoAlert.Name = "pictureInfoAlert";
            // 
            // labelInfoAlert
            // 
            this.labelInfoAlert.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelInfoAlert.Location = new System.Drawing.Point(70, 424);
            this.labelInfoAlert.Size = new System.Drawing.Size(860, 110);
            this.labelInfoAlert.Name = "labelInfoAlert";
            // 
            // panelDevices
            // 
            this.panelDevices.Controls.Add(this.flatGroupBox1);
            this.panelDevices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.panelDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevices.Location = new System.Drawing.Point(10, 10);
            this.panelDevices.Size = new System.Drawing.Size(980, 740);
            this.panelDevices.Visible = false;
            this.panelDevices.Name = "panelDevices";
            // 
            // flatGroupBox1
            // 
            this.flatGroupBox1.Controls.Add(this.flatLabelRegisteredDevices);
            this.flatGroupBox1.Controls.Add(this.m_gridViewDevices);
            this.flatGroupBox1.Controls.Add(this.flatLabel7);
            this.flatGroupBox1.Controls.Add(this.textBoxSerialName);
            this.flatGroupBox1.Controls.Add(this.buttonAddSerial);
            this.flatGroupBox1.Controls.Add(this.buttonRemoveSerial);
            this.flatGroupBox1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(70)))), ((int)(((byte)(73)))));
            this.flatGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatGroupBox1.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.flatGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.flatGroupBox1.ShowText = true;
            this.flatGroupBox1.Size = new System.Drawing.Size(980, 740);
            this.flatGroupBox1.Text = "DEVICES";
            this.flatGroupBox1.Name = "flatGroupBox1";
            // 
            // flatLabelRegisteredDevices
            // 
            this.flatLabelRegisteredDevices.AutoSize = true;
            this.flatLabelRegisteredDevices.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabelRegisteredDevices.Location = new System.Drawing.Point(20, 44);
            this.flatLabelRegisteredDevices.Text = "REGISTERED DEVICES";
            this.flatLabelRegisteredDevices.Name = "flatLabelRegisteredDevices";
            // 
            // m_gridViewDevices
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.m_gridViewDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.hw_type, this.serial, this.screen_name, this.revision, this.apk_version, this.ipaddress, this.updated, this.location});
            this.m_gridViewDevices.AllowUserToAddRows = false;
            this.m_gridViewDevices.AllowUserToDeleteRows = false;
            this.m_gridViewDevices.AllowUserToResizeRows = false;
            this.m_gridViewDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gridViewDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_gridViewDevices.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.m_gridViewDevices.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_gridViewDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_gridViewDevices.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_gridViewDevices.EnableHeadersVisualStyles = false;
            this.m_gridViewDevices.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.m_gridViewDevices.Location = new System.Drawing.Point(20, 75);
            this.m_gridViewDevices.MultiSelect = false;
            this.m_gridViewDevices.ReadOnly = true;
            this.m_gridViewDevices.RowHeadersVisible = false;
            this.m_gridViewDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridViewDevices.Size = new System.Drawing.Size(940, 570);
            this.m_gridViewDevices.Name = "m_gridViewDevices";
            this.m_gridViewDevices.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_gridViewDevices_CellClick);
            // 
            // hw_type
            // 
            this.hw_type.HeaderText = "HW Type";
            this.hw_type.Name = "hw_type";
            // 
            // serial
            // 
            this.serial.HeaderText = "Serial";
            this.serial.Name = "serial";
            // 
            // screen_name
            // 
            this.screen_name.HeaderText = "Screen Name";
            this.screen_name.Name = "screen_name";
            // 
            // revision
            // 
            this.revision.HeaderText = "Revision";
            this.revision.Name = "revision";
            // 
            // apk_version
            // 
            this.apk_version.HeaderText = "APK Version";
            this.apk_version.Name = "apk_version";
            // 
            // ipaddress
            // 
            this.ipaddress.HeaderText = "IP Address";
            this.ipaddress.Name = "ipaddress";
            // 
            // updated
            // 
            this.updated.HeaderText = "Updated";
            this.updated.Name = "updated";
            // 
            // location
            // 
            this.location.HeaderText = "Location";
            this.location.Name = "location";
            // 
            // flatLabel7
            // 
            this.flatLabel7.AutoSize = true;
            this.flatLabel7.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel7.Location = new System.Drawing.Point(20, 672);
            this.flatLabel7.Text = "Device serial";
            this.flatLabel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.flatLabel7.Name = "flatLabel7";
            // 
            // textBoxSerialName
            // 
            this.textBoxSerialName.Location = new System.Drawing.Point(140, 668);
            this.textBoxSerialName.Size = new System.Drawing.Size(250, 23);
            this.textBoxSerialName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSerialName.Name = "textBoxSerialName";
            // 
            // buttonAddSerial
            // 
            this.buttonAddSerial.Location = new System.Drawing.Point(410, 665);
            this.buttonAddSerial.Size = new System.Drawing.Size(120, 30);
            this.buttonAddSerial.Text = "Register";
            this.buttonAddSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddSerial.Name = "buttonAddSerial";
            this.buttonAddSerial.Click += new System.EventHandler(this.buttonRegisterDevice_Click);
            // 
            // buttonRemoveSerial
            // 
            this.buttonRemoveSerial.BackColor = System.Drawing.Color.IndianRed;
            this.buttonRemoveSerial.Location = new System.Drawing.Point(540, 665);
            this.buttonRemoveSerial.Size = new System.Drawing.Size(120, 30);
            this.buttonRemoveSerial.Text = "Unregister";
            this.buttonRemoveSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonRemoveSerial.Name = "buttonRemoveSerial";
            this.buttonRemoveSerial.Click += new System.EventHandler(this.buttonUnregisterDevice_Click);
            // 
            // panelReports
            // 
            this.panelReports.Controls.Add(this.flatGroupBoxReports);
            this.panelReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.panelReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReports.Location = new System.Drawing.Point(10, 10);
            this.panelReports.Size = new System.Drawing.Size(980, 740);
            this.panelReports.Visible = false;
            this.panelReports.Name = "panelReports";
            // 
            // flatGroupBoxReports
            // 
            this.flatGroupBoxReports.Controls.Add(this.flatLabel1);
            this.flatGroupBoxReports.Controls.Add(this.comboBoxSelectReportType);
            this.flatGroupBoxReports.Controls.Add(this.flatLabel4);
            this.flatGroupBoxReports.Controls.Add(this.comboBoxReportDevices);
            this.flatGroupBoxReports.Controls.Add(this.flatLabel2);
            this.flatGroupBoxReports.Controls.Add(this.dateTimePickerStart);
            this.flatGroupBoxReports.Controls.Add(this.flatLabel3);
            this.flatGroupBoxReports.Controls.Add(this.dateTimePickerEnd);
            this.flatGroupBoxReports.Controls.Add(this.flatLabel5);
            this.flatGroupBoxReports.Controls.Add(this.comboBoxOutput);
            this.flatGroupBoxReports.Controls.Add(this.flatLabel6);
            this.flatGroupBoxReports.Controls.Add(this.textBoxReportEmailTo);
            this.flatGroupBoxReports.Controls.Add(this.buttonGenerateReport);
            this.flatGroupBoxReports.Controls.Add(this.flatLabel8);
            this.flatGroupBoxReports.Controls.Add(this.labelFullPath);
            this.flatGroupBoxReports.Controls.Add(this.pictureInfoReport);
            this.flatGroupBoxReports.Controls.Add(this.labelInfoReport);
            this.flatGroupBoxReports.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(70)))), ((int)(((byte)(73)))));
            this.flatGroupBoxReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatGroupBoxReports.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.flatGroupBoxReports.Location = new System.Drawing.Point(0, 0);
            this.flatGroupBoxReports.ShowText = true;
            this.flatGroupBoxReports.Size = new System.Drawing.Size(980, 740);
            this.flatGroupBoxReports.Text = "REPORTS";
            this.flatGroupBoxReports.Name = "flatGroupBoxReports";
            // 
            // flatLabel1
            // 
            this.flatLabel1.AutoSize = true;
            this.flatLabel1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel1.Location = new System.Drawing.Point(30, 50);
            this.flatLabel1.Text = "Report types";
            this.flatLabel1.Name = "flatLabel1";
            // 
            // comboBoxSelectReportType
            // 
            this.comboBoxSelectReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxSelectReportType.Location = new System.Drawing.Point(200, 46);
            this.comboBoxSelectReportType.Size = new System.Drawing.Size(300, 24);
            this.comboBoxSelectReportType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.comboBoxSelectReportType.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.comboBoxSelectReportType.ForeColor = System.Drawing.Color.White;
            this.comboBoxSelectReportType.Name = "comboBoxSelectReportType";
            // 
            // flatLabel4
            // 
            this.flatLabel4.AutoSize = true;
            this.flatLabel4.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel4.Location = new System.Drawing.Point(30, 95);
            this.flatLabel4.Text = "Device";
            this.flatLabel4.Name = "flatLabel4";
            // 
            // comboBoxReportDevices
            // 
            this.comboBoxReportDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReportDevices.Location = new System.Drawing.Point(200, 91);
            this.comboBoxReportDevices.Size = new System.Drawing.Size(300, 24);
            this.comboBoxReportDevices.Name = "comboBoxReportDevices";
            // 
            // flatLabel2
            // 
            this.flatLabel2.AutoSize = true;
            this.flatLabel2.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel2.Location = new System.Drawing.Point(30, 140);
            this.flatLabel2.Text = "From";
            this.flatLabel2.Name = "flatLabel2";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerStart.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStart.Location = new System.Drawing.Point(200, 136);
            this.dateTimePickerStart.Size = new System.Drawing.Size(200, 23);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            // 
            // flatLabel3
            // 
            this.flatLabel3.AutoSize = true;
            this.flatLabel3.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel3.Location = new System.Drawing.Point(30, 185);
            this.flatLabel3.Text = "To";
            this.flatLabel3.Name = "flatLabel3";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePickerEnd.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(200, 181);
            this.dateTimePickerEnd.Size = new System.Drawing.Size(200, 23);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            // 
            // flatLabel5
            // 
            this.flatLabel5.AutoSize = true;
            this.flatLabel5.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel5.Location = new System.Drawing.Point(30, 230);
            this.flatLabel5.Text = "Output";
            this.flatLabel5.Name = "flatLabel5";
            // 
            // comboBoxOutput
            // 
            this.comboBoxOutput.Items.AddRange(new object[] {"PDF"});
            this.comboBoxOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput.Location = new System.Drawing.Point(200, 226);
            this.comboBoxOutput.Size = new System.Drawing.Size(300, 24);
            this.comboBoxOutput.Name = "comboBoxOutput";
            // 
            // flatLabel6
            // 
            this.flatLabel6.AutoSize = true;
            this.flatLabel6.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel6.Location = new System.Drawing.Point(30, 275);
            this.flatLabel6.Text = "E-mail to";
            this.flatLabel6.Name = "flatLabel6";
            // 
            // textBoxReportEmailTo
            // 
            this.textBoxReportEmailTo.Location = new System.Drawing.Point(200, 271);
            this.textBoxReportEmailTo.Size = new System.Drawing.Size(300, 23);
            this.textBoxReportEmailTo.Name = "textBoxReportEmailTo";
            // 
            // buttonGenerateReport
            // 
            this.buttonGenerateReport.Location = new System.Drawing.Point(200, 320);
            this.buttonGenerateReport.Size = new System.Drawing.Size(160, 30);
            this.buttonGenerateReport.Text = "Generate report";
            this.buttonGenerateReport.Name = "buttonGenerateReport";
            this.buttonGenerateReport.Click += new System.EventHandler(this.buttonGenerateReport_Click);
            // 
            // flatLabel8
            // 
            this.flatLabel8.AutoSize = true;
            this.flatLabel8.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel8.Location = new System.Drawing.Point(30, 380);
            this.flatLabel8.Text = "Report file";
            this.flatLabel8.Name = "flatLabel8";
            // 
            // labelFullPath
            // 
            this.labelFullPath.AutoSize = true;
            this.labelFullPath.BackColor = System.Drawing.Color.Transparent;
            this.labelFullPath.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelFullPath.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.labelFullPath.Location = new System.Drawing.Point(200, 380);
            this.labelFullPath.Name = "labelFullPath";
            this.labelFullPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labelFullPath_LinkClicked);
            // 
            // pictureInfoReport
            // 
            this.pictureInfoReport.BackColor = System.Drawing.Color.Transparent;
            this.pictureInfoReport.Location = new System.Drawing.Point(30, 420);
            this.pictureInfoReport.Size = new System.Drawing.Size(32, 32);
            this.pictureInfoReport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureInfoReport.TabStop = false;
            this.pictureInfoReport.Name = "pictureInfoReport";
            // 
            // labelInfoReport
            // 
            this.labelInfoReport.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelInfoReport.Location = new System.Drawing.Point(70, 424);
            this.labelInfoReport.Size = new System.Drawing.Size(860, 110);
            this.labelInfoReport.Name = "labelInfoReport";
            // 
            // contextMenuDeviceSpec
            // 
            this.contextMenuDeviceSpec.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuIDeleteDeviceSpec});
            this.contextMenuDeviceSpec.Size = new System.Drawing.Size(140, 26);
            this.contextMenuDeviceSpec.Name = "contextMenuDeviceSpec";
            // 
            // toolStripMenuIDeleteDeviceSpec
            // 
            this.toolStripMenuIDeleteDeviceSpec.Size = new System.Drawing.Size(140, 22);
            this.toolStripMenuIDeleteDeviceSpec.Text = "Delete spec";
            this.toolStripMenuIDeleteDeviceSpec.Click += new System.EventHandler(this.buttonDeleteDeviceSpec_Click);
            // 
            // contextMenuUsers
            // 
            this.contextMenuUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.contextMenuUsersDelete});
            this.contextMenuUsers.Size = new System.Drawing.Size(140, 26);
            this.contextMenuUsers.Name = "contextMenuUsers";
            // 
            // contextMenuUsersDelete
            // 
            this.contextMenuUsersDelete.Size = new System.Drawing.Size(140, 22);
            this.contextMenuUsersDelete.Text = "Delete user";
            this.contextMenuUsersDelete.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.flatGroupBox2);
            this.panelSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(10, 10);
            this.panelSettings.Size = new System.Drawing.Size(980, 740);
            this.panelSettings.Visible = false;
            this.panelSettings.Name = "panelSettings";
            // 
            // flatGroupBox2
            // 
            this.flatGroupBox2.Controls.Add(this.flatLabel9);
            this.flatGroupBox2.Controls.Add(this.m_gridViewDeviceSpecs);
            this.flatGroupBox2.Controls.Add(this.flatLabel12);
            this.flatGroupBox2.Controls.Add(this.textBoxHWType);
            this.flatGroupBox2.Controls.Add(this.flatLabel13);
            this.flatGroupBox2.Controls.Add(this.textBoxRAMSize);
            this.flatGroupBox2.Controls.Add(this.flatLabel17);
            this.flatGroupBox2.Controls.Add(this.textBoxHDSize);
            this.flatGroupBox2.Controls.Add(this.buttonSpecNew);
            this.flatGroupBox2.Controls.Add(this.buttonSpecSave);
            this.flatGroupBox2.Controls.Add(this.buttonSpecDelete);
            this.flatGroupBox2.Controls.Add(this.pictureBoxDeviceSpecs);
            this.flatGroupBox2.Controls.Add(this.labelDeviceSpecsInfo);
            this.flatGroupBox2.Controls.Add(this.flatLabel21);
            this.flatGroupBox2.Controls.Add(this.flatLabel26);
            this.flatGroupBox2.Controls.Add(this.m_gridViewUserSettings);
            this.flatGroupBox2.Controls.Add(this.flatLabel14);
            this.flatGroupBox2.Controls.Add(this.textUserBoxLoginName);
            this.flatGroupBox2.Controls.Add(this.flatLabel16);
            this.flatGroupBox2.Controls.Add(this.textBoxUserFullName);
            this.flatGroupBox2.Controls.Add(this.flatLabel19);
            this.flatGroupBox2.Controls.Add(this.textBoxUserEmailAddress);
            this.flatGroupBox2.Controls.Add(this.flatLabel20);
            this.flatGroupBox2.Controls.Add(this.textBoxUserMobilePhone);
            this.flatGroupBox2.Controls.Add(this.flatLabel15);
            this.flatGroupBox2.Controls.Add(this.comboBoxUserRole);
            this.flatGroupBox2.Controls.Add(this.checkBoxUserEnabled);
            this.flatGroupBox2.Controls.Add(this.buttonUserSettingsAddUser);
            this.flatGroupBox2.Controls.Add(this.buttonUserSettingsSave);
            this.flatGroupBox2.Controls.Add(this.buttonUserSettingsDelete);
            this.flatGroupBox2.Controls.Add(this.pictureBoxUserSettings);
            this.flatGroupBox2.Controls.Add(this.labelUserSettingsInfo);
            this.flatGroupBox2.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(70)))), ((int)(((byte)(73)))));
            this.flatGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatGroupBox2.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.flatGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.flatGroupBox2.ShowText = true;
            this.flatGroupBox2.Size = new System.Drawing.Size(980, 740);
            this.flatGroupBox2.Text = "SYSTEM SETTINGS";
            this.flatGroupBox2.Name = "flatGroupBox2";
            // 
            // flatLabel9
            // 
            this.flatLabel9.AutoSize = true;
            this.flatLabel9.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel9.Location = new System.Drawing.Point(20, 44);
            this.flatLabel9.Text = "HARDWARE SPECS";
            this.flatLabel9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.flatLabel9.Name = "flatLabel9";
            // 
            // m_gridViewDeviceSpecs
            // 
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            this.m_gridViewDeviceSpecs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.type_spec, this.ram_size, this.hd_size});
            this.m_gridViewDeviceSpecs.AllowUserToAddRows = false;
            this.m_gridViewDeviceSpecs.AllowUserToDeleteRows = false;
            this.m_gridViewDeviceSpecs.AllowUserToResizeRows = false;
            this.m_gridViewDeviceSpecs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.m_gridViewDeviceSpecs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_gridViewDeviceSpecs.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.m_gridViewDeviceSpecs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_gridViewDeviceSpecs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.m_gridViewDeviceSpecs.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_gridViewDeviceSpecs.EnableHeadersVisualStyles = false;
            this.m_gridViewDeviceSpecs.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.m_gridViewDeviceSpecs.Location = new System.Drawing.Point(20, 70);
            this.m_gridViewDeviceSpecs.MultiSelect = false;
            this.m_gridViewDeviceSpecs.ReadOnly = true;
            this.m_gridViewDeviceSpecs.RowHeadersVisible = false;
            this.m_gridViewDeviceSpecs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridViewDeviceSpecs.Size = new System.Drawing.Size(420, 260);
            this.m_gridViewDeviceSpecs.ContextMenuStrip = this.contextMenuDeviceSpec;
            this.m_gridViewDeviceSpecs.Name = "m_gridViewDeviceSpecs";
            this.m_gridViewDeviceSpecs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewDeviceSpecs_CellClick);
            this.m_gridViewDeviceSpecs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewDeviceSpecs_MouseUp);
            // 
            // type_spec
            // 
            this.type_spec.HeaderText = "HW Type";
            this.type_spec.Name = "type_spec";
            // 
            // ram_size
            // 
            this.ram_size.HeaderText = "RAM (MB)";
            this.ram_size.Name = "ram_size";
            // 
            // hd_size
            // 
            this.hd_size.HeaderText = "Storage (MB)";
            this.hd_size.Name = "hd_size";
            // 
            // flatLabel12
            // 
            this.flatLabel12.AutoSize = true;
            this.flatLabel12.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel12.Location = new System.Drawing.Point(20, 350);
            this.flatLabel12.Text = "Hardware type";
            this.flatLabel12.Name = "flatLabel12";
            // 
            // textBoxHWType
            // 
            this.textBoxHWType.Location = new System.Drawing.Point(160, 346);
            this.textBoxHWType.Size = new System.Drawing.Size(280, 23);
            this.textBoxHWType.Name = "textBoxHWType";
            // 
            // flatLabel13
            // 
            this.flatLabel13.AutoSize = true;
            this.flatLabel13.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel13.Location = new System.Drawing.Point(20, 390);
            this.flatLabel13.Text = "RAM size (MB)";
            this.flatLabel13.Name = "flatLabel13";
            // 
            // textBoxRAMSize
            // 
            this.textBoxRAMSize.Location = new System.Drawing.Point(160, 386);
            this.textBoxRAMSize.Size = new System.Drawing.Size(280, 23);
            this.textBoxRAMSize.Name = "textBoxRAMSize";
            // 
            // flatLabel17
            // 
            this.flatLabel17.AutoSize = true;
            this.flatLabel17.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel17.Location = new System.Drawing.Point(20, 430);
            this.flatLabel17.Text = "Storage (MB)";
            this.flatLabel17.Name = "flatLabel17";
            // 
            // textBoxHDSize
            // 
            this.textBoxHDSize.Location = new System.Drawing.Point(160, 426);
            this.textBoxHDSize.Size = new System.Drawing.Size(280, 23);
            this.textBoxHDSize.Name = "textBoxHDSize";
            // 
            // buttonSpecNew
            // 
            this.buttonSpecNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(103)))));
            this.buttonSpecNew.Location = new System.Drawing.Point(160, 470);
            this.buttonSpecNew.Size = new System.Drawing.Size(90, 30);
            this.buttonSpecNew.Text = "New";
            this.buttonSpecNew.Name = "buttonSpecNew";
            this.buttonSpecNew.Click += new System.EventHandler(this.buttonSpecNew_Click);
            // 
            // buttonSpecSave
            // 
            this.buttonSpecSave.Location = new System.Drawing.Point(255, 470);
            this.buttonSpecSave.Size = new System.Drawing.Size(90, 30);
            this.buttonSpecSave.Text = "Save";
            this.buttonSpecSave.Name = "buttonSpecSave";
            this.buttonSpecSave.Click += new System.EventHandler(this.buttonSpecSave_Click);
            // 
            // buttonSpecDelete
            // 
            this.buttonSpecDelete.BackColor = System.Drawing.Color.IndianRed;
            this.buttonSpecDelete.Location = new System.Drawing.Point(350, 470);
            this.buttonSpecDelete.Size = new System.Drawing.Size(90, 30);
            this.buttonSpecDelete.Text = "Delete";
            this.buttonSpecDelete.Name = "buttonSpecDelete";
            this.buttonSpecDelete.Click += new System.EventHandler(this.buttonDeleteDeviceSpec_Click);
            // 
            // pictureBoxDeviceSpecs
            // 
            this.pictureBoxDeviceSpecs.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDeviceSpecs.Location = new System.Drawing.Point(20, 520);
            this.pictureBoxDeviceSpecs.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxDeviceSpecs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDeviceSpecs.TabStop = false;
            this.pictureBoxDeviceSpecs.Name = "pictureBoxDeviceSpecs";
            // 
            // labelDeviceSpecsInfo
            // 
            this.labelDeviceSpecsInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelDeviceSpecsInfo.Location = new System.Drawing.Point(60, 524);
            this.labelDeviceSpecsInfo.Size = new System.Drawing.Size(380, 110);
            this.labelDeviceSpecsInfo.Name = "labelDeviceSpecsInfo";
            // 
            // flatLabel21
            // 
            this.flatLabel21.AutoSize = true;
            this.flatLabel21.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel21.Location = new System.Drawing.Point(480, 44);
            this.flatLabel21.Text = "USERS";
            this.flatLabel21.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.flatLabel21.Name = "flatLabel21";
            // 
            // flatLabel26
            // 
            this.flatLabel26.AutoSize = true;
            this.flatLabel26.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel26.Location = new System.Drawing.Point(560, 44);
            this.flatLabel26.Text = "(right-click a row to choose it for Delete)";
            this.flatLabel26.ForeColor = System.Drawing.Color.Gainsboro;
            this.flatLabel26.Name = "flatLabel26";
            // 
            // m_gridViewUserSettings
            // 
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(54)))), ((int)(((byte)(79)))));
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(106)))), ((int)(((byte)(129)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.m_gridViewUserSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.login_name, this.full_name, this.email, this.phone, this.role, this.active});
            this.m_gridViewUserSettings.AllowUserToAddRows = false;
            this.m_gridViewUserSettings.AllowUserToDeleteRows = false;
            this.m_gridViewUserSettings.AllowUserToResizeRows = false;
            this.m_gridViewUserSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gridViewUserSettings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_gridViewUserSettings.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(47)))), ((int)(((byte)(49)))));
            this.m_gridViewUserSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_gridViewUserSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.m_gridViewUserSettings.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_gridViewUserSettings.EnableHeadersVisualStyles = false;
            this.m_gridViewUserSettings.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(80)))), ((int)(((byte)(83)))));
            this.m_gridViewUserSettings.Location = new System.Drawing.Point(480, 70);
            this.m_gridViewUserSettings.MultiSelect = false;
            this.m_gridViewUserSettings.ReadOnly = true;
            this.m_gridViewUserSettings.RowHeadersVisible = false;
            this.m_gridViewUserSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridViewUserSettings.Size = new System.Drawing.Size(480, 260);
            this.m_gridViewUserSettings.ContextMenuStrip = this.contextMenuUsers;
            this.m_gridViewUserSettings.Name = "m_gridViewUserSettings";
            this.m_gridViewUserSettings.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewUserSettings_CellClick);
            this.m_gridViewUserSettings.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewUserSettings_MouseUp);
            // 
            // login_name
            // 
            this.login_name.HeaderText = "Login";
            this.login_name.Name = "login_name";
            // 
            // full_name
            // 
            this.full_name.HeaderText = "Full Name";
            this.full_name.Name = "full_name";
            // 
            // email
            // 
            this.email.HeaderText = "E-mail";
            this.email.Name = "email";
            // 
            // phone
            // 
            this.phone.HeaderText = "Phone";
            this.phone.Name = "phone";
            // 
            // role
            // 
            this.role.HeaderText = "Role";
            this.role.Name = "role";
            // 
            // active
            // 
            this.active.HeaderText = "Active";
            this.active.Name = "active";
            // 
            // flatLabel14
            // 
            this.flatLabel14.AutoSize = true;
            this.flatLabel14.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel14.Location = new System.Drawing.Point(480, 350);
            this.flatLabel14.Text = "Login name";
            this.flatLabel14.Name = "flatLabel14";
            // 
            // textUserBoxLoginName
            // 
            this.textUserBoxLoginName.Location = new System.Drawing.Point(600, 346);
            this.textUserBoxLoginName.Size = new System.Drawing.Size(340, 23);
            this.textUserBoxLoginName.Name = "textUserBoxLoginName";
            // 
            // flatLabel16
            // 
            this.flatLabel16.AutoSize = true;
            this.flatLabel16.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel16.Location = new System.Drawing.Point(480, 385);
            this.flatLabel16.Text = "Full name";
            this.flatLabel16.Name = "flatLabel16";
            // 
            // textBoxUserFullName
            // 
            this.textBoxUserFullName.Location = new System.Drawing.Point(600, 381);
            this.textBoxUserFullName.Size = new System.Drawing.Size(340, 23);
            this.textBoxUserFullName.Name = "textBoxUserFullName";
            // 
            // flatLabel19
            // 
            this.flatLabel19.AutoSize = true;
            this.flatLabel19.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel19.Location = new System.Drawing.Point(480, 420);
            this.flatLabel19.Text = "E-mail";
            this.flatLabel19.Name = "flatLabel19";
            // 
            // textBoxUserEmailAddress
            // 
            this.textBoxUserEmailAddress.Location = new System.Drawing.Point(600, 416);
            this.textBoxUserEmailAddress.Size = new System.Drawing.Size(340, 23);
            this.textBoxUserEmailAddress.Name = "textBoxUserEmailAddress";
            // 
            // flatLabel20
            // 
            this.flatLabel20.AutoSize = true;
            this.flatLabel20.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel20.Location = new System.Drawing.Point(480, 455);
            this.flatLabel20.Text = "Mobile phone";
            this.flatLabel20.Name = "flatLabel20";
            // 
            // textBoxUserMobilePhone
            // 
            this.textBoxUserMobilePhone.Location = new System.Drawing.Point(600, 451);
            this.textBoxUserMobilePhone.Size = new System.Drawing.Size(340, 23);
            this.textBoxUserMobilePhone.Name = "textBoxUserMobilePhone";
            // 
            // flatLabel15
            // 
            this.flatLabel15.AutoSize = true;
            this.flatLabel15.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.flatLabel15.Location = new System.Drawing.Point(480, 490);
            this.flatLabel15.Text = "Role";
            this.flatLabel15.Name = "flatLabel15";
            // 
            // comboBoxUserRole
            // 
            this.comboBoxUserRole.Items.AddRange(new object[] {"admin", "user"});
            this.comboBoxUserRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxUserRole.Location = new System.Drawing.Point(600, 486);
            this.comboBoxUserRole.Size = new System.Drawing.Size(160, 24);
            this.comboBoxUserRole.Name = "comboBoxUserRole";
            // 
            // checkBoxUserEnabled
            // 
            this.checkBoxUserEnabled.AutoSize = true;
            this.checkBoxUserEnabled.Location = new System.Drawing.Point(780, 488);
            this.checkBoxUserEnabled.Text = "Enabled";
            this.checkBoxUserEnabled.Name = "checkBoxUserEnabled";
            // 
            // buttonUserSettingsAddUser
            // 
            this.buttonUserSettingsAddUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(100)))), ((int)(((byte)(103)))));
            this.buttonUserSettingsAddUser.Location = new System.Drawing.Point(600, 530);
            this.buttonUserSettingsAddUser.Size = new System.Drawing.Size(90, 30);
            this.buttonUserSettingsAddUser.Text = "New";
            this.buttonUserSettingsAddUser.Name = "buttonUserSettingsAddUser";
            this.buttonUserSettingsAddUser.Click += new System.EventHandler(this.buttonUserNew_Click);
            // 
            // buttonUserSettingsSave
            // 
            this.buttonUserSettingsSave.Location = new System.Drawing.Point(695, 530);
            this.buttonUserSettingsSave.Size = new System.Drawing.Size(90, 30);
            this.buttonUserSettingsSave.Text = "Save";
            this.buttonUserSettingsSave.Name = "buttonUserSettingsSave";
            this.buttonUserSettingsSave.Click += new System.EventHandler(this.buttonUserSave_Click);
            // 
            // buttonUserSettingsDelete
            // 
            this.buttonUserSettingsDelete.BackColor = System.Drawing.Color.IndianRed;
            this.buttonUserSettingsDelete.Location = new System.Drawing.Point(790, 530);
            this.buttonUserSettingsDelete.Size = new System.Drawing.Size(90, 30);
            this.buttonUserSettingsDelete.Text = "Delete";
            this.buttonUserSettingsDelete.Name = "buttonUserSettingsDelete";
            this.buttonUserSettingsDelete.Click += new System.EventHandler(this.buttonDeleteUser_Click);
            // 
            // pictureBoxUserSettings
            // 
            this.pictureBoxUserSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxUserSettings.Location = new System.Drawing.Point(480, 580);
            this.pictureBoxUserSettings.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxUserSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUserSettings.TabStop = false;
            this.pictureBoxUserSettings.Name = "pictureBoxUserSettings";
            // 
            // labelUserSettingsInfo
            // 
            this.labelUserSettingsInfo.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.labelUserSettingsInfo.Location = new System.Drawing.Point(520, 584);
            this.labelUserSettingsInfo.Size = new System.Drawing.Size(420, 110);
            this.labelUserSettingsInfo.Name = "labelUserSettingsInfo";
            // 
            // toolTip
            // 
            // 
            // timerUpdate
            // 
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 120000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // toolTip (tips of the navigation buttons)
            // 
            this.toolTip.SetToolTip(this.buttonHome, "Summary of your devices' states");
            this.toolTip.SetToolTip(this.buttonStatus, "A card for each of your devices");
            this.toolTip.SetToolTip(this.buttonEvents, "The events log");
            this.toolTip.SetToolTip(this.buttonAlerts, "Your alert rules");
            this.toolTip.SetToolTip(this.buttonDevices, "Register or unregister devices");
            this.toolTip.SetToolTip(this.buttonReports, "PDF reports of a device");
            this.toolTip.SetToolTip(this.buttonSystemSettings, "Hardware specs and users (admin)");
            this.toolTip.SetToolTip(this.buttonRefresh, "Read the database again");
            this.toolTip.SetToolTip(this.buttonExit, "Close the Watch Dog");
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(39)))), ((int)(((byte)(46)))));
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.panelRoot);
            this.Controls.Add(this.panelControler);
            this.MinimumSize = new System.Drawing.Size(1200, 760);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "braneRix Watch Dog";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.flatGroupBox2.ResumeLayout(false);
            this.flatGroupBox2.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.contextMenuUsers.ResumeLayout(false);
            this.contextMenuDeviceSpec.ResumeLayout(false);
            this.flatGroupBoxReports.ResumeLayout(false);
            this.flatGroupBoxReports.PerformLayout();
            this.panelReports.ResumeLayout(false);
            this.flatGroupBox1.ResumeLayout(false);
            this.flatGroupBox1.PerformLayout();
            this.panelDevices.ResumeLayout(false);
            this.flatGroupBox3.ResumeLayout(false);
            this.flatGroupBox3.PerformLayout();
            this.panelAlertsSettings.ResumeLayout(false);
            this.groupBoxAlerts.ResumeLayout(false);
            this.groupBoxAlerts.PerformLayout();
            this.panelAlerts.ResumeLayout(false);
            this.panelRoot.ResumeLayout(false);
            this.panelControler.ResumeLayout(false);
            this.panelControler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInfoAlert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInfoReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewDeviceSpecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDeviceSpecs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewUserSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUserSettings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
