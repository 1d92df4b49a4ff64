/*
 * Works out the ink colour an image prints in. When that colour is not plain black, it converts
 * the image to a two-tone bitmap in that ink.
 */
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawImage
    {
        /// <summary>
        /// 打印时图片的墨色：分色预览设定的颜色优先，否则为文字颜色，都没有时为黑色
        /// </summary>
        public Color GetPrintForeColor()
        {
            if (PreviewColor != Color.Empty) return PreviewColor;
            return ColorFormat?.FontColor ?? Color.Black;
        }

        /// <summary>
        /// 墨色不是黑色（且不透明）时图片需要改色
        /// </summary>
        public static bool ShouldRecolor(Color inkColor)
        {
            // The comparison uses ARGB, so a black built with FromArgb also counts as black. Empty
            // and fully transparent colours also mean no recolouring.
            return inkColor != Color.Empty && inkColor.A != 0 && inkColor.ToArgb() != Color.Black.ToArgb();
        }

        /// <summary>
        /// 按亮度 128 二值化：深色像素改为墨色，浅色为白色（透明像素保持透明）
        /// </summary>
        public static Bitmap ThresholdToPrintColor(Bitmap image, Color inkColor)
        {
            if (image == null) return null;
            Bitmap result = new Bitmap(image.Width, image.Height);
            for (int y = 0; y < image.Height; y++)
            {
                for (int x = 0; x < image.Width; x++)
                {
                    Color c = image.GetPixel(x, y);
                    if (c.A == 0) continue;
                    // This is a weighted brightness from 0 to 255. For example, RGB (200, 100, 50)
                    // gives (59800 + 58700 + 5700) / 1000 = 124, which is below 128, so that pixel
                    // takes the ink colour.
                    int luma = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                    result.SetPixel(x, y, luma < 128 ? inkColor : Color.White);
                }
            }
            return result;
        }
    }
}
