namespace Vellevia.UsbDev
{
    partial class frmKPDeviceSet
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
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numDaYinTou_Step = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numTieZhil_PwM = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numTieZhi2_PwM = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numY_TaoSePrt_YinWei = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.numX_TaoSePrt_YinWei = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.numMaxNodu = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.numPrintMaxHeat = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numPrintMinHeat = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.numLastMarginOffset = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.numPrintYOffset = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numPrintXOffset = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.grbDPI = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.numPrintLengthReal = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrintLength = new System.Windows.Forms.Button();
            this.numPrintLength = new System.Windows.Forms.NumericUpDown();
            this.lblLength = new System.Windows.Forms.Label();
            this.btnWrite = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.numRectLength = new System.Windows.Forms.NumericUpDown();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnGetLocalNet = new System.Windows.Forms.Button();
            this.numNetWorkPort = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.txtSubNetMask_IP_Dw = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtNetGateWay_IP_Dw = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtLocalIP_IP_Dw = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.grbmatUsed = new System.Windows.Forms.GroupBox();
            this.lblUploadProgress = new System.Windows.Forms.Label();
            this.progressbarUpload = new System.Windows.Forms.ProgressBar();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblTotalCnt = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.chkSummary = new System.Windows.Forms.CheckBox();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtStart = new System.Windows.Forms.DateTimePicker();
            this.btnMatUsed = new System.Windows.Forms.Button();
            this.dgvMatUsed = new System.Windows.Forms.DataGridView();
            this.UseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MatType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MatLen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnMatUsedChip = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.numlabelUsedChip = new System.Windows.Forms.NumericUpDown();
            this.label30 = new System.Windows.Forms.Label();
            this.numRibbonUsedChip = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.btnFactoryWrite = new System.Windows.Forms.Button();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDaYinTou_Step)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTieZhil_PwM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTieZhi2_PwM)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numY_TaoSePrt_YinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX_TaoSePrt_YinWei)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxNodu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintMaxHeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintMinHeat)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLastMarginOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintYOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintXOffset)).BeginInit();
            this.grbDPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintLengthReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRectLength)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNetWorkPort)).BeginInit();
            this.grbmatUsed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMatUsed)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numlabelUsedChip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbonUsedChip)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleName = "打印";
            this.groupBox4.Controls.Add(this.numDaYinTou_Step);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.groupBox8);
            this.groupBox4.Controls.Add(this.groupBox7);
            this.groupBox4.Controls.Add(this.grbDPI);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(497, 456);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "1.打印";
            // 
            // numDaYinTou_Step
            // 
            this.numDaYinTou_Step.Location = new System.Drawing.Point(119, 422);
            this.numDaYinTou_Step.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numDaYinTou_Step.Name = "numDaYinTou_Step";
            this.numDaYinTou_Step.Size = new System.Drawing.Size(60, 21);
            this.numDaYinTou_Step.TabIndex = 36;
            // 
            // label1
            // 
            this.label1.AccessibleName = "打印头下压步数：";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 424);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 35;
            this.label1.Text = "打印头下压步数：";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.numTieZhil_PwM);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.numTieZhi2_PwM);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Location = new System.Drawing.Point(6, 361);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(485, 50);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "贴纸光电调整";
            // 
            // numTieZhil_PwM
            // 
            this.numTieZhil_PwM.Location = new System.Drawing.Point(90, 18);
            this.numTieZhil_PwM.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numTieZhil_PwM.Name = "numTieZhil_PwM";
            this.numTieZhil_PwM.Size = new System.Drawing.Size(60, 21);
            this.numTieZhil_PwM.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AccessibleName = "光电1阈值";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 12);
            this.label12.TabIndex = 18;
            this.label12.Text = "光电1阈值：";
            // 
            // numTieZhi2_PwM
            // 
            this.numTieZhi2_PwM.Location = new System.Drawing.Point(266, 18);
            this.numTieZhi2_PwM.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numTieZhi2_PwM.Name = "numTieZhi2_PwM";
            this.numTieZhi2_PwM.Size = new System.Drawing.Size(60, 21);
            this.numTieZhi2_PwM.TabIndex = 17;
            // 
            // label13
            // 
            this.label13.AccessibleName = "光电2阈值";
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(71, 12);
            this.label13.TabIndex = 15;
            this.label13.Text = "光电2阈值：";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.numY_TaoSePrt_YinWei);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.numX_TaoSePrt_YinWei);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(6, 305);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(485, 50);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "套色印位调整";
            // 
            // label2
            // 
            this.label2.AccessibleName = "dot";
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Location = new System.Drawing.Point(332, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "mm";
            // 
            // label3
            // 
            this.label3.AccessibleName = "dot";
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label3.Location = new System.Drawing.Point(156, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 21;
            this.label3.Text = "mm";
            // 
            // numY_TaoSePrt_YinWei
            // 
            this.numY_TaoSePrt_YinWei.DecimalPlaces = 1;
            this.numY_TaoSePrt_YinWei.Location = new System.Drawing.Point(90, 18);
            this.numY_TaoSePrt_YinWei.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numY_TaoSePrt_YinWei.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numY_TaoSePrt_YinWei.Name = "numY_TaoSePrt_YinWei";
            this.numY_TaoSePrt_YinWei.Size = new System.Drawing.Size(60, 21);
            this.numY_TaoSePrt_YinWei.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AccessibleName = "测量长度";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 18;
            this.label4.Text = "走纸方向：";
            // 
            // numX_TaoSePrt_YinWei
            // 
            this.numX_TaoSePrt_YinWei.DecimalPlaces = 1;
            this.numX_TaoSePrt_YinWei.Location = new System.Drawing.Point(266, 18);
            this.numX_TaoSePrt_YinWei.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numX_TaoSePrt_YinWei.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numX_TaoSePrt_YinWei.Name = "numX_TaoSePrt_YinWei";
            this.numX_TaoSePrt_YinWei.Size = new System.Drawing.Size(60, 21);
            this.numX_TaoSePrt_YinWei.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AccessibleName = "打印头方向";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(186, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(77, 12);
            this.label10.TabIndex = 15;
            this.label10.Text = "打印头方向：";
            // 
            // groupBox8
            // 
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.numMaxNodu);
            this.groupBox8.Controls.Add(this.label37);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.numPrintMaxHeat);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Controls.Add(this.numPrintMinHeat);
            this.groupBox8.Controls.Add(this.label9);
            this.groupBox8.Location = new System.Drawing.Point(6, 216);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(485, 83);
            this.groupBox8.TabIndex = 32;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "发热时长";
            // 
            // numMaxNodu
            // 
            this.numMaxNodu.Location = new System.Drawing.Point(90, 50);
            this.numMaxNodu.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.numMaxNodu.Name = "numMaxNodu";
            this.numMaxNodu.Size = new System.Drawing.Size(60, 21);
            this.numMaxNodu.TabIndex = 25;
            // 
            // label37
            // 
            this.label37.AccessibleName = "高温";
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(20, 53);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 12);
            this.label37.TabIndex = 24;
            this.label37.Text = "最大浓度：";
            // 
            // label21
            // 
            this.label21.AccessibleName = "us";
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label21.Location = new System.Drawing.Point(332, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 23;
            this.label21.Text = "us";
            // 
            // label20
            // 
            this.label20.AccessibleName = "us";
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label20.Location = new System.Drawing.Point(156, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(17, 12);
            this.label20.TabIndex = 22;
            this.label20.Text = "us";
            // 
            // numPrintMaxHeat
            // 
            this.numPrintMaxHeat.Location = new System.Drawing.Point(266, 17);
            this.numPrintMaxHeat.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.numPrintMaxHeat.Name = "numPrintMaxHeat";
            this.numPrintMaxHeat.Size = new System.Drawing.Size(60, 21);
            this.numPrintMaxHeat.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AccessibleName = "低温";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(219, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "低温：";
            // 
            // numPrintMinHeat
            // 
            this.numPrintMinHeat.Location = new System.Drawing.Point(90, 17);
            this.numPrintMinHeat.Maximum = new decimal(new int[] { 60000, 0, 0, 0 });
            this.numPrintMinHeat.Name = "numPrintMinHeat";
            this.numPrintMinHeat.Size = new System.Drawing.Size(60, 21);
            this.numPrintMinHeat.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AccessibleName = "高温";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(43, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "高温：";
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.label34);
            this.groupBox7.Controls.Add(this.numLastMarginOffset);
            this.groupBox7.Controls.Add(this.label35);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.numPrintYOffset);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.numPrintXOffset);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Location = new System.Drawing.Point(6, 101);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(485, 109);
            this.groupBox7.TabIndex = 31;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "印位调整";
            // 
            // label34
            // 
            this.label34.AccessibleName = "dot";
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label34.Location = new System.Drawing.Point(156, 55);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(17, 12);
            this.label34.TabIndex = 37;
            this.label34.Text = "mm";
            // 
            // numLastMarginOffset
            // 
            this.numLastMarginOffset.DecimalPlaces = 1;
            this.numLastMarginOffset.Location = new System.Drawing.Point(90, 53);
            this.numLastMarginOffset.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numLastMarginOffset.Minimum = new decimal(new int[] { 50, 0, 0, -2147483648 });
            this.numLastMarginOffset.Name = "numLastMarginOffset";
            this.numLastMarginOffset.Size = new System.Drawing.Size(60, 21);
            this.numLastMarginOffset.TabIndex = 36;
            // 
            // label35
            // 
            this.label35.AccessibleName = "测量长度";
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(24, 55);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 35;
            this.label35.Text = "后边距：";
            // 
            // label15
            // 
            this.label15.AccessibleName = "dot";
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(6, 87);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(179, 12);
            this.label15.TabIndex = 34;
            this.label15.Text = "合格标准：边框前边距10mm±0.5";
            // 
            // label19
            // 
            this.label19.AccessibleName = "dot";
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label19.Location = new System.Drawing.Point(332, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 22;
            this.label19.Text = "mm";
            // 
            // label16
            // 
            this.label16.AccessibleName = "dot";
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label16.Location = new System.Drawing.Point(156, 20);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 12);
            this.label16.TabIndex = 21;
            this.label16.Text = "mm";
            // 
            // numPrintYOffset
            // 
            this.numPrintYOffset.DecimalPlaces = 1;
            this.numPrintYOffset.Location = new System.Drawing.Point(90, 18);
            this.numPrintYOffset.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPrintYOffset.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numPrintYOffset.Name = "numPrintYOffset";
            this.numPrintYOffset.Size = new System.Drawing.Size(60, 21);
            this.numPrintYOffset.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AccessibleName = "测量长度";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "走纸方向：";
            // 
            // numPrintXOffset
            // 
            this.numPrintXOffset.DecimalPlaces = 1;
            this.numPrintXOffset.Location = new System.Drawing.Point(266, 18);
            this.numPrintXOffset.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numPrintXOffset.Minimum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numPrintXOffset.Name = "numPrintXOffset";
            this.numPrintXOffset.Size = new System.Drawing.Size(60, 21);
            this.numPrintXOffset.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AccessibleName = "测量长度";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(186, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "打印头方向：";
            // 
            // grbDPI
            // 
            this.grbDPI.BackColor = System.Drawing.Color.Transparent;
            this.grbDPI.Controls.Add(this.label14);
            this.grbDPI.Controls.Add(this.label22);
            this.grbDPI.Controls.Add(this.numPrintLengthReal);
            this.grbDPI.Controls.Add(this.label5);
            this.grbDPI.Controls.Add(this.btnPrintLength);
            this.grbDPI.Controls.Add(this.numPrintLength);
            this.grbDPI.Controls.Add(this.lblLength);
            this.grbDPI.Location = new System.Drawing.Point(6, 20);
            this.grbDPI.Name = "grbDPI";
            this.grbDPI.Size = new System.Drawing.Size(485, 75);
            this.grbDPI.TabIndex = 30;
            this.grbDPI.TabStop = false;
            this.grbDPI.Text = "段长校准";
            // 
            // label14
            // 
            this.label14.AccessibleName = "dot";
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(6, 51);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(227, 12);
            this.label14.TabIndex = 33;
            this.label14.Text = "合格标准：边框测量长度为设置长度±0.5";
            // 
            // label22
            // 
            this.label22.AccessibleName = "dot";
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label22.Location = new System.Drawing.Point(332, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(17, 12);
            this.label22.TabIndex = 32;
            this.label22.Text = "mm";
            // 
            // numPrintLengthReal
            // 
            this.numPrintLengthReal.DecimalPlaces = 1;
            this.numPrintLengthReal.Location = new System.Drawing.Point(266, 20);
            this.numPrintLengthReal.Maximum = new decimal(new int[] { 350, 0, 0, 0 });
            this.numPrintLengthReal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrintLengthReal.Name = "numPrintLengthReal";
            this.numPrintLengthReal.Size = new System.Drawing.Size(60, 21);
            this.numPrintLengthReal.TabIndex = 31;
            this.numPrintLengthReal.Value = new decimal(new int[] { 300, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AccessibleName = "测量长度";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(174, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 12);
            this.label5.TabIndex = 30;
            this.label5.Text = "边框测量长度：";
            // 
            // btnPrintLength
            // 
            this.btnPrintLength.AccessibleName = "计算";
            this.btnPrintLength.Location = new System.Drawing.Point(404, 18);
            this.btnPrintLength.Name = "btnPrintLength";
            this.btnPrintLength.Size = new System.Drawing.Size(75, 23);
            this.btnPrintLength.TabIndex = 29;
            this.btnPrintLength.Text = "计算";
            this.btnPrintLength.UseVisualStyleBackColor = true;
            this.btnPrintLength.Click += new System.EventHandler(this.btnPrintLength_Click);
            // 
            // numPrintLength
            // 
            this.numPrintLength.Location = new System.Drawing.Point(90, 20);
            this.numPrintLength.Maximum = new decimal(new int[] { 13000, 0, 0, 0 });
            this.numPrintLength.Minimum = new decimal(new int[] { 7000, 0, 0, 0 });
            this.numPrintLength.Name = "numPrintLength";
            this.numPrintLength.Size = new System.Drawing.Size(60, 21);
            this.numPrintLength.TabIndex = 17;
            this.numPrintLength.Value = new decimal(new int[] { 8000, 0, 0, 0 });
            // 
            // lblLength
            // 
            this.lblLength.AccessibleName = "测量长度";
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(6, 22);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(83, 12);
            this.lblLength.TabIndex = 15;
            this.lblLength.Text = "走纸方向DPI：";
            // 
            // btnWrite
            // 
            this.btnWrite.AccessibleName = "写入";
            this.btnWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWrite.Location = new System.Drawing.Point(434, 584);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 10;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // btnRead
            // 
            this.btnRead.AccessibleName = "读取";
            this.btnRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead.Location = new System.Drawing.Point(352, 583);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 9;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnStart
            // 
            this.btnStart.AccessibleName = "启动";
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStart.Location = new System.Drawing.Point(12, 585);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 25;
            this.btnStart.Text = "启动打印";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // numRectLength
            // 
            this.numRectLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numRectLength.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numRectLength.Location = new System.Drawing.Point(249, 586);
            this.numRectLength.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            this.numRectLength.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numRectLength.Name = "numRectLength";
            this.numRectLength.Size = new System.Drawing.Size(60, 21);
            this.numRectLength.TabIndex = 39;
            this.numRectLength.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label31
            // 
            this.label31.AccessibleName = "设置长度";
            this.label31.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(154, 589);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(89, 12);
            this.label31.TabIndex = 38;
            this.label31.Text = "设置边框长度：";
            // 
            // label32
            // 
            this.label32.AccessibleName = "dot";
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label32.Location = new System.Drawing.Point(315, 591);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 40;
            this.label32.Text = "mm";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnGetLocalNet);
            this.groupBox3.Controls.Add(this.numNetWorkPort);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.txtSubNetMask_IP_Dw);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.txtNetGateWay_IP_Dw);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.txtLocalIP_IP_Dw);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Location = new System.Drawing.Point(12, 474);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(497, 86);
            this.groupBox3.TabIndex = 41;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "2.网口";
            // 
            // btnGetLocalNet
            // 
            this.btnGetLocalNet.AccessibleName = "快捷配置";
            this.btnGetLocalNet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetLocalNet.Location = new System.Drawing.Point(410, 20);
            this.btnGetLocalNet.Name = "btnGetLocalNet";
            this.btnGetLocalNet.Size = new System.Drawing.Size(75, 23);
            this.btnGetLocalNet.TabIndex = 28;
            this.btnGetLocalNet.Text = "快捷配置";
            this.btnGetLocalNet.UseVisualStyleBackColor = true;
            this.btnGetLocalNet.Click += new System.EventHandler(this.btnGetLocalNet_Click);
            // 
            // numNetWorkPort
            // 
            this.numNetWorkPort.Location = new System.Drawing.Point(272, 20);
            this.numNetWorkPort.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numNetWorkPort.Name = "numNetWorkPort";
            this.numNetWorkPort.Size = new System.Drawing.Size(60, 21);
            this.numNetWorkPort.TabIndex = 27;
            this.numNetWorkPort.Value = new decimal(new int[] { 8880, 0, 0, 0 });
            // 
            // label23
            // 
            this.label23.AccessibleName = "端口";
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(225, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 12);
            this.label23.TabIndex = 26;
            this.label23.Text = "端口：";
            // 
            // txtSubNetMask_IP_Dw
            // 
            this.txtSubNetMask_IP_Dw.Location = new System.Drawing.Point(272, 51);
            this.txtSubNetMask_IP_Dw.MaxLength = 16;
            this.txtSubNetMask_IP_Dw.Name = "txtSubNetMask_IP_Dw";
            this.txtSubNetMask_IP_Dw.Size = new System.Drawing.Size(100, 21);
            this.txtSubNetMask_IP_Dw.TabIndex = 25;
            this.txtSubNetMask_IP_Dw.Text = "255.255.255.0";
            // 
            // label18
            // 
            this.label18.AccessibleName = "网关";
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(225, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 24;
            this.label18.Text = "掩码：";
            // 
            // txtNetGateWay_IP_Dw
            // 
            this.txtNetGateWay_IP_Dw.Location = new System.Drawing.Point(60, 51);
            this.txtNetGateWay_IP_Dw.MaxLength = 16;
            this.txtNetGateWay_IP_Dw.Name = "txtNetGateWay_IP_Dw";
            this.txtNetGateWay_IP_Dw.Size = new System.Drawing.Size(100, 21);
            this.txtNetGateWay_IP_Dw.TabIndex = 23;
            this.txtNetGateWay_IP_Dw.Text = "192.168.81.1";
            // 
            // label17
            // 
            this.label17.AccessibleName = "网关";
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 22;
            this.label17.Text = "网关：";
            // 
            // txtLocalIP_IP_Dw
            // 
            this.txtLocalIP_IP_Dw.Location = new System.Drawing.Point(60, 20);
            this.txtLocalIP_IP_Dw.MaxLength = 16;
            this.txtLocalIP_IP_Dw.Name = "txtLocalIP_IP_Dw";
            this.txtLocalIP_IP_Dw.Size = new System.Drawing.Size(100, 21);
            this.txtLocalIP_IP_Dw.TabIndex = 21;
            this.txtLocalIP_IP_Dw.Text = "192.168.81.227";
            // 
            // label11
            // 
            this.label11.AccessibleName = "IP";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(25, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "IP：";
            // 
            // grbmatUsed
            // 
            this.grbmatUsed.Controls.Add(this.lblUploadProgress);
            this.grbmatUsed.Controls.Add(this.progressbarUpload);
            this.grbmatUsed.Controls.Add(this.btnUpload);
            this.grbmatUsed.Controls.Add(this.lblTotalCnt);
            this.grbmatUsed.Controls.Add(this.label27);
            this.grbmatUsed.Controls.Add(this.chkSummary);
            this.grbmatUsed.Controls.Add(this.txtSN);
            this.grbmatUsed.Controls.Add(this.label26);
            this.grbmatUsed.Controls.Add(this.label25);
            this.grbmatUsed.Controls.Add(this.label24);
            this.grbmatUsed.Controls.Add(this.dtEnd);
            this.grbmatUsed.Controls.Add(this.dtStart);
            this.grbmatUsed.Controls.Add(this.btnMatUsed);
            this.grbmatUsed.Controls.Add(this.dgvMatUsed);
            this.grbmatUsed.Location = new System.Drawing.Point(524, 12);
            this.grbmatUsed.Name = "grbmatUsed";
            this.grbmatUsed.Size = new System.Drawing.Size(432, 392);
            this.grbmatUsed.TabIndex = 42;
            this.grbmatUsed.TabStop = false;
            this.grbmatUsed.Text = "耗材使用记录";
            // 
            // lblUploadProgress
            // 
            this.lblUploadProgress.AccessibleName = "";
            this.lblUploadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUploadProgress.AutoSize = true;
            this.lblUploadProgress.Location = new System.Drawing.Point(226, 365);
            this.lblUploadProgress.Name = "lblUploadProgress";
            this.lblUploadProgress.Size = new System.Drawing.Size(0, 12);
            this.lblUploadProgress.TabIndex = 55;
            this.lblUploadProgress.Visible = false;
            // 
            // progressbarUpload
            // 
            this.progressbarUpload.Location = new System.Drawing.Point(103, 361);
            this.progressbarUpload.Name = "progressbarUpload";
            this.progressbarUpload.Size = new System.Drawing.Size(123, 14);
            this.progressbarUpload.TabIndex = 54;
            this.progressbarUpload.Visible = false;
            // 
            // btnUpload
            // 
            this.btnUpload.AccessibleName = "上传";
            this.btnUpload.Location = new System.Drawing.Point(8, 355);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 23);
            this.btnUpload.TabIndex = 53;
            this.btnUpload.Text = "上传云端";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblTotalCnt
            // 
            this.lblTotalCnt.AccessibleName = "";
            this.lblTotalCnt.Location = new System.Drawing.Point(336, 358);
            this.lblTotalCnt.Name = "lblTotalCnt";
            this.lblTotalCnt.Size = new System.Drawing.Size(90, 17);
            this.lblTotalCnt.TabIndex = 52;
            this.lblTotalCnt.Text = "共0条数据";
            this.lblTotalCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.AccessibleName = "dot";
            this.label27.AutoSize = true;
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(187, 65);
            this.label27.Name = "label27";
            this.label27.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label27.Size = new System.Drawing.Size(197, 12);
            this.label27.TabIndex = 51;
            this.label27.Text = "脱机查询使用记录，序列号为必填项";
            // 
            // chkSummary
            // 
            this.chkSummary.AutoSize = true;
            this.chkSummary.Location = new System.Drawing.Point(351, 87);
            this.chkSummary.Name = "chkSummary";
            this.chkSummary.Size = new System.Drawing.Size(72, 16);
            this.chkSummary.TabIndex = 50;
            this.chkSummary.Text = "汇总显示";
            this.chkSummary.UseVisualStyleBackColor = true;
            this.chkSummary.CheckedChanged += new System.EventHandler(this.chkSummary_CheckedChanged);
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(71, 62);
            this.txtSN.MaxLength = 20;
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(112, 21);
            this.txtSN.TabIndex = 49;
            // 
            // label26
            // 
            this.label26.AccessibleName = "网关";
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(18, 65);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 12);
            this.label26.TabIndex = 48;
            this.label26.Text = "序列号:";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(188, 38);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 12);
            this.label25.TabIndex = 47;
            this.label25.Text = "至";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 12);
            this.label24.TabIndex = 46;
            this.label24.Text = "使用日期:";
            // 
            // dtEnd
            // 
            this.dtEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtEnd.Location = new System.Drawing.Point(208, 34);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(108, 21);
            this.dtEnd.TabIndex = 45;
            // 
            // dtStart
            // 
            this.dtStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtStart.Location = new System.Drawing.Point(71, 34);
            this.dtStart.Name = "dtStart";
            this.dtStart.Size = new System.Drawing.Size(112, 21);
            this.dtStart.TabIndex = 44;
            // 
            // btnMatUsed
            // 
            this.btnMatUsed.AccessibleName = "查询";
            this.btnMatUsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMatUsed.Location = new System.Drawing.Point(338, 31);
            this.btnMatUsed.Name = "btnMatUsed";
            this.btnMatUsed.Size = new System.Drawing.Size(75, 23);
            this.btnMatUsed.TabIndex = 43;
            this.btnMatUsed.Text = "查询";
            this.btnMatUsed.UseVisualStyleBackColor = true;
            this.btnMatUsed.Click += new System.EventHandler(this.btnMatUsed_Click);
            // 
            // dgvMatUsed
            // 
            this.dgvMatUsed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMatUsed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UseDate,
            this.MatName,
            this.MatType,
            this.MatLen});
            this.dgvMatUsed.Location = new System.Drawing.Point(6, 109);
            this.dgvMatUsed.Name = "dgvMatUsed";
            this.dgvMatUsed.ReadOnly = true;
            this.dgvMatUsed.RowHeadersVisible = false;
            this.dgvMatUsed.RowTemplate.Height = 23;
            this.dgvMatUsed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMatUsed.Size = new System.Drawing.Size(420, 233);
            this.dgvMatUsed.TabIndex = 0;
            // 
            // UseDate
            // 
            this.UseDate.DataPropertyName = "UseDate";
            this.UseDate.HeaderText = "使用日期";
            this.UseDate.Name = "UseDate";
            this.UseDate.ReadOnly = true;
            this.UseDate.Width = 80;
            // 
            // MatName
            // 
            this.MatName.DataPropertyName = "MatName";
            this.MatName.HeaderText = "耗材名称";
            this.MatName.Name = "MatName";
            this.MatName.ReadOnly = true;
            // 
            // MatType
            // 
            this.MatType.DataPropertyName = "MatType";
            this.MatType.HeaderText = "耗材类型";
            this.MatType.Name = "MatType";
            this.MatType.ReadOnly = true;
            this.MatType.Width = 80;
            // 
            // MatLen
            // 
            this.MatLen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MatLen.DataPropertyName = "MatLen";
            this.MatLen.HeaderText = "耗材用量(cm)";
            this.MatLen.Name = "MatLen";
            this.MatLen.ReadOnly = true;
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this.btnMatUsedChip);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.numlabelUsedChip);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.numRibbonUsedChip);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Location = new System.Drawing.Point(524, 410);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(261, 134);
            this.groupBox5.TabIndex = 43;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "耗材已用量";
            // 
            // btnMatUsedChip
            // 
            this.btnMatUsedChip.AccessibleName = "读取";
            this.btnMatUsedChip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMatUsedChip.Location = new System.Drawing.Point(177, 17);
            this.btnMatUsedChip.Name = "btnMatUsedChip";
            this.btnMatUsedChip.Size = new System.Drawing.Size(75, 23);
            this.btnMatUsedChip.TabIndex = 23;
            this.btnMatUsedChip.Text = "读取";
            this.btnMatUsedChip.UseVisualStyleBackColor = true;
            this.btnMatUsedChip.Click += new System.EventHandler(this.btnMatUsedChip_Click);
            // 
            // label28
            // 
            this.label28.AccessibleName = "dot";
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label28.Location = new System.Drawing.Point(156, 56);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(11, 12);
            this.label28.TabIndex = 22;
            this.label28.Text = "m";
            // 
            // label29
            // 
            this.label29.AccessibleName = "dot";
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label29.Location = new System.Drawing.Point(156, 22);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(11, 12);
            this.label29.TabIndex = 21;
            this.label29.Text = "m";
            // 
            // numlabelUsedChip
            // 
            this.numlabelUsedChip.DecimalPlaces = 2;
            this.numlabelUsedChip.Enabled = false;
            this.numlabelUsedChip.Location = new System.Drawing.Point(71, 20);
            this.numlabelUsedChip.Name = "numlabelUsedChip";
            this.numlabelUsedChip.Size = new System.Drawing.Size(79, 21);
            this.numlabelUsedChip.TabIndex = 19;
            // 
            // label30
            // 
            this.label30.AccessibleName = "测量长度";
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(24, 22);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(41, 12);
            this.label30.TabIndex = 18;
            this.label30.Text = "贴纸：";
            // 
            // numRibbonUsedChip
            // 
            this.numRibbonUsedChip.DecimalPlaces = 2;
            this.numRibbonUsedChip.Enabled = false;
            this.numRibbonUsedChip.Location = new System.Drawing.Point(71, 53);
            this.numRibbonUsedChip.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numRibbonUsedChip.Name = "numRibbonUsedChip";
            this.numRibbonUsedChip.Size = new System.Drawing.Size(79, 21);
            this.numRibbonUsedChip.TabIndex = 17;
            // 
            // label33
            // 
            this.label33.AccessibleName = "打印头方向";
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(24, 56);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 15;
            this.label33.Text = "色带：";
            // 
            // btnFactoryWrite
            // 
            this.btnFactoryWrite.AccessibleName = "写入";
            this.btnFactoryWrite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFactoryWrite.Location = new System.Drawing.Point(797, 565);
            this.btnFactoryWrite.Name = "btnFactoryWrite";
            this.btnFactoryWrite.Size = new System.Drawing.Size(162, 47);
            this.btnFactoryWrite.TabIndex = 44;
            this.btnFactoryWrite.Text = "工厂调机写入（后期会针对用户隐藏，只针对工厂显示）";
            this.btnFactoryWrite.UseVisualStyleBackColor = true;
            this.btnFactoryWrite.Click += new System.EventHandler(this.btnFactoryWrite_Click);
            // 
            // frmKPDeviceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 622);
            this.Controls.Add(this.btnFactoryWrite);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.grbmatUsed);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.numRectLength);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKPDeviceSet";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印机设置";
            this.Load += new System.EventHandler(this.frmLCPDeviceSet_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDaYinTou_Step)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTieZhil_PwM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTieZhi2_PwM)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numY_TaoSePrt_YinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX_TaoSePrt_YinWei)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxNodu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintMaxHeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintMinHeat)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLastMarginOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintYOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintXOffset)).EndInit();
            this.grbDPI.ResumeLayout(false);
            this.grbDPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintLengthReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrintLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRectLength)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNetWorkPort)).EndInit();
            this.grbmatUsed.ResumeLayout(false);
            this.grbmatUsed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMatUsed)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numlabelUsedChip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbonUsedChip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numPrintMaxHeat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numPrintMinHeat;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numPrintYOffset;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numPrintXOffset;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grbDPI;
        private System.Windows.Forms.NumericUpDown numPrintLength;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown numPrintLengthReal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnPrintLength;
        private System.Windows.Forms.NumericUpDown numRectLength;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numY_TaoSePrt_YinWei;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numX_TaoSePrt_YinWei;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown numTieZhil_PwM;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numTieZhi2_PwM;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numDaYinTou_Step;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtLocalIP_IP_Dw;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtNetGateWay_IP_Dw;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSubNetMask_IP_Dw;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numNetWorkPort;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox grbmatUsed;
        private System.Windows.Forms.Button btnMatUsed;
        private System.Windows.Forms.DataGridView dgvMatUsed;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn UseDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatType;
        private System.Windows.Forms.DataGridViewTextBoxColumn MatLen;
        private System.Windows.Forms.CheckBox chkSummary;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblTotalCnt;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.ProgressBar progressbarUpload;
        private System.Windows.Forms.Label lblUploadProgress;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnMatUsedChip;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.NumericUpDown numlabelUsedChip;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown numRibbonUsedChip;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnFactoryWrite;
        private System.Windows.Forms.NumericUpDown numMaxNodu;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.NumericUpDown numLastMarginOffset;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btnGetLocalNet;
    }
}
