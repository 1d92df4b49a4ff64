/*
 * Decodes an eight-byte status block into three register objects. TP3000_PRINTER_FLAG.Refresh
 * clears all three registers. It then copies b[0..1] into a command register, b[2..3] into a main
 * status register and b[4..7] into a driver status register, and has each one decode its own copy
 * from offset 0. Each register maps bytes bit by bit, from mask 0x01 upward, into boolean
 * properties. The main status also holds a two-bit field, and the driver status a little-endian
 * page count. TP3000_DrvSta1 describes a second four-byte driver layout whose flags sit at partly
 * different bit positions.
 */
using System;

namespace Vellevia.UsbDev
{
    public class TP3000_PRINTER_FLAG
    {
        /// <summary>
        /// Clear runs before any byte is read. If b is null or shorter than eight bytes, the
        /// exception reaches the caller before any sub-register Refresh runs, so all three
        /// registers are left cleared. Copying into exact-size arrays lets each sub-register read
        /// from offset 0 and pass its own length guard.
        /// </summary>
        public void Refresh(byte[] b)
        {
            Clear();
            // Bytes 0–1 feed the command register.
            byte[] cmdBytes = new byte[2];
            cmdBytes[0] = b[0 + 0];
            cmdBytes[1] = b[0 + 1];

            // Bytes 2–3 feed the main status register; bytes 4–7 feed the driver status register.
            byte[] mainBytes = new byte[2];
            mainBytes[0] = b[0 + 2];
            mainBytes[1] = b[0 + 3];
            byte[] drvBytes = new byte[4];
            drvBytes[0]=b[0+4];
            drvBytes[1]=b[0+5];
            drvBytes[2]=b[0+6];
            drvBytes[3]=b[0+7];
            Cmd.Refresh(cmdBytes, 0);
            mSta.Refresh(mainBytes, 0);
            dSta.Refresh(drvBytes, 0);
        }
        /// <summary>
        /// Private; resets every property of the three registers so that each Refresh starts from
        /// defaults.
        /// </summary>
        void Clear()
        {
            Cmd.Clear();
            mSta.Clear();
            dSta.Clear();
        }
        /// <summary>
        /// Each register is created once with the object, and Refresh and Clear change it in place.
        /// Because the setters are public, a replacement object assigned here is the one later
        /// calls act on.
        /// </summary>
        public TP3000_CmdReg Cmd { get; set; } = new TP3000_CmdReg();
        public TP3000_MainSta mSta { get; set; } = new TP3000_MainSta();
        public TP3000_DrvSta dSta { get; set; } = new TP3000_DrvSta();
    }

    /// <summary>
    /// Sixteen command flags read from two consecutive bytes. Bits 0–7 of the first byte fill
    /// EP2_UpFile through SetPrintPar, and bits 0–7 of the second fill rev through UpTempRoom, in
    /// declaration order.
    /// </summary>
    public class TP3000_CmdReg
    {
        public bool EP2_UpFile{get;set;}

        public bool MemRead { get; set; }

        public bool MemWrite { get; set; }

        public bool MemErase { get; set; }

        public bool DisDrvSta { get; set; }

        public bool SetChkMat { get; set; }

        public bool SetMedPara { get; set; }

        public bool SetPrintPar { get; set; }

        public bool rev { get; set; }
       
        public bool TxIncToDrv { get; set; }

        public bool SetResDev { get; set; }

        public bool SetPrtOpt { get; set; }

        public bool TestPrtPage { get; set; }

        public bool TxIncToPan { get; set; }

        public bool UpTempHead { get; set; }

        public bool UpTempRoom { get; set; }

