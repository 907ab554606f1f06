// Stand-in for NPlot 0.9.10 (the .NET charting library, not served): line plots of value series over
// date/time (or plain number) abscissae, with grid, axes, title and legend, drawn with System.Drawing
// on a WinForms control (NPlot.Windows.PlotSurface2D) or on a bitmap (NPlot.Bitmap.PlotSurface2D).
// Only the members the suite calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace NPlot
{
    /// <summary>Something a plot surface draws.</summary>
    public interface IDrawable
    {
        void Draw(Graphics g, PlotSurface2D.Transform t);
    }

    public class LinePlot : IDrawable
    {
        public object DataSource { get; set; }
        public object AbscissaData { get; set; }
        public Color Color { get; set; } = Color.Black;
        public string Label { get; set; } = "";

        internal double[] Ordinates
        {
            // Only a double[] is read as data in this stub; any other DataSource NPlot accepts,
            // such as a list, an int array or a DataTable, plots nothing here.
            get { return DataSource as double[] ?? new double[0]; }
        }

        /// <summary>The abscissae as numbers: DateTime ticks, given numbers, or the indices.</summary>
        internal double[] Abscissae
        {
            get
            {
                double[] y = Ordinates;
                var x = new double[y.Length];
                for (int i = 0; i < x.Length; i++)
                {
                    if (AbscissaData is DateTime[] dates && i < dates.Length)
                        x[i] = dates[i].Ticks;
                    else if (AbscissaData is double[] numbers && i < numbers.Length)
                        x[i] = numbers[i];
                    else
                        x[i] = i;
                }
                return x;
            }
        }

        internal bool IsDateTime => AbscissaData is DateTime[];

        public void Draw(Graphics g, PlotSurface2D.Transform t)
        {
            double[] x = Abscissae, y = Ordinates;
            if (y.Length < 2)
                return;
            var points = new PointF[y.Length];
            for (int i = 0; i < y.Length; i++)
                points[i] = t.ToPixel(x[i], y[i]);
            using (var pen = new Pen(Color, 1.5f))
                g.DrawLines(pen, points);
        }
    }

    public class Grid : IDrawable
    {
        public Pen MajorGridPen { get; set; } = new Pen(Color.LightGray);

        public void Draw(Graphics g, PlotSurface2D.Transform t)
        {
            foreach (double x in t.XAxis.Ticks())
                g.DrawLine(MajorGridPen, t.ToPixel(x, t.YAxis.Min).X, t.Area.Top, t.ToPixel(x, t.YAxis.Min).X, t.Area.Bottom);
            foreach (double y in t.YAxis.Ticks())
                g.DrawLine(MajorGridPen, t.Area.Left, t.ToPixel(t.XAxis.Min, y).Y, t.Area.Right, t.ToPixel(t.XAxis.Min, y).Y);
        }
    }

    public class Legend
    {
        public enum Placement { Inside, Outside }

        public Placement HorizontalEdgePlacement { get; set; } = Placement.Outside;
        public Placement VerticalEdgePlacement { get; set; } = Placement.Inside;
        public int XOffset { get; set; }
        public int YOffset { get; set; }
        internal PlotSurface2D.XAxisPosition XAttach = PlotSurface2D.XAxisPosition.Top;
        internal PlotSurface2D.YAxisPosition YAttach = PlotSurface2D.YAxisPosition.Right;

        public void AttachTo(PlotSurface2D.XAxisPosition xAxisPosition, PlotSurface2D.YAxisPosition yAxisPosition)
        {
            XAttach = xAxisPosition;
            YAttach = yAxisPosition;
        }

        internal void Draw(Graphics g, RectangleF area, List<LinePlot> plots, Font font)
        {
            var labelled = plots.FindAll(p => !string.IsNullOrEmpty(p.Label));
            if (labelled.Count == 0)
                return;
            float width = 0;
            foreach (LinePlot p in labelled)
                width = Math.Max(width, g.MeasureString(p.Label, font).Width);
            float row = font.GetHeight(g) + 2;
            var box = new RectangleF(0, 0, width + 34, row * labelled.Count + 6);
            box.X = YAttach == PlotSurface2D.YAxisPosition.Right
                ? (HorizontalEdgePlacement == Placement.Inside ? area.Right - box.Width : area.Right + 4)
                : (HorizontalEdgePlacement == Placement.Inside ? area.Left : area.Left - box.Width - 4);
            box.Y = XAttach == PlotSurface2D.XAxisPosition.Top
                ? (VerticalEdgePlacement == Placement.Inside ? area.Top : area.Top - box.Height - 4)
                : (VerticalEdgePlacement == Placement.Inside ? area.Bottom - box.Height : area.Bottom + 4);
            box.Offset(XOffset, YOffset);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box.X, box.Y, box.Width, box.Height);
            for (int i = 0; i < labelled.Count; i++)
            {
                float y = box.Y + 3 + i * row;
                using (var pen = new Pen(labelled[i].Color, 2))
                    g.DrawLine(pen, box.X + 4, y + row / 2, box.X + 26, y + row / 2);
                g.DrawString(labelled[i].Label, font, Brushes.Black, box.X + 30, y);
            }
        }
    }

    public class Axis
    {
        public string Label { get; set; } = "";
        public string NumberFormat { get; set; }
        public double WorldMin { get; set; } = double.NaN;
        public double WorldMax { get; set; } = double.NaN;
        public bool AutoScaleText { get; set; }
        public float TicksLabelAngle { get; set; }
        public bool TickTextNextToAxis { get; set; }
        public bool FlipTicksLabel { get; set; }
        public float LabelOffset { get; set; }
        public bool LabelOffsetAbsolute { get; set; }

        internal bool IsDateTime;
        internal double Min, Max;

        /// <summary>Tick positions: round steps (1, 2, 5 x 10^n, or a round time span) about six to the axis.</summary>
        internal List<double> Ticks()
        {
            double span = Max - Min, step;
            if (IsDateTime)
            {
                long[] steps = { 1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400, 172800, 604800 };
                step = steps[steps.Length - 1] * TimeSpan.TicksPerSecond;
                foreach (long s in steps)
                {
                    if (span / (s * TimeSpan.TicksPerSecond) <= 7)
                    {
                        step = s * TimeSpan.TicksPerSecond;
                        break;
                    }
                }
            }
            else
            {
                double raw = span / 6, power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                step = raw / power < 1.5 ? power : raw / power < 3.5 ? 2 * power : raw / power < 7.5 ? 5 * power : 10 * power;
            }
            var ticks = new List<double>();
            for (double v = Math.Ceiling(Min / step) * step; v <= Max + step * 1e-9; v += step)
                ticks.Add(v);
            return ticks;
        }

        internal string TickText(double value)
        {
            if (IsDateTime)
            {
                var date = new DateTime((long)value);
                if (string.IsNullOrEmpty(NumberFormat))
                    return date.ToString(Max - Min < TimeSpan.TicksPerDay ? "HH:mm" : Max - Min < 7 * TimeSpan.TicksPerDay ? "dd/MM HH:mm" : "dd/MM");
                return NumberFormat.Contains("{0") ? string.Format(NumberFormat, date) : date.ToString(NumberFormat);
            }
            return string.Format(NumberFormat ?? "{0:g5}", value);
        }
    }

    /// <summary>The plot surface itself: what is drawn, the axes it makes from the data, and the drawing.</summary>
    public class PlotSurface2D
    {
        public enum XAxisPosition { Top, Bottom }
        public enum YAxisPosition { Left, Right }

        private readonly List<IDrawable> m_drawables = new List<IDrawable>();

        public string Title { get; set; } = "";
        public Font TitleFont { get; set; } = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        public Axis XAxis1 { get; set; }
        public Axis XAxis2 { get; set; }
        public Axis YAxis1 { get; set; }
        public Axis YAxis2 { get; set; }
        public Legend Legend { get; set; }
        /// <summary>
        /// Only the sign counts in this stub: below zero the legend is drawn under the plots,
        /// otherwise over them, whereas NPlot places it among the drawables by z-order.
        /// </summary>
        public int LegendZOrder { get; set; } = -1;
        public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.None;
        public bool AutoScaleAutoGeneratedAxes { get; set; }
        public bool AutoScaleTitle { get; set; }
        public Color PlotBackColor { get; set; } = Color.White;

        /// <summary>Set by the interactions: the part of the x world shown, else all of it.</summary>
        internal double? ViewMin, ViewMax;

        public void Clear()
        {
            m_drawables.Clear();
            XAxis1 = XAxis2 = YAxis1 = YAxis2 = null;
            Legend = null;
            ViewMin = ViewMax = null;
        }

        public void Add(IDrawable p)
        {
            Add(p, XAxisPosition.Bottom, YAxisPosition.Left);
        }

        /// <summary>Adds a drawable; the first plot with data makes the axes.</summary>
        public void Add(IDrawable p, XAxisPosition xp, YAxisPosition yp)
        {
            m_drawables.Add(p);
            // The axis positions are ignored here: every plot is drawn against XAxis1 and YAxis1,
            // and only the first line plot decides whether the x axis is a date axis, whereas
            // NPlot puts plots added at Top or Right on XAxis2 or YAxis2.
            if (p is LinePlot line)
            {
                if (XAxis1 == null)
                    XAxis1 = new Axis { IsDateTime = line.IsDateTime };
                if (YAxis1 == null)
                    YAxis1 = new Axis();
            }
        }

        private List<LinePlot> Lines()
        {
            var lines = new List<LinePlot>();
            foreach (IDrawable d in m_drawables)
                if (d is LinePlot l && l.Ordinates.Length > 0)
                    lines.Add(l);
            return lines;
        }

        /// <summary>Maps world values to pixels in the plot area.</summary>
        public class Transform
        {
            public RectangleF Area;
            public Axis XAxis, YAxis;

            public PointF ToPixel(double x, double y)
            {
                return new PointF(
                    (float)(Area.Left + (x - XAxis.Min) / (XAxis.Max - XAxis.Min) * Area.Width),
                    (float)(Area.Bottom - (y - YAxis.Min) / (YAxis.Max - YAxis.Min) * Area.Height));
            }

            public double ToWorldX(float px)
            {
                return XAxis.Min + (px - Area.Left) / Area.Width * (XAxis.Max - XAxis.Min);
            }
        }

        internal Transform LastTransform { get; private set; }

        public void Draw(Graphics g, Rectangle bounds, Color backColor)
        {
            g.SmoothingMode = SmoothingMode;
            using (var back = new SolidBrush(backColor))
                g.FillRectangle(back, bounds);
            var font = new Font("Arial", 9F);
            float top = bounds.Top + 6;
            if (!string.IsNullOrEmpty(Title))
            {
                SizeF size = g.MeasureString(Title, TitleFont, bounds.Width);
                g.DrawString(Title, TitleFont, Brushes.Black, new RectangleF(bounds.Left, top, bounds.Width, size.Height),
                    new StringFormat { Alignment = StringAlignment.Center });
                top += size.Height + 6;
            }

            List<LinePlot> lines = Lines();
            LastTransform = null;
            if (lines.Count == 0 || XAxis1 == null || YAxis1 == null)
                return;

            Scale(lines);
            var area = RectangleF.FromLTRB(bounds.Left + 70, top + 4, bounds.Right - 20, bounds.Bottom - 70);
            if (area.Width < 10 || area.Height < 10)
                return;
            var t = new Transform { Area = area, XAxis = XAxis1, YAxis = YAxis1 };
            LastTransform = t;
            using (var plotBack = new SolidBrush(PlotBackColor))
                g.FillRectangle(plotBack, area);

            if (Legend != null && LegendZOrder < 0)
                Legend.Draw(g, area, lines, font);
            Region clip = g.Clip;
            g.SetClip(area);
            foreach (IDrawable d in m_drawables)
                d.Draw(g, t);
            g.Clip = clip;
            g.DrawRectangle(Pens.Black, area.X, area.Y, area.Width, area.Height);
            // Only XAxis1 and YAxis1 are drawn in this stub; XAxis2 and YAxis2 are kept but never
            // shown, unlike NPlot, which draws them when set.
            DrawAxes(g, t, font);
            if (Legend != null && LegendZOrder >= 0)
                Legend.Draw(g, area, lines, font);
        }

        private void Scale(List<LinePlot> lines)
        {
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            foreach (LinePlot l in lines)
            {
                foreach (double x in l.Abscissae) { xMin = Math.Min(xMin, x); xMax = Math.Max(xMax, x); }
                foreach (double y in l.Ordinates) { yMin = Math.Min(yMin, y); yMax = Math.Max(yMax, y); }
            }
            // Only YAxis1's WorldMin and WorldMax are honoured here; those set on XAxis1 are
            // ignored, unlike NPlot, where a set world range fixes either axis.
            if (!double.IsNaN(YAxis1.WorldMin)) yMin = YAxis1.WorldMin;
            if (!double.IsNaN(YAxis1.WorldMax)) yMax = Math.Max(YAxis1.WorldMax, yMin);
            if (yMax - yMin < 1e-9) { yMin -= 1; yMax += 1; }
            else if (double.IsNaN(YAxis1.WorldMax)) { double pad = (yMax - yMin) * 0.05; yMin -= pad; yMax += pad; }
            if (xMax - xMin < 1e-9) { xMin -= 1; xMax += 1; }
            XAxis1.Min = ViewMin ?? xMin;
            XAxis1.Max = ViewMax ?? xMax;
            YAxis1.Min = yMin;
            YAxis1.Max = yMax;
        }

        private void DrawAxes(Graphics g, Transform t, Font font)
        {
            // Any angle that is not a multiple of 180 draws the labels at -45 degrees in this
            // stub; NPlot turns them by TicksLabelAngle itself.
            float angle = XAxis1.TicksLabelAngle % 180 == 0 ? 0 : -45;
            foreach (double x in XAxis1.Ticks())
            {
                PointF p = t.ToPixel(x, YAxis1.Min);
                g.DrawLine(Pens.Black, p.X, p.Y, p.X, p.Y + 4);
                string text = XAxis1.TickText(x);
                GraphicsState state = g.Save();
                g.TranslateTransform(p.X, p.Y + 6);
                g.RotateTransform(angle);
                SizeF size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, angle == 0 ? -size.Width / 2 : -size.Width, 0);
                g.Restore(state);
            }
            foreach (double y in YAxis1.Ticks())
            {
                PointF p = t.ToPixel(XAxis1.Min, y);
                g.DrawLine(Pens.Black, p.X - 4, p.Y, p.X, p.Y);
                string text = YAxis1.TickText(y);
                SizeF size = g.MeasureString(text, font);
                g.DrawString(text, font, Brushes.Black, p.X - 6 - size.Width, p.Y - size.Height / 2);
            }
            if (!string.IsNullOrEmpty(XAxis1.Label))
            {
                SizeF size = g.MeasureString(XAxis1.Label, font);
                g.DrawString(XAxis1.Label, font, Brushes.Black, t.Area.Left + (t.Area.Width - size.Width) / 2, t.Area.Bottom + 52);
            }
            if (!string.IsNullOrEmpty(YAxis1.Label))
            {
                GraphicsState state = g.Save();
                SizeF size = g.MeasureString(YAxis1.Label, font);
                g.TranslateTransform(t.Area.Left - 62, t.Area.Top + (t.Area.Height + size.Width) / 2);
                g.RotateTransform(-90);
                g.DrawString(YAxis1.Label, font, Brushes.Black, 0, 0);
                g.Restore(state);
            }
        }
    }
}

