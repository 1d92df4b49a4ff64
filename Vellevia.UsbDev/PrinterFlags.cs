/*
 * Decodes printer status bytes and device records for several printer families into plain fields,
 * and holds enums and constants that name numeric codes. Each of the five status classes has a
 * Refresh method that reads a reply array through FlagBits or its own length checks, so a short or
 * null reply clears the affected fields instead of throwing. KP_DEVICE_INF and KP_MAT_USED_TABLE
 * convert between objects and byte records in both directions, while KP_MAT returns an empty
 * record. One enum, CutLineType, gives several names to the same values.
 */
using System;
using System.Collections.Generic;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// P15 标志的 FSTA 位（每位一个 Int32，0/1）
    /// </summary>
    public struct FSTA_REG_BITS
    {
        public int fB1Sta, fB2Sta, fB3Sta, CoverOpen, RibEnd, LabEnd, PrtSta, sDevBusy;
        public int LabFixErr, qCutErr, STubeFixErr, STubeEnd, bCutErr, RibFixErr;
    }

    /// <summary>按位读状态字节的共用方法</summary>
    internal static class FlagBits
    {
        /// <summary>
        /// Bit is false when the array is null or too short; otherwise it tests the given bit (0 is
        /// least significant) of b[index]. Word joins b[index] as the low byte and b[index+1] as
        /// the high byte, so 0x34, 0x12 gives 0x1234, and it is 0 unless both bytes exist.
        /// </summary>
        public static bool Bit(byte[] b, int index, int bit) { return b != null && b.Length > index && (b[index] & (1 << bit)) != 0; }
        public static ushort Word(byte[] b, int index) { return (b == null || b.Length < index + 2) ? (ushort)0 : (ushort)(b[index] | (b[index + 1] << 8)); }
    }

    /// <summary>
    /// SP 系列状态：0-1 主状态，2-3 功能状态，4-5 已打印页数，6-7 SendData（小端）
    /// </summary>
    public class SP_PRINTER_FLAG
    {
        public class MSTA { public bool BufFull, ChkMatOk, ComExeSta, DMAErr, QjgNeedClr, RibEnd, RibRwErr, RibXhErr, SysErr; }
        public class FSTA { public bool BakLable, CoverOpen, GoBanSta, HeadGz, LabEnd, PrtSta, QjSta, QjgGz, RibEnd, sDevBusy; }
        public MSTA mStaReg = new MSTA();
        public FSTA fStaReg = new FSTA();
        public ushort pPageCnt;
        public ushort SendData;

        public void Refresh(byte[] b)
        {
            // Byte 0 bits 1 to 3 and byte 1 bits 1, 4, 6 and 7 are not read. Any flag whose byte
            // is missing from the reply is set to false.
            mStaReg.BufFull = FlagBits.Bit(b, 0, 0);
            mStaReg.RibRwErr = FlagBits.Bit(b, 0, 4);
            mStaReg.RibEnd = FlagBits.Bit(b, 0, 5);
            mStaReg.RibXhErr = FlagBits.Bit(b, 0, 6);
            mStaReg.ChkMatOk = FlagBits.Bit(b, 0, 7);
            mStaReg.SysErr = FlagBits.Bit(b, 1, 0);
            mStaReg.ComExeSta = FlagBits.Bit(b, 1, 2);
            mStaReg.QjgNeedClr = FlagBits.Bit(b, 1, 3);
            mStaReg.DMAErr = FlagBits.Bit(b, 1, 5);
            fStaReg.QjSta = FlagBits.Bit(b, 2, 0);
            fStaReg.GoBanSta = FlagBits.Bit(b, 2, 1);
            fStaReg.BakLable = FlagBits.Bit(b, 2, 2);
            fStaReg.CoverOpen = FlagBits.Bit(b, 2, 3);
            fStaReg.RibEnd = FlagBits.Bit(b, 2, 4);
            fStaReg.LabEnd = FlagBits.Bit(b, 2, 5);
            fStaReg.PrtSta = FlagBits.Bit(b, 2, 6);
            fStaReg.sDevBusy = FlagBits.Bit(b, 2, 7);
            fStaReg.HeadGz = FlagBits.Bit(b, 3, 0);
            fStaReg.QjgGz = FlagBits.Bit(b, 3, 1);
            // Both counters are little-endian words, so bytes 0x10, 0x00 at offsets 4–5 give
            // pPageCnt 16, and both are 0 when those bytes are missing.
            pPageCnt = FlagBits.Word(b, 4);
            SendData = FlagBits.Word(b, 6);
        }
    }

    /// <summary>
    /// SP600 状态：0 状态位，1 色带状态，2 已打印页数
    /// </summary>
    public class SP600_FLAG
    {
        public bool IsPrinting, IsBusy, IsRAM1Full, IsRAM2Full, IsCoverOpen, IsLabEnd, IsRidEnd, IsRidErr, IsTPHErr, IsCleanerErr;
        public int RibSta;
        public ushort PagePrt;
        public int PrtBuf;

        public void Refresh(byte[] b)
        {
            // All ten flags come from bytes 0 and 1; byte 2 is copied whole into RibSta, or RibSta
            // is 0 when the reply has fewer than three bytes.
            IsPrinting = FlagBits.Bit(b, 0, 0);
            IsBusy = FlagBits.Bit(b, 0, 1);
            IsRAM1Full = FlagBits.Bit(b, 0, 2);
            IsRAM2Full = FlagBits.Bit(b, 0, 3);
            IsCoverOpen = FlagBits.Bit(b, 0, 4);
            IsLabEnd = FlagBits.Bit(b, 0, 5);
            IsRidEnd = FlagBits.Bit(b, 0, 6);
            IsRidErr = FlagBits.Bit(b, 0, 7);
            IsTPHErr = FlagBits.Bit(b, 1, 0);
            IsCleanerErr = FlagBits.Bit(b, 1, 1);
            RibSta = b != null && b.Length > 2 ? b[2] : 0;
        }
    }

    /// <summary>
    /// LCP 系列状态：主/功能状态寄存器各 16 位（bitN 为 0/1），4-5 页数，6-7 SendData
    /// </summary>
    public class LCP_PRINTER_FLAG
    {
        public class REG16
        {
            public int bit0, bit1, bit2, bit3, bit4, bit5, bit6, bit7, bit8, bit9, bit10, bit11, bit12, bit13, bit14, bit15;
            /// <summary>
            /// Splits v into its 16 bits with bit0 as the least significant, so 0x0005 sets bit0
            /// and bit2 to 1 and the rest to 0.
            /// </summary>
            public void Set(ushort v)
            {
                int[] a = new int[16];
                for (int i = 0; i < 16; i++) a[i] = (v >> i) & 1;
                bit0 = a[0]; bit1 = a[1]; bit2 = a[2]; bit3 = a[3]; bit4 = a[4]; bit5 = a[5]; bit6 = a[6]; bit7 = a[7];
                bit8 = a[8]; bit9 = a[9]; bit10 = a[10]; bit11 = a[11]; bit12 = a[12]; bit13 = a[13]; bit14 = a[14]; bit15 = a[15];
            }
        }
        public REG16 MSTA_REG = new REG16();
        public REG16 FSTA_REG = new REG16();
        public ushort pPageCnt;
        public ushort SendData;

        public void Refresh(byte[] b)
        {
            // Because Word takes the first byte as the low half, bit0–bit7 of each register come
            // from the even byte and bit8–bit15 from the following odd byte.
            MSTA_REG.Set(FlagBits.Word(b, 0));
            FSTA_REG.Set(FlagBits.Word(b, 2));
            pPageCnt = FlagBits.Word(b, 4);
            SendData = FlagBits.Word(b, 6);
        }
    }

    /// <summary>
    /// KP 系列状态
    /// </summary>
    public class KP_PRINTER_FLAG
    {
        public class MSTA { public bool BufFull, LabEnd, RibEnd, SysErr; public int MatSta, RibSta; }
        public class FSTA { public bool CoverOpen, ErrClamp, ErrFCut, ErrPrtCt, ErrPrtMotor, PrtSta, PrtTmpOver, RibEnd, sDevBusy; public int MatStatus; }
        public MSTA MSTA_REG = new MSTA();
        public FSTA FSTA_REG = new FSTA();
        public ushort pPageCnt;

        public void Refresh(byte[] b)
        {
            MSTA_REG.BufFull = FlagBits.Bit(b, 0, 0);
            MSTA_REG.LabEnd = FlagBits.Bit(b, 0, 1);
            MSTA_REG.RibEnd = FlagBits.Bit(b, 0, 2);
            MSTA_REG.SysErr = FlagBits.Bit(b, 0, 3);
            // Byte 1 packs two 4-bit values, so 0x3A gives MatSta 10 and RibSta 3; both are 0 when
            // the reply is shorter than two bytes.
            MSTA_REG.MatSta = b != null && b.Length > 1 ? b[1] & 0x0F : 0;
            MSTA_REG.RibSta = b != null && b.Length > 1 ? (b[1] >> 4) & 0x0F : 0;
            FSTA_REG.CoverOpen = FlagBits.Bit(b, 2, 0);
            FSTA_REG.RibEnd = FlagBits.Bit(b, 2, 1);
            FSTA_REG.PrtSta = FlagBits.Bit(b, 2, 2);
            FSTA_REG.sDevBusy = FlagBits.Bit(b, 2, 3);
            FSTA_REG.PrtTmpOver = FlagBits.Bit(b, 2, 4);
            FSTA_REG.ErrClamp = FlagBits.Bit(b, 2, 5);
            FSTA_REG.ErrFCut = FlagBits.Bit(b, 2, 6);
            FSTA_REG.ErrPrtCt = FlagBits.Bit(b, 2, 7);
            FSTA_REG.ErrPrtMotor = FlagBits.Bit(b, 3, 0);
            // MatStatus is bits 1–3 of byte 3, while bit 0 of the same byte is ErrPrtMotor; 0x0D
            // gives MatStatus 6 and ErrPrtMotor true.
            FSTA_REG.MatStatus = b != null && b.Length > 3 ? (b[3] >> 1) & 0x07 : 0;
            pPageCnt = FlagBits.Word(b, 4);
        }
    }

    /// <summary>
    /// G 系列状态寄存器
    /// </summary>
    public class G_PRINTER_REG
    {
        public bool BufFull, ComExeSta, LabRwErr, MatXhErr, MatFixErr, OptMatErr, OptErr, MatOver;
        public bool PrtSta, CoverOpen, BatLow, MatMoveOut, MoPrting;
        public ushort pPageCnt;

        public void Refresh(byte[] b)
        {
            // Flags are read from bytes 0 and 2 only; bytes 1 and 3 are not used, and the page
            // count is the little-endian word at offsets 4–5.
            BufFull = FlagBits.Bit(b, 0, 0);
            ComExeSta = FlagBits.Bit(b, 0, 1);
            LabRwErr = FlagBits.Bit(b, 0, 2);
            MatXhErr = FlagBits.Bit(b, 0, 3);
            MatFixErr = FlagBits.Bit(b, 0, 4);
            OptMatErr = FlagBits.Bit(b, 0, 5);
            OptErr = FlagBits.Bit(b, 0, 6);
            MatOver = FlagBits.Bit(b, 0, 7);
            PrtSta = FlagBits.Bit(b, 2, 0);
            CoverOpen = FlagBits.Bit(b, 2, 1);
            BatLow = FlagBits.Bit(b, 2, 2);
            MatMoveOut = FlagBits.Bit(b, 2, 3);
            MoPrting = FlagBits.Bit(b, 2, 4);
            pPageCnt = FlagBits.Word(b, 4);
        }
    }

    /// <summary>
    /// KP 设备参数（小端，按字段顺序 44 字节）
    /// </summary>
    public class KP_DEVICE_INF
    {
        public ushort Htime_H, Htime_L;
        public short XPrt_YinWei, YPrt_YinWei;
        public ushort Prt_Dpi;
        public short X_TaoSePrt_YinWei, Y_TaoSePrt_YinWei;
        public ushort TieZhil_PwM, TieZhi2_PwM, DaYinTou_Step, MaxNodu, DisCutOff, NetWorkPort;
        public uint LocalIP_IP_Dw, NetGateWay_IP_Dw, SubNetMask_IP_Dw;

        /// <summary>
        /// Writes thirteen 16-bit fields and then three 32-bit fields, 38 bytes in all, in
        /// BitConverter's byte order (little-endian on x86 and x64). Signed offsets are cast to
        /// ushort, keeping their bit pattern, so −5 is written as 0xFFFB.
        /// </summary>
        public byte[] ToBytes()
        {
            List<byte> l = new List<byte>();
            foreach (ushort v in new ushort[] { Htime_H, Htime_L, (ushort)XPrt_YinWei, (ushort)YPrt_YinWei, Prt_Dpi, (ushort)X_TaoSePrt_YinWei, (ushort)Y_TaoSePrt_YinWei, TieZhil_PwM, TieZhi2_PwM, DaYinTou_Step, MaxNodu, DisCutOff, NetWorkPort })
                l.AddRange(BitConverter.GetBytes(v));
            foreach (uint v in new uint[] { LocalIP_IP_Dw, NetGateWay_IP_Dw, SubNetMask_IP_Dw })
                l.AddRange(BitConverter.GetBytes(v));
            return l.ToArray();
        }

        public static KP_DEVICE_INF FromBytes(byte[] b)
        {
            KP_DEVICE_INF d = new KP_DEVICE_INF();
            // Anything shorter than the 38 bytes ToBytes writes yields an all-zero record rather
            // than an exception.
            if (b == null || b.Length < 38) return d;
            int i = 0;
            // The lambda advances the shared index i by 2 on each read, so the field order here
            // must match ToBytes. After the thirteen reads i is 26, and the three 32-bit values
            // are read at 26, 30 and 34.
            Func<ushort> w = () => { ushort v = BitConverter.ToUInt16(b, i); i += 2; return v; };
            d.Htime_H = w(); d.Htime_L = w(); d.XPrt_YinWei = (short)w(); d.YPrt_YinWei = (short)w(); d.Prt_Dpi = w();
            d.X_TaoSePrt_YinWei = (short)w(); d.Y_TaoSePrt_YinWei = (short)w(); d.TieZhil_PwM = w(); d.TieZhi2_PwM = w();
            d.DaYinTou_Step = w(); d.MaxNodu = w(); d.DisCutOff = w(); d.NetWorkPort = w();
            d.LocalIP_IP_Dw = BitConverter.ToUInt32(b, i); d.NetGateWay_IP_Dw = BitConverter.ToUInt32(b, i + 4); d.SubNetMask_IP_Dw = BitConverter.ToUInt32(b, i + 8);
            return d;
        }
    }

    /// <summary>耗材使用记录的一行（显示用）</summary>
    public class KP_MAT_USED_VIEW
    {
        public string UseDate { get; set; }
        public string MatType { get; set; }
        public string MatName { get; set; }
        public uint MatLen { get; set; }
    }

    /// <summary>
    /// 一天的耗材使用表：8 字节日期（yyyyMMdd），1 字节条数，每条 类型(1)+编号(1)+长度(4,小端)
    /// </summary>
    public class KP_MAT_USED_TABLE
    {
        public class Item { public byte MatType; public byte MatId; public uint MatLen; }
        public string DeviceSn { get; set; }
        public byte[] StrData = new byte[8];
        public List<Item> UsedMat = new List<Item>();

        public static KP_MAT_USED_TABLE FromBytes(byte[] b)
        {
            // Null is returned when the data lacks the 8 date bytes and the count byte, and also
            // when it is too short for all the items.
            if (b == null || b.Length < 9) return null;
            KP_MAT_USED_TABLE t = new KP_MAT_USED_TABLE();
            Array.Copy(b, t.StrData, 8);
            int n = b[8];
            // Each item is 6 bytes starting at offset 9, so a count of 2 needs 21 bytes with items
            // at 9 and 15; bytes beyond the last item are ignored.
            if (b.Length < 9 + n * 6) return null;
            for (int i = 0; i < n; i++)
            {
                int o = 9 + i * 6;
                t.UsedMat.Add(new Item { MatType = b[o], MatId = b[o + 1], MatLen = BitConverter.ToUInt32(b, o + 2) });
            }
            return t;
        }

        public byte[] ToBytes()
        {
            // Writes StrData as it is, then the count as one byte (only the low 8 bits of a count
            // above 255 are kept), then 6 bytes per item in the layout FromBytes reads.
            List<byte> l = new List<byte>(StrData);
            l.Add((byte)UsedMat.Count);
            foreach (Item it in UsedMat) { l.Add(it.MatType); l.Add(it.MatId); l.AddRange(BitConverter.GetBytes(it.MatLen)); }
            return l.ToArray();
        }
    }

    /// <summary>切割线样式</summary>
    public enum CutLineType
    {
        /// <summary>
        /// Several names below share values with these four, so converting such a value back to a
        /// name may give any one of its aliases.
        /// </summary>
        None = 0,
        Square = 1,
        Round = 2,
        DoubleRound = 3,
        // 另一版本打印设置窗口使用的名称
        NoneCut = None,
        SquareCut = Square,
        RoundCut = Round,
        DoubleRoundCut = DoubleRound,
        NONE = None,
        SQUARE = Square,
        CIRCULAR = Round,
        CUT_LINE_NOT = None,
        CUT_LINE_SINGLE = 4,//编号接在上面之后（不是产品原有的编号）
        CUT_LINE_HALF = 5,//编号接在上面之后（不是产品原有的编号）
        CUT_LINE_ALL = 6,//编号接在上面之后（不是产品原有的编号）
    }

    /// <summary>TP 系列打印机的耗材编号（与另一版本打印设置窗口按宽度返回的数字相同）</summary>
    public enum TpMaterialType
    {
        PvcBlackWhite = 1,
        Pvc9YellowBlack = 2,
        PvcTape12m = 3,
        Pet5EcologicalTransparency = 4,
        Pet7EcologicalTransparency = 5,
        Pet9EcologicalTransparency = 6,
        TransparentPet6EcologicalTransparency = 7,
        TransparentPet9EcologicalTransparency = 8,
        TransparentPet12EcologicalTransparency = 9,
        TransparentPvcTape = 10,
        PetTransparentTape4 = 11,
        PtransparentPetSmall = 12,
        MatrixTape = 13,//编号接在上面之后（不是产品原有的编号）
    }

    /// <summary>ktfrmPrintCrt 所比较的 T 系列机型（编号不是产品原有的编号：设备类型的取值不在任何文件里）</summary>
    public enum VelleviaType
    {
        T0 = 1,
        /// <summary>
        /// Members after T0 number on from 1, so T10 is 2 and T60WInk is 10.
        /// </summary>
        T10,
        T15,
        T20,
        T30W,
        T40WPro3,
        T50AutoMate,
        T50WMini,
        T60VInk,
        T60WInk,
    }

    /// <summary>
    /// KP 耗材记录（色带/标签）：MatType 0 色带、1 标签，MatId 耗材编号，Color 颜色。
    /// 记录的字节布局在本树中没有文件提供：FromBytes 不解析，返回空记录（编号 0，即没读到耗材，与没有设备时相同）。
    /// </summary>
    public class KP_MAT
    {
        public int MatType;
        public int MatId;
        public int Color;

        public static KP_MAT FromBytes(byte[] b) { return new KP_MAT(); }
    }

    /// <summary>送图结果（与各 Transfer 的返回值相同：1 完成，2 出错）</summary>
    public enum LabelMakingEnum
    {
        OK = 1,
        ERROR = 2,
    }

    /// <summary>用量统计的耗材种类（frmOEMPrintCrt 按纸张类型选）：Label 即 MaterialType.Label，其余编号接在上面之后（不是产品原有的编号）</summary>
    public static class E_MateriaType
    {
        /// <summary>
        /// These are compile-time constants of MaterialType, so they can serve as switch case
        /// labels alongside that type's own members.
        /// </summary>
        public const MaterialType Label = MaterialType.Label;
        public const MaterialType Label_Tape = (MaterialType)37;
        public const MaterialType Label_Wristband = (MaterialType)38;
        public const MaterialType Label_Continuous = (MaterialType)39;
    }
}
