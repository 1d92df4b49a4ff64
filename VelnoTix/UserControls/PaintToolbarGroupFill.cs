/*
 * A collapsible toolbar group that shows and edits fill settings (hatch pattern, texture, line
 * style, line weight) for the objects selected in a DrawArea. When a DrawArea is assigned, its
 * selection changes flow into DisplayByFillFormat, which selects the matching combo box entries
 * while _ignoreStateChangedFlag keeps those programmatic changes from being sent back. When the
 * user picks an entry, the handler updates the area's DefaultFillFormat and sends a FillFormat
 * holding only the changed fields to SetSelectionObjectsFillFormat. Pattern and texture exclude
 * each other: choosing a non-zero entry in one resets the other to its first entry. The toggle
 * button's checked state decides whether the control shows the combo panel or only the button.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace VelnoTix.UserControls
{
    public partial class PaintToolbarGroupFill : UserControl, IDisposable
    {
        /// <summary>
        /// The group counts as open while the toggle button is checked; the designer starts it
        /// checked, so the control opens at its full width.
        /// </summary>
        public bool Opened { get { return toggleButton.Checked; } }
        private string _title = "填充";
        public string DisplayName => _title;

        /// <summary>
        /// Both widths are fixed in the constructor from the designer layout and only read by
        /// UpdateWidthByToggleState.
        /// </summary>
        private int _foldWidth;
        private int _openWidth;
        /// <summary>
        /// Set around each programmatic SelectedIndex change so the SelectedIndexChanged handlers
        /// exit before writing to any format.
        /// </summary>
        private bool _ignoreStateChangedFlag = false;

        private Image _toggleButtonImage = Properties.Resources._62x94_fill;

        /// <summary>
        /// Null whenever no DrawArea is assigned, so every handler that writes to it depends on
        /// _drawArea being set.
        /// </summary>
        public FillFormat DefaultFillFormat { get { return _drawArea?.DefaultFillFormat; } }
        /// <summary>
        /// Reused for every change: cleared with MakeEmpty, then given only the fields the changed
        /// combo box controls, so the selection's other fill settings are not touched.
        /// </summary>
        public FillFormat _paramsFillFormat = new FillFormat();

        DrawArea _drawArea = null;
        public DrawArea DrawArea
        {
            get { return _drawArea; }
            set
            {
                // Detaching before the field is replaced takes the handler off the old area; the
                // new area is subscribed only after it is stored, because AddDrawAreaEvents reads
                // the field.
                RemoveDrawAreaEvents();
                _drawArea = value;
                AddDrawAreaEvents();
                // Without a DrawArea the combo boxes would have nowhere to send changes, so the
                // whole control is disabled.
                this.Enabled = value != null;
            }
        }

        public PaintToolbarGroupFill()
        {
            // InitializeComponent must run first because the combo boxes and the width
            // calculations below use the controls it creates.
            InitializeComponent();
            InitToolStripComboBoxs();
            // Starts disabled and is enabled only once a non-null DrawArea is assigned.
            this.Enabled = false;

            toggleButton.OnToggled += ToggleButton_OnToggled;

            // Each pointer event repaints the button, because toggleButton_Paint chooses its
            // colors from the current pointer position and mouse buttons.
            toggleButton.MouseEnter += ToggleButtonPointerStateChanged;
            toggleButton.MouseLeave += ToggleButtonPointerStateChanged;
            toggleButton.MouseDown += ToggleButtonPointerStateChanged;
            toggleButton.MouseUp += ToggleButtonPointerStateChanged;

            // With the designer layout the button starts at 0 and is 62 wide, so the folded width
            // is 0 + 62 - 1 = 61.
            _foldWidth = toggleButton.Left + toggleButton.Width - 1;
            // The panel starts at 62, is 224 wide and has a right margin of 0, so the open width
            // is 286.
            _openWidth = containerPanel.Left + containerPanel.Width + containerPanel.Margin.Right;
        }

        private void AddDrawAreaEvents()
        {
            // A null area has no events, so assigning null only detaches from the previous area.
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged += new DrawArea.ItemSelectedChangedHandle(DrawArea_ItemSelectedChanged);
        }

        private void RemoveDrawAreaEvents()
        {
            if (_drawArea == null) return;
            // Removal works with a new delegate because delegates with the same target and method
            // compare equal.
            _drawArea.ItemSelectedChanged -= new DrawArea.ItemSelectedChangedHandle(DrawArea_ItemSelectedChanged);
        }

        private void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            // The fill format of the current selection may be null; DisplayByFillFormat then falls
            // back to the area's DefaultFillFormat.
            DisplayByFillFormat(_drawArea.GetFillFormatBySelectionObjects());
        }

        /// <summary>
        /// The first three tables map a combo box index to the enum value shown at that index; the
        /// fourth caches one TextureBrush per TextureStyle for drawing the texture list.
        /// </summary>
        Hashtable _hatchStyleHash = new Hashtable();
        Hashtable _textureHash = new Hashtable();
        Hashtable _lineStyleHash = new Hashtable();
        Hashtable _textureBrushHash = new Hashtable();
        /// <summary>
        /// Runs in the constructor while _drawArea is still null, so the SelectedIndex assignments
        /// here fire the change handlers, which return without writing to any format.
        /// </summary>
        private void InitToolStripComboBoxs()
        {
            _hatchStyleHash.Clear();
            cbbPattern.Items.Clear();
            // 添加自定义枚举
            foreach (HatchStyleEx item in Enum.GetValues(typeof(HatchStyleEx)))
            {
                // The index returned by Add is used as the key, so table keys always match the
                // combo box positions.
                int index = cbbPattern.Items.Add(item);
                _hatchStyleHash.Add(index, item);
            }
            // 添加系统枚举，跳过重复的值
            foreach (HatchStyle item in Enum.GetValues(typeof(HatchStyle)))
            {
                // Boxed enum values are equal only when both type and value match, so this skips
                // HatchStyle values already added as HatchStyle entries and never matches the
                // HatchStyleEx entries added above.
                if (_hatchStyleHash.ContainsValue(item)) continue;

                int index = cbbPattern.Items.Add(item);
                _hatchStyleHash.Add(index, item);
            }
            // Index 0 is the first HatchStyleEx value, which the pattern and texture handlers
            // treat as the entry that does not clear the other box.
            cbbPattern.SelectedIndex = 0;

            _textureHash.Clear();
            cbbTexture.Items.Clear();
            foreach (TextureStyle item in Enum.GetValues(typeof(TextureStyle)))
            {
                int index = cbbTexture.Items.Add(item);
                _textureHash.Add(index, item);
            }
            cbbTexture.SelectedIndex = 0;

            _lineStyleHash.Clear();
            cbbLineStyle.Items.Clear();
            // LineStyle.None is placed at index 0 on its own, so the loop below skips it wherever
            // it falls in the enum order.
            _lineStyleHash.Add(0, LineStyle.None);
            cbbLineStyle.Items.Add(LineStyle.None);
            foreach (LineStyle item in Enum.GetValues(typeof(LineStyle)))
            {
                if (_lineStyleHash.ContainsValue(item)) continue;

                int index = cbbLineStyle.Items.Add(item);
                _lineStyleHash.Add(index, item);
            }
            // Index 1 is the first line style after None.
            cbbLineStyle.SelectedIndex = 1;

            cbbLineWeight.SelectedIndex = 0;
        }

        /// <summary>
        /// 按开闭状态变化控件宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// Shared by MouseEnter, MouseLeave, MouseDown and MouseUp so the button is redrawn in its
        /// hover, pressed or normal colors.
        /// </summary>
        private void ToggleButtonPointerStateChanged(object sender, EventArgs e)
        {
            toggleButton.Invalidate();
        }

        #region 覆盖事件

        /// <summary>
        /// Runs when the control is disposed through an IDisposable reference and detaches the
        /// OnToggled handler added in the constructor.
        /// </summary>
        void IDisposable.Dispose()
        {
            toggleButton.OnToggled -= ToggleButton_OnToggled;
        }

        /// <summary>
        /// 重画边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            // DrawBorder takes left, top, right and bottom in that order; only the right edge has
            // a width, so this draws a single 1-pixel line on the panel's right side.
            ControlPaint.DrawBorder(
                e.Graphics,
                containerPanel.ClientRectangle,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid
            );
        }

        /// <summary>
        /// 按开闭状态变化控件宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleButton_Click(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        /// <summary>
        /// 按开闭状态变化控件宽度
        /// </summary>
        private void UpdateWidthByToggleState()
        {
            // For example, with the designer sizes a checked button gives 286 and an unchecked one
            // gives 61.
            this.Width = this.Opened ? _openWidth : _foldWidth;
        }

        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            // Applies the initial toggle state once the control is loaded, since the designer size
            // of 301 matches neither width.
            UpdateWidthByToggleState();
        }

        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color backcolorTop = Color.White;
            Color backcolorBottom = Color.White;
            if (toggleButton.Checked)
            {
                // The button sits at this control's origin, so converting its client rectangle
                // with this control's RectangleToScreen gives the button's screen area to test
                // against the pointer.
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    backcolorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    backcolorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    // Inside the button, a held left button picks the pressed colors; any other
                    // button state picks the hover colors.
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        backcolorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        backcolorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        backcolorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        backcolorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }
                //背景色替代图片的背景
                using (LinearGradientBrush brush =
                       new LinearGradientBrush(toggleButton.ClientRectangle, backcolorTop, backcolorBottom,
                           LinearGradientMode.Vertical))
                {
                    // The gradient is filled first so the image drawn next appears over these
                    // colors.
                    g.FillRectangle(brush, ClientRectangle);
                }
            }
            else
            {
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    backcolorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    backcolorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        backcolorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        backcolorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        backcolorTop = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        backcolorBottom = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }
                //背景色替代图片的背景
                using (LinearGradientBrush brush =
                       new LinearGradientBrush(toggleButton.ClientRectangle, backcolorTop, backcolorBottom,
                           LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, ClientRectangle);
                }
            }
            //画图片
            Rectangle rect = new Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
            // The image is stretched over the whole button on top of the gradient.
            g.DrawImage(_toggleButtonImage, rect);

            // 画边框
            ControlPaint.DrawBorder(
                e.Graphics,
                toggleButton.ClientRectangle,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid
            );

            // The tip text is fetched again on every paint, so it follows the current language
            // without a separate update.
            toggleButton.TipText = MultiLanguage.GetContorlText("填充");
        }
        #endregion

        private void timer1_Tick(object sender, EventArgs e)
        {
            toggleButton.Invalidate();
        }

        internal void DisplayByFillFormat(FillFormat format)
        {
            // A null format is replaced by the area's default format, and the method runs once
            // more on that value.
            if (format == null)
            {
                Debug.Assert(DefaultFillFormat != null);
                DisplayByFillFormat(DefaultFillFormat);
                return;
            }
            // A null field clears that box's selection; the change handlers return on index -1, so
            // nothing is written back.
            if (format.FillPattern == null)
            {
                cbbPattern.SelectedIndex = -1;
            }
            else
            {
                for (int i = 0; i < cbbPattern.Items.Count; i++)
                {
                    // Entries are matched by integer value; HatchStyleEx entries come first, so if
                    // one shares a value with a HatchStyle entry, the HatchStyleEx entry is
                    // chosen. If nothing matches, the current selection stays as it is.
                    if ((int)_hatchStyleHash[i] == format.FillPattern)
                    {
                        // The flag makes comboBoxPattern_SelectedIndexChanged return before it
                        // writes to DefaultFillFormat or the selection.
                        _ignoreStateChangedFlag = true;
                        cbbPattern.SelectedIndex = i;
                        _ignoreStateChangedFlag = false;
                        break;
                    }
                }
            }
            if (format.FillTexture == null)
            {
                cbbTexture.SelectedIndex = -1;
            }
            else
            {
                for (int i = 0; i < cbbTexture.Items.Count; i++)
                {
                    if ((int)_textureHash[i] == format.FillTexture.Value)
                    {
                        _ignoreStateChangedFlag = true;
                        cbbTexture.SelectedIndex = i;
                        _ignoreStateChangedFlag = false;
                        break;
                    }
                }
            }

            if (format.LineStyle == null)
            {
                cbbLineStyle.SelectedIndex = -1;
            }
            else
            {
                for (int i = 0; i < cbbLineStyle.Items.Count; i++)
                {
                    if ((LineStyle)_lineStyleHash[i] == format.LineStyle.Value)
                    {
                        _ignoreStateChangedFlag = true;
                        cbbLineStyle.SelectedIndex = i;
                        _ignoreStateChangedFlag = false;
                        break;
                    }
                }
            }

            // The loop below still runs for a null weight, but the text it builds is " pt.", which
            // matches no entry, so the box stays cleared.
            if (format.LineWeight == null)
            {
                cbbLineWeight.SelectedIndex = -1;
            }
            for (int i = 0; i < cbbLineWeight.Items.Count; i++)
            {
                // The weight is turned into item text before comparing, for example 1.5 becomes
                // "1.5 pt." and selects index 4, and 1 becomes "1 pt." and selects index 3.
                if (cbbLineWeight.Items[i].Equals(format.LineWeight + " pt."))
                {
                    _ignoreStateChangedFlag = true;
                    cbbLineWeight.SelectedIndex = i;
                    _ignoreStateChangedFlag = false;
                    break;
                }
            }
            // Repaints the control so the owner-drawn boxes show the new selections.
            Refresh();
        }

        private void comboBoxPattern_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // With OwnerDrawVariable this makes each pattern entry in the drop-down list 40 pixels
            // tall, giving room for the swatch.
            e.ItemHeight = 40;
        }

        private void comboBoxPattern_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            // Index -1 means nothing is selected, so there is nothing to draw.
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics g = e.Graphics;
            if (_hatchStyleHash[e.Index].Equals(HatchStyleEx.None))
            {
                string noneText = "（无）";
                StringFormat formatString = new StringFormat();
                formatString.Alignment = StringAlignment.Center;
                // In the closed box's edit area the text is only centered horizontally; list
                // entries are also centered vertically.
                if (!e.State.HasFlag(DrawItemState.ComboBoxEdit))
                {
                    formatString.LineAlignment = StringAlignment.Center;
                }
                Rectangle textRect = e.Bounds;
                // The text rectangle is moved 3 pixels down before the string is drawn.
                textRect.Offset(0, 3);
                using (Font font = new Font(FontFamily.GenericSerif, 9))
                {
                    g.DrawString(noneText, font, Brushes.Black, textRect, formatString);
                }
            }
            else if (_hatchStyleHash[e.Index] is HatchStyleEx)
            {
                Rectangle rect = e.Bounds;
                rect.Inflate(-1, -1);
                HatchStyleEx myStyle = (HatchStyleEx)_hatchStyleHash[e.Index];
                // Only White and Black get a solid fill; any other non-None HatchStyleEx entry
                // shows just the background.
                if (myStyle == HatchStyleEx.White)
                {
                    g.FillRectangle(Brushes.White, rect);
                }
                if (myStyle == HatchStyleEx.Black)
                {
                    g.FillRectangle(Brushes.Black, rect);
                }
            }
            else
            {
                HatchStyle style = (HatchStyle)_hatchStyleHash[e.Index];
                // Each system HatchStyle is shown as a black pattern on white inside the bounds
                // shrunk by 1 pixel on each side.
                HatchBrush brush = new HatchBrush(style, Color.Black, Color.White);
                Rectangle rect = e.Bounds;
                rect.Inflate(-1, -1);
                g.FillRectangle(brush, rect);
                brush.Dispose();                
            }
            // The 3D border is drawn only on list entries, not in the closed box.
            if (!e.State.HasFlag(DrawItemState.ComboBoxEdit))
            {
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            }
        }

        private void comboBoxTexture_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 40;
        }

        private void comboBoxTexture_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Uses the same layout as the pattern list, with a tiled texture brush filling the
            // full bounds instead of a hatch.
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics g = e.Graphics;
            if (_textureHash[e.Index].Equals(TextureStyle.None))
            {
                string noneText = "（无）";
                StringFormat formatString = new StringFormat();
                formatString.Alignment = StringAlignment.Center;
                if (!e.State.HasFlag(DrawItemState.ComboBoxEdit))
                {
                    formatString.LineAlignment = StringAlignment.Center;
                }
                Rectangle textRect = e.Bounds;
                textRect.Offset(0, 3);
                using (Font font = new Font(FontFamily.GenericSerif, 9))
                {
                    g.DrawString(noneText, font, Brushes.Black, textRect, formatString);
                }
            }
            else
            {
                TextureStyle style = (TextureStyle)_textureHash[e.Index];
                // The brush comes from the cache and is shared across draws, so it is not disposed
                // here.
                TextureBrush brush = GetTextureBrushFromCache(style);
                g.FillRectangle(brush, e.Bounds);
            }
            if (!e.State.HasFlag(DrawItemState.ComboBoxEdit))
            {
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
            }
        }

        /// <summary>
        /// 从缓存中获取TextureBrush
        /// </summary>
        /// <param name="textureStyle"></param>
        /// <returns></returns>
        private TextureBrush GetTextureBrushFromCache(TextureStyle textureStyle)
        {
            // Brushes are created on first use for each style and then reused; the returned brush
            // belongs to the cache, so callers must not dispose it.
            if (!_textureBrushHash.ContainsKey(textureStyle))
            {
                Image image = TextureManager.GetTextureStyle(textureStyle);
                TextureBrush brush = new TextureBrush(image);
                _textureBrushHash.Add(textureStyle, brush);
            }
            // The key is always present at this point, so the lookup returns the cached brush.
            return (_textureBrushHash[textureStyle]) as TextureBrush;
        }

        private void comboBoxLineStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics g = e.Graphics;
            if (_lineStyleHash[e.Index].Equals(LineStyle.None))
            {
                string noneText = "（无）";
                Rectangle rect = e.Bounds;
                rect.Offset(0, 3);
                using (StringFormat formatString = new StringFormat())
                using (Font font = new Font(FontFamily.GenericSerif, 9))
                {
                    formatString.Alignment = StringAlignment.Center;
                    formatString.LineAlignment = StringAlignment.Center;
                    g.DrawString(noneText, font, Brushes.Black, rect, formatString);
                }
            }
            else
            {
                // The line style value is used directly as a DashStyle; when DashPatternManager
                // supplies a pattern for it, that pattern is applied on top.
                DashStyle style = (DashStyle)_lineStyleHash[e.Index];
                Pen drawPen = new Pen(Color.Black);
                drawPen.DashStyle = style;
                var dashPattern = DashPatternManager.GetDefaultDashPattern(style);
                if (dashPattern != null)
                {
                    drawPen.DashPattern = dashPattern;
                }
                // The line runs across the vertical middle of the entry; for example, bounds from
                // 20 to 40 give y = 30.
                var middleY = e.Bounds.Top + (e.Bounds.Bottom - e.Bounds.Top) / 2;
                g.DrawLine(drawPen, new Point(e.Bounds.Left, middleY),
                    new Point(e.Bounds.Right, middleY));
                drawPen.Dispose();
            }
        }

        private void comboBoxLineWeight_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            e.DrawBackground();
            e.DrawFocusRectangle();
            Graphics g = e.Graphics;
            // Weight entries are plain strings from the designer, so their text is drawn directly.
            string weightText = (string)cbbLineWeight.Items[e.Index];
            Rectangle rect = e.Bounds;
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                g.DrawString(weightText, font, Brushes.Black, rect);
            }
        }

        #region 控件值变化事件

        private void comboBoxPattern_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 comes from DisplayByFillFormat clearing the box, so nothing is written.
            if (cbbPattern.SelectedIndex < 0) return;
            // Any entry other than index 0 clears the texture: the default texture becomes None
            // and the texture box moves to its first entry. This reset runs even while the flag is
            // set, so displaying a format with a non-zero pattern also clears the default texture.
            if (cbbPattern.SelectedIndex != 0)
            {
                // The flag keeps the texture handler from sending its own update. The earlier
                // value is restored rather than false, so a call made from DisplayByFillFormat
                // stays suppressed below.
                bool wasIgnoring = _ignoreStateChangedFlag;
                _ignoreStateChangedFlag = true;
                DefaultFillFormat.FillTexture = (int)TextureStyle.None;
                cbbTexture.SelectedIndex = 0;
                _ignoreStateChangedFlag = wasIgnoring;
            }
            if (_drawArea == null) return;
            // When the index was set by DisplayByFillFormat, the change came from the selection,
            // so it is not sent back to it.
            if (_ignoreStateChangedFlag) return;
            DefaultFillFormat.FillPattern = (int)_hatchStyleHash[cbbPattern.SelectedIndex];

            // Pattern and texture are sent together so that the texture cleared above is also
            // applied to the selected objects.
            _paramsFillFormat.MakeEmpty();
            _paramsFillFormat.FillPattern = DefaultFillFormat.FillPattern;
            _paramsFillFormat.FillTexture = DefaultFillFormat.FillTexture;
            _drawArea.SetSelectionObjectsFillFormat(_paramsFillFormat);
        }

        private void comboBoxTexture_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbTexture.SelectedIndex < 0) return;
            if (cbbTexture.SelectedIndex != 0)
            {
                bool wasIgnoring = _ignoreStateChangedFlag;
                _ignoreStateChangedFlag = true;
                DefaultFillFormat.FillPattern = (int)HatchStyleEx.None;
                cbbPattern.SelectedIndex = 0;
                _ignoreStateChangedFlag = wasIgnoring;
            }
            if (_drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            // Mirrors the pattern handler: a non-zero texture first sets the default pattern to
            // None and moves the pattern box to its first entry, then both values are sent.
            DefaultFillFormat.FillTexture = (int)_textureHash[cbbTexture.SelectedIndex];

            _paramsFillFormat.MakeEmpty();
            _paramsFillFormat.FillTexture = DefaultFillFormat.FillTexture;
            _paramsFillFormat.FillPattern = DefaultFillFormat.FillPattern;
            _drawArea.SetSelectionObjectsFillFormat(_paramsFillFormat);
        }

        private void comboBoxLineStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbLineStyle.SelectedIndex < 0) return;
            if (_drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            // Only the line style is placed in the parameters, so the selection's fill and weight
            // stay unchanged.
            DefaultFillFormat.LineStyle = (LineStyle)_lineStyleHash[cbbLineStyle.SelectedIndex];

            _paramsFillFormat.MakeEmpty();
            _paramsFillFormat.LineStyle = DefaultFillFormat.LineStyle;
            _drawArea.SetSelectionObjectsFillFormat(_paramsFillFormat);
        }

        private void comboBoxLineWeight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbLineWeight.SelectedIndex < 0) return;
            if (_drawArea == null) return;
            if (_ignoreStateChangedFlag) return;
            string strWeight = (string)cbbLineWeight.SelectedItem;
            // The unit suffix is removed before parsing; for example, "2.25 pt." becomes "2.25"
            // and gives a weight of 2.25.
            DefaultFillFormat.LineWeight = ValidationUtil.FloatParse(strWeight.Replace(" pt.", ""));

            _paramsFillFormat.MakeEmpty();
            _paramsFillFormat.LineWeight = DefaultFillFormat.LineWeight;
            _drawArea.SetSelectionObjectsFillFormat(_paramsFillFormat);
        }

        #endregion
    }
}
