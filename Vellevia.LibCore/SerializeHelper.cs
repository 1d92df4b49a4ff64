/*
 * Converts colours and fonts to and from forms that XmlSerializer can write for the layer config
 * classes.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace Vellevia.LibCore
{
    /// <summary>
    /// 图层配置 XML 序列化时，颜色和字体的转换
    /// </summary>
    public static class SerializeHelper
    {
        /// <summary>
        /// 颜色转为 #AARRGGBB 字符串
        /// </summary>
        public static string SerializeColor(Color color)
        {
            // Alpha comes first, so opaque red gives #FFFF0000.
            return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// #AARRGGBB 或 #RRGGBB 字符串转为颜色，无法识别时为黑色
        /// </summary>
        public static Color DeserializeColor(string color)
        {
            if (string.IsNullOrEmpty(color))
                return Color.Black;
            string hex = color.TrimStart('#');
            uint argb;
            // Text that is not hex, such as a name like Red, goes to Color.FromName.
            if (!uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out argb))
                return Color.FromName(color);
            // Six or fewer digits get full alpha, so #FF0000 becomes 0xFFFF0000, opaque red.
            if (hex.Length <= 6)
                argb |= 0xFF000000;
            // unchecked lets values above int.MaxValue wrap into the signed int that FromArgb
            // takes; every opaque colour is such a value.
            return Color.FromArgb(unchecked((int)argb));
        }

        public static BarCodeLayerConfig.XmlFont SerializeFont(Font font)
        {
            if (font == null)
                return new BarCodeLayerConfig.XmlFont();
            return new BarCodeLayerConfig.XmlFont(font);
        }

        public static Font DeserializeFont(BarCodeLayerConfig.XmlFont font)
        {
            // A font with no family, or with a size of zero or less, comes back as null rather
            // than as a Font.
            if (string.IsNullOrEmpty(font.FontFamily) || font.Size <= 0)
                return null;
            return font.ToFont();
        }
    }
}
