/*
 * Routes one print job from the OEM print form to the code for the attached printer family and
 * reports success or failure. DoPrint first prepares shared form state: the print record, the
 * command queue, the cancel flag, page counters and usage statistics in PCUserAction. It then
 * opens the printer and tests device types and device paths in a fixed order. A BP probe block
 * refines the language, model and DPI settings, and each matching family branch after it returns
 * the job's result. Any command language other than NONE sends pages through ProcessPrintPages or
 * the SP850Pro ZPL sender. The other families delegate to their own senders or stream images
 * inline, and progress reaches the UI through SafeBeginInvoke and SetMsg.
 */
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Newtonsoft.Json.Bson;
using System.Drawing.Imaging;

namespace Vellevia.UsbDev {
    public partial class frmOEMPrintCrt : Form {
        /// <summary>
        /// Sends one print job to whichever printer family is attached, choosing a path by device
        /// type or device path. Returns true only when that path reports success; when no path
        /// matches or an exception is swallowed, the method falls through to the final return and
        /// reports failure. The finally block always clears realtime status polling and closes the
        /// printer, whichever path returned.
        /// </summary>
        private bool DoPrint(PrintSettingsVO setting, List<Image> printImgs) {
            // Setup in this block is best-effort. A failure is passed to CommonUtil.Report and the
            // job still goes on, so PrintRecord or cmdQueue can remain null past this point if
            // their construction threw.
            try {
                // PrintRecord is built only when none exists yet, so a record left from an earlier
                // call keeps its old snapshot. It stores CurrentSetting and, when PrintSetting is
                // set, its ProjectVO, each as a JSON string.
                if (PrintRecord == null) {
                    PrintRecord = new PrintRecord();
                    PrintRecord.PrintSetting = JsonConvert.SerializeObject(CurrentSetting);
                    if (PrintSetting != null) {
                        PrintRecord.ProjectVO = JsonConvert.SerializeObject(PrintSetting.ProjectVO);
                    }
                }
                // The command history queue is created once with a capacity of 1000 entries and
                // reused on later calls.
                if (cmdQueue == null) {
                    cmdQueue = new FixedSizeQueue<string>(1000);
                }
            } catch (Exception ex) {
                CommonUtil.Report(ex);
            }

            // The cancel flag is cleared before any device is touched. The branches below check
            // _bCancelled, so a cancel left over from a previous job would otherwise stop this one
            // at its first check.
            _bCancelled = false;

            try {
                // The button label is posted to the UI thread through SafeBeginInvoke, and any
                // exception is ignored so the job goes on.
                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            } catch {
            }

            try {
                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            } catch {

            }

            // This early return needs both conditions: no images, and either no PrintSetting or a
            // PrintCount of 0. It comes before the try/finally, so ClosePrinter is not called;
            // OpenPrinter has not run yet at this point.
            if ((printImgs == null || printImgs.Count == 0) && (PrintSetting == null || PrintCount == 0)) {
                return false;
            }

            try {
                try {
                    // Both DPI axes start from the setting's single Dpi value. The BP probe below
                    // can replace them with values read from the device.
                    DPI_X = DPI_Y = CurrentSetting.Dpi;
                    // _printPageCnt is the number of pages still to print from _printPageIndex on.
                    // When there are images, PrintCount is first raised to cover them: PrintCount
                    // 4, 3 images and index 2 give PrintCount max(4, 5) = 5 and _printPageCnt 3.
                    // Math.Max keeps the count at 0 when the index is already past PrintCount.
                    if (_allImages.Count == 0) {
                        _printPageCnt = Math.Max(0, PrintCount - _printPageIndex);
                    } else {
                        PrintCount = Math.Max(PrintCount, _allImages.Count + _printPageIndex);
                        _printPageCnt = Math.Max(0, PrintCount - _printPageIndex);
                    }

                    try {
                        // The UI total and the sent counter are reset, and _nTransfered starts
                        // again at 0 for this job.
                        SafeBeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                        _nTransfered = 0;
                        SafeBeginInvoke(updatePrtCnt, new object[] { "0" });
                    } catch {
                    }

                    // These are the usage statistics for this job. The template size is truncated
                    // to int. Length and label count start at 0 and are added to per label in the
                    // inline branches below.
                    PCUserAction.TemplateWidth = (int)setting.PaperModel.Width;
                    PCUserAction.TemplateHeight = (int)setting.PaperModel.Height;
                    PCUserAction.UserId = ID;
                    PCUserAction.PrintLength = 0;
                    PCUserAction.PrintLabelCount = 0;
                    // The paper type is mapped to a material category. Only TapeRect, Wrist and
                    // Continuous get their own category; every other type, including CarveFlat and
                    // unknown values, ends up as plain Label.
                    switch (setting.PaperModel.PaperType) {
                        case PaperType.Label:
                        case PaperType.LabelHanging:
                        case PaperType.LabelMultiple:
                        case PaperType.Tube:
                        case PaperType.RectangularPipe:
                        case PaperType.HangNickeLabel:
                        case PaperType.Self_laminating2:
                        case PaperType.Self_laminating3:
                            PCUserAction.MaterialType = E_MateriaType.Label;
                            break;

                        case PaperType.TapeRect:
                            PCUserAction.MaterialType = E_MateriaType.Label_Tape;
                            break;
                        case PaperType.Wrist:
                            PCUserAction.MaterialType = E_MateriaType.Label_Wristband;
                            break;
                        case PaperType.Continuous:
                            PCUserAction.MaterialType = E_MateriaType.Label_Continuous;
                            break;
                        case PaperType.CarveFlat:
                            PCUserAction.MaterialType = E_MateriaType.Label;
                            break;

                        default:
                            PCUserAction.MaterialType = E_MateriaType.Label;
                            break;
                    }

                    //检查并打开设备
                    if (!OpenPrinter()) {
                        // This return is inside the try, so the finally block still clears
                        // realtimeState and calls ClosePrinter.
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("无可用设备！"));
                        return false;
                    }

                    // T5080 is checked first and takes the whole job, before any BP probing or
                    // RFID setup below.
                    if (UsbCtrlFunc.IsT5080(_devtype)) {
                        return T5080DoPrint();
                    }

                    // BP devices are probed before the branch choice. The block checks readiness,
                    // then asks for the command language, model and DPI. The answers go into
                    // ProgrammingLanguage, _devtype, CurrentSetting and DPI_X/DPI_Y, which decide
                    // the path taken further down. The block returns only on failure; on success
                    // it falls through.
                    if (UsbCtrlFunc.IsBPVellevia(_devtype)) {
                        _bpDataSendBlockedByPause = false; // 新任务开始时重置
                        SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), String.Empty);
                        if (ValidationUtil.IsUsbPort(_strDevPath)) {
                            realtimeState = false; //待机状态USB口无数据返回会阻塞
                        }
                        // TP3000BulkReadClear runs only while realtime status is still on. After
                        // the previous line, that excludes USB ports.
                        if (realtimeState) {
                            TP3000BulkReadClear();
                        }
                        // The printed count is saved here and put back after the status and
                        // identity queries below. The job therefore starts from this value,
                        // whatever those exchanges leave in _nPagePrinted.
                        int nPageTmp = _nPagePrinted;
                        if (!CanSendBPPrintData()) {
                            return false;
                        }
                        // The refresh command goes out with BuildRefreshStaData(0) before the
                        // readiness wait. The same command with 1 starts realtime status further
                        // down, and with 0 again ends it after the transfer.
                        if (!TP3000SendCmd(TP3000_CMD_REFRESH_STA, 0, BuildRefreshStaData(0))) {
                            SetMsg(String.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                            return false;
                        }
                        // The readiness wait runs up to 20 polls 50 ms apart, about one second in
                        // all. It ends early when the status command fails, when CmdExeSta is
                        // clear, or on cancel. Running out of polls is not an error here;
                        // DevCheckErrMsg decides what happens next.
                        int nWaitDevReadyCnt = 20;
                        nWaitDevReadyCnt = 20; //1000/50
                        while (nWaitDevReadyCnt > 0) {
                            Thread.Sleep(50);
                            if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null)) {
                                break;
                            }
                            if (!_TP3000ptFlag.mSta.CmdExeSta) {
                                break;
                            }
                            if (_bCancelled) {
                                break;
                            }
                            nWaitDevReadyCnt--;
                        }
                        // A true result from DevCheckErrMsg ends the job here with false, before
                        // the heat table is built or any data is sent.
                        if (DevCheckErrMsg(false)) return false;

