using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZXing;

namespace Vellevia.UsbDev
{
    public partial class frmPrintCrt : Form
    {
        #region 变量
#if false // repeat of the fields declared in frmPrintCrt.cs, built from there
        /// <summary>
        /// 标签高度
        /// </summary>
        private const float CY = 5.787f;

        public byte CMD_BUF_FULL;
        public byte CMD_INQUIRY_STA;
        public byte CMD_STATR_PRINT;
        public byte CMD_STOP_PRINT;

        private Win32Usb.PRT_REG Prt;
        private PRINTER_FLAG _ptFlag;
        private SP_PRINTER_FLAG _SPFlag;
        private SP600_FLAG _SP600Flag;
        private LCP_PRINTER_FLAG _LCPFlag;
        /// <summary>
        /// 当前打印到哪一列了
        /// </summary>
        private int _nCurrentFrame;
        private int _nColumnLeft;
        private int _nColumnTotalCnt;
        /// <summary>
        /// 当前打印了多少页
        /// </summary>
        private int _nPagePrinted;
        private int _nBufWaitForPrint;
        private bool _bPrintingStarted;
        /// <summary>
        /// 打印数据
        /// </summary>
        private byte[] _btBuf;

        /// <summary>
        /// 图像转化器
        /// </summary>
        private ImgConverter _imgCnvt;
        private byte[] _btCutData;
        private bool _bCancelled;
        /// <summary>
        /// 设备打印buffer大小
        /// </summary>
        private int _bufLength;
        /// <summary>
        /// 打印页数
        /// </summary>
        private int _printPageCnt;
        private int _currentprintPageLength;
        private int _devtype;
        GeneralModel currentGeneral;
        public PrintSettingsVO CurrentSetting { get; set; }
        bool HasBarCode = false;
#endif
        #endregion
        #region LCP
        /// <summary>
        /// 全切准备
        /// </summary>
        private bool InitFullCutData()
        {
            float cy = 4f;
            // A 160 tape uses 4 as the per-unit scale; every other width uses CY. The factor
            // multiplies every cut position below, so changing it shifts all cuts.
            if (CurrentSetting.PaperModel.TapeWidth == 160)
            {
                cy = 4f;
            }
            else
            {
                cy = CY;
            }
            if (_btCutData != null)
            {
                _btCutData = null;
            }
            // One cut position per page length; _allPageTapLengths must hold at least one entry or
            // the [0] access below throws.
            int n = _allPageTapLengths.Count;
            // In chromatic mode only the first page length is used, so a single cut is issued.
            if (CurrentSetting.Option.ChromaticPrinting) //彩色模式全切只切最后一张
            {
                n = 1;
            }
            //off指令
            string strBootCmd = "%START;";
            // The first "PA0,v;PC;PE;" group sits at the A2 offset, scaled by cy and DPI_CY.
            // Example: A2 = 2, cy = 4, DPI_CY = 10 gives v = 80.
            int vPos = (int)Math.Round(CurrentSetting.Option.A2 * cy * CurrentSetting.Option.DPI_CY);
            strBootCmd += "PA0," + vPos+ ";PC;PE;";
            // vPos accumulates: each page's length is added to the previous position, so positions
            // are absolute from the start, not per page. Each term is rounded separately before
            // adding.
            vPos += (int)Math.Round(_allPageTapLengths[0] * cy * CurrentSetting.Option.DPI_CY);
            // With AutoFullCut a cut is placed after every page; otherwise the lengths are summed
            // and only one cut is placed at the end of the last page.
            if (CurrentSetting.Option.AutoFullCut)
            {
                strBootCmd += "PA0," + vPos + ";PC;PE;";
                for (int i = 1; i < n; i++)
                {
                    vPos += (int)Math.Round(_allPageTapLengths[i] * cy * CurrentSetting.Option.DPI_CY);
                    strBootCmd += "PA0," + vPos + ";PC;PE;";
                }
            }
            else
            {

                for (int i = 1; i < n; i++)
                {
                    vPos += (int)Math.Round(_allPageTapLengths[i] * cy * CurrentSetting.Option.DPI_CY);
                }
                strBootCmd += "PA0," + vPos + ";PC;PE;";
            }
            strBootCmd += "%END;";
            // The command string is pure ASCII, so one byte per character; the transfer loop
            // counts progress against this byte length.
            _btCutData = Encoding.ASCII.GetBytes(strBootCmd);
            // Reuses the image progress counters for the cut data: _nCurrentFrame counts bytes
            // sent and LCPFullCut finishes when it equals _btCutData.Length.
            _nCurrentFrame = 0;
            _nColumnLeft = _btCutData.Length;

            return true;
        }
        /// <summary>
        /// 终止半切
        /// </summary>
        /// <returns></returns>
        private int StopHalfCut()
        {
            // A cancelled job sends 0x47 instead of the normal half-cut stop command 0x39.
            if (_bCancelled)
            {
                if (!SendCmd(0x47))
                {
                    return -1;
                }
            }
            else
            {
                if (!SendCmd(0x39))
                {
                    return -1;
                }
            }

            int n = 0;

            // Polls up to 50 times at 300 ms (about 15 s). Returns 1 once FSTA bit13 clears, 0 on
            // timeout, -1 if a command fails.
            while (n < 50)
            {
                // DoEvents keeps the form responsive, since this loop runs on the UI thread.
                Application.DoEvents();
                Thread.Sleep(300);

                if (!SendCmd(CMD_INQUIRY_STA)) return -1;

                if (_LCPFlag.FSTA_REG.bit13 == 0)
                    return 1;

                n++;
            }

            return 0;
        }

