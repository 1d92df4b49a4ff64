// LZMA 编解码（自写，只含调用方用到的成员）：
// Encoder 生成标准 LZMA 流（5 字节属性头由 WriteCoderProperties 写出），用贪心哈希链匹配，
// 只输出字面量与新距离匹配；Decoder 解完整的 LZMA 流（含重复距离与结束标记）。
using System;
using System.Collections.Generic;
using System.IO;

namespace SevenZip
{
    /// <summary>
    /// Property identifiers passed to Encoder.SetCoderProperties; the encoder handles only some of
    /// them and rejects the rest.
    /// </summary>
    public enum CoderPropID
    {
        DefaultProp = 0, DictionarySize, UsedMemorySize, Order, BlockSize, PosStateBits, LitContextBits, LitPosBits,
        NumFastBytes, MatchFinder, MatchFinderCycles, NumPasses, Algorithm, NumThreads, EndMarker
    }

    /// <summary>
    /// Progress callback. Both Code methods call it once, after all data has been processed, never
    /// incrementally.
    /// </summary>
    public interface ICodeProgress
    {
        void SetProgress(long inSize, long outSize);
    }
}

namespace SevenZip.Compression.LZMA
{
    internal static class LzmaBase
    {
        /// <summary>
        /// FullDistances is 1 &lt;&lt; 7 = 128. Distances below it use slot-specific probabilities,
        /// while larger ones use direct bits plus a 4-bit align tree.
        /// </summary>
        public const int NumStates = 12, PosSlotBits = 6, LenToPosStates = 4, AlignBits = 4, StartPosModel = 4, EndPosModel = 14;
        public const int FullDistances = 1 << (EndPosModel >> 1), MatchMinLen = 2, MatchMaxLen = 273;
        /// <summary>
        /// The state machine has 12 states: 0–6 mean the last symbol was a literal, and 7–11 mean
        /// it was a match or rep. After a literal, states 0–3 go to 0, 4–9 drop by 3, and 10–11
        /// drop by 6; for example, state 7 becomes 4.
        /// </summary>
        public static int NextChar(int s) { return s < 4 ? 0 : s < 10 ? s - 3 : s - 6; }
        public static int NextMatch(int s) { return s < 7 ? 7 : 10; }
        public static int NextRep(int s) { return s < 7 ? 8 : 11; }
        public static int NextShortRep(int s) { return s < 7 ? 9 : 11; }
        /// <summary>
        /// Chooses the distance context from the length: 2 gives 0, 3 gives 1, 4 gives 2, and 5 or
        /// more gives 3.
        /// </summary>
        public static int LenState(int len) { return Math.Min(len - MatchMinLen, LenToPosStates - 1); }
        /// <summary>
        /// Probabilities are 11-bit values out of 2048, so 1024 starts every bit at even odds.
        /// </summary>
        public static ushort[] Probs(int n) { ushort[] p = new ushort[n]; for (int i = 0; i < n; i++) p[i] = 1024; return p; }
    }

