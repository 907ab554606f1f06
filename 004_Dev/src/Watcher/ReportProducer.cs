/*
 * Builds a PDF report of one device's status history, with one chart per requested data type,
 * drawn two to a page. The constructor captures the time interval, the data-type list, the serial
 * number and the main form's open SQL connection. CreateReport walks the type list and calls the
 * matching Update*Data method. Each of those queries the status table into the shared m_dataTable
 * and renders an NPlot bitmap, or returns null when the query fails or returns too few rows. The
 * charts are placed on Spire.Pdf pages and saved under the user profile. GetSettings caches
 * per-serial hardware limits that the memory and storage methods read for their title text.
 * Because the data table, command and serial field are shared, calls on one instance must not
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using LibCommon;
using LibUtils;
using Logging;
using NPlot;
using Spire.Pdf;
using Spire.Pdf.Graphics;
using Watcher.Properties;

namespace Watcher
{
    public class ReportProducer
    {
        /// <summary>
        /// Borrowed from the main form in the constructor. Every query method opens it when it is
        /// not already open and never closes it, so it stays open for later calls and for the form.
        /// </summary>
        private SqlConnection m_dbConnection;

        private SqlCommand m_sqlCommand;
        private FormMain m_mainForm;
        private string m_serialNumber;

        /// <summary>
        /// Cache of hardware limits keyed by serial number, filled by GetSettings. It holds one
        /// entry per serial for the life of this instance, so limit changes made in the database
        /// after the first lookup are not seen here.
        /// </summary>
        private Dictionary<string, HWLimits> m_settings = new Dictionary<string, HWLimits>();

        private List<string> m_dataTypes;

        private string m_dateFormat;

        private string TitleText;

        /// <summary>
        /// Reused by all four chart methods. Each clears its rows before filling it. Columns added
        /// by an earlier query stay in the table, but each method reads only the columns its own
        /// query returns.
        /// </summary>
        private DataTable m_dataTable = new DataTable();

        private Font TitleFont = new Font("Lato", 12f, FontStyle.Bold);

        private Font AxisFont = new Font("Lato", 10f);

        private Font TickFont = new Font("Lato", 8f);

        private Bitmap m_bitmapCPU;

        private Bitmap m_bitmapMEM;

        private Bitmap m_bitmapHDD;

        private Bitmap m_bitmapERR;

        /// <summary>
        /// Every chart bitmap is rendered at this height and at m_plotWidth, which is 640 x 480
        /// pixels. CreateReport scales these sizes when it places the images.
        /// </summary>
        private int m_plotHeight = 480;

        private int m_plotWidth = 640;

        private DateTime m_startTime;

        private DateTime m_endTime;

        private PdfDocument m_pdfDoc;

        /// <summary>
        /// Row-count threshold. A query that returns fewer rows produces no chart: with the default
        /// of 10, nine rows give null and ten rows give a bitmap.
        /// </summary>
        public int m_minimumDataPoints = 10;

        /// <summary>
        /// Base name of the output PDF, made by joining the data-type names with dots.
        /// </summary>
        private string m_typeString;

        /// <summary>
        /// Only stores the arguments; nothing is queried until CreateReport or an Update method
        /// runs.
        /// </summary>
        public ReportProducer(FormMain mainForm, DateTime startTime, DateTime endTime, List<string> dataTypes, string serialNumber)
        {
            m_startTime = startTime;
            m_endTime = endTime;
            m_mainForm = mainForm;
            m_dbConnection = m_mainForm.m_connection;
            m_dataTypes = dataTypes;
            m_serialNumber = serialNumber;
            // For the types CPU and Memory this gives "CPU.Memory", so the report becomes
            // CPU.Memory.pdf. The name depends only on the type list and its order, not on the
            // serial or the interval.
            m_typeString = string.Join(".", dataTypes);
        }

        /// <summary>
        /// Returns the same path it was given whether or not it had to create the directory.
        /// </summary>
        private string CreateFolderIfNotExists(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                return folderPath;
            }
            Directory.CreateDirectory(folderPath);
            return folderPath;
        }

        /// <summary>
        /// Draws the logo and the centered report title at the top of a page. It returns the y
        /// coordinate just below the title, where the first chart on that page begins.
        /// </summary>
        private float AddHeader(PdfPageBase page)
        {
            float width = page.Canvas.ClientSize.Width;
            float y = 0f;
            // The logo is drawn at y 0 without advancing y. The title text starts at y 20, inside
            // the logo's band.
            PdfImage pdfImage = PdfImage.FromImage(Resources._1droida);
            page.Canvas.DrawImage(pdfImage, new PointF(40f, 0f));
            y += 20f;
            PdfBrush brush = new PdfSolidBrush(Color.Black);
            PdfTrueTypeFont font = new PdfTrueTypeFont(new Font("Arial", 18f, FontStyle.Bold));
            PdfStringFormat format = new PdfStringFormat(PdfTextAlignment.Center)
            {
                CharacterSpacing = 1f
            };
            string text = " -- braneRix Report --";
            // With centered alignment, the x value width / 2 is the midpoint of the text rather
            // than its left edge.
            page.Canvas.DrawString(text, font, brush, width / 2f, y, format);
            SizeF sizeF = font.MeasureString(text, format);
            // Adds the measured text height plus a 6-point gap. The result is 20 + text height +
            // 6.
            y += sizeF.Height + 6f;
            return y;
        }

        /// <summary>
        /// Produces the PDF and returns its full path. A chart that comes back null is skipped, but
        /// it still counts toward the two-per-page layout.
        /// </summary>
        public string CreateReport()
        {
            m_pdfDoc = new PdfDocument();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // The reports go to a braneRixReports folder in the user profile, which is created on
            // first use.
            string reportsFolder = CreateFolderIfNotExists(Path.Combine(folderPath, "braneRixReports"));
            if (reportsFolder == null)
            {
                return null;
            }
            int chartCount = 0;
            PdfPageBase pdfPageBase = null;
            // Types that match none of the four names draw nothing but still advance chartCount,
            // so they also take up a slot on the page.
            foreach (string dataType in m_dataTypes)
            {
                float top = 0f;
                chartCount++;
                // Odd counts (1, 3, 5...) start a new page and even counts reuse it. With four
                // types, CPU and Memory go on page 1 and Storage and Errors on page 2. A page is
                // added before its chart is known to exist, so a page whose charts all return null
                // stays empty.
                if (chartCount % 2 != 0)
                {
                    pdfPageBase = m_pdfDoc.Pages.Add();
                }
                if (dataType == "CPU")
                {
                    m_bitmapCPU = UpdateCPUData(m_serialNumber);
                    if (m_bitmapCPU != null)
                    {
                        PdfImage pdfImage = PdfImage.FromImage(m_bitmapCPU);
                        // The first chart on a page starts below the header. The second starts at
                        // the image height minus 60: for an image whose Height is 480, that is y
                        // 420, with the chart drawn 336 high.
                        top = ((chartCount % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage.Height - 60f));
                        // Scales the image to 75% of its width and 70% of its height, so 640 x 480
                        // becomes 480 x 336. The aspect ratio changes slightly.
                        float width = (float)pdfImage.Width * 0.75f;
                        float height = (float)pdfImage.Height * 0.7f;
                        // Centers the scaled image horizontally on the page's client area.
                        float x = (pdfPageBase.Canvas.ClientSize.Width - width) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage, x, top, width, height);
                    }
                }
                else if (dataType == "Memory")
                {
                    m_bitmapMEM = UpdateMEMData(m_serialNumber);
                    if (m_bitmapMEM != null)
                    {
                        PdfImage pdfImage = PdfImage.FromImage(m_bitmapMEM);
                        top = ((chartCount % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage.Height - 60f));
                        float width = (float)pdfImage.Width * 0.75f;
                        float height = (float)pdfImage.Height * 0.7f;
                        float x = (pdfPageBase.Canvas.ClientSize.Width - width) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage, x, top, width, height);
                    }
                }
                else if (dataType == "Storage")
                {
                    m_bitmapHDD = UpdateHDData(m_serialNumber);
                    if (m_bitmapHDD != null)
                    {
                        PdfImage pdfImage = PdfImage.FromImage(m_bitmapHDD);
                        top = ((chartCount % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage.Height - 60f));
                        float width = (float)pdfImage.Width * 0.75f;
                        float height = (float)pdfImage.Height * 0.7f;
                        float x = (pdfPageBase.Canvas.ClientSize.Width - width) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage, x, top, width, height);
                    }
                }
                else if (dataType == "Errors")
                {
                    m_bitmapERR = UpdateERRData(m_serialNumber);
                    if (m_bitmapERR != null)
                    {
                        PdfImage pdfImage = PdfImage.FromImage(m_bitmapERR);
                        top = ((chartCount % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage.Height - 60f));
                        float width = (float)pdfImage.Width * 0.75f;
                        float height = (float)pdfImage.Height * 0.7f;
                        float x = (pdfPageBase.Canvas.ClientSize.Width - width) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage, x, top, width, height);
                    }
                }
            }
            // Any existing file with this name in the folder is written to again. Reports for
            // different serials or intervals with the same type list share one path.
            string reportFile = Path.Combine(reportsFolder, m_typeString);
            reportFile += ".pdf";
            // Saving must come before Close, because the document cannot be saved after it is
            // closed.
            m_pdfDoc.SaveToFile(reportFile);
            m_pdfDoc.Close();
            return reportFile;
        }

        /// <summary>
        /// Loads the CPU columns for the serial over the interval and returns a 640 x 480 chart of
        /// the system, user, OneD and total series. It returns null on a database error or when
        /// there are fewer than m_minimumDataPoints rows. The serial argument replaces
        /// m_serialNumber for later calls on this instance.
        /// </summary>
        public Bitmap UpdateCPUData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            // Clears rows left over from the previous chart so this query's results are not mixed
            // with them.
            m_dataTable.Rows.Clear();
            TitleText = "DEVICE: " + m_serialNumber + "   --   CPU DATA for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            // The DateTime values are converted to offsets using their Kind. Local or unspecified
            // times get the machine's local offset, which lets the query compare them with the
            // datetimeoffset log_time column.
            DateTimeOffset startTime = new DateTimeOffset(m_startTime);
            DateTimeOffset endTime = new DateTimeOffset(m_endTime);
            plotSurface2D.Clear();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                // The interval is half-open: rows exactly at the start time are excluded and rows
                // exactly at the end time are included. The values are passed as parameters rather
                // than concatenated into the SQL.
                m_sqlCommand = new SqlCommand("SELECT cpu_oned, cpu_user, cpu_sys,log_time from status WHERE serial=@serial AND log_time > @log_time AND log_time <= @end_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);
                m_sqlCommand.Parameters.AddWithValue("@end_time", endTime);
                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(m_sqlCommand))
                {
                    // Fill runs the command on the already-open connection and appends the rows to
                    // m_dataTable.
                    sqlDataAdapter.Fill(m_dataTable);
                }
                // The "not sufficient" title is rendered on a surface that is then discarded,
                // because only null is returned. The caller sees no chart for this type.
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D.Title = "Not sufficient CPU data for  " + m_startTime.ToString() + " - " + m_endTime.ToString() + ".\nPlease try a longer interval!";
                    plotSurface2D.Refresh();
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Database and connection errors are reported through a message box owned by the
                // main form, and the method returns null.
                AutoClosingMessageBox.Show(m_mainForm, ex.Message, "DataBase error error!", 12000);
                plotSurface2D.Refresh();
                return null;
            }
            // This is outside the try block, so a cast failure here, such as a NULL cell that
            // cannot be cast to double, propagates to the caller instead of showing the message
            // box.
            int count = m_dataTable.Rows.Count;
            double[] cpuSystem = new double[count];
            double[] cpuUser = new double[count];
            double[] cpuOned = new double[count];
            double[] cpuTotal = new double[count];
            DateTime[] timeStamps = new DateTime[count];
            int rowIndex = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                // The direct cast requires the column to come back as a SQL float. Other numeric
                // types would make the unboxing cast throw.
                double system = (double)row["cpu_sys"];
                cpuSystem[rowIndex] = system;
                double user = (double)row["cpu_user"];
                cpuUser[rowIndex] = user;
                double oned = (double)row["cpu_oned"];
                cpuOned[rowIndex] = oned;
                // The total is the plain sum of the three parts. For example, 12.5 + 30 + 7.5
                // gives 50, which is drawn as a fourth line.
                double total = oned + user + system;
                cpuTotal[rowIndex] = total;
                // log_time must be a datetimeoffset column. It is shifted to local time so the
                // axis shows the machine's clock.
                DateTimeOffset logTime = (DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = logTime.ToLocalTime().DateTime;
                rowIndex++;
            }
            LinePlot systemPlot = new LinePlot();
            systemPlot.DataSource = cpuSystem;
            systemPlot.Color = Color.Red;
            systemPlot.Label = "CPUSystem";
            systemPlot.AbscissaData = timeStamps;
            LinePlot userPlot = new LinePlot();
            userPlot.DataSource = cpuUser;
            userPlot.Color = Color.Green;
            userPlot.Label = "CPU.User";
            userPlot.AbscissaData = timeStamps;
            LinePlot onedPlot = new LinePlot();
            onedPlot.DataSource = cpuOned;
            onedPlot.Color = Color.Blue;
            onedPlot.Label = "CPU.OneD";
            onedPlot.AbscissaData = timeStamps;
            LinePlot totalPlot = new LinePlot();
            totalPlot.DataSource = cpuTotal;
            totalPlot.Color = Color.Orange;
            totalPlot.Label = "CPU.Total";
            totalPlot.AbscissaData = timeStamps;
            plotSurface2D.Clear();
            Legend legend = new Legend();
            // The legend sits inside the top-right corner, moved 10 pixels left and 10 down so it
            // does not touch the frame.
            legend.AttachTo(PlotSurface2D.XAxisPosition.Top, PlotSurface2D.YAxisPosition.Right);
            legend.HorizontalEdgePlacement = Legend.Placement.Inside;
            legend.VerticalEdgePlacement = Legend.Placement.Inside;
            legend.XOffset = -10;
            legend.YOffset = 10;
            plotSurface2D.Legend = legend;
            plotSurface2D.LegendZOrder = 10;
            // The grid is attached to the same bottom and left axes as the line plots, so its
            // lines match their ticks.
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);
            plotSurface2D.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            plotSurface2D.Add(systemPlot);
            plotSurface2D.Add(userPlot);
            plotSurface2D.Add(onedPlot);
            plotSurface2D.Add(totalPlot);
            plotSurface2D.Title = "CPU data for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "CPU";
            // The escaped percent sign is literal text, so values are shown as already being
            // percentages and are not multiplied by 100. A value of 7 prints as "07%", and 50
            // prints as "50%".
            plotSurface2D.YAxis1.NumberFormat = "{0:00\\%}";
            systemPlot.AbscissaData = timeStamps;
            plotSurface2D.XAxis1.AutoScaleText = true;
            plotSurface2D.XAxis1.Label = "Timestamp";
            plotSurface2D.XAxis1.NumberFormat = m_dateFormat;
            // Tick labels are rotated and flipped so long timestamps fit under the axis. The
            // absolute offset of 40 keeps the axis label clear of them.
            plotSurface2D.XAxis1.TicksLabelAngle = 135f;
            plotSurface2D.XAxis1.TickTextNextToAxis = true;
            plotSurface2D.XAxis1.FlipTicksLabel = true;
            plotSurface2D.XAxis1.LabelOffset = 40f;
            plotSurface2D.XAxis1.LabelOffsetAbsolute = true;
            plotSurface2D.SmoothingMode = SmoothingMode.AntiAlias;
            plotSurface2D.Refresh();
            return plotSurface2D.Bitmap;
        }

        /// <summary>
        /// Works like UpdateCPUData for the memory columns and plots three series in megabytes. It
        /// first looks up the device's hardware limits through GetSettings.
        /// </summary>
        public Bitmap UpdateMEMData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            // A null result means the limit lookup failed. The title then falls back to text
            // without the RAM total.
            HWLimits settings = GetSettings(serialNumber);
            if (settings != null)
            {
                string[] titleParts = new string[5] { "DEVICE: ", m_serialNumber, "   TOTAL RAM: ", null, null };
                titleParts[3] = settings.mem.ToString();
                titleParts[4] = "MB";
                TitleText = string.Concat(titleParts);
            }
            else
            {
                TitleText = "DEVICE: " + m_serialNumber + "   memory data ";
            }
            // The settings lookup runs before the rows are cleared and uses its own reader, so it
            // does not touch m_dataTable.
            m_dataTable.Rows.Clear();
            DateTimeOffset startTime = new DateTimeOffset(m_startTime);
            DateTimeOffset endTime = new DateTimeOffset(m_endTime);
            plotSurface2D.Clear();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                // Uses the same half-open interval and parameter binding as the CPU query, with
                // the memory columns in its place.
                m_sqlCommand = new SqlCommand("SELECT mem_media, mem_oned,mem_free,log_time from status WHERE serial=@serial AND log_time > @log_time AND log_time <= @end_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);
                m_sqlCommand.Parameters.AddWithValue("@end_time", endTime);
                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(m_sqlCommand))
                {
                    sqlDataAdapter.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D.Title = "Not sufficient MEMORY data for  " + m_startTime.ToString() + " - " + m_endTime.ToString() + ".\nPlease try a longer interval!";
                    plotSurface2D.Refresh();
                    return null;
                }
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(m_mainForm, ex.Message, "DataBase error error!", 12000);
                plotSurface2D.Refresh();
                return null;
            }
            int count = m_dataTable.Rows.Count;
            double[] memMedia = new double[count];
            double[] memOned = new double[count];
            double[] memFree = new double[count];
            DateTime[] timeStamps = new DateTime[count];
            int rowIndex = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                // Each memory column must be a SQL float for these casts to succeed.
                memMedia[rowIndex] = (double)row["mem_media"];
                memOned[rowIndex] = (double)row["mem_oned"];
                memFree[rowIndex] = (double)row["mem_free"];
                DateTimeOffset logTime = (DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = logTime.ToLocalTime().DateTime;
                rowIndex++;
            }
            LinePlot mediaPlot = new LinePlot();
            mediaPlot.DataSource = memMedia;
            mediaPlot.Color = Color.Red;
            mediaPlot.Label = "MEM.Media";
            mediaPlot.AbscissaData = timeStamps;
            LinePlot onedPlot = new LinePlot();
            onedPlot.DataSource = memOned;
            onedPlot.Color = Color.Green;
            onedPlot.Label = "MEM.OneD";
            onedPlot.AbscissaData = timeStamps;
            LinePlot freePlot = new LinePlot();
            freePlot.DataSource = memFree;
            freePlot.Color = Color.Blue;
            freePlot.Label = "MEM.Free";
            freePlot.AbscissaData = timeStamps;
            plotSurface2D.Clear();
            Legend legend = new Legend();
            legend.AttachTo(PlotSurface2D.XAxisPosition.Top, PlotSurface2D.YAxisPosition.Right);
            legend.HorizontalEdgePlacement = Legend.Placement.Inside;
            legend.VerticalEdgePlacement = Legend.Placement.Inside;
            legend.XOffset = -10;
            legend.YOffset = 10;
            plotSurface2D.Legend = legend;
            plotSurface2D.LegendZOrder = 10;
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);
            plotSurface2D.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            plotSurface2D.Add(mediaPlot);
            plotSurface2D.Add(onedPlot);
            plotSurface2D.Add(freePlot);
            plotSurface2D.Title = "MEMORY data usage for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "[MByte]";
            // Displays at least two integer digits: 5 shows as "05" and 1234 as "1234".
            plotSurface2D.YAxis1.NumberFormat = "{0:#00}";
            plotSurface2D.XAxis1.AutoScaleText = true;
            plotSurface2D.XAxis1.Label = "Timestamp";
            plotSurface2D.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D.XAxis1.TicksLabelAngle = 135f;
            plotSurface2D.XAxis1.TickTextNextToAxis = true;
            plotSurface2D.XAxis1.FlipTicksLabel = true;
            // This axis label is offset 60 instead of the CPU chart's 40.
            plotSurface2D.XAxis1.LabelOffset = 60f;
            plotSurface2D.XAxis1.LabelOffsetAbsolute = true;
            plotSurface2D.SmoothingMode = SmoothingMode.AntiAlias;
            plotSurface2D.Refresh();
            return plotSurface2D.Bitmap;
        }

        /// <summary>
        /// Plots a single free-storage series in megabytes. It has no legend, and its flow is the
        /// same as the memory chart's.
        /// </summary>
        public Bitmap UpdateHDData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            // When the lookup succeeds, the title uses the storage total, read from the settings
            // table's storage column into hd.
            HWLimits settings = GetSettings(serialNumber);
            if (settings != null)
            {
                string[] titleParts = new string[5] { "DEVICE: ", m_serialNumber, "   TOTAL STORAGE: ", null, null };
                titleParts[3] = settings.hd.ToString();
                titleParts[4] = "MB";
                TitleText = string.Concat(titleParts);
            }
            else
            {
                TitleText = "DEVICE: " + m_serialNumber + "   storage data ";
            }
            m_dataTable.Rows.Clear();
            DateTimeOffset startTime = new DateTimeOffset(m_startTime);
            DateTimeOffset endTime = new DateTimeOffset(m_endTime);
            plotSurface2D.Clear();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                m_sqlCommand = new SqlCommand("SELECT hd_free,log_time from status WHERE serial=@serial AND log_time > @log_time AND log_time <= @end_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);
                m_sqlCommand.Parameters.AddWithValue("@end_time", endTime);
                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(m_sqlCommand))
                {
                    sqlDataAdapter.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D.Title = "Not sufficient STORAGE data for  " + m_startTime.ToString() + " - " + m_endTime.ToString() + ".\nPlease try a longer interval!";
                    plotSurface2D.Refresh();
                    return null;
                }
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(m_mainForm, ex.Message, "DataBase error error!", 12000);
                plotSurface2D.Refresh();
                return null;
            }
            // The array sizes come from the row count, which is at least m_minimumDataPoints once
            // the check above has passed.
            double[] hdFree = new double[m_dataTable.Rows.Count];
            DateTime[] timeStamps = new DateTime[m_dataTable.Rows.Count];
            int rowIndex = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                hdFree[rowIndex] = (double)row["hd_free"];
                DateTimeOffset logTime = (DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = logTime.ToLocalTime().DateTime;
                rowIndex++;
            }
            // With only one series, no label or legend is set.
            LinePlot linePlot = new LinePlot();
            linePlot.DataSource = hdFree;
            linePlot.Color = Color.Red;
            linePlot.AbscissaData = timeStamps;
            plotSurface2D.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);
            plotSurface2D.Add(linePlot);
            plotSurface2D.Title = "FREE STORAGE data for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "[MByte]";
            // Shows at least two integer digits, the same as the memory chart.
            plotSurface2D.YAxis1.NumberFormat = "{0:##00}";
            plotSurface2D.XAxis1.AutoScaleText = true;
            plotSurface2D.XAxis1.Label = "Timestamp";
            plotSurface2D.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D.XAxis1.TicksLabelAngle = 135f;
            plotSurface2D.XAxis1.TickTextNextToAxis = true;
            plotSurface2D.XAxis1.FlipTicksLabel = true;
            plotSurface2D.XAxis1.LabelOffset = 60f;
            plotSurface2D.XAxis1.LabelOffsetAbsolute = true;
            plotSurface2D.SmoothingMode = SmoothingMode.AntiAlias;
            plotSurface2D.Refresh();
            return plotSurface2D.Bitmap;
        }

        /// <summary>
        /// Turns each status row into a 0/1 error flag over time and returns the chart, or null
        /// under the same failure and row-count rules as the other charts.
        /// </summary>
        public Bitmap UpdateERRData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            // There is no space after "for", so the timestamp follows it directly.
            TitleText = "DEVICE: " + m_serialNumber + "   --   ERROR DATA for" + m_startTime.ToString() + " - " + m_endTime.ToString();
            m_dataTable.Rows.Clear();
            DateTimeOffset startTime = new DateTimeOffset(m_startTime);
            DateTimeOffset endTime = new DateTimeOffset(m_endTime);
            plotSurface2D.Clear();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                m_sqlCommand = new SqlCommand("SELECT last_error,log_time from status WHERE serial=@serial AND log_time > @log_time AND log_time <= @end_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", startTime);
                m_sqlCommand.Parameters.AddWithValue("@end_time", endTime);
                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(m_sqlCommand))
                {
                    sqlDataAdapter.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D.Title = "Not sufficient ERROR data for" + m_startTime.ToString() + " - " + m_endTime.ToString() + ".\nPlease try a longer interval!";
                    plotSurface2D.Refresh();
                    return null;
                }
            }
            catch (Exception ex)
            {
                AutoClosingMessageBox.Show(m_mainForm, ex.Message, "DataBase error error!", 12000);
                plotSurface2D.Refresh();
                return null;
            }
            double[] errorFlags = new double[m_dataTable.Rows.Count];
            DateTime[] timeStamps = new DateTime[m_dataTable.Rows.Count];
            int rowIndex = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                // Any non-empty last_error text gives 1 and an empty string gives 0. A NULL cell
                // cannot be cast to string and throws here, outside the try block.
                errorFlags[rowIndex] = Convert.ToDouble((((string)row["last_error"]).Length > 0) ? 1 : 0);
                DateTimeOffset logTime = (DateTimeOffset)row["log_time"];
                timeStamps[rowIndex] = logTime.ToLocalTime().DateTime;
                rowIndex++;
            }
            LinePlot linePlot = new LinePlot();
            linePlot.DataSource = errorFlags;
            linePlot.Color = Color.Red;
            linePlot.AbscissaData = timeStamps;
            plotSurface2D.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);
            plotSurface2D.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            plotSurface2D.Add(linePlot);
            plotSurface2D.Title = "ERROR data for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "ERROR on";
            // The top of the y axis is fixed at 1.0, so the flags span the whole plot height.
            plotSurface2D.YAxis1.WorldMax = 1.0;
            plotSurface2D.XAxis1.AutoScaleText = true;
            plotSurface2D.XAxis1.Label = "Timestamp";
            plotSurface2D.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D.XAxis1.TicksLabelAngle = 135f;
            plotSurface2D.XAxis1.TickTextNextToAxis = true;
            plotSurface2D.XAxis1.FlipTicksLabel = true;
            plotSurface2D.XAxis1.LabelOffset = 60f;
            plotSurface2D.XAxis1.LabelOffsetAbsolute = true;
            plotSurface2D.SmoothingMode = SmoothingMode.AntiAlias;
            plotSurface2D.Refresh();
            return plotSurface2D.Bitmap;
        }

        /// <summary>
        /// Returns the hardware limits for the serial's hardware type, using the cache when it can.
        /// A successful lookup is cached even when it found no rows. A failure returns null and is
        /// not cached, so the next call tries again.
        /// </summary>
        public HWLimits GetSettings(string serial)
        {
            // A cached entry is returned without touching the database, even if that entry holds
            // only default values.
            if (m_settings.ContainsKey(serial))
            {
                return m_settings[serial];
            }
            SqlDataReader sqlDataReader = null;
            HWLimits limits = new HWLimits();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                // The subquery maps the serial to its hardware type. If devices holds more than
                // one row for the serial, SQL Server raises an error, which the catch block logs
                // before returning null.
                SqlCommand sqlCommand = new SqlCommand("SELECT * FROM  settings WHERE hw_type = (select hw_type from devices where serial=@serial)", m_dbConnection);
                sqlCommand.Parameters.AddWithValue("@serial", serial);
                sqlDataReader = sqlCommand.ExecuteReader();
                // If several settings rows match, each one overwrites the fields and the last row
                // read wins. If none match, limits keeps its default field values.
                while (sqlDataReader.Read())
                {
                    limits.hw_type = (string)sqlDataReader["hw_type"];
                    limits.mem = (int)sqlDataReader["mem"];
                    limits.hd = (int)sqlDataReader["storage"];
                }
            }
            catch (Exception ex)
            {
                // Cast failures also land here, for example when mem or storage is not an int
                // column.
                Logger.Instance.LogError("Exception gettin HWLimits: " + ex.Message);
                return null;
            }
            finally
            {
                sqlDataReader?.Close();
            }
            // Only reached without an exception, so only successful lookups are stored.
            m_settings[serial] = limits;
            return limits;
        }
    }
}
