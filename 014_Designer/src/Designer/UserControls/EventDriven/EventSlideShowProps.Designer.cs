namespace Designer.EventDriven.UserControls
{
    partial class EventSlideShowProps
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventSlideShowProps));
            this.textBoxLocationWidth = new System.Windows.Forms.TextBox();
            this.textBoxLocationHeight = new System.Windows.Forms.TextBox();
            this.textBoxLocationY = new System.Windows.Forms.TextBox();
            this.textBoxLocationX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboBoxZIndex = new System.Windows.Forms.ComboBox();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.imageListBig = new System.Windows.Forms.ImageList(this.components);
            this.listViewFileNames = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.listViewEventShows = new System.Windows.Forms.ListView();
            this.ButtonDefinitins = new System.Windows.Forms.ColumnHeader();
            this.Empty = new System.Windows.Forms.ColumnHeader();
            this.buttonRemoveShow = new System.Windows.Forms.Button();
            this.buttonAddShow = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.uxInterval = new System.Windows.Forms.NumericUpDown();
            this.textBoxFiles = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.contextMenuImages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.eventDefControl = new Designer.EventDriven.UserControls.InfoEventControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInterval)).BeginInit();
            this.contextMenuImages.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLocationWidth
            // 
            this.textBoxLocationWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLocationWidth.Location = new System.Drawing.Point(193, 37);
            this.textBoxLocationWidth.MaxLength = 5;
            this.textBoxLocationWidth.Name = "textBoxLocationWidth";
            this.textBoxLocationWidth.Size = new System.Drawing.Size(74, 20);
            this.textBoxLocationWidth.TabIndex = 22;
            this.textBoxLocationWidth.Text = "9999";
            this.textBoxLocationWidth.MouseLeave += new System.EventHandler(this.textBoxLocationWidth_MouseLeave);
            // 
            // textBoxLocationHeight
            // 
            this.textBoxLocationHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLocationHeight.Location = new System.Drawing.Point(193, 68);
            this.textBoxLocationHeight.MaxLength = 5;
            this.textBoxLocationHeight.Name = "textBoxLocationHeight";
            this.textBoxLocationHeight.Size = new System.Drawing.Size(74, 20);
            this.textBoxLocationHeight.TabIndex = 23;
            this.textBoxLocationHeight.MouseLeave += new System.EventHandler(this.textBoxLocationHeight_MouseLeave);
            // 
            // textBoxLocationY
            // 
            this.textBoxLocationY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLocationY.Location = new System.Drawing.Point(67, 68);
            this.textBoxLocationY.MaxLength = 5;
            this.textBoxLocationY.Name = "textBoxLocationY";
            this.textBoxLocationY.Size = new System.Drawing.Size(74, 20);
            this.textBoxLocationY.TabIndex = 21;
            this.textBoxLocationY.MouseLeave += new System.EventHandler(this.textBoxLocationY_MouseLeave);
            // 
            // textBoxLocationX
            // 
            this.textBoxLocationX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLocationX.Location = new System.Drawing.Point(67, 37);
            this.textBoxLocationX.MaxLength = 5;
            this.textBoxLocationX.Name = "textBoxLocationX";
            this.textBoxLocationX.Size = new System.Drawing.Size(74, 20);
            this.textBoxLocationX.TabIndex = 20;
            this.textBoxLocationX.MouseLeave += new System.EventHandler(this.textBoxLocationX_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(153, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Width";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(151, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Height";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Location Y";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Location X";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Z-Index";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.panel1.Controls.Add(this.comboBoxZIndex);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBoxLocationY);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBoxLocationHeight);
            this.panel1.Controls.Add(this.textBoxLocationX);
            this.panel1.Controls.Add(this.textBoxLocationWidth);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new System.Drawing.Point(3, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 100);
            this.panel1.TabIndex = 33;
            // 
            // comboBoxZIndex
            // 
            this.comboBoxZIndex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxZIndex.FormattingEnabled = true;
            this.comboBoxZIndex.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.comboBoxZIndex.Location = new System.Drawing.Point(67, 10);
            this.comboBoxZIndex.Name = "comboBoxZIndex";
            this.comboBoxZIndex.Size = new System.Drawing.Size(74, 21);
            this.comboBoxZIndex.TabIndex = 30;
            this.comboBoxZIndex.SelectedIndexChanged += new System.EventHandler(this.comboBoxZIndex_SelectedIndexChanged);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInfo.BackColor = System.Drawing.Color.Ivory;
            this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxInfo.Location = new System.Drawing.Point(3, 476);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Size = new System.Drawing.Size(276, 46);
            this.textBoxInfo.TabIndex = 34;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Azure;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new System.Drawing.Point(-7, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(293, 29);
            this.panel2.TabIndex = 130;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(44, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(216, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "EVENT_SLIDESHOW PROPRIETIES";
            // 
            // imageListBig
            // 
            this.imageListBig.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBig.ImageStream")));
            this.imageListBig.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBig.Images.SetKeyName(0, "16enabled.png");
            this.imageListBig.Images.SetKeyName(1, "14disabled.png");
            this.imageListBig.Images.SetKeyName(2, "16-warning.png");
            this.imageListBig.Images.SetKeyName(3, "16-image.png");
            // 
            // listViewFileNames
            // 
            this.listViewFileNames.AllowDrop = true;
            this.listViewFileNames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewFileNames.BackColor = System.Drawing.SystemColors.Window;
            this.listViewFileNames.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewFileNames.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewFileNames.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewFileNames.FullRowSelect = true;
            this.listViewFileNames.GridLines = true;
            this.listViewFileNames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFileNames.HideSelection = false;
            this.listViewFileNames.Location = new System.Drawing.Point(81, 86);
            this.listViewFileNames.MultiSelect = false;
            this.listViewFileNames.Name = "listViewFileNames";
            this.listViewFileNames.Size = new System.Drawing.Size(203, 257);
            this.listViewFileNames.SmallImageList = this.imageListBig;
            this.listViewFileNames.TabIndex = 134;
            this.toolTip.SetToolTip(this.listViewFileNames, "Right Click To add Files.\r\nDrag&Drop to reorder.");
            this.listViewFileNames.UseCompatibleStateImageBehavior = false;
            this.listViewFileNames.View = System.Windows.Forms.View.Details;
            this.listViewFileNames.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewFileNames_ItemDrag);
            this.listViewFileNames.SelectedIndexChanged += new System.EventHandler(this.listViewFileNames_SelectedIndexChanged);
            this.listViewFileNames.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFileNames_DragDrop);
            this.listViewFileNames.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewFileNames_DragEnter);
            this.listViewFileNames.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewFileNames_DragOver);
            this.listViewFileNames.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewFileNames_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Slide Show Files";
            this.columnHeader1.Width = 300;
            // 
            // listViewEventShows
            // 
            this.listViewEventShows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewEventShows.BackColor = System.Drawing.SystemColors.Info;
            this.listViewEventShows.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewEventShows.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ButtonDefinitins,
            this.Empty});
            this.listViewEventShows.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listViewEventShows.FullRowSelect = true;
            this.listViewEventShows.GridLines = true;
            this.listViewEventShows.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewEventShows.HideSelection = false;
            this.listViewEventShows.LabelEdit = true;
            this.listViewEventShows.Location = new System.Drawing.Point(0, 86);
            this.listViewEventShows.MultiSelect = false;
            this.listViewEventShows.Name = "listViewEventShows";
            this.listViewEventShows.Size = new System.Drawing.Size(82, 257);
            this.listViewEventShows.SmallImageList = this.imageListBig;
            this.listViewEventShows.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewEventShows.TabIndex = 135;
            this.toolTip.SetToolTip(this.listViewEventShows, "Long Click to edit!");
            this.listViewEventShows.UseCompatibleStateImageBehavior = false;
            this.listViewEventShows.View = System.Windows.Forms.View.Details;
            this.listViewEventShows.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewEventShows_AfterLabelEdit);
            this.listViewEventShows.SelectedIndexChanged += new System.EventHandler(this.listViewEventShows_SelectedIndexChanged);
            // 
            // ButtonDefinitins
            // 
            this.ButtonDefinitins.Text = "";
            this.ButtonDefinitins.Width = 120;
            // 
            // Empty
            // 
            this.Empty.Width = 6;
            // 
            // buttonRemoveShow
            // 
            this.buttonRemoveShow.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonRemoveShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRemoveShow.Image = global::Designer.Properties.Resources._16removeFile;
            this.buttonRemoveShow.Location = new System.Drawing.Point(43, 82);
            this.buttonRemoveShow.Name = "buttonRemoveShow";
            this.buttonRemoveShow.Size = new System.Drawing.Size(18, 18);
            this.buttonRemoveShow.TabIndex = 137;
            this.toolTip.SetToolTip(this.buttonRemoveShow, "Remove selected SlideShow");
            this.buttonRemoveShow.UseVisualStyleBackColor = true;
            this.buttonRemoveShow.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAddShow
            // 
            this.buttonAddShow.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.buttonAddShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddShow.Image = global::Designer.Properties.Resources._16AddFile;
            this.buttonAddShow.Location = new System.Drawing.Point(12, 82);
            this.buttonAddShow.Name = "buttonAddShow";
            this.buttonAddShow.Size = new System.Drawing.Size(18, 18);
            this.buttonAddShow.TabIndex = 136;
            this.toolTip.SetToolTip(this.buttonAddShow, "Add New SlideShow");
            this.buttonAddShow.UseVisualStyleBackColor = true;
            this.buttonAddShow.Click += new System.EventHandler(this.buttonNewShow_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(7, 350);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 139;
            this.label8.Text = "Transition";
            // 
            // uxInterval
            // 
            this.uxInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uxInterval.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.uxInterval.ForeColor = System.Drawing.Color.Blue;
            this.uxInterval.Location = new System.Drawing.Point(71, 348);
            this.uxInterval.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.uxInterval.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.uxInterval.Name = "uxInterval";
            this.uxInterval.Size = new System.Drawing.Size(51, 16);
            this.uxInterval.TabIndex = 138;
            this.uxInterval.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // textBoxFiles
            // 
            this.textBoxFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxFiles.BackColor = System.Drawing.SystemColors.Control;
            this.textBoxFiles.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxFiles.ForeColor = System.Drawing.Color.Blue;
            this.textBoxFiles.Location = new System.Drawing.Point(179, 351);
            this.textBoxFiles.Name = "textBoxFiles";
            this.textBoxFiles.Size = new System.Drawing.Size(93, 13);
            this.textBoxFiles.TabIndex = 140;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(125, 350);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 141;
            this.label7.Text = "[secs]";
            // 
            // contextMenuImages
            // 
            this.contextMenuImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAdd,
            this.toolStripSeparator2,
            this.toolStripMenuItemRemove,
            this.toolStripMenuItemRemoveAll});
            this.contextMenuImages.Name = "contextMenuStripReset";
            this.contextMenuImages.Size = new System.Drawing.Size(135, 76);
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.Image = global::Designer.Properties.Resources._16AddFile;
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemAdd.Text = "Add";
            this.toolStripMenuItemAdd.Click += new System.EventHandler(this.toolStripMenuItemAdd_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(131, 6);
            // 
            // toolStripMenuItemRemove
            // 
            this.toolStripMenuItemRemove.Image = global::Designer.Properties.Resources._16removeFile;
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            this.toolStripMenuItemRemove.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemRemove.Text = "Remove";
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.toolStripMenuDeleteImage_Click);
            // 
            // toolStripMenuItemRemoveAll
            // 
            this.toolStripMenuItemRemoveAll.Image = global::Designer.Properties.Resources._16RemoveFiles;
            this.toolStripMenuItemRemoveAll.Name = "toolStripMenuItemRemoveAll";
            this.toolStripMenuItemRemoveAll.Size = new System.Drawing.Size(134, 22);
            this.toolStripMenuItemRemoveAll.Text = "Remove All";
            this.toolStripMenuItemRemoveAll.Click += new System.EventHandler(this.removeAllToolStripMenu_Click);
            // 
            // eventDefControl
            // 
            this.eventDefControl.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.eventDefControl.DefaultVisibility = "OFF";
            this.eventDefControl.EventName = "Unknown";
            this.eventDefControl.Identifier = 400;
            this.eventDefControl.Location = new System.Drawing.Point(0, 37);
            this.eventDefControl.Name = "eventDefControl";
            this.eventDefControl.Size = new System.Drawing.Size(286, 39);
            this.eventDefControl.TabIndex = 133;
            this.eventDefControl.OnChange += new Designer.EventDriven.UserControls.InfoEventControl.OnChangeEventHandler(this.eventInfoControl_OnChange);
            // 
            // EventSlideShowProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxFiles);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.uxInterval);
            this.Controls.Add(this.buttonRemoveShow);
            this.Controls.Add(this.buttonAddShow);
            this.Controls.Add(this.listViewEventShows);
            this.Controls.Add(this.listViewFileNames);
            this.Controls.Add(this.eventDefControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "EventSlideShowProps";
            this.Size = new System.Drawing.Size(284, 530);
            this.Load += new System.EventHandler(this.EventSlideShowProps_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxInterval)).EndInit();
            this.contextMenuImages.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLocationWidth;
        private System.Windows.Forms.TextBox textBoxLocationHeight;
        private System.Windows.Forms.TextBox textBoxLocationY;
        private System.Windows.Forms.TextBox textBoxLocationX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox comboBoxZIndex;
        private System.Windows.Forms.TextBox textBoxInfo;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label6;
        private InfoEventControl eventDefControl;
        private System.Windows.Forms.ImageList imageListBig;
        private System.Windows.Forms.ListView listViewFileNames;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listViewEventShows;
        private System.Windows.Forms.ColumnHeader ButtonDefinitins;
        private System.Windows.Forms.ColumnHeader Empty;
        private System.Windows.Forms.Button buttonRemoveShow;
        private System.Windows.Forms.Button buttonAddShow;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown uxInterval;
        private System.Windows.Forms.TextBox textBoxFiles;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ContextMenuStrip contextMenuImages;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveAll;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
