namespace VelnoTix.DialogForms
{
    public partial class PrintSettingsForm
    {
        /// <summary>
        /// 设计器生成的方法，请勿修改
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grbPrinterSet = new System.Windows.Forms.GroupBox();
            this.chkUsePrinterSet = new System.Windows.Forms.CheckBox();
            this.sliderSpeed = new Vellevia.Forms.NewStyle.UiSlider();
            this.sliderHeat = new Vellevia.Forms.NewStyle.UiSlider();
            this.lblMatSource = new System.Windows.Forms.Label();
            this.cmbMatSource = new System.Windows.Forms.ComboBox();
            this.chkSmartMatHeat = new System.Windows.Forms.CheckBox();
            this.grbdiecutSet = new System.Windows.Forms.GroupBox();
            this.cmbdirect = new System.Windows.Forms.ComboBox();
            this.lbldirect = new System.Windows.Forms.Label();
            this.lbldiecutGap = new System.Windows.Forms.Label();
            this.nuddiecutGap = new System.Windows.Forms.NumericUpDown();
            this.lbldiecutCount = new System.Windows.Forms.Label();
            this.chkdiecutSame = new System.Windows.Forms.CheckBox();
            this.nuddiecutCount = new System.Windows.Forms.NumericUpDown();
            this.grbLineType = new System.Windows.Forms.GroupBox();
            this.lblcuttype = new System.Windows.Forms.Label();
            this.cmbCutType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudRedDeepness = new System.Windows.Forms.NumericUpDown();
            this.labPaperType = new System.Windows.Forms.Label();
            this.cmbPapeTyper = new System.Windows.Forms.ComboBox();
            this.labelVOffset2 = new System.Windows.Forms.Label();
            this.labGap = new System.Windows.Forms.Label();
            this.numGap = new System.Windows.Forms.NumericUpDown();
            this.cmbSpeed = new System.Windows.Forms.ComboBox();
            this.labelVOffset = new System.Windows.Forms.Label();
            this.labelHOffset = new System.Windows.Forms.Label();
            this.lblspeed = new System.Windows.Forms.Label();
            this.lblExcelCopy = new System.Windows.Forms.Label();
            this.cbExcelCopy = new System.Windows.Forms.CheckBox();
            this.nudVOffset = new System.Windows.Forms.NumericUpDown();
            this.labVOffset = new System.Windows.Forms.Label();
            this.nudHOffset = new System.Windows.Forms.NumericUpDown();
            this.pbPrintOrder = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.rbFlipMirror = new System.Windows.Forms.RadioButton();
            this.rbFlipVercital = new System.Windows.Forms.RadioButton();
            this.rbFlipHorizontal = new System.Windows.Forms.RadioButton();
            this.rbFlipNone = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOneByOne = new System.Windows.Forms.CheckBox();
            this.nudDeepness = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nudCopy = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtPrintRange = new System.Windows.Forms.TextBox();
            this.cbkPrintRange = new System.Windows.Forms.CheckBox();
            this.rbRangeCurrent = new System.Windows.Forms.RadioButton();
            this.lblsample = new System.Windows.Forms.Label();
            this.tbRangeCustom = new System.Windows.Forms.TextBox();
            this.rbRangeCustom = new System.Windows.Forms.RadioButton();
            this.rbRangeAll = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDevRibFirst = new System.Windows.Forms.CheckBox();
            this.chkAntiColor = new System.Windows.Forms.CheckBox();
            this.checkGrayHDMode = new System.Windows.Forms.CheckBox();
            this.btnDeviceSet = new System.Windows.Forms.Button();
            this.btnPrtBc = new System.Windows.Forms.Button();
            this.checkGrayscaleMode = new System.Windows.Forms.CheckBox();
            this.radioRIBBONOFF = new System.Windows.Forms.RadioButton();
            this.radioRIBBONNO = new System.Windows.Forms.RadioButton();
            this.labBPType = new System.Windows.Forms.Label();
            this.btnsetcutor = new System.Windows.Forms.Button();
            this.btnProperty = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.lblerror = new System.Windows.Forms.Label();
            this.lblstate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.cbbModels = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grbcutype = new System.Windows.Forms.GroupBox();
            this.cmbfirstcut = new System.Windows.Forms.ComboBox();
            this.lblfirstcut = new System.Windows.Forms.Label();
            this.nudInterval = new System.Windows.Forms.NumericUpDown();
            this.lblInterval = new System.Windows.Forms.Label();
            this.rbCut2 = new System.Windows.Forms.RadioButton();
            this.rbCut1 = new System.Windows.Forms.RadioButton();
            this.nudCutDeepness = new System.Windows.Forms.NumericUpDown();
            this.rbCut0 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblUsbCableHint = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grbPrinterSet.SuspendLayout();
            this.grbdiecutSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutCount)).BeginInit();
            this.grbLineType.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRedDeepness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrintOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeepness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopy)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grbcutype.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCutDeepness)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(748, 543);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleName = "常用";
            this.tabPage1.Controls.Add(this.grbPrinterSet);
            this.tabPage1.Controls.Add(this.grbdiecutSet);
            this.tabPage1.Controls.Add(this.grbLineType);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.grbcutype);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(740, 515);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "常用";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grbPrinterSet
            // 
            this.grbPrinterSet.AccessibleName = "使用打印机设置";
            this.grbPrinterSet.Controls.Add(this.chkUsePrinterSet);
            this.grbPrinterSet.Controls.Add(this.sliderSpeed);
            this.grbPrinterSet.Controls.Add(this.sliderHeat);
            this.grbPrinterSet.Controls.Add(this.lblMatSource);
            this.grbPrinterSet.Controls.Add(this.cmbMatSource);
            this.grbPrinterSet.Controls.Add(this.chkSmartMatHeat);
            this.grbPrinterSet.Location = new System.Drawing.Point(18, 169);
            this.grbPrinterSet.Name = "grbPrinterSet";
            this.grbPrinterSet.Size = new System.Drawing.Size(717, 96);
            this.grbPrinterSet.TabIndex = 31;
            this.grbPrinterSet.TabStop = false;
            this.grbPrinterSet.Visible = false;
            // 
            // chkUsePrinterSet
            // 
            this.chkUsePrinterSet.AccessibleName = "启用打印微调";
            this.chkUsePrinterSet.AutoSize = true;
            this.chkUsePrinterSet.Location = new System.Drawing.Point(16, 16);
            this.chkUsePrinterSet.Name = "chkUsePrinterSet";
            this.chkUsePrinterSet.Size = new System.Drawing.Size(98, 19);
            this.chkUsePrinterSet.TabIndex = 0;
            this.chkUsePrinterSet.Text = "启用打印微调";
            this.chkUsePrinterSet.UseVisualStyleBackColor = true;
            this.chkUsePrinterSet.CheckedChanged += new System.EventHandler(this.chkUsePrinterSet_CheckedChanged);
            // 
            // sliderSpeed
            // 
            this.sliderSpeed.BackColor = System.Drawing.Color.Transparent;
            this.sliderSpeed.ForeColor = System.Drawing.Color.FromArgb(31, 35, 40);
            this.sliderSpeed.LeftText = "0";
            this.sliderSpeed.Location = new System.Drawing.Point(36, 42);
            this.sliderSpeed.Name = "sliderSpeed";
            this.sliderSpeed.RightText = "100";
            this.sliderSpeed.Size = new System.Drawing.Size(330, 46);
            this.sliderSpeed.TabIndex = 1;
            this.sliderSpeed.Title = "打印速度";
            this.sliderSpeed.Unit = "mm/s";
            this.sliderSpeed.ValueChanged += new System.EventHandler(this.sliderSpeed_ValueChanged);
            // 
            // sliderHeat
            // 
            this.sliderHeat.BackColor = System.Drawing.Color.Transparent;
            this.sliderHeat.ForeColor = System.Drawing.Color.FromArgb(31, 35, 40);
            this.sliderHeat.LeftText = "0";
            this.sliderHeat.Location = new System.Drawing.Point(382, 42);
            this.sliderHeat.Name = "sliderHeat";
            this.sliderHeat.RightText = "100";
            this.sliderHeat.Size = new System.Drawing.Size(320, 46);
            this.sliderHeat.TabIndex = 2;
            this.sliderHeat.Title = "发热时长";
            this.sliderHeat.Unit = "μs";
            this.sliderHeat.ValueChanged += new System.EventHandler(this.sliderHeat_ValueChanged);
            // 
            // lblMatSource
            // 
            this.lblMatSource.AccessibleName = "耗材类型";
            this.lblMatSource.AutoSize = true;
            this.lblMatSource.Location = new System.Drawing.Point(382, 17);
            this.lblMatSource.Name = "lblMatSource";
            this.lblMatSource.Size = new System.Drawing.Size(67, KPSpeedMin);
            this.lblMatSource.TabIndex = 3;
            this.lblMatSource.Text = "耗材类型";
            // 
            // cmbMatSource
            // 
            this.cmbMatSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMatSource.FormattingEnabled = true;
            this.cmbMatSource.Location = new System.Drawing.Point(470, 13);
            this.cmbMatSource.Name = "cmbMatSource";
            this.cmbMatSource.Size = new System.Drawing.Size(130, 23);
            this.cmbMatSource.TabIndex = 4;
            this.cmbMatSource.SelectedIndexChanged += new System.EventHandler(this.cmbMatSource_SelectedIndexChanged);
            // 
            // chkSmartMatHeat
            // 
            this.chkSmartMatHeat.AccessibleName = "智能耗材发热";
            this.chkSmartMatHeat.AutoSize = true;
            this.chkSmartMatHeat.Location = new System.Drawing.Point(16, 16);
            this.chkSmartMatHeat.Name = "chkSmartMatHeat";
            this.chkSmartMatHeat.Size = new System.Drawing.Size(98, 19);
            this.chkSmartMatHeat.TabIndex = 5;
            this.chkSmartMatHeat.Text = "智能耗材发热";
            this.chkSmartMatHeat.UseVisualStyleBackColor = true;
            this.chkSmartMatHeat.Visible = false;
            this.chkSmartMatHeat.CheckedChanged += new System.EventHandler(this.chkSmartMatHeat_CheckedChanged);
            // 
            // grbdiecutSet
            // 
            this.grbdiecutSet.AccessibleName = "多排设置";
            this.grbdiecutSet.Controls.Add(this.cmbdirect);
            this.grbdiecutSet.Controls.Add(this.lbldirect);
            this.grbdiecutSet.Controls.Add(this.lbldiecutGap);
            this.grbdiecutSet.Controls.Add(this.nuddiecutGap);
            this.grbdiecutSet.Controls.Add(this.lbldiecutCount);
            this.grbdiecutSet.Controls.Add(this.chkdiecutSame);
            this.grbdiecutSet.Controls.Add(this.nuddiecutCount);
            this.grbdiecutSet.Location = new System.Drawing.Point(17, 363);
            this.grbdiecutSet.Name = "grbdiecutSet";
            this.grbdiecutSet.Size = new System.Drawing.Size(320, 144);
            this.grbdiecutSet.TabIndex = 3;
            this.grbdiecutSet.TabStop = false;
            this.grbdiecutSet.Text = "多排设置";
            // 
            // cmbdirect
            // 
            this.cmbdirect.FormattingEnabled = true;
            this.cmbdirect.Items.AddRange(new object[] {
            "垂直",
            "水平"});
            this.cmbdirect.Location = new System.Drawing.Point(209, 67);
            this.cmbdirect.Name = "cmbdirect";
            this.cmbdirect.Size = new System.Drawing.Size(76, 23);
            this.cmbdirect.TabIndex = 31;
            this.cmbdirect.Visible = false;
            // 
            // lbldirect
            // 
            this.lbldirect.AccessibleName = "方向:";
            this.lbldirect.Location = new System.Drawing.Point(129, 69);
            this.lbldirect.Name = "lbldirect";
            this.lbldirect.Size = new System.Drawing.Size(74, 19);
            this.lbldirect.TabIndex = 30;
            this.lbldirect.Text = "方向:";
            this.lbldirect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbldirect.Visible = false;
            // 
            // lbldiecutGap
            // 
            this.lbldiecutGap.AccessibleName = "间隙:";
            this.lbldiecutGap.Location = new System.Drawing.Point(6, 68);
            this.lbldiecutGap.Name = "lbldiecutGap";
            this.lbldiecutGap.Size = new System.Drawing.Size(KPSpeedMax, 19);
            this.lbldiecutGap.TabIndex = 28;
            this.lbldiecutGap.Text = "间隙:";
            this.lbldiecutGap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nuddiecutGap
            // 
            this.nuddiecutGap.DecimalPlaces = 1;
            this.nuddiecutGap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nuddiecutGap.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nuddiecutGap.Location = new System.Drawing.Point(78, 69);
            this.nuddiecutGap.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuddiecutGap.Name = "nuddiecutGap";
            this.nuddiecutGap.Size = new System.Drawing.Size(45, 23);
            this.nuddiecutGap.TabIndex = 29;
            this.nuddiecutGap.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lbldiecutCount
            // 
            this.lbldiecutCount.AccessibleName = "数量:";
            this.lbldiecutCount.Location = new System.Drawing.Point(0, 34);
            this.lbldiecutCount.Name = "lbldiecutCount";
            this.lbldiecutCount.Size = new System.Drawing.Size(66, 19);
            this.lbldiecutCount.TabIndex = 25;
            this.lbldiecutCount.Text = "数量:";
            this.lbldiecutCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkdiecutSame
            // 
            this.chkdiecutSame.AccessibleName = "每排相同";
            this.chkdiecutSame.AutoSize = true;
            this.chkdiecutSame.Checked = true;
            this.chkdiecutSame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkdiecutSame.Location = new System.Drawing.Point(155, 34);
            this.chkdiecutSame.Name = "chkdiecutSame";
            this.chkdiecutSame.Size = new System.Drawing.Size(74, 19);
            this.chkdiecutSame.TabIndex = 27;
            this.chkdiecutSame.Text = "每排相同";
            this.chkdiecutSame.UseVisualStyleBackColor = true;
            // 
            // nuddiecutCount
            // 
            this.nuddiecutCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nuddiecutCount.Location = new System.Drawing.Point(78, 34);
            this.nuddiecutCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nuddiecutCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuddiecutCount.Name = "nuddiecutCount";
            this.nuddiecutCount.Size = new System.Drawing.Size(45, 23);
            this.nuddiecutCount.TabIndex = 26;
            this.nuddiecutCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuddiecutCount.ValueChanged += new System.EventHandler(this.nuddiecutCount_ValueChanged);
            // 
            // grbLineType
            // 
            this.grbLineType.AccessibleName = "切割方式";
            this.grbLineType.Controls.Add(this.lblcuttype);
            this.grbLineType.Controls.Add(this.cmbCutType);
            this.grbLineType.Location = new System.Drawing.Point(17, 359);
            this.grbLineType.Name = "grbLineType";
            this.grbLineType.Size = new System.Drawing.Size(320, 144);
            this.grbLineType.TabIndex = 7;
            this.grbLineType.TabStop = false;
            this.grbLineType.Text = "切割方式";
            this.grbLineType.Visible = false;
            // 
            // lblcuttype
            // 
            this.lblcuttype.AccessibleName = "切割方式:";
            this.lblcuttype.Location = new System.Drawing.Point(8, 25);
            this.lblcuttype.Name = "lblcuttype";
            this.lblcuttype.Size = new System.Drawing.Size(90, 19);
            this.lblcuttype.TabIndex = 32;
            this.lblcuttype.Text = "切割方式:";
            this.lblcuttype.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCutType
            // 
            this.cmbCutType.FormattingEnabled = true;
            this.cmbCutType.Items.AddRange(new object[] {
            "无",
            "划线",
            "半切",
            "砧板全切",
            "剪刀全切"});
            this.cmbCutType.Location = new System.Drawing.Point(100, 24);
            this.cmbCutType.Name = "cmbCutType";
            this.cmbCutType.Size = new System.Drawing.Size(85, 23);
            this.cmbCutType.TabIndex = 73;
            this.cmbCutType.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudRedDeepness);
            this.groupBox3.Controls.Add(this.labPaperType);
            this.groupBox3.Controls.Add(this.cmbPapeTyper);
            this.groupBox3.Controls.Add(this.labelVOffset2);
            this.groupBox3.Controls.Add(this.labGap);
            this.groupBox3.Controls.Add(this.numGap);
            this.groupBox3.Controls.Add(this.cmbSpeed);
            this.groupBox3.Controls.Add(this.labelVOffset);
            this.groupBox3.Controls.Add(this.labelHOffset);
            this.groupBox3.Controls.Add(this.lblspeed);
            this.groupBox3.Controls.Add(this.lblExcelCopy);
            this.groupBox3.Controls.Add(this.cbExcelCopy);
            this.groupBox3.Controls.Add(this.nudVOffset);
            this.groupBox3.Controls.Add(this.labVOffset);
            this.groupBox3.Controls.Add(this.nudHOffset);
            this.groupBox3.Controls.Add(this.pbPrintOrder);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.rbFlipMirror);
            this.groupBox3.Controls.Add(this.rbFlipVercital);
            this.groupBox3.Controls.Add(this.rbFlipHorizontal);
            this.groupBox3.Controls.Add(this.rbFlipNone);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.cbOneByOne);
            this.groupBox3.Controls.Add(this.nudDeepness);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.nudCopy);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(348, 169);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(387, 334);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // nudRedDeepness
            // 
            this.nudRedDeepness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudRedDeepness.ForeColor = System.Drawing.Color.Red;
            this.nudRedDeepness.Location = new System.Drawing.Point(191, 159);
            this.nudRedDeepness.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nudRedDeepness.Name = "nudRedDeepness";
            this.nudRedDeepness.Size = new System.Drawing.Size(34, 23);
            this.nudRedDeepness.TabIndex = 74;
            this.nudRedDeepness.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudRedDeepness.Visible = false;
            // 
            // labPaperType
            // 
            this.labPaperType.AccessibleName = "纸张类型:";
            this.labPaperType.AutoSize = true;
            this.labPaperType.Location = new System.Drawing.Point(221, 200);
            this.labPaperType.Name = "labPaperType";
            this.labPaperType.Size = new System.Drawing.Size(58, KPSpeedMin);
            this.labPaperType.TabIndex = 69;
            this.labPaperType.Text = "纸张类型:";
            this.labPaperType.Visible = false;
            // 
            // cmbPapeTyper
            // 
            this.cmbPapeTyper.FormattingEnabled = true;
            this.cmbPapeTyper.Items.AddRange(new object[] {
            "间隙",
            "黑标",
            "黑标卡纸/卡贴",
            "连续"});
            this.cmbPapeTyper.Location = new System.Drawing.Point(289, 197);
            this.cmbPapeTyper.Name = "cmbPapeTyper";
            this.cmbPapeTyper.Size = new System.Drawing.Size(85, 23);
            this.cmbPapeTyper.TabIndex = 67;
            this.cmbPapeTyper.Visible = false;
            // 
            // labelVOffset2
            // 
            this.labelVOffset2.AutoSize = true;
            this.labelVOffset2.Location = new System.Drawing.Point(216, 271);
            this.labelVOffset2.Name = "labelVOffset2";
            this.labelVOffset2.Size = new System.Drawing.Size(0, KPSpeedMin);
            this.labelVOffset2.TabIndex = 72;
            this.labelVOffset2.Visible = false;
            // 
            // labGap
            // 
            this.labGap.AccessibleName = "间隙:";
            this.labGap.AutoSize = true;
            this.labGap.Location = new System.Drawing.Point(221, 164);
            this.labGap.Name = "labGap";
            this.labGap.Size = new System.Drawing.Size(34, KPSpeedMin);
            this.labGap.TabIndex = 68;
            this.labGap.Text = "间隙:";
            this.labGap.Visible = false;
            // 
            // numGap
            // 
            this.numGap.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numGap.Location = new System.Drawing.Point(289, 162);
            this.numGap.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numGap.Name = "numGap";
            this.numGap.Size = new System.Drawing.Size(85, 23);
            this.numGap.TabIndex = 28;
            this.numGap.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGap.Visible = false;
            // 
            // cmbSpeed
            // 
            this.cmbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpeed.FormattingEnabled = true;
            this.cmbSpeed.Location = new System.Drawing.Point(118, 261);
            this.cmbSpeed.Name = "cmbSpeed";
            this.cmbSpeed.Size = new System.Drawing.Size(98, 23);
            this.cmbSpeed.TabIndex = 27;
            // 
            // labelVOffset
            // 
            this.labelVOffset.AutoSize = true;
            this.labelVOffset.Location = new System.Drawing.Point(188, 233);
            this.labelVOffset.Name = "labelVOffset";
            this.labelVOffset.Size = new System.Drawing.Size(29, KPSpeedMin);
            this.labelVOffset.TabIndex = 26;
            this.labelVOffset.Text = "mm";
            // 
            // labelHOffset
            // 
            this.labelHOffset.AutoSize = true;
            this.labelHOffset.Location = new System.Drawing.Point(188, 197);
            this.labelHOffset.Name = "labelHOffset";
            this.labelHOffset.Size = new System.Drawing.Size(29, KPSpeedMin);
            this.labelHOffset.TabIndex = 25;
            this.labelHOffset.Text = "mm";
            // 
            // lblspeed
            // 
            this.lblspeed.AccessibleName = "速度:";
            this.lblspeed.AutoSize = true;
            this.lblspeed.Location = new System.Drawing.Point(32, 266);
            this.lblspeed.Name = "lblspeed";
            this.lblspeed.Size = new System.Drawing.Size(34, KPSpeedMin);
            this.lblspeed.TabIndex = 23;
            this.lblspeed.Text = "速度:";
            // 
            // lblExcelCopy
            // 
            this.lblExcelCopy.AccessibleName = "如Excel有设置打印份数默认按照Excel的";
            this.lblExcelCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.6F);
            this.lblExcelCopy.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.lblExcelCopy.Location = new System.Drawing.Point(188, 118);
            this.lblExcelCopy.Name = "lblExcelCopy";
            this.lblExcelCopy.Size = new System.Drawing.Size(170, 33);
            this.lblExcelCopy.TabIndex = 22;
            this.lblExcelCopy.Text = "如Excel有设置打印份数默认按照Excel的";
            // 
            // cbExcelCopy
            // 
            this.cbExcelCopy.AccessibleName = "打印份数按照Excel设置的份数";
            this.cbExcelCopy.AutoSize = true;
            this.cbExcelCopy.Location = new System.Drawing.Point(170, 95);
            this.cbExcelCopy.Name = "cbExcelCopy";
            this.cbExcelCopy.Size = new System.Drawing.Size(188, 19);
            this.cbExcelCopy.TabIndex = 21;
            this.cbExcelCopy.Text = "打印份数按照Excel设置的份数";
            this.cbExcelCopy.UseVisualStyleBackColor = true;
            // 
            // nudVOffset
            // 
            this.nudVOffset.DecimalPlaces = 1;
            this.nudVOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudVOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudVOffset.Location = new System.Drawing.Point(119, 229);
            this.nudVOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudVOffset.Name = "nudVOffset";
            this.nudVOffset.Size = new System.Drawing.Size(69, 23);
            this.nudVOffset.TabIndex = 19;
            // 
            // labVOffset
            // 
            this.labVOffset.AccessibleName = "垂直偏移:";
            this.labVOffset.Location = new System.Drawing.Point(5, 231);
            this.labVOffset.Name = "labVOffset";
            this.labVOffset.Size = new System.Drawing.Size(83, 19);
            this.labVOffset.TabIndex = 18;
            this.labVOffset.Text = "垂直偏移:";
            this.labVOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudHOffset
            // 
            this.nudHOffset.DecimalPlaces = 1;
            this.nudHOffset.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudHOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudHOffset.Location = new System.Drawing.Point(119, 195);
            this.nudHOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudHOffset.Name = "nudHOffset";
            this.nudHOffset.Size = new System.Drawing.Size(69, 23);
            this.nudHOffset.TabIndex = KPSpeedMin;
            // 
            // pbPrintOrder
            // 
            this.pbPrintOrder.Image = global::VelnoTix.Properties.Resources._60x120_123_123;
            this.pbPrintOrder.Location = new System.Drawing.Point(31, 70);
            this.pbPrintOrder.Name = "pbPrintOrder";
            this.pbPrintOrder.Size = new System.Drawing.Size(120, KPSpeedMax);
            this.pbPrintOrder.TabIndex = 11;
            this.pbPrintOrder.TabStop = false;
            // 
            // label8
            // 
            this.label8.AccessibleName = "水平偏移:";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, KPSpeedMin);
            this.label8.TabIndex = 13;
            this.label8.Text = "水平偏移:";
            // 
            // rbFlipMirror
            // 
            this.rbFlipMirror.AccessibleName = "水平垂直";
            this.rbFlipMirror.AutoSize = true;
            this.rbFlipMirror.Location = new System.Drawing.Point(296, 298);
            this.rbFlipMirror.Name = "rbFlipMirror";
            this.rbFlipMirror.Size = new System.Drawing.Size(73, 19);
            this.rbFlipMirror.TabIndex = 10;
            this.rbFlipMirror.TabStop = true;
            this.rbFlipMirror.Text = "水平垂直";
            this.rbFlipMirror.UseVisualStyleBackColor = true;
            // 
            // rbFlipVercital
            // 
            this.rbFlipVercital.AccessibleName = "垂直";
            this.rbFlipVercital.AutoSize = true;
            this.rbFlipVercital.Location = new System.Drawing.Point(219, 298);
            this.rbFlipVercital.Name = "rbFlipVercital";
            this.rbFlipVercital.Size = new System.Drawing.Size(49, 19);
            this.rbFlipVercital.TabIndex = 9;
            this.rbFlipVercital.TabStop = true;
            this.rbFlipVercital.Text = "垂直";
            this.rbFlipVercital.UseVisualStyleBackColor = true;
            // 
            // rbFlipHorizontal
            // 
            this.rbFlipHorizontal.AccessibleName = "水平";
            this.rbFlipHorizontal.AutoSize = true;
            this.rbFlipHorizontal.Location = new System.Drawing.Point(139, 298);
            this.rbFlipHorizontal.Name = "rbFlipHorizontal";
            this.rbFlipHorizontal.Size = new System.Drawing.Size(49, 19);
            this.rbFlipHorizontal.TabIndex = 8;
            this.rbFlipHorizontal.TabStop = true;
            this.rbFlipHorizontal.Text = "水平";
            this.rbFlipHorizontal.UseVisualStyleBackColor = true;
            // 
            // rbFlipNone
            // 
            this.rbFlipNone.AccessibleName = "无";
            this.rbFlipNone.AutoSize = true;
            this.rbFlipNone.Location = new System.Drawing.Point(83, 298);
            this.rbFlipNone.Name = "rbFlipNone";
            this.rbFlipNone.Size = new System.Drawing.Size(37, 19);
            this.rbFlipNone.TabIndex = 7;
            this.rbFlipNone.TabStop = true;
            this.rbFlipNone.Text = "无";
            this.rbFlipNone.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AccessibleName = "翻转:";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 298);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, KPSpeedMin);
            this.label6.TabIndex = 6;
            this.label6.Text = "翻转:";
            // 
            // label5
            // 
            this.label5.AccessibleName = "小于10000";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(286, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, KPSpeedMin);
            this.label5.TabIndex = 5;
            this.label5.Text = "小于10000";
            // 
            // cbOneByOne
            // 
            this.cbOneByOne.AccessibleName = "逐份打印(&Y)";
            this.cbOneByOne.AutoSize = true;
            this.cbOneByOne.Checked = true;
            this.cbOneByOne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbOneByOne.Location = new System.Drawing.Point(170, 70);
            this.cbOneByOne.Name = "cbOneByOne";
            this.cbOneByOne.Size = new System.Drawing.Size(89, 19);
            this.cbOneByOne.TabIndex = 4;
            this.cbOneByOne.Text = "逐份打印(&Y)";
            this.cbOneByOne.UseVisualStyleBackColor = true;
            this.cbOneByOne.CheckedChanged += new System.EventHandler(this.cbOneByOne_CheckedChanged);
            // 
            // nudDeepness
            // 
            this.nudDeepness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudDeepness.Location = new System.Drawing.Point(119, 159);
            this.nudDeepness.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudDeepness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDeepness.Name = "nudDeepness";
            this.nudDeepness.Size = new System.Drawing.Size(69, 23);
            this.nudDeepness.TabIndex = 3;
            this.nudDeepness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AccessibleName = "浓度:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, KPSpeedMin);
            this.label4.TabIndex = 2;
            this.label4.Text = "浓度:";
            // 
            // nudCopy
            // 
            this.nudCopy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudCopy.Location = new System.Drawing.Point(170, 26);
            this.nudCopy.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudCopy.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCopy.Name = "nudCopy";
            this.nudCopy.Size = new System.Drawing.Size(110, 23);
            this.nudCopy.TabIndex = 1;
            this.nudCopy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AccessibleName = "份数(&C):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, KPSpeedMin);
            this.label1.TabIndex = 2;
            this.label1.Text = "份数(&C):";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPrintRange);
            this.groupBox2.Controls.Add(this.cbkPrintRange);
            this.groupBox2.Controls.Add(this.rbRangeCurrent);
            this.groupBox2.Controls.Add(this.lblsample);
            this.groupBox2.Controls.Add(this.tbRangeCustom);
            this.groupBox2.Controls.Add(this.rbRangeCustom);
            this.groupBox2.Controls.Add(this.rbRangeAll);
            this.groupBox2.Location = new System.Drawing.Point(18, 165);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 181);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // txtPrintRange
            // 
            this.txtPrintRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrintRange.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtPrintRange.Location = new System.Drawing.Point(155, 122);
            this.txtPrintRange.Name = "txtPrintRange";
            this.txtPrintRange.ReadOnly = true;
            this.txtPrintRange.Size = new System.Drawing.Size(142, 25);
            this.txtPrintRange.TabIndex = 18;
            // 
            // cbkPrintRange
            // 
            this.cbkPrintRange.AccessibleName = "Excel打印范围";
            this.cbkPrintRange.AutoSize = true;
            this.cbkPrintRange.Location = new System.Drawing.Point(19, 129);
            this.cbkPrintRange.Name = "cbkPrintRange";
            this.cbkPrintRange.Size = new System.Drawing.Size(PrinterSetBandShift, 19);
            this.cbkPrintRange.TabIndex = 17;
            this.cbkPrintRange.Text = "Excel打印范围";
            this.cbkPrintRange.UseVisualStyleBackColor = true;
            this.cbkPrintRange.CheckedChanged += new System.EventHandler(this.cbkPrintRange_CheckedChanged);
            // 
            // rbRangeCurrent
            // 
            this.rbRangeCurrent.AccessibleName = "当前页(&C)";
            this.rbRangeCurrent.AutoSize = true;
            this.rbRangeCurrent.Location = new System.Drawing.Point(19, 54);
            this.rbRangeCurrent.Name = "rbRangeCurrent";
            this.rbRangeCurrent.Size = new System.Drawing.Size(77, 19);
            this.rbRangeCurrent.TabIndex = 14;
            this.rbRangeCurrent.Text = "当前页(&C)";
            this.rbRangeCurrent.UseVisualStyleBackColor = true;
            // 
            // lblsample
            // 
            this.lblsample.AccessibleName = "(范例:1,3,5-12)";
            this.lblsample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblsample.Location = new System.Drawing.Point(133, 156);
            this.lblsample.Name = "lblsample";
            this.lblsample.Size = new System.Drawing.Size(125, KPSpeedMin);
            this.lblsample.TabIndex = 13;
            this.lblsample.Text = "(范例:1,3,5-12)";
            // 
            // tbRangeCustom
            // 
            this.tbRangeCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRangeCustom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tbRangeCustom.Location = new System.Drawing.Point(122, 85);
            this.tbRangeCustom.Name = "tbRangeCustom";
            this.tbRangeCustom.ReadOnly = true;
            this.tbRangeCustom.Size = new System.Drawing.Size(175, 25);
            this.tbRangeCustom.TabIndex = 12;
            // 
            // rbRangeCustom
            // 
            this.rbRangeCustom.AccessibleName = "范围(&R)";
            this.rbRangeCustom.AutoSize = true;
            this.rbRangeCustom.Location = new System.Drawing.Point(19, 90);
            this.rbRangeCustom.Name = "rbRangeCustom";
            this.rbRangeCustom.Size = new System.Drawing.Size(66, 19);
            this.rbRangeCustom.TabIndex = 11;
            this.rbRangeCustom.Text = "范围(&R)";
            this.rbRangeCustom.UseVisualStyleBackColor = true;
            this.rbRangeCustom.CheckedChanged += new System.EventHandler(this.rbRangeCustom_CheckedChanged);
            // 
            // rbRangeAll
            // 
            this.rbRangeAll.AccessibleName = "全部(&A)";
            this.rbRangeAll.AutoSize = true;
            this.rbRangeAll.Checked = true;
            this.rbRangeAll.Location = new System.Drawing.Point(19, 18);
            this.rbRangeAll.Name = "rbRangeAll";
            this.rbRangeAll.Size = new System.Drawing.Size(64, 19);
            this.rbRangeAll.TabIndex = 10;
            this.rbRangeAll.TabStop = true;
            this.rbRangeAll.Text = "全部(&A)";
            this.rbRangeAll.UseVisualStyleBackColor = true;
            this.rbRangeAll.CheckedChanged += new System.EventHandler(this.rbRangeAll_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkDevRibFirst);
            this.groupBox1.Controls.Add(this.chkAntiColor);
            this.groupBox1.Controls.Add(this.checkGrayHDMode);
            this.groupBox1.Controls.Add(this.btnDeviceSet);
            this.groupBox1.Controls.Add(this.btnPrtBc);
            this.groupBox1.Controls.Add(this.checkGrayscaleMode);
            this.groupBox1.Controls.Add(this.radioRIBBONOFF);
            this.groupBox1.Controls.Add(this.radioRIBBONNO);
            this.groupBox1.Controls.Add(this.labBPType);
            this.groupBox1.Controls.Add(this.btnsetcutor);
            this.groupBox1.Controls.Add(this.btnProperty);
            this.groupBox1.Controls.Add(this.btnOption);
            this.groupBox1.Controls.Add(this.lblerror);
            this.groupBox1.Controls.Add(this.lblstate);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.btnRead);
            this.groupBox1.Controls.Add(this.cbbModels);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(18, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(717, 152);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // chkDevRibFirst
            // 
            this.chkDevRibFirst.AutoSize = true;
            this.chkDevRibFirst.Location = new System.Drawing.Point(582, 26);
            this.chkDevRibFirst.Name = "chkDevRibFirst";
            this.chkDevRibFirst.Size = new System.Drawing.Size(122, 19);
            this.chkDevRibFirst.TabIndex = 32;
            this.chkDevRibFirst.Text = "机器色带优先打印";
            this.chkDevRibFirst.UseVisualStyleBackColor = true;
            this.chkDevRibFirst.Visible = false;
            // 
            // chkAntiColor
            // 
            this.chkAntiColor.AccessibleName = "反色";
            this.chkAntiColor.AutoSize = true;
            this.chkAntiColor.Location = new System.Drawing.Point(661, 65);
            this.chkAntiColor.Name = "chkAntiColor";
            this.chkAntiColor.Size = new System.Drawing.Size(50, 19);
            this.chkAntiColor.TabIndex = 31;
            this.chkAntiColor.Text = "反色";
            this.chkAntiColor.UseVisualStyleBackColor = true;
            this.chkAntiColor.Visible = false;
            // 
            // checkGrayHDMode
            // 
            this.checkGrayHDMode.AutoSize = true;
            this.checkGrayHDMode.Location = new System.Drawing.Point(588, 65);
            this.checkGrayHDMode.Name = "checkGrayHDMode";
            this.checkGrayHDMode.Size = new System.Drawing.Size(74, 19);
            this.checkGrayHDMode.TabIndex = 30;
            this.checkGrayHDMode.Text = "高清模式";
            this.checkGrayHDMode.UseVisualStyleBackColor = true;
            // 
            // btnDeviceSet
            // 
            this.btnDeviceSet.AccessibleName = "调机设置";
            this.btnDeviceSet.Location = new System.Drawing.Point(329, 111);
            this.btnDeviceSet.Name = "btnDeviceSet";
            this.btnDeviceSet.Size = new System.Drawing.Size(90, 30);
            this.btnDeviceSet.TabIndex = 29;
            this.btnDeviceSet.Text = "调机设置";
            this.btnDeviceSet.UseVisualStyleBackColor = true;
            this.btnDeviceSet.Visible = false;
            this.btnDeviceSet.Click += new System.EventHandler(this.btnDeviceSet_Click);
            // 
            // btnPrtBc
            // 
            this.btnPrtBc.AccessibleName = "白条补偿";
            this.btnPrtBc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrtBc.Location = new System.Drawing.Point(329, 65);
            this.btnPrtBc.Name = "btnPrtBc";
            this.btnPrtBc.Size = new System.Drawing.Size(90, 30);
            this.btnPrtBc.TabIndex = 27;
            this.btnPrtBc.Text = "白条补偿";
            this.btnPrtBc.UseVisualStyleBackColor = true;
            this.btnPrtBc.Visible = false;
            this.btnPrtBc.Click += new System.EventHandler(this.btnPrtBc_Click);
            // 
            // checkGrayscaleMode
            // 
            this.checkGrayscaleMode.AutoSize = true;
            this.checkGrayscaleMode.Location = new System.Drawing.Point(508, 65);
            this.checkGrayscaleMode.Name = "checkGrayscaleMode";
            this.checkGrayscaleMode.Size = new System.Drawing.Size(74, 19);
            this.checkGrayscaleMode.TabIndex = 26;
            this.checkGrayscaleMode.Text = "灰度模式";
            this.checkGrayscaleMode.UseVisualStyleBackColor = true;
            // 
            // radioRIBBONOFF
            // 
            this.radioRIBBONOFF.AutoSize = true;
            this.radioRIBBONOFF.Location = new System.Drawing.Point(622, 28);
            this.radioRIBBONOFF.Name = "radioRIBBONOFF";
            this.radioRIBBONOFF.Size = new System.Drawing.Size(49, 19);
            this.radioRIBBONOFF.TabIndex = 25;
            this.radioRIBBONOFF.TabStop = true;
            this.radioRIBBONOFF.Text = "热敏";
            this.radioRIBBONOFF.UseVisualStyleBackColor = true;
            // 
            // radioRIBBONNO
            // 
            this.radioRIBBONNO.AutoSize = true;
            this.radioRIBBONNO.Location = new System.Drawing.Point(555, 27);
            this.radioRIBBONNO.Name = "radioRIBBONNO";
            this.radioRIBBONNO.Size = new System.Drawing.Size(61, 19);
            this.radioRIBBONNO.TabIndex = 24;
            this.radioRIBBONNO.TabStop = true;
            this.radioRIBBONNO.Text = "热转印";
            this.radioRIBBONNO.UseVisualStyleBackColor = true;
            // 
            // labBPType
            // 
            this.labBPType.AutoSize = true;
            this.labBPType.Location = new System.Drawing.Point(440, 28);
            this.labBPType.Name = "labBPType";
            this.labBPType.Size = new System.Drawing.Size(58, KPSpeedMin);
            this.labBPType.TabIndex = 23;
            this.labBPType.Text = "打印模式:";
            // 
            // btnsetcutor
            // 
            this.btnsetcutor.AccessibleName = "切刀调节";
            this.btnsetcutor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnsetcutor.Location = new System.Drawing.Point(330, 65);
            this.btnsetcutor.Name = "btnsetcutor";
            this.btnsetcutor.Size = new System.Drawing.Size(90, 30);
            this.btnsetcutor.TabIndex = 22;
            this.btnsetcutor.Text = "切刀调节";
            this.btnsetcutor.UseVisualStyleBackColor = true;
            this.btnsetcutor.Visible = false;
            this.btnsetcutor.Click += new System.EventHandler(this.btnsetcutor_Click);
            // 
            // btnProperty
            // 
            this.btnProperty.AccessibleName = "属性(&P)";
            this.btnProperty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnProperty.Location = new System.Drawing.Point(555, 113);
            this.btnProperty.Name = "btnProperty";
            this.btnProperty.Size = new System.Drawing.Size(90, 30);
            this.btnProperty.TabIndex = 20;
            this.btnProperty.Text = "属性(&P)";
            this.btnProperty.UseVisualStyleBackColor = true;
            this.btnProperty.Click += new System.EventHandler(this.btnProperty_Click);
            // 
            // btnOption
            // 
            this.btnOption.AccessibleName = "雕刻设置(&O)";
            this.btnOption.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOption.Location = new System.Drawing.Point(444, 113);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(90, 30);
            this.btnOption.TabIndex = 19;
            this.btnOption.Text = "雕刻设置(&O)";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // lblerror
            // 
            this.lblerror.Location = new System.Drawing.Point(122, 111);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(463, 23);
            this.lblerror.TabIndex = 18;
            // 
            // lblstate
            // 
            this.lblstate.Location = new System.Drawing.Point(122, 73);
            this.lblstate.Name = "lblstate";
            this.lblstate.Size = new System.Drawing.Size(198, 23);
            this.lblstate.TabIndex = 17;
            // 
            // label11
            // 
            this.label11.AccessibleName = "信息(&I):";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(16, 113);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, KPSpeedMin);
            this.label11.TabIndex = 16;
            this.label11.Text = "信息(&I):";
            // 
            // label10
            // 
            this.label10.AccessibleName = "状态(&S):";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(50, KPSpeedMin);
            this.label10.TabIndex = KPSpeedMin;
            this.label10.Text = "状态(&S):";
            // 
            // btnRead
            // 
            this.btnRead.AccessibleName = "读取(&R)";
            this.btnRead.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRead.Location = new System.Drawing.Point(329, 19);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 30);
            this.btnRead.TabIndex = 14;
            this.btnRead.Text = "读取(&R)";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // cbbModels
            // 
            this.cbbModels.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbModels.FormattingEnabled = true;
            this.cbbModels.Location = new System.Drawing.Point(122, 21);
            this.cbbModels.Name = "cbbModels";
            this.cbbModels.Size = new System.Drawing.Size(198, 25);
            this.cbbModels.TabIndex = 13;
            this.cbbModels.SelectedIndexChanged += new System.EventHandler(this.cbbModels_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AccessibleName = "机型(&I):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, KPSpeedMin);
            this.label2.TabIndex = 12;
            this.label2.Text = "机型(&I):";
            // 
            // grbcutype
            // 
            this.grbcutype.AccessibleName = "切割方式";
            this.grbcutype.Controls.Add(this.cmbfirstcut);
            this.grbcutype.Controls.Add(this.lblfirstcut);
            this.grbcutype.Controls.Add(this.nudInterval);
            this.grbcutype.Controls.Add(this.lblInterval);
            this.grbcutype.Controls.Add(this.rbCut2);
            this.grbcutype.Controls.Add(this.rbCut1);
            this.grbcutype.Controls.Add(this.nudCutDeepness);
            this.grbcutype.Controls.Add(this.rbCut0);
            this.grbcutype.Controls.Add(this.label3);
            this.grbcutype.Location = new System.Drawing.Point(18, 359);
            this.grbcutype.Name = "grbcutype";
            this.grbcutype.Size = new System.Drawing.Size(320, 144);
            this.grbcutype.TabIndex = 2;
            this.grbcutype.TabStop = false;
            this.grbcutype.Text = "切割方式";
            // 
            // cmbfirstcut
            // 
            this.cmbfirstcut.FormattingEnabled = true;
            this.cmbfirstcut.Items.AddRange(new object[] {
            "不切",
            "全切"});
            this.cmbfirstcut.Location = new System.Drawing.Point(102, 108);
            this.cmbfirstcut.Name = "cmbfirstcut";
            this.cmbfirstcut.Size = new System.Drawing.Size(79, 23);
            this.cmbfirstcut.TabIndex = 18;
            // 
            // lblfirstcut
            // 
            this.lblfirstcut.AccessibleName = "首段留白:";
            this.lblfirstcut.Location = new System.Drawing.Point(6, 112);
            this.lblfirstcut.Name = "lblfirstcut";
            this.lblfirstcut.Size = new System.Drawing.Size(90, KPSpeedMin);
            this.lblfirstcut.TabIndex = 17;
            this.lblfirstcut.Text = "首段留白:";
            this.lblfirstcut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // nudInterval
            // 
            this.nudInterval.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudInterval.Location = new System.Drawing.Point(79, 69);
            this.nudInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.Size = new System.Drawing.Size(51, 23);
            this.nudInterval.TabIndex = 16;
            this.nudInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblInterval
            // 
            this.lblInterval.AccessibleName = "间隔(&I):";
            this.lblInterval.Location = new System.Drawing.Point(12, 71);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(61, 21);
            this.lblInterval.TabIndex = 14;
            this.lblInterval.Text = "间隔:";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rbCut2
            // 
            this.rbCut2.AccessibleName = "全无(&N)";
            this.rbCut2.AutoSize = true;
            this.rbCut2.Location = new System.Drawing.Point(213, 33);
            this.rbCut2.Name = "rbCut2";
            this.rbCut2.Size = new System.Drawing.Size(66, 19);
            this.rbCut2.TabIndex = 12;
            this.rbCut2.TabStop = true;
            this.rbCut2.Tag = "2";
            this.rbCut2.Text = "全无(&N)";
            this.rbCut2.UseVisualStyleBackColor = true;
            this.rbCut2.CheckedChanged += new System.EventHandler(this.radioCutALL_CheckedChanged);
            // 
            // rbCut1
            // 
            this.rbCut1.AccessibleName = "半切(&H)";
            this.rbCut1.AutoSize = true;
            this.rbCut1.Location = new System.Drawing.Point(122, 33);
            this.rbCut1.Name = "rbCut1";
            this.rbCut1.Size = new System.Drawing.Size(66, 19);
            this.rbCut1.TabIndex = 11;
            this.rbCut1.TabStop = true;
            this.rbCut1.Tag = "1";
            this.rbCut1.Text = "半切(&H)";
            this.rbCut1.UseVisualStyleBackColor = true;
            this.rbCut1.CheckedChanged += new System.EventHandler(this.radioCutALL_CheckedChanged);
            // 
            // nudCutDeepness
            // 
            this.nudCutDeepness.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudCutDeepness.Location = new System.Drawing.Point(102, 69);
            this.nudCutDeepness.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudCutDeepness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCutDeepness.Name = "nudCutDeepness";
            this.nudCutDeepness.Size = new System.Drawing.Size(79, 23);
            this.nudCutDeepness.TabIndex = 13;
            this.nudCutDeepness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCutDeepness.Visible = false;
            // 
            // rbCut0
            // 
            this.rbCut0.AccessibleName = "全切(&F)";
            this.rbCut0.AutoSize = true;
            this.rbCut0.Location = new System.Drawing.Point(25, 33);
            this.rbCut0.Name = "rbCut0";
            this.rbCut0.Size = new System.Drawing.Size(64, 19);
            this.rbCut0.TabIndex = 10;
            this.rbCut0.TabStop = true;
            this.rbCut0.Tag = "0";
            this.rbCut0.Text = "全切(&F)";
            this.rbCut0.UseVisualStyleBackColor = true;
            this.rbCut0.CheckedChanged += new System.EventHandler(this.radioCutALL_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AccessibleName = "半切深度:";
            this.label3.Location = new System.Drawing.Point(6, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 21);
            this.label3.TabIndex = 12;
            this.label3.Text = "半切深度:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(660, 561);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 35);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleName = "确定";
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(545, 561);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 35);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // lblUsbCableHint
            // 
            this.lblUsbCableHint.AccessibleName = "请检查 USB 线是否支持数据传输功能，部分仅充电线无法正常使用。";
            this.lblUsbCableHint.ForeColor = System.Drawing.Color.Red;
            this.lblUsbCableHint.Location = new System.Drawing.Point(111, 9);
            this.lblUsbCableHint.Name = "lblUsbCableHint";
            this.lblUsbCableHint.Size = new System.Drawing.Size(649, 22);
            this.lblUsbCableHint.TabIndex = 30;
            this.lblUsbCableHint.Text = "请检查 USB 线是否支持数据传输功能，部分仅充电线无法正常使用。";
            this.lblUsbCableHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUsbCableHint.Visible = false;
            // 
            // PrintSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleName = "打印设置";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(772, 608);
            this.Controls.Add(this.lblUsbCableHint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.Name = "PrintSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "             ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintSettingsForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PrintSettingsForm_FormClosed);
            this.Load += new System.EventHandler(this.PrintSettingsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grbPrinterSet.ResumeLayout(false);
            this.grbPrinterSet.PerformLayout();
            this.grbdiecutSet.ResumeLayout(false);
            this.grbdiecutSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuddiecutCount)).EndInit();
            this.grbLineType.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRedDeepness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrintOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeepness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopy)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbcutype.ResumeLayout(false);
            this.grbcutype.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCutDeepness)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
