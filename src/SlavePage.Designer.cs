namespace ConfigWizard
{
    partial class SlavePage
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
            this.groupbox_slaveTag = new System.Windows.Forms.GroupBox();
            this.label_Reg = new System.Windows.Forms.Label();
            this.num_size_41 = new System.Windows.Forms.NumericUpDown();
            this.textBox_41 = new System.Windows.Forms.TextBox();
            this.ck_41 = new System.Windows.Forms.CheckBox();
            this.num_size_31 = new System.Windows.Forms.NumericUpDown();
            this.textBox_31 = new System.Windows.Forms.TextBox();
            this.ck_31 = new System.Windows.Forms.CheckBox();
            this.num_size_4x = new System.Windows.Forms.NumericUpDown();
            this.textBox_4x = new System.Windows.Forms.TextBox();
            this.ck_4x = new System.Windows.Forms.CheckBox();
            this.num_size_3x = new System.Windows.Forms.NumericUpDown();
            this.textBox_3x = new System.Windows.Forms.TextBox();
            this.ck_3x = new System.Windows.Forms.CheckBox();
            this.num_size_1x = new System.Windows.Forms.NumericUpDown();
            this.textBox_1x = new System.Windows.Forms.TextBox();
            this.ck_1x = new System.Windows.Forms.CheckBox();
            this.num_station = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label_station = new System.Windows.Forms.Label();
            this.num_size_0x = new System.Windows.Forms.NumericUpDown();
            this.textBox_0x = new System.Windows.Forms.TextBox();
            this.label_Size = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.ck_0x = new System.Windows.Forms.CheckBox();
            this.groupbox_slaveTag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_4x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_3x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_1x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_station)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_0x)).BeginInit();
            this.SuspendLayout();
            // 
            // groupbox_slaveTag
            // 
            this.groupbox_slaveTag.Controls.Add(this.label_Reg);
            this.groupbox_slaveTag.Controls.Add(this.num_size_41);
            this.groupbox_slaveTag.Controls.Add(this.textBox_41);
            this.groupbox_slaveTag.Controls.Add(this.ck_41);
            this.groupbox_slaveTag.Controls.Add(this.num_size_31);
            this.groupbox_slaveTag.Controls.Add(this.textBox_31);
            this.groupbox_slaveTag.Controls.Add(this.ck_31);
            this.groupbox_slaveTag.Controls.Add(this.num_size_4x);
            this.groupbox_slaveTag.Controls.Add(this.textBox_4x);
            this.groupbox_slaveTag.Controls.Add(this.ck_4x);
            this.groupbox_slaveTag.Controls.Add(this.num_size_3x);
            this.groupbox_slaveTag.Controls.Add(this.textBox_3x);
            this.groupbox_slaveTag.Controls.Add(this.ck_3x);
            this.groupbox_slaveTag.Controls.Add(this.num_size_1x);
            this.groupbox_slaveTag.Controls.Add(this.textBox_1x);
            this.groupbox_slaveTag.Controls.Add(this.ck_1x);
            this.groupbox_slaveTag.Controls.Add(this.num_station);
            this.groupbox_slaveTag.Controls.Add(this.label2);
            this.groupbox_slaveTag.Controls.Add(this.label_station);
            this.groupbox_slaveTag.Controls.Add(this.num_size_0x);
            this.groupbox_slaveTag.Controls.Add(this.textBox_0x);
            this.groupbox_slaveTag.Controls.Add(this.label_Size);
            this.groupbox_slaveTag.Controls.Add(this.label_Range);
            this.groupbox_slaveTag.Controls.Add(this.ck_0x);
            this.groupbox_slaveTag.Location = new System.Drawing.Point(23, 6);
            this.groupbox_slaveTag.Name = "groupbox_slaveTag";
            this.groupbox_slaveTag.Size = new System.Drawing.Size(455, 324);
            this.groupbox_slaveTag.TabIndex = 1;
            this.groupbox_slaveTag.TabStop = false;
            this.groupbox_slaveTag.Text = "Slave Register Define";
            // 
            // label_Reg
            // 
            this.label_Reg.AutoSize = true;
            this.label_Reg.Location = new System.Drawing.Point(48, 69);
            this.label_Reg.Name = "label_Reg";
            this.label_Reg.Size = new System.Drawing.Size(46, 13);
            this.label_Reg.TabIndex = 23;
            this.label_Reg.Text = "Register";
            // 
            // num_size_41
            // 
            this.num_size_41.Location = new System.Drawing.Point(340, 277);
            this.num_size_41.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.num_size_41.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_41.Name = "num_size_41";
            this.num_size_41.Size = new System.Drawing.Size(73, 20);
            this.num_size_41.TabIndex = 22;
            this.num_size_41.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_size_41.ValueChanged += new System.EventHandler(this.num_size_41_ValueChanged);
            // 
            // textBox_41
            // 
            this.textBox_41.Enabled = false;
            this.textBox_41.Location = new System.Drawing.Point(183, 277);
            this.textBox_41.Name = "textBox_41";
            this.textBox_41.ReadOnly = true;
            this.textBox_41.Size = new System.Drawing.Size(116, 20);
            this.textBox_41.TabIndex = 21;
            this.textBox_41.Text = "10001 to 10002";
            this.textBox_41.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_41
            // 
            this.ck_41.AutoSize = true;
            this.ck_41.Location = new System.Drawing.Point(15, 279);
            this.ck_41.Name = "ck_41";
            this.ck_41.Size = new System.Drawing.Size(140, 17);
            this.ck_41.TabIndex = 20;
            this.ck_41.Text = "0XXXX Register(BOOL):";
            this.ck_41.UseVisualStyleBackColor = true;
            this.ck_41.CheckedChanged += new System.EventHandler(this.ck_41_CheckedChanged);
            // 
            // num_size_31
            // 
            this.num_size_31.Location = new System.Drawing.Point(340, 240);
            this.num_size_31.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.num_size_31.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_31.Name = "num_size_31";
            this.num_size_31.Size = new System.Drawing.Size(73, 20);
            this.num_size_31.TabIndex = 19;
            this.num_size_31.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.num_size_31.ValueChanged += new System.EventHandler(this.num_size_31_ValueChanged);
            // 
            // textBox_31
            // 
            this.textBox_31.Enabled = false;
            this.textBox_31.Location = new System.Drawing.Point(183, 240);
            this.textBox_31.Name = "textBox_31";
            this.textBox_31.ReadOnly = true;
            this.textBox_31.Size = new System.Drawing.Size(116, 20);
            this.textBox_31.TabIndex = 18;
            this.textBox_31.Text = "10001 to 10002";
            this.textBox_31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_31
            // 
            this.ck_31.AutoSize = true;
            this.ck_31.Location = new System.Drawing.Point(15, 242);
            this.ck_31.Name = "ck_31";
            this.ck_31.Size = new System.Drawing.Size(140, 17);
            this.ck_31.TabIndex = 17;
            this.ck_31.Text = "0XXXX Register(BOOL):";
            this.ck_31.UseVisualStyleBackColor = true;
            this.ck_31.CheckedChanged += new System.EventHandler(this.ck_31_CheckedChanged);
            // 
            // num_size_4x
            // 
            this.num_size_4x.Location = new System.Drawing.Point(340, 203);
            this.num_size_4x.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_size_4x.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_4x.Name = "num_size_4x";
            this.num_size_4x.Size = new System.Drawing.Size(73, 20);
            this.num_size_4x.TabIndex = 16;
            this.num_size_4x.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_4x.ValueChanged += new System.EventHandler(this.num_size_4x_ValueChanged);
            // 
            // textBox_4x
            // 
            this.textBox_4x.Enabled = false;
            this.textBox_4x.Location = new System.Drawing.Point(183, 203);
            this.textBox_4x.Name = "textBox_4x";
            this.textBox_4x.ReadOnly = true;
            this.textBox_4x.Size = new System.Drawing.Size(116, 20);
            this.textBox_4x.TabIndex = 15;
            this.textBox_4x.Text = "10001 to 10002";
            this.textBox_4x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_4x
            // 
            this.ck_4x.AutoSize = true;
            this.ck_4x.Location = new System.Drawing.Point(15, 205);
            this.ck_4x.Name = "ck_4x";
            this.ck_4x.Size = new System.Drawing.Size(140, 17);
            this.ck_4x.TabIndex = 14;
            this.ck_4x.Text = "0XXXX Register(BOOL):";
            this.ck_4x.UseVisualStyleBackColor = true;
            this.ck_4x.CheckedChanged += new System.EventHandler(this.ck_4x_CheckedChanged);
            // 
            // num_size_3x
            // 
            this.num_size_3x.Location = new System.Drawing.Point(340, 166);
            this.num_size_3x.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_size_3x.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_3x.Name = "num_size_3x";
            this.num_size_3x.Size = new System.Drawing.Size(73, 20);
            this.num_size_3x.TabIndex = 13;
            this.num_size_3x.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_3x.ValueChanged += new System.EventHandler(this.num_size_3x_ValueChanged);
            // 
            // textBox_3x
            // 
            this.textBox_3x.Enabled = false;
            this.textBox_3x.Location = new System.Drawing.Point(183, 166);
            this.textBox_3x.Name = "textBox_3x";
            this.textBox_3x.ReadOnly = true;
            this.textBox_3x.Size = new System.Drawing.Size(116, 20);
            this.textBox_3x.TabIndex = 12;
            this.textBox_3x.Text = "10001 to 10002";
            this.textBox_3x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_3x
            // 
            this.ck_3x.AutoSize = true;
            this.ck_3x.Location = new System.Drawing.Point(15, 168);
            this.ck_3x.Name = "ck_3x";
            this.ck_3x.Size = new System.Drawing.Size(140, 17);
            this.ck_3x.TabIndex = 11;
            this.ck_3x.Text = "0XXXX Register(BOOL):";
            this.ck_3x.UseVisualStyleBackColor = true;
            this.ck_3x.CheckedChanged += new System.EventHandler(this.ck_3x_CheckedChanged);
            // 
            // num_size_1x
            // 
            this.num_size_1x.Location = new System.Drawing.Point(340, 129);
            this.num_size_1x.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_size_1x.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_1x.Name = "num_size_1x";
            this.num_size_1x.Size = new System.Drawing.Size(73, 20);
            this.num_size_1x.TabIndex = 10;
            this.num_size_1x.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_1x.ValueChanged += new System.EventHandler(this.num_size_1x_ValueChanged);
            // 
            // textBox_1x
            // 
            this.textBox_1x.Enabled = false;
            this.textBox_1x.Location = new System.Drawing.Point(183, 129);
            this.textBox_1x.Name = "textBox_1x";
            this.textBox_1x.ReadOnly = true;
            this.textBox_1x.Size = new System.Drawing.Size(116, 20);
            this.textBox_1x.TabIndex = 9;
            this.textBox_1x.Text = "10001 to 10002";
            this.textBox_1x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ck_1x
            // 
            this.ck_1x.AutoSize = true;
            this.ck_1x.Location = new System.Drawing.Point(15, 131);
            this.ck_1x.Name = "ck_1x";
            this.ck_1x.Size = new System.Drawing.Size(140, 17);
            this.ck_1x.TabIndex = 8;
            this.ck_1x.Text = "0XXXX Register(BOOL):";
            this.ck_1x.UseVisualStyleBackColor = true;
            this.ck_1x.CheckedChanged += new System.EventHandler(this.ck_1x_CheckedChanged);
            // 
            // num_station
            // 
            this.num_station.Location = new System.Drawing.Point(153, 22);
            this.num_station.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.num_station.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_station.Name = "num_station";
            this.num_station.Size = new System.Drawing.Size(95, 20);
            this.num_station.TabIndex = 7;
            this.num_station.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(6, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(325, 2);
            this.label2.TabIndex = 6;
            this.label2.Text = "label2";
            // 
            // label_station
            // 
            this.label_station.AutoSize = true;
            this.label_station.Location = new System.Drawing.Point(12, 26);
            this.label_station.Name = "label_station";
            this.label_station.Size = new System.Drawing.Size(58, 13);
            this.label_station.TabIndex = 5;
            this.label_station.Text = "从站地址:";
            // 
            // num_size_0x
            // 
            this.num_size_0x.Location = new System.Drawing.Point(340, 92);
            this.num_size_0x.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.num_size_0x.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_0x.Name = "num_size_0x";
            this.num_size_0x.Size = new System.Drawing.Size(73, 20);
            this.num_size_0x.TabIndex = 4;
            this.num_size_0x.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_size_0x.ValueChanged += new System.EventHandler(this.num_size_0x_ValueChanged);
            // 
            // textBox_0x
            // 
            this.textBox_0x.Enabled = false;
            this.textBox_0x.Location = new System.Drawing.Point(183, 92);
            this.textBox_0x.Name = "textBox_0x";
            this.textBox_0x.ReadOnly = true;
            this.textBox_0x.Size = new System.Drawing.Size(116, 20);
            this.textBox_0x.TabIndex = 3;
            this.textBox_0x.Text = "10001 to 10002";
            this.textBox_0x.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label_Size
            // 
            this.label_Size.AutoSize = true;
            this.label_Size.Location = new System.Drawing.Point(353, 69);
            this.label_Size.Name = "label_Size";
            this.label_Size.Size = new System.Drawing.Size(27, 13);
            this.label_Size.TabIndex = 2;
            this.label_Size.Text = "Size";
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Location = new System.Drawing.Point(211, 69);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(39, 13);
            this.label_Range.TabIndex = 1;
            this.label_Range.Text = "Range";
            // 
            // ck_0x
            // 
            this.ck_0x.AutoSize = true;
            this.ck_0x.Location = new System.Drawing.Point(15, 94);
            this.ck_0x.Name = "ck_0x";
            this.ck_0x.Size = new System.Drawing.Size(140, 17);
            this.ck_0x.TabIndex = 0;
            this.ck_0x.Text = "0XXXX Register(BOOL):";
            this.ck_0x.UseVisualStyleBackColor = true;
            this.ck_0x.CheckedChanged += new System.EventHandler(this.ck_0x_CheckedChanged);
            // 
            // SlavePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupbox_slaveTag);
            this.Name = "SlavePage";
            this.Size = new System.Drawing.Size(500, 330);
            this.groupbox_slaveTag.ResumeLayout(false);
            this.groupbox_slaveTag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_4x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_3x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_1x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_station)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_size_0x)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupbox_slaveTag;
        private System.Windows.Forms.NumericUpDown num_size_0x;
        private System.Windows.Forms.TextBox textBox_0x;
        private System.Windows.Forms.Label label_Size;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.CheckBox ck_0x;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_station;
        private System.Windows.Forms.NumericUpDown num_station;
        private System.Windows.Forms.Label label_Reg;
        private System.Windows.Forms.NumericUpDown num_size_41;
        private System.Windows.Forms.TextBox textBox_41;
        private System.Windows.Forms.CheckBox ck_41;
        private System.Windows.Forms.NumericUpDown num_size_31;
        private System.Windows.Forms.TextBox textBox_31;
        private System.Windows.Forms.CheckBox ck_31;
        private System.Windows.Forms.NumericUpDown num_size_4x;
        private System.Windows.Forms.TextBox textBox_4x;
        private System.Windows.Forms.CheckBox ck_4x;
        private System.Windows.Forms.NumericUpDown num_size_3x;
        private System.Windows.Forms.TextBox textBox_3x;
        private System.Windows.Forms.CheckBox ck_3x;
        private System.Windows.Forms.NumericUpDown num_size_1x;
        private System.Windows.Forms.TextBox textBox_1x;
        private System.Windows.Forms.CheckBox ck_1x;
    }
}
