namespace Designer.UserControls
{
    partial class WeatherTileProps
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeatherTileProps));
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
            this.label9 = new System.Windows.Forms.Label();
            this.comboBoxZIndex = new System.Windows.Forms.ComboBox();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxIconSet = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButtonImperial = new System.Windows.Forms.RadioButton();
            this.radioButtonMetric = new System.Windows.Forms.RadioButton();
            this.panelOrientation = new System.Windows.Forms.Panel();
            this.radioButtonHorizontal = new System.Windows.Forms.RadioButton();
            this.radioButtonVertical = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDownAlpha = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDownDays = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxShowLocation = new System.Windows.Forms.CheckBox();
            this.checkBoxShowUpdateTime = new System.Windows.Forms.CheckBox();
            this.numericUpDownRefreshCycle = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonFontColor = new System.Windows.Forms.Button();
            this.buttonTailColor = new System.Windows.Forms.Button();
            this.pictureBoxIconSet = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.numericUpDownValidityInterval = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelOrientation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlpha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIconSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidityInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxLocationWidth
            // 
            this.textBoxLocationWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxLocationWidth.Location = new System.Drawing.Point(193, 37);
            this.textBoxLocationWidth.MaxLength = 5;
            this.textBoxLocationWidth.Name = "textBoxLocationWidth";
            this.textBoxLocationWidth.ReadOnly = true;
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
            this.textBoxLocationHeight.ReadOnly = true;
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
            this.panel1.Controls.Add(this.label9);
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
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(153, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 13);
            this.label9.TabIndex = 200;
            this.label9.Text = "Constatnt aspect ratio";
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
            this.textBoxInfo.Text = "Experiment with the settings untill you're happy with its appearance.";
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
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(55, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(187, 13);
            this.label6.TabIndex = 128;
            this.label6.Text = "WEATHER TILE PROPRIETIES";
            // 
            // textBoxCity
            // 
            this.textBoxCity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCity.Location = new System.Drawing.Point(62, 46);
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(79, 20);
            this.textBoxCity.TabIndex = 148;
            this.textBoxCity.Text = "Melbourne";
            this.textBoxCity.TextChanged += new System.EventHandler(this.textBoxCity_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(4, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 147;
            this.label7.Text = "City";
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCountry.Location = new System.Drawing.Point(194, 46);
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.Size = new System.Drawing.Size(83, 20);
            this.textBoxCountry.TabIndex = 150;
            this.textBoxCountry.Text = "Australia";
            this.textBoxCountry.TextChanged += new System.EventHandler(this.textBoxCountry_TextChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(145, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 149;
            this.label8.Text = "Country";
            // 
            // comboBoxIconSet
            // 
            this.comboBoxIconSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxIconSet.Items.AddRange(new object[] {
            "black",
            "blue",
            "bubble",
            "emboss",
            "flat",
            "nova",
            "shiny",
            "simple",
            "water",
            "white"});
            this.comboBoxIconSet.Location = new System.Drawing.Point(196, 154);
            this.comboBoxIconSet.Name = "comboBoxIconSet";
            this.comboBoxIconSet.Size = new System.Drawing.Size(81, 21);
            this.comboBoxIconSet.TabIndex = 171;
            this.comboBoxIconSet.Text = "Black";
            this.toolTip.SetToolTip(this.comboBoxIconSet, "Select an icon set.");
            this.comboBoxIconSet.SelectedIndexChanged += new System.EventHandler(this.comboBoxIconSet_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label15.Location = new System.Drawing.Point(145, 158);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 13);
            this.label15.TabIndex = 168;
            this.label15.Text = "Icon Set";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel3.Controls.Add(this.radioButtonImperial);
            this.panel3.Controls.Add(this.radioButtonMetric);
            this.panel3.Location = new System.Drawing.Point(4, 183);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(125, 21);
            this.panel3.TabIndex = 175;
            // 
            // radioButtonImperial
            // 
            this.radioButtonImperial.AutoSize = true;
            this.radioButtonImperial.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonImperial.Location = new System.Drawing.Point(61, 1);
            this.radioButtonImperial.Name = "radioButtonImperial";
            this.radioButtonImperial.Size = new System.Drawing.Size(60, 17);
            this.radioButtonImperial.TabIndex = 165;
            this.radioButtonImperial.Text = "Imperial";
            this.radioButtonImperial.UseVisualStyleBackColor = true;
            // 
            // radioButtonMetric
            // 
            this.radioButtonMetric.AutoSize = true;
            this.radioButtonMetric.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonMetric.Location = new System.Drawing.Point(4, 1);
            this.radioButtonMetric.Name = "radioButtonMetric";
            this.radioButtonMetric.Size = new System.Drawing.Size(53, 17);
            this.radioButtonMetric.TabIndex = 164;
            this.radioButtonMetric.Text = "Metric";
            this.radioButtonMetric.UseVisualStyleBackColor = true;
            this.radioButtonMetric.CheckedChanged += new System.EventHandler(this.radioButtonMetric_CheckedChanged);
            // 
            // panelOrientation
            // 
            this.panelOrientation.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelOrientation.Controls.Add(this.radioButtonHorizontal);
            this.panelOrientation.Controls.Add(this.radioButtonVertical);
            this.panelOrientation.Location = new System.Drawing.Point(4, 212);
            this.panelOrientation.Name = "panelOrientation";
            this.panelOrientation.Size = new System.Drawing.Size(125, 23);
            this.panelOrientation.TabIndex = 174;
            // 
            // radioButtonHorizontal
            // 
            this.radioButtonHorizontal.AutoSize = true;
            this.radioButtonHorizontal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonHorizontal.Location = new System.Drawing.Point(58, 3);
            this.radioButtonHorizontal.Name = "radioButtonHorizontal";
            this.radioButtonHorizontal.Size = new System.Drawing.Size(71, 17);
            this.radioButtonHorizontal.TabIndex = 140;
            this.radioButtonHorizontal.Text = "Horizontal";
            this.radioButtonHorizontal.UseVisualStyleBackColor = true;
            // 
            // radioButtonVertical
            // 
            this.radioButtonVertical.AutoSize = true;
            this.radioButtonVertical.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButtonVertical.Location = new System.Drawing.Point(3, 3);
            this.radioButtonVertical.Name = "radioButtonVertical";
            this.radioButtonVertical.Size = new System.Drawing.Size(59, 17);
            this.radioButtonVertical.TabIndex = 139;
            this.radioButtonVertical.Text = "Vertical";
            this.radioButtonVertical.UseVisualStyleBackColor = true;
            this.radioButtonVertical.CheckedChanged += new System.EventHandler(this.radioButtonVertical_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(199, 130);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(27, 13);
            this.label17.TabIndex = 183;
            this.label17.Text = "[ % ]";
            // 
            // numericUpDownAlpha
            // 
            this.numericUpDownAlpha.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownAlpha.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpDownAlpha.Location = new System.Drawing.Point(231, 129);
            this.numericUpDownAlpha.Name = "numericUpDownAlpha";
            this.numericUpDownAlpha.Size = new System.Drawing.Size(46, 16);
            this.numericUpDownAlpha.TabIndex = 182;
            this.numericUpDownAlpha.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.numericUpDownAlpha, "Alpha to fade out the tile color. Bigger number - darker color.");
            this.numericUpDownAlpha.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownAlpha.ValueChanged += new System.EventHandler(this.numericUpDownAlpha_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(145, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 13);
            this.label16.TabIndex = 181;
            this.label16.Text = "Tail Alpha";
            // 
            // numericUpDownDays
            // 
            this.numericUpDownDays.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownDays.Location = new System.Drawing.Point(62, 83);
            this.numericUpDownDays.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDownDays.Name = "numericUpDownDays";
            this.numericUpDownDays.Size = new System.Drawing.Size(46, 16);
            this.numericUpDownDays.TabIndex = 179;
            this.numericUpDownDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.numericUpDownDays, "How many days to display. First of them will be today detailed.");
            this.numericUpDownDays.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownDays.ValueChanged += new System.EventHandler(this.numericUpDownDays_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.Location = new System.Drawing.Point(4, 85);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(43, 13);
            this.label12.TabIndex = 178;
            this.label12.Text = "Today+";
            // 
            // checkBoxShowLocation
            // 
            this.checkBoxShowLocation.AutoSize = true;
            this.checkBoxShowLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShowLocation.Location = new System.Drawing.Point(4, 268);
            this.checkBoxShowLocation.Name = "checkBoxShowLocation";
            this.checkBoxShowLocation.Size = new System.Drawing.Size(94, 17);
            this.checkBoxShowLocation.TabIndex = 185;
            this.checkBoxShowLocation.Text = "Show Location";
            this.toolTip.SetToolTip(this.checkBoxShowLocation, "Use for your own testing. Don't ussualy display.");
            this.checkBoxShowLocation.UseVisualStyleBackColor = true;
            this.checkBoxShowLocation.Visible = false;
            this.checkBoxShowLocation.CheckedChanged += new System.EventHandler(this.checkBoxShowLocation_CheckedChanged);
            // 
            // checkBoxShowUpdateTime
            // 
            this.checkBoxShowUpdateTime.AutoSize = true;
            this.checkBoxShowUpdateTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxShowUpdateTime.Location = new System.Drawing.Point(4, 243);
            this.checkBoxShowUpdateTime.Name = "checkBoxShowUpdateTime";
            this.checkBoxShowUpdateTime.Size = new System.Drawing.Size(114, 17);
            this.checkBoxShowUpdateTime.TabIndex = 184;
            this.checkBoxShowUpdateTime.Text = "Show Update Time";
            this.toolTip.SetToolTip(this.checkBoxShowUpdateTime, "Use for your own testing. Don't ussualy display.");
            this.checkBoxShowUpdateTime.UseVisualStyleBackColor = true;
            this.checkBoxShowUpdateTime.Visible = false;
            this.checkBoxShowUpdateTime.CheckedChanged += new System.EventHandler(this.checkBoxShowUpdateTime_CheckedChanged);
            // 
            // numericUpDownRefreshCycle
            // 
            this.numericUpDownRefreshCycle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownRefreshCycle.Location = new System.Drawing.Point(231, 75);
            this.numericUpDownRefreshCycle.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numericUpDownRefreshCycle.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownRefreshCycle.Name = "numericUpDownRefreshCycle";
            this.numericUpDownRefreshCycle.Size = new System.Drawing.Size(46, 16);
            this.numericUpDownRefreshCycle.TabIndex = 187;
            this.numericUpDownRefreshCycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.numericUpDownRefreshCycle, "How often should connect to the provider snd get an update.");
            this.numericUpDownRefreshCycle.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDownRefreshCycle.ValueChanged += new System.EventHandler(this.numericUpDownRefreshCycle_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(145, 77);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 186;
            this.label13.Text = "Refresh [ hours ]";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonFontColor
            // 
            this.buttonFontColor.BackColor = System.Drawing.Color.Azure;
            this.buttonFontColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonFontColor.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.buttonFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFontColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFontColor.Image = ((System.Drawing.Image)(resources.GetObject("buttonFontColor.Image")));
            this.buttonFontColor.Location = new System.Drawing.Point(4, 152);
            this.buttonFontColor.Name = "buttonFontColor";
            this.buttonFontColor.Size = new System.Drawing.Size(93, 23);
            this.buttonFontColor.TabIndex = 173;
            this.buttonFontColor.Text = "Text Color";
            this.buttonFontColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonFontColor, "Text collor will only apply to the main (first) tile.");
            this.buttonFontColor.UseVisualStyleBackColor = false;
            this.buttonFontColor.Click += new System.EventHandler(this.buttonFontColor_Click);
            // 
            // buttonTailColor
            // 
            this.buttonTailColor.BackColor = System.Drawing.Color.Azure;
            this.buttonTailColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonTailColor.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.buttonTailColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonTailColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTailColor.Image = ((System.Drawing.Image)(resources.GetObject("buttonTailColor.Image")));
            this.buttonTailColor.Location = new System.Drawing.Point(4, 120);
            this.buttonTailColor.Name = "buttonTailColor";
            this.buttonTailColor.Size = new System.Drawing.Size(93, 23);
            this.buttonTailColor.TabIndex = 172;
            this.buttonTailColor.Text = "Tiles Color";
            this.buttonTailColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip.SetToolTip(this.buttonTailColor, "This is the base color of the tile. Use alpha to fade it out.");
            this.buttonTailColor.UseVisualStyleBackColor = false;
            this.buttonTailColor.Click += new System.EventHandler(this.buttonTailColor_Click);
            // 
            // pictureBoxIconSet
            // 
            this.pictureBoxIconSet.BackColor = System.Drawing.Color.AliceBlue;
            this.pictureBoxIconSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxIconSet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxIconSet.Location = new System.Drawing.Point(148, 188);
            this.pictureBoxIconSet.Name = "pictureBoxIconSet";
            this.pictureBoxIconSet.Size = new System.Drawing.Size(129, 100);
            this.pictureBoxIconSet.TabIndex = 197;
            this.pictureBoxIconSet.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBoxIconSet, "This is a preview of the icon set as will appear in the box.");
            // 
            // numericUpDownValidityInterval
            // 
            this.numericUpDownValidityInterval.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownValidityInterval.Location = new System.Drawing.Point(231, 102);
            this.numericUpDownValidityInterval.Maximum = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.numericUpDownValidityInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownValidityInterval.Name = "numericUpDownValidityInterval";
            this.numericUpDownValidityInterval.Size = new System.Drawing.Size(46, 16);
            this.numericUpDownValidityInterval.TabIndex = 199;
            this.numericUpDownValidityInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip.SetToolTip(this.numericUpDownValidityInterval, "If there is no new info from server for this long, hide component.");
            this.numericUpDownValidityInterval.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDownValidityInterval.ValueChanged += new System.EventHandler(this.numericUpDownValidityInterval_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(145, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 13);
            this.label10.TabIndex = 198;
            this.label10.Text = "Validity [ hours ]";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // WeatherTileProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.numericUpDownValidityInterval);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureBoxIconSet);
            this.Controls.Add(this.numericUpDownRefreshCycle);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.checkBoxShowLocation);
            this.Controls.Add(this.checkBoxShowUpdateTime);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.numericUpDownAlpha);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.numericUpDownDays);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelOrientation);
            this.Controls.Add(this.buttonFontColor);
            this.Controls.Add(this.buttonTailColor);
            this.Controls.Add(this.comboBoxIconSet);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxCountry);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxCity);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.textBoxInfo);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "WeatherTileProps";
            this.Size = new System.Drawing.Size(284, 530);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panelOrientation.ResumeLayout(false);
            this.panelOrientation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAlpha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownRefreshCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIconSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValidityInterval)).EndInit();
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
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxIconSet;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonTailColor;
        private System.Windows.Forms.Button buttonFontColor;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButtonImperial;
        private System.Windows.Forms.RadioButton radioButtonMetric;
        private System.Windows.Forms.Panel panelOrientation;
        private System.Windows.Forms.RadioButton radioButtonVertical;
        private System.Windows.Forms.RadioButton radioButtonHorizontal;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numericUpDownAlpha;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numericUpDownDays;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBoxShowLocation;
        private System.Windows.Forms.CheckBox checkBoxShowUpdateTime;
        private System.Windows.Forms.NumericUpDown numericUpDownRefreshCycle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBoxIconSet;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.NumericUpDown numericUpDownValidityInterval;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
    }
}
