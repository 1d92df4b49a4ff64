/*
 * Renders a frame element from an image file. InitFrameImage loads the file, rotates it for
 * direction 1, resizes it to the bounds and caches the result. Draw builds that cache on first
 * use, then paints it before the base element.
 */
using System.Drawing;
using System.IO;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 画框：由边框图片生成与边界同大小的图像并画出
    /// </summary>
    public partial class DrawKTFrame
    {
        /// <summary>
        /// 按边框图片、方向（1 为竖向，图片转 90 度）和边界重建图像；图片不存在时不画
        /// </summary>
        private void InitFrameImage()
        {
            bitmapTemp?.Dispose();
            bitmapTemp = null;
            // If the bounds are below one pixel in either direction, no image is cached.
            if (string.IsNullOrEmpty(_framePath) || !File.Exists(_framePath) || _bounds.Width < 1 || _bounds.Height < 1)
                return;
            // Because the Bitmap is loaded from a copy of the bytes, it holds no handle on the
            // file after the read.
            using (Bitmap source = new Bitmap(new MemoryStream(File.ReadAllBytes(_framePath))))
            {
                if (_direction == 1)
                    source.RotateFlip(RotateFlipType.Rotate90FlipNone);
                bitmapTemp = Resize(source, (int)_bounds.Width, (int)_bounds.Height);
            }
        }

        public override void Draw(Graphics g)
        {
            if (bitmapTemp == null && !string.IsNullOrEmpty(_framePath))
                InitFrameImage();
            if (bitmapTemp != null)
                g.DrawImage(bitmapTemp, Rectangle.Round(_bounds));
            base.Draw(g);
        }
    }
}
