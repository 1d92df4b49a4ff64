namespace VelnoTix.UserControls
{
    partial class PaintToolbarGroupTable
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintToolbarGroupTable));
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.toolbarContainer1 = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbInsertRow = new System.Windows.Forms.ToolStripButton();
            this.tsbInsertColumn = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteRow = new System.Windows.Forms.ToolStripButton();
            this.tsbDeleteColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsbSameRowHeight = new System.Windows.Forms.ToolStripButton();
            this.tsbSameColumnWidth = new System.Windows.Forms.ToolStripButton();
            this.tsbJoin = new System.Windows.Forms.ToolStripButton();
            this.tsbSplit = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsbSetRowHeight = new System.Windows.Forms.ToolStripButton();
            this.tsbSetColumnWdith = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
            this.toolbarContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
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
            this.toolbarContainer1.Size = new System.Drawing.Size(106, 108);
            this.toolbarContainer1.TabIndex = 8;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsertRow,
            this.tsbInsertColumn,
            this.tsbDeleteRow,
            this.tsbDeleteColumn});
            this.toolStrip1.Location = new System.Drawing.Point(4, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(98, 27);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip3";
            this.toolStrip1.AccessibleName = "toolStrip3";
            // 
            // tsbInsertRow
            // 
            this.tsbInsertRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertRow.Image")));
            this.tsbInsertRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertRow.Name = "tsbInsertRow";
            this.tsbInsertRow.Size = new System.Drawing.Size(24, 24);
            this.tsbInsertRow.Text = "插入一行";
            this.tsbInsertRow.AccessibleName = "插入一行";
            this.tsbInsertRow.Click += new System.EventHandler(this.tsbInsertRow_Click);
            // 
            // tsbInsertColumn
            // 
            this.tsbInsertColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbInsertColumn.Image = ((System.Drawing.Image)(resources.GetObject("tsbInsertColumn.Image")));
            this.tsbInsertColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbInsertColumn.Name = "tsbInsertColumn";
            this.tsbInsertColumn.Size = new System.Drawing.Size(24, 24);
            this.tsbInsertColumn.Text = "插入一列";
            this.tsbInsertColumn.AccessibleName = "插入一列";
            this.tsbInsertColumn.Click += new System.EventHandler(this.tsbInsertColumn_Click);
            // 
            // tsbDeleteRow
            // 
            this.tsbDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteRow.Image")));
            this.tsbDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteRow.Name = "tsbDeleteRow";
            this.tsbDeleteRow.Size = new System.Drawing.Size(24, 24);
            this.tsbDeleteRow.Text = "删除一行";
            this.tsbDeleteRow.AccessibleName = "删除一行";
            this.tsbDeleteRow.Click += new System.EventHandler(this.tsbDeleteRow_Click);
            // 
            // tsbDeleteColumn
            // 
            this.tsbDeleteColumn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.tsbDeleteColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteColumn.Image = ((System.Drawing.Image)(resources.GetObject("tsbDeleteColumn.Image")));
            this.tsbDeleteColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDeleteColumn.Name = "tsbDeleteColumn";
            this.tsbDeleteColumn.Size = new System.Drawing.Size(24, 24);
            this.tsbDeleteColumn.Text = "删除一列";
            this.tsbDeleteColumn.AccessibleName = "删除一列";
            this.tsbDeleteColumn.Click += new System.EventHandler(this.tsbDeleteColumn_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSameRowHeight,
            this.tsbSameColumnWidth,
            this.tsbJoin,
            this.tsbSplit});
            this.toolStrip2.Location = new System.Drawing.Point(4, 30);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(98, 27);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip3";
            this.toolStrip2.AccessibleName = "toolStrip3";
            // 
            // tsbSameRowHeight
            // 
            this.tsbSameRowHeight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSameRowHeight.Image = ((System.Drawing.Image)(resources.GetObject("tsbSameRowHeight.Image")));
            this.tsbSameRowHeight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSameRowHeight.Name = "tsbSameRowHeight";
            this.tsbSameRowHeight.Size = new System.Drawing.Size(24, 24);
            this.tsbSameRowHeight.Text = "行高等分";
            this.tsbSameRowHeight.AccessibleName = "行高等分";
            this.tsbSameRowHeight.Click += new System.EventHandler(this.tsbSameRowHeight_Click);
            // 
            // tsbSameColumnWidth
            // 
            this.tsbSameColumnWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSameColumnWidth.Image = ((System.Drawing.Image)(resources.GetObject("tsbSameColumnWidth.Image")));
            this.tsbSameColumnWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSameColumnWidth.Name = "tsbSameColumnWidth";
            this.tsbSameColumnWidth.Size = new System.Drawing.Size(24, 24);
            this.tsbSameColumnWidth.Text = "列宽等分";
            this.tsbSameColumnWidth.AccessibleName = "列宽等分";
            this.tsbSameColumnWidth.Click += new System.EventHandler(this.tsbSameColumnWidth_Click);
            // 
            // tsbJoin
            // 
            this.tsbJoin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbJoin.Image = ((System.Drawing.Image)(resources.GetObject("tsbJoin.Image")));
            this.tsbJoin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbJoin.Name = "tsbJoin";
            this.tsbJoin.Size = new System.Drawing.Size(24, 24);
            this.tsbJoin.Text = "合并单元格";
            this.tsbJoin.AccessibleName = "合并单元格";
            this.tsbJoin.Click += new System.EventHandler(this.tsbJoin_Click);
            // 
            // tsbSplit
            // 
            this.tsbSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSplit.Image = ((System.Drawing.Image)(resources.GetObject("tsbSplit.Image")));
            this.tsbSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSplit.Name = "tsbSplit";
            this.tsbSplit.Size = new System.Drawing.Size(24, 24);
            this.tsbSplit.Text = "拆分单元格";
            this.tsbSplit.AccessibleName = "拆分单元格";
            this.tsbSplit.Click += new System.EventHandler(this.tsbSplit_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSetRowHeight,
            this.tsbSetColumnWdith,
            this.toolStripButton17,
            this.toolStripButton18});
            this.toolStrip3.Location = new System.Drawing.Point(4, 57);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip3.Size = new System.Drawing.Size(51, 27);
            this.toolStrip3.TabIndex = 6;
            this.toolStrip3.Text = "toolStrip3";
            this.toolStrip3.AccessibleName = "toolStrip3";
            // 
            // tsbSetRowHeight
            // 
            this.tsbSetRowHeight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetRowHeight.Image = global::VelnoTix.Properties.Resources._20x20_form_行高;
            this.tsbSetRowHeight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetRowHeight.Name = "tsbSetRowHeight";
            this.tsbSetRowHeight.Size = new System.Drawing.Size(24, 24);
            this.tsbSetRowHeight.Text = "设置行高";
            this.tsbSetRowHeight.AccessibleName = "设置行高";
            this.tsbSetRowHeight.Click += new System.EventHandler(this.tsbSetRowHeight_Click);
            // 
            // tsbSetColumnWdith
            // 
            this.tsbSetColumnWdith.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSetColumnWdith.Image = global::VelnoTix.Properties.Resources._20x20_form_列宽;
            this.tsbSetColumnWdith.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetColumnWdith.Name = "tsbSetColumnWdith";
            this.tsbSetColumnWdith.Size = new System.Drawing.Size(24, 24);
            this.tsbSetColumnWdith.Text = "设置列宽";
            this.tsbSetColumnWdith.AccessibleName = "设置列宽";
            this.tsbSetColumnWdith.Click += new System.EventHandler(this.tsbSetColumnWidth_Click);
            // 
            // toolStripButton17
            // 
            this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton17.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton17.Image")));
            this.toolStripButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton17.Name = "toolStripButton17";
            this.toolStripButton17.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton17.Text = "toolStripButton4";
            this.toolStripButton17.AccessibleName = "toolStripButton4";
            this.toolStripButton17.Visible = false;
            // 
            // toolStripButton18
            // 
            this.toolStripButton18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton18.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton18.Image")));
            this.toolStripButton18.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton18.Name = "toolStripButton18";
            this.toolStripButton18.Size = new System.Drawing.Size(24, 24);
            this.toolStripButton18.Text = "toolStripButton4";
            this.toolStripButton18.AccessibleName = "toolStripButton4";
            this.toolStripButton18.Visible = false;
            // 
            // PaintToolbarGroupTable
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.toggleButton);
            this.Controls.Add(this.toolbarContainer1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PaintToolbarGroupTable";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(232, 110);
            this.Load += new System.EventHandler(this.PaintToolbarGroup_Load);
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

        private int _foldWidth;
        private int _openWidth;
        private Vellevia.LibCore.DrawArea _drawArea;
        private Vellevia.LibCore.DrawObjects.DrawTable _drawTable;

        private Vellevia.Forms.ToggleButton toggleButton;       
        private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbInsertRow;
        private System.Windows.Forms.ToolStripButton tsbInsertColumn;
        private System.Windows.Forms.ToolStripButton tsbDeleteRow;
        private System.Windows.Forms.ToolStripButton tsbDeleteColumn;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsbSameRowHeight;
        private System.Windows.Forms.ToolStripButton tsbSameColumnWidth;
        private System.Windows.Forms.ToolStripButton tsbJoin;
        private System.Windows.Forms.ToolStripButton tsbSplit;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsbSetRowHeight;
        private System.Windows.Forms.ToolStripButton tsbSetColumnWdith;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
    }
}
