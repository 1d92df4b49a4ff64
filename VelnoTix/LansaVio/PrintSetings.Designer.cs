namespace VelnoTix.LansaVio
{
    partial class PrintSetings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintSetings));
            this.labConnect = new System.Windows.Forms.Label();
            this.labCurrentDevice = new System.Windows.Forms.Label();
            this.labDeviceName = new System.Windows.Forms.Label();
            this.labPrintRange = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labPrintNodu = new System.Windows.Forms.Label();
            this.labNodu = new System.Windows.Forms.Label();
            this.labPrintNumber = new System.Windows.Forms.Label();
            this.labNumber = new System.Windows.Forms.Label();
            this.labNumberMM = new System.Windows.Forms.Label();
            this.labOneByOne = new System.Windows.Forms.Label();
            this.labPrintOffset = new System.Windows.Forms.Label();
            this.labPrintOffsetH = new System.Windows.Forms.Label();
            this.labPrintOffsetV = new System.Windows.Forms.Label();
            this.ucSplitLine_H4 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H3 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H2 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.numPrintOffsetV = new Vellevia.Forms.LansaVioUI.TrackBar();
            this.numPrintOffsetH = new Vellevia.Forms.LansaVioUI.TrackBar();
            this.btnPrint = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.panelPrintImage = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.imageListView1 = new Vellevia.Forms.LansaVioUI.ImageListView();
            this.isOnebyOne = new Vellevia.Forms.LansaVioUI.Switch();
            this.numNodu = new Vellevia.Forms.LansaVioUI.TrackBar();
            this.textRangeLast = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.textRangeStart = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.radioRange = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioCurrent = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioAll = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.panTop = new System.Windows.Forms.Panel();
            this.labClose = new System.Windows.Forms.Label();
            this.labHeader = new System.Windows.Forms.Label();
            this.numPrintNum = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnOffsetVMin = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnOffsetHMax = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnOffsetVMax = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnOffsetHMin = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labelNoduMin = new System.Windows.Forms.Label();
            this.labelNoduAuto = new System.Windows.Forms.Label();
            this.labelNoduMax = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelHMAx = new System.Windows.Forms.Label();
            this.labelHMin = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.labelVMin = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelVMAx = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelHAuto = new System.Windows.Forms.Label();
            this.labelVAuto = new System.Windows.Forms.Label();
            this.labelPaperGapAuto = new System.Windows.Forms.Label();
            this.labelPaperGapleft = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.trackBarPaperGap = new Vellevia.Forms.LansaVioUI.TrackBar();
            this.labelPaperGap = new System.Windows.Forms.Label();
            this.labelPaperGapRight = new System.Windows.Forms.Label();
            this.ucSplitLine_H5 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.label17 = new System.Windows.Forms.Label();
            this.ucSplitLine_H6 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.radioBlackMark = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioBlack = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioDic = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.labPaperType = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelPrintImage.SuspendLayout();
            this.panTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labConnect
            // 
            this.labConnect.AutoSize = true;
            this.labConnect.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labConnect.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labConnect.Location = new System.Drawing.Point(37, 75);
            this.labConnect.Name = "labConnect";
            this.labConnect.Size = new System.Drawing.Size(72, 17);
            this.labConnect.TabIndex = 9;
            this.labConnect.Text = "连接信息";
            // 
            // labCurrentDevice
            // 
            this.labCurrentDevice.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labCurrentDevice.Location = new System.Drawing.Point(30, 104);
            this.labCurrentDevice.Name = "labCurrentDevice";
            this.labCurrentDevice.Size = new System.Drawing.Size(92, 16);
            this.labCurrentDevice.TabIndex = 10;
            this.labCurrentDevice.Text = "当前设备：";
            this.labCurrentDevice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labDeviceName
            // 
            this.labDeviceName.AutoSize = true;
            this.labDeviceName.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDeviceName.Location = new System.Drawing.Point(121, 104);
            this.labDeviceName.Name = "labDeviceName";
            this.labDeviceName.Size = new System.Drawing.Size(56, 16);
            this.labDeviceName.TabIndex = 11;
            this.labDeviceName.Text = "未连接";
            // 
            // labPrintRange
            // 
            this.labPrintRange.AutoSize = true;
            this.labPrintRange.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintRange.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labPrintRange.Location = new System.Drawing.Point(37, 302);
            this.labPrintRange.Name = "labPrintRange";
            this.labPrintRange.Size = new System.Drawing.Size(72, 17);
            this.labPrintRange.TabIndex = 15;
            this.labPrintRange.Text = "打印范围";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 11F);
            this.label5.Location = new System.Drawing.Point(390, 335);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 17);
            this.label5.TabIndex = 21;
            this.label5.Text = "——";
            // 
            // labPrintNodu
            // 
            this.labPrintNodu.AutoSize = true;
            this.labPrintNodu.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintNodu.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labPrintNodu.Location = new System.Drawing.Point(37, 386);
            this.labPrintNodu.Name = "labPrintNodu";
            this.labPrintNodu.Size = new System.Drawing.Size(72, 17);
            this.labPrintNodu.TabIndex = 23;
            this.labPrintNodu.Text = "打印浓度";
            // 
            // labNodu
            // 
            this.labNodu.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNodu.Location = new System.Drawing.Point(30, 421);
            this.labNodu.Name = "labNodu";
            this.labNodu.Size = new System.Drawing.Size(90, 16);
            this.labNodu.TabIndex = 25;
            this.labNodu.Text = "打印浓度：";
            this.labNodu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPrintNumber
            // 
            this.labPrintNumber.AutoSize = true;
            this.labPrintNumber.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintNumber.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labPrintNumber.Location = new System.Drawing.Point(37, 472);
            this.labPrintNumber.Name = "labPrintNumber";
            this.labPrintNumber.Size = new System.Drawing.Size(72, 17);
            this.labPrintNumber.TabIndex = 27;
            this.labPrintNumber.Text = "打印份数";
            // 
            // labNumber
            // 
            this.labNumber.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumber.Location = new System.Drawing.Point(0, 513);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(91, 16);
            this.labNumber.TabIndex = 28;
            this.labNumber.Text = "份数：";
            this.labNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labNumberMM
            // 
            this.labNumberMM.AutoSize = true;
            this.labNumberMM.Font = new System.Drawing.Font("Arial", 11F);
            this.labNumberMM.ForeColor = System.Drawing.Color.DarkGray;
            this.labNumberMM.Location = new System.Drawing.Point(208, 515);
            this.labNumberMM.Name = "labNumberMM";
            this.labNumberMM.Size = new System.Drawing.Size(85, 17);
            this.labNumberMM.TabIndex = 30;
            this.labNumberMM.Text = "（1-1000）";
            // 
            // labOneByOne
            // 
            this.labOneByOne.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labOneByOne.Location = new System.Drawing.Point(289, 515);
            this.labOneByOne.Name = "labOneByOne";
            this.labOneByOne.Size = new System.Drawing.Size(109, 16);
            this.labOneByOne.TabIndex = 31;
            this.labOneByOne.Text = "逐份打印：";
            this.labOneByOne.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labPrintOffset
            // 
            this.labPrintOffset.AutoSize = true;
            this.labPrintOffset.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintOffset.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labPrintOffset.Location = new System.Drawing.Point(37, 558);
            this.labPrintOffset.Name = "labPrintOffset";
            this.labPrintOffset.Size = new System.Drawing.Size(72, 17);
            this.labPrintOffset.TabIndex = 34;
            this.labPrintOffset.Text = "打印偏移";
            // 
            // labPrintOffsetH
            // 
            this.labPrintOffsetH.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintOffsetH.Location = new System.Drawing.Point(30, 602);
            this.labPrintOffsetH.Name = "labPrintOffsetH";
            this.labPrintOffsetH.Size = new System.Drawing.Size(88, 16);
            this.labPrintOffsetH.TabIndex = 35;
            this.labPrintOffsetH.Text = "水平偏移：";
            this.labPrintOffsetH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labPrintOffsetV
            // 
            this.labPrintOffsetV.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPrintOffsetV.Location = new System.Drawing.Point(30, 643);
            this.labPrintOffsetV.Name = "labPrintOffsetV";
            this.labPrintOffsetV.Size = new System.Drawing.Size(86, 16);
            this.labPrintOffsetV.TabIndex = 36;
            this.labPrintOffsetV.Text = "垂直偏移：";
            this.labPrintOffsetV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucSplitLine_H4
            // 
            this.ucSplitLine_H4.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H4.Location = new System.Drawing.Point(24, 545);
            this.ucSplitLine_H4.Name = "ucSplitLine_H4";
            this.ucSplitLine_H4.Size = new System.Drawing.Size(450, 1);
            this.ucSplitLine_H4.TabIndex = 48;
            this.ucSplitLine_H4.TabStop = false;
            // 
            // ucSplitLine_H3
            // 
            this.ucSplitLine_H3.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H3.Location = new System.Drawing.Point(24, 459);
            this.ucSplitLine_H3.Name = "ucSplitLine_H3";
            this.ucSplitLine_H3.Size = new System.Drawing.Size(450, 1);
            this.ucSplitLine_H3.TabIndex = 47;
            this.ucSplitLine_H3.TabStop = false;
            // 
            // ucSplitLine_H2
            // 
            this.ucSplitLine_H2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H2.Location = new System.Drawing.Point(24, 369);
            this.ucSplitLine_H2.Name = "ucSplitLine_H2";
            this.ucSplitLine_H2.Size = new System.Drawing.Size(450, 1);
            this.ucSplitLine_H2.TabIndex = 46;
            this.ucSplitLine_H2.TabStop = false;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H1.Location = new System.Drawing.Point(24, 133);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(450, 1);
            this.ucSplitLine_H1.TabIndex = 45;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // numPrintOffsetV
            // 
            this.numPrintOffsetV.DcimalDigits = 0;
            this.numPrintOffsetV.IsShowTips = false;
            this.numPrintOffsetV.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            this.numPrintOffsetV.LineWidth = 4F;
            this.numPrintOffsetV.Location = new System.Drawing.Point(157, 636);
            this.numPrintOffsetV.MaxValue = 48F;
            this.numPrintOffsetV.MinValue = -48F;
            this.numPrintOffsetV.Name = "numPrintOffsetV";
            this.numPrintOffsetV.Size = new System.Drawing.Size(250, 27);
            this.numPrintOffsetV.TabIndex = 40;
            this.numPrintOffsetV.Text = "trackBar3";
            this.numPrintOffsetV.TipsFormat = null;
            this.numPrintOffsetV.Value = 0F;
            this.numPrintOffsetV.ValueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.numPrintOffsetV.ValueChanged += new System.EventHandler(this.numPrintOffsetV_ValueChanged);
            // 
            // numPrintOffsetH
            // 
            this.numPrintOffsetH.DcimalDigits = 0;
            this.numPrintOffsetH.IsShowTips = false;
            this.numPrintOffsetH.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            this.numPrintOffsetH.LineWidth = 4F;
            this.numPrintOffsetH.Location = new System.Drawing.Point(157, 592);
            this.numPrintOffsetH.MaxValue = 48F;
            this.numPrintOffsetH.MinValue = -48F;
            this.numPrintOffsetH.Name = "numPrintOffsetH";
            this.numPrintOffsetH.Size = new System.Drawing.Size(250, 27);
            this.numPrintOffsetH.TabIndex = 39;
            this.numPrintOffsetH.Text = "trackBar2";
            this.numPrintOffsetH.TipsFormat = null;
            this.numPrintOffsetH.Value = 0F;
            this.numPrintOffsetH.ValueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.numPrintOffsetH.ValueChanged += new System.EventHandler(this.numPrintOffsetH_ValueChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPrint.BtnBackColor = System.Drawing.Color.White;
            this.btnPrint.BtnFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnPrint.BtnForeColor = System.Drawing.Color.FromArgb(194, 194, 194);
            this.btnPrint.BtnText = "不可打印";
            this.btnPrint.ConerRadius = 20;
            this.btnPrint.EnabledMouseEffect = false;
            this.btnPrint.FillColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.btnPrint.IsChecked = false;
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = false;
            this.btnPrint.IsShowTips = false;
            this.btnPrint.Location = new System.Drawing.Point(511, 703);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RectColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new System.Drawing.Size(301, 45);
            this.btnPrint.TabIndex = 38;
            this.btnPrint.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnPrint.TipsText = "";
            this.btnPrint.BtnClick += new System.EventHandler(this.btnExt1_BtnClick);
            // 
            // panelPrintImage
            // 
            this.panelPrintImage.ConerRadius = 30;
            this.panelPrintImage.Controls.Add(this.imageListView1);
            this.panelPrintImage.FillColor = System.Drawing.Color.WhiteSmoke;
            this.panelPrintImage.IsRadius = true;
            this.panelPrintImage.IsShowRect = false;
            this.panelPrintImage.Location = new System.Drawing.Point(551, 67);
            this.panelPrintImage.Name = "panelPrintImage";
            this.panelPrintImage.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.panelPrintImage.RectWidth = 1;
            this.panelPrintImage.Size = new System.Drawing.Size(637, 568);
            this.panelPrintImage.TabIndex = 37;
            // 
            // imageListView1
            // 
            this.imageListView1.BackItemColor = System.Drawing.Color.White;
            this.imageListView1.DataSources = null;
            this.imageListView1.ForeColor = System.Drawing.Color.Transparent;
            this.imageListView1.Id = null;
            this.imageListView1.IsMultiple = true;
            this.imageListView1.ItemType = typeof(Vellevia.Forms.LansaVioUI.PrintPreviewPageItem);
            this.imageListView1.Location = new System.Drawing.Point(28, 23);
            this.imageListView1.Margin = new System.Windows.Forms.Padding(3, 23, 3, 23);
            this.imageListView1.Name = "imageListView1";
            this.imageListView1.SelectedSource = ((System.Collections.Generic.List<string>)(resources.GetObject("imageListView1.SelectedSource")));
            this.imageListView1.SetBackColor = System.Drawing.Color.WhiteSmoke;
            this.imageListView1.SetHeight = 193;
            this.imageListView1.SetWidth = 120;
            this.imageListView1.Size = new System.Drawing.Size(590, 522);
            this.imageListView1.SymbolFont = null;
            this.imageListView1.TabIndex = 16;
            this.imageListView1.Tag = null;
            this.imageListView1.Texts = null;
            this.imageListView1.WarpConents = true;
            // 
            // isOnebyOne
            // 
            this.isOnebyOne.BackColor = System.Drawing.Color.Transparent;
            this.isOnebyOne.Checked = true;
            this.isOnebyOne.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.isOnebyOne.FalseTextColr = System.Drawing.Color.White;
            this.isOnebyOne.Location = new System.Drawing.Point(394, 514);
            this.isOnebyOne.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.isOnebyOne.Name = "isOnebyOne";
            this.isOnebyOne.Size = new System.Drawing.Size(25, 15);
            this.isOnebyOne.SwitchType = Vellevia.Forms.LansaVioUI.SwitchType.Ellipse;
            this.isOnebyOne.TabIndex = 32;
            this.isOnebyOne.Texts = new string[] {
        " ",
        " "};
            this.isOnebyOne.TrueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.isOnebyOne.TrueTextColr = System.Drawing.Color.White;
            // 
            // numNodu
            // 
            this.numNodu.DcimalDigits = 0;
            this.numNodu.IsShowTips = false;
            this.numNodu.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            this.numNodu.LineWidth = 4F;
            this.numNodu.Location = new System.Drawing.Point(123, 413);
            this.numNodu.MaxValue = 9F;
            this.numNodu.MinValue = 1F;
            this.numNodu.Name = "numNodu";
            this.numNodu.Size = new System.Drawing.Size(241, 33);
            this.numNodu.TabIndex = 24;
            this.numNodu.Text = "trackBar1";
            this.numNodu.TipsFormat = null;
            this.numNodu.Value = 1F;
            this.numNodu.ValueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.numNodu.ValueChanged += new System.EventHandler(this.numNodu_ValueChanged);
            this.numNodu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numNodu_MouseDown);
            this.numNodu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.numNodu_MouseMove);
            // 
            // textRangeLast
            // 
            this.textRangeLast.BackColor = System.Drawing.Color.Transparent;
            this.textRangeLast.ConerRadius = 5;
            this.textRangeLast.DecLength = 2;
            this.textRangeLast.FillColor = System.Drawing.Color.WhiteSmoke;
            this.textRangeLast.FocusBorderColor = System.Drawing.Color.DimGray;
            this.textRangeLast.Font1 = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textRangeLast.InputText = "";
            this.textRangeLast.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            this.textRangeLast.IsFocusColor = true;
            this.textRangeLast.IsRadius = true;
            this.textRangeLast.IsShowRect = false;
            this.textRangeLast.IsShowSearchBtn = false;
            this.textRangeLast.Location = new System.Drawing.Point(432, 329);
            this.textRangeLast.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textRangeLast.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textRangeLast.Name = "textRangeLast";
            this.textRangeLast.PasswordChar = '\0';
            this.textRangeLast.PromptColor = System.Drawing.Color.Gray;
            this.textRangeLast.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textRangeLast.PromptText = "";
            this.textRangeLast.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.textRangeLast.RectWidth = 1;
            this.textRangeLast.RegexPattern = "";
            this.textRangeLast.Size = new System.Drawing.Size(56, 29);
            this.textRangeLast.TabIndex = 20;
            // 
            // textRangeStart
            // 
            this.textRangeStart.BackColor = System.Drawing.Color.Transparent;
            this.textRangeStart.ConerRadius = 5;
            this.textRangeStart.DecLength = 2;
            this.textRangeStart.FillColor = System.Drawing.Color.WhiteSmoke;
            this.textRangeStart.FocusBorderColor = System.Drawing.Color.DimGray;
            this.textRangeStart.Font1 = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textRangeStart.InputText = "";
            this.textRangeStart.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            this.textRangeStart.IsFocusColor = true;
            this.textRangeStart.IsRadius = true;
            this.textRangeStart.IsShowRect = false;
            this.textRangeStart.IsShowSearchBtn = false;
            this.textRangeStart.Location = new System.Drawing.Point(335, 329);
            this.textRangeStart.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textRangeStart.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.textRangeStart.Name = "textRangeStart";
            this.textRangeStart.PasswordChar = '\0';
            this.textRangeStart.PromptColor = System.Drawing.Color.Gray;
            this.textRangeStart.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textRangeStart.PromptText = "";
            this.textRangeStart.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.textRangeStart.RectWidth = 1;
            this.textRangeStart.RegexPattern = "";
            this.textRangeStart.Size = new System.Drawing.Size(52, 29);
            this.textRangeStart.TabIndex = 19;
            // 
            // radioRange
            // 
            this.radioRange.Checked = false;
            this.radioRange.GroupName = null;
            this.radioRange.Location = new System.Drawing.Point(242, 329);
            this.radioRange.Name = "radioRange";
            this.radioRange.Size = new System.Drawing.Size(122, 30);
            this.radioRange.TabIndex = 18;
            this.radioRange.TextValue = "范围";
            this.radioRange.CheckedChangeEvent += new System.EventHandler(this.radioCurrent_CheckedChangeEvent);
            // 
            // radioCurrent
            // 
            this.radioCurrent.Checked = false;
            this.radioCurrent.GroupName = null;
            this.radioCurrent.Location = new System.Drawing.Point(115, 329);
            this.radioCurrent.Name = "radioCurrent";
            this.radioCurrent.Size = new System.Drawing.Size(204, 30);
            this.radioCurrent.TabIndex = 17;
            this.radioCurrent.TextValue = "当前页";
            this.radioCurrent.CheckedChangeEvent += new System.EventHandler(this.radioCurrent_CheckedChangeEvent);
            // 
            // radioAll
            // 
            this.radioAll.Checked = true;
            this.radioAll.GroupName = null;
            this.radioAll.Location = new System.Drawing.Point(33, 329);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(76, 30);
            this.radioAll.TabIndex = 16;
            this.radioAll.TextValue = "全部";
            this.radioAll.CheckedChangeEvent += new System.EventHandler(this.radioCurrent_CheckedChangeEvent);
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panTop.Controls.Add(this.labClose);
            this.panTop.Controls.Add(this.labHeader);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(1223, 40);
            this.panTop.TabIndex = 54;
            this.panTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panTop_MouseDown);
            // 
            // labClose
            // 
            this.labClose.Image = global::VelnoTix.Properties.Resources.close1;
            this.labClose.Location = new System.Drawing.Point(1183, 2);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(38, 35);
            this.labClose.TabIndex = 1;
            this.labClose.Click += new System.EventHandler(this.labClose_Click);
            // 
            // labHeader
            // 
            this.labHeader.AutoSize = true;
            this.labHeader.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHeader.Location = new System.Drawing.Point(565, 9);
            this.labHeader.Name = "labHeader";
            this.labHeader.Size = new System.Drawing.Size(56, 25);
            this.labHeader.TabIndex = 0;
            this.labHeader.Text = "打印";
            // 
            // numPrintNum
            // 
            this.numPrintNum.BackColor = System.Drawing.Color.WhiteSmoke;
            this.numPrintNum.BackColorText = System.Drawing.Color.WhiteSmoke;
            this.numPrintNum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPrintNum.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            this.numPrintNum.IsNumCanInput = true;
            this.numPrintNum.Location = new System.Drawing.Point(104, 505);
            this.numPrintNum.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPrintNum.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPrintNum.Name = "numPrintNum";
            this.numPrintNum.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPrintNum.Padding = new System.Windows.Forms.Padding(2);
            this.numPrintNum.Size = new System.Drawing.Size(93, 30);
            this.numPrintNum.TabIndex = 55;
            // 
            // label6
            // 
            this.label6.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label6.Location = new System.Drawing.Point(21, 552);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 29);
            this.label6.TabIndex = 53;
            // 
            // label3
            // 
            this.label3.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label3.Location = new System.Drawing.Point(21, 466);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 29);
            this.label3.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label2.Location = new System.Drawing.Point(21, 380);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 29);
            this.label2.TabIndex = 51;
            // 
            // label1
            // 
            this.label1.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label1.Location = new System.Drawing.Point(21, 295);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 29);
            this.label1.TabIndex = 50;
            // 
            // label4
            // 
            this.label4.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label4.Location = new System.Drawing.Point(21, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 29);
            this.label4.TabIndex = 49;
            // 
            // btnOffsetVMin
            // 
            this.btnOffsetVMin.BackColor = System.Drawing.Color.White;
            this.btnOffsetVMin.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetVMin.BtnBackColor = System.Drawing.Color.White;
            this.btnOffsetVMin.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnOffsetVMin.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetVMin.BtnText = "";
            this.btnOffsetVMin.ConerRadius = 5;
            this.btnOffsetVMin.EnabledMouseEffect = false;
            this.btnOffsetVMin.FillColor = System.Drawing.Color.Transparent;
            this.btnOffsetVMin.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetVMin.Image = global::VelnoTix.Properties.Resources.ktSettingTop;
            this.btnOffsetVMin.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetVMin.ImageFontIcons = null;
            this.btnOffsetVMin.IsChecked = false;
            this.btnOffsetVMin.IsRadius = false;
            this.btnOffsetVMin.IsShowRect = false;
            this.btnOffsetVMin.IsShowTips = false;
            this.btnOffsetVMin.LineShow = false;
            this.btnOffsetVMin.Location = new System.Drawing.Point(124, 639);
            this.btnOffsetVMin.Name = "btnOffsetVMin";
            this.btnOffsetVMin.RectColor = System.Drawing.Color.Transparent;
            this.btnOffsetVMin.RectWidth = 1;
            this.btnOffsetVMin.Size = new System.Drawing.Size(26, 24);
            this.btnOffsetVMin.TabIndex = 44;
            this.btnOffsetVMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetVMin.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnOffsetVMin.TipsText = "";
            this.btnOffsetVMin.BtnClick += new System.EventHandler(this.btnOffsetVMin_BtnClick);
            // 
            // btnOffsetHMax
            // 
            this.btnOffsetHMax.BackColor = System.Drawing.Color.White;
            this.btnOffsetHMax.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetHMax.BtnBackColor = System.Drawing.Color.White;
            this.btnOffsetHMax.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnOffsetHMax.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetHMax.BtnText = "";
            this.btnOffsetHMax.ConerRadius = 5;
            this.btnOffsetHMax.EnabledMouseEffect = false;
            this.btnOffsetHMax.FillColor = System.Drawing.Color.Transparent;
            this.btnOffsetHMax.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetHMax.Image = global::VelnoTix.Properties.Resources.ktSettingRight;
            this.btnOffsetHMax.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetHMax.ImageFontIcons = null;
            this.btnOffsetHMax.IsChecked = false;
            this.btnOffsetHMax.IsRadius = false;
            this.btnOffsetHMax.IsShowRect = false;
            this.btnOffsetHMax.IsShowTips = false;
            this.btnOffsetHMax.LineShow = false;
            this.btnOffsetHMax.Location = new System.Drawing.Point(409, 595);
            this.btnOffsetHMax.Name = "btnOffsetHMax";
            this.btnOffsetHMax.RectColor = System.Drawing.Color.Transparent;
            this.btnOffsetHMax.RectWidth = 1;
            this.btnOffsetHMax.Size = new System.Drawing.Size(26, 24);
            this.btnOffsetHMax.TabIndex = 43;
            this.btnOffsetHMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetHMax.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnOffsetHMax.TipsText = "";
            this.btnOffsetHMax.BtnClick += new System.EventHandler(this.btnOffsetHMax_BtnClick);
            // 
            // btnOffsetVMax
            // 
            this.btnOffsetVMax.BackColor = System.Drawing.Color.White;
            this.btnOffsetVMax.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetVMax.BtnBackColor = System.Drawing.Color.White;
            this.btnOffsetVMax.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnOffsetVMax.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetVMax.BtnText = "";
            this.btnOffsetVMax.ConerRadius = 5;
            this.btnOffsetVMax.EnabledMouseEffect = false;
            this.btnOffsetVMax.FillColor = System.Drawing.Color.Transparent;
            this.btnOffsetVMax.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetVMax.Image = global::VelnoTix.Properties.Resources.ktSettingBottom;
            this.btnOffsetVMax.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetVMax.ImageFontIcons = null;
            this.btnOffsetVMax.IsChecked = false;
            this.btnOffsetVMax.IsRadius = false;
            this.btnOffsetVMax.IsShowRect = false;
            this.btnOffsetVMax.IsShowTips = false;
            this.btnOffsetVMax.LineShow = false;
            this.btnOffsetVMax.Location = new System.Drawing.Point(409, 639);
            this.btnOffsetVMax.Name = "btnOffsetVMax";
            this.btnOffsetVMax.RectColor = System.Drawing.Color.Transparent;
            this.btnOffsetVMax.RectWidth = 1;
            this.btnOffsetVMax.Size = new System.Drawing.Size(26, 24);
            this.btnOffsetVMax.TabIndex = 42;
            this.btnOffsetVMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetVMax.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnOffsetVMax.TipsText = "";
            this.btnOffsetVMax.BtnClick += new System.EventHandler(this.btnOffsetVMax_BtnClick);
            // 
            // btnOffsetHMin
            // 
            this.btnOffsetHMin.BackColor = System.Drawing.Color.White;
            this.btnOffsetHMin.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetHMin.BtnBackColor = System.Drawing.Color.White;
            this.btnOffsetHMin.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnOffsetHMin.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetHMin.BtnText = "";
            this.btnOffsetHMin.ConerRadius = 5;
            this.btnOffsetHMin.EnabledMouseEffect = false;
            this.btnOffsetHMin.FillColor = System.Drawing.Color.Transparent;
            this.btnOffsetHMin.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOffsetHMin.Image = global::VelnoTix.Properties.Resources.ktSettingLeft;
            this.btnOffsetHMin.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetHMin.ImageFontIcons = null;
            this.btnOffsetHMin.IsChecked = false;
            this.btnOffsetHMin.IsRadius = false;
            this.btnOffsetHMin.IsShowRect = false;
            this.btnOffsetHMin.IsShowTips = false;
            this.btnOffsetHMin.LineShow = false;
            this.btnOffsetHMin.Location = new System.Drawing.Point(124, 595);
            this.btnOffsetHMin.Name = "btnOffsetHMin";
            this.btnOffsetHMin.RectColor = System.Drawing.Color.Transparent;
            this.btnOffsetHMin.RectWidth = 1;
            this.btnOffsetHMin.Size = new System.Drawing.Size(26, 24);
            this.btnOffsetHMin.TabIndex = 41;
            this.btnOffsetHMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOffsetHMin.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnOffsetHMin.TipsText = "";
            this.btnOffsetHMin.BtnClick += new System.EventHandler(this.btnOffsetHMin_BtnClick);
            // 
            // labelNoduMin
            // 
            this.labelNoduMin.AutoSize = true;
            this.labelNoduMin.ForeColor = System.Drawing.Color.Black;
            this.labelNoduMin.Location = new System.Drawing.Point(123, 442);
            this.labelNoduMin.Name = "labelNoduMin";
            this.labelNoduMin.Size = new System.Drawing.Size(15, 17);
            this.labelNoduMin.TabIndex = 56;
            this.labelNoduMin.Text = "1";
            // 
            // labelNoduAuto
            // 
            this.labelNoduAuto.AutoSize = true;
            this.labelNoduAuto.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.labelNoduAuto.Location = new System.Drawing.Point(232, 442);
            this.labelNoduAuto.Name = "labelNoduAuto";
            this.labelNoduAuto.Size = new System.Drawing.Size(15, 17);
            this.labelNoduAuto.TabIndex = 57;
            this.labelNoduAuto.Text = "1";
            // 
            // labelNoduMax
            // 
            this.labelNoduMax.AutoSize = true;
            this.labelNoduMax.ForeColor = System.Drawing.Color.Black;
            this.labelNoduMax.Location = new System.Drawing.Point(349, 442);
            this.labelNoduMax.Name = "labelNoduMax";
            this.labelNoduMax.Size = new System.Drawing.Size(15, 17);
            this.labelNoduMax.TabIndex = 58;
            this.labelNoduMax.Text = "9";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 10F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.label7.Location = new System.Drawing.Point(361, 621);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 16);
            this.label7.TabIndex = 59;
            this.label7.Text = "(右)";
            // 
            // labelHMAx
            // 
            this.labelHMAx.AutoSize = true;
            this.labelHMAx.ForeColor = System.Drawing.Color.Black;
            this.labelHMAx.Location = new System.Drawing.Point(342, 622);
            this.labelHMAx.Name = "labelHMAx";
            this.labelHMAx.Size = new System.Drawing.Size(22, 17);
            this.labelHMAx.TabIndex = 60;
            this.labelHMAx.Text = "48";
            // 
            // labelHMin
            // 
            this.labelHMin.AutoSize = true;
            this.labelHMin.ForeColor = System.Drawing.Color.Black;
            this.labelHMin.Location = new System.Drawing.Point(162, 624);
            this.labelHMin.Name = "labelHMin";
            this.labelHMin.Size = new System.Drawing.Size(27, 17);
            this.labelHMin.TabIndex = 62;
            this.labelHMin.Text = "-48";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 10F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.label10.Location = new System.Drawing.Point(185, 623);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 16);
            this.label10.TabIndex = 61;
            this.label10.Text = "(左)";
            // 
            // labelVMin
            // 
            this.labelVMin.AutoSize = true;
            this.labelVMin.ForeColor = System.Drawing.Color.Black;
            this.labelVMin.Location = new System.Drawing.Point(163, 670);
            this.labelVMin.Name = "labelVMin";
            this.labelVMin.Size = new System.Drawing.Size(27, 17);
            this.labelVMin.TabIndex = 66;
            this.labelVMin.Text = "-48";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 10F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.label12.Location = new System.Drawing.Point(186, 669);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 16);
            this.label12.TabIndex = 65;
            this.label12.Text = "(上)";
            // 
            // labelVMAx
            // 
            this.labelVMAx.AutoSize = true;
            this.labelVMAx.ForeColor = System.Drawing.Color.Black;
            this.labelVMAx.Location = new System.Drawing.Point(344, 669);
            this.labelVMAx.Name = "labelVMAx";
            this.labelVMAx.Size = new System.Drawing.Size(22, 17);
            this.labelVMAx.TabIndex = 64;
            this.labelVMAx.Text = "48";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 10F);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.label14.Location = new System.Drawing.Point(362, 669);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(32, 16);
            this.label14.TabIndex = 63;
            this.label14.Text = "(下)";
            // 
            // labelHAuto
            // 
            this.labelHAuto.AutoSize = true;
            this.labelHAuto.Font = new System.Drawing.Font("Arial", 10F);
            this.labelHAuto.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.labelHAuto.Location = new System.Drawing.Point(275, 624);
            this.labelHAuto.Name = "labelHAuto";
            this.labelHAuto.Size = new System.Drawing.Size(16, 16);
            this.labelHAuto.TabIndex = 67;
            this.labelHAuto.Text = "0";
            // 
            // labelVAuto
            // 
            this.labelVAuto.AutoSize = true;
            this.labelVAuto.Font = new System.Drawing.Font("Arial", 10F);
            this.labelVAuto.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.labelVAuto.Location = new System.Drawing.Point(275, 670);
            this.labelVAuto.Name = "labelVAuto";
            this.labelVAuto.Size = new System.Drawing.Size(16, 16);
            this.labelVAuto.TabIndex = 68;
            this.labelVAuto.Text = "0";
            // 
            // labelPaperGapAuto
            // 
            this.labelPaperGapAuto.AutoSize = true;
            this.labelPaperGapAuto.ForeColor = System.Drawing.Color.FromArgb(203, 203, 203);
            this.labelPaperGapAuto.Location = new System.Drawing.Point(144, 270);
            this.labelPaperGapAuto.Name = "labelPaperGapAuto";
            this.labelPaperGapAuto.Size = new System.Drawing.Size(15, 17);
            this.labelPaperGapAuto.TabIndex = 74;
            this.labelPaperGapAuto.Text = "1";
            // 
            // labelPaperGapleft
            // 
            this.labelPaperGapleft.AutoSize = true;
            this.labelPaperGapleft.ForeColor = System.Drawing.Color.Black;
            this.labelPaperGapleft.Location = new System.Drawing.Point(35, 270);
            this.labelPaperGapleft.Name = "labelPaperGapleft";
            this.labelPaperGapleft.Size = new System.Drawing.Size(15, 17);
            this.labelPaperGapleft.TabIndex = 73;
            this.labelPaperGapleft.Text = "1";
            // 
            // label11
            // 
            this.label11.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label11.Location = new System.Drawing.Point(21, 210);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 29);
            this.label11.TabIndex = 72;
            // 
            // trackBarPaperGap
            // 
            this.trackBarPaperGap.DcimalDigits = 0;
            this.trackBarPaperGap.IsShowTips = false;
            this.trackBarPaperGap.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            this.trackBarPaperGap.LineWidth = 4F;
            this.trackBarPaperGap.Location = new System.Drawing.Point(35, 238);
            this.trackBarPaperGap.MaxValue = 25F;
            this.trackBarPaperGap.MinValue = 1F;
            this.trackBarPaperGap.Name = "trackBarPaperGap";
            this.trackBarPaperGap.Size = new System.Drawing.Size(241, 33);
            this.trackBarPaperGap.TabIndex = 70;
            this.trackBarPaperGap.Text = "trackBar1";
            this.trackBarPaperGap.TipsFormat = null;
            this.trackBarPaperGap.Value = 1F;
            this.trackBarPaperGap.ValueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.trackBarPaperGap.ValueChanged += new System.EventHandler(this.trackBarPaperGap_ValueChanged);
            // 
            // labelPaperGap
            // 
            this.labelPaperGap.AutoSize = true;
            this.labelPaperGap.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelPaperGap.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labelPaperGap.Location = new System.Drawing.Point(37, 216);
            this.labelPaperGap.Name = "labelPaperGap";
            this.labelPaperGap.Size = new System.Drawing.Size(72, 17);
            this.labelPaperGap.TabIndex = 69;
            this.labelPaperGap.Text = "纸张间隙";
            // 
            // labelPaperGapRight
            // 
            this.labelPaperGapRight.AutoSize = true;
            this.labelPaperGapRight.ForeColor = System.Drawing.Color.Black;
            this.labelPaperGapRight.Location = new System.Drawing.Point(261, 270);
            this.labelPaperGapRight.Name = "labelPaperGapRight";
            this.labelPaperGapRight.Size = new System.Drawing.Size(22, 17);
            this.labelPaperGapRight.TabIndex = 75;
            this.labelPaperGapRight.Text = "25";
            // 
            // ucSplitLine_H5
            // 
            this.ucSplitLine_H5.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H5.Location = new System.Drawing.Point(26, 289);
            this.ucSplitLine_H5.Name = "ucSplitLine_H5";
            this.ucSplitLine_H5.Size = new System.Drawing.Size(450, 1);
            this.ucSplitLine_H5.TabIndex = 76;
            this.ucSplitLine_H5.TabStop = false;
            // 
            // label17
            // 
            this.label17.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label17.Location = new System.Drawing.Point(21, 137);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(15, 29);
            this.label17.TabIndex = 82;
            // 
            // ucSplitLine_H6
            // 
            this.ucSplitLine_H6.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H6.Location = new System.Drawing.Point(28, 203);
            this.ucSplitLine_H6.Name = "ucSplitLine_H6";
            this.ucSplitLine_H6.Size = new System.Drawing.Size(450, 1);
            this.ucSplitLine_H6.TabIndex = 81;
            this.ucSplitLine_H6.TabStop = false;
            // 
            // radioBlackMark
            // 
            this.radioBlackMark.Checked = false;
            this.radioBlackMark.GroupName = null;
            this.radioBlackMark.Location = new System.Drawing.Point(320, 3);
            this.radioBlackMark.Name = "radioBlackMark";
            this.radioBlackMark.Size = new System.Drawing.Size(195, 30);
            this.radioBlackMark.TabIndex = 80;
            this.radioBlackMark.TextValue = "黑标卡纸";
            // 
            // radioBlack
            // 
            this.radioBlack.Checked = false;
            this.radioBlack.GroupName = null;
            this.radioBlack.Location = new System.Drawing.Point(157, 4);
            this.radioBlack.Name = "radioBlack";
            this.radioBlack.Size = new System.Drawing.Size(153, 30);
            this.radioBlack.TabIndex = 79;
            this.radioBlack.TextValue = "黑标";
            // 
            // radioDic
            // 
            this.radioDic.Checked = false;
            this.radioDic.GroupName = null;
            this.radioDic.Location = new System.Drawing.Point(6, 3);
            this.radioDic.Name = "radioDic";
            this.radioDic.Size = new System.Drawing.Size(143, 30);
            this.radioDic.TabIndex = 78;
            this.radioDic.TextValue = "间隙";
            // 
            // labPaperType
            // 
            this.labPaperType.AutoSize = true;
            this.labPaperType.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPaperType.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labPaperType.Location = new System.Drawing.Point(37, 144);
            this.labPaperType.Name = "labPaperType";
            this.labPaperType.Size = new System.Drawing.Size(72, 17);
            this.labPaperType.TabIndex = 77;
            this.labPaperType.Text = "纸张类型";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioBlack);
            this.panel1.Controls.Add(this.radioDic);
            this.panel1.Controls.Add(this.radioBlackMark);
            this.panel1.Location = new System.Drawing.Point(28, 164);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(517, 35);
            this.panel1.TabIndex = 83;
            // 
            // PrintSetings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1223, 766);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.ucSplitLine_H6);
            this.Controls.Add(this.labPaperType);
            this.Controls.Add(this.ucSplitLine_H5);
            this.Controls.Add(this.labelPaperGapAuto);
            this.Controls.Add(this.labelPaperGapleft);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.labelPaperGap);
            this.Controls.Add(this.labelPaperGapRight);
            this.Controls.Add(this.labelVAuto);
            this.Controls.Add(this.labelHAuto);
            this.Controls.Add(this.labelVMin);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labelVMAx);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.labelHMin);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.labelHMAx);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelNoduAuto);
            this.Controls.Add(this.labelNoduMin);
            this.Controls.Add(this.numPrintNum);
            this.Controls.Add(this.panTop);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ucSplitLine_H4);
            this.Controls.Add(this.ucSplitLine_H3);
            this.Controls.Add(this.ucSplitLine_H2);
            this.Controls.Add(this.ucSplitLine_H1);
            this.Controls.Add(this.btnOffsetVMin);
            this.Controls.Add(this.btnOffsetHMax);
            this.Controls.Add(this.btnOffsetVMax);
            this.Controls.Add(this.btnOffsetHMin);
            this.Controls.Add(this.numPrintOffsetV);
            this.Controls.Add(this.numPrintOffsetH);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.panelPrintImage);
            this.Controls.Add(this.labPrintOffsetV);
            this.Controls.Add(this.labPrintOffsetH);
            this.Controls.Add(this.labPrintOffset);
            this.Controls.Add(this.isOnebyOne);
            this.Controls.Add(this.labOneByOne);
            this.Controls.Add(this.labNumberMM);
            this.Controls.Add(this.labNumber);
            this.Controls.Add(this.labPrintNumber);
            this.Controls.Add(this.labNodu);
            this.Controls.Add(this.labPrintNodu);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textRangeLast);
            this.Controls.Add(this.textRangeStart);
            this.Controls.Add(this.radioRange);
            this.Controls.Add(this.radioCurrent);
            this.Controls.Add(this.radioAll);
            this.Controls.Add(this.labPrintRange);
            this.Controls.Add(this.labDeviceName);
            this.Controls.Add(this.labCurrentDevice);
            this.Controls.Add(this.labConnect);
            this.Controls.Add(this.labelNoduMax);
            this.Controls.Add(this.trackBarPaperGap);
            this.Controls.Add(this.numNodu);
            this.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "PrintSetings";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = " ";
            this.Load += new System.EventHandler(this.PrintSetings_Load);
            this.panelPrintImage.ResumeLayout(false);
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labConnect;
        private System.Windows.Forms.Label labCurrentDevice;
        private System.Windows.Forms.Label labDeviceName;
        private System.Windows.Forms.Label labPrintRange;
        private Vellevia.Forms.LansaVioUI.RadioButton radioAll;
        private Vellevia.Forms.LansaVioUI.RadioButton radioCurrent;
        private Vellevia.Forms.LansaVioUI.RadioButton radioRange;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textRangeStart;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textRangeLast;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labPrintNodu;
        private Vellevia.Forms.LansaVioUI.TrackBar numNodu;
        private System.Windows.Forms.Label labNodu;
        private System.Windows.Forms.Label labPrintNumber;
        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.Label labNumberMM;
        private System.Windows.Forms.Label labOneByOne;
        private Vellevia.Forms.LansaVioUI.Switch isOnebyOne;
        private System.Windows.Forms.Label labPrintOffset;
        private System.Windows.Forms.Label labPrintOffsetH;
        private System.Windows.Forms.Label labPrintOffsetV;
        private Vellevia.Forms.LansaVioUI.ControlBase panelPrintImage;
        private Vellevia.Forms.LansaVioUI.BtnExt btnPrint;
        private Vellevia.Forms.LansaVioUI.TrackBar numPrintOffsetH;
        private Vellevia.Forms.LansaVioUI.TrackBar numPrintOffsetV;
        private Vellevia.Forms.LansaVioUI.BtnImg btnOffsetHMin;
        private Vellevia.Forms.LansaVioUI.BtnImg btnOffsetVMax;
        private Vellevia.Forms.LansaVioUI.BtnImg btnOffsetHMax;
        private Vellevia.Forms.LansaVioUI.BtnImg btnOffsetVMin;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H1;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H2;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H3;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Label labClose;
        private System.Windows.Forms.Label labHeader;
        private Vellevia.Forms.LansaVioUI.NumTextBox numPrintNum;
        private Vellevia.Forms.LansaVioUI.ImageListView imageListView1;
        private System.Windows.Forms.Label labelNoduMin;
        private System.Windows.Forms.Label labelNoduAuto;
        private System.Windows.Forms.Label labelNoduMax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelHMAx;
        private System.Windows.Forms.Label labelHMin;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelVMin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label labelVMAx;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label labelHAuto;
        private System.Windows.Forms.Label labelVAuto;
        private System.Windows.Forms.Label labelPaperGapAuto;
        private System.Windows.Forms.Label labelPaperGapleft;
        private System.Windows.Forms.Label label11;
        private Vellevia.Forms.LansaVioUI.TrackBar trackBarPaperGap;
        private System.Windows.Forms.Label labelPaperGap;
        private System.Windows.Forms.Label labelPaperGapRight;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H5;
        private System.Windows.Forms.Label label17;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H6;
        private Vellevia.Forms.LansaVioUI.RadioButton radioBlackMark;
        private Vellevia.Forms.LansaVioUI.RadioButton radioBlack;
        private Vellevia.Forms.LansaVioUI.RadioButton radioDic;
        private System.Windows.Forms.Label labPaperType;
        private System.Windows.Forms.Panel panel1;
    }
}
