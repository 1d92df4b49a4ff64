using Vellevia.Forms.LansaVioUI;
namespace VelnoTix.LansaVio
{
    partial class MainZoomBoard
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.controlBase1 = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.ucSplitLine_H2 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H3 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.labBackColor = new System.Windows.Forms.Label();
            this.palMouseDown = new System.Windows.Forms.Panel();
            this.labLable = new System.Windows.Forms.Label();
            this.labZoomProportion = new System.Windows.Forms.Label();
            this.btnZoomMin = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnZoomMax = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnLabelTop = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnLableNO = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnBackageroundSet = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.controlBase1.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.White;
            this.controlBase1.ConerRadius = 10;
            this.controlBase1.Controls.Add(this.ucSplitLine_H2);
            this.controlBase1.Controls.Add(this.ucSplitLine_H1);
            this.controlBase1.Controls.Add(this.ucSplitLine_H3);
            this.controlBase1.Controls.Add(this.labBackColor);
            this.controlBase1.Controls.Add(this.palMouseDown);
            this.controlBase1.Controls.Add(this.labLable);
            this.controlBase1.Controls.Add(this.labZoomProportion);
            this.controlBase1.Controls.Add(this.btnZoomMin);
            this.controlBase1.Controls.Add(this.btnZoomMax);
            this.controlBase1.Controls.Add(this.btnLabelTop);
            this.controlBase1.Controls.Add(this.btnLableNO);
            this.controlBase1.Controls.Add(this.btnBackageroundSet);
            this.controlBase1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBase1.FillColor = System.Drawing.Color.Transparent;
            this.controlBase1.IsRadius = false;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(0, 0);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.controlBase1.RectWidth = 2;
            this.controlBase1.Size = new System.Drawing.Size(625, 48);
            this.controlBase1.TabIndex = 0;
            // 
            // ucSplitLine_H2
            // 
            this.ucSplitLine_H2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ucSplitLine_H2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.ucSplitLine_H2.Location = new System.Drawing.Point(382, 9);
            this.ucSplitLine_H2.Name = "ucSplitLine_H2";
            this.ucSplitLine_H2.Size = new System.Drawing.Size(1, 30);
            this.ucSplitLine_H2.TabIndex = 26;
            this.ucSplitLine_H2.TabStop = false;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.ucSplitLine_H1.Location = new System.Drawing.Point(167, 9);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(1, 30);
            this.ucSplitLine_H1.TabIndex = 25;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // ucSplitLine_H3
            // 
            this.ucSplitLine_H3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.ucSplitLine_H3.Location = new System.Drawing.Point(46, 7);
            this.ucSplitLine_H3.Name = "ucSplitLine_H3";
            this.ucSplitLine_H3.Size = new System.Drawing.Size(1, 30);
            this.ucSplitLine_H3.TabIndex = 24;
            this.ucSplitLine_H3.TabStop = false;
            // 
            // labBackColor
            // 
            this.labBackColor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labBackColor.Font = new System.Drawing.Font("Arial", 12F);
            this.labBackColor.Location = new System.Drawing.Point(366, 26);
            this.labBackColor.Name = "labBackColor";
            this.labBackColor.Size = new System.Drawing.Size(255, 20);
            this.labBackColor.TabIndex = 9;
            this.labBackColor.Text = "背景设置";
            this.labBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palMouseDown
            // 
            this.palMouseDown.BackgroundImage = global::VelnoTix.Properties.Resources.ktComMouse;
            this.palMouseDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.palMouseDown.Location = new System.Drawing.Point(8, 5);
            this.palMouseDown.Name = "palMouseDown";
            this.palMouseDown.Size = new System.Drawing.Size(28, 37);
            this.palMouseDown.TabIndex = 8;
            this.palMouseDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.palMouseDown.MouseLeave += new System.EventHandler(this.palMouseDown_MouseLeave);
            this.palMouseDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.palMouseDown_MouseUp);
            // 
            // labLable
            // 
            this.labLable.Font = new System.Drawing.Font("Arial", 12F);
            this.labLable.Location = new System.Drawing.Point(174, 25);
            this.labLable.Name = "labLable";
            this.labLable.Size = new System.Drawing.Size(203, 20);
            this.labLable.TabIndex = 7;
            this.labLable.Text = "标签方向";
            this.labLable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labZoomProportion
            // 
            this.labZoomProportion.AutoSize = true;
            this.labZoomProportion.Font = new System.Drawing.Font("Arial", 12F);
            this.labZoomProportion.Location = new System.Drawing.Point(84, 17);
            this.labZoomProportion.Name = "labZoomProportion";
            this.labZoomProportion.Size = new System.Drawing.Size(49, 18);
            this.labZoomProportion.TabIndex = 6;
            this.labZoomProportion.Text = "100%";
            // 
            // btnZoomMin
            // 
            this.btnZoomMin.BackColor = System.Drawing.Color.White;
            this.btnZoomMin.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoomMin.BtnBackColor = System.Drawing.Color.White;
            this.btnZoomMin.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnZoomMin.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnZoomMin.BtnText = "";
            this.btnZoomMin.ConerRadius = 5;
            this.btnZoomMin.EnabledMouseEffect = false;
            this.btnZoomMin.FillColor = System.Drawing.Color.White;
            this.btnZoomMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnZoomMin.Image = global::VelnoTix.Properties.Resources.ktZoomMin;
            this.btnZoomMin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZoomMin.ImageFontIcons = null;
            this.btnZoomMin.IsChecked = false;
            this.btnZoomMin.IsRadius = true;
            this.btnZoomMin.IsShowRect = true;
            this.btnZoomMin.IsShowTips = false;
            this.btnZoomMin.LineShow = false;
            this.btnZoomMin.Location = new System.Drawing.Point(53, 8);
            this.btnZoomMin.Name = "btnZoomMin";
            this.btnZoomMin.RectColor = System.Drawing.Color.White;
            this.btnZoomMin.RectWidth = 1;
            this.btnZoomMin.Size = new System.Drawing.Size(29, 32);
            this.btnZoomMin.TabIndex = 5;
            this.btnZoomMin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoomMin.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnZoomMin.TipsText = "";
            this.btnZoomMin.BtnClick += new System.EventHandler(this.btnZoomMin_BtnClick);
            // 
            // btnZoomMax
            // 
            this.btnZoomMax.BackColor = System.Drawing.Color.White;
            this.btnZoomMax.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoomMax.BtnBackColor = System.Drawing.Color.White;
            this.btnZoomMax.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnZoomMax.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnZoomMax.BtnText = "";
            this.btnZoomMax.ConerRadius = 5;
            this.btnZoomMax.EnabledMouseEffect = false;
            this.btnZoomMax.FillColor = System.Drawing.Color.White;
            this.btnZoomMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnZoomMax.Image = global::VelnoTix.Properties.Resources.ktZoomMax;
            this.btnZoomMax.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZoomMax.ImageFontIcons = null;
            this.btnZoomMax.IsChecked = false;
            this.btnZoomMax.IsRadius = true;
            this.btnZoomMax.IsShowRect = true;
            this.btnZoomMax.IsShowTips = false;
            this.btnZoomMax.LineShow = false;
            this.btnZoomMax.Location = new System.Drawing.Point(133, 8);
            this.btnZoomMax.Name = "btnZoomMax";
            this.btnZoomMax.RectColor = System.Drawing.Color.White;
            this.btnZoomMax.RectWidth = 1;
            this.btnZoomMax.Size = new System.Drawing.Size(27, 32);
            this.btnZoomMax.TabIndex = 4;
            this.btnZoomMax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnZoomMax.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnZoomMax.TipsText = "";
            this.btnZoomMax.BtnClick += new System.EventHandler(this.btnZoomMax_BtnClick);
            // 
            // btnLabelTop
            // 
            this.btnLabelTop.BackColor = System.Drawing.Color.White;
            this.btnLabelTop.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLabelTop.BtnBackColor = System.Drawing.Color.White;
            this.btnLabelTop.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLabelTop.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLabelTop.BtnText = "";
            this.btnLabelTop.ConerRadius = 5;
            this.btnLabelTop.EnabledMouseEffect = false;
            this.btnLabelTop.FillColor = System.Drawing.Color.White;
            this.btnLabelTop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLabelTop.Image = global::VelnoTix.Properties.Resources.ktLabelDirectionTop;
            this.btnLabelTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLabelTop.ImageFontIcons = null;
            this.btnLabelTop.IsChecked = false;
            this.btnLabelTop.IsRadius = true;
            this.btnLabelTop.IsShowRect = true;
            this.btnLabelTop.IsShowTips = false;
            this.btnLabelTop.LineShow = false;
            this.btnLabelTop.Location = new System.Drawing.Point(247, 2);
            this.btnLabelTop.Name = "btnLabelTop";
            this.btnLabelTop.RectColor = System.Drawing.Color.White;
            this.btnLabelTop.RectWidth = 1;
            this.btnLabelTop.Size = new System.Drawing.Size(35, 24);
            this.btnLabelTop.TabIndex = 3;
            this.btnLabelTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLabelTop.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLabelTop.TipsText = "";
            this.btnLabelTop.BtnClick += new System.EventHandler(this.btnLabelTop_BtnClick);
            // 
            // btnLableNO
            // 
            this.btnLableNO.BackColor = System.Drawing.Color.White;
            this.btnLableNO.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLableNO.BtnBackColor = System.Drawing.Color.White;
            this.btnLableNO.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnLableNO.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLableNO.BtnText = "";
            this.btnLableNO.ConerRadius = 5;
            this.btnLableNO.EnabledMouseEffect = false;
            this.btnLableNO.FillColor = System.Drawing.Color.White;
            this.btnLableNO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnLableNO.Image = global::VelnoTix.Properties.Resources.ktLabelDirection;
            this.btnLableNO.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLableNO.ImageFontIcons = null;
            this.btnLableNO.IsChecked = false;
            this.btnLableNO.IsRadius = true;
            this.btnLableNO.IsShowRect = true;
            this.btnLableNO.IsShowTips = false;
            this.btnLableNO.LineShow = false;
            this.btnLableNO.Location = new System.Drawing.Point(280, 6);
            this.btnLableNO.Name = "btnLableNO";
            this.btnLableNO.RectColor = System.Drawing.Color.White;
            this.btnLableNO.RectWidth = 1;
            this.btnLableNO.Size = new System.Drawing.Size(33, 20);
            this.btnLableNO.TabIndex = 1;
            this.btnLableNO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLableNO.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnLableNO.TipsText = "";
            this.btnLableNO.BtnClick += new System.EventHandler(this.btnLableNO_BtnClick);
            // 
            // btnBackageroundSet
            // 
            this.btnBackageroundSet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBackageroundSet.BackColor = System.Drawing.Color.White;
            this.btnBackageroundSet.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBackageroundSet.BtnBackColor = System.Drawing.Color.White;
            this.btnBackageroundSet.BtnFont = new System.Drawing.Font("黑体", 12F);
            this.btnBackageroundSet.BtnForeColor = System.Drawing.Color.Black;
            this.btnBackageroundSet.BtnText = "";
            this.btnBackageroundSet.ConerRadius = 5;
            this.btnBackageroundSet.EnabledMouseEffect = false;
            this.btnBackageroundSet.FillColor = System.Drawing.Color.White;
            this.btnBackageroundSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnBackageroundSet.Image = global::VelnoTix.Properties.Resources.ktBackColor;
            this.btnBackageroundSet.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBackageroundSet.ImageFontIcons = null;
            this.btnBackageroundSet.IsChecked = false;
            this.btnBackageroundSet.IsRadius = true;
            this.btnBackageroundSet.IsShowRect = true;
            this.btnBackageroundSet.IsShowTips = false;
            this.btnBackageroundSet.LineShow = false;
            this.btnBackageroundSet.Location = new System.Drawing.Point(479, 1);
            this.btnBackageroundSet.Name = "btnBackageroundSet";
            this.btnBackageroundSet.RectColor = System.Drawing.Color.White;
            this.btnBackageroundSet.RectWidth = 1;
            this.btnBackageroundSet.Size = new System.Drawing.Size(29, 27);
            this.btnBackageroundSet.TabIndex = 0;
            this.btnBackageroundSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBackageroundSet.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnBackageroundSet.TipsText = "";
            this.btnBackageroundSet.BtnClick += new System.EventHandler(this.btnImg1_BtnClick);
            // 
            // MainZoomBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(625, 48);
            this.Controls.Add(this.controlBase1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainZoomBoard";
            this.Text = "MainZoomBoard";
            this.controlBase1.ResumeLayout(false);
            this.controlBase1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ColorDialog colorDialog1;

        private ControlBase controlBase1;
        private BtnImg btnZoomMax;
        private BtnImg btnLabelTop;
        private BtnImg btnLableNO;
        private System.Windows.Forms.Label labLable;
        private System.Windows.Forms.Label labZoomProportion;
        private System.Windows.Forms.Panel palMouseDown;
        private System.Windows.Forms.Label labBackColor;
        private BtnImg btnZoomMin;
        private BtnImg btnBackageroundSet;
        private UCSplitLine_H ucSplitLine_H2;
        private UCSplitLine_H ucSplitLine_H1;
        private UCSplitLine_H ucSplitLine_H3;
    }
}
