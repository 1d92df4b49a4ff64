/*
 * Prepares the print bitmap for the USB label printers and checks printer status before and during
 * a print. InitImageData works out the printable size in dots from the device family and paper
 * settings, places the supplied bitmap at computed offsets on a white canvas of _nColumnTotalCnt
 * by MaxDotValue dots, and hands that canvas to the image converter. DevCheckErrMsg reads the
 * status flag structures for the current device type and reports a blocking condition through
 * SetMsg by returning true. SetMsg keeps the latest state and error text and posts them to the UI
 * thread, and WaitDevIdel polls the device with CMD_INQUIRY_STA until it reports idle.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using System.Threading;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.CloudModels;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmPrintCrt : Form
    {
        #region private method
        /// <summary>
        /// 印刷用の画像データを準備する。
        /// </summary>
        private void InitImageData(Bitmap printImg)
        {
            // Posts a progress state with an empty error, so SetMsg keeps any earlier error text.
            SetMsg(MultiLanguage.GetContorlText("正在收集图像数据... ..."), string.Empty);
            // The incoming bitmap is held in the shared field so the vertical branch below can
            // rotate it in place before it is drawn.
            this._bmpPrint = printImg;
            // sz starts as the valid printable area in dots and is resized below per device
            // family; its final width and height drive the centring offsets further down.
            SizeF sz = CurrentSetting.GetValidBounds().Size;
            if (UsbCtrlFunc.IsSP(_devtype))
            {
                // Horizontal SP paper keeps the image unrotated, and the printed height is
                // rescaled from whole Dpi units.
                if (CurrentSetting.PaperModel.PaperDirection == GeneralModel.PAPER_DIRECT_HORIZONTAL)
                {
                    // The height in Dpi units is scaled by 11.8; for example a quotient of 25
                    // gives about 25 × 11.8 = 295 dots. If the quotient is zero, one unit (11.8
                    // plus 0.5) is used so the height never collapses to zero. Convert.ToInt32
                    // then rounds to the nearest whole number.
                    sz.Height = Convert.ToInt32(((int)sz.Height / CurrentSetting.Dpi) > 0 ? (int)sz.Height / CurrentSetting.Dpi * 11.8f + 0.5f : 11.8f + 0.5f);

                    if (PaperType.Scrolling == CurrentSetting.PaperModel.PaperType)
                    {
                        // The column count covers the page length minus left and right padding
                        // plus one extra unit. For example, a length of 50, paddings of 2 and 2
                        // and a Dpi of 8 give (50 − 2 − 2 + 1) × 8 = 376 columns.
                        _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1) * CurrentSetting.Dpi + 0.5f);
                        sz.Width = _nColumnTotalCnt;

                        // With several die-cut labels stacked in direction 1, the canvas height
                        // spans DieCutCount paper heights minus top and bottom padding. The page
                        // length is then reset to a single paper width before the columns are
                        // recomputed.
                        if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 1) {
                            sz.Height = (int)(((CurrentSetting.GetPaperSize().Height / CurrentSetting.Dpi) * CurrentSetting.DieCutCount - currentGeneral.Padding.Top -
                                currentGeneral.Padding.Bottom) * CurrentSetting.Dpi + 0.5f);
                            _currentprintPageLength = (int)((CurrentSetting.GetPaperSize().Width / CurrentSetting.Dpi));
                            _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1) * CurrentSetting.Dpi + 0.5f);
                            sz.Width = _nColumnTotalCnt;
                        } else if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 0) {
                            _currentprintPageLength = (int)((CurrentSetting.GetPaperSize().Width / CurrentSetting.Dpi) * CurrentSetting.DieCutCount + 0.5f);
                            _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1) * CurrentSetting.Dpi + 0.5f);
                            sz.Width = _nColumnTotalCnt;
                        }
                    }
                    else
                    {
                        // This paper ID uses the full page length without subtracting padding.
                        // Other IDs subtract left and right padding, truncating to whole units
                        // before multiplying by Dpi.
                        if ("3045-29".Equals(currentGeneral.ID))
                        {
                            sz.Width = (int)(_currentprintPageLength * CurrentSetting.Dpi); 
                        }
                        else
                        {
                            sz.Width = (int)((int)(_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
                        }
                        // For non-scrolling paper the column count is the unpadded page length, so
                        // the narrower image width leaves room that the centring offset below
                        // spreads evenly on both sides.
                        _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi);
                    }
                }
                else
                {
                    // Vertical paper is printed rotated by 270 degrees, so width and height are
                    // swapped. One extra Dpi unit is added to the new width. For example, a 200 ×
                    // 96 area at Dpi 8 becomes 104 wide and 200 high, with 104 columns.
                    this._bmpPrint.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    int nT = (int)sz.Width;
                    sz.Width = sz.Height + 1 * CurrentSetting.Dpi;
                    sz.Height = nT;
                    _nColumnTotalCnt = (int)sz.Width;
                }
            }
            else if (UsbCtrlFunc.IsTP2000(_devtype))
            {
                // TP2000 columns use the whole page length, while the image width drops the left
                // and right padding and the height is taken from the tape width minus top and
                // bottom padding.
                _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi + 0.5f);
                sz.Width = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
                sz.Height = (int)((currentGeneral.TapeWidth - currentGeneral.Padding.Bottom - currentGeneral.Padding.Top) * CurrentSetting.Dpi + 0.5f);
            }
            else
            {
                _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi + 0.5f);
                // For these paper IDs, and for tapes narrower than 24, only the width is
                // recalculated and the height keeps the valid-bounds value. Tapes of 24 and wider
                // also take their height from the tape width minus padding.
                if (PaperModel.paper_id_xidp_2978.Contains(CurrentSetting.PaperModel.ID))
                {
                    sz.Width = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
                }
                else
                {
                    if (CurrentSetting.PaperModel.TapeWidth < 24)
                    {
                        sz.Width = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
                    }
                    else
                    {
                        sz.Width = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
                        sz.Height = (int)((currentGeneral.TapeWidth - currentGeneral.Padding.Bottom - currentGeneral.Padding.Top) * CurrentSetting.Dpi + 0.5f);
                    }
                }
                
            }
            // Columns still to send start at the full total, and the frame counter restarts at
            // zero for this image.
            _nColumnLeft = _nColumnTotalCnt;
            _nCurrentFrame = 0;

            // The default placement centres the image in the canvas and then adds the user
            // offsets. For example, 400 columns and a 376-dot image with HOffset 0 give hoff =
            // 12.5 → 12. MaxDotValue 128 and a 96-dot height with VOffset 0 give voff = 16. The
            // device branches below replace voff where they need a different vertical alignment.
            int hoff = (int)(((float)_nColumnTotalCnt - sz.Width) / 2f + 0.5f + CurrentSetting.HOffset);
            int voff = (int)(((float)CurrentSetting.MaxDotValue - sz.Height) / 2f + 0.5f + CurrentSetting.VOffset);
            // TP devices align the image to the bottom of the head for ordinary cut paper instead
            // of centring it. The listed roll-style paper types keep the centred value.
            if (UsbCtrlFunc.IsTP(_devtype))
            {
                //非连续纸、收缩管纸
                if (CurrentSetting.PaperModel.PaperType != PaperType.TubeShrink 
                    && CurrentSetting.PaperModel.PaperType != PaperType.Scrolling 
                    && CurrentSetting.PaperModel.PaperType != PaperType.Electronic
                    && CurrentSetting.PaperModel.PaperType != PaperType.Wrap
                    && CurrentSetting.PaperModel.PaperType != PaperType.Glove) 
                {
                    if (ShareMemery.PackageName.Equals(ShareMemery.PackageName_VelleviaMEditor))
                    {
                        // When the running package name equals this constant, the top padding in
                        // dots is also subtracted. Otherwise the offset is MaxDotValue − height +
                        // VOffset, for example 128 − 96 = 32.
                        voff = (int)(CurrentSetting.MaxDotValue - (sz.Height + currentGeneral.Padding.Top * CurrentSetting.Dpi)) + CurrentSetting.VOffset;
                    }
                    else {
                    voff = (int)(CurrentSetting.MaxDotValue - (sz.Height)) + CurrentSetting.VOffset;
                    }
                }
                // HOffset was already added in the centring formula, so TP devices get it twice.
                hoff += CurrentSetting.HOffset;
            }
            else if (UsbCtrlFunc.IsMP(_devtype))
            {
                // Tapes narrower than 57 are bottom-aligned with a 24-dot gap. For example, 128 −
                // 96 − 24 = 8.
                if (CurrentSetting.PaperModel.TapeWidth < 57)
                {
                    voff = (int)(CurrentSetting.MaxDotValue - (sz.Height) - 24 + 0.5f + CurrentSetting.VOffset);
                }
            }
            else if (UsbCtrlFunc.IsSP(_devtype))
            {
                if (CurrentSetting.PaperModel.PaperDirection == GeneralModel.PAPER_DIRECT_HORIZONTAL)
                {
                    // The centred offset is corrected by the difference between the top margin and
                    // the bottom margin of the valid area. For example, a top of 10, a paper
                    // height of 120 and an image height of 96 leave a bottom margin of 14, so voff
                    // moves by −4.
                    voff = (int)(((float)CurrentSetting.MaxDotValue - sz.Height) / 2f + 0.5f + CurrentSetting.VOffset);
                    PointF p = CurrentSetting.GetValidBounds().Location;
                    voff += (int)(p.Y - (CurrentSetting.GetPaperSize().Height - p.Y - sz.Height));
                    // For die-cut layouts the correction above is discarded. The block of
                    // DieCutCount stacked papers (direction 1), or one paper height (direction 0),
                    // is centred, and the top margin p.Y is added.
                    if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 1) {
                        p = CurrentSetting.GetValidBounds().Location;
                        voff = (int)(((float)CurrentSetting.MaxDotValue - CurrentSetting.GetPaperSize().Height * CurrentSetting.DieCutCount) / 2f + p.Y + 0.5f + CurrentSetting.VOffset);
                    } else if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 0)
                    {
                        p = CurrentSetting.GetValidBounds().Location;
                        voff = (int)(((float)CurrentSetting.MaxDotValue - CurrentSetting.GetPaperSize().Height) / 2f + p.Y + 0.5f + CurrentSetting.VOffset);
                    }
                }
                else
                {
                    voff = (int)(((float)CurrentSetting.MaxDotValue - sz.Height) / 2f + 0.5f + CurrentSetting.VOffset);
                }
            }
            else if (UsbCtrlFunc.IsLP(_devtype))
            {
                // When VOffset is zero, the centred default is kept. Otherwise the image is
                // centred and then moved up by VOffset, with no +0.5 rounding. For example, (128 −
                // 96 − 2 × 4) / 2 = 12 instead of 16.
                if (CurrentSetting.VOffset != 0)
                {
                    voff = (int)(((float)CurrentSetting.MaxDotValue - sz.Height - CurrentSetting.VOffset * 2) / 2f);
                }
            }
            else if(UsbCtrlFunc.IsLCP(_devtype)) {
                // LCP centring adds HOffset and subtracts VOffset on the vertical axis.
                voff = (int)(((float)CurrentSetting.MaxDotValue - sz.Height) / 2f + 0.5f + CurrentSetting.HOffset - CurrentSetting.VOffset);
            }
            // Negative offsets are clamped to zero so the image never starts outside the canvas;
            // any overflow past the right or bottom edge is then clipped by the drawing.
            if (hoff < 0) hoff = 0;
            if (voff < 0) voff = 0;

            Bitmap img = null;
            // The canvas is _nColumnTotalCnt columns by MaxDotValue dots. The bitmap is drawn
            // unscaled, because the source and destination rectangles have the same size and only
            // the destination is offset.
            img = UICommonUtil.RenderSlicedCanvas(_nColumnTotalCnt, CurrentSetting.MaxDotValue, g2 =>
            {
                g2.Clear(Color.White);
                g2.DrawImage(
                    _bmpPrint,
                    new RectangleF(hoff, voff, _bmpPrint.Width, _bmpPrint.Height),
                    new RectangleF(0, 0, _bmpPrint.Width, _bmpPrint.Height),
                    GraphicsUnit.Pixel);
            });
            // The source bitmap is released once it has been copied, and the field is pointed at
            // the composed canvas.
            _bmpPrint.Dispose();
            this._bmpPrint = img;

            // LCP devices go through a separate converter entry point; the other device types use
            // SetImg.
            if (UsbCtrlFunc.IsLCP(_devtype)) {
                _imgCnvt.SetImgLcp(_bmpPrint);
            } else {
                _imgCnvt.SetImg(_bmpPrint);
            }
            // The composed canvas is disposed right after it is handed to the converter, so the
            // field must not be used as a bitmap after this method returns.
            _bmpPrint.Dispose();
        }

        /// <summary>
        /// Non-empty arguments overwrite the stored state and error fields, so an empty argument
        /// keeps the previous value. Both original arguments, including empty ones, are posted to
        /// updateTxt with BeginInvoke, so this can be called from a worker thread. Any exception is
        /// swallowed, such as BeginInvoke being called before the window handle exists.
        /// </summary>
        private void SetMsg(string state, string error)
        {
            try
            {
                if (!string.IsNullOrEmpty(state))
                    this.state = state;
                if (!string.IsNullOrEmpty(error))
                    this.error = error;
                this.BeginInvoke(updateTxt, state, error);
            }
            catch { }

        }
        
        /// <summary>
        /// デバイス情報チェック
        /// </summary>
        /// <returns>異常時、Ture</returns>
        private bool DevCheckErrMsg(bool blnRuning)
        {
            // Device types 8233, 8235 and 1638 are matched by number first, so they take this
            // branch whatever the family predicates below would say. Within each else-if chain the
            // first flag found wins, so the order of checks decides which message the user sees.
            if (_devtype == 8233 || _devtype == 8235 || _devtype == 1638)
            {
                if (_TP76ptFlag.FSTA_REG.CoverOpen)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开"));
                    return true;
                }
                else if (_TP76ptFlag.FSTA_REG.MatIn)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("测不到打印材料"));
                    return true;
                }
                else if (_TP76ptFlag.FSTA_REG.RibEnd)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("光电检测不到色带"));
                    return true;
                }
                else if (_TP76ptFlag.FSTA_REG.RibBreak)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                }

                // A ribbon read error and a label read error are also reported without stopping,
                // while ribbon end and label end return true.
                if (_TP76ptFlag.MSTA_REG.RibRdErr)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                }
                else if (_TP76ptFlag.MSTA_REG.RibEnd)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                    return true;
                }
                else if (_TP76ptFlag.MSTA_REG.LabEnd)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸用完"));
                    return true;
                }
                else if (_TP76ptFlag.MSTA_REG.LabRdErr)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸出错"));
                }
            }
            else if (UsbCtrlFunc.IsSP(_devtype))
            {
                // Device type 8230 reads its own flag structure; other SP devices read the main
                // and function status registers in _SPFlag.
                if (_devtype == 8230)
                {
                    if (_SP600Flag.IsRidEnd)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                        return true;
                    }
                    else if (_SP600Flag.IsRidErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                        return true;
                    }
                    else if (_SP600Flag.IsCoverOpen)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开"));
                        return true;
                    }
                    else if (_SP600Flag.IsLabEnd)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸用完"));
                        return true;
                    }
                    else if (_SP600Flag.IsTPHErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头故障"));
                        return true;
                    }
                    else if (_SP600Flag.IsCleanerErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("清洁装置故障"));
                        return true;
                    }
                }
                else
                {
                    if (_SPFlag.mStaReg.RibEnd)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                        return true;
                    }
                    else if (_SPFlag.mStaReg.ChkMatOk == false)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                        return true;
                    }
                    else if (_SPFlag.mStaReg.RibRwErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                        return true;
                    }
                    else if (_SPFlag.mStaReg.RibXhErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                        return true;
                    }
                    else if (_SPFlag.mStaReg.SysErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("系统内部出错"));
                        return true;
                    }
                    else if (_SPFlag.mStaReg.DMAErr)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("系统内部出错"));
                        return true;
                    }
                    else if (_SPFlag.fStaReg.CoverOpen)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开"));
                        return true;
                    }
                    else if (_SPFlag.fStaReg.RibEnd)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                        return true;
                    }
                    else if (_SPFlag.fStaReg.LabEnd)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸用完"));
                        return true;
                    }
                    else if (_SPFlag.fStaReg.HeadGz)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头故障"));
                        return true;
                    }
                    else if (_SPFlag.fStaReg.QjgGz)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("清洁装置故障"));
                        return true;
                    }
                }
            }
            else if (UsbCtrlFunc.IsLCP(_devtype))
            {
                #region 打印机状态 机器运行中FSTA 均有可能为1
                // Each pair of MSTA bits forms a two-bit code: 1-0, 0-1 and 1-1 each map to a
                // different message. Both bits at zero means the pair reports nothing.
                if (_LCPFlag.MSTA_REG.bit1 != 0 || _LCPFlag.MSTA_REG.bit2 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit1 == 1 && _LCPFlag.MSTA_REG.bit2 == 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("色带计数用完"));
                        return true;
                    }
                    else if (_LCPFlag.MSTA_REG.bit1 == 0 && _LCPFlag.MSTA_REG.bit2 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读色带参数错误"));
                        return true;
                    }
                    else if (_LCPFlag.MSTA_REG.bit1 == 1 && _LCPFlag.MSTA_REG.bit2 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("请装入正确色带"));
                        return true;
                    }
                }
                if (_LCPFlag.MSTA_REG.bit3 != 0 || _LCPFlag.MSTA_REG.bit4 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit3 == 1 && _LCPFlag.MSTA_REG.bit4 == 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("标签计数用完"));
                        return true;
                    }
                    else if (_LCPFlag.MSTA_REG.bit3 == 0 && _LCPFlag.MSTA_REG.bit4 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("读标签参数错误"));
                        return true;
                    }
                    else if (_LCPFlag.MSTA_REG.bit3 == 1 && _LCPFlag.MSTA_REG.bit4 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("请装入正确标签"));
                        return true;
                    }
                }
                if (_LCPFlag.MSTA_REG.bit5 != 0 || _LCPFlag.MSTA_REG.bit6 != 0)
                {
                    if (_LCPFlag.MSTA_REG.bit5 == 1 && _LCPFlag.MSTA_REG.bit6 == 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("发送命令时通讯故障"));
                        return true;
                    }
                    else if (_LCPFlag.MSTA_REG.bit5 == 0 && _LCPFlag.MSTA_REG.bit6 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("执行DMA传输时通讯故障"));
                        return true;
                    }
                }
                // The cover-open bit is ignored while a print is running, as the region comment
                // notes that FSTA bits may be 1 during operation.
                if (_LCPFlag.FSTA_REG.bit3 == 1 && blnRuning == false)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开"));
                    return true;
                }
                // Bit 4 is reported as a blocking error whether or not a print is running.
                if (_LCPFlag.FSTA_REG.bit4 == 1)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("堵纸或色带已用完"));
                    return true;
                }
                // Bits 5 and 6 form another two-bit code, where 1-1 asks for the correct label to
                // be loaded.
                if (_LCPFlag.FSTA_REG.bit5 != 0 || _LCPFlag.FSTA_REG.bit6 != 0)
                {
                    if (_LCPFlag.FSTA_REG.bit5 == 1 && _LCPFlag.FSTA_REG.bit6 == 0)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("标签用完"));
                        return true;
                    }
                    else if (_LCPFlag.FSTA_REG.bit5 == 0 && _LCPFlag.FSTA_REG.bit6 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("堵纸或色带已用完"));
                        return true;
                    }
                    else if (_LCPFlag.FSTA_REG.bit5 == 1 && _LCPFlag.FSTA_REG.bit6 == 1)
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("请装入正确标签"));
                        return true;
                    }
                }
                // Bits 7 to 10 each stop the print with their own cutter or print-head message,
                // checked in that order.
                if (_LCPFlag.FSTA_REG.bit7 == 1)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("半切刀故障"));
                    return true;
                }
                if (_LCPFlag.FSTA_REG.bit8 == 1)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("全切刀故障"));
                    return true;
                }
                if (_LCPFlag.FSTA_REG.bit9 == 1)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头连接故障"));
                    return true;
                }
                if (_LCPFlag.FSTA_REG.bit10 == 1)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头电机故障"));
                    return true;
                }
                #endregion
            }
            else if (UsbCtrlFunc.IsTP2000(_devtype))
            {
                // The three ribbon cassette messages for TP2000 only set the error text and do not
                // return. The read/write check is separate from the end/model chain, so a later
                // message replaces it in the stored error.
                if (_ptFlag.MSTA_REG.RibRwErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带盒读写错误"));
                }
                if (_ptFlag.MSTA_REG.RibEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带余量为0"));
                }
                else if (_ptFlag.MSTA_REG.RibXhErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带盒型号错"));
                }
                // Busy is treated as an error only when no print is running, because the device is
                // expected to be busy during its own job.
                if (_ptFlag.MSTA_REG.ComExeSta != 0 && blnRuning == false)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.SysErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("固件出错"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.CoverOpen != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖未压紧"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.STubeFixErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("热缩管未装好"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.STubeEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("热缩管用完"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.qCutErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀出错"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.RibEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.RibFixErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带未收紧或已用完"));
                    return true;
                }
            }
            else if (UsbCtrlFunc.IsLP(_devtype))
            {
                // LP checks go from label cassette errors to system, cover, label supply, busy,
                // fixing and cutter faults; each one that is found returns true.
                if (_ptFlag.MSTA_REG.LabRwErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸盒读写错误"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.LabEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸余量为0"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.LabXhErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸盒型号错"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.ComExeSta != 0 && blnRuning == false)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.SysErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("固件出错"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.CoverOpen != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖未压紧"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.LabEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸用完"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.sDevBusy != 0 && blnRuning == false)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.LabFixErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸未装好"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.qCutErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀出错"));
                    return true;
                }

            }
            else if (UsbCtrlFunc.IsMP(_devtype))
            {
                // MP checks match the LP order, with ribbon cassette checks inserted after the
                // label cassette checks, so a label fault is reported before a ribbon fault.
                if (_ptFlag.MSTA_REG.LabRwErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸盒读写错误"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.LabEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸余量为零"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.LabXhErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸盒型号错"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.RibRwErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带盒读写错误"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.RibEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带余量为0"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.RibXhErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带盒型号错"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.ComExeSta != 0 && blnRuning == false)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙"));
                    return true;
                }
                else if (_ptFlag.MSTA_REG.SysErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("固件出错"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.CoverOpen != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖未压紧"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.LabEnd != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸用完"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.sDevBusy != 0 && blnRuning == false)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("设备忙"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.LabFixErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸未装好"));
                    return true;
                }
                else if (_ptFlag.FSTA_REG.qCutErr != 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀出错"));
                    return true;
                }

            }
            // False means no blocking condition was found, although a non-returning branch above
            // may still have updated the error text.
            return false;
        }

        /// <summary>
        /// 設備status持続チェック - idle
        /// </summary>
        private bool WaitDevIdel()
        {
            // The loop ends only when a status inquiry fails (false) or the device reports idle
            // (true); there is no timeout.
            while (true)
            {
                // Waits 100 ms between polls so the device is not flooded with inquiries.
                Thread.Sleep(100);
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                    return false;
                else
                {
                    try
                    {
                        // Lets the form handle pending messages between polls, because this loop
                        // blocks the thread it runs on; exceptions from DoEvents are ignored.
                        Application.DoEvents();
                    }
                    catch { }
                    // Idle means the print-status field and the busy flag in the function status
                    // register are both zero; the message is then posted as a state, not an error.
                    if (_ptFlag.FSTA_REG.PrtSta == 0 && _ptFlag.FSTA_REG.sDevBusy == 0)
                    {
                        SetMsg(MultiLanguage.GetContorlText("设备进入待机状态"), string.Empty);
                        return true;
                    }
                }
            }
        }

        #endregion

    }
}
