namespace PrintSetup
{
    partial class frmLCPOption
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDefaultAll = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grbhalfcutset = new System.Windows.Forms.GroupBox();
            this.numLabUsed = new System.Windows.Forms.NumericUpDown();
            this.numRibUsed = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numpagelengthoffset = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numoffsetY = new System.Windows.Forms.NumericUpDown();
            this.numoffsetX = new System.Windows.Forms.NumericUpDown();
            this.numscaleY = new System.Windows.Forms.NumericUpDown();
            this.numscaleX = new System.Windows.Forms.NumericUpDown();
            this.lblhalfcutoffsetY = new System.Windows.Forms.Label();
            this.lblhalfcutoffsetX = new System.Windows.Forms.Label();
            this.lblhalfcutscaleY = new System.Windows.Forms.Label();
            this.lblhalfcutscaleX = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numPrintRepeat = new System.Windows.Forms.NumericUpDown();
            this.lblprintrepeat = new System.Windows.Forms.Label();
            this.chkCut = new System.Windows.Forms.CheckBox();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbOffset = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nudHalfCut = new System.Windows.Forms.NumericUpDown();
            this.gbxFullCut = new System.Windows.Forms.GroupBox();
            this.rdoOff = new System.Windows.Forms.RadioButton();
            this.rdoOn = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btnDefaultOffset = new System.Windows.Forms.Button();
            this.tabPage1.SuspendLayout();
            this.grbhalfcutset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numpagelengthoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numoffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numoffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numscaleY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numscaleX)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintRepeat)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHalfCut)).BeginInit();
            this.gbxFullCut.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(234, 445);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(327, 445);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnDefaultAll
            // 
            this.btnDefaultAll.AccessibleName = "默认";
            this.btnDefaultAll.Location = new System.Drawing.Point(16, 445);
            this.btnDefaultAll.Name = "btnDefaultAll";
            this.btnDefaultAll.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultAll.TabIndex = 6;
            this.btnDefaultAll.Text = "默认";
            this.btnDefaultAll.UseVisualStyleBackColor = true;
            this.btnDefaultAll.Click += new System.EventHandler(this.btnDefaultAll_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleName = "  常规  ";
            this.tabPage1.Controls.Add(this.numLabUsed);
            this.tabPage1.Controls.Add(this.grbhalfcutset);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.numRibUsed);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.gbxFullCut);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(386, 405);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "  常规  ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grbhalfcutset
            // 
            this.grbhalfcutset.Controls.Add(this.numpagelengthoffset);
            this.grbhalfcutset.Controls.Add(this.label2);
            this.grbhalfcutset.Controls.Add(this.numoffsetY);
            this.grbhalfcutset.Controls.Add(this.numoffsetX);
            this.grbhalfcutset.Controls.Add(this.numscaleY);
            this.grbhalfcutset.Controls.Add(this.numscaleX);
            this.grbhalfcutset.Controls.Add(this.lblhalfcutoffsetY);
            this.grbhalfcutset.Controls.Add(this.lblhalfcutoffsetX);
            this.grbhalfcutset.Controls.Add(this.lblhalfcutscaleY);
            this.grbhalfcutset.Controls.Add(this.lblhalfcutscaleX);
            this.grbhalfcutset.Location = new System.Drawing.Point(6, 246);
            this.grbhalfcutset.Name = "grbhalfcutset";
            this.grbhalfcutset.Size = new System.Drawing.Size(374, 153);
            this.grbhalfcutset.TabIndex = 6;
            this.grbhalfcutset.TabStop = false;
            this.grbhalfcutset.Text = "剪切框大小位置调整";
            // 
            // numLabUsed
            // 
            this.numLabUsed.DecimalPlaces = 3;
            this.numLabUsed.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numLabUsed.Location = new System.Drawing.Point(281, 211);
            this.numLabUsed.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numLabUsed.Name = "numLabUsed";
            this.numLabUsed.Size = new System.Drawing.Size(93, 21);
            this.numLabUsed.TabIndex = 13;
            // 
            // numRibUsed
            // 
            this.numRibUsed.DecimalPlaces = 3;
            this.numRibUsed.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numRibUsed.Location = new System.Drawing.Point(95, 210);
            this.numRibUsed.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numRibUsed.Name = "numRibUsed";
            this.numRibUsed.Size = new System.Drawing.Size(95, 21);
            this.numRibUsed.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(202, 214);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "贴纸用量：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 214);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "色带用量：";
            // 
            // numpagelengthoffset
            // 
            this.numpagelengthoffset.DecimalPlaces = 1;
            this.numpagelengthoffset.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numpagelengthoffset.Location = new System.Drawing.Point(291, 31);
            this.numpagelengthoffset.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numpagelengthoffset.Minimum = new decimal(new int[] { 3, 0, 0, -2147483648 });
            this.numpagelengthoffset.Name = "numpagelengthoffset";
            this.numpagelengthoffset.Size = new System.Drawing.Size(64, 21);
            this.numpagelengthoffset.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(220, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "段长误差：";
            // 
            // numoffsetY
            // 
            this.numoffsetY.Location = new System.Drawing.Point(143, 123);
            this.numoffsetY.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.numoffsetY.Minimum = new decimal(new int[] { 900, 0, 0, -2147483648 });
            this.numoffsetY.Name = "numoffsetY";
            this.numoffsetY.Size = new System.Drawing.Size(64, 21);
            this.numoffsetY.TabIndex = 7;
            // 
            // numoffsetX
            // 
            this.numoffsetX.Location = new System.Drawing.Point(143, 91);
            this.numoffsetX.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.numoffsetX.Minimum = new decimal(new int[] { 900, 0, 0, -2147483648 });
            this.numoffsetX.Name = "numoffsetX";
            this.numoffsetX.Size = new System.Drawing.Size(64, 21);
            this.numoffsetX.TabIndex = 6;
            // 
            // numscaleY
            // 
            this.numscaleY.DecimalPlaces = 4;
            this.numscaleY.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.numscaleY.Location = new System.Drawing.Point(143, 62);
            this.numscaleY.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numscaleY.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numscaleY.Name = "numscaleY";
            this.numscaleY.Size = new System.Drawing.Size(64, 21);
            this.numscaleY.TabIndex = 5;
            this.numscaleY.Value = new decimal(new int[] { 9, 0, 0, 65536 });
            // 
            // numscaleX
            // 
            this.numscaleX.DecimalPlaces = 4;
            this.numscaleX.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.numscaleX.Location = new System.Drawing.Point(143, 31);
            this.numscaleX.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numscaleX.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numscaleX.Name = "numscaleX";
            this.numscaleX.Size = new System.Drawing.Size(64, 21);
            this.numscaleX.TabIndex = 4;
            this.numscaleX.Value = new decimal(new int[] { 9, 0, 0, 65536 });
            // 
            // lblhalfcutoffsetY
            // 
            this.lblhalfcutoffsetY.AutoSize = true;
            this.lblhalfcutoffsetY.Location = new System.Drawing.Point(43, 125);
            this.lblhalfcutoffsetY.Name = "lblhalfcutoffsetY";
            this.lblhalfcutoffsetY.Size = new System.Drawing.Size(89, 12);
            this.lblhalfcutoffsetY.TabIndex = 3;
            this.lblhalfcutoffsetY.Text = "左右方向移动：";
            // 
            // lblhalfcutoffsetX
            // 
            this.lblhalfcutoffsetX.AutoSize = true;
            this.lblhalfcutoffsetX.Location = new System.Drawing.Point(43, 93);
            this.lblhalfcutoffsetX.Name = "lblhalfcutoffsetX";
            this.lblhalfcutoffsetX.Size = new System.Drawing.Size(89, 12);
            this.lblhalfcutoffsetX.TabIndex = 2;
            this.lblhalfcutoffsetX.Text = "上下位置移动：";
            // 
            // lblhalfcutscaleY
            // 
            this.lblhalfcutscaleY.AutoSize = true;
            this.lblhalfcutscaleY.Location = new System.Drawing.Point(19, 65);
            this.lblhalfcutscaleY.Name = "lblhalfcutscaleY";
            this.lblhalfcutscaleY.Size = new System.Drawing.Size(113, 12);
            this.lblhalfcutscaleY.TabIndex = 1;
            this.lblhalfcutscaleY.Text = "左右方向缩放倍数：";
            // 
            // lblhalfcutscaleX
            // 
            this.lblhalfcutscaleX.AutoSize = true;
            this.lblhalfcutscaleX.Location = new System.Drawing.Point(18, 33);
            this.lblhalfcutscaleX.Name = "lblhalfcutscaleX";
            this.lblhalfcutscaleX.Size = new System.Drawing.Size(113, 12);
            this.lblhalfcutscaleX.TabIndex = 0;
            this.lblhalfcutscaleX.Text = "上下方向缩放倍数：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.cmbMethod);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(184, 144);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "输出方法";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleName = "输出选项";
            this.groupBox2.Controls.Add(this.numPrintRepeat);
            this.groupBox2.Controls.Add(this.lblprintrepeat);
            this.groupBox2.Controls.Add(this.chkCut);
            this.groupBox2.Location = new System.Drawing.Point(6, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(172, 88);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "输出选项";
            // 
            // numPrintRepeat
            // 
            this.numPrintRepeat.Location = new System.Drawing.Point(93, 60);
            this.numPrintRepeat.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numPrintRepeat.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrintRepeat.Name = "numPrintRepeat";
            this.numPrintRepeat.Size = new System.Drawing.Size(64, 21);
            this.numPrintRepeat.TabIndex = 11;
            this.numPrintRepeat.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblprintrepeat
            // 
            this.lblprintrepeat.AccessibleName = "重复打印";
            this.lblprintrepeat.AutoSize = true;
            this.lblprintrepeat.Location = new System.Drawing.Point(24, 62);
            this.lblprintrepeat.Name = "lblprintrepeat";
            this.lblprintrepeat.Size = new System.Drawing.Size(65, 12);
            this.lblprintrepeat.TabIndex = 10;
            this.lblprintrepeat.Text = "重复打印：";
            // 
            // chkCut
            // 
            this.chkCut.AccessibleName = "裁切打印区域(&C)";
            this.chkCut.AutoSize = true;
            this.chkCut.Location = new System.Drawing.Point(6, 20);
            this.chkCut.Name = "chkCut";
            this.chkCut.Size = new System.Drawing.Size(114, 16);
            this.chkCut.TabIndex = 0;
            this.chkCut.Text = "裁切打印区域(&C)";
            this.chkCut.UseVisualStyleBackColor = true;
            // 
            // cmbMethod
            // 
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Items.AddRange(new object[] {
            "打印+剪切框(标签)",
            "只打印",
            "只剪切框"});
            this.cmbMethod.Location = new System.Drawing.Point(32, 20);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(121, 20);
            this.cmbMethod.TabIndex = 0;
            this.cmbMethod.SelectedIndexChanged += new System.EventHandler(this.cmbMethod_SelectedIndexChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleName = "切刀补偿";
            this.groupBox3.Controls.Add(this.btnDefaultOffset);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cmbOffset);
            this.groupBox3.Location = new System.Drawing.Point(196, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(184, 144);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "切刀补偿";
            // 
            // label1
            // 
            this.label1.AccessibleName = "注：设置刀尖到半切刀轴线的距离";
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label1.Location = new System.Drawing.Point(6, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(172, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "注：设置刀尖到半切刀轴线的距离";
            // 
            // cmbOffset
            // 
            this.cmbOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffset.FormattingEnabled = true;
            this.cmbOffset.Items.AddRange(new object[] {
            "0.700",
            "0.650",
            "0.600",
            "0.575",
            "0.550",
            "0.525",
            "0.500",
            "0.475",
            "0.450",
            "0.425",
            "0.400",
            "0.375",
            "0.350",
            "0.325",
            "0.300",
            "0.275",
            "0.250",
            "0.225",
            "0.200",
            "0.175",
            "0.150",
            "0.125",
            "0.100"});
            this.cmbOffset.Location = new System.Drawing.Point(32, 20);
            this.cmbOffset.Name = "cmbOffset";
            this.cmbOffset.Size = new System.Drawing.Size(121, 20);
            this.cmbOffset.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleName = "半切深度";
            this.groupBox5.Controls.Add(this.nudHalfCut);
            this.groupBox5.Location = new System.Drawing.Point(196, 156);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(184, 48);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "半切深度";
            // 
            // nudHalfCut
            // 
            this.nudHalfCut.Location = new System.Drawing.Point(32, 20);
            this.nudHalfCut.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudHalfCut.Minimum = new decimal(new int[] { 20, 0, 0, -2147483648 });
            this.nudHalfCut.Name = "nudHalfCut";
            this.nudHalfCut.Size = new System.Drawing.Size(121, 21);
            this.nudHalfCut.TabIndex = 0;
            // 
            // gbxFullCut
            // 
            this.gbxFullCut.AccessibleName = "逐页全切";
            this.gbxFullCut.Controls.Add(this.rdoOff);
            this.gbxFullCut.Controls.Add(this.rdoOn);
            this.gbxFullCut.Location = new System.Drawing.Point(6, 156);
            this.gbxFullCut.Name = "gbxFullCut";
            this.gbxFullCut.Size = new System.Drawing.Size(184, 48);
            this.gbxFullCut.TabIndex = 4;
            this.gbxFullCut.TabStop = false;
            this.gbxFullCut.Text = "逐页全切";
            // 
            // rdoOff
            // 
            this.rdoOff.AccessibleName = "关(&F)";
            this.rdoOff.AutoSize = true;
            this.rdoOff.Location = new System.Drawing.Point(110, 20);
            this.rdoOff.Name = "rdoOff";
            this.rdoOff.Size = new System.Drawing.Size(53, 16);
            this.rdoOff.TabIndex = 1;
            this.rdoOff.TabStop = true;
            this.rdoOff.Text = "关(&F)";
            this.rdoOff.UseVisualStyleBackColor = true;
            // 
            // rdoOn
            // 
            this.rdoOn.AccessibleName = "开(&N)";
            this.rdoOn.AutoSize = true;
            this.rdoOn.Checked = true;
            this.rdoOn.Location = new System.Drawing.Point(21, 20);
            this.rdoOn.Name = "rdoOn";
            this.rdoOn.Size = new System.Drawing.Size(53, 16);
            this.rdoOn.TabIndex = 0;
            this.rdoOn.TabStop = true;
            this.rdoOn.Text = "开(&N)";
            this.rdoOn.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(394, 431);
            this.tabControl1.TabIndex = 8;
            // 
            // btnDefaultOffset
            // 
            this.btnDefaultOffset.AccessibleName = "默认";
            this.btnDefaultOffset.Location = new System.Drawing.Point(114, 115);
            this.btnDefaultOffset.Name = "btnDefaultOffset";
            this.btnDefaultOffset.Size = new System.Drawing.Size(64, 23);
            this.btnDefaultOffset.TabIndex = 2;
            this.btnDefaultOffset.Text = "默认";
            this.btnDefaultOffset.UseVisualStyleBackColor = true;
            this.btnDefaultOffset.Click += new System.EventHandler(this.btnDefaultOffset_Click);
            // 
            // frmLCPOption
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "雕刻设置";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 480);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnDefaultAll);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLCPOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "雕刻设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOption_FormClosing);
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grbhalfcutset.ResumeLayout(false);
            this.grbhalfcutset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLabUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numpagelengthoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numoffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numoffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numscaleY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numscaleX)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintRepeat)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudHalfCut)).EndInit();
            this.gbxFullCut.ResumeLayout(false);
            this.gbxFullCut.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDefaultAll;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox grbhalfcutset;
        private System.Windows.Forms.NumericUpDown numLabUsed;
        private System.Windows.Forms.NumericUpDown numRibUsed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numpagelengthoffset;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numoffsetY;
        private System.Windows.Forms.NumericUpDown numoffsetX;
        private System.Windows.Forms.NumericUpDown numscaleY;
        private System.Windows.Forms.NumericUpDown numscaleX;
        private System.Windows.Forms.Label lblhalfcutoffsetY;
        private System.Windows.Forms.Label lblhalfcutoffsetX;
        private System.Windows.Forms.Label lblhalfcutscaleY;
        private System.Windows.Forms.Label lblhalfcutscaleX;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numPrintRepeat;
        private System.Windows.Forms.Label lblprintrepeat;
        private System.Windows.Forms.CheckBox chkCut;
        private System.Windows.Forms.ComboBox cmbMethod;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbOffset;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown nudHalfCut;
        private System.Windows.Forms.GroupBox gbxFullCut;
        private System.Windows.Forms.RadioButton rdoOff;
        private System.Windows.Forms.RadioButton rdoOn;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button btnDefaultOffset;
    }
}
