/*
 * Appends a coloured line to the installer's output box, posting it with BeginInvoke when called
 * off the UI thread, so the caller does not wait.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
    /// <summary>Brings the Installer's status lines (from process output threads too) into its output box, coloured.</summary>
    public class UISyncInstaller
    {
        private readonly ControlInstaller m_control;

        public UISyncInstaller(ControlInstaller control)
        {
            m_control = control;
        }

        public void InstallerUpdateStatus(string data, Color color)
        {
            MethodInvoker append = delegate ()
            {
                RichTextBox box = m_control.richTextBoxOutStream;
                // An empty selection at the end makes the colour apply to the appended text.
                box.Select(box.TextLength, 0);
                box.SelectionColor = color;
                box.AppendText(data + Environment.NewLine);
                box.ScrollToCaret();
            };
            // A disposed control can no longer be invoked on, so the line is dropped.
            if (m_control.IsDisposed) { return; }
            if (m_control.InvokeRequired) { m_control.BeginInvoke(append); }
            else { append(); }
        }
    }
}
