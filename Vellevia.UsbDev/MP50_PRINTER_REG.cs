/*
 * Decodes an eight-byte status block into named flags and two 16-bit counters. Refresh first calls
 * Clear, so every field starts false or zero. It then maps bytes 0 to 3 bit by bit, from mask 0x01
 * for bit 0 up to 0x80 for bit 7, into four groups of eight booleans, and reads bytes 4–5 and 6–7
 * as little-endian values. Any exception raised while decoding is swallowed, so the object can be
 * left partly filled.
 */
using System;

namespace Vellevia.UsbDev
{
    public class MP50_PRINTER_REG
    {
        /// <summary>
        /// Bits 0 through 7 of b[0], in declaration order.
        /// </summary>
        public bool BufFull;
        public bool LabOutErr;
        public bool LabOver;
        public bool LabRdErr;
        public bool PrtCancel;
        public bool MoPrting;
        public bool BatLow;
        public bool WifiConFlag;


        /// <summary>
        /// Bits 0 through 7 of b[1], in declaration order.
        /// </summary>
        public bool RibOver;
        public bool RibRdErr;
        public bool ComExeSta;
        public bool RibBreak;
        public bool rev;
        public bool PowerIn;
        public bool BatHigh;
        public bool HeadTempHigh;


        /// <summary>
        /// Bits 0 through 7 of b[2], in declaration order.
        /// </summary>
        public bool pBuf0Full;
        public bool pBuf1Full;
        public bool pBuf2Full;
        public bool CoverOpen;
        public bool LabEnd;
        public bool LabNotInstall;
        public bool PrtSta;
        public bool sDevBusy;


        /// <summary>
        /// Bits 0 through 7 of b[3], in declaration order.
        /// </summary>
        public bool LabRwErr;
        public bool RibNotInstall;
        public bool CutPress;
        public bool LinPrtEnd;
        public bool rev2;
        public bool HeadPushErr;
        public bool FirmwearNeedUpgrade;
        public bool NeedAuthen;


        /// <summary>
        /// Low byte from b[4], high byte from b[5]; range 0 to 65535.
        /// </summary>
        public int pPageCnt;
        /// <summary>
        /// Low byte from b[6], high byte from b[7].
        /// </summary>
        public UInt16 SendData;

        public void Refresh(byte[] b)
        {
            // A null b, or one shorter than eight bytes, throws inside this block and lands in the
            // empty catch. Because Clear already ran, fields read before the failing index hold
            // new values and the rest stay false or zero. For example, a six-byte array fills
            // every flag and pPageCnt but leaves SendData at 0.
            try
            {
                // Clearing first is what makes a failed decode leave zeros rather than values from
                // the previous call.
                Clear();
                // Convert.ToBoolean gives true for any nonzero masked result, so a b[0] of 0xA2
                // sets LabOutErr but not BufFull.
                BufFull = Convert.ToBoolean(b[0] & 0x01);
                LabOutErr = Convert.ToBoolean(b[0] & 0x02);
                LabOver = Convert.ToBoolean(b[0] & 0x04);
                LabRdErr = Convert.ToBoolean(b[0] & 0x08);
                PrtCancel = Convert.ToBoolean(b[0] & 0x10);
                MoPrting = Convert.ToBoolean(b[0] & 0x20);
                BatLow = Convert.ToBoolean(b[0] & 0x40);
                WifiConFlag = Convert.ToBoolean(b[0] & 0x80);

                RibOver = Convert.ToBoolean(b[1] & 0x01);
                RibRdErr = Convert.ToBoolean(b[1] & 0x02);
                ComExeSta = Convert.ToBoolean(b[1] & 0x04);
                RibBreak = Convert.ToBoolean(b[1] & 0x08);
                rev = Convert.ToBoolean(b[1] & 0x10);
                PowerIn = Convert.ToBoolean(b[1] & 0x20);
                BatHigh = Convert.ToBoolean(b[1] & 0x40);
                HeadTempHigh = Convert.ToBoolean(b[1] & 0x80);

                pBuf0Full = Convert.ToBoolean(b[2] & 0x01);
                pBuf1Full = Convert.ToBoolean(b[2] & 0x02);
                pBuf2Full = Convert.ToBoolean(b[2] & 0x04);
                CoverOpen = Convert.ToBoolean(b[2] & 0x08);
                LabEnd = Convert.ToBoolean(b[2] & 0x10);
                LabNotInstall = Convert.ToBoolean(b[2] & 0x20);
                PrtSta = Convert.ToBoolean(b[2] & 0x40);
                sDevBusy = Convert.ToBoolean(b[2] & 0x80);

                LabRwErr = Convert.ToBoolean(b[3] & 0x01);
                RibNotInstall = Convert.ToBoolean(b[3] & 0x02);
                CutPress = Convert.ToBoolean(b[3] & 0x04);
                LinPrtEnd = Convert.ToBoolean(b[3] & 0x08);
                rev2 = Convert.ToBoolean(b[3] & 0x10);
                HeadPushErr = Convert.ToBoolean(b[3] & 0x20);
                FirmwearNeedUpgrade = Convert.ToBoolean(b[3] & 0x40);
                NeedAuthen = Convert.ToBoolean(b[3] & 0x80);


                // Little-endian assembly: b[4]=0x10 and b[5]=0x02 give 0x0200 + 0x10 = 0x0210,
                // which is 528.
                pPageCnt = b[5];
                pPageCnt <<= 8;
                pPageCnt += b[4];

                // The compound shift and add narrow back to UInt16. b[7]<<8 plus b[6] is at most
                // 0xFFFF, so no bits are lost.
                SendData = b[7];
                SendData <<= 8;
                SendData += b[6];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Private, and called only from Refresh here. It resets all 32 flags to false and both
        /// counters to 0.
        /// </summary>
        void Clear()
        {
            BufFull = false;
            LabOutErr = false;
            LabOver = false;
            LabRdErr = false;
            PrtCancel = false;
            MoPrting = false;
            BatLow = false;
            WifiConFlag = false;


            RibOver = false;
            RibRdErr = false;
            ComExeSta = false;
            RibBreak = false;
            rev = false;
            PowerIn = false;
            BatHigh = false;
            HeadTempHigh = false;


            pBuf0Full = false;
            pBuf1Full = false;
            pBuf2Full = false;
            CoverOpen = false;
            LabEnd = false;
            LabNotInstall = false;
            PrtSta = false;
            sDevBusy = false;


            LabRwErr = false;
            RibNotInstall = false;
            CutPress = false;
            LinPrtEnd = false;
            rev2 = false;
            HeadPushErr = false;
            FirmwearNeedUpgrade = false;
            NeedAuthen = false;


            pPageCnt = 0;
            SendData = 0;
        }
    }
}
