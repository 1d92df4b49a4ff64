/*
 * Draws an ellipse inside the rectangle bounds inherited from DrawRectangle, supplying the ellipse
 * path, fill, virtual preview and clone. BuildGraphicPath builds the outline that GetGraphicsPath
 * exposes, while FillShape fills directly from _bounds.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using System;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    ///     椭圆绘图对象
    /// </summary>
    public partial class DrawEllipse : DrawRectangle
    {
        public override string Title => "椭圆";

        public DrawEllipse()
        {
        }

        public DrawEllipse(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled,
            int lineWidth) : base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
        {
        }

        //创建图形路径
        protected override GraphicsPath BuildGraphicPath()
        {
            // The ellipse is inset by half the pen width on every side so the stroke stays inside
            // _bounds. Bounds (0,0,100,50) with pen 4 give (2,2,96,46).
            var path = new GraphicsPath();
            //x与y加上线宽的一半变量，是对称笔宽
            //宽度与高度减去笔宽变量，是为保证边界不缩小
            var rc = new RectangleF(_bounds.X + PenWidth / 2,
                _bounds.Y + PenWidth / 2,
                _bounds.Right - _bounds.Left - PenWidth,
                _bounds.Bottom - _bounds.Top - PenWidth
            );

            path.AddEllipse(DrawHelper.GetNormalizedRectangle(rc));
            //旋转图形
            if (RotationAngle == RotationAngle.Angle_0 || RotationAngle == RotationAngle.Angle_180)
            {
                // For 0 and 180 degrees the path is scaled by height/width and width/height,
                // turned 90 degrees about the origin, then moved so its top-left meets _bounds.
                // The 96x46 ellipse becomes 48x92, then 92x48 placed at (0,0).
                using (var matrix = new Matrix())
                {
                    //先压缩
                    var scaleX = _bounds.Height / _bounds.Width;
                    var scaleY = _bounds.Width / _bounds.Height;
                    matrix.Scale(scaleX, scaleY);
                    path.Transform(matrix);
                    matrix.Reset();
                    //再旋转90度
                    matrix.Rotate(90);
                    path.Transform(matrix);
                    var finalState = path.GetBounds();
                    //再平移
                    matrix.Reset();
                    matrix.Translate(_bounds.X - finalState.X, _bounds.Y - finalState.Y, MatrixOrder.Append);
                    path.Transform(matrix);
                }
            }

            return path;
        }

        public override GraphicsPath GetGraphicsPath()
        {
            // Builds a new path on each call, which the caller must dispose.
            return BuildGraphicPath();
        }

        protected override void FillShape(Graphics g, Brush b)
        {
            // Fills the full _bounds, without the pen inset or the transform applied in
            // BuildGraphicPath.
            g.FillEllipse(b, _bounds);
        }

        protected override void DrawVirtualShape(Graphics g)
        {
            var rect = new RectangleF(AvailableBounds.X, AvailableBounds.Y, AvailableBounds.Right - AvailableBounds.Left, AvailableBounds.Bottom - AvailableBounds.Top);
            // The preview is a rectangle outline of AvailableBounds, not an ellipse.
            GdiHelper.DrawXORRectangle(g, VirtualPen, rect);
            DrawLocationLine(g);
        }

        //克隆椭圆对象
        public override DrawObject Clone()
        {
            // Unlike DrawCurve.Clone, failures reach the caller. The parameterless constructor
            // serves deserialization.
            try
            {
                var jsonString = JsonConvert.SerializeObject(this);
                return JsonConvert.DeserializeObject<DrawEllipse>(jsonString);
            }
            catch (Exception)
            {
                throw;
            }
        }    
    }
}
