namespace VelnoTix
{
    public partial class PaintDocument : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintDocument));
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSingleChannel = new System.Windows.Forms.ToolStripButton();
            this.tsbDualChannel = new System.Windows.Forms.ToolStripButton();
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabSubPages = new System.Windows.Forms.TabControlExtra();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.pagesMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPagesAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPagesCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPagesImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPagesDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDeleteAfterPages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPagesRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPagesOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.drawObjectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.复制到ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOtherPages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFllowPages = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAdd2Favorite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmApply = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmApplyOther = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmApplyFllow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmLock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnlock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAdaptive = new System.Windows.Forms.ToolStripMenuItem();
            this.群组GToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.顺序OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIndexTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIndexFront = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIndexBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIndexBack = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsColors = new System.Windows.Forms.ToolStrip();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.btnCopyPage = new System.Windows.Forms.Button();
            this.btnDeletePage = new System.Windows.Forms.Button();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.pnlItemView = new System.Windows.Forms.Panel();
            this.lvPagesPreview = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lblPageLine = new System.Windows.Forms.Label();
            this.txtPageIndex = new System.Windows.Forms.TextBox();
            this.textBox = new System.Windows.Forms.TextBox();
            this.paintBoard = new Vellevia.LibCore.PaintBoard();
            this.tsbClrBlack = new System.Windows.Forms.ToolStripButton();
            this.tsbClrRed = new System.Windows.Forms.ToolStripButton();
            this.tsbClrBlue = new System.Windows.Forms.ToolStripButton();
            this.tsbClrWhite = new System.Windows.Forms.ToolStripButton();
            this.tsbClrGreen = new System.Windows.Forms.ToolStripButton();
            this.tsbClrDarkGreen = new System.Windows.Forms.ToolStripButton();
            this.tsbClrDarkBlue = new System.Windows.Forms.ToolStripButton();
            this.tsbClrYellow = new System.Windows.Forms.ToolStripButton();
            this.tsbClrGray = new System.Windows.Forms.ToolStripButton();
            this.tsbClrOrange = new System.Windows.Forms.ToolStripButton();
            this.tsbClrTransparent = new System.Windows.Forms.ToolStripButton();
            this.tsbClrGold = new System.Windows.Forms.ToolStripButton();
            this.tsbPointer = new System.Windows.Forms.ToolStripButton();
            this.tsbText = new Vellevia.Forms.ToolStripSplitCheckableButton(this.components);
            this.toolStripMenuItemTextNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTextVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTextArrangement = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbLine = new Vellevia.Forms.ToolStripSplitCheckableButton(this.components);
            this.toolStripMenuItemLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemGuideLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbShape = new Vellevia.Forms.ToolStripSplitCheckableButton(this.components);
            this.toolStripMenuItemRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRoundRectangle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEllipse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPolygon = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTriangle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFillPie = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmArrow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.tsbTable = new System.Windows.Forms.ToolStripButton();
            this.tsbCable = new System.Windows.Forms.ToolStripButton();
            this.tsbCut = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbPaste = new System.Windows.Forms.ToolStripButton();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsbRedo = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbProperty = new System.Windows.Forms.ToolStripButton();
            this.autoText = new System.Windows.Forms.ToolStripButton();
            this.tsbDatabase = new System.Windows.Forms.ToolStripButton();
            this.tsbReverse = new System.Windows.Forms.ToolStripButton();
            this.tsbPurchase = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbPreview = new System.Windows.Forms.ToolStripButton();
            this.tsbprint = new System.Windows.Forms.ToolStripButton();
            this.tsbCollect = new System.Windows.Forms.ToolStripButton();
            this.tsbgridline = new System.Windows.Forms.ToolStripButton();
            this.tsbMirror = new Vellevia.Forms.ToolStripSplitCheckableButton(this.components);
            this.tsbMirrorNone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbIsElementPrint = new Vellevia.Forms.ToolStripSplitCheckableButton(this.components);
            this.tsbElementPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbNoElementPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbItemHMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbItemVMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbItemHVMirror = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbOverturn = new System.Windows.Forms.ToolStripButton();
            this.tsbUseDeviceFont = new System.Windows.Forms.ToolStripButton();
            this.tsbArrayConfig = new System.Windows.Forms.ToolStripButton();
            this.tsbPreviewNum = new System.Windows.Forms.ToolStripButton();
            this.btnAddSubPage = new System.Windows.Forms.Button();
            this.tsbCloud = new System.Windows.Forms.ToolStripButton();
            this.toolStripMain.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabSubPages.SuspendLayout();
            this.pagesMenu.SuspendLayout();
            this.drawObjectMenu.SuspendLayout();
            this.tlsColors.SuspendLayout();
            this.pnlItemView.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPointer,
            this.tsbText,
            this.tsbLine,
            this.tsbShape,
            this.toolStripButton2,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton1,
            this.tsbTable,
            this.tsbCable,
            this.toolStripSeparator1,
            this.tsbCut,
            this.tsbCopy,
            this.tsbPaste,
            this.toolStripSeparator2,
            this.tsbUndo,
            this.tsbRedo,
            this.toolStripSeparator3,
            this.tsbDelete,
            this.toolStripSeparator4,
            this.tsbProperty,
            this.autoText,
            this.toolStripSeparator5,
            this.tsbDatabase,
            this.tsbReverse,
            this.toolStripSeparator7,
            this.tsbPurchase,
            this.tsbSave,
            this.tsbPreview,
            this.tsbprint,
            this.tsbCollect,
            this.tsbgridline,
            this.tsbMirror,
            this.tsbIsElementPrint,
            this.tsbOverturn,
            this.tsbSingleChannel,
            this.tsbDualChannel,
            this.tsbUseDeviceFont,
            this.tsbArrayConfig,
            this.tsbPreviewNum});
            resources.ApplyResources(this.toolStripMain, "toolStripMain");
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsbSingleChannel
            // 
            this.tsbSingleChannel.Checked = true;
            this.tsbSingleChannel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbSingleChannel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSingleChannel.Name = "tsbSingleChannel";
            resources.ApplyResources(this.tsbSingleChannel, "tsbSingleChannel");
            this.tsbSingleChannel.Click += new System.EventHandler(this.tsbSingleChannel_Click);
            // 
            // tsbDualChannel
            // 
            this.tsbDualChannel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDualChannel.Name = "tsbDualChannel";
            resources.ApplyResources(this.tsbDualChannel, "tsbDualChannel");
            this.tsbDualChannel.Click += new System.EventHandler(this.tsbDualChannel_Click);
            // 
            // hScrollBar
            // 
            resources.ApplyResources(this.hScrollBar, "hScrollBar");
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.Controls.Add(this.hScrollBar, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabSubPages, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAddSubPage, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tabSubPages
            // 
            resources.ApplyResources(this.tabSubPages, "tabSubPages");
            this.tabSubPages.Controls.Add(this.tabPage1);
            this.tabSubPages.Controls.Add(this.tabPage2);
            this.tabSubPages.DisplayStyle = System.Windows.Forms.TabStyle.Angled;
            this.tabSubPages.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Normal;
            this.tabSubPages.DisplayStyleProvider.BorderColorDisabled = System.Drawing.SystemColors.ControlLight;
            this.tabSubPages.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(127, 157, 185);
            this.tabSubPages.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.BorderColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.BorderColorUnselected = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.CloserColorFocused = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserColorSelected = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            this.tabSubPages.DisplayStyleProvider.FocusTrack = true;
            this.tabSubPages.DisplayStyleProvider.HotTrack = false;
            this.tabSubPages.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSubPages.DisplayStyleProvider.Opacity = 1F;
            this.tabSubPages.DisplayStyleProvider.Overlap = 7;
            this.tabSubPages.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.SystemColors.ControlLight;
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.FromArgb(236, 244, 252);
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.Radius = 10;
            this.tabSubPages.DisplayStyleProvider.SelectedTabIsLarger = true;
            this.tabSubPages.DisplayStyleProvider.ShowTabCloser = false;
            this.tabSubPages.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            this.tabSubPages.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            this.tabSubPages.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(236, 244, 252);
            this.tabSubPages.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(221, 237, 252);
            this.tabSubPages.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabSubPages.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabSubPages.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.Color.FromArgb(175, 175, 175);
            this.tabSubPages.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.Color.FromArgb(175, 175, 175);
            this.tabSubPages.DisplayStyleProvider.TabPageMargin = new System.Windows.Forms.Padding(1);
            this.tabSubPages.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tabSubPages.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            this.tabSubPages.DisplayStyleProvider.TextColorHighlighted = System.Drawing.SystemColors.ControlText;
            this.tabSubPages.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tabSubPages.DisplayStyleProvider.TextColorUnselected = System.Drawing.SystemColors.ControlText;
            this.tabSubPages.Name = "tabSubPages";
            this.tabSubPages.SelectedIndex = 0;
            this.tabSubPages.SelectedIndexChanged += new System.EventHandler(this.tabSubPages_SelectedIndexChanged);
            this.tabSubPages.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabSubPages_Deselecting);
            this.tabSubPages.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabSubPages_MouseClick);
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // vScrollBar
            // 
            resources.ApplyResources(this.vScrollBar, "vScrollBar");
            this.vScrollBar.LargeChange = 90;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // pagesMenu
            // 
            this.pagesMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.pagesMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPagesAdd,
            this.tsmPagesCopy,
            this.tsmPagesImport,
            this.toolStripSeparator6,
            this.tsmPagesDelete,
            this.tsmDeleteAfterPages,
            this.tsmPagesRename,
            this.tsmPagesOrders});
            this.pagesMenu.Name = "pagesMenu";
            resources.ApplyResources(this.pagesMenu, "pagesMenu");
            // 
            // tsmPagesAdd
            // 
            this.tsmPagesAdd.Name = "tsmPagesAdd";
            resources.ApplyResources(this.tsmPagesAdd, "tsmPagesAdd");
            this.tsmPagesAdd.Click += new System.EventHandler(this.tsmPagesAdd_Click);
            // 
            // tsmPagesCopy
            // 
            this.tsmPagesCopy.Name = "tsmPagesCopy";
            resources.ApplyResources(this.tsmPagesCopy, "tsmPagesCopy");
            // 
            // tsmPagesImport
            // 
            this.tsmPagesImport.Name = "tsmPagesImport";
            resources.ApplyResources(this.tsmPagesImport, "tsmPagesImport");
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmPagesDelete
            // 
            this.tsmPagesDelete.Name = "tsmPagesDelete";
            resources.ApplyResources(this.tsmPagesDelete, "tsmPagesDelete");
            this.tsmPagesDelete.Click += new System.EventHandler(this.tsmPagesDelete_Click);
            // 
            // tsmDeleteAfterPages
            // 
            this.tsmDeleteAfterPages.Name = "tsmDeleteAfterPages";
            resources.ApplyResources(this.tsmDeleteAfterPages, "tsmDeleteAfterPages");
            this.tsmDeleteAfterPages.Click += new System.EventHandler(this.tsmDeleteAfterPages_Click);
            // 
            // tsmPagesRename
            // 
            this.tsmPagesRename.Name = "tsmPagesRename";
            resources.ApplyResources(this.tsmPagesRename, "tsmPagesRename");
            // 
            // tsmPagesOrders
            // 
            this.tsmPagesOrders.Name = "tsmPagesOrders";
            resources.ApplyResources(this.tsmPagesOrders, "tsmPagesOrders");
            // 
            // drawObjectMenu
            // 
            this.drawObjectMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.drawObjectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCut,
            this.tsmCopy,
            this.复制到ToolStripMenuItem,
            this.tsmPaste,
            this.toolStripMenuItem4,
            this.tsmDelete,
            this.tsmClear,
            this.toolStripMenuItem1,
            this.tsmAdd2Favorite,
            this.tsmApply,
            this.toolStripMenuItem3,
            this.tsmLock,
            this.tsmUnlock,
            this.toolStripMenuItem5,
            this.tsmAdaptive,
            this.群组GToolStripMenuItem,
            this.顺序OToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tsmSwitch,
            this.tsmProperty});
            this.drawObjectMenu.Name = "drawObjectMenu";
            resources.ApplyResources(this.drawObjectMenu, "drawObjectMenu");
            this.drawObjectMenu.Opening += new System.ComponentModel.CancelEventHandler(this.drawObjectMenu_Opening);
            this.drawObjectMenu.Opened += new System.EventHandler(this.drawObjectMenu_Opened);
            // 
            // tsmCut
            // 
            this.tsmCut.Name = "tsmCut";
            resources.ApplyResources(this.tsmCut, "tsmCut");
            this.tsmCut.Click += new System.EventHandler(this.tsmCut_Click);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            resources.ApplyResources(this.tsmCopy, "tsmCopy");
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // 复制到ToolStripMenuItem
            // 
            this.复制到ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOtherPages,
            this.tsmFllowPages});
            this.复制到ToolStripMenuItem.Name = "复制到ToolStripMenuItem";
            resources.ApplyResources(this.复制到ToolStripMenuItem, "复制到ToolStripMenuItem");
            // 
            // tsmOtherPages
            // 
            this.tsmOtherPages.Name = "tsmOtherPages";
            resources.ApplyResources(this.tsmOtherPages, "tsmOtherPages");
            this.tsmOtherPages.Click += new System.EventHandler(this.tsmOtherPages_Click);
            // 
            // tsmFllowPages
            // 
            this.tsmFllowPages.Name = "tsmFllowPages";
            resources.ApplyResources(this.tsmFllowPages, "tsmFllowPages");
            this.tsmFllowPages.Click += new System.EventHandler(this.tsmFllowPages_Click);
            // 
            // tsmPaste
            // 
            this.tsmPaste.Name = "tsmPaste";
            resources.ApplyResources(this.tsmPaste, "tsmPaste");
            this.tsmPaste.Click += new System.EventHandler(this.tsmPaste_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            resources.ApplyResources(this.tsmDelete, "tsmDelete");
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // tsmClear
            // 
            this.tsmClear.Name = "tsmClear";
            resources.ApplyResources(this.tsmClear, "tsmClear");
            this.tsmClear.Click += new System.EventHandler(this.tsmClear_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmAdd2Favorite
            // 
            this.tsmAdd2Favorite.Name = "tsmAdd2Favorite";
            resources.ApplyResources(this.tsmAdd2Favorite, "tsmAdd2Favorite");
            this.tsmAdd2Favorite.Click += new System.EventHandler(this.tsmAdd2Favorite_Click);
            // 
            // tsmApply
            // 
            this.tsmApply.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmApplyOther,
            this.tsmApplyFllow});
            this.tsmApply.Name = "tsmApply";
            resources.ApplyResources(this.tsmApply, "tsmApply");
            // 
            // tsmApplyOther
            // 
            this.tsmApplyOther.Name = "tsmApplyOther";
            resources.ApplyResources(this.tsmApplyOther, "tsmApplyOther");
            this.tsmApplyOther.Click += new System.EventHandler(this.tsmApplyOther_Click);
            // 
            // tsmApplyFllow
            // 
            this.tsmApplyFllow.Name = "tsmApplyFllow";
            resources.ApplyResources(this.tsmApplyFllow, "tsmApplyFllow");
            this.tsmApplyFllow.Click += new System.EventHandler(this.tsmApplyFllow_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // tsmLock
            // 
            this.tsmLock.Name = "tsmLock";
            resources.ApplyResources(this.tsmLock, "tsmLock");
            this.tsmLock.Click += new System.EventHandler(this.tsmLock_Click);
            // 
            // tsmUnlock
            // 
            this.tsmUnlock.Name = "tsmUnlock";
            resources.ApplyResources(this.tsmUnlock, "tsmUnlock");
            this.tsmUnlock.Click += new System.EventHandler(this.tsmUnlock_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // tsmAdaptive
            // 
            this.tsmAdaptive.Name = "tsmAdaptive";
            resources.ApplyResources(this.tsmAdaptive, "tsmAdaptive");
            this.tsmAdaptive.Click += new System.EventHandler(this.tsmAdaptive_Click);
            // 
            // 群组GToolStripMenuItem
            // 
            this.群组GToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGroup,
            this.tsmUnGroup});
            this.群组GToolStripMenuItem.Name = "群组GToolStripMenuItem";
            resources.ApplyResources(this.群组GToolStripMenuItem, "群组GToolStripMenuItem");
            // 
            // tsmGroup
            // 
            this.tsmGroup.Name = "tsmGroup";
            resources.ApplyResources(this.tsmGroup, "tsmGroup");
            this.tsmGroup.Click += new System.EventHandler(this.tsmGroup_Click);
            // 
            // tsmUnGroup
            // 
            this.tsmUnGroup.Name = "tsmUnGroup";
            resources.ApplyResources(this.tsmUnGroup, "tsmUnGroup");
            this.tsmUnGroup.Click += new System.EventHandler(this.tsmUnGroup_Click);
            // 
            // 顺序OToolStripMenuItem
            // 
            this.顺序OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmZIndexTop,
            this.tsmZIndexFront,
            this.tsmZIndexBottom,
            this.tsmZIndexBack});
            this.顺序OToolStripMenuItem.Name = "顺序OToolStripMenuItem";
            resources.ApplyResources(this.顺序OToolStripMenuItem, "顺序OToolStripMenuItem");
            // 
            // tsmZIndexTop
            // 
            this.tsmZIndexTop.Name = "tsmZIndexTop";
            resources.ApplyResources(this.tsmZIndexTop, "tsmZIndexTop");
            this.tsmZIndexTop.Click += new System.EventHandler(this.tsmZIndexTop_Click);
            // 
            // tsmZIndexFront
            // 
            this.tsmZIndexFront.Name = "tsmZIndexFront";
            resources.ApplyResources(this.tsmZIndexFront, "tsmZIndexFront");
            this.tsmZIndexFront.Click += new System.EventHandler(this.tsmZIndexFront_Click);
            // 
            // tsmZIndexBottom
            // 
            this.tsmZIndexBottom.Name = "tsmZIndexBottom";
            resources.ApplyResources(this.tsmZIndexBottom, "tsmZIndexBottom");
            this.tsmZIndexBottom.Click += new System.EventHandler(this.tsmZIndexBottom_Click);
            // 
            // tsmZIndexBack
            // 
            this.tsmZIndexBack.Name = "tsmZIndexBack";
            resources.ApplyResources(this.tsmZIndexBack, "tsmZIndexBack");
            this.tsmZIndexBack.Click += new System.EventHandler(this.tsmZIndexBack_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // tsmSwitch
            // 
            this.tsmSwitch.Name = "tsmSwitch";
            resources.ApplyResources(this.tsmSwitch, "tsmSwitch");
            // 
            // tsmProperty
            // 
            this.tsmProperty.Name = "tsmProperty";
            resources.ApplyResources(this.tsmProperty, "tsmProperty");
            this.tsmProperty.Click += new System.EventHandler(this.tsmProperty_Click);
            // 
            // tlsColors
            // 
            resources.ApplyResources(this.tlsColors, "tlsColors");
            this.tlsColors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClrBlack,
            this.tsbClrRed,
            this.tsbClrBlue,
            this.tsbClrWhite,
            this.tsbClrGreen,
            this.tsbClrDarkGreen,
            this.tsbClrDarkBlue,
            this.tsbClrYellow,
            this.tsbClrGray,
            this.tsbClrOrange,
            this.tsbClrTransparent,
            this.tsbClrGold});
            this.tlsColors.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tlsColors.Name = "tlsColors";
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.LargeChange = 90;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // pnlItemView
            // 
            resources.ApplyResources(this.pnlItemView, "pnlItemView");
            this.pnlItemView.Controls.Add(this.lvPagesPreview);
            this.pnlItemView.Name = "pnlItemView";
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // lblPageLine
            // 
            resources.ApplyResources(this.lblPageLine, "lblPageLine");
            this.lblPageLine.Name = "lblPageLine";
            // 
            // textBox
            // 
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.Name = "textBox";
            this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // paintBoard
            // 
            resources.ApplyResources(this.paintBoard, "paintBoard");
            this.paintBoard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.paintBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.paintBoard.DPI = 11.8F;
            this.paintBoard.Name = "paintBoard";
            this.paintBoard.ShowRule = false;
            this.paintBoard.Resize += new System.EventHandler(this.paintBoard_Resize);
            // 
            // tsbClrBlack
            // 
            this.tsbClrBlack.Checked = true;
            this.tsbClrBlack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbClrBlack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrBlack, "tsbClrBlack");
            this.tsbClrBlack.Name = "tsbClrBlack";
            this.tsbClrBlack.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrRed
            // 
            this.tsbClrRed.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrRed, "tsbClrRed");
            this.tsbClrRed.Name = "tsbClrRed";
            this.tsbClrRed.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrBlue
            // 
            this.tsbClrBlue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrBlue, "tsbClrBlue");
            this.tsbClrBlue.Name = "tsbClrBlue";
            this.tsbClrBlue.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrWhite
            // 
            this.tsbClrWhite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrWhite, "tsbClrWhite");
            this.tsbClrWhite.Name = "tsbClrWhite";
            this.tsbClrWhite.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrGreen
            // 
            this.tsbClrGreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrGreen, "tsbClrGreen");
            this.tsbClrGreen.Name = "tsbClrGreen";
            this.tsbClrGreen.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrDarkGreen
            // 
            this.tsbClrDarkGreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrDarkGreen, "tsbClrDarkGreen");
            this.tsbClrDarkGreen.Name = "tsbClrDarkGreen";
            this.tsbClrDarkGreen.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrDarkBlue
            // 
            this.tsbClrDarkBlue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrDarkBlue, "tsbClrDarkBlue");
            this.tsbClrDarkBlue.Name = "tsbClrDarkBlue";
            this.tsbClrDarkBlue.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrYellow
            // 
            this.tsbClrYellow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrYellow, "tsbClrYellow");
            this.tsbClrYellow.Name = "tsbClrYellow";
            this.tsbClrYellow.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrGray
            // 
            this.tsbClrGray.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrGray, "tsbClrGray");
            this.tsbClrGray.Name = "tsbClrGray";
            this.tsbClrGray.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrOrange
            // 
            this.tsbClrOrange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrOrange, "tsbClrOrange");
            this.tsbClrOrange.Name = "tsbClrOrange";
            this.tsbClrOrange.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrTransparent
            // 
            this.tsbClrTransparent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrTransparent, "tsbClrTransparent");
            this.tsbClrTransparent.Name = "tsbClrTransparent";
            this.tsbClrTransparent.Text = "填充";
            this.tsbClrTransparent.ToolTipText = "填充";
            this.tsbClrTransparent.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbClrGold
            // 
            this.tsbClrGold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClrGold, "tsbClrGold");
            this.tsbClrGold.Name = "tsbClrGold";
            this.tsbClrGold.Click += new System.EventHandler(this.tsbCrlCorlorClick);
            // 
            // tsbPointer
            // 
            resources.ApplyResources(this.tsbPointer, "tsbPointer");
            this.tsbPointer.Checked = true;
            this.tsbPointer.CheckOnClick = true;
            this.tsbPointer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPointer.Image = global::VelnoTix.Properties.Resources._30x30_选择;
            this.tsbPointer.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbPointer.Name = "tsbPointer";
            this.tsbPointer.Click += new System.EventHandler(this.tsbPointer_Click);
            // 
            // tsbText
            // 
            resources.ApplyResources(this.tsbText, "tsbText");
            this.tsbText.Checked = false;
            this.tsbText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbText.DropDownButtonWidth = 15;
            this.tsbText.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemTextNormal,
            this.toolStripMenuItemTextVertical,
            this.toolStripMenuItemTextArrangement});
            this.tsbText.Image = global::VelnoTix.Properties.Resources._30x30_TextNormal;
            this.tsbText.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbText.Name = "tsbText";
            this.tsbText.ButtonClick += new System.EventHandler(this.tsbText_ButtonClick);
            // 
            // toolStripMenuItemTextNormal
            // 
            resources.ApplyResources(this.toolStripMenuItemTextNormal, "toolStripMenuItemTextNormal");
            this.toolStripMenuItemTextNormal.Image = global::VelnoTix.Properties.Resources._30x30_TextNormal;
            this.toolStripMenuItemTextNormal.Name = "toolStripMenuItemTextNormal";
            this.toolStripMenuItemTextNormal.Click += new System.EventHandler(this.toolStripMenuItemTextNormal_Click);
            // 
            // toolStripMenuItemTextVertical
            // 
            resources.ApplyResources(this.toolStripMenuItemTextVertical, "toolStripMenuItemTextVertical");
            this.toolStripMenuItemTextVertical.Image = global::VelnoTix.Properties.Resources._30x30_TextVertical;
            this.toolStripMenuItemTextVertical.Name = "toolStripMenuItemTextVertical";
            this.toolStripMenuItemTextVertical.Click += new System.EventHandler(this.toolStripMenuItemTextVertical_Click);
            // 
            // toolStripMenuItemTextArrangement
            // 
            resources.ApplyResources(this.toolStripMenuItemTextArrangement, "toolStripMenuItemTextArrangement");
            this.toolStripMenuItemTextArrangement.Image = global::VelnoTix.Properties.Resources._30x30_TextArrangement;
            this.toolStripMenuItemTextArrangement.Name = "toolStripMenuItemTextArrangement";
            this.toolStripMenuItemTextArrangement.Click += new System.EventHandler(this.toolStripMenuItemTextArrangement_Click);
            // 
            // tsbLine
            // 
            resources.ApplyResources(this.tsbLine, "tsbLine");
            this.tsbLine.Checked = false;
            this.tsbLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLine.DropDownButtonWidth = 15;
            this.tsbLine.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemLine,
            this.toolStripMenuItemCurve,
            this.toolStripMenuItemGuideLine});
            this.tsbLine.Image = global::VelnoTix.Properties.Resources._30x30_Line;
            this.tsbLine.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbLine.Name = "tsbLine";
            this.tsbLine.ButtonClick += new System.EventHandler(this.tsbLine_ButtonClick);
            // 
            // toolStripMenuItemLine
            // 
            resources.ApplyResources(this.toolStripMenuItemLine, "toolStripMenuItemLine");
            this.toolStripMenuItemLine.Checked = true;
            this.toolStripMenuItemLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItemLine.Image = global::VelnoTix.Properties.Resources._30x30_Line;
            this.toolStripMenuItemLine.Name = "toolStripMenuItemLine";
            this.toolStripMenuItemLine.Click += new System.EventHandler(this.toolStripMenuItemLine_Click);
            // 
            // toolStripMenuItemCurve
            // 
            resources.ApplyResources(this.toolStripMenuItemCurve, "toolStripMenuItemCurve");
            this.toolStripMenuItemCurve.Image = global::VelnoTix.Properties.Resources._30x30_Curve;
            this.toolStripMenuItemCurve.Name = "toolStripMenuItemCurve";
            this.toolStripMenuItemCurve.Click += new System.EventHandler(this.toolStripMenuItemCurve_Click);
            // 
            // toolStripMenuItemGuideLine
            // 
            resources.ApplyResources(this.toolStripMenuItemGuideLine, "toolStripMenuItemGuideLine");
            this.toolStripMenuItemGuideLine.Image = global::VelnoTix.Properties.Resources._30x30_GuideLine;
            this.toolStripMenuItemGuideLine.Name = "toolStripMenuItemGuideLine";
            this.toolStripMenuItemGuideLine.Click += new System.EventHandler(this.toolStripMenuItemGuideLine_Click);
            // 
            // tsbShape
            // 
            resources.ApplyResources(this.tsbShape, "tsbShape");
            this.tsbShape.Checked = false;
            this.tsbShape.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbShape.DropDownButtonWidth = 15;
            this.tsbShape.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemRectangle,
            this.toolStripMenuItemRoundRectangle,
            this.toolStripMenuItemEllipse,
            this.toolStripMenuItemPolygon,
            this.tsmTriangle,
            this.toolStripMenuItemFillPie,
            this.tsmArrow});
            this.tsbShape.Image = global::VelnoTix.Properties.Resources._30x30_矩形;
            this.tsbShape.Name = "tsbShape";
            this.tsbShape.ButtonClick += new System.EventHandler(this.tsbShape_ButtonClick);
            // 
            // toolStripMenuItemRectangle
            // 
            resources.ApplyResources(this.toolStripMenuItemRectangle, "toolStripMenuItemRectangle");
            this.toolStripMenuItemRectangle.Image = global::VelnoTix.Properties.Resources._30x30_矩形;
            this.toolStripMenuItemRectangle.Name = "toolStripMenuItemRectangle";
            this.toolStripMenuItemRectangle.Click += new System.EventHandler(this.toolStripMenuItemRectangle_Click);
            // 
            // toolStripMenuItemRoundRectangle
            // 
            resources.ApplyResources(this.toolStripMenuItemRoundRectangle, "toolStripMenuItemRoundRectangle");
            this.toolStripMenuItemRoundRectangle.Image = global::VelnoTix.Properties.Resources._30x30_圆角框;
            this.toolStripMenuItemRoundRectangle.Name = "toolStripMenuItemRoundRectangle";
            this.toolStripMenuItemRoundRectangle.Click += new System.EventHandler(this.toolStripMenuItemRoundRectangle_Click);
            // 
            // toolStripMenuItemEllipse
            // 
            resources.ApplyResources(this.toolStripMenuItemEllipse, "toolStripMenuItemEllipse");
            this.toolStripMenuItemEllipse.Image = global::VelnoTix.Properties.Resources._30x30_椭圆;
            this.toolStripMenuItemEllipse.Name = "toolStripMenuItemEllipse";
            this.toolStripMenuItemEllipse.Click += new System.EventHandler(this.toolStripMenuItemEllipse_Click);
            // 
            // toolStripMenuItemPolygon
            // 
            resources.ApplyResources(this.toolStripMenuItemPolygon, "toolStripMenuItemPolygon");
            this.toolStripMenuItemPolygon.Image = global::VelnoTix.Properties.Resources._30x30_多边形;
            this.toolStripMenuItemPolygon.Name = "toolStripMenuItemPolygon";
            this.toolStripMenuItemPolygon.Click += new System.EventHandler(this.toolStripMenuItemPolygon_Click);
            // 
            // tsmTriangle
            // 
            resources.ApplyResources(this.tsmTriangle, "tsmTriangle");
            this.tsmTriangle.Image = global::VelnoTix.Properties.Resources._30x30_三角形;
            this.tsmTriangle.Name = "tsmTriangle";
            this.tsmTriangle.Click += new System.EventHandler(this.tsmTriangle_Click);
            // 
            // toolStripMenuItemFillPie
            // 
            resources.ApplyResources(this.toolStripMenuItemFillPie, "toolStripMenuItemFillPie");
            this.toolStripMenuItemFillPie.Image = global::VelnoTix.Properties.Resources._30x30_圆形;
            this.toolStripMenuItemFillPie.Name = "toolStripMenuItemFillPie";
            this.toolStripMenuItemFillPie.Click += new System.EventHandler(this.toolStripMenuItemFillPie_Click);
            // 
            // tsmArrow
            // 
            resources.ApplyResources(this.tsmArrow, "tsmArrow");
            this.tsmArrow.Image = global::VelnoTix.Properties.Resources._30x30_直角箭头;
            this.tsmArrow.Name = "tsmArrow";
            this.tsmArrow.Click += new System.EventHandler(this.tsmArrow_Click);
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::VelnoTix.Properties.Resources._30x30_矩形;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripMenuItemRectangle_Click);
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::VelnoTix.Properties.Resources._30x30_圆角框;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripMenuItemRoundRectangle_Click);
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::VelnoTix.Properties.Resources._30x30_圆形;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripMenuItemFillPie_Click);
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::VelnoTix.Properties.Resources._30x30_椭圆;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripMenuItemEllipse_Click);
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::VelnoTix.Properties.Resources._30x30_多边形;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripMenuItemPolygon_Click);
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::VelnoTix.Properties.Resources._30x30_三角形;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.tsmTriangle_Click);
            // 
            // tsbTable
            // 
            resources.ApplyResources(this.tsbTable, "tsbTable");
            this.tsbTable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTable.Image = global::VelnoTix.Properties.Resources._30x30_表格;
            this.tsbTable.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.tsbTable.Name = "tsbTable";
            this.tsbTable.Click += new System.EventHandler(this.TsbTable_Click);
            // 
            // tsbCable
            // 
            resources.ApplyResources(this.tsbCable, "tsbCable");
            this.tsbCable.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCable.Image = global::VelnoTix.Properties.Resources._30x30_线缆标签;
            this.tsbCable.Name = "tsbCable";
            this.tsbCable.Click += new System.EventHandler(this.tsbCable_Click);
            // 
            // tsbCut
            // 
            resources.ApplyResources(this.tsbCut, "tsbCut");
            this.tsbCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCut.Image = global::VelnoTix.Properties.Resources._30x30_剪切;
            this.tsbCut.Name = "tsbCut";
            this.tsbCut.Click += new System.EventHandler(this.tsbCut_Click);
            // 
            // tsbCopy
            // 
            resources.ApplyResources(this.tsbCopy, "tsbCopy");
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Image = global::VelnoTix.Properties.Resources._30x30_复制;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Click += new System.EventHandler(this.tsbCopy_Click);
            // 
            // tsbPaste
            // 
            resources.ApplyResources(this.tsbPaste, "tsbPaste");
            this.tsbPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaste.Image = global::VelnoTix.Properties.Resources._30x30_粘贴;
            this.tsbPaste.Name = "tsbPaste";
            this.tsbPaste.Click += new System.EventHandler(this.tsbPaste_Click);
            // 
            // tsbUndo
            // 
            resources.ApplyResources(this.tsbUndo, "tsbUndo");
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUndo.Image = global::VelnoTix.Properties.Resources._30x30_撤销;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Click += new System.EventHandler(this.tsbUndo_Click);
            // 
            // tsbRedo
            // 
            resources.ApplyResources(this.tsbRedo, "tsbRedo");
            this.tsbRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRedo.Image = global::VelnoTix.Properties.Resources._30x30_恢复;
            this.tsbRedo.Name = "tsbRedo";
            this.tsbRedo.Click += new System.EventHandler(this.tsbRedo_Click);
            // 
            // tsbDelete
            // 
            resources.ApplyResources(this.tsbDelete, "tsbDelete");
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::VelnoTix.Properties.Resources._30x30_垃圾箱;
            this.tsbDelete.Margin = new System.Windows.Forms.Padding(3, 1, 3, 2);
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbProperty
            // 
            resources.ApplyResources(this.tsbProperty, "tsbProperty");
            this.tsbProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbProperty.Name = "tsbProperty";
            this.tsbProperty.Click += new System.EventHandler(this.tsbProperty_Click);
            // 
            // autoText
            // 
            resources.ApplyResources(this.autoText, "autoText");
            this.autoText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.autoText.Image = global::VelnoTix.Properties.Resources._3030AutoText;
            this.autoText.Name = "autoText";
            this.autoText.Click += new System.EventHandler(this.autoText_Click);
            // 
            // tsbDatabase
            // 
            resources.ApplyResources(this.tsbDatabase, "tsbDatabase");
            this.tsbDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDatabase.Image = global::VelnoTix.Properties.Resources._20x20_数据库;
            this.tsbDatabase.Margin = new System.Windows.Forms.Padding(4, 1, 4, 2);
            this.tsbDatabase.Name = "tsbDatabase";
            this.tsbDatabase.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.tsbDatabase.Click += new System.EventHandler(this.tsbDatabase_Click);
            // 
            // tsbReverse
            // 
            resources.ApplyResources(this.tsbReverse, "tsbReverse");
            this.tsbReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbReverse.Image = global::VelnoTix.Properties.Resources.reservse;
            this.tsbReverse.Name = "tsbReverse";
            this.tsbReverse.Click += new System.EventHandler(this.tsbReverse_Click);
            // 
            // tsbPurchase
            // 
            this.tsbPurchase.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPurchase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPurchase.Image = global::VelnoTix.Properties.Resources.purchse;
            resources.ApplyResources(this.tsbPurchase, "tsbPurchase");
            this.tsbPurchase.Name = "tsbPurchase";
            this.tsbPurchase.Click += new System.EventHandler(this.tsbPurchase_Click);
            // 
            // tsbSave
            // 
            resources.ApplyResources(this.tsbSave, "tsbSave");
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = global::VelnoTix.Properties.Resources._30x30_存储;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // tsbPreview
            // 
            resources.ApplyResources(this.tsbPreview, "tsbPreview");
            this.tsbPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPreview.Image = global::VelnoTix.Properties.Resources._30x30_预览;
            this.tsbPreview.Name = "tsbPreview";
            this.tsbPreview.Click += new System.EventHandler(this.tsbPreview_Click);
            // 
            // tsbprint
            // 
            resources.ApplyResources(this.tsbprint, "tsbprint");
            this.tsbprint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbprint.Image = global::VelnoTix.Properties.Resources._30x30_打印;
            this.tsbprint.Name = "tsbprint";
            this.tsbprint.Click += new System.EventHandler(this.tsbprint_Click);
            // 
            // tsbCollect
            // 
            resources.ApplyResources(this.tsbCollect, "tsbCollect");
            this.tsbCollect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCollect.Name = "tsbCollect";
            this.tsbCollect.Click += new System.EventHandler(this.tsbCollect_Click);
            // 
            // tsbgridline
            // 
            resources.ApplyResources(this.tsbgridline, "tsbgridline");
            this.tsbgridline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbgridline.Image = global::VelnoTix.Properties.Resources._30x30_网格线;
            this.tsbgridline.Name = "tsbgridline";
            this.tsbgridline.Click += new System.EventHandler(this.tsbgridline_Click);
            // 
            // tsbMirror
            // 
            resources.ApplyResources(this.tsbMirror, "tsbMirror");
            this.tsbMirror.Checked = false;
            this.tsbMirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMirror.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbMirrorNone,
            this.tsbItemHMirror,
            this.tsbItemVMirror,
            this.tsbItemHVMirror});
            this.tsbMirror.Name = "tsbMirror";
            this.tsbMirrorNone.Name = "tsbMirrorNone";
            resources.ApplyResources(this.tsbMirrorNone, "tsbMirrorNone");
            this.tsbMirrorNone.Click += new System.EventHandler(this.tsbMirrorNone_Click);
            // 
            // tsbIsElementPrint
            // 
            resources.ApplyResources(this.tsbIsElementPrint, "tsbIsElementPrint");
            this.tsbIsElementPrint.Checked = false;
            this.tsbIsElementPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbIsElementPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbElementPrint,
            this.tsbNoElementPrint});
            this.tsbIsElementPrint.Name = "tsbIsElementPrint";
            this.tsbIsElementPrint.Text = "打印优化";
            this.tsbNoElementPrint.Name = "tsbNoElementPrint";
            this.tsbNoElementPrint.Text = "总是以图形打印";
            resources.ApplyResources(this.tsbNoElementPrint, "tsbNoElementPrint");
            this.tsbNoElementPrint.Click += new System.EventHandler(this.tsbNoElementPrint_Click);
            // 
            // tsbElementPrint
            // 
            this.tsbElementPrint.Name = "tsbElementPrint";
            this.tsbElementPrint.Text = "使用打印机元素";
            resources.ApplyResources(this.tsbElementPrint, "tsbElementPrint");
            this.tsbElementPrint.Click += new System.EventHandler(this.tsbElementPrint_Click);
            // 
            // tsbItemHMirror
            // 
            this.tsbItemHMirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbItemHMirror.Name = "tsbItemHMirror";
            resources.ApplyResources(this.tsbItemHMirror, "tsbItemHMirror");
            this.tsbItemHMirror.Click += new System.EventHandler(this.tsbItemHMirror_Click);
            // 
            // tsbItemVMirror
            // 
            this.tsbItemVMirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbItemVMirror.Name = "tsbItemVMirror";
            resources.ApplyResources(this.tsbItemVMirror, "tsbItemVMirror");
            this.tsbItemVMirror.Click += new System.EventHandler(this.tsbItemVMirror_Click);
            // 
            // tsbItemHVMirror
            // 
            this.tsbItemHVMirror.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbItemHVMirror.Name = "tsbItemHVMirror";
            resources.ApplyResources(this.tsbItemHVMirror, "tsbItemHVMirror");
            this.tsbItemHVMirror.Click += new System.EventHandler(this.tsbItemHVMirror_Click);
            // 
            // tsbOverturn
            // 
            this.tsbOverturn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOverturn.Image = global::VelnoTix.Properties.Resources._30x30_翻转;
            resources.ApplyResources(this.tsbOverturn, "tsbOverturn");
            this.tsbOverturn.Name = "tsbOverturn";
            this.tsbOverturn.Click += new System.EventHandler(this.tsbOverturn_Click);
            // 
            // tsbUseDeviceFont
            // 
            resources.ApplyResources(this.tsbUseDeviceFont, "tsbUseDeviceFont");
            this.tsbUseDeviceFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUseDeviceFont.Name = "tsbUseDeviceFont";
            this.tsbUseDeviceFont.Click += new System.EventHandler(this.tsbUseDeviceFont_Click);
            // 
            // tsbArrayConfig
            // 
            resources.ApplyResources(this.tsbArrayConfig, "tsbArrayConfig");
            this.tsbArrayConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbArrayConfig.Image = global::VelnoTix.Properties.Resources._30x30_矩阵;
            this.tsbArrayConfig.Name = "tsbArrayConfig";
            this.tsbArrayConfig.Click += new System.EventHandler(this.tsbArrayConfig_Click);
            // 
            // tsbPreviewNum
            // 
            resources.ApplyResources(this.tsbPreviewNum, "tsbPreviewNum");
            this.tsbPreviewNum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPreviewNum.Image = global::VelnoTix.Properties.Resources._30x30_序号预览;
            this.tsbPreviewNum.Name = "tsbPreviewNum";
            this.tsbPreviewNum.Click += new System.EventHandler(this.tsbPreviewNum_Click);
            // 
            // btnAddSubPage
            // 
            resources.ApplyResources(this.btnAddSubPage, "btnAddSubPage");
            this.btnAddSubPage.FlatAppearance.BorderSize = 0;
            this.btnAddSubPage.Image = global::VelnoTix.Properties.Resources._20x20_新建1;
            this.btnAddSubPage.Name = "btnAddSubPage";
            this.btnAddSubPage.UseVisualStyleBackColor = true;
            this.btnAddSubPage.Click += new System.EventHandler(this.btnAddSubPage_Click);
            // 
            // tsbCloud
            // 
            this.tsbCloud.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCloud.Image = global::VelnoTix.Properties.Resources._30x30_云端;
            this.tsbCloud.Name = "tsbCloud";
            resources.ApplyResources(this.tsbCloud, "tsbCloud");
            this.tsbCloud.Click += new System.EventHandler(this.tsbDatabase_Click);
            // 
            // PaintDocument
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.tlsColors);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.paintBoard);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaintDocument";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PaintDocument_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaintDocument_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaintDocument_KeyDown);
            this.Resize += new System.EventHandler(this.PaintDocument_Resize);
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabSubPages.ResumeLayout(false);
            this.pagesMenu.ResumeLayout(false);
            this.drawObjectMenu.ResumeLayout(false);
            this.tlsColors.ResumeLayout(false);
            this.tlsColors.PerformLayout();
            this.pnlItemView.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
