namespace VelnoTix.DrawObjectPropertyForms
{
    partial class BarCodeFormEx
    {
        
        #region Instance properties

        public decimal _cardinality;

        #endregion

        #region Constructors and destructors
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

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListTagMark;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tpBarcodeSettings;
        private System.Windows.Forms.TabPage tpInput;
        private System.Windows.Forms.ListBox lbProtocols;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.TextBox tbContent;
        private System.Windows.Forms.Label lab_describe;
        private System.Windows.Forms.Label lab_use;
        private System.Windows.Forms.Label lab_format;
        private System.Windows.Forms.Label lab_character;
        private System.Windows.Forms.Label lab_bit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudBarCode;
        private System.Windows.Forms.GroupBox grbReading;
        private System.Windows.Forms.NumericUpDown nubVertical;
        private System.Windows.Forms.Label lblVerticalMM;
        private System.Windows.Forms.ComboBox cbbAlign;
        private System.Windows.Forms.ComboBox cbbPlace;
        private System.Windows.Forms.Label lblVerticalM;
        private System.Windows.Forms.Label lblAlign;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.GroupBox grbRotate;
        private System.Windows.Forms.RadioButton rdb270;
        private System.Windows.Forms.RadioButton rdb180;
        private System.Windows.Forms.RadioButton rdb90;
        private System.Windows.Forms.RadioButton rdb0;
        private System.Windows.Forms.GroupBox grbSize;
        private System.Windows.Forms.Label lblHeightMM;
        private System.Windows.Forms.Label lblWidthMM;
        private System.Windows.Forms.CheckBox ckbKeep;
        private System.Windows.Forms.NumericUpDown nubHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.NumericUpDown nubWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.GroupBox grbLocation;
        private System.Windows.Forms.NumericUpDown nubY;
        private System.Windows.Forms.Label lvlVertical;
        private System.Windows.Forms.NumericUpDown nubX;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.Label lblExplain;
        private System.Windows.Forms.ComboBox cbbSize;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chk690;

        #endregion

