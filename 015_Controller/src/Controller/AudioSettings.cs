/*
 * A modal dialog for the audio intercom settings: output address, port, codec and input device.
 * The constructor fills the fields from the saved settings and lists only the codecs and capture
 * devices this machine offers. OK rejects an address that does not parse, then writes every value
 * both to the saved settings and to CONST before persisting the settings and closing with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NAudio.Wave;
using LibCommon;

namespace LibAudio
{
    /// <summary>
    /// The audio intercom's settings: where the audio goes (address and port the displays are told to listen on),
    /// the codec and the microphone. Saved in the Controller's settings and copied to CONST, where Config's intercom reads them.
    /// </summary>
    public class AudioSettings : Form
    {
        private TextBox textBoxAddress;
        private NumericUpDown numericPort;
        private ComboBox comboBoxCodec;
        private ComboBox comboBoxInput;
        private Button buttonOK;
        private Button buttonCancel;

        public AudioSettings()
        {
            InitializeComponent();
            Theme.CustomiseForm(this);
            Controller.Properties.Settings settings = Controller.Properties.Settings.Default;
            textBoxAddress.Text = settings.AudioIpAddressOut;
            // Clamped to the spinner's range 1 to 65535 because setting Value outside it throws; a
            // stored 0 shows as 1 and 70000 as 65535.
            numericPort.Value = Math.Max(numericPort.Minimum, Math.Min(numericPort.Maximum, settings.AudioPort));
            // Each codec is created only to read its availability, name and bitrate, and is
            // disposed whether or not it is listed.
            foreach (INetworkChatCodec codec in new List<INetworkChatCodec>() { new AcmALawChatCodec(), new G722ChatCodec(), new Gsm610ChatCodec(),
                new MicrosoftAdpcmChatCodec(), new AcmMuLawChatCodec(), new NarrowBandSpeexCodec(), new WideBandSpeexCodec(),
                new UltraWideBandSpeexCodec(), new UncompressedPcmChatCodec() })
            {
                // named as Config's intercom looks it up
                if (codec.IsAvailable)
                {
                    // -1 shows as VBR; otherwise bits per second become kilobits with at most one
                    // decimal, so 64000 gives "64kbps" and 15200 gives "15.2kbps".
                    string bitrate = codec.BitsPerSecond == -1 ? "VBR" : String.Format("{0:0.#}kbps", codec.BitsPerSecond / 1000.0);
                    comboBoxCodec.Items.Add(String.Format("{0} ({1})", codec.Name, bitrate));
                }
                codec.Dispose();
            }
            // Matched against the built item text, for example "Name (64kbps)"; a saved string not
            // in the list leaves nothing selected.
            comboBoxCodec.SelectedItem = settings.SelectedCodec;
            try
            {
                // WaveIn.DeviceCount and GetCapabilities can throw when no sound system exists, so
                // the list may stay empty.
                for (int i = 0; i < WaveIn.DeviceCount; i++)
                {
                    comboBoxInput.Items.Add(WaveIn.GetCapabilities(i).ProductName);
                }
            }
            catch (Exception)
            {
                // no sound system (winmm) on this machine: no microphone to choose
            }
            comboBoxInput.SelectedItem = settings.SelectedInputDevice;
        }

        private void InitializeComponent()
        {
            textBoxAddress = new TextBox() { Location = new Point(110, 12), Size = new Size(200, 20), Name = "textBoxAddress" };
            numericPort = new NumericUpDown() { Minimum = 1, Maximum = 65535, Location = new Point(110, 38), Size = new Size(80, 20), Name = "numericPort" };
            comboBoxCodec = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 64), Size = new Size(200, 21), Name = "comboBoxCodec" };
            comboBoxInput = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 91), Size = new Size(200, 21), Name = "comboBoxInput" };
            buttonOK = new Button() { Text = "OK", Location = new Point(154, 126), Size = new Size(75, 25), Name = "buttonOK" };
            buttonCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 126), Size = new Size(75, 25), Name = "buttonCancel" };
            buttonOK.Click += buttonOK_Click;
            Controls.Add(new Label() { Text = "Audio out address:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label() { Text = "Port:", Location = new Point(12, 41), AutoSize = true });
            Controls.Add(new Label() { Text = "Codec:", Location = new Point(12, 67), AutoSize = true });
            Controls.Add(new Label() { Text = "Input device:", Location = new Point(12, 94), AutoSize = true });
            Controls.AddRange(new Control[] { textBoxAddress, numericPort, comboBoxCodec, comboBoxInput, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(324, 163);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Audio Settings";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            IPAddress address;
            // A bad address tints the box and keeps the dialog open, with nothing saved.
            if (!IPAddress.TryParse(textBoxAddress.Text, out address))
            {
                textBoxAddress.BackColor = Color.LightPink;
                return;
            }
            Controller.Properties.Settings settings = Controller.Properties.Settings.Default;
            // The address is stored in IPAddress's own string form, and each value goes to CONST
            // as well as settings, so the change takes effect before the settings are reloaded.
            CONST.AudioIpAddressOut = settings.AudioIpAddressOut = address.ToString();
            CONST.AudioPortOut = settings.AudioPort = (int)numericPort.Value;
            CONST.SelectedCodec = settings.SelectedCodec = comboBoxCodec.Text;
            CONST.SelectedInputDevice = settings.SelectedInputDevice = comboBoxInput.Text;
            // Persists the user settings before DialogResult closes the modal dialog.
            settings.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
