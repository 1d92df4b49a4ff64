/*
 * Compresses a byte array into an LZO1X-style stream for the compressed image frames. A hash of
 * each three-byte sequence indexes a chain of earlier positions, and the best match found within a
 * bounded walk is emitted after the pending literal run. The stream ends with the 0x11 0x00 0x00
 * end marker. Matches are taken only when the pending literal run is empty or at least four bytes
 * long, because EmitLiterals accepts runs of one to three bytes only at the very start of the
 * output.
 */
using System;
using System.Collections.Generic;

namespace Vellevia.UsbDev {

    /// <summary>
    /// LZO1X 压缩。
    /// </summary>
    internal static class JcLzo1x {
        private const int MIN_MATCH = 3;
        private const int M4_MAX_OFFSET = 2048;
        private const int M3A_MAX_OFFSET = 16384;
        private const int M3B_BASE = 0x4001;
        private const int M3B_MAX_OFFSET = 49152;
        private const int D_BITS = 14;
        private const int D_SIZE = 1 << D_BITS;
        private const int D_MASK = D_SIZE - 1;
        private const int CHAIN = 32;

        public static byte[] Compress(byte[] src) {
            int n = src.Length;
            List<byte> dst = new List<byte>(n + n / 8 + 128);
            // An empty input still produces the end marker on its own.
            if (n == 0) { dst.Add(0x11); dst.Add(0); dst.Add(0); return dst.ToArray(); }

            // head maps a hash to the latest position that had it, and nxt links each position to
            // the previous one with the same hash; -1 ends a chain.
            int[] head = new int[D_SIZE];
            int[] nxt = new int[n];
            for (int i = 0; i < head.Length; i++) head[i] = -1;
            for (int i = 0; i < nxt.Length; i++) nxt[i] = -1;

            int anchor = 0, lit = 0, ip = 0;
            while (ip < n) {
                // Matches must stop four bytes before the end: with n=100 and ip=50, a match
                // covers at most 46 bytes. Positions with fewer than three such bytes are taken as
                // literals.
                int remain = n - (ip + 4);
                if (ip + MIN_MATCH > n || remain < 3) { ip++; lit++; continue; }
                int h = Hash3(src, ip);
                int prev = head[h];
                nxt[ip] = prev;
                head[h] = ip;

                int bestLen = 0, bestOff = 0, steps = CHAIN;
                // Walks at most 32 earlier positions, newest first. An offset of 49152 or more
                // ends the search, and offset 0x4001 is never chosen. A candidate is skipped
                // cheaply when the byte at the current best length, or the one before it, differs.
                for (int c = prev; c >= 0 && steps-- > 0; c = nxt[c]) {
                    int off = ip - c;
                    if (off <= 0) break;
                    if (off >= M3B_MAX_OFFSET) break;
                    if (off == M3B_BASE) continue;
                    if (src[c + bestLen] != src[ip + bestLen]) continue;
                    if (bestLen > 0 && src[c + bestLen - 1] != src[ip + bestLen - 1]) continue;
                    int l = MatchLen(src, c, ip, remain);
                    // A match of 64 bytes or more is taken at once without walking further.
                    if (l > bestLen) { bestLen = l; bestOff = off; if (bestLen >= 64) break; }
                }

                if (bestLen >= MIN_MATCH && (lit == 0 || lit >= 4)) {
                    EmitLiterals(dst, src, anchor, lit, dst.Count == 0);
                    EmitMatch(dst, bestOff, bestLen);
                    // Positions inside the match are hashed too, so later matches can refer back
                    // into it.
                    for (int k = 1; k < bestLen; k++) {
                        int ip1 = ip + k;
                        if (ip1 + MIN_MATCH > n) break;
                        int h1 = Hash3(src, ip1);
                        nxt[ip1] = head[h1];
                        head[h1] = ip1;
                    }
                    ip += bestLen;
                    anchor = ip;
                    lit = 0;
                } else {
                    ip++;
                    lit++;
                }
            }

            // Whatever follows the last match goes out as the final literal run.
            lit = n - anchor;
            EmitLiterals(dst, src, anchor, lit, dst.Count == 0);
            dst.Add(0x11); dst.Add(0); dst.Add(0);
            return dst.ToArray();
        }

