/*
 * Two bitmap transforms, each of which returns a new bitmap and disposes the image passed in, so
 * callers must not use the input after the call. ThresholdBitmap turns an image into pure black
 * and white by a luminance threshold. ResizeImage redraws an image at a new size with high-quality
 * GDI+ settings.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore
{
    public static class CreateImage
    {
        /// <summary>
        /// 亮度
        /// </summary>
        public static Bitmap ThresholdBitmap(System.Drawing.Bitmap source, int threshold)
        {
            Bitmap result = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < source.Height; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    Color pixel = source.GetPixel(x, y);
                    // This is weighted luminance in the range 0 to about 255. For example, RGB
                    // (200, 100, 50) gives 60 + 59 + 5.5, which is cast down to 124.
                    int gray = (int)((pixel.R * 0.3) + (pixel.G * 0.59) + (pixel.B * 0.11));

                    // A value equal to the threshold counts as black, so with threshold 128 the
                    // example pixel above becomes black. Any threshold of 255 or more makes every
                    // pixel black, and a negative threshold makes every pixel white.
                    Color thresholdColor = gray > threshold ? Color.White : Color.Black;
                    result.SetPixel(x, y, thresholdColor);
                }
            }
            source.Dispose();
            return result;
        }
        /// <summary>
        /// 缩放，用这个方法不会图片失真
        /// </summary>
        public static Bitmap ResizeImage(System.Drawing.Image originalImage, int newWidth, int newHeight)
        {
            // The 24bpp format has no alpha channel, so transparency in the source is not kept.
            // Both sizes must be positive, or the Bitmap constructor throws.
            Bitmap resizedImage = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(resizedImage))
            {
                // SourceCopy writes the source pixels over the target instead of blending them.
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawImage(originalImage, 0, 0, newWidth, newHeight);
            }
            originalImage.Dispose();
            return resizedImage;

        }
    }
}