        #region Methods

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.imageListTagMark = new System.Windows.Forms.ImageList(this.components);
            this.tpBarcodeSettings = new System.Windows.Forms.TabPage();
            this.grbReading = new System.Windows.Forms.GroupBox();
            this.cbbSize = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.nubVertical = new System.Windows.Forms.NumericUpDown();
            this.lblVerticalMM = new System.Windows.Forms.Label();
            this.cbbAlign = new System.Windows.Forms.ComboBox();
            this.cbbPlace = new System.Windows.Forms.ComboBox();
            this.lblVerticalM = new System.Windows.Forms.Label();
            this.lblAlign = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.grbRotate = new System.Windows.Forms.GroupBox();
            this.rdb270 = new System.Windows.Forms.RadioButton();
            this.rdb180 = new System.Windows.Forms.RadioButton();
            this.rdb90 = new System.Windows.Forms.RadioButton();
            this.rdb0 = new System.Windows.Forms.RadioButton();
            this.grbSize = new System.Windows.Forms.GroupBox();
            this.lblHeightMM = new System.Windows.Forms.Label();
            this.lblWidthMM = new System.Windows.Forms.Label();
            this.ckbKeep = new System.Windows.Forms.CheckBox();
            this.nubHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeight = new System.Windows.Forms.Label();
            this.nubWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.grbLocation = new System.Windows.Forms.GroupBox();
            this.nubY = new System.Windows.Forms.NumericUpDown();
            this.lvlVertical = new System.Windows.Forms.Label();
            this.nubX = new System.Windows.Forms.NumericUpDown();
            this.lblLevel = new System.Windows.Forms.Label();
            this.tbContent = new System.Windows.Forms.TextBox();
            this.lab_describe = new System.Windows.Forms.Label();
            this.lab_use = new System.Windows.Forms.Label();
            this.lab_format = new System.Windows.Forms.Label();
            this.lab_character = new System.Windows.Forms.Label();
            this.lab_bit = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.lbProtocols = new System.Windows.Forms.ListBox();
            this.tpInput = new System.Windows.Forms.TabPage();
            this.chk690 = new System.Windows.Forms.CheckBox();
            this.nudBarCode = new System.Windows.Forms.NumericUpDown();
            this.lblExplain = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tpFont.SuspendLayout();
            this.tpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.tpBarcodeSettings.SuspendLayout();
            this.grbReading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubVertical)).BeginInit();
            this.grbRotate.SuspendLayout();
            this.grbSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubWidth)).BeginInit();
            this.grbLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubX)).BeginInit();
            this.tpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarCode)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tpInput);
            this.tabControlMain.Controls.Add(this.tpBarcodeSettings);
            this.tabControlMain.Size = new System.Drawing.Size(450, 398);
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            this.tabControlMain.Controls.SetChildIndex(this.tpBarcodeSettings, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpInput, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpColor, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFill, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpFont, 0);
            this.tabControlMain.Controls.SetChildIndex(this.tpText, 0);
            // 
            // tpText
            // 
            this.tpText.Size = new System.Drawing.Size(442, 372);
            // 
            // tpFont
            // 
            this.tpFont.Size = new System.Drawing.Size(442, 372);
            // 
            // tpFill
            // 
            this.tpFill.Size = new System.Drawing.Size(442, 372);
            // 
            // tpColor
            // 
            this.tpColor.Size = new System.Drawing.Size(442, 372);
            // 
            // tpLocation
            // 
            this.tpLocation.Size = new System.Drawing.Size(442, 372);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(384, 423);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(291, 423);
            // 
            // lbFontSize
            // 
            this.lbFontSize.Size = new System.Drawing.Size(79, 100);
            // 
            // lbFontStyle
            // 
            this.lbFontStyle.Size = new System.Drawing.Size(113, 100);
            // 
            // lbFontFamily
            // 
            this.lbFontFamily.Size = new System.Drawing.Size(201, 100);
            // 
            // label2
            // 
            this.label2.AccessibleName = "协议(P):";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "协议(P):";
            // 
            // label7
            // 
            this.label7.AccessibleName = "位数:";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "位数:";
            // 
            // label6
            // 
            this.label6.AccessibleName = "字符:";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 15);
            this.label6.TabIndex = 3;
            this.label6.Text = "字符:";
            // 
            // label5
            // 
            this.label5.AccessibleName = "格式:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "格式:";
            // 
            // label4
            // 
            this.label4.AccessibleName = "用途:";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "用途:";
            // 
            // label3
            // 
            this.label3.AccessibleName = "预览";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(269, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "预览";
            // 
            // label1
            // 
            this.label1.AccessibleName = "数据(&D):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "数据(&D):";
            // 
            // imageListTagMark
            // 
            this.imageListTagMark.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListTagMark.ImageSize = new System.Drawing.Size(90, 90);
            this.imageListTagMark.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tpBarcodeSettings
            // 
            this.tpBarcodeSettings.AccessibleName = "设置";
            this.tpBarcodeSettings.Controls.Add(this.grbReading);
            this.tpBarcodeSettings.Controls.Add(this.grbRotate);
            this.tpBarcodeSettings.Controls.Add(this.grbSize);
            this.tpBarcodeSettings.Controls.Add(this.grbLocation);
            this.tpBarcodeSettings.Location = new System.Drawing.Point(4, 22);
            this.tpBarcodeSettings.Margin = new System.Windows.Forms.Padding(2);
            this.tpBarcodeSettings.Name = "tpBarcodeSettings";
            this.tpBarcodeSettings.Padding = new System.Windows.Forms.Padding(2);
            this.tpBarcodeSettings.Size = new System.Drawing.Size(442, 372);
            this.tpBarcodeSettings.TabIndex = 1;
            this.tpBarcodeSettings.Text = "设置";
            this.tpBarcodeSettings.UseVisualStyleBackColor = true;
            // 
            // grbReading
            // 
            this.grbReading.AccessibleName = "供人识读字符（条码）";
            this.grbReading.Controls.Add(this.cbbSize);
            this.grbReading.Controls.Add(this.label12);
            this.grbReading.Controls.Add(this.nubVertical);
            this.grbReading.Controls.Add(this.lblVerticalMM);
            this.grbReading.Controls.Add(this.cbbAlign);
            this.grbReading.Controls.Add(this.cbbPlace);
            this.grbReading.Controls.Add(this.lblVerticalM);
            this.grbReading.Controls.Add(this.lblAlign);
            this.grbReading.Controls.Add(this.lblPlace);
            this.grbReading.Location = new System.Drawing.Point(9, 15);
            this.grbReading.Name = "grbReading";
            this.grbReading.Size = new System.Drawing.Size(424, 84);
            this.grbReading.TabIndex = 33;
            this.grbReading.TabStop = false;
            this.grbReading.Text = "供人识读字符（条码）";
            // 
            // cbbSize
            // 
            this.cbbSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSize.FormattingEnabled = true;
            this.cbbSize.Items.AddRange(new object[] {
            "1倍",
            "1.5倍",
            "2倍",
            "2.5倍",
            "3倍"});
            this.cbbSize.Location = new System.Drawing.Point(303, 49);
            this.cbbSize.Name = "cbbSize";
            this.cbbSize.Size = new System.Drawing.Size(73, 20);
            this.cbbSize.TabIndex = 28;
            // 
            // label12
            // 
            this.label12.AccessibleName = "字符大小";
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(225, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 27;
            this.label12.Text = "字符大小";
            // 
            // nubVertical
            // 
            this.nubVertical.DecimalPlaces = 1;
            this.nubVertical.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubVertical.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
            this.nubVertical.Location = new System.Drawing.Point(303, 16);
            this.nubVertical.Margin = new System.Windows.Forms.Padding(2);
            this.nubVertical.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nubVertical.Name = "nubVertical";
            this.nubVertical.Size = new System.Drawing.Size(73, 23);
            this.nubVertical.TabIndex = 26;
            // 
            // lblVerticalMM
            // 
            this.lblVerticalMM.AccessibleName = "mm";
            this.lblVerticalMM.AutoSize = true;
            this.lblVerticalMM.Location = new System.Drawing.Point(379, 22);
            this.lblVerticalMM.Name = "lblVerticalMM";
            this.lblVerticalMM.Size = new System.Drawing.Size(17, 12);
            this.lblVerticalMM.TabIndex = 11;
            this.lblVerticalMM.Text = "mm";
            // 
            // cbbAlign
            // 
            this.cbbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbAlign.FormattingEnabled = true;
            this.cbbAlign.Items.AddRange(new object[] {
            "左齐",
            "居中",
            "右齐",
            "分散"});
            this.cbbAlign.Location = new System.Drawing.Point(100, 54);
            this.cbbAlign.Name = "cbbAlign";
            this.cbbAlign.Size = new System.Drawing.Size(100, 20);
            this.cbbAlign.TabIndex = 9;
            // 
            // cbbPlace
            // 
            this.cbbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPlace.FormattingEnabled = true;
            this.cbbPlace.Items.AddRange(new object[] {
            "显示",
            "隐藏"});
            this.cbbPlace.Location = new System.Drawing.Point(100, 19);
            this.cbbPlace.Name = "cbbPlace";
            this.cbbPlace.Size = new System.Drawing.Size(100, 20);
            this.cbbPlace.TabIndex = 2;
            // 
            // lblVerticalM
            // 
            this.lblVerticalM.AccessibleName = "垂直偏移";
            this.lblVerticalM.AutoSize = true;
            this.lblVerticalM.Location = new System.Drawing.Point(228, 22);
            this.lblVerticalM.Name = "lblVerticalM";
            this.lblVerticalM.Size = new System.Drawing.Size(53, 12);
            this.lblVerticalM.TabIndex = 8;
            this.lblVerticalM.Text = "垂直偏移";
            // 
            // lblAlign
            // 
            this.lblAlign.AccessibleName = "对齐方式";
            this.lblAlign.AutoSize = true;
            this.lblAlign.Location = new System.Drawing.Point(17, 57);
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.Size = new System.Drawing.Size(53, 12);
            this.lblAlign.TabIndex = 6;
            this.lblAlign.Text = "对齐方式";
            // 
            // lblPlace
            // 
            this.lblPlace.AccessibleName = "字符显示";
            this.lblPlace.AutoSize = true;
            this.lblPlace.Location = new System.Drawing.Point(17, 22);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(53, 12);
            this.lblPlace.TabIndex = 0;
            this.lblPlace.Text = "字符显示";
            // 
            // grbRotate
            // 
            this.grbRotate.AccessibleName = "旋转";
            this.grbRotate.Controls.Add(this.rdb270);
            this.grbRotate.Controls.Add(this.rdb180);
            this.grbRotate.Controls.Add(this.rdb90);
            this.grbRotate.Controls.Add(this.rdb0);
            this.grbRotate.Location = new System.Drawing.Point(9, 247);
            this.grbRotate.Margin = new System.Windows.Forms.Padding(2);
            this.grbRotate.Name = "grbRotate";
            this.grbRotate.Padding = new System.Windows.Forms.Padding(2);
            this.grbRotate.Size = new System.Drawing.Size(424, 49);
            this.grbRotate.TabIndex = 32;
            this.grbRotate.TabStop = false;
            this.grbRotate.Text = "旋转";
            // 
            // rdb270
            // 
            this.rdb270.AccessibleName = "270° ";
            this.rdb270.AutoSize = true;
            this.rdb270.Location = new System.Drawing.Point(261, 23);
            this.rdb270.Margin = new System.Windows.Forms.Padding(2);
            this.rdb270.Name = "rdb270";
            this.rdb270.Size = new System.Drawing.Size(59, 16);
            this.rdb270.TabIndex = 3;
            this.rdb270.TabStop = true;
            this.rdb270.Tag = "270";
            this.rdb270.Text = "270° ";
            this.rdb270.UseVisualStyleBackColor = true;
            // 
            // rdb180
            // 
            this.rdb180.AccessibleName = "180° ";
            this.rdb180.AutoSize = true;
            this.rdb180.Location = new System.Drawing.Point(177, 23);
            this.rdb180.Margin = new System.Windows.Forms.Padding(2);
            this.rdb180.Name = "rdb180";
            this.rdb180.Size = new System.Drawing.Size(59, 16);
            this.rdb180.TabIndex = 2;
            this.rdb180.TabStop = true;
            this.rdb180.Tag = "180";
            this.rdb180.Text = "180° ";
            this.rdb180.UseVisualStyleBackColor = true;
            // 
            // rdb90
            // 
            this.rdb90.AccessibleName = "90° ";
            this.rdb90.AutoSize = true;
            this.rdb90.Location = new System.Drawing.Point(99, 23);
            this.rdb90.Margin = new System.Windows.Forms.Padding(2);
            this.rdb90.Name = "rdb90";
            this.rdb90.Size = new System.Drawing.Size(53, 16);
            this.rdb90.TabIndex = 1;
            this.rdb90.TabStop = true;
            this.rdb90.Tag = "90";
            this.rdb90.Text = "90° ";
            this.rdb90.UseVisualStyleBackColor = true;
            // 
            // rdb0
            // 
            this.rdb0.AccessibleName = "0° ";
            this.rdb0.AutoSize = true;
            this.rdb0.Location = new System.Drawing.Point(27, 23);
            this.rdb0.Margin = new System.Windows.Forms.Padding(2);
            this.rdb0.Name = "rdb0";
            this.rdb0.Size = new System.Drawing.Size(47, 16);
            this.rdb0.TabIndex = 0;
            this.rdb0.TabStop = true;
            this.rdb0.Tag = "0";
            this.rdb0.Text = "0° ";
            this.rdb0.UseVisualStyleBackColor = true;
            // 
            // grbSize
            // 
            this.grbSize.AccessibleName = "尺寸";
            this.grbSize.Controls.Add(this.lblHeightMM);
            this.grbSize.Controls.Add(this.lblWidthMM);
            this.grbSize.Controls.Add(this.ckbKeep);
            this.grbSize.Controls.Add(this.nubHeight);
            this.grbSize.Controls.Add(this.lblHeight);
            this.grbSize.Controls.Add(this.nubWidth);
            this.grbSize.Controls.Add(this.lblWidth);
            this.grbSize.Location = new System.Drawing.Point(9, 160);
            this.grbSize.Margin = new System.Windows.Forms.Padding(2);
            this.grbSize.Name = "grbSize";
            this.grbSize.Padding = new System.Windows.Forms.Padding(2);
            this.grbSize.Size = new System.Drawing.Size(424, 83);
            this.grbSize.TabIndex = 31;
            this.grbSize.TabStop = false;
            this.grbSize.Text = "尺寸";
            // 
            // lblHeightMM
            // 
            this.lblHeightMM.AccessibleName = "mm";
            this.lblHeightMM.AutoSize = true;
            this.lblHeightMM.Location = new System.Drawing.Point(396, 28);
            this.lblHeightMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeightMM.Name = "lblHeightMM";
            this.lblHeightMM.Size = new System.Drawing.Size(17, 12);
            this.lblHeightMM.TabIndex = 28;
            this.lblHeightMM.Text = "mm";
            // 
            // lblWidthMM
            // 
            this.lblWidthMM.AccessibleName = "mm";
            this.lblWidthMM.AutoSize = true;
            this.lblWidthMM.Location = new System.Drawing.Point(194, 28);
            this.lblWidthMM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWidthMM.Name = "lblWidthMM";
            this.lblWidthMM.Size = new System.Drawing.Size(17, 12);
            this.lblWidthMM.TabIndex = 27;
            this.lblWidthMM.Text = "mm";
            // 
            // ckbKeep
            // 
            this.ckbKeep.AccessibleName = "保持横纵比例(&M)";
            this.ckbKeep.AutoSize = true;
            this.ckbKeep.Location = new System.Drawing.Point(16, 56);
            this.ckbKeep.Margin = new System.Windows.Forms.Padding(2);
            this.ckbKeep.Name = "ckbKeep";
            this.ckbKeep.Size = new System.Drawing.Size(114, 16);
            this.ckbKeep.TabIndex = 26;
            this.ckbKeep.Text = "保持横纵比例(&M)";
            this.ckbKeep.UseVisualStyleBackColor = true;
            this.ckbKeep.CheckedChanged += new System.EventHandler(this.ckbKeep_CheckedChanged);
            // 
            // nubHeight
            // 
            this.nubHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubHeight.Location = new System.Drawing.Point(303, 24);
            this.nubHeight.Margin = new System.Windows.Forms.Padding(2);
            this.nubHeight.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubHeight.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nubHeight.Name = "nubHeight";
            this.nubHeight.ReadOnly = true;
            this.nubHeight.Size = new System.Drawing.Size(90, 23);
            this.nubHeight.TabIndex = 25;
            this.nubHeight.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nubHeight.ValueChanged += new System.EventHandler(this.nubHeight_ValueChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.AccessibleName = "高度";
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(225, 28);
            this.lblHeight.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(29, 12);
            this.lblHeight.TabIndex = 24;
            this.lblHeight.Text = "高度";
            // 
            // nubWidth
            // 
            this.nubWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubWidth.Location = new System.Drawing.Point(100, 24);
            this.nubWidth.Margin = new System.Windows.Forms.Padding(2);
            this.nubWidth.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubWidth.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nubWidth.Name = "nubWidth";
            this.nubWidth.ReadOnly = true;
            this.nubWidth.Size = new System.Drawing.Size(90, 23);
            this.nubWidth.TabIndex = 23;
            this.nubWidth.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nubWidth.ValueChanged += new System.EventHandler(this.nubWidth_ValueChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.AccessibleName = "宽度";
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(14, 28);
            this.lblWidth.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(29, 12);
            this.lblWidth.TabIndex = 20;
            this.lblWidth.Text = "宽度";
            // 
            // grbLocation
            // 
            this.grbLocation.AccessibleName = "左上位置";
            this.grbLocation.Controls.Add(this.nubY);
            this.grbLocation.Controls.Add(this.lvlVertical);
            this.grbLocation.Controls.Add(this.nubX);
            this.grbLocation.Controls.Add(this.lblLevel);
            this.grbLocation.Location = new System.Drawing.Point(9, 104);
            this.grbLocation.Margin = new System.Windows.Forms.Padding(2);
            this.grbLocation.Name = "grbLocation";
            this.grbLocation.Padding = new System.Windows.Forms.Padding(2);
            this.grbLocation.Size = new System.Drawing.Size(424, 52);
            this.grbLocation.TabIndex = 30;
            this.grbLocation.TabStop = false;
            this.grbLocation.Text = "左上位置";
            // 
            // nubY
            // 
            this.nubY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nubY.Location = new System.Drawing.Point(303, 20);
            this.nubY.Margin = new System.Windows.Forms.Padding(2);
            this.nubY.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubY.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.nubY.Name = "nubY";
            this.nubY.ReadOnly = true;
            this.nubY.Size = new System.Drawing.Size(90, 23);
            this.nubY.TabIndex = 25;
            // 
            // lvlVertical
            // 
            this.lvlVertical.AccessibleName = "垂直";
            this.lvlVertical.AutoSize = true;
            this.lvlVertical.Location = new System.Drawing.Point(225, 25);
            this.lvlVertical.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lvlVertical.Name = "lvlVertical";
            this.lvlVertical.Size = new System.Drawing.Size(29, 12);
            this.lvlVertical.TabIndex = 24;
            this.lvlVertical.Text = "垂直";
            // 
            // nubX
            // 
            this.nubX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nubX.Location = new System.Drawing.Point(100, 20);
            this.nubX.Margin = new System.Windows.Forms.Padding(2);
            this.nubX.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nubX.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.nubX.Name = "nubX";
            this.nubX.ReadOnly = true;
            this.nubX.Size = new System.Drawing.Size(90, 23);
            this.nubX.TabIndex = 23;
            // 
            // lblLevel
            // 
            this.lblLevel.AccessibleName = "水平";
            this.lblLevel.AutoSize = true;
            this.lblLevel.Location = new System.Drawing.Point(14, 25);
            this.lblLevel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(29, 12);
            this.lblLevel.TabIndex = 20;
            this.lblLevel.Text = "水平";
            // 
            // tbContent
            // 
            this.tbContent.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbContent.Location = new System.Drawing.Point(13, 24);
            this.tbContent.Margin = new System.Windows.Forms.Padding(2);
            this.tbContent.MaxLength = 50;
            this.tbContent.Name = "tbContent";
            this.tbContent.Size = new System.Drawing.Size(381, 30);
            this.tbContent.TabIndex = 9;
            this.tbContent.TextChanged += new System.EventHandler(this.tbContent_TextChanged);
            this.tbContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbContent_KeyPress);
            // 
            // lab_describe
            // 
            this.lab_describe.AutoSize = true;
            this.lab_describe.Location = new System.Drawing.Point(-2, 0);
            this.lab_describe.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_describe.Name = "lab_describe";
            this.lab_describe.Size = new System.Drawing.Size(29, 12);
            this.lab_describe.TabIndex = 0;
            // 
            // lab_use
            // 
            this.lab_use.AutoSize = true;
            this.lab_use.Location = new System.Drawing.Point(36, 17);
            this.lab_use.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_use.Name = "lab_use";
            this.lab_use.Size = new System.Drawing.Size(47, 12);
            this.lab_use.TabIndex = 5;
            // 
            // lab_format
            // 
            this.lab_format.AutoSize = true;
            this.lab_format.Location = new System.Drawing.Point(36, 30);
            this.lab_format.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_format.Name = "lab_format";
            this.lab_format.Size = new System.Drawing.Size(65, 12);
            this.lab_format.TabIndex = 6;
            // 
            // lab_character
            // 
            this.lab_character.AutoSize = true;
            this.lab_character.Location = new System.Drawing.Point(36, 44);
            this.lab_character.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_character.Name = "lab_character";
            this.lab_character.Size = new System.Drawing.Size(83, 12);
            this.lab_character.TabIndex = 7;
            // 
            // lab_bit
            // 
            this.lab_bit.AutoSize = true;
            this.lab_bit.Location = new System.Drawing.Point(36, 58);
            this.lab_bit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lab_bit.Name = "lab_bit";
            this.lab_bit.Size = new System.Drawing.Size(47, 12);
            this.lab_bit.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 17);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 30);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 44);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 58);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 12);
            this.label8.TabIndex = 12;
            // 
            // panelPreview
            // 
            this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPreview.Location = new System.Drawing.Point(203, 95);
            this.panelPreview.Margin = new System.Windows.Forms.Padding(2);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(191, 146);
            this.panelPreview.TabIndex = 12;
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // lbProtocols
            // 
            this.lbProtocols.FormattingEnabled = true;
            this.lbProtocols.HorizontalScrollbar = true;
            this.lbProtocols.ItemHeight = 12;
            this.lbProtocols.Location = new System.Drawing.Point(12, 95);
            this.lbProtocols.Margin = new System.Windows.Forms.Padding(2);
            this.lbProtocols.Name = "lbProtocols";
            this.lbProtocols.Size = new System.Drawing.Size(186, 172);
            this.lbProtocols.TabIndex = 14;
            this.lbProtocols.SelectedIndexChanged += new System.EventHandler(this.lbProtocols_SelectedIndexChanged);
            // 
            // tpInput
            // 
            this.tpInput.AccessibleName = "输入";
            this.tpInput.Controls.Add(this.chk690);
            this.tpInput.Controls.Add(this.nudBarCode);
            this.tpInput.Controls.Add(this.lblExplain);
            this.tpInput.Controls.Add(this.lbProtocols);
            this.tpInput.Controls.Add(this.panelPreview);
            this.tpInput.Controls.Add(this.tbContent);
            this.tpInput.Location = new System.Drawing.Point(4, 22);
            this.tpInput.Margin = new System.Windows.Forms.Padding(2);
            this.tpInput.Name = "tpInput";
            this.tpInput.Padding = new System.Windows.Forms.Padding(2);
            this.tpInput.Size = new System.Drawing.Size(442, 372);
            this.tpInput.TabIndex = 0;
            this.tpInput.Text = "输入";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // chk690
            // 
            this.chk690.AccessibleName = "690";
            this.chk690.AutoSize = true;
            this.chk690.Location = new System.Drawing.Point(340, 248);
            this.chk690.Margin = new System.Windows.Forms.Padding(2);
            this.chk690.Name = "chk690";
            this.chk690.Size = new System.Drawing.Size(42, 16);
            this.chk690.TabIndex = 27;
            this.chk690.Text = "690";
            this.chk690.UseVisualStyleBackColor = true;
            this.chk690.Visible = false;
            // 
            // nudBarCode
            // 
            this.nudBarCode.Location = new System.Drawing.Point(250, 246);
            this.nudBarCode.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBarCode.Name = "nudBarCode";
            this.nudBarCode.Size = new System.Drawing.Size(48, 21);
            this.nudBarCode.TabIndex = 15;
            this.nudBarCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBarCode.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblExplain
            // 
            this.lblExplain.AccessibleName = "序号：";
            this.lblExplain.AutoSize = true;
            this.lblExplain.Location = new System.Drawing.Point(203, 248);
            this.lblExplain.Name = "lblExplain";
            this.lblExplain.Size = new System.Drawing.Size(41, 12);
            this.lblExplain.TabIndex = 16;
            this.lblExplain.Text = "序号：";
            // 
            // BarCodeFormEx
            // 
            this.AccessibleName = "条码";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(468, 462);
            this.MinimumSize = new System.Drawing.Size(367, 406);
            this.Name = "BarCodeFormEx";
            this.Text = "条码";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BarCodeDialog_FormClosing);
            this.Load += new System.EventHandler(this.BarCodeDialog_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tpFont.ResumeLayout(false);
            this.tpFont.PerformLayout();
            this.tpLocation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.tpBarcodeSettings.ResumeLayout(false);
            this.grbReading.ResumeLayout(false);
            this.grbReading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubVertical)).EndInit();
            this.grbRotate.ResumeLayout(false);
            this.grbRotate.PerformLayout();
            this.grbSize.ResumeLayout(false);
            this.grbSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubWidth)).EndInit();
            this.grbLocation.ResumeLayout(false);
            this.grbLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nubY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nubX)).EndInit();
            this.tpInput.ResumeLayout(false);
            this.tpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBarCode)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
