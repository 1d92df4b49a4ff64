/*
 * Holds a packed monochrome image in which a set bit means ink. It is built from a GDI+ bitmap by
 * luminance thresholding and is read back row by row by the print job builder. Pixels are stored
 * most significant bit first, eight per byte, and each row is padded to a multiple of four bytes.
 * Only the first (Width+7)/8 bytes of a row carry pixels; the rest stay zero. InkCount and
 * Fingerprint summarise the whole buffer, padding included.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Vellevia.UsbDev {
    /// <summary>
    /// 1bpp 位图，1 表示墨（打印后为黑）。
    /// Stride 按 4 字节对齐 (GDI 标准对齐方式)
    /// 实际使用时逐行按 Width 截断。
    /// </summary>
    internal sealed class JcBitmap1bpp {
        public int Width;
        public int Height;
        public int Stride;
        public byte[] Data;

        public JcBitmap1bpp(int width, int height) {
            Width = width;
            Height = height;
            // Bytes per row, rounded up to a multiple of four: width 10 needs 2 bytes and gets
            // Stride 4, while width 384 needs 48 and keeps 48.
            Stride = ((width + 7) / 8 + 3) / 4 * 4;
            Data = new byte[Stride * height];
        }

        public void SetPixel(int x, int y, bool black) {
            // The unsigned casts make negative coordinates fail the same check as too-large ones,
            // so out-of-range writes are dropped silently. For example, pixel x=10 lands in byte 1
            // under mask 0x20.
            if ((uint)x >= (uint)Width || (uint)y >= (uint)Height) return;
            int bi = y * Stride + (x >> 3);
            if (black) Data[bi] |= (byte)(1 << (7 - (x & 7)));
            else Data[bi] &= (byte)~(1 << (7 - (x & 7)));
        }

        public bool GetPixel(int x, int y) {
            if ((uint)x >= (uint)Width || (uint)y >= (uint)Height) return false;
            return ((Data[y * Stride + (x >> 3)] & (1 << (7 - (x & 7)))) != 0);
        }

        /// <summary>
        /// Returns only the meaningful bytes of row y, without the stride padding; y is not
        /// range-checked, so callers must keep it within 0..Height-1.
        /// </summary>
        public byte[] GetRowBytes(int y) {
            int widthByte = (Width + 7) / 8;
            byte[] o = new byte[widthByte];
            Array.Copy(Data, y * Stride, o, 0, widthByte);
            return o;
        }

        /// <summary>
        /// Checks only the meaningful bytes of row y and ignores padding; y must lie within
        /// 0..Height-1.
        /// </summary>
        public bool IsRowEmpty(int y) {
            int widthByte = (Width + 7) / 8;
            int baseOff = y * Stride;
            for (int i = 0; i < widthByte; i++) if (Data[baseOff + i] != 0) return false;
            return true;
        }

        public int InkCount {
            get {
                int c = 0;
                for (int i = 0; i < Data.Length; i++) c += PopCount(Data[i]);
                return c;
            }
        }

        /// <summary>
        /// Hashes every byte of Data with 32-bit FNV-1a and returns eight lowercase hex digits, a
        /// slash and the ink count, so bitmaps of equal size and content give the same string.
        /// </summary>
        public string Fingerprint() {
            uint h = 2166136261u;
            for (int i = 0; i < Data.Length; i++) { h ^= Data[i]; unchecked { h *= 16777619u; } }
            return h.ToString("x8") + "/" + InkCount;
        }

        private static readonly byte[] PopCnt = BuildPopCountTable();
        /// <summary>
        /// Builds a 256-entry table of set-bit counts once, when the class is first used, so
        /// PopCount is a single lookup.
        /// </summary>
        private static byte[] BuildPopCountTable() {
            byte[] t = new byte[256];
            for (int i = 0; i < 256; i++) {
                int c = 0, v = i;
                while (v != 0) { c += v & 1; v >>= 1; }
                t[i] = (byte)c;
            }
            return t;
        }
        public static int PopCount(byte b) { return PopCnt[b]; }

        public static JcBitmap1bpp FromGdiBitmap(Bitmap src, int threshold, bool antiColor) {
            if (src == null) return null;
            JcBitmap1bpp bmp = new JcBitmap1bpp(src.Width, src.Height);
            Rectangle rect = new Rectangle(0, 0, src.Width, src.Height);
            BitmapData bd = null;
            try {
                // Locking as 24bpp RGB makes GDI+ deliver any source format as three bytes per
                // pixel in blue, green, red order. Rows may be padded, so the locked stride is
                // used rather than Width*3.
                bd = src.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                int stride = bd.Stride;
                int h = src.Height, w = src.Width;
                unsafe {
                    byte* p0 = (byte*)bd.Scan0.ToPointer();
                    for (int y = 0; y < h; y++) {
                        byte* row = p0 + y * stride;
                        for (int x = 0; x < w; x++) {
                            byte b = row[x * 3], g = row[x * 3 + 1], r = row[x * 3 + 2];
                            // Weighted luminance falls in 0..255: with threshold 190, a grey of
                            // 128 becomes ink and 200 stays blank, and antiColor swaps the two
                            // outcomes. Only ink is written because the new bitmap starts all
                            // zero.
                            int lum = (int)(0.299 * r + 0.587 * g + 0.114 * b);
                            bool isBlack = lum < threshold;
                            if (antiColor) isBlack = !isBlack;
                            if (isBlack) bmp.SetPixel(x, y, true);
                        }
                    }
                }
            }
            finally { if (bd != null) src.UnlockBits(bd); }
            return bmp;
        }
    }
}
