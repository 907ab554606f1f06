/*
 * Edits the three Yeti values held by Interop and writes them with SaveYetiConfig only on Save;
 * Cancel closes the form without changing anything.
 */
namespace LibYeti
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using LibCommon;

    //**********************************************************
    // The Yeti (YetiShare) account: the API's root url and its key pair, kept in Interop's Yeti settings.
    public class FormCloudSettings : Form
    {
        private TextBox textBoxRootURL;
        private TextBox textBoxKey1;
        private TextBox textBoxKey2;
        private Button buttonSave;
        private Button buttonCancel;

        public FormCloudSettings()
        {
            InitializeComponent();
            // Runs before the three properties are read, so the boxes show whatever this call sets
            // up.
            Interop.InitialiseYetiConfig();
            textBoxRootURL.Text = Interop.YetiRootURL;
            textBoxKey1.Text = Interop.YetiKey1;
            textBoxKey2.Text = Interop.YetiKey2;
            Theme.CustomiseForm(this);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Trailing slashes are stripped, so a root typed as ".../api/" is saved as ".../api".
            Interop.YetiRootURL = textBoxRootURL.Text.Trim().TrimEnd('/');
            Interop.YetiKey1 = textBoxKey1.Text.Trim();
            Interop.YetiKey2 = textBoxKey2.Text.Trim();
            Interop.SaveYetiConfig();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.textBoxRootURL = new TextBox { Location = new Point(80, 12), Size = new Size(300, 20), Name = "textBoxRootURL" };
            this.textBoxKey1 = new TextBox { Location = new Point(80, 40), Size = new Size(300, 20), Name = "textBoxKey1" };
            this.textBoxKey2 = new TextBox { Location = new Point(80, 68), Size = new Size(300, 20), Name = "textBoxKey2", UseSystemPasswordChar = true };
            this.buttonSave = new Button { Text = "Save", Location = new Point(224, 100), Name = "buttonSave" };
            this.buttonCancel = new Button { Text = "Cancel", Location = new Point(305, 100), Name = "buttonCancel", DialogResult = DialogResult.Cancel };
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            this.Controls.AddRange(new Control[] {
                new Label { Text = "Root URL:", Location = new Point(12, 15), AutoSize = true },
                new Label { Text = "Key 1:", Location = new Point(12, 43), AutoSize = true },
                new Label { Text = "Key 2:", Location = new Point(12, 71), AutoSize = true },
                this.textBoxRootURL, this.textBoxKey1, this.textBoxKey2, this.buttonSave, this.buttonCancel });
            this.AcceptButton = this.buttonSave;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(394, 134);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Yeti Cloud Settings";
        }
    }
}
