/*
 * Sends a rendered label image to a USB printer as a series of fixed-size packets, and reads the
 * loaded material's settings back from the device. Transfer and TP76Transfer each build one buffer
 * in _btBuf. The buffer holds a header and then up to GetMaxColumnPerBuf image columns from
 * _imgCnvt, starting at _nCurrentFrame. The buffer is split into 512-byte bulk writes, each
 * followed by a bulk read, and finished with CMD_BUF_FULL. Both methods advance _nCurrentFrame and
 * shrink _nColumnLeft, so the calls for one page must run in order. TP76printImage drives
 * TP76Transfer from a polling loop, and PageSetupRead turns the material registers read through
 * vendor requests into a PageSetupInfo.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using Vellevia.LibCore;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.UsbDev
{
    public partial class frmPrintCrt : Form
    {
        /// <summary>
        /// 传输一页的数据
        /// </summary>
        private int Transfer()
        {
            // Locking on the form keeps two transfers from interleaving their writes to _btBuf and
            // the shared column cursors. The method returns 2 when a write, read or command fails,
            // 0 when BufSta is not 1 after the buffer-full command, and 1 otherwise.
            lock (this)
            {
                SetMsg(MultiLanguage.GetContorlText("正在传输数据..."), string.Empty);
                // Pumps the message queue so the status text is drawn before the blocking USB
                // calls start.
                Application.DoEvents();
                // Each 512-byte packet carries a 4-byte prefix (command byte, packet counter,
                // 16-bit offset), which leaves 508 bytes of buffer payload per packet.
                int nSendBufLen = 508;
                // The header occupies bytes 0..13, so image data is copied in starting at offset
                // 14 and bufLen grows from there.
                int bufLen = 14;        //缓存长度大小:一列12个字节加头两字节

                // Rounds the image width in pixels up to whole bytes, e.g. width 96 gives 12 and
                // width 100 gives 107/8 = 13.
                int heightByte = (_imgCnvt.ImageSize.Width + 7) / 8;
                // Clearing removes data left from an earlier, longer buffer, so header bytes not
                // set below (such as byte 7) and the sampled checksum bytes start at zero.
                Array.Clear(_btBuf, 0, this._btBuf.Length);

                PAGE_REG_BITS PageReg = new PAGE_REG_BITS();
                // PageSt is set only on the first buffer of a page, while _nCurrentFrame is still
                // 0.
                if (_nCurrentFrame == 0)
                {
                    PageReg.PageSt = 1;     //起始页
                }


                PageReg.Nodu = CurrentSetting.Deepness;    //浓度
                // Mat starts as the paper type number; the TP2000 branch below may replace it.
                PageReg.Mat = (int)CurrentSetting.PaperModel.PaperType;    //纸带类型

                //切刀
                if (UsbCtrlFunc.IsLP(_devtype))
                {
                    // On LP devices, Full and Half both give 1, None gives 0 and Line gives 2. Any
                    // other cut type leaves Cut at its default, and FirstCut is copied only for
                    // this device family.
                    if (CurrentSetting.CutType == CutType.Full)
                    {
                        PageReg.Cut = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.Half)
                    {
                        PageReg.Cut = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.None)
                    {
                        PageReg.Cut = 0;
                    }
                    else if( CurrentSetting.CutType == CutType.Line )
                    {
                        PageReg.Cut = 2;
                    }
                    PageReg.FirstCut = CurrentSetting.FirstCut;
                }
                else if (UsbCtrlFunc.IsMP(_devtype))
                {
                    // On MP devices, Full gives 2, Half 1 and None 0; Line has no case here and
                    // keeps the default.
                    if (CurrentSetting.CutType == CutType.Full)
                    {
                        PageReg.Cut = 2;
                    }
                    else if (CurrentSetting.CutType == CutType.Half)
                    {
                        PageReg.Cut = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.None)
                    {
                        PageReg.Cut = 0;
                    }
                }
                else if (UsbCtrlFunc.IsTP2000(_devtype))
                {
                    // TP2000 uses the same cut mapping as LP, but without FirstCut.
                    if (CurrentSetting.CutType == CutType.Full)
                    {
                        PageReg.Cut = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.Half)
                    {
                        PageReg.Cut = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.None)
                    {
                        PageReg.Cut = 0;
                    }
                    else if (CurrentSetting.CutType == CutType.Line)
                    {
                        PageReg.Cut = 2;
                    }

                    // On TP2000, Mat is replaced by a group index 0..3 chosen by an exact,
                    // case-sensitive match on the page model name, with six names per group; e.g.
                    // "Φ14.0(24mm)" gives 1. Any other name keeps the paper type value.
                    if (CurrentSetting.PageModel.Name.Equals("Φ7.0(12mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ8.0(14mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ9.0(16mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ10.0(17mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ11.0(18mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ12.0(20mm)"))
                        PageReg.Mat = 0;
                    else if (CurrentSetting.PageModel.Name.Equals("Φ13.0(22mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ14.0(24mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ15.0(25mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ16.0(27mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ17.0(28mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ18.0(29mm)"))
                        PageReg.Mat = 1;
                    else if (CurrentSetting.PageModel.Name.Equals("Φ19.0(30mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ20.0(33mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ21.0(34mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ22.0(36mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ23.0(38mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ24.0(40mm)"))
                        PageReg.Mat = 2;
                    else if (CurrentSetting.PageModel.Name.Equals("Φ25.0(41mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ26.0(43mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ27.0(45mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ28.0(47mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ29.0(48mm)") ||
                        CurrentSetting.PageModel.Name.Equals("Φ30.0(50mm)"))
                        PageReg.Mat = 3;
                }

                // With an interval n other than 1, the cut is cleared except on every nth page and
                // on the last page; LP devices skip this rule. Example: with Interval 3 and 5
                // pages, _nTransfered 0 and 1 give no cut, 2 gives (2+1)%3 = 0 and keeps the cut,
                // 3 gives no cut, and 4 is the last page and keeps the cut.
                if (CurrentSetting.Interval != 1 && _nTransfered != (_printPageCnt - 1)
                    && !UsbCtrlFunc.IsLP(_devtype))
                {
                    if ((_nTransfered + 1) % CurrentSetting.Interval != 0)
                    {
                        PageReg.Cut = 0;
                    }
                }



                // Caps how many columns one buffer may carry; the rest of the page goes in later
                // calls.
                int PerBufColumns = CurrentSetting.GetMaxColumnPerBuf();    //计算一次能传送的列数

                // While more columns remain than fit, a full buffer is sent and the page stays
                // open. Otherwise the remainder is sent and PageEnd is set; an exact fit also
                // takes this branch because the test is strict. Example: 300 columns at 128 per
                // buffer go out as 128, 128 and then 44 with PageEnd.
                if (_nColumnLeft > PerBufColumns)
                {
                    _nColumnLeft -= PerBufColumns;
                    // The column count is stored low byte first in bytes 4..5.
                    _btBuf[4] = (byte)PerBufColumns;//记录每个缓存列数
                    _btBuf[5] = (byte)(PerBufColumns >> 8);
                    byte[] tempBuf = _imgCnvt.GetBytes(240, _nCurrentFrame, PerBufColumns);
                    // The copy assumes _btBuf has room for 14 header bytes plus the returned
                    // column bytes.
                    Array.Copy(tempBuf, 0, _btBuf, 14, tempBuf.Length);
                    bufLen += tempBuf.Length;       //增加 一列12个字节
                    // Advancing the cursor makes the next call read the following columns and
                    // keeps PageSt from being set again.
                    _nCurrentFrame += PerBufColumns;
                }
                else
                {
                    PageReg.PageEnd = 1;        //页面结束标志
                    //打印最后一页
                    if (_nTransfered == (_printPageCnt - 1))
                    {
                        PageReg.PrtEnd = 1;
                    }

                    _btBuf[4] = (byte)_nColumnLeft;
                    _btBuf[5] = (byte)(_nColumnLeft >> 8);
                    byte[] tempBuf = _imgCnvt.GetBytes(240, _nCurrentFrame, _nColumnLeft);
                    Array.Copy(tempBuf, 0, _btBuf, 14, tempBuf.Length);
                    bufLen += tempBuf.Length;
                    _nCurrentFrame += _nColumnLeft;
                    _nTransfered++;
                }

                // The two page-register bytes go into bytes 2..3, between the checksum and the
                // column count.
                Array.Copy(PageReg.ToBtyeArray(0), 0, _btBuf, 2, 2);     //页结束标志
                // Only the low byte of heightByte is stored, so the header can describe at most
                // 255 bytes per column.
                _btBuf[6] = (byte)heightByte;   //每列长度标志(字节):缓存区列的字节数

                // Bytes 8..13 are three fixed little-endian pairs with the values 1, 1 and 0.
                _btBuf[8] = 1;	//份数
                _btBuf[9] = 0;
                _btBuf[10] = 1;	//1页打印张数
                _btBuf[11] = 0;
                _btBuf[12] = 0;	//1 份页数 
                _btBuf[13] = 0;

                //计算包的大小
                ushort framesize;
                // framesize is columns times bytes per column plus the 14-byte header, e.g. 128 ×
                // 12 + 14 = 1550. It is a ushort, so larger products wrap.
                framesize = _btBuf[5];
                framesize <<= 8;
                framesize += _btBuf[4];
                framesize *= _btBuf[6];
                framesize += 14;
                //取ｂｔＢｕｆ前１４字节的校验和到ｂｔＢｕｆ[0]里

                ushort checksum = 0;
                // Sums header bytes 2..13 and leaves out bytes 0..1, where the sum itself is
                // stored.
                for (int i = 2; i < 14; i++)
                {
                    checksum += _btBuf[i];
                }
                // Adds one sampled byte at the end of each full 256-byte block. Example: framesize
                // 1550 gives s = 6, which adds bytes 255, 511, 767, 1023, 1279 and 1535. The
                // 16-bit sum is then stored low byte first in bytes 0..1.
                ushort s = (ushort)(framesize / 256);
                if (s > 0)
                {
                    for (int k = 0; k < s; k++)
                    {
                        checksum += _btBuf[(k + 1) * 256 - 1];
                    }
                }

                //记录校验值
                _btBuf[0] = (byte)(checksum);
                _btBuf[1] = (byte)(checksum >> 8);

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);

                // Ceiling division into packets, e.g. bufLen 1550 gives (1550 + 507) / 508 = 4
                // packets, the last carrying 1550 - 1524 = 26 bytes.
                int nCount = (bufLen + nSendBufLen - 1) / nSendBufLen;
                ushort usOffset = 0;	//开始传输位置偏移

                byte[] btSendBuf = new byte[512];
                byte[] btRcvBuf = new byte[8];
                ushort s1 = 0;

                // The command byte is set once because the same send array is reused for every
                // packet.
                btSendBuf[0] = 1;
                for (int i = 0; i < nCount; i++)
                {

                    s1 = 0;
                    // The packet counter runs 0..62 and then wraps.
                    btSendBuf[1] = (byte)(i % 63);
                    // The offset of this packet's payload within _btBuf is sent low byte first in
                    // bytes 2..3.
                    usOffset = (ushort)(nSendBufLen * i);
                    btSendBuf[2] = (byte)(usOffset);
                    btSendBuf[3] = (byte)(usOffset >> 8);

                    // Every packet but the last copies a full 508 bytes. When bufLen is an exact
                    // multiple of 508, the final packet takes the else branch with iLastBuf = 508.
                    if ((i + 1) * (nSendBufLen) < bufLen)
                    {
                        for (int j = 0; j < nSendBufLen; j++)
                        {
                            btSendBuf[4 + j] = _btBuf[(nSendBufLen * i) + j];
                            s1 += _btBuf[(nSendBufLen * i) + j];
                        }
                    }
                    else
                    {
                        int iLastBuf = bufLen - (i * nSendBufLen);
                        for (int j = 0; j < iLastBuf; j++)
                        {
                            btSendBuf[4 + j] = _btBuf[(nSendBufLen * i) + j];
                        }
                        for (int j = 0; j < nSendBufLen; j++)
                        {
                            s1 += btSendBuf[4 + j];
                        }
                    }

                    // Each packet is written as 512 bytes with a 500 ms timeout, and 8 bytes are
                    // read back before the next packet; the reply bytes are not examined. A
                    // negative result from either call aborts the buffer with 2.
                    if (UsbCtrlFunc.BulkWrite(Prt.hDev, btSendBuf, 512, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));

                        return 2;
                    }
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, btRcvBuf, 8, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));

                        return 2;
                    }

                    // Keeps the window responsive between packets.
                    Application.DoEvents();
                }

                // The buffer-full command follows the last packet; if it fails the method returns
                // 2.
                if (!SendCmd(CMD_BUF_FULL, ((ushort)0)))
                {
                    return 2;
                }

                // BufSta equal to 1 copies the device's page counter into _nPagePrinted and leads
                // to a return of 1; any other value returns 0.
                if (_ptFlag.MSTA_REG.BufSta == 1)
                {
                    _nPagePrinted = _ptFlag.pPageCnt;
                }
                else
                {
                    return 0;
                }

                //打印一页时留间隙
                Thread.Sleep(10);

                return 1;
            }
        }

        /// <summary>
        /// 读取页面设置信息
        /// </summary>
        public PageSetupInfo PageSetupRead(int ndev)
        {
            // Returns null when a request or bulk read fails, when the converted settings are
            // null, or when the handle is -1. In that last case no request is made.
            PageSetupInfo pageSetup = null;
            byte NP7640_CMD_READ_MAT = 24;
            byte NP7640_CMD_READ_LABEL = 25;
            byte CMD_INQUIRY_STA = 17;

            // A handle of -1 is treated as no open device.
            if (Prt.hDev != new IntPtr(-1))
            {
                byte[] btData = new byte[8];
                // The material request must succeed; its 8-byte reply is overwritten by the status
                // polls below before it is read.
                if (UsbCtrlFunc.VendorReq(Prt.hDev, NP7640_CMD_READ_MAT, 0, btData, 500) <= 0)
                {
                    return null;
                }

                PRINTER_FLAG ptFlag = new PRINTER_FLAG();

                int ind;
                // Polls status up to 10 times, 100 ms apart, until ComExeSta reads 0. A failed
                // request forces ind to 11. Ten busy replies leave ind at 10, so both cases fail
                // the check below.
                for (ind = 0; ind < 10; ind++)
                {

                    if (UsbCtrlFunc.VendorReq(Prt.hDev, CMD_INQUIRY_STA, 0, btData, 500) <= 0)
                    {
                        ind = 11;
                        break;
                    }

                    ptFlag.Refresh(btData);

                    //停止电机
                    if (ptFlag.MSTA_REG.ComExeSta == 0)
                        break;

                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                // Continues only when polling stopped early on an idle status.
                if (ind < 10)
                {

                    // The label request is sent first, and then the 140-byte parameter block is
                    // read over the bulk pipe.
                    if (UsbCtrlFunc.VendorReq(Prt.hDev, NP7640_CMD_READ_LABEL, 0, btData, 500) <= 0)
                    {
                        return null;
                    }

                    btData = new byte[140];

                    //读取贴纸/底纸参数
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, btData, 140, 500) <= 0)
                    {
                        return null;
                    }

                    // ndev is passed to the parser so the same 140 bytes can be read per device
                    // kind.
                    MAT_REG_7640 Mat = MAT_REG_7640.FromBytes(btData, ndev);   // 提取贴纸/底纸参数

                    pageSetup = PageSetupInfo.MATREG76402PageSetupInfo(Mat);


                    // A null conversion is followed by a fresh status read, and the first nonzero
                    // error flag is reported in this order: LabRwErr, LabXhErr, RibRwErr,
                    // RibXhErr, then LabFixErr. Some ndev values produce no text for a flag, e.g.
                    // LabXhErr with ndev other than 0, and then no message is shown. The method
                    // still returns null.
                    if (pageSetup == null)
                    {
                        if (UsbCtrlFunc.VendorReq(Prt.hDev, CMD_INQUIRY_STA, 0, btData, 500) <= 0)
                        {
                            return null;
                        }

                        ptFlag.Refresh(btData);

                        string error = "";
                        if (ptFlag.MSTA_REG.LabRwErr != 0)   //// 贴纸读写错0：正常 1：被串口设置变更
                        {
                            error = MultiLanguage.GetContorlText("贴纸盒读写错误");
                        }
                        else if (ptFlag.MSTA_REG.LabXhErr != 0)
                        {

                            if (ndev == 0)
                            {
                                error = MultiLanguage.GetContorlText("贴纸盒型号错");
                            }
                        }
                        else if (ptFlag.MSTA_REG.RibRwErr != 0)
                        {

                            if (ndev == 0)
                            {
                                error = MultiLanguage.GetContorlText("色带盒读写错误");
                            }
                            else if (ndev == 5)
                            {
                                error = MultiLanguage.GetContorlText("色带盒读写错误");
                            }
                            else if (ndev == 1)
                            {
                                error = MultiLanguage.GetContorlText("打印被本地终止");
                            }
                        }
                        else if (ptFlag.MSTA_REG.RibXhErr != 0)
                        {
                            if (ndev == 1)
                            {
                                error = MultiLanguage.GetContorlText("电池电压低");
                            }
                            else
                            {
                                error = MultiLanguage.GetContorlText("色带盒型号错");
                            }
                        }
                        else if (ptFlag.FSTA_REG.LabFixErr != 0)
                        {
                            error = MultiLanguage.GetContorlText("贴纸未装好");
                        }

                        if (!string.IsNullOrEmpty(error))
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText(error), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // Reached both when a status poll failed and when all 10 polls stayed busy;
                    // the method returns null.
                    MessageBox.Show(MultiLanguage.GetContorlText("无可用设备"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            return pageSetup;
        }

        /// <summary>
        /// Prints one image by alternating status polls and buffer transfers. It returns false on
        /// stop, cancel, a failed status query, a reported device error or a transfer result other
        /// than 1, and true otherwise.
        /// </summary>
        private bool TP76printImage(Bitmap printImg, float pageLength)
        {
            // A nonzero pageLength always wins. Otherwise auto mode scales the tape width by the
            // image's width-to-height ratio, and manual mode uses the configured tape length.
            if (PCUserAction.IsAuto)
            {
                _currentprintPageLength = pageLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageLength;
            }
            else
            {
                _currentprintPageLength = pageLength == 0 ? (int)CurrentSetting.PaperModel.TapeLength : (int)pageLength;
            }
            InitImageData(printImg);

            // The buffer is allocated once at _bufLength and reused by every later transfer.
            if (_btBuf == null)
            {
                _btBuf = new byte[_bufLength];
            }

            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);

            // Each pass waits 500 ms, checks for cancel, queries status and checks for errors
            // before deciding. Once every column has been sent, the loop keeps polling until the
            // device reports Ok with no full buffers.
            while (true)
            {

                if (Prt.PrtStop || _bCancelled)
                {
                    return false;
                }

                Thread.Sleep(500);

                if (!SendCmd(CMD_INQUIRY_STA, ((ushort)0)))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }

                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                if (_nCurrentFrame == _nColumnTotalCnt)
                {
                    try
                    {
                        // Posts the printed-page count to the UI thread without waiting; any
                        // exception from the post is ignored.
                        BeginInvoke(this.updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                    }
                    catch
                    {
                    }

                    // While fewer pages than _printPageCnt are counted as printed, the method
                    // returns true without waiting for the device to drain.
                    if (_nPagePrinted < _printPageCnt)
                    {
                        return true;
                    }

                    // FinishedPrint and Reposition change only the status text; every outcome of
                    // this block returns true.
                    if (_TP76ptFlag.FSTA_REG.Ok &&!_TP76ptFlag.MSTA_REG.BufFull && !_TP76ptFlag.MSTA_REG.B1Full && !_TP76ptFlag.MSTA_REG.B2Full)
                    {
                        if (FinishedPrint())
                        {
                            if (Reposition())
                            {
                                SetMsg(MultiLanguage.GetContorlText("打印完成"), string.Empty);
                                return true;
                            }

                            return true;
                        }

                        return true;
                    }
                }
                else
                {
                    // A new buffer is sent only while the device reports its buffer not full;
                    // otherwise the next poll tries again.
                    if (!_TP76ptFlag.MSTA_REG.BufFull)
                    {
                        // Cancellation is checked again right before the transfer, so a stop
                        // raised during the 500 ms wait takes effect before any data is written.
                        if (Prt.PrtStop || _bCancelled)
                        {
                            return false;
                        }
                        int transferResult = TP76Transfer();
                        if (transferResult != 1)
                        {
                            return false;
                        }

                        if (_TP76ptFlag.FSTA_REG.Prting)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 传输一页的数据
        /// </summary>
        /// <returns>0:写入过程中数据有错误  1:成功 2:设备连接断开</returns>
        private int TP76Transfer()
        {
            // Same locking and packet scheme as Transfer, with a 22-byte header and no page
            // register or checksum.
            lock (this)
            {
                Application.DoEvents();

                int nSendBufLen = 508;
                // Header bytes 0..9 are fixed fields and bytes 10..21 carry a 12-byte cut pattern,
                // so image data starts at offset 22.
                int bufLen = 22;        //缓存长度大小:一列12个字节加第一列最前10个低字节

                int heightByte = CurrentSetting.MaxDotValue / 8;
                Array.Clear(_btBuf, 0, this._btBuf.Length);
                int PerBufColumns = CurrentSetting.GetMaxColumnPerBuf();    //计算一次能传送的列数

                ushort currentSize = 0;

                // Splits the columns the same way Transfer does. A null column block sends a
                // header-only buffer, but the cursor still advances by currentSize.
                if (_nColumnLeft > PerBufColumns)
                {
                    _nColumnLeft -= PerBufColumns;
                    currentSize = (ushort)PerBufColumns;
                    byte[] tempBuf = _imgCnvt.GetBytes(240, _nCurrentFrame, (int)currentSize);
                    if (tempBuf != null)
                    {
                        Array.Copy(tempBuf, 0, _btBuf, 22, tempBuf.Length);
                        bufLen += tempBuf.Length;       //增加 一列12个字节
                    }

                    _nCurrentFrame += currentSize;
                }
                else
                {
                    currentSize = (ushort)_nColumnLeft;
                    byte[] tempBuf = _imgCnvt.GetBytes(240, _nCurrentFrame, (int)currentSize);
                    if (tempBuf != null)
                    {
                        Array.Copy(tempBuf, 0, _btBuf, 22, tempBuf.Length);
                        bufLen += tempBuf.Length;
                    }

                    _nCurrentFrame += currentSize;
                }

                //每列长度标志(字节):缓存区列的字节数
                byte[] columnLength = System.BitConverter.GetBytes(currentSize);
                // The column count goes into bytes 8..9 in BitConverter's machine byte order, low
                // byte first on little-endian hosts.
                _btBuf[8] = columnLength[0];
                _btBuf[9] = columnLength[1];

                // Bytes 0..7 are four fixed 16-bit pairs with the values 1, 0, 1 and 1.
                _btBuf[0] = 1;	//1份
                _btBuf[1] = 0;
                _btBuf[2] = 0;	//未知数据高位
                _btBuf[3] = 0;
                _btBuf[4] = 1;	//一页剩余打印张数
                _btBuf[5] = 0;
                _btBuf[6] = 1;	//1 份页数
                _btBuf[7] = 0;

                //分半切
                if (CurrentSetting.CutType == CutType.Line)
                {
                    if (CurrentSetting.PaperModel.PaperType == PaperType.IDCard)
                    {
                        switch ((int)CurrentSetting.PaperModel.TapeWidth)
                        {
                            case 12:
                                for (int i = 0; i < 12; i++)
                                {
                                    _btBuf[10 + i] = 0xff;
                                }
                                break;
                            case 9:
                                _btBuf[10] = 0;
                                _btBuf[11] = 0;
                                _btBuf[12] = 0xFC;
                                _btBuf[13] = 0xFF;
                                _btBuf[14] = 0xFF;
                                _btBuf[15] = 0xFF;
                                _btBuf[16] = 0xFF;
                                _btBuf[17] = 0xFF;
                                _btBuf[18] = 0xFF;
                                _btBuf[19] = 0x3F;
                                _btBuf[20] = 0;
                                _btBuf[21] = 0;
                                break;
                            case 6:
                                _btBuf[10] = 0;
                                _btBuf[11] = 0;
                                _btBuf[12] = 0;
                                _btBuf[13] = 0xFF;
                                _btBuf[14] = 0xFF;
                                _btBuf[15] = 0xFF;
                                _btBuf[16] = 0xFF;
                                _btBuf[17] = 0xFF;
                                _btBuf[18] = 0xFF;
                                _btBuf[19] = 0;
                                _btBuf[20] = 0;
                                _btBuf[21] = 0;
                                break;
                        }
                    }
                    else if (CurrentSetting.PaperModel.PaperType == PaperType.Hybrid)    //面线切
                    {
                        // Hybrid tape is banded as under 5, 5..6, 7..8 and 9 or more; e.g. width 8
                        // passes the first test but not the second and gets the pattern set at
                        // 647.
                        if ((int)CurrentSetting.PaperModel.TapeWidth < 9)
                        {
                            if ((int)CurrentSetting.PaperModel.TapeWidth < 7)
                            {
                                if ((int)CurrentSetting.PaperModel.TapeWidth < 5)
                                {
                                    _btBuf[10] = 0;
                                    _btBuf[11] = 0;
                                    _btBuf[12] = 0;
                                    _btBuf[13] = 0;
                                    _btBuf[14] = 0;
                                    _btBuf[15] = 0;
                                    _btBuf[16] = 0;
                                    _btBuf[17] = 0xE0;
                                    _btBuf[18] = 0xFF;
                                    _btBuf[19] = 0xFF;
                                    _btBuf[20] = 0xFF;
                                    _btBuf[21] = 0xFF;
                                }
                                else
                                {
                                    _btBuf[10] = 0;
                                    _btBuf[11] = 0;
                                    _btBuf[12] = 0;
                                    _btBuf[13] = 0;
                                    _btBuf[14] = 0;
                                    _btBuf[15] = 0;
                                    _btBuf[16] = 0;
                                    _btBuf[17] = 0xE0;
                                    _btBuf[18] = 0xFF;
                                    _btBuf[19] = 0xFF;
                                    _btBuf[20] = 0xFF;
                                    _btBuf[21] = 0xFF;
                                }
                            }
                            else
                            {
                                _btBuf[10] = 0;
                                _btBuf[11] = 0;
                                _btBuf[12] = 0;
                                _btBuf[13] = 0;
                                _btBuf[14] = 0xE0;
                                _btBuf[15] = 0xFF;
                                _btBuf[16] = 0xFF;
                                _btBuf[17] = 0xFF;
                                _btBuf[18] = 0xFF;
                                _btBuf[19] = 0xFF;
                                _btBuf[20] = 0xFF;
                                _btBuf[21] = 0xFF;
                            }
                        }
                        else
                        {
                            _btBuf[10] = 0;
                            _btBuf[11] = 0xC0;
                            _btBuf[12] = 0xFF;
                            _btBuf[13] = 0xFF;
                            _btBuf[14] = 0xFF;
                            _btBuf[15] = 0xFF;
                            _btBuf[16] = 0xFF;
                            _btBuf[17] = 0xFF;
                            _btBuf[18] = 0xFF;
                            _btBuf[19] = 0xFF;
                            _btBuf[20] = 0xFF;
                            _btBuf[21] = 0xFF;
                        }
                    }
                    else
                    {
                        // Paper types other than ID card and hybrid fill all 12 pattern bytes with
                        // 0xFF.
                        for (int i = 0; i < 12; i++)
                        {
                            _btBuf[10 + i] = 0xff;
                        }
                    }

                }
                else
                {
                    // Without Line cut, the 12 pattern bytes are zero.
                    for (int i = 10; i < 22; i++)
                    {
                        _btBuf[i] = 0;
                    }
                }


                // Ceiling division into 508-byte payloads, as in Transfer.
                int nCount = (bufLen + nSendBufLen - 1) / nSendBufLen;
                ushort usOffset = 0;	//开始传输位置偏移

                byte[] btSendBuf = new byte[512];//发送协议数据
                byte[] btRcvBuf = new byte[4];//接收缓冲区

                btSendBuf[0] = 1;     //命令 传送打印协议
                for (int i = 0; i < nCount; i++)
                {
                    // The counter runs 0..63 and then wraps.
                    btSendBuf[1] = (byte)(i % 64);     //包计数器
                    usOffset = (ushort)(nSendBufLen * i);
                    btSendBuf[2] = (byte)(usOffset);    //偏移位置 L
                    btSendBuf[3] = (byte)(usOffset >> 8); //偏移位置 H
                    if ((i + 1) * (nSendBufLen) < bufLen)
                    {
                        Array.Copy(_btBuf, nSendBufLen * i, btSendBuf, 4, nSendBufLen);//从打印缓冲区读数据
                    }
                    else
                    {
                        // The last packet copies only the remaining bytes and zeroes the rest of
                        // the 512, so bytes left from the previous packet are not sent. Example:
                        // bufLen 1558 gives iLastBuf 34, filling bytes 4..37 and zeroing 38..511.
                        int iLastBuf = bufLen - (i * nSendBufLen);
                        Array.Copy(_btBuf, nSendBufLen * i, btSendBuf, 4, iLastBuf);
                        iLastBuf += 4;//补字节
                        for (; iLastBuf < 512; iLastBuf++)
                        {
                            btSendBuf[iLastBuf] = (byte)0;
                        }
                    }

                    // Each 512-byte write is followed by a 4-byte read whose content is not
                    // examined; a negative result from either call returns 2.
                    if (UsbCtrlFunc.BulkWrite(Prt.hDev, btSendBuf, 512, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));

                        return 2;
                    }

                    //读一包数据 
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, btRcvBuf, 4, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));

                        return 2;
                    }

                    Application.DoEvents();
                }

                // The buffer-full command must succeed after the packets; otherwise the method
                // returns 2.
                if (!SendCmd(CMD_BUF_FULL, ((ushort)0)))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }

                // _nBufWaitForPrint counts the buffers still owed for one page. It is loaded from
                // GetBufNeeded when it is 0 and drops by one each time BufFull is reported.
                // Reaching 0 counts one printed page, and the next call reloads it. Example: with
                // 3 buffers needed, the third acknowledged buffer increments _nPagePrinted.
                if (_nBufWaitForPrint == 0)
                {
                    _nBufWaitForPrint = CurrentSetting.GetBufNeeded();
                }
                if (_TP76ptFlag.MSTA_REG.BufFull)
                {
                    _nBufWaitForPrint--;
                    if (_nBufWaitForPrint == 0)
                    {
                        _nPagePrinted++;
                    }
                }
                else
                {
                    // A buffer that is not reported full returns 0 without changing the count,
                    // which makes TP76printImage stop with false.
                    return 0;
                }

                //打印一页时留间隙
                Thread.Sleep(10);

                return 1;
            }
        }

        /// <summary>
        /// 获取标签材料代码
        /// </summary>
        /// <returns></returns>
        private int GetTPMaterialTypeCode()
        {
            // Maps material type and truncated tape width to a code. NT tape accepts only 6, 9 and
            // 12, and other widths fall through to the default 1.
            if (PCUserAction.MaterialType == MaterialType.TapeNT)
            {
                switch ((int)CurrentSetting.PaperModel.TapeWidth)
                {
                    case 6:
                        return 0x01;
                    case 9:
                        return 0x02;
                    case 12:
                        return 0x03;
                }
            }
            else if (PCUserAction.MaterialType == MaterialType.HeatShrinkable)
            {
                // Heat-shrinkable tape gives 4 up to 5, 5 up to 7, and 6 for anything wider.
                if ((int)CurrentSetting.PaperModel.TapeWidth <= 5)
                {
                    return 0x04;
                }
                else if ((int)CurrentSetting.PaperModel.TapeWidth <= 7)
                {
                    return 0x05;
                }
                else if ((int)CurrentSetting.PaperModel.TapeWidth <= 9)
                {
                    return 0x06;
                }
                else if ((int)CurrentSetting.PaperModel.TapeWidth <= 12)
                {
                    return 0x06;
                }
                else
                {
                    return 0x06;
                }
            }
            else if (PCUserAction.MaterialType == MaterialType.Hybrid)
            {
                // Hybrid tape gives 7 up to 6, 8 up to 9 and 9 up to 12; wider tape gives 7. ID
                // card gives 0x0A at any width.
                if ((int)CurrentSetting.PaperModel.TapeWidth <= 6)
                {
                    return 0x07;
                }
                else if ((int)CurrentSetting.PaperModel.TapeWidth <= 9)
                {
                    return 0x08;
                }
                else if ((int)CurrentSetting.PaperModel.TapeWidth <= 12)
                {
                    return 0x09;
                }
                else
                {
                    return 0x07;
                }
            }
            else if (PCUserAction.MaterialType == MaterialType.IDCard)
            {
                return 0x0A;
            }

            return 0x01;    //默认为NT材料
        }
    }
}