        public void Refresh(byte[] b, int nStart)
        {
            // Too-short input returns without touching any property, and since this method does
            // not clear first, previous values remain. The parent passes a two-byte copy with
            // nStart 0, which passes. With nStart 1, a three-byte array passes and reads b[1] and
            // b[2].
            if (b.Length < nStart + 2) return;
            // Any nonzero masked result converts to true; for example, b[nStart]=0x06 sets only
            // MemRead and MemWrite from this byte.
            EP2_UpFile= Convert.ToBoolean(b[0 + nStart] & 0x01);
            MemRead= Convert.ToBoolean(b[0 + nStart] & 0x02);

            MemWrite=Convert.ToBoolean(b[0 + nStart] & 0x04);

            MemErase= Convert.ToBoolean(b[0 + nStart] & 0x08);

            DisDrvSta = Convert.ToBoolean(b[0 + nStart] & 0x10);

            SetChkMat = Convert.ToBoolean(b[0 + nStart] & 0x20);

            SetMedPara = Convert.ToBoolean(b[0 + nStart] & 0x40);

            SetPrintPar= Convert.ToBoolean(b[0 + nStart] & 0x80);


            rev= Convert.ToBoolean(b[1+ nStart] & 0x01);

            TxIncToDrv= Convert.ToBoolean(b[1 + nStart] & 0x02);

            SetResDev = Convert.ToBoolean(b[1 + nStart] & 0x04);

            SetPrtOpt = Convert.ToBoolean(b[1 + nStart] & 0x08);

            TestPrtPage = Convert.ToBoolean(b[1 + nStart] & 0x10);

            TxIncToPan = Convert.ToBoolean(b[1 + nStart] & 0x20);

            UpTempHead = Convert.ToBoolean(b[1 + nStart] & 0x40);

            UpTempRoom = Convert.ToBoolean(b[1 + nStart] & 0x80);

        }

        /// <summary>
        /// Sets all sixteen flags to false; the parent's Clear calls this before each decode.
        /// </summary>
        public void Clear()
        {
            EP2_UpFile = false;

            MemRead = false;

            MemWrite = false;

            MemErase = false;

            DisDrvSta = false;

            SetChkMat = false;

            SetMedPara = false;

            SetPrintPar = false;

            rev = false;
            
            TxIncToDrv = false;

            SetResDev = false;

            SetPrtOpt = false;

            TestPrtPage = false;

            TxIncToPan = false;

            UpTempHead = false;

            UpTempRoom = false;
        }


    }
    /// <summary>
    /// Main status read from two bytes. Every bit of both bytes is used, and bits 4–5 of the second
    /// byte form one two-bit value.
    /// </summary>
    public class TP3000_MainSta
    {
        public bool Bmb0Full { get; set; }

        public bool Bmb1Full { get; set; }

        public bool Bmb2Full { get; set; }

        public bool RFIDDataReady { get; set; }

        public bool MatHeatUnmatch { get; set; }

        public bool PrintPause { get; set; }


        public bool ResumePrinting { get; set; }

        public bool PanSpiBusy { get; set; }

        public bool DrvDmaBusy { get; set; }

        public bool RBoxFixed { get; set; }


        public bool RBoxChkBusy { get; set; }

        public bool OptMemBusy { get; set; }

        /// <summary>
        /// Two-bit value in the range 0 to 3, taken from bits 4 and 5 of the second byte.
        /// </summary>
        public byte RBoxChkOut { get; set; }

        public bool PrintMSta { get; set; }

        public bool CmdExeSta { get; set; }

        public void Refresh(byte[] b, int nStart)
        {
            // Same guard as the command register: short input leaves every property as it was.
            if (b.Length < nStart + 2) return;
            Bmb0Full=Convert.ToBoolean(b[0+nStart] & 0x01);
            Bmb1Full=Convert.ToBoolean(b[0+nStart] & 0x02);
            Bmb2Full=Convert.ToBoolean(b[0+nStart] & 0x04);
            // Bit 3 goes to MatHeatUnmatch and bit 4 to RFIDDataReady, the reverse of their
            // declaration order.
            MatHeatUnmatch=Convert.ToBoolean(b[0+nStart] & 0x08);
            RFIDDataReady=Convert.ToBoolean(b[0+nStart] & 0x10);
            PrintPause=Convert.ToBoolean(b[0+nStart] & 0x20);
            ResumePrinting=Convert.ToBoolean(b[0+nStart] & 0x40);
            PanSpiBusy=Convert.ToBoolean(b[0+nStart] & 0x80);
            
            DrvDmaBusy=Convert.ToBoolean(b[1+ nStart] & 0x01);
            RBoxFixed=Convert.ToBoolean(b[1+ nStart] & 0x02);
            RBoxChkBusy=Convert.ToBoolean(b[1+ nStart] & 0x04);
            OptMemBusy=Convert.ToBoolean(b[1+ nStart] & 0x08);
            // Mask 0x30 keeps bits 4–5, then a right shift by 4 moves them down. A second byte of
            // 0x20 gives 2, 0x35 gives 3 and 0x4F gives 0.
            RBoxChkOut=(byte)((b[1 + nStart] & 0x30)>> 4);
            PrintMSta=Convert.ToBoolean(b[1+ nStart] & 0x40);
            CmdExeSta=Convert.ToBoolean(b[1+ nStart] & 0x80);
        }

