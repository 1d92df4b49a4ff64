/*
 * Draws a vertical ruler, the counterpart of the horizontal one. An outer panel with a right and
 * bottom border holds a 30000-pixel-tall inner panel, and the ticks, sideways labels and an
 * optional shaded band are painted on that inner panel. Scrolling moves the inner panel's Top
 * through StartOffsetY, and the tick spacing is DPI × ZoomScale pixels. The first StartOffsetY
 * call fixes a base offset and later calls move relative to it, so the scale in force at that
 * first call decides the scaled base.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.LibCore
{
    public class DividingRuleVertical : BasePanel
    {
        /// <summary>
        /// 获取或设置每毫米代表的DPI（设备英寸）
        /// </summary>
        public float DPI { get; internal set; } = 8; // 默认8DPI (203.2 / 25.4)

        /// <summary>
        /// 设置起始偏移Y坐标
        /// </summary>
        public int StartOffsetY
        {
            set
            {
                if (_bInit)
                {
                    // The first value becomes the base and is scaled: value 50 at scale 2 puts Top
                    // at 100.
                    _nTop = value;
                    _dividingRule.Top = (int)(_nTop * _fScale);
                    _bInit = false;
                }
                else
                {
                    // Later values move by their difference from the base without scaling: value
                    // 30 then gives 100 + (30 − 50) = 80.
                    _dividingRule.Top = (int)(_nTop * _fScale) + (value - _nTop);
                }
            }
        }

        /// <summary>
        /// 缩放比例
        /// </summary>
        public float ZoomScale
        {
            get { return _fScale; }
            set
            {
                _fScale = value;
                // Only the inner panel repaints; the tick spacing is read from _fScale on the next
                // paint.
                _dividingRule.Invalidate();
            }
        }

        /// <summary>
        /// The inner drawing surface is 30000 pixels tall, so shifting Top scrolls the ticks
        /// without a drawing offset.
        /// </summary>
        private BasePanel _dividingRule = new BasePanel();
        private bool _bInit = true;
        private int _nTop = 1;
        /// <summary>
        /// Ruler width; ticks are drawn leftward from this x.
        /// </summary>
        private int _nwidth = 30;
        private float _fScale = 1.0f;
        #region 阴影属性
        /// <summary>
        /// The shaded band is in inner-panel pixels and is drawn only when its height is above
        /// zero. Assigning these fields does not repaint.
        /// </summary>
        public float verticaShadowY = 0;//阴影起始
        public float verticaShadowHeight = 0;//阴影高度
        #endregion
        #region 构造函数
        public DividingRuleVertical()
        {
            DoubleBuffered=true ;
            this.Width = _nwidth;
            this.BackColor = ColorTranslator.FromHtml("#ababab");
            _dividingRule.BackColor = ColorTranslator.FromHtml("#ffffff");
            _dividingRule.Left = 1;
            // The inner panel is inset by 1 pixel and made 2 pixels narrower, so the outer back
            // colour shows at both sides.
            _dividingRule.Width = this.Width - 2;
            _dividingRule.Height = 30000;
            _dividingRule.Paint += DividingRule_Paint;
            this.Controls.Add(_dividingRule);
        }

        public void SetRuleWidth(int width1)
        {
            // _nwidth is kept in step because tick ends are computed from it and not from Width.
            _nwidth = width1;
            this.Width = width1;
            this._dividingRule.Width = this.Width - 2;
        }
        void DividingRule_Paint(object sender, PaintEventArgs e)
        {
            DrawDividingRule(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e);
        }

        /// <summary>
        /// Uses the same tick and label rules as the horizontal ruler, turned 90 degrees. Tick i
        /// lies at y = DPI × i × ZoomScale, truncated to whole pixels, and runs leftward from the
        /// right edge. Example: in dense mode, DPI 8 at scale 0.5 puts tick 25 at y = 100 with a
        /// 15-pixel mark.
        /// </summary>
        private void DrawDividingRule(PaintEventArgs e)
        {
            Graphics gs = e.Graphics;
            // Antialiasing applies to both the tick lines and the text drawn below.
            gs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int walk = _dividingRule.ClientSize.Height;
            // Labels use a vertical StringFormat, so the digits run sideways inside the narrow
            // strip.
            using (Font f = new Font("Arial", 9))
            using (StringFormat ggg = new StringFormat(StringFormatFlags.DirectionVertical))
            {
                #region 绘制阴影
                if (verticaShadowHeight >0)
                {
                    using (SolidBrush draw_shadowthings = new SolidBrush(Color.FromArgb(112, 111, 189, 255)))
                    {
                        // The band is drawn before the ticks so they remain on top of it.
                        gs.FillRectangle(draw_shadowthings, 0, verticaShadowY, this._dividingRule.Width, verticaShadowHeight);
                    }
                }
                #endregion 绘制阴影
                for (int i = 0; i <= walk; i++)
                {
                    SizeF s = gs.MeasureString("0000", f);

                    // Truncating to int puts every tick on a whole pixel.
                    int x = (int)(DPI * i * _fScale); //DPI换算为标尺
                    if (x > walk) break;
                    Point header = new Point(_nwidth, x);
                    Point end = new Point(_nwidth - 8, x);

                    if (i % 5 == 0)
                        end = new Point(_nwidth - 15, x);
                    if (i % 10 == 0)
                    {
                        // Every tenth tick spans the full width and gets the label i / 10 at y +
                        // 2; the labels are thinned below as in the horizontal ruler.
                        end = new Point(0, x);

                        //根据上方数字或下方字符占用的宽度判断间隔依次是1、2、5个字符
                        if (DPI * 10 * _fScale > s.Width)
                        {
                            gs.DrawString(Convert.ToString(i / 10), f, Brushes.Black, new PointF(1, x + 2), ggg);
                        }
                        else if (DPI * 10 * _fScale > s.Width / 2)
                        {
                            // When the spacing is between half and all of the sample width, only
                            // every 20th tick is labelled.
                            if (i % 20 == 0)
                                gs.DrawString(Convert.ToString(i / 10), f, Brushes.Black, new PointF(1, x + 2), ggg);
                        }
                        else
                        {
                            // When the spacing is below half the sample width, only every 50th
                            // tick is labelled.
                            if (i % 50 == 0)
                                gs.DrawString(Convert.ToString(i / 10), f, Brushes.Black, new PointF(1, x + 2), ggg);
                        }
                    }
                    //根据上方数字或下方字符占用的宽度判断刻度线间隔
                    if (DPI * 10 * _fScale > s.Width)
                    {
                        gs.DrawLine(Pens.Black, header, end);
                    }
                    else if (DPI * 10 * _fScale > s.Width / 2)
                    {
                        // Only multiples of 5 are drawn; the unlabelled ones are shortened to 15
                        // pixels, so full width marks only labelled ticks.
                        if (i % 5 == 0)
                        {
                            if (i % 20 != 0)
                                end = new Point(_nwidth - 15, x);
                            gs.DrawLine(Pens.Black, header, end);
                        }
                    }
                    else
                    {
                        // Only multiples of 10 are drawn, and only every 50th reaches full width.
                        if (i % 10 == 0)
                        {
                            if (i % 50 != 0)
                                end = new Point(_nwidth - 15, x);
                            gs.DrawLine(Pens.Black, header, end);
                        }
                    }
                }
            }
        }


        private void DrawBorder(PaintEventArgs e)
        {
            Color grey = ColorTranslator.FromHtml("#686868");
            // The widths 0, 0, 1, 1 are for left, top, right and bottom, so only the right and
            // bottom edges get a line.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, grey, 0, ButtonBorderStyle.Solid,
                grey, 0, ButtonBorderStyle.Solid,
                grey, 1, ButtonBorderStyle.Solid,
                grey, 1, ButtonBorderStyle.Solid);
        }
        #endregion

        #region 处理移动及缩放事件
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Repaints the border after a resize.
            this.Invalidate();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches from the child panel's Paint before base disposal.
                _dividingRule.Paint -= DividingRule_Paint;
            }
            base.Dispose(disposing);
        }
    }
}
