/*
 * Stores a polygon as a list of points while reusing DrawRectangle's bounds-based behaviour. Each
 * point edit recomputes _bounds from the points, and when outside code changes _bounds instead,
 * ComputeBounds maps the points proportionally into the new rectangle. While drawing, the last
 * point follows the mouse, AddNewPoint fixes a vertex and RemoveLastPoint drops one. Filling needs
 * at least three points; with fewer, hit testing also accepts the bounding box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 多边形：逐点点击绘制，双击结束；边界为各点的外接矩形
    /// </summary>
    public class DrawPolygon : DrawRectangle
    {
        private List<PointF> _points = new List<PointF>();

        public override string Title => "多边形";

        public DrawPolygon() : base()
        {
        }

        public DrawPolygon(int x, int y, int width, int height, Color lineColor,
            Color fillColor, bool filled, int lineWidth)
            : base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
        {
            // 第二个点跟随鼠标移动
            _points.Add(new PointF(x, y));
            _points.Add(new PointF(x + width, y + height));
            UpdateBoundsFromPoints();
        }

        [JsonProperty("points")]
        public List<PointF> Points
        {
            get => _points;
            // A null list, from JSON or a caller, becomes an empty list, so the other methods
            // never see null.
            set => _points = value ?? new List<PointF>();
        }

        /// <summary>
        /// 增加一个点
        /// </summary>
        public void AddNewPoint(Point point)
        {
            _points.Add(point);
            UpdateBoundsFromPoints();
        }

        /// <summary>
        /// 移动最后一个点
        /// </summary>
        public void MoveLastPointTo(Point point)
        {
            if (_points.Count == 0) return;
            _points[_points.Count - 1] = point;
            UpdateBoundsFromPoints();
        }

        /// <summary>
        /// 删除最后一个点，至少保留两个点
        /// </summary>
        public void RemoveLastPoint()
        {
            // This never drops below two points: the start point and the one that follows the
            // mouse.
            if (_points.Count <= 2) return;
            _points.RemoveAt(_points.Count - 1);
            UpdateBoundsFromPoints();
        }

        private RectangleF PointsRectangle()
        {
            // With no points, the current _bounds is returned, so ComputeBounds sees no difference
            // and UpdateBoundsFromPoints keeps the old rectangle.
            return _points.Count == 0 ? _bounds : DrawHelper.GetRectangleByPoints(_points);
        }

        private void UpdateBoundsFromPoints()
        {
            _bounds = PointsRectangle();
        }

        protected override void FillShape(Graphics g, Brush b)
        {
            if (_points.Count < 3) return;
            g.FillPolygon(b, _points.ToArray());
        }

        protected override GraphicsPath BuildGraphicPath()
        {
            GraphicsPath path = new GraphicsPath();
            // With fewer than two points the path stays empty, so filling, hit testing and
            // GetGraphicsPath find no figure.
            if (_points.Count > 1)
                path.AddPolygon(_points.ToArray());
            return path;
        }

        public override GraphicsPath GetGraphicsPath()
        {
            return BuildGraphicPath();
        }

        protected override bool PointInObject(Point point)
        {
            using (GraphicsPath path = BuildGraphicPath())
            {
                // && binds tighter than ||. A point inside the path is always a hit, and the
                // bounding box counts only while there are fewer than three points, such as the
                // two-point start.
                return path.IsVisible(point) || _bounds.Contains(point) && _points.Count < 3;
            }
        }

        public override void Move(float deltaX, float deltaY)
        {
            // Each point is shifted by the same delta that base.Move applies to the element.
            for (int i = 0; i < _points.Count; i++)
                _points[i] = new PointF(_points[i].X + deltaX, _points[i].Y + deltaY);
            base.Move(deltaX, deltaY);
        }

        /// <summary>
        /// 边界被改变（手柄、缩放、对齐）后，把各点按比例映射到新边界
        /// </summary>
        public override void ComputeBounds()
        {
            RectangleF from = PointsRectangle();
            RectangleF to = _bounds;
            // For example, if the points span (0,0)–(10,10) and _bounds is set to (0,0,20,10),
            // point (5,5) becomes (10,5). A span with zero width or height is only shifted on that
            // axis.
            if (from != to && _points.Count > 0)
            {
                for (int i = 0; i < _points.Count; i++)
                {
                    PointF p = _points[i];
                    float x = from.Width == 0 ? to.X + (p.X - from.X) : to.X + (p.X - from.X) * to.Width / from.Width;
                    float y = from.Height == 0 ? to.Y + (p.Y - from.Y) : to.Y + (p.Y - from.Y) * to.Height / from.Height;
                    _points[i] = new PointF(x, y);
                }
            }
            base.ComputeBounds();
        }

        public override DrawObject Clone()
        {
            try
            {
                string json = JsonConvert.SerializeObject(this);
                // The copy goes through JSON, so Points and the other serialized properties are
                // duplicated. If serialization throws, an empty default polygon is returned
                // instead.
                return JsonConvert.DeserializeObject<DrawPolygon>(json);
            }
            catch (Exception)
            {
                return new DrawPolygon();
            }
        }
    }
}