        public void Clear()
        {
            Bmb0Full = false;

            Bmb1Full = false;

            Bmb2Full = false;

            MatHeatUnmatch = false;

            RFIDDataReady = false;

            PrintPause = false;


            ResumePrinting = false;

            PanSpiBusy = false;

            DrvDmaBusy = false;

            RBoxFixed = false;

            RBoxChkBusy = false;

            OptMemBusy = false;

            RBoxChkOut = 0;

            PrintMSta = false;

            CmdExeSta = false;
        }

    }

    /// <summary>
    /// Four-byte driver status with a little-endian page count in bytes 0–1, then sixteen flags.
    /// Compared with TP3000_DrvSta, it has no Mod2Full, so PrintSta through MedChkEnd sit one bit
    /// lower. It also has separate MedlFixed (byte 2 bit 7) and MedrFixed (byte 3 bit 1) where
    /// TP3000_DrvSta has a single MedlrFixed. CmdExeSta through FeederErr use the same bits in both
    /// classes.
    /// </summary>
    public class TP3000_DrvSta1
    {
        public ushort PageCnt { get; set; }

        public bool Mod0Full { get; set; }

        public bool Mod1Full { get; set; }


        public bool PrintSta { get; set; }


        public bool CoverSta { get; set; }

        public bool TPHSites { get; set; }

        public bool RibChkEnd { get; set; }

        public bool MedChkEnd { get; set; }

        public bool MedlFixed { get; set; }

        public bool MedmFixed { get; set; }

        public bool MedrFixed { get; set; }

        public bool CmdExeSta { get; set; }

        public bool PrintESta { get; set; }

        public bool FeederSta { get; set; }

        public bool JackErr { get; set; }

        public bool CutErr { get; set; }

        public bool FeederErr { get; set; }

        public void Refresh(byte[] b, int nStart)
        {
            // Needs four bytes starting at nStart; otherwise it returns and keeps the previous
            // values.
            if (b.Length < nStart + 4) return;
            // Little-endian assembly: b[nStart]=0x34 and b[nStart+1]=0x12 give 0x34 + 0x1200 =
            // 0x1234, which is 4660. The sum is at most 0xFFFF, so the ushort cast loses nothing.
            PageCnt=(ushort)((b[0+nStart] & 0xff) + ((b[1+ nStart] & 0xff) << 8));
            Mod0Full=Convert.ToBoolean(b[2+nStart] & 0x01);
            Mod1Full=Convert.ToBoolean(b[2+nStart] & 0x02);
            PrintSta=Convert.ToBoolean(b[2+nStart] & 0x04);
            CoverSta=Convert.ToBoolean(b[2+nStart] & 0x08);
            TPHSites=Convert.ToBoolean(b[2+nStart] & 0x10);
            RibChkEnd=Convert.ToBoolean(b[2+nStart] & 0x20);
            MedChkEnd=Convert.ToBoolean(b[2+nStart] & 0x40);
            MedlFixed=Convert.ToBoolean(b[2+nStart] & 0x80);
            MedmFixed=Convert.ToBoolean(b[3+nStart] & 0x01);
            MedrFixed=Convert.ToBoolean(b[3+nStart] & 0x02);
            CmdExeSta=Convert.ToBoolean(b[3+nStart] & 0x04);
            PrintESta=Convert.ToBoolean(b[3+nStart] & 0x08);
            FeederSta=Convert.ToBoolean(b[3+nStart] & 0x10);
            JackErr=Convert.ToBoolean(b[3+nStart] & 0x20);
            CutErr=Convert.ToBoolean(b[3+nStart] & 0x40);
            FeederErr=Convert.ToBoolean( b[3 + nStart] & 0x80);
        }

