using Vellevia.LibCore.Enums;
using System;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Imaging;
using Newtonsoft.Json.Linq;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// TLC39 图像生成工具类
    /// 提供生成 TLC39 条码图像（包含 MicroPDF417、Code39 和辅助码）的功能
    /// </summary>
    public static class TLC39Util
    {
        /// <summary>
        /// 生成 TLC39 条码图像
        /// 将主条码数据（MicroPDF417 + Code39）、辅助码数据（Code39）组合成一个 TLC39 标签图像
        /// </summary>
        /// <param name="barcodeMessage">主条码数据，将被编码为 MicroPDF417 和 Code39</param>
        /// <param name="supplementMessage">辅助码数据，将被编码为 Code39</param>
        /// <param name="width">标签总宽度（像素）</param>
        /// <param name="Height">标签总高度（像素）</param>
        /// <param name="verticalSpacingBetween">MicroPDF417 与主 Code39 之间的垂直间距（默认 0）</param>
        /// <returns>生成的 TLC39 条码图像，如果失败返回 null</returns>
        /// <remarks>
        /// 图像结构：
        /// - 左侧从上到下：MicroPDF417 主条码（80%宽度，30%高度）+ Code39 主条码（80%宽度，50%高度）
        /// - 右侧：Code39 辅助码（30%宽度，去除起止符）
        /// 所有白色区域将被转换为透明背景
        /// </remarks>
        public static Bitmap GetTlc39Image(string barcodeMessage, string supplementMessage, int width, int Height, int verticalSpacingBetween = 0)
        {
            Bitmap tlcImg = null;
            try
            {
                // The two left codes each get 80% of the width, and the supplement gets 30% more.
                // With the margin and gap this is more than the canvas, and CombineThreeBitmaps
                // resolves the overlap by position.
                Bitmap pdf417Img = GetMicroPDF417Bitmap(barcodeMessage, (int)(width * 0.8), (int)(Height * 0.3));
                Bitmap code39Img = GetCode39Bitmap(barcodeMessage, (int)(width * 0.8), (int)(Height * 0.5));

                // This uses the height actually returned for the main Code39, not the requested
                // one. If it came back 100 px high, the supplement is requested at 170 px, taller
                // than the left-hand codes.
                int suppleHeight = (int)(code39Img.Height * 1.7);
                Bitmap code39Img2 = GetCode39Bitmap(supplementMessage, (int)(width * 0.3), suppleHeight);
                // The supplement is trimmed by a fixed share of its width, not by measured start
                // and stop characters. How much data survives depends on how the generator lays
                // out the bars.
                Bitmap croppedSupp = CropCode39WithoutStartStop(code39Img2);

                tlcImg = CombineThreeBitmaps(pdf417Img, code39Img, croppedSupp, width, Height, verticalSpacingBetween);
            }
            catch
            {
            }
            // White is turned transparent only after composing, so the cleared background and the
            // white spaces inside all three codes become transparent together.
            return ZintBarcodeGenerator.WhiteToTransparent(tlcImg);
        }

        /// <summary>
        /// 合并三个条码图像到一个画布上
        /// 布局：左侧从上到下放置 bmp1（MicroPDF417）和 bmp2（Code39），右侧放置 bmp3（Code39，去除起止符）
        /// </summary>
        /// <param name="bmp1">MicroPDF417 主条码图像（放在最上方）</param>
        /// <param name="bmp2">Code39 主条码图像（放在 MicroPDF417 下方）</param>
        /// <param name="bmp3">Code39 辅助码图像（去除起止符，放在最右侧）</param>
        /// <param name="canvasWidth">画布总宽度</param>
        /// <param name="canvasHeight">画布总高度</param>
        /// <param name="verticalSpacingBetween">bmp1 和 bmp2 之间的垂直间距（默认 0）</param>
        /// <returns>合成后的图像（尺寸为 canvasWidth × canvasHeight）</returns>
        /// <remarks>
        /// 垂直布局关键点：
        /// - bmp1 和 bmp2 的组合体在垂直方向上整体居中
        /// - 如果总高度超过画布高度，则自动靠上放置（从 y=0 开始）
        /// - bmp3 先在画布中垂直居中，再向下偏移 bmp1 高度的一半
        /// </remarks>
        public static Bitmap CombineThreeBitmaps(
            Bitmap bmp1, Bitmap bmp2, Bitmap bmp3,
            int canvasWidth, int canvasHeight,
            int verticalSpacingBetween = 0)
        {
            // The parameterless Bitmap constructor gives 32bpp ARGB, which has the alpha channel
            // WhiteToTransparent needs.
            Bitmap result = new Bitmap(canvasWidth, canvasHeight);

            using (Graphics g = Graphics.FromImage(result))
            {
                // 清空背景（白色，后续会转为透明）
                g.Clear(Color.White);

                // ==================== 参数设置 ====================
                int leftMargin = 20;        // 左侧起始边距
                int horizontalGap = 10;     // 左侧区域与 bmp3 之间的水平间距

                // ==================== 左侧：bmp1 和 bmp2 在垂直方向上整体居中 ====================
                int leftTotalHeight = bmp1.Height + verticalSpacingBetween + bmp2.Height;
                // With integer division an odd leftover pixel ends up below the group. For
                // example, a 201 px canvas with a 150 px group gives startY 25.
                int startY = (canvasHeight - leftTotalHeight) / 2;
                if (startY < 0) startY = 0;  // 若组合体高于画布，则靠上对齐（y=0）

                // The gap is measured from the wider of the two left images, so the supplement
                // never overlaps either of them.
                int leftWidth = Math.Max(bmp1.Width, bmp2.Width);  // 左侧区域实际使用宽度
                int xLeft = leftMargin;                             // 左侧始终从 leftMargin 开始

                // 绘制 bmp1（MicroPDF417）和 bmp2（Code39）
                g.DrawImage(bmp1, xLeft, startY);
                g.DrawImage(bmp2, xLeft, startY + bmp1.Height + verticalSpacingBetween);

                // ==================== 右侧：bmp3（Code39 去除起止符）放置 ====================
                int xThird = xLeft + leftWidth + horizontalGap;

                // 确保不超出画布右边界
                if (xThird + bmp3.Width > canvasWidth)
                {
                    // Pulls the supplement back from the right edge by the left margin. The check
                    // after it lets the minimum gap win, so the supplement may still run past the
                    // right edge, where drawing is clipped.
                    xThird = canvasWidth - bmp3.Width - leftMargin;  // 尝试向左移动
                    if (xThird < xLeft + leftWidth + horizontalGap)
                        xThird = xLeft + leftWidth + horizontalGap;   // 若仍超出则保留最小间距
                }

                // 垂直居中后再向下偏移 bmp1 高度的一半
                int thirdY = (canvasHeight - bmp3.Height) / 2;
                // The clamp applies before the half-bmp1 offset is added, so the drawn top can be
                // anywhere from bmp1.Height/2 downward. Anything below the canvas is clipped.
                if (thirdY < 0) thirdY = 0;

                g.DrawImage(bmp3, xThird, thirdY + bmp1.Height / 2);
            }

            return result;
        }

        #region 内部辅助方法
        /// <summary>
        /// 去除 Code39 条码的起止符，保留中间的数据部分
        /// </summary>
        /// <param name="fullBmp">完整的 Code39 条码图像（包含起止符）</param>
        /// <returns>去除起止符后的条码图像（仅含数据部分）</returns>
        /// <remarks>
        /// 此方法按固定比例截取，左右各去除 1/3 宽度
        /// </remarks>
        private static Bitmap CropCode39WithoutStartStop(Bitmap fullBmp)
        {
            // Removes a third from each side. For example, a width of 100 gives 33 per side and
            // keeps the middle 34 px. The kept width is never zero for any width of 1 or more.
            int leftToRemove = fullBmp.Width / 3;              // 左侧去除总宽度的 1/3
            int rightToRemove = fullBmp.Width / 3;             // 右侧去除总宽度的 1/3

            Rectangle cropRect = new Rectangle(
                leftToRemove,
                0,
                fullBmp.Width - leftToRemove - rightToRemove,
                fullBmp.Height);

            // Clone keeps the source pixel format. The rectangle always lies inside the source
            // because it is built from the source's own width and height.
            Bitmap cropped = fullBmp.Clone(cropRect, fullBmp.PixelFormat);
            return cropped;
        }

        /// <summary>
        /// 生成 Code39 条码图像
        /// </summary>
        /// <param name="barcodeMessage">条码数据字符串</param>
        /// <param name="width">期望的图像宽度（像素）</param>
        /// <param name="Height">期望的图像高度（像素）</param>
        /// <returns>生成的 Code39 条码图像，如果生成失败则返回 null</returns>
        private static Bitmap GetCode39Bitmap(string barcodeMessage, int width, int Height)
        {
            Bitmap code39 = null;
            try
            {
                int retHeight;

                // The returned height is not used here. Callers read the size from the bitmap
                // itself.
                code39 = ZintBarcodeGenerator.GenerateBarcode(out retHeight, barcodeMessage, width, Height, BarcodeFormatEx.Code39, false, 10f, 0f, 1, false);
            }
            catch
            {
            }
            return code39;
        }

        /// <summary>
        /// 生成 MicroPDF417 条码图像
        /// </summary>
        /// <param name="barcodeMessage">条码数据字符串</param>
        /// <param name="width">期望的图像宽度（像素）</param>
        /// <param name="Height">期望的图像高度（像素）</param>
        /// <returns>生成的 MicroPDF417 条码图像，如果生成失败则返回 null</returns>
        private static Bitmap GetMicroPDF417Bitmap(string barcodeMessage, int width, int Height)
        {
            Bitmap code39 = null;
            try
            {
                int retHeight;

                code39 = ZintBarcodeGenerator.GenerateBarcode(out retHeight, barcodeMessage, width, Height, BarcodeFormatEx.MicroPDF417, true, 10f, 0f, 1, false);
            }
            catch
            {
            }
            return code39;
        }
        #endregion
    }
}
