namespace VelnoTix.UserControls
{
    partial class PaintToolbarGroupPage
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.toolbarContainer1 = new System.Windows.Forms.Panel();
            this.lblHeightIcon = new System.Windows.Forms.Label();
            this.numHeight = new System.Windows.Forms.NumericUpDown();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbHorizontal = new System.Windows.Forms.ToolStripButton();
            this.tsbVertical = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbRead = new System.Windows.Forms.ToolStripButton();
            this.tsbdiy = new System.Windows.Forms.ToolStripButton();
            this.cbAutoSize = new System.Windows.Forms.CheckBox();
            this.cbbModels = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbbKinds = new System.Windows.Forms.ComboBox();
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.numVSpace = new System.Windows.Forms.NumericUpDown();
            this.toolbarContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVSpace)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.toolbarContainer1.Controls.Add(this.numVSpace);
            this.toolbarContainer1.Controls.Add(this.lblHeightIcon);
            this.toolbarContainer1.Controls.Add(this.numHeight);
            this.toolbarContainer1.Controls.Add(this.nudWidth);
            this.toolbarContainer1.Controls.Add(this.toolStrip2);
            this.toolbarContainer1.Controls.Add(this.toolStrip1);
            this.toolbarContainer1.Controls.Add(this.cbAutoSize);
            this.toolbarContainer1.Controls.Add(this.cbbModels);
            this.toolbarContainer1.Controls.Add(this.label1);
            this.toolbarContainer1.Controls.Add(this.cbbKinds);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Size = new System.Drawing.Size(193, 94);
            this.toolbarContainer1.TabIndex = 5;
            // 
            // lblHeightIcon
            // 
            this.lblHeightIcon.Image = global::VelnoTix.Properties.Resources._20x20_material_列宽;
            this.lblHeightIcon.Location = new System.Drawing.Point(112, 62);
            this.lblHeightIcon.Name = "lblHeightIcon";
            this.lblHeightIcon.Size = new System.Drawing.Size(20, 20);
            this.lblHeightIcon.TabIndex = 8;
            // 
            // numHeight
            // 
            this.numHeight.DecimalPlaces = 1;
            this.numHeight.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
            this.numHeight.Location = new System.Drawing.Point(138, 63);
            this.numHeight.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numHeight.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numHeight.Name = "numHeight";
            this.numHeight.Size = new System.Drawing.Size(51, 21);
            this.numHeight.TabIndex = 7;
            this.numHeight.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numHeight.ValueChanged += new System.EventHandler(this.numHeight_ValueChanged);
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 1;
            this.nudWidth.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nudWidth.Location = new System.Drawing.Point(25, 32);
            this.nudWidth.Maximum = new decimal(new int[] { 1200, 0, 0, 0 });
            this.nudWidth.Minimum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(87, 23);
            this.nudWidth.TabIndex = 2;
            this.nudWidth.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AccessibleName = "toolStrip2";
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbHorizontal,
            this.tsbVertical});
            this.toolStrip2.Location = new System.Drawing.Point(113, 2);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(53, 27);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsbHorizontal
            // 
            this.tsbHorizontal.AccessibleName = "纸张水平（横向）";
            this.tsbHorizontal.Checked = true;
            this.tsbHorizontal.CheckOnClick = true;
            this.tsbHorizontal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbHorizontal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHorizontal.Image = global::VelnoTix.Properties.Resources._20x20_material_横向;
            this.tsbHorizontal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHorizontal.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.tsbHorizontal.Name = "tsbHorizontal";
            this.tsbHorizontal.Size = new System.Drawing.Size(24, 24);
            this.tsbHorizontal.Text = "纸张水平（横向）";
            this.tsbHorizontal.CheckedChanged += new System.EventHandler(this.tsbHorizontal_CheckedChanged);
            // 
            // tsbVertical
            // 
            this.tsbVertical.AccessibleName = "纸张垂直（纵向）";
            this.tsbVertical.CheckOnClick = true;
            this.tsbVertical.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVertical.Image = global::VelnoTix.Properties.Resources._20x20_material_纵向;
            this.tsbVertical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVertical.Name = "tsbVertical";
            this.tsbVertical.Size = new System.Drawing.Size(24, 24);
            this.tsbVertical.Text = "纸张垂直（纵向）";
            this.tsbVertical.CheckedChanged += new System.EventHandler(this.tsbVertical_CheckedChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleName = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRead,
            this.tsbdiy});
            this.toolStrip1.Location = new System.Drawing.Point(167, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(51, 27);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbRead
            // 
            this.tsbRead.AccessibleName = "读取";
            this.tsbRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRead.Image = global::VelnoTix.Properties.Resources._20x20_刷新;
            this.tsbRead.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbRead.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRead.Name = "tsbRead";
            this.tsbRead.Size = new System.Drawing.Size(24, 24);
            this.tsbRead.Text = "读取";
            this.tsbRead.Click += new System.EventHandler(this.tsbRead_Click);
            // 
            // tsbdiy
            // 
            this.tsbdiy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbdiy.Image = global::VelnoTix.Properties.Resources.自定义编辑2icon_01;
            this.tsbdiy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbdiy.Name = "tsbdiy";
            this.tsbdiy.Size = new System.Drawing.Size(24, 24);
            this.tsbdiy.Text = "DIY";
            this.tsbdiy.Click += new System.EventHandler(this.tsbdiy_Click);
            // 
            // cbAutoSize
            // 
            this.cbAutoSize.AccessibleName = "自动";
            this.cbAutoSize.AutoSize = true;
            this.cbAutoSize.Location = new System.Drawing.Point(115, 36);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Size = new System.Drawing.Size(48, 16);
            this.cbAutoSize.TabIndex = 3;
            this.cbAutoSize.Text = "自动";
            this.cbAutoSize.UseVisualStyleBackColor = true;
            this.cbAutoSize.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // cbbModels
            // 
            this.cbbModels.BackColor = System.Drawing.SystemColors.Window;
            this.cbbModels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbModels.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbModels.FormattingEnabled = true;
            this.cbbModels.Items.AddRange(new object[] {
            "6mm",
            "9mm",
            "12mm",
            "18mm",
            "24mm"});
            this.cbbModels.Location = new System.Drawing.Point(5, 62);
            this.cbbModels.Name = "cbbModels";
            this.cbbModels.Size = new System.Drawing.Size(107, 20);
            this.cbbModels.TabIndex = 4;
            this.cbbModels.SelectedIndexChanged += new System.EventHandler(this.cbbModels_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Image = global::VelnoTix.Properties.Resources._20x20_material_列宽;
            this.label1.Location = new System.Drawing.Point(2, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 20);
            this.label1.TabIndex = 6;
            // 
            // cbbKinds
            // 
            this.cbbKinds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbKinds.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbbKinds.FormattingEnabled = true;
            this.cbbKinds.Items.AddRange(new object[] {
            "标签带"});
            this.cbbKinds.Location = new System.Drawing.Point(3, 3);
            this.cbbKinds.Name = "cbbKinds";
            this.cbbKinds.Size = new System.Drawing.Size(109, 20);
            this.cbbKinds.TabIndex = 0;
            this.cbbKinds.SelectedIndexChanged += new System.EventHandler(this.cbbKinds_SelectedIndexChanged);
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
            // numVSpace
            // 
            this.numVSpace.DecimalPlaces = 1;
            this.numVSpace.Location = new System.Drawing.Point(167, 30);
            this.numVSpace.Maximum = new decimal(new int[] { 48, 0, 0, 0 });
            this.numVSpace.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numVSpace.Name = "numVSpace";
            this.numVSpace.Size = new System.Drawing.Size(26, 21);
            this.numVSpace.TabIndex = 9;
            this.numVSpace.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numVSpace.ValueChanged += new System.EventHandler(this.numVSpace_ValueChanged);
            // 
            // PaintToolbarGroupPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.toolbarContainer1);
            this.Controls.Add(this.toggleButton);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupPage";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(290, 107);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numVSpace)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.Panel toolbarContainer1;
        public System.Windows.Forms.ComboBox cbbModels;
        public System.Windows.Forms.NumericUpDown nudWidth;
        public System.Windows.Forms.ComboBox cbbKinds;
        public System.Windows.Forms.CheckBox cbAutoSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton tsbRead;
        private System.Windows.Forms.ToolStripButton tsbdiy;
        private System.Windows.Forms.ToolStrip toolStrip2;
        public System.Windows.Forms.ToolStripButton tsbHorizontal;
        public System.Windows.Forms.ToolStripButton tsbVertical;
        private System.Windows.Forms.NumericUpDown numHeight;
        private System.Windows.Forms.Label lblHeightIcon;
        private System.Windows.Forms.NumericUpDown numVSpace;
    }
}
