namespace Vellevia.UsbDev
{
    partial class frmInfo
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblRibUsed = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblLabLeft = new System.Windows.Forms.Label();
            this.lblLabType = new System.Windows.Forms.Label();
            this.lblLabColor = new System.Windows.Forms.Label();
            this.lblLabName = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblRibHit = new System.Windows.Forms.Label();
            this.lblRibLeft = new System.Windows.Forms.Label();
            this.lblRibTotal = new System.Windows.Forms.Label();
            this.lblRibColor = new System.Windows.Forms.Label();
            this.lblRibName = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblRibUsed);
            this.groupBox5.Location = new System.Drawing.Point(12, 311);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(358, 47);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "打印量";
            this.groupBox5.AccessibleName = "打印量";
            this.groupBox5.Visible = false;
            // 
            // lblRibUsed
            // 
            this.lblRibUsed.Location = new System.Drawing.Point(6, 16);
            this.lblRibUsed.Name = "lblRibUsed";
            this.lblRibUsed.Size = new System.Drawing.Size(335, 23);
            this.lblRibUsed.TabIndex = 0;
            this.lblRibUsed.Text = "打印量：";
            this.lblRibUsed.AccessibleName = "打印量：";
            this.lblRibUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblLabLeft);
            this.groupBox4.Controls.Add(this.lblLabType);
            this.groupBox4.Controls.Add(this.lblLabColor);
            this.groupBox4.Controls.Add(this.lblLabName);
            this.groupBox4.Location = new System.Drawing.Point(12, 181);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(358, 112);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "贴纸信息";
            this.groupBox4.AccessibleName = "贴纸信息";
            // 
            // lblLabLeft
            // 
            this.lblLabLeft.Location = new System.Drawing.Point(6, 86);
            this.lblLabLeft.Name = "lblLabLeft";
            this.lblLabLeft.Size = new System.Drawing.Size(335, 23);
            this.lblLabLeft.TabIndex = 1;
            this.lblLabLeft.Text = "总 长 度：";
            this.lblLabLeft.AccessibleName = "总 长 度：";
            this.lblLabLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLabType
            // 
            this.lblLabType.Location = new System.Drawing.Point(6, 63);
            this.lblLabType.Name = "lblLabType";
            this.lblLabType.Size = new System.Drawing.Size(335, 23);
            this.lblLabType.TabIndex = 1;
            this.lblLabType.Text = "规    格：";
            this.lblLabType.AccessibleName = "规    格：";
            this.lblLabType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLabColor
            // 
            this.lblLabColor.Location = new System.Drawing.Point(6, 40);
            this.lblLabColor.Name = "lblLabColor";
            this.lblLabColor.Size = new System.Drawing.Size(335, 23);
            this.lblLabColor.TabIndex = 1;
            this.lblLabColor.Text = "颜    色：";
            this.lblLabColor.AccessibleName = "颜    色：";
            this.lblLabColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLabName
            // 
            this.lblLabName.Location = new System.Drawing.Point(6, 17);
            this.lblLabName.Name = "lblLabName";
            this.lblLabName.Size = new System.Drawing.Size(335, 23);
            this.lblLabName.TabIndex = 1;
            this.lblLabName.Text = "名    称：";
            this.lblLabName.AccessibleName = "名    称：";
            this.lblLabName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblRibHit);
            this.groupBox3.Controls.Add(this.lblRibLeft);
            this.groupBox3.Controls.Add(this.lblRibTotal);
            this.groupBox3.Controls.Add(this.lblRibColor);
            this.groupBox3.Controls.Add(this.lblRibName);
            this.groupBox3.Location = new System.Drawing.Point(12, 21);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(358, 141);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "色带信息";
            this.groupBox3.AccessibleName = "色带信息";
            // 
            // lblRibHit
            // 
            this.lblRibHit.Location = new System.Drawing.Point(6, 109);
            this.lblRibHit.Name = "lblRibHit";
            this.lblRibHit.Size = new System.Drawing.Size(335, 23);
            this.lblRibHit.TabIndex = 1;
            this.lblRibHit.Text = "发热温度：";
            this.lblRibHit.AccessibleName = "发热温度：";
            this.lblRibHit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRibHit.Visible = false;
            // 
            // lblRibLeft
            // 
            this.lblRibLeft.Location = new System.Drawing.Point(6, 86);
            this.lblRibLeft.Name = "lblRibLeft";
            this.lblRibLeft.Size = new System.Drawing.Size(335, 23);
            this.lblRibLeft.TabIndex = 1;
            this.lblRibLeft.Text = "使 用 量：";
            this.lblRibLeft.AccessibleName = "使 用 量：";
            this.lblRibLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRibTotal
            // 
            this.lblRibTotal.Location = new System.Drawing.Point(6, 63);
            this.lblRibTotal.Name = "lblRibTotal";
            this.lblRibTotal.Size = new System.Drawing.Size(335, 23);
            this.lblRibTotal.TabIndex = 1;
            this.lblRibTotal.Text = "总 长 度：";
            this.lblRibTotal.AccessibleName = "总 长 度：";
            this.lblRibTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRibColor
            // 
            this.lblRibColor.Location = new System.Drawing.Point(6, 40);
            this.lblRibColor.Name = "lblRibColor";
            this.lblRibColor.Size = new System.Drawing.Size(335, 23);
            this.lblRibColor.TabIndex = 1;
            this.lblRibColor.Text = "颜    色：";
            this.lblRibColor.AccessibleName = "颜    色：";
            this.lblRibColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRibName
            // 
            this.lblRibName.Location = new System.Drawing.Point(6, 17);
            this.lblRibName.Name = "lblRibName";
            this.lblRibName.Size = new System.Drawing.Size(335, 23);
            this.lblRibName.TabIndex = 1;
            this.lblRibName.Text = "名    称：";
            this.lblRibName.AccessibleName = "名    称：";
            this.lblRibName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(295, 376);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 11;
            this.button1.Text = "确定";
            this.button1.AccessibleName = "确定";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // frmInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(386, 411);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "信息";
            this.AccessibleName = "信息";
            this.Load += new System.EventHandler(this.frmInfo_MP_Load);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblRibUsed;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblLabLeft;
        private System.Windows.Forms.Label lblLabType;
        private System.Windows.Forms.Label lblLabColor;
        private System.Windows.Forms.Label lblLabName;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblRibHit;
        private System.Windows.Forms.Label lblRibLeft;
        private System.Windows.Forms.Label lblRibTotal;
        private System.Windows.Forms.Label lblRibColor;
        private System.Windows.Forms.Label lblRibName;
        private System.Windows.Forms.Button button1;

    }
}
