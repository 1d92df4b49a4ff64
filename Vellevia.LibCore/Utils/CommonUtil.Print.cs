/*
 * Printing and platform helpers. They cover process IDs for the foreground window and for this
 * process, a text height conversion to printer dots, the installed font families, BOM-based
 * encoding detection, and Metafile and Stream conversion to bytes. The user32 and gdi32 calls fall
 * back to managed paths when they throw.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Vellevia.LibCore.Utils
{
    public static partial class CommonUtil
    {
        /// <summary>
        /// 字体显示时的 DPI 补偿系数（项目的 FontSizeDpiBasis / 96），打印缩放时与字号相乘
        /// </summary>
        public static float FontSizeDpiCompensation = 1f;

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint processId);

        /// <summary>
        /// 当前进程 ID
        /// </summary>
        public static int GetCurrentProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// 前台窗口所属进程 ID；取不到前台窗口（如非 Windows）时视为当前进程
        /// </summary>
        public static int GetActiveProcessId()
        {
            try
            {
                // Where user32 is unavailable the call throws, and the catch falls through to the
                // current process, as a zero handle does.
                IntPtr hwnd = GetForegroundWindow();
                if (hwnd != IntPtr.Zero)
                {
                    uint pid;
                    GetWindowThreadProcessId(hwnd, out pid);
                    return (int)pid;
                }
            }
            catch (Exception)
            {
            }
            return GetCurrentProcessId();
        }

        /// <summary>
        /// 打印机字体大小（点）：按测得的文字高度（屏幕像素，96dpi）换算到打印机分辨率。
        /// printerDpi 为每毫米点数（8/12/24）时先换成每英寸点数
        /// </summary>
        public static int GetLocalFontSize(string fontName, int textHeight, int printerDpi)
        {
            // printerDpi at or below 0 uses 203. Values under 50 are dots per millimetre, so 8
            // becomes 203.2 and 12 becomes 304.8. Values of 50 or more are taken as dots per inch.
            float dpi = printerDpi <= 0 ? 203f : printerDpi < 50 ? printerDpi * 25.4f : printerDpi;
            // Scales 96 dpi pixels to printer dots: textHeight 24 at 8 dots/mm gives 24 × 203.2 /
            // 96 = 50.8, rounded to 51. Results below 1 become 1.
            return Math.Max(1, (int)Math.Round(textHeight * dpi / 96f));
        }

        /// <summary>
        /// 打印机字体编号：程序没有本机字体到打印机字体的对照表，一律用打印机内置的可缩放字体 "0"
        /// </summary>
        public static string GetLocalFontNo(string fontName)
        {
            return "0";
        }

        /// <summary>
        /// 本机已安装的字体族，按名称排序
        /// </summary>
        public static FontFamily[] GetLansaVioFontFamily()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                FontFamily[] families = fonts.Families;
                // Sorting uses the current culture's string rules, so the order can differ between
                // system languages.
                Array.Sort(families, (a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCulture));
                return families;
            }
        }

        /// <summary>
        /// 按文件开头的 BOM 判断文本文件编码，无 BOM 时为系统默认编码
        /// </summary>
        public static Encoding GetType(string fileName)
        {
            byte[] head = new byte[4];
            int n;
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                // Reads at most 4 bytes, and n records how many came back, so files shorter than a
                // BOM still fall through to the default.
                n = fs.Read(head, 0, 4);
            }
            if (n >= 3 && head[0] == 0xEF && head[1] == 0xBB && head[2] == 0xBF) return Encoding.UTF8;
            if (n >= 2 && head[0] == 0xFF && head[1] == 0xFE) return Encoding.Unicode;
            if (n >= 2 && head[0] == 0xFE && head[1] == 0xFF) return Encoding.BigEndianUnicode;
            // Without a BOM this is Encoding.Default: the ANSI code page on .NET Framework, UTF-8
            // on .NET Core and later.
            return Encoding.Default;
        }

        [DllImport("gdi32.dll")]
        static extern uint GetEnhMetaFileBits(IntPtr hemf, uint cbBuffer, byte[] lpbBuffer);

        /// <summary>
        /// 图元文件转为字节（EMF 数据）；系统不支持取 EMF 句柄时（如 Mono）存为 PNG
        /// </summary>
        public static byte[] ConvertMetaFileToByteArray(Metafile metafile)
        {
            if (metafile == null) return null;
            try
            {
                // Works on a clone because GetHenhmetafile leaves that Metafile unusable; the
                // caller's object stays valid.
                using (Metafile copy = (Metafile)metafile.Clone())
                {
                    IntPtr hemf = copy.GetHenhmetafile();
                    // The first call with a null buffer returns the size needed, and the second
                    // fills a buffer of exactly that size.
                    uint size = GetEnhMetaFileBits(hemf, 0, null);
                    byte[] data = new byte[size];
                    GetEnhMetaFileBits(hemf, size, data);
                    return data;
                }
            }
            catch (Exception)
            {
            }
            // Fallback draws the metafile on a white bitmap of its size, at least 1×1, and returns
            // PNG bytes instead of EMF data.
            using (Bitmap bmp = new Bitmap(Math.Max(1, metafile.Width), Math.Max(1, metafile.Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.DrawImage(metafile, 0, 0, bmp.Width, bmp.Height);
                }
                return BitmapToBytes(bmp, ImageFormat.Png);
            }
        }

        /// <summary>
        /// 读出流的全部内容（从头开始）
        /// </summary>
        public static byte[] StreamToBytes(Stream stream)
        {
            if (stream == null) return null;
            // Seekable streams are rewound so all content is copied; a non-seekable stream is
            // copied from its current position only.
            if (stream.CanSeek) stream.Position = 0;
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