    /// <summary>区间编码器</summary>
    internal class RangeEncoder
    {
        /// <summary>
        /// _low can hold a carry in bit 32. _cache is the last byte not yet written, and _cacheSize
        /// counts it plus any 0xFF bytes held behind it, because a later carry may still change all
        /// of them.
        /// </summary>
        Stream _s; ulong _low; uint _range = 0xFFFFFFFF; byte _cache; long _cacheSize = 1;
        public RangeEncoder(Stream s) { _s = s; }
        void ShiftLow()
        {
            // A byte is emitted once a carry can no longer change it: either its top byte is below
            // 0xFF or a carry has just happened. The carry is added to the cached byte, and each
            // held 0xFF becomes 0x00 plus the carry.
            if ((uint)_low < 0xFF000000 || (uint)(_low >> 32) == 1)
            {
                byte temp = _cache;
                do { _s.WriteByte((byte)(temp + (_low >> 32))); temp = 0xFF; } while (--_cacheSize != 0);
                _cache = (byte)((uint)_low >> 24);
            }
            _cacheSize++;
            _low = (_low & 0x00FFFFFF) << 8;
        }
        public void Bit(ushort[] p, int i, int bit)
        {
            // p[i] is the probability of a 0 bit, and bound splits the range in that proportion.
            // For example, p = 1024 with the full range gives bound 0x7FFFFC00, roughly half.
            // After each bit, the probability moves 1/32 of the way toward the bit just seen.
            uint bound = (_range >> 11) * p[i];
            if (bit == 0) { _range = bound; p[i] += (ushort)((2048 - p[i]) >> 5); }
            else { _low += bound; _range -= bound; p[i] -= (ushort)(p[i] >> 5); }
            // The range is kept at or above 2^24 by shifting out top bytes, which preserves
            // precision for the next split.
            while (_range < (1u << 24)) { _range <<= 8; ShiftLow(); }
        }
        public void Direct(uint v, int n)
        {
            // Encodes bits with a fixed even probability, most significant first; each bit halves
            // the range.
            for (int i = n - 1; i >= 0; i--)
            {
                _range >>= 1;
                if (((v >> i) & 1) != 0) _low += _range;
                if (_range < (1u << 24)) { _range <<= 8; ShiftLow(); }
            }
        }
        public void Tree(ushort[] p, int off, int bits, int sym)
        {
            int m = 1;
            // Bits go most significant first, and m is the 1-based node index. For bits = 3 and
            // sym = 5 (binary 101), the probabilities used are at off + 1, off + 3 and off + 6.
            for (int i = bits - 1; i >= 0; i--) { int b = (sym >> i) & 1; Bit(p, off + m, b); m = (m << 1) | b; }
        }
        public void ReverseTree(ushort[] p, int off, int bits, int sym)
        {
            int m = 1;
            // The same tree walk, but least significant bit first.
            for (int i = 0; i < bits; i++) { int b = sym & 1; Bit(p, off + m, b); m = (m << 1) | b; sym >>= 1; }
        }
        /// <summary>
        /// Five shifts push out all four bytes of _low plus the cached byte, which ends the stream.
        /// </summary>
        public void Flush() { for (int i = 0; i < 5; i++) ShiftLow(); }
    }

    /// <summary>区间解码器</summary>
    internal class RangeDecoder
    {
        Stream _s; uint _range = 0xFFFFFFFF, _code;
        /// <summary>
        /// Loads 5 bytes: the first is the encoder's leading cache byte, and the next four fill
        /// _code.
        /// </summary>
        public RangeDecoder(Stream s) { _s = s; for (int i = 0; i < 5; i++) _code = (_code << 8) | Next(); }
        /// <summary>
        /// Running out of input raises EndOfStreamException, which Decoder.Code treats as the end
        /// of data when no output size is given.
        /// </summary>
        uint Next() { int b = _s.ReadByte(); if (b < 0) throw new EndOfStreamException(); return (uint)b; }
        public int Bit(ushort[] p, int i)
        {
            uint bound = (_range >> 11) * p[i]; int bit;
            // Mirrors RangeEncoder.Bit exactly, including the probability update, so both sides
            // keep identical models.
            if (_code < bound) { _range = bound; p[i] += (ushort)((2048 - p[i]) >> 5); bit = 0; }
            else { _code -= bound; _range -= bound; p[i] -= (ushort)(p[i] >> 5); bit = 1; }
            if (_range < (1u << 24)) { _range <<= 8; _code = (_code << 8) | Next(); }
            return bit;
        }
        public uint Direct(int n)
        {
            uint r = 0;
            for (int i = 0; i < n; i++)
            {
                _range >>= 1;
                uint t = _code >= _range ? 1u : 0u;
                if (t == 1) _code -= _range;
                r = (r << 1) | t;
                if (_range < (1u << 24)) { _range <<= 8; _code = (_code << 8) | Next(); }
            }
            return r;
        }
        public int Tree(ushort[] p, int off, int bits)
        {
            int m = 1;
            for (int i = 0; i < bits; i++) m = (m << 1) | Bit(p, off + m);
            // m starts at 1, so the leading 1 bit is stripped here; for example, reading 101
            // leaves m = 13 and returns 5.
            return m - (1 << bits);
        }
        public int ReverseTree(ushort[] p, int off, int bits)
        {
            int m = 1, sym = 0;
            // Bits arrive least significant first, so bit i is placed at position i.
            for (int i = 0; i < bits; i++) { int b = Bit(p, off + m); m = (m << 1) | b; sym |= b << i; }
            return sym;
        }
    }

