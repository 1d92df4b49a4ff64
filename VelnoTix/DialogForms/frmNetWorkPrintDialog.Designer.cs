namespace VelnoTix.DialogForms
{
    partial class frmNetWorkPrintDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpScan = new System.Windows.Forms.TabPage();
            this.lblScanStatus = new System.Windows.Forms.Label();
            this.lstDevices = new System.Windows.Forms.ListBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.lblLast = new System.Windows.Forms.Label();
            this.lblManual = new System.Windows.Forms.Label();
            this.textNetWorkIP = new System.Windows.Forms.TextBox();
            this.btnManual = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tpConfig = new System.Windows.Forms.TabPage();
            this.lblConfigStatus = new System.Windows.Forms.Label();
            this.btnConfig = new System.Windows.Forms.Button();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtSsid = new System.Windows.Forms.TextBox();
            this.lblSsid = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpScan.SuspendLayout();
            this.tpConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpScan);
            this.tabControl1.Controls.Add(this.tpConfig);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(372, 289);
            this.tabControl1.TabIndex = 0;
            // 
            // tpScan
            // 
            this.tpScan.Controls.Add(this.lblScanStatus);
            this.tpScan.Controls.Add(this.lstDevices);
            this.tpScan.Controls.Add(this.btnScan);
            this.tpScan.Controls.Add(this.lblLast);
            this.tpScan.Controls.Add(this.lblManual);
            this.tpScan.Controls.Add(this.textNetWorkIP);
            this.tpScan.Controls.Add(this.btnManual);
            this.tpScan.Controls.Add(this.label1);
            this.tpScan.Location = new System.Drawing.Point(4, 22);
            this.tpScan.Name = "tpScan";
            this.tpScan.Padding = new System.Windows.Forms.Padding(3);
            this.tpScan.Size = new System.Drawing.Size(364, 263);
            this.tpScan.TabIndex = 0;
            this.tpScan.Text = "网络发现";
            this.tpScan.UseVisualStyleBackColor = true;
            // 
            // lblScanStatus
            // 
            this.lblScanStatus.AutoSize = true;
            this.lblScanStatus.Location = new System.Drawing.Point(8, 167);
            this.lblScanStatus.Name = "lblScanStatus";
            this.lblScanStatus.Size = new System.Drawing.Size(29, 12);
            this.lblScanStatus.TabIndex = 8;
            this.lblScanStatus.Text = "状态";
            // 
            // lstDevices
            // 
            this.lstDevices.FormattingEnabled = true;
            this.lstDevices.ItemHeight = 12;
            this.lstDevices.Location = new System.Drawing.Point(6, 40);
            this.lstDevices.Name = "lstDevices";
            this.lstDevices.Size = new System.Drawing.Size(354, 112);
            this.lstDevices.TabIndex = 5;
            this.lstDevices.SelectedIndexChanged += new System.EventHandler(this.lstDevices_SelectedIndexChanged);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(250, 6);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(110, 28);
            this.btnScan.TabIndex = 4;
            this.btnScan.Text = "扫描打印机";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.Location = new System.Drawing.Point(8, 12);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(77, 12);
            this.lblLast.TabIndex = 0;
            this.lblLast.Text = "上次连接：无";
            // 
            // lblManual
            // 
            this.lblManual.AutoSize = true;
            this.lblManual.Location = new System.Drawing.Point(8, 202);
            this.lblManual.Name = "lblManual";
            this.lblManual.Size = new System.Drawing.Size(53, 12);
            this.lblManual.TabIndex = 1;
            this.lblManual.Text = "手动输入";
            // 
            // textNetWorkIP
            // 
            this.textNetWorkIP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textNetWorkIP.Location = new System.Drawing.Point(67, 199);
            this.textNetWorkIP.MaxLength = 30;
            this.textNetWorkIP.Name = "textNetWorkIP";
            this.textNetWorkIP.Size = new System.Drawing.Size(141, 21);
            this.textNetWorkIP.TabIndex = 2;
            this.textNetWorkIP.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textNetWorkIP_KeyUp);
            // 
            // btnManual
            // 
            this.btnManual.Location = new System.Drawing.Point(250, 199);
            this.btnManual.Name = "btnManual";
            this.btnManual.Size = new System.Drawing.Size(108, 24);
            this.btnManual.TabIndex = 3;
            this.btnManual.Text = "设置";
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(65, 223);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "示例:192.168.1.100:9100";
            // 
            // tpConfig
            // 
            this.tpConfig.Controls.Add(this.lblConfigStatus);
            this.tpConfig.Controls.Add(this.btnConfig);
            this.tpConfig.Controls.Add(this.txtPwd);
            this.tpConfig.Controls.Add(this.lblPwd);
            this.tpConfig.Controls.Add(this.txtSsid);
            this.tpConfig.Controls.Add(this.lblSsid);
            this.tpConfig.Location = new System.Drawing.Point(4, 22);
            this.tpConfig.Name = "tpConfig";
            this.tpConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfig.Size = new System.Drawing.Size(364, 263);
            this.tpConfig.TabIndex = 1;
            this.tpConfig.Text = "USB 配网";
            this.tpConfig.UseVisualStyleBackColor = true;
            // 
            // lblConfigStatus
            // 
            this.lblConfigStatus.Location = new System.Drawing.Point(8, 97);
            this.lblConfigStatus.Name = "lblConfigStatus";
            this.lblConfigStatus.Size = new System.Drawing.Size(228, 20);
            this.lblConfigStatus.TabIndex = 9;
            this.lblConfigStatus.Text = "下发状态：";
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(242, 89);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(108, 28);
            this.btnConfig.TabIndex = 8;
            this.btnConfig.Text = "下发配置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // txtPwd
            // 
            this.txtPwd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPwd.Location = new System.Drawing.Point(130, 48);
            this.txtPwd.MaxLength = 32;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(220, 21);
            this.txtPwd.TabIndex = 7;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(8, 51);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(65, 12);
            this.lblPwd.TabIndex = 6;
            this.lblPwd.Text = "WIFI密码：";
            // 
            // txtSsid
            // 
            this.txtSsid.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSsid.Location = new System.Drawing.Point(130, 12);
            this.txtSsid.MaxLength = 64;
            this.txtSsid.Name = "txtSsid";
            this.txtSsid.Size = new System.Drawing.Size(220, 21);
            this.txtSsid.TabIndex = 5;
            // 
            // lblSsid
            // 
            this.lblSsid.AutoSize = true;
            this.lblSsid.Location = new System.Drawing.Point(8, 12);
            this.lblSsid.Name = "lblSsid";
            this.lblSsid.Size = new System.Drawing.Size(101, 12);
            this.lblSsid.TabIndex = 4;
            this.lblSsid.Text = "WIFI名称(SSID)：";
            // 
            // frmNetWorkPrintDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 293);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmNetWorkPrintDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络打印机设置";
            this.tabControl1.ResumeLayout(false);
            this.tpScan.ResumeLayout(false);
            this.tpScan.PerformLayout();
            this.tpConfig.ResumeLayout(false);
            this.tpConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpScan;
        private System.Windows.Forms.TabPage tpConfig;
        private System.Windows.Forms.Label lblLast;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.ListBox lstDevices;
        private System.Windows.Forms.Label lblScanStatus;
        private System.Windows.Forms.Label lblManual;
        private System.Windows.Forms.TextBox textNetWorkIP;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblSsid;
        private System.Windows.Forms.TextBox txtSsid;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Label lblConfigStatus;
    }
}
