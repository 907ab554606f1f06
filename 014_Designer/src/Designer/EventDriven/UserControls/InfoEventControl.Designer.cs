namespace Designer.EventDriven.UserControls
{
   partial class InfoEventControl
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
         this.label2 = new System.Windows.Forms.Label();
         this.textBoxEventName = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.comboBoxVisibility = new System.Windows.Forms.ComboBox();
         this.SuspendLayout();
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(2, 13);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(35, 13);
         this.label2.TabIndex = 27;
         this.label2.Text = "Name";
         // 
         // textBoxEventName
         // 
         this.textBoxEventName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.textBoxEventName.Location = new System.Drawing.Point(39, 9);
         this.textBoxEventName.Name = "textBoxEventName";
         this.textBoxEventName.Size = new System.Drawing.Size(101, 20);
         this.textBoxEventName.TabIndex = 24;
         this.textBoxEventName.TextChanged += new System.EventHandler(this.textBoxDynamicName_TextChanged);
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(165, 13);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(46, 13);
         this.label3.TabIndex = 25;
         this.label3.Text = "Enabled";
         // 
         // comboBoxVisibility
         // 
         this.comboBoxVisibility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxVisibility.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.comboBoxVisibility.FormattingEnabled = true;
         this.comboBoxVisibility.Items.AddRange(new object[] {
         "ON",
         "OFF"});
         this.comboBoxVisibility.Location = new System.Drawing.Point(221, 9);
         this.comboBoxVisibility.Name = "comboBoxVisibility";
         this.comboBoxVisibility.Size = new System.Drawing.Size(55, 21);
         this.comboBoxVisibility.TabIndex = 28;
         this.comboBoxVisibility.SelectedIndexChanged += new System.EventHandler(this.comboBoxVisibility_SelectedIndexChanged);
         // 
         // InfoEventControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.InactiveCaption;
         this.Controls.Add(this.comboBoxVisibility);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.textBoxEventName);
         this.Name = "InfoEventControl";
         this.Size = new System.Drawing.Size(286, 39);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.TextBox textBoxEventName;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox comboBoxVisibility;
   }
}
