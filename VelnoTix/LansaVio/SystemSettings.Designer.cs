namespace VelnoTix.LansaVio
{
    partial class SystemSettings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettings));
            this.labCheckNew = new System.Windows.Forms.Label();
            this.labFirmware = new System.Windows.Forms.Label();
            this.labAboutMy = new System.Windows.Forms.Label();
            this.ucSplitLine_H2 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H3 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H4 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H5 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.label6 = new System.Windows.Forms.Label();
            this.labelTop = new System.Windows.Forms.Label();
            this.controlBase1 = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.btnOpenLang = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labLanage = new System.Windows.Forms.Label();
            this.labClose = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.controlBase1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labCheckNew
            // 
            this.labCheckNew.AutoSize = true;
            this.labCheckNew.Font = new System.Drawing.Font("Arial", 13F);
            this.labCheckNew.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labCheckNew.Location = new System.Drawing.Point(57, 131);
            this.labCheckNew.Name = "labCheckNew";
            this.labCheckNew.Size = new System.Drawing.Size(82, 21);
            this.labCheckNew.TabIndex = 11;
            this.labCheckNew.Text = "检查更新";
            this.labCheckNew.Click += new System.EventHandler(this.labCheckNew_Click);
            // 
            // labFirmware
            // 
            this.labFirmware.AutoSize = true;
            this.labFirmware.Font = new System.Drawing.Font("Arial", 13F);
            this.labFirmware.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labFirmware.Location = new System.Drawing.Point(57, 188);
            this.labFirmware.Name = "labFirmware";
            this.labFirmware.Size = new System.Drawing.Size(82, 21);
            this.labFirmware.TabIndex = 10;
            this.labFirmware.Text = "更新日志";
            this.labFirmware.Click += new System.EventHandler(this.labFirmware_Click);
            // 
            // labAboutMy
            // 
            this.labAboutMy.AutoSize = true;
            this.labAboutMy.Font = new System.Drawing.Font("Arial", 13F);
            this.labAboutMy.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labAboutMy.Location = new System.Drawing.Point(55, 244);
            this.labAboutMy.Name = "labAboutMy";
            this.labAboutMy.Size = new System.Drawing.Size(82, 21);
            this.labAboutMy.TabIndex = 12;
            this.labAboutMy.Text = "关于我们";
            this.labAboutMy.Click += new System.EventHandler(this.labAboutMy_Click);
            // 
            // ucSplitLine_H2
            // 
            this.ucSplitLine_H2.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H2.Location = new System.Drawing.Point(44, 225);
            this.ucSplitLine_H2.Name = "ucSplitLine_H2";
            this.ucSplitLine_H2.Size = new System.Drawing.Size(500, 1);
            this.ucSplitLine_H2.TabIndex = 21;
            this.ucSplitLine_H2.TabStop = false;
            // 
            // ucSplitLine_H3
            // 
            this.ucSplitLine_H3.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H3.Location = new System.Drawing.Point(44, 168);
            this.ucSplitLine_H3.Name = "ucSplitLine_H3";
            this.ucSplitLine_H3.Size = new System.Drawing.Size(500, 1);
            this.ucSplitLine_H3.TabIndex = 23;
            this.ucSplitLine_H3.TabStop = false;
            // 
            // ucSplitLine_H4
            // 
            this.ucSplitLine_H4.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H4.Location = new System.Drawing.Point(46, 279);
            this.ucSplitLine_H4.Name = "ucSplitLine_H4";
            this.ucSplitLine_H4.Size = new System.Drawing.Size(500, 1);
            this.ucSplitLine_H4.TabIndex = 22;
            this.ucSplitLine_H4.TabStop = false;
            // 
            // ucSplitLine_H5
            // 
            this.ucSplitLine_H5.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ucSplitLine_H5.Location = new System.Drawing.Point(45, 113);
            this.ucSplitLine_H5.Name = "ucSplitLine_H5";
            this.ucSplitLine_H5.Size = new System.Drawing.Size(500, 1);
            this.ucSplitLine_H5.TabIndex = 34;
            this.ucSplitLine_H5.TabStop = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 11F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.label6.Location = new System.Drawing.Point(291, 131);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(208, 34);
            this.label6.TabIndex = 35;
            this.label6.Text = "发现新版本";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label6.Click += new System.EventHandler(this.labCheckNew_Click);
            // 
            // labelTop
            // 
            this.labelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTop.Font = new System.Drawing.Font("Arial", 18F);
            this.labelTop.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(597, 40);
            this.labelTop.TabIndex = 36;
            this.labelTop.Text = "系统管理";
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // controlBase1
            // 
            this.controlBase1.BackColor = System.Drawing.Color.Transparent;
            this.controlBase1.ConerRadius = 20;
            this.controlBase1.Controls.Add(this.btnOpenLang);
            this.controlBase1.Controls.Add(this.label1);
            this.controlBase1.Controls.Add(this.labLanage);
            this.controlBase1.FillColor = System.Drawing.Color.Transparent;
            this.controlBase1.IsRadius = true;
            this.controlBase1.IsShowRect = false;
            this.controlBase1.Location = new System.Drawing.Point(27, 64);
            this.controlBase1.Name = "controlBase1";
            this.controlBase1.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.controlBase1.RectWidth = 1;
            this.controlBase1.Size = new System.Drawing.Size(531, 49);
            this.controlBase1.TabIndex = 37;
            this.controlBase1.Click += new System.EventHandler(this.btnImgOpenLang_BtnClick);
            // 
            // btnOpenLang
            // 
            this.btnOpenLang.Image = global::VelnoTix.Properties.Resources.ktSettingOpen;
            this.btnOpenLang.Location = new System.Drawing.Point(471, 11);
            this.btnOpenLang.Name = "btnOpenLang";
            this.btnOpenLang.Size = new System.Drawing.Size(43, 30);
            this.btnOpenLang.TabIndex = 36;
            this.btnOpenLang.Click += new System.EventHandler(this.btnImgOpenLang_BtnClick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 29);
            this.label1.TabIndex = 35;
            // 
            // labLanage
            // 
            this.labLanage.AutoSize = true;
            this.labLanage.BackColor = System.Drawing.Color.Transparent;
            this.labLanage.Font = new System.Drawing.Font("Arial", 13F);
            this.labLanage.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labLanage.Location = new System.Drawing.Point(30, 14);
            this.labLanage.Name = "labLanage";
            this.labLanage.Size = new System.Drawing.Size(82, 21);
            this.labLanage.TabIndex = 34;
            this.labLanage.Text = "系统语言";
            // 
            // labClose
            // 
            this.labClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labClose.Image = global::VelnoTix.Properties.Resources.close1;
            this.labClose.Location = new System.Drawing.Point(552, 6);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(38, 35);
            this.labClose.TabIndex = 2;
            this.labClose.Click += new System.EventHandler(this.labClose_Click_1);
            // 
            // label5
            // 
            this.label5.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label5.Location = new System.Drawing.Point(35, 240);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 29);
            this.label5.TabIndex = 32;
            // 
            // label4
            // 
            this.label4.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label4.Location = new System.Drawing.Point(35, 183);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 29);
            this.label4.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.Image = global::VelnoTix.Properties.Resources.ktSettingIcon;
            this.label3.Location = new System.Drawing.Point(35, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 29);
            this.label3.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.Image = global::VelnoTix.Properties.Resources.ktSettingOpen;
            this.label2.Location = new System.Drawing.Point(499, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 30);
            this.label2.TabIndex = 38;
            this.label2.Click += new System.EventHandler(this.labCheckNew_Click);
            // 
            // SystemSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(597, 311);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labClose);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ucSplitLine_H5);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ucSplitLine_H3);
            this.Controls.Add(this.ucSplitLine_H4);
            this.Controls.Add(this.ucSplitLine_H2);
            this.Controls.Add(this.labAboutMy);
            this.Controls.Add(this.labCheckNew);
            this.Controls.Add(this.labFirmware);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.controlBase1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "SystemSettings";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.SystemSettings_Load);
            this.controlBase1.ResumeLayout(false);
            this.controlBase1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labCheckNew;
        private System.Windows.Forms.Label labFirmware;
        private System.Windows.Forms.Label labAboutMy;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H2;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H3;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H4;
        private System.Windows.Forms.Label labClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelTop;
        private Vellevia.Forms.LansaVioUI.ControlBase controlBase1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labLanage;
        private System.Windows.Forms.Label btnOpenLang;
        private System.Windows.Forms.Label label2;
    }
}
