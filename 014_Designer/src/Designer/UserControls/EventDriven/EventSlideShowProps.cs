/*
 * Edits an event slide-show control: its position, size and z-index, its event definition, and a
 * set of named shows, each holding an ordered list of image paths. The left list holds one item
 * per show, with its InfoShowEvent in Tag. Selecting a show loads its paths into the right list.
 * File edits are written back to that show's Tag by FromFilesToEventShow, and TransferShows then
 * rebuilds the control's EventShows. m_selectedItem is the shared state every file operation
 * reads. The handleEvents flag mutes event-definition changes during construction and while a
 * duplicate name is being reset.
 */
using System;
using Designer.UserControls;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using LibUtils;
using Designer.Properties;
using LibCommon;

namespace Designer.EventDriven.UserControls
{
    public partial class EventSlideShowProps : UserControl,IProps
    {

        /// <summary>
        /// Indexes into imageListBig: the selected and unselected show icons, and the icon used for
        /// every file row.
        /// </summary>
        private int NOT_SELECTED = 1;
        private int SELECTED = 0;
        private int PICTURE = 3;

        /// <summary>
        /// Suffix counter for default show names. It starts at 0 for each panel, so the first new
        /// show here is "SHow0", the next "SHow1".
        /// </summary>
        private int INDEX = 0;
        /// <summary>
        /// Show item whose paths are in the file list. File handlers cast its Tag without a null
        /// check, so they rely on a show having been selected first.
        /// </summary>
        private ListViewItem m_selectedItem;


        private EventSlideShowControl m_associatedControl;
        /// <summary>
        /// False until the constructor finishes, so OnChange raised while the event fields are
        /// filled in is ignored.
        /// </summary>
        private bool handleEvents = false;
        private bool privateDrag = true;


        public EventSlideShowProps(EventSlideShowControl control)
        {
            // Subscribing to the control keeps the position and size boxes current when the
            // control is moved or resized elsewhere.
            m_associatedControl = control;
            m_associatedControl.LocationChanged += new EventHandler(m_associatedControl_LocationChanged);
            m_associatedControl.SizeChanged += new EventHandler(m_associatedControl_SizeChanged);

            InitializeComponent();

            comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();
            eventDefControl.EventName = m_associatedControl.EventDef.DynaName;
            eventDefControl.DefaultVisibility = m_associatedControl.EventDef.DefaultVisibility;
            eventDefControl.Identifier = m_associatedControl.EventDef.CurrentIdentifier;

            // Existing shows start with the unselected icon. The Load handler highlights the first
            // one.
            foreach (InfoShowEvent obj in m_associatedControl.EventShows)
            {
                ListViewItem item = new ListViewItem(obj.ShowName, NOT_SELECTED);
                item.Tag = obj;
                listViewEventShows.Items.Add(item);
            }

            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();

            handleEvents = true;
        }

        private void EventSlideShowProps_Load(object sender, EventArgs e)
        {
            // Selecting the first show raises SelectedIndexChanged, which fills the file list.
            // This must run before the file check below, or that list is still empty. Selecting
            // the first file then previews it on the control.
            if (listViewEventShows.Items.Count > 0)
            {
                listViewEventShows.Items[0].Selected = true;
            }

            if (listViewFileNames.Items.Count > 0)
            {
                listViewFileNames.Items[0].Selected = true;
            }

        }

        /// <summary>
        /// Does nothing; each handler below writes its edit to the control as it happens.
        /// </summary>
        public void Conclude()
        {
        }

        /// <summary>
        /// One-way sync from control to boxes. The boxes write back only on MouseLeave, so setting
        /// Text here does not loop.
        /// </summary>
        void m_associatedControl_SizeChanged(object sender, EventArgs e)
        {
            textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
            textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
        }

        void m_associatedControl_LocationChanged(object sender, EventArgs e)
        {
            textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
            textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
        }

        private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Parse assumes the text is one of the preset digits 1 to 9.
            m_associatedControl.Zindex = Int32.Parse(comboBoxZIndex.Text);
        }


