/*
 * Draws a curve through a list of points as a cardinal spline, with an eight-handle bounding box
 * for resizing. ComputeBounds derives _rectangle and Bounds from the points. GetHandle,
 * MoveHandleTo and Resize all read _rectangle, so it must be recomputed after the points change. A
 * handle drag works on a virtual clone: MoveHandleTo maps the clone's points from its
 * OriginalPoints snapshot into the dragged rectangle, Draw paints the clone on top, and
 * ApplyChanged adopts the clone's point list. Rotation, and ApplyChanged without a clone, rewrite
 * the points in place.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawCurve : DrawLine
    {
        public override string Title => "曲线";
        /// <summary>
        /// Fixed source for every ResizeCurve call, so repeated handle drags map from this snapshot
        /// rather than building on points that have already moved.
        /// </summary>
        private List<PointF> _originalPoints = new List<PointF>(); //原始点集合
        /// <summary>
        /// Bounding box of _originalPoints, refreshed only by the OriginalPoints setter.
        /// </summary>
        private RectangleF _originalRectangle; //原始边界矩形
        private List<PointF> _points; //实际点集合
        /// <summary>
        /// Tight box around _points with no pen-width padding, assigned only in ComputeBounds.
        /// </summary>
        private RectangleF _rectangle; //实际边界矩形

        /// <summary>
        /// Keeps the caller's list itself, then computes _rectangle and Bounds from it. Json.NET
        /// also uses this constructor when Clone deserializes, matching the "points" property to
        /// the parameter.
        /// </summary>
        public DrawCurve(List<PointF> points)
        {
            Points = points;
            ComputeBounds();
        }

        public override int HandleCount => 8;

        [JsonProperty("points")]
        public List<PointF> Points
        {
            get => _points;
            set => _points = value;
        }

        /// <summary>
        /// Setting this also recomputes _originalRectangle, keeping the pair consistent for
        /// ResizeCurve. It must hold at least as many points as Points before a resize.
        /// </summary>
        public List<PointF> OriginalPoints
        {
            get => _originalPoints;
            set
            {
                _originalPoints = value;
                _originalRectangle = DrawHelper.GetRectangleByPoints(value);
            }
        }

        //当前控件的占有区域
        public override RectangleF Bounds
        {
            get => _bounds;
            set => _bounds = value;
        }

        //得到指定数字手柄在控制点集合里的位置
        public override PointF GetHandle(int handleNumber)
        {
            float xCenter, yCenter;
            float x, y;
            var rc = _rectangle;
            xCenter = rc.X + rc.Width / 2;
            yCenter = rc.Y + rc.Height / 2;
            // Any handle number outside 1 to 8 falls back to this top-left corner.
            x = rc.X;
            y = rc.Y;
            // Handles run clockwise around _rectangle from the top-left: odd numbers are corners
            // and even numbers are edge midpoints. For _rectangle (10,20,100,40), handle 4 is
            // (110,40) and handle 6 is (60,60).
            switch (handleNumber)
            {
                case 1:
                    x = rc.X;
                    y = rc.Y;
                    break;
                case 2:
                    x = xCenter;
                    y = rc.Y;
                    break;
                case 3:
                    x = rc.Right;
                    y = rc.Y;
                    break;
                case 4:
                    x = rc.Right;
                    y = yCenter;
                    break;
                case 5:
                    x = rc.Right;
                    y = rc.Bottom;
                    break;
                case 6:
                    x = xCenter;
                    y = rc.Bottom;
                    break;
                case 7:
                    x = rc.X;
                    y = rc.Bottom;
                    break;
                case 8:
                    x = rc.X;
                    y = yCenter;
                    break;
            }
            return new PointF(x, y);
        }

        public override void Draw(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Starts as a black pen. The formats below set its style, colour and width only for a
            // non-virtual curve whose line style is not None, so a None style still draws with
            // this default pen.
            var pen = new Pen(Color.Black);

            if (!IsVirtual && FillFormat.LineStyle != LineStyle.None)
            {
                // LineStyle values are cast straight to DashStyle, so the two enums must keep
                // matching numeric values.
                pen.DashStyle = (DashStyle)FillFormat.LineStyle;
                if (pen.DashStyle != DashStyle.Solid)
                {
                    pen.DashPattern = DashPatternManager.GetDefaultDashPattern(pen.DashStyle);
                }

                pen.Color = ColorFormat.LineColor.Value;
                pen.Width = FillFormat.LineWeight.Value;
            }

            if (IsVirtual)
            {
                pen = VirtualPen;
            }

            
            var path = new GraphicsPath();
            // AddCurve passes a cardinal spline through every point, unlike GetGraphicsPath and
            // ChangeRotationAngle, which use straight segments.
            path.AddCurve(Points.ToArray());

            // While virtual, bounds are recomputed from the current points. An XOR rectangle the
            // size of the bounds, shifted up and left by half the pen width, is drawn in place of
            // the curve.
            if (IsVirtual)
            {
                ComputeBounds();
                var rect = new RectangleF(
                    _bounds.X - PenWidth / 2,
                    _bounds.Y - PenWidth / 2,
                    _bounds.Right - _bounds.Left,
                    _bounds.Bottom - _bounds.Top
                );
                GdiHelper.DrawXORRectangle(g, VirtualPen, rect);
                DrawLocationLine(g);
            }
            else
            {
                g.DrawPath(pen, path);
            }

            base.Draw(g);
            path.Dispose();
            pen.Dispose();

            // A pending virtual clone from a handle drag is painted after this object, so its
            // preview appears on top.
            if (VirtualClone != null)
            {
                VirtualClone.Draw(g);
            }
        }

        /// <summary>
        /// The Point is widened to PointF, and bounds are refreshed so the handles follow the new
        /// point.
        /// </summary>
        public void AddPoint(Point point)
        {
            Points.Add(point);
            ComputeBounds();
        }

        public override void Move(float deltaX, float deltaY)
        {
            // PointF is a struct, so each point is copied, shifted and written back into the list.
            for (var i = 0; i < Points.Count; i++)
            {
                var point = Points[i];
                point.X += deltaX;
                point.Y += deltaY;
                Points[i] = point;
            }

            Invalidate();
        }

        /// <summary>
        /// Deep copy by a JSON round trip of the public properties. Any failure yields null, so
        /// callers must handle a null clone.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
                var jsonString = JsonConvert.SerializeObject(this);
                return JsonConvert.DeserializeObject<DrawCurve>(jsonString);
            }
            catch (Exception)
            {
                // ignored
            }

            return null;
        }

        //修改鼠标移动句柄时鼠标的样式
        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Corner handles 1 and 5 share the NW-SE cursor and 3 and 7 the NE-SW one, matching
            // the layout in GetHandle. Unknown numbers get the default cursor.
            switch (handleNumber)
            {
                case 1:
                    return Cursors.SizeNWSE; //拐角
                case 2:
                    return Cursors.SizeNS; //单向的改变大小的鼠标样式
                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;
                case 5:
                    return Cursors.SizeNWSE; //拐角
                case 6:
                    return Cursors.SizeNS; //单向的改变大小的鼠标样式
                case 7:
                    return Cursors.SizeNESW;
                case 8:
                    return Cursors.SizeWE;
                default:
                    return Cursors.Default;
            }
        }


        public override void MoveHandleTo(Point point, int handleNumber, bool scaled)
        {
            // The drag edits a virtual clone rather than this curve. Its points replace these only
            // when ApplyChanged runs.
            CreateVirtualClone();
            var clone = (DrawCurve)VirtualClone;
            var rc = _rectangle;
            var left = rc.Left;
            var top = rc.Top;
            var right = rc.Right;
            var bottom = rc.Bottom;
            // Only the edges the chosen handle controls move. With _rectangle (0,0,100,50), handle
            // 5 at (150,80) gives (0,0,150,80). Handle 1 dragged to (120,10) puts left beyond
            // right and gives a width of -20 before GetNormalizedRectangle.
            switch (handleNumber)
            {
                case 1:
                    left = point.X;
                    top = point.Y;
                    break;
                case 2:
                    top = point.Y;
                    break;
                case 3:
                    right = point.X;
                    top = point.Y;
                    break;
                case 4:
                    right = point.X;
                    break;
                case 5:
                    right = point.X;
                    bottom = point.Y;
                    break;
                case 6:
                    bottom = point.Y;
                    break;
                case 7:
                    left = point.X;
                    bottom = point.Y;
                    break;
                case 8:
                    left = point.X;
                    break;
            }

            //优化一下rectangle
            var newRect = new RectangleF(left, top, right - left, bottom - top);
            newRect = DrawHelper.GetNormalizedRectangle(newRect);
            // ResizeCurve on the clone maps from the clone's own OriginalPoints and
            // _originalRectangle.
            clone.ResizeCurve(newRect);

            Dirty = true;
            Invalidate();
        }

        //调整曲线到给定的矩形范围
        public void ResizeCurve(RectangleF newRectangle)
        {
            // A zero-width or zero-height target leaves the points unchanged.
            if (newRectangle.Width == 0 || newRectangle.Height == 0) return;

            // Point i is placed by where _originalPoints[i] sits within _originalRectangle,
            // carried over to newRectangle. The same index is used for both lists, so
            // _originalPoints needs at least Points.Count entries.
            for (var i = 0; i < Points.Count; i++)
                _points[i] = DrawHelper.GetNewPointWithRectChange(
                    _originalPoints[i],
                    _originalRectangle,
                    newRectangle
                );
        }

        protected override void CreateObjects()
        {
            // The area objects are built once and reused while AreaPath is set.
            if (AreaPath != null) return;

            //创建区域路径
            AreaPath = new GraphicsPath();
            AreaPath.AddCurve(Points.ToArray());
            AreaPath.CloseFigure();

            //根据图形原始线宽创建画笔，并加宽路径区域。
            AreaPen = new Pen(Color.Black, PenWidth < 7 ? 7 : PenWidth);
            AreaPath.Widen(AreaPen);
            AreaRegion = new Region(AreaPath);

            //计算边界大小。
            ComputeBounds();
        }

        public override void ChangeRotationAngle(RotationAngle angle)
        {
            // Change in degrees from the current angle, kept in 0 to 359. Going from 270 to 90
            // gives (90 - 270 + 360) % 360 = 180, and no change returns early.
            var startAngle = ((int)angle - (int)RotationAngle + 360) % 360;
            if (startAngle == 0)
            {
                return;
            }

            var path = new GraphicsPath();
            // Points are rotated as a polyline about the centre of their bounds and replace the
            // list contents. _bounds takes the rotated box before ApplyChanged aligns the points
            // to it.
            path.AddLines(Points.ToArray());
            var rect = path.GetBounds();
            var matrix = new Matrix();
            matrix.RotateAt(startAngle, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2),
                MatrixOrder.Append);
            path.Transform(matrix);
            _bounds = path.GetBounds();
            RotationAngle = angle;
            Points.Clear();
            Points.AddRange(path.PathPoints);
            ApplyChanged();
        }

        public override void ApplyChanged()
        {
            // With a pending clone, the clone's list object itself becomes Points and the clone is
            // dropped.
            if (VirtualClone != null)
            {
                var clone = (DrawCurve)VirtualClone as DrawCurve;
                Points = clone.Points;
                VirtualClone = null;
                Invalidate();
            }
            else
            {
                // Without a clone, points are shifted so their bounding box starts at _bounds. A
                // box at (10,10) with _bounds at (30,5) moves every point by (20,-5).
                var rect = DrawHelper.GetRectangleByPoints(_points);
                var left = _bounds.X - rect.X;
                var top = _bounds.Y - rect.Y;
                for (var i = 0; i < _points.Count; i++)
                {
                    var point = _points[i];
                    point.X += left;
                    point.Y += top;
                    _points[i] = point;
                }
            }

            base.ApplyChanged();
        }

        /// <summary>
        /// Bounds equals the bare point box, with no pen width added.
        /// </summary>
        public override void ComputeBounds()
        {
            _rectangle = DrawHelper.GetRectangleByPoints(_points);
            Bounds = _rectangle;
        }

        public override void Resize(float scaleX, float scaleY)
        {
            for (int i = 0; i < _points.Count; i++)
            {
                // Scales about the top-left corner of _rectangle. With left 10, x 30 and scaleX 2,
                // the new x is 10 + 20 * 2 = 50.
                float newX = _rectangle.Left + (_points[i].X - _rectangle.Left) * scaleX;
                float newY = _rectangle.Top + (_points[i].Y - _rectangle.Top) * scaleY;
                _points[i] = new PointF(newX, newY);
            }

            Invalidate();
        }

        public override GraphicsPath GetGraphicsPath()
        {
            // Joins the points with straight segments, not the spline Draw paints. The caller owns
            // the returned path and must dispose it.
            var path = new GraphicsPath();
            path.AddLines(Points.ToArray());
            return path;
        }
    }
}
