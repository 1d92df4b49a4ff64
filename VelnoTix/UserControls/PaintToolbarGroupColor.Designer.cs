namespace VelnoTix.UserControls
{
    partial class PaintToolbarGroupColor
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
            this.components = new System.ComponentModel.Container();
            this.toolbarContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSplitButtonFontColor = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSplitButtonFillColor = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSplitButtonLineColor = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSplitButtonBackColor = new System.Windows.Forms.ToolStripSplitButton();
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolbarContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolbarContainer1.Controls.Add(this.toolStrip1);
            this.toolbarContainer1.Controls.Add(this.toolStrip2);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Padding = new System.Windows.Forms.Padding(4, 18, 4, 4);
            this.toolbarContainer1.Size = new System.Drawing.Size(151, 94);
            this.toolbarContainer1.TabIndex = 8;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSplitButtonFontColor,
            this.toolStripLabel2,
            this.toolStripSplitButtonFillColor});
            this.toolStrip1.Location = new System.Drawing.Point(4, 18);
            this.toolStrip1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(137, 27);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.AccessibleName = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.BackgroundImage = global::VelnoTix.Properties.Resources._20x20_colour_设定所选文字的颜色;
            this.toolStripLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(25, 24);
            // 
            // toolStripSplitButtonFontColor
            // 
            this.toolStripSplitButtonFontColor.AutoSize = false;
            this.toolStripSplitButtonFontColor.AutoToolTip = false;
            this.toolStripSplitButtonFontColor.BackColor = System.Drawing.Color.Black;
            this.toolStripSplitButtonFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonFontColor.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripSplitButtonFontColor.Image = global::VelnoTix.Properties.Resources._20x20_透明图标;
            this.toolStripSplitButtonFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonFontColor.Name = "toolStripSplitButtonFontColor";
            this.toolStripSplitButtonFontColor.Size = new System.Drawing.Size(42, 24);
            this.toolStripSplitButtonFontColor.Text = "██";
            this.toolStripSplitButtonFontColor.AccessibleName = "设置字体颜色";
            this.toolStripSplitButtonFontColor.ToolTipText = "设置字体颜色";
            this.toolStripSplitButtonFontColor.ButtonClick += new System.EventHandler(this.toolStripSplitButtonFontColor_ButtonClick);
            this.toolStripSplitButtonFontColor.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonFontColor_DropDownOpening);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.BackgroundImage = global::VelnoTix.Properties.Resources._20x20_colour_改变填充颜色;
            this.toolStripLabel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(25, 24);
            // 
            // toolStripSplitButtonFillColor
            // 
            this.toolStripSplitButtonFillColor.AutoSize = false;
            this.toolStripSplitButtonFillColor.AutoToolTip = false;
            this.toolStripSplitButtonFillColor.BackColor = System.Drawing.Color.Black;
            this.toolStripSplitButtonFillColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonFillColor.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripSplitButtonFillColor.Image = global::VelnoTix.Properties.Resources._20x20_透明图标;
            this.toolStripSplitButtonFillColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonFillColor.Name = "toolStripSplitButtonFillColor";
            this.toolStripSplitButtonFillColor.Size = new System.Drawing.Size(42, 24);
            this.toolStripSplitButtonFillColor.Text = "██";
            this.toolStripSplitButtonFillColor.AccessibleName = "设置填充颜色";
            this.toolStripSplitButtonFillColor.ToolTipText = "设置填充颜色";
            this.toolStripSplitButtonFillColor.ButtonClick += new System.EventHandler(this.toolStripSplitButtonFillColor_ButtonClick);
            this.toolStripSplitButtonFillColor.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonFillColor_DropDownOpening);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripSplitButtonLineColor,
            this.toolStripLabel4,
            this.toolStripSplitButtonBackColor});
            this.toolStrip2.Location = new System.Drawing.Point(4, 48);
            this.toolStrip2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(137, 27);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.AccessibleName = "toolStrip2";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.AutoSize = false;
            this.toolStripLabel3.BackgroundImage = global::VelnoTix.Properties.Resources._20x20_colour_改变线条的颜色;
            this.toolStripLabel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(25, 24);
            // 
            // toolStripSplitButtonLineColor
            // 
            this.toolStripSplitButtonLineColor.AutoSize = false;
            this.toolStripSplitButtonLineColor.AutoToolTip = false;
            this.toolStripSplitButtonLineColor.BackColor = System.Drawing.Color.Black;
            this.toolStripSplitButtonLineColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonLineColor.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripSplitButtonLineColor.Image = global::VelnoTix.Properties.Resources._20x20_透明图标;
            this.toolStripSplitButtonLineColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonLineColor.Name = "toolStripSplitButtonLineColor";
            this.toolStripSplitButtonLineColor.Size = new System.Drawing.Size(42, 24);
            this.toolStripSplitButtonLineColor.Text = "██";
            this.toolStripSplitButtonLineColor.ToolTipText = "设置边框颜色";
            this.toolStripSplitButtonLineColor.AccessibleName = "设置边框颜色";
            this.toolStripSplitButtonLineColor.ButtonClick += new System.EventHandler(this.toolStripSplitButtonLineColor_ButtonClick);
            this.toolStripSplitButtonLineColor.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonLineColor_DropDownOpening);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.AutoSize = false;
            this.toolStripLabel4.BackgroundImage = global::VelnoTix.Properties.Resources._20x20_colour_改变对象的背景颜色;
            this.toolStripLabel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(25, 24);
            // 
            // toolStripSplitButtonBackColor
            // 
            this.toolStripSplitButtonBackColor.AutoSize = false;
            this.toolStripSplitButtonBackColor.AutoToolTip = false;
            this.toolStripSplitButtonBackColor.BackColor = System.Drawing.Color.Black;
            this.toolStripSplitButtonBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonBackColor.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripSplitButtonBackColor.Image = global::VelnoTix.Properties.Resources._20x20_透明图标;
            this.toolStripSplitButtonBackColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButtonBackColor.Name = "toolStripSplitButtonBackColor";
            this.toolStripSplitButtonBackColor.Size = new System.Drawing.Size(42, 24);
            this.toolStripSplitButtonBackColor.Text = "██";
            this.toolStripSplitButtonBackColor.AccessibleName = "设置背景颜色";
            this.toolStripSplitButtonBackColor.ToolTipText = "设置背景颜色";
            this.toolStripSplitButtonBackColor.ButtonClick += new System.EventHandler(this.toolStripSplitButtonBackColor_ButtonClick);
            this.toolStripSplitButtonBackColor.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonBackColor_DropDownOpening);
            // 
            // toggleButton
            // 
            this.toggleButton.BackColorOff = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackColorOn = System.Drawing.SystemColors.ControlDark;
            this.toggleButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toggleButton.BackgroundImageOff = null;
            this.toggleButton.BackgroundImageOn = null;
            this.toggleButton.Checked = true;
            this.toggleButton.FlatAppearance.BorderSize = 0;
            this.toggleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleButton.Location = new System.Drawing.Point(0, 0);
            this.toggleButton.Margin = new System.Windows.Forms.Padding(0);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(62, 94);
            this.toggleButton.TabIndex = 4;
            this.toggleButton.UseVisualStyleBackColor = false;
            this.toggleButton.Click += new System.EventHandler(this.toggleButton_Click);
            this.toggleButton.Paint += new System.Windows.Forms.PaintEventHandler(this.toggleButton_Paint);
            // 
            // timer1
            // 
            this.timer1.Enabled = false;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PaintToolbarGroupColor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.toggleButton);
            this.Controls.Add(this.toolbarContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupColor";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(229, 99);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Vellevia.Forms.ToggleButton toggleButton;
        private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonFontColor;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonFillColor;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonLineColor;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonBackColor;
    }
}
