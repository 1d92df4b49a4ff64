/*
 * Declares the state that MainForm keeps between its event handlers, split over two partial
 * declarations of the class that the compiler merges into one type. The first block holds the side
 * and Excel tool forms, the active PaintDocument, template and file-path settings, a
 * find-and-replace dialog that is created on demand, static process-wide values, and Win32 imports
 * for reading the screen's vertical DPI through a device context. The second block declares the
 * menu, toolbar, zoom and status controls as plain fields with no initializers, so each one is
 * null until it is assigned elsewhere in the class. Apart from the FindingAndReplaceForm getter,
 * no member here runs any logic of its own.
 */
using AsNum.Aliexpress.Interface.DrawObjects;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Vellevia.DriverLib;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using Vellevia.PrintLib.Helpers;
using Vellevia.SpData.Data;
using Vellevia.SpData.Entity;
using Vellevia.SpData.Enum;
using Vellevia.SpData.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using VelnoTix.Helpers;
using System.Runtime.InteropServices;
using AsNum.Aliexpress.Interface;

namespace VelnoTix
{
    /// <summary>
    /// Represents the main form of the VelnoTix application.
    /// This class serves as the host container for the main application window.
    /// </summary>
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Declared without an initializer, so it stays null until it is assigned elsewhere in
        /// MainForm; any code that reads it earlier gets null.
        /// </summary>
        private DeserializeDockContent m_deserializeDockContent;
        /// <summary>
        /// The left tool form is private, while the right tool form, the Excel form and
        /// m_MagneticMagnager below are public fields. Other classes can therefore read or even
        /// replace those three directly, and renaming or retyping them breaks such callers as well
        /// as this class.
        /// </summary>
        private LeftSideToolForm m_leftsideToolForm;
        public RightSideToolForm m_rightsideToolForm;
        public ExcelForm m_excelForm;
        public MagneticMagnager m_MagneticMagnager;
        /// <summary>
        /// Starts true, so code that checks it sees a splash request until something clears it.
        /// _splashScreen has no initializer and stays null until a splash form is created and
        /// stored there.
        /// </summary>
        private bool _showSplash = true;
        private SplashScreen _splashScreen;

        /// <summary>
        /// 应用当前文档控件集合
        /// </summary>
        private VelnoTix.LayoutSettings.CommonSettings _commonSettings;

        /// <summary>
        /// 应用当前属性设置
        /// </summary>
        private VelnoTix.LayoutSettings.PropertyPaletteSettings _propertyPaletteSettings;

        /// <summary>
        /// 当前文档
        /// </summary>
        public PaintDocument CurrentActivatedPaintDocument
        {
            // A plain pass-through to the backing field, with no null check and no change
            // notification. Setting it does not by itself refresh any toolbar or palette, and
            // assigning null is allowed, which leaves no document recorded as active.
            get { return _currentActivatedPaintDocument; }
            set { _currentActivatedPaintDocument = value; }
        }
        private PaintDocument _currentActivatedPaintDocument;

        /// <summary>
        /// CurrentTemplateId, StartFile, NameFilePath and ImageFilePath are auto-properties with no
        /// initial value, so each reads as null until assigned. Readers need to handle null
        /// separately from any real identifier or path.
        /// </summary>
        public string CurrentTemplateId { get; set; }

        public string StartFile { get; set; }


        /// <summary>
        /// Static, so a single list is shared by every MainForm instance and outlives any one form.
        /// It starts null and nothing here creates it. Bitmap wraps GDI+ resources, so images
        /// removed from or replaced in this list have to be disposed to release them.
        /// </summary>
        public static List<Bitmap> bitmaps { get; set; }

        public string NameFilePath { get; set; }


        public string ImageFilePath { get; set; }

        /// <summary>
        /// SceneTemplate and SceneTemplatePropertys both start null, and nothing in this class
        /// links them. Setting one does not fill in or clear the other.
        /// </summary>
        public SceneTemplate SceneTemplate { get; set; }

        public List<string> SceneTemplatePropertys { get; set; }

