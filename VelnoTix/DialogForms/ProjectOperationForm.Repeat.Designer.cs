namespace VelnoTix.DialogForms
{
    partial class ProjectOperationForm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("最近使用的文件", "_32x32_最近的布局(1).png");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("我的电脑", "_32x32_计算机.png");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectOperationForm));
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("6mm", "普通标签.png");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("12mm", "缠绕覆膜1.png");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("", "缠绕覆膜2.png");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("", "旗形标签.png");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("", "套管.png");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("", "标牌1.png");
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("", "标牌2.png");
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("", "标记卡.png");
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("", "标记条.png");
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("普通标签", "普通标签.png");
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("缠绕覆膜", "缠绕覆膜.png");
            System.Windows.Forms.ListViewItem listViewItem14 = new System.Windows.Forms.ListViewItem("旗形标签", "旗形标签.png");
            System.Windows.Forms.ListViewItem listViewItem15 = new System.Windows.Forms.ListViewItem("热缩管", "套管.png");
            System.Windows.Forms.ListViewItem listViewItem16 = new System.Windows.Forms.ListViewItem("套管", "套管.png");
            System.Windows.Forms.ListViewItem listViewItem17 = new System.Windows.Forms.ListViewItem("标记卡", "标记卡.png");
            System.Windows.Forms.ListViewItem listViewItem18 = new System.Windows.Forms.ListViewItem("标牌", "标牌.png");
            System.Windows.Forms.ListViewItem listViewItem19 = new System.Windows.Forms.ListViewItem("模板", "DIY.png");
            Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape generalShape1 = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape();
            Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel generalModel1 = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel();
            Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperPadding paperPadding1 = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperPadding();
            Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperPadding paperPadding2 = new Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperPadding();
            this.lvFolders = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnOk_open = new System.Windows.Forms.Button();
            this.panelOpen = new System.Windows.Forms.Panel();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.cbbFileFilter = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.listViewOpenFrom = new Vellevia.Forms.MyListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxFolder = new Vellevia.Forms.ComboBoxEx();
            this.toolStripFolder = new System.Windows.Forms.ToolStrip();
            this.tsbBack = new System.Windows.Forms.ToolStripButton();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.panelVerticalLine = new System.Windows.Forms.Panel();
            this.lvHistory = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imageListLabelModels = new System.Windows.Forms.ImageList(this.components);
            this.imageListLabelKinds = new System.Windows.Forms.ImageList(this.components);
            this.panelLeftButtonsContainer = new System.Windows.Forms.Panel();
            this.btnClose = new Vellevia.Forms.ButtonEx();
            this.btnCloud = new Vellevia.Forms.ButtonEx();
            this.btnNew = new Vellevia.Forms.ButtonEx();
            this.btnOpen = new Vellevia.Forms.ButtonEx();
            this.panelPage = new System.Windows.Forms.Panel();
            this.panelCloud = new System.Windows.Forms.Panel();
            this.cbConnectDatabase = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelVerticalLine2 = new System.Windows.Forms.Panel();
            this.btnOK_new = new System.Windows.Forms.Button();
            this.lvLabelModels = new System.Windows.Forms.ListView();
            this.contextSystemMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.generationShortcutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbPrinters = new System.Windows.Forms.ComboBox();
            this.panelNew = new System.Windows.Forms.Panel();
            this.customCodeSearch = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.lblKindTip = new System.Windows.Forms.Label();
            this.lbltip2 = new System.Windows.Forms.Label();
            this.lbltip = new System.Windows.Forms.Label();
            this.ptbDelDIY = new System.Windows.Forms.PictureBox();
            this.ptbNew = new System.Windows.Forms.PictureBox();
            this.lvLabelKinds = new Vellevia.Forms.MyListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextDivMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RenameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MoveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveCloudMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ShortCutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerSaveCloud = new System.ComponentModel.BackgroundWorker();
            this.ptbLoging = new System.Windows.Forms.PictureBox();
            this.drawArea1 = new Vellevia.LibCore.DrawArea();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelOpen.SuspendLayout();
            this.toolStripFolder.SuspendLayout();
            this.panelLeftButtonsContainer.SuspendLayout();
            this.contextSystemMenu.SuspendLayout();
            this.panelNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDelDIY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbNew)).BeginInit();
            this.contextDivMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLoging)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lvFolders
            // 
            this.lvFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFolders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            this.lvFolders.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvFolders.FullRowSelect = true;
            this.lvFolders.HideSelection = false;
            this.lvFolders.Location = new System.Drawing.Point(189, 43);
            this.lvFolders.Name = "lvFolders";
            this.lvFolders.Size = new System.Drawing.Size(801, 304);
            this.lvFolders.SmallImageList = this.imageList1;
            this.lvFolders.TabIndex = 4;
            this.lvFolders.UseCompatibleStateImageBehavior = false;
            this.lvFolders.View = System.Windows.Forms.View.Details;
            this.lvFolders.SelectedIndexChanged += new System.EventHandler(this.listViewFolders_SelectedIndexChanged);
            this.lvFolders.DoubleClick += new System.EventHandler(this.listViewFolders_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 360;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "修改日期";
            this.columnHeader2.Width = 217;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "大小";
            this.columnHeader4.Width = 154;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnOk_open
            // 
            this.btnOk_open.AccessibleName = "确定";
            this.btnOk_open.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk_open.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk_open.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk_open.Location = new System.Drawing.Point(893, 475);
            this.btnOk_open.Name = "btnOk_open";
            this.btnOk_open.Size = new System.Drawing.Size(90, 65);
            this.btnOk_open.TabIndex = 5;
            this.btnOk_open.Text = "确定";
            this.btnOk_open.UseVisualStyleBackColor = true;
            // 
            // panelOpen
            // 
            this.panelOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOpen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelOpen.Controls.Add(this.panelPreview);
            this.panelOpen.Controls.Add(this.cbbFileFilter);
            this.panelOpen.Controls.Add(this.label4);
            this.panelOpen.Controls.Add(this.tbFileName);
            this.panelOpen.Controls.Add(this.label3);
            this.panelOpen.Controls.Add(this.listViewOpenFrom);
            this.panelOpen.Controls.Add(this.label1);
            this.panelOpen.Controls.Add(this.comboBoxFolder);
            this.panelOpen.Controls.Add(this.toolStripFolder);
            this.panelOpen.Controls.Add(this.panelVerticalLine);
            this.panelOpen.Controls.Add(this.btnOk_open);
            this.panelOpen.Controls.Add(this.lvFolders);
            this.panelOpen.Controls.Add(this.lvHistory);
            this.panelOpen.Location = new System.Drawing.Point(100, 96);
            this.panelOpen.Name = "panelOpen";
            this.panelOpen.Size = new System.Drawing.Size(993, 550);
            this.panelOpen.TabIndex = 6;
            // 
            // panelPreview
            // 
            this.panelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.panelPreview.Location = new System.Drawing.Point(189, 353);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(801, 113);
            this.panelPreview.TabIndex = 13;
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
            // 
            // cbbFileFilter
            // 
            this.cbbFileFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbFileFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFileFilter.FormattingEnabled = true;
            this.cbbFileFilter.Location = new System.Drawing.Point(310, 514);
            this.cbbFileFilter.Name = "cbbFileFilter";
            this.cbbFileFilter.Size = new System.Drawing.Size(573, 20);
            this.cbbFileFilter.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AccessibleName = "文件类型(&T):";
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(188, 518);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "文件类型(&T):";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.Location = new System.Drawing.Point(310, 475);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(573, 21);
            this.tbFileName.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AccessibleName = "文件名(&N):";
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(188, 478);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "文件名(&N):";
            // 
            // listViewOpenFrom
            // 
            this.listViewOpenFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewOpenFrom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewOpenFrom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listViewOpenFrom.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewOpenFrom.FullRowSelect = true;
            this.listViewOpenFrom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewOpenFrom.HideSelection = false;
            this.listViewOpenFrom.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listViewOpenFrom.Location = new System.Drawing.Point(7, 8);
            this.listViewOpenFrom.MultiSelect = false;
            this.listViewOpenFrom.Name = "listViewOpenFrom";
            this.listViewOpenFrom.OwnerDraw = true;
            this.listViewOpenFrom.Size = new System.Drawing.Size(172, 492);
            this.listViewOpenFrom.SmallImageList = this.imageList2;
            this.listViewOpenFrom.TabIndex = 8;
            this.listViewOpenFrom.UseCompatibleStateImageBehavior = false;
            this.listViewOpenFrom.View = System.Windows.Forms.View.Details;
            this.listViewOpenFrom.SelectedIndexChanged += new System.EventHandler(this.listViewOpenFrom_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 170;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "_32x32_最近的布局(1).png");
            this.imageList2.Images.SetKeyName(1, "_32x32_计算机.png");
            this.imageList2.Images.SetKeyName(2, "_32x32_属性.png");
            // 
            // label1
            // 
            this.label1.AccessibleName = "查找范围(&I):";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(188, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "查找范围(&I):";
            // 
            // comboBoxFolder
            // 
            this.comboBoxFolder.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFolder.FormattingEnabled = true;
            this.comboBoxFolder.ImageList = this.imageList1;
            this.comboBoxFolder.Location = new System.Drawing.Point(310, 10);
            this.comboBoxFolder.Name = "comboBoxFolder";
            this.comboBoxFolder.Size = new System.Drawing.Size(438, 22);
            this.comboBoxFolder.TabIndex = 1;
            this.comboBoxFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxFolder_SelectedIndexChanged);
            // 
            // toolStripFolder
            // 
            this.toolStripFolder.AccessibleName = "toolStrip1";
            this.toolStripFolder.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripFolder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFolder.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStripFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBack,
            this.tsbUp});
            this.toolStripFolder.Location = new System.Drawing.Point(752, 8);
            this.toolStripFolder.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.toolStripFolder.Name = "toolStripFolder";
            this.toolStripFolder.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStripFolder.Size = new System.Drawing.Size(59, 31);
            this.toolStripFolder.TabIndex = 2;
            this.toolStripFolder.Text = "toolStrip1";
            // 
            // tsbBack
            // 
            this.tsbBack.AccessibleName = "返回";
            this.tsbBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBack.Image = global::VelnoTix.Properties.Resources.arrow_back;
            this.tsbBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBack.Name = "tsbBack";
            this.tsbBack.Size = new System.Drawing.Size(28, 28);
            this.tsbBack.Text = "返回";
            // 
            // tsbUp
            // 
            this.tsbUp.AccessibleName = "上层目录";
            this.tsbUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUp.Image = global::VelnoTix.Properties.Resources.arrow_up;
            this.tsbUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Size = new System.Drawing.Size(28, 28);
            this.tsbUp.Text = "上层目录";
            this.tsbUp.Click += new System.EventHandler(this.tsbUp_Click);
            // 
            // panelVerticalLine
            // 
            this.panelVerticalLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelVerticalLine.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelVerticalLine.Location = new System.Drawing.Point(181, 0);
            this.panelVerticalLine.Name = "panelVerticalLine";
            this.panelVerticalLine.Size = new System.Drawing.Size(1, 549);
            this.panelVerticalLine.TabIndex = 7;
            // 
            // lvHistory
            // 
            this.lvHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvHistory.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.HideSelection = false;
            this.lvHistory.Location = new System.Drawing.Point(189, 7);
            this.lvHistory.MultiSelect = false;
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(815, 340);
            this.lvHistory.SmallImageList = this.imageList1;
            this.lvHistory.TabIndex = 14;
            this.lvHistory.UseCompatibleStateImageBehavior = false;
            this.lvHistory.View = System.Windows.Forms.View.Details;
            this.lvHistory.SelectedIndexChanged += new System.EventHandler(this.lvHistory_SelectedIndexChanged);
            this.lvHistory.DoubleClick += new System.EventHandler(this.lvHistory_DoubleClick);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "名称";
            this.columnHeader6.Width = 360;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "修改日期";
            this.columnHeader7.Width = 217;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "大小";
            this.columnHeader8.Width = 154;
            // 
            // imageListLabelModels
            // 
            this.imageListLabelModels.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListLabelModels.ImageSize = new System.Drawing.Size(200, 100);
            this.imageListLabelModels.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListLabelKinds
            // 
            this.imageListLabelKinds.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLabelKinds.ImageStream")));
            this.imageListLabelKinds.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLabelKinds.Images.SetKeyName(0, "普通标签.png");
            this.imageListLabelKinds.Images.SetKeyName(1, "缠绕覆膜.png");
            this.imageListLabelKinds.Images.SetKeyName(2, "旗形标签.png");
            this.imageListLabelKinds.Images.SetKeyName(3, "套管.png");
            this.imageListLabelKinds.Images.SetKeyName(4, "标记卡.png");
            this.imageListLabelKinds.Images.SetKeyName(5, "标牌.png");
            this.imageListLabelKinds.Images.SetKeyName(6, "模板");
            this.imageListLabelKinds.Images.SetKeyName(7, "DIY.png");
            this.imageListLabelKinds.Images.SetKeyName(8, "_32x32_删除.png");
            this.imageListLabelKinds.Images.SetKeyName(9, "标记条.png");
            this.imageListLabelKinds.Images.SetKeyName(10, "单行端子排.png");
            this.imageListLabelKinds.Images.SetKeyName(11, "双行端子排.png");
            this.imageListLabelKinds.Images.SetKeyName(12, "最近文件.png");
            // 
            // panelLeftButtonsContainer
            // 
            this.panelLeftButtonsContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLeftButtonsContainer.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelLeftButtonsContainer.Controls.Add(this.btnClose);
            this.panelLeftButtonsContainer.Controls.Add(this.btnCloud);
            this.panelLeftButtonsContainer.Controls.Add(this.btnNew);
            this.panelLeftButtonsContainer.Controls.Add(this.btnOpen);
            this.panelLeftButtonsContainer.Controls.Add(this.panelPage);
            this.panelLeftButtonsContainer.Location = new System.Drawing.Point(0, 96);
            this.panelLeftButtonsContainer.Name = "panelLeftButtonsContainer";
            this.panelLeftButtonsContainer.Size = new System.Drawing.Size(100, 550);
            this.panelLeftButtonsContainer.TabIndex = 15;
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "关闭";
            this.btnClose.Checkable = true;
            this.btnClose.Checked = false;
            this.btnClose.CheckedColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.DrawBorderOnChecked = false;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.GroupId = 0;
            this.btnClose.Image = global::VelnoTix.Properties.Resources._40x40_删除;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(0, 240);
            this.btnClose.Name = "btnClose";
            this.btnClose.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnClose.Size = new System.Drawing.Size(100, 80);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // btnCloud
            // 
            this.btnCloud.AccessibleName = "云端";
            this.btnCloud.Checkable = true;
            this.btnCloud.Checked = false;
            this.btnCloud.CheckedColor = System.Drawing.Color.White;
            this.btnCloud.DrawBorderOnChecked = false;
            this.btnCloud.FlatAppearance.BorderSize = 0;
            this.btnCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloud.GroupId = 0;
            this.btnCloud.Image = global::VelnoTix.Properties.Resources._40x40_云端;
            this.btnCloud.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCloud.Location = new System.Drawing.Point(0, 160);
            this.btnCloud.Name = "btnCloud";
            this.btnCloud.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnCloud.Size = new System.Drawing.Size(100, 80);
            this.btnCloud.TabIndex = 14;
            this.btnCloud.Text = "云端";
            this.btnCloud.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnCloud.UseVisualStyleBackColor = false;
            // 
            // btnNew
            // 
            this.btnNew.AccessibleName = "新建";
            this.btnNew.Checkable = true;
            this.btnNew.Checked = false;
            this.btnNew.CheckedColor = System.Drawing.Color.White;
            this.btnNew.DrawBorderOnChecked = false;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.GroupId = 0;
            this.btnNew.Image = global::VelnoTix.Properties.Resources._40x40_新建;
            this.btnNew.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNew.Location = new System.Drawing.Point(0, 0);
            this.btnNew.Name = "btnNew";
            this.btnNew.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnNew.Size = new System.Drawing.Size(100, 80);
            this.btnNew.TabIndex = 12;
            this.btnNew.Text = "新建";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnNew.UseVisualStyleBackColor = false;
            // 
            // btnOpen
            // 
            this.btnOpen.AccessibleName = "打开";
            this.btnOpen.Checkable = true;
            this.btnOpen.Checked = false;
            this.btnOpen.CheckedColor = System.Drawing.Color.White;
            this.btnOpen.DrawBorderOnChecked = false;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.GroupId = 0;
            this.btnOpen.Image = global::VelnoTix.Properties.Resources._40x40_打开文件;
            this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOpen.Location = new System.Drawing.Point(0, 80);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.btnOpen.Size = new System.Drawing.Size(100, 80);
            this.btnOpen.TabIndex = 13;
            this.btnOpen.Text = "打开";
            this.btnOpen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOpen.UseVisualStyleBackColor = false;
            // 
            // panelPage
            // 
            this.panelPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPage.Location = new System.Drawing.Point(100, 0);
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(993, 548);
            this.panelPage.TabIndex = 8;
            // 
            // panelCloud
            // 
            this.panelCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCloud.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelCloud.Location = new System.Drawing.Point(100, 100);
            this.panelCloud.Name = "panelCloud";
            this.panelCloud.Size = new System.Drawing.Size(993, 544);
            this.panelCloud.TabIndex = 8;
            // 
            // cbConnectDatabase
            // 
            this.cbConnectDatabase.AccessibleName = "连接数据库(&C)";
            this.cbConnectDatabase.AutoSize = true;
            this.cbConnectDatabase.Location = new System.Drawing.Point(191, 12);
            this.cbConnectDatabase.Name = "cbConnectDatabase";
            this.cbConnectDatabase.Size = new System.Drawing.Size(102, 16);
            this.cbConnectDatabase.TabIndex = 0;
            this.cbConnectDatabase.Text = "连接数据库(&C)";
            this.cbConnectDatabase.UseVisualStyleBackColor = true;
            this.cbConnectDatabase.Visible = false;
            // 
            // label2
            // 
            this.label2.AccessibleName = "打印机(&P):";
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(654, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "打印机(&P):";
            // 
            // panelVerticalLine2
            // 
            this.panelVerticalLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelVerticalLine2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelVerticalLine2.Location = new System.Drawing.Point(181, 0);
            this.panelVerticalLine2.Name = "panelVerticalLine2";
            this.panelVerticalLine2.Size = new System.Drawing.Size(1, 550);
            this.panelVerticalLine2.TabIndex = 15;
            // 
            // btnOK_new
            // 
            this.btnOK_new.AccessibleName = "确定";
            this.btnOK_new.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK_new.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK_new.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK_new.Location = new System.Drawing.Point(896, 476);
            this.btnOK_new.Name = "btnOK_new";
            this.btnOK_new.Size = new System.Drawing.Size(90, 65);
            this.btnOK_new.TabIndex = 16;
            this.btnOK_new.Text = "确定";
            this.btnOK_new.UseVisualStyleBackColor = true;
            // 
            // lvLabelModels
            // 
            this.lvLabelModels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLabelModels.BackColor = System.Drawing.SystemColors.Control;
            this.lvLabelModels.Font = new System.Drawing.Font("宋体", 10F);
            this.lvLabelModels.HideSelection = false;
            this.lvLabelModels.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11});
            this.lvLabelModels.LargeImageList = this.imageListLabelModels;
            this.lvLabelModels.Location = new System.Drawing.Point(191, 45);
            this.lvLabelModels.Name = "lvLabelModels";
            this.lvLabelModels.Size = new System.Drawing.Size(792, 422);
            this.lvLabelModels.TabIndex = 17;
            this.lvLabelModels.UseCompatibleStateImageBehavior = false;
            this.lvLabelModels.DoubleClick += new System.EventHandler(this.listViewLabelList_DoubleClick);
            this.lvLabelModels.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvLabelModels_MouseClick);
            this.lvLabelModels.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvLabelModels_MouseUp);
            // 
            // contextSystemMenu
            // 
            this.contextSystemMenu.Enabled = false;
            this.contextSystemMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveStripMenu,
            this.generationShortcutToolStripMenuItem});
            this.contextSystemMenu.Name = "contextMenuStrip1";
            this.contextSystemMenu.Size = new System.Drawing.Size(188, 48);
            // 
            // moveStripMenu
            // 
            this.moveStripMenu.AccessibleName = "移动到(&M)";
            this.moveStripMenu.Enabled = false;
            this.moveStripMenu.Name = "moveStripMenu";
            this.moveStripMenu.Size = new System.Drawing.Size(187, 22);
            this.moveStripMenu.Text = "移动到(&M)";
            this.moveStripMenu.Click += new System.EventHandler(this.moveStripMenu_Click);
            // 
            // generationShortcutToolStripMenuItem
            // 
            this.generationShortcutToolStripMenuItem.AccessibleName = "生成桌面快捷方式(&S)";
            this.generationShortcutToolStripMenuItem.Enabled = false;
            this.generationShortcutToolStripMenuItem.Name = "generationShortcutToolStripMenuItem";
            this.generationShortcutToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.generationShortcutToolStripMenuItem.Text = "生成桌面快捷方式(&S)";
            this.generationShortcutToolStripMenuItem.Click += new System.EventHandler(this.generationShortcutToolStripMenuItem_Click_1);
            // 
            // cbPrinters
            // 
            this.cbPrinters.BackColor = System.Drawing.SystemColors.Control;
            this.cbPrinters.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinters.Font = new System.Drawing.Font("宋体", 10F);
            this.cbPrinters.FormattingEnabled = true;
            this.cbPrinters.IntegralHeight = false;
            this.cbPrinters.ItemHeight = 24;
            this.cbPrinters.Location = new System.Drawing.Point(750, 8);
            this.cbPrinters.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.cbPrinters.Name = "cbPrinters";
            this.cbPrinters.Size = new System.Drawing.Size(230, 30);
            this.cbPrinters.TabIndex = 18;
            this.cbPrinters.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbPrinters_DrawItem);
            this.cbPrinters.SelectedIndexChanged += new System.EventHandler(this.cbPrinters_SelectedIndexChanged);
            // 
            // panelNew
            // 
            this.panelNew.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelNew.Controls.Add(this.customCodeSearch);
            this.panelNew.Controls.Add(this.lblKindTip);
            this.panelNew.Controls.Add(this.lbltip2);
            this.panelNew.Controls.Add(this.lbltip);
            this.panelNew.Controls.Add(this.ptbDelDIY);
            this.panelNew.Controls.Add(this.lvLabelModels);
            this.panelNew.Controls.Add(this.ptbNew);
            this.panelNew.Controls.Add(this.cbPrinters);
            this.panelNew.Controls.Add(this.btnOK_new);
            this.panelNew.Controls.Add(this.panelVerticalLine2);
            this.panelNew.Controls.Add(this.label2);
            this.panelNew.Controls.Add(this.cbConnectDatabase);
            this.panelNew.Controls.Add(this.lvLabelKinds);
            this.panelNew.Location = new System.Drawing.Point(100, 96);
            this.panelNew.Name = "panelNew";
            this.panelNew.Size = new System.Drawing.Size(993, 548);
            this.panelNew.TabIndex = 7;
            // 
            // customCodeSearch
            // 
            this.customCodeSearch.BackColor = System.Drawing.Color.Transparent;
            this.customCodeSearch.ConerRadius = 5;
            this.customCodeSearch.DecLength = 2;
            this.customCodeSearch.FillColor = System.Drawing.Color.Empty;
            this.customCodeSearch.FocusBorderColor = System.Drawing.Color.DodgerBlue;
            this.customCodeSearch.Font1 = new System.Drawing.Font("宋体", 10F);
            this.customCodeSearch.InputText = "";
            this.customCodeSearch.InputType = Vellevia.Forms.LansaVioUI.TextInputType.UnsignNumber;
            this.customCodeSearch.IsFocusColor = true;
            this.customCodeSearch.IsRadius = true;
            this.customCodeSearch.IsShowRect = true;
            this.customCodeSearch.IsShowSearchBtn = true;
            this.customCodeSearch.Location = new System.Drawing.Point(457, 7);
            this.customCodeSearch.MaxValue = new decimal(new int[] {
            40000,
            0,
            0,
            0});
            this.customCodeSearch.MinValue = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.customCodeSearch.Name = "customCodeSearch";
            this.customCodeSearch.PasswordChar = '\0';
            this.customCodeSearch.PromptColor = System.Drawing.Color.Gray;
            this.customCodeSearch.PromptFont = new System.Drawing.Font("宋体", 7F);
            this.customCodeSearch.PromptText = "输入定制模版号";
            this.customCodeSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.customCodeSearch.RectWidth = 1;
            this.customCodeSearch.RegexPattern = "";
            this.customCodeSearch.Size = new System.Drawing.Size(191, 30);
            this.customCodeSearch.TabIndex = 24;
            this.customCodeSearch.Visible = false;
            this.customCodeSearch.SearchClick += new System.EventHandler(this.customCodeSearch_SearchClick);
            // 
            // lblKindTip
            // 
            this.lblKindTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblKindTip.ForeColor = System.Drawing.Color.Red;
            this.lblKindTip.Location = new System.Drawing.Point(185, 13);
            this.lblKindTip.Name = "lblKindTip";
            this.lblKindTip.Size = new System.Drawing.Size(472, 25);
            this.lblKindTip.TabIndex = 23;
            this.lblKindTip.Text = "注：特价标签含随机赠送耗材请在此页面手动选择模板";
            this.lblKindTip.Visible = false;
            // 
            // lbltip2
            // 
            this.lbltip2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltip2.ForeColor = System.Drawing.Color.Red;
            this.lbltip2.Location = new System.Drawing.Point(241, 482);
            this.lbltip2.Name = "lbltip2";
            this.lbltip2.Size = new System.Drawing.Size(630, 48);
            this.lbltip2.TabIndex = 22;
            this.lbltip2.Text = "请保证当前所选耗材规格与当前机器安装规格一致，否则打印效果会出现偏差！";
            // 
            // lbltip
            // 
            this.lbltip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbltip.ForeColor = System.Drawing.Color.Red;
            this.lbltip.Location = new System.Drawing.Point(188, 482);
            this.lbltip.Name = "lbltip";
            this.lbltip.Size = new System.Drawing.Size(65, 48);
            this.lbltip.TabIndex = 21;
            this.lbltip.Text = "注意：";
            // 
            // ptbDelDIY
            // 
            this.ptbDelDIY.Image = global::VelnoTix.Properties.Resources._32x32_删除;
            this.ptbDelDIY.Location = new System.Drawing.Point(114, 523);
            this.ptbDelDIY.Name = "ptbDelDIY";
            this.ptbDelDIY.Size = new System.Drawing.Size(21, 22);
            this.ptbDelDIY.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbDelDIY.TabIndex = 20;
            this.ptbDelDIY.TabStop = false;
            this.ptbDelDIY.Click += new System.EventHandler(this.ptbDelDIY_Click);
            this.ptbDelDIY.MouseEnter += new System.EventHandler(this.ptbNew_MouseEnter);
            this.ptbDelDIY.MouseLeave += new System.EventHandler(this.ptbNew_MouseLeave);
            // 
            // ptbNew
            // 
            this.ptbNew.Image = global::VelnoTix.Properties.Resources._20x20_新建;
            this.ptbNew.Location = new System.Drawing.Point(46, 523);
            this.ptbNew.Name = "ptbNew";
            this.ptbNew.Size = new System.Drawing.Size(21, 22);
            this.ptbNew.TabIndex = 19;
            this.ptbNew.TabStop = false;
            this.ptbNew.Click += new System.EventHandler(this.ptbNew_Click);
            this.ptbNew.MouseEnter += new System.EventHandler(this.ptbNew_MouseEnter);
            this.ptbNew.MouseLeave += new System.EventHandler(this.ptbNew_MouseLeave);
            // 
            // lvLabelKinds
            // 
            this.lvLabelKinds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvLabelKinds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.lvLabelKinds.FullRowSelect = true;
            this.lvLabelKinds.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvLabelKinds.HideSelection = false;
            this.lvLabelKinds.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem12,
            listViewItem13,
            listViewItem14,
            listViewItem15,
            listViewItem16,
            listViewItem17,
            listViewItem18,
            listViewItem19});
            this.lvLabelKinds.Location = new System.Drawing.Point(7, 8);
            this.lvLabelKinds.MultiSelect = false;
            this.lvLabelKinds.Name = "lvLabelKinds";
            this.lvLabelKinds.OwnerDraw = true;
            this.lvLabelKinds.Size = new System.Drawing.Size(172, 537);
            this.lvLabelKinds.SmallImageList = this.imageListLabelKinds;
            this.lvLabelKinds.TabIndex = 15;
            this.lvLabelKinds.UseCompatibleStateImageBehavior = false;
            this.lvLabelKinds.View = System.Windows.Forms.View.Details;
            this.lvLabelKinds.SelectedIndexChanged += new System.EventHandler(this.lvLabelKinds_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 170;
            // 
            // contextDivMenu
            // 
            this.contextDivMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RenameMenuItem,
            this.DeleteMenuItem,
            this.MoveMenuItem,
            this.SaveCloudMenuItem,
            this.ShortCutMenuItem,
            this.UpdateMenuItem});
            this.contextDivMenu.Name = "contextDivMenu";
            this.contextDivMenu.Size = new System.Drawing.Size(188, 136);
            // 
            // RenameMenuItem
            // 
            this.RenameMenuItem.AccessibleName = "重命名(&N)";
            this.RenameMenuItem.Name = "RenameMenuItem";
            this.RenameMenuItem.Size = new System.Drawing.Size(187, 22);
            this.RenameMenuItem.Text = "重命名(&N)";
            this.RenameMenuItem.Click += new System.EventHandler(this.RenameMenuItem_Click);
            // 
            // DeleteMenuItem
            // 
            this.DeleteMenuItem.AccessibleName = "删除(&D)";
            this.DeleteMenuItem.Name = "DeleteMenuItem";
            this.DeleteMenuItem.Size = new System.Drawing.Size(187, 22);
            this.DeleteMenuItem.Text = "删除(&D)";
            this.DeleteMenuItem.Click += new System.EventHandler(this.DeleteMenuItem_Click);
            // 
            // MoveMenuItem
            // 
            this.MoveMenuItem.AccessibleName = "移动到(&M)";
            this.MoveMenuItem.Name = "MoveMenuItem";
            this.MoveMenuItem.Size = new System.Drawing.Size(187, 22);
            this.MoveMenuItem.Text = "移动到(&M)";
            this.MoveMenuItem.Visible = false;
            // 
            // SaveCloudMenuItem
            // 
            this.SaveCloudMenuItem.AccessibleName = "保存到云端";
            this.SaveCloudMenuItem.Name = "SaveCloudMenuItem";
            this.SaveCloudMenuItem.Size = new System.Drawing.Size(187, 22);
            this.SaveCloudMenuItem.Text = "保存到云端";
            this.SaveCloudMenuItem.Visible = false;
            this.SaveCloudMenuItem.Click += new System.EventHandler(this.SaveCloudMenuItem_Click);
            // 
            // ShortCutMenuItem
            // 
            this.ShortCutMenuItem.AccessibleName = "生成桌面快捷方式(&S)";
            this.ShortCutMenuItem.Name = "ShortCutMenuItem";
            this.ShortCutMenuItem.Size = new System.Drawing.Size(187, 22);
            this.ShortCutMenuItem.Text = "生成桌面快捷方式(&S)";
            this.ShortCutMenuItem.Visible = false;
            this.ShortCutMenuItem.Click += new System.EventHandler(this.ShortCutMenuItem_Click);
            // 
            // UpdateMenuItem
            // 
            this.UpdateMenuItem.AccessibleName = "修改";
            this.UpdateMenuItem.Name = "UpdateMenuItem";
            this.UpdateMenuItem.Size = new System.Drawing.Size(187, 22);
            this.UpdateMenuItem.Text = "修改";
            this.UpdateMenuItem.Click += new System.EventHandler(this.UpdateMenuItem_Click);
            // 
            // backgroundWorkerSaveCloud
            // 
            this.backgroundWorkerSaveCloud.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSaveCloud_DoWork);
            this.backgroundWorkerSaveCloud.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSaveCloud_RunWorkerCompleted);
            // 
            // ptbLoging
            // 
            this.ptbLoging.Image = global::VelnoTix.Properties.Resources.硕方云_loging;
            this.ptbLoging.Location = new System.Drawing.Point(509, 293);
            this.ptbLoging.Name = "ptbLoging";
            this.ptbLoging.Size = new System.Drawing.Size(75, 61);
            this.ptbLoging.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ptbLoging.TabIndex = 62;
            this.ptbLoging.TabStop = false;
            this.ptbLoging.Visible = false;
            // 
            // drawArea1
            // 
            this.drawArea1.AdjustDistance = 5;
            this.drawArea1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.drawArea1.BaseHeight = 200;
            this.drawArea1.BaseWidth = 500;
            this.drawArea1.CurrentPen = null;
            this.drawArea1.DefaultColorFormat = null;
            this.drawArea1.DefaultFillFormat = null;
            this.drawArea1.DefaultFontFormat = null;
            this.drawArea1.DPI = 8F;
            this.drawArea1.DrawFilled = true;
            this.drawArea1.DrawNetRectangle = false;
            this.drawArea1.FillColor = System.Drawing.Color.Black;
            this.drawArea1.Font = new System.Drawing.Font("宋体", 9F);
            this.drawArea1.GridLinesWidth = 60;
            this.drawArea1.Initing = false;
            this.drawArea1.IsPrintPreview = false;
            this.drawArea1.LabelKind = null;
            this.drawArea1.Line690 = false;
            this.drawArea1.LineColor = System.Drawing.Color.Black;
            this.drawArea1.LineWidth = 1;
            this.drawArea1.Location = new System.Drawing.Point(0, 0);
            this.drawArea1.Margin = new System.Windows.Forms.Padding(0);
            this.drawArea1.MinimumSize = new System.Drawing.Size(500, 200);
            this.drawArea1.Name = "drawArea1";
            this.drawArea1.NetRectangle = ((System.Drawing.RectangleF)(resources.GetObject("drawArea1.NetRectangle")));
            this.drawArea1.PageAutoSize = false;
            generalShape1.BackgroundColor = 0;
            generalShape1.Direction = 0;
            generalShape1.DPI = 12F;
            generalShape1.HitText = "双击输入";
            generalShape1.HitTextFontSize = 44;
            generalShape1.MatColor = System.Drawing.Color.White;
            generalModel1.BackgroundImg = null;
            generalModel1.BackgroundImgBase64 = null;
            generalModel1.BasePaperMargin = 2F;
            generalModel1.BlackMarkHigh = 3;
            generalModel1.BlackMarkLength = 0;
            generalModel1.ColumnCount = 0F;
            generalModel1.ColumnGap = 0F;
            generalModel1.DieCutGap = 8;
            generalModel1.HCount = 1;
            generalModel1.HSpace = 0F;
            generalModel1.ID = null;
            generalModel1.IsUserImage = false;
            generalModel1.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
            paperPadding1.Bottom = 2F;
            paperPadding1.Left = 2F;
            paperPadding1.Right = 2F;
            paperPadding1.Top = 2F;
            generalModel1.Padding = paperPadding1;
            generalModel1.PaddingLine = true;
            generalModel1.PaperDirection = 0;
            generalModel1.PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.E_Tube;
            generalModel1.PrintRotate = 0;
            generalModel1.Rotate = 0;
            generalModel1.ShapeType = Vellevia.LibCore.DrawObjects.PageBackgrounds.ShapeType.Rectangle;
            generalModel1.TapeLength = 0F;
            generalModel1.TapeTailLength = 0F;
            generalModel1.TapeWidth = 0F;
            generalModel1.VCount = 1;
            generalModel1.VSpace = 0F;
            generalShape1.Model = generalModel1;
            generalShape1.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
            paperPadding2.Bottom = 2F;
            paperPadding2.Left = 2F;
            paperPadding2.Right = 2F;
            paperPadding2.Top = 2F;
            generalShape1.Padding = paperPadding2;
            generalShape1.PaperHeight = 400;
            generalShape1.PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.E_Tube;
            generalShape1.PaperWidth = 900;
            generalShape1.ShowBorderHole = false;
            generalShape1.ShowGridLine = false;
            generalShape1.ShowHitInput = true;
            generalShape1.X = 0;
            generalShape1.Y = 0;
            this.drawArea1.PageBackground = generalShape1;
            this.drawArea1.PageModel = null;
            this.drawArea1.PrinterSerie = null;
            this.drawArea1.Size = new System.Drawing.Size(500, 200);
            this.drawArea1.TabIndex = 0;
            this.drawArea1.TextEditEnd = false;
            this.drawArea1.TheLayers = ((Vellevia.LibCore.Layers)(resources.GetObject("drawArea1.TheLayers")));
            this.drawArea1.ZoomScale = 1F;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(241)))), ((int)(((byte)(252)))));
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1093, 96);
            this.panel1.TabIndex = 17;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::VelnoTix.Properties.Resources.toolbar_background_left1;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(601, 96);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // ProjectOperationForm
            // 
            this.AcceptButton = this.btnOk_open;
            this.AccessibleName = "新建";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1092, 646);
            this.Controls.Add(this.ptbLoging);
            this.Controls.Add(this.panelLeftButtonsContainer);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelNew);
            this.Controls.Add(this.panelOpen);
            this.Controls.Add(this.panelCloud);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProjectOperationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjectOperationForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProjectOperationForm_FormClosed);
            this.Load += new System.EventHandler(this.ProjectOperationForm_Load);
            this.InputLanguageChanging += new System.Windows.Forms.InputLanguageChangingEventHandler(this.ProjectOperationForm_InputLanguageChanging);
            this.Shown += new System.EventHandler(this.ProjectOperationForm_Shown);
            this.panelOpen.ResumeLayout(false);
            this.panelOpen.PerformLayout();
            this.toolStripFolder.ResumeLayout(false);
            this.toolStripFolder.PerformLayout();
            this.panelLeftButtonsContainer.ResumeLayout(false);
            this.contextSystemMenu.ResumeLayout(false);
            this.panelNew.ResumeLayout(false);
            this.panelNew.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbDelDIY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbNew)).EndInit();
            this.contextDivMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ptbLoging)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvFolders;
        private System.Windows.Forms.Button btnOk_open;
        private System.Windows.Forms.Panel panelOpen;
        private System.Windows.Forms.Panel panelVerticalLine;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStrip toolStripFolder;
        private System.Windows.Forms.ToolStripButton tsbBack;
        private System.Windows.Forms.ToolStripButton tsbUp;
        private Vellevia.Forms.ComboBoxEx comboBoxFolder;
        private System.Windows.Forms.Label label1;
        private Vellevia.Forms.MyListView listViewOpenFrom;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ImageList imageList2;
        public Vellevia.Forms.ButtonEx btnClose;
        private Vellevia.Forms.ButtonEx btnNew;
        private Vellevia.Forms.ButtonEx btnOpen;
        public Vellevia.Forms.ButtonEx btnCloud;
        private System.Windows.Forms.Panel panelLeftButtonsContainer;
        private System.Windows.Forms.ImageList imageListLabelModels;
        private System.Windows.Forms.ComboBox cbbFileFilter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbFileName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.ImageList imageListLabelKinds;
        private System.Windows.Forms.ListView lvHistory;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private Vellevia.LibCore.DrawArea drawArea1;
        private System.Windows.Forms.Panel panelCloud;
        private System.Windows.Forms.Panel panelPage;
        private Vellevia.Forms.MyListView lvLabelKinds;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.CheckBox cbConnectDatabase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelVerticalLine2;
        private System.Windows.Forms.Button btnOK_new;
        private System.Windows.Forms.ListView lvLabelModels;
        private System.Windows.Forms.ComboBox cbPrinters;
        private System.Windows.Forms.Panel panelNew;
        private System.Windows.Forms.PictureBox ptbNew;
        private System.Windows.Forms.ContextMenuStrip contextSystemMenu;
        private System.Windows.Forms.ToolStripMenuItem moveStripMenu;
        private System.Windows.Forms.ToolStripMenuItem generationShortcutToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextDivMenu;
        private System.Windows.Forms.ToolStripMenuItem RenameMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MoveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveCloudMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ShortCutMenuItem;
        private System.Windows.Forms.PictureBox ptbDelDIY;
        private System.ComponentModel.BackgroundWorker backgroundWorkerSaveCloud;
        private System.Windows.Forms.PictureBox ptbLoging;
        private System.Windows.Forms.Label lbltip;
        private System.Windows.Forms.Label lbltip2;
        private System.Windows.Forms.Label lblKindTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem UpdateMenuItem;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch customCodeSearch;
    }
}