namespace NPlot.Bitmap
{
    /// <summary>A plot surface drawn on a bitmap of the given size.</summary>
    public class PlotSurface2D
    {
        private readonly NPlot.PlotSurface2D m_surface = new NPlot.PlotSurface2D();

        public System.Drawing.Bitmap Bitmap { get; set; }
        public Color BackColor { get; set; } = Color.White;

        public PlotSurface2D(int width, int height)
        {
            Bitmap = new System.Drawing.Bitmap(width, height);
        }

        public string Title { get => m_surface.Title; set => m_surface.Title = value; }
        public Font TitleFont { get => m_surface.TitleFont; set => m_surface.TitleFont = value; }
        public Axis XAxis1 { get => m_surface.XAxis1; set => m_surface.XAxis1 = value; }
        public Axis XAxis2 { get => m_surface.XAxis2; set => m_surface.XAxis2 = value; }
        public Axis YAxis1 { get => m_surface.YAxis1; set => m_surface.YAxis1 = value; }
        public Axis YAxis2 { get => m_surface.YAxis2; set => m_surface.YAxis2 = value; }
        public Legend Legend { get => m_surface.Legend; set => m_surface.Legend = value; }
        public int LegendZOrder { get => m_surface.LegendZOrder; set => m_surface.LegendZOrder = value; }
        public SmoothingMode SmoothingMode { get => m_surface.SmoothingMode; set => m_surface.SmoothingMode = value; }

