/*
 * Draws the element scaled to fit a target rectangle and centred in it. It wraps the parameterless
 * DrawPreview in a temporary transform that is restored afterwards, even if drawing throws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawArrangeText
    {
        /// <summary>
        /// 在指定区域内预览：按比例缩放到区域内并居中
        /// </summary>
        public void DrawPreview(Graphics g, RectangleF area)
        {
            RectangleF b = Bounds;
            if (g == null || area.Width <= 0 || area.Height <= 0) return;
            GraphicsState state = g.Save();
            try
            {
                // For example, bounds of 200×100 in a 100×100 area give a scale of 0.5, a 100×50
                // drawing and a vertical offset of 25. An element with zero size is drawn with no
                // transform.
                if (b.Width > 0 && b.Height > 0)
                {
                    float scale = Math.Min(area.Width / b.Width, area.Height / b.Height);
                    g.TranslateTransform(area.X + (area.Width - b.Width * scale) / 2f, area.Y + (area.Height - b.Height * scale) / 2f);
                    g.ScaleTransform(scale, scale);
                    g.TranslateTransform(-b.X, -b.Y);
                }
                DrawPreview(g);
            }
            finally
            {
                g.Restore(state);
            }
        }
    }
}
