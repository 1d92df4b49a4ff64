/*
 * Draws a flat single-line selector that opens a list in a ToolStripDropDown, below the box or
 * above it when there is no room below. Choosing a row writes the selection back and returns focus
 * to the box. The outer control owns the item list and the selected index. The nested list control
 * only gets a reference to that same list through SetSource, keeps its own hover,
 * keyboard-highlight and scroll state, and reports choices through its Commit and Cancel events.
 * The popup, host, panel and list are built by EnsurePopup on first open and then reused. Every
 * close, whatever its cause, passes through the popup's Closed handler, which clears the dropped
 * flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>
    /// 扁平风格的下拉框。
    /// 白底 + 细灰边框（聚焦 / 展开时变主题蓝）、36 高、箭头下拉按钮。
    ///
    /// 点击后弹出来的列表画在一个 <see cref="ToolStripDropDown"/> 里：它自己带投影、自动关，鼠标点在下拉框之外就收起来。
    /// ToolStripDropDown 照样会抢焦点，所以选中时自己收起来再把焦点还给下拉框，
    /// 键盘还在控件身上。
    ///
    /// <para>用法和 WinForms 的 ComboBox 差不多：
    /// <c>SetItems</c> 能塞字符串、数据项、<see cref="UiComboItem"/>；
    /// <c>SelectedIndex</c> / <c>SelectedItem</c> / <c>Text</c> 读写也都是那套。</para>
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    [DefaultEvent(nameof(SelectedIndexChanged))]
    public class UiComboBox : Control
    {
        /// <summary>
        /// Null until the first ShowDropDown; EnsurePopup uses it as the sign that the popup, host,
        /// panel and list already exist.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDown _popup;
        private System.Windows.Forms.ToolStripControlHost _host;
        private DropPanel _panel;
        private DropList _list;
        /// <summary>
        /// Created in EnsurePopup and disposed in Dispose, because this control owns it.
        /// </summary>
        private Font _listFont;        // 浮层列表的字体（主题的常规字体）
        private bool _hover;
        /// <summary>
        /// True from ShowDropDown until the popup's Closed handler runs; OnPaint uses it for the
        /// blue border and the flipped chevron.
        /// </summary>
        private bool _dropped;
        /// <summary>
        /// Set when a click on this control auto-closed the popup, so that the MouseDown for the
        /// same click does not reopen it. It is cleared either by that MouseDown or by a posted
        /// callback.
        /// </summary>
        private bool _closedByOwnClick;
        private int _dropDownWidth;

        public event EventHandler SelectedIndexChanged;

        /// <summary>浮层弹出来时触发。</summary>
        public event EventHandler DropDownOpened;

        /// <summary>浮层收起来时触发（选中一项、按 Esc、点了别处都算）。</summary>
        public event EventHandler DropDownClosed;

        public UiComboBox()
        {
            // User paint with double buffering, so all drawing comes from OnPaint.
            SetStyle(ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = UiTheme.PanelBack;
            ForeColor = UiTheme.TextPrimary;
            Font = UiTheme.CreateFieldFont();
            Size = new Size(220, 36);
            Cursor = Cursors.Hand;
            TabStop = true;
        }

        // ──────────────────────────────────────────────────────────
        // 属性
        // ──────────────────────────────────────────────────────────

        private readonly List<object> _items = new List<object>();
        /// <summary>
        /// -1 means nothing is selected; SetSelectedIndex keeps the value within -1..Count-1.
        /// </summary>
        private int _selectedIndex = -1;
        private int _radius = 0;
        private int _itemHeight = 30;
        private int _maxDropDownItems = 10;
        private string _placeholderText = string.Empty;

        /// <summary>圆角半径。默认是直角。</summary>
        [DefaultValue(0), Description("圆角半径")]
        public int Radius
        {
            get { return _radius; }
            set { _radius = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>浮层里每一行的高度。</summary>
        [DefaultValue(30), Description("浮层里每一行的高度")]
        public int ItemHeight
        {
            get { return _itemHeight; }
            set
            {
                // Rows shorter than 16 px are raised to 16. An existing list gets the new height
                // at once; otherwise EnsurePopup copies it when the list is created.
                value = Math.Max(16, value);
                if (_itemHeight == value) return;
                _itemHeight = value;
                if (_list != null) _list.ItemHeight = value;
            }
        }

        /// <summary>浮层最多露出几行，再多就滚动。</summary>
        [DefaultValue(10), Description("浮层最多显示几行，超了出滚动条")]
        public int MaxDropDownItems
        {
            get { return _maxDropDownItems; }
            // At least one row; ShowDropDown sizes the popup for min(item count, this value) rows.
            set { _maxDropDownItems = Math.Max(1, value); }
        }

        /// <summary>浮层宽度，0 = 跟下拉框一样宽。</summary>
        [DefaultValue(0), Description("浮层宽度，0 = 跟下拉框一样宽")]
        public int DropDownWidth
        {
            get { return _dropDownWidth; }
            set { _dropDownWidth = Math.Max(0, value); }
        }

        /// <summary>没有任何选中项时显示的灰字。</summary>
        [Description("没选中任何项时显示的灰字")]
        public string PlaceholderText
        {
            get { return _placeholderText; }
            set { _placeholderText = value ?? string.Empty; Invalidate(); }
        }

        /// <summary>浮层当前是不是弹着的。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DroppedDown
        {
            get { return _dropped; }
        }

        /// <summary>当前选中项的下标，-1 = 没选。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            // Out-of-range values become -1, and SelectedIndexChanged fires only when the index
            // actually changes.
            set { SetSelectedIndex(value, true); }
        }

        /// <summary>当前选中的那一项（就是当初塞进来的对象，没选中就是 null）。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedItem
        {
            get
            {
                return _selectedIndex >= 0 && _selectedIndex < _items.Count
                    ? _items[_selectedIndex]
                    : null;
            }
            // IndexOf compares with Equals, so a value that is not in Items, or null, gives -1 and
            // clears the selection.
            set { SetSelectedIndex(_items.IndexOf(value), true); }
        }

        /// <summary>
        /// 当前选中项的业务数据。
        /// 选中的是 <see cref="UiComboItem"/> 就返回它的 Tag，其余项（字符串也好对象也好）返回 null。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedTag
        {
            get
            {
                UiComboItem item = SelectedItem as UiComboItem;
                return item != null ? item.Tag : null;
            }
        }

        /// <summary>
        /// 当前选中项显示出来的文字。
        /// 设它的时候会去 Items 里找一个一模一样的节点（以 <c>ToString()</c> 为准），
        /// 找不到就当没选（不会画一个浮层列表里没有的文字）。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text
        {
            // Empty when nothing is selected, because GetItemText(null) returns an empty string;
            // OnPaint relies on this to show the placeholder.
            get { return GetItemText(SelectedItem); }
            set
            {
                // The first item whose display text matches ordinally wins, so duplicates resolve
                // to the lowest index: with items {"A","B","A"}, setting Text to "A" selects 0.
                for (int i = 0; i < _items.Count; i++)
                {
                    if (string.Equals(GetItemText(_items[i]), value, StringComparison.Ordinal))
                    {
                        SetSelectedIndex(i, true);
                        return;
                    }
                }
                // No match clears the selection instead of showing text that has no item.
                SetSelectedIndex(-1, true);
            }
        }

        /// <summary>Items 里一共几项。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ItemCount
        {
            get { return _items.Count; }
        }

        // ──────────────────────────────────────────────────────────
        // Items 接口
        // ──────────────────────────────────────────────────────────

        /// <summary>
        /// 用一批数据替换掉现在的 Items —— 随便塞字符串、数据项还是 <see cref="UiComboItem"/> 都行，
        /// 会保留每一项的顺序。会把选中项一起清掉（那些旧下标已经没有意义了）。
        /// 用法跟塞 WinForms ComboBox.Items 一样：<c>box.SetItems(list)</c> / <c>box.SetItems(array)</c>。
        /// 传 null 等于清空。
        /// </summary>
        public void SetItems(IEnumerable items)
        {
            // Null entries are dropped, so indexes refer to the filtered list: passing {"x", null,
            // "y"} gives two items, with "y" at index 1.
            _items.Clear();
            if (items != null)
            {
                foreach (object item in items)
                {
                    if (item != null) _items.Add(item);
                }
            }
            // Clears with raise set to false, so SelectedIndexChanged does not fire here even if
            // something was selected.
            SetSelectedIndex(-1, false);
            // The list holds a reference to _items, so its hover, highlight and scroll are reset
            // to match the new contents.
            if (_list != null) _list.ResetView();
            Invalidate();
        }

        /// <summary>把 Items 全清了，选中项一起归零。</summary>
        public void ClearItems()
        {
            SetItems(null);
        }

        /// <summary>取某个下标处的那一项，越界就是 null。</summary>
        public object GetItem(int index)
        {
            return index >= 0 && index < _items.Count ? _items[index] : null;
        }

        /// <summary>一项对应的显示文字：字符串就是它自己，其余走 <c>ToString()</c>（对象类型务必自己重写 ToString）。</summary>
        public static string GetItemText(object item)
        {
            if (item == null) return string.Empty;
            string text = item as string;
            return text != null ? text : item.ToString();
        }

        /// <summary>
        /// Only a UiComboItem can be disabled; strings and other objects always count as enabled.
        /// </summary>
        private static bool IsItemEnabled(object item)
        {
            UiComboItem combo = item as UiComboItem;
            return combo == null || combo.Enabled;
        }

        private void SetSelectedIndex(int index, bool raise)
        {
            // Anything outside -1..Count-1 becomes -1 instead of throwing: 5 on a three-item list
            // clears the selection.
            if (index < -1 || index >= _items.Count) index = -1;
            // An unchanged index causes no repaint and no event.
            if (index == _selectedIndex) return;
            _selectedIndex = index;
            Invalidate();
            if (raise && SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>把浮层拉开；没有项或者控件禁用的时候什么都不做。</summary>
        public void ShowDropDown()
        {
            // Also returns when the popup is already open, so repeated Space, F4 or Alt+Down
            // presses do nothing.
            if (_dropped || _items.Count == 0 || !Enabled) return;
            EnsurePopup();
            // SetSource resets hover, highlight and scroll, so each opening starts fresh.
            _list.SetSource(_items);

            int width = _dropDownWidth > 0 ? _dropDownWidth : Width;
            int visible = Math.Min(_items.Count, _maxDropDownItems);
            // Example: 25 items, a limit of 10 and 30 px rows give 10*30+2 = 302 px.
            int height = visible * _itemHeight + 2;   // 上下各 1px 边框

            Point origin = PointToScreen(new Point(0, Height));
            Rectangle area = Screen.FromControl(this).WorkingArea;
            if (origin.Y + height > area.Bottom)
            {
                // 下面放不下就翻到按钮上面
                int above = PointToScreen(Point.Empty).Y - height;
                // When the popup fits neither below nor above, it stays below and shrinks to the
                // space left above the screen bottom, but never below one row plus border. With 30
                // px rows, 90 px of space keeps 90; 20 px of space keeps 32 and overhangs.
                if (above >= area.Top) origin = new Point(origin.X, above);
                else height = Math.Max(_itemHeight + 2, area.Bottom - origin.Y);
            }

            // Panel, host and popup all get the same size because AutoSize is off on the host and
            // the popup; the list fills the panel inside its 1 px border.
            _panel.Size = new Size(width, height);
            _list.SetBounds(1, 1, width - 2, height - 2);
            _host.Size = _panel.Size;
            _popup.Size = _panel.Size;

            // Hover from an earlier opening is dropped, and the highlight starts on the current
            // selection, centred in the visible rows.
            _list.HoverIndex = -1;
            _list.SetActiveIndex(_selectedIndex, true);

            // Set before Invalidate so the repaint already shows the open state.
            _dropped = true;
            Invalidate();                 // 边框变主题蓝 + 箭头翻转
            _popup.Show(origin);
            // Focus moves to the list so arrows, Enter and Escape work while it is open;
            // CommitFromList gives focus back to the box.
            _list.Focus();
            if (DropDownOpened != null) DropDownOpened(this, EventArgs.Empty);
        }

        /// <summary>把浮层收起来。</summary>
        public void HideDropDown()
        {
            if (!_dropped || _popup == null) return;
            // The close runs the Closed handler, which clears _dropped and raises DropDownClosed.
            _popup.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        private void EnsurePopup()
        {
            // Built once; later calls return here and reuse the same popup.
            if (_popup != null) return;

            _listFont = UiTheme.CreateNormalFont();

            _list = new DropList();
            _list.Font = _listFont;       // 列表统一用主题的常规字体
            _list.ItemHeight = _itemHeight;
            // Enter, or a left-button release on a row, goes through CommitFromList; Escape only
            // closes and leaves the selection unchanged.
            _list.Commit += (s, e) => CommitFromList(e.Index);
            _list.Cancel += (s, e) => HideDropDown();

            _panel = new DropPanel();
            _panel.Controls.Add(_list);

            _host = new ToolStripControlHost(_panel);
            _host.Margin = Padding.Empty;
            _host.Padding = Padding.Empty;
            // AutoSize is off so the sizes ShowDropDown sets explicitly are kept.
            _host.AutoSize = false;

            _popup = new ToolStripDropDown();
            _popup.AutoSize = false;
            // AutoClose closes the popup on a click elsewhere, reported with the AppClicked
            // reason.
            _popup.AutoClose = true;
            _popup.DropShadowEnabled = true;   // 跟 ToolStripMenuItem 一个待遇
            _popup.Padding = Padding.Empty;
            _popup.Margin = Padding.Empty;
            _popup.BackColor = UiTheme.PanelBack;
            _popup.Items.Add(_host);
            // Runs on every close, whether from HideDropDown, AutoClose or Escape.
            _popup.Closed += (s, e) =>
            {
                _dropped = false;
                // A click on this control while the popup is open first auto-closes the popup.
                // Without the flag, the MouseDown for that click would find _dropped false and
                // reopen the list at once.
                if (e.CloseReason == ToolStripDropDownCloseReason.AppClicked
                    && RectangleToScreen(ClientRectangle).Contains(Control.MousePosition))
                {
                    // 点的就是按钮本身，这回合由 OnMouseDown 看着办，只把标志放行一下
                    _closedByOwnClick = true;
                    // Clears the flag on the next turn of the message loop if no MouseDown used
                    // it, so a later click still opens; without a handle, the flag just waits for
                    // the next click.
                    if (IsHandleCreated) BeginInvoke((MethodInvoker)(() => _closedByOwnClick = false));
                }
                Invalidate();                  // 箭头翻回去 + 边框恢复原状
                if (DropDownClosed != null) DropDownClosed(this, EventArgs.Empty);
            };
        }

        private void CommitFromList(int index)
        {
            // Out-of-range indexes (such as -1 from Enter with no highlight) and disabled items
            // are ignored, and the popup stays open.
            if (index >= 0 && index < _items.Count && IsItemEnabled(_items[index]))
            {
                SetSelectedIndex(index, true);
                // The selection is set before closing, so SelectedIndexChanged fires before
                // DropDownClosed.
                HideDropDown();
                Focus();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Invalidate();
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate();
            base.OnLostFocus(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling while open closes the popup; ShowDropDown also refuses to open while
            // disabled.
            if (!Enabled) HideDropDown();
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;

            // Focus comes first so the border turns blue even when the click only closes the list.
            Focus();
            // A popup still open here is closed by the click. If this same click already
            // auto-closed it, the flag takes up the click instead of reopening.
            if (_dropped)
            {
                HideDropDown();
            }
            else if (_closedByOwnClick)
            {
                _closedByOwnClick = false;     // 这下是把刚才那次关闭接住了，不要再弹出来
            }
            else
            {
                ShowDropDown();
            }
        }

        /// <summary>
        /// Up, Down, Home and End count as input keys so they reach OnKeyDown instead of moving
        /// focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_items.Count == 0) return;

            switch (e.KeyCode)
            {
                case Keys.Down:
                    // Alt+Down opens the list; plain Down changes the selection in place without
                    // opening.
                    if (e.Alt) ShowDropDown(); else StepSelection(1);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    StepSelection(-1);
                    e.Handled = true;
                    break;
                case Keys.Home:
                    // Home and End jump to the first or last enabled item; if every item is
                    // disabled, FirstEnabled gives -1 and the selection clears.
                    SetSelectedIndex(FirstEnabled(0, 1), true);
                    e.Handled = true;
                    break;
                case Keys.End:
                    SetSelectedIndex(FirstEnabled(_items.Count - 1, -1), true);
                    e.Handled = true;
                    break;
                // Space and F4 only open; ShowDropDown ignores them while the list is already
                // open.
                case Keys.Space:
                case Keys.F4:
                    ShowDropDown();
                    e.Handled = true;
                    break;
            }
        }

        private void StepSelection(int step)
        {
            // 还没选过：Down 从第一项走起，Up 从末尾往回走
            int from = _selectedIndex < 0 ? (step > 0 ? -1 : _items.Count) : _selectedIndex;
            // Example: with no selection, Down gives from = -1 and the search starts at 0; Up on 5
            // items gives from = 5 and starts at 4. Disabled items are skipped, and past either
            // end next is -1, so the selection stays.
            int next = FirstEnabled(from + step, step);
            if (next >= 0) SetSelectedIndex(next, true);
        }

        private int FirstEnabled(int from, int step)
        {
            // Walks in the step direction until it leaves the list; returns -1 when the start is
            // out of range or no enabled item is left.
            for (int i = from; i >= 0 && i < _items.Count; i += step)
            {
                if (IsItemEnabled(_items[i])) return i;
            }
            return -1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // 底子跟父窗口一样，保证圆角外面不会露出底下原本的颜色
            Color parentBack = Parent != null ? Parent.BackColor : UiTheme.PanelBack;
            using (SolidBrush back = new SolidBrush(parentBack))
            {
                g.FillRectangle(back, ClientRectangle);
            }

            // An open popup or focus gives the blue border, hover gives the hover colour, and
            // disabled overrides both.
            bool active = _dropped || Focused;
            Color border = !Enabled ? UiTheme.Border
                         : active ? UiTheme.Primary
                         : _hover ? UiTheme.BorderHover
                         : UiTheme.Border;
            Color fill = Enabled ? UiTheme.PanelBack : UiTheme.FieldBack;

            // Width-1 and Height-1 keep the 1 px pen inside the client area.
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = UiTheme.RoundedRect(rect, _radius))
            {
                using (SolidBrush fillBrush = new SolidBrush(fill))
                {
                    g.FillPath(fillBrush, path);
                }
                using (Pen border_pen = new Pen(border))
                {
                    g.DrawPath(border_pen, path);
                }
            }

            // 当前项的文字；没选中项就是灰色占位符
            string text = Text;
            // Empty text covers both no selection and an item whose text is empty; either way the
            // placeholder is drawn in the muted colour.
            bool isPlaceholder = string.IsNullOrEmpty(text);
            if (isPlaceholder) text = _placeholderText;
            Color fore = (!Enabled || isPlaceholder) ? UiTheme.TextMuted : UiTheme.TextPrimary;

            // Leaves 12 px on the left and reserves 30 px on the right for the chevron at
            // Width-18: a 220 px box gives a 178 px text area.
            var textRect = new Rectangle(12, 0, Math.Max(0, Width - 12 - 30), Height);
            TextRenderer.DrawText(g, text, Font, textRect, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter
                | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);

            // The last argument flips the chevron while the list is open.
            UiTheme.DrawChevron(g, Width - 18, Height / 2,
                Enabled ? UiTheme.IconGray : UiTheme.Border, _dropped);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_popup != null)
                {
                    // Closed before disposal so an open popup does not stay on screen after the
                    // control goes away.
                    _popup.Close();
                    _popup.Dispose();
                    _popup = null;   // 顺带把 _host、_panel、_list 一起释放掉
                }
                if (_listFont != null)
                {
                    // Created in EnsurePopup, so it exists only if the popup was ever opened.
                    _listFont.Dispose();
                    _listFont = null;
                }
            }
            base.Dispose(disposing);
        }

        // ──────────────────────────────────────────────────────────
        // 浮层容器：白底灰边框外壳（ToolStripDropDown 自己只管投影和关闭，长什么样归它）
        // ──────────────────────────────────────────────────────────

        private class DropPanel : Panel
        {
            public DropPanel()
            {
                SetStyle(ControlStyles.UserPaint
                         | ControlStyles.ResizeRedraw
                         | ControlStyles.AllPaintingInWmPaint
                         | ControlStyles.OptimizedDoubleBuffer, true);
                BackColor = UiTheme.PanelBack;
                Padding = Padding.Empty;
            }

            /// <summary>
            /// Keeps every child inside the 1 px border, and the sizes never drop below 1 even when
            /// the panel is tiny.
            /// </summary>
            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                foreach (Control child in Controls)
                {
                    child.SetBounds(1, 1, Math.Max(1, Width - 2), Math.Max(1, Height - 2));
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                using (SolidBrush back = new SolidBrush(UiTheme.PanelBack))
                {
                    e.Graphics.FillRectangle(back, ClientRectangle);
                }
                using (Pen border = new Pen(UiTheme.Border))
                {
                    // Width-1 and Height-1 keep DrawRectangle's right and bottom edges inside the
                    // panel.
                    e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        // ──────────────────────────────────────────────────────────
        // 浮层里那块列表
        // ──────────────────────────────────────────────────────────

        private delegate void DropIndexHandler(object sender, DropIndexEventArgs e);

        private class DropIndexEventArgs : EventArgs
        {
            public readonly int Index;
            public DropIndexEventArgs(int index) { Index = index; }
        }

        /// <summary>
        /// Owner-drawn scrollable rows over the combo box's item list, tracking mouse hover and
        /// keyboard highlight separately. It never changes the selection itself; it only raises
        /// Commit with an index or Cancel.
        /// </summary>
        private class DropList : Control
        {
            public DropList()
            {
                SetStyle(ControlStyles.UserPaint
                         | ControlStyles.ResizeRedraw
                         | ControlStyles.Selectable
                         | ControlStyles.AllPaintingInWmPaint
                         | ControlStyles.OptimizedDoubleBuffer, true);
                BackColor = UiTheme.PanelBack;
                ForeColor = UiTheme.TextPrimary;
                TabStop = true;

                // Docked right; ContentWidth subtracts its width only while the bar is shown.
                _scroll.Dock = DockStyle.Right;
                // Both events repaint because OnPaint places rows using the scroll value.
                _scroll.Scroll += (s, e) => Invalidate();
                _scroll.ValueChanged += (s, e) => Invalidate();
                Controls.Add(_scroll);
            }

            public event DropIndexHandler Commit;
            public event EventHandler Cancel;

            /// <summary>每一行的高度。</summary>
            public int ItemHeight
            {
                get { return _itemHeight; }
                set
                {
                    // Same 16 px minimum as the outer property; content height depends on the row
                    // height, so the scroll bar is recalculated.
                    _itemHeight = Math.Max(16, value);
                    UpdateScrollBar();
                    Invalidate();
                }
            }

            /// <summary>当前悬浮（高亮）的那行，-1 = 没有。</summary>
            public int HoverIndex
            {
                get { return _hoverIndex; }
                set { SetHover(value); }
            }

            private readonly VScrollBar _scroll = new VScrollBar();
            /// <summary>
            /// The same list instance the combo box owns, so edits to Items appear here after
            /// ResetView.
            /// </summary>
            private List<object> _source;
            private int _itemHeight = 30;
            private int _hoverIndex = -1;
            /// <summary>
            /// Keyboard highlight, painted in the theme colour; independent of hover, which follows
            /// the mouse.
            /// </summary>
            private int _activeIndex = -1;
            private bool _hasScroll;

            private int Count { get { return _source == null ? 0 : _source.Count; } }
            private int ContentHeight { get { return Count * _itemHeight; } }
            /// <summary>
            /// Scroll offset in pixels; zero whenever the bar is hidden.
            /// </summary>
            private int ScrollY { get { return _hasScroll ? _scroll.Value : 0; } }
            private int ContentWidth { get { return Width - (_hasScroll ? _scroll.Width : 0); } }

            public void SetSource(List<object> items)
            {
                _source = items;
                ResetView();
            }

            /// <summary>清掉高亮和滚动，打开前调一下。</summary>
            public void ResetView()
            {
                _hoverIndex = -1;
                _activeIndex = -1;
                UpdateScrollBar();
                // Back to the top, so a reopened or refilled list does not keep an old offset.
                if (_scroll.Value != 0) _scroll.Value = 0;
                Invalidate();
            }

            /// <summary>把键盘高亮移到 index 那一项；center = 滚到垂直居中（打开浮层时用）。</summary>
            public void SetActiveIndex(int index, bool center)
            {
                // Out-of-range indexes clear the highlight instead of throwing.
                if (index < -1 || index >= Count) index = -1;
                int oldActive = _activeIndex;
                _activeIndex = index;
                UpdateScrollBar();

                if (index < 0)
                {
                    Invalidate();
                    return;
                }
                if (center)
                {
                    // Example: 30 px rows in a 300 px list show 10 rows, so index 20 scrolls to
                    // 600-150 = 450, placing row 20 mid-view. ScrollTo clamps this to
                    // 0..ContentHeight-Height.
                    int visibleRows = Math.Max(1, Height / _itemHeight);
                    ScrollTo(index * _itemHeight - (visibleRows / 2) * _itemHeight);
                    Invalidate();
                }
                else
                {
                    EnsureVisible(index);
                    // Only the old and new rows are repainted.
                    InvalidateRow(oldActive);
                    InvalidateRow(index);
                }
            }

            private void EnsureVisible(int index)
            {
                // Scrolls the least amount needed: row 12 at 30 px in a 300 px view with ScrollY 0
                // has its bottom at 390, so it scrolls to 90.
                int rowTop = index * _itemHeight;
                if (rowTop < ScrollY) ScrollTo(rowTop);
                else if (rowTop + _itemHeight > ScrollY + Height) ScrollTo(rowTop + _itemHeight - Height);
            }

            private void ScrollTo(int y)
            {
                if (!_hasScroll) return;
                // The offset stays between 0 and the content height minus the view height.
                int max = Math.Max(0, ContentHeight - Height);
                int value = Math.Max(0, Math.Min(max, y));
                if (_scroll.Value != value) _scroll.Value = value;
            }

            private void UpdateScrollBar()
            {
                // Height is at least 1 so LargeChange is never zero.
                int visibleHeight = Math.Max(Height, 1);
                // Everything fits, so the bar is hidden and the offset dropped.
                if (ContentHeight <= visibleHeight)
                {
                    if (_hasScroll)
                    {
                        _hasScroll = false;
                        _scroll.Value = 0;
                        _scroll.Visible = false;
                    }
                    return;
                }
                _hasScroll = true;
                _scroll.Visible = true;
                _scroll.Minimum = 0;
                _scroll.Maximum = ContentHeight;
                _scroll.LargeChange = visibleHeight;
                _scroll.SmallChange = _itemHeight;
                int max = Math.Max(0, ContentHeight - visibleHeight);
                // Pulls Value back when the content shrank or the view grew.
                if (_scroll.Value > max) _scroll.Value = max;
            }

            private int IndexAt(Point p)
            {
                // Points over the scroll bar, or with no items, hit no row.
                if (Count == 0 || p.X < 0 || p.X >= ContentWidth) return -1;
                // Example: y 45 with ScrollY 60 and 30 px rows hits row (45+60)/30 = 3.
                int index = (p.Y + ScrollY) / _itemHeight;
                return index >= 0 && index < Count ? index : -1;
            }

            private Rectangle RowRect(int index)
            {
                // Client coordinates, shifted up by the scroll offset.
                return new Rectangle(0, index * _itemHeight - ScrollY, ContentWidth, _itemHeight);
            }

            private void InvalidateRow(int index)
            {
                if (index >= 0 && index < Count) Invalidate(RowRect(index));
            }

            private void SetHover(int index)
            {
                if (index == _hoverIndex) return;
                int old = _hoverIndex;
                _hoverIndex = index;
                InvalidateRow(old);
                InvalidateRow(index);
            }

            private int FirstEnabledFrom(int from, int step)
            {
                for (int i = from; i >= 0 && i < Count; i += step)
                {
                    if (IsItemEnabled(_source[i])) return i;
                }
                return -1;
            }

            private void MoveActive(int step)
            {
                int from = _activeIndex < 0 ? (step > 0 ? -1 : Count) : _activeIndex;
                // The target is clamped to the ends before searching, so PageDown near the bottom
                // lands on the last row: with 12 items, active 8 and a page of 10, the target is
                // min(11, 18) = 11. The search then moves in the step's direction for an enabled
                // row; if none is found, the highlight stays.
                int target = Math.Max(0, Math.Min(Count - 1, from + step));
                int next = FirstEnabledFrom(target, step > 0 ? 1 : -1);
                if (next >= 0) SetActiveIndex(next, false);
            }

            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);
                UpdateScrollBar();
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                SetHover(IndexAt(e.Location));
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                SetHover(-1);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                if (e.Button != MouseButtons.Left) return;
                int index = IndexAt(e.Location);
                // Releasing over a row commits it; releasing outside the rows does nothing.
                if (index >= 0 && Commit != null) Commit(this, new DropIndexEventArgs(index));
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                base.OnMouseWheel(e);
                if (!_hasScroll) return;
                // One wheel notch (Delta 120) scrolls three rows, 90 px at 30 px rows. Smaller
                // deltas scroll in proportion.
                ScrollTo(ScrollY - e.Delta * _itemHeight * 3 / 120);
            }

            /// <summary>
            /// PageUp and PageDown are input keys here as well, for paging the highlight.
            /// </summary>
            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.Home:
                    case Keys.End:
                    case Keys.PageUp:
                    case Keys.PageDown:
                        return true;
                    default:
                        return base.IsInputKey(keyData);
                }
            }

            /// <summary>
            /// Enter and Escape are handled as dialog keys and return true, so they go no further
            /// in the form's dialog-key processing.
            /// </summary>
            protected override bool ProcessDialogKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Enter:
                        // Sends the highlight even when it is -1; CommitFromList ignores that.
                        if (Commit != null) Commit(this, new DropIndexEventArgs(_activeIndex));
                        return true;
                    case Keys.Escape:
                        if (Cancel != null) Cancel(this, EventArgs.Empty);
                        return true;
                }
                return base.ProcessDialogKey(keyData);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                base.OnKeyDown(e);
                if (Count == 0) return;
                // A page is the number of whole rows that fit, at least 1.
                int page = Math.Max(1, Height / _itemHeight);
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        MoveActive(1);
                        e.Handled = true;
                        break;
                    case Keys.Up:
                        MoveActive(-1);
                        e.Handled = true;
                        break;
                    case Keys.PageDown:
                        MoveActive(page);
                        e.Handled = true;
                        break;
                    case Keys.PageUp:
                        MoveActive(-page);
                        e.Handled = true;
                        break;
                    case Keys.Home:
                        SetActiveIndex(FirstEnabledFrom(0, 1), false);
                        e.Handled = true;
                        break;
                    case Keys.End:
                        SetActiveIndex(FirstEnabledFrom(Count - 1, -1), false);
                        e.Handled = true;
                        break;
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                using (SolidBrush back = new SolidBrush(UiTheme.PanelBack))
                {
                    // Only the clip area is cleared, matching the row-level invalidation.
                    g.FillRectangle(back, e.ClipRectangle);
                }
                if (Count == 0) return;

                int scrollY = ScrollY;
                int cw = ContentWidth;
                // Only rows crossing the clip are drawn: a clip of 0..300 with ScrollY 450 and 30
                // px rows draws rows 15 to 25, capped at Count-1.
                int firstVisible = Math.Max(0, (scrollY + e.ClipRectangle.Top) / _itemHeight);
                int lastVisible = Math.Min(Count - 1, (scrollY + e.ClipRectangle.Bottom) / _itemHeight);

                for (int i = firstVisible; i <= lastVisible; i++)
                {
                    object item = _source[i];
                    bool enabled = IsItemEnabled(item);
                    bool active = i == _activeIndex;
                    bool hover = i == _hoverIndex;

                    Rectangle row = new Rectangle(0, i * _itemHeight - scrollY, cw, _itemHeight);
                    // The active fill beats hover, and disabled rows get no hover fill but still
                    // show the active fill.
                    Color rowFill = active ? UiTheme.Primary
                                  : (hover && enabled) ? UiTheme.HoverBack
                                  : UiTheme.PanelBack;
                    Color rowFore = !enabled ? UiTheme.TextMuted
                                  : active ? Color.White
                                  : UiTheme.TextPrimary;

                    // Rows with the plain background skip a second fill, because the background is
                    // already painted.
                    if (rowFill != UiTheme.PanelBack)
                    {
                        using (SolidBrush rowBrush = new SolidBrush(rowFill))
                        {
                            g.FillRectangle(rowBrush, row);
                        }
                    }

                    // The text starts 12 px in and leaves 8 px on the right.
                    Rectangle textRect = new Rectangle(row.X + 12, row.Y, Math.Max(0, row.Width - 20), row.Height);
                    TextRenderer.DrawText(g, GetItemText(item), Font, textRect, rowFore,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter
                        | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
        }
    }
}
