// Stand-in for PresentationControls.CheckBoxComboBox, the CodeProject "ComboBox with check boxes" control (not
// served), with CheckBoxComboBoxItem and CheckBoxProperties: the members the Scheduler calls. Every entry of
// Items has a check box in CheckBoxItems (found by index or by its text); the drop-down lists them as check items, and
// the combo shows the checked ones' texts. In DropDownList style, Clear() leaves the blank first item the
// control keeps in that style (callers skip items whose Text is empty).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PresentationControls
{
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    public class CheckBoxComboBoxItem : CheckBox
    {
        internal readonly object ComboBoxItem;

        internal CheckBoxComboBoxItem(object item, Color foreColor)
        {
            ComboBoxItem = item;
            Text = item == null ? "" : item.ToString();
            ForeColor = foreColor;
            AutoSize = true;
        }
    }

    public class CheckBoxComboBoxItemList : List<CheckBoxComboBoxItem>
    {
        /// <summary>The item whose text is displayName; null if there is none.</summary>
        public CheckBoxComboBoxItem this[string displayName]
        {
            get { return Find(item => item.Text == displayName); }
        }
    }

    public class CheckBoxComboBox : ComboBox
    {
        private readonly CheckBoxComboBoxItemList m_items = new CheckBoxComboBoxItemList();
        private readonly ToolStripDropDownMenu m_dropDown = new ToolStripDropDownMenu { ShowImageMargin = false, ShowCheckMargin = true };

        public CheckBoxProperties CheckBoxProperties { get; set; } = new CheckBoxProperties();
        public string DisplayMemberSingleItem { get; set; } = "";

        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownHeight = 1;
            m_dropDown.Closing += (s, e) => e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.ItemClicked;
        }

        /// <summary>A check box for each entry of Items, in their order; boxes of entries still there keep their state.</summary>
        public CheckBoxComboBoxItemList CheckBoxItems
        {
            get
            {
                List<CheckBoxComboBoxItem> old = new List<CheckBoxComboBoxItem>(m_items);
                m_items.Clear();
                foreach (object entry in Items)
                {
                    CheckBoxComboBoxItem item = old.FirstOrDefault(o => Equals(o.ComboBoxItem, entry));
                    if (item == null)
                    {
                        item = new CheckBoxComboBoxItem(entry, CheckBoxProperties.ForeColor);
                        item.CheckedChanged += (s, e) => Invalidate();
                    }
                    old.Remove(item);
                    m_items.Add(item);
                }
                return m_items;
            }
        }

        public void Clear()
        {
            Items.Clear();
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                Items.Add("");
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                string text = string.Join(", ", m_items.Where(i => i.Checked && i.Text.Length > 0).Select(i => i.Text));
                TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            m_dropDown.Items.Clear();
            m_dropDown.Font = Font;
            foreach (CheckBoxComboBoxItem item in CheckBoxItems.Where(i => i.Text.Length > 0))
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text) { Checked = item.Checked, CheckOnClick = true, ForeColor = item.ForeColor };
                menuItem.CheckedChanged += (s, e2) => item.Checked = menuItem.Checked;
                m_dropDown.Items.Add(menuItem);
            }
            m_dropDown.Show(this, 0, Height);
            BeginInvoke((Action)(() => DroppedDown = false));
        }
    }
}
