namespace VelnoTix.LansaVio.UserControls
{
    partial class PaintToolBarGroupTable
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.labShouqi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numRowSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numFontSpac = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.labFontWidthLast = new System.Windows.Forms.Label();
            this.labFontWidthd = new System.Windows.Forms.Label();
            this.labFontWidthStart = new System.Windows.Forms.Label();
            this.comboxFont = new Vellevia.Forms.LansaVioUI.Combox();
            this.numFontSize = new Vellevia.Forms.LansaVioUI.TrackBar();
            this.labFontSize3 = new System.Windows.Forms.Label();
            this.labFont = new System.Windows.Forms.Label();
            this.labFontSize2 = new System.Windows.Forms.Label();
            this.labFontSize = new System.Windows.Forms.Label();
            this.labFontSize1 = new System.Windows.Forms.Label();
            this.numFontWidth = new Vellevia.Forms.LansaVioUI.TrackBar();
            this.labFontWidth = new System.Windows.Forms.Label();
            this.labFontSpac = new System.Windows.Forms.Label();
            this.labRowSpac = new System.Windows.Forms.Label();
            this.labFontStyle = new System.Windows.Forms.Label();
            this.comboxFontStyle = new Vellevia.Forms.LansaVioUI.Combox();
            this.line1 = new System.Windows.Forms.Label();
            this.numLineWidth = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numColumns = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numRows = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.switchStyle = new Vellevia.Forms.LansaVioUI.Switch();
            this.btnSplitCell = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.btnMergeCell = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.numRowHeight = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.numColumnWidth = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.labColumnStyleNo = new System.Windows.Forms.Label();
            this.labRowHeight = new System.Windows.Forms.Label();
            this.labColumnWidth = new System.Windows.Forms.Label();
            this.labColumnNum = new System.Windows.Forms.Label();
            this.labRowNum = new System.Windows.Forms.Label();
            this.labLineWidth = new System.Windows.Forms.Label();
            this.labStyle = new System.Windows.Forms.Label();
            this.btnRetract = new Vellevia.Forms.LansaVioUI.BtnImg();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel.Controls.Add(this.labShouqi);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.line1);
            this.panel.Controls.Add(this.numLineWidth);
            this.panel.Controls.Add(this.numColumns);
            this.panel.Controls.Add(this.numRows);
            this.panel.Controls.Add(this.switchStyle);
            this.panel.Controls.Add(this.btnSplitCell);
            this.panel.Controls.Add(this.btnMergeCell);
            this.panel.Controls.Add(this.numRowHeight);
            this.panel.Controls.Add(this.numColumnWidth);
            this.panel.Controls.Add(this.labColumnStyleNo);
            this.panel.Controls.Add(this.labRowHeight);
            this.panel.Controls.Add(this.labColumnWidth);
            this.panel.Controls.Add(this.labColumnNum);
            this.panel.Controls.Add(this.labRowNum);
            this.panel.Controls.Add(this.labLineWidth);
            this.panel.Controls.Add(this.labStyle);
            this.panel.Location = new System.Drawing.Point(30, -1);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(270, 751);
            this.panel.TabIndex = 1;
            // 
            // labShouqi
            // 
            this.labShouqi.Font = new System.Drawing.Font("黑体", 13F);
            this.labShouqi.Image = global::VelnoTix.Properties.Resources.kt;
            this.labShouqi.Location = new System.Drawing.Point(231, 418);
            this.labShouqi.Name = "labShouqi";
            this.labShouqi.Size = new System.Drawing.Size(15, 12);
            this.labShouqi.TabIndex = 39;
            this.labShouqi.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(13, 416);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 16);
            this.label1.TabIndex = 38;
            this.label1.Text = "文本样式";
            this.label1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.numRowSpac);
            this.panel1.Controls.Add(this.numFontSpac);
            this.panel1.Controls.Add(this.labFontWidthLast);
            this.panel1.Controls.Add(this.labFontWidthd);
            this.panel1.Controls.Add(this.labFontWidthStart);
            this.panel1.Controls.Add(this.comboxFont);
            this.panel1.Controls.Add(this.numFontSize);
            this.panel1.Controls.Add(this.labFontSize3);
            this.panel1.Controls.Add(this.labFont);
            this.panel1.Controls.Add(this.labFontSize2);
            this.panel1.Controls.Add(this.labFontSize);
            this.panel1.Controls.Add(this.labFontSize1);
            this.panel1.Controls.Add(this.numFontWidth);
            this.panel1.Controls.Add(this.labFontWidth);
            this.panel1.Controls.Add(this.labFontSpac);
            this.panel1.Controls.Add(this.labRowSpac);
            this.panel1.Controls.Add(this.labFontStyle);
            this.panel1.Controls.Add(this.comboxFontStyle);
            this.panel1.Location = new System.Drawing.Point(11, 452);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(243, 268);
            this.panel1.TabIndex = 40;
            this.panel1.Visible = false;
            // 
            // numRowSpac
            // 
            this.numRowSpac.BackColor = System.Drawing.Color.White;
            this.numRowSpac.BackColorText = System.Drawing.Color.White;
            this.numRowSpac.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRowSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numRowSpac.IsNumCanInput = true;
            this.numRowSpac.Location = new System.Drawing.Point(121, 229);
            this.numRowSpac.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numRowSpac.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numRowSpac.Name = "numRowSpac";
            this.numRowSpac.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRowSpac.Padding = new System.Windows.Forms.Padding(2);
            this.numRowSpac.Size = new System.Drawing.Size(115, 25);
            this.numRowSpac.TabIndex = 34;
            this.numRowSpac.Visible = false;
            // 
            // numFontSpac
            // 
            this.numFontSpac.BackColor = System.Drawing.Color.White;
            this.numFontSpac.BackColorText = System.Drawing.Color.White;
            this.numFontSpac.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFontSpac.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numFontSpac.IsNumCanInput = true;
            this.numFontSpac.Location = new System.Drawing.Point(121, 190);
            this.numFontSpac.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numFontSpac.MinValue = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            this.numFontSpac.Name = "numFontSpac";
            this.numFontSpac.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numFontSpac.Padding = new System.Windows.Forms.Padding(2);
            this.numFontSpac.Size = new System.Drawing.Size(115, 25);
            this.numFontSpac.TabIndex = 33;
            this.numFontSpac.Visible = false;
            // 
            // labFontWidthLast
            // 
            this.labFontWidthLast.AutoSize = true;
            this.labFontWidthLast.BackColor = System.Drawing.Color.Transparent;
            this.labFontWidthLast.Font = new System.Drawing.Font("Arial", 9F);
            this.labFontWidthLast.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labFontWidthLast.Location = new System.Drawing.Point(221, 168);
            this.labFontWidthLast.Name = "labFontWidthLast";
            this.labFontWidthLast.Size = new System.Drawing.Size(21, 15);
            this.labFontWidthLast.TabIndex = 32;
            this.labFontWidthLast.Text = "72";
            this.labFontWidthLast.Visible = false;
            // 
            // labFontWidthd
            // 
            this.labFontWidthd.AutoSize = true;
            this.labFontWidthd.BackColor = System.Drawing.Color.Transparent;
            this.labFontWidthd.Font = new System.Drawing.Font("Arial", 9F);
            this.labFontWidthd.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labFontWidthd.Location = new System.Drawing.Point(163, 168);
            this.labFontWidthd.Name = "labFontWidthd";
            this.labFontWidthd.Size = new System.Drawing.Size(41, 15);
            this.labFontWidthd.TabIndex = 31;
            this.labFontWidthd.Text = "label2";
            this.labFontWidthd.Visible = false;
            // 
            // labFontWidthStart
            // 
            this.labFontWidthStart.AutoSize = true;
            this.labFontWidthStart.BackColor = System.Drawing.Color.Transparent;
            this.labFontWidthStart.Font = new System.Drawing.Font("Arial", 9F);
            this.labFontWidthStart.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labFontWidthStart.Location = new System.Drawing.Point(126, 168);
            this.labFontWidthStart.Name = "labFontWidthStart";
            this.labFontWidthStart.Size = new System.Drawing.Size(41, 15);
            this.labFontWidthStart.TabIndex = 30;
            this.labFontWidthStart.Text = "label1";
            this.labFontWidthStart.Visible = false;
            // 
            // comboxFont
            // 
            this.comboxFont.BackColor = System.Drawing.Color.Transparent;
            this.comboxFont.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 240);
            this.comboxFont.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFont.ConerRadius = 5;
            this.comboxFont.DropPanelHeight = -1;
            this.comboxFont.FillColor = System.Drawing.Color.White;
            this.comboxFont.IsFontStyle = false;
            this.comboxFont.IsRadius = true;
            this.comboxFont.IsShowRect = false;
            this.comboxFont.ItemWidth = 70;
            this.comboxFont.Location = new System.Drawing.Point(121, 14);
            this.comboxFont.Name = "comboxFont";
            this.comboxFont.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.comboxFont.RectWidth = 1;
            this.comboxFont.SelectedIndex = -1;
            this.comboxFont.SelectedValue = "";
            this.comboxFont.Size = new System.Drawing.Size(115, 25);
            this.comboxFont.Source = null;
            this.comboxFont.TabIndex = 5;
            this.comboxFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFont.TextValue = null;
            this.comboxFont.TriangleColor = System.Drawing.Color.Black;
            // 
            // numFontSize
            // 
            this.numFontSize.DcimalDigits = 0;
            this.numFontSize.Font = new System.Drawing.Font("Arial", 11F);
            this.numFontSize.IsShowTips = false;
            this.numFontSize.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            this.numFontSize.LineWidth = 4F;
            this.numFontSize.Location = new System.Drawing.Point(121, 60);
            this.numFontSize.MaxValue = 100F;
            this.numFontSize.MinValue = 0F;
            this.numFontSize.Name = "numFontSize";
            this.numFontSize.Size = new System.Drawing.Size(115, 26);
            this.numFontSize.TabIndex = 2;
            this.numFontSize.TipsFormat = null;
            this.numFontSize.Value = 0F;
            this.numFontSize.ValueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.numFontSize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numFontSize_MouseDown);
            this.numFontSize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.numFontSize_MouseMove);
            // 
            // labFontSize3
            // 
            this.labFontSize3.AutoSize = true;
            this.labFontSize3.BackColor = System.Drawing.Color.Transparent;
            this.labFontSize3.Font = new System.Drawing.Font("Arial", 9F);
            this.labFontSize3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labFontSize3.Location = new System.Drawing.Point(221, 86);
            this.labFontSize3.Name = "labFontSize3";
            this.labFontSize3.Size = new System.Drawing.Size(21, 15);
            this.labFontSize3.TabIndex = 29;
            this.labFontSize3.Text = "72";
            // 
            // labFont
            // 
            this.labFont.AutoSize = true;
            this.labFont.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFont.Location = new System.Drawing.Point(5, 19);
            this.labFont.Name = "labFont";
            this.labFont.Size = new System.Drawing.Size(40, 16);
            this.labFont.TabIndex = 4;
            this.labFont.Text = "字体";
            // 
            // labFontSize2
            // 
            this.labFontSize2.AutoSize = true;
            this.labFontSize2.BackColor = System.Drawing.Color.Transparent;
            this.labFontSize2.Font = new System.Drawing.Font("Arial", 9F);
            this.labFontSize2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labFontSize2.Location = new System.Drawing.Point(162, 47);
            this.labFontSize2.Name = "labFontSize2";
            this.labFontSize2.Size = new System.Drawing.Size(41, 15);
            this.labFontSize2.TabIndex = 28;
            this.labFontSize2.Text = "label2";
            // 
            // labFontSize
            // 
            this.labFontSize.AutoSize = true;
            this.labFontSize.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSize.Location = new System.Drawing.Point(4, 64);
            this.labFontSize.Name = "labFontSize";
            this.labFontSize.Size = new System.Drawing.Size(40, 16);
            this.labFontSize.TabIndex = 6;
            this.labFontSize.Text = "字号";
            // 
            // labFontSize1
            // 
            this.labFontSize1.AutoSize = true;
            this.labFontSize1.BackColor = System.Drawing.Color.Transparent;
            this.labFontSize1.Font = new System.Drawing.Font("Arial", 9F);
            this.labFontSize1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labFontSize1.Location = new System.Drawing.Point(123, 86);
            this.labFontSize1.Name = "labFontSize1";
            this.labFontSize1.Size = new System.Drawing.Size(41, 15);
            this.labFontSize1.TabIndex = 27;
            this.labFontSize1.Text = "label1";
            // 
            // numFontWidth
            // 
            this.numFontWidth.DcimalDigits = 0;
            this.numFontWidth.Font = new System.Drawing.Font("Arial", 11F);
            this.numFontWidth.IsShowTips = false;
            this.numFontWidth.LineColor = System.Drawing.Color.FromArgb(228, 231, 237);
            this.numFontWidth.LineWidth = 4F;
            this.numFontWidth.Location = new System.Drawing.Point(121, 143);
            this.numFontWidth.MaxValue = 100F;
            this.numFontWidth.MinValue = 0F;
            this.numFontWidth.Name = "numFontWidth";
            this.numFontWidth.Size = new System.Drawing.Size(115, 26);
            this.numFontWidth.TabIndex = 7;
            this.numFontWidth.TipsFormat = null;
            this.numFontWidth.Value = 0F;
            this.numFontWidth.ValueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.numFontWidth.Visible = false;
            this.numFontWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.numFontWidth_MouseDown);
            this.numFontWidth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.numFontWidth_MouseMove);
            // 
            // labFontWidth
            // 
            this.labFontWidth.AutoSize = true;
            this.labFontWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontWidth.Location = new System.Drawing.Point(3, 147);
            this.labFontWidth.Name = "labFontWidth";
            this.labFontWidth.Size = new System.Drawing.Size(40, 16);
            this.labFontWidth.TabIndex = 8;
            this.labFontWidth.Text = "字宽";
            this.labFontWidth.Visible = false;
            // 
            // labFontSpac
            // 
            this.labFontSpac.AutoSize = true;
            this.labFontSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontSpac.Location = new System.Drawing.Point(4, 190);
            this.labFontSpac.Name = "labFontSpac";
            this.labFontSpac.Size = new System.Drawing.Size(56, 16);
            this.labFontSpac.TabIndex = 9;
            this.labFontSpac.Text = "字间距";
            this.labFontSpac.Visible = false;
            // 
            // labRowSpac
            // 
            this.labRowSpac.AutoSize = true;
            this.labRowSpac.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRowSpac.Location = new System.Drawing.Point(4, 231);
            this.labRowSpac.Name = "labRowSpac";
            this.labRowSpac.Size = new System.Drawing.Size(56, 16);
            this.labRowSpac.TabIndex = 10;
            this.labRowSpac.Text = "行间距";
            this.labRowSpac.Visible = false;
            // 
            // labFontStyle
            // 
            this.labFontStyle.AutoSize = true;
            this.labFontStyle.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFontStyle.Location = new System.Drawing.Point(4, 107);
            this.labFontStyle.Name = "labFontStyle";
            this.labFontStyle.Size = new System.Drawing.Size(72, 16);
            this.labFontStyle.TabIndex = 11;
            this.labFontStyle.Text = "文字效果";
            // 
            // comboxFontStyle
            // 
            this.comboxFontStyle.BackColor = System.Drawing.Color.Transparent;
            this.comboxFontStyle.BackColorExt = System.Drawing.Color.FromArgb(240, 240, 240);
            this.comboxFontStyle.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboxFontStyle.ConerRadius = 5;
            this.comboxFontStyle.DropPanelHeight = -1;
            this.comboxFontStyle.FillColor = System.Drawing.Color.White;
            this.comboxFontStyle.IsFontStyle = false;
            this.comboxFontStyle.IsRadius = true;
            this.comboxFontStyle.IsShowRect = false;
            this.comboxFontStyle.ItemWidth = 70;
            this.comboxFontStyle.Location = new System.Drawing.Point(121, 106);
            this.comboxFontStyle.Name = "comboxFontStyle";
            this.comboxFontStyle.RectColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.comboxFontStyle.RectWidth = 1;
            this.comboxFontStyle.SelectedIndex = -1;
            this.comboxFontStyle.SelectedValue = "";
            this.comboxFontStyle.Size = new System.Drawing.Size(115, 25);
            this.comboxFontStyle.Source = null;
            this.comboxFontStyle.TabIndex = 14;
            this.comboxFontStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comboxFontStyle.TextValue = null;
            this.comboxFontStyle.TriangleColor = System.Drawing.Color.Black;
            // 
            // line1
            // 
            this.line1.AutoSize = true;
            this.line1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.line1.ForeColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.line1.Location = new System.Drawing.Point(17, 359);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(237, 19);
            this.line1.TabIndex = 34;
            this.line1.Text = "--------------------------------------";
            // 
            // numLineWidth
            // 
            this.numLineWidth.BackColor = System.Drawing.Color.White;
            this.numLineWidth.BackColorText = System.Drawing.Color.White;
            this.numLineWidth.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLineWidth.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numLineWidth.IsNumCanInput = true;
            this.numLineWidth.Location = new System.Drawing.Point(164, 49);
            this.numLineWidth.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            this.numLineWidth.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numLineWidth.Name = "numLineWidth";
            this.numLineWidth.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLineWidth.Padding = new System.Windows.Forms.Padding(2);
            this.numLineWidth.Size = new System.Drawing.Size(82, 25);
            this.numLineWidth.TabIndex = 32;
            this.numLineWidth.NumChanged += new System.EventHandler(this.numLineWidth_NumChanged);
            // 
            // numColumns
            // 
            this.numColumns.BackColor = System.Drawing.Color.White;
            this.numColumns.BackColorText = System.Drawing.Color.White;
            this.numColumns.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumns.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numColumns.IsNumCanInput = true;
            this.numColumns.Location = new System.Drawing.Point(164, 138);
            this.numColumns.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
            this.numColumns.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumns.Name = "numColumns";
            this.numColumns.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumns.Padding = new System.Windows.Forms.Padding(2);
            this.numColumns.Size = new System.Drawing.Size(82, 25);
            this.numColumns.TabIndex = 31;
            this.numColumns.NumChanged += new System.EventHandler(this.numColumns_NumChanged);
            this.numColumns.AddClick += new System.EventHandler(this.numColumns_AddClick);
            this.numColumns.MinusClick += new System.EventHandler(this.numColumns_MinusClick);
            // 
            // numRows
            // 
            this.numRows.BackColor = System.Drawing.Color.White;
            this.numRows.BackColorText = System.Drawing.Color.White;
            this.numRows.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numRows.IsNumCanInput = true;
            this.numRows.Location = new System.Drawing.Point(164, 94);
            this.numRows.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
            this.numRows.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.Name = "numRows";
            this.numRows.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRows.Padding = new System.Windows.Forms.Padding(2);
            this.numRows.Size = new System.Drawing.Size(82, 25);
            this.numRows.TabIndex = 30;
            this.numRows.NumChanged += new System.EventHandler(this.numRows_NumChanged);
            this.numRows.AddClick += new System.EventHandler(this.numRows_AddClick);
            this.numRows.MinusClick += new System.EventHandler(this.numRows_MinusClick);
            // 
            // switchStyle
            // 
            this.switchStyle.BackColor = System.Drawing.Color.Transparent;
            this.switchStyle.Checked = false;
            this.switchStyle.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.switchStyle.FalseTextColr = System.Drawing.Color.White;
            this.switchStyle.Location = new System.Drawing.Point(212, 274);
            this.switchStyle.Name = "switchStyle";
            this.switchStyle.Size = new System.Drawing.Size(36, 20);
            this.switchStyle.SwitchType = Vellevia.Forms.LansaVioUI.SwitchType.Ellipse;
            this.switchStyle.TabIndex = 29;
            this.switchStyle.Texts = new string[] { " ", " " };
            this.switchStyle.TrueColor = System.Drawing.Color.FromArgb(8, 102, 222);
            this.switchStyle.TrueTextColr = System.Drawing.Color.White;
            // 
            // btnSplitCell
            // 
            this.btnSplitCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSplitCell.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSplitCell.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSplitCell.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSplitCell.BtnForeColor = System.Drawing.Color.Black;
            this.btnSplitCell.BtnText = "拆分";
            this.btnSplitCell.ConerRadius = 5;
            this.btnSplitCell.EnabledMouseEffect = false;
            this.btnSplitCell.FillColor = System.Drawing.Color.White;
            this.btnSplitCell.ForeColor = System.Drawing.Color.Gray;
            this.btnSplitCell.Image = null;
            this.btnSplitCell.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSplitCell.ImageFontIcons = null;
            this.btnSplitCell.IsChecked = false;
            this.btnSplitCell.IsRadius = true;
            this.btnSplitCell.IsShowRect = true;
            this.btnSplitCell.IsShowTips = false;
            this.btnSplitCell.LineShow = false;
            this.btnSplitCell.Location = new System.Drawing.Point(141, 316);
            this.btnSplitCell.Name = "btnSplitCell";
            this.btnSplitCell.RectColor = System.Drawing.Color.Transparent;
            this.btnSplitCell.RectWidth = 1;
            this.btnSplitCell.Size = new System.Drawing.Size(107, 32);
            this.btnSplitCell.TabIndex = 16;
            this.btnSplitCell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSplitCell.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnSplitCell.TipsText = "";
            this.btnSplitCell.BtnClick += new System.EventHandler(this.btnSplitCell_BtnClick);
            // 
            // btnMergeCell
            // 
            this.btnMergeCell.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMergeCell.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMergeCell.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMergeCell.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnMergeCell.BtnForeColor = System.Drawing.Color.Black;
            this.btnMergeCell.BtnText = "合并";
            this.btnMergeCell.ConerRadius = 5;
            this.btnMergeCell.EnabledMouseEffect = false;
            this.btnMergeCell.FillColor = System.Drawing.Color.White;
            this.btnMergeCell.ForeColor = System.Drawing.Color.Gray;
            this.btnMergeCell.Image = null;
            this.btnMergeCell.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMergeCell.ImageFontIcons = null;
            this.btnMergeCell.IsChecked = false;
            this.btnMergeCell.IsRadius = true;
            this.btnMergeCell.IsShowRect = true;
            this.btnMergeCell.IsShowTips = false;
            this.btnMergeCell.LineShow = false;
            this.btnMergeCell.Location = new System.Drawing.Point(19, 316);
            this.btnMergeCell.Name = "btnMergeCell";
            this.btnMergeCell.RectColor = System.Drawing.Color.Transparent;
            this.btnMergeCell.RectWidth = 1;
            this.btnMergeCell.Size = new System.Drawing.Size(107, 32);
            this.btnMergeCell.TabIndex = 15;
            this.btnMergeCell.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMergeCell.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnMergeCell.TipsText = "";
            this.btnMergeCell.BtnClick += new System.EventHandler(this.btnMergeCell_BtnClick);
            // 
            // numRowHeight
            // 
            this.numRowHeight.BackColor = System.Drawing.Color.White;
            this.numRowHeight.BackColorText = System.Drawing.Color.White;
            this.numRowHeight.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRowHeight.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numRowHeight.IsNumCanInput = true;
            this.numRowHeight.Location = new System.Drawing.Point(164, 224);
            this.numRowHeight.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numRowHeight.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numRowHeight.Name = "numRowHeight";
            this.numRowHeight.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numRowHeight.Padding = new System.Windows.Forms.Padding(2);
            this.numRowHeight.Size = new System.Drawing.Size(82, 25);
            this.numRowHeight.TabIndex = 13;
            this.numRowHeight.NumChanged += new System.EventHandler(this.numRowHeight_NumChanged);
            // 
            // numColumnWidth
            // 
            this.numColumnWidth.BackColor = System.Drawing.Color.White;
            this.numColumnWidth.BackColorText = System.Drawing.Color.White;
            this.numColumnWidth.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumnWidth.InputType = Vellevia.Forms.LansaVioUI.TextInputType.Integer;
            this.numColumnWidth.IsNumCanInput = true;
            this.numColumnWidth.Location = new System.Drawing.Point(164, 181);
            this.numColumnWidth.MaxValue = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numColumnWidth.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.numColumnWidth.Name = "numColumnWidth";
            this.numColumnWidth.Num = new decimal(new int[] { 1, 0, 0, 0 });
            this.numColumnWidth.Padding = new System.Windows.Forms.Padding(2);
            this.numColumnWidth.Size = new System.Drawing.Size(82, 25);
            this.numColumnWidth.TabIndex = 12;
            this.numColumnWidth.NumChanged += new System.EventHandler(this.numColumnWidth_NumChanged);
            // 
            // labColumnStyleNo
            // 
            this.labColumnStyleNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labColumnStyleNo.Location = new System.Drawing.Point(14, 278);
            this.labColumnStyleNo.Name = "labColumnStyleNo";
            this.labColumnStyleNo.Size = new System.Drawing.Size(184, 35);
            this.labColumnStyleNo.TabIndex = 11;
            this.labColumnStyleNo.Text = "当行数列数改变时保持表格尺寸不变";
            // 
            // labRowHeight
            // 
            this.labRowHeight.AutoSize = true;
            this.labRowHeight.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRowHeight.Location = new System.Drawing.Point(13, 229);
            this.labRowHeight.Name = "labRowHeight";
            this.labRowHeight.Size = new System.Drawing.Size(40, 16);
            this.labRowHeight.TabIndex = 10;
            this.labRowHeight.Text = "行高";
            // 
            // labColumnWidth
            // 
            this.labColumnWidth.AutoSize = true;
            this.labColumnWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labColumnWidth.Location = new System.Drawing.Point(13, 186);
            this.labColumnWidth.Name = "labColumnWidth";
            this.labColumnWidth.Size = new System.Drawing.Size(40, 16);
            this.labColumnWidth.TabIndex = 9;
            this.labColumnWidth.Text = "列宽";
            // 
            // labColumnNum
            // 
            this.labColumnNum.AutoSize = true;
            this.labColumnNum.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labColumnNum.Location = new System.Drawing.Point(13, 143);
            this.labColumnNum.Name = "labColumnNum";
            this.labColumnNum.Size = new System.Drawing.Size(40, 16);
            this.labColumnNum.TabIndex = 8;
            this.labColumnNum.Text = "列数";
            // 
            // labRowNum
            // 
            this.labRowNum.AutoSize = true;
            this.labRowNum.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labRowNum.Location = new System.Drawing.Point(13, 99);
            this.labRowNum.Name = "labRowNum";
            this.labRowNum.Size = new System.Drawing.Size(40, 16);
            this.labRowNum.TabIndex = 6;
            this.labRowNum.Text = "行数";
            // 
            // labLineWidth
            // 
            this.labLineWidth.AutoSize = true;
            this.labLineWidth.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labLineWidth.Location = new System.Drawing.Point(13, 56);
            this.labLineWidth.Name = "labLineWidth";
            this.labLineWidth.Size = new System.Drawing.Size(40, 16);
            this.labLineWidth.TabIndex = 4;
            this.labLineWidth.Text = "线宽";
            // 
            // labStyle
            // 
            this.labStyle.AutoSize = true;
            this.labStyle.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labStyle.Location = new System.Drawing.Point(13, 10);
            this.labStyle.Name = "labStyle";
            this.labStyle.Size = new System.Drawing.Size(68, 16);
            this.labStyle.TabIndex = 3;
            this.labStyle.Text = "表格样式";
            // 
            // btnRetract
            // 
            this.btnRetract.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnRetract.BtnForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRetract.BtnText = "";
            this.btnRetract.ConerRadius = 10;
            this.btnRetract.EnabledMouseEffect = false;
            this.btnRetract.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnRetract.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnRetract.Image = global::VelnoTix.Properties.Resources.ktCommonExpand;
            this.btnRetract.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.ImageFontIcons = null;
            this.btnRetract.IsChecked = false;
            this.btnRetract.IsRadius = true;
            this.btnRetract.IsShowRect = false;
            this.btnRetract.IsShowTips = false;
            this.btnRetract.LineShow = false;
            this.btnRetract.Location = new System.Drawing.Point(-1, 356);
            this.btnRetract.Name = "btnRetract";
            this.btnRetract.RectColor = System.Drawing.Color.White;
            this.btnRetract.RectWidth = 1;
            this.btnRetract.Size = new System.Drawing.Size(35, 32);
            this.btnRetract.TabIndex = 33;
            this.btnRetract.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRetract.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.btnRetract.TipsText = "";
            this.btnRetract.BtnClick += new System.EventHandler(this.btnRetract_BtnClick);
            // 
            // PaintToolBarGroupTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnRetract);
            this.Controls.Add(this.panel);
            this.Name = "PaintToolBarGroupTable";
            this.Size = new System.Drawing.Size(299, 750);
            this.Load += new System.EventHandler(this.PaintToolBarGroupTable_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel;
        private Vellevia.Forms.LansaVioUI.BtnImg btnSplitCell;
        private Vellevia.Forms.LansaVioUI.BtnImg btnMergeCell;
        private Vellevia.Forms.LansaVioUI.NumTextBox numRowHeight;
        private Vellevia.Forms.LansaVioUI.NumTextBox numColumnWidth;
        private System.Windows.Forms.Label labColumnStyleNo;
        private System.Windows.Forms.Label labRowHeight;
        private System.Windows.Forms.Label labColumnWidth;
        private System.Windows.Forms.Label labColumnNum;
        private System.Windows.Forms.Label labRowNum;
        private System.Windows.Forms.Label labLineWidth;
        private System.Windows.Forms.Label labStyle;
        private Vellevia.Forms.LansaVioUI.Switch switchStyle;
        private Vellevia.Forms.LansaVioUI.NumTextBox numLineWidth;
        private Vellevia.Forms.LansaVioUI.NumTextBox numColumns;
        private Vellevia.Forms.LansaVioUI.NumTextBox numRows;
        internal Vellevia.Forms.LansaVioUI.BtnImg btnRetract;
        private System.Windows.Forms.Label line1;
        private System.Windows.Forms.Label labShouqi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private Vellevia.Forms.LansaVioUI.NumTextBox numRowSpac;
        private Vellevia.Forms.LansaVioUI.NumTextBox numFontSpac;
        private System.Windows.Forms.Label labFontWidthLast;
        private System.Windows.Forms.Label labFontWidthd;
        private System.Windows.Forms.Label labFontWidthStart;
        private Vellevia.Forms.LansaVioUI.Combox comboxFont;
        private Vellevia.Forms.LansaVioUI.TrackBar numFontSize;
        private System.Windows.Forms.Label labFontSize3;
        private System.Windows.Forms.Label labFont;
        private System.Windows.Forms.Label labFontSize2;
        private System.Windows.Forms.Label labFontSize;
        private System.Windows.Forms.Label labFontSize1;
        private Vellevia.Forms.LansaVioUI.TrackBar numFontWidth;
        private System.Windows.Forms.Label labFontWidth;
        private System.Windows.Forms.Label labFontSpac;
        private System.Windows.Forms.Label labRowSpac;
        private System.Windows.Forms.Label labFontStyle;
        private Vellevia.Forms.LansaVioUI.Combox comboxFontStyle;
    }
}
