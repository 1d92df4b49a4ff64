using VelnoTix.LansaVio.UserControls;
using Vellevia.Forms.LansaVioUI;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelnoTix.LansaVio.UserControls
{
    partial class PaintToolBarGroupQRCode
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.btnImgQRCode = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnTextQRCode = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.comboxQRCodeType = new Vellevia.Forms.LansaVioUI.Combox();
            this.labQRCodeType = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.textBox = new Vellevia.Forms.LansaVioUI.TextBoxEx();
            this.labText = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.openImages = new System.Windows.Forms.OpenFileDialog();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.btnImgQRCode);
            this.panel.Controls.Add(this.btnTextQRCode);
            this.panel.Controls.Add(this.comboxQRCodeType);
            this.panel.Controls.Add(this.labQRCodeType);
            this.panel.Controls.Add(this.labStyle);
            this.panel.Controls.Add(this.textBox);
            this.panel.Controls.Add(this.labText);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 751);
            this.panel.TabIndex = 2;
            // 
            // btnImgQRCode
            // 
            this.btnImgQRCode.BackColor = System.Drawing.Color.White;
            this.btnImgQRCode.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgQRCode.BtnBackColor = System.Drawing.Color.White;
            this.btnImgQRCode.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImgQRCode.BtnForeColor = System.Drawing.Color.Black;
            this.btnImgQRCode.BtnText = "图片二维码";
            this.btnImgQRCode.ConerRadius = 5;
            this.btnImgQRCode.EnabledMouseEffect = false;
            this.btnImgQRCode.FillColor = System.Drawing.Color.White;
            this.btnImgQRCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnImgQRCode.Image = null;
            this.btnImgQRCode.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgQRCode.ImageFontIcons = null;
            this.btnImgQRCode.IsChecked = false;
            this.btnImgQRCode.IsRadius = true;
            this.btnImgQRCode.IsShowRect = true;
            this.btnImgQRCode.IsShowTips = false;
            this.btnImgQRCode.LineShow = false;
            this.btnImgQRCode.Location = new System.Drawing.Point(129, 266);
            this.btnImgQRCode.Name = "btnImgQRCode";
            this.btnImgQRCode.RectColor = System.Drawing.Color.Transparent;
            this.btnImgQRCode.RectWidth = 1;
            this.btnImgQRCode.Size = new System.Drawing.Size(116, 32);
            this.btnImgQRCode.TabIndex = 18;
            this.btnImgQRCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImgQRCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnImgQRCode.TipsText = "";
            this.btnImgQRCode.BtnClick += new System.EventHandler(this.btnImgQRCode_BtnClick);
            // 
            // btnTextQRCode
            // 
            this.btnTextQRCode.BackColor = System.Drawing.Color.White;
            this.btnTextQRCode.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTextQRCode.BtnBackColor = System.Drawing.Color.White;
            this.btnTextQRCode.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTextQRCode.BtnForeColor = System.Drawing.Color.Black;
            this.btnTextQRCode.BtnText = "文本二维码";
            this.btnTextQRCode.ConerRadius = 5;
            this.btnTextQRCode.EnabledMouseEffect = false;
            this.btnTextQRCode.FillColor = System.Drawing.Color.White;
            this.btnTextQRCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnTextQRCode.Image = null;
            this.btnTextQRCode.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTextQRCode.ImageFontIcons = null;
            this.btnTextQRCode.IsChecked = false;
            this.btnTextQRCode.IsRadius = true;
            this.btnTextQRCode.IsShowRect = true;
            this.btnTextQRCode.IsShowTips = false;
            this.btnTextQRCode.LineShow = false;
            this.btnTextQRCode.Location = new System.Drawing.Point(14, 266);
            this.btnTextQRCode.Name = "btnTextQRCode";
            this.btnTextQRCode.RectColor = System.Drawing.Color.Transparent;
            this.btnTextQRCode.RectWidth = 1;
            this.btnTextQRCode.Size = new System.Drawing.Size(107, 32);
            this.btnTextQRCode.TabIndex = 17;
            this.btnTextQRCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTextQRCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnTextQRCode.TipsText = "";
            this.btnTextQRCode.BtnClick += new System.EventHandler(this.btnTextQRCode_BtnClick);
            // 
            // comboxQRCodeType
            // 
            this.comboxQRCodeType.BackColor = System.Drawing.Color.Transparent;
            this.comboxQRCodeType.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxQRCodeType.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxQRCodeType.ConerRadius = 5;
            this.comboxQRCodeType.DropPanelHeight = -1;
            this.comboxQRCodeType.FillColor = System.Drawing.Color.White;
            this.comboxQRCodeType.IsFontStyle = false;
            this.comboxQRCodeType.IsRadius = true;
            this.comboxQRCodeType.IsShowRect = false;
            this.comboxQRCodeType.ItemWidth = 70;
            this.comboxQRCodeType.Location = new System.Drawing.Point(129, 218);
            this.comboxQRCodeType.Name = "comboxQRCodeType";
            this.comboxQRCodeType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxQRCodeType.RectWidth = 1;
            this.comboxQRCodeType.SelectedIndex = -1;
            this.comboxQRCodeType.SelectedValue = "";
            this.comboxQRCodeType.Size = new System.Drawing.Size(116, 25);
            this.comboxQRCodeType.Source = null;
            this.comboxQRCodeType.TabIndex = 5;
            this.comboxQRCodeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxQRCodeType.TextValue = null;
            this.comboxQRCodeType.TriangleColor = System.Drawing.Color.Black;
            // 
            // labQRCodeType
            // 
            this.labQRCodeType.AutoSize = true;
            this.labQRCodeType.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labQRCodeType.Location = new System.Drawing.Point(13, 222);
            this.labQRCodeType.Name = "labQRCodeType";
            this.labQRCodeType.Size = new System.Drawing.Size(40, 16);
            this.labQRCodeType.TabIndex = 4;
            this.labQRCodeType.Text = "类型";
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(13, 181);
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
            this.textBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NoControl;
            this.textBox.Location = new System.Drawing.Point(16, 46);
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
            this.textBox.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox.PromptText = "";
            this.textBox.RegexPattern = "";
            this.textBox.Size = new System.Drawing.Size(229, 95);
            this.textBox.TabIndex = 1;
            this.textBox.Text = "文本展示";
            this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
            // 
            // labText
            // 
            this.labText.AutoSize = true;
            this.labText.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labText.Location = new System.Drawing.Point(13, 10);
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
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // openImages
            // 
            this.openImages.FileName = "openImages";
            // 
            // PaintToolBarGroupQRCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupQRCode";
            this.Size = new System.Drawing.Size(299, 750);
            this.Load += new System.EventHandler(this.PaintToolBarGroupQRCode_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.Combox comboxQRCodeType;
        private System.Windows.Forms.Label labQRCodeType;
        private System.Windows.Forms.Label labStyle;
        public TextBoxEx textBox;
        private System.Windows.Forms.Label labText;
        private BtnImg btnImgQRCode;
        private BtnImg btnTextQRCode;
        internal BtnImg btnRetract;
        private OpenFileDialog openImages;
    }
}
