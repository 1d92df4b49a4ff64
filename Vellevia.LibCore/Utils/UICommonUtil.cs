/*
 * Prepares raster images for label printing. The pixel filters copy pixels out as packed 32bpp
 * ARGB ints with ReadPixels, transform the array, and build a new bitmap with WritePixels, leaving
 * the input unchanged; ReverseColor instead edits its bitmap in place. Luma, which blends
 * transparency toward white, drives dithering, thresholding and colour separation, so transparent
 * areas come out white. Large canvases are drawn in square tiles by ComposeSlices and stitched
 * together with CopyBlock. A kernel32 call keeps the system awake while printing and releases that
 * request afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Vellevia.Utils
{
    /// <summary>
    /// 打印图像处理：缩放、灰度、锐化、抖动、二值化、反色、分色、切片画布
    /// </summary>
    public static class UICommonUtil
    {
        #region 像素读写
        /// <summary>
        /// LockBits is asked for Format32bppArgb whatever the source format, and rows are copied
        /// one at a time through Stride. The result is packed row-major, with pixel (x, y) at index
        /// y*Width+x.
        /// </summary>
        static int[] ReadPixels(Bitmap bmp)
        {
            int[] px = new int[bmp.Width * bmp.Height];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < bmp.Height; y++)
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), px, y * bmp.Width, bmp.Width);
            }
            finally { bmp.UnlockBits(data); }
            return px;
        }

        /// <summary>
        /// Expects px to hold width*height packed ARGB ints in row-major order; the returned bitmap
        /// is new and belongs to the caller.
        /// </summary>
        static Bitmap WritePixels(int[] px, int width, int height)
        {
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(px, y * width, IntPtr.Add(data.Scan0, y * data.Stride), width);
            }
            finally { bmp.UnlockBits(data); }
            return bmp;
        }

        static Bitmap AsBitmap(Image image)
        {
            // When a copy is made here, callers dispose it by checking bmp != image, so the
            // caller's own bitmap is never disposed.
            return image as Bitmap ?? new Bitmap(image);
        }

        static int Clamp(double v)
        {
            // Rounds to the nearest integer within 0..255: 127.6 becomes 128, -3 becomes 0 and 300
            // becomes 255.
            return v < 0 ? 0 : v > 255 ? 255 : (int)(v + 0.5);
        }

        static int Argb(int a, int r, int g, int b)
        {
            // Channels must already be within 0..255; an alpha of 255 sets the sign bit, so opaque
            // colours are negative ints, as in Color.ToArgb.
            return (a << 24) | (r << 16) | (g << 8) | b;
        }

        /// <summary>
        /// 透明像素按白色处理后的亮度
        /// </summary>
        static int Luma(int c)
        {
            int a = (c >> 24) & 0xff, r = (c >> 16) & 0xff, g = (c >> 8) & 0xff, b = c & 0xff;
            int l = (r * 299 + g * 587 + b * 114) / 1000;
            // Blends toward white by alpha: black at alpha 0 gives 255, and black at alpha 128
            // gives 255*127/255 = 127.
            return (l * a + 255 * (255 - a)) / 255;
        }
        #endregion

        /// <summary>
        /// 缩放图片到指定大小
        /// </summary>
        public static Bitmap ZoomPicture(Image image, int width, int height)
        {
            if (image == null) return null;
            // Sizes below 1 are raised to 1 because a Bitmap cannot have a zero or negative
            // dimension.
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            Bitmap result = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(image, new Rectangle(0, 0, width, height), new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            }
            return result;
        }

        /// <summary>
        /// 图片中是否有非灰色的像素
        /// </summary>
        public static bool IsRGBColorImage(Image image)
        {
            if (image == null) return false;
            Bitmap bmp = AsBitmap(image);
            int[] px = ReadPixels(bmp);
            // All pixels are read first, so a temporary copy made by AsBitmap can be disposed
            // before the scan.
            if (bmp != image) bmp.Dispose();
            foreach (int c in px)
            {
                // Fully transparent pixels are ignored whatever RGB they store; partly transparent
                // ones are judged on RGB alone.
                if (((c >> 24) & 0xff) == 0) continue;
                int r = (c >> 16) & 0xff, g = (c >> 8) & 0xff, b = c & 0xff;
                if (r != g || g != b) return true;
            }
            return false;
        }

        /// <summary>
        /// 灰度化。mode 0 取平均值，1 取最大值，其余按亮度加权
        /// </summary>
        public static Bitmap GrayImage(Image image, int mode)
        {
            if (image == null) return null;
            Bitmap bmp = AsBitmap(image);
            int[] px = ReadPixels(bmp);
            for (int i = 0; i < px.Length; i++)
            {
                int c = px[i];
                int r = (c >> 16) & 0xff, g = (c >> 8) & 0xff, b = c & 0xff;
                // For (200,100,0), mode 0 gives 100, mode 1 gives 200, and any other mode gives
                // (59800+58700)/1000 = 118.
                int v = mode == 0 ? (r + g + b) / 3 : mode == 1 ? Math.Max(r, Math.Max(g, b)) : (r * 299 + g * 587 + b * 114) / 1000;
                // Alpha is kept, so transparent areas stay transparent.
                px[i] = Argb((c >> 24) & 0xff, v, v, v);
            }
            Bitmap result = WritePixels(px, bmp.Width, bmp.Height);
            if (bmp != image) bmp.Dispose();
            return result;
        }

        /// <summary>
        /// 调整对比度和亮度：contrast 为倍数（1 为原图），brightness 为加到每个通道上的值
        /// </summary>
        public static Bitmap AdjustContrastAndBrightness(Image image, float contrast, float brightness)
        {
            if (image == null) return null;
            Bitmap bmp = AsBitmap(image);
            int[] px = ReadPixels(bmp);
            for (int i = 0; i < px.Length; i++)
            {
                int c = px[i];
                // Each channel is stretched about mid-grey 128. With contrast 2 and brightness 10,
                // a value of 150 becomes 22*2+128+10 = 182; results are clamped to 0..255 and
                // alpha is kept.
                px[i] = Argb((c >> 24) & 0xff,
                    Clamp((((c >> 16) & 0xff) - 128) * contrast + 128 + brightness),
                    Clamp((((c >> 8) & 0xff) - 128) * contrast + 128 + brightness),
                    Clamp(((c & 0xff) - 128) * contrast + 128 + brightness));
            }
            Bitmap result = WritePixels(px, bmp.Width, bmp.Height);
            if (bmp != image) bmp.Dispose();
            return result;
        }

        /// <summary>
        /// 3x3 锐化
        /// </summary>
        public static Bitmap SharpenImage(Image image)
        {
            if (image == null) return null;
            Bitmap bmp = AsBitmap(image);
            int w = bmp.Width, h = bmp.Height;
            int[] px = ReadPixels(bmp);
            // Writing into a clone keeps every read on the original pixels. The loops skip the
            // one-pixel border, so the border stays unchanged, and an image under 3 pixels in
            // either direction comes back as a plain copy.
            int[] dst = (int[])px.Clone();
            for (int y = 1; y < h - 1; y++)
            {
                for (int x = 1; x < w - 1; x++)
                {
                    int i = y * w + x;
                    // The kernel is 5 at the centre minus the four edge neighbours; the weights
                    // sum to 1, so flat regions keep their value.
                    int[] n = { px[i - w], px[i - 1], px[i + 1], px[i + w] };
                    int r = 5 * ((px[i] >> 16) & 0xff), g = 5 * ((px[i] >> 8) & 0xff), b = 5 * (px[i] & 0xff);
                    foreach (int c in n)
                    {
                        r -= (c >> 16) & 0xff; g -= (c >> 8) & 0xff; b -= c & 0xff;
                    }
                    dst[i] = Argb((px[i] >> 24) & 0xff, Clamp(r), Clamp(g), Clamp(b));
                }
            }
            Bitmap result = WritePixels(dst, w, h);
            if (bmp != image) bmp.Dispose();
            return result;
        }

        /// <summary>
        /// Floyd-Steinberg 抖动为黑白
        /// </summary>
        public static Bitmap dither(Image image)
        {
            if (image == null) return null;
            Bitmap bmp = AsBitmap(image);
            int w = bmp.Width, h = bmp.Height;
            int[] px = ReadPixels(bmp);
            // Error is carried in a float luminance buffer, so diffused values can drift outside
            // 0..255 before they are thresholded.
            float[] lum = new float[px.Length];
            for (int i = 0; i < px.Length; i++) lum[i] = Luma(px[i]);
            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x;
                    float old = lum[i];
                    float val = old < 128 ? 0 : 255;
                    float err = old - val;
                    // Output is fully opaque black or white, because Luma already folded the
                    // original alpha into the luminance.
                    px[i] = val == 0 ? Color.Black.ToArgb() : Color.White.ToArgb();
                    // Floyd-Steinberg weights are 7/16 to the right, 3/16 below-left, 5/16 below
                    // and 1/16 below-right; at the image edges the matching share of the error is
                    // dropped.
                    if (x + 1 < w) lum[i + 1] += err * 7 / 16;
                    if (y + 1 < h)
                    {
                        if (x > 0) lum[i + w - 1] += err * 3 / 16;
                        lum[i + w] += err * 5 / 16;
                        if (x + 1 < w) lum[i + w + 1] += err * 1 / 16;
                    }
                }
            }
            Bitmap result = WritePixels(px, w, h);
            if (bmp != image) bmp.Dispose();
            return result;
        }

        /// <summary>
        /// 按亮度 128 二值化为黑白
        /// </summary>
        public static Bitmap convertToBMW(Image image)
        {
            if (image == null) return null;
            Bitmap bmp = AsBitmap(image);
            int[] px = ReadPixels(bmp);
            for (int i = 0; i < px.Length; i++)
                px[i] = Luma(px[i]) < 128 ? Color.Black.ToArgb() : Color.White.ToArgb();
            Bitmap result = WritePixels(px, bmp.Width, bmp.Height);
            if (bmp != image) bmp.Dispose();
            return result;
        }

        /// <summary>
        /// 将位图中指定区域的颜色取反（就地修改）
        /// </summary>
        public static void ReverseColor(Bitmap bitmap, RectangleF bounds)
        {
            if (bitmap == null) return;
            // Bounds are rounded and clipped to the bitmap; an area wholly outside gives an empty
            // rectangle and nothing changes.
            Rectangle rect = Rectangle.Intersect(Rectangle.Round(bounds), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            if (rect.Width <= 0 || rect.Height <= 0) return;
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int[] row = new int[rect.Width];
                for (int y = 0; y < rect.Height; y++)
                {
                    IntPtr p = IntPtr.Add(data.Scan0, y * data.Stride);
                    Marshal.Copy(p, row, 0, row.Length);
                    for (int x = 0; x < row.Length; x++)
                        row[x] = (row[x] & unchecked((int)0xff000000)) | (~row[x] & 0x00ffffff);
                    Marshal.Copy(row, 0, p, row.Length);
                }
            }
            finally { bitmap.UnlockBits(data); }
        }

        /// <summary>
        /// 分色：按给定颜色把图片拆成每色一张黑白图（每个非白像素归到最接近的颜色），
        /// 只返回含有像素的颜色，imageColors 与返回的图片一一对应
        /// </summary>
        public static List<Image> BuildImages(Bitmap bitmap, List<Color> colors, ref List<Color> imageColors)
        {
            List<Image> images = new List<Image>();
            // imageColors is appended to, not cleared, so a list passed in already filled gets the
            // new colours after its old ones.
            if (imageColors == null) imageColors = new List<Color>();
            if (bitmap == null) return images;
            if (colors == null || colors.Count == 0)
            {
                // With no palette, the input bitmap itself is returned, not a copy, and it is
                // paired with black.
                images.Add(bitmap);
                imageColors.Add(Color.Black);
                return images;
            }
            int[] px = ReadPixels(bitmap);
            int[] owner = new int[px.Length];
            bool[] used = new bool[colors.Count];
            for (int i = 0; i < px.Length; i++)
            {
                owner[i] = -1;
                int c = px[i];
                // Pixels with luminance 250 or more, transparent ones included, count as
                // background and belong to no layer.
                if (Luma(c) >= 250) continue;
                int r = (c >> 16) & 0xff, g = (c >> 8) & 0xff, b = c & 0xff;
                int best = 0, bestDist = int.MaxValue;
                for (int k = 0; k < colors.Count; k++)
                {
                    int dr = r - colors[k].R, dg = g - colors[k].G, db = b - colors[k].B;
                    int d = dr * dr + dg * dg + db * db;
                    // Each pixel goes to the palette colour nearest by squared RGB distance. On a
                    // tie the earlier colour wins, and the palette's alpha is ignored.
                    if (d < bestDist) { bestDist = d; best = k; }
                }
                owner[i] = best;
                used[best] = true;
            }
            int black = Color.Black.ToArgb(), white = Color.White.ToArgb();
            for (int k = 0; k < colors.Count; k++)
            {
                // A colour that no pixel used produces no image, so the two output lists stay
                // aligned index by index.
                if (!used[k]) continue;
                int[] layer = new int[px.Length];
                for (int i = 0; i < px.Length; i++) layer[i] = owner[i] == k ? black : white;
                images.Add(WritePixels(layer, bitmap.Width, bitmap.Height));
                imageColors.Add(colors[k]);
            }
            return images;
        }

        /// <summary>
        /// 毫米转屏幕像素（水平方向）
        /// </summary>
        public static float MillimetersToPixelsWidth(float millimeters)
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Uses the DPI reported by a fresh in-memory bitmap's Graphics; at 96 DPI, 25.4 mm
                // gives 96 pixels.
                return millimeters * g.DpiX / 25.4f;
            }
        }

        #region 打印画布
        /// <summary>
        /// 绘制宽度不超过画布宽度
        /// </summary>
        public static int FitDrawSizeToCanvas(int drawSize, int canvasSize)
        {
            // A non-positive canvas size means no limit, and drawSize comes back unchanged;
            // otherwise the result is at least 1.
            if (canvasSize <= 0) return drawSize;
            return Math.Max(1, Math.Min(drawSize, canvasSize));
        }

        /// <summary>
        /// 绘制原点限制在画布内，使宽为 drawSize 的图像不越出画布
        /// </summary>
        public static int ClampDrawOrigin(int origin, int drawSize, int canvasSize)
        {
            int max = canvasSize - drawSize;
            // An image wider than the canvas is pinned to 0. Otherwise origin 50 with drawSize 80
            // on a canvas of 100 gives max 20, so the result is 20.
            if (max < 0) return 0;
            return Math.Max(0, Math.Min(origin, max));
        }

        /// <summary>
        /// 图像大于 width x height 时等比缩小，亮度低于 threshold 的像素置黑、其余置白，
        /// 使缩小后黑色不变灰；不需要缩小时返回 null
        /// </summary>
        public static Bitmap ShrinkPreserveInk(Bitmap source, int width, int height, int threshold)
        {
            if (source == null || width <= 0 || height <= 0) return null;
            if (source.Width <= width && source.Height <= height) return null;
            // Taking the smaller ratio keeps the aspect: 400x200 fitted into 100x100 gives scale
            // 0.25 and a 100x50 result.
            float scale = Math.Min((float)width / source.Width, (float)height / source.Height);
            int w = Math.Max(1, (int)(source.Width * scale)), h = Math.Max(1, (int)(source.Height * scale));
            using (Bitmap scaled = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(scaled))
                {
                    // The white background makes transparent source areas come out white after
                    // thresholding.
                    g.Clear(Color.White);
                    g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                    g.DrawImage(source, new Rectangle(0, 0, w, h), new Rectangle(0, 0, source.Width, source.Height), GraphicsUnit.Pixel);
                }
                int[] px = ReadPixels(scaled);
                for (int i = 0; i < px.Length; i++)
                    px[i] = Luma(px[i]) < threshold ? Color.Black.ToArgb() : Color.White.ToArgb();
                return WritePixels(px, w, h);
            }
        }

        const int SliceSize = 3000;

        /// <summary>
        /// 生成 width x height 的画布并调用 draw 绘制；任一边超过 sliceSize（默认 3000）像素时分块绘制再拼合，
        /// 避免 GDI+ 无法在大图上创建 Graphics
        /// </summary>
        public static Bitmap RenderSlicedCanvas(int width, int height, Action<Graphics> draw, int sliceSize = SliceSize)
        {
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            if (sliceSize <= 0) sliceSize = SliceSize;
            // Small canvases skip slicing and come back in the default Bitmap format; sliced ones
            // are Format32bppArgb.
            if (width <= sliceSize && height <= sliceSize)
            {
                Bitmap bmp = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    draw?.Invoke(g);
                }
                return bmp;
            }
            // The tile rectangle from ComposeSlices is ignored here; draw still works in canvas
            // coordinates because each tile's Graphics is translated.
            return ComposeSlices(new Rectangle(0, 0, width, height), 0, sliceSize, (g, world) => draw?.Invoke(g));
        }

        /// <summary>
        /// 按可打印区域分块输出打印图：每块在纸张坐标下绘制（块四周多画 offset 像素以免接缝），
        /// draw 收到的是该块在纸张坐标中的范围
        /// </summary>
        public static Bitmap BuildSlicedPrintImage(Rectangle paperAvailableBounds, float offset, Action<Graphics, RectangleF> draw, int sliceSize)
        {
            // Offset is rounded up to whole pixels, and negative values become 0. Each tile is
            // cleared to white before draw, because new bitmaps start transparent.
            return ComposeSlices(paperAvailableBounds, Math.Max(0, (int)Math.Ceiling(offset)), sliceSize <= 0 ? SliceSize : sliceSize, (g, world) =>
            {
                g.Clear(Color.White);
                draw?.Invoke(g, world);
            });
        }

        static Bitmap ComposeSlices(Rectangle world, int overlap, int sliceSize, Action<Graphics, RectangleF> draw)
        {
            Bitmap result = new Bitmap(Math.Max(1, world.Width), Math.Max(1, world.Height), PixelFormat.Format32bppArgb);
            // Tiles run left to right, then top to bottom; the last row and column are narrower
            // when a size is not a multiple of sliceSize, so a width of 7000 with 3000 gives 3000,
            // 3000 and 1000.
            for (int top = 0; top < result.Height; top += sliceSize)
            {
                for (int left = 0; left < result.Width; left += sliceSize)
                {
                    int w = Math.Min(sliceSize, result.Width - left), h = Math.Min(sliceSize, result.Height - top);
                    // Each tile is grown by overlap on every side, so strokes crossing a tile edge
                    // are drawn whole; only the inner w by h block is kept.
                    RectangleF sliceWorld = new RectangleF(world.X + left - overlap, world.Y + top - overlap, w + 2 * overlap, h + 2 * overlap);
                    using (Bitmap slice = new Bitmap(w + 2 * overlap, h + 2 * overlap, PixelFormat.Format32bppArgb))
                    {
                        using (Graphics g = Graphics.FromImage(slice))
                        {
                            // Translating by the tile origin lets draw use world coordinates
                            // unchanged, with world.X, world.Y landing on pixel 0,0 of result.
                            g.TranslateTransform(-sliceWorld.X, -sliceWorld.Y);
                            draw(g, sliceWorld);
                        }
                        // The overlap margin is discarded, and the tile's centre is copied into
                        // result at left, top.
                        CopyBlock(slice, new Rectangle(overlap, overlap, w, h), result, left, top);
                    }
                }
            }
            return result;
        }

        static void CopyBlock(Bitmap src, Rectangle srcRect, Bitmap dst, int x, int y)
        {
            // The destination rectangle always lies inside dst, because ComposeSlices clamps w and
            // h to what remains of result.
            BitmapData s = src.LockBits(srcRect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            BitmapData d = dst.LockBits(new Rectangle(x, y, srcRect.Width, srcRect.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                int[] row = new int[srcRect.Width];
                for (int r = 0; r < srcRect.Height; r++)
                {
                    Marshal.Copy(IntPtr.Add(s.Scan0, r * s.Stride), row, 0, row.Length);
                    Marshal.Copy(row, 0, IntPtr.Add(d.Scan0, r * d.Stride), row.Length);
                }
            }
            finally
            {
                // Both locks are released even if a copy throws.
                src.UnlockBits(s);
                dst.UnlockBits(d);
            }
        }
        #endregion

        #region 打印时阻止系统休眠
        [DllImport("kernel32.dll")]
        static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// Passed alone, ES_CONTINUOUS clears an earlier request; combined with ES_SYSTEM_REQUIRED,
        /// it keeps the system awake until it is cleared.
        /// </summary>
        const uint ES_CONTINUOUS = 0x80000000;
        const uint ES_SYSTEM_REQUIRED = 0x00000001;

        /// <summary>
        /// 打印期间阻止系统休眠（非 Windows 下无此接口，忽略）
        /// </summary>
        public static void PreventSleep()
        {
            // The catch swallows failures such as a missing kernel32. The execution state is kept
            // per calling thread, so RestoreDefault must run on the same thread to undo it.
            try { SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED); }
            catch (Exception) { }
        }

        /// <summary>
        /// 恢复系统默认休眠策略
        /// </summary>
        public static void RestoreDefault()
        {
            try { SetThreadExecutionState(ES_CONTINUOUS); }
            catch (Exception) { }
        }
        #endregion
    }
}
