using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    partial class VideoRelayProps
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
            this.comboBoxProtocol = new ComboBox();
            this.label9 = new Label();
            this.numericUpDownPort = new NumericUpDown();
            this.label10 = new Label();
            this.textBoxFolderPath = new TextBox();
            this.buttonFolder = new Button();
            this.label11 = new Label();
            this.numericUpDownUpdateInterval = new NumericUpDown();
            this.label12 = new Label();
            this.numericUpDownValidity = new NumericUpDown();
            this.label13 = new Label();
            this.numericUpDownVolume = new NumericUpDown();
            this.buttonDefaultVideo = new Button();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidity)).BeginInit();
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
            this.textBoxInfo.Text = "Plays the video slices a server relays.";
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
            this.label6.Text = "VIDEO SLICE PROPERTIES";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 43);
            this.label7.Name = "label7";
            this.label7.Text = "Server IP";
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
            this.label8.Text = "Protocol";
            // 
            // comboBoxProtocol
            // 
            this.comboBoxProtocol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProtocol.FlatStyle = FlatStyle.Flat;
            this.comboBoxProtocol.FormattingEnabled = true;
            this.comboBoxProtocol.Items.AddRange(new object[] { "HTTP", "FTP" });
            this.comboBoxProtocol.Location = new Point(100, 67);
            this.comboBoxProtocol.Name = "comboBoxProtocol";
            this.comboBoxProtocol.Size = new Size(175, 21);
            this.comboBoxProtocol.TabIndex = 202;
            this.comboBoxProtocol.SelectedIndexChanged += this.comboBoxProtocol_SelectedIndexChanged;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 97);
            this.label9.Name = "label9";
            this.label9.Text = "Port";
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDownPort.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownPort.Location = new Point(100, 94);
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new Size(60, 20);
            this.numericUpDownPort.TabIndex = 203;
            this.numericUpDownPort.ValueChanged += this.numericUpDownPort_ValueChanged;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 124);
            this.label10.Name = "label10";
            this.label10.Text = "Folder";
            // 
            // textBoxFolderPath
            // 
            this.textBoxFolderPath.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxFolderPath.Location = new Point(100, 121);
            this.textBoxFolderPath.Name = "textBoxFolderPath";
            this.textBoxFolderPath.Size = new Size(145, 20);
            this.textBoxFolderPath.TabIndex = 204;
            this.textBoxFolderPath.TextChanged += this.textBoxFolderPath_TextChanged;
            // 
            // buttonFolder
            // 
            this.buttonFolder.BackColor = Color.Azure;
            this.buttonFolder.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonFolder.FlatStyle = FlatStyle.Flat;
            this.buttonFolder.Location = new Point(250, 120);
            this.buttonFolder.Name = "buttonFolder";
            this.buttonFolder.Size = new Size(25, 23);
            this.buttonFolder.TabIndex = 205;
            this.buttonFolder.Text = "...";
            this.buttonFolder.Click += this.buttonFolder_Click;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 151);
            this.label11.Name = "label11";
            this.label11.Text = "Update (min)";
            // 
            // numericUpDownUpdateInterval
            // 
            this.numericUpDownUpdateInterval.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownUpdateInterval.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericUpDownUpdateInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownUpdateInterval.Location = new Point(100, 148);
            this.numericUpDownUpdateInterval.Name = "numericUpDownUpdateInterval";
            this.numericUpDownUpdateInterval.Size = new Size(60, 20);
            this.numericUpDownUpdateInterval.TabIndex = 206;
            this.numericUpDownUpdateInterval.ValueChanged += this.numericUpDownUpdateInterval_ValueChanged;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 178);
            this.label12.Name = "label12";
            this.label12.Text = "Valid (hours)";
            // 
            // numericUpDownValidity
            // 
            this.numericUpDownValidity.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownValidity.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownValidity.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownValidity.Location = new Point(100, 175);
            this.numericUpDownValidity.Name = "numericUpDownValidity";
            this.numericUpDownValidity.Size = new Size(60, 20);
            this.numericUpDownValidity.TabIndex = 207;
            this.numericUpDownValidity.ValueChanged += this.numericUpDownValidity_ValueChanged;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(8, 205);
            this.label13.Name = "label13";
            this.label13.Text = "Volume";
            // 
            // numericUpDownVolume
            // 
            this.numericUpDownVolume.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownVolume.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownVolume.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownVolume.Location = new Point(100, 202);
            this.numericUpDownVolume.Name = "numericUpDownVolume";
            this.numericUpDownVolume.Size = new Size(60, 20);
            this.numericUpDownVolume.TabIndex = 208;
            this.numericUpDownVolume.ValueChanged += this.numericUpDownVolume_ValueChanged;
            // 
            // buttonDefaultVideo
            // 
            this.buttonDefaultVideo.BackColor = Color.Azure;
            this.buttonDefaultVideo.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonDefaultVideo.FlatStyle = FlatStyle.Flat;
            this.buttonDefaultVideo.Location = new Point(8, 229);
            this.buttonDefaultVideo.Name = "buttonDefaultVideo";
            this.buttonDefaultVideo.Size = new Size(130, 23);
            this.buttonDefaultVideo.TabIndex = 209;
            this.buttonDefaultVideo.Text = "Default Video...";
            this.buttonDefaultVideo.Click += this.buttonDefaultVideo_Click;
            // 
            // VideoRelayProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.buttonDefaultVideo);
            this.Controls.Add(this.numericUpDownVolume);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDownValidity);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numericUpDownUpdateInterval);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.buttonFolder);
            this.Controls.Add(this.textBoxFolderPath);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBoxProtocol);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxServerUrl);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "VideoRelayProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidity)).EndInit();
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
        private ComboBox comboBoxProtocol;
        private Label label9;
        private NumericUpDown numericUpDownPort;
        private Label label10;
        private TextBox textBoxFolderPath;
        private Button buttonFolder;
        private Label label11;
        private NumericUpDown numericUpDownUpdateInterval;
        private Label label12;
        private NumericUpDown numericUpDownValidity;
        private Label label13;
        private NumericUpDown numericUpDownVolume;
        private Button buttonDefaultVideo;
    }
}
