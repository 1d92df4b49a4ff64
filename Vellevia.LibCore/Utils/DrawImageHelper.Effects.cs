using System.Drawing;
using System.Drawing.Imaging;
using Vellevia.LibCore.DrawObjects;
using Vellevia.Utils;

namespace Vellevia.LibCore.Utils
{
    public static partial class DrawImageHelper
    {
        /// <summary>
        /// 图片效果：先按亮度（-50～50，每级约 2.55 个色阶）和对比度（-50～50，0 为原图，50 为两倍）调整，
        /// 再做灰度、黑白、反色（Inverse、Negative）、褐色或冲蚀（Watermark）；返回新图片
        /// </summary>
        public static Image GetEffectedImage(ImageEffects effect, Image image, int brightness, int contrast)
        {
            if (image == null) return null;
            Bitmap result = UICommonUtil.AdjustContrastAndBrightness(image, 1f + contrast / 50f, brightness * 2.55f);
            Bitmap next = null;
            switch (effect)
            {
                case ImageEffects.Gray:
                    next = UICommonUtil.GrayImage(result, 2);
                    break;
                case ImageEffects.BlackWhite:
                    next = UICommonUtil.convertToBMW(result);
                    break;
                case ImageEffects.Inverse:
                case ImageEffects.Negative:
                    UICommonUtil.ReverseColor(result, new RectangleF(0, 0, result.Width, result.Height));
                    break;
                case ImageEffects.Watermark:
                    next = UICommonUtil.AdjustContrastAndBrightness(result, 0.25f, 90f);
                    break;
                case ImageEffects.Brown:
                    next = ApplyColorMatrix(result, new ColorMatrix(new float[][]
                    {
                        new float[] { 0.393f, 0.349f, 0.272f, 0, 0 },
                        new float[] { 0.769f, 0.686f, 0.534f, 0, 0 },
                        new float[] { 0.189f, 0.168f, 0.131f, 0, 0 },
                        new float[] { 0, 0, 0, 1, 0 },
                        new float[] { 0, 0, 0, 0, 1 },
                    }));
                    break;
            }
            if (next != null)
            {
                result.Dispose();
                result = next;
            }
            return result;
        }

        static Bitmap ApplyColorMatrix(Image image, ColorMatrix matrix)
        {
            Bitmap bmp = new Bitmap(image.Width, image.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            using (ImageAttributes attr = new ImageAttributes())
            {
                attr.SetColorMatrix(matrix);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attr);
            }
            return bmp;
        }
    }
}
