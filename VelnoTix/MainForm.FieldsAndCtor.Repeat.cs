/*
 * Builds and holds the state of the main editor window. The constructor first runs the designer
 * setup, then records the screen DPI into a shared static. It then creates standard controls and
 * folders, subscribes to the main event bus, applies the docking theme and toolbar renderers,
 * loads layout and property-palette settings, announces the startup language and starts watching
 * USB hot-plug. USB arrival and removal are detected by two WMI event watchers, which are started
 * on a separate thread and report back to the UI thread through Invoke. The static _instance and
 * the ShareMemery values set here are state other code can read. The rest of the members are the
 * menus, toolbars and dialogs the form works with.
 */
using ExcelDataReader;
using VelnoTix.Bobos;
using VelnoTix.Events;
using VelnoTix.Utils;
using Vellevia.Forms;
using VelnoTix.Controls;
using VelnoTix.Entities;
using VelnoTix.DialogForms;
using VelnoTix.LayoutSettings;
using VelnoTix.UserControls;
using VelnoTix.Models.Bobos;
using VelnoTix.Models.Constants;
using VelnoTix.Utils.ETFile;
using VelnoTix.View.FormRenderers;
using VelnoTix.View.Forms;
using Vellevia.Events;
using VelnoTix.Utils.CloudHandle;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.UploadLog;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using EditorProject.Service;
using O2S.Components.PDFRender4NET;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Device.Location;
using System.Drawing;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Excel = VelnoTix.Utils.ETFile.Excel;
using Vellevia.UsbDev.Jobs.Store.Label;
using Vellevia.UsbDev.Jobs.Store;
using Vellevia.UsbDev;
using Vellevia.UsbDev.Jobs;
using WeifenLuo.WinFormsUI.Docking;
using Aliexpress.Interface.Message;
using static VelnoTix.Controls.ScrollableToolStrip;
using Vellevia.LibCore.Utils.FileUtil;
using Vellevia.DataBase.SqlProcess;
using VelnoTix.Views.DialogForms;
using AsNum.Aliexpress.Interface;
using System.Diagnostics.Eventing.Reader;
using Vellevia.LibCore.Models;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Public so other code can reach it through the form; it is not assigned anywhere in the
        /// constructor.
        /// </summary>
        public Utils.MagneticMagnager m_MagneticMagnager;

        /// <summary>
        /// GDI index passed to GetDeviceCaps to ask for logical pixels per inch along the screen
        /// height; the value 90 is the Windows constant for that capability.
        /// </summary>
        private const int LOGPIXELSY = 90;
        /// <summary>
        /// Starts at 0 and is public and settable, so any counting is done by the code that reads
        /// and writes it, not by this class.
        /// </summary>
        public int ThreadCount { get; set; } = 0;
        /// <summary>
        /// A single renderer instance, created with the form, that the constructor assigns as the
        /// default renderer of vsToolStripExtender1.
        /// </summary>
        private readonly ToolStripRenderer _toolStripProfessionalRenderer = new ToolStripProfessionalRenderer();
        public RightSideToolForm m_rightsideToolForm;
        public DatabaseForm m_databaseWindow;
        public ExcelForm m_excelForm; //Excel窗口

        /// <summary>
        /// Set to this in the constructor right after InitializeComponent, so it refers to the most
        /// recently constructed MainForm; a second instance would overwrite it.
        /// </summary>
        private static MainForm _instance;
        public UpdateLabel updateLabel;
        public UpdateFirmware updateFirmware;

        /// <summary>
        /// GetDC with a zero window handle returns a device context for the whole screen; every
        /// such context must be handed back with ReleaseDC, which the constructor does right after
        /// reading the DPI.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(IntPtr ptr);
        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        [DllImport("user32.dll")]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// Starts true.
        /// </summary>
        private bool m_bSaveLayout = true;
        private VelnoTix.LayoutSettings.CommonSettings _commonSettings;
        private VelnoTix.LayoutSettings.PropertyPaletteSettings _propertyPaletteSettings;
        /// <summary>
        /// Wraps GetContentFromPersistString in the delegate type that the docking library uses to
        /// turn saved persist strings back into dock content; it is built in the constructor after
        /// the standard controls exist.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// Plain wrapper over _currentActivatedPaintDocument with no checks, so setting null is
        /// allowed and readers must expect it.
        /// </summary>
        public PaintDocument CurrentActivatedPaintDocument { get => _currentActivatedPaintDocument; set => _currentActivatedPaintDocument = value; }

        public string CurrentTemplateId { get; set; }

        public string StartFile { get; set; }

        /// <summary>
        /// Created eagerly as a field initializer, so it exists for the whole life of the form,
        /// even before the constructor body runs.
        /// </summary>
        private SnapForm snapForm = new SnapForm();

        private LeftSideToolForm m_leftsideToolForm;
        private bool _showSplash;
        private SplashScreen _splashScreen;
        /// <summary>
        /// Starts as PrinterSeries.Unknown until other code assigns a printer series.
        /// </summary>
        public PrinterSeries _currentPrinter = PrinterSeries.Unknown;
        private PaintDocument _currentActivatedPaintDocument;
        public string DevPath = "";

        public bool _isOpen = false;

        private bool _isFrist = true;

        /// <summary>
        /// Static, so the list is shared by every MainForm instance and is null until something
        /// assigns it.
        /// </summary>
        public static List<System.Drawing.Bitmap> bitmaps { get; set; }

        /// <summary>
        /// Created once with the form and kept in this field.
        /// </summary>
        private VelnoTix.DialogForms.ProgressDialog _progressDialog = new VelnoTix.DialogForms.ProgressDialog();

        public string NameFilePath { get; set; }

        public string ImageFilePath { get; set; }

        public Vellevia.LibCore.CloudModels.SceneTemplate SceneTemplate { get; set; }

        public List<string> SceneTemplatePropertys { get; set; }

        /// <summary>
        /// Lazily creates the find-and-replace dialog. A closed form is disposed, so the getter
        /// also rebuilds it when IsDisposed is true; callers therefore always receive a usable
        /// instance, even after the user closed the previous one or after the setter stored null.
        /// </summary>
        public VelnoTix.DialogForms.FindingAndReplaceForm FormFindingAndReplace
        {
            get
            {
                // Both checks are needed: null covers the first access and an explicit null
                // assignment, IsDisposed covers a dialog that was closed; without the second, Show
                // on a disposed form would throw.
                if (_formFindingAndReplace == null || _formFindingAndReplace.IsDisposed)
                    _formFindingAndReplace = new VelnoTix.DialogForms.FindingAndReplaceForm();

                return _formFindingAndReplace;
            }

            set
            {
                // No validation; null or a disposed form may be stored, and the getter replaces
                // either on its next read.
                _formFindingAndReplace = value;
            }
        }
        private VelnoTix.DialogForms.FindingAndReplaceForm _formFindingAndReplace;

        /// <summary>
        /// Static and set from the constructor's isFirstInstance argument, so constructing a later
        /// MainForm overwrites the value seen by all readers.
        /// </summary>
        public static bool IsFirstInstance { get; set; }

        /// <summary>
        /// Initialized here rather than in the constructor so that it already exists, empty, when
        /// InitPropertyPaletteMenuStrip runs during construction.
        /// </summary>
        private List<ToolStripItem> _propertyPaletteMenuStripList = new List<ToolStripItem>();
        public bool _IsOpenFile = false;

        /// <summary>
        /// The order of steps matters: designer controls must exist before the theme, renderer and
        /// dock-panel lines touch them, the DPI is stored before standard controls are created, and
        /// the bus subscription is made before the language event is published on the same bus.
        /// </summary>
        public MainForm(string startFile = "", bool isFirstInstance = false)
        {
            
            // Stored in a static, so it describes the process launch rather than this single form.
            IsFirstInstance = isFirstInstance;

            StartFile = startFile;

            // Creates the designer controls; every later line that uses vsToolStripExtender1,
            // toolStripZoom, dockPanel or vS2015LightTheme1 depends on this having run first.
            InitializeComponent();

            _instance = this;

            // Makes the form a container for MDI child windows.
            IsMdiContainer = true;

            // The inner catch swallows any failure of the native DPI calls, and the outer finally
            // still runs, so construction continues with a usable DPI.
            try
            {
                try
                {
                    // Queries the screen's pixels per inch and writes the result both to DpiX and
                    // to the shared ShareMemery.DPIX. The device context is released right after
                    // the read. If GetDC or GetDeviceCaps throws, ReleaseDC is skipped and DpiX
                    // keeps its field default of 96.
                    var screenDc = GetDC(IntPtr.Zero);
                    DpiX = GetDeviceCaps(screenDc, LOGPIXELSY);
                    ReleaseDC(IntPtr.Zero, screenDc);
                    ShareMemery.DPIX = DpiX;
                }
                catch
                {
                }
            }
            finally
            {
                // Guarantees the shared value is never 0. For example, if GetDeviceCaps returned
                // 0, DpiX becomes 0 but ShareMemery.DPIX is forced to 96. If the native calls
                // failed before writing, a non-zero DPIX set earlier is kept, and an unset one (0)
                // becomes 96.
                ShareMemery.DPIX = ShareMemery.DPIX == 0 ? 96 : ShareMemery.DPIX;
            }

            CreateStandardControls();
            CreateFolders();

            // Every CommonEvent published on the main bus from now on reaches OnShowRuleChanged.
            Buses.MainBus.Subscribe<CommonEvent>(OnShowRuleChanged);

            // Built once here so the same delegate can be handed to the dock panel whenever a
            // saved layout is loaded.
            m_deserializeDockContent = new DeserializeDockContent(GetContentFromPersistString);

            // The extender's default renderer, the zoom strip's border renderer and the dock panel
            // theme are set only after InitializeComponent, because these controls do not exist
            // before it.
            vsToolStripExtender1.DefaultRenderer = _toolStripProfessionalRenderer;
            toolStripZoom.Renderer = RendererHelper.ToolStripBorderRenderer;
            dockPanel.Theme = vS2015LightTheme1;

            // Applies the VS2015 styling through the same light theme instance assigned to the
            // dock panel, so both use one theme object.
            EnableVSRenderer(VisualStudioToolStripExtender.VsVersion.Vs2015, vS2015LightTheme1);

            // Layout settings are initialized before the property palette menu strip, which comes
            // next.
            InitLayoutSettings();

            InitPropertyPaletteMenuStrip();

            // Publishes "zh" on the main bus, so subscribers set their language to it at startup.
            Buses.MainBus.Publish(new SwitchLanguageEvent("zh"));

            MultiLanguage.IsMinimal = false;//显示传统工具栏

            // Starts USB hot-plug monitoring; the watchers run on their own, and events can reach
            // the form as soon as this returns.
            InitUsbEvent();

            // Binds UpdateLabelMethod to the updateLabel delegate field so other code can call it
            // through the form.
            updateLabel = new UpdateLabel(UpdateLabelMethod);
            // Only when ShareMemery.PackageName equals the PackageName_ZalterioEditor constant
            // does the form change its icon and caption.
            if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
            {
                // The icon file is read from the application's startup folder. If it is missing,
                // the Icon constructor throws, and nothing here catches it, so construction fails.
                Icon icon = new Icon(Application.StartupPath + "\\hlIco.ico");
                this.Icon = icon;
                this.Text = "MelvaLor Editor";
            }

            // Copies the NetWorkIP application setting into the shared ShareMemery value as the
            // last constructor step.
            ShareMemery.NetWorkIP = GetAppSettingValue("NetWorkIP");

           
        }

        /// <summary>
        /// Starts true.
        /// </summary>
        private bool InsertUsb = true;
        public bool isNewDIY = false;
        /// <summary>
        /// Defaults to 96 through this field initializer, which runs before the constructor body.
        /// The constructor overwrites it with the measured value, which can be 0 if the device
        /// reports 0.
        /// </summary>
        private int DpiX = 96;
        /// <summary>
        /// Defaults to LANGUAGE_GEN5 until other code assigns another language.
        /// </summary>
        public HCreatePrintHelper.ProgrammingLanguage PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.LANGUAGE_GEN5;
        public int CodePage = 0;
        public string SystemPrintDevice = "";
        /// <summary>
        /// Sets up WMI notifications for USB changes. Both queries ask WMI to poll every 3 seconds
        /// for Win32_USBControllerDevice instances being created (inserted) or deleted (removed),
        /// so an event can arrive up to about 3 seconds after the physical change. The watchers are
        /// built on the calling thread and started on a separate thread.
        /// </summary>
        private void InitUsbEvent()
        {
            ManagementScope insertScope = new ManagementScope(@"root\CIMV2");
            // Privileges are enabled on the scope, which both watchers share.
            insertScope.Options.EnablePrivileges = true;

            var insertQuery = new WqlEventQuery("__InstanceCreationEvent", new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            insertWatcher = new ManagementEventWatcher(insertScope, insertQuery);
            var removeQuery = new WqlEventQuery("__InstanceDeletionEvent", new TimeSpan(0, 0, 3), "TargetInstance isa 'Win32_USBControllerDevice'");
            removeWatcher = new ManagementEventWatcher(insertScope, removeQuery);

            // Only handler registration and Start run on this thread. If either throws,
            // StopUSBEventWatcher is called and the thread ends. Because the watchers are not
            // restarted afterwards, USB events are then not delivered.
            usbEventThread = new Thread(() =>
            {
                try
                {
                    // Handlers are attached before Start so no event can arrive without a handler.
                    insertWatcher.EventArrived += new EventArrivedEventHandler(InsertWatcher_EventArrived);
                    insertWatcher.Start();
                    removeWatcher.EventArrived += new EventArrivedEventHandler(RemoveWatcher_EventArrived);
                    removeWatcher.Start();
                }
                catch (Exception)
                {
                    StopUSBEventWatcher();
                }
            });
            // The thread is started immediately and not joined, so the constructor continues while
            // the watchers are being started.
            usbEventThread.Start();

        }

        /// <summary>
        /// Both watchers are created in InitUsbEvent; they stay null until it runs.
        /// </summary>
        private ManagementEventWatcher insertWatcher = null;
        private ManagementEventWatcher removeWatcher = null;
        private Thread usbEventThread;

        /// <summary>
        /// Runs on a WMI event thread, not the UI thread. It stops the remove watcher while it
        /// works so that further removal events do not pile up. It then runs GetDeviceName on the
        /// UI thread through Invoke and waits for it to finish. The finally block restarts the
        /// watcher in every case.
        /// </summary>
        private void RemoveWatcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            try
            {
                removeWatcher.Stop();
                WatcherUSBDEVICE d = new WatcherUSBDEVICE(GetDeviceName);
                // Invoke blocks until GetDeviceName finishes on the UI thread; an exception from
                // it, or from Invoke when the form's handle no longer exists, is swallowed by the
                // empty catch.
                this.Invoke(d);
            }
            catch (Exception)
            {

            }
            finally
            {
                // Runs on every path, so monitoring resumes even after a failed Invoke.
                removeWatcher.Start();
            }
        }

        /// <summary>
        /// Constructed with the form as a field initializer.
        /// </summary>
        private System.Device.Location.GeoCoordinateWatcher watcher = new System.Device.Location.GeoCoordinateWatcher();

        /// <summary>
        /// The fields from here down start null; in the constructor, vsToolStripExtender1,
        /// toolStripZoom, dockPanel and vS2015LightTheme1 are used only after InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemNew;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem menuItemClose;
        private System.Windows.Forms.ToolStripMenuItem menuItemCloseAll;
        private System.Windows.Forms.ToolStripMenuItem menuItemCloseAllButThisOne;
        private System.Windows.Forms.ToolStripSeparator menuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.ToolStripMenuItem menuItemView;
        private System.Windows.Forms.ToolStripMenuItem menuItemTools;
        private System.Windows.Forms.ToolStripSeparator menuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItemWindow;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewWindow;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private WeifenLuo.WinFormsUI.Docking.VS2015LightTheme vS2015LightTheme1;
        public VelnoTix.UserControls.PaintToolbarGroupText paintToolbarGroupText;
        /// <summary>
        /// Public, so code outside the form can reach the dock panel directly. The constructor
        /// assigns vS2015LightTheme1 as its Theme.
        /// </summary>
        public WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private VelnoTix.UserControls.PaintToolbarGroupLayout paintToolbarGroupLayout;
        private VelnoTix.UserControls.PaintToolbarGroupFill paintToolbarGroupDraw;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmSave;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmUndo;
        private System.Windows.Forms.ToolStripMenuItem tsmRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmCut;
        private System.Windows.Forms.ToolStripMenuItem tsmCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private VelnoTix.UserControls.PaintToolbarGroupColor paintToolbarGroupColor;
        private VelnoTix.UserControls.PaintToolbarGroupTable paintToolbarGroupTable;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLanguageZh;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLanguageEn;
        private System.Windows.Forms.Panel panelToolbar;
        /// <summary>
        /// The print preview, save and print buttons are public, while open and new are private, so
        /// only the first three can be reached from outside the form.
        /// </summary>
        public Vellevia.Forms.FlatButton flatButtonPrintPreview;
        public Vellevia.Forms.FlatButton flatButtonSave;
        private Vellevia.Forms.FlatButton flatButtonOpen;
        private Vellevia.Forms.FlatButton flatButtonNew;
        public Vellevia.Forms.FlatButton flatButtonPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmDatabase;
        private System.Windows.Forms.ToolStripMenuItem tsmDbConnect;
        private System.Windows.Forms.ToolStripMenuItem tsmDbDisconnect;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmPageSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem tsmPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmRecentlyUsedFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmDbChange;
        private System.Windows.Forms.ToolStripMenuItem tsmPropertyPalette;
        private System.Windows.Forms.ToolStripMenuItem ppTsmMaterial;
        private System.Windows.Forms.ToolStripMenuItem ppTsmText;
        private System.Windows.Forms.ToolStripMenuItem ppTsmLayout;
        private System.Windows.Forms.ToolStripMenuItem ppTsmDraw;
        private System.Windows.Forms.ToolStripMenuItem ppTsmTable;
        private System.Windows.Forms.ToolStripMenuItem ppTsmColor;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertText;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertArrangeText;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertBarcode;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertDF;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertTable;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertShape;
        private System.Windows.Forms.ToolStripMenuItem imgToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertDldxbz;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertSymbol;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertCable;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertObject;
        private System.Windows.Forms.ToolStripMenuItem menuItemLayout;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsmCascade;
        private System.Windows.Forms.ToolStripMenuItem tsmArrangeIcons;
        /// <summary>
        /// Field names with Chinese text are kept as they stand; renaming them means changing every
        /// place that refers to them.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 水平平铺HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 垂直平铺VToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPropertyPalette;
        private System.Windows.Forms.ToolStripMenuItem tsmPlaceholder;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertDatetime;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertRectangle;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertEllipse;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertPolygon;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertRoundRectangle;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertClipPicture;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertImage;
        private System.Windows.Forms.OpenFileDialog ofdChooseImage;
        public VelnoTix.UserControls.PaintToolbarGroupPage paintToolbarGroupPage;
        /// <summary>
        /// The constructor sets this extender's DefaultRenderer to the shared
        /// ToolStripProfessionalRenderer before EnableVSRenderer is called.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender vsToolStripExtender1;
        private System.ComponentModel.BackgroundWorker bgwInitalize;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveAsTemplate;
        private System.Windows.Forms.ToolStripMenuItem tsmShowLabelSize;
        private System.Windows.Forms.ToolStripMenuItem 新建页NToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertSinglePage;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertMultiPage;
        private System.Windows.Forms.ToolStripMenuItem 删除页DToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteCurrentPage;
        private System.Windows.Forms.ToolStripMenuItem tsmDeleteAfterPages;
        private System.Windows.Forms.ToolStripMenuItem 对齐AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 顺序ZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmZIndexTop;
        private System.Windows.Forms.ToolStripMenuItem tsmZIndexFront;
        private System.Windows.Forms.ToolStripMenuItem tsmZIndexBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmZIndexBack;
        private System.Windows.Forms.ToolStripMenuItem tsbApply;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginTop;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginMiddle;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginCenter;
        private System.Windows.Forms.ToolStripMenuItem tsmAlginRight;
        private System.Windows.Forms.ToolStripMenuItem tsmPaperAlginTop;
        private System.Windows.Forms.ToolStripMenuItem tsmPaperAlginMiddle;
        private System.Windows.Forms.ToolStripMenuItem tsmPaperAlginBottom;
        private System.Windows.Forms.ToolStripMenuItem tsmPaperAlginLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmPaperAlginCenter;
        private System.Windows.Forms.ToolStripMenuItem tsmPaperAlginRight;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem menuItemLockLayout;
        private VelnoTix.UserControls.PaintToolbarGroupShearBox paintToolbarGroupShearBox;
        private System.Windows.Forms.ToolStripMenuItem ppTsmShearBox;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertSerialNumber;
        private System.Windows.Forms.ToolStripMenuItem 复制到OToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyToOtherPages;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyToFllowPages;
        private System.Windows.Forms.ToolStripMenuItem tsmTemplateManage;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutline;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutline_Add;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutline_Convert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menuitemOutline_Triangle;
        private System.Windows.Forms.ToolStripMenuItem menuitemOutline_Rectangle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmReverseColor;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveClould;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutline_Edging;
        private System.Windows.Forms.ToolStripMenuItem menuitemOutline_RoundRectangle;
        private System.Windows.Forms.ToolStripMenuItem menuitemOutline_Ellipse;
        private System.Windows.Forms.ToolStripMenuItem tsmScreenShot;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem tsmAdd2Favorite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmLock;
        private System.Windows.Forms.ToolStripMenuItem tsmUnlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmDrawObjectProperty;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem tsmFinding;
        private System.Windows.Forms.ToolStripMenuItem tsmReplace;
        private System.Windows.Forms.ToolStripMenuItem ppTsmCustom;
        private System.Windows.Forms.ToolStripMenuItem ruleTsmDefault;
        private System.Windows.Forms.ToolStripMenuItem ruleTsmY;
        private System.Windows.Forms.ToolStripMenuItem ruleTsmCM;
        private System.Windows.Forms.ToolStripMenuItem ruleTsmMM;
        private System.Windows.Forms.ToolStripMenuItem tsmScale;
        private System.Windows.Forms.ToolStripMenuItem tsmScale500;
        private System.Windows.Forms.ToolStripMenuItem tsmScale400;
        private System.Windows.Forms.ToolStripMenuItem tsmScale300;
        private System.Windows.Forms.ToolStripMenuItem tsmScale200;
        private System.Windows.Forms.ToolStripMenuItem tsmScale175;
        private System.Windows.Forms.ToolStripMenuItem tsmScale150;
        private System.Windows.Forms.ToolStripMenuItem tsmScale100;
        private System.Windows.Forms.ToolStripMenuItem tsmScale75;
        private System.Windows.Forms.ToolStripMenuItem tsmScale50;
        private System.Windows.Forms.ToolStripMenuItem tsmScale25;
        private System.Windows.Forms.ToolStripMenuItem tsmScale10;
        private System.Windows.Forms.ToolStripMenuItem tsmScale1;
        private System.Windows.Forms.ToolStripMenuItem tsmScaleRegionfull;
        private System.Windows.Forms.ToolStripMenuItem tsmScalelabelfull;
        private System.Windows.Forms.ToolStripMenuItem tsmWindow;
        private System.Windows.Forms.ToolStripMenuItem tsmwindowone;
        private System.Windows.Forms.ToolStripMenuItem tsmwindowtwo;
        private System.Windows.Forms.ToolStripMenuItem tsmwindowfour;
        private System.Windows.Forms.ToolStripMenuItem tsbmanager;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerfavrite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerlock;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerunlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerPropery;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerdelete;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerrename;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagercopy;
        private System.Windows.Forms.ToolStripMenuItem tsbmanagerpaster;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem tsbmode;
        private System.Windows.Forms.ToolStripMenuItem tsbmodeprofessional;
        private System.Windows.Forms.ToolStripMenuItem tsbmodefast;
        /// <summary>
        /// Public, unlike most menu items here, so code outside the form can reach this item
        /// directly.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem tsbgridline;
        private System.Windows.Forms.ToolStripMenuItem menuItemTable;
        private System.Windows.Forms.ToolStripMenuItem tsbInsertTable;
        private System.Windows.Forms.ToolStripMenuItem tsbInsertTable_Table;
        private System.Windows.Forms.ToolStripMenuItem tsbInsertTable_row;
        private System.Windows.Forms.ToolStripMenuItem tsbInsertTable_column;
        private System.Windows.Forms.ToolStripMenuItem tsbDelTable;
        private System.Windows.Forms.ToolStripMenuItem tsbDelTable_row;
        private System.Windows.Forms.ToolStripMenuItem tsbDelTable_column;
        private System.Windows.Forms.ToolStripMenuItem tsbDelTable_table;
        private System.Windows.Forms.ToolStripMenuItem tsbrow;
        private System.Windows.Forms.ToolStripMenuItem tsbrowSet;
        private System.Windows.Forms.ToolStripMenuItem tsbrowFit;
        private System.Windows.Forms.ToolStripMenuItem tsbColumn;
        private System.Windows.Forms.ToolStripMenuItem tsbColumnset;
        private System.Windows.Forms.ToolStripMenuItem tsbColumnFit;
        private System.Windows.Forms.ToolStripMenuItem tsbUnitcell;
        private System.Windows.Forms.ToolStripMenuItem tsbsplitcell;
        private System.Windows.Forms.ToolStripMenuItem tsbframe;
        private System.Windows.Forms.ToolStripMenuItem tsbpropery;
        private System.Windows.Forms.ToolStripMenuItem 旋转ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbroate90right;
        private System.Windows.Forms.ToolStripMenuItem tsbroateleft90;
        private System.Windows.Forms.ToolStripMenuItem tsbroate0;
        private System.Windows.Forms.ToolStripMenuItem tsbroate90;
        private System.Windows.Forms.ToolStripMenuItem tsbroate180;
        private System.Windows.Forms.ToolStripMenuItem tsbroate270;
        private System.Windows.Forms.ToolStripMenuItem tsbroatecustome;
        private System.Windows.Forms.ToolStripMenuItem 群组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsbCreateGroup;
        private System.Windows.Forms.ToolStripMenuItem tsbCancelGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItemUpdateSoft;
        private System.Windows.Forms.ToolStripMenuItem menuItemmUpdateTemplate;
        private System.Windows.Forms.ToolStripMenuItem menuItemCloud;
        private System.Windows.Forms.ToolStripMenuItem tsbApplyBack;
        private System.Windows.Forms.ToolStripMenuItem tsbApplyOther;
        private System.Windows.Forms.ToolStripMenuItem cloudLogin;
        private System.Windows.Forms.ToolStripMenuItem tsmPrintChromatic;
        /// <summary>
        /// Public, like tsbgridline; the items below it are private and can only be reached from
        /// inside the form.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem gridLinesWidth;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_20;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_30;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_40;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_50;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_60;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_70;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_80;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_90;
        private System.Windows.Forms.ToolStripMenuItem gridLinesWidth_100;
        private System.Windows.Forms.ToolStripMenuItem mniFileExport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem menuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripFirmware;
        private System.Windows.Forms.ToolStripMenuItem tsmImportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmImportWord;
        /// <summary>
        /// The constructor sets this strip's Renderer to RendererHelper.ToolStripBorderRenderer,
        /// replacing the default renderer.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripZoom;
        private System.Windows.Forms.ToolStripButton tsbFullRegion;
        private System.Windows.Forms.ToolStripButton tsbFullLabel;
        private System.Windows.Forms.ToolStripButton tsbZoomIn;
        private System.Windows.Forms.ToolStripComboBox comboxZoom;
        private System.Windows.Forms.ToolStripButton tsbZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Public labels, so code outside the form can change what they show.
        /// </summary>
        public System.Windows.Forms.ToolStripLabel tsbRibSurplus;
        public System.Windows.Forms.ToolStripLabel tsblblPrintName;
        private System.Windows.Forms.Panel bottomContainer;
        private System.Windows.Forms.Label labelResizeRect;
        private System.Windows.Forms.ToolStripMenuItem tsbMinimal;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertTriangle;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertFillPie;
        private System.Windows.Forms.ToolStripMenuItem tsmImportImages;
        private System.Windows.Forms.ToolStripMenuItem tsmScale90;
        private System.Windows.Forms.ToolStripMenuItem tsmScale80;
        private System.Windows.Forms.ToolStripMenuItem tsmScale70;
        private System.Windows.Forms.ToolStripMenuItem tsmScale60;
        private System.Windows.Forms.ToolStripMenuItem tsmScale40;
        private System.Windows.Forms.ToolStripMenuItem tsmScale30;
        private System.Windows.Forms.ToolStripMenuItem tsmScale20;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertLines;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertLine;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertCurve;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertGuideLine;
        /// <summary>
        /// A WinForms timer, so any Tick handler runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timeReadlabel;
        private System.Windows.Forms.ToolStripMenuItem tsmImportImagesfile;
        private System.Windows.Forms.ToolStripMenuItem tsmImportImagesfold;
        private System.Windows.Forms.ToolStripMenuItem tsbmodenamebitmap;
        private System.Windows.Forms.ToolStripMenuItem menuItemLengthCheck;
        private System.Windows.Forms.ToolStripMenuItem menuItemCuttorSet;
        private System.Windows.Forms.ToolStripMenuItem tsmInsertArrow;
        private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemUploadLog;
        private System.Windows.Forms.Panel paintToolbarSplit;
        private VelnoTix.UserControls.PaintToolbarLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem tsmImportTxt;
        private System.Windows.Forms.ToolStripLabel tsbPrintedCnt;
        private System.Windows.Forms.ToolStripMenuItem tsmImportFile;
        private System.Windows.Forms.ToolStripMenuItem tsmIPPrint;
        /// <summary>
        /// Last designer field; like the rest, it is not touched by the constructor body shown
        /// here.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ImportPDF;
    }
}