                        // 根据配置构建热敏打印数据表.
                        PrepareBPTableHeat();
                        if (ValidationUtil.IsSerialPort(_strDevPath) || ValidationUtil.IsNetPort(_strDevPath)) {
                            // 2024-9-27 无 RFID 标签提示设备改为该指令.
                            TP3000SendCmd(98, 0, new byte[] { 0x01, 0x00 });
                        }
                        // The first byte of the reply to command 0x61 selects the command
                        // language, and the second byte is stored in nVersionForLanguage. Values 0
                        // to 3 select NONE, ZPL, TSPL and CPCL, and any other value falls back to
                        // ZPL. With no reply, or a reply under two bytes, ProgrammingLanguage
                        // keeps the value it already had.
                        int nUseLanguage = 0;
                        int nVersionForLanguage = 0;
                        byte[] tmpret = TP3000SendCmdReturn(0x61, 0, null, 20);
                        if (tmpret != null && tmpret.Length > 1) {
                            nUseLanguage = tmpret[0];
                            nVersionForLanguage = tmpret[1];
                            switch (nUseLanguage) {
                                case 0:// none
                                    ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.NONE;
                                    break;

                                case 1: // ZPL
                                    ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.ZPL;
                                    break;
                                case 2: // TSPL
                                    ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.TSPL;
                                    break;
                                case 3: // CPCL
                                    ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.CPCL;
                                    break;

                                default:
                                    ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.ZPL;
                                    break;
                            }
                        }
                        // Command 104 returns the model name as ASCII, with null bytes dropped and
                        // spaces trimmed; a reply of 10 bytes or fewer is ignored. When
                        // UsbCtrlFunc.GetBP_Type_Name knows the name, its id replaces _devtype.
                        // CurrentSetting.DevType is then set to _devtype either way.
                        tmpret = TP3000SendCmdReturn(104, 0, null, 20);
                        if (tmpret != null && tmpret.Length > 10) {
                            string tmpPrinterModel = System.Text.Encoding.ASCII.GetString(tmpret).Replace("\0", "").Trim();
                            string tmpName = string.Empty;
                            int tmpId = 0;
                            if (UsbCtrlFunc.GetBP_Type_Name(tmpPrinterModel, out tmpName, out tmpId)) {
                                _devtype = tmpId;
                            }
                            CurrentSetting.DevType = _devtype;
                            //20240612-打印模版使用界面选择的类型,选择型号后处理
                        }
                        //重新获取打印模式DPI配置信息
                        float fDpi = DPI_X;
                        tmpret = TP3000SendCmdReturn(99, 0, null, 20);
                        if (tmpret != null && tmpret.Length > 1) {
                            fDpi = (ushort)((tmpret[0] & 0xff) + ((tmpret[1] & 0xff) << 8)) / 100f;
                        }
                        // DPI_X and MaxDotValue are fixed for each DPI family. DPI_Y takes the
                        // device value only inside that family's open range (7 to 9, 11 to 13 or
                        // 22 to 25) and otherwise equals DPI_X. A 200 DPI device reporting 8.2
                        // prints with DPI_Y 8.2, while one reporting 0 uses 8. A device type in
                        // none of the three families keeps both values unchanged.
                        if (UsbCtrlFunc.IsBPDPI200(CurrentSetting.DevType)) {
                            DPI_X = 8;
                            CurrentSetting.MaxDotValue = 1248;
                            if (fDpi > 7 && fDpi < 9) {
                                DPI_Y = fDpi;
                            } else {
                                DPI_Y = DPI_X;
                            }
                        } else if (UsbCtrlFunc.IsBPDPI300(CurrentSetting.DevType)) {
                            DPI_X = 11.8f;
                            CurrentSetting.MaxDotValue = 1248;
                            if (fDpi > 11 && fDpi < 13) {
                                DPI_Y = fDpi;
                            } else {
                                DPI_Y = DPI_X;
                            }
                        } else if (UsbCtrlFunc.IsBPDPI600(CurrentSetting.DevType)) {
                            DPI_X = 23.6f;
                            CurrentSetting.MaxDotValue = 2496;
                            if (fDpi > 22 && fDpi < 25) {
                                DPI_Y = fDpi;
                            } else {
                                DPI_Y = DPI_X;
                            }
                        }

                        // The project is switched to the printer series of the device type, which
                        // may have just been updated, so later page building targets the detected
                        // model. This reads PrintSetting.ProjectVO directly.
                        this.PrintSetting.ProjectVO.ChangePrinter(UsbCtrlFunc.GetPrinterSeries(CurrentSetting.DevType));
                        _nPagePrinted = nPageTmp;
                    }
                    // Device type 13059 is handled as the SP850Pro with ZPL, and
                    // PrepareSP850ProZpl must succeed before any data is sent. The check runs for
                    // every device that reaches this point, not only BP ones.
                    bool blSP850ProISZPL = _devtype == 13059;
                    if (blSP850ProISZPL && !PrepareSP850ProZpl()) {
                        return false;
                    }

