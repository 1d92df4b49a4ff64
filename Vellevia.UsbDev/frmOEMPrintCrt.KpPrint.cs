/*
 * Sends rendered label images to a label printer, either as print-language pages or as raw column
 * data streamed over the device's command protocol. For the command path, KPDoPrint sets up the
 * device: it reads the serial number, resolution and offsets, works out heat times, syncs the date
 * and takes control of the device. It then prints every image in one run, or prints colour layers
 * one at a time with a ribbon-change prompt between them, and polls status until the device goes
 * idle. KPPrintImage calls InitImageData and then repeatedly calls KPTransfer, which packs up to
 * one frame of columns into a header-plus-data packet. The two share _nCurrentFrame, _nColumnLeft,
 * _nColumnTotalCnt, _nTransfered, _btBuf and the _bCancelled flag. BuildLanguagePage converts a
 * canvas into settings and image blocks for ZPL, EPL, TSPL or CPCL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.IO;
using System.Threading;
using Vellevia.Utils;
using Vellevia.LibCore;
using System.Drawing.Printing;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.UsbDev
{
    /// <summary>
    ///第三方打印中间窗口
    /// </summary>
    public partial class frmOEMPrintCrt : Form
    {
        #region SP850Pro ZPL 发送

        /// <summary>
        /// Sends every page in _allImages through SendLanguagePage and stops at the first cancel,
        /// send failure, failed status query or reported device error. _sp850ProZplBuilding stays
        /// set for the whole loop.
        /// </summary>
        private bool SP850ProSendZplPages()
        {
            _sp850ProZplBuilding = true;
            try
            {
                for (int i = 0; i < _allImages.Count; i++)
                {
                    if (_bCancelled)
                        return false;

                    if (!SendLanguagePage(i))
                        return false;
                    // Waits a second after each page is sent before asking the device for its
                    // status, so the status reflects the page just sent.
                    System.Threading.Thread.Sleep(1000);
                    if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0, null))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }
                    // DevCheckErrMsg returning true means the device reported an error, and the
                    // job stops there with false.
                    if (DevCheckErrMsg(true))
                        return false;
                }
                return true;
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so the building flag
                // and the cached page never outlive the job.
                _sp850ProZplBuilding = false;
                _sp850ProZplPage = null;
            }
        }

        /// <summary>
        /// 把渲染好的画布按当前打印语言（ProgrammingLanguage）的驱动生成一张标签的字节数组；
        /// 没有能带图像的驱动时返回 null。
        /// </summary>
        private byte[] BuildLanguagePage(Bitmap canvas)
        {
            // Rotating the canvas in place changes Width and Height, so PageWidth, PageHeight and
            // pageHeightDots below are computed from the rotated size and the caller's bitmap
            // stays rotated after this returns. A BP canvas is the label itself (BuildBPLanguagePage):
            // it is not rotated, and its page is the label's length and tape width in mm.
            bool bp = UsbCtrlFunc.IsBPVellevia(_devtype);
            if (!bp) canvas.RotateFlip(RotateFlipType.Rotate90FlipX);

            // 把整张画布打包成一个光位图层喂给打印语言的驱动
            var layer = new ImageLayerConfig
            {
                LayerName = "图片",
                LayerNumber = 1
            };
            using (var ms = new MemoryStream())
            {
                // The whole canvas becomes one BMP-encoded layer, after any rotation above, so the
                // driver sees the rotated orientation.
                canvas.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                layer.FileData = ms.ToArray();
            }

            // The medium is the one chosen in the print settings (连续 / 黑标 / 黑标卡纸, else the label's).
            PaperType paperType = SettingsPaperType();
            // Non-BP page size is the canvas in dots divided by dots per mm, in floating point: a
            // 472-dot-wide canvas at DPI_X 11.8 gives 40. Gap takes the black-mark height for a
            // black-mark medium, zero for the Continue type, and the configured gap otherwise.
            var cfg = new PrintConfig
            {
                Layers = new List<object> { layer },
                DPIX = DPI_X,
                DPIY = DPI_Y,
                PageWidth = bp ? _currentprintPageLength : canvas.Width / DPI_X,
                PageHeight = bp ? currentGeneral.TapeWidth : canvas.Height / DPI_Y,
                PaperType = paperType,
                RIBBONNO = CurrentSetting.RIBBONType,
                PeelType = CurrentSetting.PeelType,
                Gap = paperType == PaperType.BlackMark
                    ? CurrentSetting.PaperModel.BlackMarkHigh
                    : (paperType == PaperType.Continue ? 0 : CurrentSetting.Gap),
            };
            // A density or speed of zero or less is not written into the config, leaving whatever
            // the driver's PrintConfig holds.
            if (CurrentSetting.Deepness > 0) cfg.Density = CurrentSetting.Deepness;
            if (CurrentSetting.Speed > 0) cfg.Speed = CurrentSetting.Speed;
            bool fullCut = CurrentSetting.CutType == CutType.Full;
            // Full cut maps to cut code 3 and every other cut type to 0. Cutting after each label
            // follows the same choice, while IntervalCut is set on every job.
            cfg.CutType = fullCut ? 3 : 0;
            cfg.IntervalCut = true;
            cfg.CutAfterLabel = fullCut;

            // The settings block has to come before the image block in the job; one driver
            // instance makes both, since the image block uses the resolution the settings load.
            var buf = new System.Collections.Generic.List<byte>();
            // 先打设置包，再打图像包
            switch (ProgrammingLanguage)
            {
                case HCreatePrintHelper.ProgrammingLanguage.ZPL:
                    var drv = new PrintDriver_ZPL();
                    drv.printSettingConfig = cfg;
                    // ZPL alone is told the page height in dots, taken from the canvas after
                    // rotation.
                    drv.pageHeightDots = canvas.Height;
                    buf.AddRange(drv.HCreatePrintSetting().ToArray());
                    buf.AddRange(drv.HCreatePrint().ToArray());
                    break;
                case HCreatePrintHelper.ProgrammingLanguage.EPL:
                    var epl = new PrintDriver_EPL { printSettingConfig = cfg };
                    buf.AddRange(epl.HCreatePrintSetting());
                    buf.AddRange(epl.HCreatePrint());
                    break;
                case HCreatePrintHelper.ProgrammingLanguage.TSPL:
                    var tspl = new PrintDriver_TSPL { printSettingConfig = cfg };
                    buf.AddRange(tspl.HCreatePrintSetting());
                    buf.AddRange(tspl.HCreatePrint());
                    break;
                case HCreatePrintHelper.ProgrammingLanguage.CPCL:
                    // CPCL has no settings block: its one script holds the page size and medium.
                    buf.AddRange(Encoding.GetEncoding(cfg.EnCode).GetBytes(new PrintDriver_CPCL { printSettingConfig = cfg }.HCreatePrint()));
                    break;
                default:
                    // PrintDriver_ESC draws no image layer, so no other language carries the page.
                    return null;
            }
            // Holds the settings block followed by the image block, or the single CPCL script.
            return buf.ToArray();
        }

        /// <summary>
        /// 打印设置的纸张类型（PaperTypeSet：0 连续、2 黑标、5 黑标卡纸/卡贴）对应的介质；
        /// 间隙（1，默认）是标签本身的纸张（模切、管等）。
        /// </summary>
        private PaperType SettingsPaperType()
        {
            // Any value other than 0, 2 or 5, including the default 1, falls back to the paper
            // type of the label's own paper model.
            switch (CurrentSetting.PaperTypeSet)
            {
                case 0: return PaperType.Continuous;
                case 2: return PaperType.BlackMark;
                case 5: return PaperType.BlackCard;
                default: return CurrentSetting.PaperModel.PaperType;
            }
        }

        /// <summary>
        /// Returns the leading margin in dots, from the label padding times DPI_Y, rounded half up.
        /// Direction 0 uses Left padding, or Right when PrintRotate is 3. Any other direction uses
        /// Top, or Bottom when PrintRotate is 3. Example: padding 2.5 at DPI_Y 8 gives 20 + 0.5,
        /// truncated to 20.
        /// </summary>
        public int GetSPFrontMargin()
        {
            return CurrentSetting.PaperModel.PaperDirection == 0
                ? (CurrentSetting.PaperModel.PrintRotate == 3
                    ? (int)(currentGeneral.Padding.Right * DPI_Y + 0.5f)
                    : (int)(currentGeneral.Padding.Left * DPI_Y + 0.5f))
                : (CurrentSetting.PaperModel.PrintRotate == 3
                    ? (int)(currentGeneral.Padding.Bottom * DPI_Y + 0.5f)
                    : (int)(currentGeneral.Padding.Top * DPI_Y + 0.5f));
        }
        #endregion

        /// <summary>
        /// Runs one command-protocol print job and returns true only when the device reports at
        /// least as many printed pages as expected. Every failure after control is taken with
        /// CMDUSB_GET_CTRL releases it again with CMDUSB_REL_CTRL.
        /// </summary>
        public bool KPDoPrint()
        {
            // When high-speed mode is enabled for this printer and the printer's own settings are
            // not in use, speed is forced to 50. This affects both the heat-table lookup and the
            // speed byte in each packet.
            if (!CurrentSetting.UsePrinterSet && PrinterHighSpeedSettings.IsEnabled(_strDevPath, CurrentSetting.CurrentPrinter))
                CurrentSetting.Speed = 50;

            // With no images the expected count falls back to PrintCount; otherwise it is one page
            // per image.
            _printPageCnt = _allImages == null || _allImages.Count == 0 ? PrintCount : _allImages.Count;
            try
            {
                if (CurrentSetting.Option.ChromaticPrinting)
                {
                    // Colour layers combine into a single label, so the progress total shown is 1
                    // rather than the image count.
                    SafeBeginInvoke(updatePrtContIn, new object[] { Convert.ToString(1) });
                }
                else
                {
                    SafeBeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                }
                SafeBeginInvoke(updatePrtCnt, new object[] { "0" });
            }
            catch
            {

            }

            // These command codes must be assigned before the first SendCmd that uses them below.
            CMD_BUF_FULL = 0x10;
            CMD_INQUIRY_STA = 0x12;
            CMD_STATR_PRINT = 0x13;
            CMD_STOP_PRINT = 0x14;
            CMD_CHECK_DEVICE = 0x18;

            //获取Sn
            if (ValidationUtil.IsNetPort(_strDevPath))
            {
                // Network-connected devices only: the first 20 bytes of the reply are read as
                // ASCII with NULs removed. The device type is replaced only if GetKP_Type_Name
                // recognises the serial, but both values are recorded in ShareMemery either way.
                byte[] temp = new byte[64];
                if (SendCmd((short)CMDUSB_GET_SN, 0, temp))
                {
                    byte[] sn = new byte[20];
                    Array.Copy(temp, 0, sn, 0, sn.Length);
                    string strSn = Encoding.ASCII.GetString(sn).Replace("\0", "").Trim();
                    string strType = "";
                    int iType=0;
                    if (UsbCtrlFunc.GetKP_Type_Name(strSn, out strType, out iType))
                    {
                        _devtype = iType;
                    }

                    ShareMemery.PCUserAction.DeviceSn = strSn;
                    ShareMemery.PCUserAction.DeviceType = _devtype;
                }

            }
            // The dot limit is 0xc00 (3072) on a 300-dpi model and 0x800 (2048) otherwise.
            CurrentSetting.MaxDotValue = UsbCtrlFunc.IsKP_DPI_300(_devtype) ? 0xc00 : 0x800;
            CurrentSetting.Option.Method = OutputtingMethod.PrintOnly;

            _btAnswer = new byte[64];
            _bufLength = 0x4000;

            // Reply bytes 8-9 are an unsigned little-endian value in thousandths of a dot per mm,
            // so 8000 becomes 8.0. Bytes 10-11 and 12-13 are signed offsets in tenths of a mm, so
            // -15 becomes -1.5.
            if (SendCmd((short)0x4d))
            {
                CurrentSetting.Option.DPI_PX = (ushort)(_btAnswer[8] + (_btAnswer[9] << 8)) / 1000f;
                CurrentSetting.Option.PrintOffsetX = (short)(_btAnswer[10] + (_btAnswer[11] << 8)) / 10.0f;
                CurrentSetting.Option.PrintOffsetY = (short)(_btAnswer[12] + (_btAnswer[13] << 8)) / 10.0f;

                // The measured resolution is kept only if it is strictly inside the model's band:
                // 7 to 9 for 200 dpi, 11 to 13 for 300 dpi. Otherwise the nominal 8 or 11.8 is
                // used. Other models keep the reported value unchecked.
                if (UsbCtrlFunc.IsKP_DPI_200(_devtype))
                {
                    if (CurrentSetting.Option.DPI_PX > 7 && CurrentSetting.Option.DPI_PX < 9)
                    {
                    }
                    else
                    {
                        CurrentSetting.Option.DPI_PX = 8;
                    }
                }
                else if (UsbCtrlFunc.IsKP_DPI_300(_devtype))
                {
                    if (CurrentSetting.Option.DPI_PX > 11 && CurrentSetting.Option.DPI_PX < 13)
                    {
                    }
                    else
                    {
                        CurrentSetting.Option.DPI_PX = 11.8f;
                    }
                }
                // Offsets beyond ±5 are discarded as implausible and replaced by zero.
                if (CurrentSetting.Option.PrintOffsetX > 5 || CurrentSetting.Option.PrintOffsetX < -5)
                {
                    CurrentSetting.Option.PrintOffsetX = 0;
                }
                if (CurrentSetting.Option.PrintOffsetY > 5 || CurrentSetting.Option.PrintOffsetY < -5)
                {
                    CurrentSetting.Option.PrintOffsetY = 0;
                }
            }

            // The feed-axis resolution is fixed by model, while the head-axis resolution uses the
            // value read or corrected above.
            DPI_X = UsbCtrlFunc.IsKP_DPI_300(_devtype) ? 11.8f : 8;
            DPI_Y = CurrentSetting.Option.DPI_PX;
            //打印水平、垂直偏移
            CurrentSetting.VOffset = _userVOffset + (int)(CurrentSetting.Option.PrintOffsetX * DPI_X);
            CurrentSetting.HOffset = _userHOffset + (int)(CurrentSetting.Option.PrintOffsetY * DPI_Y);

            //step1 :检测设备
            SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), "");
            if (!SendCmd(CMD_CHECK_DEVICE))
            {
                SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                return false;
            }
            // A short pause lets the device act on the check command before WaitComOk polls for
            // its completion.
            System.Threading.Thread.Sleep(300);
            if (!WaitComOk())
            {
                SetMsg("", MultiLanguage.GetContorlText("设备检测命令超时"));
                return false;
            }
            if (DevCheckErrMsg(false)) return false;


            // Reply bytes 8-15 describe the loaded ribbon. Its id is used only when nonzero and
            // MatType is 0. The label read below accepts MatType 1 instead.
            ushort nRibId = 0;
            if (SendCmd((short)CMDUSB_RD_RIBINF))
            {
                byte[] temp = new byte[8];
                Array.Copy(_btAnswer, 8, temp, 0, 8);

                KP_MAT mt = KP_MAT.FromBytes(temp);
                if (mt.MatId != 0 && mt.MatType == 0)
                {
                    nRibId = (ushort)mt.MatId;
                }
            }

            ushort nMatId = 0;
            if (SendCmd((short)CMDUSB_RD_MATINF))
            {
                byte[] temp = new byte[8];
                Array.Copy(_btAnswer, 8, temp, 0, 8);

                KP_MAT mt = KP_MAT.FromBytes(temp);
                if (mt.MatId != 0 && mt.MatType == 1)
                {
                    nMatId = (ushort)mt.MatId;
                }
            }

            //计算打印热时间
            ushort wHeatL = 2500;
            // Defaults are 2500 low and 2000 high. A nonzero MatSource selects the nearest
            // third-party range for the current speed. In that case both times are set to the
            // user's value or, if none, the range midpoint, clamped to the range: a 1800–2600
            // range gives 2200.
            ushort wHeatH = 2000;
            KP_THIRDPARTY_HEATRANGE range = (int)CurrentSetting.MatSource == 0
                ? null
                : KP_THIRDPARTY_HEATRANGE_MAP.FindNearest(CurrentSetting.MatSource, CurrentSetting.Speed);
            if (range != null)
            {
                int ok = CurrentSetting.ThirdPartyHeatTime > 0
                    ? CurrentSetting.ThirdPartyHeatTime
                    : (range.MinHeatTime + range.MaxHeatTime) / 2;
                wHeatL = wHeatH = range.Clamp(ok);
            }
            else
            {
                // Otherwise the material table is looked up by label id, ribbon id and speed. If
                // it has no entry and UsePrinterSet is on, the two defaults are adjusted by
                // HeatTimeOffset.
                var tableResult = MatHeatTable.Instance.Resolve(new MatHeatRequest
                {
                    LabelMedID = nMatId,
                    RibbonMedID = nRibId,
                    Speed = CurrentSetting.Speed,
                    Tune = CurrentSetting.UsePrinterSet,
                    HeatOffset = CurrentSetting.HeatTimeOffset
                });
                if (tableResult != null)
                {
                    wHeatL = (ushort)tableResult.HeatTimeL;
                    wHeatH = (ushort)tableResult.HeatTimeH;
                }
                else if (CurrentSetting.UsePrinterSet)
                {
                    wHeatL = (ushort)MatHeatTable.TuneHeatTime(wHeatL, CurrentSetting.HeatTimeOffset, 0);
                    wHeatH = (ushort)MatHeatTable.TuneHeatTime(wHeatH, CurrentSetting.HeatTimeOffset, 0);
                }
            }


            //设置耗材参数
            if (SendCmd((short)CMDUSB_SET_HLTIME, wHeatL, wHeatH))
            { }

            #region 设置设备时间
            // The device date is compared as 8 ASCII bytes with today's yyyyMMdd. Only when they
            // differ is a raw frame written: an 8-byte header with the payload length in byte 3
            // and the set-date command in byte 4, followed by the date text.
            if (SendCmd((short)CMDUSB_GET_CURDATE))
            {
                byte[] temp = new byte[8];
                Array.Copy(_btAnswer, 8, temp, 0, 8);

                string strDate = DateTime.Now.ToString("yyyyMMdd");
                if (!Encoding.ASCII.GetString(temp).Equals(strDate))
                {
                    temp = Encoding.ASCII.GetBytes(strDate);

                    byte[] senddata = new byte[temp.Length + 8];
                    senddata[0] = 0xc0;
                    senddata[1] = 0x40;
                    senddata[2] = 0;
                    senddata[3] = (byte)(temp.Length);
                    senddata[4] = CMDUSB_SET_CURDATE;
                    senddata[5] = 0;
                    senddata[6] = 0x08;
                    senddata[7] = 0;
                    Array.Copy(temp, 0, senddata, 8, temp.Length);
                    if (BulkWrite(senddata, senddata.Length, 500))
                    {
                        BulkRead(_btAnswer, _btAnswer.Length, 500);
                    }
                }
            }
            #endregion

            // Takes control of the device. From here on, each exit path sends CMDUSB_REL_CTRL.
            SendCmd((short)CMDUSB_GET_CTRL);
            if (!CurrentSetting.Option.ChromaticPrinting)
            {
                //开始打印
                SetMsg(MultiLanguage.GetContorlText("启动打印..."), "");
                // Monochrome: the device is started once, and every image is then streamed into
                // the same run.
                if (!SendCmd(CMD_STATR_PRINT))
                {
                    SetMsg("", MultiLanguage.GetContorlText("启动打印失败"));
                    SendCmd((short)CMDUSB_REL_CTRL);
                    return false;
                }
                if (!WaitDevRun())
                {
                    SetMsg("", MultiLanguage.GetContorlText("启动打印超时!"));
                    StopPrint(); SendCmd((short)CMDUSB_REL_CTRL);
                    return false;
                }
                //传送数据
                SetMsg(MultiLanguage.GetContorlText("启动打印成功"), "");
                try
                {
                    SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText("终止打印") });
                }
                catch
                {

                }

                for (int k = 0; k < _allImages.Count; k++)
                {
                    // Any transfer failure or a cancel stops the device, releases control and
                    // restores the close button before returning false.
                    if (!KPPrintImage(_allImages[k], _allPageTapLengths[k]) || _bCancelled)
                    {
                        StopPrint();
                        SendCmd((short)CMDUSB_REL_CTRL);
                        try
                        {
                            SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                        }
                        catch
                        {
                        }

                        return false;
                    }

                    // Statistics accumulate per page, using each page's own tape length.
                    ShareMemery.PCUserAction.PrintLength += (int)_allPageTapLengths[k];
                    ShareMemery.PCUserAction.PrintLabelCount += 1;
                }

            }//单色打印
            else
            {
                for (int i = 0; i < _allImages.Count; i++)
                {
                    // Setting the expected count to 1 makes KPTransfer's test _nTransfered >=
                    // _printPageCnt - 1 true for every layer, so each layer's last packet carries
                    // the 0x08 end flag.
                    _printPageCnt = 1;
                    if (_allImages[i] == null)
                        continue;
                    //取色带
                    if (!SendCmd((short)CMDUSB_RD_RIBINF))
                    {
                        SendCmd((short)CMDUSB_REL_CTRL);
                        SetMsg("", MultiLanguage.GetContorlText("读取色带失败!"));
                        return false;
                    }
                    byte[] temp = new byte[8];
                    Array.Copy(_btAnswer, 8, temp, 0, 8);

                    KP_MAT mt = KP_MAT.FromBytes(temp);
                    // Repeats until the loaded ribbon's colour matches this layer. Before each
                    // prompt it waits RestartWaitTicksMax. The prompt runs on the first open
                    // form's UI thread while this thread blocks on the event. Yes re-reads the
                    // ribbon and checks again, No prints with the current ribbon, and Cancel stops
                    // the job.
                    while (mt.Color != (int)PrinterManager.Color2Enum(_allColors[i]))
                    {
                        System.Threading.Thread.Sleep(RestartWaitTicksMax);
                        DialogResult ChangeRibbonOpt = DialogResult.None;
                        using (var waitHandle = new ManualResetEvent(false))
                        {
                            Application.OpenForms[0].BeginInvoke(new Action(() =>
                            {
                                string str = $"请更换【{_allColorNames[i]}】色带,整理标签！";
                                ChangeRibbonOpt = MessageBox.Show(str, "提示", MessageBoxButtons.YesNoCancel);
                                waitHandle.Set();
                            }));
                            waitHandle.WaitOne();
                        }
                        if (ChangeRibbonOpt == DialogResult.Cancel)
                        {
                            StopPrint();
                            SendCmd((short)CMDUSB_REL_CTRL);
                            try
                            {
                                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                            }
                            catch
                            {
                            }
                            return false;
                        }
                        else if (ChangeRibbonOpt == DialogResult.No)
                        {
                            break;
                        }
                        //取色带
                        if (!SendCmd((short)CMDUSB_RD_RIBINF))
                        {
                            SendCmd((short)CMDUSB_REL_CTRL);
                            SetMsg("", MultiLanguage.GetContorlText("读取色带失败!"));
                            return false;
                        }
                        Array.Copy(_btAnswer, 8, temp, 0, 8);

                        mt = KP_MAT.FromBytes(temp);

                    }
                    // The start parameter marks the layer position: 2 for the first, 0 for the
                    // last, 1 between. For a single layer the first-layer test wins, giving 2.
                    if (!SendCmd((short)CMD_STATR_PRINT, (ushort)(i == 0 ? 2 : i == _allImages.Count - 1 ? 0 : 1)))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("启动打印失败"));
                        SendCmd((short)CMDUSB_REL_CTRL);
                        return false;
                    }
                    if (!WaitDevRun())
                    {
                        SetMsg("", MultiLanguage.GetContorlText("启动打印超时!"));
                        StopPrint(); SendCmd((short)CMDUSB_REL_CTRL);
                        return false;
                    }
                    else
                    {
                        try
                        {
                            SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText("终止打印") });
                        }
                        catch
                        {

                        }

                        // Every layer is printed with the first page's tape length, so all layers
                        // cover the same label.
                        if (!KPPrintImage(_allImages[i], _allPageTapLengths[0]) || _bCancelled)
                        {
                            StopPrint();
                            SendCmd((short)CMDUSB_REL_CTRL);
                            try
                            {
                                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                            }
                            catch
                            {
                            }
                            return false;
                        }
                        // After each layer, waits for the device to finish that pass and checks
                        // for errors before the next ribbon swap.
                        if (ChromaticPrintingWait() != (int)LabelMakingEnum.OK || DevCheckErrMsg(true))
                        {
                            StopPrint();
                            SendCmd((short)CMDUSB_REL_CTRL);
                            try
                            {
                                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                            }
                            catch
                            {
                            }
                            return false;
                        }
                    }
                }
                // All layers make one label, so the statistics are set to one label rather than
                // added to.
                ShareMemery.PCUserAction.PrintLength = (int)_allPageTapLengths[0];
                ShareMemery.PCUserAction.PrintLabelCount = 1;
            }

            SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
            // Polls every 300 ms until the device leaves the printing state, retrying a failed
            // status query once before giving up. The printed count is taken from the device only
            // when it reports more than zero.
            while (true)
            {
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }

                System.Threading.Thread.Sleep(300);
                if (!SendCmd(CMD_INQUIRY_STA))
                {
                    System.Threading.Thread.Sleep(300);
                    if (!SendCmd(CMD_INQUIRY_STA))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                        break;
                    }
                }

                if (!_KPFlag.FSTA_REG.PrtSta)
                {
                    try
                    {
                        if (_KPFlag.pPageCnt > 0)
                        {
                            _nPagePrinted = _KPFlag.pPageCnt;
                            SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                        }
                    }
                    catch { }

                    break;
                }
            }
            SendCmd((short)CMDUSB_REL_CTRL);
            try
            {
                SafeBeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            }
            catch
            {
            }
            // Success needs the device count to reach the expected count, which is 1 for a
            // chromatic job. A cancel or a failed query leaves the count short, so the job is
            // reported as stopped.
            if (_nPagePrinted >= _printPageCnt)
            {

                SetMsg(MultiLanguage.GetContorlText("打印已完成"), "");
                return true;
            }
            else
            {
                SetMsg("", MultiLanguage.GetContorlText("打印被终止"));
                return false;
            }
        }

        /// <summary>
        /// Streams one image and returns true once all of its columns have been sent. It returns
        /// false on cancel, a status failure, a device error, or the device leaving the printing
        /// state.
        /// </summary>
        private bool KPPrintImage(Image printImg, float pageLength)
        {
            if (ShareMemery.PCUserAction.IsAuto)
            {
                // With a zero page length, auto mode derives the length from the tape width scaled
                // by the image's width-to-height ratio, while manual mode uses the paper model's
                // tape length.
                _currentprintPageLength = pageLength == 0 ?
                    (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageLength;
            }
            else
            {
                _currentprintPageLength = pageLength == 0 ? (int)CurrentSetting.PaperModel.TapeLength : (int)pageLength;
            }
            try
            {
                // The full column data is also written to vellevia.dat in the working directory.
                // An exception here is appended to error.txt and streaming still proceeds.
                InitImageData(printImg);
                byte[] data = _imgCnvt.GetBytes(240, 0, _nColumnTotalCnt, null);
                File.WriteAllBytes("vellevia.dat", data);
            }
            catch (Exception er)
            {
                File.AppendAllText(Application.StartupPath + "\\error.txt", er.ToString());
            }
            // The packet buffer is allocated once, at _bufLength (0x4000 from KPDoPrint), and
            // reused by every later transfer.
            if (_btBuf == null)
            {
                _btBuf = new byte[_bufLength];
            }


            //传送数据
            SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
            // Each pass sleeps 5 ms and refreshes status. The completion test comes after the
            // status checks, so a device that stops early is reported before the image counts as
            // done.
            while (true)
            {
                System.Threading.Thread.Sleep(5);
                if (_bCancelled)
                {
                    SendCmd(CMD_STOP_PRINT);
                    return false;
                }

                if (!SendCmd(CMD_INQUIRY_STA))
                {
                    SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true)) return false;
                if (!_KPFlag.FSTA_REG.PrtSta)
                {
                    SetMsg(MultiLanguage.GetContorlText("设备进入待机状态"), "");
                    return false;
                }

                if (_nCurrentFrame == _nColumnTotalCnt)
                {
                    return true;
                }

                // A packet is sent only while the device reports room in its buffer; otherwise the
                // loop just polls again.
                if (!_KPFlag.MSTA_REG.BufFull)
                {
                    int nReturn = KPTransfer();
                    if (nReturn == (int)LabelMakingEnum.OK)
                    {
                        if (_KPFlag.FSTA_REG.PrtSta) SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
                    }
                    else
                        return false;
                }
            }
        }

        /// <summary>
        /// Builds and sends one packet: a 14-byte header followed by up to one frame of columns. It
        /// advances _nCurrentFrame and _nColumnLeft before sending, so a failed send is not retried
        /// and the caller gives up.
        /// </summary>
        private int KPTransfer()
        {
            lock (_lockObj)
            {
                int nPackageLength = 14;

                Array.Clear(_btBuf, 0, _btBuf.Length);
                ushort nColCnt = 0;
                // A frame is 63 columns at 200 dpi and 42 otherwise. With 256 and 384 per column
                // (bytes 6-7), both give 16128, keeping a full packet within the buffer.
                int nFrameDivider = UsbCtrlFunc.IsKP_DPI_200(_devtype) ? 63 : 42;

                #region READ端点返回数据
                byte[] btRead = new byte[64];
                #endregion

                #region//对图像信息包赋值
                _btBuf[0] = 0;
                _btBuf[1] = 0;

                // Flag byte: 0x02 marks the first packet of an image, 0x04 marks its last packet,
                // and 0x08 is added on that last packet when it belongs to the job's final
                // expected page. The buffer was just cleared, so later packets start with no
                // flags.
                if (_nCurrentFrame == 0)
                {
                    _btBuf[2] = 0x02;
                }
                if (_nColumnLeft <= nFrameDivider)
                {
                    _btBuf[2] |= 0x04;
                    if (_nTransfered >= _printPageCnt - 1)
                    {
                        _btBuf[2] |= 0x08;
                    }
                    _nTransfered++;
                }

                _btBuf[3] = (byte)CurrentSetting.Deepness;
                //dot
                if (UsbCtrlFunc.IsKP_DPI_200(_devtype))
                {
                    // Bytes 6-7 are a little-endian per-column value: 256 at 200 dpi, 384 at 300
                    // dpi.
                    _btBuf[6] = 0;
                    _btBuf[7] = 1;
                }
                else
                {
                    _btBuf[6] = 128;
                    _btBuf[7] = 1;
                }
                _btBuf[8] = (byte)CurrentSetting.Speed;
                _btBuf[9] = 0;
                _btBuf[10] = (byte)CurrentSetting.CutType;
                #endregion

                #region//图像数据赋值
                // Example at 200 dpi with 200 columns: packets of 63, 63 and 63 leave 11, which go
                // in a fourth packet flagged 0x04.
                if (_nColumnLeft > nFrameDivider)
                {
                    _nColumnLeft -= nFrameDivider;
                    nColCnt = (ushort)nFrameDivider;

                    byte[] btColData = _imgCnvt.GetBytes(240, _nCurrentFrame, nFrameDivider, null);
                    if (btColData != null)
                    {
                        Array.Copy(btColData, 0, _btBuf, nPackageLength, btColData.Length);
                        nPackageLength += btColData.Length;
                    }
                    _nCurrentFrame += nFrameDivider;
                }
                else
                {
                    nColCnt = (ushort)_nColumnLeft;

                    byte[] btColData = _imgCnvt.GetBytes(240, _nCurrentFrame, nColCnt, null);
                    if (btColData != null)
                    {
                        Array.Copy(btColData, 0, _btBuf, nPackageLength, btColData.Length);
                        nPackageLength += btColData.Length;
                    }
                    _nCurrentFrame += nColCnt;
                }
                #endregion

                #region//图像信息包
                byte[] btImgInfo = BitConverter.GetBytes(nColCnt);
                _btBuf[4] = btImgInfo[0];
                _btBuf[5] = btImgInfo[1];
                #endregion

                #region//计算校验位
                // The declared size is column count times bytes 6-7 plus 14, so a full frame gives
                // 63 × 256 + 14 = 16142. The checksum adds header bytes 2-13 and then, for each
                // whole 256 in that size, the byte at the end of that 256-byte block (index 255,
                // 511, and so on). It is stored little-endian in bytes 0-1.
                ushort wImgDataLength = _btBuf[5];
                wImgDataLength <<= 8;
                wImgDataLength += _btBuf[4];
                wImgDataLength *= (ushort)(_btBuf[6] + (_btBuf[7] << 8));
                wImgDataLength += 14;

                int nChkSumAdd = 0;

                for (int i = 2; i < 14; i++)
                {
                    nChkSumAdd += _btBuf[i];
                }

                ushort chkSumBufferN = (ushort)(wImgDataLength / 256);
                if (chkSumBufferN > 0)
                {
                    for (int i = 0; i < chkSumBufferN; i++)
                    {
                        nChkSumAdd += _btBuf[(i + 1) * 256 - 1];
                    }
                }

                _btBuf[0] = (byte)nChkSumAdd;
                _btBuf[1] = (byte)(nChkSumAdd >> 8);
                #endregion

                //传送数据
                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), "");

                // Command 0x5A announces the packet length, then the packet is bulk-written.
                // Network devices also return a 64-byte acknowledgement that must be read.
                // CMD_BUF_FULL follows, and any failure in this sequence yields ERROR.
                byte nCmd = 0x5A;
                ushort nLen = (ushort)nPackageLength;

                byte[] sendData = new byte[nLen];
                Array.Copy(_btBuf, 0, sendData, 0, nLen);

                if (!SendCmd((short)nCmd, nLen))
                {
                    SetMsg("", MultiLanguage.GetContorlText("传输数据错误"));
                    return (int)LabelMakingEnum.ERROR;
                }
                if (!BulkWrite(sendData, nLen, 500))
                {
                    SetMsg("", MultiLanguage.GetContorlText("批量写错误!"));
                    return (int)LabelMakingEnum.ERROR;
                }
                if (ValidationUtil.IsNetPort(_strDevPath))
                {
                    if (!BulkRead(btRead, btRead.Length, 500))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("传输数据错误"));
                        return (int)LabelMakingEnum.ERROR;
                    }
                }

                if (!SendCmd(CMD_BUF_FULL))
                    return (int)LabelMakingEnum.ERROR;
                return (int)LabelMakingEnum.OK;
            }
        }
    }
}