        private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
        {
            int value = 0;
            // Text that is not a number is ignored, and the control keeps its old value.
            if (!Int32.TryParse(textBoxLocationX.Text, out value))
                return;
            // Only X changes; the current Y is kept.
            m_associatedControl.Location = new Point(value, m_associatedControl.Location.Y);
        }

        private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
        {
            int value = 0;
            if (!Int32.TryParse(textBoxLocationY.Text, out value))
                return;
            m_associatedControl.Location = new Point(m_associatedControl.Location.X, value);
        }

        private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
        {
            int value = 0;
            if (!Int32.TryParse(textBoxLocationWidth.Text, out value))
                return;
            m_associatedControl.Width = value;
        }

        private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
        {
            int value = 0;
            if (!Int32.TryParse(textBoxLocationHeight.Text, out value))
                return;
            m_associatedControl.Height = value;

        }

        public Control GetSelectedControl()
        {

            return m_associatedControl;
        }

        private void eventInfoControl_OnChange(object source, EventArgs e)
        {
            if (!handleEvents)
            {
                return;
            }
            // A non-empty result from AddEventName is treated as a rejection of the name for this
            // identifier.
            if ((Interop.AddEventName(eventDefControl.EventName, eventDefControl.Identifier)).Length > 0)
            {
                ThemedMessageBox.Show(this, "Event Names have to be unique for each design.\nThis Event Name already exits.\nPlease choose another one!;", "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the name can raise OnChange again. Turning handleEvents off first makes
                // that nested call return at once.
                handleEvents = false;
                eventDefControl.EventName = "";

                m_associatedControl.EventDef.DynaName = "";
                handleEvents = true;
                return;
            }


            // Reached only for an accepted name, so all three definition fields are copied
            // together.
            m_associatedControl.EventDef.DynaName = eventDefControl.EventName;
            m_associatedControl.EventDef.DefaultVisibility = eventDefControl.DefaultVisibility;
            m_associatedControl.EventDef.CurrentIdentifier = eventDefControl.Identifier;

        }

        private void buttonNewShow_Click(object sender, EventArgs e)
        {
            // The list sorts ascending, so the new item may not end up last. Nothing reaches the
            // control here: TransferShows only takes shows with images.
            InfoShowEvent showEvent = new InfoShowEvent("SHow" + INDEX++);
            ListViewItem item = new ListViewItem(showEvent.ShowName);
            listViewEventShows.Items.Add(item);
            item.Tag = showEvent;

            // When the list's handle exists, setting Selected raises SelectedIndexChanged, which
            // routes through SelectShowItem and loads the new show's empty file list.
            item.Selected = true;
            item.ImageIndex = SELECTED;
            m_selectedItem = item;

            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (m_selectedItem != null)
            {
                // Index is read before removal. Example: removing index 2 of four shows selects
                // the new index 1. Removing index 0 selects whatever is now first, if any show is
                // left.
                int index = m_selectedItem.Index;
                listViewEventShows.Items.Remove(m_selectedItem);
                if (index >= 1)
                {
                    SelectShowItem(listViewEventShows.Items[index - 1]);
                }
                else if (listViewEventShows.Items.Count > 0)
                {
                    SelectShowItem(listViewEventShows.Items[0]);
                }
                else
                {
                    m_selectedItem = null;
                }

            }
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
            // Rebuilds the control's shows so the deleted one is dropped.
            TransferShows();
        }


        private void SelectShowItem(ListViewItem item)
        {
            // Only one item is highlighted: the match gets the selected icon and colour, and every
            // other item is reset.
            foreach (ListViewItem i in listViewEventShows.Items)
            {
                if (i == item)
                {
                    i.ImageIndex = SELECTED;
                    i.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
                    m_selectedItem = i;
                    // The file list always mirrors the selected show's paths, in ImagePathList
                    // order.
                    listViewFileNames.Items.Clear();
                    if (m_selectedItem.Tag != null)
                    {
                        foreach (String file in ((InfoShowEvent)m_selectedItem.Tag).ImagePathList)
                        {
                            listViewFileNames.Items.Add(file, PICTURE);
                        }
                    }

                }
                else
                {
                    i.ImageIndex = NOT_SELECTED;
                    i.BackColor = System.Drawing.SystemColors.Info;
                }

            }
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
        }

        private void listViewFileNames_MouseUp(object sender, MouseEventArgs e)
        {
            // show context menu
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a row selects that row, so Remove acts on the row under the
                // cursor. Clicking empty space disables both remove entries.
                ListViewHitTestInfo info = listViewFileNames.HitTest(e.X, e.Y);
                if (info.Item != null)
                {
                    listViewFileNames.SelectedItems.Clear();
                    info.Item.Selected = true;
                    toolStripMenuItemRemove.Enabled = true;
                    toolStripMenuItemRemoveAll.Enabled = true;
                }

                else
                {
                    toolStripMenuItemRemove.Enabled = false;
                    toolStripMenuItemRemoveAll.Enabled = false;

                }
                // Adding files needs a target show, so Add is enabled only while a show is
                // selected.
                if (listViewEventShows.SelectedItems.Count <= 0)
                    toolStripMenuItemAdd.Enabled = false;
                else
                    toolStripMenuItemAdd.Enabled = true;


                contextMenuImages.Show(listViewFileNames, e.Location);

            }
        }

