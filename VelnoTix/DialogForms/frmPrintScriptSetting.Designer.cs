namespace VelnoTix.DialogForms
{
    partial class frmPrintScriptSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintScriptSetting));
            this.labelScriptName = new System.Windows.Forms.Label();
            this.txtScriptName = new System.Windows.Forms.TextBox();
            this.lblConcentration = new System.Windows.Forms.Label();
            this.numConcentration = new System.Windows.Forms.NumericUpDown();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.numQuantity = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.numOffsetX = new System.Windows.Forms.NumericUpDown();
            this.lblOffsetX = new System.Windows.Forms.Label();
            this.numOffsetY = new System.Windows.Forms.NumericUpDown();
            this.lblOffsetY = new System.Windows.Forms.Label();
            this.grbPrintsetting = new System.Windows.Forms.GroupBox();
            this.chk180Rotate = new System.Windows.Forms.CheckBox();
            this.lblScancodeSplit = new System.Windows.Forms.Label();
            this.cmbScancodeSplit = new System.Windows.Forms.ComboBox();
            this.grbScriptPreview = new System.Windows.Forms.GroupBox();
            this.lblscriptTip = new System.Windows.Forms.Label();
            this.btnPackageScript = new System.Windows.Forms.Button();
            this.txtScript = new System.Windows.Forms.TextBox();
            this.lblVers = new System.Windows.Forms.Label();
            this.txtVers = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numConcentration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetY)).BeginInit();
            this.grbPrintsetting.SuspendLayout();
            this.grbScriptPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelScriptName
            // 
            this.labelScriptName.AutoSize = true;
            this.labelScriptName.Location = new System.Drawing.Point(12, 15);
            this.labelScriptName.Name = "labelScriptName";
            this.labelScriptName.Size = new System.Drawing.Size(65, 12);
            this.labelScriptName.TabIndex = 0;
            this.labelScriptName.Text = "脚本名称：";
            // 
            // txtScriptName
            // 
            this.txtScriptName.Location = new System.Drawing.Point(83, 12);
            this.txtScriptName.MaxLength = 20;
            this.txtScriptName.Name = "txtScriptName";
            this.txtScriptName.Size = new System.Drawing.Size(110, 21);
            this.txtScriptName.TabIndex = 1;
            // 
            // lblConcentration
            // 
            this.lblConcentration.AutoSize = true;
            this.lblConcentration.Location = new System.Drawing.Point(10, 32);
            this.lblConcentration.Name = "lblConcentration";
            this.lblConcentration.Size = new System.Drawing.Size(41, 12);
            this.lblConcentration.TabIndex = 2;
            this.lblConcentration.Text = "浓度：";
            // 
            // numConcentration
            // 
            this.numConcentration.Location = new System.Drawing.Point(57, 28);
            this.numConcentration.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numConcentration.Name = "numConcentration";
            this.numConcentration.Size = new System.Drawing.Size(70, 21);
            this.numConcentration.TabIndex = 3;
            this.numConcentration.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(10, 59);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(41, 12);
            this.lblSpeed.TabIndex = 4;
            this.lblSpeed.Text = "速度：";
            // 
            // numSpeed
            // 
            this.numSpeed.Location = new System.Drawing.Point(57, 55);
            this.numSpeed.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(70, 21);
            this.numSpeed.TabIndex = 5;
            this.numSpeed.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(293, 32);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(41, 12);
            this.lblQuantity.TabIndex = 6;
            this.lblQuantity.Text = "份数：";
            // 
            // numQuantity
            // 
            this.numQuantity.Location = new System.Drawing.Point(337, 30);
            this.numQuantity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numQuantity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.Size = new System.Drawing.Size(70, 21);
            this.numQuantity.TabIndex = 7;
            this.numQuantity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(586, 500);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(507, 500);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 24);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // numOffsetX
            // 
            this.numOffsetX.DecimalPlaces = 1;
            this.numOffsetX.Location = new System.Drawing.Point(207, 28);
            this.numOffsetX.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numOffsetX.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            this.numOffsetX.Name = "numOffsetX";
            this.numOffsetX.Size = new System.Drawing.Size(70, 21);
            this.numOffsetX.TabIndex = 20;
            // 
            // lblOffsetX
            // 
            this.lblOffsetX.AutoSize = true;
            this.lblOffsetX.Location = new System.Drawing.Point(136, 34);
            this.lblOffsetX.Name = "lblOffsetX";
            this.lblOffsetX.Size = new System.Drawing.Size(65, 12);
            this.lblOffsetX.TabIndex = 19;
            this.lblOffsetX.Text = "水平偏移：";
            // 
            // numOffsetY
            // 
            this.numOffsetY.DecimalPlaces = 1;
            this.numOffsetY.Location = new System.Drawing.Point(207, 55);
            this.numOffsetY.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.numOffsetY.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            -2147483648});
            this.numOffsetY.Name = "numOffsetY";
            this.numOffsetY.Size = new System.Drawing.Size(70, 21);
            this.numOffsetY.TabIndex = 22;
            // 
            // lblOffsetY
            // 
            this.lblOffsetY.AutoSize = true;
            this.lblOffsetY.Location = new System.Drawing.Point(136, 61);
            this.lblOffsetY.Name = "lblOffsetY";
            this.lblOffsetY.Size = new System.Drawing.Size(65, 12);
            this.lblOffsetY.TabIndex = 21;
            this.lblOffsetY.Text = "垂直偏移：";
            // 
            // grbPrintsetting
            // 
            this.grbPrintsetting.Controls.Add(this.chk180Rotate);
            this.grbPrintsetting.Controls.Add(this.numConcentration);
            this.grbPrintsetting.Controls.Add(this.numOffsetY);
            this.grbPrintsetting.Controls.Add(this.lblConcentration);
            this.grbPrintsetting.Controls.Add(this.lblOffsetY);
            this.grbPrintsetting.Controls.Add(this.lblSpeed);
            this.grbPrintsetting.Controls.Add(this.numOffsetX);
            this.grbPrintsetting.Controls.Add(this.lblOffsetX);
            this.grbPrintsetting.Controls.Add(this.numSpeed);
            this.grbPrintsetting.Controls.Add(this.numQuantity);
            this.grbPrintsetting.Controls.Add(this.lblQuantity);
            this.grbPrintsetting.Location = new System.Drawing.Point(241, 12);
            this.grbPrintsetting.Name = "grbPrintsetting";
            this.grbPrintsetting.Size = new System.Drawing.Size(413, 93);
            this.grbPrintsetting.TabIndex = 23;
            this.grbPrintsetting.TabStop = false;
            this.grbPrintsetting.Text = "打印设置";
            // 
            // chk180Rotate
            // 
            this.chk180Rotate.AutoSize = true;
            this.chk180Rotate.Location = new System.Drawing.Point(329, 58);
            this.chk180Rotate.Name = "chk180Rotate";
            this.chk180Rotate.Size = new System.Drawing.Size(78, 16);
            this.chk180Rotate.TabIndex = 23;
            this.chk180Rotate.Text = "180度旋转";
            this.chk180Rotate.UseVisualStyleBackColor = true;
            // 
            // lblScancodeSplit
            // 
            this.lblScancodeSplit.AutoSize = true;
            this.lblScancodeSplit.Location = new System.Drawing.Point(10, 46);
            this.lblScancodeSplit.Name = "lblScancodeSplit";
            this.lblScancodeSplit.Size = new System.Drawing.Size(65, 12);
            this.lblScancodeSplit.TabIndex = 24;
            this.lblScancodeSplit.Text = "扫码分割：";
            // 
            // cmbScancodeSplit
            // 
            this.cmbScancodeSplit.FormattingEnabled = true;
            this.cmbScancodeSplit.Items.AddRange(new object[] {
            "无",
            "回车",
            ";",
            ":",
            "-",
            "_",
            "，",
            ",",
            "、",
            "/"});
            this.cmbScancodeSplit.Location = new System.Drawing.Point(83, 43);
            this.cmbScancodeSplit.Name = "cmbScancodeSplit";
            this.cmbScancodeSplit.Size = new System.Drawing.Size(110, 20);
            this.cmbScancodeSplit.TabIndex = 25;
            // 
            // grbScriptPreview
            // 
            this.grbScriptPreview.Controls.Add(this.lblscriptTip);
            this.grbScriptPreview.Controls.Add(this.btnPackageScript);
            this.grbScriptPreview.Controls.Add(this.txtScript);
            this.grbScriptPreview.Location = new System.Drawing.Point(14, 111);
            this.grbScriptPreview.Name = "grbScriptPreview";
            this.grbScriptPreview.Size = new System.Drawing.Size(640, 373);
            this.grbScriptPreview.TabIndex = 26;
            this.grbScriptPreview.TabStop = false;
            this.grbScriptPreview.Text = "脚本编辑";
            // 
            // lblscriptTip
            // 
            this.lblscriptTip.AutoSize = true;
            this.lblscriptTip.ForeColor = System.Drawing.Color.Red;
            this.lblscriptTip.Location = new System.Drawing.Point(15, 31);
            this.lblscriptTip.Name = "lblscriptTip";
            this.lblscriptTip.Size = new System.Drawing.Size(161, 12);
            this.lblscriptTip.TabIndex = 30;
            this.lblscriptTip.Text = "脚本支持手动修改和快捷生成";
            // 
            // btnPackageScript
            // 
            this.btnPackageScript.AccessibleName = "快捷配置";
            this.btnPackageScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPackageScript.Location = new System.Drawing.Point(550, 20);
            this.btnPackageScript.Name = "btnPackageScript";
            this.btnPackageScript.Size = new System.Drawing.Size(75, 23);
            this.btnPackageScript.TabIndex = 29;
            this.btnPackageScript.Text = "快捷生成";
            this.btnPackageScript.UseVisualStyleBackColor = true;
            this.btnPackageScript.Click += new System.EventHandler(this.btnPackageScript_Click);
            // 
            // txtScript
            // 
            this.txtScript.Location = new System.Drawing.Point(17, 57);
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.Size = new System.Drawing.Size(608, 298);
            this.txtScript.TabIndex = 0;
            this.txtScript.Text = resources.GetString("txtScript.Text");
            // 
            // lblVers
            // 
            this.lblVers.AutoSize = true;
            this.lblVers.Location = new System.Drawing.Point(10, 76);
            this.lblVers.Name = "lblVers";
            this.lblVers.Size = new System.Drawing.Size(65, 12);
            this.lblVers.TabIndex = 27;
            this.lblVers.Text = "模板变量：";
            // 
            // txtVers
            // 
            this.txtVers.Location = new System.Drawing.Point(83, 71);
            this.txtVers.MaxLength = 20;
            this.txtVers.Name = "txtVers";
            this.txtVers.Size = new System.Drawing.Size(110, 21);
            this.txtVers.TabIndex = 28;
            // 
            // frmPrintScriptSetting
            // 
            this.ClientSize = new System.Drawing.Size(666, 535);
            this.Controls.Add(this.txtVers);
            this.Controls.Add(this.lblVers);
            this.Controls.Add(this.grbScriptPreview);
            this.Controls.Add(this.cmbScancodeSplit);
            this.Controls.Add(this.lblScancodeSplit);
            this.Controls.Add(this.grbPrintsetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtScriptName);
            this.Controls.Add(this.labelScriptName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPrintScriptSetting";
            this.Text = "脚本设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintScriptSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmPrintScriptSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numConcentration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOffsetY)).EndInit();
            this.grbPrintsetting.ResumeLayout(false);
            this.grbPrintsetting.PerformLayout();
            this.grbScriptPreview.ResumeLayout(false);
            this.grbScriptPreview.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelScriptName;
        private System.Windows.Forms.TextBox txtScriptName;
        private System.Windows.Forms.Label lblConcentration;
        private System.Windows.Forms.NumericUpDown numConcentration;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.NumericUpDown numSpeed;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.NumericUpDown numQuantity;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.NumericUpDown numOffsetX;
        private System.Windows.Forms.Label lblOffsetX;
        private System.Windows.Forms.NumericUpDown numOffsetY;
        private System.Windows.Forms.Label lblOffsetY;
        private System.Windows.Forms.GroupBox grbPrintsetting;
        private System.Windows.Forms.CheckBox chk180Rotate;
        private System.Windows.Forms.Label lblScancodeSplit;
        private System.Windows.Forms.ComboBox cmbScancodeSplit;
        private System.Windows.Forms.GroupBox grbScriptPreview;
        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.Label lblVers;
        private System.Windows.Forms.TextBox txtVers;
        private System.Windows.Forms.Button btnPackageScript;
        private System.Windows.Forms.Label lblscriptTip;
    }
}
