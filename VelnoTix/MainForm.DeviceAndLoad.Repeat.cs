/*
 * Watches for USB printers, works out which supported printer series is attached, and sets up the
 * main window around it. A WMI insert event marshals GetDeviceName onto the UI thread.
 * GetDeviceName gathers device paths from three USB access classes and matches them against the
 * remembered series in _currentPrinter. It then sets DevPath, the print language, toolbar and menu
 * states and the model label, and may start a background firmware update. MainForm_Load applies
 * the language and layout, shows or hides features by language and package, checks for a newer
 * version, detects the device and opens a starting project. ControlDisable enables or disables
 * editing controls depending on whether a document is active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using SEF_PrintEngine;
using Vellevia.Aliexpress;
using Vellevia.BarCode;
using VelnoTix.CoreLayouter.Elements;
using VelnoTix.CoreLayouter.Printing;
using VelnoTix.Data;
using VelnoTix.Designer;
using VelnoTix.DialogForms;
using VelnoTix.DialogForms.ImportData;
using VelnoTix.Elements;
using VelnoTix.Helper;
using VelnoTix.MainForms;
using VelnoTix.RightForms;
using VelnoTix.TableTool;
using VelnoTix.Tools;
using VelnoTix.Tools.Drawing;
using VelnoTix.Tools.Lines;
using VelnoTix.Tools.Primitives;
using Vellevia.Forms;
using Vellevia.LanguageResource;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.NLogger;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Verifiy;
using Vellevia.UsbDev;
using WeifenLuo.WinFormsUI.Docking;


namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm,AsNum.Aliexpress.Interface.IScreenShoterObserver
    {


        /// <summary>
        /// Runs on the WMI watcher's thread when a device is inserted. InsertUsb marks the scan as
        /// insert-triggered, so GetDeviceName may start a firmware update once.
        /// </summary>
        private void InsertWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {

                InsertUsb = true;
                // The watcher is stopped while the scan runs so further insert events do not pile
                // up during it. The finally block restarts it whether or not the scan threw.
                insertWatcher.Stop();
                WatcherUSBDEVICE watcherThread = new WatcherUSBDEVICE(GetDeviceName);
                // Control.Invoke runs GetDeviceName on the UI thread and blocks until it returns,
                // because the scan writes to toolbar and menu controls.
                Invoke(watcherThread);

            }
            catch (Exception)
            {
            }
            finally
            {
                insertWatcher.Start();
            }
        }

        /// <summary>
        /// Each watcher is stopped, disposed and set to null, so calling this again skips the
        /// cleared parts. It then waits for usbEventThread to finish if it is still running. Any
        /// exception is swallowed.
        /// </summary>
        public void StopUSBEventWatcher()
        {
            try
            {
                if (insertWatcher != null)
                {
                    insertWatcher.Stop();
                    insertWatcher.Dispose();
                    insertWatcher = null;
                }
                if (removeWatcher != null)
                {
                    removeWatcher.Stop();
                    removeWatcher.Dispose();
                    removeWatcher = null;
                }
                if (usbEventThread != null && usbEventThread.IsAlive)
                {
                    usbEventThread.Join();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取USB设备名称（线程安全方法）
        /// <para>设备名称为空时说明没有插入USB设备或没有驱动</para>
        /// </summary>
        public void GetDeviceName()
        {
            // Every scan starts from a blank device path, an empty model label and no print
            // language, so values from a previous device never carry over.
            try
            {
                // Only the SP branch sets this. The model label gets a ribbon suffix only when it
                // is above zero.
                float spRibbonMargin = 0;
                DevPath = "";
                tsblblPrintName.Text = "";
                PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.None;
                //USB设备路径集合
                List<string> usbPathList = new List<string>();
                // Paths are gathered in HID, generic USB and OEM order. That order decides which
                // device counts as first when the series is unknown or nothing matches.
                usbPathList.AddRange(HidUsbCtrlFunc.GetDevPaths());
                usbPathList.AddRange(UsbCtrlFunc.GetDevPaths());
                usbPathList.AddRange(OEMUsbCtrlFunc.GetDevPaths());
                // Both branches reset the same defaults: firmware button hidden, label kind and
                // model pickers and the read button enabled, length-check and cutter menus hidden,
                // and the time-read label disabled. Matching branches below override only what
                // their series needs.
                if (usbPathList == null || usbPathList.Count == 0)
                {
                    toolStripFirmware.Visible = false;
                    paintToolbarGroupPage.cbbKinds.Enabled = true;
                    paintToolbarGroupPage.cbbModels.Enabled = true;
                    paintToolbarGroupPage.tsbRead.Enabled = true;
                    menuItemLengthCheck.Visible = false;
                    menuItemCuttorSet.Visible = false;
                    timeReadlabel.Enabled = false;
                }
                else
                {
                    toolStripFirmware.Visible = false;
                    paintToolbarGroupPage.cbbKinds.Enabled = true;
                    paintToolbarGroupPage.cbbModels.Enabled = true;
                    paintToolbarGroupPage.tsbRead.Enabled = true;
                    menuItemLengthCheck.Visible = false;
                    menuItemCuttorSet.Visible = false;
                    timeReadlabel.Enabled = false;
                    //只能同时有一台设备满足条件,如果第一台设备不是同系列的，顺势取下一台

                    if ((int)_currentPrinter == -1)
                    {
                        DevPath = usbPathList.FirstOrDefault();
                        _currentPrinter = UsbCtrlFunc.GetPrinterSeries(DevPath);
                    }
                    bool IsAdjusted = false;
                    // The loop looks for the first path whose device type fits the remembered
                    // series. DevPath is set on every pass, so after a break it holds the matched
                    // device.
                    foreach (string path in usbPathList)
                    {
                        DevPath = path;//DevPath在USB发送时为必要参数
                        if (_currentPrinter == PrinterSeries.LCP)
                        {
                            // For LCP the kind and model pickers are locked. The read button stays
                            // enabled.
                            if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(path)))
                            {
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                timeReadlabel.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.LP)
                        {
                            if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.TP)
                        {
                            if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(path)))
                            {
                                // The firmware button and the Chinese-only length-check item are
                                // shown only when the HID class reports itself enabled. The update
                                // starts only for an insert-triggered scan in the first instance.
                                // InsertUsb is cleared so one insert leads to one update attempt.
                                if (HidUsbCtrlFunc.IsEnabled)
                                {
                                    menuItemLengthCheck.Visible = MultiLanguage.DefaultLanguage == "Chinese";
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();

                                    }
                                }
                                // The time-read label stays disabled when the device is not set.
                                // It was already disabled by the reset above.
                                if (!UsbCtrlFunc.IsDeviceSet(path))
                                {
                                    timeReadlabel.Enabled = false;
                                }
                                IsAdjusted = true;

                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.TP2000)
                        {
                            if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(path)))
                            {
                                // TP2000 devices get the cutter settings menu and the firmware
                                // button without any HID check.
                                menuItemCuttorSet.Visible = true;
                                toolStripFirmware.Visible = true; timeReadlabel.Enabled = false;
                                IsAdjusted = true;
                                break;

                            }
                        }
                        else if (_currentPrinter == PrinterSeries.TP3000)
                        {

                            if (UsbCtrlFunc.IsTP3000(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }

                        }
                        else if (_currentPrinter == PrinterSeries.TP300_DPI_200)
                        {

                            if (UsbCtrlFunc.IsG_DPI_200(UsbCtrlFunc.GetDevType(path)))
                            {
                                // The 200 and 300 DPI TP300 branches act alike. They enable time
                                // reading and lock the label kind, model and read controls,
                                // because the label setup is taken from the device.
                                if (HidUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();

                                    }
                                }

                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                IsAdjusted = true;

                                break;
                            }

                        }
                        else if (_currentPrinter == PrinterSeries.TP300_DPI_300)
                        {

                            if (UsbCtrlFunc.IsG_DPI_300(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (HidUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();

                                    }
                                }

                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                IsAdjusted = true;

                                break;
                            }

                        }
                        else if (_currentPrinter == PrinterSeries.SP)
                        {
                            if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (HidUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();

                                    }
                                    // Only reached when the HID class is enabled. A print control
                                    // object opened on DevPath reports the ribbon left, and
                                    // Math.Max turns a negative reading into 0. For example, -1
                                    // becomes 0 and adds no suffix, while 12.5 is shown as 12.5m.
                                    frmLibUsbPrintCrt frmLibUsbPrintCrt = new frmLibUsbPrintCrt(DevPath);
                                    spRibbonMargin = Math.Max(0, frmLibUsbPrintCrt.GetSPRibbonMargin());
                                }
                                timeReadlabel.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.MP)
                        {
                            if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.MP50_DPI_200)
                        {

                            if (UsbCtrlFunc.IsMP50_DPI_200(UsbCtrlFunc.GetDevType(path)))
                            {
                                // The MP50 branches are gated on the OEM class being enabled. The
                                // firmware button's visibility is still taken from the HID class
                                // flag.
                                if (OEMUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }

                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                IsAdjusted = true;

                                break;
                            }

                        }

                        else if (_currentPrinter == PrinterSeries.MP50_DPI_300)
                        {

                            if (UsbCtrlFunc.IsMP50_DPI_300(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (OEMUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }

                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                IsAdjusted = true;

                                break;
                            }

                        }
                        else if (_currentPrinter == PrinterSeries.Thermo_Transfer || _currentPrinter == PrinterSeries.T50
                            || _currentPrinter == PrinterSeries.T80 || _currentPrinter == PrinterSeries.T50_DPI_300
                            || _currentPrinter == PrinterSeries.T80_DPI_300)
                        {
                            if (UsbCtrlFunc.IsT5080(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.BP)
                        {
                            // BP devices keep the pickers enabled but disable reading and show the
                            // firmware button.
                            if (UsbCtrlFunc.IsBP106(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                // Speed 3 and deepness 7 are written on every scan and replace the
                                // user's current values. FlipType is set only for IsBPVellevia
                                // devices and otherwise left as it was.
                                PrintSettingsForm.CurrentSettings.Speed = 3;
                                PrintSettingsForm.CurrentSettings.Deepness = 7;
                                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(path)))
                                {
                                    PrintSettingsForm.CurrentSettings.FlipType = FlipType.Antiklinal;
                                }
                                IsAdjusted = true;
                                break;
                            }

                        }
                        else if (_currentPrinter == PrinterSeries.BluetoothP)
                        {

                            // BluetoothP devices get the same fixed speed, deepness and
                            // conditional flip handling as BP.
                            if (UsbCtrlFunc.IsBP108(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                PrintSettingsForm.CurrentSettings.Speed = 3;
                                PrintSettingsForm.CurrentSettings.Deepness = 7;
                                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(path)))
                                {
                                    PrintSettingsForm.CurrentSettings.FlipType = FlipType.Antiklinal;
                                }
                                else
                                {
                                    // The device path is upper-cased before the VID and PID
                                    // substrings are tested, so case in the path does not matter.
                                    // Both parts must appear. When neither pair matches, the print
                                    // language stays None from the reset at the top.
                                    if (path.ToUpperInvariant().Contains("PID_4001") && path.ToUpperInvariant().Contains("VID_303A"))
                                    {
                                        PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.DefaultTag;
                                    }
                                    else if (path.ToUpperInvariant().Contains("PID_0001") && path.ToUpperInvariant().Contains("VID_2A63"))
                                    {
                                        PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.TSPL2;
                                    }
                                }
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.A_Series)
                        {
                            if (UsbCtrlFunc.IsA4(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = false;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                // Only this one VID and PID pair sets a print language for
                                // A-series devices. Other A-series devices keep None.
                                if (path.ToUpperInvariant().Contains("PID_5741") && path.ToUpperInvariant().Contains("VID_0483"))
                                {
                                    PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.DefaultTag;
                                }
                                IsAdjusted = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == PrinterSeries.KP)
                        {
                            if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                IsAdjusted = true;
                                break;
                            }
                        }
                    }

                    // No path matched the remembered series. The first device and its series
                    // replace it, and the scan runs again against the new series.
                    if (!IsAdjusted)
                    {
                        // Recursion happens only when the newly read series differs from the old
                        // one and is not -1. On the repeat scan the same first path gives the same
                        // series, so an unmatched repeat ends here instead of recursing again.
                        var previousPrinter = _currentPrinter;
                        DevPath = usbPathList.FirstOrDefault();
                        _currentPrinter = UsbCtrlFunc.GetPrinterSeries(DevPath);
                        if (_currentPrinter != previousPrinter && (int)_currentPrinter != -1)
                        {
                            GetDeviceName();
                            return;
                        }
                    }
                    // DevPath is whichever path the loop stopped on. If nothing matched and the
                    // series did not change, it is the first path.
                    tsblblPrintName.Text = MultiLanguage.GetContorlText("当前机型：") + UsbCtrlFunc.GetDevName(DevPath);
                    if (spRibbonMargin > 0)
                    {
                        tsblblPrintName.Text += MultiLanguage.GetContorlText(" 色带用量：") + spRibbonMargin.ToString() + "m";

                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The update runs on a new thread so the UI does not wait on the device. DevPath is read
        /// inside the thread, so it holds whatever path is current when the thread runs.
        /// </summary>
        private void FirmwareUpdate()
        {
            new Thread(() =>
            {
                // HID devices on interface MI_00 go through frmLibUsbPrintCrt. The static
                // IsFirmwareUpdate flag lets only one such update run at a time, and the finally
                // block clears it even when the update throws.
                if (!frmLibUsbPrintCrt.IsFirmwareUpdate && DevPath.ToUpperInvariant().Contains(@"MI_00") && DevPath.ToUpperInvariant().Contains("HID"))
                {
                    try
                    {
                        frmLibUsbPrintCrt.IsFirmwareUpdate = true;
                        frmLibUsbPrintCrt carryPrint = new frmLibUsbPrintCrt(DevPath);
                        // The DPI query runs before FirmwareUpdate and is chosen by device type.
                        // Devices matching none of the four types go straight to the update.
                        if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(DevPath)))

                        {
                            carryPrint.GetTPDPI();
                        }
                        else if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(DevPath)))
                        {
                            carryPrint.GetSPDPI();
                        }
                        else if (UsbCtrlFunc.IsG_DPI_200(UsbCtrlFunc.GetDevType(DevPath)))
                        {
                            carryPrint.GetG200DPI();
                        }
                        else if (UsbCtrlFunc.IsG_DPI_300(UsbCtrlFunc.GetDevType(DevPath)))
                        {
                            carryPrint.GetG300DPI();
                        }

                        string result = string.Empty;
                        bool isOK = carryPrint.FirmwareUpdate(out result);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        frmLibUsbPrintCrt.IsFirmwareUpdate = false;
                    }
                }
                else if (!frmOEMPrintCrt.IsFirmwareUpdate && UsbCtrlFunc.IsMP5056(UsbCtrlFunc.GetDevType(DevPath)))
                {
                    try
                    {
                        frmOEMPrintCrt.IsFirmwareUpdate = true;
                        frmOEMPrintCrt carryPrint = new frmOEMPrintCrt(DevPath);
                        string result = string.Empty;
                        bool isOK = carryPrint.FirmwareUpdate(out result);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        frmOEMPrintCrt.IsFirmwareUpdate = false;
                    }
                }
            }).Start();
        }

        /// <summary>
        /// Returns the static _instance field. Other code, including MainForm_Load, reaches DevPath
        /// through it.
        /// </summary>
        public static MainForm Instance
        {
            get
            {
                return _instance;
            }

        }
        private void MainForm_Load(object sender, EventArgs e)
        {


            // The firmware update delegate is created first, before any code that might use it.
            updateFirmware = new UpdateFirmware(UpdateFirmwareMethod);

            // The language switches from the library's default to the configured DefaultLanguage
            // app setting, or to Chinese when the setting is missing. OldLanguage keeps the
            // configured value for the side panels at the end.
            string lanOld = MultiLanguage.GetDefaultLanguage();
            if (ConfigurationManager.AppSettings["DefaultLanguage"] != null)
            {
                OldLanguage = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();
            }
            else
            {
                OldLanguage = "Chinese";
            }
            ChangeLanguage(lanOld, OldLanguage);

            LoadLayoutFormConfig();

            // An empty ShareMemery.ID shows the cloud button as offline. Any other value shows it
            // as online.
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                cloudLogin.Image = Properties.Resources._30x30_云端;
                cloudLogin.Text = MultiLanguage.GetContorlText("离线");
            }
            else
            {
                cloudLogin.Image = Properties.Resources.cloud_pre;
                cloudLogin.Text = MultiLanguage.GetContorlText("在线");
            }
            // Outside Chinese, when the package is not the VelnoTix package, the help,
            // scale-region, insert and mode items are hidden. Otherwise they are shown. In both
            // branches the cloud login, scale-label and cloud-save items stay hidden.
            if (MultiLanguage.DefaultLanguage != "Chinese" && !ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
            {
                cloudLogin.Visible = false;
                tsmScalelabelfull.Visible = false;
                tsmScaleRegionfull.Visible = false;
                tsmSaveClould.Visible = false;
                ToolStripMenuItemHelp.Visible = false;
                menuItemCloud.Visible = false;
                m_leftsideToolForm.Show(dockPanel, DockState.DockLeftAutoHide);
                m_rightsideToolForm.Show(dockPanel, DockState.DockRightAutoHide);
                dockPanel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                // The dock panel fills the working area less the menu, the flow panel, the bottom
                // bar and 20 pixels. For example, 1040 − 25 − 60 − 30 − 20 leaves 905.
                dockPanel.Height = Screen.PrimaryScreen.WorkingArea.Height - mainMenu.Height - flowLayoutPanel1.Height - bottomContainer.Height - 20;
                tsmInsertDldxbz.Visible = false;
                tsbmode.Visible = false;
                toolStripMenuItemUploadLog.Visible = false;
            }
            else
            {


                cloudLogin.Visible = false;
                tsmScalelabelfull.Visible = false;
                tsmScaleRegionfull.Visible = true;
                tsmSaveClould.Visible = false;
                ToolStripMenuItemHelp.Visible = true;
                menuItemCloud.Visible = false;
                m_leftsideToolForm.Show(dockPanel, DockState.DockLeftAutoHide);
                m_rightsideToolForm.Show(dockPanel, DockState.DockRightAutoHide);
                dockPanel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                dockPanel.Height = Screen.PrimaryScreen.WorkingArea.Height - mainMenu.Height - flowLayoutPanel1.Height - bottomContainer.Height - 20;
                tsmInsertDldxbz.Visible = true;
                tsbmode.Visible = true;
                toolStripMenuItemUploadLog.Visible = true;
            }
            // This line decides the upload-log item's final visibility and overrides both branches
            // above. Any non-Chinese language shows it, and Chinese shows it only for the VelnoTix
            // package.
            toolStripMenuItemUploadLog.Visible = MultiLanguage.DefaultLanguage != "Chinese" || ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName);
            if (MultiLanguage.DefaultLanguage == "Chinese")
                UpdateCoopen();
            this.MouseWheel += new MouseEventHandler(tsmScale_MouseWheel);

            #region LoadFile
            if (string.IsNullOrEmpty(StartFile))
            {
                // Detecting the device first lets _currentPrinter choose what gets opened.
                GetDeviceName();

                // For series outside this list, a new project is built from the first label kind
                // and its first page model. Listed series instead open the default template and
                // then run the New command.
                if (_currentPrinter != PrinterSeries.TP && _currentPrinter != PrinterSeries.LP
                    && _currentPrinter != PrinterSeries.LCP && _currentPrinter != PrinterSeries.SP
                    && _currentPrinter != PrinterSeries.TP2000 && _currentPrinter != PrinterSeries.MP
                    && _currentPrinter != PrinterSeries.TP300_DPI_200
                    && _currentPrinter != PrinterSeries.TP300_DPI_300)
                {
                    string series = "";
                    string stock = "";
                    // series and stock start empty and are passed by reference, so IsXMJX may fill
                    // them before they narrow the label-kind lookup.
                    UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, ref series, ref stock);

                    List<LabelKindVO> labelKinds = PrinterManager.GetLabelKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, false, series, stock);
                    // Null kinds are dropped before the first one is taken; without a kind or a
                    // page model the default template is opened.
                    labelKinds = labelKinds == null ? labelKinds : labelKinds.Where(g => g != null).ToList();
                    if (labelKinds != null && labelKinds.Count > 0 && labelKinds[0].PageModels != null && labelKinds[0].PageModels.Count > 0)
                    {
                        OpenFile("", ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = _currentPrinter }
                                           , labelKinds[0], labelKinds[0].PageModels[0], ""));
                    }
                    else
                    {
                        OpenFile(Application.StartupPath + @"\templates\System\TP\default.sef");
                    }
                }
                else
                {
                    // The device is detected again after the template opens, so the controls
                    // reflect the device before the New command runs.
                    string tpPath = Application.StartupPath + @"\templates\System\TP\default.sef";
                    OpenFile(tpPath);
                    GetDeviceName();
                    menuItemNew_Click(sender, e);
                }
            }
            else
            {
                // _IsOpenFile is true only while the default template is opened, the New command
                // runs and the device is detected. It is cleared afterwards.
                _IsOpenFile = true;
                string tpPath = Application.StartupPath + @"\templates\System\TP\default.sef";
                OpenFile(tpPath);
                menuItemNew_Click(sender, e);
                GetDeviceName();
                _IsOpenFile = false;
            }
            #endregion

            // File import and export are offered only for the LP series. Their visibility depends
            // on the detection result above.
            if (_currentPrinter == PrinterSeries.LP)
            {
                mniFileExport.Visible = tsmImportFile.Visible = true;
            }
            else
            {
                mniFileExport.Visible = tsmImportFile.Visible = false;
            }

            m_leftsideToolForm.InitMenu();

            string dis;

            // Side-panel texts load after InitMenu so the menu items exist when they are
            // translated.
            MultiLanguage.LoadLeftAndRight(m_rightsideToolForm, OldLanguage, out dis);
            MultiLanguage.LoadLeftAndRight(m_leftsideToolForm, OldLanguage, out dis);
        }

        private void UpdateCoopen()
        {
            try
            {
                // An exception anywhere in the check, such as bad JSON, a missing remark or a
                // network error, is swallowed so loading carries on.
                if (IsInternetAvailable())
                {


                    Result pcVersion = JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet("https://api.labelcloud.example:8788/api/upload/GetPCVersion?" +
                       "nameSpace=" + ShareMemery.PackageName + "&versionNo=" + Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                    if (pcVersion != null && pcVersion.ResultCode == 0)
                    {
                        // ResultValue is serialized back to JSON and read again as PcVersion,
                        // which converts the untyped payload into the typed model.
                        LibCore.CloudModels.PcVersion m = JsonConvert.DeserializeObject<LibCore.CloudModels.PcVersion>(JsonConvert.SerializeObject(pcVersion.ResultValue));
                        Version latestVersion;
                        if (Version.TryParse(m.PCVersionNo, out latestVersion) && latestVersion > Assembly.GetExecutingAssembly().GetName().Version)
                        {
                            UpdateAnnouncement announcement = new UpdateAnnouncement();
                            announcement.lblContent.Text = "";
                            // Remark parts separated by '|' become separate lines with no trailing
                            // newline. For example, "a|b" becomes "a", a newline, then "b".
                            string[] strs = m.PCRemark.Split('|');
                            for (int j = 0; j < strs.Length; j++)
                            {
                                announcement.lblContent.Text += strs[j] + (j == strs.Length - 1 ? "" : Environment.NewLine);
                            }

                            announcement.lblVersionN.Text = "V " + m.PCVersionNo;
                            announcement.lblVersionNo.Text = "V " + m.PCVersionNo;
                            announcement.shapeButton1.Visible = true;
                            if (announcement.ShowDialog(this) == DialogResult.OK)
                            {

                            }
                            announcement.Dispose();
                        }
                    }
                }

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 判断互联网连接状态
        /// </summary>
        /// <returns></returns>
        private bool IsInternetAvailable()
        {
            try
            {
                // Resolving a fixed host name stands in for a connectivity test. Only
                // SocketException returns false; other exceptions reach the caller's catch.
                System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike MainForm_Load, upload-log visibility here depends only on the language, not on
        /// the package. The tab captions are translated from the old language into the new one
        /// before the panel contents reload.
        /// </summary>
        private void LeftAndRightLanguage(string language, string oldLanguage)
        {
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                toolStripMenuItemUploadLog.Visible = true;
            }
            else
            {
                toolStripMenuItemUploadLog.Visible = false;
            }

            string str1;
            string str2;
            string dis;
            m_leftsideToolForm.TabText = m_leftsideToolForm.Text = dis = MultiLanguage.GetContorlOldText("对象", language, oldLanguage);
            m_rightsideToolForm.TabText = m_rightsideToolForm.Text = dis = MultiLanguage.GetContorlOldText("页面", language, oldLanguage);

            MultiLanguage.LoadLeftAndRight(m_rightsideToolForm, oldLanguage, out str1);
            MultiLanguage.LoadLeftAndRight(m_leftsideToolForm, oldLanguage, out str2);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {

        }


        private void MainForm_Closing(object sender, CancelEventArgs e)
        {

            // Saves the docking layout on close, to be read again by LoadLayoutFormConfig on the
            // next start.
            SaveLayoutConfig();


        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {

            // Keeps the splash layout in step with the window size on every resize.
            ResizeSplash();
        }

        private void ControlDisable()
        {
            // With no active document, every edit, view, insert, layout, table, print, save, zoom
            // and side-panel control is disabled. Otherwise the same set is enabled, so the two
            // branches must list the same controls.
            if (CurrentActivatedPaintDocument == null)
            {
                paintToolbarGroupLayout.Enabled = false;
                mniFileExport.Enabled =
                    tsmImportFile.Enabled =
                tsmSaveClould.Enabled =
                tsmPageSettings.Enabled =
                tsmPrintPreview.Enabled =
                 tsmPrint.Enabled = false;

                menuItemEdit.Enabled = false;
                menuItemView.Enabled = false;
                menuItemInsert.Enabled = false;
                menuItemLayout.Enabled = false;
                menuItemTable.Enabled = false;
                menuItemOutline.Enabled = false;
                flatButtonPrint.Enabled = false;
                flatButtonPrintPreview.Enabled = false;
                flatButtonSave.Enabled = false;
                m_rightsideToolForm.Enabled = false;
                m_leftsideToolForm.Enabled = false;
                tsbFullRegion.Enabled = false;
                tsbFullLabel.Enabled = false;
                tsbZoomIn.Enabled = false;
                tsbZoomOut.Enabled = false;
                comboxZoom.Enabled = false;
            }
            else
            {
                paintToolbarGroupLayout.Enabled = true;
                mniFileExport.Enabled =
                    tsmImportFile.Enabled =
                    tsmSaveClould.Enabled =
                     tsmPageSettings.Enabled =
                    tsmPrintPreview.Enabled =
                    tsmPrint.Enabled = true;


                menuItemEdit.Enabled = true;
                menuItemView.Enabled = true;
                menuItemInsert.Enabled = true;
                menuItemLayout.Enabled = true;
                menuItemTable.Enabled = true;
                menuItemOutline.Enabled = true;
                flatButtonPrint.Enabled = true;
                flatButtonPrintPreview.Enabled = true;
                flatButtonSave.Enabled = true;
                m_rightsideToolForm.Enabled = true;
                m_leftsideToolForm.Enabled = true;
                tsbFullRegion.Enabled = true;
                tsbFullLabel.Enabled = true;
                tsbZoomIn.Enabled = true;
                tsbZoomOut.Enabled = true;
                comboxZoom.Enabled = true;
            }
        }

    }
}
