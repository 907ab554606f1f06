/*
 * Lets the user browse a remote Yeti server in a tree and pick one file or one folder, returned
 * through SelectedFileInfo or SelectedFolderInfo with DialogResult.OK. The constructor fixes the
 * mode and enables the matching select menu item. Load fetches the root listing, then
 * PopulateFolders walks every subfolder depth-first with one blocking request per folder. Each
 * method that sends requests first calls Authorize, which keeps a successful result in
 * m_authorized and m_authorize for reuse. Every tree node's Tag holds the server object it came
 * from, which the click handler shows as indented JSON and the select handler turns into the
 * result.
 */
namespace LibYeti
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net.Http;
    using System.Windows.Forms;
    using LibYeti.DataDefs;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Properties;
    using LibCommon;

    //**********************************************************
    public class FormBrowserSelect : Form
    {
        /// <summary>
        /// Chooses what the dialog returns, and therefore which select menu item is enabled and
        /// which node kind the select handler accepts.
        /// </summary>
        public enum SelectA
        {
            file = 0,
            folder = 1
        }

        private const string SUCCESS = "success";
        /// <summary>
        /// Compared against the status of each response's error block; any other status value is
        /// treated as success.
        /// </summary>
        private const string ERROR = "error";
        /// <summary>
        /// Once true, Authorize returns at once without contacting the server again, so m_authorize
        /// is reused by all later requests.
        /// </summary>
        private bool m_authorized;
        /// <summary>
        /// Set to the node under the pointer on a right click, so it names the node the context
        /// menu was opened for.
        /// </summary>
        private TreeNode m_currentNode;
        private ResponseAuthorize m_authorize;
        SelectA m_selectA;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer;
        private TreeView treeView;
        private ImageList imageList;
        private TextBox textBoxInfo;
        private TextBox textBoxView;
        private ContextMenuStrip contextMenuFolderActions;
        private ToolStripMenuItem getInfoToolStripMenuItem;
        private ToolStripMenuItem selectFileToolStripMenuItem;
        private ToolStripMenuItem selectFolderToolStripMenuItem;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;

        public CloudFileInfo SelectedFileInfo { get; set; }

        public CloudFolderInfo SelectedFolderInfo { get; set; }

        //--------------------------------------------------------------------------
        public FormBrowserSelect(SelectA selectA)
        {
            SelectedFileInfo = null;
            m_selectA = selectA;
            // The title and the enabled menu item are set after InitializeComponent because the
            // designer code disables both select items and sets its own title, which would
            // otherwise overwrite these values.
            InitializeComponent();
            if (m_selectA == SelectA.file)
            {
                selectFileToolStripMenuItem.Enabled = true;
                this.Text = "Yeti Browser - Select file from server";
            }
            else if (m_selectA == SelectA.folder)
            {
                selectFolderToolStripMenuItem.Enabled = true;
                this.Text = "Yeti Browser - Select folder from server";
            }

            Theme.CustomiseForm(this);

            // Runs before any request is made; Authorize reads the keys and root URL from the same
            // Interop class.
            LibCommon.Interop.InitialiseYetiConfig();
        }

        //--------------------------------------------------------------------------
        private bool Authorize()
        {
            if (m_authorized) return true;
            //Get the response if not already done
            try
            {
                // The request is awaited synchronously with Wait, so the UI thread blocks until
                // the server answers.
                var t = RequestAuthorize.MakeRequestAsync(
                new RequestAuthorize(LibCommon.Interop.YetiKey1, LibCommon.Interop.YetiKey2, LibCommon.Interop.YetiRootURL));

                t.Wait();
                m_authorize = t.Result;
                if (m_authorize.error.status == ERROR)
                {
                    NegativeInfo(m_authorize.error.response);
                    m_authorized = false;
                    return false;
                }

            }
            catch (Exception e)
            {
                var message = e.Message;
                // Task.Wait wraps failures in an AggregateException, so the inner exception
                // usually carries the useful message.
                if (e.InnerException != null) message = e.InnerException.Message;
                NegativeInfo(message);
                m_authorized = false;
                return false;
            }

            m_authorized = true;
            PositiveInfo("Authorize - successfull");
            return true;
        }

        //--------------------------------------------------------------------------
        private ResponseFolderListing PopulateRootTree()
        {
            if (!Authorize())
            {
                NegativeInfo("Not Authorization  aquired yet!\r\n Please check your Settings and try again.");
                return null;
            }

            textBoxInfo.Text = "";
            // The root listing is requested with the cached authorization; the caller adds the
            // subfolders by passing the returned response to PopulateFolders together with the
            // root node.
            var t = RequestRootFolderListing.MakeRequestAsync(m_authorize);
            t.Wait();
            TreeNode rootnode;
            ResponseFolderListing response = t.Result;
            if (response.error.status == ERROR)
            {
                NegativeInfo(response.error.response);
                return null;
            }

            PositiveInfo("ROOT - folder list -Successfull");
            rootnode = FolderNode("ROOT");
            // The root node keeps the whole listing response as its Tag, so clicking ROOT shows
            // the full root response as JSON.
            rootnode.Tag = response;
            treeView.Nodes.Add(rootnode);

            //Populate the Root files 
            foreach (var v in response.data.files)
            {
                var n = FileNode(v.filename);
                n.Tag = v;
            }

            return response;
        }

        //--------------------------------------------------------------------------
        private void PopulateFolders(ResponseFolderListing folderList, TreeNode parent)
        {
            //If we get here whe should have already authorized!!
            if (!Authorize())
            {
                // Shown only if authorization was lost or never succeeded, since callers normally
                // authorize before getting here.
                NegativeInfo("Not Authorization  aquired yet!\r\n Please check your Settings and try again.");
                return;
            }

            TreeNode node;
            TreeNode nodeFolder;

            //Populate the Root files 
            foreach (var v in folderList.data.files)
            {
                node = FileNode(v.filename);
                node.Tag = v;
                parent.Nodes.Add(node);
            }

            //Go through the folders
            foreach (var v in folderList.data.folders)
            {
                // Each folder node is added to the tree before its own listing is requested, so a
                // failed request still leaves the folder visible but empty.
                nodeFolder = FolderNode(v.folderName);
                nodeFolder.Tag = v;
                parent.Nodes.Add(nodeFolder);

                //do a call to get files and folders of this folder
                var t = RequestFolderListing.MakeRequestAsync(m_authorize, v.id);
                t.Wait();
                var response = t.Result;
                if (response.error.status == ERROR)
                {
                    NegativeInfo(v.folderName + " " + response.error.response);
                    // This return ends only the current level: the calling level of the recursion
                    // carries on with its next sibling folder, and the red message is replaced if
                    // a later request succeeds.
                    return;
                }

                PositiveInfo(v.folderName + " folder list -Successfull");
                // Recursion goes depth-first; a tree with root folders A and B, where A holds C,
                // gives requests in the order A, C, B.
                PopulateFolders(response, nodeFolder);
            }
        }

        //---------------------------------------------------------------------------
        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ////If we get here whe should have already authorized!!
            if (!Authorize())
            {
                NegativeInfo("Not Authorized for this action!");
                return;
            }

            var tn = e.Node;
            textBoxView.Text = "";

            if (tn == null)
            {
                return;
            }

            // Serializing the Tag and re-parsing it with JToken produces indented JSON for
            // whatever object the node holds: the root response, a Folder, a FolderListingFile or
            // a FileInfoData.
            var v = JToken.Parse(JsonConvert.SerializeObject(tn.Tag)).ToString(Formatting.Indented);

            textBoxView.Text = v;
        }

        //---------------------------------------------------------------------------
        private void PositiveInfo(string info)
        {
            textBoxInfo.Text = info;
            textBoxInfo.ForeColor = Color.Green;
        }

        private void NegativeInfo(string info)
        {
            textBoxInfo.Text = info;
            textBoxInfo.ForeColor = Color.Red;
        }

        private void NegativeInfoAdd(string info)
        {
            // Appends on a new line instead of replacing, so an earlier message stays visible
            // above the new one.
            textBoxInfo.Text += "\r\n" + info;
            textBoxInfo.ForeColor = Color.Red;
        }

        //---------------------------------------------------------------------------
        private TreeNode FileNode(string name)
        {
            TreeNode node = new TreeNode(name);
            node.ImageKey = "file";
            // Index 2 is the closed-file image and 3 the open-file image, in the order the image
            // list keys are set; IsFile depends on these values being above 1.
            node.ImageIndex = 2;
            node.SelectedImageIndex = 3;
            return node;
        }

        //---------------------------------------------------------------------------
        private TreeNode FolderNode(string name)
        {
            TreeNode node = new TreeNode(name);
            node.ImageKey = "folder";
            // Indexes 0 and 1 are the folder images, which IsFolder relies on.
            node.ImageIndex = 0;
            node.SelectedImageIndex = 1;
            return node;
        }

        /// <summary>
        /// Node kind is read from ImageIndex: 0 or 1 means folder, 2 or 3 means file, so the root
        /// node (index 0) also counts as a folder.
        /// </summary>
        private bool IsFolder(TreeNode node) => node.ImageIndex < 2;

        private bool IsFile(TreeNode node) => node.ImageIndex > 1;

        /// <summary>
        /// Matches by display text, so a server folder literally named ROOT would also match.
        /// </summary>
        private bool IsRoot(TreeNode node) => node.Text == "ROOT";


        //---------------------------------------------------------------------------
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var v = treeView.SelectedNode;
        }

        //---------------------------------------------------------------------------
        // Used to Select a node with right clicking so no left click event is needed needed
        // Fires first so if it creates the event TreeView_NodeMouseClick
        //---------------------------------------------------------------------------
        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks do not select a node by default in a TreeView, so it is selected here
            // before the context menu opens.
            if (e.Button == MouseButtons.Right)
            {
                // Select the node programmatically
                m_currentNode = treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
            }
        }

        //---------------------------------------------------------------------------
        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Show context menu
                Point p = new Point(e.X, e.Y);
                TreeNode treeNode = treeView.GetNodeAt(p);
                // The menu only appears when the pointer is over a node, so the menu handlers
                // always find a selected node when opened this way.
                if (treeNode != null)
                {
                    // Select the node programmatically
                    m_currentNode = treeView.SelectedNode = treeNode;
                    contextMenuFolderActions.Show(treeView, p);
                }
            }
        }

        //---------------------------------------------------------------------------
        private void getInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ////If we get here whe should have already authorized!!
            if (!Authorize())
            {
                NegativeInfo("Not Authorized for this action!");
                return;
            }

            var current = treeView.SelectedNode;

            // Only file entries from a folder listing are expanded; folders, and files whose Tag
            // already holds FileInfoData, are left unchanged.
            if (current.Tag is FolderListingFile)
            {
                var fi = (FolderListingFile)m_currentNode.Tag;
                var t = RequestFileInfo.MakeRequestAsync(m_authorize, fi.id);
                t.Wait();
                var response = t.Result;
                if (response.error.status == ERROR)
                {
                    NegativeInfo(fi.filename + " " + response.error.response);
                    return;
                }
                m_authorized = true;
                PositiveInfo("Succesfull info result for " + fi.filename);
                // Replacing the Tag with the detailed FileInfoData means later clicks show the
                // detailed data, and the select handler accepts this type as well.
                current.Tag = response.data;
                //This is so we don't update the text if it not the selected node
                if (current == treeView.SelectedNode)
                {
                    var s = JToken.Parse(JsonConvert.SerializeObject(current.Tag)).ToString(Formatting.Indented);
                    textBoxView.Text = s;
                }
            }
        }

        //---------------------------------------------------------------------------
        private void selectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ////If we get here whe should have already authorized!!
            if (!Authorize())
            {
                NegativeInfo("Not Authorized for this action!");
                return;
            }

            var current = treeView.SelectedNode;

            // Both Select File and Select Folder call this handler; the mode chosen in the
            // constructor decides which check and result apply.
            if (m_selectA == SelectA.file)
            {
                if (!IsFile(current))
                {
                    NegativeInfo("Please select a file not a folder!");
                    return;
                }
                if (current.Tag is FolderListingFile)
                {
                    var fi = (FolderListingFile)current.Tag;
                    // A missing folder id falls back to "0", so a file with no folderId is
                    // recorded with folder "0".
                    SelectedFileInfo = new CloudFileInfo(fi.filename, fi.id, fi.folderId ?? "0");
                }
                else if (current.Tag is FileInfoData)
                {
                    var fi = (FileInfoData)current.Tag;
                    SelectedFileInfo = new CloudFileInfo(fi.filename, fi.id, fi.folderId ?? "0");
                }

                DialogResult = DialogResult.OK;
                Close();
            }
            else if(m_selectA == SelectA.folder)
            {
                if (!IsFolder(current))
                {
                    NegativeInfo("Please select a folder not a folder!");
                    return;
                }

                // Only nodes tagged with a Folder fill SelectedFolderInfo; the ROOT node, tagged
                // with the whole listing response, passes IsFolder but leaves SelectedFolderInfo
                // null while the dialog still closes with OK.
                if (current.Tag is Folder)
                {
                    var fi = (Folder)current.Tag;
                    SelectedFolderInfo = new CloudFolderInfo(fi.folderName, fi.id);
                }

                DialogResult = DialogResult.OK;
                Close();
            }

        }

        //--------------------------------------------------------------------------
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormCloudSettings form = new FormCloudSettings())
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Lets the Load item be renamed to Refresh after the first successful load, and only once.
        /// </summary>
        bool firstTime = true;

        //--------------------------------------------------------------------------
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Authorize())
            {
                NegativeInfoAdd("Can't run Refresh: No Authorization aquired!!");
                return;
            }
            // The tree is cleared before reloading, so a refresh rebuilds it from scratch instead
            // of adding duplicates.
            treeView.Nodes.Clear();
            var t = PopulateRootTree();
            if (t != null)
            {
                // The root node is the only top-level node after the clear, so index 0 is the node
                // just added by PopulateRootTree.
                PopulateFolders(t, treeView.Nodes[0]);
                if (firstTime)
                {
                    loadToolStripMenuItem.Text = "Refresh";
                    firstTime = false;
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        { 
            Close(); 
        }

        //--------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components such as the image list and context menu
            // along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBrowserSelect));
            this.splitContainer = new SplitContainer();
            this.treeView = new TreeView();
            this.imageList = new ImageList(this.components);
            this.textBoxView = new TextBox();
            this.textBoxInfo = new TextBox();
            this.contextMenuFolderActions = new ContextMenuStrip(this.components);
            this.menuStrip = new MenuStrip();
            this.menuToolStripMenuItem = new ToolStripMenuItem();
            this.loadToolStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.getInfoToolStripMenuItem = new ToolStripMenuItem();
            this.selectFileToolStripMenuItem = new ToolStripMenuItem();
            this.selectFolderToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.contextMenuFolderActions.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            this.splitContainer.Panel2.Controls.Add(this.textBoxView);
            this.splitContainer.Panel2.Controls.Add(this.textBoxInfo);
            this.splitContainer.Size = new Size(630, 358);
            this.splitContainer.SplitterDistance = 208;
            this.splitContainer.TabIndex = 0;
            // 
            // treeView
            // 
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList;
            this.treeView.Location = new Point(0, 31);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 3;
            this.treeView.Size = new Size(208, 324);
            this.treeView.TabIndex = 0;
            this.treeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView_NodeMouseClick);
            this.treeView.MouseDown += new MouseEventHandler(this.treeView_MouseDown);
            this.treeView.MouseUp += new MouseEventHandler(this.treeView_MouseUp);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "16folder.png");
            this.imageList.Images.SetKeyName(1, "folder-open.png");
            this.imageList.Images.SetKeyName(2, "16fileClose.png");
            this.imageList.Images.SetKeyName(3, "16fileOpen.png");
            this.imageList.Images.SetKeyName(4, "load_download.png");
            // 
            // textBoxView
            // 
            this.textBoxView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.textBoxView.BackColor = Color.Ivory;
            this.textBoxView.ForeColor = Color.DimGray;
            this.textBoxView.Location = new Point(2, 3);
            this.textBoxView.Multiline = true;
            this.textBoxView.Name = "textBoxView";
            this.textBoxView.ReadOnly = true;
            this.textBoxView.ScrollBars = ScrollBars.Both;
            this.textBoxView.Size = new Size(412, 277);
            this.textBoxView.TabIndex = 1;
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.textBoxInfo.BackColor = Color.Ivory;
            this.textBoxInfo.ForeColor = Color.Red;
            this.textBoxInfo.Location = new Point(3, 286);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.Size = new Size(412, 69);
            this.textBoxInfo.TabIndex = 1;
            // 
            // contextMenuFolderActions
            // 
            this.contextMenuFolderActions.Items.AddRange(new ToolStripItem[] {
            this.getInfoToolStripMenuItem,
            this.selectFileToolStripMenuItem,
            this.selectFolderToolStripMenuItem});
            this.contextMenuFolderActions.Name = "contextMenuStripActions";
            this.contextMenuFolderActions.Size = new Size(139, 70);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
            this.menuToolStripMenuItem});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(630, 24);
            this.menuStrip.TabIndex = 2;
            this.menuStrip.Text = "menuStrip1";
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.menuToolStripMenuItem.Image = Properties.Resources._16License;
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new Size(66, 20);
            this.menuToolStripMenuItem.Text = "Menu";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Image = Properties.Resources.load_download16;
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new Size(180, 22);
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = Properties.Resources._16settings__2_;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new Size(180, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = Properties.Resources.PowerOff;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // getInfoToolStripMenuItem
            // 
            this.getInfoToolStripMenuItem.Image = Properties.Resources._16info_sign;
            this.getInfoToolStripMenuItem.Name = "getInfoToolStripMenuItem";
            this.getInfoToolStripMenuItem.Size = new Size(138, 22);
            this.getInfoToolStripMenuItem.Text = "Get Info";
            this.getInfoToolStripMenuItem.Click += new EventHandler(this.getInfoToolStripMenuItem_Click);
            // 
            // selectFileToolStripMenuItem
            // 
            this.selectFileToolStripMenuItem.Enabled = false;
            this.selectFileToolStripMenuItem.Image = Properties.Resources._20add;
            this.selectFileToolStripMenuItem.Name = "selectFileToolStripMenuItem";
            this.selectFileToolStripMenuItem.Size = new Size(138, 22);
            this.selectFileToolStripMenuItem.Text = "Select File";
            this.selectFileToolStripMenuItem.Click += new EventHandler(this.selectedToolStripMenuItem_Click);
            // 
            // selectFolderToolStripMenuItem
            // 
            this.selectFolderToolStripMenuItem.Enabled = false;
            this.selectFolderToolStripMenuItem.Image = Properties.Resources._16folder_2;
            this.selectFolderToolStripMenuItem.Name = "selectFolderToolStripMenuItem";
            this.selectFolderToolStripMenuItem.Size = new Size(138, 22);
            this.selectFolderToolStripMenuItem.Text = "SelectFolder";
            this.selectFolderToolStripMenuItem.Click += new EventHandler(this.selectedToolStripMenuItem_Click);
            // 
            // FormBrowserSelect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(630, 358);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.splitContainer);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormBrowserSelect";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "YetiSahare Browser -  Select file from server. ";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.contextMenuFolderActions.ResumeLayout(false);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
