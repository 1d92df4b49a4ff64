namespace VelnoTix.DrawObjectPropertyForms
{
    partial class PathTextForm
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
            this.lblInputText = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.grbTextSize = new System.Windows.Forms.GroupBox();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblmm1 = new System.Windows.Forms.Label();
            this.lblmm0 = new System.Windows.Forms.Label();
            this.lblheight = new System.Windows.Forms.Label();
            this.lblwidth = new System.Windows.Forms.Label();
            this.grbDirection = new System.Windows.Forms.GroupBox();
            this.rdDirection1 = new System.Windows.Forms.RadioButton();
            this.rdDirection0 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grbTextLocation = new System.Windows.Forms.GroupBox();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.lblmm3 = new System.Windows.Forms.Label();
            this.lblmm2 = new System.Windows.Forms.Label();
            this.lblLocationY = new System.Windows.Forms.Label();
            this.lblLocationX = new System.Windows.Forms.Label();
            this.chkfreescale = new System.Windows.Forms.CheckBox();
            this.grbTextSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.grbDirection.SuspendLayout();
            this.grbTextLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInputText
            // 
            this.lblInputText.AutoSize = true;
            this.lblInputText.Location = new System.Drawing.Point(23, 33);
            this.lblInputText.Name = "lblInputText";
            this.lblInputText.Size = new System.Drawing.Size(53, 12);
            this.lblInputText.TabIndex = 0;
            this.lblInputText.Text = "输入文字";
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(97, 30);
            this.txtInput.MaxLength = 100;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(270, 21);
            this.txtInput.TabIndex = 1;
            // 
            // grbTextSize
            // 
            this.grbTextSize.Controls.Add(this.numHeight);
            this.grbTextSize.Controls.Add(this.nudWidth);
            this.grbTextSize.Controls.Add(this.lblmm1);
            this.grbTextSize.Controls.Add(this.lblmm0);
            this.grbTextSize.Controls.Add(this.lblheight);
            this.grbTextSize.Controls.Add(this.lblwidth);
            this.grbTextSize.Location = new System.Drawing.Point(25, 64);
            this.grbTextSize.Name = "grbTextSize";
            this.grbTextSize.Size = new System.Drawing.Size(168, 90);
            this.grbTextSize.TabIndex = 2;
            this.grbTextSize.TabStop = false;
            this.grbTextSize.Text = "文本框尺寸";
            // 
            // numHeight
            // 
            this.numHeight.DecimalPlaces = 1;
            this.numHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numHeight.Location = new System.Drawing.Point(42, 53);
            this.numHeight.Margin = new System.Windows.Forms.Padding(2);
            this.numHeight.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(60, 23);
            this.numHeight.TabIndex = 25;
            this.numHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 1;
            this.nudWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudWidth.Location = new System.Drawing.Point(42, 25);
            this.nudWidth.Margin = new System.Windows.Forms.Padding(2);
            this.nudWidth.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            this.nudWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(60, 23);
            this.nudWidth.TabIndex = 24;
            this.nudWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblmm1
            // 
            this.lblmm1.AutoSize = true;
            this.lblmm1.Location = new System.Drawing.Point(108, 58);
            this.lblmm1.Name = "lblmm1";
            this.lblmm1.Size = new System.Drawing.Size(17, 12);
            this.lblmm1.TabIndex = 7;
            this.lblmm1.Text = "mm";
            // 
            // lblmm0
            // 
            this.lblmm0.AutoSize = true;
            this.lblmm0.Location = new System.Drawing.Point(108, 32);
            this.lblmm0.Name = "lblmm0";
            this.lblmm0.Size = new System.Drawing.Size(17, 12);
            this.lblmm0.TabIndex = 6;
            this.lblmm0.Text = "mm";
            // 
            // lblheight
            // 
            this.lblheight.AutoSize = true;
            this.lblheight.Location = new System.Drawing.Point(6, 57);
            this.lblheight.Name = "lblheight";
            this.lblheight.Size = new System.Drawing.Size(29, 12);
            this.lblheight.TabIndex = 1;
            this.lblheight.Text = "高度";
            // 
            // lblwidth
            // 
            this.lblwidth.AutoSize = true;
            this.lblwidth.Location = new System.Drawing.Point(7, 32);
            this.lblwidth.Name = "lblwidth";
            this.lblwidth.Size = new System.Drawing.Size(29, 12);
            this.lblwidth.TabIndex = 0;
            this.lblwidth.Text = "宽度";
            // 
            // grbDirection
            // 
            this.grbDirection.Controls.Add(this.rdDirection1);
            this.grbDirection.Controls.Add(this.rdDirection0);
            this.grbDirection.Location = new System.Drawing.Point(25, 166);
            this.grbDirection.Name = "grbDirection";
            this.grbDirection.Size = new System.Drawing.Size(168, 61);
            this.grbDirection.TabIndex = 3;
            this.grbDirection.TabStop = false;
            this.grbDirection.Text = "文字方向";
            // 
            // rdDirection1
            // 
            this.rdDirection1.AutoSize = true;
            this.rdDirection1.Location = new System.Drawing.Point(78, 32);
            this.rdDirection1.Name = "rdDirection1";
            this.rdDirection1.Size = new System.Drawing.Size(47, 16);
            this.rdDirection1.TabIndex = 1;
            this.rdDirection1.TabStop = true;
            this.rdDirection1.Text = "纵书";
            this.rdDirection1.UseVisualStyleBackColor = true;
            // 
            // rdDirection0
            // 
            this.rdDirection0.AutoSize = true;
            this.rdDirection0.Location = new System.Drawing.Point(9, 32);
            this.rdDirection0.Name = "rdDirection0";
            this.rdDirection0.Size = new System.Drawing.Size(47, 16);
            this.rdDirection0.TabIndex = 0;
            this.rdDirection0.TabStop = true;
            this.rdDirection0.Text = "横书";
            this.rdDirection0.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(208, 233);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(292, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grbTextLocation
            // 
            this.grbTextLocation.Controls.Add(this.numY);
            this.grbTextLocation.Controls.Add(this.numX);
            this.grbTextLocation.Controls.Add(this.lblmm3);
            this.grbTextLocation.Controls.Add(this.lblmm2);
            this.grbTextLocation.Controls.Add(this.lblLocationY);
            this.grbTextLocation.Controls.Add(this.lblLocationX);
            this.grbTextLocation.Location = new System.Drawing.Point(199, 64);
            this.grbTextLocation.Name = "grbTextLocation";
            this.grbTextLocation.Size = new System.Drawing.Size(168, 90);
            this.grbTextLocation.TabIndex = 8;
            this.grbTextLocation.TabStop = false;
            this.grbTextLocation.Text = "文本框位置";
            // 
            // numY
            // 
            this.numY.DecimalPlaces = 1;
            this.numY.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numY.Location = new System.Drawing.Point(42, 53);
            this.numY.Margin = new System.Windows.Forms.Padding(2);
            this.numY.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            this.numY.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(60, 23);
            this.numY.TabIndex = 25;
            this.numY.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numX
            // 
            this.numX.DecimalPlaces = 1;
            this.numX.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.numX.Location = new System.Drawing.Point(42, 25);
            this.numX.Margin = new System.Windows.Forms.Padding(2);
            this.numX.Maximum = new decimal(new int[] { 50000, 0, 0, 0 });
            this.numX.Minimum = new decimal(new int[] { 500, 0, 0, -2147483648 });
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(60, 23);
            this.numX.TabIndex = 24;
            this.numX.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblmm3
            // 
            this.lblmm3.AutoSize = true;
            this.lblmm3.Location = new System.Drawing.Point(108, 58);
            this.lblmm3.Name = "lblmm3";
            this.lblmm3.Size = new System.Drawing.Size(17, 12);
            this.lblmm3.TabIndex = 7;
            this.lblmm3.Text = "mm";
            // 
            // lblmm2
            // 
            this.lblmm2.AutoSize = true;
            this.lblmm2.Location = new System.Drawing.Point(108, 32);
            this.lblmm2.Name = "lblmm2";
            this.lblmm2.Size = new System.Drawing.Size(17, 12);
            this.lblmm2.TabIndex = 6;
            this.lblmm2.Text = "mm";
            // 
            // lblLocationY
            // 
            this.lblLocationY.AutoSize = true;
            this.lblLocationY.Location = new System.Drawing.Point(6, 57);
            this.lblLocationY.Name = "lblLocationY";
            this.lblLocationY.Size = new System.Drawing.Size(29, 12);
            this.lblLocationY.TabIndex = 1;
            this.lblLocationY.Text = "垂直";
            // 
            // lblLocationX
            // 
            this.lblLocationX.AutoSize = true;
            this.lblLocationX.Location = new System.Drawing.Point(7, 32);
            this.lblLocationX.Name = "lblLocationX";
            this.lblLocationX.Size = new System.Drawing.Size(29, 12);
            this.lblLocationX.TabIndex = 0;
            this.lblLocationX.Text = "水平";
            // 
            // chkfreescale
            // 
            this.chkfreescale.AutoSize = true;
            this.chkfreescale.Location = new System.Drawing.Point(207, 197);
            this.chkfreescale.Name = "chkfreescale";
            this.chkfreescale.Size = new System.Drawing.Size(72, 16);
            this.chkfreescale.TabIndex = 9;
            this.chkfreescale.Text = "自由缩放";
            this.chkfreescale.UseVisualStyleBackColor = true;
            // 
            // PathTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 274);
            this.Controls.Add(this.chkfreescale);
            this.Controls.Add(this.grbTextLocation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grbDirection);
            this.Controls.Add(this.grbTextSize);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.lblInputText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PathTextForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文本框属性";
            this.Load += new System.EventHandler(this.PathTextForm_Load);
            this.grbTextSize.ResumeLayout(false);
            this.grbTextSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.grbDirection.ResumeLayout(false);
            this.grbDirection.PerformLayout();
            this.grbTextLocation.ResumeLayout(false);
            this.grbTextLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInputText;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.GroupBox grbTextSize;
        private System.Windows.Forms.Label lblmm1;
        private System.Windows.Forms.Label lblmm0;
        private System.Windows.Forms.Label lblheight;
        private System.Windows.Forms.Label lblwidth;
        private System.Windows.Forms.GroupBox grbDirection;
        private System.Windows.Forms.RadioButton rdDirection1;
        private System.Windows.Forms.RadioButton rdDirection0;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.GroupBox grbTextLocation;
        private System.Windows.Forms.NumericUpDown numY;
        private System.Windows.Forms.NumericUpDown numX;
        private System.Windows.Forms.Label lblmm3;
        private System.Windows.Forms.Label lblmm2;
        private System.Windows.Forms.Label lblLocationY;
        private System.Windows.Forms.Label lblLocationX;
        private System.Windows.Forms.CheckBox chkfreescale;
    }
}
