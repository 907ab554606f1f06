/*
 * A small tool window with one 0–100 progress bar, centred on its owner's client area when it is
 * built; UpdateProgress moves the bar.
 */
using System.Drawing;
using System.Windows.Forms;

using LibCommon;

namespace LibUtils
{
    /// <summary>A small progress window over its owner while a download runs; the owner closes it.</summary>
    public class PopupWindow : Form
    {
        private readonly ProgressBar m_progressBar;

        public PopupWindow(Control owner)
        {
            Text = "Please wait...";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 44);
            StartPosition = FormStartPosition.Manual;
            Rectangle area = owner.RectangleToScreen(owner.ClientRectangle);
            // Centres the form's outer Width and Height on the owner's client area, taken in
            // screen coordinates.
            Location = new Point(area.X + (area.Width - Width) / 2, area.Y + (area.Height - Height) / 2);
            Theme.CustomiseForm(this);

            m_progressBar = new ProgressBar { Bounds = new Rectangle(12, 12, 296, 20), Minimum = 0, Maximum = 100 };
            Controls.Add(m_progressBar);
        }

        public void UpdateProgress(int percent)
        {
            // Clamped into 0–100, since a ProgressBar throws for a value outside Minimum..Maximum;
            // 130 shows as 100.
            m_progressBar.Value = percent < 0 ? 0 : (percent > 100 ? 100 : percent);
        }
    }
}
