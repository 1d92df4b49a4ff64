/*
 * Drives a USB label printer through two packet formats and shows progress in the form. The TP2000
 * path builds one packet per call: a 14-byte header with checksum, page flags and column count,
 * followed by image columns. Each call advances _nCurrentFrame, _nColumnLeft and _nTransfered, so
 * repeated calls walk through the columns and then the pages. The TP3000 path sends material and
 * print parameters, reads status and DPI, and starts a background thread that fills LzmabufferList
 * with compressed chunks. The calling thread then sends those chunks whenever the device reports a
 * free buffer and polls until printing stops. The two threads share the buffer lists under
 * _lockObj and use GenerateBufferFinished to signal that generation is done.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Vellevia.Forms;
using Vellevia.LibCore;
using SevenZip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore.DrawObjects;
using System.Management;
using ZXing;
using ZXing.Common;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmOEMPrintCrt : Form
    {
        #region 打印函数

        #region VELLEVIA

        /// <summary>
        ///     传输数据
        /// </summary>
        private int TP2000Transfer()
        {
            // Packet building and sending run under _lockObj, the same lock that guards the buffer
            // lists in the TP3000 path, so the two never interleave.
            lock (_lockObj)
            {
                SetMsg(MultiLanguage.GetContorlText("正在传输数据..."), String.Empty);
                // Starts at the 14-byte header size; the image byte count is added later, so the
                // value sent is header plus payload.
                int nCmdLen = 14;
                // Rounds the image width in dots up to whole bytes, e.g. a width of 100 dots gives
                // (100+7)/8 = 13 bytes per column.
                int nBytesPerCol = (_imgCnvt.ImageSize.Width + 7) / 8; //每列字节数
                //构造TP2000包
                Array.Clear(_btBuf, 0, _btBuf.Length);

                // Collects the page flags that ToBtyeArray later packs into header bytes 2–3.
                PAGE_REG_BITS pageRegBits = new PAGE_REG_BITS(); //0-1变量组

                //页面头标志字段
                if (_nCurrentFrame == 0)
                {
                    // PageSt is set only while no column of the current image has been sent, which
                    // marks the first packet of a page.
                    pageRegBits.PageSt = 1;
                }

                //浓度
                pageRegBits.Nodu = CurrentSetting.Deepness;

                //耗材类型(2bit)0--标签连续型, 1--标签切割型, 2--卡片类型
                pageRegBits.Mat = (int)CurrentSetting.PaperModel.PaperType;

                //切纸属性
                if (CurrentSetting.CutType == CutType.Full)
                {
                    pageRegBits.Cut = 2;
                }
                else if (CurrentSetting.CutType == CutType.Half)
                {
                    pageRegBits.Cut = 1;
                }
                else if (CurrentSetting.CutType == CutType.None)
                {
                    pageRegBits.Cut = 0;
                }
                else if (CurrentSetting.CutType == CutType.Line)//切线//==== B1S 新方式
                {
                    pageRegBits.Cut = 3;
                }

                //===============绕标机====开始
                if (CurrentSetting.PageModel.Name.Equals("Φ7.0(12mm)") || CurrentSetting.PageModel.Name.Equals("Φ8.0(14mm)") || CurrentSetting.PageModel.Name.Equals("Φ9.0(16mm)") ||
                    CurrentSetting.PageModel.Name.Equals("Φ10.0(17mm)") || CurrentSetting.PageModel.Name.Equals("Φ11.0(18mm)") || CurrentSetting.PageModel.Name.Equals("Φ12.0(20mm)"))
                {
                    // These exact page-model names override the material field by size group: the
                    // Φ7.0–Φ12.0 names give 0, Φ13.0–Φ18.0 give 1, Φ19.0–Φ24.0 give 2 and
                    // Φ25.0–Φ30.0 give 3; any other name keeps the paper type set above.
                    pageRegBits.Mat = 0;
                }
                else if (CurrentSetting.PageModel.Name.Equals("Φ13.0(22mm)") || CurrentSetting.PageModel.Name.Equals("Φ14.0(24mm)") || CurrentSetting.PageModel.Name.Equals("Φ15.0(25mm)") ||
                    CurrentSetting.PageModel.Name.Equals("Φ16.0(27mm)") || CurrentSetting.PageModel.Name.Equals("Φ17.0(28mm)") || CurrentSetting.PageModel.Name.Equals("Φ18.0(29mm)"))
                {
                    pageRegBits.Mat = 1;
                }
                else if (CurrentSetting.PageModel.Name.Equals("Φ19.0(30mm)") || CurrentSetting.PageModel.Name.Equals("Φ20.0(33mm)") || CurrentSetting.PageModel.Name.Equals("Φ21.0(34mm)") || CurrentSetting.PageModel.Name.Equals("Φ22.0(36mm)") ||
                    CurrentSetting.PageModel.Name.Equals("Φ23.0(38mm)") || CurrentSetting.PageModel.Name.Equals("Φ24.0(40mm)"))
                {
                    pageRegBits.Mat = 2;
                }
                else if (CurrentSetting.PageModel.Name.Equals("Φ25.0(41mm)") || CurrentSetting.PageModel.Name.Equals("Φ26.0(43mm)") || CurrentSetting.PageModel.Name.Equals("Φ27.0(45mm)") ||
                    CurrentSetting.PageModel.Name.Equals("Φ28.0(47mm)") || CurrentSetting.PageModel.Name.Equals("Φ29.0(48mm)") || CurrentSetting.PageModel.Name.Equals("Φ30.0(50mm)"))
                {
                    pageRegBits.Mat = 3;
                }
                //===============绕标机====结束
                //隔离打印--切割(第几份切割) = 设置值-1 ：每份都打印
                if (CurrentSetting.Interval != 1 && _nTransfered != _printPageCnt - 1)
                {
                    // With an interval N, only every Nth copy keeps its cut, and the rest are sent
                    // with no cut. The final copy (_nTransfered == _printPageCnt - 1) is never
                    // overridden.
                    if ((_nTransfered + 1) % CurrentSetting.Interval != 0)
                    {
                        // Example: with Interval 3 and 7 copies, copies 0 and 1 lose their cut,
                        // copy 2 keeps it because (2+1)%3 is 0, and copy 6 is the last one, so it
                        // is never checked.
                        pageRegBits.Cut = 0;
                    }
                }

                //重头整理
                int nMaxColumn = CurrentSetting.GetMaxColumnPerBuf(); //单个打印数据最大列数
                // When more columns remain than one packet holds, a full packet is sent and the
                // page stays open; otherwise the rest is sent and the page closes. Example: 1000
                // columns with a maximum of 400 are sent as 400, 400 and then 200, and only the
                // last packet carries PageEnd.
                if (_nColumnLeft > nMaxColumn)
                {
                    _nColumnLeft -= nMaxColumn;
                    // Header bytes 4–5 hold this packet's column count, low byte first.
                    _btBuf[4] = (byte)nMaxColumn; //lodword --单次传输列长
                    _btBuf[5] = (byte)(nMaxColumn >> 8);

                    // Takes nMaxColumn columns starting at _nCurrentFrame and places them right
                    // after the 14-byte header.
                    byte[] btImg = _imgCnvt.GetBytes(240, _nCurrentFrame, nMaxColumn, null);
                    Array.Copy(btImg, 0, _btBuf, 14, btImg.Length);
                    nCmdLen += btImg.Length;
                    _nCurrentFrame += nMaxColumn;
                }
                else
                {
                    // The final packet of a page gets PageEnd; it also gets PrtEnd when this page
                    // is the last of _printPageCnt, which is checked before _nTransfered is
                    // incremented.
                    pageRegBits.PageEnd = 1;
                    if (_nTransfered >= _printPageCnt - 1) //末页
                        pageRegBits.PrtEnd = 1;

                    _btBuf[4] = (byte)_nColumnLeft; //lodword --单次传输列长
                    _btBuf[5] = (byte)(_nColumnLeft >> 8);

                    byte[] btImg = _imgCnvt.GetBytes(240, _nCurrentFrame, _nColumnLeft, null);
                    Array.Copy(btImg, 0, _btBuf, 14, btImg.Length);
                    nCmdLen += btImg.Length;
                    _nCurrentFrame += _nColumnLeft;
                    // Only fully sent pages are counted. _nCurrentFrame is not reset here, so
                    // PageSt is set again only if other code sets it back to zero.
                    _nTransfered++;
                }

                // Page register bytes sit at offsets 2–3, after the checksum in 0–1.
                Array.Copy(pageRegBits.ToBtyeArray(0), 0, _btBuf, 2, 2);//页面配置buf1

                // Bytes 6 and 8–13 are fixed header fields; byte 7 stays zero from the Array.Clear
                // above.
                _btBuf[6] = (byte)nBytesPerCol; //每列字节数
                _btBuf[8] = 1; //数据列数量
                _btBuf[9] = 0;
                _btBuf[10] = 1;
                _btBuf[11] = 0;
                _btBuf[12] = 0;
                _btBuf[13] = 0;

                //保留

                UInt16 lenTotal = _btBuf[5];
                // Rebuilds the payload size from header bytes 4–5 times bytes per column, plus 14.
                // Example: 400 columns × 13 bytes + 14 = 5214.
                lenTotal <<= 8;
                lenTotal += _btBuf[4];
                lenTotal *= (UInt16)(_btBuf[6]); //点阵数量
                lenTotal += 14; //命令数据总长度

                // The checksum is the 16-bit sum of header bytes 2 to 13, so the flags and lengths
                // must be written before this loop runs.
                UInt16 checkSum = 0;
                for (int i = 2; i < 14; i++)
                {
                    checkSum += _btBuf[i];
                }

                // Adds one byte from each complete 256-byte block, at offsets 255, 511 and so on.
                // For lenTotal 5214, len is 20, so offsets 255 through 5119 are added.
                UInt16 len = (UInt16)(lenTotal / 256);
                if (len > 0)
                {
                    for (int i = 0; i < len; i++)
                    {
                        checkSum += _btBuf[(i + 1) * 256 - 1];
                    }
                }

                // The checksum goes in little-endian order into bytes 0–1, which the sum does not
                // cover.
                _btBuf[0] = (byte)checkSum;
                _btBuf[1] = (byte)(checkSum >> 8);

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), String.Empty);
                //发送数据
                byte bWriteCmd = 90;
                // Only nCmdLen bytes are copied out, so the unused tail of _btBuf is not sent.
                UInt16 wLen = (UInt16)nCmdLen;
                byte[] bufTemp = new byte[wLen];
                Array.Copy(_btBuf, 0, bufTemp, 0, wLen);

                // The write is a three-step sequence: announce the length with command 90,
                // bulk-write the packet with a 500 timeout, then send CMD_BUF_FULL. Any failed
                // step returns 2.
                if (!SendCmd((Int16)bWriteCmd, wLen))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }

                if (!BulkWrite(bufTemp, wLen, 500))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("批量写错误!"));
                    return 2;
                }

                if (!SendCmd((Int16)CMD_BUF_FULL, 0)) //标识buf已写满
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }

                // Returns 1 after taking the printed-page count from the device status when BufSta
                // is 1; otherwise returns 0 so the caller waits for a free buffer.
                if (_ptFlag.MSTA_REG.BufSta == 1) //满足写入条件
                    _nPagePrinted = _ptFlag.pPageCnt; //更新已打印页数
                else
                    return 0; //等待BUf空才进行写
                System.Threading.Thread.Sleep(10);
            }

            return 1;
        }
        #endregion

        #region TP3000

        /// <summary>
        /// TP3000开始打印
        /// </summary>
        /// <returns></returns>
        public bool TP3000DoPrint()
        {
            string log;
            // log gathers timestamps from this thread and the generator thread; it is written to
            // disk after the transfer loop.
            _nPagePrinted = 0;
            // The copy count is the number of rendered images, or PrintCount when there are none.
            // With more than one die cut that is not identical, PrintCount always wins, e.g.
            // DieCutCount 3 with DieCutSame false.
            _printPageCnt = (_allImages.Count == 0) ? PrintCount : _allImages.Count; //设置打印份数
            if (CurrentSetting.DieCutCount > 1 && !CurrentSetting.DieCutSame)
            {
                _printPageCnt = PrintCount;
            }
            try
            {
                // UI updates are wrapped in try/catch blocks that ignore every exception, so a
                // failed form update never stops the print job.
                SafeBeginInvoke(updatePrtContIn, _printPageCnt.ToString());
                SafeBeginInvoke(updatePrtCnt, _nPagePrinted.ToString());
            }
            catch
            {

            }
            // Sets the size of every raw buffer the generator builds, including its 16-byte
            // header.
            _bufLength = 8192;
            // Label_Style mapping is CONTINUE 1, CONTINUE_M 2, CONTINUE_TAG 3 and GAP_TAG 4. Any
            // other paper type gives 0 and also resets the shared Gap setting, which changes
            // Label_Gap below.
            TP3000_SubLabMat subLabMat = new TP3000_SubLabMat();
            if (CurrentSetting.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.CONTINUE)
            {
                subLabMat.Label_Style = 1;
            }
            else if (CurrentSetting.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.CONTINUE_M)
            {
                subLabMat.Label_Style = 2;
            }
            else if (CurrentSetting.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.CONTINUE_TAG)
            {
                subLabMat.Label_Style = 3;
            }
            else if (CurrentSetting.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.GAP_TAG)
            {
                subLabMat.Label_Style = 4;
            }
            else
            {
                CurrentSetting.Gap = 0;
                subLabMat.Label_Style = 0;
            }
            //纸张维度
            if (CurrentSetting.PaperModel.PaperDirection == 0)
            {
                // Sizes are sent in tenths of the setting unit. Example for direction 0: TapeWidth
                // 40, two die cuts and DieCutGap 3 give a width of 83, so Label_Width is 830.
                // Label_Gap is the gap plus one label length. The other direction swaps the roles
                // of TapeWidth and TapeLength.
                int width = (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.DieCutCount + CurrentSetting.DieCutGap * (CurrentSetting.DieCutCount - 1));
                subLabMat.Label_Length = (UInt16)(10 * CurrentSetting.PaperModel.TapeLength);
                subLabMat.Label_Width = (UInt16)(10 * width);
                subLabMat.Label_Tail = (UInt16)(10 * CurrentSetting.PaperModel.TapeTailLength); //尾部长度（实际物理长度，亦即便签边到黑标的距离）
                subLabMat.Label_Gap = (UInt16)(10 * (CurrentSetting.Gap + CurrentSetting.PaperModel.TapeLength));
            }
            else
            {
                int width = (int)(CurrentSetting.PaperModel.TapeLength * CurrentSetting.DieCutCount + CurrentSetting.DieCutGap * (CurrentSetting.DieCutCount - 1));
                subLabMat.Label_Length = (UInt16)(10 * CurrentSetting.PaperModel.TapeWidth);
                subLabMat.Label_Width = (UInt16)(10 * width);
                subLabMat.Label_Tail = (UInt16)(10 * CurrentSetting.PaperModel.TapeTailLength); //尾部长度（实际物理长度，亦即便签边到黑标的距离）
                subLabMat.Label_Gap = (UInt16)(10 * (CurrentSetting.Gap + CurrentSetting.PaperModel.TapeWidth));
            }
            //发送打印材料

            if (!TP3000SendCmd(TP3000_CMD_SET_SUBLAB, 0, subLabMat.ToBytes()) || _bCancelled)
            {
                // A failed send or a cancel both end the job here, and the button is switched to
                // close.
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印材料发送失败"));
                try
                {
                    SafeBeginInvoke(updateBtn, MultiLanguage.GetContorlText(CLOSE));
                }
                catch
                {

                }
                return false;
            }

            //刷新状态
            if (!TP3000SendCmd(TP3000_CMD_REFRESH_STA, 0, null))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                return false;
            }

            //读取状态等待完成

            int timers = 20;
            // While the device reports a command still running, status is polled every 500 ms, up
            // to 20 times (about 10 s). Polling stops early on a failed query, when the command
            // finishes, or on cancel, and DevCheckErrMsg then decides whether to continue.
            if (_TP3000ptFlag.mSta.CmdExeSta)
            {
                timers = 20;
                while (timers > 0)
                {
                    Thread.Sleep(500);
                    if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                    {
                        break;
                    }

                    if (!_TP3000ptFlag.mSta.CmdExeSta)
                    {
                        break;
                    }
                    if (_bCancelled) break;
                    timers--;
                }
            }
            if (DevCheckErrMsg(false)) return false;

            //读取DPI
            float dpi = DPI_X;
            // Command 99 returns the DPI in hundredths in its first two bytes, low byte first,
            // e.g. 800 gives 8.0. A reply shorter than two bytes keeps the current DPI_X.
            var byteDpi = TP3000SendCmdReturn(99, 0, null);
            if (byteDpi != null && byteDpi.Length > 1)
            {
                dpi = (((UInt16)((byteDpi[0] & 0xFF) + ((byteDpi[1] & 0xFF) << 8)))) / 100f;
            }

            //打印之前的参数准备
            if (UsbCtrlFunc.IsBPDPI200(CurrentSetting.DevType))
            {
                // DPI_X and MaxDotValue are fixed for each device class. DPI_Y takes the measured
                // value only inside a window around the nominal value, here 7–9 for 8, and
                // otherwise equals DPI_X. Device types matched by no branch keep their previous
                // values.
                DPI_X = 8f;
                CurrentSetting.MaxDotValue = 1248;

                if (dpi > 7f && dpi < 9f)
                {
                    DPI_Y = dpi;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (UsbCtrlFunc.IsBPDPI300(CurrentSetting.DevType))
            {
                DPI_X = 11.8f;
                CurrentSetting.MaxDotValue = 1248;

                if (dpi > 11f && dpi < 13f)
                {
                    DPI_Y = dpi;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (UsbCtrlFunc.IsBPDPI600(CurrentSetting.DevType))
            {
                DPI_X = 23.6f;
                CurrentSetting.MaxDotValue = 2496;

                if (dpi > 22f && dpi < 25f)
                {
                    DPI_Y = dpi;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (CurrentSetting.DevType == 13056)
            {
                // Device types 13056, 13057 and 13059 all use 11.8 dots per unit; only MaxDotValue
                // differs between them.
                DPI_X = 11.8f;
                CurrentSetting.MaxDotValue = 672;

                if (dpi > 11f && dpi < 13f)
                {
                    DPI_Y = dpi;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (CurrentSetting.DevType == 13057)
            {
                DPI_X = 11.8f;
                CurrentSetting.MaxDotValue = 1248;

                if (dpi > 11f && dpi < 13f)
                {
                    DPI_Y = dpi;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }
            else if (CurrentSetting.DevType == 13059)
            {
                DPI_X = 11.8f;
                CurrentSetting.MaxDotValue = 672;

                if (dpi > 11f && dpi < 13f)
                {
                    DPI_Y = dpi;
                }
                else
                {
                    DPI_Y = DPI_X;
                }
            }

            log = "";

            // Generation runs on its own thread while this one sends parameters and starts the
            // print. GenerateBufferFinished is set true after both success and an exception, so
            // the transfer loop below can end.
            new Thread(() =>
            {
                try
                {
                    GenerateBufferFinished = false;
                    log += string.Format("{0} TP3000GenerateBufferList start\n", DateTime.Now.ToString("hh:mm:ss.fff"));
                    // For the device family matched by this check, ProcessPrintPages fills the
                    // buffers instead of the generator below.
                    if (UsbCtrlFunc.IsBPVellevia(_devtype))
                    {
                        //开始预处理文档
                        ProcessPrintPages();
                    }
                    else
                    {
                        TP3000GenerateBufferList(subLabMat);
                    }

                    log += string.Format("{0} TP3000GenerateBufferList end\n", DateTime.Now.ToString("hh:mm:ss.fff"));
                }
                catch (Exception)
                {

                }
                GenerateBufferFinished = true;
            }).Start();


            log += string.Format("{0} 启动打印 start\n", DateTime.Now.ToString("hh:mm:ss.fff"));
            #region 启动打印
            TP3000_PrtPara prtPara = new TP3000_PrtPara();
            if (CurrentSetting.PaperModel != null)
            {
                if (CurrentSetting.PaperModel.VCount > 1)
                {
                    // More than one vertical label (VCount) selects two channels.
                    prtPara.ChanNum = 2; //双折痕两个buf
                }

                if (CurrentSetting.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.CONTINUE)
                {
                    prtPara.MediumType = 1;
                }

                // MediumSn comes from the shared label serial when it parses as an integer; the
                // byte cast keeps only the low 8 bits, e.g. 300 becomes 44.
                int oldMatSn = 0;
                if (int.TryParse(Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.LableSn, out oldMatSn))
                {
                    prtPara.MediumSn = ((byte)oldMatSn);
                }
            }
            if (CurrentSetting.Deepness > 0)
            {
                // Heat time starts from Deepness and may be tuned by HeatTimeOffset. For the
                // matched device family, the table heat time and a positive table speed are
                // applied afterwards, so they override the settings.
                prtPara.HeatTime = ((UInt16)CurrentSetting.Deepness);
                if (UsbCtrlFunc.IsBPVellevia(_devtype) && CurrentSetting.UsePrinterSet && CurrentSetting.HeatTimeOffset != 0)
                {
                    prtPara.HeatTime = ((UInt16)MatHeatTable.TuneHeatTime(prtPara.HeatTime, CurrentSetting.HeatTimeOffset, 0));
                }
            }
            if (CurrentSetting.Speed > 0)
            {
                prtPara.Speed = ((UInt16)CurrentSetting.Speed);
            }

            if (UsbCtrlFunc.IsBPVellevia(_devtype))
            {
                if (_bpTableHeatValid)
                {
                    prtPara.HeatTime = ((UInt16)_bpTableHeatTime);
                }

                if (_bpTableSpeed > 0)
                {
                    prtPara.Speed = ((UInt16)_bpTableSpeed);
                }
            }

            if (CurrentSetting.CutType == CutType.Line)//B1S 2018-09-18 新增
            {
                // Line cut also sets SeparLins to 4.
                prtPara.SeparLins = ((byte)(4)); //断点切纸
            }

            prtPara.PrtMode = ((byte)CurrentSetting.RIBBONType);
            if (!TP3000SendCmd(TP3000_CMD_SET_PRTPAR, 0, prtPara.ToBytes()) || _bCancelled)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印参数发送失败"));
                try
                {
                    SafeBeginInvoke(updateBtn, MultiLanguage.GetContorlText(CLOSE));
                }
                catch
                {

                }
                return false;
            }

            // Device 13057 with half cut gets an extra blade-depth command; its result is not
            // checked.
            if (CurrentSetting.DevType == 13057 && CurrentSetting.CutType == CutType.Half)
            {
                TP3000SendCmd(TP3000_CMD_BOARD_CUT, 0, new byte[] { ((byte)CurrentSetting.CutDeepness) }); //设置刀模刀头为半切
            }
            SetMsg(MultiLanguage.GetContorlText("启动打印..."), String.Empty);

            // Start-print options are byte 1, byte 0, then the copy count as a 16-bit
            // little-endian value, e.g. 300 is sent as 0x2C, 0x01.
            if (!TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 0X01, 0X00, (byte)_printPageCnt, (byte)(_printPageCnt >> 8) }))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                return false;
            }

            // Waits up to 10 × 500 ms for PrintSta, with an extra 500 ms once printing starts.
            timers = 10;
            while (timers > 0)
            {
                Thread.Sleep(500);
                if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                {
                    break;
                }

                if (_TP3000ptFlag.dSta.PrintSta)
                {
                    Thread.Sleep(500);
                    break;
                }

                if (_bCancelled) break;

                timers--;
            }

            // A timeout, a failed query or a cancel all leave PrintSta false and end the job.
            if (!_TP3000ptFlag.dSta.PrintSta)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印命令超时"));
                return false;
            }
            else
            {
                SetMsg(MultiLanguage.GetContorlText("启动打印成功"), String.Empty);
                try
                {
                    SafeBeginInvoke(updateBtn, MultiLanguage.GetContorlText("终止打印"));
                }
                catch
                {

                }
            }
            #endregion
            log += string.Format("{0} 启动打印 end\n", DateTime.Now.ToString("hh:mm:ss.fff"));

            if (LzmabufferList.Count > 0)
            {
                log += string.Format("{0} 传输数据 start\n", DateTime.Now.ToString("hh:mm:ss.fff"));
            }

            // A 16-byte reply is read after each chunk, before that chunk is removed from the
            // list.
            byte[] tp3000Buffer = new byte[16];
            // Runs until the list is empty and the generator has finished; a list that is empty
            // only for now keeps the loop alive while generation continues.
            while (LzmabufferList.Count > 0 || !GenerateBufferFinished)
            {
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                // Buffer-full flags come from the latest status query. A chunk is sent only if at
                // least one of the three device buffers has room and a chunk is waiting; otherwise
                // the loop polls status.
                if ((!_TP3000ptFlag.mSta.Bmb0Full || !_TP3000ptFlag.mSta.Bmb1Full || !_TP3000ptFlag.mSta.Bmb2Full) && LzmabufferList.Count>0)  //buf缓冲未满，传送数据
                {
                    try
                    {
                        byte[] zipData;
                        lock (_lockObj)
                        {
                            // Reads the chunk at the head of the list under the lock. It is
                            // removed only after the size, data and reply steps all succeed.
                            zipData = LzmabufferList[0];
                        }
                        if (zipData != null)
                        {
                            SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), String.Empty);

                            int dataTransferSize = zipData.Length;
                            // The chunk size is announced as four bytes, low byte first.
                            if (!TP3000SendCmd(TP3000_CMD_WRITE_ZIPData, 0, new byte[] { (byte)dataTransferSize, (byte)(dataTransferSize >> 8), (byte)(dataTransferSize >> 16), (byte)(dataTransferSize >> 24) }))
                            {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                                return false;
                            }

                            if (!TP3000BulkWrite(zipData))
                            {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                                return false;
                            }

                            if (!TP3000BulkRead(tp3000Buffer, tp3000Buffer.Length, 500))
                            {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                                return false;
                            }

                            lock (_lockObj)
                            {
                                LzmabufferList.RemoveRange(0, 1);
                            }

                            Thread.Sleep(1);
                            // This status query refreshes the buffer-full flags that the next loop
                            // pass checks.
                            if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                            {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                                return false;
                            }

                            SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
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
                    Thread.Sleep(1);
                    if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }

                    // With no room or no data, device errors end the job. If printing stopped, the
                    // stop is checked again after 500 ms and reported as terminated.
                    if (DevCheckErrMsg(true))
                    {
                        return false;
                    }
                    if (!_TP3000ptFlag.dSta.PrintSta)
                    {
                        Thread.Sleep(500);
                        if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                        {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            return false;
                        }
                        if (DevCheckErrMsg(true))
                        {
                            return false;
                        }
                        SetMsg(MultiLanguage.GetContorlText("打印被终止"), String.Empty);

                        try
                        {
                            SafeBeginInvoke(updateBtn, MultiLanguage.GetContorlText(CLOSE));
                        }
                        catch
                        {

                        }
                        return false;
                    }
                }
            }
            log += string.Format("{0} 传输数据 end\n", DateTime.Now.ToString("hh:mm:ss.fff"));
            // Writes the timing log to log.txt in the working directory, replacing any earlier
            // content.
            File.WriteAllText("log.txt", log);

            try
            {
                SafeBeginInvoke(updateBtn, MultiLanguage.GetContorlText(CLOSE));
            }
            catch
            {

            }

            //等待打印完成
            while (true)
            {
                // Polls every 20 ms until the device stops printing. On cancel, it sends print
                // option 0x04 and leaves the loop.
                Thread.Sleep(20);
                if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);

                if (!_TP3000ptFlag.dSta.PrintSta)
                {

                    try
                    {
                        // With differing die cuts, the device counts die cuts rather than copies,
                        // so the count is multiplied and capped, e.g. PageCnt 4, DieCutCount 3 and
                        // PrintCount 10 give min(12, 10) = 10.
                        if (_TP3000ptFlag.dSta.PageCnt > 0)
                        {
                            //SP850 Pro 模切情况下，返回的是模切数，非打印份数
                            if (!CurrentSetting.DieCutSame && CurrentSetting.DieCutCount > 1 && UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(_strDevPath)))
                                _nPagePrinted = Math.Min(_TP3000ptFlag.dSta.PageCnt * CurrentSetting.DieCutCount, PrintCount);
                            else
                                _nPagePrinted = _TP3000ptFlag.dSta.PageCnt;
                            SafeBeginInvoke(updatePrtCnt, Convert.ToString(_nPagePrinted).ToString());
                        }
                    }
                    catch
                    {

                    }

                    break;
                }

                if (_bCancelled)
                {
                    TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 0X04 });
                    break;
                }
            }

            // Success means the printed count reached the requested count; stopping early for any
            // reason reports termination.
            if (_nPagePrinted >= _printPageCnt)
            {
                SetMsg(MultiLanguage.GetContorlText("打印已完成"), String.Empty);
                return true;
            }
            else
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印被终止"));
                return false;
            }
        }


        private void TP3000GenerateBufferList(TP3000_SubLabMat subLabMat)
        {
            // Empties the shared chunk list before generation; bufferList and its counters are
            // reset for each image.
            LzmabufferList.Clear();
            for (int i = 0; i < _allImages.Count; i++)
            {
                bufferList.Clear();
                bufferTotalCount = 0;

                Image image = _allImages[i];

                if (_bCancelled) return;

                if (CurrentSetting.IsAutoSize)
                {
                    // A non-zero per-page length wins. Otherwise auto-size derives the length from
                    // TapeWidth and the image aspect ratio, and fixed size uses TapeLength.
                    _currentprintPageLength = ((int)_allPageTapLengths[i] == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / image.Height * image.Width) : (int)_allPageTapLengths[i]);
                }
                else
                {
                    _currentprintPageLength = ((int)_allPageTapLengths[i] == 0 ? (int)(CurrentSetting.PaperModel.TapeLength) : (int)_allPageTapLengths[i]);
                }
                // Runs before _imgCnvt and _nColumnTotalCnt are read below.
                InitImageData(image); //初始化图型信息

                int nBytesPerCol = (_imgCnvt.ImageSize.Width + 7) / 8; //每列字节数
                // Columns per buffer is the room left after the 16-byte header, e.g. (8192−16)/84
                // = 97. RFID content length is also reserved when a layer config exists.
                int nColPerBuf = (_bufLength - 16) / nBytesPerCol; //每个数据buf的最大列数
                if (rfidLayerConfig != null)
                {
                    nColPerBuf = (_bufLength - 16 - rfidLayerConfig.Content.Length) / nBytesPerCol;
                }

                // Blank margins at both ends are removed from the column count, and the front
                // margin offsets the first column of each slice.
                int nGapPrev = _imgCnvt.GetMarginPrevIndex(); //最小间距前端
                int nGapBack = _imgCnvt.GetMarginBackIndex(); //最小间距后端

                _nColumnTotalCnt = _nColumnTotalCnt - nGapPrev - nGapBack;


                // Rounds up: 500 columns at 97 per buffer give 6 buffers, the last one holding 500
                // − 485 = 15 columns.
                int nBufCnt = (_nColumnTotalCnt + nColPerBuf - 1) / nColPerBuf; //标签数据buf总数量
                int SubLabelStPos = 0; //标签左边距
                int SubLabeColCnt = nBytesPerCol; //标签边距长度
                int SubNextlStPos = 0;
                int SubNextlColCnt = 0;
                if (_devtype == 13057)
                {
                    // The start position is half the difference between the device width in bytes
                    // (156 or 84) and the bytes per column, e.g. 72 bytes on 13059 gives 6.
                    SubLabelStPos = (156 - nBytesPerCol) / 2;
                }
                if (_devtype == 13059)
                {
                    SubLabelStPos = (84 - SubLabeColCnt) / 2;
                }

                bufferTotalCount += nBufCnt;
                for (int j = 0; j < nBufCnt; j++)
                {
                    if (_bCancelled) return;
                    //特征信息buf
                    TP3000_LABEL_BIT bmbBitWise = new TP3000_LABEL_BIT();
                    // Each buffer repeats the same margins and horizontal layout in its 16-byte
                    // header.
                    bmbBitWise.LabInf.Y_BackGap = (ushort)nGapBack;
                    bmbBitWise.LabInf.Y_FrontGap = (ushort)nGapPrev;
                    bmbBitWise.LabInf.X0_StPos = (UInt16)SubLabelStPos;
                    bmbBitWise.LabInf.X0_Size = (UInt16)SubLabeColCnt;
                    bmbBitWise.LabInf.X1_StPos = (UInt16)SubNextlStPos;
                    bmbBitWise.LabInf.X1_Size = (UInt16)SubNextlColCnt;

                    if (CurrentSetting.CutType == CutType.None) //走纸
                    {
                        bmbBitWise.BmbReg.SeparMode = 0;
                    }
                    else if (CurrentSetting.CutType == CutType.Line) //B1S 新方式 打印断点背进纸 
                    {
                        bmbBitWise.BmbReg.SeparMode = 1;
                    }
                    else if (CurrentSetting.CutType == CutType.Half) //半切
                    {
                        bmbBitWise.BmbReg.SeparMode = 2;
                    }
                    else if (CurrentSetting.CutType == CutType.Full) //全切
                    {
                        bmbBitWise.BmbReg.SeparMode = 3;
                    }
                    else if (CurrentSetting.CutType == CutType.All) //预切
                    {
                        bmbBitWise.BmbReg.SeparMode = 4;
                    }

                    if (j == 0) //第一个bmbbuf
                    {
                        // BmpFirst marks the first slice of each image and BmpLast its final
                        // slice; PrintEnd is set only on the final slice of the last image.
                        bmbBitWise.BmbReg.BmpFirst = 1;
                    }

                    if (j == (nBufCnt - 1))
                    {
                        //最后一个buf
                        bmbBitWise.BmbReg.BmpLast = 1;
                        if (i >= _allImages.Count - 1)//最后一页
                        {
                            bmbBitWise.BmbReg.PrintEnd = 1;
                        }
                    }

                    // The slice holds the remaining columns or a full buffer, whichever is
                    // smaller, starting at nColPerBuf*j plus the front margin.
                    bmbBitWise.BmbReg.BmpLins = Math.Min((_nColumnTotalCnt) - (nColPerBuf * j), nColPerBuf);//列数   
                    byte[] btImg = _imgCnvt.GetBytes(240, nColPerBuf * j + nGapPrev,
                        bmbBitWise.BmbReg.BmpLins, 0, (int)bmbBitWise.LabInf.X0_Size,
                        (int)bmbBitWise.LabInf.X1_StPos, (int)bmbBitWise.LabInf.X1_Size);
                    // Slices with no columns are skipped. Each kept slice gets a new array, so
                    // buffers already in the list are never overwritten.
                    if (bmbBitWise.BmbReg.BmpLins > 0)
                    {
                        _btBuf = new byte[_bufLength];

                        Array.Copy(bmbBitWise.ToBytes(), 0, _btBuf, 0, 16);
                        Array.Copy(btImg, 0, _btBuf, 16, btImg.Length);

                        //SP850 Pro --插入RFID信息
                        if (bmbBitWise.BmbReg.BmpFirst == 1 && this.RfidContents.Count > 0)
                        {
                            // RFID data for image i goes only into that image's first buffer,
                            // after the image bytes, encoded as hex or as ASCII according to
                            // WForm.
                            byte[] arrBytes = new byte[] { };
                            if (rfidLayerConfig.WForm == DataTypeEnum.HEX)
                            {
                                arrBytes = HexStr2ByteArray(this.RfidContents[i]);
                            }
                            else
                            {
                                arrBytes = System.Text.Encoding.ASCII.GetBytes(this.RfidContents[i]);
                            }
                            
                            Array.Copy(arrBytes, 0, _btBuf, 16 + btImg.Length, arrBytes.Length);
                        }
                        lock (_lockObj)
                        {
                            // Adding under _lockObj keeps the list consistent with the sending
                            // thread.
                            bufferList.Add(_btBuf);
                        }
                    }
                }

                // Each pass compresses from the head of bufferList. GenerateLZMAData reports in
                // list_num the buffers packed beyond one, so list_num + 1 buffers are counted and
                // removed.
                bufferTransferCount = 0;
                while (bufferTransferCount < bufferTotalCount && bufferList.Count > 0)
                {
                    int list_num = 0, total_len2 = 0;
                    bufferMAXCount = Math.Min(bufferTotalCount, 8);

                    byte[] outBytes = GenerateLZMAData(out list_num, out total_len2, _bufLength);//bufferList所有的数据压缩后

                    if (outBytes != null)
                    {
                        lock (_lockObj)
                        {
                            bufferTransferCount += list_num + 1;//压缩进去的list Count + 最后一个sub
                            bufferList.RemoveRange(0, list_num + 1);//移除已经压缩进去的buffer，包括最后一个
                            // The compressed chunk becomes visible to the sending loop only here,
                            // together with its count update, under the lock.
                            LzmabufferList.Add(outBytes);
                        }
                    }
                }
            }
        }

        #endregion

        #region 03_准备打印指令
        private bool PrepareSP850ProZpl()
        {
            // Resets the printed count and realtimeState before probing the device.
            _nPagePrinted = 0; //已打印份数
            realtimeState = false;
            //检测设备
            SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), String.Empty);
            if (!TP3000SendCmd(TP3000_CMD_REFRESH_STA, 0, null))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                return false;
            }

            //读取状态等待完成
            int timers = 20;
            // Uses the same poll as the print path: 20 tries at 500 ms, stopping on a failed
            // query, completion or cancel.
            if (_TP3000ptFlag.mSta.CmdExeSta)
            {
                while (timers > 0)
                {
                    Thread.Sleep(500);
                    if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                    {
                        break;
                    }

                    if (!_TP3000ptFlag.mSta.CmdExeSta)
                    {
                        break;
                    }
                    if (_bCancelled) break;

                    timers--;
                }
            }
            if (DevCheckErrMsg(false)) return false;

            //读取DPI
            float dpi = DPI_X;
            // Command 99 reports DPI in hundredths, low byte first; a short or null reply keeps
            // DPI_X.
            var byteDpi = TP3000SendCmdReturn(99, 0, null);
            if (byteDpi != null && byteDpi.Length > 1)
            {
                dpi = (((UInt16)((byteDpi[0] & 0xFF) + ((byteDpi[1] & 0xFF) << 8)))) / 100f;
            }

            //打印之前的参数准备
            DPI_X = 11.8f;
            // DPI_X and MaxDotValue here are fixed whatever the device type. DPI_Y uses the
            // measured value only between 11 and 13.
            CurrentSetting.MaxDotValue = 672;

            if (dpi > 11f && dpi < 13f)
            {
                DPI_Y = dpi;
            }
            else
            {
                DPI_Y = DPI_X;
            }

            // Selects ZPL as ProgrammingLanguage before returning true.
            ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.ZPL;

            return true;
        } 
        #endregion


        #endregion
    }
}
