using Vellevia.UsbDev.UserControls;

namespace Vellevia.UsbDev
{
    partial class frmBPUtility
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// <param name="disposing">如果应释放托管资源，为true;否则为false。</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Vellevia.Forms.LansaVioUI.DynamicControlFontDisposer.DisposeControl(pnlPrinterSet);
                Vellevia.Forms.LansaVioUI.DynamicControlFontDisposer.DisposeControl(pnlResource);

                pnlPrinterSet = null;
                pnlResource = null;
                
            }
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.btnResource = new System.Windows.Forms.Button();
            this.btnPrinterSet = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlControl = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.lblDeviceName);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(166, 727);
            this.panel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.button6);
            this.panel3.Controls.Add(this.button5);
            this.panel3.Controls.Add(this.button4);
            this.panel3.Controls.Add(this.btnResource);
            this.panel3.Controls.Add(this.btnPrinterSet);
            this.panel3.Location = new System.Drawing.Point(5, 47);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(158, 677);
            this.panel3.TabIndex = 2;
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(6, 103);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(149, 23);
            this.button6.TabIndex = 4;
            this.button6.Text = "账户管理";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(6, 74);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(149, 23);
            this.button5.TabIndex = 3;
            this.button5.Text = "控制面板";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(6, 132);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(149, 23);
            this.button4.TabIndex = 2;
            this.button4.Text = "LCD脚本";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            // 
            // btnResource
            // 
            this.btnResource.Location = new System.Drawing.Point(6, 45);
            this.btnResource.Name = "btnResource";
            this.btnResource.Size = new System.Drawing.Size(149, 23);
            this.btnResource.TabIndex = 1;
            this.btnResource.Text = "资源管理器";
            this.btnResource.UseVisualStyleBackColor = true;
            this.btnResource.Click += new System.EventHandler(this.btnResource_Click);
            // 
            // btnPrinterSet
            // 
            this.btnPrinterSet.Location = new System.Drawing.Point(6, 16);
            this.btnPrinterSet.Name = "btnPrinterSet";
            this.btnPrinterSet.Size = new System.Drawing.Size(149, 23);
            this.btnPrinterSet.TabIndex = 0;
            this.btnPrinterSet.Text = "打印机设置";
            this.btnPrinterSet.UseVisualStyleBackColor = true;
            this.btnPrinterSet.Click += new System.EventHandler(this.btnPrinterSet_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(88, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Location = new System.Drawing.Point(3, 8);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(41, 12);
            this.lblDeviceName.TabIndex = 0;
            this.lblDeviceName.Text = "未连接";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 448);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // pnlControl
            // 
            this.pnlControl.Location = new System.Drawing.Point(173, 2);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(640, 434);
            this.pnlControl.TabIndex = 3;
            // 
            // frmBPUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 448);
            this.Controls.Add(this.pnlControl);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "frmBPUtility";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BPUtility";
            this.Load += new System.EventHandler(this.frmBPUtility_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnResource;
        private System.Windows.Forms.Button btnPrinterSet;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Splitter splitter1;

        private System.Windows.Forms.Panel pnlControl;

        private PrintSetup pnlPrinterSet = new PrintSetup();
        private ResourceManager pnlResource = new ResourceManager();
    }
}
