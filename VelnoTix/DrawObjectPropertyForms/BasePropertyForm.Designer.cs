namespace VelnoTix.DrawObjectPropertyForms
{
    partial class BasePropertyForm
    {
        private void InitializeComponent()
        {
            tabControlMain = new System.Windows.Forms.TabControl();
            tpText = new System.Windows.Forms.TabPage();
            gbBase1 = new System.Windows.Forms.GroupBox();
            btnBottom = new Vellevia.Forms.ButtonEx();
            btnMiddle = new Vellevia.Forms.ButtonEx();
            btnTop = new Vellevia.Forms.ButtonEx();
            labelBase21 = new System.Windows.Forms.Label();
            btnRight = new Vellevia.Forms.ButtonEx();
            btnCenter = new Vellevia.Forms.ButtonEx();
            btnLeft = new Vellevia.Forms.ButtonEx();
            labelBase22 = new System.Windows.Forms.Label();
            gbBase3 = new System.Windows.Forms.GroupBox();
            btnVercital = new Vellevia.Forms.ButtonEx();
            labelBase25 = new System.Windows.Forms.Label();
            btnHorizontal = new Vellevia.Forms.ButtonEx();
            gbBase2 = new System.Windows.Forms.GroupBox();
            nudLineSpacing = new System.Windows.Forms.NumericUpDown();
            nudCharacterSpacing = new System.Windows.Forms.NumericUpDown();
            labelBase23 = new System.Windows.Forms.Label();
            labelBase24 = new System.Windows.Forms.Label();
            tpFont = new System.Windows.Forms.TabPage();
            panelFontPreview = new System.Windows.Forms.Panel();
            panelBase2 = new System.Windows.Forms.Panel();
            labelBase8 = new System.Windows.Forms.Label();
            cbbFontColor = new System.Windows.Forms.ComboBox();
            labelBase7 = new System.Windows.Forms.Label();
            cbbStrikethrough = new System.Windows.Forms.ComboBox();
            labelBase6 = new System.Windows.Forms.Label();
            cbbUnderline = new System.Windows.Forms.ComboBox();
            labelBase5 = new System.Windows.Forms.Label();
            cbbFontEffect = new System.Windows.Forms.ComboBox();
            labelBase4 = new System.Windows.Forms.Label();
            panelBase1 = new System.Windows.Forms.Panel();
            lbFontSize = new System.Windows.Forms.ListBox();
            tbFontSize = new System.Windows.Forms.TextBox();
            labelBase3 = new System.Windows.Forms.Label();
            lbFontStyle = new System.Windows.Forms.ListBox();
            tbFontStyle = new System.Windows.Forms.TextBox();
            labelBase2 = new System.Windows.Forms.Label();
            lbFontFamily = new System.Windows.Forms.ListBox();
            tbFontFamily = new System.Windows.Forms.TextBox();
            labelBase1 = new System.Windows.Forms.Label();
            tpFill = new System.Windows.Forms.TabPage();
            gbBase5 = new System.Windows.Forms.GroupBox();
            numRadius = new System.Windows.Forms.NumericUpDown();
            lblRadius = new System.Windows.Forms.Label();
            cbbLineWeight = new System.Windows.Forms.ComboBox();
            labelBase11 = new System.Windows.Forms.Label();
            labelBase10 = new System.Windows.Forms.Label();
            cbbLineStyle = new System.Windows.Forms.ComboBox();
            gbBase4 = new System.Windows.Forms.GroupBox();
            lbFillStyle = new System.Windows.Forms.ListBox();
            labelBase12 = new System.Windows.Forms.Label();
            lbFillType = new System.Windows.Forms.ListBox();
            labelBase9 = new System.Windows.Forms.Label();
            tpColor = new System.Windows.Forms.TabPage();
            cbbBackColor = new System.Windows.Forms.ComboBox();
            labelBase15 = new System.Windows.Forms.Label();
            labelBase16 = new System.Windows.Forms.Label();
            cbbForeColor = new System.Windows.Forms.ComboBox();
            cbbLineColor = new System.Windows.Forms.ComboBox();
            labelBase13 = new System.Windows.Forms.Label();
            labelBase14 = new System.Windows.Forms.Label();
            cbbFontColor2 = new System.Windows.Forms.ComboBox();
            tpLocation = new System.Windows.Forms.TabPage();
            gbBase8 = new System.Windows.Forms.GroupBox();
            rbAngle270 = new System.Windows.Forms.RadioButton();
            rbAngle180 = new System.Windows.Forms.RadioButton();
            rbAngle90 = new System.Windows.Forms.RadioButton();
            rbAngle0 = new System.Windows.Forms.RadioButton();
            gbBase7 = new System.Windows.Forms.GroupBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            cbBaseBl = new System.Windows.Forms.CheckBox();
            nudHeight = new System.Windows.Forms.NumericUpDown();
            labelBase19 = new System.Windows.Forms.Label();
            nudWidth = new System.Windows.Forms.NumericUpDown();
            labelBase20 = new System.Windows.Forms.Label();
            gbBase6 = new System.Windows.Forms.GroupBox();
            labelPositionYUnit = new System.Windows.Forms.Label();
            labelPositionXUnit = new System.Windows.Forms.Label();
            nudY = new System.Windows.Forms.NumericUpDown();
            labelBase17 = new System.Windows.Forms.Label();
            nudX = new System.Windows.Forms.NumericUpDown();
            labelBase18 = new System.Windows.Forms.Label();
            tpDataSource = new System.Windows.Forms.TabPage();
            flPalDataSource = new System.Windows.Forms.FlowLayoutPanel();
            palDataSource = new System.Windows.Forms.Panel();
            cmbDataSource = new System.Windows.Forms.ComboBox();
            lblDataSource = new System.Windows.Forms.Label();
            palDataColumn = new System.Windows.Forms.Panel();
            lblVarNameTip = new System.Windows.Forms.Label();
            lblDataType = new System.Windows.Forms.Label();
            cmbDataType = new System.Windows.Forms.ComboBox();
            palCommon = new System.Windows.Forms.Panel();
            nudNumber = new System.Windows.Forms.NumericUpDown();
            lblExplain = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            cmbSharedVariableList = new System.Windows.Forms.ComboBox();
            txtSharedVariableExample = new System.Windows.Forms.TextBox();
            lblSharedVariable = new System.Windows.Forms.Label();
            checkSharedVariable = new System.Windows.Forms.CheckBox();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            tabControlMain.SuspendLayout();
            tpText.SuspendLayout();
            gbBase1.SuspendLayout();
            gbBase3.SuspendLayout();
            gbBase2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudLineSpacing).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudCharacterSpacing).BeginInit();
            tpFont.SuspendLayout();
            tpFill.SuspendLayout();
            gbBase5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numRadius).BeginInit();
            gbBase4.SuspendLayout();
            tpColor.SuspendLayout();
            tpLocation.SuspendLayout();
            gbBase8.SuspendLayout();
            gbBase7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudHeight).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWidth).BeginInit();
            gbBase6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudY).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudX).BeginInit();
            tpDataSource.SuspendLayout();
            flPalDataSource.SuspendLayout();
            palDataSource.SuspendLayout();
            palDataColumn.SuspendLayout();
            palCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudNumber).BeginInit();
            SuspendLayout();
            // 
            // tabControlMain
            // 
            tabControlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControlMain.Controls.Add(tpText);
            tabControlMain.Controls.Add(tpFont);
            tabControlMain.Controls.Add(tpFill);
            tabControlMain.Controls.Add(tpColor);
            tabControlMain.Controls.Add(tpLocation);
            tabControlMain.Controls.Add(tpDataSource);
            tabControlMain.Location = new System.Drawing.Point(9, 10);
            tabControlMain.Margin = new System.Windows.Forms.Padding(2);
            tabControlMain.Name = "tabControlMain";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new System.Drawing.Size(455, 545);
            tabControlMain.TabIndex = 0;
            // 
            // tpText
            // 
            tpText.AccessibleName = "文本";
            tpText.Controls.Add(gbBase1);
            tpText.Controls.Add(gbBase3);
            tpText.Controls.Add(gbBase2);
            tpText.Location = new System.Drawing.Point(4, 22);
            tpText.Margin = new System.Windows.Forms.Padding(2);
            tpText.Name = "tpText";
            tpText.Padding = new System.Windows.Forms.Padding(2);
            tpText.Size = new System.Drawing.Size(447, 421);
            tpText.TabIndex = 6;
            tpText.Text = "文本";
            tpText.ToolTipText = "文本";
            tpText.UseVisualStyleBackColor = true;
            // 
            // gbBase1
            // 
            gbBase1.AccessibleName = "布局";
            gbBase1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gbBase1.Controls.Add(btnBottom);
            gbBase1.Controls.Add(btnMiddle);
            gbBase1.Controls.Add(btnTop);
            gbBase1.Controls.Add(labelBase21);
            gbBase1.Controls.Add(btnRight);
            gbBase1.Controls.Add(btnCenter);
            gbBase1.Controls.Add(btnLeft);
            gbBase1.Controls.Add(labelBase22);
            gbBase1.Location = new System.Drawing.Point(10, 12);
            gbBase1.Margin = new System.Windows.Forms.Padding(2);
            gbBase1.Name = "gbBase1";
            gbBase1.Padding = new System.Windows.Forms.Padding(2);
            gbBase1.Size = new System.Drawing.Size(425, 68);
            gbBase1.TabIndex = 0;
            gbBase1.TabStop = false;
            gbBase1.Text = "布局";
            // 
            // btnBottom
            // 
            btnBottom.BackColor = System.Drawing.SystemColors.Control;
            btnBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnBottom.Checkable = true;
            btnBottom.Checked = false;
            btnBottom.CheckedColor = System.Drawing.Color.Cyan;
            btnBottom.DrawBorderOnChecked = true;
            btnBottom.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnBottom.GroupId = 2;
            btnBottom.Image = VelnoTix.Properties.Resources._30x30_使文本与对象下部对齐;
            btnBottom.Location = new System.Drawing.Point(335, 26);
            btnBottom.Margin = new System.Windows.Forms.Padding(2);
            btnBottom.Name = "btnBottom";
            btnBottom.Size = new System.Drawing.Size(24, 26);
            btnBottom.TabIndex = 8;
            btnBottom.UseVisualStyleBackColor = false;
            btnBottom.CheckedChanged += PropertyCompontent_Changed;
            // 
            // btnMiddle
            // 
            btnMiddle.BackColor = System.Drawing.SystemColors.Control;
            btnMiddle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnMiddle.Checkable = true;
            btnMiddle.Checked = false;
            btnMiddle.CheckedColor = System.Drawing.Color.Cyan;
            btnMiddle.DrawBorderOnChecked = true;
            btnMiddle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnMiddle.GroupId = 2;
            btnMiddle.Image = VelnoTix.Properties.Resources._30x30_使文本相对该对象垂直居中;
            btnMiddle.Location = new System.Drawing.Point(307, 26);
            btnMiddle.Margin = new System.Windows.Forms.Padding(2);
            btnMiddle.Name = "btnMiddle";
            btnMiddle.Size = new System.Drawing.Size(24, 26);
            btnMiddle.TabIndex = 7;
            btnMiddle.UseVisualStyleBackColor = false;
            btnMiddle.CheckedChanged += PropertyCompontent_Changed;
            // 
            // btnTop
            // 
            btnTop.BackColor = System.Drawing.SystemColors.Control;
            btnTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnTop.Checkable = true;
            btnTop.Checked = false;
            btnTop.CheckedColor = System.Drawing.Color.Cyan;
            btnTop.DrawBorderOnChecked = true;
            btnTop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnTop.GroupId = 2;
            btnTop.Image = VelnoTix.Properties.Resources._30x30_使文本与对象上部对齐;
            btnTop.Location = new System.Drawing.Point(278, 26);
            btnTop.Margin = new System.Windows.Forms.Padding(2);
            btnTop.Name = "btnTop";
            btnTop.Size = new System.Drawing.Size(24, 26);
            btnTop.TabIndex = 6;
            btnTop.UseVisualStyleBackColor = false;
            btnTop.CheckedChanged += PropertyCompontent_Changed;
            // 
            // labelBase21
            // 
            labelBase21.AccessibleName = "垂直:";
            labelBase21.AutoSize = true;
            labelBase21.Location = new System.Drawing.Point(210, 34);
            labelBase21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase21.Name = "labelBase21";
            labelBase21.Size = new System.Drawing.Size(35, 12);
            labelBase21.TabIndex = 5;
            labelBase21.Text = "垂直:";
            // 
            // btnRight
            // 
            btnRight.BackColor = System.Drawing.SystemColors.Control;
            btnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnRight.Checkable = true;
            btnRight.Checked = false;
            btnRight.CheckedColor = System.Drawing.Color.Cyan;
            btnRight.DrawBorderOnChecked = true;
            btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnRight.GroupId = 1;
            btnRight.Image = VelnoTix.Properties.Resources._30x30_右对齐;
            btnRight.Location = new System.Drawing.Point(155, 26);
            btnRight.Margin = new System.Windows.Forms.Padding(2);
            btnRight.Name = "btnRight";
            btnRight.Size = new System.Drawing.Size(24, 26);
            btnRight.TabIndex = 4;
            btnRight.UseVisualStyleBackColor = false;
            btnRight.CheckedChanged += PropertyCompontent_Changed;
            // 
            // btnCenter
            // 
            btnCenter.BackColor = System.Drawing.SystemColors.Control;
            btnCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnCenter.Checkable = true;
            btnCenter.Checked = false;
            btnCenter.CheckedColor = System.Drawing.Color.Cyan;
            btnCenter.DrawBorderOnChecked = true;
            btnCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnCenter.GroupId = 1;
            btnCenter.Image = VelnoTix.Properties.Resources._30x30_居中对齐;
            btnCenter.Location = new System.Drawing.Point(127, 26);
            btnCenter.Margin = new System.Windows.Forms.Padding(2);
            btnCenter.Name = "btnCenter";
            btnCenter.Size = new System.Drawing.Size(24, 26);
            btnCenter.TabIndex = 3;
            btnCenter.UseVisualStyleBackColor = false;
            btnCenter.CheckedChanged += PropertyCompontent_Changed;
            // 
            // btnLeft
            // 
            btnLeft.BackColor = System.Drawing.SystemColors.Control;
            btnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnLeft.Checkable = true;
            btnLeft.Checked = false;
            btnLeft.CheckedColor = System.Drawing.Color.Cyan;
            btnLeft.DrawBorderOnChecked = true;
            btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnLeft.GroupId = 1;
            btnLeft.Image = VelnoTix.Properties.Resources._30x30_左对齐;
            btnLeft.Location = new System.Drawing.Point(98, 26);
            btnLeft.Margin = new System.Windows.Forms.Padding(2);
            btnLeft.Name = "btnLeft";
            btnLeft.Size = new System.Drawing.Size(24, 26);
            btnLeft.TabIndex = 2;
            btnLeft.UseVisualStyleBackColor = false;
            btnLeft.CheckedChanged += PropertyCompontent_Changed;
            // 
            // labelBase22
            // 
            labelBase22.AccessibleName = "水平:";
            labelBase22.AutoSize = true;
            labelBase22.Location = new System.Drawing.Point(30, 34);
            labelBase22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase22.Name = "labelBase22";
            labelBase22.Size = new System.Drawing.Size(35, 12);
            labelBase22.TabIndex = 1;
            labelBase22.Text = "水平:";
            // 
            // gbBase3
            // 
            gbBase3.AccessibleName = "方向";
            gbBase3.Controls.Add(btnVercital);
            gbBase3.Controls.Add(labelBase25);
            gbBase3.Controls.Add(btnHorizontal);
            gbBase3.Location = new System.Drawing.Point(10, 182);
            gbBase3.Margin = new System.Windows.Forms.Padding(2);
            gbBase3.Name = "gbBase3";
            gbBase3.Padding = new System.Windows.Forms.Padding(2);
            gbBase3.Size = new System.Drawing.Size(422, 74);
            gbBase3.TabIndex = 10;
            gbBase3.TabStop = false;
            gbBase3.Text = "方向";
            // 
            // btnVercital
            // 
            btnVercital.BackColor = System.Drawing.SystemColors.Control;
            btnVercital.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnVercital.Checkable = true;
            btnVercital.Checked = false;
            btnVercital.CheckedColor = System.Drawing.Color.Cyan;
            btnVercital.DrawBorderOnChecked = false;
            btnVercital.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnVercital.GroupId = 1;
            btnVercital.Image = VelnoTix.Properties.Resources._30x30_垂直文本;
            btnVercital.Location = new System.Drawing.Point(142, 27);
            btnVercital.Margin = new System.Windows.Forms.Padding(2);
            btnVercital.Name = "btnVercital";
            btnVercital.Size = new System.Drawing.Size(24, 26);
            btnVercital.TabIndex = 9;
            btnVercital.UseVisualStyleBackColor = false;
            btnVercital.CheckedChanged += PropertyCompontent_Changed;
            // 
            // labelBase25
            // 
            labelBase25.AccessibleName = "文本方向:";
            labelBase25.AutoSize = true;
            labelBase25.Location = new System.Drawing.Point(16, 34);
            labelBase25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase25.Name = "labelBase25";
            labelBase25.Size = new System.Drawing.Size(59, 12);
            labelBase25.TabIndex = 4;
            labelBase25.Text = "文本方向:";
            // 
            // btnHorizontal
            // 
            btnHorizontal.BackColor = System.Drawing.SystemColors.Control;
            btnHorizontal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            btnHorizontal.Checkable = true;
            btnHorizontal.Checked = false;
            btnHorizontal.CheckedColor = System.Drawing.Color.Cyan;
            btnHorizontal.DrawBorderOnChecked = false;
            btnHorizontal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            btnHorizontal.GroupId = 1;
            btnHorizontal.Image = VelnoTix.Properties.Resources._30x30_水平文本;
            btnHorizontal.Location = new System.Drawing.Point(105, 27);
            btnHorizontal.Margin = new System.Windows.Forms.Padding(2);
            btnHorizontal.Name = "btnHorizontal";
            btnHorizontal.Size = new System.Drawing.Size(24, 26);
            btnHorizontal.TabIndex = 8;
            btnHorizontal.UseVisualStyleBackColor = false;
            btnHorizontal.CheckedChanged += PropertyCompontent_Changed;
            // 
            // gbBase2
            // 
            gbBase2.AccessibleName = "间距";
            gbBase2.Controls.Add(nudLineSpacing);
            gbBase2.Controls.Add(nudCharacterSpacing);
            gbBase2.Controls.Add(labelBase23);
            gbBase2.Controls.Add(labelBase24);
            gbBase2.Location = new System.Drawing.Point(10, 102);
            gbBase2.Margin = new System.Windows.Forms.Padding(2);
            gbBase2.Name = "gbBase2";
            gbBase2.Padding = new System.Windows.Forms.Padding(2);
            gbBase2.Size = new System.Drawing.Size(422, 75);
            gbBase2.TabIndex = 1;
            gbBase2.TabStop = false;
            gbBase2.Text = "间距";
            // 
            // nudLineSpacing
            // 
            nudLineSpacing.Font = new System.Drawing.Font("微软雅黑", 9F);
            nudLineSpacing.Location = new System.Drawing.Point(298, 25);
            nudLineSpacing.Margin = new System.Windows.Forms.Padding(2);
            nudLineSpacing.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            nudLineSpacing.Minimum = new decimal(new int[] { 25, 0, 0, int.MinValue });
            nudLineSpacing.Name = "nudLineSpacing";
            nudLineSpacing.Size = new System.Drawing.Size(90, 23);
            nudLineSpacing.TabIndex = 3;
            // 
            // nudCharacterSpacing
            // 
            nudCharacterSpacing.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            nudCharacterSpacing.Location = new System.Drawing.Point(87, 25);
            nudCharacterSpacing.Margin = new System.Windows.Forms.Padding(2);
            nudCharacterSpacing.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
            nudCharacterSpacing.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            nudCharacterSpacing.Name = "nudCharacterSpacing";
            nudCharacterSpacing.Size = new System.Drawing.Size(90, 23);
            nudCharacterSpacing.TabIndex = 1;
            // 
            // labelBase23
            // 
            labelBase23.AccessibleName = "行间距:";
            labelBase23.AutoSize = true;
            labelBase23.Location = new System.Drawing.Point(216, 29);
            labelBase23.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase23.Name = "labelBase23";
            labelBase23.Size = new System.Drawing.Size(47, 12);
            labelBase23.TabIndex = 2;
            labelBase23.Text = "行间距:";
            // 
            // labelBase24
            // 
            labelBase24.AccessibleName = "字间距:";
            labelBase24.AutoSize = true;
            labelBase24.Location = new System.Drawing.Point(20, 29);
            labelBase24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase24.Name = "labelBase24";
            labelBase24.Size = new System.Drawing.Size(47, 12);
            labelBase24.TabIndex = 0;
            labelBase24.Text = "字间距:";
            // 
            // tpFont
            // 
            tpFont.AccessibleName = "字体";
            tpFont.Controls.Add(panelFontPreview);
            tpFont.Controls.Add(panelBase2);
            tpFont.Controls.Add(labelBase8);
            tpFont.Controls.Add(cbbFontColor);
            tpFont.Controls.Add(labelBase7);
            tpFont.Controls.Add(cbbStrikethrough);
            tpFont.Controls.Add(labelBase6);
            tpFont.Controls.Add(cbbUnderline);
            tpFont.Controls.Add(labelBase5);
            tpFont.Controls.Add(cbbFontEffect);
            tpFont.Controls.Add(labelBase4);
            tpFont.Controls.Add(panelBase1);
            tpFont.Controls.Add(lbFontSize);
            tpFont.Controls.Add(tbFontSize);
            tpFont.Controls.Add(labelBase3);
            tpFont.Controls.Add(lbFontStyle);
            tpFont.Controls.Add(tbFontStyle);
            tpFont.Controls.Add(labelBase2);
            tpFont.Controls.Add(lbFontFamily);
            tpFont.Controls.Add(tbFontFamily);
            tpFont.Controls.Add(labelBase1);
            tpFont.Location = new System.Drawing.Point(4, 22);
            tpFont.Margin = new System.Windows.Forms.Padding(2);
            tpFont.Name = "tpFont";
            tpFont.Padding = new System.Windows.Forms.Padding(2);
            tpFont.Size = new System.Drawing.Size(447, 421);
            tpFont.TabIndex = 0;
            tpFont.Tag = "Font";
            tpFont.Text = "字体";
            tpFont.ToolTipText = "字体";
            tpFont.UseVisualStyleBackColor = true;
            // 
            // panelFontPreview
            // 
            panelFontPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelFontPreview.Location = new System.Drawing.Point(14, 276);
            panelFontPreview.Margin = new System.Windows.Forms.Padding(2);
            panelFontPreview.Name = "panelFontPreview";
            panelFontPreview.Size = new System.Drawing.Size(422, 118);
            panelFontPreview.TabIndex = 20;
            panelFontPreview.Paint += panelPreview_Paint;
            // 
            // panelBase2
            // 
            panelBase2.BackColor = System.Drawing.Color.LightGray;
            panelBase2.Location = new System.Drawing.Point(66, 267);
            panelBase2.Margin = new System.Windows.Forms.Padding(2);
            panelBase2.Name = "panelBase2";
            panelBase2.Size = new System.Drawing.Size(370, 1);
            panelBase2.TabIndex = 11;
            // 
            // labelBase8
            // 
            labelBase8.AccessibleName = "预览";
            labelBase8.AutoSize = true;
            labelBase8.Location = new System.Drawing.Point(12, 262);
            labelBase8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase8.Name = "labelBase8";
            labelBase8.Size = new System.Drawing.Size(29, 12);
            labelBase8.TabIndex = 19;
            labelBase8.Text = "预览";
            // 
            // cbbFontColor
            // 
            cbbFontColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cbbFontColor.DropDownHeight = 1;
            cbbFontColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbFontColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbFontColor.FormattingEnabled = true;
            cbbFontColor.IntegralHeight = false;
            cbbFontColor.Location = new System.Drawing.Point(353, 223);
            cbbFontColor.Margin = new System.Windows.Forms.Padding(2);
            cbbFontColor.Name = "cbbFontColor";
            cbbFontColor.Size = new System.Drawing.Size(84, 24);
            cbbFontColor.TabIndex = 18;
            cbbFontColor.DrawItem += cbbColor_DrawItem;
            cbbFontColor.Click += cbbFontColor_Click;
            // 
            // labelBase7
            // 
            labelBase7.AccessibleName = "颜色(&C):";
            labelBase7.AutoSize = true;
            labelBase7.Location = new System.Drawing.Point(351, 202);
            labelBase7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase7.Name = "labelBase7";
            labelBase7.Size = new System.Drawing.Size(53, 12);
            labelBase7.TabIndex = 17;
            labelBase7.Text = "颜色(&C):";
            // 
            // cbbStrikethrough
            // 
            cbbStrikethrough.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cbbStrikethrough.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbStrikethrough.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbStrikethrough.FormattingEnabled = true;
            cbbStrikethrough.Location = new System.Drawing.Point(253, 223);
            cbbStrikethrough.Margin = new System.Windows.Forms.Padding(2);
            cbbStrikethrough.Name = "cbbStrikethrough";
            cbbStrikethrough.Size = new System.Drawing.Size(84, 24);
            cbbStrikethrough.TabIndex = 16;
            cbbStrikethrough.DrawItem += cbbStrikethrough_DrawItem;
            cbbStrikethrough.SelectedIndexChanged += cbbStrikethrough_SelectedIndexChanged;
            // 
            // labelBase6
            // 
            labelBase6.AccessibleName = "删除线(&T):";
            labelBase6.AutoSize = true;
            labelBase6.Location = new System.Drawing.Point(250, 202);
            labelBase6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase6.Name = "labelBase6";
            labelBase6.Size = new System.Drawing.Size(65, 12);
            labelBase6.TabIndex = 15;
            labelBase6.Text = "删除线(&T):";
            // 
            // cbbUnderline
            // 
            cbbUnderline.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cbbUnderline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbUnderline.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbUnderline.FormattingEnabled = true;
            cbbUnderline.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            cbbUnderline.Location = new System.Drawing.Point(152, 223);
            cbbUnderline.Margin = new System.Windows.Forms.Padding(2);
            cbbUnderline.Name = "cbbUnderline";
            cbbUnderline.Size = new System.Drawing.Size(84, 24);
            cbbUnderline.TabIndex = 14;
            cbbUnderline.DrawItem += cbbUnderline_DrawItem;
            cbbUnderline.SelectedIndexChanged += cbbUnderline_SelectedIndexChanged;
            // 
            // labelBase5
            // 
            labelBase5.AccessibleName = "下划线(&U):";
            labelBase5.AutoSize = true;
            labelBase5.Location = new System.Drawing.Point(149, 202);
            labelBase5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase5.Name = "labelBase5";
            labelBase5.Size = new System.Drawing.Size(65, 12);
            labelBase5.TabIndex = 13;
            labelBase5.Text = "下划线(&U):";
            // 
            // cbbFontEffect
            // 
            cbbFontEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbFontEffect.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbFontEffect.FormattingEnabled = true;
            cbbFontEffect.Location = new System.Drawing.Point(14, 223);
            cbbFontEffect.Margin = new System.Windows.Forms.Padding(2);
            cbbFontEffect.Name = "cbbFontEffect";
            cbbFontEffect.Size = new System.Drawing.Size(115, 25);
            cbbFontEffect.TabIndex = 12;
            cbbFontEffect.SelectedIndexChanged += cbbFontEffect_SelectedIndexChanged;
            // 
            // labelBase4
            // 
            labelBase4.AccessibleName = "效果(&E):";
            labelBase4.AutoSize = true;
            labelBase4.Location = new System.Drawing.Point(12, 202);
            labelBase4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase4.Name = "labelBase4";
            labelBase4.Size = new System.Drawing.Size(53, 12);
            labelBase4.TabIndex = 11;
            labelBase4.Text = "效果(&E):";
            // 
            // panelBase1
            // 
            panelBase1.BackColor = System.Drawing.Color.LightGray;
            panelBase1.Location = new System.Drawing.Point(14, 187);
            panelBase1.Margin = new System.Windows.Forms.Padding(2);
            panelBase1.Name = "panelBase1";
            panelBase1.Size = new System.Drawing.Size(422, 1);
            panelBase1.TabIndex = 10;
            // 
            // lbFontSize
            // 
            lbFontSize.FormattingEnabled = true;
            lbFontSize.ItemHeight = 12;
            lbFontSize.Location = new System.Drawing.Point(358, 54);
            lbFontSize.Margin = new System.Windows.Forms.Padding(2);
            lbFontSize.Name = "lbFontSize";
            lbFontSize.Size = new System.Drawing.Size(79, 124);
            lbFontSize.TabIndex = 8;
            lbFontSize.SelectedIndexChanged += lbFontSize_SelectedIndexChanged;
            // 
            // tbFontSize
            // 
            tbFontSize.Location = new System.Drawing.Point(358, 29);
            tbFontSize.Margin = new System.Windows.Forms.Padding(2);
            tbFontSize.Name = "tbFontSize";
            tbFontSize.Size = new System.Drawing.Size(79, 21);
            tbFontSize.TabIndex = 7;
            // 
            // labelBase3
            // 
            labelBase3.AccessibleName = "大小(&S):";
            labelBase3.AutoSize = true;
            labelBase3.Location = new System.Drawing.Point(356, 14);
            labelBase3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase3.Name = "labelBase3";
            labelBase3.Size = new System.Drawing.Size(53, 12);
            labelBase3.TabIndex = 6;
            labelBase3.Text = "大小(&S):";
            // 
            // lbFontStyle
            // 
            lbFontStyle.FormattingEnabled = true;
            lbFontStyle.ItemHeight = 12;
            lbFontStyle.Location = new System.Drawing.Point(233, 54);
            lbFontStyle.Margin = new System.Windows.Forms.Padding(2);
            lbFontStyle.Name = "lbFontStyle";
            lbFontStyle.Size = new System.Drawing.Size(113, 124);
            lbFontStyle.TabIndex = 5;
            lbFontStyle.SelectedIndexChanged += lbFontStyle_SelectedIndexChanged;
            // 
            // tbFontStyle
            // 
            tbFontStyle.Location = new System.Drawing.Point(233, 29);
            tbFontStyle.Margin = new System.Windows.Forms.Padding(2);
            tbFontStyle.Name = "tbFontStyle";
            tbFontStyle.Size = new System.Drawing.Size(113, 21);
            tbFontStyle.TabIndex = 4;
            // 
            // labelBase2
            // 
            labelBase2.AccessibleName = "字形(&Y):";
            labelBase2.AutoSize = true;
            labelBase2.Location = new System.Drawing.Point(231, 14);
            labelBase2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase2.Name = "labelBase2";
            labelBase2.Size = new System.Drawing.Size(53, 12);
            labelBase2.TabIndex = 3;
            labelBase2.Text = "字形(&Y):";
            // 
            // lbFontFamily
            // 
            lbFontFamily.FormattingEnabled = true;
            lbFontFamily.ItemHeight = 12;
            lbFontFamily.Location = new System.Drawing.Point(14, 54);
            lbFontFamily.Margin = new System.Windows.Forms.Padding(2);
            lbFontFamily.Name = "lbFontFamily";
            lbFontFamily.Size = new System.Drawing.Size(201, 124);
            lbFontFamily.TabIndex = 2;
            lbFontFamily.SelectedIndexChanged += lbFontFamily_SelectedIndexChanged;
            // 
            // tbFontFamily
            // 
            tbFontFamily.Location = new System.Drawing.Point(14, 29);
            tbFontFamily.Margin = new System.Windows.Forms.Padding(2);
            tbFontFamily.Name = "tbFontFamily";
            tbFontFamily.Size = new System.Drawing.Size(201, 21);
            tbFontFamily.TabIndex = 1;
            // 
            // labelBase1
            // 
            labelBase1.AccessibleName = "字体(&F):";
            labelBase1.AutoSize = true;
            labelBase1.Location = new System.Drawing.Point(12, 14);
            labelBase1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase1.Name = "labelBase1";
            labelBase1.Size = new System.Drawing.Size(53, 12);
            labelBase1.TabIndex = 0;
            labelBase1.Text = "字体(&F):";
            // 
            // tpFill
            // 
            tpFill.AccessibleName = "填充";
            tpFill.Controls.Add(gbBase5);
            tpFill.Controls.Add(gbBase4);
            tpFill.Location = new System.Drawing.Point(4, 22);
            tpFill.Margin = new System.Windows.Forms.Padding(2);
            tpFill.Name = "tpFill";
            tpFill.Padding = new System.Windows.Forms.Padding(2);
            tpFill.Size = new System.Drawing.Size(447, 421);
            tpFill.TabIndex = 1;
            tpFill.Text = "填充";
            tpFill.ToolTipText = "填充";
            tpFill.UseVisualStyleBackColor = true;
            // 
            // gbBase5
            // 
            gbBase5.AccessibleName = "线条";
            gbBase5.Controls.Add(numRadius);
            gbBase5.Controls.Add(lblRadius);
            gbBase5.Controls.Add(cbbLineWeight);
            gbBase5.Controls.Add(labelBase11);
            gbBase5.Controls.Add(labelBase10);
            gbBase5.Controls.Add(cbbLineStyle);
            gbBase5.Location = new System.Drawing.Point(11, 23);
            gbBase5.Margin = new System.Windows.Forms.Padding(2);
            gbBase5.Name = "gbBase5";
            gbBase5.Padding = new System.Windows.Forms.Padding(2);
            gbBase5.Size = new System.Drawing.Size(424, 107);
            gbBase5.TabIndex = 1;
            gbBase5.TabStop = false;
            gbBase5.Text = "线条";
            // 
            // numRadius
            // 
            numRadius.Location = new System.Drawing.Point(86, 72);
            numRadius.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numRadius.Name = "numRadius";
            numRadius.Size = new System.Drawing.Size(110, 21);
            numRadius.TabIndex = 25;
            // 
            // lblRadius
            // 
            lblRadius.AccessibleName = "弧度(&R):";
            lblRadius.AutoSize = true;
            lblRadius.Location = new System.Drawing.Point(18, 74);
            lblRadius.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblRadius.Name = "lblRadius";
            lblRadius.Size = new System.Drawing.Size(53, 12);
            lblRadius.TabIndex = 24;
            lblRadius.Text = "弧度(&R):";
            // 
            // cbbLineWeight
            // 
            cbbLineWeight.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbLineWeight.DropDownWidth = 75;
            cbbLineWeight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbbLineWeight.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbLineWeight.FormattingEnabled = true;
            cbbLineWeight.ItemHeight = 20;
            cbbLineWeight.Items.AddRange(new object[] { "1 pt.", "2 pt.", "3 pt.", "4 pt.", "5 pt.", "6 pt.", "7 pt.", "8 pt.", "9 pt." });
            cbbLineWeight.Location = new System.Drawing.Point(298, 31);
            cbbLineWeight.Margin = new System.Windows.Forms.Padding(2);
            cbbLineWeight.Name = "cbbLineWeight";
            cbbLineWeight.Size = new System.Drawing.Size(86, 26);
            cbbLineWeight.TabIndex = 23;
            cbbLineWeight.DrawItem += cbbLineWeight_DrawItem;
            // 
            // labelBase11
            // 
            labelBase11.AccessibleName = "线宽(&W):";
            labelBase11.AutoSize = true;
            labelBase11.Location = new System.Drawing.Point(230, 35);
            labelBase11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase11.Name = "labelBase11";
            labelBase11.Size = new System.Drawing.Size(53, 12);
            labelBase11.TabIndex = 22;
            labelBase11.Text = "线宽(&W):";
            // 
            // labelBase10
            // 
            labelBase10.AccessibleName = "样式(&Y):";
            labelBase10.AutoSize = true;
            labelBase10.Location = new System.Drawing.Point(18, 35);
            labelBase10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase10.Name = "labelBase10";
            labelBase10.Size = new System.Drawing.Size(53, 12);
            labelBase10.TabIndex = 20;
            labelBase10.Text = "样式(&Y):";
            // 
            // cbbLineStyle
            // 
            cbbLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbLineStyle.DropDownWidth = 150;
            cbbLineStyle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbbLineStyle.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbLineStyle.FormattingEnabled = true;
            cbbLineStyle.ItemHeight = 20;
            cbbLineStyle.Location = new System.Drawing.Point(86, 31);
            cbbLineStyle.Margin = new System.Windows.Forms.Padding(2);
            cbbLineStyle.Name = "cbbLineStyle";
            cbbLineStyle.Size = new System.Drawing.Size(110, 26);
            cbbLineStyle.TabIndex = 18;
            cbbLineStyle.DrawItem += cbbLineStyle_DrawItem;
            // 
            // gbBase4
            // 
            gbBase4.AccessibleName = "填充";
            gbBase4.Controls.Add(lbFillStyle);
            gbBase4.Controls.Add(labelBase12);
            gbBase4.Controls.Add(lbFillType);
            gbBase4.Controls.Add(labelBase9);
            gbBase4.Location = new System.Drawing.Point(11, 150);
            gbBase4.Margin = new System.Windows.Forms.Padding(2);
            gbBase4.Name = "gbBase4";
            gbBase4.Padding = new System.Windows.Forms.Padding(2);
            gbBase4.Size = new System.Drawing.Size(424, 210);
            gbBase4.TabIndex = 0;
            gbBase4.TabStop = false;
            gbBase4.Text = "填充";
            gbBase4.Visible = false;
            // 
            // lbFillStyle
            // 
            lbFillStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            lbFillStyle.FormattingEnabled = true;
            lbFillStyle.ItemHeight = 40;
            lbFillStyle.Location = new System.Drawing.Point(152, 46);
            lbFillStyle.Margin = new System.Windows.Forms.Padding(2);
            lbFillStyle.Name = "lbFillStyle";
            lbFillStyle.Size = new System.Drawing.Size(256, 144);
            lbFillStyle.TabIndex = 7;
            lbFillStyle.DrawItem += lbFillStyle_DrawItem;
            // 
            // labelBase12
            // 
            labelBase12.AccessibleName = "样式(&S):";
            labelBase12.AutoSize = true;
            labelBase12.Location = new System.Drawing.Point(149, 24);
            labelBase12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase12.Name = "labelBase12";
            labelBase12.Size = new System.Drawing.Size(53, 12);
            labelBase12.TabIndex = 6;
            labelBase12.Text = "样式(&S):";
            // 
            // lbFillType
            // 
            lbFillType.FormattingEnabled = true;
            lbFillType.ItemHeight = 12;
            lbFillType.Items.AddRange(new object[] { "无", "图案", "纹理" });
            lbFillType.Location = new System.Drawing.Point(20, 46);
            lbFillType.Margin = new System.Windows.Forms.Padding(2);
            lbFillType.Name = "lbFillType";
            lbFillType.Size = new System.Drawing.Size(102, 148);
            lbFillType.TabIndex = 5;
            lbFillType.SelectedIndexChanged += lbFillType_SelectedIndexChanged;
            // 
            // labelBase9
            // 
            labelBase9.AccessibleName = "类型(&T):";
            labelBase9.AutoSize = true;
            labelBase9.Location = new System.Drawing.Point(18, 24);
            labelBase9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase9.Name = "labelBase9";
            labelBase9.Size = new System.Drawing.Size(53, 12);
            labelBase9.TabIndex = 3;
            labelBase9.Text = "类型(&T):";
            // 
            // tpColor
            // 
            tpColor.AccessibleName = "颜色";
            tpColor.Controls.Add(cbbBackColor);
            tpColor.Controls.Add(labelBase15);
            tpColor.Controls.Add(labelBase16);
            tpColor.Controls.Add(cbbForeColor);
            tpColor.Controls.Add(cbbLineColor);
            tpColor.Controls.Add(labelBase13);
            tpColor.Controls.Add(labelBase14);
            tpColor.Controls.Add(cbbFontColor2);
            tpColor.Location = new System.Drawing.Point(4, 22);
            tpColor.Margin = new System.Windows.Forms.Padding(2);
            tpColor.Name = "tpColor";
            tpColor.Padding = new System.Windows.Forms.Padding(2);
            tpColor.Size = new System.Drawing.Size(447, 421);
            tpColor.TabIndex = 2;
            tpColor.Tag = "Color";
            tpColor.Text = "颜色";
            tpColor.ToolTipText = "颜色";
            tpColor.UseVisualStyleBackColor = true;
            // 
            // cbbBackColor
            // 
            cbbBackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbBackColor.DropDownHeight = 1;
            cbbBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbBackColor.DropDownWidth = 135;
            cbbBackColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbbBackColor.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbBackColor.FormattingEnabled = true;
            cbbBackColor.IntegralHeight = false;
            cbbBackColor.ItemHeight = 20;
            cbbBackColor.Items.AddRange(new object[] { "0.25 pt.", "0.5 pt.", "0.75 pt.", "1 pt.", "1.5 pt.", "2.25 pt.", "3 pt.", "4.5 pt.", "6 pt." });
            cbbBackColor.Location = new System.Drawing.Point(312, 68);
            cbbBackColor.Margin = new System.Windows.Forms.Padding(2);
            cbbBackColor.Name = "cbbBackColor";
            cbbBackColor.Size = new System.Drawing.Size(102, 26);
            cbbBackColor.TabIndex = 31;
            cbbBackColor.DrawItem += cbbColor_DrawItem;
            cbbBackColor.Click += cbbColor_Click;
            // 
            // labelBase15
            // 
            labelBase15.AccessibleName = "背景色(&B):";
            labelBase15.AutoSize = true;
            labelBase15.Location = new System.Drawing.Point(229, 72);
            labelBase15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase15.Name = "labelBase15";
            labelBase15.Size = new System.Drawing.Size(65, 12);
            labelBase15.TabIndex = 30;
            labelBase15.Text = "背景色(&B):";
            // 
            // labelBase16
            // 
            labelBase16.AccessibleName = "前景色(&F):";
            labelBase16.AutoSize = true;
            labelBase16.Location = new System.Drawing.Point(229, 30);
            labelBase16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase16.Name = "labelBase16";
            labelBase16.Size = new System.Drawing.Size(65, 12);
            labelBase16.TabIndex = 29;
            labelBase16.Text = "前景色(&F):";
            // 
            // cbbForeColor
            // 
            cbbForeColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbForeColor.DropDownHeight = 1;
            cbbForeColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbForeColor.DropDownWidth = 136;
            cbbForeColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbbForeColor.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbForeColor.FormattingEnabled = true;
            cbbForeColor.IntegralHeight = false;
            cbbForeColor.ItemHeight = 20;
            cbbForeColor.Location = new System.Drawing.Point(311, 26);
            cbbForeColor.Margin = new System.Windows.Forms.Padding(2);
            cbbForeColor.Name = "cbbForeColor";
            cbbForeColor.Size = new System.Drawing.Size(103, 26);
            cbbForeColor.TabIndex = 28;
            cbbForeColor.DrawItem += cbbColor_DrawItem;
            cbbForeColor.Click += cbbColor_Click;
            // 
            // cbbLineColor
            // 
            cbbLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            cbbLineColor.DropDownHeight = 1;
            cbbLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbLineColor.DropDownWidth = 135;
            cbbLineColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbbLineColor.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbLineColor.FormattingEnabled = true;
            cbbLineColor.IntegralHeight = false;
            cbbLineColor.ItemHeight = 20;
            cbbLineColor.Items.AddRange(new object[] { "0.25 pt.", "0.5 pt.", "0.75 pt.", "1 pt.", "1.5 pt.", "2.25 pt.", "3 pt.", "4.5 pt.", "6 pt." });
            cbbLineColor.Location = new System.Drawing.Point(96, 68);
            cbbLineColor.Margin = new System.Windows.Forms.Padding(2);
            cbbLineColor.Name = "cbbLineColor";
            cbbLineColor.Size = new System.Drawing.Size(102, 26);
            cbbLineColor.TabIndex = 27;
            cbbLineColor.DrawItem += cbbColor_DrawItem;
            cbbLineColor.Click += cbbColor_Click;
            // 
            // labelBase13
            // 
            labelBase13.AccessibleName = "线条颜色(&L):";
            labelBase13.AutoSize = true;
            labelBase13.Location = new System.Drawing.Point(13, 72);
            labelBase13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase13.Name = "labelBase13";
            labelBase13.Size = new System.Drawing.Size(77, 12);
            labelBase13.TabIndex = 26;
            labelBase13.Text = "线条颜色(&L):";
            // 
            // labelBase14
            // 
            labelBase14.AccessibleName = "文本颜色(&F):";
            labelBase14.AutoSize = true;
            labelBase14.Location = new System.Drawing.Point(13, 30);
            labelBase14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase14.Name = "labelBase14";
            labelBase14.Size = new System.Drawing.Size(77, 12);
            labelBase14.TabIndex = 25;
            labelBase14.Text = "文本颜色(&F):";
            // 
            // cbbFontColor2
            // 
            cbbFontColor2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            cbbFontColor2.DropDownHeight = 1;
            cbbFontColor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbFontColor2.DropDownWidth = 136;
            cbbFontColor2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cbbFontColor2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            cbbFontColor2.FormattingEnabled = true;
            cbbFontColor2.IntegralHeight = false;
            cbbFontColor2.ItemHeight = 20;
            cbbFontColor2.Location = new System.Drawing.Point(95, 26);
            cbbFontColor2.Margin = new System.Windows.Forms.Padding(2);
            cbbFontColor2.Name = "cbbFontColor2";
            cbbFontColor2.Size = new System.Drawing.Size(103, 26);
            cbbFontColor2.TabIndex = 24;
            cbbFontColor2.DrawItem += cbbColor_DrawItem;
            cbbFontColor2.Click += cbbFontColor_Click;
            // 
            // tpLocation
            // 
            tpLocation.AccessibleName = "位置";
            tpLocation.Controls.Add(gbBase8);
            tpLocation.Controls.Add(gbBase7);
            tpLocation.Controls.Add(gbBase6);
            tpLocation.Location = new System.Drawing.Point(4, 22);
            tpLocation.Margin = new System.Windows.Forms.Padding(2);
            tpLocation.Name = "tpLocation";
            tpLocation.Padding = new System.Windows.Forms.Padding(2);
            tpLocation.Size = new System.Drawing.Size(447, 421);
            tpLocation.TabIndex = 3;
            tpLocation.Tag = "Location";
            tpLocation.Text = "位置";
            tpLocation.ToolTipText = "位置";
            tpLocation.UseVisualStyleBackColor = true;
            // 
            // gbBase8
            // 
            gbBase8.AccessibleName = "旋转";
            gbBase8.Controls.Add(rbAngle270);
            gbBase8.Controls.Add(rbAngle180);
            gbBase8.Controls.Add(rbAngle90);
            gbBase8.Controls.Add(rbAngle0);
            gbBase8.Location = new System.Drawing.Point(11, 241);
            gbBase8.Margin = new System.Windows.Forms.Padding(2);
            gbBase8.Name = "gbBase8";
            gbBase8.Padding = new System.Windows.Forms.Padding(2);
            gbBase8.Size = new System.Drawing.Size(424, 79);
            gbBase8.TabIndex = 27;
            gbBase8.TabStop = false;
            gbBase8.Text = "旋转";
            // 
            // rbAngle270
            // 
            rbAngle270.AccessibleName = "270° ";
            rbAngle270.AutoSize = true;
            rbAngle270.Location = new System.Drawing.Point(261, 38);
            rbAngle270.Margin = new System.Windows.Forms.Padding(2);
            rbAngle270.Name = "rbAngle270";
            rbAngle270.Size = new System.Drawing.Size(59, 16);
            rbAngle270.TabIndex = 3;
            rbAngle270.TabStop = true;
            rbAngle270.Text = "270° ";
            rbAngle270.UseVisualStyleBackColor = true;
            rbAngle270.CheckedChanged += PropertyCompontent_Changed;
            // 
            // rbAngle180
            // 
            rbAngle180.AccessibleName = "180° ";
            rbAngle180.AutoSize = true;
            rbAngle180.Location = new System.Drawing.Point(177, 38);
            rbAngle180.Margin = new System.Windows.Forms.Padding(2);
            rbAngle180.Name = "rbAngle180";
            rbAngle180.Size = new System.Drawing.Size(59, 16);
            rbAngle180.TabIndex = 2;
            rbAngle180.TabStop = true;
            rbAngle180.Text = "180° ";
            rbAngle180.UseVisualStyleBackColor = true;
            rbAngle180.CheckedChanged += PropertyCompontent_Changed;
            // 
            // rbAngle90
            // 
            rbAngle90.AccessibleName = "90° ";
            rbAngle90.AutoSize = true;
            rbAngle90.Location = new System.Drawing.Point(99, 38);
            rbAngle90.Margin = new System.Windows.Forms.Padding(2);
            rbAngle90.Name = "rbAngle90";
            rbAngle90.Size = new System.Drawing.Size(53, 16);
            rbAngle90.TabIndex = 1;
            rbAngle90.TabStop = true;
            rbAngle90.Text = "90° ";
            rbAngle90.UseVisualStyleBackColor = true;
            rbAngle90.CheckedChanged += PropertyCompontent_Changed;
            // 
            // rbAngle0
            // 
            rbAngle0.AccessibleName = "0° ";
            rbAngle0.AutoSize = true;
            rbAngle0.Location = new System.Drawing.Point(27, 38);
            rbAngle0.Margin = new System.Windows.Forms.Padding(2);
            rbAngle0.Name = "rbAngle0";
            rbAngle0.Size = new System.Drawing.Size(47, 16);
            rbAngle0.TabIndex = 0;
            rbAngle0.TabStop = true;
            rbAngle0.Text = "0° ";
            rbAngle0.UseVisualStyleBackColor = true;
            rbAngle0.CheckedChanged += PropertyCompontent_Changed;
            // 
            // gbBase7
            // 
            gbBase7.AccessibleName = "尺寸";
            gbBase7.Controls.Add(label2);
            gbBase7.Controls.Add(label1);
            gbBase7.Controls.Add(cbBaseBl);
            gbBase7.Controls.Add(nudHeight);
            gbBase7.Controls.Add(labelBase19);
            gbBase7.Controls.Add(nudWidth);
            gbBase7.Controls.Add(labelBase20);
            gbBase7.Location = new System.Drawing.Point(11, 113);
            gbBase7.Margin = new System.Windows.Forms.Padding(2);
            gbBase7.Name = "gbBase7";
            gbBase7.Padding = new System.Windows.Forms.Padding(2);
            gbBase7.Size = new System.Drawing.Size(424, 114);
            gbBase7.TabIndex = 26;
            gbBase7.TabStop = false;
            gbBase7.Text = "尺寸";
            // 
            // label2
            // 
            label2.AccessibleName = "mm";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(374, 35);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(17, 12);
            label2.TabIndex = 28;
            label2.Text = "mm";
            // 
            // label1
            // 
            label1.AccessibleName = "mm";
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(172, 35);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 12);
            label1.TabIndex = 27;
            label1.Text = "mm";
            // 
            // cbBaseBl
            // 
            cbBaseBl.AccessibleName = "保持横纵比例(&M)";
            cbBaseBl.AutoSize = true;
            cbBaseBl.Location = new System.Drawing.Point(16, 82);
            cbBaseBl.Margin = new System.Windows.Forms.Padding(2);
            cbBaseBl.Name = "cbBaseBl";
            cbBaseBl.Size = new System.Drawing.Size(114, 16);
            cbBaseBl.TabIndex = 26;
            cbBaseBl.Text = "保持横纵比例(&M)";
            cbBaseBl.UseVisualStyleBackColor = true;
            // 
            // nudHeight
            // 
            nudHeight.DecimalPlaces = 1;
            nudHeight.Font = new System.Drawing.Font("微软雅黑", 9F);
            nudHeight.Location = new System.Drawing.Point(281, 31);
            nudHeight.Margin = new System.Windows.Forms.Padding(2);
            nudHeight.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            nudHeight.Name = "nudHeight";
            nudHeight.Size = new System.Drawing.Size(90, 23);
            nudHeight.TabIndex = 25;
            nudHeight.ValueChanged += nudHeight_ValueChanged;
            // 
            // labelBase19
            // 
            labelBase19.AccessibleName = "高度:";
            labelBase19.AutoSize = true;
            labelBase19.Location = new System.Drawing.Point(225, 35);
            labelBase19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase19.Name = "labelBase19";
            labelBase19.Size = new System.Drawing.Size(35, 12);
            labelBase19.TabIndex = 24;
            labelBase19.Text = "高度:";
            // 
            // nudWidth
            // 
            nudWidth.DecimalPlaces = 1;
            nudWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            nudWidth.Location = new System.Drawing.Point(78, 31);
            nudWidth.Margin = new System.Windows.Forms.Padding(2);
            nudWidth.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            nudWidth.Name = "nudWidth";
            nudWidth.Size = new System.Drawing.Size(90, 23);
            nudWidth.TabIndex = 23;
            nudWidth.ValueChanged += nudWidth_ValueChanged;
            // 
            // labelBase20
            // 
            labelBase20.AccessibleName = "宽度:";
            labelBase20.AutoSize = true;
            labelBase20.Location = new System.Drawing.Point(14, 35);
            labelBase20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase20.Name = "labelBase20";
            labelBase20.Size = new System.Drawing.Size(35, 12);
            labelBase20.TabIndex = 20;
            labelBase20.Text = "宽度:";
            // 
            // gbBase6
            // 
            gbBase6.AccessibleName = "左上位置";
            gbBase6.Controls.Add(labelPositionYUnit);
            gbBase6.Controls.Add(labelPositionXUnit);
            gbBase6.Controls.Add(nudY);
            gbBase6.Controls.Add(labelBase17);
            gbBase6.Controls.Add(nudX);
            gbBase6.Controls.Add(labelBase18);
            gbBase6.Location = new System.Drawing.Point(11, 15);
            gbBase6.Margin = new System.Windows.Forms.Padding(2);
            gbBase6.Name = "gbBase6";
            gbBase6.Padding = new System.Windows.Forms.Padding(2);
            gbBase6.Size = new System.Drawing.Size(424, 84);
            gbBase6.TabIndex = 2;
            gbBase6.TabStop = false;
            gbBase6.Text = "左上位置";
            // 
            // labelPositionYUnit
            // 
            labelPositionYUnit.AccessibleName = "mm";
            labelPositionYUnit.AutoSize = true;
            labelPositionYUnit.Location = new System.Drawing.Point(374, 34);
            labelPositionYUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelPositionYUnit.Name = "labelPositionYUnit";
            labelPositionYUnit.Size = new System.Drawing.Size(17, 12);
            labelPositionYUnit.TabIndex = 29;
            labelPositionYUnit.Text = "mm";
            // 
            // labelPositionXUnit
            // 
            labelPositionXUnit.AccessibleName = "mm";
            labelPositionXUnit.AutoSize = true;
            labelPositionXUnit.Location = new System.Drawing.Point(172, 34);
            labelPositionXUnit.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelPositionXUnit.Name = "labelPositionXUnit";
            labelPositionXUnit.Size = new System.Drawing.Size(17, 12);
            labelPositionXUnit.TabIndex = 28;
            labelPositionXUnit.Text = "mm";
            // 
            // nudY
            // 
            nudY.DecimalPlaces = 1;
            nudY.Font = new System.Drawing.Font("微软雅黑", 9F);
            nudY.Location = new System.Drawing.Point(281, 30);
            nudY.Margin = new System.Windows.Forms.Padding(2);
            nudY.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nudY.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            nudY.Name = "nudY";
            nudY.Size = new System.Drawing.Size(90, 23);
            nudY.TabIndex = 25;
            // 
            // labelBase17
            // 
            labelBase17.AccessibleName = "垂直:";
            labelBase17.AutoSize = true;
            labelBase17.Location = new System.Drawing.Point(225, 34);
            labelBase17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase17.Name = "labelBase17";
            labelBase17.Size = new System.Drawing.Size(35, 12);
            labelBase17.TabIndex = 24;
            labelBase17.Text = "垂直:";
            // 
            // nudX
            // 
            nudX.DecimalPlaces = 1;
            nudX.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            nudX.Location = new System.Drawing.Point(78, 30);
            nudX.Margin = new System.Windows.Forms.Padding(2);
            nudX.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            nudX.Minimum = new decimal(new int[] { 1000000, 0, 0, int.MinValue });
            nudX.Name = "nudX";
            nudX.Size = new System.Drawing.Size(90, 23);
            nudX.TabIndex = 23;
            // 
            // labelBase18
            // 
            labelBase18.AccessibleName = "水平:";
            labelBase18.AutoSize = true;
            labelBase18.Location = new System.Drawing.Point(14, 34);
            labelBase18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            labelBase18.Name = "labelBase18";
            labelBase18.Size = new System.Drawing.Size(35, 12);
            labelBase18.TabIndex = 20;
            labelBase18.Text = "水平:";
            // 
            // tpDataSource
            // 
            tpDataSource.Controls.Add(flPalDataSource);
            tpDataSource.Location = new System.Drawing.Point(4, 22);
            tpDataSource.Name = "tpDataSource";
            tpDataSource.Size = new System.Drawing.Size(447, 519);
            tpDataSource.TabIndex = 7;
            tpDataSource.Text = "数据源";
            tpDataSource.UseVisualStyleBackColor = true;
            // 
            // flPalDataSource
            // 
            flPalDataSource.Controls.Add(palDataSource);
            flPalDataSource.Controls.Add(palDataColumn);
            flPalDataSource.Controls.Add(palCommon);
            flPalDataSource.Location = new System.Drawing.Point(3, 3);
            flPalDataSource.Name = "flPalDataSource";
            flPalDataSource.Size = new System.Drawing.Size(440, 407);
            flPalDataSource.TabIndex = 15;
            // 
            // palDataSource
            // 
            palDataSource.Controls.Add(cmbDataSource);
            palDataSource.Controls.Add(lblDataSource);
            palDataSource.Location = new System.Drawing.Point(3, 3);
            palDataSource.Name = "palDataSource";
            palDataSource.Size = new System.Drawing.Size(429, 45);
            palDataSource.TabIndex = 13;
            // 
            // cmbDataSource
            // 
            cmbDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDataSource.Font = new System.Drawing.Font("宋体", 12F);
            cmbDataSource.FormattingEnabled = true;
            cmbDataSource.Location = new System.Drawing.Point(125, 10);
            cmbDataSource.Name = "cmbDataSource";
            cmbDataSource.Size = new System.Drawing.Size(272, 24);
            cmbDataSource.TabIndex = 6;
            cmbDataSource.SelectedIndexChanged += cmbDataSource_SelectedIndexChanged;
            // 
            // lblDataSource
            // 
            lblDataSource.AutoSize = true;
            lblDataSource.Font = new System.Drawing.Font("宋体", 12F);
            lblDataSource.Location = new System.Drawing.Point(52, 14);
            lblDataSource.Name = "lblDataSource";
            lblDataSource.Size = new System.Drawing.Size(72, 16);
            lblDataSource.TabIndex = 5;
            lblDataSource.Text = "数据源：";
            // 
            // palDataColumn
            // 
            palDataColumn.Controls.Add(lblVarNameTip);
            palDataColumn.Controls.Add(lblDataType);
            palDataColumn.Controls.Add(cmbDataType);
            palDataColumn.Location = new System.Drawing.Point(3, 54);
            palDataColumn.Name = "palDataColumn";
            palDataColumn.Size = new System.Drawing.Size(429, 44);
            palDataColumn.TabIndex = 14;
            // 
            // lblVarNameTip
            // 
            lblVarNameTip.AccessibleName = "应用于ZPL协议模板，指定启用的变量名。";
            lblVarNameTip.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.6f);
            lblVarNameTip.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            lblVarNameTip.Location = new System.Drawing.Point(271, 5);
            lblVarNameTip.Name = "lblVarNameTip";
            lblVarNameTip.Size = new System.Drawing.Size(140, 34);
            lblVarNameTip.TabIndex = 23;
            lblVarNameTip.Text = "应用于ZPL协议模板，指定启用的变量名。";
            lblVarNameTip.Visible = false;
            // 
            // lblDataType
            // 
            lblDataType.Font = new System.Drawing.Font("宋体", 12F);
            lblDataType.Location = new System.Drawing.Point(3, 10);
            lblDataType.Name = "lblDataType";
            lblDataType.Size = new System.Drawing.Size(121, 16);
            lblDataType.TabIndex = 11;
            lblDataType.Text = "字段名：";
            lblDataType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbDataType
            // 
            cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbDataType.Font = new System.Drawing.Font("宋体", 12F);
            cmbDataType.FormattingEnabled = true;
            cmbDataType.Location = new System.Drawing.Point(125, 7);
            cmbDataType.Name = "cmbDataType";
            cmbDataType.Size = new System.Drawing.Size(140, 24);
            cmbDataType.TabIndex = 12;
            // 
            // palCommon
            // 
            palCommon.Controls.Add(nudNumber);
            palCommon.Controls.Add(lblExplain);
            palCommon.Controls.Add(label3);
            palCommon.Controls.Add(cmbSharedVariableList);
            palCommon.Controls.Add(txtSharedVariableExample);
            palCommon.Controls.Add(lblSharedVariable);
            palCommon.Controls.Add(checkSharedVariable);
            palCommon.Location = new System.Drawing.Point(3, 104);
            palCommon.Name = "palCommon";
            palCommon.Size = new System.Drawing.Size(429, 211);
            palCommon.TabIndex = 15;
            // 
            // nudNumber
            // 
            nudNumber.Enabled = false;
            nudNumber.Location = new System.Drawing.Point(125, 9);
            nudNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudNumber.Name = "nudNumber";
            nudNumber.Size = new System.Drawing.Size(48, 21);
            nudNumber.TabIndex = 17;
            nudNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudNumber.Visible = false;
            // 
            // lblExplain
            // 
            lblExplain.AccessibleName = "序号：";
            lblExplain.AutoSize = true;
            lblExplain.Font = new System.Drawing.Font("宋体", 12F);
            lblExplain.Location = new System.Drawing.Point(68, 10);
            lblExplain.Name = "lblExplain";
            lblExplain.Size = new System.Drawing.Size(56, 16);
            lblExplain.TabIndex = 18;
            lblExplain.Text = "序号：";
            lblExplain.Visible = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("宋体", 12F);
            label3.Location = new System.Drawing.Point(36, 75);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(88, 16);
            label3.TabIndex = 4;
            label3.Text = "显示数据：";
            // 
            // cmbSharedVariableList
            // 
            cmbSharedVariableList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSharedVariableList.Enabled = false;
            cmbSharedVariableList.Font = new System.Drawing.Font("宋体", 12F);
            cmbSharedVariableList.FormattingEnabled = true;
            cmbSharedVariableList.Location = new System.Drawing.Point(125, 39);
            cmbSharedVariableList.Name = "cmbSharedVariableList";
            cmbSharedVariableList.Size = new System.Drawing.Size(272, 24);
            cmbSharedVariableList.TabIndex = 2;
            // 
            // txtSharedVariableExample
            // 
            txtSharedVariableExample.Location = new System.Drawing.Point(125, 76);
            txtSharedVariableExample.Multiline = true;
            txtSharedVariableExample.Name = "txtSharedVariableExample";
            txtSharedVariableExample.Size = new System.Drawing.Size(272, 111);
            txtSharedVariableExample.TabIndex = 3;
            // 
            // lblSharedVariable
            // 
            lblSharedVariable.AutoSize = true;
            lblSharedVariable.Font = new System.Drawing.Font("宋体", 12F);
            lblSharedVariable.Location = new System.Drawing.Point(4, 39);
            lblSharedVariable.Name = "lblSharedVariable";
            lblSharedVariable.Size = new System.Drawing.Size(120, 16);
            lblSharedVariable.TabIndex = 0;
            lblSharedVariable.Text = "变量共享名称：";
            // 
            // checkSharedVariable
            // 
            checkSharedVariable.AutoSize = true;
            checkSharedVariable.Font = new System.Drawing.Font("宋体", 12F);
            checkSharedVariable.Location = new System.Drawing.Point(288, 9);
            checkSharedVariable.Name = "checkSharedVariable";
            checkSharedVariable.Size = new System.Drawing.Size(123, 20);
            checkSharedVariable.TabIndex = 1;
            checkSharedVariable.Text = "源自其他变量";
            checkSharedVariable.UseVisualStyleBackColor = true;
            checkSharedVariable.CheckedChanged += checkSharedVariable_CheckedChanged;
            // 
            // btnCancel
            // 
            btnCancel.AccessibleName = "取消";
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(386, 560);
            btnCancel.Margin = new System.Windows.Forms.Padding(2);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 28);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "取消";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.AccessibleName = "确定";
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(307, 560);
            btnOk.Margin = new System.Windows.Forms.Padding(2);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 28);
            btnOk.TabIndex = 3;
            btnOk.Text = "确定";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // BasePropertyForm
            // 
            AcceptButton = btnOk;
            AccessibleName = "属性";
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(468, 593);
            Controls.Add(tabControlMain);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Margin = new System.Windows.Forms.Padding(2);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(484, 498);
            Name = "BasePropertyForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "属性";
            FormClosed += CommonPropertyForm_FormClosed;
            Load += BasePropertyForm_Load;
            Shown += CommonPropertyForm_Shown;
            tabControlMain.ResumeLayout(false);
            tpText.ResumeLayout(false);
            gbBase1.ResumeLayout(false);
            gbBase1.PerformLayout();
            gbBase3.ResumeLayout(false);
            gbBase3.PerformLayout();
            gbBase2.ResumeLayout(false);
            gbBase2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudLineSpacing).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudCharacterSpacing).EndInit();
            tpFont.ResumeLayout(false);
            tpFont.PerformLayout();
            tpFill.ResumeLayout(false);
            gbBase5.ResumeLayout(false);
            gbBase5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numRadius).EndInit();
            gbBase4.ResumeLayout(false);
            gbBase4.PerformLayout();
            tpColor.ResumeLayout(false);
            tpColor.PerformLayout();
            tpLocation.ResumeLayout(false);
            gbBase8.ResumeLayout(false);
            gbBase8.PerformLayout();
            gbBase7.ResumeLayout(false);
            gbBase7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudHeight).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWidth).EndInit();
            gbBase6.ResumeLayout(false);
            gbBase6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudY).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudX).EndInit();
            tpDataSource.ResumeLayout(false);
            flPalDataSource.ResumeLayout(false);
            palDataSource.ResumeLayout(false);
            palDataSource.PerformLayout();
            palDataColumn.ResumeLayout(false);
            palCommon.ResumeLayout(false);
            palCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudNumber).EndInit();
            ResumeLayout(false);
        }
    }
}
