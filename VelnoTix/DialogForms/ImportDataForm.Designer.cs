using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
	partial class ImportDataForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("阿萨德");
            this.label1 = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.tabControlSheets = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panelStep1 = new System.Windows.Forms.Panel();
            this.lvHeaders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.cbFirstRowAsTitle = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelStep2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbInsertTable = new System.Windows.Forms.CheckBox();
            this.cbVercitalText = new System.Windows.Forms.CheckBox();
            this.cbAutoWrap = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnBottom = new Vellevia.Forms.ButtonEx();
            this.btnMiddle = new Vellevia.Forms.ButtonEx();
            this.btnTop = new Vellevia.Forms.ButtonEx();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRight = new Vellevia.Forms.ButtonEx();
            this.btnCenter = new Vellevia.Forms.ButtonEx();
            this.btnLeft = new Vellevia.Forms.ButtonEx();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbRangeCustom = new System.Windows.Forms.TextBox();
            this.rbRangeCustom = new System.Windows.Forms.RadioButton();
            this.rbRangeAll = new System.Windows.Forms.RadioButton();
            this.btnStepPre = new System.Windows.Forms.Button();
            this.btnStepNext = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lvSheetData = new System.Windows.Forms.ListView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControlSheets.SuspendLayout();
            this.panelStep1.SuspendLayout();
            this.panelStep2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleName = "文件:";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "文件:";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tbFileName.Location = new System.Drawing.Point(76, 12);
            this.tbFileName.Margin = new System.Windows.Forms.Padding(2);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(385, 25);
            this.tbFileName.TabIndex = 1;
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.AccessibleName = "选择文件(&S)";
            this.btnSelectFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectFile.Location = new System.Drawing.Point(476, 12);
            this.btnSelectFile.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(90, 24);
            this.btnSelectFile.TabIndex = 2;
            this.btnSelectFile.Text = "选择文件(&S)";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // tabControlSheets
            // 
            this.tabControlSheets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlSheets.Controls.Add(this.tabPage1);
            this.tabControlSheets.Controls.Add(this.tabPage2);
            this.tabControlSheets.Location = new System.Drawing.Point(4, 32);
            this.tabControlSheets.Margin = new System.Windows.Forms.Padding(2);
            this.tabControlSheets.Name = "tabControlSheets";
            this.tabControlSheets.SelectedIndex = 0;
            this.tabControlSheets.Size = new System.Drawing.Size(400, 324);
            this.tabControlSheets.TabIndex = 3;
            this.tabControlSheets.SelectedIndexChanged += new System.EventHandler(this.tabControlSheets_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.AccessibleName = "Sheet1";
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(392, 298);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sheet1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.AccessibleName = "Sheet2";
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(392, 298);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Sheet2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panelStep1
            // 
            this.panelStep1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStep1.Controls.Add(this.lvHeaders);
            this.panelStep1.Controls.Add(this.cbFirstRowAsTitle);
            this.panelStep1.Controls.Add(this.label5);
            this.panelStep1.Controls.Add(this.tabControlSheets);
            this.panelStep1.Location = new System.Drawing.Point(4, 40);
            this.panelStep1.Margin = new System.Windows.Forms.Padding(2);
            this.panelStep1.Name = "panelStep1";
            this.panelStep1.Size = new System.Drawing.Size(566, 358);
            this.panelStep1.TabIndex = 4;
            // 
            // lvHeaders
            // 
            this.lvHeaders.CheckBoxes = true;
            this.lvHeaders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvHeaders.FullRowSelect = true;
            this.lvHeaders.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvHeaders.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            this.lvHeaders.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.lvHeaders.Location = new System.Drawing.Point(408, 53);
            this.lvHeaders.Margin = new System.Windows.Forms.Padding(2);
            this.lvHeaders.Name = "lvHeaders";
            this.lvHeaders.Scrollable = false;
            this.lvHeaders.Size = new System.Drawing.Size(150, 301);
            this.lvHeaders.TabIndex = 6;
            this.lvHeaders.UseCompatibleStateImageBehavior = false;
            this.lvHeaders.View = System.Windows.Forms.View.Details;
            this.lvHeaders.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvHeads_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 260;
            // 
            // cbFirstRowAsTitle
            // 
            this.cbFirstRowAsTitle.AccessibleName = "第一行作为标题(&F)";
            this.cbFirstRowAsTitle.AutoSize = true;
            this.cbFirstRowAsTitle.Location = new System.Drawing.Point(282, 10);
            this.cbFirstRowAsTitle.Margin = new System.Windows.Forms.Padding(2);
            this.cbFirstRowAsTitle.Name = "cbFirstRowAsTitle";
            this.cbFirstRowAsTitle.Size = new System.Drawing.Size(126, 16);
            this.cbFirstRowAsTitle.TabIndex = 5;
            this.cbFirstRowAsTitle.Text = "第一行作为标题(&F)";
            this.cbFirstRowAsTitle.UseVisualStyleBackColor = true;
            this.cbFirstRowAsTitle.CheckedChanged += new System.EventHandler(this.cbFirstRowAsTitle_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AccessibleName = "可使用工作表:";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(4, 10);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "可使用工作表:";
            // 
            // panelStep2
            // 
            this.panelStep2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStep2.Controls.Add(this.groupBox3);
            this.panelStep2.Controls.Add(this.groupBox2);
            this.panelStep2.Controls.Add(this.groupBox1);
            this.panelStep2.Location = new System.Drawing.Point(4, 40);
            this.panelStep2.Margin = new System.Windows.Forms.Padding(2);
            this.panelStep2.Name = "panelStep2";
            this.panelStep2.Size = new System.Drawing.Size(566, 358);
            this.panelStep2.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleName = "其他";
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.cbInsertTable);
            this.groupBox3.Controls.Add(this.cbVercitalText);
            this.groupBox3.Controls.Add(this.cbAutoWrap);
            this.groupBox3.Location = new System.Drawing.Point(7, 166);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(555, 78);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "其他";
            this.groupBox3.Visible = false;
            // 
            // cbInsertTable
            // 
            this.cbInsertTable.AccessibleName = "插入表格(&T)";
            this.cbInsertTable.AutoSize = true;
            this.cbInsertTable.Location = new System.Drawing.Point(353, 36);
            this.cbInsertTable.Margin = new System.Windows.Forms.Padding(2);
            this.cbInsertTable.Name = "cbInsertTable";
            this.cbInsertTable.Size = new System.Drawing.Size(90, 16);
            this.cbInsertTable.TabIndex = 2;
            this.cbInsertTable.Text = "插入表格(&T)";
            this.cbInsertTable.UseVisualStyleBackColor = true;
            this.cbInsertTable.CheckedChanged += new System.EventHandler(this.cbInsertTable_CheckedChanged);
            // 
            // cbVercitalText
            // 
            this.cbVercitalText.AccessibleName = "竖排文本(&E)";
            this.cbVercitalText.AutoSize = true;
            this.cbVercitalText.Location = new System.Drawing.Point(198, 36);
            this.cbVercitalText.Margin = new System.Windows.Forms.Padding(2);
            this.cbVercitalText.Name = "cbVercitalText";
            this.cbVercitalText.Size = new System.Drawing.Size(90, 16);
            this.cbVercitalText.TabIndex = 1;
            this.cbVercitalText.Text = "竖排文本(&E)";
            this.cbVercitalText.UseVisualStyleBackColor = true;
            // 
            // cbAutoWrap
            // 
            this.cbAutoWrap.AccessibleName = "自动换行(&W)";
            this.cbAutoWrap.AutoSize = true;
            this.cbAutoWrap.Checked = true;
            this.cbAutoWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoWrap.Location = new System.Drawing.Point(47, 36);
            this.cbAutoWrap.Margin = new System.Windows.Forms.Padding(2);
            this.cbAutoWrap.Name = "cbAutoWrap";
            this.cbAutoWrap.Size = new System.Drawing.Size(90, 16);
            this.cbAutoWrap.TabIndex = 0;
            this.cbAutoWrap.Text = "自动换行(&W)";
            this.cbAutoWrap.UseVisualStyleBackColor = true;
            this.cbAutoWrap.CheckedChanged += new System.EventHandler(this.cbAutoWrap_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleName = "布局";
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btnBottom);
            this.groupBox2.Controls.Add(this.btnMiddle);
            this.groupBox2.Controls.Add(this.btnTop);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.btnRight);
            this.groupBox2.Controls.Add(this.btnCenter);
            this.groupBox2.Controls.Add(this.btnLeft);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(7, 94);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(555, 68);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "布局";
            this.groupBox2.Visible = false;
            // 
            // btnBottom
            // 
            this.btnBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnBottom.Checkable = true;
            this.btnBottom.Checked = false;
            this.btnBottom.CheckedColor = System.Drawing.Color.Cyan;
            this.btnBottom.DrawBorderOnChecked = true;
            this.btnBottom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBottom.GroupId = 2;
            this.btnBottom.Image = global::VelnoTix.Properties.Resources._30x30_使文本与对象下部对齐;
            this.btnBottom.Location = new System.Drawing.Point(410, 23);
            this.btnBottom.Margin = new System.Windows.Forms.Padding(2);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(24, 26);
            this.btnBottom.TabIndex = 8;
            this.toolTip1.SetToolTip(this.btnBottom, "底部对齐");
            this.btnBottom.UseVisualStyleBackColor = true;
            // 
            // btnMiddle
            // 
            this.btnMiddle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMiddle.Checkable = true;
            this.btnMiddle.Checked = false;
            this.btnMiddle.CheckedColor = System.Drawing.Color.Cyan;
            this.btnMiddle.DrawBorderOnChecked = true;
            this.btnMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMiddle.GroupId = 2;
            this.btnMiddle.Image = global::VelnoTix.Properties.Resources._30x30_使文本相对该对象垂直居中;
            this.btnMiddle.Location = new System.Drawing.Point(382, 23);
            this.btnMiddle.Margin = new System.Windows.Forms.Padding(2);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Size = new System.Drawing.Size(24, 26);
            this.btnMiddle.TabIndex = 7;
            this.toolTip1.SetToolTip(this.btnMiddle, "垂直居中");
            this.btnMiddle.UseVisualStyleBackColor = true;
            // 
            // btnTop
            // 
            this.btnTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnTop.Checkable = true;
            this.btnTop.Checked = false;
            this.btnTop.CheckedColor = System.Drawing.Color.Cyan;
            this.btnTop.DrawBorderOnChecked = true;
            this.btnTop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnTop.GroupId = 2;
            this.btnTop.Image = global::VelnoTix.Properties.Resources._30x30_使文本与对象上部对齐;
            this.btnTop.Location = new System.Drawing.Point(353, 23);
            this.btnTop.Margin = new System.Windows.Forms.Padding(2);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(24, 26);
            this.btnTop.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnTop, "顶部对齐");
            this.btnTop.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AccessibleName = "垂直(&V):";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(285, 30);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "垂直(&V):";
            // 
            // btnRight
            // 
            this.btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRight.Checkable = true;
            this.btnRight.Checked = false;
            this.btnRight.CheckedColor = System.Drawing.Color.Cyan;
            this.btnRight.DrawBorderOnChecked = true;
            this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRight.GroupId = 1;
            this.btnRight.Image = global::VelnoTix.Properties.Resources._30x30_右对齐;
            this.btnRight.Location = new System.Drawing.Point(177, 23);
            this.btnRight.Margin = new System.Windows.Forms.Padding(2);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(24, 26);
            this.btnRight.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnRight, "右对齐");
            this.btnRight.UseVisualStyleBackColor = true;
            // 
            // btnCenter
            // 
            this.btnCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCenter.Checkable = true;
            this.btnCenter.Checked = false;
            this.btnCenter.CheckedColor = System.Drawing.Color.Cyan;
            this.btnCenter.DrawBorderOnChecked = true;
            this.btnCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCenter.GroupId = 1;
            this.btnCenter.Image = global::VelnoTix.Properties.Resources._30x30_居中对齐;
            this.btnCenter.Location = new System.Drawing.Point(148, 23);
            this.btnCenter.Margin = new System.Windows.Forms.Padding(2);
            this.btnCenter.Name = "btnCenter";
            this.btnCenter.Size = new System.Drawing.Size(24, 26);
            this.btnCenter.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btnCenter, "水平居中");
            this.btnCenter.UseVisualStyleBackColor = true;
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.SystemColors.Control;
            this.btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLeft.Checkable = true;
            this.btnLeft.Checked = false;
            this.btnLeft.CheckedColor = System.Drawing.Color.Cyan;
            this.btnLeft.DrawBorderOnChecked = true;
            this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnLeft.GroupId = 1;
            this.btnLeft.Image = global::VelnoTix.Properties.Resources._30x30_左对齐;
            this.btnLeft.Location = new System.Drawing.Point(120, 23);
            this.btnLeft.Margin = new System.Windows.Forms.Padding(2);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(24, 26);
            this.btnLeft.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btnLeft, "左对齐");
            this.btnLeft.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AccessibleName = "水平(&H):";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 30);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "水平(&H):";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleName = "范围";
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbRangeCustom);
            this.groupBox1.Controls.Add(this.rbRangeCustom);
            this.groupBox1.Controls.Add(this.rbRangeAll);
            this.groupBox1.Location = new System.Drawing.Point(7, 2);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(555, 86);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "范围";
            // 
            // label2
            // 
            this.label2.AccessibleName = "(范例:1,3,5-12)";
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(440, 52);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "(范例:1,3,5-12)";
            // 
            // tbRangeCustom
            // 
            this.tbRangeCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbRangeCustom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.tbRangeCustom.Location = new System.Drawing.Point(102, 46);
            this.tbRangeCustom.Margin = new System.Windows.Forms.Padding(2);
            this.tbRangeCustom.Name = "tbRangeCustom";
            this.tbRangeCustom.ReadOnly = true;
            this.tbRangeCustom.Size = new System.Drawing.Size(312, 25);
            this.tbRangeCustom.TabIndex = 9;
            // 
            // rbRangeCustom
            // 
            this.rbRangeCustom.AccessibleName = "范围(&R)";
            this.rbRangeCustom.AutoSize = true;
            this.rbRangeCustom.Location = new System.Drawing.Point(25, 50);
            this.rbRangeCustom.Margin = new System.Windows.Forms.Padding(2);
            this.rbRangeCustom.Name = "rbRangeCustom";
            this.rbRangeCustom.Size = new System.Drawing.Size(65, 16);
            this.rbRangeCustom.TabIndex = 1;
            this.rbRangeCustom.TabStop = true;
            this.rbRangeCustom.Text = "范围(&R)";
            this.rbRangeCustom.UseVisualStyleBackColor = true;
            this.rbRangeCustom.CheckedChanged += new System.EventHandler(this.rbRangeCustom_CheckedChanged);
            // 
            // rbRangeAll
            // 
            this.rbRangeAll.AccessibleName = "全部(&A)";
            this.rbRangeAll.AutoSize = true;
            this.rbRangeAll.Checked = true;
            this.rbRangeAll.Location = new System.Drawing.Point(25, 20);
            this.rbRangeAll.Margin = new System.Windows.Forms.Padding(2);
            this.rbRangeAll.Name = "rbRangeAll";
            this.rbRangeAll.Size = new System.Drawing.Size(65, 16);
            this.rbRangeAll.TabIndex = 0;
            this.rbRangeAll.TabStop = true;
            this.rbRangeAll.Text = "全部(&A)";
            this.rbRangeAll.UseVisualStyleBackColor = true;
            // 
            // btnStepPre
            // 
            this.btnStepPre.AccessibleName = "上一步(&P)";
            this.btnStepPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepPre.Location = new System.Drawing.Point(235, 406);
            this.btnStepPre.Margin = new System.Windows.Forms.Padding(2);
            this.btnStepPre.Name = "btnStepPre";
            this.btnStepPre.Size = new System.Drawing.Size(68, 24);
            this.btnStepPre.TabIndex = 6;
            this.btnStepPre.Text = "上一步(&P)";
            this.btnStepPre.UseVisualStyleBackColor = true;
            this.btnStepPre.Click += new System.EventHandler(this.btnStepPre_Click);
            // 
            // btnStepNext
            // 
            this.btnStepNext.AccessibleName = "下一步(&N)";
            this.btnStepNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepNext.Location = new System.Drawing.Point(316, 406);
            this.btnStepNext.Margin = new System.Windows.Forms.Padding(2);
            this.btnStepNext.Name = "btnStepNext";
            this.btnStepNext.Size = new System.Drawing.Size(68, 24);
            this.btnStepNext.TabIndex = 7;
            this.btnStepNext.Text = "下一步(&N)";
            this.btnStepNext.UseVisualStyleBackColor = true;
            this.btnStepNext.Click += new System.EventHandler(this.btnStepNext_Click);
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
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AutoUpgradeEnabled = false;
            this.openFileDialog1.Filter = "常用文件|*.et;*.csv;*.xls;*.xlsx;*.xlsm|Excel 97-2003文件|*.xls|Excel 文件|*.xlsx;" +
    "*.xlsm|WPS表格文件|*.et|所有文件|*.*";
            // 
            // lvSheetData
            // 
            this.lvSheetData.FullRowSelect = true;
            this.lvSheetData.GridLines = true;
            this.lvSheetData.HideSelection = false;
            this.lvSheetData.Location = new System.Drawing.Point(28, 353);
            this.lvSheetData.Margin = new System.Windows.Forms.Padding(2);
            this.lvSheetData.Name = "lvSheetData";
            this.lvSheetData.Size = new System.Drawing.Size(140, 78);
            this.lvSheetData.TabIndex = 9;
            this.lvSheetData.UseCompatibleStateImageBehavior = false;
            this.lvSheetData.View = System.Windows.Forms.View.Details;
            this.lvSheetData.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleName = "取消";
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(494, 406);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 24);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ImportDataForm
            // 
            this.AcceptButton = this.btnOK;
            this.AccessibleName = "导入";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(575, 435);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvSheetData);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnStepNext);
            this.Controls.Add(this.btnStepPre);
            this.Controls.Add(this.btnSelectFile);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelStep2);
            this.Controls.Add(this.panelStep1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ImportDataForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDataForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportDataForm_FormClosed);
            this.Load += new System.EventHandler(this.ImportDataForm_Load);
            this.tabControlSheets.ResumeLayout(false);
            this.panelStep1.ResumeLayout(false);
            this.panelStep1.PerformLayout();
            this.panelStep2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbFileName;
		private System.Windows.Forms.Button btnSelectFile;
		private System.Windows.Forms.TabControl tabControlSheets;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Panel panelStep1;
		private System.Windows.Forms.Panel panelStep2;
		private System.Windows.Forms.Button btnStepPre;
		private System.Windows.Forms.Button btnStepNext;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbRangeCustom;
		private System.Windows.Forms.RadioButton rbRangeCustom;
		private System.Windows.Forms.RadioButton rbRangeAll;
		private System.Windows.Forms.GroupBox groupBox2;
		private Vellevia.Forms.ButtonEx btnLeft;
		private System.Windows.Forms.Label label3;
		private Vellevia.Forms.ButtonEx btnRight;
		private Vellevia.Forms.ButtonEx btnCenter;
		private Vellevia.Forms.ButtonEx btnBottom;
		private Vellevia.Forms.ButtonEx btnMiddle;
		private Vellevia.Forms.ButtonEx btnTop;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cbInsertTable;
		private System.Windows.Forms.CheckBox cbVercitalText;
		private System.Windows.Forms.CheckBox cbAutoWrap;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox cbFirstRowAsTitle;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ListView lvSheetData;
		private System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.ListView lvHeaders;
	}
}
