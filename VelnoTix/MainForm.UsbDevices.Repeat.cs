/*
 * Builds the main MDI window and keeps its printer controls in step with whichever USB label
 * printer is attached. The constructor applies branding, reads the screen DPI into shared memory,
 * sets up docking and menus, and starts two WMI watchers that poll every three seconds for USB
 * controller devices being added or removed. Each watcher event pauses its own watcher, queues
 * GetDeviceName on the UI thread with BeginInvoke, then restarts the watcher unless
 * StopUSBEventWatcher has raised the stopping flag. GetDeviceName lists device paths from three
 * USB back ends and matches them against the remembered printer series in _currentPrinter. For the
 * matched family it shows or enables the firmware, read, cutter and timer controls, and after an
 * insertion it can start one background firmware check through FirmwareUpdate, but only in the
 * first application instance.
 */
using ESBasic;
using ESBasic.Loggers;
using ESBasic.Logging;
using VelnoTix.Clouds;
using VelnoTix.DialogForms;
using VelnoTix.DocumentWindows;
using VelnoTix.Events;
using VelnoTix.Handlers;
using VelnoTix.Helper;
using VelnoTix.Pages;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Vellevia.Model;
using Vellevia.Report;
using Vellevia.SpData;
using Vellevia.Supports;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using VelnoTix;
using VelnoTix.ConfigForms;
using VelnoTix.UserControls;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, AsNum.Aliexpress.Interface.IScreenShoterObserver
    {
        #region 多Xml合并

        /// <summary>
        /// Public thread count that starts at zero; nothing shown here reads or changes it.
        /// </summary>
        public int ThreadCount { get; set; } = 0;
        #endregion

        #region 打印机
        /// <summary>
        /// Printer series remembered between USB checks. While it is NONE, GetDeviceName takes the
        /// series of the first device path. When no path matches it, the series of the first path
        /// replaces it.
        /// </summary>
        public Vellevia.LibCore.Utils.PrinterSeries _currentPrinter = Vellevia.LibCore.Utils.PrinterSeries.NONE; //当前连接打印机类型
        /// <summary>
        /// Path of the device picked by the last GetDeviceName run: the path that matched the
        /// current series, or else the first listed path. It is reset to empty at the start of each
        /// run, so it stays empty when no device is found. FirmwareUpdate reads it from its own
        /// thread.
        /// </summary>
        public string DevPath = ""; //设备路径
        #endregion

        #region 布局记录
        /// <summary>
        /// Layout-saving switch, on by default.
        /// </summary>
        private bool m_bSaveLayout = true;
        #endregion

        #region 吸附
        /// <summary>
        /// Snap helper window, created together with the main form.
        /// </summary>
        private SnapForm snapForm = new SnapForm();
        #endregion
        #region 标记/角标
        /// <summary>
        /// Tag/corner-mark window, created together with the main form and reachable from outside
        /// through this public field.
        /// </summary>
        public TagMarkForm tagMarkForm = new TagMarkForm();
        #endregion
        public bool _isOpen = false;
        /// <summary>
        /// Starts true to mark the first launch of the program.
        /// </summary>
        private bool _isFrist = true; //第一次启动软件

        #region 进度条窗口

        /// <summary>
        /// A single progress dialog, created once along with the form.
        /// </summary>
        private ProgressDialog _progressDialog = new ProgressDialog();

        #endregion

        #region 右键菜单

        private List<ToolStripItem> _propertyPaletteMenuStripList = new List<ToolStripItem>();

        #endregion
        public bool _IsOpenFile = false;

        /// <summary>
        /// Watcher for USB device arrivals. InitUsbEvent creates it and StopUSBEventWatcher sets it
        /// back to null, which is why the event handlers check it for null before stopping or
        /// restarting it.
        /// </summary>
        private ManagementEventWatcher insertWatcher = null;
        /// <summary>
        /// Watcher for USB device removals, with the same lifetime and null rules as insertWatcher.
        /// </summary>
        private ManagementEventWatcher removeWatcher = null;
        public bool isNewDIY = false;
        /// <summary>
        /// Printer command language. GetDeviceName resets it to Ts at the start of every device
        /// check.
        /// </summary>
        public HCreatePrintHelper.ProgrammingLanguage PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.Ts;
        public int CodePage = 0;
        public string SystemPrintDevice = "";
        /// <summary>
        /// Volatile because the UI side writes it and the WMI callback threads read it. Once it is
        /// true, both event handlers return at once and no longer restart their watchers, until
        /// InitUsbEvent clears it again.
        /// </summary>
        private volatile bool usbWatcherStopping = false;
        private int readLabelWorkerRunning = 0;
        /// <summary>
        /// Debounce timer for zoom changes. The constructor gives it a 50 ms interval and hooks
        /// ZoomDebounceTimer_Tick, but does not start it.
        /// </summary>
        private System.Windows.Forms.Timer _zoomDebounceTimer = new System.Windows.Forms.Timer();
        public float _pendingScale = 1f;
        private bool _zoomUiUpdating = false;
        /// <summary>
        /// Screen DPI. It keeps 96 if the device-context query in the constructor throws before
        /// assigning it.
        /// </summary>
        private int DpiX = 96;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. Branding from ApplyConfig runs first, but the window title can be
        /// overwritten twice later: first by the package-name branding, then by the configured
        /// program name when an environment is set. USB watching starts only after the docking,
        /// menus and language setup are done.
        /// </summary>
        public MainForm(string startFile="",bool isFirstInstance=false)
        {
            IsFirstInstance = isFirstInstance;
            StartFile = startFile;
            InitializeComponent();
            ApplyConfig();
            // From here on, Instance returns this form, including during the rest of the
            // constructor.
            _instance = this;
            IsMdiContainer = true;
            try
            {
                // Reads the screen's logical DPI through GDI and releases the device context
                // again. Any failure is swallowed. The finally block then turns a shared DPI of 0
                // into 96, so if the query fails and nothing set ShareMemery.DPIX before, later
                // code sees 96.
                var screenDC=GetDC(System.IntPtr.Zero);
                DpiX=GetDeviceCaps(screenDC, LOGPIXELSY);

                ReleaseDC(System.IntPtr.Zero, screenDC);
                ShareMemery.DPIX=DpiX;
            }
            catch 
            {
            }
            finally
            {
                ShareMemery.DPIX=ShareMemery.DPIX==0?96:ShareMemery.DPIX;
            }
            CreateStandardControls();
            CreateFolders();
            //订阅事件
            Buses.MainBus.Subscribe<CommonEvent>(OnShowRuleChanged);

            #region Dock

            // Stores the DockPanel callback that maps persisted strings back to dock contents when
            // a saved layout is loaded.
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

            //reset the Menus
            vsToolStripExtender1.DefaultRenderer = _toolStripProfessionalRenderer;
            // The zoom strip gets its own border renderer instead of the default renderer used by
            // the other tool strips.
            toolStripZoom.Renderer= RendererHelper.ToolStripBorderRenderer;
            //Theme Changes
            dockPanel.Theme = vS2015LightTheme1;
            // Applies the VS2015 light theme to both the dock panel and the tool strips, so they
            // look the same.
            EnableVSRenderer(VisualStudioToolStripExtender.VsVersion.Vs2015, vS2015LightTheme1);

            #endregion
            InitMainMenu();
            InitLayoutSettings();
            InitPropertyPaletteMenuStrip();

            // Announces the "zh" language on the main bus at startup, before USB watching begins.
            Buses.MainBus.Publish(new SwitchLanguageEvent("zh"));
            // The watchers start here. Their handlers only reach the UI through BeginInvoke once
            // the window handle exists, so events that arrive before the handle is created are
            // dropped.
            InitUsbEvent();
            // Binds the updateLabel delegate to UpdateLabelMethod.
            updateLabel = new UpdateLabel(UpdateLabelMethod);

            // Branding by package name. Each known package gets its own icon from the startup
            // folder and a fixed window title.
            if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
            {
                Icon ioc = new Icon(Application.StartupPath + @"\hlIco.ico");
                Icon = ioc;
                this.Text = "MelvaLor Editor";
            }
            else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
            {
                Icon ioc = new Icon(Application.StartupPath + @"\bronsonIco.ico");
                Icon = ioc;
                this.Text = "TalvalixEditor";
            }
            // Runs after the package branding, so a configured environment overrides both the icon
            // and the title set above.
            if (!String.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig!=null)
            {
                // A relative icon path is resolved against the startup folder; a missing icon
                // file keeps the current icon.
                var icoFile = String.IsNullOrEmpty(ShareMemery.AppConfig.IcoPath) ? "" : Path.Combine(System.Windows.Forms.Application.StartupPath, ShareMemery.AppConfig.IcoPath);
                if (icoFile != "" && File.Exists(icoFile))
                {
                    // An icon file that exists but cannot be loaded is also ignored, leaving the
                    // previous icon in place.
                    try
                    {
                        Icon ioc = new Icon(icoFile);
                        Icon = ioc;
                    }
                    catch
                    {
                    }
                }
                // The title is replaced with the configured program name even when no icon was
                // loaded.
                Text = ShareMemery.AppConfig.ProgramName;
            }
            // Copies the NetWorkIP app setting into shared memory once, at startup.
            ShareMemery.NetWorkIP=GetAppSettingValue("NetWorkIP");
           
            // Only configures the debounce timer; enabling it is left to the zoom handling.
            _zoomDebounceTimer.Interval = 50;
            _zoomDebounceTimer.Tick += ZoomDebounceTimer_Tick;
        }

        /// <summary>
        /// 根据配置文件设置窗体标题和图标
        /// </summary>
        private void ApplyConfig()
        {
            // Does nothing when there is no configuration. The icon path is passed to File.Exists
            // as given, so a relative path is resolved against the current directory here, while
            // the constructor resolves it against the startup folder.
            if (ShareMemery.AppConfig != null)
            {
                // 设置窗体标题
                Text = ShareMemery.AppConfig.ProgramName;

                // 设置窗体图标
                if (!string.IsNullOrEmpty(ShareMemery.AppConfig.IcoPath) &&
                    File.Exists(ShareMemery.AppConfig.IcoPath))
                {
                    try
                    {
                        Icon = new Icon(ShareMemery.AppConfig.IcoPath);
                        // Also gives the first open application form the same icon, if any form is
                        // open yet.
                        if (Application.OpenForms.Count > 0)
                        {
                            Application.OpenForms[0].Icon = Icon;
                        }
                    }
                    catch (Exception ex)
                    {
                        // An icon that fails to load is reported in an error box, and the title
                        // set above stays in place.
                        MessageBox.Show("加载图标失败: " + ex.Message, "错误",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// usb事件
        /// </summary>
        private void InitUsbEvent()
        {
            // Clears the stopping flag first, so watchers created after a StopUSBEventWatcher call
            // will react to events again.
            usbWatcherStopping = false;
            //创建连接的范围(作用域)
            var scope = new ManagementScope("root\\CIMV2");
            //连接对象
            scope.Options.EnablePrivileges = true;
            // Both queries poll WMI every 3 seconds (the WITHIN interval) for
            // Win32_USBControllerDevice instances: created ones for arrivals, deleted ones for
            // removals.
            var queryInsertedPlan = new WqlEventQuery("__InstanceCreationEvent", new TimeSpan(0, 0, 3),
                "TargetInstance isa 'Win32_USBControllerDevice'");
            insertWatcher = new ManagementEventWatcher(scope, queryInsertedPlan);
            var queryRemovedPlan = new WqlEventQuery("__InstanceDeletionEvent", new TimeSpan(0, 0, 3),
                "TargetInstance isa 'Win32_USBControllerDevice'");
            removeWatcher = new ManagementEventWatcher(scope, queryRemovedPlan);
            // The WMI subscription is set up on a background thread, off the UI thread. Handlers
            // are attached before each Start. If any step throws, StopUSBEventWatcher shuts all
            // watching down.
            usbEventThread = new Thread(() =>
            {
                try
                {
                    //USB插入监听
                    insertWatcher.EventArrived += InsertWatcher_EventArrived;
                    insertWatcher.Start();
                    //USB移除监听
                    removeWatcher.EventArrived += RemoveWatcher_EventArrived;
                    removeWatcher.Start();
                }
                catch (Exception)
                {
                    StopUSBEventWatcher();
                }
            });
            // A background thread, so it never keeps the process alive on exit.
            usbEventThread.IsBackground = true;
            usbEventThread.Start();
        }
        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // After StopUSBEventWatcher has run, late removal events are ignored.
            if (usbWatcherStopping) return;
            try
            {
                // 停止监听
                if (removeWatcher != null) removeWatcher.Stop();
                // Returning here still runs the finally block, so the watcher is restarted even
                // when the form cannot take the call.
                if (IsDisposed || !IsHandleCreated) return;
                // BeginInvoke queues GetDeviceName on the UI thread and returns at once, because
                // that method changes toolbar controls. The finally block below therefore restarts
                // the watcher before the device check has actually run.
                BeginInvoke(new WatcherUSBDEVICE(GetDeviceName));
            }
            catch (Exception)
            {
            }
            finally
            {
                // USB拔出监听
                try
                {
                    // No restart during shutdown, or once the watcher field has been cleared.
                    // Restart errors are swallowed.
                    if (!usbWatcherStopping && removeWatcher != null)
                    {
                        removeWatcher.Start();
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InsertWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // Same guard as the removal handler: after shutdown, late insertion events are
            // ignored.
            if (usbWatcherStopping) return;
            try
            {
                // Marks a fresh insertion, so the next GetDeviceName may start one firmware check.
                // Removals leave this flag unchanged.
                InsertUsb = true;
                
                // 停止监听
                if (insertWatcher != null) insertWatcher.Stop();
                // A form that is disposed, or has no handle yet, cannot take BeginInvoke. The
                // finally block still restarts the watcher.
                if (IsDisposed || !IsHandleCreated) return;
                BeginInvoke(new WatcherUSBDEVICE(GetDeviceName));
            }
            catch (Exception)
            {
            }
            finally
            {
                try
                {
                    // The watcher is only restarted while no shutdown is in progress and the field
                    // is still set.
                    if (!usbWatcherStopping && insertWatcher != null)
                    {
                        // 再次开启监听
                        insertWatcher.Start();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        ///停止USB事件监听
        /// </summary>
        public void StopUSBEventWatcher()
        {
            try
            {
                // The flag is raised first, so a handler running at the same moment stops reacting
                // and does not restart its watcher.
                usbWatcherStopping = true;
                if (insertWatcher != null)
                {
                    // Stop and Dispose each have their own try, so a failure on one step or one
                    // watcher does not stop the other from being released.
                    try { insertWatcher.Stop(); }
                    catch { }
                    try { insertWatcher.Dispose(); }
                    catch { }
                    // Clearing the field makes the handlers' null checks skip this watcher from
                    // now on.
                    insertWatcher = null;
                }

                if (removeWatcher != null)
                {
                    try { removeWatcher.Stop(); }
                    catch { }
                    try { removeWatcher.Dispose(); }
                    catch { }
                    removeWatcher = null;
                }

                if (usbEventThread != null && usbEventThread.IsAlive)
                {
                    // Waits at most 500 ms for the setup thread to end, then drops the reference
                    // either way.
                    try { usbEventThread.Join(500); }
                    catch { }
                }
                usbEventThread = null;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 是否插入
        /// </summary>
        private bool InsertUsb = true;
        /// <summary>
        /// 检查打印机
        /// </summary>
        public void GetDeviceName()
        {
            // Finds the attached printer and updates the UI to match. It resets the state,
            // collects device paths, applies default control states, then looks for the first path
            // belonging to the remembered series and applies that family's settings. If nothing
            // matches, it switches to the first path's series and runs once more. Any exception
            // ends the check silently, leaving the controls as far as they got.
            try
            {    
                // Ribbon usage in metres. Only the SP branch sets it; otherwise it stays 0 and no
                // ribbon text is added to the label.
                float areaLength = 0;//计算色带 
                // Clears the device path, name label and command language, so an empty or failed
                // scan shows no stale printer.
                DevPath = "";
                tsblblPrintName.Text = "";
                PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.Ts;
                var pats = new List<string>();
                // Paths are collected in the order HID, USB, OEM. When the series is still NONE,
                // the first HID path decides the first detection.
                pats.AddRange(HidUsbCtrlFunc.GetDevPaths());
                pats.AddRange(UsbCtrlFunc.GetDevPaths());
                pats.AddRange(OEMUsbCtrlFunc.GetDevPaths());
                // With no device attached, the kind, model and read controls are enabled, the
                // firmware, length-check and cutter entries are hidden, and the read timer stops.
                // The name label stays empty.
                if (pats == null || pats.Count == 0)
                {
                    toolStripFirmware.Visible = false;
                    paintToolbarGroupPage.cbbKinds.Enabled = true;
                    paintToolbarGroupPage.cbbModels.Enabled = true;
                    paintToolbarGroupPage.tsbRead.Enabled = true;

                    menuItemLengthCheck.Visible = false;
                    menuItemCuttorSet.Visible = false;
                    timeReadlabel.Enabled = false;
                    return;
                }

                #region  按键事件

                // The same defaults apply when devices exist. Each matching branch below changes
                // only what its printer family needs.
                toolStripFirmware.Visible = false;

                paintToolbarGroupPage.cbbKinds.Enabled = true;
                paintToolbarGroupPage.cbbModels.Enabled = true;
                paintToolbarGroupPage.tsbRead.Enabled = true;

                menuItemLengthCheck.Visible = false;
                menuItemCuttorSet.Visible = false;
                timeReadlabel.Enabled =false;
                #endregion

                // First detection: a NONE series is replaced by the series of the first path.
                if (_currentPrinter==Vellevia.LibCore.Utils.PrinterSeries.NONE)
                {
                    DevPath = pats.FirstOrDefault();
                    _currentPrinter = UsbCtrlFunc.GetPrinterSeries(DevPath);
                }
              
                bool result=false;
                // Each path is tested only against the remembered series, and the first match ends
                // the loop with DevPath left on that path. For example, with paths [A (an LP
                // device), B (a Tp device)] and _currentPrinter = Tp, A fails IsTP, B matches, and
                // DevPath = B.
                foreach (var path in pats)
                {
                    DevPath = path;
                    {
                        if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.MP50)
                        {
                            // MP50: the path must pass the IsLCP type check. The firmware check is
                            // only considered when the OEM back end is enabled.
                            if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (OEMUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = false;
                                    // The automatic firmware check needs both a fresh insertion
                                    // and the first app instance. Clearing InsertUsb limits it to
                                    // once per insertion.
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }
                                // MP50 locks the kind and model boxes but leaves the read button
                                // enabled from the defaults.
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                timeReadlabel.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.LP)
                        {
                            if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.Tp)
                        {
                            if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (HidUsbCtrlFunc.IsEnabled)
                                {
                                    // The length-check menu appears for Tp printers only when the
                                    // default language is "Chinese".
                                    menuItemLengthCheck.Visible = Vellevia.LibCore.MultiLanguage
                                        .DefaultLanguage == "Chinese";

                                    // Inside this branch IsEnabled is true, so the firmware button
                                    // is shown.
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb && IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }

                                if (UsbCtrlFunc.IsDeviceSet(path))
                                {
                                }
                                else
                                {
                                    timeReadlabel.Enabled = false;
                                }

                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T2000)
                        {
                            if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(path)))
                            {
                                // T2000 shows the cutter menu and firmware button but starts no
                                // automatic firmware check.
                                menuItemCuttorSet.Visible = true;
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T30006000)
                        {
                            if (UsbCtrlFunc.IsTP30006000(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.TP_BLE_200)
                        {
                            if (UsbCtrlFunc.IsG_DPI_200(UsbCtrlFunc.GetDevType(path)))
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

                                // The 200 DPI BLE family turns the read timer on and locks the
                                // kind, model and read controls.
                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.TP_BLE_300)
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

                                // The 300 DPI BLE family gets the same control states as the 200
                                // DPI one.
                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter==Vellevia.LibCore.Utils.PrinterSeries.SP)
                        {
                            if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (HidUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                    // With HID enabled, SP reads its ribbon margin from the
                                    // matched path, with negative values clamped to 0. A margin of
                                    // -1.5 adds nothing to the label; a margin of 12 appends the
                                    // translated ribbon-usage text followed by "12m".
                                    var w = new frmLibUsbPrintCrt(DevPath);
                                     areaLength = Math.Max(0, w.GetSPRibbonMargin());
                                }
                                timeReadlabel.Enabled = false;
                                result = true;
                                break;
                            }
                        }

                        else if (_currentPrinter==Vellevia.LibCore.Utils.PrinterSeries.MP)
                        {
                            // MP only needs its type check; all other controls keep their
                            // defaults.
                            if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter==Vellevia.LibCore.Utils.PrinterSeries.MP50_DPI_200)
                        {
                            if (UsbCtrlFunc.IsMP50_DPI_200(UsbCtrlFunc.GetDevType(path)))
                            {
                                // MP50 at 200 DPI: the firmware check is gated on the OEM back
                                // end, and the read timer is on while the kind, model and read
                                // controls are locked.
                                if (OEMUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = false;
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }

                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter==Vellevia.LibCore.Utils.PrinterSeries.MP50_DPI_300)
                        {
                            // MP50 at 300 DPI follows the same control pattern as the 200 DPI
                            // model.
                            if (UsbCtrlFunc.IsMP50_DPI_300(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (OEMUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = HidUsbCtrlFunc.IsEnabled;
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }

                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T50 
                            || _currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T50Pro
                            || _currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T60s
                                 || _currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.TP305
                                 || _currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.B1
                                 || _currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T80
                                 || _currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.T80Pro)
                        {
                            // Seven series share one device check (IsT5080) and the same control
                            // states: read timer on, kind, model and read controls locked.
                            if (UsbCtrlFunc.IsT5080(UsbCtrlFunc.GetDevType(path)))
                            {
                                timeReadlabel.Enabled = true;
                                paintToolbarGroupPage.cbbKinds.Enabled = false;
                                paintToolbarGroupPage.cbbModels.Enabled = false;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                result = true;
                                break;
                            }
                        }

                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.BP
                        )
                        {
                            // BP at 200 DPI shows the firmware button, disables only the read
                            // button, and overwrites the print defaults with speed 3 and darkness
                            // 7 each time it matches. An automatic firmware check runs only for
                            // devices that also pass IsBPVellevia.
                            if (UsbCtrlFunc.IsBPDPI200(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                PrintSettingsForm.CurrentSettings.Speed = 3;//默认速度3
                                PrintSettingsForm.CurrentSettings.Deepness = 7;//默认浓度
                                result = true;
                                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(path)))
                                {
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.BP_DPI_300)
                        {
                            // BP at 300 DPI uses the same settings and firmware rule as the 200
                            // DPI BP.
                            if (UsbCtrlFunc.IsBPDPI300(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                PrintSettingsForm.CurrentSettings.Speed = 3;//默认速度3
                                PrintSettingsForm.CurrentSettings.Deepness = 7;//默认浓度
                                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(path)))
                                {
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.BP_600)
                        {
                            // BP at 600 DPI uses the same settings and firmware rule as the other
                            // BP models.
                            if (UsbCtrlFunc.IsBPDPI600(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = true;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                PrintSettingsForm.CurrentSettings.Speed = 3;//默认速度3
                                PrintSettingsForm.CurrentSettings.Deepness = 7;//默认浓度
                                if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(path)))
                                {
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.A4)
                        {
                            // A4 hides the firmware button and disables the read button, but keeps
                            // kind and model selectable.
                            if (UsbCtrlFunc.IsA4(UsbCtrlFunc.GetDevType(path)))
                            {
                                toolStripFirmware.Visible = false;
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = false;
                                result = true;
                                break;
                            }
                        }
                        else if (_currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.KP)
                        {
                            // KP considers the automatic firmware check only when the OEM back end
                            // is enabled, and keeps all three toolbar controls enabled.
                            if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(path)))
                            {
                                if (OEMUsbCtrlFunc.IsEnabled)
                                {
                                    toolStripFirmware.Visible = false;
                                    if (InsertUsb&&IsFirstInstance)
                                    {
                                        InsertUsb = false;
                                        FirmwareUpdate();
                                    }
                                }

                                // For KP the firmware button is shown unless the package is the
                                // Talvalix editor, regardless of the OEM check above.
                                if (!Vellevia.LibCore.CloudModels.ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
                                {
                                    toolStripFirmware.Visible = true;
                                }
                                timeReadlabel.Enabled = false;
                                paintToolbarGroupPage.cbbKinds.Enabled = true;
                                paintToolbarGroupPage.cbbModels.Enabled = true;
                                paintToolbarGroupPage.tsbRead.Enabled = true;
                                result = true;
                                break;
                            }
                        }
                    }

                }

                // If no path matched the remembered series, the first path and its detected series
                // replace it, and the check runs again against the new printer.
                if (!result)
                {
                    var previousPrinter = _currentPrinter;
                    DevPath = pats.FirstOrDefault();
                    _currentPrinter = UsbCtrlFunc.GetPrinterSeries(DevPath);
                    // The nested call runs only when the series changed to a known one. For
                    // example, if the remembered series is LP but only a Tp device is attached,
                    // the loop finds nothing, the series becomes Tp, and the nested run matches
                    // it. In that run the remembered series already equals the first path's
                    // series, so it recurses again only if detection for that path changes between
                    // the calls.
                    if (_currentPrinter != previousPrinter && _currentPrinter != Vellevia.LibCore.Utils.PrinterSeries.NONE)
                    {
                        GetDeviceName();
                        return;
                    }
                }
                // Shows the name of DevPath: the matched path, or the first path when nothing
                // matched and no new series was found.
                tsblblPrintName.Text = MultiLanguage.GetContorlText("当前机型：") + UsbCtrlFunc.GetDevName(DevPath);
                if (areaLength>0)
                {
                    tsblblPrintName.Text += MultiLanguage.GetContorlText(" 色带用量：")+areaLength.ToString()+"m";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs the firmware check on a background thread so the UI is not blocked. DevPath is read
        /// when the thread runs. The return state and message are not used, and any exception is
        /// swallowed.
        /// </summary>
        private void FirmwareUpdate()
        {
            new Thread(() =>
            {
                // Paths that contain both "MI_00" and "HID", in any letter case, go to the lib-usb
                // updater. Its busy flag keeps runs from overlapping and is cleared in finally
                // even when the update throws.
                if (!frmLibUsbPrintCrt.IsFirmwareUpdate && DevPath.ToUpperInvariant().Contains("MI_00") && DevPath.ToUpperInvariant().Contains("HID"))
                {
                    try
                    {
                        frmLibUsbPrintCrt.IsFirmwareUpdate = true;
                        var w = new frmLibUsbPrintCrt(DevPath);
                        var message = "";
                        var state = w.FirmwareUpdate(out message);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        frmLibUsbPrintCrt.IsFirmwareUpdate = false;
                    }
                }
                else if (!frmOEMPrintCrt.IsFirmwareUpdate)
                {
                    try
                    {
                        frmOEMPrintCrt.IsFirmwareUpdate = true;
                        var w = new frmOEMPrintCrt(DevPath);
                        if (UsbCtrlFunc.IsMP5056(UsbCtrlFunc.GetDevType(DevPath)) ||  UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(DevPath)))
                        {
                            var message = "";
                            var state = w.FirmwareUpdate(out message);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        frmOEMPrintCrt.IsFirmwareUpdate = false;
                    }
                }
            })
            { IsBackground = true }.Start();

        }



        /// <summary>
        /// Returns the form most recently built by the constructor, which sets the backing field.
        /// </summary>
        public static MainForm Instance => _instance;
        #region init ActionControl

        /// <summary>
        /// The constructor assigns this renderer as the default for the Visual Studio tool strip
        /// extender.
        /// </summary>
        private readonly System.Windows.Forms.ToolStripRenderer _toolStripProfessionalRenderer = new ToolStripProfessionalRenderer();

        #endregion

        #region 设计区域切换界

        /// <summary>
        /// Starts false; no code shown here changes it.
        /// </summary>
        private bool isMessageBoxShown = false;

        #endregion

        /// <summary>
        /// Protocol template settings dialog, created together with the main form.
        /// </summary>
        private VelnoTix.DialogForms.frmPrintProtocolTemplateSetting frm = new frmPrintProtocolTemplateSetting();
        
        #region
        /// <summary>
        /// 打印参数配置
        /// </summary>        
        VelnoTix.DialogForms.frmPrintScriptSetting frmscrpt = new frmPrintScriptSetting();
        #endregion
    }
}
