namespace Monitor
{
    partial class FormFind
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFind));
            this.groupBoxFindOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxStartAtTop = new System.Windows.Forms.CheckBox();
            this.comboBoxSearch = new System.Windows.Forms.ComboBox();
            this.checkBoxWholeWord = new System.Windows.Forms.CheckBox();
            this.checkBoxMatchCase = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorDialogHighlight = new System.Windows.Forms.ColorDialog();
            this.buttonColorChange = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonHighlightAll = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.ButtonFindPrevious = new System.Windows.Forms.Button();
            this.ButtonFindNext = new System.Windows.Forms.Button();
            this.groupBoxFindOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFindOptions
            // 
            this.groupBoxFindOptions.BackColor = System.Drawing.SystemColors.ControlLight;
            this.groupBoxFindOptions.Controls.Add(this.checkBoxStartAtTop);
            this.groupBoxFindOptions.Controls.Add(this.comboBoxSearch);
            this.groupBoxFindOptions.Controls.Add(this.checkBoxWholeWord);
            this.groupBoxFindOptions.Controls.Add(this.checkBoxMatchCase);
            this.groupBoxFindOptions.Controls.Add(this.label1);
            this.groupBoxFindOptions.Location = new System.Drawing.Point(14, 12);
            this.groupBoxFindOptions.Name = "groupBoxFindOptions";
            this.groupBoxFindOptions.Size = new System.Drawing.Size(341, 85);
            this.groupBoxFindOptions.TabIndex = 64;
            this.groupBoxFindOptions.TabStop = false;
            this.groupBoxFindOptions.Tag = "                                ";
            // 
            // checkBoxStartAtTop
            // 
            this.checkBoxStartAtTop.AutoSize = true;
            this.checkBoxStartAtTop.Checked = true;
            this.checkBoxStartAtTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStartAtTop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxStartAtTop.Location = new System.Drawing.Point(260, 56);
            this.checkBoxStartAtTop.Name = "checkBoxStartAtTop";
            this.checkBoxStartAtTop.Size = new System.Drawing.Size(64, 17);
            this.checkBoxStartAtTop.TabIndex = 2;
            this.checkBoxStartAtTop.Text = "From top";
            this.checkBoxStartAtTop.UseVisualStyleBackColor = true;
            // 
            // comboBoxSearch
            // 
            this.comboBoxSearch.BackColor = System.Drawing.SystemColors.Info;
            this.comboBoxSearch.FormattingEnabled = true;
            this.comboBoxSearch.Location = new System.Drawing.Point(74, 13);
            this.comboBoxSearch.Name = "comboBoxSearch";
            this.comboBoxSearch.Size = new System.Drawing.Size(261, 21);
            this.comboBoxSearch.TabIndex = 0;
            this.comboBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxSearch_KeyPress);
            // 
            // checkBoxWholeWord
            // 
            this.checkBoxWholeWord.AutoSize = true;
            this.checkBoxWholeWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxWholeWord.Location = new System.Drawing.Point(132, 56);
            this.checkBoxWholeWord.Name = "checkBoxWholeWord";
            this.checkBoxWholeWord.Size = new System.Drawing.Size(85, 17);
            this.checkBoxWholeWord.TabIndex = 1;
            this.checkBoxWholeWord.Text = "Whole words";
            this.checkBoxWholeWord.UseVisualStyleBackColor = true;
            // 
            // checkBoxMatchCase
            // 
            this.checkBoxMatchCase.AutoSize = true;
            this.checkBoxMatchCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxMatchCase.Location = new System.Drawing.Point(10, 54);
            this.checkBoxMatchCase.Name = "checkBoxMatchCase";
            this.checkBoxMatchCase.Size = new System.Drawing.Size(79, 17);
            this.checkBoxMatchCase.TabIndex = 0;
            this.checkBoxMatchCase.Text = "Match case";
            this.checkBoxMatchCase.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 68;
            this.label1.Text = "Find what:";
            // 
            // buttonColorChange
            // 
            this.buttonColorChange.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonColorChange.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonColorChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonColorChange.ImageKey = "18-colors.png";
            this.buttonColorChange.ImageList = this.imageList;
            this.buttonColorChange.Location = new System.Drawing.Point(254, 145);
            this.buttonColorChange.Name = "buttonColorChange";
            this.buttonColorChange.Size = new System.Drawing.Size(102, 26);
            this.buttonColorChange.TabIndex = 76;
            this.buttonColorChange.Tag = "                        ";
            this.buttonColorChange.Text = "  Color";
            this.buttonColorChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonColorChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonColorChange.UseVisualStyleBackColor = false;
            this.buttonColorChange.Click += new System.EventHandler(this.buttonColorChange_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "color_pencils.png");
            this.imageList.Images.SetKeyName(1, "down24.png");
            this.imageList.Images.SetKeyName(2, "lightning24.png");
            this.imageList.Images.SetKeyName(3, "up24.png");
            this.imageList.Images.SetKeyName(4, "18-colors.png");
            this.imageList.Images.SetKeyName(5, "20-from.png");
            this.imageList.Images.SetKeyName(6, "20-to.png");
            this.imageList.Images.SetKeyName(7, "20-Cancelr.png");
            this.imageList.Images.SetKeyName(8, "20-Light.png");
            this.imageList.Images.SetKeyName(9, "20-power-button.png");
            this.imageList.Images.SetKeyName(10, "1468061834_sync_synchronisation_recycle_refresh.png");
            // 
            // buttonHighlightAll
            // 
            this.buttonHighlightAll.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.buttonHighlightAll.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonHighlightAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHighlightAll.ImageKey = "20-Light.png";
            this.buttonHighlightAll.ImageList = this.imageList;
            this.buttonHighlightAll.Location = new System.Drawing.Point(254, 107);
            this.buttonHighlightAll.Name = "buttonHighlightAll";
            this.buttonHighlightAll.Size = new System.Drawing.Size(102, 26);
            this.buttonHighlightAll.TabIndex = 70;
            this.buttonHighlightAll.Tag = " ";
            this.buttonHighlightAll.Text = " Highlight all";
            this.buttonHighlightAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonHighlightAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHighlightAll.UseVisualStyleBackColor = false;
            this.buttonHighlightAll.Click += new System.EventHandler(this.buttonHighlight_Click);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.Azure;
            this.buttonExit.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.buttonExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExit.ImageKey = "20-Cancelr.png";
            this.buttonExit.ImageList = this.imageList;
            this.buttonExit.Location = new System.Drawing.Point(137, 184);
            this.buttonExit.Name = "buttonExit";
            this.buttonExit.Size = new System.Drawing.Size(102, 26);
            this.buttonExit.TabIndex = 69;
            this.buttonExit.Text = "   Exit";
            this.buttonExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // ButtonFindPrevious
            // 
            this.ButtonFindPrevious.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ButtonFindPrevious.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.ButtonFindPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonFindPrevious.ImageKey = "20-to.png";
            this.ButtonFindPrevious.ImageList = this.imageList;
            this.ButtonFindPrevious.Location = new System.Drawing.Point(14, 107);
            this.ButtonFindPrevious.Name = "ButtonFindPrevious";
            this.ButtonFindPrevious.Size = new System.Drawing.Size(108, 26);
            this.ButtonFindPrevious.TabIndex = 66;
            this.ButtonFindPrevious.Text = "Find Previous";
            this.ButtonFindPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonFindPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonFindPrevious.UseVisualStyleBackColor = false;
            this.ButtonFindPrevious.Click += new System.EventHandler(this.qButtonFindPrevious_Click);
            // 
            // ButtonFindNext
            // 
            this.ButtonFindNext.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ButtonFindNext.FlatAppearance.BorderColor = System.Drawing.SystemColors.GrayText;
            this.ButtonFindNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ButtonFindNext.ImageKey = "20-from.png";
            this.ButtonFindNext.ImageList = this.imageList;
            this.ButtonFindNext.Location = new System.Drawing.Point(14, 145);
            this.ButtonFindNext.Name = "ButtonFindNext";
            this.ButtonFindNext.Size = new System.Drawing.Size(108, 26);
            this.ButtonFindNext.TabIndex = 65;
            this.ButtonFindNext.Text = "  Find  Next";
            this.ButtonFindNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ButtonFindNext.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonFindNext.UseVisualStyleBackColor = false;
            this.ButtonFindNext.Click += new System.EventHandler(this.qButtonFindNext_Click);
            // 
            // FormFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 222);
            this.Controls.Add(this.buttonColorChange);
            this.Controls.Add(this.buttonHighlightAll);
            this.Controls.Add(this.buttonExit);
            this.Controls.Add(this.ButtonFindPrevious);
            this.Controls.Add(this.ButtonFindNext);
            this.Controls.Add(this.groupBoxFindOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormFind";
            this.Opacity = 0.9D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find text";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFind_FormClosing);
            this.Load += new System.EventHandler(this.FormFind_Load);
            this.groupBoxFindOptions.ResumeLayout(false);
            this.groupBoxFindOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxFindOptions;
        private System.Windows.Forms.CheckBox checkBoxStartAtTop;
        private System.Windows.Forms.CheckBox checkBoxWholeWord;
        private System.Windows.Forms.CheckBox checkBoxMatchCase;
        private System.Windows.Forms.Button ButtonFindNext;
        private System.Windows.Forms.Button ButtonFindPrevious;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonHighlightAll;
        private System.Windows.Forms.ComboBox comboBoxSearch;
        private System.Windows.Forms.ColorDialog colorDialogHighlight;
        private System.Windows.Forms.Button buttonColorChange;
        private System.Windows.Forms.ImageList imageList;
    }
}
