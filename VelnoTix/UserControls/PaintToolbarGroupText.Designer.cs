namespace VelnoTix.UserControls
{
    partial class PaintToolbarGroupText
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbarContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxFontFamilies = new System.Windows.Forms.ComboBox();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFontBold = new System.Windows.Forms.ToolStripButton();
            this.tsbFontItalic = new System.Windows.Forms.ToolStripButton();
            this.tsbFontUnderline = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitButtonFontEffect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripMenuItemNoEffect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShadowLight = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemShadow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOutline = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSurround = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFrameOut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemInvertColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbIncrease = new System.Windows.Forms.ToolStripButton();
            this.tsbDiscrease = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbTextLeft = new System.Windows.Forms.ToolStripButton();
            this.tsbTextCenter = new System.Windows.Forms.ToolStripButton();
            this.tsbTextRight = new System.Windows.Forms.ToolStripButton();
            this.tsbAutoEnter = new System.Windows.Forms.ToolStripButton();
            this.tsbTextJustify = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTextVerticalArrange = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSuperscript = new System.Windows.Forms.ToolStripButton();
            this.tsbSubscript = new System.Windows.Forms.ToolStripButton();
            this.tsb690 = new System.Windows.Forms.ToolStripButton();
            this.toolbarContainer2 = new System.Windows.Forms.Panel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.comboBoxCharWidth = new System.Windows.Forms.ComboBox();
            this.dupLineSpacing = new System.Windows.Forms.NumericUpDown();
            this.dupCharacterSpacing = new System.Windows.Forms.NumericUpDown();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbTextTop = new System.Windows.Forms.ToolStripButton();
            this.tsbTextMiddle = new System.Windows.Forms.ToolStripButton();
            this.tsbTextBottom = new System.Windows.Forms.ToolStripButton();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.splitLine = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.toolbarContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolbarContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupLineSpacing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupCharacterSpacing)).BeginInit();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolbarContainer1.Controls.Add(this.comboBoxFontFamilies);
            this.toolbarContainer1.Controls.Add(this.comboBoxFontSize);
            this.toolbarContainer1.Controls.Add(this.toolStrip1);
            this.toolbarContainer1.Controls.Add(this.toolStrip2);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 4);
            this.toolbarContainer1.Size = new System.Drawing.Size(197, 94);
            this.toolbarContainer1.TabIndex = 8;
            // 
            // comboBoxFontFamilies
            // 
            this.comboBoxFontFamilies.DropDownHeight = 300;
            this.comboBoxFontFamilies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBoxFontFamilies.DropDownWidth = 200;
            this.comboBoxFontFamilies.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxFontFamilies.FormattingEnabled = true;
            this.comboBoxFontFamilies.IntegralHeight = false;
            this.comboBoxFontFamilies.ItemHeight = 12;
            this.comboBoxFontFamilies.Location = new System.Drawing.Point(7, 3);
            this.comboBoxFontFamilies.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.comboBoxFontFamilies.Name = "comboBoxFontFamilies";
            this.comboBoxFontFamilies.Size = new System.Drawing.Size(121, 20);
            this.comboBoxFontFamilies.TabIndex = 10;
            this.comboBoxFontFamilies.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontFamilies_SelectedIndexChanged);
            this.comboBoxFontFamilies.DropDown += new System.EventHandler(this.comboBoxFontFamilies_DropDown);
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.DropDownHeight = 200;
            this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxFontSize.IntegralHeight = false;
            this.comboBoxFontSize.ItemHeight = 12;
            this.comboBoxFontSize.Location = new System.Drawing.Point(133, 3);
            this.comboBoxFontSize.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(57, 20);
            this.comboBoxFontSize.TabIndex = 11;
            this.comboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontSize_SelectedIndexChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleName = "toolStrip1";
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFontBold,
            this.tsbFontItalic,
            this.tsbFontUnderline,
            this.toolStripSplitButtonFontEffect,
            this.toolStripSeparator1,
            this.tsbIncrease,
            this.tsbDiscrease});
            this.toolStrip1.Location = new System.Drawing.Point(4, 25);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(186, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbFontBold
            // 
            this.tsbFontBold.AccessibleName = "粗体";
            this.tsbFontBold.CheckOnClick = true;
            this.tsbFontBold.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontBold.Image = global::VelnoTix.Properties.Resources._20x20_font_粗体;
            this.tsbFontBold.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontBold.Name = "tsbFontBold";
            this.tsbFontBold.Size = new System.Drawing.Size(24, 24);
            this.tsbFontBold.Text = "粗体";
            this.tsbFontBold.CheckedChanged += new System.EventHandler(this.tsbFontBold_CheckedChanged);
            // 
            // tsbFontItalic
            // 
            this.tsbFontItalic.AccessibleName = "斜体";
            this.tsbFontItalic.CheckOnClick = true;
            this.tsbFontItalic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontItalic.Image = global::VelnoTix.Properties.Resources._20x20_font_斜体;
            this.tsbFontItalic.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontItalic.Name = "tsbFontItalic";
            this.tsbFontItalic.Size = new System.Drawing.Size(24, 24);
            this.tsbFontItalic.Text = "斜体";
            this.tsbFontItalic.CheckedChanged += new System.EventHandler(this.tsbFontItalic_CheckedChanged);
            // 
            // tsbFontUnderline
            // 
            this.tsbFontUnderline.AccessibleName = "下划线";
            this.tsbFontUnderline.CheckOnClick = true;
            this.tsbFontUnderline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFontUnderline.Image = global::VelnoTix.Properties.Resources._20x20_font_加下划线;
            this.tsbFontUnderline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFontUnderline.Name = "tsbFontUnderline";
            this.tsbFontUnderline.Size = new System.Drawing.Size(24, 24);
            this.tsbFontUnderline.Text = "下划线";
            this.tsbFontUnderline.CheckedChanged += new System.EventHandler(this.tsbFontUnderline_CheckedChanged);
            // 
            // toolStripSplitButtonFontEffect
            // 
            this.toolStripSplitButtonFontEffect.AccessibleName = "文字效果";
            this.toolStripSplitButtonFontEffect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButtonFontEffect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNoEffect,
            this.toolStripMenuItemShadowLight,
            this.toolStripMenuItemShadow,
            this.toolStripMenuItemHorizontal,
            this.toolStripMenuItemOutline,
            this.toolStripMenuItemSurround,
            this.toolStripMenuItemFrameOut,
            this.toolStripMenuItemInvertColor});
            this.toolStripSplitButtonFontEffect.Image = global::VelnoTix.Properties.Resources._20x20_font_无效果;
            this.toolStripSplitButtonFontEffect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonFontEffect.Margin = new System.Windows.Forms.Padding(8, 1, 10, 2);
            this.toolStripSplitButtonFontEffect.Name = "toolStripSplitButtonFontEffect";
            this.toolStripSplitButtonFontEffect.Size = new System.Drawing.Size(36, 24);
            this.toolStripSplitButtonFontEffect.Text = "文字效果";
            // 
            // toolStripMenuItemNoEffect
            // 
            this.toolStripMenuItemNoEffect.AccessibleName = "无效果";
            this.toolStripMenuItemNoEffect.Image = global::VelnoTix.Properties.Resources._20x20_font_无效果;
            this.toolStripMenuItemNoEffect.Name = "toolStripMenuItemNoEffect";
            this.toolStripMenuItemNoEffect.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemNoEffect.Text = "无效果";
            this.toolStripMenuItemNoEffect.Click += new System.EventHandler(this.toolStripMenuItemNoEffect_Click);
            // 
            // toolStripMenuItemShadowLight
            // 
            this.toolStripMenuItemShadowLight.AccessibleName = "浅阴影";
            this.toolStripMenuItemShadowLight.Image = global::VelnoTix.Properties.Resources._20x20_font_阴影浅;
            this.toolStripMenuItemShadowLight.Name = "toolStripMenuItemShadowLight";
            this.toolStripMenuItemShadowLight.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemShadowLight.Text = "浅阴影";
            this.toolStripMenuItemShadowLight.Click += new System.EventHandler(this.toolStripMenuItemShadowLight_Click);
            // 
            // toolStripMenuItemShadow
            // 
            this.toolStripMenuItemShadow.AccessibleName = "阴影";
            this.toolStripMenuItemShadow.Image = global::VelnoTix.Properties.Resources._20x20_font_阴影;
            this.toolStripMenuItemShadow.Name = "toolStripMenuItemShadow";
            this.toolStripMenuItemShadow.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemShadow.Text = "阴影";
            this.toolStripMenuItemShadow.Click += new System.EventHandler(this.toolStripMenuItemShadow_Click);
            // 
            // toolStripMenuItemHorizontal
            // 
            this.toolStripMenuItemHorizontal.AccessibleName = "水平";
            this.toolStripMenuItemHorizontal.Image = global::VelnoTix.Properties.Resources._20x20_font_水平;
            this.toolStripMenuItemHorizontal.Name = "toolStripMenuItemHorizontal";
            this.toolStripMenuItemHorizontal.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemHorizontal.Text = "水平";
            this.toolStripMenuItemHorizontal.Click += new System.EventHandler(this.toolStripMenuItemHorizontal_Click);
            // 
            // toolStripMenuItemOutline
            // 
            this.toolStripMenuItemOutline.AccessibleName = "轮廓线";
            this.toolStripMenuItemOutline.Image = global::VelnoTix.Properties.Resources._20x20_font_轮廓线;
            this.toolStripMenuItemOutline.Name = "toolStripMenuItemOutline";
            this.toolStripMenuItemOutline.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemOutline.Text = "轮廓线";
            this.toolStripMenuItemOutline.Click += new System.EventHandler(this.toolStripMenuItemOutline_Click);
            // 
            // toolStripMenuItemSurround
            // 
            this.toolStripMenuItemSurround.AccessibleName = "包围线";
            this.toolStripMenuItemSurround.Image = global::VelnoTix.Properties.Resources._20x20_font_包围线;
            this.toolStripMenuItemSurround.Name = "toolStripMenuItemSurround";
            this.toolStripMenuItemSurround.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemSurround.Text = "包围线";
            this.toolStripMenuItemSurround.Click += new System.EventHandler(this.toolStripMenuItemSurround_Click);
            // 
            // toolStripMenuItemFrameOut
            // 
            this.toolStripMenuItemFrameOut.AccessibleName = "文字外框";
            this.toolStripMenuItemFrameOut.Image = global::VelnoTix.Properties.Resources._20x20_font_框线消除;
            this.toolStripMenuItemFrameOut.Name = "toolStripMenuItemFrameOut";
            this.toolStripMenuItemFrameOut.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemFrameOut.Text = "文字外框";
            this.toolStripMenuItemFrameOut.Click += new System.EventHandler(this.toolStripMenuItemFrameOut_Click);
            // 
            // toolStripMenuItemInvertColor
            // 
            this.toolStripMenuItemInvertColor.AccessibleName = "颜色翻转";
            this.toolStripMenuItemInvertColor.Image = global::VelnoTix.Properties.Resources._20x20_font_反色;
            this.toolStripMenuItemInvertColor.Name = "toolStripMenuItemInvertColor";
            this.toolStripMenuItemInvertColor.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItemInvertColor.Text = "颜色翻转";
            this.toolStripMenuItemInvertColor.Click += new System.EventHandler(this.toolStripMenuItemInvertColor_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbIncrease
            // 
            this.tsbIncrease.AccessibleName = "增大字体尺寸";
            this.tsbIncrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIncrease.Image = global::VelnoTix.Properties.Resources._20x20_font_增大字号;
            this.tsbIncrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIncrease.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbIncrease.Name = "tsbIncrease";
            this.tsbIncrease.Size = new System.Drawing.Size(24, 24);
            this.tsbIncrease.Text = "增大字体尺寸";
            this.tsbIncrease.Click += new System.EventHandler(this.tsbIncrease_Click);
            // 
            // tsbDiscrease
            // 
            this.tsbDiscrease.AccessibleName = "缩小字体尺寸";
            this.tsbDiscrease.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDiscrease.Image = global::VelnoTix.Properties.Resources._20x20_font_减小字号;
            this.tsbDiscrease.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDiscrease.Name = "tsbDiscrease";
            this.tsbDiscrease.Size = new System.Drawing.Size(24, 24);
            this.tsbDiscrease.Text = "缩小字体尺寸";
            this.tsbDiscrease.Click += new System.EventHandler(this.tsbDiscrease_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextLeft,
            this.tsbTextCenter,
            this.tsbTextRight,
            this.tsbAutoEnter,
            this.tsbTextJustify,
            this.toolStripSeparator2,
            this.tsbTextVerticalArrange,
            this.toolStripSeparator3,
            this.tsbSuperscript,
            this.tsbSubscript,
            this.tsb690});
            this.toolStrip2.Location = new System.Drawing.Point(4, 57);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(189, 27);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip3";
            // 
            // tsbTextLeft
            // 
            this.tsbTextLeft.AccessibleName = "文本向左对齐";
            this.tsbTextLeft.Checked = true;
            this.tsbTextLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbTextLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextLeft.Image = global::VelnoTix.Properties.Resources._20x20_font_左对齐;
            this.tsbTextLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextLeft.Name = "tsbTextLeft";
            this.tsbTextLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbTextLeft.Text = "文本向左对齐";
            this.tsbTextLeft.Click += new System.EventHandler(this.tsbTextLeft_Click);
            // 
            // tsbTextCenter
            // 
            this.tsbTextCenter.AccessibleName = "文本居中";
            this.tsbTextCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextCenter.Image = global::VelnoTix.Properties.Resources._20x20_font_居中对齐;
            this.tsbTextCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextCenter.Name = "tsbTextCenter";
            this.tsbTextCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbTextCenter.Text = "文本居中";
            this.tsbTextCenter.Click += new System.EventHandler(this.tsbTextCenter_Click);
            // 
            // tsbTextRight
            // 
            this.tsbTextRight.AccessibleName = "文本向右对齐";
            this.tsbTextRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextRight.Image = global::VelnoTix.Properties.Resources._20x20_font_右对齐;
            this.tsbTextRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextRight.Name = "tsbTextRight";
            this.tsbTextRight.Size = new System.Drawing.Size(24, 24);
            this.tsbTextRight.Text = "文本向右对齐";
            this.tsbTextRight.Click += new System.EventHandler(this.tsbTextRight_Click);
            // 
            // tsbAutoEnter
            // 
            this.tsbAutoEnter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAutoEnter.Image = global::VelnoTix.Properties.Resources._3030AutoText;
            this.tsbAutoEnter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAutoEnter.Name = "tsbAutoEnter";
            this.tsbAutoEnter.Size = new System.Drawing.Size(24, 24);
            this.tsbAutoEnter.Text = "toolStripButton1";
            this.tsbAutoEnter.ToolTipText = "自动换行";
            this.tsbAutoEnter.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsbTextJustify
            // 
            this.tsbTextJustify.AccessibleName = "文本两端对齐";
            this.tsbTextJustify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextJustify.Image = global::VelnoTix.Properties.Resources._20x20_font_分散对齐;
            this.tsbTextJustify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextJustify.Name = "tsbTextJustify";
            this.tsbTextJustify.Size = new System.Drawing.Size(24, 24);
            this.tsbTextJustify.Text = "文本两端对齐";
            this.tsbTextJustify.Visible = false;
            this.tsbTextJustify.Click += new System.EventHandler(this.tsbTextJustify_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbTextVerticalArrange
            // 
            this.tsbTextVerticalArrange.AccessibleName = "文本竖排";
            this.tsbTextVerticalArrange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextVerticalArrange.Image = global::VelnoTix.Properties.Resources._20x20_font_垂直文本;
            this.tsbTextVerticalArrange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextVerticalArrange.Name = "tsbTextVerticalArrange";
            this.tsbTextVerticalArrange.Size = new System.Drawing.Size(24, 24);
            this.tsbTextVerticalArrange.Text = "文本竖排";
            this.tsbTextVerticalArrange.Visible = false;
            this.tsbTextVerticalArrange.CheckedChanged += new System.EventHandler(this.tsbTextVerticalArrange_CheckedChanged);
            this.tsbTextVerticalArrange.Click += new System.EventHandler(this.tsbTextVerticalArrange_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator3.Visible = false;
            // 
            // tsbSuperscript
            // 
            this.tsbSuperscript.AccessibleName = "上标";
            this.tsbSuperscript.CheckOnClick = true;
            this.tsbSuperscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSuperscript.Image = global::VelnoTix.Properties.Resources._20x20_font_上标;
            this.tsbSuperscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSuperscript.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.tsbSuperscript.Name = "tsbSuperscript";
            this.tsbSuperscript.Size = new System.Drawing.Size(24, 24);
            this.tsbSuperscript.Text = "上标";
            this.tsbSuperscript.CheckedChanged += new System.EventHandler(this.tsbSuperscript_CheckedChanged);
            // 
            // tsbSubscript
            // 
            this.tsbSubscript.AccessibleName = "下标";
            this.tsbSubscript.CheckOnClick = true;
            this.tsbSubscript.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSubscript.Image = global::VelnoTix.Properties.Resources._20x20_font_下标;
            this.tsbSubscript.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSubscript.Name = "tsbSubscript";
            this.tsbSubscript.Size = new System.Drawing.Size(24, 24);
            this.tsbSubscript.Text = "下标";
            this.tsbSubscript.CheckedChanged += new System.EventHandler(this.tsbSubscript_CheckedChanged);
            // 
            // tsb690
            // 
            this.tsb690.CheckOnClick = true;
            this.tsb690.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb690.Image = global::VelnoTix.Properties.Resources._20x20_font_690;
            this.tsb690.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb690.Name = "tsb690";
            this.tsb690.Size = new System.Drawing.Size(24, 24);
            this.tsb690.Text = "690";
            this.tsb690.ToolTipText = "690";
            this.tsb690.Click += new System.EventHandler(this.tsb690_Click);
            // 
            // toolbarContainer2
            // 
            this.toolbarContainer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolbarContainer2.Controls.Add(this.pictureBox3);
            this.toolbarContainer2.Controls.Add(this.comboBoxCharWidth);
            this.toolbarContainer2.Controls.Add(this.dupLineSpacing);
            this.toolbarContainer2.Controls.Add(this.dupCharacterSpacing);
            this.toolbarContainer2.Controls.Add(this.toolStrip3);
            this.toolbarContainer2.Controls.Add(this.pictureBox2);
            this.toolbarContainer2.Controls.Add(this.pictureBox1);
            this.toolbarContainer2.Location = new System.Drawing.Point(258, 0);
            this.toolbarContainer2.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.toolbarContainer2.Name = "toolbarContainer2";
            this.toolbarContainer2.Size = new System.Drawing.Size(92, 94);
            this.toolbarContainer2.TabIndex = 10;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::VelnoTix.Properties.Resources.字符宽度;
            this.pictureBox3.Location = new System.Drawing.Point(4, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(20, 20);
            this.pictureBox3.TabIndex = 22;
            this.pictureBox3.TabStop = false;
            // 
            // comboBoxCharWidth
            // 
            this.comboBoxCharWidth.DropDownHeight = 200;
            this.comboBoxCharWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCharWidth.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBoxCharWidth.IntegralHeight = false;
            this.comboBoxCharWidth.ItemHeight = 12;
            this.comboBoxCharWidth.Items.AddRange(new object[] {
            "100%",
            "95%",
            "90%",
            "85%",
            "80%",
            "75%",
            "70%",
            "65%",
            "60%",
            "55%",
            "50%",
            "45%",
            "40%",
            "35%",
            "30%",
            "25%",
            "20%",
            "10%",
            "5%"});
            this.comboBoxCharWidth.Location = new System.Drawing.Point(30, 62);
            this.comboBoxCharWidth.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.comboBoxCharWidth.MaxDropDownItems = 20;
            this.comboBoxCharWidth.MaxLength = 10;
            this.comboBoxCharWidth.Name = "comboBoxCharWidth";
            this.comboBoxCharWidth.Size = new System.Drawing.Size(60, 20);
            this.comboBoxCharWidth.TabIndex = 21;
            this.comboBoxCharWidth.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharWidth_SelectedIndexChanged);
            // 
            // dupLineSpacing
            // 
            this.dupLineSpacing.Font = new System.Drawing.Font("宋体", 9F);
            this.dupLineSpacing.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dupLineSpacing.Location = new System.Drawing.Point(30, 33);
            this.dupLineSpacing.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.dupLineSpacing.Minimum = new decimal(new int[] {
            35,
            0,
            0,
            -2147483648});
            this.dupLineSpacing.Name = "dupLineSpacing";
            this.dupLineSpacing.Size = new System.Drawing.Size(59, 21);
            this.dupLineSpacing.TabIndex = 20;
            this.dupLineSpacing.ValueChanged += new System.EventHandler(this.dupLineSpacing_ValueChanged);
            this.dupLineSpacing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dupLineSpacing_MouseDown);
            // 
            // dupCharacterSpacing
            // 
            this.dupCharacterSpacing.Font = new System.Drawing.Font("宋体", 9F);
            this.dupCharacterSpacing.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.dupCharacterSpacing.Location = new System.Drawing.Point(30, 5);
            this.dupCharacterSpacing.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.dupCharacterSpacing.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
            this.dupCharacterSpacing.Name = "dupCharacterSpacing";
            this.dupCharacterSpacing.Size = new System.Drawing.Size(59, 21);
            this.dupCharacterSpacing.TabIndex = 20;
            this.dupCharacterSpacing.ValueChanged += new System.EventHandler(this.dupCharacterSpacing_ValueChanged);
            this.dupCharacterSpacing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dupCharacterSpacing_MouseDown);
            // 
            // toolStrip3
            // 
            this.toolStrip3.AccessibleName = "toolStrip1";
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbTextTop,
            this.tsbTextMiddle,
            this.tsbTextBottom});
            this.toolStrip3.Location = new System.Drawing.Point(4, 62);
            this.toolStrip3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip3.Size = new System.Drawing.Size(75, 27);
            this.toolStrip3.TabIndex = 19;
            this.toolStrip3.Text = "toolStrip1";
            this.toolStrip3.Visible = false;
            // 
            // tsbTextTop
            // 
            this.tsbTextTop.AccessibleName = "文本顶部对齐";
            this.tsbTextTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextTop.Image = global::VelnoTix.Properties.Resources._20x20_font_居中对齐_font_使文本与对象上部对齐;
            this.tsbTextTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextTop.Name = "tsbTextTop";
            this.tsbTextTop.Size = new System.Drawing.Size(24, 24);
            this.tsbTextTop.Text = "文本顶部对齐";
            this.tsbTextTop.Click += new System.EventHandler(this.tsbTextTop_Click);
            // 
            // tsbTextMiddle
            // 
            this.tsbTextMiddle.AccessibleName = "文本垂直居中";
            this.tsbTextMiddle.Checked = true;
            this.tsbTextMiddle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbTextMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextMiddle.Image = global::VelnoTix.Properties.Resources._20x20_font_居中对齐_font_使文本相对该对象垂直居中;
            this.tsbTextMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextMiddle.Name = "tsbTextMiddle";
            this.tsbTextMiddle.Size = new System.Drawing.Size(24, 24);
            this.tsbTextMiddle.Text = "文本垂直居中";
            this.tsbTextMiddle.Click += new System.EventHandler(this.tsbTextMiddle_Click);
            // 
            // tsbTextBottom
            // 
            this.tsbTextBottom.AccessibleName = "文本底部对齐";
            this.tsbTextBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextBottom.Image = global::VelnoTix.Properties.Resources._20x20_font_居中对齐_font_使文本与对象下部对齐;
            this.tsbTextBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTextBottom.Name = "tsbTextBottom";
            this.tsbTextBottom.Size = new System.Drawing.Size(24, 24);
            this.tsbTextBottom.Text = "文本底部对齐";
            this.tsbTextBottom.Click += new System.EventHandler(this.tsbTextBottom_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.AccessibleName = "行间距";
            this.pictureBox2.Image = global::VelnoTix.Properties.Resources._20x20_font_行间距;
            this.pictureBox2.Location = new System.Drawing.Point(4, 34);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(20, 20);
            this.pictureBox2.TabIndex = 17;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleName = "字间距";
            this.pictureBox1.Image = global::VelnoTix.Properties.Resources._20x20_font_字符间距;
            this.pictureBox1.Location = new System.Drawing.Point(4, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // splitLine
            // 
            this.splitLine.BackColor = System.Drawing.Color.Silver;
            this.splitLine.Location = new System.Drawing.Point(257, 3);
            this.splitLine.Margin = new System.Windows.Forms.Padding(0);
            this.splitLine.Name = "splitLine";
            this.splitLine.Size = new System.Drawing.Size(1, 87);
            this.splitLine.TabIndex = 11;
            // 
            // toggleButton
            // 
            this.toggleButton.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOff = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOn = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton.BackgroundImageOff = null;
            this.toggleButton.BackgroundImageOn = null;
            this.toggleButton.Checked = true;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Gray;
            this.toggleButton.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleButton.Location = new System.Drawing.Point(0, 0);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(62, 94);
            this.toggleButton.TabIndex = 4;
            this.toggleButton.TipText = null;
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.Paint += new System.Windows.Forms.PaintEventHandler(this.toggleButton_Paint);
            // 
            // PaintToolbarGroupText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitLine);
            this.Controls.Add(this.toolbarContainer2);
            this.Controls.Add(this.toggleButton);
            this.Controls.Add(this.toolbarContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupText";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(386, 110);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolbarContainer2.ResumeLayout(false);
            this.toolbarContainer2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupLineSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dupCharacterSpacing)).EndInit();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbFontBold;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonFontEffect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNoEffect;
        private System.Windows.Forms.ToolStripButton tsbFontItalic;
        private System.Windows.Forms.ToolStripButton tsbFontUnderline;
        private System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ToolStripButton tsbTextLeft;
        private System.Windows.Forms.ToolStripButton tsbTextCenter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbTextRight;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShadow;
        private System.Windows.Forms.ToolStripButton tsbIncrease;
        private System.Windows.Forms.ToolStripButton tsbDiscrease;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbTextVerticalArrange;
        private System.Windows.Forms.ToolStripButton tsbTextJustify;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbSuperscript;
        private System.Windows.Forms.ToolStripButton tsbSubscript;
        private System.Windows.Forms.ComboBox comboBoxFontFamilies;
        public System.Windows.Forms.ComboBox comboBoxFontSize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel toolbarContainer2;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbTextTop;
        private System.Windows.Forms.ToolStripButton tsbTextMiddle;
        private System.Windows.Forms.ToolStripButton tsbTextBottom;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel splitLine;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHorizontal;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutline;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSurround;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFrameOut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInvertColor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShadowLight;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.NumericUpDown dupCharacterSpacing;
        private System.Windows.Forms.NumericUpDown dupLineSpacing;
        private System.Windows.Forms.ToolStripButton tsb690;
        public System.Windows.Forms.ComboBox comboBoxCharWidth;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.ToolStripButton tsbAutoEnter;
    }
}
