using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 图片裁剪
    /// </summary>
    public static partial class DrawImageHelper
    {
        /// <summary>
        /// 按裁剪模型（图片坐标中的路径）裁剪图片：结果为路径外接矩形大小，路径外透明；无裁剪数据时为 null
        /// </summary>
        public static Image GetClippingImage(string clippingModleJson, Image image)
        {
            if (image == null || string.IsNullOrEmpty(clippingModleJson)) return null;
            ClippingModle model = ClippingModle.ToClippingModle(clippingModleJson);
            if (model == null || model.PathData == null || model.PathData.Points == null || model.PathData.Points.Length == 0)
                return null;
            using (GraphicsPath path = new GraphicsPath(model.PathData.Points, model.PathData.Types))
            {
                RectangleF bounds = path.GetBounds();
                bounds.Intersect(new RectangleF(0, 0, image.Width, image.Height));
                if (bounds.Width < 1 || bounds.Height < 1) return null;
                Bitmap result = new Bitmap((int)Math.Ceiling(bounds.Width), (int)Math.Ceiling(bounds.Height));
                using (Graphics g = Graphics.FromImage(result))
                using (Matrix m = new Matrix())
                {
                    m.Translate(-bounds.X, -bounds.Y);
                    path.Transform(m);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.SetClip(path);
                    g.DrawImage(image, new RectangleF(-bounds.X, -bounds.Y, image.Width, image.Height));
                }
                return result;
            }
        }
    }
}
