/*
 * Builds and splits byte frames laid out as 55 55, a command byte, a length, the payload, an XOR
 * checksum, then AA AA. Build writes one frame and gets its checksum from Crc8. Parse walks a
 * received buffer, checks the header, length, tail and Crc8 checksum of each frame, and returns
 * every valid frame as a JcFrameItem. CmdOf reads only the command byte of a buffer that starts
 * with the header. Hex formats bytes for logging.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Vellevia.UsbDev
{
    // 分帧/构造工具: 55 55 cmd len [data] crc AA AA
    internal static class JcFrame
    {
        public const byte H0 = 0x55, H1 = 0x55, T0 = 0xAA, T1 = 0xAA;

        /// <summary>
        /// XORs the command, the length byte(s) and every payload byte together; with len16 the
        /// high length byte is folded in as well. Example: cmd 0x10, len 2, data 01 02 gives
        /// 0x10^0x02^0x01^0x02 = 0x11.
        /// </summary>
        public static byte Crc8(byte cmd, int len, byte[] data, int dataOff, int dataLen, bool len16)
        {
            byte c = cmd;
            if (len16) c = (byte)(c ^ ((len >> 8) & 0xFF));
            c = (byte)(c ^ (len & 0xFF));
            if (data != null)
                for (int i = 0; i < dataLen; i++) c = (byte)(c ^ data[dataOff + i]);
            return c;
        }

        public static byte[] Build(byte cmd, byte[] data)
        {
            return Build(cmd, data, 0, data == null ? 0 : data.Length, false);
        }

        public static byte[] Build(byte cmd, byte[] data, bool len16)
        {
            return Build(cmd, data, 0, data == null ? 0 : data.Length, len16);
        }

        public static byte[] Build(byte cmd, byte[] data, int off, int len, bool len16)
        {
            // The length field is one byte, or two big-endian bytes when len16 is set. Parse reads
            // only a one-byte length, so it recognises frames built with len16 false.
            MemoryStream ms = new MemoryStream(len + 16);
            ms.WriteByte(H0); ms.WriteByte(H1);
            ms.WriteByte(cmd);
            if (len16) {
                ms.WriteByte((byte)((len >> 8) & 0xFF));
                ms.WriteByte((byte)(len & 0xFF));
            } else ms.WriteByte((byte)(len & 0xFF));
            if (len > 0 && data != null) ms.Write(data, off, len);
            ms.WriteByte(Crc8(cmd, len, data, off, len, len16));
            ms.WriteByte(T0); ms.WriteByte(T1);
            return ms.ToArray();
        }

        public static byte CmdOf(byte[] r)
        {
            // A null, too-short or headerless buffer yields 0xFF instead of a command.
            if (r == null || r.Length < 3) return 0xFF;
            if (r[0] != H0 || r[1] != H1) return 0xFF;
            return r[2];
        }

        public static List<JcFrameItem> Parse(byte[] s, bool strict)
        {
            List<JcFrameItem> list = new List<JcFrameItem>();
            if (s == null) return list;
            int i = 0;
            // Seven bytes is the smallest frame: two header bytes, cmd, len, crc and two tail
            // bytes. In strict mode the first bad frame ends parsing; otherwise the scan retries
            // one byte later, so stray bytes between frames are skipped.
            while (i + 7 <= s.Length) {
                if (s[i] != H0 || s[i + 1] != H1) { if (strict) break; i++; continue; }
                byte cmd = s[i + 2];
                int len = s[i + 3];
                if (i + 4 + len + 3 > s.Length) { if (strict) break; i++; continue; }
                byte[] body = new byte[len];
                Array.Copy(s, i + 4, body, 0, len);
                byte crc = s[i + 4 + len];
                if (s[i + 5 + len] != T0 || s[i + 6 + len] != T1) { if (strict) break; i++; continue; }
                if (Crc8(cmd, len, body, 0, len, false) != crc) { if (strict) break; i++; continue; }
                list.Add(new JcFrameItem(cmd, body));
                // A valid frame advances the scan past all of its 7 + len bytes.
                i += 7 + len;
            }
            return list;
        }

        public static string Hex(byte[] b, int max)
        {
            if (b == null) return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int n = Math.Min(b.Length, max);
            // Example: bytes {1, 2, 3} with max 2 give "01 02 ..."; Trim drops only the trailing
            // space when nothing is cut.
            for (int i = 0; i < n; i++) { sb.Append(b[i].ToString("X2")); sb.Append(' '); }
            if (b.Length > max) sb.Append("...");
            return sb.ToString().Trim();
        }
    }

    internal sealed class JcFrameItem
    {
        public byte Cmd;
        public byte[] Body;
        public JcFrameItem(byte cmd, byte[] body) { Cmd = cmd; Body = body; }
    }
}