        public FindingAndReplaceForm FormFindingAndReplace
        {
            // Lazily rebuilds the dialog: when the field is null, or holds a form that has already
            // been disposed (for example after it was closed), a fresh FindingAndReplaceForm is
            // stored and returned; otherwise the existing instance is reused. A caller reaching
            // for the dialog therefore never gets a disposed form, although any settings on the
            // old form are lost when it is replaced.
            get
            {
                if (_formFindingAndReplace == null || _formFindingAndReplace.IsDisposed)
                    _formFindingAndReplace = new FindingAndReplaceForm();
                return _formFindingAndReplace;
            }
            // Stores whatever is passed in, null included, without disposing the previous form.
            // After setting null, the next get creates a new dialog. A form replaced here that was
            // never disposed stays alive until it is closed or collected.
            set { _formFindingAndReplace = value; }
        }

        private FindingAndReplaceForm _formFindingAndReplace;
        /// <summary>
        /// Holds a reference to a worker thread and has no initializer. A Thread object cannot be
        /// started a second time once it has run, so running the work again needs a new Thread
        /// assigned here.
        /// </summary>
        private Thread usbEventThread;
        /// <summary>
        /// As a const, this value is substituted into each use at compile time and cannot change
        /// while the program runs.
        /// </summary>
        private const int PerZoomValue = 5;
        /// <summary>
        /// Win32 GetDC returns a device context for the given window handle; passing IntPtr.Zero
        /// gives the context for the whole screen, and IntPtr.Zero comes back on failure. Every
        /// context obtained this way has to be handed back through ReleaseDC with the same handle,
        /// or the GDI handle leaks.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr ptr);
        /// <summary>
        /// Win32 GetDeviceCaps reads one capability of a device context, chosen by nIndex. With
        /// LOGPIXELSY it returns pixels per logical inch along the height: for a DPI-aware process
        /// on a screen scaled to 150 percent that is 144, and at 100 percent it is 96.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        /// <summary>
        /// Releases a context obtained from GetDC. The hWnd passed here must be the same handle
        /// that was given to GetDC, for example IntPtr.Zero for the screen context.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
        /// <summary>
        /// Static and publicly settable, so any code can change it; its default is false until
        /// something sets it.
        /// </summary>
        public static bool IsFirstInstance
        {
            get;
            set;
        }

