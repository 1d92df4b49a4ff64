/*
 * Tracks which label printer is attached over USB and shapes the main window to fit it. The
 * constructor sets up the window, the docking layout, menus and config, then calls InitUsbEvent,
 * whose WMI watchers fire on plug and unplug. Each event posts GetDeviceName to the UI thread
 * twice, two seconds apart. GetDeviceName lists device paths, matches them against the remembered
 * series in _currentPrinter, and enables or hides the toolbar, firmware and timer controls for
 * that series. On the first insert it may call FirmwareUpdate, which runs the update on its own
 * background thread. StopUSBEventWatcher raises a shared flag so that the handlers stop re-arming,
 * then releases both watchers.
 */
using AsNum.Aliexpress.Interface;
using ExcelDataReader;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.Events;
using Vellevia.EventBus;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.UsbDev;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using LibCore = Vellevia.LibCore;
namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Printer series remembered across GetDeviceName calls. It is only reset by detection, so
        /// it survives an unplug; GetDeviceName's loop uses it to decide which device path counts
        /// as a match.
        /// </summary>
        public LibCore.Utils.PrinterSeries _currentPrinter = LibCore.Utils.PrinterSeries.Type_Unknown;


        #region usb插拔事件触发功能
        /// <summary>
        /// Path of the device that GetDeviceName last settled on. It is read by FirmwareUpdate and
        /// by the SP ribbon query. It starts from the NetWorkIP setting, but the first
        /// GetDeviceName clears it.
        /// </summary>
        public string DevPath = "";

        /// <summary>
        /// Both watchers are created in InitUsbEvent and set to null by StopUSBEventWatcher. The
        /// event handlers check for null before stopping or restarting them.
        /// </summary>
        private ManagementEventWatcher insertWatcher = null;
        private ManagementEventWatcher removeWatcher = null;
        /// <summary>
        /// Starts true and is set true again on every insert event. The first matching series
        /// branch that launches FirmwareUpdate clears it, so an automatic update runs at most once
        /// per insert. Remove events never set it.
        /// </summary>
        private bool InsertUsb = true;
        /// <summary>
        /// Written on the stopping path and read on WMI event threads, hence volatile. Once true,
        /// the handlers ignore events and no longer restart their watcher. InitUsbEvent resets it
        /// to false.
        /// </summary>
        private volatile bool usbWatcherStopping = false;
        #endregion

        private SnapForm snapForm = new SnapForm();

        #region 弹出式TAG搜索框
        public TagMarkForm powerIdentificationTagMarkForm = new TagMarkForm(true);
        #endregion

        public bool _isOpen = false;
        #region Process
        private ProgressDialog _progressDialog = new ProgressDialog();
        #endregion

        #region 右键菜单
        private List<ToolStripItem> _propertyPaletteMenuStripList = new List<ToolStripItem>();
        #endregion
        #region 多线程优化
        public int ThreadCount { get; set; } = 0;
        #endregion
        #region 渲染优化
        private readonly System.Windows.Forms.ToolStripRenderer _toolStripProfessionalRenderer = new ToolStripProfessionalRenderer();
        public bool _IsOpenFile = false;
        #endregion

        public bool isNewDIY = false;
        /// <summary>
        /// GetDeviceName resets this to NONE on every device scan.
        /// </summary>
        public HCreatePrintHelper.ProgrammingLanguage PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.NONE;
        public int CodePage = 0;
        public string SystemPrintDevice = "";
        private int readLabelWorkerRunning = 0;
        /// <summary>
        /// Interval and Tick handler are set at the end of the constructor. At 50 ms, a burst of
        /// zoom changes collapses into a single tick.
        /// </summary>
        private System.Windows.Forms.Timer _zoomDebounceTimer = new System.Windows.Forms.Timer();
        public float _pendingScale = 1f;
        private bool _zoomUiUpdating = false;
        private readonly HashSet<PaintDocument> _initialZoomCompletedDocuments = new HashSet<PaintDocument>();
        private int DpiX = 96;
        private volatile bool _manualReadLabel = false;
        private volatile int _doubleColorState = 0;
        private bool isMessageBoxShown = false;
        private string _lastPromptKind = null;
        private string _lastPromptModel = null;
        private readonly Dictionary<string, DateTime> _matFetchTime = new Dictionary<string, DateTime>();
        private frmPrintProtocolTemplateSetting printProtocolForm = new frmPrintProtocolTemplateSetting();
        private frmPrintScriptSetting printScriptForm = new frmPrintScriptSetting();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters: ApplyConfig runs right after InitializeComponent, so title, icon and
        /// config exist before language and path setup. The USB watchers start only after the menus
        /// and controls they later change have been built.
        /// </summary>
        public MainForm(string startFile = "", bool isFirstInstance = false)
        {
            IsFirstInstance = isFirstInstance;
            StartFile = startFile;
            InitializeComponent();
            // The device settings entries under Help are re-evaluated each time that menu drops
            // down, not once at startup.
            menuItemHelp.DropDownOpening += (sender, args) => UpdateDeviceSettingsMenuVisibility();
            // 早应用配置，确保后续加载语言/路径时可用
            ApplyConfig();
            // Backs the static Instance property. It is set here, before the rest of construction
            // finishes, so Instance can return a form that is only partly initialised.
            _instance = this;
            #region 显示问题
            IsMdiContainer = true;
            #region 设置MAC字体和关闭显示DPI操作。
            try
            {
                // Reads the screen DC's LOGPIXELSY, the logical pixels per inch along the height,
                // and releases the DC at once. If any call throws, DpiX keeps its default of 96.
                var hdc = GetDC(IntPtr.Zero);
                DpiX = GetDeviceCaps(hdc, LOGPIXELSY);
                ReleaseDC(IntPtr.Zero, hdc);
                ShareMemery.DPIX = DpiX;
            }
            catch
            {
            }
            finally
            {

                // Runs whether or not the query worked: a zero, from a failed query or a never-set
                // value, becomes 96 so later scaling never divides by or multiplies with zero.
                ShareMemery.DPIX = ShareMemery.DPIX == 0 ? 96 : ShareMemery.DPIX;

            }
            #endregion
            #endregion
            #region 创建一些容器控件
            // Creates the standard containers and the working folders before the bus subscription
            // and the menu setup below.
            CreateStandardControls();
            CreateFolders();
            #endregion

            #region 订阅界面文本修改以及单位修改
            // OnShowRuleChanged receives every CommonEvent published on the main bus from now on.
            Buses.MainBus.Subscribe<CommonEvent>(OnShowRuleChanged);
            #endregion
            // 使用作为加载窗体文件委托
            this.m_deserializeDockContent = new WeifenLuo.WinFormsUI.Docking.DeserializeDockContent(this.GetContentFromPersistString);
            // The VS-style renderer becomes the default for tool strips. The zoom strip gets its
            // own border renderer so it stays distinct.
            vsToolStripExtender1.DefaultRenderer = _toolStripProfessionalRenderer;
            toolStripZoom.Renderer = RendererHelper.ToolStripBorderRenderer;
            //不知道为什么，设计器就是识别不到theme类型，所以改代码了。
            dockPanel.Theme = vS2015LightTheme1;
            // Mono gives child windows no region, so the dock panel would cover the MDI documents: there the code's
            // SystemMdi style is used, with the MDI client on top, kept on the document area.
            if (Type.GetType("Mono.Runtime") != null)
            {
                dockPanel.DocumentStyle = DocumentStyle.SystemMdi;
                // First() throws if no MdiClient exists. IsMdiContainer was set to true above,
                // which provides one.
                MdiClient mdiClient = Controls.OfType<MdiClient>().First();
                mdiClient.Dock = DockStyle.None;
                mdiClient.BringToFront();
                // Clips the document window bounds to the dock panel's client area and moves them
                // into form coordinates. Comparing before assigning avoids setting Bounds again,
                // which would raise Move and call this handler once more.
                EventHandler keepOnDocumentArea = (s, e) => { Rectangle r = Rectangle.Intersect(dockPanel.DocumentWindowBounds, dockPanel.ClientRectangle); r.Offset(dockPanel.Location); if (mdiClient.Bounds != r) mdiClient.Bounds = r; };
                // Runs on each dock panel layout and on each MdiClient move, so the client follows
                // the document area when panes resize.
                dockPanel.Layout += (s, e) => keepOnDocumentArea(s, e);
                mdiClient.Move += keepOnDocumentArea;
            }
            EnableVSRenderer(VisualStudioToolStripExtender.VsVersion.Vs2015, vS2015LightTheme1);
            // Menu, layout and context-menu setup follow the theme, so new items pick up the
            // VS2015 renderer enabled just above.
            InitMainMenu();
            InitLayoutSettings();
            InitPropertyPaletteMenuStrip();
            // The first language switch is published only after the menus exist, so subscribers
            // have controls to translate.
            Buses.MainBus.Publish(new SwitchLanguageEvent("zh"));

            // Mono's System.Management has no WMI and throws: no plug events then, as when starting the watchers fails.
            try { InitUsbEvent(); } catch (Exception) { StopUSBEventWatcher(); }
            // Delegate kept for marshalling label updates.
            updateLabel = new UpdateLabel(UpdateLabelMethod);
            // These title and icon branches run after ApplyConfig and override it. The last
            // matching branch wins, so a non-empty Environment with AppConfig overrides both
            // package names. The package icons are loaded from the startup folder and throw if
            // the file is missing; a configured icon that is missing keeps the current icon.
            if (Vellevia.LibCore.CloudModels.ShareMemery.PackageName_ZalterioEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName))
            {
                //加载Icon图标
                this.Icon = new Icon(Application.StartupPath + "\\" + "hlIco.ico");
                this.Text = "MelvaLor Editor";
            }
            else if (Vellevia.LibCore.CloudModels.ShareMemery.PackageName_TalvalixEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName))
            {
                //加载Icon图标
                this.Icon = new Icon(Application.StartupPath + "\\" + "talvalixIco.ico");
                this.Text = "TalvalixEditor";
            }
            if (!string.IsNullOrEmpty(Vellevia.LibCore.CloudModels.ShareMemery.Environment) && Vellevia.LibCore.CloudModels.ShareMemery.AppConfig != null)
            {
                //加载Icon图标
                string icoFile = Path.Combine(Application.StartupPath, Vellevia.LibCore.CloudModels.ShareMemery.AppConfig.IcoPath ?? "");
                if (File.Exists(icoFile))
                {
                    try
                    {
                        this.Icon = new Icon(icoFile);
                    }
                    catch (Exception)
                    {
                    }
                }
                // A null ProgramName gives an empty window title here.
                this.Text = Vellevia.LibCore.CloudModels.ShareMemery.AppConfig.ProgramName;
            }
            // The NetWorkIP app setting goes into shared memory and seeds DevPath. The USB scan
            // replaces DevPath later.
            Vellevia.LibCore.CloudModels.ShareMemery.NetWorkIP = GetAppSettingValue("NetWorkIP");
            DevPath = Vellevia.LibCore.CloudModels.ShareMemery.NetWorkIP;
            _zoomDebounceTimer.Interval = 50;
            _zoomDebounceTimer.Tick += ZoomDebounceTimer_Tick;

            #region 快捷键
            // With KeyPreview on, the form sees key presses before the focused control does, so
            // Ctrl+P is caught anywhere in the window.
            KeyPreview = true;
            KeyDown += MainForm_KeyDown;
            #endregion
        }
        #region 快捷键
        /// <summary>
        /// Only Ctrl+P is handled here. For every other key, and for Ctrl+P on any series other
        /// than LCP, the event reaches controls and menu shortcuts untouched.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                // For the LCP series the key is swallowed and printing goes through
                // tsmPrint_Click. Other series keep their normal Ctrl+P handling.
                if (_currentPrinter == LibCore.Utils.PrinterSeries.Type_LCP)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    tsmPrint_Click(sender, EventArgs.Empty);
                }

            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Both watchers share one root\CIMV2 scope and poll for Win32_USBControllerDevice
        /// instances being created or deleted. Handlers are attached and Start is called on a
        /// background thread. If that fails, StopUSBEventWatcher releases everything, and the
        /// constructor's own catch does the same if setup throws here.
        /// </summary>
        private void InitUsbEvent()
        {
            // Cleared first, so a restart after an earlier stop lets the handlers work again.
            usbWatcherStopping = false;
            ManagementScope insertScope = new ManagementScope(@"root\CIMV2");
            //添加权限认证，必须以管理员运行程序
            insertScope.Options.EnablePrivileges = true;
            //进行USB插入监听
            WqlEventQuery insertQuery = new WqlEventQuery("__InstanceCreationEvent", new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            // The 3-second value is the WITHIN polling interval, so WMI may report a plug up to
            // about three seconds late.
            insertWatcher = new ManagementEventWatcher(insertScope, insertQuery);

            //进行USB移出监听
            WqlEventQuery removeQuery = new WqlEventQuery("__InstanceDeletionEvent", new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            // Same scope, with deletion events, so removal is polled the same way as insertion.
            removeWatcher = new ManagementEventWatcher(insertScope, removeQuery);
            // 在独立线程中启动监听，防止阻塞 UI
            usbEventThread = new Thread(() =>
            {
                try
                {
                    insertWatcher.EventArrived += InsertWatcher_EventArrived;
                    insertWatcher.Start();
                    removeWatcher.EventArrived += RemoveWatcher_EventArrived;
                    removeWatcher.Start();
                }
                catch (Exception)
                {
                    StopUSBEventWatcher();
                }
            });
            // As a background thread it does not keep the process alive at exit.
            usbEventThread.IsBackground = true;
            usbEventThread.Start();
        }
        /// <summary>
        /// Runs on a WMI thread. It pauses its own watcher, posts GetDeviceName to the UI thread
        /// right away and again two seconds later, then re-arms the watcher. A second scan catches
        /// devices that finish enumerating after the first one.
        /// </summary>
        private void RemoveWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            // Events still queued after StopUSBEventWatcher are dropped here.
            if (usbWatcherStopping) return;
            try
            {
                // Stopping the watcher during handling keeps a burst of deletions, one per
                // interface, from stacking up more scans.
                if (removeWatcher != null) removeWatcher.Stop();
                // BeginInvoke needs a live window handle. After disposal it would throw, so the
                // handler returns, and the finally block still re-arms the watcher.
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                // BeginInvoke returns at once, so the sleep below blocks only this WMI thread and
                // never the UI.
                BeginInvoke(new WatcherUSBDEVICE(GetDeviceName));
                Thread.Sleep(2000);
                // The form and the stop flag are checked again because either can change during
                // the two-second wait.
                if (!usbWatcherStopping && !IsDisposed && IsHandleCreated) BeginInvoke(new WatcherUSBDEVICE(GetDeviceName));
            }
            catch (Exception) { }
            finally
            {
                try
                {
                    // The watcher is restarted only when no shutdown has begun.
                    // StopUSBEventWatcher sets the field to null, which also blocks the restart.
                    if (!usbWatcherStopping && removeWatcher != null)
                    {
                        removeWatcher.Start();
                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// Same pattern as RemoveWatcher_EventArrived: pause, scan now, scan again two seconds
        /// later, re-arm. It also sets InsertUsb so the next matching scan may start a firmware
        /// update.
        /// </summary>
        private void InsertWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            if (usbWatcherStopping) return;
            try
            {
                // Set before the handle checks, so the flag is raised even if the form cannot take
                // the scan now.
                InsertUsb = true;
                if (insertWatcher != null) insertWatcher.Stop();
                if (IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                BeginInvoke(new WatcherUSBDEVICE(GetDeviceName));
                Thread.Sleep(2000);
                if (!usbWatcherStopping && !IsDisposed && IsHandleCreated) BeginInvoke(new WatcherUSBDEVICE(GetDeviceName));
            }
            catch (Exception) { }
            finally
            {
                try
                {
                    if (!usbWatcherStopping && insertWatcher != null)
                    {
                        insertWatcher.Start();
                    }
                }
                catch { }
            }


        }
        /// <summary>
        /// 程序关闭后关闭USB插拔监听
        /// </summary>
        public void StopUSBEventWatcher()
        {
            // Safe to call more than once: each watcher is stopped, disposed and set to null only
            // if still present. Every step swallows its own exception so one failure does not skip
            // the rest.
            try
            {
                // Signal watchers to stop re-arming and handling events
                usbWatcherStopping = true;

                // The flag above is set first, so a handler that is already running sees it and
                // does not restart a watcher being disposed here.
                if (insertWatcher != null)
                {
                    try { insertWatcher.Stop(); } catch { }
                    try { insertWatcher.Dispose(); } catch { }
                    insertWatcher = null;
                }
                if (removeWatcher != null)
                {
                    try { removeWatcher.Stop(); } catch { }
                    try { removeWatcher.Dispose(); } catch { }
                    removeWatcher = null;
                }

                // Give the background thread a brief moment to exit naturally
                if (usbEventThread != null && usbEventThread.IsAlive)
                {
                    // Waits at most 500 ms. A thread that is still running is abandoned, and the
                    // field is cleared anyway.
                    try { usbEventThread.Join(500); } catch { }
                }
                usbEventThread = null;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Runs on the UI thread. It clears DevPath and the printer label, gathers HID, plain USB
        /// and OEM device paths, and looks for a path that matches the remembered series. If none
        /// matches, it detects the series from the first path and may call itself once with that
        /// series. It ends by writing the model label and refreshing double-colour state; an
        /// exception stops it where it is and is swallowed.
        /// </summary>
        public void GetDeviceName()
        {
            try
            {
                // Only the SP branch with HID enabled fills this in. It stays 0 for every other
                // series, so no ribbon text is added.
                float RibbonMargin = 0f;
                // Cleared before the scan, so if the scan finds nothing, no stale path remains for
                // FirmwareUpdate or printing.
                DevPath = "";
                tsblblPrintName.Text = "";
                PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.NONE;
                List<String> devpaths = new List<string>();
                // Order of the three lists decides which path counts as first when the series is
                // unknown or no path matches.
                devpaths.AddRange(HidUsbCtrlFunc.GetDevPaths());
                devpaths.AddRange(UsbCtrlFunc.GetDevPaths());
                devpaths.AddRange(OEMUsbCtrlFunc.GetDevPaths());
                // With no device attached, the remembered series is kept, not reset. The firmware
                // button therefore stays visible after a KP or KP 300 DPI printer is removed,
                // except in the Talvalix package.
                if (devpaths == null || devpaths.Count == 0)
                {
                    // No device: the firmware button stays visible only if the remembered series
                    // is KP or KP 300 DPI. For example, after a KP printer is unplugged
                    // _currentPrinter is still Type_KP, so the button stays visible unless
                    // PackageName is the PackageName_TalvalixEditor package.
                    toolStripFirmware.Visible = (_currentPrinter == LibCore.Utils.PrinterSeries.Type_KP || _currentPrinter == LibCore.Utils.PrinterSeries.Type_KP_300DPI) && !Vellevia.LibCore.CloudModels.ShareMemery.PackageName_TalvalixEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName);
                    paintToolbarGroupPage.cbbKinds.Enabled = true;
                    paintToolbarGroupPage.cbbModels.Enabled = true;
                    paintToolbarGroupPage.tsbRead.Enabled = true;
                    menuItemLengthCheck.Visible = false;
                    menuItemCuttorSet.Visible = false;
                    timeReadlabel.Enabled = false;
                    // Lets the cleared label and toggled controls paint before returning.
                    Application.DoEvents();
                    return;
                }
                // Defaults for an attached device. Each matched branch below then only changes
                // what differs for its series.
                toolStripFirmware.Visible = false;
                paintToolbarGroupPage.cbbKinds.Enabled = true;
                paintToolbarGroupPage.cbbModels.Enabled = true;
                paintToolbarGroupPage.tsbRead.Enabled = true;
                menuItemLengthCheck.Visible = false;
                menuItemCuttorSet.Visible = false;
                timeReadlabel.Enabled = false;
                //判断当前打印机系列
                if (_currentPrinter == LibCore.Utils.PrinterSeries.Type_Unknown)
                {
                    //不存在，则获取第一个打印机信息
                    DevPath = devpaths.FirstOrDefault();
                    // On the first scan, or while the series is still unknown, the series is taken
                    // from the first path in the combined list.
                    _currentPrinter = UsbCtrlFunc.GetPrinterSeries(DevPath);

                }
                // Stays false if no path matches the remembered series; the block after the loop
                // then handles that case.
                bool found = false;//标记是否找到打印机
                foreach (var dPath in devpaths)
                {
                    // Assigned before testing, so when nothing matches DevPath ends up as the last
                    // path. The block after the loop then resets it to the first path.
                    DevPath = dPath;//获取路径
                    if (_currentPrinter == PrinterSeries.Type_LCP)
                    {
                        // Every branch follows one shape: test this path's device type against the
                        // remembered series; on a match set the controls, maybe start
                        // FirmwareUpdate, set found and stop. Only one path is ever acted on.
                        if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            //设置固件升级按钮可见性
                            if (OEMUsbCtrlFunc.IsEnabled)
                            {
                                toolStripFirmware.Visible = false;
                                // The automatic update needs both a fresh insert and
                                // IsFirstInstance. Clearing InsertUsb first keeps the second scan,
                                // two seconds later, from starting it again.
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }
                            }
                            paintToolbarGroupPage.cbbKinds.Enabled = false;
                            paintToolbarGroupPage.cbbModels.Enabled = false;
                            timeReadlabel.Enabled = false;
                            found = true;

                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_LP)
                    {
                        if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            timeReadlabel.Enabled = false;
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_TP)
                    {
                        if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            if (HidUsbCtrlFunc.IsEnabled)
                            {
                                // The length check menu is shown only when the default language is
                                // "Chinese". The firmware button below appears on any HID-enabled
                                // match.
                                menuItemLengthCheck.Visible = Vellevia.LibCore.MultiLanguage.DefaultLanguage == "Chinese";//内部使用功能 暂不暴露--1.0.1.1
                                toolStripFirmware.Visible = true;
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }
                            }
                            if (UsbCtrlFunc.IsDeviceSet(dPath))
                            {
                            }
                            else
                            {
                                timeReadlabel.Enabled = false;
                            }
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_TP2)
                    {
                        if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            menuItemCuttorSet.Visible = true;
                            toolStripFirmware.Visible = true;
                            timeReadlabel.Enabled = false;
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_TP3000_6000)
                    {

                        if (UsbCtrlFunc.IsTP30006000(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            timeReadlabel.Enabled = false;
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_TP2_DPI_200)
                    {
                        if (UsbCtrlFunc.IsG_DPI_200(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            if (HidUsbCtrlFunc.IsEnabled)
                            {
                                toolStripFirmware.Visible = true;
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
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_TP2_DPI_300)
                    {
                        if (UsbCtrlFunc.IsG_DPI_300(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            if (HidUsbCtrlFunc.IsEnabled)
                            {
                                toolStripFirmware.Visible = true;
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
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_SP)
                    {
                        if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(dPath)))
                        {

                            if (HidUsbCtrlFunc.IsEnabled)
                            {
                                // Queries the SP device at DevPath for ribbon remaining. Math.Max
                                // turns a negative reading into 0, so it never shows in the label.
                                frmLibUsbPrintCrt frmLibUsb = new frmLibUsbPrintCrt(DevPath);
                                RibbonMargin = Math.Max(0, frmLibUsb.GetSPRibbonMargin());
                                toolStripFirmware.Visible = true;
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }
                            }
                            timeReadlabel.Enabled = false;
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_MP)
                    {
                        if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            timeReadlabel.Enabled = false;
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_MP50_DPI_200)
                    {
                        if (UsbCtrlFunc.IsMP50_DPI_200(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            if (OEMUsbCtrlFunc.IsEnabled)
                            {
                                toolStripFirmware.Visible = true;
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
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_MP50_DPI_300)
                    {
                        if (UsbCtrlFunc.IsMP50_DPI_300(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            if (OEMUsbCtrlFunc.IsEnabled)
                            {
                                toolStripFirmware.Visible = true;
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
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_BS || _currentPrinter == PrinterSeries.Type_BS1 || _currentPrinter == PrinterSeries.Type_BS2 || _currentPrinter == PrinterSeries.Type_BP_SP3 || _currentPrinter == PrinterSeries.Type_BP1 || _currentPrinter == PrinterSeries.Type_MP3 || _currentPrinter == PrinterSeries.Type_LP260P)
                    {

                        // All seven listed series are matched by one device-type test. Any of them
                        // accepts an IsT5080 path, turns on the read-label timer and locks the
                        // kind, model and read controls.
                        if (UsbCtrlFunc.IsT5080(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            timeReadlabel.Enabled = true;
                            paintToolbarGroupPage.cbbKinds.Enabled = false;
                            paintToolbarGroupPage.cbbModels.Enabled = false;
                            paintToolbarGroupPage.tsbRead.Enabled = false;
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_BP)
                    {
                        if (UsbCtrlFunc.IsBPDPI200(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            toolStripFirmware.Visible = true;
                            timeReadlabel.Enabled = false;
                            paintToolbarGroupPage.cbbKinds.Enabled = true;
                            paintToolbarGroupPage.cbbModels.Enabled = true;
                            paintToolbarGroupPage.tsbRead.Enabled = false;//取消默认值
                            // Speed 3 and darkness 7 are written into the shared print settings
                            // each time a BP 200 DPI device matches, replacing any values set
                            // before.
                            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Speed = 3;
                            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Deepness = 7;
                            found = true;

                            // Only the subset that IsBPVellevia accepts gets the automatic update.
                            // The button is still shown for the whole series.
                            if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(dPath)))
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }

                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_BP_DPI_300)
                    {
                        if (UsbCtrlFunc.IsBPDPI300(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            toolStripFirmware.Visible = true;
                            timeReadlabel.Enabled = false;
                            paintToolbarGroupPage.cbbKinds.Enabled = true;
                            paintToolbarGroupPage.cbbModels.Enabled = true;
                            paintToolbarGroupPage.tsbRead.Enabled = false;//取消默认值
                            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Speed = 3;
                            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Deepness = 7;

                            if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(dPath)))
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_BP_DPI_600)
                    {
                        if (UsbCtrlFunc.IsBPDPI600(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            toolStripFirmware.Visible = true;
                            timeReadlabel.Enabled = false;
                            paintToolbarGroupPage.cbbKinds.Enabled = true;
                            paintToolbarGroupPage.cbbModels.Enabled = true;
                            paintToolbarGroupPage.tsbRead.Enabled = false;//取消默认值
                            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Speed = 3;
                            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Deepness = 7;

                            if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(dPath)))
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_A4)
                    {
                        if (UsbCtrlFunc.IsA4(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            toolStripFirmware.Visible = false;
                            timeReadlabel.Enabled = false;
                            paintToolbarGroupPage.cbbKinds.Enabled = true;
                            paintToolbarGroupPage.cbbModels.Enabled = true;
                            paintToolbarGroupPage.tsbRead.Enabled = false;//取消默认值
                            found = true;
                            break;
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.Type_KP || _currentPrinter == PrinterSeries.Type_KP_300DPI)
                    {

                        if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(dPath)))
                        {
                            if (OEMUsbCtrlFunc.IsEnabled)
                            {
                                // For KP the button is shown when OEM control is enabled, except
                                // in the PackageName_TalvalixEditor package. This matches the
                                // no-device case above.
                                toolStripFirmware.Visible = !Vellevia.LibCore.CloudModels.ShareMemery.PackageName_TalvalixEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName);
                                if (InsertUsb && IsFirstInstance)
                                {
                                    InsertUsb = false;
                                    FirmwareUpdate();
                                }
                            }
                            timeReadlabel.Enabled = false;
                            paintToolbarGroupPage.cbbKinds.Enabled = true;
                            paintToolbarGroupPage.cbbModels.Enabled = true;
                            paintToolbarGroupPage.tsbRead.Enabled = true;//取消默认值
                            found = true;
                            break;
                        }
                    }
                }
                //判断是否存在第一代打印机
                if (!found)
                {
                    // No match, so detection starts over from the first path. For example, with
                    // Type_LP remembered and only a TP printer attached, the LP test fails, the
                    // first path is detected as TP, and the recursive call matches it in the TP
                    // branch.
                    string ldevpath = devpaths.FirstOrDefault();
                    Vellevia.LibCore.Utils.PrinterSeries dpprinterSeries = UsbCtrlFunc.GetPrinterSeries(ldevpath);
                    DevPath = ldevpath;
                    // A newly attached printer of another series is checked again, so its own
                    // settings apply at once.
                    if (dpprinterSeries != _currentPrinter && dpprinterSeries != PrinterSeries.Type_Unknown)
                    {
                        // The recursion happens only when the detected series differs from the
                        // remembered one and is known. Detecting the same or an unknown series
                        // falls through, so the call does not repeat on those outcomes.
                        _currentPrinter = dpprinterSeries;
                        GetDeviceName();
                        return;
                    }
                    // Here the detected series equals the old one or is unknown. It is stored, and
                    // only the listed series turn on the read-label timer; the other controls keep
                    // their defaults.
                    _currentPrinter = dpprinterSeries;
                    if (_currentPrinter == PrinterSeries.Type_TP2_DPI_300 || _currentPrinter == PrinterSeries.Type_TP2_DPI_200
                        || _currentPrinter == PrinterSeries.Type_BS || _currentPrinter == PrinterSeries.Type_BS1
                        || _currentPrinter == PrinterSeries.Type_BS2 || _currentPrinter == PrinterSeries.Type_BP_SP3
                        || _currentPrinter == PrinterSeries.Type_BP1 || _currentPrinter == PrinterSeries.Type_MP3
                        || _currentPrinter == PrinterSeries.Type_LP260P
                        || _currentPrinter == PrinterSeries.Type_MP50_DPI_300 || _currentPrinter == PrinterSeries.Type_MP50_DPI_200)
                    {
                        timeReadlabel.Enabled = true;
                    }

                }
                //重新处理打印机名称
                tsblblPrintName.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("当前机型：") + UsbCtrlFunc.GetDevName(DevPath);
                // The label is "当前机型：" plus the device name from DevPath. The ribbon text in
                // metres is added only when RibbonMargin is above 0, which happens only on the SP
                // branch.
                if (RibbonMargin > 0)
                {
                    tsblblPrintName.Text += Vellevia.LibCore.MultiLanguage.GetContorlText(" 色带用量：") + RibbonMargin.ToString() + "m";
                }
                // Runs last so double-colour state follows the series and path chosen above.
                RefreshDoubleColor(false);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 打开固件更新窗口
        /// </summary>
        private void FirmwareUpdate()
        {
            // The update runs on a background thread, so the UI is not blocked. DevPath is read
            // inside the thread, when it runs, not at the time of this call.
            new Thread(() =>
            {
                // HID paths carrying the MI_00 interface marker go to the libusb form; everything
                // else goes to the OEM form. Both tests use upper case, so the marker's letter
                // case does not matter.
                if (!frmLibUsbPrintCrt.IsFirmwareUpdate && DevPath.ToUpperInvariant().Contains("MI_00") && DevPath.ToUpperInvariant().Contains("HID"))
                {
                    try
                    {
                        // The static flag is set while an update runs, so a second call during it
                        // falls through. The finally block clears it even if the update throws.
                        Vellevia.UsbDev.frmLibUsbPrintCrt.IsFirmwareUpdate = true;
                        Vellevia.UsbDev.frmLibUsbPrintCrt frm = new Vellevia.UsbDev.frmLibUsbPrintCrt(DevPath);
                        string filepath = "";
                        bool isNewLibusb = frm.FirmwareUpdate(out filepath);
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        Vellevia.UsbDev.frmLibUsbPrintCrt.IsFirmwareUpdate = false;

                    }

                }
                else
                {
                    // The OEM route has its own static flag, separate from the libusb flag, with
                    // the same set-in-try, clear-in-finally rule.
                    if (!frmOEMPrintCrt.IsFirmwareUpdate)
                    {
                        try
                        {
                            Vellevia.UsbDev.frmOEMPrintCrt.IsFirmwareUpdate = true;
                            Vellevia.UsbDev.frmOEMPrintCrt frm = new Vellevia.UsbDev.frmOEMPrintCrt(DevPath);
                            // The OEM update is started only for MP5056, KP or LCP device types.
                            // For any other type the form is created, no update runs, and the flag
                            // is cleared.
                            if ((UsbCtrlFunc.IsMP5056(UsbCtrlFunc.GetDevType(DevPath)) || UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(DevPath))) || UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(DevPath)))
                            {
                                string filepath = "";
                                bool isNewLibusb = frm.FirmwareUpdate(out filepath);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            Vellevia.UsbDev.frmOEMPrintCrt.IsFirmwareUpdate = false;

                        }
                    }
                }
            })
            { IsBackground = true }.Start();

        }
        #endregion
        #region Properties
        /// <summary>
        /// Returns the most recently constructed MainForm, or null before any constructor has run.
        /// </summary>
        public static MainForm Instance { get { return _instance; } }

        #endregion
        #region 设置成黑色，配置文件读取优先

        /// <summary>
        /// 规范和刷新程序打开时的配置属性
        /// </summary>
        private void ApplyConfig()
        {

            // Without AppConfig nothing changes. The title comes from ProgramName, and the icon is
            // loaded only when IcoPath is non-empty and exists. A relative path is tested against
            // the current directory, unlike the constructor's later step, which combines IcoPath
            // with the startup folder.
            if (Vellevia.LibCore.CloudModels.ShareMemery.AppConfig != null)
            {
                //设置主窗体标题
                this.Text = Vellevia.LibCore.CloudModels.ShareMemery.AppConfig.ProgramName;

                // 仅当配置路径存在时加载图标
                if (!string.IsNullOrEmpty(Vellevia.LibCore.CloudModels.ShareMemery.AppConfig.IcoPath) &&
                    File.Exists(Vellevia.LibCore.CloudModels.ShareMemery.AppConfig.IcoPath))
                {
                    try
                    {
                        this.Icon = new Icon(Vellevia.LibCore.CloudModels.ShareMemery.AppConfig.IcoPath);
                        // 修改当前已打开窗体图标
                        if (Application.OpenForms.Count > 0)
                        {
                            // The first entry in OpenForms, whichever form that is, gets the same
                            // icon.
                            Application.OpenForms[0].Icon = this.Icon;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed icon load is reported with a modal box, and construction then
                        // carries on with the previous icon.
                        MessageBox.Show($"加载图标失败: {ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        #endregion
    }
}
