/*
 * Plots this PC's network throughput as a scrolling graph. Start finds the adapter, records a
 * baseline byte count and starts the timer. On each tick, sample turns the byte change since the
 * previous tick into KB/s, appends it, trims the list to what fits across the width and repaints.
 * OnPaint then scales the kept values to the height. Nothing is sampled before Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using LibUtils;

namespace LibBandwidth
{
    /// <summary>
    /// A running graph of this PC's network traffic: KB/s received and sent on the network card that holds its
    /// address (loopback when it has none), read from the card's byte counters every IntervalMs, newest at the right.
    /// </summary>
    public class GraphControl : Control
    {
        public enum PlotType { Dots, Lines }

        public Color DotColor { get; set; } = Color.Green;
        public int DotSize { get; set; } = 1;
        public int IntervalMs { get; set; } = 1000;
        public int MaxKb { get; set; } = 100;
        public PlotType MPlotType { get; set; } = PlotType.Lines;
        public float PointSpacing { get; set; } = 2F;

        private readonly Timer m_timer = new Timer();
        private readonly List<float> m_kbPerSecond = new List<float>();
        /// <summary>
        /// Null when no adapter carries the address; bytes then returns 0 and every sample is 0
        /// KB/s.
        /// </summary>
        private NetworkInterface m_card;
        private long m_lastBytes;
        private DateTime m_lastTime;

        public GraphControl()
        {
            DoubleBuffered = true;
            m_timer.Tick += (s, e) => sample();
        }

        public void Start()
        {
            string address = ProcUtil.LocalIPAddress().ToString();
            m_card = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(
                ni => ni.GetIPProperties().UnicastAddresses.Any(u => u.Address.ToString() == address));
            // Baseline reading, so the first sample covers one interval instead of every byte
            // counted before Start.
            m_lastBytes = bytes();
            m_lastTime = DateTime.Now;
            // IntervalMs is read only here; a later change takes effect at the next Start.
            m_timer.Interval = IntervalMs;
            m_timer.Start();
        }

        private long bytes()
        {
            if (m_card == null) { return 0; }
            IPv4InterfaceStatistics statistics = m_card.GetIPv4Statistics();
            return statistics.BytesReceived + statistics.BytesSent;
        }

        private void sample()
        {
            long now = bytes();
            // Clamped to 1 ms so the division never divides by zero. Example: 512000 bytes in 1 s
            // gives 500 KB/s.
            double seconds = Math.Max((DateTime.Now - m_lastTime).TotalSeconds, 0.001);
            m_kbPerSecond.Add((float)((now - m_lastBytes) / 1024.0 / seconds));
            m_lastBytes = now;
            m_lastTime = DateTime.Now;
            // Width 200, spacing 2: keep 101 values, enough to reach the left edge.
            int keep = (int)(Width / PointSpacing) + 1;
            if (m_kbPerSecond.Count > keep) { m_kbPerSecond.RemoveRange(0, m_kbPerSecond.Count - keep); }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_kbPerSecond.Count == 0) { return; }
            // The scale never goes below MaxKb, so light traffic stays low; a spike above it
            // rescales every point.
            float top = Math.Max(MaxKb, m_kbPerSecond.Max());
            PointF[] points = new PointF[m_kbPerSecond.Count];
            for (int i = 0; i < points.Length; i++)
            {
                float x = Width - 1 - (points.Length - 1 - i) * PointSpacing;
                // Height 100, value 50, top 100: y = 99 - 0.5 * 98 = 50; zero sits on the bottom
                // row.
                float y = Height - 1 - m_kbPerSecond[i] / top * (Height - 2);
                points[i] = new PointF(x, y);
            }
            using (Pen pen = new Pen(DotColor, DotSize))
            using (Brush brush = new SolidBrush(DotColor))
            {
                // DrawLines needs two points, so a single sample is drawn as a dot.
                if (MPlotType == PlotType.Lines && points.Length > 1) { e.Graphics.DrawLines(pen, points); }
                else { foreach (PointF p in points) { e.Graphics.FillRectangle(brush, p.X, p.Y - DotSize, DotSize, DotSize); } }
                e.Graphics.DrawString(m_kbPerSecond.Last().ToString("0.0") + " KB/s", Font, brush, 2, 2);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { m_timer.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
