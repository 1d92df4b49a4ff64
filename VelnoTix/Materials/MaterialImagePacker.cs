/*
 * Shrinks PNG images by scaling each one so its longer side is at most 600 px and reducing it to
 * at most 256 colors in an 8-bit indexed PNG. PackDirectory sends PNG files through PackFile,
 * copies the other files, and copies the original whenever packing throws. PackFile chains three
 * steps. DecodeAndResize produces raw BGRA bytes. EncodePng8 builds a histogram, chooses a palette
 * exactly or by median cut, and maps each color to its nearest entry. WritePng8 assembles the PNG
 * chunks by hand with row filtering, zlib deflate and CRC-32. The only shared state is the lazily
 * built CRC table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 耗材图本地优化：缩放（600px）+ PNG8（256 色索引）。
    /// 用中位切分量化生成调色板。
    /// </summary>
    internal static class MaterialImagePacker
    {
        public const int MaxSide = 600;
        public const int MaxColors = 256;

        /// <summary>
        /// Returns the number of PNGs packed. The logged totals cover every file, whether packed,
        /// copied or copied after a failure, and are integer-divided by 1024.
        /// </summary>
        public static int PackDirectory(string srcDir, string dstDir, Action<string> log)
        {
            log = log ?? (_ => { });
            Directory.CreateDirectory(dstDir);

            long before = 0, after = 0;
            int ok = 0, fail = 0;
            // Only top-level files are handled, and existing destination files are overwritten.
            foreach (var f in Directory.GetFiles(srcDir))
            {
                var dst = Path.Combine(dstDir, Path.GetFileName(f));
                before += new FileInfo(f).Length;
                try
                {
                    if (f.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                    {
                        PackFile(f, dst);
                        ok++;
                    }
                    else
                    {
                        File.Copy(f, dst, true);
                    }
                }
                catch
                {
                    // A failed PNG is copied unchanged, so dstDir still gets one file per source.
                    // If this copy throws too, the exception leaves the loop.
                    File.Copy(f, dst, true);
                    fail++;
                }
                after += new FileInfo(dst).Length;
            }
            log(string.Format("耗材图压缩: {0} 张, 失败 {1} 张, {2:#,0} KB -> {3:#,0} KB", ok, fail, before / 1024, after / 1024));
            return ok;
        }

        /// <summary>
        /// Exceptions from decoding or encoding reach the caller, which is how PackDirectory knows
        /// to fall back to a copy.
        /// </summary>
        public static void PackFile(string srcPath, string dstPath)
        {
            var raw = File.ReadAllBytes(srcPath);
            int w, h;
            var pixels = DecodeAndResize(raw, MaxSide, out w, out h);
            var pngIndexed = EncodePng8(pixels, w, h, MaxColors);
            // 极小图索引化反而更大的话，留原图
            File.WriteAllBytes(dstPath, pngIndexed.Length < raw.Length ? pngIndexed : raw);
        }

        /// <summary>
        /// Returns tightly packed rows of 4 bytes per pixel in B, G, R, A order, which is the
        /// in-memory order of GDI+ 32bpp ARGB. The output size is returned in w and h.
        /// </summary>
        private static byte[] DecodeAndResize(byte[] raw, int maxSide, out int w, out int h)
        {
            using (var ms = new MemoryStream(raw))
            using (var src = System.Drawing.Image.FromStream(ms))
            {
                double scale = 1.0;
                int longest = Math.Max(src.Width, src.Height);
                // Scaling only ever shrinks. A 1200x800 source gets scale 0.5 and becomes 600x400,
                // while a 300x200 source stays at 1.0. A maxSide of 0 or less turns scaling off.
                if (maxSide > 0 && longest > maxSide) scale = (double)maxSide / longest;
                // Clamping to 1 keeps thin images valid. A 2000x1 source rounds to a height of 0,
                // which is raised to 1, giving 600x1.
                w = Math.Max(1, (int)Math.Round(src.Width * scale));
                h = Math.Max(1, (int)Math.Round(src.Height * scale));

                using (var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
                {
                    using (var g = Graphics.FromImage(bmp))
                    {
                        g.Clear(Color.Transparent);
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.DrawImage(src, new Rectangle(0, 0, w, h));
                    }
                    var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly,
                        PixelFormat.Format32bppArgb);
                    try
                    {
                        // Copying row by row through Stride removes any row padding the bitmap may
                        // have.
                        var px = new byte[w * h * 4];
                        for (int y = 0; y < h; y++)
                            Marshal.Copy(data.Scan0 + y * data.Stride, px, y * w * 4, w * 4);
                        return px;
                    }
                    finally { bmp.UnlockBits(data); }
                }
            }
        }

        // 最近色距离里 alpha 差的权重
        private const int AlphaWeight = 6;
        /// <summary>
        /// Key 0 can only come from this folding, because a pixel with nonzero alpha always has a
        /// nonzero top byte.
        /// </summary>
        private const int TransparentKey = 0; // A=0 统一折叠到 0（视觉无差）

        private static uint[] _crcTable;

        /// <summary>
        /// Slot 0 is reserved for transparency when any pixel has alpha 0, leaving maxColors-1
        /// slots for the other colors. Returns a complete PNG file.
        /// </summary>
        private static byte[] EncodePng8(byte[] bgra, int w, int h, int maxColors)
        {
            // 直方图：key = B | G<<8 | R<<16 | A<<24
            var hist = new Dictionary<int, int>();
            bool hasTransparent = false;
            for (int i = 0; i < bgra.Length; i += 4)
            {
                int key = bgra[i + 3] == 0 ? TransparentKey : PackKey(bgra, i);
                if (key == TransparentKey) hasTransparent = true;
                // TryGetValue leaves c at 0 for a new key, so this counts each occurrence.
                int c; hist.TryGetValue(key, out c); hist[key] = c + 1;
            }

            var quantHist = hist;
            if (hasTransparent)
            {
                // Quantizing a copy without the transparent key means it uses no slot from the
                // budget and is never averaged into a box.
                quantHist = new Dictionary<int, int>(hist);
                quantHist.Remove(TransparentKey);
            }

            int paletteBudget = hasTransparent ? maxColors - 1 : maxColors;
            int[] paletteKeys;
            // For example, 200 opaque colors plus transparency fit a budget of 255, so every color
            // keeps its exact value and the mapping is lossless.
            if (quantHist.Count <= paletteBudget)
            {
                paletteKeys = new int[quantHist.Count];
                quantHist.Keys.CopyTo(paletteKeys, 0);
            }
            else
            {
                paletteKeys = MedianCut(quantHist, paletteBudget);
            }

            var finalKeys = paletteKeys;
            int offset = 0;
            if (hasTransparent)
            {
                // Shifting the palette up by one puts the transparent entry at index 0. The offset
                // adds that shift to each mapped index.
                finalKeys = new int[paletteKeys.Length + 1];
                finalKeys[0] = TransparentKey;
                Array.Copy(paletteKeys, 0, finalKeys, 1, paletteKeys.Length);
                offset = 1;
            }

            // 每个直方图颜色 → 最近调色板槽（alpha 加权）
            var map = new Dictionary<int, byte>(hist.Count);
            if (hasTransparent) map[TransparentKey] = 0;
            // Each distinct color is matched once here, so the per-pixel pass below needs only a
            // dictionary lookup. Its keys are built by the same rule as the histogram, so every
            // lookup hits.
            foreach (int key in quantHist.Keys)
                map[key] = (byte)(NearestIndex(paletteKeys, key) + offset);

            var index = new byte[w * h];
            for (int i = 0, p = 0; i < bgra.Length; i += 4, p++)
            {
                int key = bgra[i + 3] == 0 ? TransparentKey : PackKey(bgra, i);
                index[p] = map[key];
            }

            return WritePng8(index, finalKeys, w, h);
        }

        /// <summary>
        /// Packs B, G, R, A into one int with alpha in the top byte. Alpha of 128 or more makes the
        /// int negative, which is harmless because it is only used as a key and unpacked with
        /// masks.
        /// </summary>
        private static int PackKey(byte[] bgra, int i)
        {
            return bgra[i] | (bgra[i + 1] << 8) | (bgra[i + 2] << 16) | (bgra[i + 3] << 24);
        }

        /// <summary>
        /// Searches linearly for the least squared distance, counting the alpha difference
        /// AlphaWeight times. An alpha gap of 10 costs 600, about the same as a red gap of 24.5. On
        /// a tie the earlier index wins, and an exact match stops the search.
        /// </summary>
        private static int NearestIndex(int[] palette, int key)
        {
            int b = key & 0xFF, g = (key >> 8) & 0xFF, r = (key >> 16) & 0xFF, a = (key >> 24) & 0xFF;
            int best = 0;
            long bestDist = long.MaxValue;
            for (int i = 0; i < palette.Length; i++)
            {
                int pb = palette[i] & 0xFF, pg = (palette[i] >> 8) & 0xFF,
                    pr = (palette[i] >> 16) & 0xFF, pa = (palette[i] >> 24) & 0xFF;
                long da = a - pa, dr = r - pr, dg = g - pg, db = b - pb;
                long d = da * da * AlphaWeight + dr * dr + dg * dg + db * db;
                if (d < bestDist) { bestDist = d; best = i; if (d == 0) break; }
            }
            return best;
        }

        /// <summary>
        /// Keeps splitting until there are maxColors boxes or none can be split. The chosen box is
        /// sorted by its widest channel and cut at the middle of its distinct colors, not of its
        /// pixel counts; five colors split into 2 and 3. Each box returns the pixel-weighted mean
        /// of its colors.
        /// </summary>
        private static int[] MedianCut(Dictionary<int, int> hist, int maxColors)
        {
            var keys = new int[hist.Count];
            hist.Keys.CopyTo(keys, 0);
            var boxes = new List<int[]> { keys };

            while (boxes.Count < maxColors)
            {
                // 挑值域最大的色块（ARGB 四通道都算，alpha 值域按 3 倍计）
                int pick = -1, pickChannel = 0, pickRange = 0;
                for (int bi = 0; bi < boxes.Count; bi++)
                {
                    if (boxes[bi].Length < 2) continue;
                    int ch, range;
                    Spread(boxes[bi], out ch, out range);
                    if (range > pickRange) { pickRange = range; pick = bi; pickChannel = ch; }
                }
                // Stops early when every box is a single color or has no spread, so fewer than
                // maxColors entries can come back.
                if (pick < 0 || pickRange == 0) break;

                var box = boxes[pick];
                int shift = pickChannel * 8;
                Array.Sort(box, (x, y) => ((x >> shift) & 0xFF).CompareTo((y >> shift) & 0xFF));
                int half = box.Length / 2;
                var lo = new int[half];
                var hi = new int[box.Length - half];
                Array.Copy(box, 0, lo, 0, half);
                Array.Copy(box, half, hi, 0, hi.Length);
                boxes[pick] = lo;
                boxes.Add(hi);
            }

            var palette = new int[boxes.Count];
            for (int bi = 0; bi < boxes.Count; bi++)
            {
                long sa = 0, sr = 0, sg = 0, sb = 0, weight = 0;
                foreach (int key in boxes[bi])
                {
                    int c = hist[key];
                    sb += (key & 0xFF) * (long)c;
                    sg += ((key >> 8) & 0xFF) * (long)c;
                    sr += ((key >> 16) & 0xFF) * (long)c;
                    sa += ((key >> 24) & 0xFF) * (long)c;
                    weight += c;
                }
                if (weight == 0) weight = 1;
                palette[bi] = (int)(sb / weight) | ((int)(sg / weight) << 8)
                              | ((int)(sr / weight) << 16) | ((int)(sa / weight) << 24);
            }
            return palette;
        }

        /// <summary>
        /// Reports the channel with the largest max-min spread (0 blue through 3 alpha) and that
        /// spread, with the alpha spread tripled. Alpha ranging 0..100 scores 300 and beats red
        /// ranging 0..255. On a tie the lower channel wins.
        /// </summary>
        private static void Spread(int[] box, out int channel, out int range)
        {
            var min = new[] { 255, 255, 255, 255 };
            var max = new[] { 0, 0, 0, 0 };
            foreach (int key in box)
            {
                for (int c = 0; c < 4; c++)
                {
                    int v = (key >> (c * 8)) & 0xFF;
                    if (v < min[c]) min[c] = v;
                    if (v > max[c]) max[c] = v;
                }
            }
            channel = 0;
            range = -1;
            for (int c = 0; c < 4; c++)
            {
                int r = (max[c] - min[c]) * (c == 3 ? 3 : 1);
                if (r > range) { range = r; channel = c; }
            }
        }

        /// <summary>
        /// PLTE stores R, G, B, so the key bytes are reordered. tRNS holds an alpha for every entry
        /// and is written only when some entry is below 255.
        /// </summary>
        private static byte[] WritePng8(byte[] index, int[] palette, int w, int h)
        {
            var plte = new byte[palette.Length * 3];
            var trns = new byte[palette.Length];
            bool needsTrns = false;
            for (int i = 0; i < palette.Length; i++)
            {
                plte[i * 3] = (byte)((palette[i] >> 16) & 0xFF);     // R
                plte[i * 3 + 1] = (byte)((palette[i] >> 8) & 0xFF);  // G
                plte[i * 3 + 2] = (byte)(palette[i] & 0xFF);         // B
                trns[i] = (byte)((palette[i] >> 24) & 0xFF);
                if (trns[i] != 0xFF) needsTrns = true;
            }

            var filtered = FilterRows(index, w, h);

            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);

            var ihdr = new byte[13];
            // Width and height are big-endian. Bit depth 8 with color type 3 means one palette
            // index per byte, matching the index array.
            WriteBe(ihdr, 0, w); WriteBe(ihdr, 4, h);
            ihdr[8] = 8;   // bit depth
            ihdr[9] = 3;   // color type: indexed
            ihdr[10] = 0;  // compression
            ihdr[11] = 0;  // filter
            ihdr[12] = 0;  // no interlace
            WriteChunk(png, "IHDR", ihdr);
            WriteChunk(png, "PLTE", plte);
            if (needsTrns) WriteChunk(png, "tRNS", trns);
            WriteChunk(png, "IDAT", Deflate(filtered));
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>每行做 Sub / None 两种预测取总体最省的一种。</summary>
        private static byte[] FilterRows(byte[] index, int w, int h)
        {
            var stream = new MemoryStream(((w + 1)) * h);
            var rowBuf = new byte[w];
            for (int y = 0; y < h; y++)
            {
                int row = y * w;
                long costNone = 0, costSub = 0;
                for (int x = 0; x < w; x++)
                {
                    byte v = index[row + x];
                    // Sub stores the difference from the left neighbor modulo 256, taking 0 before
                    // the first pixel, so indices 10, 12 become 10, 2.
                    byte diff = (byte)(v - (x > 0 ? index[row + x - 1] : (byte)0));
                    rowBuf[x] = diff;
                    // The cost reads each byte as signed and sums the magnitudes, so 250 costs 6.
                    // On a tie, None is chosen.
                    costNone += v < 128 ? v : 256 - v;
                    costSub += diff < 128 ? diff : 256 - diff;
                }
                if (costSub < costNone)
                {
                    stream.WriteByte(1);
                    stream.Write(rowBuf, 0, w);
                }
                else
                {
                    stream.WriteByte(0);
                    stream.Write(index, row, w);
                }
            }
            return stream.ToArray();
        }

        /// <summary>
        /// Passing false keeps the zlib header and checksum. Output is drained in 64 KB pieces
        /// until the deflater reports it is finished.
        /// </summary>
        private static byte[] Deflate(byte[] data)
        {
            // 带 zlib 头尾的输出即 PNG IDAT 格式
            var deflater = new ICSharpCode.SharpZipLib.Zip.Compression.Deflater(
                ICSharpCode.SharpZipLib.Zip.Compression.Deflater.BEST_COMPRESSION, false);
            deflater.SetInput(data);
            deflater.Finish();
            var ms = new MemoryStream();
            var buf = new byte[64 * 1024];
            while (!deflater.IsFinished)
            {
                int n = deflater.Deflate(buf, 0, buf.Length);
                if (n <= 0) break;
                ms.Write(buf, 0, n);
            }
            return ms.ToArray();
        }

        private static void WriteBe(byte[] buf, int offset, int value)
        {
            buf[offset] = (byte)(value >> 24);
            buf[offset + 1] = (byte)(value >> 16);
            buf[offset + 2] = (byte)(value >> 8);
            buf[offset + 3] = (byte)value;
        }

        /// <summary>
        /// The CRC covers the type and the data but not the length, which is why body joins them.
        /// The type must be four ASCII characters.
        /// </summary>
        private static void WriteChunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4];
            WriteBe(len, 0, data.Length);
            s.Write(len, 0, 4);

            var body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
            Array.Copy(data, 0, body, 4, data.Length);
            s.Write(body, 0, body.Length);

            var crc = new byte[4];
            WriteBe(crc, 0, (int)Crc32(body));
            s.Write(crc, 0, 4);
        }

        /// <summary>
        /// Reflected CRC-32 as PNG requires, starting from all ones and XORed with all ones at the
        /// end.
        /// </summary>
        private static uint Crc32(byte[] data)
        {
            if (_crcTable == null)
            {
                _crcTable = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    _crcTable[n] = c;
                }
            }
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data) crc = _crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFF;
        }
    }
}
