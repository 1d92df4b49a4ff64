namespace VelnoTix.DialogForms
{
    partial class NamedVariableForm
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
            lblVariableName = new System.Windows.Forms.Label();
            txtVariableName = new System.Windows.Forms.TextBox();
            lblVariableInfo = new System.Windows.Forms.Label();
            txtVariableInfo = new System.Windows.Forms.TextBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblVariableName
            // 
            lblVariableName.AutoSize = true;
            lblVariableName.Location = new System.Drawing.Point(12, 20);
            lblVariableName.Name = "lblVariableName";
            lblVariableName.Size = new System.Drawing.Size(53, 12);
            lblVariableName.TabIndex = 0;
            lblVariableName.Text = "变量名称";
            // 
            // txtVariableName
            // 
            txtVariableName.Location = new System.Drawing.Point(14, 42);
            txtVariableName.Name = "txtVariableName";
            txtVariableName.Size = new System.Drawing.Size(400, 21);
            txtVariableName.TabIndex = 1;
            // 
            // lblVariableInfo
            // 
            lblVariableInfo.AutoSize = true;
            lblVariableInfo.Location = new System.Drawing.Point(12, 82);
            lblVariableInfo.Name = "lblVariableInfo";
            lblVariableInfo.Size = new System.Drawing.Size(53, 12);
            lblVariableInfo.TabIndex = 2;
            lblVariableInfo.Text = "变量信息";
            // 
            // txtVariableInfo
            // 
            txtVariableInfo.Location = new System.Drawing.Point(14, 104);
            txtVariableInfo.Name = "txtVariableInfo";
            txtVariableInfo.Size = new System.Drawing.Size(400, 21);
            txtVariableInfo.TabIndex = 3;
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(246, 155);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(80, 30);
            btnOK.TabIndex = 4;
            btnOK.Text = "确定";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(334, 155);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(80, 30);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // NamedVariableForm
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(444, 201);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(txtVariableInfo);
            Controls.Add(lblVariableInfo);
            Controls.Add(txtVariableName);
            Controls.Add(lblVariableName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NamedVariableForm";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "新增变量";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblVariableName;
        private System.Windows.Forms.TextBox txtVariableName;
        private System.Windows.Forms.Label lblVariableInfo;
        private System.Windows.Forms.TextBox txtVariableInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
