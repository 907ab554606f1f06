/*
 * A modal dialog that asks for a folder name. OK stores the trimmed name and closes the dialog;
 * Cancel closes it and leaves NewFolderName empty.
 */
using System;
using System.Windows.Forms;
using LibCommon;

namespace LibAWS
  {
  /// <summary>Asks the name of a new folder in a bucket; NewFolderName stays empty on Cancel.</summary>
  public class FormNewFolder : Form
    {
    private TextBox textBoxName;
    private Button buttonOK;
    private Button buttonCancel;

    public string NewFolderName { get; private set; } = "";

    public FormNewFolder( string bucketName )
      {
      InitializeComponent();
      Text = "New Folder in " + bucketName;
      Theme.CustomiseForm( this );
      }

    private void buttonOK_Click( object sender, EventArgs e )
      {
      // Whitespace is trimmed first and then slashes: " /photos/ " becomes "photos". Inner slashes
      // are kept, so "a/b" stays "a/b".
      NewFolderName = textBoxName.Text.Trim().Trim( '/' );
      DialogResult = DialogResult.OK;
      Close();
      }

    private void InitializeComponent()
      {
      Label label = new Label { Text = "Folder name:", Location = new System.Drawing.Point( 12, 15 ), AutoSize = true };
      textBoxName = new TextBox { Location = new System.Drawing.Point( 90, 12 ), Size = new System.Drawing.Size( 200, 20 ), Name = "textBoxName" };
      buttonOK = new Button { Text = "OK", Location = new System.Drawing.Point( 134, 44 ), Name = "buttonOK" };
      buttonCancel = new Button { Text = "Cancel", Location = new System.Drawing.Point( 215, 44 ), DialogResult = DialogResult.Cancel, Name = "buttonCancel" };
      buttonOK.Click += new EventHandler( buttonOK_Click );
      Controls.AddRange( new Control [] { label, textBoxName, buttonOK, buttonCancel } );
      AcceptButton = buttonOK;
      CancelButton = buttonCancel;
      ClientSize = new System.Drawing.Size( 304, 78 );
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = MinimizeBox = false;
      StartPosition = FormStartPosition.CenterParent;
      }
    }
  }
