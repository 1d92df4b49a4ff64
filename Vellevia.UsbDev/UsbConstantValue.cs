/*
 * Decodes the byte frames a printer reports into flag objects and encodes print-control values
 * into the small byte blocks sent back to it. Decoders test single bits with masks and build
 * 16-bit counters from byte pairs, mostly low byte first. The Refresh methods on the flag classes
 * call FromBytes on their register structs in place, then read the counters, and swallow any
 * exception, so a short frame leaves fields partly updated. Encoders pack flags and fields into
 * little-endian byte arrays, and TP3000_LABEL_BIT joins label geometry and the bitmap register
 * into one 16-byte block. The remaining classes only carry firmware, authentication and
 * anti-counterfeit data.
 */
using Vellevia.LibCore.Utils;
using System;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// P15 色带参数
    /// </summary>
    public struct RibInfo
    {
        public byte Seq_Sn;
        public byte Heat_Sn;
        public byte RibBase;
        public RibLabColor Color;
        public ushort IntLen;
        public ushort DecLen;

        /// <summary>
        /// Reads an 8-byte record. Bytes 0 to 3 are single-byte fields, and IntLen and DecLen are
        /// little-endian pairs at bytes 4-5 and 6-7. A shorter array yields an all-default struct
        /// instead of throwing, while a null array throws. Example: bytes 4 and 5 of 0x2C and 0x01
        /// give IntLen 0x012C, which is 300.
        /// </summary>
        public static RibInfo FromBytes(byte[] bt)
        {
            if (bt.Length < 8)
                return new RibInfo();
            RibInfo ribInfo = new RibInfo();
            ribInfo.Seq_Sn = bt[0];
            ribInfo.Heat_Sn = bt[1];
            ribInfo.RibBase = bt[2];
            // The enum cast keeps any byte value, including ones that match no named RibLabColor
            // member.
            ribInfo.Color = (RibLabColor)bt[3];
            // The high byte is loaded first and shifted up, then the low byte is added. The sum
            // cannot overflow because the low byte only fills the cleared bottom eight bits.
            ribInfo.IntLen = bt[5];
            ribInfo.IntLen <<= 8;
            ribInfo.IntLen += bt[4];
            ribInfo.DecLen = bt[7];
            ribInfo.DecLen <<= 8;
            ribInfo.DecLen += bt[6];
            return ribInfo;
        }
    }
    /// <summary>
    /// P15 耗材参数
    /// </summary>
    public struct LabInfo
    {
        public ushort Seq_Sn;
        public byte SuitRib;
        public RibLabColor Color;
        public ushort IntLen;
        public ushort DecLen;
        /// <summary>
        /// Uses the same 8-byte length check as RibInfo.FromBytes. Here Seq_Sn is a little-endian
        /// 16-bit value from bytes 0 and 1, and byte 2 holds SuitRib instead of a second one-byte
        /// serial.
        /// </summary>
        public static LabInfo FromBytes(byte[] bt)
        {
            if (bt.Length < 8)
                return new LabInfo();
            LabInfo ribInfo = new LabInfo();
            ribInfo.Seq_Sn = bt[1];
            ribInfo.Seq_Sn <<= 8;
            ribInfo.Seq_Sn += bt[0];
            ribInfo.SuitRib = bt[2];
            ribInfo.Color = (RibLabColor)bt[3];
            ribInfo.IntLen = bt[5];
            ribInfo.IntLen <<= 8;
            ribInfo.IntLen += bt[4];
            ribInfo.DecLen = bt[7];
            ribInfo.DecLen <<= 8;
            ribInfo.DecLen += bt[6];
            return ribInfo;
        }
    }

    /// <summary>
    /// 打印设置
    /// </summary>
    public struct PAGE_REG_BITS
    {
        public int BufNo;/* 08 for calculate higher bits address */
        public int PageSt;/* 03 first page flag */
        public int PageEnd;/* 02 last page flag */
        public int PrtEnd;/* 01 print end bit */
        public int Cut;/* 23 CUT PAGE = CUT CUT_PAGE 2*3 之后提交打印时候的 cutlen, 必须用CUT_PAGE 来改变 cut 的值*/
        public int Savepaper;/* 24 是够开启压纸模式 */
        public int FirstCut;/* 25 是否开启打印完一张缩减边距裁第二刀 */
        public int Nodu;/* 26 is real nodu- checked */
        public int Mat;/* 27 */
        public int Color; 
        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToBtyeArray(int deviceType =0)
        {
            // Builds two bytes. Byte 0 holds PageSt, PageEnd and PrtEnd as bits 1 to 3, with bit 0
            // never set, and the low four bits of Cut in its high nibble. Byte 1 depends on
            // deviceType: a nonzero value puts Mat in the high nibble and Nodu below it, while
            // zero puts Mat in bits 6-7, Nodu from bit 2 and FirstCut in bits 0-1. Example with
            // deviceType 0, PageSt 1, PrtEnd 1, Cut 2, Mat 1, Nodu 1 and FirstCut 1: byte 0 is
            // 0x2A and byte 1 is 0x45.
            byte[] bytes = new byte[2];
            if (PageSt > 0)
                bytes[0] |= 1 << 1;
            if (PageEnd > 0)
                bytes[0] |= 1 << 2;
            if (PrtEnd > 0)
                bytes[0] |= 1 << 3;
            bytes[0] = (byte)(bytes[0] & 0x0f);
            // The cast to byte drops everything above bit 7, so only Cut values 0 to 15 survive
            // intact. For example, Cut 3 becomes 0x30.
            bytes[0] |= (byte)(Cut << 4);
            if (deviceType != 0)
            {
                bytes[1] = (byte)Mat;
                // The shift happens on a byte, so bits of Mat above its low nibble are lost. Nodu
                // is ORed in unmasked and must stay below 16 to keep out of Mat's nibble.
                bytes[1] <<= 4;
                bytes[1] |= (byte)(Nodu);
            }
            else
            {
                bytes[1] = (byte)Mat;
                // Only Mat's low two bits remain after this shift. Nodu must stay below 16 so that
                // Nodu << 2 ends before bit 6, and FirstCut is masked to two bits so it cannot
                // reach Nodu.
                bytes[1] <<= 6;
                bytes[1] |= (byte)(Nodu << 2);
                bytes[1] |= (byte)(FirstCut & 3);
            }
            return bytes;
        }
    }

    /// <summary>
    /// P15 标志
    /// </summary>
    public class PRINTER_FLAG
    {
        /// <summary>
        /// These registers are fields rather than properties, so Refresh writes their members
        /// directly into this object.
        /// </summary>
        public MSTA_REG_BITS MSTA_REG;
        public FSTA_REG_BITS FSTA_REG;
        public ushort pPageCnt = 0;//打印次数
        public ushort SendData = 0;//发送缓存
        /// <summary>
        /// Refresh does not write CheckSum, FrameNum, PrintCenter or Custom; they hold whatever
        /// callers assign.
        /// </summary>
        public ushort CheckSum;
        public byte FrameNum;/* cuurent frame number */
        public ushort PrintCenter;/* Center postion of current label */
        public byte Custom;
        /// <summary>
        /// Decodes an 8-byte status frame: bytes 0-1 go into MSTA_REG, bytes 2-3 into FSTA_REG, and
        /// then two little-endian counters come from bytes 4-5 and 6-7. Nothing is cleared first,
        /// and the catch-all swallows an index error. A short frame therefore updates the fields
        /// before the missing byte and leaves the rest at their previous values.
        /// </summary>
        public void Refresh(byte[] b)
        {
            try
            {

                // Each flag is stored as 1 or 0 from a single bit of b[0] or b[1]. The top three
                // bits of b[1] are not read.
                MSTA_REG.BufSta = (b[0] & 0x0001) > 0 ? 1 : 0;
                MSTA_REG.LabRwErr = (b[0] & 0x0002) > 0 ? 1 : 0;
                MSTA_REG.LabEnd = (b[0] & 0x0004) > 0 ? 1 : 0;
                MSTA_REG.LabXhErr = (b[0] & 0x0008) > 0 ? 1 : 0;
                MSTA_REG.RibRwErr = (b[0] & 0x0010) > 0 ? 1 : 0;
                MSTA_REG.RibEnd = (b[0] & 0x0020) > 0 ? 1 : 0;
                MSTA_REG.RibXhErr = (b[0] & 0x0040) > 0 ? 1 : 0;
                MSTA_REG.ChkMatOk = (b[0] & 0x0080) > 0 ? 1 : 0;
                // The mask 0x0003 makes SysErr 1 when either of the two low bits of b[1] is set.
                MSTA_REG.SysErr = (b[1] & 0x0003) > 0 ? 1 : 0;
                MSTA_REG.ComExeSta = (b[1] & 0x0004) > 0 ? 1 : 0;
                MSTA_REG.CutNeedClr = (b[1] & 0x0008) > 0 ? 1 : 0;
                MSTA_REG.DevClrSta = (b[1] & 0x0010) > 0 ? 1 : 0;
                // FSTA flags take all eight bits of b[2] and the low six bits of b[3].
                FSTA_REG.fB1Sta = (b[2] & 0x0001) > 0 ? 1 : 0;
                FSTA_REG.fB2Sta = (b[2] & 0x0002) > 0 ? 1 : 0;
                FSTA_REG.fB3Sta = (b[2] & 0x0004) > 0 ? 1 : 0;
                FSTA_REG.CoverOpen = (b[2] & 0x0008) > 0 ? 1 : 0;
                FSTA_REG.RibEnd = (b[2] & 0x0010) > 0 ? 1 : 0;
                FSTA_REG.LabEnd = (b[2] & 0x0020) > 0 ? 1 : 0;
                FSTA_REG.PrtSta = (b[2] & 0x0040) > 0 ? 1 : 0;
                FSTA_REG.sDevBusy = (b[2] & 0x0080) > 0 ? 1 : 0;
                FSTA_REG.LabFixErr = (b[3] & 0x0001) > 0 ? 1 : 0;
                FSTA_REG.qCutErr = (b[3] & 0x0002) > 0 ? 1 : 0;
                FSTA_REG.STubeFixErr = (b[3] & 0x0004) > 0 ? 1 : 0;
                FSTA_REG.STubeEnd = (b[3] & 0x0008) > 0 ? 1 : 0;
                FSTA_REG.bCutErr = (b[3] & 0x0010) > 0 ? 1 : 0;
                FSTA_REG.RibFixErr = (b[3] & 0x0020) > 0 ? 1 : 0;
                // Example: b[4]=0x05 and b[5]=0x01 give pPageCnt 0x0105, which is 261.
                pPageCnt = b[5];
                pPageCnt <<= 8;
                pPageCnt += b[4];
                SendData = b[7];
                SendData <<= 8;
                SendData += b[6];
            }
            catch
            {

            }
        }
    }
    /// <summary>
    /// P76 系列状态
    /// </summary>
    public struct TP76_FSTA_REG                // 状态寄存器结构
    {
        public bool AckBit;
        public bool RibBreak;
        public bool DmaErr;
        public bool B1sta;
        public bool B2sta;
        public bool B3sta;
        public bool MatIn;
        public bool MatOut;
        public bool CoverOpen;
        public bool RibEnd;
        public bool Prting;
        public bool Ok;
        public bool HeadPush;
        public bool ComOk;
        public bool JmOk;
        public bool BiaoZhi;

        /// <summary>
        /// Needs two bytes starting at nStart. With fewer, it returns and leaves every field as it
        /// was. The first byte's bits 0-7 map in order to AckBit through MatOut, and the second
        /// byte's bits map to CoverOpen through BiaoZhi.
        /// </summary>
        public void FromBytes(byte[] bytes,int nStart)
        {
            if (bytes.Length < nStart + 2)
                return;
            // Convert.ToBoolean on an int is true for any nonzero value, so each masked bit
            // becomes true when set.
            AckBit = Convert.ToBoolean(bytes[nStart] & 0x01);
            RibBreak = Convert.ToBoolean(bytes[nStart] & 0x02);
            DmaErr = Convert.ToBoolean(bytes[nStart] & 0x04);
            B1sta = Convert.ToBoolean(bytes[nStart] & 0x08);
            B2sta = Convert.ToBoolean(bytes[nStart] & 0x10);
            B3sta = Convert.ToBoolean(bytes[nStart] & 0x20);
            MatIn = Convert.ToBoolean(bytes[nStart] & 0x40);
            MatOut = Convert.ToBoolean(bytes[nStart] & 0x80);
            CoverOpen = Convert.ToBoolean(bytes[nStart + 1] & 0x01);
            RibEnd = Convert.ToBoolean(bytes[nStart + 1] & 0x02);
            Prting = Convert.ToBoolean(bytes[nStart + 1] & 0x04);
            Ok = Convert.ToBoolean(bytes[nStart + 1] & 0x08);
            HeadPush = Convert.ToBoolean(bytes[nStart + 1] & 0x10);
            ComOk = Convert.ToBoolean(bytes[nStart + 1] & 0x20);
            JmOk = Convert.ToBoolean(bytes[nStart + 1] & 0x40);
            BiaoZhi = Convert.ToBoolean(bytes[nStart + 1] & 0x80);
        }
        /// <summary>
        /// Resets all sixteen flags. TP76_PRINTER_FLAG calls this before each decode.
        /// </summary>
        public void Clear()
        {
            AckBit = false;
            RibBreak = false;
            DmaErr = false;
            B1sta = false;
            B2sta = false;
            B3sta = false;
            MatIn = false;
            MatOut = false;
            CoverOpen = false;
            RibEnd = false;
            Prting = false;
            Ok = false;
            HeadPush = false;
            ComOk = false;
            JmOk = false;
            BiaoZhi = false;
        }
    }
    /// <summary>
    /// P76 系列状态
    /// </summary>
    public struct TP76_MSTA_REG                // 状态寄存器结构
    {
        public bool B1Full;
        public bool B2Full;
        public bool BufFull;
        public bool LabRdErr;
        public bool LabEnd;
        public bool RibRdErr;
        public bool RibEnd;
        public bool Ok;
        public bool uSendInf;
        public bool QDDmaErr;
        public bool DmaErr;
        public bool fStaUp;
        public bool mStaUp;
        public bool DmaAck;
        /// <summary>
        /// Uses the same two-byte check as the FSTA decoder. The first byte feeds B1Full through
        /// uSendInf, and the low five bits of the second byte feed QDDmaErr through DmaAck; its top
        /// three bits are ignored.
        /// </summary>
        public void FromBytes(byte[] bytes, int nStart)
        {
            if (bytes.Length < nStart + 2)
                return;
            B1Full = Convert.ToBoolean(bytes[nStart] & 0x01);
            B2Full = Convert.ToBoolean(bytes[nStart] & 0x02);
            // The mask 0x03 covers both the B1Full and B2Full bits, so BufFull is true when either
            // of them is set.
            BufFull = Convert.ToBoolean(bytes[nStart] & 0x03);
            LabRdErr = Convert.ToBoolean(bytes[nStart] & 0x04);
            LabEnd = Convert.ToBoolean(bytes[nStart] & 0x08);
            RibRdErr = Convert.ToBoolean(bytes[nStart] & 0x10);
            RibEnd = Convert.ToBoolean(bytes[nStart] & 0x20);
            Ok = Convert.ToBoolean(bytes[nStart] & 0x40);
            uSendInf = Convert.ToBoolean(bytes[nStart] & 0x80);
            QDDmaErr = Convert.ToBoolean(bytes[nStart + 1] & 0x01);
            DmaErr = Convert.ToBoolean(bytes[nStart + 1] & 0x02);
            fStaUp = Convert.ToBoolean(bytes[nStart + 1] & 0x04);
            mStaUp = Convert.ToBoolean(bytes[nStart + 1] & 0x08);
            DmaAck = Convert.ToBoolean(bytes[nStart + 1] & 0x10);
        }

        public void Clear()
        {
            B1Full = false;
            B2Full = false;
            BufFull = false;
            LabRdErr = false;
            LabEnd = false;
            RibRdErr = false;
            RibEnd = false;
            Ok = false;
            uSendInf = false;
            QDDmaErr = false;
            DmaErr = false;
            fStaUp = false;
            mStaUp = false;
            DmaAck = false;
        }
    }
    /// <summary>
    /// Holds a decoded frame whose first two bytes are the FSTA register and next two the MSTA
    /// register, followed by a big-endian checksum and two raw bytes.
    /// </summary>
    public class TP76_PRINTER_FLAG
    {
        public TP76_FSTA_REG FSTA_REG ;
        public TP76_MSTA_REG MSTA_REG;
        public ushort CheckSum;
        public byte Rev1;
        public byte Rev2;
        /// <summary>
        /// Clears first, so for the fields Clear resets, a frame too short for a later step leaves
        /// zeros rather than the previous reading. FSTA_REG and MSTA_REG are fields of struct type,
        /// so FromBytes changes them in place. If they became properties, each call would change a
        /// copy and the decoded flags would be lost.
        /// </summary>
        public void Refresh(byte[] b)
        {
            try
            {
                Clear();
                FSTA_REG.FromBytes(b,0);
                MSTA_REG.FromBytes(b, 2);
                // Unlike the counters elsewhere in this file, CheckSum is read high byte first:
                // b[4]=0x12 and b[5]=0x34 give 0x1234.
                CheckSum = b[4];
                CheckSum <<= 8;
                CheckSum += b[5];
                Rev1 = b[6];
                Rev2 = b[7];
            }
            catch
            {

            }
        }
        private void Clear()
        {
            FSTA_REG.Clear();
            MSTA_REG.Clear();
            CheckSum = 0;
            Rev1 = 0;
        }
    }

    /// <summary>
    /// P76 系列状态
    /// </summary>
    public struct P76_FSTA_REG                // 状态寄存器结构
    {
        public bool pBuf0Full;
        public bool pBuf1Full;
        public bool pBuf2Full;
        public bool CoverOpen;
        public bool LabEnd;
        public bool RibEnd;
        public bool PrtSta;
        public bool sDevBusy;
        public bool LabRwErr;
        public bool qCutErr;
        public bool Rev3;
        public bool LinPrtEnd;
        public bool MatOut;
        public bool HeadPush;
        public bool Rev2;
        public bool NeedAuthen;

        /// <summary>
        /// Requires two bytes from nStart and otherwise leaves the fields untouched. The first byte
        /// holds the buffer, cover, consumable and busy bits; the second holds error and state
        /// bits, up to NeedAuthen at 0x80.
        /// </summary>
        public void FromBytes(byte[] bytes, int nStart)
        {
            if (bytes.Length < nStart + 2)
                return;
            pBuf0Full = Convert.ToBoolean(bytes[nStart] & 0x01);
            pBuf1Full = Convert.ToBoolean(bytes[nStart] & 0x02);
            pBuf2Full = Convert.ToBoolean(bytes[nStart] & 0x04);
            CoverOpen = Convert.ToBoolean(bytes[nStart] & 0x08);
            LabEnd = Convert.ToBoolean(bytes[nStart] & 0x10);
            RibEnd = Convert.ToBoolean(bytes[nStart] & 0x20);
            PrtSta = Convert.ToBoolean(bytes[nStart] & 0x40);
            sDevBusy = Convert.ToBoolean(bytes[nStart] & 0x80);
            LabRwErr = Convert.ToBoolean(bytes[nStart + 1] & 0x01);
            qCutErr = Convert.ToBoolean(bytes[nStart + 1] & 0x02);
            Rev3 = Convert.ToBoolean(bytes[nStart + 1] & 0x04);
            LinPrtEnd = Convert.ToBoolean(bytes[nStart + 1] & 0x08);
            MatOut = Convert.ToBoolean(bytes[nStart + 1] & 0x10);
            HeadPush = Convert.ToBoolean(bytes[nStart + 1] & 0x20);
            NeedAuthen = Convert.ToBoolean(bytes[nStart + 1] & 0x80);
        }
        public void Clear()
        {
            pBuf0Full = false;
            pBuf1Full = false;
            pBuf2Full = false;
            CoverOpen = false;
            LabEnd = false;
            RibEnd = false;
            PrtSta = false;
            sDevBusy = false;
            LabRwErr = false;
            qCutErr = false;
            Rev3 = false;
            LinPrtEnd = false;
            MatOut = false;
            HeadPush = false;
            NeedAuthen = false;
        }
    }
    /// <summary>
    /// P76 系列状态
    /// </summary>
    public struct P76_MSTA_REG                // 状态寄存器结构
    {
        public bool BufFull;
        public bool MatIn;
        public bool LabOver;
        public bool LabRdErr;
        public bool PrtCancel;
        public bool MoPrting;
        public bool BatLow;
        public bool ChkMatOk;
        public bool RibOver;
        public bool RibRdErr;
        public bool ComExeSta;
        public bool RibBreak;
        public bool Cuting;
        public bool RdLibErr;
        public bool FileBad;
        public bool Rev1;

        /// <summary>
        /// Each bit maps to one field in order: 0x01 to 0x80 of the first byte set BufFull through
        /// ChkMatOk, and those of the second byte set RibOver through Rev1.
        /// </summary>
        public void FromBytes(byte[] bytes, int nStart)
        {
            if (bytes.Length < nStart + 2)
                return;
            BufFull = Convert.ToBoolean(bytes[nStart] & 0x01);
            MatIn = Convert.ToBoolean(bytes[nStart] & 0x02);
            LabOver = Convert.ToBoolean(bytes[nStart] & 0x04);
            LabRdErr = Convert.ToBoolean(bytes[nStart] & 0x08);
            PrtCancel = Convert.ToBoolean(bytes[nStart] & 0x10);
            MoPrting = Convert.ToBoolean(bytes[nStart] & 0x20);
            BatLow = Convert.ToBoolean(bytes[nStart] & 0x40);
            ChkMatOk = Convert.ToBoolean(bytes[nStart] & 0x80);
            RibOver = Convert.ToBoolean(bytes[nStart + 1] & 0x01);
            RibRdErr = Convert.ToBoolean(bytes[nStart + 1] & 0x02);
            ComExeSta = Convert.ToBoolean(bytes[nStart + 1] & 0x04);
            RibBreak = Convert.ToBoolean(bytes[nStart + 1] & 0x08);
            Cuting = Convert.ToBoolean(bytes[nStart + 1] & 0x10);
            RdLibErr = Convert.ToBoolean(bytes[nStart + 1] & 0x20);
            FileBad = Convert.ToBoolean(bytes[nStart + 1] & 0x40);
            Rev1 = Convert.ToBoolean(bytes[nStart + 1] & 0x80);
        }
        public void Clear()
        {
            BufFull = false;
            MatIn = false;
            LabOver = false;
            LabRdErr = false;
            PrtCancel = false;
            MoPrting = false;
            BatLow = false;
            ChkMatOk = false;
            RibOver = false;
            RibRdErr = false;
            FileBad = false;
            Rev1 = false;
        }
    }
    /// <summary>
    /// Decodes a status frame whose layout puts the MSTA register before the FSTA register, the
    /// reverse of TP76_PRINTER_FLAG.
    /// </summary>
    public class P76_PRINTER_FLAG
    {
        public P76_FSTA_REG FSTA_REG = new P76_FSTA_REG();
        public P76_MSTA_REG MSTA_REG = new P76_MSTA_REG();
        public ushort pPageCnt = 0;//打印次数
        public ushort SendData = 0;//发送缓存
        /// <summary>
        /// MSTA_REG reads bytes 0-1 and FSTA_REG reads bytes 2-3; swapping these offsets would mix
        /// the two registers' flags without any error. The counters that follow are little-endian,
        /// as in PRINTER_FLAG. Clear runs first, and the catch-all swallows index errors from short
        /// frames.
        /// </summary>
        public void Refresh(byte[] b)
        {
            try
            {
                Clear();
                FSTA_REG.FromBytes(b,2);
                MSTA_REG.FromBytes(b, 0);
                pPageCnt = b[5];
                pPageCnt <<= 8;
                pPageCnt += b[4];
                SendData = b[7];
                SendData <<= 8;
                SendData += b[6];
            }
            catch
            {

            }
        }
        private void Clear()
        {
            FSTA_REG.Clear();
            MSTA_REG.Clear();
            pPageCnt = 0;
            SendData = 0;
        }
    }

    /// <summary>
    ///  5080 系列打印机状态
    /// </summary>
    public class T5080_PRINTER_FLAG
    {
        public bool BufFull;
        public bool labelReadWriteError;
        public bool labelNoMore;
        public bool labelModeError;
        public bool lowBattery;
        public bool deviceBusy;
        public bool labelTECOError;
        public bool ChkMatflg;
        public bool loamCakeOpen;
        public bool printingStation;
        public bool secondDeviceBusy;
        public bool labelNotInstalled;
        public bool charging;
        public bool insertUSB;
        public float valBattery;
        public int pPageCnt;
        public bool headTempHigh;

        /// <summary>
        /// Reads only bytes 0 to 5: flag bits from bytes 0-3 and pPageCnt little-endian from bytes
        /// 4-5. Clear runs first and the catch-all swallows index errors, so a frame shorter than
        /// six bytes leaves the unread flags and pPageCnt at their cleared values.
        /// </summary>
        public void Refresh(byte[] b)
        {
            try
            {
                Clear();
                BufFull = Convert.ToBoolean(b[0] & 0x01);
                labelReadWriteError = Convert.ToBoolean(b[0] & 0x02);
                labelNoMore = Convert.ToBoolean(b[0] & 0x04);
                labelModeError = Convert.ToBoolean(b[0] & 0x08);
                labelTECOError = Convert.ToBoolean(b[0] & 0x10);
                ChkMatflg = Convert.ToBoolean(b[0] & 0x20);
                lowBattery = Convert.ToBoolean(b[0] & 0x40);

                // deviceBusy and headTempHigh come from b[1], while the cover, USB and printing
                // bits come from b[2]. The assignments are not grouped by byte, so check the index
                // when adding bits.
                deviceBusy = Convert.ToBoolean(b[1] & 0x04);
                loamCakeOpen = Convert.ToBoolean(b[2] & 0x08);
                headTempHigh = Convert.ToBoolean(b[1] & 0x08);
                insertUSB = Convert.ToBoolean(b[2] & 0x10);
                printingStation = Convert.ToBoolean(b[2] & 0x40);
                secondDeviceBusy = Convert.ToBoolean(b[2] & 0x80);

                labelNotInstalled = Convert.ToBoolean(b[3] & 0x01);
                charging = Convert.ToBoolean(b[3] & 0x80);

                pPageCnt = b[5];
                pPageCnt <<= 8;
                pPageCnt += b[4];
            }
            catch
            {
            }
        }
        void Clear()
        {
            BufFull = false;
            labelReadWriteError = false;
            labelNoMore = false;
            labelModeError = false;
            labelTECOError = false;
            ChkMatflg = false;
            lowBattery = false;

            deviceBusy = false;
            loamCakeOpen = false;
            headTempHigh = false;
            insertUSB = false;
            printingStation = false;
            secondDeviceBusy = false;

            labelNotInstalled = false;
            charging = false;
            pPageCnt = 0;

        }
    }

    /// <summary>
    /// T5080 防伪打印结果
    /// </summary>
    public class T5080_ANTIFAKE_LABINFO
    {
        public string uuid;
        public string code;
        public string sn;
        public int useHeight;
        public int useWidth;
        public int remind;
        public int fiveTemplate;
        public int fourtyTemplate;
        public string time;
        public string devsn;
        public bool istrue;
        public int shading;
    }

    /// <summary>
    /// 固件版本
    /// </summary>
    public class FirmwareVersion
    {
        public string ID { get; set; }
        public int DeviceType { get; set; }
        public string FirmwareVersionNo { get; set; }
        public string FirmwareRemark { get; set; }
        public string DownLoadUrl { get; set; }
        public bool NeedUpdate { get; set; }
        /// <summary>
        /// 检查是否要更新证书，预留
        /// </summary>
        public bool NeedCertUpdate { get; set; }
        public bool ForceNeedUpdate { get; set; }
        public int ForceNeedUpdateVal { get; set; }
        /// <summary>
        /// 更新文件类型  0 固件 1 表格
        /// </summary>
        public int FirmwareType { get; set; }
        public ushort[] FirmwareData { get; set; }
        /// <summary>
        /// 加密后的随机数
        /// </summary>
        public int[] RandomCode { get; set; } = new int[16];


    }

    /// <summary>
    /// All three strings start empty rather than null, so they can be read before any assignment.
    /// </summary>
    public class MatHeatServerAuth
    {
        public string PublicKey { get; set; } = "";
        public string ServerId { get; set; } = "";
        public string Signature { get; set; } = "";
    }

    /// <summary>
    /// 传输到服务端获取固件版本
    /// </summary>
    public class FirmwareVersionParam
    {
        /// <summary>
        /// 用户ID， FirmwareRemind 使用
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 数据摘要，标签头+色带头 计算,默认为空
        /// </summary>
        public string DigestData { get; set; } = "";
        /// <summary>
        /// 色带版本号，默认为0
        /// </summary>
        public string RibbonVerNo { get; set; } = "0";
        /// <summary>
        /// 耗材版本号，默认为0
        /// </summary>
        public string LabelVerNo { get; set; } = "0";
        /// <summary>
        /// 默认为0
        /// </summary>
        public string RibbonPasswordTableVerNo { get; set; } = "0";
        /// <summary>
        /// 默认为0
        /// </summary>
        public string LabelPasswordTableVerNo { get; set; } = "0";
        /// <summary>
        /// 默认为1
        /// </summary>
        public string PcbVerNo { get; set; } = "1";
        /// <summary>
        /// 版本同步信息，用于本地查询物料的时候，根据查询条件返回物料列表不是全部。
        /// </summary>
        public string LocalDataVerNo { get; set; } = "0";
        /// <summary>
        /// 随机数
        /// </summary>
        public int[] Random { get; set; } = new int[16];
        /// <summary>
        /// 设备类型，50x0 取 1， P15 取 2， P76取 3 ,默认0， 对应帮助文档 枚举值 CloudService.DeviceTypeEnum 五零设备属于设备类型 1，USB P15 属于设备类型 2
        /// </summary>
        public int DeviceType { get; set; } = 0;
        /// <summary>
        /// 终端类型，0 PC 1 IOS 2 Android 3 网页,默认 3
        /// </summary>
        public int TerminalType { get; set; } = 3;
        /// <summary>
        /// 设备Sn，CloudService.DeviceTypeEnum 枚举值 UsbDeviceTypeEnum 为 2 放 USB 硬件sn， VelleviaDeviceTypeEnum 为  1， VelleviaDeviceJ50xxTypeEnum 为 3时存放五零软件打码库 Code32, 默认为空
        /// </summary>
        public string DeviceSn { get; set; } = "";
        /// <summary>
        /// 语言ID 中文0，默认
        /// </summary>
        public int Lang { get; set; } = 0;
        /// <summary>
        /// 是否需要固件更新文件内容
        /// </summary>
        public bool NeedFirmwareData { get; set; } = false;
        /// <summary>
        /// 下位机证书
        /// </summary>
        public string CertsHex { get; set; } = "";
        /// <summary>
        /// 上位机名称
        /// </summary>
        public string TerminalPackageName { get; set; } = "";
        /// <summary>
        /// 上位机版本
        /// </summary>
        public string TerminalVerNo { get; set; } = "";

        /// <summary>
        /// 上位机省份，五零使用
        /// </summary>
        public string Province { get; set; } = "";

        /// <summary>
        /// 上位机城市，五零使用
        /// </summary>
        public string City { get; set; } = "";

        /// <summary>
        /// 上位机地区，五零使用
        /// </summary>
        public string Area { get; set; } = "";
    }
    /// <summary>
    /// 5080/7080 点阵相关的使用的信息寄存器,这不是属于打印机 FLAG 状态，是属于传输外设到打印机的信息状态
    /// </summary>
    public class TP3000_BMP_REG
    {
        /// <summary>
        /// 是否首页打印
        /// </summary>
        public int BmpFirst { set; get; }
        /// <summary>
        /// 标识正在传输一张标签的第最后一行高度
        /// </summary>
        public int BmpLast { set; get; }
        /// <summary>
        /// 是/否为最后一行，结束打印
        /// </summary>
        public int PrintEnd { set; get; }
        /// <summary>
        /// 分割线打印模式 0 分割线在后 1 分割线在前 2 分割线禁止
        /// </summary>
        public int SeparMode { set; get; }
        /// <summary>
        /// 打印模板的第几行
        /// </summary>
        public int BmpLins { set; get; }
        /// <summary>
        /// 返回 包含所有的参数的,4个字节的 bytes
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            /* DWORD* BmpFirst:1, BmpLast:2, PrintEnd:1,  SeparMod:1 bVerInc:1,  BmpLins:14; high to low*/
            byte[] bytes = new byte[4];
            // Packs the register into one int, low bit first: BmpFirst is bit 0, BmpLast bit 1,
            // PrintEnd bit 2, SeparMode starts at bit 3 and BmpLins at bit 6. Each field is added
            // only when positive, so zero or negative values contribute nothing. Example: BmpFirst
            // 1, PrintEnd 1, SeparMode 1 and BmpLins 100 give 1 + 4 + 8 + 6400 = 0x190D, emitted
            // as 0D 19 00 00.
            int nValue = 0;
            if (BmpFirst > 0)
            {
                nValue |= 1;
            }
            if (BmpLast > 0)
            {
                nValue |= 1 << 1;
            }
            if (PrintEnd > 0)
            {
                nValue |= 1 << 2;
            }
            //分割线为线前
            if (SeparMode > 0)
            {
                // SeparMode is not masked. The documented values 0 to 2 fit in bits 3-4, but a
                // value of 8 or more would spill into the BmpLins bits.
                nValue |= (SeparMode) << 3;
            }
            if (BmpLins > 0)
            {
                // BmpLins is not masked either, so values of 2^26 or more lose their high bits
                // when shifted into the 32-bit int.
                nValue |= BmpLins << 6;
            }
            // The four bytes are written least significant first.
            bytes[0] = (byte)nValue;
            bytes[1] = (byte)(nValue >> 8);
            bytes[2] = (byte)(nValue >> 16);
            bytes[3] = (byte)(nValue >> 24);
            return bytes;
        }
    }
    /// <summary>
    /// 5080/7080 固件标签结构
    /// </summary>
    public class TP3000_LABEL_INF
    {
        /// <summary>
        /// 标签前段间隙距离
        /// </summary>
        public ushort Y_FrontGap { get; set; }
        /// <summary>
        /// 标签后端对齐到标签前端结束位置的距离，即标签长度
        /// </summary>
        public ushort Y_BackGap { get; set; }
        /// <summary>
        ///  第一个分割线的开始位置
        /// </summary>
        public ushort X0_StPos { get; set; }
        /// <summary>
        ///  第一个分割线的大小
        /// </summary>
        public ushort X0_Size { get; set; }
        /// <summary>
        ///  第二个分割线的开始位置
        /// </summary>
        public ushort X1_StPos { get; set; }
        /// <summary>
        ///  第二个分割线的大小
        /// </summary>
        public ushort X1_Size { get; set; }
        /// <summary>
        /// 16个字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToBytes()
        {
            // Each ushort is stored little-endian in declaration order, filling bytes 0x00-0x0B,
            // and bytes 0x0C-0x0F stay zero. Example: a Y_FrontGap of 300 (0x012C) puts 2C 01 at
            // the start.
            byte[] bytes = new byte[16];
            /* U16* Y_FrontGap;   U16* Y_BackGap;   U16* X0_StPos;   U16* X0_size; */
            /* U16* X1_StPos;   U16* X1_size;  用于低功耗设备，不用  resever方式*/
            bytes[0x00] = (byte)Y_FrontGap;
            bytes[0x01] = (byte)(Y_FrontGap >> 8);
            bytes[0x02] = (byte)Y_BackGap;
            bytes[0x03] = (byte)(Y_BackGap >> 8);
            bytes[0x04] = (byte)X0_StPos;
            bytes[0x05] = (byte)(X0_StPos >> 8);
            bytes[0x06] = (byte)X0_Size;
            bytes[0x07] = (byte)(X0_Size >> 8);
            bytes[0x08] = (byte)X1_StPos;
            bytes[0x09] = (byte)(X1_StPos >> 8);
            bytes[0x0A] = (byte)X1_Size;
            bytes[0x0B] = (byte)(X1_Size >> 8);
            return bytes;
        }
    }
    /// <summary>
    /// Combines the label geometry and the bitmap register into the single 16-byte block.
    /// </summary>
    public class TP3000_LABEL_BIT
    {
        /// <summary>
        /// 标签数据
        /// </summary>
        public TP3000_LABEL_INF LabInf { get; set; } = new TP3000_LABEL_INF();
        /// <summary>
        /// 打印标识
        /// </summary>
        public TP3000_BMP_REG BmbReg { get; set; } = new TP3000_BMP_REG();
        public byte[] ToBytes()
        {
            // All 16 label bytes, including the zero tail, are copied first, and then the 4
            // register bytes overwrite offsets 12-15. Reversing the two copies would zero the
            // register. Both properties start with new instances, but assigning null to either
            // makes ToBytes throw.
            byte[] bytes = new byte[16];
            byte[] lab = LabInf.ToBytes();
            Array.Copy(lab, 0, bytes, 0, lab.Length);
            byte[] reg = BmbReg.ToBytes();
            Array.Copy(reg, 0, bytes, 12, reg.Length);
            return bytes;
        }
    }
}
