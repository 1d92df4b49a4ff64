/*
 * Draws an isosceles triangle inside the rectangle inherited from DrawRectangle, its apex pointing
 * up, right, down or left by RotationAngle. GetPoints gives the three corners, both path building
 * and filling use them, and copies are made by a JSON round trip.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 三角形
    /// </summary>
    public class DrawTriangle : DrawRectangle
    {
        public override string Title { get { return "三角形"; } }

        public DrawTriangle() : base()
        {
        }

        public DrawTriangle(int x, int y, int width, int height, Color lineColor,
            Color fillColor, bool filled, int lineWidth)
            : base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
        {
        }

        #region 重载的方法

        public PointF[] GetPoints()
        {
            // Insets the bounds by the full pen width, at least 1, on every side and keeps width
            // and height at least 1. Example: Bounds (0,0,100,80) and PenWidth 2 give (2,2,96,76),
            // so the upright triangle is (50,2), (2,78), (98,78).
            float penHalfWidth = Math.Max(1, PenWidth);
            var bounds = new RectangleF(Bounds.X + penHalfWidth, Bounds.Y + penHalfWidth,
                Math.Max(1, Bounds.Width - penHalfWidth * 2),
                Math.Max(1, Bounds.Height - penHalfWidth * 2));

            PointF pt1 = new PointF(bounds.X + bounds.Width / 2, bounds.Top);
            PointF pt2 = new PointF(bounds.X, bounds.Bottom);
            PointF pt3 = new PointF(bounds.X + bounds.Width, bounds.Bottom);
            // For 90 the apex is at the right middle with the base on the left edge, for 180 at
            // the bottom centre, for 270 at the left middle; any other angle keeps the upright
            // triangle.
            if (RotationAngle == RotationAngle.Angle_90)
            {
                pt1 = new PointF(bounds.Right, bounds.Top + bounds.Height / 2);
                pt2 = new PointF(bounds.X, bounds.Bottom);
                pt3 = new PointF(bounds.X, bounds.Top);
            }else if (RotationAngle == RotationAngle.Angle_180)
            {
                pt1 = new PointF(bounds.X + bounds.Width / 2, bounds.Bottom);
                pt2 = new PointF(bounds.X, bounds.Top);
                pt3 = new PointF(bounds.Right, bounds.Top);
            }
            else if (RotationAngle == RotationAngle.Angle_270)
            {
                pt1 = new PointF(bounds.X, bounds.Top + bounds.Height / 2);
                pt2 = new PointF(bounds.Right, bounds.Top);
                pt3 = new PointF(bounds.Right, bounds.Bottom);
            }

            return new PointF[] { pt1, pt2, pt3 };
        }

        protected override GraphicsPath BuildGraphicPath()
        {
            var path = new GraphicsPath();
            path.AddPolygon(GetPoints());
            return path;
        }

        public override GraphicsPath GetGraphicsPath()
        {
            return BuildGraphicPath();
        }

        protected override void FillShape(Graphics g, Brush b)
        {
            g.FillPolygon(b, GetPoints());
        }

        public override DrawObject Clone()
        {
            string strJson;
            DrawObject clone;
            try
            {
                // If the round trip throws, a debug build stops at the assert and a default
                // triangle is returned.
                strJson = JsonConvert.SerializeObject(this);
                clone = JsonConvert.DeserializeObject<DrawTriangle>(strJson);
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.Assert(false, "没有这种异常");
                clone = new DrawTriangle();
            }

            return clone;
        }
        #endregion
    }
}
