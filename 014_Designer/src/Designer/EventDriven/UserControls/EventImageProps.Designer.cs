namespace Designer.EventDriven.UserControls
{
    partial class EventImageProps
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.dataGridViewFilenames = new System.Windows.Forms.DataGridView();
            this.uxIndexColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uxFilenameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripReset = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.browseToolStripMenuBrowse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.removeToolStripMenuRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.removeAllToolStripMenuRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.eventDefControl = new InfoEventControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFilenames)).BeginInit();
            this.contextMenuStripReset.SuspendLayout();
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
            this.label6.Location = new System.Drawing.Point(54, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(181, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "EVENT_IMAGE PROPRIETIES";
            // 
            // dataGridViewFilenames
            // 
            this.dataGridViewFilenames.AllowUserToResizeRows = false;
            this.dataGridViewFilenames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewFilenames.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridViewFilenames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFilenames.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uxIndexColumn,
            this.uxFilenameColumn});
            this.dataGridViewFilenames.ContextMenuStrip = this.contextMenuStripReset;
            this.dataGridViewFilenames.Location = new System.Drawing.Point(0, 86);
            this.dataGridViewFilenames.MultiSelect = false;
            this.dataGridViewFilenames.Name = "dataGridViewFilenames";
            this.dataGridViewFilenames.RowHeadersVisible = false;
            this.dataGridViewFilenames.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFilenames.Size = new System.Drawing.Size(284, 268);
            this.dataGridViewFilenames.TabIndex = 134;
            this.dataGridViewFilenames.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFilenames_CellContentClick);
            this.dataGridViewFilenames.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFilenames_CellEndEdit);
            this.dataGridViewFilenames.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewFilenames_MouseDown);
            // 
            // uxIndexColumn
            // 
            this.uxIndexColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.uxIndexColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.uxIndexColumn.HeaderText = "Event";
            this.uxIndexColumn.MinimumWidth = 60;
            this.uxIndexColumn.Name = "uxIndexColumn";
            this.uxIndexColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.uxIndexColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.uxIndexColumn.Width = 60;
            // 
            // uxFilenameColumn
            // 
            this.uxFilenameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.uxFilenameColumn.HeaderText = "Filename";
            this.uxFilenameColumn.Name = "uxFilenameColumn";
            this.uxFilenameColumn.ReadOnly = true;
            this.uxFilenameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripReset
            // 
            this.contextMenuStripReset.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseToolStripMenuBrowse,
            this.toolStripSeparator1,
            this.removeToolStripMenuRemove,
            this.removeAllToolStripMenuRemoveAll});
            this.contextMenuStripReset.Name = "contextMenuStripReset";
            this.contextMenuStripReset.Size = new System.Drawing.Size(135, 76);
            // 
            // browseToolStripMenuBrowse
            // 
            this.browseToolStripMenuBrowse.Image = global::Designer.Properties.Resources._16AddFile;
            this.browseToolStripMenuBrowse.Name = "browseToolStripMenuBrowse";
            this.browseToolStripMenuBrowse.Size = new System.Drawing.Size(134, 22);
            this.browseToolStripMenuBrowse.Text = "Add";
            this.browseToolStripMenuBrowse.Click += new System.EventHandler(this.addToolStripMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(131, 6);
            // 
            // removeToolStripMenuRemove
            // 
            this.removeToolStripMenuRemove.Image = global::Designer.Properties.Resources._16removeFile;
            this.removeToolStripMenuRemove.Name = "removeToolStripMenuRemove";
            this.removeToolStripMenuRemove.Size = new System.Drawing.Size(134, 22);
            this.removeToolStripMenuRemove.Text = "Remove";
            this.removeToolStripMenuRemove.Click += new System.EventHandler(this.removeToolStripMenuRemove_Click);
            // 
            // removeAllToolStripMenuRemoveAll
            // 
            this.removeAllToolStripMenuRemoveAll.Image = global::Designer.Properties.Resources._16RemoveFiles;
            this.removeAllToolStripMenuRemoveAll.Name = "removeAllToolStripMenuRemoveAll";
            this.removeAllToolStripMenuRemoveAll.Size = new System.Drawing.Size(134, 22);
            this.removeAllToolStripMenuRemoveAll.Text = "Remove All";
            this.removeAllToolStripMenuRemoveAll.Click += new System.EventHandler(this.removeAllToolStripMenuRemoveAll_Click);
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
            this.eventDefControl.OnChange += new InfoEventControl.OnChangeEventHandler(this.eventInfoControl_OnChange);
            // 
            // EventImageProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.dataGridViewFilenames);
            this.Controls.Add(this.eventDefControl);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "EventImageProps";
            this.Size = new System.Drawing.Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFilenames)).EndInit();
            this.contextMenuStripReset.ResumeLayout(false);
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
        private System.Windows.Forms.DataGridView dataGridViewFilenames;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripReset;
        private System.Windows.Forms.ToolStripMenuItem browseToolStripMenuBrowse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuRemove;
        private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuRemoveAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxIndexColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uxFilenameColumn;
    }
}
