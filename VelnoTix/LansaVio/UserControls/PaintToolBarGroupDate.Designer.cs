namespace VelnoTix.LansaVio.UserControls
{
    partial class PaintToolBarGroupDate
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
            this.timePicker = new Vellevia.Forms.LansaVioUI.DateTimePickerUI();
            this.dataPicker = new Vellevia.Forms.LansaVioUI.DateTimePickerUI();
            this.labelTimeIcon = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelDataIcon = new System.Windows.Forms.Label();
            this.labShouqi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboxFontWidth = new Vellevia.Forms.LansaVioUI.Combox();
            this.comboxFontSize = new Vellevia.Forms.LansaVioUI.Combox();
            this.numFontSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.comboxFont = new Vellevia.Forms.LansaVioUI.Combox();
            this.labFont = new System.Windows.Forms.Label();
            this.labFontSize = new System.Windows.Forms.Label();
            this.labFontWidth = new System.Windows.Forms.Label();
            this.labFontSpac = new System.Windows.Forms.Label();
            this.labFontStyle = new System.Windows.Forms.Label();
            this.comboxFontStyle = new Vellevia.Forms.LansaVioUI.Combox();
            this.numRowSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.labRowSpac = new System.Windows.Forms.Label();
            this.textDate = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.btnNowDate = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.comboxTime = new Vellevia.Forms.LansaVioUI.Combox();
            this.labTimeFormat = new System.Windows.Forms.Label();
            this.labTime2 = new System.Windows.Forms.Label();
            this.labDateFormat = new System.Windows.Forms.Label();
            this.labDate2 = new System.Windows.Forms.Label();
            this.comboxDate = new Vellevia.Forms.LansaVioUI.Combox();
            this.labDate1 = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.labText = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.comboxFontStyle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.AutoScroll = true;
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.timePicker);
            this.panel.Controls.Add(this.dataPicker);
            this.panel.Controls.Add(this.labelTimeIcon);
            this.panel.Controls.Add(this.labelTime);
            this.panel.Controls.Add(this.labelDataIcon);
            this.panel.Controls.Add(this.labShouqi);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.textDate);
            this.panel.Controls.Add(this.btnNowDate);
            this.panel.Controls.Add(this.comboxTime);
            this.panel.Controls.Add(this.labTimeFormat);
            this.panel.Controls.Add(this.labTime2);
            this.panel.Controls.Add(this.labDateFormat);
            this.panel.Controls.Add(this.labDate2);
            this.panel.Controls.Add(this.comboxDate);
            this.panel.Controls.Add(this.labDate1);
            this.panel.Controls.Add(this.labStyle);
            this.panel.Controls.Add(this.labText);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 751);
            this.panel.TabIndex = 4;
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
            this.panel2.Location = new System.Drawing.Point(7, 647);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(242, 224);
            this.panel2.TabIndex = 40;
            // 
            // comboxFontDU
            // 
            this.comboxFontDU.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontDU.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontDU.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontDU.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontDU.ConerRadius = 5;
            this.comboxFontDU.DropPanelHeight = -1;
            this.comboxFontDU.FillColor = System.Drawing.Color.White;
            this.comboxFontDU.IsFontStyle = false;
            this.comboxFontDU.IsRadius = true;
            this.comboxFontDU.IsShowRect = false;
            this.comboxFontDU.ItemWidth = 70;
            this.comboxFontDU.Location = new System.Drawing.Point(128, 127);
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
            this.label2.Size = new System.Drawing.Size(478, 17);
            this.label2.TabIndex = 34;
            this.label2.Text = "----------------------------------------------------------------------------------------------";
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
            this.btnFontABCH.Location = new System.Drawing.Point(7, 24);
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
            this.btnFont690.Location = new System.Drawing.Point(173, 176);
            this.btnFont690.Name = "btnFont690";
            this.btnFont690.RectColor = System.Drawing.Color.DarkGray;
            this.btnFont690.RectWidth = 1;
            this.btnFont690.Size = new System.Drawing.Size(63, 28);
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
            this.btnFontSub.Location = new System.Drawing.Point(91, 176);
            this.btnFontSub.Name = "btnFontSub";
            this.btnFontSub.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontSub.RectWidth = 1;
            this.btnFontSub.Size = new System.Drawing.Size(63, 28);
            this.btnFontSub.TabIndex = 25;
            this.btnFontSub.Tag = "文字下标";
            this.btnFontSub.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSub.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontSub.TipsText = "";
            this.btnFontSub.Visible = false;
            this.btnFontSub.BtnClick += new System.EventHandler(this.btnFontSub_BtnClick);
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
            this.btnFontABCB.Location = new System.Drawing.Point(6, 125);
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
            this.btnFontSup.Location = new System.Drawing.Point(7, 176);
            this.btnFontSup.Name = "btnFontSup";
            this.btnFontSup.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontSup.RectWidth = 1;
            this.btnFontSup.Size = new System.Drawing.Size(63, 28);
            this.btnFontSup.TabIndex = 24;
            this.btnFontSup.Tag = "文字上标";
            this.btnFontSup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSup.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontSup.TipsText = "";
            this.btnFontSup.Visible = false;
            this.btnFontSup.BtnClick += new System.EventHandler(this.btnFontSup_BtnClick);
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
            this.btnFontBold.Location = new System.Drawing.Point(7, 75);
            this.btnFontBold.Name = "btnFontBold";
            this.btnFontBold.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontBold.RectWidth = 1;
            this.btnFontBold.Size = new System.Drawing.Size(63, 28);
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
            this.btnFontUnderline.Location = new System.Drawing.Point(173, 75);
            this.btnFontUnderline.Name = "btnFontUnderline";
            this.btnFontUnderline.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontUnderline.RectWidth = 1;
            this.btnFontUnderline.Size = new System.Drawing.Size(63, 28);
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
            this.btnFontTilt.Location = new System.Drawing.Point(91, 75);
            this.btnFontTilt.Name = "btnFontTilt";
            this.btnFontTilt.RectColor = System.Drawing.Color.DarkGray;
            this.btnFontTilt.RectWidth = 1;
            this.btnFontTilt.Size = new System.Drawing.Size(63, 28);
            this.btnFontTilt.TabIndex = 19;
            this.btnFontTilt.Tag = "倾斜";
            this.btnFontTilt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontTilt.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnFontTilt.TipsText = "";
            this.btnFontTilt.BtnClick += new System.EventHandler(this.btnFontTilt_BtnClick);
            // 
            // timePicker
            // 
            this.timePicker.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.timePicker.Location = new System.Drawing.Point(129, 330);
            this.timePicker.Name = "timePicker";
            this.timePicker.Size = new System.Drawing.Size(116, 21);
            this.timePicker.TabIndex = 39;
            this.timePicker.ValueChanged += new System.EventHandler(this.timePicker_ValueChanged);
            // 
            // dataPicker
            // 
            this.dataPicker.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dataPicker.Location = new System.Drawing.Point(131, 203);
            this.dataPicker.Name = "dataPicker";
            this.dataPicker.Size = new System.Drawing.Size(116, 21);
            this.dataPicker.TabIndex = 38;
            this.dataPicker.ValueChanged += new System.EventHandler(this.dataPicker_ValueChanged);
            // 
            // labelTimeIcon
            // 
            this.labelTimeIcon.Image = global::VelnoTix.Properties.Resources.ktDateIcon;
            this.labelTimeIcon.Location = new System.Drawing.Point(13, 294);
            this.labelTimeIcon.Name = "labelTimeIcon";
            this.labelTimeIcon.Size = new System.Drawing.Size(14, 13);
            this.labelTimeIcon.TabIndex = 37;
            this.labelTimeIcon.Tag = "false";
            this.labelTimeIcon.Click += new System.EventHandler(this.labelTime_Click);
            // 
            // labelTime
            // 
            this.labelTime.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTime.Location = new System.Drawing.Point(27, 292);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(186, 15);
            this.labelTime.TabIndex = 36;
            this.labelTime.Text = "时间";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelTime.Click += new System.EventHandler(this.labelTime_Click);
            // 
            // labelDataIcon
            // 
            this.labelDataIcon.Image = global::VelnoTix.Properties.Resources.ktDataIconSelect;
            this.labelDataIcon.Location = new System.Drawing.Point(13, 160);
            this.labelDataIcon.Name = "labelDataIcon";
            this.labelDataIcon.Size = new System.Drawing.Size(14, 13);
            this.labelDataIcon.TabIndex = 35;
            this.labelDataIcon.Tag = "true";
            this.labelDataIcon.Click += new System.EventHandler(this.labDate1_Click);
            // 
            // labShouqi
            // 
            this.labShouqi.Font = new System.Drawing.Font("黑体", 13F);
            this.labShouqi.Image = global::VelnoTix.Properties.Resources.kt;
            this.labShouqi.Location = new System.Drawing.Point(228, 430);
            this.labShouqi.Name = "labShouqi";
            this.labShouqi.Size = new System.Drawing.Size(15, 12);
            this.labShouqi.TabIndex = 33;
            this.labShouqi.Click += new System.EventHandler(this.labShouqi_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(11, 427);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 32;
            this.label1.Text = "文本样式";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboxFontWidth);
            this.panel1.Controls.Add(this.comboxFontSize);
            this.panel1.Controls.Add(this.numFontSpac);
            this.panel1.Controls.Add(this.comboxFont);
            this.panel1.Controls.Add(this.labFont);
            this.panel1.Controls.Add(this.labFontSize);
            this.panel1.Controls.Add(this.labFontWidth);
            this.panel1.Controls.Add(this.labFontSpac);
            this.panel1.Controls.Add(this.labFontStyle);
            this.panel1.Controls.Add(this.comboxFontStyle);
            this.panel1.Location = new System.Drawing.Point(7, 454);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 182);
            this.panel1.TabIndex = 34;
            // 
            // comboxFontWidth
            // 
            this.comboxFontWidth.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontWidth.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontWidth.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontWidth.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontWidth.ConerRadius = 5;
            this.comboxFontWidth.DropPanelHeight = -1;
            this.comboxFontWidth.FillColor = System.Drawing.Color.White;
            this.comboxFontWidth.IsFontStyle = false;
            this.comboxFontWidth.IsRadius = false;
            this.comboxFontWidth.IsShowRect = false;
            this.comboxFontWidth.ItemWidth = 70;
            this.comboxFontWidth.Location = new System.Drawing.Point(155, 102);
            this.comboxFontWidth.Name = "comboxFontWidth";
            this.comboxFontWidth.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontWidth.RectWidth = 1;
            this.comboxFontWidth.SelectedIndex = -1;
            this.comboxFontWidth.SelectedValue = "";
            this.comboxFontWidth.Size = new System.Drawing.Size(81, 25);
            this.comboxFontWidth.Source = null;
            this.comboxFontWidth.TabIndex = 40;
            this.comboxFontWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontWidth.TextValue = null;
            this.comboxFontWidth.TriangleColor = System.Drawing.Color.Black;
            // 
            // comboxFontSize
            // 
            this.comboxFontSize.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontSize.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontSize.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontSize.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontSize.ConerRadius = 5;
            this.comboxFontSize.DropPanelHeight = -1;
            this.comboxFontSize.FillColor = System.Drawing.Color.White;
            this.comboxFontSize.IsFontStyle = false;
            this.comboxFontSize.IsRadius = false;
            this.comboxFontSize.IsShowRect = false;
            this.comboxFontSize.ItemWidth = 70;
            this.comboxFontSize.Location = new System.Drawing.Point(155, 61);
            this.comboxFontSize.Name = "comboxFontSize";
            this.comboxFontSize.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFontSize.RectWidth = 1;
            this.comboxFontSize.SelectedIndex = -1;
            this.comboxFontSize.SelectedValue = "";
            this.comboxFontSize.Size = new System.Drawing.Size(81, 25);
            this.comboxFontSize.Source = null;
            this.comboxFontSize.TabIndex = 39;
            this.comboxFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontSize.TextValue = null;
            this.comboxFontSize.TriangleColor = System.Drawing.Color.Black;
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
            this.numFontSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            this.numFontSpac.IsNumCanInput = true;
            this.numFontSpac.Location = new System.Drawing.Point(155, 144);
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
            this.numFontSpac.Size = new System.Drawing.Size(83, 25);
            this.numFontSpac.TabIndex = 33;
            // 
            // comboxFont
            // 
            this.comboxFont.BackColor = System.Drawing.Color.Transparent;
            this.comboxFont.BackColorDIY = System.Drawing.Color.White;
            this.comboxFont.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFont.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFont.ConerRadius = 5;
            this.comboxFont.DropPanelHeight = -1;
            this.comboxFont.FillColor = System.Drawing.Color.White;
            this.comboxFont.IsFontStyle = true;
            this.comboxFont.IsRadius = false;
            this.comboxFont.IsShowRect = false;
            this.comboxFont.ItemWidth = 70;
            this.comboxFont.Location = new System.Drawing.Point(155, 17);
            this.comboxFont.Name = "comboxFont";
            this.comboxFont.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxFont.RectWidth = 1;
            this.comboxFont.SelectedIndex = -1;
            this.comboxFont.SelectedValue = "";
            this.comboxFont.Size = new System.Drawing.Size(83, 25);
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
            this.labFont.Location = new System.Drawing.Point(4, 19);
            this.labFont.Name = "labFont";
            this.labFont.Size = new System.Drawing.Size(40, 16);
            this.labFont.TabIndex = 4;
            this.labFont.Text = "字体";
            // 
            // labFontSize
            // 
            this.labFontSize.AutoSize = true;
            this.labFontSize.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSize.Location = new System.Drawing.Point(4, 61);
            this.labFontSize.Name = "labFontSize";
            this.labFontSize.Size = new System.Drawing.Size(40, 16);
            this.labFontSize.TabIndex = 6;
            this.labFontSize.Text = "字号";
            // 
            // labFontWidth
            // 
            this.labFontWidth.AutoSize = true;
            this.labFontWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontWidth.Location = new System.Drawing.Point(3, 103);
            this.labFontWidth.Name = "labFontWidth";
            this.labFontWidth.Size = new System.Drawing.Size(40, 16);
            this.labFontWidth.TabIndex = 8;
            this.labFontWidth.Text = "字宽";
            // 
            // labFontSpac
            // 
            this.labFontSpac.AutoSize = true;
            this.labFontSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSpac.Location = new System.Drawing.Point(6, 147);
            this.labFontSpac.Name = "labFontSpac";
            this.labFontSpac.Size = new System.Drawing.Size(56, 16);
            this.labFontSpac.TabIndex = 9;
            this.labFontSpac.Text = "字间距";
            // 
            // labFontStyle
            // 
            this.labFontStyle.AutoSize = true;
            this.labFontStyle.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontStyle.Location = new System.Drawing.Point(4, 190);
            this.labFontStyle.Name = "labFontStyle";
            this.labFontStyle.Size = new System.Drawing.Size(72, 16);
            this.labFontStyle.TabIndex = 11;
            this.labFontStyle.Text = "文字效果";
            this.labFontStyle.Visible = false;
            // 
            // comboxFontStyle
            // 
            this.comboxFontStyle.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontStyle.BackColorDIY = System.Drawing.Color.White;
            this.comboxFontStyle.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxFontStyle.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontStyle.ConerRadius = 5;
            this.comboxFontStyle.Controls.Add(this.numRowSpac);
            this.comboxFontStyle.Controls.Add(this.labRowSpac);
            this.comboxFontStyle.DropPanelHeight = -1;
            this.comboxFontStyle.FillColor = System.Drawing.Color.White;
            this.comboxFontStyle.IsFontStyle = false;
            this.comboxFontStyle.IsRadius = true;
            this.comboxFontStyle.IsShowRect = false;
            this.comboxFontStyle.ItemWidth = 70;
            this.comboxFontStyle.Location = new System.Drawing.Point(123, 185);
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
            // numRowSpac
            // 
            this.numRowSpac.BackColor = System.Drawing.Color.White;
            this.numRowSpac.BackColorText = System.Drawing.Color.White;
            this.numRowSpac.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            this.numRowSpac.IsNumCanInput = true;
            this.numRowSpac.Location = new System.Drawing.Point(-3, 16);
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
            // labRowSpac
            // 
            this.labRowSpac.AutoSize = true;
            this.labRowSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRowSpac.Location = new System.Drawing.Point(-122, 20);
            this.labRowSpac.Name = "labRowSpac";
            this.labRowSpac.Size = new System.Drawing.Size(56, 16);
            this.labRowSpac.TabIndex = 10;
            this.labRowSpac.Text = "行间距";
            this.labRowSpac.Visible = false;
            // 
            // textDate
            // 
            this.textDate.BackColor = System.Drawing.Color.Transparent;
            this.textDate.ConerRadius = 5;
            this.textDate.DecLength = 2;
            this.textDate.Enabled = false;
            this.textDate.FillColor = System.Drawing.Color.White;
            this.textDate.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.textDate.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textDate.ForeColor = System.Drawing.Color.Black;
            this.textDate.InputText = "";
            this.textDate.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.textDate.IsFocusColor = true;
            this.textDate.IsRadius = true;
            this.textDate.IsShowRect = false;
            this.textDate.IsShowSearchBtn = false;
            this.textDate.Location = new System.Drawing.Point(15, 55);
            this.textDate.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textDate.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textDate.Name = "textDate";
            this.textDate.PasswordChar = '\0';
            this.textDate.PromptColor = System.Drawing.Color.Black;
            this.textDate.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textDate.PromptText = "";
            this.textDate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textDate.RectWidth = 1;
            this.textDate.RegexPattern = "";
            this.textDate.Size = new System.Drawing.Size(230, 38);
            this.textDate.TabIndex = 28;
            // 
            // btnNowDate
            // 
            this.btnNowDate.BackColor = System.Drawing.Color.White;
            this.btnNowDate.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNowDate.BtnBackColor = System.Drawing.Color.White;
            this.btnNowDate.BtnFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNowDate.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnNowDate.BtnText = "使用实时时间";
            this.btnNowDate.ConerRadius = 8;
            this.btnNowDate.EnabledMouseEffect = false;
            this.btnNowDate.FillColor = System.Drawing.Color.White;
            this.btnNowDate.ForeColor = System.Drawing.Color.White;
            this.btnNowDate.IsChecked = false;
            this.btnNowDate.IsRadius = true;
            this.btnNowDate.IsShowRect = false;
            this.btnNowDate.IsShowTips = false;
            this.btnNowDate.Location = new System.Drawing.Point(138, 8);
            this.btnNowDate.Name = "btnNowDate";
            this.btnNowDate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnNowDate.RectWidth = 1;
            this.btnNowDate.Size = new System.Drawing.Size(107, 29);
            this.btnNowDate.TabIndex = 27;
            this.btnNowDate.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnNowDate.TipsText = "";
            this.btnNowDate.BtnClick += new System.EventHandler(this.btnNowDate_BtnClick);
            // 
            // comboxTime
            // 
            this.comboxTime.BackColor = System.Drawing.Color.Transparent;
            this.comboxTime.BackColorDIY = System.Drawing.Color.White;
            this.comboxTime.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxTime.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxTime.ConerRadius = 5;
            this.comboxTime.DropPanelHeight = -1;
            this.comboxTime.FillColor = System.Drawing.Color.White;
            this.comboxTime.IsFontStyle = false;
            this.comboxTime.IsRadius = false;
            this.comboxTime.IsShowRect = false;
            this.comboxTime.ItemWidth = 70;
            this.comboxTime.Location = new System.Drawing.Point(130, 375);
            this.comboxTime.Name = "comboxTime";
            this.comboxTime.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxTime.RectWidth = 1;
            this.comboxTime.SelectedIndex = -1;
            this.comboxTime.SelectedValue = "";
            this.comboxTime.Size = new System.Drawing.Size(115, 25);
            this.comboxTime.Source = null;
            this.comboxTime.TabIndex = 14;
            this.comboxTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxTime.TextValue = null;
            this.comboxTime.TriangleColor = System.Drawing.Color.Black;
            // 
            // labTimeFormat
            // 
            this.labTimeFormat.AutoSize = true;
            this.labTimeFormat.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTimeFormat.Location = new System.Drawing.Point(13, 375);
            this.labTimeFormat.Name = "labTimeFormat";
            this.labTimeFormat.Size = new System.Drawing.Size(40, 16);
            this.labTimeFormat.TabIndex = 11;
            this.labTimeFormat.Text = "格式";
            // 
            // labTime2
            // 
            this.labTime2.AutoSize = true;
            this.labTime2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTime2.Location = new System.Drawing.Point(13, 334);
            this.labTime2.Name = "labTime2";
            this.labTime2.Size = new System.Drawing.Size(40, 16);
            this.labTime2.TabIndex = 10;
            this.labTime2.Text = "时间";
            // 
            // labDateFormat
            // 
            this.labDateFormat.AutoSize = true;
            this.labDateFormat.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDateFormat.Location = new System.Drawing.Point(13, 250);
            this.labDateFormat.Name = "labDateFormat";
            this.labDateFormat.Size = new System.Drawing.Size(40, 16);
            this.labDateFormat.TabIndex = 8;
            this.labDateFormat.Text = "格式";
            // 
            // labDate2
            // 
            this.labDate2.AutoSize = true;
            this.labDate2.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDate2.Location = new System.Drawing.Point(13, 206);
            this.labDate2.Name = "labDate2";
            this.labDate2.Size = new System.Drawing.Size(40, 16);
            this.labDate2.TabIndex = 6;
            this.labDate2.Text = "日期";
            // 
            // comboxDate
            // 
            this.comboxDate.BackColor = System.Drawing.Color.Transparent;
            this.comboxDate.BackColorDIY = System.Drawing.Color.White;
            this.comboxDate.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxDate.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxDate.ConerRadius = 5;
            this.comboxDate.DropPanelHeight = -1;
            this.comboxDate.FillColor = System.Drawing.Color.White;
            this.comboxDate.IsFontStyle = false;
            this.comboxDate.IsRadius = false;
            this.comboxDate.IsShowRect = false;
            this.comboxDate.ItemWidth = 70;
            this.comboxDate.Location = new System.Drawing.Point(130, 250);
            this.comboxDate.Name = "comboxDate";
            this.comboxDate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxDate.RectWidth = 1;
            this.comboxDate.SelectedIndex = -1;
            this.comboxDate.SelectedValue = "";
            this.comboxDate.Size = new System.Drawing.Size(115, 25);
            this.comboxDate.Source = null;
            this.comboxDate.TabIndex = 5;
            this.comboxDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxDate.TextValue = null;
            this.comboxDate.TriangleColor = System.Drawing.Color.Black;
            // 
            // labDate1
            // 
            this.labDate1.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDate1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDate1.Location = new System.Drawing.Point(27, 159);
            this.labDate1.Name = "labDate1";
            this.labDate1.Size = new System.Drawing.Size(186, 15);
            this.labDate1.TabIndex = 4;
            this.labDate1.Text = "日期";
            this.labDate1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDate1.Click += new System.EventHandler(this.labDate1_Click);
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(11, 120);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(38, 16);
            this.labStyle.TabIndex = 3;
            this.labStyle.Text = "样式";
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labText.Location = new System.Drawing.Point(11, 15);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(38, 16);
            this.labText.TabIndex = 0;
            this.labText.Text = "内容";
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
            this.btnRetract.Location = new System.Drawing.Point(-1, 356);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = System.Drawing.Color.White;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new System.Drawing.Size(35, 32);
            this.btnRetract.TabIndex = 5;
            this.btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroupDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupDate";
            this.Size = new System.Drawing.Size(299, 750);
            this.Load += new System.EventHandler(this.PaintToolBarGroupDate_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.comboxFontStyle.ResumeLayout(false);
            this.comboxFontStyle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.Combox comboxTime;
        private System.Windows.Forms.Label labTimeFormat;
        private System.Windows.Forms.Label labTime2;
        private System.Windows.Forms.Label labDateFormat;
        private System.Windows.Forms.Label labDate2;
        private Vellevia.Forms.LansaVioUI.Combox comboxDate;
        private System.Windows.Forms.Label labStyle;
        private System.Windows.Forms.Label labText;
        private Vellevia.Forms.LansaVioUI.BtnExt btnNowDate;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textDate;
        private System.Windows.Forms.Label labDate1;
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
        private System.Windows.Forms.Label labelTimeIcon;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelDataIcon;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontWidth;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontSize;
        private Vellevia.Forms.LansaVioUI.DateTimePickerUI dataPicker;
        private Vellevia.Forms.LansaVioUI.DateTimePickerUI timePicker;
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
    }
}
