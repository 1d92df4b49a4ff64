/*
 * Shows a vertically scrolling grid of fixed-size tiles grouped into sections, each with an
 * optional title row. SetSections stores the sections, and Relayout turns them into a flat list of
 * header rows and tile rows positioned in content coordinates. Painting, hit-testing and
 * EnsureVisible all walk that list and shift it by the scroll bar's value. Tile bitmaps are
 * requested lazily from the TileImageNeeded handler during painting and cached; failed requests
 * are remembered, and items flagged invalid are removed on a later message-loop turn. Selection
 * lives in a list and a set that every mutating path updates together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vellevia.Forms.NewStyle;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>
    /// Tile-grid control: fixed-size tiles, scrolling multi-section layout,
    /// selection, activation and an image-request hook.
    /// </summary>
    [ToolboxBitmap(typeof(ListView))]
    public class UiTileGrid : Control
    {
        /// <summary>
        /// Tile metrics are in pixels; changing width, height or gap rebuilds the rows because they
        /// decide the column count.
        /// </summary>
        private int _tileWidth = 100;
        private int _tileHeight = 102;
        private int _tileGap = 8;
        private int _imageSize = 70;
        private int _padding = 12;
        private int _sectionHeaderHeight = 34;
        // Room reserved at the tile bottom for a two-line caption. Single-line captions keep 22 px.
        private const int TwoLineTextRoom = 34;
        private bool _centerTiles = false;

        /// <summary>
        /// Only sections with at least one item are kept here, so layout code can use Items without
        /// null checks.
        /// </summary>
        private readonly List<UiTileSection> _sections = new List<UiTileSection>();
        /// <summary>
        /// Rows are appended in increasing Y order; OnPaint relies on that to stop at the first row
        /// below the view.
        /// </summary>
        private readonly List<Row> _rows = new List<Row>();
        /// <summary>
        /// The list keeps the order in which tiles were selected, while the set gives fast lookups
        /// for painting; both must always hold the same items.
        /// </summary>
        private readonly List<UiTileItem> _selected = new List<UiTileItem>();
        private readonly HashSet<UiTileItem> _selectedSet = new HashSet<UiTileItem>();
        /// <summary>
        /// Items whose image request failed are not asked again until ClearImageCache empties this
        /// set.
        /// </summary>
        private readonly HashSet<UiTileItem> _broken = new HashSet<UiTileItem>();
        /// <summary>
        /// Items the handler marked invalid, waiting for the deferred pass in QueueRemoveBroken to
        /// drop them from their sections.
        /// </summary>
        private readonly HashSet<UiTileItem> _invalid = new HashSet<UiTileItem>();
        private readonly Dictionary<UiTileItem, Image> _images = new Dictionary<UiTileItem, Image>();
        /// <summary>
        /// Records the insertion order of cached images so the oldest one is evicted first once
        /// MaxCachedImages is reached.
        /// </summary>
        private readonly Queue<UiTileItem> _imageOrder = new Queue<UiTileItem>();
        private readonly VScrollBar _scroll = new VScrollBar();
        private readonly ToolTip _tip = new ToolTip();
        private int _columns = 1;
        /// <summary>
        /// Size of the longest tile row produced by the last layout; RowOriginX uses it to centre
        /// rows when fewer tiles than columns exist.
        /// </summary>
        private int _maxRowItems = 0;
        private int _contentHeight = 0;
        private UiTileItem _hover;
        private string _emptyText = "没有内容";
        /// <summary>
        /// Set when a layout is requested before the handle exists or while the width is zero, so
        /// OnHandleCreated can replay it.
        /// </summary>
        private bool _relayoutPending;
        /// <summary>
        /// Coalesces removal requests so that only one deferred removal pass is posted at a time.
        /// </summary>
        private bool _relayoutQueued;

        private readonly Font _labelFont = UiTheme.CreateSmallFont();
        private readonly Font _headerFont = UiTheme.CreateSectionTitleFont();
        private readonly Font _subFont = UiTheme.CreateSmallFont();
        private readonly SolidBrush _selFillBrush = new SolidBrush(UiTheme.TileSelectedBack);
        private readonly SolidBrush _selVeilBrush = new SolidBrush(Color.FromArgb(UiTheme.TileSelectedVeilAlpha, UiTheme.TileSelectedBack));
        private readonly SolidBrush _hoverFillBrush = new SolidBrush(UiTheme.HoverBack);
        private readonly Pen _borderPen = new Pen(UiTheme.Border);
        private readonly Pen _hoverPen = new Pen(UiTheme.BorderHover);

        public UiTileGrid()
        {
            // Custom, double-buffered painting with a full repaint on resize, since the tile
            // positions depend on the width.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = UiTheme.PanelBack;
            TabStop = true;

            ShowText = true;
            MultiSelect = true;
            MaxCachedImages = 800;

            // The scroll bar is a docked child whose value is the content offset; any change only
            // needs a repaint because rows store unscrolled Y positions.
            _scroll.Dock = DockStyle.Right;
            _scroll.Scroll += (s, e) => Invalidate();
            _scroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_scroll);
        }

        #region Properties

        [DefaultValue(100)]
        public int TileWidth
        {
            get { return _tileWidth; }
            // The value is clamped to at least 24 px, and the rows are rebuilt because the column
            // count depends on it.
            set { _tileWidth = Math.Max(24, value); Relayout(); }
        }
        [DefaultValue(102)]
        public int TileHeight
        {
            get { return _tileHeight; }
            set { _tileHeight = Math.Max(24, value); Relayout(); }
        }
        [DefaultValue(8)]
        public int TileGap
        {
            get { return _tileGap; }
            set { _tileGap = Math.Max(0, value); Relayout(); }
        }
        [DefaultValue(70)]
        public int ImageSize
        {
            get { return _imageSize; }
            // The requested image size is part of every cached bitmap, so the cache is discarded
            // and images are fetched again at the new size.
            set { _imageSize = Math.Max(8, value); ClearImageCache(); Invalidate(); }
        }
        [DefaultValue(true)]
        public bool ShowText { get; set; }
        [DefaultValue(true)]
        public bool MultiSelect { get; set; }
        [DefaultValue(800)]
        public int MaxCachedImages { get; set; }
        /// <summary>
        /// Horizontally centre the tile rows (sized by the widest row) instead of
        /// left-aligning them.
        /// </summary>
        [DefaultValue(true)]
        public bool CenterTiles
        {
            get { return _centerTiles; }
            set { if (_centerTiles == value) return; _centerTiles = value; Invalidate(); }
        }

        /// <summary>
        /// Left edge of every tile row. The row width is sized from the longest row, not the column
        /// count. Example: 5 columns, longest row 3, tile 100, gap 8 gives rowW 316; with width 600
        /// and a visible 17 px bar, avail 583 and the origin is (583-316)/2 = 133. The result never
        /// drops below the padding.
        /// </summary>
        private int RowOriginX()
        {
            if (!_centerTiles) return _padding;
            int used = Math.Min(_columns, Math.Max(1, _maxRowItems));
            int rowW = used * _tileWidth + (used - 1) * _tileGap;
            int avail = Width - (_scroll.Visible ? _scroll.Width : 0);
            return Math.Max(_padding, (avail - rowW) / 2);
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList<UiTileItem> SelectedItems { get { return _selected; } }
        [DefaultValue("没有内容")]
        public string EmptyText { get { return _emptyText; } set { _emptyText = value; Invalidate(); } }

        #endregion

        #region Events

        public event EventHandler SelectionChanged;
        public event EventHandler<UiTileItemEventArgs> ItemActivated;
        /// <summary>Invoked (on the UI thread) to obtain the bitmap for a tile. <c>Image</c> may be null for placeholder.</summary>
        public event EventHandler<UiTileImageEventArgs> TileImageNeeded;

        #endregion

        #region Data

        /// <summary>
        /// Replaces the content, resets hover, tooltip and scroll to the top, and carries the
        /// selection over. Tag equality uses the tags' own Equals and GetHashCode. This method
        /// raises no SelectionChanged even when the carried selection differs.
        /// </summary>
        public void SetSections(IEnumerable<UiTileSection> sections)
        {
            // Selection is per tile object; sections get re-created on every refresh, so
            // remember which logical items were selected and re-map them to the new
            // instances by Tag, so a refresh keeps a multi-item selection.
            List<UiTileItem> oldSelection = _selected.Count > 0
                ? new List<UiTileItem>(_selected) : null;

            _sections.Clear();
            // Null sections, sections with null Items and empty sections are dropped here.
            if (sections != null) foreach (UiTileSection s in sections) if (s != null && s.Items != null && s.Items.Count > 0) _sections.Add(s);

            if (oldSelection != null)
            {
                HashSet<object> wantedTags = new HashSet<object>();
                // Untagged old items cannot be matched to new instances, so only tags take part in
                // the re-mapping.
                foreach (UiTileItem old in oldSelection) if (old.Tag != null) wantedTags.Add(old.Tag);
                HashSet<object> seenTags = new HashSet<object>();
                HashSet<UiTileItem> shown = new HashSet<UiTileItem>();
                foreach (UiTileSection s in _sections)
                    foreach (UiTileItem it in s.Items) { shown.Add(it); if (it.Tag != null) seenTags.Add(it.Tag); }

                _selected.Clear();
                _selectedSet.Clear();
                // Keep old selections that have no tagged counterpart among the new tiles.
                foreach (UiTileItem old in oldSelection)
                {
                    // A tagged item whose tag appears among the new tiles is replaced by the new
                    // instance in the loop below, not kept itself.
                    if (old.Tag != null && seenTags.Contains(old.Tag)) continue;
                    // An old item stays selected only while it is still shown (a search that
                    // hides it drops it), and the set guards against duplicates in the old list.
                    if (shown.Contains(old) && _selectedSet.Add(old)) _selected.Add(old);
                }
                // Re-select logical items still present after the refresh.
                foreach (UiTileSection s in _sections)
                    foreach (UiTileItem it in s.Items)
                        if (it.Tag != null && wantedTags.Contains(it.Tag) && _selectedSet.Add(it)) _selected.Add(it);
            }

            _hover = null;
            _tip.SetToolTip(this, null);
            Relayout();
            // The reset happens after Relayout, so UpdateScrollBar has already sized the range for
            // the new content.
            if (_scroll.Value != 0) _scroll.Value = 0;
        }

        public void SetItems(IList<UiTileItem> items, string title = null, string subtitle = null)
        {
            // A null title produces no header row, so this gives a plain grid.
            SetSections(new UiTileSection[] { new UiTileSection { Title = title, Subtitle = subtitle, Items = items } });
        }

        public void ClearSelection()
        {
            // Returns early so that an already empty selection does not raise SelectionChanged.
            if (_selected.Count == 0) return;
            _selected.Clear();
            _selectedSet.Clear();
            Invalidate();
            RaiseSelectionChanged();
        }
        /// <summary>
        /// Replaces the whole selection with one item, or clears it for null, and always raises
        /// SelectionChanged.
        /// </summary>
        public void SelectItem(UiTileItem item, bool ensureVisible)
        {
            _selected.Clear();
            _selectedSet.Clear();
            if (item != null) { _selected.Add(item); _selectedSet.Add(item); if (ensureVisible) EnsureVisible(item); }
            Invalidate();
            RaiseSelectionChanged();
        }

        /// <summary>
        /// Scrolls the least amount needed to show the row containing the item. Example: a row at Y
        /// 330 with height 110, scroll 0 and view height 300 ends at 440 &gt; 300, so the value
        /// becomes 140. Nothing happens when the bar is hidden or the item is not laid out.
        /// </summary>
        public void EnsureVisible(UiTileItem item)
        {
            if (item == null || !_scroll.Visible) return;
            foreach (Row row in _rows)
            {
                if (row.IsHeader || row.Items == null) continue;
                if (Array.IndexOf(row.Items, item) < 0) continue;
                int max = Math.Max(0, _contentHeight - Height);
                int v = _scroll.Value;
                if (row.Y < _scroll.Value) v = row.Y;
                else if (row.Y + row.Height > _scroll.Value + Height) v = row.Y + row.Height - Height;
                _scroll.Value = Math.Max(0, Math.Min(max, v));
                return;
            }
        }

        /// <summary>
        /// Images handed out by TileImageNeeded are owned by the grid, and they are disposed here,
        /// on eviction and on Dispose.
        /// </summary>
        public void ClearImageCache()
        {
            foreach (Image img in _images.Values) if (img != null) img.Dispose();
            _images.Clear();
            _imageOrder.Clear();
            _broken.Clear();
        }

        #endregion

        #region Layout

        /// <summary>
        /// Rebuilds the row list from the sections. Example: width 600, bar width 17 and padding 12
        /// leave 559 px, and (559+8)/(100+8) gives 5 columns. The gap is added once to the space
        /// because the last tile needs no trailing gap. Each tile row is tileHeight+gap tall, and
        /// each section is followed by 6 px. The bar's width is subtracted even while it is hidden.
        /// </summary>
        private void Relayout()
        {
            // Without a handle or with zero width the column count is meaningless, so the work
            // waits for OnHandleCreated or the next resize.
            if (!IsHandleCreated || Width <= 0) { _relayoutPending = true; return; }
            _relayoutPending = false;
            _rows.Clear();
            int avail = Math.Max(Width - _scroll.Width - _padding * 2, _tileWidth);
            // Floor division, at least one column even when a single tile is wider than the space.
            _columns = Math.Max(1, (avail + _tileGap) / (_tileWidth + _tileGap));
            _maxRowItems = 0;
            int y = _padding;
            foreach (UiTileSection s in _sections)
            {
                if (!string.IsNullOrEmpty(s.Title))
                {
                    _rows.Add(new Row { Y = y, Height = _sectionHeaderHeight, IsHeader = true, Title = s.Title, Subtitle = s.Subtitle });
                    y += _sectionHeaderHeight;
                }
                for (int i = 0; i < s.Items.Count; i += _columns)
                {
                    int n = Math.Min(_columns, s.Items.Count - i);
                    if (n > _maxRowItems) _maxRowItems = n;
                    UiTileItem[] arr = new UiTileItem[n];
                    for (int k = 0; k < n; k++) arr[k] = s.Items[i + k];
                    _rows.Add(new Row { Y = y, Height = _tileHeight + _tileGap, Items = arr });
                    y += _tileHeight + _tileGap;
                }
                y += 6;
            }
            _contentHeight = y + _padding;
            UpdateScrollBar();
            Invalidate();
        }

        /// <summary>
        /// Maximum is the content height and LargeChange the view height, so the thumb size matches
        /// the visible fraction. The value is clamped when content shrinks below the current
        /// offset.
        /// </summary>
        private void UpdateScrollBar()
        {
            int view = Math.Max(Height, 1);
            // The whole content fits, so the bar hides and the offset resets, since painting
            // ignores the value of a hidden bar.
            if (_contentHeight <= view) { _scroll.Visible = false; if (_scroll.Value != 0) _scroll.Value = 0; return; }
            _scroll.Visible = true;
            _scroll.Minimum = 0;
            _scroll.Maximum = _contentHeight;
            _scroll.LargeChange = view;
            _scroll.SmallChange = Math.Max(8, _tileHeight / 2);
            int max = Math.Max(0, _contentHeight - view);
            if (_scroll.Value > max) _scroll.Value = max;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs a layout that was deferred because the handle did not yet exist.
            if (_relayoutPending) Relayout();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);

            // No rows means no sections with items, so only the centred EmptyText is drawn.
            if (_rows.Count == 0)
            {
                TextRenderer.DrawText(g, _emptyText, _labelFont,
                    new Rectangle(0, 0, Width, Height), UiTheme.TextMuted, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }

            int scroll = _scroll.Visible ? _scroll.Value : 0;
            int viewTop = scroll;
            int viewBottom = scroll + Height;
            int contentWidth = Width - (_scroll.Visible ? _scroll.Width : 0);
            int originX = RowOriginX();

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            foreach (Row row in _rows)
            {
                // Rows entirely above the view are skipped, and since rows are ordered by Y the
                // loop stops at the first row below it.
                if (row.Y + row.Height < viewTop) continue;
                if (row.Y > viewBottom) break;
                int rowY = row.Y - scroll;

                if (row.IsHeader)
                {
                    DrawHeader(g, row, rowY, contentWidth, originX);
                    continue;
                }

                for (int i = 0; i < row.Items.Length; i++)
                {
                    UiTileItem item = row.Items[i];
                    // This x formula must match GetItemAt's so that clicks hit the tile drawn
                    // there.
                    int left = originX + i * (_tileWidth + _tileGap);
                    Rectangle rect = new Rectangle(left, rowY, _tileWidth, _tileHeight);
                    DrawTile(g, rect, item);
                }
            }
        }

        private void DrawHeader(Graphics g, Row row, int y, int contentWidth, int originX)
        {
            // The header text sits 8 px below the row top.
            Rectangle r = new Rectangle(originX, y + 8, contentWidth - originX - _padding, row.Height - 8);
            TextRenderer.DrawText(g, row.Title, _headerFont, r, UiTheme.TextPrimary,
                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            // Supplementary info floats right after the title, muted.
            if (string.IsNullOrEmpty(row.Subtitle)) return;
            Size titleSize = TextRenderer.MeasureText(g, row.Title, _headerFont);
            // The subtitle starts 8 px after the measured title width and takes the remaining
            // width up to the right padding.
            Rectangle sub = new Rectangle(originX + titleSize.Width + 8, y + 8, contentWidth - originX - _padding - titleSize.Width - 8, row.Height - 8);
            TextRenderer.DrawText(g, row.Subtitle, _subFont, sub, UiTheme.TextMuted,
                TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }

        /// <summary>
        /// Draws one tile: background and border, cached image, selection veil, caption and
        /// optional badge. The painting order matters because the veil must cover the image but not
        /// the caption.
        /// </summary>
        private void DrawTile(Graphics g, Rectangle rect, UiTileItem item)
        {
            bool selected = _selectedSet.Contains(item);
            bool hover = object.ReferenceEquals(item, _hover);
            // A caption is two-line when its text contains a newline; only the first break splits
            // it, so any further text stays on the second line.
            bool twoLine = ShowText && !string.IsNullOrEmpty(item.Text) && item.Text.IndexOf('\n') >= 0;

            // Selected tiles get the accent fill and no border; other tiles get a border,
            // with the hover fill and pen while hovered.
            using (GraphicsPath path = UiTheme.RoundedRect(rect, 0))   // outer tile edge: square corners
            {
                if (selected) g.FillPath(_selFillBrush, path);
                else if (hover) g.FillPath(_hoverFillBrush, path);
                if (!selected) g.DrawPath(hover ? _hoverPen : _borderPen, path);

                // This may call the TileImageNeeded handler synchronously in the middle of
                // painting.
                Image img = GetImage(item);
                if (img != null)
                {
                    // Two-line caption tiles reserve a taller caption room, so an image taller
                    // than the remaining room is scaled down uniformly to fit. Otherwise the
                    // image is drawn unscaled, centred above the caption.
                    int textRoom = ShowText ? (twoLine ? TwoLineTextRoom : 22) : 0;
                    int avail = rect.Height - textRoom - 4;
                    // Example: tile height 102, two-line room 34 gives avail 64. A 70x70 image
                    // becomes sw = 70*64/70 = 64 and is drawn 64x64 at the top plus 2. Single-line
                    // tiles never scale.
                    if (twoLine && img.Height > avail && avail > 0)
                    {
                        int sw = Math.Max(1, img.Width * avail / img.Height);
                        Rectangle target = new Rectangle(rect.X + (rect.Width - sw) / 2, rect.Y + 2, sw, avail);
                        InterpolationMode oldMode = g.InterpolationMode;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.DrawImage(img, target);
                        g.InterpolationMode = oldMode;
                    }
                    else
                    {
                        int ix = rect.X + (rect.Width - img.Width) / 2;
                        // Example: height 102, room 22 and image 70 give (102-22-70)/2 = 5 px from
                        // the top, never less than 4.
                        int iy = rect.Y + Math.Max(4, (rect.Height - textRoom - img.Height) / 2);
                        g.DrawImageUnscaled(img, ix, iy);
                    }
                }

                // Translucent selection veil over the image.
                if (selected) g.FillPath(_selVeilBrush, path);
            }

            if (ShowText && twoLine)
            {
                // Two-line caption: the first line in the primary colour above a muted second line.
                string[] lines = item.Text.Replace("\r\n", "\n").Split(new char[] { '\n' }, 2);
                TextFormatFlags f = TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
                Rectangle line1 = new Rectangle(rect.X + 3, rect.Bottom - TwoLineTextRoom, rect.Width - 6, 16);
                Rectangle line2 = new Rectangle(rect.X + 3, rect.Bottom - TwoLineTextRoom + 16, rect.Width - 6, 16);
                TextRenderer.DrawText(g, lines[0], _labelFont, line1, UiTheme.TextPrimary, f);
                TextRenderer.DrawText(g, lines[1], _labelFont, line2, UiTheme.TextMuted, f);
            }
            else if (ShowText && item.Text != null)
            {
                // A single-line caption takes an 18 px band ending 4 px above the tile bottom,
                // shortened with an ellipsis.
                Rectangle textRect = new Rectangle(rect.X + 3, rect.Bottom - 22, rect.Width - 6, 18);
                TextRenderer.DrawText(g, item.Text, _labelFont, textRect, UiTheme.TextPrimary, TextFormatFlags.EndEllipsis
                    | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }

            // Badge in the top-right corner, filled with the item's badge colour.
            if (!string.IsNullOrEmpty(item.Badge))
            {
                Size bs = TextRenderer.MeasureText(g, item.Badge, _labelFont);
                // The badge is 4 px wider than the measured text, and its right edge sits 4 px
                // inside the tile.
                Rectangle br = new Rectangle(rect.Right - bs.Width - 8, rect.Y + 3, bs.Width + 4, 15);
                using (GraphicsPath bp = UiTheme.RoundedRect(br, 3))
                using (SolidBrush bb = new SolidBrush(item.BadgeColor))
                    g.FillPath(bb, bp);
                TextRenderer.DrawText(g, item.Badge, _labelFont, br, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
            }
        }

        #endregion

        #region Image cache

        /// <summary>
        /// Returns the cached image, or asks the handler once. A null or invalid answer is
        /// remembered in the failure set, so no request repeats until ClearImageCache runs. When
        /// the cache is full, the oldest entry is disposed and removed before the new one is added.
        /// </summary>
        private Image GetImage(UiTileItem item)
        {
            Image img;
            if (_images.TryGetValue(item, out img)) return img;
            if (_broken.Contains(item) || TileImageNeeded == null) return null;
            UiTileImageEventArgs arg = new UiTileImageEventArgs { Item = item, Size = new Size(_imageSize, _imageSize) };
            TileImageNeeded(this, arg);
            if (arg.Invalid || arg.Image == null)
            {
                _broken.Add(item);
                // Removing the tile rebuilds the row list, which OnPaint is enumerating at this
                // moment, so the removal is posted for later.
                if (arg.Invalid) { _invalid.Add(item); QueueRemoveBroken(); }
                return null;
            }
            // Only one entry is evicted per insertion, so the count stays at most MaxCachedImages
            // once the cache is full.
            if (_images.Count >= MaxCachedImages && _imageOrder.Count > 0)
            {
                UiTileItem old = _imageOrder.Dequeue();
                Image oldImg;
                if (_images.TryGetValue(old, out oldImg)) { if (oldImg != null) oldImg.Dispose(); _images.Remove(old); }
            }
            _images[item] = arg.Image;
            _imageOrder.Enqueue(item);
            return arg.Image;
        }

        private void QueueRemoveBroken()
        {
            // Without a handle BeginInvoke cannot post, so the invalid items stay in place and are
            // only hidden as failures.
            if (_relayoutQueued || !IsHandleCreated) return;
            _relayoutQueued = true;
            BeginInvoke(new MethodInvoker(delegate()
            {
                _relayoutQueued = false;
                foreach (UiTileSection s in _sections)
                {
                    List<UiTileItem> kept = new List<UiTileItem>(s.Items.Count);
                    foreach (UiTileItem it in s.Items) if (!_invalid.Contains(it)) kept.Add(it);
                    // A new list is assigned rather than editing in place, so the caller's
                    // original list is left untouched.
                    s.Items = kept;
                }
                _invalid.Clear();
                // Invalid items stay in the failure set, so they are not requested again if the
                // same instances come back.
                Relayout();
            }));
        }

        #endregion

        #region Interaction

        /// <summary>Returns the tile under the client point, or null.</summary>
        public UiTileItem GetItemAt(Point pt)
        {
            int scroll = _scroll.Visible ? _scroll.Value : 0;
            int y = pt.Y + scroll;
            int originX = RowOriginX();
            foreach (Row row in _rows)
            {
                if (row.IsHeader) continue;
                // The row band includes the gap below the tiles, but the tile rectangle check
                // below excludes it. Rows never overlap, so the first matching row decides the
                // result.
                if (y < row.Y || y >= row.Y + row.Height) continue;
                for (int i = 0; i < row.Items.Length; i++)
                {
                    int left = originX + i * (_tileWidth + _tileGap);
                    Rectangle r = new Rectangle(left, row.Y, _tileWidth, _tileHeight);
                    if (pt.X >= r.X && pt.X < r.Right && y >= r.Y && y < r.Bottom) return row.Items[i];
                }
                // The point is in this row's band but in a gap or past the last tile, so no other
                // row can match.
                return null;
            }
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            UiTileItem item = GetItemAt(e.Location);
            // Repaints and tooltip updates happen only when the hovered tile changes, not on every
            // move.
            if (object.ReferenceEquals(item, _hover)) return;
            _hover = item;
            Cursor = item != null ? Cursors.Hand : Cursors.Default;
            if (item != null && !string.IsNullOrEmpty(item.ToolTip)) _tip.SetToolTip(this, item.ToolTip); else _tip.SetToolTip(this, null);
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _tip.SetToolTip(this, null);
            if (_hover != null) { _hover = null; Invalidate(); }
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Focus is taken for any button; only the left button changes the selection.
            Focus();
            if (e.Button != MouseButtons.Left) return;
            UiTileItem item = GetItemAt(e.Location);
            if (item == null) return;
            // Without MultiSelect a click replaces the selection. With it, a plain click toggles
            // the tile, and clicking empty space leaves the selection as it is.
            if (!MultiSelect) { _selected.Clear(); _selectedSet.Clear(); _selected.Add(item); _selectedSet.Add(item); }
            else if (_selectedSet.Contains(item)) { _selectedSet.Remove(item); _selected.Remove(item); }
            else { _selectedSet.Add(item); _selected.Add(item); }
            Invalidate();
            RaiseSelectionChanged();
        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            UiTileItem item = GetItemAt(e.Location);
            if (item != null && ItemActivated != null) ItemActivated(this, new UiTileItemEventArgs { Item = item });
        }
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!_scroll.Visible) return;
            // Each wheel notch of 120 scrolls one and a half tile heights. Example: height 102
            // gives 51*3 = 153 px; partial notches scroll in proportion.
            int delta = -e.Delta * (_tileHeight / 2) * 3 / 120;
            int max = Math.Max(0, _contentHeight - Height);
            // The value is clamped to the range UpdateScrollBar allows, because setting it outside
            // Minimum and Maximum throws.
            _scroll.Value = Math.Max(0, Math.Min(max, _scroll.Value + delta));
            Invalidate();
        }

        private void RaiseSelectionChanged()
        {
            if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearImageCache();
                _tip.Dispose();
                _selFillBrush.Dispose();
                _selVeilBrush.Dispose();
                _hoverFillBrush.Dispose();
                _borderPen.Dispose();
                _hoverPen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Internals

        /// <summary>
        /// A header row carries Title and Subtitle and has null Items; a tile row carries up to one
        /// column count of items. Y is the row's top in unscrolled content coordinates.
        /// </summary>
        private sealed class Row
        {
            public int Y;
            public int Height;
            public bool IsHeader;
            public string Title;
            public string Subtitle;
            public UiTileItem[] Items;
        }

        #endregion
    }
}
