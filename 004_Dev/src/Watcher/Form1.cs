/*
 * Main window of a device-monitoring client. On load it opens one SQL Server connection and reads
 * four tables: users, hardware specs, the current Windows user's devices and that user's alert
 * definitions. From them it fills grids, device cards, status cards and selection lists. A column
 * of navigation buttons swaps which panel is docked inside panelRoot, tracking the shown panel in
 * m_currentPanel and the highlighted button in m_currentButton. The shared connection and the
 * m_deviceCards list are also used by UpdateAllDevicesCardAlertsFromDB and by the public insert,
 * update and delete methods, which keep the devices grid and the cards in step by serial.
 * DBUpdateData is created last, once every grid and card list is filled, and gets the form itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using LibCommon;
using Watcher.Properties;
using Logging;
using LibUtils;
using FlatUI;

namespace Watcher
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Set to an empty list by the constructor.
        /// </summary>
        public List<UserInfo> AllUsers { get; set; }
        /// <summary>
        /// Filled in FormMain_Load from the users row whose login_name equals m_currentUserName;
        /// its IsAdmin result decides whether the settings button is shown.
        /// </summary>
        public UserInfo CurrentUserInfo { get; set; }

        /// <summary>
        /// Background of every navigation button after BackColorReset.
        /// </summary>
        private Color DEFAULT_COLOR = Color.FromArgb(44, 54, 79);
        /// <summary>
        /// Background of the navigation button whose panel (or action) is current.
        /// </summary>
        private Color SELECTED_COLOR = Color.FromArgb(84, 106, 129);

        private int LABEL_INTERVAL = 5000; // 5 sec

        /// <summary>
        /// Alert definitions of the current user, one per user_alerts row read in FormMain_Load.
        /// </summary>
        private List<UserAlert> m_userAlerts = new List<UserAlert>();
        /// <summary>
        /// Screen names of the user's devices in load order; a device with a null screen_name
        /// contributes an empty string.
        /// </summary>
        public List<string> m_userDevices = new List<string>();
        /// <summary>
        /// Rows from devices whose serial is linked to the current user in dev_user_assoc.
        /// </summary>
        public DataTable m_devicesTable = new DataTable();

        public DataTable m_alertsTable = new DataTable(); 
        /// <summary>
        /// Rows of the settings table; each supplies hw_type, mem and storage for the device specs
        /// grid.
        /// </summary>
        public DataTable m_settingsTable = new DataTable();
        /// <summary>
        /// One CardDevice per device; the update and delete methods find cards here by comparing
        /// GetSerial with a report's serial.
        /// </summary>
        public List<CardDevice> m_deviceCards = new List<CardDevice>();        
        private int m_specSelecteRowIndex = -1;
        /// <summary>
        /// Windows login name set in the constructor; it filters the devices and user_alerts
        /// queries and selects CurrentUserInfo from the users rows.
        /// </summary>
        public string m_currentUserName;
        private string m_reportPath = "";
        private int m_userSelecteRowIndex = -1;

        /// <summary>
        /// Control currently docked in panelRoot; each navigation handler removes it and docks
        /// another in its place.
        /// </summary>
        private Control m_currentPanel = null;
        /// <summary>
        /// Last navigation button chosen; buttonRefresh_Click uses it to put the highlight back
        /// after an update.
        /// </summary>
        private Button m_currentButton = null;
        /// <summary>
        /// Opened once in FormMain_Load and used by every query in this file.
        /// </summary>
        public SqlConnection m_connection;
        /// <summary>
        /// Reassigned for each load query, so it holds whichever command ran last.
        /// </summary>
        public SqlCommand m_sqlCommand = null;

        /// <summary>
        /// Created at the end of FormMain_Load; buttonRefresh_Click calls its RunUpdate.
        /// </summary>
        DBUpdateData m_dBUpdateData;

        /// <summary>
        /// Status cards are each built with this form and added to flowPanelStatus at the end of
        /// FormMain_Load.
        /// </summary>
        public CardStatusCPU m_cardStatusCPU;
        public CardStatusRAM m_cardStatusRAM;
        public CardStatusHD m_cardStatusHD;
        public CardStatusERR m_cardStatusERR;
        public CardStatusOffLine m_cardStatusOffline;

        private Timer m_labelTimer = null;

        private System.ComponentModel.IContainer components;
        private Panel panelControler;
        private Button buttonHome;
        private Button buttonExit;
        private Button buttonSystemSettings;
        private Button buttonDevices;
        private Button buttonStatus;
        private Button buttonEvents;
        private Panel panelSelection1;
        private PictureBox pictureBox1;
        public FlowLayoutPanel m_flowPanelHome;
        private Panel panelRoot;
        private Panel panelAlerts;
        private FlatGroupBox groupBoxAlerts;
        private Panel panelDevices;
        private FlatGroupBox flatGroupBox1;
        private Panel panelReports;
        private FlatGroupBox flatGroupBox2;
        private Panel panelSelection2;
        private ContextMenuStrip contextMenuUsers;
        private ToolStripMenuItem contextMenuUsersDelete;
        private FlowLayoutPanel flowPanelStatus;
        private Button buttonReports;
        private Panel panelSettings;
        private FlatGroupBox flatGroupBoxReports;
        private FlatLabel flatLabel3;
        private FlatLabel flatLabel2;
        private FlatLabel flatLabel1;
        private DateTimePicker dateTimePickerEnd;
        private DateTimePicker dateTimePickerStart;
        private FlatLabel flatLabel4;
        private FlatLabel flatLabel5;
        private FlatLabel flatLabel6;
        private FlatLabel flatLabelRegisteredDevices;
        private FlatLabel flatLabel8;
        private FlatButton buttonGenerateReport;
        private FlatLabel flatLabel9;
        private FlatComboBox comboBoxOutput;
        private FlatTextBox textBoxUserEmailAddress;
        private PictureBox pictureInfoReport;
        private FlatLabel labelInfoReport;
        private ToolTip toolTip;
        private FlatTextBox textBoxReportEmailTo;
        private FlatLabel flatLabel13;
        private FlatLabel flatLabel17;
        private FlatLabel flatLabel21;
        private FlatLabel flatLabel26;
        private FlatLabel flatLabel12;
        private FlatButton buttonUserSettingsSave;
        private PictureBox pictureBoxUserSettings;
        private FlatLabel labelUserSettingsInfo;
        private Panel panel2;
        private FlatComboBox comboBoxReportDevices;
        private FlatLabel flatLabel18;
        private FlatComboBox comboBoxMaxAlerts;
        private CheckedComboBox comboBoxSelectReportType;
        private LinkLabel labelFullPath;
        private Button buttonHelp;
        private FlatTextBox textBoxRAMSize;
        private FlatTextBox textBoxHWType;
        private FlatButton buttonAddSerial;
        private FlatTextBox textBoxSerialName;
        private FlatLabel flatLabel7;
        private FlatButton buttonRemoveSerial;
        private FlatButton buttonUserSettingsAddUser;
        private FlatCheckBox checkBoxUserEnabled;
        private FlatLabel flatLabel14;
        private FlatTextBox textUserBoxLoginName;
        private FlatLabel flatLabel15;
        private FlatComboBox comboBoxUserRole;
        private FlatButton buttonSpecNew;
        private FlatButton buttonSpecSave;
        private PictureBox pictureBoxDeviceSpecs;
        private FlatLabel labelDeviceSpecsInfo;
        private FlatTextBox textBoxHDSize;
        private FlatLabel flatLabel20;
        private FlatTextBox textBoxUserFullName;
        private FlatLabel flatLabel16;
        private FlatTextBox textBoxUserMobilePhone;
        private FlatLabel flatLabel19;
        private DataGridViewTextBoxColumn type_spec;
        private DataGridViewTextBoxColumn ram_size;
        private DataGridViewTextBoxColumn hd_size;
        private DataGridViewTextBoxColumn login_name;
        private DataGridViewTextBoxColumn full_name;
        private DataGridViewTextBoxColumn email;
        private DataGridViewTextBoxColumn phone;
        private DataGridViewTextBoxColumn role;
        private DataGridViewTextBoxColumn active;
        private ContextMenuStrip contextMenuDeviceSpec;
        private ToolStripMenuItem toolStripMenuIDeleteDeviceSpec;
        public DataGridView m_gridViewDeviceSpecs;
        public DataGridView m_gridViewUserSettings;
        public DataGridView m_gridViewAlerts;
        public DataGridView m_gridViewDevices;
        /// <summary>
        /// Interval is set to two minutes in the constructor and the timer is stopped in OnClosing.
        /// </summary>
        private Timer timerUpdate;
        private Button button2;
        private Button buttonRefresh;
        private FlatButton buttonUserSettingsDelete;
        private FlatButton buttonSpecDelete;
        private DataGridViewTextBoxColumn hw_type;
        private DataGridViewTextBoxColumn serial;
        private DataGridViewTextBoxColumn screen_name;
        private DataGridViewTextBoxColumn revision;
        private DataGridViewTextBoxColumn apk_version;
        private DataGridViewTextBoxColumn ipaddress;
        private DataGridViewTextBoxColumn updated;
        private DataGridViewTextBoxColumn location;
        private DataGridViewImageColumn alert_img;
        private DataGridViewTextBoxColumn SerialA;
        private DataGridViewTextBoxColumn ScreenName;
        private DataGridViewTextBoxColumn alert_value;
        private DataGridViewTextBoxColumn alert_date;
        private DataGridViewTextBoxColumn description;
        private Panel panelAlertsSettings;
        private FlatGroupBox flatGroupBox3;
        private Button buttonAlerts;
        private FlatCheckBox checkBoxEnabledAlert;
        private FlatButton buttonNewCancel;
        private FlatLabel flatLabel10;
        private FlatComboBox comboBoxCurrentAlerts;
        private FlatLabel flatLabel11;
        private FlatButton buttonNewAlert;
        private FlatButton buttonNewSave;
        private FlatButton buttonDelete;
        private FlatLabel labelCommsInfo;
        private FlatComboBox comboBoxCommsType;
        private FlatTextBox textBoxAlertName;
        private PictureBox pictureInfoAlert;
        private FlatLabel label1AlertName;
        private FlatLabel labelInfoAlert;
        private FlatLabel labelSelectedDevices;
        private CheckedComboBox comboBoxAlertDevices;
        private FlatLabel labelSelectedEvents;
        private CheckedComboBox comboBoxSelectEvents;

        /// <summary>
        /// Builds the designer controls first, since everything after it sets properties on them,
        /// then creates the five status cards with a reference to this form. The window starts at
        /// its minimum size and the settings panel starts hidden.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();

            m_cardStatusCPU = new CardStatusCPU(this);
            m_cardStatusRAM = new CardStatusRAM(this);
            m_cardStatusHD = new CardStatusHD(this);
            m_cardStatusERR = new CardStatusERR(this);
            m_cardStatusOffline = new CardStatusOffLine(this);

            Size = MinimumSize;
            panelSettings.Visible = false;
            // The login name is also written into textBoxHWType, which FormMain_Load clears again.
            textBoxHWType.Text = m_currentUserName = System.Environment.UserName;
            AllUsers = new List<UserInfo>();
            // 120000 ms = 120 s = 2 minutes.
            timerUpdate.Interval = 120000;      
            
        }

        /// <summary>
        /// Loads everything in a fixed order: connection, users, specs, devices and cards, card
        /// alerts, alerts grid, status cards, user alerts, selection lists. It then shows the
        /// status panel and finally creates DBUpdateData. A failed connection closes the form and
        /// returns before any query runs.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Connection string comes from the application settings.
                m_connection = new SqlConnection(Watcher.Properties.Settings.Default.ConnectionString);
                m_connection.Open();
            }
            catch (Exception err)
            {
                // The last argument is the auto-close delay: 12000 ms = 12 s.
                AutoClosingMessageBox.Show(null, err.Message, "DataBase connection error!", 12000);
                Logger.Instance.LogError("DataBase connection error: " + err.Message);
                Close();
                return;
            }

            SqlDataReader reader = null;
            try
            {
                m_sqlCommand = new SqlCommand("select * from users", m_connection);
                reader = m_sqlCommand.ExecuteReader();

                // HasRows is false only when the users query returns no rows at all; then the
                // program exits.
                if (!reader.HasRows)
                {
                    AutoClosingMessageBox.Show(this, "There is no user registered with login name: " + m_currentUserName +
                        "\nPlese register your login name with portal.example", 
                        "EXITING: user_alerts table error! ", 12000);
                   
                    Logger.Instance.LogError("There is no user registered with login name: " + m_currentUserName);
                    if (reader != null)
                        reader.Close();
                    Close();
                    // Close alone would not stop the rest of this method, so the process is ended
                    // here.
                    System.Environment.Exit(0);

                }

                while (reader.Read())
                {
                    // Direct casts: a DBNull in any of these columns throws InvalidCastException,
                    // which the catch below turns into a message and exit.
                    String name = (string)reader["login_name"];
                    String full = (string)reader["full_name"];
                    String email = (string)reader["email"];
                    String phone = (string)reader["phone"];
                    String role = (string)reader["role"];
                    Boolean enabled = reader.GetBoolean(reader.GetOrdinal("enabled"));

                    // The enabled flag is stored in the grid as 1 or 0 rather than as a bool.
                    m_gridViewUserSettings.Rows.Add(new object[] { name, full, email, phone, role, enabled ? 1 : 0 });

                    // Plain == is an ordinal, case-sensitive comparison, so the login name must
                    // match the stored login_name exactly.
                    if (name == m_currentUserName)
                    {
                        CurrentUserInfo = new UserInfo(name, full, email, phone, role, enabled);

                    }
                }

                // If no row matched the login name, CurrentUserInfo is still null, this line
                // throws, and the catch below exits the program.
                buttonSystemSettings.Visible = CurrentUserInfo.IsAdmin();

            }
            catch (Exception err)
            {
                AutoClosingMessageBox.Show(this, err.Message, "EXITING: user_alerts table error! ", 12000);
                Logger.Instance.LogError("user_alerts table error: " + err.Message);
                Close();
                System.Environment.Exit(0);                
            }
            finally
            {
                if (reader != null)
                    reader.Close();                    
            }

            // Clears the login name put into textBoxHWType by the constructor, along with the RAM
            // size box.
            textBoxRAMSize.Text = "";
            textBoxHWType.Text = "";
            textBoxHWType.Text = "";

            flatLabelRegisteredDevices.Text = "REGISTERED DEVICES for " + m_currentUserName;

            try
            {
                m_sqlCommand = new SqlCommand("select * from settings", m_connection);
                using (SqlDataAdapter adapter = new SqlDataAdapter(m_sqlCommand))
                {
                    adapter.Fill(m_settingsTable);
                }

                // Each settings row becomes one specs grid row: hw_type trimmed of surrounding
                // spaces, then mem and storage as text; a null or non-int value throws into the
                // catch below.
                foreach (DataRow row in m_settingsTable.Rows)
                {
                    m_gridViewDeviceSpecs.Rows.Add(
                        ((string)row["hw_type"]).Trim(),
                        ((int)row["mem"]).ToString(),
                        ((int)row["storage"]).ToString());
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown and logged only, so loading continues with whatever spec
                // rows were added before the failure.
                AutoClosingMessageBox.Show(this, ex.Message,
                    "settings table error!", 12000);
                Logger.Instance.LogError("settings table error: " + ex.Message);
            }

            // load the devices registration
            m_sqlCommand = new SqlCommand("select * from devices where serial in " +
                "(select serial from dev_user_assoc where user_name=@userName)", m_connection);
            // The user name is passed as a parameter rather than spliced into the SQL text.
            m_sqlCommand.Parameters.AddWithValue("@userName", m_currentUserName);
            using (SqlDataAdapter adapter = new SqlDataAdapter(m_sqlCommand))
            {
                adapter.Fill(m_devicesTable);
            }

            foreach (DataRow row in m_devicesTable.Rows)
            {
                // location and screen_name may be NULL and become empty strings; every other
                // column is cast directly and must be non-null.
                var location = "";
                if (row["location"] != DBNull.Value)
                    location = (string)row["location"];
                var screen_name = "";
                if (row["screen_name"] != DBNull.Value)
                    screen_name = (string)row["screen_name"];

                // updated is read as a DateTimeOffset and converted to local time only when shown
                // in the grid.
                ReportDeviceInfo deviceInfo = new ReportDeviceInfo(
                    (string)row["serial"], (string)row["hw_type"],
                    (string)row["ipaddress"], screen_name,
                    (string)row["revision"], (string)row["apk_version"], 
                    (int)row["report_cycle"], location,
                    (DateTimeOffset)row["updated"]);

                m_userDevices.Add(deviceInfo.screen_name);
                // Argument order matches the grid columns: hw_type, serial, screen_name, revision,
                // apk_version, ipaddress, updated, location.
                m_gridViewDevices.Rows.Add(deviceInfo.hw_type, deviceInfo.serial,
                    deviceInfo.screen_name, deviceInfo.revision, deviceInfo.apk_version,
                    deviceInfo.ipaddress, 
                    deviceInfo.updated.ToLocalTime().DateTime, deviceInfo.location);

                // Cards are collected here and placed into m_flowPanelHome after the loop.
                m_deviceCards.Add(new CardDevice(deviceInfo, this));
            }

            // Leaves no device row highlighted after filling.
            m_gridViewDevices.ClearSelection();


            // insert device cards
            foreach (CardDevice cardIfo in m_deviceCards)
                m_flowPanelHome.Controls.Add(cardIfo);           

            // Restores the alert display limit that OnClosing saved.
            comboBoxMaxAlerts.Text = Watcher.Properties.Settings.Default.AlertsDisplayLimit;

            // Runs after the cards exist, because it queries alerts for each card in
            // m_deviceCards.
            UpdateAllDevicesCardAlertsFromDB();

            UpdateAlertsGridFromDb();

            // update the status cards
            UpdateStatusCards();

            // Resetting the variable keeps the finally below from closing the earlier, already
            // closed reader if ExecuteReader throws.
            reader = null;
            // load user alerts
            try
            {
                m_sqlCommand = new SqlCommand("select * from user_alerts where user_name=@userName", m_connection);
                m_sqlCommand.Parameters.AddWithValue("@userName", m_currentUserName);

                reader = m_sqlCommand.ExecuteReader();
                // A null in any string column throws; the catch then reports it and the alerts
                // read before that row are kept.
                while (reader.Read())
                {

                    String alert_name = (string)reader["alert_name"];
                    String event_types = (string)reader["event_types"];
                    String alert_com = (string)reader["alert_com"];
                    String serials = (string)reader["serials"];
                    String user_name = (string)reader["user_name"];
                    Boolean enabled = reader.GetBoolean(reader.GetOrdinal("enabled"));

                    m_userAlerts.Add(new UserAlert(alert_name, event_types, alert_com,
                        serials, user_name, enabled));

                }
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "user_alerts table error!", 12000);
                Logger.Instance.LogError("user_alerts table error: " + ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            RefreshAlertNames();

            // Alert editor starts idle: only the New button shows and the editing controls are
            // disabled.
            buttonDelete.Visible = false;
            buttonNewAlert.Visible = true;
            buttonNewSave.Visible = false;
            buttonNewCancel.Visible = false;
            EnableUserAlertGui(false);
            textBoxAlertName.Text = "";

            // Each item carries the AlertTypes value as an int; the event list offers five types,
            // including OffLine.
            comboBoxSelectEvents.Items.Add(new CCBoxItem("Memory", (int)AlertTypes.MEMORY_TYPE));
            comboBoxSelectEvents.Items.Add(new CCBoxItem("Storage", (int)AlertTypes.STORAGE_TYPE));
            comboBoxSelectEvents.Items.Add(new CCBoxItem("CPU", (int)AlertTypes.CPU_TYPE));
            comboBoxSelectEvents.Items.Add(new CCBoxItem("Errors", (int)AlertTypes.ERRORS_TYPE));            
            comboBoxSelectEvents.Items.Add(new CCBoxItem("OffLine", (int)AlertTypes.OFFLINE_TYPE));            
            comboBoxSelectEvents.Text = "";

            // The report type list has the same items except OffLine.
            comboBoxSelectReportType.Items.Add(new CCBoxItem("Memory", (int)AlertTypes.MEMORY_TYPE));
            comboBoxSelectReportType.Items.Add(new CCBoxItem("Storage", (int)AlertTypes.STORAGE_TYPE));
            comboBoxSelectReportType.Items.Add(new CCBoxItem("CPU", (int)AlertTypes.CPU_TYPE));
            comboBoxSelectReportType.Items.Add(new CCBoxItem("Errors", (int)AlertTypes.ERRORS_TYPE));
            comboBoxSelectReportType.Text = "";

            // Each device becomes a checked item whose value is its position (0, 1, 2, …) and a
            // plain string entry in the report device list.
            List<string> list = GetDevicesList();
            int i = 0;
            foreach(string device in list)            
            {
                comboBoxAlertDevices.Items.Add(new CCBoxItem(device, i));
                comboBoxReportDevices.Items.Add(device);
                i++;
            }
            comboBoxAlertDevices.Text = "";
            comboBoxReportDevices.Text = "";

            // insert status cards
            flowPanelStatus.Controls.Add(m_cardStatusCPU);
            // Cards appear in flowPanelStatus in the order added: CPU, RAM, HD, ERR, OffLine.
            flowPanelStatus.Controls.Add(m_cardStatusRAM);
            flowPanelStatus.Controls.Add(m_cardStatusHD);
            flowPanelStatus.Controls.Add(m_cardStatusERR);
            flowPanelStatus.Controls.Add(m_cardStatusOffline);

            // buttonHome_Click then hides m_flowPanelHome and docks flowPanelStatus, so the window
            // opens on the status cards with Home highlighted.
            m_currentPanel = m_flowPanelHome;
            buttonHome_Click(null, null);

            // Created last, after all grids, cards and lists are filled.
            m_dBUpdateData = new DBUpdateData(this);

        }

        /// <summary>
        /// For each card and each of five type prefixes, runs one query for the newest alerts row
        /// of that serial whose alert_type starts with the prefix, and passes that alert_type to
        /// the card's UpdateCardView. With 3 cards this is 3 × 5 = 15 queries. A failure for one
        /// pair shows a 12-second message and moves on to the next pair.
        /// </summary>
        public void UpdateAllDevicesCardAlertsFromDB()
        {
            Logger.Instance.LogError("Update All Devices Card Alerts From DB");

            // Prefixes, not full types: the parameter below appends %, so LIKE 'MEM%' matches any
            // alert_type beginning with MEM.
            List<string> alertTypes = new List<string>() { "LIN", "MEM", "CPU", "HDD", "ERR" };

            SqlDataReader reader = null;            
            foreach (CardDevice deviceCard in m_deviceCards)
            {
                foreach (string alertType in alertTypes)
                {
                    // TOP (1) with ORDER BY date DESC returns only the latest matching row, so the
                    // read loop below runs at most once.
                    string query = "SELECT TOP (1) date, alert_type " +
                                        "FROM alerts " +
                                        $"WHERE serial=@serial AND alert_type LIKE  @alertType " +
                                        "ORDER By date DESC";
                    try
                    {
                        SqlCommand sqlCommand = new SqlCommand(query, m_connection);
                        sqlCommand.Parameters.AddWithValue("@serial", deviceCard.GetSerial());
                        // Example: prefix "CPU" is sent as "CPU%".
                        sqlCommand.Parameters.AddWithValue("@alertType", alertType + "%");
                        reader = sqlCommand.ExecuteReader();

                        while (reader.Read())
                        {
                            string alert_type = (string)reader["alert_type"];
                            deviceCard.UpdateCardView(alert_type);
                        }
                    }
                    catch (Exception ex)
                    {
                        AutoClosingMessageBox.Show(this, ex.Message, "user_alerts table error!", 12000);
                        Logger.Instance.LogError("user_alerts table error: " + ex.Message);
                    }
                    finally
                    {
                        // The reader must be closed before the next ExecuteReader on the same
                        // connection, which otherwise rejects a second open reader.
                        if (reader != null)
                            reader.Close();
                    }

                }
            }


        }

        /// <summary>
        /// Saves the alert limit and two text boxes to user settings, then stops the update timer.
        /// The RAM size box is saved as UserMobile.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Watcher.Properties.Settings.Default.AlertsDisplayLimit = comboBoxMaxAlerts.Text;
            Watcher.Properties.Settings.Default.UserMobile = textBoxRAMSize.Text;
            Watcher.Properties.Settings.Default.UserEmail = textBoxUserEmailAddress.Text;

            // Save persists the three values so the next start can read them back.
            Watcher.Properties.Settings.Default.Save();
            timerUpdate.Stop();
        }

        /// <summary>
        /// Navigation pattern shared by the panel buttons: reset all button colors, move both
        /// selection bars to the button's Top, highlight it, then hide and undock the current panel
        /// and dock the new one to fill panelRoot. Home shows flowPanelStatus, the status cards.
        /// </summary>
        private void buttonHome_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonHome.Top;
            m_currentButton = buttonHome;
            m_currentButton.BackColor = SELECTED_COLOR;

            // Only this handler and buttonStatus_Click check for a missing panel before hiding it.
            if (m_currentPanel != null)
                m_currentPanel.Visible = false;            

            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = flowPanelStatus;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }

        /// <summary>
        /// Public, and shows m_flowPanelHome, where the device cards were placed.
        /// </summary>
        public void buttonStatus_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonStatus.Top;
            m_currentButton = buttonStatus;
            m_currentButton.BackColor = SELECTED_COLOR;

            if (m_currentPanel != null)
                m_currentPanel.Visible = false;
            
            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = m_flowPanelHome;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }

        private void buttonEvents_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonEvents.Top;
            m_currentButton = buttonEvents;
            m_currentButton.BackColor = SELECTED_COLOR;

            // Assumes m_currentPanel is set, which FormMain_Load does before any click can happen.
            m_currentPanel.Visible = false;
            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = panelAlerts;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }

        private void buttonAlerts_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonAlerts.Top;
            m_currentButton = buttonAlerts;
            m_currentButton.BackColor = SELECTED_COLOR;

            m_currentPanel.Visible = false;
            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = panelAlertsSettings;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }

        /// <summary>
        /// Shows panelDevices, which holds the devices grid.
        /// </summary>
        private void buttonDevices_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonDevices.Top;
            m_currentButton = buttonDevices;
            m_currentButton.BackColor = SELECTED_COLOR;
            m_currentPanel.Visible = false;
            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = panelDevices;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }


        private void buttonReports_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonReports.Top;
            m_currentButton = buttonReports;
            m_currentButton.BackColor = SELECTED_COLOR;

            m_currentPanel.Visible = false;
            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = panelReports;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }

        /// <summary>
        /// Its button is visible only when CurrentUserInfo.IsAdmin() is true.
        /// </summary>
        private void buttonSettings_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonSystemSettings.Top;
            m_currentButton = buttonSystemSettings;
            m_currentButton.BackColor = SELECTED_COLOR;

            m_currentPanel.Visible = false;
            panelRoot.Controls.Remove(m_currentPanel);
            m_currentPanel = panelSettings;
            panelRoot.Controls.Add(m_currentPanel);
            m_currentPanel.Dock = DockStyle.Fill;
            m_currentPanel.Visible = true;
        }

        /// <summary>
        /// Highlights Refresh while RunUpdate runs on the UI thread, then puts the highlight back
        /// on m_currentButton, which this handler never changes, so the shown panel stays the same.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonRefresh.Top;
            buttonRefresh.BackColor = SELECTED_COLOR;

            
            m_dBUpdateData.RunUpdate();
            

            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = m_currentButton.Top;
            m_currentButton.BackColor = SELECTED_COLOR;

        }

        /// <summary>
        /// Only moves the highlight and records Help as the current button; the shown panel does
        /// not change.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonHelp.Top;
            m_currentButton = buttonHelp;
            m_currentButton.BackColor = SELECTED_COLOR;
        }

        /// <summary>
        /// Close triggers OnClosing, which saves the settings.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            BackColorReset();
            panelSelection1.Top = panelSelection2.Top = buttonExit.Top;
            buttonExit.BackColor = SELECTED_COLOR;
            Close();
        }

        /// <summary>
        /// Chained assignment sets all ten navigation buttons to DEFAULT_COLOR; a new navigation
        /// button must be added here or it keeps its highlight.
        /// </summary>
        private void BackColorReset()
        {
            buttonAlerts.BackColor =
            buttonHelp.BackColor =
            buttonRefresh.BackColor =
            buttonReports.BackColor =
            buttonExit.BackColor =
            buttonDevices.BackColor =
            buttonHome.BackColor =
            buttonSystemSettings.BackColor =
            buttonStatus.BackColor =
            buttonEvents.BackColor = DEFAULT_COLOR;
        }

        /// <summary>
        /// Replaces a device's grid row and refreshes its card. Every row with the report's serial
        /// is removed and one fresh row is added at the end, so the device moves to the bottom of
        /// the grid. Each card with that serial gets UpdateCardData. Any exception is logged and
        /// the method returns.
        /// </summary>
        public void UpdateDeviceCardDataFromDb(ReportDeviceInfo reportDeviceInfo)
        {
            Logger.Instance.LogInfo("Update device info  from dependency");

            try
            {
                // remove the row in the device info grit view with the repot serial
                foreach (DataGridViewRow row in m_gridViewDevices.Rows.Cast<DataGridViewRow>().ToList())
                {
                    // Rows are iterated over a ToList snapshot, so removing a row does not disturb
                    // the loop.
                    if ((string)row.Cells["serial"].Value == reportDeviceInfo.serial)
                    {
                        m_gridViewDevices.Rows.Remove(row);
                    }
                }


                // add a refreshed version to the gridview
                m_gridViewDevices.Rows.Add(reportDeviceInfo.hw_type, reportDeviceInfo.serial,
                    reportDeviceInfo.screen_name, reportDeviceInfo.revision,
                    reportDeviceInfo.apk_version, reportDeviceInfo.ipaddress,
                    reportDeviceInfo.updated.ToLocalTime().DateTime, reportDeviceInfo.location);

                // If no card has the serial, the grid gets its row but no card changes.
                foreach (CardDevice deviceCard in m_deviceCards)
                {
                    if (reportDeviceInfo.serial == deviceCard.GetSerial())
                    {
                        deviceCard.UpdateCardData(reportDeviceInfo);

                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Instance.LogError("Failed to update device info from Dependency: " + ex.Message);
                return;
            }


        }
        /// <summary>
        /// Adds a grid row and a new card to m_deviceCards, so later card updates and alert scans
        /// reach it; this method places the card in no panel. There is no duplicate check: calling
        /// it for a serial already present adds a second row and card.
        /// </summary>
        public void InsertDeviceInfoFromDb(ReportDeviceInfo reportDeviceInfo)
        {
            // add the device info to the devices grid view
            m_gridViewDevices.Rows.Add(reportDeviceInfo.hw_type, reportDeviceInfo.serial,
                    reportDeviceInfo.screen_name, reportDeviceInfo.revision,
                    reportDeviceInfo.apk_version, reportDeviceInfo.ipaddress,
                    reportDeviceInfo.updated.ToLocalTime().DateTime, reportDeviceInfo.location);

            // add the device info card
            CardDevice deviceCard = new CardDevice(reportDeviceInfo, this);
            m_deviceCards.Add(deviceCard);

        }

        /// <summary>
        /// Removes every grid row and every card whose serial matches the report; a serial with no
        /// match changes nothing.
        /// </summary>
        public void DeleteDeviceInfoFromDb(ReportDeviceInfo reportDeviceInfo)
        {
            // remove the row in the device info grit view with the repot serial
            foreach (DataGridViewRow row in m_gridViewDevices.Rows.Cast<DataGridViewRow>().ToList())
            {
                if ((string)row.Cells["serial"].Value == reportDeviceInfo.serial)
                {
                    m_gridViewDevices.Rows.Remove(row);
                }
            }

            // The list is copied first because removing from m_deviceCards while enumerating it
            // directly would throw InvalidOperationException.
            foreach (CardDevice deviceCard in m_deviceCards.ToList())
            {
                if (reportDeviceInfo.serial == deviceCard.GetSerial())
                {
                    m_deviceCards.Remove(deviceCard);
                    // Dispose frees the card's resources; for a WinForms control this also takes
                    // it out of its parent panel.
                    deviceCard.Dispose();
                }
            }
        }


    }
}
