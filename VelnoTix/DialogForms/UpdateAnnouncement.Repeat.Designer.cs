namespace VelnoTix.DialogForms
{
    partial class UpdateAnnouncement
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pbxBanner;
        private System.Windows.Forms.PictureBox pbxClose;
        private System.Windows.Forms.Panel pnlUpdateContent;
        private System.Windows.Forms.Label lblTitleSize;
        private System.Windows.Forms.Label lblTitleVn;
        private System.Windows.Forms.Label lblUpdateContent;
        public System.Windows.Forms.Label lblContent;
        public System.Windows.Forms.Label lblVersionNo;
        public System.Windows.Forms.Label lblVersionN;
        private System.Windows.Forms.Label lblZipSize;
        public Vellevia.Forms.ShapeButton shapeButton1;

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
            this.pbxBanner = new System.Windows.Forms.PictureBox();
            this.pbxClose = new System.Windows.Forms.PictureBox();
            this.pnlUpdateContent = new System.Windows.Forms.Panel();
            this.shapeButton1 = new Vellevia.Forms.ShapeButton();
            this.lblZipSize = new System.Windows.Forms.Label();
            this.lblVersionN = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblUpdateContent = new System.Windows.Forms.Label();
            this.lblTitleSize = new System.Windows.Forms.Label();
            this.lblTitleVn = new System.Windows.Forms.Label();
            this.lblVersionNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            this.pnlUpdateContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxBanner
            // 
            this.pbxBanner.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxBanner.Image = global::VelnoTix.Properties.Resources.update_banner;
            this.pbxBanner.Location = new System.Drawing.Point(0, -1);
            this.pbxBanner.Name = "pbxBanner";
            this.pbxBanner.Size = new System.Drawing.Size(356, 143);
            this.pbxBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxBanner.TabIndex = 1;
            this.pbxBanner.TabStop = false;
            // 
            // pbxClose
            // 
            this.pbxClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxClose.BackColor = System.Drawing.SystemColors.Control;
            this.pbxClose.Image = global::VelnoTix.Properties.Resources.up_close;
            this.pbxClose.Location = new System.Drawing.Point(162, 482);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new System.Drawing.Size(33, 33);
            this.pbxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbxClose.TabIndex = 2;
            this.pbxClose.TabStop = false;
            this.pbxClose.Click += new System.EventHandler(this.pbxClose_Click);
            this.pbxClose.MouseEnter += new System.EventHandler(this.pbxClose_MouseEnter);
            this.pbxClose.MouseLeave += new System.EventHandler(this.pbxClose_MouseLeave);
            // 
            // pnlUpdateContent
            // 
            this.pnlUpdateContent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUpdateContent.BackColor = System.Drawing.Color.White;
            this.pnlUpdateContent.Controls.Add(this.shapeButton1);
            this.pnlUpdateContent.Controls.Add(this.lblZipSize);
            this.pnlUpdateContent.Controls.Add(this.lblVersionN);
            this.pnlUpdateContent.Controls.Add(this.lblContent);
            this.pnlUpdateContent.Controls.Add(this.lblUpdateContent);
            this.pnlUpdateContent.Controls.Add(this.lblTitleSize);
            this.pnlUpdateContent.Controls.Add(this.lblTitleVn);
            this.pnlUpdateContent.Location = new System.Drawing.Point(0, 117);
            this.pnlUpdateContent.Name = "pnlUpdateContent";
            this.pnlUpdateContent.Size = new System.Drawing.Size(356, 339);
            this.pnlUpdateContent.TabIndex = 3;
            this.pnlUpdateContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlUpdateContent_Paint);
            // 
            // shapeButton1
            // 
            this.shapeButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shapeButton1.BackgroundImage = global::VelnoTix.Properties.Resources.update_button;
            this.shapeButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.shapeButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shapeButton1.CustomClickColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomClickTextColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDefaultColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDefaultTextColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDisabledColor = System.Drawing.Color.Empty;
            this.shapeButton1.CustomDisabledTextColor = System.Drawing.Color.Empty;
            this.shapeButton1.Fillet = 0;
            this.shapeButton1.FlatAppearance.BorderSize = 0;
            this.shapeButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.shapeButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.shapeButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shapeButton1.Font = new System.Drawing.Font("宋体", 12F);
            this.shapeButton1.Location = new System.Drawing.Point(118, 297);
            this.shapeButton1.Name = "shapeButton1";
            this.shapeButton1.Size = new System.Drawing.Size(129, 26);
            this.shapeButton1.TabIndex = 6;
            this.shapeButton1.Text = "立即更新";
            this.shapeButton1.UseVisualStyleBackColor = true;
            this.shapeButton1.Visible = false;
            this.shapeButton1.Click += new System.EventHandler(this.shapeButton1_Click);
            // 
            // lblZipSize
            // 
            this.lblZipSize.AutoSize = true;
            this.lblZipSize.Font = new System.Drawing.Font("宋体", 14F);
            this.lblZipSize.Location = new System.Drawing.Point(158, 74);
            this.lblZipSize.Name = "lblZipSize";
            this.lblZipSize.Size = new System.Drawing.Size(39, 19);
            this.lblZipSize.TabIndex = 5;
            this.lblZipSize.Text = "47M";
            // 
            // lblVersionN
            // 
            this.lblVersionN.AutoSize = true;
            this.lblVersionN.Font = new System.Drawing.Font("宋体", 14F);
            this.lblVersionN.Location = new System.Drawing.Point(118, 39);
            this.lblVersionN.Name = "lblVersionN";
            this.lblVersionN.Size = new System.Drawing.Size(59, 19);
            this.lblVersionN.TabIndex = 4;
            this.lblVersionN.Text = "11111";
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(28, 163);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(294, 120);
            this.lblContent.TabIndex = 3;
            this.lblContent.Text = "label1";
            // 
            // lblUpdateContent
            // 
            this.lblUpdateContent.AutoSize = true;
            this.lblUpdateContent.Font = new System.Drawing.Font("宋体", 16F);
            this.lblUpdateContent.Location = new System.Drawing.Point(25, 120);
            this.lblUpdateContent.Name = "lblUpdateContent";
            this.lblUpdateContent.Size = new System.Drawing.Size(120, 22);
            this.lblUpdateContent.TabIndex = 2;
            this.lblUpdateContent.Text = "更新内容：";
            // 
            // lblTitleSize
            // 
            this.lblTitleSize.AutoSize = true;
            this.lblTitleSize.Font = new System.Drawing.Font("宋体", 14F);
            this.lblTitleSize.Location = new System.Drawing.Point(26, 74);
            this.lblTitleSize.Name = "lblTitleSize";
            this.lblTitleSize.Size = new System.Drawing.Size(142, 19);
            this.lblTitleSize.TabIndex = 1;
            this.lblTitleSize.Text = "最新版本大小：";
            // 
            // lblTitleVn
            // 
            this.lblTitleVn.Font = new System.Drawing.Font("宋体", 14F);
            this.lblTitleVn.Location = new System.Drawing.Point(26, 39);
            this.lblTitleVn.Name = "lblTitleVn";
            this.lblTitleVn.Size = new System.Drawing.Size(119, 24);
            this.lblTitleVn.TabIndex = 0;
            this.lblTitleVn.Text = "最新版本：";
            // 
            // lblVersionNo
            // 
            this.lblVersionNo.AutoSize = true;
            this.lblVersionNo.BackColor = System.Drawing.Color.Gold;
            this.lblVersionNo.Font = new System.Drawing.Font("宋体", 11F);
            this.lblVersionNo.Location = new System.Drawing.Point(255, 95);
            this.lblVersionNo.Name = "lblVersionNo";
            this.lblVersionNo.Size = new System.Drawing.Size(39, 15);
            this.lblVersionNo.TabIndex = 0;
            this.lblVersionNo.Text = "V2.3";
            // 
            // UpdateAnnouncement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(356, 523);
            this.Controls.Add(this.lblVersionNo);
            this.Controls.Add(this.pbxBanner);
            this.Controls.Add(this.pbxClose);
            this.Controls.Add(this.pnlUpdateContent);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "UpdateAnnouncement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.UpdateAnnouncement_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbxBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            this.pnlUpdateContent.ResumeLayout(false);
            this.pnlUpdateContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
