/*
 * Picks a canvas size, either a preset or typed-in width and height, and a revision index. The
 * preset list and the combo items share one index, which the selection handler uses to fill or
 * unlock the numeric boxes. On OK the values are copied into two read-only properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LibCommon;
using LibUtils;

namespace Controller.UI
{
    /// <summary>A new design: the canvas size (a display size or one of one's own) and the revision of the displays it is for.</summary>
    public class FormNewSelect : Form
    {
        /// <summary>
        /// The order must match the combo's items, because the selected index indexes this array.
        /// </summary>
        private static readonly Size[] m_sizes =
        {
            new Size(1920, 1080), new Size(1080, 1920), new Size(1280, 720), new Size(720, 1280),
            new Size(1366, 768), new Size(1024, 768), new Size(800, 480), new Size(1920, 540),
        };
        private const string CUSTOM = "Custom";

        private ComboBox comboBoxSize;
        private NumericUpDown numericWidth;
        private NumericUpDown numericHeight;
        private ComboBox comboBoxRevision;
        private Button buttonOK;
        private Button buttonCancel;

        public Size NewCanvasSize { get; private set; }
        public int DroidRevision { get; private set; }

        public FormNewSelect()
        {
            InitializeComponent();
            Theme.CustomiseForm(this);
            foreach (Size size in m_sizes)
            {
                comboBoxSize.Items.Add(size.Width + " x " + size.Height);
            }
            // Custom goes after every preset, so its index equals m_sizes.Length, which is what
            // marks it as custom.
            comboBoxSize.Items.Add(CUSTOM);
            for (int revision = 0; revision <= OneDroid.MaxRevision; revision++)
            {
                comboBoxRevision.Items.Add(OneDroid.DroidVersion(revision));
            }
            // This fires SelectedIndexChanged, which locks the boxes and fills them with 1920 x
            // 1080.
            comboBoxSize.SelectedIndex = 0;
            // The second revision entry is the default, which needs OneDroid.MaxRevision to be at
            // least 1, or this assignment throws.
            comboBoxRevision.SelectedIndex = 1;
        }

        private void InitializeComponent()
        {
            comboBoxSize = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 12), Size = new Size(150, 21), Name = "comboBoxSize" };
            numericWidth = new NumericUpDown() { Minimum = 16, Maximum = 7680, Location = new Point(90, 42), Size = new Size(66, 20), Name = "numericWidth" };
            numericHeight = new NumericUpDown() { Minimum = 16, Maximum = 7680, Location = new Point(174, 42), Size = new Size(66, 20), Name = "numericHeight" };
            comboBoxRevision = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 72), Size = new Size(150, 21), Name = "comboBoxRevision" };
            buttonOK = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(84, 110), Size = new Size(75, 25), Name = "buttonOK" };
            buttonCancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(165, 110), Size = new Size(75, 25), Name = "buttonCancel" };
            comboBoxSize.SelectedIndexChanged += comboBoxSize_SelectedIndexChanged;
            buttonOK.Click += buttonOK_Click;

            Controls.Add(new Label() { Text = "Canvas:", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label() { Text = "Width x Height:", Location = new Point(12, 44), AutoSize = true });
            Controls.Add(new Label() { Text = "x", Location = new Point(160, 44), AutoSize = true });
            Controls.Add(new Label() { Text = "Revision:", Location = new Point(12, 75), AutoSize = true });
            Controls.AddRange(new Control[] { comboBoxSize, numericWidth, numericHeight, comboBoxRevision, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(254, 147);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Design";
        }

        private void comboBoxSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 8 (Custom) unlocks the boxes and keeps their last values for editing; indices
            // 0–7 copy that preset in.
            bool custom = comboBoxSize.SelectedIndex >= m_sizes.Length;
            numericWidth.Enabled = numericHeight.Enabled = custom;
            if (!custom)
            {
                numericWidth.Value = m_sizes[comboBoxSize.SelectedIndex].Width;
                numericHeight.Value = m_sizes[comboBoxSize.SelectedIndex].Height;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            NewCanvasSize = new Size((int)numericWidth.Value, (int)numericHeight.Value);
            // The index is the revision itself, since entries were added for revisions 0 upward in
            // order.
            DroidRevision = comboBoxRevision.SelectedIndex;
        }
    }
}
