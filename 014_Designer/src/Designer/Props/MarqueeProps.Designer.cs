using System.Drawing;
using System.Windows.Forms;
using Designer.Text;

namespace Designer.UserControls
{
    partial class MarqueeProps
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
            this.textDescriptorEx = new TextDescriptorEx();
            this.label7 = new Label();
            this.textBoxText = new TextBox();
            this.label8 = new Label();
            this.numericUpDownCycle = new NumericUpDown();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCycle)).BeginInit();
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
            this.textBoxInfo.Text = "A text scrolling across the display.";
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
            this.label6.Text = "MARQUEE PROPERTIES";
            // 
            // textDescriptorEx
            // 
            this.textDescriptorEx.BackColor = SystemColors.InactiveCaption;
            this.textDescriptorEx.Location = new Point(-2, 30);
            this.textDescriptorEx.Name = "textDescriptorEx";
            this.textDescriptorEx.Size = new Size(288, 146);
            this.textDescriptorEx.TabIndex = 201;
            this.textDescriptorEx.TextParamsChangedEvent += new TextParametersChangedHandler(this.textDescriptorEx_TextParamsChangedEvent);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 182);
            this.label7.Name = "label7";
            this.label7.Text = "Text";
            // 
            // textBoxText
            // 
            this.textBoxText.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxText.Multiline = true;
            this.textBoxText.ScrollBars = ScrollBars.Vertical;
            this.textBoxText.Location = new Point(8, 198);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new Size(270, 60);
            this.textBoxText.TabIndex = 202;
            this.textBoxText.TextChanged += this.textBoxText_TextChanged;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 271);
            this.label8.Name = "label8";
            this.label8.Text = "Scroll period (ms)";
            // 
            // numericUpDownCycle
            // 
            this.numericUpDownCycle.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownCycle.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownCycle.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCycle.Location = new Point(120, 268);
            this.numericUpDownCycle.Name = "numericUpDownCycle";
            this.numericUpDownCycle.Size = new Size(60, 20);
            this.numericUpDownCycle.TabIndex = 203;
            this.numericUpDownCycle.ValueChanged += this.numericUpDownCycle_ValueChanged;
            // 
            // MarqueeProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.numericUpDownCycle);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textDescriptorEx);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "MarqueeProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCycle)).EndInit();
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
        private TextDescriptorEx textDescriptorEx;
        private Label label7;
        private TextBox textBoxText;
        private Label label8;
        private NumericUpDown numericUpDownCycle;
    }
}
