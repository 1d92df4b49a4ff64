/*
 * Turns a 1bpp bitmap and print options into the ordered list of command frames for a print
 * session. A page body is first laid out as a plain stream of frames: one 0x85 frame per inked row
 * and one 0x84 frame per run of up to 255 blank rows. With compression on, that stream is
 * LZO-compressed in slices cut at frame boundaries and wrapped in numbered 0x87 frames; otherwise
 * it is split back into frames that are rebuilt one by one. BuildSession strings together the
 * preamble, one page, two progress queries and the finishing frames. The preamble, page, separator
 * and finish builders are also public on their own.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Vellevia.UsbDev {

    /// <summary>
    /// A settings bag read by the builders. Density and Copies are cast to one byte when frames are
    /// built, so values above 255 wrap, and each instance gets a fresh random JobId.
    /// </summary>
    internal sealed class JcPrintOptions {
        /// <summary>
        /// 打印浓度，随前导帧下发。
        /// </summary>
        public int Density = 4;
        /// <summary>
        /// 副本数 1~255，对应  byte5。1 = 打印 1 份。
        /// </summary>
        public int Copies = 1;
        /// <summary>
        /// 启用 LZO 压缩，默认开。
        /// </summary>
        public bool Compress = true;

        /// <summary>
        /// 默认 <see cref="JcRowMetaMode.Typical"/>（192 - 墨点数）；<see cref="JcRowMetaMode.Constant"/> 为恒定 192。
        /// </summary>
        public JcRowMetaMode RowMeta = JcRowMetaMode.Typical;
        /// <summary>
        /// 灰度阈值。
        /// Luminance = 0.299R + 0.587G + 0.114B ; Luminance &lt; threshold => 黑色
        /// </summary>
        public int GrayThreshold = 190;

        /// <summary>
        /// 反色，将黑白判断结果取反.
        /// </summary>
        public bool AntiColor = false;

        /// <summary>
        /// 32 字符。
        /// </summary>
        public string JobId = JcPrintJobBuilder.NewJobId();

        public bool Verbose;
    }

    /// <summary>
    /// 1bpp 位图 -&gt; 帧序列。
    /// </summary>
    internal static class JcPrintJobBuilder {

        /// <summary>
        /// 原始 &gt;5500 自动切片。
        /// </summary>
        public const int LzoBlockPlainThreshold = 5500;

        /// <summary>
        /// 单行数据帧。
        /// </summary>
        private static byte[] RowDataFrame(int row, byte[] rowBytes, int rep, JcRowMetaMode mode) {
            // Counts the ink dots in the row. In Typical mode the first meta byte is
            // (192-ink)&0xFF: 10 dots give 182, and 200 dots wrap to 248. Constant always sends
            // 192, and any other mode sends zeros with mask 0.
            int ink = 0;
            for (int k = 0; k < rowBytes.Length; k++) ink += JcBitmap1bpp.PopCount(rowBytes[k]);
            byte first, second, mask;
            switch (mode) {
                case JcRowMetaMode.Typical:
                    first = (byte)((192 - ink) & 0xFF); second = 192; mask = 0x10; break;
                case JcRowMetaMode.Constant:
                    first = 192; second = 192; mask = 0x10; break;
                default:
                    first = 0; second = 0; mask = 0x00; break;
            }
            // The body holds the row number big-endian, the two meta bytes, the mask, the repeat
            // count and then the row bytes. A 48-byte row makes a 54-byte body and a 61-byte
            // frame.
            byte[] body = new byte[6 + rowBytes.Length];
            body[0] = (byte)((row >> 8) & 0xFF);
            body[1] = (byte)(row & 0xFF);
            body[2] = first;
            body[3] = second;
            body[4] = mask;
            body[5] = (byte)rep;
            Array.Copy(rowBytes, 0, body, 6, rowBytes.Length);

            return JcFrame.Build((byte)0x85, body);
        }

        /// <summary>
        /// 连续 N 行空白帧。
        /// </summary>
        private static byte[] EmptyRowsFrame(int row, int count) {
            // Holds the first blank row big-endian plus a one-byte count, which callers keep
            // within 1..255.
            byte[] body = new byte[3];
            body[0] = (byte)((row >> 8) & 0xFF);
            body[1] = (byte)(row & 0xFF);
            body[2] = (byte)count;
            return JcFrame.Build((byte)0x84, body);
        }

        /// <summary>
        /// 全页行流。
        /// </summary>
        public static byte[] BuildPlainRowStream(JcBitmap1bpp bmp, JcRowMetaMode mode) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            int rowCur = 0;
            while (rowCur < bmp.Height) {
                // Blank runs are capped at 255 per frame, so 300 blank rows from row 0 become
                // frames (0, 255) and (255, 45).
                if (bmp.IsRowEmpty(rowCur)) {
                    int runStart = rowCur;
                    int cnt = 0;
                    while (rowCur < bmp.Height && bmp.IsRowEmpty(rowCur) && cnt < 255) { rowCur++; cnt++; }
                    byte[] eb = EmptyRowsFrame(runStart, cnt);
                    ms.Write(eb, 0, eb.Length);
                } else {
                    // Every inked row gets its own frame with repeat count 1; identical
                    // neighbouring rows are not merged.
                    byte[] rowBytes = bmp.GetRowBytes(rowCur);
                    byte[] frame = RowDataFrame(rowCur, rowBytes, 1, mode);
                    ms.Write(frame, 0, frame.Length);
                    rowCur++;
                }
            }
            return ms.ToArray();
        }

        private static bool RowsEqual(JcBitmap1bpp a, JcBitmap1bpp b, int y) {
            // Compares only the meaningful bytes and masks the unused low bits of the last one;
            // width 10 keeps the top two bits under mask 0xC0. Both bitmaps are read with a's
            // width, so they must share it.
            int widthByte = (a.Width + 7) / 8;
            int offA = y * a.Stride;
            int offB = y * b.Stride;
            for (int i = 0; i < widthByte; i++) {
                byte ba = a.Data[offA + i];
                byte bb = b.Data[offB + i];
                if (i == widthByte - 1) {
                    int tail = a.Width & 7;
                    if (tail != 0) {
                        byte mask = (byte)(0xFF << (8 - tail));
                        ba &= mask;
                        bb &= mask;
                    }
                }
                if (ba != bb) return false;
            }
            return true;
        }

        public static int FirstDiffRow(JcBitmap1bpp prev, JcBitmap1bpp cur) {
            // Returns the first differing row within the shorter height. A null input and fully
            // equal bitmaps both give 0.
            if (prev == null || cur == null) return 0;
            int n = Math.Min(prev.Height, cur.Height);
            for (int y = 0; y < n; y++)
                if (!RowsEqual(prev, cur, y)) return y;
            return 0;
        }

        private static byte[] BuildPlainRowStreamDiff(JcBitmap1bpp bmp, JcBitmap1bpp prevBmp, int startLine, JcRowMetaMode mode) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            int rowCur = startLine;
            while (rowCur < bmp.Height) {
                // Rows blank in both bitmaps or identical in both are skipped, and rows that
                // became blank are sent as blank runs. Every other row, including newly inked
                // ones, is resent as data. prevBmp needs at least bmp.Height rows.
                bool prevEmpty = prevBmp.IsRowEmpty(rowCur);
                bool curEmpty = bmp.IsRowEmpty(rowCur);
                if (prevEmpty && curEmpty) { rowCur++; continue; }
                if (!prevEmpty && !curEmpty && RowsEqual(prevBmp, bmp, rowCur)) { rowCur++; continue; }
                if (!prevEmpty && curEmpty) {
                    int runStart = rowCur; int cnt = 0;
                    while (rowCur < bmp.Height && !prevBmp.IsRowEmpty(rowCur) && bmp.IsRowEmpty(rowCur) && cnt < 255) { rowCur++; cnt++; }
                    byte[] eb = EmptyRowsFrame(runStart, cnt);
                    ms.Write(eb, 0, eb.Length);
                    continue;
                }
                byte[] rowBytes = bmp.GetRowBytes(rowCur);
                byte[] frame = RowDataFrame(rowCur, rowBytes, 1, mode);
                ms.Write(frame, 0, frame.Length);
                rowCur++;
            }
            return ms.ToArray();
        }

        public static byte[] StartPageFrame(int widthDots, int heightDots, int copies, string jobId, int pageIndex, int startLine) {
            if (jobId == null) jobId = NewJobId();
            // jobId must be exactly 32 characters, and null is replaced by a fresh one. Page index
            // is clamped to 1..255 and start line to 0..65535, while width and height are cut to
            // 16 bits and copies to 8 bits.
            if (jobId.Length != 32) throw new ArgumentException("jobId 必须是 32 字符", nameof(jobId));
            if (pageIndex < 1) pageIndex = 1;
            if (pageIndex > 255) pageIndex = 255;
            if (startLine < 0) startLine = 0;
            if (startLine > 0xFFFF) startLine = 0xFFFF;

            // The 45-byte body holds width and height big-endian, a zero, copies, four zero bytes,
            // page index, start line big-endian, and then the job id as ASCII in bytes 13..44.
            byte[] body = new byte[9 + 4 + 32];
            body[0] = (byte)((widthDots >> 8) & 0xFF);
            body[1] = (byte)(widthDots & 0xFF);
            body[2] = (byte)((heightDots >> 8) & 0xFF);
            body[3] = (byte)(heightDots & 0xFF);
            body[4] = 0;
            body[5] = (byte)copies;

            body[6] = 0; body[7] = 0; body[8] = 0;

            body[9] = 0;

            body[10] = (byte)pageIndex;

            body[11] = (byte)((startLine >> 8) & 0xFF);
            body[12] = (byte)(startLine & 0xFF);

            byte[] jidAscii = Encoding.ASCII.GetBytes(jobId);
            Array.Copy(jidAscii, 0, body, 13, Math.Min(32, jidAscii.Length));

            return JcFrame.Build((byte)0x13, body);
        }

        public static byte[] StartPageFrame(int widthDots, int heightDots, int copies, string jobId) {
            return StartPageFrame(widthDots, heightDots, copies, jobId, 1, 0);
        }
        public static byte[] StartPageFrame(int widthDots, int heightDots, int copies, string jobId, int pageIndex) {
            return StartPageFrame(widthDots, heightDots, copies, jobId, pageIndex, 0);
        }

        public static string NewJobId() {
            StringBuilder sb = new StringBuilder(32);
            while (sb.Length < 32) sb.Append(Guid.NewGuid().ToString("N"));
            return sb.ToString(0, 32);
        }

        /// <summary>
        /// 前导会话帧。
        /// </summary>
        public static List<byte[]> BuildPreamble(JcPrintOptions opt, int totalPages) {
            // The page count is clamped to 1..255 and sent big-endian in the first two of the nine
            // body bytes of the 0x01 frame.
            if (totalPages < 1) totalPages = 1;
            if (totalPages > 255) totalPages = 255;
            List<byte[]> frames = new List<byte[]>();
            // The fixed order is 0x1A twice, 0x23, 0x21 with the density byte, 0xC1, and then the
            // page count frame.
            frames.Add(JcFrame.Build((byte)0x1A, new byte[] { 0x01 }));
            frames.Add(JcFrame.Build((byte)0x1A, new byte[] { 0x01 }));
            frames.Add(JcFrame.Build((byte)0x23, new byte[] { 0x01 }));
            frames.Add(JcFrame.Build((byte)0x21, new byte[] { (byte)opt.Density }));
            frames.Add(JcFrame.Build((byte)0xC1, new byte[] { 0x01 }));

            frames.Add(JcFrame.Build((byte)0x01, new byte[] { (byte)((totalPages >> 8) & 0xFF), (byte)(totalPages & 0xFF), 0, 0, 0, 0, 0, 0, 0 }));
            return frames;
        }

        /// <summary>
        /// 前导会话帧。
        /// </summary>
        public static List<byte[]> BuildPreamble(JcPrintOptions opt) { return BuildPreamble(opt, 1); }

        public static List<byte[]> BuildPageSeparator() {
            List<byte[]> frames = new List<byte[]>();
            frames.Add(JcFrame.Build((byte)0xC1, new byte[] { 0x01 }));
            return frames;
        }

        /// <summary>
        /// 按页构建。
        /// </summary>
        public static List<byte[]> BuildPage(JcBitmap1bpp bmp, JcPrintOptions opt, int pageIndex, JcBitmap1bpp prevBmp) {
            if (opt == null) opt = new JcPrintOptions();
            string jid = opt.JobId;
            // An id that is not 32 characters becomes null, so StartPageFrame makes a new random
            // id for this page instead of throwing.
            if (string.IsNullOrEmpty(jid) || jid.Length != 32) jid = null;
            int startLine = 0;

            List<byte[]> frames = new List<byte[]>();
            frames.Add(StartPageFrame(bmp.Width, bmp.Height, opt.Copies, jid, pageIndex, startLine));
            frames.Add(JcFrame.Build((byte)0x89, new byte[2]));
            AppendImageData(frames, bmp, opt);
            frames.Add(JcFrame.Build((byte)0xE3, new byte[] { 0x01 }));
            return frames;
        }
        public static List<byte[]> BuildPage(JcBitmap1bpp bmp, JcPrintOptions opt, int pageIndex) { return BuildPage(bmp, opt, pageIndex, null); }
        public static List<byte[]> BuildPage(JcBitmap1bpp bmp, JcPrintOptions opt) { return BuildPage(bmp, opt, 1, null); }

        public static List<byte[]> BuildFinish() {
            List<byte[]> frames = new List<byte[]>();
            // The closing frames go in fixed order, 0xF3, 0x54, 0x19 and 0x1A, each with body
            // 0x01.
            frames.Add(JcFrame.Build((byte)0xF3, new byte[] { 0x01 }));
            frames.Add(JcFrame.Build((byte)0x54, new byte[] { 0x01 }));
            frames.Add(JcFrame.Build((byte)0x19, new byte[] { 0x01 }));
            frames.Add(JcFrame.Build((byte)0x1A, new byte[] { 0x01 }));
            return frames;
        }

        /// <summary>
        /// 明文行流，压缩时按 5500 字节切块。
        /// </summary>
        private static void AppendPlainStream(List<byte[]> frames, byte[] plain, JcPrintOptions opt) {
            if (plain == null || plain.Length == 0) return;
            if (opt.Compress) {

                int ci = 0, pos = 0;
                while (pos < plain.Length) {
                    // A slice is at most 5500 plain bytes, and every slice but the last is
                    // shortened to the end of its last whole frame. With 61-byte row frames, that
                    // gives 90 frames, or 5490 bytes, per slice.
                    int take = Math.Min(LzoBlockPlainThreshold, plain.Length - pos);

                    if (pos + take < plain.Length) {
                        int fb = LastFrameBoundary(plain, pos, take);
                        if (fb > 0) take = fb;
                    }
                    byte[] slice = new byte[take];
                    Array.Copy(plain, pos, slice, 0, take);
                    byte[] comp = JcLzo1x.Compress(slice);
                    // Each compressed slice is prefixed with its zero-based index, big-endian, and
                    // sent as a 0x87 frame.
                    byte[] body = new byte[2 + comp.Length];
                    body[0] = (byte)((ci >> 8) & 0xFF);
                    body[1] = (byte)(ci & 0xFF);
                    Array.Copy(comp, 0, body, 2, comp.Length);
                    frames.Add(JcFrame.Build((byte)0x87, body, true));
                    ci++;
                    pos += take;
                }
            }
            else {
                // Without compression, the stream is split back into its frames and each one is
                // rebuilt on its own.
                foreach (JcFrameItem it in JcFrame.Parse(plain, true))
                    frames.Add(JcFrame.Build(it.Cmd, it.Body));
            }
        }

        private static void AppendImageData(List<byte[]> frames, JcBitmap1bpp bmp, JcPrintOptions opt) {
            // The whole page, blank rows included, goes into one plain stream before any slicing.
            byte[] fullPlain = BuildPlainRowStream(bmp, opt.RowMeta);
            AppendPlainStream(frames, fullPlain, opt);
        }

        private static void AppendImageDataDiff(List<byte[]> frames, JcBitmap1bpp bmp, JcBitmap1bpp prevBmp, int startLine, JcPrintOptions opt) {
            byte[] plain = BuildPlainRowStreamDiff(bmp, prevBmp, startLine, opt.RowMeta);
            AppendPlainStream(frames, plain, opt);
        }

        public static List<byte[]> BuildSession(JcBitmap1bpp bmp, JcPrintOptions opt) {
            // Builds a single-page session: the preamble for one page, page 1, two extra progress
            // queries, then the finish frames. Frames are only collected here, not sent.
            List<byte[]> pkt = new List<byte[]>();
            pkt.AddRange(BuildPreamble(opt));
            pkt.AddRange(BuildPage(bmp, opt, 1));

            pkt.Add(JcFrame.Build((byte)0x89, new byte[2]));
            pkt.Add(JcFrame.Build((byte)0x89, new byte[2]));
            pkt.AddRange(BuildFinish());

            return pkt;
        }

        private static int LastFrameBoundary(byte[] s, int pos, int take) {
            // Walks whole frames of length byte+7 from pos while they fit within take, and returns
            // the byte count up to the end of the last one. It returns -1 when the first frame
            // does not fit or does not start with 0x55 0x55, and the caller then keeps its
            // original cut.
            int cur = pos, last = -1;
            int end = pos + take;
            while (cur + 7 <= end && cur + 7 <= s.Length) {
                if (s[cur] != 0x55 || s[cur + 1] != 0x55) break;
                int ln = s[cur + 3];
                if (cur + 7 + ln > end) break;
                cur += 7 + ln;
                last = cur - pos;
            }
            return last > 0 ? last : -1;
        }
    }
}
