using System.Drawing;
using System.Windows.Forms;

namespace Designer.UserControls
{
    partial class AnalogClockProps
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
            this.buttonFace = new Button();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.buttonMinHandColor = new Button();
            this.numericUpDownMinLength = new NumericUpDown();
            this.numericUpDownMinWidth = new NumericUpDown();
            this.label10 = new Label();
            this.buttonHrHandColor = new Button();
            this.numericUpDownHrLength = new NumericUpDown();
            this.numericUpDownHrWidth = new NumericUpDown();
            this.label11 = new Label();
            this.numericUpDownOffset = new NumericUpDown();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHrLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHrWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffset)).BeginInit();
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
            this.textBoxInfo.Text = "An analog clock. Place and size it on the canvas; the display draws its hands over the clock face.";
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
            this.label6.Text = "ANALOG CLOCK PROPERTIES";
            // 
            // buttonFace
            // 
            this.buttonFace.BackColor = Color.Azure;
            this.buttonFace.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonFace.FlatStyle = FlatStyle.Flat;
            this.buttonFace.Location = new Point(8, 38);
            this.buttonFace.Name = "buttonFace";
            this.buttonFace.Size = new Size(130, 23);
            this.buttonFace.TabIndex = 201;
            this.buttonFace.Text = "Clock Face...";
            this.buttonFace.Click += this.buttonFace_Click;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(150, 72);
            this.label7.Name = "label7";
            this.label7.Text = "Length %";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(215, 72);
            this.label8.Name = "label8";
            this.label8.Text = "Width";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 95);
            this.label9.Name = "label9";
            this.label9.Text = "Minute hand";
            // 
            // buttonMinHandColor
            // 
            this.buttonMinHandColor.BackColor = Color.Azure;
            this.buttonMinHandColor.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonMinHandColor.FlatStyle = FlatStyle.Flat;
            this.buttonMinHandColor.Location = new Point(90, 90);
            this.buttonMinHandColor.Name = "buttonMinHandColor";
            this.buttonMinHandColor.Size = new Size(55, 23);
            this.buttonMinHandColor.TabIndex = 202;
            this.buttonMinHandColor.Text = "Color";
            this.buttonMinHandColor.Click += this.buttonMinHandColor_Click;
            // 
            // numericUpDownMinLength
            // 
            this.numericUpDownMinLength.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownMinLength.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownMinLength.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownMinLength.Location = new Point(150, 92);
            this.numericUpDownMinLength.Name = "numericUpDownMinLength";
            this.numericUpDownMinLength.Size = new Size(55, 20);
            this.numericUpDownMinLength.TabIndex = 203;
            this.numericUpDownMinLength.ValueChanged += this.numericUpDownMinLength_ValueChanged;
            // 
            // numericUpDownMinWidth
            // 
            this.numericUpDownMinWidth.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownMinWidth.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownMinWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownMinWidth.Location = new Point(215, 92);
            this.numericUpDownMinWidth.Name = "numericUpDownMinWidth";
            this.numericUpDownMinWidth.Size = new Size(55, 20);
            this.numericUpDownMinWidth.TabIndex = 204;
            this.numericUpDownMinWidth.ValueChanged += this.numericUpDownMinWidth_ValueChanged;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 123);
            this.label10.Name = "label10";
            this.label10.Text = "Hour hand";
            // 
            // buttonHrHandColor
            // 
            this.buttonHrHandColor.BackColor = Color.Azure;
            this.buttonHrHandColor.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonHrHandColor.FlatStyle = FlatStyle.Flat;
            this.buttonHrHandColor.Location = new Point(90, 118);
            this.buttonHrHandColor.Name = "buttonHrHandColor";
            this.buttonHrHandColor.Size = new Size(55, 23);
            this.buttonHrHandColor.TabIndex = 205;
            this.buttonHrHandColor.Text = "Color";
            this.buttonHrHandColor.Click += this.buttonHrHandColor_Click;
            // 
            // numericUpDownHrLength
            // 
            this.numericUpDownHrLength.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownHrLength.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDownHrLength.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDownHrLength.Location = new Point(150, 120);
            this.numericUpDownHrLength.Name = "numericUpDownHrLength";
            this.numericUpDownHrLength.Size = new Size(55, 20);
            this.numericUpDownHrLength.TabIndex = 206;
            this.numericUpDownHrLength.ValueChanged += this.numericUpDownHrLength_ValueChanged;
            // 
            // numericUpDownHrWidth
            // 
            this.numericUpDownHrWidth.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownHrWidth.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownHrWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownHrWidth.Location = new Point(215, 120);
            this.numericUpDownHrWidth.Name = "numericUpDownHrWidth";
            this.numericUpDownHrWidth.Size = new Size(55, 20);
            this.numericUpDownHrWidth.TabIndex = 207;
            this.numericUpDownHrWidth.ValueChanged += this.numericUpDownHrWidth_ValueChanged;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 158);
            this.label11.Name = "label11";
            this.label11.Text = "Offset (min)";
            // 
            // numericUpDownOffset
            // 
            this.numericUpDownOffset.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownOffset.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.numericUpDownOffset.Minimum = new decimal(new int[] { 1440, 0, 0, -2147483648 });
            this.numericUpDownOffset.Location = new Point(100, 155);
            this.numericUpDownOffset.Name = "numericUpDownOffset";
            this.numericUpDownOffset.Size = new Size(80, 20);
            this.numericUpDownOffset.TabIndex = 208;
            this.numericUpDownOffset.ValueChanged += this.numericUpDownOffset_ValueChanged;
            // 
            // AnalogClockProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.numericUpDownOffset);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.numericUpDownHrWidth);
            this.Controls.Add(this.numericUpDownHrLength);
            this.Controls.Add(this.buttonHrHandColor);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numericUpDownMinWidth);
            this.Controls.Add(this.numericUpDownMinLength);
            this.Controls.Add(this.buttonMinHandColor);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonFace);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "AnalogClockProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHrLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHrWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOffset)).EndInit();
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
        private Button buttonFace;
        private Label label7;
        private Label label8;
        private Label label9;
        private Button buttonMinHandColor;
        private NumericUpDown numericUpDownMinLength;
        private NumericUpDown numericUpDownMinWidth;
        private Label label10;
        private Button buttonHrHandColor;
        private NumericUpDown numericUpDownHrLength;
        private NumericUpDown numericUpDownHrWidth;
        private Label label11;
        private NumericUpDown numericUpDownOffset;
    }
}
