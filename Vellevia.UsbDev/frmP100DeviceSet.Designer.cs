namespace Vellevia.UsbDev
{
    partial class frmP100DeviceSet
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
            this.numLabellrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labLabellrYinWei = new System.Windows.Forms.Label();
            this.lab6LabeludYinWei = new System.Windows.Forms.Label();
            this.num6LabeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.labLabelCutZero = new System.Windows.Forms.Label();
            this.numLabelCutZero = new System.Windows.Forms.NumericUpDown();
            this.lab6LabelCutDepth = new System.Windows.Forms.Label();
            this.num6LabelCutDepth = new System.Windows.Forms.NumericUpDown();
            this.labDPI = new System.Windows.Forms.Label();
            this.numDPI = new System.Windows.Forms.NumericUpDown();
            this.labLabOptVal = new System.Windows.Forms.Label();
            this.numLabOptVal = new System.Windows.Forms.NumericUpDown();
            this.chkLabOpt = new System.Windows.Forms.CheckBox();
            this.chkRibOpt = new System.Windows.Forms.CheckBox();
            this.labPrintHType = new System.Windows.Forms.Label();
            this.radioHTypeA = new System.Windows.Forms.RadioButton();
            this.radioHTypeB = new System.Windows.Forms.RadioButton();
            this.radioHTypeC = new System.Windows.Forms.RadioButton();
            this.radioHTypeD = new System.Windows.Forms.RadioButton();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.grbYInWei = new System.Windows.Forms.GroupBox();
            this.numMarkerBarludYinWei = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarludYinWei = new System.Windows.Forms.Label();
            this.num4HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab4HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num6HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab6HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num2HotTubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab2HotTubeludYinWei = new System.Windows.Forms.Label();
            this.num4TubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab4TubeludYinWei = new System.Windows.Forms.Label();
            this.num6TubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab6TubeludYinWei = new System.Windows.Forms.Label();
            this.num1TubeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab1TubeludYinWei = new System.Windows.Forms.Label();
            this.num9LabeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab9LabeludYinWei = new System.Windows.Forms.Label();
            this.num12LabeludYinWei = new System.Windows.Forms.NumericUpDown();
            this.lab12LabeludYinWei = new System.Windows.Forms.Label();
            this.numMarkerBarlrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarlrYinWei = new System.Windows.Forms.Label();
            this.numTubelrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labTubelrYinWei = new System.Windows.Forms.Label();
            this.numHotTubelrYinWei = new System.Windows.Forms.NumericUpDown();
            this.labHotTubelrYinWei = new System.Windows.Forms.Label();
            this.grbCutZero = new System.Windows.Forms.GroupBox();
            this.labMarkerBarCutZero = new System.Windows.Forms.Label();
            this.numMarkerBarCutZero = new System.Windows.Forms.NumericUpDown();
            this.labHotTubeCutZero = new System.Windows.Forms.Label();
            this.numHotTubeCutZero = new System.Windows.Forms.NumericUpDown();
            this.labTCutZero = new System.Windows.Forms.Label();
            this.numTCutZero = new System.Windows.Forms.NumericUpDown();
            this.grbQCutZero = new System.Windows.Forms.GroupBox();
            this.labQMarkerBarCutZero = new System.Windows.Forms.Label();
            this.numQMarkerBarCutZero = new System.Windows.Forms.NumericUpDown();
            this.labQHotTubeCutZero = new System.Windows.Forms.Label();
            this.numQHotTubeCutZero = new System.Windows.Forms.NumericUpDown();
            this.labQTubeCutZero = new System.Windows.Forms.Label();
            this.numQTubeCutZero = new System.Windows.Forms.NumericUpDown();
            this.labQLabelCutZero = new System.Windows.Forms.Label();
            this.numQLabelCutZero = new System.Windows.Forms.NumericUpDown();
            this.grbCutDepth = new System.Windows.Forms.GroupBox();
            this.num6HotTubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab6HotTubeCutDepth = new System.Windows.Forms.Label();
            this.num6TubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab6TubeCutDepth = new System.Windows.Forms.Label();
            this.num12LabelCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab12LabelCutDepth = new System.Windows.Forms.Label();
            this.num4HotTubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab4HotTubeCutDepth = new System.Windows.Forms.Label();
            this.num4TubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab4TubeCutDepth = new System.Windows.Forms.Label();
            this.num9LabelCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab9LabelCutDepth = new System.Windows.Forms.Label();
            this.numMarkerBarCutDepth = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarCutDepth = new System.Windows.Forms.Label();
            this.num2HotTubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab2HotTubeCutDepth = new System.Windows.Forms.Label();
            this.num1TubeCutDepth = new System.Windows.Forms.NumericUpDown();
            this.lab1TubeCutDepth = new System.Windows.Forms.Label();
            this.grbPrintHType = new System.Windows.Forms.GroupBox();
            this.grbDPI = new System.Windows.Forms.GroupBox();
            this.btnCalMarkerBarDPI = new System.Windows.Forms.Button();
            this.btnCalHotTubeDPI = new System.Windows.Forms.Button();
            this.btnCalTubeDPI = new System.Windows.Forms.Button();
            this.btnCalDPI = new System.Windows.Forms.Button();
            this.numMarkerBarDPI = new System.Windows.Forms.NumericUpDown();
            this.labMarkerBarDPI = new System.Windows.Forms.Label();
            this.numHotTubeDPI = new System.Windows.Forms.NumericUpDown();
            this.labHotTubeDPI = new System.Windows.Forms.Label();
            this.numTubeDPI = new System.Windows.Forms.NumericUpDown();
            this.labTubeDPI = new System.Windows.Forms.Label();
            this.chkBlt = new System.Windows.Forms.CheckBox();
            this.numHostTime = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCover = new System.Windows.Forms.CheckBox();
            this.grbswich = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numTemper = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numVol = new System.Windows.Forms.NumericUpDown();
            this.numRibbonLeft = new System.Windows.Forms.NumericUpDown();
            this.numLabelLeft = new System.Windows.Forms.NumericUpDown();
            this.btnRibbonLeft = new System.Windows.Forms.Button();
            this.btnLabelLeft = new System.Windows.Forms.Button();
            this.btnLabelOptCheck = new System.Windows.Forms.Button();
            this.lblLabelOptCheck = new System.Windows.Forms.Label();
            this.numRibbon1 = new System.Windows.Forms.NumericUpDown();
            this.numRibbon2 = new System.Windows.Forms.NumericUpDown();
            this.numLabel2 = new System.Windows.Forms.NumericUpDown();
            this.numLabel1 = new System.Windows.Forms.NumericUpDown();
            this.btnDeviceLeft = new System.Windows.Forms.Button();
            this.btnClearDeviceLeft = new System.Windows.Forms.Button();
            this.chkFreePrtFunEn = new System.Windows.Forms.CheckBox();
            this.btnLabelPrintTest = new System.Windows.Forms.Button();
            this.btnTubePrintTest = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.btn9mmLabelPrint = new System.Windows.Forms.Button();
            this.btn12mmLabelPrint = new System.Windows.Forms.Button();
            this.btnTubePrint = new System.Windows.Forms.Button();
            this.numDeepness = new System.Windows.Forms.NumericUpDown();
            this.lblDeepness = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numLabellrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabelCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabOptVal)).BeginInit();
            this.grbYInWei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabeludYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarlrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubelrYinWei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubelrYinWei)).BeginInit();
            this.grbCutZero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCutZero)).BeginInit();
            this.grbQCutZero.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQMarkerBarCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQHotTubeCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQTubeCutZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQLabelCutZero)).BeginInit();
            this.grbCutDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabelCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabelCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeCutDepth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeCutDepth)).BeginInit();
            this.grbPrintHType.SuspendLayout();
            this.grbDPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubeDPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHostTime)).BeginInit();
            this.grbswich.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTemper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbonLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeepness)).BeginInit();
            this.SuspendLayout();
            // 
            // numLabellrYinWei
            // 
            this.numLabellrYinWei.Location = new System.Drawing.Point(144, 20);
            this.numLabellrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numLabellrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numLabellrYinWei.Name = "numLabellrYinWei";
            this.numLabellrYinWei.Size = new System.Drawing.Size(72, 21);
            this.numLabellrYinWei.TabIndex = 0;
            // 
            // labLabellrYinWei
            // 
            this.labLabellrYinWei.AutoSize = true;
            this.labLabellrYinWei.Location = new System.Drawing.Point(61, 22);
            this.labLabellrYinWei.Name = "labLabellrYinWei";
            this.labLabellrYinWei.Size = new System.Drawing.Size(77, 12);
            this.labLabellrYinWei.TabIndex = 1;
            this.labLabellrYinWei.Text = "贴纸左右印位";
            // 
            // lab6LabeludYinWei
            // 
            this.lab6LabeludYinWei.AutoSize = true;
            this.lab6LabeludYinWei.Location = new System.Drawing.Point(43, 57);
            this.lab6LabeludYinWei.Name = "lab6LabeludYinWei";
            this.lab6LabeludYinWei.Size = new System.Drawing.Size(95, 12);
            this.lab6LabeludYinWei.TabIndex = 3;
            this.lab6LabeludYinWei.Text = "6mm贴纸上下印位";
            // 
            // num6LabeludYinWei
            // 
            this.num6LabeludYinWei.Location = new System.Drawing.Point(144, 55);
            this.num6LabeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num6LabeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num6LabeludYinWei.Name = "num6LabeludYinWei";
            this.num6LabeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num6LabeludYinWei.TabIndex = 2;
            // 
            // labLabelCutZero
            // 
            this.labLabelCutZero.AutoSize = true;
            this.labLabelCutZero.Location = new System.Drawing.Point(39, 26);
            this.labLabelCutZero.Name = "labLabelCutZero";
            this.labLabelCutZero.Size = new System.Drawing.Size(101, 12);
            this.labLabelCutZero.TabIndex = 5;
            this.labLabelCutZero.Text = "贴纸半切零位调整";
            // 
            // numLabelCutZero
            // 
            this.numLabelCutZero.Location = new System.Drawing.Point(144, 21);
            this.numLabelCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numLabelCutZero.Name = "numLabelCutZero";
            this.numLabelCutZero.Size = new System.Drawing.Size(72, 21);
            this.numLabelCutZero.TabIndex = 4;
            // 
            // lab6LabelCutDepth
            // 
            this.lab6LabelCutDepth.AutoSize = true;
            this.lab6LabelCutDepth.Location = new System.Drawing.Point(21, 25);
            this.lab6LabelCutDepth.Name = "lab6LabelCutDepth";
            this.lab6LabelCutDepth.Size = new System.Drawing.Size(119, 12);
            this.lab6LabelCutDepth.TabIndex = 7;
            this.lab6LabelCutDepth.Text = "6mm贴纸半切深度调整";
            // 
            // num6LabelCutDepth
            // 
            this.num6LabelCutDepth.Location = new System.Drawing.Point(144, 22);
            this.num6LabelCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num6LabelCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num6LabelCutDepth.Name = "num6LabelCutDepth";
            this.num6LabelCutDepth.Size = new System.Drawing.Size(72, 21);
            this.num6LabelCutDepth.TabIndex = 6;
            // 
            // labDPI
            // 
            this.labDPI.AutoSize = true;
            this.labDPI.Location = new System.Drawing.Point(15, 22);
            this.labDPI.Name = "labDPI";
            this.labDPI.Size = new System.Drawing.Size(47, 12);
            this.labDPI.TabIndex = 9;
            this.labDPI.Text = "贴纸DPI";
            // 
            // numDPI
            // 
            this.numDPI.Location = new System.Drawing.Point(68, 18);
            this.numDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numDPI.Name = "numDPI";
            this.numDPI.Size = new System.Drawing.Size(69, 21);
            this.numDPI.TabIndex = 8;
            // 
            // labLabOptVal
            // 
            this.labLabOptVal.AutoSize = true;
            this.labLabOptVal.Location = new System.Drawing.Point(452, 519);
            this.labLabOptVal.Name = "labLabOptVal";
            this.labLabOptVal.Size = new System.Drawing.Size(89, 12);
            this.labLabOptVal.TabIndex = 13;
            this.labLabOptVal.Text = "贴纸光电检测值";
            // 
            // numLabOptVal
            // 
            this.numLabOptVal.Location = new System.Drawing.Point(550, 514);
            this.numLabOptVal.Name = "numLabOptVal";
            this.numLabOptVal.Size = new System.Drawing.Size(68, 21);
            this.numLabOptVal.TabIndex = 12;
            // 
            // chkLabOpt
            // 
            this.chkLabOpt.AutoSize = true;
            this.chkLabOpt.Location = new System.Drawing.Point(153, 22);
            this.chkLabOpt.Name = "chkLabOpt";
            this.chkLabOpt.Size = new System.Drawing.Size(120, 16);
            this.chkLabOpt.TabIndex = 14;
            this.chkLabOpt.Text = "贴纸光电检测关闭";
            this.chkLabOpt.UseVisualStyleBackColor = true;
            // 
            // chkRibOpt
            // 
            this.chkRibOpt.AutoSize = true;
            this.chkRibOpt.Location = new System.Drawing.Point(338, 22);
            this.chkRibOpt.Name = "chkRibOpt";
            this.chkRibOpt.Size = new System.Drawing.Size(120, 16);
            this.chkRibOpt.TabIndex = 15;
            this.chkRibOpt.Text = "色带光电检测关闭";
            this.chkRibOpt.UseVisualStyleBackColor = true;
            // 
            // labPrintHType
            // 
            this.labPrintHType.AutoSize = true;
            this.labPrintHType.Location = new System.Drawing.Point(14, 21);
            this.labPrintHType.Name = "labPrintHType";
            this.labPrintHType.Size = new System.Drawing.Size(65, 12);
            this.labPrintHType.TabIndex = 16;
            this.labPrintHType.Text = "打印头切换";
            // 
            // radioHTypeA
            // 
            this.radioHTypeA.AutoSize = true;
            this.radioHTypeA.Location = new System.Drawing.Point(96, 21);
            this.radioHTypeA.Name = "radioHTypeA";
            this.radioHTypeA.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeA.TabIndex = 17;
            this.radioHTypeA.TabStop = true;
            this.radioHTypeA.Text = "A";
            this.radioHTypeA.UseVisualStyleBackColor = true;
            // 
            // radioHTypeB
            // 
            this.radioHTypeB.AutoSize = true;
            this.radioHTypeB.Location = new System.Drawing.Point(149, 21);
            this.radioHTypeB.Name = "radioHTypeB";
            this.radioHTypeB.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeB.TabIndex = 18;
            this.radioHTypeB.TabStop = true;
            this.radioHTypeB.Text = "B";
            this.radioHTypeB.UseVisualStyleBackColor = true;
            // 
            // radioHTypeC
            // 
            this.radioHTypeC.AutoSize = true;
            this.radioHTypeC.Location = new System.Drawing.Point(200, 21);
            this.radioHTypeC.Name = "radioHTypeC";
            this.radioHTypeC.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeC.TabIndex = 19;
            this.radioHTypeC.TabStop = true;
            this.radioHTypeC.Text = "C";
            this.radioHTypeC.UseVisualStyleBackColor = true;
            // 
            // radioHTypeD
            // 
            this.radioHTypeD.AutoSize = true;
            this.radioHTypeD.Location = new System.Drawing.Point(250, 21);
            this.radioHTypeD.Name = "radioHTypeD";
            this.radioHTypeD.Size = new System.Drawing.Size(29, 16);
            this.radioHTypeD.TabIndex = 20;
            this.radioHTypeD.TabStop = true;
            this.radioHTypeD.Text = "D";
            this.radioHTypeD.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(671, 632);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(96, 23);
            this.btnDefault.TabIndex = 21;
            this.btnDefault.Text = "恢复出厂设置";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(881, 630);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(75, 23);
            this.btnWrite.TabIndex = 22;
            this.btnWrite.Text = "写入";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // grbYInWei
            // 
            this.grbYInWei.BackColor = System.Drawing.Color.White;
            this.grbYInWei.Controls.Add(this.numMarkerBarludYinWei);
            this.grbYInWei.Controls.Add(this.labMarkerBarludYinWei);
            this.grbYInWei.Controls.Add(this.num4HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab4HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num6HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num2HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab2HotTubeludYinWei);
            this.grbYInWei.Controls.Add(this.num4TubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab4TubeludYinWei);
            this.grbYInWei.Controls.Add(this.num6TubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6TubeludYinWei);
            this.grbYInWei.Controls.Add(this.num1TubeludYinWei);
            this.grbYInWei.Controls.Add(this.lab1TubeludYinWei);
            this.grbYInWei.Controls.Add(this.num9LabeludYinWei);
            this.grbYInWei.Controls.Add(this.lab9LabeludYinWei);
            this.grbYInWei.Controls.Add(this.num12LabeludYinWei);
            this.grbYInWei.Controls.Add(this.lab12LabeludYinWei);
            this.grbYInWei.Controls.Add(this.numMarkerBarlrYinWei);
            this.grbYInWei.Controls.Add(this.labMarkerBarlrYinWei);
            this.grbYInWei.Controls.Add(this.numTubelrYinWei);
            this.grbYInWei.Controls.Add(this.labTubelrYinWei);
            this.grbYInWei.Controls.Add(this.numHotTubelrYinWei);
            this.grbYInWei.Controls.Add(this.labHotTubelrYinWei);
            this.grbYInWei.Controls.Add(this.numLabellrYinWei);
            this.grbYInWei.Controls.Add(this.labLabellrYinWei);
            this.grbYInWei.Controls.Add(this.num6LabeludYinWei);
            this.grbYInWei.Controls.Add(this.lab6LabeludYinWei);
            this.grbYInWei.Location = new System.Drawing.Point(15, 12);
            this.grbYInWei.Name = "grbYInWei";
            this.grbYInWei.Size = new System.Drawing.Size(941, 152);
            this.grbYInWei.TabIndex = 23;
            this.grbYInWei.TabStop = false;
            this.grbYInWei.Text = "印位调整";
            // 
            // numMarkerBarludYinWei
            // 
            this.numMarkerBarludYinWei.Location = new System.Drawing.Point(850, 49);
            this.numMarkerBarludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numMarkerBarludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numMarkerBarludYinWei.Name = "numMarkerBarludYinWei";
            this.numMarkerBarludYinWei.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarludYinWei.TabIndex = 26;
            // 
            // labMarkerBarludYinWei
            // 
            this.labMarkerBarludYinWei.AutoSize = true;
            this.labMarkerBarludYinWei.Location = new System.Drawing.Point(714, 57);
            this.labMarkerBarludYinWei.Name = "labMarkerBarludYinWei";
            this.labMarkerBarludYinWei.Size = new System.Drawing.Size(131, 12);
            this.labMarkerBarludYinWei.TabIndex = 27;
            this.labMarkerBarludYinWei.Text = "4.8盒装热缩管上下印位";
            // 
            // num4HotTubeludYinWei
            // 
            this.num4HotTubeludYinWei.Location = new System.Drawing.Point(607, 87);
            this.num4HotTubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num4HotTubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num4HotTubeludYinWei.Name = "num4HotTubeludYinWei";
            this.num4HotTubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num4HotTubeludYinWei.TabIndex = 24;
            // 
            // lab4HotTubeludYinWei
            // 
            this.lab4HotTubeludYinWei.AutoSize = true;
            this.lab4HotTubeludYinWei.Location = new System.Drawing.Point(479, 89);
            this.lab4HotTubeludYinWei.Name = "lab4HotTubeludYinWei";
            this.lab4HotTubeludYinWei.Size = new System.Drawing.Size(113, 12);
            this.lab4HotTubeludYinWei.TabIndex = 25;
            this.lab4HotTubeludYinWei.Text = "ø4.0热缩管上下印位";
            // 
            // num6HotTubeludYinWei
            // 
            this.num6HotTubeludYinWei.Location = new System.Drawing.Point(607, 119);
            this.num6HotTubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num6HotTubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num6HotTubeludYinWei.Name = "num6HotTubeludYinWei";
            this.num6HotTubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num6HotTubeludYinWei.TabIndex = 22;
            // 
            // lab6HotTubeludYinWei
            // 
            this.lab6HotTubeludYinWei.AutoSize = true;
            this.lab6HotTubeludYinWei.Location = new System.Drawing.Point(479, 120);
            this.lab6HotTubeludYinWei.Name = "lab6HotTubeludYinWei";
            this.lab6HotTubeludYinWei.Size = new System.Drawing.Size(113, 12);
            this.lab6HotTubeludYinWei.TabIndex = 23;
            this.lab6HotTubeludYinWei.Text = "ø6.0热缩管上下印位";
            // 
            // num2HotTubeludYinWei
            // 
            this.num2HotTubeludYinWei.Location = new System.Drawing.Point(607, 54);
            this.num2HotTubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num2HotTubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num2HotTubeludYinWei.Name = "num2HotTubeludYinWei";
            this.num2HotTubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num2HotTubeludYinWei.TabIndex = 20;
            // 
            // lab2HotTubeludYinWei
            // 
            this.lab2HotTubeludYinWei.AutoSize = true;
            this.lab2HotTubeludYinWei.Location = new System.Drawing.Point(479, 57);
            this.lab2HotTubeludYinWei.Name = "lab2HotTubeludYinWei";
            this.lab2HotTubeludYinWei.Size = new System.Drawing.Size(113, 12);
            this.lab2HotTubeludYinWei.TabIndex = 21;
            this.lab2HotTubeludYinWei.Text = "ø2.0热缩管上下印位";
            // 
            // num4TubeludYinWei
            // 
            this.num4TubeludYinWei.Location = new System.Drawing.Point(356, 87);
            this.num4TubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num4TubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num4TubeludYinWei.Name = "num4TubeludYinWei";
            this.num4TubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num4TubeludYinWei.TabIndex = 18;
            // 
            // lab4TubeludYinWei
            // 
            this.lab4TubeludYinWei.AutoSize = true;
            this.lab4TubeludYinWei.Location = new System.Drawing.Point(252, 90);
            this.lab4TubeludYinWei.Name = "lab4TubeludYinWei";
            this.lab4TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab4TubeludYinWei.TabIndex = 19;
            this.lab4TubeludYinWei.Text = "4.0²套管上下印位";
            // 
            // num6TubeludYinWei
            // 
            this.num6TubeludYinWei.Location = new System.Drawing.Point(356, 121);
            this.num6TubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num6TubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num6TubeludYinWei.Name = "num6TubeludYinWei";
            this.num6TubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num6TubeludYinWei.TabIndex = 16;
            // 
            // lab6TubeludYinWei
            // 
            this.lab6TubeludYinWei.AutoSize = true;
            this.lab6TubeludYinWei.Location = new System.Drawing.Point(252, 122);
            this.lab6TubeludYinWei.Name = "lab6TubeludYinWei";
            this.lab6TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab6TubeludYinWei.TabIndex = 17;
            this.lab6TubeludYinWei.Text = "6.0²套管上下印位";
            // 
            // num1TubeludYinWei
            // 
            this.num1TubeludYinWei.Location = new System.Drawing.Point(356, 53);
            this.num1TubeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num1TubeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num1TubeludYinWei.Name = "num1TubeludYinWei";
            this.num1TubeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num1TubeludYinWei.TabIndex = 14;
            // 
            // lab1TubeludYinWei
            // 
            this.lab1TubeludYinWei.AutoSize = true;
            this.lab1TubeludYinWei.Location = new System.Drawing.Point(252, 57);
            this.lab1TubeludYinWei.Name = "lab1TubeludYinWei";
            this.lab1TubeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab1TubeludYinWei.TabIndex = 15;
            this.lab1TubeludYinWei.Text = "1.0²套管上下印位";
            // 
            // num9LabeludYinWei
            // 
            this.num9LabeludYinWei.Location = new System.Drawing.Point(144, 89);
            this.num9LabeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num9LabeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num9LabeludYinWei.Name = "num9LabeludYinWei";
            this.num9LabeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num9LabeludYinWei.TabIndex = 12;
            // 
            // lab9LabeludYinWei
            // 
            this.lab9LabeludYinWei.AutoSize = true;
            this.lab9LabeludYinWei.Location = new System.Drawing.Point(43, 92);
            this.lab9LabeludYinWei.Name = "lab9LabeludYinWei";
            this.lab9LabeludYinWei.Size = new System.Drawing.Size(95, 12);
            this.lab9LabeludYinWei.TabIndex = 13;
            this.lab9LabeludYinWei.Text = "9mm贴纸上下印位";
            // 
            // num12LabeludYinWei
            // 
            this.num12LabeludYinWei.Location = new System.Drawing.Point(144, 122);
            this.num12LabeludYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.num12LabeludYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.num12LabeludYinWei.Name = "num12LabeludYinWei";
            this.num12LabeludYinWei.Size = new System.Drawing.Size(75, 21);
            this.num12LabeludYinWei.TabIndex = 10;
            // 
            // lab12LabeludYinWei
            // 
            this.lab12LabeludYinWei.AutoSize = true;
            this.lab12LabeludYinWei.Location = new System.Drawing.Point(36, 124);
            this.lab12LabeludYinWei.Name = "lab12LabeludYinWei";
            this.lab12LabeludYinWei.Size = new System.Drawing.Size(101, 12);
            this.lab12LabeludYinWei.TabIndex = 11;
            this.lab12LabeludYinWei.Text = "12mm贴纸上下印位";
            // 
            // numMarkerBarlrYinWei
            // 
            this.numMarkerBarlrYinWei.Location = new System.Drawing.Point(850, 22);
            this.numMarkerBarlrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numMarkerBarlrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numMarkerBarlrYinWei.Name = "numMarkerBarlrYinWei";
            this.numMarkerBarlrYinWei.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarlrYinWei.TabIndex = 8;
            // 
            // labMarkerBarlrYinWei
            // 
            this.labMarkerBarlrYinWei.AutoSize = true;
            this.labMarkerBarlrYinWei.Location = new System.Drawing.Point(714, 24);
            this.labMarkerBarlrYinWei.Name = "labMarkerBarlrYinWei";
            this.labMarkerBarlrYinWei.Size = new System.Drawing.Size(131, 12);
            this.labMarkerBarlrYinWei.TabIndex = 9;
            this.labMarkerBarlrYinWei.Text = "4.8盒装热缩管左右印位";
            // 
            // numTubelrYinWei
            // 
            this.numTubelrYinWei.Location = new System.Drawing.Point(356, 20);
            this.numTubelrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numTubelrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numTubelrYinWei.Name = "numTubelrYinWei";
            this.numTubelrYinWei.Size = new System.Drawing.Size(76, 21);
            this.numTubelrYinWei.TabIndex = 6;
            // 
            // labTubelrYinWei
            // 
            this.labTubelrYinWei.AutoSize = true;
            this.labTubelrYinWei.Location = new System.Drawing.Point(273, 22);
            this.labTubelrYinWei.Name = "labTubelrYinWei";
            this.labTubelrYinWei.Size = new System.Drawing.Size(77, 12);
            this.labTubelrYinWei.TabIndex = 7;
            this.labTubelrYinWei.Text = "套管左右印位";
            // 
            // numHotTubelrYinWei
            // 
            this.numHotTubelrYinWei.Location = new System.Drawing.Point(607, 20);
            this.numHotTubelrYinWei.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.numHotTubelrYinWei.Minimum = new decimal(new int[] { 127, 0, 0, -2147483648 });
            this.numHotTubelrYinWei.Name = "numHotTubelrYinWei";
            this.numHotTubelrYinWei.Size = new System.Drawing.Size(74, 21);
            this.numHotTubelrYinWei.TabIndex = 4;
            // 
            // labHotTubelrYinWei
            // 
            this.labHotTubelrYinWei.AutoSize = true;
            this.labHotTubelrYinWei.Location = new System.Drawing.Point(502, 22);
            this.labHotTubelrYinWei.Name = "labHotTubelrYinWei";
            this.labHotTubelrYinWei.Size = new System.Drawing.Size(89, 12);
            this.labHotTubelrYinWei.TabIndex = 5;
            this.labHotTubelrYinWei.Text = "热缩管左右印位";
            // 
            // grbCutZero
            // 
            this.grbCutZero.BackColor = System.Drawing.Color.White;
            this.grbCutZero.Controls.Add(this.labMarkerBarCutZero);
            this.grbCutZero.Controls.Add(this.numMarkerBarCutZero);
            this.grbCutZero.Controls.Add(this.labHotTubeCutZero);
            this.grbCutZero.Controls.Add(this.numHotTubeCutZero);
            this.grbCutZero.Controls.Add(this.labTCutZero);
            this.grbCutZero.Controls.Add(this.numTCutZero);
            this.grbCutZero.Controls.Add(this.numLabelCutZero);
            this.grbCutZero.Controls.Add(this.labLabelCutZero);
            this.grbCutZero.Location = new System.Drawing.Point(15, 177);
            this.grbCutZero.Name = "grbCutZero";
            this.grbCutZero.Size = new System.Drawing.Size(941, 58);
            this.grbCutZero.TabIndex = 24;
            this.grbCutZero.TabStop = false;
            this.grbCutZero.Text = "半切零位调整";
            // 
            // labMarkerBarCutZero
            // 
            this.labMarkerBarCutZero.AutoSize = true;
            this.labMarkerBarCutZero.Location = new System.Drawing.Point(690, 23);
            this.labMarkerBarCutZero.Name = "labMarkerBarCutZero";
            this.labMarkerBarCutZero.Size = new System.Drawing.Size(155, 12);
            this.labMarkerBarCutZero.TabIndex = 11;
            this.labMarkerBarCutZero.Text = "4.8盒装热缩管半切零位调整";
            // 
            // numMarkerBarCutZero
            // 
            this.numMarkerBarCutZero.Location = new System.Drawing.Point(850, 20);
            this.numMarkerBarCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numMarkerBarCutZero.Name = "numMarkerBarCutZero";
            this.numMarkerBarCutZero.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarCutZero.TabIndex = 10;
            // 
            // labHotTubeCutZero
            // 
            this.labHotTubeCutZero.AutoSize = true;
            this.labHotTubeCutZero.Location = new System.Drawing.Point(482, 23);
            this.labHotTubeCutZero.Name = "labHotTubeCutZero";
            this.labHotTubeCutZero.Size = new System.Drawing.Size(113, 12);
            this.labHotTubeCutZero.TabIndex = 9;
            this.labHotTubeCutZero.Text = "热缩管半切零位调整";
            // 
            // numHotTubeCutZero
            // 
            this.numHotTubeCutZero.Location = new System.Drawing.Point(607, 20);
            this.numHotTubeCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numHotTubeCutZero.Name = "numHotTubeCutZero";
            this.numHotTubeCutZero.Size = new System.Drawing.Size(74, 21);
            this.numHotTubeCutZero.TabIndex = 8;
            // 
            // labTCutZero
            // 
            this.labTCutZero.AutoSize = true;
            this.labTCutZero.Location = new System.Drawing.Point(249, 23);
            this.labTCutZero.Name = "labTCutZero";
            this.labTCutZero.Size = new System.Drawing.Size(101, 12);
            this.labTCutZero.TabIndex = 7;
            this.labTCutZero.Text = "套管半切零位调整";
            // 
            // numTCutZero
            // 
            this.numTCutZero.Location = new System.Drawing.Point(356, 20);
            this.numTCutZero.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numTCutZero.Name = "numTCutZero";
            this.numTCutZero.Size = new System.Drawing.Size(76, 21);
            this.numTCutZero.TabIndex = 6;
            // 
            // grbQCutZero
            // 
            this.grbQCutZero.BackColor = System.Drawing.Color.White;
            this.grbQCutZero.Controls.Add(this.labQMarkerBarCutZero);
            this.grbQCutZero.Controls.Add(this.numQMarkerBarCutZero);
            this.grbQCutZero.Controls.Add(this.labQHotTubeCutZero);
            this.grbQCutZero.Controls.Add(this.numQHotTubeCutZero);
            this.grbQCutZero.Controls.Add(this.labQTubeCutZero);
            this.grbQCutZero.Controls.Add(this.numQTubeCutZero);
            this.grbQCutZero.Controls.Add(this.labQLabelCutZero);
            this.grbQCutZero.Controls.Add(this.numQLabelCutZero);
            this.grbQCutZero.Location = new System.Drawing.Point(15, 248);
            this.grbQCutZero.Name = "grbQCutZero";
            this.grbQCutZero.Size = new System.Drawing.Size(941, 58);
            this.grbQCutZero.TabIndex = 25;
            this.grbQCutZero.TabStop = false;
            this.grbQCutZero.Text = "全切零位调整";
            // 
            // labQMarkerBarCutZero
            // 
            this.labQMarkerBarCutZero.AutoSize = true;
            this.labQMarkerBarCutZero.Location = new System.Drawing.Point(690, 22);
            this.labQMarkerBarCutZero.Name = "labQMarkerBarCutZero";
            this.labQMarkerBarCutZero.Size = new System.Drawing.Size(155, 12);
            this.labQMarkerBarCutZero.TabIndex = 19;
            this.labQMarkerBarCutZero.Text = "4.8盒装热缩管全切零位调整";
            // 
            // numQMarkerBarCutZero
            // 
            this.numQMarkerBarCutZero.Location = new System.Drawing.Point(850, 15);
            this.numQMarkerBarCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQMarkerBarCutZero.Name = "numQMarkerBarCutZero";
            this.numQMarkerBarCutZero.Size = new System.Drawing.Size(70, 21);
            this.numQMarkerBarCutZero.TabIndex = 18;
            // 
            // labQHotTubeCutZero
            // 
            this.labQHotTubeCutZero.AutoSize = true;
            this.labQHotTubeCutZero.Location = new System.Drawing.Point(485, 24);
            this.labQHotTubeCutZero.Name = "labQHotTubeCutZero";
            this.labQHotTubeCutZero.Size = new System.Drawing.Size(113, 12);
            this.labQHotTubeCutZero.TabIndex = 17;
            this.labQHotTubeCutZero.Text = "热缩管全切零位调整";
            // 
            // numQHotTubeCutZero
            // 
            this.numQHotTubeCutZero.Location = new System.Drawing.Point(607, 20);
            this.numQHotTubeCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQHotTubeCutZero.Name = "numQHotTubeCutZero";
            this.numQHotTubeCutZero.Size = new System.Drawing.Size(74, 21);
            this.numQHotTubeCutZero.TabIndex = 16;
            // 
            // labQTubeCutZero
            // 
            this.labQTubeCutZero.AutoSize = true;
            this.labQTubeCutZero.Location = new System.Drawing.Point(249, 24);
            this.labQTubeCutZero.Name = "labQTubeCutZero";
            this.labQTubeCutZero.Size = new System.Drawing.Size(101, 12);
            this.labQTubeCutZero.TabIndex = 15;
            this.labQTubeCutZero.Text = "套管全切零位调整";
            // 
            // numQTubeCutZero
            // 
            this.numQTubeCutZero.Location = new System.Drawing.Point(356, 20);
            this.numQTubeCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQTubeCutZero.Name = "numQTubeCutZero";
            this.numQTubeCutZero.Size = new System.Drawing.Size(76, 21);
            this.numQTubeCutZero.TabIndex = 14;
            // 
            // labQLabelCutZero
            // 
            this.labQLabelCutZero.AutoSize = true;
            this.labQLabelCutZero.Location = new System.Drawing.Point(39, 22);
            this.labQLabelCutZero.Name = "labQLabelCutZero";
            this.labQLabelCutZero.Size = new System.Drawing.Size(101, 12);
            this.labQLabelCutZero.TabIndex = 13;
            this.labQLabelCutZero.Text = "贴纸全切零位调整";
            // 
            // numQLabelCutZero
            // 
            this.numQLabelCutZero.Location = new System.Drawing.Point(144, 20);
            this.numQLabelCutZero.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numQLabelCutZero.Name = "numQLabelCutZero";
            this.numQLabelCutZero.Size = new System.Drawing.Size(72, 21);
            this.numQLabelCutZero.TabIndex = 12;
            // 
            // grbCutDepth
            // 
            this.grbCutDepth.BackColor = System.Drawing.Color.White;
            this.grbCutDepth.Controls.Add(this.num6HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab6HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num6TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab6TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num12LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.lab12LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.num4HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab4HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num4TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab4TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num9LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.lab9LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.numMarkerBarCutDepth);
            this.grbCutDepth.Controls.Add(this.labMarkerBarCutDepth);
            this.grbCutDepth.Controls.Add(this.num2HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab2HotTubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num1TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.lab1TubeCutDepth);
            this.grbCutDepth.Controls.Add(this.num6LabelCutDepth);
            this.grbCutDepth.Controls.Add(this.lab6LabelCutDepth);
            this.grbCutDepth.Location = new System.Drawing.Point(15, 320);
            this.grbCutDepth.Name = "grbCutDepth";
            this.grbCutDepth.Size = new System.Drawing.Size(941, 120);
            this.grbCutDepth.TabIndex = 26;
            this.grbCutDepth.TabStop = false;
            this.grbCutDepth.Text = "半切深度调整";
            // 
            // num6HotTubeCutDepth
            // 
            this.num6HotTubeCutDepth.Location = new System.Drawing.Point(608, 87);
            this.num6HotTubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num6HotTubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num6HotTubeCutDepth.Name = "num6HotTubeCutDepth";
            this.num6HotTubeCutDepth.Size = new System.Drawing.Size(74, 21);
            this.num6HotTubeCutDepth.TabIndex = 24;
            // 
            // lab6HotTubeCutDepth
            // 
            this.lab6HotTubeCutDepth.AutoSize = true;
            this.lab6HotTubeCutDepth.Location = new System.Drawing.Point(465, 89);
            this.lab6HotTubeCutDepth.Name = "lab6HotTubeCutDepth";
            this.lab6HotTubeCutDepth.Size = new System.Drawing.Size(137, 12);
            this.lab6HotTubeCutDepth.TabIndex = 25;
            this.lab6HotTubeCutDepth.Text = "ø6.0热缩管半切深度调整";
            // 
            // num6TubeCutDepth
            // 
            this.num6TubeCutDepth.Location = new System.Drawing.Point(356, 87);
            this.num6TubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num6TubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num6TubeCutDepth.Name = "num6TubeCutDepth";
            this.num6TubeCutDepth.Size = new System.Drawing.Size(76, 21);
            this.num6TubeCutDepth.TabIndex = 22;
            // 
            // lab6TubeCutDepth
            // 
            this.lab6TubeCutDepth.AutoSize = true;
            this.lab6TubeCutDepth.Location = new System.Drawing.Point(228, 89);
            this.lab6TubeCutDepth.Name = "lab6TubeCutDepth";
            this.lab6TubeCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab6TubeCutDepth.TabIndex = 23;
            this.lab6TubeCutDepth.Text = "6.0²套管半切深度调整";
            // 
            // num12LabelCutDepth
            // 
            this.num12LabelCutDepth.Location = new System.Drawing.Point(144, 87);
            this.num12LabelCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num12LabelCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num12LabelCutDepth.Name = "num12LabelCutDepth";
            this.num12LabelCutDepth.Size = new System.Drawing.Size(72, 21);
            this.num12LabelCutDepth.TabIndex = 20;
            // 
            // lab12LabelCutDepth
            // 
            this.lab12LabelCutDepth.AutoSize = true;
            this.lab12LabelCutDepth.Location = new System.Drawing.Point(15, 89);
            this.lab12LabelCutDepth.Name = "lab12LabelCutDepth";
            this.lab12LabelCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab12LabelCutDepth.TabIndex = 21;
            this.lab12LabelCutDepth.Text = "12mm贴纸半切深度调整";
            // 
            // num4HotTubeCutDepth
            // 
            this.num4HotTubeCutDepth.Location = new System.Drawing.Point(608, 54);
            this.num4HotTubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num4HotTubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num4HotTubeCutDepth.Name = "num4HotTubeCutDepth";
            this.num4HotTubeCutDepth.Size = new System.Drawing.Size(74, 21);
            this.num4HotTubeCutDepth.TabIndex = 18;
            // 
            // lab4HotTubeCutDepth
            // 
            this.lab4HotTubeCutDepth.AutoSize = true;
            this.lab4HotTubeCutDepth.Location = new System.Drawing.Point(466, 56);
            this.lab4HotTubeCutDepth.Name = "lab4HotTubeCutDepth";
            this.lab4HotTubeCutDepth.Size = new System.Drawing.Size(137, 12);
            this.lab4HotTubeCutDepth.TabIndex = 19;
            this.lab4HotTubeCutDepth.Text = "ø4.0热缩管半切深度调整";
            // 
            // num4TubeCutDepth
            // 
            this.num4TubeCutDepth.Location = new System.Drawing.Point(356, 54);
            this.num4TubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num4TubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num4TubeCutDepth.Name = "num4TubeCutDepth";
            this.num4TubeCutDepth.Size = new System.Drawing.Size(76, 21);
            this.num4TubeCutDepth.TabIndex = 16;
            // 
            // lab4TubeCutDepth
            // 
            this.lab4TubeCutDepth.AutoSize = true;
            this.lab4TubeCutDepth.Location = new System.Drawing.Point(228, 56);
            this.lab4TubeCutDepth.Name = "lab4TubeCutDepth";
            this.lab4TubeCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab4TubeCutDepth.TabIndex = 17;
            this.lab4TubeCutDepth.Text = "4.0²套管半切深度调整";
            // 
            // num9LabelCutDepth
            // 
            this.num9LabelCutDepth.Location = new System.Drawing.Point(144, 54);
            this.num9LabelCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num9LabelCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num9LabelCutDepth.Name = "num9LabelCutDepth";
            this.num9LabelCutDepth.Size = new System.Drawing.Size(72, 21);
            this.num9LabelCutDepth.TabIndex = 14;
            // 
            // lab9LabelCutDepth
            // 
            this.lab9LabelCutDepth.AutoSize = true;
            this.lab9LabelCutDepth.Location = new System.Drawing.Point(19, 56);
            this.lab9LabelCutDepth.Name = "lab9LabelCutDepth";
            this.lab9LabelCutDepth.Size = new System.Drawing.Size(119, 12);
            this.lab9LabelCutDepth.TabIndex = 15;
            this.lab9LabelCutDepth.Text = "9mm贴纸半切深度调整";
            // 
            // numMarkerBarCutDepth
            // 
            this.numMarkerBarCutDepth.Location = new System.Drawing.Point(850, 20);
            this.numMarkerBarCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.numMarkerBarCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.numMarkerBarCutDepth.Name = "numMarkerBarCutDepth";
            this.numMarkerBarCutDepth.Size = new System.Drawing.Size(70, 21);
            this.numMarkerBarCutDepth.TabIndex = 12;
            // 
            // labMarkerBarCutDepth
            // 
            this.labMarkerBarCutDepth.AutoSize = true;
            this.labMarkerBarCutDepth.Location = new System.Drawing.Point(690, 24);
            this.labMarkerBarCutDepth.Name = "labMarkerBarCutDepth";
            this.labMarkerBarCutDepth.Size = new System.Drawing.Size(155, 12);
            this.labMarkerBarCutDepth.TabIndex = 13;
            this.labMarkerBarCutDepth.Text = "4.8盒装热缩管半切深度调整";
            // 
            // num2HotTubeCutDepth
            // 
            this.num2HotTubeCutDepth.Location = new System.Drawing.Point(608, 21);
            this.num2HotTubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num2HotTubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num2HotTubeCutDepth.Name = "num2HotTubeCutDepth";
            this.num2HotTubeCutDepth.Size = new System.Drawing.Size(74, 21);
            this.num2HotTubeCutDepth.TabIndex = 10;
            // 
            // lab2HotTubeCutDepth
            // 
            this.lab2HotTubeCutDepth.AutoSize = true;
            this.lab2HotTubeCutDepth.Location = new System.Drawing.Point(465, 24);
            this.lab2HotTubeCutDepth.Name = "lab2HotTubeCutDepth";
            this.lab2HotTubeCutDepth.Size = new System.Drawing.Size(137, 12);
            this.lab2HotTubeCutDepth.TabIndex = 11;
            this.lab2HotTubeCutDepth.Text = "ø2.0热缩管半切深度调整";
            // 
            // num1TubeCutDepth
            // 
            this.num1TubeCutDepth.Location = new System.Drawing.Point(356, 22);
            this.num1TubeCutDepth.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.num1TubeCutDepth.Minimum = new decimal(new int[] { 40, 0, 0, -2147483648 });
            this.num1TubeCutDepth.Name = "num1TubeCutDepth";
            this.num1TubeCutDepth.Size = new System.Drawing.Size(76, 21);
            this.num1TubeCutDepth.TabIndex = 8;
            // 
            // lab1TubeCutDepth
            // 
            this.lab1TubeCutDepth.AutoSize = true;
            this.lab1TubeCutDepth.Location = new System.Drawing.Point(228, 24);
            this.lab1TubeCutDepth.Name = "lab1TubeCutDepth";
            this.lab1TubeCutDepth.Size = new System.Drawing.Size(125, 12);
            this.lab1TubeCutDepth.TabIndex = 9;
            this.lab1TubeCutDepth.Text = "1.0²套管半切深度调整";
            // 
            // grbPrintHType
            // 
            this.grbPrintHType.BackColor = System.Drawing.Color.White;
            this.grbPrintHType.Controls.Add(this.labPrintHType);
            this.grbPrintHType.Controls.Add(this.radioHTypeA);
            this.grbPrintHType.Controls.Add(this.radioHTypeB);
            this.grbPrintHType.Controls.Add(this.radioHTypeC);
            this.grbPrintHType.Controls.Add(this.radioHTypeD);
            this.grbPrintHType.Location = new System.Drawing.Point(15, 558);
            this.grbPrintHType.Name = "grbPrintHType";
            this.grbPrintHType.Size = new System.Drawing.Size(284, 51);
            this.grbPrintHType.TabIndex = 28;
            this.grbPrintHType.TabStop = false;
            this.grbPrintHType.Text = "打印头";
            // 
            // grbDPI
            // 
            this.grbDPI.BackColor = System.Drawing.Color.White;
            this.grbDPI.Controls.Add(this.btnCalMarkerBarDPI);
            this.grbDPI.Controls.Add(this.btnCalHotTubeDPI);
            this.grbDPI.Controls.Add(this.btnCalTubeDPI);
            this.grbDPI.Controls.Add(this.btnCalDPI);
            this.grbDPI.Controls.Add(this.numMarkerBarDPI);
            this.grbDPI.Controls.Add(this.labMarkerBarDPI);
            this.grbDPI.Controls.Add(this.numHotTubeDPI);
            this.grbDPI.Controls.Add(this.labHotTubeDPI);
            this.grbDPI.Controls.Add(this.numTubeDPI);
            this.grbDPI.Controls.Add(this.labTubeDPI);
            this.grbDPI.Controls.Add(this.numDPI);
            this.grbDPI.Controls.Add(this.labDPI);
            this.grbDPI.Location = new System.Drawing.Point(15, 455);
            this.grbDPI.Name = "grbDPI";
            this.grbDPI.Size = new System.Drawing.Size(941, 51);
            this.grbDPI.TabIndex = 29;
            this.grbDPI.TabStop = false;
            this.grbDPI.Text = "DPI";
            // 
            // btnCalMarkerBarDPI
            // 
            this.btnCalMarkerBarDPI.Location = new System.Drawing.Point(851, 15);
            this.btnCalMarkerBarDPI.Name = "btnCalMarkerBarDPI";
            this.btnCalMarkerBarDPI.Size = new System.Drawing.Size(69, 23);
            this.btnCalMarkerBarDPI.TabIndex = 19;
            this.btnCalMarkerBarDPI.Text = "计算";
            this.btnCalMarkerBarDPI.UseVisualStyleBackColor = true;
            this.btnCalMarkerBarDPI.Click += new System.EventHandler(this.btnCalMarkerBarDPI_Click);
            // 
            // btnCalHotTubeDPI
            // 
            this.btnCalHotTubeDPI.Location = new System.Drawing.Point(605, 18);
            this.btnCalHotTubeDPI.Name = "btnCalHotTubeDPI";
            this.btnCalHotTubeDPI.Size = new System.Drawing.Size(73, 23);
            this.btnCalHotTubeDPI.TabIndex = 18;
            this.btnCalHotTubeDPI.Text = "计算";
            this.btnCalHotTubeDPI.UseVisualStyleBackColor = true;
            this.btnCalHotTubeDPI.Click += new System.EventHandler(this.btnCalHotTubeDPI_Click);
            // 
            // btnCalTubeDPI
            // 
            this.btnCalTubeDPI.Location = new System.Drawing.Point(363, 18);
            this.btnCalTubeDPI.Name = "btnCalTubeDPI";
            this.btnCalTubeDPI.Size = new System.Drawing.Size(69, 23);
            this.btnCalTubeDPI.TabIndex = 17;
            this.btnCalTubeDPI.Text = "计算";
            this.btnCalTubeDPI.UseVisualStyleBackColor = true;
            this.btnCalTubeDPI.Click += new System.EventHandler(this.btnCalTubeDPI_Click);
            // 
            // btnCalDPI
            // 
            this.btnCalDPI.Location = new System.Drawing.Point(147, 18);
            this.btnCalDPI.Name = "btnCalDPI";
            this.btnCalDPI.Size = new System.Drawing.Size(69, 23);
            this.btnCalDPI.TabIndex = 16;
            this.btnCalDPI.Text = "计算";
            this.btnCalDPI.UseVisualStyleBackColor = true;
            this.btnCalDPI.Click += new System.EventHandler(this.btnCalDPI_Click);
            // 
            // numMarkerBarDPI
            // 
            this.numMarkerBarDPI.Location = new System.Drawing.Point(787, 18);
            this.numMarkerBarDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numMarkerBarDPI.Name = "numMarkerBarDPI";
            this.numMarkerBarDPI.Size = new System.Drawing.Size(58, 21);
            this.numMarkerBarDPI.TabIndex = 14;
            // 
            // labMarkerBarDPI
            // 
            this.labMarkerBarDPI.AutoSize = true;
            this.labMarkerBarDPI.Location = new System.Drawing.Point(684, 22);
            this.labMarkerBarDPI.Name = "labMarkerBarDPI";
            this.labMarkerBarDPI.Size = new System.Drawing.Size(101, 12);
            this.labMarkerBarDPI.TabIndex = 15;
            this.labMarkerBarDPI.Text = "4.8盒装热缩管DPI";
            // 
            // numHotTubeDPI
            // 
            this.numHotTubeDPI.Location = new System.Drawing.Point(530, 19);
            this.numHotTubeDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numHotTubeDPI.Name = "numHotTubeDPI";
            this.numHotTubeDPI.Size = new System.Drawing.Size(65, 21);
            this.numHotTubeDPI.TabIndex = 12;
            // 
            // labHotTubeDPI
            // 
            this.labHotTubeDPI.AutoSize = true;
            this.labHotTubeDPI.Location = new System.Drawing.Point(465, 23);
            this.labHotTubeDPI.Name = "labHotTubeDPI";
            this.labHotTubeDPI.Size = new System.Drawing.Size(59, 12);
            this.labHotTubeDPI.TabIndex = 13;
            this.labHotTubeDPI.Text = "热缩管DPI";
            // 
            // numTubeDPI
            // 
            this.numTubeDPI.Location = new System.Drawing.Point(278, 18);
            this.numTubeDPI.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numTubeDPI.Name = "numTubeDPI";
            this.numTubeDPI.Size = new System.Drawing.Size(72, 21);
            this.numTubeDPI.TabIndex = 10;
            // 
            // labTubeDPI
            // 
            this.labTubeDPI.AutoSize = true;
            this.labTubeDPI.Location = new System.Drawing.Point(228, 22);
            this.labTubeDPI.Name = "labTubeDPI";
            this.labTubeDPI.Size = new System.Drawing.Size(47, 12);
            this.labTubeDPI.TabIndex = 11;
            this.labTubeDPI.Text = "套管DPI";
            // 
            // chkBlt
            // 
            this.chkBlt.AutoSize = true;
            this.chkBlt.Location = new System.Drawing.Point(320, 558);
            this.chkBlt.Name = "chkBlt";
            this.chkBlt.Size = new System.Drawing.Size(90, 16);
            this.chkBlt.TabIndex = 30;
            this.chkBlt.Text = "Blt打开状态";
            this.chkBlt.UseVisualStyleBackColor = true;
            // 
            // numHostTime
            // 
            this.numHostTime.Location = new System.Drawing.Point(371, 514);
            this.numHostTime.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numHostTime.Minimum = new decimal(new int[] { 1000, 0, 0, -2147483648 });
            this.numHostTime.Name = "numHostTime";
            this.numHostTime.Size = new System.Drawing.Size(75, 21);
            this.numHostTime.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(312, 519);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 32;
            this.label1.Text = "发热时间";
            // 
            // chkCover
            // 
            this.chkCover.AutoSize = true;
            this.chkCover.Location = new System.Drawing.Point(5, 22);
            this.chkCover.Name = "chkCover";
            this.chkCover.Size = new System.Drawing.Size(96, 16);
            this.chkCover.TabIndex = 35;
            this.chkCover.Text = "盖盖检测关闭";
            this.chkCover.UseVisualStyleBackColor = true;
            // 
            // grbswich
            // 
            this.grbswich.BackColor = System.Drawing.Color.White;
            this.grbswich.Controls.Add(this.chkRibOpt);
            this.grbswich.Controls.Add(this.chkLabOpt);
            this.grbswich.Controls.Add(this.chkCover);
            this.grbswich.Location = new System.Drawing.Point(477, 558);
            this.grbswich.Name = "grbswich";
            this.grbswich.Size = new System.Drawing.Size(479, 51);
            this.grbswich.TabIndex = 50;
            this.grbswich.TabStop = false;
            this.grbswich.Text = "光电开关";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(644, 520);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 52;
            this.label2.Text = "环境温度";
            // 
            // numTemper
            // 
            this.numTemper.DecimalPlaces = 1;
            this.numTemper.Enabled = false;
            this.numTemper.Location = new System.Drawing.Point(707, 514);
            this.numTemper.Name = "numTemper";
            this.numTemper.Size = new System.Drawing.Size(76, 21);
            this.numTemper.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(800, 519);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 54;
            this.label3.Text = "设备电压";
            // 
            // numVol
            // 
            this.numVol.DecimalPlaces = 1;
            this.numVol.Enabled = false;
            this.numVol.Location = new System.Drawing.Point(859, 514);
            this.numVol.Name = "numVol";
            this.numVol.Size = new System.Drawing.Size(76, 21);
            this.numVol.TabIndex = 53;
            // 
            // numRibbonLeft
            // 
            this.numRibbonLeft.DecimalPlaces = 2;
            this.numRibbonLeft.Enabled = false;
            this.numRibbonLeft.Location = new System.Drawing.Point(118, 630);
            this.numRibbonLeft.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numRibbonLeft.Name = "numRibbonLeft";
            this.numRibbonLeft.ReadOnly = true;
            this.numRibbonLeft.Size = new System.Drawing.Size(75, 21);
            this.numRibbonLeft.TabIndex = 55;
            // 
            // numLabelLeft
            // 
            this.numLabelLeft.DecimalPlaces = 2;
            this.numLabelLeft.Enabled = false;
            this.numLabelLeft.Location = new System.Drawing.Point(118, 665);
            this.numLabelLeft.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numLabelLeft.Name = "numLabelLeft";
            this.numLabelLeft.ReadOnly = true;
            this.numLabelLeft.Size = new System.Drawing.Size(74, 21);
            this.numLabelLeft.TabIndex = 57;
            // 
            // btnRibbonLeft
            // 
            this.btnRibbonLeft.Location = new System.Drawing.Point(15, 630);
            this.btnRibbonLeft.Name = "btnRibbonLeft";
            this.btnRibbonLeft.Size = new System.Drawing.Size(96, 23);
            this.btnRibbonLeft.TabIndex = 58;
            this.btnRibbonLeft.Text = "读取色带用量";
            this.btnRibbonLeft.UseVisualStyleBackColor = true;
            this.btnRibbonLeft.Click += new System.EventHandler(this.btnRibbonLeft_Click);
            // 
            // btnLabelLeft
            // 
            this.btnLabelLeft.Location = new System.Drawing.Point(15, 663);
            this.btnLabelLeft.Name = "btnLabelLeft";
            this.btnLabelLeft.Size = new System.Drawing.Size(96, 23);
            this.btnLabelLeft.TabIndex = 59;
            this.btnLabelLeft.Text = "读取贴纸用量";
            this.btnLabelLeft.UseVisualStyleBackColor = true;
            this.btnLabelLeft.Click += new System.EventHandler(this.btnLabelLeft_Click);
            // 
            // btnLabelOptCheck
            // 
            this.btnLabelOptCheck.Location = new System.Drawing.Point(397, 627);
            this.btnLabelOptCheck.Name = "btnLabelOptCheck";
            this.btnLabelOptCheck.Size = new System.Drawing.Size(96, 23);
            this.btnLabelOptCheck.TabIndex = 60;
            this.btnLabelOptCheck.Text = "贴纸光电校验";
            this.btnLabelOptCheck.UseVisualStyleBackColor = true;
            this.btnLabelOptCheck.Click += new System.EventHandler(this.btnLabelOptCheck_Click);
            // 
            // lblLabelOptCheck
            // 
            this.lblLabelOptCheck.AutoSize = true;
            this.lblLabelOptCheck.Location = new System.Drawing.Point(500, 632);
            this.lblLabelOptCheck.Name = "lblLabelOptCheck";
            this.lblLabelOptCheck.Size = new System.Drawing.Size(0, 12);
            this.lblLabelOptCheck.TabIndex = 61;
            // 
            // numRibbon1
            // 
            this.numRibbon1.DecimalPlaces = 2;
            this.numRibbon1.Enabled = false;
            this.numRibbon1.Location = new System.Drawing.Point(199, 629);
            this.numRibbon1.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numRibbon1.Name = "numRibbon1";
            this.numRibbon1.ReadOnly = true;
            this.numRibbon1.Size = new System.Drawing.Size(75, 21);
            this.numRibbon1.TabIndex = 62;
            // 
            // numRibbon2
            // 
            this.numRibbon2.DecimalPlaces = 2;
            this.numRibbon2.Enabled = false;
            this.numRibbon2.Location = new System.Drawing.Point(280, 629);
            this.numRibbon2.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numRibbon2.Name = "numRibbon2";
            this.numRibbon2.ReadOnly = true;
            this.numRibbon2.Size = new System.Drawing.Size(75, 21);
            this.numRibbon2.TabIndex = 63;
            // 
            // numLabel2
            // 
            this.numLabel2.DecimalPlaces = 2;
            this.numLabel2.Enabled = false;
            this.numLabel2.Location = new System.Drawing.Point(279, 665);
            this.numLabel2.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.numLabel2.Name = "numLabel2";
            this.numLabel2.ReadOnly = true;
            this.numLabel2.Size = new System.Drawing.Size(75, 21);
            this.numLabel2.TabIndex = 65;
            // 
            // numLabel1
            // 
            this.numLabel1.DecimalPlaces = 2;
            this.numLabel1.Enabled = false;
            this.numLabel1.Location = new System.Drawing.Point(198, 665);
            this.numLabel1.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.numLabel1.Name = "numLabel1";
            this.numLabel1.ReadOnly = true;
            this.numLabel1.Size = new System.Drawing.Size(75, 21);
            this.numLabel1.TabIndex = 64;
            // 
            // btnDeviceLeft
            // 
            this.btnDeviceLeft.Location = new System.Drawing.Point(397, 663);
            this.btnDeviceLeft.Name = "btnDeviceLeft";
            this.btnDeviceLeft.Size = new System.Drawing.Size(96, 23);
            this.btnDeviceLeft.TabIndex = 66;
            this.btnDeviceLeft.Text = "读取整机用量";
            this.btnDeviceLeft.UseVisualStyleBackColor = true;
            this.btnDeviceLeft.Click += new System.EventHandler(this.btnDeviceLeft_Click);
            // 
            // btnClearDeviceLeft
            // 
            this.btnClearDeviceLeft.Location = new System.Drawing.Point(510, 663);
            this.btnClearDeviceLeft.Name = "btnClearDeviceLeft";
            this.btnClearDeviceLeft.Size = new System.Drawing.Size(96, 23);
            this.btnClearDeviceLeft.TabIndex = 67;
            this.btnClearDeviceLeft.Text = "清除整机用量";
            this.btnClearDeviceLeft.UseVisualStyleBackColor = true;
            this.btnClearDeviceLeft.Click += new System.EventHandler(this.btnClearDeviceLeft_Click);
            // 
            // chkFreePrtFunEn
            // 
            this.chkFreePrtFunEn.AutoSize = true;
            this.chkFreePrtFunEn.Enabled = false;
            this.chkFreePrtFunEn.Location = new System.Drawing.Point(320, 593);
            this.chkFreePrtFunEn.Name = "chkFreePrtFunEn";
            this.chkFreePrtFunEn.Size = new System.Drawing.Size(96, 16);
            this.chkFreePrtFunEn.TabIndex = 70;
            this.chkFreePrtFunEn.Text = "豁免打开状态";
            this.chkFreePrtFunEn.UseVisualStyleBackColor = true;
            // 
            // btnLabelPrintTest
            // 
            this.btnLabelPrintTest.Location = new System.Drawing.Point(17, 511);
            this.btnLabelPrintTest.Name = "btnLabelPrintTest";
            this.btnLabelPrintTest.Size = new System.Drawing.Size(135, 23);
            this.btnLabelPrintTest.TabIndex = 71;
            this.btnLabelPrintTest.Text = "打印贴纸测试页";
            this.btnLabelPrintTest.UseVisualStyleBackColor = true;
            this.btnLabelPrintTest.Click += new System.EventHandler(this.btnLabelPrintTest_Click);
            // 
            // btnTubePrintTest
            // 
            this.btnTubePrintTest.Location = new System.Drawing.Point(159, 511);
            this.btnTubePrintTest.Name = "btnTubePrintTest";
            this.btnTubePrintTest.Size = new System.Drawing.Size(114, 23);
            this.btnTubePrintTest.TabIndex = 72;
            this.btnTubePrintTest.Text = "打印套管测试页";
            this.btnTubePrintTest.UseVisualStyleBackColor = true;
            this.btnTubePrintTest.Click += new System.EventHandler(this.btnTubePrintTest_Click);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(785, 630);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(75, 23);
            this.btnRead.TabIndex = 73;
            this.btnRead.Text = "读取";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btn9mmLabelPrint
            // 
            this.btn9mmLabelPrint.Location = new System.Drawing.Point(15, 694);
            this.btn9mmLabelPrint.Name = "btn9mmLabelPrint";
            this.btn9mmLabelPrint.Size = new System.Drawing.Size(96, 23);
            this.btn9mmLabelPrint.TabIndex = 74;
            this.btn9mmLabelPrint.Text = "9mm贴纸样张";
            this.btn9mmLabelPrint.UseVisualStyleBackColor = true;
            this.btn9mmLabelPrint.Click += new System.EventHandler(this.btn9mmLabelPrint_Click);
            // 
            // btn12mmLabelPrint
            // 
            this.btn12mmLabelPrint.Location = new System.Drawing.Point(138, 694);
            this.btn12mmLabelPrint.Name = "btn12mmLabelPrint";
            this.btn12mmLabelPrint.Size = new System.Drawing.Size(96, 23);
            this.btn12mmLabelPrint.TabIndex = 75;
            this.btn12mmLabelPrint.Text = "12mm贴纸样张";
            this.btn12mmLabelPrint.UseVisualStyleBackColor = true;
            this.btn12mmLabelPrint.Click += new System.EventHandler(this.btn12mmLabelPrint_Click);
            // 
            // btnTubePrint
            // 
            this.btnTubePrint.Location = new System.Drawing.Point(258, 694);
            this.btnTubePrint.Name = "btnTubePrint";
            this.btnTubePrint.Size = new System.Drawing.Size(96, 23);
            this.btnTubePrint.TabIndex = 76;
            this.btnTubePrint.Text = "套管样张";
            this.btnTubePrint.UseVisualStyleBackColor = true;
            this.btnTubePrint.Click += new System.EventHandler(this.btnTubePrint_Click);
            // 
            // numDeepness
            // 
            this.numDeepness.Location = new System.Drawing.Point(430, 694);
            this.numDeepness.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numDeepness.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDeepness.Name = "numDeepness";
            this.numDeepness.Size = new System.Drawing.Size(63, 21);
            this.numDeepness.TabIndex = 77;
            this.numDeepness.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblDeepness
            // 
            this.lblDeepness.AutoSize = true;
            this.lblDeepness.Location = new System.Drawing.Point(395, 699);
            this.lblDeepness.Name = "lblDeepness";
            this.lblDeepness.Size = new System.Drawing.Size(29, 12);
            this.lblDeepness.TabIndex = 78;
            this.lblDeepness.Text = "浓度";
            // 
            // frmP100DeviceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 729);
            this.Controls.Add(this.numDeepness);
            this.Controls.Add(this.lblDeepness);
            this.Controls.Add(this.btnTubePrint);
            this.Controls.Add(this.btn12mmLabelPrint);
            this.Controls.Add(this.btn9mmLabelPrint);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnTubePrintTest);
            this.Controls.Add(this.btnLabelPrintTest);
            this.Controls.Add(this.chkFreePrtFunEn);
            this.Controls.Add(this.btnClearDeviceLeft);
            this.Controls.Add(this.btnDeviceLeft);
            this.Controls.Add(this.numLabel2);
            this.Controls.Add(this.numLabel1);
            this.Controls.Add(this.numRibbon2);
            this.Controls.Add(this.numRibbon1);
            this.Controls.Add(this.lblLabelOptCheck);
            this.Controls.Add(this.btnLabelOptCheck);
            this.Controls.Add(this.btnLabelLeft);
            this.Controls.Add(this.btnRibbonLeft);
            this.Controls.Add(this.numLabelLeft);
            this.Controls.Add(this.numRibbonLeft);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numVol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numTemper);
            this.Controls.Add(this.grbswich);
            this.Controls.Add(this.labLabOptVal);
            this.Controls.Add(this.numLabOptVal);
            this.Controls.Add(this.numHostTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkBlt);
            this.Controls.Add(this.grbDPI);
            this.Controls.Add(this.grbPrintHType);
            this.Controls.Add(this.grbCutDepth);
            this.Controls.Add(this.grbQCutZero);
            this.Controls.Add(this.grbCutZero);
            this.Controls.Add(this.grbYInWei);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmP100DeviceSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "P100调机设置";
            this.Load += new System.EventHandler(this.frmP100DeviceSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numLabellrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6LabelCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabOptVal)).EndInit();
            this.grbYInWei.ResumeLayout(false);
            this.grbYInWei.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabeludYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarlrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubelrYinWei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubelrYinWei)).EndInit();
            this.grbCutZero.ResumeLayout(false);
            this.grbCutZero.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTCutZero)).EndInit();
            this.grbQCutZero.ResumeLayout(false);
            this.grbQCutZero.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQMarkerBarCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQHotTubeCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQTubeCutZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQLabelCutZero)).EndInit();
            this.grbCutDepth.ResumeLayout(false);
            this.grbCutDepth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num6HotTubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num6TubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num12LabelCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4HotTubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num4TubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num9LabelCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num2HotTubeCutDepth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num1TubeCutDepth)).EndInit();
            this.grbPrintHType.ResumeLayout(false);
            this.grbPrintHType.PerformLayout();
            this.grbDPI.ResumeLayout(false);
            this.grbDPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkerBarDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHotTubeDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTubeDPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHostTime)).EndInit();
            this.grbswich.ResumeLayout(false);
            this.grbswich.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTemper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbonLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRibbon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeepness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
