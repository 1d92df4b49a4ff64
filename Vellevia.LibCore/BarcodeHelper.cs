/*
 * Measures the caption text of a barcode layer with GDI+ and converts the pixel result by dividing
 * it by dpiY. This is the inverse of the multiplication in PagerSetting.MillimeterToPixel.
 * ComputeHeight subtracts that text height from the layer height to leave the room for the bars;
 * GetTextHeight returns the text height alone. Both methods measure on a throwaway 1×1 bitmap, so
 * no screen or printer context is needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Vellevia.LibCore
{
    public static partial class BarcodeHelper
    {
        /// <summary>
        /// 计算条码+文字总高度
        /// </summary>
        /// <param name="layer">条码参数</param>
        /// <param name="height">条码+文字高度</param>
        /// <param name="dpiY">DpiY</param>
        public static void ComputeHeight(BarCodeLayerConfig layer, out float height, float dpiY = 12f)
        {
            if (layer == null) throw new ArgumentNullException("layer");

            float totalHeight = 0f;
            // Heights of 0.001 or less count as unset and leave the total at zero, so the result
            // can go negative. For example, Height 0 with a caption measured at 24 px and dpiY 12
            // yields -2.
            if (layer.Height > 0.001f)
            {
                totalHeight = layer.Height;
            }

            float textHeight = 0f;
            if (layer.IsShowText)
            {
                // Text counts only when it is shown, a font is set and there is content. Otherwise
                // textHeight stays 0 and the result equals the layer height.
                if (layer.ContentFont != null && string.IsNullOrEmpty(layer.Content) == false)
                {
                    // The 1×1 bitmap only supplies a Graphics to measure with. Both objects are
                    // disposed as soon as the height is read.
                    using (Bitmap map = new Bitmap(1, 1))
                    {
                        using (Graphics g = System.Drawing.Graphics.FromImage(map))
                        {
                            SizeF size = g.MeasureString(layer.Content, layer.ContentFont);
                            textHeight = size.Height;
                        }
                    }
                }
            }
            // Example: Height 20, measured text 36 px and dpiY 12 give 20 - 36 / 12 = 17. A dpiY
            // of 0 makes the float division yield infinity or NaN instead of throwing.
            height = (totalHeight - textHeight / dpiY);
        }


        /// <summary>
        ///获取最大的文字高度
        /// </summary>
        /// <param name="layer">条码参数</param>
        /// <param name="height">文字高度</param>
        /// <param name="dpiY">DpiY</param>
        public static void GetTextHeight(BarCodeLayerConfig layer, out float height, float dpiY = 12f)
        {
            if (layer == null) throw new ArgumentNullException("layer");

            float textHeight = 0f;
            if (layer.IsShowText)
            {
                if (layer.ContentFont != null && string.IsNullOrEmpty(layer.Content) == false)
                {
                    using (Bitmap map = new Bitmap(1, 1))
                    {
                        using (Graphics g = System.Drawing.Graphics.FromImage(map))
                        {
                            SizeF size = g.MeasureString(layer.Content, layer.ContentFont);
                            textHeight = size.Height;
                        }
                    }
                }
            }
            // The result is 0 when no text is shown. For example, 24 px at dpiY 12 gives 2.
            height = textHeight / dpiY;
        }
    }
}
