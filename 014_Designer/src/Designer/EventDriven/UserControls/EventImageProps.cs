using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using LibCommon;
using LibUtils;
using Designer.UserControls;

namespace Designer.EventDriven.UserControls
{
    public partial class EventImageProps : UserControl, IProps
    {
        private EventImageControl m_associatedControl;

        private bool handleEvents = false;

        #region Constructor

        public EventImageProps(EventImageControl control)
        {
            m_associatedControl = control;

            // Subscribe to controlm location change event.
            m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;

            // Subscribe to controlm size change event.
            m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;

            InitializeComponent();

            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();
            eventDefControl.EventName = m_associatedControl.EventDef.DynaName;
            eventDefControl.DefaultVisibility = m_associatedControl.EventDef.DefaultVisibility;
            eventDefControl.Identifier = m_associatedControl.EventDef.CurrentIdentifier;

            // The first listed image becomes the preview. With no images, the control falls back
            // to its default background.
            if (0 < m_associatedControl.m_images.Count)
            {
                m_associatedControl.BackgroundImage = Image.FromFile(m_associatedControl.m_images.First().Value);
            }
            else
            {
                m_associatedControl.BackgroundImage = m_associatedControl.DefaultBackground;
            }

            foreach (KeyValuePair<string, string> fileinfo in m_associatedControl.m_images)
            {
                // Rows[0] is the grid's empty new-row placeholder here, so cloning it yields a row
                // with the same column layout. Adding the clone places it above the placeholder,
                // which stays last.
                DataGridViewRow newRow = (DataGridViewRow)dataGridViewFilenames.Rows[0].Clone();

                newRow.Cells[0].Value = fileinfo.Key;
                newRow.Cells[1].Value = fileinfo.Value;
                dataGridViewFilenames.Rows.Add(newRow);
            }

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();

            // Until this point OnChange is ignored, so filling eventDefControl from the model
            // above neither writes back to EventDef nor runs the duplicate-name check.
            handleEvents = true;
        }
        #endregion

        #region IProps

        /// <summary>
        /// inrerface implemented for setting to default values.
        /// </summary>
        public void Conclude()
        {
        }
        #endregion

        /// <summary>
        /// Shows the new width and height of the control.
        /// </summary>
        private void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        /// <summary>
        /// Handle the change of a control location in X and Y
        /// </summary>
        private void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        /// <summary>
        /// Determines the level of the control on the screen.
        /// </summary>
        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list only offers "1" to "9", so a selection from the list always parses.
            m_associatedControl.Zindex = int.Parse(comboBoxZIndex.Text);
        }

        /// <summary>
        /// Modifies the posotion of the controlm in X-Axis
        /// </summary>
        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int x;
            // The edit is applied when the mouse leaves the box. Non-numeric text is ignored and
            // stays in the box until the control next moves.
            if (!int.TryParse(textBoxLocationX.Text, out x))
            {
                return;
            }

