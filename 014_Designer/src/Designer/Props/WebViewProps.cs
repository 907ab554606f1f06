/*
 * Edits one web view control in the designer's property panel. The fields cover position, size and
 * z-order, single or multi-site mode, server URL, server push, the update and validity intervals,
 * and a grid of sites with their intervals. The constructor fills every field from the control,
 * including one grid row per SiteList entry. Only then does it turn on handleEvents, so loading
 * does not write back. Single-value fields go to the control as they change, while TransferSites
 * copies the grid back whole after each finished cell edit or row deletion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Designer.UserControls
{
    public partial class WebViewProps : UserControl, IProps
    {
        /// <summary>
        /// The web view being edited; fixed for the panel's lifetime.
        /// </summary>
        private readonly WebViewControl m_associatedControl;
        /// <summary>
        /// Gates the field handlers only; the grid handlers call TransferSites regardless.
        /// </summary>
        private bool handleEvents;

        public WebViewProps(WebViewControl control)
        {
            m_associatedControl = control;
            InitializeComponent();

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            radioButtonSingle.Checked = !m_associatedControl.IsMultisite;
            radioButtonMulti.Checked = m_associatedControl.IsMultisite;
            textBoxUrl.Text = m_associatedControl.ServerURL;
            checkBoxServerPush.Checked = m_associatedControl.IsServerPush;
            numericUpDownUpdateInterval.Value = m_associatedControl.UpdateIntervalMins;
            numericUpDownValidity.Value = m_associatedControl.ValidityIntervalHours;
            // Each row holds the site text and its interval as a string; TransferSites parses that
            // string back into a number.
            foreach (KeyValuePair<string, int> site in m_associatedControl.SiteList)
                dataGridViewSites.Rows.Add(site.Key, site.Value.ToString());
            handleEvents = true;
        }

        public void Conclude()
        {
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        /// <summary>
        /// Not gated by handleEvents; int.Parse expects the combo text to be an integer.
        /// </summary>
        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        /// <summary>
        /// Commits on pointer leave and keeps Y from the current location; non-integer text is
        /// ignored.
        /// </summary>
        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int locX;
            if (!int.TryParse(textBoxLocationX.Text, out locX))
                return;
            m_associatedControl.Location = new Point(locX, m_associatedControl.Location.Y);
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int locY;
            if (!int.TryParse(textBoxLocationY.Text, out locY))
                return;
            m_associatedControl.Location = new Point(m_associatedControl.Location.X, locY);
        }

        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
            if (!int.TryParse(textBoxLocationWidth.Text, out width))
                return;
            m_associatedControl.Width = width;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!int.TryParse(textBoxLocationHeight.Text, out height))
                return;
            m_associatedControl.Height = height;
        }

        /// <summary>
        /// Both radio handlers store radioButtonMulti.Checked, so whichever one fires, the stored
        /// mode matches the selected button.
        /// </summary>
        private void radioButtonSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.IsMultisite = radioButtonMulti.Checked;
        }

        private void radioButtonMulti_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.IsMultisite = radioButtonMulti.Checked;
        }

        private void textBoxUrl_TextChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ServerURL = textBoxUrl.Text;
        }

        private void checkBoxServerPush_CheckedChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.IsServerPush = checkBoxServerPush.Checked;
        }

        private void numericUpDownUpdateInterval_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.UpdateIntervalMins = (int)numericUpDownUpdateInterval.Value;
        }

        private void numericUpDownValidity_ValueChanged(object sender, EventArgs e)
        {
            if (!handleEvents)
                return;
            m_associatedControl.ValidityIntervalHours = (int)numericUpDownValidity.Value;
        }

        /// <summary>
        /// Runs after any finished cell edit and rebuilds the whole list rather than patching one
        /// entry.
        /// </summary>
        private void dataGridViewSites_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            TransferSites();
        }

        /// <summary>
        /// A deleted row simply drops out of the rebuilt list.
        /// </summary>
        private void dataGridViewSites_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            TransferSites();
        }

        // Copies the sites of the grid (URL, seconds) into the control's site list.
        private void TransferSites()
        {
            // Starts from an empty list, so removed or emptied rows leave no stale entries.
            m_associatedControl.SiteList = new List<KeyValuePair<string, int>>();
            foreach (DataGridViewRow row in dataGridViewSites.Rows)
            {
                // Skips the grid's placeholder row and rows without a URL; Convert.ToString turns
                // a null cell into an empty string, so untouched cells are caught as well.
                if (row.IsNewRow || string.IsNullOrEmpty(Convert.ToString(row.Cells[0].Value)))
                    continue;
                int interval;
                // A missing or non-numeric interval leaves interval at 0: "30" gives 30, while
                // "abc" or an empty cell gives 0. The row is still kept.
                int.TryParse(Convert.ToString(row.Cells[1].Value), out interval);
                m_associatedControl.SiteList.Add(new KeyValuePair<string, int>(row.Cells[0].Value.ToString(), interval));
            }
        }
    }
}
