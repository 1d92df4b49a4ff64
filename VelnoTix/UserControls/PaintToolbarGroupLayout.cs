/*
 * Provides a foldable toolbar group that sends layout commands to a DrawArea and lock commands to
 * the active document: alignment, splitting, layering, rotation, grouping, zoom and lock. A toggle
 * button on the left switches the control's width between a folded value that shows only the
 * button and an open value that also shows the tool strip panel. Both widths are measured from
 * designer positions in the constructor and applied on Load, Click and OnToggled. Button and
 * drop-down clicks forward to DrawArea commands, and the selection-relative alignment handlers
 * fall back to print-area alignment when fewer than two objects are selected. Once a DrawArea is
 * assigned, its selection and item events enable or disable the rotation buttons, and the toggle
 * button is painted by hand with a gradient, an image, a title and a border.
 */
using VelnoTix.Properties;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// IDisposable is listed again so that the explicit IDisposable.Dispose below takes over the
    /// interface mapping that Component would otherwise supply.
    /// </summary>
    public class PaintToolbarGroupLayout : UserControl, IDisposable
    {
        /// <summary>
        /// Set once in the constructor. UpdateWidthByToggleState assigns it to Width whenever
        /// Opened is false.
        /// </summary>
        int _foldWidth;//折叠状态时的宽度
        /// <summary>
        /// Assigned to Width whenever Opened is true. It spans the toggle button plus the tool
        /// strip panel and that panel's right margin.
        /// </summary>
        int _openWidth;//伸展状态下的宽度

        /// <summary>
        /// Serves both as the untranslated DisplayName and as the key passed to
        /// MultiLanguage.GetContorlText for the title painted on the toggle button.
        /// </summary>
        string _title = "布局";

        /// <summary>
        /// The alignment handlers read through this property, while the layer, split, rotate,
        /// group, fill and zoom handlers read _drawArea directly. Both paths reach the same field.
        /// </summary>
        public DrawArea DrawArea
        {
            get { return _drawArea; }
            // Handlers are attached only for a non-null area. The click handlers below dereference
            // the area without checking.
            set {
                _drawArea = value;
                if (_drawArea != null)
                {
                    // The rotation buttons are only updated from the first selection or item
                    // change after this point. Until then they keep their designer state, which
                    // leaves Enabled at its default of true.
                    _drawArea.ItemSelectedChanged += _drawArea_ItemSelectedChanged;
                    _drawArea.ItemsChanged += _drawArea_ItemsChanged;
                }
            }
        }

        private void _drawArea_ItemsChanged(object sender, EventArgs e)
        {
            // ItemsChanged runs the same check as a selection change, so the buttons follow the
            // selection after the items change.
            DrawObject draw = DrawArea.FirstSelectionObject;
            // Rotation is disabled only when the single selected object is a DrawTable. Any other
            // selection, including several objects with a table among them, enables it.
            if (DrawArea.SelectionObjects.Count == 1 && draw is DrawTable)
            {
                // Four buttons are switched because toolStrip3 and toolStrip4 each carry a left
                // and a right rotation button, and all four share the same two click handlers.
                tsbRotationLeft.Enabled = false;
                tsbRotationRight.Enabled = false;
                tsbRotationLeft1.Enabled = false;
                tsbRotationRight1.Enabled = false;
            }
            else
            {
                tsbRotationLeft.Enabled = true;
                tsbRotationRight.Enabled = true;
                tsbRotationLeft1.Enabled = true;
                tsbRotationRight1.Enabled = true;
            }
        }

        /// <summary>
        /// Has the same body as _drawArea_ItemsChanged, so a change to the rotation rule has to be
        /// made in both handlers.
        /// </summary>
        private void _drawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            // With nothing selected, Count is 0 and the else branch enables the buttons. A lone
            // DrawTable gives Count 1 and a table type, so the buttons are disabled. A DrawTable
            // plus a text object gives Count 2, so they are enabled.
            DrawObject draw = DrawArea.FirstSelectionObject;
            if (DrawArea.SelectionObjects.Count == 1 && draw is DrawTable)
            {
                tsbRotationLeft.Enabled = false;
                tsbRotationRight.Enabled = false;
                tsbRotationLeft1.Enabled = false;
                tsbRotationRight1.Enabled = false;
            }
            else
            {
                tsbRotationLeft.Enabled = true;
                tsbRotationRight.Enabled = true;
                tsbRotationLeft1.Enabled = true;
                tsbRotationRight1.Enabled = true;
            }
        }

        /// <summary>
        /// Read once per instance when the field is initialised, then stretched over the whole
        /// toggle button on every paint.
        /// </summary>
        Image _toggleButtonImage = Resources._62x94_layout;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PaintToolbarGroupLayout()
        {
            // Must run first, because every following line reads controls and positions that it
            // creates.
            InitializeComponent();
            // Subscribed here and removed only in the explicit IDisposable.Dispose.
            toggleButton.OnToggled += ToggleButton13_OnToggled;
            // With the designer values this is 0 + 62 - 1 = 61. The folded panel shows only the
            // toggle button, minus its last pixel column.
            _foldWidth = toggleButton.Left + toggleButton.Width - 1;
            // With the designer values this is 62 + 121 + 0 = 183. Both widths are read from
            // designer positions, so they must be computed after InitializeComponent.
            _openWidth = toolbarContainer1.Left + toolbarContainer1.Width + toolbarContainer1.Margin.Right;
            // Each strip gets the shared renderer from RendererHelper, which replaces the System
            // render mode set in InitializeComponent.
            toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
            this.toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
            this.toolStrip3.Renderer = RendererHelper.ToolStripRenderer;
            this.toolStrip4.Renderer = RendererHelper.ToolStripRenderer;
            this.toolStrip5.Renderer = RendererHelper.ToolStripRenderer;
            this.toolStrip6.Renderer = RendererHelper.ToolStripRenderer;
            // The drop-down's items reuse the toolbar click handlers, so they follow the same
            // selection rules.
            this.tsbAlignment.DropDown.Closing += DropDown_Closing;
        }


        /// <summary>
        /// Public so that it can be attached to the drop-down of tsbAlignment. It receives every
        /// close attempt from that drop-down.
        /// </summary>
        public void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Clicks elsewhere, Escape and loss of focus report other reasons and close the
            // drop-down normally.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                // Keeps the alignment drop-down open after an item is clicked, so several
                // alignments can be applied in a row. Other close reasons still close it.
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Calls made through IDisposable land here instead of Component.Dispose, so they only
        /// unhook the toggle handler. Dispose() called on the class type still runs Dispose(bool).
        /// </summary>
        void IDisposable.Dispose()
        {
            // Only this one subscription is removed. The DrawArea handlers added in the DrawArea
            // setter stay attached.
            toggleButton.OnToggled -= ToggleButton13_OnToggled;
        }

        /// <summary>
        /// 当按钮被触发时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleButton13_OnToggled(object sender, EventArgs e)
        {
            // Called when the toggle button reports a state change. It re-reads Checked instead of
            // trusting any event data.
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// 获得 打开状态 。
        /// </summary>
        public bool Opened
        {
            // The designer sets Checked to true, so the panel starts opened.
            get { return toggleButton.Checked; }
        }



        /// <summary>
        /// 获得 显示标题 。
        /// </summary>
        public string DisplayName
        {
            // Returns the raw title without passing it through MultiLanguage, unlike the text
            // painted on the button.
            get { return _title; }
        }


        private void toolbarContainer1_Paint(object sender, PaintEventArgs e)
        {
            // Only the right edge gets a 1-pixel line. The other three widths are 0.
            ControlPaint.DrawBorder(e.Graphics,
               toolbarContainer1.ClientRectangle,
               Color.DimGray, 0, ButtonBorderStyle.Solid, //左
               Color.DimGray, 0, ButtonBorderStyle.Solid,//上
               Color.DimGray, 1, ButtonBorderStyle.Solid, //右
               Color.DimGray, 0, ButtonBorderStyle.Solid);//下
        }

        /// <summary>
        /// Invalidate forces a repaint, so toggleButton_Paint picks the gradient palette that
        /// matches the new Checked state.
        /// </summary>
        private void toggleButton13_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        /// <summary>
        /// 让界面的状态与当前打开状态一致
        /// </summary>
        private void UpdateWidthByToggleState()
        {
            // Both handlers can fire for one click (OnToggled and Click), so this only assigns the
            // width from the current Checked state. Running it twice does no harm.
            this.Width = this.Opened ? _openWidth : _foldWidth;
        }

        private void PaintToolbarGroup1_Load(object sender, EventArgs e)
        {
            // Applies the initial width once the designer's Checked state is in place. Until then
            // the control keeps its designer size of 248.
            UpdateWidthByToggleState();
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStrip3_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Paints the toggle button in four passes: a gradient background, the stretched image, the
        /// translated title and a left and right border. Checked chooses the palette, the hover
        /// test chooses between the idle and hover colours, and the left mouse button chooses the
        /// pressed colours. For example, Checked with the mouse over the button and the left button
        /// held gives a gradient from #F5F5F5 to #CCCCCC.
        /// </summary>
        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // These white defaults are always overwritten, because every branch below assigns both
            // colours.
            Color topColor = Color.White;
            Color bottomColor = Color.White;
            // 渐变背景色
            if (toggleButton.Checked)
            {
                // The button sits at (0,0), so its ClientRectangle also serves as its bounds in
                // this control's coordinates before conversion to screen. This holds only while
                // the button stays at the origin.
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    // 初始状态
                    topColor = ColorTranslator.FromHtml("#FFFFFF");
                    bottomColor = ColorTranslator.FromHtml("#DDDDDD");
                }
                else
                {
                    // 鼠标按下/移上状态
                    if(Control.MouseButtons.Equals(MouseButtons.Left))
                    {
                        topColor = ColorTranslator.FromHtml("#F5F5F5");
                        bottomColor = ColorTranslator.FromHtml("#CCCCCC");
                    }
                    else
                    {
                        topColor = ColorTranslator.FromHtml("#FFFFFF");
                        bottomColor = ColorTranslator.FromHtml("#EEEEEE");
                    }
                }
                // The brush spans the button, while the fill covers this control's
                // ClientRectangle. The Graphics belongs to the button, so the output is clipped to
                // it.
                using (var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.toggleButton.ClientRectangle, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(gradientBrush, this.ClientRectangle);
                }
            }
            else
            {
                // The folded state (Checked false) uses a second palette with the same three
                // cases: idle, hover and left-button pressed.
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    // 初始状态
                    topColor = ColorTranslator.FromHtml("#FFFFFF");
                    bottomColor = ColorTranslator.FromHtml("#8CCCE5");
                }
                else
                {
                    // 鼠标按下/移上状态
                    if (Control.MouseButtons.Equals(MouseButtons.Left))
                    {
                        topColor = ColorTranslator.FromHtml("#EEFCFF");
                        bottomColor = ColorTranslator.FromHtml("#59B9D3");
                    }
                    else
                    {
                        topColor = ColorTranslator.FromHtml("#FFFFFF");
                        bottomColor = ColorTranslator.FromHtml("#B5E0EA");
                    }
                }
                using (var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(this.toggleButton.ClientRectangle, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(gradientBrush, this.ClientRectangle);
                }
            }
            // 添加文字
            Rectangle rect = new Rectangle(0, 0, this.toggleButton.Size.Width, this.toggleButton.Size.Height);
            // The image is stretched over the whole button, 62x94 with the designer size.
            g.DrawImage(_toggleButtonImage, rect);
            // Set after DrawImage, so it has no effect on the image already drawn.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // A new font is created on each paint and disposed below, so nothing is kept between
            // repaints.
            var textFont = new Font("宋体", 10, FontStyle.Regular);
            // The title sits in the bottom 22 pixels: y from 94 - 22 = 72 to 94. Location is
            // (0,0), so it matches the button's own coordinates.
            RectangleF textRect = new RectangleF(this.toggleButton.Location.X, this.toggleButton.Location.Y + this.toggleButton.Height - 22, this.toggleButton.Size.Width, 22);
            // Only horizontal centring is set. Vertical alignment stays at the default Near, so
            // the title hugs the top of its 22-pixel band.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            Color textColor = ColorTranslator.FromHtml("#333333");
            using (var brush = new SolidBrush(textColor))
            {
                // The title is translated on every paint, so a language change shows on the next
                // repaint.
                g.DrawString(MultiLanguage.GetContorlText(_title), textFont, brush, textRect, stringFormat);
            }
            // The font and format are disposed by hand after drawing. The string is drawn inside
            // the brush's using block, so both are still alive at that point.
            textFont.Dispose();
            stringFormat.Dispose();
            //绘制边框
            ControlPaint.DrawBorder(e.Graphics, toggleButton.ClientRectangle, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid, Color.DimGray, 1, ButtonBorderStyle.Solid, Color.DimGray, 0, ButtonBorderStyle.Solid);
            //设置布局按钮提示文字
            toggleButton.TipText = MultiLanguage.GetContorlText("布局");
        }

        private void toggleButton_MouseLeave(object sender, EventArgs e)
        {
        }

        #region 响应工具条点击事件

        /// <summary>
        /// The print-area handlers skip the empty-drawing and selection checks used by the
        /// selection-relative handlers. They call the command whatever is selected.
        /// </summary>
        public void tsbPaperAlginTop_Click(object sender,EventArgs e)
        {
            DrawArea.CommandPaperAlginTop();
        }
        public void tsbPaperAlginMiddle_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaperAlginMiddle();
        }
        public void tsbPaperAlginBottom_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaperAlginBottom();
        }
        public void tsbPaperAlginLeft_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaperAlginLeft();
        }

        public void tsbPaperAlginCenter_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaperAlginCenter();
        }

        public void tsbPaperAlginRight_Click(object sender, EventArgs e)
        {
            DrawArea.CommandPaperAlginRight();
        }

        public void tsbAlginTop_Click(object sender, EventArgs e)
        {
            // An empty drawing does nothing. With two or more objects selected they align to each
            // other. With zero or one selected the command falls back to aligning against the
            // print area.
            if (DrawArea.items.Count < 1) return;
            if (DrawArea.SelectionObjects.Count > 1)
            {
                DrawArea.CommandAlginTop();
            }
            else
            {
                DrawArea.CommandPaperAlginTop();
            }
        }

        /// <summary>
        /// Shared by tsbAlginMiddle and the drop-down item tsmAlginMiddle, so both follow the same
        /// two-or-more rule. With one object selected, both call CommandPaperAlginMiddle.
        /// </summary>
        public void tsbAlginMiddle_Click(object sender, EventArgs e)
        {
            if (DrawArea.items.Count < 1) return;
            if (DrawArea.SelectionObjects.Count > 1)
            {
                DrawArea.CommandAlginMiddle();
            }
            else
            {
                DrawArea.CommandPaperAlginMiddle();
            }
        }

        public void tsbAlginBottom_Click(object sender, EventArgs e)
        {
            // Same guard as Count < 1.
            if (!(DrawArea.items.Count > 0)) return;
            if (DrawArea.SelectionObjects.Count > 1)
            {
                DrawArea.CommandAlginBottom();
            }
            else
            {
                DrawArea.CommandPaperAlginBottom();
            }
        }

        public void tsbAlginLeft_Click(object sender, EventArgs e)
        {
            if (DrawArea.items.Count < 1) return;
            if (DrawArea.SelectionObjects.Count > 1)
            {
                DrawArea.CommandAlginLeft();
            }
            else
            {
                DrawArea.CommandPaperAlginLeft();
            }
        }

        public void tsbAlginCenter_Click(object sender, EventArgs e)
        {
            if (DrawArea.items.Count < 1) return;
            if (DrawArea.SelectionObjects.Count > 1)
            {
                DrawArea.CommandAlginCenter();
            }
            else {
                DrawArea.CommandPaperAlginCenter();
            }
        }

        /// <summary>
        /// Shared by tsbAlginRight and tsmAlginRight. With exactly one object selected, Count is 1,
        /// so this takes the else branch and calls CommandPaperAlginRight.
        /// </summary>
        public void tsbAlginRight_Click(object sender, EventArgs e)
        {
            if (DrawArea.items.Count < 1) return;
            if (DrawArea.SelectionObjects.Count > 1)
            {
                DrawArea.CommandAlginRight();
            }
            else {
                DrawArea.CommandPaperAlginRight();
            }
        }

        public void tsbLayerTop_Click(object sender, EventArgs e)
        {
            // The layer, split, rotate, group, fill and zoom commands go straight to the area with
            // no empty or selection check here. Any such checks are left to DrawArea.
            _drawArea.CommandZIndexTop();
        }

        public void tsbLayerBottom_Click(object sender, EventArgs e)
        {
            _drawArea.CommandZIndexBottom();
        }

        public void tsbHorizontalSplit_Click(object sender, EventArgs e)
        {
            _drawArea.CommandHorizontalSplit();
        }

        public void tsbVercitalSplit_Click(object sender, EventArgs e)
        {
            // Passes false where the horizontal split takes no argument. The menu item
            // tsmVercitalSplit shares this handler, so both paths pass the same value.
            _drawArea.CommandVercitalSplit(false);
        }

        /// <summary>
        /// Reached from both tsbRotationLeft and tsbRotationLeft1. Those buttons are disabled for a
        /// lone DrawTable, but the handler itself does not check the selection.
        /// </summary>
        public void tsbRotationLeft_Click(object sender, EventArgs e)
        {
            _drawArea.CommandRotateLeft();
        }

        public void tsbRotationRight_Click(object sender, EventArgs e)
        {
            _drawArea.CommandRotateRight();
        }

        public void tsbGroup_Click(object sender, EventArgs e)
        {
            _drawArea.CommandGroup();
        }

        public void tsbUnGroup_Click(object sender, EventArgs e)
        {
            _drawArea.CommandUnGroup();
        }

        public void tsbFill_Click(object sender, EventArgs e)
        {
            _drawArea.CommandFill();
        }

        public void tsbFillKeepProportion_Click(object sender, EventArgs e)
        {
            _drawArea.CommandFillKeepProportion();
        }

        /// <summary>
        /// Also wired to tsbZoomIn1 on toolStrip6, so both zoom-in buttons run the same command.
        /// </summary>
        public void tsbZoomIn_Click(object sender, EventArgs e)
        {
            _drawArea.CommandZoomIn();
        }

        public void tsbZoomOut_Click(object sender, EventArgs e)
        {
            _drawArea.CommandZoomOut();
        }

        /// <summary>
        /// Acts on the document that MainForm.Instance reports as active, not on the DrawArea
        /// assigned to this control.
        /// </summary>
        private void tsbLock_Click(object sender, EventArgs e)
        {
            // Does nothing when no document is active.
            MainForm.Instance.CurrentActivatedPaintDocument?.Lock();
        }

        private void tsbUnloack_Click(object sender, EventArgs e)
        {
            // Does nothing when no document is active.
            MainForm.Instance.CurrentActivatedPaintDocument?.Unlock();
        }

        #endregion


        /// <summary>
        /// The components container holds tsbAlignment, because the designer constructs it with
        /// this.components. Disposing the container therefore also disposes that split button.
        /// </summary>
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaintToolbarGroupLayout));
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
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsbRotationLeft1 = new System.Windows.Forms.ToolStripButton();
            this.tsbRotationRight1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbGroup1 = new System.Windows.Forms.ToolStripButton();
            this.tsbUnGroup1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.tsbLayTop1 = new System.Windows.Forms.ToolStripButton();
            this.toggleButton = new Vellevia.Forms.ToggleButton();
            this.tsbLayerBottom1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbLock1 = new System.Windows.Forms.ToolStripButton();
            this.tsbUnloack1 = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomIn1 = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomOut1 = new System.Windows.Forms.ToolStripButton();
            this.tsbAlignment = new Vellevia.Forms.ToolStripSplitCheckableButton(this.components);
            this.tsmAlginTop = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlginCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlginRight = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlginMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlginBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAlginLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHorizontalSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmVercitalSplit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.SuspendLayout();

            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {           
                this.tsbRotationLeft1,
                this.tsbRotationRight1,
                this.toolStripSeparator9,
                this.tsbGroup1,
                this.tsbUnGroup1});
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {          
                this.tsbLayTop1,
                this.tsbLayerBottom1,
                this.toolStripSeparator10,
                this.tsbLock1,
                this.tsbUnloack1,});
            // 
            // toolStrip6
            // 
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                 this.tsbZoomIn1,
                this.tsbZoomOut1,
                this.toolStripSeparator11,
                this.tsbAlignment
               });

            // 
            // tsbAlignment
            // 
            resources.ApplyResources(this.tsbAlignment, "tsbAlignment");
            this.tsbAlignment.Checked = false;
            this.tsbAlignment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAlignment.DropDownButtonWidth = 10;
            this.tsbAlignment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAlginTop,
            this.tsmAlginMiddle,
            this.tsmAlginBottom,
            this.tsmAlginLeft,
            this.tsmAlginCenter,
            this.tsmAlginRight,
            this.tsmHorizontalSplit,
            this.tsmVercitalSplit});
            this.tsbAlignment.AutoSize = false;
            this.tsbAlignment.Width = 53;
            this.tsbAlignment.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平左对齐;
            this.tsbAlignment.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.tsbAlignment.Name = "tsbAlignment";
            this.tsbAlignment.Text = "对齐";
            // 
            // toolbarContainer1
            // 
            this.toolbarContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.toolbarContainer1.Controls.Add(this.toolStrip4);
            this.toolbarContainer1.Controls.Add(this.toolStrip5);
            this.toolbarContainer1.Controls.Add(this.toolStrip6);
            this.toolbarContainer1.Location = new System.Drawing.Point(62, 0);
            this.toolbarContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.toolbarContainer1.Name = "toolbarContainer1";
            this.toolbarContainer1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 4);
            this.toolbarContainer1.Size = new System.Drawing.Size(121, 108);
            this.toolbarContainer1.TabIndex = 8;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleName = "toolStrip1";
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
            this.toolStrip1.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip1_Paint);
            // 
            // tsbPaperAlginTop
            // 
            this.tsbPaperAlginTop.AccessibleName = "上对齐(相对打印区域)";
            this.tsbPaperAlginTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaperAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直顶对齐;
            this.tsbPaperAlginTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaperAlginTop.Name = "tsbPaperAlginTop";
            this.tsbPaperAlginTop.Size = new System.Drawing.Size(24, 24);
            this.tsbPaperAlginTop.Text = "toolStripButton1";
            this.tsbPaperAlginTop.ToolTipText = "上对齐(相对打印区域)";
            this.tsbPaperAlginTop.Click += new System.EventHandler(this.tsbPaperAlginTop_Click);
            // 
            // tsbPaperAlginMiddle
            // 
            this.tsbPaperAlginMiddle.AccessibleName = "垂直居中(相对打印区域)";
            this.tsbPaperAlginMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaperAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直居中对齐;
            this.tsbPaperAlginMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaperAlginMiddle.Name = "tsbPaperAlginMiddle";
            this.tsbPaperAlginMiddle.Size = new System.Drawing.Size(24, 24);
            this.tsbPaperAlginMiddle.Text = "toolStripButton3";
            this.tsbPaperAlginMiddle.ToolTipText = "垂直居中(相对打印区域)";
            this.tsbPaperAlginMiddle.Click += new System.EventHandler(this.tsbPaperAlginMiddle_Click);
            // 
            // tsbPaperAlginBottom
            // 
            this.tsbPaperAlginBottom.AccessibleName = "底部对齐(相对打印区域)";
            this.tsbPaperAlginBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaperAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直底对齐;
            this.tsbPaperAlginBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaperAlginBottom.Name = "tsbPaperAlginBottom";
            this.tsbPaperAlginBottom.Size = new System.Drawing.Size(24, 24);
            this.tsbPaperAlginBottom.Text = "toolStripButton4";
            this.tsbPaperAlginBottom.ToolTipText = "底部对齐(相对打印区域)";
            this.tsbPaperAlginBottom.Click += new System.EventHandler(this.tsbPaperAlginBottom_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbPaperAlginLeft
            // 
            this.tsbPaperAlginLeft.AccessibleName = "左对齐(相对打印区域)";
            this.tsbPaperAlginLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaperAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平左对齐;
            this.tsbPaperAlginLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaperAlginLeft.Name = "tsbPaperAlginLeft";
            this.tsbPaperAlginLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbPaperAlginLeft.Text = "toolStripButton7";
            this.tsbPaperAlginLeft.ToolTipText = "左对齐(相对打印区域)";
            this.tsbPaperAlginLeft.Click += new System.EventHandler(this.tsbPaperAlginLeft_Click);
            // 
            // tsbPaperAlginCenter
            // 
            this.tsbPaperAlginCenter.AccessibleName = "水平居中(相对打印区域)";
            this.tsbPaperAlginCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaperAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平居中对齐;
            this.tsbPaperAlginCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaperAlginCenter.Name = "tsbPaperAlginCenter";
            this.tsbPaperAlginCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbPaperAlginCenter.Text = "toolStripButton8";
            this.tsbPaperAlginCenter.ToolTipText = "水平居中(相对打印区域)";
            this.tsbPaperAlginCenter.Click += new System.EventHandler(this.tsbPaperAlginCenter_Click);
            // 
            // tsbPaperAlginRight
            // 
            this.tsbPaperAlginRight.AccessibleName = "右对齐(相对打印区域)";
            this.tsbPaperAlginRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPaperAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平右对齐;
            this.tsbPaperAlginRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPaperAlginRight.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.tsbPaperAlginRight.Name = "tsbPaperAlginRight";
            this.tsbPaperAlginRight.Size = new System.Drawing.Size(24, 24);
            this.tsbPaperAlginRight.Text = "toolStripButton21";
            this.tsbPaperAlginRight.ToolTipText = "右对齐(相对打印区域)";
            this.tsbPaperAlginRight.Click += new System.EventHandler(this.tsbPaperAlginRight_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbHorizontalSplit
            // 
            this.tsbHorizontalSplit.AccessibleName = "水平均分";
            this.tsbHorizontalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbHorizontalSplit.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平平均分布;
            this.tsbHorizontalSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbHorizontalSplit.Name = "tsbHorizontalSplit";
            this.tsbHorizontalSplit.Size = new System.Drawing.Size(24, 24);
            this.tsbHorizontalSplit.Text = "水平均分";
            this.tsbHorizontalSplit.Click += new System.EventHandler(this.tsbHorizontalSplit_Click);
            // 
            // tsbVercitalSplit
            // 
            this.tsbVercitalSplit.AccessibleName = "垂直均分";
            this.tsbVercitalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbVercitalSplit.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直平均分布;
            this.tsbVercitalSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbVercitalSplit.Name = "tsbVercitalSplit";
            this.tsbVercitalSplit.Size = new System.Drawing.Size(24, 24);
            this.tsbVercitalSplit.Text = "垂直均分";
            this.tsbVercitalSplit.Click += new System.EventHandler(this.tsbVercitalSplit_Click);
            // 
            // tsmHorizontalSplit
            // 
            this.tsmHorizontalSplit.AccessibleName = "水平均分";
            this.tsmHorizontalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmHorizontalSplit.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平平均分布;
            this.tsmHorizontalSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmHorizontalSplit.Name = "tsmHorizontalSplit";
            this.tsmHorizontalSplit.Size = new System.Drawing.Size(24, 24);
            this.tsmHorizontalSplit.Text = "水平均分";
            this.tsmHorizontalSplit.Click += new System.EventHandler(this.tsbHorizontalSplit_Click);
            // 
            // tsmVercitalSplit
            // 
            this.tsmVercitalSplit.AccessibleName = "垂直均分";
            this.tsmVercitalSplit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmVercitalSplit.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直平均分布;
            this.tsmVercitalSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmVercitalSplit.Name = "tsmVercitalSplit";
            this.tsmVercitalSplit.Size = new System.Drawing.Size(24, 24);
            this.tsmVercitalSplit.Text = "垂直均分";
            this.tsmVercitalSplit.Click += new System.EventHandler(this.tsbVercitalSplit_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AccessibleName = "toolStrip2";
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
            // 
            // tsbAlginTop
            // 
            this.tsbAlginTop.AccessibleName = "顶部对齐(相对选中对象)";
            this.tsbAlginTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直顶对齐;
            this.tsbAlginTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlginTop.Name = "tsbAlginTop";
            this.tsbAlginTop.Size = new System.Drawing.Size(24, 24);
            this.tsbAlginTop.Text = "顶部对齐(相对选中对象)";
            this.tsbAlginTop.ToolTipText = "顶部对齐(相对选中对象)";
            this.tsbAlginTop.Click += new System.EventHandler(this.tsbAlginTop_Click);
            // 
            // tsmAlginTop
            // 
            this.tsmAlginTop.AccessibleName = "顶部对齐";
            this.tsmAlginTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直顶对齐;
            this.tsmAlginTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAlginTop.Name = "tsmAlginTop";
            this.tsmAlginTop.Size = new System.Drawing.Size(24, 24);
            this.tsmAlginTop.Text = "顶部对齐";
            this.tsmAlginTop.ToolTipText = "顶部对齐";
            this.tsmAlginTop.Click += new System.EventHandler(this.tsbAlginTop_Click);
            // 
            // tsbAlginMiddle
            // 
            this.tsbAlginMiddle.AccessibleName = "垂直居中(相对选中对象)";
            this.tsbAlginMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直居中对齐;
            this.tsbAlginMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlginMiddle.Name = "tsbAlginMiddle";
            this.tsbAlginMiddle.Size = new System.Drawing.Size(24, 24);
            this.tsbAlginMiddle.Text = "上下居中(相对打印区域)";
            this.tsbAlginMiddle.ToolTipText = "垂直居中(相对选中对象)";
            this.tsbAlginMiddle.Click += new System.EventHandler(this.tsbAlginMiddle_Click);
            // 
            // tsmAlginMiddle
            // 
            this.tsmAlginMiddle.AccessibleName = "垂直居中";
            this.tsmAlginMiddle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直居中对齐;
            this.tsmAlginMiddle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAlginMiddle.Name = "tsmAlginMiddle";
            this.tsmAlginMiddle.Size = new System.Drawing.Size(24, 24);
            this.tsmAlginMiddle.Text = "上下居中";
            this.tsmAlginMiddle.ToolTipText = "垂直居中";
            this.tsmAlginMiddle.Click += new System.EventHandler(this.tsbAlginMiddle_Click);
            // 
            // tsbAlginBottom
            // 
            this.tsbAlginBottom.AccessibleName = "底部对齐(相对选中对象)";
            this.tsbAlginBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直底对齐;
            this.tsbAlginBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlginBottom.Name = "tsbAlginBottom";
            this.tsbAlginBottom.Size = new System.Drawing.Size(24, 24);
            this.tsbAlginBottom.Text = "下对齐(相对打印区域)";
            this.tsbAlginBottom.ToolTipText = "底部对齐(相对选中对象)";
            this.tsbAlginBottom.Click += new System.EventHandler(this.tsbAlginBottom_Click);
            // 
            // tsmAlginBottom
            // 
            this.tsmAlginBottom.AccessibleName = "底部对齐";
            this.tsmAlginBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直底对齐;
            this.tsmAlginBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAlginBottom.Name = "tsmAlginBottom";
            this.tsmAlginBottom.Size = new System.Drawing.Size(24, 24);
            this.tsmAlginBottom.Text = "下对齐";
            this.tsmAlginBottom.ToolTipText = "底部对齐";
            this.tsmAlginBottom.Click += new System.EventHandler(this.tsbAlginBottom_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbAlginLeft
            // 
            this.tsbAlginLeft.AccessibleName = "左对齐(相对选中对象)";
            this.tsbAlginLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平左对齐;
            this.tsbAlginLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlginLeft.Name = "tsbAlginLeft";
            this.tsbAlginLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbAlginLeft.Text = "左对齐(相对打印区域)";
            this.tsbAlginLeft.ToolTipText = "左对齐(相对选中对象)";
            this.tsbAlginLeft.Click += new System.EventHandler(this.tsbAlginLeft_Click);
            // 
            // tsmAlginLeft
            // 
            this.tsmAlginLeft.AccessibleName = "左对齐";
            this.tsmAlginLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平左对齐;
            this.tsmAlginLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAlginLeft.Name = "tsmAlginLeft";
            this.tsmAlginLeft.Size = new System.Drawing.Size(24, 24);
            this.tsmAlginLeft.Text = "左对齐";
            this.tsmAlginLeft.ToolTipText = "左对齐";
            this.tsmAlginLeft.Click += new System.EventHandler(this.tsbAlginLeft_Click);
            // 
            // tsbAlginCenter
            // 
            this.tsbAlginCenter.AccessibleName = "水平居中(相对选中对象)";
            this.tsbAlginCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平居中对齐;
            this.tsbAlginCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlginCenter.Name = "tsbAlginCenter";
            this.tsbAlginCenter.Size = new System.Drawing.Size(24, 24);
            this.tsbAlginCenter.Text = "左右居中(相对打印区域)";
            this.tsbAlginCenter.ToolTipText = "水平居中(相对选中对象)";
            this.tsbAlginCenter.Click += new System.EventHandler(this.tsbAlginCenter_Click);
            // 
            // tsmAlginCenter
            // 
            this.tsmAlginCenter.AccessibleName = "水平居中";
            this.tsmAlginCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平居中对齐;
            this.tsmAlginCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAlginCenter.Name = "tsmAlginCenter";
            this.tsmAlginCenter.Size = new System.Drawing.Size(24, 24);
            this.tsmAlginCenter.Text = "左右居中";
            this.tsmAlginCenter.ToolTipText = "水平居中";
            this.tsmAlginCenter.Click += new System.EventHandler(this.tsbAlginCenter_Click);
            // 
            // tsbAlginRight
            // 
            this.tsbAlginRight.AccessibleName = "右对齐(相对选中对象)";
            this.tsbAlginRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平右对齐;
            this.tsbAlginRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAlginRight.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.tsbAlginRight.Name = "tsbAlginRight";
            this.tsbAlginRight.Size = new System.Drawing.Size(24, 24);
            this.tsbAlginRight.Text = "右对齐";
            this.tsbAlginRight.ToolTipText = "右对齐(相对选中对象)";
            this.tsbAlginRight.Click += new System.EventHandler(this.tsbAlginRight_Click);
            // 
            // tsmAlginRight
            // 
            this.tsmAlginRight.AccessibleName = "右对齐";
            this.tsmAlginRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.tsmAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平右对齐;
            this.tsmAlginRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAlginRight.Margin = new System.Windows.Forms.Padding(0, 1, 6, 2);
            this.tsmAlginRight.Name = "tsmAlginRight";
            this.tsmAlginRight.Size = new System.Drawing.Size(24, 24);
            this.tsmAlginRight.Text = "右对齐";
            this.tsmAlginRight.ToolTipText = "右对齐";
            this.tsmAlginRight.Click += new System.EventHandler(this.tsbAlginRight_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbLayTop
            // 
            this.tsbLayTop.AccessibleName = "置顶";
            this.tsbLayTop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_层次转换;
            this.tsbLayTop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayTop.Name = "tsbLayTop";
            this.tsbLayTop.Size = new System.Drawing.Size(24, 24);
            this.tsbLayTop.Text = "置顶";
            this.tsbLayTop.Click += new System.EventHandler(this.tsbLayerTop_Click);
            // 
            // tsbLayerBottom
            // 
            this.tsbLayerBottom.AccessibleName = "置底";
            this.tsbLayerBottom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_层次转换2;
            this.tsbLayerBottom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerBottom.Name = "tsbLayerBottom";
            this.tsbLayerBottom.Size = new System.Drawing.Size(24, 24);
            this.tsbLayerBottom.Text = "置底";
            this.tsbLayerBottom.Click += new System.EventHandler(this.tsbLayerBottom_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.AccessibleName = "toolStrip3";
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
            this.toolStrip3.Size = new System.Drawing.Size(213, 27);
            this.toolStrip3.TabIndex = 4;
            this.toolStrip3.Text = "toolStrip3";
            this.toolStrip3.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip3_Paint);
            // 
            // tsbRotationLeft
            // 
            this.tsbRotationLeft.AccessibleName = "向左旋转";
            this.tsbRotationLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotationLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_逆时针旋转;
            this.tsbRotationLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotationLeft.Name = "tsbRotationLeft";
            this.tsbRotationLeft.Size = new System.Drawing.Size(24, 24);
            this.tsbRotationLeft.Text = "向左旋转";
            this.tsbRotationLeft.Click += new System.EventHandler(this.tsbRotationLeft_Click);
            // 
            // tsbRotationRight
            // 
            this.tsbRotationRight.AccessibleName = "向右旋转";
            this.tsbRotationRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotationRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_顺时针旋转;
            this.tsbRotationRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotationRight.Name = "tsbRotationRight";
            this.tsbRotationRight.Size = new System.Drawing.Size(24, 24);
            this.tsbRotationRight.Text = "向右旋转";
            this.tsbRotationRight.Click += new System.EventHandler(this.tsbRotationRight_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbGroup
            // 
            this.tsbGroup.AccessibleName = "打组";
            this.tsbGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGroup.Image = global::VelnoTix.Properties.Resources._20x20_layout_给所选对象编组;
            this.tsbGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGroup.Name = "tsbGroup";
            this.tsbGroup.Size = new System.Drawing.Size(24, 24);
            this.tsbGroup.Text = "打组";
            this.tsbGroup.Click += new System.EventHandler(this.tsbGroup_Click);
            // 
            // tsbUnGroup
            // 
            this.tsbUnGroup.AccessibleName = "解散组";
            this.tsbUnGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnGroup.Image = global::VelnoTix.Properties.Resources._20x20_layout_取消编组;
            this.tsbUnGroup.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnGroup.Name = "tsbUnGroup";
            this.tsbUnGroup.Size = new System.Drawing.Size(24, 24);
            this.tsbUnGroup.Text = "解散组";
            this.tsbUnGroup.Click += new System.EventHandler(this.tsbUnGroup_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbFill
            // 
            this.tsbFill.AccessibleName = "缩放到全标签";
            this.tsbFill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFill.Image = global::VelnoTix.Properties.Resources._20x20_layout_填充放大;
            this.tsbFill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFill.Name = "tsbFill";
            this.tsbFill.Size = new System.Drawing.Size(24, 24);
            this.tsbFill.Text = "缩放到全屏幕";
            this.tsbFill.ToolTipText = "缩放到全标签";
            this.tsbFill.Visible = false;
            this.tsbFill.Click += new System.EventHandler(this.tsbFill_Click);
            // 
            // tsbFillKeepProportion
            // 
            this.tsbFillKeepProportion.AccessibleName = "缩放到全标签并保持比例";
            this.tsbFillKeepProportion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbFillKeepProportion.Image = global::VelnoTix.Properties.Resources._20x20_layout_等比例放大;
            this.tsbFillKeepProportion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFillKeepProportion.Name = "tsbFillKeepProportion";
            this.tsbFillKeepProportion.Size = new System.Drawing.Size(24, 24);
            this.tsbFillKeepProportion.Text = "缩放到全屏幕并保持比例";
            this.tsbFillKeepProportion.ToolTipText = "缩放到全标签并保持比例";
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
            this.tsbZoomIn.AccessibleName = "放大";
            this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn.Image = global::VelnoTix.Properties.Resources._20x20_layout_图形放大1;
            this.tsbZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomIn.Name = "tsbZoomIn";
            this.tsbZoomIn.Size = new System.Drawing.Size(24, 24);
            this.tsbZoomIn.Text = "放大";
            this.tsbZoomIn.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // tsbZoomOut
            // 
            this.tsbZoomOut.AccessibleName = "缩小";
            this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut.Image = global::VelnoTix.Properties.Resources._20x20_layout_图形缩小1;
            this.tsbZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomOut.Name = "tsbZoomOut";
            this.tsbZoomOut.Size = new System.Drawing.Size(24, 24);
            this.tsbZoomOut.Text = "缩小";
            this.tsbZoomOut.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // tsbZoomIn1
            // 
            this.tsbZoomIn1.AccessibleName = "放大";
            this.tsbZoomIn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomIn1.Image = global::VelnoTix.Properties.Resources._20x20_layout_图形放大1;
            this.tsbZoomIn1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomIn1.Name = "tsbZoomIn1";
            this.tsbZoomIn1.Size = new System.Drawing.Size(24, 24);
            this.tsbZoomIn1.Text = "放大";
            this.tsbZoomIn1.Click += new System.EventHandler(this.tsbZoomIn_Click);
            // 
            // tsbZoomOut1
            // 
            this.tsbZoomOut1.AccessibleName = "缩小";
            this.tsbZoomOut1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomOut1.Image = global::VelnoTix.Properties.Resources._20x20_layout_图形缩小1;
            this.tsbZoomOut1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomOut1.Name = "tsbZoomOut1";
            this.tsbZoomOut1.Size = new System.Drawing.Size(24, 24);
            this.tsbZoomOut1.Text = "缩小";
            this.tsbZoomOut1.Click += new System.EventHandler(this.tsbZoomOut_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbLock
            // 
            this.tsbLock.AccessibleName = "锁定";
            this.tsbLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLock.Image = global::VelnoTix.Properties.Resources._lock1;
            this.tsbLock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLock.Name = "tsbLock";
            this.tsbLock.Size = new System.Drawing.Size(24, 24);
            this.tsbLock.Text = "toolStripButton1";
            this.tsbLock.ToolTipText = "锁定";
            this.tsbLock.Click += new System.EventHandler(this.tsbLock_Click);
            // 
            // tsbUnloack
            // 
            this.tsbUnloack.AccessibleName = "解锁";
            this.tsbUnloack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnloack.Image = global::VelnoTix.Properties.Resources._unlock;
            this.tsbUnloack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnloack.Name = "tsbUnloack";
            this.tsbUnloack.Size = new System.Drawing.Size(24, 24);
            this.tsbUnloack.Text = "toolStripButton2";
            this.tsbUnloack.ToolTipText = "解锁";
            this.tsbUnloack.Click += new System.EventHandler(this.tsbUnloack_Click);
            // 
            // toolStrip4
            // 
            this.toolStrip4.AccessibleName = "toolStrip4";
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip4.Location = new System.Drawing.Point(4, 33);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip4.Size = new System.Drawing.Size(105, 27);
            this.toolStrip4.TabIndex = 5;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsbRotationLeft1
            // 
            this.tsbRotationLeft1.AccessibleName = "向左旋转";
            this.tsbRotationLeft1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotationLeft1.Image = global::VelnoTix.Properties.Resources._20x20_layout_逆时针旋转;
            this.tsbRotationLeft1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotationLeft1.Name = "tsbRotationLeft1";
            this.tsbRotationLeft1.Size = new System.Drawing.Size(24, 24);
            this.tsbRotationLeft1.Text = "向左旋转";
            this.tsbRotationLeft1.Click += new System.EventHandler(this.tsbRotationLeft_Click);
            // 
            // tsbRotationRight1
            // 
            this.tsbRotationRight1.AccessibleName = "向右旋转";
            this.tsbRotationRight1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbRotationRight1.Image = global::VelnoTix.Properties.Resources._20x20_layout_顺时针旋转;
            this.tsbRotationRight1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRotationRight1.Name = "tsbRotationRight1";
            this.tsbRotationRight1.Size = new System.Drawing.Size(24, 24);
            this.tsbRotationRight1.Text = "向右旋转";
            this.tsbRotationRight1.Click += new System.EventHandler(this.tsbRotationRight_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbGroup1
            // 
            this.tsbGroup1.AccessibleName = "打组";
            this.tsbGroup1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGroup1.Image = global::VelnoTix.Properties.Resources._20x20_layout_给所选对象编组;
            this.tsbGroup1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGroup1.Name = "tsbGroup1";
            this.tsbGroup1.Size = new System.Drawing.Size(24, 24);
            this.tsbGroup1.Text = "打组";
            this.tsbGroup1.Click += new System.EventHandler(this.tsbGroup_Click);
            // 
            // tsbUnGroup1
            // 
            this.tsbUnGroup1.AccessibleName = "解散组";
            this.tsbUnGroup1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnGroup1.Image = global::VelnoTix.Properties.Resources._20x20_layout_取消编组;
            this.tsbUnGroup1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnGroup1.Name = "tsbUnGroup1";
            this.tsbUnGroup1.Size = new System.Drawing.Size(24, 24);
            this.tsbUnGroup1.Text = "解散组";
            this.tsbUnGroup1.Click += new System.EventHandler(this.tsbUnGroup_Click);
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip5.Location = new System.Drawing.Point(109, 33);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip5.Size = new System.Drawing.Size(136, 27);
            this.toolStrip5.TabIndex = 6;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip6.Location = new System.Drawing.Point(109, 33);
            this.toolStrip6.Name = "toolStripMain";
            this.toolStrip6.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip6.Size = new System.Drawing.Size(136, 27);
            this.toolStrip6.TabIndex = 7;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // tsbLayTop1
            // 
            this.tsbLayTop1.AccessibleName = "置顶";
            this.tsbLayTop1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayTop1.Image = global::VelnoTix.Properties.Resources._20x20_layout_层次转换;
            this.tsbLayTop1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayTop1.Name = "tsbLayTop1";
            this.tsbLayTop1.Size = new System.Drawing.Size(24, 24);
            this.tsbLayTop1.Text = "置顶";
            this.tsbLayTop1.Click += new System.EventHandler(this.tsbLayerTop_Click);
            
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
            this.toggleButton.Paint += this.toggleButton_Paint;
            this.toggleButton.MouseLeave += new System.EventHandler(this.toggleButton_MouseLeave);
            // 
            // tsbLayerBottom1
            // 
            this.tsbLayerBottom1.AccessibleName = "置底";
            this.tsbLayerBottom1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLayerBottom1.Image = global::VelnoTix.Properties.Resources._20x20_layout_层次转换2;
            this.tsbLayerBottom1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLayerBottom1.Name = "tsbLayerBottom1";
            this.tsbLayerBottom1.Size = new System.Drawing.Size(24, 24);
            this.tsbLayerBottom1.Text = "置底";
            this.tsbLayerBottom1.Click += new System.EventHandler(this.tsbLayerBottom_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 27);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 27);
            // 
            // tsbLock1
            // 
            this.tsbLock1.AccessibleName = "锁定";
            this.tsbLock1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLock1.Image = global::VelnoTix.Properties.Resources._lock1;
            this.tsbLock1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbLock1.Name = "tsbLock1";
            this.tsbLock1.Size = new System.Drawing.Size(24, 24);
            this.tsbLock1.ToolTipText = "锁定";
            this.tsbLock1.Click += new System.EventHandler(this.tsbLock_Click);
            // 
            // tsbUnloack1
            // 
            this.tsbUnloack1.AccessibleName = "解锁";
            this.tsbUnloack1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbUnloack1.Image = global::VelnoTix.Properties.Resources._unlock;
            this.tsbUnloack1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbUnloack1.Name = "tsbUnloack1";
            this.tsbUnloack1.Size = new System.Drawing.Size(24, 24);
            this.tsbUnloack1.Text = "toolStripButton2";
            this.tsbUnloack1.ToolTipText = "解锁";
            this.tsbUnloack1.Click += new System.EventHandler(this.tsbUnloack_Click);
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
            this.Size = new System.Drawing.Size(248, 110);
            this.Load += new System.EventHandler(this.PaintToolbarGroup1_Load); 
            this.toolbarContainer1.ResumeLayout(false);
            this.toolbarContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Its Checked value is the only state behind Opened and the width. The designer starts it
        /// at true.
        /// </summary>
        private Vellevia.Forms.ToggleButton toggleButton;
        /// <summary>
        /// Its right edge plus right margin defines _openWidth. It lays out toolStrip4, toolStrip5
        /// and toolStrip6 in flow order.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel toolbarContainer1;

		/// <summary>
		/// Holds the print-area alignment buttons and the two split buttons, with separators
		/// between the groups.
		/// </summary>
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
		/// <summary>
		/// Holds the selection-relative alignment buttons and the top and bottom layer buttons.
		/// </summary>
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
		/// <summary>
		/// Holds the rotation, group, fill, zoom and lock buttons. The designer hides the two fill
		/// buttons and separator 5.
		/// </summary>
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
		private System.Windows.Forms.ToolStripButton tsbZoomIn1;
		private System.Windows.Forms.ToolStripButton tsbZoomOut1;
		private System.Windows.Forms.ToolStripButton tsbLock;
		private System.Windows.Forms.ToolStripButton tsbUnloack;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		/// <summary>
		/// Holds a second set of rotation and group buttons, wired to the same handlers as the
		/// toolStrip3 buttons.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip4;
		private System.Windows.Forms.ToolStripButton tsbRotationLeft1;
		private System.Windows.Forms.ToolStripButton tsbRotationRight1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripButton tsbGroup1;
		private System.Windows.Forms.ToolStripButton tsbUnGroup1;
		/// <summary>
		/// Holds a second set of layer and lock buttons, wired to the handlers used by tsbLayTop,
		/// tsbLayerBottom, tsbLock and tsbUnloack.
		/// </summary>
		private System.Windows.Forms.ToolStrip toolStrip5;
       
        /// <summary>
        /// Holds a second set of zoom buttons, a separator and the tsbAlignment split button.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripButton tsbLayTop1;
        private System.Windows.Forms.ToolStripButton tsbLayerBottom1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripButton tsbLock1;
		private System.Windows.Forms.ToolStripButton tsbUnloack1;
        /// <summary>
        /// Its drop-down lists six alignment items and two split items. DropDown_Closing keeps it
        /// open after each item click.
        /// </summary>
        private Vellevia.Forms.ToolStripSplitCheckableButton tsbAlignment;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginTop;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginCenter;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginRight;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginMiddle;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmHorizontalSplit;
        private System.Windows.Forms.ToolStripMenuItem tsmVercitalSplit;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose(bool). It stays null if
        /// InitializeComponent has not run.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Backing field for DrawArea. It stays null until the setter runs, and the command
        /// handlers read it without a null check.
        /// </summary>
        private DrawArea _drawArea;
    }
}
