namespace VelnoTix.DialogForms
{
    partial class frmNameDataSnap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblname = new System.Windows.Forms.Label();
            this.txtNameFile = new System.Windows.Forms.TextBox();
            this.btnOpenNameFile = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dgpicnamecopy = new System.Windows.Forms.DataGridView();
            this.HeadImagePath = new System.Windows.Forms.DataGridViewImageColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PrintCopy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgpicnamecopy)).BeginInit();
            this.SuspendLayout();
            // 
            // lblname
            // 
            this.lblname.AccessibleName = "导入Excel";
            this.lblname.AutoSize = true;
            this.lblname.Location = new System.Drawing.Point(29, 28);
            this.lblname.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblname.Name = "lblname";
            this.lblname.Size = new System.Drawing.Size(65, 12);
            this.lblname.TabIndex = 0;
            this.lblname.Text = "导入Excel:";
            // 
            // txtNameFile
            // 
            this.txtNameFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNameFile.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtNameFile.Location = new System.Drawing.Point(121, 20);
            this.txtNameFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtNameFile.Name = "txtNameFile";
            this.txtNameFile.ReadOnly = true;
            this.txtNameFile.Size = new System.Drawing.Size(342, 25);
            this.txtNameFile.TabIndex = 1;
            // 
            // btnOpenNameFile
            // 
            this.btnOpenNameFile.AccessibleName = "选择文件(&S)";
            this.btnOpenNameFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenNameFile.Location = new System.Drawing.Point(469, 22);
            this.btnOpenNameFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnOpenNameFile.Name = "btnOpenNameFile";
            this.btnOpenNameFile.Size = new System.Drawing.Size(90, 24);
            this.btnOpenNameFile.TabIndex = 2;
            this.btnOpenNameFile.Text = "选择文件(&S)";
            this.btnOpenNameFile.UseVisualStyleBackColor = true;
            this.btnOpenNameFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleName = "确定";
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(412, 406);
            this.btnOK.Margin = new System.Windows.Forms.Padding(2);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 24);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(491, 406);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // dgpicnamecopy
            // 
            this.dgpicnamecopy.AllowUserToAddRows = false;
            this.dgpicnamecopy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgpicnamecopy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgpicnamecopy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HeadImagePath,
            this.UserName,
            this.PrintCopy});
            this.dgpicnamecopy.Location = new System.Drawing.Point(31, 72);
            this.dgpicnamecopy.Name = "dgpicnamecopy";
            this.dgpicnamecopy.RowHeadersVisible = false;
            this.dgpicnamecopy.RowTemplate.Height = 23;
            this.dgpicnamecopy.Size = new System.Drawing.Size(528, 311);
            this.dgpicnamecopy.TabIndex = 11;
            // 
            // HeadImagePath
            // 
            this.HeadImagePath.HeaderText = "头像";
            this.HeadImagePath.Name = "HeadImagePath";
            // 
            // UserName
            // 
            this.UserName.HeaderText = "姓名";
            this.UserName.Name = "UserName";
            // 
            // PrintCopy
            // 
            this.PrintCopy.HeaderText = "打印份数";
            this.PrintCopy.Name = "PrintCopy";
            // 
            // frmNameDataSnap
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "导入";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(582, 435);
            this.Controls.Add(this.dgpicnamecopy);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnOpenNameFile);
            this.Controls.Add(this.txtNameFile);
            this.Controls.Add(this.lblname);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmNameDataSnap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "姓名贴";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNameDataForm_FormClosing);
            this.Load += new System.EventHandler(this.frmNameDataForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgpicnamecopy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblname;
        private System.Windows.Forms.TextBox txtNameFile;
        private System.Windows.Forms.Button btnOpenNameFile;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.DataGridView dgpicnamecopy;
        private System.Windows.Forms.DataGridViewImageColumn HeadImagePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrintCopy;
    }
}
