/*
 * Implements a collapsible colour toolbar group that shows and edits four colours (font, fill,
 * line and background) for a DrawArea. A toggle button on the left folds the control to roughly
 * the button's width or opens it to show both tool strips, and it paints its own gradient
 * background from its checked state and the pointer position. Assigning DrawArea subscribes to the
 * area's selection and default-format events, which push colours into the split buttons through
 * DisplayByColorFormat. Clicking a split button's main part stores its colour in the area's
 * default format and applies it to the selected objects. Opening its drop-down shows a ColorDialog
 * and, on OK, does the same with the chosen colour.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Properties;
using Vellevia.Forms;

namespace VelnoTix.UserControls
{
    /// <summary>
    /// 颜色工具栏容器控件
    /// </summary>
    public partial class PaintToolbarGroupColor : UserControl, IDisposable
    {
        /// <summary>
        /// Returned unchanged by DisplayName; the toggle button's tooltip is looked up separately
        /// from its own literal in toggleButton_Paint.
        /// </summary>
        private string _title = "颜色";

        /// <summary>
        /// These are the two widths UpdateWidthByToggleState switches between, taken once from the
        /// designer layout. Folded covers the toggle button less one pixel (0 + 62 - 1 = 61).
        /// Opened reaches the container's right margin (62 + 151 + 0 = 213).
        /// </summary>
        private int _foldWidth;
        private int _openWidth;
        /// <summary>
        /// The open state is simply the toggle button's Checked flag, which InitializeComponent
        /// sets to true, so the control starts opened.
        /// </summary>
        public bool Opened { get { return this.toggleButton.Checked; } }
        /// <summary>
        /// 控件标题
        /// </summary>
        public string DisplayName { get { return _title; } }

        /// <summary>
        /// Drawn stretched over the whole toggle button on every paint, after the gradient, so it
        /// sits on top.
        /// </summary>
        private Image _toggleButtonImage = Properties.Resources._62x94_color;

        private DrawArea _drawArea;
        /// <summary>
        /// Null whenever no DrawArea is assigned; the split-button click handlers write straight
        /// into the object returned here.
        /// </summary>
        public ColorFormat DefaultColorFormat { get { return _drawArea == null ? null : _drawArea.DefaultColorFormat; } }
        public DrawArea DrawArea
        {
            get { return _drawArea; }
            // The handlers are moved from the old area to the new one around the swap, so a
            // replaced area no longer updates this control. The control stays disabled while the
            // value is null.
            set
            {
                RemoveDrawAreaEvents();
                _drawArea = value;
                AddDrawAreaEvents();

                this.Enabled = value != null;
            }
        }

        /// <summary>
        /// Shared scratch format. Each colour handler empties it and sets a single channel before
        /// passing it on, so channels left over from an earlier call are never sent along.
        /// </summary>
        public ColorFormat _paramsColorFormat = new ColorFormat();

        public PaintToolbarGroupColor()
        {
            InitializeComponent();

            // Starts disabled; the DrawArea setter enables it once a non-null area is assigned.
            this.Enabled = false;

            this.toggleButton.OnToggled += ToggleButton_OnToggled;
            // Pointer enter, leave, press and release only trigger a repaint, because
            // toggleButton_Paint reads the live mouse position and buttons to pick its colours.
            this.toggleButton.MouseEnter += ToggleButtonPointerStateChanged;
            this.toggleButton.MouseLeave += ToggleButtonPointerStateChanged;
            this.toggleButton.MouseDown += ToggleButtonPointerStateChanged;
            this.toggleButton.MouseUp += ToggleButtonPointerStateChanged;

            // Must follow InitializeComponent, which sets the positions, sizes and margin read
            // here.
            this._foldWidth = this.toggleButton.Left + this.toggleButton.Width - 1;
            this._openWidth = this.toolbarContainer1.Left + this.toolbarContainer1.Width + this.toolbarContainer1.Margin.Right;

            this.toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
            this.toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
        }


        private void AddDrawAreaEvents()
        {
            // A null area is allowed: nothing is subscribed, and RemoveDrawAreaEvents likewise
            // skips a null area.
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged += DrawArea_ItemSelectedChanged;
            _drawArea.DefaultColorFormatChanged += DrawArea_DefaultColorFormatChanged;
        }

        private void RemoveDrawAreaEvents()
        {
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged -= DrawArea_ItemSelectedChanged;
            _drawArea.DefaultColorFormatChanged -= DrawArea_DefaultColorFormatChanged;
        }

        private void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            // Shows the colours of the current selection; this handler is attached only while
            // _drawArea is non-null.
            this.DisplayByColorFormat(_drawArea.GetColorFormatBySelectionObjects());
        }

        private void DrawArea_DefaultColorFormatChanged(object sender, EventArgs e)
        {
            if (_drawArea == null) return;
            this.DisplayByColorFormat(_drawArea.DefaultColorFormat);
        }

        #region IDisposable 成员

        void IDisposable.Dispose()
        {
            // Only the toggled handler is detached here; the area events and the pointer handlers
            // stay attached.
            this.toggleButton.OnToggled -= ToggleButton_OnToggled;
        }

        #endregion

        #region 公共方法

        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            this.UpdateWidthByToggleState();
        }

        #endregion

        #region 事件

        private void ToggleButtonPointerStateChanged(object sender, EventArgs e)
        {
            // The new pointer state only affects colours chosen during paint, so invalidating is
            // enough.
            this.toggleButton.Invalidate();
        }

        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            //绘制一个边
            Rectangle bound = this.toolbarContainer1.ClientRectangle;
            // Only the right edge gets a 1-pixel line; the other three edge widths are 0.
            ControlPaint.DrawBorder(e.Graphics,
                                                                bound,
                                                                System.Drawing.Color.DimGray,//左
                                                                0, ButtonBorderStyle.Solid,
                                                                System.Drawing.Color.DimGray,//上
                                                                0, ButtonBorderStyle.Solid,
                                                                System.Drawing.Color.DimGray,//右
                                                                1, ButtonBorderStyle.Solid,
                                                                System.Drawing.Color.DimGray,//下
                                                                0, ButtonBorderStyle.Solid);
        }

        private void toggleButton_Click(object sender, EventArgs e)
        {
            // This handler and OnToggled both recompute the width from Checked, so the result is
            // the same whichever runs. Invalidating refreshes the state-dependent colours.
            this.UpdateWidthByToggleState();
            this.toggleButton.Invalidate();
        }

        /// <summary>
        /// 根据控件状态计算合适的宽度
        /// </summary>
        private void UpdateWidthByToggleState()
        {
            // With the designer layout, opened gives 213 and folded gives 61, which hides the tool
            // strips.
            this.Width = this.Opened ? this._openWidth : this._foldWidth;
        }

        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            // Applies the initial width, since the designer size of 229 matches neither state.
            this.UpdateWidthByToggleState();
        }

        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            System.Drawing.Color topColor = System.Drawing.Color.White;
            System.Drawing.Color bottomColor = System.Drawing.Color.White;
            #region 绘制按钮的背景色
            // While checked (opened) the NORMAL colour pairs are used, otherwise the CHECKED
            // pairs. Within each set, a pointer outside gives the plain pair, a pointer over with
            // the left button held gives DOWN, and a pointer over otherwise gives OVER.
            if (toggleButton.Checked)
            {
                // The button sits at (0, 0) in this control, so converting its client rectangle
                // through this control gives the button's screen area.
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    // Equals matches only when the left button is the sole button held.
                    if (Control.MouseButtons.Equals(MouseButtons.Left))
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }
                // Vertical gradient from the top colour to the bottom colour over the button's
                // height; the fill is limited to the button's own surface by its paint graphics.
                using (LinearGradientBrush brush = new LinearGradientBrush(
                     toggleButton.ClientRectangle,
                     topColor,
                     bottomColor,
                     LinearGradientMode.Vertical))
                    graphics.FillRectangle(brush, this.ClientRectangle);

            }
            else
            {
                if (!this.RectangleToScreen(toggleButton.ClientRectangle).Contains(Control.MousePosition))
                {
                    topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (Control.MouseButtons.Equals(MouseButtons.Left))
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }
                using (LinearGradientBrush brush = new LinearGradientBrush(
                      toggleButton.ClientRectangle,
                      topColor,
                      bottomColor,
                      LinearGradientMode.Vertical))
                    graphics.FillRectangle(brush, this.ClientRectangle);
            }

            Rectangle rectContent = new Rectangle(0,
                                                                                0,
                                                                                this.toggleButton.Size.Width,
                                                                                this.toggleButton.Size.Height);
            graphics.DrawImage(this._toggleButtonImage, rectContent);
            #endregion
            // Left and right edges get 1-pixel lines; top and bottom get none.
            ControlPaint.DrawBorder(e.Graphics,
                                    toggleButton.ClientRectangle,
                                    System.Drawing.Color.DimGray,
                                    1, ButtonBorderStyle.Solid,
                                    System.Drawing.Color.DimGray,
                                    0, ButtonBorderStyle.Solid,
                                    System.Drawing.Color.DimGray,
                                    1, ButtonBorderStyle.Solid,
                                    System.Drawing.Color.DimGray,
                                    0, ButtonBorderStyle.Solid);
            // The tooltip text is refreshed on every paint from the localised lookup of the title.
            this.toggleButton.TipText = MultiLanguage.GetContorlText("颜色");
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is created disabled; whenever enabled, each tick only repaints the toggle
            // button.
            this.toggleButton.Invalidate();
        }

        #endregion


        #region 类内部方法

        /// <summary>
        /// 将控件内部显示更改为与颜色格式相对应
        /// </summary>
        /// <param name="format"></param>
        internal void DisplayByColorFormat(ColorFormat format)
        {
            // A null format leaves every swatch as it is. A channel without a value also keeps its
            // previous colour, since the split buttons show their text in ForeColor as the swatch.
            if (format == null) return;
            if (format.FontColor.HasValue)
            {
                this.toolStripSplitButtonFontColor.ForeColor = format.FontColor.Value;
            }

            if (format.FillColor.HasValue)
            {
                this.toolStripSplitButtonFillColor.ForeColor = format.FillColor.Value;
            }

            if (format.LineColor.HasValue)
            {
                this.toolStripSplitButtonLineColor.ForeColor = format.LineColor.Value;
            }

            if (format.BackColor.HasValue)
            {
                this.toolStripSplitButtonBackColor.ForeColor = format.BackColor.Value;
            }
        }

        #endregion

        #region 颜色设置控件事件

        private void toolStripSplitButtonFontColor_ButtonClick(object sender, EventArgs e)
        {
            // The button's current ForeColor becomes the area's default font colour before it is
            // applied to the selection.
            DefaultColorFormat.FontColor = this.toolStripSplitButtonFontColor.ForeColor;
            if (this._drawArea == null) return;
            // Emptying first means SetSelectionObjectsColorFormat receives only the font colour.
            this._paramsColorFormat.MakeEmpty();
            this._paramsColorFormat.FontColor = DefaultColorFormat.FontColor;
            this._drawArea.SetSelectionObjectsColorFormat(this._paramsColorFormat);
        }

        private void toolStripSplitButtonFontColor_DropDownOpening(object sender, EventArgs e)
        {
            // Opening the drop-down shows a colour dialog instead of a list. Cancel leaves the
            // swatch, the default format and the selection unchanged.
            ColorDialog colorDialog = new ColorDialog();
            DialogResult result = colorDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // ForeColor must be set first: PerformButtonClick raises ButtonClick, which reads
                // the colour back from ForeColor and rebuilds _paramsColorFormat itself.
                this.toolStripSplitButtonFontColor.ForeColor = colorDialog.Color;
                this._paramsColorFormat.MakeEmpty();
                this._paramsColorFormat.FontColor = colorDialog.Color;
                this.toolStripSplitButtonFontColor.PerformButtonClick();
            }
        }

        private void toolStripSplitButtonFillColor_ButtonClick(object sender, EventArgs e)
        {
            // Same steps as the font-colour click, for the fill channel: store as default, then
            // send only the fill colour to the selection.
            DefaultColorFormat.FillColor = this.toolStripSplitButtonFillColor.ForeColor;
            if (this._drawArea == null) return;
            this._paramsColorFormat.MakeEmpty();
            this._paramsColorFormat.FillColor = DefaultColorFormat.FillColor;
            this._drawArea.SetSelectionObjectsColorFormat(this._paramsColorFormat);
        }

        private void toolStripSplitButtonFillColor_DropDownOpening(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            DialogResult result = colorDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Set before PerformButtonClick, because the click handler reads the fill colour
                // from this ForeColor.
                this.toolStripSplitButtonFillColor.ForeColor = colorDialog.Color;

                this._paramsColorFormat.MakeEmpty();
                this._paramsColorFormat.FillColor = colorDialog.Color;
                this.toolStripSplitButtonFillColor.PerformButtonClick();
            }
        }

        private void toolStripSplitButtonLineColor_ButtonClick(object sender, EventArgs e)
        {
            // Same steps as the font-colour click, for the line channel.
            DefaultColorFormat.LineColor = this.toolStripSplitButtonLineColor.ForeColor;
            if (this._drawArea == null) return;
            this._paramsColorFormat.MakeEmpty();
            this._paramsColorFormat.LineColor = DefaultColorFormat.LineColor;
            this._drawArea.SetSelectionObjectsColorFormat(this._paramsColorFormat);
        }

        private void toolStripSplitButtonLineColor_DropDownOpening(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            DialogResult result = colorDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Set before PerformButtonClick, because the click handler reads the line colour
                // from this ForeColor.
                this.toolStripSplitButtonLineColor.ForeColor = colorDialog.Color;
                this._paramsColorFormat.MakeEmpty();
                this._paramsColorFormat.LineColor = colorDialog.Color;
                this.toolStripSplitButtonLineColor.PerformButtonClick();
            }
        }

        private void toolStripSplitButtonBackColor_ButtonClick(object sender, EventArgs e)
        {
            // Same steps as the font-colour click, for the background channel.
            DefaultColorFormat.BackColor = this.toolStripSplitButtonBackColor.ForeColor;
            if (this._drawArea == null) return;
            this._paramsColorFormat.MakeEmpty();
            this._paramsColorFormat.BackColor = DefaultColorFormat.BackColor;
            this._drawArea.SetSelectionObjectsColorFormat(this._paramsColorFormat);
        }

        private void toolStripSplitButtonBackColor_DropDownOpening(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            DialogResult result = colorDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // Set before PerformButtonClick, because the click handler reads the background
                // colour from this ForeColor.
                this.toolStripSplitButtonBackColor.ForeColor = colorDialog.Color;
                this._paramsColorFormat.MakeEmpty();
                this._paramsColorFormat.BackColor = colorDialog.Color;
                this.toolStripSplitButtonBackColor.PerformButtonClick();
            }
        }
        #endregion
    }
}
