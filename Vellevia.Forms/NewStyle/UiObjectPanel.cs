/*
 * Draws an object palette: a header row, an optional tip box, a grid of item tiles and an optional
 * full-width button pinned to the bottom. Relayout turns ClientSize into cached rectangles and is
 * rerun on resize and on every layout-affecting setter. OnPaint and hit-testing both read those
 * rectangles, shifting tiles up by _scrollY so that only tile positions scroll. Mouse move keeps
 * hover state, mouse down records the pressed tile or button, and mouse up raises the matching
 * event. The constructor creates every font, pen and brush once, and Dispose releases them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>
    /// 【对象库面板 · NewStyle】
    /// 自绘控件：标题行（圆圈图标、标题、副标题、齿轮图标）、提示文本、对象瓷砖网格、
    /// 底部 "显示全部对象" 按钮。鼠标悬停时高亮并显示手型光标；单击瓷砖 / 齿轮 / 按钮
    /// 分别触发 ItemClicked / SettingsClicked / ShowAllClicked。
    /// 对象列表完全由使用方通过 Items / SetItems 传入。
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public class UiObjectPanel : Control
    {
        #region ---- 布局常量 ----

        /// <summary>
        /// Outer margin on the left, right and bottom, gap to the right of the gear, and the size
        /// of the header ring.
        /// </summary>
        private const int Pad = 12;
        /// <summary>
        /// The divider is drawn at this y, and TileHeight cannot go below it.
        /// </summary>
        private const int HeaderHeight = 40;
        /// <summary>
        /// Gap between tiles in both directions, and between the tile area and the bottom button.
        /// </summary>
        private const int TileGap = 10;
        private const int MoreHeight = 34;

        private int _columns = 2;
        private int _tileHeight = 76;
        private string _tipText;
        private string _showAllText;
        private bool _showSettings = true;

        #endregion

        /// <summary>
        /// Items fill the grid row by row in list order.
        /// </summary>
        private readonly List<UiObjectItem> _items = new List<UiObjectItem>();
        /// <summary>
        /// Parallel to _items, in content coordinates before scrolling. It stays empty while the
        /// client area has no size, so every loop checks both counts.
        /// </summary>
        private readonly List<Rectangle> _tileRects = new List<Rectangle>();
        /// <summary>
        /// _viewRect is the band between the header or tip and the bottom button. Tiles are clipped
        /// to it and hit-tested only inside it.
        /// </summary>
        private Rectangle _tipRect, _gearRect, _moreRect, _viewRect;
        /// <summary>
        /// _scrollY is a pixel offset that ClampScroll keeps within 0..MaxScroll.
        /// </summary>
        private int _contentHeight, _scrollY;
        /// <summary>
        /// -1 means no tile is hovered or pressed.
        /// </summary>
        private int _hotIndex = -1, _pressedIndex = -1;
        private bool _hotGear, _hotMore, _pressedMore;

        /// <summary>
        /// 瓷砖的列数（默认 2 列，最小 1）。
        /// </summary>
        [System.ComponentModel.DefaultValue(2)]
        public int Columns
        {
            get { return _columns; }
            // Values below 1 become 1, and the tile widths are recomputed for the new count.
            set { _columns = System.Math.Max(1, value); Relayout(); Invalidate(); }
        }

        /// <summary>
        /// 单个对象瓷砖的高度（默认 76px，最小为标题行高度）。
        /// </summary>
        [System.ComponentModel.DefaultValue(76)]
        public int TileHeight
        {
            get { return _tileHeight; }
            // Clamped to HeaderHeight, so a tile is never shorter than 40 px.
            set { _tileHeight = System.Math.Max(HeaderHeight, value); Relayout(); Invalidate(); }
        }

        /// <summary>
        /// Title and Subtitle are read only when the header is painted, and assigning them does not
        /// call Invalidate.
        /// </summary>
        public string Title { get; set; }
        public string Subtitle { get; set; }

        /// <summary>
        /// 顶部提示文本；为空时不显示提示区域。
        /// 赋新值后面板会重新布局。
        /// </summary>
        public string TipText
        {
            get { return _tipText; }
            // Relayout runs because the tip height decides where the grid starts.
            set { _tipText = value; Relayout(); Invalidate(); }
        }

        public string ShowAllText
        {
            get { return _showAllText; }
            // Empty text removes the button, and the tile area then reaches down to the bottom
            // margin.
            set { _showAllText = value; Relayout(); Invalidate(); }
        }

        /// <summary>控制右上角齿轮按钮的显示（无设置界面时可隐藏）。</summary>
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowSettingsButton
        {
            get { return _showSettings; }
            // Only a repaint is needed, because Relayout computes _gearRect either way and hit
            // tests check _showSettings.
            set { _showSettings = value; Invalidate(); }
        }

        /// <summary>单击某个对象瓷砖时触发（前提：该瓷砖 Enabled 为 true）。</summary>
        public event System.EventHandler<UiObjectItemEventArgs> ItemClicked;

        /// <summary>单击右上角齿轮（设置）图标时触发。</summary>
        public event System.EventHandler SettingsClicked;

        /// <summary>单击 "显示全部对象" 按钮时触发（面板本身不处理对象列表）。</summary>
        public event System.EventHandler ShowAllClicked;

        #region ---- 瓷砖集合（Items） ----

        /// <summary>
        /// 返回面板内部的瓷砖集合。直接修改该集合不会自动重新布局，
        /// 需要整体替换时请使用 <see cref="SetItems"/>。
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<UiObjectItem> Items { get { return _items; } }

        /// <summary>
        /// 用给定集合替换所有瓷砖（复制到内部集合）并刷新布局。
        /// 传入 null 或空集合会清空面板。
        /// </summary>
        public void SetItems(IList<UiObjectItem> items)
        {
            // Hover and pressed indices are reset because they may point past the new list.
            // Scrolling returns to the top.
            _items.Clear();
            // The elements are added to the internal list, so later changes to the caller's list
            // do not reach the panel.
            if (items != null) _items.AddRange(items);
            _hotIndex = _pressedIndex = -1;
            _scrollY = 0;
            Relayout();
            Invalidate();
        }

        /// <summary>
        /// 恢复这 8 个标准对象：
        /// 文本、条码、二维码、图形、图片、表格、符号、AI 识别。
        /// </summary>
        public void SetDefaultItems()
        {
            // Each item gets a display label, an icon kind and a lowercase key string.
            var objs = new List<UiObjectItem>();
            objs.Add(new UiObjectItem("文本", UiObjectIcon.Text, "text"));
            objs.Add(new UiObjectItem("条码", UiObjectIcon.Barcode, "barcode"));
            objs.Add(new UiObjectItem("二维码", UiObjectIcon.QrCode, "qrcode"));
            objs.Add(new UiObjectItem("图形", UiObjectIcon.Shape, "shape"));
            objs.Add(new UiObjectItem("图片", UiObjectIcon.Image, "image"));
            objs.Add(new UiObjectItem("表格", UiObjectIcon.Table, "table"));
            objs.Add(new UiObjectItem("符号", UiObjectIcon.Symbol, "symbol"));
            objs.Add(new UiObjectItem("AI 识别", UiObjectIcon.Ai, "ai"));
            SetItems(objs);
        }

        #endregion

        #region ---- 布局 ----

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // No Invalidate is needed here, because ResizeRedraw, set in the constructor, already
            // repaints on resize.
            Relayout();
        }

        /// <summary>按当前 ClientSize 重算瓷砖位置与滚动范围（列数 / 瓷砖高度 / 提示 / 瓷砖内容变更时使用）。</summary>
        private void Relayout()
        {
            _tileRects.Clear();
            int w = ClientSize.Width, h = ClientSize.Height;
            // On a zero-sized client area the tile list stays empty, so nothing is drawn or hit
            // until a later resize.
            if (w <= 0 || h <= 0) return;

            // 标题行（屏幕顶部 0 ~ HeaderHeight）与右上角齿轮图标
            _gearRect = new Rectangle(w - Pad - 22, 9, 22, 22);

            // 提示文本区域
            int top = HeaderHeight + 1;
            // top starts one pixel below the divider. With a tip, it moves past the tip box plus
            // Pad.
            if (!string.IsNullOrEmpty(_tipText))
            {
                int tw = w - Pad * 2;
                // The measuring width is 16 px narrower than the box, to match the Inflate(-8, -8)
                // in OnPaint, and is at least 20 px. For example, width 300 gives tw 276, and a
                // text height of 30 gives a box at y 49 that is 46 tall, so top = 107.
                System.Drawing.Size ts = TextRenderer.MeasureText(_tipText, _tipFont, new System.Drawing.Size(System.Math.Max(20, tw - 16), int.MaxValue), TextFormatFlags.WordBreak);
                _tipRect = new Rectangle(Pad, top + 8, tw, ts.Height + 16);
                top = _tipRect.Bottom + Pad;
            }
            else
            {
                _tipRect = Rectangle.Empty;
                // Without a tip, tiles start 8 px below the divider, at y 49.
                top += 8;
            }

            // "显示全部对象" 按钮固定在底部
            int bottom = h - Pad;
            if (!string.IsNullOrEmpty(_showAllText))
            {
                // Example: h = 400 puts the button at y 354 with height 34, so tiles may extend
                // down to y 344.
                _moreRect = new Rectangle(Pad, h - Pad - MoreHeight, w - Pad * 2, MoreHeight);
                bottom = _moreRect.Top - TileGap;
            }
            else
            {
                _moreRect = Rectangle.Empty;
            }

            // Max keeps the height from going negative when the panel is too short, so the view
            // collapses to zero height instead.
            _viewRect = Rectangle.FromLTRB(0, top, w, System.Math.Max(top, bottom));

            int columns = System.Math.Max(1, _columns);
            // Width left for tiles after the margins and gaps. The guard below keeps each tile at
            // least 1 px wide.
            int usable = w - Pad * 2 - TileGap * (columns - 1);
            if (usable < columns) usable = columns;
            // Example: w = 260 with 2 columns gives usable = 226 and width = 113. Column 1 then
            // starts at x 135 and also gets 260 - 12 - 135 = 113.
            int width = usable / columns;

            for (int i = 0; i < _items.Count; i++)
            {
                // Row-major placement: with 2 columns, item 5 goes to row 2, column 1.
                int col = i % columns, row = i / columns;
                int x = Pad + col * (width + TileGap);
                // Content coordinates. Scrolling is applied at paint and hit-test time, not here.
                int y = top + row * (_tileHeight + TileGap);
                // 每行最后一个瓷砖吸收取整余数，右边距准确保持为 Pad
                int tileWidth = col == columns - 1 ? w - Pad - x : width;
                _tileRects.Add(new Rectangle(x, y, tileWidth, _tileHeight));
            }

            // Ceiling division: 5 items in 2 columns make 3 rows, so content height = 3*76 + 2*10
            // = 248.
            int rows = (_items.Count + columns - 1) / columns;
            _contentHeight = rows <= 0 ? 0 : rows * _tileHeight + (rows - 1) * TileGap;
            // The content or the view may have shrunk, so the existing offset could now be too
            // large.
            ClampScroll();
        }

        private int MaxScroll()
        {
            // Tiles start at the top of the view, so this offset brings the last row's bottom to
            // the view's bottom. Example: 248 - 200 = 48.
            int max = _contentHeight - _viewRect.Height;
            return max > 0 ? max : 0;
        }

        private void ClampScroll()
        {
            int max = MaxScroll();
            if (_scrollY > max) _scrollY = max;
            if (_scrollY < 0) _scrollY = 0;
        }

        #endregion

        #region ---- 绘制 ----

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(UiTheme.DarkBack);

            DrawHeader(g);

            if (!_tipRect.IsEmpty)
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = UiTheme.RoundedRect(_tipRect, 0))
                    g.FillPath(_tipBackBrush, path);
                g.SmoothingMode = SmoothingMode.Default;
                Rectangle r = _tipRect;
                // Removes the same 8 px padding that Relayout allowed for when measuring, so the
                // wrapped text fits the measured height.
                r.Inflate(-8, -8);
                TextRenderer.DrawText(g, _tipText, _tipFont, r, UiTheme.DarkTipText,
                    TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);
            }

            // The clip is saved and restored so that only tiles are clipped to the view band. The
            // scroll hint and the button draw after it without clipping.
            GraphicsState clip = g.Save();
            g.SetClip(_viewRect);
            for (int i = 0; i < _tileRects.Count && i < _items.Count; i++)
            {
                Rectangle r = _tileRects[i];
                // Converts content coordinates into screen coordinates.
                r.Y -= _scrollY;
                // Tiles wholly outside the band are skipped. Partly visible ones are drawn and cut
                // by the clip.
                if (r.Bottom < _viewRect.Top || r.Top > _viewRect.Bottom) continue;
                DrawTile(g, _items[i], r, i);
            }
            g.Restore(clip);

            DrawScrollHint(g);
            DrawMoreButton(g);
        }

        /// <summary>
        /// 标题行：圆圈图标 + 标题 + 副标题（超长时省略）+ 齿轮图标 + 底部分隔线。
        /// </summary>
        private void DrawHeader(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int cy = HeaderHeight / 2;
            // A 12 px circle at x 12 whose top is 6 above the row centre (y 20).
            g.DrawEllipse(_ringPen, Pad, cy - 6, Pad, Pad);

            int x = Pad + 20;
            // Measured without limits, so the title never wraps or truncates. The subtitle starts
            // 8 px after it.
            System.Drawing.Size ts = TextRenderer.MeasureText(g, Title, _titleFont, new System.Drawing.Size(int.MaxValue, int.MaxValue), TextFormatFlags.NoPadding);
            TextRenderer.DrawText(g, Title, _titleFont, new Rectangle(x, cy - ts.Height / 2, ts.Width + 2, ts.Height), UiTheme.DarkText, TextFormatFlags.NoPadding);
            x += ts.Width + 8;

            if (!string.IsNullOrEmpty(Subtitle))
            {
                // Ends 4 px left of the gear (gear left = width - 34), or at the right margin when
                // the gear is hidden.
                int rightLimit = _showSettings ? _gearRect.Left - 4 : ClientSize.Width - Pad;
                // When the title already reaches the limit, the subtitle is not drawn at all.
                if (rightLimit > x)
                {
                    System.Drawing.Size ss = TextRenderer.MeasureText(g, Subtitle, _subFont, new System.Drawing.Size(rightLimit - x, int.MaxValue), TextFormatFlags.NoPadding);
                    // EndEllipsis shortens a subtitle that is too long instead of wrapping it.
                    TextRenderer.DrawText(g, Subtitle, _subFont, new Rectangle(x, cy - ss.Height / 2, rightLimit - x, ss.Height), UiTheme.DarkTextMuted, TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
                }
            }

            if (_showSettings)
                DrawGear(g, _gearRect, _hotGear ? UiTheme.DarkText : UiTheme.DarkTextMuted);

            g.SmoothingMode = SmoothingMode.Default;
            // Full-width divider at y 40, the bottom of the header.
            g.DrawLine(_dividerPen, 0, HeaderHeight, ClientSize.Width, HeaderHeight);
        }

        /// <summary>单个对象瓷砖：边框 + 图标 + 底部文本。</summary>
        private void DrawTile(Graphics g, UiObjectItem item, Rectangle r, int index)
        {
            // A disabled tile never looks hot or pressed.
            bool hot = index == _hotIndex && item.Enabled;
            bool pressed = index == _pressedIndex && item.Enabled;

            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UiTheme.RoundedRect(r, 0))
            {
                // Pressed wins over hot for the fill colour.
                g.FillPath(pressed ? _tilePressBrush : hot ? _tileHotBrush : _tileBrush, path);
                g.DrawPath((hot || pressed) ? _borderHotPen : _borderPen, path);
            }

            Color textColor = item.Enabled
                ? ((hot || pressed) ? UiTheme.DarkText : UiTheme.DarkTextSecondary)
                : UiTheme.DarkTextDisabled;
            System.Drawing.Size ts = TextRenderer.MeasureText(g, item.Text, _labelFont, new System.Drawing.Size(r.Width - 8, int.MaxValue), TextFormatFlags.NoPadding);
            // The label's bottom edge sits Pad above the tile's bottom edge.
            int textTop = r.Bottom - Pad - ts.Height;

            if (item.Icon != UiObjectIcon.None)
            {
                // The 24 px icon is centred in the space above the label, but never less than 6 px
                // from the tile top. Example: a 76 px tile with a 15 px label has textTop = top +
                // 49, giving (49 - 24) / 2 = 12. A 40 px tile gives -5, which becomes 6.
                int iy = r.Top + System.Math.Max(6, (textTop - r.Top - 24) / 2);
                Rectangle icon = new Rectangle(r.X + (r.Width - 24) / 2, iy, 24, 24);
                Pen pen = item.Enabled ? ((hot || pressed) ? _iconHotPen : _iconPen) : _iconOffPen;
                Brush brush = item.Enabled ? ((hot || pressed) ? _iconHotBrush : _iconBrush) : _iconOffBrush;
                DrawIcon(g, item.Icon, icon, pen, brush);
            }

            g.SmoothingMode = SmoothingMode.Default;
            TextRenderer.DrawText(g, item.Text, _labelFont,
                new Rectangle(r.X + 4, textTop, r.Width - 8, ts.Height), textColor,
                TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding);
        }

        /// <summary>滚动条状提示：仅在内容超出可视区域时渲染。</summary>
        private void DrawScrollHint(Graphics g)
        {
            int max = MaxScroll();
            if (max <= 0 || _viewRect.Height <= 0) return;
            int viewH = _viewRect.Height;
            // The thumb height is view²/content, with a 24 px minimum. The long math keeps the
            // product from overflowing int. Example: view 200 and content 248 give 161.
            int barH = System.Math.Max(24, (int)((long)viewH * viewH / System.Math.Max(1, _contentHeight)));
            // Moves the thumb in proportion to the offset. At _scrollY = max, its bottom meets the
            // view bottom (200 - 161 = 39 px down).
            int barY = _viewRect.Top + (int)((long)(viewH - barH) * _scrollY / max);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // A 3 px bar 6 px from the right edge. It is only drawn, and no mouse handler tests
            // it.
            using (GraphicsPath path = UiTheme.RoundedRect(new Rectangle(ClientSize.Width - 6, barY, 3, barH), 2))
                g.FillPath(_scrollBrush, path);
            g.SmoothingMode = SmoothingMode.Default;
        }

        /// <summary>
        /// "显示全部对象" 按钮：底部整宽按钮，三点图标 + 文本居中显示。
        /// </summary>
        private void DrawMoreButton(Graphics g)
        {
            if (_moreRect.IsEmpty) return;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = UiTheme.RoundedRect(_moreRect, 0))
            {
                g.FillPath(_pressedMore ? _tilePressBrush : (_hotMore ? _tileHotBrush : _tileBrush), path);
                g.DrawPath((_hotMore || _pressedMore) ? _borderHotPen : _borderPen, path);
            }

            Color textColor = (_hotMore || _pressedMore) ? UiTheme.DarkText : UiTheme.DarkTextSecondary;
            System.Drawing.Size ts = TextRenderer.MeasureText(g, _showAllText, _labelFont, new System.Drawing.Size(_moreRect.Width, int.MaxValue), TextFormatFlags.NoPadding);
            // Centres a block made of the label width plus 22 px reserved for the three dots and
            // the space after them.
            int contentLeft = _moreRect.X + (_moreRect.Width - ts.Width - 22) / 2;

            // 横排三个点
            using (SolidBrush dotBrush = new SolidBrush(textColor))
            {
                // Subtracting 1.2 (half the 2.4 px dot) centres the dots vertically. The dots sit
                // 5 px apart starting 2 px in.
                float dy = _moreRect.Y + _moreRect.Height / 2f - 1.2f;
                float dx0 = contentLeft + 2;
                for (int i = 0; i < 3; i++)
                    g.FillEllipse(dotBrush, dx0 + i * 5f, dy, 2.4f, 2.4f);
            }

            g.SmoothingMode = SmoothingMode.Default;
            TextRenderer.DrawText(g, _showAllText, _labelFont,
                new Rectangle(contentLeft + 22, _moreRect.Y + (_moreRect.Height - ts.Height) / 2, ts.Width + 2, ts.Height), textColor,
                TextFormatFlags.NoPadding);
        }

        /// <summary>
        /// 简洁的图标形状（均在 24x24 内）：Text横线+竖线、Barcode方框加竖条、QrCode方框加四角方块、
        /// Shape五边形、Image图框/山形/圆、Table表格、Symbol圆圈加十字、Ai星形。
        /// </summary>
        private void DrawIcon(Graphics g, UiObjectIcon kind, Rectangle r, Pen pen, Brush brush)
        {
            // Shapes are laid out on the 24x24 box from DrawTile. DrawRectangle covers width + 1
            // pixels, so left+2 with w-5 ends at r.Right-3, the same x the line endpoints use.
            int left = r.Left, top = r.Top, w = r.Width, h = r.Height;
            int cx = r.Left + w / 2, cy = r.Top + h / 2;
            switch (kind)
            {
                case UiObjectIcon.Text:
                    g.DrawLine(pen, left + 4, top + 5, r.Right - 4, top + 5);
                    g.DrawLine(pen, cx, top + 5, cx, r.Bottom - 5);
                    break;
                case UiObjectIcon.Barcode:
                    g.DrawRectangle(pen, left + 2, top + 6, w - 5, h - 12);
                    for (int i = 0; i < 4; i++)
                    {
                        // Bars at left+6, +10, +14 and +18, inside the frame's left+2..r.Right-3
                        // span.
                        int x = left + 6 + i * 4;
                        g.DrawLine(pen, x, top + 9, x, r.Bottom - 9);
                    }
                    break;
                case UiObjectIcon.QrCode:
                    g.DrawRectangle(pen, left + 3, top + 3, w - 7, h - 7);
                    g.FillRectangle(brush, left + 6, top + 6, 4, 4);
                    g.FillRectangle(brush, r.Right - 10, top + 6, 4, 4);
                    g.FillRectangle(brush, left + 6, r.Bottom - 10, 4, 4);
                    g.FillRectangle(brush, r.Right - 10, r.Bottom - 10, 4, 4);
                    break;
                case UiObjectIcon.Shape:
                    g.DrawPolygon(pen, new[]
                    {
                        new Point(left + 3, top + 5), new Point(r.Right - 3, top + 5),
                        new Point(r.Right - 3, r.Bottom - 5), new Point(cx, r.Bottom - 9),
                        new Point(left + 3, r.Bottom - 5)
                    });
                    break;
                case UiObjectIcon.Image:
                    g.DrawRectangle(pen, left + 2, top + 4, w - 5, h - 9);
                    g.FillEllipse(brush, left + 6, top + 8, 3, 3);
                    g.DrawLines(pen, new[]
                    {
                        new Point(left + 4, r.Bottom - 7), new Point(left + 9, top + 12),
                        new Point(left + 14, r.Bottom - 10), new Point(left + 17, top + 14),
                        new Point(r.Right - 3, r.Bottom - 7)
                    });
                    break;
                case UiObjectIcon.Table:
                    g.DrawRectangle(pen, left + 2, top + 4, w - 5, h - 9);
                    // The row line sits a third of the way down the frame: (24 - 9) / 3 = 5,
                    // giving y = top + 9.
                    g.DrawLine(pen, left + 2, top + 4 + (h - 9) / 3, r.Right - 3, top + 4 + (h - 9) / 3);
                    g.DrawLine(pen, cx, top + 4, cx, r.Bottom - 5);
                    break;
                case UiObjectIcon.Symbol:
                    g.DrawEllipse(pen, left + 3, top + 3, w - 7, h - 7);
                    g.DrawLine(pen, cx - 4, cy, cx + 4, cy);
                    g.DrawLine(pen, cx, cy - 4, cx, cy + 4);
                    break;
                case UiObjectIcon.Ai:
                    Point[] star = new Point[10];
                    // For a 24 px box, the outer radius is 10 and the inner radius is 4.2.
                    double outer = System.Math.Min(w, h) / 2d - 2d;
                    double inner = outer * 0.42;
                    for (int i = 0; i < 10; i++)
                    {
                        double rr = (i % 2 == 0) ? outer : inner;
                        // Starts straight up (-90°) and steps 36°, alternating outer and inner
                        // radii, which makes a five-pointed star.
                        double ang = -System.Math.PI / 2 + i * System.Math.PI / 5;
                        star[i] = new Point((int)System.Math.Round(cx + rr * System.Math.Cos(ang)),
                                            (int)System.Math.Round(cy + rr * System.Math.Sin(ang)));
                    }
                    g.DrawPolygon(pen, star);
                    break;
            }
        }

        /// <summary>
        /// A pen is made per call because the colour depends on hover. The outer ring has radius 5,
        /// the hub radius 2, and eight teeth run from 5.5 to 8.5 every 45°, inside the 22 px gear
        /// box.
        /// </summary>
        private static void DrawGear(Graphics g, Rectangle r, Color color)
        {
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            using (Pen pen = new Pen(color, 1.4f))
            {
                g.DrawEllipse(pen, cx - 5, cy - 5, 10, 10);
                g.DrawEllipse(pen, cx - 2, cy - 2, 4, 4);
                for (int i = 0; i < 8; i++)
                {
                    double ang = i * System.Math.PI / 4;
                    g.DrawLine(pen,
                        (float)(cx + 5.5 * System.Math.Cos(ang)), (float)(cy + 5.5 * System.Math.Sin(ang)),
                        (float)(cx + 8.5 * System.Math.Cos(ang)), (float)(cy + 8.5 * System.Math.Sin(ang)));
                }
            }
        }

        #endregion

        #region ---- 交互 ----

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Recomputes hover on every move. SetHot repaints only when something actually
            // changed.
            UpdateHot(e.Location);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clears all hover state and restores the default cursor.
            SetHot(-1, false, false);
        }

        private void UpdateHot(Point pt)
        {
            // The gear rectangle exists even when the gear is hidden, so the flag must be checked
            // too.
            bool gear = _showSettings && _gearRect.Contains(pt);
            bool more = !_moreRect.IsEmpty && _moreRect.Contains(pt);
            SetHot(HitTile(pt), gear, more);
        }

        private void SetHot(int index, bool gear, bool more)
        {
            // Skipping unchanged states avoids a repaint on every mouse move.
            if (index == _hotIndex && gear == _hotGear && more == _hotMore) return;
            _hotIndex = index; _hotGear = gear; _hotMore = more;
            // Disabled tiles come back from HitTile as -1, so they keep the default cursor.
            Cursor = (index >= 0 || gear || more) ? Cursors.Hand : Cursors.Default;
            Invalidate();
        }

        private int HitTile(Point pt)
        {
            // Points outside the band, such as the header or the button, cannot hit tile parts
            // that are clipped from view.
            if (!_viewRect.Contains(pt)) return -1;
            for (int i = 0; i < _tileRects.Count && i < _items.Count; i++)
            {
                Rectangle r = _tileRects[i];
                r.Y -= _scrollY;
                // Tiles do not overlap, so the first match decides. A disabled tile yields -1.
                if (r.Contains(pt)) return _items[i].Enabled ? i : -1;
            }
            return -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            // Wheel input goes to the focused control, so focus is taken only when there is
            // something to scroll.
            if (MaxScroll() > 0 && !Focused) Focus();
            _pressedIndex = HitTile(e.Location);
            // The gear keeps no pressed state, and SettingsClicked depends only on where the
            // button is released.
            _pressedMore = !_moreRect.IsEmpty && _moreRect.Contains(e.Location);
            if (_pressedIndex >= 0 || _pressedMore) Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left) return;
            int index = _pressedIndex;
            bool more = _pressedMore;
            // Pressed state is cleared and a repaint queued before any handler runs, so a handler
            // that calls SetItems sees a clean state.
            _pressedIndex = -1; _pressedMore = false;
            Invalidate();

            // Checked first: a release over the gear fires even if the press started elsewhere.
            if (_showSettings && _gearRect.Contains(e.Location))
            {
                if (SettingsClicked != null) SettingsClicked(this, System.EventArgs.Empty);
                return;
            }
            // Unlike the gear, the button needs both the press and the release on it.
            if (more && _moreRect.Contains(e.Location))
            {
                if (ShowAllClicked != null) ShowAllClicked(this, System.EventArgs.Empty);
                return;
            }
            // 仅当按下与抬起均落在同一瓷砖上时为一次单击
            if (index >= 0 && index == HitTile(e.Location) && ItemClicked != null)
            {
                UiObjectItemEventArgs args = new UiObjectItemEventArgs();
                // The index is still valid here because HitTile just confirmed it against the
                // current lists.
                args.Item = _items[index];
                ItemClicked(this, args);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (MaxScroll() <= 0) return;
            // A standard 120 wheel delta moves half a row: (76 + 10) * 120 / 240 = 43 px. Rolling
            // the wheel up (positive delta) moves toward the top.
            _scrollY -= e.Delta * (_tileHeight + TileGap) / 240;
            ClampScroll();
            // The content has moved under a stationary cursor, so the hovered tile may have
            // changed.
            UpdateHot(e.Location);
            Invalidate();
        }

        #endregion

        #region ---- 资源 ----

        /// <summary>
        /// Created once in the constructor and reused on every paint, then released in Dispose.
        /// </summary>
        private readonly Font _titleFont;
        private readonly Font _subFont;
        private readonly Font _tipFont;
        private readonly Font _labelFont;
        private readonly SolidBrush _tipBackBrush;
        private readonly SolidBrush _tileBrush;
        private readonly SolidBrush _tileHotBrush;
        private readonly SolidBrush _tilePressBrush;
        private readonly SolidBrush _iconBrush;
        private readonly SolidBrush _iconHotBrush;
        private readonly SolidBrush _iconOffBrush;
        private readonly SolidBrush _scrollBrush;
        private readonly Pen _borderPen;
        private readonly Pen _borderHotPen;
        private readonly Pen _dividerPen;
        private readonly Pen _ringPen;
        private readonly Pen _iconPen;
        private readonly Pen _iconHotPen;
        private readonly Pen _iconOffPen;

        public UiObjectPanel()
        {
            // The control paints everything itself in OnPaint with double buffering. ResizeRedraw
            // repaints on resize, and Selectable lets OnMouseDown call Focus.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable
                   | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Keeps the panel out of the tab order, so focus comes only from clicks.
            TabStop = false;

            Title = "对象";
            Subtitle = "点击添加到画布";
            // Backing fields are set directly, so no Relayout runs before the fonts exist. Layout
            // is computed on resize or when a layout setter is used.
            _tipText = "提示：点击下列对象即可添加到画布；常用对象会显示在顶部。";
            _showAllText = "显示全部对象";
            BackColor = UiTheme.DarkBack;

            _titleFont = UiTheme.CreateFont(9f, FontStyle.Bold);
            _subFont = UiTheme.CreateSmallFont();
            _tipFont = UiTheme.CreateSmallFont();
            _labelFont = UiTheme.CreateNormalFont();
            _tipBackBrush = new SolidBrush(UiTheme.DarkTipBack);
            _tileBrush = new SolidBrush(UiTheme.DarkTileBack);
            _tileHotBrush = new SolidBrush(UiTheme.DarkTileHover);
            _tilePressBrush = new SolidBrush(UiTheme.DarkTilePressed);
            _iconBrush = new SolidBrush(UiTheme.DarkIcon);
            _iconHotBrush = new SolidBrush(UiTheme.DarkText);
            _iconOffBrush = new SolidBrush(UiTheme.DarkTextDisabled);
            _scrollBrush = new SolidBrush(UiTheme.DarkTileBorderHover);
            _borderPen = new Pen(UiTheme.DarkTileBorder, 1f);
            _borderHotPen = new Pen(UiTheme.DarkTileBorderHover, 1f);
            _dividerPen = new Pen(UiTheme.DarkDivider, 1f);
            _ringPen = new Pen(UiTheme.DarkText, 1.5f);
            _iconPen = new Pen(UiTheme.DarkIcon, 1.5f);
            _iconHotPen = new Pen(UiTheme.DarkText, 1.5f);
            _iconOffPen = new Pen(UiTheme.DarkTextDisabled, 1.5f);
            _iconPen.LineJoin = LineJoin.Round;
            _iconHotPen.LineJoin = LineJoin.Round;
            _iconOffPen.LineJoin = LineJoin.Round;
        }

        protected override void Dispose(bool disposing)
        {
            // Fonts, pens and brushes are released only on an explicit dispose, before the base
            // control's cleanup.
            if (disposing)
            {
                _titleFont.Dispose(); _subFont.Dispose(); _tipFont.Dispose(); _labelFont.Dispose();
                _tipBackBrush.Dispose(); _tileBrush.Dispose(); _tileHotBrush.Dispose(); _tilePressBrush.Dispose();
                _iconBrush.Dispose(); _iconHotBrush.Dispose(); _iconOffBrush.Dispose(); _scrollBrush.Dispose();
                _borderPen.Dispose(); _borderHotPen.Dispose(); _dividerPen.Dispose(); _ringPen.Dispose();
                _iconPen.Dispose(); _iconHotPen.Dispose(); _iconOffPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
