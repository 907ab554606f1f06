/*
 * Shows one display's stored brightness on a 0–100 slider. On Write, it sends the chosen level
 * through the configuration service. The service's callback records the level in the descriptor on
 * success, then posts the result text back to this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibComms;
using LibCommon;

namespace Controller.UI
{
    /// <summary>The brightness of one display: a level from 0 to 100 %, written to the display.</summary>
    public class BrightnessSettings : Form
    {
        private readonly DisplayDescriptor m_descriptor;
        private readonly ScreenConfigurationService m_configurationService;

        private TrackBar trackBarLevel;
        private Label labelLevel;
        private Button buttonWrite;
        private Button buttonClose;

        public BrightnessSettings(DisplayDescriptor descriptor, ScreenConfigurationService configurationService)
        {
            m_descriptor = descriptor;
            m_configurationService = configurationService;
            InitializeComponent();
            Theme.CustomiseForm(this);
            // The stored level is capped at 100 because a TrackBar throws when Value is set above
            // Maximum; a stored 150 shows as 100.
            trackBarLevel.Value = Math.Min((int)descriptor.BrightnessLevel, 100);
            labelLevel.Text = trackBarLevel.Value + " %";
        }

        private void InitializeComponent()
        {
            trackBarLevel = new TrackBar() { Minimum = 0, Maximum = 100, TickFrequency = 10, Location = new Point(12, 12), Size = new Size(200, 45), Name = "trackBarLevel" };
            labelLevel = new Label() { Location = new Point(218, 16), AutoSize = true, Name = "labelLevel" };
            buttonWrite = new Button() { Text = "Write", Location = new Point(96, 64), Size = new Size(75, 25), Name = "buttonWrite" };
            buttonClose = new Button() { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(177, 64), Size = new Size(75, 25), Name = "buttonClose" };
            trackBarLevel.ValueChanged += (s, e) => labelLevel.Text = trackBarLevel.Value + " %";
            buttonWrite.Click += buttonWrite_Click;
            Controls.AddRange(new Control[] { trackBarLevel, labelLevel, buttonWrite, buttonClose });
            CancelButton = buttonClose;
            ClientSize = new Size(264, 101);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Brightness of " + m_descriptor.Name;
        }

        private void buttonWrite_Click(object sender, EventArgs e)
        {
            byte level = (byte)trackBarLevel.Value;
            // It stays disabled until the callback re-enables it, so a second write can't start
            // before the first reports back.
            buttonWrite.Enabled = false;
            m_configurationService.WriteBrightnessLevel(m_descriptor.Address, level, ok =>
            {
                if (ok)
                {
                    // The descriptor takes the level only when the display accepted it, so
                    // reopening shows the last level written successfully.
                    m_descriptor.BrightnessLevel = level;
                }
                // The callback can come after the dialog has closed, and BeginInvoke on a disposed
                // form or one without a handle throws; then only the descriptor is updated.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                // The form can still close between the check and the post, so both exceptions that
                // BeginInvoke can throw then are ignored.
                try
                {
                    BeginInvoke((MethodInvoker)(() =>
                    {
                        labelLevel.Text = ok ? level + " % written" : "Failed!";
                        buttonWrite.Enabled = true;
                    }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            });
        }
    }
}
