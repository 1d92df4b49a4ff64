/*
 * Turns an encoded image into the bitmap-graphics command for the label-printer language held in
 * PrinterProgrammingLanguage. Each public entry point takes SyncRoot, stores the image in the
 * shared static GraphBuffer, runs the builder for the chosen language and clears GraphBuffer
 * again. Every builder first calls getBitmapData. That call decodes the image, compares each pixel
 * with the image's mean luminance to make a 1-bit-per-pixel buffer with rows padded to whole
 * bytes, and sets GraphWidth and GraphHeight. Only after that call do the header byte counts from
 * RowRealBytesCount and GraphHeight hold the right values. A public overload converts a caller's
 * buffer directly, and SplitImage cuts an image into a grid of tiles.
 */
using System;
using System.Text;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace Vellevia.UsbDev
 {
    public static class HCreatePrintHelper
    {
        /// <summary>
        /// 同步锁 用于互斥操作
        /// </summary>
        static readonly object SyncRoot = new object();

        /// <summary>
        /// 数据传输格式
        /// </summary>
        public static readonly Encoding TransferFormat = Encoding.UTF8;

        /// <summary>
        /// 打印机编程语言
        /// </summary>
        public static ProgrammingLanguage PrinterProgrammingLanguage { get; set; }

        /// <summary>
        /// libpcbt 用图片信息缓冲流
        /// </summary>
        private static byte[] GraphBuffer { get; set; } = new byte[0];

        /// <summary>
        /// 图片宽度
        /// </summary>
        private static int GraphWidth { get; set; } = 0;

        /// <summary>
        /// 图片高度
        /// </summary>
        private static int GraphHeight { get; set; } = 0;

        /// <summary>
        /// 图片一行所占字节数(4字节对齐)
        /// </summary>
        private static int RowSize => (((GraphWidth + 31) & ~31) >> 5) << 2;

        /// <summary>
        /// 图片一行所占实际字节数
        /// </summary>
        private static int RowRealBytesCount => GraphWidth % 8 > 0 ? GraphWidth / 8 + 1 : GraphWidth / 8;


        /// <summary>
        /// 位图打印指令
        /// </summary>
        public static string CreateGraphics(byte[] graph, int x, int y)
        {
            // The lock covers setting GraphBuffer, building and clearing, so concurrent callers
            // cannot see each other's image or dimensions.
            lock (SyncRoot)
            {
                byte[] graphicsBytes = new byte[0];
                try
                {
                    GraphBuffer = graph;
                    // These are separate ifs, but an enum value matches at most one of them. ZPL
                    // here uses the download-and-recall form.
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.ZPL)
                    {
                        graphicsBytes = getZPLBytes(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.EPL)
                    {
                        graphicsBytes = getEPLBytes(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.CPCL)
                    {
                        graphicsBytes = getCPCLBytes(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.TSPL)
                    {
                        graphicsBytes = getTSPLBytes(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.DPL)
                    {
                        graphicsBytes = getDPLBytes(x, y);
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // Runs even when a builder throws, so the reference to the caller's image is
                    // dropped either way.
                    GraphBuffer = new byte[0];
                }
                // ISO-8859-1 maps each byte to the char of the same value, so the bitmap bytes of
                // 0x80 and above come through unchanged.
                return Encoding.GetEncoding(28591).GetString(graphicsBytes);
            }
        }
        /// <summary>
        /// Works like CreateGraphics but returns the raw bytes. For ZPL it uses the inline ^GF
        /// variant and for TSPL the variant with the code-page-54936 header. The other languages
        /// share builders with CreateGraphics.
        /// </summary>
        public static byte[] CreateGraphicsTSPL(byte[] graph, int x, int y)
        {
            lock (SyncRoot)
            {
                byte[] graphicsBytes = new byte[0];
                try
                {
                    GraphBuffer = graph;
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.ZPL)
                    {
                        graphicsBytes = getZPLBytes1(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.EPL)
                    {
                        graphicsBytes = getEPLBytes(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.CPCL)
                    {
                        graphicsBytes = getCPCLBytes(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.TSPL)
                    {
                        graphicsBytes = getTSPLBytes1(x, y);
                    }
                    if (PrinterProgrammingLanguage == ProgrammingLanguage.DPL)
                    {
                        graphicsBytes = getDPLBytes(x, y);
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    GraphBuffer = new byte[0];
                }
                return graphicsBytes;
            }
        }

        /// <summary>
        /// ZPL格式
        /// </summary>
        private static byte[] getZPLBytes(int x, int y)
        {

            byte[] temp = new byte[] { 13, 10 };
            byte[] zplBytes = getBitmapData(0);
            // The header gives the total byte count and then the bytes per row. A 100×50 image is
            // padded to 104 px, giving 13 bytes per row and "~DGR:Temp0.GRF,650,13,". The bitmap
            // bytes follow raw.
            byte[] beg = Encoding.UTF8.GetBytes(string.Format("~DGR:Temp0.GRF,{0},{1},", GraphHeight * RowRealBytesCount, RowRealBytesCount));
            // Recalls the stored graphic at x,y, then deletes it with ^ID.
            byte[] end = Encoding.UTF8.GetBytes(string.Format("^FO{0},{1}^XGR:Temp0.GRF,1,1^FS" + "\r\n" + "^IDR:Temp0.GRF" + "\r\n", x, y));
            return beg.Concat(zplBytes).Concat(temp).Concat(end).ToArray();
        }

        /// <summary>
        /// Sends the graphic inline with ^GFB. Format slots {2} and {4} both hold GraphHeight *
        /// RowRealBytesCount, so the byte count and the field count are equal.
        /// </summary>
        private static byte[] getZPLBytes1(int x, int y)
        {

            byte[] temp = new byte[] { 13, 10 };
            byte[] zplBytes = getBitmapData(0);

            int size = zplBytes.Length;
            // getBitmapData(0) leaves pixels darker than the mean as 0 bits. After this inversion
            // they become 1 and the row padding becomes 0.
            for (int i = 0; i < size; i++)
                zplBytes[i] ^= 0xFF;
            byte[] beg = Encoding.UTF8.GetBytes(string.Format("^FO{0},{1}\r\n^GFB,{2},{4},{3},", x, y, GraphHeight * RowRealBytesCount, RowRealBytesCount, GraphHeight * RowRealBytesCount));
            byte[] end = Encoding.UTF8.GetBytes("^FS");
            return beg.Concat(zplBytes).Concat(end).Concat(temp).ToArray();
        }

        /// <summary>
        /// EPL 格式
        /// </summary>
        private static byte[] getEPLBytes(int x, int y)
        {
            byte[] temp = new byte[] { };
            byte[] eplBytes = getBitmapData(0);
            int size = eplBytes.Length;
            // Same inversion as the ZPL inline variant, so dark pixels are sent as 1 bits.
            for (int i = 0; i < size; i++)
                eplBytes[i] ^= 0xFF;
            // The rows follow the header as raw bytes.
            byte[] beg = Encoding.UTF8.GetBytes(string.Format("GW{0},{1},{2},{3},", x, y, RowRealBytesCount, GraphHeight));
            return beg.Concat(eplBytes).ToArray();
        }

        /// <summary>
        /// CPCL 格式
        /// </summary>
        public static byte[] getCPCLBytes(int x, int y)
        {
            // Mode 1 clears the bits of pixels brighter than the mean, so dark pixels stay 1 with
            // no inversion. It also clears the padding bits at the end of each row.
            byte[] eplBytes = getBitmapData(1);
            int size = eplBytes.Length;
            // BitConverter.ToString gives text such as "F0-0F". Removing the dashes leaves two
            // uppercase hex characters per byte.
            string bitmap = BitConverter.ToString(eplBytes).Replace("-", string.Empty);
            // EG takes the width in bytes, the height, x and y, and then the hex bitmap as text.
            return Encoding.UTF8.GetBytes(string.Format("EG {0} {1} {2} {3} {4}" + Environment.NewLine
               , RowRealBytesCount, GraphHeight, x, y, bitmap));
        }

        /// <summary>
        /// TSPL 格式(HEX)
        /// </summary>
        private static byte[] getTSPLBytes1(int x, int y)
        {
            // The bitmap is not inverted here, so pixels darker than the mean stay 0 bits. The
            // header is encoded with code page 54936 and the bytes end with CR LF.
            byte[] temp = new byte[] { 13, 10 };
            byte[] tsplBytes = getBitmapData(0);
            byte[] beg = Encoding.GetEncoding(54936).GetBytes(string.Format("BITMAP {0},{1},{2},{3},0," , x, y, RowRealBytesCount, GraphHeight));
            return beg.Concat(tsplBytes).Concat(temp).ToArray();
        }

        /// <summary>
        /// TSPL 格式(BUG)
        /// </summary>
        private static byte[] getTSPLBytes(int x, int y)
        {
            byte[] temp = new byte[] { };
            // Same layout as getTSPLBytes1, but the header is UTF-8 and the bytes end with
            // Environment.NewLine.
            byte[] tsplBytes = getBitmapData(0);

            int size = tsplBytes.Length;
            byte[] beg = Encoding.UTF8.GetBytes(string.Format("BITMAP {0},{1},{2},{3},0,"
               , x, y, RowRealBytesCount, GraphHeight));

            return beg.Concat(tsplBytes).Concat(Encoding.UTF8.GetBytes(Environment.NewLine)).ToArray();
        }

        /// <summary>
        /// DPL 格式
        /// </summary>
        private static byte[] getDPLBytes(int x, int y)
        {
            byte[] temp = new byte[] { };
            byte[] dplBytes = getBitmapData(0);

            string dplstr = string.Format("\u0002I{0}{1}{2}" + Environment.NewLine, 'D', 'b', "temppcx");
            // x and y are zero-padded to four digits. For x=5, y=30 this gives
            // "1Y1100000050030temppcx".
            string dplend = Environment.NewLine + "1Y11000" + x.ToString("0000") + y.ToString("0000") + "temppcx" + Environment.NewLine;
            byte[] reval = TransferFormat.GetBytes(dplstr).Concat(dplBytes).Concat(TransferFormat.GetBytes(dplend)).ToArray();
            // Writes the two text parts to the console. The bitmap bytes are not written.
            Console.WriteLine(dplstr + dplend);
            return reval;

        }

        #region 图像处理方法
        /// <summary>
        /// 根据图片实际大小转换为整数倍于8位的数据流
        /// EPL和zpl、BPL需要用到
        /// </summary>
        /// <param name="bitLH">0:白色为1 ，1：黑白反色</param>
        private static byte[] getBitmapData(int bitLH = 0)
        {
            System.IO.MemoryStream stream = new MemoryStream();
            System.IO.MemoryStream stream2 = new MemoryStream();
            Bitmap image = null;
            Bitmap bitmap = null;

            try
            {
                stream = new MemoryStream(GraphBuffer);
                // The image is read from GraphBuffer, so this overload only works while an entry
                // point has set it.
                image = Image.FromStream(stream) as Bitmap;
                stream.ToArray();
                byte[] buffer;
                uint width = (uint)image.Width;
                uint height = (uint)image.Height;

                buffer = new byte[image.Width * image.Height / 8];
                byte[] Mask = { 0x7F, 0xBF, 0xDF, 0xEF, 0xF7, 0xFB, 0xFD, 0xFE };
                byte[] Mask1 = { 0x80,0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
                if (image.Width % 8 != 0)
                {
                    // The width is rounded up to a whole byte. For example, 100 px becomes 104 px,
                    // which is 13 bytes per row. Padding pixels keep the 0xFF fill, except with
                    // bitLH 1, where they are cleared.
                    width = width + 8 - width % 8;
                }
                // Sized from the rounded width. For 104×50 this is 650 bytes, laid out row-major
                // with the most significant bit leftmost.
                buffer = new byte[width * height / 8];
                GraphWidth = (int)width;
                GraphHeight = (int)height;
                for (int x = 0; x < buffer.Length; x++)
                {
                    // Every bit starts at 1, and the pixel loop only clears bits.
                    buffer[x] = 0XFF;
                }
                // For width 100, 100 % 8 = 4 and (0xFF << 4) & 0xFF = 0xF0. This keeps the 4 real
                // pixels in the last byte of each row, at index (r + 1) * 13 - 1, and clears the 4
                // padding bits.
                if (bitLH != 0 && image.Width % 8 != 0)
                {
                    for (int r = 0; r < height; r++)
                        buffer[(r + 1) * width / 8 - 1] = (byte)((0xFF << (8 - image.Width % 8)) & 0xFF);
                }
                //获取图片灰度值
                double R1 = 0, G1 = 0, B1 = 0;
                // The divisor uses the rounded width while the loops cover only the real pixels.
                // Rn, Gn and Bn are the channel totals divided by this count.
                double sum = width * height;
                byte[] binary = new byte[width * height / 8];
                for (int i = 0; i < image.Width; i++)
                {
                    int R = 0, G = 0, B = 0, A = 0;
                    for (int j = 0; j < image.Height; j++)
                    {
                        Color col = image.GetPixel(i, j);
                        A = col.A;
                        R = col.R;
                        G = col.G;
                        B = col.B;
                        R1 += R;
                        G1 += G;
                        B1 += B;
                    }
                }
                // The threshold is the luminance of the mean colour, using the same
                // 0.299/0.587/0.114 weights as each pixel.
                int Rn = (int)(R1 / sum);
                int Gn = (int)(G1 / sum);
                int Bn = (int)(B1 / sum);
                //再遍历一次灰度值与图片的比较转换
                for (int y = 0; y < image.Height; y++)
                {
                    for (int x = 0; x < image.Width; x++)
                    {
                        Color color = image.GetPixel(x, y);
                        if (bitLH == 0)//白色为1 ，黑白反色
                        {
                            // A darker pixel clears its bit. For x = 10 the byte is y * width / 8
                            // + 1, and Mask[2] = 0xDF clears the third bit from the top.
                            if (color.R * 0.299 + color.G * 0.587 + color.B * 0.114 < Rn * 0.299 + Gn * 0.587 + Bn * 0.114)
                            {
                                buffer[y * width / 8 + x / 8] &= Mask[x % 8];
                            }
                        }
                        else
                        {
                            // In mode 1 the test is reversed: brighter pixels are cleared and dark
                            // ones stay 1.
                            if (color.R * 0.299 + color.G * 0.587 + color.B * 0.114 > Rn * 0.299 + Gn * 0.587 + Bn * 0.114)
                            {
                                buffer[y * width / 8 + x / 8] &= Mask[x % 8];
                            }
                        }

                    }
                }
                return buffer;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                stream?.Dispose();
                stream2?.Dispose();
                image?.Dispose();
                bitmap?.Dispose();
            }
            // Reached only after an exception inside the try, so callers then get null.
            return null;
        }

        /// <summary>
        /// ·根据图片实际大小转换为整数倍于8位的数据流，各语言格式通用
        /// </summary>
        public static byte[] getBitmapData(byte[] bmpbuf)
        {
            System.IO.MemoryStream stream = new MemoryStream();
            System.IO.MemoryStream stream2 = new MemoryStream();
            Bitmap image = null;
            Bitmap bitmap = null;

            try
            {
                // Reads its argument instead of GraphBuffer and applies only the mode-0 rule. It
                // still sets the shared GraphWidth and GraphHeight.
                stream = new MemoryStream(bmpbuf);
                image = Image.FromStream(stream) as Bitmap;
                stream.ToArray();
                byte[] buffer;
                uint width = (uint)image.Width;
                uint height = (uint)image.Height;

                buffer = new byte[image.Width * image.Height / 8];
                byte[] Mask = new byte[8] { 0x7F, 0xBF, 0xDF, 0xEF, 0xF7, 0xFB, 0xFD, 0xFE };
                // Height is padded as well as width. A 100×50 image becomes 104×56, giving 13 × 56
                // = 728 bytes, and the padded rows stay 0xFF.
                if (image.Height % 8 != 0) height = height + 8 - height % 8;
                if (image.Width % 8 != 0) width = width + 8 - width % 8;
                buffer = new byte[width * height / 8];
                GraphWidth = (int)width;
                GraphHeight = (int)height;
                for (int x = 0; x < buffer.Length; x++)
                {
                    buffer[x] = 0XFF;
                }
                //获取图片灰度值
                double R1 = 0, G1 = 0, B1 = 0;
                double sum = width * height;
                byte[] binary = new byte[width * height / 8];
                for (int i = 0; i < image.Width; i++)
                {
                    int R = 0, G = 0, B = 0, A = 0;
                    for (int j = 0; j < image.Height; j++)
                    {
                        Color col = image.GetPixel(i, j);
                        A = col.A;
                        R = col.R;
                        G = col.G;
                        B = col.B;
                        R1 += R;
                        G1 += G;
                        B1 += B;
                    }
                }
                int Rn = (int)(R1 / sum);
                int Gn = (int)(G1 / sum);
                int Bn = (int)(B1 / sum);
                //再遍历一次灰度值与图片的比较转换
                for (int y = 0; y < image.Height; y++)
                {
                    for (int x = 0; x < image.Width; x++)
                    {
                        Color color = image.GetPixel(x, y);
                        if (color.R * 0.299 + color.G * 0.587 + color.B * 0.114 < Rn * 0.299 + Gn * 0.587 + Bn * 0.114)
                            buffer[y * width / 8 + x / 8] &= Mask[x % 8];
                    }
                }
                return buffer;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                stream?.Dispose();
                stream2?.Dispose();
                image?.Dispose();
                bitmap?.Dispose();
            }
            return null;
        }

        /// <summary>
        /// 切分图片
        /// </summary>
        /// <param name="image">要切分的图片</param>
        /// <param name="row">切分的行数</param>
        /// <param name="col">切分的列数</param>
        public static Bitmap[] SplitImage(Image image, int row, int col)
        {
            int rows = row;                  //设置横向切分数
            int cols = col;                  //设置纵向切分数
            int count = rows * cols;            //切片总数
            // Integer division drops any remainder. A 1000 px wide image in 3 columns gives 333 px
            // tiles, and the last pixel column is left out. A row or col of 0 makes this division
            // throw.
            int width = image.Width / cols;     //子图宽度
            int height = image.Height / rows;   //子图高度
            int x = 0;                          //切片的布局x坐标
            int y = 0;                          //切片的布局y坐标
            Bitmap[] pics = new Bitmap[count];  //创建切片图片要保存的数组
            for (int j = 0; j < rows; j++)
            {
                for (int k = 0; k < cols; k++)
                {
                    // Tiles are stored row-major. With 3 columns, the tile in row 1, column 2 is
                    // at index 5.
                    int tileIndex = j * cols + k;
                    pics[tileIndex] = new Bitmap(width, height);//创建切片图片
                    Graphics gra = Graphics.FromImage(pics[tileIndex]);
                    Rectangle src = new Rectangle(0, 0, width, height);
                    Rectangle dis = new Rectangle(x, y, width, height);
                    // DrawImage takes the destination rectangle before the source, so the whole
                    // tile is filled from the region of the original at (x, y).
                    gra.DrawImage(image, src, dis, GraphicsUnit.Pixel);//切割原图
                    gra.Dispose();
                    x += width;//切片的x坐标，每图片递增
                }
                y += height;//切片的y坐标，每图片递增
                x = 0;
            }
            return pics;
        }
        #endregion

        /// <summary>
        /// 编程语言
        /// </summary>
        public enum ProgrammingLanguage
        {
            /// <summary>
            /// Members take implicit values in order from 0, so HPRTPPLB is 14. Inserting a member
            /// earlier renumbers every member after it.
            /// </summary>
            ZPL,
            EPL,
            CPCL,
            TSPL,
            POSTSCRIPT,
            ESC,
            HCP,
            DPL,
            IPL,
            FPL,
            TPCL,
            EPS,
            LocalDevice,
            NONE,
            HPRTPPLB,//编号接在上面之后（不是产品原有的编号）
        };
    }
}
