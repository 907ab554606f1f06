/*
 * Searches a RichTextBox supplied by the owning control, either moving the selection to the next
 * or previous match or painting every match with a chosen background colour. Find Next and Find
 * Previous read the search text and option boxes on each click, start from an offset derived from
 * the current selection, search the Text string with an ordinal comparison, and select and scroll
 * to the hit. Highlight resets the whole text's background, then colours each match in turn
 * through RichTextBox.Find. The highlight colour lives in buttonColorChange.BackColor, is loaded
 * from the user settings and written back to them, and is saved on Exit. Closing only hides the
 * form, so one instance is reused.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LibCommon;
using LibUtils;

namespace Monitor
{
    public partial class FormFind : Form
    {
        /// <summary>
        /// All searching, selecting and colouring act on this box; nothing here checks it for null,
        /// so the constructor must be given a real box.
        /// </summary>
        private RichTextBox m_textBox = null;
        /// <summary>
        /// Used only to place this form at the owner's position on load and on close.
        /// </summary>
        private ControlMonitor m_parent;

        public FormFind(ControlMonitor parent, RichTextBox textBox)
        {
            m_textBox = textBox;

            InitializeComponent();

            m_parent = parent;

            Theme.CustomiseForm(this);  // set up form default colours
        }

        private void qButtonFindNext_Click(object sender, EventArgs e)
        {
            if (comboBoxSearch.Text.Length <= 0)
                return;

            // Starting two characters past the selection start skips the match that is already
            // selected, e.g. a match selected at 10 makes the search begin at 12.
            int start = m_textBox.SelectionStart + 2;

            // Past the end, From top wraps silently to 0; without it the user is asked, and No
            // ends the search.
            if (start >= m_textBox.Text.Length && checkBoxStartAtTop.Checked)
                start = 0;

            else if (start >= m_textBox.Text.Length)
            {
                if (ThemedMessageBox.Show(this, "Reached the end of the file.  Start from the beginning?",
                                                "End of document reached.",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    start = 0;
                else
                    return;
            }

            StringComparison comp;

            // Only case sensitivity applies here; the Whole words box is read only by Highlight.
            if (checkBoxMatchCase.Checked)
                comp = StringComparison.Ordinal;
            else
                comp = StringComparison.OrdinalIgnoreCase;

            start = m_textBox.Text.IndexOf(comboBoxSearch.Text, start, comp);

            // With From top checked, a miss is retried once from the beginning; a second miss
            // falls through to the not-found message.
            if (start < 0 && checkBoxStartAtTop.Checked)
            {
                start = 0;
                start = m_textBox.Text.IndexOf(comboBoxSearch.Text, start, comp);
            }

            if (start < 0)
            {
                ThemedMessageBox.Show(this, "string: '" + comboBoxSearch.Text.ToString() + "' not found", "No Matches", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The selection made here becomes the anchor that the next Find Next or Find Previous
            // click starts from.
            m_textBox.Select(start, comboBoxSearch.Text.Length);
            m_textBox.ScrollToCaret();
            m_textBox.Focus();
        }

        private void qButtonFindPrevious_Click(object sender, EventArgs e)
        {
            if (comboBoxSearch.Text.Length <= 0)
                return;

            // The backward search mirrors Find Next: a selection at 10 makes LastIndexOf search
            // backward from 8.
            int start = m_textBox.SelectionStart - 2;

            // At or before the top, From top jumps to the end of the text instead of asking the
            // user.
            if (start <= 0 && checkBoxStartAtTop.Checked)
                start = m_textBox.Text.Length;

            if (start <= 0)
            {
                if (ThemedMessageBox.Show(this, "Reached the start of the file.  Start from the end again?",
                                                "Start of document reached.",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    start = m_textBox.Text.Length;
                else
                    return;
            }

            StringComparison comp;

            if (checkBoxMatchCase.Checked)
                comp = StringComparison.Ordinal;
            else
                comp = StringComparison.OrdinalIgnoreCase;

            start = m_textBox.Text.LastIndexOf(comboBoxSearch.Text, start, comp);

            if (start < 0 && checkBoxStartAtTop.Checked)
            {
                start = m_textBox.Text.Length;
                start = m_textBox.Text.LastIndexOf(comboBoxSearch.Text, start, comp);
            }

            if (start < 0)
            {
                ThemedMessageBox.Show(this, "string: " + comboBoxSearch.Text.ToString() + " not found", "No Matches", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_textBox.Select(start, comboBoxSearch.Text.Length);
            m_textBox.ScrollToCaret();
            m_textBox.Focus();
        }

        /// <summary>
        /// Leaves the whole text selected, with its background set back to the Info system colour.
        /// </summary>
        private void ClearHighlight()
        {
            m_textBox.SelectAll();
            m_textBox.SelectionBackColor = System.Drawing.SystemColors.Info;
        }

        #region Highlight_Text

        private void buttonHighlight_Click(object sender, EventArgs e)
        {
            if (comboBoxSearch.Text.Length <= 0)
                return;

            if (!Highlight(comboBoxSearch.Text, checkBoxMatchCase.Checked, checkBoxWholeWord.Checked))
            {
                ClearHighlight();
                String strNotFound_and = String.Format("Can't find the \"{0}\" in RichTextBox control", comboBoxSearch.Text);
                ThemedMessageBox.Show(this, strNotFound_and);
            }

            // The term joins the drop-down history whether or not it was found, and is added only
            // once.
            if (!comboBoxSearch.Items.Contains(comboBoxSearch.Text))
                comboBoxSearch.Items.Add(comboBoxSearch.Text);
        }

        /// <summary>
        /// Each Find call selects its hit, so setting SelectionBackColor colours just that match.
        /// Advancing startIndex by one past the hit's start lets overlapping matches count, e.g.
        /// "aa" in "aaa" is coloured at 0 and 1. The loop stops when Find returns -1.
        /// </summary>
        public bool Highlight(String findWhat, bool ismatchCase, bool ismatchWholeWord)
        {
            ClearHighlight();
            int startIndex = 0;
            RichTextBoxFinds regFinds = RichTextBoxFinds.None;

            // The flags end up as both options when both are checked, MatchCase alone, WholeWord
            // alone, or None.
            if (ismatchCase & ismatchWholeWord)
            {
                regFinds |= RichTextBoxFinds.WholeWord;
                regFinds |= RichTextBoxFinds.MatchCase;
            }
            if (ismatchCase)
                regFinds |= RichTextBoxFinds.MatchCase;
            else if (ismatchWholeWord)
                regFinds |= RichTextBoxFinds.WholeWord;
            else
                regFinds = RichTextBoxFinds.None;

            bool found = false;

            while (startIndex > -1)
            {
                startIndex = m_textBox.Find(findWhat, startIndex, regFinds);
                if (startIndex > -1)
                {
                    found = true;
                    m_textBox.SelectionBackColor = buttonColorChange.BackColor;
                    startIndex++;
                }
            }

            return found;
        }   // End of Method : Highlight

        #endregion

        #region Form_Click_Callbacks


        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Saving here also persists a highlight colour picked with the Color button, which
            // until now was held only in memory.
            Monitor.Properties.Settings.Default.Save();
            this.Hide();
        }

        #endregion

        #region Process_Return_Key

        private void comboBoxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box acts as Find Next.
            if (e.KeyChar == '\r')
            {
                ButtonFindNext.PerformClick();
            }
        }

        #endregion

        #region Colour_Dialogue_Button

        private void buttonColorChange_Click(object sender, EventArgs e)
        {
            using (ColorDialog CD = new ColorDialog())
            {
                CD.AnyColor = true;
                CD.FullOpen = true;
                // The dialog opens on the current highlight colour; Cancel leaves the button and
                // the setting unchanged.
                CD.Color = buttonColorChange.BackColor;

                if (CD.ShowDialog(this) == DialogResult.OK)
                {
                    buttonColorChange.BackColor = CD.Color;
                    // The button's text colour is set from ColorRGB.Inverse of the chosen colour.
                    buttonColorChange.ForeColor = Monitor.Utils.ColorRGB.Inverse(CD.Color);
                    Monitor.Properties.Settings.Default.Highlight = buttonColorChange.BackColor;
                }
            }
        }
        #endregion

        #region Form_Callbacks

        private void button1_Click(object sender, EventArgs e)
        {
            ClearHighlight();
        }

        private void FormFind_Load(object sender, EventArgs e)
        {
            this.Location = new Point(m_parent.Location.X, m_parent.Location.Y);    // line it up with the parent.
            this.Icon = Monitor.Properties.Resources.Find;  // format form.
            // Restores the highlight colour saved in the settings, which Highlight then uses via
            // this button's BackColor.
            this.buttonColorChange.BackColor = Monitor.Properties.Settings.Default.Highlight;
        }

        private void FormFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Location = new Point(m_parent.Location.X, m_parent.Location.Y);    // line it up with the parent.
            this.Hide();
            // Cancelling the close keeps this instance and its search history alive for the next
            // time the owner shows it.
            e.Cancel = true;
        }
        #endregion
    }   // End of Class : FormFind

}   // End of Namespace : Monitor
