/*
 * Builds the settings dialog in code, with one label and text box per entry of m_names, each box
 * filled from the setting of the same name. On OK, each box is trimmed, written back to that
 * setting and saved. m_names and m_labels are parallel arrays matched by index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibCommon;

namespace Installer
{
    /// <summary>The Installer's settings: where the APK comes from over HTTP (URL, credentials, file saved to) and the scripts of its actions.</summary>
    public class FormInstallerOptions : Form
    {
        private readonly ControlInstaller m_installer;
        private readonly TextBox[] m_boxes;
        private readonly string[] m_names = { "ApkUrl", "UserName", "UserPassword", "LocalSaveFile", "ScriptInstallPath", "ScriptUpgradePath", "ScriptUninstallPath" };
        private readonly string[] m_labels = { "APK URL", "User name", "Password", "Save download to", "Install script", "Upgrade script", "Uninstall script" };

        public FormInstallerOptions(ControlInstaller installer)
        {
            m_installer = installer;
            Text = "Installer Options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // With 7 rows this is 40 + 28 * 7 = 236 pixels, which leaves room for the button row
            // under the last box.
            ClientSize = new Size(470, 40 + 28 * m_names.Length);

            m_boxes = new TextBox[m_names.Length];
            for (int i = 0; i < m_names.Length; i++)
            {
                Controls.Add(new Label { Text = m_labels[i], Location = new Point(12, 15 + 28 * i), AutoSize = true, ForeColor = Color.MidnightBlue });
                // Boxes from index 3 on are 300 pixels wide instead of 338, ending at x 420, so
                // that the browse button at x 426 fits beside them.
                m_boxes[i] = new TextBox { Name = m_names[i], Location = new Point(120, 12 + 28 * i), Size = new Size(i >= 3 ? 300 : 338, 20) };
                // Each name must be a string setting of Settings, or this cast fails.
                m_boxes[i].Text = (string)Properties.Settings.Default[m_names[i]];
                Controls.Add(m_boxes[i]);
                if (i >= 3)
                {
                    // The box is copied to a local so that each lambda keeps its own row.
                    // Capturing the loop's i would give m_names.Length once the loop ends.
                    TextBox box = m_boxes[i];
                    Button browse = new Button { Text = "...", Location = new Point(426, 11 + 28 * i), Size = new Size(32, 22) };
                    browse.Click += (s, e) => browseFile(box);
                    Controls.Add(browse);
                }
            }
            // Index 2 is the password box.
            m_boxes[2].UseSystemPasswordChar = true;

            Button buttonOk = new Button { Text = "OK", Name = "buttonOk", Location = new Point(302, ClientSize.Height - 32), Size = new Size(75, 25) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(383, ClientSize.Height - 32), Size = new Size(75, 25) };
            buttonOk.Click += buttonOk_Click;
            Controls.Add(buttonOk);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Theme.CustomiseForm(this);
        }

        private void browseFile(TextBox box)
        {
            // Only the "Save download to" box (index 3) may name a file that does not exist yet.
            using (OpenFileDialog dialog = new OpenFileDialog { FileName = box.Text, CheckFileExists = box != m_boxes[3] })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) { box.Text = dialog.FileName; }
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_names.Length; i++)
            {
                // The i-th box is stored under the i-th name.
                Properties.Settings.Default[m_names[i]] = m_boxes[i].Text.Trim();
            }
            Properties.Settings.Default.Save();
            m_installer.m_uiSync.InstallerUpdateStatus("Installer options saved.", Color.Green);
            // Setting DialogResult closes the modal dialog. Cancel closes it without saving.
            DialogResult = DialogResult.OK;
        }
    }
}