        private bool LCPFullCut()
        {
            if (!InitFullCutData()) return false;
            // The buffer is only allocated once and reused across jobs; _bufLength must be set
            // before the first call.
            if (_btBuf == null)
                _btBuf = new byte[_bufLength];

            SetMsg(MultiLanguage.GetContorlText("全切中..."), string.Empty);
            while (true)
            {
                Thread.Sleep(20);

                // A stop request sends the stop command and waits for the device to go idle before
                // clearing the flag, so the next job does not start against a busy printer.
                if (Prt.PrtStop)
                {
                    SendCmd(CMD_STOP_PRINT, 0);
                    WaitDevIdel();
                    Prt.PrtStop = false;
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }

                // The error check result is ignored here, so a reported error does not abort the
                // full cut.
                if (DevCheckErrMsg(true)) { }

                // FSTA bit14 clear means the device left the cutting state; treated as standby and
                // the cut ends with false.
                if (_LCPFlag.FSTA_REG.bit14 == 0)
                {
                    SetMsg(MultiLanguage.GetContorlText("设备进入待机状态"), string.Empty);
                    return false;
                }

                // Finished only when every cut byte has been sent; checked before the buffer-ready
                // test so no extra transfer is attempted.
                if (_nCurrentFrame == _btCutData.Length)
                {
                    Application.DoEvents();
                    return true;
                }

                // Data is only transferred while MSTA bit0 is clear.
                if (_LCPFlag.MSTA_REG.bit0 == 0)
                {
                    int res = LCPTransferCut();
                    if (res != 1)
                    {
                        return false;
                    }

                    if (_LCPFlag.FSTA_REG.bit14 == 1)
                        SetMsg(MultiLanguage.GetContorlText("全切中..."), string.Empty);
                }
            }
        }
        /// <summary>
        /// 终止全切
        /// </summary>
        /// <returns></returns>
        private bool StopFullCut()
        {
            // Same stop pattern as StopHalfCut, but with 0x3b and waiting for FSTA bit14 instead
            // of bit13; returns false after about 15 s.
            if (_bCancelled)
            {
                if (!SendCmd(0x47))
                    return false;
            }
            else
            {
                if (!SendCmd(0x3b))
                    return false;
            }

            int n = 0;

            while (n < 50)
            {
                Application.DoEvents();
                Thread.Sleep(300);

                if (!SendCmd(CMD_INQUIRY_STA)) return false;

                if (_LCPFlag.FSTA_REG.bit14 == 0)
                    return true;

                n++;
            }
            SetMsg(string.Empty, MultiLanguage.GetContorlText("终止全切已失败！"));
            return false;
        }
        #endregion

        #region
        private DialogResult ShowMsgBox(string strMsg, MessageBoxButtons btn, RibLabColor clr)
        {
            Vellevia.UsbDev.frmMsgBox frm = new Vellevia.UsbDev.frmMsgBox();
            frm.DevHandle = this.Prt.hDev;
            frm.Message = strMsg;
            frm.Buttons = btn;
            frm.Color = clr;
            return frm.ShowDialog(this);
        }

