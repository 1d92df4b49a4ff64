/*
 * Renders a barcode as a GDI+ Bitmap by letting the native zint library encode the content and
 * then drawing the module grid itself. GenerateBarcode maps the caller's format to a zint
 * symbology and writes settings straight into zint's native symbol memory, at offsets taken from
 * the ZintSymbol layout. It then encodes and copies the rows, row heights and human-readable text
 * back out. Finally it sizes modules and rows to the requested width and height, draws black
 * rectangles and optional text, and can pass the result through WhiteToTransparent. The native
 * symbol is created and deleted within the same call.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Enums;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 用 Zint 编码条码，再按给定大小画出条和文字
    /// </summary>
    public static class ZintBarcodeGenerator
    {
        /// <summary>
        /// Returns zint's version as one integer; GenerateBarcode accepts it only when dividing it
        /// by 100 gives 211.
        /// </summary>
        [DllImport("zint.dll", EntryPoint = "ZBarcode_Version", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ZBarcode_Version();

        /// <summary>
        /// Asks zint whether a symbology has the capability bits given in capFlag; here it is used
        /// only for ZINT_CAP_FIXED_RATIO.
        /// </summary>
        [DllImport("zint.dll", EntryPoint = "ZBarcode_Cap", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint ZBarcode_Cap(int symbology, uint capFlag);

        /// <summary>
        /// input_mode and output_options are bit sets, so these flags are combined with |.
        /// </summary>
        private const int UNICODE_MODE = 1;
        private const int GS1PARENS_MODE = 0x0010;
        private const int BARCODE_NO_QUIET_ZONES = 0x1000;
        private const uint ZINT_CAP_FIXED_RATIO = 0x0100;

        /// <summary>
        /// zint_symbol 的布局（zint 2.11）
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct ZintSymbol
        {
            /// <summary>
            /// Field order and array sizes must match the native struct exactly, because Offset
            /// derives native addresses from this managed layout. No instance of this struct is
            /// ever marshalled; it only supplies offsets.
            /// </summary>
            public int symbology;
            public float height;
            public float scale;
            public int whitespace_width;
            public int whitespace_height;
            public int border_width;
            public int output_options;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] fgcolour;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] bgcolour;
            public IntPtr fgcolor;
            public IntPtr bgcolor;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)] public byte[] outfile;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] primary;
            public int option_1;
            public int option_2;
            public int option_3;
            public int show_hrt;
            public int fontsize;
            public int input_mode;
            public int eci;
            public float dot_size;
            public float guard_descent;
            public int structapp_index;
            public int structapp_count;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] structapp_id;
            public int warn_level;
            public int debug;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)] public byte[] text;
            public int rows;
            public int width;
            /// <summary>
            /// A row-major module bitmap of 200 rows with 144 bytes each, read bit by bit in
            /// GenerateBarcode.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200 * 144)] public byte[] encoded_data;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)] public float[] row_height;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)] public byte[] errtxt;
            public IntPtr bitmap;
            public int bitmap_width;
            public int bitmap_height;
            public IntPtr alphamap;
            public uint bitmap_byte_length;
            public IntPtr vector;
        }

        /// <summary>
        /// Returns the byte offset of a ZintSymbol field in its marshalled layout; the name must
        /// match a field exactly or Marshal.OffsetOf throws ArgumentException.
        /// </summary>
        private static int Offset(string field)
        {
            return Marshal.OffsetOf(typeof(ZintSymbol), field).ToInt32();
        }

        /// <summary>
        /// 本程序的条码类型对应的 Zint 类型
        /// </summary>
        private static int GetSymbology(BarcodeFormatEx format)
        {
            // Several formats share one zint symbology and differ only in their content. The
            // default branch passes the enum's numeric value straight to zint, so those members
            // must carry zint's own symbology numbers.
            switch (format)
            {
                case BarcodeFormatEx.EAN8:
                case BarcodeFormatEx.EAN13:
                case BarcodeFormatEx.EAN2Addon:
                case BarcodeFormatEx.EAN5Addon:
                    return (int)BarcodeFormatEx.EANX;
                case BarcodeFormatEx.Code128_A:
                case BarcodeFormatEx.Code128_C:
                case BarcodeFormatEx.ISBT128:
                    return (int)BarcodeFormatEx.Code128;
                case BarcodeFormatEx.Code128_B:
                    return (int)BarcodeFormatEx.Code128B;
                case BarcodeFormatEx.TLC39:
                    return (int)BarcodeFormatEx.Code39;
                default:
                    return (int)format;
            }
        }

        /// <summary>
        /// 生成条码图片
        /// </summary>
        /// <param name="moduleWidth">每个模块的像素宽度</param>
        /// <param name="content">条码内容</param>
        /// <param name="width">可用宽度</param>
        /// <param name="height">图片高度（含文字）</param>
        /// <param name="format">条码类型</param>
        /// <param name="showText">显示人可读文字</param>
        /// <param name="fontSize">文字字号</param>
        /// <param name="excursion">文字与条之间的额外间距</param>
        /// <param name="align">文字对齐：0 左，1 中，2 右</param>
        /// <param name="whiteToTransparent">白色转为透明</param>
        public static Bitmap GenerateBarcode(out int moduleWidth, string content, int width, int height, BarcodeFormatEx format,
            bool showText, float fontSize, float excursion, int align, bool whiteToTransparent)
        {
            // moduleWidth is an out parameter, so it is set before the empty-content path returns
            // early with a blank bitmap of the requested size.
            moduleWidth = 1;
            width = Math.Max(1, width);
            height = Math.Max(1, height);
            if (string.IsNullOrEmpty(content))
                return new Bitmap(width, height);

            int version = ZBarcode_Version();
            // For example, 21100 and 21199 both pass. Any other version stops here, before any
            // offset is used, because the ZintSymbol layout holds only for 2.11.
            if (version / 100 != 211)
                throw new NotSupportedException("zint " + version + " is not supported, 2.11 is expected");

            int symbology = GetSymbology(format);
            IntPtr symbol = ZintNative.ZBarcode_Create();
            if (symbol == IntPtr.Zero)
                throw new OutOfMemoryException("ZBarcode_Create");
            try
            {
                // Settings are written into native memory with Marshal.WriteInt32 at field offsets
                // rather than by marshalling a whole struct.
                Marshal.WriteInt32(symbol, Offset("symbology"), symbology);
                // GS1-128 content comes as "(AI)value" (GS1CodeForm): zint reads AIs in parentheses in its GS1 parentheses mode
                Marshal.WriteInt32(symbol, Offset("input_mode"), symbology == (int)BarcodeFormatEx.GS1128 ? UNICODE_MODE | GS1PARENS_MODE : UNICODE_MODE);
                // zint's own text output is switched off and the readable text is drawn below with
                // GDI+ instead. Quiet zones are also off, so the first bar starts at x = 0.
                Marshal.WriteInt32(symbol, Offset("show_hrt"), 0);
                Marshal.WriteInt32(symbol, Offset("output_options"), BARCODE_NO_QUIET_ZONES);

                byte[] data = Encoding.UTF8.GetBytes(content);
                int ret = ZintNative.ZBarcode_Encode(symbol, data, data.Length);
                // A return value of 5 or above aborts with zint's error text as the exception
                // message; lower values carry on to drawing.
                if (ret >= 5)
                {
                    byte[] err = new byte[100];
                    Marshal.Copy(symbol + Offset("errtxt"), err, 0, err.Length);
                    throw new ArgumentException(Encoding.UTF8.GetString(err).TrimEnd('\0'));
                }

                // rows and width describe the encoded grid, where width is the number of module
                // columns.
                int rows = Marshal.ReadInt32(symbol, Offset("rows"));
                int columns = Marshal.ReadInt32(symbol, Offset("width"));
                byte[] encoded = new byte[200 * 144];
                Marshal.Copy(symbol + Offset("encoded_data"), encoded, 0, encoded.Length);
                float[] rowHeights = new float[200];
                Marshal.Copy(symbol + Offset("row_height"), rowHeights, 0, rowHeights.Length);
                byte[] hrt = new byte[128];
                Marshal.Copy(symbol + Offset("text"), hrt, 0, hrt.Length);
                // This is zint's formatted text with its NUL padding trimmed; when it is empty,
                // the raw content is shown instead.
                string text = Encoding.UTF8.GetString(hrt).TrimEnd('\0');
                if (string.IsNullOrEmpty(text)) text = content;
                // Fixed-ratio symbologies get square modules and never show text.
                bool square = (ZBarcode_Cap(symbology, ZINT_CAP_FIXED_RATIO) & ZINT_CAP_FIXED_RATIO) != 0;

                // Integer division keeps every module a whole number of pixels. For example, width
                // 300 with 95 columns gives 3 pixels per module and an image 285 pixels wide. When
                // columns exceed width, modules stay 1 pixel and the image ends up wider than
                // width.
                moduleWidth = Math.Max(1, width / Math.Max(1, columns));
                int imageWidth = moduleWidth * columns;

                Font font = null;
                float textHeight = 0;
                if (showText && !square)
                {
                    // The point size is scaled by ShareMemery.DPIX relative to 96, and the
                    // measured text height is reserved below the bars.
                    font = new Font(CommonUtil.GetFontFamily("Arial"), Math.Max(1f, fontSize) * ShareMemery.DPIX / 96f);
                    textHeight = CommonUtil.MeasureString(font, text).Height;
                }

                // 各行高度：矩阵码为正方形模块，其余按 Zint 的行高比例分配可用高度
                int[] rowPixels = new int[Math.Max(1, rows)];
                if (square)
                {
                    // Each row is one module tall, so the symbol's height follows from its width
                    // and the height argument is ignored.
                    for (int r = 0; r < rows; r++) rowPixels[r] = moduleWidth;
                }
                else
                {
                    // These are the pixels left for bars after the text and its gap, at least 1.
                    // For example, height 100, text height 20 and excursion 5 leave 75; a single
                    // row with a zint height of 50 (total 50) then gets all 75 pixels.
                    float barsHeight = Math.Max(1f, height - textHeight - (showText ? excursion : 0));
                    float total = 0;
                    for (int r = 0; r < rows; r++) total += rowHeights[r];
                    // If zint reports no row heights, the space is split evenly. Truncation to int
                    // can leave a few pixels unassigned.
                    for (int r = 0; r < rows; r++)
                        rowPixels[r] = Math.Max(1, (int)(total > 0 ? barsHeight * rowHeights[r] / total : barsHeight / rows));
                }
                int barsPixels = 0;
                foreach (int h in rowPixels) barsPixels += h;
                // Non-square images keep at least the requested height, so rounding leftovers
                // become white space under the bars; square images use exactly the sum of their
                // rows.
                int imageHeight = square ? barsPixels : Math.Max(height, barsPixels);

                Bitmap bitmap = new Bitmap(imageWidth, imageHeight);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    int y = 0;
                    for (int r = 0; r < rows; r++)
                    {
                        for (int c = 0; c < columns; c++)
                        {
                            // Bit c of row r sits in byte r*144 + c/8 at bit c%8, counting from
                            // the least significant bit. For example, column 10 reads bit 2 of
                            // byte r*144 + 1.
                            if (((encoded[r * 144 + (c >> 3)] >> (c & 7)) & 1) != 0)
                                g.FillRectangle(Brushes.Black, c * moduleWidth, y, moduleWidth, rowPixels[r]);
                        }
                        y += rowPixels[r];
                    }
                    if (font != null)
                    {
                        StringFormat sf = new StringFormat();
                        sf.Alignment = align == 0 ? StringAlignment.Near : align == 2 ? StringAlignment.Far : StringAlignment.Center;
                        // The text box starts excursion pixels below the last bar row and spans
                        // the image width, so align places the text left, centre or right within
                        // it.
                        g.DrawString(text, font, Brushes.Black, new RectangleF(0, barsPixels + excursion, imageWidth, textHeight + 1), sf);
                        // The font exists only on this path; when showText was off or the code was
                        // square, no font was created.
                        font.Dispose();
                    }
                }
                if (whiteToTransparent)
                {
                    // The drawn bitmap is replaced with a converted copy and the original is
                    // disposed, so the caller receives a single bitmap to own.
                    Bitmap transparent = WhiteToTransparent(bitmap);
                    bitmap.Dispose();
                    return transparent;
                }
                return bitmap;
            }
            finally
            {
                // This runs on success and on every exception thrown after ZBarcode_Create
                // succeeded, so the native symbol is always freed.
                ZintNative.ZBarcode_Delete(symbol);
            }
        }

        /// <summary>
        /// 复制图片，白色变为透明
        /// </summary>
        public static Bitmap WhiteToTransparent(Bitmap bitmap)
        {
            // A null input gives null. The copy is 32-bit ARGB so that it has an alpha channel for
            // MakeTransparent, and every pure white pixel, background or not, becomes fully
            // transparent. The input bitmap is left unchanged and still belongs to the caller.
            if (bitmap == null) return null;
            Bitmap result = new Bitmap(bitmap.Width, bitmap.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            }
            result.MakeTransparent(Color.White);
            return result;
        }
    }
}
