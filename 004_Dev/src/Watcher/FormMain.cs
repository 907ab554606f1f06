/*
 * Handles three tabs of the main form (user alerts, report generation and user settings) plus a
 * periodic refresh from the database. Each validator collects newline-terminated messages into one
 * string, and an empty string means the input passed. The three Display*Info helpers show a status
 * text and icon on their tab and clear them later through the one shared m_labelTimer field.
 * Because the field is shared, a new message stops the previous timer, and a message already
 * showing on another tab is then no longer cleared by it. Saving a user counts matching logins on
 * m_connection, then inserts or updates and mirrors the change in m_gridViewUserSettings. Deleting
 * acts on m_userSelecteRowIndex, which only a right-click on a grid row sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using LibUtils;
using LibCommon;
using Logging;
using System.Data;
using System.Net.Mail;

namespace Watcher
{
    public partial class FormMain : Form
    {
        #region UserAlerts

        // Validator for the user month alert
        public String ValidateNewAlert()
        {
            // Messages are appended in check order, and callers treat a non-empty result as
            // failure and show it whole.
            string errors = "";

            if (String.IsNullOrEmpty(textBoxAlertName.Text))
            {
                errors += "Name of UserALert can't be empty\n";
            }

            if(String.IsNullOrEmpty(comboBoxCommsType.Text))
            {
                errors += "No comms defined\n";
            }


            // The checked-combo tracks ticks in CheckedItems, so a zero count means no event is
            // ticked even if Text holds something.
            if(comboBoxSelectEvents.CheckedItems.Count <= 0)
            {
                errors += "No event(s) selected\n";
            }

            if (comboBoxAlertDevices.CheckedItems.Count <= 0)
            {
                errors += "No devices(s) selected\n";
            }

            return errors;
        }


        // Validator for the email address
        private bool IsValidEmail(string email)
        {
            try
            {
                var addr = new MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }


        // valid phone number
        public static bool IsPhoneNumber(string number)
        {
            // The whole string must match: an optional leading plus with digits or spaces, an
            // optional three-digit or bracketed group, then one or more digits each optionally
            // preceded by a hyphen and a space. For "555-1234" the first group takes "555" and the
            // last group matches "-1", "2", "3" and "4". An empty string fails because the last
            // group needs at least one digit.
            return System.Text.RegularExpressions.Regex.Match(number,
                @"^([+]?[\s0-9]+)?(\d{3}|[(]?[0-9]+[)])?([-]?[\s]?[0-9])+$").Success;
        }

        private void DisplayAlertInfo(string info, bool good)
        {
            // Stops the previous message's timer so its pending clear cannot wipe the text set
            // below.
            if (null != m_labelTimer)
            {
                m_labelTimer.Stop();
            }

            // Failure messages stay four times as long as success messages.
            m_labelTimer = new Timer
            {
                Interval = good ? LABEL_INTERVAL : LABEL_INTERVAL * 4
            };

            labelInfoAlert.Text = info;
            labelInfoAlert.ForeColor = good ? System.Drawing.Color.SpringGreen : System.Drawing.Color.SandyBrown;
            pictureInfoAlert.Image = good ? Properties.Resources.succes32 : Properties.Resources.alert32a;

            // The handler fires once: it clears the label and icon, stops its own timer and drops
            // the field, so the next call has nothing to stop.
            m_labelTimer.Tick += delegate (System.Object sender, EventArgs e)
            {
                labelInfoAlert.Text = "";
                pictureInfoAlert.Image = null;
                ((Timer)sender).Stop();
                m_labelTimer = null;
            };
            m_labelTimer.Start();

        }


        // Clear current user month alert designer
        // in preparation for multiple alert creation
        private void ClearAlertsDesigner()
        {
            textBoxAlertName.Text = "";
            // Unlocks the name box so a new alert name can be typed.
            textBoxAlertName.ReadOnly = false;

            comboBoxSelectEvents.Text = "";
            checkBoxEnabledAlert.Checked = false;

            comboBoxCommsType.Text = "";
            comboBoxCurrentAlerts.Text = "";

            // Clear checkcombobox selecttion
            for (int i = 0; i < comboBoxSelectEvents.Items.Count; i++)
            {
                comboBoxSelectEvents.SetItemChecked(i, false);
            }

            comboBoxAlertDevices.Text = "";
            // Clear checkcombobox selecttion
            for (int i = 0; i < comboBoxAlertDevices.Items.Count; i++)
            {
                comboBoxAlertDevices.SetItemChecked(i, false);
            }

        }


        private bool AlertExisted(UserAlert alert)
        {
            // Names are compared with ordinary case-sensitive string equality, and the first match
            // ends the search.
            foreach (UserAlert ua in m_userAlerts)
            {
                if(alert.Name == ua.Name)
                {
                    return true;
                }
            }

            return false;
        }


        private void RemoveAlert(string alertName)
        {
            UserAlert alert = null;
            // The loop runs to the end, so when names repeat the last match is the one removed,
            // and only one entry goes per call. Removal happens after the loop so the collection
            // is not changed while it is being enumerated.
            foreach(UserAlert ua in m_userAlerts)
            {
                if(alertName == ua.Name)
                {
                    alert = ua;
                }
            }

            if(null != alert)
            {
                m_userAlerts.Remove(alert);
            }

            return;
        }

        public void RefreshAlertNames()
        {
            // The list is rebuilt from scratch in m_userAlerts order, so removed alerts disappear
            // from the combo.
            comboBoxCurrentAlerts.Items.Clear();
            foreach (UserAlert ua in m_userAlerts)
            {
                comboBoxCurrentAlerts.Items.Add(ua.Name);
            }
        }

        #endregion

        #region UserReports
        // Validator for the user report
        public string ValidateReport()
        {
            // Same contract as the alert validator: an empty result means the report settings are
            // usable.
            string errors = "";

            if (String.IsNullOrEmpty(comboBoxOutput.Text))
            {
                errors += "No output type selected\n";
            }

            // An empty recipient box is reported as missing comms.
            if (String.IsNullOrEmpty(textBoxReportEmailTo.Text))
            {
                errors += "No comms defined\n";
            }


            if (comboBoxSelectReportType.CheckedItems.Count <= 0)
            {
                errors += "No event(s) selected\n";
            }

            // Devices are checked through the combo's Text, not through ticked items.
            if (String.IsNullOrEmpty(comboBoxReportDevices.Text))
            {
                errors += "No devices selected\n";
            }

            if(dateTimePickerStart.Value >= DateTime.Now)
            {
                errors += "Start Time should be in the past\n";
            }

            // End minus start: start 10:00 and end 10:30 gives 30 minutes, below one hour, so an
            // error is added, and an end before the start gives a negative span that fails too.
            TimeSpan selectedTime = dateTimePickerEnd.Value - dateTimePickerStart.Value;
            if (selectedTime < new TimeSpan(1,0,0) )
            {
                errors += "Minimum report time is 1 hour\n";
            }

            return errors;
        }

        private void buttonGenerateReport_Click(object sender, EventArgs e)
        {
            // Clears the link first so a path from an earlier report is not shown if this run
            // fails.
            labelFullPath.Text = "";

            string reportValidation = ValidateReport();
            if (reportValidation.Length > 0)
            {
                DisplayReportInfo("Errors found in Report configuration:\n" + reportValidation, false);
                return;
            }

            // The checked-combo Text is turned into a list of report types, so "A, B" becomes
            // ["A","B"].
            List<string> typeEventsSelected = GetListFrmString(comboBoxSelectReportType.Text);


            // The producer gets the form, the time window, the types and the raw device text, and
            // CreateReport returns the output path or null.
            ReportProducer reportProducer = new ReportProducer(
                                        this,
                                        dateTimePickerStart.Value,
                                        dateTimePickerEnd.Value,
                                        typeEventsSelected,
                                        comboBoxReportDevices.Text);
            try
            {
                 // The path is kept in a field because the link-click handler opens it later.
                 m_reportPath = reportProducer.CreateReport();
            }
            catch(Exception ex)
            {
                DisplayReportInfo("Failed to generate a report:\n" + ex.Message, false);
                Logger.Instance.LogError(" Failed to generate a report: " + ex.Message);
                return;
            }

            // A null path means no report came out even though no exception was thrown.
            if (null != m_reportPath)
            {
                labelFullPath.Text = m_reportPath;
                DisplayReportInfo("Report succesefully generated.",true);
                return;
            }

            // Validation passed to get here, so reportValidation is empty and only the fixed text
            // is shown and logged.
            DisplayReportInfo("Failed to generate a report:\n" + reportValidation, false);
            Logger.Instance.LogError(" Failed to generate a report: " + reportValidation);
        }


        private void labelFullPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens whatever path the last successful CreateReport stored.
            ProcUtil.StartProc(m_reportPath);
        }


        /// <summary>
        /// Unlike the other two helpers, the interval is the same for success and failure, and
        /// failure text is Ivory.
        /// </summary>
        private void DisplayReportInfo(string info, bool good)
        {
            if (null != m_labelTimer)
            {
                m_labelTimer.Stop();
            }
            m_labelTimer = new Timer
            {
                Interval = LABEL_INTERVAL
            };

            labelInfoReport.Text = info;
            labelInfoReport.ForeColor = good ? System.Drawing.Color.SpringGreen : System.Drawing.Color.Ivory;
            pictureInfoReport.Image = good ? Properties.Resources.succes32 : Properties.Resources.alert32a;

            m_labelTimer.Tick += delegate (System.Object sender, EventArgs e)
            {
                labelInfoReport.Text = "";
                pictureInfoReport.Image = null;
                ((Timer)sender).Stop();
                m_labelTimer = null;
            };

            m_labelTimer.Start();
        }


        // Split a comma separated string into trimmed items
        public List<string> GetListFrmString(string dotSeparated)
        {
            // Null or empty input gives an empty list instead of a list holding one empty item.
            if (String.IsNullOrEmpty(dotSeparated))
            {
                return new List<string>();
            }

            // Items are split on commas and trimmed, so "a, b ,c" gives ["a","b","c"]. Empty
            // entries are kept, so "a,,b" yields an empty middle item.
            List<string> items = dotSeparated.Split(',').Select(p => p.Trim()).ToList();
            if (items.Count > 0)
            {
                return items;
            }

            return new List<string>();
        }
        #endregion

        #region UserSettings
        // Validator for the user 
        public string ValidateUserData()
        {
            string errors = "";

            if (String.IsNullOrEmpty(textUserBoxLoginName.Text))
            {
                errors += "No user login specified\n";
            }

            if (String.IsNullOrEmpty(textBoxUserFullName.Text))
            {
                errors += "No user full name specified\n";
            }

            // Check role selection
            if (String.IsNullOrEmpty(comboBoxUserRole.Text))
            {
                errors += "User Role is not specified\n";
            }

            // Email and phone reuse the helpers above, and an empty phone fails because the
            // pattern needs at least one digit.
            if (!IsValidEmail(textBoxUserEmailAddress.Text))
            {
                errors += "Email addres is not valid\n";
            }

            if (!IsPhoneNumber(textBoxUserMobilePhone.Text))
            {
                errors += "Phone number is not valid\n";
            }

            return errors;
        }


        private void DisplayUserSettingsInfo(string info, bool good)
        {
            if (null != m_labelTimer)
            {
                m_labelTimer.Stop();
            }

            m_labelTimer = new Timer
            {
                Interval = good ? LABEL_INTERVAL : LABEL_INTERVAL * 4
            };

            labelUserSettingsInfo.Text = info;
            labelUserSettingsInfo.ForeColor = good ? System.Drawing.Color.SpringGreen : System.Drawing.Color.SandyBrown;
            pictureBoxUserSettings.Image = good ? Properties.Resources.succes32 : Properties.Resources.alert32a;

            m_labelTimer.Tick += delegate (System.Object sender, EventArgs e)
            {
                labelUserSettingsInfo.Text = "";
                pictureBoxUserSettings.Image = null;
                ((Timer)sender).Stop();
                m_labelTimer = null;
            };
            m_labelTimer.Start();
        }


        // Add new or modify user settings
        private void buttonUserSave_Click(object sender, EventArgs e)
        {
            // Validation runs before any database access, so bad input never reaches the queries.
            string errors = ValidateUserData();
            if (errors.Length > 0)
            {
                AutoClosingMessageBox.Show(this,
                    "Validation found errors:\n" + errors,
                    "Errors in input data!", 
                    12000);

                return;
            }

            // Values are read once here and used for both the SQL parameters and the grid row
            // added at the end.
            string name = textUserBoxLoginName.Text;
            string fullName = textBoxUserFullName.Text;
            string email = textBoxUserEmailAddress.Text;
            string mobile = textBoxUserMobilePhone.Text;
            string role = comboBoxUserRole.Text;

            // Check if user with this login exists
            int nRecords = 0;
            try
            {
                // The connection is opened only when needed and left open for later handlers.
                if (m_connection.State != ConnectionState.Open)
                    m_connection.Open();

                // The count of rows with this login decides below between UPDATE and INSERT.
                string sql = "SELECT COUNT (login_name) FROM  users WHERE login_name = @login_name";

                m_sqlCommand = new SqlCommand(sql, m_connection);

                m_sqlCommand.Parameters.AddWithValue("@login_name", textUserBoxLoginName.Text);
                // ExecuteScalar returns an object, and Convert.ToInt32 turns the count into an
                // int.
                nRecords = Convert.ToInt32(m_sqlCommand.ExecuteScalar());

            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this,
                    ex.Message,
                    "DataBase user check!",
                    3000);
                Logger.Instance.LogError("DataBase user check: " + ex.Message);

                return;
            }

            string sqlUpdate = "";
            // An existing login must be confirmed by the user before it is overwritten.
            if (nRecords > 0)
            {
                var results = ThemedMessageBox.Show(this,
                                "This user already exists.\n Do you want to contine update it?",
                                "Non-reversible action!",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Asterisk);

                if (results != DialogResult.OK)
                    return;

                // Updating existing user
                sqlUpdate = @"UPDATE users SET full_name = @full_name,email=@email,
                             phone=@phone,date=@date,role=@role,enabled=@enabled 
                             WHERE login_name = @login_name";

            }
            else
            {
                // Create new user
                sqlUpdate = @"INSERT INTO users (login_name,full_name,email, phone,date,role,enabled )
                             VALUES( @login_name, @full_name, @email, @phone, @date,@role, @enabled)";

            }

            try
            {
                m_sqlCommand = new SqlCommand(sqlUpdate, m_connection);

                m_sqlCommand.Parameters.AddWithValue("@login_name", name);
                m_sqlCommand.Parameters.AddWithValue("@full_name", fullName);
                m_sqlCommand.Parameters.AddWithValue("@email", email);
                m_sqlCommand.Parameters.AddWithValue("@phone", mobile);
                // Every save stamps the row with the current UTC time.
                m_sqlCommand.Parameters.AddWithValue("@date", DateTimeOffset.UtcNow);
                m_sqlCommand.Parameters.AddWithValue("@role", role);
                // The checkbox is stored as 1 or 0, the same encoding the grid's active column is
                // read with.
                m_sqlCommand.Parameters.AddWithValue("@enabled", checkBoxUserEnabled.Checked ? 1 : 0);

                m_sqlCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "DataBase update error!", 3000);
                Logger.Instance.LogError("DataBase update error: " + ex.Message);
                return;
            }

            // Remove row with the user
            if (nRecords > 0)
            {
                foreach (DataGridViewRow dr in m_gridViewUserSettings.Rows.Cast<DataGridViewRow>().ToList())
                {
                    if ((string)dr.Cells["login_name"].Value == name)
                    {
                        m_gridViewUserSettings.Rows.Remove(dr);
                    }
                }
                DisplayUserSettingsInfo("New user " + fullName + " succesefully modified !", true);
            }
            else
            {
                DisplayUserSettingsInfo("New user-" + fullName + " succesefully added!", true);

            }

            // Either update user settings just saved or create and add a new row 
            m_gridViewUserSettings.Rows.Add(name, fullName, email, mobile, role, checkBoxUserEnabled.Checked ? 1 : 0);

        }


        private void buttonUserNew_Click(object sender, EventArgs e)
        {
            // Only the editor fields are reset, and the next save decides insert or update by the
            // login typed.
            textUserBoxLoginName.Text = "";
            textBoxUserFullName.Text = "";
            textBoxUserEmailAddress.Text = "";
            textBoxUserMobilePhone.Text = "";
            comboBoxUserRole.Text = "";
            checkBoxUserEnabled.Checked = false;
            DisplayUserSettingsInfo("Adding new user.", true);
        }


        private void gridViewUserSettings_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Fill settings editing widgets with selected user
            if (e.RowIndex >= 0) { m_gridViewUserSettings.ClearSelection(); m_gridViewUserSettings.Rows[e.RowIndex].Selected = true; } // Mono raises CellClick before it selects the row
            if (m_gridViewUserSettings.SelectedRows.Count == 0)
                return;
            textUserBoxLoginName.Text = (string)(m_gridViewUserSettings.SelectedRows[0].Cells["login_name"].Value);
            textBoxUserFullName.Text = (string)(m_gridViewUserSettings.SelectedRows[0].Cells["full_name"].Value);
            textBoxUserEmailAddress.Text = (string)(m_gridViewUserSettings.SelectedRows[0].Cells["email"].Value);
            textBoxUserMobilePhone.Text = (string)(m_gridViewUserSettings.SelectedRows[0].Cells["phone"].Value);
            comboBoxUserRole.Text = (string)(m_gridViewUserSettings.SelectedRows[0].Cells["role"].Value);
            // The active cell is unboxed as int and equals 1 when the user is enabled.
            checkBoxUserEnabled.Checked = (1 == (int)(m_gridViewUserSettings.SelectedRows[0].Cells["active"].Value));
        }


        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            // Only a right-click sets this index, so without one the button does nothing.
            if (-1 == m_userSelecteRowIndex)
            {
                // No user selected
                return;
            }

            string login_name = (string)(m_gridViewUserSettings.Rows[m_userSelecteRowIndex].Cells["login_name"].Value);

            // Are you sure you want to DELETE
            var results = ThemedMessageBox.Show(this,
                            "Are you sure that you want to delete user \"" + login_name + "\" ?",
                            "Non-reversible action!",
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Asterisk);

            if (results != DialogResult.OK)
                return;

            // remove row from table
            m_gridViewUserSettings.Rows.RemoveAt(m_userSelecteRowIndex);
            m_userSelecteRowIndex = -1;

            m_gridViewUserSettings.ClearSelection();

            try
            {
                if (m_connection.State != ConnectionState.Open)
                    m_connection.Open();

                string sqlDelete = "DELETE FROM  users WHERE login_name = @login_name";

                m_sqlCommand = new SqlCommand(sqlDelete, m_connection);

                m_sqlCommand.Parameters.AddWithValue("@login_name", login_name);
                // Deletes by login name, so every row with that login is removed.
                m_sqlCommand.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(this, ex.Message, "DataBase delete user "+ login_name + " failed!", 7000);
                Logger.Instance.LogError("DataBase delete user " + login_name + " failed: " + ex.Message);
                return;
            }

            DisplayUserSettingsInfo("User-" + login_name + " succesefully removed!", true);
        }

        private void gridViewUserSettings_MouseUp(object sender, MouseEventArgs e)
        {
            // Only the right button chooses the row that the delete button acts on.
            if (e.Button == MouseButtons.Right)
            {
                // The hit test maps the mouse position to a row, and a negative index means the
                // click was outside the rows.
                DataGridView.HitTestInfo hitTestInfo = m_gridViewUserSettings.HitTest(e.X, e.Y);

                // Clicked outside of any row
                if (hitTestInfo.RowIndex < 0)
                    return;

                m_gridViewUserSettings.ClearSelection();
                m_gridViewUserSettings.Rows[hitTestInfo.RowIndex].Selected = true;
                m_userSelecteRowIndex = hitTestInfo.RowIndex;
            }
        }

        #endregion

        #region UpdateTimer

        /// <summary>
        /// Each tick reloads devices, users and device specs through m_dBUpdateData, and a failed
        /// step does not stop the next.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            string errors = "";

            // Update device config tab
            m_dBUpdateData.GetUpdateDisplayDevices();

            // Update user settings tab
            errors = m_dBUpdateData.GetUpdateDisplayUsersSettings();
            // The users and specs refreshes return error text, and each non-empty result gets its
            // own auto-closing box.
            if (!string.IsNullOrEmpty(errors))
            {
                // The owner is null, so the box is not tied to this form.
                AutoClosingMessageBox.Show(null, errors, "DataBase update error!", 12000);
            }

            // Update device specifications
            errors = m_dBUpdateData.GetUpdateDeviceSpecs();
            if (!string.IsNullOrEmpty(errors))
            {
                AutoClosingMessageBox.Show(null, errors, "DataBase update error!", 12000);
            }

        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, and the base Form
            // cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
