using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix
{
    /// <summary>
    /// 电力标识：由一个或两个矢量路径层组成的标识（第一层 A、第二层 B），每层有自己的颜色，
    /// 两层按同一比例缩放到对象外框内居中绘制。
    /// </summary>
    public class DrawPowerIdentification : DrawRectangle
    {
        private PathData _pathData;
        private PathData _pathDataB;

        /// <summary>第一层路径数据</summary>
        public PathData PathData
        {
            get { return _pathData; }
            set { _pathData = value; }
        }

        public FillMode PathFillMode { get; set; } = FillMode.Alternate;

        public Color ColorA { get; set; } = Color.Black;

        /// <summary>第二层路径数据，可为空</summary>
        public PathData PathDataB
        {
            get { return _pathDataB; }
            set { _pathDataB = value; }
        }

        public FillMode PathFillModeB { get; set; } = FillMode.Alternate;

        public Color ColorB { get; set; } = Color.Black;

        public override string Title
        {
            get { return "电力标识"; }
        }

        public DrawPowerIdentification()
        {
            // No border line is drawn around the identification's rectangle.
            FillFormat.LineStyle = Vellevia.LibCore.LineStyle.None;
        }

        private static GraphicsPath ToPath(PathData data, FillMode mode)
        {
            if (data == null || data.Points == null || data.Points.Length == 0) return null;
            return new GraphicsPath(data.Points, data.Types, mode);
        }

        /// <summary>Bounds of both layers together, in source coordinates.</summary>
        private RectangleF SourceBounds()
        {
            RectangleF bounds = RectangleF.Empty;
            foreach (var path in new[] { ToPath(_pathData, PathFillMode), ToPath(_pathDataB, PathFillModeB) })
            {
                if (path == null) continue;
                using (path)
                    bounds = bounds.IsEmpty ? path.GetBounds() : RectangleF.Union(bounds, path.GetBounds());
            }
            return bounds;
        }

        /// <summary>
        /// The object is placed at (90, 90) with the size of the layers' bounds.
        /// </summary>
        public void InitBoundsByGraphicsPath()
        {
            RectangleF bounds = SourceBounds();
            this.Bounds = new RectangleF(new Point(90, 90), bounds.Size);
        }

        public override DrawObject Clone()
        {
            DrawObject drawObject;
            try
            {
                var json = JsonConvert.SerializeObject(this);
                drawObject = JsonConvert.DeserializeObject<DrawPowerIdentification>(json);
            }
            catch (Exception)
            {
                drawObject = new DrawPowerIdentification();
            }
            return drawObject;
        }

        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // A virtual copy is drawn only by base.Draw.
            if (IsVirtual) return;

            RectangleF source = SourceBounds();
            if (source.Width <= 0 || source.Height <= 0) return;

            var state = g.Save();
            RotateGraphics(g);
            Rectangle outer = NoRotationBounds;
            // One common scale keeps the layers' shape; the result is centred in the box.
            float scale = Math.Min(outer.Width / source.Width, outer.Height / source.Height);
            using (var matrix = new Matrix())
            {
                matrix.Translate(outer.X + (outer.Width - source.Width * scale) / 2f, outer.Y + (outer.Height - source.Height * scale) / 2f);
                matrix.Scale(scale, scale);
                matrix.Translate(-source.X, -source.Y);
                FillLayer(g, ToPath(_pathData, PathFillMode), ColorA, matrix);
                FillLayer(g, ToPath(_pathDataB, PathFillModeB), ColorB, matrix);
            }
            g.Restore(state);
        }

        private void FillLayer(Graphics g, GraphicsPath path, Color color, Matrix matrix)
        {
            if (path == null) return;
            using (path)
            using (var brush = new SolidBrush(ReverseColor && ColorFormat != null && ColorFormat.BackColor != null ? ColorFormat.BackColor.Value : color))
            {
                path.Transform(matrix);
                g.FillPath(brush, path);
            }
        }
    }
}
