namespace VelnoTix.DialogForms
{
    partial class NewCreateDIY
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelnoTix.DialogForms.NewCreateDIY));
            this.labelTop = new System.Windows.Forms.Label();
            this.lblPaperOrientation = new System.Windows.Forms.Label();
            this.pal5SPHold = new System.Windows.Forms.Panel();
            this.PalSPStyle = new System.Windows.Forms.Panel();
            this.labholeWidthMM = new System.Windows.Forms.Label();
            this.labholeHeightMM = new System.Windows.Forms.Label();
            this.cmbHoldStyle = new Vellevia.Forms.LansaVioUI.Combox();
            this.ucSplitLine_H1 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.numHoldWidth = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblHoldWidth = new System.Windows.Forms.Label();
            this.numHoldHeight = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblHoldHeight = new System.Windows.Forms.Label();
            this.lblHoldStyle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pal7Org = new System.Windows.Forms.Panel();
            this.radioOrientationV = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.radioOrientationH = new Vellevia.Forms.LansaVioUI.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pal6BPColumn = new System.Windows.Forms.Panel();
            this.labColumnGapMM = new System.Windows.Forms.Label();
            this.labColumnMM = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numColmunNumber = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblColmunNumber = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numColmunMat = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblColmunMat = new System.Windows.Forms.Label();
            this.pal4PaperCutSet = new System.Windows.Forms.Panel();
            this.labBlackLengthMM = new System.Windows.Forms.Label();
            this.labBlackhighMM = new System.Windows.Forms.Label();
            this.numBlackLength = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblBlackLength = new System.Windows.Forms.Label();
            this.numCut = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblCut = new System.Windows.Forms.Label();
            this.pal3PaperSetting = new System.Windows.Forms.Panel();
            this.labstyle1 = new System.Windows.Forms.Label();
            this.labPaperSetting = new System.Windows.Forms.Label();
            this.pnlPaperSetting = new System.Windows.Forms.Panel();
            this.labMarginMM = new System.Windows.Forms.Label();
            this.lblLengthMM = new System.Windows.Forms.Label();
            this.lblWidthMM = new System.Windows.Forms.Label();
            this.numWidth = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lineH2 = new Vellevia.Forms.LansaVioUI.UCSplitLine_H();
            this.numMarginTop = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblMarginTop = new System.Windows.Forms.Label();
            this.numMarginBottom = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblMarginBottom = new System.Windows.Forms.Label();
            this.numMarginRight = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblMarginRight = new System.Windows.Forms.Label();
            this.numHeight = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.numMarginLeft = new Vellevia.Forms.LansaVioUI.NumTextBox();
            this.lblMarginLeft = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pal1PaperType = new System.Windows.Forms.Panel();
            this.labelPaperTypeStyle = new System.Windows.Forms.Label();
            this.lblPaperType = new System.Windows.Forms.Label();
            this.cmbPaperType = new Vellevia.Forms.LansaVioUI.Combox();
            this.pal2Name = new System.Windows.Forms.Panel();
            this.lblHint = new System.Windows.Forms.Label();
            this.textBoxDIYName = new Vellevia.Forms.LansaVioUI.TextBoxExSearch();
            this.lblDIYName = new System.Windows.Forms.Label();
            this.labelDIYNameStyle = new System.Windows.Forms.Label();
            this.palOrgLook = new System.Windows.Forms.Panel();
            this.printImage = new System.Windows.Forms.PictureBox();
            this.printBackgroundImage = new System.Windows.Forms.PictureBox();
            this.pal9Btn = new System.Windows.Forms.Panel();
            this.btnOK = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.btnClose = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.palPrintExample = new System.Windows.Forms.Panel();
            this.lblPreviewLeftMargin = new Vellevia.Forms.LansaVioUI.LableRotate();
            this.lblPreviewRightMargin = new Vellevia.Forms.LansaVioUI.LableRotate();
            this.lblPreviewBottomMargin = new System.Windows.Forms.Label();
            this.lblPreviewTopMargin = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.btnSetBackground = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.lblPreviewHeight = new Vellevia.Forms.LansaVioUI.LableRotate();
            this.lblPreviewWidth = new System.Windows.Forms.Label();
            this.openBackgroundImageFile = new System.Windows.Forms.OpenFileDialog();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.labClose = new System.Windows.Forms.Label();
            this.btnClearBackgroundImage = new Vellevia.Forms.LansaVioUI.BtnExt();
            this.pal5SPHold.SuspendLayout();
            this.PalSPStyle.SuspendLayout();
            this.pal7Org.SuspendLayout();
            this.pal6BPColumn.SuspendLayout();
            this.pal4PaperCutSet.SuspendLayout();
            this.pal3PaperSetting.SuspendLayout();
            this.pnlPaperSetting.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pal1PaperType.SuspendLayout();
            this.pal2Name.SuspendLayout();
            this.palOrgLook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBackgroundImage)).BeginInit();
            this.pal9Btn.SuspendLayout();
            this.palPrintExample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTop
            // 
            this.labelTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTop.Font = new System.Drawing.Font("Arial", 22F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelTop.ForeColor = System.Drawing.Color.Black;
            this.labelTop.Location = new System.Drawing.Point(0, 0);
            this.labelTop.Name = "labelTop";
            this.labelTop.Size = new System.Drawing.Size(1239, 40);
            this.labelTop.TabIndex = 40;
            this.labelTop.Text = "自定义耗材";
            this.labelTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPaperOrientation
            // 
            this.lblPaperOrientation.AutoSize = true;
            this.lblPaperOrientation.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaperOrientation.ForeColor = System.Drawing.Color.Black;
            this.lblPaperOrientation.Location = new System.Drawing.Point(20, 12);
            this.lblPaperOrientation.Name = "lblPaperOrientation";
            this.lblPaperOrientation.Size = new System.Drawing.Size(40, 17);
            this.lblPaperOrientation.TabIndex = 86;
            this.lblPaperOrientation.Text = "方向";
            // 
            // pal5SPHold
            // 
            this.pal5SPHold.Controls.Add(this.PalSPStyle);
            this.pal5SPHold.Controls.Add(this.label2);
            this.pal5SPHold.Controls.Add(this.label3);
            this.pal5SPHold.Location = new System.Drawing.Point(3, 301);
            this.pal5SPHold.Name = "pal5SPHold";
            this.pal5SPHold.Size = new System.Drawing.Size(789, 126);
            this.pal5SPHold.TabIndex = 88;
            // 
            // PalSPStyle
            // 
            this.PalSPStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.PalSPStyle.Controls.Add(this.labholeWidthMM);
            this.PalSPStyle.Controls.Add(this.labholeHeightMM);
            this.PalSPStyle.Controls.Add(this.cmbHoldStyle);
            this.PalSPStyle.Controls.Add(this.ucSplitLine_H1);
            this.PalSPStyle.Controls.Add(this.numHoldWidth);
            this.PalSPStyle.Controls.Add(this.lblHoldWidth);
            this.PalSPStyle.Controls.Add(this.numHoldHeight);
            this.PalSPStyle.Controls.Add(this.lblHoldHeight);
            this.PalSPStyle.Controls.Add(this.lblHoldStyle);
            this.PalSPStyle.Location = new System.Drawing.Point(17, 37);
            this.PalSPStyle.Name = "PalSPStyle";
            this.PalSPStyle.Size = new System.Drawing.Size(772, 88);
            this.PalSPStyle.TabIndex = 93;
            // 
            // labholeWidthMM
            // 
            this.labholeWidthMM.AutoSize = true;
            this.labholeWidthMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labholeWidthMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labholeWidthMM.Location = new System.Drawing.Point(164, 19);
            this.labholeWidthMM.Name = "labholeWidthMM";
            this.labholeWidthMM.Size = new System.Drawing.Size(59, 16);
            this.labholeWidthMM.TabIndex = 93;
            this.labholeWidthMM.Text = "(0-20mm)";
            this.labholeWidthMM.Visible = false;
            // 
            // labholeHeightMM
            // 
            this.labholeHeightMM.AutoSize = true;
            this.labholeHeightMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labholeHeightMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labholeHeightMM.Location = new System.Drawing.Point(516, 19);
            this.labholeHeightMM.Name = "labholeHeightMM";
            this.labholeHeightMM.Size = new System.Drawing.Size(59, 16);
            this.labholeHeightMM.TabIndex = 92;
            this.labholeHeightMM.Text = "(0-20mm)";
            this.labholeHeightMM.Visible = false;
            // 
            // cmbHoldStyle
            // 
            this.cmbHoldStyle.BackColor = System.Drawing.Color.Transparent;
            this.cmbHoldStyle.BackColorDIY = System.Drawing.Color.WhiteSmoke;
            this.cmbHoldStyle.BackColorExt = System.Drawing.Color.White;
            this.cmbHoldStyle.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbHoldStyle.ConerRadius = 10;
            this.cmbHoldStyle.DropPanelHeight = -1;
            this.cmbHoldStyle.FillColor = System.Drawing.Color.WhiteSmoke;
            this.cmbHoldStyle.IsFontStyle = false;
            this.cmbHoldStyle.IsRadius = true;
            this.cmbHoldStyle.IsShowRect = false;
            this.cmbHoldStyle.ItemWidth = 70;
            this.cmbHoldStyle.Location = new System.Drawing.Point(74, 52);
            this.cmbHoldStyle.Name = "cmbHoldStyle";
            this.cmbHoldStyle.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.cmbHoldStyle.RectWidth = 1;
            this.cmbHoldStyle.SelectedIndex = -1;
            this.cmbHoldStyle.SelectedValue = "";
            this.cmbHoldStyle.Size = new System.Drawing.Size(176, 28);
            this.cmbHoldStyle.Source = null;
            this.cmbHoldStyle.TabIndex = 90;
            this.cmbHoldStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbHoldStyle.TextValue = null;
            this.cmbHoldStyle.TriangleColor = System.Drawing.Color.Black;
            // 
            // ucSplitLine_H1
            // 
            this.ucSplitLine_H1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSplitLine_H1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucSplitLine_H1.Location = new System.Drawing.Point(10, 43);
            this.ucSplitLine_H1.Name = "ucSplitLine_H1";
            this.ucSplitLine_H1.Size = new System.Drawing.Size(752, 1);
            this.ucSplitLine_H1.TabIndex = 84;
            this.ucSplitLine_H1.TabStop = false;
            // 
            // numHoldWidth
            // 
            this.numHoldWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numHoldWidth.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numHoldWidth.ConerRadius = 10;
            this.numHoldWidth.FillColor = System.Drawing.Color.Transparent;
            this.numHoldWidth.ForeColor = System.Drawing.Color.Black;
            this.numHoldWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHoldWidth.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numHoldWidth.IsNumCanInput = true;
            this.numHoldWidth.IsRadius = true;
            this.numHoldWidth.IsShowRect = false;
            this.numHoldWidth.Location = new System.Drawing.Point(74, 8);
            this.numHoldWidth.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numHoldWidth.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numHoldWidth.Name = "numHoldWidth";
            this.numHoldWidth.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHoldWidth.Padding = new System.Windows.Forms.Padding(2);
            this.numHoldWidth.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numHoldWidth.RectWidth = 1;
            this.numHoldWidth.Size = new System.Drawing.Size(84, 28);
            this.numHoldWidth.TabIndex = 25;
            // 
            // lblHoldWidth
            // 
            this.lblHoldWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHoldWidth.ForeColor = System.Drawing.Color.Black;
            this.lblHoldWidth.Location = new System.Drawing.Point(3, 14);
            this.lblHoldWidth.Name = "lblHoldWidth";
            this.lblHoldWidth.Size = new System.Drawing.Size(66, 15);
            this.lblHoldWidth.TabIndex = 41;
            this.lblHoldWidth.Text = "孔宽:";
            this.lblHoldWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numHoldHeight
            // 
            this.numHoldHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numHoldHeight.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numHoldHeight.ConerRadius = 10;
            this.numHoldHeight.FillColor = System.Drawing.Color.Transparent;
            this.numHoldHeight.ForeColor = System.Drawing.Color.Black;
            this.numHoldHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHoldHeight.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numHoldHeight.IsNumCanInput = true;
            this.numHoldHeight.IsRadius = true;
            this.numHoldHeight.IsShowRect = false;
            this.numHoldHeight.Location = new System.Drawing.Point(426, 8);
            this.numHoldHeight.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numHoldHeight.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numHoldHeight.Name = "numHoldHeight";
            this.numHoldHeight.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHoldHeight.Padding = new System.Windows.Forms.Padding(2);
            this.numHoldHeight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numHoldHeight.RectWidth = 1;
            this.numHoldHeight.Size = new System.Drawing.Size(84, 28);
            this.numHoldHeight.TabIndex = 42;
            // 
            // lblHoldHeight
            // 
            this.lblHoldHeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHoldHeight.ForeColor = System.Drawing.Color.Black;
            this.lblHoldHeight.Location = new System.Drawing.Point(346, 14);
            this.lblHoldHeight.Name = "lblHoldHeight";
            this.lblHoldHeight.Size = new System.Drawing.Size(76, 15);
            this.lblHoldHeight.TabIndex = 43;
            this.lblHoldHeight.Text = "孔高:";
            this.lblHoldHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHoldStyle
            // 
            this.lblHoldStyle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHoldStyle.ForeColor = System.Drawing.Color.Black;
            this.lblHoldStyle.Location = new System.Drawing.Point(3, 57);
            this.lblHoldStyle.Name = "lblHoldStyle";
            this.lblHoldStyle.Size = new System.Drawing.Size(66, 15);
            this.lblHoldStyle.TabIndex = 47;
            this.lblHoldStyle.Text = "孔样式:";
            this.lblHoldStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(3, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 29);
            this.label2.TabIndex = 92;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(17, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 17);
            this.label3.TabIndex = 91;
            this.label3.Text = "样式";
            // 
            // pal7Org
            // 
            this.pal7Org.BackColor = System.Drawing.Color.White;
            this.pal7Org.Controls.Add(this.radioOrientationV);
            this.pal7Org.Controls.Add(this.radioOrientationH);
            this.pal7Org.Controls.Add(this.label1);
            this.pal7Org.Controls.Add(this.lblPaperOrientation);
            this.pal7Org.Location = new System.Drawing.Point(3, 514);
            this.pal7Org.Name = "pal7Org";
            this.pal7Org.Size = new System.Drawing.Size(789, 44);
            this.pal7Org.TabIndex = 89;
            // 
            // radioOrientationV
            // 
            this.radioOrientationV.Checked = false;
            this.radioOrientationV.GroupName = null;
            this.radioOrientationV.Location = new System.Drawing.Point(284, 5);
            this.radioOrientationV.Name = "radioOrientationV";
            this.radioOrientationV.Size = new System.Drawing.Size(190, 30);
            this.radioOrientationV.TabIndex = 66;
            this.radioOrientationV.TextValue = "竖向";
            this.radioOrientationV.CheckedChangeEvent += new System.EventHandler(this.radioOrientationV_CheckedChangeEvent);
            // 
            // radioOrientationH
            // 
            this.radioOrientationH.Checked = false;
            this.radioOrientationH.GroupName = null;
            this.radioOrientationH.Location = new System.Drawing.Point(100, 5);
            this.radioOrientationH.Name = "radioOrientationH";
            this.radioOrientationH.Size = new System.Drawing.Size(163, 30);
            this.radioOrientationH.TabIndex = 65;
            this.radioOrientationH.TextValue = "横向";
            this.radioOrientationH.CheckedChangeEvent += new System.EventHandler(this.radioOrientationH_CheckedChangeEvent);
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 29);
            this.label1.TabIndex = 87;
            // 
            // pal6BPColumn
            // 
            this.pal6BPColumn.Controls.Add(this.labColumnGapMM);
            this.pal6BPColumn.Controls.Add(this.labColumnMM);
            this.pal6BPColumn.Controls.Add(this.label10);
            this.pal6BPColumn.Controls.Add(this.numColmunNumber);
            this.pal6BPColumn.Controls.Add(this.lblColmunNumber);
            this.pal6BPColumn.Controls.Add(this.label11);
            this.pal6BPColumn.Controls.Add(this.numColmunMat);
            this.pal6BPColumn.Controls.Add(this.lblColmunMat);
            this.pal6BPColumn.Location = new System.Drawing.Point(3, 433);
            this.pal6BPColumn.Name = "pal6BPColumn";
            this.pal6BPColumn.Size = new System.Drawing.Size(789, 75);
            this.pal6BPColumn.TabIndex = 90;
            // 
            // labColumnGapMM
            // 
            this.labColumnGapMM.AutoSize = true;
            this.labColumnGapMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labColumnGapMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labColumnGapMM.Location = new System.Drawing.Point(533, 47);
            this.labColumnGapMM.Name = "labColumnGapMM";
            this.labColumnGapMM.Size = new System.Drawing.Size(73, 16);
            this.labColumnGapMM.TabIndex = 94;
            this.labColumnGapMM.Text = "（0-45mm）";
            // 
            // labColumnMM
            // 
            this.labColumnMM.AutoSize = true;
            this.labColumnMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labColumnMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labColumnMM.Location = new System.Drawing.Point(181, 47);
            this.labColumnMM.Name = "labColumnMM";
            this.labColumnMM.Size = new System.Drawing.Size(53, 16);
            this.labColumnMM.TabIndex = 93;
            this.labColumnMM.Text = "（1-10）";
            // 
            // label10
            // 
            this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
            this.label10.Location = new System.Drawing.Point(6, 5);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 29);
            this.label10.TabIndex = 92;
            // 
            // numColmunNumber
            // 
            this.numColmunNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numColmunNumber.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numColmunNumber.ConerRadius = 10;
            this.numColmunNumber.FillColor = System.Drawing.Color.Transparent;
            this.numColmunNumber.ForeColor = System.Drawing.Color.Black;
            this.numColmunNumber.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColmunNumber.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numColmunNumber.IsNumCanInput = true;
            this.numColmunNumber.IsRadius = true;
            this.numColmunNumber.IsShowRect = false;
            this.numColmunNumber.Location = new System.Drawing.Point(91, 36);
            this.numColmunNumber.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numColmunNumber.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColmunNumber.Name = "numColmunNumber";
            this.numColmunNumber.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColmunNumber.Padding = new System.Windows.Forms.Padding(2);
            this.numColmunNumber.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numColmunNumber.RectWidth = 1;
            this.numColmunNumber.Size = new System.Drawing.Size(84, 28);
            this.numColmunNumber.TabIndex = 25;
            this.numColmunNumber.NumChanged += new System.EventHandler(this.numColmunNumber_NumChanged);
            // 
            // lblColmunNumber
            // 
            this.lblColmunNumber.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblColmunNumber.ForeColor = System.Drawing.Color.Black;
            this.lblColmunNumber.Location = new System.Drawing.Point(5, 42);
            this.lblColmunNumber.Name = "lblColmunNumber";
            this.lblColmunNumber.Size = new System.Drawing.Size(81, 15);
            this.lblColmunNumber.TabIndex = 41;
            this.lblColmunNumber.Text = "列数:";
            this.lblColmunNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(21, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(254, 17);
            this.label11.TabIndex = 91;
            this.label11.Text = "列设置";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numColmunMat
            // 
            this.numColmunMat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numColmunMat.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numColmunMat.ConerRadius = 10;
            this.numColmunMat.FillColor = System.Drawing.Color.Transparent;
            this.numColmunMat.ForeColor = System.Drawing.Color.Black;
            this.numColmunMat.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColmunMat.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numColmunMat.IsNumCanInput = true;
            this.numColmunMat.IsRadius = true;
            this.numColmunMat.IsShowRect = false;
            this.numColmunMat.Location = new System.Drawing.Point(443, 36);
            this.numColmunMat.MaxValue = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numColmunMat.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numColmunMat.Name = "numColmunMat";
            this.numColmunMat.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numColmunMat.Padding = new System.Windows.Forms.Padding(2);
            this.numColmunMat.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numColmunMat.RectWidth = 1;
            this.numColmunMat.Size = new System.Drawing.Size(84, 28);
            this.numColmunMat.TabIndex = 42;
            // 
            // lblColmunMat
            // 
            this.lblColmunMat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblColmunMat.ForeColor = System.Drawing.Color.Black;
            this.lblColmunMat.Location = new System.Drawing.Point(357, 42);
            this.lblColmunMat.Name = "lblColmunMat";
            this.lblColmunMat.Size = new System.Drawing.Size(70, 15);
            this.lblColmunMat.TabIndex = 43;
            this.lblColmunMat.Text = "列间隔:";
            this.lblColmunMat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pal4PaperCutSet
            // 
            this.pal4PaperCutSet.Controls.Add(this.labBlackLengthMM);
            this.pal4PaperCutSet.Controls.Add(this.labBlackhighMM);
            this.pal4PaperCutSet.Controls.Add(this.numBlackLength);
            this.pal4PaperCutSet.Controls.Add(this.lblBlackLength);
            this.pal4PaperCutSet.Controls.Add(this.numCut);
            this.pal4PaperCutSet.Controls.Add(this.lblCut);
            this.pal4PaperCutSet.Location = new System.Drawing.Point(3, 253);
            this.pal4PaperCutSet.Name = "pal4PaperCutSet";
            this.pal4PaperCutSet.Size = new System.Drawing.Size(789, 42);
            this.pal4PaperCutSet.TabIndex = 91;
            // 
            // labBlackLengthMM
            // 
            this.labBlackLengthMM.AutoSize = true;
            this.labBlackLengthMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labBlackLengthMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labBlackLengthMM.Location = new System.Drawing.Point(533, 17);
            this.labBlackLengthMM.Name = "labBlackLengthMM";
            this.labBlackLengthMM.Size = new System.Drawing.Size(85, 16);
            this.labBlackLengthMM.TabIndex = 100;
            this.labBlackLengthMM.Text = "（10-100mm）";
            this.labBlackLengthMM.Visible = false;
            // 
            // labBlackhighMM
            // 
            this.labBlackhighMM.AutoSize = true;
            this.labBlackhighMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labBlackhighMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labBlackhighMM.Location = new System.Drawing.Point(181, 17);
            this.labBlackhighMM.Name = "labBlackhighMM";
            this.labBlackhighMM.Size = new System.Drawing.Size(73, 16);
            this.labBlackhighMM.TabIndex = 99;
            this.labBlackhighMM.Text = "（1-20mm）";
            // 
            // numBlackLength
            // 
            this.numBlackLength.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numBlackLength.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numBlackLength.ConerRadius = 10;
            this.numBlackLength.FillColor = System.Drawing.Color.Transparent;
            this.numBlackLength.ForeColor = System.Drawing.Color.Black;
            this.numBlackLength.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numBlackLength.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numBlackLength.IsNumCanInput = true;
            this.numBlackLength.IsRadius = true;
            this.numBlackLength.IsShowRect = false;
            this.numBlackLength.Location = new System.Drawing.Point(443, 6);
            this.numBlackLength.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numBlackLength.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBlackLength.Name = "numBlackLength";
            this.numBlackLength.Num = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBlackLength.Padding = new System.Windows.Forms.Padding(2);
            this.numBlackLength.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numBlackLength.RectWidth = 1;
            this.numBlackLength.Size = new System.Drawing.Size(84, 28);
            this.numBlackLength.TabIndex = 97;
            // 
            // lblBlackLength
            // 
            this.lblBlackLength.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBlackLength.ForeColor = System.Drawing.Color.Black;
            this.lblBlackLength.Location = new System.Drawing.Point(363, 11);
            this.lblBlackLength.Name = "lblBlackLength";
            this.lblBlackLength.Size = new System.Drawing.Size(74, 15);
            this.lblBlackLength.TabIndex = 98;
            this.lblBlackLength.Text = "黑标长度:";
            this.lblBlackLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numCut
            // 
            this.numCut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numCut.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numCut.ConerRadius = 10;
            this.numCut.FillColor = System.Drawing.Color.Transparent;
            this.numCut.ForeColor = System.Drawing.Color.Black;
            this.numCut.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCut.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numCut.IsNumCanInput = true;
            this.numCut.IsRadius = true;
            this.numCut.IsShowRect = false;
            this.numCut.Location = new System.Drawing.Point(91, 6);
            this.numCut.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numCut.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCut.Name = "numCut";
            this.numCut.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCut.Padding = new System.Windows.Forms.Padding(2);
            this.numCut.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numCut.RectWidth = 1;
            this.numCut.Size = new System.Drawing.Size(84, 28);
            this.numCut.TabIndex = 95;
            // 
            // lblCut
            // 
            this.lblCut.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCut.ForeColor = System.Drawing.Color.Black;
            this.lblCut.Location = new System.Drawing.Point(6, 11);
            this.lblCut.Name = "lblCut";
            this.lblCut.Size = new System.Drawing.Size(81, 15);
            this.lblCut.TabIndex = 96;
            this.lblCut.Text = "间隙:";
            this.lblCut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pal3PaperSetting
            // 
            this.pal3PaperSetting.Controls.Add(this.labstyle1);
            this.pal3PaperSetting.Controls.Add(this.labPaperSetting);
            this.pal3PaperSetting.Controls.Add(this.pnlPaperSetting);
            this.pal3PaperSetting.Location = new System.Drawing.Point(3, 103);
            this.pal3PaperSetting.Name = "pal3PaperSetting";
            this.pal3PaperSetting.Size = new System.Drawing.Size(789, 144);
            this.pal3PaperSetting.TabIndex = 92;
            // 
            // labstyle1
            // 
            this.labstyle1.Image = ((System.Drawing.Image)(resources.GetObject("labstyle1.Image")));
            this.labstyle1.Location = new System.Drawing.Point(6, 4);
            this.labstyle1.Name = "labstyle1";
            this.labstyle1.Size = new System.Drawing.Size(15, 29);
            this.labstyle1.TabIndex = 88;
            // 
            // labPaperSetting
            // 
            this.labPaperSetting.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPaperSetting.ForeColor = System.Drawing.Color.Black;
            this.labPaperSetting.Location = new System.Drawing.Point(20, 10);
            this.labPaperSetting.Name = "labPaperSetting";
            this.labPaperSetting.Size = new System.Drawing.Size(294, 17);
            this.labPaperSetting.TabIndex = 87;
            this.labPaperSetting.Text = "页边距";
            this.labPaperSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlPaperSetting
            // 
            this.pnlPaperSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.pnlPaperSetting.Controls.Add(this.labMarginMM);
            this.pnlPaperSetting.Controls.Add(this.lblLengthMM);
            this.pnlPaperSetting.Controls.Add(this.lblWidthMM);
            this.pnlPaperSetting.Controls.Add(this.numWidth);
            this.pnlPaperSetting.Controls.Add(this.lblWidth);
            this.pnlPaperSetting.Controls.Add(this.lineH2);
            this.pnlPaperSetting.Controls.Add(this.numMarginTop);
            this.pnlPaperSetting.Controls.Add(this.lblMarginTop);
            this.pnlPaperSetting.Controls.Add(this.numMarginBottom);
            this.pnlPaperSetting.Controls.Add(this.lblMarginBottom);
            this.pnlPaperSetting.Controls.Add(this.numMarginRight);
            this.pnlPaperSetting.Controls.Add(this.lblMarginRight);
            this.pnlPaperSetting.Controls.Add(this.numHeight);
            this.pnlPaperSetting.Controls.Add(this.lblHeight);
            this.pnlPaperSetting.Controls.Add(this.numMarginLeft);
            this.pnlPaperSetting.Controls.Add(this.lblMarginLeft);
            this.pnlPaperSetting.Location = new System.Drawing.Point(17, 37);
            this.pnlPaperSetting.Name = "pnlPaperSetting";
            this.pnlPaperSetting.Size = new System.Drawing.Size(772, 95);
            this.pnlPaperSetting.TabIndex = 86;
            // 
            // labMarginMM
            // 
            this.labMarginMM.AutoSize = true;
            this.labMarginMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.labMarginMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labMarginMM.Location = new System.Drawing.Point(692, 21);
            this.labMarginMM.Name = "labMarginMM";
            this.labMarginMM.Size = new System.Drawing.Size(73, 16);
            this.labMarginMM.TabIndex = 89;
            this.labMarginMM.Text = "（1-50mm）";
            // 
            // lblLengthMM
            // 
            this.lblLengthMM.AccessibleName = "";
            this.lblLengthMM.AutoSize = true;
            this.lblLengthMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lblLengthMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLengthMM.Location = new System.Drawing.Point(516, 62);
            this.lblLengthMM.Name = "lblLengthMM";
            this.lblLengthMM.Size = new System.Drawing.Size(85, 16);
            this.lblLengthMM.TabIndex = 88;
            this.lblLengthMM.Text = "（10-800）mm";
            // 
            // lblWidthMM
            // 
            this.lblWidthMM.AccessibleName = "";
            this.lblWidthMM.AutoSize = true;
            this.lblWidthMM.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lblWidthMM.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWidthMM.Location = new System.Drawing.Point(173, 64);
            this.lblWidthMM.Name = "lblWidthMM";
            this.lblWidthMM.Size = new System.Drawing.Size(85, 16);
            this.lblWidthMM.TabIndex = 87;
            this.lblWidthMM.Text = "（10-100）mm";
            // 
            // numWidth
            // 
            this.numWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numWidth.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numWidth.ConerRadius = 10;
            this.numWidth.FillColor = System.Drawing.Color.Transparent;
            this.numWidth.ForeColor = System.Drawing.Color.Black;
            this.numWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWidth.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numWidth.IsNumCanInput = true;
            this.numWidth.IsRadius = true;
            this.numWidth.IsShowRect = false;
            this.numWidth.Location = new System.Drawing.Point(73, 56);
            this.numWidth.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numWidth.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWidth.Name = "numWidth";
            this.numWidth.Num = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWidth.Padding = new System.Windows.Forms.Padding(2);
            this.numWidth.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numWidth.RectWidth = 1;
            this.numWidth.Size = new System.Drawing.Size(84, 28);
            this.numWidth.TabIndex = 85;
            this.numWidth.NumChanged += new System.EventHandler(this.numPaperTypeSetting_NumChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWidth.ForeColor = System.Drawing.Color.Black;
            this.lblWidth.Location = new System.Drawing.Point(0, 62);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(70, 15);
            this.lblWidth.TabIndex = 86;
            this.lblWidth.Text = "宽度:";
            this.lblWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lineH2
            // 
            this.lineH2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lineH2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lineH2.Location = new System.Drawing.Point(6, 47);
            this.lineH2.Name = "lineH2";
            this.lineH2.Size = new System.Drawing.Size(752, 1);
            this.lineH2.TabIndex = 84;
            this.lineH2.TabStop = false;
            // 
            // numMarginTop
            // 
            this.numMarginTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginTop.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginTop.ConerRadius = 10;
            this.numMarginTop.FillColor = System.Drawing.Color.Transparent;
            this.numMarginTop.ForeColor = System.Drawing.Color.Black;
            this.numMarginTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginTop.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numMarginTop.IsNumCanInput = true;
            this.numMarginTop.IsRadius = true;
            this.numMarginTop.IsShowRect = false;
            this.numMarginTop.Location = new System.Drawing.Point(74, 10);
            this.numMarginTop.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numMarginTop.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginTop.Name = "numMarginTop";
            this.numMarginTop.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginTop.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginTop.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numMarginTop.RectWidth = 1;
            this.numMarginTop.Size = new System.Drawing.Size(84, 28);
            this.numMarginTop.TabIndex = 25;
            this.numMarginTop.NumChanged += new System.EventHandler(this.numPaperTypeSetting_NumChanged);
            // 
            // lblMarginTop
            // 
            this.lblMarginTop.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMarginTop.ForeColor = System.Drawing.Color.Black;
            this.lblMarginTop.Location = new System.Drawing.Point(0, 16);
            this.lblMarginTop.Name = "lblMarginTop";
            this.lblMarginTop.Size = new System.Drawing.Size(68, 15);
            this.lblMarginTop.TabIndex = 41;
            this.lblMarginTop.Text = "上:";
            this.lblMarginTop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMarginBottom
            // 
            this.numMarginBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginBottom.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginBottom.ConerRadius = 10;
            this.numMarginBottom.FillColor = System.Drawing.Color.Transparent;
            this.numMarginBottom.ForeColor = System.Drawing.Color.Black;
            this.numMarginBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginBottom.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numMarginBottom.IsNumCanInput = true;
            this.numMarginBottom.IsRadius = true;
            this.numMarginBottom.IsShowRect = false;
            this.numMarginBottom.Location = new System.Drawing.Point(244, 10);
            this.numMarginBottom.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numMarginBottom.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginBottom.Name = "numMarginBottom";
            this.numMarginBottom.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginBottom.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginBottom.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numMarginBottom.RectWidth = 1;
            this.numMarginBottom.Size = new System.Drawing.Size(84, 28);
            this.numMarginBottom.TabIndex = 42;
            this.numMarginBottom.NumChanged += new System.EventHandler(this.numPaperTypeSetting_NumChanged);
            // 
            // lblMarginBottom
            // 
            this.lblMarginBottom.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMarginBottom.ForeColor = System.Drawing.Color.Black;
            this.lblMarginBottom.Location = new System.Drawing.Point(168, 16);
            this.lblMarginBottom.Name = "lblMarginBottom";
            this.lblMarginBottom.Size = new System.Drawing.Size(70, 15);
            this.lblMarginBottom.TabIndex = 43;
            this.lblMarginBottom.Text = "下:";
            this.lblMarginBottom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMarginRight
            // 
            this.numMarginRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginRight.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginRight.ConerRadius = 10;
            this.numMarginRight.FillColor = System.Drawing.Color.Transparent;
            this.numMarginRight.ForeColor = System.Drawing.Color.Black;
            this.numMarginRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginRight.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numMarginRight.IsNumCanInput = true;
            this.numMarginRight.IsRadius = true;
            this.numMarginRight.IsShowRect = false;
            this.numMarginRight.Location = new System.Drawing.Point(607, 10);
            this.numMarginRight.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numMarginRight.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginRight.Name = "numMarginRight";
            this.numMarginRight.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginRight.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginRight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numMarginRight.RectWidth = 1;
            this.numMarginRight.Size = new System.Drawing.Size(84, 28);
            this.numMarginRight.TabIndex = 44;
            this.numMarginRight.NumChanged += new System.EventHandler(this.numPaperTypeSetting_NumChanged);
            // 
            // lblMarginRight
            // 
            this.lblMarginRight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMarginRight.ForeColor = System.Drawing.Color.Black;
            this.lblMarginRight.Location = new System.Drawing.Point(531, 16);
            this.lblMarginRight.Name = "lblMarginRight";
            this.lblMarginRight.Size = new System.Drawing.Size(70, 15);
            this.lblMarginRight.TabIndex = 45;
            this.lblMarginRight.Text = "右:";
            this.lblMarginRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numHeight
            // 
            this.numHeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numHeight.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numHeight.ConerRadius = 10;
            this.numHeight.FillColor = System.Drawing.Color.Transparent;
            this.numHeight.ForeColor = System.Drawing.Color.Black;
            this.numHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeight.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numHeight.IsNumCanInput = true;
            this.numHeight.IsRadius = true;
            this.numHeight.IsShowRect = false;
            this.numHeight.Location = new System.Drawing.Point(426, 56);
            this.numHeight.MaxValue = new decimal(new int[] {
            2500,
            0,
            0,
            0});
            this.numHeight.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHeight.Name = "numHeight";
            this.numHeight.Num = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHeight.Padding = new System.Windows.Forms.Padding(2);
            this.numHeight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numHeight.RectWidth = 1;
            this.numHeight.Size = new System.Drawing.Size(84, 28);
            this.numHeight.TabIndex = 46;
            this.numHeight.NumChanged += new System.EventHandler(this.numPaperTypeSetting_NumChanged);
            // 
            // lblHeight
            // 
            this.lblHeight.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHeight.ForeColor = System.Drawing.Color.Black;
            this.lblHeight.Location = new System.Drawing.Point(350, 64);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(70, 15);
            this.lblHeight.TabIndex = 47;
            this.lblHeight.Text = "高度:";
            this.lblHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMarginLeft
            // 
            this.numMarginLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginLeft.BackColorText = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.numMarginLeft.ConerRadius = 10;
            this.numMarginLeft.FillColor = System.Drawing.Color.Transparent;
            this.numMarginLeft.ForeColor = System.Drawing.Color.Black;
            this.numMarginLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginLeft.InputType = Vellevia.Forms.LansaVioUI.TextInputType.NotControl;
            this.numMarginLeft.IsNumCanInput = true;
            this.numMarginLeft.IsRadius = true;
            this.numMarginLeft.IsShowRect = false;
            this.numMarginLeft.Location = new System.Drawing.Point(426, 10);
            this.numMarginLeft.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numMarginLeft.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginLeft.Name = "numMarginLeft";
            this.numMarginLeft.Num = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarginLeft.Padding = new System.Windows.Forms.Padding(2);
            this.numMarginLeft.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.numMarginLeft.RectWidth = 1;
            this.numMarginLeft.Size = new System.Drawing.Size(84, 28);
            this.numMarginLeft.TabIndex = 48;
            this.numMarginLeft.NumChanged += new System.EventHandler(this.numPaperTypeSetting_NumChanged);
            // 
            // lblMarginLeft
            // 
            this.lblMarginLeft.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMarginLeft.ForeColor = System.Drawing.Color.Black;
            this.lblMarginLeft.Location = new System.Drawing.Point(350, 16);
            this.lblMarginLeft.Name = "lblMarginLeft";
            this.lblMarginLeft.Size = new System.Drawing.Size(70, 15);
            this.lblMarginLeft.TabIndex = 49;
            this.lblMarginLeft.Text = "左:";
            this.lblMarginLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pal1PaperType);
            this.flowLayoutPanel1.Controls.Add(this.pal2Name);
            this.flowLayoutPanel1.Controls.Add(this.pal3PaperSetting);
            this.flowLayoutPanel1.Controls.Add(this.pal4PaperCutSet);
            this.flowLayoutPanel1.Controls.Add(this.pal5SPHold);
            this.flowLayoutPanel1.Controls.Add(this.pal6BPColumn);
            this.flowLayoutPanel1.Controls.Add(this.pal7Org);
            this.flowLayoutPanel1.Controls.Add(this.palOrgLook);
            this.flowLayoutPanel1.Controls.Add(this.pal9Btn);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 43);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(800, 905);
            this.flowLayoutPanel1.TabIndex = 93;
            // 
            // pal1PaperType
            // 
            this.pal1PaperType.Controls.Add(this.labelPaperTypeStyle);
            this.pal1PaperType.Controls.Add(this.lblPaperType);
            this.pal1PaperType.Controls.Add(this.cmbPaperType);
            this.pal1PaperType.Location = new System.Drawing.Point(3, 3);
            this.pal1PaperType.Name = "pal1PaperType";
            this.pal1PaperType.Size = new System.Drawing.Size(789, 44);
            this.pal1PaperType.TabIndex = 94;
            // 
            // labelPaperTypeStyle
            // 
            this.labelPaperTypeStyle.Image = ((System.Drawing.Image)(resources.GetObject("labstyle1.Image")));
            this.labelPaperTypeStyle.Location = new System.Drawing.Point(6, 4);
            this.labelPaperTypeStyle.Name = "labelPaperTypeStyle";
            this.labelPaperTypeStyle.Size = new System.Drawing.Size(15, 29);
            this.labelPaperTypeStyle.TabIndex = 105;
            // 
            // lblPaperType
            // 
            this.lblPaperType.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPaperType.ForeColor = System.Drawing.Color.Black;
            this.lblPaperType.Location = new System.Drawing.Point(20, 10);
            this.lblPaperType.Name = "lblPaperType";
            this.lblPaperType.Size = new System.Drawing.Size(85, 17);
            this.lblPaperType.TabIndex = 71;
            this.lblPaperType.Text = "纸张类型";
            this.lblPaperType.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // cmbPaperType
            // 
            this.cmbPaperType.BackColor = System.Drawing.Color.Transparent;
            this.cmbPaperType.BackColorDIY = System.Drawing.Color.WhiteSmoke;
            this.cmbPaperType.BackColorExt = System.Drawing.Color.White;
            this.cmbPaperType.BoxStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbPaperType.ConerRadius = 10;
            this.cmbPaperType.DropPanelHeight = -1;
            this.cmbPaperType.FillColor = System.Drawing.Color.WhiteSmoke;
            this.cmbPaperType.IsFontStyle = false;
            this.cmbPaperType.IsRadius = true;
            this.cmbPaperType.IsShowRect = false;
            this.cmbPaperType.ItemWidth = 70;
            this.cmbPaperType.Location = new System.Drawing.Point(100, 7);
            this.cmbPaperType.Name = "cmbPaperType";
            this.cmbPaperType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.cmbPaperType.RectWidth = 1;
            this.cmbPaperType.SelectedIndex = -1;
            this.cmbPaperType.SelectedValue = "";
            this.cmbPaperType.Size = new System.Drawing.Size(176, 28);
            this.cmbPaperType.Source = null;
            this.cmbPaperType.TabIndex = 70;
            this.cmbPaperType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmbPaperType.TextValue = null;
            this.cmbPaperType.TriangleColor = System.Drawing.Color.Black;
            this.cmbPaperType.SelectedChangedEvent += new System.EventHandler(this.cmbPaperType_SelectedChangedEvent);
            // 
            // pal2Name
            // 
            this.pal2Name.Controls.Add(this.lblHint);
            this.pal2Name.Controls.Add(this.textBoxDIYName);
            this.pal2Name.Controls.Add(this.lblDIYName);
            this.pal2Name.Controls.Add(this.labelDIYNameStyle);
            this.pal2Name.Location = new System.Drawing.Point(3, 53);
            this.pal2Name.Name = "pal2Name";
            this.pal2Name.Size = new System.Drawing.Size(789, 44);
            this.pal2Name.TabIndex = 93;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.lblHint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHint.Location = new System.Drawing.Point(422, 19);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(158, 16);
            this.lblHint.TabIndex = 75;
            this.lblHint.Text = "名称长度1-128，不能包含空格";
            // 
            // textBoxDIYName
            // 
            this.textBoxDIYName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDIYName.ConerRadius = 10;
            this.textBoxDIYName.DecLength = 2;
            this.textBoxDIYName.FillColor = System.Drawing.Color.WhiteSmoke;
            this.textBoxDIYName.FocusBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(59)))));
            this.textBoxDIYName.Font1 = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxDIYName.InputText = "222";
            this.textBoxDIYName.InputType = Vellevia.Forms.LansaVioUI.TextInputType.AllKeyBoardChar;
            this.textBoxDIYName.IsFocusColor = true;
            this.textBoxDIYName.IsRadius = true;
            this.textBoxDIYName.IsShowRect = false;
            this.textBoxDIYName.IsShowSearchBtn = false;
            this.textBoxDIYName.Location = new System.Drawing.Point(101, 8);
            this.textBoxDIYName.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.textBoxDIYName.MinValue = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.textBoxDIYName.Name = "textBoxDIYName";
            this.textBoxDIYName.PasswordChar = '\0';
            this.textBoxDIYName.PromptColor = System.Drawing.Color.Gray;
            this.textBoxDIYName.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBoxDIYName.PromptText = "";
            this.textBoxDIYName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.textBoxDIYName.RectWidth = 1;
            this.textBoxDIYName.RegexPattern = "";
            this.textBoxDIYName.Size = new System.Drawing.Size(315, 27);
            this.textBoxDIYName.TabIndex = 74;
            // 
            // lblDIYName
            // 
            this.lblDIYName.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDIYName.ForeColor = System.Drawing.Color.Black;
            this.lblDIYName.Location = new System.Drawing.Point(20, 10);
            this.lblDIYName.Name = "lblDIYName";
            this.lblDIYName.Size = new System.Drawing.Size(85, 17);
            this.lblDIYName.TabIndex = 73;
            this.lblDIYName.Text = "名称";
            this.lblDIYName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelDIYNameStyle
            // 
            this.labelDIYNameStyle.Image = ((System.Drawing.Image)(resources.GetObject("labstyle1.Image")));
            this.labelDIYNameStyle.Location = new System.Drawing.Point(6, 4);
            this.labelDIYNameStyle.Name = "labelDIYNameStyle";
            this.labelDIYNameStyle.Size = new System.Drawing.Size(15, 29);
            this.labelDIYNameStyle.TabIndex = 106;
            // 
            // palOrgLook
            // 
            this.palOrgLook.Controls.Add(this.printImage);
            this.palOrgLook.Controls.Add(this.printBackgroundImage);
            this.palOrgLook.Location = new System.Drawing.Point(3, 564);
            this.palOrgLook.Name = "palOrgLook";
            this.palOrgLook.Size = new System.Drawing.Size(789, 227);
            this.palOrgLook.TabIndex = 95;
            // 
            // printImage
            // 
            this.printImage.Image = global::VelnoTix.Properties.Resources.DIYIcon;
            this.printImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.printImage.Location = new System.Drawing.Point(215, 133);
            this.printImage.Name = "printImage";
            this.printImage.Size = new System.Drawing.Size(45, 44);
            this.printImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.printImage.TabIndex = 95;
            this.printImage.TabStop = false;
            // 
            // printBackgroundImage
            // 
            this.printBackgroundImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.printBackgroundImage.Image = ((System.Drawing.Image)(resources.GetObject("printBackgroundImage.Image")));
            this.printBackgroundImage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.printBackgroundImage.InitialImage = null;
            this.printBackgroundImage.Location = new System.Drawing.Point(148, 17);
            this.printBackgroundImage.Name = "printBackgroundImage";
            this.printBackgroundImage.Size = new System.Drawing.Size(226, 190);
            this.printBackgroundImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.printBackgroundImage.TabIndex = 94;
            this.printBackgroundImage.TabStop = false;
            // 
            // pal9Btn
            // 
            this.pal9Btn.Controls.Add(this.btnOK);
            this.pal9Btn.Controls.Add(this.btnClose);
            this.pal9Btn.Location = new System.Drawing.Point(3, 797);
            this.pal9Btn.Name = "pal9Btn";
            this.pal9Btn.Size = new System.Drawing.Size(789, 72);
            this.pal9Btn.TabIndex = 96;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnOK.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.BtnFont = new System.Drawing.Font("Arial", 11F);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "确定";
            this.btnOK.ConerRadius = 5;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnOK.IsChecked = false;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(445, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(227, 34);
            this.btnOK.TabIndex = 97;
            this.btnOK.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClose.BtnBackColor = System.Drawing.Color.White;
            this.btnClose.BtnFont = new System.Drawing.Font("Arial", 11F);
            this.btnClose.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnClose.BtnText = "取消";
            this.btnClose.ConerRadius = 5;
            this.btnClose.EnabledMouseEffect = false;
            this.btnClose.FillColor = System.Drawing.Color.White;
            this.btnClose.IsChecked = false;
            this.btnClose.IsRadius = true;
            this.btnClose.IsShowRect = true;
            this.btnClose.IsShowTips = false;
            this.btnClose.Location = new System.Drawing.Point(137, 24);
            this.btnClose.Name = "btnClose";
            this.btnClose.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnClose.RectWidth = 1;
            this.btnClose.Size = new System.Drawing.Size(227, 34);
            this.btnClose.TabIndex = 96;
            this.btnClose.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClose.TipsText = "";
            this.btnClose.BtnClick += new System.EventHandler(this.labClose_Click);
            // 
            // palPrintExample
            // 
            this.palPrintExample.BackColor = System.Drawing.Color.WhiteSmoke;
            this.palPrintExample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.palPrintExample.Controls.Add(this.lblPreviewLeftMargin);
            this.palPrintExample.Controls.Add(this.lblPreviewRightMargin);
            this.palPrintExample.Controls.Add(this.lblPreviewBottomMargin);
            this.palPrintExample.Controls.Add(this.lblPreviewTopMargin);
            this.palPrintExample.Controls.Add(this.picPreview);
            this.palPrintExample.Location = new System.Drawing.Point(814, 96);
            this.palPrintExample.Name = "palPrintExample";
            this.palPrintExample.Size = new System.Drawing.Size(397, 588);
            this.palPrintExample.TabIndex = 94;
            // 
            // lblPreviewLeftMargin
            // 
            this.lblPreviewLeftMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPreviewLeftMargin.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreviewLeftMargin.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPreviewLeftMargin.Location = new System.Drawing.Point(2, 199);
            this.lblPreviewLeftMargin.Name = "lblPreviewLeftMargin";
            this.lblPreviewLeftMargin.Size = new System.Drawing.Size(24, 184);
            this.lblPreviewLeftMargin.TabIndex = 100;
            this.lblPreviewLeftMargin.Tag = "左边距:{0}mm";
            this.lblPreviewLeftMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreviewLeftMargin.TextContent = "左边距:{0}mm";
            // 
            // lblPreviewRightMargin
            // 
            this.lblPreviewRightMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreviewRightMargin.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreviewRightMargin.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPreviewRightMargin.Location = new System.Drawing.Point(374, 199);
            this.lblPreviewRightMargin.Name = "lblPreviewRightMargin";
            this.lblPreviewRightMargin.Size = new System.Drawing.Size(18, 184);
            this.lblPreviewRightMargin.TabIndex = 99;
            this.lblPreviewRightMargin.Tag = "右边距:{0}mm";
            this.lblPreviewRightMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreviewRightMargin.TextContent = "右边距:{0}mm";
            // 
            // lblPreviewBottomMargin
            // 
            this.lblPreviewBottomMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreviewBottomMargin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreviewBottomMargin.Location = new System.Drawing.Point(43, 560);
            this.lblPreviewBottomMargin.Name = "lblPreviewBottomMargin";
            this.lblPreviewBottomMargin.Size = new System.Drawing.Size(308, 22);
            this.lblPreviewBottomMargin.TabIndex = 98;
            this.lblPreviewBottomMargin.Tag = "下边距:{0}mm";
            this.lblPreviewBottomMargin.Text = "下边距:{0}mm";
            this.lblPreviewBottomMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPreviewTopMargin
            // 
            this.lblPreviewTopMargin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPreviewTopMargin.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreviewTopMargin.Location = new System.Drawing.Point(43, 5);
            this.lblPreviewTopMargin.Name = "lblPreviewTopMargin";
            this.lblPreviewTopMargin.Size = new System.Drawing.Size(308, 22);
            this.lblPreviewTopMargin.TabIndex = 9;
            this.lblPreviewTopMargin.Tag = "上边距:{0}mm";
            this.lblPreviewTopMargin.Text = "上边距:{0}mm";
            this.lblPreviewTopMargin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picPreview
            // 
            this.picPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picPreview.BackColor = System.Drawing.Color.White;
            this.picPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picPreview.Location = new System.Drawing.Point(29, 30);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(341, 523);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.TabIndex = 8;
            this.picPreview.TabStop = false;
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            // 
            // btnSetBackground
            // 
            this.btnSetBackground.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetBackground.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSetBackground.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetBackground.BtnFont = new System.Drawing.Font("Arial", 11F);
            this.btnSetBackground.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnSetBackground.BtnText = "设置背景";
            this.btnSetBackground.ConerRadius = 5;
            this.btnSetBackground.EnabledMouseEffect = false;
            this.btnSetBackground.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetBackground.IsChecked = false;
            this.btnSetBackground.IsRadius = true;
            this.btnSetBackground.IsShowRect = true;
            this.btnSetBackground.IsShowTips = false;
            this.btnSetBackground.Location = new System.Drawing.Point(961, 698);
            this.btnSetBackground.Name = "btnSetBackground";
            this.btnSetBackground.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(102)))), ((int)(((byte)(222)))));
            this.btnSetBackground.RectWidth = 1;
            this.btnSetBackground.Size = new System.Drawing.Size(128, 34);
            this.btnSetBackground.TabIndex = 97;
            this.btnSetBackground.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnSetBackground.TipsText = "";
            this.btnSetBackground.BtnClick += new System.EventHandler(this.btnSetBackground_BtnClick);
            // 
            // lblPreviewHeight
            // 
            this.lblPreviewHeight.BtnFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreviewHeight.Font = new System.Drawing.Font("Arial", 12F);
            this.lblPreviewHeight.Location = new System.Drawing.Point(1212, 286);
            this.lblPreviewHeight.Name = "lblPreviewHeight";
            this.lblPreviewHeight.Size = new System.Drawing.Size(24, 193);
            this.lblPreviewHeight.TabIndex = 98;
            this.lblPreviewHeight.Tag = "高度:{0}mm";
            this.lblPreviewHeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPreviewHeight.TextContent = "高度:{0}mm";
            // 
            // lblPreviewWidth
            // 
            this.lblPreviewWidth.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreviewWidth.Location = new System.Drawing.Point(929, 67);
            this.lblPreviewWidth.Name = "lblPreviewWidth";
            this.lblPreviewWidth.Size = new System.Drawing.Size(172, 23);
            this.lblPreviewWidth.TabIndex = 103;
            this.lblPreviewWidth.Tag = "宽度:{0}mm";
            this.lblPreviewWidth.Text = "宽度:{0}mm";
            this.lblPreviewWidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // openBackgroundImageFile
            // 
            this.openBackgroundImageFile.FileName = "SelectBackgroundImage";
            // 
            // label18
            // 
            this.label18.Image = global::VelnoTix.Properties.Resources.ktDIYRight;
            this.label18.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.Location = new System.Drawing.Point(1107, 67);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 27);
            this.label18.TabIndex = 102;
            // 
            // label19
            // 
            this.label19.Image = global::VelnoTix.Properties.Resources.ktDIYLeft;
            this.label19.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label19.Location = new System.Drawing.Point(838, 67);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(99, 27);
            this.label19.TabIndex = 101;
            // 
            // label16
            // 
            this.label16.Image = global::VelnoTix.Properties.Resources.ktDIYBottom;
            this.label16.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label16.Location = new System.Drawing.Point(1214, 499);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(24, 151);
            this.label16.TabIndex = 100;
            // 
            // label17
            // 
            this.label17.Image = global::VelnoTix.Properties.Resources.ktDIYTop;
            this.label17.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label17.Location = new System.Drawing.Point(1214, 127);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(24, 146);
            this.label17.TabIndex = 99;
            // 
            // labClose
            // 
            this.labClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labClose.Image = ((System.Drawing.Image)(resources.GetObject("labClose.Image")));
            this.labClose.Location = new System.Drawing.Point(1191, 2);
            this.labClose.Name = "labClose";
            this.labClose.Size = new System.Drawing.Size(38, 35);
            this.labClose.TabIndex = 41;
            this.labClose.Click += new System.EventHandler(this.labClose_Click);
            // 
            // btnClearBackgroundImage
            // 
            this.btnClearBackgroundImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClearBackgroundImage.BackTextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnClearBackgroundImage.BtnBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClearBackgroundImage.BtnFont = new System.Drawing.Font("Arial", 11F);
            this.btnClearBackgroundImage.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.btnClearBackgroundImage.BtnText = "清除背景";
            this.btnClearBackgroundImage.ConerRadius = 5;
            this.btnClearBackgroundImage.EnabledMouseEffect = false;
            this.btnClearBackgroundImage.FillColor = System.Drawing.Color.WhiteSmoke;
            this.btnClearBackgroundImage.IsChecked = false;
            this.btnClearBackgroundImage.IsRadius = true;
            this.btnClearBackgroundImage.IsShowRect = true;
            this.btnClearBackgroundImage.IsShowTips = false;
            this.btnClearBackgroundImage.Location = new System.Drawing.Point(961, 740);
            this.btnClearBackgroundImage.Name = "btnClearBackgroundImage";
            this.btnClearBackgroundImage.RectColor = System.Drawing.Color.Gray;
            this.btnClearBackgroundImage.RectWidth = 1;
            this.btnClearBackgroundImage.Size = new System.Drawing.Size(128, 34);
            this.btnClearBackgroundImage.TabIndex = 104;
            this.btnClearBackgroundImage.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnClearBackgroundImage.TipsText = "";
            this.btnClearBackgroundImage.BtnClick += new System.EventHandler(this.btnClearBackgroundImage_BtnClick);
            // 
            // NewCreateDIY
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1239, 783);
            this.Controls.Add(this.btnClearBackgroundImage);
            this.Controls.Add(this.lblPreviewWidth);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.lblPreviewHeight);
            this.Controls.Add(this.btnSetBackground);
            this.Controls.Add(this.palPrintExample);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.labClose);
            this.Controls.Add(this.labelTop);
            this.IsFullSize = false;
            this.IsShowMaskDialog = true;
            this.IsShowRegion = true;
            this.Name = "NewCreateDIY";
            this.Redraw = true;
            this.RegionRadius = 25;
            this.Text = "自定义耗材";
            this.pal5SPHold.ResumeLayout(false);
            this.pal5SPHold.PerformLayout();
            this.PalSPStyle.ResumeLayout(false);
            this.PalSPStyle.PerformLayout();
            this.pal7Org.ResumeLayout(false);
            this.pal7Org.PerformLayout();
            this.pal6BPColumn.ResumeLayout(false);
            this.pal6BPColumn.PerformLayout();
            this.pal4PaperCutSet.ResumeLayout(false);
            this.pal4PaperCutSet.PerformLayout();
            this.pal3PaperSetting.ResumeLayout(false);
            this.pnlPaperSetting.ResumeLayout(false);
            this.pnlPaperSetting.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pal1PaperType.ResumeLayout(false);
            this.pal2Name.ResumeLayout(false);
            this.pal2Name.PerformLayout();
            this.palOrgLook.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.printImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBackgroundImage)).EndInit();
            this.pal9Btn.ResumeLayout(false);
            this.palPrintExample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTop;
        private System.Windows.Forms.Label labClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPaperOrientation;
        private System.Windows.Forms.Panel pal5SPHold;
        private System.Windows.Forms.Panel PalSPStyle;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H ucSplitLine_H1;
        private Vellevia.Forms.LansaVioUI.NumTextBox numHoldWidth;
        private System.Windows.Forms.Label lblHoldWidth;
        private Vellevia.Forms.LansaVioUI.NumTextBox numHoldHeight;
        private System.Windows.Forms.Label lblHoldHeight;
        private System.Windows.Forms.Label lblHoldStyle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pal7Org;
        private Vellevia.Forms.LansaVioUI.RadioButton radioOrientationV;
        private Vellevia.Forms.LansaVioUI.RadioButton radioOrientationH;
        private Vellevia.Forms.LansaVioUI.Combox cmbHoldStyle;
        private System.Windows.Forms.Panel pal6BPColumn;
        private System.Windows.Forms.Label label10;
        private Vellevia.Forms.LansaVioUI.NumTextBox numColmunNumber;
        private System.Windows.Forms.Label lblColmunNumber;
        private System.Windows.Forms.Label label11;
        private Vellevia.Forms.LansaVioUI.NumTextBox numColmunMat;
        private System.Windows.Forms.Label lblColmunMat;
        private System.Windows.Forms.Panel pal4PaperCutSet;
        private Vellevia.Forms.LansaVioUI.NumTextBox numBlackLength;
        private System.Windows.Forms.Label lblBlackLength;
        private Vellevia.Forms.LansaVioUI.NumTextBox numCut;
        private System.Windows.Forms.Label lblCut;
        private System.Windows.Forms.Panel pal3PaperSetting;
        private System.Windows.Forms.Label labstyle1;
        private System.Windows.Forms.Label labPaperSetting;
        private System.Windows.Forms.Panel pnlPaperSetting;
        private Vellevia.Forms.LansaVioUI.NumTextBox numWidth;
        private System.Windows.Forms.Label lblWidth;
        private Vellevia.Forms.LansaVioUI.UCSplitLine_H lineH2;
        private Vellevia.Forms.LansaVioUI.NumTextBox numMarginTop;
        private System.Windows.Forms.Label lblMarginTop;
        private Vellevia.Forms.LansaVioUI.NumTextBox numMarginBottom;
        private System.Windows.Forms.Label lblMarginBottom;
        private Vellevia.Forms.LansaVioUI.NumTextBox numMarginRight;
        private System.Windows.Forms.Label lblMarginRight;
        private Vellevia.Forms.LansaVioUI.NumTextBox numHeight;
        private System.Windows.Forms.Label lblHeight;
        private Vellevia.Forms.LansaVioUI.NumTextBox numMarginLeft;
        private System.Windows.Forms.Label lblMarginLeft;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pal1PaperType;
        private System.Windows.Forms.Label lblPaperType;
        private System.Windows.Forms.Label labelPaperTypeStyle;
        private Vellevia.Forms.LansaVioUI.Combox cmbPaperType;
        private System.Windows.Forms.Panel pal2Name;
        private System.Windows.Forms.Label lblDIYName;
        private System.Windows.Forms.Label labelDIYNameStyle;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Panel palOrgLook;
        private System.Windows.Forms.PictureBox printBackgroundImage;
        private System.Windows.Forms.PictureBox printImage;
        private Vellevia.Forms.LansaVioUI.TextBoxExSearch textBoxDIYName;
        private System.Windows.Forms.Panel pal9Btn;
        private Vellevia.Forms.LansaVioUI.BtnExt btnOK;
        private Vellevia.Forms.LansaVioUI.BtnExt btnClose;
        private System.Windows.Forms.Panel palPrintExample;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblPreviewBottomMargin;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblPreviewTopMargin;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Label lblPreviewWidth;
        private Vellevia.Forms.LansaVioUI.BtnExt btnSetBackground;
        private System.Windows.Forms.OpenFileDialog openBackgroundImageFile;
        private Vellevia.Forms.LansaVioUI.BtnExt btnClearBackgroundImage;
        private System.Windows.Forms.Label labBlackLengthMM;
        private System.Windows.Forms.Label labBlackhighMM;
        private System.Windows.Forms.Label labColumnGapMM;
        private System.Windows.Forms.Label labColumnMM;
        private System.Windows.Forms.Label lblLengthMM;
        private System.Windows.Forms.Label lblWidthMM;
        private System.Windows.Forms.Label labholeWidthMM;
        private System.Windows.Forms.Label labholeHeightMM;
        private Vellevia.Forms.LansaVioUI.LableRotate lblPreviewLeftMargin;
        private Vellevia.Forms.LansaVioUI.LableRotate lblPreviewRightMargin;
        private Vellevia.Forms.LansaVioUI.LableRotate lblPreviewHeight;
        private System.Windows.Forms.Label labMarginMM;
    }
}
