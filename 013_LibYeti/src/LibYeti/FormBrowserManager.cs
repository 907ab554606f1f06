/*
 * Everything happens in OnShown, after the form appears: the user picks a target in
 * FormBrowserSelect, the form authorises with the stored Yeti keys, then uploads or downloads.
 * Failed and Info write each error or success message into the read-only text box. After an error
 * or an upload the dialog stays open, and its Close button returns Cancel. The caller should read
 * TemporaryFilePath and WebFileName only after an OK result.
 */
namespace LibYeti
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using LibYeti.DataDefs;
    using LibCommon;

    //**********************************************************
    // Moves a design package to or from the Yeti cloud. With a file (the Designer's web export) the user picks a folder
    // in FormBrowserSelect and the file is uploaded there; with "" (the Controller's web import) the user picks a file,
    // which is downloaded to TemporaryFilePath (its name on the server in WebFileName) and the dialog ends with OK.
    public class FormBrowserManager : Form
    {
        /// <summary>
        /// Null or empty means download mode; any other value is the local path that gets uploaded.
        /// </summary>
        private readonly string m_file;
        private TextBox textBoxInfo;
        private Button buttonClose;

        /// <summary>
        /// Set only after a successful download; the temporary file is then left on disk for the
        /// caller.
        /// </summary>
        public string TemporaryFilePath { get; private set; }

        public string WebFileName { get; private set; }

        //--------------------------------------------------------------------------
        public FormBrowserManager(string file)
        {
            m_file = file;
            InitializeComponent();
            this.Text = string.IsNullOrEmpty(m_file) ? "Yeti - Download a design package" : "Yeti - Upload " + Path.GetFileName(m_file);
            Theme.CustomiseForm(this);
        }

        //--------------------------------------------------------------------------
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            bool upload = !string.IsNullOrEmpty(m_file);
            using (FormBrowserSelect select = new FormBrowserSelect(upload ? FormBrowserSelect.SelectA.folder : FormBrowserSelect.SelectA.file))
            {
                if (DialogResult.OK != select.ShowDialog(this))
                {
                    // Cancelling the picker ends this dialog at once with Cancel, before any web
                    // request is made.
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Blocking on .Result keeps the wait cursor up until the request finishes; a
                    // failure surfaces as an AggregateException, which is why the catch reports
                    // its InnerException.
                    var authorize = RequestAuthorize.MakeRequestAsync(new RequestAuthorize(Interop.YetiKey1, Interop.YetiKey2, Interop.YetiRootURL)).Result;
                    // On an authorisation error the dialog stays open showing the red message.
                    if (Failed(authorize.error))
                        return;
                    if (upload)
                    {
                        // no folder info when ROOT itself was picked
                        var response = RequestFileUpload.MakeRequestAsync(authorize, select.SelectedFolderInfo?.FolderId ?? "", m_file).Result;
                        // A successful upload only shows a green message; DialogResult is not set,
                        // so closing afterwards still yields Cancel.
                        if (!Failed(response.error))
                            Info("Uploaded " + response.data.filename + " to " + (select.SelectedFolderInfo?.FolderName ?? "ROOT"), Color.Green);
                        return;
                    }
                    // GetTempFileName creates an empty file on disk, so it is deleted below when
                    // the download reports an error.
                    string temporaryFile = Path.GetTempFileName();
                    if (Failed(RequestFileDownload.MakeRequestAsync(authorize, select.SelectedFileInfo.FileId, temporaryFile).Result.error))
                    {
                        File.Delete(temporaryFile);
                        return;
                    }
                    TemporaryFilePath = temporaryFile;
                    WebFileName = select.SelectedFileInfo.FileName;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    Info((ex.InnerException ?? ex).Message, Color.Red);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A status of exactly "error" counts as failure and puts the response text in red; any
        /// other status, including an empty one, counts as success.
        /// </summary>
        private bool Failed(ResponseError error)
        {
            if (error.status == "error")
                Info(error.response, Color.Red);
            return error.status == "error";
        }

        private void Info(string text, Color color)
        {
            textBoxInfo.Text = text;
            textBoxInfo.ForeColor = color;
        }

        //--------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.textBoxInfo = new TextBox { Location = new Point(12, 12), Size = new Size(360, 60), Multiline = true, ReadOnly = true, BackColor = Color.Ivory, Name = "textBoxInfo" };
            this.buttonClose = new Button { Text = "Close", Location = new Point(297, 80), Name = "buttonClose", DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { this.textBoxInfo, this.buttonClose });
            this.CancelButton = this.buttonClose;
            this.ClientSize = new Size(384, 114);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