        private static int Hash3(byte[] s, int p) {
            uint v = ((uint)s[p] << 16) | ((uint)s[p + 1] << 8) | s[p + 2];
            v = (v * 10378139u) >> 10;
            return (int)v & D_MASK;
        }

        private static int MatchLen(byte[] s, int a, int b, int maxLen) {
            int i = 0;
            while (i < maxLen && s[a + i] == s[b + i]) i++;
            return i;
        }

        private static void EmitLiterals(List<byte> op, byte[] src, int start, int lit, bool atStreamStart) {
            if (lit <= 0) return;
            // A run of one to three literals uses the first-byte form 17+lit; two literals give
            // 19.
            if (lit <= 3) {
                if (!atStreamStart) throw new InvalidOperationException("JcLzo1x: 字面量运行 " + lit + " 落在 [1,3]，只能出现在流首");
                op.Add((byte)(17 + lit));
                for (int k = 0; k < lit; k++) op.Add(src[start + k]);
                return;
            }
            // A run of 4..18 bytes stores lit-3 in one byte. Beyond 18, a zero byte is followed by
            // one zero per extra 255 and then the remainder, so 300 literals give 0, 0, 27.
            if (lit <= 18) {
                op.Add((byte)(lit - 3));
            } else {
                int rem = lit - 3 - 15;
                op.Add(0);
                while (rem > 255) { op.Add(0); rem -= 255; }
                op.Add((byte)rem);
            }
            for (int k = 0; k < lit; k++) op.Add(src[start + k]);
        }

        private static void EmitMatch(List<byte> op, int off, int len) {
            if (off <= M4_MAX_OFFSET && len <= 8) {
                // The two-byte form covers offsets up to 2048 and lengths up to 8; offset 10 with
                // length 5 gives 132 then 1.
                int b1 = ((len - 1) << 5) | (((off - 1) & 7) << 2);
                op.Add((byte)b1);
                op.Add((byte)((off - 1) >> 3));
            } else if (off <= M3A_MAX_OFFSET) {
                // Offsets up to 16384 write 32|(len-2) for lengths up to 33, otherwise 32 plus a
                // 255-run of len-33. Then (off-1)<<2 follows little-endian, so offset 3000 with
                // length 10 gives 40, 0xDC, 0x2E.
                int dv = (off - 1) << 2;
                if (len <= 33) op.Add((byte)(CHAIN | (len - 2)));
                else { op.Add(CHAIN); WriteLen255(op, len - 33); }
                op.Add((byte)(dv & 0xFF));
                op.Add((byte)((dv >> 8) & 0xFF));
            } else {
                // Farther offsets subtract 16384 and move a further 16384 into bit 0x08 of the
                // 0x10 marker byte. Lengths up to 9 sit in the low bits; longer ones follow as a
                // 255-run of len-9.
                int o = off - 16384;
                int hb = 0;
                if (o >= 16384) { hb = 8; o -= 16384; }
                int dv = o << 2;
                int b0 = 0x10 | hb;
                if (len <= 9) b0 |= (len - 2);
                op.Add((byte)b0);
                if (len > 9) WriteLen255(op, len - 2 - 7);
                op.Add((byte)(dv & 0xFF));
                op.Add((byte)((dv >> 8) & 0xFF));
            }
        }

        private static void WriteLen255(List<byte> op, int x) {
            // Each zero byte adds 255 to the length and the final byte holds the remainder, so
            // x=300 gives 0, 45.
            while (x > 255) { op.Add(0); x -= 255; }
            op.Add((byte)x);
        }
    }
}
