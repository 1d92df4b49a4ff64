/*
 * Inverts the screen pixels inside an arbitrary area outline instead of painting a colour. The
 * outline lives in _tmpPath, a GraphicsPath that moves, resizes and rotations transform, while
 * _pathData holds its points and types for serialization, refreshed after each change and used to
 * rebuild the path after loading. Edits first change a virtual clone's rectangle, and ApplyChanged
 * then maps the real outline onto that rectangle. Hit testing, handles and intersection use the
 * rectangle _bounds, not the outline.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawObjects
{
    public class DrawReverseColor : DrawObject
    {
        /// <summary>
        /// Raster mode giving NOT(pen XOR screen) per pixel; with a black brush this reduces to NOT
        /// screen, inverting every pixel filled.
        /// </summary>
        public const int R2_NOTXORPEN = 10;
        public const int R2_NOT = 0x6;
        public const int R2_XORPEN = 7;
        public const int R2_NOTMERGEPEN = 2;

        public const int TRANSPARENT = 1;
        public const int OPAQUE = 2;

        [DllImport("gdi32.dll")]
        public static extern bool FillRgn(IntPtr hdc, IntPtr hrgn, IntPtr hbr);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateSolidBrush(int crColor);

        [DllImport("gdi32.dll")]
        public static extern int SetROP2(IntPtr hdc, int fnDrawMode);

        [DllImport("gdi32.dll")]
        private static extern uint SetBkColor(IntPtr hdc, int crColor);

        [DllImport("gdi32.dll")]
        private static extern uint SetTextColor(IntPtr hdc, int crColor);

        [DllImport("gdi32.dll")]
        public static extern int SetBkMode(IntPtr hdc, int iBkMode);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public override string Title { get { return "区域反色"; } }

        protected virtual RectangleF AvailableBounds
        {
            get { return _bounds; }
        }

        protected Rectangle NoRotationAvailableBounds {
            get {
                var viewBounds = this.AvailableBounds;
                return DrawHelper.RotateRectangle(viewBounds, RotationAngle.Angle_0, this.RotationAngle);
            }
        }

        /// <summary>
        /// 获取围绕此对象的显示手柄的数量
        /// </summary>
        public override int HandleCount
        {
            get
            {
                // Handles are numbered 1 to 8 clockwise from the top-left corner; GetHandle,
                // GetHandleCursor and MoveHandleTo share this numbering.
                return 8;
            }
        }

        public override RectangleF Bounds
        {
            get
            {
                return _bounds;
            }
            set
            {
                _bounds = value;

                // Refits the outline to the new rectangle: move the path's current bounds to the
                // origin, scale by new size over old, then move to the new corner. Example: path
                // bounds (10,10,20,20) and new bounds (0,0,40,60) scale by 2 and 3. An empty path
                // is left alone.
                if (null != _tmpPath && _tmpPath.PathPoints.Length > 0)
                {
                    var matrix = new Matrix();
                    var uNscalrectBounds = _tmpPath.GetBounds();
                    matrix.Translate(-uNscalrectBounds.X, -uNscalrectBounds.Y, MatrixOrder.Append);
                    matrix.Scale(_bounds.Width / (uNscalrectBounds.Width), _bounds.Height / uNscalrectBounds.Height, MatrixOrder.Append);
                    matrix.Translate(_bounds.X, _bounds.Y, MatrixOrder.Append);
                    _tmpPath.Transform(matrix);
                    _pathData = _tmpPath.PathData;
                }
            }
        }

        // Written last and without a type name, so a copy or a loaded area reads it after its
        // bounds and keeps its shape.
        [JsonProperty(Order = 1, TypeNameHandling = TypeNameHandling.None)]
        private PathData _pathData = null;

        [JsonIgnore]
        private GraphicsPath _tmpPath = null;

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Runs after Json.NET fills the fields, so _pathData already holds the loaded outline.
            _tmpPath = new GraphicsPath(_pathData.Points, _pathData.Types);
        }

        // default constructor
        public DrawReverseColor()
        {
            // Without a given path the area starts as a 100 by 100 square at (100,100), and the
            // outline is that square.
            _bounds = new RectangleF(100, 100, 100, 100);
            _tmpPath = new GraphicsPath();
            _tmpPath.AddRectangle(_bounds);
            _pathData = _tmpPath.PathData;
        }

        public DrawReverseColor(GraphicsPath gp)
        {
            if (null == gp)
            {
                _bounds = new RectangleF(100, 100, 100, 100);
                _tmpPath = new GraphicsPath();
                _tmpPath.AddRectangle(_bounds);
                _pathData = _tmpPath.PathData;
                return;
            }

            // Takes the bounds from the given path and builds a separate GraphicsPath from its
            // points and types, so later transforms leave gp untouched.
            _bounds = gp.GetBounds();
            _pathData = gp.PathData;
            _tmpPath = new GraphicsPath(_pathData.Points, _pathData.Types);
        }

        /// <summary>
        /// Packs the channels into the GDI COLORREF layout with red in the low byte; e.g.
        /// RGB(1,2,3) = 1 + 512 + 196608 = 197121.
        /// </summary>
        public static int RGB(int r, int g, int b)
        {
            return r + (g * 256) + (b * 256 * 256);
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);

            if (IsVirtual)
            {
                // if the object is virtual, just draw a XOR rectangle
                DrawVirtualShape(g);
            }
            else
            {
                GraphicsState gstate = g.Save();

                // _tmpPath is not serialized; OnDeserialized rebuilds it from _pathData after a
                // JSON round trip, and a path still missing is rebuilt here.
                if (null == _tmpPath)
                {
                    _tmpPath = new GraphicsPath(_pathData.Points, _pathData.Types);
                }

                Region rg = new Region(_tmpPath);
                // The region handle is taken before GetHdc because the Graphics cannot be used
                // while its device context is held.
                IntPtr hRegion = rg.GetHrgn(g);

                // 反色
                IntPtr hdc = g.GetHdc();
                SetROP2(hdc, R2_NOTXORPEN);

                // 填充
                IntPtr brush = CreateSolidBrush(RGB(Color.Black.R, Color.Black.G, Color.Black.B));
                // Only the region is filled, so pixels inside the outline are inverted and those
                // between the outline and _bounds are not.
                FillRgn(hdc, hRegion, brush);
                // The device context is released first, then the brush is deleted and the region
                // handle and Region freed, returning the GDI resources made in this call.
                g.ReleaseHdc(hdc);
                DeleteObject(brush);
                rg.ReleaseHrgn(hRegion);
                rg.Dispose();
                g.Restore(gstate);
            }

            // A pending move, resize or handle drag is shown by drawing the clone on top.
            if (null != VirtualClone)
            {
                VirtualClone.Draw(g);
            }
        }

        protected virtual void DrawVirtualShape(Graphics g)
        {
            GdiHelper.DrawXORRectangle(g, VirtualPen, AvailableBounds);
        }

        public override bool IntersectsWith(RectangleF rectangle)
        {
            // Tests the bounding rectangle, not the outline itself.
            return _bounds.IntersectsWith(rectangle);
        }

        public override DrawObject Clone()
        {
            string strJson;
            DrawObject clone;
            try
            {
                // The same serializer settings are used for writing and reading; if the round trip
                // throws, a debug build stops at the assert and a default square area is returned.
                strJson = JsonConvert.SerializeObject(this, _jsonSerializerSettings);
                clone = JsonConvert.DeserializeObject<DrawReverseColor>(strJson, _jsonSerializerSettings);
            }
            catch (Exception)
            {
                Debug.Assert(false, "没有这种异常");
                clone = new DrawReverseColor();
            }

            return clone;
        }

        public override bool Contains(Point pt)
        {
            return _bounds.Contains(pt);
        }

        public override void Move(float deltaX, float deltaY)
        {
            // Only the clone's rectangle moves; the outline follows when ApplyChanged maps it onto
            // that rectangle.
            CreateVirtualClone();
            DrawReverseColor dr = VirtualClone as DrawReverseColor;
            dr._bounds.X += deltaX;
            dr._bounds.Y += deltaY;
            dr.Dirty = true;
        }

        /// <summary>
        /// With a pending clone, maps the path by the offset and the size ratio from the old bounds
        /// to the clone's normalized bounds. Without one, it only moves the path back onto _bounds.
        /// A clone with no width or height keeps the old bounds, so the path is never squashed flat.
        /// Zero-width or zero-height old bounds would make sx or sy infinite.
        /// </summary>
        public override void ApplyChanged()
        {
            if (VirtualClone != null)
            {
                var dr = VirtualClone as DrawReverseColor;
                // Normalizing turns a negative width or height, from a handle dragged past the
                // opposite edge, into a positive rectangle.
                var bounds = DrawHelper.GetNormalizedRectangle(VirtualClone.Bounds);
                if (bounds.Width == 0 || bounds.Height == 0)
                {
                    bounds = _bounds;
                }
                float dx = bounds.X - _bounds.X;
                float dy = bounds.Y - _bounds.Y;
                // Example: old bounds (100,100,100,100) and clone bounds (120,90,200,50) give dx
                // 20, dy -10, sx 2, sy 0.5; corner (100,100) maps to (120,90) and (200,200) to
                // (320,140).
                float sx = bounds.Width / _bounds.Width;
                float sy = bounds.Height / _bounds.Height;

                // Scales about the old corner, then moves that corner by the offset.
                var matrix = new Matrix();
                matrix.Translate(-_bounds.X, -_bounds.Y);
                matrix.Scale(sx, sy, MatrixOrder.Append);
                matrix.Translate(_bounds.X + dx, _bounds.Y + dy, MatrixOrder.Append);

                _tmpPath.Transform(matrix);
                _pathData = _tmpPath.PathData;
                _bounds = bounds;
                VirtualClone = null;
            }
            else
            {
                // Shifts the outline so its bounds' corner lands on the corner of _bounds; the
                // size is not changed.
                var bounds = _tmpPath.GetBounds();
                float dx = _bounds.X - bounds.X;
                float dy = _bounds.Y - bounds.Y;
                var matrix = new Matrix();

                matrix.Translate(dx, dy);
                _tmpPath.Transform(matrix);
                _pathData = _tmpPath.PathData;
            }

            base.ApplyChanged();
        }

        public override void ComputeBounds()
        {
            // Assigning through the property runs the setter, which refits the outline to the
            // current rectangle.
            Bounds = _bounds;
        }

        public override void Resize(float scaleX, float scaleY)
        {
            CreateVirtualClone();
            DrawReverseColor dr = VirtualClone as DrawReverseColor;
            // Scales about the top-left corner and truncates to whole numbers; e.g. width 101 with
            // scaleX 0.5 becomes 50.
            dr._bounds.Width = (int)(_bounds.Width * scaleX);
            dr._bounds.Height = (int)(_bounds.Height * scaleY);
        }

        public override PointF GetHandle(int handleNumber)
        {
            float x, y;
            float xCenter = _bounds.X + _bounds.Width / 2.0f;
            float yCenter = _bounds.Y + _bounds.Height / 2.0f;
            x = _bounds.X;
            y = _bounds.Y;
            // Handle numbers outside 1 to 8 return the top-left corner.
            switch (handleNumber)
            {
                case 1: // Top Left
                    x = _bounds.X;
                    y = _bounds.Y;
                    break;
                case 2: // Top Center
                    x = xCenter;
                    y = _bounds.Y;
                    break;
                case 3: // Top Right
                    x = _bounds.Right;
                    y = _bounds.Y;
                    break;
                case 4: // Right Middle
                    x = _bounds.Right;
                    y = yCenter;
                    break;
                case 5: // Right Bottom
                    x = _bounds.Right;
                    y = _bounds.Bottom;
                    break;
                case 6: // Center Bottom
                    x = xCenter;
                    y = _bounds.Bottom;
                    break;
                case 7: // Left Bottom
                    x = _bounds.X;
                    y = _bounds.Bottom;
                    break;
                case 8: // Left Middle
                    x = _bounds.X;
                    y = yCenter;
                    break;
            }

            return new PointF(x, y);
        }

        public override int HitTest(Point point)
        {
            // Handles are checked only on a selected, unlocked object and take priority over the
            // body; otherwise the result is 0 inside the rectangle and -1 outside.
            if (Selected && !Locked)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                        return i;
                }
            }
            if (PointInObject(point))
                return 0;
            else
                return -1;
        }

        protected override bool PointInObject(Point point)
        {
            return _bounds.Contains(point);
        }

        public override Cursor GetHandleCursor(int handleNumber)
        {
            // Corners get diagonal cursors and edge midpoints straight ones; any other number
            // gives the default cursor.
            switch (handleNumber)
            {
                case 1:
                    return Cursors.SizeNWSE;
                case 2:
                    return Cursors.SizeNS;
                case 3:
                    return Cursors.SizeNESW;
                case 4:
                    return Cursors.SizeWE;
                case 5:
                    return Cursors.SizeNWSE;
                case 6:
                    return Cursors.SizeNS;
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
            DrawReverseColor dr;
            // While the area is first being drawn the object edits itself; later drags edit the
            // virtual clone until ApplyChanged.
            if (InDrawing)
            {
                dr = this;
            }
            else
            {
                CreateVirtualClone();
                dr = VirtualClone as DrawReverseColor;
            }

            {
                float left = dr._bounds.Left;
                float top = dr._bounds.Top;
                float right = dr._bounds.Right;
                float bottom = dr._bounds.Bottom;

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

                dr.Dirty = true;
                // Dragging past the opposite edge gives a negative width or height here;
                // ApplyChanged normalizes it when a clone is applied.
                var bounds = new RectangleF(left, top, right - left, bottom - top);

                // Setting through the property also refits the edited object's outline to the new
                // rectangle.
                dr.Bounds = bounds;
            }
        }

        public override void ChangeRotationAngle(RotationAngle angle)
        {
            // The turn is the difference in degrees wrapped into 0..359; e.g. from 270 to 90 gives
            // (90 - 270 + 360) % 360 = 180.
            float angel = ((int)angle - (int)RotationAngle + 360) % 360;
            if (angel == 0)
            {
                // 角度没有更改
                return;
            }

            var bounds = _tmpPath.GetBounds();
            Matrix matrix = new Matrix();
            // Rotates the outline about its own centre, clockwise on screen, and takes the new
            // bounds from the rotated outline, so a 90 or 270 turn swaps width and height.
            matrix.RotateAt(angel, new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2), MatrixOrder.Append);
            _tmpPath.Transform(matrix);
            _bounds = _tmpPath.GetBounds();

            RotationAngle = angle;
            _pathData = _tmpPath.PathData;
            // With no pending clone the realigning offset is zero, since _bounds were just taken
            // from the path.
            ApplyChanged();
        }
    }
}
