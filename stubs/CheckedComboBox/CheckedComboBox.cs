// Stand-in for CheckedComboBox, the CodeProject "ComboBox with a CheckedListBox as a drop-down" control
// (not served), with its item class CCBoxItem. The Watcher names both without a using, so they stand in
// its namespace. The drop-down is a CheckedListBox in a ToolStripDropDown; Text is the checked items'
// names joined by ValueSeparator.
using System;
using System.Text;
using System.Windows.Forms;

namespace Watcher
{
    public class CCBoxItem
    {
        public string Name { get; set; }
        public int Value { get; set; }

        public CCBoxItem(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class CheckedComboBox : ComboBox
    {
        private readonly CheckedListBox m_list = new CheckedListBox();
        private readonly ToolStripDropDown m_dropDown = new ToolStripDropDown();

        public string ValueSeparator { get; set; } = ", ";

        public new CheckedListBox.ObjectCollection Items => m_list.Items;
        public CheckedListBox.CheckedItemCollection CheckedItems => m_list.CheckedItems;

        public CheckedComboBox()
        {
            DropDownHeight = 1;
            m_list.CheckOnClick = true;
            m_list.BorderStyle = BorderStyle.None;
            m_list.ItemCheck += (s, e) => BeginInvokeIfReady(UpdateText);
            m_dropDown.Items.Add(new ToolStripControlHost(m_list) { Padding = Padding.Empty, Margin = Padding.Empty, AutoSize = false, ControlAlign = System.Drawing.ContentAlignment.TopLeft });
            m_dropDown.Padding = Padding.Empty;
        }

        public void SetItemChecked(int index, bool isChecked)
        {
            m_list.SetItemChecked(index, isChecked);
            UpdateText();
        }

        public bool GetItemChecked(int index)
        {
            return m_list.GetItemChecked(index);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            m_list.BackColor = BackColor;
            m_list.ForeColor = ForeColor;
            m_list.Font = Font;
            int height = Math.Min(Math.Max(m_list.Items.Count, 1), 10) * m_list.ItemHeight + 2; // the items and the border
            m_dropDown.Items[0].Size = new System.Drawing.Size(Width, height);
            m_dropDown.Show(this, 0, Height);
            BeginInvokeIfReady(() => DroppedDown = false);
        }

        private void BeginInvokeIfReady(Action action)
        {
            if (IsHandleCreated)
                BeginInvoke(action);
            else
                action();
        }

        private void UpdateText()
        {
            var text = new StringBuilder();
            foreach (object item in m_list.CheckedItems)
            {
                if (text.Length > 0)
                    text.Append(ValueSeparator);
                text.Append(item);
            }
            Text = text.ToString();
        }
    }
}
