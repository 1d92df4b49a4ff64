namespace VelnoTix.DialogForms
{
    partial class PrintPreviewForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbPre = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
            this.cbbZoom = new System.Windows.Forms.ToolStripComboBox();
            this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPrintSettings = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pageInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.paintBoard = new Vellevia.LibCore.PaintBoard();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFirst,
            this.tsbPre,
            this.tsbNext,
            this.tsbLast,
            this.toolStripSeparator1,
            this.tsbZoomIn,
            this.cbbZoom,
            this.tsbZoomOut,
            this.toolStripSeparator2,
            this.tsbPrintSettings,
            this.tsbPrint,
            this.tsbClose});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // tsbFirst
            // 
            this.tsbFirst.Image = global::VelnoTix.Properties.Resources._20x20_到起始;
            resources.ApplyResources(this.tsbFirst, "tsbFirst");
            this.tsbFirst.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbFirst.Name = "tsbFirst";
            this.tsbFirst.Click += new System.EventHandler(this.tsbFirst_Click);
            // 
            // tsbPre
            // 
            this.tsbPre.Image = global::VelnoTix.Properties.Resources._20x20_后退;
            resources.ApplyResources(this.tsbPre, "tsbPre");
            this.tsbPre.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbPre.Name = "tsbPre";
            this.tsbPre.Click += new System.EventHandler(this.tsbPre_Click);
            // 
            // tsbNext
            // 
            this.tsbNext.Image = global::VelnoTix.Properties.Resources._20x20_前进;
            resources.ApplyResources(this.tsbNext, "tsbNext");
            this.tsbNext.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Click += new System.EventHandler(this.tsbNext_Click);
            // 
            // tsbLast
            // 
            this.tsbLast.Image = global::VelnoTix.Properties.Resources._20x20_到最后;
            resources.ApplyResources(this.tsbLast, "tsbLast");
            this.tsbLast.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.tsbLast.Name = "tsbLast";
            this.tsbLast.Click += new System.EventHandler(this.tsbLast_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbZoomIn
            // 
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn.Image = global::VelnoTix.Properties.Resources._24x24_缩小;
            this.tsbZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.tsbZoomIn.Name = "tsbZoomIn";
            resources.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
            this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // cbbZoom
            // 
            this.cbbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbbZoom, "cbbZoom");
            this.cbbZoom.Items.AddRange(new object[] {
            resources.GetString("cbbZoom.Items"),
            resources.GetString("cbbZoom.Items1"),
            resources.GetString("cbbZoom.Items2"),
            resources.GetString("cbbZoom.Items3"),
            resources.GetString("cbbZoom.Items4"),
            resources.GetString("cbbZoom.Items5"),
            resources.GetString("cbbZoom.Items6"),
            resources.GetString("cbbZoom.Items7"),
            resources.GetString("cbbZoom.Items8"),
            resources.GetString("cbbZoom.Items9")});
            this.cbbZoom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.cbbZoom.Name = "cbbZoom";
            this.cbbZoom.SelectedIndexChanged += new System.EventHandler(this.cbbZoom_SelectedIndexChanged);
            this.cbbZoom.Click += new System.EventHandler(this.cbbZoom_Click);
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut.Image = global::VelnoTix.Properties.Resources._24x24_放大;
            this.tsbZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.tsbZoomOut.Name = "tsbZoomOut";
            resources.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
            this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbPrintSettings
            // 
            this.tsbPrintSettings.Image = global::VelnoTix.Properties.Resources._20x20__打印设置;
            resources.ApplyResources(this.tsbPrintSettings, "tsbPrintSettings");
            this.tsbPrintSettings.Name = "tsbPrintSettings";
            this.tsbPrintSettings.Click += new System.EventHandler(this.tsbPrintSettings_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.Image = global::VelnoTix.Properties.Resources._20x20_打印_92;
            resources.ApplyResources(this.tsbPrint, "tsbPrint");
            this.tsbPrint.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Click += new System.EventHandler(this.tsbPrint_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::VelnoTix.Properties.Resources._30x30_关闭;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pageInfoLabel});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // pageInfoLabel
            // 
            this.pageInfoLabel.Name = "pageInfoLabel";
            resources.ApplyResources(this.pageInfoLabel, "pageInfoLabel");
            // 
            // paintBoard
            // 
            resources.ApplyResources(this.paintBoard, "paintBoard");
            this.paintBoard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.paintBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.paintBoard.DPI = 11.8F;
            this.paintBoard.Name = "paintBoard";
            this.paintBoard.ShowRule = false;
            this.paintBoard.Resize += new System.EventHandler(this.paintBoard_Resize);
            // 
            // PrintPreviewForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.paintBoard);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "PrintPreviewForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPreviewForm_FormClosing);
            this.Load += new System.EventHandler(this.PrintPreviewForm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbZoomIn;
        private System.Windows.Forms.ToolStripComboBox cbbZoom;
        private System.Windows.Forms.ToolStripButton tsbZoomOut;
        private System.Windows.Forms.ToolStripButton tsbFirst;
        private System.Windows.Forms.ToolStripButton tsbPre;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripButton tsbPrintSettings;
        private Vellevia.LibCore.PaintBoard paintBoard;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel pageInfoLabel;
        private System.Windows.Forms.ToolStripButton tsbClose;
    }
}
