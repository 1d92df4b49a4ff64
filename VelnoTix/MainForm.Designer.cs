using AsNum.Aliexpress.Interface;
using VelnoTix.Properties;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Ports;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
	public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
	{
		/// <summary>
		/// Scale and rotate items share one click handler each and pass their value as a Tag
		/// string, such as "175" or "270". The closing SetChildIndex calls leave flowLayoutPanel1
		/// frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(VelnoTix.MainForm));
			System.Windows.Forms.ToolStripMenuItem toolStripMenuItem;
			this.ruleTsmDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.ruleTsmY = new System.Windows.Forms.ToolStripMenuItem();
			this.ruleTsmCM = new System.Windows.Forms.ToolStripMenuItem();
			this.ruleTsmMM = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportExcel = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportWord = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportImages = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportImagesfile = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportImagesfold = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportTxt = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmImportFile = new System.Windows.Forms.ToolStripMenuItem();
			this.ImportPDF = new System.Windows.Forms.ToolStripMenuItem();
			this.mniFileExport = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSaveClould = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSaveAsTemplate = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmDatabase = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDbConnect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDbDisconnect = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDbChange = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmPageSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPrintChromatic = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmRecentlyUsedFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemClose = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCloseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCloseAllButThisOne = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmRedo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCut = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.复制到OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCopyToOtherPages = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmCopyToFllowPages = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmAdd2Favorite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmLock = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmUnlock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmDrawObjectProperty = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmFinding = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmReverseColor = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPropertyPalette = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmMaterial = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmText = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmLayout = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmTable = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmDraw = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmShearBox = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmColor = new System.Windows.Forms.ToolStripMenuItem();
			this.ppTsmCustom = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmShowLabelSize = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbgridline = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_20 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_30 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_40 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_50 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_60 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_70 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_80 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_90 = new System.Windows.Forms.ToolStripMenuItem();
			this.gridLinesWidth_100 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale500 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale400 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale300 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale200 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale175 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale150 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale100 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale90 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale80 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale75 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale70 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale60 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale50 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale40 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale30 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale25 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale20 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale10 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScale1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScaleRegionfull = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScalelabelfull = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmwindowone = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmwindowtwo = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmwindowfour = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmanager = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmanagerdelete = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmanagerrename = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbmanagerfavrite = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbmanagercopy = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmanagerpaster = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbmanagerlock = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmanagerunlock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.tsbmanagerPropery = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmode = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmodeprofessional = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmodefast = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbmodenamebitmap = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertText = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertArrangeText = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertBarcode = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertDF = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertTable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmInsertLines = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertLine = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertCurve = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertGuideLine = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertShape = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertRectangle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertRoundRectangle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertEllipse = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertPolygon = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertTriangle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertFillPie = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertArrow = new System.Windows.Forms.ToolStripMenuItem();
			this.imgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertClipPicture = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertImage = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmScreenShot = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmInsertDldxbz = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertSymbol = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertCable = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertDatetime = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertObject = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertSerialNumber = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemLayout = new System.Windows.Forms.ToolStripMenuItem();
			this.新建页NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertSinglePage = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmInsertMultiPage = new System.Windows.Forms.ToolStripMenuItem();
			this.删除页DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDeleteCurrentPage = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmDeleteAfterPages = new System.Windows.Forms.ToolStripMenuItem();
			this.对齐AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaperAlginTop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaperAlginMiddle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaperAlginBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaperAlginLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaperAlginCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmPaperAlginRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmAlginTop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAlginMiddle = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAlginBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAlginLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAlginCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmAlginRight = new System.Windows.Forms.ToolStripMenuItem();
			this.顺序ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmZIndexTop = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmZIndexFront = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmZIndexBottom = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmZIndexBack = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbApply = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbApplyBack = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbApplyOther = new System.Windows.Forms.ToolStripMenuItem();
			this.旋转ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroate90right = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroateleft90 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroate0 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroate90 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroate180 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroate270 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbroatecustome = new System.Windows.Forms.ToolStripMenuItem();
			this.群组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbCreateGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbCancelGroup = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemTable = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbInsertTable = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbInsertTable_Table = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbInsertTable_row = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbInsertTable_column = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbDelTable = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbDelTable_row = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbDelTable_column = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbDelTable_table = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbrow = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbrowSet = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbrowFit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbColumn = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbColumnset = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbColumnFit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbUnitcell = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbsplitcell = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbframe = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbpropery = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOutline = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOutline_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOutline_Convert = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOutline_Edging = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.menuitemOutline_Rectangle = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemOutline_RoundRectangle = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemOutline_Ellipse = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitemOutline_Triangle = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemNewWindow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmArrangeIcons = new System.Windows.Forms.ToolStripMenuItem();
			this.水平平铺HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.垂直平铺VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemTools = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemLockLayout = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmTemplateManage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripMenuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemLanguageZh = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemLanguageEn = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemUpdateSoft = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemmUpdateTemplate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripFirmware = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCloud = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbMinimal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemLengthCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemCuttorSet = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmExemption = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemUploadLog = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmIPPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.cloudLogin = new System.Windows.Forms.ToolStripMenuItem();
			this.vS2015LightTheme1 = new WeifenLuo.WinFormsUI.Docking.VS2015LightTheme();
			this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
			this.contextMenuStripPropertyPalette = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmPlaceholder = new System.Windows.Forms.ToolStripMenuItem();
			this.ofdChooseImage = new System.Windows.Forms.OpenFileDialog();
			this.vsToolStripExtender1 = new WeifenLuo.WinFormsUI.Docking.VisualStudioToolStripExtender(this.components);
			this.bgwInitalize = new System.ComponentModel.BackgroundWorker();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolStripZoom = new System.Windows.Forms.ToolStrip();
			this.tsbFullRegion = new System.Windows.Forms.ToolStripButton();
			this.tsbFullLabel = new System.Windows.Forms.ToolStripButton();
			this.tsbZoomIn = new System.Windows.Forms.ToolStripButton();
			this.comboxZoom = new System.Windows.Forms.ToolStripComboBox();
			this.tsbZoomOut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.tsblblPrintName = new System.Windows.Forms.ToolStripLabel();
			this.tsbRibSurplus = new System.Windows.Forms.ToolStripLabel();
			this.tsbPrintedCnt = new System.Windows.Forms.ToolStripLabel();
			this.bottomContainer = new System.Windows.Forms.Panel();
			this.timeReadlabel = new System.Windows.Forms.Timer(this.components);
			this.labelResizeRect = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new VelnoTix.UserControls.PaintToolbarLayoutPanel();
			this.panelToolbar = new System.Windows.Forms.Panel();
			this.flatButtonPrintPreview = new Vellevia.Forms.FlatButton();
			this.flatButtonSave = new Vellevia.Forms.FlatButton();
			this.flatButtonOpen = new Vellevia.Forms.FlatButton();
			this.flatButtonNew = new Vellevia.Forms.FlatButton();
			this.flatButtonPrint = new Vellevia.Forms.FlatButton();
			this.paintToolbarGroupPage = new VelnoTix.UserControls.PaintToolbarGroupPage();
			this.paintToolbarGroupText = new VelnoTix.UserControls.PaintToolbarGroupText();
			this.paintToolbarGroupLayout = new VelnoTix.UserControls.PaintToolbarGroupLayout();
			this.paintToolbarGroupTable = new VelnoTix.UserControls.PaintToolbarGroupTable();
			this.paintToolbarGroupDraw = new VelnoTix.UserControls.PaintToolbarGroupFill();
			this.paintToolbarGroupShearBox = new VelnoTix.UserControls.PaintToolbarGroupShearBox();
			this.paintToolbarGroupColor = new VelnoTix.UserControls.PaintToolbarGroupColor();
			this.paintToolbarSplit = new System.Windows.Forms.Panel();
			this.zoomScalePanel = new System.Windows.Forms.Panel();
			this.numZoomScale = new Vellevia.Forms.LansaVioUI.TrackBar();
			this.menuItemPrintProtocol = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemPrintScript = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDeviceSet = new System.Windows.Forms.ToolStripMenuItem();
			toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnLabelFull = new System.Windows.Forms.Button();
			this.btnZoomIn = new System.Windows.Forms.Button();
			this.btnZoomOut = new System.Windows.Forms.Button();
			this.txtZoomScaleText = new System.Windows.Forms.Label();
			this.PolishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GermanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FrenchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SpanishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DutchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PortugueseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenu.SuspendLayout();
			this.contextMenuStripPropertyPalette.SuspendLayout();
			this.toolStripZoom.SuspendLayout();
			this.bottomContainer.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelToolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripMenuItem
			// 
			toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ruleTsmDefault,
            this.ruleTsmY,
            this.ruleTsmCM,
            this.ruleTsmMM});
			toolStripMenuItem.Name = "tsmShowRule";
			componentResourceManager.ApplyResources(toolStripMenuItem, "tsmShowRule");
			// 
			// ruleTsmDefault
			// 
			this.ruleTsmDefault.Name = "ruleTsmDefault";
			componentResourceManager.ApplyResources(this.ruleTsmDefault, "ruleTsmDefault");
			this.ruleTsmDefault.Click += new System.EventHandler(this.ruleTsmDefault_Click);
			// 
			// ruleTsmY
			// 
			this.ruleTsmY.Name = "ruleTsmY";
			componentResourceManager.ApplyResources(this.ruleTsmY, "ruleTsmY");
			this.ruleTsmY.Click += new System.EventHandler(this.ruleTsmY_Click);
			// 
			// ruleTsmCM
			// 
			this.ruleTsmCM.Name = "ruleTsmCM";
			componentResourceManager.ApplyResources(this.ruleTsmCM, "ruleTsmCM");
			this.ruleTsmCM.Click += new System.EventHandler(this.ruleTsmCM_Click);
			// 
			// ruleTsmMM
			// 
			this.ruleTsmMM.Checked = true;
			this.ruleTsmMM.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ruleTsmMM.Name = "ruleTsmMM";
			componentResourceManager.ApplyResources(this.ruleTsmMM, "ruleTsmMM");
			this.ruleTsmMM.Click += new System.EventHandler(this.ruleTsmMM_Click);
			// 
			// mainMenu
			// 
			this.mainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemView,
            this.menuItemInsert,
            this.menuItemLayout,
            this.menuItemTable,
            this.menuItemOutline,
            this.menuItemWindow,
            this.menuItemTools,
            this.menuItemHelp,
            this.cloudLogin});
			componentResourceManager.ApplyResources(this.mainMenu, "mainMenu");
			this.mainMenu.MdiWindowListItem = this.menuItemWindow;
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.mainMenu_ItemAdded);
			// 
			// menuItemFile
			// 
			this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.tsmImport,
            this.mniFileExport,
            this.tsmSave,
            this.tsmSaveClould,
            this.tsmSaveAs,
            this.tsmSaveAsTemplate,
            this.menuItemPrintProtocol,
            this.menuItemPrintScript,
            this.menuItem4,
            this.tsmDatabase,
            this.toolStripSeparator1,
            this.tsmPageSettings,
            this.tsmPrintPreview,
            this.tsmPrint,
            this.tsmPrintChromatic,
            this.toolStripMenuItem1,
            this.tsmRecentlyUsedFiles,
            this.toolStripMenuItem2,
            this.menuItemClose,
            this.menuItemCloseAll,
            this.menuItemCloseAllButThisOne,
            this.menuItemExit});
			this.menuItemFile.Name = "menuItemFile";
			componentResourceManager.ApplyResources(this.menuItemFile, "menuItemFile");
			this.menuItemFile.DropDownOpening += new System.EventHandler(this.menuItemFile_Popup);
			// 
			// menuItemNew
			// 
			this.menuItemNew.Image = global::VelnoTix.Properties.Resources._20x20_新建;
			this.menuItemNew.Name = "menuItemNew";
			componentResourceManager.ApplyResources(this.menuItemNew, "menuItemNew");
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Image = global::VelnoTix.Properties.Resources._20x20_打开;
			this.menuItemOpen.Name = "menuItemOpen";
			componentResourceManager.ApplyResources(this.menuItemOpen, "menuItemOpen");
			this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// tsmImport
			// 
			this.tsmImport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmImportExcel,
            this.tsmImportWord,
            this.tsmImportImages,
            this.tsmImportTxt,
            this.tsmImportFile,
            this.ImportPDF});
			this.tsmImport.Name = "tsmImport";
			componentResourceManager.ApplyResources(this.tsmImport, "tsmImport");
			// 
			// tsmImportExcel
			// 
			this.tsmImportExcel.Name = "tsmImportExcel";
			componentResourceManager.ApplyResources(this.tsmImportExcel, "tsmImportExcel");
			this.tsmImportExcel.Click += new System.EventHandler(this.tsmImportExcel_Click);
			// 
			// tsmImportWord
			// 
			this.tsmImportWord.Name = "tsmImportWord";
			componentResourceManager.ApplyResources(this.tsmImportWord, "tsmImportWord");
			this.tsmImportWord.Click += new System.EventHandler(this.tsmImportWord_Click);
			// 
			// tsmImportImages
			// 
			this.tsmImportImages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmImportImagesfile,
            this.tsmImportImagesfold});
			this.tsmImportImages.Name = "tsmImportImages";
			componentResourceManager.ApplyResources(this.tsmImportImages, "tsmImportImages");
			// 
			// tsmImportImagesfile
			// 
			this.tsmImportImagesfile.Name = "tsmImportImagesfile";
			componentResourceManager.ApplyResources(this.tsmImportImagesfile, "tsmImportImagesfile");
			this.tsmImportImagesfile.Click += new System.EventHandler(this.tsmImportImages_Click);
			// 
			// tsmImportImagesfold
			// 
			this.tsmImportImagesfold.Name = "tsmImportImagesfold";
			componentResourceManager.ApplyResources(this.tsmImportImagesfold, "tsmImportImagesfold");
			this.tsmImportImagesfold.Click += new System.EventHandler(this.tsmImportImages_Click);
			// 
			// tsmImportTxt
			// 
			this.tsmImportTxt.Name = "tsmImportTxt";
			componentResourceManager.ApplyResources(this.tsmImportTxt, "tsmImportTxt");
			this.tsmImportTxt.Click += new System.EventHandler(this.tsmImportExcel_Click);
			// 
			// tsmImportFile
			// 
			this.tsmImportFile.Name = "tsmImportFile";
			componentResourceManager.ApplyResources(this.tsmImportFile, "tsmImportFile");
			this.tsmImportFile.Click += new System.EventHandler(this.tsmImportFile_Click);
			// 
			// ImportPDF
			// 
			this.ImportPDF.Name = "ImportPDF";
			componentResourceManager.ApplyResources(this.ImportPDF, "ImportPDF");
			this.ImportPDF.Click += new System.EventHandler(this.ImportPDF_Click);
			// 
			// mniFileExport
			// 
			this.mniFileExport.Name = "mniFileExport";
			componentResourceManager.ApplyResources(this.mniFileExport, "mniFileExport");
			this.mniFileExport.Click += new System.EventHandler(this.mniFileExport_Click);
			// 
			// tsmSave
			// 
			this.tsmSave.Image = global::VelnoTix.Properties.Resources._20x20_保存_91;
			this.tsmSave.Name = "tsmSave";
			componentResourceManager.ApplyResources(this.tsmSave, "tsmSave");
			this.tsmSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
			// 
			// tsmSaveClould
			// 
			this.tsmSaveClould.Name = "tsmSaveClould";
			componentResourceManager.ApplyResources(this.tsmSaveClould, "tsmSaveClould");
			this.tsmSaveClould.Click += new System.EventHandler(this.tsmSaveClould_Click);
			// 
			// tsmSaveAs
			// 
			this.tsmSaveAs.Name = "tsmSaveAs";
			componentResourceManager.ApplyResources(this.tsmSaveAs, "tsmSaveAs");
			this.tsmSaveAs.Click += new System.EventHandler(this.toolStripMenuItemSaveAs_Click);
			// 
			// tsmSaveAsTemplate
			// 
			this.tsmSaveAsTemplate.Name = "tsmSaveAsTemplate";
			componentResourceManager.ApplyResources(this.tsmSaveAsTemplate, "tsmSaveAsTemplate");
			this.tsmSaveAsTemplate.Click += new System.EventHandler(this.tsmSaveAsTemplate_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Name = "menuItem4";
			componentResourceManager.ApplyResources(this.menuItem4, "menuItem4");
			// 
			// tsmDatabase
			// 
			this.tsmDatabase.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDbConnect,
            this.tsmDbDisconnect,
            this.tsmDbChange});
			this.tsmDatabase.Image = global::VelnoTix.Properties.Resources._20x20_数据库;
			this.tsmDatabase.Name = "tsmDatabase";
			componentResourceManager.ApplyResources(this.tsmDatabase, "tsmDatabase");
			// 
			// tsmDbConnect
			// 
			this.tsmDbConnect.Name = "tsmDbConnect";
			componentResourceManager.ApplyResources(this.tsmDbConnect, "tsmDbConnect");
			this.tsmDbConnect.Click += new System.EventHandler(this.tsmDbConnect_Click);
			// 
			// tsmDbDisconnect
			// 
			this.tsmDbDisconnect.Name = "tsmDbDisconnect";
			componentResourceManager.ApplyResources(this.tsmDbDisconnect, "tsmDbDisconnect");
			this.tsmDbDisconnect.Click += new System.EventHandler(this.tsmDbDisconnect_Click);
			// 
			// tsmDbChange
			// 
			this.tsmDbChange.Name = "tsmDbChange";
			componentResourceManager.ApplyResources(this.tsmDbChange, "tsmDbChange");
			this.tsmDbChange.Click += new System.EventHandler(this.tsmDbChange_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			componentResourceManager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// tsmPageSettings
			// 
			this.tsmPageSettings.Name = "tsmPageSettings";
			componentResourceManager.ApplyResources(this.tsmPageSettings, "tsmPageSettings");
			this.tsmPageSettings.Click += new System.EventHandler(this.tsmPageSettings_Click);
			// 
			// tsmPrintPreview
			// 
			this.tsmPrintPreview.Image = global::VelnoTix.Properties.Resources._20x20_打印预览;
			this.tsmPrintPreview.Name = "tsmPrintPreview";
			componentResourceManager.ApplyResources(this.tsmPrintPreview, "tsmPrintPreview");
			this.tsmPrintPreview.Click += new System.EventHandler(this.tsmPrintPreview_Click);
			// 
			// tsmPrint
			// 
			this.tsmPrint.Image = global::VelnoTix.Properties.Resources._20x20_打印_92;
			this.tsmPrint.Name = "tsmPrint";
			componentResourceManager.ApplyResources(this.tsmPrint, "tsmPrint");
			this.tsmPrint.Click += new System.EventHandler(this.tsmPrint_Click);
			// 
			// tsmPrintChromatic
			// 
			this.tsmPrintChromatic.Name = "tsmPrintChromatic";
			componentResourceManager.ApplyResources(this.tsmPrintChromatic, "tsmPrintChromatic");
			this.tsmPrintChromatic.Click += new System.EventHandler(this.tsmPrintChromatic_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			componentResourceManager.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// tsmRecentlyUsedFiles
			// 
			this.tsmRecentlyUsedFiles.Name = "tsmRecentlyUsedFiles";
			componentResourceManager.ApplyResources(this.tsmRecentlyUsedFiles, "tsmRecentlyUsedFiles");
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			componentResourceManager.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// menuItemClose
			// 
			this.menuItemClose.Name = "menuItemClose";
			componentResourceManager.ApplyResources(this.menuItemClose, "menuItemClose");
			this.menuItemClose.Click += new System.EventHandler(this.menuItemClose_Click);
			// 
			// menuItemCloseAll
			// 
			this.menuItemCloseAll.Name = "menuItemCloseAll";
			componentResourceManager.ApplyResources(this.menuItemCloseAll, "menuItemCloseAll");
			this.menuItemCloseAll.Click += new System.EventHandler(this.menuItemCloseAll_Click);
			// 
			// menuItemCloseAllButThisOne
			// 
			this.menuItemCloseAllButThisOne.Name = "menuItemCloseAllButThisOne";
			componentResourceManager.ApplyResources(this.menuItemCloseAllButThisOne, "menuItemCloseAllButThisOne");
			this.menuItemCloseAllButThisOne.Click += new System.EventHandler(this.menuItemCloseAllButThisOne_Click);
			// 
			// menuItemExit
			// 
			this.menuItemExit.Name = "menuItemExit";
			componentResourceManager.ApplyResources(this.menuItemExit, "menuItemExit");
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUndo,
            this.tsmRedo,
            this.tsmSelectAll,
            this.toolStripSeparator2,
            this.tsmCopy,
            this.tsmCut,
            this.tsmPaste,
            this.复制到OToolStripMenuItem,
            this.tsmDelete,
            this.toolStripMenuItem8,
            this.tsmAdd2Favorite,
            this.toolStripSeparator4,
            this.tsmLock,
            this.tsmUnlock,
            this.toolStripSeparator3,
            this.tsmDrawObjectProperty,
            this.toolStripMenuItem9,
            this.tsmFinding,
            this.tsmReplace,
            this.toolStripSeparator6,
            this.tsmReverseColor});
			this.menuItemEdit.Name = "menuItemEdit";
			componentResourceManager.ApplyResources(this.menuItemEdit, "menuItemEdit");
			// 
			// tsmUndo
			// 
			this.tsmUndo.Name = "tsmUndo";
			componentResourceManager.ApplyResources(this.tsmUndo, "tsmUndo");
			this.tsmUndo.Click += new System.EventHandler(this.tsmUndo_Click);
			// 
			// tsmRedo
			// 
			this.tsmRedo.Name = "tsmRedo";
			componentResourceManager.ApplyResources(this.tsmRedo, "tsmRedo");
			this.tsmRedo.Click += new System.EventHandler(this.tsmRedo_Click);
			// 
			// tsmSelectAll
			// 
			this.tsmSelectAll.Name = "tsmSelectAll";
			componentResourceManager.ApplyResources(this.tsmSelectAll, "tsmSelectAll");
			this.tsmSelectAll.Click += new System.EventHandler(this.tsmSelectAll_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			componentResourceManager.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// tsmCopy
			// 
			this.tsmCopy.Name = "tsmCopy";
			componentResourceManager.ApplyResources(this.tsmCopy, "tsmCopy");
			this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
			// 
			// tsmCut
			// 
			this.tsmCut.Name = "tsmCut";
			componentResourceManager.ApplyResources(this.tsmCut, "tsmCut");
			this.tsmCut.Click += new System.EventHandler(this.tsmCut_Click);
			// 
			// tsmPaste
			// 
			this.tsmPaste.Name = "tsmPaste";
			componentResourceManager.ApplyResources(this.tsmPaste, "tsmPaste");
			this.tsmPaste.Click += new System.EventHandler(this.tsmPaste_Click);
			// 
			// 复制到OToolStripMenuItem
			// 
			this.复制到OToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCopyToOtherPages,
            this.tsmCopyToFllowPages});
			this.复制到OToolStripMenuItem.Name = "复制到OToolStripMenuItem";
			componentResourceManager.ApplyResources(this.复制到OToolStripMenuItem, "复制到OToolStripMenuItem");
			// 
			// tsmCopyToOtherPages
			// 
			this.tsmCopyToOtherPages.Name = "tsmCopyToOtherPages";
			componentResourceManager.ApplyResources(this.tsmCopyToOtherPages, "tsmCopyToOtherPages");
			this.tsmCopyToOtherPages.Click += new System.EventHandler(this.tsmCopyToOtherPages_Click);
			// 
			// tsmCopyToFllowPages
			// 
			this.tsmCopyToFllowPages.Name = "tsmCopyToFllowPages";
			componentResourceManager.ApplyResources(this.tsmCopyToFllowPages, "tsmCopyToFllowPages");
			this.tsmCopyToFllowPages.Click += new System.EventHandler(this.tsmCopyToFllowPages_Click);
			// 
			// tsmDelete
			// 
			this.tsmDelete.Name = "tsmDelete";
			componentResourceManager.ApplyResources(this.tsmDelete, "tsmDelete");
			this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			componentResourceManager.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			// 
			// tsmAdd2Favorite
			// 
			this.tsmAdd2Favorite.Name = "tsmAdd2Favorite";
			componentResourceManager.ApplyResources(this.tsmAdd2Favorite, "tsmAdd2Favorite");
			this.tsmAdd2Favorite.Click += new System.EventHandler(this.tsmAdd2Favorite_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			componentResourceManager.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// tsmLock
			// 
			this.tsmLock.Name = "tsmLock";
			componentResourceManager.ApplyResources(this.tsmLock, "tsmLock");
			this.tsmLock.Click += new System.EventHandler(this.tsmLock_Click);
			// 
			// tsmUnlock
			// 
			this.tsmUnlock.Name = "tsmUnlock";
			componentResourceManager.ApplyResources(this.tsmUnlock, "tsmUnlock");
			this.tsmUnlock.Click += new System.EventHandler(this.tsmUnlock_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			componentResourceManager.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// tsmDrawObjectProperty
			// 
			this.tsmDrawObjectProperty.Name = "tsmDrawObjectProperty";
			componentResourceManager.ApplyResources(this.tsmDrawObjectProperty, "tsmDrawObjectProperty");
			this.tsmDrawObjectProperty.Click += new System.EventHandler(this.tsmDrawObjectProperty_Click);
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Visible = false;
			componentResourceManager.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			// 
			// tsmFinding
			// 
			this.tsmFinding.Name = "tsmFinding";
			componentResourceManager.ApplyResources(this.tsmFinding, "tsmFinding");
			this.tsmFinding.Click += new System.EventHandler(this.tsmFinding_Click);
			// 
			// tsmReplace
			// 
			this.tsmReplace.Name = "tsmReplace";
			componentResourceManager.ApplyResources(this.tsmReplace, "tsmReplace");
			this.tsmReplace.Click += new System.EventHandler(this.tsmReplace_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			componentResourceManager.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// tsmReverseColor
			// 
			this.tsmReverseColor.Name = "tsmReverseColor";
			componentResourceManager.ApplyResources(this.tsmReverseColor, "tsmReverseColor");
			this.tsmReverseColor.Click += new System.EventHandler(this.tsmReverseColor_Click);
			// 
			// menuItemView
			// 
			this.menuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPropertyPalette,
            this.toolStripMenuItem3,
            toolStripMenuItem,
            this.tsmShowLabelSize,
            this.tsbgridline,
            this.gridLinesWidth,
            this.tsmScale,
            this.tsmWindow,
            this.tsbmanager,
            this.tsbmode});
			this.menuItemView.MergeIndex = 1;
			this.menuItemView.Name = "menuItemView";
			componentResourceManager.ApplyResources(this.menuItemView, "menuItemView");
			this.menuItemView.DropDownOpening += new System.EventHandler(this.menuItemView_DropDownOpening);
			// 
			// tsmPropertyPalette
			// 
			this.tsmPropertyPalette.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ppTsmMaterial,
            this.ppTsmText,
            this.ppTsmLayout,
            this.ppTsmTable,
            this.ppTsmDraw,
            this.ppTsmShearBox,
            this.ppTsmColor,
            this.ppTsmCustom});
			this.tsmPropertyPalette.Name = "tsmPropertyPalette";
			componentResourceManager.ApplyResources(this.tsmPropertyPalette, "tsmPropertyPalette");
			// 
			// ppTsmMaterial
			// 
			this.ppTsmMaterial.Name = "ppTsmMaterial";
			componentResourceManager.ApplyResources(this.ppTsmMaterial, "ppTsmMaterial");
			this.ppTsmMaterial.Click += new System.EventHandler(this.ppTsmPage_Click);
			// 
			// ppTsmText
			// 
			this.ppTsmText.Name = "ppTsmText";
			componentResourceManager.ApplyResources(this.ppTsmText, "ppTsmText");
			this.ppTsmText.Click += new System.EventHandler(this.ppTsmText_Click);
			// 
			// ppTsmLayout
			// 
			this.ppTsmLayout.Name = "ppTsmLayout";
			componentResourceManager.ApplyResources(this.ppTsmLayout, "ppTsmLayout");
			this.ppTsmLayout.Click += new System.EventHandler(this.ppTsmLayout_Click);
			// 
			// ppTsmTable
			// 
			this.ppTsmTable.Name = "ppTsmTable";
			componentResourceManager.ApplyResources(this.ppTsmTable, "ppTsmTable");
			this.ppTsmTable.Click += new System.EventHandler(this.ppTsmTable_Click);
			// 
			// ppTsmDraw
			// 
			this.ppTsmDraw.Name = "ppTsmDraw";
			componentResourceManager.ApplyResources(this.ppTsmDraw, "ppTsmDraw");
			this.ppTsmDraw.Click += new System.EventHandler(this.ppTsmDraw_Click);
			// 
			// ppTsmShearBox
			// 
			this.ppTsmShearBox.Name = "ppTsmShearBox";
			componentResourceManager.ApplyResources(this.ppTsmShearBox, "ppTsmShearBox");
			this.ppTsmShearBox.Click += new System.EventHandler(this.ppTsmShearBox_Click);
			// 
			// ppTsmColor
			// 
			this.ppTsmColor.Name = "ppTsmColor";
			componentResourceManager.ApplyResources(this.ppTsmColor, "ppTsmColor");
			this.ppTsmColor.Click += new System.EventHandler(this.ppTsmColor_Click);
			// 
			// ppTsmCustom
			// 
			this.ppTsmCustom.Name = "ppTsmCustom";
			componentResourceManager.ApplyResources(this.ppTsmCustom, "ppTsmCustom");
			this.ppTsmCustom.Click += new System.EventHandler(this.ppTsmCustom_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			componentResourceManager.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// tsmShowLabelSize
			// 
			this.tsmShowLabelSize.Checked = true;
			this.tsmShowLabelSize.CheckOnClick = true;
			this.tsmShowLabelSize.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmShowLabelSize.Name = "tsmShowLabelSize";
			componentResourceManager.ApplyResources(this.tsmShowLabelSize, "tsmShowLabelSize");
			this.tsmShowLabelSize.CheckedChanged += new System.EventHandler(this.tsmShowLabelSize_CheckedChanged);
			this.tsmShowLabelSize.Click += new System.EventHandler(this.tsmShowLabelSize_Click);
			// 
			// tsbgridline
			// 
			this.tsbgridline.Name = "tsbgridline";
			componentResourceManager.ApplyResources(this.tsbgridline, "tsbgridline");
			this.tsbgridline.Click += new System.EventHandler(this.tsbgridline_Click);
			// 
			// gridLinesWidth
			// 
			this.gridLinesWidth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridLinesWidth_20,
            this.gridLinesWidth_30,
            this.gridLinesWidth_40,
            this.gridLinesWidth_50,
            this.gridLinesWidth_60,
            this.gridLinesWidth_70,
            this.gridLinesWidth_80,
            this.gridLinesWidth_90,
            this.gridLinesWidth_100});
			componentResourceManager.ApplyResources(this.gridLinesWidth, "gridLinesWidth");
			this.gridLinesWidth.Name = "gridLinesWidth";
			// 
			// gridLinesWidth_20
			// 
			this.gridLinesWidth_20.Name = "gridLinesWidth_20";
			componentResourceManager.ApplyResources(this.gridLinesWidth_20, "gridLinesWidth_20");
			this.gridLinesWidth_20.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_30
			// 
			this.gridLinesWidth_30.Name = "gridLinesWidth_30";
			componentResourceManager.ApplyResources(this.gridLinesWidth_30, "gridLinesWidth_30");
			this.gridLinesWidth_30.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_40
			// 
			this.gridLinesWidth_40.Name = "gridLinesWidth_40";
			componentResourceManager.ApplyResources(this.gridLinesWidth_40, "gridLinesWidth_40");
			this.gridLinesWidth_40.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_50
			// 
			this.gridLinesWidth_50.Name = "gridLinesWidth_50";
			componentResourceManager.ApplyResources(this.gridLinesWidth_50, "gridLinesWidth_50");
			this.gridLinesWidth_50.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_60
			// 
			this.gridLinesWidth_60.Name = "gridLinesWidth_60";
			componentResourceManager.ApplyResources(this.gridLinesWidth_60, "gridLinesWidth_60");
			this.gridLinesWidth_60.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_70
			// 
			this.gridLinesWidth_70.Name = "gridLinesWidth_70";
			componentResourceManager.ApplyResources(this.gridLinesWidth_70, "gridLinesWidth_70");
			this.gridLinesWidth_70.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_80
			// 
			this.gridLinesWidth_80.Name = "gridLinesWidth_80";
			componentResourceManager.ApplyResources(this.gridLinesWidth_80, "gridLinesWidth_80");
			this.gridLinesWidth_80.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_90
			// 
			this.gridLinesWidth_90.Name = "gridLinesWidth_90";
			componentResourceManager.ApplyResources(this.gridLinesWidth_90, "gridLinesWidth_90");
			this.gridLinesWidth_90.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// gridLinesWidth_100
			// 
			this.gridLinesWidth_100.Name = "gridLinesWidth_100";
			componentResourceManager.ApplyResources(this.gridLinesWidth_100, "gridLinesWidth_100");
			this.gridLinesWidth_100.Click += new System.EventHandler(this.gridLinesWidth_20_Click);
			// 
			// tsmScale
			// 
			this.tsmScale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmScale500,
            this.tsmScale400,
            this.tsmScale300,
            this.tsmScale200,
            this.tsmScale175,
            this.tsmScale150,
            this.tsmScale100,
            this.tsmScale90,
            this.tsmScale80,
            this.tsmScale75,
            this.tsmScale70,
            this.tsmScale60,
            this.tsmScale50,
            this.tsmScale40,
            this.tsmScale30,
            this.tsmScale25,
            this.tsmScale20,
            this.tsmScale10,
            this.tsmScale1,
            this.tsmScaleRegionfull,
            this.tsmScalelabelfull});
			this.tsmScale.Name = "tsmScale";
			componentResourceManager.ApplyResources(this.tsmScale, "tsmScale");
			// 
			// tsmScale500
			// 
			this.tsmScale500.Name = "tsmScale500";
			componentResourceManager.ApplyResources(this.tsmScale500, "tsmScale500");
			this.tsmScale500.Tag = "500";
			this.tsmScale500.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale400
			// 
			this.tsmScale400.Name = "tsmScale400";
			componentResourceManager.ApplyResources(this.tsmScale400, "tsmScale400");
			this.tsmScale400.Tag = "400";
			this.tsmScale400.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale300
			// 
			this.tsmScale300.Name = "tsmScale300";
			componentResourceManager.ApplyResources(this.tsmScale300, "tsmScale300");
			this.tsmScale300.Tag = "300";
			this.tsmScale300.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale200
			// 
			this.tsmScale200.Name = "tsmScale200";
			componentResourceManager.ApplyResources(this.tsmScale200, "tsmScale200");
			this.tsmScale200.Tag = "200";
			this.tsmScale200.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale175
			// 
			this.tsmScale175.Name = "tsmScale175";
			componentResourceManager.ApplyResources(this.tsmScale175, "tsmScale175");
			this.tsmScale175.Tag = "175";
			this.tsmScale175.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale150
			// 
			this.tsmScale150.Name = "tsmScale150";
			componentResourceManager.ApplyResources(this.tsmScale150, "tsmScale150");
			this.tsmScale150.Tag = "150";
			this.tsmScale150.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale100
			// 
			this.tsmScale100.Checked = false;
			this.tsmScale100.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.tsmScale100.Name = "tsmScale100";
			componentResourceManager.ApplyResources(this.tsmScale100, "tsmScale100");
			this.tsmScale100.Tag = "100";
			this.tsmScale100.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale90
			// 
			this.tsmScale90.Name = "tsmScale90";
			componentResourceManager.ApplyResources(this.tsmScale90, "tsmScale90");
			this.tsmScale90.Tag = "90";
			this.tsmScale90.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale80
			// 
			this.tsmScale80.Name = "tsmScale80";
			componentResourceManager.ApplyResources(this.tsmScale80, "tsmScale80");
			this.tsmScale80.Tag = "80";
			this.tsmScale80.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale75
			// 
			this.tsmScale75.Name = "tsmScale75";
			componentResourceManager.ApplyResources(this.tsmScale75, "tsmScale75");
			this.tsmScale75.Tag = "75";
			this.tsmScale75.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale70
			// 
			this.tsmScale70.Name = "tsmScale70";
			componentResourceManager.ApplyResources(this.tsmScale70, "tsmScale70");
			this.tsmScale70.Tag = "70";
			this.tsmScale70.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale60
			// 
			this.tsmScale60.Name = "tsmScale60";
			componentResourceManager.ApplyResources(this.tsmScale60, "tsmScale60");
			this.tsmScale60.Tag = "60";
			this.tsmScale60.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale50
			// 
			this.tsmScale50.Name = "tsmScale50";
			componentResourceManager.ApplyResources(this.tsmScale50, "tsmScale50");
			this.tsmScale50.Tag = "50";
			this.tsmScale50.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale40
			// 
			this.tsmScale40.Name = "tsmScale40";
			componentResourceManager.ApplyResources(this.tsmScale40, "tsmScale40");
			this.tsmScale40.Tag = "40";
			this.tsmScale40.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale30
			// 
			this.tsmScale30.Name = "tsmScale30";
			componentResourceManager.ApplyResources(this.tsmScale30, "tsmScale30");
			this.tsmScale30.Tag = "30";
			this.tsmScale30.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale25
			// 
			this.tsmScale25.Name = "tsmScale25";
			componentResourceManager.ApplyResources(this.tsmScale25, "tsmScale25");
			this.tsmScale25.Tag = "25";
			this.tsmScale25.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale20
			// 
			this.tsmScale20.Name = "tsmScale20";
			componentResourceManager.ApplyResources(this.tsmScale20, "tsmScale20");
			this.tsmScale20.Tag = "20";
			this.tsmScale20.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale10
			// 
			this.tsmScale10.Name = "tsmScale10";
			componentResourceManager.ApplyResources(this.tsmScale10, "tsmScale10");
			this.tsmScale10.Tag = "10";
			this.tsmScale10.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScale1
			// 
			this.tsmScale1.Name = "tsmScale1";
			componentResourceManager.ApplyResources(this.tsmScale1, "tsmScale1");
			this.tsmScale1.Tag = "1";
			this.tsmScale1.Click += new System.EventHandler(this.tsmScale_Click);
			// 
			// tsmScaleRegionfull
			// 
			this.tsmScaleRegionfull.Image = global::VelnoTix.Properties.Resources.label_full;
			this.tsmScaleRegionfull.Visible = false;
			this.tsmScaleRegionfull.Name = "tsmScaleRegionfull";
			componentResourceManager.ApplyResources(this.tsmScaleRegionfull, "tsmScaleRegionfull");
			this.tsmScaleRegionfull.Click += new System.EventHandler(this.tsbFullRegion_Click);
			// 
			// tsmScalelabelfull
			// 
			this.tsmScalelabelfull.Name = "tsmScalelabelfull";
			componentResourceManager.ApplyResources(this.tsmScalelabelfull, "tsmScalelabelfull");
			// 
			// tsmWindow
			// 
			this.tsmWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmwindowone,
            this.tsmwindowtwo,
            this.tsmwindowfour});
			this.tsmWindow.Name = "tsmWindow";
			componentResourceManager.ApplyResources(this.tsmWindow, "tsmWindow");
			// 
			// tsmwindowone
			// 
			this.tsmwindowone.Checked = true;
			this.tsmwindowone.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmwindowone.Name = "tsmwindowone";
			componentResourceManager.ApplyResources(this.tsmwindowone, "tsmwindowone");
			this.tsmwindowone.Click += new System.EventHandler(this.tsmwindowone_Click);
			// 
			// tsmwindowtwo
			// 
			this.tsmwindowtwo.Name = "tsmwindowtwo";
			componentResourceManager.ApplyResources(this.tsmwindowtwo, "tsmwindowtwo");
			this.tsmwindowtwo.Click += new System.EventHandler(this.tsmwindowtwo_Click);
			// 
			// tsmwindowfour
			// 
			this.tsmwindowfour.Name = "tsmwindowfour";
			componentResourceManager.ApplyResources(this.tsmwindowfour, "tsmwindowfour");
			this.tsmwindowfour.Click += new System.EventHandler(this.tsmwindowfour_Click);
			// 
			// tsbmanager
			// 
			this.tsbmanager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbmanagerdelete,
            this.tsbmanagerrename,
            this.toolStripSeparator10,
            this.tsbmanagerfavrite,
            this.toolStripSeparator9,
            this.tsbmanagercopy,
            this.tsbmanagerpaster,
            this.toolStripSeparator7,
            this.tsbmanagerlock,
            this.tsbmanagerunlock,
            this.toolStripSeparator8,
            this.tsbmanagerPropery});
			this.tsbmanager.Name = "tsbmanager";
			componentResourceManager.ApplyResources(this.tsbmanager, "tsbmanager");
			// 
			// tsbmanagerdelete
			// 
			this.tsbmanagerdelete.Name = "tsbmanagerdelete";
			componentResourceManager.ApplyResources(this.tsbmanagerdelete, "tsbmanagerdelete");
			this.tsbmanagerdelete.Click += new System.EventHandler(this.tsbmanagerdelete_Click);
			// 
			// tsbmanagerrename
			// 
			this.tsbmanagerrename.Name = "tsbmanagerrename";
			componentResourceManager.ApplyResources(this.tsbmanagerrename, "tsbmanagerrename");
			this.tsbmanagerrename.Click += new System.EventHandler(this.tsbmanagerrename_Click);
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			componentResourceManager.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
			// 
			// tsbmanagerfavrite
			// 
			this.tsbmanagerfavrite.Name = "tsbmanagerfavrite";
			componentResourceManager.ApplyResources(this.tsbmanagerfavrite, "tsbmanagerfavrite");
			this.tsbmanagerfavrite.Click += new System.EventHandler(this.tsbmanagerfavrite_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			componentResourceManager.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
			// 
			// tsbmanagercopy
			// 
			this.tsbmanagercopy.Name = "tsbmanagercopy";
			componentResourceManager.ApplyResources(this.tsbmanagercopy, "tsbmanagercopy");
			this.tsbmanagercopy.Click += new System.EventHandler(this.tsbmanagercopy_Click);
			// 
			// tsbmanagerpaster
			// 
			this.tsbmanagerpaster.Name = "tsbmanagerpaster";
			componentResourceManager.ApplyResources(this.tsbmanagerpaster, "tsbmanagerpaster");
			this.tsbmanagerpaster.Click += new System.EventHandler(this.tsbmanagerpaster_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			componentResourceManager.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
			// 
			// tsbmanagerlock
			// 
			this.tsbmanagerlock.Name = "tsbmanagerlock";
			componentResourceManager.ApplyResources(this.tsbmanagerlock, "tsbmanagerlock");
			this.tsbmanagerlock.Click += new System.EventHandler(this.tsbmanagerlock_Click);
			// 
			// tsbmanagerunlock
			// 
			this.tsbmanagerunlock.Name = "tsbmanagerunlock";
			componentResourceManager.ApplyResources(this.tsbmanagerunlock, "tsbmanagerunlock");
			this.tsbmanagerunlock.Click += new System.EventHandler(this.tsbmanagerunlock_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			componentResourceManager.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
			// 
			// tsbmanagerPropery
			// 
			this.tsbmanagerPropery.Name = "tsbmanagerPropery";
			componentResourceManager.ApplyResources(this.tsbmanagerPropery, "tsbmanagerPropery");
			this.tsbmanagerPropery.Click += new System.EventHandler(this.tsbmanagerPropery_Click);
			// 
			// tsbmode
			// 
			this.tsbmode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbmodeprofessional,
            this.tsbmodefast,
            this.tsbmodenamebitmap});
			this.tsbmode.Name = "tsbmode";
			componentResourceManager.ApplyResources(this.tsbmode, "tsbmode");
			// 
			// tsbmodeprofessional
			// 
			this.tsbmodeprofessional.Checked = true;
			this.tsbmodeprofessional.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsbmodeprofessional.Name = "tsbmodeprofessional";
			componentResourceManager.ApplyResources(this.tsbmodeprofessional, "tsbmodeprofessional");
			this.tsbmodeprofessional.Click += new System.EventHandler(this.tsbmodeprofessional_Click);
			// 
			// tsbmodefast
			// 
			this.tsbmodefast.Name = "tsbmodefast";
			componentResourceManager.ApplyResources(this.tsbmodefast, "tsbmodefast");
			this.tsbmodefast.Click += new System.EventHandler(this.tsbmodefast_Click);
			// 
			// tsbmodenamebitmap
			// 
			this.tsbmodenamebitmap.Visible = false;
			this.tsbmodenamebitmap.Name = "tsbmodenamebitmap";
			componentResourceManager.ApplyResources(this.tsbmodenamebitmap, "tsbmodenamebitmap");
			this.tsbmodenamebitmap.Click += new System.EventHandler(this.tsbmodenamebitmap_Click);
			// 
			// menuItemInsert
			// 
			this.menuItemInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInsertText,
            this.tsmInsertArrangeText,
            this.tsmInsertBarcode,
            this.tsmInsertDF,
            this.tsmInsertTable,
            this.toolStripMenuItem4,
            this.tsmInsertLines,
            this.tsmInsertShape,
            this.imgToolStripMenuItem,
            this.toolStripMenuItem5,
            this.tsmInsertDldxbz,
            this.tsmInsertSymbol,
            this.tsmInsertCable,
            this.tsmInsertDatetime,
            this.tsmInsertObject,
            this.tsmInsertSerialNumber});
			this.menuItemInsert.Name = "menuItemInsert";
			componentResourceManager.ApplyResources(this.menuItemInsert, "menuItemInsert");
			this.menuItemInsert.DropDownOpened += new System.EventHandler(this.menuItemInsert_DropDownOpened);
			// 
			// tsmInsertText
			// 
			this.tsmInsertText.Name = "tsmInsertText";
			componentResourceManager.ApplyResources(this.tsmInsertText, "tsmInsertText");
			this.tsmInsertText.Click += new System.EventHandler(this.TsmInsertText_Click);
			// 
			// tsmInsertArrangeText
			// 
			this.tsmInsertArrangeText.Name = "tsmInsertArrangeText";
			componentResourceManager.ApplyResources(this.tsmInsertArrangeText, "tsmInsertArrangeText");
			this.tsmInsertArrangeText.Click += new System.EventHandler(this.TsmInsertArrangeText_Click);
			// 
			// tsmInsertBarcode
			// 
			this.tsmInsertBarcode.Name = "tsmInsertBarcode";
			componentResourceManager.ApplyResources(this.tsmInsertBarcode, "tsmInsertBarcode");
			this.tsmInsertBarcode.Click += new System.EventHandler(this.TsmInsertBarcode_Click);
			// 
			// tsmInsertDF
			// 
			this.tsmInsertDF.Name = "tsmInsertDF";
			componentResourceManager.ApplyResources(this.tsmInsertDF, "tsmInsertDF");
			this.tsmInsertDF.Click += new System.EventHandler(this.TsmInsertDF_Click);
			// 
			// tsmInsertTable
			// 
			this.tsmInsertTable.Name = "tsmInsertTable";
			componentResourceManager.ApplyResources(this.tsmInsertTable, "tsmInsertTable");
			this.tsmInsertTable.Click += new System.EventHandler(this.TsmInsertTable_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			componentResourceManager.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			// 
			// tsmInsertLines
			// 
			this.tsmInsertLines.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInsertLine,
            this.tsmInsertCurve,
            this.tsmInsertGuideLine});
			this.tsmInsertLines.Name = "tsmInsertLines";
			componentResourceManager.ApplyResources(this.tsmInsertLines, "tsmInsertLines");
			// 
			// tsmInsertLine
			// 
			this.tsmInsertLine.Name = "tsmInsertLine";
			componentResourceManager.ApplyResources(this.tsmInsertLine, "tsmInsertLine");
			this.tsmInsertLine.Click += new System.EventHandler(this.tsmInsertLine_Click);
			// 
			// tsmInsertCurve
			// 
			this.tsmInsertCurve.Name = "tsmInsertCurve";
			componentResourceManager.ApplyResources(this.tsmInsertCurve, "tsmInsertCurve");
			this.tsmInsertCurve.Click += new System.EventHandler(this.tsmInsertCurve_Click);
			// 
			// tsmInsertGuideLine
			// 
			this.tsmInsertGuideLine.Name = "tsmInsertGuideLine";
			componentResourceManager.ApplyResources(this.tsmInsertGuideLine, "tsmInsertGuideLine");
			this.tsmInsertGuideLine.Click += new System.EventHandler(this.tsmInsertGuideLine_Click);
			// 
			// tsmInsertShape
			// 
			this.tsmInsertShape.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInsertRectangle,
            this.tsmInsertRoundRectangle,
            this.tsmInsertEllipse,
            this.tsmInsertPolygon,
            this.tsmInsertTriangle,
            this.tsmInsertFillPie,
            this.tsmInsertArrow});
			this.tsmInsertShape.Name = "tsmInsertShape";
			componentResourceManager.ApplyResources(this.tsmInsertShape, "tsmInsertShape");
			// 
			// tsmInsertRectangle
			// 
			this.tsmInsertRectangle.Name = "tsmInsertRectangle";
			componentResourceManager.ApplyResources(this.tsmInsertRectangle, "tsmInsertRectangle");
			this.tsmInsertRectangle.Click += new System.EventHandler(this.tsmInsertRectangle_Click);
			// 
			// tsmInsertRoundRectangle
			// 
			this.tsmInsertRoundRectangle.Name = "tsmInsertRoundRectangle";
			componentResourceManager.ApplyResources(this.tsmInsertRoundRectangle, "tsmInsertRoundRectangle");
			this.tsmInsertRoundRectangle.Click += new System.EventHandler(this.tsmInsertRoundRectangle_Click);
			// 
			// tsmInsertEllipse
			// 
			this.tsmInsertEllipse.Name = "tsmInsertEllipse";
			componentResourceManager.ApplyResources(this.tsmInsertEllipse, "tsmInsertEllipse");
			this.tsmInsertEllipse.Click += new System.EventHandler(this.tsmInsertEllipse_Click);
			// 
			// tsmInsertPolygon
			// 
			this.tsmInsertPolygon.Name = "tsmInsertPolygon";
			componentResourceManager.ApplyResources(this.tsmInsertPolygon, "tsmInsertPolygon");
			this.tsmInsertPolygon.Click += new System.EventHandler(this.tsmInsertPolygon_Click);
			// 
			// tsmInsertTriangle
			// 
			this.tsmInsertTriangle.Name = "tsmInsertTriangle";
			componentResourceManager.ApplyResources(this.tsmInsertTriangle, "tsmInsertTriangle");
			this.tsmInsertTriangle.Click += new System.EventHandler(this.tsmTriangle_Click);
			// 
			// tsmInsertFillPie
			// 
			this.tsmInsertFillPie.Name = "tsmInsertFillPie";
			componentResourceManager.ApplyResources(this.tsmInsertFillPie, "tsmInsertFillPie");
			this.tsmInsertFillPie.Click += new System.EventHandler(this.toolStripMenuItemFillPie_Click);
			// 
			// tsmInsertArrow
			// 
			this.tsmInsertArrow.Name = "tsmInsertArrow";
			componentResourceManager.ApplyResources(this.tsmInsertArrow, "tsmInsertArrow");
			this.tsmInsertArrow.Click += new System.EventHandler(this.tsmInsertArrow_Click);
			// 
			// imgToolStripMenuItem
			// 
			this.imgToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInsertClipPicture,
            this.tsmInsertImage,
            this.tsmScreenShot});
			this.imgToolStripMenuItem.Name = "imgToolStripMenuItem";
			componentResourceManager.ApplyResources(this.imgToolStripMenuItem, "imgToolStripMenuItem");
			this.imgToolStripMenuItem.Click += new System.EventHandler(this.TsmInsertImage_Click);
			// 
			// tsmInsertClipPicture
			// 
			this.tsmInsertClipPicture.Name = "tsmInsertClipPicture";
			componentResourceManager.ApplyResources(this.tsmInsertClipPicture, "tsmInsertClipPicture");
			this.tsmInsertClipPicture.Click += new System.EventHandler(this.TsmInsertClipPicture_Click);
			// 
			// tsmInsertImage
			// 
			this.tsmInsertImage.Name = "tsmInsertImage";
			componentResourceManager.ApplyResources(this.tsmInsertImage, "tsmInsertImage");
			this.tsmInsertImage.Click += new System.EventHandler(this.TsmInsertImage_Click);
			// 
			// tsmScreenShot
			// 
			this.tsmScreenShot.Name = "tsmScreenShot";
			componentResourceManager.ApplyResources(this.tsmScreenShot, "tsmScreenShot");
			this.tsmScreenShot.Click += new System.EventHandler(this.tsmScreenShot_Click);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			componentResourceManager.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			// 
			// tsmInsertDldxbz
			// 
			this.tsmInsertDldxbz.Name = "tsmInsertDldxbz";
			componentResourceManager.ApplyResources(this.tsmInsertDldxbz, "tsmInsertDldxbz");
			this.tsmInsertDldxbz.Click += new System.EventHandler(this.tsmInsertDldxbz_Click);
			// 
			// tsmInsertSymbol
			// 
			this.tsmInsertSymbol.Name = "tsmInsertSymbol";
			componentResourceManager.ApplyResources(this.tsmInsertSymbol, "tsmInsertSymbol");
			this.tsmInsertSymbol.Click += new System.EventHandler(this.TsmInsertSymbol_Click);
			// 
			// tsmInsertCable
			// 
			this.tsmInsertCable.Name = "tsmInsertCable";
			componentResourceManager.ApplyResources(this.tsmInsertCable, "tsmInsertCable");
			this.tsmInsertCable.Click += new System.EventHandler(this.tsmInsertCable_Click);
			// 
			// tsmInsertDatetime
			// 
			this.tsmInsertDatetime.Name = "tsmInsertDatetime";
			componentResourceManager.ApplyResources(this.tsmInsertDatetime, "tsmInsertDatetime");
			this.tsmInsertDatetime.Click += new System.EventHandler(this.TsmInsertDatetime_Click);
			// 
			// tsmInsertObject
			// 
			this.tsmInsertObject.Name = "tsmInsertObject";
			componentResourceManager.ApplyResources(this.tsmInsertObject, "tsmInsertObject");
			this.tsmInsertObject.Click += new System.EventHandler(this.TsmInsertOleObject_Click);
			// 
			// tsmInsertSerialNumber
			// 
			this.tsmInsertSerialNumber.Name = "tsmInsertSerialNumber";
			componentResourceManager.ApplyResources(this.tsmInsertSerialNumber, "tsmInsertSerialNumber");
			this.tsmInsertSerialNumber.Click += new System.EventHandler(this.TsmInsertSerialNumber_Click);
			// 
			// menuItemLayout
			// 
			this.menuItemLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新建页NToolStripMenuItem,
            this.删除页DToolStripMenuItem,
            this.对齐AToolStripMenuItem,
            this.顺序ZToolStripMenuItem,
            this.tsbApply,
            this.旋转ToolStripMenuItem,
            this.群组ToolStripMenuItem});
			this.menuItemLayout.Name = "menuItemLayout";
			componentResourceManager.ApplyResources(this.menuItemLayout, "menuItemLayout");
			// 
			// 新建页NToolStripMenuItem
			// 
			this.新建页NToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmInsertSinglePage,
            this.tsmInsertMultiPage});
			this.新建页NToolStripMenuItem.Name = "新建页NToolStripMenuItem";
			componentResourceManager.ApplyResources(this.新建页NToolStripMenuItem, "新建页NToolStripMenuItem");
			// 
			// tsmInsertSinglePage
			// 
			this.tsmInsertSinglePage.Name = "tsmInsertSinglePage";
			componentResourceManager.ApplyResources(this.tsmInsertSinglePage, "tsmInsertSinglePage");
			this.tsmInsertSinglePage.Click += new System.EventHandler(this.tsmInsertSinglePage_Click);
			// 
			// tsmInsertMultiPage
			// 
			this.tsmInsertMultiPage.Name = "tsmInsertMultiPage";
			componentResourceManager.ApplyResources(this.tsmInsertMultiPage, "tsmInsertMultiPage");
			this.tsmInsertMultiPage.Click += new System.EventHandler(this.tsmInsertMultiPage_Click);
			// 
			// 删除页DToolStripMenuItem
			// 
			this.删除页DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmDeleteCurrentPage,
            this.tsmDeleteAfterPages});
			this.删除页DToolStripMenuItem.Name = "删除页DToolStripMenuItem";
			componentResourceManager.ApplyResources(this.删除页DToolStripMenuItem, "删除页DToolStripMenuItem");
			// 
			// tsmDeleteCurrentPage
			// 
			this.tsmDeleteCurrentPage.Name = "tsmDeleteCurrentPage";
			componentResourceManager.ApplyResources(this.tsmDeleteCurrentPage, "tsmDeleteCurrentPage");
			this.tsmDeleteCurrentPage.Click += new System.EventHandler(this.tsmDeleteCurrentPage_Click);
			// 
			// tsmDeleteAfterPages
			// 
			this.tsmDeleteAfterPages.Name = "tsmDeleteAfterPages";
			componentResourceManager.ApplyResources(this.tsmDeleteAfterPages, "tsmDeleteAfterPages");
			this.tsmDeleteAfterPages.Click += new System.EventHandler(this.tsmDeleteAfterPages_Click);
			// 
			// 对齐AToolStripMenuItem
			// 
			this.对齐AToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPaperAlginTop,
            this.tsmPaperAlginMiddle,
            this.tsmPaperAlginBottom,
            this.tsmPaperAlginLeft,
            this.tsmPaperAlginCenter,
            this.tsmPaperAlginRight,
            this.toolStripMenuItem13,
            this.tsmAlginTop,
            this.tsmAlginMiddle,
            this.tsmAlginBottom,
            this.tsmAlginLeft,
            this.tsmAlginCenter,
            this.tsmAlginRight});
			this.对齐AToolStripMenuItem.Name = "对齐AToolStripMenuItem";
			componentResourceManager.ApplyResources(this.对齐AToolStripMenuItem, "对齐AToolStripMenuItem");
			// 
			// tsmPaperAlginTop
			// 
			this.tsmPaperAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直顶对齐;
			this.tsmPaperAlginTop.Name = "tsmPaperAlginTop";
			componentResourceManager.ApplyResources(this.tsmPaperAlginTop, "tsmPaperAlginTop");
			this.tsmPaperAlginTop.Click += new System.EventHandler(this.tsmPaperAlginTop_Click);
			// 
			// tsmPaperAlginMiddle
			// 
			this.tsmPaperAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直居中对齐;
			this.tsmPaperAlginMiddle.Name = "tsmPaperAlginMiddle";
			componentResourceManager.ApplyResources(this.tsmPaperAlginMiddle, "tsmPaperAlginMiddle");
			this.tsmPaperAlginMiddle.Click += new System.EventHandler(this.tsmPaperAlginMiddle_Click);
			// 
			// tsmPaperAlginBottom
			// 
			this.tsmPaperAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内垂直底对齐;
			this.tsmPaperAlginBottom.Name = "tsmPaperAlginBottom";
			componentResourceManager.ApplyResources(this.tsmPaperAlginBottom, "tsmPaperAlginBottom");
			this.tsmPaperAlginBottom.Click += new System.EventHandler(this.tsmPaperAlginBottom_Click);
			// 
			// tsmPaperAlginLeft
			// 
			this.tsmPaperAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平左对齐;
			this.tsmPaperAlginLeft.Name = "tsmPaperAlginLeft";
			componentResourceManager.ApplyResources(this.tsmPaperAlginLeft, "tsmPaperAlginLeft");
			this.tsmPaperAlginLeft.Click += new System.EventHandler(this.tsmPaperAlginLeft_Click);
			// 
			// tsmPaperAlginCenter
			// 
			this.tsmPaperAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平居中对齐;
			this.tsmPaperAlginCenter.Name = "tsmPaperAlginCenter";
			componentResourceManager.ApplyResources(this.tsmPaperAlginCenter, "tsmPaperAlginCenter");
			this.tsmPaperAlginCenter.Click += new System.EventHandler(this.tsmPaperAlginCenter_Click);
			// 
			// tsmPaperAlginRight
			// 
			this.tsmPaperAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_纸张内水平右对齐;
			this.tsmPaperAlginRight.Name = "tsmPaperAlginRight";
			componentResourceManager.ApplyResources(this.tsmPaperAlginRight, "tsmPaperAlginRight");
			this.tsmPaperAlginRight.Click += new System.EventHandler(this.tsmPaperAlginRight_Click);
			// 
			// toolStripMenuItem13
			// 
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			componentResourceManager.ApplyResources(this.toolStripMenuItem13, "toolStripMenuItem13");
			// 
			// tsmAlginTop
			// 
			this.tsmAlginTop.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直顶对齐;
			this.tsmAlginTop.Name = "tsmAlginTop";
			componentResourceManager.ApplyResources(this.tsmAlginTop, "tsmAlginTop");
			this.tsmAlginTop.Click += new System.EventHandler(this.tsmAlginTop_Click);
			// 
			// tsmAlginMiddle
			// 
			this.tsmAlginMiddle.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直居中对齐;
			this.tsmAlginMiddle.Name = "tsmAlginMiddle";
			componentResourceManager.ApplyResources(this.tsmAlginMiddle, "tsmAlginMiddle");
			this.tsmAlginMiddle.Click += new System.EventHandler(this.tsmAlginMiddle_Click);
			// 
			// tsmAlginBottom
			// 
			this.tsmAlginBottom.Image = global::VelnoTix.Properties.Resources._20x20_layout_垂直底对齐;
			this.tsmAlginBottom.Name = "tsmAlginBottom";
			componentResourceManager.ApplyResources(this.tsmAlginBottom, "tsmAlginBottom");
			this.tsmAlginBottom.Click += new System.EventHandler(this.tsmAlginBottom_Click);
			// 
			// tsmAlginLeft
			// 
			this.tsmAlginLeft.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平左对齐;
			this.tsmAlginLeft.Name = "tsmAlginLeft";
			componentResourceManager.ApplyResources(this.tsmAlginLeft, "tsmAlginLeft");
			this.tsmAlginLeft.Click += new System.EventHandler(this.tsmAlginLeft_Click);
			// 
			// tsmAlginCenter
			// 
			this.tsmAlginCenter.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平居中对齐;
			this.tsmAlginCenter.Name = "tsmAlginCenter";
			componentResourceManager.ApplyResources(this.tsmAlginCenter, "tsmAlginCenter");
			this.tsmAlginCenter.Click += new System.EventHandler(this.tsmAlginCenter_Click);
			// 
			// tsmAlginRight
			// 
			this.tsmAlginRight.Image = global::VelnoTix.Properties.Resources._20x20_layout_水平右对齐;
			this.tsmAlginRight.Name = "tsmAlginRight";
			componentResourceManager.ApplyResources(this.tsmAlginRight, "tsmAlginRight");
			this.tsmAlginRight.Click += new System.EventHandler(this.tsmAlginRight_Click);
			// 
			// 顺序ZToolStripMenuItem
			// 
			this.顺序ZToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmZIndexTop,
            this.tsmZIndexFront,
            this.tsmZIndexBottom,
            this.tsmZIndexBack});
			this.顺序ZToolStripMenuItem.Name = "顺序ZToolStripMenuItem";
			componentResourceManager.ApplyResources(this.顺序ZToolStripMenuItem, "顺序ZToolStripMenuItem");
			// 
			// tsmZIndexTop
			// 
			this.tsmZIndexTop.Name = "tsmZIndexTop";
			componentResourceManager.ApplyResources(this.tsmZIndexTop, "tsmZIndexTop");
			this.tsmZIndexTop.Click += new System.EventHandler(this.tsmZIndexTop_Click);
			// 
			// tsmZIndexFront
			// 
			this.tsmZIndexFront.Name = "tsmZIndexFront";
			componentResourceManager.ApplyResources(this.tsmZIndexFront, "tsmZIndexFront");
			this.tsmZIndexFront.Click += new System.EventHandler(this.tsmZIndexFront_Click);
			// 
			// tsmZIndexBottom
			// 
			this.tsmZIndexBottom.Name = "tsmZIndexBottom";
			componentResourceManager.ApplyResources(this.tsmZIndexBottom, "tsmZIndexBottom");
			this.tsmZIndexBottom.Click += new System.EventHandler(this.tsmZIndexBottom_Click);
			// 
			// tsmZIndexBack
			// 
			this.tsmZIndexBack.Name = "tsmZIndexBack";
			componentResourceManager.ApplyResources(this.tsmZIndexBack, "tsmZIndexBack");
			this.tsmZIndexBack.Click += new System.EventHandler(this.tsmZIndexBack_Click);
			// 
			// tsbApply
			// 
			this.tsbApply.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbApplyBack,
            this.tsbApplyOther});
			this.tsbApply.Name = "tsbApply";
			componentResourceManager.ApplyResources(this.tsbApply, "tsbApply");
			// 
			// tsbApplyBack
			// 
			this.tsbApplyBack.Name = "tsbApplyBack";
			componentResourceManager.ApplyResources(this.tsbApplyBack, "tsbApplyBack");
			this.tsbApplyBack.Click += new System.EventHandler(this.tsbApplyBack_Click);
			// 
			// tsbApplyOther
			// 
			this.tsbApplyOther.Name = "tsbApplyOther";
			componentResourceManager.ApplyResources(this.tsbApplyOther, "tsbApplyOther");
			this.tsbApplyOther.Click += new System.EventHandler(this.tsbApplyOther_Click);
			// 
			// 旋转ToolStripMenuItem
			// 
			this.旋转ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbroate90right,
            this.tsbroateleft90,
            this.tsbroate0,
            this.tsbroate90,
            this.tsbroate180,
            this.tsbroate270,
            this.tsbroatecustome});
			this.旋转ToolStripMenuItem.Name = "旋转ToolStripMenuItem";
			componentResourceManager.ApplyResources(this.旋转ToolStripMenuItem, "旋转ToolStripMenuItem");
			// 
			// tsbroate90right
			// 
			this.tsbroate90right.Name = "tsbroate90right";
			componentResourceManager.ApplyResources(this.tsbroate90right, "tsbroate90right");
			this.tsbroate90right.Tag = "90";
			this.tsbroate90right.Click += new System.EventHandler(this.tsbroate_Click);
			// 
			// tsbroateleft90
			// 
			this.tsbroateleft90.Name = "tsbroateleft90";
			componentResourceManager.ApplyResources(this.tsbroateleft90, "tsbroateleft90");
			this.tsbroateleft90.Tag = "270";
			this.tsbroateleft90.Click += new System.EventHandler(this.tsbroate_Click);
			// 
			// tsbroate0
			// 
			this.tsbroate0.Name = "tsbroate0";
			componentResourceManager.ApplyResources(this.tsbroate0, "tsbroate0");
			this.tsbroate0.Tag = "0";
			this.tsbroate0.Click += new System.EventHandler(this.tsbroate_Click);
			// 
			// tsbroate90
			// 
			this.tsbroate90.Name = "tsbroate90";
			componentResourceManager.ApplyResources(this.tsbroate90, "tsbroate90");
			this.tsbroate90.Tag = "90";
			this.tsbroate90.Click += new System.EventHandler(this.tsbroate_Click);
			// 
			// tsbroate180
			// 
			this.tsbroate180.Name = "tsbroate180";
			componentResourceManager.ApplyResources(this.tsbroate180, "tsbroate180");
			this.tsbroate180.Tag = "180";
			this.tsbroate180.Click += new System.EventHandler(this.tsbroate_Click);
			// 
			// tsbroate270
			// 
			this.tsbroate270.Name = "tsbroate270";
			componentResourceManager.ApplyResources(this.tsbroate270, "tsbroate270");
			this.tsbroate270.Tag = "270";
			this.tsbroate270.Click += new System.EventHandler(this.tsbroate_Click);
			// 
			// tsbroatecustome
			// 
			this.tsbroatecustome.Name = "tsbroatecustome";
			componentResourceManager.ApplyResources(this.tsbroatecustome, "tsbroatecustome");
			this.tsbroatecustome.Click += new System.EventHandler(this.tsbroatecustome_Click);
			// 
			// 群组ToolStripMenuItem
			// 
			this.群组ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCreateGroup,
            this.tsbCancelGroup});
			this.群组ToolStripMenuItem.Name = "群组ToolStripMenuItem";
			componentResourceManager.ApplyResources(this.群组ToolStripMenuItem, "群组ToolStripMenuItem");
			// 
			// tsbCreateGroup
			// 
			this.tsbCreateGroup.Name = "tsbCreateGroup";
			componentResourceManager.ApplyResources(this.tsbCreateGroup, "tsbCreateGroup");
			this.tsbCreateGroup.Click += new System.EventHandler(this.tsbCreateGroup_Click);
			// 
			// tsbCancelGroup
			// 
			this.tsbCancelGroup.Name = "tsbCancelGroup";
			componentResourceManager.ApplyResources(this.tsbCancelGroup, "tsbCancelGroup");
			this.tsbCancelGroup.Click += new System.EventHandler(this.tsbCancelGroup_Click);
			// 
			// menuItemTable
			// 
			this.menuItemTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsertTable,
            this.tsbDelTable,
            this.tsbrow,
            this.tsbColumn,
            this.tsbUnitcell,
            this.tsbsplitcell,
            this.tsbframe,
            this.tsbpropery});
			this.menuItemTable.Name = "menuItemTable";
			componentResourceManager.ApplyResources(this.menuItemTable, "menuItemTable");
			// 
			// tsbInsertTable
			// 
			this.tsbInsertTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbInsertTable_Table,
            this.tsbInsertTable_row,
            this.tsbInsertTable_column});
			this.tsbInsertTable.Name = "tsbInsertTable";
			componentResourceManager.ApplyResources(this.tsbInsertTable, "tsbInsertTable");
			// 
			// tsbInsertTable_Table
			// 
			this.tsbInsertTable_Table.Image = global::VelnoTix.Properties.Resources._20x20_form_插入表格;
			this.tsbInsertTable_Table.Name = "tsbInsertTable_Table";
			componentResourceManager.ApplyResources(this.tsbInsertTable_Table, "tsbInsertTable_Table");
			this.tsbInsertTable_Table.Click += new System.EventHandler(this.tsbInsertTable_Table_Click);
			// 
			// tsbInsertTable_row
			// 
			this.tsbInsertTable_row.Image = global::VelnoTix.Properties.Resources._20x20_form_插入一行;
			this.tsbInsertTable_row.Name = "tsbInsertTable_row";
			componentResourceManager.ApplyResources(this.tsbInsertTable_row, "tsbInsertTable_row");
			this.tsbInsertTable_row.Click += new System.EventHandler(this.tsbInsertTable_row_Click);
			// 
			// tsbInsertTable_column
			// 
			this.tsbInsertTable_column.Image = global::VelnoTix.Properties.Resources._20x20_form_插入一列;
			this.tsbInsertTable_column.Name = "tsbInsertTable_column";
			componentResourceManager.ApplyResources(this.tsbInsertTable_column, "tsbInsertTable_column");
			this.tsbInsertTable_column.Click += new System.EventHandler(this.tsbInsertTable_column_Click);
			// 
			// tsbDelTable
			// 
			this.tsbDelTable.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDelTable_row,
            this.tsbDelTable_column,
            this.tsbDelTable_table});
			this.tsbDelTable.Name = "tsbDelTable";
			componentResourceManager.ApplyResources(this.tsbDelTable, "tsbDelTable");
			// 
			// tsbDelTable_row
			// 
			this.tsbDelTable_row.Image = global::VelnoTix.Properties.Resources._20x20_form_删除一行;
			this.tsbDelTable_row.Name = "tsbDelTable_row";
			componentResourceManager.ApplyResources(this.tsbDelTable_row, "tsbDelTable_row");
			this.tsbDelTable_row.Click += new System.EventHandler(this.tsbDelTable_row_Click);
			// 
			// tsbDelTable_column
			// 
			this.tsbDelTable_column.Image = global::VelnoTix.Properties.Resources._20x20_form_删除一列;
			this.tsbDelTable_column.Name = "tsbDelTable_column";
			componentResourceManager.ApplyResources(this.tsbDelTable_column, "tsbDelTable_column");
			this.tsbDelTable_column.Click += new System.EventHandler(this.tsbDelTable_column_Click);
			// 
			// tsbDelTable_table
			// 
			this.tsbDelTable_table.Image = global::VelnoTix.Properties.Resources._20x20_form_删除表格;
			this.tsbDelTable_table.Name = "tsbDelTable_table";
			componentResourceManager.ApplyResources(this.tsbDelTable_table, "tsbDelTable_table");
			this.tsbDelTable_table.Click += new System.EventHandler(this.tsbDelTable_table_Click);
			// 
			// tsbrow
			// 
			this.tsbrow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbrowSet,
            this.tsbrowFit});
			this.tsbrow.Name = "tsbrow";
			componentResourceManager.ApplyResources(this.tsbrow, "tsbrow");
			// 
			// tsbrowSet
			// 
			this.tsbrowSet.Image = global::VelnoTix.Properties.Resources._20x20_form_设置单元格高度;
			this.tsbrowSet.Name = "tsbrowSet";
			componentResourceManager.ApplyResources(this.tsbrowSet, "tsbrowSet");
			this.tsbrowSet.Click += new System.EventHandler(this.tsbrowSet_Click);
			// 
			// tsbrowFit
			// 
			this.tsbrowFit.Name = "tsbrowFit";
			componentResourceManager.ApplyResources(this.tsbrowFit, "tsbrowFit");
			this.tsbrowFit.Click += new System.EventHandler(this.tsbrowFit_Click);
			// 
			// tsbColumn
			// 
			this.tsbColumn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbColumnset,
            this.tsbColumnFit});
			this.tsbColumn.Name = "tsbColumn";
			componentResourceManager.ApplyResources(this.tsbColumn, "tsbColumn");
			// 
			// tsbColumnset
			// 
			this.tsbColumnset.Image = global::VelnoTix.Properties.Resources._20x20_form_设置单元格宽度;
			this.tsbColumnset.Name = "tsbColumnset";
			componentResourceManager.ApplyResources(this.tsbColumnset, "tsbColumnset");
			this.tsbColumnset.Click += new System.EventHandler(this.tsbColumnset_Click);
			// 
			// tsbColumnFit
			// 
			this.tsbColumnFit.Name = "tsbColumnFit";
			componentResourceManager.ApplyResources(this.tsbColumnFit, "tsbColumnFit");
			this.tsbColumnFit.Click += new System.EventHandler(this.tsbColumnFit_Click);
			// 
			// tsbUnitcell
			// 
			this.tsbUnitcell.Image = global::VelnoTix.Properties.Resources._20x20_form_合并单元格;
			this.tsbUnitcell.Name = "tsbUnitcell";
			componentResourceManager.ApplyResources(this.tsbUnitcell, "tsbUnitcell");
			this.tsbUnitcell.Click += new System.EventHandler(this.tsbUnitcell_Click);
			// 
			// tsbsplitcell
			// 
			this.tsbsplitcell.Image = global::VelnoTix.Properties.Resources._20x20_form_拆分合并的单元格;
			this.tsbsplitcell.Name = "tsbsplitcell";
			componentResourceManager.ApplyResources(this.tsbsplitcell, "tsbsplitcell");
			this.tsbsplitcell.Click += new System.EventHandler(this.tsbsplitcell_Click);
			// 
			// tsbframe
			// 
			this.tsbframe.Name = "tsbframe";
			componentResourceManager.ApplyResources(this.tsbframe, "tsbframe");
			this.tsbframe.Click += new System.EventHandler(this.tsbframe_Click);
			// 
			// tsbpropery
			// 
			this.tsbpropery.Image = global::VelnoTix.Properties.Resources._32x32_属性;
			this.tsbpropery.Name = "tsbpropery";
			componentResourceManager.ApplyResources(this.tsbpropery, "tsbpropery");
			this.tsbpropery.Click += new System.EventHandler(this.tsbpropery_Click);
			// 
			// menuItemOutline
			// 
			this.menuItemOutline.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemOutline_Add,
            this.menuItemOutline_Convert,
            this.menuItemOutline_Edging,
            this.toolStripSeparator5,
            this.menuitemOutline_Rectangle,
            this.menuitemOutline_RoundRectangle,
            this.menuitemOutline_Ellipse,
            this.menuitemOutline_Triangle});
			this.menuItemOutline.Name = "menuItemOutline";
			componentResourceManager.ApplyResources(this.menuItemOutline, "menuItemOutline");
			this.menuItemOutline.DropDownOpening += new System.EventHandler(this.menuItemOutline_DropDownOpening);
			// 
			// menuItemOutline_Add
			// 
			this.menuItemOutline_Add.Image = global::VelnoTix.Properties.Resources._20x20_2_剪切框06;
			this.menuItemOutline_Add.Name = "menuItemOutline_Add";
			componentResourceManager.ApplyResources(this.menuItemOutline_Add, "menuItemOutline_Add");
			this.menuItemOutline_Add.Click += new System.EventHandler(this.menuItemOutline_Add_Click);
			// 
			// menuItemOutline_Convert
			// 
			this.menuItemOutline_Convert.Image = global::VelnoTix.Properties.Resources._20x20_2_剪切框05;
			this.menuItemOutline_Convert.Name = "menuItemOutline_Convert";
			componentResourceManager.ApplyResources(this.menuItemOutline_Convert, "menuItemOutline_Convert");
			this.menuItemOutline_Convert.Click += new System.EventHandler(this.menuItemOutline_Convert_Click);
			// 
			// menuItemOutline_Edging
			// 
			this.menuItemOutline_Edging.Image = global::VelnoTix.Properties.Resources.tsbEdging_Image;
			this.menuItemOutline_Edging.Name = "menuItemOutline_Edging";
			componentResourceManager.ApplyResources(this.menuItemOutline_Edging, "menuItemOutline_Edging");
			this.menuItemOutline_Edging.Click += new System.EventHandler(this.menuItemOutline_Edging_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			componentResourceManager.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// menuitemOutline_Rectangle
			// 
			this.menuitemOutline_Rectangle.Image = global::VelnoTix.Properties.Resources._20x20_2_剪切框01;
			this.menuitemOutline_Rectangle.Name = "menuitemOutline_Rectangle";
			componentResourceManager.ApplyResources(this.menuitemOutline_Rectangle, "menuitemOutline_Rectangle");
			this.menuitemOutline_Rectangle.Click += new System.EventHandler(this.menuitemOutline_Rectangle_Click);
			// 
			// menuitemOutline_RoundRectangle
			// 
			this.menuitemOutline_RoundRectangle.Image = global::VelnoTix.Properties.Resources._20x20_2_剪切框02;
			this.menuitemOutline_RoundRectangle.Name = "menuitemOutline_RoundRectangle";
			componentResourceManager.ApplyResources(this.menuitemOutline_RoundRectangle, "menuitemOutline_RoundRectangle");
			this.menuitemOutline_RoundRectangle.Click += new System.EventHandler(this.menuitemOutline_RoundRectangle_Click);
			// 
			// menuitemOutline_Ellipse
			// 
			this.menuitemOutline_Ellipse.Image = global::VelnoTix.Properties.Resources._20x20_2_剪切框03;
			this.menuitemOutline_Ellipse.Name = "menuitemOutline_Ellipse";
			componentResourceManager.ApplyResources(this.menuitemOutline_Ellipse, "menuitemOutline_Ellipse");
			this.menuitemOutline_Ellipse.Click += new System.EventHandler(this.menuitemOutline_Ellipse_Click);
			// 
			// menuitemOutline_Triangle
			// 
			this.menuitemOutline_Triangle.Image = global::VelnoTix.Properties.Resources._20x20_2_剪切框04;
			this.menuitemOutline_Triangle.Name = "menuitemOutline_Triangle";
			componentResourceManager.ApplyResources(this.menuitemOutline_Triangle, "menuitemOutline_Triangle");
			this.menuitemOutline_Triangle.Click += new System.EventHandler(this.menuitemOutline_Triangle_Click);
			// 
			// menuItemWindow
			// 
			this.menuItemWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNewWindow,
            this.toolStripMenuItem6,
            this.tsmCascade,
            this.tsmArrangeIcons,
            this.水平平铺HToolStripMenuItem,
            this.垂直平铺VToolStripMenuItem});
			this.menuItemWindow.MergeIndex = 2;
			this.menuItemWindow.Name = "menuItemWindow";
			componentResourceManager.ApplyResources(this.menuItemWindow, "menuItemWindow");
			// 
			// menuItemNewWindow
			// 
			this.menuItemNewWindow.Name = "menuItemNewWindow";
			componentResourceManager.ApplyResources(this.menuItemNewWindow, "menuItemNewWindow");
			this.menuItemNewWindow.Click += new System.EventHandler(this.menuItemNewWindow_Click);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			componentResourceManager.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			// 
			// tsmCascade
			// 
			this.tsmCascade.Name = "tsmCascade";
			componentResourceManager.ApplyResources(this.tsmCascade, "tsmCascade");
			this.tsmCascade.Click += new System.EventHandler(this.tsmCascade_Click);
			// 
			// tsmArrangeIcons
			// 
			this.tsmArrangeIcons.Name = "tsmArrangeIcons";
			componentResourceManager.ApplyResources(this.tsmArrangeIcons, "tsmArrangeIcons");
			this.tsmArrangeIcons.Click += new System.EventHandler(this.tsmArrangeIcons_Click);
			// 
			// 水平平铺HToolStripMenuItem
			// 
			this.水平平铺HToolStripMenuItem.Name = "水平平铺HToolStripMenuItem";
			componentResourceManager.ApplyResources(this.水平平铺HToolStripMenuItem, "水平平铺HToolStripMenuItem");
			this.水平平铺HToolStripMenuItem.Click += new System.EventHandler(this.tsmTileHorizontal_Click);
			// 
			// 垂直平铺VToolStripMenuItem
			// 
			this.垂直平铺VToolStripMenuItem.Name = "垂直平铺VToolStripMenuItem";
			componentResourceManager.ApplyResources(this.垂直平铺VToolStripMenuItem, "垂直平铺VToolStripMenuItem");
			this.垂直平铺VToolStripMenuItem.Click += new System.EventHandler(this.tsmTileVertical_Click);
			// 
			// menuItemTools
			// 
			this.menuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemLockLayout,
            this.tsmTemplateManage,
            this.menuItem3,
            this.ToolStripMenuItemLanguage});
			this.menuItemTools.MergeIndex = 2;
			this.menuItemTools.Name = "menuItemTools";
			componentResourceManager.ApplyResources(this.menuItemTools, "menuItemTools");
			this.menuItemTools.DropDownOpening += new System.EventHandler(this.menuItemTools_Popup);
			// 
			// menuItemLockLayout
			// 
			this.menuItemLockLayout.Name = "menuItemLockLayout";
			componentResourceManager.ApplyResources(this.menuItemLockLayout, "menuItemLockLayout");
			this.menuItemLockLayout.Click += new System.EventHandler(this.menuItemLockLayout_Click);
			// 
			// tsmTemplateManage
			// 
			this.tsmTemplateManage.Name = "tsmTemplateManage";
			componentResourceManager.ApplyResources(this.tsmTemplateManage, "tsmTemplateManage");
			this.tsmTemplateManage.Click += new System.EventHandler(this.tsmTemplateManage_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Name = "menuItem3";
			componentResourceManager.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// ToolStripMenuItemLanguage
			// 
			this.ToolStripMenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemLanguageZh,
            this.ToolStripMenuItemLanguageEn});
			this.ToolStripMenuItemLanguage.Name = "ToolStripMenuItemLanguage";
			componentResourceManager.ApplyResources(this.ToolStripMenuItemLanguage, "ToolStripMenuItemLanguage");
			// 
			// ToolStripMenuItemLanguageZh
			// 
			this.ToolStripMenuItemLanguageZh.Name = "ToolStripMenuItemLanguageZh";
			componentResourceManager.ApplyResources(this.ToolStripMenuItemLanguageZh, "ToolStripMenuItemLanguageZh");
			this.ToolStripMenuItemLanguageZh.Click += new System.EventHandler(this.ToolStripMenuItemLanguageZh_Click);
			// 
			// ToolStripMenuItemLanguageEn
			// 
			this.ToolStripMenuItemLanguageEn.Name = "ToolStripMenuItemLanguageEn";
			componentResourceManager.ApplyResources(this.ToolStripMenuItemLanguageEn, "ToolStripMenuItemLanguageEn");
			this.ToolStripMenuItemLanguageEn.Click += new System.EventHandler(this.ToolStripMenuItemLanguageEn_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemHelp,
            this.menuItemUpdateSoft,
            this.menuItemmUpdateTemplate,
            this.toolStripFirmware,
            this.menuItemCloud,
            this.menuItemAbout,
            this.menuItemLanguage,
            this.tsbMinimal,
            this.menuItemLengthCheck,
            this.menuItemCuttorSet,
            this.tsmExemption,
            this.toolStripMenuItemUploadLog,
            this.tsmIPPrint,
            this.menuItemDeviceSet});
			this.menuItemHelp.MergeIndex = 3;
			this.menuItemHelp.Name = "menuItemHelp";
			componentResourceManager.ApplyResources(this.menuItemHelp, "menuItemHelp");
			// 
			// ToolStripMenuItemHelp
			// 
			this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
			componentResourceManager.ApplyResources(this.ToolStripMenuItemHelp, "ToolStripMenuItemHelp");
			this.ToolStripMenuItemHelp.Click += new System.EventHandler(this.ToolStripMenuItemHelp_Click);
			// 
			// menuItemUpdateSoft
			// 
			this.menuItemUpdateSoft.Name = "menuItemUpdateSoft";
			componentResourceManager.ApplyResources(this.menuItemUpdateSoft, "menuItemUpdateSoft");
			this.menuItemUpdateSoft.Click += new System.EventHandler(this.menuItemUpdateSoft_Click);
			// 
			// menuItemmUpdateTemplate
			// 
			this.menuItemmUpdateTemplate.Name = "menuItemmUpdateTemplate";
			componentResourceManager.ApplyResources(this.menuItemmUpdateTemplate, "menuItemmUpdateTemplate");
			this.menuItemmUpdateTemplate.Click += new System.EventHandler(this.menuItemmUpdateTemplate_Click);
			// 
			// toolStripFirmware
			// 
			componentResourceManager.ApplyResources(this.toolStripFirmware, "toolStripFirmware");
			this.toolStripFirmware.Name = "toolStripFirmware";
			this.toolStripFirmware.Click += new System.EventHandler(this.toolStripFirmware_Click);
			// 
			// menuItemCloud
			// 
			this.menuItemCloud.Name = "menuItemCloud";
			componentResourceManager.ApplyResources(this.menuItemCloud, "menuItemCloud");
			this.menuItemCloud.Click += new System.EventHandler(this.menuItemCloud_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Name = "menuItemAbout";
			componentResourceManager.ApplyResources(this.menuItemAbout, "menuItemAbout");
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// menuItemLanguage
			// 
			this.menuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.koreanToolStripMenuItem,
            this.PolishToolStripMenuItem,
            this.GermanToolStripMenuItem,
            this.DanishToolStripMenuItem,
            this.FrenchToolStripMenuItem,
            this.SpanishToolStripMenuItem,
            this.DutchToolStripMenuItem,
            this.PortugueseToolStripMenuItem});
			this.menuItemLanguage.Name = "menuItemLanguage";
			componentResourceManager.ApplyResources(this.menuItemLanguage, "menuItemLanguage");
			// 
			// ToolStripMenuItem
			// 
			this.ToolStripMenuItem.Name = "ToolStripMenuItem";
			componentResourceManager.ApplyResources(this.ToolStripMenuItem, "ToolStripMenuItem");
			this.ToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			componentResourceManager.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// PolishToolStripMenuItem
			// 
			this.PolishToolStripMenuItem.Name = "PolishToolStripMenuItem";
			componentResourceManager.ApplyResources(this.PolishToolStripMenuItem, "PolishToolStripMenuItem");
			this.PolishToolStripMenuItem.Text = "Polish";
			this.PolishToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// GermanToolStripMenuItem
			// 
			this.GermanToolStripMenuItem.Name = "GermanToolStripMenuItem";
			componentResourceManager.ApplyResources(this.GermanToolStripMenuItem, "GermanToolStripMenuItem");
			this.GermanToolStripMenuItem.Text = "German";
			this.GermanToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// DanishToolStripMenuItem
			// 
			this.DanishToolStripMenuItem.Name = "DanishToolStripMenuItem";
			componentResourceManager.ApplyResources(this.DanishToolStripMenuItem, "DanishToolStripMenuItem");
			this.DanishToolStripMenuItem.Text = "Danish";
			this.DanishToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// FrenchToolStripMenuItem
			// 
			this.FrenchToolStripMenuItem.Name = "FrenchToolStripMenuItem";
			componentResourceManager.ApplyResources(this.FrenchToolStripMenuItem, "FrenchToolStripMenuItem");
			this.FrenchToolStripMenuItem.Text = "French";
			this.FrenchToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// SpanishToolStripMenuItem
			// 
			this.SpanishToolStripMenuItem.Name = "SpanishToolStripMenuItem";
			componentResourceManager.ApplyResources(this.SpanishToolStripMenuItem, "SpanishToolStripMenuItem");
			this.SpanishToolStripMenuItem.Text = "Spanish";
			this.SpanishToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// DutchToolStripMenuItem
			// 
			this.DutchToolStripMenuItem.Name = "DutchToolStripMenuItem";
			componentResourceManager.ApplyResources(this.DutchToolStripMenuItem, "DutchToolStripMenuItem");
			this.DutchToolStripMenuItem.Text = "Dutch";
			this.DutchToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// PortugueseToolStripMenuItem
			// 
			this.PortugueseToolStripMenuItem.Name = "PortugueseToolStripMenuItem";
			componentResourceManager.ApplyResources(this.PortugueseToolStripMenuItem, "PortugueseToolStripMenuItem");
			this.PortugueseToolStripMenuItem.Text = "Portuguese";
			this.PortugueseToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// koreanToolStripMenuItem
			// 
			this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
			componentResourceManager.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
			this.koreanToolStripMenuItem.Click += new System.EventHandler(this.Language_Click);
			// 
			// tsbMinimal
			// 
			this.tsbMinimal.Name = "tsbMinimal";
			componentResourceManager.ApplyResources(this.tsbMinimal, "tsbMinimal");
			this.tsbMinimal.Click += new System.EventHandler(this.tsbMinimal_Click);
			// 
			// menuItemLengthCheck
			// 
			this.menuItemLengthCheck.Name = "menuItemLengthCheck";
			componentResourceManager.ApplyResources(this.menuItemLengthCheck, "menuItemLengthCheck");
			this.menuItemLengthCheck.Click += new System.EventHandler(this.menuItemLengthCheck_Click);
			// 
			// menuItemCuttorSet
			// 
			componentResourceManager.ApplyResources(this.menuItemCuttorSet, "menuItemCuttorSet");
			this.menuItemCuttorSet.Name = "menuItemCuttorSet";
			this.menuItemCuttorSet.Click += new System.EventHandler(this.menuItemCuttorSet_Click);
			// 
			// tsmExemption
			// 
			this.tsmExemption.AccessibleName = "豁免打印";
			this.tsmExemption.Name = "tsmExemption";
			this.tsmExemption.Size = new System.Drawing.Size(162, 22);
			this.tsmExemption.Text = "豁免打印";
			this.tsmExemption.Visible = false;
			this.tsmExemption.Click += new System.EventHandler(this.tsmExemption_Click);
			// 
			// toolStripMenuItemUploadLog
			// 
			componentResourceManager.ApplyResources(this.toolStripMenuItemUploadLog, "toolStripMenuItemUploadLog");
			this.toolStripMenuItemUploadLog.Name = "toolStripMenuItemUploadLog";
			this.toolStripMenuItemUploadLog.Click += new System.EventHandler(this.toolStripMenuItemUploadLog_Click);
			// 
			// tsmIPPrint
			// 
			this.tsmIPPrint.Name = "tsmIPPrint";
			componentResourceManager.ApplyResources(this.tsmIPPrint, "tsmIPPrint");
			this.tsmIPPrint.Click += new System.EventHandler(this.tsmIPPrint_Click);
			// 
			// cloudLogin
			// 
			this.cloudLogin.Image = global::VelnoTix.Properties.Resources.cloud_pre;
			this.cloudLogin.Name = "cloudLogin";
			componentResourceManager.ApplyResources(this.cloudLogin, "cloudLogin");
			this.cloudLogin.Click += new System.EventHandler(this.cloudLogin_Click);
			// 
			// dockPanel
			// 
			componentResourceManager.ApplyResources(this.dockPanel, "dockPanel");
			this.dockPanel.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
			this.dockPanel.DockBottomPortion = 150D;
			this.dockPanel.DockLeftPortion = 200D;
			this.dockPanel.DockRightPortion = 250D;
			this.dockPanel.DockTopPortion = 150D;
			this.dockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingMdi;
			this.dockPanel.Name = "dockPanel";
			// 
			// contextMenuStripPropertyPalette
			// 
			this.contextMenuStripPropertyPalette.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStripPropertyPalette.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPlaceholder});
			this.contextMenuStripPropertyPalette.Name = "contextMenuStrip1";
			componentResourceManager.ApplyResources(this.contextMenuStripPropertyPalette, "contextMenuStripPropertyPalette");
			// 
			// tsmPlaceholder
			// 
			this.tsmPlaceholder.Name = "tsmPlaceholder";
			componentResourceManager.ApplyResources(this.tsmPlaceholder, "tsmPlaceholder");
			// 
			// ofdChooseImage
			// 
			this.ofdChooseImage.FileName = "openFileDialog1";
			componentResourceManager.ApplyResources(this.ofdChooseImage, "ofdChooseImage");
			this.ofdChooseImage.RestoreDirectory = true;
			// 
			// vsToolStripExtender1
			// 
			this.vsToolStripExtender1.DefaultRenderer = null;
			// 
			// bgwInitalize
			// 
			this.bgwInitalize.WorkerReportsProgress = true;
			this.bgwInitalize.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwInitalize_DoWork);
			this.bgwInitalize.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwInitalize_RunWorkerCompleted);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.AutoUpgradeEnabled = false;
			componentResourceManager.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// toolStripZoom
			// 
			componentResourceManager.ApplyResources(this.toolStripZoom, "toolStripZoom");
			this.toolStripZoom.GripMargin = new System.Windows.Forms.Padding(0);
			this.toolStripZoom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripZoom.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.toolStripZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbFullRegion,
            this.tsbFullLabel,
            this.tsbZoomIn,
            this.comboxZoom,
            this.tsbZoomOut,
            this.toolStripSeparator11,
            this.tsblblPrintName,
            this.tsbRibSurplus,
            this.tsbPrintedCnt});
			this.toolStripZoom.Location = new System.Drawing.Point(570, 5);
			this.toolStripZoom.Name = "toolStripZoom";
			// 
			// zoomScalePanel
			// 
			componentResourceManager.ApplyResources(this.zoomScalePanel, "zoomScalePanel");
			this.zoomScalePanel.Margin = new System.Windows.Forms.Padding(0);
			this.zoomScalePanel.Name = "zoomScalePanel";
			this.zoomScalePanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.zoomScalePanel.Location = new System.Drawing.Point(370, 0);
			this.zoomScalePanel.Width = 260;
			this.zoomScalePanel.Height = 40;
			this.zoomScalePanel.Dock = DockStyle.Right;

			// btnLabelFull
			this.btnLabelFull.FlatStyle = FlatStyle.Flat;
			this.btnLabelFull.FlatAppearance.BorderSize = 0;
			this.btnLabelFull.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnLabelFull.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnLabelFull.BackColor = Color.Transparent;
			this.btnLabelFull.Image = global::VelnoTix.Properties.Resources.label_full;
			this.btnLabelFull.Size = new System.Drawing.Size(30,30);
			this.btnLabelFull.Location = new System.Drawing.Point(0,0);
			this.btnLabelFull.Click += new System.EventHandler(this.tsbFullRegion_Click);

			// btnZoomOut
			this.btnZoomOut.Image = global::VelnoTix.Properties.Resources._24x24_缩小;
			this.btnZoomOut.Size = new System.Drawing.Size(30,30);
			this.btnZoomOut.Location = new System.Drawing.Point(30,0);
			this.btnZoomOut.FlatStyle = FlatStyle.Flat;
			this.btnZoomOut.FlatAppearance.BorderSize = 0;
			this.btnZoomOut.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnZoomOut.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnZoomOut.BackColor = Color.Transparent;
			this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);

			// btnZoomIn
			this.btnZoomIn.Image = global::VelnoTix.Properties.Resources._24x24_放大;
			this.btnZoomIn.Size = new System.Drawing.Size(30,30);
			this.btnZoomIn.FlatStyle = FlatStyle.Flat;
			this.btnZoomIn.FlatAppearance.BorderSize = 0;
			this.btnZoomIn.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.btnZoomIn.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.btnZoomIn.BackColor = Color.Transparent;
			this.btnZoomIn.Location = new System.Drawing.Point(180,0);
			this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);

			// txtZoomScaleText
			this.txtZoomScaleText.Name = "txtZoomScaleText";
			this.txtZoomScaleText.Size = new System.Drawing.Size(45, 27);
			this.txtZoomScaleText.Location = new System.Drawing.Point(210,6);

			// numZoomScale
			// 
			this.numZoomScale.DcimalDigits = 0;
			this.numZoomScale.IsShowTips = false;
			this.numZoomScale.LineColor = Color.FromArgb(153, 153, 153);
			this.numZoomScale.LineWidth = 2F;
			this.numZoomScale.Location = new System.Drawing.Point(60, 2);
			this.numZoomScale.MaxValue = 500F;
			this.numZoomScale.MinValue = 5F;
			this.numZoomScale.Name = "numZoomScale";
			this.numZoomScale.Size = new System.Drawing.Size(120, 27);
			this.numZoomScale.TabIndex = 40;
			this.numZoomScale.Text = "trackBar3";
			this.numZoomScale.TipsFormat = null;
			this.numZoomScale.ValueColor = Color.FromArgb(153, 153, 153);
			this.numZoomScale.ValueChanged += new System.EventHandler(this.numZoomScale_ValueChanged);

			// 添加所有控件
			this.zoomScalePanel.Controls.Add(this.numZoomScale);
			this.zoomScalePanel.Controls.Add(this.btnLabelFull);
			this.zoomScalePanel.Controls.Add(this.btnZoomIn);
			this.zoomScalePanel.Controls.Add(this.btnZoomOut);
			this.zoomScalePanel.Controls.Add(this.txtZoomScaleText);
			// 
			// tsbFullRegion
			// 
			this.tsbFullRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbFullRegion.Image = global::VelnoTix.Properties.Resources.label_full;
			componentResourceManager.ApplyResources(this.tsbFullRegion, "tsbFullRegion");
			this.tsbFullRegion.Name = "tsbFullRegion";
			this.tsbFullRegion.Visible = false;
			this.tsbFullRegion.Click += new System.EventHandler(this.tsbFullRegion_Click);
			// 
			// tsbFullLabel
			// 
			componentResourceManager.ApplyResources(this.tsbFullLabel, "tsbFullLabel");
			this.tsbFullLabel.Name = "tsbFullLabel";
			// 
			// tsbZoomIn
			// 
			this.tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbZoomIn.Image = global::VelnoTix.Properties.Resources._24x24_缩小;
			this.tsbZoomIn.Visible = false;
			componentResourceManager.ApplyResources(this.tsbZoomIn, "tsbZoomIn");
			this.tsbZoomIn.Name = "tsbZoomIn";
			this.tsbZoomIn.Margin = new Padding(0);
			this.tsbZoomIn.Click += new System.EventHandler(this.btnZoomOut_Click);
			// 
			// comboxZoom
			// 
			componentResourceManager.ApplyResources(this.comboxZoom, "comboxZoom");
			this.comboxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
			this.comboxZoom.Items.AddRange(new object[] {
            componentResourceManager.GetString("comboxZoom.Items"),
            componentResourceManager.GetString("comboxZoom.Items1"),
            componentResourceManager.GetString("comboxZoom.Items2"),
            componentResourceManager.GetString("comboxZoom.Items3"),
            componentResourceManager.GetString("comboxZoom.Items4"),
            componentResourceManager.GetString("comboxZoom.Items5"),
            componentResourceManager.GetString("comboxZoom.Items6"),
            componentResourceManager.GetString("comboxZoom.Items7"),
            componentResourceManager.GetString("comboxZoom.Items8"),
            componentResourceManager.GetString("comboxZoom.Items9"),
            componentResourceManager.GetString("comboxZoom.Items10"),
            componentResourceManager.GetString("comboxZoom.Items11"),
            componentResourceManager.GetString("comboxZoom.Items12"),
            componentResourceManager.GetString("comboxZoom.Items13"),
            componentResourceManager.GetString("comboxZoom.Items14"),
            componentResourceManager.GetString("comboxZoom.Items15"),
            componentResourceManager.GetString("comboxZoom.Items16"),
            componentResourceManager.GetString("comboxZoom.Items17"),
            componentResourceManager.GetString("comboxZoom.Items18"),
            componentResourceManager.GetString("comboxZoom.Items19")});
			this.comboxZoom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
			this.comboxZoom.Name = "comboxZoom";
			this.comboxZoom.Visible = false;
			this.comboxZoom.SelectedIndexChanged += new System.EventHandler(this.comboxZoom_SelectedIndexChanged);
			// 
			// tsbZoomOut
			// 
			this.tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbZoomOut.Visible = false;
			this.tsbZoomOut.Image = global::VelnoTix.Properties.Resources._24x24_放大;
			componentResourceManager.ApplyResources(this.tsbZoomOut, "tsbZoomOut");
			this.tsbZoomOut.Margin = new Padding(0);
			this.tsbZoomOut.Name = "tsbZoomOut";
			this.tsbZoomOut.Click += new System.EventHandler(this.btnZoomIn_Click);
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			componentResourceManager.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
			// 
			// tsblblPrintName
			// 
			this.tsblblPrintName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsblblPrintName.Name = "tsblblPrintName";
			componentResourceManager.ApplyResources(this.tsblblPrintName, "tsblblPrintName");
			// 
			// tsbRibSurplus
			// 
			componentResourceManager.ApplyResources(this.tsbRibSurplus, "tsbRibSurplus");
			this.tsbRibSurplus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tsbRibSurplus.Name = "tsbRibSurplus";
			// 
			// tsbPrintedCnt
			// 
			this.tsbPrintedCnt.Name = "tsbPrintedCnt";
			componentResourceManager.ApplyResources(this.tsbPrintedCnt, "tsbPrintedCnt");
			// 
			// bottomContainer
			// 
			componentResourceManager.ApplyResources(this.bottomContainer, "bottomContainer");
			this.bottomContainer.BackColor = System.Drawing.Color.FromArgb(239,239,243);
			this.bottomContainer.BorderStyle = BorderStyle.FixedSingle;
			this.bottomContainer.Controls.Add(this.toolStripZoom);
			this.bottomContainer.Controls.Add(this.zoomScalePanel);
			this.bottomContainer.Name = "bottomContainer";
			// 
			// timeReadlabel
			// 
			this.timeReadlabel.Interval = 2000;
			this.timeReadlabel.Tick += new System.EventHandler(this.timeReadlabel_Tick);
			// 
			// labelResizeRect
			// 
			componentResourceManager.ApplyResources(this.labelResizeRect, "labelResizeRect");
			this.labelResizeRect.Image = global::VelnoTix.Properties.Resources._20x20_边角拖拽;
			this.labelResizeRect.Name = "labelResizeRect";
			this.labelResizeRect.Paint += new System.Windows.Forms.PaintEventHandler(this.labelResizeRect_Paint);
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(205, 241, 252);
			componentResourceManager.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.panelToolbar);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupPage);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupText);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupLayout);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupTable);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupDraw);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupShearBox);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarGroupColor);
			this.flowLayoutPanel1.Controls.Add(this.paintToolbarSplit);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Click += new System.EventHandler(this.flowLayoutPanel1_Click);
			// 
			// panelToolbar
			// 
			this.panelToolbar.BackColor = System.Drawing.SystemColors.ControlLight;
			this.panelToolbar.Controls.Add(this.flatButtonPrintPreview);
			this.panelToolbar.Controls.Add(this.flatButtonSave);
			this.panelToolbar.Controls.Add(this.flatButtonOpen);
			this.panelToolbar.Controls.Add(this.flatButtonNew);
			this.panelToolbar.Controls.Add(this.flatButtonPrint);
			componentResourceManager.ApplyResources(this.panelToolbar, "panelToolbar");
			this.panelToolbar.Name = "panelToolbar";
			// 
			// flatButtonPrintPreview
			// 
			this.flatButtonPrintPreview.BackColor = System.Drawing.SystemColors.Control;
			this.flatButtonPrintPreview.FlatAppearance.BorderSize = 0;
			componentResourceManager.ApplyResources(this.flatButtonPrintPreview, "flatButtonPrintPreview");
			this.flatButtonPrintPreview.Image = global::VelnoTix.Properties.Resources._32x32_图像_打印预览;
			this.flatButtonPrintPreview.Name = "flatButtonPrintPreview";
			this.flatButtonPrintPreview.UseVisualStyleBackColor = false;
			this.flatButtonPrintPreview.Click += new System.EventHandler(this.tsmPrintPreview_Click);
			// 
			// flatButtonSave
			// 
			this.flatButtonSave.BackColor = System.Drawing.SystemColors.Control;
			this.flatButtonSave.FlatAppearance.BorderSize = 0;
			componentResourceManager.ApplyResources(this.flatButtonSave, "flatButtonSave");
			this.flatButtonSave.Image = global::VelnoTix.Properties.Resources._32x32_保存;
			this.flatButtonSave.Name = "flatButtonSave";
			this.flatButtonSave.UseVisualStyleBackColor = false;
			this.flatButtonSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
			// 
			// flatButtonOpen
			// 
			this.flatButtonOpen.BackColor = System.Drawing.SystemColors.Control;
			this.flatButtonOpen.FlatAppearance.BorderSize = 0;
			componentResourceManager.ApplyResources(this.flatButtonOpen, "flatButtonOpen");
			this.flatButtonOpen.Image = global::VelnoTix.Properties.Resources._32x32_打开;
			this.flatButtonOpen.Name = "flatButtonOpen";
			this.flatButtonOpen.UseVisualStyleBackColor = false;
			this.flatButtonOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// flatButtonNew
			// 
			this.flatButtonNew.BackColor = System.Drawing.SystemColors.Control;
			this.flatButtonNew.FlatAppearance.BorderSize = 0;
			componentResourceManager.ApplyResources(this.flatButtonNew, "flatButtonNew");
			this.flatButtonNew.Image = global::VelnoTix.Properties.Resources._32x32_新建;
			this.flatButtonNew.Name = "flatButtonNew";
			this.flatButtonNew.UseVisualStyleBackColor = false;
			this.flatButtonNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// flatButtonPrint
			// 
			this.flatButtonPrint.BackColor = System.Drawing.SystemColors.Control;
			this.flatButtonPrint.FlatAppearance.BorderSize = 0;
			componentResourceManager.ApplyResources(this.flatButtonPrint, "flatButtonPrint");
			this.flatButtonPrint.Image = global::VelnoTix.Properties.Resources._62x76打印按钮新;
			this.flatButtonPrint.Name = "flatButtonPrint";
			this.flatButtonPrint.UseVisualStyleBackColor = false;
			this.flatButtonPrint.Click += new System.EventHandler(this.tsmPrint_Click);
			// 
			// paintToolbarGroupPage
			// 
			this.paintToolbarGroupPage.BackColor = System.Drawing.Color.Transparent;
			this.paintToolbarGroupPage.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupPage, "paintToolbarGroupPage");
			this.paintToolbarGroupPage.Name = "paintToolbarGroupPage";
			// 
			// paintToolbarGroupText
			// 
			this.paintToolbarGroupText.AllowDrop = true;
			this.paintToolbarGroupText.BackColor = System.Drawing.Color.Transparent;
			this.paintToolbarGroupText.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupText, "paintToolbarGroupText");
			this.paintToolbarGroupText.Name = "paintToolbarGroupText";
			// 
			// paintToolbarGroupLayout
			// 
			this.paintToolbarGroupLayout.BackColor = System.Drawing.Color.Transparent;
			this.paintToolbarGroupLayout.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupLayout, "paintToolbarGroupLayout");
			this.paintToolbarGroupLayout.Name = "paintToolbarGroupLayout";
			// 
			// paintToolbarGroupTable
			// 
			this.paintToolbarGroupTable.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupTable, "paintToolbarGroupTable");
			this.paintToolbarGroupTable.Name = "paintToolbarGroupTable";
			// 
			// paintToolbarGroupDraw
			// 
			this.paintToolbarGroupDraw.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupDraw, "paintToolbarGroupDraw");
			this.paintToolbarGroupDraw.Name = "paintToolbarGroupDraw";
			// 
			// paintToolbarGroupShearBox
			// 
			this.paintToolbarGroupShearBox.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupShearBox, "paintToolbarGroupShearBox");
			this.paintToolbarGroupShearBox.Name = "paintToolbarGroupShearBox";
			// 
			// paintToolbarGroupColor
			// 
			this.paintToolbarGroupColor.DrawArea = null;
			componentResourceManager.ApplyResources(this.paintToolbarGroupColor, "paintToolbarGroupColor");
			this.paintToolbarGroupColor.Name = "paintToolbarGroupColor";
			// 
			// paintToolbarSplit
			// 
			this.paintToolbarSplit.BackColor = System.Drawing.Color.Gray;
			componentResourceManager.ApplyResources(this.paintToolbarSplit, "paintToolbarSplit");
			this.paintToolbarSplit.Name = "paintToolbarSplit";
			// 
			// menuItemPrintProtocol
			// 
			this.menuItemPrintProtocol.Name = "menuItemPrintProtocol";
			componentResourceManager.ApplyResources(this.menuItemPrintProtocol, "menuItemPrintProtocol");
			this.menuItemPrintProtocol.Click += new System.EventHandler(this.menuItemPrintProtocol_Click);
			this.menuItemPrintProtocol.Text = "存储模板到打印机";
			// 
			// menuItemPrintScript
			// 
			this.menuItemPrintScript.Name = "menuItemPrintScript";
			componentResourceManager.ApplyResources(this.menuItemPrintScript, "menuItemPrintScript");
			this.menuItemPrintScript.Click += new System.EventHandler(this.menuItemPrintScript_Click);
			this.menuItemPrintScript.Text = "编辑脚本";
			// 
			// menuItemDeviceSet
			// 
			this.menuItemDeviceSet.Name = "menuItemKPDeviceSet";
			componentResourceManager.ApplyResources(this.menuItemDeviceSet, "menuItemKPDeviceSet");
			this.menuItemDeviceSet.Click += new System.EventHandler(this.menuItemDeviceSet_Click);
			this.menuItemDeviceSet.Text = "打印机设置";
			// 
			// MainForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			componentResourceManager.ApplyResources(this, "$this");
			this.Controls.Add(this.flowLayoutPanel1);
			this.Controls.Add(this.labelResizeRect);
			this.Controls.Add(this.bottomContainer);
			this.Controls.Add(this.dockPanel);
			this.Controls.Add(this.mainMenu);
			this.MainMenuStrip = this.mainMenu;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.Controls.SetChildIndex(this.mainMenu, 0);
			this.Controls.SetChildIndex(this.dockPanel, 0);
			this.Controls.SetChildIndex(this.bottomContainer, 0);
			this.Controls.SetChildIndex(this.labelResizeRect, 0);
			this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.contextMenuStripPropertyPalette.ResumeLayout(false);
			this.toolStripZoom.ResumeLayout(false);
			this.toolStripZoom.PerformLayout();
			this.bottomContainer.ResumeLayout(false);
			this.bottomContainer.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panelToolbar.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
