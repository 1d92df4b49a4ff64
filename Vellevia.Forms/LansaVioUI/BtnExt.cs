using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 文字按钮：圆角底色（FillColor）上画 BtnText，单击触发 BtnClick；
    /// 鼠标移入/移出触发 MouseEffecting/MouseEffected，IsShowTips 时在右上角画提示角标。
    /// </summary>
    public class BtnExt : ControlBase
    {
        private string _btnText = "";
        private Font _btnFont = new Font("微软雅黑", 12F);
        private Color _btnForeColor = Color.White;
        private ContentAlignment _backTextAlign = ContentAlignment.MiddleCenter;
        private bool _isChecked;
        private bool _isShowTips;
        private string _tipsText = "";
        private Color _tipsColor = Color.FromArgb(232, 30, 99);
        private bool _hover;

        public event EventHandler BtnClick;
        public event EventHandler MouseEffecting;
        public event EventHandler MouseEffected;

        public BtnExt()
        {
            Cursor = Cursors.Hand;
            Size = new Size(184, 60);
        }

        public string BtnText { get { return _btnText; } set { _btnText = value ?? ""; Invalidate(); } }
        public Font BtnFont { get { return _btnFont; } set { _btnFont = value; Invalidate(); } }
        public Color BtnForeColor { get { return _btnForeColor; } set { _btnForeColor = value; Invalidate(); } }
        public Color BtnBackColor { get { return BackColor; } set { BackColor = value; } }
        public ContentAlignment BackTextAlign { get { return _backTextAlign; } set { _backTextAlign = value; Invalidate(); } }
        public bool IsChecked { get { return _isChecked; } set { _isChecked = value; Invalidate(); } }
        /// <summary>为 true 时鼠标移入有变亮效果。</summary>
        public bool EnabledMouseEffect { get; set; }
        public bool IsShowTips { get { return _isShowTips; } set { _isShowTips = value; Invalidate(); } }
        public string TipsText { get { return _tipsText; } set { _tipsText = value ?? ""; Invalidate(); } }
        public Color TipsColor { get { return _tipsColor; } set { _tipsColor = value; Invalidate(); } }

        protected virtual ContentAlignment TextAlignment { get { return _backTextAlign; } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            BtnClick?.Invoke(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hover = true;
            MouseEffecting?.Invoke(this, e);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = false;
            MouseEffected?.Invoke(this, e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_hover && EnabledMouseEffect)
                using (var path = RoundPath(new Rectangle(0, 0, Width - 1, Height - 1), IsRadius ? ConerRadius : 0))
                using (var b = new SolidBrush(Color.FromArgb(40, Color.White))) e.Graphics.FillPath(b, path);
            if (_isChecked)
                using (var path = RoundPath(new Rectangle(0, 0, Width - 1, Height - 1), IsRadius ? ConerRadius : 0))
                using (var p = new Pen(RectColor, Math.Max(RectWidth, 1))) e.Graphics.DrawPath(p, path);
            PaintContent(e.Graphics, ClientRectangle);
            if (_isShowTips && !string.IsNullOrEmpty(_tipsText))
            {
                Size sz = TextRenderer.MeasureText(_tipsText, Font);
                int d = Math.Max(sz.Width, sz.Height);
                Rectangle r = new Rectangle(Width - d - 1, 0, d, d);
                using (var b = new SolidBrush(_tipsColor)) e.Graphics.FillEllipse(b, r);
                TextRenderer.DrawText(e.Graphics, _tipsText, Font, r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        /// <summary>在 area 内按对齐方式画按钮文字。</summary>
        protected virtual void PaintContent(Graphics g, Rectangle area)
        {
            if (string.IsNullOrEmpty(_btnText)) return;
            TextRenderer.DrawText(g, _btnText, _btnFont ?? Font, area, Enabled ? _btnForeColor : SystemColors.GrayText,
                ToFlags(TextAlignment) | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);
        }

        internal static TextFormatFlags ToFlags(ContentAlignment a)
        {
            TextFormatFlags f = TextFormatFlags.Default;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) f |= TextFormatFlags.VerticalCenter;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
            return f;
        }
    }

    /// <summary>
    /// 图片按钮：Image 按 ImageAlign 摆放，BtnText 按 TextAlign 画在其余区域；LineShow 时底部画一条线。
    /// </summary>
    public class BtnImg : BtnExt
    {
        private Image _image;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;
        private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        private bool _lineShow;

        public Image Image { get { return _image; } set { _image = value; Invalidate(); } }
        public ContentAlignment ImageAlign { get { return _imageAlign; } set { _imageAlign = value; Invalidate(); } }
        public ContentAlignment TextAlign { get { return _textAlign; } set { _textAlign = value; Invalidate(); } }
        /// <summary>字体图标（未设时只用 Image）。</summary>
        public object ImageFontIcons { get; set; }
        public bool LineShow { get { return _lineShow; } set { _lineShow = value; Invalidate(); } }

        protected override ContentAlignment TextAlignment { get { return _textAlign; } }

        protected override void PaintContent(Graphics g, Rectangle area)
        {
            if (_image != null)
            {
                Size s = _image.Size;
                if (s.Width > area.Width - 4 || s.Height > area.Height - 4)
                {
                    float k = Math.Min((area.Width - 4f) / s.Width, (area.Height - 4f) / s.Height);
                    s = new Size(Math.Max(1, (int)(s.Width * k)), Math.Max(1, (int)(s.Height * k)));
                }
                Rectangle ir = Align(area, s, _imageAlign, 2);
                g.DrawImage(_image, ir);
                if (!string.IsNullOrEmpty(BtnText))
                {
                    if (IsIn(_imageAlign, ContentAlignment.TopLeft, ContentAlignment.MiddleLeft, ContentAlignment.BottomLeft)) area = Rectangle.FromLTRB(ir.Right + 2, area.Top, area.Right, area.Bottom);
                    else if (IsIn(_imageAlign, ContentAlignment.TopRight, ContentAlignment.MiddleRight, ContentAlignment.BottomRight)) area = Rectangle.FromLTRB(area.Left, area.Top, ir.Left - 2, area.Bottom);
                    else if (_imageAlign == ContentAlignment.TopCenter) area = Rectangle.FromLTRB(area.Left, ir.Bottom + 2, area.Right, area.Bottom);
                    else if (_imageAlign == ContentAlignment.BottomCenter) area = Rectangle.FromLTRB(area.Left, area.Top, area.Right, ir.Top - 2);
                }
            }
            base.PaintContent(g, area);
            if (_lineShow)
                using (var p = new Pen(RectColor)) g.DrawLine(p, 0, Height - 1, Width, Height - 1);
        }

        private static bool IsIn(ContentAlignment a, params ContentAlignment[] list) { return Array.IndexOf(list, a) >= 0; }

        internal static Rectangle Align(Rectangle area, Size s, ContentAlignment a, int pad)
        {
            int x = area.Left + pad, y = area.Top + pad;
            if (IsIn(a, ContentAlignment.TopCenter, ContentAlignment.MiddleCenter, ContentAlignment.BottomCenter)) x = area.Left + (area.Width - s.Width) / 2;
            else if (IsIn(a, ContentAlignment.TopRight, ContentAlignment.MiddleRight, ContentAlignment.BottomRight)) x = area.Right - s.Width - pad;
            if (IsIn(a, ContentAlignment.MiddleLeft, ContentAlignment.MiddleCenter, ContentAlignment.MiddleRight)) y = area.Top + (area.Height - s.Height) / 2;
            else if (IsIn(a, ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight)) y = area.Bottom - s.Height - pad;
            return new Rectangle(new Point(x, y), s);
        }
    }

    /// <summary>主界面功能区的图片按钮。</summary>
    public class MainBtnImg : BtnImg
    {
    }
}
