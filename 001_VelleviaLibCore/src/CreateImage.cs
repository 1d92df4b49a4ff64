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
            Bitmap bitmap1 = new Bitmap(source.Width, source.Height);
            for (int y = 0; y < source.Height; y++)
            {
                for (int x = 0; x < source.Width; x++)
                {
                    Color sourceColor1 = source.GetPixel(x, y);
                    int num1 = (int)((sourceColor1.R * 0.3) + (sourceColor1.G * 0.59) + (sourceColor1.B * 0.11));

                    Color sourceColor = num1 > threshold ? Color.White : Color.Black;
                    bitmap1.SetPixel(x, y, sourceColor);
                }
            }
            source.Dispose();
            return bitmap1;
        }
        /// <summary>
        /// 缩放，用这个方法不会图片失真
        /// </summary>
        public static Bitmap ResizeImage(System.Drawing.Image originalImage, int newWidth, int newHeight)
        {
            Bitmap rezisedImage = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(rezisedImage))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.DrawImage(originalImage, 0, 0, newWidth, newHeight);
            }
            originalImage.Dispose();
            return rezisedImage;

        }
    }
}
