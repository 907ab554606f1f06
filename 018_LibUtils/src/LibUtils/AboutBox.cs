using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using LibCommon;

namespace LibUtils
{
    /// <summary>The program's picture, name, version and copyright.</summary>
    public class AboutBox : Form
    {
        public AboutBox(Image image)
        {
            // GetEntryAssembly is null when the code is called from an unmanaged host, and the box
            // then describes this library instead.
            Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            FileVersionInfo version = FileVersionInfo.GetVersionInfo(program.Location);
            // An empty ProductName falls back to the assembly's simple name.
            string name = string.IsNullOrEmpty(version.ProductName) ? program.GetName().Name : version.ProductName;

            Text = "About " + name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 180);
            Theme.CustomiseForm(this);

            PictureBox picture = new PictureBox
            {
                Image = image,
                SizeMode = PictureBoxSizeMode.Zoom,
                Bounds = new Rectangle(12, 12, 128, 128),
                BackColor = Color.Transparent
            };
            Label info = new Label
            {
                Text = name + "\r\nVersion " + program.GetName().Version + "\r\n" + version.LegalCopyright + "\r\n\r\n" + version.Comments,
                Bounds = new Rectangle(152, 12, 256, 128),
                BackColor = Color.Transparent
            };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(318, 146, 90, 26), UseVisualStyleBackColor = true };
            Controls.AddRange(new Control[] { picture, info, ok });
            // One button serves as both the accept and the cancel button, so either key closes the
            // dialog with OK.
            AcceptButton = CancelButton = ok;
        }
    }
}
