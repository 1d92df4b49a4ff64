namespace VelnoTix.LansaVio.UserControls
{
    partial class PaintToolBarGroupBarCode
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
            this.line1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboxFontSize = new Vellevia.Forms.LansaVioUI.Combox();
            this.labBarCodeType = new System.Windows.Forms.Label();
            this.comboxBarCodeType = new Vellevia.Forms.LansaVioUI.Combox();
            this.switchIsShow = new Vellevia.Forms.LansaVioUI.Switch();
            this.labDetail = new System.Windows.Forms.Label();
            this.labFontIsShow = new System.Windows.Forms.Label();
            this.labFontSize = new System.Windows.Forms.Label();
            this.btnAlignRight = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnAlignLeft = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnCantered = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labShouqi = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.textBox = new Vellevia.Forms.LansaVioUI.TextBoxEx();
            this.labText = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.panel2);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.labShouqi);
            this.panel.Controls.Add(this.labStyle);
            this.panel.Controls.Add(this.textBox);
            this.panel.Controls.Add(this.labText);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 751);
            this.panel.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.line1);
            this.panel2.Location = new System.Drawing.Point(3, 150);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 33);
            this.panel2.TabIndex = 37;
            // 
            // line1
            // 
            this.line1.AutoSize = true;
            this.line1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.line1.ForeColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.line1.Location = new System.Drawing.Point(6, 7);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(383, 17);
            this.line1.TabIndex = 34;
            this.line1.Text = "---------------------------------------------------------------------------";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.comboxFontSize);
            this.panel1.Controls.Add(this.labBarCodeType);
            this.panel1.Controls.Add(this.comboxBarCodeType);
            this.panel1.Controls.Add(this.switchIsShow);
            this.panel1.Controls.Add(this.labDetail);
            this.panel1.Controls.Add(this.labFontIsShow);
            this.panel1.Controls.Add(this.labFontSize);
            this.panel1.Controls.Add(this.btnAlignRight);
            this.panel1.Controls.Add(this.btnAlignLeft);
            this.panel1.Controls.Add(this.btnCantered);
            this.panel1.Location = new System.Drawing.Point(0, 183);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(249, 234);
            this.panel1.TabIndex = 36;
            // 
            // comboxFontSize
            // 
            this.comboxFontSize.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontSize.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 240);
            this.comboxFontSize.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontSize.ConerRadius = 5;
            this.comboxFontSize.DropPanelHeight = -1;
            this.comboxFontSize.FillColor = System.Drawing.Color.White;
            this.comboxFontSize.IsFontStyle = false;
            this.comboxFontSize.IsRadius = true;
            this.comboxFontSize.IsShowRect = false;
            this.comboxFontSize.ItemWidth = 70;
            this.comboxFontSize.Location = new System.Drawing.Point(134, 131);
            this.comboxFontSize.Name = "comboxFontSize";
            this.comboxFontSize.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.comboxFontSize.RectWidth = 1;
            this.comboxFontSize.SelectedIndex = -1;
            this.comboxFontSize.SelectedValue = "";
            this.comboxFontSize.Size = new System.Drawing.Size(112, 25);
            this.comboxFontSize.Source = null;
            this.comboxFontSize.TabIndex = 14;
            this.comboxFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontSize.TextValue = null;
            this.comboxFontSize.TriangleColor = System.Drawing.Color.Black;
            // 
            // labBarCodeType
            // 
            this.labBarCodeType.AutoSize = true;
            this.labBarCodeType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labBarCodeType.Location = new System.Drawing.Point(15, 11);
            this.labBarCodeType.Name = "labBarCodeType";
            this.labBarCodeType.Size = new System.Drawing.Size(40, 16);
            this.labBarCodeType.TabIndex = 4;
            this.labBarCodeType.Text = "类型";
            // 
            // comboxBarCodeType
            // 
            this.comboxBarCodeType.BackColor = System.Drawing.Color.Transparent;
            this.comboxBarCodeType.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 240);
            this.comboxBarCodeType.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxBarCodeType.ConerRadius = 5;
            this.comboxBarCodeType.DropPanelHeight = -1;
            this.comboxBarCodeType.FillColor = System.Drawing.Color.White;
            this.comboxBarCodeType.IsFontStyle = false;
            this.comboxBarCodeType.IsRadius = false;
            this.comboxBarCodeType.IsShowRect = false;
            this.comboxBarCodeType.ItemWidth = 70;
            this.comboxBarCodeType.Location = new System.Drawing.Point(134, 6);
            this.comboxBarCodeType.Name = "comboxBarCodeType";
            this.comboxBarCodeType.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.comboxBarCodeType.RectWidth = 1;
            this.comboxBarCodeType.SelectedIndex = -1;
            this.comboxBarCodeType.SelectedValue = "";
            this.comboxBarCodeType.Size = new System.Drawing.Size(111, 25);
            this.comboxBarCodeType.Source = null;
            this.comboxBarCodeType.TabIndex = 5;
            this.comboxBarCodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxBarCodeType.TextValue = null;
            this.comboxBarCodeType.TriangleColor = System.Drawing.Color.Black;
            // 
            // switchIsShow
            // 
            this.switchIsShow.BackColor = System.Drawing.Color.Transparent;
            this.switchIsShow.Checked = false;
            this.switchIsShow.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.switchIsShow.FalseTextColr = System.Drawing.Color.White;
            this.switchIsShow.Location = new System.Drawing.Point(191, 86);
            this.switchIsShow.Name = "switchIsShow";
            this.switchIsShow.Size = new System.Drawing.Size(42, 19);
            this.switchIsShow.SwitchType = Vellevia.Forms.LansaVioUI.SwitchType.Ellipse;
            this.switchIsShow.TabIndex = 31;
            this.switchIsShow.Tag = "";
            this.switchIsShow.Texts = new string[] {
        " ",
        " "};
            this.switchIsShow.TrueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.switchIsShow.TrueTextColr = System.Drawing.Color.White;
            // 
            // labDetail
            // 
            this.labDetail.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labDetail.Location = new System.Drawing.Point(15, 45);
            this.labDetail.Name = "labDetail";
            this.labDetail.Size = new System.Drawing.Size(230, 38);
            this.labDetail.TabIndex = 8;
            this.labDetail.Text = "供人识读字符（条码）";
            // 
            // labFontIsShow
            // 
            this.labFontIsShow.AutoSize = true;
            this.labFontIsShow.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontIsShow.Location = new System.Drawing.Point(15, 90);
            this.labFontIsShow.Name = "labFontIsShow";
            this.labFontIsShow.Size = new System.Drawing.Size(72, 16);
            this.labFontIsShow.TabIndex = 30;
            this.labFontIsShow.Text = "字符显示";
            // 
            // labFontSize
            // 
            this.labFontSize.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSize.Location = new System.Drawing.Point(15, 135);
            this.labFontSize.Name = "labFontSize";
            this.labFontSize.Size = new System.Drawing.Size(110, 38);
            this.labFontSize.TabIndex = 11;
            this.labFontSize.Text = "字符大小";
            // 
            // btnAlignRight
            // 
            this.btnAlignRight.BackColor = System.Drawing.Color.White;
            this.btnAlignRight.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignRight.BtnBackColor = System.Drawing.Color.White;
            this.btnAlignRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignRight.BtnForeColor = System.Drawing.Color.White;
            this.btnAlignRight.BtnText = "";
            this.btnAlignRight.ConerRadius = 5;
            this.btnAlignRight.EnabledMouseEffect = true;
            this.btnAlignRight.FillColor = System.Drawing.Color.White;
            this.btnAlignRight.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignRight.Image = VelnoTix.Properties.Resources.ktFontAlignRight;
            this.btnAlignRight.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignRight.ImageFontIcons = null;
            this.btnAlignRight.IsChecked = false;
            this.btnAlignRight.IsRadius = true;
            this.btnAlignRight.IsShowRect = true;
            this.btnAlignRight.IsShowTips = false;
            this.btnAlignRight.LineShow = false;
            this.btnAlignRight.Location = new System.Drawing.Point(182, 176);
            this.btnAlignRight.Name = "btnAlignRight";
            this.btnAlignRight.RectColor = System.Drawing.Color.DarkGray;
            this.btnAlignRight.RectWidth = 1;
            this.btnAlignRight.Size = new System.Drawing.Size(63, 32);
            this.btnAlignRight.TabIndex = 23;
            this.btnAlignRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignRight.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignRight.TipsText = "";
            // 
            // btnAlignLeft
            // 
            this.btnAlignLeft.BackColor = System.Drawing.Color.White;
            this.btnAlignLeft.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignLeft.BtnBackColor = System.Drawing.Color.White;
            this.btnAlignLeft.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnAlignLeft.BtnForeColor = System.Drawing.Color.White;
            this.btnAlignLeft.BtnText = "";
            this.btnAlignLeft.ConerRadius = 5;
            this.btnAlignLeft.EnabledMouseEffect = true;
            this.btnAlignLeft.FillColor = System.Drawing.Color.White;
            this.btnAlignLeft.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnAlignLeft.Image = VelnoTix.Properties.Resources.ktFontAlignLeftNo;
            this.btnAlignLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignLeft.ImageFontIcons = null;
            this.btnAlignLeft.IsChecked = false;
            this.btnAlignLeft.IsRadius = true;
            this.btnAlignLeft.IsShowRect = true;
            this.btnAlignLeft.IsShowTips = false;
            this.btnAlignLeft.LineShow = false;
            this.btnAlignLeft.Location = new System.Drawing.Point(18, 176);
            this.btnAlignLeft.Name = "btnAlignLeft";
            this.btnAlignLeft.RectColor = System.Drawing.Color.DarkGray;
            this.btnAlignLeft.RectWidth = 1;
            this.btnAlignLeft.Size = new System.Drawing.Size(63, 32);
            this.btnAlignLeft.TabIndex = 21;
            this.btnAlignLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAlignLeft.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnAlignLeft.TipsText = "";
            this.btnAlignLeft.BtnClick += new System.EventHandler(this.btnAlign_BtnClick);
            // 
            // btnCantered
            // 
            this.btnCantered.BackColor = System.Drawing.Color.White;
            this.btnCantered.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCantered.BtnBackColor = System.Drawing.Color.White;
            this.btnCantered.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnCantered.BtnForeColor = System.Drawing.Color.White;
            this.btnCantered.BtnText = "";
            this.btnCantered.ConerRadius = 5;
            this.btnCantered.EnabledMouseEffect = true;
            this.btnCantered.FillColor = System.Drawing.Color.White;
            this.btnCantered.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCantered.Image = VelnoTix.Properties.Resources.ktFontAlignCenterNo;
            this.btnCantered.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCantered.ImageFontIcons = null;
            this.btnCantered.IsChecked = false;
            this.btnCantered.IsRadius = true;
            this.btnCantered.IsShowRect = true;
            this.btnCantered.IsShowTips = false;
            this.btnCantered.LineShow = false;
            this.btnCantered.Location = new System.Drawing.Point(99, 176);
            this.btnCantered.Name = "btnCantered";
            this.btnCantered.RectColor = System.Drawing.Color.DarkGray;
            this.btnCantered.RectWidth = 1;
            this.btnCantered.Size = new System.Drawing.Size(63, 32);
            this.btnCantered.TabIndex = 22;
            this.btnCantered.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCantered.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnCantered.TipsText = "";
            // 
            // labShouqi
            // 
            this.labShouqi.Font = new System.Drawing.Font("Arial", 13F);
            this.labShouqi.Image = VelnoTix.Properties.Resources.kt;
            this.labShouqi.Location = new System.Drawing.Point(230, 206);
            this.labShouqi.Name = "labShouqi";
            this.labShouqi.Size = new System.Drawing.Size(15, 12);
            this.labShouqi.TabIndex = 35;
            this.labShouqi.Click += new System.EventHandler(this.labShouqi_Click);
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(13, 175);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(38, 16);
            this.labStyle.TabIndex = 3;
            this.labStyle.Text = "样式";
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.Color.White;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox.DecLength = 2;
            this.textBox.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.textBox.Location = new System.Drawing.Point(16, 49);
            this.textBox.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBox.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textBox.Multiline = true;
            this.textBox.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.textBox.Name = "textBox";
            this.textBox.OldText = null;
            this.textBox.PromptColor = System.Drawing.Color.Gray;
            this.textBox.PromptFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox.PromptText = "";
            this.textBox.RegexPattern = "";
            this.textBox.Size = new System.Drawing.Size(229, 95);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "文本展示";
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labText.Location = new System.Drawing.Point(13, 14);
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
            this.btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRetract.Image = VelnoTix.Properties.Resources.ktCommonExpand;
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
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroupBarCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupBarCode";
            this.Size = new System.Drawing.Size(299, 750);
            this.Load += new System.EventHandler(this.PaintToolBarGroupBarCode_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignRight;
        private Vellevia.Forms.LansaVioUI.BtnImg btnCantered;
        private Vellevia.Forms.LansaVioUI.BtnImg btnAlignLeft;
        private Vellevia.Forms.LansaVioUI.Combox comboxBarCodeType;
        private System.Windows.Forms.Label labBarCodeType;
        private System.Windows.Forms.Label labStyle;
        public Vellevia.Forms.LansaVioUI.TextBoxEx textBox;
        private System.Windows.Forms.Label labText;
        private Vellevia.Forms.LansaVioUI.Switch switchIsShow;
        private System.Windows.Forms.Label labFontIsShow;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontSize;
        private System.Windows.Forms.Label labFontSize;
        private System.Windows.Forms.Label labDetail;
        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labShouqi;
        private System.Windows.Forms.Panel panel2;
    }
}
