/*
 * Builds a rounded-rectangle shape on top of the plain rectangle drawing object. BuildGraphicPath
 * makes one outline path with a radius clamped to the shape's size, and the fill and the selection
 * path both reuse it, so fill, border and hit area all follow the same corners. Cloning copies the
 * object by a JSON round trip.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using System;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawRoundRectangle : DrawRectangle
    {
        public override string Title => "圆角矩形";

        public DrawRoundRectangle()
        {
            // SetRectangle also copies the previous bounds into LastBounds before writing the 1x1
            // default.
            SetRectangle(0, 0, 1, 1);
        }

        public DrawRoundRectangle(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            _bounds.X = x;
            _bounds.Y = y;
            _bounds.Width = width;
            _bounds.Height = height;
            ColorFormat.LineColor = lineColor;
            ColorFormat.FillColor = filled ? fillColor : Color.Transparent;
            FillFormat.LineWeight = lineWidth;
        }

        /// <summary>
        /// 允许根据参数微调矩形样式
        /// Allows fine tuning of the rectangle style according to parameters
        /// </summary>
        protected override GraphicsPath BuildGraphicPath()
        {
            float radius = Radius;
            // A radius above half the smaller side is clamped; for a 30x80 bounds with Radius 20,
            // 30 < 40 gives radius 15.
            if (Bounds.Width < radius * 2 || Bounds.Height < radius * 2)
            {
                radius = Math.Min(Bounds.Width,Bounds.Height) / 2;
            }
            // A radius of zero or less falls back to the square-cornered path, which is inset by
            // half the pen width.
            if (radius > 0)
			{
                // Width and height shrink by PenWidth, but the origin is not shifted.
                RectangleF rect = new RectangleF(Bounds.X, Bounds.Y, Bounds.Right - Bounds.Left - PenWidth, Bounds.Bottom - Bounds.Top - PenWidth);
                GraphicsPath path = DrawHelper.CreateRoundedRectanglePath(rect, radius);
                return path;
            }
            else
			{
                return base.BuildGraphicPath();
            }
        }

        protected override void FillShape(Graphics g, Brush b)
        {
            using (GraphicsPath fillPath = BuildGraphicPath())
            {
                g.FillPath(b, fillPath);
            }
        }
        public override GraphicsPath GetGraphicsPath()
        {
            return BuildGraphicPath();
        }

        /// <summary>
        /// 拷贝一个自己
        /// </summary>
        /// <returns></returns>
        public override DrawObject Clone()
        {
            DrawObject drawObject;
            try
            {
                var ss = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                // Deserializing as DrawRoundRectangle keeps the derived type and its Title.
                drawObject = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawRoundRectangle>(ss);
            }
            catch(Exception ex)
            {
                // If serialization fails, a default 1x1 object is returned instead of throwing.
                drawObject = new DrawRoundRectangle();
            }
            return drawObject;
        }
    }
}
