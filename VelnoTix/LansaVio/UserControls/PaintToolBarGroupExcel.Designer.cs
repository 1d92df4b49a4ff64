using Vellevia.Forms.LansaVioUI;
namespace VelnoTix.LansaVio.UserControls
{
    public class PaintToolBarGroupExcel : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PaintToolBarGroupExcel()
        {
            InitializeComponent();
            string regionTag;
            Vellevia.LibCore.Lansavio.MultiLanguage.LoadControlLanguage(this, Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage, out regionTag);
        }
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            panel = new System.Windows.Forms.Panel();
            btnImg1 = new Vellevia.Forms.LansaVioUI.BtnImg();
            textDate = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            btnFontABCH = new Vellevia.Forms.LansaVioUI.BtnImg();
            line1 = new System.Windows.Forms.Label();
            labStyle = new System.Windows.Forms.Label();
            labText = new System.Windows.Forms.Label();
            btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            panel.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel.BackColor = System.Drawing.Color.WhiteSmoke;
            panel.Controls.Add(btnImg1);
            panel.Controls.Add(textDate);
            panel.Controls.Add(btnFontABCH);
            panel.Controls.Add(line1);
            panel.Controls.Add(labStyle);
            panel.Controls.Add(labText);
            panel.Location = new System.Drawing.Point(30, 2);
            panel.Name = "panel";
            panel.Size = new System.Drawing.Size(270, 765);
            panel.TabIndex = 4;
            // 
            // btnImg1
            // 
            btnImg1.BackColor = System.Drawing.Color.FromArgb(8, 102, 222);
            btnImg1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnImg1.BtnBackColor = System.Drawing.Color.FromArgb(8, 102, 222);
            btnImg1.BtnFont = new System.Drawing.Font("黑体", 10F);
            btnImg1.BtnForeColor = System.Drawing.Color.White;
            btnImg1.BtnText = "一键删除";
            btnImg1.ConerRadius = 8;
            btnImg1.EnabledMouseEffect = false;
            btnImg1.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            btnImg1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            btnImg1.Image = null;
            btnImg1.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnImg1.ImageFontIcons = null;
            btnImg1.IsRadius = true;
            btnImg1.IsShowRect = false;
            btnImg1.IsShowTips = false;
            btnImg1.Location = new System.Drawing.Point(140, 194);
            btnImg1.Name = "btnImg1";
            btnImg1.RectColor = System.Drawing.Color.DarkGray;
            btnImg1.RectWidth = 1;
            btnImg1.Size = new System.Drawing.Size(107, 25);
            btnImg1.TabIndex = 16;
            btnImg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnImg1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            btnImg1.TipsText = "";
            // 
            // textDate
            // 
            textDate.BackColor = System.Drawing.Color.Transparent;
            textDate.ConerRadius = 5;
            textDate.DecLength = 2;
            textDate.FillColor = System.Drawing.Color.White;
            textDate.FocusBorderColor = System.Drawing.Color.FromArgb(8, 102, 222);
            textDate.InputText = "";
            textDate.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            textDate.IsFocusColor = true;
            textDate.IsRadius = true;
            textDate.IsShowRect = true;
            textDate.IsShowSearchBtn = false;
            textDate.Location = new System.Drawing.Point(15, 72);
            textDate.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            textDate.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            textDate.Name = "textDate";
            textDate.PasswordChar = '\0';
            textDate.PromptColor = System.Drawing.Color.Gray;
            textDate.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            textDate.PromptText = "";
            textDate.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            textDate.RectWidth = 1;
            textDate.RegexPattern = "";
            textDate.Size = new System.Drawing.Size(232, 33);
            textDate.TabIndex = 34;
            // 
            // btnFontABCH
            // 
            btnFontABCH.BackColor = System.Drawing.Color.FromArgb(8, 102, 222);
            btnFontABCH.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnFontABCH.BtnBackColor = System.Drawing.Color.FromArgb(8, 102, 222);
            btnFontABCH.BtnFont = new System.Drawing.Font("黑体", 10F);
            btnFontABCH.BtnForeColor = System.Drawing.Color.White;
            btnFontABCH.BtnText = "继续导入";
            btnFontABCH.ConerRadius = 8;
            btnFontABCH.EnabledMouseEffect = false;
            btnFontABCH.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            btnFontABCH.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            btnFontABCH.Image = null;
            btnFontABCH.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnFontABCH.ImageFontIcons = null;
            btnFontABCH.IsRadius = true;
            btnFontABCH.IsShowRect = false;
            btnFontABCH.IsShowTips = false;
            btnFontABCH.Location = new System.Drawing.Point(140, 115);
            btnFontABCH.Name = "btnFontABCH";
            btnFontABCH.RectColor = System.Drawing.Color.DarkGray;
            btnFontABCH.RectWidth = 1;
            btnFontABCH.Size = new System.Drawing.Size(107, 25);
            btnFontABCH.TabIndex = 15;
            btnFontABCH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnFontABCH.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            btnFontABCH.TipsText = "";
            // 
            // line1
            // 
            line1.AutoSize = true;
            line1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            line1.ForeColor = System.Drawing.Color.FromArgb(151, 110, 110);
            line1.Location = new System.Drawing.Point(13, 150);
            line1.Name = "line1";
            line1.Size = new System.Drawing.Size(237, 19);
            line1.TabIndex = 33;
            line1.Text = "--------------------------------------";
            // 
            // labStyle
            // 
            labStyle.AutoSize = true;
            labStyle.Font = new System.Drawing.Font("黑体", 13F);
            labStyle.Location = new System.Drawing.Point(13, 201);
            labStyle.Name = "labStyle";
            labStyle.Size = new System.Drawing.Size(98, 18);
            labStyle.TabIndex = 3;
            labStyle.Text = "已导入文件";
            // 
            // labText
            // 
            labText.AutoSize = true;
            labText.Font = new System.Drawing.Font("黑体", 13F);
            labText.Location = new System.Drawing.Point(13, 40);
            labText.Name = "labText";
            labText.Size = new System.Drawing.Size(80, 18);
            labText.TabIndex = 0;
            labText.Text = "导入属性";
            // 
            // btnRetract
            // 
            btnRetract.BackColor = System.Drawing.Color.White;
            btnRetract.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnRetract.BtnBackColor = System.Drawing.Color.White;
            btnRetract.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            btnRetract.BtnText = "";
            btnRetract.ConerRadius = 10;
            btnRetract.EnabledMouseEffect = false;
            btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            btnRetract.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            btnRetract.Image = global::VelnoTix.Properties.Resources.ktCommonExpand;
            btnRetract.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnRetract.ImageFontIcons = null;
            btnRetract.IsRadius = true;
            btnRetract.IsShowRect = false;
            btnRetract.IsShowTips = false;
            btnRetract.Location = new System.Drawing.Point(-1, 358);
            btnRetract.Name = "btnRetract";
            btnRetract.RectColor = System.Drawing.Color.White;
            btnRetract.RectWidth = 1;
            btnRetract.Size = new System.Drawing.Size(35, 32);
            btnRetract.TabIndex = 5;
            btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnRetract.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            btnRetract.TipsText = "";
            // 
            // PaintToolBarGroupExcel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(btnRetract);
            Controls.Add(panel);
            Name = "PaintToolBarGroupExcel";
            Size = new System.Drawing.Size(299, 768);
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label labStyle;
        private System.Windows.Forms.Label labText;
        private Vellevia.Forms.LansaVioUI.BtnImg btnFontABCH;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textDate;
        private Vellevia.Forms.LansaVioUI.BtnImg btnImg1;
    }
}
