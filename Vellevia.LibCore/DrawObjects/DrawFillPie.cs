using Vellevia.LibCore.Utils;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawFillPie : DrawRectangle
    {
        #region Constructors
        public DrawFillPie()
            : base()
        { }

        /// <summary>
        ///  Constructor for the FillPie drawObject
        /// </summary>
        /// <param name="x"> Left coordinate </param>
        /// <param name="y"> Top coordinate </param>
        /// <param name="width"> Width </param>
        /// <param name="height"> Height </param>
        /// <param name="lineColor"> Color for the line </param>
        /// <param name="fillColor"> Color for the fill </param>
        /// <param name="filled"> if false, no fill is performed </param>
        /// <param name="lineWidth"> Width for the line </param>
        public DrawFillPie(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
            : base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
        { }
        #endregion
        public override string Title => "圆形";

        #region Protected methods
        /// <summary>
        /// Build the graphics path for the object.
        /// </summary>
        protected override GraphicsPath BuildGraphicPath()
        {
            GraphicsPath path = new GraphicsPath();
            // The ellipse is inset by half the pen width so the stroke stays inside the bounds.
            RectangleF bounds = new RectangleF(_bounds.X + this.PenWidth / 2, _bounds.Y + this.PenWidth / 2, _bounds.Right - _bounds.Left - this.PenWidth, _bounds.Bottom - _bounds.Top - this.PenWidth);
            path.AddEllipse(DrawHelper.GetNormalizedRectangle(bounds));
            // At 0 and 180 degrees the path is turned 90 degrees, then moved back so its top-left
            // meets the bounds.
            if (RotationAngle == RotationAngle.Angle_0 || RotationAngle == RotationAngle.Angle_180)
            {
                using (var matrix = new Matrix())
                {
                    matrix.Reset();
                    matrix.Rotate(90);
                    path.Transform(matrix);
                    RectangleF pathBound = path.GetBounds();
                    matrix.Reset();
                    matrix.Translate(_bounds.X - pathBound.X, _bounds.Y - pathBound.Y, MatrixOrder.Append);
                    path.Transform(matrix);
                }
            }
            return path;
        }

        public override GraphicsPath GetGraphicsPath()
        {
            return BuildGraphicPath();
        }

        protected override void FillShape(Graphics g, Brush b)
        {
            // Forcing height to width keeps the shape a circle; this changes the stored bounds
            // while drawing.
            _bounds.Height = _bounds.Width;
            Rectangle bounds = Rectangle.Round(_bounds);
            // A 360-degree sweep fills the whole ellipse.
            g.FillPie(b, bounds, 0, 360);
        }
        protected override void DrawVirtualShape(Graphics g)
        {
            _bounds.Height = _bounds.Width;
            RectangleF rct = new RectangleF(AvailableBounds.X, AvailableBounds.Y, AvailableBounds.Right - AvailableBounds.Left, AvailableBounds.Bottom - AvailableBounds.Top);
            GdiHelper.DrawXORRectangle(g, VirtualPen, rct);
            DrawLocationLine(g);
        }
        #endregion

        public override DrawObject Clone()
        {
            try
            {
                // Unlike the cable labels, a failed clone here throws instead of returning a
                // default object.
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
                var o = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawFillPie>(json);
                return o;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