        /// <summary>
        /// Static, so it holds one MainForm reference per application domain, shared by every
        /// caller in that domain. It is null until assigned.
        /// </summary>
        private static MainForm _instance;
        /// <summary>
        /// The standard Win32 index for GetDeviceCaps that selects vertical pixels per logical
        /// inch.
        /// </summary>
        private const int LOGPIXELSY = 90;
        /// <summary>
        /// Public fields with no initializer. They stay null until assigned, so any caller outside
        /// this class has to check them before use.
        /// </summary>
        public UpdateLabel updateLabel;
        public UpdateFirmware updateFirmware;
    }
}
namespace VelnoTix
{
    partial class MainForm
    {
        /// <summary>
        /// A second partial declaration of MainForm. It can leave out the access modifier and base
        /// type because it merges with the public partial class above. None of the control fields
        /// that follow has an initializer, so each is null until assigned, and touching one earlier
        /// throws NullReferenceException.
        /// </summary>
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
        /// <summary>
        /// A theme object from the WeifenLuo docking library. It only changes the look of the dock
        /// panel once it has been assigned to that panel's Theme property.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.VS2015LightTheme vS2015LightTheme1;
        public VelnoTix.UserControls.PaintToolbarGroupText paintToolbarGroupText;
        /// <summary>
        /// Public, unlike most controls in this block, so other classes can reach the dock panel
        /// directly. Renaming it or changing its type affects those callers too.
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
        /// Print preview, save and print are public while open and new are private. Only those
        /// three buttons can be reached, enabled or disabled from outside the form.
        /// </summary>
        public FlatButton flatButtonPrintPreview;
        public FlatButton flatButtonSave;
        private FlatButton flatButtonOpen;
        private FlatButton flatButtonNew;
        public FlatButton flatButtonPrint;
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
        /// Identifiers written in Chinese characters are valid C# names. They are used as they
        /// stand and must match wherever the designer or handlers refer to them.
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
        /// <summary>
        /// An OpenFileDialog's FileName and FileNames only carry a user choice when ShowDialog
        /// returned DialogResult.OK. Otherwise they still hold whatever they had before the call.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog ofdChooseImage;
        public VelnoTix.UserControls.PaintToolbarGroupPage paintToolbarGroupPage;
        private WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender vsToolStripExtender1;
        /// <summary>
        /// A BackgroundWorker's DoWork handler runs on a thread-pool thread, so it must not touch
        /// these controls directly. Results have to come back through ReportProgress or
        /// RunWorkerCompleted, which run on the UI thread when the worker was started from it.
        /// Calling RunWorkerAsync while the worker is still busy throws InvalidOperationException.
        /// </summary>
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
        /// <summary>
        /// Another Chinese-named menu item; the two items below it share the same copy-to prefix in
        /// their English field names.
        /// </summary>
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
        /// <summary>
        /// Scale items from tsmScale500 down to tsmScale1 are declared here. Further steps
        /// (tsmScale90 to tsmScale20) are declared further down, so a change to the full set of
        /// zoom choices has to cover both groups.
        /// </summary>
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
        /// Public, so other classes can read or toggle this grid-line item directly.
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
        /// Public parent item whose nine children, declared next, carry the suffixes 20 to 100 in
        /// steps of 10.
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
        /// <summary>
        /// A second OpenFileDialog next to ofdChooseImage. The two keep separate state, so a filter
        /// or start folder set on one does not carry over to the other.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem menuItemLanguage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripFirmware;
        private System.Windows.Forms.ToolStripMenuItem tsmImportExcel;
        private System.Windows.Forms.ToolStripMenuItem tsmImportWord;
        /// <summary>
        /// A ToolStrip holding the full-region, full-label, zoom-in, zoom-out buttons and the zoom
        /// combo box. The trackbar and buttons in zoomScalePanel below are separate controls with
        /// their own names.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStripZoom;
        private System.Windows.Forms.ToolStripButton tsbFullRegion;
        private System.Windows.Forms.ToolStripButton tsbFullLabel;
        private System.Windows.Forms.ToolStripButton tsbZoomIn;
        /// <summary>
        /// A ToolStripComboBox exposes its text and items through the wrapped ComboBox. Reading
        /// Text returns the typed value even when it matches no item, so any parsing has to handle
        /// free text.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox comboxZoom;
        private System.Windows.Forms.ToolStripButton tsbZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// Public status labels, so other classes can write to them directly. ToolStrip items are
        /// not thread-safe, so such writes have to happen on the UI thread.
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
        /// A Windows Forms Timer raises Tick on the UI thread, so a handler may touch controls but
        /// blocks the interface while it runs. Ticks do not start until Enabled is set to true or
        /// Start is called.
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
        /// <summary>
        /// Unlike the two status labels declared above it, this label is private, so only MainForm
        /// can update it.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel tsbPrintedCnt;
        private System.Windows.Forms.ToolStripMenuItem tsmImportFile;
        private System.Windows.Forms.ToolStripMenuItem tsmIPPrint;
        private System.Windows.Forms.ToolStripMenuItem ImportPDF;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrintProtocol;
        private System.Windows.Forms.ToolStripMenuItem menuItemPrintScript;
        private System.Windows.Forms.Panel zoomScalePanel;
        /// <summary>
        /// A trackbar from the Vellevia.Forms.LansaVioUI namespace. It sits in zoomScalePanel
        /// together with the full-label and zoom buttons and the zoom text label.
        /// </summary>
        private Vellevia.Forms.LansaVioUI.TrackBar numZoomScale;
        private System.Windows.Forms.Button btnLabelFull;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Label txtZoomScaleText;
        private System.Windows.Forms.ToolStripMenuItem menuItemKPDeviceSet;
        /// <summary>
        /// Language items for Polish through Portuguese. Together with the Chinese, English and
        /// Korean items declared earlier, they are separate fields, so adding a language needs
        /// another field here as well as wiring wherever these are handled.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem PolishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GermanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FrenchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SpanishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DutchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PortugueseToolStripMenuItem;
    }
}
