using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.Forms;
namespace VelnoTix

{
    public partial class PaintDocument 
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintDocument));
            toolStripMain = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripSeparator5 = new ToolStripSeparator();
            toolStripSeparator7 = new ToolStripSeparator();
            tsbSingleChannel = new ToolStripButton();
            tsbDualChannel = new ToolStripButton();
            hScrollBar = new HScrollBar();
            tableLayoutPanel1 = new TableLayoutPanel();
            tabSubPages = new TabControlExtra();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            vScrollBar = new VScrollBar();
            pagesMenu = new ContextMenuStrip(components);
            tsmPagesAdd = new ToolStripMenuItem();
            tsmPagesCopy = new ToolStripMenuItem();
            tsmPagesImport = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            tsmPagesDelete = new ToolStripMenuItem();
            tsmDeleteAfterPages = new ToolStripMenuItem();
            tsmPagesRename = new ToolStripMenuItem();
            tsmPagesOrders = new ToolStripMenuItem();
            drawObjectMenu = new ContextMenuStrip(components);
            tsmCut = new ToolStripMenuItem();
            tsmCopy = new ToolStripMenuItem();
            复制到ToolStripMenuItem = new ToolStripMenuItem();
            tsmOtherPages = new ToolStripMenuItem();
            tsmFllowPages = new ToolStripMenuItem();
            tsmPaste = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripSeparator();
            tsmDelete = new ToolStripMenuItem();
            tsmClear = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            tsmAdd2Favorite = new ToolStripMenuItem();
            tsmApply = new ToolStripMenuItem();
            tsmApplyOther = new ToolStripMenuItem();
            tsmApplyFllow = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripSeparator();
            tsmLock = new ToolStripMenuItem();
            tsmUnlock = new ToolStripMenuItem();
            toolStripMenuItem5 = new ToolStripSeparator();
            tsmAdaptive = new ToolStripMenuItem();
            群组GToolStripMenuItem = new ToolStripMenuItem();
            tsmGroup = new ToolStripMenuItem();
            tsmUnGroup = new ToolStripMenuItem();
            顺序OToolStripMenuItem = new ToolStripMenuItem();
            tsmZIndexTop = new ToolStripMenuItem();
            tsmZIndexFront = new ToolStripMenuItem();
            tsmZIndexBottom = new ToolStripMenuItem();
            tsmZIndexBack = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            tsmSwitch = new ToolStripMenuItem();
            tsmProperty = new ToolStripMenuItem();
            tlsColors = new ToolStrip();
            hScrollBar1 = new HScrollBar();
            pnlPageView = new Panel();
            btnPageCopy = new Button();
            lblPageCount = new Label();
            btnCopyPage = new Button();
            btnDeletePage = new Button();
            btnAddPage = new Button();
            pnlItemView = new Panel();
            lvPagesPreview = new ListView();
            columnHeader1 = new ColumnHeader();
            lblPageLine = new Label();
            txtPageIndex = new TextBox();
            textBox = new TextBox();
            paintBoard = new PaintBoard();
            btnUpDown = new Vellevia.Forms.ButtonEx();
            btnPageDown = new Vellevia.Forms.FlatButton();
            btnPageUp = new Vellevia.Forms.FlatButton();
            tsbClrBlack = new ToolStripButton();
            tsbClrRed = new ToolStripButton();
            tsbClrBlue = new ToolStripButton();
            tsbClrWhite = new ToolStripButton();
            tsbClrGreen = new ToolStripButton();
            tsbClrDarkGreen = new ToolStripButton();
            tsbClrDarkBlue = new ToolStripButton();
            tsbClrYellow = new ToolStripButton();
            tsbClrGray = new ToolStripButton();
            tsbClrOrange = new ToolStripButton();
            tsbClrTransparent = new ToolStripButton();
            tsbClrGold = new ToolStripButton();
            tsbPointer = new ToolStripButton();
            tsbText = new ToolStripSplitCheckableButton(components);
            toolStripMenuItemTextNormal = new ToolStripMenuItem();
            toolStripMenuItemTextVertical = new ToolStripMenuItem();
            toolStripMenuItemTextArrangement = new ToolStripMenuItem();
            tsbLine = new ToolStripSplitCheckableButton(components);
            toolStripMenuItemLine = new ToolStripMenuItem();
            toolStripMenuItemCurve = new ToolStripMenuItem();
            toolStripMenuItemGuideLine = new ToolStripMenuItem();
            tsbShape = new ToolStripSplitCheckableButton(components);
            toolStripMenuItemRectangle = new ToolStripMenuItem();
            toolStripMenuItemRoundRectangle = new ToolStripMenuItem();
            toolStripMenuItemEllipse = new ToolStripMenuItem();
            toolStripMenuItemPolygon = new ToolStripMenuItem();
            tsmTriangle = new ToolStripMenuItem();
            toolStripMenuItemFillPie = new ToolStripMenuItem();
            tsmArrow = new ToolStripMenuItem();
            toolStripButton2 = new ToolStripButton();
            toolStripButton5 = new ToolStripButton();
            toolStripButton6 = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton4 = new ToolStripButton();
            toolStripButton1 = new ToolStripButton();
            tsbTable = new ToolStripButton();
            tsbCable = new ToolStripButton();
            tsbCut = new ToolStripButton();
            tsbCopy = new ToolStripButton();
            tsbPaste = new ToolStripButton();
            tsbUndo = new ToolStripButton();
            tsbRedo = new ToolStripButton();
            tsbDelete = new ToolStripButton();
            tsbProperty = new ToolStripButton();
            autoText = new ToolStripButton();
            tsbDatabase = new ToolStripButton();
            tsbReverse = new ToolStripButton();
            tsbPurchase = new ToolStripButton();
            tsbSave = new ToolStripButton();
            tsbPreview = new ToolStripButton();
            tsbprint = new ToolStripButton();
            tsbCollect = new ToolStripButton();
            tsbgridline = new ToolStripButton();
            tsbMirror = new ToolStripSplitCheckableButton(components);
            tsbMirrorNone = new ToolStripMenuItem();
            tsbItemHMirror = new ToolStripMenuItem();
            tsbItemVMirror = new ToolStripMenuItem();
            tsbItemHVMirror = new ToolStripMenuItem();
            tsbOverturn = new ToolStripButton();
            tsbUseDeviceFont = new ToolStripButton();
            tsbArrayConfig = new ToolStripButton();
            tsbPreviewNum = new ToolStripButton();
            btnAddSubPage = new Button();
            tsbCloud = new ToolStripButton();
            toolStripMain.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tabSubPages.SuspendLayout();
            pagesMenu.SuspendLayout();
            drawObjectMenu.SuspendLayout();
            tlsColors.SuspendLayout();
            pnlPageView.SuspendLayout();
            pnlItemView.SuspendLayout();
            SuspendLayout();
            // 
            // toolStripMain
            // 
            toolStripMain.GripMargin = new Padding(0);
            toolStripMain.GripStyle = ToolStripGripStyle.Hidden;
            toolStripMain.ImageScalingSize = new System.Drawing.Size(30, 30);
            toolStripMain.Items.AddRange(new ToolStripItem[] { tsbPointer, tsbText, tsbLine, tsbShape, toolStripButton2, toolStripButton5, toolStripButton6, toolStripButton3, toolStripButton4, toolStripButton1, tsbTable, tsbCable, toolStripSeparator1, tsbCut, tsbCopy, tsbPaste, toolStripSeparator2, tsbUndo, tsbRedo, toolStripSeparator3, tsbDelete, toolStripSeparator4, tsbProperty, autoText, toolStripSeparator5, tsbDatabase, tsbReverse, toolStripSeparator7, tsbPurchase, tsbSave, tsbPreview, tsbprint, tsbCollect, tsbgridline, tsbMirror, tsbOverturn, tsbSingleChannel, tsbDualChannel, tsbUseDeviceFont, tsbArrayConfig, tsbPreviewNum });
            resources.ApplyResources(toolStripMain, "toolStripMain");
            toolStripMain.Name = "toolStripMain";
            toolStripMain.RenderMode = ToolStripRenderMode.System;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsbSingleChannel
            // 
            tsbSingleChannel.Checked = true;
            tsbSingleChannel.CheckState = CheckState.Checked;
            tsbSingleChannel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbSingleChannel.Name = "tsbSingleChannel";
            resources.ApplyResources(tsbSingleChannel, "tsbSingleChannel");
            tsbSingleChannel.Click += tsbSingleChannel_Click;
            // 
            // tsbDualChannel
            // 
            tsbDualChannel.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbDualChannel.Name = "tsbDualChannel";
            resources.ApplyResources(tsbDualChannel, "tsbDualChannel");
            tsbDualChannel.Click += tsbDualChannel_Click;
            // 
            // hScrollBar
            // 
            resources.ApplyResources(hScrollBar, "hScrollBar");
            hScrollBar.Name = "hScrollBar";
            hScrollBar.ValueChanged += hScrollBar_ValueChanged;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            tableLayoutPanel1.Controls.Add(hScrollBar, 2, 0);
            tableLayoutPanel1.Controls.Add(tabSubPages, 0, 0);
            tableLayoutPanel1.Controls.Add(btnAddSubPage, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tabSubPages
            // 
            resources.ApplyResources(tabSubPages, "tabSubPages");
            tabSubPages.Controls.Add(tabPage1);
            tabSubPages.Controls.Add(tabPage2);
            tabSubPages.DisplayStyle = System.Windows.Forms.TabStyle.ChromeWithCloser;
            tabSubPages.DisplayStyleProvider.BlendStyle = System.Windows.Forms.BlendStyle.Normal;
            tabSubPages.DisplayStyleProvider.BorderColorDisabled = System.Drawing.SystemColors.ControlLight;
            tabSubPages.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(127, 157, 185);
            tabSubPages.DisplayStyleProvider.BorderColorHighlighted = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.BorderColorSelected = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.BorderColorUnselected = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorFocused = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorFocusedActive = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorHighlighted = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorHighlightedActive = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorSelected = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorSelectedActive = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonFillColorUnselected = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorFocused = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorFocusedActive = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorHighlighted = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorHighlightedActive = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorSelected = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorSelectedActive = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserButtonOutlineColorUnselected = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.CloserColorFocused = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserColorFocusedActive = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserColorHighlighted = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserColorHighlightedActive = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserColorSelected = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserColorSelectedActive = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.CloserColorUnselected = System.Drawing.Color.Empty;
            tabSubPages.DisplayStyleProvider.FocusTrack = true;
            tabSubPages.DisplayStyleProvider.HotTrack = false;
            tabSubPages.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            tabSubPages.DisplayStyleProvider.Opacity = 1F;
            tabSubPages.DisplayStyleProvider.Overlap = 7;
            tabSubPages.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
            tabSubPages.DisplayStyleProvider.PageBackgroundColorDisabled = System.Drawing.SystemColors.Control;
            tabSubPages.DisplayStyleProvider.PageBackgroundColorFocused = System.Drawing.SystemColors.ControlLight;
            tabSubPages.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.FromArgb(236, 244, 252);
            tabSubPages.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            tabSubPages.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            tabSubPages.DisplayStyleProvider.Radius = 10;
            tabSubPages.DisplayStyleProvider.SelectedTabIsLarger = true;
            tabSubPages.DisplayStyleProvider.ShowTabCloser = false;
            tabSubPages.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            tabSubPages.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            tabSubPages.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            tabSubPages.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            tabSubPages.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(236, 244, 252);
            tabSubPages.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(221, 237, 252);
            tabSubPages.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            tabSubPages.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            tabSubPages.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.Color.FromArgb(175, 175, 175);
            tabSubPages.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.Color.FromArgb(175, 175, 175);
            tabSubPages.DisplayStyleProvider.TabPageMargin = new Padding(1);
            tabSubPages.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            tabSubPages.DisplayStyleProvider.TextColorFocused = System.Drawing.SystemColors.ControlText;
            tabSubPages.DisplayStyleProvider.TextColorHighlighted = System.Drawing.SystemColors.ControlText;
            tabSubPages.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            tabSubPages.DisplayStyleProvider.TextColorUnselected = System.Drawing.SystemColors.ControlText;
            tabSubPages.Name = "tabSubPages";
            tabSubPages.SelectedIndex = 0;
            tabSubPages.SelectedIndexChanged += tabSubPages_SelectedIndexChanged;
            tabSubPages.Deselecting += tabSubPages_Deselecting;
            tabSubPages.MouseClick += tabSubPages_MouseClick;
            // 
            // tabPage1
            // 
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // vScrollBar
            // 
            resources.ApplyResources(vScrollBar, "vScrollBar");
            vScrollBar.LargeChange = 90;
            vScrollBar.Name = "vScrollBar";
            vScrollBar.ValueChanged += vScrollBar_ValueChanged;
            // 
            // pagesMenu
            // 
            pagesMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            pagesMenu.Items.AddRange(new ToolStripItem[] { tsmPagesAdd, tsmPagesCopy, tsmPagesImport, toolStripSeparator6, tsmPagesDelete, tsmDeleteAfterPages, tsmPagesRename, tsmPagesOrders });
            pagesMenu.Name = "pagesMenu";
            resources.ApplyResources(pagesMenu, "pagesMenu");
            // 
            // tsmPagesAdd
            // 
            tsmPagesAdd.Name = "tsmPagesAdd";
            resources.ApplyResources(tsmPagesAdd, "tsmPagesAdd");
            tsmPagesAdd.Click += tsmPagesAdd_Click;
            // 
            // tsmPagesCopy
            // 
            tsmPagesCopy.Name = "tsmPagesCopy";
            resources.ApplyResources(tsmPagesCopy, "tsmPagesCopy");
            // 
            // tsmPagesImport
            // 
            tsmPagesImport.Name = "tsmPagesImport";
            resources.ApplyResources(tsmPagesImport, "tsmPagesImport");
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmPagesDelete
            // 
            tsmPagesDelete.Name = "tsmPagesDelete";
            resources.ApplyResources(tsmPagesDelete, "tsmPagesDelete");
            tsmPagesDelete.Click += tsmPagesDelete_Click;
            // 
            // tsmDeleteAfterPages
            // 
            tsmDeleteAfterPages.Name = "tsmDeleteAfterPages";
            resources.ApplyResources(tsmDeleteAfterPages, "tsmDeleteAfterPages");
            tsmDeleteAfterPages.Click += tsmDeleteAfterPages_Click;
            // 
            // tsmPagesRename
            // 
            tsmPagesRename.Name = "tsmPagesRename";
            resources.ApplyResources(tsmPagesRename, "tsmPagesRename");
            // 
            // tsmPagesOrders
            // 
            tsmPagesOrders.Name = "tsmPagesOrders";
            resources.ApplyResources(tsmPagesOrders, "tsmPagesOrders");
            // 
            // drawObjectMenu
            // 
            drawObjectMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            drawObjectMenu.Items.AddRange(new ToolStripItem[] { tsmCut, tsmCopy, 复制到ToolStripMenuItem, tsmPaste, toolStripMenuItem4, tsmDelete, tsmClear, toolStripMenuItem1, tsmAdd2Favorite, tsmApply, toolStripMenuItem3, tsmLock, tsmUnlock, toolStripMenuItem5, tsmAdaptive, 群组GToolStripMenuItem, 顺序OToolStripMenuItem, toolStripMenuItem2, tsmSwitch, tsmProperty });
            drawObjectMenu.Name = "drawObjectMenu";
            resources.ApplyResources(drawObjectMenu, "drawObjectMenu");
            drawObjectMenu.Opening += drawObjectMenu_Opening;
            drawObjectMenu.Opened += drawObjectMenu_Opened;
            // 
            // tsmCut
            // 
            tsmCut.Name = "tsmCut";
            resources.ApplyResources(tsmCut, "tsmCut");
            tsmCut.Click += tsmCut_Click;
            // 
            // tsmCopy
            // 
            tsmCopy.Name = "tsmCopy";
            resources.ApplyResources(tsmCopy, "tsmCopy");
            tsmCopy.Click += tsmCopy_Click;
            // 
            // 复制到ToolStripMenuItem
            // 
            复制到ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { tsmOtherPages, tsmFllowPages });
            复制到ToolStripMenuItem.Name = "复制到ToolStripMenuItem";
            resources.ApplyResources(复制到ToolStripMenuItem, "复制到ToolStripMenuItem");
            // 
            // tsmOtherPages
            // 
            tsmOtherPages.Name = "tsmOtherPages";
            resources.ApplyResources(tsmOtherPages, "tsmOtherPages");
            tsmOtherPages.Click += tsmOtherPages_Click;
            // 
            // tsmFllowPages
            // 
            tsmFllowPages.Name = "tsmFllowPages";
            resources.ApplyResources(tsmFllowPages, "tsmFllowPages");
            tsmFllowPages.Click += tsmFllowPages_Click;
            // 
            // tsmPaste
            // 
            tsmPaste.Name = "tsmPaste";
            resources.ApplyResources(tsmPaste, "tsmPaste");
            tsmPaste.Click += tsmPaste_Click;
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // tsmDelete
            // 
            tsmDelete.Name = "tsmDelete";
            resources.ApplyResources(tsmDelete, "tsmDelete");
            tsmDelete.Click += tsmDelete_Click;
            // 
            // tsmClear
            // 
            tsmClear.Name = "tsmClear";
            resources.ApplyResources(tsmClear, "tsmClear");
            tsmClear.Click += tsmClear_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmAdd2Favorite
            // 
            tsmAdd2Favorite.Name = "tsmAdd2Favorite";
            resources.ApplyResources(tsmAdd2Favorite, "tsmAdd2Favorite");
            tsmAdd2Favorite.Click += tsmAdd2Favorite_Click;
            // 
            // tsmApply
            // 
            tsmApply.DropDownItems.AddRange(new ToolStripItem[] { tsmApplyOther, tsmApplyFllow });
            tsmApply.Name = "tsmApply";
            resources.ApplyResources(tsmApply, "tsmApply");
            // 
            // tsmApplyOther
            // 
            tsmApplyOther.Name = "tsmApplyOther";
            resources.ApplyResources(tsmApplyOther, "tsmApplyOther");
            tsmApplyOther.Click += tsmApplyOther_Click;
            // 
            // tsmApplyFllow
            // 
            tsmApplyFllow.Name = "tsmApplyFllow";
            resources.ApplyResources(tsmApplyFllow, "tsmApplyFllow");
            tsmApplyFllow.Click += tsmApplyFllow_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // tsmLock
            // 
            tsmLock.Name = "tsmLock";
            resources.ApplyResources(tsmLock, "tsmLock");
            tsmLock.Click += tsmLock_Click;
            // 
            // tsmUnlock
            // 
            tsmUnlock.Name = "tsmUnlock";
            resources.ApplyResources(tsmUnlock, "tsmUnlock");
            tsmUnlock.Click += tsmUnlock_Click;
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // tsmAdaptive
            // 
            tsmAdaptive.Name = "tsmAdaptive";
            resources.ApplyResources(tsmAdaptive, "tsmAdaptive");
            tsmAdaptive.Click += tsmAdaptive_Click;
            // 
            // 群组GToolStripMenuItem
            // 
            群组GToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { tsmGroup, tsmUnGroup });
            群组GToolStripMenuItem.Name = "群组GToolStripMenuItem";
            resources.ApplyResources(群组GToolStripMenuItem, "群组GToolStripMenuItem");
            // 
            // tsmGroup
            // 
            tsmGroup.Name = "tsmGroup";
            resources.ApplyResources(tsmGroup, "tsmGroup");
            tsmGroup.Click += tsmGroup_Click;
            // 
            // tsmUnGroup
            // 
            tsmUnGroup.Name = "tsmUnGroup";
            resources.ApplyResources(tsmUnGroup, "tsmUnGroup");
            tsmUnGroup.Click += tsmUnGroup_Click;
            // 
            // 顺序OToolStripMenuItem
            // 
            顺序OToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { tsmZIndexTop, tsmZIndexFront, tsmZIndexBottom, tsmZIndexBack });
            顺序OToolStripMenuItem.Name = "顺序OToolStripMenuItem";
            resources.ApplyResources(顺序OToolStripMenuItem, "顺序OToolStripMenuItem");
            // 
            // tsmZIndexTop
            // 
            tsmZIndexTop.Name = "tsmZIndexTop";
            resources.ApplyResources(tsmZIndexTop, "tsmZIndexTop");
            tsmZIndexTop.Click += tsmZIndexTop_Click;
            // 
            // tsmZIndexFront
            // 
            tsmZIndexFront.Name = "tsmZIndexFront";
            resources.ApplyResources(tsmZIndexFront, "tsmZIndexFront");
            tsmZIndexFront.Click += tsmZIndexFront_Click;
            // 
            // tsmZIndexBottom
            // 
            tsmZIndexBottom.Name = "tsmZIndexBottom";
            resources.ApplyResources(tsmZIndexBottom, "tsmZIndexBottom");
            tsmZIndexBottom.Click += tsmZIndexBottom_Click;
            // 
            // tsmZIndexBack
            // 
            tsmZIndexBack.Name = "tsmZIndexBack";
            resources.ApplyResources(tsmZIndexBack, "tsmZIndexBack");
            tsmZIndexBack.Click += tsmZIndexBack_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // tsmSwitch
            // 
            tsmSwitch.Name = "tsmSwitch";
            resources.ApplyResources(tsmSwitch, "tsmSwitch");
            // 
            // tsmProperty
            // 
            tsmProperty.Name = "tsmProperty";
            resources.ApplyResources(tsmProperty, "tsmProperty");
            tsmProperty.Click += tsmProperty_Click;
            // 
            // tlsColors
            // 
            resources.ApplyResources(tlsColors, "tlsColors");
            tlsColors.Items.AddRange(new ToolStripItem[] { tsbClrBlack, tsbClrRed, tsbClrBlue, tsbClrWhite, tsbClrGreen, tsbClrDarkGreen, tsbClrDarkBlue, tsbClrYellow, tsbClrGray, tsbClrOrange, tsbClrTransparent, tsbClrGold });
            tlsColors.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            tlsColors.Name = "tlsColors";
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(hScrollBar1, "hScrollBar1");
            hScrollBar1.LargeChange = 90;
            hScrollBar1.Name = "hScrollBar1";
            hScrollBar1.ValueChanged += hScrollBar_ValueChanged;
            // 
            // pnlPageView
            // 
            pnlPageView.BorderStyle = BorderStyle.Fixed3D;
            pnlPageView.Controls.Add(btnPageCopy);
            pnlPageView.Controls.Add(lblPageCount);
            pnlPageView.Controls.Add(btnUpDown);
            pnlPageView.Controls.Add(btnPageDown);
            pnlPageView.Controls.Add(btnPageUp);
            pnlPageView.Controls.Add(btnCopyPage);
            pnlPageView.Controls.Add(btnDeletePage);
            pnlPageView.Controls.Add(btnAddPage);
            pnlPageView.Controls.Add(pnlItemView);
            pnlPageView.Controls.Add(lblPageLine);
            pnlPageView.Controls.Add(txtPageIndex);
            resources.ApplyResources(pnlPageView, "pnlPageView");
            pnlPageView.Name = "pnlPageView";
            // 
            // btnPageCopy
            // 
            resources.ApplyResources(btnPageCopy, "btnPageCopy");
            btnPageCopy.Name = "btnPageCopy";
            btnPageCopy.UseVisualStyleBackColor = true;
            btnPageCopy.Click += btnPageCopy_Click;
            // 
            // lblPageCount
            // 
            resources.ApplyResources(lblPageCount, "lblPageCount");
            lblPageCount.Name = "lblPageCount";
            // 
            // btnCopyPage
            // 
            resources.ApplyResources(btnCopyPage, "btnCopyPage");
            btnCopyPage.Name = "btnCopyPage";
            btnCopyPage.UseVisualStyleBackColor = true;
            btnCopyPage.Click += btnCopyPage_Click;
            // 
            // btnDeletePage
            // 
            resources.ApplyResources(btnDeletePage, "btnDeletePage");
            btnDeletePage.Name = "btnDeletePage";
            btnDeletePage.UseVisualStyleBackColor = true;
            btnDeletePage.Click += btnDeletePage_Click;
            // 
            // btnAddPage
            // 
            resources.ApplyResources(btnAddPage, "btnAddPage");
            btnAddPage.Name = "btnAddPage";
            btnAddPage.UseVisualStyleBackColor = true;
            btnAddPage.Click += btnAddPage_Click;
            // 
            // pnlItemView
            // 
            resources.ApplyResources(pnlItemView, "pnlItemView");
            pnlItemView.Controls.Add(lvPagesPreview);
            pnlItemView.Name = "pnlItemView";
            // 
            // lvPagesPreview
            // 
            resources.ApplyResources(lvPagesPreview, "lvPagesPreview");
            lvPagesPreview.AutoArrange = false;
            lvPagesPreview.BackColor = System.Drawing.SystemColors.Control;
            lvPagesPreview.BorderStyle = BorderStyle.None;
            lvPagesPreview.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
            lvPagesPreview.HideSelection = false;
            lvPagesPreview.MultiSelect = false;
            lvPagesPreview.Name = "lvPagesPreview";
            lvPagesPreview.OwnerDraw = true;
            lvPagesPreview.Scrollable = false;
            lvPagesPreview.TileSize = new System.Drawing.Size(300, 96);
            lvPagesPreview.UseCompatibleStateImageBehavior = false;
            lvPagesPreview.View = View.Tile;
            lvPagesPreview.DrawItem += lvPagesPreview_DrawItem;
            lvPagesPreview.SelectedIndexChanged += lvPagesPreview_SelectedIndexChanged;
            lvPagesPreview.SizeChanged += lvPagesPreview_SizeChanged;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // lblPageLine
            // 
            resources.ApplyResources(lblPageLine, "lblPageLine");
            lblPageLine.Name = "lblPageLine";
            // 
            // txtPageIndex
            // 
            txtPageIndex.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(txtPageIndex, "txtPageIndex");
            txtPageIndex.Name = "txtPageIndex";
            txtPageIndex.TabStop = false;
            txtPageIndex.KeyDown += txtPageIndex_KeyDown;
            txtPageIndex.KeyPress += txtPageIndex_KeyPress;
            txtPageIndex.Leave += txtPageIndex_Leave;
            // 
            // textBox
            // 
            resources.ApplyResources(textBox, "textBox");
            textBox.Name = "textBox";
            textBox.TextChanged += textBox_TextChanged;
            // 
            // paintBoard
            // 
            resources.ApplyResources(paintBoard, "paintBoard");
            paintBoard.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            paintBoard.BorderStyle = BorderStyle.Fixed3D;
            paintBoard.DPI = 11.8f;
            paintBoard.Name = "paintBoard";
            paintBoard.ShowRule = false;
            paintBoard.Resize += paintBoard_Resize;
            // 
            // btnUpDown
            // 
            resources.ApplyResources(btnUpDown, "btnUpDown");
            btnUpDown.Checkable = false;
            btnUpDown.Checked = false;
            btnUpDown.CheckedColor = System.Drawing.Color.LightGray;
            btnUpDown.DrawBorderOnChecked = false;
            btnUpDown.GroupId = 0;
            btnUpDown.Image = VelnoTix.Properties.Resources.硕方云_down1;
            btnUpDown.Name = "btnUpDown";
            btnUpDown.Tag = "下";
            btnUpDown.UseVisualStyleBackColor = true;
            btnUpDown.Click += btnUpDown_Click;
            // 
            // btnPageDown
            // 
            resources.ApplyResources(btnPageDown, "btnPageDown");
            btnPageDown.FlatAppearance.BorderSize = 0;
            btnPageDown.Image = VelnoTix.Properties.Resources.right;
            btnPageDown.Name = "btnPageDown";
            btnPageDown.UseVisualStyleBackColor = true;
            btnPageDown.Click += btnPageDown_Click;
            // 
            // btnPageUp
            // 
            resources.ApplyResources(btnPageUp, "btnPageUp");
            btnPageUp.FlatAppearance.BorderSize = 0;
            btnPageUp.Image = VelnoTix.Properties.Resources.left;
            btnPageUp.Name = "btnPageUp";
            btnPageUp.UseVisualStyleBackColor = true;
            btnPageUp.Click += btnPageUp_Click;
            // 
            // tsbClrBlack
            // 
            tsbClrBlack.Checked = true;
            tsbClrBlack.CheckState = CheckState.Checked;
            tsbClrBlack.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrBlack, "tsbClrBlack");
            tsbClrBlack.Name = "tsbClrBlack";
            tsbClrBlack.Click += tsbCrlCorlorClick;
            // 
            // tsbClrRed
            // 
            tsbClrRed.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrRed, "tsbClrRed");
            tsbClrRed.Name = "tsbClrRed";
            tsbClrRed.Click += tsbCrlCorlorClick;
            // 
            // tsbClrBlue
            // 
            tsbClrBlue.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrBlue, "tsbClrBlue");
            tsbClrBlue.Name = "tsbClrBlue";
            tsbClrBlue.Click += tsbCrlCorlorClick;
            // 
            // tsbClrWhite
            // 
            tsbClrWhite.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrWhite, "tsbClrWhite");
            tsbClrWhite.Name = "tsbClrWhite";
            tsbClrWhite.Click += tsbCrlCorlorClick;
            // 
            // tsbClrGreen
            // 
            tsbClrGreen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrGreen, "tsbClrGreen");
            tsbClrGreen.Name = "tsbClrGreen";
            tsbClrGreen.Click += tsbCrlCorlorClick;
            // 
            // tsbClrDarkGreen
            // 
            tsbClrDarkGreen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrDarkGreen, "tsbClrDarkGreen");
            tsbClrDarkGreen.Name = "tsbClrDarkGreen";
            tsbClrDarkGreen.Click += tsbCrlCorlorClick;
            // 
            // tsbClrDarkBlue
            // 
            tsbClrDarkBlue.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrDarkBlue, "tsbClrDarkBlue");
            tsbClrDarkBlue.Name = "tsbClrDarkBlue";
            tsbClrDarkBlue.Click += tsbCrlCorlorClick;
            // 
            // tsbClrYellow
            // 
            tsbClrYellow.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrYellow, "tsbClrYellow");
            tsbClrYellow.Name = "tsbClrYellow";
            tsbClrYellow.Click += tsbCrlCorlorClick;
            // 
            // tsbClrGray
            // 
            tsbClrGray.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrGray, "tsbClrGray");
            tsbClrGray.Name = "tsbClrGray";
            tsbClrGray.Click += tsbCrlCorlorClick;
            // 
            // tsbClrOrange
            // 
            tsbClrOrange.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrOrange, "tsbClrOrange");
            tsbClrOrange.Name = "tsbClrOrange";
            tsbClrOrange.Click += tsbCrlCorlorClick;
            // 
            // tsbClrTransparent
            // 
            tsbClrTransparent.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrTransparent, "tsbClrTransparent");
            tsbClrTransparent.Name = "tsbClrTransparent";
            tsbClrTransparent.Click += tsbCrlCorlorClick;
            // 
            // tsbClrGold
            // 
            tsbClrGold.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsbClrGold, "tsbClrGold");
            tsbClrGold.Name = "tsbClrGold";
            tsbClrGold.Click += tsbCrlCorlorClick;
            // 
            // tsbPointer
            // 
            resources.ApplyResources(tsbPointer, "tsbPointer");
            tsbPointer.Checked = true;
            tsbPointer.CheckOnClick = true;
            tsbPointer.CheckState = CheckState.Checked;
            tsbPointer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbPointer.Image = VelnoTix.Properties.Resources._30x30_选择;
            tsbPointer.Margin = new Padding(0, 1, 5, 2);
            tsbPointer.Name = "tsbPointer";
            tsbPointer.Click += tsbPointer_Click;
            // 
            // tsbText
            // 
            resources.ApplyResources(tsbText, "tsbText");
            tsbText.Checked = false;
            tsbText.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbText.DropDownButtonWidth = 15;
            tsbText.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemTextNormal, toolStripMenuItemTextVertical, toolStripMenuItemTextArrangement });
            tsbText.Image = VelnoTix.Properties.Resources._30x30_TextNormal;
            tsbText.Margin = new Padding(0, 1, 5, 2);
            tsbText.Name = "tsbText";
            tsbText.ButtonClick += tsbText_ButtonClick;
            // 
            // toolStripMenuItemTextNormal
            // 
            resources.ApplyResources(toolStripMenuItemTextNormal, "toolStripMenuItemTextNormal");
            toolStripMenuItemTextNormal.Image = VelnoTix.Properties.Resources._30x30_TextNormal;
            toolStripMenuItemTextNormal.Name = "toolStripMenuItemTextNormal";
            toolStripMenuItemTextNormal.Click += toolStripMenuItemTextNormal_Click;
            // 
            // toolStripMenuItemTextVertical
            // 
            resources.ApplyResources(toolStripMenuItemTextVertical, "toolStripMenuItemTextVertical");
            toolStripMenuItemTextVertical.Image = VelnoTix.Properties.Resources._30x30_TextVertical;
            toolStripMenuItemTextVertical.Name = "toolStripMenuItemTextVertical";
            toolStripMenuItemTextVertical.Click += toolStripMenuItemTextVertical_Click;
            // 
            // toolStripMenuItemTextArrangement
            // 
            resources.ApplyResources(toolStripMenuItemTextArrangement, "toolStripMenuItemTextArrangement");
            toolStripMenuItemTextArrangement.Image = VelnoTix.Properties.Resources._30x30_TextArrangement;
            toolStripMenuItemTextArrangement.Name = "toolStripMenuItemTextArrangement";
            toolStripMenuItemTextArrangement.Click += toolStripMenuItemTextArrangement_Click;
            // 
            // tsbLine
            // 
            resources.ApplyResources(tsbLine, "tsbLine");
            tsbLine.Checked = false;
            tsbLine.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbLine.DropDownButtonWidth = 15;
            tsbLine.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemLine, toolStripMenuItemCurve, toolStripMenuItemGuideLine });
            tsbLine.Image = VelnoTix.Properties.Resources._30x30_Line;
            tsbLine.Margin = new Padding(0, 1, 5, 2);
            tsbLine.Name = "tsbLine";
            tsbLine.ButtonClick += tsbLine_ButtonClick;
            // 
            // toolStripMenuItemLine
            // 
            resources.ApplyResources(toolStripMenuItemLine, "toolStripMenuItemLine");
            toolStripMenuItemLine.Checked = true;
            toolStripMenuItemLine.CheckState = CheckState.Checked;
            toolStripMenuItemLine.Image = VelnoTix.Properties.Resources._30x30_Line;
            toolStripMenuItemLine.Name = "toolStripMenuItemLine";
            toolStripMenuItemLine.Click += toolStripMenuItemLine_Click;
            // 
            // toolStripMenuItemCurve
            // 
            resources.ApplyResources(toolStripMenuItemCurve, "toolStripMenuItemCurve");
            toolStripMenuItemCurve.Image = VelnoTix.Properties.Resources._30x30_Curve;
            toolStripMenuItemCurve.Name = "toolStripMenuItemCurve";
            toolStripMenuItemCurve.Click += toolStripMenuItemCurve_Click;
            // 
            // toolStripMenuItemGuideLine
            // 
            resources.ApplyResources(toolStripMenuItemGuideLine, "toolStripMenuItemGuideLine");
            toolStripMenuItemGuideLine.Image = VelnoTix.Properties.Resources._30x30_GuideLine;
            toolStripMenuItemGuideLine.Name = "toolStripMenuItemGuideLine";
            toolStripMenuItemGuideLine.Click += toolStripMenuItemGuideLine_Click;
            // 
            // tsbShape
            // 
            resources.ApplyResources(tsbShape, "tsbShape");
            tsbShape.Checked = false;
            tsbShape.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbShape.DropDownButtonWidth = 15;
            tsbShape.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemRectangle, toolStripMenuItemRoundRectangle, toolStripMenuItemEllipse, toolStripMenuItemPolygon, tsmTriangle, toolStripMenuItemFillPie, tsmArrow });
            tsbShape.Image = VelnoTix.Properties.Resources._30x30_矩形;
            tsbShape.Name = "tsbShape";
            tsbShape.ButtonClick += tsbShape_ButtonClick;
            // 
            // toolStripMenuItemRectangle
            // 
            resources.ApplyResources(toolStripMenuItemRectangle, "toolStripMenuItemRectangle");
            toolStripMenuItemRectangle.Image = VelnoTix.Properties.Resources._30x30_矩形;
            toolStripMenuItemRectangle.Name = "toolStripMenuItemRectangle";
            toolStripMenuItemRectangle.Click += toolStripMenuItemRectangle_Click;
            // 
            // toolStripMenuItemRoundRectangle
            // 
            resources.ApplyResources(toolStripMenuItemRoundRectangle, "toolStripMenuItemRoundRectangle");
            toolStripMenuItemRoundRectangle.Image = VelnoTix.Properties.Resources._30x30_圆角框;
            toolStripMenuItemRoundRectangle.Name = "toolStripMenuItemRoundRectangle";
            toolStripMenuItemRoundRectangle.Click += toolStripMenuItemRoundRectangle_Click;
            // 
            // toolStripMenuItemEllipse
            // 
            resources.ApplyResources(toolStripMenuItemEllipse, "toolStripMenuItemEllipse");
            toolStripMenuItemEllipse.Image = VelnoTix.Properties.Resources._30x30_椭圆;
            toolStripMenuItemEllipse.Name = "toolStripMenuItemEllipse";
            toolStripMenuItemEllipse.Click += toolStripMenuItemEllipse_Click;
            // 
            // toolStripMenuItemPolygon
            // 
            resources.ApplyResources(toolStripMenuItemPolygon, "toolStripMenuItemPolygon");
            toolStripMenuItemPolygon.Image = VelnoTix.Properties.Resources._30x30_多边形;
            toolStripMenuItemPolygon.Name = "toolStripMenuItemPolygon";
            toolStripMenuItemPolygon.Click += toolStripMenuItemPolygon_Click;
            // 
            // tsmTriangle
            // 
            resources.ApplyResources(tsmTriangle, "tsmTriangle");
            tsmTriangle.Image = VelnoTix.Properties.Resources._30x30_三角形;
            tsmTriangle.Name = "tsmTriangle";
            tsmTriangle.Click += tsmTriangle_Click;
            // 
            // toolStripMenuItemFillPie
            // 
            resources.ApplyResources(toolStripMenuItemFillPie, "toolStripMenuItemFillPie");
            toolStripMenuItemFillPie.Image = VelnoTix.Properties.Resources._30x30_圆形;
            toolStripMenuItemFillPie.Name = "toolStripMenuItemFillPie";
            toolStripMenuItemFillPie.Click += toolStripMenuItemFillPie_Click;
            // 
            // tsmArrow
            // 
            resources.ApplyResources(tsmArrow, "tsmArrow");
            tsmArrow.Image = VelnoTix.Properties.Resources._30x30_直角箭头;
            tsmArrow.Name = "tsmArrow";
            tsmArrow.Click += tsmArrow_Click;
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton2.Image = VelnoTix.Properties.Resources._30x30_矩形;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += toolStripMenuItemRectangle_Click;
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(toolStripButton5, "toolStripButton5");
            toolStripButton5.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton5.Image = VelnoTix.Properties.Resources._30x30_圆角框;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Click += toolStripMenuItemRoundRectangle_Click;
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(toolStripButton6, "toolStripButton6");
            toolStripButton6.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton6.Image = VelnoTix.Properties.Resources._30x30_圆形;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Click += toolStripMenuItemFillPie_Click;
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(toolStripButton3, "toolStripButton3");
            toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton3.Image = VelnoTix.Properties.Resources._30x30_椭圆;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Click += toolStripMenuItemEllipse_Click;
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(toolStripButton4, "toolStripButton4");
            toolStripButton4.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton4.Image = VelnoTix.Properties.Resources._30x30_多边形;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Click += toolStripMenuItemPolygon_Click;
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(toolStripButton1, "toolStripButton1");
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton1.Image = VelnoTix.Properties.Resources._30x30_三角形;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += tsmTriangle_Click;
            // 
            // tsbTable
            // 
            resources.ApplyResources(tsbTable, "tsbTable");
            tsbTable.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbTable.Image = VelnoTix.Properties.Resources._30x30_表格;
            tsbTable.Margin = new Padding(2, 1, 0, 2);
            tsbTable.Name = "tsbTable";
            tsbTable.Click += TsbTable_Click;
            // 
            // tsbCable
            // 
            resources.ApplyResources(tsbCable, "tsbCable");
            tsbCable.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbCable.Image = VelnoTix.Properties.Resources._30x30_线缆标签;
            tsbCable.Name = "tsbCable";
            tsbCable.Click += tsbCable_Click;
            // 
            // tsbCut
            // 
            resources.ApplyResources(tsbCut, "tsbCut");
            tsbCut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbCut.Image = VelnoTix.Properties.Resources._30x30_剪切;
            tsbCut.Name = "tsbCut";
            tsbCut.Click += tsbCut_Click;
            // 
            // tsbCopy
            // 
            resources.ApplyResources(tsbCopy, "tsbCopy");
            tsbCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbCopy.Image = VelnoTix.Properties.Resources._30x30_复制;
            tsbCopy.Name = "tsbCopy";
            tsbCopy.Click += tsbCopy_Click;
            // 
            // tsbPaste
            // 
            resources.ApplyResources(tsbPaste, "tsbPaste");
            tsbPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbPaste.Image = VelnoTix.Properties.Resources._30x30_粘贴;
            tsbPaste.Name = "tsbPaste";
            tsbPaste.Click += tsbPaste_Click;
            // 
            // tsbUndo
            // 
            resources.ApplyResources(tsbUndo, "tsbUndo");
            tsbUndo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbUndo.Image = VelnoTix.Properties.Resources._30x30_撤销;
            tsbUndo.Name = "tsbUndo";
            tsbUndo.Click += tsbUndo_Click;
            // 
            // tsbRedo
            // 
            resources.ApplyResources(tsbRedo, "tsbRedo");
            tsbRedo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbRedo.Image = VelnoTix.Properties.Resources._30x30_恢复;
            tsbRedo.Name = "tsbRedo";
            tsbRedo.Click += tsbRedo_Click;
            // 
            // tsbDelete
            // 
            resources.ApplyResources(tsbDelete, "tsbDelete");
            tsbDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbDelete.Image = VelnoTix.Properties.Resources._30x30_垃圾箱;
            tsbDelete.Margin = new Padding(3, 1, 3, 2);
            tsbDelete.Name = "tsbDelete";
            tsbDelete.Click += tsbDelete_Click;
            // 
            // tsbProperty
            // 
            resources.ApplyResources(tsbProperty, "tsbProperty");
            tsbProperty.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbProperty.Name = "tsbProperty";
            tsbProperty.Click += tsbProperty_Click;
            // 
            // autoText
            // 
            resources.ApplyResources(autoText, "autoText");
            autoText.DisplayStyle = ToolStripItemDisplayStyle.Image;
            autoText.Image = VelnoTix.Properties.Resources._3030AutoText;
            autoText.Name = "autoText";
            autoText.Click += autoText_Click;
            // 
            // tsbDatabase
            // 
            resources.ApplyResources(tsbDatabase, "tsbDatabase");
            tsbDatabase.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbDatabase.Image = VelnoTix.Properties.Resources._20x20_数据库;
            tsbDatabase.Margin = new Padding(4, 1, 4, 2);
            tsbDatabase.Name = "tsbDatabase";
            tsbDatabase.Padding = new Padding(5, 0, 5, 0);
            tsbDatabase.Click += tsbDatabase_Click;
            // 
            // tsbReverse
            // 
            resources.ApplyResources(tsbReverse, "tsbReverse");
            tsbReverse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbReverse.Image = VelnoTix.Properties.Resources.reservse;
            tsbReverse.Name = "tsbReverse";
            tsbReverse.Click += tsbReverse_Click;
            // 
            // tsbPurchase
            // 
            tsbPurchase.Alignment = ToolStripItemAlignment.Right;
            tsbPurchase.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbPurchase.Image = VelnoTix.Properties.Resources.purchse;
            resources.ApplyResources(tsbPurchase, "tsbPurchase");
            tsbPurchase.Name = "tsbPurchase";
            tsbPurchase.Click += tsbPurchase_Click;
            // 
            // tsbSave
            // 
            resources.ApplyResources(tsbSave, "tsbSave");
            tsbSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbSave.Image = VelnoTix.Properties.Resources._30x30_存储;
            tsbSave.Name = "tsbSave";
            tsbSave.Click += tsbSave_Click;
            // 
            // tsbPreview
            // 
            resources.ApplyResources(tsbPreview, "tsbPreview");
            tsbPreview.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbPreview.Image = VelnoTix.Properties.Resources._30x30_预览;
            tsbPreview.Name = "tsbPreview";
            tsbPreview.Click += tsbPreview_Click;
            // 
            // tsbprint
            // 
            resources.ApplyResources(tsbprint, "tsbprint");
            tsbprint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbprint.Image = VelnoTix.Properties.Resources._30x30_打印;
            tsbprint.Name = "tsbprint";
            tsbprint.Click += tsbprint_Click;
            // 
            // tsbCollect
            // 
            resources.ApplyResources(tsbCollect, "tsbCollect");
            tsbCollect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbCollect.Name = "tsbCollect";
            tsbCollect.Click += tsbCollect_Click;
            // 
            // tsbgridline
            // 
            resources.ApplyResources(tsbgridline, "tsbgridline");
            tsbgridline.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbgridline.Image = VelnoTix.Properties.Resources._30x30_网格线;
            tsbgridline.Name = "tsbgridline";
            tsbgridline.Click += tsbgridline_Click;
            // 
            // tsbMirror
            // 
            resources.ApplyResources(tsbMirror, "tsbMirror");
            tsbMirror.Checked = false;
            tsbMirror.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbMirror.DropDownItems.AddRange(new ToolStripItem[] { tsbMirrorNone, tsbItemHMirror, tsbItemVMirror, tsbItemHVMirror });
            tsbMirror.Name = "tsbMirror";
            // 
            // tsbMirrorNone
            // 
            tsbMirrorNone.Name = "tsbMirrorNone";
            resources.ApplyResources(tsbMirrorNone, "tsbMirrorNone");
            tsbMirrorNone.Click += tsbMirrorNone_Click;
            // 
            // tsbItemHMirror
            // 
            tsbItemHMirror.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbItemHMirror.Name = "tsbItemHMirror";
            resources.ApplyResources(tsbItemHMirror, "tsbItemHMirror");
            tsbItemHMirror.Click += tsbItemHMirror_Click;
            // 
            // tsbItemVMirror
            // 
            tsbItemVMirror.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbItemVMirror.Name = "tsbItemVMirror";
            resources.ApplyResources(tsbItemVMirror, "tsbItemVMirror");
            tsbItemVMirror.Click += tsbItemVMirror_Click;
            // 
            // tsbItemHVMirror
            // 
            tsbItemHVMirror.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbItemHVMirror.Name = "tsbItemHVMirror";
            resources.ApplyResources(tsbItemHVMirror, "tsbItemHVMirror");
            tsbItemHVMirror.Click += tsbItemHVMirror_Click;
            // 
            // tsbOverturn
            // 
            tsbOverturn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbOverturn.Image = VelnoTix.Properties.Resources._30x30_翻转;
            resources.ApplyResources(tsbOverturn, "tsbOverturn");
            tsbOverturn.Name = "tsbOverturn";
            tsbOverturn.Click += tsbOverturn_Click;
            // 
            // tsbUseDeviceFont
            // 
            resources.ApplyResources(tsbUseDeviceFont, "tsbUseDeviceFont");
            tsbUseDeviceFont.DisplayStyle = ToolStripItemDisplayStyle.Text;
            tsbUseDeviceFont.Name = "tsbUseDeviceFont";
            tsbUseDeviceFont.Click += tsbUseDeviceFont_Click;
            // 
            // tsbArrayConfig
            // 
            resources.ApplyResources(tsbArrayConfig, "tsbArrayConfig");
            tsbArrayConfig.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbArrayConfig.Image = VelnoTix.Properties.Resources._30x30_矩阵;
            tsbArrayConfig.Name = "tsbArrayConfig";
            tsbArrayConfig.Click += tsbArrayConfig_Click;
            // 
            // tsbPreviewNum
            // 
            resources.ApplyResources(tsbPreviewNum, "tsbPreviewNum");
            tsbPreviewNum.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbPreviewNum.Image = VelnoTix.Properties.Resources._30x30_序号预览;
            tsbPreviewNum.Name = "tsbPreviewNum";
            tsbPreviewNum.Click += tsbPreviewNum_Click;
            // 
            // btnAddSubPage
            // 
            resources.ApplyResources(btnAddSubPage, "btnAddSubPage");
            btnAddSubPage.FlatAppearance.BorderSize = 0;
            btnAddSubPage.Image = VelnoTix.Properties.Resources._20x20_新建1;
            btnAddSubPage.Name = "btnAddSubPage";
            btnAddSubPage.UseVisualStyleBackColor = true;
            btnAddSubPage.Click += btnAddSubPage_Click;
            // 
            // tsbCloud
            // 
            tsbCloud.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbCloud.Image = VelnoTix.Properties.Resources._30x30_云端;
            tsbCloud.Name = "tsbCloud";
            resources.ApplyResources(tsbCloud, "tsbCloud");
            tsbCloud.Click += tsbDatabase_Click;
            // 
            // PaintDocument
            // 
            resources.ApplyResources(this, "$this");
            ControlBox = false;
            Controls.Add(textBox);
            Controls.Add(pnlPageView);
            Controls.Add(hScrollBar1);
            Controls.Add(tlsColors);
            Controls.Add(vScrollBar);
            Controls.Add(toolStripMain);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(paintBoard);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PaintDocument";
            FormClosing += PaintDocument_FormClosing;
            FormClosed += PaintDocument_FormClosed;
            KeyDown += PaintDocument_KeyDown;
            Resize += PaintDocument_Resize;
            toolStripMain.ResumeLayout(false);
            toolStripMain.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tabSubPages.ResumeLayout(false);
            pagesMenu.ResumeLayout(false);
            drawObjectMenu.ResumeLayout(false);
            tlsColors.ResumeLayout(false);
            tlsColors.PerformLayout();
            pnlPageView.ResumeLayout(false);
            pnlPageView.PerformLayout();
            pnlItemView.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
