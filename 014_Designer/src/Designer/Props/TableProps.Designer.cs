using System.Drawing;
using System.Windows.Forms;
using Designer.Text;

namespace Designer.UserControls
{
    partial class TableProps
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
            this.buttonBackground = new Button();
            this.buttonBorderColor = new Button();
            this.checkBoxShowBorders = new CheckBox();
            this.label7 = new Label();
            this.numericUpDownColumns = new NumericUpDown();
            this.label8 = new Label();
            this.numericUpDownRows = new NumericUpDown();
            this.dataGridViewCells = new DataGridView();
            this.toolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCells)).BeginInit();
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
            this.textBoxInfo.Text = "A table of text cells over a background image.";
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
            this.label6.Text = "TABLE PROPERTIES";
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
            // buttonBackground
            // 
            this.buttonBackground.BackColor = Color.Azure;
            this.buttonBackground.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonBackground.FlatStyle = FlatStyle.Flat;
            this.buttonBackground.Location = new Point(8, 178);
            this.buttonBackground.Name = "buttonBackground";
            this.buttonBackground.Size = new Size(100, 23);
            this.buttonBackground.TabIndex = 202;
            this.buttonBackground.Text = "Background...";
            this.buttonBackground.Click += this.buttonBackground_Click;
            // 
            // buttonBorderColor
            // 
            this.buttonBorderColor.BackColor = Color.Azure;
            this.buttonBorderColor.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            this.buttonBorderColor.FlatStyle = FlatStyle.Flat;
            this.buttonBorderColor.Location = new Point(115, 178);
            this.buttonBorderColor.Name = "buttonBorderColor";
            this.buttonBorderColor.Size = new Size(100, 23);
            this.buttonBorderColor.TabIndex = 203;
            this.buttonBorderColor.Text = "Borders Color";
            this.buttonBorderColor.Click += this.buttonBorderColor_Click;
            // 
            // checkBoxShowBorders
            // 
            this.checkBoxShowBorders.AutoSize = true;
            this.checkBoxShowBorders.Location = new Point(222, 181);
            this.checkBoxShowBorders.Name = "checkBoxShowBorders";
            this.checkBoxShowBorders.TabIndex = 204;
            this.checkBoxShowBorders.Text = "Borders";
            this.checkBoxShowBorders.CheckedChanged += this.checkBoxShowBorders_CheckedChanged;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 211);
            this.label7.Name = "label7";
            this.label7.Text = "Columns";
            // 
            // numericUpDownColumns
            // 
            this.numericUpDownColumns.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownColumns.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDownColumns.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownColumns.Location = new Point(60, 208);
            this.numericUpDownColumns.Name = "numericUpDownColumns";
            this.numericUpDownColumns.Size = new Size(45, 20);
            this.numericUpDownColumns.TabIndex = 205;
            this.numericUpDownColumns.ValueChanged += this.numericUpDownColumns_ValueChanged;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(115, 211);
            this.label8.Name = "label8";
            this.label8.Text = "Rows";
            // 
            // numericUpDownRows
            // 
            this.numericUpDownRows.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownRows.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDownRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownRows.Location = new Point(155, 208);
            this.numericUpDownRows.Name = "numericUpDownRows";
            this.numericUpDownRows.Size = new Size(45, 20);
            this.numericUpDownRows.TabIndex = 206;
            this.numericUpDownRows.ValueChanged += this.numericUpDownRows_ValueChanged;
            // 
            // dataGridViewCells
            // 
            this.dataGridViewCells.AllowUserToAddRows = false;
            this.dataGridViewCells.AllowUserToDeleteRows = false;
            this.dataGridViewCells.ColumnHeadersVisible = false;
            this.dataGridViewCells.RowHeadersVisible = false;
            this.dataGridViewCells.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewCells.Location = new Point(8, 235);
            this.dataGridViewCells.Name = "dataGridViewCells";
            this.dataGridViewCells.Size = new Size(270, 130);
            this.dataGridViewCells.TabIndex = 207;
            this.dataGridViewCells.CellEndEdit += this.dataGridViewCells_CellEndEdit;
            // 
            // TableProps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveCaption;
            this.Controls.Add(this.dataGridViewCells);
            this.Controls.Add(this.numericUpDownRows);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numericUpDownColumns);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.checkBoxShowBorders);
            this.Controls.Add(this.buttonBorderColor);
            this.Controls.Add(this.buttonBackground);
            this.Controls.Add(this.textDescriptorEx);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "TableProps";
            this.Size = new Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCells)).EndInit();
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
        private Button buttonBackground;
        private Button buttonBorderColor;
        private CheckBox checkBoxShowBorders;
        private Label label7;
        private NumericUpDown numericUpDownColumns;
        private Label label8;
        private NumericUpDown numericUpDownRows;
        private DataGridView dataGridViewCells;
    }
}
