namespace VelnoTix.UserControls
{
	partial class PaintToolbarGroupLayout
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
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.toolbarContainer1 = new System.Windows.Forms.FlowLayoutPanel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsbPaperAlginTop = new System.Windows.Forms.ToolStripButton();
			this.tsbPaperAlginMiddle = new System.Windows.Forms.ToolStripButton();
			this.tsbPaperAlginBottom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbPaperAlginLeft = new System.Windows.Forms.ToolStripButton();
			this.tsbPaperAlginCenter = new System.Windows.Forms.ToolStripButton();
			this.tsbPaperAlginRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbHorizontalSplit = new System.Windows.Forms.ToolStripButton();
			this.tsbVercitalSplit = new System.Windows.Forms.ToolStripButton();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tsbAlginTop = new System.Windows.Forms.ToolStripButton();
			this.tsbAlginMiddle = new System.Windows.Forms.ToolStripButton();
			this.tsbAlginBottom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbAlginLeft = new System.Windows.Forms.ToolStripButton();
			this.tsbAlginCenter = new System.Windows.Forms.ToolStripButton();
			this.tsbAlginRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbLayTop = new System.Windows.Forms.ToolStripButton();
			this.tsbLayerBottom = new System.Windows.Forms.ToolStripButton();
			this.toolStrip3 = new System.Windows.Forms.ToolStrip();
			this.tsbRotationLeft = new System.Windows.Forms.ToolStripButton();
			this.tsbRotationRight = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbGroup = new System.Windows.Forms.ToolStripButton();
			this.tsbUnGroup = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbFill = new System.Windows.Forms.ToolStripButton();
			this.tsbFillKeepProportion = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
			this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbLock = new System.Windows.Forms.ToolStripButton();
			this.tsbUnloack = new System.Windows.Forms.ToolStripButton();
			this.toggleButton = new Vellevia.Forms.ToggleButton();
			this.toolbarContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.toolStrip3.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbarContainer1
			// 
			this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
			this.toolbarContainer1.Controls.Add(this.toolStrip1);
			this.toolbarContainer1.Controls.Add(this.toolStrip2);
			this.toolbarContainer1.Controls.Add(this.toolStrip3);
			this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
			this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.toolbarContainer1.Name = "toolbarContainer1";
			this.toolbarContainer1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 4);
			this.toolbarContainer1.Size = new System.Drawing.Size(229, 108);
			this.toolbarContainer1.TabIndex = 8;
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPaperAlginTop,
            this.tsbPaperAlginMiddle,
            this.tsbPaperAlginBottom,
            this.toolStripSeparator1,
            this.tsbPaperAlginLeft,
            this.tsbPaperAlginCenter,
            this.tsbPaperAlginRight,
            this.toolStripSeparator4,
            this.tsbHorizontalSplit,
            this.tsbVercitalSplit});
			this.toolStrip1.Location = new System.Drawing.Point(4, 3);
			this.toolStrip1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(213, 27);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.AccessibleName = "toolStrip1";
			this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
			// 
			// tsbPaperAlginTop
			// 
			this.tsbPaperAlginTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPaperAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直顶对齐;
			this.tsbPaperAlginTop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPaperAlginTop.Name = "tsbPaperAlginTop";
			this.tsbPaperAlginTop.Size = new System.Drawing.Size(24, 24);
			this.tsbPaperAlginTop.Text = "toolStripButton1";
			this.tsbPaperAlginTop.ToolTipText = "上对齐(相对打印区域)";
			this.tsbPaperAlginTop.AccessibleName = "上对齐(相对打印区域)";
			this.tsbPaperAlginTop.Click += new System.EventHandler(this.tsbPaperAlginTop_Click);
			// 
			// tsbPaperAlginMiddle
			// 
			this.tsbPaperAlginMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPaperAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直居中对齐;
			this.tsbPaperAlginMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPaperAlginMiddle.Name = "tsbPaperAlginMiddle";
			this.tsbPaperAlginMiddle.Size = new System.Drawing.Size(24, 24);
			this.tsbPaperAlginMiddle.Text = "toolStripButton3";
			this.tsbPaperAlginMiddle.ToolTipText = "垂直居中(相对打印区域)";
			this.tsbPaperAlginMiddle.AccessibleName = "垂直居中(相对打印区域)";
			this.tsbPaperAlginMiddle.Click += new System.EventHandler(this.tsbPaperAlginMiddle_Click);
			// 
			// tsbPaperAlginBottom
			// 
			this.tsbPaperAlginBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPaperAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直底对齐;
			this.tsbPaperAlginBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPaperAlginBottom.Name = "tsbPaperAlginBottom";
			this.tsbPaperAlginBottom.Size = new System.Drawing.Size(24, 24);
			this.tsbPaperAlginBottom.Text = "toolStripButton4";
			this.tsbPaperAlginBottom.ToolTipText = "底部对齐(相对打印区域)";
			this.tsbPaperAlginBottom.AccessibleName = "底部对齐(相对打印区域)";
			this.tsbPaperAlginBottom.Click += new System.EventHandler(this.tsbPaperAlginBottom_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbPaperAlginLeft
			// 
			this.tsbPaperAlginLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPaperAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平左对齐;
			this.tsbPaperAlginLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPaperAlginLeft.Name = "tsbPaperAlginLeft";
			this.tsbPaperAlginLeft.Size = new System.Drawing.Size(24, 24);
			this.tsbPaperAlginLeft.Text = "toolStripButton7";
			this.tsbPaperAlginLeft.ToolTipText = "左对齐(相对打印区域)";
			this.tsbPaperAlginLeft.AccessibleName = "左对齐(相对打印区域)";
			this.tsbPaperAlginLeft.Click += new System.EventHandler(this.tsbPaperAlginLeft_Click);
			// 
			// tsbPaperAlginCenter
			// 
			this.tsbPaperAlginCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPaperAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平居中对齐;
			this.tsbPaperAlginCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPaperAlginCenter.Name = "tsbPaperAlginCenter";
			this.tsbPaperAlginCenter.Size = new System.Drawing.Size(24, 24);
			this.tsbPaperAlginCenter.Text = "toolStripButton8";
			this.tsbPaperAlginCenter.ToolTipText = "水平居中(相对打印区域)";
			this.tsbPaperAlginCenter.AccessibleName = "水平居中(相对打印区域)";
			this.tsbPaperAlginCenter.Click += new System.EventHandler(this.tsbPaperAlginCenter_Click);
			// 
			// tsbPaperAlginRight
			// 
			this.tsbPaperAlginRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbPaperAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平右对齐;
			this.tsbPaperAlginRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbPaperAlginRight.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
			this.tsbPaperAlginRight.Name = "tsbPaperAlginRight";
			this.tsbPaperAlginRight.Size = new System.Drawing.Size(24, 24);
			this.tsbPaperAlginRight.Text = "toolStripButton21";
			this.tsbPaperAlginRight.ToolTipText = "右对齐(相对打印区域)";
			this.tsbPaperAlginRight.AccessibleName = "右对齐(相对打印区域)";
			this.tsbPaperAlginRight.Click += new System.EventHandler(this.tsbPaperAlginRight_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbHorizontalSplit
			// 
			this.tsbHorizontalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbHorizontalSplit.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平平均分布;
			this.tsbHorizontalSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbHorizontalSplit.Name = "tsbHorizontalSplit";
			this.tsbHorizontalSplit.Size = new System.Drawing.Size(24, 24);
			this.tsbHorizontalSplit.Text = "水平均分";
			this.tsbHorizontalSplit.AccessibleName = "水平均分";
			this.tsbHorizontalSplit.Click += new System.EventHandler(this.tsbHorizontalSplit_Click);
			// 
			// tsbVercitalSplit
			// 
			this.tsbVercitalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbVercitalSplit.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直平均分布;
			this.tsbVercitalSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbVercitalSplit.Name = "tsbVercitalSplit";
			this.tsbVercitalSplit.Size = new System.Drawing.Size(24, 24);
			this.tsbVercitalSplit.Text = "垂直均分";
			this.tsbVercitalSplit.AccessibleName = "垂直均分";
			this.tsbVercitalSplit.Click += new System.EventHandler(this.tsbVercitalSplit_Click);
			// 
			// toolStrip2
			// 
			this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
			this.toolStrip2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAlginTop,
            this.tsbAlginMiddle,
            this.tsbAlginBottom,
            this.toolStripSeparator2,
            this.tsbAlginLeft,
            this.tsbAlginCenter,
            this.tsbAlginRight,
            this.toolStripSeparator3,
            this.tsbLayTop,
            this.tsbLayerBottom});
			this.toolStrip2.Location = new System.Drawing.Point(4, 33);
			this.toolStrip2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip2.Size = new System.Drawing.Size(213, 27);
			this.toolStrip2.TabIndex = 1;
			this.toolStrip2.Text = "toolStrip2";
			this.toolStrip2.AccessibleName = "toolStrip2";
			// 
			// tsbAlginTop
			// 
			this.tsbAlginTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直顶对齐;
			this.tsbAlginTop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlginTop.Name = "tsbAlginTop";
			this.tsbAlginTop.Size = new System.Drawing.Size(24, 24);
			this.tsbAlginTop.Text = "顶部对齐(相对选中对象)";
			this.tsbAlginTop.ToolTipText = "顶部对齐(相对选中对象)";
			this.tsbAlginTop.AccessibleName = "顶部对齐(相对选中对象)";
			this.tsbAlginTop.Click += new System.EventHandler(this.tsbAlginTop_Click);
			// 
			// tsbAlginMiddle
			// 
			this.tsbAlginMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直居中对齐;
			this.tsbAlginMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlginMiddle.Name = "tsbAlginMiddle";
			this.tsbAlginMiddle.Size = new System.Drawing.Size(24, 24);
			this.tsbAlginMiddle.Text = "上下居中(相对打印区域)";
			this.tsbAlginMiddle.ToolTipText = "垂直居中(相对选中对象)";
			this.tsbAlginMiddle.AccessibleName = "垂直居中(相对选中对象)";
			this.tsbAlginMiddle.Click += new System.EventHandler(this.tsbAlginMiddle_Click);
			// 
			// tsbAlginBottom
			// 
			this.tsbAlginBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直底对齐;
			this.tsbAlginBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlginBottom.Name = "tsbAlginBottom";
			this.tsbAlginBottom.Size = new System.Drawing.Size(24, 24);
			this.tsbAlginBottom.Text = "下对齐(相对打印区域)";
			this.tsbAlginBottom.ToolTipText = "底部对齐(相对选中对象)";
			this.tsbAlginBottom.AccessibleName = "底部对齐(相对选中对象)";
			this.tsbAlginBottom.Click += new System.EventHandler(this.tsbAlginBottom_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbAlginLeft
			// 
			this.tsbAlginLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平左对齐;
			this.tsbAlginLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlginLeft.Name = "tsbAlginLeft";
			this.tsbAlginLeft.Size = new System.Drawing.Size(24, 24);
			this.tsbAlginLeft.Text = "左对齐(相对打印区域)";
			this.tsbAlginLeft.ToolTipText = "左对齐(相对选中对象)";
			this.tsbAlginLeft.AccessibleName = "左对齐(相对选中对象)";
			this.tsbAlginLeft.Click += new System.EventHandler(this.tsbAlginLeft_Click);
			// 
			// tsbAlginCenter
			// 
			this.tsbAlginCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平居中对齐;
			this.tsbAlginCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlginCenter.Name = "tsbAlginCenter";
			this.tsbAlginCenter.Size = new System.Drawing.Size(24, 24);
			this.tsbAlginCenter.Text = "左右居中(相对打印区域)";
			this.tsbAlginCenter.ToolTipText = "水平居中(相对选中对象)";
			this.tsbAlginCenter.AccessibleName = "水平居中(相对选中对象)";
			this.tsbAlginCenter.Click += new System.EventHandler(this.tsbAlginCenter_Click);
			// 
			// tsbAlginRight
			// 
			this.tsbAlginRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平右对齐;
			this.tsbAlginRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAlginRight.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
			this.tsbAlginRight.Name = "tsbAlginRight";
			this.tsbAlginRight.Size = new System.Drawing.Size(24, 24);
			this.tsbAlginRight.Text = "右对齐";
			this.tsbAlginRight.ToolTipText = "右对齐(相对选中对象)";
			this.tsbAlginRight.AccessibleName = "右对齐(相对选中对象)";
			this.tsbAlginRight.Click += new System.EventHandler(this.tsbAlginRight_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbLayTop
			// 
			this.tsbLayTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_层次转换;
			this.tsbLayTop.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbLayTop.Name = "tsbLayTop";
			this.tsbLayTop.Size = new System.Drawing.Size(24, 24);
			this.tsbLayTop.Text = "置顶";
			this.tsbLayTop.AccessibleName = "置顶";
			this.tsbLayTop.Click += new System.EventHandler(this.tsbLayerTop_Click);
			// 
			// tsbLayerBottom
			// 
			this.tsbLayerBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLayerBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_层次转换2;
			this.tsbLayerBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbLayerBottom.Name = "tsbLayerBottom";
			this.tsbLayerBottom.Size = new System.Drawing.Size(24, 24);
			this.tsbLayerBottom.Text = "置底";
			this.tsbLayerBottom.AccessibleName = "置底";
			this.tsbLayerBottom.Click += new System.EventHandler(this.tsbLayerBottom_Click);
			// 
			// toolStrip3
			// 
			this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRotationLeft,
            this.tsbRotationRight,
            this.toolStripSeparator6,
            this.tsbGroup,
            this.tsbUnGroup,
            this.toolStripSeparator7,
            this.tsbFill,
            this.tsbFillKeepProportion,
            this.toolStripSeparator5,
            this.tsbZoomIn,
            this.tsbZoomOut,
            this.toolStripSeparator8,
            this.tsbLock,
            this.tsbUnloack});
			this.toolStrip3.Location = new System.Drawing.Point(4, 63);
			this.toolStrip3.Name = "toolStrip3";
			this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip3.Size = new System.Drawing.Size(221, 27);
			this.toolStrip3.TabIndex = 4;
			this.toolStrip3.Text = "toolStrip3";
			this.toolStrip3.AccessibleName = "toolStrip3";
			this.toolStrip3.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip3_Paint);
			// 
			// tsbRotationLeft
			// 
			this.tsbRotationLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRotationLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_逆时针旋转;
			this.tsbRotationLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRotationLeft.Name = "tsbRotationLeft";
			this.tsbRotationLeft.Size = new System.Drawing.Size(24, 24);
			this.tsbRotationLeft.Text = "向左旋转";
			this.tsbRotationLeft.AccessibleName = "向左旋转";
			this.tsbRotationLeft.Click += new System.EventHandler(this.tsbRotationLeft_Click);
			// 
			// tsbRotationRight
			// 
			this.tsbRotationRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbRotationRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_顺时针旋转;
			this.tsbRotationRight.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbRotationRight.Name = "tsbRotationRight";
			this.tsbRotationRight.Size = new System.Drawing.Size(24, 24);
			this.tsbRotationRight.Text = "向右旋转";
			this.tsbRotationRight.AccessibleName = "向右旋转";
			this.tsbRotationRight.Click += new System.EventHandler(this.tsbRotationRight_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbGroup
			// 
			this.tsbGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbGroup.Image = global::VelnoTix.Properties.Resources._20x20_layout_给所选对象编组;
			this.tsbGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbGroup.Name = "tsbGroup";
			this.tsbGroup.Size = new System.Drawing.Size(24, 24);
			this.tsbGroup.Text = "打组";
			this.tsbGroup.AccessibleName = "打组";
			this.tsbGroup.Click += new System.EventHandler(this.tsbGroup_Click);
			// 
			// tsbUnGroup
			// 
			this.tsbUnGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbUnGroup.Image = global::VelnoTix.Properties.Resources._20x20_layout_取消编组;
			this.tsbUnGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbUnGroup.Name = "tsbUnGroup";
			this.tsbUnGroup.Size = new System.Drawing.Size(24, 24);
			this.tsbUnGroup.Text = "解散组";
			this.tsbUnGroup.AccessibleName = "解散组";
			this.tsbUnGroup.Click += new System.EventHandler(this.tsbUnGroup_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbFill
			// 
			this.tsbFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFill.Image = global::VelnoTix.Properties.Resources._20x20_layout_填充放大;
			this.tsbFill.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFill.Name = "tsbFill";
			this.tsbFill.Size = new System.Drawing.Size(24, 24);
			this.tsbFill.Text = "缩放到全屏幕";
			this.tsbFill.ToolTipText = "缩放到全标签";
			this.tsbFill.AccessibleName = "缩放到全标签";
			this.tsbFill.Visible = false;
			this.tsbFill.Click += new System.EventHandler(this.tsbFill_Click);
			// 
			// tsbFillKeepProportion
			// 
			this.tsbFillKeepProportion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFillKeepProportion.Image = global::VelnoTix.Properties.Resources._20x20_layout_等比例放大;
			this.tsbFillKeepProportion.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbFillKeepProportion.Name = "tsbFillKeepProportion";
			this.tsbFillKeepProportion.Size = new System.Drawing.Size(24, 24);
			this.tsbFillKeepProportion.Text = "缩放到全屏幕并保持比例";
			this.tsbFillKeepProportion.ToolTipText = "缩放到全标签并保持比例";
			this.tsbFillKeepProportion.AccessibleName = "缩放到全标签并保持比例";
			this.tsbFillKeepProportion.Visible = false;
			this.tsbFillKeepProportion.Click += new System.EventHandler(this.tsbFillKeepProportion_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
			this.toolStripSeparator5.Visible = false;
			// 
			// tsbZoomIn
			// 
			this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbZoomIn.Image = global::VelnoTix.Properties.Resources._20x20_layout_图形放大1;
			this.tsbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbZoomIn.Name = "tsbZoomIn";
			this.tsbZoomIn.Size = new System.Drawing.Size(24, 24);
			this.tsbZoomIn.Text = "放大";
			this.tsbZoomIn.AccessibleName = "放大";
			this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
			// 
			// tsbZoomOut
			// 
			this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbZoomOut.Image = global::VelnoTix.Properties.Resources._20x20_layout_图形缩小1;
			this.tsbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbZoomOut.Name = "tsbZoomOut";
			this.tsbZoomOut.Size = new System.Drawing.Size(24, 24);
			this.tsbZoomOut.Text = "缩小";
			this.tsbZoomOut.AccessibleName = "缩小";
			this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
			// 
			// tsbLock
			// 
			this.tsbLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbLock.Image = global::VelnoTix.Properties.Resources._lock1;
			this.tsbLock.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbLock.Name = "tsbLock";
			this.tsbLock.Size = new System.Drawing.Size(24, 24);
			this.tsbLock.Text = "toolStripButton1";
			this.tsbLock.ToolTipText = "锁定";
			this.tsbLock.AccessibleName = "锁定";
			this.tsbLock.Click += new System.EventHandler(this.tsbLock_Click);
			// 
			// tsbUnloack
			// 
			this.tsbUnloack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbUnloack.Image = global::VelnoTix.Properties.Resources._unlock;
			this.tsbUnloack.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbUnloack.Name = "tsbUnloack";
			this.tsbUnloack.Size = new System.Drawing.Size(24, 24);
			this.tsbUnloack.Text = "toolStripButton2";
			this.tsbUnloack.ToolTipText = "解锁";
			this.tsbUnloack.AccessibleName = "解锁";
			this.tsbUnloack.Click += new System.EventHandler(this.tsbUnloack_Click);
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
			this.toggleButton.Click += new System.EventHandler(this.toggleButton13_Click);
			this.toggleButton.Paint += new System.Windows.Forms.PaintEventHandler(this.toggleButton_Paint);
			this.toggleButton.MouseLeave += new System.EventHandler(this.toggleButton_MouseLeave);
			// 
			// PaintToolbarGroupLayout
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.toggleButton);
			this.Controls.Add(this.toolbarContainer1);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "PaintToolbarGroupLayout";
			this.Padding = new System.Windows.Forms.Padding(1);
			this.Size = new System.Drawing.Size(356, 110);
			this.Load += new System.EventHandler(this.PaintToolbarGroup1_Load);
			this.toolbarContainer1.ResumeLayout(false);
			this.toolbarContainer1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsbPaperAlginTop;
		private System.Windows.Forms.ToolStripButton tsbPaperAlginMiddle;
		private System.Windows.Forms.ToolStripButton tsbPaperAlginBottom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tsbPaperAlginLeft;
		private System.Windows.Forms.ToolStripButton tsbPaperAlginCenter;
		private System.Windows.Forms.ToolStripButton tsbPaperAlginRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton tsbHorizontalSplit;
		private System.Windows.Forms.ToolStripButton tsbVercitalSplit;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton tsbAlginTop;
		private System.Windows.Forms.ToolStripButton tsbAlginMiddle;
		private System.Windows.Forms.ToolStripButton tsbAlginBottom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbAlginLeft;
		private System.Windows.Forms.ToolStripButton tsbAlginCenter;
		private System.Windows.Forms.ToolStripButton tsbAlginRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton tsbLayTop;
		private System.Windows.Forms.ToolStripButton tsbLayerBottom;
		private Vellevia.Forms.ToggleButton toggleButton;
		private System.Windows.Forms.ToolStrip toolStrip3;
		private System.Windows.Forms.ToolStripButton tsbRotationLeft;
		private System.Windows.Forms.ToolStripButton tsbRotationRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton tsbGroup;
		private System.Windows.Forms.ToolStripButton tsbUnGroup;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton tsbFill;
		private System.Windows.Forms.ToolStripButton tsbFillKeepProportion;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton tsbZoomIn;
		private System.Windows.Forms.ToolStripButton tsbZoomOut;
		private System.Windows.Forms.ToolStripButton tsbLock;
		private System.Windows.Forms.ToolStripButton tsbUnloack;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
	}
}
