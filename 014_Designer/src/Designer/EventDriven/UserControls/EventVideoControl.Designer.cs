namespace Designer.EventDriven.UserControls
{
    partial class EventVideoControl
    {
        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.theImage = new System.Windows.Forms.PictureBox();
            this.ErrHandler = new LibUtils.ErrrHandler();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.theImage.BackColor = System.Drawing.Color.Transparent;
            this.theImage.BackgroundImage = global::Designer.Properties.Resources.resize;
            this.theImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.theImage.Location = new System.Drawing.Point(0, 0);
            this.theImage.Name = "theImage";
            this.theImage.Size = new System.Drawing.Size(160, 140);
            this.theImage.TabIndex = 0;
            this.theImage.TabStop = false;
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuRemove,
            this.cloneToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(118, 48);
            this.toolStripMenuRemove.Image = global::Designer.Properties.Resources._16_clearAll;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += new System.EventHandler(this.toolStripMenuRemove_Click);
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            this.ContextMenuStrip = this.contextMenu;
            this.Size = new System.Drawing.Size(160, 140);
            ((System.ComponentModel.ISupportInitialize)(this.theImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        
        }
		
		#endregion
		
		private System.Windows.Forms.PictureBox theImage;
		private LibUtils.ErrrHandler ErrHandler;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRemove;
        private System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;

    }
}
