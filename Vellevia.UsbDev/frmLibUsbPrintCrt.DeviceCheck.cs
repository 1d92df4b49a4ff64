/*
 * Renders a print image onto a dot canvas sized for the connected printer family, packs queued
 * raster buffers into LZMA blocks that fit a length limit, and polls device status to report
 * faults, wait for a job to start or finish, and stop a running print. InitImageData writes the
 * shared fields _nColumnTotalCnt, _nColumnLeft, _nCurrentFrame and _bmpPrint, then hands the
 * finished canvas to _imgCnvt. GenerateLZMAData reads bufferList and calls LzmaCompress until the
 * output fits. Each status helper first sends CMD_INQUIRY_STA through SendCmd and then reads the
 * flag structure for the family picked by the HidUsbCtrlFunc checks on _devtype. Faults go through
 * SetMsg, which stores them, logs them and posts updateTxt to the UI thread, while the wait loops
 * pump messages with Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using SevenZip;
using System.Security.Cryptography;

using SevenZip.Compression.LZMA;
using System.Linq;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmLibUsbPrintCrt : Form
    {
        /// <summary>
        /// 初始化图像数据
        /// </summary>
        /// <param name="printImg">需要打印图片设置的内容</param>
        /// <param name="validHeight">贴纸有效绘制区域高度</param>
        /// <param name="marginBottom">打印头到贴纸底部的距离</param>
        void InitImageData(Image printImg, out int validHeight, out int marginBottom)
        {
            // Both out values start at zero and only the TP branch below sets them, so every other
            // family returns 0 and 0.
            validHeight = 0;
            marginBottom = 0;

            // The method works on a clone, so the 270-degree rotation below never touches the
            // caller's image. The clone is disposed once the canvas has been rendered.
            _bmpPrint = (Bitmap)printImg.Clone();
            if (HidUsbCtrlFunc.IsSP(_devtype))
            {

                // PaperDirection 0 keeps the image as drawn. Any other value takes the else
                // branch, which rotates the clone and measures the page from the paper height
                // instead.
                if (CurrentSetting.PaperModel.PaperDirection == 0)
                {
                    if (CurrentSetting.PaperModel.PaperType == PaperType.Continuous)
                    {
                        // The canvas width in dots is (page length - left padding - right padding
                        // + 1) * DPI_Y, rounded half up. For example, length 50, paddings 2 and 2
                        // and DPI_Y 8 give (50 - 4 + 1) * 8 = 376 columns.
                        _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1) * DPI_Y + 0.5f);
                        // 复写纸垂直打印，打印宽度调整为有效切割宽度
                        if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 1)
                        {
                            // DieCutCount above 1 with DieCutDirect 1 resets the page length to a
                            // single paper width converted by Dpi, and the column count is then
                            // recomputed from it.
                            _currentprintPageLength = (CurrentSetting.GetPaperSize().Width / CurrentSetting.Dpi);
                            _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1) * DPI_Y + 0.5f);
                        }
                        else if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 0)
                        {
                            // DieCutDirect 0 spans every cut piece, so the page length is one
                            // paper width times DieCutCount, rounded. For example, width 240, Dpi
                            // 8 and count 3 give 30 * 3 = 90 before the column count is
                            // recomputed.
                            _currentprintPageLength = (int)(CurrentSetting.GetPaperSize().Width / CurrentSetting.Dpi * CurrentSetting.DieCutCount + 0.5f);
                            _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1) * DPI_Y + 0.5f);
                        }
                    }
                    else
                    {
                        // Paper that is not continuous ignores padding and truncates instead of
                        // rounding, so 50.9 * 8 = 407.2 becomes 407 columns.
                        _nColumnTotalCnt = (int)(_currentprintPageLength * DPI_Y);
                    }
                }
                else//横向打印为满足速度的要求会自动旋转图片，那么就需要重新计算宽高
                {
                    // After the quarter turn the paper height becomes the page length and the top
                    // and bottom padding replace left and right in the column count.
                    _bmpPrint.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    _currentprintPageLength = (int)(CurrentSetting.GetPaperSize().Height / CurrentSetting.Dpi);
                    _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Top - currentGeneral.Padding.Bottom + 1) * DPI_Y + 0.5f);
                }
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype))
            {
                // TP devices use the page length times DPI_Y, rounded half up. A family that is
                // neither SP nor TP leaves _nColumnTotalCnt at whatever value it already held.
                _nColumnTotalCnt = (int)(_currentprintPageLength * DPI_Y + 0.5f);// 一行点阵
            }
            // Both progress fields restart for the new image, with all columns still left to send
            // and the frame index back at zero.
            _nColumnLeft = _nColumnTotalCnt;
            _nCurrentFrame = 0;
            // The bitmap size is converted from CurrentSetting.Dpi pixels to printer dots, with
            // width scaled by DPI_Y and height by DPI_X. For example, 400 px at Dpi 8 with DPI_Y 8
            // stays 400 dots.
            float drawWidth = _bmpPrint.Width * DPI_Y / CurrentSetting.Dpi;
            float drawHeight = _bmpPrint.Height * DPI_X / CurrentSetting.Dpi;
            // x centres the drawn width across the columns and then adds HOffset. For example, 376
            // columns and a width of 300 give (76 / 2) + 0.5 = 38.5, which truncates to 38 before
            // the offset.
            int x = (int)((_nColumnTotalCnt - drawWidth) / 2 + 0.5f + CurrentSetting.HOffset);
            // By default y bottom-aligns the image on a canvas MaxDotValue dots tall. This value
            // survives only for families that the branches below do not handle.
            int y = (int)(CurrentSetting.MaxDotValue - drawHeight);

            if (HidUsbCtrlFunc.IsSP(_devtype))
            {
                if (CurrentSetting.PaperModel.PaperDirection == 0)
                {
                    if (CurrentSetting.PaperModel.PaperType == PaperType.Continuous)
                    {
                        // For continuous SP paper, y first centres the valid region and then
                        // shifts by the top margin minus the bottom margin of that region within
                        // the paper. For example, paper height 100, bounds Y 10 and height 70 give
                        // a bottom margin of 20 and a shift of 10 - 20 = -10.
                        System.Drawing.RectangleF virtualRegion = CurrentSetting.GetValidBounds();
                        y = (int)((CurrentSetting.MaxDotValue - virtualRegion.Height) / 2 + 0.5f + CurrentSetting.VOffset);
                        PointF pf = CurrentSetting.GetValidBounds().Location;
                        y += (int)(pf.Y - (CurrentSetting.GetPaperSize().Height - pf.Y - virtualRegion.Height));
                        // 复写纸垂直打印，图像纵向高度调整为有效切割宽度
                        if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 1)
                        {
                            // A vertical die-cut replaces the y from above. It centres the whole
                            // stack of DieCutCount paper heights and then adds the top offset of
                            // the valid bounds.
                            pf = CurrentSetting.GetValidBounds().Location;
                            y = (int)((CurrentSetting.MaxDotValue - CurrentSetting.GetPaperSize().Height * CurrentSetting.DieCutCount) / 2 + pf.Y + 0.5f + CurrentSetting.VOffset);
                        }
                        else if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 0)
                        {
                            pf = CurrentSetting.GetValidBounds().Location;
                            // A horizontal die-cut centres a single paper height instead, again
                            // offset by the top of the valid bounds and by VOffset.
                            y = (int)((CurrentSetting.MaxDotValue - CurrentSetting.GetPaperSize().Height) / 2 + pf.Y + 0.5f + CurrentSetting.VOffset);
                        }
                    }
                    else
                    {
                        // Here VOffset is added after the centred value has been truncated, with
                        // no half-up rounding, unlike the rotated case below.
                        y = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2) + CurrentSetting.VOffset;
                    }
                }
                else//横向打印为满足速度的要求会自动旋转图片，那么就需要重新计算宽高
                {
                    // The rotated image is centred on its own converted height, which after the
                    // turn comes from the original image width.
                    y = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + 0.5f + CurrentSetting.VOffset);
                }
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype))
            {
                // 90度纵向打印，调整为两头切平打印
                if (CurrentSetting.PaperModel.PaperType == PaperType.Continuous || CurrentSetting.PaperModel.PaperType == PaperType.Continuousritn)
                {
                    // The device serial prefix is compared against these codes to decide whether
                    // the tape-width shift below applies.
                    var colorX = new string[] { "TP0013Z", "TP0023Z", "TP0024Z" };
                    var sn = "";
                    // The prefix is the serial without its last 10 characters. A serial of 10
                    // characters or fewer leaves sn empty, which matches no entry, so those
                    // devices take the plain centred branch.
                    if (!string.IsNullOrEmpty(Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.DeviceSn) && Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.DeviceSn.Length > 10)
                    {
                        sn = Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.DeviceSn.Substring(0, Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.DeviceSn.Length - 10);
                    }
                    if (colorX.Contains(sn))
                    {
                        // 底部如果少于48点转成打印向下移48(无论打印多少)
                        int wyy = CurrentSetting.MaxDotValue - (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi + 0.5f);
                        // The extra downward shift depends only on the integer part of TapeWidth:
                        // up to 4 gives 44, 5 to 9 gives 16, 10 to 11 gives 6, and anything larger
                        // gives 0. For example, a width of 6.5 casts to 6 and adds 16 dots.
                        if ((int)CurrentSetting.PaperModel.TapeWidth <= 4) wyy = 44;
                        else if ((int)CurrentSetting.PaperModel.TapeWidth > 4 && (int)CurrentSetting.PaperModel.TapeWidth <= 9) wyy = 16;
                        else if ((int)CurrentSetting.PaperModel.TapeWidth > 9 && (int)CurrentSetting.PaperModel.TapeWidth < 12) wyy = 6;
                        else wyy = 0;
                        // The image is centred, then VOffset and the tape shift are added, and the
                        // sum is truncated. For example, MaxDotValue 96, height 40, offset 0 and
                        // shift 16 give 28 + 16 = 44.
                        y = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + CurrentSetting.VOffset + wyy);
                    }
                    else
                    {
                        y = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + CurrentSetting.VOffset);
                    }
                }
                else
                {
                    // The listed device types centre the image with half-up rounding. Every other
                    // device type takes the else branch, where XB34 paper is also raised by 12
                    // dots.
                    if (_devtype == 8325 || _devtype == 8326 || _devtype == 12545 || _devtype == 12548 || _devtype == 8327 || _devtype == 8291 || _devtype == 8290)
                    {
                        y = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + 0.5f + CurrentSetting.VOffset);
                    }
                    else
                    {
                        // For example, MaxDotValue 96, draw height 50, XB34 paper and VOffset 0
                        // give 23 - 12 + 0.5 = 11.5, which truncates to y = 11.
                        y = (int)((CurrentSetting.MaxDotValue - drawHeight) / 2 + (CurrentSetting.PaperModel.PaperType == PaperType.XB34 ? -12 : 0) + 0.5f + CurrentSetting.VOffset);
                    }
                }

                // Only TP devices report these values. marginBottom is the number of dots between
                // the image bottom and the canvas bottom, so MaxDotValue 96, y 20 and height 50
                // give 26.
                validHeight = (int)(drawHeight + 0.5f);
                marginBottom = CurrentSetting.MaxDotValue - (y + (int)(drawHeight + 0.5f));
            }
            // 图像超出画布范围时等比缩小
            int drawW = UICommonUtil.FitDrawSizeToCanvas((int)Math.Round(drawWidth), _nColumnTotalCnt);
            // 等比缩小时保持黑色不变灰，再贴到白色画布上
            var inkScaled = UICommonUtil.ShrinkPreserveInk(_bmpPrint, drawW, (int)Math.Round(drawHeight), 240);
            // x is clamped using the shrunk bitmap's width when one exists, and otherwise using
            // the requested width drawW, so the image stays inside the column range.
            x = UICommonUtil.ClampDrawOrigin(x, inkScaled?.Width ?? drawW, _nColumnTotalCnt);
            // The canvas is _nColumnTotalCnt by MaxDotValue dots, painted by the callback.
            // Nearest-neighbour sampling with no smoothing keeps each dot hard-edged, without grey
            // edge pixels.
            var printbmp = UICommonUtil.RenderSlicedCanvas(_nColumnTotalCnt, CurrentSetting.MaxDotValue, g2 =>
            {
                g2.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                g2.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                g2.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                g2.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                g2.Clear(Color.White);
                // When ShrinkPreserveInk returns null, the clone is drawn directly and stretched
                // into the drawW by drawHeight rectangle.
                if (inkScaled != null)
                    g2.DrawImage(inkScaled, new RectangleF(x, y, inkScaled.Width, inkScaled.Height),
                        new RectangleF(0, 0, inkScaled.Width, inkScaled.Height), GraphicsUnit.Pixel);
                else
                    g2.DrawImage(_bmpPrint, new RectangleF(x, y, drawW, drawHeight), new RectangleF(0, 0, _bmpPrint.Width, _bmpPrint.Height), GraphicsUnit.Pixel);
            }, 3000);

            // The intermediate bitmap and the clone are released here, before _bmpPrint is pointed
            // at the new canvas.
            inkScaled?.Dispose();
            _bmpPrint.Dispose();
            // PrintRotate 3 turns the finished canvas 180 degrees, so both the saved record and
            // the converted image already carry that rotation.
            if (CurrentSetting.PaperModel.PrintRotate == 3) printbmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
            _bmpPrint = printbmp;
            Vellevia.LibCore.PrintRecordUtil.SavePrintImage(printbmp);
            _imgCnvt.SetImg(_bmpPrint);
            // After this line _bmpPrint still refers to a disposed bitmap, so later code must not
            // draw from it until it is reassigned.
            _bmpPrint.Dispose();
        }

        /// <summary>
        /// 压缩数据流
        /// </summary>
        /// <param name="inpbuf"></param>
        /// <returns></returns>
        internal static byte[] LzmaCompress(byte[] inpbuf)
        {
            // Each property ID is matched to the value at the same index in the array below, so
            // the two arrays must keep the same order and length.
            CoderPropID[] propIDs = new CoderPropID[]{
                CoderPropID.DictionarySize,
                CoderPropID.PosStateBits,
                CoderPropID.LitContextBits,
                CoderPropID.LitPosBits,
                CoderPropID.Algorithm,
                CoderPropID.NumFastBytes,
                CoderPropID.MatchFinder,
                CoderPropID.EndMarker,
            };

            // The values are, in order: an 8192-byte dictionary, position bits 2, literal context
            // bits 3, literal position bits 0, algorithm 2, 128 fast bytes, the bt4 match finder
            // and no end marker.
            object[] properties = new object[]{
                8192,
                2,
                3,
                0,
                2,
                128,
                "bt4",
                false
            };
            SevenZip.Compression.LZMA.Encoder ecd = new SevenZip.Compression.LZMA.Encoder();
            ecd.SetCoderProperties(propIDs, properties);

            MemoryStream msIn = new MemoryStream(inpbuf);
            MemoryStream msOut = new MemoryStream();

            // The output starts with the standard .lzma header: 5 property bytes, then the
            // uncompressed length. The stream has no end marker, so a decoder stops by that stored
            // length.
            ecd.WriteCoderProperties(msOut);
            long ifileLen = msIn.Length;
            for (int i = 0; i < 8; i++)
            {
                // The length is written as 8 little-endian bytes. For example, 300 (0x12C) is
                // written as 2C 01 00 00 00 00 00 00.
                msOut.WriteByte((byte)(ifileLen >> (8 * i)));
            }

            // The -1 sizes make the encoder read msIn to its end, and passing null skips progress
            // reporting.
            ecd.Code(msIn, msOut, -1, -1, null);
            // ToArray returns the whole header plus the compressed payload, whatever the stream's
            // current position.
            return msOut.ToArray();
        }

        /// <summary>
        /// 从队列中获取连续区域的最大数据
        /// </summary>
        /// <param name="bufferList"></param>
        /// <param name="bufferCount">默认获取队列的总个数,如果该方法返回值错误，则需要减少该个数再调用</param>
        /// <returns>error : null</returns>
        byte[] GenerateLZMAData(out int bufferCount,out int needbufferCount)
        {
            // This instance form passes the form's own queue, its block limit and _bufLength as
            // the largest compressed size allowed.
            return GenerateLZMAData(bufferList, bufferMAXCount, _bufLength, out bufferCount, out needbufferCount);
        }

        /// <summary>
        /// 同上，队列、块数上限与压缩后长度上限由调用方给出（frmOEMPrintCrt 也用）
        /// </summary>
        internal static byte[] GenerateLZMAData(List<byte[]> bufferList, int bufferMAXCount, int maxLength, out int bufferCount, out int needbufferCount)
        {
            // If bufferList is empty, both counts stay 0, so each pass compresses an empty input.
            // If that compressed output is already larger than maxLength, the loop never ends.
            bufferCount = 0;
            needbufferCount = 0;
            byte[] outbuffer = null;
            try
            {
                // At most bufferMAXCount buffers are taken from the front of the queue.
                // needbufferCount keeps that starting count while bufferCount shrinks on each
                // retry.
                if (bufferList.Count > 0)
                {
                    bufferCount = Math.Min(bufferMAXCount, bufferList.Count);
                    needbufferCount = bufferCount;
                }
                // Keep retrying until the compressed block fits in maxLength. Each pass drops the
                // last buffer from the input, so the output gets smaller.
                do
                {
                    // isMust marks a pass that hit an empty slot and so compressed nothing.
                    bool isMust = false;
                    List<byte> inputList = new List<byte>();
                    for (int i = 0; i < bufferCount; i++)
                    {
                        // A null entry means that slot has no data yet. The pass waits 20 ms and
                        // retries with the same count, without compressing or shrinking.
                        if (bufferList[i] == null)
                        {
                            Thread.Sleep(20);
                            isMust = true;
                            break;
                        }

                        inputList.AddRange(bufferList[i]);
                    }
                    if (!isMust)
                    {
                        // bufferCount drops by one after every compression, including the one that
                        // fits, so on return it is one less than the number packed. For example, 5
                        // buffers that fit at once return bufferCount 4 and needbufferCount 5.
                        outbuffer = LzmaCompress(inputList.ToArray());
                        bufferCount -= 1;
                    }
                } while (outbuffer == null || outbuffer.Length > maxLength);
            }
            catch
            {
            }

            // Exceptions are swallowed. The caller then gets null if no pass finished, or the last
            // compressed output if one did.
            return outbuffer;
        }

        /// <summary>
        /// 设置状态数据
        /// </summary>
        /// <param name="state"></param>
        /// <param name="error"></param>
        void SetMsg(string state, string error)
        {
            try
            {
                // An empty argument keeps the stored value, so callers pass string.Empty to change
                // only the other field.
                if (!string.IsNullOrEmpty(state)) this.state = state;
                if (!string.IsNullOrEmpty(error)) this.error = error;
                if (!string.IsNullOrEmpty(error))
                {
                    // Only error text is written to the log, and state changes are not.
                    WriteLog(error);

                }
                // BeginInvoke posts the raw arguments, empty ones included, to updateTxt on the UI
                // thread without waiting. Failures such as a missing window handle are swallowed.
                this.BeginInvoke(updateTxt, state, error);
            }
            catch { }
        }

        /// <summary>
        /// 检验设备是否故障
        /// </summary>
        /// <param name="blnRuning">true:当前操作流程为要成功的流程可以进行更深越的检查,否则只能检查主要的错误</param>   
        /// <returns></returns>
        bool DevCheckErrMsg(bool blnRuning)
        {
            // Flags are tested in a fixed order and the first raised one is reported, so the order
            // of checks sets which fault the user sees. true means the caller should treat the
            // device as faulted.
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                if (_T5080ptFlag.headTempHigh) // 打印头温度过高
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("打印头温度过高"));
                    return true;
                }
                if (_T5080ptFlag.loamCakeOpen)//耗材仓盖是否被打开
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("请关闭耗材仓盖"));
                    return true;
                }
                if (_T5080ptFlag.labelTECOError)//未安装耗材
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("耗材未装好"));
                    return true;
                }
                if (_T5080ptFlag.labelReadWriteError)//非原装耗材
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("未检测到耗材"));
                    return true;
                }
                if (_T5080ptFlag.labelNoMore)//标签或色带用完
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("耗材已用完"));
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsSP(_devtype))
            {
                // The SP checks form one else-if chain, so the mStaReg flags are tested before the
                // fStaReg flags and at most one message is set.
                if (_SPptFlag.mStaReg.RibEnd)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带用完"));
                    return true;
                }
                else if (_SPptFlag.mStaReg.RibRwErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带出错"));
                    return true;
                }
                else if (_SPptFlag.mStaReg.SysErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("系统内部出错"));
                    return true;
                }
                else if (_SPptFlag.mStaReg.DMAErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("系统内部出错"));
                    return true;
                }
                else if (_SPptFlag.fStaReg.CoverOpen)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("上盖打开"));
                    return true;
                }
                else if (_SPptFlag.fStaReg.RibEnd)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带用完"));
                    return true;
                }
                else if (_SPptFlag.fStaReg.LabEnd)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("贴纸用完"));
                    return true;
                }
                else if (_SPptFlag.fStaReg.HeadGz)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("打印头故障"));
                    return true;
                }
                else if (_SPptFlag.fStaReg.QjgGz)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("清洁装置故障"));
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype))
            {
                // Material type codes 1 to 3 choose the sticker-length message for the LabEnd and
                // LabOver checks. Any other code gets the generic consumable message.
                int labelType = GetTPMaterialTypeCode();

                // Unlike the SP chain, each TP check returns on its own, so the order below also
                // sets priority.
                if (_P76ptFlag.FSTA_REG.CoverOpen)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("上盖被打开"));
                    return true;
                }
                if (_P76ptFlag.MSTA_REG.BatLow)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("电量低请充电"));
                    return true;
                }
                if (_P76ptFlag.FSTA_REG.RibEnd)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带已用完"));
                    return true;
                }
                if (_P76ptFlag.FSTA_REG.LabEnd)
                {
                    if (labelType == 1 || labelType == 2 || labelType == 3)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("贴纸长度已用完"));
                    }
                    else
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("耗材已用完"));
                    }
                    return true;
                }
                if (_P76ptFlag.FSTA_REG.LabRwErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("读贴纸参数失败"));
                    return true;
                }
                if (_P76ptFlag.MSTA_REG.RibRdErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("读色带参数失败"));
                    return true;
                }
                if (_P76ptFlag.MSTA_REG.MatIn)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("入口检测不到材料"));
                    return true;
                }
                if (_P76ptFlag.MSTA_REG.LabRdErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("读贴纸参数失败"));
                    return true;
                }
                if (_P76ptFlag.MSTA_REG.RibBreak)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("打印异常(色带断、未收紧或者堵管)"));
                    return true;
                }

                if (_P76ptFlag.MSTA_REG.RibOver)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带长度已用完"));
                    return true;
                }
                if (_P76ptFlag.MSTA_REG.LabOver)
                {
                    if (labelType == 1 || labelType == 2 || labelType == 3)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("贴纸长度已用完"));
                    }
                    else
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("耗材已用完"));
                    }
                    return true;
                }
                if (_P76ptFlag.FSTA_REG.NeedAuthen)
                {
                    // 需要联网授权
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("请联网后，重新开启打印设备"));
                    return true;
                }

                // P50L_PowerType of -1 turns this check off. Otherwise MoPrting maps the power
                // source to 1 or 0, and any difference from the recorded type is reported and
                // counts as a fault.
                if (P50L_PowerType > -1)
                {
                    var pType = _P76ptFlag.MSTA_REG.MoPrting ? 1 : 0;
                    if (P50L_PowerType != pType)
                    {
                        if (pType == 1)
                        {
                            SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("适配器供电中"));
                        }
                        else
                        {
                            SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("电池供电中"));
                        }
                        return true;
                    }
                }
            }
            else if (HidUsbCtrlFunc.IsMP5056(_devtype))
            {
                // For MP5056, a high adapter voltage and an unlocked print head are checked first
                // and block printing.
                if (_MP50ptFlag.BatHigh)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("适配器电压过高"));
                    return true;
                }
                if (_MP50ptFlag.HeadPushErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("打印头未锁紧"));
                    return true;
                }
                // Low battery does not block printing. It shows the message, waits 2 seconds and
                // skips all the label checks in the else branch.
                if (_MP50ptFlag.BatLow)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("电量低请充电"));
                    System.Threading.Thread.Sleep(2000);//当电量低时发送打印 等待2S开始打印
                }
                else
                {
                    if (_MP50ptFlag.LabRwErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("请安装标签"));
                        return true;
                    }
                    // An unrecognised label only shows a message, and because of the else it also
                    // skips the LabOver and LabEnd checks.
                    if (_MP50ptFlag.LabRdErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签未识别请更换"));
                    }
                    else
                    {
                        if (_MP50ptFlag.LabOver)
                        {
                            SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签已用完请更换"));
                            return true;
                        }
                        if (_MP50ptFlag.LabEnd)
                        {
                            SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签已用完请更换"));
                            return true;
                        }
                    }
                }
                // The ribbon checks run only when RIBBONType is 0, so other ribbon types never
                // report ribbon faults.
                if ((CurrentSetting.RIBBONType) == 0)
                {
                    if (_MP50ptFlag.RibNotInstall)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("请安装色带"));
                        return true;
                    }
                    if (_MP50ptFlag.RibRdErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带未识别请更换"));
                        return true;
                    }
                    if (_MP50ptFlag.RibOver)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带已用完请更换"));
                        return true;
                    }
                    if (_MP50ptFlag.RibBreak)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("色带已用完请更换"));
                        return true;
                    }
                }
                // The cutter, label seating, temperature, paper exit and authorisation checks run
                // whatever the battery or ribbon state.
                if (_MP50ptFlag.CutPress)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("切刀未复位"));
                    return true;
                }
                if (_MP50ptFlag.LabNotInstall)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签未安装到位"));
                    return true;
                }
                if (_MP50ptFlag.HeadTempHigh)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("机器温度过高影响打印效果"));
                    return true;
                }
                if (_MP50ptFlag.LabOutErr)//出纸异常
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("出纸异常"));
                    return true;
                }
                if (_MP50ptFlag.NeedAuthen)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("请联网后，重新开启打印设备"));
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsG(_devtype))
            {
                // For G devices, low battery, label removal, an unrecognised label and an open
                // cover each block printing before the MatOver check.
                if (_GptFlag.BatLow)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("电量低请充电"));
                    return true;
                }
                if (_GptFlag.MatMoveOut)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("请安装标签"));
                    return true;
                }
                if (_GptFlag.MatXhErr)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签未识别请更换"));
                    return true;
                }
                if (_GptFlag.CoverOpen)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("上盖打开"));
                    return true;
                }
                // MatOver only shows a message and does not return true, and it also skips every
                // check in the else branch.
                if (_GptFlag.MatOver)
                {
                    SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签已用完请更换"));
                }
                else
                {
                    if (_GptFlag.MatFixErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签未安装到位"));
                        return true;
                    }
                    if (_GptFlag.OptMatErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("标签未安装到位"));
                        return true;
                    }
                    if (_GptFlag.OptErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("操作不当,打印终止"));
                        return true;
                    }
                    if (_GptFlag.LabRwErr)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("耗材异常"));
                        return true;
                    }
                    // MoPrting shows an overheat message without returning, so printing is not
                    // blocked by it.
                    if (_GptFlag.MoPrting)
                    {
                        SetMsg(string.Empty, Vellevia.LibCore.MultiLanguage.GetContorlText("打印过热，机器温度过高"));
                    }
                }
            }

            // false means no blocking fault was found, although a warning may already have been
            // posted through SetMsg.
            return false;
        }

        /// <summary>
        /// 等待设备运行结束
        /// </summary>
        /// <returns></returns>
        bool WaitComOk()
        {
            // The loop polls 20 times at 500 ms each, giving up after about 10 seconds.
            int count = 20;
            while (count > 0)
            {
                Thread.Sleep(500);
                // A failed status inquiry ends the wait at once with false.
                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
                if (HidUsbCtrlFunc.IsT5080(_devtype))
                {
                    // For each family, the wait succeeds as soon as its command-executing flag
                    // clears after an inquiry.
                    if (!_T5080ptFlag.deviceBusy) return true;
                }
                else if (HidUsbCtrlFunc.IsSP(_devtype))
                {
                    if (!_SPptFlag.mStaReg.ComExeSta)
                    {
                        return true;
                    }
                }
                else if (HidUsbCtrlFunc.IsTP(_devtype))
                {
                    if (!_P76ptFlag.MSTA_REG.ComExeSta) return true;
                }
                else if (HidUsbCtrlFunc.IsMP5056(_devtype))
                {
                    if (!_MP50ptFlag.ComExeSta) return true;
                }
                else if (HidUsbCtrlFunc.IsG(_devtype))
                {
                    if (!_GptFlag.ComExeSta) return true;
                }
                // Cancellation is checked only after the status test, so a device that has already
                // finished still returns true.
                if (_bCancelled)
                {
                    return false;
                }
                // The loop runs on the calling thread, so window messages are pumped between polls
                // to keep the form responsive.
                Application.DoEvents();
                count--;
            }
            // false here means a timeout, and it also covers any family matched by none of the
            // checks above.
            return false;
        }

        /// <summary>
        /// 等待设备运行起来
        /// </summary>
        /// <returns></returns>
        bool WaitDevRun()
        {
            // Same timing as WaitComOk, about 10 seconds in total, but here it waits for the
            // printing flag to become set.
            int count = 20;
            while (count > 0)
            {
                Thread.Sleep(500);
                // A failed inquiry returns false at once instead of polling until the timeout.
                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
                if (HidUsbCtrlFunc.IsT5080(_devtype))
                {
                    if (_T5080ptFlag.printingStation) return true;
                }
                else if (HidUsbCtrlFunc.IsSP(_devtype))
                {
                    if (_SPptFlag.fStaReg.PrtSta)
                    {
                        return true;
                    }
                }
                else if (HidUsbCtrlFunc.IsTP(_devtype))
                {
                    if (_P76ptFlag.FSTA_REG.PrtSta) return true;
                }
                else if (HidUsbCtrlFunc.IsMP5056(_devtype))
                {
                    if (_MP50ptFlag.PrtSta) return true;
                }
                else if (HidUsbCtrlFunc.IsG(_devtype))
                {
                    if (_GptFlag.PrtSta) return true;
                }
                // Cancellation is checked after the status test, so a job that has already started
                // returns true.
                if (_bCancelled)
                {
                    return false;
                }
                Application.DoEvents();
                count--;
            }
            // false means no printing flag was seen within 20 polls, or the family is matched by
            // none of the checks above.
            return false;
        }

        /// <summary>
        /// 终止打印
        /// </summary>
        /// <returns></returns>
        bool StopPrint()
        {
            // A single inquiry decides whether a stop is needed at all. A failed inquiry returns
            // false before any stop command is sent.
            if (!SendCmd(CMD_INQUIRY_STA, 0)) // 打印状态
            {
                return false;
            }
            // In every family branch, a device that is not printing returns true at once without
            // being sent CMD_STOP_PRINT.
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                if (_T5080ptFlag.printingStation)
                {
                    if (!SendCmd(CMD_STOP_PRINT,0)) // 停止打印
                    {
                        return false;
                    }
                    // After the stop command, the loop polls up to 50 times at 120 ms, about 6
                    // seconds, for the printing flag to clear.
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(120);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            return false;
                        }
                        // A device fault raised during the stop also counts as stopped. SetMsg
                        // posts the stored state and error again to refresh the UI.
                        if(DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        if (!_T5080ptFlag.printingStation)
                        {
                            SetMsg(Vellevia.LibCore.MultiLanguage.GetContorlText("打印被终止") + "！", string.Empty);
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsSP(_devtype))
            {
                // The SP branch follows the same send, poll and check sequence, with the printing
                // flag read from fStaReg.
                if (_SPptFlag.fStaReg.PrtSta)
                {
                    if (!SendCmd(CMD_STOP_PRINT, 0)) // 停止打印
                    {
                        return false;
                    }
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(120);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            return false;
                        }
                        if (HidUsbCtrlFunc.IsSP(_devtype))
                        {
                            if (DevCheckErrMsg(true))
                            {
                                SetMsg(state, error);
                                return true;
                            }
                            if (!_SPptFlag.fStaReg.PrtSta)
                            {
                                SetMsg(Vellevia.LibCore.MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype))
            {
                // The TP branch reads its printing flag from FSTA_REG and otherwise matches the
                // other families.
                if (_P76ptFlag.FSTA_REG.PrtSta)
                {
                    if (!SendCmd(CMD_STOP_PRINT, 0)) // 停止打印
                    {
                        return false;
                    }
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(120);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            return false;
                        }
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        if (!_P76ptFlag.FSTA_REG.PrtSta)
                        {
                            SetMsg(Vellevia.LibCore.MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsMP5056(_devtype))
            {
                // The MP5056 branch uses the same 50 polls at 120 ms and the same rule of treating
                // a fault as stopped.
                if (_MP50ptFlag.PrtSta)
                {
                    if (!SendCmd(CMD_STOP_PRINT, 0)) // 停止打印
                    {
                        return false;
                    }
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(120);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            return false;
                        }
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        if (!_MP50ptFlag.PrtSta)
                        {
                            SetMsg(Vellevia.LibCore.MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (HidUsbCtrlFunc.IsG(_devtype))
            {
                // The G branch repeats the sequence using _GptFlag.PrtSta as its printing flag.
                if (_GptFlag.PrtSta)
                {
                    if (!SendCmd(CMD_STOP_PRINT, 0)) // 停止打印
                    {
                        return false;
                    }
                    for (int i = 0; i < 50; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(120);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            return false;
                        }
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        if (!_GptFlag.PrtSta)
                        {
                            SetMsg(Vellevia.LibCore.MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                            return true;
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            // false is reached when no family matches _devtype, or when the printing flag is still
            // set after all 50 polls.
            return false;
        }


    }
}
