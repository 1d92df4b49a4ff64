namespace VelnoTix.LansaVio
{
    partial class ImportExcel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExcel));
            this.labPath = new System.Windows.Forms.Label();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.btnImportText = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnFilePath = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.dataGridViewList = new System.Windows.Forms.DataGridView();
            this.serialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textPath = new System.Windows.Forms.Label();
            this.listBack = new Vellevia.Forms.LansaVioUI.ControlBase();
            this.sheetList = new Vellevia.Forms.LansaVioUI.BtnListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTop = new System.Windows.Forms.Label();
            this.textPageNum = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.btnPageFirst = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.labClose = new System.Windows.Forms.Label();
            this.btnImportCode = new Vellevia.Forms.LansaVioUI.DropDownBtn();
            this.btnPageTop = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnPageLast = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnPageBottom = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelTotalPage = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.listBack.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPath
            // 
            this.labPath.AutoSize = true;
            this.labPath.Font = new System.Drawing.Font("Arial", 12F);
            this.labPath.ForeColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.labPath.Location = new System.Drawing.Point(23, 56);
            this.labPath.Name = "labPath";
            this.labPath.Size = new System.Drawing.Size(72, 18);
            this.labPath.TabIndex = 5;
            this.labPath.Text = "导入路径";
            // 
            // openFile
            // 
            this.openFile.FileName = "SelectFile";
            this.openFile.Filter = "Files|*.xls;*.xlsx";
            // 
            // btnImportText
            // 
            this.btnImportText.BackColor = System.Drawing.Color.White;
            this.btnImportText.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportText.BtnBackColor = System.Drawing.Color.White;
            this.btnImportText.BtnFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImportText.BtnForeColor = System.Drawing.Color.White;
            this.btnImportText.BtnText = "导入文本";
            this.btnImportText.ConerRadius = 10;
            this.btnImportText.EnabledMouseEffect = false;
            this.btnImportText.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnImportText.IsChecked = false;
            this.btnImportText.IsRadius = true;
            this.btnImportText.IsShowRect = true;
            this.btnImportText.IsShowTips = false;
            this.btnImportText.Location = new System.Drawing.Point(470, 594);
            this.btnImportText.Name = "btnImportText";
            this.btnImportText.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnImportText.RectWidth = 1;
            this.btnImportText.Size = new System.Drawing.Size(224, 41);
            this.btnImportText.TabIndex = 9;
            this.btnImportText.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnImportText.TipsText = "";
            this.btnImportText.BtnClick += new System.EventHandler(this.btnImportText_BtnClick);
            // 
            // btnFilePath
            // 
            this.btnFilePath.BackColor = System.Drawing.Color.White;
            this.btnFilePath.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFilePath.BtnBackColor = System.Drawing.Color.White;
            this.btnFilePath.BtnFont = new System.Drawing.Font("Arial", 9F);
            this.btnFilePath.BtnForeColor = System.Drawing.Color.White;
            this.btnFilePath.BtnText = "选择文件";
            this.btnFilePath.ConerRadius = 5;
            this.btnFilePath.EnabledMouseEffect = false;
            this.btnFilePath.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnFilePath.IsChecked = false;
            this.btnFilePath.IsRadius = true;
            this.btnFilePath.IsShowRect = true;
            this.btnFilePath.IsShowTips = false;
            this.btnFilePath.Location = new System.Drawing.Point(573, 87);
            this.btnFilePath.Name = "btnFilePath";
            this.btnFilePath.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnFilePath.RectWidth = 1;
            this.btnFilePath.Size = new System.Drawing.Size(99, 24);
            this.btnFilePath.TabIndex = 8;
            this.btnFilePath.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnFilePath.TipsText = "";
            this.btnFilePath.BtnClick += new System.EventHandler(this.btnFilePath_BtnClick);
            // 
            // dataGridViewList
            // 
            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AllowUserToResizeRows = false;
            this.dataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewList.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewList.ColumnHeadersHeight = 25;
            this.dataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serialNumber});
            this.dataGridViewList.Location = new System.Drawing.Point(17, 46);
            this.dataGridViewList.Margin = new System.Windows.Forms.Padding(3, 47, 3, 47);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewList.RowTemplate.Height = 23;
            this.dataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new System.Drawing.Size(821, 321);
            this.dataGridViewList.TabIndex = 19;
            // 
            // serialNumber
            // 
            this.serialNumber.DataPropertyName = "serialNumber";
            this.serialNumber.Frozen = true;
            this.serialNumber.HeaderText = "行号";
            this.serialNumber.MinimumWidth = 50;
            this.serialNumber.Name = "serialNumber";
            this.serialNumber.ReadOnly = true;
            this.serialNumber.Width = 57;
            // 
            // textPath
            // 
            this.textPath.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textPath.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textPath.Location = new System.Drawing.Point(24, 87);
            this.textPath.Name = "textPath";
            this.textPath.Size = new System.Drawing.Size(518, 25);
            this.textPath.TabIndex = 13;
            this.textPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listBack
            // 
            this.listBack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listBack.ConerRadius = 24;
            this.listBack.Controls.Add(this.dataGridViewList);
            this.listBack.Controls.Add(this.sheetList);
            this.listBack.FillColor = System.Drawing.Color.Transparent;
            this.listBack.IsRadius = false;
            this.listBack.IsShowRect = false;
            this.listBack.Location = new System.Drawing.Point(26, 142);
            this.listBack.Name = "listBack";
            this.listBack.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.listBack.RectWidth = 1;
            this.listBack.Size = new System.Drawing.Size(855, 390);
            this.listBack.TabIndex = 14;
            // 
            // sheetList
            // 
            this.sheetList.DataSource = null;
            this.sheetList.IsFrame = true;
            this.sheetList.IsMultiple = true;
            this.sheetList.ItemType = typeof(Vellevia.Forms.LansaVioUI.BtnListViewItem);
            this.sheetList.Location = new System.Drawing.Point(18, 15);
            this.sheetList.Margin = new System.Windows.Forms.Padding(0);
            this.sheetList.Name = "sheetList";
            this.sheetList.PaddingItem = new System.Windows.Forms.Padding(0);
            this.sheetList.RadiusNum = 24;
            this.sheetList.SelectedSource = "";
            this.sheetList.SelFillColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.sheetList.Size = new System.Drawing.Size(818, 54);
            this.sheetList.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(342, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 105);
            this.panel1.TabIndex = 21;
            this.panel1.Visible = false;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 29);
            this.label1.TabIndex = 0;
            this.label1.Text = "导入中请稍后";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelTop
            // 
            this.labelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTop.Font = new System.Drawing.Font("Arial", 15F);
            this.labelTop.ForeColor = System.Drawing.Color.Black;
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(907, 47);
            this.labelTop.TabIndex = 40;
            this.labelTop.Text = "导入Excel";
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textPageNum
            // 
            this.textPageNum.BackColor = System.Drawing.Color.Transparent;
            this.textPageNum.ConerRadius = 5;
            this.textPageNum.DecLength = 2;
            this.textPageNum.FillColor = System.Drawing.Color.Empty;
            this.textPageNum.FocusBorderColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.textPageNum.Font1 = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textPageNum.InputText = "1";
            this.textPageNum.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.textPageNum.IsFocusColor = true;
            this.textPageNum.IsRadius = true;
            this.textPageNum.IsShowRect = true;
            this.textPageNum.IsShowSearchBtn = false;
            this.textPageNum.Location = new System.Drawing.Point(107, 6);
            this.textPageNum.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textPageNum.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textPageNum.Name = "textPageNum";
            this.textPageNum.PasswordChar = '\0';
            this.textPageNum.PromptColor = System.Drawing.Color.Gray;
            this.textPageNum.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textPageNum.PromptText = "";
            this.textPageNum.RectColor = System.Drawing.Color.WhiteSmoke;
            this.textPageNum.RectWidth = 1;
            this.textPageNum.RegexPattern = "";
            this.textPageNum.Size = new System.Drawing.Size(48, 31);
            this.textPageNum.TabIndex = 46;
            this.textPageNum.KeyboardClick += new System.EventHandler(this.textPageNum_KeyDown);
            // 
            // btnPageFirst
            // 
            this.btnPageFirst.BackColor = System.Drawing.Color.White;
            this.btnPageFirst.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageFirst.BtnBackColor = System.Drawing.Color.White;
            this.btnPageFirst.BtnFont = new System.Drawing.Font("Arial", 17F);
            this.btnPageFirst.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageFirst.BtnText = "";
            this.btnPageFirst.ConerRadius = 5;
            this.btnPageFirst.EnabledMouseEffect = true;
            this.btnPageFirst.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnPageFirst.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnPageFirst.Image")));
            this.btnPageFirst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageFirst.ImageFontIcons = null;
            this.btnPageFirst.IsChecked = false;
            this.btnPageFirst.IsRadius = true;
            this.btnPageFirst.IsShowRect = true;
            this.btnPageFirst.IsShowTips = false;
            this.btnPageFirst.LineShow = false;
            this.btnPageFirst.Location = new System.Drawing.Point(10, 6);
            this.btnPageFirst.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageFirst.Name = "btnPageFirst";
            this.btnPageFirst.RectColor = System.Drawing.Color.Transparent;
            this.btnPageFirst.RectWidth = 1;
            this.btnPageFirst.Size = new System.Drawing.Size(31, 31);
            this.btnPageFirst.TabIndex = 47;
            this.btnPageFirst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageFirst.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnPageFirst.TipsText = "";
            this.btnPageFirst.BtnClick += new System.EventHandler(this.btnPageFrist_Click);
            // 
            // labClose
            // 
            this.labClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labClose.Image = ((System.Drawing.Image)(resources.GetObject("labClose.Image")));
            this.labClose.Location = new System.Drawing.Point(858, 7);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(38, 35);
            this.labClose.TabIndex = 41;
            this.labClose.Click += new System.EventHandler(this.labClose_Click);
            // 
            // btnImportCode
            // 
            this.btnImportCode.BackColor = System.Drawing.Color.White;
            this.btnImportCode.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportCode.BtnBackColor = System.Drawing.Color.White;
            this.btnImportCode.BtnFont = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnImportCode.BtnForeColor = System.Drawing.Color.White;
            this.btnImportCode.Btns = new string[] {
        "条形码",
        "二维码"};
            this.btnImportCode.BtnText = "导入其他形式";
            this.btnImportCode.ConerRadius = 5;
            this.btnImportCode.DropPanelHeight = -1;
            this.btnImportCode.EnabledMouseEffect = false;
            this.btnImportCode.FillColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnImportCode.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnImportCode.Icons = ((System.Collections.Generic.List<System.Drawing.Image>)(resources.GetObject("btnImportCode.Icons")));
            this.btnImportCode.IconSelects = null;
            this.btnImportCode.Image = ((System.Drawing.Image)(resources.GetObject("btnImportCode.Image")));
            this.btnImportCode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportCode.ImageFontIcons = null;
            this.btnImportCode.IsChecked = false;
            this.btnImportCode.IsControlWidth = true;
            this.btnImportCode.IsRadius = true;
            this.btnImportCode.IsShowRect = true;
            this.btnImportCode.IsShowTips = false;
            this.btnImportCode.LineShow = false;
            this.btnImportCode.Location = new System.Drawing.Point(165, 594);
            this.btnImportCode.Name = "btnImportCode";
            this.btnImportCode.RectColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.btnImportCode.RectWidth = 1;
            this.btnImportCode.Size = new System.Drawing.Size(224, 41);
            this.btnImportCode.TabIndex = 10;
            this.btnImportCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportCode.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnImportCode.TipsText = "";
            this.btnImportCode.BtnClick += new System.EventHandler(this.btnImportCode_BtnClick);
            // 
            // btnPageTop
            // 
            this.btnPageTop.BackColor = System.Drawing.Color.White;
            this.btnPageTop.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageTop.BtnBackColor = System.Drawing.Color.White;
            this.btnPageTop.BtnFont = new System.Drawing.Font("Arial", 17F);
            this.btnPageTop.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageTop.BtnText = "";
            this.btnPageTop.ConerRadius = 5;
            this.btnPageTop.EnabledMouseEffect = true;
            this.btnPageTop.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnPageTop.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageTop.Image = ((System.Drawing.Image)(resources.GetObject("btnPageTop.Image")));
            this.btnPageTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageTop.ImageFontIcons = null;
            this.btnPageTop.IsChecked = false;
            this.btnPageTop.IsRadius = true;
            this.btnPageTop.IsShowRect = true;
            this.btnPageTop.IsShowTips = false;
            this.btnPageTop.LineShow = false;
            this.btnPageTop.Location = new System.Drawing.Point(52, 6);
            this.btnPageTop.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageTop.Name = "btnPageTop";
            this.btnPageTop.RectColor = System.Drawing.Color.Transparent;
            this.btnPageTop.RectWidth = 1;
            this.btnPageTop.Size = new System.Drawing.Size(31, 31);
            this.btnPageTop.TabIndex = 48;
            this.btnPageTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageTop.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnPageTop.TipsText = "";
            this.btnPageTop.BtnClick += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnPageLast
            // 
            this.btnPageLast.BackColor = System.Drawing.Color.White;
            this.btnPageLast.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageLast.BtnBackColor = System.Drawing.Color.White;
            this.btnPageLast.BtnFont = new System.Drawing.Font("Arial", 17F);
            this.btnPageLast.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageLast.BtnText = "";
            this.btnPageLast.ConerRadius = 5;
            this.btnPageLast.EnabledMouseEffect = true;
            this.btnPageLast.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnPageLast.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageLast.Image = ((System.Drawing.Image)(resources.GetObject("btnPageLast.Image")));
            this.btnPageLast.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageLast.ImageFontIcons = null;
            this.btnPageLast.IsChecked = false;
            this.btnPageLast.IsRadius = true;
            this.btnPageLast.IsShowRect = true;
            this.btnPageLast.IsShowTips = false;
            this.btnPageLast.LineShow = false;
            this.btnPageLast.Location = new System.Drawing.Point(236, 6);
            this.btnPageLast.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageLast.Name = "btnPageLast";
            this.btnPageLast.RectColor = System.Drawing.Color.Transparent;
            this.btnPageLast.RectWidth = 1;
            this.btnPageLast.Size = new System.Drawing.Size(31, 31);
            this.btnPageLast.TabIndex = 50;
            this.btnPageLast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageLast.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnPageLast.TipsText = "";
            this.btnPageLast.BtnClick += new System.EventHandler(this.btnPageLast_Click);
            // 
            // btnPageBottom
            // 
            this.btnPageBottom.BackColor = System.Drawing.Color.White;
            this.btnPageBottom.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageBottom.BtnBackColor = System.Drawing.Color.White;
            this.btnPageBottom.BtnFont = new System.Drawing.Font("Arial", 17F);
            this.btnPageBottom.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageBottom.BtnText = "";
            this.btnPageBottom.ConerRadius = 5;
            this.btnPageBottom.EnabledMouseEffect = true;
            this.btnPageBottom.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnPageBottom.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnPageBottom.Image = ((System.Drawing.Image)(resources.GetObject("btnPageBottom.Image")));
            this.btnPageBottom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPageBottom.ImageFontIcons = null;
            this.btnPageBottom.IsChecked = false;
            this.btnPageBottom.IsRadius = true;
            this.btnPageBottom.IsShowRect = true;
            this.btnPageBottom.IsShowTips = false;
            this.btnPageBottom.LineShow = false;
            this.btnPageBottom.Location = new System.Drawing.Point(193, 6);
            this.btnPageBottom.Margin = new System.Windows.Forms.Padding(0);
            this.btnPageBottom.Name = "btnPageBottom";
            this.btnPageBottom.RectColor = System.Drawing.Color.Transparent;
            this.btnPageBottom.RectWidth = 1;
            this.btnPageBottom.Size = new System.Drawing.Size(31, 31);
            this.btnPageBottom.TabIndex = 49;
            this.btnPageBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnPageBottom.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnPageBottom.TipsText = "";
            this.btnPageBottom.BtnClick += new System.EventHandler(this.btnPageDown_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelTotalPage);
            this.panel2.Controls.Add(this.btnPageTop);
            this.panel2.Controls.Add(this.btnPageLast);
            this.panel2.Controls.Add(this.textPageNum);
            this.panel2.Controls.Add(this.btnPageFirst);
            this.panel2.Controls.Add(this.btnPageBottom);
            this.panel2.Location = new System.Drawing.Point(305, 538);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(278, 43);
            this.panel2.TabIndex = 51;
            // 
            // labelTotalPage
            // 
            this.labelTotalPage.AutoSize = true;
            this.labelTotalPage.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTotalPage.ForeColor = System.Drawing.Color.Black;
            this.labelTotalPage.Location = new System.Drawing.Point(161, 12);
            this.labelTotalPage.Name = "labelTotalPage";
            this.labelTotalPage.Size = new System.Drawing.Size(0, 17);
            this.labelTotalPage.TabIndex = 51;
            this.labelTotalPage.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "serialNumber";
            this.dataGridViewTextBoxColumn1.Frozen = true;
            this.dataGridViewTextBoxColumn1.HeaderText = "行号";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 50;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 54;
            // 
            // ImportExcel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(907, 650);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labClose);
            this.Controls.Add(this.labelTop);
            this.Controls.Add(this.listBack);
            this.Controls.Add(this.textPath);
            this.Controls.Add(this.btnImportCode);
            this.Controls.Add(this.btnImportText);
            this.Controls.Add(this.btnFilePath);
            this.Controls.Add(this.labPath);
            this.IsFullSize = false;
            this.IsShowRegion = true;
            this.Name = "ImportExcel";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ImportExcel";
            this.Load += new System.EventHandler(this.ExcelForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.listBack.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labPath;
        private Vellevia.Forms.LansaVioUI.BtnExt btnFilePath;
        private Vellevia.Forms.LansaVioUI.BtnExt btnImportText;
        private Vellevia.Forms.LansaVioUI.DropDownBtn btnImportCode;
        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.Label textPath;
        private Vellevia.Forms.LansaVioUI.ControlBase listBack;
        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labClose;
        private System.Windows.Forms.DataGridView dataGridViewList;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNumber;
        private Vellevia.Forms.LansaVioUI.BtnListView sheetList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textPageNum;
        private Vellevia.Forms.LansaVioUI.BtnImg btnPageFirst;
        private Vellevia.Forms.LansaVioUI.BtnImg btnPageTop;
        private Vellevia.Forms.LansaVioUI.BtnImg btnPageLast;
        private Vellevia.Forms.LansaVioUI.BtnImg btnPageBottom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelTotalPage;
    }
}
