// frmOEMPrintCrt 打印流程（.3/.4/.5）所用、而没有任何文件提供的辅助成员：
// 排版、压缩、TP2000 送图、彩色等待与发热表按同类窗口（frmUdpPrintCrt、frmLibUsbPrintCrt、frmPrintCrt）已有的写法；
// RFID 内容按 RfidLayerConfig 展开；BP 的命令语言（ZPL/EPL/TSPL/CPCL）逐张下发。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Threading;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.UsbDev
{
    public partial class frmOEMPrintCrt
    {
        /// <summary>RFID 数据格式（.3/.4 中的写法）</summary>
        private static class DataTypeEnum
        {
            /// <summary>
            /// HEX and HexType hold the same DrawRfid value, so code comparing either one against
            /// WForm gets the same result.
            /// </summary>
            public const DrawRfid.DataTypeEnum HEX = DrawRfid.DataTypeEnum.HEX;
            public const DrawRfid.DataTypeEnum HexType = DrawRfid.DataTypeEnum.HEX;
        }

        /// <summary>RFID 区域访问控制（.3 中的写法）；Readable 三项在 DrawRfid 里没有，编号接在上面之后（不是产品原有的编号）</summary>
        private static class AccessControlEnum
        {
            public const DrawRfid.AccessControlEnum Lock = DrawRfid.AccessControlEnum.LOCK;
            public const DrawRfid.AccessControlEnum PermanentLock = DrawRfid.AccessControlEnum.PERMANENT_LOCK;
            public const DrawRfid.AccessControlEnum Unlock = DrawRfid.AccessControlEnum.UNLOCK;
            /// <summary>
            /// A cast to an enum compiles even with no matching named member, so ToString on these
            /// three values gives the number, not a name.
            /// </summary>
            public const DrawRfid.AccessControlEnum Readable = (DrawRfid.AccessControlEnum)8;
            public const DrawRfid.AccessControlEnum ReadableLock = (DrawRfid.AccessControlEnum)9;
            public const DrawRfid.AccessControlEnum PermanentReadableLock = (DrawRfid.AccessControlEnum)10;
        }

        /// <summary>
        /// RFID 内容：第一条 RFID 图层配置为本次配置，每条配置的 Content 为一张的内容；
        /// 字节数按最长的内容（十六进制两字符一字节）。
        /// </summary>
        private List<string> GetRFIDContents(out RfidLayerConfig config, out int nBytes)
        {
            // Resetting these first means a null or empty allRfidLayerConfigs gives a null config,
            // 0 bytes and an empty list.
            config = null;
            nBytes = 0;
            List<string> contents = new List<string>();
            // The null-coalescing list lets a null field be treated the same as having no layers.
            foreach (RfidLayerConfig c in allRfidLayerConfigs ?? new List<RfidLayerConfig>())
            {
                // Null entries are skipped and add nothing to the list. The first non-null entry
                // becomes config.
                if (c == null) continue;
                if (config == null) config = c;
                string s = ToRFIDDouble(c.Content);
                contents.Add(s);
                // For HEX the byte count comes from string length, whether or not the characters
                // are hex digits. For example, "0A 1B 2" becomes "0A1B2", so (5+1)/2 = 3 bytes.
                // ASCII "ABC" is also 3 bytes.
                nBytes = Math.Max(nBytes, c.WForm == DrawRfid.DataTypeEnum.HEX ? (s.Length + 1) / 2 : Encoding.ASCII.GetByteCount(s));
            }
            return contents;
        }

        /// <summary>RFID 原始内容：去掉空格（null 为空串）</summary>
        private static string ToRFIDDouble(string content)
        {
            // Only the space character is removed; tabs and line breaks stay in the content.
            return (content ?? string.Empty).Replace(" ", "");
        }

        /// <summary>十六进制内容补齐到 nBytes 字节（左补 0，超长截去前面）；不是十六进制的文本先按 ASCII 转成十六进制</summary>
        private static string ToRFIDHex(string text, int nBytes)
        {
            // The digit test runs on the stripped, upper-cased text.
            string hex = ToRFIDDouble(text).ToUpper();
            // If any character is not a hex digit, the original text is encoded, spaces included.
            // For example, "AB CG" becomes "4142204347". An empty string passes All, so it never
            // reaches this fallback.
            if (!hex.All(Uri.IsHexDigit))
                hex = BitConverter.ToString(Encoding.ASCII.GetBytes(text)).Replace("-", "");
            // A non-positive nBytes returns the hex unpadded and untrimmed.
            if (nBytes <= 0) return hex;
            hex = hex.PadLeft(nBytes * 2, '0');
            // Padding then keeping the rightmost nBytes*2 characters keeps the low-order bytes.
            // With nBytes 2, "ABC" becomes "0ABC" and "123456" becomes "3456".
            return hex.Substring(hex.Length - nBytes * 2);
        }

        /// <summary>ASCII 内容补齐到 nBytes 字节（右补 \0，超长截断）</summary>
        private static string ToRFIDAsi(string text, int nBytes)
        {
            string s = text ?? string.Empty;
            if (nBytes <= 0) return s;
            // Length is counted in characters, not encoded bytes. With nBytes 4, "AB" becomes
            // "AB\0\0".
            return s.Length > nBytes ? s.Substring(0, nBytes) : s.PadRight(nBytes, '\0');
        }

        /// <summary>
        /// 一页图像排到打印画布上（宽为页长的列数，高为 MaxDotValue）交给 _imgCnvt，
        /// 与 frmUdpPrintCrt.InitImageData 相同；命令语言的路径（SP850Pro 的 ZPL、ProcessPrintPages 里 BP 以外的机型）
        /// 改为按打印语言生成一张标签的作业 _sp850ProZplPage。BP 的一张由 BuildBPLanguagePage 生成，不经过这里。
        /// </summary>
        private void InitImageData(Image printImg)
        {
            GC.Collect();
            SetMsg(MultiLanguage.GetContorlText("正在收集图像数据... ..."), string.Empty);
            // The column count is the page length times Dpi, rounded to nearest: 40 × 8 + 0.5 =
            // 320.5, which truncates to 320 columns.
            _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi + 0.5);
            // validHeight is the tape width minus top and bottom padding, in dots. Only the TP3000
            // vertical placement uses it.
            float validHeight = (int)((currentGeneral.TapeWidth - (currentGeneral.Padding.Bottom + currentGeneral.Padding.Top)) * CurrentSetting.Dpi + 0.5);
            // These counters are reset for each page, because TP2000PrintImage stops when
            // _nCurrentFrame reaches _nColumnTotalCnt.
            _nColumnLeft = _nColumnTotalCnt;
            _nCurrentFrame = 0;

            // The canvas height is always MaxDotValue, whatever the image height.
            Bitmap dst = new Bitmap(_nColumnTotalCnt, CurrentSetting.MaxDotValue, PixelFormat.Format24bppRgb);
            using (Bitmap src = new Bitmap(printImg))
            using (Graphics g = Graphics.FromImage(dst))
            {
                g.Clear(Color.White);
                // The image is centred horizontally, then shifted by HOffset. With a 320-wide
                // canvas, a 300-wide image and HOffset 0, offsetX = 10.5, which truncates to 10.
                int offsetX = (int)((dst.Width - src.Width) / 2.0 + 0.5 + CurrentSetting.HOffset);
                // TP3000 centres the printable band: a 384-dot canvas with validHeight 300 gives
                // offset 42. Other models align the image to the bottom edge.
                int offsetY = OEMUsbCtrlFunc.IsTP3000(_devtype) ? (int)((dst.Height - validHeight) / 2.0 + 0.5) : dst.Height - src.Height;
                g.DrawImage(src, new RectangleF(offsetX, offsetY, src.Width, src.Height), new RectangleF(0, 0, src.Width, src.Height), GraphicsUnit.Pixel);
            }
            // The 180-degree turn happens after drawing, so both offsets are applied before the
            // flip.
            if (CurrentSetting.PaperModel.PrintRotate == 3)
                dst.RotateFlip(RotateFlipType.Rotate180FlipNone);
            // BuildLanguagePage rotates the page in place: it gets a copy, since libgdiplus (Mono)
            // frees the pixels of a bitmap a Graphics drew on twice when rotating it.
            if (_sp850ProZplBuilding)
                using (Bitmap page = dst.Clone(new Rectangle(0, 0, dst.Width, dst.Height), PixelFormat.Format24bppRgb))
                    _sp850ProZplPage = BuildLanguagePage(page);
            else
                _imgCnvt.SetImg(dst);
            dst.Dispose();
            GC.Collect(0);
        }

        /// <summary>把 bufferList 开头的若干块压成一块不超过 maxLength 的 LZMA 数据（frmLibUsbPrintCrt 的同一循环）</summary>
        byte[] GenerateLZMAData(out int bufferCount, out int needbufferCount, int maxLength)
        {
            // This delegates to the static frmLibUsbPrintCrt.GenerateLZMAData with this form's
            // bufferList and bufferMAXCount. Both counts come back from that call.
            return frmLibUsbPrintCrt.GenerateLZMAData(bufferList, bufferMAXCount, maxLength, out bufferCount, out needbufferCount);
        }

        /// <summary>TP2000 送一页图像（frmPrintCrt.printImage 的流程，传输用 TP2000Transfer）</summary>
        private bool TP2000PrintImage(Image printImg, float pageTapLength)
        {
            // A nonzero pageTapLength always wins and is truncated to int. Only 0 falls back to
            // the paper model.
            if (CurrentSetting.IsAutoSize)
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageTapLength;
            else
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeLength) : (int)pageTapLength;
            // Cancellation is checked before the canvas is built, so a cancelled job allocates
            // nothing.
            if (_bCancelled) return false;

            InitImageData(printImg);
            // _btBuf is allocated once and reused for later pages.
            if (_btBuf == null)
                _btBuf = new byte[_bufLength];

            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            while (true)
            {
                // The loop polls every 20 ms until the page is done, an error occurs or the job is
                // cancelled.
                Thread.Sleep(20);
                if (_bCancelled) return false;
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                // Errors are checked before completion, so an error reported on the last frame
                // still returns false.
                if (DevCheckErrMsg(true)) return false;
                if (_nCurrentFrame >= _nColumnTotalCnt) return true;
                // Data goes out only when BufSta is 0; otherwise the loop just polls again.
                // TP2000Transfer must return 1 for the page to continue.
                if (_ptFlag.MSTA_REG.BufSta == 0)
                {
                    if (_bCancelled) return false;
                    if (TP2000Transfer() != 1) return false;
                    if (_ptFlag.FSTA_REG.PrtSta == 1)
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                }
            }
        }

        /// <summary>
        /// BP 逐张下发：页图取调用方给的图，没有时（BP 的打印只交来 PrintSetting）由 printDriver_Device 按打印设置画出，
        /// 再按份数（Copy、OneByOne）展开，去掉续打时已打印的张。有命令语言时每张按 ProgrammingLanguage 的驱动生成一个
        /// 作业，从打开的端口发出并更新“已发送数量”；设备报错、暂停、发送失败或取消时返回 false。无命令语言时
        /// （TP3000DoPrint 的预处理线程）把各张压成数据块，由其发送循环下发。
        /// </summary>
        private bool ProcessPrintPages()
        {
            // Pages are rendered here only when no images were supplied and a PrintSetting exists.
            if (_allImages.Count == 0 && PrintSetting != null)
            {
                Images = new List<Image>();
                PageTapLengths = new List<float>();
                foreach (PrintDriver_Device.PrintLengthBitmap page in printDriver_Device.BuildPrintImageList(CancellationToken.None))
                {
                    Images.Add(page.Bitmap);
                    PageTapLengths.Add(page.TapeLength);
                }
                InitPrintImages();
                // The skip count is clamped, so an index past the end empties the lists instead of
                // throwing. With 5 pages and _printPageIndex 2, 3 pages remain.
                int printed = Math.Min(_printPageIndex, _allImages.Count);
                _allImages.RemoveRange(0, printed);
                _allPageTapLengths.RemoveRange(0, printed);
            }
            if (ProgrammingLanguage == HCreatePrintHelper.ProgrammingLanguage.NONE)
            {
                // With no command language, the pages go to TP3000GenerateBufferList and this
                // returns true without querying status.
                TP3000GenerateBufferList(null);
                return true;
            }
            // The flag makes InitImageData write _sp850ProZplPage instead of _imgCnvt. The finally
            // block clears it on every exit path, including early false returns.
            _sp850ProZplBuilding = true;
            try
            {
                for (int i = 0; i < _allImages.Count; i++)
                {
                    // Device status is queried before every page, not just once per batch.
                    if (!CanSendBPPrintData()) return false;
                    if (!SendLanguagePage(i)) return false;
                    _nPageSent++;
                    // _lastSentThrough is an absolute page index: with _printPageIndex 2 and 3
                    // pages sent, it is 5.
                    _lastSentThrough = _printPageIndex + _nPageSent;
                    SafeBeginInvoke(updatePrtCnt, new object[] { _nPageSent.ToString() });
                }
                return true;
            }
            finally
            {
                _sp850ProZplBuilding = false;
                _sp850ProZplPage = null;
            }
        }

        /// <summary>
        /// 命令语言的一张：定出页长，BP 由 BuildBPLanguagePage、其他机型由 InitImageData 生成本张作业
        ///（_sp850ProZplBuilding 期间写入 _sp850ProZplPage），
        /// 从端口发出并计入用量；生成或发送失败时给出“传输数据错误”并返回 false。
        /// </summary>
        private bool SendLanguagePage(int i)
        {
            // Each page's length is cast to int before the zero test. A stored 0.4 truncates to 0
            // and falls back to the paper size.
            Image printImg = _allImages[i];
            if (CurrentSetting.IsAutoSize)
            {
                _currentprintPageLength = (int)_allPageTapLengths[i] == 0
                    ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width)
                    : (int)_allPageTapLengths[i];
            }
            else
            {
                _currentprintPageLength = (int)_allPageTapLengths[i] == 0
                    ? (int)CurrentSetting.PaperModel.TapeLength
                    : (int)_allPageTapLengths[i];
            }

            // _sp850ProZplPage is cleared before the page is built, so a failed build cannot
            // resend the previous page. The null check below depends on this reset.
            _sp850ProZplPage = null;
            // BP builds its page directly. Other models go through InitImageData, which fills
            // _sp850ProZplPage while the building flag is set.
            if (UsbCtrlFunc.IsBPVellevia(_devtype))
                _sp850ProZplPage = BuildBPLanguagePage(printImg);
            else
                InitImageData(printImg);
            SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), "");

            // The null check catches a failed build. Short-circuit evaluation then skips the
            // write.
            if (_sp850ProZplPage == null || !TP3000BulkWrite(_sp850ProZplPage))
            {
                SetMsg("", MultiLanguage.GetContorlText("传输数据错误"));
                return false;
            }
            // The usage counters grow only after a successful write.
            ShareMemery.PCUserAction.PrintLength += _currentprintPageLength;
            ShareMemery.PCUserAction.PrintLabelCount += 1;
            return true;
        }

        /// <summary>
        /// BP 命令语言的一张：标签按作业的分辨率（宽 DPI_X、高 DPI_Y）画成页长 x 纸宽的画布；页图是标签去掉边距的部分，
        /// 先还原 PrintDriver_Device 为 BP 点阵做的上下翻转，再排到边距以内、移过打印设置的水平与垂直偏移（按 Dpi 的点数），PrintRotate 为 3 时整张转 180 度。
        /// </summary>
        private byte[] BuildBPLanguagePage(Image printImg)
        {
            var pad = currentGeneral.Padding;
            // The canvas size uses DPI_X and DPI_Y, not Dpi. A length of 50 at DPI_X 8 gives a
            // width of 400.
            using (Bitmap label = new Bitmap((int)(_currentprintPageLength * DPI_X + 0.5f), (int)(currentGeneral.TapeWidth * DPI_Y + 0.5f), PixelFormat.Format24bppRgb))
            {
                using (Bitmap src = new Bitmap(printImg))
                using (Graphics g = Graphics.FromImage(label))
                {
                    // The flip is done on the copy src, so the caller's printImg is not changed.
                    src.RotateFlip(RotateFlipType.RotateNoneFlipY);
                    g.Clear(Color.White);
                    // Nearest-neighbour sampling with a half-pixel offset keeps single dots from
                    // blending into grey when scaling between resolutions.
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.PixelOffsetMode = PixelOffsetMode.Half;
                    // Offsets in dots are divided by Dpi and multiplied by DPI_X or DPI_Y. With
                    // pad.Left 1, HOffset 8, Dpi 8 and DPI_X 12, x = (1 + 1) × 12 = 24. The image
                    // is stretched to fill the area inside the padding.
                    g.DrawImage(src, new RectangleF((pad.Left + CurrentSetting.HOffset / CurrentSetting.Dpi) * DPI_X, (pad.Top + CurrentSetting.VOffset / CurrentSetting.Dpi) * DPI_Y,
                        (_currentprintPageLength - pad.Left - pad.Right) * DPI_X, (currentGeneral.TapeWidth - pad.Top - pad.Bottom) * DPI_Y));
                }
                if (CurrentSetting.PaperModel.PrintRotate == 3)
                    label.RotateFlip(RotateFlipType.Rotate180FlipNone);
                return BuildLanguagePage(label);
            }
        }

        /// <summary>
        /// BP 下发数据前查询设备状态：查询失败、设备报错或取消时不再下发。设备停在暂停（按键暂停、续打暂停）时
        /// 记下 _bpDataSendBlockedByPause，打印任务保持打开（不发结束打印），消息由 DevCheckErrMsg 给出。
        /// </summary>
        private bool CanSendBPPrintData()
        {
            // Cancellation is checked before any status command is sent.
            if (_bCancelled) return false;
            if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                return false;
            }
            // The pause flag is recorded before the error check, so it is set even when
            // DevCheckErrMsg reports a problem.
            _bpDataSendBlockedByPause = _TP3000ptFlag.mSta.PrintPause || _TP3000ptFlag.mSta.ResumePrinting;
            return !DevCheckErrMsg(true);
        }

        /// <summary>
        /// KP 彩色打印：等本色层打完（设备离开打印状态）。取消返回 0，状态查询失败返回 -1，
        /// 打完返回 LabelMakingEnum.OK（frmPrintCrt.ChromaticPrintingWait 的返回值）。
        /// </summary>
        private int ChromaticPrintingWait()
        {
            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
            while (true)
            {
                // Cancellation is tested at the top of each 300 ms round, before sleeping.
                if (_bCancelled) return 0;
                Thread.Sleep(300);
                if (!SendCmd(CMD_INQUIRY_STA)) return -1;
                // PrtSta on _KPFlag is a bool, unlike the integer PrtSta that TP2000PrintImage
                // compares against 1.
                if (!_KPFlag.FSTA_REG.PrtSta) return (int)LabelMakingEnum.OK;
            }
        }

        /// <summary>
        /// BP 按当前耗材查发热表（耗材由 MatAntiVerify 放进 ShareMemery）：有结果时取其速度，
        /// 有按温度得出的发热时间时取其发热时间（不读温度时为 0，不采用）。
        /// </summary>
        private void PrepareBPTableHeat()
        {
            // Resetting first means a null result leaves speed 0 and heat invalid, so values from
            // an earlier consumable do not carry over.
            _bpTableHeatValid = false;
            _bpTableHeatTime = 0;
            _bpTableSpeed = 0;
            MatHeatResult result = MatHeatTable.Instance.Resolve(new MatHeatRequest
            {
                LabelMedID = ShareMemery.MatLabelMedID,
                RibbonMedID = ShareMemery.MatRibbonMedID,
                Speed = CurrentSetting.Speed,
                Tune = CurrentSetting.UsePrinterSet,
                HeatOffset = CurrentSetting.HeatTimeOffset
            });
            if (result == null) return;
            _bpTableSpeed = result.Speed;
            _bpTableHeatTime = result.HeatTime;
            // The speed is taken even when HeatTime is 0. The heat time counts as valid only when
            // it is positive.
            _bpTableHeatValid = result.HeatTime > 0;
        }
    }
}
