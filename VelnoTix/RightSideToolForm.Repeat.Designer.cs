namespace VelnoTix
{
    partial class RightSideToolForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightSideToolForm));
            this.imageListInsertNew = new System.Windows.Forms.ImageList(this.components);
            this.tabControlExtra = new System.Windows.Forms.TabControlExtra();
            this.tpFavorite = new System.Windows.Forms.TabPage();
            this.listViewFavorites = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList100_60 = new System.Windows.Forms.ImageList(this.components);
            this.btnDeleteFavorite = new System.Windows.Forms.Button();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnAdd2Favorite = new System.Windows.Forms.Button();
            this.tabPageLabelList = new System.Windows.Forms.TabPage();
            this.btnCopyAddPage = new System.Windows.Forms.Button();
            this.btnDelPage = new System.Windows.Forms.Button();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.listViewPagesPreview = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.PreviewPageMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddMutilPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFllowPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbApplyLength = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList100_80 = new System.Windows.Forms.ImageList(this.components);
            this.tabPageManager = new System.Windows.Forms.TabPage();
            this.listViewDrawItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabPageObject = new System.Windows.Forms.TabPage();
            this.btnBottomObject = new System.Windows.Forms.Button();
            this.btnDeleteObject = new System.Windows.Forms.Button();
            this.btnTopObject = new System.Windows.Forms.Button();
            this.listViewObject = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.imageListTabs = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlExtra.SuspendLayout();
            this.tpFavorite.SuspendLayout();
            this.tabPageLabelList.SuspendLayout();
            this.PreviewPageMenu.SuspendLayout();
            this.tabPageManager.SuspendLayout();
            this.tabPageObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListInsertNew
            // 
            this.imageListInsertNew.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListInsertNew.ImageStream")));
            this.imageListInsertNew.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListInsertNew.Images.SetKeyName(0, "_32x32_文本.png");
            this.imageListInsertNew.Images.SetKeyName(1, "_32x32_排列文本.png");
            this.imageListInsertNew.Images.SetKeyName(2, "_32x32_装饰框.png");
            this.imageListInsertNew.Images.SetKeyName(3, "_32x32_条形码.png");
            this.imageListInsertNew.Images.SetKeyName(4, "_32x32_图像.png");
            this.imageListInsertNew.Images.SetKeyName(5, "_32x32_符号.png");
            this.imageListInsertNew.Images.SetKeyName(6, "_32x32_剪切图.png");
            this.imageListInsertNew.Images.SetKeyName(7, "_32x32_标识.png");
            this.imageListInsertNew.Images.SetKeyName(8, "_32x32_序号.png");
            this.imageListInsertNew.Images.SetKeyName(9, "_32x32_日历.png");
            this.imageListInsertNew.Images.SetKeyName(10, "_32x32_日期和时间.png");
            this.imageListInsertNew.Images.SetKeyName(11, "_32x32_合成画面.png");
            this.imageListInsertNew.Images.SetKeyName(12, "_32x32_画面捕捉.png");
            // 
            // tabControlExtra
            // 
            resources.ApplyResources(this.tabControlExtra, "tabControlExtra");
            this.tabControlExtra.Controls.Add(this.tpFavorite);
            this.tabControlExtra.Controls.Add(this.tabPageLabelList);
            this.tabControlExtra.Controls.Add(this.tabPageManager);
            this.tabControlExtra.Controls.Add(this.tabPageObject);
            this.tabControlExtra.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabControlExtra.DisplayStyle = System.Windows.Forms.TabStyle.Dotnet;
            this.tabControlExtra.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Normal;
            this.tabControlExtra.DisplayStyleProvider.BorderColorDisabled = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.tabControlExtra.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.BorderColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.BorderColorUnselected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.CloserColorFocused = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            this.tabControlExtra.DisplayStyleProvider.FocusTrack = false;
            this.tabControlExtra.DisplayStyleProvider.HotTrack = true;
            this.tabControlExtra.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabControlExtra.DisplayStyleProvider.Opacity = 1F;
            this.tabControlExtra.DisplayStyleProvider.Overlap = 7;
            this.tabControlExtra.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(244)))), ((int)(((byte)(252)))));
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.Radius = 10;
            this.tabControlExtra.DisplayStyleProvider.SelectedTabIsLarger = true;
            this.tabControlExtra.DisplayStyleProvider.ShowTabCloser = false;
            this.tabControlExtra.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(244)))), ((int)(((byte)(252)))));
            this.tabControlExtra.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(237)))), ((int)(((byte)(252)))));
            this.tabControlExtra.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabControlExtra.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.SystemColors.Control;
            this.tabControlExtra.DisplayStyleProvider.TabPageMargin = new System.Windows.Forms.Padding(1);
            this.tabControlExtra.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabControlExtra.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.DisplayStyleProvider.TextColorHighlighted = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.DisplayStyleProvider.TextColorUnselected = System.Drawing.SystemColors.ControlText;
            this.tabControlExtra.HotTrack = true;
            this.tabControlExtra.ImageList = this.imageListTabs;
            this.tabControlExtra.Multiline = true;
            this.tabControlExtra.Name = "tabControlExtra";
            this.tabControlExtra.SelectedIndex = 0;
            this.tabControlExtra.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlExtra.SelectedIndexChanged += new System.EventHandler(this.tabControlExtra_SelectedIndexChanged);
            // 
            // tpFavorite
            // 
            resources.ApplyResources(this.tpFavorite, "tpFavorite");
            this.tpFavorite.Controls.Add(this.listViewFavorites);
            this.tpFavorite.Controls.Add(this.btnDeleteFavorite);
            this.tpFavorite.Controls.Add(this.btnRename);
            this.tpFavorite.Controls.Add(this.btnAdd2Favorite);
            this.tpFavorite.Name = "tpFavorite";
            this.tpFavorite.UseVisualStyleBackColor = true;
            // 
            // listViewFavorites
            // 
            this.listViewFavorites.AllowDrop = true;
            resources.ApplyResources(this.listViewFavorites, "listViewFavorites");
            this.listViewFavorites.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewFavorites.FullRowSelect = true;
            this.listViewFavorites.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFavorites.HideSelection = false;
            this.listViewFavorites.Name = "listViewFavorites";
            this.listViewFavorites.OwnerDraw = true;
            this.listViewFavorites.SmallImageList = this.imageList100_60;
            this.listViewFavorites.UseCompatibleStateImageBehavior = false;
            this.listViewFavorites.View = System.Windows.Forms.View.Details;
            this.listViewFavorites.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewFavorite_DrawItem);
            this.listViewFavorites.SelectedIndexChanged += new System.EventHandler(this.listViewFavorites_SelectedIndexChanged);
            this.listViewFavorites.SizeChanged += new System.EventHandler(this.listViewFavorites_SizeChanged);
            this.listViewFavorites.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewFavorite_MouseDoubleClick);
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // imageList100_60
            // 
            this.imageList100_60.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList100_60.ImageStream")));
            this.imageList100_60.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList100_60.Images.SetKeyName(0, "_20x20_收藏.png");
            this.imageList100_60.Images.SetKeyName(1, "_20x20_新建对象.png");
            this.imageList100_60.Images.SetKeyName(2, "_20x20_标签预览.png");
            this.imageList100_60.Images.SetKeyName(3, "_20x20_对象预览.png");
            this.imageList100_60.Images.SetKeyName(4, "_20x20_Excel.png");
            this.imageList100_60.Images.SetKeyName(5, "_20x20_Favorites.png");
            this.imageList100_60.Images.SetKeyName(6, "_20x20_preview.png");
            // 
            // btnDeleteFavorite
            // 
            resources.ApplyResources(this.btnDeleteFavorite, "btnDeleteFavorite");
            this.btnDeleteFavorite.Name = "btnDeleteFavorite";
            this.btnDeleteFavorite.UseVisualStyleBackColor = true;
            this.btnDeleteFavorite.Click += new System.EventHandler(this.btnDeleteFavorite_Click);
            // 
            // btnRename
            // 
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.Name = "btnRename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnAdd2Favorite
            // 
            resources.ApplyResources(this.btnAdd2Favorite, "btnAdd2Favorite");
            this.btnAdd2Favorite.Name = "btnAdd2Favorite";
            this.btnAdd2Favorite.UseVisualStyleBackColor = true;
            this.btnAdd2Favorite.Click += new System.EventHandler(this.btnAdd2Favorite_Click);
            // 
            // tabPageLabelList
            // 
            resources.ApplyResources(this.tabPageLabelList, "tabPageLabelList");
            this.tabPageLabelList.Controls.Add(this.btnCopyAddPage);
            this.tabPageLabelList.Controls.Add(this.btnDelPage);
            this.tabPageLabelList.Controls.Add(this.btnAddPage);
            this.tabPageLabelList.Controls.Add(this.listViewPagesPreview);
            this.tabPageLabelList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabPageLabelList.Name = "tabPageLabelList";
            this.tabPageLabelList.UseVisualStyleBackColor = true;
            // 
            // btnCopyAddPage
            // 
            resources.ApplyResources(this.btnCopyAddPage, "btnCopyAddPage");
            this.btnCopyAddPage.Name = "btnCopyAddPage";
            this.btnCopyAddPage.UseVisualStyleBackColor = true;
            this.btnCopyAddPage.Click += new System.EventHandler(this.btnCopyAddPage_Click);
            // 
            // btnDelPage
            // 
            resources.ApplyResources(this.btnDelPage, "btnDelPage");
            this.btnDelPage.Name = "btnDelPage";
            this.btnDelPage.UseVisualStyleBackColor = true;
            this.btnDelPage.Click += new System.EventHandler(this.btnDelPage_Click);
            // 
            // btnAddPage
            // 
            resources.ApplyResources(this.btnAddPage, "btnAddPage");
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.UseVisualStyleBackColor = true;
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            // 
            // listViewPagesPreview
            // 
            this.listViewPagesPreview.AllowDrop = true;
            resources.ApplyResources(this.listViewPagesPreview, "listViewPagesPreview");
            this.listViewPagesPreview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.listViewPagesPreview.ContextMenuStrip = this.PreviewPageMenu;
            this.listViewPagesPreview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewPagesPreview.HideSelection = false;
            this.listViewPagesPreview.MultiSelect = false;
            this.listViewPagesPreview.Name = "listViewPagesPreview";
            this.listViewPagesPreview.OwnerDraw = true;
            this.listViewPagesPreview.SmallImageList = this.imageList100_80;
            this.listViewPagesPreview.UseCompatibleStateImageBehavior = false;
            this.listViewPagesPreview.View = System.Windows.Forms.View.Details;
            this.listViewPagesPreview.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewPagesPreview_DrawItem);
            this.listViewPagesPreview.SelectedIndexChanged += new System.EventHandler(this.listViewPagesPreview_SelectedIndexChanged);
            this.listViewPagesPreview.SizeChanged += new System.EventHandler(this.SideToolForm_SizeChanged);
            this.listViewPagesPreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewPagesPreview_MouseClick);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // PreviewPageMenu
            // 
            this.PreviewPageMenu.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.PreviewPageMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPageMenuItem,
            this.AddMutilPageMenuItem,
            this.deletePageMenuItem,
            this.deleteFllowPageMenuItem,
            this.printSettingToolStripMenuItem,
            this.tsbApplyLength});
            this.PreviewPageMenu.Name = "contextMenuStrip1";
            this.PreviewPageMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            resources.ApplyResources(this.PreviewPageMenu, "PreviewPageMenu");
            this.PreviewPageMenu.Opening += new System.ComponentModel.CancelEventHandler(this.PreviewPageMenu_Opening);
            // 
            // addPageMenuItem
            // 
            this.addPageMenuItem.Name = "addPageMenuItem";
            resources.ApplyResources(this.addPageMenuItem, "addPageMenuItem");
            this.addPageMenuItem.Click += new System.EventHandler(this.addPageMenuItem_Click);
            // 
            // AddMutilPageMenuItem
            // 
            this.AddMutilPageMenuItem.Name = "AddMutilPageMenuItem";
            resources.ApplyResources(this.AddMutilPageMenuItem, "AddMutilPageMenuItem");
            this.AddMutilPageMenuItem.Click += new System.EventHandler(this.AddMutilPageMenuItem_Click);
            // 
            // deletePageMenuItem
            // 
            this.deletePageMenuItem.Name = "deletePageMenuItem";
            resources.ApplyResources(this.deletePageMenuItem, "deletePageMenuItem");
            this.deletePageMenuItem.Click += new System.EventHandler(this.deletePageMenuItem_Click);
            // 
            // deleteFllowPageMenuItem
            // 
            this.deleteFllowPageMenuItem.Name = "deleteFllowPageMenuItem";
            resources.ApplyResources(this.deleteFllowPageMenuItem, "deleteFllowPageMenuItem");
            this.deleteFllowPageMenuItem.Click += new System.EventHandler(this.deleteFllowPageMenuItem_Click);
            // 
            // printSettingToolStripMenuItem
            // 
            resources.ApplyResources(this.printSettingToolStripMenuItem, "printSettingToolStripMenuItem");
            this.printSettingToolStripMenuItem.Name = "printSettingToolStripMenuItem";
            this.printSettingToolStripMenuItem.Click += new System.EventHandler(this.printSettingToolStripMenuItem_Click);
            // 
            // tsbApplyLength
            // 
            resources.ApplyResources(this.tsbApplyLength, "tsbApplyLength");
            this.tsbApplyLength.Name = "tsbApplyLength";
            this.tsbApplyLength.Click += new System.EventHandler(this.tsbApplyLength_Click);
            // 
            // imageList100_80
            // 
            this.imageList100_80.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList100_80.ImageStream")));
            this.imageList100_80.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList100_80.Images.SetKeyName(0, "_20x20_收藏.png");
            this.imageList100_80.Images.SetKeyName(1, "_20x20_新建对象.png");
            this.imageList100_80.Images.SetKeyName(2, "_20x20_标签预览.png");
            this.imageList100_80.Images.SetKeyName(3, "_20x20_对象预览.png");
            this.imageList100_80.Images.SetKeyName(4, "_20x20_Excel.png");
            this.imageList100_80.Images.SetKeyName(5, "_20x20_Favorites.png");
            this.imageList100_80.Images.SetKeyName(6, "_20x20_preview.png");
            // 
            // tabPageManager
            // 
            resources.ApplyResources(this.tabPageManager, "tabPageManager");
            this.tabPageManager.Controls.Add(this.listViewDrawItems);
            this.tabPageManager.Name = "tabPageManager";
            this.tabPageManager.UseVisualStyleBackColor = true;
            // 
            // listViewDrawItems
            // 
            this.listViewDrawItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDrawItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            resources.ApplyResources(this.listViewDrawItems, "listViewDrawItems");
            this.listViewDrawItems.FullRowSelect = true;
            this.listViewDrawItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDrawItems.HideSelection = false;
            this.listViewDrawItems.MultiSelect = false;
            this.listViewDrawItems.Name = "listViewDrawItems";
            this.listViewDrawItems.OwnerDraw = true;
            this.listViewDrawItems.SmallImageList = this.imageList100_60;
            this.listViewDrawItems.UseCompatibleStateImageBehavior = false;
            this.listViewDrawItems.View = System.Windows.Forms.View.Details;
            this.listViewDrawItems.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewDrawItems_DrawItem);
            this.listViewDrawItems.SelectedIndexChanged += new System.EventHandler(this.listViewDrawItems_SelectedIndexChanged);
            this.listViewDrawItems.SizeChanged += new System.EventHandler(this.listViewDrawItems_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // tabPageObject
            // 
            this.tabPageObject.Controls.Add(this.btnBottomObject);
            this.tabPageObject.Controls.Add(this.btnDeleteObject);
            this.tabPageObject.Controls.Add(this.btnTopObject);
            this.tabPageObject.Controls.Add(this.listViewObject);
            resources.ApplyResources(this.tabPageObject, "tabPageObject");
            this.tabPageObject.Name = "tabPageObject";
            this.tabPageObject.UseVisualStyleBackColor = true;
            // 
            // btnBottomObject
            // 
            resources.ApplyResources(this.btnBottomObject, "btnBottomObject");
            this.btnBottomObject.Name = "btnBottomObject";
            this.btnBottomObject.UseVisualStyleBackColor = true;
            this.btnBottomObject.Click += new System.EventHandler(this.btnBottomObject_Click);
            // 
            // btnDeleteObject
            // 
            resources.ApplyResources(this.btnDeleteObject, "btnDeleteObject");
            this.btnDeleteObject.Name = "btnDeleteObject";
            this.btnDeleteObject.UseVisualStyleBackColor = true;
            this.btnDeleteObject.Click += new System.EventHandler(this.btnDeleteObject_Click);
            // 
            // btnTopObject
            // 
            resources.ApplyResources(this.btnTopObject, "btnTopObject");
            this.btnTopObject.Name = "btnTopObject";
            this.btnTopObject.UseVisualStyleBackColor = true;
            this.btnTopObject.Click += new System.EventHandler(this.btnTopObject_Click);
            // 
            // listViewObject
            // 
            resources.ApplyResources(this.listViewObject, "listViewObject");
            this.listViewObject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewObject.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.listViewObject.FullRowSelect = true;
            this.listViewObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewObject.HideSelection = false;
            this.listViewObject.Name = "listViewObject";
            this.listViewObject.OwnerDraw = true;
            this.listViewObject.SmallImageList = this.imageList100_60;
            this.listViewObject.UseCompatibleStateImageBehavior = false;
            this.listViewObject.View = System.Windows.Forms.View.Details;
            this.listViewObject.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewObject_DrawItem);
            this.listViewObject.SelectedIndexChanged += new System.EventHandler(this.listViewObject_SelectedIndexChanged);
            this.listViewObject.SizeChanged += new System.EventHandler(this.listViewObject_SizeChanged);
            this.listViewObject.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewObject_MouseClick);
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // imageListTabs
            // 
            this.imageListTabs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTabs.ImageStream")));
            this.imageListTabs.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTabs.Images.SetKeyName(0, "_20x20_新建对象.png");
            this.imageListTabs.Images.SetKeyName(1, "_20x20_收藏.png");
            this.imageListTabs.Images.SetKeyName(2, "_20x20_标签预览.png");
            this.imageListTabs.Images.SetKeyName(3, "_20x20_对象预览.png");
            this.imageListTabs.Images.SetKeyName(4, "_20x20_Excel.png");
            this.imageListTabs.Images.SetKeyName(5, "_20x20_Favorites.png");
            this.imageListTabs.Images.SetKeyName(6, "_20x20_preview.png");
            this.imageListTabs.Images.SetKeyName(7, "数据预览文字_画板 1.png");
            // 
            // RightSideToolForm
            // 
            this.AllowEndUserDocking = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControlExtra);
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)(((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight) 
            | WeifenLuo.WinFormsUI.Docking.DockAreas.Float)));
            this.HideOnClose = true;
            this.Name = "RightSideToolForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.DockStateChanged += new System.EventHandler(this.SideToolForm_DockStateChanged);
            this.Activated += new System.EventHandler(this.SideToolForm_Activated);
            this.Load += new System.EventHandler(this.SideToolForm_Load);
            this.SizeChanged += new System.EventHandler(this.SideToolForm_SizeChanged);
            this.Enter += new System.EventHandler(this.SideToolForm_Enter);
            this.tabControlExtra.ResumeLayout(false);
            this.tpFavorite.ResumeLayout(false);
            this.tabPageLabelList.ResumeLayout(false);
            this.PreviewPageMenu.ResumeLayout(false);
            this.tabPageManager.ResumeLayout(false);
            this.tabPageObject.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageListInsertNew;
        private System.Windows.Forms.TabPage tpFavorite;
        public System.Windows.Forms.TabControlExtra tabControlExtra;
        private System.Windows.Forms.ImageList imageListTabs;
        private System.Windows.Forms.Button btnDeleteFavorite;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnAdd2Favorite;
        private System.Windows.Forms.ListView listViewDrawItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView listViewFavorites;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList100_60;
        private System.Windows.Forms.ImageList imageList100_80;
        private System.Windows.Forms.ContextMenuStrip PreviewPageMenu;
        private System.Windows.Forms.ToolStripMenuItem addPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddMutilPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFllowPageMenuItem;
        public System.Windows.Forms.TabPage tabPageLabelList;
        private System.Windows.Forms.Button btnDelPage;
        private System.Windows.Forms.Button btnAddPage;
        public System.Windows.Forms.ListView listViewPagesPreview;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ToolStripMenuItem printSettingToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tsbApplyLength;
        private System.Windows.Forms.TabPage tabPageManager;
        private System.Windows.Forms.Button btnCopyAddPage;
        private System.Windows.Forms.TabPage tabPageObject;
        private System.Windows.Forms.ListView listViewObject;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnBottomObject;
        private System.Windows.Forms.Button btnDeleteObject;
        private System.Windows.Forms.Button btnTopObject;
    }
}
