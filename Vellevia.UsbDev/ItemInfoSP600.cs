using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// Per-ribbon resource info.
    /// </summary>
    public struct RibInfoSP600
    {
        /// <summary>Sequence number of ribbon info resource.</summary>
        public byte Seq_Sn;
        /// <summary>Sequence number of heat control resource.</summary>
        public byte Heat_Sn;
        /// <summary>Ribbon base width.</summary>
        public byte RibBase;
        /// <summary>Ribbon color.</summary>
        public RibLabColor Color;
        /// <summary>Length, integer component.</summary>
        public ushort IntLen;
        /// <summary>Length, fractional component.</summary>
        public ushort DecLen;

        /// <summary>
        /// Parse a record slice.  Buffers shorter than 8 bytes return an all-zero struct.
        /// </summary>
        public static RibInfoSP600 FromBytes(byte[] bt)
        {
            // A null array throws here instead of returning the zeroed struct. Bytes past the
            // eighth are ignored.
            if (bt.Length < 8)
                return new RibInfoSP600();
            // The two-byte fields are little-endian: the low byte comes first, at the lower index.
            return new RibInfoSP600
            {
                Seq_Sn  = bt[0],
                Heat_Sn = bt[1],
                RibBase = bt[2],
                Color   = (RibLabColor)bt[3],
                IntLen  = (ushort)((bt[5] << 8) + bt[4]),
                DecLen  = (ushort)((bt[7] << 8) + bt[6]),
            };
        }
    }

    /// <summary>
    /// Per-label resource info.
    /// </summary>
    public struct LabInfoSP600
    {
        /// <summary>Sequence number of label info resource.</summary>
        public ushort Seq_Sn;
        /// <summary>Suited ribbon width.</summary>
        public byte SuitRib;
        /// <summary>Label color.</summary>
        public RibLabColor Color;
        /// <summary>Label length (integer component).</summary>
        public ushort IntLen;
        /// <summary>Label length (fractional component).</summary>
        public ushort DecLen;

        /// <summary>Parse a record slice.  Buffers shorter than 8 bytes return an all-zero struct.</summary>
        public static LabInfoSP600 FromBytes(byte[] bt)
        {
            // Same layout as RibInfoSP600 from byte 2 onward. Here bytes 0 and 1 form a single
            // 16-bit sequence number, so there is no heat sequence byte.
            if (bt.Length < 8)
                return new LabInfoSP600();
            return new LabInfoSP600
            {
                Seq_Sn  = (ushort)((bt[1] << 8) + bt[0]),
                SuitRib = bt[2],
                Color   = (RibLabColor)bt[3],
                IntLen  = (ushort)((bt[5] << 8) + bt[4]),
                DecLen  = (ushort)((bt[7] << 8) + bt[6]),
            };
        }
    }

}
