namespace ConfigWizard
{
    partial class ModbusPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.group_activation = new System.Windows.Forms.GroupBox();
            this.Lbl_HowtoGetActi = new System.Windows.Forms.Label();
            this.textBox_Activation = new System.Windows.Forms.TextBox();
            this.groupBox_ABSetting = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numeric_ResTimeOut = new System.Windows.Forms.NumericUpDown();
            this.numeric_PollDelay = new System.Windows.Forms.NumericUpDown();
            this.label_ResTimeOut = new System.Windows.Forms.Label();
            this.label_PollDelay = new System.Windows.Forms.Label();
            this.radio_AsSlave = new System.Windows.Forms.RadioButton();
            this.radio_AsMaster = new System.Windows.Forms.RadioButton();
            this.groupBox_SerialConfig = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.comboBox_Parity = new System.Windows.Forms.ComboBox();
            this.comboBox_DataLength = new System.Windows.Forms.ComboBox();
            this.comboBox_Baud = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label_Parity = new System.Windows.Forms.Label();
            this.label_StopBit = new System.Windows.Forms.Label();
            this.label_dataLength = new System.Windows.Forms.Label();
            this.label_Baud = new System.Windows.Forms.Label();
            this.label_TranMode = new System.Windows.Forms.Label();
            this.group_activation.SuspendLayout();
            this.groupBox_ABSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ResTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PollDelay)).BeginInit();
            this.groupBox_SerialConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // group_activation
            // 
            this.group_activation.Controls.Add(this.Lbl_HowtoGetActi);
            this.group_activation.Controls.Add(this.textBox_Activation);
            this.group_activation.Location = new System.Drawing.Point(3, 234);
            this.group_activation.Name = "group_activation";
            this.group_activation.Size = new System.Drawing.Size(493, 76);
            this.group_activation.TabIndex = 2;
            this.group_activation.TabStop = false;
            this.group_activation.Text = "Activation";
            // 
            // Lbl_HowtoGetActi
            // 
            this.Lbl_HowtoGetActi.AutoSize = true;
            this.Lbl_HowtoGetActi.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Lbl_HowtoGetActi.Location = new System.Drawing.Point(15, 67);
            this.Lbl_HowtoGetActi.Name = "Lbl_HowtoGetActi";
            this.Lbl_HowtoGetActi.Size = new System.Drawing.Size(35, 13);
            this.Lbl_HowtoGetActi.TabIndex = 1;
            this.Lbl_HowtoGetActi.Text = "label3";
            // 
            // textBox_Activation
            // 
            this.textBox_Activation.Location = new System.Drawing.Point(20, 31);
            this.textBox_Activation.Name = "textBox_Activation";
            this.textBox_Activation.Size = new System.Drawing.Size(441, 20);
            this.textBox_Activation.TabIndex = 0;
            this.textBox_Activation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox_ABSetting
            // 
            this.groupBox_ABSetting.Controls.Add(this.label2);
            this.groupBox_ABSetting.Controls.Add(this.label1);
            this.groupBox_ABSetting.Controls.Add(this.numeric_ResTimeOut);
            this.groupBox_ABSetting.Controls.Add(this.numeric_PollDelay);
            this.groupBox_ABSetting.Controls.Add(this.label_ResTimeOut);
            this.groupBox_ABSetting.Controls.Add(this.label_PollDelay);
            this.groupBox_ABSetting.Controls.Add(this.radio_AsSlave);
            this.groupBox_ABSetting.Controls.Add(this.radio_AsMaster);
            this.groupBox_ABSetting.Location = new System.Drawing.Point(173, 3);
            this.groupBox_ABSetting.Name = "groupBox_ABSetting";
            this.groupBox_ABSetting.Size = new System.Drawing.Size(323, 214);
            this.groupBox_ABSetting.TabIndex = 1;
            this.groupBox_ABSetting.TabStop = false;
            this.groupBox_ABSetting.Text = "AB Logix Role";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(301, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "ms";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(301, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "ms";
            // 
            // numeric_ResTimeOut
            // 
            this.numeric_ResTimeOut.Enabled = false;
            this.numeric_ResTimeOut.Location = new System.Drawing.Point(218, 141);
            this.numeric_ResTimeOut.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numeric_ResTimeOut.Minimum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numeric_ResTimeOut.Name = "numeric_ResTimeOut";
            this.numeric_ResTimeOut.ReadOnly = true;
            this.numeric_ResTimeOut.Size = new System.Drawing.Size(82, 20);
            this.numeric_ResTimeOut.TabIndex = 5;
            this.numeric_ResTimeOut.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // numeric_PollDelay
            // 
            this.numeric_PollDelay.Enabled = false;
            this.numeric_PollDelay.Location = new System.Drawing.Point(218, 115);
            this.numeric_PollDelay.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numeric_PollDelay.Minimum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.numeric_PollDelay.Name = "numeric_PollDelay";
            this.numeric_PollDelay.ReadOnly = true;
            this.numeric_PollDelay.Size = new System.Drawing.Size(82, 20);
            this.numeric_PollDelay.TabIndex = 4;
            this.numeric_PollDelay.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            // 
            // label_ResTimeOut
            // 
            this.label_ResTimeOut.AutoSize = true;
            this.label_ResTimeOut.Location = new System.Drawing.Point(9, 145);
            this.label_ResTimeOut.Name = "label_ResTimeOut";
            this.label_ResTimeOut.Size = new System.Drawing.Size(209, 13);
            this.label_ResTimeOut.TabIndex = 3;
            this.label_ResTimeOut.Text = "从站响应超时(Slave Response TimeOut):";
            // 
            // label_PollDelay
            // 
            this.label_PollDelay.AutoSize = true;
            this.label_PollDelay.Location = new System.Drawing.Point(9, 119);
            this.label_PollDelay.Name = "label_PollDelay";
            this.label_PollDelay.Size = new System.Drawing.Size(185, 13);
            this.label_PollDelay.TabIndex = 2;
            this.label_PollDelay.Text = "主站命令间隔(Delay Between Polls):";
            // 
            // radio_AsSlave
            // 
            this.radio_AsSlave.AutoSize = true;
            this.radio_AsSlave.Checked = true;
            this.radio_AsSlave.Location = new System.Drawing.Point(12, 57);
            this.radio_AsSlave.Name = "radio_AsSlave";
            this.radio_AsSlave.Size = new System.Drawing.Size(215, 17);
            this.radio_AsSlave.TabIndex = 1;
            this.radio_AsSlave.TabStop = true;
            this.radio_AsSlave.Text = "AB Logix PLC working as Modbus Slave";
            this.radio_AsSlave.UseVisualStyleBackColor = true;
            // 
            // radio_AsMaster
            // 
            this.radio_AsMaster.AutoSize = true;
            this.radio_AsMaster.Location = new System.Drawing.Point(12, 90);
            this.radio_AsMaster.Name = "radio_AsMaster";
            this.radio_AsMaster.Size = new System.Drawing.Size(220, 17);
            this.radio_AsMaster.TabIndex = 0;
            this.radio_AsMaster.Text = "AB Logix PLC working as Modbus Master";
            this.radio_AsMaster.UseVisualStyleBackColor = true;
            this.radio_AsMaster.CheckedChanged += new System.EventHandler(this.radio_AsMaster_CheckedChanged);
            // 
            // groupBox_SerialConfig
            // 
            this.groupBox_SerialConfig.Controls.Add(this.textBox2);
            this.groupBox_SerialConfig.Controls.Add(this.comboBox_Parity);
            this.groupBox_SerialConfig.Controls.Add(this.comboBox_DataLength);
            this.groupBox_SerialConfig.Controls.Add(this.comboBox_Baud);
            this.groupBox_SerialConfig.Controls.Add(this.textBox1);
            this.groupBox_SerialConfig.Controls.Add(this.label_Parity);
            this.groupBox_SerialConfig.Controls.Add(this.label_StopBit);
            this.groupBox_SerialConfig.Controls.Add(this.label_dataLength);
            this.groupBox_SerialConfig.Controls.Add(this.label_Baud);
            this.groupBox_SerialConfig.Controls.Add(this.label_TranMode);
            this.groupBox_SerialConfig.Location = new System.Drawing.Point(3, 3);
            this.groupBox_SerialConfig.Name = "groupBox_SerialConfig";
            this.groupBox_SerialConfig.Size = new System.Drawing.Size(165, 214);
            this.groupBox_SerialConfig.TabIndex = 0;
            this.groupBox_SerialConfig.TabStop = false;
            this.groupBox_SerialConfig.Text = "Modbus Serial Port Configuration";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(79, 168);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(76, 20);
            this.textBox2.TabIndex = 9;
            this.textBox2.Text = "1";
            // 
            // comboBox_Parity
            // 
            this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Parity.FormattingEnabled = true;
            this.comboBox_Parity.Items.AddRange(new object[] {
            "无 NONE",
            "奇 ODD",
            "偶 EVEN"});
            this.comboBox_Parity.Location = new System.Drawing.Point(79, 132);
            this.comboBox_Parity.Name = "comboBox_Parity";
            this.comboBox_Parity.Size = new System.Drawing.Size(76, 21);
            this.comboBox_Parity.TabIndex = 8;
            // 
            // comboBox_DataLength
            // 
            this.comboBox_DataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataLength.FormattingEnabled = true;
            this.comboBox_DataLength.Items.AddRange(new object[] {
            "8"});
            this.comboBox_DataLength.Location = new System.Drawing.Point(79, 97);
            this.comboBox_DataLength.Name = "comboBox_DataLength";
            this.comboBox_DataLength.Size = new System.Drawing.Size(76, 21);
            this.comboBox_DataLength.TabIndex = 7;
            // 
            // comboBox_Baud
            // 
            this.comboBox_Baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Baud.FormattingEnabled = true;
            this.comboBox_Baud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400"});
            this.comboBox_Baud.Location = new System.Drawing.Point(79, 64);
            this.comboBox_Baud.Name = "comboBox_Baud";
            this.comboBox_Baud.Size = new System.Drawing.Size(76, 21);
            this.comboBox_Baud.TabIndex = 6;
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(79, 35);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(76, 20);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "RTU";
            // 
            // label_Parity
            // 
            this.label_Parity.AutoSize = true;
            this.label_Parity.Location = new System.Drawing.Point(9, 136);
            this.label_Parity.Name = "label_Parity";
            this.label_Parity.Size = new System.Drawing.Size(36, 13);
            this.label_Parity.TabIndex = 4;
            this.label_Parity.Text = "Parity:";
            // 
            // label_StopBit
            // 
            this.label_StopBit.AutoSize = true;
            this.label_StopBit.Location = new System.Drawing.Point(9, 172);
            this.label_StopBit.Name = "label_StopBit";
            this.label_StopBit.Size = new System.Drawing.Size(47, 13);
            this.label_StopBit.TabIndex = 3;
            this.label_StopBit.Text = "Stop Bit:";
            // 
            // label_dataLength
            // 
            this.label_dataLength.AutoSize = true;
            this.label_dataLength.Location = new System.Drawing.Point(9, 101);
            this.label_dataLength.Name = "label_dataLength";
            this.label_dataLength.Size = new System.Drawing.Size(69, 13);
            this.label_dataLength.TabIndex = 2;
            this.label_dataLength.Text = "Data Length:";
            // 
            // label_Baud
            // 
            this.label_Baud.AutoSize = true;
            this.label_Baud.Location = new System.Drawing.Point(9, 68);
            this.label_Baud.Name = "label_Baud";
            this.label_Baud.Size = new System.Drawing.Size(61, 13);
            this.label_Baud.TabIndex = 1;
            this.label_Baud.Text = "Baud Rate:";
            // 
            // label_TranMode
            // 
            this.label_TranMode.AutoSize = true;
            this.label_TranMode.Location = new System.Drawing.Point(9, 39);
            this.label_TranMode.Name = "label_TranMode";
            this.label_TranMode.Size = new System.Drawing.Size(58, 13);
            this.label_TranMode.TabIndex = 0;
            this.label_TranMode.Text = "传输模式:";
            // 
            // ModbusPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.group_activation);
            this.Controls.Add(this.groupBox_ABSetting);
            this.Controls.Add(this.groupBox_SerialConfig);
            this.Name = "ModbusPage";
            this.Size = new System.Drawing.Size(500, 330);
            this.group_activation.ResumeLayout(false);
            this.group_activation.PerformLayout();
            this.groupBox_ABSetting.ResumeLayout(false);
            this.groupBox_ABSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_ResTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_PollDelay)).EndInit();
            this.groupBox_SerialConfig.ResumeLayout(false);
            this.groupBox_SerialConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_SerialConfig;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox comboBox_Parity;
        private System.Windows.Forms.ComboBox comboBox_DataLength;
        private System.Windows.Forms.ComboBox comboBox_Baud;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label_Parity;
        private System.Windows.Forms.Label label_StopBit;
        private System.Windows.Forms.Label label_dataLength;
        private System.Windows.Forms.Label label_Baud;
        private System.Windows.Forms.Label label_TranMode;
        private System.Windows.Forms.GroupBox groupBox_ABSetting;
        private System.Windows.Forms.RadioButton radio_AsSlave;
        private System.Windows.Forms.RadioButton radio_AsMaster;
        private System.Windows.Forms.GroupBox group_activation;
        private System.Windows.Forms.TextBox textBox_Activation;
        private System.Windows.Forms.Label label_ResTimeOut;
        private System.Windows.Forms.Label label_PollDelay;
        private System.Windows.Forms.NumericUpDown numeric_ResTimeOut;
        private System.Windows.Forms.NumericUpDown numeric_PollDelay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Lbl_HowtoGetActi;
    }
}
