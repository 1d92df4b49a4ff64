/*
 * Takes a USB label printer through the steps of a print job and prepares the bitmaps it prints.
 * Each device step sends a command with SendCmd, then reads the status flag set that matches
 * _devtype. The device families keep busy, printing and error bits in different structures. The
 * polling loops call Application.DoEvents between queries so the form keeps responding.
 * InitPrintImages expands Images, PageTapLengths, CutPaths, Colors and ColorNames into the _all
 * lists, which hold one entry per printed piece. GetMatSn reads serial and consumable data from a
 * device into ShareMemery.PCUserAction.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// USB连接打印
    /// </summary>
    public partial class frmPrintCrt : Form
    {
        /// <summary>
        /// 开始检查设备工作状态
        /// </summary>
        /// <returns></returns>
        private bool DevIsIdel()
        {

            // When Prt.UsbOpen is set, OpenUsbDev has to succeed before any command is sent; a
            // failed open returns false and this method sets no message.
            if (Prt.UsbOpen)
            {
                if (!OpenUsbDev())
                    return false;
            }

            // Every flag test below reads the structures after this status query. If the query
            // fails, the method reports it and returns false without reading any flag.
            if (!SendCmd(CMD_INQUIRY_STA))
            {
                // SetMsg takes a state text first and an error text second; a failed query goes in
                // as an error.
                SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                return false;
            }

            // Device types 0x2029, 0x202B and 0x666 report through _TP76ptFlag. Only its printing
            // bit is tested, so these types pass whenever they are not printing.
            if (_devtype == 0x2029 || _devtype == 0x202B
                        || _devtype == 0x666)
            {
                if (_TP76ptFlag.FSTA_REG.Prting)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印中，稍后再试"), "");
                    return false;
                }
            }
            else if (UsbCtrlFunc.IsLP(_devtype)
                      || UsbCtrlFunc.IsMP(_devtype)
                      || UsbCtrlFunc.IsTP2000(_devtype))
            {
                // For the LP, MP and TP2000 families the checks run in a fixed order and the first
                // set flag decides the message. A device that is both busy and out of labels
                // therefore reports busy. Busy and printing go into SetMsg as states; supply and
                // hardware faults go in as errors, except the second busy check, which is a state.
                if (_ptFlag.MSTA_REG.ComExeSta != 0)
                {
                    SetMsg("", MultiLanguage.GetContorlText("设备忙，稍后再试"));
                    return false;
                }

                if (_ptFlag.FSTA_REG.PrtSta != 0)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印中，稍后再试"), "");
                    return false;
                }

                if (_ptFlag.FSTA_REG.sDevBusy != 0)
                {
                    SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), "");
                    return false;
                }

                // The label-end flag counts only for LP and MP devices, and the ribbon-end flag
                // below counts only for MP and TP2000. Other models in this group ignore those
                // bits.
                if (_ptFlag.FSTA_REG.LabEnd == 1
                       && (UsbCtrlFunc.IsLP(_devtype) || UsbCtrlFunc.IsMP(_devtype)))
                {
                    SetMsg("", MultiLanguage.GetContorlText("标签已用完！"));
                    return false;
                }


                if (_ptFlag.FSTA_REG.RibEnd == 1
                    && (UsbCtrlFunc.IsMP(_devtype) || UsbCtrlFunc.IsTP2000(_devtype)))
                {
                    SetMsg("", MultiLanguage.GetContorlText("色带已用完！"));
                    return false;
                }

                if (_ptFlag.FSTA_REG.qCutErr == 1)
                {
                    SetMsg("", MultiLanguage.GetContorlText("全切刀出错！"));
                    return false;
                }

                if (_ptFlag.FSTA_REG.CoverOpen == 1)
                {
                    SetMsg("", MultiLanguage.GetContorlText("上盖异常！"));
                    return false;
                }

                // The tube-fixing and tube-end checks apply only to TP2000 devices.
                if (_ptFlag.FSTA_REG.STubeFixErr == 1
                    && (UsbCtrlFunc.IsTP2000(_devtype)))
                {
                    SetMsg("", MultiLanguage.GetContorlText("热缩管未装好！"));
                    return false;
                }

                if (_ptFlag.FSTA_REG.STubeEnd == 1
                    && (UsbCtrlFunc.IsTP2000(_devtype)))
                {
                    SetMsg("", MultiLanguage.GetContorlText("热缩管用完！"));
                    return false;
                }

            }
            else if (UsbCtrlFunc.IsSP(_devtype))
            {
                // SP devices keep boolean flags in fStaReg. Busy, printing, cleaning, board
                // feeding and paper return each block a new job. Busy is reported as an error; the
                // others are reported as states.
                if (_SPFlag.fStaReg.sDevBusy)
                {
                    SetMsg("", MultiLanguage.GetContorlText("设备忙，稍后再试"));
                    return false;
                }

                if (_SPFlag.fStaReg.PrtSta)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印中，稍后再试"), "");
                    return false;
                }

                if (_SPFlag.fStaReg.QjSta)
                {
                    SetMsg(MultiLanguage.GetContorlText("清洁中，稍后再试"), "");
                    return false;
                }

                if (_SPFlag.fStaReg.GoBanSta)
                {
                    SetMsg(MultiLanguage.GetContorlText("走板中，稍后再试"), "");
                    return false;
                }

                if (_SPFlag.fStaReg.BakLable)
                {
                    SetMsg(MultiLanguage.GetContorlText("回纸中，稍后再试"), "");
                    return false;
                }
            }
            else if (UsbCtrlFunc.IsLCP(_devtype))
            {
                // LCP devices expose raw bits. Bit 11 is shown as busy, bit 12 as printing, and
                // bits 13 and 14 as half cut and full cut in progress. WaitComOk also uses bit 11
                // as its command-done test.
                if (_LCPFlag.FSTA_REG.bit11 == 1)
                {
                    SetMsg("", MultiLanguage.GetContorlText("设备忙，稍后再试"));
                    return false;
                }

                if (_LCPFlag.FSTA_REG.bit12 == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印中，稍后再试"), "");
                    return false;
                }

                if (_LCPFlag.FSTA_REG.bit13 == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("半切中，稍后再试"), "");
                    return false;
                }

                if (_LCPFlag.FSTA_REG.bit14 == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("全切中，稍后再试"), "");
                    return false;
                }
            }

            // A type that matches no family, or a device with no blocking flag, counts as idle
            // once the status query has succeeded.
            return true;
        }



        /// <summary>
        /// 等待打印机打印真正启动
        /// </summary>
        private bool WaitDevRun()
        {
            // Up to 100 polls run 100 ms apart, so the wait gives up after about ten seconds plus
            // the time the queries take.
            int iCount = 100;

            while (iCount > 0)
            {
                // The sleep comes before the query, so the first status is read 100 ms after the
                // method starts.
                System.Threading.Thread.Sleep(100);

                if (!SendCmd(CMD_INQUIRY_STA)) return false;

                // The start test reads _ptFlag for every device type. The error check runs after
                // it, so a poll that shows both printing and an error counts as started.
                if (_ptFlag.FSTA_REG.PrtSta == 1)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印已启动"), "");
                    return true;
                }

                // A true result from DevCheckErrMsg means a device error was found, and the wait
                // ends with false.
                if (DevCheckErrMsg(true))
                {
                    return false;
                }

                // DoEvents lets the form repaint and handle input between polls, so event handlers
                // can run while this method is still on the stack.
                Application.DoEvents();
                iCount--;
            }

            // Reaching this point means no poll saw the start flag and none found an error.
            SetMsg("", MultiLanguage.GetContorlText("启动打印超时!"));
            return false;
        }

        /// <summary>
        /// 等待打印机打印真正启动
        /// </summary>
        /// <returns></returns>
        private bool WaitComOk()
        {
            // Up to 20 polls run 500 ms apart, about ten seconds, waiting for the current command
            // to finish executing.
            int iCount = 20;

            while (iCount > 0)
            {
                System.Threading.Thread.Sleep(500);

                if (!SendCmd(CMD_INQUIRY_STA)) return false;

                // Each family has its own command-done test. The three listed types use
                // _TP76ptFlag.MSTA_REG.Ok. LP, MP and TP2000 need ComExeSta to be zero, SP needs
                // its ComExeSta bit clear, and LCP needs bit 11 clear.
                if (_devtype == 0x2029
                    || _devtype == 0x202B
                    || _devtype == 0x666)
                {
                    if (_TP76ptFlag.MSTA_REG.Ok) return true;
                }
                else if (UsbCtrlFunc.IsLP(_devtype)
                      || UsbCtrlFunc.IsMP(_devtype)
                      || UsbCtrlFunc.IsTP2000(_devtype))
                {
                    if (_ptFlag.MSTA_REG.ComExeSta == 0)
                        return true;
                }
                else if (UsbCtrlFunc.IsSP(_devtype))
                {
                    if (!_SPFlag.mStaReg.ComExeSta)
                    {
                        return true;
                    }
                }
                else if (UsbCtrlFunc.IsLCP(_devtype))
                {
                    if (_LCPFlag.FSTA_REG.bit11 == 0)
                    {
                        return true;
                    }
                }

                // Cancellation is checked only after the done test. A command that finishes in the
                // same poll still returns true, even if _bCancelled was set meanwhile.
                if (_bCancelled)
                {
                    return false;
                }

                Application.DoEvents();
                iCount--;
            }

            // A timeout returns false without setting any message, unlike WaitDevRun.
            return false;
        }


        /// <summary>
        /// 停止打印
        /// </summary>
        /// <returns></returns>
        private bool StopPrint()
        {
            // A fresh status decides whether a job is running. If the query fails, the method
            // returns false before any stop command is sent.
            if (!SendCmd(CMD_INQUIRY_STA))
            { 
                return false;
            }

            // The printing test reads the flags of every family at once rather than picking one by
            // _devtype. If none is set, nothing is sent and the method returns false.
            if (_TP76ptFlag.FSTA_REG.Prting || _ptFlag.FSTA_REG.PrtSta == 1 || _SPFlag.fStaReg.PrtSta || _LCPFlag.FSTA_REG.bit12 == 1
                || _SP600Flag.IsPrinting)
            {
                if (!SendCmd(CMD_STOP_PRINT))
                {
                    return false;
                }
                // After the stop command, up to 50 polls run 120 ms apart, about six seconds. The
                // wait ends when the device reports either an error or no printing.
                int iCount = 0;
                while (iCount < 50)
                {
                    Application.DoEvents();
                    Thread.Sleep(120);
                    if (!SendCmd(CMD_INQUIRY_STA))
                        return false;

                    if (_devtype == 0x2029
                        || _devtype == 0x202B
                        || _devtype == 0x666)
                    {
                        // A device error also ends the wait with true. The stop counts as done,
                        // and the state and error fields go to SetMsg instead of the stopped
                        // message.
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        else if (!_TP76ptFlag.FSTA_REG.Prting)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                            return true;
                        }
                    }
                    else if (UsbCtrlFunc.IsLP(_devtype))
                    {
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        else if (_ptFlag.FSTA_REG.PrtSta == 0)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                            return true;
                        }
                    }
                    else if (UsbCtrlFunc.IsMP(_devtype)
                      || UsbCtrlFunc.IsTP2000(_devtype))
                    {
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        else if (_ptFlag.FSTA_REG.PrtSta == 0)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                            return true;
                        }
                    }
                    else if (UsbCtrlFunc.IsSP(_devtype))
                    {
                        // Within the SP family, type 0x2026 reports printing through
                        // _SP600Flag.IsPrinting rather than fStaReg, so the stopped test is split
                        // by type.
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }
                        else if (!_SPFlag.fStaReg.PrtSta && _devtype != 0x2026)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                            return true;
                        }
                        else if (!_SP600Flag.IsPrinting && _devtype == 0x2026)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                            return true;
                        }
                    }
                    else if (UsbCtrlFunc.IsLCP(_devtype))
                    {
                        // The LCP branch has no error check; it only waits for bit 12 to clear.
                        if (_LCPFlag.FSTA_REG.bit12 == 0)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                            return true;
                        }
                    }

                    iCount++;
                }
            }

            // False covers three cases: nothing was printing, a command failed, or all 50 polls
            // ran out while the device still reported printing.
            return false;
        }

        private bool FinishedPrint()
        {
            // Only types 0x2029, 0x202B and 0x666 get a finish command; every other type returns
            // true at once.
            if (_devtype == 0x2029
                || _devtype == 0x202B
                || _devtype == 0x666)
            {
                if (!SendCmd(CMD_FINISH_PRINT))
                {
                    return false;
                }

                int iCount = 0;
                // The loop keeps waiting while the device is not Ok or is still printing. It polls
                // every 500 ms for at most 50 rounds, about 25 seconds.
                while ((!_TP76ptFlag.FSTA_REG.Ok || _TP76ptFlag.FSTA_REG.Prting) && iCount < 50)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                    if (!SendCmd(CMD_INQUIRY_STA))
                    {
                        return false;
                    }

                    iCount++;
                }

                // After the loop, the result depends only on the printing flag. A device that
                // stopped printing but never reported Ok still returns true.
                if (!_TP76ptFlag.FSTA_REG.Prting)
                {
                    return true;
                }
                else return false;
            }
            
            return true;
        }

        /// <summary>
        /// 1( 除LCP P900)重置打印初始状态
        /// </summary>
        /// <returns></returns>
        private bool Reposition()
        {
            // Only the three _TP76ptFlag types are reset; other types return true without any
            // command being sent.
            if (_devtype == 0x2029
                || _devtype == 0x202B
                || _devtype == 0x666)
            {
                if (!SendCmd(CMD_INQUIRY_STA))
                {
                    return false;
                }

                // A reset is sent only when the device is not Ok or its head is pushed. A device
                // already in the ready state returns true without a reset.
                if (!_TP76ptFlag.FSTA_REG.Ok || _TP76ptFlag.FSTA_REG.HeadPush)
                {
                    if (!SendCmd(CMD_RESET_PRINT))
                    {
                        return false;
                    }
                    int iCount = 0;
                    // Up to 10 polls run 500 ms apart; an iCount of 10 after the loop is treated
                    // as a timeout and returns false.
                    while ((!_TP76ptFlag.FSTA_REG.Ok || _TP76ptFlag.FSTA_REG.HeadPush) && iCount < 10)
                    {
                        Application.DoEvents();
                        Thread.Sleep(500);
                        if (!SendCmd(CMD_INQUIRY_STA))
                        {
                            return false;
                        }
                        iCount++;
                    }

                    if (iCount >= 10)
                    {
                        return false;
                    }
                }
            }

            return true;
        }



        /// <summary>
        /// 预处理打印，根据客户的附加功能处理下，globalParamter.Images
        /// </summary>
        private void InitPrintImages()
        {
            // All five lists are cleared first, so a second call rebuilds them instead of
            // appending to the previous job's pieces.
            _allPageTapLengths.Clear();
            _allImages.Clear();
            _allCutPaths.Clear();
            _allColors.Clear();
            _allColorNames.Clear();

            // Chromatic printing pairs each entry of Images with Colors[j] and ColorNames[j]. Only
            // this branch fills _allColors and _allColorNames, and die-cut merging below never
            // runs for it.
            if (CurrentSetting.Option.ChromaticPrinting)
            {
                // With more than one row, the rows of each entry of Images are laid side by side
                // into one wide image. The whole job then becomes a single piece per entry.
                if (_currentsetting.PaperModel.VCount > 1)
                {
                    GeneralShape generalShape = new GeneralShape(_currentsetting.PaperModel);
                    float dpi = generalShape.DPI;

                    try
                    {
                        // The single piece is as long as all the rows together; for example, a
                        // tape length of 30 with VCount 3 gives 90.
                        _allPageTapLengths.Add(PageTapLengths[0] * _currentsetting.PaperModel.VCount);

                        GraphicsPath allGp = new GraphicsPath();
                        // Each row gets Height / VCount pixels, widened by half of VSpace
                        // converted with dpi. Example: Height 300, VCount 3, VSpace 2 and dpi 8
                        // give a 100-pixel slice and an 8-pixel half gap. Row 0 is then read from
                        // y 0 with height 108, and row 2 from y 192 with height 108, ending at
                        // 300.
                        int maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount;
                        int destY = 0;
                        for (int i = 0; i < _currentsetting.PaperModel.VCount; i++)
                        {
                            if (i == 0)
                            {
                                maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                destY = 0;
                            }
                            else if (i == _currentsetting.PaperModel.VCount - 1)
                            {
                                maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                destY = i * (Images[0].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                            }
                            else
                            {
                                maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace * _currentsetting.Dpi);
                                destY = i * (Images[0].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                            }

                            if (CutPaths != null && CutPaths.Count > 0 && CutPaths[0].PointCount > 0)
                            {
                                // Row i's outline is moved right by i times PageTapLengths[0]
                                // converted with dpi; with a tape length of 30 and dpi 8, row 1
                                // moves 240 pixels.
                                int shiftX = (int)(PageTapLengths[0] * dpi * i);

                                // GetRect builds the row outline from CutPaths[0] and the row band
                                // given by destY and maxImageHeight.
                                GraphicsPath gp = Vellevia.Utils.ImgToPath.GetRect(CutPaths[0], destY,
                                    maxImageHeight, 60);
                                PointF[] points = gp.PathPoints;
                                byte[] pointTypes = gp.PathTypes;
                                for (int m = 0; m < points.Length; m++)
                                {
                                    points[m].X += shiftX;
                                }
                                // PathPoints returns a copy of the points, so the shifted array is
                                // rebuilt into a new path with the original point types; editing
                                // the array alone would leave gp unmoved.
                                using (GraphicsPath path = new GraphicsPath(points, pointTypes))
                                {
                                    allGp.AddPath(path, false);
                                }
                            }
                        }
                        // All row outlines go into one combined path, so this branch adds exactly
                        // one entry to _allCutPaths. That entry is empty when CutPaths has no
                        // usable first path.
                        _allCutPaths.Add(allGp);


                        for (int j = 0; j < Images.Count; j++)
                        {
                            // maxImageHeight and destY are reset for each entry, because the
                            // outline pass left them at the last row's values. The base slice
                            // height also sets the output bitmap's height.
                            maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount;
                            destY = 0;
                            // Every output bitmap takes its size from Images[0], so all entries
                            // are treated as having that size.
                            Bitmap CutImage = new Bitmap(Images[0].Width * _currentsetting.PaperModel.VCount, maxImageHeight);

                            // 绘制到位图上
                            using (Graphics g = Graphics.FromImage(CutImage))
                            {
                                for (int i = 0; i < _currentsetting.PaperModel.VCount; i++)
                                {
                                    if (i == 0)
                                    {
                                        maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                        destY = 0;
                                    }
                                    else if (i == _currentsetting.PaperModel.VCount - 1)
                                    {
                                        maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                        destY = i * (Images[0].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                    }
                                    else
                                    {
                                        maxImageHeight = Images[0].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace * _currentsetting.Dpi);
                                        destY = i * (Images[0].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                    }

                                    // Each row is read from Images[j] at destY and drawn at x
                                    // equal to Width × i and y 0, so rows stacked vertically in
                                    // the source become horizontal neighbours.
                                    g.DrawImage(Images[j], new Rectangle(Images[j].Width * i, 0,
           Images[j].Width, maxImageHeight), 0, destY, Images[j].Width, maxImageHeight, GraphicsUnit.Pixel);
                                }
                            }

                            // Each entry of Images yields one wide image, added together with its
                            // colour and name, so _allImages, _allColors and _allColorNames keep
                            // the same index order.
                            _allImages.Add(CutImage);
                            _allColors.Add(Colors[j]);
                            _allColorNames.Add(ColorNames[j]);
                        }

                    }
                    catch (Exception ex)
                    {
                        // A row that cannot be cut ends the preparation here, so the caller starts no
                        // job with rows, tape lengths or cut paths missing.
                        throw;
                    }
                }
                else
                {
                    // A single-row chromatic job keeps one tape length and the first cut path if
                    // it has points. Each entry of Images is copied into a new Bitmap, so the _all
                    // lists hold their own bitmaps rather than those in Images.
                    _allPageTapLengths.Add(PageTapLengths[0]);
                    if (CutPaths != null && CutPaths.Count > 0 && CutPaths[0].PointCount > 0)
                    {
                        _allCutPaths.Add(CutPaths[0]);
                    }

                    for (int i = 0; i < Images.Count; i++)
                    {
                        _allImages.Add(new Bitmap(Images[i]));
                    }

                    // This copies the entries of Colors and ColorNames into _allColors and
                    // _allColorNames.
                    _allColors.AddRange(Colors);
                    _allColorNames.AddRange(ColorNames);
                }
            }
            else
            {
                // OneByOne sets the order of copies. With images A and B and Copy 2, OneByOne
                // gives A B A B; otherwise the order is A A B B. Each copy is expanded the same
                // way in both orders.
                if (_currentsetting.OneByOne)
                {
                    for (int i = 0; i < _currentsetting.Copy; i++)
                    {
                        for (int j = 0; j < Images.Count; j++)
                        {
                            // With VCount greater than 1, each image is split into VCount row
                            // images. Each row becomes its own piece, with tape length
                            // PageTapLengths[j], and gets its own outline when CutPaths[j] has
                            // points.
                            if (_currentsetting.PaperModel.VCount > 1)
                            {
                                GeneralShape generalShape = new GeneralShape(_currentsetting.PaperModel);
                                float dpi = generalShape.DPI;

                                try
                                {
                                    int maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount;
                                    int destY = 0;
                                    for (int k = 0; k < _currentsetting.PaperModel.VCount; k++)
                                    {
                                        if (k == 0)
                                        {
                                            maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                            destY = 0;
                                        }
                                        else if (k == _currentsetting.PaperModel.VCount - 1)
                                        {
                                            maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                            destY = k * (Images[j].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                        }
                                        else
                                        {
                                            maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace * _currentsetting.Dpi);
                                            destY = k * (Images[j].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                        }

                                        // Each row bitmap is a Clone taken from a temporary copy
                                        // of Images[j]; the copy is disposed once the row has been
                                        // taken.
                                        Bitmap clonedBmp = new Bitmap(Images[j]);

                                        // 绘制到位图上
                                        _allImages.Add(clonedBmp.Clone(new Rectangle(0, destY, clonedBmp.Width, maxImageHeight), PixelFormat.DontCare));
                                        _allPageTapLengths.Add(PageTapLengths[j]);
                                        // Cut paths are added only when present. _allCutPaths can
                                        // therefore be shorter than _allImages, and its indexes
                                        // stop matching piece indexes once any piece has no path.
                                        if (CutPaths != null && CutPaths.Count > j && CutPaths[j].PointCount > 0)
                                        {
                                            GraphicsPath gp = Vellevia.Utils.ImgToPath.GetRect(CutPaths[j], destY,
                                                maxImageHeight, 60);
                                            _allCutPaths.Add(gp);
                                        }

                                        clonedBmp.Dispose();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A row that cannot be cut ends the preparation here, so the caller starts no
                                    // job with rows, tape lengths or cut paths missing.
                                    throw;
                                }
                            }
                            else
                            {
                                // Single-row images are copied unchanged. A missing tape length
                                // falls back to the last entry of PageTapLengths, or to 0 when
                                // that list is empty.
                                _allImages.Add(new Bitmap(Images[j]));
                                if (PageTapLengths.Count > j)
                                {
                                    _allPageTapLengths.Add(PageTapLengths[j]);
                                }
                                else
                                {
                                    _allPageTapLengths.Add(PageTapLengths.LastOrDefault());
                                }
                                if (CutPaths != null && CutPaths.Count > j && CutPaths[j].PointCount > 0)
                                {
                                    _allCutPaths.Add(CutPaths[j]);
                                }
                            }
                        }
                    }
                }
                else
                {

                    // This is the same expansion with the loops swapped, so all copies of one
                    // image come before the next image.
                    for (int j = 0; j < Images.Count; j++)
                    {
                        for (int i = 0; i < _currentsetting.Copy; i++)
                        {
                            if (_currentsetting.PaperModel.VCount > 1)
                            {
                                GeneralShape generalShape = new GeneralShape(_currentsetting.PaperModel);
                                float dpi = generalShape.DPI;

                                try
                                {
                                    int maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount;
                                    int destY = 0;
                                    for (int k = 0; k < _currentsetting.PaperModel.VCount; k++)
                                    {
                                        if (k == 0)
                                        {
                                            maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                            destY = 0;
                                        }
                                        else if (k == _currentsetting.PaperModel.VCount - 1)
                                        {
                                            maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                            destY = k * (Images[j].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                        }
                                        else
                                        {
                                            maxImageHeight = Images[j].Height / _currentsetting.PaperModel.VCount + (int)(_currentsetting.PaperModel.VSpace * _currentsetting.Dpi);
                                            destY = k * (Images[j].Height / _currentsetting.PaperModel.VCount) - (int)(_currentsetting.PaperModel.VSpace / 2 * dpi);
                                        }

                                        Bitmap clonedBmp = new Bitmap(Images[j]);

                                        // 绘制到位图上
                                        _allImages.Add(clonedBmp.Clone(new Rectangle(0, destY, clonedBmp.Width, maxImageHeight), PixelFormat.DontCare));
                                        _allPageTapLengths.Add(PageTapLengths[j]);
                                        if (CutPaths != null && CutPaths.Count > j && CutPaths[j].PointCount > 0)
                                        {
                                            GraphicsPath gp = Vellevia.Utils.ImgToPath.GetRect(CutPaths[j], destY,
                                                maxImageHeight, 60);
                                            _allCutPaths.Add(gp);
                                        }

                                        clonedBmp.Dispose();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A row that cannot be cut ends the preparation here, so the caller starts no
                                    // job with rows, tape lengths or cut paths missing.
                                    throw;
                                }
                            }
                            else
                            {
                                _allImages.Add(new Bitmap(Images[j]));

                                if (PageTapLengths.Count > j)
                                {
                                    _allPageTapLengths.Add(PageTapLengths[j]);
                                }
                                else
                                {
                                    _allPageTapLengths.Add(PageTapLengths.LastOrDefault());
                                }
                                if (CutPaths != null && CutPaths.Count > j && CutPaths[j].PointCount > 0)
                                {
                                    _allCutPaths.Add(CutPaths[j]);
                                }
                            }
                        }
                    }
                }

                // Die-cut merging runs after copies are expanded, and only outside chromatic
                // printing. Each group of DieCutCount pieces, or one piece repeated DieCutCount
                // times when DieCutSame is set, is drawn onto one white bitmap.
                if (_currentsetting.DieCutCount > 1)
                {
                    List<Bitmap> allImages = new List<Bitmap>();
                    List<float> allTapLength = new List<float>();

                    // DieCutDirect 1 stacks pieces vertically, with a gap of DieCutGap plus top
                    // and bottom padding, times Dpi. Example: height 200, count 2, gap 2, padding
                    // 1 and 1, Dpi 8. The bitmap is then 200×2 + 4×1×8 = 432 tall, and the second
                    // piece is drawn at y 232.
                    if (_currentsetting.DieCutDirect == 1)
                    {
                        for (int i = 0; i < _allImages.Count; i++)
                        {
                            // Every merged bitmap is sized from _allImages[0], so all pieces are
                            // treated as having that size.
                            int width = _allImages[0].Width;
                            int height = _allImages[0].Height;
                            Bitmap bmp = new Bitmap(width, (int)(height * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi));

                            Graphics g = Graphics.FromImage(bmp);
                            g.Clear(Color.White);

                            if (_currentsetting.DieCutSame)
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    int y = j == 0 ? 0 : (int)(height * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i], 0, y);
                                }
                            }
                            else
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    if (_allImages.Count > i + j)
                                    {
                                        int y = j == 0 ? 0 : (int)(height * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * j * _currentsetting.Dpi);
                                        g.DrawImage(_allImages[i + j], 0, y);
                                    }
                                }

                                // i jumps by DieCutCount − 1 and the loop adds one more. With six
                                // pieces and a count of 3, pieces 0–2 form the first bitmap and
                                // pieces 3–5 the second. A short last group leaves its missing
                                // places white.
                                i = i + _currentsetting.DieCutCount - 1;

                            }

                            g.Dispose();
                            allImages.Add(bmp);
                            // The vertical merge keeps one tape length, taken at the group's last
                            // index. It falls back to the last known length when i runs past the
                            // list.
                            if (_allPageTapLengths.Count > i)
                            {
                                allTapLength.Add(_allPageTapLengths[i]);
                            }
                            else
                            {
                                allTapLength.Add(_allPageTapLengths.LastOrDefault());
                            }
                        }
                    }
                    else
                    {
                        // Any other DieCutDirect places pieces side by side, using left and right
                        // padding for the gap. The merged tape length is the piece length times
                        // DieCutCount, for example 30 × 3 = 90.
                        for (int i = 0; i < _allImages.Count; i++)
                        {
                            int width = _allImages[0].Width;
                            int height = _allImages[0].Height;
                            Bitmap bmp = new Bitmap((int)(width * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi), height);

                            Graphics g = Graphics.FromImage(bmp);
                            g.Clear(Color.White);
                            if (_currentsetting.DieCutSame)
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    int x = j == 0 ? 0 : (int)(width * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i], x, 0);
                                }
                            }
                            else
                            {
                                for (int j = 0; j < _currentsetting.DieCutCount; j++)
                                {
                                    if (_allImages.Count > i + j)
                                    {
                                        int x = j == 0 ? 0 : (int)(width * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                        g.DrawImage(_allImages[i + j], x, 0);
                                    }
                                }
                                i = i + _currentsetting.DieCutCount - 1;
                            }

                            g.Dispose();
                            allImages.Add(bmp);
                            if (_allPageTapLengths.Count > i)
                            {
                                allTapLength.Add(_allPageTapLengths[i] * _currentsetting.DieCutCount);
                            }
                            else
                            {
                                allTapLength.Add(_allPageTapLengths.LastOrDefault() * _currentsetting.DieCutCount);
                            }

                        }
                    }

                    // The merged lists replace the expanded ones; _allCutPaths keeps the entries
                    // built before merging.
                    _allImages = allImages;
                    _allPageTapLengths = allTapLength;
                }
            }


        }

        /// <summary>
        /// 根据设备的序列号获取料号
        /// </summary>
        private void GetMatSn()
        {
            // The scan keeps the last TP device in the list, because each match overwrites
            // _strDevPath and _devtype; other devices leave both fields unchanged.
            List<string> devPaths = UsbCtrlFunc.GetDevPaths();

            if (devPaths != null && devPaths.Count > 0)
            {
                foreach (string devPath in devPaths)
                {
                    if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        _strDevPath = devPath;
                        _devtype = UsbCtrlFunc.GetDevType(devPath);
                    }
                }
            }

            // 如果有USB 设备
            if (string.IsNullOrEmpty(_strDevPath)) return;
            // Only types 0x202B and 0x2029 are read. Any other type, or an empty device path,
            // returns without touching ShareMemery.
            if (_devtype != 0x202B && _devtype != 0x2029) return;

            if (!OpenUsbDev())
                return;

            // These assignments change the shared command fields, not just this call, so the new
            // codes stay in effect after the method returns.
            if (_devtype == 0x202B || _devtype == 0x2029)
            {
                CMD_INQUIRY_STA = 0x13;
                CMD_STRD_MAT = 0x18;
                CMD_RETURN_MAT = 0x30;
                byte[] btAnswerTemp = new byte[64];

                if (SendCmd(CMD_RETURN_MAT, 0, btAnswerTemp))
                {
                    int paperType = (int)currentGeneral.PaperType;
                    float startPos = 0;
                    // The start position is one byte of _btAnswer in tenths, chosen by PaperType,
                    // so a byte of 118 gives 11.8. Other paper types, and a zero byte, fall back
                    // to 11.8.
                    if (paperType == 0)// 90
                    {
                        startPos = _btAnswer[6] / 10f;
                    }
                    else if (paperType == 6)//30
                    {
                        startPos = _btAnswer[4] / 10f;
                    }
                    else if (paperType == 7)//7.8
                    {
                        startPos = _btAnswer[7] / 10f;
                    }

                    if (startPos == 0)
                        startPos = 11.8f;

                    // A second bulk read of up to 64 bytes fills btAnswerTemp with the material
                    // record; a result of zero or less leaves ShareMemery unchanged.
                    if (UsbCtrlFunc.BulkRead(Prt.hDev, btAnswerTemp, 64, 5000) > 0)
                    {
                        // Bytes 10 to 29 are read as text up to the first zero byte and matched in
                        // upper case against the model markers. The first marker uses a
                        // 16-character serial; the other three use a 20-character one.
                        string matStr = ByteToString(btAnswerTemp, 10, 20);

                        //TP76I
                        if (matStr.ToUpperInvariant().Contains("TP76I"))
                        {
                            firmwareVersion = "";
                            ShareMemery.PCUserAction.DeviceSn = ByteToString(btAnswerTemp, 10, 16);
                            ShareMemery.PCUserAction.DeviceType = 0x202B;
                            // Label and ribbon serials are 16-bit little-endian values; bytes 0x34
                            // then 0x12 give 0x1234, which is 4660. The second marker group reads
                            // them four bytes later, at 30 and 32.
                            ShareMemery.PCUserAction.LableSn = ((btAnswerTemp[26] & 0xFF) + ((btAnswerTemp[27] & 0xFF) << 8)).ToString();
                            ShareMemery.PCUserAction.RibSn = ((btAnswerTemp[28] & 0xFF) + ((btAnswerTemp[29] & 0xFF) << 8)).ToString();
                            // The remaining ribbon is a 32-bit little-endian count from bytes
                            // 34–37, divided by startPos × 10 and then by 100. A count of 118000
                            // with startPos 11.8 gives 118000 / 118 / 100 = 10.
                            ShareMemery.PCUserAction.RibSurplus = (((btAnswerTemp[34] & 0xFF) + ((btAnswerTemp[35] & 0xFF) << 8) + ((btAnswerTemp[36] & 0xFF) << 16) + ((btAnswerTemp[37] & 0xFF) << 24)) / (startPos * 10f)) / 100;
                        }
                        else if (matStr.ToUpperInvariant().Contains("TP0023")
                            || matStr.ToUpperInvariant().Contains("TP0013")
                            || matStr.ToUpperInvariant().Contains("TP0018"))
                        {
                            firmwareVersion = "1";
                            ShareMemery.PCUserAction.DeviceSn = ByteToString(btAnswerTemp, 10, 20);
                            ShareMemery.PCUserAction.DeviceType = 0x202B;
                            ShareMemery.PCUserAction.LableSn = ((btAnswerTemp[30] & 0xFF) + ((btAnswerTemp[31] & 0xFF) << 8)).ToString();
                            ShareMemery.PCUserAction.RibSn = ((btAnswerTemp[32] & 0xFF) + ((btAnswerTemp[33] & 0xFF) << 8)).ToString();
                            ShareMemery.PCUserAction.RibSurplus = (((btAnswerTemp[34] & 0xFF) + ((btAnswerTemp[35] & 0xFF) << 8) + ((btAnswerTemp[36] & 0xFF) << 16) + ((btAnswerTemp[37] & 0xFF) << 24)) / (startPos * 10f)) / 100;
                        }
                    }
                }

            }
        }



        //字节转字符串
        private string ByteToString(byte[] bytes, int start, int length)
        {
            // Each byte becomes the char with the same code, so only single-byte text reads
            // correctly. Reading stops at the first zero byte or after length bytes. Unless a zero
            // byte comes first, start plus length must not exceed the array length, or indexing
            // throws IndexOutOfRangeException.
            StringBuilder sbTemp = new StringBuilder();

            for (int i = start; i < start + length; i++)
            {
                if (bytes[i] != 0)
                {
                    sbTemp.Append((char)(bytes[i]));
                }
                else
                {
                    break;
                }
            }

            return sbTemp.ToString();
        }
        /// <summary>
        /// Returns true when a DNS lookup of a fixed public host succeeds, and false on any
        /// exception. It shows only that name resolution works, and it blocks the calling thread
        /// until the lookup returns or fails.
        /// </summary>
        private bool CheckNet()
        {
            //判断是否连接网络
            try
            {
                //我使用的是百度的网址
                System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
