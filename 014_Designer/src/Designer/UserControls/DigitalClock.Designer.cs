using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    partial class DigitalClockControl
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.theText = new RichTextBox();
            this.ErrHandler = new LibUtils.ErrrHandler();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuRemove = new ToolStripMenuItem();
            this.cloneToolStripMenuItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // theText
            // 
            this.theText.Location = new Point(0, 0);
            this.theText.Name = "theText";
            this.theText.Size = new Size(183, 129);
            this.theText.TabIndex = 0;
            this.theText.Text = "";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] { this.toolStripMenuRemove, this.cloneToolStripMenuItem });
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new Size(118, 48);
            // 
            // toolStripMenuRemove
            // 
            this.toolStripMenuRemove.Image = global::Designer.Properties.Resources._20_Uninstallj;
            this.toolStripMenuRemove.Name = "toolStripMenuRemove";
            this.toolStripMenuRemove.Size = new Size(117, 22);
            this.toolStripMenuRemove.Text = "Remove";
            this.toolStripMenuRemove.Click += this.toolStripMenuRemove_Click;
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Image = global::Designer.Properties.Resources.clone24;
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new Size(117, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Visible = false;
            // 
            // DigitalClockControl
            // 
            this.BackColor = Color.Transparent;
            this.ContextMenuStrip = this.contextMenu;
            this.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ((System.ComponentModel.ISupportInitialize)(this.ErrHandler)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private RichTextBox theText;
        private LibUtils.ErrrHandler ErrHandler;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuRemove;
        private ToolStripMenuItem cloneToolStripMenuItem;
    }
}