                    // Any language other than NONE sends the job through this branch, for every
                    // device that gets this far. ProgrammingLanguage is set above only for BP
                    // devices; for others, the path depends on the value the field already holds.
                    if (ProgrammingLanguage != HCreatePrintHelper.ProgrammingLanguage.NONE) {
                        bool tmpIsBPVellevia = UsbCtrlFunc.IsBPVellevia(_devtype);

                        _bpDataSendBlockedByPause = false; // 新任务开始时重置
                        _bpShowPrinted = false; // 新打印：从 0 开始，打印进度全程显示「已发送」
                        _nPageSent = 0;
                        _lastSentThrough = _printPageIndex;
                        // Only BP devices relabel the counter, first as the sent count. After a
                        // successful transfer the caption changes to the printed count.
                        if (tmpIsBPVellevia) {
                            SafeBeginInvoke(updatePrtCaption, new object[] { MultiLanguage.GetContorlText("已发送数量") });
                        }
                        try {
                            SafeBeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                            SafeBeginInvoke(updatePrtCnt, new object[] { "0" });
                        } catch {
                        }

                        // RFID 相关参数在开始打印前展开
                        RfidContents.Clear();
                        // RFID data is rebuilt for every job. RfidContents is cleared just above,
                        // and GetRFIDContents returns the source values, the layer config and the
                        // byte width. A null config means this job has no RFID data, and the list
                        // stays empty.
                        rfidLayerConfig = null;
                        int nRfidBytes = 0;
                        List<string> rfidSources = GetRFIDContents(out rfidLayerConfig, out nRfidBytes);
                        if (rfidLayerConfig != null) {
                            // One entry is made per absolute page from 0, not just from
                            // _printPageIndex, so the list can be indexed by page number. For
                            // example, index 2 with 3 pages to print gives 5 entries.
                            int rfidTotal = _printPageIndex + _printPageCnt;
                            if (rfidLayerConfig.IsSerialNumber) {
                                // In serial mode, each entry is the layer's starting content
                                // advanced by the page number n according to IncType. It is then
                                // formatted as hex or ASCII for nRfidBytes.
                                for (var n = 0; n < rfidTotal; n++) {
                                    string rfidText = ValidationUtil.IncrementSerial(ToRFIDDouble(rfidLayerConfig.Content), n, rfidLayerConfig.IncType);
                                    rfidText = rfidLayerConfig.WForm == DataTypeEnum.HexType
                                        ? ToRFIDHex(rfidText, nRfidBytes)
                                        : ToRFIDAsi(rfidText, nRfidBytes);
                                    RfidContents.Add(rfidText);
                                }
                            } else if (rfidLayerConfig.IsSharedVariable) {
                                nRfidBytes = 0; //RFID二次编码共享变量不固定长度.
                            } else {
                                // For non-serial content, page n takes source n, and pages past
                                // the end of the list reuse the last source. With 2 sources and 5
                                // pages, the indices used are 0, 1, 1, 1, 1.
                                for (var n = 0; n < rfidTotal; n++) {
                                    string rfidSource = rfidSources[Math.Max(Math.Min(n, rfidSources.Count - 1), 0)];
                                    RfidContents.Add(rfidLayerConfig.WForm == DataTypeEnum.HexType
                                        ? ToRFIDHex(rfidSource, nRfidBytes)
                                        : ToRFIDAsi(rfidSource, nRfidBytes));
                                }
                            }
                        }

                        SetMsg(MultiLanguage.GetContorlText("正在传输数据..."), String.Empty);
                        // The driver object is given the current PrintSetting before any page is
                        // sent.
                        printDriver_Device.printSetting = this.PrintSetting;
                        if (tmpIsBPVellevia) {
                            // BP devices are told how many pages to expect before any page data
                            // goes out.
                            SendBPPrintNumber(_printPageCnt);
                        }
                        // Realtime status is turned on only if the refresh command with 1
                        // succeeds. A first status read follows after 50 ms, and then
                        // TP3000BulkReadStateThread starts.
                        if (realtimeState) {
                            if (TP3000SendCmd(TP3000_CMD_REFRESH_STA, 0, BuildRefreshStaData(1))) {
                                Thread.Sleep(50);
                                TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null);
                                TP3000BulkReadStateThread();
                            }
                        }
                        // The SP850Pro ZPL sender and the general page sender share all the result
                        // handling below.
                        bool bRetVal = blSP850ProISZPL ? SP850ProSendZplPages() : ProcessPrintPages();
                        if (!bRetVal) {
                            // After a failed transfer, BP and SP850Pro devices get
                            // TP3000_CMD_SET_PRTOPT with 4 two seconds later. A send that was held
                            // back by a pause skips this command.
                            if ((UsbCtrlFunc.IsBPVellevia(_devtype) || blSP850ProISZPL) && !_bpDataSendBlockedByPause) {
                                Thread.Sleep(2000);
                                //结束打印
                                TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 4 });
                            }
                        } else {
                            // After a full transfer, BP and SP850Pro devices are watched until
                            // they finish. Other devices skip the wait and go straight to the
                            // count check below.
                            if (UsbCtrlFunc.IsBPVellevia(_devtype) || blSP850ProISZPL) {
                                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                                try {
                                    SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                                } catch {

                                }

                                if (tmpIsBPVellevia) {
                                    _bpShowPrinted = true;
                                    SafeBeginInvoke(updatePrtCaption, new object[] { MultiLanguage.GetContorlText("已打印数量") });
                                }
                                // Two seconds are allowed for printing to start. If the device
                                // still reports a page count of 0, two more seconds are added
                                // before polling begins.
                                Thread.Sleep(2000);
                                if (TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null) && _TP3000ptFlag.dSta.PageCnt == 0) {
                                    Thread.Sleep(2000);
                                }
                                // The device is polled every 50 ms. A cancel sends the end command
                                // and leaves the loop, and a failed status read also leaves it. A
                                // reported error ends the job with false, and a cleared PrintSta
                                // means the device has finished.
                                while (true) {
                                    if (_bCancelled) {
                                        //结束打印
                                        TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 4 });
                                        break;
                                    }
                                    if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null)) {
                                        break;
                                    }
                                    ///20200609-操作类:CommandError,PaperError,CarbRibbonError,MaterialError,TpHeadOverHot;预警:BatLow,PaperLow,RibbonLow,MaterialLow;故障:CutError,TpHeadOpenError,PrintOutCache,
                                    if (DevCheckErrMsg(true)) {
                                        return false;
                                    }
                                    SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                                    // While printing, the device's page count is turned into a
                                    // label count. When DieCutSame is off and DieCutCount is above
                                    // 1, each device page holds DieCutCount labels, capped at
                                    // PrintCount. PageCnt 3, DieCutCount 4 and PrintCount 10 give
                                    // min(12, 10) = 10. The UI is updated only when the value
                                    // changes.
                                    if (_TP3000ptFlag.dSta.PrintSta && _TP3000ptFlag.dSta.PageCnt > 0) {
                                        int value;
                                        if (!CurrentSetting.DieCutSame && CurrentSetting.DieCutCount > 1) {
                                            value = Math.Min(_TP3000ptFlag.dSta.PageCnt * CurrentSetting.DieCutCount, PrintCount);
                                        } else {
                                            value = _TP3000ptFlag.dSta.PageCnt;
                                        }
                                        if (value != _nPagePrinted) {
                                            _nPagePrinted = value;
                                            SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                                        }
                                    }
                                    // Once PrintSta clears, the final count is taken with the same
                                    // die-cut rule and posted even if it has not changed. A
                                    // reported count of 0 leaves _nPagePrinted as it was.
                                    if (!_TP3000ptFlag.dSta.PrintSta) {
                                        try {
                                            if (_TP3000ptFlag.dSta.PageCnt > 0) {
                                                if (!CurrentSetting.DieCutSame && CurrentSetting.DieCutCount > 1) {
                                                    _nPagePrinted = Math.Min(_TP3000ptFlag.dSta.PageCnt * CurrentSetting.DieCutCount, PrintCount);
                                                } else {
                                                    _nPagePrinted = _TP3000ptFlag.dSta.PageCnt;
                                                }
                                                SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                                            }
                                        } catch {

                                        }
                                        break;
                                    }
                                    if (_bCancelled) {
                                        //结束打印
                                        TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 4 });
                                        break;
                                    }
                                    Thread.Sleep(50);
                                }
                            }
                        }
                        // If realtime status was started, it is switched off with
                        // BuildRefreshStaData(0), and one last status read is checked for errors.
                        // This runs whether the transfer succeeded or failed.
                        if (realtimeState) {
                            realtimeState = false;
                            TP3000SendCmd(TP3000_CMD_REFRESH_STA, 0, BuildRefreshStaData(0));
                            Thread.Sleep(50);
                            TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null);
                            if (DevCheckErrMsg(false)) {
                                return false;
                            }
                        }
                        // Success needs the printed count to reach the pages planned for this job.
                        // Otherwise the message depends on whether a device path is still found: a
                        // path means the job was stopped, and no path means no device is
                        // available.
                        if (_nPagePrinted >= _printPageCnt) {
                            SetMsg(MultiLanguage.GetContorlText("打印已完成"), String.Empty);
                            return true;
                        }
                        string selectedDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                        if (!String.IsNullOrEmpty(selectedDevPath)) {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                            return false;
                        }
                        SetMsg(String.Empty, MultiLanguage.GetContorlText("无可用设备！"));
                        return false;
                    }

                    // TP3000/6000, BP and SP devices whose language is NONE print through
                    // TP3000DoPrint. RFID settings are sent first, and only for BP devices.
                    if (UsbCtrlFunc.IsTP30006000(_devtype) || UsbCtrlFunc.IsBPVellevia(_devtype) || UsbCtrlFunc.IsSP(_devtype)) {
                        //20220912-RFID读取和写入时
                        RfidContents.Clear();
                        rfidLayerConfig = null;
                        if (UsbCtrlFunc.IsBPVellevia(_devtype)) {
                            int nRfidContestBytes = 0;
                            List<string> RfidOriginals = GetRFIDContents(out rfidLayerConfig, out nRfidContestBytes);
                            if (rfidLayerConfig != null) {
                                //批量打印次数
                                int myPrintcount = Math.Max(_allImages.Count, PrintCount);
                                // Entries are built as in the language path. Serial mode advances
                                // the starting content by the print number. Other modes pick
                                // source i, clamped to the last source. Both then format the value
                                // as hex or ASCII.
                                if (rfidLayerConfig.IsSerialNumber) {
                                    for (var i = 0; i < myPrintcount; i++) {
                                        string tmpString = ValidationUtil.IncrementSerial(ToRFIDDouble(rfidLayerConfig.Content), i, rfidLayerConfig.IncType);
                                        if (rfidLayerConfig.WForm == DataTypeEnum.HexType) {
                                            tmpString = ToRFIDHex(tmpString, nRfidContestBytes);
                                        } else {
                                            tmpString = ToRFIDAsi(tmpString, nRfidContestBytes);
                                        }
                                        RfidContents.Add(tmpString);
                                    }
                                } else if (rfidLayerConfig.IsSharedVariable) {
                                    nRfidContestBytes = 0; //RFID二次编码共享变量不固定长度.
                                } else {
                                    for (var i = 0; i < myPrintcount; i++) {
                                        string tmpString = string.Empty;
                                        int lIndex = Math.Max(Math.Min(i, RfidOriginals.Count - 1), 0);
                                        if (rfidLayerConfig.WForm == DataTypeEnum.HexType) {
                                            tmpString = ToRFIDHex(RfidOriginals[lIndex], nRfidContestBytes);
                                        } else {
                                            tmpString = ToRFIDAsi(RfidOriginals[lIndex], nRfidContestBytes);
                                        }
                                        RfidContents.Add(tmpString);
                                    }
                                }
                                // With an old access password, each memory area gets at most one
                                // command built from its lock setting, sent before the write
                                // options. The code pairs area 0 with KillPwd, 1 with AccessPwd, 2
                                // with EPC, 3 with TID and 4 with User. Lock or PermanentLock
                                // sends mode 0, Unlock sends mode 2, and any other setting sends
                                // nothing for that area. Every command carries the old password as
                                // converted by HexStr2ByteArray.
                                if (!string.IsNullOrEmpty(rfidLayerConfig.OldAccessPassword)) {
                                    #region-2024-9-12-增加设置原始访问密码
                                    if (rfidLayerConfig.EpcBlockAccess == AccessControlEnum.Lock || rfidLayerConfig.EpcBlockAccess == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 0;
                                        parms.OperationnArea = 2;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        // Each of these commands is sent on its own. The empty
                                        // branch after every send means a rejected command neither
                                        // stops the job nor skips the next one.
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {
                                        }
                                    }
                                    if (rfidLayerConfig.EpcBlockAccess == AccessControlEnum.Unlock) {
                                        //77---操作模式:解锁EPC BANK的访问密码
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 2;
                                        parms.OperationnArea = 2;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.UserBlockAccess == AccessControlEnum.Lock || rfidLayerConfig.UserBlockAccess == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 0;
                                        parms.OperationnArea = 4;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.UserBlockAccess == AccessControlEnum.Unlock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 2;
                                        parms.OperationnArea = 4;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.TidBlockAccess == AccessControlEnum.Lock || rfidLayerConfig.TidBlockAccess == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 0;
                                        parms.OperationnArea = 3;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.TidBlockAccess == AccessControlEnum.Unlock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 2;
                                        parms.OperationnArea = 3;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.KillPwd == AccessControlEnum.Lock || rfidLayerConfig.KillPwd == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 0;
                                        parms.OperationnArea = 0;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.KillPwd == AccessControlEnum.Unlock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 2;
                                        parms.OperationnArea = 0;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.AccessPwd == AccessControlEnum.Lock || rfidLayerConfig.AccessPwd == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 0;
                                        parms.OperationnArea = 1;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.AccessPwd == AccessControlEnum.Unlock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 2;
                                        parms.OperationnArea = 1;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.OldAccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    #endregion
                                }
                                // The write options go out after the old-password commands and
                                // before the kill and new access passwords. They carry work mode
                                // 1, the layer's start block, the byte width from GetRFIDContents
                                // and the write area. The byte casts keep only the low 8 bits, so
                                // a width of 300 would be sent as 44, and a shared variable sends
                                // 0.
                                TP3000_RFID_WRLab_Opt_t parmOpt = new TP3000_RFID_WRLab_Opt_t();
                                parmOpt.RFIDWorkMode = 1;
                                parmOpt.StartBlock = (byte)rfidLayerConfig.StartBlock;
                                parmOpt.ByteNum = (byte)nRfidContestBytes;
                                parmOpt.Area = (byte)rfidLayerConfig.WArea;
                                if (!TP3000SendCmd(TP3000_CMD_RFID_WRLab_OPT, 0, parmOpt.ToBytes())) {
                                }
                                // A kill password is sent with mode 4 on area 0 whenever one is
                                // set, independent of the lock settings.
                                if (!string.IsNullOrEmpty(rfidLayerConfig.KillPassword)) {
                                    RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                    parms.OperationMode = 4;
                                    parms.OperationnArea = 0;
                                    parms.Password = HexStr2ByteArray(rfidLayerConfig.KillPassword);
                                    if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                    }
                                }
                                // With a new access password, each area's setting picks one more
                                // command, using the same area numbers as above. Readable or
                                // PermanentLock sends mode 1, and ReadableLock or
                                // PermanentReadableLock sends mode 3. PermanentLock therefore
                                // produces mode 0 with the old password above and mode 1 here.
                                if (!string.IsNullOrEmpty(rfidLayerConfig.AccessPassword)) {
                                    if (rfidLayerConfig.EpcBlockAccess == AccessControlEnum.Readable || rfidLayerConfig.EpcBlockAccess == AccessControlEnum.PermanentLock) {
                                        //77---操作模式:写入EPC BANK的访问密码
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 1;
                                        parms.OperationnArea = 2;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.EpcBlockAccess == AccessControlEnum.ReadableLock || rfidLayerConfig.EpcBlockAccess == AccessControlEnum.PermanentReadableLock) {
                                        //77---操作模式:写入EPC BANK的访问密码
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 3;
                                        parms.OperationnArea = 2;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.UserBlockAccess == AccessControlEnum.Readable || rfidLayerConfig.UserBlockAccess == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 1;
                                        parms.OperationnArea = 4;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.UserBlockAccess == AccessControlEnum.ReadableLock || rfidLayerConfig.UserBlockAccess == AccessControlEnum.PermanentReadableLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 3;
                                        parms.OperationnArea = 4;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.TidBlockAccess == AccessControlEnum.Readable || rfidLayerConfig.TidBlockAccess == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 1;
                                        parms.OperationnArea = 3;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.TidBlockAccess == AccessControlEnum.ReadableLock || rfidLayerConfig.TidBlockAccess == AccessControlEnum.PermanentReadableLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 3;
                                        parms.OperationnArea = 3;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.KillPwd == AccessControlEnum.Readable || rfidLayerConfig.KillPwd == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 1;
                                        parms.OperationnArea = 0;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.KillPwd == AccessControlEnum.ReadableLock || rfidLayerConfig.KillPwd == AccessControlEnum.PermanentReadableLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 3;
                                        parms.OperationnArea = 0;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.AccessPwd == AccessControlEnum.Readable || rfidLayerConfig.AccessPwd == AccessControlEnum.PermanentLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 1;
                                        parms.OperationnArea = 1;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                    if (rfidLayerConfig.AccessPwd == AccessControlEnum.ReadableLock || rfidLayerConfig.AccessPwd == AccessControlEnum.PermanentReadableLock) {
                                        RFID_PwAndLockLab_t parms = new RFID_PwAndLockLab_t();
                                        parms.OperationMode = 3;
                                        parms.OperationnArea = 1;
                                        parms.Password = HexStr2ByteArray(rfidLayerConfig.AccessPassword);
                                        if (!TP3000SendCmd(TP3000_CMD_RFID_PwAndLockLab, 0, parms.ToBytes())) {

                                        }
                                    }
                                }
                            }
                        }

                        printDriver_Device.printSetting = this.PrintSetting;
                        // TP3000DoPrint carries out the transfer for this whole branch. Its result
                        // is the method's result; the RFID log read below only changes the
                        // message.
                        bool blRetVal = TP3000DoPrint();
                        if (blRetVal) {
                            SetMsg("打印已完成", String.Empty);
                            //20240522-RFID标签写入成功次数上位机程序显示，
                            if (rfidLayerConfig != null) {
                                RFID_OptResult_t tmpRfidValue = new RFID_OptResult_t();
                                var tmpLogBuffLength = TP3000SendCmdReturn(TP3000_CMD_GET_RFID_LogSize, 0, null, 20);
                                if (tmpLogBuffLength != null
                                    && tmpLogBuffLength.Length >= 4) {
                                    int tmpBufLen = tmpLogBuffLength[0] | (tmpLogBuffLength[1] << 8) | (tmpLogBuffLength[2] << 16) | (tmpLogBuffLength[3] << 24);
                                    int tmpUpdateBufLen = 0;
                                    if (tmpBufLen > 0) {
                                        List<byte> tmpRfidHisList = new List<byte>();
                                        int nMaxBufSize = 512; //20240625-支持最大缓存大小.
                                        tmpLogBuffLength = new byte[nMaxBufSize];
                                        // The chunk count rounds up: (1300 + 511) / 512 = 3.
                                        int nTimes = (tmpBufLen + nMaxBufSize - 1) / nMaxBufSize;
                                        for (int i = 0; i < nTimes; i++) {
                                            int startPos = i * nMaxBufSize;
                                            int nReadSize = Math.Min(tmpBufLen - i * nMaxBufSize, nMaxBufSize);
                                            // Each request carries the start offset and the chunk
                                            // size, both as little-endian 32-bit values.
                                            var tmpbyteSend = new byte[]{
                                                                    (byte)startPos,
                                                                    (byte)(startPos >> 8),
                                                                    (byte)(startPos >> 16),
                                                                    (byte)(startPos >> 24),
                                                                    (byte)nReadSize,
                                                                    (byte)(nReadSize >> 8),
                                                                    (byte)(nReadSize >> 16),
                                                                    (byte)(nReadSize >> 24)};
                                            tmpLogBuffLength = TP3000SendCmdReturn(TP3000_CMD_GET_RFID_LogData, 0, tmpbyteSend, nMaxBufSize);
                                            // An empty or missing chunk stops the reading, but
                                            // whatever was collected is still parsed below.
                                            // tmpUpdateBufLen counts requested bytes, not bytes
                                            // received.
                                            if (tmpLogBuffLength != null
                                                && tmpLogBuffLength.Length > 0) {
                                                tmpUpdateBufLen += nReadSize;
                                                tmpRfidHisList.AddRange(tmpLogBuffLength);
                                            } else {
                                                break;
                                            }
                                        }

                                        // The success count shown is OptCount minus FailCount, so
                                        // 10 operations with 2 failures show 8.
                                        tmpRfidValue.FromBytes(tmpRfidHisList.ToArray());
                                        SetMsg("打印已完成" + ";" + string.Format("RFID次数:{0},成功次数{1}",
                                        tmpRfidValue.OptCount, tmpRfidValue.OptCount - tmpRfidValue.FailCount
                                        ), String.Empty);
                                    }
                                }
                            }
                        }
                        return blRetVal;
                    }

                    // DT devices, picked by device path, print the prepared images one by one.
                    // Each call to DTPrintImage gets an image and its tape length from
                    // _allPageTapLengths.
                    if (UsbCtrlFunc.IsDT(_strDevPath)) {
                        try {
                            BeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                            BeginInvoke(updatePrtCnt, new object[] { "0" });
                        } catch {
                        }

                        try {
                            BeginInvoke(updateBtn, new object[] { "终止打印" });
                        } catch {
                        }

                        SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                        // Cancel is checked before each image. On a failed image, the cancel
                        // message appears only if cancel caused it; the button label is reset and
                        // the job ends with false.
                        for (int i = 0; i < _allImages.Count; i++) {
                            if (_bCancelled) {
                                SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                                return false;
                            }

                            if (!DTPrintImage(_allImages[i], _allPageTapLengths[i])) {
                                if (_bCancelled) {
                                    SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                                }

                                try {
                                    BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                                } catch {
                                }

                                return false;
                            }
                            try {
                                // The printed count is the number of images finished, i + 1, and
                                // the statistics add _currentprintPageLength per label. Finishing
                                // the loop returns true without comparing the count to
                                // _printPageCnt.
                                _nPagePrinted = i + 1;
                                BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                            } catch {
                            }

                            PCUserAction.PrintLength += _currentprintPageLength;
                            PCUserAction.PrintLabelCount += 1;
                        }

                        return true;
                    }

                    // JC, Brother and Brady are picked by device path, and LCP by device type.
                    // Each one hands the whole job to its own sender.
                    if (UsbCtrlFunc.IsJC(_strDevPath)) {
                        return JcDoPrint();
                    }

                    if (UsbCtrlFunc.IsBrother(_strDevPath)) {
                        return BrotherDoPrint();
                    }

                    if (UsbCtrlFunc.IsBrady(_strDevPath)) {
                        return BradyDoPrint();
                    }

                    if (UsbCtrlFunc.IsLCP(_devtype)) {
                        return LCPDoPrint();
                    }

                    // BP 200 and 300 DPI devices whose language is NONE are driven with text
                    // commands here. Device types 262 and 263 set the job's Dpi to 8, and 264 and
                    // 265 set it to 11.8; other types keep their value.
                    if (UsbCtrlFunc.IsBPDPI200(_devtype) || UsbCtrlFunc.IsBPDPI300(_devtype)) {
                        if (setting.DevType == 262 || setting.DevType == 263) {
                            setting.Dpi = 8f;
                        } else if (setting.DevType == 264 || setting.DevType == 265) {
                            setting.Dpi = 11.8f;
                        }

                        try {
                            SafeBeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                            SafeBeginInvoke(updatePrtCnt, new object[] { "0" });
                        } catch {
                        }

                        // The device buffer is cleared first. Ribbon use is then set from
                        // RIBBONType: 0 turns it on, and any other value turns it off.
                        OEMUsbCtrlFunc.SendCmd(hdev, "CLS\n");
                        if (setting.RIBBONType == 0) {
                            OEMUsbCtrlFunc.SendCmd(hdev, "SET RIBBON ON\r\n");
                        } else {
                            OEMUsbCtrlFunc.SendCmd(hdev, "SET RIBBON OFF\r\n");
                        }

                        SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), String.Empty);
                        if (DevCheckErrMsg(false)) return false;

                        try {
                            SafeBeginInvoke(updateBtn, new object[] { "终止打印" });
                        } catch {

                        }

                        SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                        // Images are sent with BPPrintImage under the same cancel and failure
                        // handling as the DT path, and the counter follows each image.
                        for (int i = 0; i < _allImages.Count; i++) {
                            if (_bCancelled) {
                                SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                                return false;
                            }

                            if (!BPPrintImage(_allImages[i], _allPageTapLengths[i])) {
                                if (_bCancelled) {
                                    SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                                }

                                try {
                                    SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                                } catch {
                                }

                                return false;
                            }
                            try {
                                _nPagePrinted = i + 1;
                                SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                            } catch {
                            }

                            PCUserAction.PrintLength += _currentprintPageLength;
                            PCUserAction.PrintLabelCount += 1;
                        }
                        // After the last image, polling every 50 ms continues only while
                        // DevCheckErrMsg(true) returns true and bit 0x20 of status is set. A
                        // cancel, a false result or a clear bit ends the wait.
                        while (true) {
                            Thread.Sleep(50);
                            if (_bCancelled) {
                                break;
                            }
                            if (!DevCheckErrMsg(true)) {
                                break;
                            }
                            if ((status & 0x20) > 0) {
                                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                            } else {
                                break;
                            }
                        }

                        // The device is closed with OEMUsbCtrlFunc.CloseDev before the result is
                        // reported, and the finally block also runs ClosePrinter.
                        OEMUsbCtrlFunc.CloseDev(ref hdev);

                        try {
                            SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                        } catch {
                        }

                        // Only a printed count that reaches _printPageCnt returns true. A
                        // cancelled or short run returns false without setting a message of its
                        // own here.
                        if (_nPagePrinted >= _printPageCnt) {
                            SetMsg(MultiLanguage.GetContorlText("打印已完成"), String.Empty);
                            return true;
                        }
                        return false;
                    }

                   

                    // TP2000 uses its own command set. These fields are assigned before the first
                    // SendCmd, so every command sent in this branch uses these codes.
                    if (UsbCtrlFunc.IsTP2000(_devtype)) {
                        try {
                            SafeBeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                            SafeBeginInvoke(updatePrtCnt, new object[] { "0" });
                        } catch {
                        }

                        _bufLength = 16384;
                        CMD_BUF_FULL = 0x10;
                        CMD_INQUIRY_STA = 0x11;
                        CMD_STATR_PRINT = 0x13;
                        CMD_STOP_PRINT = 0x14;
                        CMD_CHECK_DEVICE = 0x12;

                        // The start-up order is: device check, wait for the reply with WaitComOk,
                        // error check, then the DPI read. Any failure ends the job with its own
                        // message.
                        SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), String.Empty);
                        if (!SendCmd(CMD_CHECK_DEVICE)) {
                            SetMsg(String.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                            return false;
                        }
                        if (!WaitComOk()) {
                            SetMsg(String.Empty, MultiLanguage.GetContorlText("设备检测命令超时"));
                            return false;
                        }
                        if (DevCheckErrMsg(false)) return false;

                        ushort mCMD_STATR_PRINT = 0;
                        if (!SendCmd(CMD_RD_LAB_DPI, 0)) {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("读取DPI值失败"));
                            return false;
                        }

                        // The DPI arrives in tenths, so a SendData of 80 gives 8.0. MaxDotValue is
                        // fixed at 672 for this family.
                        setting.Dpi = _ptFlag.SendData / 10f;
                        CurrentSetting.MaxDotValue = 672;
                        // The start-print parameter holds CutDeepness in the high byte and a size
                        // group from 0 to 3 in the low byte. CutDeepness 5 with page model
                        // Φ14.0(24mm) gives (5 << 8) | 1 = 0x0501. Only the low 8 bits of
                        // CutDeepness survive the shift. A page model name that is in none of the
                        // lists leaves the low byte at 0, the same as the first group.
                        mCMD_STATR_PRINT |= (ushort)CurrentSetting.CutDeepness;
                        mCMD_STATR_PRINT <<= 8;
                        //,7.0, "12", ,8.0,"14" ,9.0,"16",10.0,"17",11.0,"18",12.0,"20"
                        if (CurrentSetting.PageModel.Name.Equals("Φ7.0(12mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ8.0(14mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ9.0(16mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ10.0(17mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ11.0(18mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ12.0(20mm)")) {
                            mCMD_STATR_PRINT |= 0;
                        }
                        //13.0, "22", 14.0, "24", 15.0, "25", 16.0, "27",17.0, "28" ,18.0, "29"
                        else if (CurrentSetting.PageModel.Name.Equals("Φ13.0(22mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ14.0(24mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ15.0(25mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ16.0(27mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ17.0(28mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ18.0(29mm)")) {
                            mCMD_STATR_PRINT |= 1;
                        }
                        //19.0, "30",20.0, "33",21.0, "34",22.0, "36",23.0, "38", 24.0, "40"
                        else if (CurrentSetting.PageModel.Name.Equals("Φ19.0(30mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ20.0(33mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ21.0(34mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ22.0(36mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ23.0(38mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ24.0(40mm)")) {
                            mCMD_STATR_PRINT |= 2;
                        }
                        //25.0, "41", 26.0,"43" ,27.0,"45" ,28.0,"47" ,29.0,"48", 30.0,"50"}
                        else if (CurrentSetting.PageModel.Name.Equals("Φ25.0(41mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ26.0(43mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ27.0(45mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ28.0(47mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ29.0(48mm)") ||
                            CurrentSetting.PageModel.Name.Equals("Φ30.0(50mm)")) {
                            mCMD_STATR_PRINT |= 3;
                        }

                        // Cancel is honoured here before the start command. From this point on, a
                        // cancel also sends StopPrint.
                        if (_bCancelled) {
                            return false;
                        }
                        SetMsg(MultiLanguage.GetContorlText("启动打印..."), String.Empty);
                        if (!SendCmd(CMD_STATR_PRINT, mCMD_STATR_PRINT)) {
                            SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                            return false;
                        }
                        // If the device does not start, DevCheckErrMsg(true) shows the device's
                        // error when there is one; otherwise a timeout message is shown. StopPrint
                        // is sent in both cases.
                        if (!WaitDevRun()) {
                            if (DevCheckErrMsg(true)) {
                            } else {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印超时!"));
                            }
                            StopPrint();
                            return false;
                        }
                        SetMsg(MultiLanguage.GetContorlText("启动打印成功"), String.Empty);
                        if (_bCancelled) {
                            StopPrint();
                            try {
                                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                            } catch {
                            }

                            return false;
                        }
                        try {
                            SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText("终止打印") });
                        } catch {
                        }
                        // Each image goes out with TP2000PrintImage. A failure, or a cancel after
                        // an image, stops the device and ends the job.
                        for (int i = 0; i < _allImages.Count; i++) {
                            if (!TP2000PrintImage(_allImages[i], _allPageTapLengths[i]) || _bCancelled) {
                                StopPrint();
                                try {
                                    SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                                } catch {
                                }

                                return false;
                            }
                            PCUserAction.PrintLength += _currentprintPageLength;
                            PCUserAction.PrintLabelCount += 1;
                        }

                        // The device is polled every 500 ms until it reports PrtSta 0, and its
                        // page count is then taken as the printed count. A failed status command
                        // ends the job, a reported error also sends StopPrint, and a cancel just
                        // leaves the loop.
                        while (true) {
                            if (_bCancelled) {
                                break;
                            }
                            Thread.Sleep(500);
                            if (!SendCmd(CMD_INQUIRY_STA)) {
                                SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                                return false;
                            }

                            if (DevCheckErrMsg(true)) {
                                StopPrint();
                                try {
                                    SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                                } catch {
                                }

                                return false;
                            }
                            if (_ptFlag.FSTA_REG.PrtSta == 0) {
                                try {
                                    if (_ptFlag.pPageCnt > 0) {
                                        _nPagePrinted = _ptFlag.pPageCnt;
                                        SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                                    }
                                } catch {
                                }

                                break;
                            }
                        }

                        try {
                            SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                        } catch {
                        }

                        // When the count falls short, the message tells a stopped device (PrtSta
                        // 0) apart from one still printing. The second case can happen after the
                        // wait was left through cancel.
                        if (_nPagePrinted >= _printPageCnt) {
                            SetMsg(MultiLanguage.GetContorlText("打印已完成"), String.Empty);
                            return true;
                        } else {
                            if (_ptFlag.FSTA_REG.PrtSta == 0) {
                                SetMsg(MultiLanguage.GetContorlText("打印终止"), String.Empty);
                            } else {
                                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                            }

                            return false;
                        }
                    }

                    // MP5056 waits while IsFirmwareUpdate is set, sleeping RestartWaitTicksMax
                    // between checks. The loop has no limit of its own; printing goes on only once
                    // the flag is cleared.
                    if (UsbCtrlFunc.IsMP5056(_devtype)) {
                        while (IsFirmwareUpdate) {
                            Thread.Sleep(RestartWaitTicksMax);
                            continue;
                        }

                        return MP50DoPrint();
                    }

                    if (UsbCtrlFunc.IsKP(_devtype)) {
                        return KPDoPrint();
                    }

                    // For A4 devices, ribbon mode is set from RIBBONType, then one status request
                    // is made. In the third reply byte, bit 0x08 while the ribbon is in use, bit
                    // 0x04, or a clear bit 0x20 each stop the job with its own message. If the
                    // request or the reply fails, printing goes on without these checks.
                    if (UsbCtrlFunc.IsA4(_devtype)) {
                        SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), String.Empty);
                        var nPagePrinter = 0;
                        var tmpCnt = _allImages.Count;
                        var A4Buff = new byte[] { 0x1B, 0x76 };
                        var lengthOfReadBuffer = new byte[8];
                        if (setting.RIBBONType == 0) {
                            OEMUsbCtrlFunc.BulkWrite(hdev, new byte[] { 0x1B, 0x03, 0x01 }, 3);
                        } else {
                            OEMUsbCtrlFunc.BulkWrite(hdev, new byte[] { 0x1B, 0x03, 0x00 }, 3);
                        }

                        if (OEMUsbCtrlFunc.BulkWrite(hdev, A4Buff, A4Buff.Length) > 0) {
                            if (OEMUsbCtrlFunc.BulkRead(hdev, lengthOfReadBuffer, lengthOfReadBuffer.Length) > 0) {
                                if ((lengthOfReadBuffer[2] & 0x08) > 0 && setting.RIBBONType == 0) {
                                    SetMsg(String.Empty, MultiLanguage.GetContorlText("请安装色带"));
                                    return false;
                                }

                                if ((lengthOfReadBuffer[2] & 0x04) > 0) {
                                    SetMsg(String.Empty, MultiLanguage.GetContorlText("上盖打开"));
                                    return false;
                                }

                                if ((lengthOfReadBuffer[2] & 0x20) == 0) {
                                    SetMsg(String.Empty, MultiLanguage.GetContorlText("请先放纸"));
                                    return false;
                                }
                            }
                        }

                        for (var ti = 0; ti < tmpCnt; ti++) {
                            bool status = true;
                            // Each image is drawn at its own pixel size onto a white 2480 by 3508
                            // page. It is placed at the setting's offsets plus the paper padding
                            // scaled by DPI_X and DPI_Y.
                            Bitmap imagePrint = new Bitmap(2480, 3508);
                            using (Graphics graphics = Graphics.FromImage(imagePrint)) {
                                graphics.Clear(Color.White);
                                var myXCenter = (Int32)(CurrentSetting.HOffset + CurrentSetting.PaperModel.Padding.Left * DPI_X);
                                var myYCenter = (Int32)(CurrentSetting.VOffset + CurrentSetting.PaperModel.Padding.Top * DPI_Y);

                                graphics.DrawImage(_allImages[ti],
                                                   new RectangleF((float)myXCenter, (float)myYCenter, _allImages[ti].Width, _allImages[ti].Height),
                                                   new RectangleF(0, 0, _allImages[ti].Width, _allImages[ti].Height),
                                                   GraphicsUnit.Pixel);
                                graphics.Dispose();
                            }

                            // A fixed header is sent before each page, carrying the job's Deepness
                            // cast to a byte. A negative write result disposes of the page and
                            // ends the job.
                            var tmpbytesCommand = new List<byte>();
                            tmpbytesCommand.AddRange(new byte[] { 0x1B, 0x61, 0x01 });
                            tmpbytesCommand.AddRange(new byte[] { 0x1B, 0x4A, 0x00 });
                            tmpbytesCommand.AddRange(new byte[] { 0x1B, 0x01, 0x00 });
                            tmpbytesCommand.AddRange(new byte[] { 0x1D, 0x83, (byte)(CurrentSetting.Deepness) });
                            tmpbytesCommand.AddRange(new byte[] { 0x1D, 0x76, 0x30, 0x00, 0x36, 0x01, 0xb4, 0x0D });
                            if (OEMUsbCtrlFunc.BulkWrite(hdev, tmpbytesCommand.ToArray(), tmpbytesCommand.Count) < 0) {
                                SetMsg(String.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                                imagePrint.Dispose();
                                return false;
                            }

                            tmpbytesCommand.Clear();
                            SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                            // Each pixel row becomes a 1-bit row of Width / 8 = 310 bytes, filled
                            // most significant bit first. A pixel is black when 0.299 R + 0.587 G
                            // + 0.114 B is under 128, so grey (100, 100, 100) gives 100 and
                            // prints. Pixel 10 sets bit 0x20 of byte 1.
                            for (var i = 0; i < imagePrint.Height; i++) {
                                var buf = new byte[imagePrint.Width / 8];
                                for (var j = 0; j < imagePrint.Width; j++) {
                                    var pixels = imagePrint.GetPixel(j, i);
                                    if (pixels.R * 0.299 + pixels.G * 0.587 + pixels.B * 0.114 < 128) {
                                        //对打印数据进行压缩、处理
                                        buf[j / 8] |= (byte)(1 << (7 - j % 8));
                                    }
                                }

                                tmpbytesCommand.AddRange(buf);
                                if (_bCancelled) {
                                    status = false;
                                    break;
                                }

                                // Each row is written as soon as it is built, and the list is
                                // cleared only after a successful write. A cancel or a failed
                                // write marks the page as broken off.
                                if (OEMUsbCtrlFunc.BulkWrite(hdev, tmpbytesCommand.ToArray(), tmpbytesCommand.Count) > 0) {
                                    tmpbytesCommand.Clear();
                                } else {
                                    status = false;
                                    break;
                                }
                            }
                            imagePrint.Dispose();

                            // Only a whole page raises the printed count and the statistics. A
                            // broken-off page ends the loop with the terminated message.
                            if (status) {
                                SetMsg(MultiLanguage.GetContorlText("打印中..."), String.Empty);
                                try {
                                    nPagePrinter++;
                                    _nPagePrinted = nPagePrinter;
                                    SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                                } catch {
                                }

                                PCUserAction.PrintLength += _currentprintPageLength;
                                PCUserAction.PrintLabelCount += 1;
                            } else {
                                SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                                break;
                            }
                        }

                        // The result compares the pages written with _printPageCnt, so a run with
                        // fewer images than planned also ends as terminated.
                        if (_nPagePrinted >= _printPageCnt) {
                            SetMsg(MultiLanguage.GetContorlText("打印已完成"), String.Empty);
                            return true;
                        } else {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止！"), String.Empty);
                            return false;
                        }
                    }
                } catch (Exception) {
                }
            } finally {
                realtimeState = false;
                ClosePrinter();
            }

            // No printer family took the job, or its transfer broke off: nothing was printed.
            SetMsg(string.Empty, MultiLanguage.GetContorlText("打印被终止！"));
            return false;
        }
    }
}
