using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Vellevia.Utils
{
    /// <summary>How a cut outline follows an object: Normal takes its filled shape, Outline also keeps its inner edges.</summary>
    public enum DrawingObjectMode
    {
        Normal,
        Outline
    }

    /// <summary>
    /// Turns shapes into cut outlines through an image: the shape is drawn into a 1-pixel grid,
    /// grown or shrunk there, and the edges of the result are traced back into a path.
    /// </summary>
    public static class ImgToPath
    {
        /// <summary>
        /// The figures of a page's cut path that belong to the row band [y, y + height] (a figure
        /// may stand out of the band by up to margin), moved up so that the band starts at 0.
        /// </summary>
        public static GraphicsPath GetRect(GraphicsPath path, int y, int height, int margin)
        {
            GraphicsPath result = new GraphicsPath();
            using (GraphicsPathIterator it = new GraphicsPathIterator(path))
            using (GraphicsPath figure = new GraphicsPath())
            {
                bool closed;
                while (it.NextSubpath(figure, out closed) > 0)
                {
                    RectangleF b = figure.GetBounds();
                    if (b.Top >= y - margin && b.Bottom <= y + height + margin)
                        result.AddPath(figure, false);
                    figure.Reset();
                }
            }
            using (Matrix m = new Matrix())
            {
                m.Translate(0, -y);
                result.Transform(m);
            }
            return result;
        }

        /// <summary>
        /// The outline of path grown by widen on every side (shrunk where widen is negative).
        /// </summary>
        public static GraphicsPath Widen(GraphicsPath path, float widen, DrawingObjectMode mode)
        {
            RectangleF b = path.GetBounds();
            int pad = (int)Math.Ceiling(Math.Abs(widen)) + 2;
            int w = (int)Math.Ceiling(b.Width) + 2 * pad, h = (int)Math.Ceiling(b.Height) + 2 * pad;
            if (w <= 0 || h <= 0) return new GraphicsPath();
            bool[,] grid = new bool[w, h];
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                using (GraphicsPath p = (GraphicsPath)path.Clone())
                using (Matrix m = new Matrix())
                {
                    g.Clear(Color.White);
                    m.Translate(pad - b.Left, pad - b.Top);
                    p.Transform(m);
                    g.FillPath(Brushes.Black, p);
                    if (widen != 0)
                    {
                        using (Pen pen = new Pen(widen > 0 ? Color.Black : Color.White, 2 * Math.Abs(widen)) { LineJoin = LineJoin.Round, StartCap = LineCap.Round, EndCap = LineCap.Round })
                            g.DrawPath(pen, p);
                    }
                }
                for (int x = 0; x < w; x++)
                    for (int yy = 0; yy < h; yy++)
                        grid[x, yy] = bmp.GetPixel(x, yy).R < 128;
            }
            GraphicsPath result = new GraphicsPath(FillMode.Alternate);
            foreach (List<PointF> ring in Trace(grid, w, h, mode == DrawingObjectMode.Outline))
            {
                for (int i = 0; i < ring.Count; i++)
                    ring[i] = new PointF(ring[i].X + b.Left - pad, ring[i].Y + b.Top - pad);
                result.AddPolygon(ring.ToArray());
            }
            return result;
        }

        /// <summary>
        /// The edges between set and unset cells, joined into closed rings (pixel corners). Without
        /// inner, only the rings around the outside of each shape are kept.
        /// </summary>
        private static List<List<PointF>> Trace(bool[,] grid, int w, int h, bool inner)
        {
            Func<int, int, bool> on = (x, y) => x >= 0 && y >= 0 && x < w && y < h && grid[x, y];
            // Each edge runs with the set cell on its right; next[start] = end.
            var next = new Dictionary<Point, Point>();
            for (int x = 0; x <= w; x++)
                for (int y = 0; y <= h; y++)
                {
                    if (on(x, y) != on(x, y - 1))
                    {
                        if (on(x, y)) next[new Point(x, y)] = new Point(x + 1, y);
                        else next[new Point(x + 1, y)] = new Point(x, y);
                    }
                    if (on(x, y) != on(x - 1, y))
                    {
                        if (on(x, y)) next[new Point(x, y + 1)] = new Point(x, y);
                        else next[new Point(x, y)] = new Point(x, y + 1);
                    }
                }
            var rings = new List<List<PointF>>();
            var starts = new List<Point>(next.Keys);
            foreach (Point start in starts)
            {
                if (!next.ContainsKey(start)) continue;
                var ring = new List<PointF>();
                double area = 0;
                Point p = start;
                while (next.TryGetValue(p, out Point q))
                {
                    next.Remove(p);
                    // Only the corners of the ring are kept.
                    if (ring.Count < 2 || !Collinear(ring[ring.Count - 2], ring[ring.Count - 1], p))
                        ring.Add(p);
                    else
                        ring[ring.Count - 1] = p;
                    area += (double)p.X * q.Y - (double)q.X * p.Y;
                    p = q;
                }
                // Outer rings and holes run in opposite directions.
                if (ring.Count >= 3 && (inner || area > 0))
                    rings.Add(ring);
            }
            return rings;
        }

        private static bool Collinear(PointF a, PointF b, PointF c)
        {
            return (b.X - a.X) * (c.Y - b.Y) == (b.Y - a.Y) * (c.X - b.X);
        }
    }
}
