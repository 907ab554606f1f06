using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    partial class NetworkPlayerProps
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxLocationWidth = new TextBox();
            this.textBoxLocationHeight = new TextBox();
            this.textBoxLocationY = new TextBox();
            this.textBoxLocationX = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label5 = new Label();
            this.panel1 = new Panel();
            this.comboBoxZIndex = new ComboBox();
            this.textBoxInfo = new TextBox();
            this.panel2 = new Panel();
            this.label6 = new Label();
            this.label7 = new Label();
            this.textBoxServerUrl = new TextBox();
            this.label8 = new Label();
            this.textBoxShareName = new TextBox();
            this.label9 = new Label();
            this.textBoxUserName = new TextBox();
            this.label10 = new Label();
            this.textBoxPassword = new TextBox();
            this.label11 = new Label();
            this.radioButtonImages = new RadioButton();
            this.radioButtonVideos = new RadioButton();
            this.label12 = new Label();
            this.numericUpDownPlayInterval = new NumericUpDown();
            this.label13 = new Label();
            this.numericUpDownTransitionInterval = new NumericUpDown();
            this.label14 = new Label();
            this.comboBoxTransitionType = new ComboBox();
            this.label15 = new Label();
            this.numericUpDownVolume = new NumericUpDown();
            this.buttonDefaultMedia = new Button();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlayInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransitionInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxLocationWidth
            // 
            this.textBoxLocationWidth.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLocationWidth.Location = new Point(193, 37);
            this.textBoxLocationWidth.MaxLength = 5;
            this.textBoxLocationWidth.Name = "textBoxLocationWidth";
            this.textBoxLocationWidth.Size = new Size(74, 20);
            this.textBoxLocationWidth.TabIndex = 22;
            this.textBoxLocationWidth.MouseLeave += this.textBoxLocationWidth_MouseLeave;
            // 
            // textBoxLocationHeight
            // 
            this.textBoxLocationHeight.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLocationHeight.Location = new Point(193, 68);
            this.textBoxLocationHeight.MaxLength = 5;
            this.textBoxLocationHeight.Name = "textBoxLocationHeight";
            this.textBoxLocationHeight.Size = new Size(74, 20);
            this.textBoxLocationHeight.TabIndex = 23;
            this.textBoxLocationHeight.MouseLeave += this.textBoxLocationHeight_MouseLeave;
            // 
            // textBoxLocationY
            // 
            this.textBoxLocationY.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLocationY.Location = new Point(67, 68);
            this.textBoxLocationY.MaxLength = 5;
            this.textBoxLocationY.Name = "textBoxLocationY";
            this.textBoxLocationY.Size = new Size(74, 20);
            this.textBoxLocationY.TabIndex = 21;
            this.textBoxLocationY.MouseLeave += this.textBoxLocationY_MouseLeave;
            // 
            // textBoxLocationX
            // 
            this.textBoxLocationX.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLocationX.Location = new Point(67, 37);
            this.textBoxLocationX.MaxLength = 5;
            this.textBoxLocationX.Name = "textBoxLocationX";
            this.textBoxLocationX.Size = new Size(74, 20);
            this.textBoxLocationX.TabIndex = 20;
            this.textBoxLocationX.MouseLeave += this.textBoxLocationX_MouseLeave;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(153, 41);
            this.label4.Name = "label4";
            this.label4.Text = "Width";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(151, 72);
            this.label3.Name = "label3";
            this.label3.Text = "Height";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 72);
            this.label2.Name = "label2";
            this.label2.Text = "Location Y";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 41);
            this.label1.Name = "label1";
            this.label1.Text = "Location X";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 14);
            this.label5.Name = "label5";
            this.label5.Text = "Z-Index";
            // 
            // comboBoxZIndex
            // 
            this.comboBoxZIndex.FlatStyle = FlatStyle.Flat;
            this.comboBoxZIndex.FormattingEnabled = true;
            this.comboBoxZIndex.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" });
            this.comboBoxZIndex.Location = new Point(67, 10);
            this.comboBoxZIndex.Name = "comboBoxZIndex";
            this.comboBoxZIndex.Size = new Size(74, 21);
            this.comboBoxZIndex.TabIndex = 30;
            this.comboBoxZIndex.SelectedIndexChanged += this.comboBoxZIndex_SelectedIndexChanged;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panel1.BackColor = SystemColors.InactiveCaption;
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
            this.panel1.Location = new Point(3, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(276, 100);
            this.panel1.TabIndex = 33;
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.textBoxInfo.BackColor = Color.Ivory;
            this.textBoxInfo.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxInfo.Location = new Point(3, 476);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.ReadOnly = true;
            this.textBoxInfo.Size = new Size(276, 47);
            this.textBoxInfo.TabIndex = 34;
            this.textBoxInfo.Text = "Plays the media of a network share.";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Azure;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Location = new Point(-7, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(293, 29);
            this.panel2.TabIndex = 130;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(60, 6);
            this.label6.Name = "label6";
            this.label6.TabIndex = 128;
            this.label6.Text = "NETWORK PLAYER PROPERTIES";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 43);
            this.label7.Name = "label7";
            this.label7.Text = "Server URL";
            // 
            // textBoxServerUrl
            // 
            this.textBoxServerUrl.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxServerUrl.Location = new Point(100, 40);
            this.textBoxServerUrl.Name = "textBoxServerUrl";
            this.textBoxServerUrl.Size = new Size(175, 20);
            this.textBoxServerUrl.TabIndex = 201;
            this.textBoxServerUrl.TextChanged += this.textBoxServerUrl_TextChanged;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 70);
            this.label8.Name = "label8";
            this.label8.Text = "Share name";
            // 
            // textBoxShareName
            // 
            this.textBoxShareName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxShareName.Location = new Point(100, 67);
            this.textBoxShareName.Name = "textBoxShareName";
            this.textBoxShareName.Size = new Size(175, 20);
            this.textBoxShareName.TabIndex = 202;
            this.textBoxShareName.TextChanged += this.textBoxShareName_TextChanged;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 97);
            this.label9.Name = "label9";
            this.label9.Text = "User name";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxUserName.Location = new Point(100, 94);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new Size(175, 20);
            this.textBoxUserName.TabIndex = 203;
            this.textBoxUserName.TextChanged += this.textBoxUserName_TextChanged;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 124);
            this.label10.Name = "label10";
            this.label10.Text = "Password";
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxPassword.PasswordChar = '*';
            this.textBoxPassword.Location = new Point(100, 121);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(175, 20);
            this.textBoxPassword.TabIndex = 204;
            this.textBoxPassword.TextChanged += this.textBoxPassword_TextChanged;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 151);
            this.label11.Name = "label11";
            this.label11.Text = "Plays";
            // 
            // radioButtonImages
            // 
            this.radioButtonImages.AutoSize = true;
            this.radioButtonImages.Location = new Point(100, 150);
            this.radioButtonImages.Name = "radioButtonImages";
            this.radioButtonImages.TabIndex = 205;
            this.radioButtonImages.Text = "Images";
            this.radioButtonImages.CheckedChanged += this.radioButtonImages_CheckedChanged;
            // 
            // radioButtonVideos
            // 
            this.radioButtonVideos.AutoSize = true;
            this.radioButtonVideos.Location = new Point(180, 150);
            this.radioButtonVideos.Name = "radioButtonVideos";
            this.radioButtonVideos.TabIndex = 206;
            this.radioButtonVideos.Text = "Videos";
            this.radioButtonVideos.CheckedChanged += this.radioButtonVideos_CheckedChanged;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 178);
            this.label12.Name = "label12";
            this.label12.Text = "Play interval (s)";
            // 
            // numericUpDownPlayInterval
            // 
            this.numericUpDownPlayInterval.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownPlayInterval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericUpDownPlayInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownPlayInterval.Location = new Point(130, 175);
            this.numericUpDownPlayInterval.Name = "numericUpDownPlayInterval";
            this.numericUpDownPlayInterval.Size = new Size(60, 20);
            this.numericUpDownPlayInterval.TabIndex = 207;
            this.numericUpDownPlayInterval.ValueChanged += this.numericUpDownPlayInterval_ValueChanged;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(8, 205);
            this.label13.Name = "label13";
            this.label13.Text = "Transition (ms)";
            // 
            // numericUpDownTransitionInterval
            // 
            this.numericUpDownTransitionInterval.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownTransitionInterval.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericUpDownTransitionInterval.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownTransitionInterval.Location = new Point(130, 202);
            this.numericUpDownTransitionInterval.Name = "numericUpDownTransitionInterval";
            this.numericUpDownTransitionInterval.Size = new Size(60, 20);
            this.numericUpDownTransitionInterval.TabIndex = 208;
            this.numericUpDownTransitionInterval.ValueChanged += this.numericUpDownTransitionInterval_ValueChanged;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(8, 232);
            this.label14.Name = "label14";
            this.label14.Text = "Transition";
            // 
            // comboBoxTransitionType
            // 
            this.comboBoxTransitionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTransitionType.FlatStyle = FlatStyle.Flat;
            this.comboBoxTransitionType.FormattingEnabled = true;
            this.comboBoxTransitionType.Items.AddRange(new object[] { "fade-out-in" });
            this.comboBoxTransitionType.Location = new Point(130, 229);
            this.comboBoxTransitionType.Name = "comboBoxTransitionType";
            this.comboBoxTransitionType.Size = new Size(145, 21);
            this.comboBoxTransitionType.TabIndex = 209;
            this.comboBoxTransitionType.SelectedIndexChanged += this.comboBoxTransitionType_SelectedIndexChanged;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(8, 259);
            this.label15.Name = "label15";
            this.label15.Text = "Volume";
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownVolume.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownVolume.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownVolume.Location = new Point(130, 256);
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.numericUpDownVolume.Size = new Size(60, 20);
            this.numericUpDownVolume.TabIndex = 210;
            this.numericUpDownVolume.ValueChanged += this.numericUpDownVolume_ValueChanged;
            // 
            // buttonDefaultMedia
            // 
            this.buttonDefaultMedia.BackColor = Color.Azure;
            this.buttonDefaultMedia.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonDefaultMedia.FlatStyle = FlatStyle.Flat;
            this.buttonDefaultMedia.Location = new Point(8, 285);
            this.buttonDefaultMedia.Name = "buttonDefaultMedia";
            this.buttonDefaultMedia.Size = new Size(130, 23);
            this.buttonDefaultMedia.TabIndex = 211;
            this.buttonDefaultMedia.Text = "Default Media...";
            this.buttonDefaultMedia.Click += this.buttonDefaultMedia_Click;
            // 
            // NetworkPlayerProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.buttonDefaultMedia);
            this.Controls.Add(this.numericUpDownVolume);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.comboBoxTransitionType);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.numericUpDownTransitionInterval);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDownPlayInterval);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.radioButtonVideos);
            this.Controls.Add(this.radioButtonImages);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxShareName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxServerUrl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "NetworkPlayerProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPlayInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransitionInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TextBox textBoxLocationWidth;
        private TextBox textBoxLocationHeight;
        private TextBox textBoxLocationY;
        private TextBox textBoxLocationX;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label5;
        private Panel panel1;
        private ComboBox comboBoxZIndex;
        private TextBox textBoxInfo;
        private Panel panel2;
        private Label label6;
        private ToolTip toolTip;
        private Label label7;
        private TextBox textBoxServerUrl;
        private Label label8;
        private TextBox textBoxShareName;
        private Label label9;
        private TextBox textBoxUserName;
        private Label label10;
        private TextBox textBoxPassword;
        private Label label11;
        private RadioButton radioButtonImages;
        private RadioButton radioButtonVideos;
        private Label label12;
        private NumericUpDown numericUpDownPlayInterval;
        private Label label13;
        private NumericUpDown numericUpDownTransitionInterval;
        private Label label14;
        private ComboBox comboBoxTransitionType;
        private Label label15;
        private NumericUpDown numericUpDownVolume;
        private Button buttonDefaultMedia;
    }
}
