namespace VelnoTix.LansaVio
{
    partial class PaintDocument
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintDocument));
            this.hScrollBar = new System.Windows.Forms.HScrollBar();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tabSubPages = new System.Windows.Forms.TabControlExtra();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnAddSubPage = new System.Windows.Forms.Button();
            this.vScrollBar = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.pnlPageView = new System.Windows.Forms.Panel();
            this.btnCopyPage = new System.Windows.Forms.Button();
            this.btnDeletePage = new System.Windows.Forms.Button();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.btnUpDown = new Vellevia.Forms.ButtonEx();
            this.pnlItemView = new System.Windows.Forms.Panel();
            this.lvPagesPreview = new System.Windows.Forms.ListView();
            this.columnHeader1 = (System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader());
            this.btnPageDown = new Vellevia.Forms.FlatButton();
            this.btnPageUp = new Vellevia.Forms.FlatButton();
            this.lblPageCount = new System.Windows.Forms.Label();
            this.txtPageIndex = new System.Windows.Forms.TextBox();
            this.btnClose = new Vellevia.Forms.FlatButton();
            this.panelLabel = new System.Windows.Forms.Panel();
            this.labelCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxExSearch = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.label1 = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLeft = new System.Windows.Forms.Label();
            this.btnRight = new System.Windows.Forms.Label();
            this.pvExcelView = new Vellevia.Forms.LansaVioUI.ImageListView();
            this.tsbCloud = new System.Windows.Forms.ToolStripButton();
            this.lvPageList = new Vellevia.Forms.LansaVioUI.HorizontalList();
            this.paintBoard = new Vellevia.LibCore.PaintBoard();
            this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.ucSplitLine_H2 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabSubPages.SuspendLayout();
            this.pnlPageView.SuspendLayout();
            this.pnlItemView.SuspendLayout();
            this.panelLabel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // hScrollBar
            // 
            resources.ApplyResources(this.hScrollBar, "hScrollBar");
            this.hScrollBar.Name = "hScrollBar";
            this.hScrollBar.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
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
            this.tabSubPages.DisplayStyleProvider.BorderColorFocused = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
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
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorHighlighted = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(244)))), ((int)(((byte)(252)))));
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorSelected = System.Drawing.SystemColors.ControlLightLight;
            this.tabSubPages.DisplayStyleProvider.PageBackgroundColorUnselected = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.Radius = 10;
            this.tabSubPages.DisplayStyleProvider.SelectedTabIsLarger = true;
            this.tabSubPages.DisplayStyleProvider.ShowTabCloser = false;
            this.tabSubPages.DisplayStyleProvider.TabColorDisabled1 = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.TabColorDisabled2 = System.Drawing.SystemColors.Control;
            this.tabSubPages.DisplayStyleProvider.TabColorFocused1 = System.Drawing.SystemColors.ControlLight;
            this.tabSubPages.DisplayStyleProvider.TabColorFocused2 = System.Drawing.SystemColors.ControlLight;
            this.tabSubPages.DisplayStyleProvider.TabColorHighLighted1 = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(244)))), ((int)(((byte)(252)))));
            this.tabSubPages.DisplayStyleProvider.TabColorHighLighted2 = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(237)))), ((int)(((byte)(252)))));
            this.tabSubPages.DisplayStyleProvider.TabColorSelected1 = System.Drawing.SystemColors.ControlLightLight;
            this.tabSubPages.DisplayStyleProvider.TabColorSelected2 = System.Drawing.SystemColors.ControlLightLight;
            this.tabSubPages.DisplayStyleProvider.TabColorUnSelected1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.tabSubPages.DisplayStyleProvider.TabColorUnSelected2 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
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
            // btnAddSubPage
            // 
            resources.ApplyResources(this.btnAddSubPage, "btnAddSubPage");
            this.btnAddSubPage.FlatAppearance.BorderSize = 0;
            this.btnAddSubPage.Image = global::VelnoTix.Properties.Resources._20x20_新建1;
            this.btnAddSubPage.Name = "btnAddSubPage";
            this.btnAddSubPage.UseVisualStyleBackColor = true;
            this.btnAddSubPage.Click += new System.EventHandler(this.btnAddSubPage_Click);
            // 
            // vScrollBar
            // 
            resources.ApplyResources(this.vScrollBar, "vScrollBar");
            this.vScrollBar.LargeChange = 90;
            this.vScrollBar.Name = "vScrollBar";
            this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
            // 
            // hScrollBar1
            // 
            resources.ApplyResources(this.hScrollBar1, "hScrollBar1");
            this.hScrollBar1.LargeChange = 90;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Value = 1;
            this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar_ValueChanged);
            // 
            // pnlPageView
            // 
            this.pnlPageView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlPageView.Controls.Add(this.btnCopyPage);
            this.pnlPageView.Controls.Add(this.btnDeletePage);
            this.pnlPageView.Controls.Add(this.btnAddPage);
            this.pnlPageView.Controls.Add(this.btnUpDown);
            this.pnlPageView.Controls.Add(this.pnlItemView);
            this.pnlPageView.Controls.Add(this.btnPageDown);
            this.pnlPageView.Controls.Add(this.btnPageUp);
            this.pnlPageView.Controls.Add(this.lblPageCount);
            this.pnlPageView.Controls.Add(this.txtPageIndex);
            this.pnlPageView.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlPageView, "pnlPageView");
            this.pnlPageView.Name = "pnlPageView";
            this.pnlPageView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlPageView_MouseClick);
            // 
            // btnCopyPage
            // 
            resources.ApplyResources(this.btnCopyPage, "btnCopyPage");
            this.btnCopyPage.Name = "btnCopyPage";
            this.btnCopyPage.UseVisualStyleBackColor = true;
            this.btnCopyPage.Click += new System.EventHandler(this.btnCopyPage_Click);
            // 
            // btnDeletePage
            // 
            resources.ApplyResources(this.btnDeletePage, "btnDeletePage");
            this.btnDeletePage.Name = "btnDeletePage";
            this.btnDeletePage.UseVisualStyleBackColor = true;
            this.btnDeletePage.Click += new System.EventHandler(this.btnDeletePage_Click);
            // 
            // btnAddPage
            // 
            resources.ApplyResources(this.btnAddPage, "btnAddPage");
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.UseVisualStyleBackColor = true;
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            // 
            // btnUpDown
            // 
            resources.ApplyResources(this.btnUpDown, "btnUpDown");
            this.btnUpDown.Checkable = false;
            this.btnUpDown.Checked = false;
            this.btnUpDown.CheckedColor = System.Drawing.Color.LightGray;
            this.btnUpDown.DrawBorderOnChecked = false;
            this.btnUpDown.GroupId = 0;
            this.btnUpDown.Image = global::VelnoTix.Properties.Resources.硕方云_down1;
            this.btnUpDown.Name = "btnUpDown";
            this.btnUpDown.Tag = "下";
            this.btnUpDown.UseVisualStyleBackColor = true;
            this.btnUpDown.Click += new System.EventHandler(this.btnUpDown_Click);
            // 
            // pnlItemView
            // 
            resources.ApplyResources(this.pnlItemView, "pnlItemView");
            this.pnlItemView.Controls.Add(this.lvPagesPreview);
            this.pnlItemView.Name = "pnlItemView";
            // 
            // lvPagesPreview
            // 
            resources.ApplyResources(this.lvPagesPreview, "lvPagesPreview");
            this.lvPagesPreview.AutoArrange = false;
            this.lvPagesPreview.BackColor = System.Drawing.SystemColors.Control;
            this.lvPagesPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvPagesPreview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvPagesPreview.HideSelection = false;
            this.lvPagesPreview.MultiSelect = false;
            this.lvPagesPreview.Name = "lvPagesPreview";
            this.lvPagesPreview.OwnerDraw = true;
            this.lvPagesPreview.Scrollable = false;
            this.lvPagesPreview.TileSize = new System.Drawing.Size(300, 96);
            this.lvPagesPreview.UseCompatibleStateImageBehavior = false;
            this.lvPagesPreview.View = System.Windows.Forms.View.Tile;
            this.lvPagesPreview.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.lvPagesPreview_DrawItem);
            this.lvPagesPreview.SelectedIndexChanged += new System.EventHandler(this.lvPagesPreview_SelectedIndexChanged);
            this.lvPagesPreview.SizeChanged += new System.EventHandler(this.lvPagesPreview_SizeChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // btnPageDown
            // 
            resources.ApplyResources(this.btnPageDown, "btnPageDown");
            this.btnPageDown.FlatAppearance.BorderSize = 0;
            this.btnPageDown.Image = global::VelnoTix.Properties.Resources.right;
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.UseVisualStyleBackColor = true;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            resources.ApplyResources(this.btnPageUp, "btnPageUp");
            this.btnPageUp.FlatAppearance.BorderSize = 0;
            this.btnPageUp.Image = global::VelnoTix.Properties.Resources.left;
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.UseVisualStyleBackColor = true;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // lblPageCount
            // 
            resources.ApplyResources(this.lblPageCount, "lblPageCount");
            this.lblPageCount.Name = "lblPageCount";
            // 
            // txtPageIndex
            // 
            this.txtPageIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtPageIndex, "txtPageIndex");
            this.txtPageIndex.Name = "txtPageIndex";
            this.txtPageIndex.TabStop = false;
            this.txtPageIndex.TextChanged += new System.EventHandler(this.txtPageIndex_TextChanged);
            this.txtPageIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPageIndex_KeyDown);
            this.txtPageIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPageIndex_KeyPress);
            this.txtPageIndex.Leave += new System.EventHandler(this.txtPageIndex_Leave);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Image = global::VelnoTix.Properties.Resources._30x30_关闭_56;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelLabel
            // 
            resources.ApplyResources(this.panelLabel, "panelLabel");
            this.panelLabel.BackColor = System.Drawing.Color.Transparent;
            this.panelLabel.Controls.Add(this.labelCount);
            this.panelLabel.Controls.Add(this.label2);
            this.panelLabel.Controls.Add(this.textBoxExSearch);
            this.panelLabel.Controls.Add(this.label1);
            this.panelLabel.Controls.Add(this.labelMin);
            this.panelLabel.Name = "panelLabel";
            // 
            // labelCount
            // 
            resources.ApplyResources(this.labelCount, "labelCount");
            this.labelCount.Name = "labelCount";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxExSearch
            // 
            this.textBoxExSearch.BackColor = System.Drawing.Color.White;
            this.textBoxExSearch.ConerRadius = 5;
            this.textBoxExSearch.DecLength = 2;
            this.textBoxExSearch.FillColor = System.Drawing.Color.Empty;
            this.textBoxExSearch.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.textBoxExSearch.Font1 = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxExSearch.InputText = "";
            this.textBoxExSearch.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Number;
            this.textBoxExSearch.IsFocusColor = false;
            this.textBoxExSearch.IsRadius = true;
            this.textBoxExSearch.IsShowRect = true;
            this.textBoxExSearch.IsShowSearchBtn = false;
            resources.ApplyResources(this.textBoxExSearch, "textBoxExSearch");
            this.textBoxExSearch.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBoxExSearch.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textBoxExSearch.Name = "textBoxExSearch";
            this.textBoxExSearch.PasswordChar = '\0';
            this.textBoxExSearch.PromptColor = System.Drawing.Color.Gray;
            this.textBoxExSearch.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxExSearch.PromptText = "";
            this.textBoxExSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.textBoxExSearch.RectWidth = 1;
            this.textBoxExSearch.RegexPattern = "";
            // 
            // label1
            // 
            this.label1.Image = global::VelnoTix.Properties.Resources.ktBotton;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelMin
            // 
            this.labelMin.Image = global::VelnoTix.Properties.Resources.ktUp;
            resources.ApplyResources(this.labelMin, "labelMin");
            this.labelMin.Name = "labelMin";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnLeft);
            this.panel1.Controls.Add(this.btnRight);
            this.panel1.Controls.Add(this.pvExcelView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.VisibleChanged += new System.EventHandler(this.pvExcelView_VisibleChanged);
            // 
            // btnLeft
            // 
            resources.ApplyResources(this.btnLeft, "btnLeft");
            this.btnLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnLeft.Image = global::VelnoTix.Properties.Resources.ktBtnExlLeftNo;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            this.btnLeft.MouseLeave += new System.EventHandler(this.btnLeft_MouseLeave);
            this.btnLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseMove);
            // 
            // btnRight
            // 
            resources.ApplyResources(this.btnRight, "btnRight");
            this.btnRight.BackColor = System.Drawing.Color.Transparent;
            this.btnRight.Image = global::VelnoTix.Properties.Resources.ktBtnExlRightNo;
            this.btnRight.Name = "btnRight";
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            this.btnRight.MouseLeave += new System.EventHandler(this.btnRight_MouseLeave);
            this.btnRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseMove);
            // 
            // pvExcelView
            // 
            resources.ApplyResources(this.pvExcelView, "pvExcelView");
            this.pvExcelView.BackItemColor = System.Drawing.Color.WhiteSmoke;
            this.pvExcelView.DataSources = null;
            this.pvExcelView.ForeColor = System.Drawing.Color.Transparent;
            this.pvExcelView.Id = null;
            this.pvExcelView.IsMultiple = false;
            this.pvExcelView.ItemType = typeof(Vellevia.Forms.LansaVioUI.PrintListItem);
            this.pvExcelView.Name = "pvExcelView";
            this.pvExcelView.SelectedSource = ((System.Collections.Generic.List<string>)(resources.GetObject("pvExcelView.SelectedSource")));
            this.pvExcelView.SetBackColor = System.Drawing.Color.White;
            this.pvExcelView.SetHeight = 103;
            this.pvExcelView.SetWidth = 193;
            this.pvExcelView.SymbolFont = null;
            this.pvExcelView.Tag = null;
            this.pvExcelView.Texts = null;
            this.pvExcelView.WarpConents = true;
            this.pvExcelView.SelectedItemEvent += new System.EventHandler(this.pvExcelView_SelectedItemEvent);
            // 
            // tsbCloud
            // 
            this.tsbCloud.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCloud.Image = global::VelnoTix.Properties.Resources._30x30_云端;
            this.tsbCloud.Name = "tsbCloud";
            resources.ApplyResources(this.tsbCloud, "tsbCloud");
            this.tsbCloud.Click += new System.EventHandler(this.tsbDatabase_Click);
            // 
            // lvPageList
            // 
            this.lvPageList.BackColor = System.Drawing.SystemColors.Control;
            this.lvPageList.DataSource = ((System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>)(null));
            resources.ApplyResources(this.lvPageList, "lvPageList");
            this.lvPageList.IsAutoSelectFirst = true;
            this.lvPageList.Name = "lvPageList";
            this.lvPageList.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.lvPageList.SelectedItem = null;
            this.lvPageList.SelectedItemEvent += new System.EventHandler(this.lvPageList_SelectedItemEvent);
            this.lvPageList.SelectedItemCloseEvent += new System.EventHandler(this.horizontalList1_SelectedItemCloseEvent);
            this.lvPageList.SelectedItemAddEvent += new System.EventHandler(this.horizontalList1_SelectedItemAddEvent);
            // 
            // paintBoard
            // 
            resources.ApplyResources(this.paintBoard, "paintBoard");
            this.paintBoard.BackColor = System.Drawing.Color.Black;
            this.paintBoard.DPI = 11.8F;
            this.paintBoard.Name = "paintBoard";
            this.paintBoard.ShowRule = false;
            this.paintBoard.Resize += new System.EventHandler(this.paintBoard_Resize);
            // 
            // ucSplitLine_H1
            // 
            resources.ApplyResources(this.ucSplitLine_H1, "ucSplitLine_H1");
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.TabStop = false;
            // 
            // ucSplitLine_H2
            // 
            resources.ApplyResources(this.ucSplitLine_H2, "ucSplitLine_H2");
            this.ucSplitLine_H2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.ucSplitLine_H2.Name = "ucSplitLine_H2";
            this.ucSplitLine_H2.TabStop = false;
            // 
            // PaintDocument
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lvPageList);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ucSplitLine_H1);
            this.Controls.Add(this.ucSplitLine_H2);
            this.Controls.Add(this.panelLabel);
            this.Controls.Add(this.pnlPageView);
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.paintBoard);
            this.Name = "PaintDocument";
            resources.ApplyResources(this, "$this");
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PaintDocument_KeyDown);
            this.Resize += new System.EventHandler(this.PaintDocument_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabSubPages.ResumeLayout(false);
            this.pnlPageView.ResumeLayout(false);
            this.pnlPageView.PerformLayout();
            this.pnlItemView.ResumeLayout(false);
            this.panelLabel.ResumeLayout(false);
            this.panelLabel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
