using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    partial class WeatherMsnProps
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
            this.textBoxLocationCode = new TextBox();
            this.label8 = new Label();
            this.textBoxLocationString = new TextBox();
            this.label9 = new Label();
            this.textBoxCulture = new TextBox();
            this.label10 = new Label();
            this.comboBoxDegreeType = new ComboBox();
            this.buttonTextColor = new Button();
            this.label11 = new Label();
            this.numericUpDownUpdateInterval = new NumericUpDown();
            this.label12 = new Label();
            this.numericUpDownValidityInterval = new NumericUpDown();
            this.checkBoxUseBackground = new CheckBox();
            this.buttonBackground = new Button();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidityInterval)).BeginInit();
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
            this.textBoxInfo.Text = "The weather of a location from MSN.";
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
            this.label6.Text = "WEATHER MSN PROPERTIES";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 43);
            this.label7.Name = "label7";
            this.label7.Text = "Location code";
            // 
            // textBoxLocationCode
            // 
            this.textBoxLocationCode.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLocationCode.Location = new Point(100, 40);
            this.textBoxLocationCode.Name = "textBoxLocationCode";
            this.textBoxLocationCode.Size = new Size(175, 20);
            this.textBoxLocationCode.TabIndex = 201;
            this.textBoxLocationCode.TextChanged += this.textBoxLocationCode_TextChanged;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 70);
            this.label8.Name = "label8";
            this.label8.Text = "Location";
            // 
            // textBoxLocationString
            // 
            this.textBoxLocationString.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxLocationString.Location = new Point(100, 67);
            this.textBoxLocationString.Name = "textBoxLocationString";
            this.textBoxLocationString.Size = new Size(175, 20);
            this.textBoxLocationString.TabIndex = 202;
            this.textBoxLocationString.TextChanged += this.textBoxLocationString_TextChanged;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 97);
            this.label9.Name = "label9";
            this.label9.Text = "Language";
            // 
            // textBoxCulture
            // 
            this.textBoxCulture.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxCulture.MaxLength = 2;
            this.textBoxCulture.Location = new Point(100, 94);
            this.textBoxCulture.Name = "textBoxCulture";
            this.textBoxCulture.Size = new Size(40, 20);
            this.textBoxCulture.TabIndex = 203;
            this.textBoxCulture.TextChanged += this.textBoxCulture_TextChanged;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 124);
            this.label10.Name = "label10";
            this.label10.Text = "Degrees";
            // 
            // comboBoxDegreeType
            // 
            this.comboBoxDegreeType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDegreeType.FlatStyle = FlatStyle.Flat;
            this.comboBoxDegreeType.FormattingEnabled = true;
            this.comboBoxDegreeType.Items.AddRange(new object[] { "C", "F" });
            this.comboBoxDegreeType.Location = new Point(100, 121);
            this.comboBoxDegreeType.Name = "comboBoxDegreeType";
            this.comboBoxDegreeType.Size = new Size(40, 21);
            this.comboBoxDegreeType.TabIndex = 204;
            this.comboBoxDegreeType.SelectedIndexChanged += this.comboBoxDegreeType_SelectedIndexChanged;
            // 
            // buttonTextColor
            // 
            this.buttonTextColor.BackColor = Color.Azure;
            this.buttonTextColor.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonTextColor.FlatStyle = FlatStyle.Flat;
            this.buttonTextColor.Location = new Point(8, 148);
            this.buttonTextColor.Name = "buttonTextColor";
            this.buttonTextColor.Size = new Size(100, 23);
            this.buttonTextColor.TabIndex = 205;
            this.buttonTextColor.Text = "Text Color";
            this.buttonTextColor.Click += this.buttonTextColor_Click;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 181);
            this.label11.Name = "label11";
            this.label11.Text = "Refresh cycle (h)";
            // 
            // numericUpDownUpdateInterval
            // 
            this.numericUpDownUpdateInterval.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownUpdateInterval.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownUpdateInterval.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownUpdateInterval.Location = new Point(130, 178);
            this.numericUpDownUpdateInterval.Name = "numericUpDownUpdateInterval";
            this.numericUpDownUpdateInterval.Size = new Size(60, 20);
            this.numericUpDownUpdateInterval.TabIndex = 206;
            this.numericUpDownUpdateInterval.ValueChanged += this.numericUpDownUpdateInterval_ValueChanged;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 208);
            this.label12.Name = "label12";
            this.label12.Text = "Validity (h)";
            // 
            // numericUpDownValidityInterval
            // 
            this.numericUpDownValidityInterval.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownValidityInterval.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numericUpDownValidityInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownValidityInterval.Location = new Point(130, 205);
            this.numericUpDownValidityInterval.Name = "numericUpDownValidityInterval";
            this.numericUpDownValidityInterval.Size = new Size(60, 20);
            this.numericUpDownValidityInterval.TabIndex = 207;
            this.numericUpDownValidityInterval.ValueChanged += this.numericUpDownValidityInterval_ValueChanged;
            // 
            // checkBoxUseBackground
            // 
            this.checkBoxUseBackground.AutoSize = true;
            this.checkBoxUseBackground.Location = new Point(8, 235);
            this.checkBoxUseBackground.Name = "checkBoxUseBackground";
            this.checkBoxUseBackground.TabIndex = 208;
            this.checkBoxUseBackground.Text = "Background image";
            this.checkBoxUseBackground.CheckedChanged += this.checkBoxUseBackground_CheckedChanged;
            // 
            // buttonBackground
            // 
            this.buttonBackground.BackColor = Color.Azure;
            this.buttonBackground.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonBackground.FlatStyle = FlatStyle.Flat;
            this.buttonBackground.Location = new Point(150, 232);
            this.buttonBackground.Name = "buttonBackground";
            this.buttonBackground.Size = new Size(100, 23);
            this.buttonBackground.TabIndex = 209;
            this.buttonBackground.Text = "Background...";
            this.buttonBackground.Click += this.buttonBackground_Click;
            // 
            // WeatherMsnProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.buttonBackground);
            this.Controls.Add(this.checkBoxUseBackground);
            this.Controls.Add(this.numericUpDownValidityInterval);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numericUpDownUpdateInterval);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.buttonTextColor);
            this.Controls.Add(this.comboBoxDegreeType);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBoxCulture);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxLocationString);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxLocationCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "WeatherMsnProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpdateInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidityInterval)).EndInit();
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
        private TextBox textBoxLocationCode;
        private Label label8;
        private TextBox textBoxLocationString;
        private Label label9;
        private TextBox textBoxCulture;
        private Label label10;
        private ComboBox comboBoxDegreeType;
        private Button buttonTextColor;
        private Label label11;
        private NumericUpDown numericUpDownUpdateInterval;
        private Label label12;
        private NumericUpDown numericUpDownValidityInterval;
        private CheckBox checkBoxUseBackground;
        private Button buttonBackground;
    }
}
