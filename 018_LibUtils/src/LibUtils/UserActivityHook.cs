// Stand-in for UserActivityHook (George Mamaladze's global mouse and keyboard hook, a CodeProject class, not
// served): only the member the suite uses, OnMouseActivity, raised for the mouse clicks in this program's
// windows (an application message filter; no system-wide hook is set).
using System.Drawing;
using System.Windows.Forms;

namespace LibUtils
{
    public class UserActivityHook : IMessageFilter
    {
        private const int WM_LBUTTONDOWN = 0x201, WM_RBUTTONDOWN = 0x204, WM_MBUTTONDOWN = 0x207;

        public event MouseEventHandler OnMouseActivity;

        public UserActivityHook()
        {
            Application.AddMessageFilter(this);
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            MouseButtons button = m.Msg == WM_LBUTTONDOWN ? MouseButtons.Left
                : m.Msg == WM_RBUTTONDOWN ? MouseButtons.Right
                : m.Msg == WM_MBUTTONDOWN ? MouseButtons.Middle : MouseButtons.None;
            if (button != MouseButtons.None && OnMouseActivity != null)
            {
                Point position = Cursor.Position;
                OnMouseActivity(this, new MouseEventArgs(button, 1, position.X, position.Y, 0));
            }
            return false;
        }
    }
}
