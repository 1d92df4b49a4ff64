/*
 * Looks up material parameter records by Mat_ID and packs one record into a fixed 195-byte binary
 * packet. The records come from an embedded JSON resource that is parsed once, on the first Find
 * call, into a dictionary shared by all callers. BuildPacket does not depend on that table, so it
 * works on any GXMatParam, including one built by hand. If the resource is missing or fails to
 * parse, the table stays empty and every lookup returns null.
 */
namespace Vellevia.UsbDev
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// One material record. Newtonsoft.Json fills it by matching JSON property names to these
    /// property names. BuildPacket narrows each int to a byte or ushort, so only the low 8 or 16
    /// bits reach the packet.
    /// </summary>
    public class GXMatParam
    {
        public int Mat_ID { get; set; }
        public int Machine_Type { get; set; }
        public int Customer_ID { get; set; }
        public int Label_Style { get; set; }
        public int Ribbon_Color { get; set; }
        public int Label_Color { get; set; }
        public int Mat_Type { get; set; }
        public int Prg_Sig { get; set; }
        public int Label_Gap { get; set; }
        public int Label_Width { get; set; }
        public int Label_Length { get; set; }
        public int Label_Tail { get; set; }
        public int B1_Bom { get; set; }
        public int B1_Ahead { get; set; }
        public int B1_Width { get; set; }
        public int B1_Length { get; set; }
        public int B2_Bom { get; set; }
        public int B2_Ahead { get; set; }
        public int B2_Width { get; set; }
        public int B2_Length { get; set; }
        public int B3_Bom { get; set; }
        public int B3_Ahead { get; set; }
        public int B3_Width { get; set; }
        public int B3_Length { get; set; }
        public int B4_Bom { get; set; }
        public int B4_Ahead { get; set; }
        public int B4_Width { get; set; }
        public int B4_Length { get; set; }
        public int Mat_Length { get; set; }
        public int HeatIndex { get; set; }
        public int OptIndex { get; set; }
        /// <summary>
        /// Written as ASCII into a 14-byte slot. Longer text is cut to its first 14 bytes, shorter
        /// text is zero-padded, and non-ASCII characters become '?'.
        /// </summary>
        public string L_Type { get; set; }
        /// <summary>
        /// Up to 64 values are sent. Missing entries are sent as 0, and entries beyond 64 are
        /// ignored.
        /// </summary>
        public int[] Heat { get; set; }
    }

    public static class GXExemptionData
    {
        /// <summary>
        /// Sum of the layout in BuildPacket: 2 + 7 + 8 + 32 + 2 + 2 + 14 + 64 × 2 = 195.
        /// </summary>
        public const int PacketLength = 195;
        public const int LTypeBytes = 14;
        public const int HeatParCount = 64;

        private static readonly object _lock = new object();
        /// <summary>
        /// Null means not loaded yet. Once assigned it is never replaced, even when loading failed
        /// and the table is empty.
        /// </summary>
        private static Dictionary<int, GXMatParam> _map = null;

        /// <summary>
        /// Returns null when the ID is absent from the table or the table could not be loaded.
        /// </summary>
        public static GXMatParam Find(int matId)
        {
            EnsureLoaded();
            GXMatParam result;
            _map.TryGetValue(matId, out result);
            return result;
        }

        /// <summary>
        /// Double-checked locking. The first check avoids taking the lock once the table exists,
        /// and the second stops a thread that waited on the lock from loading it again.
        /// </summary>
        private static void EnsureLoaded()
        {
            if (_map != null)
            {
                return;
            }
            lock (_lock)
            {
                if (_map != null)
                {
                    return;
                }
                var map = new Dictionary<int, GXMatParam>();
                // Any exception in reading or parsing is swallowed and the table is left as built
                // so far, possibly empty. Loading is not retried later.
                try
                {
                    string json = ReadEmbeddedJson();
                    if (!string.IsNullOrEmpty(json))
                    {
                        var list = JsonConvert.DeserializeObject<List<GXMatParam>>(json);
                        if (list != null)
                        {
                            foreach (var item in list)
                            {
                                if (item != null)
                                {
                                    // Null entries are skipped. When several entries share a
                                    // Mat_ID, the last one in the file wins.
                                    map[item.Mat_ID] = item;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Published only after it is fully built, so a reader that skips the lock never
                // sees a half-filled dictionary.
                _map = map;
            }
        }

        private static string ReadEmbeddedJson()
        {
            var asm = Assembly.GetExecutingAssembly();
            // Uses the first resource whose name ends with "GXMatParams.json" in any letter case,
            // which matches whatever namespace prefix the build gives it. Returns null when there
            // is none.
            string resName = asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("GXMatParams.json", StringComparison.OrdinalIgnoreCase));
            if (resName == null) return null;
            using (Stream s = asm.GetManifestResourceStream(resName))
            {
                if (s == null) return null;
                using (var sr = new StreamReader(s, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }
        
        /// <summary>
        /// Fields are written in a fixed order, little-endian as BinaryWriter does. Any reordering
        /// changes the byte layout the receiver reads.
        /// </summary>
        public static byte[] BuildPacket(GXMatParam m)
        {
            if (m == null) throw new ArgumentNullException("m");
            using (var ms = new MemoryStream(PacketLength))
            using (var bw = new BinaryWriter(ms))
            {
                // The cast keeps only the low 16 bits. For example, 70000 becomes 4464 and -1
                // becomes 65535. The same holds for every ushort field below, and byte casts keep
                // the low 8 bits.
                bw.Write((ushort)m.Mat_ID);
                bw.Write((byte)m.Machine_Type);
                bw.Write((byte)m.Customer_ID);
                bw.Write((byte)m.Label_Style);
                bw.Write((byte)m.Ribbon_Color);
                bw.Write((byte)m.Label_Color);
                bw.Write((byte)m.Mat_Type);
                bw.Write((byte)m.Prg_Sig);
                bw.Write((ushort)m.Label_Gap);
                bw.Write((ushort)m.Label_Width);
                bw.Write((ushort)m.Label_Length);
                bw.Write((ushort)m.Label_Tail);
                bw.Write((ushort)m.B1_Bom);
                bw.Write((ushort)m.B1_Ahead);
                bw.Write((ushort)m.B1_Width);
                bw.Write((ushort)m.B1_Length);
                bw.Write((ushort)m.B2_Bom);
                bw.Write((ushort)m.B2_Ahead);
                bw.Write((ushort)m.B2_Width);
                bw.Write((ushort)m.B2_Length);
                bw.Write((ushort)m.B3_Bom);
                bw.Write((ushort)m.B3_Ahead);
                bw.Write((ushort)m.B3_Width);
                bw.Write((ushort)m.B3_Length);
                bw.Write((ushort)m.B4_Bom);
                bw.Write((ushort)m.B4_Ahead);
                bw.Write((ushort)m.B4_Width);
                bw.Write((ushort)m.B4_Length);
                bw.Write((ushort)m.Mat_Length);
                bw.Write((byte)m.HeatIndex);
                bw.Write((byte)m.OptIndex);
                byte[] ltype = new byte[LTypeBytes];
                if (!string.IsNullOrEmpty(m.L_Type))
                {
                    byte[] src = Encoding.ASCII.GetBytes(m.L_Type);
                    Array.Copy(src, ltype, Math.Min(src.Length, LTypeBytes));
                }
                bw.Write(ltype);
                // A null Heat array counts as empty, so all 64 slots are written as 0.
                int[] heat = m.Heat ?? new int[0];
                for (int i = 0; i < HeatParCount; i++)
                {
                    int v = i < heat.Length ? heat[i] : 0;
                    bw.Write((ushort)v);
                }
                bw.Flush();
                byte[] packet = ms.ToArray();
                // Guards the layout. A change to the fields or the constants that shifts the total
                // length throws here instead of sending a malformed packet.
                if (packet.Length != PacketLength)
                {
                    throw new InvalidOperationException(string.Format("豁免下发数据长度异常: {0} != {1}", packet.Length, PacketLength));
                }
                return packet;
            }
        }
    }
}
