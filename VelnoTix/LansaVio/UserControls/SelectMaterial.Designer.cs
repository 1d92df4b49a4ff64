namespace VelnoTix.LansaVio.UserControls
{
    using Forms = Vellevia.Forms;
    partial class SelectMaterial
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectMaterial));
            this.palQuery = new System.Windows.Forms.Panel();
            this.btnQuery = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnClear = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.labMaterialType = new System.Windows.Forms.Label();
            this.comboxMaterialType = new Vellevia.Forms.LansaVioUI.Combox();
            this.label3 = new System.Windows.Forms.Label();
            this.textSearch = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.comboxSpecifications = new Vellevia.Forms.LansaVioUI.Combox();
            this.labDeviceType = new System.Windows.Forms.Label();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.menu = new Vellevia.Forms.LansaVioUI.Menu();
            this.btnsDirection = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.btnDIY = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnCommonMaterial = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labLeftHeader = new System.Windows.Forms.Label();
            this.palMaterial = new System.Windows.Forms.Panel();
            this.listViewDIYMaterial = new Vellevia.Forms.LansaVioUI.DIYListView();
            this.listViewMaterial = new Vellevia.Forms.LansaVioUI.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucSplitLine_H3 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.btnExt1 = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnImg = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.palQuery.SuspendLayout();
            this.btnClear.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.btnsDirection.SuspendLayout();
            this.palMaterial.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // palQuery
            // 
            this.palQuery.Controls.Add(this.btnQuery);
            this.palQuery.Controls.Add(this.btnClear);
            this.palQuery.Controls.Add(this.label3);
            this.palQuery.Controls.Add(this.textSearch);
            this.palQuery.Controls.Add(this.comboxSpecifications);
            this.palQuery.Controls.Add(this.labDeviceType);
            this.palQuery.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.palQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.palQuery.Location = new System.Drawing.Point(203, 0);
            this.palQuery.Name = "palQuery";
            this.palQuery.Size = new System.Drawing.Size(908, 67);
            this.palQuery.TabIndex = 2;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.White;
            this.btnQuery.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.BtnBackColor = System.Drawing.Color.White;
            this.btnQuery.BtnFont = new System.Drawing.Font("Arial", 11F);
            this.btnQuery.BtnForeColor = System.Drawing.Color.White;
            this.btnQuery.BtnText = "查询";
            this.btnQuery.ConerRadius = 5;
            this.btnQuery.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnQuery.EnabledMouseEffect = false;
            this.btnQuery.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnQuery.IsChecked = false;
            this.btnQuery.IsRadius = true;
            this.btnQuery.IsShowRect = false;
            this.btnQuery.IsShowTips = false;
            this.btnQuery.Location = new System.Drawing.Point(775, 18);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.RectColor = System.Drawing.Color.Silver;
            this.btnQuery.RectWidth = 1;
            this.btnQuery.Size = new System.Drawing.Size(89, 33);
            this.btnQuery.TabIndex = 16;
            this.btnQuery.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnQuery.TipsText = "";
            this.btnQuery.BtnClick += new System.EventHandler(this.btnQuery_BtnClick);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClear.BtnBackColor = System.Drawing.Color.White;
            this.btnClear.BtnFont = new System.Drawing.Font("Arial", 11F);
            this.btnClear.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnClear.BtnText = "重置";
            this.btnClear.ConerRadius = 5;
            this.btnClear.Controls.Add(this.labMaterialType);
            this.btnClear.Controls.Add(this.comboxMaterialType);
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnClear.EnabledMouseEffect = false;
            this.btnClear.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnClear.IsChecked = false;
            this.btnClear.IsRadius = true;
            this.btnClear.IsShowRect = true;
            this.btnClear.IsShowTips = false;
            this.btnClear.Location = new System.Drawing.Point(675, 18);
            this.btnClear.Name = "btnClear";
            this.btnClear.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(228)))), ((int)(((byte)(231)))));
            this.btnClear.RectWidth = 1;
            this.btnClear.Size = new System.Drawing.Size(89, 33);
            this.btnClear.TabIndex = 15;
            this.btnClear.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClear.TipsText = "";
            this.btnClear.BtnClick += new System.EventHandler(this.btnClear_BtnClick);
            // 
            // labMaterialType
            // 
            this.labMaterialType.Font = new System.Drawing.Font("Arial", 11F);
            this.labMaterialType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.labMaterialType.Location = new System.Drawing.Point(-115, 15);
            this.labMaterialType.Name = "labMaterialType";
            this.labMaterialType.Size = new System.Drawing.Size(201, 42);
            this.labMaterialType.TabIndex = 12;
            this.labMaterialType.Text = "耗材类型：";
            this.labMaterialType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMaterialType.Visible = false;
            // 
            // comboxMaterialType
            // 
            this.comboxMaterialType.BackColor = System.Drawing.Color.Transparent;
            this.comboxMaterialType.BackColorDIY = System.Drawing.Color.White;
            this.comboxMaterialType.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxMaterialType.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxMaterialType.ConerRadius = 10;
            this.comboxMaterialType.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboxMaterialType.DropPanelHeight = -1;
            this.comboxMaterialType.FillColor = System.Drawing.Color.White;
            this.comboxMaterialType.IsFontStyle = false;
            this.comboxMaterialType.IsRadius = true;
            this.comboxMaterialType.IsShowRect = true;
            this.comboxMaterialType.ItemWidth = 70;
            this.comboxMaterialType.Location = new System.Drawing.Point(96, 20);
            this.comboxMaterialType.Name = "comboxMaterialType";
            this.comboxMaterialType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxMaterialType.RectWidth = 1;
            this.comboxMaterialType.SelectedIndex = -1;
            this.comboxMaterialType.SelectedValue = "";
            this.comboxMaterialType.Size = new System.Drawing.Size(137, 31);
            this.comboxMaterialType.Source = null;
            this.comboxMaterialType.TabIndex = 11;
            this.comboxMaterialType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxMaterialType.TextValue = null;
            this.comboxMaterialType.TriangleColor = System.Drawing.Color.Black;
            this.comboxMaterialType.Visible = false;
            this.comboxMaterialType.SelectedChangedEvent += new System.EventHandler(this.combox4_SelectedChangedEvent);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 11F);
            this.label3.Location = new System.Drawing.Point(237, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(249, 47);
            this.label3.TabIndex = 14;
            this.label3.Text = "耗材规格：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textSearch
            // 
            this.textSearch.BackColor = System.Drawing.Color.Transparent;
            this.textSearch.ConerRadius = 10;
            this.textSearch.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.textSearch.DecLength = 2;
            this.textSearch.FillColor = System.Drawing.Color.Empty;
            this.textSearch.FocusBorderColor = System.Drawing.Color.Gray;
            this.textSearch.Font1 = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textSearch.InputText = "";
            this.textSearch.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NoLimit;
            this.textSearch.IsFocusColor = false;
            this.textSearch.IsRadius = true;
            this.textSearch.IsShowRect = true;
            this.textSearch.IsShowSearchBtn = true;
            this.textSearch.Location = new System.Drawing.Point(27, 19);
            this.textSearch.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textSearch.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textSearch.Name = "textSearch";
            this.textSearch.PasswordChar = '\0';
            this.textSearch.PromptColor = System.Drawing.Color.Gray;
            this.textSearch.PromptFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textSearch.PromptText = "";
            this.textSearch.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textSearch.RectWidth = 1;
            this.textSearch.RegexPattern = "";
            this.textSearch.Size = new System.Drawing.Size(208, 31);
            this.textSearch.TabIndex = 10;
            this.textSearch.Tag = "请输入关键词搜索";
            this.textSearch.SearchClick += new System.EventHandler(this.textBoxExSearch1_SearchClick);
            // 
            // comboxSpecifications
            // 
            this.comboxSpecifications.BackColor = System.Drawing.Color.Transparent;
            this.comboxSpecifications.BackColorDIY = System.Drawing.Color.White;
            this.comboxSpecifications.BackColorExt = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.comboxSpecifications.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxSpecifications.ConerRadius = 10;
            this.comboxSpecifications.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.comboxSpecifications.DropPanelHeight = -1;
            this.comboxSpecifications.FillColor = System.Drawing.Color.White;
            this.comboxSpecifications.IsFontStyle = false;
            this.comboxSpecifications.IsRadius = true;
            this.comboxSpecifications.IsShowRect = true;
            this.comboxSpecifications.ItemWidth = 70;
            this.comboxSpecifications.Location = new System.Drawing.Point(488, 19);
            this.comboxSpecifications.Name = "comboxSpecifications";
            this.comboxSpecifications.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.comboxSpecifications.RectWidth = 1;
            this.comboxSpecifications.SelectedIndex = -1;
            this.comboxSpecifications.SelectedValue = "";
            this.comboxSpecifications.Size = new System.Drawing.Size(181, 31);
            this.comboxSpecifications.Source = null;
            this.comboxSpecifications.TabIndex = 13;
            this.comboxSpecifications.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxSpecifications.TextValue = null;
            this.comboxSpecifications.TriangleColor = System.Drawing.Color.Black;
            this.comboxSpecifications.SelectedChangedEvent += new System.EventHandler(this.comboxSpecifications_SelectedChangedEvent);
            // 
            // labDeviceType
            // 
            this.labDeviceType.AutoSize = true;
            this.labDeviceType.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.labDeviceType.Font = new System.Drawing.Font("Arial", 15F);
            this.labDeviceType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.labDeviceType.Location = new System.Drawing.Point(613, 8);
            this.labDeviceType.Name = "labDeviceType";
            this.labDeviceType.Size = new System.Drawing.Size(104, 23);
            this.labDeviceType.TabIndex = 9;
            this.labDeviceType.Text = "T50M Plus";
            this.labDeviceType.Visible = false;
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.ucSplitLine_H1);
            this.panelLeft.Controls.Add(this.menu);
            this.panelLeft.Controls.Add(this.btnsDirection);
            this.panelLeft.Controls.Add(this.labLeftHeader);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(203, 424);
            this.panelLeft.TabIndex = 21;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ucSplitLine_H1.Location = new System.Drawing.Point(201, 0);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(1, 424);
            this.ucSplitLine_H1.TabIndex = 25;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // menu
            // 
            this.menu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.menu.AutoScroll = true;
            this.menu.BackColor = System.Drawing.Color.Transparent;
            this.menu.ChildrenItemStyles = null;
            this.menu.ChildrenItemType = typeof(Vellevia.Forms.LansaVioUI.MenuChildrenItem);
            this.menu.DataSource = null;
            this.menu.Font = new System.Drawing.Font("Arial", 11F);
            this.menu.ForeColor = System.Drawing.Color.White;
            this.menu.IsShowFirstItem = true;
            this.menu.IsTemplate = false;
            this.menu.ItemHeight = -1;
            this.menu.Location = new System.Drawing.Point(0, 87);
            this.menu.MenuStyle = Vellevia.Forms.LansaVioUI.MenuStyle.NoExpand;
            this.menu.Name = "menu";
            this.menu.ParentItemStyles = null;
            this.menu.ParentItemType = typeof(Vellevia.Forms.LansaVioUI.MenuParentItem);
            this.menu.SelectIndex = 2;
            this.menu.Size = new System.Drawing.Size(200, 332);
            this.menu.TabIndex = 17;
            this.menu.SelectedItem += new System.EventHandler(this.menu_SelectedItem);
            // 
            // btnsDirection
            // 
            this.btnsDirection.ConerRadius = 8;
            this.btnsDirection.Controls.Add(this.btnCommonMaterial);
            this.btnsDirection.Controls.Add(this.btnDIY);
            this.btnsDirection.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnsDirection.IsRadius = true;
            this.btnsDirection.IsShowRect = false;
            this.btnsDirection.Location = new System.Drawing.Point(4, 49);
            this.btnsDirection.Name = "btnsDirection";
            this.btnsDirection.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.btnsDirection.RectWidth = 1;
            this.btnsDirection.Size = new System.Drawing.Size(192, 35);
            this.btnsDirection.TabIndex = 16;
            // 
            // btnDIY
            // 
            this.btnDIY.BackColor = System.Drawing.Color.Transparent;
            this.btnDIY.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDIY.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnDIY.BtnFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDIY.BtnForeColor = System.Drawing.Color.Black;
            this.btnDIY.BtnText = "DIY";
            this.btnDIY.ConerRadius = 5;
            this.btnDIY.EnabledMouseEffect = false;
            this.btnDIY.FillColor = System.Drawing.Color.Transparent;
            this.btnDIY.Font = new System.Drawing.Font("Arial", 9F);
            this.btnDIY.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnDIY.Image = null;
            this.btnDIY.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDIY.ImageFontIcons = null;
            this.btnDIY.IsChecked = false;
            this.btnDIY.IsRadius = true;
            this.btnDIY.IsShowRect = true;
            this.btnDIY.IsShowTips = false;
            this.btnDIY.LineShow = false;
            this.btnDIY.Location = new System.Drawing.Point(104, 4);
            this.btnDIY.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDIY.Name = "btnDIY";
            this.btnDIY.RectColor = System.Drawing.Color.Transparent;
            this.btnDIY.RectWidth = 1;
            this.btnDIY.Size = new System.Drawing.Size(82, 26);
            this.btnDIY.TabIndex = 5;
            this.btnDIY.Tag = "";
            this.btnDIY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDIY.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnDIY.TipsText = "";
            this.btnDIY.Visible = false;
            this.btnDIY.BtnClick += new System.EventHandler(this.btnDIY_BtnClick);
            // 
            // btnCommonMaterial
            // 
            this.btnCommonMaterial.BackColor = System.Drawing.Color.Transparent;
            this.btnCommonMaterial.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCommonMaterial.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnCommonMaterial.BtnFont = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCommonMaterial.BtnForeColor = System.Drawing.Color.Black;
            this.btnCommonMaterial.BtnText = "官方耗材";
            this.btnCommonMaterial.ConerRadius = 5;
            this.btnCommonMaterial.EnabledMouseEffect = false;
            this.btnCommonMaterial.FillColor = System.Drawing.Color.White;
            this.btnCommonMaterial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnCommonMaterial.Image = null;
            this.btnCommonMaterial.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCommonMaterial.ImageFontIcons = null;
            this.btnCommonMaterial.IsChecked = false;
            this.btnCommonMaterial.IsRadius = true;
            this.btnCommonMaterial.IsShowRect = true;
            this.btnCommonMaterial.IsShowTips = false;
            this.btnCommonMaterial.LineShow = false;
            this.btnCommonMaterial.Location = new System.Drawing.Point(7, 4);
            this.btnCommonMaterial.Name = "btnCommonMaterial";
            this.btnCommonMaterial.RectColor = System.Drawing.Color.Transparent;
            this.btnCommonMaterial.RectWidth = 1;
            this.btnCommonMaterial.Size = new System.Drawing.Size(176, 26);
            this.btnCommonMaterial.TabIndex = 4;
            this.btnCommonMaterial.Tag = "";
            this.btnCommonMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCommonMaterial.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnCommonMaterial.TipsText = "";
            this.btnCommonMaterial.BtnClick += new System.EventHandler(this.btnCommonMaterial_BtnClick);
            // 
            // labLeftHeader
            // 
            this.labLeftHeader.Font = new System.Drawing.Font("Arial", 13F);
            this.labLeftHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.labLeftHeader.Location = new System.Drawing.Point(0, 13);
            this.labLeftHeader.Name = "labLeftHeader";
            this.labLeftHeader.Size = new System.Drawing.Size(197, 21);
            this.labLeftHeader.TabIndex = 11;
            this.labLeftHeader.Text = "耗材中心";
            this.labLeftHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palMaterial
            // 
            this.palMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.palMaterial.Controls.Add(this.listViewDIYMaterial);
            this.palMaterial.Controls.Add(this.listViewMaterial);
            this.palMaterial.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.palMaterial.Location = new System.Drawing.Point(203, 73);
            this.palMaterial.Name = "palMaterial";
            this.palMaterial.Size = new System.Drawing.Size(906, 348);
            this.palMaterial.TabIndex = 3;
            // 
            // listViewDIYMaterial
            // 
            this.listViewDIYMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDIYMaterial.DataSources = null;
            this.listViewDIYMaterial.IsDiy = true;
            this.listViewDIYMaterial.IsMultiple = false;
            this.listViewDIYMaterial.ItemType = typeof(Vellevia.Forms.LansaVioUI.DIYListViewItem);
            this.listViewDIYMaterial.Location = new System.Drawing.Point(3, 0);
            this.listViewDIYMaterial.Name = "listViewDIYMaterial";
            this.listViewDIYMaterial.Padding1 = new System.Windows.Forms.Padding(27, 0, 0, 35);
            this.listViewDIYMaterial.SelectedSource = ((System.Collections.Generic.List<string>)(resources.GetObject("listViewDIYMaterial.SelectedSource")));
            this.listViewDIYMaterial.SetHeight = 160;
            this.listViewDIYMaterial.SetWidth = 204;
            this.listViewDIYMaterial.Size = new System.Drawing.Size(905, 351);
            this.listViewDIYMaterial.TabIndex = 15;
            this.listViewDIYMaterial.SelectedItemEvent += new System.EventHandler(this.listViewDIYMaterial_SelectedItemEvent);
            this.listViewDIYMaterial.btnDeleteClickItemEvent += new System.EventHandler(this.listViewDIYMaterial_btnDeleteClickItemEvent);
            this.listViewDIYMaterial.btnUpdatelickItemEvent += new System.EventHandler(this.listViewDIYMaterial_btnUpdatelickItemEvent);
            // 
            // listViewMaterial
            // 
            this.listViewMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewMaterial.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.listViewMaterial.DataSources = null;
            this.listViewMaterial.IsMultiple = false;
            this.listViewMaterial.IsSelect = true;
            this.listViewMaterial.IsShowIcon = false;
            this.listViewMaterial.ItemType = typeof(Vellevia.Forms.LansaVioUI.ListViewItem);
            this.listViewMaterial.Location = new System.Drawing.Point(3, 2);
            this.listViewMaterial.Name = "listViewMaterial";
            this.listViewMaterial.SelectedSource = ((System.Collections.Generic.List<string>)(resources.GetObject("listViewMaterial.SelectedSource")));
            this.listViewMaterial.SetHeight = 143;
            this.listViewMaterial.SetLabelText = 37;
            this.listViewMaterial.SetWidth = 150;
            this.listViewMaterial.Size = new System.Drawing.Size(905, 346);
            this.listViewMaterial.TabIndex = 11;
            this.listViewMaterial.SelectedItemEvent += new System.EventHandler(this.listViewMaterial_SelectedItemEvent);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucSplitLine_H3);
            this.panel1.Controls.Add(this.btnExt1);
            this.panel1.Controls.Add(this.btnImg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 424);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1111, 61);
            this.panel1.TabIndex = 22;
            // 
            // ucSplitLine_H3
            // 
            this.ucSplitLine_H3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSplitLine_H3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ucSplitLine_H3.Location = new System.Drawing.Point(0, 0);
            this.ucSplitLine_H3.Name = "ucSplitLine_H3";
            this.ucSplitLine_H3.Size = new System.Drawing.Size(1111, 1);
            this.ucSplitLine_H3.TabIndex = 24;
            this.ucSplitLine_H3.TabStop = false;
            // 
            // btnExt1
            // 
            this.btnExt1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnExt1.BackColor = System.Drawing.Color.White;
            this.btnExt1.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnExt1.BtnBackColor = System.Drawing.Color.White;
            this.btnExt1.BtnFont = new System.Drawing.Font("Arial", 13F);
            this.btnExt1.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(194)))), ((int)(((byte)(194)))));
            this.btnExt1.BtnText = "新建标签";
            this.btnExt1.ConerRadius = 5;
            this.btnExt1.EnabledMouseEffect = false;
            this.btnExt1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.btnExt1.IsChecked = false;
            this.btnExt1.IsRadius = true;
            this.btnExt1.IsShowRect = false;
            this.btnExt1.IsShowTips = false;
            this.btnExt1.Location = new System.Drawing.Point(587, 7);
            this.btnExt1.Name = "btnExt1";
            this.btnExt1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnExt1.RectWidth = 1;
            this.btnExt1.Size = new System.Drawing.Size(300, 45);
            this.btnExt1.TabIndex = 14;
            this.btnExt1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnExt1.TipsText = "";
            this.btnExt1.BtnClick += new System.EventHandler(this.btnExt1_BtnClick);
            // 
            // btnImg
            // 
            this.btnImg.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnImg.BackColor = System.Drawing.Color.Transparent;
            this.btnImg.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnImg.BtnFont = new System.Drawing.Font("Arial", 13F);
            this.btnImg.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnImg.BtnText = "上一步";
            this.btnImg.ConerRadius = 5;
            this.btnImg.EnabledMouseEffect = false;
            this.btnImg.FillColor = System.Drawing.Color.White;
            this.btnImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnImg.Image = null;
            this.btnImg.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg.ImageFontIcons = null;
            this.btnImg.IsChecked = false;
            this.btnImg.IsRadius = true;
            this.btnImg.IsShowRect = true;
            this.btnImg.IsShowTips = false;
            this.btnImg.LineShow = false;
            this.btnImg.Location = new System.Drawing.Point(267, 7);
            this.btnImg.Name = "btnImg";
            this.btnImg.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnImg.RectWidth = 2;
            this.btnImg.Size = new System.Drawing.Size(300, 45);
            this.btnImg.TabIndex = 20;
            this.btnImg.Tag = "";
            this.btnImg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImg.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnImg.TipsText = "";
            this.btnImg.BtnClick += new System.EventHandler(this.btnImg_BtnClick);
            // 
            // SelectMaterial
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.palQuery);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.palMaterial);
            this.Controls.Add(this.panel1);
            this.Name = "SelectMaterial";
            this.Size = new System.Drawing.Size(1111, 485);
            this.Load += new System.EventHandler(this.SelectMaterial_Load);
            this.palQuery.ResumeLayout(false);
            this.palQuery.PerformLayout();
            this.btnClear.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.btnsDirection.ResumeLayout(false);
            this.palMaterial.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel palQuery;
        private Forms.LansaVioUI.BtnExt btnQuery;
        private Forms.LansaVioUI.BtnExt btnClear;
        private System.Windows.Forms.Label label3;
        private Forms.LansaVioUI.Combox comboxSpecifications;
        private System.Windows.Forms.Label labMaterialType;
        private Forms.LansaVioUI.Combox comboxMaterialType;
        private Forms.LansaVioUI.TextBoxExSearch textSearch;
        private System.Windows.Forms.Label labDeviceType;
        private System.Windows.Forms.Panel palMaterial;
        private Forms.LansaVioUI.ListView listViewMaterial;
        private Forms.LansaVioUI.BtnExt btnExt1;
        private Forms.LansaVioUI.DIYListView listViewDIYMaterial;
        private Forms.LansaVioUI.BtnImg btnImg;
        private System.Windows.Forms.Panel panelLeft;
        private Forms.LansaVioUI.Menu menu;
        private Forms.LansaVioUI.ControlBase btnsDirection;
        private Forms.LansaVioUI.BtnImg btnDIY;
        private Forms.LansaVioUI.BtnImg btnCommonMaterial;
        private System.Windows.Forms.Label labLeftHeader;
        private System.Windows.Forms.Panel panel1;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H3;
        private Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H1;
    }
}
