using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    partial class WeatherBoxProps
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
            this.textBoxCity = new TextBox();
            this.label8 = new Label();
            this.textBoxCountry = new TextBox();
            this.label9 = new Label();
            this.comboBoxTemplate = new ComboBox();
            this.label10 = new Label();
            this.comboBoxIconSet = new ComboBox();
            this.radioButtonMetric = new RadioButton();
            this.radioButtonImperial = new RadioButton();
            this.buttonTextColor = new Button();
            this.buttonTailColor = new Button();
            this.label11 = new Label();
            this.numericUpDownAlpha = new NumericUpDown();
            this.checkBoxShowUpdateTime = new CheckBox();
            this.checkBoxShowLocation = new CheckBox();
            this.label12 = new Label();
            this.numericUpDownRefreshCycle = new NumericUpDown();
            this.label13 = new Label();
            this.numericUpDownValidityInterval = new NumericUpDown();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshCycle)).BeginInit();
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
            this.textBoxInfo.Text = "The weather of a city in a box.";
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
            this.label6.Text = "WEATHER BOX PROPERTIES";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 43);
            this.label7.Name = "label7";
            this.label7.Text = "City";
            // 
            // textBoxCity
            // 
            this.textBoxCity.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxCity.Location = new Point(100, 40);
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new Size(175, 20);
            this.textBoxCity.TabIndex = 201;
            this.textBoxCity.TextChanged += this.textBoxCity_TextChanged;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 70);
            this.label8.Name = "label8";
            this.label8.Text = "Country";
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxCountry.Location = new Point(100, 67);
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.Size = new Size(175, 20);
            this.textBoxCountry.TabIndex = 202;
            this.textBoxCountry.TextChanged += this.textBoxCountry_TextChanged;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 97);
            this.label9.Name = "label9";
            this.label9.Text = "Template";
            // 
            // comboBoxTemplate
            // 
            this.comboBoxTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxTemplate.FlatStyle = FlatStyle.Flat;
            this.comboBoxTemplate.FormattingEnabled = true;
            this.comboBoxTemplate.Items.AddRange(new object[] { "Small one day" });
            this.comboBoxTemplate.Location = new Point(100, 94);
            this.comboBoxTemplate.Name = "comboBoxTemplate";
            this.comboBoxTemplate.Size = new Size(175, 21);
            this.comboBoxTemplate.TabIndex = 203;
            this.comboBoxTemplate.SelectedIndexChanged += this.comboBoxTemplate_SelectedIndexChanged;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 124);
            this.label10.Name = "label10";
            this.label10.Text = "Icon set";
            // 
            // comboBoxIconSet
            // 
            this.comboBoxIconSet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxIconSet.FlatStyle = FlatStyle.Flat;
            this.comboBoxIconSet.FormattingEnabled = true;
            this.comboBoxIconSet.Items.AddRange(new object[] { "black", "blue", "bubble", "emboss", "flat", "nova", "shiny", "simple", "water", "white" });
            this.comboBoxIconSet.Location = new Point(100, 121);
            this.comboBoxIconSet.Name = "comboBoxIconSet";
            this.comboBoxIconSet.Size = new Size(175, 21);
            this.comboBoxIconSet.TabIndex = 204;
            this.comboBoxIconSet.SelectedIndexChanged += this.comboBoxIconSet_SelectedIndexChanged;
            // 
            // radioButtonMetric
            // 
            this.radioButtonMetric.AutoSize = true;
            this.radioButtonMetric.Location = new Point(100, 150);
            this.radioButtonMetric.Name = "radioButtonMetric";
            this.radioButtonMetric.TabIndex = 205;
            this.radioButtonMetric.Text = "Metric";
            this.radioButtonMetric.CheckedChanged += this.radioButtonMetric_CheckedChanged;
            // 
            // radioButtonImperial
            // 
            this.radioButtonImperial.AutoSize = true;
            this.radioButtonImperial.Location = new Point(180, 150);
            this.radioButtonImperial.Name = "radioButtonImperial";
            this.radioButtonImperial.TabIndex = 206;
            this.radioButtonImperial.Text = "Imperial";
            this.radioButtonImperial.CheckedChanged += this.radioButtonImperial_CheckedChanged;
            // 
            // buttonTextColor
            // 
            this.buttonTextColor.BackColor = Color.Azure;
            this.buttonTextColor.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonTextColor.FlatStyle = FlatStyle.Flat;
            this.buttonTextColor.Location = new Point(8, 175);
            this.buttonTextColor.Name = "buttonTextColor";
            this.buttonTextColor.Size = new Size(100, 23);
            this.buttonTextColor.TabIndex = 207;
            this.buttonTextColor.Text = "Text Color";
            this.buttonTextColor.Click += this.buttonTextColor_Click;
            // 
            // buttonTailColor
            // 
            this.buttonTailColor.BackColor = Color.Azure;
            this.buttonTailColor.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonTailColor.FlatStyle = FlatStyle.Flat;
            this.buttonTailColor.Location = new Point(115, 175);
            this.buttonTailColor.Name = "buttonTailColor";
            this.buttonTailColor.Size = new Size(100, 23);
            this.buttonTailColor.TabIndex = 208;
            this.buttonTailColor.Text = "Tail Color";
            this.buttonTailColor.Click += this.buttonTailColor_Click;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 208);
            this.label11.Name = "label11";
            this.label11.Text = "Tail alpha";
            // 
            // numericUpDownAlpha
            // 
            this.numericUpDownAlpha.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownAlpha.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownAlpha.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownAlpha.Location = new Point(100, 205);
            this.numericUpDownAlpha.Name = "numericUpDownAlpha";
            this.numericUpDownAlpha.Size = new Size(60, 20);
            this.numericUpDownAlpha.TabIndex = 209;
            this.numericUpDownAlpha.ValueChanged += this.numericUpDownAlpha_ValueChanged;
            // 
            // checkBoxShowUpdateTime
            // 
            this.checkBoxShowUpdateTime.AutoSize = true;
            this.checkBoxShowUpdateTime.Location = new Point(8, 232);
            this.checkBoxShowUpdateTime.Name = "checkBoxShowUpdateTime";
            this.checkBoxShowUpdateTime.TabIndex = 210;
            this.checkBoxShowUpdateTime.Text = "Show update time";
            this.checkBoxShowUpdateTime.CheckedChanged += this.checkBoxShowUpdateTime_CheckedChanged;
            // 
            // checkBoxShowLocation
            // 
            this.checkBoxShowLocation.AutoSize = true;
            this.checkBoxShowLocation.Location = new Point(140, 232);
            this.checkBoxShowLocation.Name = "checkBoxShowLocation";
            this.checkBoxShowLocation.TabIndex = 211;
            this.checkBoxShowLocation.Text = "Show location";
            this.checkBoxShowLocation.CheckedChanged += this.checkBoxShowLocation_CheckedChanged;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 262);
            this.label12.Name = "label12";
            this.label12.Text = "Refresh cycle (h)";
            // 
            // numericUpDownRefreshCycle
            // 
            this.numericUpDownRefreshCycle.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownRefreshCycle.Maximum = new decimal(new int[] { 24, 0, 0, 0 });
            this.numericUpDownRefreshCycle.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDownRefreshCycle.Location = new Point(130, 259);
            this.numericUpDownRefreshCycle.Name = "numericUpDownRefreshCycle";
            this.numericUpDownRefreshCycle.Size = new Size(60, 20);
            this.numericUpDownRefreshCycle.TabIndex = 212;
            this.numericUpDownRefreshCycle.ValueChanged += this.numericUpDownRefreshCycle_ValueChanged;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(8, 289);
            this.label13.Name = "label13";
            this.label13.Text = "Validity (h)";
            // 
            // numericUpDownValidityInterval
            // 
            this.numericUpDownValidityInterval.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownValidityInterval.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numericUpDownValidityInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownValidityInterval.Location = new Point(130, 286);
            this.numericUpDownValidityInterval.Name = "numericUpDownValidityInterval";
            this.numericUpDownValidityInterval.Size = new Size(60, 20);
            this.numericUpDownValidityInterval.TabIndex = 213;
            this.numericUpDownValidityInterval.ValueChanged += this.numericUpDownValidityInterval_ValueChanged;
            // 
            // WeatherBoxProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.numericUpDownValidityInterval);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.numericUpDownRefreshCycle);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.checkBoxShowLocation);
            this.Controls.Add(this.checkBoxShowUpdateTime);
            this.Controls.Add(this.numericUpDownAlpha);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.buttonTailColor);
            this.Controls.Add(this.buttonTextColor);
            this.Controls.Add(this.radioButtonImperial);
            this.Controls.Add(this.radioButtonMetric);
            this.Controls.Add(this.comboBoxIconSet);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboBoxTemplate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.textBoxCountry);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxCity);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "WeatherBoxProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshCycle)).EndInit();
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
        private TextBox textBoxCity;
        private Label label8;
        private TextBox textBoxCountry;
        private Label label9;
        private ComboBox comboBoxTemplate;
        private Label label10;
        private ComboBox comboBoxIconSet;
        private RadioButton radioButtonMetric;
        private RadioButton radioButtonImperial;
        private Button buttonTextColor;
        private Button buttonTailColor;
        private Label label11;
        private NumericUpDown numericUpDownAlpha;
        private CheckBox checkBoxShowUpdateTime;
        private CheckBox checkBoxShowLocation;
        private Label label12;
        private NumericUpDown numericUpDownRefreshCycle;
        private Label label13;
        private NumericUpDown numericUpDownValidityInterval;
    }
}
