/*
 * A find dialog for a RichTextBox owned by the main form: it steps forward or backward through
 * matches and can paint every match with a chosen background colour. Find Next and Find Previous
 * start from the box's current selection, use ordinal string searches and wrap around, either
 * silently when "start at top" is checked or after asking. Highlight first resets the whole text's
 * background, then walks RichTextBox.Find across the text. The highlight colour lives in
 * application settings, which the exit button saves. Closing is cancelled, so the form is only
 * hidden and can be shown again.
 */
using System;
using System.Windows.Forms;
using LibUtils;
using System.Drawing;
using LibCommon;

namespace MonitorApp
{
    public partial class FormFind : Form
    {
        private RichTextBox m_textBox = null;
        private FormMain m_parent = null;
        public FormFind( FormMain parent, RichTextBox textBox)
        {
            m_textBox = textBox;
            InitializeComponent();
            m_parent = parent;
            Theme.CustomiseForm(this);
        }

        private void qButtonFindNext_Click(object sender, EventArgs e)
        {
            if (comboBoxSearch.Text.Length <= 0)
                return;

            // Starting two characters past the selection moves beyond the current match so it is
            // not found again; a selection at 10 searches from 12.
            int start = m_textBox.SelectionStart + 2;
            // A start at or past the end wraps to 0, silently or after asking, so IndexOf never
            // gets a start beyond the text.
            if (start >= m_textBox.Text.Length && checkBoxStartAtTop.Checked)
            {
                start = 0;
            }
            else if (start >= m_textBox.Text.Length)
            {
                DialogResult dialog = ThemedMessageBox.Show(this, "Reached the end of the file.  Start from the beginning?",
                                                            "End of document reached.",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog != DialogResult.Yes)
                    return;
                start = 0;
            }


            // Only the match-case box affects this search; the whole-word box is used only by
            // Highlight.
            StringComparison eMartch;
            if (checkBoxMatchCase.Checked)
                eMartch = StringComparison.Ordinal;
            else
                eMartch = StringComparison.OrdinalIgnoreCase;

            start = m_textBox.Text.IndexOf(comboBoxSearch.Text, start, eMartch);
            // Nothing was found after the selection, so with wrapping on, the search is repeated
            // from the top.
            if (start < 0 && checkBoxStartAtTop.Checked)
            {   // could be empty as select now in middle.
                start = 0;
                start = m_textBox.Text.IndexOf(comboBoxSearch.Text, start, eMartch);
            }
            if (start < 0)
            {
                ThemedMessageBox.Show(this, "string: '" + comboBoxSearch.Text.ToString() + "' not found", "No Matches",
                                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Selecting the match shows it and also sets SelectionStart, which the next click
            // starts from.
            m_textBox.Select(start, comboBoxSearch.Text.Length);
            m_textBox.ScrollToCaret();
            m_textBox.Focus();
        }

        private void qButtonFindPrevious_Click(object sender, EventArgs e)
        {
            if (comboBoxSearch.Text.Length <= 0)
                return;

            // Backward search starts two before the selection, so a current match at 10 is
            // searched for from 8 and passed over.
            int start = m_textBox.SelectionStart - 2;
            // With "start at top" checked, the search wraps to the end, and the prompt below is
            // reached only if the text is empty.
            if (start <= 0 && checkBoxStartAtTop.Checked)
            {
                start = m_textBox.Text.Length;
            }
            if (start <= 0)
            {
                DialogResult dialog = ThemedMessageBox.Show(this, "Reached the start of the file.  Start from the end again?",
                                                            "Start of document reached.",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialog != DialogResult.Yes)
                    return;
                start = m_textBox.Text.Length;
            }


            StringComparison eMartch;
            if (checkBoxMatchCase.Checked)
                eMartch = StringComparison.Ordinal;
            else
                eMartch = StringComparison.OrdinalIgnoreCase;

            // LastIndexOf scans from start toward the beginning, finding the nearest earlier
            // match.
            start = m_textBox.Text.LastIndexOf(comboBoxSearch.Text, start, eMartch);
            if (start < 0 && checkBoxStartAtTop.Checked)
            {   // position in the middle so may be empty.
                start = m_textBox.Text.Length;
                start = m_textBox.Text.LastIndexOf(comboBoxSearch.Text, start, eMartch);
            }
            if(start < 0)
            {
                ThemedMessageBox.Show(this, "string: " + comboBoxSearch.Text.ToString() + " not found", "No Matches",
                                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            m_textBox.Select(start, comboBoxSearch.Text.Length);
            m_textBox.ScrollToCaret();
            m_textBox.Focus();
        }
        /// <summary>
        /// Selecting all before setting the colour resets the background of the whole text, and it
        /// leaves everything selected.
        /// </summary>
        private void ClearHighlight()
        {
            m_textBox.SelectAll();
            m_textBox.SelectionBackColor = System.Drawing.SystemColors.Info;
        }
        private void buttonHighlight_Click(object sender, EventArgs e)
        {
            if (comboBoxSearch.Text.Length <= 0)
                return;
            // On failure, any earlier colouring is cleared; the term is still added to the combo's
            // history, once.
            if( !Highlight(comboBoxSearch.Text, checkBoxMatchCase.Checked, checkBoxWholeWord.Checked))
            {
                ClearHighlight();
                ThemedMessageBox.Show(string.Format("Can't find the \"{0}\" in RichTextBox control", comboBoxSearch.Text));
            }
            if (!comboBoxSearch.Items.Contains(comboBoxSearch.Text))
            {
                comboBoxSearch.Items.Add(comboBoxSearch.Text);
            }
        }
        /// <summary>
        /// Each Find call selects its match and returns its index, so colouring the selection
        /// paints that match. The next search starts one past the match start, so overlapping
        /// matches count: "aa" in "aaa" is coloured at 0 and 1. The loop ends when Find returns -1,
        /// and the result is whether anything matched.
        /// </summary>
        public bool Highlight(string findWhat , bool ismatchCase , bool ismatchWholeWord)
        {
            ClearHighlight();
            int inputLocation = 0;
            RichTextBoxFinds richTextBoxFindings = RichTextBoxFinds.None;
            if (ismatchCase & ismatchWholeWord)
                richTextBoxFindings = RichTextBoxFinds.WholeWord | RichTextBoxFinds.MatchCase;
            else if (ismatchCase)
                richTextBoxFindings = RichTextBoxFinds.MatchCase;
            else if (ismatchWholeWord)
                richTextBoxFindings = RichTextBoxFinds.WholeWord;
            else
                richTextBoxFindings = RichTextBoxFinds.None;

            bool isFound = false;
            int output_Index = -1;

            while ((output_Index = m_textBox.Find(findWhat, inputLocation, richTextBoxFindings)) > -1)
            {
                isFound = true;
                m_textBox.SelectionBackColor = buttonColorChange.BackColor ;
                inputLocation = output_Index + 1;
            }

            return isFound;
        }
        /// <summary>
        /// Saving here persists the highlight colour chosen in buttonColorChange_Click; the form is
        /// hidden, not closed.
        /// </summary>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.Save();
            this.Hide();
        }

        /// <summary>
        /// Enter in the search box acts as Find Next.
        /// </summary>
        private void comboBoxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ButtonFindNext.PerformClick();
            }
        }

        /// <summary>
        /// The dialog opens on the current colour. On OK, the button shows the new colour with
        /// inverse text so its label stays readable, and the setting changes in memory until exit
        /// saves it.
        /// </summary>
        private void buttonColorChange_Click(object sender, EventArgs e)
        {
            using (ColorDialog colorD = new ColorDialog())
            {
                colorD.AnyColor = true;
                colorD.FullOpen = true;
                colorD.Color = buttonColorChange.BackColor;
                if (DialogResult.OK == colorD.ShowDialog(this))
                {
                    buttonColorChange.BackColor = colorD.Color;
                    buttonColorChange.ForeColor = MonitorApp.Utils.ColorRGB.Inverse(colorD.Color);
                    Properties.Settings.Default.Highlight = buttonColorChange.BackColor;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            ClearHighlight();
        }

        /// <summary>
        /// Restores the saved highlight colour onto the button, which Highlight reads its colour
        /// from.
        /// </summary>
        private void FormFind_Load(object sender, EventArgs e)
        {
            Icon = Properties.Resources.Find;
            buttonColorChange.BackColor = Properties.Settings.Default.Highlight;
        }

        /// <summary>
        /// Cancelling the close and hiding the form keeps this instance alive for reuse; it is also
        /// moved to the parent's position.
        /// </summary>
        private void FormFind_FormClosing(object sender, FormClosingEventArgs e)
        {
            Location = new Point(m_parent.Location.X, m_parent.Location.Y);
            this.Hide();
            e.Cancel = true;    // incase someone cancels
        }
    }
}
