/*
 * Runs a modal dialog for browsing Amazon S3 buckets and moving files between them and the local
 * disk. At construction it reads credentials through Interop and, if the access key, secret key
 * and region are all non-empty, builds a shared AmazonS3Client and fills the tree with one node
 * per bucket and one child node per folder. Each node's Tag holds a LocalS3BucketInfo or
 * LocalS3FolderInfo, and the file grid is filled from those cached lists rather than by a new
 * request. Right-click menus on the tree and the grid upload, download and delete files and create
 * or delete folders, and the SelectAction given to the constructor decides which items are
 * enabled. Several handlers finish by setting a result property and DialogResult.OK, so the caller
 * reads SelectedAWSFolderKey, SelectedAWSFileKey or DownloadedFilePath after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Amazon;
using Amazon.S3;
using Amazon.S3.IO;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using LibAWS.DataDefs;
using LibAWS.Utils;
using LibCommon;
using LibUtils;

namespace LibAWS
  {
  public partial class FormAWSBrowser : Form
    {
    /// <summary>
    /// Mode the dialog runs in. The tree and grid mouse handlers read it on every right-click to
    /// enable or disable menu items, and the second constructor uses it to pick the window title.
    /// </summary>
    public enum SelectAction
      {
      designArchiveSelectToImport = 0,
      calendarSelectToSetup = 1,
      folderSelectAsSource = 2,
      designArchiveSelectToUpload = 3,
      selectActionNone = 4,
      }

    /// <summary>
    /// Set to true by ConnectClient as soon as the client is built, before the tree is filled, so
    /// it stays true even if listing buckets then fails. Refresh, node clicks and
    /// PopulateBucketsTree all do nothing useful while it is false.
    /// </summary>
    private bool m_connected = false;
    private TreeNode m_currentNode;
    /// <summary>
    /// Static, so one client is shared by every instance of this form and by the static delete
    /// helper; each call to ConnectClient replaces it.
    /// </summary>
    private static AmazonS3Client m_s3Client;
    /// <summary>
    /// Handlers that call S3 report their status through this object, while connection and tree
    /// loading use the form's own PositiveInfo and NegativeInfo.
    /// </summary>
    private readonly UISync m_uiSync;

    /// <summary>
    /// Opens the dialog in upload mode. DesignInfoToUpload is kept, and both upload handlers send
    /// that file directly when it exists on disk, or ask for a file otherwise.
    /// </summary>
    public FormAWSBrowser( FileInfo designInfoToUpload ) : base()
      {
      InitializeComponent();
      DesignInfoToUpload = designInfoToUpload;
      CurrentSelectAction = SelectAction.designArchiveSelectToUpload;
      m_uiSync = new UISync( this );
      Theme.CustomiseForm( this );
      Interop.InitialiseAWSConfig();
      // Connects only when all three settings are non-empty. Otherwise the tree stays empty until
      // the user fills in Settings, which connects, and then uses Load.
      if(!string.IsNullOrEmpty( Interop.S3AccessKey ) && !string.IsNullOrEmpty( Interop.S3SecretKey ) && !string.IsNullOrEmpty( Interop.S3Region ))
        ConnectClient();
      Text = "AWS Browser - Select Destination to upload archive";
      }

    /// <summary>
    /// Opens the dialog in any mode. The designArchiveSelectToUpload and selectActionNone modes
    /// keep the designer title "AWS Browser".
    /// </summary>
    public FormAWSBrowser( SelectAction selectedAction ) : base()
      {
      InitializeComponent();
      CurrentSelectAction = selectedAction;
      m_uiSync = new UISync( this );
      Theme.CustomiseForm( this );
      Interop.InitialiseAWSConfig();
      if(!string.IsNullOrEmpty( Interop.S3AccessKey ) && !string.IsNullOrEmpty( Interop.S3SecretKey ) && !string.IsNullOrEmpty( Interop.S3Region ))
        ConnectClient();
      if (CurrentSelectAction == SelectAction.calendarSelectToSetup)
        Text = "AWS Browser - Select calendar to setup on device";
      else if(CurrentSelectAction == SelectAction.folderSelectAsSource)
        Text = "AWS Browser - Select source folder";
      else if (CurrentSelectAction == SelectAction.designArchiveSelectToImport)
        Text = "AWS Browser - Select design archive to import";
      }

    protected override void OnClosing( CancelEventArgs e )
      {
      base.OnClosing(e);
      }

    /// <summary>
    /// Maps a region display name to an SDK endpoint. For example, "EU West (London) " is trimmed
    /// and returns EUWest2. Any name not listed, including an empty one, falls back to
    /// APSoutheast2.
    /// </summary>
    private RegionEndpoint convertRegionEndpoint( string endpointStr )
      {
      switch (endpointStr.Trim()) // FormReporting saves the names with a trailing space
        {
        case "Africa (Cape Town)":
          return RegionEndpoint.AFSouth1;
        case "Asia Pacific (Hong Kong)":
          return RegionEndpoint.APEast1;
        case "Asia Pacific (Tokyo)":
          return RegionEndpoint.APNortheast1;
        case "Asia Pacific (Seoul)":
          return RegionEndpoint.APNortheast2;
        case "Asia Pacific (Osaka-Local)":
          return RegionEndpoint.APNortheast3;
        case "Asia Pacific (Mumbai)":
          return RegionEndpoint.APSouth1;
        case "Asia Pacific (Singapore)":
          return RegionEndpoint.APSoutheast1;
        case "Asia Pacific (Sydney)":
          return RegionEndpoint.APSoutheast2;
        case "Canada (Central)":
          return RegionEndpoint.CACentral1;
        case "China (Beijing)":
          return RegionEndpoint.CNNorth1;
        case "China (Ningxia)":
          return RegionEndpoint.CNNorthWest1;
        case "EU Central (Frankfurt)":
          return RegionEndpoint.EUCentral1;
        case "EU North (Stockholm)":
          return RegionEndpoint.EUNorth1;
        case "Europe (Milan)":
          return RegionEndpoint.EUSouth1;
        case "EU West (Ireland)":
          return RegionEndpoint.EUWest1;
        case "EU West (London)":
          return RegionEndpoint.EUWest2;
        case "EU West (Paris)":
          return RegionEndpoint.EUWest3;
        case "Middle East (Bahrain)":
          return RegionEndpoint.MESouth1;
        case "South America (Sao Paulo)":
          return RegionEndpoint.SAEast1;
        case "US East (Virginia)":
          return RegionEndpoint.USEast1;
        case "US East (Ohio)":
          return RegionEndpoint.USEast2;
        case "US GovCloud East (Virginia)":
          return RegionEndpoint.USGovCloudEast1;
        case "US GovCloud West (Oregon)":
          return RegionEndpoint.USGovCloudWest1;
        case "US West (N. California)":
          return RegionEndpoint.USWest1;
        case "US West (Oregon)":
          return RegionEndpoint.USWest2;
        default:
          return RegionEndpoint.APSoutheast2;
        }
      }

    private void exitToolStripMenuItem_Click( object sender, EventArgs e )
      {
      // Cancel tells the caller that no selection or download was made.
      DialogResult = DialogResult.Cancel;
      Close();
      }

    /// <summary>
    /// Builds the region config and client from the Interop settings, then fills the tree. An
    /// exception from building the client is shown in red and leaves m_connected false.
    /// PopulateBucketsTree catches its own errors, so a failed listing does not reach this catch.
    /// The cursor is reset on both paths.
    /// </summary>
    private void ConnectClient()
      {
      Cursor.Current = Cursors.WaitCursor;
      try
        {
        var s3Config = new AmazonS3Config() { RegionEndpoint = convertRegionEndpoint( Interop.S3Region ) };
        m_s3Client = new AmazonS3Client( Interop.S3AccessKey, Interop.S3SecretKey, s3Config );

        m_connected = true;
        PopulateBucketsTree();
        Cursor.Current = Cursors.Default;
        }
      catch (Exception ex)
        {
        Cursor.Current = Cursors.Default;
        NegativeInfo( ex.Message );
        m_connected = false;
        }
      }

    /// <summary>
    /// Lists all buckets, then for each bucket pages through every object, merges the pages into
    /// one response and wraps it in a LocalS3BucketInfo that supplies the bucket's folders and
    /// files. Nodes are appended without clearing the tree, so callers that reload must clear it
    /// first. Returns false when not connected, when the status is not OK, or on any exception.
    /// Returns true even when there are no buckets, and in that case shows no success message.
    /// </summary>
    private bool PopulateBucketsTree()
      {
      if(!m_connected)
        {
        NegativeInfo( "Not connected to service!" );
        return false;
        }
      // Clears the previous message so a stale error does not remain after a successful load.
      textBoxInfo.Text = "";
      try
        {
        ListBucketsResponse response = m_s3Client.ListBuckets();
        if (response.HttpStatusCode != System.Net.HttpStatusCode.OK)
          {
          NegativeInfo( "Error getting buckets data from service!" );
          return false;
          }

        List<LocalS3BucketInfo> bucketsList = new List<LocalS3BucketInfo>();

        // Buckets are listed one after another, synchronously on the UI thread, so the form is
        // blocked until every bucket has been paged through.
        response.Buckets.ForEach( bckt =>
        {
          var request = new ListObjectsRequest { BucketName = bckt.BucketName };
          ListObjectsResponse fileDetailsResult, allPages = null;
          do
            {
            fileDetailsResult = m_s3Client.ListObjects( request );
          // The first page becomes the accumulator and later pages are appended to it. For
          // example, 2500 objects come back as pages of 1000, 1000 and 500, and allPages ends up
          // holding all 2500.
          if (allPages == null) allPages = fileDetailsResult; else allPages.S3Objects.AddRange( fileDetailsResult.S3Objects ); // one bucket node for all pages of 1000
          // The next request continues from where the previous page ended; the loop stops when a
          // response is not truncated.
          request.Marker = fileDetailsResult.NextMarker;
          }
          while (fileDetailsResult.IsTruncated);
          bucketsList.Add( new LocalS3BucketInfo( bckt.BucketName, bckt.CreationDate, allPages ) );
           } );
        if (bucketsList.Count > 0)
          {
          foreach (LocalS3BucketInfo bucket in bucketsList)
            {
            // Bucket nodes use image indexes 5 and 4. Folder nodes are created with the tree's
            // default image indexes, 0 and 1.
            TreeNode tn = BucketNode( bucket.BucketName );
            tn.Tag = bucket;
            treeView.Nodes.Add( tn );
            foreach (LocalS3FolderInfo folder in bucket.FoldersList)
              {
              TreeNode tnf = new TreeNode( folder.FolderName );
              tnf.Tag = folder;
              tn.Nodes.Add( tnf );
              }
            }
          // No node starts out selected, so the menu handlers that read SelectedNode act only on a
          // node the user has clicked.
          treeView.SelectedNode = null;
          PositiveInfo( "Succesefully downloaded info from AWS S3Service !" );
          }
        }
      catch (Exception ex)
        {
        NegativeInfo( ex.Message );
        return false;
        }
      return true;
      }

    /// <summary>
    /// Shows the settings dialog modally. It connects only if not already connected, so changing
    /// settings while connected does not rebuild the client.
    /// </summary>
    private void settingsToolStripMenuItem_Click( object sender, EventArgs e )
      {
      using (FormAWSSettings settings = new FormAWSSettings())
        {
        settings.ShowDialog();
        if (settings.Initialised && !m_connected && !string.IsNullOrEmpty( Properties.Settings.Default.AccessKey )
                                                 && !string.IsNullOrEmpty( Properties.Settings.Default.SecretKey )
                                                 && !string.IsNullOrEmpty( Properties.Settings.Default.Region ))
          {
          ConnectClient();
          }
        }
      }

    /// <summary>
    /// Cleared after the first successful load, so the menu item is renamed from "Load" to
    /// "Refresh" only once.
    /// </summary>
    bool firstTime = true;

    /// <summary>
    /// Clears the tree and the grid before reloading, because PopulateBucketsTree only appends
    /// nodes.
    /// </summary>
    private void refreshToolStripMenuItem_Click( object sender, EventArgs e )
      {
      if (!m_connected)
        {
        NegativeInfo( "Can't run Refresh: No Authorization aquired!!" );
        return;
        }
      treeView.Nodes.Clear();
      dataGridView.Rows.Clear();
      if (PopulateBucketsTree())
        {
        if (firstTime)
          {
          loadToolStripMenuItem.Text = "Refresh";
          firstTime = false;
          }
        }
      }

    /// <summary>
    /// Fires for both left and right clicks. It shows the clicked node's cached file list and
    /// status text without contacting S3, the same way RefreshGrid does.
    /// </summary>
    private void treeView_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
      {
      if (!m_connected)
        return;

      TreeNode node = e.Node;
      dataGridView.Rows.Clear();
      LocalS3BucketInfo bucket = node.Tag as LocalS3BucketInfo;
      if (bucket != null)
        {
        PositiveInfo( "Bucket Name: " + bucket.BucketName + "\r\nCreation Date: " + bucket.CreationDate.ToString() );
        foreach (var item in bucket.FilesList)
          {
          dataGridView.Rows.Add( item.FileName, item.FileSize, item.LastModified, item.StorageClass );
          }
        }
      else
        {
        LocalS3FolderInfo folder = node.Tag as LocalS3FolderInfo;
        if (folder != null)
          {
          PositiveInfo( "Bucket Name: " + folder.BucketName + "\r\nFolder Name: " + folder.FolderName );
          foreach (var item in folder.FilesList)
            {
            dataGridView.Rows.Add( item.FileName, item.FileSize, item.LastModified, item.StorageClass );
            }
          }
        }
      }

    /// <summary>
    /// Selecting on right mouse down makes SelectedNode match the node the context menu will act
    /// on. Clicking empty space sets SelectedNode to null.
    /// </summary>
    private void treeView_MouseDown( object sender, MouseEventArgs e )
      {
      if (e.Button == MouseButtons.Right)
        {
        m_currentNode = treeView.SelectedNode = treeView.GetNodeAt( e.X, e.Y );
        }
      }

    /// <summary>
    /// Shows the tree menu only when the pointer is over a node. Folder nodes first get Delete
    /// Folder and other nodes get New Folder, both seeded from MenuDeleteFolderInitial. The mode
    /// checks below then override that choice.
    /// </summary>
    private void treeView_MouseUp( object sender, MouseEventArgs e )
      {
      if (e.Button == MouseButtons.Right)
        {
        Point p = new Point( e.X, e.Y );
        TreeNode node = treeView.GetNodeAt( p );
        if (node != null)
          {
          // Select the node the user has clicked.
          // The node appears selected until the menu is displayed on the screen.
          m_currentNode = treeView.SelectedNode = node;
          listViewNewFolder.Enabled = false;
          listViewDeleteFolder.Enabled = false;

          if (node.Tag is LocalS3FolderInfo)
            listViewDeleteFolder.Enabled = MenuDeleteFolderInitial;
          else
            listViewNewFolder.Enabled = MenuDeleteFolderInitial;

          listViewMenu.Show( treeView, p );
          // These settings are applied after Show. In the import and calendar modes the whole menu
          // is disabled. In source mode only Select As Source can stay active. In upload mode New
          // Folder is always enabled, and Select As Source is disabled for the rest of the
          // dialog's life because nothing here turns it back on.
          if (CurrentSelectAction == SelectAction.designArchiveSelectToImport)
            {
            listViewMenu.Enabled = false;
            }
          else if (CurrentSelectAction == SelectAction.calendarSelectToSetup)
            {
            listViewMenu.Enabled = false;
            }
          else if (CurrentSelectAction == SelectAction.folderSelectAsSource)
            {
            listViewSelectAsDestination.Enabled = false;
            listViewNewFolder.Enabled = false;
            listViewDeleteFolder.Enabled = false;
            }
          else if (CurrentSelectAction == SelectAction.designArchiveSelectToUpload)
            {
            listViewSelectAsDestination.Enabled = true;
            listViewSelectAsSource.Enabled = false;
            listViewNewFolder.Enabled = true;
            listViewDeleteFolder.Enabled = node.Tag is LocalS3FolderInfo;
            }
          }
        }
      }

    /// <summary>
    /// Public flags the caller can set before showing the dialog. The first seeds the grid's
    /// Download item and the second seeds the tree's folder items; the mode checks can still
    /// override both.
    /// </summary>
    public bool MenuDownloadFileInitial = true;
    public bool MenuDeleteFolderInitial = true;

    /// <summary>
    /// Fixed by the constructor for the life of the dialog.
    /// </summary>
    private SelectAction CurrentSelectAction = SelectAction.selectActionNone;
    /// <summary>
    /// Set by both upload handlers to the local path that is actually sent.
    /// </summary>
    public string FileNameToUpload { get; set; }
    /// <summary>
    /// Set only after a successful download, to the target folder combined with the object's file
    /// name.
    /// </summary>
    public string DownloadedFilePath { get; set; }
    public FileInfo DesignInfoToUpload { get; set; }
    public FileInfo DesignInfoDownloaded { get; set; }
    /// <summary>
    /// Set in the form "bucket/" + RootPath() + file name when a file is chosen in calendar mode.
    /// </summary>
    public string SelectedAWSFileKey { get; set; }

    /// <summary>
    /// Set in the form "bucket/" + RootPath() when a folder is chosen as the source.
    /// </summary>
    public string SelectedAWSFolderKey { get; set; }
    /// <summary>
    /// Uploads into the right-clicked bucket or folder. The object key is the node's RootPath()
    /// plus the local file name. For example, if RootPath() returns "designs/" and the file is
    /// "C:\a\plan.zip", the key is "designs/plan.zip". If the dialog is cancelled, nothing is sent.
    /// </summary>
    private void treeToolStripSelectAsDestination_Click( object sender, EventArgs e )
      {
      TreeNode node = treeView.SelectedNode;
      LocalS3Obj objInfo = (LocalS3Obj)node.Tag;
      if (!DesignInfoToUpload.Exists)
        {
        openFileDialog.InitialDirectory = Properties.Settings.Default.LastFolder;
        openFileDialog.Multiselect = false;
        if (DialogResult.OK != openFileDialog.ShowDialog())
          return;

        // Stores the folder the user browsed to, so the next file dialog opens there.
        Properties.Settings.Default.LastFolder = Path.GetDirectoryName( openFileDialog.FileName );
        Properties.Settings.Default.Save();
        FileNameToUpload = openFileDialog.FileName;
        }
      else
        FileNameToUpload = DesignInfoToUpload.FullName;

      string filePart = Path.GetFileName( FileNameToUpload );
      Cursor.Current = Cursors.WaitCursor;
      string path = objInfo.RootPath() + filePart;
      var putRequest  = new PutObjectRequest
                  {
                  BucketName = objInfo.BucketName,
                  Key = path,
                  ContentType = MimeTypes.GetType( new System.IO.FileInfo( FileNameToUpload ) ),
                  FilePath = FileNameToUpload
                  };
      m_uiSync.PositiveInfo( "Upload file: " + FileNameToUpload + " to: " + putRequest.BucketName );
      try
        {
        m_s3Client.PutObject( putRequest );
        }
      catch (AmazonS3Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Error encountered on server. Message:'{0}' when uploading an object", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      catch (Exception e2)
        {
        m_uiSync.NegativeInfo( string.Format( "Unknown encountered on server. Message:'{0}' when uploading an object", e2.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      // After a successful upload, the node's cached list gets the new file so the grid shows it
      // without reloading from S3. The size is cast to int.
      FileInfo info = new FileInfo( FileNameToUpload );

      LocalS3FileInfo fileInfo = new LocalS3FileInfo( putRequest.BucketName, filePart, info.LastWriteTime, (int)info.Length );
      objInfo.FilesList.Add( fileInfo );
      RefreshGrid( node );
      Cursor.Current = Cursors.Default;
      }

    /// <summary>
    /// Reports the chosen node in every mode, but returns a folder key and closes the dialog only
    /// in folderSelectAsSource mode. For example, bucket "b1" with RootPath() "in/" gives "b1/in/".
    /// </summary>
    private void treeToolStripSelectAsSource_Click( object sender, EventArgs e )
      {
      TreeNode node = treeView.SelectedNode;
      LocalS3Obj objInfo = (LocalS3Obj)node.Tag;
      m_uiSync.PositiveInfo( "Selected as Source:\r\n " + objInfo.ToString() );
      Cursor.Current = Cursors.Default;
      if (CurrentSelectAction == SelectAction.folderSelectAsSource)
        {
        SelectedAWSFolderKey = objInfo.BucketName + "/" + objInfo.RootPath();
        DialogResult = DialogResult.OK;
        Close();
        }
      }

    /// <summary>
    /// Refuses to delete when the node's cached file list is not empty; that cache is what the grid
    /// shows, and S3 is not listed again for this check. Each entry returned by S3DirectoryInfo is
    /// then deleted as a file and the directory itself is deleted recursively. A subfolder entry
    /// fails the S3FileInfo cast and is reported through the general catch.
    /// </summary>
    private void treeDeleteFolderMenuItem_Click( object sender, EventArgs e )
      {
      TreeNode node = treeView.SelectedNode;
      LocalS3Obj objInfo = (LocalS3Obj)node.Tag;
      if (objInfo.FilesList.Count > 0)
        {
        ThemedMessageBox.Show( this, "This folder is not empty.\r\nPlease remove all files and try again?", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning );
        return;
        }
      Cursor.Current = Cursors.WaitCursor;
      string objBucketPath = objInfo.RootPath().TrimEnd( '/' ); // S3DirectoryInfo adds the "/" itself
      try
        {
        S3DirectoryInfo directory = new S3DirectoryInfo( m_s3Client, objInfo.BucketName, objBucketPath );
        foreach (var file in directory.EnumerateFileSystemInfos())
          {
          ((S3FileInfo)file).Delete();
          }
        directory.Delete( true );
        }
      catch (AmazonS3Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Error encountered on server. Message:'{0}' when deleting folder", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      catch (Exception e2)
        {
        m_uiSync.NegativeInfo( string.Format( "Unknown encountered on server. Message:'{0}' when deleting a folder", e2.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      Cursor.Current = Cursors.Default;
      m_uiSync.PositiveInfo( "Delete succeseful: " + objInfo.ToString() );
      // The node is removed only after the S3 calls succeed, so a failure leaves the tree
      // unchanged.
      node.Remove(); // under Mono, treeView.Nodes.Remove only finds top-level nodes
      }

    /// <summary>
    /// Asks for a folder name and returns if it is empty or the dialog is cancelled. Otherwise it
    /// creates the folder under the clicked node's path if it does not already exist. The new child
    /// node gets a LocalS3FolderInfo built from the same path and bucket, so later uploads into it
    /// use that path.
    /// </summary>
    private void treeNewFolderpMenuItem_Click( object sender, EventArgs e )
      {
      TreeNode node = treeView.SelectedNode;
      LocalS3Obj objInfo = (LocalS3Obj)node.Tag;
      string newFolderName = "";
      using (FormNewFolder newFolder = new FormNewFolder( objInfo.BucketName ))
        {
        newFolder.ShowDialog();
        if (string.IsNullOrEmpty( newFolder.NewFolderName ))
          return;

        newFolderName = newFolder.NewFolderName;
        }

      string folderPath = objInfo.RootPath() + newFolderName; // S3DirectoryInfo adds the "/" itself
      try
        {
        S3DirectoryInfo directory = new S3DirectoryInfo( m_s3Client, objInfo.BucketName, folderPath );
        if (!directory.Exists)
          {
          directory.Create();
          }
        }
      catch (AmazonS3Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Error encountered on server. Message:'{0}' when creating a new folder", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      catch (Exception e2)
        {
        m_uiSync.NegativeInfo( string.Format( "Unknown encountered on server. Message:'{0}' when creating a new folder", e2.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      TreeNode tn = new TreeNode( newFolderName );
      LocalS3FolderInfo folderInfo = new LocalS3FolderInfo( folderPath ) { BucketName = objInfo.BucketName };
      tn.Tag = folderInfo;
      node.Nodes.Add( tn );
      m_uiSync.PositiveInfo( "Created new folder: " + newFolderName );
      Cursor.Current = Cursors.Default;
      }

    /// <summary>
    /// Awaits a delete on the shared static client and writes any error to the console instead of
    /// rethrowing, so an awaiting caller never sees the failure.
    /// </summary>
    static async Task DeleteObjectNonVersionedBucketAsync( DeleteObjectRequest deleteObjectRequest )
      {
      try
        {
        Console.WriteLine( "Deleting an object" );
        await m_s3Client.DeleteObjectAsync( deleteObjectRequest );
        }
      catch (AmazonS3Exception e)
        {
        Console.WriteLine( "Error encountered on server. Message:'{0}' when deleting an object", e.Message );
        }
      catch (Exception e)
        {
        Console.WriteLine( "Unknown encountered on server. Message:'{0}' when deleting an object", e.Message );
        }
      }

    /// <summary>
    /// Sets the grid menu's item states on right mouse down, before gridView_MouseUp shows the
    /// menu.
    /// </summary>
    private void gridView_MouseDown( object sender, MouseEventArgs e )
      {
      if (e.Button == MouseButtons.Right)
        {
        gridViewDownloadFile.Enabled = MenuDownloadFileInitial;
        gridViewDeleteFile.Enabled = true;
        DataGridView.HitTestInfo hit = dataGridView.HitTest( e.X, e.Y );
        // A click outside the rows, such as on the header or empty space, disables delete,
        // download and select and returns before the mode checks, so Upload keeps whatever state
        // it last had.
        if (hit.RowIndex < 0)
          {
          gridViewDeleteFile.Enabled = false;
          gridViewDownloadFile.Enabled = gridViewSelectFile.Enabled = false;
          return;
          }

        // Only the hit row is left selected, so the handlers that read SelectedRows[0] act on the
        // row under the pointer.
        dataGridView.ClearSelection();
        if (dataGridView.Rows [hit.RowIndex] == null)
          {
          gridViewDeleteFile.Enabled = false;
          gridViewDownloadFile.Enabled = false;
          }
        else
          dataGridView.Rows [hit.RowIndex].Selected = true;

        // Each mode's settings override the earlier ones. Import allows only Download, calendar
        // allows only Select, upload allows Upload but not Download or Select, and source mode
        // disables the whole menu.
        if (CurrentSelectAction == SelectAction.designArchiveSelectToImport)
          {
          gridViewSelectFile.Enabled = false;
          gridViewUploadFile.Enabled = false;
          gridViewDownloadFile.Enabled = true;
          }
        else if (CurrentSelectAction == SelectAction.calendarSelectToSetup)
          {
          gridViewSelectFile.Enabled = true;
          gridViewUploadFile.Enabled = false;
          gridViewDownloadFile.Enabled = false;
          }
        else if (CurrentSelectAction == SelectAction.folderSelectAsSource)
          {
          gridViewMenu.Enabled = false;
          }
        else if (CurrentSelectAction == SelectAction.designArchiveSelectToUpload)
          {
          gridViewSelectFile.Enabled = false;
          gridViewUploadFile.Enabled = true;
          gridViewDownloadFile.Enabled = false;
          }
        }
      }

    private void gridView_MouseUp( object sender, MouseEventArgs e )
      {
      if (e.Button == MouseButtons.Right)
        {
        Point p = new Point( e.X, e.Y );
        // Shows the menu at the pointer using the item states chosen on mouse down.
        gridViewMenu.Show( dataGridView, p );
        }
      }

    /// <summary>
    /// Uploads a file into the node currently selected in the tree, choosing the file the same way
    /// as Select As Destination. Any cached entry with the same name is removed before the new one
    /// is added, so uploading plan.zip twice leaves one grid row. A failure leaves the cache and
    /// the grid unchanged.
    /// </summary>
    private void gridMenuUploadFile_Click( object sender, EventArgs e )
      {
      TreeNode node = treeView.SelectedNode;
      if (!DesignInfoToUpload.Exists)
        {
        openFileDialog.InitialDirectory = Properties.Settings.Default.LastFolder;
        openFileDialog.Multiselect = false;
        if (DialogResult.OK != openFileDialog.ShowDialog())
          return;

        Properties.Settings.Default.LastFolder = Path.GetDirectoryName( openFileDialog.FileName );
        Properties.Settings.Default.Save();
        FileNameToUpload = openFileDialog.FileName;
        }
      else
        FileNameToUpload = DesignInfoToUpload.FullName;

      Cursor.Current = Cursors.WaitCursor;
      LocalS3Obj folderInfo = (LocalS3Obj)node.Tag;
      string path = folderInfo.RootPath() + Path.GetFileName( FileNameToUpload );
      var putRequest = new PutObjectRequest
        {
        BucketName = ((LocalS3Obj)node.Tag).BucketName,
        Key = path,
        ContentType = MimeTypes.GetType( new System.IO.FileInfo( FileNameToUpload ) ),
        FilePath = FileNameToUpload
        };

      try
        {
        m_s3Client.PutObject( putRequest );
        folderInfo.RemoveFile( Path.GetFileName( FileNameToUpload ) );
        FileInfo info = new FileInfo( FileNameToUpload );
        ((LocalS3Obj)node.Tag).FilesList.Add( new LocalS3FileInfo( putRequest.BucketName, info.Name, info.LastAccessTime, (int)info.Length ) );
        RefreshGrid( node );
        }
      catch (AmazonS3Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Error encountered on server. Message:'{0}' when uploading an object", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      catch (Exception e2)
        {
        m_uiSync.NegativeInfo( string.Format( "Unknown encountered on server. Message:'{0}' when uploading an object", e2.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      Cursor.Current = Cursors.Default;
      m_uiSync.PositiveInfo( "Upload file: " + FileNameToUpload + " to: " + putRequest.BucketName );
      }

    /// <summary>
    /// Uploads without blocking and reports success or an S3 error through m_uiSync. Exceptions of
    /// other types reach the awaiting caller.
    /// </summary>
    public async Task UploadDataFileAsync( PutObjectRequest putRequest )
      {
      try
        {
        await m_s3Client.PutObjectAsync( putRequest );
        m_uiSync.PositiveInfo( "Succesefully uploded\r\nFilename: " + putRequest.Key + "\r\nIn:  " + putRequest.BucketName );
        }
      catch (AmazonS3Exception e)
        {
        m_uiSync.NegativeInfo( "Failed to upload\r\nFilename: " + putRequest.Key + "\r\nEx:  " + e.Message );
        }
      }

    /// <summary>
    /// Writes the name from the first selected row into the tree node's Tag object and builds the
    /// key from it. The ".zip" check is a case-sensitive substring match on the whole key, so
    /// "plan.zip.old" passes and "plan.ZIP" is rejected. After a successful save the dialog closes
    /// with OK.
    /// </summary>
    private void gridMenuDownloadFile_Click( object sender, EventArgs e )
      {
      TreeNode folder = treeView.SelectedNode;
      DataGridViewRow row = dataGridView.SelectedRows [0];
      LocalS3Obj objInfo = (LocalS3Obj)folder.Tag;
      objInfo.FileName = (string)dataGridView.SelectedRows [0].Cells [0].Value;
      string path = objInfo.RootPath() + objInfo.FileName;

      // only archive files "*.zip" can be downloaded
      if (!path.Contains( ".zip" ))
        {
        ThemedMessageBox.Show( this, "Please select an archive file \"*.zip\" and try again.", "Wrong File type selected!", MessageBoxButtons.OK, MessageBoxIcon.Error );
        return;
        }
      string targetFolder = "";
      using (FolderBrowserDialog dlg = new FolderBrowserDialog())
        {
        // Use the description property to display a message to the user.
        dlg.Description = "Select Folder to save " + objInfo.FileName;
        // Starts the folder dialog in the last folder used by any file or folder dialog in this
        // form.
        dlg.SelectedPath = Properties.Settings.Default.LastFolder;
        // If the user selects a folder via the Ok button,
        // the SelectedPath property will contain the path.
        if (DialogResult.OK != dlg.ShowDialog())
          return;

        targetFolder = dlg.SelectedPath;
        // Save the selected folder path for use at application startup.
        Properties.Settings.Default.LastFolder = dlg.SelectedPath;
        Properties.Settings.Default.Save();
        }

      Cursor.Current = Cursors.WaitCursor;
      try
        {
        GetObjectRequest getObjectRequest = new GetObjectRequest
          {
          BucketName = objInfo.BucketName,
          Key = path
          };

        using (GetObjectResponse response = m_s3Client.GetObject( getObjectRequest ))
          {
          using (Stream responseStream = response.ResponseStream)
            {
            using (StreamReader reader = new StreamReader( responseStream ))
              {
              string title = response.Metadata [ "x-amz-meta-title" ];
              string contentType = response.Headers [ "Content-Type" ];
              string fileName = Path.Combine( targetFolder, objInfo.FileName );
              // an existing file must be deleted first, otherwise the download fails
              if (File.Exists( fileName ))
                File.Delete( fileName );
              // Writes the object body straight to the chosen folder under its S3 file name.
              response.WriteResponseStreamToFile( fileName );
              }
            }
          }
        }
      catch (AmazonS3Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Error encountered on server. Message:'{0}' when downloading an object", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      catch (Exception e2)
        {
        m_uiSync.NegativeInfo( string.Format( "Unknown encountered on server. Message:'{0}' when downloading an object", e2.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      Cursor.Current = Cursors.Default;
      m_uiSync.PositiveInfo( "Downloaded file: " + objInfo.FileName + "\r\nFrom: " + objInfo.BucketName );
      // The caller reads this path once DialogResult is OK.
      DownloadedFilePath = Path.Combine( targetFolder, objInfo.FileName );
      DialogResult = DialogResult.OK;
      Close();
      }

    /// <summary>
    /// Deletes the object for the selected row from S3. The grid row and the cached entry are
    /// removed only after that succeeds, so on failure both stay as they were.
    /// </summary>
    private void gridMenuDeleteToolStripMenuItem_Click( object sender, EventArgs e )
      {
      TreeNode folder = treeView.SelectedNode;
      DataGridViewRow row = dataGridView.SelectedRows [0];
      LocalS3Obj objInfo = (LocalS3Obj)folder.Tag;
      objInfo.FileName = (string)row.Cells [0].Value;
      string path = objInfo.RootPath() + objInfo.FileName;
      Cursor.Current = Cursors.WaitCursor;
      DeleteObjectRequest deleteObjectRequest = new DeleteObjectRequest
         {
         BucketName = objInfo.BucketName,
         Key = path
         };

      try
        {
        m_s3Client.DeleteObject( deleteObjectRequest );
        dataGridView.Rows.Remove( row );
        ((LocalS3Obj)folder.Tag).RemoveFile( objInfo.FileName );
        m_uiSync.PositiveInfo( "Succesefully Deleted\r\nFilename: " + objInfo.FileName + "\r\nFrom:  " + objInfo.BucketName );
        }
      catch (AmazonS3Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Error encountered on server. Message:'{0}' when deleting an object", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      catch (Exception e1)
        {
        m_uiSync.NegativeInfo( string.Format( "Unknown encountered on server. Message:'{0}' when deleting an object", e1.Message ) );
        Cursor.Current = Cursors.Default;
        return;
        }
      }

    /// <summary>
    /// Rebuilds the grid and status text from the node's cached file list, with no S3 request. A
    /// node whose Tag is neither type leaves the grid empty.
    /// </summary>
    private void RefreshGrid( TreeNode currentNode )
      {
      dataGridView.Rows.Clear();
      LocalS3BucketInfo bucket = currentNode.Tag as LocalS3BucketInfo;
      if (bucket != null)
        {
        PositiveInfo( "Bucket Name: " + bucket.BucketName + "\r\nCreation Date: " + bucket.CreationDate.ToString() );
        foreach (var item in bucket.FilesList)
          {
          dataGridView.Rows.Add( item.FileName, item.FileSize, item.LastModified, item.StorageClass );
          }
        }
      else
        {
        LocalS3FolderInfo folder = currentNode.Tag as LocalS3FolderInfo;
        if (folder != null)
          {
          PositiveInfo( "Bucket Name: " + folder.BucketName + "\r\nFolder Name: " + folder.FolderName );
          foreach (var item in folder.FilesList)
            {
            dataGridView.Rows.Add( item.FileName, item.FileSize, item.LastModified, item.StorageClass );
            }
          }
        }
      }

    /// <summary>
    /// Removes only the first row whose first cell equals fileName, and does nothing when no row
    /// matches.
    /// </summary>
    private void RemoveRowOfFile( string fileName )
      {
      for (int i = 0; i < dataGridView.Rows.Count; i++)
        {
        if (fileName == (string)dataGridView.Rows [i].Cells [0].Value)
          {
          dataGridView.Rows.Remove( dataGridView.Rows [i] );
          return;
          }
        }
      }

    /// <summary>
    /// Status text for success, shown in green.
    /// </summary>
    public void PositiveInfo( string info )
      {
      textBoxInfo.Text = info;
      textBoxInfo.ForeColor = Color.Green;
      }

    /// <summary>
    /// Status text for failure, shown in red; it uses the same text box, so it replaces any earlier
    /// message.
    /// </summary>
    public void NegativeInfo( string info )
      {
      textBoxInfo.Text = info;
      textBoxInfo.ForeColor = Color.Red;
      }

    /// <summary>
    /// The image indexes pick images from imageList: 5 normally and 4 while the node is selected.
    /// </summary>
    TreeNode BucketNode( string name )
      {
      return new TreeNode( name ) { ImageKey = "bbucket16", ImageIndex = 5, SelectedImageIndex = 4 };
      }

    /// <summary>
    /// Uses imageList entries 2 and 3 for the normal and selected states.
    /// </summary>
    TreeNode FileNode( string name )
      {
      return new TreeNode( name ) { ImageKey = "file", ImageIndex = 2, SelectedImageIndex = 3 };
      }


    /// <summary>
    /// Returns the selected row's key in the form "bucket/" + RootPath() + file name and closes
    /// with OK. For example, bucket "b1", RootPath() "cal/" and file "x.ics" give "b1/cal/x.ics".
    /// </summary>
    private void selectThisFileToolStripMenuItem_Click( object sender, EventArgs e )
      {
      TreeNode folder = treeView.SelectedNode;
      LocalS3Obj objInfo = (LocalS3Obj)folder.Tag;
      DataGridViewRow row = dataGridView.SelectedRows [0];
      objInfo.FileName = (string)row.Cells [0].Value;
      SelectedAWSFileKey = objInfo.BucketName + "/" + objInfo.RootPath() + objInfo.FileName;
      DialogResult = DialogResult.OK;
      Close();
      }
    }
  }
