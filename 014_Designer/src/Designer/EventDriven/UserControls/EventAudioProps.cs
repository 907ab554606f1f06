/*
 * Edits one EventAudioControl from a side panel. The constructor copies the control's z-index,
 * event definition, audio map and bounds into the panel's widgets, and later edits flow back to
 * the control as they happen. Bounds sync both ways: the text boxes commit on mouse leave, and the
 * control's LocationChanged and SizeChanged handlers rewrite the boxes. Each add, remove or
 * finished cell edit in the grid rebuilds the control's m_audios from all rows through
 * TransferFileInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Designer.UserControls;
using LibCommon;
using LibUtils;

namespace Designer.EventDriven.UserControls
{
  public partial class EventAudioProps : UserControl, IProps
  {
    private EventAudioControl m_associatedControl;
    /// <summary>
    /// Stays false until the constructor has filled every widget, so eventInfoControl_OnChange
    /// skips any change raised while values are being loaded or reset in code.
    /// </summary>
    private bool handleEvents = false;

    public EventAudioProps(EventAudioControl control)
    {
      m_associatedControl = control;
      m_associatedControl.LocationChanged += m_associatedControl_LocationChanged;
      m_associatedControl.SizeChanged += m_associatedControl_SizeChanged;
      InitializeComponent();
      this.comboBoxZIndex.Text = m_associatedControl.Zindex.ToString();

      this.eventDefControl.EventName = m_associatedControl.EventDef.DynaName;
      this.eventDefControl.DefaultVisibility = m_associatedControl.EventDef.DefaultVisibility;
      this.eventDefControl.Identifier = m_associatedControl.EventDef.CurrentIdentifier;
            
      m_associatedControl.BackgroundImage=m_associatedControl.BackgroundImage;

      foreach (KeyValuePair<string, string> pair in m_associatedControl.m_audios)
      {      
        // Each audio entry becomes a copy of the grid's first row, so the new row gets the grid's
        // two-column layout before the key and path are written into it.
        DataGridViewRow row = (DataGridViewRow)dataGridViewFilenames.Rows[0].Clone();
        row.Cells[0].Value = pair.Key;
        row.Cells[1].Value = pair.Value;
        dataGridViewFilenames.Rows.Add(row);
      }

      this.textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
      this.textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
      this.textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
      this.textBoxLocationWidth.Text = m_associatedControl.Width.ToString();

      handleEvents = true;
    }

    public void Conclude()
    {
    }

    private void m_associatedControl_SizeChanged(object sender, EventArgs e)
    {
      this.textBoxLocationWidth.Text = m_associatedControl.Width.ToString();
      this.textBoxLocationHeight.Text = m_associatedControl.Height.ToString();
    }

    private void m_associatedControl_LocationChanged(object sender, EventArgs e)
    {
      this.textBoxLocationX.Text = m_associatedControl.Location.X.ToString();
      this.textBoxLocationY.Text = m_associatedControl.Location.Y.ToString();
    }

    private void comboBoxZIndex_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Parse, not TryParse, is used here; the list only offers 1 to 9.
      m_associatedControl.Zindex = Int32.Parse(this.comboBoxZIndex.Text);
    }

    /// <summary>
    /// Text that does not parse as an integer is ignored. A valid value moves the control, which
    /// raises LocationChanged and writes the box text back from the control.
    /// </summary>
    private void textBoxLocationX_MouseLeave(object sender, EventArgs e)
    {
      Int32 desiredX;
      if (Int32.TryParse(this.textBoxLocationX.Text, out desiredX))
      {
        m_associatedControl.Location = new Point(desiredX, m_associatedControl.Location.Y);
      }
    }

    private void textBoxLocationY_MouseLeave(object sender, EventArgs e)
    {
      Int32 desiredY;
      if (Int32.TryParse(this.textBoxLocationY.Text, out desiredY))
      {
        m_associatedControl.Location = new Point(m_associatedControl.Location.X, desiredY);
      }
    }

    private void textBoxLocationWidth_MouseLeave(object sender, EventArgs e)
    {
      Int32 desiredValue;
      if (Int32.TryParse(this.textBoxLocationWidth.Text, out desiredValue))
      {
        m_associatedControl.Width = desiredValue;
      }
    }

    private void textBoxLocationHeight_MouseLeave(object sender, EventArgs e)
    {
      Int32 desiredValue;
      if (Int32.TryParse(this.textBoxLocationHeight.Text, out desiredValue))
      {
        m_associatedControl.Height = desiredValue;
      }
    }

    public Control GetSelectedControl()
    {
      return m_associatedControl;
    }

    /// <summary>
    /// Clears m_audios and refills it from the grid, stopping at the first row IsLastRow accepts. A
    /// row is kept only if both cells are non-empty and the path names an existing file. If two
    /// rows share a key, for example "A", the later row wins because the indexer overwrites.
    /// </summary>
    private void TransferFileInfo()
    {
      m_associatedControl.m_audios.Clear();
      foreach (DataGridViewRow row in dataGridViewFilenames.Rows)
      {
        if (IsLastRow(row))
        {
          return;
        }

        if ((!String.IsNullOrEmpty(Convert.ToString(row.Cells[0].Value))) &&
            (!String.IsNullOrEmpty(Convert.ToString(row.Cells[1].Value))) &&
            (File.Exists(row.Cells[1].Value.ToString())))
        {
          m_associatedControl.m_audios[row.Cells[0].Value.ToString()] = row.Cells[1].Value.ToString();  
        }
      }
    }

    private void eventInfoControl_OnChange(object source, EventArgs e)
    {
      if (!handleEvents)
      {
        return;
      }

      // A non-empty return means the name is already in use, and the user is warned.
      String eventNameExist = Interop.AddEventName(this.eventDefControl.EventName, this.eventDefControl.Identifier);

      if (eventNameExist.Length > 0)
      {
        ThemedMessageBox.Show(this, "Event Names have to be unique for each design.\nThis Event Name already exits.\nPlease choose another one!;", "Duplicate name", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        // The flag is cleared while the name is blanked, so that reset is not checked again as a
        // new edit.
        handleEvents = false;
        this.eventDefControl.EventName = "";
        m_associatedControl.EventDef.DynaName = "";
        handleEvents = true;
        return;
      }

      m_associatedControl.EventDef.DynaName = this.eventDefControl.EventName;
      m_associatedControl.EventDef.DefaultVisibility = this.eventDefControl.DefaultVisibility;
      m_associatedControl.EventDef.CurrentIdentifier = this.eventDefControl.Identifier;
    }

    private void dataGridViewFilenames_MouseDown(object sender, MouseEventArgs e)
    {
      // Only a single right click selects a row, so the context menu then acts on the row under
      // the pointer; HitTest gives -1 on headers or empty space.
      if ((e.Button != MouseButtons.Right) ||
          (e.Clicks != 1))
      {
        return;
      }

      DataGridView.HitTestInfo hitTest = dataGridViewFilenames.HitTest(e.X, e.Y);
      if (hitTest.RowIndex != -1)
      {
        dataGridViewFilenames.Rows[hitTest.RowIndex].Selected = true;
      }
    }

    private void dataGridViewFilenames_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      if ((dataGridViewFilenames.Rows[e.RowIndex].Cells[0].Value == null) ||
          (dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value == null))
      {
        return;
      }

      // The grid is synced only once the key is set and the path is a real file. The control's
      // background then comes from Interop.GetImageFromVideo, or its DefaultBackgroundImage when
      // that returns null.
      if ((!String.IsNullOrEmpty(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString())) &&
          (File.Exists(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString())) &&
          (!String.IsNullOrEmpty(dataGridViewFilenames.Rows[e.RowIndex].Cells[0].Value.ToString())))
      {
        TransferFileInfo();
        Cursor.Current = Cursors.WaitCursor;
        Image newImage = Interop.GetImageFromVideo(dataGridViewFilenames.Rows[e.RowIndex].Cells[1].Value.ToString());
        if (newImage != null)
        {
          m_associatedControl.BackgroundImage = newImage;
        }
        else
        {
          m_associatedControl.BackgroundImage = m_associatedControl.DefaultBackgroundImage;
        }
        
      }
    }

    /// <summary>
    /// The filename column is read-only, so this dialog is the only way to set a path. The path
    /// goes into the selected row, and the grid is synced only if that file exists.
    /// </summary>
    private void addToolStripMenu_Click(object sender, EventArgs e)
    {
      if (0 < dataGridViewFilenames.SelectedRows.Count)
      {
        string selectedAudio = "";
        if (CommonDialogs.SelectAudioFile(this, ref selectedAudio))
        {
          FileInfo fileInfo = new FileInfo(selectedAudio);
          if (fileInfo.Exists)
          {
            dataGridViewFilenames.SelectedRows[0].Cells[1].Value = selectedAudio;
            TransferFileInfo();
          }
        }
      }
    }

    private void removeToolStripMenuRemove_Click(object sender, EventArgs e)
    {
      // The placeholder row at the end of the grid is never removed. The grid is synced afterward,
      // whether or not a row was removed.
      if ((0 < dataGridViewFilenames.SelectedRows.Count) &&
          (!IsLastRow(dataGridViewFilenames.SelectedRows[0])))
      {
        try
        {
          if (dataGridViewFilenames.SelectedRows.Count > 0)
          {
            dataGridViewFilenames.Rows.Remove(dataGridViewFilenames.SelectedRows[0]);
          }
        }
        catch (Exception)
        { }
      }
      TransferFileInfo();
    }
  
    private void removeAllToolStripMenuRemoveAll_Click(object sender, EventArgs e)
    {
      try
      {
        if (0 < dataGridViewFilenames.Rows.Count)
       {
          dataGridViewFilenames.Rows.Clear();
        }
      }
      catch (Exception)
      { }
      TransferFileInfo();
    }

    
    /// <summary>
    /// True for the grid's final row or its new-row placeholder; TransferFileInfo stops at this
    /// row.
    /// </summary>
    private bool IsLastRow(DataGridViewRow row)
    {
      if ((row.Index == dataGridViewFilenames.Rows.Count - 1) || 
          (row.IsNewRow))
      {
        return true;
      }
      return false;
    }

    
  }

}
