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
        private SqlConnection m_dbConnection;

        private SqlCommand m_sqlCommand;
        private FormMain m_mainForm;
        private string m_serialNumber;

        private Dictionary<string, HWLimits> m_settings = new Dictionary<string, HWLimits>();

        private List<string> m_dataTypes;

        private string m_dateFormat;

        private string TitleText;

        private DataTable m_dataTable = new DataTable();

        private Font TitleFont = new Font("Lato", 12f, FontStyle.Bold);

        private Font AxisFont = new Font("Lato", 10f);

        private Font TickFont = new Font("Lato", 8f);

        private Bitmap m_bitmapCPU;

        private Bitmap m_bitmapMEM;

        private Bitmap m_bitmapHDD;

        private Bitmap m_bitmapERR;

        private int m_plotHeight = 480;

        private int m_plotWidth = 640;

        private DateTime m_startTime;

        private DateTime m_endTime;

        private PdfDocument m_pdfDoc;

        public int m_minimumDataPoints = 10;

        private string m_typeString;

        public ReportProducer(FormMain mainForm, DateTime startTime, DateTime endTime, List<string> dataTypes, string serialNumber)
        {
            m_startTime = startTime;
            m_endTime = endTime;
            m_mainForm = mainForm;
            m_dbConnection = m_mainForm.m_connection;
            m_dataTypes = dataTypes;
            m_serialNumber = serialNumber;
            m_typeString = string.Join(".", dataTypes);
        }

        private string CreateFolderIfNotExists(string folderPath)
        {
            if (Directory.Exists(folderPath))
            {
                return folderPath;
            }
            Directory.CreateDirectory(folderPath);
            return folderPath;
        }

        private float AddHeader(PdfPageBase page)
        {
            float width = page.Canvas.ClientSize.Width;
            float num = 0f;
            PdfImage pdfImage = PdfImage.FromImage(Resources._1droida);
            page.Canvas.DrawImage(pdfImage, new PointF(40f, 0f));
            num += 20f;
            PdfBrush brush = new PdfSolidBrush(Color.Black);
            PdfTrueTypeFont font = new PdfTrueTypeFont(new Font("Arial", 18f, FontStyle.Bold));
            PdfStringFormat format = new PdfStringFormat(PdfTextAlignment.Center)
            {
                CharacterSpacing = 1f
            };
            string text = " -- braneRix Report --";
            page.Canvas.DrawString(text, font, brush, width / 2f, num, format);
            SizeF sizeF = font.MeasureString(text, format);
            num += sizeF.Height + 6f;
            return num;
        }

        public string CreateReport()
        {
            m_pdfDoc = new PdfDocument();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string folderIfNotExists = CreateFolderIfNotExists(Path.Combine(folderPath, "braneRixReports"));
            if (folderIfNotExists == null)
            {
                return null;
            }
            int num = 0;
            PdfPageBase pdfPageBase = null;
            foreach (string dataType in m_dataTypes)
            {
                float num2 = 0f;
                num++;
                if (num % 2 != 0)
                {
                    pdfPageBase = m_pdfDoc.Pages.Add();
                }
                if (dataType == "CPU")
                {
                    m_bitmapCPU = UpdateCPUData(m_serialNumber);
                    if (m_bitmapCPU != null)
                    {
                        PdfImage pdfImage = PdfImage.FromImage(m_bitmapCPU);
                        num2 = ((num % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage.Height - 60f));
                        float num3 = (float)pdfImage.Width * 0.75f;
                        float num4 = (float)pdfImage.Height * 0.7f;
                        float x = (pdfPageBase.Canvas.ClientSize.Width - num3) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage, x, num2, num3, num4);
                    }
                }
                else if (dataType == "Memory")
                {
                    m_bitmapMEM = UpdateMEMData(m_serialNumber);
                    if (m_bitmapMEM != null)
                    {
                        PdfImage pdfImage2 = PdfImage.FromImage(m_bitmapMEM);
                        num2 = ((num % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage2.Height - 60f));
                        float num5 = (float)pdfImage2.Width * 0.75f;
                        float num6 = (float)pdfImage2.Height * 0.7f;
                        float x2 = (pdfPageBase.Canvas.ClientSize.Width - num5) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage2, x2, num2, num5, num6);
                    }
                }
                else if (dataType == "Storage")
                {
                    m_bitmapHDD = UpdateHDData(m_serialNumber);
                    if (m_bitmapHDD != null)
                    {
                        PdfImage pdfImage3 = PdfImage.FromImage(m_bitmapHDD);
                        num2 = ((num % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage3.Height - 60f));
                        float num7 = (float)pdfImage3.Width * 0.75f;
                        float num8 = (float)pdfImage3.Height * 0.7f;
                        float x3 = (pdfPageBase.Canvas.ClientSize.Width - num7) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage3, x3, num2, num7, num8);
                    }
                }
                else if (dataType == "Errors")
                {
                    m_bitmapERR = UpdateERRData(m_serialNumber);
                    if (m_bitmapERR != null)
                    {
                        PdfImage pdfImage4 = PdfImage.FromImage(m_bitmapERR);
                        num2 = ((num % 2 != 0) ? AddHeader(pdfPageBase) : ((float)pdfImage4.Height - 60f));
                        float num9 = (float)pdfImage4.Width * 0.75f;
                        float num10 = (float)pdfImage4.Height * 0.7f;
                        float x4 = (pdfPageBase.Canvas.ClientSize.Width - num9) / 2f;
                        pdfPageBase.Canvas.DrawImage(pdfImage4, x4, num2, num9, num10);
                    }
                }
            }
            string text = Path.Combine(folderIfNotExists, m_typeString);
            text += ".pdf";
            m_pdfDoc.SaveToFile(text);
            m_pdfDoc.Close();
            return text;
        }

        public Bitmap UpdateCPUData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            m_dataTable.Rows.Clear();
            TitleText = "DEVICE: " + m_serialNumber + "   --   CPU DATA for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            DateTimeOffset dateTimeOffset = new DateTimeOffset(m_startTime);
            DateTimeOffset endTime = new DateTimeOffset(m_endTime);
            plotSurface2D.Clear();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                m_sqlCommand = new SqlCommand("SELECT cpu_oned, cpu_user, cpu_sys,log_time from status WHERE serial=@serial AND log_time > @log_time AND log_time <= @end_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", dateTimeOffset);
                m_sqlCommand.Parameters.AddWithValue("@end_time", endTime);
                using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(m_sqlCommand))
                {
                    sqlDataAdapter.Fill(m_dataTable);
                }
                if (m_dataTable.Rows.Count < m_minimumDataPoints)
                {
                    plotSurface2D.Title = "Not sufficient CPU data for  " + m_startTime.ToString() + " - " + m_endTime.ToString() + ".\nPlease try a longer interval!";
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
            double[] array = new double[count];
            double[] array2 = new double[count];
            double[] array3 = new double[count];
            double[] array4 = new double[count];
            DateTime[] array5 = new DateTime[count];
            int num = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                double num2 = (double)row["cpu_sys"];
                array[num] = num2;
                double num3 = (double)row["cpu_user"];
                array2[num] = num3;
                double num4 = (double)row["cpu_oned"];
                array3[num] = num4;
                double num5 = num4 + num3 + num2;
                array4[num] = num5;
                DateTimeOffset dateTimeOffset2 = (DateTimeOffset)row["log_time"];
                array5[num] = dateTimeOffset2.ToLocalTime().DateTime;
                num++;
            }
            LinePlot linePlot = new LinePlot();
            linePlot.DataSource = array;
            linePlot.Color = Color.Red;
            LinePlot linePlot2 = linePlot;
            linePlot2.Label = "CPUSystem";
            linePlot2.AbscissaData = array5;
            linePlot = new LinePlot();
            linePlot.DataSource = array2;
            linePlot.Color = Color.Green;
            LinePlot linePlot3 = linePlot;
            linePlot3.Label = "CPU.User";
            linePlot3.AbscissaData = array5;
            linePlot = new LinePlot();
            linePlot.DataSource = array3;
            linePlot.Color = Color.Blue;
            LinePlot linePlot4 = linePlot;
            linePlot4.Label = "CPU.OneD";
            linePlot4.AbscissaData = array5;
            linePlot = new LinePlot();
            linePlot.DataSource = array4;
            linePlot.Color = Color.Orange;
            LinePlot linePlot5 = linePlot;
            linePlot5.Label = "CPU.Total";
            linePlot5.AbscissaData = array5;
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
            plotSurface2D.Add(linePlot2);
            plotSurface2D.Add(linePlot3);
            plotSurface2D.Add(linePlot4);
            plotSurface2D.Add(linePlot5);
            plotSurface2D.Title = "CPU data for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "CPU";
            plotSurface2D.YAxis1.NumberFormat = "{0:00\\%}";
            linePlot2.AbscissaData = array5;
            plotSurface2D.XAxis1.AutoScaleText = true;
            plotSurface2D.XAxis1.Label = "Timestamp";
            plotSurface2D.XAxis1.NumberFormat = m_dateFormat;
            plotSurface2D.XAxis1.TicksLabelAngle = 135f;
            plotSurface2D.XAxis1.TickTextNextToAxis = true;
            plotSurface2D.XAxis1.FlipTicksLabel = true;
            plotSurface2D.XAxis1.LabelOffset = 40f;
            plotSurface2D.XAxis1.LabelOffsetAbsolute = true;
            plotSurface2D.SmoothingMode = SmoothingMode.AntiAlias;
            plotSurface2D.Refresh();
            return plotSurface2D.Bitmap;
        }

        public Bitmap UpdateMEMData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            HWLimits settings = GetSettings(serialNumber);
            if (settings != null)
            {
                ReportProducer reportProducer = this;
                string[] obj = new string[5] { "DEVICE: ", m_serialNumber, "   TOTAL RAM: ", null, null };
                int num = settings.mem;
                obj[3] = num.ToString();
                obj[4] = "MB";
                reportProducer.TitleText = string.Concat(obj);
            }
            else
            {
                TitleText = "DEVICE: " + m_serialNumber + "   memory data ";
            }
            m_dataTable.Rows.Clear();
            DateTimeOffset dateTimeOffset = new DateTimeOffset(m_startTime);
            DateTimeOffset endTime = new DateTimeOffset(m_endTime);
            plotSurface2D.Clear();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                m_sqlCommand = new SqlCommand("SELECT mem_media, mem_oned,mem_free,log_time from status WHERE serial=@serial AND log_time > @log_time AND log_time <= @end_time", m_dbConnection);
                m_sqlCommand.Parameters.AddWithValue("@serial", m_serialNumber);
                m_sqlCommand.Parameters.AddWithValue("@log_time", dateTimeOffset);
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
            double[] array = new double[count];
            double[] array2 = new double[count];
            double[] array3 = new double[count];
            DateTime[] array4 = new DateTime[count];
            int num2 = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                array[num2] = (double)row["mem_media"];
                array2[num2] = (double)row["mem_oned"];
                array3[num2] = (double)row["mem_free"];
                DateTimeOffset dateTimeOffset2 = (DateTimeOffset)row["log_time"];
                array4[num2] = dateTimeOffset2.ToLocalTime().DateTime;
                num2++;
            }
            LinePlot linePlot = new LinePlot();
            linePlot.DataSource = array;
            linePlot.Color = Color.Red;
            LinePlot linePlot2 = linePlot;
            linePlot2.Label = "MEM.Media";
            linePlot2.AbscissaData = array4;
            linePlot = new LinePlot();
            linePlot.DataSource = array2;
            linePlot.Color = Color.Green;
            LinePlot linePlot3 = linePlot;
            linePlot3.Label = "MEM.OneD";
            linePlot3.AbscissaData = array4;
            linePlot = new LinePlot();
            linePlot.DataSource = array3;
            linePlot.Color = Color.Blue;
            LinePlot linePlot4 = linePlot;
            linePlot4.Label = "MEM.Free";
            linePlot4.AbscissaData = array4;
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
            plotSurface2D.Add(linePlot2);
            plotSurface2D.Add(linePlot3);
            plotSurface2D.Add(linePlot4);
            plotSurface2D.Title = "MEMORY data usage for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "[MByte]";
            plotSurface2D.YAxis1.NumberFormat = "{0:#00}";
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

        public Bitmap UpdateHDData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            HWLimits settings = GetSettings(serialNumber);
            if (settings != null)
            {
                ReportProducer reportProducer = this;
                string[] obj = new string[5] { "DEVICE: ", m_serialNumber, "   TOTAL STORAGE: ", null, null };
                int hd = settings.hd;
                obj[3] = hd.ToString();
                obj[4] = "MB";
                reportProducer.TitleText = string.Concat(obj);
            }
            else
            {
                TitleText = "DEVICE: " + m_serialNumber + "   storage data ";
            }
            m_dataTable.Rows.Clear();
            DateTimeOffset dateTimeOffset = new DateTimeOffset(m_startTime);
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
                m_sqlCommand.Parameters.AddWithValue("@log_time", dateTimeOffset);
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
            double[] array = new double[m_dataTable.Rows.Count];
            DateTime[] array2 = new DateTime[m_dataTable.Rows.Count];
            int num = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                array[num] = (double)row["hd_free"];
                DateTimeOffset dateTimeOffset2 = (DateTimeOffset)row["log_time"];
                array2[num] = dateTimeOffset2.ToLocalTime().DateTime;
                num++;
            }
            LinePlot linePlot = new LinePlot();
            linePlot.DataSource = array;
            linePlot.Color = Color.Red;
            LinePlot linePlot2 = linePlot;
            linePlot2.AbscissaData = array2;
            plotSurface2D.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);
            plotSurface2D.Add(linePlot2);
            plotSurface2D.Title = "FREE STORAGE data for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "[MByte]";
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

        public Bitmap UpdateERRData(string serialNumber)
        {
            NPlot.Bitmap.PlotSurface2D plotSurface2D = new NPlot.Bitmap.PlotSurface2D(m_plotWidth, m_plotHeight);
            plotSurface2D.BackColor = Color.GhostWhite;
            m_serialNumber = serialNumber;
            TitleText = "DEVICE: " + m_serialNumber + "   --   ERROR DATA for" + m_startTime.ToString() + " - " + m_endTime.ToString();
            m_dataTable.Rows.Clear();
            DateTimeOffset dateTimeOffset = new DateTimeOffset(m_startTime);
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
                m_sqlCommand.Parameters.AddWithValue("@log_time", dateTimeOffset);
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
            double[] array = new double[m_dataTable.Rows.Count];
            DateTime[] array2 = new DateTime[m_dataTable.Rows.Count];
            int num = 0;
            foreach (DataRow row in m_dataTable.Rows)
            {
                array[num] = Convert.ToDouble((((string)row["last_error"]).Length > 0) ? 1 : 0);
                DateTimeOffset dateTimeOffset2 = (DateTimeOffset)row["log_time"];
                array2[num] = dateTimeOffset2.ToLocalTime().DateTime;
                num++;
            }
            LinePlot linePlot = new LinePlot();
            linePlot.DataSource = array;
            linePlot.Color = Color.Red;
            LinePlot linePlot2 = linePlot;
            linePlot2.AbscissaData = array2;
            plotSurface2D.Clear();
            Grid grid = new Grid();
            grid.MajorGridPen = new Pen(Color.Gainsboro);
            plotSurface2D.Add(grid, PlotSurface2D.XAxisPosition.Bottom, PlotSurface2D.YAxisPosition.Left);
            plotSurface2D.Add(linePlot2);
            plotSurface2D.Title = "ERROR data for " + m_startTime.ToString() + " - " + m_endTime.ToString();
            plotSurface2D.YAxis1.Label = "ERROR on";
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

        public HWLimits GetSettings(string serial)
        {
            if (m_settings.ContainsKey(serial))
            {
                return m_settings[serial];
            }
            SqlDataReader sqlDataReader = null;
            HWLimits hWLimits = new HWLimits();
            try
            {
                if (m_dbConnection.State != ConnectionState.Open)
                {
                    m_dbConnection.Open();
                }
                SqlCommand sqlCommand = new SqlCommand("SELECT * FROM  settings WHERE hw_type = (select hw_type from devices where serial=@serial)", m_dbConnection);
                sqlCommand.Parameters.AddWithValue("@serial", serial);
                sqlDataReader = sqlCommand.ExecuteReader();
                while (sqlDataReader.Read())
                {
                    hWLimits.hw_type = (string)sqlDataReader["hw_type"];
                    hWLimits.mem = (int)sqlDataReader["mem"];
                    hWLimits.hd = (int)sqlDataReader["storage"];
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.LogError("Exception gettin HWLimits: " + ex.Message);
                return null;
            }
            finally
            {
                sqlDataReader?.Close();
            }
            m_settings[serial] = hWLimits;
            return hWLimits;
        }
    }
}
