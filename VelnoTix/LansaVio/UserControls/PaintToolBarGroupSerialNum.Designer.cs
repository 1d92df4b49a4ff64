namespace VelnoTix.LansaVio.UserControls
{
    partial class PaintToolBarGroupSerialNum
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboxFontDU = new Vellevia.Forms.LansaVioUI.Combox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFontABCH = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFont690 = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontABCV = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontSub = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontABCB = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontSup = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontBold = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontUnderline = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnFontTilt = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labShouqi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboxFontWidth = new Vellevia.Forms.LansaVioUI.Combox();
            this.comboxFontSize = new Vellevia.Forms.LansaVioUI.Combox();
            this.numRowSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numFontSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.comboxFont = new Vellevia.Forms.LansaVioUI.Combox();
            this.labFont = new System.Windows.Forms.Label();
            this.labFontSize = new System.Windows.Forms.Label();
            this.labFontWidth = new System.Windows.Forms.Label();
            this.labFontSpac = new System.Windows.Forms.Label();
            this.labRowSpac = new System.Windows.Forms.Label();
            this.labFontStyle = new System.Windows.Forms.Label();
            this.comboxFontStyle = new Vellevia.Forms.LansaVioUI.Combox();
            this.labLengthlimitation = new System.Windows.Forms.Label();
            this.labNumberlimitation = new System.Windows.Forms.Label();
            this.textNumberPrefix = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.textNumberSuffix = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.textNumberFirst = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.textNumberLast = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.comboxSpile = new Vellevia.Forms.LansaVioUI.Combox();
            this.labNumberSuffix = new System.Windows.Forms.Label();
            this.labNumberPrefix = new System.Windows.Forms.Label();
            this.labNumberSpile = new System.Windows.Forms.Label();
            this.labNumberLast = new System.Windows.Forms.Label();
            this.labNumberFirst = new System.Windows.Forms.Label();
            this.comboxType = new Vellevia.Forms.LansaVioUI.Combox();
            this.labType = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.line1 = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.labShouqi);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.labLengthlimitation);
            this.panel.Controls.Add(this.labNumberlimitation);
            this.panel.Controls.Add(this.textNumberPrefix);
            this.panel.Controls.Add(this.textNumberSuffix);
            this.panel.Controls.Add(this.textNumberFirst);
            this.panel.Controls.Add(this.textNumberLast);
            this.panel.Controls.Add(this.comboxSpile);
            this.panel.Controls.Add(this.labNumberSuffix);
            this.panel.Controls.Add(this.labNumberPrefix);
            this.panel.Controls.Add(this.labNumberSpile);
            this.panel.Controls.Add(this.labNumberLast);
            this.panel.Controls.Add(this.labNumberFirst);
            this.panel.Controls.Add(this.comboxType);
            this.panel.Controls.Add(this.labType);
            this.panel.Controls.Add(this.labStyle);
            this.panel.Controls.Add(this.panel3);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 751);
            this.panel.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboxFontDU);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btnFontABCH);
            this.panel2.Controls.Add(this.btnFont690);
            this.panel2.Controls.Add(this.btnFontABCV);
            this.panel2.Controls.Add(this.btnFontSub);
            this.panel2.Controls.Add(this.btnFontABCB);
            this.panel2.Controls.Add(this.btnFontSup);
            this.panel2.Controls.Add(this.btnFontBold);
            this.panel2.Controls.Add(this.btnFontUnderline);
            this.panel2.Controls.Add(this.btnFontTilt);
            this.panel2.Font = new System.Drawing.Font("Arial", 11F);
            this.panel2.Location = new System.Drawing.Point(9, 553);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(242, 224);
            this.panel2.TabIndex = 41;
            // 
            // comboxFontDU
            // 
            this.comboxFontDU.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontDU.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 240);
            this.comboxFontDU.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontDU.ConerRadius = 5;
            this.comboxFontDU.DropPanelHeight = -1;
            this.comboxFontDU.FillColor = System.Drawing.Color.White;
            this.comboxFontDU.IsFontStyle = false;
            this.comboxFontDU.IsRadius = true;
            this.comboxFontDU.IsShowRect = false;
            this.comboxFontDU.ItemWidth = 70;
            this.comboxFontDU.Location = new System.Drawing.Point(129, 113);
            this.comboxFontDU.Name = "comboxFontDU";
            this.comboxFontDU.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontDU.RectWidth = 1;
            this.comboxFontDU.SelectedIndex = -1;
            this.comboxFontDU.SelectedValue = "";
            this.comboxFontDU.Size = new System.Drawing.Size(81, 25);
            this.comboxFontDU.Source = null;
            this.comboxFontDU.TabIndex = 37;
            this.comboxFontDU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontDU.TextValue = null;
            this.comboxFontDU.TriangleColor = System.Drawing.Color.Black;
            this.comboxFontDU.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.label2.Location = new System.Drawing.Point(4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(398, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "------------------------------------------------------------------------------";
            // 
            // btnFontABCH
            // 
            this.btnFontABCH.BackColor = System.Drawing.Color.White;
            this.btnFontABCH.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCH.BtnBackColor = System.Drawing.Color.White;
            this.btnFontABCH.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontABCH.BtnForeColor = System.Drawing.Color.White;
            this.btnFontABCH.BtnText = "";
            this.btnFontABCH.ConerRadius = 5;
            this.btnFontABCH.EnabledMouseEffect = true;
            this.btnFontABCH.FillColor = System.Drawing.Color.White;
            this.btnFontABCH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontABCH.Image = global::VelnoTix.Properties.Resources.ktABCHorizontalNo;
            this.btnFontABCH.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCH.ImageFontIcons = null;
            this.btnFontABCH.IsChecked = false;
            this.btnFontABCH.IsRadius = true;
            this.btnFontABCH.IsShowRect = true;
            this.btnFontABCH.IsShowTips = false;
            this.btnFontABCH.LineShow = false;
            this.btnFontABCH.Location = new System.Drawing.Point(5, 24);
            this.btnFontABCH.Name = "btnFontABCH";
            this.btnFontABCH.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontABCH.RectWidth = 1;
            this.btnFontABCH.Size = new System.Drawing.Size(107, 31);
            this.btnFontABCH.TabIndex = 15;
            this.btnFontABCH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCH.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontABCH.TipsText = "";
            this.btnFontABCH.BtnClick += new System.EventHandler(this.btnFontABCH_BtnClick);
            // 
            // btnFont690
            // 
            this.btnFont690.BackColor = System.Drawing.Color.White;
            this.btnFont690.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFont690.BtnBackColor = System.Drawing.Color.White;
            this.btnFont690.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFont690.BtnForeColor = System.Drawing.Color.White;
            this.btnFont690.BtnText = "";
            this.btnFont690.ConerRadius = 5;
            this.btnFont690.EnabledMouseEffect = false;
            this.btnFont690.FillColor = System.Drawing.Color.White;
            this.btnFont690.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFont690.Image = global::VelnoTix.Properties.Resources.ktFont690No;
            this.btnFont690.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFont690.ImageFontIcons = null;
            this.btnFont690.IsChecked = false;
            this.btnFont690.IsRadius = true;
            this.btnFont690.IsShowRect = true;
            this.btnFont690.IsShowTips = false;
            this.btnFont690.LineShow = false;
            this.btnFont690.Location = new System.Drawing.Point(173, 175);
            this.btnFont690.Name = "btnFont690";
            this.btnFont690.RectColor = System.Drawing.Color.DarkGray;
            this.btnFont690.RectWidth = 1;
            this.btnFont690.Size = new System.Drawing.Size(63, 29);
            this.btnFont690.TabIndex = 26;
            this.btnFont690.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFont690.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFont690.TipsText = "";
            this.btnFont690.Visible = false;
            // 
            // btnFontABCV
            // 
            this.btnFontABCV.BackColor = System.Drawing.Color.White;
            this.btnFontABCV.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCV.BtnBackColor = System.Drawing.Color.White;
            this.btnFontABCV.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontABCV.BtnForeColor = System.Drawing.Color.White;
            this.btnFontABCV.BtnText = "";
            this.btnFontABCV.ConerRadius = 5;
            this.btnFontABCV.EnabledMouseEffect = true;
            this.btnFontABCV.FillColor = System.Drawing.Color.White;
            this.btnFontABCV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontABCV.Image = global::VelnoTix.Properties.Resources.ktABCVerticalNo;
            this.btnFontABCV.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCV.ImageFontIcons = null;
            this.btnFontABCV.IsChecked = false;
            this.btnFontABCV.IsRadius = true;
            this.btnFontABCV.IsShowRect = true;
            this.btnFontABCV.IsShowTips = false;
            this.btnFontABCV.LineShow = false;
            this.btnFontABCV.Location = new System.Drawing.Point(129, 24);
            this.btnFontABCV.Name = "btnFontABCV";
            this.btnFontABCV.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontABCV.RectWidth = 1;
            this.btnFontABCV.Size = new System.Drawing.Size(107, 31);
            this.btnFontABCV.TabIndex = 16;
            this.btnFontABCV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCV.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontABCV.TipsText = "";
            this.btnFontABCV.BtnClick += new System.EventHandler(this.btnFontABCV_BtnClick);
            // 
            // btnFontSub
            // 
            this.btnFontSub.BackColor = System.Drawing.Color.White;
            this.btnFontSub.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.BtnBackColor = System.Drawing.Color.White;
            this.btnFontSub.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontSub.BtnForeColor = System.Drawing.Color.White;
            this.btnFontSub.BtnText = "";
            this.btnFontSub.ConerRadius = 5;
            this.btnFontSub.EnabledMouseEffect = true;
            this.btnFontSub.FillColor = System.Drawing.Color.White;
            this.btnFontSub.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontSub.Image = global::VelnoTix.Properties.Resources.ktFontSubNo;
            this.btnFontSub.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.ImageFontIcons = null;
            this.btnFontSub.IsChecked = false;
            this.btnFontSub.IsRadius = true;
            this.btnFontSub.IsShowRect = true;
            this.btnFontSub.IsShowTips = false;
            this.btnFontSub.LineShow = false;
            this.btnFontSub.Location = new System.Drawing.Point(90, 175);
            this.btnFontSub.Name = "btnFontSub";
            this.btnFontSub.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontSub.RectWidth = 1;
            this.btnFontSub.Size = new System.Drawing.Size(63, 29);
            this.btnFontSub.TabIndex = 25;
            this.btnFontSub.Tag = "文字下标";
            this.btnFontSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontSub.TipsText = "";
            this.btnFontSub.Visible = false;
            // 
            // btnFontABCB
            // 
            this.btnFontABCB.BackColor = System.Drawing.Color.White;
            this.btnFontABCB.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCB.BtnBackColor = System.Drawing.Color.White;
            this.btnFontABCB.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontABCB.BtnForeColor = System.Drawing.Color.White;
            this.btnFontABCB.BtnText = "";
            this.btnFontABCB.ConerRadius = 5;
            this.btnFontABCB.EnabledMouseEffect = true;
            this.btnFontABCB.FillColor = System.Drawing.Color.White;
            this.btnFontABCB.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontABCB.Image = global::VelnoTix.Properties.Resources.ktBendNo;
            this.btnFontABCB.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCB.ImageFontIcons = null;
            this.btnFontABCB.IsChecked = false;
            this.btnFontABCB.IsRadius = true;
            this.btnFontABCB.IsShowRect = true;
            this.btnFontABCB.IsShowTips = false;
            this.btnFontABCB.LineShow = false;
            this.btnFontABCB.Location = new System.Drawing.Point(3, 107);
            this.btnFontABCB.Name = "btnFontABCB";
            this.btnFontABCB.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontABCB.RectWidth = 1;
            this.btnFontABCB.Size = new System.Drawing.Size(107, 31);
            this.btnFontABCB.TabIndex = 17;
            this.btnFontABCB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontABCB.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontABCB.TipsText = "";
            this.btnFontABCB.Visible = false;
            this.btnFontABCB.BtnClick += new System.EventHandler(this.btnFontABCB_BtnClick);
            // 
            // btnFontSup
            // 
            this.btnFontSup.BackColor = System.Drawing.Color.White;
            this.btnFontSup.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.BtnBackColor = System.Drawing.Color.White;
            this.btnFontSup.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontSup.BtnForeColor = System.Drawing.Color.White;
            this.btnFontSup.BtnText = "";
            this.btnFontSup.ConerRadius = 5;
            this.btnFontSup.EnabledMouseEffect = true;
            this.btnFontSup.FillColor = System.Drawing.Color.White;
            this.btnFontSup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontSup.Image = global::VelnoTix.Properties.Resources.ktFontSupNo;
            this.btnFontSup.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.ImageFontIcons = null;
            this.btnFontSup.IsChecked = false;
            this.btnFontSup.IsRadius = true;
            this.btnFontSup.IsShowRect = true;
            this.btnFontSup.IsShowTips = false;
            this.btnFontSup.LineShow = false;
            this.btnFontSup.Location = new System.Drawing.Point(7, 175);
            this.btnFontSup.Name = "btnFontSup";
            this.btnFontSup.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontSup.RectWidth = 1;
            this.btnFontSup.Size = new System.Drawing.Size(63, 29);
            this.btnFontSup.TabIndex = 24;
            this.btnFontSup.Tag = "文字上标";
            this.btnFontSup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontSup.TipsText = "";
            this.btnFontSup.Visible = false;
            // 
            // btnFontBold
            // 
            this.btnFontBold.BackColor = System.Drawing.Color.White;
            this.btnFontBold.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontBold.BtnBackColor = System.Drawing.Color.White;
            this.btnFontBold.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontBold.BtnForeColor = System.Drawing.Color.White;
            this.btnFontBold.BtnText = "";
            this.btnFontBold.ConerRadius = 5;
            this.btnFontBold.EnabledMouseEffect = true;
            this.btnFontBold.FillColor = System.Drawing.Color.White;
            this.btnFontBold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontBold.Image = global::VelnoTix.Properties.Resources.ktFontBoldNo;
            this.btnFontBold.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontBold.ImageFontIcons = null;
            this.btnFontBold.IsChecked = false;
            this.btnFontBold.IsRadius = true;
            this.btnFontBold.IsShowRect = true;
            this.btnFontBold.IsShowTips = false;
            this.btnFontBold.LineShow = false;
            this.btnFontBold.Location = new System.Drawing.Point(5, 72);
            this.btnFontBold.Name = "btnFontBold";
            this.btnFontBold.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontBold.RectWidth = 1;
            this.btnFontBold.Size = new System.Drawing.Size(63, 29);
            this.btnFontBold.TabIndex = 18;
            this.btnFontBold.Tag = "加粗";
            this.btnFontBold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontBold.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontBold.TipsText = "";
            this.btnFontBold.BtnClick += new System.EventHandler(this.btnFontBold_BtnClick);
            // 
            // btnFontUnderline
            // 
            this.btnFontUnderline.BackColor = System.Drawing.Color.White;
            this.btnFontUnderline.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontUnderline.BtnBackColor = System.Drawing.Color.White;
            this.btnFontUnderline.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontUnderline.BtnForeColor = System.Drawing.Color.White;
            this.btnFontUnderline.BtnText = "";
            this.btnFontUnderline.ConerRadius = 5;
            this.btnFontUnderline.EnabledMouseEffect = true;
            this.btnFontUnderline.FillColor = System.Drawing.Color.White;
            this.btnFontUnderline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontUnderline.Image = global::VelnoTix.Properties.Resources.ktFontUnderLineNo;
            this.btnFontUnderline.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontUnderline.ImageFontIcons = null;
            this.btnFontUnderline.IsChecked = false;
            this.btnFontUnderline.IsRadius = true;
            this.btnFontUnderline.IsShowRect = true;
            this.btnFontUnderline.IsShowTips = false;
            this.btnFontUnderline.LineShow = false;
            this.btnFontUnderline.Location = new System.Drawing.Point(171, 72);
            this.btnFontUnderline.Name = "btnFontUnderline";
            this.btnFontUnderline.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontUnderline.RectWidth = 1;
            this.btnFontUnderline.Size = new System.Drawing.Size(63, 29);
            this.btnFontUnderline.TabIndex = 20;
            this.btnFontUnderline.Tag = "下划线";
            this.btnFontUnderline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontUnderline.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontUnderline.TipsText = "";
            this.btnFontUnderline.BtnClick += new System.EventHandler(this.btnFontUnderline_BtnClick);
            // 
            // btnFontTilt
            // 
            this.btnFontTilt.BackColor = System.Drawing.Color.White;
            this.btnFontTilt.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.BtnBackColor = System.Drawing.Color.White;
            this.btnFontTilt.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnFontTilt.BtnForeColor = System.Drawing.Color.White;
            this.btnFontTilt.BtnText = "";
            this.btnFontTilt.ConerRadius = 5;
            this.btnFontTilt.EnabledMouseEffect = true;
            this.btnFontTilt.FillColor = System.Drawing.Color.White;
            this.btnFontTilt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnFontTilt.Image = global::VelnoTix.Properties.Resources.ktFontTiltNo;
            this.btnFontTilt.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.ImageFontIcons = null;
            this.btnFontTilt.IsChecked = false;
            this.btnFontTilt.IsRadius = true;
            this.btnFontTilt.IsShowRect = true;
            this.btnFontTilt.IsShowTips = false;
            this.btnFontTilt.LineShow = false;
            this.btnFontTilt.Location = new System.Drawing.Point(88, 72);
            this.btnFontTilt.Name = "btnFontTilt";
            this.btnFontTilt.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontTilt.RectWidth = 1;
            this.btnFontTilt.Size = new System.Drawing.Size(63, 29);
            this.btnFontTilt.TabIndex = 19;
            this.btnFontTilt.Tag = "倾斜";
            this.btnFontTilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontTilt.TipsText = "";
            this.btnFontTilt.BtnClick += new System.EventHandler(this.btnFontTilt_BtnClick);
            // 
            // labShouqi
            // 
            this.labShouqi.Font = new System.Drawing.Font("黑体", 13F);
            this.labShouqi.Image = global::VelnoTix.Properties.Resources.kt;
            this.labShouqi.Location = new System.Drawing.Point(232, 351);
            this.labShouqi.Name = "labShouqi";
            this.labShouqi.Size = new System.Drawing.Size(15, 12);
            this.labShouqi.TabIndex = 36;
            this.labShouqi.Click += new System.EventHandler(this.labShouqi_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(11, 345);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 35;
            this.label1.Text = "文本样式";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboxFontWidth);
            this.panel1.Controls.Add(this.comboxFontSize);
            this.panel1.Controls.Add(this.numRowSpac);
            this.panel1.Controls.Add(this.numFontSpac);
            this.panel1.Controls.Add(this.comboxFont);
            this.panel1.Controls.Add(this.labFont);
            this.panel1.Controls.Add(this.labFontSize);
            this.panel1.Controls.Add(this.labFontWidth);
            this.panel1.Controls.Add(this.labFontSpac);
            this.panel1.Controls.Add(this.labRowSpac);
            this.panel1.Controls.Add(this.labFontStyle);
            this.panel1.Controls.Add(this.comboxFontStyle);
            this.panel1.Location = new System.Drawing.Point(8, 373);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 175);
            this.panel1.TabIndex = 37;
            // 
            // comboxFontWidth
            // 
            this.comboxFontWidth.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontWidth.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontWidth.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontWidth.ConerRadius = 5;
            this.comboxFontWidth.DropPanelHeight = -1;
            this.comboxFontWidth.FillColor = System.Drawing.Color.White;
            this.comboxFontWidth.IsFontStyle = false;
            this.comboxFontWidth.IsRadius = false;
            this.comboxFontWidth.IsShowRect = false;
            this.comboxFontWidth.ItemWidth = 70;
            this.comboxFontWidth.Location = new System.Drawing.Point(155, 93);
            this.comboxFontWidth.Name = "comboxFontWidth";
            this.comboxFontWidth.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontWidth.RectWidth = 1;
            this.comboxFontWidth.SelectedIndex = -1;
            this.comboxFontWidth.SelectedValue = "";
            this.comboxFontWidth.Size = new System.Drawing.Size(81, 25);
            this.comboxFontWidth.Source = null;
            this.comboxFontWidth.TabIndex = 38;
            this.comboxFontWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontWidth.TextValue = null;
            this.comboxFontWidth.TriangleColor = System.Drawing.Color.Black;
            // 
            // comboxFontSize
            // 
            this.comboxFontSize.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontSize.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontSize.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontSize.ConerRadius = 5;
            this.comboxFontSize.DropPanelHeight = -1;
            this.comboxFontSize.FillColor = System.Drawing.Color.White;
            this.comboxFontSize.IsFontStyle = false;
            this.comboxFontSize.IsRadius = false;
            this.comboxFontSize.IsShowRect = false;
            this.comboxFontSize.ItemWidth = 70;
            this.comboxFontSize.Location = new System.Drawing.Point(155, 52);
            this.comboxFontSize.Name = "comboxFontSize";
            this.comboxFontSize.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontSize.RectWidth = 1;
            this.comboxFontSize.SelectedIndex = -1;
            this.comboxFontSize.SelectedValue = "";
            this.comboxFontSize.Size = new System.Drawing.Size(81, 25);
            this.comboxFontSize.Source = null;
            this.comboxFontSize.TabIndex = 37;
            this.comboxFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontSize.TextValue = null;
            this.comboxFontSize.TriangleColor = System.Drawing.Color.Black;
            // 
            // numRowSpac
            // 
            this.numRowSpac.BackColor = System.Drawing.Color.White;
            this.numRowSpac.BackColorText = System.Drawing.Color.White;
            this.numRowSpac.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumericInput;
            this.numRowSpac.IsNumCanInput = true;
            this.numRowSpac.Location = new System.Drawing.Point(121, 176);
            this.numRowSpac.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numRowSpac.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numRowSpac.Name = "numRowSpac";
            this.numRowSpac.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowSpac.Padding = new System.Windows.Forms.Padding(2);
            this.numRowSpac.Size = new System.Drawing.Size(115, 25);
            this.numRowSpac.TabIndex = 34;
            this.numRowSpac.Visible = false;
            // 
            // numFontSpac
            // 
            this.numFontSpac.BackColor = System.Drawing.Color.White;
            this.numFontSpac.BackColorText = System.Drawing.Color.White;
            this.numFontSpac.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NumericInput;
            this.numFontSpac.IsNumCanInput = true;
            this.numFontSpac.Location = new System.Drawing.Point(155, 135);
            this.numFontSpac.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFontSpac.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.numFontSpac.Name = "numFontSpac";
            this.numFontSpac.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSpac.Padding = new System.Windows.Forms.Padding(2);
            this.numFontSpac.Size = new System.Drawing.Size(81, 25);
            this.numFontSpac.TabIndex = 33;
            // 
            // comboxFont
            // 
            this.comboxFont.BackColor = System.Drawing.Color.Transparent;
            this.comboxFont.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFont.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFont.ConerRadius = 5;
            this.comboxFont.DropPanelHeight = -1;
            this.comboxFont.FillColor = System.Drawing.Color.White;
            this.comboxFont.IsFontStyle = true;
            this.comboxFont.IsRadius = false;
            this.comboxFont.IsShowRect = false;
            this.comboxFont.ItemWidth = 70;
            this.comboxFont.Location = new System.Drawing.Point(155, 9);
            this.comboxFont.Name = "comboxFont";
            this.comboxFont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFont.RectWidth = 1;
            this.comboxFont.SelectedIndex = -1;
            this.comboxFont.SelectedValue = "";
            this.comboxFont.Size = new System.Drawing.Size(81, 25);
            this.comboxFont.Source = null;
            this.comboxFont.TabIndex = 5;
            this.comboxFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFont.TextValue = null;
            this.comboxFont.TriangleColor = System.Drawing.Color.Black;
            // 
            // labFont
            // 
            this.labFont.AutoSize = true;
            this.labFont.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFont.Location = new System.Drawing.Point(4, 13);
            this.labFont.Name = "labFont";
            this.labFont.Size = new System.Drawing.Size(40, 16);
            this.labFont.TabIndex = 4;
            this.labFont.Text = "字体";
            // 
            // labFontSize
            // 
            this.labFontSize.AutoSize = true;
            this.labFontSize.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSize.Location = new System.Drawing.Point(4, 57);
            this.labFontSize.Name = "labFontSize";
            this.labFontSize.Size = new System.Drawing.Size(40, 16);
            this.labFontSize.TabIndex = 6;
            this.labFontSize.Text = "字号";
            // 
            // labFontWidth
            // 
            this.labFontWidth.AutoSize = true;
            this.labFontWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontWidth.Location = new System.Drawing.Point(3, 97);
            this.labFontWidth.Name = "labFontWidth";
            this.labFontWidth.Size = new System.Drawing.Size(40, 16);
            this.labFontWidth.TabIndex = 8;
            this.labFontWidth.Text = "字宽";
            // 
            // labFontSpac
            // 
            this.labFontSpac.AutoSize = true;
            this.labFontSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSpac.Location = new System.Drawing.Point(4, 136);
            this.labFontSpac.Name = "labFontSpac";
            this.labFontSpac.Size = new System.Drawing.Size(56, 16);
            this.labFontSpac.TabIndex = 9;
            this.labFontSpac.Text = "字间距";
            // 
            // labRowSpac
            // 
            this.labRowSpac.AutoSize = true;
            this.labRowSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRowSpac.Location = new System.Drawing.Point(4, 179);
            this.labRowSpac.Name = "labRowSpac";
            this.labRowSpac.Size = new System.Drawing.Size(56, 16);
            this.labRowSpac.TabIndex = 10;
            this.labRowSpac.Text = "行间距";
            this.labRowSpac.Visible = false;
            // 
            // labFontStyle
            // 
            this.labFontStyle.AutoSize = true;
            this.labFontStyle.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontStyle.Location = new System.Drawing.Point(4, 220);
            this.labFontStyle.Name = "labFontStyle";
            this.labFontStyle.Size = new System.Drawing.Size(72, 16);
            this.labFontStyle.TabIndex = 11;
            this.labFontStyle.Text = "文字效果";
            this.labFontStyle.Visible = false;
            // 
            // comboxFontStyle
            // 
            this.comboxFontStyle.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontStyle.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontStyle.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontStyle.ConerRadius = 5;
            this.comboxFontStyle.DropPanelHeight = -1;
            this.comboxFontStyle.FillColor = System.Drawing.Color.White;
            this.comboxFontStyle.IsFontStyle = false;
            this.comboxFontStyle.IsRadius = true;
            this.comboxFontStyle.IsShowRect = false;
            this.comboxFontStyle.ItemWidth = 70;
            this.comboxFontStyle.Location = new System.Drawing.Point(121, 220);
            this.comboxFontStyle.Name = "comboxFontStyle";
            this.comboxFontStyle.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontStyle.RectWidth = 1;
            this.comboxFontStyle.SelectedIndex = -1;
            this.comboxFontStyle.SelectedValue = "";
            this.comboxFontStyle.Size = new System.Drawing.Size(115, 25);
            this.comboxFontStyle.Source = null;
            this.comboxFontStyle.TabIndex = 14;
            this.comboxFontStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontStyle.TextValue = null;
            this.comboxFontStyle.TriangleColor = System.Drawing.Color.Black;
            this.comboxFontStyle.Visible = false;
            // 
            // labLengthlimitation
            // 
            this.labLengthlimitation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLengthlimitation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labLengthlimitation.Location = new System.Drawing.Point(16, 285);
            this.labLengthlimitation.Name = "labLengthlimitation";
            this.labLengthlimitation.Size = new System.Drawing.Size(224, 35);
            this.labLengthlimitation.TabIndex = 20;
            this.labLengthlimitation.Text = "长度限制20个字符";
            // 
            // labNumberlimitation
            // 
            this.labNumberlimitation.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumberlimitation.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labNumberlimitation.Location = new System.Drawing.Point(16, 147);
            this.labNumberlimitation.Name = "labNumberlimitation";
            this.labNumberlimitation.Size = new System.Drawing.Size(236, 35);
            this.labNumberlimitation.TabIndex = 19;
            this.labNumberlimitation.Text = "结束值要大于起始值";
            // 
            // textNumberPrefix
            // 
            this.textNumberPrefix.BackColor = System.Drawing.Color.White;
            this.textNumberPrefix.ConerRadius = 5;
            this.textNumberPrefix.DecLength = 2;
            this.textNumberPrefix.FillColor = System.Drawing.Color.Empty;
            this.textNumberPrefix.FocusBorderColor = System.Drawing.Color.Transparent;
            this.textNumberPrefix.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textNumberPrefix.InputText = "";
            this.textNumberPrefix.InputType = ((Vellevia.Forms.LansaVioUI.TextInputType)((Vellevia.Forms.LansaVioUI.TextInputType.IntegerInput | Vellevia.Forms.LansaVioUI.TextInputType.EnglishAllow)));
            this.textNumberPrefix.IsFocusColor = true;
            this.textNumberPrefix.IsRadius = false;
            this.textNumberPrefix.IsShowRect = false;
            this.textNumberPrefix.IsShowSearchBtn = false;
            this.textNumberPrefix.Location = new System.Drawing.Point(162, 221);
            this.textNumberPrefix.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textNumberPrefix.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textNumberPrefix.Name = "textNumberPrefix";
            this.textNumberPrefix.PasswordChar = '\0';
            this.textNumberPrefix.PromptColor = System.Drawing.Color.Gray;
            this.textNumberPrefix.PromptFont = new System.Drawing.Font("黑体", 11F);
            this.textNumberPrefix.PromptText = "";
            this.textNumberPrefix.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textNumberPrefix.RectWidth = 1;
            this.textNumberPrefix.RegexPattern = "";
            this.textNumberPrefix.Size = new System.Drawing.Size(81, 25);
            this.textNumberPrefix.TabIndex = 18;
            // 
            // textNumberSuffix
            // 
            this.textNumberSuffix.BackColor = System.Drawing.Color.White;
            this.textNumberSuffix.ConerRadius = 5;
            this.textNumberSuffix.DecLength = 2;
            this.textNumberSuffix.FillColor = System.Drawing.Color.Empty;
            this.textNumberSuffix.FocusBorderColor = System.Drawing.Color.Transparent;
            this.textNumberSuffix.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textNumberSuffix.InputText = "";
            this.textNumberSuffix.InputType = ((Vellevia.Forms.LansaVioUI.TextInputType)((Vellevia.Forms.LansaVioUI.TextInputType.IntegerInput | Vellevia.Forms.LansaVioUI.TextInputType.EnglishAllow)));
            this.textNumberSuffix.IsFocusColor = true;
            this.textNumberSuffix.IsRadius = false;
            this.textNumberSuffix.IsShowRect = false;
            this.textNumberSuffix.IsShowSearchBtn = false;
            this.textNumberSuffix.Location = new System.Drawing.Point(162, 257);
            this.textNumberSuffix.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textNumberSuffix.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textNumberSuffix.Name = "textNumberSuffix";
            this.textNumberSuffix.PasswordChar = '\0';
            this.textNumberSuffix.PromptColor = System.Drawing.Color.Gray;
            this.textNumberSuffix.PromptFont = new System.Drawing.Font("黑体", 11F);
            this.textNumberSuffix.PromptText = "";
            this.textNumberSuffix.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textNumberSuffix.RectWidth = 1;
            this.textNumberSuffix.RegexPattern = "";
            this.textNumberSuffix.Size = new System.Drawing.Size(81, 25);
            this.textNumberSuffix.TabIndex = 17;
            // 
            // textNumberFirst
            // 
            this.textNumberFirst.BackColor = System.Drawing.Color.White;
            this.textNumberFirst.ConerRadius = 5;
            this.textNumberFirst.DecLength = 2;
            this.textNumberFirst.FillColor = System.Drawing.Color.Empty;
            this.textNumberFirst.FocusBorderColor = System.Drawing.Color.Transparent;
            this.textNumberFirst.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textNumberFirst.InputText = "";
            this.textNumberFirst.InputType = ((Vellevia.Forms.LansaVioUI.TextInputType)((Vellevia.Forms.LansaVioUI.TextInputType.IntegerInput | Vellevia.Forms.LansaVioUI.TextInputType.EnglishAllow)));
            this.textNumberFirst.IsFocusColor = true;
            this.textNumberFirst.IsRadius = false;
            this.textNumberFirst.IsShowRect = false;
            this.textNumberFirst.IsShowSearchBtn = false;
            this.textNumberFirst.Location = new System.Drawing.Point(162, 80);
            this.textNumberFirst.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textNumberFirst.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textNumberFirst.Name = "textNumberFirst";
            this.textNumberFirst.PasswordChar = '\0';
            this.textNumberFirst.PromptColor = System.Drawing.Color.Gray;
            this.textNumberFirst.PromptFont = new System.Drawing.Font("黑体", 11F);
            this.textNumberFirst.PromptText = "";
            this.textNumberFirst.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textNumberFirst.RectWidth = 1;
            this.textNumberFirst.RegexPattern = "";
            this.textNumberFirst.Size = new System.Drawing.Size(81, 25);
            this.textNumberFirst.TabIndex = 16;
            // 
            // textNumberLast
            // 
            this.textNumberLast.BackColor = System.Drawing.Color.White;
            this.textNumberLast.ConerRadius = 5;
            this.textNumberLast.DecLength = 2;
            this.textNumberLast.FillColor = System.Drawing.Color.Empty;
            this.textNumberLast.FocusBorderColor = System.Drawing.Color.Transparent;
            this.textNumberLast.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textNumberLast.InputText = "";
            this.textNumberLast.InputType = ((Vellevia.Forms.LansaVioUI.TextInputType)((Vellevia.Forms.LansaVioUI.TextInputType.IntegerInput | Vellevia.Forms.LansaVioUI.TextInputType.EnglishAllow)));
            this.textNumberLast.IsFocusColor = true;
            this.textNumberLast.IsRadius = false;
            this.textNumberLast.IsShowRect = false;
            this.textNumberLast.IsShowSearchBtn = false;
            this.textNumberLast.Location = new System.Drawing.Point(162, 117);
            this.textNumberLast.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textNumberLast.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textNumberLast.Name = "textNumberLast";
            this.textNumberLast.PasswordChar = '\0';
            this.textNumberLast.PromptColor = System.Drawing.Color.Gray;
            this.textNumberLast.PromptFont = new System.Drawing.Font("黑体", 11F);
            this.textNumberLast.PromptText = "";
            this.textNumberLast.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textNumberLast.RectWidth = 1;
            this.textNumberLast.RegexPattern = "";
            this.textNumberLast.Size = new System.Drawing.Size(81, 25);
            this.textNumberLast.TabIndex = 15;
            // 
            // comboxSpile
            // 
            this.comboxSpile.BackColor = System.Drawing.Color.Transparent;
            this.comboxSpile.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxSpile.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxSpile.ConerRadius = 5;
            this.comboxSpile.DropPanelHeight = -1;
            this.comboxSpile.FillColor = System.Drawing.Color.White;
            this.comboxSpile.IsFontStyle = false;
            this.comboxSpile.IsRadius = false;
            this.comboxSpile.IsShowRect = false;
            this.comboxSpile.ItemWidth = 70;
            this.comboxSpile.Location = new System.Drawing.Point(162, 184);
            this.comboxSpile.Name = "comboxSpile";
            this.comboxSpile.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxSpile.RectWidth = 1;
            this.comboxSpile.SelectedIndex = -1;
            this.comboxSpile.SelectedValue = "";
            this.comboxSpile.Size = new System.Drawing.Size(81, 25);
            this.comboxSpile.Source = null;
            this.comboxSpile.TabIndex = 14;
            this.comboxSpile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxSpile.TextValue = null;
            this.comboxSpile.TriangleColor = System.Drawing.Color.Black;
            // 
            // labNumberSuffix
            // 
            this.labNumberSuffix.AutoSize = true;
            this.labNumberSuffix.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumberSuffix.Location = new System.Drawing.Point(13, 264);
            this.labNumberSuffix.Name = "labNumberSuffix";
            this.labNumberSuffix.Size = new System.Drawing.Size(40, 16);
            this.labNumberSuffix.TabIndex = 11;
            this.labNumberSuffix.Text = "后缀";
            // 
            // labNumberPrefix
            // 
            this.labNumberPrefix.AutoSize = true;
            this.labNumberPrefix.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumberPrefix.Location = new System.Drawing.Point(13, 226);
            this.labNumberPrefix.Name = "labNumberPrefix";
            this.labNumberPrefix.Size = new System.Drawing.Size(40, 16);
            this.labNumberPrefix.TabIndex = 10;
            this.labNumberPrefix.Text = "前缀";
            // 
            // labNumberSpile
            // 
            this.labNumberSpile.AutoSize = true;
            this.labNumberSpile.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumberSpile.Location = new System.Drawing.Point(13, 190);
            this.labNumberSpile.Name = "labNumberSpile";
            this.labNumberSpile.Size = new System.Drawing.Size(40, 16);
            this.labNumberSpile.TabIndex = 9;
            this.labNumberSpile.Text = "间隔";
            // 
            // labNumberLast
            // 
            this.labNumberLast.AutoSize = true;
            this.labNumberLast.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumberLast.Location = new System.Drawing.Point(13, 126);
            this.labNumberLast.Name = "labNumberLast";
            this.labNumberLast.Size = new System.Drawing.Size(56, 16);
            this.labNumberLast.TabIndex = 8;
            this.labNumberLast.Text = "结束值";
            // 
            // labNumberFirst
            // 
            this.labNumberFirst.AutoSize = true;
            this.labNumberFirst.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labNumberFirst.Location = new System.Drawing.Point(13, 87);
            this.labNumberFirst.Name = "labNumberFirst";
            this.labNumberFirst.Size = new System.Drawing.Size(56, 16);
            this.labNumberFirst.TabIndex = 6;
            this.labNumberFirst.Text = "起始值";
            // 
            // comboxType
            // 
            this.comboxType.BackColor = System.Drawing.Color.Transparent;
            this.comboxType.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxType.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxType.ConerRadius = 5;
            this.comboxType.DropPanelHeight = -1;
            this.comboxType.FillColor = System.Drawing.Color.White;
            this.comboxType.IsFontStyle = false;
            this.comboxType.IsRadius = false;
            this.comboxType.IsShowRect = false;
            this.comboxType.ItemWidth = 70;
            this.comboxType.Location = new System.Drawing.Point(162, 43);
            this.comboxType.Name = "comboxType";
            this.comboxType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxType.RectWidth = 1;
            this.comboxType.SelectedIndex = -1;
            this.comboxType.SelectedValue = "";
            this.comboxType.Size = new System.Drawing.Size(81, 25);
            this.comboxType.Source = null;
            this.comboxType.TabIndex = 5;
            this.comboxType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxType.TextValue = null;
            this.comboxType.TriangleColor = System.Drawing.Color.Black;
            // 
            // labType
            // 
            this.labType.AutoSize = true;
            this.labType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labType.Location = new System.Drawing.Point(13, 51);
            this.labType.Name = "labType";
            this.labType.Size = new System.Drawing.Size(40, 16);
            this.labType.TabIndex = 4;
            this.labType.Text = "类型";
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(11, 10);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(38, 16);
            this.labStyle.TabIndex = 3;
            this.labStyle.Text = "样式";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.line1);
            this.panel3.Location = new System.Drawing.Point(14, 309);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(235, 33);
            this.panel3.TabIndex = 42;
            // 
            // line1
            // 
            this.line1.AutoSize = true;
            this.line1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.line1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.line1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.line1.Location = new System.Drawing.Point(1, 5);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(318, 17);
            this.line1.TabIndex = 33;
            this.line1.Text = "--------------------------------------------------------------";
            // 
            // btnRetract
            // 
            this.btnRetract.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnRetract.Image = global::VelnoTix.Properties.Resources.ktCommonExpand;
            this.btnRetract.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.ImageFontIcons = null;
            this.btnRetract.IsChecked = false;
            this.btnRetract.IsRadius = true;
            this.btnRetract.IsShowRect = false;
            this.btnRetract.IsShowTips = false;
            this.btnRetract.LineShow = false;
            this.btnRetract.Location = new System.Drawing.Point(0, 356);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = System.Drawing.Color.White;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new System.Drawing.Size(35, 32);
            this.btnRetract.TabIndex = 34;
            this.btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroupSerialNum
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupSerialNum";
            this.Size = new System.Drawing.Size(299, 750);
            this.Load += new System.EventHandler(this.PaintToolBarGroupSerialNum_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.Combox comboxSpile;
        private System.Windows.Forms.Label labNumberSuffix;
        private System.Windows.Forms.Label labNumberPrefix;
        private System.Windows.Forms.Label labNumberSpile;
        private System.Windows.Forms.Label labNumberLast;
        private System.Windows.Forms.Label labNumberFirst;
        private Vellevia.Forms.LansaVioUI.Combox comboxType;
        private System.Windows.Forms.Label labType;
        private System.Windows.Forms.Label labStyle;
        private System.Windows.Forms.Label labLengthlimitation;
        private System.Windows.Forms.Label labNumberlimitation;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textNumberPrefix;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textNumberSuffix;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textNumberFirst;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textNumberLast;
        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private System.Windows.Forms.Label labShouqi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private Vellevia.Forms.LansaVioUI.NumTextBox numRowSpac;
        private Vellevia.Forms.LansaVioUI.NumTextBox numFontSpac;
        private Vellevia.Forms.LansaVioUI.Combox comboxFont;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.Label labFontSize;
        private System.Windows.Forms.Label labFontWidth;
        private System.Windows.Forms.Label labFontSpac;
        private System.Windows.Forms.Label labRowSpac;
        private System.Windows.Forms.Label labFontStyle;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontStyle;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontWidth;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontSize;
        private System.Windows.Forms.Panel panel2;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontDU;
        private System.Windows.Forms.Label label2;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontABCH;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFont690;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontABCV;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontSub;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontABCB;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontSup;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontBold;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontUnderline;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontTilt;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label line1;



    }
}
