/*
 * A modal dialog that edits the S3 access key, secret key and region. The constructor loads
 * Interop's stored configuration into the fields, falling back to the Sydney region when the
 * stored name is not in the list. OK writes trimmed values to both Interop and LibAWS Settings,
 * saves both stores, sets Initialised and closes the dialog. Cancel closes it through its
 * DialogResult, and nothing is saved.
 */
using System;
using System.Windows.Forms;
using LibCommon;

namespace LibAWS
  {
  /// <summary>
  /// The S3 account of the browser: access key, secret key and region (the display names FormAWSBrowser maps to endpoints).
  /// OK saves them where ConnectClient reads them (Interop's S3 settings) and where the browser checks them (LibAWS Settings).
  /// </summary>
  public class FormAWSSettings : Form
    {
    /// <summary>
    /// The constructor selects the stored region by exact string match, so a stored name must
    /// appear in this list word for word to be preselected.
    /// </summary>
    private static readonly string [] Regions = {
      "Africa (Cape Town)", "Asia Pacific (Hong Kong)", "Asia Pacific (Tokyo)", "Asia Pacific (Seoul)", "Asia Pacific (Osaka-Local)",
      "Asia Pacific (Mumbai)", "Asia Pacific (Singapore)", "Asia Pacific (Sydney)", "Canada (Central)", "China (Beijing)", "China (Ningxia)",
      "EU Central (Frankfurt)", "EU North (Stockholm)", "Europe (Milan)", "EU West (Ireland)", "EU West (London)", "EU West (Paris)",
      "Middle East (Bahrain)", "South America (Sao Paulo)", "US East (Virginia)", "US East (Ohio)", "US GovCloud East (Virginia)",
      "US GovCloud West (Oregon)", "US West (N. California)", "US West (Oregon)" };

    private TextBox textBoxAccessKey;
    private TextBox textBoxSecretKey;
    private ComboBox comboBoxRegion;
    private Button buttonOK;
    private Button buttonCancel;

    /// <summary>True once OK saved a key, a secret and a region.</summary>
    public bool Initialised { get; private set; }

    public FormAWSSettings()
      {
      InitializeComponent();
      Interop.InitialiseAWSConfig();
      textBoxAccessKey.Text = Interop.S3AccessKey;
      textBoxSecretKey.Text = Interop.S3SecretKey;
      // Null becomes an empty string and surrounding spaces are dropped. A string not in the list
      // leaves SelectedIndex at -1, which the next line handles.
      comboBoxRegion.SelectedItem = (Interop.S3Region ?? "").Trim();
      if (comboBoxRegion.SelectedIndex < 0)
        comboBoxRegion.SelectedItem = "Asia Pacific (Sydney)";
      Theme.CustomiseForm( this );
      }

    private void buttonOK_Click( object sender, EventArgs e )
      {
      // The chained assignment stores the same trimmed value in both places. The region needs no
      // trimming because it comes from the fixed list.
      Interop.S3AccessKey = Properties.Settings.Default.AccessKey = textBoxAccessKey.Text.Trim();
      Interop.S3SecretKey = Properties.Settings.Default.SecretKey = textBoxSecretKey.Text.Trim();
      Interop.S3Region = Properties.Settings.Default.Region = (string)comboBoxRegion.SelectedItem;
      Interop.SaveS3Config();
      Properties.Settings.Default.Save();
      // Only the key and the secret are tested here. The region always holds a list item, because
      // the drop-down list accepts no typed text.
      Initialised = Interop.S3AccessKey.Length > 0 && Interop.S3SecretKey.Length > 0;
      DialogResult = DialogResult.OK;
      Close();
      }

    private void InitializeComponent()
      {
      textBoxAccessKey = new TextBox { Location = new System.Drawing.Point( 90, 12 ), Size = new System.Drawing.Size( 250, 20 ), Name = "textBoxAccessKey" };
      textBoxSecretKey = new TextBox { Location = new System.Drawing.Point( 90, 40 ), Size = new System.Drawing.Size( 250, 20 ), Name = "textBoxSecretKey", UseSystemPasswordChar = true };
      comboBoxRegion = new ComboBox { Location = new System.Drawing.Point( 90, 68 ), Size = new System.Drawing.Size( 250, 21 ), Name = "comboBoxRegion", DropDownStyle = ComboBoxStyle.DropDownList };
      comboBoxRegion.Items.AddRange( Regions );
      buttonOK = new Button { Text = "OK", Location = new System.Drawing.Point( 184, 102 ), Name = "buttonOK" };
      buttonCancel = new Button { Text = "Cancel", Location = new System.Drawing.Point( 265, 102 ), DialogResult = DialogResult.Cancel, Name = "buttonCancel" };
      buttonOK.Click += new EventHandler( buttonOK_Click );
      Controls.AddRange( new Control [] {
        new Label { Text = "Access Key:", Location = new System.Drawing.Point( 12, 15 ), AutoSize = true },
        new Label { Text = "Secret Key:", Location = new System.Drawing.Point( 12, 43 ), AutoSize = true },
        new Label { Text = "Region:", Location = new System.Drawing.Point( 12, 71 ), AutoSize = true },
        textBoxAccessKey, textBoxSecretKey, comboBoxRegion, buttonOK, buttonCancel } );
      AcceptButton = buttonOK;
      CancelButton = buttonCancel;
      ClientSize = new System.Drawing.Size( 354, 136 );
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = MinimizeBox = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "AWS S3 Settings";
      }
    }
  }
