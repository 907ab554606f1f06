/*
 * Edits two user settings in a fixed dialog. The text boxes are filled from
 * Properties.Settings.Default when the form is built. The browse button can replace the uploader
 * path with a file chosen in a picker. OK writes both trimmed values back and saves them. Cancel
 * changes nothing stored, since only OK's handler writes, and the caller learns which button
 * closed the form from the DialogResult the buttons set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LibCommon;

namespace Scheduler
{
    /// <summary>The Scheduler's settings: the uploader program the schedules run and the Task Scheduler folder that holds them.</summary>
    public class FormSettings : Form
    {
        private readonly TextBox m_textBoxUploaderPath;
        private readonly TextBox m_textBoxSchedulersFolder;

        public FormSettings()
        {
            Text = "Scheduler Settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 130);
            Theme.CustomiseForm(this);

            Controls.Add(new Label { Text = "Uploader path", AutoSize = true, Location = new Point(12, 16) });
            // The stored values are read once here, so a setting changed elsewhere while the
            // dialog is open is not shown.
            m_textBoxUploaderPath = new TextBox { Text = Properties.Settings.Default.UploaderPath, Location = new Point(130, 12), Width = 280 };
            Button buttonBrowse = new Button { Text = "...", Location = new Point(416, 11), Size = new Size(32, 22) };
            buttonBrowse.Click += buttonBrowse_Click;
            Controls.Add(new Label { Text = "Schedules folder", AutoSize = true, Location = new Point(12, 50) });
            m_textBoxSchedulersFolder = new TextBox { Text = Properties.Settings.Default.SchedulersFolder, Location = new Point(130, 46), Width = 280 };
            // The button's DialogResult closes the modal form only after its Click handler
            // returns, so the save in buttonOK_Click finishes before ShowDialog gives OK to the
            // caller.
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(286, 92), Size = new Size(78, 26) };
            buttonOK.Click += buttonOK_Click;
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(370, 92), Size = new Size(78, 26) };
            Controls.AddRange(new Control[] { m_textBoxUploaderPath, buttonBrowse, m_textBoxSchedulersFolder, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // FileName starts as the current text so the picker opens on that file, and
            // CheckFileExists lets only an existing file come back.
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Programs (*.exe)|*.exe|All files (*.*)|*.*", CheckFileExists = true, FileName = m_textBoxUploaderPath.Text })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_textBoxUploaderPath.Text = dlg.FileName;
                }
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Trim drops spaces typed or pasted around a path, and a box left blank is stored
            // blank.
            Properties.Settings.Default.UploaderPath = m_textBoxUploaderPath.Text.Trim();
            Properties.Settings.Default.SchedulersFolder = m_textBoxSchedulersFolder.Text.Trim();
            // This goes through the Settings override, which reads every setting before writing.
            Properties.Settings.Default.Save();
        }
    }
}
