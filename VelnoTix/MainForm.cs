/*
 * Holds the state of an MDI form. That state covers its docked tool panes, its settings objects,
 * its splash and startup flags, the current paint document, a find-and-replace form created on
 * demand, and a large set of menu, toolbar and zoom controls. Many members are public fields, so
 * other classes read and overwrite them directly, and nothing here guards them. The bitmap list,
 * the form instance, the last image folder and the PDF font flag are static, so they are shared
 * across the process and outlive any one window. The CreateParams override adds clipping styles
 * when the window handle is created. The user32 and gdi32 imports give the form a GetDC,
 * GetDeviceCaps, ReleaseDC sequence for reading the screen's pixels per inch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using VelnoTix.DialogForms;
using VelnoTix.LayoutSettings;
using Vellevia.Forms;
using System.Management;
using System.Runtime.InteropServices;
using VelnoTix.Properties;
using WeifenLuo.WinFormsUI.Docking;
using AsNum.Aliexpress.Interface;
using Vellevia.Utils;
using Newtonsoft.Json;


namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// DockPanel Suite calls this delegate type while loading a saved layout, once for each
        /// persisted pane string, to get back the matching pane.
        /// </summary>
        private WeifenLuo.WinFormsUI.Docking.DeserializeDockContent m_deserializeDockContent;

        /// <summary>
        /// This pane is private, unlike the right-side, Excel and database panes below, so only
        /// code inside MainForm can reach it. All four pane fields have no initializer and start as
        /// null until some code assigns them.
        /// </summary>
        private LeftSideToolForm m_leftsideToolForm;

        /// <summary>
        /// These are public fields rather than properties. Any class holding a MainForm reference
        /// can read or replace a pane with no check or notification, so a caller must allow for a
        /// pane that has not been created yet.
        /// </summary>
        public RightSideToolForm m_rightsideToolForm;
        public ExcelForm m_excelForm;
        public DatabaseForm m_databaseWindow;

        /// <summary>
        /// This public field has no initializer, so it is null until some code assigns it.
        /// </summary>
        public Utils.MagneticMagnager m_MagneticMagnager;
        /// <summary>
        /// None of the splash and startup fields below has an initializer, so the flags begin as
        /// false and the splash screen reference begins as null. Code that reads them must not
        /// assume a splash screen object exists.
        /// </summary>
        private bool _showSplash;
        private SplashScreen _splashScreen;
        private bool _startupNewPending;
        /// <summary>
        /// Both settings fields start as null and nothing in these declarations fills them, so any
        /// read has to come after the code that assigns them.
        /// </summary>
        private CommonSettings _commonSettings;
        private PropertyPaletteSettings _propertyPaletteSettings;

        private PaintDocument _currentActivatedPaintDocument;

        /// <summary>
        /// The property adds nothing to its backing field. Setting it only stores the reference,
        /// with no validation, event or activation of the document. Reading it returns whatever was
        /// stored last, which is null until the first assignment.
        /// </summary>
        public PaintDocument CurrentActivatedPaintDocument
        {
            get { return _currentActivatedPaintDocument; }
            set { _currentActivatedPaintDocument = value; }
        }

        private FindingAndReplaceForm _formFindingAndReplace;

        /// <summary>
        /// Auto-properties like this one and StartFile start as null. They accept any string, empty
        /// included, with no validation.
        /// </summary>
        public string CurrentTemplateId { get; set; }

        public string StartFile { get; set; }

        /// <summary>
        /// Static, so one list is shared by every MainForm in the process; it stays null until
        /// something assigns it.
        /// </summary>
        static public List<Bitmap> bitmaps { get; set; }

        /// <summary>
        /// Both paths are stored exactly as given, and nothing here checks that they name existing
        /// files.
        /// </summary>
        public string NameFilePath { get; set; }
        public string ImageFilePath { get; set; }

        /// <summary>
        /// The type is written with its full namespace, so this property compiles without importing
        /// that namespace and without clashing with any other SceneTemplate in scope.
        /// </summary>
        public Vellevia.LibCore.CloudModels.SceneTemplate SceneTemplate { get; set; }

        /// <summary>
        /// This list stays null until assigned, so code that iterates it must first check that it
        /// was set.
        /// </summary>
        public List<string> SceneTemplatePropertys { get; set; }


        /// <summary>
        /// Callers that go through this property share one find-and-replace form. They keep sharing
        /// it until it is disposed or replaced through the setter.
        /// </summary>
        public FindingAndReplaceForm FormFindingAndReplace
        {
            get
            {
                // Closing a modeless form disposes it, so the cached instance is replaced when it
                // is disposed as well as when it is null. The getter never returns a disposed
                // form.
                if (_formFindingAndReplace == null || _formFindingAndReplace.IsDisposed)
                {
                    // The new form comes from the parameterless constructor. This getter only
                    // creates it and never shows it, so the caller decides when and how to display
                    // it.
                    _formFindingAndReplace = new FindingAndReplaceForm();
                }

                return _formFindingAndReplace;
            }
            // Assigning null, or a form that is later closed, is allowed; the next read creates a
            // fresh one.
            set { _formFindingAndReplace = value; }
        }

        /// <summary>
        /// The field has no access modifier, so it is private. It holds a Thread reference that is
        /// null until a thread is created and stored here.
        /// </summary>
        Thread usbEventThread;

        /// <summary>
        /// 放大缩小比例的增值，一次mark为5%
        /// </summary>
        private const int PerZoomValue = 5;
        /// <summary>
        /// Static, so it is shared across the process and not tied to any single window's lifetime;
        /// it is null until assigned.
        /// </summary>
        private static MainForm _instance;

        /// <summary>
        /// Index passed to GetDeviceCaps to read the screen's logical pixels per inch along its
        /// height. A result of 96 means 100% scaling and 144 means 150%, so a size laid out at 96
        /// is multiplied by 144 / 96 = 1.5.
        /// </summary>
        private const int LOGPIXELSY = 90;
        /// <summary>
        /// Static, so the value lasts for the whole process run rather than for one window; it is
        /// null until first set.
        /// </summary>
        static string _lastImageFolder;
        /// <summary>
        /// 是否配置了PDF替代字体
        /// </summary>
        private static bool _pdfFontSubstitutionInitialized;

        #region versionupdate
        /// <summary>
        /// Both updater fields are public, so other classes can reach them through the form. Both
        /// are null until assigned.
        /// </summary>
        public UpdateLabel updateLabel;
        public UpdateFirmware updateFirmware;
        #endregion
        #region  winFrom组件生成的

        /// <summary>
        /// The fields from here to the end of the region hold the menus, toolbars, panels and
        /// dialogs. They are private unless marked public, and only the public ones can be reached
        /// from outside MainForm.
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

        private VS2015LightTheme vS2015LightTheme1;
        public UserControls.PaintToolbarGroupText paintToolbarGroupText;
        /// <summary>
        /// The dock panel is public, so other classes can add, find or close docked content through
        /// this field directly. It also needs to exist before the layout delegate above can restore
        /// saved panes into it.
        /// </summary>
        public DockPanel dockPanel;
        private UserControls.PaintToolbarGroupLayout paintToolbarGroupLayout;
        private UserControls.PaintToolbarGroupFill paintToolbarGroupDraw;
        private ToolStripMenuItem ToolStripMenuItemHelp;

        private ToolStripMenuItem tsmSave;
        private ToolStripMenuItem tsmSaveAs;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuItemEdit;
        private ToolStripMenuItem tsmUndo;
        private ToolStripMenuItem tsmRedo;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem tsmCut;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmPaste;
        private ToolStripMenuItem tsmDelete;
        private ToolStripMenuItem tsmSelectAll;
        private UserControls.PaintToolbarGroupColor paintToolbarGroupColor;
        private UserControls.PaintToolbarGroupTable paintToolbarGroupTable;

        private ToolStripMenuItem ToolStripMenuItemLanguage;
        private ToolStripMenuItem ToolStripMenuItemLanguageZh;
        private ToolStripMenuItem ToolStripMenuItemLanguageEn;
        private Panel panelToolbar;
        /// <summary>
        /// The print preview, save and print buttons are public while the open and new buttons are
        /// private. Outside code can therefore reach only those three buttons directly, for example
        /// to enable or disable them.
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
        private System.Windows.Forms.ToolStripMenuItem 水平平铺HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 垂直平铺VToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPropertyPalette;
        private ToolStripMenuItem tsmPlaceholder;
        private ToolStripMenuItem tsmInsertDatetime;
        private ToolStripMenuItem tsmInsertRectangle;
        private ToolStripMenuItem tsmInsertEllipse;
        private ToolStripMenuItem tsmInsertPolygon;
        private ToolStripMenuItem tsmInsertRoundRectangle;
        private ToolStripMenuItem tsmInsertClipPicture;
        private ToolStripMenuItem tsmInsertImage;
        /// <summary>
        /// This is one of two OpenFileDialog fields; openFileDialog1 further down is the other.
        /// They are separate instances, so a filter or title set on one does not carry over to the
        /// other.
        /// </summary>
        private OpenFileDialog ofdChooseImage;
        public UserControls.PaintToolbarGroupPage paintToolbarGroupPage;
        private VisualStudioToolStripExtender vsToolStripExtender1;
        private ToolStripMenuItem tsmImport;
        private ToolStripMenuItem tsmSaveAsTemplate;
        private ToolStripMenuItem tsmShowLabelSize;
        private ToolStripMenuItem 新建页NToolStripMenuItem;
        private ToolStripMenuItem tsmInsertSinglePage;
        private ToolStripMenuItem tsmInsertMultiPage;
        private ToolStripMenuItem 删除页DToolStripMenuItem;
        private ToolStripMenuItem tsmDeleteCurrentPage;
        private ToolStripMenuItem tsmDeleteAfterPages;
        private ToolStripMenuItem 对齐AToolStripMenuItem;
        private ToolStripMenuItem 顺序ZToolStripMenuItem;
        private ToolStripMenuItem tsmZIndexTop;
        private ToolStripMenuItem tsmZIndexFront;
        private ToolStripMenuItem tsmZIndexBottom;
        private ToolStripMenuItem tsmZIndexBack;
        private ToolStripMenuItem tsbApply;
        private ToolStripMenuItem tsmAlginTop;
        private ToolStripMenuItem tsmAlginMiddle;
        private ToolStripMenuItem tsmAlginBottom;
        private ToolStripMenuItem tsmAlginLeft;
        private ToolStripMenuItem tsmAlginCenter;
        private ToolStripMenuItem tsmAlginRight;
        private ToolStripMenuItem tsmPaperAlginTop;
        private ToolStripMenuItem tsmPaperAlginMiddle;
        private ToolStripMenuItem tsmPaperAlginBottom;
        private ToolStripMenuItem tsmPaperAlginLeft;
        private ToolStripMenuItem tsmPaperAlginCenter;
        private ToolStripMenuItem tsmPaperAlginRight;
        private ToolStripSeparator toolStripMenuItem13;
        private ToolStripMenuItem menuItemLockLayout;
        private UserControls.PaintToolbarGroupShearBox paintToolbarGroupShearBox;
        private ToolStripMenuItem ppTsmShearBox;
        private ToolStripMenuItem tsmInsertSerialNumber;
        private ToolStripMenuItem 复制到OToolStripMenuItem;
        private ToolStripMenuItem tsmCopyToOtherPages;
        private ToolStripMenuItem tsmCopyToFllowPages;
        private ToolStripMenuItem tsmTemplateManage;
        private ToolStripMenuItem menuItemOutline;
        private ToolStripMenuItem menuItemOutline_Add;
        private ToolStripMenuItem menuItemOutline_Convert;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuitemOutline_Triangle;
        private ToolStripMenuItem menuitemOutline_Rectangle;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem tsmReverseColor;
        private ToolStripMenuItem tsmSaveClould;
        private ToolStripMenuItem menuItemOutline_Edging;
        private ToolStripMenuItem menuitemOutline_RoundRectangle;
        private ToolStripMenuItem menuitemOutline_Ellipse;
        private ToolStripMenuItem tsmScreenShot;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem tsmAdd2Favorite;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem tsmLock;
        private ToolStripMenuItem tsmUnlock;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem tsmDrawObjectProperty;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem tsmFinding;
        private ToolStripMenuItem tsmReplace;
        private ToolStripMenuItem ppTsmCustom;
        private ToolStripMenuItem ruleTsmDefault;
        private ToolStripMenuItem ruleTsmY;
        private ToolStripMenuItem ruleTsmCM;
        private ToolStripMenuItem ruleTsmMM;
        private ToolStripMenuItem tsmScale;
        private ToolStripMenuItem tsmScale500;
        private ToolStripMenuItem tsmScale400;
        private ToolStripMenuItem tsmScale300;
        private ToolStripMenuItem tsmScale200;
        private ToolStripMenuItem tsmScale175;
        private ToolStripMenuItem tsmScale150;
        private ToolStripMenuItem tsmScale100;
        private ToolStripMenuItem tsmScale75;
        private ToolStripMenuItem tsmScale50;
        private ToolStripMenuItem tsmScale25;
        private ToolStripMenuItem tsmScale10;
        private ToolStripMenuItem tsmScale1;
        private ToolStripMenuItem tsmScaleRegionfull;
        private ToolStripMenuItem tsmScalelabelfull;
        private ToolStripMenuItem tsmWindow;
        private ToolStripMenuItem tsmwindowone;
        private ToolStripMenuItem tsmwindowtwo;
        private ToolStripMenuItem tsmwindowfour;
        private ToolStripMenuItem tsbmanager;
        private ToolStripMenuItem tsbmanagerfavrite;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem tsbmanagerlock;
        private ToolStripMenuItem tsbmanagerunlock;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem tsbmanagerPropery;
        private ToolStripMenuItem tsbmanagerdelete;
        private ToolStripMenuItem tsbmanagerrename;
        private ToolStripMenuItem tsbmanagercopy;
        private ToolStripMenuItem tsbmanagerpaster;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem tsbmode;
        private ToolStripMenuItem tsbmodeprofessional;
        private ToolStripMenuItem tsbmodefast;
        /// <summary>
        /// This is one of the few public menu items, so code outside the form can change its
        /// checked or enabled state directly.
        /// </summary>
        public ToolStripMenuItem tsbgridline;
        private ToolStripMenuItem menuItemTable;
        private ToolStripMenuItem tsbInsertTable;
        private ToolStripMenuItem tsbInsertTable_Table;
        private ToolStripMenuItem tsbInsertTable_row;
        private ToolStripMenuItem tsbInsertTable_column;
        private ToolStripMenuItem tsbDelTable;
        private ToolStripMenuItem tsbDelTable_row;
        private ToolStripMenuItem tsbDelTable_column;
        private ToolStripMenuItem tsbDelTable_table;
        private ToolStripMenuItem tsbrow;
        private ToolStripMenuItem tsbrowSet;
        private ToolStripMenuItem tsbrowFit;
        private ToolStripMenuItem tsbColumn;
        private ToolStripMenuItem tsbColumnset;
        private ToolStripMenuItem tsbColumnFit;
        private ToolStripMenuItem tsbUnitcell;
        private ToolStripMenuItem tsbsplitcell;
        private ToolStripMenuItem tsbframe;
        private ToolStripMenuItem tsbpropery;
        private ToolStripMenuItem 旋转ToolStripMenuItem;
        private ToolStripMenuItem tsbroate90right;
        private ToolStripMenuItem tsbroateleft90;
        private ToolStripMenuItem tsbroate0;
        private ToolStripMenuItem tsbroate90;
        private ToolStripMenuItem tsbroate180;
        private ToolStripMenuItem tsbroate270;
        private ToolStripMenuItem tsbroatecustome;
        private ToolStripMenuItem 群组ToolStripMenuItem;
        private ToolStripMenuItem tsbCreateGroup;
        private ToolStripMenuItem tsbCancelGroup;
        private ToolStripMenuItem menuItemUpdateSoft;
        private ToolStripMenuItem menuItemmUpdateTemplate;
        private ToolStripMenuItem menuItemCloud;
        private ToolStripMenuItem tsbApplyBack;
        private ToolStripMenuItem tsbApplyOther;
        /// <summary>
        /// Like most controls in this region, this item is private, so its click handling has to
        /// live inside MainForm.
        /// </summary>
        private ToolStripMenuItem cloudLogin;
        /// <summary>
        /// DoWork runs on a thread-pool thread and must not touch controls. ProgressChanged and
        /// RunWorkerCompleted come back on the UI thread when the worker is started from it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bgwInitalize;

        private ToolStripMenuItem tsmPrintChromatic;
        /// <summary>
        /// This parent item is public, while its nine child items are private. The children are
        /// named for the values 20 through 100 in steps of 10.
        /// </summary>
        public ToolStripMenuItem gridLinesWidth;
        private ToolStripMenuItem gridLinesWidth_20;
        private ToolStripMenuItem gridLinesWidth_30;
        private ToolStripMenuItem gridLinesWidth_40;
        private ToolStripMenuItem gridLinesWidth_50;
        private ToolStripMenuItem gridLinesWidth_60;
        private ToolStripMenuItem gridLinesWidth_70;
        private ToolStripMenuItem gridLinesWidth_80;
        private ToolStripMenuItem gridLinesWidth_90;
        private ToolStripMenuItem gridLinesWidth_100;

        private ToolStripMenuItem mniFileExport;
        private OpenFileDialog openFileDialog1;
        private ToolStripMenuItem menuItemLanguage;
        /// <summary>
        /// The field has the same name as its type. Where a type is expected, as in the
        /// declarations that follow, the name still resolves to the ToolStripMenuItem class. In an
        /// expression inside this class, the plain name refers to this field.
        /// </summary>
        private ToolStripMenuItem ToolStripMenuItem;
        private ToolStripMenuItem englishToolStripMenuItem;
        private ToolStripMenuItem toolStripFirmware;





        private ToolStripMenuItem tsmImportExcel;
        private ToolStripMenuItem tsmImportWord;

        /// <summary>
        /// Zoom has two sets of controls. One is this tool strip with its buttons and combo box;
        /// the other is the panel with a track bar, buttons and a text label further down.
        /// </summary>
        private ToolStrip toolStripZoom;
        private ToolStripButton tsbFullRegion;
        private ToolStripButton tsbFullLabel;
        private ToolStripButton tsbZoomIn;
        private ToolStripComboBox comboxZoom;
        private ToolStripButton tsbZoomOut;
        private ToolStripSeparator toolStripSeparator11;
        /// <summary>
        /// This label and tsblblPrintName are public, so other classes can set their text. The
        /// tsbPrintedCnt label further down is private and can be written only from inside the
        /// form.
        /// </summary>
        public ToolStripLabel tsbRibSurplus;

        public ToolStripLabel tsblblPrintName;

        private Panel bottomContainer;
        private Label labelResizeRect;
        private ToolStripMenuItem tsbMinimal;


        private ToolStripMenuItem tsmInsertTriangle;
        private ToolStripMenuItem tsmInsertFillPie;
        private ToolStripMenuItem tsmImportImages;
        private ToolStripMenuItem tsmScale90;
        private ToolStripMenuItem tsmScale80;
        private ToolStripMenuItem tsmScale70;
        private ToolStripMenuItem tsmScale60;
        private ToolStripMenuItem tsmScale40;
        private ToolStripMenuItem tsmScale30;
        private ToolStripMenuItem tsmScale20;
        private ToolStripMenuItem tsmInsertLines;
        private ToolStripMenuItem tsmInsertLine;
        private ToolStripMenuItem tsmInsertCurve;
        private ToolStripMenuItem tsmInsertGuideLine;
        /// <summary>
        /// The full name is needed because System.Threading is also imported and declares its own
        /// Timer, which would make the plain name ambiguous. This timer raises Tick on the UI
        /// thread, so a slow handler stalls the whole window.
        /// </summary>
        private System.Windows.Forms.Timer timeReadlabel;
        private ToolStripMenuItem tsmImportImagesfile;
        private ToolStripMenuItem tsmImportImagesfold;
        private ToolStripMenuItem tsbmodenamebitmap;
        private ToolStripMenuItem menuItemLengthCheck;
        private ToolStripMenuItem menuItemCuttorSet;
        private ToolStripMenuItem tsmExemption;
        private ToolStripMenuItem tsmInsertArrow;
        private ToolStripMenuItem koreanToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemUploadLog;
        private Panel paintToolbarSplit;
        /// <summary>
        /// Despite its name, this field is declared as UserControls.PaintToolbarLayoutPanel, not as
        /// the Windows Forms FlowLayoutPanel.
        /// </summary>
        private UserControls.PaintToolbarLayoutPanel flowLayoutPanel1;
        private ToolStripMenuItem tsmImportTxt;

        private ToolStripLabel tsbPrintedCnt;
        private ToolStripMenuItem tsmImportFile;
        private ToolStripMenuItem tsmIPPrint;
        private ToolStripMenuItem ImportPDF;
        private ToolStripMenuItem menuItemPrintProtocol;
        private ToolStripMenuItem menuItemPrintScript;
        /// <summary>
        /// This panel is the second zoom surface. The track bar and the buttons and label just
        /// below it make up a separate control set from the zoom tool strip above.
        /// </summary>
        private Panel zoomScalePanel;
        /// <summary>
        /// The qualified name picks this TrackBar; the plain name would resolve against the
        /// imported namespaces instead, which include the Windows Forms TrackBar.
        /// </summary>
        private Vellevia.Forms.LansaVioUI.TrackBar numZoomScale;
        /// <summary>
        /// These four controls are written with their full Windows Forms names, so they keep those
        /// types whatever the other imported namespaces declare under the same short names.
        /// </summary>
        private System.Windows.Forms.Button btnLabelFull;
        private System.Windows.Forms.Button btnZoomIn;
        private System.Windows.Forms.Button btnZoomOut;
        private System.Windows.Forms.Label txtZoomScaleText;
        /// <summary>
        /// Each language item is its own private field. Handling a new language means adding both a
        /// field here and the code that reacts to it.
        /// </summary>
        private ToolStripMenuItem menuItemDeviceSet;
        private ToolStripMenuItem PolishToolStripMenuItem;
        private ToolStripMenuItem GermanToolStripMenuItem;
        private ToolStripMenuItem DanishToolStripMenuItem;
        private ToolStripMenuItem FrenchToolStripMenuItem;
        private ToolStripMenuItem SpanishToolStripMenuItem;
        private ToolStripMenuItem DutchToolStripMenuItem;
        private ToolStripMenuItem PortugueseToolStripMenuItem;

        /// <summary>
        /// The window style is read when the handle is created, so these bits take effect only
        /// then. Because the getter adds them again on every read, a recreated handle keeps them
        /// too.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // With WS_CLIPCHILDREN set, the form's own painting skips the areas covered by
                // toolbars, tool panes and status fields. They are then not first painted over
                // with the background and redrawn afterwards, which is what shows as flicker.
                // Starting from the base parameters keeps every style the MDI base already sets;
                // only the two clip bits are added.
                CreateParams parms = base.CreateParams;

                // WS_CLIPCHILDREN / WS_CLIPSIBLINGS
                parms.Style |= 0x02000000 | 0x04000000;

                // The two bits are added with a bitwise OR, so no style the base already set is
                // removed. A bit the base had already set simply stays set.
                return parms;
            }
        }
        #endregion

        //UI 缩放
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "GetDC")]
        private static extern IntPtr GetDC(IntPtr ptr);
        /// <summary>
        /// This call returns the device capability as an int. Called with a device context from
        /// GetDC and the LOGPIXELSY index, it gives the pixels per inch along the screen height.
        /// GetDC with a zero window handle returns the context for the whole screen, and that
        /// context must then go back to ReleaseDC with the same zero handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("gdi32.dll", EntryPoint = "GetDeviceCaps")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        /// <summary>
        /// Every device context taken with GetDC has to be handed back here with the same window
        /// handle; a skipped release leaks one device context per call.
        /// </summary>
        [System.Runtime.InteropServices.DllImportAttribute("user32.dll", EntryPoint = "ReleaseDC")]
        private static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        /// <summary>
        /// Static and false until something assigns it, so any read made before startup sets it
        /// sees false.
        /// </summary>
        public static bool IsFirstInstance { get; set; }
    }
}
