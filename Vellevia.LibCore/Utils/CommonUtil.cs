using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 常用转换、字体和图片工具
    /// </summary>
    public static partial class CommonUtil
    {
        /// <summary>
        /// 转为 float，无法转换时为 0
        /// </summary>
        public static float FloatParse(object value)
        {
            float result;
            if (value == null) return 0f;
            if (float.TryParse(value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out result)) return result;
            if (float.TryParse(value.ToString(), out result)) return result;
            return 0f;
        }

        /// <summary>
        /// 转为 int，无法转换时为 0（带小数的取整数部分）
        /// </summary>
        public static int IntParse(object value)
        {
            int result;
            if (value == null) return 0;
            if (int.TryParse(value.ToString().Trim(), out result)) return result;
            return (int)FloatParse(value);
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        public static void Report(Exception ex)
        {
            if (ex == null) return;
            System.Diagnostics.Trace.TraceError(ex.ToString());
        }

        public static byte[] BitmapToBytes(Image image)
        {
            return BitmapToBytes(image, ImageFormat.Png);
        }

        public static byte[] BitmapToBytes(Image image, ImageFormat format)
        {
            if (image == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 读取程序目录 Resources 下的图片；文件不存在时为 null
        /// </summary>
        public static Image ReadImageFromResources(string key)
        {
            if (string.IsNullOrEmpty(key)) return null;
            string path = Path.Combine(Path.Combine(Application.StartupPath, "Resources"), key);
            if (!File.Exists(path)) return null;
            // 复制到内存，不锁定文件
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
            {
                return new Bitmap(Image.FromStream(ms));
            }
        }

        /// <summary>
        /// 按名称取字体族，名称为空或本机没有该字体时为默认字体
        /// </summary>
        public static FontFamily GetFontFamily(string fontName)
        {
            if (!string.IsNullOrEmpty(fontName))
            {
                try
                {
                    return new FontFamily(fontName);
                }
                catch (ArgumentException)
                {
                }
            }
            return FontFamily.GenericSansSerif;
        }

        public static Font GetFont(string fontName, float size)
        {
            return new Font(GetFontFamily(fontName), size <= 0 ? 9f : size);
        }

        public static SizeF MeasureString(Font font, string text)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                return g.MeasureString(text, font);
            }
        }
    }
}
