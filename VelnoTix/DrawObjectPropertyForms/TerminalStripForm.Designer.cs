namespace VelnoTix.DrawObjectPropertyForms
{
	partial class TerminalStripForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalStripForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblimage = new System.Windows.Forms.Label();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.btnOpenImagePath = new System.Windows.Forms.Button();
			this.radV = new System.Windows.Forms.RadioButton();
			this.radH = new System.Windows.Forms.RadioButton();
			this.lblpro = new System.Windows.Forms.Label();
			this.grbCol = new System.Windows.Forms.GroupBox();
			this.dataGridView1 = new System.Windows.Forms.DataGridView();
			this.lblspilt = new System.Windows.Forms.Label();
			this.cmbsplitline = new System.Windows.Forms.ComboBox();
			this.lblsplitline = new System.Windows.Forms.Label();
			this.chkbolder = new System.Windows.Forms.CheckBox();
			this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.numwidthA = new System.Windows.Forms.NumericUpDown();
			this.Sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BlockWidthBContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.grbCol.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numwidthA)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleName = "确定";
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(411, 406);
			this.btnOK.Margin = new System.Windows.Forms.Padding(2);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(68, 24);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleName = "取消";
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(490, 406);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 24);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// lblimage
			// 
			this.lblimage.AccessibleName = "端子数据:";
			this.lblimage.AutoSize = true;
			this.lblimage.Location = new System.Drawing.Point(11, 76);
			this.lblimage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblimage.Name = "lblimage";
			this.lblimage.Size = new System.Drawing.Size(59, 12);
			this.lblimage.TabIndex = 11;
			this.lblimage.Text = "端子数据:";
			// 
			// txtPath
			// 
			this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPath.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.txtPath.Location = new System.Drawing.Point(74, 69);
			this.txtPath.Margin = new System.Windows.Forms.Padding(2);
			this.txtPath.Name = "txtPath";
			this.txtPath.ReadOnly = true;
			this.txtPath.Size = new System.Drawing.Size(182, 25);
			this.txtPath.TabIndex = 12;
			// 
			// btnOpenImagePath
			// 
			this.btnOpenImagePath.AccessibleName = "选择文件(&S)";
			this.btnOpenImagePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenImagePath.Location = new System.Drawing.Point(260, 70);
			this.btnOpenImagePath.Margin = new System.Windows.Forms.Padding(2);
			this.btnOpenImagePath.Name = "btnOpenImagePath";
			this.btnOpenImagePath.Size = new System.Drawing.Size(70, 24);
			this.btnOpenImagePath.TabIndex = 13;
			this.btnOpenImagePath.Text = "选择文件";
			this.btnOpenImagePath.UseVisualStyleBackColor = true;
			this.btnOpenImagePath.Click += new System.EventHandler(this.btnSelectFile_Click);
			// 
			// radV
			// 
			this.radV.AutoSize = true;
			this.radV.Location = new System.Drawing.Point(272, 29);
			this.radV.Name = "radV";
			this.radV.Size = new System.Drawing.Size(47, 16);
			this.radV.TabIndex = 10;
			this.radV.Text = "竖向";
			this.radV.UseVisualStyleBackColor = true;
			// 
			// radH
			// 
			this.radH.AutoSize = true;
			this.radH.Checked = true;
			this.radH.Location = new System.Drawing.Point(219, 29);
			this.radH.Name = "radH";
			this.radH.Size = new System.Drawing.Size(47, 16);
			this.radH.TabIndex = 9;
			this.radH.TabStop = true;
			this.radH.Text = "横向";
			this.radH.UseVisualStyleBackColor = true;
			// 
			// lblpro
			// 
			this.lblpro.AccessibleName = "端子方向";
			this.lblpro.AutoSize = true;
			this.lblpro.Location = new System.Drawing.Point(160, 30);
			this.lblpro.Name = "lblpro";
			this.lblpro.Size = new System.Drawing.Size(53, 12);
			this.lblpro.TabIndex = 8;
			this.lblpro.Text = "端子方向";
			// 
			// grbCol
			// 
			this.grbCol.AccessibleName = "选择列";
			this.grbCol.Controls.Add(this.dataGridView1);
			this.grbCol.Location = new System.Drawing.Point(12, 99);
			this.grbCol.Name = "grbCol";
			this.grbCol.Size = new System.Drawing.Size(546, 268);
			this.grbCol.TabIndex = 15;
			this.grbCol.TabStop = false;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sn,
            this.Content,
            this.BlockWidthBContent});
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridView1.Location = new System.Drawing.Point(3, 17);
			this.dataGridView1.MultiSelect = false;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dataGridView1.Size = new System.Drawing.Size(540, 248);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			// 
			// lblspilt
			// 
			this.lblspilt.AccessibleName = "端子宽度A";
			this.lblspilt.AutoSize = true;
			this.lblspilt.Location = new System.Drawing.Point(12, 31);
			this.lblspilt.Name = "lblspilt";
			this.lblspilt.Size = new System.Drawing.Size(59, 12);
			this.lblspilt.TabIndex = 4;
			this.lblspilt.Text = "端子宽度A";
			// 
			// cmbsplitline
			// 
			this.cmbsplitline.BackColor = System.Drawing.SystemColors.Window;
			this.cmbsplitline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbsplitline.FormattingEnabled = true;
			this.cmbsplitline.Items.AddRange(new object[] {
            "无",
            "点",
            "线段",
            "实线"});
			this.cmbsplitline.Location = new System.Drawing.Point(394, 26);
			this.cmbsplitline.Name = "cmbsplitline";
			this.cmbsplitline.Size = new System.Drawing.Size(69, 20);
			this.cmbsplitline.TabIndex = 17;
			// 
			// lblsplitline
			// 
			this.lblsplitline.AccessibleName = "分割线";
			this.lblsplitline.AutoSize = true;
			this.lblsplitline.Location = new System.Drawing.Point(347, 31);
			this.lblsplitline.Name = "lblsplitline";
			this.lblsplitline.Size = new System.Drawing.Size(41, 12);
			this.lblsplitline.TabIndex = 16;
			this.lblsplitline.Text = "分割线";
			// 
			// chkbolder
			// 
			this.chkbolder.AutoSize = true;
			this.chkbolder.Location = new System.Drawing.Point(483, 29);
			this.chkbolder.Name = "chkbolder";
			this.chkbolder.Size = new System.Drawing.Size(72, 16);
			this.chkbolder.TabIndex = 19;
			this.chkbolder.Text = "绘制边框";
			this.chkbolder.UseVisualStyleBackColor = true;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.DataPropertyName = "Sn";
			this.dataGridViewTextBoxColumn1.Frozen = true;
			this.dataGridViewTextBoxColumn1.HeaderText = "序号";
			this.dataGridViewTextBoxColumn1.MaxInputLength = 10;
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.DataPropertyName = "Content";
			this.dataGridViewTextBoxColumn2.HeaderText = "内容";
			this.dataGridViewTextBoxColumn2.MaxInputLength = 100;
			this.dataGridViewTextBoxColumn2.MinimumWidth = 100;
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// dataGridViewTextBoxColumn3
			// 
			this.dataGridViewTextBoxColumn3.DataPropertyName = "BlockWidthB";
			this.dataGridViewTextBoxColumn3.HeaderText = "端子宽度B";
			this.dataGridViewTextBoxColumn3.MaxInputLength = 6;
			this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
			this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// dataGridViewComboBoxColumn1
			// 
			this.dataGridViewComboBoxColumn1.DataPropertyName = "BlockWidthB";
			this.dataGridViewComboBoxColumn1.HeaderText = "端子宽度B";
			this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "3.5",
            "4.2",
            "5.2",
            "6.2",
            "8.2",
            "10.2"});
			this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
			this.dataGridViewComboBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewComboBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(96, 407);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(75, 23);
			this.btnInsert.TabIndex = 20;
			this.btnInsert.Text = "插入";
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(15, 407);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 21;
			this.btnRemove.Text = "删除";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pictureBox1.Location = new System.Drawing.Point(349, 52);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(201, 50);
			this.pictureBox1.TabIndex = 22;
			this.pictureBox1.TabStop = false;
			// 
			// numwidthA
			// 
			this.numwidthA.DecimalPlaces = 1;
			this.numwidthA.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.numwidthA.Location = new System.Drawing.Point(77, 27);
			this.numwidthA.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numwidthA.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.numwidthA.Name = "numwidthA";
			this.numwidthA.Size = new System.Drawing.Size(64, 21);
			this.numwidthA.TabIndex = 23;
			this.numwidthA.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
			// 
			// Sn
			// 
			this.Sn.DataPropertyName = "Sn";
			this.Sn.HeaderText = "序号";
			this.Sn.MaxInputLength = 10;
			this.Sn.Name = "Sn";
			// 
			// Content
			// 
			this.Content.DataPropertyName = "Content";
			this.Content.HeaderText = "内容";
			this.Content.MaxInputLength = 100;
			this.Content.MinimumWidth = 100;
			this.Content.Name = "Content";
			// 
			// BlockWidthBContent
			// 
			this.BlockWidthBContent.DataPropertyName = "BlockWidthB";
			this.BlockWidthBContent.HeaderText = "端子宽度B";
			this.BlockWidthBContent.MaxInputLength = 6;
			this.BlockWidthBContent.Name = "BlockWidthBContent";
			this.BlockWidthBContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// TerminalStripForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleName = "导入";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(581, 435);
			this.Controls.Add(this.numwidthA);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.chkbolder);
			this.Controls.Add(this.cmbsplitline);
			this.Controls.Add(this.lblsplitline);
			this.Controls.Add(this.lblspilt);
			this.Controls.Add(this.radV);
			this.Controls.Add(this.radH);
			this.Controls.Add(this.grbCol);
			this.Controls.Add(this.lblpro);
			this.Controls.Add(this.btnOpenImagePath);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblimage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "TerminalStripForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "端子/端口";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TerminalStripForm_FormClosing);
			this.Load += new System.EventHandler(this.TerminalStripForm_Load);
			this.grbCol.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numwidthA)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
