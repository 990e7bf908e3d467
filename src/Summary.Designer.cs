namespace ConfigWizard
{
    partial class Summary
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
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.checkBox_diag = new System.Windows.Forms.CheckBox();
            this.lstvw_Summary = new System.Windows.Forms.ListView();
            this.lbl_title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.Location = new System.Drawing.Point(105, 310);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.ReadOnly = true;
            this.richTextBox.Size = new System.Drawing.Size(77, 15);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = "";
            this.richTextBox.Visible = false;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // checkBox_diag
            // 
            this.checkBox_diag.AutoSize = true;
            this.checkBox_diag.Location = new System.Drawing.Point(3, 310);
            this.checkBox_diag.Name = "checkBox_diag";
            this.checkBox_diag.Size = new System.Drawing.Size(80, 17);
            this.checkBox_diag.TabIndex = 1;
            this.checkBox_diag.Text = "checkBox1";
            this.checkBox_diag.UseVisualStyleBackColor = true;
            // 
            // lstvw_Summary
            // 
            this.lstvw_Summary.GridLines = true;
            this.lstvw_Summary.Location = new System.Drawing.Point(3, 35);
            this.lstvw_Summary.Name = "lstvw_Summary";
            this.lstvw_Summary.Size = new System.Drawing.Size(494, 269);
            this.lstvw_Summary.TabIndex = 2;
            this.lstvw_Summary.UseCompatibleStateImageBehavior = false;
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.Location = new System.Drawing.Point(3, 19);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(35, 13);
            this.lbl_title.TabIndex = 3;
            this.lbl_title.Text = "label1";
            // 
            // Summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_title);
            this.Controls.Add(this.lstvw_Summary);
            this.Controls.Add(this.checkBox_diag);
            this.Controls.Add(this.richTextBox);
            this.Name = "Summary";
            this.Size = new System.Drawing.Size(500, 330);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RichTextBox richTextBox;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.CheckBox checkBox_diag;
        private System.Windows.Forms.ListView lstvw_Summary;
        private System.Windows.Forms.Label lbl_title;
    }
}
