/*
 * Scales a source bitmap onto a new 32-bit ARGB canvas, then runs a per-pixel pass chosen by the
 * mode on the locked pixel buffer, and optionally rotates the result. Process does the drawing,
 * locking and dispatch. The static helpers work in place on raw pointers to B, G, R, A bytes,
 * stepping rows by the bitmap stride. Enhanced mode chains LightCompensation into V16GrayData on
 * the same buffer. The buffer must be unlocked before Rotate draws the bitmap into a new one.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Vellevia.Utils
{
    /// <summary>
    /// Selects which in-place pass Process runs; Raw keeps the scaled, background-filled pixels as
    /// drawn.
    /// </summary>
    public enum PrintMode
    {
        Raw,
        Threshold,
        Gray16,
        Enhanced
    }

    public class PrintPipelineOption
    {
        public PrintMode Mode = PrintMode.Enhanced;
        /// <summary>
        /// Share of all pixels treated as highlight by LightCompensation; with 12 on a 100x100
        /// image, the 1200 brightest pixels set the level that is stretched to white.
        /// </summary>
        public int HighlightPercent = 12;
        /// <summary>
        /// Compared against the brightness in SimpleThreshold; a pixel brighter than this value
        /// becomes white.
        /// </summary>
        public int Threshold = 127;
        public bool EnableOtsu = true;
        public bool TransparentBackground = false;
        /// <summary>
        /// Any nonzero value sends the image through Rotate, whose output always has width and
        /// height swapped.
        /// </summary>
        public int RotateDegree = 0;

        /// <summary>
        /// Null means the source size is kept; the two sizes are independent, so setting only one
        /// stretches the image along that axis.
        /// </summary>
        public int? OutputWidth = null;
        public int? OutputHeight = null;
    }

    public static class PrintPipeline
    {
        /// <summary>
        /// The returned bitmap is new and belongs to the caller; when rotating, the unrotated
        /// intermediate is disposed here.
        /// </summary>
        public static unsafe Bitmap Process(Bitmap src, PrintPipelineOption opt)
        {
            int width = opt.OutputWidth ?? src.Width;
            int height = opt.OutputHeight ?? src.Height;

            // A fixed 32bpp ARGB format lets every helper assume 4 bytes per pixel in B, G, R, A
            // order.
            Bitmap dst = new Bitmap(width, height, PixelFormat.Format32bppArgb);

            using (Graphics g = Graphics.FromImage(dst))
            {
                // Clearing first means transparent areas of the source end up white, or stay
                // transparent, before any pass reads them.
                g.Clear(opt.TransparentBackground ? Color.Transparent : Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(src, 0, 0, width, height);
            }

            Rectangle rect = new Rectangle(0, 0, dst.Width, dst.Height);
            // Rows may be padded, so helpers advance by data.Stride rather than width * 4.
            BitmapData data = dst.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);

            try
            {
                byte* basePtr = (byte*)data.Scan0;
                int stride = data.Stride;

                switch (opt.Mode)
                {
                    case PrintMode.Gray16:
                        V16GrayData(basePtr, width, height, stride);
                        break;

                    case PrintMode.Threshold:
                        SimpleThreshold(basePtr, width, height, stride, opt.Threshold);
                        break;

                    case PrintMode.Enhanced:
                        // The same pointer is passed as source and destination, which works
                        // because each byte is read before it is written at the same offset.
                        LightCompensation(basePtr, basePtr, width, height, stride, opt.HighlightPercent);
                        V16GrayData(basePtr, width, height, stride);
                        break;

                    case PrintMode.Raw:
                        break;
                }
            }
            finally
            {
                // Unlocking in finally releases the buffer even if a pass throws, and it must
                // happen before Rotate draws dst.
                dst.UnlockBits(data);
            }
            if (opt.RotateDegree != 0)
            {
                // Rotate draws into a fresh bitmap, so dst is no longer needed and is replaced.
                Bitmap rotated = Rotate(dst, opt.RotateDegree);
                dst.Dispose();
                return rotated;
            }
            return dst;
        }



        // ===============================
        // 光线补偿
        // ===============================
        public static unsafe void LightCompensation(
         byte* src,
         byte* dst,
         int width,
         int height,
         int stride,
         int highlightPercent)
        {
            // Step 1 灰度直方图
            int[] hist = new int[256];
            for (int y = 0; y < height; y++)
            {
                byte* row = src + y * stride;
                for (int x = 0; x < width; x++)
                {
                    byte gray = row[x * 4 + 1]; // G通道近似灰度
                    hist[gray]++;
                }
            }

            // Step 2 高光阈值
            int highlightPixels = width * height * highlightPercent / 100;
            int sum = 0;
            int threshold = 255;
            // Counts are summed from 255 downward until they reach highlightPixels, so threshold
            // is the highest level with at least that many pixels at or above it. With 1200 needed
            // and 1300 pixels in levels 240 to 255, threshold becomes 240. If highlightPixels is
            // 0, the loop stops at once at 255.
            for (int i = 255; i >= 0; i--)
            {
                sum += hist[i];
                if (sum >= highlightPixels)
                {
                    threshold = i;
                    break;
                }
            }
            // A floor of 1 keeps the division below from dividing by zero.
            if (threshold < 1) threshold = 1;

            // Step 3 亮度补偿
            for (int y = 0; y < height; y++)
            {
                byte* srcRow = src + y * stride;
                byte* dstRow = dst + y * stride;
                for (int x = 0; x < width; x++)
                {
                    for (int c = 0; c < 3; c++)
                    {
                        // Each of B, G and R is scaled by 255 / threshold and clipped. With
                        // threshold 200, a value of 180 becomes 229, and 220 would be 280, so it
                        // is clipped to 255.
                        int val = srcRow[x * 4 + c] * 255 / threshold;
                        if (val > 255) val = 255;
                        dstRow[x * 4 + c] = (byte)val;
                    }
                    dstRow[x * 4 + 3] = srcRow[x * 4 + 3]; // Alpha
                }
            }
        }


        /// <summary>
        /// Each group of three table entries is taken as R, G and B weights. A group is scored on
        /// 512 random pixel pairs: the gray difference counts for it and half the summed channel
        /// difference counts against it. The best group's R and G weights are returned in fixed
        /// point scaled by 16384. random.Next(1, n - 1) throws when width or height is below 2, and
        /// the border rows and columns are never sampled.
        /// </summary>
        public static unsafe void IM_ContrastPreservingOptimalCoefficient(byte* bgra, int width, int height, int stride, out int coefR, out int coefG)
        {

            // 搜索 coefR, coefG 系数
            // 搜索空间全 256 RGB 太多，给定我们经验系数 coefs 进行局部搜索
            // 在 coefs 的基础上，每次搜索视作系数的元素扰动
            var coefs = new float[]
            {
                1.0f,0.0f,0.0f,0.9f,0.1f,0.0f,0.8f,0.2f,0.0f,0.7f,0.3f,0.0f,0.6f,0.4f,0.0f,0.5f,0.5f,0.0f,0.4f,0.6f,0.0f,0.3f,0.7f,0.0f,
                0.2f,0.8f,0.0f,0.1f,0.9f,0.0f,0.9f,0.0f,0.1f,0.7f,0,0.3f,0.5f,0.0f,0.5f,0.3f,0.0f,0.7f,0.1f,0.0f,0.9f,0.0f,0.9f,0.1f,
                0.0f,0.7f,0.3f,0.0f,0.5f,0.5f,0.0f,0.3f,0.7f,0.0f,0.1f,0.9f,
            };
            // A fixed seed makes the same image always give the same coefficients.
            var random = new Random(1);
            // Starting at float.MinValue means the first weight group always becomes the current
            // best.
            float bestScore = float.MinValue;
            float optimalCoefR = 0.299f;
            float optimalCoefG = 0.587f;
            for (int coefIteration = 0; coefIteration < coefs.Length; coefIteration += 3)
            {
                float weightR = coefs[coefIteration];
                float weightG = coefs[coefIteration + 1];
                float weightB = coefs[coefIteration + 2];
                // 以此系数转换灰度，然后计算 Contrast 大小 （Gray保真）
                float score = 0;
                for (int sample = 0; sample < 512; sample++)
                {
                    int x = random.Next(1, width - 1);
                    int y = random.Next(1, height - 1);
                    int x2 = random.Next(1, width - 1);
                    int y2 = random.Next(1, height - 1);
                    byte* p1 = bgra + y * stride + x * 4;
                    byte* p2 = bgra + y2 * stride + x2 * 4;
                    // In BGRA order, index 2 is red, 1 is green and 0 is blue.
                    float gray1 = p1[2] * weightR + p1[1] * weightG + p1[0] * weightB;
                    float gray2 = p2[2] * weightR + p2[1] * weightG + p2[0] * weightB;
                    float grayDiff = System.Math.Abs(gray1 - gray2);
                    float colorDiff = System.Math.Abs(p1[2] - p2[2]) + System.Math.Abs(p1[1] - p2[1]) + System.Math.Abs(p1[0] - p2[0]);
                    score += grayDiff - 0.5f * colorDiff;
                }
                if (score > bestScore)
                {
                    bestScore = score;
                    optimalCoefR = weightR;
                    optimalCoefG = weightG;
                }
            }
            // Values are in Q14 fixed point; 0.7 becomes about 11468.
            coefR = (int)(optimalCoefR * 16384);
            coefG = (int)(optimalCoefG * 16384);

        }
        public static unsafe void ContrastPreservingDecolorization(byte* src, byte* dst, int width, int height, int stride, int coefR, int coefG)
        {
            // The blue weight is derived so the three weights sum to 16384. Adding 8192 before the
            // shift rounds to nearest. With R=200, G=100, B=0 and coefR=11468, coefG=4915, the sum
            // 2793292 >> 14 gives 170.
            int coefB = (16384) - coefR - coefG;
            for (int y = 0; y < height; y++)
            {
                byte* srcB = src + y * stride;
                byte* dstB = dst + y * stride;
                for (int x = 0; x < width; x++)
                {
                    int gray = ((srcB[x * 4 + 2] * coefR) + (srcB[x * 4 + 1] * coefG) + (srcB[x * 4 + 0] * coefB) + 8192) >> 14;
                    if (gray < 0) gray = 0; if (gray > 255) gray = 255;
                    *(dstB + x * 4 + 0) = *(dstB + x * 4 + 1) = *(dstB + x * 4 + 2) = (byte)gray;
                    dstB[x * 4 + 3] = srcB[x * 4 + 3];
                }
            }
        }


        /// <summary>
        /// V16灰度处理（误差扩散）
        /// </summary>
        public static unsafe void V16GrayData(byte* bgra, int width, int height, int stride)
        {
            // Error is kept per pixel in row-major order, indexed by y * width + x and not by
            // stride, and is carried forward to pixels not yet visited.
            double[] error = new double[width * height];
            int idx = 0;

            for (int y = 0; y < height; y++)
            {
                byte* row = bgra + y * stride;
                for (int x = 0; x < width; x++, idx++)
                {
                    byte b = row[x * 4 + 0];
                    byte g = row[x * 4 + 1];
                    byte r = row[x * 4 + 2];

                    double gray = r * 0.299 + g * 0.587 + b * 0.114 + error[idx];
                    // Gray is cut to one of 16 levels and mapped back by multiplying by 17, so
                    // level 15 is 255. Gray 100 gives level 6, output 102 and an error of -2.
                    // Alpha is not written.
                    int level = (int)(gray / 16.0);
                    if (level < 0) level = 0;
                    if (level > 15) level = 15;

                    byte newGray = (byte)(level * 17);
                    double quantErr = gray - newGray;

                    // The error is spread as 5/16 to the right, 2/16 below left, 6/16 below and
                    // 3/16 below right, which sums to the whole error. Shares whose target pixel
                    // lies outside the image are dropped.
                    if (x + 1 < width) error[idx + 1] += quantErr * 5.0 / 16.0;
                    if (y + 1 < height)
                    {
                        int i = idx + width;
                        if (x > 0) error[i - 1] += quantErr * 2.0 / 16.0;
                        error[i] += quantErr * 6.0 / 16.0;
                        if (x + 1 < width) error[i + 1] += quantErr * 3.0 / 16.0;
                    }

                    *(row + x * 4 + 0) = *(row + x * 4 + 1) = *(row + x * 4 + 2) = newGray;
                }
            }
        }
        /// <summary>
        /// Otsu 算法实现
        /// </summary>
        public static unsafe void OtsuThreshold(byte* buf, int w, int h, int stride)
        {
            // The histogram is built only from the blue byte, so the input is expected to be gray
            // already.
            int[] hist = new int[256];

            // 统计直方图
            for (int y = 0; y < h; y++)
            {
                byte* row = buf + y * stride;
                for (int x = 0; x < w; x++)
                    hist[row[x * 4]]++; // B通道灰度
            }

            int total = w * h;
            float sum = 0;
            for (int i = 0; i < 256; i++) sum += i * hist[i];

            float sumB = 0, maxVar = 0;
            int wB = 0, wF = 0, threshold = 0;

            // For each t, pixels at or below t form the background class. The t that maximises wB
            // * wF * (mB - mF)^2 is kept. Empty background levels are skipped, and the loop stops
            // once the foreground is empty, so an image of one single value leaves threshold at 0.
            for (int t = 0; t < 256; t++)
            {
                wB += hist[t];
                if (wB == 0) continue;
                wF = total - wB;
                if (wF == 0) break;

                sumB += t * hist[t];
                float mB = sumB / wB;
                float mF = (sum - sumB) / wF;

                // Converting to float before multiplying keeps wB * wF from overflowing int on
                // large images.
                float between = (float)wB * wF * (mB - mF) * (mB - mF);
                if (between > maxVar)
                {
                    maxVar = between;
                    threshold = t;
                }
            }

            // 二值化
            for (int y = 0; y < h; y++)
            {
                byte* row = buf + y * stride;
                for (int x = 0; x < w; x++)
                {
                    byte gray = row[x * 4]; // B通道
                    // Only values strictly above the threshold become white, and alpha is left as
                    // it was.
                    byte bw = gray > threshold ? (byte)255 : (byte)0;
                    byte* p = row + x * 4;
                    *p = *(p + 1) = *(p + 2) = bw;
                }
            }
        }

        /// <summary>
        /// 简单二值化
        /// </summary>
        public static unsafe void SimpleThreshold(byte* buf, int w, int h, int stride, int threshold)
        {
            for (int y = 0; y < h; y++)
            {
                byte* row = buf + y * stride;
                for (int x = 0; x < w; x++)
                {
                    // The brightness of the pixel is tested, with the weights V16GrayData uses.
                    // Alpha is left unchanged.
                    double gray = row[x * 4 + 2] * 0.299 + row[x * 4 + 1] * 0.587 + row[x * 4] * 0.114;
                    // A gray value equal to the threshold becomes black; with 127, gray 127.5
                    // becomes white.
                    byte bw = gray > threshold ? (byte)255 : (byte)0;
                    byte* p = row + x * 4;
                    *p = *(p + 1) = *(p + 2) = bw;
                }
            }
        }

        /// <summary>
        /// 图片旋转（宽高互换）
        /// </summary>
        public static Bitmap Rotate(Bitmap src, float angle)
        {
            // 交换宽高
            Bitmap dst = new Bitmap(src.Height, src.Width, src.PixelFormat);

            // Moving the origin to dst's center, rotating, then shifting back by half of src's
            // size makes the two centers coincide. Swapping width and height fits the source
            // exactly only at 90 and 270 degrees; at other angles parts of src fall outside dst.
            using (Graphics g = Graphics.FromImage(dst))
            {
                g.TranslateTransform(dst.Width / 2f, dst.Height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-src.Width / 2f, -src.Height / 2f);
                g.DrawImage(src, 0, 0);
            }

            // src is not disposed here; the caller keeps ownership of both bitmaps.
            return dst;
        }
    }
}
