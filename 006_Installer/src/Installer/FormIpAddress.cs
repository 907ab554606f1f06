using System.Drawing;
using System.Net;
using System.Windows.Forms;
using LibCommon;
using LibUtils;

namespace Installer
{
    /// <summary>Asks for the IP address of a display to add.</summary>
    public class FormIpAddress : Form
    {
        private readonly TextBox m_textBox = new TextBox { Location = new Point(12, 12), Size = new Size(150, 20) };

        public FormIpAddress()
        {
            Text = "Display IP Address";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(255, 44);
            // Only OK sets DialogResult.OK. Closing the window leaves another result, and
            // GetIpAddress then gives null.
            Button buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(170, 10), Size = new Size(75, 24) };
            Controls.Add(m_textBox);
            Controls.Add(buttonOk);
            AcceptButton = buttonOk;
            Theme.CustomiseForm(this);
        }

        /// <summary>The address typed, or null when the dialog was cancelled or the text is no IP address.</summary>
        public IPAddress GetIpAddress()
        {
            // The same trimmed text is checked and parsed. Parse runs only on text IsIPValid
            // accepted.
            if (DialogResult != DialogResult.OK || !ProcUtil.IsIPValid(m_textBox.Text.Trim())) { return null; }
            return IPAddress.Parse(m_textBox.Text.Trim());
        }
    }
}
