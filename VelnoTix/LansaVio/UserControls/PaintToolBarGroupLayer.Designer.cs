namespace VelnoTix.LansaVio.UserControls
{
    partial class PaintToolBarGroupLayer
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintToolBarGroupLayer));
            this.panel = new System.Windows.Forms.Panel();
            this.layerListView1 = new Vellevia.Forms.LansaVioUI.LayerListView();
            this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.btnIndexBottom = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnIndexTop = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnIndexBack = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnIndexFront = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.layerListView1);
            this.panel.Controls.Add(this.ucSplitLine_H1);
            this.panel.Controls.Add(this.btnIndexBottom);
            this.panel.Controls.Add(this.btnIndexTop);
            this.panel.Controls.Add(this.btnIndexBack);
            this.panel.Controls.Add(this.btnIndexFront);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 769);
            this.panel.TabIndex = 4;
            // 
            // layerListView1
            // 
            this.layerListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.layerListView1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.layerListView1.DataSources = null;
            this.layerListView1.IsMultiple = false;
            this.layerListView1.ItemType = typeof(Vellevia.Forms.LansaVioUI.LayerListItem);
            this.layerListView1.Location = new System.Drawing.Point(3, 125);
            this.layerListView1.Name = "layerListView1";
            this.layerListView1.SelectedSource = ((System.Collections.Generic.List<string>)(resources.GetObject("layerListView1.SelectedSource")));
            this.layerListView1.SetWidth = 200;
            this.layerListView1.Size = new System.Drawing.Size(263, 648);
            this.layerListView1.TabIndex = 38;
            this.layerListView1.SelectedItemEvent += new System.EventHandler(this.layerListView1_SelectedItemEvent);
            this.layerListView1.IsLockItemEvent += new System.EventHandler(this.layerListView1_IsLockItemEvent);
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ucSplitLine_H1.Location = new System.Drawing.Point(3, 118);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(265, 1);
            this.ucSplitLine_H1.TabIndex = 37;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // btnIndexBottom
            // 
            this.btnIndexBottom.BackColor = System.Drawing.Color.White;
            this.btnIndexBottom.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexBottom.BtnBackColor = System.Drawing.Color.White;
            this.btnIndexBottom.BtnFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIndexBottom.BtnForeColor = System.Drawing.Color.Black;
            this.btnIndexBottom.BtnText = "置底";
            this.btnIndexBottom.ConerRadius = 5;
            this.btnIndexBottom.EnabledMouseEffect = false;
            this.btnIndexBottom.FillColor = System.Drawing.Color.White;
            this.btnIndexBottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIndexBottom.Image = null;
            this.btnIndexBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexBottom.ImageFontIcons = null;
            this.btnIndexBottom.IsChecked = false;
            this.btnIndexBottom.IsRadius = true;
            this.btnIndexBottom.IsShowRect = true;
            this.btnIndexBottom.IsShowTips = false;
            this.btnIndexBottom.LineShow = false;
            this.btnIndexBottom.Location = new System.Drawing.Point(143, 68);
            this.btnIndexBottom.Name = "btnIndexBottom";
            this.btnIndexBottom.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.btnIndexBottom.RectWidth = 1;
            this.btnIndexBottom.Size = new System.Drawing.Size(107, 29);
            this.btnIndexBottom.TabIndex = 36;
            this.btnIndexBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexBottom.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnIndexBottom.TipsText = "";
            this.btnIndexBottom.BtnClick += new System.EventHandler(this.btnIndexBottom_BtnClick);
            // 
            // btnIndexTop
            // 
            this.btnIndexTop.BackColor = System.Drawing.Color.White;
            this.btnIndexTop.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexTop.BtnBackColor = System.Drawing.Color.White;
            this.btnIndexTop.BtnFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIndexTop.BtnForeColor = System.Drawing.Color.Black;
            this.btnIndexTop.BtnText = "置顶";
            this.btnIndexTop.ConerRadius = 5;
            this.btnIndexTop.EnabledMouseEffect = false;
            this.btnIndexTop.FillColor = System.Drawing.Color.White;
            this.btnIndexTop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIndexTop.Image = null;
            this.btnIndexTop.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexTop.ImageFontIcons = null;
            this.btnIndexTop.IsChecked = false;
            this.btnIndexTop.IsRadius = true;
            this.btnIndexTop.IsShowRect = true;
            this.btnIndexTop.IsShowTips = false;
            this.btnIndexTop.LineShow = false;
            this.btnIndexTop.Location = new System.Drawing.Point(17, 68);
            this.btnIndexTop.Name = "btnIndexTop";
            this.btnIndexTop.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.btnIndexTop.RectWidth = 1;
            this.btnIndexTop.Size = new System.Drawing.Size(107, 29);
            this.btnIndexTop.TabIndex = 35;
            this.btnIndexTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexTop.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnIndexTop.TipsText = "";
            this.btnIndexTop.BtnClick += new System.EventHandler(this.btnIndexTop_BtnClick);
            // 
            // btnIndexBack
            // 
            this.btnIndexBack.BackColor = System.Drawing.Color.White;
            this.btnIndexBack.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexBack.BtnBackColor = System.Drawing.Color.White;
            this.btnIndexBack.BtnFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIndexBack.BtnForeColor = System.Drawing.Color.Black;
            this.btnIndexBack.BtnText = "下移一层";
            this.btnIndexBack.ConerRadius = 5;
            this.btnIndexBack.EnabledMouseEffect = false;
            this.btnIndexBack.FillColor = System.Drawing.Color.White;
            this.btnIndexBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIndexBack.Image = null;
            this.btnIndexBack.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexBack.ImageFontIcons = null;
            this.btnIndexBack.IsChecked = false;
            this.btnIndexBack.IsRadius = true;
            this.btnIndexBack.IsShowRect = true;
            this.btnIndexBack.IsShowTips = false;
            this.btnIndexBack.LineShow = false;
            this.btnIndexBack.Location = new System.Drawing.Point(143, 26);
            this.btnIndexBack.Name = "btnIndexBack";
            this.btnIndexBack.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.btnIndexBack.RectWidth = 1;
            this.btnIndexBack.Size = new System.Drawing.Size(107, 29);
            this.btnIndexBack.TabIndex = 34;
            this.btnIndexBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexBack.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnIndexBack.TipsText = "";
            this.btnIndexBack.BtnClick += new System.EventHandler(this.btnIndexBack_BtnClick);
            // 
            // btnIndexFront
            // 
            this.btnIndexFront.BackColor = System.Drawing.Color.White;
            this.btnIndexFront.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexFront.BtnBackColor = System.Drawing.Color.White;
            this.btnIndexFront.BtnFont = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnIndexFront.BtnForeColor = System.Drawing.Color.Black;
            this.btnIndexFront.BtnText = "上移一层";
            this.btnIndexFront.ConerRadius = 5;
            this.btnIndexFront.EnabledMouseEffect = false;
            this.btnIndexFront.FillColor = System.Drawing.Color.White;
            this.btnIndexFront.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnIndexFront.Image = null;
            this.btnIndexFront.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexFront.ImageFontIcons = null;
            this.btnIndexFront.IsChecked = false;
            this.btnIndexFront.IsRadius = true;
            this.btnIndexFront.IsShowRect = true;
            this.btnIndexFront.IsShowTips = false;
            this.btnIndexFront.LineShow = false;
            this.btnIndexFront.Location = new System.Drawing.Point(17, 26);
            this.btnIndexFront.Name = "btnIndexFront";
            this.btnIndexFront.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.btnIndexFront.RectWidth = 1;
            this.btnIndexFront.Size = new System.Drawing.Size(107, 29);
            this.btnIndexFront.TabIndex = 33;
            this.btnIndexFront.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIndexFront.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnIndexFront.TipsText = "";
            this.btnIndexFront.BtnClick += new System.EventHandler(this.btnIndexFront_BtnClick);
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
            this.btnRetract.Location = new System.Drawing.Point(-1, 358);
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
            // PaintToolBarGroupLayer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupLayer";
            this.Size = new System.Drawing.Size(299, 768);
            this.Load += new System.EventHandler(this.PaintToolBarGroupLayer_Load);
            this.VisibleChanged += new System.EventHandler(this.PaintToolBarGroupLayer_VisibleChanged);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.BtnImg btnIndexFront;
        private Vellevia.Forms.LansaVioUI.BtnImg btnIndexBottom;
        private Vellevia.Forms.LansaVioUI.BtnImg btnIndexTop;
        private Vellevia.Forms.LansaVioUI.BtnImg btnIndexBack;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H1;
        private Vellevia.Forms.LansaVioUI.LayerListView layerListView1;
    }
}
