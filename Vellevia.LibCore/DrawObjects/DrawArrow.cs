/*
 * Draws a right-angled block arrow as a seven-point polygon inside the rectangle inherited from
 * DrawRectangle, pointing right, down, left or up by RotationAngle. GetPoints computes the outline
 * from the bounds shrunk by half the pen width, and both path building and filling call it, so
 * outline and fill match. The dashed preview traces the bounds grown by half the pen width
 * instead. Copies are made by a JSON round trip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 箭头
    /// </summary>
    public class DrawArrow : DrawRectangle
    {
        /// <summary>
        /// The shaft is one third as thick as the side that runs across the arrow's direction.
        /// </summary>
        private const float SHAFT_RATIO = 1.0f / 3;
        /// <summary>
        /// The head base sits halfway along the arrow, so the shaft takes the first half of the
        /// length and the head the second.
        /// </summary>
        private const float HEAD_START_RATIO = 1.0f / 2;

        public override string Title { get { return "直角箭头"; } }

        public DrawArrow() : base()
        {
        }

        public DrawArrow(int x, int y, int width, int height, Color lineColor,
            Color fillColor, bool filled, int lineWidth)
            : base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
        {
        }

        #region 重载的方法

        /// <summary>
        /// Shrinks Bounds by half the pen width, at least 1, on every side so the stroke stays
        /// inside the bounds; width and height never drop below 1, even when the bounds are smaller
        /// than the pen.
        /// </summary>
        private RectangleF GetInnerRectangle()
        {
            float penHalfWidth = Math.Max(1, PenWidth / 2);
            return new RectangleF(Bounds.X + penHalfWidth, Bounds.Y + penHalfWidth,
                Math.Max(1, Bounds.Width - penHalfWidth * 2),
                Math.Max(1, Bounds.Height - penHalfWidth * 2));
        }

        /// <summary>
        /// Grows Bounds by half the pen width on each side, covering the stroke; only the dashed
        /// preview uses it.
        /// </summary>
        private RectangleF GetOuterRectangle() {
            return new System.Drawing.RectangleF(
                Bounds.X - PenWidth / 2,
                Bounds.Y - PenWidth / 2,
                Bounds.Width + PenWidth,
                Bounds.Height + PenWidth);
        }

        /// <summary>
        /// Seven-point outline: two shaft corners, the head base, the tip, the other head base,
        /// then the shaft back. The 90 and 270 cases take headWidth from the height and the
        /// shaft from the width, since the arrow runs along the vertical axis.
        /// </summary>
        public PointF[] GetPoints()
        {
            RectangleF bounds = GetInnerRectangle();
            float w = bounds.Width;
            float h = bounds.Height;
            float x = bounds.X;
            float y = bounds.Y;
            float centerX = x + w / 2;
            float centerY = y + h / 2;

            // Casting to int compares against degree values; any angle other than 0, 90, 180 or
            // 270 falls to the default branch and points right.
            bool vertical = (int)RotationAngle == 90 || (int)RotationAngle == 270;
            // Example: inner rectangle (0,0,90,60) at angle 0 gives shaft 60/3 = 20 and headWidth
            // 90/2 = 45, so the points are (0,20), (45,20), (45,0), (90,30), (45,60), (45,40),
            // (0,40).
            float shaftWdith = (vertical ? w : h) * SHAFT_RATIO;
            float headWidth = (vertical ? h : w) * (1 - HEAD_START_RATIO);
            PointF[] ptf;
            switch ((int)RotationAngle)
            {
                case 0: // -->
                    ptf = new PointF[] {
                        new PointF(x, centerY - shaftWdith / 2),
                        new PointF(x + headWidth, centerY - shaftWdith / 2),
                        new PointF(x + headWidth, y),
                        new PointF(x + w, centerY),
                        new PointF(x + headWidth, y+h),
                        new PointF(x + headWidth, centerY + shaftWdith / 2),
                        new PointF(x, centerY + shaftWdith / 2)
                    };
                    break;
                case 90: // v
                    ptf = new PointF[] {
                        new PointF(centerX - shaftWdith / 2, y),
                        new PointF(centerX + shaftWdith / 2, y),
                        new PointF(centerX + shaftWdith / 2, y + headWidth),
                        new PointF(x + w, y + headWidth),
                        new PointF(centerX, y + h),
                        new PointF(x, y + headWidth),
                        new PointF(centerX - shaftWdith / 2, y + headWidth)
                    };
                    break;
                // Mirrors the 0-degree case: the tail is at the right edge and the tip at x.
                case 180: // <--
                    ptf = new PointF[] {
                        new PointF(x + w, centerY - shaftWdith / 2),
                        new PointF(x + w - headWidth, centerY - shaftWdith / 2),
                        new PointF(x + w - headWidth, y),
                        new PointF(x, centerY),
                        new PointF(x + w - headWidth, y+h),
                        new PointF(x + w - headWidth, centerY + shaftWdith / 2),
                        new PointF(x + w, centerY + shaftWdith / 2)
                    };
                    break;
                // Tail on the bottom edge, tip at the top centre; the head base is headWidth above
                // the bottom.
                case 270: // ^
                    ptf = new PointF[] {
                        new PointF(centerX - shaftWdith / 2, y + h),
                        new PointF(centerX + shaftWdith / 2, y + h),
                        new PointF(centerX + shaftWdith / 2, y + h - headWidth),
                        new PointF(x + w, y + h - headWidth),
                        new PointF(centerX, y),
                        new PointF(x, y + h - headWidth),
                        new PointF(centerX - shaftWdith / 2, y + h - headWidth)
                    };
                    break;
                default: // -->
                    ptf = new PointF[] {
                        new PointF(x, centerY - shaftWdith / 2),
                        new PointF(x + headWidth, centerY - shaftWdith / 2),
                        new PointF(x + headWidth, y),
                        new PointF(x + w, centerY),
                        new PointF(x + headWidth, y+h),
                        new PointF(x + headWidth, centerY + shaftWdith / 2),
                        new PointF(x, centerY + shaftWdith / 2)
                    };
                    break;
            }

            return ptf;
        }

        protected override GraphicsPath BuildGraphicPath()
        {
            var path = new GraphicsPath();
            path.AddPolygon(GetPoints());
            return path;
        }

        /// <summary>
        /// Builds a new path from the current points on each call, so it reflects the latest bounds
        /// and angle.
        /// </summary>
        public override GraphicsPath GetGraphicsPath()
        {
            return BuildGraphicPath();
        }

        protected override void FillShape(Graphics g, Brush b)
        {
            g.FillPolygon(b, GetPoints());
        }

        /// <summary>
        /// The preview shows the outer rectangle rather than the arrow outline, followed by the
        /// location guide lines.
        /// </summary>
        protected override void DrawVirtualShape(Graphics g)
        {
            var rectBest = this.GetOuterRectangle();
            g.DrawRectangle(VirtualPen, rectBest.X, rectBest.Y, rectBest.Width, rectBest.Height);
            DrawLocationLine(g);
        }

        /// <summary>
        /// Copies by serializing to JSON and reading back a new DrawArrow; if that throws, a debug
        /// build stops at the assert and a default arrow is returned.
        /// </summary>
        public override DrawObject Clone()
        {
            string strJson;
            DrawObject clone;
            try
            {
                strJson = JsonConvert.SerializeObject(this);
                clone = JsonConvert.DeserializeObject<DrawArrow>(strJson);
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.Assert(false, "没有这种异常");
                clone = new DrawArrow();
            }

            return clone;
        }
        #endregion
    }
}