        public void Clear() => m_surface.Clear();
        public void Add(IDrawable p) => m_surface.Add(p);
        public void Add(IDrawable p, NPlot.PlotSurface2D.XAxisPosition xp, NPlot.PlotSurface2D.YAxisPosition yp) => m_surface.Add(p, xp, yp);

        /// <summary>Draws the plot on the bitmap.</summary>
        public void Refresh()
        {
            using (Graphics g = Graphics.FromImage(Bitmap))
                m_surface.Draw(g, new Rectangle(0, 0, Bitmap.Width, Bitmap.Height), BackColor);
        }
    }
}

namespace NPlot.Windows
{
    using System.Windows.Forms;

    /// <summary>A plot surface on a WinForms control, with mouse interactions.</summary>
    public class PlotSurface2D : Control
    {
        private readonly NPlot.PlotSurface2D m_surface = new NPlot.PlotSurface2D();
        private readonly List<Interactions.Interaction> m_interactions = new List<Interactions.Interaction>();
        private string m_coordinates;

        public PlotSurface2D()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public string Title { get => m_surface.Title; set { m_surface.Title = value; Invalidate(); } }
        public Font TitleFont { get => m_surface.TitleFont; set => m_surface.TitleFont = value; }
        public Axis XAxis1 { get => m_surface.XAxis1; set => m_surface.XAxis1 = value; }
        public Axis XAxis2 { get => m_surface.XAxis2; set => m_surface.XAxis2 = value; }
        public Axis YAxis1 { get => m_surface.YAxis1; set => m_surface.YAxis1 = value; }
        public Axis YAxis2 { get => m_surface.YAxis2; set => m_surface.YAxis2 = value; }
        public Legend Legend { get => m_surface.Legend; set => m_surface.Legend = value; }
        public int LegendZOrder { get => m_surface.LegendZOrder; set => m_surface.LegendZOrder = value; }
        public SmoothingMode SmoothingMode { get => m_surface.SmoothingMode; set => m_surface.SmoothingMode = value; }
        public bool AutoScaleAutoGeneratedAxes { get => m_surface.AutoScaleAutoGeneratedAxes; set => m_surface.AutoScaleAutoGeneratedAxes = value; }
        public bool AutoScaleTitle { get => m_surface.AutoScaleTitle; set => m_surface.AutoScaleTitle = value; }
        /// <summary>
        /// Stored only: no date tooltip is shown in this stub, unlike NPlot.
        /// </summary>
        public bool DateTimeToolTip { get; set; }
        public bool ShowCoordinates { get; set; }
        /// <summary>
        /// Stored only: a right click opens no menu in this stub, unlike NPlot, which shows this
        /// context menu.
        /// </summary>
        public ContextMenu RightMenu { get; set; }

