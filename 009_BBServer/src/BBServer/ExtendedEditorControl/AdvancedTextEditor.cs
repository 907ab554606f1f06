using System;
using System.Drawing;
using System.Windows.Forms;

using LibUtils;

namespace ExtendedEditorControl
{
    /// <summary>
    /// A rich-text editor for the text shown in a bulletin-board area: what is written is what its snapshot shows.
    /// Its right-click menu sets the font, the colours and the alignment of the selected text.
    /// </summary>
    public class AdvancedTextEditor : RichTextBox
    {
        public AdvancedTextEditor()
        {
            BorderStyle = BorderStyle.None;
            Font = new Font(FontFamily.GenericSansSerif, 24f);
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add("Font...", null, (s, e) => PickFont());
            ContextMenuStrip.Items.Add("Text Colour...", null, (s, e) =>
            {
                Color color = SelectionColor;
                if (CommonDialogs.SelectColor(this, ref color)) SelectionColor = color;
            });
            ContextMenuStrip.Items.Add("Background...", null, (s, e) =>
            {
                Color color = BackColor;
                if (CommonDialogs.SelectColor(this, ref color)) BackColor = color;
            });
            ContextMenuStrip.Items.Add(new ToolStripSeparator());
            ContextMenuStrip.Items.Add("Align Left", null, (s, e) => SelectionAlignment = HorizontalAlignment.Left);
            ContextMenuStrip.Items.Add("Centre", null, (s, e) => SelectionAlignment = HorizontalAlignment.Center);
            ContextMenuStrip.Items.Add("Align Right", null, (s, e) => SelectionAlignment = HorizontalAlignment.Right);
        }

        private void PickFont()
        {
            using (FontDialog dialog = new FontDialog { Font = SelectionFont ?? Font })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    SelectionFont = dialog.Font;
            }
        }
    }
}
