namespace LibAWS
  {
  partial class FormAWSBrowser
    {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose( bool disposing )
      {
      if (disposing && (components != null))
        {
        components.Dispose();
        }
      base.Dispose( disposing );
      }

    #region Windows Form Designer generated code

    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormAWSBrowser ) );
      System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.treeView = new System.Windows.Forms.TreeView();
      this.listViewMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.listViewSelectAsDestination = new System.Windows.Forms.ToolStripMenuItem();
      this.listViewSelectAsSource = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.listViewNewFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.listViewDeleteFolder = new System.Windows.Forms.ToolStripMenuItem();
      this.imageList = new System.Windows.Forms.ImageList( this.components );
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.dataGridView = new System.Windows.Forms.DataGridView();
      this.FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Size = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.LastModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.StorageClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.gridViewMenu = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.gridViewUploadFile = new System.Windows.Forms.ToolStripMenuItem();
      this.gridViewDownloadFile = new System.Windows.Forms.ToolStripMenuItem();
      this.gridViewSelectFile = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.gridViewDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
      this.textBoxInfo = new System.Windows.Forms.TextBox();
      this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.listViewMenu.SuspendLayout();
      this.menuStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
      this.gridViewMenu.SuspendLayout();
      this.SuspendLayout();
      //
      // splitContainer
      //
      this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer.Location = new System.Drawing.Point( 0, 0 );
      this.splitContainer.Name = "splitContainer";
      this.splitContainer.Panel1.Controls.Add( this.treeView );
      this.splitContainer.Panel1.Controls.Add( this.menuStrip );
      this.splitContainer.Panel2.Controls.Add( this.dataGridView );
      this.splitContainer.Panel2.Controls.Add( this.textBoxInfo );
      this.splitContainer.Size = new System.Drawing.Size( 692, 358 );
      this.splitContainer.SplitterDistance = 228;
      this.splitContainer.TabIndex = 0;
      //
      // treeView
      //
      this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.treeView.ContextMenuStrip = this.listViewMenu;
      this.treeView.FullRowSelect = true;
      this.treeView.HideSelection = false;
      this.treeView.ImageIndex = 0;
      this.treeView.ImageList = this.imageList;
      this.treeView.Location = new System.Drawing.Point( 5, 26 );
      this.treeView.Name = "treeView";
      this.treeView.SelectedImageIndex = 1;
      this.treeView.Size = new System.Drawing.Size( 223, 325 );
      this.treeView.TabIndex = 0;
      this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.treeView_NodeMouseClick );
      this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseDown );
      this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler( this.treeView_MouseUp );
      //
      // listViewMenu
      //
      this.listViewMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem [] {
            this.listViewSelectAsDestination,
            this.listViewSelectAsSource,
            this.toolStripSeparator2,
            this.listViewNewFolder,
            this.listViewDeleteFolder} );
      this.listViewMenu.Name = "contextMenuStripActions";
      this.listViewMenu.Size = new System.Drawing.Size( 185, 120 );
      //
      // listViewSelectAsDestination
      //
      this.listViewSelectAsDestination.Font = new System.Drawing.Font( "Segoe UI", 9F );
      this.listViewSelectAsDestination.Image = ((System.Drawing.Image)(resources.GetObject( "listViewSelectAsDestination.Image" )));
      this.listViewSelectAsDestination.Name = "listViewSelectAsDestination";
      this.listViewSelectAsDestination.Size = new System.Drawing.Size( 184, 22 );
      this.listViewSelectAsDestination.Text = "Select As Destination";
      this.listViewSelectAsDestination.Click += new System.EventHandler( this.treeToolStripSelectAsDestination_Click );
      //
      // listViewSelectAsSource
      //
      this.listViewSelectAsSource.Font = new System.Drawing.Font( "Segoe UI", 9F );
      this.listViewSelectAsSource.Image = ((System.Drawing.Image)(resources.GetObject( "listViewSelectAsSource.Image" )));
      this.listViewSelectAsSource.Name = "listViewSelectAsSource";
      this.listViewSelectAsSource.Size = new System.Drawing.Size( 184, 22 );
      this.listViewSelectAsSource.Text = "Select As Source";
      this.listViewSelectAsSource.Click += new System.EventHandler( this.treeToolStripSelectAsSource_Click );
      //
      // toolStripSeparator2
      //
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size( 181, 6 );
      //
      // listViewNewFolder
      //
      this.listViewNewFolder.Image = ((System.Drawing.Image)(resources.GetObject( "listViewNewFolder.Image" )));
      this.listViewNewFolder.Name = "listViewNewFolder";
      this.listViewNewFolder.Size = new System.Drawing.Size( 184, 22 );
      this.listViewNewFolder.Text = "New Folder";
      this.listViewNewFolder.Click += new System.EventHandler( this.treeNewFolderpMenuItem_Click );
      //
      // listViewDeleteFolder
      //
      this.listViewDeleteFolder.Image = ((System.Drawing.Image)(resources.GetObject( "listViewDeleteFolder.Image" )));
      this.listViewDeleteFolder.Name = "listViewDeleteFolder";
      this.listViewDeleteFolder.Size = new System.Drawing.Size( 184, 22 );
      this.listViewDeleteFolder.Text = "Delete Folder";
      this.listViewDeleteFolder.Click += new System.EventHandler( this.treeDeleteFolderMenuItem_Click );
      //
      // imageList
      //
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject( "imageList.ImageStream" )));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName( 0, "folder16.png" );
      this.imageList.Images.SetKeyName( 1, "folder.open16.png" );
      this.imageList.Images.SetKeyName( 2, "16-add.png" );
      this.imageList.Images.SetKeyName( 3, "16List.png" );
      this.imageList.Images.SetKeyName( 4, "bucket.out16.png" );
      this.imageList.Images.SetKeyName( 5, "bucket16.png" );
      this.imageList.Images.SetKeyName( 6, "load_download16.png" );
      this.imageList.Images.SetKeyName( 7, "selection.png" );
      //
      // menuStrip
      //
      this.menuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem [] {
            this.menuToolStripMenuItem} );
      this.menuStrip.Location = new System.Drawing.Point( 0, 0 );
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size( 228, 24 );
      this.menuStrip.TabIndex = 1;
      this.menuStrip.Text = "menuStrip1";
      //
      // menuToolStripMenuItem
      //
      this.menuToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem [] {
            this.loadToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.exitToolStripMenuItem} );
      this.menuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject( "menuToolStripMenuItem.Image" )));
      this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
      this.menuToolStripMenuItem.Size = new System.Drawing.Size( 66, 20 );
      this.menuToolStripMenuItem.Text = "Menu";
      //
      // loadToolStripMenuItem
      //
      this.loadToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject( "loadToolStripMenuItem.Image" )));
      this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
      this.loadToolStripMenuItem.Size = new System.Drawing.Size( 116, 22 );
      this.loadToolStripMenuItem.Text = "Load";
      this.loadToolStripMenuItem.Click += new System.EventHandler( this.refreshToolStripMenuItem_Click );
      //
      // settingsToolStripMenuItem
      //
      this.settingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject( "settingsToolStripMenuItem.Image" )));
      this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
      this.settingsToolStripMenuItem.Size = new System.Drawing.Size( 116, 22 );
      this.settingsToolStripMenuItem.Text = "Settings";
      this.settingsToolStripMenuItem.Click += new System.EventHandler( this.settingsToolStripMenuItem_Click );
      //
      // exitToolStripMenuItem
      //
      this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject( "exitToolStripMenuItem.Image" )));
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size( 116, 22 );
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler( this.exitToolStripMenuItem_Click );
      //
      // dataGridView
      //
      this.dataGridView.AllowUserToAddRows = false;
      this.dataGridView.AllowUserToDeleteRows = false;
      this.dataGridView.AllowUserToResizeRows = false;
      alternatingRowStyle.BackColor = System.Drawing.Color.WhiteSmoke;
      this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
      this.dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
      this.dataGridView.BackgroundColor = System.Drawing.Color.Ivory;
      columnHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      columnHeaderStyle.BackColor = System.Drawing.SystemColors.ActiveBorder;
      columnHeaderStyle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      columnHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
      columnHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      columnHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      columnHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dataGridView.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
      this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn [] {
            this.FileName,
            this.Size,
            this.LastModified,
            this.StorageClass} );
      this.dataGridView.ContextMenuStrip = this.gridViewMenu;
      defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      defaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
      defaultCellStyle.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridView.DefaultCellStyle = defaultCellStyle;
      this.dataGridView.Location = new System.Drawing.Point( 3, 3 );
      this.dataGridView.Name = "dataGridView";
      this.dataGridView.RowHeadersVisible = false;
      this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dataGridView.Size = new System.Drawing.Size( 454, 277 );
      this.dataGridView.TabIndex = 2;
      this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler( this.gridView_MouseDown );
      this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridView_MouseUp );
      //
      // FileName
      //
      this.FileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.FileName.HeaderText = "File Name";
      this.FileName.MinimumWidth = 120;
      this.FileName.Name = "FileName";
      this.FileName.ReadOnly = true;
      //
      // Size
      //
      this.Size.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.Size.FillWeight = 50F;
      this.Size.HeaderText = "Size";
      this.Size.MinimumWidth = 40;
      this.Size.Name = "Size";
      this.Size.ReadOnly = true;
      this.Size.Width = 56;
      //
      // LastModified
      //
      this.LastModified.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.LastModified.HeaderText = "Last Modified";
      this.LastModified.MinimumWidth = 120;
      this.LastModified.Name = "LastModified";
      this.LastModified.ReadOnly = true;
      //
      // StorageClass
      //
      this.StorageClass.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.StorageClass.FillWeight = 40F;
      this.StorageClass.HeaderText = "Storage Class";
      this.StorageClass.MinimumWidth = 120;
      this.StorageClass.Name = "StorageClass";
      this.StorageClass.ReadOnly = true;
      //
      // gridViewMenu
      //
      this.gridViewMenu.Items.AddRange( new System.Windows.Forms.ToolStripItem [] {
            this.gridViewUploadFile,
            this.gridViewDownloadFile,
            this.gridViewSelectFile,
            this.toolStripSeparator1,
            this.gridViewDeleteFile} );
      this.gridViewMenu.Name = "contextMenuStripActions";
      this.gridViewMenu.Size = new System.Drawing.Size( 174, 98 );
      //
      // gridViewUploadFile
      //
      this.gridViewUploadFile.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.gridViewUploadFile.Image = ((System.Drawing.Image)(resources.GetObject( "gridViewUploadFile.Image" )));
      this.gridViewUploadFile.Name = "gridViewUploadFile";
      this.gridViewUploadFile.Size = new System.Drawing.Size( 173, 22 );
      this.gridViewUploadFile.Text = "Upload a File";
      this.gridViewUploadFile.Click += new System.EventHandler( this.gridMenuUploadFile_Click );
      //
      // gridViewDownloadFile
      //
      this.gridViewDownloadFile.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
      this.gridViewDownloadFile.Image = ((System.Drawing.Image)(resources.GetObject( "gridViewDownloadFile.Image" )));
      this.gridViewDownloadFile.Name = "gridViewDownloadFile";
      this.gridViewDownloadFile.Size = new System.Drawing.Size( 173, 22 );
      this.gridViewDownloadFile.Text = "Download This File";
      this.gridViewDownloadFile.Click += new System.EventHandler( this.gridMenuDownloadFile_Click );
      //
      // gridViewSelectFile
      //
      this.gridViewSelectFile.Image = global::LibAWS.Properties.Resources.selection;
      this.gridViewSelectFile.Name = "gridViewSelectFile";
      this.gridViewSelectFile.Size = new System.Drawing.Size( 173, 22 );
      this.gridViewSelectFile.Text = "Select This File";
      this.gridViewSelectFile.Click += new System.EventHandler( this.selectThisFileToolStripMenuItem_Click );
      //
      // toolStripSeparator1
      //
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size( 170, 6 );
      //
      // gridViewDeleteFile
      //
      this.gridViewDeleteFile.Image = ((System.Drawing.Image)(resources.GetObject( "gridViewDeleteFile.Image" )));
      this.gridViewDeleteFile.Name = "gridViewDeleteFile";
      this.gridViewDeleteFile.Size = new System.Drawing.Size( 173, 22 );
      this.gridViewDeleteFile.Text = "Delete";
      this.gridViewDeleteFile.Click += new System.EventHandler( this.gridMenuDeleteToolStripMenuItem_Click );
      //
      // textBoxInfo
      //
      this.textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxInfo.BackColor = System.Drawing.Color.Ivory;
      this.textBoxInfo.ForeColor = System.Drawing.Color.Red;
      this.textBoxInfo.Location = new System.Drawing.Point( 3, 287 );
      this.textBoxInfo.Multiline = true;
      this.textBoxInfo.Name = "textBoxInfo";
      this.textBoxInfo.Size = new System.Drawing.Size( 454, 66 );
      this.textBoxInfo.TabIndex = 1;
      //
      // FormAWSBrowser
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 692, 358 );
      this.Controls.Add( this.splitContainer );
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
      this.MainMenuStrip = this.menuStrip;
      this.Name = "FormAWSBrowser";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "AWS Browser";
      this.splitContainer.Panel1.ResumeLayout( false );
      this.splitContainer.Panel1.PerformLayout();
      this.splitContainer.Panel2.ResumeLayout( false );
      this.splitContainer.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout( false );
      this.listViewMenu.ResumeLayout( false );
      this.menuStrip.ResumeLayout( false );
      this.menuStrip.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
      this.gridViewMenu.ResumeLayout( false );
      this.ResumeLayout( false );
      }

    #endregion

    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.TreeView treeView;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.TextBox textBoxInfo;
    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ContextMenuStrip listViewMenu;
    private System.Windows.Forms.ToolStripMenuItem listViewSelectAsDestination;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.ToolStripMenuItem listViewSelectAsSource;
    private System.Windows.Forms.DataGridView dataGridView;
    private System.Windows.Forms.ContextMenuStrip gridViewMenu;
    private System.Windows.Forms.ToolStripMenuItem gridViewUploadFile;
    private System.Windows.Forms.ToolStripMenuItem gridViewDownloadFile;
    private System.Windows.Forms.DataGridViewTextBoxColumn FileName;
    private System.Windows.Forms.DataGridViewTextBoxColumn Size;
    private System.Windows.Forms.DataGridViewTextBoxColumn LastModified;
    private System.Windows.Forms.DataGridViewTextBoxColumn StorageClass;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem gridViewDeleteFile;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem listViewNewFolder;
    private System.Windows.Forms.ToolStripMenuItem listViewDeleteFolder;
    private System.Windows.Forms.ToolStripMenuItem gridViewSelectFile;
    }
  }