        internal NPlot.PlotSurface2D Surface => m_surface;

        public void Clear() { m_surface.Clear(); Invalidate(); }
        public void Add(IDrawable p) => m_surface.Add(p);
        public void Add(IDrawable p, NPlot.PlotSurface2D.XAxisPosition xp, NPlot.PlotSurface2D.YAxisPosition yp) => m_surface.Add(p, xp, yp);

        public void AddInteraction(Interactions.Interaction i) => m_interactions.Add(i);
        public void RemoveInteraction(Interactions.Interaction i) => m_interactions.Remove(i);

        public override void Refresh()
        {
            Invalidate();
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            m_surface.Draw(e.Graphics, ClientRectangle, BackColor);
            if (ShowCoordinates && m_coordinates != null)
                e.Graphics.DrawString(m_coordinates, Font, Brushes.DimGray, 4, Height - 18);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            foreach (Interactions.Interaction i in m_interactions) i.DoMouseDown(e, this);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            foreach (Interactions.Interaction i in m_interactions) i.DoMouseMove(e, this);
            NPlot.PlotSurface2D.Transform t = m_surface.LastTransform;
            if (ShowCoordinates && t != null && t.Area.Contains(e.Location))
            {
                double x = t.ToWorldX(e.X);
                double y = t.YAxis.Min + (t.Area.Bottom - e.Y) / t.Area.Height * (t.YAxis.Max - t.YAxis.Min);
                m_coordinates = "(" + t.XAxis.TickText(x) + ", " + y.ToString("g4") + ")";
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            foreach (Interactions.Interaction i in m_interactions) i.DoMouseUp(e, this);
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            foreach (Interactions.Interaction i in m_interactions) i.DoMouseWheel(e, this);
            base.OnMouseWheel(e);
        }

        /// <summary>What the mouse can do to the shown part of the x axis.</summary>
        public class Interactions
        {
            public abstract class Interaction
            {
                protected double m_startMin, m_startMax;
                protected int m_startX = -1;

                public virtual void DoMouseDown(MouseEventArgs e, Control ctr)
                {
                    NPlot.PlotSurface2D.Transform t = ((PlotSurface2D)ctr).Surface.LastTransform;
                    if (e.Button != MouseButtons.Left || t == null || !Hit(t, e))
                        return;
                    m_startX = e.X;
                    m_startMin = t.XAxis.Min;
                    m_startMax = t.XAxis.Max;
                }

                public virtual void DoMouseMove(MouseEventArgs e, Control ctr)
                {
                    NPlot.PlotSurface2D surface = ((PlotSurface2D)ctr).Surface;
                    if (m_startX < 0 || surface.LastTransform == null)
                        return;
                    Move(surface, e.X - m_startX, surface.LastTransform.Area.Width);
                    ctr.Invalidate();
                }

                public virtual void DoMouseUp(MouseEventArgs e, Control ctr) { m_startX = -1; }
                public virtual void DoMouseWheel(MouseEventArgs e, Control ctr) { }

                protected virtual bool Hit(NPlot.PlotSurface2D.Transform t, MouseEventArgs e) => t.Area.Contains(e.Location);
                protected virtual void Move(NPlot.PlotSurface2D surface, int dx, float width) { }
            }

            /// <summary>Dragging the plot sideways moves the shown part of the x axis.</summary>
            public class HorizontalDrag : Interaction
            {
                protected override void Move(NPlot.PlotSurface2D surface, int dx, float width)
                {
                    double shift = dx / width * (m_startMax - m_startMin);
                    surface.ViewMin = m_startMin - shift;
                    surface.ViewMax = m_startMax - shift;
                }
            }

            /// <summary>Dragging along the x axis below the plot stretches or shrinks it.</summary>
            public class AxisDrag : Interaction
            {
                private readonly bool m_enableDragWithCtr;

                public AxisDrag(bool enableDragWithCtr)
                {
                    m_enableDragWithCtr = enableDragWithCtr;
                }

                /// <summary>
                /// Only the x axis below the plot, or the plot itself with Ctrl held, takes the
                /// drag in this stub; NPlot's AxisDrag works on whichever axis is hit.
                /// </summary>
                protected override bool Hit(NPlot.PlotSurface2D.Transform t, MouseEventArgs e)
                {
                    return e.X >= t.Area.Left && e.X <= t.Area.Right && e.Y > t.Area.Bottom
                        || m_enableDragWithCtr && (Control.ModifierKeys & Keys.Control) != 0 && t.Area.Contains(e.Location);
                }

                protected override void Move(NPlot.PlotSurface2D surface, int dx, float width)
                {
                    double factor = Math.Pow(2, -dx / width * 2), centre = (m_startMin + m_startMax) / 2;
                    surface.ViewMin = centre - (centre - m_startMin) * factor;
                    surface.ViewMax = centre + (m_startMax - centre) * factor;
                }
            }

            /// <summary>The mouse wheel zooms the x axis about the pointer.</summary>
            public class MouseWheelZoom : Interaction
            {
                public override void DoMouseWheel(MouseEventArgs e, Control ctr)
                {
                    NPlot.PlotSurface2D surface = ((PlotSurface2D)ctr).Surface;
                    NPlot.PlotSurface2D.Transform t = surface.LastTransform;
                    if (t == null || !t.Area.Contains(e.Location))
                        return;
                    double at = t.ToWorldX(e.X), factor = e.Delta > 0 ? 0.8 : 1.25;
                    surface.ViewMin = at - (at - t.XAxis.Min) * factor;
                    surface.ViewMax = at + (t.XAxis.Max - at) * factor;
                    ctr.Invalidate();
                }
            }
        }
    }
}
