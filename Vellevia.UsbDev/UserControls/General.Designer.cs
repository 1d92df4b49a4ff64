namespace Vellevia.UsbDev.UserControls
{
    partial class General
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
            this.grbMedium = new System.Windows.Forms.GroupBox();
            this.cmbDetectionMethod = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbMediumType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grbDensity = new System.Windows.Forms.GroupBox();
            this.nudDensity = new System.Windows.Forms.NumericUpDown();
            this.grbDirection = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.rdo180 = new System.Windows.Forms.RadioButton();
            this.rdo90 = new System.Windows.Forms.RadioButton();
            this.rdo0 = new System.Windows.Forms.RadioButton();
            this.grbPrintSpeed = new System.Windows.Forms.GroupBox();
            this.rdoAutoSetPrintSpeed = new System.Windows.Forms.RadioButton();
            this.nudPrintSpeed = new System.Windows.Forms.NumericUpDown();
            this.grbCorrect = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rdoPrintUseheightValueOpt1 = new System.Windows.Forms.RadioButton();
            this.rdoPrintUseheightValueOpt2 = new System.Windows.Forms.RadioButton();
            this.rdoPrintUseheightValueOpt3 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoOpenClosePrintHeadOpt1 = new System.Windows.Forms.RadioButton();
            this.rdoOpenClosePrintHeadOpt2 = new System.Windows.Forms.RadioButton();
            this.rdoOpenClosePrintHeadOpt3 = new System.Windows.Forms.RadioButton();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.grbMedium.SuspendLayout();
            this.grbDensity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDensity)).BeginInit();
            this.grbDirection.SuspendLayout();
            this.grbPrintSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintSpeed)).BeginInit();
            this.grbCorrect.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbMedium
            // 
            this.grbMedium.Controls.Add(this.cmbDetectionMethod);
            this.grbMedium.Controls.Add(this.label2);
            this.grbMedium.Controls.Add(this.cmbMediumType);
            this.grbMedium.Controls.Add(this.label1);
            this.grbMedium.Location = new System.Drawing.Point(285, 150);
            this.grbMedium.Name = "grbMedium";
            this.grbMedium.Size = new System.Drawing.Size(218, 78);
            this.grbMedium.TabIndex = 12;
            this.grbMedium.TabStop = false;
            this.grbMedium.Text = "介质类型与探索方式";
            // 
            // cmbDetectionMethod
            // 
            this.cmbDetectionMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDetectionMethod.FormattingEnabled = true;
            this.cmbDetectionMethod.Items.AddRange(new object[] {
            "上反射",
            "下反射",
            "穿透式"});
            this.cmbDetectionMethod.Location = new System.Drawing.Point(106, 47);
            this.cmbDetectionMethod.Name = "cmbDetectionMethod";
            this.cmbDetectionMethod.Size = new System.Drawing.Size(104, 20);
            this.cmbDetectionMethod.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "探测方式：";
            // 
            // cmbMediumType
            // 
            this.cmbMediumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediumType.FormattingEnabled = true;
            this.cmbMediumType.Items.AddRange(new object[] {
            "非连续纸",
            "连续纸"});
            this.cmbMediumType.Location = new System.Drawing.Point(106, 17);
            this.cmbMediumType.Name = "cmbMediumType";
            this.cmbMediumType.Size = new System.Drawing.Size(104, 20);
            this.cmbMediumType.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "介质类型：";
            // 
            // grbDensity
            // 
            this.grbDensity.Controls.Add(this.nudDensity);
            this.grbDensity.Location = new System.Drawing.Point(17, 18);
            this.grbDensity.Name = "grbDensity";
            this.grbDensity.Size = new System.Drawing.Size(253, 66);
            this.grbDensity.TabIndex = 12;
            this.grbDensity.TabStop = false;
            this.grbDensity.Text = "打印黑度";
            // 
            // nudDensity
            // 
            this.nudDensity.Location = new System.Drawing.Point(34, 27);
            this.nudDensity.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudDensity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDensity.Name = "nudDensity";
            this.nudDensity.Size = new System.Drawing.Size(120, 21);
            this.nudDensity.TabIndex = 4;
            this.nudDensity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // grbDirection
            // 
            this.grbDirection.Controls.Add(this.radioButton1);
            this.grbDirection.Controls.Add(this.rdo180);
            this.grbDirection.Controls.Add(this.rdo90);
            this.grbDirection.Controls.Add(this.rdo0);
            this.grbDirection.Location = new System.Drawing.Point(285, 18);
            this.grbDirection.Name = "grbDirection";
            this.grbDirection.Size = new System.Drawing.Size(218, 66);
            this.grbDirection.TabIndex = 13;
            this.grbDirection.TabStop = false;
            this.grbDirection.Text = "打印方向";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(160, 32);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(53, 16);
            this.radioButton1.TabIndex = 4;
            this.radioButton1.Text = "270゜";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // rdo180
            // 
            this.rdo180.AutoSize = true;
            this.rdo180.Location = new System.Drawing.Point(106, 32);
            this.rdo180.Name = "rdo180";
            this.rdo180.Size = new System.Drawing.Size(53, 16);
            this.rdo180.TabIndex = 3;
            this.rdo180.Text = "180゜";
            this.rdo180.UseVisualStyleBackColor = true;
            // 
            // rdo90
            // 
            this.rdo90.AutoSize = true;
            this.rdo90.Location = new System.Drawing.Point(53, 32);
            this.rdo90.Name = "rdo90";
            this.rdo90.Size = new System.Drawing.Size(47, 16);
            this.rdo90.TabIndex = 2;
            this.rdo90.Text = "90゜";
            this.rdo90.UseVisualStyleBackColor = true;
            // 
            // rdo0
            // 
            this.rdo0.AutoSize = true;
            this.rdo0.Checked = true;
            this.rdo0.Location = new System.Drawing.Point(6, 32);
            this.rdo0.Name = "rdo0";
            this.rdo0.Size = new System.Drawing.Size(41, 16);
            this.rdo0.TabIndex = 1;
            this.rdo0.TabStop = true;
            this.rdo0.Text = "0゜";
            this.rdo0.UseVisualStyleBackColor = true;
            // 
            // grbPrintSpeed
            // 
            this.grbPrintSpeed.Controls.Add(this.rdoAutoSetPrintSpeed);
            this.grbPrintSpeed.Controls.Add(this.nudPrintSpeed);
            this.grbPrintSpeed.Location = new System.Drawing.Point(285, 91);
            this.grbPrintSpeed.Name = "grbPrintSpeed";
            this.grbPrintSpeed.Size = new System.Drawing.Size(218, 53);
            this.grbPrintSpeed.TabIndex = 14;
            this.grbPrintSpeed.TabStop = false;
            this.grbPrintSpeed.Text = "打印速度";
            // 
            // rdoAutoSetPrintSpeed
            // 
            this.rdoAutoSetPrintSpeed.AutoSize = true;
            this.rdoAutoSetPrintSpeed.Location = new System.Drawing.Point(93, 25);
            this.rdoAutoSetPrintSpeed.Name = "rdoAutoSetPrintSpeed";
            this.rdoAutoSetPrintSpeed.Size = new System.Drawing.Size(119, 16);
            this.rdoAutoSetPrintSpeed.TabIndex = 7;
            this.rdoAutoSetPrintSpeed.TabStop = true;
            this.rdoAutoSetPrintSpeed.Text = "自动调节打印速度";
            this.rdoAutoSetPrintSpeed.UseVisualStyleBackColor = true;
            // 
            // nudPrintSpeed
            // 
            this.nudPrintSpeed.Location = new System.Drawing.Point(6, 23);
            this.nudPrintSpeed.Maximum = new decimal(new int[] {
            18,
            0,
            0,
            0});
            this.nudPrintSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrintSpeed.Name = "nudPrintSpeed";
            this.nudPrintSpeed.Size = new System.Drawing.Size(63, 21);
            this.nudPrintSpeed.TabIndex = 5;
            this.nudPrintSpeed.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // grbCorrect
            // 
            this.grbCorrect.Controls.Add(this.label4);
            this.grbCorrect.Controls.Add(this.groupBox2);
            this.grbCorrect.Controls.Add(this.label3);
            this.grbCorrect.Controls.Add(this.groupBox1);
            this.grbCorrect.Location = new System.Drawing.Point(13, 90);
            this.grbCorrect.Name = "grbCorrect";
            this.grbCorrect.Size = new System.Drawing.Size(257, 279);
            this.grbCorrect.TabIndex = 16;
            this.grbCorrect.TabStop = false;
            this.grbCorrect.Text = "校准与定位";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(30, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "打印所采用的标签高度值";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rdoPrintUseheightValueOpt1);
            this.groupBox2.Controls.Add(this.rdoPrintUseheightValueOpt2);
            this.groupBox2.Controls.Add(this.rdoPrintUseheightValueOpt3);
            this.groupBox2.Location = new System.Drawing.Point(32, 168);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            // 
            // rdoPrintUseheightValueOpt1
            // 
            this.rdoPrintUseheightValueOpt1.AutoSize = true;
            this.rdoPrintUseheightValueOpt1.Location = new System.Drawing.Point(6, 20);
            this.rdoPrintUseheightValueOpt1.Name = "rdoPrintUseheightValueOpt1";
            this.rdoPrintUseheightValueOpt1.Size = new System.Drawing.Size(155, 16);
            this.rdoPrintUseheightValueOpt1.TabIndex = 11;
            this.rdoPrintUseheightValueOpt1.TabStop = true;
            this.rdoPrintUseheightValueOpt1.Text = "纸张探测器校准获得的值";
            this.rdoPrintUseheightValueOpt1.UseVisualStyleBackColor = true;
            // 
            // rdoPrintUseheightValueOpt2
            // 
            this.rdoPrintUseheightValueOpt2.AutoSize = true;
            this.rdoPrintUseheightValueOpt2.Location = new System.Drawing.Point(6, 44);
            this.rdoPrintUseheightValueOpt2.Name = "rdoPrintUseheightValueOpt2";
            this.rdoPrintUseheightValueOpt2.Size = new System.Drawing.Size(131, 16);
            this.rdoPrintUseheightValueOpt2.TabIndex = 12;
            this.rdoPrintUseheightValueOpt2.TabStop = true;
            this.rdoPrintUseheightValueOpt2.Text = "打印任务中设置的值";
            this.rdoPrintUseheightValueOpt2.UseVisualStyleBackColor = true;
            // 
            // rdoPrintUseheightValueOpt3
            // 
            this.rdoPrintUseheightValueOpt3.AutoSize = true;
            this.rdoPrintUseheightValueOpt3.Location = new System.Drawing.Point(6, 68);
            this.rdoPrintUseheightValueOpt3.Name = "rdoPrintUseheightValueOpt3";
            this.rdoPrintUseheightValueOpt3.Size = new System.Drawing.Size(143, 16);
            this.rdoPrintUseheightValueOpt3.TabIndex = 13;
            this.rdoPrintUseheightValueOpt3.TabStop = true;
            this.rdoPrintUseheightValueOpt3.Text = "根据打印内容自动计算";
            this.rdoPrintUseheightValueOpt3.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(113, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "开机或关闭打印头时";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdoOpenClosePrintHeadOpt1);
            this.groupBox1.Controls.Add(this.rdoOpenClosePrintHeadOpt2);
            this.groupBox1.Controls.Add(this.rdoOpenClosePrintHeadOpt3);
            this.groupBox1.Location = new System.Drawing.Point(32, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // rdoOpenClosePrintHeadOpt1
            // 
            this.rdoOpenClosePrintHeadOpt1.AutoSize = true;
            this.rdoOpenClosePrintHeadOpt1.Checked = true;
            this.rdoOpenClosePrintHeadOpt1.Location = new System.Drawing.Point(6, 20);
            this.rdoOpenClosePrintHeadOpt1.Name = "rdoOpenClosePrintHeadOpt1";
            this.rdoOpenClosePrintHeadOpt1.Size = new System.Drawing.Size(59, 16);
            this.rdoOpenClosePrintHeadOpt1.TabIndex = 8;
            this.rdoOpenClosePrintHeadOpt1.TabStop = true;
            this.rdoOpenClosePrintHeadOpt1.Text = "无动作";
            this.rdoOpenClosePrintHeadOpt1.UseVisualStyleBackColor = true;
            // 
            // rdoOpenClosePrintHeadOpt2
            // 
            this.rdoOpenClosePrintHeadOpt2.AutoSize = true;
            this.rdoOpenClosePrintHeadOpt2.Location = new System.Drawing.Point(6, 44);
            this.rdoOpenClosePrintHeadOpt2.Name = "rdoOpenClosePrintHeadOpt2";
            this.rdoOpenClosePrintHeadOpt2.Size = new System.Drawing.Size(107, 16);
            this.rdoOpenClosePrintHeadOpt2.TabIndex = 8;
            this.rdoOpenClosePrintHeadOpt2.Text = "校准纸张探测器";
            this.rdoOpenClosePrintHeadOpt2.UseVisualStyleBackColor = true;
            // 
            // rdoOpenClosePrintHeadOpt3
            // 
            this.rdoOpenClosePrintHeadOpt3.AutoSize = true;
            this.rdoOpenClosePrintHeadOpt3.Location = new System.Drawing.Point(6, 68);
            this.rdoOpenClosePrintHeadOpt3.Name = "rdoOpenClosePrintHeadOpt3";
            this.rdoOpenClosePrintHeadOpt3.Size = new System.Drawing.Size(155, 16);
            this.rdoOpenClosePrintHeadOpt3.TabIndex = 9;
            this.rdoOpenClosePrintHeadOpt3.Text = "走纸定位到下一张标签头";
            this.rdoOpenClosePrintHeadOpt3.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(328, 346);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 17;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(428, 346);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 18;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // General
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.grbCorrect);
            this.Controls.Add(this.grbPrintSpeed);
            this.Controls.Add(this.grbDirection);
            this.Controls.Add(this.grbDensity);
            this.Controls.Add(this.grbMedium);
            this.Name = "General";
            this.Size = new System.Drawing.Size(518, 391);
            this.grbMedium.ResumeLayout(false);
            this.grbMedium.PerformLayout();
            this.grbDensity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDensity)).EndInit();
            this.grbDirection.ResumeLayout(false);
            this.grbDirection.PerformLayout();
            this.grbPrintSpeed.ResumeLayout(false);
            this.grbPrintSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintSpeed)).EndInit();
            this.grbCorrect.ResumeLayout(false);
            this.grbCorrect.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbMedium;
        private System.Windows.Forms.GroupBox grbDensity;
        private System.Windows.Forms.GroupBox grbDirection;
        private System.Windows.Forms.GroupBox grbPrintSpeed;
        private System.Windows.Forms.GroupBox grbCorrect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbMediumType;
        private System.Windows.Forms.ComboBox cmbDetectionMethod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudDensity;
        private System.Windows.Forms.RadioButton rdo0;
        private System.Windows.Forms.RadioButton rdo90;
        private System.Windows.Forms.RadioButton rdo180;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.NumericUpDown nudPrintSpeed;
        private System.Windows.Forms.RadioButton rdoAutoSetPrintSpeed;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoOpenClosePrintHeadOpt2;
        private System.Windows.Forms.RadioButton rdoOpenClosePrintHeadOpt1;
        private System.Windows.Forms.RadioButton rdoOpenClosePrintHeadOpt3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton rdoPrintUseheightValueOpt3;
        private System.Windows.Forms.RadioButton rdoPrintUseheightValueOpt1;
        private System.Windows.Forms.RadioButton rdoPrintUseheightValueOpt2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
    }
}
