using System;
using System.Drawing;
using System.Windows.Forms;

using LibCommon;

namespace Scheduler
{
    /// <summary>
    /// Shown modal while the schedule's screens are asked for their size and revision: once shown it starts the
    /// owner's ValidateScheduleRemote; the owner closes it with end() when the answers are judged.
    /// </summary>
    public class FormRunner : Form
    {
        private readonly ControlScheduler m_owner;
        private readonly string m_designFile;

        public FormRunner(ControlScheduler owner, string designFile)
        {
            m_owner = owner;
            m_designFile = designFile;
            Text = "Validating schedule";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(340, 80);
            Theme.CustomiseForm(this);
            Controls.Add(new Label { Text = "Checking the selected screens against the design...", AutoSize = true, Location = new Point(12, 14) });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 42), Size = new Size(316, 20) });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            m_owner.ValidateScheduleRemote(m_designFile);
        }

        public void end()
        {
            Close();
        }
    }
}
