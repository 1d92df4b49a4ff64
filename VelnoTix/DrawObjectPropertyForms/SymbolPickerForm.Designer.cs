namespace VelnoTix.DrawObjectPropertyForms
{
    partial class SymbolPickerForm
    {
        private System.Windows.Forms.Panel pnlTop;
        private Vellevia.Forms.NewStyle.UiSearchBox searchBox;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Label lblSideHead;
        private Vellevia.Forms.NewStyle.UiSideMenu lstCategory;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlTipBar;
        private System.Windows.Forms.Label lblTip;
        private Vellevia.Forms.NewStyle.UiTileGrid grid;
        private System.Windows.Forms.Panel pnlOptions;
        private System.Windows.Forms.CheckBox chkFill;
        private System.Windows.Forms.CheckBox chkColor;
        private Vellevia.Forms.NewStyle.UiButton btnAi;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblCount;
        private Vellevia.Forms.NewStyle.UiButton btnCancel;
        private Vellevia.Forms.NewStyle.UiButton btnInsert;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.searchBox = new Vellevia.Forms.NewStyle.UiSearchBox();
            this.pnlSide = new System.Windows.Forms.Panel();
            this.lstCategory = new Vellevia.Forms.NewStyle.UiSideMenu();
            this.lblSideHead = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.grid = new Vellevia.Forms.NewStyle.UiTileGrid();
            this.pnlOptions = new System.Windows.Forms.Panel();
            this.chkFill = new System.Windows.Forms.CheckBox();
            this.chkColor = new System.Windows.Forms.CheckBox();
            this.btnAi = new Vellevia.Forms.NewStyle.UiButton();
            this.pnlTipBar = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnCancel = new Vellevia.Forms.NewStyle.UiButton();
            this.btnInsert = new Vellevia.Forms.NewStyle.UiButton();
            this.pnlTop.SuspendLayout();
            this.pnlSide.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlOptions.SuspendLayout();
            this.pnlTipBar.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.searchBox);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1010, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // searchBox
            // 
            this.searchBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBox.BackColor = System.Drawing.Color.White;
            this.searchBox.Location = new System.Drawing.Point(20, 12);
            this.searchBox.Name = "searchBox";
            this.searchBox.PlaceholderText = "搜索符号...";
            this.searchBox.Size = new System.Drawing.Size(970, 36);
            this.searchBox.TabIndex = 0;
            // 
            // pnlSide
            // 
            this.pnlSide.Controls.Add(this.lstCategory);
            this.pnlSide.Controls.Add(this.lblSideHead);
            this.pnlSide.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSide.Location = new System.Drawing.Point(0, 60);
            this.pnlSide.Name = "pnlSide";
            this.pnlSide.Size = new System.Drawing.Size(196, 535);
            this.pnlSide.TabIndex = 1;
            // 
            // lstCategory
            // 
            this.lstCategory.BackColor = System.Drawing.Color.White;
            this.lstCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCategory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstCategory.Font = new System.Drawing.Font("宋体", 9F);
            this.lstCategory.IntegralHeight = false;
            this.lstCategory.ItemHeight = 30;
            this.lstCategory.Location = new System.Drawing.Point(0, 42);
            this.lstCategory.Name = "lstCategory";
            this.lstCategory.Size = new System.Drawing.Size(196, 493);
            this.lstCategory.TabIndex = 1;
            // 
            // lblSideHead
            // 
            this.lblSideHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSideHead.Location = new System.Drawing.Point(0, 0);
            this.lblSideHead.Name = "lblSideHead";
            this.lblSideHead.Padding = new System.Windows.Forms.Padding(38, 14, 0, 6);
            this.lblSideHead.Size = new System.Drawing.Size(196, 42);
            this.lblSideHead.TabIndex = 0;
            this.lblSideHead.Text = "符号分类";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.grid);
            this.pnlMain.Controls.Add(this.pnlOptions);
            this.pnlMain.Controls.Add(this.pnlTipBar);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(196, 60);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(814, 535);
            this.pnlMain.TabIndex = 2;
            // 
            // grid
            // 
            this.grid.BackColor = System.Drawing.Color.White;
            this.grid.CenterTiles = false;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.EmptyText = "没有符合条件的符号";
            this.grid.Location = new System.Drawing.Point(0, 80);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(814, 455);
            this.grid.TabIndex = 2;
            // 
            // pnlOptions
            // 
            this.pnlOptions.Controls.Add(this.chkFill);
            this.pnlOptions.Controls.Add(this.chkColor);
            this.pnlOptions.Controls.Add(this.btnAi);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOptions.Location = new System.Drawing.Point(0, 34);
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(814, 46);
            this.pnlOptions.TabIndex = 1;
            // 
            // chkFill
            // 
            this.chkFill.AutoSize = true;
            this.chkFill.Location = new System.Drawing.Point(16, 14);
            this.chkFill.Name = "chkFill";
            this.chkFill.Size = new System.Drawing.Size(72, 16);
            this.chkFill.TabIndex = 0;
            this.chkFill.Text = "空心填充";
            this.chkFill.UseVisualStyleBackColor = true;
            // 
            // chkColor
            // 
            this.chkColor.AutoSize = true;
            this.chkColor.Location = new System.Drawing.Point(101, 14);
            this.chkColor.Name = "chkColor";
            this.chkColor.Size = new System.Drawing.Size(48, 16);
            this.chkColor.TabIndex = 1;
            this.chkColor.Text = "彩色";
            this.chkColor.UseVisualStyleBackColor = true;
            // 
            // btnAi
            // 
            this.btnAi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAi.Font = new System.Drawing.Font("宋体", 9F);
            this.btnAi.Location = new System.Drawing.Point(686, 9);
            this.btnAi.Name = "btnAi";
            this.btnAi.Size = new System.Drawing.Size(110, 30);
            this.btnAi.Style = Vellevia.Forms.NewStyle.UiButtonStyle.Primary;
            this.btnAi.TabIndex = 2;
            this.btnAi.Text = "★ AI 生成";
            this.btnAi.UseVisualStyleBackColor = true;
            // 
            // pnlTipBar
            // 
            this.pnlTipBar.Controls.Add(this.lblTip);
            this.pnlTipBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTipBar.Location = new System.Drawing.Point(0, 0);
            this.pnlTipBar.Name = "pnlTipBar";
            this.pnlTipBar.Size = new System.Drawing.Size(814, 34);
            this.pnlTipBar.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTip.Location = new System.Drawing.Point(0, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new System.Windows.Forms.Padding(14, 8, 0, 0);
            this.lblTip.Size = new System.Drawing.Size(814, 34);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "左侧选择分类；右侧符号网格点击即可选中，支持多选后批量插入。";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lblCount);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnInsert);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 595);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(1010, 56);
            this.pnlBottom.TabIndex = 3;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(20, 20);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(83, 12);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "已选 0 个符号";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.Location = new System.Drawing.Point(902, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnInsert
            // 
            this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsert.Font = new System.Drawing.Font("宋体", 9F);
            this.btnInsert.Location = new System.Drawing.Point(770, 12);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(120, 32);
            this.btnInsert.Style = Vellevia.Forms.NewStyle.UiButtonStyle.Primary;
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "插入到画布";
            this.btnInsert.UseVisualStyleBackColor = true;
            // 
            // SymbolPickerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnInsert;
            this.ClientSize = new System.Drawing.Size(1010, 651);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlSide);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.MinimumSize = new System.Drawing.Size(760, 500);
            this.Name = "SymbolPickerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "插入符号";
            this.pnlTop.ResumeLayout(false);
            this.pnlSide.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlOptions.ResumeLayout(false);
            this.pnlOptions.PerformLayout();
            this.pnlTipBar.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
