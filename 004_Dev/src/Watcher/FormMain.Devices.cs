/*
 * Drives the device-related parts of the main window: linking devices to the signed-in user,
 * keeping hardware specs, showing alert history and editing user alert rules, all through one
 * shared SQL connection and command field. RefreshDevices loads the user's devices into the
 * devices grid, the home panel cards and the m_userDevices list of screen names.
 * UpdateAlertsGridFromDb then uses that list to keep only the user's alerts, so a device refresh
 * should come before an alert refresh. Incoming alerts go to the matching card and then to the
 * summary status cards and the alerts grid. Every handler writes its query into m_sqlCommand,
 * replacing the one before, and most catch database errors and show them in an auto-closing
 * message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Spire.Pdf;
using Spire.Pdf.Graphics;
using System.Drawing;
using System.Net.NetworkInformation;

using LibCommon;
using Logging;
using Logging;
using System.Data.SqlClient;
using LibUtils;

namespace Watcher
{
    public partial class FormMain : Form
    {
        
        /// <summary>
        /// Handles an alert pushed from the database. It finds the card for the alert's serial and
        /// updates it, then recomputes the summary status cards and reloads the alerts grid. A
        /// serial with no card among the current user's devices is ignored. Any exception is logged
        /// and not shown to the user.
        /// </summary>
        public void InsertDeviceAlertFromDb(ReportDeviceAlert deviceAlert)
        {
            Logger.Instance.LogInfo("Insert alert from Dependency");
            try
            {
                // A null result means the device is not linked to the signed-in user, so there is
                // nothing on screen to update.
                CardDevice cardDevice = GetCardDevice(deviceAlert.serial);
                if (cardDevice == null)
                {
                    return;
                }
                cardDevice.UpdateCardView(deviceAlert.alert_type);
                // The summary cards add up the per-card counts, so they must be recomputed after
                // the card itself has changed.
                UpdateStatusCards();
                UpdateAlertsGridFromDb();
             }
            catch (Exception e)
            {
                Logger.Instance.LogError("Failed to update alerts from Dependency: " + e.Message);
            }
    
        }

        /// <summary>
        /// Searches the cards in m_deviceCards in order and returns the first whose serial matches
        /// exactly, or null. The list is rebuilt by RefreshDevices, so after a refresh it holds
        /// only the current user's devices.
        /// </summary>
        private  CardDevice GetCardDevice(string serial)
        {
            foreach (var card in m_deviceCards)
            {
                if (card.GetSerial() == serial)
                {
                    return card;
                }
           }
            return null;
        }


        public void DeleteDeviceAlertFromDb(ReportDeviceAlert displayInfoParam)
        {
        }

        /// <summary>
        /// Links the serial typed in textBoxSerialName to the signed-in user. Three checks run
        /// before the insert: the field is not empty, the serial is in the devices table, and no
        /// user at all is linked to it yet. Each failed check shows a message and stops.
        /// </summary>
        private void buttonRegisterDevice_Click(object sender, EventArgs e)
        {
            string deviceSerial = textBoxSerialName.Text;
            if (string.IsNullOrEmpty(deviceSerial))
            {
                AutoClosingMessageBox.Show(this, "There is no device specified. ", "Non existent device!", 12000);
                return;
            }

            if (!DeviceExists(deviceSerial))
            {
                 AutoClosingMessageBox.Show(this, "There is no recording of this device in data base: " + deviceSerial, "Non existent device!", 12000);
                return;
            }
            // DeviceIsAssociated looks the serial up for any user, not only the current one, so a
            // device can belong to one user at a time. An empty result means no link was found.
            string userName = DeviceIsAssociated(deviceSerial);
            if (!string.IsNullOrEmpty(userName))
            {
                AutoClosingMessageBox.Show(this, "This device is already registered with user: " + userName, "Already Rergisterd!", 12000);
                return;
            }
            // The insert gives no column list, so the two values are matched to the dev_user_assoc
            // columns by their position: serial first, then user name.
            string sql = "INSERT INTO dev_user_assoc values(@deviceSerial, @user_name)";
            SqlDataReader rdr = null;
            try
            {
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@deviceSerial", deviceSerial);
                m_sqlCommand.Parameters.AddWithValue("@user_name", m_currentUserName);
                m_sqlCommand.ExecuteNonQuery();
                AutoClosingMessageBox.Show(this, "Device " + deviceSerial + " has been associated with user " + m_currentUserName, "Register device successful", 12000);
            }
               catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "user_alerts table error!", 12000);
                Logger.Instance.LogError("dev_user_assoc reding error: " + ex.Message);
             }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
            // Runs even when the insert failed. It rebuilds the device list, cards and
            // m_userDevices, and the alerts grid is reloaded afterwards so its filter sees the new
            // screen names.
            RefreshDevices();
            UpdateAlertsGridFromDb();
        }
        /// <summary>
        /// Removes the link between the typed serial and the signed-in user, then deletes that
        /// serial's rows from the status table. The user must confirm first. If no link row is
        /// deleted, the method stops early and skips both the status delete and the refresh.
        /// </summary>
        private void buttonUnregisterDevice_Click(object sender, EventArgs e)
        {
            string deviceSerial = textBoxSerialName.Text;
            if (string.IsNullOrEmpty(deviceSerial))
            {
                AutoClosingMessageBox.Show(this, "There is no device specified. ", "Non existent device!", 12000);
                return;
            }

            if (!DeviceExists(deviceSerial))
            {
                AutoClosingMessageBox.Show(this, "There is no recording of this device in data base: " + deviceSerial, "Non existent device!", 12000);
                return;
            }
            if (ThemedMessageBox.Show(this, "Are you sure? \nThis will remove this device association and\n All its history from data base!" + deviceSerial,
              "Warning - removing device!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
            { return; }
            // Both the serial and the user name must match, so a user cannot remove a device that
            // is linked to someone else.
            string sql = "delete from dev_user_assoc where serial=@deviceSerial and user_name=@user_name";
            try
            {
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@deviceSerial", deviceSerial);
                m_sqlCommand.Parameters.AddWithValue("@user_name", m_currentUserName);
                // A return value of zero rows means the current user had no link to this serial,
                // for example because it belongs to another user.
                if (m_sqlCommand.ExecuteNonQuery() == 0)
                {
                    AutoClosingMessageBox.Show(this, "This device is not registered with user: " + m_currentUserName, "Not registered!", 12000);
                    return;
                }
                AutoClosingMessageBox.Show(this, "Device " + deviceSerial + " has been disassociated from user " + m_currentUserName, "Register device successful", 12000);
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "Error deleting from dev_user_assoc table!", 12000);
                Logger.Instance.LogError("Error deleting from dev_user_assoc table: " + ex.Message);
            }
            // This delete filters on serial only, so it removes the status rows for this device
            // whatever user they came from.
            sql = "delete from status where serial=@deviceSerial";
            try
            {
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@deviceSerial", deviceSerial);
                m_sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "Error deleting from status table!", 12000);
                Logger.Instance.LogError("Error deleting from status table: " + ex.Message);
            }
            RefreshDevices();
        }

        /// <summary>
        /// Returns true when COUNT finds at least one devices row with this serial. When the query
        /// fails, the error is shown and logged and the method returns false, so the callers treat
        /// the device as missing.
        /// </summary>
        private bool DeviceExists(string deviceSerial)
        {
            string sql = "SELECT count (serial) FROM  devices WHERE serial = @deviceSerial";
            try
            {
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@deviceSerial", deviceSerial);
                // COUNT returns an SQL int, which arrives as a boxed Int32, so the direct cast
                // works here.
                int i = (int)m_sqlCommand.ExecuteScalar();
                if (i > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "Devices table reding error!", 12000);
                Logger.Instance.LogError("Devices table reding error: " + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// Returns the user_name of the first dev_user_assoc row for the serial, or an empty string
        /// when there is no row. On a read error the message is shown and logged, and the result is
        /// also an empty string.
        /// </summary>
        private string  DeviceIsAssociated(string deviceSerial)
        {
            string sql = "SELECT  * FROM  dev_user_assoc WHERE serial = @deviceSerial";


            SqlDataReader rdr = null;
            try
            {
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@deviceSerial", deviceSerial);
                rdr = m_sqlCommand.ExecuteReader();

                // The loop returns on its first row, so it works as an if statement. The finally
                // block still closes the reader before the value is returned.
                while (rdr.Read())
                {
                    string serial = (string)rdr["serial"];
                    string userName = (string)rdr["user_name"];
                    return userName;
                }
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "user_alerts table error!", 12000);
                Logger.Instance.LogError("dev_user_assoc reding error: " + ex.Message);
            }
            finally
            {
                if (rdr != null)
                {
                    rdr.Close();
                }
            }
            return "";
        }
        /// <summary>
        /// Rebuilds all the device state for the signed-in user. It empties m_userDevices, the
        /// devices grid, the card list and m_devicesTable, then refills them from the devices rows
        /// whose serial is linked to the user. One row is added to the grid and one card is created
        /// for each device.
        /// </summary>
        private void RefreshDevices()
        {
            // All four collections are cleared together so that each device keeps the same
            // position in the list, the grid and the cards.
            m_userDevices.Clear();
            m_gridViewDevices.Rows.Clear();
            m_deviceCards.Clear();
            m_devicesTable.Clear();


            m_sqlCommand = new SqlCommand("select * from devices where serial in (select serial from dev_user_assoc where user_name=@userName)", m_connection);

            m_sqlCommand.Parameters.AddWithValue("@userName", m_currentUserName);
            using (SqlDataAdapter adapter = new SqlDataAdapter(m_sqlCommand))
            {
                // Fill adds rows to m_devicesTable, which is why the table was cleared first;
                // otherwise the same devices would appear twice.
                adapter.Fill(m_devicesTable);
            }

            foreach (DataRow row in m_devicesTable.Rows)
            {
                // location and screen_name may be NULL in the database, and NULL becomes an empty
                // string. The other columns are cast directly, so a NULL in any of them would
                // throw.
                string loc = "";
                if (row["location"] != System.DBNull.Value)
                {
                    loc = (string)row["location"];
                }
                string screen_name = "";
                if (row["screen_name"] != System.DBNull.Value)
                {
                    screen_name = (string)row["screen_name"];
                }
                ReportDeviceInfo devInfo = new ReportDeviceInfo((string)row["serial"]
                    , (string)row["hw_type"]
                    , (string)row["ipaddress"]
                    , screen_name
                    , (string)row["revision"]
                    , (string)row["apk_version"]
                    , (int)row["report_cycle"]
                    , loc
                    , (DateTimeOffset)row["updated"]

                    );
                // m_userDevices stores screen names, not serials. UpdateAlertsGridFromDb checks
                // each alert's screen_name against this list.
                m_userDevices.Add(devInfo.screen_name);



                // The update time is stored as a DateTimeOffset and shown here in the machine's
                // local time without an offset.
                m_gridViewDevices.Rows.Add(devInfo.hw_type, devInfo.serial, devInfo.screen_name, devInfo.revision, devInfo.apk_version, devInfo.ipaddress,
                    devInfo.updated.ToLocalTime().DateTime, devInfo.location);
                m_deviceCards.Add(new CardDevice(devInfo, this));
            }
            m_gridViewDevices.ClearSelection();
            // The home panel is emptied and refilled so it shows exactly the cards built above, in
            // the same order.
            m_flowPanelHome.Controls.Clear();
            foreach (CardDevice card in m_deviceCards)
            {
                m_flowPanelHome.Controls.Add(card);
            }
            // The new cards start without alert state. They are filled from the database first,
            // and only then are the summary status cards added up from them.
            UpdateAllDevicesCardAlertsFromDB();
            UpdateStatusCards();
        }



        #region DevicesTab: Register/Un-Register Device Methods


        /// <summary>
        /// Copies the serial of the clicked row into textBoxSerialName, which the register and
        /// unregister buttons read. A header click has RowIndex -1 and is ignored.
        /// </summary>
        private void m_gridViewDevices_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                m_gridViewDevices.ClearSelection(); m_gridViewDevices.Rows[e.RowIndex].Selected = true; // Mono raises CellClick before it selects the row
                textBoxSerialName.Text = (string)m_gridViewDevices.SelectedRows[0].Cells["serial"].Value;
            }
        }


        #endregion
        //*********************************************************************************************
        #region Device Specification Tab:Methods
        private void buttonSpecSave_Click(object sender, EventArgs e)
        {
            // VerifySpecs returns an empty string when all three fields are present and both sizes
            // parse as int. Any other result lists every problem found.
            string inputInfo = VerifySpecs();
            if (inputInfo.Length > 0)
            {
                AutoClosingMessageBox.Show(this, "Validation found errors:\n" + inputInfo, "Errors in input data!", 12000);
                return;
            }
            else
            {
                string hw_type = textBoxHWType.Text;

                // These Parse calls do not throw, because VerifySpecs has already checked both
                // texts with int.TryParse.
                Int32 mem = Int32.Parse(textBoxRAMSize.Text);
                Int32 storage = Int32.Parse(textBoxHDSize.Text);
                Int32 exists = 0;
                try
                {
                    // This handler opens the connection itself when it is not open, so its queries
                    // work even after the connection has been closed.
                    if (m_connection.State != ConnectionState.Open)
                    {
                        m_connection.Open();
                    }

                    string sql = "SELECT COUNT (hw_type) FROM  settings WHERE hw_type = @type_spec";
                    m_sqlCommand = new SqlCommand(sql, m_connection);
                    m_sqlCommand.Parameters.AddWithValue("@type_spec", hw_type);
                    // The number of settings rows with this hw_type decides the next step: 0 means
                    // INSERT a new spec, more than 0 means UPDATE the existing one after the user
                    // confirms.
                    exists = Convert.ToInt32(m_sqlCommand.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    AutoClosingMessageBox.Show(this, ex.Message, "DataBase hw_type check!", 3000);
                    Logger.Instance.LogError("DataBase hw_type check: " + ex.Message);
                    // When the existence check fails, the method stops, so nothing is written to
                    // the database.
                    return;
                }
                string sql2 = null;


                if (exists > 0)
                {
                    if (DialogResult.OK != ThemedMessageBox.Show(this, "This device spec already exists.\n Do you want to contine update it?", "Non-reversible action!",
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                    { return; }
                    sql2 = "UPDATE settings SET mem = @mem,storage = @storage WHERE hw_type = @type_spec";
                }
                else
                {
                    sql2 = "INSERT INTO settings (hw_type ,mem,storage )";
                    sql2 += "VALUES( @type_spec , @mem, @storage)";
                }
                try
                {
                    m_sqlCommand = new SqlCommand(sql2, m_connection);
                    m_sqlCommand.Parameters.AddWithValue("@type_spec", hw_type);
                    m_sqlCommand.Parameters.AddWithValue("@mem", mem);
                    m_sqlCommand.Parameters.AddWithValue("@storage", storage);
                    m_sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    AutoClosingMessageBox.Show(this, ex.Message, "DataBase update error!", 3000);
                    Logger.Instance.LogError("DataBase update error: " + ex.Message);
                    return;
                }
                if (exists > 0)
                {
                    // The rows are copied into a list first, because removing rows from the grid
                    // while enumerating its own Rows collection would throw. Every row with this
                    // type is removed, so after the Add below only one row remains for it.
                    foreach (DataGridViewRow row in m_gridViewDeviceSpecs.Rows.Cast<DataGridViewRow>().ToList())
                    {
                        if ((string)row.Cells["type_spec"].Value == hw_type)
                        {
                            m_gridViewDeviceSpecs.Rows.Remove(row);
                        }
                    }
                    DisplayDeviceSpecsInfo("New specs " + hw_type + " succesefully modified !", true);

                }
                // Runs for both the insert and the update. The grid row with the new values is
                // added at the end.
                DisplayDeviceSpecsInfo("New specs-" + hw_type + " succesefully added!", true);
                m_gridViewDeviceSpecs.Rows.Add(hw_type, mem, storage);
            }
        }
        /// <summary>
        /// Empties the three spec fields so that the next save adds a new hardware type, unless the
        /// typed type is already in the table.
        /// </summary>
        private void buttonSpecNew_Click(object sender, EventArgs e)
        {
            textBoxHWType.Text = "";
            textBoxRAMSize.Text = "";
            textBoxHDSize.Text = "";

            DisplayDeviceSpecsInfo("Adding new hardware spec", true);
        }
        /// <summary>
        /// Collects one line per problem into a single string. An empty field adds two lines, "not
        /// specified" and "invalid". For example, an empty RAM field with valid other fields
        /// returns two lines, and valid input returns an empty string.
        /// </summary>
        private string VerifySpecs()
        {
            string invalidSpecs = "";
            if (string.IsNullOrEmpty(textBoxHWType.Text))
            {
                invalidSpecs += "Hardware type is not specified.\n";
            }
            if (string.IsNullOrEmpty(textBoxRAMSize.Text))
            {
                invalidSpecs += "Ram Size is not specified.\n";
            }
            if (string.IsNullOrEmpty(textBoxHDSize.Text))
            {
                invalidSpecs += "Hard Disk size is not  specified.\n";
            }
            int result = 0;
            // result is not used; TryParse only checks that each size fits in an int.
            if (!(int.TryParse(textBoxRAMSize.Text, out result)))
            {
                invalidSpecs += "Ram Size in MB is invalid.\n";
            }
            if (!(int.TryParse(textBoxHDSize.Text, out result)))
            {
                invalidSpecs += "Hard Disk Size in MB is invalid.\n";
            }
            return invalidSpecs;
        }
        /// <summary>
        /// Copies the selected spec row into the three edit fields so it can be changed and saved
        /// again. The RAM and disk cells are turned to text with ToString because the grid holds
        /// them as numbers.
        /// </summary>
        private void gridViewDeviceSpecs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0) { m_gridViewDeviceSpecs.ClearSelection(); m_gridViewDeviceSpecs.Rows[e.RowIndex].Selected = true; } // Mono raises CellClick before it selects the row
            if (m_gridViewDeviceSpecs.SelectedRows.Count == 0)
            { return; }
            textBoxHWType.Text = (string)m_gridViewDeviceSpecs.SelectedRows[0].Cells["type_spec"].Value;
            textBoxRAMSize.Text = m_gridViewDeviceSpecs.SelectedRows[0].Cells["ram_size"].Value.ToString();
            textBoxHDSize.Text = m_gridViewDeviceSpecs.SelectedRows[0].Cells["hd_size"].Value.ToString();
        }

        /// <summary>
        /// Deletes the spec in the row chosen with the right mouse button, whose index is stored in
        /// m_specSelecteRowIndex; -1 means no row is chosen. The grid row is removed and the index
        /// reset before the database delete, so if the delete fails the row stays gone from the
        /// grid.
        /// </summary>
        private void buttonDeleteDeviceSpec_Click(object sender, EventArgs e)
        {
            if (m_specSelecteRowIndex == -1)
            { return; }

            string hw_type = (string)m_gridViewDeviceSpecs.Rows[m_specSelecteRowIndex].Cells["type_spec"].Value;
            if (DialogResult.OK != ThemedMessageBox.Show(this, "Are you sure that you want to delete \"" + hw_type + "\" spec?", "Non-reversible action!",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            { return; }
            m_gridViewDeviceSpecs.Rows.RemoveAt(m_specSelecteRowIndex);
            m_specSelecteRowIndex = -1;
            m_gridViewDeviceSpecs.ClearSelection();
            try
            {
                if (m_connection.State != ConnectionState.Open)
                {
                    m_connection.Open();
                }
                string sql = "DELETE FROM  settings WHERE hw_type = @type_spec";


                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@type_spec", hw_type);
                m_sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "DataBase delete spec failed!", 7000);
                Logger.Instance.LogError("DataBase delete spec failed: " + ex.Message);
                return;
            }
            DisplayDeviceSpecsInfo("Specs-" + hw_type + " succesefully removed!", true);
        }
        /// <summary>
        /// A right-click records the row under the pointer as the target for the delete button and
        /// selects it. A click outside the rows leaves the earlier target unchanged.
        /// </summary>
        private void gridViewDeviceSpecs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hittest = this.m_gridViewDeviceSpecs.HitTest(e.X, e.Y);
                if (hittest.RowIndex < 0)
                { return; }
                m_gridViewDeviceSpecs.ClearSelection();
                m_gridViewDeviceSpecs.Rows[hittest.RowIndex].Selected = true;
                m_specSelecteRowIndex = hittest.RowIndex;
            }
        }
        /// <summary>
        /// Shows a message with a colour and icon next to the specs tab and clears it after a
        /// timer. Success messages stay LABEL_INTERVAL and failure messages four times as long. Any
        /// running timer is stopped first, so an older timer cannot clear a newer message early.
        /// </summary>
        private void DisplayDeviceSpecsInfo(string info, bool good)
        {
            if (m_labelTimer != null)
            {
                m_labelTimer.Stop();
            }
            m_labelTimer = new Timer();
            m_labelTimer.Interval = good ? LABEL_INTERVAL : 4 * LABEL_INTERVAL;
            labelDeviceSpecsInfo.Text = info;
            labelDeviceSpecsInfo.ForeColor = good ? Color.SpringGreen : Color.SandyBrown;
            pictureBoxDeviceSpecs.Image = good ? Properties.Resources.succes32 : Properties.Resources.alert32a;
            // The handler stops the timer that fired and sets m_labelTimer to null, so the next
            // call finds no timer to stop.
            m_labelTimer.Tick += (s, a) =>
            {
                labelDeviceSpecsInfo.Text = "";
                pictureBoxDeviceSpecs.Image = null;
                ((Timer)s).Stop();
                m_labelTimer = null;
                return;
            };
            m_labelTimer.Start();
        }
        /// <summary>
        /// Adds up the good, warning and alert counts of every card for CPU, memory, errors and
        /// disk, and the online and offline counts. The totals go to the five summary cards. For
        /// example, two cards with cpuAlert counts of 1 and 0 and cpuGood counts of 0 and 1 give 1
        /// good and 1 alert on the CPU card.
        /// </summary>
        public void UpdateStatusCards()
        {
            Logger.Instance.LogInfo("Update status cards (cumulate status)");
            int cpuWarning = 0;
            int cpuAlert = 0;
            int cpuGood = 0;
            int memWarning = 0;
            int memAlert = 0;
            int memGood = 0;
            int errWarning = 0;
            int errAlert = 0;
            int errGood = 0;
            int hdWarning = 0;
            int hdAlert = 0;
            int hdGood = 0;
            int offline = 0;
            int online = 0;
            foreach (CardDevice card in m_deviceCards)
            {
                cpuWarning += card.cpuWarning();
                cpuAlert += card.cpuAlert();
                cpuGood += card.cpuG();
                memWarning += card.memWarning();
                memAlert += card.memAlert();
                memGood += card.memG();
                errWarning += card.errWarning();
                errAlert += card.errAlert();
                errGood += card.errG();
                hdWarning += card.hdWarning();
                hdAlert += card.hdAlert();
                hdGood += card.hdG();
                offline += card.offline();
                online += card.online();
            }
            m_cardStatusCPU.UpdateCardView(cpuGood, cpuWarning, cpuAlert);
            m_cardStatusRAM.UpdateCardView(memGood, memWarning, memAlert);
            m_cardStatusHD.UpdateCardView(hdGood, hdWarning, hdAlert);
            m_cardStatusERR.UpdateCardView(errGood, errWarning, errAlert);
            m_cardStatusOffline.UpdateCardView(online, offline);
        }

        #endregion
        //***********************************************************************************************

        private void comboBoxMaxAlerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Logger.Instance.LogInfo("ComboBoxMaxAlerts  - SelectedIndexChanged ");
            UpdateAlertsGridFromDb();
        }

        /// <summary>
        /// Reloads the alerts grid from the alerts table, newest first. The combo box text sets how
        /// many rows to fetch: "50" becomes TOP (50), and text that does not parse leaves count at
        /// 0, so no rows come back. Only rows whose screen_name is in m_userDevices are shown, so
        /// RefreshDevices must have filled that list first.
        /// </summary>
        public void UpdateAlertsGridFromDb()
        {
            Logger.Instance.LogInfo("Update alerts grid from db");
            int count = 0;
            int.TryParse(comboBoxMaxAlerts.Text, out count);

            try
            {
                m_alertsTable.Clear();
                m_gridViewAlerts.Rows.Clear();
                // The nested subqueries limit the alerts to screen names of devices linked to the
                // signed-in user.
                var query = @"SELECT TOP (@number) date ,serial,screen_name,alert_type,value,description 
                                 FROM alerts 
                                 WHERE screen_name IN (SELECT screen_name FROM devices WHERE serial IN (SELECT serial FROM dev_user_assoc WHERE user_name=@userName))
                                 ORDER BY date DESC";
                // With "ALL" the query has no TOP and no user filter. Only the m_userDevices check
                // below keeps other users' alerts out of the grid. The two parameters are still
                // added but this query does not use them.
                if (comboBoxMaxAlerts.Text == "ALL")
                {
                    query = @"SELECT date ,serial,screen_name,alert_type,value,description 
                                 FROM alerts 
                                 ORDER BY date DESC";

                }

                m_sqlCommand = new SqlCommand(query, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@number", count);
                m_sqlCommand.Parameters.AddWithValue("@userName", m_currentUserName);
                using (SqlDataAdapter adapter = new SqlDataAdapter(m_sqlCommand))
                {
                    adapter.Fill(m_alertsTable);
                }
                 
                foreach (DataRow row in m_alertsTable.Rows)
                {
                    string screenName;
                    screenName = screenName = (string)row["screen_name"];
                   // The alert is matched to the user's devices by screen name, the same value
                   // RefreshDevices stored, not by serial.
                   if( m_userDevices.Contains(screenName))
                    {
                        ReportDeviceAlert deviceAlert = new ReportDeviceAlert((string)row["serial"]
                        , screenName
                        , (string)(row["alert_type"])
                        , (Int32)(row["value"])
                        , (string)(row["description"])
                        , ((DateTimeOffset)row["date"]));

                        // AlertDescriptor turns the alert type and description into the icon and
                        // the text shown in the grid row.
                        AlertDescriptor alert = new AlertDescriptor(deviceAlert.alert_type, deviceAlert.description);

                        m_gridViewAlerts.Rows.Add(alert.image_res, deviceAlert.serial, deviceAlert.screen_name.Trim(),
                            deviceAlert.value, deviceAlert.date.ToLocalTime().DateTime, alert.description);
                        // Rows whose description does not contain "OK" are coloured Tomato, and
                        // all others are White.
                        if (!alert.description.Contains("OK"))
                        {
                            m_gridViewAlerts.Rows[m_gridViewAlerts.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Tomato;
                        }
                        else
                        {
                            m_gridViewAlerts.Rows[m_gridViewAlerts.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                        }
                    }
                }
                // The grid is sorted again by the alert_date column, because rows were added in
                // database order and a column sort set by the user may not match it.
                m_gridViewAlerts.Sort(this.m_gridViewAlerts.Columns["alert_date"], System.ComponentModel.ListSortDirection.Descending);
                m_gridViewAlerts.ClearSelection();

            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "DataBase connection error!", 12000);
                Logger.Instance.LogError("DataBase connection error: " + ex.Message);
            }
        }
 
        /// <summary>
        /// Returns the serials of the current cards in card order, which is the order of the last
        /// RefreshDevices.
        /// </summary>
        private List<string> GetDevicesList()
        {
            List<string> devicesList = new List<string>();
            foreach (CardDevice card in m_deviceCards)
            {
                devicesList.Add(card.GetSerial());
            }
            return devicesList;
        }

        /// <summary>
        /// Switches the alert designer to create mode: the fields are cleared and shown, the delete
        /// button is hidden and save and cancel are shown.
        /// </summary>
        private void buttonNewAlert_Click(object sender, EventArgs e)
        {
            buttonDelete.Visible = false;
            buttonNewSave.Visible = true;
            buttonNewCancel.Visible = true;
            checkBoxEnabledAlert.Visible = true;
            ClearAlertsDesigner();
            EnableUserAlertGui(true);
            DisplayAlertInfo(" Ready to create a new User Alert!", true);
        }
        /// <summary>
        /// Shows or hides the alert editing fields. The list of saved alerts is disabled while
        /// editing is on, so the chosen alert cannot change during an edit.
        /// </summary>
        private void EnableUserAlertGui(bool enabled)
        {
            textBoxAlertName.Visible = enabled;
            comboBoxSelectEvents.Visible = enabled;
            comboBoxAlertDevices.Visible = enabled;
            comboBoxCommsType.Visible = enabled;
            checkBoxEnabledAlert.Visible = enabled;
            label1AlertName.Visible = enabled;
            labelCommsInfo.Visible = enabled;
            labelSelectedEvents.Visible = enabled;
            labelSelectedDevices.Visible = enabled;
            comboBoxCurrentAlerts.Enabled = !enabled;
        }
        /// <summary>
        /// Loads the saved alert named in the combo box into the designer for editing or deleting.
        /// The name field is made read-only, since the save updates the row that matches this name.
        /// </summary>
        private void comboBoxCurrentAlerts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBoxCurrentAlerts.Text))
            {
                DisplayAlertInfo("No User alert selected!", false);
                return;
            }
            buttonDelete.Visible = true;
            buttonNewAlert.Visible = false;
            buttonNewSave.Visible = true;
            buttonNewCancel.Visible = true; ;
            checkBoxEnabledAlert.Visible = true;
            EnableUserAlertGui(true);
            foreach (UserAlert alert in m_userAlerts)
            {
                if (comboBoxCurrentAlerts.Text == alert.Name)
                {
                    textBoxAlertName.Text = alert.Name;
                    textBoxAlertName.ReadOnly = true;
                    comboBoxCommsType.Text = alert.Comms;
                    checkBoxEnabledAlert.Checked = alert.Enabled;
                    comboBoxCommsType.Text = alert.Comms;

                    List<CCBoxItem> selectedList = new List<CCBoxItem>();
                    foreach (CCBoxItem cbItem in this.comboBoxSelectEvents.Items)
                    {
                        // Contains is a substring test on the stored event string, so every item
                        // whose name appears anywhere in it is checked.
                        if (alert.SelectedEventsStr.Contains(cbItem.Name))
                        {
                            selectedList.Add(cbItem);
                        }
                    }
                    foreach (CCBoxItem cbItem in selectedList)
                    {
                        // cbItem.Value is used as the item's index in the check list.
                        comboBoxSelectEvents.SetItemChecked(cbItem.Value, true);
                    }
                    selectedList.Clear();
                    foreach (CCBoxItem cbItem in this.comboBoxAlertDevices.Items)
                    {
                        // The same substring matching is used for the serials stored in the alert.
                        if (alert.SelectedSerialsStr.Contains(cbItem.Name))
                        {
                            selectedList.Add(cbItem);
                        }
                    }
                    foreach (CCBoxItem cbItem in selectedList)
                    {
                        comboBoxAlertDevices.SetItemChecked(cbItem.Value, true);
                    }

                    DisplayAlertInfo(" Existing user alert " + alert.Name.Trim() + " selected!", true);
                }
            }
        }

        /// <summary>
        /// Leaves create or edit mode without saving: the buttons return to their idle state, the
        /// designer is cleared and the edit fields are hidden.
        /// </summary>
        private void buttonNewCancel_Click(object sender, EventArgs e)
        {
            buttonDelete.Visible = false;
            buttonNewAlert.Visible = true;
            buttonNewSave.Visible = false;
            buttonNewCancel.Visible = false;
            ClearAlertsDesigner();
            EnableUserAlertGui(false);
            DisplayAlertInfo("CANCELLED the User Alert creation!", true);
        }

        /// <summary>
        /// Validates the designer, builds a UserAlert from it and writes it to user_alerts, using
        /// UPDATE when AlertExisted reports an alert with this name and INSERT otherwise. The
        /// in-memory list and the alert names are updated only after the database write succeeds.
        /// </summary>
        private void buttonSaveAlert_Click(object sender, EventArgs e)
        {
            string inputInfo = ValidateNewAlert();
            if (!string.IsNullOrEmpty(inputInfo))
            {
                DisplayAlertInfo("VALIDATION FAILED:\n\n " + inputInfo, false);
                return;
            }

            // The checked event names are joined with the control's separator and the trailing
            // separator is removed. For example, A and B with ", " become "A, B, ", then removing
            // the last two characters gives "A, B".
            StringBuilder sb = new StringBuilder();
            foreach (var item in comboBoxSelectEvents.CheckedItems)
            {
                sb.Append(((CCBoxItem)item).Name).Append(this.comboBoxSelectEvents.ValueSeparator);
            }
            sb.Remove(sb.Length - this.comboBoxSelectEvents.ValueSeparator.Length, this.comboBoxSelectEvents.ValueSeparator.Length);
            string events = sb.ToString();

            sb.Clear();
            foreach (var item in comboBoxAlertDevices.CheckedItems)
            {
                sb.Append(((CCBoxItem)item).Name).Append(this.comboBoxAlertDevices.ValueSeparator);
            }
            sb.Remove(sb.Length - this.comboBoxAlertDevices.ValueSeparator.Length, this.comboBoxAlertDevices.ValueSeparator.Length);
            string serials = sb.ToString();



            UserAlert newAlert = new UserAlert(textBoxAlertName.Text,
               events
              , comboBoxCommsType.Text
              , serials,
              m_currentUserName,
                checkBoxEnabledAlert.Checked
              );
            bool update = AlertExisted(newAlert);
            string sql;
            try
            {
                if (update)
                {
                    // The update finds the row by alert_name, which is why the name field is
                    // read-only when an existing alert is loaded.
                    sql = "UPDATE user_alerts SET event_types = @event_types,alert_com = @alert_com,serials = @serials, user_name=@user_name,enabled=@enabled where alert_name=@alert_name";

                }
                else
                {
                    sql = "INSERT INTO user_alerts (alert_name,event_types ,alert_com,serials,user_name,enabled )";
                    sql += "VALUES( @alert_name,@event_types ,@alert_com,@serials,@user_name,@enabled)";
                }
                if (m_connection.State != ConnectionState.Open)
                {
                    m_connection.Open();
                }
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@alert_name", newAlert.Name);
                m_sqlCommand.Parameters.AddWithValue("@event_types", newAlert.SelectedEventsStr);
                m_sqlCommand.Parameters.AddWithValue("@alert_com", newAlert.Comms);
                m_sqlCommand.Parameters.AddWithValue("@serials", newAlert.SelectedSerialsStr);
                m_sqlCommand.Parameters.AddWithValue("@user_name", newAlert.UserName);
                // enabled is read from the checkbox and stored as 1 or 0.
                m_sqlCommand.Parameters.AddWithValue("@enabled", checkBoxEnabledAlert.Checked ? 1 : 0);

                m_sqlCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                DisplayAlertInfo(" SAVE failed: " + ex.Message, false);
                Logger.Instance.LogError(" SAVE failed: " + ex.Message);
                return;
            }
            buttonDelete.Visible = false;
            buttonNewAlert.Visible = true;
            buttonNewSave.Visible = false;
            buttonNewCancel.Visible = false;
            // On an update the old entry is removed from m_userAlerts before the new one is added,
            // so the name appears only once in the list.
            if (update)
            {
                RemoveAlert(newAlert.Name);
            }
            m_userAlerts.Add(newAlert);
            RefreshAlertNames();
            EnableUserAlertGui(false);
            ClearAlertsDesigner();

            DisplayAlertInfo("SAVE succeseful of User Alert " + newAlert.Name + " to the DB!", true);

        }

        /// <summary>
        /// Deletes the user_alerts row whose name is shown in comboBoxCurrentAlerts. After the
        /// delete succeeds, it also removes the alert from m_userAlerts and the names list and
        /// returns the designer to its idle state. On failure the method stops and the local list
        /// stays unchanged.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_connection.State != ConnectionState.Open)
                {
                    m_connection.Open();
                }
                string sql = "DELETE FROM  user_alerts WHERE alert_name = @alert_name";
                m_sqlCommand = new SqlCommand(sql, m_connection);
                m_sqlCommand.Parameters.AddWithValue("@alert_name", comboBoxCurrentAlerts.Text);
                m_sqlCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                DisplayAlertInfo("DELETED failed:\n" + ex.Message, false);
                DisplayAlertInfo("DELETE failed: " + ex.Message, false);
                return;
            }
            buttonDelete.Visible = false;
            buttonNewAlert.Visible = true;
            buttonNewSave.Visible = false;
            buttonNewCancel.Visible = false;

            RemoveAlert(comboBoxCurrentAlerts.Text);
            RefreshAlertNames();
            EnableUserAlertGui(false);
            ClearAlertsDesigner();

            DisplayAlertInfo("DELETE succesefully saved changes to the DB!", true);

        }
    }
}
