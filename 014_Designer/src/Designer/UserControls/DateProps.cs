/*
 * Works as the property panel for one DateControl: the constructor copies the control's layout,
 * z-index, line count, text style and date format into the editors, and each editor's handler
 * writes its value straight back and repaints. The control's LocationChanged and SizeChanged
 * events flow the other way and refresh the text boxes, so moving or resizing on the canvas keeps
 * the panel current. The handleEvent flag is shared state that stops the date-format handler from
 * reacting to its own rewrite of the text box.
 */
#region

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LibCommon;
using Designer.Text;

#endregion

namespace Designer.UserControls
{
    public partial class DateProps : UserControl, IProps
    {   
        /// <summary>
        /// The control whose properties this panel edits; every handler reads from or writes to it.
        /// </summary>
        private readonly DateControl m_associatedControl;
        /// <summary>
        /// Cleared while the date-format handler assigns the text box, so the TextChanged raised by
        /// that assignment returns at once instead of recursing.
        /// </summary>
        private bool handleEvent = true;

        public DateProps(DateControl control)
        {
            m_associatedControl = control;

            // Subscribed before InitializeComponent, but the handlers touch the text boxes, so
            // they depend on the control not moving or resizing before the constructor finishes.
            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            InitializeComponent();

            comboBoxZIndex.Text = "" + m_associatedControl.Zindex;
            textDescriptorEx.Parameters = m_associatedControl.MTextParameters;

            // radioButtonOneLine is already checked by the designer, so the default case raises no
            // CheckedChanged and leaves the control's NumberOfLines untouched, e.g. a stored 0
            // stays 0 while the panel shows 1 line.
            switch (m_associatedControl.NumberOfLines)
            {
                case 2:
                    radioButtonTwoLine.Checked = true;
                    break;
                case 3:
                    radioButtonThreeLine.Checked = true;
                    break;
                default:
                    radioButtonOneLine.Checked = true;
                    break;
            }

            textBoxLocationX.Text = "" + m_associatedControl.Location.X;
            textBoxLocationY.Text = "" + m_associatedControl.Location.Y;
            textBoxLocationHeight.Text = "" + m_associatedControl.Height;
            textBoxLocationWidth.Text = "" + m_associatedControl.Width;
            comboBoxZIndex.Text = "" + m_associatedControl.Zindex;
            // Raises TextChanged with handleEvent true, so the stored format is normalized and
            // written back to the control as soon as the panel is built.
            textBoxDateFormat.Text = m_associatedControl.DateFormatString;
        }

        public void Conclude()
        {
        }

        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            textBoxLocationWidth.Text = "" + m_associatedControl.Width;
            textBoxLocationHeight.Text = "" + m_associatedControl.Height;
        }

        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            textBoxLocationX.Text = "" + m_associatedControl.Location.X;
            textBoxLocationY.Text = "" + m_associatedControl.Location.Y;
        }

        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parses the combo text; the list only offers 1 to 9, but typed text that is not a
            // number makes Parse throw.
            m_associatedControl.Zindex = Int32.Parse(comboBoxZIndex.Text);
        }

        /// <summary>
        /// The value is applied only when the pointer leaves the box; text that does not parse is
        /// ignored. Setting Location raises LocationChanged, which rewrites both coordinate boxes.
        /// </summary>
        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
            if (!Int32.TryParse(textBoxLocationX.Text, out locX))
                return;
            m_associatedControl.Location = new Point(locX, m_associatedControl.Location.Y); 
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int locY;
            if (!Int32.TryParse(textBoxLocationY.Text, out locY))
                return;
            m_associatedControl.Location = new Point(m_associatedControl.Location.X, locY);
        }

        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
            if (!Int32.TryParse(textBoxLocationWidth.Text, out width))
                return;
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!Int32.TryParse(textBoxLocationHeight.Text, out height))
                return;
            m_associatedControl.Height = height;
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        private void textDescriptorEx_TextParamsChangedEvent(object o, Text.TextParameters tp)
        {
            // Repaint is called after the new parameters are stored so the control draws with
            // them.
            m_associatedControl.MTextParameters = tp;
            m_associatedControl.Repaint();
        }

        /// <summary>
        /// CheckedChanged fires on unchecking as well as checking, and these handlers do not test
        /// Checked, so each change writes a line count and repaints.
        /// </summary>
        private void radioButtonOneLine_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.NumberOfLines = 1;
            m_associatedControl.RepaintAll();
        }

        private void radioButtonTwoLine_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.NumberOfLines = 2;
            m_associatedControl.RepaintAll();
        }

        private void radioButtonThreeLine_CheckedChanged(object sender, EventArgs e)
        {
            m_associatedControl.NumberOfLines = 3;
            m_associatedControl.RepaintAll();
        }

        private void textBoxDateFormat_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvent)
                return;

            var sPos = textBoxDateFormat.SelectionStart;
            // Forces the case the format letters need (yyyy, MM, dd) and collapses double spaces,
            // e.g. "DD mm YYYY" becomes "dd MM yyyy".
            var textToEdit = textBoxDateFormat.Text.Replace('Y', 'y').Replace('m', 'M').Replace('D', 'd').Replace("  ", " ");
            var sb = new StringBuilder();
            foreach (var c in textToEdit)
            {
                // Keeps only M, y, d and space, so separators vanish: "dd/MM/yyyy" becomes
                // "ddMMyyyy", and "HH:mm" becomes "MM".
                if (c != 'M' && c != 'y' && c != 'd' && c !=  ' ') continue;
                sb.Append(c);
            }
            var clean = sb.ToString();
            // Three characters or fewer fall back to "ddd"; "MM" from the example above becomes
            // "ddd".
            if (clean.Length <= 3)
                clean = "ddd";
            handleEvent = false;
            textBoxDateFormat.Text = clean;
            // Restores the caret position saved before the rewrite, since assigning Text moves it.
            textBoxDateFormat.SelectionStart = sPos;
            m_associatedControl.DateFormatString = textBoxDateFormat.Text;
            m_associatedControl.RepaintAll();
            handleEvent = true;
        }
    }
}
