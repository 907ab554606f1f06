/*
 * Draws line graphs of one device's CPU, memory, free storage or error history on an NPlot surface
 * in a Windows Forms window, reading from a SQL Server status table for a chosen time range. Each
 * public Update method records the serial and graph kind, then gets a start time and tick format
 * from ComputeStartTime. It fills one shared DataTable and then either shows a notice or error, or
 * copies the rows into arrays and plots them. A range change in the combo box saves the choice and
 * reruns the last Update method. GetSettings caches per-device memory and storage totals used in
 * window titles.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using NPlot;
using LibCommon;
using LibUtils;
using Logging;
using System.Linq;

namespace Watcher
{
    public partial class FormGraphs : Form
    {
        /// <summary>
        /// Fewest rows a query must return before a graph is drawn. With the default of 10, a range
        /// that yields 9 rows shows only a notice asking for a longer interval.
        /// </summary>
        public int m_minimumDataPoints = 10;
        /// <summary>
        /// Hardware limits cached by device serial and filled by GetSettings, so the settings table
        /// is queried at most once per serial while this form lives. Failed lookups are not stored.
        /// </summary>
        private Dictionary<string, HWLimits> m_settings = new Dictionary<string, HWLimits>();
        private FormMain m_mainForm;
        /// <summary>
        /// One table shared by all four Update methods, and each clears its rows before filling it.
        /// Only rows are cleared, so columns added by an earlier query stay in the schema, but each
        /// loop reads only the columns its own query selects.
        /// </summary>
        private DataTable m_dataTable = new DataTable();
        /// <summary>
        /// Connection taken from the main form rather than created here. Every query opens it if it
        /// is not already open, and none of this code closes it.
        /// </summary>
        private SqlConnection m_dbConnection;
        private SqlCommand m_sqlCommand;
        private string m_serialNumber;
        /// <summary>
        /// Kind of graph shown last: one of "CPU", "MEM", "HDD" or "ERR". The range handler uses it
        /// to pick which Update method to rerun, and while it is still null a range change redraws
        /// nothing.
        /// </summary>
        private string m_dataType;
        /// <summary>
        /// Range text as shown in the combo box. The constructor replaces this default with the
        /// saved setting, and ComputeStartTime maps it to a time span.
        /// </summary>
        private string m_lastRange = "1 Hour";
        /// <summary>
        /// Tick label format for the time axis, written as a side effect of ComputeStartTime, so
        /// each Update method must call that before it sets XAxis1.NumberFormat.
        /// </summary>
        private string m_dateFormat;

        Font TitleFont = new Font("Lato", 12, FontStyle.Bold);
        Font AxisFont = new Font("Lato", 10);
        Font TickFont = new Font("Lato", 8);

        /// <summary>
        /// Stays false until the end of the constructor, so any SelectedIndexChanged raised while
        /// the saved range is written into the combo box is ignored.
        /// </summary>
        bool handleEvents;

        public FormGraphs(FormMain mainForm)
        {
            m_mainForm = mainForm;
            // Borrows the main form's connection. If it is still null, each query throws inside
            // its try block and only a database error box appears.
            m_dbConnection = m_mainForm.m_connection;
            InitializeComponent();
            // Restores the range chosen in an earlier session. The combo text is set before
            // handleEvents becomes true, so no graph is drawn from here.
            m_lastRange = Properties.Settings.Default.LastRange;
            comboBoxRange.Text = m_lastRange;
            plotSurface2D1.BackColor = System.Drawing.Color.GhostWhite;
            handleEvents = true;
        }

        /// <summary>
        /// Turns a range label into the UTC instant that far before now and chooses the matching
        /// tick format. Any label not matched below, "1 Hour" included, keeps the one-hour span and
        /// "HH:mm". Example: "1 Week" gives UtcNow minus 7 days and format "dd/MM"; "1 Day" gives
        /// 24 hours and "dd/MM HH:mm".
        /// </summary>
        private DateTimeOffset ComputeStartTime(string range)
        {
            TimeSpan hours = TimeSpan.FromHours(1);
            m_dateFormat = "HH:mm";

            switch (range)
            {
                case "2 Hours":
                    hours = TimeSpan.FromHours(2);
                    m_dateFormat = "HH:mm";
                    break;
                case "10 Hours":
                    hours = TimeSpan.FromHours(10);
                    m_dateFormat = "HH:mm";
                    break;
                case "1 Day":
                    hours = TimeSpan.FromHours(24);
                    m_dateFormat = "dd/MM HH:mm";
                    break;
                case "1 Week":
                    hours = TimeSpan.FromDays(7);
                    m_dateFormat = "dd/MM";
                    break;
                case "10 Days":
                    hours = TimeSpan.FromDays(10);
                    m_dateFormat = "dd/MM";
                    break;
            }
            // log_time is read back as DateTimeOffset in the Update methods, so this UTC-based
            // value is compared as an instant rather than as a local clock reading.
            return DateTimeOffset.UtcNow - hours;
        }

        /// <summary>
        /// Update CPU data per Device.
        /// </summary>
        /// <param name="serialNumber">CMS Serial Number</param>
        public void UpdateCPUData(string serialNumber)
        {
            // Recorded first so that a later range change reruns this method for the same device,
            // even if this call ends early with too little data or an error.
            m_dataType = "CPU";
            m_serialNumber = serialNumber;

            // Clears old rows so Fill does not append this query's rows to those of the previous
            // graph.
            m_dataTable.Rows.Clear();

            // Blanks all four legend labels. This graph refills them once data is plotted; on the
            // early-return paths they stay empty.
            firstColor.Text =
            secondColor.Text =
            thirdColor.Text =
            fourthColor.Text = "";

            this.Text = "DEVICE: " + m_serialNumber + "   --   CPU DATA for the last " + m_lastRange;
            // Also sets m_dateFormat, which the time axis uses below.
            DateTimeOffset startTime = ComputeStartTime(m_lastRange);

            // Cleared before the query so the notice and error paths show an empty surface instead
            // of the previous graph.
            plotSurface2D1.Clear();

            try
            {
                // The shared connection may already be open from an earlier call, and opening an
                // already open SqlConnection throws, hence the check.
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }

                // Selects rows newer than startTime for this serial. The values travel as
                // parameters rather than being pasted into the SQL text.
                m_sqlCommand = new SqlCommand("SELECT cpu_oned, cpu_user, cpu_sys,log_time from status WHERE serial=@serial AND log_time > @log_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);

                using (SqlDataAdapter da = new SqlDataAdapter(m_sqlCommand))
                {
                    da.Fill(m_dataTable);
                }
                // Fewer than m_minimumDataPoints rows shows a notice in the plot title and stops.
                // Zero rows take this path too.
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D1.Title = "Not sufficient CPU data for " + " " + m_lastRange + ".\nPlease try a longer interval!";
                    plotSurface2D1.Refresh();

                    return;
                }
            }
            catch (Exception e)
            {
                // Any failure opening the connection or filling the table is shown with its
                // message, and nothing is plotted.
                AutoClosingMessageBox.Show(this, e.Message, "DataBase error error!", 12000);
                plotSurface2D1.Refresh();
                return;
            }

            // From here the table holds at least m_minimumDataPoints rows, and each array gets one
            // slot per row in table order.
            var dataSize = m_dataTable.Rows.Count;

            double[] CpuSystem = new double[dataSize];
            double[] CpuUser = new double[dataSize];
            double[] CpuOned = new double[dataSize];
            double[] CpuTotal = new double[dataSize];
            System.DateTime[] timeStamps = new System.DateTime[dataSize];

            int rowIndex = 0;

            foreach (DataRow row in m_dataTable.Rows)
            {
                // Each direct cast requires the column to arrive as a non-null SQL float, read as
                // double. Any other value throws InvalidCastException outside the try block.
                var cpu_sys = (double)row["cpu_sys"];
                CpuSystem[rowIndex] = cpu_sys;

                var cpu_user = (double)row["cpu_user"];
                CpuUser[rowIndex] = cpu_user;

                var cpu_oned = (double)row["cpu_oned"];
                CpuOned[rowIndex] = cpu_oned;

                // Total is the sum of the three parts; for example, oned 5, user 20 and sys 3 give
                // 28.
                var cpu_total = cpu_oned + cpu_user + cpu_sys;
                CpuTotal[rowIndex] = cpu_total;

                // log_time must be a datetimeoffset column. Converting to local time and taking
                // DateTime drops the offset, so the axis shows local clock times.
                System.DateTimeOffset time_stamp = (System.DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = time_stamp.ToLocalTime().DateTime;
                rowIndex++;
            }

            // One line per series, all sharing the same timestamp array as X values. Each legend
            // label uses a lighter tint paired with its line's colour.
            LinePlot lp = new LinePlot();
            lp.DataSource = CpuSystem;
            lp.Color = Color.Red;

            firstColor.Text = "%CPU sys";
            firstColor.ForeColor = System.Drawing.Color.Salmon;
            lp.AbscissaData = timeStamps;

            LinePlot lp2 = new LinePlot();
            lp2.DataSource = CpuUser;
            lp2.Color = Color.Green;

            secondColor.Text = "%CPU user";
            secondColor.ForeColor = System.Drawing.Color.LightGreen;
            lp2.AbscissaData = timeStamps;

            LinePlot lp3 = new LinePlot();
            lp3.DataSource = CpuOned;
            lp3.Color = Color.Blue;

            thirdColor.Text = "%CPU oned";
            thirdColor.ForeColor = System.Drawing.Color.LightBlue;
            lp3.AbscissaData = timeStamps;

            LinePlot lp4 = new LinePlot();
            lp4.DataSource = CpuTotal;
            lp4.Color = Color.Orange;

            fourthColor.Text = "%CPU total";
            fourthColor.ForeColor = System.Drawing.Color.Orange;
            lp4.AbscissaData = timeStamps;

            // Cleared again right before adding layers so the surface holds only this graph's grid
            // and lines.
            plotSurface2D1.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);

            plotSurface2D1.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);

            plotSurface2D1.Add(lp);
            plotSurface2D1.Add(lp2);
            plotSurface2D1.Add(lp3);
            plotSurface2D1.Add(lp4);

            plotSurface2D1.Title = "CPU data for the last " + m_lastRange;
            plotSurface2D1.YAxis1.Label = "CPU";
            // The escaped percent sign prints a literal % without scaling the value, so 7 shows as
            // "07%" and 28 as "28%".
            plotSurface2D1.YAxis1.NumberFormat = "{0:00\\%}";

            lp.AbscissaData = timeStamps;

            plotSurface2D1.XAxis1.AutoScaleText = true;
            plotSurface2D1.XAxis1.Label = "Timestamp";
            // Tick labels follow the range: "HH:mm" up to 10 hours, "dd/MM HH:mm" for a day, and
            // "dd/MM" for a week or 10 days.
            plotSurface2D1.XAxis1.NumberFormat = m_dateFormat;
            // Tick labels are drawn slanted, and the axis title sits at a fixed offset of 60 from
            // the axis so it clears them.
            plotSurface2D1.XAxis1.TicksLabelAngle = 135;
            plotSurface2D1.XAxis1.TickTextNextToAxis = true;
            plotSurface2D1.XAxis1.FlipTicksLabel = true;
            plotSurface2D1.XAxis1.LabelOffset = 60;
            plotSurface2D1.XAxis1.LabelOffsetAbsolute = true;

            plotSurface2D1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Redraws once all layers and axis settings are in place.
            plotSurface2D1.Refresh();

            // Axis drag, horizontal drag and wheel zoom let the user inspect parts of the loaded
            // range without a new query.
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.MouseWheelZoom());
        }

        /// <summary>
        /// Update MEMORY data per device.
        /// </summary>
        /// <param name="serialNumber">CMS Serial Number</param>
        public void UpdateMEMData(string serialNumber)
        {
            m_serialNumber = serialNumber;
            m_dataType = "MEM";
            // Looked up before the query so the window title can show the device's total RAM. A
            // null result from a failed lookup falls back to a plain title.
            var hwlimits = GetSettings(serialNumber);
            if (hwlimits != null)
            {
                this.Text = "DEVICE: " + m_serialNumber + "   TOTAL RAM: " + hwlimits.mem.ToString() + "MB";
            }
            else
            {
                this.Text = "DEVICE: " + m_serialNumber + "   memory data ";
            }
            // Same reset as for the CPU graph: old rows are cleared and the legend labels blanked
            // before the new query.
            m_dataTable.Rows.Clear();
            firstColor.Text =
            secondColor.Text =
            thirdColor.Text =
            fourthColor.Text = "";

            DateTimeOffset startTime = ComputeStartTime(m_lastRange);

            plotSurface2D1.Clear();

            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }

                // Selects the media, oned and free memory readings, and each must arrive as a
                // non-null double for the casts below.
                m_sqlCommand = new SqlCommand("SELECT mem_media, mem_oned,mem_free,log_time from status WHERE serial=@serial AND log_time > @log_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);

                using (SqlDataAdapter da = new SqlDataAdapter(m_sqlCommand))
                {
                    da.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D1.Title = "Not sufficient MEMORY data for " + " " + m_lastRange + ".\nPlease try a longer interval!";
                    plotSurface2D1.Refresh();

                    return;
                }
            }
            catch (Exception e)
            {
                AutoClosingMessageBox.Show(this, e.Message, "DataBase error error!", 12000);
                plotSurface2D1.Refresh();
                return;
            }

            var dataSize = m_dataTable.Rows.Count;

            double[] MemM = new double[dataSize];
            double[] MemC = new double[dataSize];
            double[] MemF = new double[dataSize];
            System.DateTime[] timeStamps = new System.DateTime[dataSize];

            int rowIndex = 0;

            // Fills the three series and the local-time stamps index by index, so all arrays stay
            // aligned with the rows.
            foreach (DataRow row in m_dataTable.Rows)
            {
                MemM[rowIndex] = (double)row["mem_media"];

                MemC[rowIndex] = (double)row["mem_oned"];

                MemF[rowIndex] = (double)row["mem_free"];

                System.DateTimeOffset time_stamp = (System.DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = time_stamp.ToLocalTime().DateTime;
                rowIndex++;
            }

            LinePlot lp = new LinePlot();
            lp.DataSource = MemM;
            lp.Color = Color.Red;

            firstColor.Text = "MEM media [MB]";
            firstColor.ForeColor = System.Drawing.Color.Salmon;
            lp.AbscissaData = timeStamps;

            LinePlot lp2 = new LinePlot();
            lp2.DataSource = MemC;
            lp2.Color = Color.Green;

            secondColor.Text = "MEM oned [MB]";
            secondColor.ForeColor = System.Drawing.Color.LightGreen;
            lp2.AbscissaData = timeStamps;

            LinePlot lp3 = new LinePlot();
            lp3.DataSource = MemF;
            lp3.Color = Color.Blue;

            thirdColor.Text = "MEM free [MB]";
            thirdColor.ForeColor = System.Drawing.Color.LightBlue;
            lp3.AbscissaData = timeStamps;


            plotSurface2D1.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);

            plotSurface2D1.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);

            plotSurface2D1.Add(lp);
            plotSurface2D1.Add(lp2);
            plotSurface2D1.Add(lp3);

            plotSurface2D1.Title = "MEMORY data usage for the last " + m_lastRange;
            plotSurface2D1.YAxis1.Label = "[MByte]";
            // "#00" shows at least two digits, so 512 stays "512" and 5 shows as "05".
            plotSurface2D1.YAxis1.NumberFormat = "{0:#00}";

            plotSurface2D1.XAxis1.AutoScaleText = true;
            plotSurface2D1.XAxis1.Label = "Timestamp";
            plotSurface2D1.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D1.XAxis1.TicksLabelAngle = 135;
            plotSurface2D1.XAxis1.TickTextNextToAxis = true;
            plotSurface2D1.XAxis1.FlipTicksLabel = true;
            plotSurface2D1.XAxis1.LabelOffset = 60;
            plotSurface2D1.XAxis1.LabelOffsetAbsolute = true;

            plotSurface2D1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            plotSurface2D1.Refresh();

            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.MouseWheelZoom());
        }

        /// <summary>
        /// Update HARD DISK data per device.
        /// </summary>
        /// <param name="serialNumber">CMS Serial Number</param>
        public void UpdateHDData(string serialNumber)
        {
            m_serialNumber = serialNumber;
            m_dataType = "HDD";

            // Total storage comes from the cached limits, while the graph itself plots only free
            // space.
            var hwlimits = GetSettings(serialNumber);
            if (hwlimits != null)
            {
                this.Text = "DEVICE: " + m_serialNumber + "   TOTAL STORAGE: " + hwlimits.hd.ToString() + "MB";
            }
            else
            {
                this.Text = "DEVICE: " + m_serialNumber + "   storage data ";
            }
            m_dataTable.Rows.Clear();
            firstColor.Text =
            secondColor.Text =
            thirdColor.Text =
            fourthColor.Text = "";

            DateTimeOffset startTime = ComputeStartTime(m_lastRange);

            plotSurface2D1.Clear();

            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }

                // Only hd_free and the time are fetched, giving a single series.
                m_sqlCommand = new SqlCommand("SELECT hd_free,log_time from status WHERE serial=@serial AND log_time > @log_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);

                using (SqlDataAdapter da = new SqlDataAdapter(m_sqlCommand))
                {
                    da.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D1.Title = "Not sufficient STORAGE data for " + " " + m_lastRange + ".\nPlease try a longer interval!";
                    plotSurface2D1.Refresh();

                    return;
                }
            }
            catch (Exception e)
            {
                AutoClosingMessageBox.Show(this, e.Message, "DataBase error error!", 12000);
                plotSurface2D1.Refresh();
                return;
            }

            // Arrays are sized straight from the row count, which is at least m_minimumDataPoints
            // here.
            double[] hdFree = new double[m_dataTable.Rows.Count];
            System.DateTime[] timeStamps = new System.DateTime[m_dataTable.Rows.Count];

            int rowIndex = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                hdFree[rowIndex] = (double)row["hd_free"];
                System.DateTimeOffset time_stamp = (System.DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = time_stamp.ToLocalTime().DateTime;
                rowIndex++;
            }

            LinePlot lp = new LinePlot();
            lp.DataSource = hdFree;
            lp.Color = Color.Red;

            firstColor.Text = "HD free [MB]";
            firstColor.ForeColor = System.Drawing.Color.Salmon;
            lp.AbscissaData = timeStamps;

            plotSurface2D1.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);

            plotSurface2D1.Add(lp);

            plotSurface2D1.Title = "FREE STORAGE data for the last " + m_lastRange;
            plotSurface2D1.YAxis1.Label = "[MByte]";
            // "##00" also keeps at least two digits; for example, 7 shows as "07" and 20480 as
            // "20480".
            plotSurface2D1.YAxis1.NumberFormat = "{0:##00}";

            plotSurface2D1.XAxis1.AutoScaleText = true;
            plotSurface2D1.XAxis1.Label = "Timestamp";
            plotSurface2D1.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D1.XAxis1.TicksLabelAngle = 135;
            plotSurface2D1.XAxis1.TickTextNextToAxis = true;
            plotSurface2D1.XAxis1.FlipTicksLabel = true;
            plotSurface2D1.XAxis1.LabelOffset = 60;
            plotSurface2D1.XAxis1.LabelOffsetAbsolute = true;

            plotSurface2D1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            plotSurface2D1.Refresh();

            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.MouseWheelZoom());
        }

        /// <summary>
        /// Update ERROR data per device.
        /// </summary>
        /// <param name="serialNumber">CMS Serial Number</param>
        public void UpdateERRData(string serialNumber)
        {
            m_serialNumber = serialNumber;
            m_dataType = "ERR";

            // The title carries the range text in force at the time of the call.
            this.Text = "DEVICE: " + m_serialNumber + "   --   ERROR DATA for the last " + m_lastRange;

            m_dataTable.Rows.Clear();

            firstColor.Text =
            secondColor.Text =
            thirdColor.Text =
            fourthColor.Text = "";

            DateTimeOffset startTime = ComputeStartTime(m_lastRange);

            plotSurface2D1.Clear();

            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }

                // Only the last_error text and the time are needed, because the graph shows
                // whether an error was recorded, not which one.
                m_sqlCommand = new SqlCommand("SELECT last_error,log_time from status WHERE serial=@serial AND log_time > @log_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);

                using (SqlDataAdapter da = new SqlDataAdapter(m_sqlCommand))
                {
                    da.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D1.Title = "Not sufficient ERROR data for " + " " + m_lastRange + ".\nPlease try a longer interval!";
                    plotSurface2D1.Refresh();

                    return;
                }
            }
            catch (Exception e)
            {
                AutoClosingMessageBox.Show(this, e.Message, "DataBase error error!", 12000);
                plotSurface2D1.Refresh();
                return;
            }

            double[] status = new double[m_dataTable.Rows.Count];
            System.DateTime[] timeStamps = new System.DateTime[m_dataTable.Rows.Count];

            int rowIndex = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                // A non-empty last_error maps to 1 and an empty one to 0, so "" gives 0 and any
                // message gives 1. A database null would fail the string cast.
                status[rowIndex] = ((string)row["last_error"]).Length > 0 ? 1 : 0;
                System.DateTimeOffset time_stamp = (System.DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = time_stamp.ToLocalTime().DateTime;
                rowIndex++;
            }

            LinePlot lp = new LinePlot();
            lp.DataSource = status;
            lp.Color = Color.Red;

            firstColor.Text = "ERROR data";
            firstColor.ForeColor = System.Drawing.Color.Salmon;
            lp.AbscissaData = timeStamps;

            plotSurface2D1.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);

            plotSurface2D1.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);

            plotSurface2D1.Add(lp);

            plotSurface2D1.Title = "ERROR data for the last " + m_lastRange;
            plotSurface2D1.YAxis1.Label = "ERROR on";
            // Caps the Y axis at 1, the highest value the 0/1 series can take.
            plotSurface2D1.YAxis1.WorldMax = 1;

            plotSurface2D1.XAxis1.AutoScaleText = true;
            plotSurface2D1.XAxis1.Label = "Timestamp";
            plotSurface2D1.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D1.XAxis1.TicksLabelAngle = 135;
            plotSurface2D1.XAxis1.TickTextNextToAxis = true;
            plotSurface2D1.XAxis1.FlipTicksLabel = true;
            plotSurface2D1.XAxis1.LabelOffset = 60;
            plotSurface2D1.XAxis1.LabelOffsetAbsolute = true;

            plotSurface2D1.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            plotSurface2D1.Refresh();

            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.AxisDrag(true));
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.HorizontalDrag());
            plotSurface2D1.AddInteraction(new NPlot.Windows.PlotSurface2D.Interactions.MouseWheelZoom());
        }

        /// <summary>
        /// Reacts to a new range pick by saving it and redrawing the current graph.
        /// </summary>
        private void comboBoxRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;

            m_lastRange = comboBoxRange.Text;
            // Saving and redrawing happen only when the pick differs from the stored setting, so
            // choosing the already saved range again leaves the graph as it is.
            if (Watcher.Properties.Settings.Default.LastRange != m_lastRange)
            {
                Watcher.Properties.Settings.Default.LastRange = m_lastRange;
                Watcher.Properties.Settings.Default.Save();
                // Reruns whichever Update method ran last, with the same serial. That method
                // rereads m_lastRange, so the new range takes effect.
                if (m_dataType == "CPU")
                {
                    UpdateCPUData(m_serialNumber);
                }
                else if (m_dataType == "MEM")
                {
                    UpdateMEMData(m_serialNumber);
                }
                else if (m_dataType == "HDD")
                {
                    UpdateHDData(m_serialNumber);
                }
                else if (m_dataType == "ERR")
                {
                    UpdateERRData(m_serialNumber);
                }
            }
        }
       
       
        /// <summary>
        /// Returns a device's hardware limits. The first call per serial reads the settings row for
        /// the device's hw_type; later calls are answered from m_settings.
        /// </summary>
        public HWLimits GetSettings(string serial)
        {
            if (m_settings.ContainsKey(serial))
            {
                return m_settings[serial];
            }
           
            SqlDataReader dataReader = null;
            // Created before the query, so if no row matches, a limits object with default field
            // values is returned and cached.
            HWLimits limits = new HWLimits();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                // The inner select must yield at most one hw_type for the serial. More than one
                // makes SQL Server raise an error, which lands in the catch and returns null.
                SqlCommand dataCommand = new SqlCommand("SELECT * FROM  settings WHERE hw_type = (select hw_type from devices where serial=@serial)", m_dbConnection);
                dataCommand.Parameters.AddWithValue("@serial", serial);
                dataReader = dataCommand.ExecuteReader();

                // If several settings rows match, each overwrites the previous one and the last
                // read wins. The casts need hw_type as text and mem and storage as int, with
                // storage kept in the hd field.
                while (dataReader.Read())
                {
                    limits.hw_type = (string)dataReader["hw_type"];
                    limits.mem = (int)dataReader["mem"];
                    limits.hd = (int)dataReader["storage"];
                }
            }
            catch (Exception e)
            {
                // Returns null without caching, so the next call for this serial queries again.
                // The memory and storage graphs then show a shorter title.
                Logger.Instance.LogError("Exception gettin HWLimits: " + e.Message);
                return null;
            }
            finally
            {
                // The reader is closed on every path, including after an exception. Without
                // multiple active result sets, the shared connection cannot run another command
                // while a reader is open on it.
                if (dataReader != null)
                    dataReader.Close();
            }

            // Cached only after the query completed without an exception.
            m_settings[serial] = limits;
            return limits;
            
        }
    }
}