        /// <summary>
        /// Unlisted colours fall back to Black.
        /// </summary>
        private RibLabColor Color2Enum(Color c)
        {
            if (c == Color.Orange)
                return RibLabColor.Orange;
            else if (c == Color.Transparent)
                return RibLabColor.Transparent;
            else if (c == Color.White)
                return RibLabColor.White;
            else if (c == Color.Black)
                return RibLabColor.Black;
            else if (c == Color.Red)
                return RibLabColor.Red;
            else if (c == Color.Blue)
                return RibLabColor.Blue;
            else if (c == Color.Yellow)
                return RibLabColor.Yellow;
            else if (c == Color.Green)
                return RibLabColor.Green;
            else if (c == Color.Pink)
                return RibLabColor.Pink;
            else if (c == Color.Silver)
                return RibLabColor.Silver;
            else
                return RibLabColor.Black;
        }

        /// <summary>
        /// Not the inverse of Color2Enum: Transparent, Silver and unknown values all map to White.
        /// </summary>
        private Color Enum2Color(RibLabColor rlc)
        {
            switch (rlc)
            {
                case RibLabColor.Orange:
                    return Color.Orange;
                case RibLabColor.Transparent:
                    return Color.White;
                case RibLabColor.White:
                    return Color.White;
                case RibLabColor.Black:
                    return Color.Black;
                case RibLabColor.Red:
                    return Color.Red;
                case RibLabColor.Blue:
                    return Color.Blue;
                case RibLabColor.Yellow:
                    return Color.Yellow;
                case RibLabColor.Green:
                    return Color.Green;
                case RibLabColor.Pink:
                    return Color.Pink;
                case RibLabColor.Silver:
                    return Color.White;
                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// 彩色和复合等待打印完成
        /// </summary>
        /// <returns></returns>
        private int ChromaticPrintingWait()
        {
            // Only exits printing when the buffer wait returned 1; a cancel (0) or failed query
            // (-1) is passed straight up.
            int res = WaitForAllBufEmpty();
            if (res != 1) return res;
            if (!ExitPrinting()) return -1;
            return 1;
        }

        /// <summary>
        /// 等待打印buffer为零 彩色打印需要调用此程序
        /// </summary>
        /// <returns></returns>
        private int WaitForAllBufEmpty()
        {
            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            int n = 0;
            // n is never incremented, so this loop only ends on cancel, a failed query, or MSTA
            // bit0 and FSTA bit12 both clear.
            while (n < 5000)
            {
                Application.DoEvents();
                if (_bCancelled)
                {
                    return 0;
                }
                Thread.Sleep(300);

                if (!SendCmd(CMD_INQUIRY_STA, 0)) return -1;
                if (_LCPFlag.MSTA_REG.bit0 == 0)
                {
                    if (_LCPFlag.FSTA_REG.bit12 == 0)
                    {
                        break;
                    }
                }
            }
            return 1;
        }
        /// <summary>
        /// 彩色打印时退出
        /// </summary>
        /// <returns></returns>
        private bool ExitPrinting()
        {
            // 0x47 is the same command used to abort a cancelled cut; here it ends a chromatic
            // print. Success is MSTA bit8 clearing within 500 polls of 300 ms.
            if (!SendCmd(0x47)) return false;

            int n = 0;
            while (n < 500)
            {
                Application.DoEvents();
                Thread.Sleep(300);
                if (_bCancelled)
                {
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA)) return false;
                if (_LCPFlag.MSTA_REG.bit8 == 0)
                {
                    // Cleared so later logic does not treat the device as still printing.
                    _bPrintingStarted = false;
                    return true;
                }
                n++;
            }

            return false;
        }
        #endregion
        #region SP600

        private bool SP600ReadRib()
        {
            // The loop keeps polling with 0x12 while RibSta stays 0, up to 10 tries at 100 ms.
            if (!SendCmd(0x1D, 0)) return false;
            int n = 0;
            if (!SendCmd(0x19, 0)) return false;
            while (n < 10 && _SP600Flag.RibSta == 0)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                if (!SendCmd(0x12, 0))
                {
                    return false;
                }
                n++;
            }

            // Timing out and any RibSta other than 1 both report the same ribbon read error.
            if (n >= 10)
            {
                SetMsg(MultiLanguage.GetContorlText("读色带出错！"), string.Empty);
                return false;
            }

            if (_SP600Flag.RibSta == 1) //已插入色带
                return true;

            SetMsg(MultiLanguage.GetContorlText("读色带出错！"), string.Empty);
            return false;
        }
        /// <summary>
        /// 开始打印
        /// </summary>
        /// <returns></returns>
        private bool StartSP()
        {
            // The start command carries the material code of the current paper type.
            if (!SendCmd(CMD_STATR_PRINT, GetSPMaterialTypeCode(CurrentSetting.PaperModel.PaperType)))
                return false;
            int n = 0;
            while (n < 50)
            {
                Application.DoEvents();
                Thread.Sleep(100);

                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;

                // Device type 8230 reports printing through the SP600 flags; other devices through
                // the SP status register.
                if (_devtype == 8230)//sp600
                {
                    if (_SP600Flag.IsPrinting)
                        return true;
                }
                else
                if (_SPFlag.fStaReg.PrtSta)
                    return true;
                n++;
            }

            // After 50 polls (about 5 s) without printing the job is stopped and false returned.
            if (n >= 50)
            {
                StopPrint();
                return false;
            }

            return true;
        }
        /// <summary>
        /// SP600打印图像
        /// </summary>
        /// <param name="printImg"></param>
        /// <param name="pageTapLength"></param>
        /// <returns></returns>
        private bool SP600PrintImage(Bitmap printImg, float pageTapLength)
        {
            if (ShareMemery.PCUserAction.IsAuto)
            {
                // Auto size: with no explicit length, the page length is tape width scaled by the
                // image aspect ratio. If TapeWidth is an integer type the division truncates
                // first.
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageTapLength;
            }
            else
            {
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeLength) : (int)pageTapLength;
            }
            InitImageData(printImg);
            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            while (true)
            {
                Thread.Sleep(50);

                // Cancellation is checked at the top of every poll so a stop is honoured between
                // chunks.
                if (Prt.PrtStop || _bCancelled)
                {
                    StopPrint();
                    Prt.PrtStop = false;
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }

                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                // Done when no columns remain, not when the device finishes printing.
                if (_nColumnLeft == 0)
                {
                    Application.DoEvents();
                    return true;
                }

                // Two device RAM banks: fill bank 0 if free, else bank 1, else poll again without
                // sending.
                if (_SP600Flag.IsRAM1Full == false)
                {
                    _SP600Flag.PrtBuf = 0;
                }
                else if (_SP600Flag.IsRAM2Full == false)
                {
                    _SP600Flag.PrtBuf = 1;
                }
                else
                    continue;

                int res = SP600Transfer();
                if (res != 1)
                {
                    return false;
                }

                if (_SP600Flag.IsPrinting)
                    SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            }
        }
        /// <summary>
        /// SP600传输
        /// </summary>
        /// <returns></returns>
        private int SP600Transfer()
        {
            lock (this)
            {
                Application.DoEvents();
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                    return -1;

                byte[] cmdHead = new byte[17];
                byte[] recv = new byte[4];

                cmdHead[0] = 0x01;
                // Byte 1 packs the bank (×64) with a frame sequence number modulo 30. Example:
                // bank 1, frame 35 gives 64 + 5 = 69.
                cmdHead[1] = (byte)(_SP600Flag.PrtBuf * 64 + (_nCurrentFrame % 30));
                cmdHead[2] = 0x00;
                cmdHead[3] = 0x00;
                ushort columnFrame = 0;
                int packageCnt = 0;

                // At most 3120 columns per bank; byte 10 is 1 only for the last chunk of a page,
                // which also counts the page.
                if (_nColumnLeft > 3120) //不大于一页
                {
                    columnFrame = (ushort)3120;
                    _nColumnLeft -= columnFrame;
                    cmdHead[10] = 0;
                    // 3120 columns at 6 columns per packet gives 520 packets.
                    packageCnt = 520;
                }
                else
                {
                    columnFrame = (ushort)_nColumnLeft;
                    cmdHead[10] = 1;
                    _SP600Flag.PagePrt++;
                    // Ceiling division by 6. Example: 100 columns give 17 packets, the last one
                    // partial.
                    packageCnt = (_nColumnLeft + 6 - 1) / (6);
                    _nColumnLeft = 0;
                }
                // Column count is sent big-endian in bytes 8-9.
                cmdHead[8] = (byte)(columnFrame >> 8);
                cmdHead[9] = (byte)columnFrame;

                cmdHead[11] = (byte)GetSPMaterialTypeCode(CurrentSetting.PaperModel.PaperType);
                cmdHead[12] = (byte)CurrentSetting.Deepness;
                cmdHead[13] = 0;
                cmdHead[14] = 1;
                cmdHead[15] = 0x00;
                cmdHead[16] = 0x01;

                // The header checksum is the plain sum of bytes 8-16; the device echoes the
                // sequence number and this sum, and a mismatch aborts with 3.
                int check = 0;

                for (int i = 8; i < 17; i++)
                {
                    check += cmdHead[i];
                }

                if (UsbCtrlFunc.BulkWrite(Prt.hDev, cmdHead, 17, 500) < 17)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));
                    return 2;
                }
                if (UsbCtrlFunc.BulkRead(Prt.hDev, recv, 3, 500) < 3)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));
                    return 2;
                }
                if (recv[0] == _nCurrentFrame % 30)
                {
                    int t = recv[1] * 256 + recv[2];
                    if (t != check)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("校验错误!"));
                        return 3;
                    }
                }
                else
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("系统错误!"));
                    return 2;
                }

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                // Data packets are 512 bytes: an 8-byte header and 504 bytes of image data (6
                // columns of 84 bytes).
                cmdHead = new byte[512];
                byte[] imgBuf;
                cmdHead[0] = 0x01;
                for (int i = 0; i < packageCnt; i++)
                {
                    Array.Clear(cmdHead, 8, 504);
                    cmdHead[1] = (byte)(0x80 + _SP600Flag.PrtBuf * 64 + _nCurrentFrame % 30);
                    // Position is the column offset in frames × 6, big-endian in bytes 2-3; it
                    // wraps past 65535 because of the ushort cast.
                    ushort pos = (ushort)(_nCurrentFrame * 6);
                    cmdHead[2] = (byte)(pos >> 8);
                    cmdHead[3] = (byte)pos;

                    try
                    {
                        if ((_nCurrentFrame + 1) * 6 < columnFrame)
                        {
                            imgBuf = _imgCnvt.GetBytes(240, _nCurrentFrame * 6, 6, null);
                            for (int j = 0; j < 504; j++)
                            {
                                cmdHead[j + 8] = imgBuf[j];
                                check += imgBuf[j];
                            }
                        }
                        else
                        {
                            imgBuf = _imgCnvt.GetBytes(240, _nCurrentFrame * 6, columnFrame - _nCurrentFrame * 6, null);

                            for (int j = 0; j < imgBuf.Length; j++)
                            {
                                cmdHead[j + 8] = imgBuf[j];
                                check += imgBuf[j];
                            }
                        }
                        _nCurrentFrame++;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("系统错误！错误：") + ex.Message);
                        return 0;
                    }

                    if (UsbCtrlFunc.BulkWrite(Prt.hDev, cmdHead, 512, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));
                        return 2;
                    }
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, recv, 4, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));
                        return 2;
                    }
                    Application.DoEvents();
                }

                if (_SP600Flag.PrtBuf == 0)
                {
                    if (!SendCmd(0x10, _SP600Flag.PagePrt))
                        return 2;
                }
                else
                {
                    if (!SendCmd(0x11, _SP600Flag.PagePrt))
                        return 2;
                }

                // GetBufNeeded sets how many buffer fills make one page; each full buffer counts
                // down and the page counter moves when it reaches zero.
                if (_nBufWaitForPrint == 0)
                {
                    _nBufWaitForPrint = CurrentSetting.GetBufNeeded();
                }

                // Non-SP600 devices must report the buffer full after the transfer, otherwise 0 is
                // returned.
                if (_SPFlag.mStaReg.BufFull && _devtype != 8230)
                {
                    _nBufWaitForPrint--;
                    if (_nBufWaitForPrint == 0)
                    {
                        _nPagePrinted++;
                    }
                }
                else if (_devtype == 8230)
                {
                    // The SP600 is started after its first bank is filled, not before.
                    if (!_SP600Flag.IsPrinting)
                    {
                        if (!StartSP()) return -1;
                    }

                    if (_SP600Flag.IsRAM1Full || _SP600Flag.IsRAM2Full)
                    {
                        _nBufWaitForPrint--;
                        if (_nBufWaitForPrint == 0)
                        {
                            _nPagePrinted++;
                        }                       
                    }
                }
                else
                {
                    return 0;
                }

                Thread.Sleep(10);
                return 1;
            }
        }
        #endregion
        #region Support系列
        /// <summary>
        /// 打印图像 适用于Support系列
        /// </summary>
        /// <param name="printImg">图像</param>
        /// <param name="pageTapLength">页长</param>
        /// <returns></returns>
        private bool SPPrintImage(Bitmap printImg, float pageTapLength)
        {
            // SP600 devices take their own path; the rest of this method serves the other Support
            // models.
            if (_devtype == 8230)
                return SP600PrintImage(printImg, pageTapLength);

            HasBarCode = false;
            if (ShareMemery.PCUserAction.IsAuto)
            {
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageTapLength;
            }
            else
            {

                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeLength) : (int)pageTapLength;
            }

            try
            {
                // The image is scanned for a barcode so the first data header can flag it; decode
                // errors are swallowed and leave the flag false.
                BarcodeReader reader = new BarcodeReader();
                reader.Options.CharacterSet = "UTF-8";
                using (Bitmap bitmap = new Bitmap(printImg.Width, printImg.Height))
                {
                    Graphics desc = Graphics.FromImage(bitmap);
                    desc.Clear(Color.White);
                    // A 20-pixel border is cropped and the rest stretched onto a white canvas
                    // before decoding. Images 40 pixels or smaller in either direction give an
                    // empty or negative source rectangle.
                    desc.DrawImage(printImg, new RectangleF(0, 0, bitmap.Width, bitmap.Height), new Rectangle(20, 20, printImg.Width - 40, printImg.Height - 40), GraphicsUnit.Pixel);
                    desc.Dispose();
                    ZXing.Result result = reader.Decode(bitmap);
                    if (result != null && result.Text != null && !string.IsNullOrEmpty(result.Text))
                    {
                        HasBarCode = true;
                    }
                }
            }
            catch { }
            InitImageData(printImg);
            if (_btBuf == null)
                _btBuf = new byte[_bufLength];

            Array.Clear(_btBuf, 0, _btBuf.Length);
            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            while (true)
            {
                Thread.Sleep(50);

                if (Prt.PrtStop || _bCancelled)
                {
                    SendCmd(CMD_STOP_PRINT, 0);
                    WaitDevIdel();
                    Prt.PrtStop = false;
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA, 0))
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
                    Application.DoEvents();
                    return true;
                }

                if (_SPFlag.mStaReg.BufFull == false)
                {
                    int res = SPTransfer();
                    if (res != 1)
                    {
                        return false;
                    }

                    if (_SPFlag.fStaReg.PrtSta)
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                }
            }
        }

        /// <summary>
        /// SP系列传输
        /// </summary>
        /// <returns></returns>
        private int SPTransfer()
        {
            lock (this)
            {
                Application.DoEvents();

                int bufSize = 508; //512-4
                int resultLen = 14;
      
                byte[] dataHead = new byte[14];
                dataHead[0] = 0x00;
                dataHead[1] = 0x00;

                // Byte 2 flags: bit0 barcode present, bit1 first chunk, bit2 last chunk of a page,
                // bit3 last page.
                if (HasBarCode)
                {
                    dataHead[2] |= 1;
                }
                if (_nCurrentFrame == 0)
                {
                    dataHead[2] |= 2;
                }
                ushort materialTypeCode = GetSPMaterialTypeCode(CurrentSetting.PaperModel.PaperType);
                // Byte 3 holds the material code in the high nibble and deepness in the low
                // nibble; deepness above 15 would spill into the material bits.
                dataHead[3] |= (byte)(materialTypeCode << 4);
                dataHead[3] |= (byte)(CurrentSetting.Deepness);


                // A single header says at most 194 columns, although the data copied below uses
                // GetMaxColumnPerBuf.
                if (_nColumnLeft > 194)
                {
                    dataHead[4] = 194;
                }
                else
                {
                    dataHead[4] = (byte)_nColumnLeft;
                    dataHead[2] |= 4;
                    if (_nPagePrinted >= _printPageCnt - 1)
                    {
                        dataHead[2] |= (1 << 3);
                    }
                }
                int i;
                int count;

                dataHead[5] = 0;

                dataHead[6] = 0x54;
                dataHead[7] = 0x00;
                if (_nCurrentFrame == 0)
                {
                    // Front and back margins go little-endian in bytes 8-11, only on the first
                    // chunk of a page.
                    i = GetSPFrontMargin();
                    dataHead[8] = (byte)i;
                    dataHead[9] = (byte)(i >> 8);
                    i = GetSPBackMargin();
                    dataHead[10] = (byte)i;
                    dataHead[11] = (byte)(i >> 8);
                }
                dataHead[12] = 0x00;
                dataHead[13] = 0x00;


                // The whole buffer is cleared so unused bytes add nothing to the checksum below.
                Array.Clear(_btBuf, 0, _btBuf.Length);
                Array.Copy(dataHead, _btBuf, 14);


                ushort sendedFrameCnt;
                int maxColumnPerBuf = CurrentSetting.GetMaxColumnPerBuf();
                if (_nColumnLeft > maxColumnPerBuf)
                {
                    _nColumnLeft -= maxColumnPerBuf;
                    sendedFrameCnt = (ushort)maxColumnPerBuf;
                    byte[] imgBytes = _imgCnvt.GetBytes(240, _nCurrentFrame, sendedFrameCnt, null);
                    if (imgBytes != null)
                    {
                        Array.Copy(imgBytes, 0, _btBuf, 14, imgBytes.Length);
                        resultLen += imgBytes.Length;
                    }
                    _nCurrentFrame += (ushort)sendedFrameCnt;
                }
                else
                {
                    sendedFrameCnt = (ushort)_nColumnLeft;
                    byte[] imgBytes = _imgCnvt.GetBytes(240, _nCurrentFrame, sendedFrameCnt, null);
                    if (imgBytes != null)
                    {
                        Array.Copy(imgBytes, 0, _btBuf, 14, imgBytes.Length);
                        resultLen += imgBytes.Length;
                    }
                    _nCurrentFrame += (ushort)sendedFrameCnt;
                }


                // Checksum covers header bytes 2-13 plus the last byte of each of the first 64
                // 256-byte blocks, so _btBuf must be at least 16384 bytes.
                for (i = 2, count = 0; i < 14; i++)
                {
                    count += _btBuf[i];
                }

                for (byte k = 0; k < 64; k++)
                {
                    count += _btBuf[(k + 1) * 256 - 1];
                }

                // The 16-bit checksum is stored little-endian in bytes 0-1, which are excluded
                // from the sum.
                _btBuf[0] = (byte)count;
                _btBuf[1] = (byte)(count >> 8);

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                // Packets carry 508 data bytes after a 4-byte header. Example: resultLen 1000
                // gives 2 packets.
                int sendCnt = (resultLen + bufSize - 1) / bufSize; //发送次数

                byte[] cmdHead = new byte[512]; //命令包
                byte[] Recv = new byte[4];
                for (i = 0; i < sendCnt; i++)
                {
                    Array.Clear(cmdHead, 0, 512);
                    cmdHead[0] = 0x01;
                    cmdHead[1] = (byte)(0x80 + i % sendCnt);
                    ushort Pos = (ushort)(bufSize * i);
                    cmdHead[2] = (byte)(Pos & 0xff);
                    cmdHead[3] = (byte)((Pos & 0xff00) >> 8);

                    // Copies are capped at 16384 bytes; the last packet takes what remains of
                    // that.
                    if ((i + 1) * bufSize < (16384))
                    {
                        Array.Copy(_btBuf, 508 * i, cmdHead, 4, 508);
                    }
                    else
                    {
                        int length = 16384 - i * bufSize;
                        Array.Copy(_btBuf, 508 * i, cmdHead, 4, length);
                    }

                    if (UsbCtrlFunc.BulkWrite(Prt.hDev, cmdHead, 512, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("写错误!"));
                        return 2;
                    }
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, Recv, 4, 500) < 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读错误!"));
                        return 2;
                    }
                    Application.DoEvents();
                }

                if (!SendCmd(CMD_BUF_FULL, 0))
                {
                    return 2;
                }

                if (_nBufWaitForPrint == 0)
                {
                    _nBufWaitForPrint = CurrentSetting.GetBufNeeded();
                }

                if (_SPFlag.mStaReg.BufFull)
                {
                    _nBufWaitForPrint--;
                    if (_nBufWaitForPrint == 0)
                    {
                        _nPagePrinted++;
                    }
                }
                else
                {
                    return 0;
                }
                Thread.Sleep(10);
                return 1;
            }
        }

        /// <summary>
        /// Unknown paper types are sent as the Plate code 0x01.
        /// </summary>
        private ushort GetSPMaterialTypeCode(PaperType pt)
        {
            switch (pt)
            {
                case PaperType.Plate:
                    return 0x01;
                case PaperType.Continuous:
                    return 0x02;
                case PaperType.Label:
                    return 0x03;
            }
            return 0x01;
        }

        public int GetSPFrontMargin()
        {
            if (CurrentSetting.PaperModel.PaperDirection == Direction.H)
            {
                if (CurrentSetting.PaperModel is PlateModel)
                {
                    PlateModel model = (PlateModel)CurrentSetting.PaperModel;
                    if (model.HoleStyle == HoleStyle.Left ||
                        model.HoleStyle == HoleStyle.LeftDouble||
                        model.HoleStyle == HoleStyle.SuspendChain
                        )
                    {
                        // For left or chain holes the front margin excludes the hole width plus 1
                        // unit. Example: padding 8, hole 3, Dpi 10 gives (8-3-1)×10 + 0.5 → 40.
                        int mt = (int)((currentGeneral.Padding.Left - model.HoleWidth - 1) * CurrentSetting.Dpi + 0.5f);
                        // A hole margin over 3 is subtracted too, with 3 added back to the
                        // padding.
                        if (model.HoleMarginLeft > 3.00f)
                        {
                            mt = (int)(((currentGeneral.Padding.Left + 3) - model.HoleWidth - model.HoleMarginLeft - 1) * CurrentSetting.Dpi + 0.5f);
                        }
                        // Never below 1, so the device always receives a positive margin.
                        return mt > 0 ? mt : 1;
                    }
                }
                // +0.5 then truncation rounds non-negative values to the nearest dot.
                return (int)(currentGeneral.Padding.Left * CurrentSetting.Dpi + 0.5f);
            }
            else
            {
                if (CurrentSetting.PaperModel is PlateModel)
                {
                    PlateModel model = (PlateModel)CurrentSetting.PaperModel;
                    if (model.HoleStyle == HoleStyle.Top ||
                        model.HoleStyle == HoleStyle.TopDouble ||
                        model.HoleStyle == HoleStyle.SuspendChain
                        )
                    {
                        // Vertical plates with top or chain holes get the same hole reduction from
                        // the top padding, also clamped to at least 1.
                        int mt = (int)((currentGeneral.Padding.Top - model.HoleHeight - 1) * CurrentSetting.Dpi + 0.5f);
                        return mt > 0 ? mt : 1;
                    }
                }
                return (int)(currentGeneral.Padding.Top * CurrentSetting.Dpi + 0.5f);
            }
        }
        public int GetSPBackMargin()
        {
            if (CurrentSetting.PaperModel.PaperDirection == Direction.H)
            {
                return (int)(currentGeneral.Padding.Right * CurrentSetting.Dpi + 0.5f);
            }
            else
            {
                return (int)(currentGeneral.Padding.Bottom * CurrentSetting.Dpi + 0.5f);
            }
        }
        #endregion
        #region 打印图片
        /// <summary>
        /// 打印图像主程
        /// </summary>
        /// <param name="printImg">图像</param>
        /// <param name="pageTapLength">页长</param>
        /// <returns></returns>
        private bool printImage(Bitmap printImg, float pageTapLength)
        {
            // Same length rule as the SP paths, but selected by IsAutoSize instead of
            // PCUserAction.IsAuto.
            if (CurrentSetting.IsAutoSize)
            {
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageTapLength;
            }
            else
            {

                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeLength) : (int)pageTapLength;
            }
            if (_bCancelled)
            {
                return false;
            }

            InitImageData(printImg);
            if (_btBuf == null)
                _btBuf = new byte[_bufLength];

            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            while (true)
            {
                Thread.Sleep(20);
                // Unlike the SP paths, stopping here sends no stop command and leaves PrtStop set.
                if (Prt.PrtStop || _bCancelled)
                {
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }

                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                if (_nCurrentFrame >= _nColumnTotalCnt)
                {
                    return true;
                }
                // Data is sent only while the buffer status reads 0; cancellation is checked again
                // just before sending.
                if (_ptFlag.MSTA_REG.BufSta == 0)
                {
                    if (_bCancelled)
                    {
                        return false;
                    }

                    int res = Transfer();
                    if (res != 1)
                    {
                        return false;
                    }

                    if (_ptFlag.FSTA_REG.PrtSta == 1)
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                }
            }
        }

        #endregion
    }

}
