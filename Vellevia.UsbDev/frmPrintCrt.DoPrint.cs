/*
 * Runs one print job on a USB label printer. It reopens the device, checks that the connected type
 * matches the settings and fills a usage record in ShareMemery.PCUserAction, then passes control
 * to one of four device-family paths. Each path loads its own codes into the shared CMD_* fields,
 * checks the device, starts printing, and sends every image in _allImages with the entry at the
 * same index in _allPageTapLengths. It then polls status until the printer is done. Flags,
 * counters and reply bytes are shared with the sending and status helpers through form fields such
 * as _btAnswer, _ptFlag, _nPagePrinted and _bCancelled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.UsbDev
{
    public partial class frmPrintCrt : Form
    {
        /// <summary>
        /// Runs the whole print job for the connected printer and returns true only when the
        /// family-specific completion check passes. UI updates go through BeginInvoke, so this is
        /// expected to run off the UI thread. A device type that matches no family below falls
        /// through and returns true without sending any page.
        /// </summary>
        private bool DoPrint(PrintSettingsVO Setting, List<Bitmap> printImgs)
        {
            // The button first gets the close caption, so while the device is reopened and checked
            // the user sees the same caption every failure path below restores.
            try
            {
                // Every BeginInvoke is wrapped in an empty catch so that a closed or disposed form
                // cannot abort the job from the worker thread.
                base.BeginInvoke(this.updateBtn, new object[]
                {
                    MultiLanguage.GetContorlText(CLOSE)
                });
            }
            catch
            {
            }
            // _bCancelled is cleared before the device is touched, so a cancel left over from an
            // earlier job cannot stop this one. It is cleared a second time once the type check
            // has passed.
            this._bCancelled = false;
            bool devOpened;
            // These three device types are reopened in place; every other type is closed and
            // opened again. Either way the handle is fresh before any command is sent.
            if (Setting.DevType == 8235 || Setting.DevType == 8233 || Setting.DevType == 1638)
            {
                // For these three types only the result of ReopenUsbDev decides whether the job
                // goes on, and CloseUsbDev is not called.
                devOpened = this.ReopenUsbDev();
            }
            else
            {
                // Any outcome of CloseUsbDev is ignored here. Only the value returned by
                // OpenUsbDev is kept in devOpened.
                this.CloseUsbDev();
                devOpened = this.OpenUsbDev();
            }
            // result is assigned on every path before it is returned. Each family block below ends
            // in its own return, so the last return in the method only serves the two failed
            // pre-checks.
            bool result;
            if (!devOpened)
            {
                // Throughout this method SetMsg gets progress text as its first argument and
                // failure text as its second, with the other one left empty. Every message goes
                // through MultiLanguage.GetContorlText first.
                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("无可用设备！"));
                result = false;
            }
            else if (!UsbCtrlFunc.IsEquality(this._devtype, Setting.DevType))
            {
                // IsEquality compares the current _devtype with Setting.DevType. A mismatch ends
                // the job before any command is sent or any usage field is written.
                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("当前的打印机类型不匹配，无法打印！"));
                result = false;
            }
            else
            {
                this._bCancelled = false;
                // From here on every family test reads _devtype, which now holds the type from the
                // settings.
                this._devtype = Setting.DevType;
                // The page count and every loop below use _allImages, not the printImgs argument.
                this._printPageCnt = this._allImages.Count;
                try
                {
                    // updatePrtContIn receives the total page count and updatePrtCnt receives a
                    // starting count of "0". Both are passed as strings in an object array, as
                    // BeginInvoke requires for a delegate with parameters.
                    base.BeginInvoke(this.updatePrtContIn, new object[]
                    {
                        this._printPageCnt.ToString()
                    });
                    // _nTransfered is reset between the two UI calls. It is not read anywhere in
                    // this method.
                    this._nTransfered = 0;
                    base.BeginInvoke(this.updatePrtCnt, new object[]
                    {
                        "0"
                    });
                }
                catch
                {
                }
                // left holds the cut-mode code for the first family only. The other families never
                // read it, so its value of 0 there has no effect.
                int left = 0;
                // These PCUserAction fields form a usage record for this job. PrintLength and
                // PrintLabelCount start at zero and grow only after a page has been sent.
                ShareMemery.PCUserAction.TemplateWidth = (int) Setting.PaperModel.Width;
                ShareMemery.PCUserAction.TemplateHeight = (int) Setting.PaperModel.Height;
                // UserId is copied from ShareMemery.ID, so each job record carries whatever ID is
                // current when printing starts.
                ShareMemery.PCUserAction.UserId = ShareMemery.ID;
                ShareMemery.PCUserAction.PrintLength = 0;
                ShareMemery.PCUserAction.PrintLabelCount = 0;
                // Maps the paper type to the material recorded in the usage record. Unlisted paper
                // types fall back to the same material as plain label paper.
                switch (Setting.PaperModel.PaperType)
                {
                case PaperType.普通标签纸:
                case PaperType.不干胶纸:
                case PaperType.一般:
                case PaperType.除草:
                case PaperType.除味:
                case PaperType.除尘:
                case PaperType.镜头纸:
                case PaperType.收缩:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.热转印;
                    break;
                case PaperType.哑银:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.银;
                    break;
                case PaperType.超粘:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.热敏;
                    break;
                // 亚银 and 透明 map to the same material, 萤光, through two separate cases.
                case PaperType.亚银:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.萤光;
                    break;
                case PaperType.透明:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.萤光;
                    break;
                default:
                    ShareMemery.PCUserAction.MaterialType = MaterialType.热转印;
                    break;
                }
                // This first family has the three types that were reopened in place above. The
                // block always returns, so the later family checks never see these types.
                if ((this._devtype == 8235 || this._devtype == 8233 || this._devtype == 1638))
                {
                    // _nPagePrinted starts at 0 here, and the success test at the end of this
                    // block compares it with _printPageCnt.
                    this._nPagePrinted = 0;
                    // _printPageCnt is set again to the same count, and the progress calls are
                    // repeated. This time the second call sends _nPagePrinted, which is 0, rather
                    // than the literal "0".
                    this._printPageCnt = this._allImages.Count;
                    try
                    {
                        base.BeginInvoke(this.updatePrtContIn, new object[]
                        {
                            this._printPageCnt.ToString()
                        });
                        this._nTransfered = 0;
                        base.BeginInvoke(this.updatePrtCnt, new object[]
                        {
                            this._nPagePrinted.ToString()
                        });
                    }
                    catch
                    {
                    }
                    // The CMD_* fields are shared by every family but hold different codes in
                    // each. Each branch must assign them before its first SendCmd, or commands
                    // from a previous job would go out with the wrong meaning.
                    this._bufLength = 16384;
                    this.CMD_BUF_FULL = 22;
                    this.CMD_INQUIRY_STA = 19;
                    this.CMD_STATR_PRINT = 16;
                    // Within this method, only this family assigns CMD_FINISH_PRINT, CMD_CHECK_RIB
                    // and CMD_RESET_PRINT. The LP, SP and LCP paths leave them as they were.
                    this.CMD_FINISH_PRINT = 17;
                    this.CMD_STOP_PRINT = 18;
                    this.CMD_CHECK_DEVICE = 24;
                    this.CMD_CHECK_RIB = 25;
                    this.CMD_RESET_PRINT = 20;
                    this.SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
                    // The cut mode becomes the low byte of the check-device parameter: 0 for none,
                    // 1 for half, 2 for line. Any other CutType keeps 0.
                    if (Setting.CutType == CutType.None)
                    {
                        left = 0;
                    }
                    else if (Setting.CutType == CutType.Half)
                    {
                        left = 1;
                    }
                    else if (Setting.CutType == CutType.Line)
                    {
                        left = 2;
                    }
                    // btnAssStop is hidden while the device is checked and loaded. It is shown
                    // again only when page sending begins. This BeginInvoke has no try/catch
                    // around it, unlike the caption updates.
                    base.BeginInvoke(new Action(delegate
                    {
                        this.btnAssStop.Visible = false;
                    }));
                    // The material code goes in the high byte and the cut mode in the low byte.
                    // For example, material code 3 with a half cut gives 0x0301, which is 769.
                    ushort wValue = (ushort)((ushort)(this.GetTPMaterialTypeCode() << 8) + (ushort)left);
                    // SendCmd takes the command code and a 16-bit parameter. A false return ends
                    // the job at once, before the reply is read or any DPI is taken.
                    if (!this.SendCmd(this.CMD_CHECK_DEVICE, wValue))
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("自动装入耗材失败"));
                        result = false;
                        return result;
                    }
                    // The reply bytes from the check-device command carry one DPI value per
                    // material, in tenths. A byte of 118 gives 11.8. Paper types not listed here
                    // keep the DPI already in Setting.
                    PaperType paperType = Setting.PaperModel.PaperType;
                    // The reply bytes are read from _btAnswer straight after SendCmd and before
                    // WaitComOk is called. The DPI therefore comes from whatever SendCmd left in
                    // _btAnswer.
                    if (paperType == PaperType.普通标签纸)
                    {
                        Setting.Dpi = this._btAnswer[6] / 10f;
                    }
                    else if (paperType == PaperType.超粘)
                    {
                        Setting.Dpi = this._btAnswer[4] / 10f;
                    }
                    else if (paperType == PaperType.哑银)
                    {
                        Setting.Dpi = this._btAnswer[7] / 10f;
                    }
                    // Any DPI outside 11 to 12.8, including one left untouched above, is replaced
                    // by 11.8.
                    if (Setting.Dpi < 11f || Setting.Dpi > 12.8f)
                    {
                        // For example, a reply byte of 95 gives 9.5, which is below 11 and becomes
                        // 11.8. A byte of 125 gives 12.5 and is kept. A Setting.Dpi of 0 from an
                        // unlisted paper type also becomes 11.8.
                        Setting.Dpi = 11.8f;
                    }
                    // For this family the dot count is fixed at 96 and is written to
                    // CurrentSetting, while the DPI above was written to the Setting argument.
                    this.CurrentSetting.MaxDotValue = 96;
                    // result takes the value of WaitComOk, so the timeout branch returns false
                    // without setting it again.
                    if (!(result = this.WaitComOk()))
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("自动装入耗材命令超时"));
                    }
                    else if (this._TP76ptFlag.FSTA_REG.CoverOpen)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("上盖打开"));
                        result = false;
                    }
                    else if (this._TP76ptFlag.FSTA_REG.MatIn)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("测不到打印材料"));
                        result = false;
                    }
                    else if (this._TP76ptFlag.FSTA_REG.RibEnd)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("光电检测不到色带"));
                        result = false;
                    }
                    else if (this._TP76ptFlag.FSTA_REG.Prting)
                    {
                        // A set Prting flag fails the job with an empty failure text, so no error
                        // wording is shown for this case.
                        this.SetMsg(string.Empty, "");
                        result = false;
                    }
                    else if (this._TP76ptFlag.MSTA_REG.RibRdErr)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("色带出错"));
                        result = false;
                    }
                    else if (this._TP76ptFlag.MSTA_REG.RibEnd)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                        result = false;
                    }
                    else if (this._TP76ptFlag.MSTA_REG.LabEnd)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸用完"));
                        result = false;
                    }
                    else if (this._TP76ptFlag.MSTA_REG.LabRdErr)
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("贴纸出错"));
                        result = false;
                    }
                    else
                    {
                        // The deepness goes in the high byte with a low byte of 0. The same wValue
                        // is reused for the start-print command below.
                        wValue = (ushort)(Setting.Deepness << 8);
                        // The ribbon check and the start command each need both SendCmd and
                        // WaitComOk to succeed. Of the timeouts, only the one after the start
                        // command also calls StopPrint.
                        if (!this.SendCmd(this.CMD_CHECK_RIB, wValue))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("检测色带失败"));
                            result = false;
                        }
                        else if (!this.WaitComOk())
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("检测色带命令超时"));
                            result = false;
                        }
                        else
                        {
                            this.SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
                            if (!this.SendCmd(this.CMD_STATR_PRINT, wValue))
                            {
                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                                result = false;
                            }
                            else if (!this.WaitComOk())
                            {
                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印命令超时"));
                                // The start command was already accepted, so the device is stopped
                                // after the timeout rather than left waiting for data.
                                this.StopPrint();
                                result = false;
                            }
                            else
                            {
                                // Page sending starts here. btnAssStop is shown again and the
                                // button caption switches to the stop text.
                                base.BeginInvoke(new Action(delegate
                                {
                                    this.btnAssStop.Visible = true;
                                }));
                                try
                                {
                                    base.BeginInvoke(this.updateBtn, new object[]
                                    {
                                        MultiLanguage.GetContorlText(STOP)
                                    });
                                }
                                catch
                                {
                                }
                                // Cancellation is checked before each page is sent. A page that
                                // fails is not counted in the usage record.
                                int j = 0;
                                // j indexes _allImages and _allPageTapLengths together. If the
                                // tape-length list is shorter, the index error is raised inside
                                // the try below, so it is swallowed and handled as a failed page.
                                while (j < this._allImages.Count)
                                {
                                    if (this._bCancelled)
                                    {
                                        this.SetMsg(MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                                        result = false;
                                        // A cancel seen before a page returns at once, without
                                        // StopPrint or Reposition. Only a failed page goes through
                                        // the stop path.
                                        return result;
                                    }
                                    bool pagePrinted = false;
                                    try
                                    {
                                        // Exceptions from sending a page are swallowed, so a throw
                                        // counts as a failed page and goes through the
                                        // stop-and-reposition path.
                                        pagePrinted = this.TP76printImage(this._allImages[j], this._allPageTapLengths[j]);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    if (!pagePrinted)
                                    {
                                        // If the cancel flag is set when a page fails, the cancel
                                        // message is shown first. The page then takes the same
                                        // caption reset, stop and reposition as any other failed
                                        // page.
                                        if (this._bCancelled)
                                        {
                                            this.SetMsg(MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                                        }
                                        try
                                        {
                                            base.BeginInvoke(this.updateBtn, new object[]
                                            {
                                                MultiLanguage.GetContorlText(CLOSE)
                                            });
                                        }
                                        catch
                                        {
                                        }
                                        // Each abort in this method that calls both helpers runs
                                        // StopPrint before Reposition.
                                        this.StopPrint();
                                        this.Reposition();
                                        result = false;
                                        return result;
                                    }
                                    // PrintLength grows by whatever _currentprintPageLength holds
                                    // once the page has been sent. PrintLabelCount grows by one
                                    // per page, so three pages give a count of 3.
                                    ShareMemery.PCUserAction.PrintLength += this._currentprintPageLength;
                                    ShareMemery.PCUserAction.PrintLabelCount += 1;
                                    j++;
                                }
                                try
                                {
                                    base.BeginInvoke(this.updateBtn, new object[]
                                    {
                                        MultiLanguage.GetContorlText(CLOSE)
                                    });
                                }
                                catch
                                {
                                }
                                // This method never advances _nPagePrinted. The job counts as
                                // complete only if the page-sending code raised it to exactly the
                                // page count.
                                if (this._nPagePrinted == this._printPageCnt)
                                {
                                    this.SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                                    result = true;
                                }
                                else
                                {
                                    // A shortfall returns false with no message, so the last
                                    // progress text stays on screen.
                                    result = false;
                                }
                            }
                        }
                    }
                    // Success and every failure of this family that did not return early all leave
                    // through this return.
                    return result;
                }
                // This family uses its own command codes. CMD_FINISH_PRINT, CMD_CHECK_RIB and
                // CMD_RESET_PRINT are not reassigned here and keep whatever values they already
                // had.
                if (UsbCtrlFunc.IsLP(this._devtype) || UsbCtrlFunc.IsMP(this._devtype) || UsbCtrlFunc.IsTP2000(this._devtype))
                {
                    this.CMD_BUF_FULL = 16;
                    this.CMD_INQUIRY_STA = 17;
                    this.CMD_STATR_PRINT = 19;
                    this.CMD_STOP_PRINT = 20;
                    this.CMD_CHECK_DEVICE = 18;
                    this.SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
                    // In this family the check-device command is sent with a parameter of 0, and
                    // the reply is awaited with WaitComOk before the error flags are read.
                    if (!this.SendCmd(this.CMD_CHECK_DEVICE, 0))
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        result = false;
                    }
                    else if (!(result = this.WaitComOk()))
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("设备检测命令超时"));
                    }
                    else if (this.DevCheckErrMsg(false))
                    {
                        result = false;
                    }
                    else
                    {
                        // wValue stays 0 for MP and LP. Only TP2000 builds a non-zero parameter
                        // for the start command.
                        ushort wValue = 0;
                        // CMD_RD_LAB_DPI is not assigned in this method. The DPI value read back
                        // arrives in _ptFlag.SendData.
                        if (!this.SendCmd(this.CMD_RD_LAB_DPI, 0))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("读取DPI值失败"));
                            result = false;
                        }
                        else
                        {
                            // This family reports DPI in tenths, so 118 gives 11.8. The LP family
                            // below reports it in hundredths, so 1180 gives 11.8.
                            if (UsbCtrlFunc.IsMP(this._devtype))
                            {
                                // No wait follows the DPI read. SendData is taken as soon as
                                // SendCmd returns true. Unlike the first family, the value is not
                                // range-checked.
                                Setting.Dpi = (float) this._ptFlag.SendData / 10f;
                                this.CurrentSetting.MaxDotValue = 672;
                            }
                            else if (UsbCtrlFunc.IsTP2000(this._devtype))
                            {
                                Setting.Dpi = (float) this._ptFlag.SendData / 10f;
                                this.CurrentSetting.MaxDotValue = 672;
                                // The cut depth ends up in the high byte and a tape-size group
                                // from 0 to 3 in the low byte. Group 0 sets no bits, so a
                                // page-model name not in any list is sent the same as the first
                                // group. For example, depth 5 with "Φ14.0(24mm)" gives 0x0501,
                                // which is 1281.
                                wValue = (ushort) (wValue | this.CurrentSetting.CutDeepness);
                                wValue = (ushort) (wValue << 8);
                                // Names must match exactly. String.Equals with one argument is an
                                // ordinal, case-sensitive comparison, so a name that differs by a
                                // space or a character falls into none of the groups.
                                if (this.CurrentSetting.PageModel.Name.Equals("Φ7.0(12mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ8.0(14mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ9.0(16mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ10.0(17mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ11.0(18mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ12.0(20mm)"))
                                {
                                    // An OR with 0 leaves the word unchanged. This group relies on
                                    // the low byte already being 0 after the shift.
                                    wValue = (ushort) (wValue | 0);
                                }
                                else if (this.CurrentSetting.PageModel.Name.Equals("Φ13.0(22mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ14.0(24mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ15.0(25mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ16.0(27mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ17.0(28mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ18.0(29mm)"))
                                {
                                    wValue = (ushort) (wValue | 1);
                                }
                                else if (this.CurrentSetting.PageModel.Name.Equals("Φ19.0(30mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ20.0(33mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ21.0(34mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ22.0(36mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ23.0(38mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ24.0(40mm)"))
                                {
                                    wValue = (ushort) (wValue | 2);
                                }
                                else if (this.CurrentSetting.PageModel.Name.Equals("Φ25.0(41mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ26.0(43mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ27.0(45mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ28.0(47mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ29.0(48mm)") || this.CurrentSetting.PageModel.Name.Equals("Φ30.0(50mm)"))
                                {
                                    // For example, depth 2 with "Φ30.0(50mm)" gives 0x0203, which
                                    // is 515. Only the low 8 bits of CutDeepness survive the
                                    // shift, so a depth of 300 would give 0x2C00.
                                    wValue = (ushort) (wValue | 3);
                                }
                            }
                            else if (UsbCtrlFunc.IsLP(this._devtype))
                            {
                                Setting.Dpi = (float) this._ptFlag.SendData / 100f;
                                // These three LP device types use 80 dots per line; every other LP
                                // type uses 160.
                                this.CurrentSetting.MaxDotValue = ((this._devtype == 5125 || this._devtype == 8280 || this._devtype == 8259) ? 80 : 160);
                            }
                            // A cancel that arrives while the device is being checked stops the
                            // job before the start command is sent.
                            if (this._bCancelled)
                            {
                                result = false;
                            }
                            else
                            {
                                this.SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
                                // The start command takes wValue: 0 for MP and LP, and the
                                // cut-depth and tape-group word for TP2000.
                                if (!this.SendCmd(this.CMD_STATR_PRINT, wValue))
                                {
                                    this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                                    result = false;
                                }
                                else if (!this.WaitDevRun())
                                {
                                    this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印超时!"));
                                    this.StopPrint();
                                    result = false;
                                }
                                else
                                {
                                    this.SetMsg(MultiLanguage.GetContorlText("启动打印成功"), string.Empty);
                                    // A cancel can arrive while the job is starting. The device
                                    // has already started by then, so it is stopped and
                                    // repositioned instead of simply returning.
                                    if (this._bCancelled)
                                    {
                                        this.StopPrint();
                                        this.Reposition();
                                        try
                                        {
                                            base.BeginInvoke(this.updateBtn, new object[]
                                            {
                                                MultiLanguage.GetContorlText(CLOSE)
                                            });
                                        }
                                        catch
                                        {
                                        }
                                        result = false;
                                    }
                                    else
                                    {
                                        try
                                        {
                                            base.BeginInvoke(this.updateBtn, new object[]
                                            {
                                                MultiLanguage.GetContorlText(STOP)
                                            });
                                        }
                                        catch
                                        {
                                        }
                                        // Both branches below send pages with printImage and
                                        // update the usage record in the same way. The paper-type
                                        // test only picks which of the two loops runs.
                                        if (Setting.PaperModel.PaperType == PaperType.一般)
                                        {
                                            for (int i2 = 0; i2 < this._allImages.Count; i2++)
                                            {
                                                // A failed page and a cancel are handled the same
                                                // way, but the cancel is checked only after the page
                                                // has been sent. Unlike the first family, an
                                                // exception from printImage is not caught here and
                                                // leaves DoPrint.
                                                if (!this.printImage(this._allImages[i2], this._allPageTapLengths[i2]) || this._bCancelled)
                                                {
                                                    this.StopPrint();
                                                    this.Reposition();
                                                    try
                                                    {
                                                        base.BeginInvoke(this.updateBtn, new object[]
                                                        {
                                                            MultiLanguage.GetContorlText(CLOSE)
                                                        });
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    result = false;
                                                    return result;
                                                }
                                                ShareMemery.PCUserAction.PrintLength += this._currentprintPageLength;
                                                ShareMemery.PCUserAction.PrintLabelCount += 1;
                                            }
                                        }
                                        else
                                        {
                                            for (int i2 = 0; i2 < this._allImages.Count; i2++)
                                            {
                                                if (!this.printImage(this._allImages[i2], this._allPageTapLengths[i2]) || this._bCancelled)
                                                {
                                                    this.StopPrint();
                                                    this.Reposition();
                                                    try
                                                    {
                                                        base.BeginInvoke(this.updateBtn, new object[]
                                                        {
                                                            MultiLanguage.GetContorlText(CLOSE)
                                                        });
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    result = false;
                                                    return result;
                                                }
                                                ShareMemery.PCUserAction.PrintLength += this._currentprintPageLength;
                                                ShareMemery.PCUserAction.PrintLabelCount += 1;
                                            }
                                        }
                                        // After all pages are sent, the status is polled every 100
                                        // ms until the printer reports PrtSta 0. Only a failed
                                        // query or a reported error leaves this loop early; there
                                        // is no time limit.
                                        while (true)
                                        {
                                            // The sleep comes first, so the printer has 100 ms
                                            // before every inquiry, including the first one.
                                            Thread.Sleep(100);
                                            if (!this.SendCmd(this.CMD_INQUIRY_STA, 0))
                                            {
                                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                                                result = false;
                                                return result;
                                            }
                                            // DevCheckErrMsg is passed true here, while printing
                                            // is under way, and false in the checks before the
                                            // start. An error stops and repositions the device
                                            // before returning false.
                                            if (this.DevCheckErrMsg(true))
                                            {
                                                this.StopPrint();
                                                this.Reposition();
                                                try
                                                {
                                                    base.BeginInvoke(this.updateBtn, new object[]
                                                    {
                                                        MultiLanguage.GetContorlText(CLOSE)
                                                    });
                                                }
                                                catch
                                                {
                                                }
                                                result = false;
                                                return result;
                                            }
                                            // For example, a three-page job leaves this loop on
                                            // the first inquiry that shows PrtSta 0. The page
                                            // count is not compared until after the loop.
                                            if (this._ptFlag.FSTA_REG.PrtSta == 0)
                                            {
                                                break;
                                            }
                                        }
                                        try
                                        {
                                            base.BeginInvoke(this.updateBtn, new object[]
                                            {
                                                MultiLanguage.GetContorlText(CLOSE)
                                            });
                                        }
                                        catch
                                        {
                                        }
                                        // Success again depends on _nPagePrinted, which the
                                        // page-sending code advances, matching the page count.
                                        if (this._nPagePrinted == this._printPageCnt)
                                        {
                                            this.SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                                            result = true;
                                        }
                                        else
                                        {
                                            // Both messages end in a false result. They differ
                                            // only in whether PrtSta was 0 at the last inquiry.
                                            if (this._ptFlag.FSTA_REG.PrtSta == 0)
                                            {
                                                this.SetMsg(MultiLanguage.GetContorlText("打印终止"), string.Empty);
                                            }
                                            else
                                            {
                                                this.SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                                            }
                                            result = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return result;
                }
                // Within the SP family, type 8230 is handled differently. It uses a status inquiry
                // and a ribbon read instead of the check-device command, skips the material
                // command and StartSP, and decides when to finish by its RAM-full flags.
                if (UsbCtrlFunc.IsSP(this._devtype))
                {
                    // The SP family loads the same five codes as the LCP block below: 16 for
                    // buffer full, 18 for inquiry, 19 for start, 20 for stop and 24 for check
                    // device.
                    this.CMD_BUF_FULL = 16;
                    this.CMD_INQUIRY_STA = 18;
                    this.CMD_STATR_PRINT = 19;
                    this.CMD_STOP_PRINT = 20;
                    this.CMD_CHECK_DEVICE = 24;
                    if (this._devtype == 8230)
                    {
                        this.SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
                        if (!this.SendCmd(this.CMD_INQUIRY_STA, 0))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            result = false;
                            return result;
                        }
                        // IsBusy is read from _SP600Flag straight after the inquiry, with no
                        // WaitComOk in between.
                        if (this._SP600Flag.IsBusy)
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("系统忙!"));
                            result = false;
                            return result;
                        }
                        if (this.DevCheckErrMsg(false))
                        {
                            result = false;
                            return result;
                        }
                        // A false return from SP600ReadRib ends the job with no message from this
                        // method.
                        if (!this.SP600ReadRib())
                        {
                            result = false;
                            return result;
                        }
                    }
                    else
                    {
                        this.SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
                        if (!this.SendCmd(this.CMD_CHECK_DEVICE, 0))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            result = false;
                            return result;
                        }
                        if (!(result = this.WaitComOk()))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("设备检测命令超时"));
                            return result;
                        }
                        if (this.DevCheckErrMsg(false))
                        {
                            result = false;
                            return result;
                        }
                        // A roller flagged as needing cleaning blocks the job and triggers the
                        // needClr callback; nothing is sent to the printer.
                        if (this._SPFlag.mStaReg.QjgNeedClr)
                        {
                            this.SetMsg(MultiLanguage.GetContorlText("清洁辊需要清洁"), string.Empty);
                            try
                            {
                                // needClr is invoked with no arguments, and any exception from
                                // BeginInvoke is swallowed as with the caption updates.
                                base.BeginInvoke(this.needClr, null);
                            }
                            catch
                            {
                            }
                            result = false;
                            return result;
                        }
                    }
                    // SP printing always uses a vertical offset of 0, whatever the settings held.
                    Setting.VOffset = 0;
                    // Every SP type, 8230 included, uses 672 dots per line.
                    this.CurrentSetting.MaxDotValue = 672;
                    if (this._devtype != 8230)
                    {
                        // Command 26 sets the material code for the chosen paper type and must
                        // come before StartSP.
                        if (!this.SendCmd(26, this.GetSPMaterialTypeCode(Setting.PaperModel.PaperType)))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("设置材料失败！"));
                            result = false;
                            return result;
                        }
                        this.SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
                        // The start step for SP is a single StartSP call. No separate WaitComOk or
                        // WaitDevRun follows it in this method.
                        if (!this.StartSP())
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                            result = false;
                            return result;
                        }
                        try
                        {
                            // Right after the start, the caption is set to the close text, not the
                            // stop text the other families use. Type 8230 gets no caption change
                            // at this point.
                            base.BeginInvoke(this.updateBtn, new object[]
                            {
                                MultiLanguage.GetContorlText(CLOSE)
                            });
                        }
                        catch
                        {
                        }
                    }
                    // Type 8230 reaches this loop without any material or start command from this
                    // method, straight after its ribbon read.
                    for (int i = 0; i < this._allImages.Count; i++)
                    {
                        // As in the LP path, the cancel is checked after each page, and an
                        // exception from SPPrintImage is not caught.
                        if (!this.SPPrintImage(this._allImages[i], this._allPageTapLengths[i]) || this._bCancelled)
                        {
                            this.StopPrint();
                            this.Reposition();
                            try
                            {
                                base.BeginInvoke(this.updateBtn, new object[]
                                {
                                    MultiLanguage.GetContorlText(CLOSE)
                                });
                            }
                            catch
                            {
                            }
                            result = false;
                            return result;
                        }
                        ShareMemery.PCUserAction.PrintLength += this._currentprintPageLength;
                        ShareMemery.PCUserAction.PrintLabelCount += 1;
                    }
                    this.SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                    // The finishing poll has no time limit. Other SP types leave when PrtSta
                    // clears or when the device page count reaches the job count; type 8230 leaves
                    // once both RAM buffers report empty.
                    while (true)
                    {
                        Thread.Sleep(100);
                        if (!this.SendCmd(this.CMD_INQUIRY_STA, 0))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            result = false;
                            return result;
                        }
                        // For types other than 8230, a cleared PrtSta breaks out without StopPrint
                        // or Reposition. The other two exits stop and reposition the device first.
                        if (!this._SPFlag.fStaReg.PrtSta && this._devtype != 8230)
                        {
                            break;
                        }
                        // For 8230 the loop keeps polling while either RAM flag is set. It stops
                        // and repositions once both are clear.
                        if (!this._SP600Flag.IsRAM1Full && !this._SP600Flag.IsRAM2Full && this._devtype == 8230)
                        {
                            this.StopPrint();
                            this.Reposition();
                            try
                            {
                                base.BeginInvoke(this.updateBtn, new object[]
                                {
                                    MultiLanguage.GetContorlText(CLOSE)
                                });
                            }
                            catch
                            {
                            }
                            break;
                        }
                        // pPageCnt is compared with >=, so a device count above the job count also
                        // ends the wait. For example, with 4 pages the loop ends once pPageCnt
                        // reaches 4.
                        if (this._SPFlag.pPageCnt >= this._printPageCnt && this._devtype != 8230)
                        {
                            this.StopPrint();
                            this.Reposition();
                            try
                            {
                                base.BeginInvoke(this.updateBtn, new object[]
                                {
                                    MultiLanguage.GetContorlText(CLOSE)
                                });
                            }
                            catch
                            {
                            }
                            break;
                        }
                    }
                    try
                    {
                        base.BeginInvoke(this.updateBtn, new object[]
                        {
                            MultiLanguage.GetContorlText(CLOSE)
                        });
                    }
                    catch
                    {
                    }
                    // Success is measured by _nSPPagePrinted, which is not the counter used by the
                    // other families.
                    if (this._nSPPagePrinted == this._printPageCnt)
                    {
                        this.SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                        result = true;
                    }
                    else
                    {
                        // The device's pPageCnt plays no part in this test. A shortfall returns
                        // false without a message.
                        result = false;
                    }
                    return result;
                }
                // The LCP family is the only one here with colour layers, repeat passes and
                // separate half and full cuts. It ends each path that has started printing with
                // command 66.
                if (UsbCtrlFunc.IsLCP(this._devtype))
                {
                    this.CMD_BUF_FULL = 16;
                    this.CMD_INQUIRY_STA = 18;
                    this.CMD_STATR_PRINT = 19;
                    this.CMD_STOP_PRINT = 20;
                    this.CMD_CHECK_DEVICE = 24;
                    // Tape width selects the dot count, the DPI and the A1/A2 options. Any width
                    // other than 160 or 320 keeps the values already in CurrentSetting.
                    if (Setting.PaperModel.TapeWidth == 160f)
                    {
                        this.CurrentSetting.MaxDotValue = 1824;
                        this.CurrentSetting.Dpi = 11.8f;
                        this.CurrentSetting.Option.A1 = 42.12f;
                        this.CurrentSetting.Option.A2 = 135f;
                    }
                    else if (Setting.PaperModel.TapeWidth == 320f)
                    {
                        // The 320 tape also writes DPI_PY, DPI_PX, DPI_CY and DPI_CX and calls
                        // GetLCP8320HeatTime. The 160 tape leaves those options as they were.
                        this.CurrentSetting.MaxDotValue = 2432;
                        this.CurrentSetting.Dpi = 8f;
                        this.CurrentSetting.Option.DPI_PY = 8f;
                        this.CurrentSetting.Option.DPI_PX = 8f;
                        this.CurrentSetting.Option.DPI_CY = 8f;
                        this.CurrentSetting.Option.DPI_CX = 8f;
                        this.CurrentSetting.Option.A1 = 80f;
                        this.CurrentSetting.Option.A2 = 200f;
                        this.GetLCP8320HeatTime();
                    }
                    this.SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), string.Empty);
                    if (!this.SendCmd(this.CMD_CHECK_DEVICE, 0))
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                        result = false;
                        return result;
                    }
                    // The fixed 300 ms pause comes between the check-device command and the wait
                    // for its completion.
                    Thread.Sleep(300);
                    if (!(result = this.WaitComOk()))
                    {
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("设备检测命令超时"));
                        return result;
                    }
                    if (this.DevCheckErrMsg(false))
                    {
                        result = false;
                        return result;
                    }
                    // The result of command 65 is not checked. GetPrintAdjust runs either way.
                    this.SendCmd(65);
                    // The vertical offset comes from the printer's own adjustment value, read
                    // after command 65.
                    this.CurrentSetting.VOffset = this.GetPrintAdjust();
                    if (!this.CurrentSetting.Option.ChromaticPrinting)
                    {
                        // Monochrome pages are sent only for PrintOnly or PrintAndCut. With
                        // CutOnly no page is sent, and the job goes straight to the status wait
                        // and the cut steps.
                        if (this.CurrentSetting.Option.Method == OutputtingMethod.PrintOnly || this.CurrentSetting.Option.Method == OutputtingMethod.PrintAndCut)
                        {
                            // A job whose tape lengths add up to more than 500 is forced to a
                            // single pass, whatever repeat count was set.
                            if (this._allPageTapLengths.Sum() > 500f)
                            {
                                // For example, three pages of 200 add up to 600, so PrintRepeat
                                // becomes 1 even if it was 3. Two pages of 250 add up to exactly
                                // 500 and keep the set count.
                                this.CurrentSetting.Option.PrintRepeat = 1;
                            }
                            // n counts passes, and each pass sends every page again.
                            int n = 0;
                            while (n < this.CurrentSetting.Option.PrintRepeat)
                            {
                                // A failed command 67 returns with no message and no stop command.
                                if (!this.SendCmd(67))
                                {
                                    result = false;
                                    return result;
                                }
                                // Each pass starts with command 67 and waits for the label reset
                                // to finish, so a repeat begins from the same position.
                                if (this.WaitLabelResetOver() != 0)
                                {
                                    // WaitLabelResetOver returns 0 on success, and any other value
                                    // ends the job without a message.
                                    result = false;
                                    return result;
                                }
                                // StartLCP returns an int, and only 1 counts as success. A failure
                                // here sends no stop and no command 66.
                                if (this.StartLCP() != 1)
                                {
                                    this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                                    result = false;
                                    return result;
                                }
                                // _bPrintingStarted is set only once StartLCP has succeeded for
                                // this pass.
                                this._bPrintingStarted = true;
                                try
                                {
                                    base.BeginInvoke(this.updateBtn, new object[]
                                    {
                                        MultiLanguage.GetContorlText(STOP)
                                    });
                                }
                                catch
                                {
                                }
                                for (int i = 0; i < this._allImages.Count; i++)
                                {
                                    // In this monochrome path each page goes out with its own tape
                                    // length, taken from the same index.
                                    if (!this.LCPPrintImage(this._allImages[i], this._allPageTapLengths[i]) || this._bCancelled)
                                    {
                                        // Every abort after printing has started ends with command
                                        // 66, just as the normal end of the job does.
                                        this.StopPrint();
                                        this.Reposition();
                                        this.SendCmd(66);
                                        try
                                        {
                                            base.BeginInvoke(this.updateBtn, new object[]
                                            {
                                                MultiLanguage.GetContorlText(CLOSE)
                                            });
                                        }
                                        catch
                                        {
                                        }
                                        result = false;
                                        return result;
                                    }
                                    // The usage record counts the page's tape length here, not
                                    // _currentprintPageLength as the other families do.
                                    ShareMemery.PCUserAction.PrintLength += (int) this._allPageTapLengths[i];
                                    ShareMemery.PCUserAction.PrintLabelCount += 1;
                                }
                                // The wait between passes runs only when there is more than one
                                // pass, and a failed wait aborts the remaining passes.
                                if (this.CurrentSetting.Option.PrintRepeat > 1 && this.ChromaticPrintingWait() != 1)
                                {
                                    this.StopPrint();
                                    this.Reposition();
                                    this.SendCmd(66);
                                    try
                                    {
                                        base.BeginInvoke(this.updateBtn, new object[]
                                        {
                                            MultiLanguage.GetContorlText(CLOSE)
                                        });
                                    }
                                    catch
                                    {
                                    }
                                    result = false;
                                    return result;
                                }
                                n++;
                            }
                        }
                    }
                    else
                    {
                        // Colour printing produces one label from several colour layers, so
                        // progress shows one page in total.
                        try
                        {
                            base.BeginInvoke(this.updatePrtContIn, new object[]
                            {
                                Convert.ToString(1)
                            });
                            base.BeginInvoke(this.updatePrtCnt, new object[]
                            {
                                Convert.ToString(0)
                            });
                        }
                        catch
                        {
                        }
                        // k walks every colour layer. _allImages, _allColors and _allColorNames
                        // are indexed together, so they must hold the same number of entries.
                        for (int k = 0; k < this._allImages.Count; k++)
                        {
                            // The page count is reset to 1 before each layer.
                            this._printPageCnt = 1;
                            // A null entry is a colour with no content; it is skipped without
                            // checking the ribbon.
                            if (this._allImages[k] == null)
                            {
                                continue;
                            }
                            // Command 14 is sent for each non-null layer. A failed read returns
                            // without StopPrint or command 66, even after earlier layers have
                            // printed.
                            if (!this.SendCmd(14))
                            {
                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("读取色带失败!"));
                                result = false;
                                return result;
                            }
                            // Command 14 reads the installed ribbon into _btAnswer, and its colour
                            // is compared with the colour this layer needs. Cancel aborts the job
                            // and Ignore skips the layer. Any other answer prints the layer
                            // without reading the ribbon again.
                            if (RibInfo.FromBytes(this._btAnswer).Color != this.Color2Enum(this._allColors[k]))
                            {
                                // The prompt text joins the colour name from _allColorNames[k]
                                // into the request, and the colour from _allColors[k], converted
                                // by Color2Enum, is passed as the third argument.
                                DialogResult dialogResult = this.ShowMsgBox("请更换【" + this._allColorNames[k] + "】色带！", MessageBoxButtons.RetryCancel, this.Color2Enum(this._allColors[k]));
                                if (dialogResult == DialogResult.Cancel)
                                {
                                    this.StopPrint();
                                    this.Reposition();
                                    this.SendCmd(66);
                                    try
                                    {
                                        base.BeginInvoke(this.updateBtn, new object[]
                                        {
                                            MultiLanguage.GetContorlText(CLOSE)
                                        });
                                    }
                                    catch
                                    {
                                    }
                                    result = false;
                                    return result;
                                }
                                if (dialogResult == DialogResult.Ignore)
                                {
                                    continue;
                                }
                            }
                            // StartLCP runs once per layer, so each colour layer is started as its
                            // own print run.
                            if (this.StartLCP() != 1)
                            {
                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                                result = false;
                                return result;
                            }
                            this._bPrintingStarted = true;
                            try
                            {
                                base.BeginInvoke(this.updateBtn, new object[]
                                {
                                    MultiLanguage.GetContorlText(STOP)
                                });
                            }
                            catch
                            {
                            }
                            // Every layer is printed with the first page's tape length, because
                            // all layers belong to the same label.
                            if (!this.LCPPrintImage(this._allImages[k], this._allPageTapLengths[0]) || this._bCancelled)
                            {
                                this.StopPrint();
                                this.Reposition();
                                this.SendCmd(66);
                                try
                                {
                                    base.BeginInvoke(this.updateBtn, new object[]
                                    {
                                        MultiLanguage.GetContorlText(CLOSE)
                                    });
                                }
                                catch
                                {
                                }
                                result = false;
                                return result;
                            }
                            // The device must finish each layer before the next ribbon check. A
                            // failed wait aborts the job.
                            if (this.ChromaticPrintingWait() != 1)
                            {
                                this.StopPrint();
                                this.Reposition();
                                this.SendCmd(66);
                                try
                                {
                                    base.BeginInvoke(this.updateBtn, new object[]
                                    {
                                        MultiLanguage.GetContorlText(CLOSE)
                                    });
                                }
                                catch
                                {
                                }
                                result = false;
                                return result;
                            }
                        }
                        // The usage record is overwritten with one label of the first page's
                        // length, however many layers were printed.
                        ShareMemery.PCUserAction.PrintLength = (int) this._allPageTapLengths[0];
                        // Ignored and null layers do not change these totals, since both fields
                        // are overwritten rather than added to.
                        ShareMemery.PCUserAction.PrintLabelCount = 1;
                    }
                    this.SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                    // The monochrome path, the colour path and a CutOnly job all reach this wait
                    // before any cutting.
                    while (true)
                    {
                        if (!this.SendCmd(this.CMD_INQUIRY_STA, 0))
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            result = false;
                            return result;
                        }
                        // FSTA_REG bit12 stays set while printing. The UI keeps pumping messages
                        // through DoEvents during the wait, and there is no time limit.
                        if (this._LCPFlag.FSTA_REG.bit12 == 0)
                        {
                            break;
                        }
                        Thread.Sleep(300);
                        Application.DoEvents();
                    }
                    // _printPageCnt is set to the number of tape lengths. After a colour job this
                    // replaces the 1 set before each layer.
                    this._printPageCnt = this._allPageTapLengths.Count;
                    // Half cutting runs for CutOnly or PrintAndCut, or when CutPrintableArea is
                    // set.
                    if (this.CurrentSetting.Option.Method == OutputtingMethod.CutOnly || this.CurrentSetting.Option.Method == OutputtingMethod.PrintAndCut || this.CurrentSetting.Option.CutPrintableArea)
                    {
                        // StartHalfCut returns 1 on success. A failure returns with a message but
                        // without command 66.
                        if (this.StartHalfCut() != 1)
                        {
                            this.SetMsg(string.Empty, MultiLanguage.GetContorlText("启动半切已失败！"));
                            result = false;
                            return result;
                        }
                        // Unlike the print aborts, a failed or cancelled half cut stops only the
                        // half cut and sends 66, with no StopPrint or Reposition.
                        if (!this.LCPHalfCut() || this._bCancelled)
                        {
                            this.StopHalfCut();
                            this.SendCmd(66);
                            try
                            {
                                base.BeginInvoke(this.updateBtn, new object[]
                                {
                                    MultiLanguage.GetContorlText(CLOSE)
                                });
                            }
                            catch
                            {
                            }
                            result = false;
                            return result;
                        }
                        this.SetMsg(MultiLanguage.GetContorlText("半切中..."), string.Empty);
                        while (true)
                        {
                            if (!this.SendCmd(this.CMD_INQUIRY_STA, 0))
                            {
                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                                result = false;
                                return result;
                            }
                            // Bit13 clearing before bits 0 to 2 have cleared means the half cut
                            // ended early, which is reported as an abort.
                            if (this._LCPFlag.FSTA_REG.bit13 == 0)
                            {
                                this.SetMsg(MultiLanguage.GetContorlText("半切被终止！"), string.Empty);
                                result = false;
                                return result;
                            }
                            // Bits 0, 1 and 2 all at 0 mark the half cut as done, and the half-cut
                            // mode must then be stopped explicitly.
                            if (this._LCPFlag.FSTA_REG.bit0 == 0 && this._LCPFlag.FSTA_REG.bit1 == 0 && this._LCPFlag.FSTA_REG.bit2 == 0)
                            {
                                this.SetMsg(MultiLanguage.GetContorlText("半切完成！"), string.Empty);
                                if (this.StopHalfCut() != 1)
                                {
                                    this.SetMsg(string.Empty, MultiLanguage.GetContorlText("终止半切失败!"));
                                    result = false;
                                    return result;
                                }
                                break;
                            }
                            // A cancel is seen only after both status tests, so a half cut that
                            // finished in the same inquiry still completes. A cancel here does not
                            // send command 66.
                            if (this._bCancelled)
                            {
                                this.StopHalfCut();
                                result = false;
                                return result;
                            }
                            // This wait calls no DoEvents, unlike the print wait and the full-cut
                            // wait.
                            Thread.Sleep(300);
                        }
                    }
                    // This assignment runs whether or not a half cut was done, so both paths reach
                    // the reset wait with the same count.
                    this._printPageCnt = this._allPageTapLengths.Count;
                    // The label reset must be over before a full cut or the final command 71.
                    if (this.WaitLabelResetOver() != 0)
                    {
                        result = false;
                        return result;
                    }
                    // AutoFullCut alone decides the full cut. It does not depend on the output
                    // method that governed printing and the half cut.
                    if (this.CurrentSetting.Option.AutoFullCut)
                    {
                        // A failed StartFullCut returns with no message and without command 66.
                        if (this.StartFullCut() != 1)
                        {
                            result = false;
                            return result;
                        }
                        if (!this.LCPFullCut() || this._bCancelled)
                        {
                            this.StopFullCut();
                            this.SendCmd(66);
                            try
                            {
                                base.BeginInvoke(this.updateBtn, new object[]
                                {
                                    MultiLanguage.GetContorlText(CLOSE)
                                });
                            }
                            catch
                            {
                            }
                            result = false;
                            return result;
                        }
                        while (true)
                        {
                            if (!this.SendCmd(this.CMD_INQUIRY_STA, 0))
                            {
                                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                                result = false;
                                return result;
                            }
                            // The full-cut message is set on every inquiry, not once before the
                            // loop as for the half cut.
                            this.SetMsg(MultiLanguage.GetContorlText("全切中..."), string.Empty);
                            // Bit14 plays the same role for the full cut that bit13 plays for the
                            // half cut.
                            if (this._LCPFlag.FSTA_REG.bit14 == 0)
                            {
                                this.SetMsg(MultiLanguage.GetContorlText("全切被终止！"), string.Empty);
                                result = false;
                                return result;
                            }
                            if (this._LCPFlag.FSTA_REG.bit0 == 0 && this._LCPFlag.FSTA_REG.bit1 == 0 && this._LCPFlag.FSTA_REG.bit2 == 0)
                            {
                                this.SetMsg(MultiLanguage.GetContorlText("全切完成！"), string.Empty);
                                // A failure to stop the full cut is only reported; the job still
                                // goes on to command 71.
                                if (!this.StopFullCut())
                                {
                                    this.SetMsg(string.Empty, MultiLanguage.GetContorlText("终止全切失败！"));
                                }
                                break;
                            }
                            if (this._bCancelled)
                            {
                                this.StopFullCut();
                                result = false;
                                return result;
                            }
                            Thread.Sleep(300);
                            Application.DoEvents();
                        }
                    }
                    // Command 71 followed by another reset wait ends the job before the final
                    // command 66.
                    if (!this.SendCmd(71))
                    {
                        // A failed command 71 is reported with a general command-failure message
                        // and sends no command 66.
                        this.SetMsg(string.Empty, MultiLanguage.GetContorlText("命令失败!"));
                        result = false;
                        return result;
                    }
                    if (this.WaitLabelResetOver() != 0)
                    {
                        result = false;
                        return result;
                    }
                    // The result of the final command 66 is not checked. The caption is reset
                    // either way.
                    this.SendCmd(66);
                    try
                    {
                        base.BeginInvoke(this.updateBtn, new object[]
                        {
                            MultiLanguage.GetContorlText(CLOSE)
                        });
                    }
                    catch
                    {
                    }
                    // Success requires _printPageCnt to be at or below zero. This method sets it
                    // to the page count just before the cut steps and never lowers it.
                    if (this._printPageCnt <= 0)
                    {
                        this.SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    return result;
                }
                // A device type outside the four families reaches here. The usage record then
                // holds the template size and material, while PrintLength and PrintLabelCount are
                // still 0.
                result = true;
                return result;
            }
            // Only the two failed pre-checks, no device or a type mismatch, arrive at this return.
            return result;
        }
    }
}
