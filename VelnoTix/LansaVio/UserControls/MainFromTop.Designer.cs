namespace VelnoTix.LansaVio.UserControls
{
    partial class MainFromTop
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFromTop));
            this.panelTop = new System.Windows.Forms.Panel();
            this.dropDownBtn1 = new Vellevia.Forms.LansaVioUI.DropDownBtn();
            this.ucSplitLine_V4 = new Vellevia.Forms.LansaVioUI.UCSplitLine_V();
            this.ucSplitLine_V3 = new Vellevia.Forms.LansaVioUI.UCSplitLine_V();
            this.ucSplitLine_V2 = new Vellevia.Forms.LansaVioUI.UCSplitLine_V();
            this.ucSplitLine_V1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_V();
            this.btnImg1 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnShowPrint = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnNewFIle = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.labDirection = new System.Windows.Forms.Label();
            this.btnsDirection = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.btnDirectionRight = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnDirectionTop = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labAlign = new System.Windows.Forms.Label();
            this.BtnsAlign = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.btnAlignCenterX = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnAlignLeft = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnAlignRight = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnAlignCenterY = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnAlignTop = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnAlignBottom = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labOverturn = new System.Windows.Forms.Label();
            this.BtnsOverturn = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.btnOverturnX = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnOverturnY = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnMeasure = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnClear = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnExchange = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnMirror = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnRefresh = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnUnlock = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnIock = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnBack = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnWithdraw = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnTemplateLabel = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnDeviceType = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.panelTop.SuspendLayout();
            this.btnsDirection.SuspendLayout();
            this.BtnsAlign.SuspendLayout();
            this.BtnsOverturn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTop.Controls.Add(this.dropDownBtn1);
            this.panelTop.Controls.Add(this.ucSplitLine_V4);
            this.panelTop.Controls.Add(this.ucSplitLine_V3);
            this.panelTop.Controls.Add(this.ucSplitLine_V2);
            this.panelTop.Controls.Add(this.ucSplitLine_V1);
            this.panelTop.Controls.Add(this.btnImg1);
            this.panelTop.Controls.Add(this.btnShowPrint);
            this.panelTop.Controls.Add(this.btnNewFIle);
            this.panelTop.Controls.Add(this.labDirection);
            this.panelTop.Controls.Add(this.btnsDirection);
            this.panelTop.Controls.Add(this.labAlign);
            this.panelTop.Controls.Add(this.BtnsAlign);
            this.panelTop.Controls.Add(this.labOverturn);
            this.panelTop.Controls.Add(this.BtnsOverturn);
            this.panelTop.Controls.Add(this.btnMeasure);
            this.panelTop.Controls.Add(this.btnClear);
            this.panelTop.Controls.Add(this.btnExchange);
            this.panelTop.Controls.Add(this.btnMirror);
            this.panelTop.Controls.Add(this.btnRefresh);
            this.panelTop.Controls.Add(this.btnUnlock);
            this.panelTop.Controls.Add(this.btnIock);
            this.panelTop.Controls.Add(this.btnBack);
            this.panelTop.Controls.Add(this.btnWithdraw);
            this.panelTop.Controls.Add(this.btnTemplateLabel);
            this.panelTop.Controls.Add(this.btnDeviceType);
            this.panelTop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelTop.Location = new System.Drawing.Point(1, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1872, 53);
            this.panelTop.TabIndex = 3;
            // 
            // dropDownBtn1
            // 
            this.dropDownBtn1.BackColor = System.Drawing.Color.White;
            this.dropDownBtn1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dropDownBtn1.BtnBackColor = System.Drawing.Color.White;
            this.dropDownBtn1.BtnFont = new System.Drawing.Font("黑体", 10F);
            this.dropDownBtn1.BtnForeColor = System.Drawing.Color.Black;
            this.dropDownBtn1.Btns = new string[] {
        "保存文件",
        "保存所有文件",
        "保存为模板"};
            this.dropDownBtn1.BtnText = "保存";
            this.dropDownBtn1.ConerRadius = 5;
            this.dropDownBtn1.DropPanelHeight = -1;
            this.dropDownBtn1.EnabledMouseEffect = false;
            this.dropDownBtn1.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.dropDownBtn1.Font = new System.Drawing.Font("黑体", 9F);
            this.dropDownBtn1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.dropDownBtn1.Icons = null;
            this.dropDownBtn1.IconSelects = null;
            this.dropDownBtn1.Image = null;
            this.dropDownBtn1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dropDownBtn1.ImageFontIcons = null;
            this.dropDownBtn1.IsChecked = false;
            this.dropDownBtn1.IsControlWidth = false;
            this.dropDownBtn1.IsRadius = true;
            this.dropDownBtn1.IsShowRect = false;
            this.dropDownBtn1.IsShowTips = false;
            this.dropDownBtn1.LineShow = false;
            this.dropDownBtn1.Location = new System.Drawing.Point(1568, 12);
            this.dropDownBtn1.Name = "dropDownBtn1";
            this.dropDownBtn1.RectColor = System.Drawing.Color.DarkGray;
            this.dropDownBtn1.RectWidth = 1;
            this.dropDownBtn1.Size = new System.Drawing.Size(64, 30);
            this.dropDownBtn1.TabIndex = 25;
            this.dropDownBtn1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dropDownBtn1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.dropDownBtn1.TipsText = "";
            this.dropDownBtn1.BtnClick += new System.EventHandler(this.dropDownBtn1_BtnClick);
            // 
            // ucSplitLine_V4
            // 
            this.ucSplitLine_V4.BackColor = System.Drawing.Color.FromArgb(227, 228, 231);
            this.ucSplitLine_V4.Location = new System.Drawing.Point(1393, 7);
            this.ucSplitLine_V4.Name = "ucSplitLine_V4";
            this.ucSplitLine_V4.Size = new System.Drawing.Size(1, 38);
            this.ucSplitLine_V4.TabIndex = 24;
            this.ucSplitLine_V4.TabStop = false;
            // 
            // ucSplitLine_V3
            // 
            this.ucSplitLine_V3.BackColor = System.Drawing.Color.FromArgb(227, 228, 231);
            this.ucSplitLine_V3.Location = new System.Drawing.Point(1223, 7);
            this.ucSplitLine_V3.Name = "ucSplitLine_V3";
            this.ucSplitLine_V3.Size = new System.Drawing.Size(1, 38);
            this.ucSplitLine_V3.TabIndex = 23;
            this.ucSplitLine_V3.TabStop = false;
            // 
            // ucSplitLine_V2
            // 
            this.ucSplitLine_V2.BackColor = System.Drawing.Color.FromArgb(227, 228, 231);
            this.ucSplitLine_V2.Location = new System.Drawing.Point(923, 7);
            this.ucSplitLine_V2.Name = "ucSplitLine_V2";
            this.ucSplitLine_V2.Size = new System.Drawing.Size(1, 38);
            this.ucSplitLine_V2.TabIndex = 22;
            this.ucSplitLine_V2.TabStop = false;
            // 
            // ucSplitLine_V1
            // 
            this.ucSplitLine_V1.BackColor = System.Drawing.Color.FromArgb(227, 228, 231);
            this.ucSplitLine_V1.Location = new System.Drawing.Point(365, 7);
            this.ucSplitLine_V1.Name = "ucSplitLine_V1";
            this.ucSplitLine_V1.Size = new System.Drawing.Size(1, 38);
            this.ucSplitLine_V1.TabIndex = 21;
            this.ucSplitLine_V1.TabStop = false;
            // 
            // btnImg1
            // 
            this.btnImg1.BackColor = System.Drawing.Color.Transparent;
            this.btnImg1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg1.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnImg1.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnImg1.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnImg1.BtnText = "";
            this.btnImg1.ConerRadius = 5;
            this.btnImg1.EnabledMouseEffect = false;
            this.btnImg1.FillColor = System.Drawing.Color.Transparent;
            this.btnImg1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnImg1.Image = VelnoTix.Properties.Resources.ktCommonBack;
            this.btnImg1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg1.ImageFontIcons = null;
            this.btnImg1.IsChecked = false;
            this.btnImg1.IsRadius = true;
            this.btnImg1.IsShowRect = true;
            this.btnImg1.IsShowTips = false;
            this.btnImg1.LineShow = false;
            this.btnImg1.Location = new System.Drawing.Point(10, 16);
            this.btnImg1.Name = "btnImg1";
            this.btnImg1.RectColor = System.Drawing.Color.Transparent;
            this.btnImg1.RectWidth = 1;
            this.btnImg1.Size = new System.Drawing.Size(20, 20);
            this.btnImg1.TabIndex = 20;
            this.btnImg1.Tag = "后退";
            this.btnImg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnImg1.TipsText = "";
            this.btnImg1.BtnClick += new System.EventHandler(this.btnImg1_BtnClick);
            // 
            // btnShowPrint
            // 
            this.btnShowPrint.BackColor = System.Drawing.Color.White;
            this.btnShowPrint.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnShowPrint.BtnBackColor = System.Drawing.Color.White;
            this.btnShowPrint.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnShowPrint.BtnForeColor = System.Drawing.Color.White;
            this.btnShowPrint.BtnText = "预览打印";
            this.btnShowPrint.ConerRadius = 5;
            this.btnShowPrint.EnabledMouseEffect = false;
            this.btnShowPrint.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnShowPrint.Font = new System.Drawing.Font("黑体", 9F);
            this.btnShowPrint.IsChecked = false;
            this.btnShowPrint.IsRadius = true;
            this.btnShowPrint.IsShowRect = true;
            this.btnShowPrint.IsShowTips = false;
            this.btnShowPrint.Location = new System.Drawing.Point(1715, 7);
            this.btnShowPrint.Name = "btnShowPrint";
            this.btnShowPrint.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnShowPrint.RectWidth = 1;
            this.btnShowPrint.Size = new System.Drawing.Size(113, 39);
            this.btnShowPrint.TabIndex = 18;
            this.btnShowPrint.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnShowPrint.TipsText = "";
            this.btnShowPrint.BtnClick += new System.EventHandler(this.btnShowPrint_BtnClick_1);
            // 
            // btnNewFIle
            // 
            this.btnNewFIle.BackColor = System.Drawing.Color.White;
            this.btnNewFIle.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNewFIle.BtnBackColor = System.Drawing.Color.White;
            this.btnNewFIle.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.btnNewFIle.BtnForeColor = System.Drawing.Color.Black;
            this.btnNewFIle.BtnText = "新增段";
            this.btnNewFIle.ConerRadius = 5;
            this.btnNewFIle.EnabledMouseEffect = false;
            this.btnNewFIle.FillColor = System.Drawing.Color.FromArgb(226, 226, 226);
            this.btnNewFIle.Font = new System.Drawing.Font("黑体", 9F);
            this.btnNewFIle.IsChecked = false;
            this.btnNewFIle.IsRadius = true;
            this.btnNewFIle.IsShowRect = false;
            this.btnNewFIle.IsShowTips = false;
            this.btnNewFIle.Location = new System.Drawing.Point(1465, 12);
            this.btnNewFIle.Name = "btnNewFIle";
            this.btnNewFIle.RectColor = System.Drawing.Color.DarkGray;
            this.btnNewFIle.RectWidth = 1;
            this.btnNewFIle.Size = new System.Drawing.Size(64, 30);
            this.btnNewFIle.TabIndex = 17;
            this.btnNewFIle.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnNewFIle.TipsText = "";
            this.btnNewFIle.BtnClick += new System.EventHandler(this.btnNewFIle_BtnClick);
            // 
            // labDirection
            // 
            this.labDirection.AutoSize = true;
            this.labDirection.Font = new System.Drawing.Font("黑体", 10F);
            this.labDirection.Location = new System.Drawing.Point(1277, 33);
            this.labDirection.Name = "labDirection";
            this.labDirection.Size = new System.Drawing.Size(63, 15);
            this.labDirection.TabIndex = 16;
            this.labDirection.Text = "文本方向";
            // 
            // btnsDirection
            // 
            this.btnsDirection.ConerRadius = 5;
            this.btnsDirection.Controls.Add(this.btnDirectionRight);
            this.btnsDirection.Controls.Add(this.btnDirectionTop);
            this.btnsDirection.FillColor = System.Drawing.Color.White;
            this.btnsDirection.IsRadius = true;
            this.btnsDirection.IsShowRect = false;
            this.btnsDirection.Location = new System.Drawing.Point(1277, 8);
            this.btnsDirection.Name = "btnsDirection";
            this.btnsDirection.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnsDirection.RectWidth = 1;
            this.btnsDirection.Size = new System.Drawing.Size(58, 24);
            this.btnsDirection.TabIndex = 15;
            // 
            // btnDirectionRight
            // 
            this.btnDirectionRight.BackColor = System.Drawing.Color.Transparent;
            this.btnDirectionRight.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDirectionRight.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDirectionRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnDirectionRight.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnDirectionRight.BtnText = "";
            this.btnDirectionRight.ConerRadius = 5;
            this.btnDirectionRight.EnabledMouseEffect = false;
            this.btnDirectionRight.FillColor = System.Drawing.Color.Transparent;
            this.btnDirectionRight.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnDirectionRight.Image = ((System.Drawing.Image)(resources.GetObject("btnDirectionRight.Image")));
            this.btnDirectionRight.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDirectionRight.ImageFontIcons = null;
            this.btnDirectionRight.IsChecked = false;
            this.btnDirectionRight.IsRadius = true;
            this.btnDirectionRight.IsShowRect = true;
            this.btnDirectionRight.IsShowTips = false;
            this.btnDirectionRight.LineShow = false;
            this.btnDirectionRight.Location = new System.Drawing.Point(34, 2);
            this.btnDirectionRight.Name = "btnDirectionRight";
            this.btnDirectionRight.RectColor = System.Drawing.Color.Transparent;
            this.btnDirectionRight.RectWidth = 1;
            this.btnDirectionRight.Size = new System.Drawing.Size(20, 20);
            this.btnDirectionRight.TabIndex = 5;
            this.btnDirectionRight.Tag = "前进";
            this.btnDirectionRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDirectionRight.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnDirectionRight.TipsText = "";
            this.btnDirectionRight.BtnClick += new System.EventHandler(this.btnDirectionRight_BtnClick);
            // 
            // btnDirectionTop
            // 
            this.btnDirectionTop.BackColor = System.Drawing.Color.Transparent;
            this.btnDirectionTop.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDirectionTop.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDirectionTop.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnDirectionTop.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnDirectionTop.BtnText = "";
            this.btnDirectionTop.ConerRadius = 5;
            this.btnDirectionTop.EnabledMouseEffect = false;
            this.btnDirectionTop.FillColor = System.Drawing.Color.Transparent;
            this.btnDirectionTop.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnDirectionTop.Image = ((System.Drawing.Image)(resources.GetObject("btnDirectionTop.Image")));
            this.btnDirectionTop.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDirectionTop.ImageFontIcons = null;
            this.btnDirectionTop.IsChecked = false;
            this.btnDirectionTop.IsRadius = true;
            this.btnDirectionTop.IsShowRect = true;
            this.btnDirectionTop.IsShowTips = false;
            this.btnDirectionTop.LineShow = false;
            this.btnDirectionTop.Location = new System.Drawing.Point(9, 2);
            this.btnDirectionTop.Name = "btnDirectionTop";
            this.btnDirectionTop.RectColor = System.Drawing.Color.Transparent;
            this.btnDirectionTop.RectWidth = 1;
            this.btnDirectionTop.Size = new System.Drawing.Size(20, 20);
            this.btnDirectionTop.TabIndex = 4;
            this.btnDirectionTop.Tag = "后退";
            this.btnDirectionTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDirectionTop.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnDirectionTop.TipsText = "";
            this.btnDirectionTop.BtnClick += new System.EventHandler(this.btnDirectionTop_BtnClick);
            // 
            // labAlign
            // 
            this.labAlign.AutoSize = true;
            this.labAlign.Font = new System.Drawing.Font("黑体", 10F);
            this.labAlign.Location = new System.Drawing.Point(1099, 35);
            this.labAlign.Name = "labAlign";
            this.labAlign.Size = new System.Drawing.Size(35, 15);
            this.labAlign.TabIndex = 14;
            this.labAlign.Text = "对齐";
            // 
            // BtnsAlign
            // 
            this.BtnsAlign.ConerRadius = 5;
            this.BtnsAlign.Controls.Add(this.btnAlignCenterX);
            this.BtnsAlign.Controls.Add(this.btnAlignLeft);
            this.BtnsAlign.Controls.Add(this.btnAlignRight);
            this.BtnsAlign.Controls.Add(this.btnAlignCenterY);
            this.BtnsAlign.Controls.Add(this.btnAlignTop);
            this.BtnsAlign.Controls.Add(this.btnAlignBottom);
            this.BtnsAlign.FillColor = System.Drawing.Color.White;
            this.BtnsAlign.IsRadius = true;
            this.BtnsAlign.IsShowRect = false;
            this.BtnsAlign.Location = new System.Drawing.Point(1035, 8);
            this.BtnsAlign.Name = "BtnsAlign";
            this.BtnsAlign.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.BtnsAlign.RectWidth = 1;
            this.BtnsAlign.Size = new System.Drawing.Size(159, 24);
            this.BtnsAlign.TabIndex = 13;
            // 
            // btnAlignCenterX
            // 
            this.btnAlignCenterX.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterX.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignCenterX.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterX.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignCenterX.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignCenterX.BtnText = "";
            this.btnAlignCenterX.ConerRadius = 5;
            this.btnAlignCenterX.EnabledMouseEffect = false;
            this.btnAlignCenterX.FillColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterX.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignCenterX.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignCenterX.Image")));
            this.btnAlignCenterX.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignCenterX.ImageFontIcons = null;
            this.btnAlignCenterX.IsChecked = false;
            this.btnAlignCenterX.IsRadius = true;
            this.btnAlignCenterX.IsShowRect = true;
            this.btnAlignCenterX.IsShowTips = false;
            this.btnAlignCenterX.LineShow = false;
            this.btnAlignCenterX.Location = new System.Drawing.Point(108, 2);
            this.btnAlignCenterX.Name = "btnAlignCenterX";
            this.btnAlignCenterX.RectColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterX.RectWidth = 1;
            this.btnAlignCenterX.Size = new System.Drawing.Size(20, 20);
            this.btnAlignCenterX.TabIndex = 7;
            this.btnAlignCenterX.Tag = "前进";
            this.btnAlignCenterX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignCenterX.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignCenterX.TipsText = "";
            this.btnAlignCenterX.BtnClick += new System.EventHandler(this.btnAlignCenterX_BtnClick);
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignLeft.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignLeft.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAlignLeft.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignLeft.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignLeft.BtnText = "";
            this.btnAlignLeft.ConerRadius = 5;
            this.btnAlignLeft.EnabledMouseEffect = false;
            this.btnAlignLeft.FillColor = System.Drawing.Color.Transparent;
            this.btnAlignLeft.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignLeft.Image")));
            this.btnAlignLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignLeft.ImageFontIcons = null;
            this.btnAlignLeft.IsChecked = false;
            this.btnAlignLeft.IsRadius = true;
            this.btnAlignLeft.IsShowRect = true;
            this.btnAlignLeft.IsShowTips = false;
            this.btnAlignLeft.LineShow = false;
            this.btnAlignLeft.Location = new System.Drawing.Point(82, 2);
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.RectColor = System.Drawing.Color.Transparent;
            this.btnAlignLeft.RectWidth = 1;
            this.btnAlignLeft.Size = new System.Drawing.Size(20, 20);
            this.btnAlignLeft.TabIndex = 7;
            this.btnAlignLeft.Tag = "前进";
            this.btnAlignLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignLeft.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignLeft.TipsText = "";
            this.btnAlignLeft.BtnClick += new System.EventHandler(this.btnAlignLeft_BtnClick);
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignRight.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignRight.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAlignRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignRight.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignRight.BtnText = "";
            this.btnAlignRight.ConerRadius = 5;
            this.btnAlignRight.EnabledMouseEffect = false;
            this.btnAlignRight.FillColor = System.Drawing.Color.Transparent;
            this.btnAlignRight.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignRight.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignRight.Image")));
            this.btnAlignRight.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignRight.ImageFontIcons = null;
            this.btnAlignRight.IsChecked = false;
            this.btnAlignRight.IsRadius = true;
            this.btnAlignRight.IsShowRect = true;
            this.btnAlignRight.IsShowTips = false;
            this.btnAlignRight.LineShow = false;
            this.btnAlignRight.Location = new System.Drawing.Point(134, 2);
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.RectColor = System.Drawing.Color.Transparent;
            this.btnAlignRight.RectWidth = 1;
            this.btnAlignRight.Size = new System.Drawing.Size(20, 20);
            this.btnAlignRight.TabIndex = 6;
            this.btnAlignRight.Tag = "后退";
            this.btnAlignRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignRight.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignRight.TipsText = "";
            this.btnAlignRight.BtnClick += new System.EventHandler(this.btnAlignRight_BtnClick);
            // 
            // btnAlignCenterY
            // 
            this.btnAlignCenterY.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterY.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignCenterY.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterY.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignCenterY.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignCenterY.BtnText = "";
            this.btnAlignCenterY.ConerRadius = 5;
            this.btnAlignCenterY.EnabledMouseEffect = false;
            this.btnAlignCenterY.FillColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterY.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignCenterY.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignCenterY.Image")));
            this.btnAlignCenterY.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignCenterY.ImageFontIcons = null;
            this.btnAlignCenterY.IsChecked = false;
            this.btnAlignCenterY.IsRadius = true;
            this.btnAlignCenterY.IsShowRect = true;
            this.btnAlignCenterY.IsShowTips = false;
            this.btnAlignCenterY.LineShow = false;
            this.btnAlignCenterY.Location = new System.Drawing.Point(56, 2);
            this.btnAlignCenterY.Name = "btnAlignCenterY";
            this.btnAlignCenterY.RectColor = System.Drawing.Color.Transparent;
            this.btnAlignCenterY.RectWidth = 1;
            this.btnAlignCenterY.Size = new System.Drawing.Size(20, 20);
            this.btnAlignCenterY.TabIndex = 6;
            this.btnAlignCenterY.Tag = "后退";
            this.btnAlignCenterY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignCenterY.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignCenterY.TipsText = "";
            this.btnAlignCenterY.BtnClick += new System.EventHandler(this.btnAlignCenterY_BtnClick);
            // 
            // btnAlignTop
            // 
            this.btnAlignTop.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignTop.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignTop.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAlignTop.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignTop.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignTop.BtnText = "";
            this.btnAlignTop.ConerRadius = 5;
            this.btnAlignTop.EnabledMouseEffect = false;
            this.btnAlignTop.FillColor = System.Drawing.Color.Transparent;
            this.btnAlignTop.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignTop.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignTop.Image")));
            this.btnAlignTop.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignTop.ImageFontIcons = null;
            this.btnAlignTop.IsChecked = false;
            this.btnAlignTop.IsRadius = true;
            this.btnAlignTop.IsShowRect = true;
            this.btnAlignTop.IsShowTips = false;
            this.btnAlignTop.LineShow = false;
            this.btnAlignTop.Location = new System.Drawing.Point(30, 2);
            this.btnAlignTop.Name = "btnAlignTop";
            this.btnAlignTop.RectColor = System.Drawing.Color.Transparent;
            this.btnAlignTop.RectWidth = 1;
            this.btnAlignTop.Size = new System.Drawing.Size(20, 20);
            this.btnAlignTop.TabIndex = 5;
            this.btnAlignTop.Tag = "前进";
            this.btnAlignTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignTop.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignTop.TipsText = "";
            this.btnAlignTop.BtnClick += new System.EventHandler(this.btnAlignTop_BtnClick);
            // 
            // btnAlignBottom
            // 
            this.btnAlignBottom.BackColor = System.Drawing.Color.Transparent;
            this.btnAlignBottom.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignBottom.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnAlignBottom.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignBottom.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignBottom.BtnText = "";
            this.btnAlignBottom.ConerRadius = 5;
            this.btnAlignBottom.EnabledMouseEffect = false;
            this.btnAlignBottom.FillColor = System.Drawing.Color.Transparent;
            this.btnAlignBottom.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnAlignBottom.Image")));
            this.btnAlignBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignBottom.ImageFontIcons = null;
            this.btnAlignBottom.IsChecked = false;
            this.btnAlignBottom.IsRadius = true;
            this.btnAlignBottom.IsShowRect = true;
            this.btnAlignBottom.IsShowTips = false;
            this.btnAlignBottom.LineShow = false;
            this.btnAlignBottom.Location = new System.Drawing.Point(4, 2);
            this.btnAlignBottom.Name = "btnAlignBottom";
            this.btnAlignBottom.RectColor = System.Drawing.Color.Transparent;
            this.btnAlignBottom.RectWidth = 1;
            this.btnAlignBottom.Size = new System.Drawing.Size(20, 20);
            this.btnAlignBottom.TabIndex = 4;
            this.btnAlignBottom.Tag = "后退";
            this.btnAlignBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignBottom.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignBottom.TipsText = "";
            this.btnAlignBottom.BtnClick += new System.EventHandler(this.btnAlignBottom_BtnClick);
            // 
            // labOverturn
            // 
            this.labOverturn.AutoSize = true;
            this.labOverturn.Font = new System.Drawing.Font("黑体", 10F);
            this.labOverturn.Location = new System.Drawing.Point(968, 35);
            this.labOverturn.Name = "labOverturn";
            this.labOverturn.Size = new System.Drawing.Size(35, 15);
            this.labOverturn.TabIndex = 12;
            this.labOverturn.Text = "翻转";
            // 
            // BtnsOverturn
            // 
            this.BtnsOverturn.ConerRadius = 5;
            this.BtnsOverturn.Controls.Add(this.btnOverturnX);
            this.BtnsOverturn.Controls.Add(this.btnOverturnY);
            this.BtnsOverturn.FillColor = System.Drawing.Color.White;
            this.BtnsOverturn.IsRadius = true;
            this.BtnsOverturn.IsShowRect = false;
            this.BtnsOverturn.Location = new System.Drawing.Point(953, 8);
            this.BtnsOverturn.Name = "BtnsOverturn";
            this.BtnsOverturn.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.BtnsOverturn.RectWidth = 1;
            this.BtnsOverturn.Size = new System.Drawing.Size(58, 24);
            this.BtnsOverturn.TabIndex = 11;
            // 
            // btnOverturnX
            // 
            this.btnOverturnX.BackColor = System.Drawing.Color.Transparent;
            this.btnOverturnX.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverturnX.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOverturnX.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnOverturnX.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOverturnX.BtnText = "";
            this.btnOverturnX.ConerRadius = 5;
            this.btnOverturnX.EnabledMouseEffect = false;
            this.btnOverturnX.FillColor = System.Drawing.Color.Transparent;
            this.btnOverturnX.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOverturnX.Image = ((System.Drawing.Image)(resources.GetObject("btnOverturnX.Image")));
            this.btnOverturnX.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverturnX.ImageFontIcons = null;
            this.btnOverturnX.IsChecked = false;
            this.btnOverturnX.IsRadius = true;
            this.btnOverturnX.IsShowRect = true;
            this.btnOverturnX.IsShowTips = false;
            this.btnOverturnX.LineShow = false;
            this.btnOverturnX.Location = new System.Drawing.Point(34, 2);
            this.btnOverturnX.Name = "btnOverturnX";
            this.btnOverturnX.RectColor = System.Drawing.Color.Transparent;
            this.btnOverturnX.RectWidth = 1;
            this.btnOverturnX.Size = new System.Drawing.Size(21, 21);
            this.btnOverturnX.TabIndex = 5;
            this.btnOverturnX.Tag = "前进";
            this.btnOverturnX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverturnX.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnOverturnX.TipsText = "";
            this.btnOverturnX.BtnClick += new System.EventHandler(this.btnOverturnX_BtnClick);
            // 
            // btnOverturnY
            // 
            this.btnOverturnY.BackColor = System.Drawing.Color.Transparent;
            this.btnOverturnY.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverturnY.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnOverturnY.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnOverturnY.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOverturnY.BtnText = "";
            this.btnOverturnY.ConerRadius = 5;
            this.btnOverturnY.EnabledMouseEffect = false;
            this.btnOverturnY.FillColor = System.Drawing.Color.Transparent;
            this.btnOverturnY.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnOverturnY.Image = ((System.Drawing.Image)(resources.GetObject("btnOverturnY.Image")));
            this.btnOverturnY.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverturnY.ImageFontIcons = null;
            this.btnOverturnY.IsChecked = false;
            this.btnOverturnY.IsRadius = true;
            this.btnOverturnY.IsShowRect = true;
            this.btnOverturnY.IsShowTips = false;
            this.btnOverturnY.LineShow = false;
            this.btnOverturnY.Location = new System.Drawing.Point(5, 2);
            this.btnOverturnY.Name = "btnOverturnY";
            this.btnOverturnY.RectColor = System.Drawing.Color.Transparent;
            this.btnOverturnY.RectWidth = 1;
            this.btnOverturnY.Size = new System.Drawing.Size(21, 21);
            this.btnOverturnY.TabIndex = 4;
            this.btnOverturnY.Tag = "后退";
            this.btnOverturnY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOverturnY.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnOverturnY.TipsText = "";
            this.btnOverturnY.BtnClick += new System.EventHandler(this.btnOverturnY_BtnClick);
            // 
            // btnMeasure
            // 
            this.btnMeasure.BackColor = System.Drawing.Color.Transparent;
            this.btnMeasure.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMeasure.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMeasure.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnMeasure.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnMeasure.BtnText = "";
            this.btnMeasure.ConerRadius = 5;
            this.btnMeasure.EnabledMouseEffect = false;
            this.btnMeasure.FillColor = System.Drawing.Color.Transparent;
            this.btnMeasure.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnMeasure.Image = ((System.Drawing.Image)(resources.GetObject("btnMeasure.Image")));
            this.btnMeasure.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMeasure.ImageFontIcons = null;
            this.btnMeasure.IsChecked = false;
            this.btnMeasure.IsRadius = true;
            this.btnMeasure.IsShowRect = true;
            this.btnMeasure.IsShowTips = false;
            this.btnMeasure.LineShow = false;
            this.btnMeasure.Location = new System.Drawing.Point(808, 15);
            this.btnMeasure.Name = "btnMeasure";
            this.btnMeasure.RectColor = System.Drawing.Color.Transparent;
            this.btnMeasure.RectWidth = 1;
            this.btnMeasure.Size = new System.Drawing.Size(52, 24);
            this.btnMeasure.TabIndex = 10;
            this.btnMeasure.Tag = "测量";
            this.btnMeasure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMeasure.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnMeasure.TipsText = "";
            this.btnMeasure.BtnClick += new System.EventHandler(this.btnMeasure_BtnClick);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnClear.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnClear.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnClear.BtnText = "";
            this.btnClear.ConerRadius = 5;
            this.btnClear.EnabledMouseEffect = false;
            this.btnClear.FillColor = System.Drawing.Color.Transparent;
            this.btnClear.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.ImageFontIcons = null;
            this.btnClear.IsChecked = false;
            this.btnClear.IsRadius = true;
            this.btnClear.IsShowRect = true;
            this.btnClear.IsShowTips = false;
            this.btnClear.LineShow = false;
            this.btnClear.Location = new System.Drawing.Point(758, 15);
            this.btnClear.Name = "btnClear";
            this.btnClear.RectColor = System.Drawing.Color.Transparent;
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new System.Drawing.Size(22, 22);
            this.btnClear.TabIndex = 9;
            this.btnClear.Tag = "清理";
            this.btnClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnClear.TipsText = "";
            this.btnClear.BtnClick += new System.EventHandler(this.btnClear_BtnClick);
            // 
            // btnExchange
            // 
            this.btnExchange.BackColor = System.Drawing.Color.Transparent;
            this.btnExchange.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExchange.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnExchange.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnExchange.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnExchange.BtnText = "";
            this.btnExchange.ConerRadius = 5;
            this.btnExchange.EnabledMouseEffect = false;
            this.btnExchange.FillColor = System.Drawing.Color.Transparent;
            this.btnExchange.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnExchange.Image = ((System.Drawing.Image)(resources.GetObject("btnExchange.Image")));
            this.btnExchange.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExchange.ImageFontIcons = null;
            this.btnExchange.IsChecked = false;
            this.btnExchange.IsRadius = true;
            this.btnExchange.IsShowRect = true;
            this.btnExchange.IsShowTips = false;
            this.btnExchange.LineShow = false;
            this.btnExchange.Location = new System.Drawing.Point(708, 15);
            this.btnExchange.Name = "btnExchange";
            this.btnExchange.RectColor = System.Drawing.Color.Transparent;
            this.btnExchange.RectWidth = 1;
            this.btnExchange.Size = new System.Drawing.Size(22, 22);
            this.btnExchange.TabIndex = 8;
            this.btnExchange.Tag = "反色";
            this.btnExchange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExchange.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnExchange.TipsText = "";
            this.btnExchange.BtnClick += new System.EventHandler(this.btnExchange_BtnClick);
            // 
            // btnMirror
            // 
            this.btnMirror.BackColor = System.Drawing.Color.Transparent;
            this.btnMirror.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMirror.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMirror.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnMirror.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnMirror.BtnText = "";
            this.btnMirror.ConerRadius = 5;
            this.btnMirror.EnabledMouseEffect = false;
            this.btnMirror.FillColor = System.Drawing.Color.Transparent;
            this.btnMirror.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnMirror.Image = ((System.Drawing.Image)(resources.GetObject("btnMirror.Image")));
            this.btnMirror.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMirror.ImageFontIcons = null;
            this.btnMirror.IsChecked = false;
            this.btnMirror.IsRadius = true;
            this.btnMirror.IsShowRect = true;
            this.btnMirror.IsShowTips = false;
            this.btnMirror.LineShow = false;
            this.btnMirror.Location = new System.Drawing.Point(658, 15);
            this.btnMirror.Name = "btnMirror";
            this.btnMirror.RectColor = System.Drawing.Color.Transparent;
            this.btnMirror.RectWidth = 1;
            this.btnMirror.Size = new System.Drawing.Size(22, 22);
            this.btnMirror.TabIndex = 7;
            this.btnMirror.Tag = "镜像";
            this.btnMirror.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMirror.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnMirror.TipsText = "";
            this.btnMirror.BtnClick += new System.EventHandler(this.btnMirror_BtnClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnRefresh.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRefresh.BtnText = "";
            this.btnRefresh.ConerRadius = 5;
            this.btnRefresh.EnabledMouseEffect = false;
            this.btnRefresh.FillColor = System.Drawing.Color.Transparent;
            this.btnRefresh.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.ImageFontIcons = null;
            this.btnRefresh.IsChecked = false;
            this.btnRefresh.IsRadius = true;
            this.btnRefresh.IsShowRect = true;
            this.btnRefresh.IsShowTips = false;
            this.btnRefresh.LineShow = false;
            this.btnRefresh.Location = new System.Drawing.Point(608, 15);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RectColor = System.Drawing.Color.Transparent;
            this.btnRefresh.RectWidth = 1;
            this.btnRefresh.Size = new System.Drawing.Size(22, 22);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Tag = "旋转";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRefresh.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnRefresh.TipsText = "";
            this.btnRefresh.BtnClick += new System.EventHandler(this.btnRefresh_BtnClick);
            // 
            // btnUnlock
            // 
            this.btnUnlock.BackColor = System.Drawing.Color.Transparent;
            this.btnUnlock.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnlock.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnUnlock.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnUnlock.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnUnlock.BtnText = "";
            this.btnUnlock.ConerRadius = 5;
            this.btnUnlock.EnabledMouseEffect = false;
            this.btnUnlock.FillColor = System.Drawing.Color.Transparent;
            this.btnUnlock.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnUnlock.Image = ((System.Drawing.Image)(resources.GetObject("btnUnlock.Image")));
            this.btnUnlock.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnlock.ImageFontIcons = null;
            this.btnUnlock.IsChecked = false;
            this.btnUnlock.IsRadius = true;
            this.btnUnlock.IsShowRect = true;
            this.btnUnlock.IsShowTips = false;
            this.btnUnlock.LineShow = false;
            this.btnUnlock.Location = new System.Drawing.Point(508, 15);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.RectColor = System.Drawing.Color.Transparent;
            this.btnUnlock.RectWidth = 1;
            this.btnUnlock.Size = new System.Drawing.Size(22, 22);
            this.btnUnlock.TabIndex = 5;
            this.btnUnlock.Tag = "解锁";
            this.btnUnlock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnUnlock.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnUnlock.TipsText = "";
            this.btnUnlock.BtnClick += new System.EventHandler(this.btnUnlock_BtnClick);
            // 
            // btnIock
            // 
            this.btnIock.BackColor = System.Drawing.Color.Transparent;
            this.btnIock.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIock.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnIock.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnIock.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnIock.BtnText = "";
            this.btnIock.ConerRadius = 5;
            this.btnIock.EnabledMouseEffect = false;
            this.btnIock.FillColor = System.Drawing.Color.Transparent;
            this.btnIock.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnIock.Image = ((System.Drawing.Image)(resources.GetObject("btnIock.Image")));
            this.btnIock.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIock.ImageFontIcons = null;
            this.btnIock.IsChecked = false;
            this.btnIock.IsRadius = true;
            this.btnIock.IsShowRect = true;
            this.btnIock.IsShowTips = false;
            this.btnIock.LineShow = false;
            this.btnIock.Location = new System.Drawing.Point(558, 15);
            this.btnIock.Name = "btnIock";
            this.btnIock.RectColor = System.Drawing.Color.Transparent;
            this.btnIock.RectWidth = 1;
            this.btnIock.Size = new System.Drawing.Size(22, 22);
            this.btnIock.TabIndex = 4;
            this.btnIock.Tag = "锁";
            this.btnIock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIock.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnIock.TipsText = "";
            this.btnIock.BtnClick += new System.EventHandler(this.btnIock_BtnClick);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnBack.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnBack.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnBack.BtnText = "";
            this.btnBack.ConerRadius = 5;
            this.btnBack.EnabledMouseEffect = false;
            this.btnBack.FillColor = System.Drawing.Color.Transparent;
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.ImageFontIcons = null;
            this.btnBack.IsChecked = false;
            this.btnBack.IsRadius = true;
            this.btnBack.IsShowRect = true;
            this.btnBack.IsShowTips = false;
            this.btnBack.LineShow = false;
            this.btnBack.Location = new System.Drawing.Point(459, 15);
            this.btnBack.Name = "btnBack";
            this.btnBack.RectColor = System.Drawing.Color.Transparent;
            this.btnBack.RectWidth = 1;
            this.btnBack.Size = new System.Drawing.Size(22, 22);
            this.btnBack.TabIndex = 3;
            this.btnBack.Tag = "前进";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnBack.TipsText = "";
            this.btnBack.BtnClick += new System.EventHandler(this.btnBack_BtnClick);
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.BackColor = System.Drawing.Color.Transparent;
            this.btnWithdraw.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWithdraw.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnWithdraw.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnWithdraw.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnWithdraw.BtnText = "";
            this.btnWithdraw.ConerRadius = 5;
            this.btnWithdraw.EnabledMouseEffect = false;
            this.btnWithdraw.FillColor = System.Drawing.Color.Transparent;
            this.btnWithdraw.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnWithdraw.Image = ((System.Drawing.Image)(resources.GetObject("btnWithdraw.Image")));
            this.btnWithdraw.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWithdraw.ImageFontIcons = null;
            this.btnWithdraw.IsChecked = false;
            this.btnWithdraw.IsRadius = true;
            this.btnWithdraw.IsShowRect = true;
            this.btnWithdraw.IsShowTips = false;
            this.btnWithdraw.LineShow = false;
            this.btnWithdraw.Location = new System.Drawing.Point(410, 15);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.RectColor = System.Drawing.Color.Transparent;
            this.btnWithdraw.RectWidth = 1;
            this.btnWithdraw.Size = new System.Drawing.Size(22, 22);
            this.btnWithdraw.TabIndex = 2;
            this.btnWithdraw.Tag = "后退";
            this.btnWithdraw.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnWithdraw.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnWithdraw.TipsText = "";
            this.btnWithdraw.BtnClick += new System.EventHandler(this.btnWithdraw_BtnClick);
            // 
            // btnTemplateLabel
            // 
            this.btnTemplateLabel.BackColor = System.Drawing.Color.White;
            this.btnTemplateLabel.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTemplateLabel.BtnBackColor = System.Drawing.Color.White;
            this.btnTemplateLabel.BtnFont = new System.Drawing.Font("黑体", 12F);
            this.btnTemplateLabel.BtnForeColor = System.Drawing.Color.Black;
            this.btnTemplateLabel.BtnText = "模板标签";
            this.btnTemplateLabel.ConerRadius = 5;
            this.btnTemplateLabel.EnabledMouseEffect = false;
            this.btnTemplateLabel.FillColor = System.Drawing.Color.White;
            this.btnTemplateLabel.IsChecked = false;
            this.btnTemplateLabel.IsRadius = true;
            this.btnTemplateLabel.IsShowRect = true;
            this.btnTemplateLabel.IsShowTips = false;
            this.btnTemplateLabel.Location = new System.Drawing.Point(169, 11);
            this.btnTemplateLabel.Name = "btnTemplateLabel";
            this.btnTemplateLabel.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnTemplateLabel.RectWidth = 2;
            this.btnTemplateLabel.Size = new System.Drawing.Size(149, 31);
            this.btnTemplateLabel.TabIndex = 1;
            this.btnTemplateLabel.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnTemplateLabel.TipsText = "";
            // 
            // btnDeviceType
            // 
            this.btnDeviceType.BackColor = System.Drawing.Color.White;
            this.btnDeviceType.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeviceType.BtnBackColor = System.Drawing.Color.White;
            this.btnDeviceType.BtnFont = new System.Drawing.Font("黑体", 12F);
            this.btnDeviceType.BtnForeColor = System.Drawing.Color.White;
            this.btnDeviceType.BtnText = "T50M";
            this.btnDeviceType.ConerRadius = 5;
            this.btnDeviceType.EnabledMouseEffect = false;
            this.btnDeviceType.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnDeviceType.IsChecked = false;
            this.btnDeviceType.IsRadius = true;
            this.btnDeviceType.IsShowRect = true;
            this.btnDeviceType.IsShowTips = false;
            this.btnDeviceType.Location = new System.Drawing.Point(43, 11);
            this.btnDeviceType.Name = "btnDeviceType";
            this.btnDeviceType.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnDeviceType.RectWidth = 1;
            this.btnDeviceType.Size = new System.Drawing.Size(91, 31);
            this.btnDeviceType.TabIndex = 0;
            this.btnDeviceType.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnDeviceType.TipsText = "";
            // 
            // MainFromTop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panelTop);
            this.FillColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "MainFromTop";
            this.RectColor = System.Drawing.Color.FromArgb(227, 228, 231);
            this.RectWidth = 10;
            this.Size = new System.Drawing.Size(1871, 53);
            this.Load += new System.EventHandler(this.MainFromTop_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.btnsDirection.ResumeLayout(false);
            this.BtnsAlign.ResumeLayout(false);
            this.BtnsOverturn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelTop;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_V ucSplitLine_V4;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_V ucSplitLine_V3;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_V ucSplitLine_V2;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_V ucSplitLine_V1;
        private Vellevia.Forms.LansaVioUI.BtnImg btnImg1;
        private Vellevia.Forms.LansaVioUI.BtnExt btnShowPrint;
        private Vellevia.Forms.LansaVioUI.BtnExt btnNewFIle;
        private System.Windows.Forms.Label labDirection;
        private Vellevia.Forms.LansaVioUI.ControlBase btnsDirection;
        private Vellevia.Forms.LansaVioUI.BtnImg btnDirectionRight;
        private Vellevia.Forms.LansaVioUI.BtnImg btnDirectionTop;
        private System.Windows.Forms.Label labAlign;
        private Vellevia.Forms.LansaVioUI.ControlBase BtnsAlign;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignCenterX;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignLeft;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignRight;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignCenterY;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignTop;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignBottom;
        private System.Windows.Forms.Label labOverturn;
        private Vellevia.Forms.LansaVioUI.ControlBase BtnsOverturn;
        private Vellevia.Forms.LansaVioUI.BtnImg btnOverturnX;
        private Vellevia.Forms.LansaVioUI.BtnImg btnOverturnY;
        private Vellevia.Forms.LansaVioUI.BtnImg btnMeasure;
        private Vellevia.Forms.LansaVioUI.BtnImg btnClear;
        private Vellevia.Forms.LansaVioUI.BtnImg btnExchange;
        private Vellevia.Forms.LansaVioUI.BtnImg btnMirror;
        private Vellevia.Forms.LansaVioUI.BtnImg btnRefresh;
        private Vellevia.Forms.LansaVioUI.BtnImg btnUnlock;
        private Vellevia.Forms.LansaVioUI.BtnImg btnIock;
        private Vellevia.Forms.LansaVioUI.BtnImg btnBack;
        private Vellevia.Forms.LansaVioUI.BtnImg btnWithdraw;
        private Vellevia.Forms.LansaVioUI.BtnExt btnTemplateLabel;
        private Vellevia.Forms.LansaVioUI.BtnExt btnDeviceType;
        private Vellevia.Forms.LansaVioUI.DropDownBtn dropDownBtn1;
    }
}
