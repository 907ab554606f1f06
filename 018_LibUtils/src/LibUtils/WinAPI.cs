/*
 * Returns the screen rectangle of the top-level window under the mouse pointer as X, Y, Width and
 * Height. On Windows, user32 gives the window at the pointer, GetAncestor climbs to its root and
 * GetWindowRect reads its edges; elsewhere the rectangle comes from this program's forms or else
 * from the screen under the pointer.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LibUtils
{
    /// <summary>The window under the mouse pointer: its place and size on the screen.</summary>
    public class WinAPI
    {
        public struct WinInfo
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left, Top, Right, Bottom;
        }

        private const uint GA_ROOT = 2;

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(Point point);

        [DllImport("user32.dll")]
        private static extern IntPtr GetAncestor(IntPtr hWnd, uint flags);

        [DllImport("user32.dll")]
        private static extern bool GetWindowRect(IntPtr hWnd, out RECT rect);

        public WinInfo getWinInfo()
        {
            Point cursor = Cursor.Position;
            Rectangle bounds;
            if (GDI.IsWindows)
            {
                RECT rect;
                // GA_ROOT lifts a child control under the pointer, such as a button, to the window
                // holding it, so the whole window is measured.
                GetWindowRect(GetAncestor(WindowFromPoint(cursor), GA_ROOT), out rect);
                // RECT holds edges, not a size: Left 100 and Right 500 give Width 400.
                bounds = Rectangle.FromLTRB(rect.Left, rect.Top, rect.Right, rect.Bottom);
            }
            else
            {
                // without user32 only this program's windows are known: the top one under the pointer, else the screen
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Bounds.Contains(cursor));
                bounds = form != null ? form.Bounds : Screen.FromPoint(cursor).Bounds;
            }
            return new WinInfo { X = bounds.X, Y = bounds.Y, Width = bounds.Width, Height = bounds.Height };
        }
    }
}
