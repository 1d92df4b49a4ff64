using System;
using System.Drawing;
using Vellevia.LibCore.Enums;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// ISBT 128 条码：Code 128 条码，下方为带校验字符的可读文字
    /// </summary>
    public static class ISBT128Util
    {
        public static Bitmap GetISBT128Image(string content, string fontName, float fontSize, int width, int height)
        {
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            string text = content;
            if (content != null && content.Length >= 13)
            {
                // 可读文字后附校验字符
                text = content + " " + ISBT128Helper.CalculateChecksum(content.TrimStart('=', '&'));
            }
            int moduleWidth;
            // 条占三分之二高度，文字在下方，字号缩小到不超过条的宽度
            using (Bitmap bars = ZintBarcodeGenerator.GenerateBarcode(out moduleWidth, content, width, Math.Max(1, height * 2 / 3), BarcodeFormatEx.Code128, false, 0f, 0f, 1, false))
            using (Font font = new Font(CommonUtil.GetFontFamily(fontName), fontSize, GraphicsUnit.Pixel))
            {
                SizeF size = CommonUtil.MeasureString(font, text);
                float scale = Math.Min(1f, Math.Min(bars.Width / Math.Max(1f, size.Width), (height - bars.Height) / Math.Max(1f, size.Height)));
                using (Font drawFont = new Font(font.FontFamily, Math.Max(1f, fontSize * scale), GraphicsUnit.Pixel))
                {
                    Bitmap result = new Bitmap(bars.Width, height);
                    using (Graphics g = Graphics.FromImage(result))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(bars, 0, 0, bars.Width, bars.Height);
                        StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { Alignment = StringAlignment.Center };
                        g.DrawString(text, drawFont, Brushes.Black, new RectangleF(0, bars.Height, bars.Width, height - bars.Height), sf);
                    }
                    return result;
                }
            }
        }
    }
}
