/*
 * Models a straight line by two endpoints and derives everything else from them. The bounds are
 * the points' enclosing rectangle, and hit testing measures distance to the segment. Moving,
 * resizing, rotating and outside bound changes all rewrite the endpoints and then call Invalidate,
 * which drops the cached hit areas and recomputes the bounds. DrawCurve derives from this class
 * and uses its own path, so Draw, PointInObject and ApplyChanged check for it explicitly.
 * Subclasses such as guide lines change only the pen, through CreatePen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 直线：由起点和终点决定，手柄1为起点，手柄2为终点
    /// </summary>
    public class DrawLine : DrawObject
    {
        private PointF _startPoint;
        private PointF _endPoint;

        /// <summary>
        /// 命中测试用的区域（按线宽加宽后的路径）
        /// </summary>
        protected GraphicsPath AreaPath { get; set; }
        /// <summary>
        /// Created together with AreaPath by CreateObjects and disposed together in Invalidate.
        /// </summary>
        protected Pen AreaPen { get; set; }
        protected Region AreaRegion { get; set; }

        public override string Title => "直线";

        public DrawLine()
        {
        }

        /// <summary>
        /// Bounds are computed right away, so a line built here has a valid rectangle before any
        /// move.
        /// </summary>
        public DrawLine(int x1, int y1, int x2, int y2)
        {
            _startPoint = new PointF(x1, y1);
            _endPoint = new PointF(x2, y2);
            ComputeBounds();
        }

        /// <summary>
        /// Setting a point through this property does not recompute the bounds or clear the hit
        /// area. Callers that change points this way need to call Invalidate afterwards.
        /// </summary>
        [JsonProperty("startPoint")]
        public PointF StartPoint
        {
            get => _startPoint;
            set => _startPoint = value;
        }

        [JsonProperty("endPoint")]
        public PointF EndPoint
        {
            get => _endPoint;
            set => _endPoint = value;
        }

        public override int HandleCount => 2;

        public override void Draw(Graphics g)
        {
            // 曲线自己画路径，这里只画直线
            if (this is DrawCurve)
            {
                base.Draw(g);
                return;
            }
            // Anti-aliasing is set on the shared Graphics and is left in place after drawing.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen pen = CreatePen())
            {
                // A virtual line is drawn with VirtualPen whatever its style. A real line is
                // skipped when its style is None, but base.Draw still runs.
                if (IsVirtual)
                {
                    g.DrawLine(VirtualPen, _startPoint, _endPoint);
                    DrawLocationLine(g);
                }
                else if (FillFormat == null || FillFormat.LineStyle != LineStyle.None)
                {
                    g.DrawLine(pen, _startPoint, _endPoint);
                    DrawLocationLine(g);
                }
            }
            base.Draw(g);
        }

        /// <summary>
        /// 按线型、线宽和线条颜色创建画笔
        /// </summary>
        protected virtual Pen CreatePen()
        {
            // The pen starts black at PenWidth. LineStyle values are cast straight to DashStyle,
            // so their numbers must line up, and style None keeps the default solid dash.
            Pen pen = new Pen(Color.Black, PenWidth);
            if (FillFormat != null && FillFormat.LineStyle != LineStyle.None)
            {
                pen.DashStyle = (DashStyle)FillFormat.LineStyle;
                if (pen.DashStyle != DashStyle.Solid)
                {
                    // Non-solid styles get their dash pattern from DashPatternManager instead of
                    // the GDI+ built-in pattern for that style.
                    pen.DashPattern = DashPatternManager.GetDefaultDashPattern(pen.DashStyle);
                }
            }
            if (ColorFormat != null && ColorFormat.LineColor != null)
            {
                pen.Color = ColorFormat.LineColor.Value;
            }
            return pen;
        }

        public override PointF GetHandle(int handleNumber)
        {
            // Handle 1 is the start point; any other number returns the end point.
            return handleNumber == 1 ? _startPoint : _endPoint;
        }

        public override int HitTest(Point point)
        {
            // Handles can only be hit on a selected, unlocked line. Otherwise the result is 0 for
            // a hit on the body and -1 for a miss.
            if (Selected && !Locked)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            return PointInObject(point) ? 0 : -1;
        }

        protected override bool PointInObject(Point point)
        {
            // Curves hit-test against a Region built from their path by CreateObjects, which is
            // rebuilt lazily after Invalidate.
            if (this is DrawCurve)
            {
                CreateObjects();
                return AreaRegion != null && AreaRegion.IsVisible(point);
            }
            // 到线段的距离不超过半个线宽（至少 3.5）即命中
            return DistanceToSegment(point) <= Math.Max(3.5f, PenWidth / 2);
        }

        /// <summary>
        /// For example, segment (0,0)–(10,0) and point (5,3) give t = 0.5, nearest point (5,0) and
        /// distance 3, which is a hit under the 3.5 minimum. Point (15,0) clamps t to 1 and
        /// measures 5 to (10,0).
        /// </summary>
        private float DistanceToSegment(PointF p)
        {
            float dx = _endPoint.X - _startPoint.X, dy = _endPoint.Y - _startPoint.Y;
            float len2 = dx * dx + dy * dy;
            // t is the projection of p onto the segment, clamped to 0..1, so points beyond an end
            // are measured to that endpoint. A zero-length line measures to its start point.
            float t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - _startPoint.X) * dx + (p.Y - _startPoint.Y) * dy) / len2));
            float x = _startPoint.X + t * dx - p.X, y = _startPoint.Y + t * dy - p.Y;
            return (float)Math.Sqrt(x * x + y * y);
        }

        public override bool Contains(Point pt)
        {
            return PointInObject(pt);
        }

        /// <summary>
        /// 与矩形相交：外接矩形（按线宽放大）与之相交
        /// </summary>
        public override bool IntersectsWith(RectangleF rectangle)
        {
            RectangleF bounds = Bounds;
            // The rectangle is inflated by half the pen width, at least 1, so a line whose stroke
            // only reaches the selection rectangle still counts as intersecting.
            bounds.Inflate(Math.Max(1, PenWidth / 2), Math.Max(1, PenWidth / 2));
            return bounds.IntersectsWith(rectangle);
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            return handleNumber == 1 || handleNumber == 2 ? Cursors.SizeAll : Cursors.Default;
        }

        public override void MoveHandleTo(Point point, int handleNumber, bool scaled)
        {
            // Any handle number other than 1 moves the end point. Invalidate then recomputes the
            // bounds from the new points.
            if (handleNumber == 1)
                _startPoint = point;
            else
                _endPoint = point;
            Dirty = true;
            Invalidate();
        }

        public override void Move(float deltaX, float deltaY)
        {
            _startPoint = new PointF(_startPoint.X + deltaX, _startPoint.Y + deltaY);
            _endPoint = new PointF(_endPoint.X + deltaX, _endPoint.Y + deltaY);
            Dirty = true;
            Invalidate();
        }

        /// <summary>
        /// Scales about the top-left corner of the points' rectangle. With scaleX 2, a start at x
        /// 10 and an end at x 20 give a rectangle at x 10, so the start stays at 10 and the end
        /// moves to 10 + 10 × 2 = 30.
        /// </summary>
        public override void Resize(float scaleX, float scaleY)
        {
            RectangleF rect = PointsRectangle();
            _startPoint = new PointF(rect.X + (_startPoint.X - rect.X) * scaleX, rect.Y + (_startPoint.Y - rect.Y) * scaleY);
            _endPoint = new PointF(rect.X + (_endPoint.X - rect.X) * scaleX, rect.Y + (_endPoint.Y - rect.Y) * scaleY);
            Invalidate();
        }

        public override void ChangeRotationAngle(RotationAngle angle)
        {
            // RotationAngle values are used as degrees. For example, going from 270 to 90 gives
            // (90 − 270 + 360) % 360 = 180. Adding 360 keeps the result non-negative, and a zero
            // delta returns without touching the points.
            int delta = ((int)angle - (int)RotationAngle + 360) % 360;
            if (delta == 0)
                return;
            PointF[] pts = new PointF[] { _startPoint, _endPoint };
            RectangleF rect = PointsRectangle();
            using (Matrix matrix = new Matrix())
            {
                // Both points rotate about the centre of their rectangle, so the line's midpoint
                // stays put. When ApplyChanged runs afterwards, Invalidate has already matched the
                // bounds to the points, so a straight line is not remapped.
                matrix.RotateAt(delta, new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2));
                matrix.TransformPoints(pts);
            }
            _startPoint = pts[0];
            _endPoint = pts[1];
            RotationAngle = angle;
            Invalidate();
            ApplyChanged();
        }

        /// <summary>
        /// 边界被外部修改（对齐、方向键、属性）时，把两端点映射到新边界内
        /// </summary>
        public override void ApplyChanged()
        {
            // Compares the rectangle of the current points with _bounds. When other code has
            // changed _bounds, each endpoint is mapped proportionally into the new rectangle.
            RectangleF rect = PointsRectangle();
            if (rect != _bounds && !(this is DrawCurve))
            {
                _startPoint = MapPoint(_startPoint, rect, _bounds);
                _endPoint = MapPoint(_endPoint, rect, _bounds);
                Invalidate();
            }
            base.ApplyChanged();
        }

        private static PointF MapPoint(PointF p, RectangleF from, RectangleF to)
        {
            // For example, mapping from (0,0,10,10) to (0,0,20,10) moves point (5,5) to (10,5). If
            // the source has zero width or height, that axis has no span to scale and is only
            // shifted.
            float x = from.Width == 0 ? to.X + (p.X - from.X) : to.X + (p.X - from.X) * to.Width / from.Width;
            float y = from.Height == 0 ? to.Y + (p.Y - from.Y) : to.Y + (p.Y - from.Y) * to.Height / from.Height;
            return new PointF(x, y);
        }

        private RectangleF PointsRectangle()
        {
            return RectangleF.FromLTRB(Math.Min(_startPoint.X, _endPoint.X), Math.Min(_startPoint.Y, _endPoint.Y),
                Math.Max(_startPoint.X, _endPoint.X), Math.Max(_startPoint.Y, _endPoint.Y));
        }

        public override void ComputeBounds()
        {
            _bounds = PointsRectangle();
        }

        /// <summary>
        /// 点改变后，丢弃命中区域并重新计算边界
        /// </summary>
        public void Invalidate()
        {
            // Disposes and clears the cached hit objects so that CreateObjects rebuilds them from
            // the current points, then recomputes the bounds. Callers that set StartPoint or
            // EndPoint directly can call it to refresh both.
            AreaPath?.Dispose();
            AreaPath = null;
            AreaPen?.Dispose();
            AreaPen = null;
            AreaRegion?.Dispose();
            AreaRegion = null;
            ComputeBounds();
        }

        /// <summary>
        /// 创建命中测试的区域（曲线重写）
        /// </summary>
        protected virtual void CreateObjects()
        {
            // Returns early while a cached path exists, so the area is built only once after each
            // Invalidate.
            if (AreaPath != null) return;

            AreaPath = new GraphicsPath();
            AreaPath.AddLine(_startPoint, _endPoint);
            AreaPen = new Pen(Color.Black, PenWidth < 7 ? 7 : PenWidth);
            AreaRegion = new Region(AreaPath);
        }

        public override GraphicsPath GetGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(_startPoint, _endPoint);
            return path;
        }

        public override DrawObject Clone()
        {
            try
            {
                // 与其它图元一样经 JSON 复制，Id 一并保留
                string json = JsonConvert.SerializeObject(this);
                return (DrawObject)JsonConvert.DeserializeObject(json, GetType());
            }
            catch (Exception)
            {
                // If serialization throws, the fallback is a new line built from the endpoints
                // cast to int. Fractions are truncated (12.7 becomes 12), and no properties other
                // than the points are copied.
                return new DrawLine((int)_startPoint.X, (int)_startPoint.Y, (int)_endPoint.X, (int)_endPoint.Y);
            }
        }
    }
}
