namespace VelnoTix.DialogForms
{
    partial class TemplateManageForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateManageForm));
            Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape generalShape1 = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape();
            Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel generalModel1 = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("6mm", "普通标签.png");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("12mm", "缠绕覆膜1.png");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("", "缠绕覆膜2.png");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("", "旗形标签.png");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("", "套管.png");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("", "标牌1.png");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("", "标牌2.png");
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("", "标记卡.png");
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDeleteTemplate = new System.Windows.Forms.Button();
            this.cbbKindList = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDeleteKind = new System.Windows.Forms.Button();
            this.btnAddKind = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.drawArea1 = new Vellevia.LibCore.DrawArea();
            this.btnRename = new System.Windows.Forms.Button();
            this.btnChangeKind = new System.Windows.Forms.Button();
            this.cbbPrinters = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnMakeAShortcut = new System.Windows.Forms.Button();
            this.imageListLabelModels = new System.Windows.Forms.ImageList(this.components);
            this.lvTemplates = new System.Windows.Forms.ListView();
            this.panelPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AccessibleName = "关闭";
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(578, 422);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnDeleteTemplate
            // 
            this.btnDeleteTemplate.AccessibleName = "删除模板";
            this.btnDeleteTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteTemplate.Location = new System.Drawing.Point(442, 234);
            this.btnDeleteTemplate.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteTemplate.Name = "btnDeleteTemplate";
            this.btnDeleteTemplate.Size = new System.Drawing.Size(68, 24);
            this.btnDeleteTemplate.TabIndex = 20;
            this.btnDeleteTemplate.Text = "删除模板";
            this.btnDeleteTemplate.UseVisualStyleBackColor = true;
            this.btnDeleteTemplate.Click += new System.EventHandler(this.btnDeleteTemplate_Click);
            // 
            // cbbKindList
            // 
            this.cbbKindList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKindList.FormattingEnabled = true;
            this.cbbKindList.Location = new System.Drawing.Point(95, 42);
            this.cbbKindList.Margin = new System.Windows.Forms.Padding(2);
            this.cbbKindList.Name = "cbbKindList";
            this.cbbKindList.Size = new System.Drawing.Size(156, 20);
            this.cbbKindList.TabIndex = 21;
            this.cbbKindList.SelectedIndexChanged += new System.EventHandler(this.cbbKindList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleName = "分类(&T)";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "分类(&T)";
            // 
            // btnDeleteKind
            // 
            this.btnDeleteKind.AccessibleName = "删除分类";
            this.btnDeleteKind.Location = new System.Drawing.Point(273, 40);
            this.btnDeleteKind.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeleteKind.Name = "btnDeleteKind";
            this.btnDeleteKind.Size = new System.Drawing.Size(73, 21);
            this.btnDeleteKind.TabIndex = 24;
            this.btnDeleteKind.Text = "删除分类";
            this.btnDeleteKind.UseVisualStyleBackColor = true;
            this.btnDeleteKind.Click += new System.EventHandler(this.btnDeleteKind_Click);
            // 
            // btnAddKind
            // 
            this.btnAddKind.AccessibleName = "新建分类";
            this.btnAddKind.Location = new System.Drawing.Point(347, 40);
            this.btnAddKind.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddKind.Name = "btnAddKind";
            this.btnAddKind.Size = new System.Drawing.Size(73, 21);
            this.btnAddKind.TabIndex = 25;
            this.btnAddKind.Text = "新建分类";
            this.btnAddKind.UseVisualStyleBackColor = true;
            this.btnAddKind.Click += new System.EventHandler(this.btnAddKind_Click);
            // 
            // label2
            // 
            this.label2.AccessibleName = "预览";
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 261);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "预览";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Location = new System.Drawing.Point(41, 267);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(605, 2);
            this.panel2.TabIndex = 20;
            // 
            // panelPreview
            // 
            this.panelPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(195)))), ((int)(((byte)(195)))));
            this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelPreview.Controls.Add(this.drawArea1);
            this.panelPreview.Location = new System.Drawing.Point(11, 281);
            this.panelPreview.Margin = new System.Windows.Forms.Padding(2);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(635, 137);
            this.panelPreview.TabIndex = 19;
            this.panelPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPreview_Paint);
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
            this.drawArea1.GridLinesWidth = 60;
            this.drawArea1.Initing = false;
            this.drawArea1.IsPrintPreview = false;
            this.drawArea1.LabelKind = null;
            this.drawArea1.LineColor = System.Drawing.Color.Black;
            this.drawArea1.LineWidth = 1;
            this.drawArea1.Location = new System.Drawing.Point(64, 62);
            this.drawArea1.Margin = new System.Windows.Forms.Padding(0);
            this.drawArea1.MinimumSize = new System.Drawing.Size(500, 200);
            this.drawArea1.Name = "drawArea1";
            this.drawArea1.NetRectangle = ((System.Drawing.RectangleF)(resources.GetObject("drawArea1.NetRectangle")));
            this.drawArea1.PageAutoSize = false;
            generalShape1.DPI = 12F;
            generalModel1.BackgroundImg = null;
            generalModel1.HCount = 1;
            generalModel1.HSpace = 0F;
            generalModel1.ID = null;
            generalModel1.Orientation = default(Vellevia.LibCore.DrawObjects.Orientation);
            generalModel1.PaperDirection = 0;
            generalModel1.PaperType = default(Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType);
            generalModel1.TapeLength = 0F;
            generalModel1.TapeWidth = 0F;
            generalModel1.VCount = 1;
            generalModel1.VSpace = 0F;
            generalShape1.Model = generalModel1;
            generalShape1.Orientation = default(Vellevia.LibCore.DrawObjects.Orientation);
            generalShape1.PaperHeight = 400;
            generalShape1.PaperType = default(Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType);
            generalShape1.PaperWidth = 900;
            generalShape1.ShowGridLine = false;
            generalShape1.X = 0;
            generalShape1.Y = 0;
            this.drawArea1.PageBackground = generalShape1;
            this.drawArea1.PageModel = null;
            this.drawArea1.PrinterSerie = null;
            this.drawArea1.Size = new System.Drawing.Size(500, 200);
            this.drawArea1.TabIndex = 0;
            this.drawArea1.TheLayers = ((Vellevia.LibCore.Layers)(resources.GetObject("drawArea1.TheLayers")));
            this.drawArea1.Visible = false;
            this.drawArea1.ZoomScale = 1F;
            // 
            // btnRename
            // 
            this.btnRename.AccessibleName = "重命名";
            this.btnRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRename.Location = new System.Drawing.Point(294, 234);
            this.btnRename.Margin = new System.Windows.Forms.Padding(2);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(68, 24);
            this.btnRename.TabIndex = 28;
            this.btnRename.Text = "重命名";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnChangeKind
            // 
            this.btnChangeKind.AccessibleName = "更改分类";
            this.btnChangeKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeKind.Location = new System.Drawing.Point(369, 234);
            this.btnChangeKind.Margin = new System.Windows.Forms.Padding(2);
            this.btnChangeKind.Name = "btnChangeKind";
            this.btnChangeKind.Size = new System.Drawing.Size(68, 24);
            this.btnChangeKind.TabIndex = 29;
            this.btnChangeKind.Text = "更改分类";
            this.btnChangeKind.UseVisualStyleBackColor = true;
            this.btnChangeKind.Click += new System.EventHandler(this.btnChangeKind_Click);
            // 
            // cbbPrinters
            // 
            this.cbbPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPrinters.FormattingEnabled = true;
            this.cbbPrinters.Location = new System.Drawing.Point(95, 10);
            this.cbbPrinters.Margin = new System.Windows.Forms.Padding(2);
            this.cbbPrinters.Name = "cbbPrinters";
            this.cbbPrinters.Size = new System.Drawing.Size(156, 20);
            this.cbbPrinters.TabIndex = 31;
            this.cbbPrinters.SelectedIndexChanged += new System.EventHandler(this.cbbPrinters_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AccessibleName = "打印机(&P)";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 30;
            this.label3.Text = "打印机(&P)";
            // 
            // btnMakeAShortcut
            // 
            this.btnMakeAShortcut.AccessibleName = "生成桌面快捷方式";
            this.btnMakeAShortcut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMakeAShortcut.Location = new System.Drawing.Point(514, 234);
            this.btnMakeAShortcut.Margin = new System.Windows.Forms.Padding(2);
            this.btnMakeAShortcut.Name = "btnMakeAShortcut";
            this.btnMakeAShortcut.Size = new System.Drawing.Size(130, 24);
            this.btnMakeAShortcut.TabIndex = 32;
            this.btnMakeAShortcut.Text = "生成桌面快捷方式";
            this.btnMakeAShortcut.UseVisualStyleBackColor = true;
            this.btnMakeAShortcut.Click += new System.EventHandler(this.btnMakeAShortcut_Click);
            // 
            // imageListLabelModels
            // 
            this.imageListLabelModels.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLabelModels.ImageStream")));
            this.imageListLabelModels.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLabelModels.Images.SetKeyName(0, "套管.png");
            this.imageListLabelModels.Images.SetKeyName(1, "标记卡.png");
            this.imageListLabelModels.Images.SetKeyName(2, "标牌1.png");
            this.imageListLabelModels.Images.SetKeyName(3, "标牌2.png");
            this.imageListLabelModels.Images.SetKeyName(4, "缠绕覆膜1.png");
            this.imageListLabelModels.Images.SetKeyName(5, "缠绕覆膜2.png");
            this.imageListLabelModels.Images.SetKeyName(6, "普通标签.png");
            this.imageListLabelModels.Images.SetKeyName(7, "旗形标签.png");
            // 
            // lvTemplates
            // 
            this.lvTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTemplates.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvTemplates.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            this.lvTemplates.LargeImageList = this.imageListLabelModels;
            this.lvTemplates.Location = new System.Drawing.Point(13, 69);
            this.lvTemplates.Margin = new System.Windows.Forms.Padding(2);
            this.lvTemplates.MultiSelect = false;
            this.lvTemplates.Name = "lvTemplates";
            this.lvTemplates.Size = new System.Drawing.Size(635, 162);
            this.lvTemplates.TabIndex = 33;
            this.lvTemplates.UseCompatibleStateImageBehavior = false;
            this.lvTemplates.SelectedIndexChanged += new System.EventHandler(this.lvTemplates_SelectedIndexChanged);
            // 
            // TemplateManageForm
            // 
            this.AccessibleName = "模板管理";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(656, 455);
            this.Controls.Add(this.lvTemplates);
            this.Controls.Add(this.btnMakeAShortcut);
            this.Controls.Add(this.cbbPrinters);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnChangeKind);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnAddKind);
            this.Controls.Add(this.btnDeleteKind);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbbKindList);
            this.Controls.Add(this.btnDeleteTemplate);
            this.Controls.Add(this.panelPreview);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "TemplateManageForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "模板管理";
            this.Load += new System.EventHandler(this.TemplateManageForm_Load);
            this.panelPreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDeleteTemplate;
        private System.Windows.Forms.ComboBox cbbKindList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDeleteKind;
        private System.Windows.Forms.Button btnAddKind;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnChangeKind;
        private System.Windows.Forms.ComboBox cbbPrinters;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnMakeAShortcut;
        private System.Windows.Forms.ImageList imageListLabelModels;
        private System.Windows.Forms.ListView lvTemplates;
        private Vellevia.LibCore.DrawArea drawArea1;
    }
}
