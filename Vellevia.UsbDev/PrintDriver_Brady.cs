/*
 * Turns System.Drawing bitmaps into an ESC bitmap print job and writes it to a Windows device
 * handle. PrintPage scales the source with FitToPage; PrintPage, PrintPageExact and PrintPages
 * then run ApplyOrientation and BuildJob, which monochromes each page and emits blank runs as ESC
 * Z and inked rows as ESC g. SendJob optionally reads the 168-byte status, then WriteChunked
 * splits the job into chunks for WriteChunk. Blocking WriteFile/ReadFile calls run on helper
 * threads and are cut off with CancelIoEx when they time out. The public setting fields are shared
 * by all steps, and ApplyEnvOverrides rewrites them from BRADY_* variables at every entry call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace Vellevia.UsbDev
{
    // ==========================================================
    //  PrintDriver_Brady  ——  Brady ESC 位图打印协议驱动
    //
    //  打印报文:
    //      作业首: ESC X 0           切换模式
    //              ESC M 1 0         设打印类型 UNDIRECTIONAL (单向)
    //      页体:   ESC Z n           进纸 n 个空白点行 (n 为小端 16 位)
    //              ESC g n [data]    打印一条点行, n = 行字节数 (小端 16 位), 紧接位图字节
    //      页尾:   ESC E             切纸
    //      作业尾: ESC D             退出打印机模式
    //
    //  状态: bulk OUT 发 1B 49, 读 168 字节状态
    // ==========================================================
    public class PrintDriver_Brady
    {
        // ---------- ESC 命令常量 (ASCII) ----------
        private const byte ESC = 0x1B;             // ESC

        // ---------- 常用常量 ----------
        public  const int    STATUS_LEN     = 168;             // ESC I 状态字节数
        // bulk OUT 默认分块大小
        public  const int    DEFAULT_CHUNK = 36472;
        /// <summary>
        /// 300 / 25.4 is about 11.81 dots per mm, so MediaDots(25.4) gives 300 dots and MAX_DOTS
        /// (608) covers about 51.5 mm.
        /// </summary>
        public  const double DEFAULT_DOTS_PER_MM = 300.0 / 25.4;  // 300 DPI
        public  const int    MAX_DOTS  = 608;  // 点行宽上限
        public  const int    MAX_LINES = 2400; // 每页点行数上限

        // ---------- 日志回调 ----------
        public Action<string> OnLog;

        // ---------- 传输句柄 ----------
        private IntPtr _hDev;
        /// <summary>
        /// WriteChunked clears this when it stops on it, so one Cancel ends only the
        /// print in progress.
        /// </summary>
        private bool _cancel;

        /// <summary>
        /// Only the three output paths are read from the environment here; the other BRADY_*
        /// settings are re-read by ApplyEnvOverrides on each print or send.
        /// </summary>
        public PrintDriver_Brady(IntPtr hDev)
        {
            _hDev = hDev;
            string lp = Environment.GetEnvironmentVariable("BRADY_LOG");
            if (!string.IsNullOrEmpty(lp)) LogPath = lp;
            string dp = Environment.GetEnvironmentVariable("BRADY_DUMP");
            if (!string.IsNullOrEmpty(dp)) DumpPath = dp;
            string ep = Environment.GetEnvironmentVariable("BRADY_EXPORT");
            if (!string.IsNullOrEmpty(ep)) ExportPath = ep;
        }
        /// <summary>
        /// Replacing the handle affects every later read, write and CancelIoEx, because all of them
        /// use _hDev.
        /// </summary>
        public IntPtr Handle { get { return _hDev; } set { _hDev = value; } }

        // 取消正在进行的分块下发
        public void Cancel()
        {
            // The flag is tested only before each chunk, so a chunk already in WriteChunk finishes
            // or times out first; a Cancel made while nothing is sending stays set and stops the
            // next WriteChunked before its first chunk.
            _cancel = true;
        }

        // ---------- Kernel32 WriteFile/ReadFile/CancelIoEx ----------
        //   同步读写在后台线程中执行, 超时后用 CancelIoEx 强制取消
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool WriteFile(IntPtr hFile, byte[] lpBuffer, int nNumberOfBytesToWrite,
                                             out int lpNumberOfBytesWritten, IntPtr lpOverlapped);
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ReadFile(IntPtr hFile, byte[] lpBuffer, int nNumberOfBytesToRead,
                                            out int lpNumberOfBytesRead, IntPtr lpOverlapped);
        /// <summary>
        /// Both timeout paths call this with a null OVERLAPPED pointer, which cancels all pending
        /// I/O on the handle, not just the helper thread's request.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CancelIoEx(IntPtr hFile, IntPtr lpOverlapped);  // 中断阻塞的 IO


        // ==========================================================
        //  运行参数 (在调用前设置, 或用环境变量 BRADY_* 覆盖)
        // ==========================================================
        public double DotsPerMm        = DEFAULT_DOTS_PER_MM; // 点密度
        /// <summary>
        /// MediaDots returns this value unclamped, bypassing both the 8-dot floor and MAX_DOTS.
        /// </summary>
        public int    FixedDots        = 0;                   // !=0 时强制使用固定点数, 不随介质宽度缩放
        /// <summary>
        /// Read only on the threshold path; DitherFS always splits at 128.
        /// </summary>
        public int    Threshold        = 128;                 // 灰度 <阈值 = 黑(墨)
        public bool   UseDither        = false;               // false = 阈值化(线稿); true = Floyd-Steinberg(照片类连续调,条码会糊)
        public bool   TrimRowBytes     = true;                // true = 行尾 0x00 字节不送
        /// <summary>
        /// Values other than 90, 180 and 270 are treated as no rotation.
        /// </summary>
        public int    RotateDeg        = 0;                   // 方向变换 (0/90/180/270, ApplyOrientation)
        public bool   Flip180          = false;             // 方向变换 (ApplyOrientation)
        public bool   MirrorX          = false;              // 方向变换 (ApplyOrientation)
        public bool   MirrorY          = false;              // 方向变换 (ApplyOrientation)
        /// <summary>
        /// WriteChunked raises any positive value below 512 to 512.
        /// </summary>
        public int    ChunkSize        = DEFAULT_CHUNK;       // bulk OUT 分块大小 (0 = 整包不分块)
        // ---------- 高级调参 ----------
        public int    WriteTimeoutMs   = 30000;               // 单次写超时(ms)
        /// <summary>
        /// Applies to each of the three status read attempts separately.
        /// </summary>
        public int    ReadTimeoutMs    = 1500;                // 单次读超时(ms)
        public int    ChunkDelayMs     = 0;                   // 块间延时(ms), 太快打印机可能丢数据
        public bool   QueryBeforeJob   = true;                // true = 先读状态自校验再下发
        public bool   QueryAfterJob    = true;                // true = 下发完再读状态自校验
        public bool   UseBulkApi       = false;              // true = 走 OEMUsbCtrlFunc.BulkWrite
        public string LogPath          = "";                     // 日志文件路径(空 = 仅 OnLog 回调, 不落盘)
        public string DumpPath         = "";                     // 作业字节落盘路径(非空 = 每次下发前写出作业字节)
        public string ExportPath       = "";                     // 页面位图导出路径(非空 = PrintPageExact 写出 PNG)

        // ==========================================================
        //  工程侧所需入口
        // ==========================================================
        //
        // 按介质宽度缩放后打印一页
        public bool PrintPage(Bitmap src, double mediaWidthMm, int lines)
        {
            // Zero and -1 (INVALID_HANDLE_VALUE) are both rejected before any work.
            if (_hDev == IntPtr.Zero || _hDev == (IntPtr)(-1)) { Log("!!! 句柄无效"); return false; }
            if (src == null) { Log("!!! 源图为空"); return false; }
            // Settings the caller assigned are overwritten by any valid BRADY_* variable present.
            ApplyEnvOverrides();

            int W = MediaDots(mediaWidthMm);
            // With no line count given, the source aspect ratio sets it: a 400x200 source at W =
            // 300 gives 200/400*300 = 150 lines.
            if (lines <= 0)
                lines = (int)Math.Round((double)src.Height / src.Width * W);
            if (lines < 24) lines = 24;                  // 至少发一页点阵
            if (lines > MAX_LINES) lines = MAX_LINES;    // 行数上限

            // FitToPage returns a new W x lines bitmap owned here; ApplyOrientation may return
            // that same object, hence the ReferenceEquals test before disposing.
            Bitmap page = FitToPage(src, W, lines);
            Bitmap oriented = ApplyOrientation(page);
            byte[] job = BuildJob(oriented, W);
            if (!ReferenceEquals(oriented, page)) oriented.Dispose();
            page.Dispose();

            Dump(job);
            Log("页参数: 介质=" + mediaWidthMm + "mm 点数=" + W + "(" +
                ((W + 7) / 8) + "字节/行) 行数=" + lines + " 作业=" + job.Length + " 字节");
            return SendJob(job);
        }

        // 按"设备点行宽"直接渲染并打印 (不做介质宽缩放, 页面位图必须已是最终宽度)
        public bool PrintPageExact(Bitmap page, int dots)
        {
            if (_hDev == IntPtr.Zero || _hDev == (IntPtr)(-1)) { Log("!!! 句柄无效"); return false; }
            if (page == null) { Log("!!! 页面位图为空"); return false; }
            ApplyEnvOverrides();
            // With default settings this is 300 dots, or FixedDots if set.
            if (dots <= 0) dots = MediaDots(25.4);
            ExportPage(page);

            Bitmap oriented = ApplyOrientation(page);
            // Monochrome copies only the overlap of the bitmap and the dot width, so a page
            // narrower than dots prints left-aligned with white to its right.
            byte[] job = BuildJob(oriented, dots);
            if (!ReferenceEquals(oriented, page)) oriented.Dispose();
            Dump(job);
            Log("页参数(exact): 画布=" + page.Width + "x" + page.Height +
                " 点数=" + dots + " 作业=" + job.Length + " 字节" +
                " 首=" + job[0].ToString("X2") + " 末=" + job[job.Length - 1].ToString("X2"));
            return SendJob(job);
        }

        // 连续多页打印 (页间 ESC E 切纸), 所有页拼进同一个作业
        public bool PrintPages(IList<Bitmap> pages, int dots)
        {
            if (_hDev == IntPtr.Zero || _hDev == (IntPtr)(-1)) { Log("!!! 句柄无效"); return false; }
            if (pages == null || pages.Count == 0) { Log("!!! 页列表为空"); return false; }
            ApplyEnvOverrides();
            if (dots <= 0) dots = MediaDots(25.4);

            // 统一应用方向变换 (ApplyOrientation), 然后拼进同一个作业 (BuildJob)
            List<Bitmap> oriented = new List<Bitmap>();
            // The finally block disposes the transformed copies even when BuildJob or SendJob
            // throws; it indexes pages in parallel with oriented.
            try {
                for (int i = 0; i < pages.Count; i++)
                    oriented.Add(ApplyOrientation(pages[i]));

                byte[] job = BuildJob(oriented, dots);
                Dump(job);
                Log("多页作业: " + pages.Count + " 页 点数=" + dots +
                    " 作业=" + job.Length + " 字节");
                return SendJob(job);
            } finally {
                // 释放变换产物 (原图由调用方管理)
                for (int i = 0; i < oriented.Count; i++)
                    if (!ReferenceEquals(oriented[i], pages[i])) oriented[i].Dispose();
            }
        }

        // 发送已构建好的作业字节 (单页或多页; 内部分块下发 + 可选状态自校验)
        public bool SendJob(byte[] job)
        {
            if (job == null || job.Length == 0) return false;
            ApplyEnvOverrides();

            // The status here is only logged; a timeout or an unexpected width never stops the
            // send.
            if (QueryBeforeJob) {
                BradyStatus st0 = ReadStatus();
                Log("作业前状态: " + (st0 == null ? "读取超时(不影响下发)" : st0.ToString()));
                if (st0 != null && st0.Ok && st0.MediaWidthMm > 0) {
                    // hwDots is reported for comparison but the job already built keeps its own
                    // width.
                    int hwDots = MediaDots(st0.MediaWidthMm);
                    Log("  打印机实测介质宽 " + st0.MediaWidthMm.ToString("F1") +
                        "mm -> " + hwDots + " 点");
                }
            }
            // A failed or cancelled send returns before the after-job status query.
            if (!WriteChunked(job)) return false;

            if (QueryAfterJob) {
                // Waits 600 ms before querying status after the job.
                Thread.Sleep(600);
                BradyStatus st1 = ReadStatus();
                Log("作业后状态: " + (st1 == null ? "读取超时(不影响出纸)" : st1.ToString()));
            }
            Log("===== 一页下发完成 =====");
            return true;
        }

        // 仅 ESC 复位/切换模式 (空作业, 用于"打印机复位"流程)
        public bool Reset()
        {
            // Sends 1B 58 00 1B 4D 01 00 1B 45 1B 44 (11 bytes) in one WriteAll with a 5 s limit,
            // so ChunkSize and Cancel play no part.
            List<byte> j = new List<byte>();
            AppendEscX(j);
            AppendEscM(j);
            AppendEscE(j);   // 切纸
            AppendEscD(j);
            bool ok = WriteAll(j.ToArray(), 5000);
            Log("空作业(复位)已发送 ok=" + ok);
            return ok;
        }

        // ==========================================================
        //  作业构建 (位图打印 = ESC Z + 逐行 ESC g)
        // ==========================================================
        //
        //   1B 5A nnnn                                       ESC Z 进纸 n 个空白点行
        //   [1B 67 nnnn <bytes>]                             ESC g 逐行, n = 行字节数
        //   1B 45                                            ESC E 切纸
        //
        //  Job = ESC X/M (切换模式)
        //        + 页面 1: ESC Z / ESC g 行... + ESC E (切纸)
        //        + 页面 2..N: 同上 (页间切纸)
        //        + ESC D
        //
        // 每页内连续的空白行合并为一条 ESC Z, 其余点行逐条 ESC g 打印。
        public byte[] BuildJob(Bitmap page, int dots)
        {
            return BuildJob(new Bitmap[] { page }, dots);
        }

        public byte[] BuildJob(IList<Bitmap> pages, int dots)
        {
            // The list starts at 64 KB capacity; pages without ink need only a few bytes each.
            List<byte> j = new List<byte>(64 * 1024);
            AppendEscX(j);                          // 切换模式
            AppendEscM(j);                          // UNDIRECTIONAL

            // Each page is followed by its own ESC E, so N pages give N cuts; an empty list yields
            // only ESC X, ESC M and ESC D.
            for (int p = 0; p < pages.Count; p++) {
                AppendPage(j, pages[p], dots);      // ESC Z + ESC g 行
                AppendEscE(j);                      // ESC E 切纸
            }

            AppendEscD(j);                          // ESC D 退出打印机
            return j.ToArray();
        }

        // ---- 指令片段 ----
        // ESC X 0              切换模式
        private void AppendEscX(List<byte> b) { b.Add(ESC); b.Add((byte)'X'); b.Add(0); }
        // ESC M n1 n2          n1 = 打印类型: 0 = BIDIRECTIONAL, 1 = UNDIRECTIONAL
        //                       n2 = 定位单位
        private void AppendEscM(List<byte> b) { b.Add(ESC); b.Add((byte)'M'); b.Add(1); b.Add(0); }
        // ESC E                切纸
        private void AppendEscE(List<byte> b) { b.Add(ESC); b.Add((byte)'E'); }
        // ESC D                退出"打印机模式"(下一次需重新 ESC X 进入)
        private void AppendEscD(List<byte> b) { b.Add(ESC); b.Add((byte)'D'); }
        // ESC Z n              进纸 n 行 (空转; n=0..65535 小端), 空白行同样走过打印头
        private void AppendEscZ(List<byte> b, int n)
        {
            // A zero run emits nothing. Example: n = 300 gives 1B 5A 2C 01.
            if (n <= 0) return;
            if (n > 65535) n = 65535;
            b.Add(ESC); b.Add((byte)'Z');
            b.Add((byte)(n & 0xFF));
            b.Add((byte)((n >> 8) & 0xFF));
        }

        // 一页 = 空白行 ESC Z + 其余行 ESC g 位图
        private void AppendPage(List<byte> b, Bitmap page, int dots)
        {
            // Rows past MAX_LINES are dropped, never carried to another page.
            int lines = page.Height;
            if (lines > MAX_LINES) lines = MAX_LINES;

            bool[] ink = Monochrome(page, dots, lines);

            // 逐行 ESC g；整行白则累积为空白进纸 (ESC Z)
            int emptyRun = 0;
            // Leading, inner and trailing blank runs are all sent as ESC Z, so page length is
            // kept. Example: 5 white rows, then an inked row, gives ESC Z 05 00 followed by ESC g.
            for (int row = 0; row < lines; row++) {
                bool blank = true;
                int off = row * dots;
                for (int i = 0; i < dots; i++) { if (ink[off + i]) { blank = false; break; } }
                if (blank) { emptyRun++; continue; }
                if (emptyRun > 0) { AppendEscZ(b, emptyRun); emptyRun = 0; }
                AppendEscG(b, ink, off, dots);
            }
            if (emptyRun > 0) AppendEscZ(b, emptyRun);
        }

        // ESC g n data...      n = 数据字节数 (小端 16 位)
        private void AppendEscG(List<byte> b, bool[] ink, int rowOff, int dots)
        {
            // Dots pack MSB first: dot i goes to byte i >> 3, bit 0x80 >> (i & 7). At 300 dots a
            // row is 38 bytes, and dot 9 sets 0x40 in byte 1.
            int rowBytes = (dots + 7) / 8;
            byte[] data = new byte[rowBytes];
            for (int i = 0; i < dots; i++)
                if (ink[rowOff + i])
                    data[i >> 3] |= (byte)(0x80 >> (i & 7));

            // 可选: 不送行尾的 0x00
            int sendBytes = rowBytes;
            // Example: ink only in the first 10 dots leaves sendBytes = 2. At least one byte is
            // always kept.
            if (TrimRowBytes) {
                while (sendBytes > 1 && data[sendBytes - 1] == 0) sendBytes--;
            }

            b.Add(ESC); b.Add((byte)'g');
            // The byte count is little-endian: 38 bytes gives 26 00.
            b.Add((byte)(sendBytes & 0xFF));
            b.Add((byte)((sendBytes >> 8) & 0xFF));
            for (int k = 0; k < sendBytes; k++) b.Add(data[k]);
        }

        // ---------- 图像 → 单色位图 ----------
        //   Threshold / UseDither 可调:
        //   - 阈值化 (默认, Threshold = 128): 适合线稿/条码/文字
        //   - Floyd-Steinberg (UseDither=true): 仅照片类连续调, 条码/文字会糊
        private bool[] Monochrome(Bitmap page, int dots, int lines)
        {
            // Row-major with a stride of dots: row r, column c sits at r * dots + c.
            bool[] ink = new bool[dots * lines];
            // A non-positive size yields an all-white result with no image work.
            if (dots <= 0 || lines <= 0) return ink;

            Bitmap b = page;
            bool disposeB = false;
            // Redrawing onto a white 24-bit canvas flattens other formats and makes transparent
            // areas white.
            if (b.PixelFormat != PixelFormat.Format24bppRgb) {
                b = new Bitmap(page.Width, page.Height, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(b)) {
                    g.Clear(Color.White);
                    g.DrawImage(page, 0, 0, page.Width, page.Height);
                }
                disposeB = true;
            }

            // Pixels outside both the bitmap and the dots x lines area stay false, i.e. white.
            int copyW = Math.Min(dots, b.Width);
            int copyH = Math.Min(lines, b.Height);
            try {
                Rectangle rect = new Rectangle(0, 0, b.Width, b.Height);
                BitmapData bd = b.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try {
                    int stride = bd.Stride;
                    byte[] raw = new byte[stride * b.Height];
                    // The whole locked buffer is copied, and rows are addressed by stride because
                    // each row may carry padding bytes.
                    Marshal.Copy(bd.Scan0, raw, 0, raw.Length);

                    // BT.709 灰度 (彩色条码/硬黑字须与白底拉开差距, 勿用平均灰度一刀切误判成白)
                    int[] gray = new int[copyW * copyH];
                    for (int y = 0; y < copyH; y++) {
                        int row = y * stride;
                        for (int x = 0; x < copyW; x++) {
                            int o = row + x * 3;
                            // 24-bit pixels are stored B, G, R, so 0.0722 weights blue and 0.2126
                            // weights red. Example: pure red gives 255 * 0.2126 = 54, below 128,
                            // so it prints as ink.
                            gray[y * copyW + x] = (int)(raw[o] * 0.0722 + raw[o + 1] * 0.7152 + raw[o + 2] * 0.2126);
                        }
                    }

                    if (UseDither) {
                        bool[] dithered = new bool[gray.Length];
                        DitherFS(gray, copyW, copyH, dithered);
                        // Remaps from the copyW-wide gray grid to the dots-wide ink grid: row i /
                        // copyW, column i % copyW.
                        for (int i = 0; i < gray.Length; i++) ink[(i / copyW) * dots + i % copyW] = dithered[i];
                    }
                    else {
                        // 固定阈值: <阈值 = 墨
                        for (int i = 0; i < gray.Length; i++) ink[(i / copyW) * dots + i % copyW] = gray[i] < Threshold;
                    }
                } finally { b.UnlockBits(bd); }
            } catch (Exception ex) { Log("!!! 单色化异常: " + ex.Message); }

            if (disposeB) b.Dispose();
            return ink;
        }

        // Floyd-Steinberg 抖动 (灰度输入, 二值化输出)
        private static void DitherFS(int[] gray, int w, int h, bool[] ink)
        {
            // Error diffuses through this copy, leaving the gray input unchanged.
            int[] e = new int[gray.Length];
            for (int i = 0; i < gray.Length; i++) e[i] = gray[i];
            for (int y = 0; y < h; y++) {
                for (int x = 0; x < w; x++) {
                    int idx = y * w + x;
                    int old = e[idx];
                    int nw = old < 128 ? 0 : 255;
                    ink[idx] = (nw == 0);                 // 0 = 黑墨
                    int err = old - nw;
                    // Integer division truncates: err = 100 spreads 43, 18, 31 and 6, and the
                    // remaining 2 is lost.
                    if (x + 1 < w)       e[idx + 1]     += err * 7 / 16;
                    if (y + 1 < h) {
                        if (x - 1 >= 0)  e[idx + w - 1] += err * 3 / 16;
                        e[idx + w]                     += err * 5 / 16;
                        if (x + 1 < w)   e[idx + w + 1] += err * 1 / 16;
                    }
                }
            }
        }

        // 方向变换: 默认不旋转、不翻转 (RotateDeg=0 / Flip180=false / MirrorX=false / MirrorY=false)。
        //   仅在显式设置非零参数时生效, 返回新位图; 否则原样返回。
        public Bitmap ApplyOrientation(Bitmap page)
        {
            if (page == null) return null;

            // 只处理旋转和翻转 (FitToPage 已包含 fit/居中逻辑)
            bool rot = (RotateDeg == 90 || RotateDeg == 180 || RotateDeg == 270);
            // With no transform requested the caller's own bitmap comes back, so callers must not
            // dispose it as a copy.
            if (!rot && !Flip180 && !MirrorX && !MirrorY) return page;

            // Works on a copy; RotateFlip would otherwise alter the caller's bitmap.
            Bitmap t = new Bitmap(page);
            try
            {
                if (RotateDeg == 90)   t.RotateFlip(RotateFlipType.Rotate90FlipNone);
                else if (RotateDeg == 180) t.RotateFlip(RotateFlipType.Rotate180FlipNone);
                else if (RotateDeg == 270) t.RotateFlip(RotateFlipType.Rotate270FlipNone);
                // Flip180 is ignored whenever a 90/180/270 rotation is set.
                if (Flip180 && !rot) t.RotateFlip(RotateFlipType.Rotate180FlipNone);
                // Mirroring both axes is applied as one flip, equivalent to a 180° turn.
                if (MirrorX && MirrorY)  t.RotateFlip(RotateFlipType.RotateNoneFlipXY);
                else if (MirrorX)        t.RotateFlip(RotateFlipType.RotateNoneFlipX);
                else if (MirrorY)        t.RotateFlip(RotateFlipType.RotateNoneFlipY);

                Log("方向变换: 旋转=" + RotateDeg + "° Flip180=" + Flip180 +
                    " 镜像X=" + MirrorX + " 镜像Y=" + MirrorY);
                return t;
            }
            catch { return page; }
        }
        // ---------- 缩放到目标打印宽度 ----------
        private Bitmap FitToPage(Bitmap src, int dots, int lines)
        {
            // 白底画布, 透明区域按白色打印
            Bitmap b = new Bitmap(dots, lines, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(b)) {
                g.Clear(Color.White);
                // 等比缩放并居中
                float scale = Math.Min((float)dots / src.Width, (float)lines / src.Height);
                int dw = Math.Max(1, (int)Math.Round(src.Width * scale));
                int dh = Math.Max(1, (int)Math.Round(src.Height * scale));
                g.DrawImage(src, (dots - dw) / 2, (lines - dh) / 2, dw, dh);
            }
            return b;
        }

        // ==========================================================
        //  介质宽度 → 点数
        // ==========================================================
        public int MediaDots(double mm)
        {
            if (FixedDots > 0) return FixedDots;
            if (mm <= 0) mm = 25.4;                                   // 1 inch
            // Example: 50 mm gives round(590.55) = 591 dots; 60 mm gives 709, clamped to 608.
            int dots = (int)Math.Round(mm * DotsPerMm);
            if (dots < 8) dots = 8;
            if (dots > MAX_DOTS) dots = MAX_DOTS;
            return dots;
        }

        // 标签长度 (mm) → 走纸行数 (上限 2400)
        public int LinesFromLengthMm(double mm)
        {
            // A 0 result passed as lines to PrintPage makes it derive the line count from the
            // aspect ratio. Example: 100 mm gives 1181 lines.
            if (mm <= 0) return 0;
            int lines = (int)Math.Round(mm * DotsPerMm);
            if (lines > MAX_LINES) lines = MAX_LINES;
            return lines;
        }

        // ==========================================================
        //  读状态 (168 字节设备状态块)
        // ==========================================================
        public BradyStatus ReadStatus()
        {
            byte[] raw = ReadStatusRaw();
            // Null means no complete status block was read.
            return raw == null ? null : BradyStatus.Parse(raw);
        }

        public byte[] ReadStatusRaw()
        {
            if (_hDev == IntPtr.Zero || _hDev == (IntPtr)(-1)) return null;
            byte[] cmd = new byte[] { 0x1B, 0x49 };                   // ESC 'I'
            // 读状态易因设备忙而超时/返回 0 字节; 先发命令并重试, 避免单次失败让主流程误判
            for (int attempt = 0; attempt < 3; attempt++) {
                int w = WriteChunk(cmd, cmd.Length, 3000);
                if (w != cmd.Length) { Log("   状态命令发送失败 w=" + w); return null; }
                byte[] st = new byte[STATUS_LEN];
                int got = ReadWithTimeout(st, STATUS_LEN, ReadTimeoutMs);
                // Partial reads are discarded, not combined with the next attempt.
                if (got == STATUS_LEN) return st;
                if (got > 0) Log("   状态只收到 " + got + "/" + STATUS_LEN + " 字节, 重试");
                // 重试间隔: 给打印机忙一下
                Thread.Sleep(150);
            }
            return null;        // 读状态不是打印前置条件, 失败则不影响下发
        }

        // ==========================================================
        //  bulk OUT 分块下发
        //
        //  ChunkSize 设大(如一整页)基本等同整包一次写; 0 = 整包一次写
        //  ChunkDelayMs 默认 0: 块间无延时
        // ==========================================================
        private bool WriteChunked(byte[] job)
        {
            // Example: a 100000-byte job with chunk 36472 goes out as 36472, 36472 and 27056
            // bytes; chunk 0 means the whole job in one write (at least 512).
            int chunk = ChunkSize;
            if (chunk <= 0) chunk = job.Length;
            if (chunk < 512) chunk = 512;                    // 块大小下限
            int chunks = (job.Length + chunk - 1) / chunk;
            Log("分包下发: 总长=" + job.Length + " 块大小=" + chunk + " 块数=" + chunks);

            int off = 0, written = 0;
            while (off < job.Length) {
                if (_cancel) { _cancel = false; Log("!!! 用户取消"); return false; }
                int n = Math.Min(chunk, job.Length - off);
                // Each piece is copied out because WriteChunk always writes from index 0 of its
                // buffer.
                byte[] part = new byte[n];
                Buffer.BlockCopy(job, off, part, 0, n);

                DateTime t0 = DateTime.Now;
                int w = WriteChunk(part, n, WriteTimeoutMs);
                double ms = (DateTime.Now - t0).TotalMilliseconds;

                written++;
                if (w != n) {
                    Log("!!! 第 " + written + "/" + chunks + " 块发送失败: 写入 " + w + "/" + n +
                        " (err=" + Marshal.GetLastWin32Error() + ")");
                    return false;
                }
                Log("  块 " + written + "/" + chunks + " 写入 " + n + " 字节, 耗时 " + ms.ToString("F0") +
                    "ms (累计 " + (off + n) + "/" + job.Length + ")");

                off += n;
                if (ChunkDelayMs > 0) Thread.Sleep(ChunkDelayMs);
            }
            return true;
        }


        private bool WriteAll(byte[] data, int timeoutMs)
        {
            if (data == null || data.Length == 0) return true;
            int w = WriteChunk(data, data.Length, timeoutMs);
            if (w != data.Length) { Log("   写入不完整 " + w + "/" + data.Length); return false; }
            return true;
        }

        // ----------------------------------------------------------
        //  底层一次传输: UseBulkApi=true 走 OEMUsbCtrlFunc.BulkWrite, 否则走后台线程 WriteFile + CancelIoEx
        // ----------------------------------------------------------
        private int WriteChunk(byte[] data, int n, int timeoutMs)
        {
            // This path has no helper thread; its return value is compared to n like the WriteFile
            // path.
            if (UseBulkApi) {
                int w = OEMUsbCtrlFunc.BulkWrite(_hDev, data, n, timeoutMs);
                Log("   [BulkApi] BulkWrite -> " + w + " (期望 " + n + ")");
                return w;
            }

            // 自跑线程 + CancelIoEx 强制取消 (防止 WriteFile 无限阻塞)
            int written = 0; bool ok = false; int err = 0;
            // ok, written and err are set on the helper thread and read only after Join returns.
            Thread th = new Thread(delegate ()
            {
                try {
                    ok = WriteFile(_hDev, data, n, out written, IntPtr.Zero);
                    if (!ok) err = Marshal.GetLastWin32Error();
                } catch (Exception thrEx) { Log("   写线程异常: " + thrEx.Message); }
            });
            th.IsBackground = true; th.Start();
            // A non-positive timeout falls back to 30 s. Results: -2 on timeout, -1 on WriteFile
            // failure, else the byte count; callers treat any value other than n as failure.
            if (!th.Join(timeoutMs <= 0 ? 30000 : timeoutMs)) {
                try { CancelIoEx(_hDev, IntPtr.Zero); } catch { }
                th.Join(2000);                                   // 等写线程收尾
                Log("   !!! 写入超时 " + timeoutMs + "ms, 已 CancelIoEx (请求 " + n + " 字节)");
                return -2;                                       // 超时
            }
            if (!ok) { Log("   WriteFile 失败 err=" + err + " 请求=" + n); return -1; }
            return written;
        }

        private int ReadWithTimeout(byte[] buf, int want, int timeoutMs)
        {
            int got = 0; bool ok = false;
            Thread th = new Thread(delegate () {
                try { ok = ReadFile(_hDev, buf, want, out got, IntPtr.Zero); }
                catch { }
            });
            th.IsBackground = true; th.Start();
            // A non-positive timeout falls back to 1.5 s. Unlike WriteChunk, -1 here means timeout
            // and -2 means ReadFile failure.
            if (!th.Join(timeoutMs <= 0 ? 1500 : timeoutMs)) {
                try { CancelIoEx(_hDev, IntPtr.Zero); } catch { }
                th.Join(1000);
                return -1;                                       // 超时
            }
            return ok ? got : -2;
        }

        // 环境变量覆盖 (排查时实用, 不重编)
        public void ApplyEnvOverrides()
        {
            string v;
            int iv; double dv;
            // Each variable applies only when present and valid, otherwise the current value
            // stays; FixedDots cannot be set back to 0 this way, and BRADY_ROTATE accepts any
            // integer.
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_DOTS")) && int.TryParse(v, out iv) && iv > 0) FixedDots = iv;
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_DOTS_PER_MM")) && double.TryParse(v, out dv) && dv > 0) DotsPerMm = dv;
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_THRESHOLD")) && int.TryParse(v, out iv) && iv >= 0 && iv <= 255) Threshold = iv;
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_DITHER")) && int.TryParse(v, out iv)) UseDither = (iv != 0);
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_CHUNK_SIZE")) && int.TryParse(v, out iv) && iv >= 0) ChunkSize = iv;
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_CHUNK_DELAY_MS")) && int.TryParse(v, out iv) && iv >= 0) ChunkDelayMs = iv;
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_ROTATE")) && int.TryParse(v, out iv)) RotateDeg = iv;
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_FLIP180")) && int.TryParse(v, out iv)) Flip180 = (iv != 0);
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_MIRROR_X")) && int.TryParse(v, out iv)) MirrorX = (iv != 0);
            if (!string.IsNullOrEmpty(v = Environment.GetEnvironmentVariable("BRADY_MIRROR_Y")) && int.TryParse(v, out iv)) MirrorY = (iv != 0);
        }

        public void Log(string msg)
        {
            // Errors from the callback or the file append are swallowed, so logging never throws
            // to the caller.
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + "  " + msg;
            try { if (OnLog != null) OnLog(line); } catch { }
            try {
                string p = LogPath;
                if (string.IsNullOrEmpty(p)) return;
                File.AppendAllText(p, line + Environment.NewLine);
            } catch { }
        }

        // 作业字节落盘 (DumpPath 非空时): 便于逐字节比对
        private void Dump(byte[] job)
        {
            try {
                string p = DumpPath;
                if (string.IsNullOrEmpty(p)) return;
                // Each job overwrites the file, so it holds only the most recent job.
                File.WriteAllBytes(p, job);
                Log("作业已落盘: " + p + " (" + job.Length + " 字节)");
            } catch { }
        }

        // 页面位图落盘 (ExportPath 非空时): 便于把页面位图单独对比 (看排版是否一致)
        private void ExportPage(Bitmap page)
        {
            try {
                string p = ExportPath;
                if (string.IsNullOrEmpty(p)) return;
                // Unlike Dump, a failed export is logged with its message.
                page.Save(p, ImageFormat.Png);
                Log("页面位图已导出: " + p + " (" + page.Width + "x" + page.Height + ")");
            } catch (Exception ex) { Log("页面导出失败: " + ex.Message); }
        }
    }
}