        /// <summary>
        /// Zeros the count and sets all sixteen flags to false.
        /// </summary>
        public void Clear()
        {
            PageCnt = 0;

            Mod0Full = false;

            Mod1Full = false;


            PrintSta = false;


            CoverSta = false;

            TPHSites = false;

            RibChkEnd = false;

            MedChkEnd = false;

            MedlFixed = false;

            MedmFixed = false;

            MedrFixed = false;

            CmdExeSta = false;

            PrintESta = false;

            FeederSta = false;

            JackErr = false;

            CutErr = false;

            FeederErr = false;
        }

    }

    /// <summary>
    /// Driver status that the parent decodes from b[4..7]. The page count comes from the first two
    /// bytes, little-endian. Sixteen flags then fill bits 0–7 of the third byte and bits 0–7 of the
    /// fourth, in declaration order.
    /// </summary>
    public class TP3000_DrvSta
    {
        public ushort PageCnt { get; set; }

        public bool Mod0Full { get; set; }

        public bool Mod1Full { get; set; }

        public bool Mod2Full { get; set; }

        public bool PrintSta { get; set; }


        public bool CoverSta { get; set; }

        public bool TPHSites { get; set; }

        public bool RibChkEnd { get; set; }

        public bool MedChkEnd { get; set; }

        public bool MedlrFixed { get; set; }

        public bool MedmFixed { get; set; }

        public bool CmdExeSta { get; set; }

        public bool PrintESta { get; set; }

        public bool FeederSta { get; set; }

        public bool JackErr { get; set; }

        public bool CutErr { get; set; }

        public bool FeederErr { get; set; }

        public void Refresh(byte[] b, int nStart)
        {
            // The parent passes a four-byte copy with nStart 0, so the guard passes there. A
            // shorter array returns with the old values kept.
            if (b.Length < nStart + 4) return;
            // Through the parent, bytes b[4] and b[5] of the original block form this count, so
            // 0x01 and 0x00 give 1 and 0x00 and 0x01 give 256.
            PageCnt = (ushort)((b[0 + nStart] & 0xff) + ((b[1 + nStart] & 0xff) << 8));
            Mod0Full = Convert.ToBoolean(b[2 + nStart] & 0x01);
            Mod1Full = Convert.ToBoolean(b[2 + nStart] & 0x02);
            Mod2Full= Convert.ToBoolean(b[2 + nStart] & 0x04);
            PrintSta = Convert.ToBoolean(b[2 + nStart] & 0x08);
            CoverSta = Convert.ToBoolean(b[2 + nStart] & 0x10);
            TPHSites = Convert.ToBoolean(b[2 + nStart] & 0x20);
            RibChkEnd = Convert.ToBoolean(b[2 + nStart] & 0x40);
            MedChkEnd = Convert.ToBoolean(b[2 + nStart] & 0x80);
            MedlrFixed = Convert.ToBoolean(b[3 + nStart] & 0x01);
            MedmFixed = Convert.ToBoolean(b[3 + nStart] & 0x02);
            CmdExeSta = Convert.ToBoolean(b[3 + nStart] & 0x04);
            PrintESta = Convert.ToBoolean(b[3 + nStart] & 0x08);
            FeederSta = Convert.ToBoolean(b[3 + nStart] & 0x10);
            JackErr = Convert.ToBoolean(b[3 + nStart] & 0x20);
            CutErr = Convert.ToBoolean(b[3 + nStart] & 0x40);
            FeederErr = Convert.ToBoolean(b[3 + nStart] & 0x80);
        }

        /// <summary>
        /// Zeros the count and clears all sixteen flags; the parent runs this before each decode.
        /// </summary>
        public void Clear()
        {
            PageCnt = 0;

            Mod0Full = false;

            Mod1Full = false;

            Mod2Full = false;

            PrintSta = false;


            CoverSta = false;

            TPHSites = false;

            RibChkEnd = false;

            MedChkEnd = false;

            MedlrFixed = false;

            MedmFixed = false;

            CmdExeSta = false;

            PrintESta = false;

            FeederSta = false;

            JackErr = false;

            CutErr = false;

            FeederErr = false;
        }

    }
}