    /// <summary>长度编码表（choice/choice2/low/mid/high）</summary>
    internal class LenModel
    {
        /// <summary>
        /// Choice[0] picks Low versus the rest, and Choice[1] picks Mid versus High. Low and Mid
        /// hold one 8-entry tree per position state, while High is one 256-entry tree shared by all
        /// position states.
        /// </summary>
        public ushort[] Choice = LzmaBase.Probs(2), Low, Mid, High = LzmaBase.Probs(256);
        public LenModel(int posStates) { Low = LzmaBase.Probs(posStates << 3); Mid = LzmaBase.Probs(posStates << 3); }
        public void Encode(RangeEncoder rc, int len, int posState)
        {
            len -= LzmaBase.MatchMinLen;
            // Lengths 2–9 go to Low, 10–17 to Mid and 18–273 to High. For example, length 12
            // becomes 10 after subtracting 2, so it is sent as bits 1, 0 and then 2 in the Mid
            // tree.
            if (len < 8) { rc.Bit(Choice, 0, 0); rc.Tree(Low, posState << 3, 3, len); }
            else if (len < 16) { rc.Bit(Choice, 0, 1); rc.Bit(Choice, 1, 0); rc.Tree(Mid, posState << 3, 3, len - 8); }
            else { rc.Bit(Choice, 0, 1); rc.Bit(Choice, 1, 1); rc.Tree(High, 0, 8, len - 16); }
        }
        public int Decode(RangeDecoder rc, int posState)
        {
            // Reverses Encode by adding back the minimum length of 2 and the tree's base of 8 or
            // 16.
            if (rc.Bit(Choice, 0) == 0) return LzmaBase.MatchMinLen + rc.Tree(Low, posState << 3, 3);
            if (rc.Bit(Choice, 1) == 0) return LzmaBase.MatchMinLen + 8 + rc.Tree(Mid, posState << 3, 3);
            return LzmaBase.MatchMinLen + 16 + rc.Tree(High, 0, 8);
        }
    }

    /// <summary>编码/解码共用的概率模型</summary>
    internal class LzmaModel
    {
        public int Lc, Lp, Pb;
        public ushort[] IsMatch, IsRep, IsRepG0, IsRepG1, IsRepG2, IsRep0Long, Literal, PosSlot, SpecPos, Align;
        public LenModel Len, RepLen;
        public LzmaModel(int lc, int lp, int pb)
        {
            Lc = lc; Lp = lp; Pb = pb;
            int ps = 1 << pb;
            // IsMatch and IsRep0Long are indexed by state * 16 + posState, and the other rep flags
            // by state alone.
            IsMatch = LzmaBase.Probs(LzmaBase.NumStates << 4); IsRep = LzmaBase.Probs(LzmaBase.NumStates);
            IsRepG0 = LzmaBase.Probs(LzmaBase.NumStates); IsRepG1 = LzmaBase.Probs(LzmaBase.NumStates); IsRepG2 = LzmaBase.Probs(LzmaBase.NumStates);
            IsRep0Long = LzmaBase.Probs(LzmaBase.NumStates << 4);
            // Each literal context has 0x300 = 768 probabilities: 256 for the plain literal tree
            // and 512 for the two match-byte variants.
            Literal = LzmaBase.Probs(0x300 << (lc + lp));
            PosSlot = LzmaBase.Probs(LzmaBase.LenToPosStates << LzmaBase.PosSlotBits);
            SpecPos = LzmaBase.Probs(LzmaBase.FullDistances - LzmaBase.EndPosModel);
            Align = LzmaBase.Probs(1 << LzmaBase.AlignBits);
            Len = new LenModel(ps); RepLen = new LenModel(ps);
        }
        /// <summary>
        /// The context index combines the low Lp bits of the position with the top Lc bits of the
        /// previous byte. For example, Lc = 3, Lp = 0 and previous byte 0xE1 give context 7, so the
        /// base is 0x300 * 7 = 5376.
        /// </summary>
        public int LitBase(long pos, byte prev) { return 0x300 * ((int)((pos & ((1 << Lp) - 1)) << Lc) + (prev >> (8 - Lc))); }
    }

