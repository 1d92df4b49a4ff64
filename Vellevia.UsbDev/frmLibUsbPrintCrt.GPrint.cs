/*
 * Turns label pages into device buffers and streams them to a USB label printer, and also handles
 * consumable exemption requests and print-image preparation. TPGenerateBufferList converts each
 * cached page bitmap into fixed-size buffers, each with a 14-byte header, and appends them to
 * bufferList. GDoPrint reads the device status, picks the buffer size and DPI by device type, and
 * starts a generator thread. It then sends the check and start commands and drains bufferList in
 * compressed batches, polling status between transfers, until the device reports that printing has
 * stopped. bufferList is shared by the generator and the sender under _lock, and bufferTotalCount
 * and bufferTransferCount track progress between them. InitPrintImages expands pages by copy
 * count, can merge several labels into one sheet, and fills cachedBitmaps directly for TP devices.
 */
using Newtonsoft.Json;
using Vellevia.Forms;
using Vellevia.LibCore;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using SevenZip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.UsbDev
{
    public partial class frmLibUsbPrintCrt : Form
    {
        /// <summary>
        /// Produces the whole job's buffer list page by page, in PrintBitmapOrders order, waiting
        /// on cachedBitmaps as they arrive. It returns early whenever _bCancelled is set, so the
        /// list may then hold only part of the job.
        /// </summary>
        private void TPGenerateBufferList()
        {
            // The sender removes sent buffers from the front of bufferList under the same lock, so
            // clearing happens under it too.
            lock (_lock)
            {
                bufferList.Clear();
            }
            // Both counters restart at zero; bufferTotalCount then grows by each page's buffer
            // count as pages are processed below.
            bufferTotalCount = 0;
            bufferTransferCount = 0;
            // PrintBitmapOrders is rebuilt first because every value in it is later used as an
            // index into cachedBitmaps.
            TPInitPrintBitmapOrder();
            // When nothing is cached yet, bitmaps are loaded on a background thread while the loop
            // below consumes them as they appear.
            if (cachedBitmaps.Count == 0)
            {
                new Thread(() =>
                {
                    try
                    {
                        // A cancellation exception ends the loader quietly. Any other failure sets
                        // _bCancelled, so the wait loop below returns instead of polling for
                        // bitmaps that will not come.
                        TPLoadPrintBitmaps();
                    }
                    catch (OperationCanceledException ex)
                    {
                    }
                    catch (Exception ex)
                    {
                        _bCancelled = true;
                    }

                }).Start();
            }
            for (int idx = 0; idx < PrintBitmapOrders.Count; idx++)
            {
                // Polls every 20 ms until the loader has produced the needed index; for example,
                // an order value of 3 needs at least 4 cached entries.
                while (cachedBitmaps.Count <= PrintBitmapOrders[idx])
                {
                    if (_bCancelled)
                        return;
                    Thread.Sleep(20);
                }
                if (cachedBitmaps.Count > PrintBitmapOrders[idx])
                {
                    var cache = cachedBitmaps[PrintBitmapOrders[idx]];
                    // A null cache entry yields no buffers for that page.
                    if (cache != null)
                    {
                        if (_bCancelled)
                            return;
                        // In auto size on non-perforated paper, the page length scales the bitmap
                        // width by the printable tape height. Example: TapeWidth 12, top and
                        // bottom padding 1 each gives 10; a 240-wide, 80-high bitmap gives 10 / 80
                        // * 240 = 30, plus 4 = 34.
                        if (CurrentSetting.IsAutoSize)
                        {
                            if (CurrentSetting.PaperModel.PaperType == PaperType.PERFORATION || CurrentSetting.PaperModel.PaperType == PaperType.PERFORATION_VERTICAL)
                            {
                                // A page tape length of 0 falls back to the paper model's tape
                                // length.
                                _currentprintPageLength = cache.TapeLength == 0 ? CurrentSetting.PaperModel.TapeLength : cache.TapeLength;
                            }
                            else
                            {
                                double height = CurrentSetting.PaperModel.TapeWidth - currentGeneral.Padding.Top - currentGeneral.Padding.Bottom;
                                _currentprintPageLength = (float)(height / cache.Bitmap.Height * cache.Bitmap.Width);
                                _currentprintPageLength += 4;
                            }
                        }
                        else
                        {
                            _currentprintPageLength = cache.TapeLength == 0 ? CurrentSetting.PaperModel.TapeLength : cache.TapeLength;
                        }
                        int lbit = 0x00, rbit = 0x00;

                        // _imgCnvt and _nColumnTotalCnt are read right after this call, so it must
                        // run before the sizes below are computed.
                        InitImageData(cache.Bitmap, out lbit, out rbit);
                        // Rounds the image width in bits up to whole bytes; a width of 100 needs
                        // 13 bytes per column.
                        int bytePerColumn = (_imgCnvt.ImageSize.Width + 7) / 8;
                        int maxCntPerBuf = CurrentSetting.GetMaxColumnPerBuf();
                        // Ceiling division: 1000 columns at 240 per buffer gives 5 buffers.
                        int bufTatalCnt = (_nColumnTotalCnt + maxCntPerBuf - 1) / maxCntPerBuf;
                        bufferTotalCount += bufTatalCnt;
                        for (int buf = 0; buf < bufTatalCnt; buf++)
                        {
                            if (_bCancelled)
                                return;
                            // Page register bits are rebuilt for every buffer because the start
                            // and end flags differ per buffer.
                            PAGE_REG_BITS fReg = new PAGE_REG_BITS();
                            fReg.Nodu = CurrentSetting.Deepness;
                            fReg.Mat = GetTPMaterialTypeCode();
                            // Half maps to 1, None to 0, and Line to 2. Only on device type 8329
                            // is Line refined by CutLineType into 0, 2, 3 or 4. Any other cut type
                            // leaves Cut at its default.
                            if (CurrentSetting.CutType == CutType.Half)
                            {
                                fReg.Cut = 0x01;
                            }
                            else
                            {
                                if (CurrentSetting.CutType == CutType.None)
                                {
                                    fReg.Cut = 0x00;
                                }
                                else
                                {
                                    if (CurrentSetting.CutType == CutType.Line)
                                    {
                                        fReg.Cut = 0x02;
                                        if (_devtype == 8329)
                                        {
                                            if (CurrentSetting.CutLineType == CutLineType.None)
                                            {
                                                fReg.Cut = 0x00;
                                            }
                                            else if (CurrentSetting.CutLineType == CutLineType.Square)
                                            {
                                                fReg.Cut = 0x02;
                                            }
                                            else if (CurrentSetting.CutLineType == CutLineType.Round)
                                            {
                                                fReg.Cut = 0x03;
                                            }
                                            else if (CurrentSetting.CutLineType == CutLineType.DoubleRound)
                                            {
                                                fReg.Cut = 0x04;
                                            }
                                        }
                                    }
                                }
                            }
                            // The last buffer takes the remainder; with 1000 columns and 240 per
                            // buffer, buffer 4 holds 1000 - 960 = 40 columns.
                            int currentBufColCnt = (buf == bufTatalCnt - 1) ? (_nColumnTotalCnt - maxCntPerBuf * buf) : (maxCntPerBuf);
                            // A page that fits in one buffer gets both PageSt and PageEnd. PrtEnd
                            // is set only on the last buffer of the last page in the order.
                            if (buf == 0)
                            {
                                fReg.PageSt = 1;
                            }
                            if (buf == bufTatalCnt - 1)
                            {
                                fReg.PageEnd = 1;
                                if (idx == PrintBitmapOrders.Count - 1)
                                {
                                    fReg.PrtEnd = 1;
                                }
                            }
                            // A new array is needed for each buffer because bufferList keeps a
                            // reference to it; reusing one array would make every entry the same
                            // data.
                            _btBuf = new byte[_bufLength];
                            // Header layout: bytes 0–1 hold the checksum and bytes 4–5 the column
                            // count, both low byte first. Bytes 2–3 hold the register bits and
                            // byte 6 the bytes per column. Bytes 8–13 hold fixed values and the
                            // left and right edge bits. Image data starts at byte 14.
                            _btBuf[4] = (byte)currentBufColCnt;
                            _btBuf[5] = (byte)(currentBufColCnt >> 8);
                            // Fetches currentBufColCnt columns starting at column maxCntPerBuf *
                            // buf, so consecutive buffers cover the image without overlap.
                            byte[] bufData = _imgCnvt.GetBytes(240, maxCntPerBuf * buf, currentBufColCnt);
                            Array.Copy(bufData, 0, _btBuf, 14, bufData.Length);
                            Array.Copy(fReg.ToBtyeArray(1), 0, _btBuf, 2, 2);
                            _btBuf[6] = (byte)bytePerColumn;
                            _btBuf[8] = 1;
                            _btBuf[9] = 0;
                            _btBuf[10] = 1;
                            _btBuf[11] = 00;
                            _btBuf[12] = (byte)lbit;
                            _btBuf[13] = (byte)rbit;
                            //计算数据校验和
                            ushort usTmp = _btBuf[5];
                            // usTmp becomes the used length, column count × bytes per column + 14.
                            // For example, 40 × 13 + 14 = 534. All of this arithmetic is ushort
                            // and wraps at 65536.
                            usTmp <<= 8;
                            usTmp += _btBuf[4];
                            usTmp *= _btBuf[6];
                            usTmp += 14;
                            ushort usCheckSum = 0;
                            // The checksum sums header bytes 2 through 13.
                            for (int i = 2; i < 14; i++)
                                usCheckSum += _btBuf[i];
                            // It then adds the last byte of each full 256-byte block of the used
                            // length. For 534 that is 2 blocks, adding bytes 255 and 511.
                            ushort page = (ushort)(usTmp / 256);
                            if (page > 0)
                                for (int i = 0; i < page; i++)
                                    usCheckSum += _btBuf[(i + 1) * 256 - 1];
                            // The checksum is stored low byte first in bytes 0–1, which the loop
                            // above excluded from the sum.
                            _btBuf[0] = (byte)usCheckSum;
                            _btBuf[1] = (byte)(usCheckSum >> 8);
                            bufferList.Add(_btBuf);
                        }
                    }
                }
            }
        }

        //线程读取bufferList数据
        private bool GDoPrint()
        {
            //字节数
            _btAnswer = new byte[20];
            // All of these status and command values are reset on each call, so SendCmd and the
            // later checks see this job's values.
            validPageLength = 0;
            validPageLeft = 0;
            validPageRight = 0;
            CMD_BUF_FULL = 0x10;
            CMD_INQUIRY_STA = 0x11;
            CMD_STATR_PRINT = 0x13;
            CMD_STOP_PRINT = 0x14;
            CMD_CHECK_DEVICE = 0x12;
            // If the first status query succeeds and shows the device already printing, the job
            // stops with a busy message. A failed query does not stop it here.
            if (SendCmd(CMD_INQUIRY_STA, 0))
            {
                if (_GptFlag.PrtSta != false) //满足这个条件,设备何打印状态;为了向提示"设备忙"
                {
                    SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), String.Empty);
                    return false;
                }
            }
            // Buffer length 4000 applies to any device type not matched below, and those types
            // keep their previous DPI values.
            _bufLength = 4000;//默认值

            // The DPI comes from answer bytes 12–13, low byte first, divided by 100; for example,
            // bytes 0x20, 0x03 give 800, which becomes 8.00. _btAnswer was freshly zeroed above,
            // so a failed query yields 0 and falls back to DPI_X.
            float dpix = (_btAnswer[12] & 0xFF) + (ushort)((_btAnswer[13] & 0xFF) << 8);
            dpix /= 100;
            // These four device types share one profile with a 4000-byte buffer and bufferMAXCount
            // of 1. A reported DPI is accepted for DPI_Y only strictly between 7 and 9.
            if ((_devtype == 8336) || (_devtype == 8337) || (_devtype == 8339) || (_devtype == 8338))//G800
            {
                _bufLength = 4000;
                CurrentSetting.MaxDotValue = 80;
                DPI_X = 8;
                bufferMAXCount = 1;
                if (dpix > 7 && dpix < 9)
                {
                    DPI_Y = dpix;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (_devtype == 8340)//G1800
            {
                // Device type 8340 uses a 4096-byte buffer and bufferMAXCount of 8, with the same
                // 7–9 DPI window as the group above.
                _bufLength = 4096;
                CurrentSetting.MaxDotValue = 192;
                DPI_X = 8;
                bufferMAXCount = 8;
                if (dpix > 7 && dpix < 9)
                {
                    DPI_Y = dpix;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (_devtype == 8344)//G1900
            {
                // Device type 8344 has a higher DPI_X, so its accepted DPI_Y window is strictly
                // between 10 and 13.
                _bufLength = 4096;
                CurrentSetting.MaxDotValue = 288;
                DPI_X = 11.8f;
                bufferMAXCount = 8;
                if (dpix > 10 && dpix < 13)
                {
                    DPI_Y = dpix;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }

            else if (_devtype == 8341)//G18
            {
                _bufLength = 4096;
                CurrentSetting.MaxDotValue = 192;
                DPI_X = 8;
                bufferMAXCount = 8;
                if (dpix > 7 && dpix < 9)
                {
                    DPI_Y = dpix;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }

            // _btBuf is sized from the _bufLength just chosen, so it must follow the device
            // selection.
            _btBuf = new byte[_bufLength];
            bool generateFailed = false;
            // Generation runs in parallel with the device handshake below. GenerateBufferFinished
            // becomes true even after a failure, which lets the send loop end; generateFailed is
            // checked only after that loop.
            new Thread(() =>
            {
                try
                {
                    GenerateBufferFinished = false;
                    TGenerateBufferList();
                }
                catch (Exception ex)
                {
                    generateFailed = true;
                    WriteLog(ex.ToString());
                }
                GenerateBufferFinished = true;

            }).Start();
            // Order matters: the device check, then WaitComOk, then the error flag check, each
            // aborting the job on failure.
            SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), String.Empty);
            if (!SendCmd(CMD_CHECK_DEVICE, 0))
            {
                SetMsg(String.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                return false;
            }
            if (!WaitComOk())
            {
                SetMsg(String.Empty, MultiLanguage.GetContorlText("检测设备超时"));
                return false;
            }
            if (DevCheckErrMsg(false))
                return false;
            // The high-speed command is sent only when the device qualifies and the setting is
            // enabled for this path; a failure is only logged.
            if ((UsbCtrlFunc.IsG_DPI_300(_devtype) || UsbCtrlFunc.IsGOneKeyHighSpeed(_strDevPath)) && PrinterHighSpeedSettings.IsEnabled(_strDevPath))
            {
                if (!SendCmd(0x70, 0))
                {
                    WriteLog("G 一键高速命令(0x70)发送失败");
                }
            }

            SetMsg(MultiLanguage.GetContorlText("启动打印..."), String.Empty);
            // After the start command, WaitDevRun must succeed before any data is sent. A timeout
            // or cancellation stops the device before returning.
            if (!SendCmd(CMD_STATR_PRINT, 0))
            {
                SetMsg(String.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                return false;
            }
            if (!WaitDevRun())
            {
                SetMsg(String.Empty, _bCancelled ? MultiLanguage.GetContorlText("打印被终止！") : MultiLanguage.GetContorlText("启动打印命令超时"));
                StopPrint();
                return false;
            }
            try
            {
                // BeginInvoke moves the button text change onto the UI thread; any exception from
                // it is ignored.
                base.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(PAUSE) });
            }
            catch
            {
            }
            // Clamps the speed to 20–60, so 80 becomes 60 and 10 becomes 20.
            ushort speed = (ushort)Math.Min(CurrentSetting.Speed, 60);
            speed = Math.Max(speed, (ushort)20);
            //打印速度最小20
            while ((bufferTransferCount < (bufferTotalCount)) && bufferList.Count > 0 || !GenerateBufferFinished)
            {
                // The send loop runs while buffers remain to be sent, or while the generator is
                // still producing. Cancellation stops the device and leaves the loop.
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                // BufFull comes from the most recent status query. Data is sent only when the
                // device has room and a buffer is waiting; otherwise the else branch polls status.
                if (_GptFlag.BufFull != true && bufferList.Count > 0)
                {
                    //缓冲区有空间，可以缓存数据
                    try
                    {
                        //获取压缩数据。
                        int zipCnt;
                        int lzmafull;
                        // Each returned packet is treated as covering the first zipCnt + 1 buffers
                        // of bufferList. That count is exactly what is added to
                        // bufferTransferCount and removed below.
                        byte[] lzmaData = GenerateLZMAData(out zipCnt, out lzmafull);
                        if (lzmaData != null)
                        {
                            if (bufferList.Count > (zipCnt + 1))
                            {
                                // When more buffers remain than this packet covers, speed is
                                // lowered. For example, 4 buffers with lzmafull 8 gives 20 + 160 /
                                // 8 = 40 by integer division. Because it takes the minimum with
                                // the current speed, speed never rises within a job.
                                speed = (ushort)Math.Min(20 + ((zipCnt + 1) * 40) / lzmafull, speed);
                            }

                            SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), String.Empty);
                            if (TTransfer(lzmaData, speed) == 1)
                            {
                                // Progress is recorded only after a transfer returns 1. Removal
                                // shares _lock with the generator's clear.
                                bufferTransferCount += zipCnt + 1;
                                lock (_lock)
                                {
                                    bufferList.RemoveRange(0, zipCnt + 1);
                                }
                                //标记，当USB CMD ErrCode == 0x20  drc od USB 数据溢出时，需要先把数据发送完成取才可以发查询命令
                                Thread.Sleep(100);

                                // A failed status query after a transfer ends the job without a
                                // stop command.
                                if (!SendCmd(CMD_INQUIRY_STA, 0))
                                {
                                    SetMsg(String.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                                    return false;
                                }
                                // DPI_Y is refreshed after each transfer, but only when the
                                // reported value lies in the window for the device's DPI class;
                                // otherwise it keeps its earlier value.
                                dpix = (_btAnswer[12] & 0xFF) + (ushort)((_btAnswer[13] & 0xFF) << 8);
                                dpix /= 100;
                                if (UsbCtrlFunc.IsG_DPI_200(_devtype))
                                {
                                    if (dpix > 7 && dpix < 9)
                                    {
                                        DPI_Y = dpix;
                                    }
                                }
                                else if (UsbCtrlFunc.IsG_DPI_300(_devtype))
                                {
                                    if (dpix > 11 && dpix < 13)
                                    {
                                        DPI_Y = dpix;
                                    }
                                }
                                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                            }
                            else
                            {
                                SetMsg(String.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                                return false;
                            }
                        }
                        else
                        {
                            // A null packet is treated as a transfer error, the same as a failed
                            // transfer.
                            SetMsg(String.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                            return false;
                        }
                    }
                    catch (Exception e)
                    {
                    }
                }
                else
                {
                    // This branch runs when the device buffer is full or no buffer is waiting. It
                    // waits 100 ms, then checks status and error flags before continuing.
                    Thread.Sleep(100);
                    //传输完成，
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        SetMsg(String.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }
                    if (DevCheckErrMsg(true))
                        return false;
                    // If the device has stopped printing while the loop still expects data, a
                    // second query after 500 ms checks for errors first. Otherwise the job is
                    // reported as terminated and the button switches to close.
                    if (_GptFlag.PrtSta != true)//打印完成未发信结束命令
                    {
                        Thread.Sleep(500);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            SetMsg(String.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            return false;
                        }
                        if (DevCheckErrMsg(true))
                            return false;
                        SetMsg(MultiLanguage.GetContorlText("打印被终止"), String.Empty);
                        //显示退出按钮：文字改为“关闭”，允许关闭打印窗口
                        try
                        {
                            base.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }
            }
            // A generator failure is reported only after the loop and only when the user did not
            // cancel, and the device is stopped first.
            if (generateFailed && !_bCancelled)
            {
                StopPrint();
                SetMsg(String.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return false;
            }
            //显示退出按钮：文字改为“关闭”，允许关闭打印窗口
            try
            {
                base.BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            }
            catch
            {
            }

            //等待完成！状态为0x01
            while (true)
            {
                // Polls every 20 ms until the device reports that printing has stopped.
                // Cancellation stops the device and leaves this loop too.
                Thread.Sleep(20);
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(String.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true))
                    return false;
                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                if (!_GptFlag.PrtSta)
                {
                    //重复打印3次后，状态查询命令中返回的页数被重置从而显示为0
                    //不要高速重复下发查询命令，有可能导致这个问题
                    try
                    {
                        if (_GptFlag.pPageCnt > 0)
                        {
                            // _nPagePrinted is updated only when the device reports a positive
                            // page count; otherwise it keeps its previous value.
                            _nPagePrinted = _GptFlag.pPageCnt;
                            //显示查询到的打印页数
                            base.BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                        }
                    }
                    catch { }
                    break;
                }
            }
            // Statistics add the per-label tape lengths of the first min(list size, pages printed)
            // entries. For example, 3 printed pages with 5 lengths adds the first 3.
            PCUserAction.PrintLabelCount = _nPagePrinted;
            int min = Math.Min(ConstAllPageTapLengths.Count, _nPagePrinted);
            for (int i = 0; i < min; i++)
            {
                PCUserAction.PrintLength += (int)ConstAllPageTapLengths[i];
            }
            // The job counts as complete only if the printed count reaches _printPageCnt; anything
            // less is reported as terminated.
            if (_nPagePrinted >= _printPageCnt)
            {
                SetMsg(MultiLanguage.GetContorlText("打印已完成"), String.Empty);
                return true;
            }
            else
            {
                SetMsg(String.Empty, MultiLanguage.GetContorlText("打印被终止"));
                return false;
            }
        }

        /// <summary>
        /// 查询豁免状态
        /// </summary>
        /// <param name="errMsg">豁免状态描述</param>
        /// <returns>-1:查询失败, 1:未安装耗材, 2:官方耗材可用无需豁免, 0:未豁免</returns>
        public int CheckExemptionState(out string errMsg)
        {
            // Returns -1 for an unsupported model or any query failure. Otherwise it returns 1, 2
            // or 0, in that order of checks. The finally block closes the printer on every return
            // path.
            errMsg = "";

            // The model check happens before the printer is opened, so an unsupported model never
            // touches the device.
            if (!HidUsbCtrlFunc.IsG(_devtype))
            {
                errMsg = MultiLanguage.GetContorlText("当前机型不支持豁免打印！");
                return -1;
            }
            try
            {
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("无可用设备！");
                    return -1;
                }
                // The query opcode is assigned here as well because this method can run without
                // GDoPrint having set it first.
                CMD_INQUIRY_STA = 0x11;//先置位，以防不测
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    errMsg = MultiLanguage.GetContorlText("状态查询命令失败!");
                    return -1;
                }
                // Missing consumable is checked first, so it takes priority over the error flags.
                if(_GptFlag.MatMoveOut)
                {
                    errMsg = MultiLanguage.GetContorlText("耗材未安装");
                    return 1;//未安装耗材
                }
                // With neither consumable error flag set, no exemption is needed; if either is
                // set, 0 is returned.
                if (!(_GptFlag.MatXhErr || _GptFlag.MatFixErr))
                {
                    errMsg = MultiLanguage.GetContorlText("官方耗材可用，无需豁免");
                    return 2;//官方耗材可用无需豁免
                }
                return 0;//未豁免
            }
            catch 
            {
                errMsg = MultiLanguage.GetContorlText("状态查询命令失败!");
                return -1;
            }
            finally
            {
                ClosePrinter();
            }
        }

        /// <summary>
        /// 强制订制耗材，不受官方ID限制
        /// 
        /// 在你订制耗材bin数据之前发送该指令就行，
        /// 切换后会限时6个小时，
        /// 一旦插拔耗材或机器执行打印操作自动恢复
        /// 返回式发送成功即可
        /// 
        /// </summary>
        /// <param name="matId">耗材类型 GXMaterTypes.Null~GXMaterTypes.THwz 如：GXMaterTypes.YHBM101</param>
        /// <param name="errMsg"></param>
        /// <returns>2:设备操作错误,执行命令失败 1：设备执行命令超时 3：未找到耗材型号参数或官方耗材不可用， 0：成功</returns>
        public int SetExemption(int matId, out string errMsg)
        {
            // Return codes: 3 for an unknown consumable id or for error flags still set after the
            // command, 2 for device or transfer failures, 1 for a timeout, and 0 for success.
            // ClosePrinter runs in finally on every path.
            errMsg = "";
            try
            {
                // The lookup and packet build happen before the printer is opened, so an unknown
                // id returns 3 without any device traffic.
                GXMatParam param = GXExemptionData.Find(matId);
                if (param == null)
                {
                    errMsg = MultiLanguage.GetContorlText("未找到该耗材型号参数！");
                    return 3;
                }
                byte[] bData = GXExemptionData.BuildPacket(param);
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("无可用设备！");
                    return 2;
                }
                CMD_INQUIRY_STA = 0x11;//先置位，以防不测
                // The command carries the packet length, and the packet itself follows in a bulk
                // write with a 500 timeout argument.
                if (!SendCmd(CMD_SET_EXEMPTION_MAT, (ushort)bData.Length))
                {
                    errMsg = MultiLanguage.GetContorlText("豁免打印下发失败！");
                    return 2;
                }
                if (!BulkWrite(bData, bData.Length, 500))
                {
                    errMsg = MultiLanguage.GetContorlText("豁免打印下发失败！");
                    return 2;
                }
                // Polls status every 200 ms, pumping window messages in between, until ComExeSta
                // clears. It gives up after 30 polls, about 6 seconds of sleep.
                int cnt = 0;
                while (true)
                {
                    Thread.Sleep(200);
                    Application.DoEvents();
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        errMsg = MultiLanguage.GetContorlText("状态查询命令失败!");
                        return 2;
                    }
                    if (!_GptFlag.ComExeSta)
                    {
                        //设备空闲了，执行命令完成了
                        break;
                    }
                    cnt++;
                    if (cnt >= 30)
                    {
                        errMsg = MultiLanguage.GetContorlText("设备执行命令超时");
                        return 1;
                    }
                }
                // The error flags are read from the last status query, which came after the device
                // finished executing the command.
                if (_GptFlag.MatXhErr || _GptFlag.MatFixErr)
                {
                    errMsg = MultiLanguage.GetContorlText("官方耗材不可用");
                    return 3;
                }
                return 0;
            }
            catch
            {
                errMsg = MultiLanguage.GetContorlText("豁免打印下发失败！");
                return 2;
            }
            finally
            {
                ClosePrinter();
            }
        }

        /// <summary>
        /// Prepares the pages to print. For a local device, it sets up a lazy bitmap enumerator
        /// from PrintSetting. Otherwise, it builds the expanded image, tape length and color lists
        /// from Images, PageTapLengths and PageColors.
        /// </summary>
        private void InitPrintImages()
        {
            if (this.ProgrammingLanguage.Equals(HCreatePrintHelper.ProgrammingLanguage.LocalDevice))
            {
                if (this.PrintSetting != null)
                {
                    // The previous enumerator and driver are disposed before replacements are
                    // created, so repeated calls do not keep old instances alive.
                    bitmapEnumerator?.Dispose();

                    _printDriverDevice?.Dispose();
                    _printDriverDevice = new PrintDriver_Device();
                    _printDriverDevice.printSetting = this.PrintSetting;
                    try
                    {
                        // The enumerator is built with this source's token, so enumeration can be
                        // cancelled through cancellationTokenSource. Exceptions while building are
                        // ignored.
                        cancellationTokenSource = new System.Threading.CancellationTokenSource();
                        bitmapEnumerator = _printDriverDevice.BuildPrintImageList(cancellationTokenSource.Token).GetEnumerator();
                    }
                    catch
                    {

                    }

                }
            }
            else
            {

                // All four lists are rebuilt from scratch. Each image gets exactly one tape length
                // and one color, so the lists stay index-aligned.
                ConstAllPageTapLengths.Clear();
                _allPageTapLengths.Clear();
                _allImages.Clear();
                _allPageColors.Clear();

                // With Copy 2 and pages A and B, OneByOne gives A B A B, while the other branch
                // gives A A B B.
                if (_currentsetting.OneByOne)
                {
                    for (int i = 0; i < _currentsetting.Copy; i++)
                    {
                        for (int j = 0; j < Images.Count; j++)
                        {
                            _allImages.Add(Images[j]);
                            // A page without its own tape length reuses the last one; an empty
                            // PageTapLengths gives 0. A missing color becomes 0.
                            if (PageTapLengths.Count > j)
                            {
                                _allPageTapLengths.Add(PageTapLengths[j]);
                                ConstAllPageTapLengths.Add(PageTapLengths[j]);
                            }
                            else
                            {
                                _allPageTapLengths.Add(PageTapLengths.LastOrDefault());
                                ConstAllPageTapLengths.Add(PageTapLengths.LastOrDefault());
                            }
                            if (PageColors != null && PageColors.Count > j)
                            {
                                _allPageColors.Add(PageColors[j]);
                            }
                            else
                            {
                                _allPageColors.Add(0);
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Images.Count; i++)
                    {
                        for (int j = 0; j < _currentsetting.Copy; j++)
                        {
                            _allImages.Add(Images[i]);
                            if (PageTapLengths.Count > i)
                            {
                                _allPageTapLengths.Add(PageTapLengths[i]);
                                ConstAllPageTapLengths.Add(PageTapLengths[i]);
                            }
                            else
                            {
                                _allPageTapLengths.Add(PageTapLengths.LastOrDefault());
                                ConstAllPageTapLengths.Add(PageTapLengths.LastOrDefault());
                            }
                            if (PageColors != null && PageColors.Count > i)
                            {
                                _allPageColors.Add(PageColors[i]);
                            }
                            else
                            {
                                _allPageColors.Add(0);
                            }
                        }
                    }
                }

                //排刀
                if (_currentsetting.DieCutCount > 1)
                {
                    // With DieCutCount above 1, several labels are drawn onto one sheet bitmap.
                    // The sheet then replaces them in _allImages and _allPageTapLengths, while
                    // ConstAllPageTapLengths keeps the per-label lengths.
                    List<Image> tmps = new List<Image>();
                    List<float> tmpsleng = new List<float>();

                    // DieCutDirect 1 stacks labels vertically; any other value places them side by
                    // side.
                    if (_currentsetting.DieCutDirect == 1)
                    {

                        for (int i = 0; i < _allImages.Count; i++)
                        {
                            // Every sheet is sized from the first image, so all images are assumed
                            // to share its size.
                            int width = _allImages[0].Width;
                            int height = _allImages[0].Height;
                            // Height is h × n + (gap + top + bottom padding) × (n − 1) × Dpi. With
                            // h 100, n 3, gap 2, padding 1 and 1, and Dpi 8, that is 300 + 4 × 2 ×
                            // 8 = 364. The labels sit at offsets 0, 132 and 264.
                            Bitmap dest = new Bitmap(width, (int)(height * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi));
                            Graphics g = Graphics.FromImage(dest);
                            g.Clear(Color.White);

                            // DieCutSame repeats one label n times per sheet, giving one sheet per
                            // label. Otherwise consecutive labels fill each sheet. For example, 5
                            // labels with n = 2 give sheets [0,1], [2,3] and [4, blank].
                            if (_currentsetting.DieCutSame)
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    int movetop = j == 0 ? 0 : (int)(height * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i], 0, movetop);
                                }
                            }
                            else
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    if ((_allImages.Count) > i + j)
                                    {
                                        int movetop = j == 0 ? 0 : (int)(height * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * j * _currentsetting.Dpi);
                                        g.DrawImage(_allImages[i + j], 0, movetop);
                                    }
                                }
                                // Skipping ahead makes the outer loop's increment start the next
                                // sheet at the first unused label.
                                i = i + _currentsetting.DieCutCount - 1;
                            }
                            g.Dispose();
                            tmps.Add(dest);

                            // The sheet length is taken from _allPageTapLengths at the index reached
                            // after the skip. Vertical layouts keep one label's length.
                            if (_allPageTapLengths.Count > i)
                            {
                                tmpsleng.Add(_allPageTapLengths[i]);
                            }
                            else
                            {
                                tmpsleng.Add(_allPageTapLengths.LastOrDefault());
                            }
                        }
                    } else
                    {
                        for (int i = 0; i < _allImages.Count; i++)
                        {
                            int width = _allImages[0].Width;
                            int height = _allImages[0].Height;
                            //水平
                            Bitmap dest = new Bitmap((int)(width * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi), height);
                            Graphics g = Graphics.FromImage(dest);
                            g.Clear(Color.White);

                            if (_currentsetting.DieCutSame)
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    int movetop = j == 0 ? 0 : (int)(width * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i], movetop, 0);
                                }
                            }
                            else
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    if ((_allImages.Count) > i + j)
                                    {
                                        int movetop = j == 0 ? 0 : (int)(width * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                        g.DrawImage(_allImages[i + j], movetop, 0);
                                    }
                                }
                                // Same skip as in the vertical layout, so labels are not reused
                                // across sheets.
                                i = i + _currentsetting.DieCutCount - 1;
                            }
                            g.Dispose();
                            tmps.Add(dest);

                            if (_allPageTapLengths.Count > i)
                            {
                                // Side by side, the sheet length is one label's length times
                                // DieCutCount; for example, 30 × 3 gives 90, with no gap added.
                                tmpsleng.Add(_allPageTapLengths[i] * _currentsetting.DieCutCount);
                            }
                            else
                            {
                                tmpsleng.Add(_allPageTapLengths.LastOrDefault() * _currentsetting.DieCutCount);
                            }
                        }
                    }
                    // The merged lists replace the originals, keeping one tape length per sheet at
                    // the same index.
                    _allImages = tmps;
                    _allPageTapLengths = tmpsleng;
                }
                // For TP devices, cachedBitmaps is filled here directly, so TPGenerateBufferList
                // finds it non-empty and skips the background loader. Each image must be a Bitmap,
                // or the cast throws.
                if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(_strDevPath)))
                {
                    cachedBitmaps.Clear();
                    for (int i = 0; i < _allImages.Count; i++)
                    {
                        cachedBitmaps.Add(new PrintDriver_Device.PrintLengthBitmap() { Bitmap = (Bitmap)_allImages[i], TapeLength = _allPageTapLengths[i] });
                    }
                }
            }
        }
    }
}
