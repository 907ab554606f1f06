// Stand-in for ScrewTurn's DropDownPanel (a third-party collapsible panel, not served): only the members the
// Designer sets. A Panel with a header bar; a click on the header folds the panel to its header or opens it
// again, and the panels it manages (those below it) move up or down by the same height.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScrewTurn
{
    public enum AnimationSpeed { NoAnimation, Slow, Medium, Fast }

    public enum HotTrackStyle { None, FillingOnly, OutlineOnly, Both }

    public class DropDownPanel : Panel
    {
        private readonly List<Control> m_managed = new List<Control>();
        private bool m_expanded = true;
        private int m_expandedHeight;
        private int m_headerHeight = 20;
        private string m_headerText = "";

        /// <summary>
        /// These settings are only stored, and nothing in the stub reads them, so the panel folds
        /// at once with no animation, hot-tracking, rounded corners, header menu, dragging or
        /// auto-collapse, and HeaderIconOver is never drawn.
        /// </summary>
        public int AutoCollapseDelay { get; set; } = -1;
        public bool EnableHeaderMenu { get; set; }
        public AnimationSpeed ExpandAnimationSpeed { get; set; } = AnimationSpeed.Medium;
        public Font HeaderFont { get; set; } = SystemFonts.DefaultFont;
        public Image HeaderIconNormal { get; set; }
        public Image HeaderIconOver { get; set; }
        public Point HomeLocation { get; set; }
        public HotTrackStyle HotTrackStyle { get; set; }
        public bool ManageControls { get; set; }
        public bool Moveable { get; set; }
        public bool RoundedCorners { get; set; }

        public int HeaderHeight
        {
            get { return m_headerHeight; }
            set { m_headerHeight = value; Invalidate(); }
        }

        public string HeaderText
        {
            get { return m_headerText; }
            set { m_headerText = value ?? ""; Invalidate(); }
        }

        public bool Expanded
        {
            get { return m_expanded; }
            set
            {
                if (m_expanded == value)
                    return;
                int before = Height;
                if (!value)
                    m_expandedHeight = Height;
                m_expanded = value;
                Height = value ? m_expandedHeight : m_headerHeight;
                if (ManageControls)
                    foreach (Control c in m_managed)
                        c.Top += Height - before;
            }
        }

        public DropDownPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>A control below this panel, moved when the panel folds or opens.</summary>
        public void AddManagedControl(Control control)
        {
            if (!m_managed.Contains(control))
                m_managed.Add(control);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var header = new Rectangle(0, 0, Width - 1, m_headerHeight - 1);
            using (var back = new SolidBrush(SystemColors.InactiveCaption))
                e.Graphics.FillRectangle(back, header);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, header);
            Image icon = HeaderIconNormal;
            int x = 2;
            if (icon != null)
            {
                e.Graphics.DrawImage(icon, x, (m_headerHeight - icon.Height) / 2);
                x += icon.Width + 2;
            }
            TextRenderer.DrawText(e.Graphics, m_headerText, HeaderFont, new Rectangle(x, 0, Width - x, m_headerHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < m_headerHeight)
                Expanded = !Expanded;
        }
    }
}
