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
            using (Font font = new Font(CommonUtil.GetFontFamily(fontName), fontSize, GraphicsUnit.Pixel))
            {
                Font drawFont = font;
                SizeF size = CommonUtil.MeasureString(font, text);
                // 文字不超过图片宽度和三分之一高度
                float scale = Math.Min(1f, Math.Min(width / Math.Max(1f, size.Width), height / 3f / Math.Max(1f, size.Height)));
                if (scale < 1f)
                    drawFont = new Font(font.FontFamily, Math.Max(1f, fontSize * scale), GraphicsUnit.Pixel);
                float textHeight = CommonUtil.MeasureString(drawFont, text).Height;
                int barsHeight = Math.Max(1, height - (int)Math.Ceiling(textHeight));
                int moduleWidth;
                using (Bitmap bars = ZintBarcodeGenerator.GenerateBarcode(out moduleWidth, content, width, barsHeight, BarcodeFormatEx.Code128, false, 0f, 0f, 1, false))
                {
                    Bitmap result = new Bitmap(bars.Width, height);
                    using (Graphics g = Graphics.FromImage(result))
                    {
                        g.Clear(Color.White);
                        g.DrawImage(bars, 0, 0, bars.Width, bars.Height);
                        StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center };
                        g.DrawString(text, drawFont, Brushes.Black, new RectangleF(0, bars.Height, bars.Width, textHeight + 1), sf);
                    }
                    if (drawFont != font) drawFont.Dispose();
                    return result;
                }
            }
        }
    }
}