        private void listViewEventShows_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires with nothing selected while the selection moves between items; that case is
            // skipped.
            if (listViewEventShows.SelectedItems.Count <= 0)
                return;
            SelectShowItem(listViewEventShows.SelectedItems[0]);
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
        }

        /// <summary>
        /// Rebuilds the control's list from scratch, in the sorted show order, skipping shows
        /// without paths. Example: shows A with 2 files and B with none leave only A on the
        /// control.
        /// </summary>
        private void TransferShows()
        {
            m_associatedControl.EventShows.Clear();

            foreach (object o in listViewEventShows.Items)
            {
                InfoShowEvent info = (InfoShowEvent)((ListViewItem)o).Tag;

                if (info != null && info.ImagePathList.Count > 0)
                {
                    m_associatedControl.EventShows.Add(info);
                }
            }
        }

        /// <summary>
        /// File-list order becomes the show's path order, so a reorder or removal here persists.
        /// Then the control is refreshed.
        /// </summary>
        private void FromFilesToEventShow()
        {
            ((InfoShowEvent)m_selectedItem.Tag).ImagePathList.Clear();
            foreach (ListViewItem item in listViewFileNames.Items)
            {
                ((InfoShowEvent)m_selectedItem.Tag).ImagePathList.Add(item.Text);
            }
            TransferShows();
        }

        /// <summary>
        /// Reverse of FromFilesToEventShow: reloads the rows from the selected show's paths.
        /// </summary>
        private void FromEventShowToFiles()
        {
            listViewFileNames.Items.Clear();
            foreach (String file in ((InfoShowEvent)m_selectedItem.Tag).ImagePathList)
            {
                listViewFileNames.Items.Add(new ListViewItem(file, PICTURE));
            }

        }

        private void toolStripMenuItemAddImage_Click(object sender, EventArgs e)
        {
            if (listViewEventShows.SelectedItems.Count <= 0)
                return;

            InfoShowEvent tag = (InfoShowEvent)m_selectedItem.Tag;

            List<String> pathList = new List<String>();
            // New paths are added after the existing rows. If the dialog returns false, the
            // current rows are still written back below.
            if (CommonDialogs.SelectMultipleImages(this, out pathList))
            {

                foreach (String path in pathList)
                {
                    listViewFileNames.Items.Add(new ListViewItem(path, PICTURE));
                }

            }
            if (listViewFileNames.Items.Count > 0)
            {
                FromFilesToEventShow();
                listViewFileNames.Items[0].Selected = true;
            }
            else
            {
                ((InfoShowEvent)m_selectedItem.Tag).ImagePathList.Clear();
            }
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
        }

        private void listViewEventShows_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // e.Label is null when the edit is cancelled, so the show name is then left unchanged.
            InfoShowEvent tag = (InfoShowEvent)this.listViewEventShows.Items[e.Item].Tag;
            if (tag != null && e.Label != null)
            {
                tag.ShowName = e.Label;
            }

        }

        private void toolStripMenuDeleteImage_Click(object sender, EventArgs e)
        {
            if (listViewFileNames.SelectedItems.Count <= 0)
                return;
            // Removes the row first, then copies the shorter list into the show and the control.
            listViewFileNames.Items.Remove(listViewFileNames.SelectedItems[0]);
            FromFilesToEventShow();
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
        }

        private void removeAllToolStripMenu_Click(object sender, EventArgs e)
        {
            // Emptying the show makes TransferShows drop it from the control. The show item itself
            // stays in the left list.
            listViewFileNames.Items.Clear();
            ((InfoShowEvent)m_selectedItem.Tag).ImagePathList.Clear();
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
            TransferShows();
        }

        private void listViewFileNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewFileNames.SelectedItems.Count > 0)
            {
                // Previews the selected file as the control's background. A missing file leaves
                // the previous image in place.
                if (File.Exists(listViewFileNames.SelectedItems[0].Text))
                {
                    m_associatedControl.BackgroundImage = Image.FromFile(listViewFileNames.SelectedItems[0].Text);
                }
            }
        }

        /// <summary>
        /// Same flow as the image-add handler above: append the chosen paths, then write them to
        /// the show and the control.
        /// </summary>
        private void toolStripMenuItemAdd_Click(object sender, EventArgs e)
        {
            if (listViewEventShows.SelectedItems.Count <= 0)
                return;

            InfoShowEvent tag = (InfoShowEvent)m_selectedItem.Tag;


            List<String> pathList = new List<String>();
            if (CommonDialogs.SelectMultipleImages(this, out pathList))
            {

                foreach (String path in pathList)
                {
                    listViewFileNames.Items.Add(new ListViewItem(path, PICTURE));
                }

            }
            if (listViewFileNames.Items.Count > 0)
            {
                FromFilesToEventShow();
                listViewFileNames.Items[0].Selected = true;
            }
            else
            {
                ((InfoShowEvent)m_selectedItem.Tag).ImagePathList.Clear();
            }
            textBoxFiles.Text = "Files: " + listViewFileNames.Items.Count.ToString();
        }

        private void listViewFileNames_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // DoDragDrop returns only when the drag ends, so privateDrag is true for the whole
            // drag that starts in this list.
            privateDrag = true;
            DoDragDrop(e.Item, DragDropEffects.Copy);
            privateDrag = false;
        }

        private void listViewFileNames_DragEnter(object sender, DragEventArgs e)
        {
            // Drags from this list get their own allowed effect (Copy, from ItemDrag); other drags
            // get Move.
            e.Effect = DragDropEffects.Move;
            if (privateDrag)
            {
                e.Effect = e.AllowedEffect;
            }
        }

        private void listViewFileNames_DragDrop(object sender, DragEventArgs e)
        {
            // Drop coordinates come in screen space and must be converted before the hit test.
            Point point = listViewFileNames.PointToClient(new Point(e.X, e.Y));
            ListViewHitTestInfo info = listViewFileNames.HitTest(point);
            if (info.Item != null)
            {
                info.Item.Selected = true;
                ListViewItem item = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
                if (item == null || item == info.Item)
                    return;
                // The dragged item is replaced by a fresh copy. info.Item.Index is read after the
                // removal. Example: rows a,b,c,d with a dropped on c gives b,a,c,d; d dropped on b
                // gives a,d,b,c.
                ListViewItem newItem = new ListViewItem(item.Text, PICTURE);

                listViewFileNames.Items.Remove(item);
                listViewFileNames.Items.Insert(info.Item.Index, newItem);
                FromFilesToEventShow();
            }
        }

        private void listViewFileNames_DragOver(object sender, DragEventArgs e)
        {
            // Same effect choice as DragEnter, repeated for each move over the list.
            e.Effect = DragDropEffects.Move;
            if (privateDrag)
            {
                e.Effect = e.AllowedEffect;
            }
        }

    }
}
