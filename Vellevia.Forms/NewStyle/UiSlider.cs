/*
 * Implements an owner-drawn horizontal slider over an integer range. The title, track, value box
 * and unit are laid out from the control's current width. Mouse clicks and drags, the wheel and
 * the arrow, Home and End keys all route through the Value setter, which clamps to the range and
 * raises ValueChanged only when the stored number actually changes. GetTrackRect is shared by hit
 * testing and painting, with ValueToX and XToValue converting between value and pixel. The three
 * fonts are created in the constructor, owned by the control and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>
    /// 滑动条：标题在左、轨道居中、数值框与单位在右，
    /// 轨道为浅灰底 + 深蓝进度 + 白底蓝边圆头游标，轨道下方左右为刻度说明文字。
    /// </summary>
    [ToolboxBitmap(typeof(TrackBarRenderer))]
    public class UiSlider : Control
    {
        // ---------------- 业务属性 ----------------
        private int _min = 0;
        private int _max = 100;
        private int _value = 0;
        private int _step = 1;

        private string _title = string.Empty;
        private string _unit = string.Empty;
        /// <summary>
        /// Null means the bottom-left caption falls back to the current minimum; the same holds for
        /// the right caption and the maximum.
        /// </summary>
        private string _leftText = null;
        private string _rightText = null;

        // ---------------- 布局 ----------------
        private int _titleWidth = 68;     // 左侧标题区
        private int _valueBoxWidth = 50;  // 数值框区
        private int _unitWidth = 34;      // 右侧单位区

        public event EventHandler ValueChanged;

        public UiSlider()
        {
            // UserPaint with double buffering lets OnPaint draw everything without flicker;
            // ResizeRedraw repaints on resize because every rectangle depends on Width.
            SetStyle(ControlStyles.UserPaint
                   | ControlStyles.ResizeRedraw
                   | ControlStyles.SupportsTransparentBackColor
                   | ControlStyles.AllPaintingInWmPaint
                   | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            ForeColor = UiTheme.TextPrimary;
            Height = 46;
            Width = 320;
            TabStop = true;
            _titleFont = UiTheme.CreateNormalFont();
            _valueFont = UiTheme.CreateNormalFont();
            _smallFont = UiTheme.CreateSmallFont();
        }

        // ---------------- 属性 ----------------
        [Description("左侧标题")]
        public string Title
        {
            get { return _title; }
            set { _title = value ?? string.Empty; Invalidate(); }
        }

        [Description("数值框右边的单位")]
        public string Unit
        {
            get { return _unit; }
            set { _unit = value ?? string.Empty; Invalidate(); }
        }

        [Description("轨道左下角说明文字，不设就显示最小值")]
        public string LeftText
        {
            get { return _leftText ?? _min.ToString(); }
            set { _leftText = value; Invalidate(); }
        }

        [Description("轨道右下角说明文字，不设就显示最大值")]
        public string RightText
        {
            get { return _rightText ?? _max.ToString(); }
            set { _rightText = value; Invalidate(); }
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return _min; }
            // If the new minimum passes the maximum, the maximum is pulled up to it. Reassigning
            // Value then re-clamps the current value, which can raise ValueChanged.
            set { _min = value; if (_max < _min) _max = _min; Value = _value; Invalidate(); }
        }

        [DefaultValue(100)]
        public int Maximum
        {
            get { return _max; }
            // A maximum below the minimum is raised back to the minimum rather than lowering the
            // minimum. Assigning Value afterwards re-clamps and may raise ValueChanged.
            set { _max = value; if (_max < _min) _max = _min; Value = _value; Invalidate(); }
        }

        [DefaultValue(1)]
        public int Step
        {
            get { return _step; }
            // Step is kept at least 1, so snapping in XToValue never divides by zero. Changing it
            // does not re-snap the current value.
            set { _step = Math.Max(1, value); }
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return _value; }
            set
            {
                // Only clamping is applied here, not step snapping, so code can set values between
                // steps. An unchanged value still repaints but raises no event.
                int v = Clamp(value);
                if (v == _value) { Invalidate(); return; }
                _value = v; Invalidate();
                if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<int, string> ValueFormatter { get; set; }

        // ---------------- 布局属性 ----------------
        [DefaultValue(68)]
        public int TitleWidth
        {
            get { return _titleWidth; }
            set { _titleWidth = Math.Max(0, value); Invalidate(); }
        }

        [DefaultValue(50)]
        public int ValueBoxWidth
        {
            get { return _valueBoxWidth; }
            // The value box is never narrower than 20 pixels, so the box and its text always have
            // room to draw.
            set { _valueBoxWidth = Math.Max(20, value); Invalidate(); }
        }

        [DefaultValue(34)]
        public int UnitWidth
        {
            get { return _unitWidth; }
            set { _unitWidth = Math.Max(0, value); Invalidate(); }
        }

        /// <summary>一次性设置 最小值/最大值/步数/当前值。</summary>
        public void SetRange(int min, int max, int step, int value)
        {
            // Fields are written directly, bypassing the property setters, so no ValueChanged is
            // raised even if the value moves; a max below min becomes min.
            _min = min; _max = Math.Max(min, max);
            _step = Math.Max(1, step); _value = Clamp(value);
            Invalidate();
        }

        // ============================================================
        // 内部计算
        // ============================================================
        private int Clamp(int v) { return v < _min ? _min : (v > _max ? _max : v); }

        // 轨道矩形：标题区之后、数值框之前
        private Rectangle GetTrackRect()
        {
            // With the default width 320, right = 320 - 34 - 50 - 12 = 224 and left = 74, giving a
            // 150-pixel track. The 20-pixel floor keeps the track usable on a narrow control,
            // though it can then overlap the value box.
            int right = Width - _unitWidth - _valueBoxWidth - 12;
            int left = _titleWidth + 6;
            int w = Math.Max(20, right - left);
            return new Rectangle(left, 8, w, 14);
        }

        private int ValueToX()
        {
            Rectangle t = GetTrackRect();
            if (_max == _min) return t.Left;
            // Multiplying by 1.0 first does the math in double, avoiding both integer overflow and
            // early truncation. Example: range 0..100, value 40, track at 74 with width 150 gives
            // 74 + 60 = 134.
            return t.Left + (int)((_value - _min) * 1.0 * t.Width / (_max - _min));
        }

        private int XToValue(int x)
        {
            Rectangle t = GetTrackRect();
            // A degenerate range or track maps every click to the minimum, which also prevents a
            // division by zero.
            if (t.Width <= 0 || _max == _min) return _min;

            // The position is first made relative to the track and clamped to 0..1, so clicks
            // beyond either end land on the minimum or maximum.
            double rel = (x - t.Left) * 1.0 / t.Width;
            if (rel < 0) rel = 0; if (rel > 1) rel = 1;
            double raw = _min + rel * (_max - _min);
            // Snaps to multiples of Step counted from the minimum. With step 5 and raw 42, 42/5 =
            // 8.4 rounds to 8, giving 40. Math.Round sends exact halves to even, so 8.5 also gives
            // 8.
            int v = _min + (int)Math.Round((raw - _min) / _step) * _step;
            // Clamping is still needed because rounding can overshoot. With range 0..98 and step
            // 5, the right end gives 19.6, which rounds to 20 and yields 100, then clamps to 98.
            return Clamp(v);
        }

        // ============================================================
        // 交互
        // ============================================================
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!Enabled || e.Button != MouseButtons.Left) return;
            // Focusing on click lets the keyboard handlers act right after a mouse interaction.
            Focus();
            _dragging = true;
            // A click anywhere jumps the value to that position, not only a click on the thumb.
            // Setting _dragging makes the following moves keep tracking.
            Value = XToValue(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!Enabled) return;

            if (_dragging)
            {
                Value = XToValue(e.X);
                return;
            }

            int tx = ValueToX();
            Rectangle tr = GetTrackRect();
            // The hover hit box reaches 9 pixels around the thumb centre. The centre line is
            // tr.Top + 7, the middle of the 14-pixel track rectangle.
            bool near = Math.Abs(e.X - tx) <= 9 && Math.Abs(e.Y - tr.Top - 7) <= 9;
            // The control repaints only when the hover state flips, not on every mouse move.
            if (near != _hover) { _hover = near; Invalidate(); }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends dragging, even one other than the left button.
            _dragging = false;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (_hover) { _hover = false; Invalidate(); }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!Enabled) return;
            // Each wheel notification moves exactly one step in the sign's direction, however
            // large Delta is. The Value setter clamps the result at either end.
            Value = _value + (e.Delta > 0 ? _step : -_step);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!Enabled) return;

            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Down:
                    Value = _value - _step; e.Handled = true; break;
                case Keys.Right:
                case Keys.Up:
                    Value = _value + _step; e.Handled = true; break;
                case Keys.Home:
                    Value = _min; e.Handled = true; break;
                case Keys.End:
                    Value = _max; e.Handled = true; break;
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                // Reporting these keys as input keys stops the form from using them for focus
                // navigation, so they reach OnKeyDown.
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down:
                case Keys.Home: case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        // ============================================================
        // 绘制
        // ============================================================
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            bool en = Enabled;
            Color textColor = en ? UiTheme.TextPrimary : UiTheme.TextMuted;
            Color mutedText = en ? UiTheme.TextMuted : UiTheme.IconGray;
            Color accent = en ? UiTheme.Primary : UiTheme.PrimaryDisabled;
            // These track colours are fixed RGB values, not theme colours, with a lighter grey
            // when the control is disabled.
            Color trackColor = en ? Color.FromArgb(214, 218, 224) : Color.FromArgb(230, 232, 236);

            Rectangle tr = GetTrackRect();
            // The visible track is only 4 pixels tall, from y-2 to y+2, centred inside the taller
            // rectangle that hit testing uses.
            int y = tr.Top + 7;          // 轨道中心线
            int tx = ValueToX();

            // ---- 1. 左侧标题 ----
            if (_title.Length > 0)
            {
                using (var br = new SolidBrush(textColor))
                using (var sf = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
                    g.DrawString(_title, _titleFont, br, new RectangleF(0, y - 10, _titleWidth, 20), sf);
            }

            // ---- 2. 轨道底（整条浅灰）----
            using (var track = new SolidBrush(trackColor))
            using (var tp = UiTheme.RoundedRect(new Rectangle(tr.Left, y - 2, tr.Width, 4), 2))
                g.FillPath(track, tp);

            // ---- 3. 已走过的进度（深蓝）----
            int done = tx - tr.Left;
            // At the minimum, done is 0 and no progress bar is drawn, which avoids building a
            // zero-width rounded path.
            if (done > 0)
            {
                using (var prog = new SolidBrush(accent))
                using (var pp = UiTheme.RoundedRect(new Rectangle(tr.Left, y - 2, done, 4), 2))
                    g.FillPath(prog, pp);
            }

            // ---- 4. 游标：白色圆点 + 蓝色描边 ----
            int r = (_hover || _dragging) ? 7 : 6;
            Rectangle thumb = new Rectangle(tx - r, y - r, r * 2, r * 2);
            using (var fill = new SolidBrush(en ? Color.White : UiTheme.FieldBack))
                g.FillEllipse(fill, thumb);
            using (var pen = new Pen(accent, 2f))
                g.DrawEllipse(pen, thumb);

            // ---- 5. 右侧数值框（白底细边）----
            Rectangle box = new Rectangle(Width - _unitWidth - _valueBoxWidth - 4, y - 11, _valueBoxWidth, 22);
            using (var bf = new SolidBrush(en ? Color.White : UiTheme.FieldBack))
            using (var bb = new Pen(en ? UiTheme.Border : UiTheme.IconGray))
            {
                g.FillRectangle(bf, box);
                g.DrawRectangle(bb, box);
            }
            string shown = ValueFormatter != null ? ValueFormatter(_value) : _value.ToString();
            using (var vb = new SolidBrush(textColor))
            using (var vf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                g.DrawString(shown, _valueFont, vb, new RectangleF(box.X + 2, box.Y, box.Width - 6, box.Height), vf);

            // ---- 6. 右侧单位 ----
            if (_unit.Length > 0)
            {
                using (var ub = new SolidBrush(mutedText))
                using (var uf = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center })
                    g.DrawString(_unit, _smallFont, ub, new RectangleF(box.Right + 4, box.Y, _unitWidth, box.Height), uf);
            }

            // ---- 7. 底部刻度说明 ----
            using (var sb = new SolidBrush(mutedText))
            using (var leftFmt = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Near })
            using (var rightFmt = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Near })
            {
                // The captions sit 9 pixels below the centre line and share the track's width,
                // with one aligned to the left end and one to the right.
                RectangleF bottomRect = new RectangleF(tr.Left, y + 9, tr.Width, 16);
                g.DrawString(LeftText, _smallFont, sb, bottomRect, leftFmt);
                g.DrawString(RightText, _smallFont, sb, bottomRect, rightFmt);
            }
        }

        /// <summary>
        /// _dragging is set on left press and cleared on any release; _hover follows the thumb hit
        /// test. Either one enlarges the thumb.
        /// </summary>
        private bool _dragging = false;
        private bool _hover = false;

        private readonly Font _titleFont;
        private readonly Font _valueFont;
        private readonly Font _smallFont;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The fonts were created by this control and are not shared, so the control
                // disposes them along with itself.
                if (_titleFont != null) _titleFont.Dispose();
                if (_valueFont != null) _valueFont.Dispose();
                if (_smallFont != null) _smallFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
