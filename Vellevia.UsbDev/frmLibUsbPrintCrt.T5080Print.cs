/*
 * Runs a label print job over USB. TDoPrint sets per-device constants, resolution and packet size,
 * then starts a background thread running TGenerateBufferList. That thread renders each page
 * through TInitImage and appends framed packets to bufferList under _lock. Meanwhile the calling
 * thread checks the device, starts printing, and sends batches from the front of bufferList
 * through TTransfer, polling status whenever the device reports a full buffer. DPI_X, DPI_Y,
 * MaxDotValue and _bufLength must be set before the generator starts, because column counts,
 * canvas size and packet size all come from them. SetRFIDData and GetRFIDData separately push or
 * build a label data block.
 */
using System;
using System.Text;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;

using Vellevia.LibCore;
using Vellevia.Forms;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Newtonsoft.Json;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmLibUsbPrintCrt : Form
    {
        /// <summary>
        /// Returns true only when the printed count read back from PrtCntEdit reaches
        /// _printPageCnt. A device error, busy device, timeout, transfer error, generator exception
        /// or early stop makes it return false. On cancel, both loops call StopPrint and fall
        /// through to the same count check.
        /// </summary>
        private bool TDoPrint()
        {
            //添加常量
            CMD_BUF_FULL = 0x10;
            CMD_INQUIRY_STA = 0x11;
            CMD_STATR_PRINT = 0x13;//启动打印 
            CMD_STOP_PRINT = 0x14;
            CMD_CHECK_DEVICE = 0x12;//检查设备
            // T50III and MP3X get 11.8 and every other type gets 8. The DPI_Y range checks below
            // are built around these two values.
            DPI_X = (_devtype == (int)Device.T50III || _devtype == (int)Device.MP3X)? 11.8F:8F;
            // MaxDotValue becomes the canvas height and the centring span for drawY in TInitImage.
            // TInitImage may lower it per page, so it is recomputed here at the start of every
            // job.
            CurrentSetting.MaxDotValue = (_devtype == (int)Device.T50 || _devtype == (int)Device.W6 || _devtype == (int)Device.MP3X) ? 576 : 384;
            // This overrides the line above for T50III only: 864. T50, W6 and MP3X stay at 576,
            // and all other types get 384.
            CurrentSetting.MaxDotValue = (_devtype == (int)Device.T50III) ? 864: CurrentSetting.MaxDotValue;

            // MP3 sends one large 40000-byte packet per batch, while the other types use 4096-byte
            // packets. _bufLength fixes how many columns TGenerateBufferList fits into each
            // packet.
            if (_devtype == (int)Device.MP3)
            {
                bufferMAXCount = 1;
                _bufLength = 40000;
            }
            else
            {
                bufferMAXCount = 8;
                _bufLength = 4096;
            }

            float tempdpiy;
            // DPI_Y is updated only when this read succeeds and a label number is set; otherwise
            // it keeps whatever value it already held.
            if (SendCmd(CMD_RD_LAB_DPI, 0))
            {
                //从打印机读取的DPI值在有效范围内时赋给DPI_Y，否则与DPI_X相同
                if ( !string.IsNullOrEmpty(PCUserAction.LableSn) )
                {
                    // The first two answer bytes form a little-endian value in hundredths. For
                    // example, 0x20, 0x03 gives 800, which becomes 8.00.
                    tempdpiy = (float)(((ushort)(_btAnswer[0] & 0xff)) + ((ushort)((_btAnswer[1] & 0xff) << 8))) / 100;
                    if (_devtype == (int)Device.T50III || _devtype == (int)Device.MP3X)
                    {
                        // The limits are strict: 11.0 and 12.0 themselves fall back to DPI_X.
                        if (tempdpiy > 11.0F && tempdpiy < 12.0F)
                        {
                            DPI_Y = tempdpiy;
                        }
                        else
                        {
                            DPI_Y = DPI_X;
                        }
                    }
                    else
                    {
                        // For the 8-based types, only readings strictly between 7 and 9 are
                        // accepted.
                        if (tempdpiy > 7.0F && tempdpiy < 9.0F)
                        {
                            DPI_Y = tempdpiy;
                        }
                        else
                        {
                            DPI_Y = DPI_X;
                        }
                    }
                }
            }
            // T50 ignores the device reading and uses 7.9 on both axes.
            if (_devtype == (int)Device.T50)
            {
                DPI_Y = DPI_X = 7.9f;
            }
            _btBuf = new byte[_bufLength];
            // This flag is captured by the generator thread's lambda and is set only when
            // TGenerateBufferList throws. It is checked once the transfer loop has ended.
            bool generateFailed = false;
            // Generation runs at the same time as the device checks below, so packets can already
            // be queued by the time printing starts.
            new System.Threading.Thread(() =>
            {
                try
                {
                    GenerateBufferFinished = false;
                    TGenerateBufferList();
                }
                catch (Exception)
                {
                    generateFailed = true;
                }
                // The flag is set after both normal completion and an exception, so the transfer
                // loop's exit condition can still be reached.
                GenerateBufferFinished = true;
            }).Start();

            SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
            // The check command is followed by WaitComOk; either failing aborts before any print
            // data is sent.
            if (!SendCmd(CMD_CHECK_DEVICE, 0))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                return false;
            }
            if (!WaitComOk())
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备超时"));
                return false;
            }

            // DevCheckErrMsg returns true when the status holds an error it has reported. false is
            // passed here and true inside the loops.
            if (DevCheckErrMsg(false))
            {
                return false;
            }
            // A device still printing a previous job is refused rather than queued behind.
            if (_T5080ptFlag.printingStation)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印中，稍后再试"));
                return false;
            }
            SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
            if (!SendCmd(CMD_STATR_PRINT, 1))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                return false;
            }
            try
            {
                // The button text is switched to the pause label on the UI thread; any exception
                // from posting is ignored.
                BeginInvoke(updateBtn, new object[]{
                    MultiLanguage.GetContorlText(frmLibUsbPrintCrt.PAUSE)
                            });

            }
            catch
            {
            }
            // The configured speed is clamped to 20..60. For example, 80 becomes 60 and 10 becomes
            // 20.
            ushort speed = (ushort)Math.Min(CurrentSetting.Speed, 60);//降速打印
            speed = (ushort)Math.Max((int)speed, 20);

            // The loop keeps going while packets remain to be sent or the generator may still add
            // more. It ends only when the queue is empty and generation has finished.
            while ((bufferTransferCount < bufferTotalCount && bufferList.Count > 0) || !GenerateBufferFinished)
            {
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                // Data is sent only when the last status did not report a full buffer. Otherwise
                // the else branch waits and polls status, which refreshes _T5080ptFlag.
                if (!_T5080ptFlag.BufFull && bufferList.Count > 0)
                {
                    try
                    {
                        int buflistIndex = 0;
                        int buflistCount = 0;
                        // Returns one buffer built from the first buflistIndex + 1 queued packets,
                        // together with a count used below for the speed ramp. A null result
                        // aborts the job.
                        byte[] tempBuffer = GenerateLZMAData(out buflistIndex,out buflistCount);

                        if (tempBuffer != null)
                        {
                            // Speed ramps up with progress and can only go down, because of
                            // Math.Min. For example, index 1 of count 8 gives 20 + 2*40/8 = 30.
                            // The ramp applies only when packets remain beyond this batch.
                            if (bufferList.Count > buflistIndex + 1) //让速度变化更自然
                            {
                                speed = (ushort)Math.Min((20 + (buflistIndex + 1) * (60 - 20) / buflistCount), speed);
                            }
                            // Two-colour devices and grey HD mode replace the ramped speed with a
                            // fixed low value on every batch: 5 for G530 and grey HD, 10 for other
                            // two-colour devices.
                            if (UsbCtrlFunc.IsSupportDoubleColor(_strDevPath, PCUserAction.LableSn))
                            {
                                if (_devtype == (int)Device.G530)
                                {
                                    speed = 5;
                                }
                                else
                                {
                                    speed = 10;
                                }
                            }
                            else if (UsbCtrlFunc.IsSupportHD(_strDevPath, PCUserAction.LableSn) && CurrentSetting.GrayHDMode)
                            {
                                speed = 5;
                            }
                            // TTransfer returns 1 on success and 2 on any failure.
                            if (TTransfer(tempBuffer, speed, 100) == 1)
                            {
                                // The transfer count moves forward before the removal. The removal
                                // is locked because the generator thread appends to the same list.
                                bufferTransferCount += buflistIndex + 1;
                                lock (_lock)
                                {
                                    bufferList.RemoveRange(0, buflistIndex + 1);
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
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    //添加wait避免cpu占用
                    System.Threading.Thread.Sleep(100);
                    // Status is polled every 100 ms while the device buffer is full or the queue
                    // is empty.
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }
                    if (DevCheckErrMsg(true))
                        return false;
                    // A device that has left the printing state while data is still pending is
                    // treated as terminated: the button changes to close and the job returns
                    // false.
                    if (_T5080ptFlag.printingStation)
                    {
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                    }
                    else
                    {
                        SetMsg(MultiLanguage.GetContorlText("打印被终止"), string.Empty);
                        try
                        {
                            BeginInvoke(updateBtn, new object[]{
                            MultiLanguage.GetContorlText(frmLibUsbPrintCrt.CLOSE)
                            });
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }
            }
            // This is checked only after the loop, so packets generated before the exception were
            // still sent. StopPrint then halts the device.
            if (generateFailed && !_bCancelled)
            {
                StopPrint();
                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return false;
            }
            //上面的数据全都传完
            try
            {
                BeginInvoke(updateBtn, new object[]{
                    MultiLanguage.GetContorlText(frmLibUsbPrintCrt.CLOSE)
                });
            }
            catch
            {
            }
            // After all data is sent, status is polled every 50 ms until printingStation clears or
            // the user cancels.
            while (true)
            {
                //添加wait避免cpu占用
                System.Threading.Thread.Sleep(50);

                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }

                if (DevCheckErrMsg(true))
                    return false;
                SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                if (!_T5080ptFlag.printingStation)
                {
                    try
                    {
                        // The device's own page counter is copied to the UI only when it is
                        // positive.
                        if (_T5080ptFlag.pPageCnt > 0)
                        {
                            _nPagePrinted = _T5080ptFlag.pPageCnt;
                            BeginInvoke(updatePrtCnt, new object[]{Convert.ToString(_nPagePrinted)});
                        }
                    }
                    catch
                    {
                    }
                    break;
                }
            }
            // The count is read back from the edit box on the UI thread. If TryParse fails,
            // _nPagePrinted becomes 0, so the job reports false unless _printPageCnt is 0 or less.
            Int32.TryParse((string)Invoke(new Func<string>(() => PrtCntEdit.Text)), out _nPagePrinted);
            if (_nPagePrinted >= _printPageCnt)
            {
                SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 生成待传输的数据包列表
        /// </summary>
        private void TGenerateBufferList()
        {
            // Clearing is locked against the transfer loop. Totals restart at zero so
            // bufferTotalCount covers only this job.
            lock (_lock)
            {
                bufferList.Clear();
            }
            bufferTotalCount = 0;
            //图片循环，传输单张图片的总列数
            for (int i = 0; i < _allImages.Count; i++)
            {
                if (_bCancelled)
                    return;
                // For G devices, the thread waits until the transfer loop has emptied the queue
                // before rendering the next image, so only one page's packets are queued at a
                // time.
                if (UsbCtrlFunc.IsG(_devtype))
                {
                    while (bufferList.Count > 0)
                    {
                        if (_bCancelled)
                            return;
                        System.Threading.Thread.Sleep(10);
                    }
                }
                int iPageColor = _allPageColors[i];
                // TInitImage sets _nColumnTotalCnt and loads the rendered canvas into _imgCnvt.
                // Both are read below for this image.
                TInitImage(_allImages[i], _allPageTapLengths[i]);

                //注意：_nColumnTotalCnt 在TInitImage中记录
                int marginPrevIndex = _imgCnvt.GetMarginPrevIndex();
                // Leading columns reported by the converter are skipped. They are added back as
                // the start offset in each GetBytes call and as the left margin bytes.
                _nColumnTotalCnt = _nColumnTotalCnt - marginPrevIndex;

                // Bytes per column are the image height in pixels rounded up to whole bytes. For
                // example, 384 gives 48 and 385 gives 49.
                int lineLengthTemp = (_imgCnvt.ImageSize.Width + 7) / 8;               // 转换为字节单位,lineLength是一行列数
                // Columns per packet come from the buffer length minus 22. With 4096 and 48 bytes
                // per column: 4074/48 = 84 columns, or 42 for two-colour, since each column then
                // takes two planes.
                int maxColumnCount = (_bufLength - 22) / lineLengthTemp;//一包最多的列数
                if (iPageColor == 3) //双色
                {
                    maxColumnCount = (_bufLength - 22) / (lineLengthTemp * 2);
                }
                else if (iPageColor > 3) //灰度
                {
                    maxColumnCount = (_bufLength - 22) / (lineLengthTemp * iPageColor);
                }
                // This is ceiling division. For example, 1000 columns at 84 per packet gives 12
                // packets.
                bufferCountImage = (_nColumnTotalCnt + maxColumnCount - 1) / maxColumnCount;//还需要传输多少包
                bufferTotalCount += bufferCountImage;//总共需要多少包
                for (int j = 0; j < bufferCountImage; j++)//当前图片循环，第 I 个图片的 j 包
                {
                    if (_bCancelled)
                        return;
                    PAGE_REG_BITS prb;
                    prb = new PAGE_REG_BITS();
                    prb.Nodu = CurrentSetting.Deepness;//浓度
                    prb.Mat = (int)CurrentSetting.PaperModel.PaperType;//纸张类型
                    // FirstCut marks the colour mode: 2 for two-colour, 3 for grey, 1 for colour
                    // value 1. Other values leave the default from the new PAGE_REG_BITS.
                    if (iPageColor == 3) //双色
                    {
                        prb.FirstCut = 2;
                    }
                    else if (iPageColor > 3) //灰度
                    {
                        prb.FirstCut = 3;
                    }
                    else if (iPageColor == 1)//单色红色
                    {
                        prb.FirstCut = 1;
                    }

                    if (CurrentSetting.CutType == CutType.Full)//切刀类型
                    {
                        prb.Cut = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.None)
                    {
                        prb.Cut = 0;
                    }
                    else if (CurrentSetting.CutType == CutType.Line)
                    {
                        prb.Cut = 2;
                    }
                    else if (CurrentSetting.CutType == CutType.Half)
                    {
                        prb.Cut = 3;
                    }

                    int curColumnCount = 0;//表示这个包总共打印几列
                    //判断一页的开始和结束并赋值
                    if (j == 0) //第一个
                    {
                        // PageSt marks a page's first packet and PageEnd its last; PrtEnd is set
                        // only on the last packet of the last image. A one-packet page gets both
                        // PageSt and PageEnd.
                        prb.PageSt = 1;
                    }
                    if (j == bufferCountImage - 1) //最后一个
                    {
                        prb.PageEnd = 1;

                        if (i == _allImages.Count - 1)//最后一页
                        {
                            prb.PrtEnd = 1;
                        }
                        // The last packet takes the remainder. For example, 1000 - 84*11 = 76
                        // columns.
                        curColumnCount = _nColumnTotalCnt - maxColumnCount * j;
                    }
                    else
                    {
                        curColumnCount = maxColumnCount;
                    }

                    // A fresh array is needed for each packet because the previous one is still
                    // referenced from bufferList. Byte 7 and any unused tail stay zero.
                    _btBuf = new byte[_bufLength];
                    //列数
                    if (iPageColor == 3)
                    {
                        // The column count is stored little-endian in bytes 4 and 5, scaled by the
                        // number of colour planes. For example, 76 two-colour columns give 152:
                        // 0x98, 0x00.
                        _btBuf[4] = (byte)(curColumnCount * 2);//本次打印的列数 低8位
                        _btBuf[5] = (byte)((curColumnCount * 2) >> 8);//本次打印的列 高8位
                    }
                    else if (iPageColor > 3)
                    {
                        _btBuf[4] = (byte)(curColumnCount * iPageColor);//本次打印的列数 低8位
                        _btBuf[5] = (byte)((curColumnCount * iPageColor) >> 8);//本次打印的列 高8位
                    }
                    else
                    {
                        _btBuf[4] = (byte)curColumnCount;//本次打印的列数 低8位
                        _btBuf[5] = (byte)(curColumnCount >> 8);//本次打印的列 高8位
                    }

                    byte[] picture = null;
                    if (iPageColor == 3) //双色
                    {
                        // Two-colour data is taken from the converter with red and black planes,
                        // starting at the packet's column offset plus the skipped leading columns.
                        picture = _imgCnvt.GetBytes(240,maxColumnCount * j + marginPrevIndex, curColumnCount, new List<Color>() { Color.Red, Color.Black });
                    }
                    else if (iPageColor > 3) //灰度
                    {
                        picture = _imgCnvt.GetGrayBytes(maxColumnCount * j + marginPrevIndex, curColumnCount);
                    }
                    else
                    {
                        picture = _imgCnvt.GetBytes(240,maxColumnCount * j + marginPrevIndex, curColumnCount);
                    }

                    // The packet layout is: image data from byte 14, page bits in bytes 2 and 3,
                    // counts in bytes 4 to 6, margins in bytes 8 to 11, red depth in byte 12, and
                    // a zero in byte 13.
                    Array.Copy(picture, 0, _btBuf, 14, picture.Length);//copy原始打印数据
                    Array.Copy(prb.ToBtyeArray(0), 0, _btBuf, 2, 2);//将打印设置copy到缓存
                    _btBuf[6] = (byte)lineLengthTemp;

                    // For G devices, the margins are the padding from TInitImage converted with
                    // Dpi. The skipped leading columns are added to the left margin. Both are
                    // written little-endian.
                    if (UsbCtrlFunc.IsG(_devtype))
                    {
                        int pageLeft = (int)(validPageLeft * CurrentSetting.Dpi);
                        int pageRight = (int)(validPageRight * CurrentSetting.Dpi);
                        if ((marginPrevIndex > 0)) {
                            pageLeft += marginPrevIndex;
                        }
                        _btBuf[8] = (byte)pageLeft;
                        _btBuf[9] = (byte)(pageLeft >> 8);
                        _btBuf[10] = (byte)pageRight;
                        _btBuf[11] = (byte)(pageRight >> 8);
                    }
                    else
                    {
                        // Other devices send the skipped column count as the left margin, or 1
                        // when there is none. The right margin is fixed at 1.
                        if ((marginPrevIndex > 0))
                        {
                            _btBuf[8] = (byte)marginPrevIndex;
                            _btBuf[9] = (byte)(marginPrevIndex >> 8);
                        }
                        else
                        {
                            _btBuf[8] = 1;
                            _btBuf[9] = 0;
                        }
                        _btBuf[10] = 1;
                        _btBuf[11] = 0;
                    }

                    // Red depth is written only for two-colour-capable devices; otherwise byte 12
                    // stays zero from the new array.
                    if (UsbCtrlFunc.IsSupportDoubleColor(_strDevPath, PCUserAction.LableSn))
                    {
                        _btBuf[12] = (byte)CurrentSetting.RedDeepness;
                    }
                    _btBuf[13] = (byte)0;

                    //计算校验和
                    ushort passage = _btBuf[5];
                    passage <<= 8;
                    passage += _btBuf[4];
                    // The span is columns times bytes per column plus the 14-byte header, kept as
                    // a 16-bit value. For example, 84*48 + 14 = 4046.
                    passage = (ushort)(passage * _btBuf[6]);    //passadge =(_btbuf[5]<<8+_btbuf[4])*_btbuf[6]
                    passage += 14;
                    var sumall = 0;
                    // The checksum adds header bytes 2 to 13, then the last byte of each complete
                    // 256-byte block within the span. For 4046, that is 15 blocks: bytes 255, 511,
                    // up to 3839.
                    for (var cur = 2; cur < 14; cur++)  //14 Bytes
                    {
                        sumall += _btBuf[cur];
                    }
                    var packageCnt = (ushort)(passage / 256);
                    if (packageCnt > 0)
                    {
                        for (var cnt = 0; cnt < packageCnt; cnt++)
                        {
                            sumall = sumall + _btBuf[(cnt + 1) * 256 - 1];
                        }
                    }

                    // Only the low 16 bits of the sum are kept, stored little-endian in bytes 0
                    // and 1.
                    _btBuf[0] = (byte)sumall;
                    _btBuf[1] = (byte)(sumall >> 8);

                    // The append is locked because the transfer loop removes from the front of the
                    // same list.
                    lock (_lock)
                    {
                        bufferList.Add(_btBuf);
                    }
                }
            }
        }

        /// <summary>
        /// 通过打印图片，生成 _bmpPrint 并交给图片转换类
        /// </summary>
        private void TInitImage(Image printImg, float pageLength = 0)
        {
            // Renders one page onto a canvas _nColumnTotalCnt wide and MaxDotValue high, then
            // hands it to _imgCnvt. The copy leaves the caller's image untouched. As a side
            // effect, it sets _nColumnTotalCnt, may lower MaxDotValue, and sets the validPage*
            // fields that TGenerateBufferList later writes as G margins.
            float labelWidth = 0;
            _bmpPrint = (Bitmap)printImg.Clone();

            if (UsbCtrlFunc.IsG(_devtype))//如果是G打印机
            {
                // G label numbers in Gchanrao or GCable are turned a quarter turn before anything
                // is measured.
                if (!string.IsNullOrEmpty(PCUserAction.LableSn) && (Gchanrao.Contains(PCUserAction.LableSn.IntParse()) || GCable.Contains(PCUserAction.LableSn.IntParse()))) //1、*缠绕热敏标签、能效卡、电缆标识 旋转90度
                {
                    _bmpPrint.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }

                // For this group, the column count is the page length minus left and right
                // padding, truncated. For example, 60 - 5 - 5 = 50, and 50*8 gives 400 columns.
                // The margins are then reset to 2, overwriting the padding just used.
                if (!string.IsNullOrEmpty(PCUserAction.LableSn) && Gbiaoshipai.Contains(PCUserAction.LableSn.IntParse())) //*室内室外设备标识牌 规定范围
                {
                    GeneralModel pageModelGeneral = JsonConvert.DeserializeObject<GeneralModel>(CurrentSetting.PageModel.ModelJson);
                    validPageLeft = pageModelGeneral.Padding.Left;
                    validPageRight = pageModelGeneral.Padding.Right;

                    validPageLength = pageLength - validPageLeft - validPageRight;

                    _nColumnTotalCnt = (int)(validPageLength * DPI_Y);
                    validPageLeft = 2;
                    validPageRight = 2;
                }
                else if (!string.IsNullOrEmpty(PCUserAction.LableSn) && GCable.Contains(PCUserAction.LableSn.IntParse()))//电缆标识 规定范围
                {
                    // GCable uses top and bottom padding, measured against tape width instead of
                    // page length.
                    GeneralModel pageModelGeneral = JsonConvert.DeserializeObject<GeneralModel>(CurrentSetting.PageModel.ModelJson);
                    validPageLeft = pageModelGeneral.Padding.Top;
                    validPageRight = pageModelGeneral.Padding.Bottom;

                    validPageLength = CurrentSetting.PaperModel.TapeWidth - validPageLeft - validPageRight;

                    _nColumnTotalCnt = (int)(validPageLength * DPI_Y);
                }
                else //2、*通用恒亮标签、恒亮标签1.0（PET）、带缠绕孔可打印的恒亮2.0（PVC）
                {
                    GeneralModel pageModelGeneral = JsonConvert.DeserializeObject<GeneralModel>(CurrentSetting.PageModel.ModelJson);
                    validPageLeft = pageModelGeneral.Padding.Left;
                    validPageRight = pageModelGeneral.Padding.Right;

                    validPageLength = pageLength - validPageLeft - validPageRight;

                    // This rounds to the nearest column. Gchanrao labels are widened if needed so
                    // the whole bitmap width, converted to dots, still fits.
                    _nColumnTotalCnt = (int)(validPageLength * DPI_Y + 0.5f);
                    if (!string.IsNullOrEmpty(PCUserAction.LableSn) && Gchanrao.Contains(PCUserAction.LableSn.IntParse()))
                    {
                        _nColumnTotalCnt = Math.Max(_nColumnTotalCnt, (int)(_bmpPrint.Width * DPI_Y / CurrentSetting.Dpi + 0.5f));
                    }
                }
            }
            else
            {
                // These two label numbers are printed upside down on non-G devices.
                if (PCUserAction.LableSn == "5415" || PCUserAction.LableSn == "5414")
                {
                    _bmpPrint.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }

                // Direction 0 measures columns along the tape length and caps the canvas height at
                // the tape width in dots. The other direction rotates the image and swaps the two
                // dimensions. The cap stays in MaxDotValue for later pages of the same job.
                if (CurrentSetting.PaperModel.PaperDirection == 0) //横向
                {
                    labelWidth = CurrentSetting.PaperModel.TapeWidth;
                    _nColumnTotalCnt = (int)(CurrentSetting.PaperModel.TapeLength * DPI_Y + 0.5f);
                    CurrentSetting.MaxDotValue = Math.Min(CurrentSetting.MaxDotValue, (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi));
                }
                else //竖向
                {
                    labelWidth = CurrentSetting.PaperModel.TapeLength;
                    _bmpPrint.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    _nColumnTotalCnt = (int)(CurrentSetting.PaperModel.TapeWidth * DPI_Y + 0.5f);
                    CurrentSetting.MaxDotValue = Math.Min(CurrentSetting.MaxDotValue, (int)(CurrentSetting.PaperModel.TapeLength * CurrentSetting.Dpi));
                }
            }

            // Bitmap pixels are converted to printer dots by multiplying by DPI and dividing by
            // Dpi. For example, an 800-pixel width with DPI_Y 8 and Dpi 10 gives 640.
            float imgWidth = _bmpPrint.Width * DPI_Y / CurrentSetting.Dpi; //drawWidth
            float drawHeight = _bmpPrint.Height * DPI_X / CurrentSetting.Dpi;//drawHeight
            //计算偏移值
            int drawX = (int)((_nColumnTotalCnt - imgWidth) / 2 + 0.5f + CurrentSetting.VOffset);
            int drawY = 0;

            if (UsbCtrlFunc.IsG(_devtype))
            {
                // G devices centre across the canvas height, shifted by VOffset. Cable and wrap
                // labels start at HOffset instead of being centred along the columns.
                drawY = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + 0.5f - CurrentSetting.VOffset);
                //缠绕热敏标签、能效卡、电缆标识
                if (!string.IsNullOrEmpty(PCUserAction.LableSn) && (Gchanrao.Contains(PCUserAction.LableSn.IntParse()) || GCable.Contains(PCUserAction.LableSn.IntParse())))
                {
                    drawX = CurrentSetting.HOffset;
                }
                else
                {
                    drawX = (int)((_nColumnTotalCnt - imgWidth) / 2 + 0.5f + CurrentSetting.HOffset);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(PCUserAction.LableSn) && suoyin.Contains(PCUserAction.LableSn.IntParse()))
                {
                    // Labels in suoyin get a fixed start of 16 dots minus HOffset instead of
                    // centring.
                    drawY = 16 - CurrentSetting.HOffset;
                }
                else
                {
                    if (_devtype == (int)Device.T50)
                    {
                        // On T50, the image is centred and moved up 12 dots, or 28 for paper type
                        // 5. When the label is wider than the canvas, half the overhang is added
                        // back. For example, 576 height, 400 drawn and 600 label dots give 88 - 12
                        // + 12 = 88.
                        if (labelWidth * CurrentSetting.Dpi > CurrentSetting.MaxDotValue)
                        {
                            drawY = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 - 12 + (labelWidth * CurrentSetting.Dpi - CurrentSetting.MaxDotValue) / 2 + 0.5f - CurrentSetting.HOffset);
                        }
                        else
                        {
                            drawY = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 - 12 + 0.5f - CurrentSetting.HOffset);
                        }

                        if (PCUserAction.PaperType == 5) //马克笔标签纸
                        {
                            if (labelWidth * CurrentSetting.Dpi > CurrentSetting.MaxDotValue)
                            {
                                drawY = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 - 28 + (labelWidth * CurrentSetting.Dpi - CurrentSetting.MaxDotValue) / 2 + 0.5f - CurrentSetting.HOffset);
                            }
                            else
                            {
                                drawY = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 - 28 + 0.5f - CurrentSetting.HOffset);
                            }
                        }
                    }
                    else
                    {
                        drawY = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + 0.5f - CurrentSetting.HOffset);
                    }
                }
            }
            // Any ink-preserving scale result is drawn at its own size, and the origin is clamped
            // so that width fits the canvas. If the helper returns null, the original bitmap is
            // stretched into the computed rectangle.
            var drawW = UICommonUtil.FitDrawSizeToCanvas((int)Math.Round(imgWidth), _nColumnTotalCnt);
            var inkScaled = UICommonUtil.ShrinkPreserveInk(_bmpPrint, drawW, (int)Math.Round(drawHeight), 240);
            drawX = UICommonUtil.ClampDrawOrigin(drawX, inkScaled?.Width ?? drawW, _nColumnTotalCnt);
            Bitmap resultBmp = UICommonUtil.RenderSlicedCanvas(_nColumnTotalCnt, CurrentSetting.MaxDotValue, g2 =>
            {
                // Nearest-neighbour sampling with no smoothing keeps pixels hard black or white,
                // without blended edges.
                g2.InterpolationMode = InterpolationMode.NearestNeighbor;
                g2.SmoothingMode = SmoothingMode.None;
                g2.PixelOffsetMode = PixelOffsetMode.Half;
                g2.CompositingQuality = CompositingQuality.HighSpeed;
                g2.Clear(Color.White);
                if (inkScaled != null)
                {
                    g2.DrawImage(inkScaled,
                        new RectangleF(drawX, drawY, inkScaled.Width, inkScaled.Height),
                        new RectangleF(0, 0, inkScaled.Width, inkScaled.Height),
                        GraphicsUnit.Pixel);
                }
                else
                {
                    g2.DrawImage(_bmpPrint,
                        new RectangleF(drawX, drawY, drawW, drawHeight),
                        new RectangleF(0, 0, _bmpPrint.Width, _bmpPrint.Height),
                        GraphicsUnit.Pixel);
                }
            }, 3000);
            // The scaled copy and the clone are disposed once they have been drawn onto the
            // canvas.
            inkScaled?.Dispose();
            _bmpPrint.Dispose();
            // A rotate setting of 3 turns the finished canvas 180 degrees, after layout and before
            // it is saved and converted.
            if (CurrentSetting.PaperModel.PrintRotate == 3) resultBmp.RotateFlip(RotateFlipType.Rotate180FlipNone);

            _bmpPrint = resultBmp;
            // The canvas is saved and passed to the converter before being disposed here.
            PrintRecordUtil.SavePrintImage(_bmpPrint);
            _imgCnvt.SetImg(_bmpPrint);
            _bmpPrint.Dispose();
        }

        /// <summary>
        /// 将数据传输给打印机
        /// </summary>
        /// <returns></returns>
        private int TTransfer(byte[] dataSend,ushort speed = 60, int sleep = 50, bool needRead = true)
        {
            // A null buffer fails with 2 before anything is sent. Success returns 1. The steps
            // are: a 0x5C command announcing the length, the bulk write, an optional 4-byte read,
            // a pause, then CMD_BUF_FULL carrying the length and any positive speed.
            if (dataSend== null)return 2;
            SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);

            var btRead = new byte[4];         // bulkMsg返回数据，4byte

            byte cmd = 0x5C;
            // The length travels as a 16-bit value, so the command matches the data only for
            // buffers up to 65535 bytes.
            var curBufLength = (ushort)dataSend.Length;//数据长度
            //发送第1个命令包，判断设备是否准备就绪
            if (!SendCmd(cmd, curBufLength))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return 2;
            }
            if (!BulkWrite(dataSend, curBufLength, 500))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                return 2;
            }

            if (needRead)
            {
                if (!BulkRead(btRead, 4, 500))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
            }

            // The pause comes after the write and read and before the closing command. TDoPrint
            // passes 100 ms here.
            System.Threading.Thread.Sleep(sleep);
            if (speed > 0)
            {
                // A speed of 0 sends the closing command without a speed argument.
                if (!SendCmd(CMD_BUF_FULL, curBufLength,speed))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
            }
            else
            {
                if (!SendCmd(CMD_BUF_FULL, curBufLength))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }
            }
            return 1;
        }


        /// <summary>
        /// 更新rfid信息，从外部直接调用
        /// </summary>
        /// <param name="rfidData"></param>
        /// <returns></returns>
        public bool SetRFIDData(byte[] rfidData)
        {
            // The finally block closes the printer on every exit from the try, including the early
            // returns. A null buffer, a failed open or a failed write returns false. An exception
            // or an unlisted device type still returns true, with no write.
            try
            {
                if (rfidData == null)
                    return false;
                if (!OpenPrinter())
                {
                    return false;
                }

                if ((_devtype == (int)Device.H20 || _devtype == (int)Device.S6 || _devtype == (int)Device.G530 || _devtype == (int)Device.T50
                || _devtype == (int)Device.W6 || _devtype == (int)Device.T50III || _devtype == (int)Device.MP3X) || UsbCtrlFunc.IsMP5056(_devtype))
                {
                    // The byte at index 26 is stored in PCUserAction.PaperType after the write.
                    // TInitImage checks that value for 5.
                    if (SendCmd(0x5D, (ushort)rfidData.Length, _btAnswer))
                    {
                        if (!BulkWrite(rfidData, rfidData.Length, 500))
                        {
                            return false;
                        }
                        PCUserAction.PaperType = (int)rfidData[26];
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                ClosePrinter();
            }
            return true;
        }
        /// <summary>
        /// All arguments, with their defaults, are forwarded unchanged to RfidDataHelper; no
        /// printer is opened.
        /// </summary>
        public byte[] GetRFIDData(int height, int width, int paperDirection = 1,int paperType = 1, int diecutGap = 3, int tailLength = 0, string code = "30000", bool isRFIDLabel = true)
        {
            return RfidDataHelper.GetRFIDData(height, width, paperDirection, paperType, diecutGap, tailLength, code, isRFIDLabel);
        }

    }

}
