/*
 * Edits one EventVideoControl. The constructor copies the control's z-index, event definition,
 * video map and bounds into the widgets. After that, changes flow both ways. LocationChanged and
 * SizeChanged on the control rewrite the bound text boxes, and leaving a text box writes its
 * parsed value back to the control. The grid pairs an event key in column 0 with a video path in
 * column 1. Every grid edit or context-menu action rebuilds the control's m_videos dictionary from
 * scratch through TransferFileInfo. The handleEvents flag stays false while the panel fills itself
 * in, so the event-definition handler ignores those programmatic changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LibCommon;
using LibUtils;

namespace Designer.EventDriven.UserControls
{
    public partial class EventVideoProps : UserControl, Designer.UserControls.IProps
    {
        /// <summary>
        /// The control being edited. This panel reads from it and writes to it, and it is returned
        /// by GetSelectedControl.
        /// </summary>
        private EventVideoControl m_associatedControl = null;
        /// <summary>
        /// Stays false until the constructor has loaded every value. eventInfoControl_OnChange also
        /// clears it briefly while it resets a duplicate name.
        /// </summary>
        private bool handleEvents = false;
        //---------------------------------------------------------------------
        public EventVideoProps(EventVideoControl control)
        {
            m_associatedControl = control;
            // Default handlers 
            m_associatedControl.LocationChanged += new EventHandler(m_associatedControl_LocationChanged);
            m_associatedControl.SizeChanged += new EventHandler(m_associatedControl_SizeChanged);
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            // Fill in all values
            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();
            eventDefControl.EventName = m_associatedControl.EventDef.DynaName;
            eventDefControl.DefaultVisibility = m_associatedControl.EventDef.DefaultVisibility;
            eventDefControl.Identifier = m_associatedControl.EventDef.CurrentIdentifier;
            m_associatedControl.BackgroundImage = m_associatedControl.BackgroundImage;
            // add file infos to the list
            foreach (KeyValuePair<string, string> file in m_associatedControl.m_videos)
            {
                // Each new row is cloned from the first grid row, so it gets the same two column
                // cells. With the grid's default add-row enabled, the empty new row is present as
                // Rows[0] even when the grid holds no data.
                DataGridViewRow row = (DataGridViewRow)dataGridViewFilenames.Rows[0].Clone();
                row.Cells[0].Value = file.Key;
                row.Cells[1].Value = file.Value;
                dataGridViewFilenames.Rows.Add(row);
            }
            // add location
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            // Turned on only now, so the OnChange calls raised while setting EventName and
            // DefaultVisibility above are ignored. Otherwise they would go through the
            // duplicate-name check.
            handleEvents = true;
        }
        //---------------------------------------------------------------------
        public void Conclude()
        {
        }
        //---------------------------------------------------------------------
        // event callbacks
        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            // add size
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            // Runs whenever the control is resized, including resizes made by the MouseLeave
            // handlers below, so the text boxes show the size actually applied.
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }
        //---------------------------------------------------------------------
        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            // add location
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            // After textBoxLocationX_MouseLeave sets a new Location, this handler echoes it back.
            // For example, typing 120 moves the control to (120, Y), and the box is then rewritten
            // with "120".
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }
        //---------------------------------------------------------------------
        private void comboBoxZIndex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The list holds "1" through "9", so choosing an entry yields an integer from 1 to 9.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }
        //---------------------------------------------------------------------
        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int x;
            // Values are committed only when the mouse leaves the box. Text that is not an integer
            // is ignored and leaves the control where it is.
            if (!int.TryParse(textBoxLocationX.Text, out x))
            {
                return;
            }

            // Only X changes; the current Y is kept.
            m_associatedControl.Location = new Point(x,
                m_associatedControl.Location.Y);
        }
        //---------------------------------------------------------------------
        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int y;
            if (!int.TryParse(textBoxLocationY.Text, out y))
            {
                return;
            }

            // Only Y changes; the current X is kept.
            m_associatedControl.Location = new Point(m_associatedControl.Location.X,
                y);
        }
        //---------------------------------------------------------------------
        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int x;
            if (!int.TryParse(textBoxLocationWidth.Text, out x))
            {
                return;
            }
            // Setting Width raises SizeChanged on the control, which rewrites both size boxes.
            m_associatedControl.Width = x;
        }
        //---------------------------------------------------------------------
        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int x;
            if (!int.TryParse(textBoxLocationHeight.Text, out x))
            {
                return;
            }
            // Setting Height raises SizeChanged on the control, which rewrites both size boxes.
            m_associatedControl.Height = x;
        }

        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        /// <summary>
        /// Transfer the info about videos and events for video File playing
        /// </summary>
        private void TransferFileInfo()
        {
            // The map is rebuilt from the grid every time, so rows removed from the grid also
            // disappear from m_videos.
            m_associatedControl.m_videos.Clear();
            // add file info
            foreach (DataGridViewRow row in dataGridViewFilenames.Rows)
            {
                // Scanning stops at the last or new row, so the placeholder row is never stored.
                if (IsLastRow(row))
                {
                    break;
                }
                // if no file is selected, use the default one or nothing
                if (!string.IsNullOrEmpty(Convert.ToString(row.Cells[0].Value)) && !string.IsNullOrEmpty(Convert.ToString(row.Cells[1].Value)) && File.Exists(row.Cells[1].Value.ToString()))
                {
                    // A row is kept only if it has an event key, a path, and a file that exists on
                    // disk. A repeated key overwrites the earlier entry. For example, rows
                    // ("A","x.avi") and ("A","y.avi") with both files present store only A→y.avi.
                    m_associatedControl.m_videos[row.Cells[0].Value.ToString()] = row.Cells[1].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Control change name or visibility
        /// </summary>
        private void eventInfoControl_OnChange(object source, EventArgs e)
        {
            if (!handleEvents)
            {
                return;
            }

            // A non-empty result from Interop.AddEventName is treated as a duplicate-name error.
            // This runs on every keystroke in the name box, because InfoEventControl raises
            // OnChange on each text change.
            if (Interop.AddEventName(eventDefControl.EventName, eventDefControl.Identifier).Length > 0)
            {
                ThemedMessageBox.Show(this, "Event Names have to be unique for each design.\nThis Event Name already exits.\nPlease choose another one!;",
                    "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing EventName raises TextChanged and then OnChange again. Turning the flag
                // off stops that nested call from re-entering this handler and re-checking an
                // empty name.
                handleEvents = false;
                eventDefControl.EventName = "";
                m_associatedControl.EventDef.DynaName = "";
                handleEvents = true;
                return;
            }

            // Reached only when the name is accepted. Name, visibility and identifier are then
            // copied to the control's event definition together.
            m_associatedControl.EventDef.DynaName = eventDefControl.EventName;
            m_associatedControl.EventDef.DefaultVisibility = eventDefControl.DefaultVisibility;
            m_associatedControl.EventDef.CurrentIdentifier = eventDefControl.Identifier;
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// handle the context menu of the list of files
        /// </summary>
        private void dataGridViewFilenames_MouseDown(object sender, MouseEventArgs e)
        {
            // no action, only context menu
            if (MouseButtons.Right != e.Button || 1 != e.Clicks)
            {
                // Only a single right-button click is handled; left clicks keep the grid's normal
                // selection.
                return;
            }

            // Clicks on the header or empty space give RowIndex -1 and change nothing.
            DataGridView.HitTestInfo hitTest = dataGridViewFilenames.HitTest(e.X, e.Y);
            // re-select
            if (-1 != hitTest.RowIndex)
            {
                // Selecting the row under the cursor before the context menu opens makes Add and
                // Remove act on that row. MultiSelect is off, so any previous selection is
                // dropped.
                dataGridViewFilenames.Rows[hitTest.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// the default image is taken as background
        /// </summary>
        private void dataGridViewFilenames_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // if none is set, don't do anything
            if ((null == dataGridViewFilenames.Rows[e.RowIndex].Cells[0].Value) ||
                (null == dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value))
            {
                // Both cells must already hold values. The Filename column is read-only, so its
                // value comes only from the Add menu item.
                return;
            }
            // complete entry
            if (!string.IsNullOrEmpty(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString()) &&
               File.Exists(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString()) && 
               !string.IsNullOrEmpty(dataGridViewFilenames.Rows[e.RowIndex].Cells[0].ToString()))
            {
                // The map is synced first, then a preview image is taken from the edited row's
                // video and used as the control's background.
                TransferFileInfo();
                // show wait cursor
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                Image img = Interop.GetImageFromVideo(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString());
                if (null != img)
                {
                    m_associatedControl.BackgroundImage = img;
                }
                else
                {
                    // If no frame can be taken from the video, the control falls back to its
                    // default background.
                    m_associatedControl.BackgroundImage = m_associatedControl.DefaultBackgroundImage;
                }
            }
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// handle the context menu of the list of files
        /// adding a movie file
        /// </summary>
        private void addToolStripMenu_Click(object sender, EventArgs e)
        {
            // one has to be selected, otherwise it doesn't work
            if (0 < dataGridViewFilenames.SelectedRows.Count)
            {
                string fileName = CommonDialogs.SelectVideoFile(this);
                // A cancelled dialog or a missing file leaves the row unchanged.
                if ((null != fileName) && (0 < fileName.Length) && new FileInfo(fileName).Exists)
                {
                    dataGridViewFilenames.SelectedRows[0].Cells[1].Value = fileName;
                    // The path lands in the selected row's Filename cell. It reaches m_videos only
                    // if that row also has an event key.
                    TransferFileInfo();
                }
            }
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// handle the context menu of the list of files
        /// removing the selected element,
        /// no removal when the selected one is the dummy element
        /// </summary>
        private void removeToolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // one has to be selected, otherwise it doesn't work
            if (0 < dataGridViewFilenames.SelectedRows.Count && !IsLastRow(dataGridViewFilenames.SelectedRows[0]))
            {
                // parameter check for removal
                try
                {
                    // is the selected row the one
                    if (dataGridViewFilenames.SelectedRows.Count > 0)
                    {
                        // The IsLastRow check above keeps the placeholder new row from being
                        // passed to Remove. Any exception from the removal is ignored.
                        dataGridViewFilenames.Rows.Remove(dataGridViewFilenames.SelectedRows[0]);
                    }
                }
                catch (System.Exception )
                {
                }
            }
            // Runs even when nothing was removed, so m_videos always matches the grid after this
            // menu item.
            TransferFileInfo();
        }
        //---------------------------------------------------------------------
        /// <summary>
        /// handle the context menu of the list of files
        /// remove all entries
        /// </summary>
        private void removeAllToolStripMenuRemoveAll_Click(object sender, EventArgs e)
        {
            // any rows in the list?
            try
            {
                if (0 < dataGridViewFilenames.Rows.Count)
                {
                    // After this, the map is rebuilt from whatever rows remain; the scan stops at
                    // the placeholder row.
                    dataGridViewFilenames.Rows.Clear();
                }
            }
            catch (System.Exception )
            {
            }
            TransferFileInfo();
        }

        /// <summary>
        /// Check for dummy row
        /// </summary>
        private bool IsLastRow(DataGridViewRow row)
        {
            // The last row by index counts as the placeholder, as does any row flagged as the new
            // row. Both Remove and TransferFileInfo rely on this test.
            if ((row.Index == (dataGridViewFilenames.Rows.Count - 1)) || row.IsNewRow)
            {
                return true;
            }
            return false;
        }
    }
}
