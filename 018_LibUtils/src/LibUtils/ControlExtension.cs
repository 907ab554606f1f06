/*
 * Makes controls movable by the mouse, using one set of static handlers shared by every control. A
 * static dictionary marks each enabled control and holds the point where the press landed, or null
 * when no drag is under way. MouseDown stores that point, MouseMove shifts the control, and
 * MouseUp clears the point. The dictionary holds each control until Draggable(false) unhooks it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LibUtils
{
    /// <summary>Lets the mouse move a control within its parent: press, drag, release.</summary>
    public static class ControlExtension
    {
        // the controls made draggable, with the point of the control the mouse holds while dragging
        private static readonly Dictionary<Control, Point?> m_draggables = new Dictionary<Control, Point?>();

        public static void Draggable(this Control control, bool enable)
        {
            // Returns early when the state already matches, so enabling twice never attaches the
            // handlers twice.
            if (enable == m_draggables.ContainsKey(control)) return;
            if (enable)
            {
                m_draggables.Add(control, null);
                control.MouseDown += control_MouseDown;
                control.MouseMove += control_MouseMove;
                control.MouseUp += control_MouseUp;
            }
            else
            {
                control.MouseDown -= control_MouseDown;
                control.MouseMove -= control_MouseMove;
                control.MouseUp -= control_MouseUp;
                m_draggables.Remove(control);
            }
        }

        private static void control_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button starts a drag.
            m_draggables[(Control)sender] = e.Location;
        }

        private static void control_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            Point? held = m_draggables[control];
            if (held == null) return;
            // e is in the control's own coordinates, so moving by the offset from the held point
            // keeps that point under the cursor. For example, held (10,5) and mouse at (14,5) move
            // Left by 4.
            control.Location = new Point(control.Left + e.X - held.Value.X, control.Top + e.Y - held.Value.Y);
        }

        private static void control_MouseUp(object sender, MouseEventArgs e)
        {
            m_draggables[(Control)sender] = null;
        }
    }
}