    public class Encoder
    {
        /// <summary>
        /// The defaults are a 4 MiB dictionary, lc 3, lp 0, pb 2, and 32 bytes as the longest match
        /// the search looks for.
        /// </summary>
        int _dictSize = 1 << 22, _lc = 3, _lp = 0, _pb = 2, _fastBytes = 32;
        bool _eos;

        /// <summary>
        /// ids and props are parallel arrays. Algorithm and MatchFinder are accepted and ignored,
        /// and any other id not listed here throws.
        /// </summary>
        public void SetCoderProperties(CoderPropID[] ids, object[] props)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                object v = props[i];
                switch (ids[i])
                {
                    case CoderPropID.DictionarySize: _dictSize = Math.Max(1, Convert.ToInt32(v)); break;
                    case CoderPropID.PosStateBits: _pb = Check(Convert.ToInt32(v), 4); break;
                    case CoderPropID.LitContextBits: _lc = Check(Convert.ToInt32(v), 8); break;
                    case CoderPropID.LitPosBits: _lp = Check(Convert.ToInt32(v), 4); break;
                    // Out-of-range values are clamped into 5..273 rather than rejected.
                    case CoderPropID.NumFastBytes: _fastBytes = Math.Max(5, Math.Min(LzmaBase.MatchMaxLen, Convert.ToInt32(v))); break;
                    case CoderPropID.EndMarker: _eos = Convert.ToBoolean(v); break;
                    case CoderPropID.Algorithm:
                    case CoderPropID.MatchFinder: break;
                    default: throw new ArgumentException("Unsupported property " + ids[i]);
                }
            }
        }
        static int Check(int v, int max) { if (v < 0 || v > max) throw new ArgumentOutOfRangeException(); return v; }

        public void WriteCoderProperties(Stream outStream)
        {
            // Writes the standard properties byte followed by the dictionary size in little-endian
            // order. The defaults give (2*5 + 0)*9 + 3 = 93 (0x5D).
            outStream.WriteByte((byte)((_pb * 5 + _lp) * 9 + _lc));
            for (int i = 0; i < 4; i++) outStream.WriteByte((byte)(_dictSize >> (8 * i)));
        }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            // The whole input is buffered before encoding. A negative inSize reads to the end;
            // otherwise one Read call of up to inSize bytes supplies the input. outSize is not
            // used.
            MemoryStream ms = new MemoryStream();
            if (inSize < 0) inStream.CopyTo(ms);
            else { byte[] b = new byte[inSize]; int n = inStream.Read(b, 0, b.Length); ms.Write(b, 0, n); }
            byte[] data = ms.ToArray();
            // The start position lets the progress callback report how many compressed bytes this
            // call wrote.
            long start = outStream.Position;

            LzmaModel m = new LzmaModel(_lc, _lp, _pb);
            RangeEncoder rc = new RangeEncoder(outStream);
            int state = 0, rep0 = 0, pbMask = (1 << _pb) - 1;
            // Hash chains over 3-byte prefixes: head holds the newest position for each hash (-1
            // for none), and prev links each position to the previous one with the same hash.
            const int HashSize = 1 << 16;
            int[] head = new int[HashSize]; int[] prev = new int[data.Length];
            for (int i = 0; i < HashSize; i++) head[i] = -1;
            int pos = 0;
            Action<int> insert = p =>
            {
                // The last two positions have no 3-byte prefix, so they are never inserted.
                if (p + 2 >= data.Length) return;
                int h = ((data[p] << 8) ^ (data[p + 1] << 4) ^ data[p + 2]) & (HashSize - 1);
                prev[p] = head[h]; head[h] = p;
            };
            while (pos < data.Length)
            {
                int posState = pos & pbMask;
                int bestLen = 0, bestDist = 0;
                if (pos + 2 < data.Length)
                {
                    int h = ((data[pos] << 8) ^ (data[pos + 1] << 4) ^ data[pos + 2]) & (HashSize - 1);
                    int maxLen = Math.Min(_fastBytes, data.Length - pos);
                    // Walks the chain newest first, trying at most 64 candidates. LZMA distances
                    // are zero-based, so dist 0 means the byte just before pos.
                    for (int c = head[h], tries = 0; c >= 0 && tries < 64; c = prev[c], tries++)
                    {
                        int dist = pos - c - 1;
                        // Chains only get older, so once one candidate falls outside the
                        // dictionary, all later ones do too.
                        if (dist >= _dictSize) break;
                        int l = 0;
                        while (l < maxLen && data[c + l] == data[pos + l]) l++;
                        // The comparison may run into bytes at or past pos, which allows
                        // overlapping matches such as a long run of one byte. The search stops
                        // early once a match reaches the length cap.
                        if (l > bestLen) { bestLen = l; bestDist = dist; if (l == maxLen) break; }
                    }
                }
                // A two-byte match is used only at a short distance; everything else is coded as a
                // literal.
                if (bestLen >= 3 || bestLen == 2 && bestDist < 128)
                {
                    // Only new-distance matches are emitted (IsRep 0), so rep0 serves only as the
                    // reference byte for later matched literals.
                    rc.Bit(m.IsMatch, (state << 4) + posState, 1);
                    rc.Bit(m.IsRep, state, 0);
                    m.Len.Encode(rc, bestLen, posState);
                    EncodeDist(rc, m, (uint)bestDist, bestLen);
                    rep0 = bestDist; state = LzmaBase.NextMatch(state);
                    // Every covered position is added to the hash chains so that later searches
                    // can find it.
                    for (int k = 0; k < bestLen; k++) insert(pos + k);
                    pos += bestLen;
                }
                else
                {
                    rc.Bit(m.IsMatch, (state << 4) + posState, 0);
                    byte cur = data[pos];
                    int lb = m.LitBase(pos, pos > 0 ? data[pos - 1] : (byte)0);
                    // After a literal, the byte is coded with a plain 8-bit tree; after a match
                    // (state 7 or above), it is coded as a matched literal.
                    if (state < 7) rc.Tree(m.Literal, lb, 8, cur);
                    else
                    {
                        // While the bits agree with the byte at the last match distance, the 0x100
                        // or 0x200 sub-table chosen by that byte's bit is used; after the first
                        // mismatch, the plain table is used.
                        int matchByte = pos - rep0 - 1 >= 0 ? data[pos - rep0 - 1] : 0;
                        int ctx = 1; bool same = true;
                        for (int i = 7; i >= 0; i--)
                        {
                            int bit = (cur >> i) & 1, idx = ctx;
                            if (same) { int mb = (matchByte >> i) & 1; idx += (1 + mb) << 8; same = mb == bit; }
                            rc.Bit(m.Literal, lb + idx, bit);
                            ctx = (ctx << 1) | bit;
                        }
                    }
                    state = LzmaBase.NextChar(state);
                    insert(pos);
                    pos++;
                }
            }
            // The end marker is a match of length 2 with distance 0xFFFFFFFF. It falls in slot 63,
            // and the decoder recognises it and stops.
            if (_eos)
            {
                int posState = pos & pbMask;
                rc.Bit(m.IsMatch, (state << 4) + posState, 1);
                rc.Bit(m.IsRep, state, 0);
                m.Len.Encode(rc, LzmaBase.MatchMinLen, posState);
                EncodeDist(rc, m, 0xFFFFFFFF, LzmaBase.MatchMinLen);
            }
            // Flush writes out the bytes the encoder still holds, so it must come after the last
            // symbol.
            rc.Flush();
            // Reports the input length and the number of bytes written by this call.
            if (progress != null) progress.SetProgress(data.Length, outStream.Position - start);
        }

        static void EncodeDist(RangeEncoder rc, LzmaModel m, uint dist, int len)
        {
            // The slot is coded with a 6-bit tree chosen by LenState(len); slots 0–3 are the
            // distance itself.
            int slot = PosSlot(dist);
            rc.Tree(m.PosSlot, LzmaBase.LenState(len) << LzmaBase.PosSlotBits, LzmaBase.PosSlotBits, slot);
            if (slot < LzmaBase.StartPosModel) return;
            // Slot s ≥ 4 covers distances starting at (2 | s&1) << footer, with footer = s/2 - 1
            // extra bits. For example, distance 100 is slot 13: footer 5, base 96 and reduced 4,
            // sent through SpecPos at offset 96 - 13 - 1 = 82.
            int footer = (slot >> 1) - 1;
            uint baseVal = (uint)((2 | (slot & 1)) << footer);
            uint reduced = dist - baseVal;
            if (slot < LzmaBase.EndPosModel) rc.ReverseTree(m.SpecPos, (int)baseVal - slot - 1, footer, (int)reduced);
            else
            {
                // For large distances, the upper footer-4 bits are sent directly and the low 4
                // bits through the Align tree. For example, distance 1000 is slot 19 with base 768
                // and reduced 232, so 14 goes as 4 direct bits and 8 goes reversed through Align.
                rc.Direct(reduced >> LzmaBase.AlignBits, footer - LzmaBase.AlignBits);
                rc.ReverseTree(m.Align, 0, LzmaBase.AlignBits, (int)(reduced & 15));
            }
        }

        static int PosSlot(uint dist)
        {
            // n is the highest set bit, and the slot adds the next bit below it; for example, 100
            // has n = 6 and next bit 1, giving slot 13.
            if (dist < 4) return (int)dist;
            int n = 31; while ((dist >> n) == 0) n--;
            return 2 * n + (int)((dist >> (n - 1)) & 1);
        }
    }

    public class Decoder
    {
        /// <summary>
        /// These defaults apply only until SetDecoderProperties is called; Code uses whatever
        /// values are set at the time.
        /// </summary>
        int _lc = 3, _lp = 0, _pb = 2; uint _dictSize = 1;

        public void SetDecoderProperties(byte[] props)
        {
            // Expects at least the 5-byte header written by WriteCoderProperties; any extra bytes
            // are ignored.
            if (props == null || props.Length < 5) throw new ArgumentException("LZMA properties");
            int d = props[0];
            // Valid property bytes are below 9*5*5 = 225. For example, 93 decodes to lc 3, lp 0
            // and pb 2. A dictionary size of zero is raised to 1.
            if (d >= 9 * 5 * 5) throw new ArgumentException("LZMA properties");
            _lc = d % 9; d /= 9; _lp = d % 5; _pb = d / 5;
            _dictSize = Math.Max(1u, BitConverter.ToUInt32(props, 1));
        }

        /// <summary>outSize 为 -1 时解到结束标记（或输入结束）为止</summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            LzmaModel m = new LzmaModel(_lc, _lp, _pb);
            RangeDecoder rc = new RangeDecoder(inStream);
            // The entire output is kept in this list and serves as the dictionary, so nothing
            // reaches outStream until decoding finishes. inSize is not used.
            List<byte> win = new List<byte>();
            int state = 0, pbMask = (1 << _pb) - 1;
            // These are the last four match distances, with the most recent in rep0.
            uint rep0 = 0, rep1 = 0, rep2 = 0, rep3 = 0;
            long pos = 0;
            try
            {
                while (outSize < 0 || pos < outSize)
                {
                    int posState = (int)(pos & pbMask);
                    if (rc.Bit(m.IsMatch, (state << 4) + posState) == 0)
                    {
                        int lb = m.LitBase(pos, pos > 0 ? win[(int)pos - 1] : (byte)0);
                        int sym = 1;
                        if (state >= 7)
                        {
                            // A matched literal mirrors the encoder: it uses the byte at rep0
                            // until the first decoded bit differs, then switches to the plain
                            // table.
                            int matchByte = win[(int)(pos - rep0 - 1)];
                            do
                            {
                                int mb = (matchByte >> 7) & 1; matchByte <<= 1;
                                int bit = rc.Bit(m.Literal, lb + ((1 + mb) << 8) + sym);
                                sym = (sym << 1) | bit;
                                if (mb != bit) { while (sym < 0x100) sym = (sym << 1) | rc.Bit(m.Literal, lb + sym); break; }
                            } while (sym < 0x100);
                        }
                        else while (sym < 0x100) sym = (sym << 1) | rc.Bit(m.Literal, lb + sym);
                        win.Add((byte)sym); pos++;
                        state = LzmaBase.NextChar(state);
                        continue;
                    }
                    int len;
                    if (rc.Bit(m.IsRep, state) == 1)
                    {
                        // A rep match needs earlier output to refer to.
                        if (pos == 0) throw new InvalidDataException();
                        if (rc.Bit(m.IsRepG0, state) == 0)
                        {
                            // IsRep0Long 0 means a short rep, which copies one byte from distance
                            // rep0.
                            if (rc.Bit(m.IsRep0Long, (state << 4) + posState) == 0)
                            {
                                state = LzmaBase.NextShortRep(state);
                                win.Add(win[(int)(pos - rep0 - 1)]); pos++;
                                continue;
                            }
                        }
                        else
                        {
                            // The chosen distance moves to the front and the ones ahead of it
                            // shift back. For example, picking rep3 gives rep0 = old rep3, rep1 =
                            // old rep0, rep2 = old rep1 and rep3 = old rep2.
                            uint d;
                            if (rc.Bit(m.IsRepG1, state) == 0) d = rep1;
                            else
                            {
                                if (rc.Bit(m.IsRepG2, state) == 0) d = rep2;
                                else { d = rep3; rep3 = rep2; }
                                rep2 = rep1;
                            }
                            rep1 = rep0; rep0 = d;
                        }
                        len = m.RepLen.Decode(rc, posState);
                        state = LzmaBase.NextRep(state);
                    }
                    else
                    {
                        // For a new distance, the history shifts back by one before rep0 is
                        // replaced.
                        rep3 = rep2; rep2 = rep1; rep1 = rep0;
                        len = m.Len.Decode(rc, posState);
                        state = LzmaBase.NextMatch(state);
                        // The slot's context depends on the length just decoded, matching
                        // EncodeDist.
                        int slot = rc.Tree(m.PosSlot, LzmaBase.LenState(len) << LzmaBase.PosSlotBits, LzmaBase.PosSlotBits);
                        if (slot >= LzmaBase.StartPosModel)
                        {
                            int footer = (slot >> 1) - 1;
                            rep0 = (uint)((2 | (slot & 1)) << footer);
                            if (slot < LzmaBase.EndPosModel) rep0 += (uint)rc.ReverseTree(m.SpecPos, (int)rep0 - slot - 1, footer);
                            else rep0 += (rc.Direct(footer - LzmaBase.AlignBits) << LzmaBase.AlignBits) + (uint)rc.ReverseTree(m.Align, 0, LzmaBase.AlignBits);
                        }
                        else rep0 = (uint)slot;
                        // The end marker is checked before validation, because 0xFFFFFFFF would
                        // otherwise fail the distance check.
                        if (rep0 == 0xFFFFFFFF) break;
                        if (rep0 >= pos || rep0 >= _dictSize) throw new InvalidDataException("LZMA distance");
                    }
                    // Copying byte by byte lets a match overlap its own output; for example, rep0
                    // = 0 repeats the last byte len times. The copy also stops at outSize.
                    for (int i = 0; i < len && (outSize < 0 || pos < outSize); i++) { win.Add(win[(int)(pos - rep0 - 1)]); pos++; }
                }
            }
            catch (EndOfStreamException)
            {
                // With a known size, running out of input is an error; with outSize -1, it ends
                // decoding and the output so far is kept.
                if (outSize >= 0) throw;
            }
            byte[] outBytes = win.ToArray();
            outStream.Write(outBytes, 0, outBytes.Length);
            // Progress reports the input stream's position and the decoded length.
            if (progress != null) progress.SetProgress(inStream.Position, outBytes.Length);
        }
    }
}
