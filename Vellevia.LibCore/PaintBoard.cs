/*
 * Hosts a drawing area inside a container panel framed by a horizontal ruler, a vertical ruler and
 * a corner label, and keeps the rulers in step with the drawing area. When the container resizes,
 * the drawing area size is recomputed and its zoom is pushed to both rulers. Scrolls, and wheel
 * moves in print preview, feed the scroll position plus the page origin to the rulers as start
 * offsets. DPI and ShowRule fan out to the child controls, and EnabeScroll switches the container
 * from fixed to scrollable layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawTools;
using Vellevia.LibCore.Properties;

namespace Vellevia.LibCore
{
    public class PaintBoard : UserControl
    {
        private DividingRuleLabel dividingRuleLabel;
        private System.Windows.Forms.Panel drawContainer;
        public DividingRuleVertical dividingRuleVertical;
        public DividingRuleHorizontal dividingRuleHorizontal;

        /// <summary>
        /// The constructor adds whichever instance is held at that moment to the container.
        /// </summary>
        public DrawArea DrawArea
        {
            get => _drawArea;
            set => _drawArea = value;
        }

        public ToolBase ActiveTool
        {
            get => _drawArea.ActiveTool;
        }

        /// <summary>
        /// Setting this re-runs the layout at once, showing or hiding all three ruler parts.
        /// </summary>
        public bool ShowRule
        {
            get => _showRule;
            set
            {
                _showRule = value;
                InitLayoutBySettings();
            }
        }

        public float DPI
        {
            get => _dpi;
            set
            {
                _dpi = value;
                // The rulers' DPI setters are internal and reachable from this assembly; all three
                // children share one value so the ticks line up with the drawing.
                this.DrawArea.DPI = _dpi;
                this.dividingRuleHorizontal.DPI = _dpi;
                this.dividingRuleVertical.DPI = _dpi;
            }
        }

        /// <summary>
        /// 获取内容区域宽度
        /// </summary>
        public int ContentWidth
        {
            get
            {
                // With rulers shown, the vertical ruler's width is added: a 700-pixel area plus a
                // 30-pixel ruler gives 730.
                return this.DrawArea.Width + (_showRule ? this.dividingRuleVertical.Width : 0);
            }
        }

        /// <summary>
        /// 获取内容区域高度
        /// </summary>
        public int ContentHeight
        {
            get
            {
                return this.DrawArea.Height + (_showRule ? this.dividingRuleHorizontal.Height : 0);
            }
        }

        #region Field
        private DrawArea _drawArea = new DrawArea();
        private bool _showRule = true;
        private float _dpi = 8f;
        #endregion

        public PaintBoard()
        {
            // InitializeComponent has to run first because it creates drawContainer and the rulers
            // that the next lines use.
            InitializeComponent();
            drawContainer.MouseWheel += DrawContainer_MouseWheel;
            drawContainer.Controls.Add(this.DrawArea);
            drawContainer.Resize += DrawContainer_Resize;
            drawContainer.Scroll += DrawContainer_Scroll;
            this.Click += MainBoard_Click;
            InitLayoutBySettings();
            // The container starts with scrolling off; EnabeScroll turns it on.
            drawContainer.AutoScroll = false;
            drawContainer.VerticalScroll.Visible = false;
            drawContainer.HorizontalScroll.Visible = false;
        }

        private void MainBoard_Load(object sender, EventArgs e)
        {
        }

        private void MainBoard_Click(object sender, EventArgs e)
        {
        }

        #region 处理缩放、移动

        /// <summary>
        /// 窗体尺寸改变时，重新计算一下画布的大小
        /// </summary>
        private void DrawContainer_Resize(object sender, EventArgs e)
        {
            UpdateDrawAreaSize();
        }

        private void DrawContainer_Scroll(object sender, ScrollEventArgs e)
        {
            SynchronizationDividingRule();
        }
        /// <summary>
        /// 解决拖动滚动条掉帧问题
        /// </summary>
        private void DrawContainer_MouseWheel(object sender, MouseEventArgs e)
        {
            if (this.DrawArea.IsPrintPreview)
            {
                // Wheel scrolling re-syncs the rulers only in print preview; otherwise the rulers
                // follow Scroll events alone.
                SynchronizationDividingRule();
            }
        }
        #endregion 

        private void DrawContainer_Click(object sender, EventArgs e)
        {
            
        }
        public void SetRule()
        {
            
            // Both the control size and the ruler's internal size are set, because tick baselines
            // come from the value passed to SetRuleHeight and SetRuleWidth.
            this.dividingRuleHorizontal.Height= 15;
            this.dividingRuleHorizontal.SetRuleHeight(15);
            this.dividingRuleVertical.Width = 15;
            this.dividingRuleVertical.SetRuleWidth(15);
            this.dividingRuleLabel.Size = new Size(15, 15);
            // From the designer positions (30, 0) and (0, 30), this gives (15, 0) and (0, 15),
            // next to the 15-pixel corner label.
            this.dividingRuleHorizontal.Location = new Point(this.dividingRuleHorizontal.Location.X-15, this.dividingRuleHorizontal.Location.Y);
            this.dividingRuleVertical.Location = new Point(this.dividingRuleVertical.Location.X, this.dividingRuleVertical.Location.Y-15);
        }
        public void EnabeScroll() { // 使滚动条起作用
            drawContainer.AutoScroll = true;
            drawContainer.VerticalScroll.Visible = true;
            drawContainer.HorizontalScroll.Visible = true;
            // After this call, container resizes no longer run UpdateDrawAreaSize.
            drawContainer.Resize -= DrawContainer_Resize;
        }

        /// <summary>
        /// 按布局设置计算坐标，子控件位置错开
        /// </summary>
        private void InitLayoutBySettings()
        {
            if (_showRule)
            {
                this.dividingRuleLabel.Visible = true;
                this.dividingRuleHorizontal.Visible = true;
                this.dividingRuleVertical.Visible = true;

                // The container starts to the right of the vertical ruler and below the horizontal
                // one, takes the remaining space, and is anchored on all four sides so it grows
                // with the board.
                this.drawContainer.Location = new Point(this.dividingRuleVertical.Width, this.dividingRuleHorizontal.Height);
                this.drawContainer.Size = new Size(this.Width - this.dividingRuleVertical.Width, this.Height - this.dividingRuleHorizontal.Height);

                this.drawContainer.Dock = DockStyle.None;
                this.drawContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                this.dividingRuleLabel.Visible = false;
                this.dividingRuleHorizontal.Visible = false;
                this.dividingRuleVertical.Visible = false;

                // Without rulers, the container fills the whole board.
                this.drawContainer.Dock = DockStyle.Fill;
                this.drawContainer.Location = new Point(this.dividingRuleVertical.Width, this.dividingRuleHorizontal.Height);
            }
        }

        /// <summary>
        /// 更新画布尺寸
        /// </summary>
        public void UpdateDrawAreaSize()
        {
            if(this.DrawArea==null)
                return;
            // When zoomed in with the shared auto flag set, the area gets the container size plus
            // the minimum size. For example, a 700 × 500 container with a 400 × 300 minimum gives
            // 1100 × 800.
            if (this.DrawArea.ZoomScale>1&& CloudModels.ShareMemery.PCUserAction.IsAuto)
            {
                DrawArea.Width = drawContainer.Width > DrawArea.MinimumSize.Width ? drawContainer.Width + DrawArea.MinimumSize.Width : DrawArea.MinimumSize.Width;
                DrawArea.Height = drawContainer.Height > DrawArea.MinimumSize.Height ? drawContainer.Height + DrawArea.MinimumSize.Height : DrawArea.MinimumSize.Height;
            }
            else
            {
                // Otherwise the area takes the larger of the container size and the minimum size:
                // 700 × 500 stays 700 × 500, while a 300-pixel-wide container still gives a width
                // of 400.
                DrawArea.Width = drawContainer.Width > DrawArea.MinimumSize.Width ? drawContainer.Width : DrawArea.MinimumSize.Width;
                DrawArea.Height = drawContainer.Height > DrawArea.MinimumSize.Height ? drawContainer.Height : DrawArea.MinimumSize.Height;
            }

            // The rulers take the zoom here, so any resize also refreshes the tick spacing.
            dividingRuleHorizontal.ZoomScale = DrawArea.ZoomScale;
            dividingRuleVertical.ZoomScale = DrawArea.ZoomScale;
            try
            {
                // Paper directions 1 and 2 each pick their own corner icon, and any other value
                // picks the default. Exceptions here are swallowed, so the earlier resizing stays
                // in effect.
                if (this.DrawArea.PageBackground?.Model!=null)
                    dividingRuleLabel.Image = this.DrawArea.PageBackground.Model.PaperDirection == 1 ? Resources.printdirectionv : (this.DrawArea.PageBackground.Model.PaperDirection == 2? Resources.printdirectionDown: Resources.printdirection);
            }
            catch { }
        }

        /// <summary>
        /// 根据画布的变化同步刷新标尺
        /// </summary>
        public void SynchronizationDividingRule()
        {
            if (this.DrawArea == null || drawContainer == null) return;

            // Scrolling right by 120 with the page at X 40 gives a start offset of −80, which
            // moves the ruler left along with the content.
            int left = (-this.drawContainer.HorizontalScroll.Value) + DrawArea.PageBackground.X;
            dividingRuleHorizontal.StartOffsetX = left;

            int top = (-this.drawContainer.VerticalScroll.Value) + DrawArea.PageBackground.Y;
            dividingRuleVertical.StartOffsetY = top;
        }


        #region kt设计器窗口init
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的初始化代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets up the designer layout with 30-pixel rulers and corner label and the container at
        /// (30, 30); InitLayoutBySettings later recomputes the container position from the ruler
        /// sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.drawContainer = new System.Windows.Forms.Panel();
            this.dividingRuleLabel = new Vellevia.LibCore.DividingRuleLabel();
            this.dividingRuleVertical = new Vellevia.LibCore.DividingRuleVertical();
            this.dividingRuleHorizontal = new Vellevia.LibCore.DividingRuleHorizontal();
            this.SuspendLayout();
            // 
            // drawContainer
            // 
            this.drawContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.drawContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(175)))));
            this.drawContainer.Location = new System.Drawing.Point(30, 30);
            this.drawContainer.Margin = new System.Windows.Forms.Padding(0);
            this.drawContainer.Name = "drawContainer";
            this.drawContainer.Size = new System.Drawing.Size(731, 500);
            this.drawContainer.TabIndex = 6;
            this.drawContainer.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DrawContainer_Scroll);
            // 
            // dividingRuleLabel
            // 
            this.dividingRuleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dividingRuleLabel.Image = global::Vellevia.LibCore.Properties.Resources.printdirection;
            this.dividingRuleLabel.Location = new System.Drawing.Point(0, 0);
            this.dividingRuleLabel.Margin = new System.Windows.Forms.Padding(0);
            this.dividingRuleLabel.Name = "dividingRuleLabel";
            this.dividingRuleLabel.Size = new System.Drawing.Size(30, 30);
            this.dividingRuleLabel.TabIndex = 3;
            this.dividingRuleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dividingRuleVertical
            // 
            this.dividingRuleVertical.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dividingRuleVertical.Location = new System.Drawing.Point(0, 30);
            this.dividingRuleVertical.Margin = new System.Windows.Forms.Padding(0);
            this.dividingRuleVertical.Name = "dividingRuleVertical";
            this.dividingRuleVertical.Size = new System.Drawing.Size(30, 3000);
            this.dividingRuleVertical.TabIndex = 5;
            this.dividingRuleVertical.Text = "dividingRuleVertical1";
            this.dividingRuleVertical.ZoomScale = 1F;
            // 
            // dividingRuleHorizontal
            // 
            this.dividingRuleHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dividingRuleHorizontal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dividingRuleHorizontal.Location = new System.Drawing.Point(30, 0);
            this.dividingRuleHorizontal.Margin = new System.Windows.Forms.Padding(0);
            this.dividingRuleHorizontal.Name = "dividingRuleHorizontal";
            this.dividingRuleHorizontal.Size = new System.Drawing.Size(3000, 30);
            this.dividingRuleHorizontal.TabIndex = 4;
            this.dividingRuleHorizontal.Text = "dividingRuleHorizontal1";
            this.dividingRuleHorizontal.ZoomScale = 1F;
            // 
            // PaintBoard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.dividingRuleLabel);
            this.Controls.Add(this.dividingRuleVertical);
            this.Controls.Add(this.dividingRuleHorizontal);
            this.Controls.Add(this.drawContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PaintBoard";
            this.Size = new System.Drawing.Size(755, 530);
            this.Load += new System.EventHandler(this.MainBoard_Load);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
