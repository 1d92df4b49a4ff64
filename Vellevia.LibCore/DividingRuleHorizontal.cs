/*
 * Draws a horizontal ruler. An outer panel with a right and bottom border holds a 30000-pixel-wide
 * inner panel, and the ticks, labels and an optional shaded band are painted on that inner panel.
 * The ruler scrolls by moving the inner panel's Left through StartOffsetX rather than by redrawing
 * with an offset. ZoomScale and DPI set the tick spacing of DPI × ZoomScale pixels. StartOffsetX
 * reads the current scale, so the scale should be set before the offset, and the inner panel's
 * Paint handler redraws from these fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.LibCore
{
    public class DividingRuleHorizontal : BasePanel
    {
        /// <summary>
        /// 获取或设置每毫米代表的DPI（设备英寸）
        /// </summary>
        public float DPI { get; internal set; } = 8; // 默认8DPI (203.2 / 25.4)

        /// <summary>
        /// 设置起始偏移X坐标
        /// </summary>
        public int StartOffsetX
        {
            set
            {
                if (_bInit)
                {
                    // The first assignment ignores value and places the inner panel at the fixed
                    // _nLeft (1) times the scale; only later assignments use value.
                    _dividingRule.Left = (int)(_nLeft * _fScale);
                    _bInit = false;
                }
                else
                {
                    // Later assignments shift from the scaled base by value minus _nLeft: with
                    // scale 2 and value 41, Left = 2 + 40 = 42.
                    _dividingRule.Left = (int)(_nLeft * _fScale) + (value - _nLeft);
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
                // Only the inner panel is repainted, because the ticks live there; the outer panel
                // paints only its border.
                _dividingRule.Invalidate();
            }
        }

        #region Field
        /// <summary>
        /// The inner drawing surface is 30000 pixels wide, so the ruler can move by shifting Left
        /// while keeping tick area in view.
        /// </summary>
        private BasePanel _dividingRule = new BasePanel();
        private bool _bInit = true;
        private int _nLeft = 1;
        /// <summary>
        /// Ruler height; DrawDividingRule uses it as the bottom baseline from which ticks rise.
        /// </summary>
        private int _nheight = 30;
        private float _fScale = 1.0f;
        #endregion
        #region 阴影属性
        /// <summary>
        /// The shaded band is in inner-panel pixels and is drawn only when its width is above zero.
        /// Assigning these fields does not trigger a repaint by itself.
        /// </summary>
        public float horizontalShadowX = 0;//阴影起始
        public float horizontalShadowWidth = 0;//阴影宽度
        #endregion
        #region 构造函数
        public DividingRuleHorizontal()
        {
            this.DoubleBuffered = true; //设置本窗体
            this.Height = _nheight;
            this.BackColor = ColorTranslator.FromHtml("#cccccc"); ;
            _dividingRule.BackColor = ColorTranslator.FromHtml("#ffffff");
            _dividingRule.Top = 1;
            // The inner panel sits 1 pixel down and is 2 pixels shorter, so the outer back colour
            // shows above and below it.
            _dividingRule.Height = this.Height - 2;
            _dividingRule.Width = 30000;
            _dividingRule.Paint += DividingRule_Paint;
            this.Controls.Add(_dividingRule);

        }
        void DividingRule_Paint(object sender, PaintEventArgs e)
        {
            DrawDividingRule(e);
        }

        /// <summary>
        /// 设置标尺高度
        /// </summary>
        public void SetRuleHeight(int height1)
        {
            // The height is stored as well as applied, because tick lengths are measured from
            // _nheight and not from the control's current Height.
            _nheight = height1;
            this.Height = height1;
            this._dividingRule.Height = this.Height - 2;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e);
        }

        /// <summary>
        /// Draws one tick per step i at x = DPI × i × ZoomScale until x passes the inner panel
        /// width. Every 5th tick is longer, and every 10th runs full height with the label i / 10.
        /// The spacing between labelled ticks, DPI × 10 × ZoomScale, is compared with the measured
        /// width of "0000" to thin out labels and ticks. Example: at DPI 8 and scale 1, tick 30
        /// sits at x = 240 and is labelled 3.
        /// </summary>
        private void DrawDividingRule(PaintEventArgs e)
        {
            Graphics gs = e.Graphics;
            int walk = this._dividingRule.ClientSize.Width;
            using (Font f = new Font("Arial", 9))
            {
                #region 绘制阴影
                if (horizontalShadowWidth >0)
                {
                    using (SolidBrush draw_shadowthings = new SolidBrush(Color.FromArgb(112, 111, 189, 255)))
                    {
                        // The band is painted before the ticks so the ticks stay visible on top of
                        // it.
                        gs.FillRectangle(draw_shadowthings, horizontalShadowX, 0, horizontalShadowWidth, this._dividingRule.Height);
                    }
                }
                #endregion 绘制阴影
                // The bound walk caps the loop when DPI × ZoomScale is under one pixel; with a
                // zero scale every x is 0 and the loop runs walk + 1 times.
                for (int i = 0; i <= walk; i++)
                {
                    SizeF s = gs.MeasureString("0000", f);

                    float x = 0 + DPI * i * _fScale; //DPI换算为标尺
                    if (x > walk) break;
                    // Ticks start at the bottom baseline and rise 8 pixels, 15 pixels or to the
                    // top.
                    PointF header = new PointF(x, _nheight);
                    PointF end = new PointF(x, _nheight - 8);

                    if (i % 5 == 0)
                        end = new PointF(x, _nheight - 15);
                    if (i % 10 == 0)
                    {
                        end = new PointF(x, 0);

                        //根据上方数字或下方字符占用的宽度判断间隔依次是1、2、5个字符
                        if (DPI * 10 * _fScale > s.Width)
                        {
                            // When the labelled spacing is wider than the sample text, every tenth
                            // tick is labelled. If the text measured 28 pixels, DPI 8 at scale 1
                            // gives 80 and lands here, while scale 0.3 gives 24 and falls to the
                            // next case.
                            gs.DrawString(Convert.ToString(i / 10), f, Brushes.Black, new PointF(x + 2, 1));
                        }
                        else if (DPI * 10 * _fScale > s.Width / 2)
                        {
                            // When the spacing is between half and all of the text width, only
                            // every 20th tick is labelled; i is a multiple of 10 here, so the
                            // ceiling below equals i / 10.
                            if (i % 20 == 0)
                                gs.DrawString(Convert.ToString((int)Math.Ceiling(i * 1.0 / 10 )), f, Brushes.Black, new PointF(x + 2, 1));
                        }
                        else
                        {
                            // When the spacing is narrower still, only every 50th tick is
                            // labelled.
                            if (i % 50 == 0)
                                gs.DrawString(Convert.ToString(i / 10), f, Brushes.Black, new PointF(x + 2, 1));
                        }
                    }
                    //根据上方数字或下方字符占用的宽度判断刻度线间隔
                    if (DPI * 10 * _fScale > s.Width)
                    {
                        // Dense mode draws every tick at its 8, 15 or full length.
                        gs.DrawLine(Pens.Black, header, end);
                    }
                    else if (DPI * 10 * _fScale > s.Width / 2)
                    {
                        // Medium mode keeps only multiples of 5. Those that are not labelled (not
                        // every 20th) are cut to 15 pixels, so full-height lines mark only
                        // labelled ticks.
                        if (i % 5 == 0)
                        {
                            if (i % 20 != 0)
                                end = new PointF(x, _nheight - 15);
                            gs.DrawLine(Pens.Black, header, end);
                        }
                    }
                    else
                    {
                        // Sparse mode keeps only multiples of 10 and gives full height only to the
                        // labelled 50th ticks.
                        if (i % 10 == 0)
                        {
                            if (i % 50 != 0)
                                end = new PointF(x, _nheight - 15);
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
            // Repaints the border at the new size.
            this.Invalidate();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the handler from the child panel before base disposal tears down the
                // child controls.
                _dividingRule.Paint -= DividingRule_Paint;
            }
            base.Dispose(disposing);
        }

    }
}
