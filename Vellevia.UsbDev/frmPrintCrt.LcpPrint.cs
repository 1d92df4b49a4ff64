/*
 * Drives a USB label printer through printing, a half-cut pass and a full-cut start. Each Start
 * method sends a start command and polls device status until a given FSTA bit is set. The matching
 * loop, LCPPrintImage or LCPHalfCut, then polls status and, whenever MSTA bit0 is clear, calls a
 * transfer method. That method sends one chunk as a 512-byte header packet, then 512-byte data
 * packets, then a buffer-full command. _nCurrentFrame and _nColumnLeft track progress through the
 * data, _btBuf is the shared staging buffer, _bFirstStart picks start modes, and _LCPFlag holds
 * the status read after each command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmPrintCrt : Form
    {
        /// <summary>
        /// Reads a signed print adjustment with command 47 and returns 0 if the command fails.
        /// </summary>
        private int GetPrintAdjust()
        {
            if (!SendCmd(47))
            {
                return 0;
            }
            // The short cast reads a 16-bit value as signed, so 0xFFF0 becomes -16. The result is
            // then clamped to -48..48, so 60 returns 48.
            int data = (short)_LCPFlag.SendData;
            if (data < -48)
            {
                data = -48;
            }
            if (data > 48)
            {
                data = 48;
            }
            return data;
        }
        /// <summary>
        /// Sends command 14, decodes the reply in _btAnswer as RibInfo and looks up the two heat
        /// values for the current label. The results go into LCP8320HeatH and LCP8320HeatL, which
        /// LCPTransfer sends divided by 10 on tapes other than 160.
        /// </summary>
        private void GetLCP8320HeatTime()
        {
            if (!SendCmd(14))
            {
                return;
            }
            try
            {
                RibInfo rib = RibInfo.FromBytes(_btAnswer);
                var vos = Vellevia.LibCore.Utils.PrinterManager.GetLabelHeatVOs();
                if (vos != null)
                { 
                    if(!string.IsNullOrEmpty(CurrentSetting.PageModel.Name))
                    { 
                        // The label key is the page model name up to the first '-', so "AB12-40"
                        // gives "AB12". A name without '-' is used whole.
                        var lbsn = CurrentSetting.PageModel.Name.Split('-')[0];
                        // First throws when nothing matches. The empty catch then leaves both heat
                        // values unchanged, and it does the same for a Heat_Sn outside the tables.
                        var lbvo = vos.Where(m => m.CheckMathLB(lbsn)).First();
                        if (lbvo != null)
                        {
                            // Heat_Sn from the ribbon reply indexes both tables, so one index
                            // selects the matching high and low values.
                            LCP8320HeatH = lbvo.LabelHeatH[rib.Heat_Sn];
                            LCP8320HeatL = lbvo.LabelHeatL[rib.Heat_Sn];
                        }
                    }
                }  
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Polls status every 100 ms until the label reset finishes. It returns -1 if the inquiry
        /// fails, 1 if DevCheckErrMsg reports an error, and 0 once MSTA bits 8, 9 and 10 are all
        /// clear. There is no iteration limit, so it keeps polling while none of these holds.
        /// </summary>
        private int WaitLabelResetOver()
        {
            int iRet = 0;
            while (true)
            {
                // DoEvents lets the form process messages between polls, because this loop runs on
                // the caller's thread.
                Application.DoEvents();
                Thread.Sleep(100);

                if (!SendCmd(CMD_INQUIRY_STA))
                {
                    iRet = -1;
                    break;
                }
                if (DevCheckErrMsg(false))
                {
                    iRet = 1;
                    break;
                }
                if (_LCPFlag.MSTA_REG.bit8 == 0 && _LCPFlag.MSTA_REG.bit9 == 0 && _LCPFlag.MSTA_REG.bit10 == 0)
                {
                    iRet = 0;
                    break;
                }
            }
            return iRet;
        }

        /// <summary>
        /// Starts printing and waits for the device to confirm. It returns 1 when FSTA bit12 sets,
        /// and clears _bFirstStart at that point. It returns -1 when any start or status command
        /// fails, and 0 if 100 polls at 300 ms pass without confirmation.
        /// </summary>
        private int StartLCP()
        {
            SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
            // Paper type code: Renewable gives 4, Lamination gives 5, anything else 0. The same
            // code goes into header byte 14 in LCPTransfer. The result of this send is not
            // checked.
            SendCmd(26, (ushort)(CurrentSetting.PaperModel.PaperType == PaperType.Renewable ? 4 : CurrentSetting.PaperModel.PaperType == PaperType.Lamination ? 5 : 0));
            // Snapshot of the start mode, so any repeated start command in the loop uses the same
            // parameter as the first send.
            bool firstStart = _bFirstStart;
            if (_bFirstStart)
            {
                // A first job that only prints, with no printable-area cut and no chromatic
                // printing, sends the start command without a parameter. Other first jobs send
                // 0x0002.
                if (CurrentSetting.Option.Method == OutputtingMethod.PrintOnly && !CurrentSetting.Option.CutPrintableArea && !CurrentSetting.Option.ChromaticPrinting)
                {
                    if (!SendCmd(CMD_STATR_PRINT))
                    {
                        return -1;//send cmd wrong
                    }
                }
                else
                {
                    if (!SendCmd(CMD_STATR_PRINT, 0x0002))
                    {
                        return -1;//send cmd wrong
                    }
                }
            }
            else
            {
                // Later jobs send 0x0003, or 0x0001 when chromatic printing is on.
                if (!CurrentSetting.Option.ChromaticPrinting)
                {
                    if (!SendCmd(CMD_STATR_PRINT, 0x0003))
                    {
                        return -1;//send cmd wrong
                    }
                }
                else
                {
                    if (!SendCmd(CMD_STATR_PRINT, 0x0001))
                    {
                        return -1;//send cmd wrong
                    }
                }
            }
            int iRet = 0;
            int iTimeCt = 0;
            while (iTimeCt < 100)
            {
                Application.DoEvents();
                Thread.Sleep(300);
                if (!SendCmd(CMD_INQUIRY_STA, 0x0000))
                {
                    return -1;//send cmd wrong
                }
                // When bit11 and bit12 are both clear, the device has not taken the start, so the
                // same start command is sent again on this poll.
                if (_LCPFlag.FSTA_REG.bit11 == 0)
                {
                    if (_LCPFlag.FSTA_REG.bit12 == 0)
                    {
                        if (firstStart)
                        {
                            if (CurrentSetting.Option.Method == OutputtingMethod.PrintOnly && !CurrentSetting.Option.CutPrintableArea && !CurrentSetting.Option.ChromaticPrinting)
                            {
                                if (!SendCmd(CMD_STATR_PRINT))
                                {
                                    return -1;//send cmd wrong
                                }
                            }
                            else
                            {
                                if (!SendCmd(CMD_STATR_PRINT, 0x0002))
                                {
                                    return -1;//send cmd wrong
                                }
                            }
                        }
                        else
                        {
                            if (!CurrentSetting.Option.ChromaticPrinting)
                            {
                                if (!SendCmd(CMD_STATR_PRINT, 0x0003))
                                {
                                    return -1;//send cmd wrong
                                }
                            }
                            else
                            {
                                if (!SendCmd(CMD_STATR_PRINT, 0x0001))
                                {
                                    return -1;//send cmd wrong
                                }
                            }
                        }
                    }
                    else if (_LCPFlag.FSTA_REG.bit12 == 1)
                    {
                        SetMsg(MultiLanguage.GetContorlText("启动打印成功"), string.Empty);
                        _bFirstStart = false;
                        return 1;
                    }
                }
                // Catches bit12 set while bit11 is also set, a case the block above skips.
                if (_LCPFlag.FSTA_REG.bit12 == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("启动打印成功"), string.Empty);
                    _bFirstStart = false;
                    return 1;
                }
                iTimeCt++;
            }
            return iRet;
        }

        /// <summary>
        /// Sends one rendered page as column data and returns true once every column has been
        /// transferred. It returns false on user stop or cancel, a failed status inquiry, a device
        /// error, the device leaving print state (FSTA bit12 clear) or a failed chunk.
        /// </summary>
        private bool LCPPrintImage(Bitmap printImg, float pageLength)
        {
            if (Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.IsAuto)
            {
                // In auto mode with no given length, the page length is the tape width scaled by
                // the image's width-to-height ratio. Otherwise the paper model's tape length is
                // used. A nonzero pageLength overrides both and is truncated to int.
                _currentprintPageLength = pageLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageLength;
            }
            else
            {
                _currentprintPageLength = pageLength == 0 ? (int)CurrentSetting.PaperModel.TapeLength : (int)pageLength;
            }
            // An exception from InitImageData is only appended to error.txt in the startup folder,
            // and the send loop still runs. A successful call also appends a marker line to that
            // file.
            try
            {
                InitImageData(printImg);
                File.AppendAllText(Application.StartupPath + "\\error.txt", "InitImageData");
            }
            catch(Exception ex)
            {
                File.AppendAllText(Application.StartupPath + "\\error.txt", ex.ToString());
            }
            // The staging buffer is allocated once and reused. LCPTransfer clears it for each
            // chunk and reads it up to index 16369 for the checksum.
            if (_btBuf == null)
            {
                _btBuf = new byte[_bufLength];
            }
            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            while (true)
            {
                Thread.Sleep(20);
                // On stop, the stop command is sent and the code waits for the device to idle.
                // PrtStop is then reset so the next job does not stop at once.
                if (Prt.PrtStop || _bCancelled)
                {
                    SendCmd(CMD_STOP_PRINT, 0x0000);
                    WaitDevIdel();
                    Prt.PrtStop = false;
                    return false;
                }
                if (!SendCmd(CMD_INQUIRY_STA, 0x0000))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true))
                {
                    return false;
                }
                // bit12 is the print state that StartLCP waited for. Once it drops, the device has
                // gone to standby and the job ends.
                if (_LCPFlag.FSTA_REG.bit12 == 0)
                {
                    SetMsg(MultiLanguage.GetContorlText("设备进入待机状态"), string.Empty);
                    return false;
                }
                // LCPTransfer advances _nCurrentFrame, and equality with _nColumnTotalCnt means
                // everything has been sent.
                if (_nCurrentFrame != _nColumnTotalCnt)
                {
                    // A chunk is sent only while MSTA bit0 is clear. Otherwise the loop polls
                    // again after 20 ms.
                    if (_LCPFlag.MSTA_REG.bit0 == 0)
                    {
                        int ret = LCPTransfer();
                        if (ret != 1)
                        {
                            return false;
                        }
                        if (_LCPFlag.FSTA_REG.bit12 == 1)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                        }
                    }
                }
                else
                {
                    Application.DoEvents();
                    return true;
                }
            }
        }
        /// <summary>
        /// Sends one chunk of image columns: a 512-byte header packet, the column bytes split into
        /// 512-byte data packets, then CMD_BUF_FULL. It returns 1 when the device then reports MSTA
        /// bit0 set and 0 when that bit is still clear; LCPPrintImage treats 0 as failure. It
        /// returns 2 on any USB write, read or command failure.
        /// </summary>
        private int LCPTransfer()
        {
            // Serialises chunk sends with LCPTransferCut and with any other code that locks on
            // this form.
            lock (this)
            {
                Application.DoEvents();
                // Payload bytes per data packet: 456 by default, and 508 on 320 tape, which
                // exactly fills the 512-byte packet after its 4-byte prefix.
                int packUnitSize = 456;
                if (CurrentSetting.PaperModel.TapeWidth == 320)
                {
                    packUnitSize = 508;
                }
                int iByteCntLeft = 0;
                Array.Clear(_btBuf, 0, _btBuf.Length);
                Array.Clear(_btBuf, 0, _btBuf.Length);
                ushort transferLength = 0;
                var MaxTransLengthPerPack = CurrentSetting.GetMaxColumnPerBuf();
                if (CurrentSetting.PaperModel.TapeWidth == 160)
                {
                    // On 160 tape the columns per chunk are rounded down to an even count, so 1001
                    // becomes 1000.
                    MaxTransLengthPerPack = ((MaxTransLengthPerPack / 2) * 2);
                }
                int iMaxDotValue = CurrentSetting.MaxDotValue / 8;
                byte[] btReply = new byte[4];
                byte[] btBuff = new byte[512];
                btBuff[0] = 0x1;
                btBuff[1] = 0x80;
                btBuff[2] = 0;
                btBuff[3] = 0;
                btBuff[4] = 0;
                btBuff[5] = 0;
                // Byte 6 flags: 0x02 marks the page's first chunk and 0x04 its last. 0x08 is added
                // to the last chunk of the final page when pages are not cut one by one.
                if (_nCurrentFrame == 0)
                {
                    btBuff[6] = 0x02;
                }
                if (_nColumnLeft <= MaxTransLengthPerPack)
                {
                    btBuff[6] |= 0x04;
                    if (_nPagePrinted == _printPageCnt - 1 && !CurrentSetting.Option.CutPerPage)
                    {
                        btBuff[6] |= 0x08;
                    }
                }
                // Byte 7 carries Deepness. Bytes 8 and 9 receive the column count once the chunk
                // size is known.
                btBuff[7] = (byte)CurrentSetting.Deepness;

                if (CurrentSetting.PaperModel.TapeWidth == 160)
                {
                    // Each tape width has its own fixed byte pair: 0xE4,0x00 for 160 and 0x30,0x01
                    // for others.
                    btBuff[10] = 0xE4;
                    btBuff[11] = 0x00;
                }
                else
                {
                    btBuff[10] = 0x30;
                    btBuff[11] = 0x01;
                }
                // Cutter offset divided by 0.0212 and truncated to a byte, so 0.5 gives 23.
                btBuff[12] = (byte)(CurrentSetting.Option.CutterOffset / 0.0212f);
                btBuff[13] = (byte)CurrentSetting.Option.HalfCutDeepness;
                if (CurrentSetting.PaperModel.TapeWidth != 160)
                {
                    // On tapes other than 160, byte 14 repeats the paper code sent by StartLCP.
                    // Bytes 15 and 16 carry the heat values from GetLCP8320HeatTime divided by 10,
                    // so 1250 becomes 125.
                    btBuff[14] = (byte)(CurrentSetting.PaperModel.PaperType == PaperType.Renewable ? 4 : CurrentSetting.PaperModel.PaperType == PaperType.Lamination ? 5 : 0);
                    btBuff[15] = (byte)(LCP8320HeatL / 10);
                    btBuff[16] = (byte)(LCP8320HeatH / 10);
                }
                btBuff[17] = 0;

                //判断剩余数据量
                if (_nColumnLeft > MaxTransLengthPerPack)
                {
                    // Full chunk: MaxTransLengthPerPack columns are taken from _imgCnvt starting
                    // at column _nCurrentFrame, and _nColumnLeft drops by the same count. With
                    // 2500 columns left and a maximum of 1000, 1500 remain.
                    _nColumnLeft -= MaxTransLengthPerPack;
                    transferLength = (ushort)MaxTransLengthPerPack;
                    byte[] colBuf = _imgCnvt.GetBytes(240, _nCurrentFrame, MaxTransLengthPerPack, null);
                    if (colBuf != null)
                    {
                        Array.Copy(colBuf, 0, _btBuf, 0, colBuf.Length);
                        iByteCntLeft += colBuf.Length;
                    }
                    _nCurrentFrame += MaxTransLengthPerPack;
                }
                else
                {
                    // Last chunk: all remaining columns are sent. _nColumnLeft is not reduced
                    // here; LCPPrintImage stops once _nCurrentFrame reaches the total.
                    transferLength = (ushort)_nColumnLeft;
                    byte[] colBuf = _imgCnvt.GetBytes(240, _nCurrentFrame, transferLength, null);
                    if (colBuf != null)
                    {
                        Array.Copy(colBuf, 0, _btBuf, 0, colBuf.Length);
                        iByteCntLeft += colBuf.Length;
                    }
                    _nCurrentFrame += transferLength;
                }

                //发送数据n数据量
                byte[] bytetmp = BitConverter.GetBytes(transferLength);
                // The column count is in BitConverter's machine byte order, which is low byte
                // first on little-endian hosts.
                btBuff[8] = bytetmp[0];
                btBuff[9] = bytetmp[1];
                // Checksum: header bytes 6 to 17 plus 64 staging bytes sampled every 256 bytes,
                // starting at 241 (241, 497, ... 16369). The low byte goes to header byte 4 and
                // the next byte to header byte 5; higher bits are dropped.
                int iChkSum = 0;
                for (int i = 6; i < 18; i++)
                {
                    iChkSum += btBuff[i];
                }
                for (int i = 0; i < 64; i++)
                {
                    iChkSum += _btBuf[(i + 1) * 256 - 1 - 14];
                }
                btBuff[4] = (byte)iChkSum;
                btBuff[5] = (byte)(iChkSum >> 8);

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                if (UsbCtrlFunc.BulkWrite(Prt.hDev, btBuff, 512, 500) < 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("系统错误!"));
                    return 2;
                }
                // On 160 tape, each 512-byte write is followed by a 4-byte read from the device
                // before the next packet.
                if (CurrentSetting.PaperModel.TapeWidth == 160)
                {
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, btReply, 4, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("系统错误!"));
                        return 2;
                    }
                }
                // The packet count rounds up. For example, 1000 bytes at 456 per packet gives
                // (1000+455)/456 = 3 packets of 456, 456 and 88 bytes.
                int pCnt = (iByteCntLeft + packUnitSize - 1) / packUnitSize;
                ushort siRChkSum = 0;
                btBuff[0] = 0x1;
                for (int i = 0; i < pCnt; i++)
                {
                    // Byte 1 numbers the packets as 0x80 plus the index modulo 35. Bytes 2 and 3
                    // give the payload's offset within the chunk plus 14, so packet 2 at 456 bytes
                    // gives 926.
                    btBuff[1] = (byte)(0x80 + (i % 35));
                    siRChkSum = (ushort)(packUnitSize * i + 14);
                    btBuff[2] = (byte)siRChkSum;
                    btBuff[3] = (byte)(siRChkSum >> 8);
                    // The last packet takes the else branch even when it is exactly full, and
                    // copies only the bytes that remain.
                    if ((i + 1) * packUnitSize < iByteCntLeft)
                    {
                        Array.Copy(_btBuf, packUnitSize * i, btBuff, 4, packUnitSize);
                    }
                    else
                    {
                        int iLens = iByteCntLeft - i * packUnitSize;
                        Array.Copy(_btBuf, packUnitSize * i, btBuff, 4, iLens);
                    }

                    if (UsbCtrlFunc.BulkWrite(Prt.hDev, btBuff, 512, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));
                        return 2;
                    }
                    if (CurrentSetting.PaperModel.TapeWidth == 160)
                    {
                        if (UsbCtrlFunc.BulkRead(Prt.hDev, btReply, 4, 500) < 0)
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));
                            return 2;
                        }
                    }
                    Application.DoEvents();
                }

                // After the data, the buffer-full command is sent, and MSTA bit0 as read back
                // decides the return value.
                if (!SendCmd(CMD_BUF_FULL, 0x0000))
                {
                    return 2;
                }
                if (_LCPFlag.MSTA_REG.bit0 == 0)
                {
                    return 0;
                }
                Thread.Sleep(10);
                return 1;
            }
        }

        /// <summary>
        /// Computes the reference point FormatPoint uses to flip one page's half-cut coordinates,
        /// from the page's start offset and tape length. X depends on VOffset, and Y grows with
        /// both the page length and the offset.
        /// </summary>
        private PointF GetTurnAdjust(float offsetlength, float tapeLength)
        {
            PointF pfAdjust = PointF.Empty;
            if (CurrentSetting.PaperModel.TapeWidth == 160)
            {
                // On 160 tape with VOffset 0, X = 6980 - 5/0.0212 ≈ 6744.15.
                pfAdjust.X = 6980 - (5.0f - CurrentSetting.VOffset * 0.0847f) / 0.0212f;
                var renDerOffY = offsetlength * CurrentSetting.Option.DPI_CY;
                PointF pfmargin = CurrentSetting.GetValidBounds().Location;
                // The offset grows by a term built from Option.A1, twice the valid-bounds left
                // margin and 1, all scaled again by DPI_CY.
                renDerOffY += (float)((CurrentSetting.Option.A1 * CurrentSetting.Option.DPI_CY) / 4 + pfmargin.X * 2 + 1) * CurrentSetting.Option.DPI_CY;
                // For example, a tapeLength of 100 gives (100-20)*4*DPI_CY = 320*DPI_CY.
                var pageOffY = (tapeLength - 20) * 4 * CurrentSetting.Option.DPI_CY;
                pfAdjust.Y = pageOffY + renDerOffY * 2 - 16;
            }
            else
            {
                // On other tapes, X starts from 14440, and the page term subtracts both horizontal
                // paddings from the tape length before the sum is scaled by CY.
                pfAdjust.X = 14440 - (5.0f - (CurrentSetting.VOffset * CurrentSetting.Option.DPI_CY)) * CX;
                var renDerOffY = offsetlength * CurrentSetting.Option.DPI_CY;
                PointF pfmargin = CurrentSetting.GetValidBounds().Location;
                renDerOffY += CurrentSetting.Option.A1 * CurrentSetting.Option.DPI_CY + pfmargin.X;
                var pageOffY = (tapeLength - CurrentSetting.PaperModel.Padding.Right - CurrentSetting.PaperModel.Padding.Left) * CurrentSetting.Option.DPI_CY;
                pfAdjust.Y = (pageOffY + renDerOffY) * CY;
            }
            return pfAdjust;
        }

        /// <summary>
        /// On 160 tape, first clamps X to -190..7013. It then mirrors by FlipType: Horizontal
        /// mirrors Y about pfAdjust.Y, Vercital mirrors X about pfAdjust.X, Mirror does both, and
        /// any other type returns the point as is. With pfAdjust.Y 1000 and Y 300, the result is
        /// 700. The clamp runs before mirroring, so a mirrored X is not clamped.
        /// </summary>
        private PointF FormatPoint(PointF pfIn, PointF pfAdjust)
        {
            if (CurrentSetting.PaperModel.TapeWidth == 160)
            {
                pfIn.X = Math.Min(pfIn.X, (float)7013);
                pfIn.X = Math.Max(-190, pfIn.X);
            }

            if (CurrentSetting.FlipType == FlipType.Horizontal)
            {
                pfIn.Y = pfAdjust.Y - pfIn.Y;
            }
            else if (CurrentSetting.FlipType == FlipType.Vercital)
            {
                pfIn.X = pfAdjust.X - pfIn.X;
            }
            else if (CurrentSetting.FlipType == FlipType.Mirror)
            {
                pfIn.X = pfAdjust.X - pfIn.X;
                pfIn.Y = pfAdjust.Y - pfIn.Y;
            }
            return pfIn;
        }
        /// <summary>
        /// Maps one page's half-cut path into cutter coordinates and returns a transformed clone,
        /// leaving gpin untouched. Every step uses MatrixOrder.Append, so the steps apply in the
        /// order written: move the valid-bounds corner to the origin, rotate 90 degrees, shift to
        /// the page position, scale, then shift by a final offset.
        /// </summary>
        private GraphicsPath TransformHalfCutPath(float length, GraphicsPath gpin)
        {
            var rupperfF = CurrentSetting.GetValidBounds();
            var padLeft = CurrentSetting.PaperModel.Padding.Left;
            var padUp = CurrentSetting.PaperModel.Padding.Top;
            Matrix matrix1 = new Matrix();
            if (CurrentSetting.PaperModel.TapeWidth == 160)
            {
                matrix1.Translate(-rupperfF.X, -rupperfF.Y, MatrixOrder.Append);//裁剪移动到原点
                matrix1.Rotate(90, MatrixOrder.Append);//裁剪逆时针旋转90度
                // length is the page's start offset from InitHalfCutData, so each later page is
                // pushed further along Y.
                matrix1.Translate((152.5f - padUp) * CurrentSetting.Option.DPI_CX, (padLeft + +CurrentSetting.Option.A1) * CurrentSetting.Option.DPI_CY + length * CurrentSetting.Option.DPI_CY, MatrixOrder.Append);//初始化位置
                // On 160 tape the scale is 4 times the configured half-cut scales, followed by the
                // user half-cut offsets.
                matrix1.Scale(4 * CurrentSetting.Option.HalfCutScaleX, 4 * CurrentSetting.Option.HalfCutScaleY, MatrixOrder.Append);
                matrix1.Translate(CurrentSetting.Option.HalfCutOffsetX, CurrentSetting.Option.HalfCutOffsetY, MatrixOrder.Append);
            }
            else
            {
                matrix1.Translate(-rupperfF.X, -rupperfF.Y, MatrixOrder.Append);
                matrix1.Rotate(90, MatrixOrder.Append);
                matrix1.Translate(300 * CurrentSetting.Option.DPI_CX - rupperfF.Y, rupperfF.X + CurrentSetting.Option.A1 * CurrentSetting.Option.DPI_CY + length * CurrentSetting.Option.DPI_CY, MatrixOrder.Append);
                // On other tapes the scale uses CX and CY, followed by a fixed (600, -400) shift.
                matrix1.Scale(CX, CY, MatrixOrder.Append);
                matrix1.Translate(600, -400, MatrixOrder.Append);
            }
            GraphicsPath gpTemp = (GraphicsPath)gpin.Clone();
            gpTemp.Transform(matrix1);
            return gpTemp;
        }
        /// <summary>
        /// Builds the half-cut job for all pages as one ASCII command stream in _btCutData. It then
        /// resets _nCurrentFrame and _nColumnLeft so LCPTransferCut sends the stream from its
        /// start. Any exception shows an error message and returns false.
        /// </summary>
        private bool InitHalfCutData()
        {
            try
            {
                if (_btCutData != null)
                {
                    _btCutData = null;
                }
                List<GraphicsPath> pathPoints = new List<GraphicsPath>();
                SetMsg(MultiLanguage.GetContorlText("正在生成半切数据... ..."), string.Empty);
                Application.DoEvents();
                PointF pfPrevious = PointF.Empty;
                List<byte> lstC = new List<byte>();
                int iBzCnt = 0;
                int iStart = 0;
                string strTemp = "";
                // The stream starts with "%START;PU;". Each page ends with "PE;" and the whole
                // stream ends with "%END;".
                strTemp += "%START;";
                strTemp += "PU;";
                PointF pfTemp = PointF.Empty;
                float renDerOffY = 0;
                for (int ipage = 0; ipage < _allCutPaths.Count; ipage++)
                {
                    // Page start offset: page 1 starts at the length of page 0, and later pages
                    // subtract PageLengthOffset from each earlier length, each term truncated to
                    // int. With lengths 100, 100, 100 and an offset of 2, page 1 starts at 100 and
                    // page 2 at 98+98 = 196.
                    renDerOffY = 0;
                    for (int j = 0; j < ipage; j++)
                    {
                        if (ipage == 1)
                        {
                            renDerOffY += (int)_allPageTapLengths[j];
                        }
                        else
                        {
                            renDerOffY += (int)(_allPageTapLengths[j] - CurrentSetting.Option.PageLengthOffset);
                        }
                    }
                    GraphicsPath gpTemp = TransformHalfCutPath(renDerOffY, _allCutPaths[ipage]);
                    pfTemp = GetTurnAdjust(renDerOffY, _allPageTapLengths[ipage]);
                    if (gpTemp.PointCount > 0)
                    {
                        int iCnt = gpTemp.PathPoints.Length;
                        PointF[] pfs = new PointF[iCnt];
                        Array.Copy(gpTemp.PathPoints, pfs, iCnt);
                        byte[] bts = new byte[iCnt];
                        Array.Copy(gpTemp.PathTypes, bts, iCnt);
                        int iStart2 = 0;
                        for (int i = 0; i < iCnt; i++)
                        {
                            // Each point is rounded to whole units before FormatPoint clamps and
                            // mirrors it.
                            pfs[i] = FormatPoint(Point.Round(pfs[i]), pfTemp);
                            // The type values are GDI+ path point types: 0 start, 1 line, 3
                            // Bezier, with 0x80 marking a subpath close and 0x20 a marker.
                            switch (bts[i])
                            {
                                case 0://PathPointTypeStart
                                    iStart = i;
                                    // PU is emitted only when the previous subpath drew at least
                                    // one plain line since its start point.
                                    if (iBzCnt >= 1)
                                    {
                                        strTemp += "PU;";
                                    }
                                    strTemp += "PA" + pfs[i].X + "," + pfs[i].Y + ";";
                                    // In HP-GL terms, PA moves to an absolute point and PD puts
                                    // the pen down, so the following PA points are drawn.
                                    strTemp += "PD;";
                                    iStart2 = i;
                                    iBzCnt = 0;
                                    break;
                                case 1://PathPointTypeLine
                                    strTemp += "PA" + pfs[i].X + "," + pfs[i].Y + ";";
                                    iBzCnt++;
                                    break;
                                case 0x81:
                                case 0xa1:
                                    strTemp += "PA" + pfs[i].X + "," + pfs[i].Y + ";";
                                    iBzCnt = 0;
                                    // A closing line goes back to the subpath start when its last
                                    // point differs from the start, then lifts with PU.
                                    if (pfs[iStart2] != pfs[i])
                                    {
                                        strTemp += "PA" + pfs[iStart2].X + "," + pfs[iStart2].Y + ";";
                                    }
                                    strTemp += "PU;";
                                    break;
                                case 3:
                                case 0x83:
                                case 0xa3:
                                    iBzCnt = 0;
                                    // A Bezier consumes three points, this one and the next two,
                                    // so i is advanced twice inside the case. The type checked
                                    // afterwards belongs to the third point.
                                    strTemp += "BZ" + pfs[i].X + "," + pfs[i].Y + ",";
                                    i++;
                                    pfs[i] = FormatPoint((Point.Round(pfs[i])), pfTemp);
                                    strTemp += pfs[i].X + "," + pfs[i].Y + ",";
                                    i++;
                                    pfs[i] = FormatPoint((Point.Round(pfs[i])), pfTemp);
                                    strTemp += pfs[i].X + "," + pfs[i].Y + ";";
                                    // If that third point closes the subpath, lines back to iStart
                                    // and iStart2 are added where the points differ, followed by
                                    // PU.
                                    if (bts[i] == 0x83 || bts[i] == 0xa3)
                                    {
                                        if (pfs[i] != pfs[iStart])
                                        {
                                            pfs[iStart] = Point.Round(pfs[iStart]);
                                            strTemp += "PA" + pfs[iStart].X + "," + pfs[iStart].Y + ";";
                                        }
                                        if (pfs[iStart2] != pfs[i])
                                        {
                                            strTemp += "PA" + pfs[iStart2].X + "," + pfs[iStart2].Y + ";";
                                        }
                                        strTemp += "PU;";
                                    }
                                    break;
                                case 0x80://PathPointTypeStart+PathPointTypeCloseSubpath
                                    break;
                                default:
                                    break;
                            }
                            // The text for each point is moved into lstC straight away.
                            lstC.AddRange(Encoding.ASCII.GetBytes(strTemp));
                            strTemp = "";
                        }
                        strTemp += "PE;";
                        lstC.AddRange(Encoding.ASCII.GetBytes(strTemp));
                        strTemp = "";
                    }
                    else
                    {
                        // A page with no points still contributes "PE;". It stays in strTemp until
                        // the next page's first point or "%END;" flushes it.
                        strTemp += "PE;";
                    }
                }
                strTemp += "%END;";
                lstC.AddRange(Encoding.ASCII.GetBytes(strTemp));
                _btCutData = lstC.ToArray();
                _nCurrentFrame = 0;
                // Here _nColumnLeft counts bytes of the stream, not image columns.
                _nColumnLeft = _btCutData.Length;
            }
            catch (Exception)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("收集数据出错！"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Starts the half-cut pass with command 56, sending no parameter on a first start and
        /// 0x0001 otherwise. It then polls up to 20 times at 300 ms for FSTA bit13 and returns 1 on
        /// confirmation, -1 on a failed command and 0 on timeout. _bFirstStart is not changed here.
        /// </summary>
        private int StartHalfCut()
        {
            SetMsg(MultiLanguage.GetContorlText("正在启动半切... ..."), string.Empty);
            if (_bFirstStart)
            {
                if (!SendCmd(56))
                {
                    return -1;//send cmd wrong
                }
            }
            else
            {
                if (!SendCmd(56, 0x0001))
                {
                    return -1;//send cmd wrong
                }
            }
            int iRet = 0;
            int iTimeCt = 0;
            while (iTimeCt < 20)
            {
                Application.DoEvents();
                Thread.Sleep(300);
                if (!SendCmd(CMD_INQUIRY_STA, 0x0000))
                {
                    return -1;//send cmd wrong
                }
                if (_LCPFlag.FSTA_REG.bit13 == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("启动半切成功"), string.Empty);
                    return 1;
                }
                iTimeCt++;
            }
            return iRet;
        }
        /// <summary>
        /// Builds the half-cut stream, then polls status every 20 ms. While MSTA bit0 is clear it
        /// sends a chunk through LCPTransferCut, and it returns true once _nCurrentFrame reaches
        /// the stream length. It returns false on stop, a failed status inquiry, FSTA bit13
        /// dropping or a chunk result other than 1.
        /// </summary>
        private bool LCPHalfCut()
        {
            if (!InitHalfCutData())
                return false;
            if (_btBuf == null)
            {
                _btBuf = new byte[_bufLength];
            }
            while (true)
            {
                Thread.Sleep(20);
                // Only Prt.PrtStop is checked here.
                if (Prt.PrtStop)
                {
                    SendCmd(CMD_STOP_PRINT, 0x0000);
                    WaitDevIdel();
                    Prt.PrtStop = false;
                    return false;
                }
                if (!SendCmd(CMD_INQUIRY_STA, 0x0000))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true))
                {
                }
                if (_LCPFlag.FSTA_REG.bit13 == 0)
                {
                    SetMsg(MultiLanguage.GetContorlText("设备进入待机状态"), string.Empty);
                    return false;
                }
                if (_nCurrentFrame != _btCutData.Length)
                {
                    if (_LCPFlag.MSTA_REG.bit0 == 0)
                    {
                        int iRet = LCPTransferCut();
                        if (iRet != 1)
                        {
                            return false;
                        }
                        if (_LCPFlag.FSTA_REG.bit13 == 1)
                        {
                            SetMsg(MultiLanguage.GetContorlText("半切中..."), string.Empty);
                        }
                    }
                }
                else
                {
                    Application.DoEvents();
                    return true;
                }
            }
        }
        /// <summary>
        /// Uses the same packet layout as LCPTransfer, but each chunk is raw bytes from _btCutData,
        /// at most 15960 bytes. With 456-byte payloads a full chunk is exactly 35 packets (456*35 =
        /// 15960). With 508-byte payloads it is 32 packets, the last holding 212 bytes.
        /// </summary>
        private int LCPTransferCut()
        {
            lock (this)
            {
                Application.DoEvents();
                int packUnitSize = 456;
                if (CurrentSetting.PaperModel.TapeWidth == 320)
                {
                    packUnitSize = 508;
                }
                int iByteCntLeft = 0;
                Array.Clear(_btBuf, 0, _btBuf.Length);
                ushort transferLength = 0;
                var MaxTransLengthPerPack = 15960;
                byte[] btBuff = new byte[512];
                byte[] btReply = new byte[4];
                btBuff[0] = 0x1;
                btBuff[1] = 0x80;
                btBuff[2] = 0;
                btBuff[3] = 0;
                btBuff[4] = 0;
                btBuff[5] = 0;
                if (_nCurrentFrame == 0)
                {
                    btBuff[6] = 0x02;
                }
                if (_nColumnLeft <= MaxTransLengthPerPack)
                {
                    btBuff[6] |= 0x04;
                    // Unlike printing, 0x08 is set on the last chunk of the final page whatever
                    // CutPerPage is.
                    if (_nPagePrinted == _printPageCnt - 1)
                    {
                        btBuff[6] |= 0x08;
                    }
                }
                btBuff[7] = (byte)CurrentSetting.Deepness;

                if (CurrentSetting.PaperModel.TapeWidth == 160)
                {
                    btBuff[10] = 0xE4;
                    btBuff[11] = 0x00;
                    btBuff[12] = (byte)(CurrentSetting.Option.CutterOffset / 0.0212f);
                    btBuff[13] = (byte)CurrentSetting.Option.HalfCutDeepness;
                    // Byte 14 is 0x08 on 160 tape. On other tapes it is 4 or 5 by paper type and 8
                    // otherwise, and bytes 15 and 16 stay zero.
                    btBuff[14] = 0x08;
                }
                else
                {
                    btBuff[10] = 0x30;
                    btBuff[11] = 0x01;
                    btBuff[12] = (byte)(CurrentSetting.Option.CutterOffset / 0.0212f);
                    btBuff[13] = (byte)CurrentSetting.Option.HalfCutDeepness;
                    btBuff[14] = (byte)(CurrentSetting.PaperModel.PaperType == PaperType.Renewable ? 4 : CurrentSetting.PaperModel.PaperType == PaperType.Lamination ? 5 : 8);
                }

                btBuff[15] = 0x00;
                btBuff[16] = 0x00;
                btBuff[17] = 0;
                //判断剩余数据量
                if (_nColumnLeft > MaxTransLengthPerPack)
                {
                    _nColumnLeft -= MaxTransLengthPerPack;
                    transferLength = (ushort)(MaxTransLengthPerPack);
                    // Bytes are copied straight from the stream at offset _nCurrentFrame.
                    Array.Copy(_btCutData, _nCurrentFrame, _btBuf, 0, transferLength);
                    iByteCntLeft += transferLength;
                    _nCurrentFrame += transferLength;
                }
                else
                {
                    transferLength = (ushort)_nColumnLeft;
                    Array.Copy(_btCutData, _nCurrentFrame, _btBuf, 0, transferLength);
                    iByteCntLeft += transferLength;
                    _nCurrentFrame += transferLength;
                }
                byte[] bytetmp = BitConverter.GetBytes(transferLength);
                btBuff[8] = bytetmp[0];
                btBuff[9] = bytetmp[1];
                //计算校验码
                int iChkSum = 0;
                for (int i = 6; i < 18; i++)
                {
                    iChkSum += btBuff[i];
                }
                for (int i = 0; i < 64; i++)
                {
                    iChkSum += _btBuf[(i + 1) * 256 - 1 - 14];
                }
                btBuff[4] = (byte)iChkSum;
                btBuff[5] = (byte)(iChkSum >> 8);

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                if (UsbCtrlFunc.BulkWrite(Prt.hDev, btBuff, 512, 500) < 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));
                    return 2;
                }
                if (CurrentSetting.PaperModel.TapeWidth == 160)
                {
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, btReply, 4, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));
                        return 2;
                    }
                }
                int pCnt = (iByteCntLeft + packUnitSize - 1) / packUnitSize;
                ushort siRChkSum = 0;
                btBuff[0] = 0x1;
                for (int i = 0; i < pCnt; i++)
                {
                    // Packets are numbered modulo 32 here, so with 32 packets in a full 508-byte
                    // chunk each value 0x80 to 0x9F is used once.
                    btBuff[1] = (byte)(0x80 + (i % 32));
                    siRChkSum = (ushort)(packUnitSize * i + 14);
                    btBuff[2] = (byte)siRChkSum;
                    btBuff[3] = (byte)(siRChkSum >> 8);
                    if ((i + 1) * packUnitSize < iByteCntLeft)
                    {
                        Array.Copy(_btBuf, packUnitSize * i, btBuff, 4, packUnitSize);
                    }
                    else
                    {
                        int iLens = iByteCntLeft - i * packUnitSize;
                        Array.Copy(_btBuf, packUnitSize * i, btBuff, 4, iLens);
                    }

                    if (UsbCtrlFunc.BulkWrite(Prt.hDev, btBuff, 512, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));
                        return 2;
                    }
                    if (CurrentSetting.PaperModel.TapeWidth == 160)
                    {
                        if (UsbCtrlFunc.BulkRead(Prt.hDev, btReply, 4, 500) < 0)
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));
                            return 2;
                        }
                    }
                    Application.DoEvents();
                }

                if (!SendCmd(CMD_BUF_FULL, 0x0000))
                {
                    return 2;
                }
                if (_LCPFlag.MSTA_REG.bit0 == 0)
                {
                    return 0;
                }
                Thread.Sleep(10);
                return 1;
            }
        }
        /// <summary>
        /// Starts the full cut with command 58, then polls up to 20 times every 500 ms. It returns
        /// 1 when FSTA bit14 sets, 2 when bit5 is set and bit6 is clear, -1 on a failed command and
        /// 0 after timeout.
        /// </summary>
        private int StartFullCut()
        {
            SetMsg(MultiLanguage.GetContorlText("正在启动全切... ..."), string.Empty);
            if (!SendCmd(58))
            {
                return -1;//send cmd wrong
            }
            int iRet = 0;
            int iTimeCt = 0;
            while (iTimeCt < 20)
            {
                Application.DoEvents();
                Thread.Sleep(500);
                if (!SendCmd(CMD_INQUIRY_STA, 0x0000))
                {
                    return -1;//send cmd wrong
                }
                if (_LCPFlag.FSTA_REG.bit14 == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("启动全切成功"), string.Empty);
                    return 1;
                }
                if (_LCPFlag.FSTA_REG.bit5 == 1 && _LCPFlag.FSTA_REG.bit6 == 0)
                {
                    return 2;
                }
                iTimeCt++;
            }
            return iRet;
        }
    }
}
