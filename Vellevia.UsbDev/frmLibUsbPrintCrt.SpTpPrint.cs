/*
 * Drives two USB label printer families from the print form. For the SP series, StartSP issues the
 * start command and polls until the device reports printing. SPPrintImage then checks the page for
 * a barcode, prepares its dot columns and repeatedly calls SPTransfer, which packs a 14-byte
 * header and a batch of columns, checksums and LZMA-compresses the buffer, and sends it. For the
 * TP series, TPDoPrint configures command codes and DPI, starts a background thread that fills
 * bufferList, checks the device and consumable, starts printing, drains bufferList into the device
 * under _lock, and waits for the device to finish. Cancellation is shared through _bCancelled.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;
using Vellevia.Forms;
using Vellevia.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using ZXing;
using static Vellevia.UsbDev.PrintDriver_Device;
using static Vellevia.LibCore.CloudModels.ShareMemery;

namespace Vellevia.UsbDev
{
    public partial class frmLibUsbPrintCrt : Form
    {
        #region SP系列打印
        /// <summary>
        /// Sends the start command with the SP material code as its parameter, then polls status up
        /// to 50 times at 100 ms, about five seconds in all. It returns true as soon as the
        /// print-status flag is set. A failed command returns false, and a timeout sends StopPrint
        /// first.
        /// </summary>
        private bool StartSP()
        {
            if (!SendCmd(CMD_STATR_PRINT, GetSPMaterialTypeCode(this.CurrentSetting.PaperModel.PaperType)))
                return false;

            int tmCnt = 0;
            while (tmCnt < 50)
            {
                // Pumps pending window messages so the form stays responsive during this busy
                // wait.
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                // _SPptFlag is tested right after each inquiry, and a failed inquiry aborts at
                // once without stopping the printer.
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                    return false;

                if (_SPptFlag.fStaReg.PrtSta)
                    return true;
                ++tmCnt;
            }
            // Reached when the printer never reported printing within the polling window, so the
            // job is stopped before reporting failure.
            if (tmCnt >= 50)
            {
                this.StopPrint();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true only once every column of the page has been handed to the device. It
        /// returns false on cancel, on a failed status inquiry, on a device error, or on a transfer
        /// failure. Each pass waits 50 ms, re-reads status and sends the next batch only while the
        /// device buffer has room.
        /// </summary>
        private bool SPPrintImage(Image printImg, float pageTapLength)
        {
            // In auto mode the length keeps the image's aspect ratio (TapeWidth / height × width).
            // A nonzero pageTapLength always takes precedence and is truncated to int.
            if (PCUserAction.IsAuto)
            {
                _currentprintPageLength = pageTapLength == 0 ? ((int)(this.CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width)) : (int)pageTapLength;               
            }
            else
            {
                // In manual mode the configured TapeLength is used unless the caller supplied a
                // page length.
                _currentprintPageLength = pageTapLength == 0 ? (int)this.CurrentSetting.PaperModel.TapeLength : (int)pageTapLength;
            }

            //获取条码
            try
            {
                // Reset for every page; SPTransfer reads it to set bit 0 of header byte 2.
                HasBarCode = false;
                var barcodeReader = new BarcodeReader();
                barcodeReader.Options.CharacterSet = "UTF-8";
                using (var sbitmap = new Bitmap(printImg.Width, printImg.Height))
                {
                    var graph = Graphics.FromImage(sbitmap);
                    graph.Clear(Color.White);
                    // Draws the image minus a 20-pixel border on each side, stretched back to full
                    // size on white. For a 400×96 image the source rectangle is (20,20,360,56).
                    // Any exception here or in decoding is swallowed, so barcode detection never
                    // stops the print.
                    graph.DrawImage(printImg, new RectangleF(0, 0, sbitmap.Width, sbitmap.Height), new Rectangle(20, 20, printImg.Width - 40, printImg.Height - 40), System.Drawing.GraphicsUnit.Pixel);
                    graph.Dispose();

                    // Only whether some text was decoded matters; the decoded text itself is
                    // discarded.
                    var result = barcodeReader.Decode(sbitmap);
                    if (result != null && !string.IsNullOrEmpty(result.Text))
                    {
                        HasBarCode = true;
                    }
                }
            }
            catch { }

            int nColAllFrm = 0;
            int nColAllYPix = 0;
            // Must run before the loop, which ends by comparing _nCurrentFrame with
            // _nColumnTotalCnt.
            InitImageData(printImg, out nColAllFrm, out nColAllYPix);

            // The buffer is allocated on first use with _bufLength and reused for later pages.
            // Clearing it keeps an earlier page's bytes out of the first batch.
            if (_btBuf == null)
                _btBuf = new byte[_bufLength];
            //清除缓冲区
            Array.Clear(_btBuf, 0, _btBuf.Length);

            while (true)
            {
                System.Threading.Thread.Sleep(50);
                if (_bCancelled)
                {
                    //中止打印
                    SendCmd(CMD_STOP_PRINT, 0);
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }

                // A true result means the device reported an error, and the page is abandoned.
                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                if (_SPptFlag.fStaReg.PrtSta)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                }

                // Completion is tested before the buffer-full check, so a fully sent page returns
                // even while the device buffer is still full.
                if (_nCurrentFrame == _nColumnTotalCnt)
                {
                    System.Windows.Forms.Application.DoEvents();
                    return true;
                }

                //打印设备是否忙
                if (_SPptFlag.mStaReg.BufFull)
                    continue;
                // SPTransfer returns 1 on success and 2 on any send or read failure.
                int result = SPTransfer();
                if (result != 1)
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Sends one batch of columns and returns 1 on success or 2 on failure, after showing an
        /// error message. The lock serialises it with any other code that locks this form. It
        /// advances _nCurrentFrame by the columns sent. When more than maxColumnCnt columns remain
        /// it also reduces _nColumnLeft; on the final batch _nColumnLeft is left as it was, and the
        /// caller stops through _nCurrentFrame instead.
        /// </summary>
        private int SPTransfer()
        {
            lock (this)
            {
                System.Windows.Forms.Application.DoEvents();

                // Header layout: bytes 0-1 checksum, byte 2 flags, byte 3 material and depth, byte
                // 4 column count, bytes 5-7 fixed values, bytes 8-11 cut offsets on the first
                // frame, bytes 12-13 zero.
                const int headerLength = 14;
                const int spMaxColumnsPerJob = 194;
                byte[] btInfo = new byte[14];
                btInfo[0] = 0;
                btInfo[1] = 0;

                // Flag bits in byte 2: 1 = page contains a barcode, 2 = first batch of the page, 4
                // = last batch of the page, 8 = last page of the job.
                if (HasBarCode)
                {
                    btInfo[2] |= 1;
                }

                if (_nCurrentFrame == 0)
                {
                    btInfo[2] |= 2;
                }
                UInt16 materialCode = GetSPMaterialTypeCode(this.CurrentSetting.PaperModel.PaperType);
                // Material code fills the high nibble and depth the low nibble; for example, Alone
                // (3) with depth 5 gives 0x35. Depth must fit in four bits to leave the material
                // nibble intact.
                btInfo[3] |= (byte)(materialCode << 4);/*打印耗材类型*/
                btInfo[3] |= (byte)(this.CurrentSetting.Deepness);/*打印深度*/

                //设置本批打印的列数LL
                if (_nColumnLeft > spMaxColumnsPerJob)
                {
                    // The count written in the header is capped at 194; for example, 500 remaining
                    // columns give 194.
                    btInfo[4] = (byte)spMaxColumnsPerJob;
                }
                else
                {
                    // Final batch of this page: the header carries the remaining count and the
                    // end-of-page flag. Once _nTransfered reaches _transferPageCnt - 1, the
                    // last-page flag is set as well. _nTransfered then counts this page as sent.
                    btInfo[4] = (byte)_nColumnLeft;
                    //SET FLAGE:打印完成信号
                    btInfo[2] |= 0x04;
                    if ((this._nTransfered >= _transferPageCnt - 1))
                    {
                        btInfo[2] |= 0x08;
                    }
                    _nTransfered++;
                }

                btInfo[5] = 0;
                btInfo[6] = 0x54;//84
                btInfo[7] = 0;

                if (_nCurrentFrame == 0)
                {
                    // Cut offsets are sent only on a page's first batch and only for Alone paper,
                    // as little-endian 16-bit values.
                    if (this.CurrentSetting.PaperModel.PaperType == PaperType.Alone)
                    {
                        var cutOffset = this.GetSPFrontMargin();
                        btInfo[8] = (byte)cutOffset;
                        btInfo[9] = (byte)(cutOffset >> 8);
                        // Right padding scaled by Dpi and rounded to the nearest integer; for
                        // example, 2 × 8 + 0.5 gives 16.
                        cutOffset = (int)(this.currentGeneral.Padding.Right * this.CurrentSetting.Dpi + 0.5);
                        btInfo[10] = (byte)cutOffset;
                        btInfo[11] = (byte)(cutOffset >> 8);
                    }
                }

                btInfo[12] = 0;
                btInfo[13] = 0;

                //清除缓冲区
                Array.Clear(_btBuf, 0, _btBuf.Length);
                //复制BTINFO
                Array.Copy(btInfo, _btBuf, 14);

                //计算应当包含多少列数据
                int maxColumnCnt = this.CurrentSetting.GetMaxColumnPerBuf();

                ushort nMoveColumn = 0;

                // Moves at most maxColumnCnt columns per call; otherwise it sends all remaining
                // columns.
                if (_nColumnLeft > maxColumnCnt)
                {
                    _nColumnLeft = _nColumnLeft - maxColumnCnt;
                    nMoveColumn = (ushort)maxColumnCnt;

                    // Copies the requested columns from _nCurrentFrame onward after the header; a
                    // null result leaves the data area zeroed.
                    var dataArray = _imgCnvt.GetBytes(240, _nCurrentFrame, nMoveColumn);
                    if (dataArray != null)
                    {
                        Array.Copy(dataArray, 0, _btBuf, 14, dataArray.Length);
                    }
                    _nCurrentFrame += nMoveColumn;
                }
                else
                {
                    nMoveColumn = (ushort)_nColumnLeft;
                    var dataArray = _imgCnvt.GetBytes(240, _nCurrentFrame, nMoveColumn);
                    if (dataArray != null)
                    {
                        Array.Copy(dataArray, 0, _btBuf, 14, dataArray.Length);
                    }
                    _nCurrentFrame += nMoveColumn;
                }


                // Sums header bytes 2-13 plus the last byte of each of the first 64 256-byte
                // blocks (indices 255, 511, … 16383), so _btBuf must be at least 16384 bytes long.
                int nCheckSum = 0;
                //计算CHECKSUM
                for (int i = 2; i < headerLength; ++i)
                {
                    nCheckSum += _btBuf[i];
                }
                for (int i = 0; i < 0x40; i++)
                {
                    nCheckSum += _btBuf[(i + 1) * 256 - 1];
                }

                // Only the low 16 bits are kept, little-endian; a sum of 0x1234 stores 0x34 then
                // 0x12.
                _btBuf[0] = ((byte)nCheckSum);
                _btBuf[1] = ((byte)(nCheckSum >> 8));

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                var btAnswer = new byte[4];
                byte cmdCode = 0x5c;
                // The whole buffer is compressed, including its zeroed tail.
                byte[] lzbuffer = LzmaCompress(_btBuf);

                // The compressed size is sent as a 16-bit length, so it must stay below 65536
                // bytes.
                ushort nLen = (ushort)lzbuffer.Length;
                if (!SendCmd(cmdCode, nLen))/*发送打印数据命令*/
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
                if (!BulkWrite(lzbuffer, nLen, 500))/*传送打印数据*/
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
                // The 4-byte reply must arrive within the timeout, but its content is not
                // examined.
                if (!BulkRead(btAnswer, 4, 500))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }

                // A short pause between the data reply and the buffer-full signal that starts
                // printing.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(50);

                if (!SendCmd(CMD_BUF_FULL, 0))/*数据传输完成开始打印*/
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
                Thread.Sleep(10);

                return 1;
            }
        }

        /// <summary>
        /// 获取SP打印机耗材类型码
        /// </summary>
        private ushort GetSPMaterialTypeCode(PaperType pt)
        {
            switch (pt)
            {
                case PaperType.Heat:
                    return 1;
                case PaperType.Label:
                    return 2;
                case PaperType.Alone:
                    return 3;
            }
            // Any paper type other than Heat, Label and Alone falls back to code 1.
            return 1;
        }

        /// <summary>
        /// 获取SP打印机前边距
        /// </summary>
        /// <returns></returns>
        private int GetSPFrontMargin()
        {
            // Converts padding to dots using Dpi, rounding to the nearest integer. For plates
            // whose hole lies on the feed side, the hole size and margin are subtracted and the
            // result is kept at 1 or more. Horizontal pages use Padding.Left and HoleWidth;
            // vertical pages use Padding.Top and HoleHeight.
            if (this.CurrentSetting.PaperModel.PaperDirection == PrintDirection.Horizontal)
            {
                if (this.CurrentSetting.PaperModel is PlateModel)
                {
                    var pm = this.CurrentSetting.PaperModel as PlateModel;
                    if (pm.HoleStyle == HoleStyle.Left || pm.HoleStyle == HoleStyle.LeftTop
                        || pm.HoleStyle == HoleStyle.RightLeft)
                    {
                        // For example, Padding.Left 10, HoleWidth 4 and Dpi 8 give (10-4-1) × 8 +
                        // 0.5 = 40.5, so 40.
                        var margin = (int)((this.currentGeneral.Padding.Left - pm.HoleWidth - 1) * this.CurrentSetting.Dpi + 0.5);
                        if (pm.HoleMarginLeft > 3)
                        {
                            // When HoleMarginLeft exceeds 3, the padding gains 3 and the hole
                            // margin is also subtracted. With HoleMarginLeft 5 and the values
                            // above: (13-4-5-1) × 8 + 0.5 = 24.5, so 24.
                            margin = (int)(((this.currentGeneral.Padding.Left + 3) - pm.HoleWidth - pm.HoleMarginLeft - 1) * this.CurrentSetting.Dpi + 0.5);
                        }
                        return margin > 0 ? margin : 1;
                    }
                }

                return (int)(this.currentGeneral.Padding.Left * this.CurrentSetting.Dpi + 0.5);
            }
            else
            {
                if (this.CurrentSetting.PaperModel is PlateModel)
                {
                    var pm = this.CurrentSetting.PaperModel as PlateModel;
                    if (pm.HoleStyle == HoleStyle.Bottom || pm.HoleStyle == HoleStyle.BottomRight
                        || pm.HoleStyle == HoleStyle.RightLeft)
                    {
                        var margin = (int)((this.currentGeneral.Padding.Top - pm.HoleHeight - 1) * this.CurrentSetting.Dpi + 0.5);
                        if (pm.HoleMarginLeft > 3)
                        {
                            margin = (int)(((this.currentGeneral.Padding.Top + 3) - pm.HoleHeight - pm.HoleMarginLeft - 1) * this.CurrentSetting.Dpi + 0.5);
                        }
                        return margin > 0 ? margin : 1;
                    }
                    else if (pm.PrintRotate == 3)
                    {
                        // Vertical plates with PrintRotate 3 and no bottom-side hole measure from
                        // the bottom padding instead.
                        return (int)(this.currentGeneral.Padding.Bottom * this.CurrentSetting.Dpi + 0.5);
                    }
                }

                return (int)(this.currentGeneral.Padding.Top * this.CurrentSetting.Dpi + 0.5);
            }
        }
        #endregion

        #region Sp获取剩余硒鼓长度 
        /// <summary>
        /// Returns the remaining ribbon length, or 0 on any failure; the printer is closed in
        /// finally even when opening fails. After vendor request 29 it polls request 0x12 up to 10
        /// times at 100 ms, retrying while the device-error bit 0x400 is set. The first poll
        /// without that bit ends the method.
        /// </summary>
        public float GetSPRibbonMargin()
        {
            float fKaiCount = 0.0f;
            const int devErrBit = 0x400;
            const int lenOkBit = 0x80;

            try
            {
                Array.Clear(_btAnswer, 0, _btAnswer.Length);
                if (!this.OpenPrinter())
                    return fKaiCount;

                if (HidUsbCtrlFunc.VendorReq(hdev, 29, 0, _btAnswer, 0X01F4) < 0)
                    return fKaiCount;

                int tryCnt = 0;
                while (tryCnt < 10)
                {
                    System.Threading.Thread.Sleep(100);
                    //清除缓冲区
                    byte[] btRes = new byte[16];
                    if (HidUsbCtrlFunc.VendorReq(hdev, 0x12, 0, btRes, 0X01F4) < 0)
                        return fKaiCount;
                    PRT_FLAG fg = new PRT_FLAG();
                    fg.Refresh(btRes);//更新设备状态
                    if ((fg.mStaReg & devErrBit) != 0)
                    {
                        ++tryCnt;
                        continue;
                    }

                    // The value is read only when bit 0x80 is set; otherwise 0 is returned.
                    if ((fg.mStaReg & lenOkBit) == lenOkBit)
                    {
                        int pos = 7;
                        // Whole units come from byte 7 and hundredths from byte 6; for example,
                        // bytes 12 and 34 give 12.34.
                        fKaiCount = btRes[pos] + ((float)btRes[pos - 1]) / 100;
                    }

                    return fKaiCount;
                }
            }
            catch { }
            finally
            {
                this.ClosePrinter();
            }

            return fKaiCount;
        }
        #endregion

        #region TP系列打印传输
        /// <summary>
        /// Sends one prepared TP buffer: command 0x5A with the length, a bulk write, an optional
        /// 4-byte reply read, then the buffer-full command that starts printing. It returns 1 on
        /// success and 2 on null input or any failure. The length is truncated to 16 bits, so
        /// buffers must stay below 65536 bytes.
        /// </summary>
        private int TPTransfer(byte[] dataSend, bool needRead = true)
        {
            if (dataSend == null)
                return 2;
            UInt16 nLen = (ushort)dataSend.Length;
            byte cmdCode = 0x5A;/*打印数据命令码*/
            if (!SendCmd(cmdCode, nLen))/*发送打印数据命令*/
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return 2;
            }

            if (!BulkWrite(dataSend, nLen, 500))/*传送打印数据*/
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return 2;
            }
            // TPDoPrint passes false only for device types 8235 and 8236, which skip the reply
            // read.
            if (needRead)
            {
                var btAnswer = new byte[4];
                if (HidUsbCtrlFunc.BulkRead(hdev, btAnswer, 4, 500) < 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
            }

            if (!SendCmd(this.CMD_BUF_FULL, 0))/*数据传输完成开始打印*/
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return 2;
            }
            return 1;
        }
        /// <summary>
        /// Picks the TP consumable code from PCUserAction.MaterialType and the tape width truncated
        /// to an integer. TPDoPrint treats codes up to 3 as tape codes when checking the label's
        /// width. Unmatched cases fall through to 1.
        /// </summary>
        private int GetTPMaterialTypeCode()
        {
            if (PCUserAction.MaterialType == MaterialType.Tlpe)
            {
                if (this.CurrentSetting.PaperModel.PaperType == PaperType.flexiable)
                {
                    return 0x0d;
                }
                // Tape widths other than 6, 9 and 12 fall through to the final default of 1.
                switch ((int)this.CurrentSetting.PaperModel.TapeWidth)
                {
                    case 6:
                        return 0x01;
                    case 9:
                        return 0x02;
                    case 12:
                        return 0x03;
                    default:
                        break;
                }
            }
            else if (PCUserAction.MaterialType == MaterialType.Heat)
            {
                // Devices that support narrow material get code 0x0b for widths up to 4.
                // Otherwise, width 6 gives 0x05, and any width above 7 gives 0x06.
                if (UsbCtrlFunc.IsSupportMinMat(_strDevPath))
                {
                    if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 4) return (0x0b);
                }
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 5) return (0x04);
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 7) return (0x05);
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 9) return (0x06);
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 12) return (0x06);
                return (0x06);
            }
            else if (PCUserAction.MaterialType == MaterialType.CR)
            {
                // Narrow-material devices get 0x0c below width 4. Widths above 12 return to 0x07,
                // the same code as narrow tape.
                if (UsbCtrlFunc.IsSupportMinMat(_strDevPath))
                {
                    if ((int)this.CurrentSetting.PaperModel.TapeWidth < 4) return (0x0c);
                }
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 6) return (0x07);
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 9) return (0x08);
                if ((int)this.CurrentSetting.PaperModel.TapeWidth <= 12) return (0x09);
                return (0x07);
            }
            else if (PCUserAction.MaterialType == MaterialType.Heat_Colour)
            {
                return (0x0a);
            }
            else if (PCUserAction.MaterialType == MaterialType.flexiable)/*柔性管*/
            {
                return (0x0d);
            }

            return 1;
        }
        /// <summary>
        /// Runs a whole TP job and returns true only when the device page count reaches
        /// _printPageCnt. It sets command codes and DPI, starts buffer generation on a worker
        /// thread, checks device and consumable, and starts printing. A send loop then drains
        /// bufferList, and a wait loop follows until the device stops. Finally it records the
        /// printed count and length in PCUserAction.
        /// </summary>
        private bool TPDoPrint()
        {
            P50L_PowerType = -1;

            // These codes are used by every SendCmd call that follows, so they must be set before
            // any command is sent.
            CMD_BUF_FULL = 16;//仓内已传输数据填满
            CMD_INQUIRY_STA = 17;//0X11:状态查询命令
            CMD_STATR_PRINT = 19;//0X13:启动打印命令
            CMD_STOP_PRINT = 20;//0X14:中止打印命令
            CMD_CHECK_DEVICE = 18;//0x12:检测打印机命令
            DPI_X = 11.8f;

            // The return value is not checked; the branches below decode _btAnswer after this
            // call.
            SendCmd(CMD_RD_LAB_DPI, 0);
            int materialTypeCode = (int)(CurrentSetting.PaperModel.PaperType);

            if (materialTypeCode == (int)(PaperType.Heat))
            {
                // Each paper type reads its own 16-bit little-endian value in hundredths: Heat
                // bytes 2-3, CR bytes 0-1, Heat_Colour bytes 4-5, flexiable bytes 6-7. For
                // example, bytes 0x9C and 0x04 give 1180, so 11.80.
                UInt16 perRbnLen = (UInt16)((_btAnswer[2] & 0xff) | ((UInt16)((_btAnswer[3] & 0xff) << 8)));
                DPI_Y = perRbnLen / 100.0f;
            }
            else if (materialTypeCode == (int)(PaperType.CR))
            {
                UInt16 perRbnLen = (UInt16)((_btAnswer[0] & 0xff) | ((UInt16)((_btAnswer[1] & 0xff) << 8)));
                DPI_Y = perRbnLen / 100.0f;
            }
            else if (materialTypeCode == (int)(PaperType.Heat_Colour))
            {
                UInt16 perRbnLen = (UInt16)((_btAnswer[4] & 0xff) | ((UInt16)((_btAnswer[5] & 0xff) << 8)));
                DPI_Y = perRbnLen / 100.0f;
            }
            else if (materialTypeCode == (int)(PaperType.flexiable))
            {
                UInt16 perRbnLen = (UInt16)((_btAnswer[6] & 0xff) | ((UInt16)((_btAnswer[7] & 0xff) << 8)));
                DPI_Y = perRbnLen / 100.0f;
            }
            // Values outside 11.0-12.8, including values left from before for other paper types,
            // are replaced by DPI_X except on TP20 devices.
            if (((this.DPI_Y < 11.0f) || (this.DPI_Y > 12.8f)) && (UsbCtrlFunc.IsTP20(_strDevPath) == false))
            {
                this.DPI_Y = this.DPI_X;
            }
            this.CurrentSetting.MaxDotValue = 144;
            _bufLength = 4096;

            _btBuf = new byte[_bufLength];

            // The worker fills bufferList while this thread sends. GenerateBufferFinished becomes
            // true whether generation succeeds or throws after logging, and the send loop needs it
            // to end.
            new Thread(() =>
            {
                try
                {
                    this.GenerateBufferFinished = false;
                    this.TPGenerateBufferList();
                }
                catch (Exception ex)
                {
                    this.WriteLog(ex.ToString());
                }
                this.GenerateBufferFinished = true;
            }).Start();


            // Maps the cut setting to 0 (none), 1 (half) or 2 (line); any other value stays 0.
            int cutType = 0;
            if (CurrentSetting.CutType == CutType.None)
            {
                cutType = 0;
            }
            else if (CurrentSetting.CutType == CutType.Half)
            {
                cutType = 1;
            }
            else if (CurrentSetting.CutType == CutType.Line)
            {
                cutType = 2;
            }

            try
            {

                // Closing and the stop button are hidden during device check and start; finally
                // restores both whatever the outcome.
                this.BeginInvoke(new Action(() =>
                {
                    this.ControlBox = false;

                    this.btnAssStop.Visible = false;

                }));
                // Material code in the high byte and cut type in the low byte; Heat tape of width
                // 6 with half cut gives 0x0501.
                UInt16 tp2Para = (UInt16)((UInt16)(GetTPMaterialTypeCode() << 8) + cutType);

                //检题打印设备
                SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
                if (!SendCmd(this.CMD_CHECK_DEVICE, tp2Para))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                    return false;
                }
                if (!WaitComOk())
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备超时"));
                    return false;
                }


                if (DevCheckErrMsg(false))
                {
                    return false;
                }

                if (UsbCtrlFunc.IsDeviceSet(_strDevPath))
                {
                    //检查和打印机匹配的耗材
                    int materialType = GetTPMaterialTypeCode();
                    // For tape codes 1-3, the first hex digit of the label serial is read as its
                    // width. Code 3 needs at least 12 and code 2 at least 9. For example, serial
                    // 49443 is 0xC123, so its width is 12. A serial that is zero or does not parse
                    // skips the check.
                    if (materialType <= 3)
                    {
                        GetMatSn(false);
                        int pSn = 0;
                        int.TryParse(PCUserAction.LableSn, out pSn);
                        if (pSn > 0)
                        {
                            int pSnWd = ValidationUtil.IntParse(pSn.ToString("X").Substring(0, 1), NumberStyles.HexNumber);

                            if ((materialType == 3 && pSnWd < 12) || (materialType == 2 && pSnWd < 9))
                            {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("耗材不匹配，无法打印！"));
                                return false;
                            }
                        }
                    }
                }

                //开启一键高速指令(0x70)
                if (PrinterHighSpeedSettings.IsEnabled(_strDevPath))
                {
                    // A failed high-speed command is only logged; printing continues.
                    if (!SendCmd(0x70, 0))
                        WriteLog("TP 一键高速命令(0x70)发送失败");
                }

                SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
                // Depth goes in the high byte with a zero low byte; depth 5 gives 0x0500.
                tp2Para = (ushort)(this.CurrentSetting.Deepness << 8);
                if (!SendCmd(CMD_STATR_PRINT, tp2Para))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                    return false;
                }

                if (!WaitDevRun())
                {
                    // WaitDevRun also fails on cancel, so the message distinguishes a user stop
                    // from a timeout.
                    SetMsg(string.Empty, _bCancelled ? MultiLanguage.GetContorlText("打印被终止！") : MultiLanguage.GetContorlText("启动打印命令超时"));
                    StopPrint();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exception text is shown as the error; finally still restores the close box and
                // stop button.
                SetMsg(string.Empty, ex.Message);
                return false;
            }
            finally
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.ControlBox = true;
                    this.btnAssStop.Visible = true;
                }));
            }
            try
            {
                this.BeginInvoke(this.updateBtn, MultiLanguage.GetContorlText(frmLibUsbPrintCrt.PAUSE));
            }
            catch { }

            //传输用的
            if (_strDevPath.ToUpperInvariant().Contains("PID_3107"))
            {
                // Only devices whose path contains PID_3107 get 1 or 0 here from the printing
                // flag; the others keep -1.
                P50L_PowerType = _P76ptFlag.MSTA_REG.MoPrting ? 1 : 0;
            }

            bool isUmsDevice = false;
            // These device types use the LZMA path, which packs several queued buffers into one
            // send. isSimpleDataTransfrom chooses whether TPTransfer reads a reply.
            isUmsDevice = (_devtype == 8239 || _devtype == 8238 || _devtype == 8325 || _devtype == 8326 || _devtype == 8291 || _devtype == 8290 || _devtype == 12548 || _devtype == 8327 || _devtype == 8329);
            bool isSimpleDataTransfrom = !(_devtype == 8235 || _devtype == 8236);
            while (true)
            {
                // Ends when every counted buffer has been sent or the queue is empty, and only
                // after generation has finished. While the worker is still producing, an empty
                // queue just means waiting.
                if ((this.bufferTransferCount >= bufferTotalCount || bufferList.Count <= 0) && GenerateBufferFinished)
                {
                    break;
                }
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                // Sends only while the device buffer has room and something is queued.
                if (!_P76ptFlag.MSTA_REG.BufFull && bufferList.Count > 0)
                {
                    if (isUmsDevice)
                    {
                        int bulkSpecailLen = 0, loadOffset = 0;
                        // The packed data covers bulkSpecailLen + 1 queued buffers, so after a
                        // successful send the counter and the queue both advance by that many.
                        // Removal locks _lock because the worker thread fills the same list.
                        var dataArray = GenerateLZMAData(out bulkSpecailLen, out loadOffset);
                        if (dataArray == null) { SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误")); return false; }
                        SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                        if (TTransfer(dataArray, 0, 50, false) == 1)
                        {
                            bufferTransferCount += bulkSpecailLen + 1;
                            lock (_lock)
                            {
                                bufferList.RemoveRange(0, bulkSpecailLen + 1);
                            }
                        }
                        else
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                            return false;
                        }
                    }
                    else
                    {
                        var data = bufferList[0];
                        SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                        if (TPTransfer(data, isSimpleDataTransfrom) == 1)
                        {
                            bufferTransferCount++;
                            lock (_lock)
                            {
                                bufferList.RemoveRange(0, 1);
                            }
                        }
                        else
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                            return false;
                        }
                    }
                    // After each send, a short pause and a status inquiry, so the next pass's
                    // BufFull test uses fresh status.
                    System.Threading.Thread.Sleep(20);
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }

                    SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                }
                else
                {
                    System.Threading.Thread.Sleep(20);
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }

                    // The device stopped printing while this loop still waited. After 500 ms and a
                    // re-check for errors, fewer printed pages than requested means the job was
                    // cut short. Otherwise the send loop ends.
                    if (!_P76ptFlag.FSTA_REG.PrtSta)
                    {
                        System.Threading.Thread.Sleep(500);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            return false;
                        }

                        if (DevCheckErrMsg(true))
                        {
                            return false;
                        }

                        if (_nPagePrinted < _printPageCnt)
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("打印被终止"));
                            return false;
                        }

                        break;
                    }
                }
            }
            try
            {
                this.BeginInvoke(this.updateBtn, MultiLanguage.GetContorlText(frmLibUsbPrintCrt.CLOSE));
            }
            catch { }

            // Waits for the device to finish. A failed inquiry counts as finished only if every
            // page is already counted. When printing stops, the device page count, if positive, is
            // shown through a synchronous Invoke.
            while (true)
            {
                System.Threading.Thread.Sleep(20);
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    if (_nPagePrinted < _printPageCnt)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }
                    else
                    {
                        break;
                    }
                }

                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                if (!_P76ptFlag.FSTA_REG.PrtSta)
                {
                    //更新打印进度
                    try
                    {
                        if (_P76ptFlag.pPageCnt > 0)
                        {
                            _nPagePrinted = _P76ptFlag.pPageCnt;
                            this.Invoke(this.updatePrtCnt, Convert.ToString(_nPagePrinted));
                        }
                    }
                    catch {}
                    break;
                }

            }

            // The final count is read back from the displayed text; text that cannot be parsed
            // gives 0.
            int.TryParse(this.PrtCntEdit.Text, out _nPagePrinted);
            PCUserAction.PrintLabelCount = _nPagePrinted;

            //处理打印长度
            if (PageTapLengths != null && PageTapLengths.Count > 0)
            {
                // Adds each printed page's length; pages beyond the list reuse the first entry.
                // Lengths [30, 40] with 3 pages printed add 30 + 40 + 30 = 100.
                for (int i = 0; i < _nPagePrinted; i++)
                {
                    if (i < PageTapLengths.Count)
                    {
                        PCUserAction.PrintLength += (int)PageTapLengths[i];
                    }
                    else
                    {
                        PCUserAction.PrintLength += (int)PageTapLengths[0];
                    }
                }
            }
            
            // Success requires at least as many printed pages as requested; anything less is
            // reported as terminated.
            if (_nPagePrinted >= _printPageCnt)
            {
                SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                return true;
            }
            else
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印被终止"));
            }

            return false;
        }

        /// <summary>
        /// Builds the sequence of bitmap indices to print. realCnt is _printPageCnt divided by
        /// Copy, so Copy must be nonzero. With Copy 2 and 3 pages, OneByOne gives 0,1,2,0,1,2 and
        /// the other mode gives 0,0,1,1,2,2. The first _printPageIndex entries are then dropped to
        /// resume part-way; that index must not exceed the list's length.
        /// </summary>
        private void TPInitPrintBitmapOrder()
        {
            PrintBitmapOrders.Clear();

            int realCnt = _printPageCnt / this.CurrentSetting.Copy;
            if (this.CurrentSetting.OneByOne)
            {
                for (int i = 0; i < this.CurrentSetting.Copy; i++)
                {
                    for (int k = 0; k < realCnt; k++)
                    {
                        PrintBitmapOrders.Add(k);
                    }
                }
            }
            else
            {
                for (int i = 0; i < realCnt; i++)
                {
                    for (int k = 0; k < this.CurrentSetting.Copy; k++)
                    {
                        PrintBitmapOrders.Add(i);
                    }
                }
            }

            if (_printPageIndex > 0)
            {
                PrintBitmapOrders.RemoveRange(0, _printPageIndex);
            }
        }

        /// <summary>
        /// Drains bitmapEnumerator into cachedBitmaps, storing clones and skipping nulls; once the
        /// enumerator is exhausted, later calls add nothing.
        /// </summary>
        private void TPLoadPrintBitmaps()
        {
            while (this.bitmapEnumerator.MoveNext())
            {
                var bmp = this.bitmapEnumerator.Current;
                if(bmp != null)
                    cachedBitmaps.Add(bmp.Clone());
            }
        }
        #endregion
    }
}
