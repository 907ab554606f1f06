using System.Drawing;
using System.Windows.Forms;
using Designer.Text;

namespace Designer.UserControls
{
    partial class DateProps
    {
        private System.ComponentModel.IContainer components;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DateProps));
            var textParameters1 = new TextParameters();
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
            this.radioButtonOneLine = new RadioButton();
            this.radioButtonTwoLine = new RadioButton();
            this.radioButtonThreeLine = new RadioButton();
            this.imageList = new ImageList(this.components);
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.textBoxDateFormat = new TextBox();
            this.label7 = new Label();
            this.textDescriptorEx = new TextDescriptorEx();
            this.toolTip = new ToolTip(this.components);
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
            this.textBoxLocationWidth.Text = "9999";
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
            this.label4.Size = new Size(35, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Width";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(151, 72);
            this.label3.Name = "label3";
            this.label3.Size = new Size(38, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Height";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(58, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Location Y";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 13);
            this.label1.TabIndex = 27;
            this.label1.Text = "Location X";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 14);
            this.label5.Name = "label5";
            this.label5.Size = new Size(43, 13);
            this.label5.TabIndex = 29;
            this.label5.Text = "Z-Index";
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
            this.textBoxInfo.Text = "Select the characteristics of the text and watch how it changes in real time. Don't stop until you are satisfied with the outcome.";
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
            this.label6.Location = new Point(80, 6);
            this.label6.Name = "label6";
            this.label6.Size = new Size(127, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "DATE PROPRIETIES";
            // 
            // radioButtonOneLine
            // 
            this.radioButtonOneLine.AutoSize = true;
            this.radioButtonOneLine.Checked = true;
            this.radioButtonOneLine.FlatStyle = FlatStyle.Flat;
            this.radioButtonOneLine.Location = new Point(14, 247);
            this.radioButtonOneLine.Name = "radioButtonOneLine";
            this.radioButtonOneLine.Size = new Size(53, 17);
            this.radioButtonOneLine.TabIndex = 137;
            this.radioButtonOneLine.TabStop = true;
            this.radioButtonOneLine.Text = "1 Line";
            this.radioButtonOneLine.UseVisualStyleBackColor = true;
            this.radioButtonOneLine.CheckedChanged += this.radioButtonOneLine_CheckedChanged;
            // 
            // radioButtonTwoLine
            // 
            this.radioButtonTwoLine.AutoSize = true;
            this.radioButtonTwoLine.FlatStyle = FlatStyle.Flat;
            this.radioButtonTwoLine.Location = new Point(14, 279);
            this.radioButtonTwoLine.Name = "radioButtonTwoLine";
            this.radioButtonTwoLine.Size = new Size(58, 17);
            this.radioButtonTwoLine.TabIndex = 138;
            this.radioButtonTwoLine.Text = "2 Lines";
            this.radioButtonTwoLine.UseVisualStyleBackColor = true;
            this.radioButtonTwoLine.CheckedChanged += this.radioButtonTwoLine_CheckedChanged;
            // 
            // radioButtonThreeLine
            // 
            this.radioButtonThreeLine.AutoSize = true;
            this.radioButtonThreeLine.FlatStyle = FlatStyle.Flat;
            this.radioButtonThreeLine.Location = new Point(14, 311);
            this.radioButtonThreeLine.Name = "radioButtonThreeLine";
            this.radioButtonThreeLine.Size = new Size(58, 17);
            this.radioButtonThreeLine.TabIndex = 139;
            this.radioButtonThreeLine.Text = "3 Lines";
            this.radioButtonThreeLine.UseVisualStyleBackColor = true;
            this.radioButtonThreeLine.CheckedChanged += this.radioButtonThreeLine_CheckedChanged;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "16bars1.png");
            this.imageList.Images.SetKeyName(1, "16bars2.png");
            this.imageList.Images.SetKeyName(2, "16bars3.png");
            // 
            // button1
            // 
            this.button1.BackColor = SystemColors.ControlLightLight;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.ImageKey = "16bars1.png";
            this.button1.ImageList = this.imageList;
            this.button1.Location = new Point(83, 244);
            this.button1.Name = "button1";
            this.button1.Size = new Size(26, 23);
            this.button1.TabIndex = 140;
            this.button1.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = SystemColors.ControlLightLight;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.ImageKey = "16bars2.png";
            this.button2.ImageList = this.imageList;
            this.button2.Location = new Point(83, 276);
            this.button2.Name = "button2";
            this.button2.Size = new Size(26, 23);
            this.button2.TabIndex = 141;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // button3
            // 
            this.button3.BackColor = SystemColors.ControlLightLight;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.ImageKey = "16bars3.png";
            this.button3.ImageList = this.imageList;
            this.button3.Location = new Point(83, 308);
            this.button3.Name = "button3";
            this.button3.Size = new Size(26, 23);
            this.button3.TabIndex = 142;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // textBoxDateFormat
            // 
            this.textBoxDateFormat.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxDateFormat.Location = new Point(113, 208);
            this.textBoxDateFormat.Name = "textBoxDateFormat";
            this.textBoxDateFormat.Size = new Size(166, 20);
            this.textBoxDateFormat.TabIndex = 143;
            this.toolTip.SetToolTip(this.textBoxDateFormat, "yyyy[year]=2022\r\ndd[day]=12 \r\nddd=Mon\r\ndddd=Monday\r\nMM[month]=03\r\nMMM=Mar\r\nMMMM=March");
            this.textBoxDateFormat.TextChanged += this.textBoxDateFormat_TextChanged;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(14, 208);
            this.label7.Name = "label7";
            this.label7.Size = new Size(79, 13);
            this.label7.TabIndex = 144;
            this.label7.Text = "Date Formating";
            // 
            // textDescriptorEx
            // 
            this.textDescriptorEx.BackColor = SystemColors.InactiveCaption;
            this.textDescriptorEx.Location = new Point(-2, 30);
            this.textDescriptorEx.Name = "textDescriptorEx";
            textParameters1.Align = TextParameters.TextAlign.Left;
            textParameters1.Color = SystemColors.GrayText;
            textParameters1.FontFamilyName = TextParameters.TextFontFamily.Arial;
            textParameters1.Size = 16;
            textParameters1.Style = TextParameters.TextStyle.Normal;
            this.textDescriptorEx.Parameters = textParameters1;
            this.textDescriptorEx.Size = new Size(288, 146);
            this.textDescriptorEx.TabIndex = 136;
            this.textDescriptorEx.TextParamsChangedEvent += new TextParametersChangedHandler(this.textDescriptorEx_TextParamsChangedEvent);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 8000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            // 
            // DateProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxDateFormat);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.radioButtonThreeLine);
            this.Controls.Add(this.radioButtonTwoLine);
            this.Controls.Add(this.radioButtonOneLine);
            this.Controls.Add(this.textDescriptorEx);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "DateProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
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
        private TextDescriptorEx textDescriptorEx;
        private RadioButton radioButtonOneLine;
        private RadioButton radioButtonTwoLine;
        private RadioButton radioButtonThreeLine;
        private ImageList imageList;
        private Button button1;
        private Button button2;
        private Button button3;
        private TextBox textBoxDateFormat;
        private Label label7;
        private ToolTip toolTip;
    }
}
