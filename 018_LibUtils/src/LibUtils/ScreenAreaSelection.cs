/*
 * Lets the user drag a rectangle over a frozen picture of all screens and hands it, in screen
 * coordinates, to a derived class. The constructor snapshots the virtual screen as the form's
 * background. Mouse down, move and up build the rectangle and paint draws it. On release the form
 * hides, lets the desktop repaint, calls OnAreaSelected and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LibUtils
{
    /// <summary>
    /// The pick of a screen area: the screen, as it was when opened, under a rubber band the user drags. On release
    /// the area goes to OnAreaSelected. Escape gives up. Each BB part's FormSelection hands the area on.
    /// </summary>
    public abstract class ScreenAreaSelection : Form
    {
        private Point m_start;
        private Rectangle m_selection;
        private bool m_selecting;

        protected ScreenAreaSelection()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            // The virtual screen spans every monitor, so the form covers them all and its top left
            // corner may be negative.
            Bounds = SystemInformation.VirtualScreen;
            TopMost = true;
            ShowInTaskbar = false;
            KeyPreview = true;
            DoubleBuffered = true;
            Cursor = Cursors.Cross;
            BackgroundImage = new Bitmap(Width, Height);
            using (Graphics graphics = Graphics.FromImage(BackgroundImage))
                graphics.CopyFromScreen(Left, Top, 0, 0, Size);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_start = PointToScreen(e.Location);
            m_selection = new Rectangle(m_start, Size.Empty);
            m_selecting = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!m_selecting) return;
            Point end = PointToScreen(e.Location);
            // Normalised so that a drag up or left still has a positive size: a drag from (300,
            // 200) to (100, 50) gives X 100, Y 50, width 200 and height 150.
            m_selection = Rectangle.FromLTRB(Math.Min(m_start.X, end.X), Math.Min(m_start.Y, end.Y), Math.Max(m_start.X, end.X), Math.Max(m_start.Y, end.Y));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!m_selecting) return;
            // Takes the release point into the selection before it is used.
            OnMouseMove(e);
            m_selecting = false;
            Hide();
            // the windows below repaint before the copy
            Application.DoEvents();
            // A plain click leaves a zero-size selection, which is dropped without calling
            // OnAreaSelected.
            if (m_selection.Width > 0 && m_selection.Height > 0)
                OnAreaSelected(m_selection);
            Close();
        }

        protected abstract void OnAreaSelected(Rectangle area);

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.Red, 2))
                e.Graphics.DrawRectangle(pen, RectangleToClient(m_selection));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Frees the snapshot the constructor made.
            BackgroundImage.Dispose();
            base.OnFormClosed(e);
        }
    }
}
