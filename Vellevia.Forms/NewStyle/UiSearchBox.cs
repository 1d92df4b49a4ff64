using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>
    /// 扁平风格的搜索框：白底细灰边框（聚焦时变主题蓝）、左边放大镜、没字时显示灰色占位符。
    /// 输入变化触发 <see cref="SearchChanged"/>，回车触发 <see cref="SearchSubmitted"/>。
    /// </summary>
    [DefaultEvent(nameof(SearchChanged))]
    public class UiSearchBox : Control
    {
        private readonly TextBox _box = new TextBox();
        private readonly Label _placeholder = new Label();
        private bool _hover;
        private int _radius = 0;

        /// <summary>输入的文字变了。</summary>
        public event EventHandler SearchChanged;

        /// <summary>在框里按了回车（没有人订阅时回车照常交给窗体）。</summary>
        public event EventHandler SearchSubmitted;

        public UiSearchBox()
        {
            SetStyle(ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw
                     | ControlStyles.AllPaintingInWmPaint
                     | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = UiTheme.PanelBack;
            ForeColor = UiTheme.TextPrimary;
            Font = UiTheme.CreateFieldFont();
            Size = new Size(240, 36);
            Cursor = Cursors.IBeam;

            _box.BorderStyle = BorderStyle.None;
            _box.BackColor = BackColor;
            _box.ForeColor = ForeColor;
            _box.TextChanged += (s, e) =>
            {
                UpdatePlaceholder();
                OnTextChanged(EventArgs.Empty);
                if (SearchChanged != null) SearchChanged(this, EventArgs.Empty);
            };
            _box.GotFocus += (s, e) => Invalidate();
            _box.LostFocus += (s, e) => Invalidate();
            _box.MouseEnter += (s, e) => SetHover(true);
            _box.MouseLeave += (s, e) => SetHover(false);

            _placeholder.AutoSize = false;
            _placeholder.ForeColor = UiTheme.TextMuted;
            _placeholder.BackColor = BackColor;
            _placeholder.TextAlign = ContentAlignment.MiddleLeft;
            _placeholder.Cursor = Cursors.IBeam;
            _placeholder.Click += (s, e) => _box.Focus();
            _placeholder.MouseEnter += (s, e) => SetHover(true);
            _placeholder.MouseLeave += (s, e) => SetHover(false);

            Controls.Add(_placeholder);
            Controls.Add(_box);
            _placeholder.BringToFront();
            LayoutInner();
        }

        /// <summary>没输入任何字时显示的灰字。</summary>
        [DefaultValue(""), Description("没输入任何字时显示的灰字")]
        public string PlaceholderText
        {
            get { return _placeholder.Text; }
            set { _placeholder.Text = value ?? string.Empty; }
        }

        [DefaultValue(0), Description("圆角半径")]
        public int Radius
        {
            get { return _radius; }
            set { _radius = Math.Max(0, value); Invalidate(); }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _box.Text; }
            set { _box.Text = value ?? string.Empty; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            _box.Focus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _box.Focus();
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); SetHover(true); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetHover(false); }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _box.BackColor = BackColor;
            _placeholder.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            _box.ForeColor = ForeColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _box.Font = Font;
            _placeholder.Font = Font;
            LayoutInner();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutInner();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Return && SearchSubmitted != null)
            {
                SearchSubmitted(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Escape && _box.TextLength > 0)
            {
                _box.Clear();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void SetHover(bool hover)
        {
            if (_hover == hover) return;
            _hover = hover;
            Invalidate();
        }

        private void UpdatePlaceholder()
        {
            _placeholder.Visible = _box.TextLength == 0;
        }

        private void LayoutInner()
        {
            // 左边 32 px 留给放大镜，右边留 10 px；文本框在垂直方向居中。
            int left = 32;
            int w = Math.Max(1, Width - left - 10);
            int h = _box.PreferredHeight;
            _box.SetBounds(left, Math.Max(1, (Height - h) / 2), w, h);
            _placeholder.SetBounds(left - 3, 1, w + 3, Math.Max(1, Height - 2));
            UpdatePlaceholder();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush back = new SolidBrush(Parent != null ? Parent.BackColor : UiTheme.PanelBack))
            {
                g.FillRectangle(back, ClientRectangle);
            }

            Color border = ContainsFocus ? UiTheme.Primary : _hover ? UiTheme.BorderHover : UiTheme.Border;
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath path = UiTheme.RoundedRect(rect, _radius))
            using (SolidBrush fill = new SolidBrush(BackColor))
            using (Pen pen = new Pen(border))
            {
                g.FillPath(fill, path);
                g.DrawPath(pen, path);
            }

            // 放大镜：圆圈 + 右下斜柄
            int cx = 16, cy = Height / 2;
            using (Pen pen = new Pen(UiTheme.IconGray, 1.5f))
            {
                g.DrawEllipse(pen, cx - 6, cy - 6, 10, 10);
                g.DrawLine(pen, cx + 2.5f, cy + 2.5f, cx + 6, cy + 6);
            }
        }
    }
}
