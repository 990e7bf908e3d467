namespace ConfigWizard
{
    partial class Welcome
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
            this.radio_New = new System.Windows.Forms.RadioButton();
            this.radio_Edit = new System.Windows.Forms.RadioButton();
            this.textBox_Path = new System.Windows.Forms.TextBox();
            this.btn_browse = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_Mac = new System.Windows.Forms.TextBox();
            this.checkBox_Mac = new System.Windows.Forms.CheckBox();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.btn_Refresh = new System.Windows.Forms.Button();
            this.progressBar_set = new System.Windows.Forms.ProgressBar();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown_slot = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.ipEditBox_ClxIP = new ConfigWizard.IPEditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ipEditBox_submask = new ConfigWizard.IPEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ipEditBox_Gateway = new ConfigWizard.IPEditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ipEditBox_IP = new ConfigWizard.IPEditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_ConfigPath = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_slot)).BeginInit();
            this.SuspendLayout();
            // 
            // radio_New
            // 
            this.radio_New.AutoSize = true;
            this.radio_New.Location = new System.Drawing.Point(27, 294);
            this.radio_New.Margin = new System.Windows.Forms.Padding(4);
            this.radio_New.Name = "radio_New";
            this.radio_New.Size = new System.Drawing.Size(162, 17);
            this.radio_New.TabIndex = 0;
            this.radio_New.TabStop = true;
            this.radio_New.Text = "Create New Configration File.";
            this.radio_New.UseVisualStyleBackColor = true;
            // 
            // radio_Edit
            // 
            this.radio_Edit.AutoSize = true;
            this.radio_Edit.Location = new System.Drawing.Point(27, 324);
            this.radio_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.radio_Edit.Name = "radio_Edit";
            this.radio_Edit.Size = new System.Drawing.Size(168, 17);
            this.radio_Edit.TabIndex = 1;
            this.radio_Edit.TabStop = true;
            this.radio_Edit.Text = "Modify Exist Configuration File.";
            this.radio_Edit.UseVisualStyleBackColor = true;
            this.radio_Edit.CheckedChanged += new System.EventHandler(this.radio_Edit_CheckedChanged);
            // 
            // textBox_Path
            // 
            this.textBox_Path.Location = new System.Drawing.Point(27, 369);
            this.textBox_Path.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.Size = new System.Drawing.Size(579, 20);
            this.textBox_Path.TabIndex = 3;
            // 
            // btn_browse
            // 
            this.btn_browse.Location = new System.Drawing.Point(615, 369);
            this.btn_browse.Margin = new System.Windows.Forms.Padding(4);
            this.btn_browse.Name = "btn_browse";
            this.btn_browse.Size = new System.Drawing.Size(35, 25);
            this.btn_browse.TabIndex = 4;
            this.btn_browse.Text = "...";
            this.btn_browse.UseVisualStyleBackColor = true;
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_Mac);
            this.groupBox3.Controls.Add(this.checkBox_Mac);
            this.groupBox3.Controls.Add(this.btn_Apply);
            this.groupBox3.Controls.Add(this.btn_Refresh);
            this.groupBox3.Controls.Add(this.progressBar_set);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.numericUpDown_slot);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.ipEditBox_ClxIP);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.ipEditBox_submask);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.ipEditBox_Gateway);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.ipEditBox_IP);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(255, 4);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(361, 281);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "通讯参数配置";
            // 
            // textBox_Mac
            // 
            this.textBox_Mac.Location = new System.Drawing.Point(129, 54);
            this.textBox_Mac.Margin = new System.Windows.Forms.Padding(4);
            this.textBox_Mac.Name = "textBox_Mac";
            this.textBox_Mac.Size = new System.Drawing.Size(216, 20);
            this.textBox_Mac.TabIndex = 13;
            this.textBox_Mac.TextChanged += new System.EventHandler(this.textBox_Mac_TextChanged);
            // 
            // checkBox_Mac
            // 
            this.checkBox_Mac.AutoSize = true;
            this.checkBox_Mac.Location = new System.Drawing.Point(13, 55);
            this.checkBox_Mac.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_Mac.Name = "checkBox_Mac";
            this.checkBox_Mac.Size = new System.Drawing.Size(74, 17);
            this.checkBox_Mac.TabIndex = 12;
            this.checkBox_Mac.Text = "Mac地址:";
            this.checkBox_Mac.UseVisualStyleBackColor = true;
            this.checkBox_Mac.CheckedChanged += new System.EventHandler(this.checkBox_Mac_CheckedChanged);
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(292, 217);
            this.btn_Apply.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(53, 27);
            this.btn_Apply.TabIndex = 7;
            this.btn_Apply.Text = "修改";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Location = new System.Drawing.Point(223, 217);
            this.btn_Refresh.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new System.Drawing.Size(53, 27);
            this.btn_Refresh.TabIndex = 6;
            this.btn_Refresh.Text = "刷新";
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new System.EventHandler(this.btn_Refresh_Click);
            // 
            // progressBar_set
            // 
            this.progressBar_set.Location = new System.Drawing.Point(0, 250);
            this.progressBar_set.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar_set.Name = "progressBar_set";
            this.progressBar_set.Size = new System.Drawing.Size(347, 23);
            this.progressBar_set.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(15, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(333, 1);
            this.label6.TabIndex = 10;
            this.label6.Text = "label6";
            // 
            // numericUpDown_slot
            // 
            this.numericUpDown_slot.Location = new System.Drawing.Point(131, 220);
            this.numericUpDown_slot.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numericUpDown_slot.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_slot.Name = "numericUpDown_slot";
            this.numericUpDown_slot.Size = new System.Drawing.Size(68, 20);
            this.numericUpDown_slot.TabIndex = 5;
            this.numericUpDown_slot.ValueChanged += new System.EventHandler(this.numericUpDown_slot_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 224);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "控制器槽号:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipEditBox_ClxIP
            // 
            this.ipEditBox_ClxIP.Location = new System.Drawing.Point(131, 180);
            this.ipEditBox_ClxIP.Margin = new System.Windows.Forms.Padding(4);
            this.ipEditBox_ClxIP.Name = "ipEditBox_ClxIP";
            this.ipEditBox_ClxIP.Size = new System.Drawing.Size(215, 20);
            this.ipEditBox_ClxIP.TabIndex = 4;
            this.ipEditBox_ClxIP.Text = "0.0.0.0";
            this.ipEditBox_ClxIP.TextChanged += new System.EventHandler(this.ipEditBox_ClxIP_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 183);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "PLC IP地址:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipEditBox_submask
            // 
            this.ipEditBox_submask.Location = new System.Drawing.Point(131, 139);
            this.ipEditBox_submask.Margin = new System.Windows.Forms.Padding(4);
            this.ipEditBox_submask.Name = "ipEditBox_submask";
            this.ipEditBox_submask.Size = new System.Drawing.Size(215, 20);
            this.ipEditBox_submask.TabIndex = 3;
            this.ipEditBox_submask.Text = "0.0.0.0";
            this.ipEditBox_submask.TextChanged += new System.EventHandler(this.ipEditBox_submask_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 144);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "子网掩码:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipEditBox_Gateway
            // 
            this.ipEditBox_Gateway.Location = new System.Drawing.Point(131, 100);
            this.ipEditBox_Gateway.Margin = new System.Windows.Forms.Padding(4);
            this.ipEditBox_Gateway.Name = "ipEditBox_Gateway";
            this.ipEditBox_Gateway.Size = new System.Drawing.Size(215, 20);
            this.ipEditBox_Gateway.TabIndex = 2;
            this.ipEditBox_Gateway.Text = "0.0.0.0";
            this.ipEditBox_Gateway.TextChanged += new System.EventHandler(this.ipEditBox_Gateway_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 103);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "默认网关:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ipEditBox_IP
            // 
            this.ipEditBox_IP.Location = new System.Drawing.Point(131, 21);
            this.ipEditBox_IP.Margin = new System.Windows.Forms.Padding(4);
            this.ipEditBox_IP.Name = "ipEditBox_IP";
            this.ipEditBox_IP.Size = new System.Drawing.Size(215, 20);
            this.ipEditBox_IP.TabIndex = 1;
            this.ipEditBox_IP.Text = "0.0.0.0";
            this.ipEditBox_IP.TextChanged += new System.EventHandler(this.ipEditBox_IP_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "EM-610 IP地址:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ConfigPath
            // 
            this.label_ConfigPath.AutoSize = true;
            this.label_ConfigPath.Location = new System.Drawing.Point(23, 346);
            this.label_ConfigPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ConfigPath.Name = "label_ConfigPath";
            this.label_ConfigPath.Size = new System.Drawing.Size(91, 13);
            this.label_ConfigPath.TabIndex = 5;
            this.label_ConfigPath.Text = "Configuration File:";
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(237, 288);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(426, 1);
            this.label7.TabIndex = 11;
            this.label7.Text = "label7";
            // 
            // Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.radio_Edit);
            this.Controls.Add(this.label_ConfigPath);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.radio_New);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.textBox_Path);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Welcome";
            this.Size = new System.Drawing.Size(667, 406);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_slot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton radio_New;
        private System.Windows.Forms.RadioButton radio_Edit;
        private System.Windows.Forms.TextBox textBox_Path;
        private System.Windows.Forms.Button btn_browse;
        private System.Windows.Forms.Label label_ConfigPath;
        private System.Windows.Forms.GroupBox groupBox3;
        private IPEditBox ipEditBox_IP;
        private System.Windows.Forms.Label label1;
        private IPEditBox ipEditBox_ClxIP;
        private System.Windows.Forms.Label label4;
        private IPEditBox ipEditBox_submask;
        private System.Windows.Forms.Label label3;
        private IPEditBox ipEditBox_Gateway;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar_set;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDown_slot;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_Apply;
        private System.Windows.Forms.Button btn_Refresh;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_Mac;
        private System.Windows.Forms.CheckBox checkBox_Mac;
    }
}
