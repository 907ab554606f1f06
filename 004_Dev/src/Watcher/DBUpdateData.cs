/*
 * Re-reads the devices, alerts, users and settings tables over the main form's connection and
 * reconciles the results with what the form already holds. Fresh device rows are matched by serial
 * against the form's cached devices table, and each new, changed or vanished device goes to the
 * matching form method; after that the cache and the user's screen-name list are replaced with the
 * fresh rows. Alerts are fetched incrementally, starting after the newest alert date seen, which
 * the constructor seeds. The users and specs grids are repainted only when their content differs.
 * Every read goes through Query, which logs a failure and returns null, so each caller can skip or
 * report it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LibCommon;
using LibUtils;
using Logging;

namespace Watcher
{
    /// <summary>
    /// Reads the database again and hands what changed to the main form, on its (UI) thread: the user's
    /// devices added, changed or removed, the alerts newer than the last one seen, the users and the specs.
    /// </summary>
    public class DBUpdateData
    {
        private readonly FormMain m_main;
        /// <summary>
        /// Newest alert date already handed to the form; the alert query asks only for later dates.
        /// </summary>
        private DateTimeOffset m_lastAlertDate;

        public DBUpdateData(FormMain mainForm)
        {
            m_main = mainForm;
            DataTable newest = Query("SELECT TOP (1) date FROM alerts ORDER BY date DESC");
            // An empty table or a failed query leaves MinValue, so the first update then fetches
            // every alert; otherwise alerts already stored at start are not reported again.
            m_lastAlertDate = newest != null && newest.Rows.Count > 0 ? (DateTimeOffset)newest.Rows[0]["date"] : DateTimeOffset.MinValue;
        }

        /// <summary>Everything at once (the Refresh button).</summary>
        public void RunUpdate()
        {
            GetUpdateDisplayDevices();
            // Both reads run even if the first fails, and their messages are joined, each ending
            // in a newline, so an empty result means both succeeded; device read failures are only
            // logged by Query.
            string errors = GetUpdateDisplayUsersSettings() + GetUpdateDeviceSpecs();
            if (!string.IsNullOrEmpty(errors))
            {
                AutoClosingMessageBox.Show(m_main, errors, "DataBase update error!", 12000);
            }
        }

        public void GetUpdateDisplayDevices()
        {
            // Only devices linked to the current user through dev_user_assoc. The user name goes
            // in as a parameter; a failed query returns before anything changes, the alert step
            // included.
            DataTable devices = Query("select * from devices where serial in " +
                "(select serial from dev_user_assoc where user_name=@userName)", "@userName", m_main.m_currentUserName);
            if (devices == null)
                return;

            // Cached rows indexed by serial; if the cache held a serial twice, the later row wins.
            var known = new Dictionary<string, DataRow>();
            foreach (DataRow row in m_main.m_devicesTable.Rows)
                known[(string)row["serial"]] = row;
            var current = new HashSet<string>();
            bool added = false, removed = false;
            foreach (DataRow row in devices.Rows)
            {
                ReportDeviceInfo info = ToDeviceInfo(row);
                current.Add(info.serial);
                if (!known.TryGetValue(info.serial, out DataRow old))
                {
                    m_main.InsertDeviceInfoFromDb(info);
                    added = true;
                }
                else if (string.Join("|", old.ItemArray) != string.Join("|", row.ItemArray))
                {
                    m_main.UpdateDeviceCardDataFromDb(info);
                }
            }
            // Serials cached but missing from the fresh result are removed, and the form gets the
            // device's last known info taken from the old row.
            foreach (KeyValuePair<string, DataRow> old in known)
            {
                if (!current.Contains(old.Key))
                {
                    m_main.DeleteDeviceInfoFromDb(ToDeviceInfo(old.Value));
                    removed = true;
                }
            }

            // The cache is replaced only here, because the comparisons above read the old rows.
            m_main.m_devicesTable.Clear();
            m_main.m_devicesTable.Merge(devices);
            m_main.m_userDevices.Clear();
            foreach (DataRow row in devices.Rows)
                m_main.m_userDevices.Add(ToDeviceInfo(row).screen_name);

            // A changed device only updates its card; the panel is rebuilt only when cards were
            // added or removed.
            if (added || removed)
            {
                // the form's insert and delete change the card list only: show it again
                m_main.m_flowPanelHome.Controls.Clear();
                foreach (CardDevice card in m_main.m_deviceCards)
                    m_main.m_flowPanelHome.Controls.Add(card);
                m_main.UpdateAllDevicesCardAlertsFromDB();
                m_main.UpdateStatusCards();
                m_main.UpdateAlertsGridFromDb();
            }

            DataTable alerts = Query("SELECT date,serial,screen_name,alert_type,value,description FROM alerts " +
                "WHERE date > @date ORDER BY date", "@date", m_lastAlertDate);
            if (alerts == null)
                return;
            foreach (DataRow row in alerts.Rows)
            {
                var alert = new ReportDeviceAlert((string)row["serial"], (string)row["screen_name"], (string)row["alert_type"],
                    (int)row["value"], (string)row["description"], (DateTimeOffset)row["date"]);
                // Rows arrive in ascending date order, so after the loop this holds the newest
                // date, and the next update starts after it.
                m_lastAlertDate = alert.date;
                m_main.InsertDeviceAlertFromDb(alert);
            }
        }

        public string GetUpdateDisplayUsersSettings()
        {
            DataTable users = Query("select * from users");
            if (users == null)
                return "Failed to read the users table.\n";
            var rows = new List<object[]>();
            foreach (DataRow row in users.Rows)
            {
                // The enabled flag is shown as 1 or 0; ShowRows compares it as text.
                rows.Add(new object[] { row["login_name"], row["full_name"], row["email"], row["phone"], row["role"],
                    (bool)row["enabled"] ? 1 : 0 });
            }
            ShowRows(m_main.m_gridViewUserSettings, rows);
            return "";
        }

        public string GetUpdateDeviceSpecs()
        {
            DataTable specs = Query("select * from settings");
            if (specs == null)
                return "Failed to read the settings table.\n";
            var rows = new List<object[]>();
            foreach (DataRow row in specs.Rows)
            {
                // Numbers are turned into strings so they compare equal to the grid's existing
                // cell text in ShowRows.
                rows.Add(new object[] { ((string)row["hw_type"]).Trim(), ((int)row["mem"]).ToString(), ((int)row["storage"]).ToString() });
            }
            // The cache keeps every settings column, while the grid shows only three.
            m_main.m_settingsTable.Clear();
            m_main.m_settingsTable.Merge(specs);
            ShowRows(m_main.m_gridViewDeviceSpecs, rows);
            return "";
        }

        /// <summary>Fills the grid with the rows, unless it already shows them.</summary>
        private static void ShowRows(DataGridView grid, List<object[]> rows)
        {
            // A different row count forces a refill. Cells are compared as text through
            // Convert.ToString, so 1 and "1" match, and only the first rows[i].Length cells of
            // each grid row are checked.
            bool same = grid.Rows.Count == rows.Count;
            for (int i = 0; same && i < rows.Count; i++)
            {
                for (int c = 0; same && c < rows[i].Length; c++)
                    same = Convert.ToString(grid.Rows[i].Cells[c].Value) == Convert.ToString(rows[i][c]);
            }
            if (same)
                return;
            grid.Rows.Clear();
            foreach (object[] row in rows)
                grid.Rows.Add(row);
            grid.ClearSelection();
        }

        private static ReportDeviceInfo ToDeviceInfo(DataRow row)
        {
            // Only screen_name and location may be NULL (read as ""); a NULL in any other column
            // fails its cast.
            return new ReportDeviceInfo((string)row["serial"], (string)row["hw_type"], (string)row["ipaddress"],
                row["screen_name"] == DBNull.Value ? "" : (string)row["screen_name"],
                (string)row["revision"], (string)row["apk_version"], (int)row["report_cycle"],
                row["location"] == DBNull.Value ? "" : (string)row["location"], (DateTimeOffset)row["updated"]);
        }

        private DataTable Query(string sql, string parameter = null, object value = null)
        {
            var table = new DataTable();
            try
            {
                var command = new SqlCommand(sql, m_main.m_connection);
                if (parameter != null)
                    command.Parameters.AddWithValue(parameter, value);
                using (var adapter = new SqlDataAdapter(command))
                {
                    // Fill opens the shared connection if it is closed and returns it to that
                    // state afterwards.
                    adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogError("DataBase update from Dependency failed: " + ex.Message);
                return null;
            }
            return table;
        }
    }
}