            m_associatedControl.Location = new Point(x, m_associatedControl.Location.Y);
        }

        /// <summary>
        /// Modifies the posotion of the controlm in Y-Axis
        /// </summary>
        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int y;
            if (!int.TryParse(textBoxLocationY.Text, out y))
            {
                return;
            }

            m_associatedControl.Location = new Point(m_associatedControl.Location.X, y);
        }

        /// <summary>
        /// Modifies the size of the control in width.
        /// </summary>
        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int width;
            if (!int.TryParse(textBoxLocationWidth.Text, out width))
            {
                return;
            }

            m_associatedControl.Width = width;
        }

        /// <summary>
        /// Modifies the size of the control in height
        /// </summary>
        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int height;
            if (!int.TryParse(textBoxLocationHeight.Text, out height))
            {
                return;
            }

            m_associatedControl.Height = height;
        }

        /// <summary>
        /// Gets the selected control
        /// </summary>
        public Control GetSelectedControl()
        {
            return m_associatedControl;
        }

        /// <summary>
        /// Copies the event names and file names of the datagrid into the control's image list
        /// </summary>
        private void TransferFileInfo()
        {
            // The image list is rebuilt from scratch on every call, so the grid is the only source
            // of truth for m_images.
            m_associatedControl.m_images.Clear();
            foreach (DataGridViewRow row in dataGridViewFilenames.Rows)
            {
                // The placeholder row is always last, so returning here ends the copy once the
                // real rows are done.
                if (IsLastRow(row))
                {
                    return;
                }

                if (!String.IsNullOrEmpty(Convert.ToString(row.Cells[0].Value)) && !String.IsNullOrEmpty(Convert.ToString(row.Cells[1].Value)) && File.Exists(row.Cells[1].Value.ToString()))
                {
                    // Rows with an empty event, an empty file name or a missing file are skipped.
                    // A repeated event name overwrites the earlier one, so the lowest row wins.
                    m_associatedControl.m_images[row.Cells[0].Value.ToString()] = row.Cells[1].Value.ToString();
                }
            }
        }

        #region InfoEventControl Methods

        /// <summary>
        /// Modifies the name of the current event
        /// </summary>
        private void eventInfoControl_OnChange(object source, EventArgs e)
        {
            if (!handleEvents)
            {
                return;
            }

            // A non-empty result from AddEventName is treated as a clash with an existing event
            // name.
            if (0 < Interop.AddEventName(eventDefControl.EventName, eventDefControl.Identifier).Length)
            {
                ThemedMessageBox.Show(this, "Event Names have to be unique for each design.\n" +
                                            "This Event Name already exits.\nPlease choose another one!;",
                                            "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // avoid loop when emptying the event name by marking that we're handling an event (so we
                // don't end up back here by emptying it)
                handleEvents = false;
                eventDefControl.EventName = "";

                // empty the event name 
                m_associatedControl.EventDef.DynaName = "";
                handleEvents = true;
            }
            else
            {
                m_associatedControl.EventDef.DynaName = eventDefControl.EventName;
                m_associatedControl.EventDef.DefaultVisibility = eventDefControl.DefaultVisibility;
                m_associatedControl.EventDef.CurrentIdentifier = eventDefControl.Identifier;
            }
        }
        #endregion

        /// <summary>
        /// Event that manage when a mouse click is done into the DataGridView
        /// </summary>
        private void dataGridViewFilenames_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single right-click moves the selection. Add and Remove act on
            // SelectedRows[0], so the menu then applies to the row under the cursor.
            if (e.Button != MouseButtons.Right || e.Clicks != 1)
            {
                return;
            }

            var info = dataGridViewFilenames.HitTest(e.X, e.Y);
            // RowIndex is -1 over headers or empty grid space, and the selection is left as it
            // was.
            if (info.RowIndex != -1)
            {
                dataGridViewFilenames.Rows[info.RowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Verify the filepath into the datagrid and edit the name of the file
        /// Modify the image at this name
        /// </summary>
        private void dataGridViewFilenames_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Both cells must hold values before ToString is called on them below.
            if ((dataGridViewFilenames.Rows[e.RowIndex].Cells[0].Value == null) || (dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value == null))
            {
                return;
            }

            if ((!String.IsNullOrEmpty(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString())) &&
                File.Exists(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString()) &&
                !String.IsNullOrEmpty(dataGridViewFilenames.Rows[e.RowIndex].Cells[0].ToString()))
            {
                // The image list is rebuilt before the preview switches to this row's file.
                TransferFileInfo();
                m_associatedControl.BackgroundImage = Image.FromFile(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString());
            }
        }

        /// <summary>
        /// Function that open a windows to search and user image
        /// </summary>
        private void addToolStripMenu_Click(object sender, EventArgs e)
        {
            // Add needs a selected row, because the chosen file is written into that row's
            // Filename cell.
            if (0 >= dataGridViewFilenames.SelectedRows.Count)
            {
                return;
            }

            string ChosenImageFile = null;
            if (CommonDialogs.SelectImage(this, ref ChosenImageFile))
            {
                dataGridViewFilenames.SelectedRows[0].Cells[1].Value = ChosenImageFile;
                TransferFileInfo();
            }
        }

        /// <summary>
        /// Function that remove a row in the datagrid
        /// </summary>
        private void removeToolStripMenuRemove_Click(object sender, EventArgs e)
        {
            // The placeholder row cannot be removed, but the image list is still rebuilt
            // afterwards.
            if (0 < dataGridViewFilenames.SelectedRows.Count &&
                !IsLastRow(dataGridViewFilenames.SelectedRows[0]))
            {
                try
                {
                    if (dataGridViewFilenames.SelectedRows.Count > 0)
                    {
                        dataGridViewFilenames.Rows.Remove(dataGridViewFilenames.SelectedRows[0]);
                    }
                }
                catch (Exception)
                {
                }
            }

            TransferFileInfo();
        }

        /// <summary>
        /// Function that remove all the row in the datagrid
        /// </summary>
        private void removeAllToolStripMenuRemoveAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 < dataGridViewFilenames.Rows.Count)
                {
                    // After clearing, TransferFileInfo below leaves m_images empty.
                    dataGridViewFilenames.Rows.Clear();
                }
            }
            catch (Exception)
            {
            }

            TransferFileInfo();
        }

        /// <summary>
        /// Test if a row is the last of the table
        /// </summary>
        private bool IsLastRow(DataGridViewRow row)
        {
            // Either test marks the placeholder row: by position, or by its IsNewRow flag.
            if (row.Index == dataGridViewFilenames.Rows.Count - 1 || row.IsNewRow)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the image of the clicked file name cell
        /// </summary>
        private void dataGridViewFilenames_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the Filename column (index 1) changes the preview. Clicks on the Event column
            // are ignored.
            if (e.ColumnIndex != 1)
            {
                return;
            }

            if ((dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value != null) &&
                File.Exists(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString()))
            {
                m_associatedControl.BackgroundImage = Image.FromFile(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString());
            }
        }
    }
}
