/*
 * Runs the start dialog of the label editor: a New page that lists printer series, label kinds and
 * their templates, an Open page that browses folders or the recent-file history with a live
 * preview, and a cloud page whose button is hidden. Load detects the printer series from whichever
 * USB, HID or OEM device answers first. Selecting a series rebuilds the kind list, and selecting a
 * kind rebuilds the template list; both preselect the template id held in _templateId. With an OK
 * result, FormClosing keeps the dialog open until a template or an existing file is chosen, and
 * FormClosed then opens or creates a PaintDocument in the main MDI window, may write tape data to
 * a connected device, and resyncs the main form's toolbars and scene tab. Context menus on custom
 * kinds rename, move or delete templates through TemplateManager and reload the kinds after each
 * change.
 */
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.CloudModels;
using Vellevia.SpData;
using VelnoTix.UserControls;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using System.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Vellevia.UsbDev;
using Vellevia.Forms;
using Label = System.Windows.Forms.Label;
using IconExtractor = Vellevia.Utils.IconExtractor;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 项目类型
    /// </summary>
    public partial class ProjectOperationForm : Form
    {
        /// <summary>
        /// 操作类型
        /// </summary>
        public enum OperationType {
            /// <summary>
            /// 新建
            /// </summary>
            New,
            /// <summary>
            /// 打开
            /// </summary>
            Open,
            /// <summary>
            /// 云端
            /// </summary>
            Cloud
        }
        /// <summary>
        /// Exposes the series held in _currentPrinter. InitPrinterList and
        /// cbPrinters_SelectedIndexChanged overwrite it, and FormClosed sets it from the project it
        /// opens or creates.
        /// </summary>
        public Vellevia.LibCore.Utils.PrinterSeries CurrentPrinter
        {
            get { return _currentPrinter; }
            set { _currentPrinter = value; }
        }
        /// <summary>
        /// True while a built-in kind is selected and false for a custom kind shown with DIY.png.
        /// lvLabelModels_MouseClick reads it to decide which context menu's texts to localize.
        /// </summary>
        private bool  IsSystemMenu { get; set; }
        /// <summary>
        /// Set to true by InitLabelKinds when the kind holding _templateId is found and selected.
        /// </summary>
        private bool isReadSuccessed = false;
        /// <summary>
        /// 是否是新建的DIY模板
        /// </summary>
        public bool isNewDIY = false;
        /// <summary>
        /// Set by InitLabelKinds when a recent-files thumbnail exists for the current series.
        /// InitLabelModels adds the recent-file tile only when this is true.
        /// </summary>
        private bool isRecentFile = false;
        /// <summary>
        /// Base folder for DIY templates under the program directory. It ends with a separator, so
        /// a file name can be appended directly.
        /// </summary>
        private static readonly string TemplateBasePath = AppDomain.CurrentDomain.BaseDirectory + "Templates\\DIY\\";

        /// <summary>
        /// 当前打印机
        /// </summary>
        private PrinterSeries _currentPrinter = PrinterSeries.None;
        /// <summary>
        /// 当前打开的文件名称
        /// </summary>
        string CurrentOpenedFileName { get; set; } = string.Empty;

        /// <summary>
        /// 操作类型
        /// </summary>
        OperationType _operationType;

        /// <summary>
        /// 当前文件夹路径
        /// </summary>
        private string _currentFolderPath = "";

        /// <summary>
        /// 文件夹路径集合
        /// </summary>
        List<FileFolder> fileFolders;

        /// <summary>
        /// 文件夹标签列表集合
        /// </summary>
        List<FileFolderTag> _folderList = new List<FileFolderTag>();

        /// <summary>
        /// 打印机系列集合
        /// </summary>
        List<PrinterSerieVO> _printerSeries;

        /// <summary>
        /// json序列化配置
        /// </summary>
        JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings() { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder() };

        /// <summary>
        /// 临时图片路径 
        /// </summary>
        string tempPath = Application.StartupPath + "\\temp.png";

        /// <summary>
        /// 选中的模板
        /// </summary>
        private PageModelData _selectedPageModel;

        /// <summary>
        /// 是否正在联动下拉框文件夹
        /// </summary>
        private bool _linkingFolder;

        /// <summary>
        /// 选中的分类
        /// </summary>
        private LabelKindVO _selectedKindVO;

        /// <summary>
        /// 自定义分类集合
        /// </summary>
        private List<LabelKindVO> _getLabelKindVOs;

        /// <summary>
        /// Receives the label name that PrinterManager.GetLabelKind writes by ref while
        /// InitLabelKinds locates the kind of _templateId.
        /// </summary>
        private string _selectLabel = "";

        /// <summary>
        /// Id of the template to preselect. InitLabelKinds and InitLabelModels select the matching
        /// kind and item, and FormClosed skips the tape-data write when the chosen template already
        /// has this id.
        /// </summary>
        private string _templateId = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="operationType">操作类型，如果是打开，直接跳转到打开页面，否则跳转到新建页</param>
        public ProjectOperationForm(OperationType operationType = OperationType.New, string templateId = "")
        {
            // Any exception during setup is swallowed. A failure here skips the rest of the
            // constructor, but the form still opens.
            try
            {
                InitializeComponent();

                _operationType = operationType;

                // 设置工具条样式
                toolStripFolder.Renderer = RendererHelper.ToolStripBorderRenderer;

                // Hooks the CheckedChanged handlers before any button is checked, so checking
                // btnOpen further down already switches to the Open layout.
                InitLeftButtonEvents();
                // A template id passed by the caller wins. Otherwise the label serial last
                // recorded in the shared user action state is used, and either value drives the
                // preselection in InitLabelKinds and InitLabelModels.
                if (!string.IsNullOrEmpty(templateId))
                {
                    _templateId = templateId;
                }
                else
                {
                    _templateId = ShareMemery.PCUserAction.LableSn;
                }
                #region 隐藏功能
                // 屏蔽云端功能
                btnCloud.Visible = false;
                // The close button takes over the hidden cloud button's position on the left
                // column.
                btnClose.Location = btnCloud.Location;
                btnClose.Visible = true;
                #endregion

                // Both tip labels get text only when the interface language is Chinese; in every
                // other language they are set to empty strings.
                lbltip.Text = MultiLanguage.DefaultLanguage == "Chinese" ? "注意：" : "";
                lbltip2.Text = MultiLanguage.DefaultLanguage == "Chinese" ? "请保证当前所选耗材规格与当前机器安装规格一致，否则打印效果出现偏差！" : "";

                // The two items of this list are fixed: item 0 is the recent-file history and item
                // 1 is the file-system browser. listViewOpenFrom_SelectedIndexChanged and
                // ShowOpenLayout rely on these positions.
                listViewOpenFrom.Items[0].Text = MultiLanguage.GetContorlText("最近使用的文件");
                listViewOpenFrom.Items[1].Text = MultiLanguage.GetContorlText("我的电脑");
                // When the main form was started with a file, the Open page is shown right away
                // through the CheckedChanged handler.
                if (MainForm.Instance.StartFile != null && MainForm.Instance.StartFile != "")
                {
                    btnOpen.Checked = true;
                }

                // The left banner image depends on the package name. The Zalterio package also
                // halves the picture box width, and a set environment with an app configuration
                // gets the whiteboard image.
                if(Vellevia.LibCore.CloudModels.ShareMemery.PackageName_ZalterioEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName))
                {
                    this.pictureBox1.Width= this.pictureBox1.Width / 2;
                    pictureBox1.BackgroundImage = VelnoTix.Properties.Resources.zalterio;
                }
                else if (Vellevia.LibCore.CloudModels.ShareMemery.PackageName_TalvalixEditor.Equals(Vellevia.LibCore.CloudModels.ShareMemery.PackageName))
                {
                    pictureBox1.BackgroundImage = VelnoTix.Properties.Resources.talvalix_left;
                }
                else if (!string.IsNullOrEmpty(Vellevia.LibCore.CloudModels.ShareMemery.Environment) && Vellevia.LibCore.CloudModels.ShareMemery.AppConfig != null)
                {
                    pictureBox1.BackgroundImage = Properties.Resources.whiteboard_left;
                } 
                else
                {
                    pictureBox1.BackgroundImage = VelnoTix.Properties.Resources.toolbar_background_left1;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectOperationForm_Load(object sender, EventArgs e)
        {
            // Shrinks the template thumbnail size by the screen scale. At 144 DPI a 64×64 size
            // becomes 64*96/144 = 42 on each side, using integer division.
            if (ShareMemery.DPIX > 96)
            {
                imageListLabelModels.ImageSize = new Size(
                    imageListLabelModels.ImageSize.Width * 96 / ShareMemery.DPIX,
                    imageListLabelModels.ImageSize.Height * 96 / ShareMemery.DPIX);
            }
            // Cleared at every load; FormClosed and the template context menu set it again.
            this.isNewDIY = false;
            // Filling the printer combo selects an item. Through cbPrinters_SelectedIndexChanged
            // this builds the kind list, and through the kind selection it builds the template
            // list.
            InitPrinterList();
            string otherLanguage;
            Vellevia.LibCore.MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out otherLanguage);
            // When the main form is opening a file directly, setting DialogResult ends the modal
            // dialog with OK. The direct FormClosing call then runs the same selection checks with
            // a freshly built args object.
            if (MainForm.Instance._IsOpenFile)
            {
                this.DialogResult = DialogResult.OK;
                this.ProjectOperationForm_FormClosing(sender, new FormClosingEventArgs(CloseReason.None, false));
            }

            // Passes the controls and the form's non-public instance fields, read by reflection,
            // to the DPI helper that adjusts them.
            VelnoTix.Utils.ControlDpiHelper controlDpiHelper = new Utils.ControlDpiHelper(Controls, GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            controlDpiHelper.EditControl();
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectOperationForm_Shown(object sender, EventArgs e)
        {
            // Checking a left button raises its CheckedChanged handler, which shows the matching
            // panel. Any other value falls back to the New page.
            switch (_operationType)
            {
                case OperationType.New:
                    btnNew.Checked = true;
                    break;
                case OperationType.Open:
                    btnOpen.Checked = true;
                    break;
                case OperationType.Cloud:
                    btnCloud.Checked = true;
                    break;
                default:
                    btnNew.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 窗体关闭前校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ProjectOperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is validated. Setting e.Cancel keeps the dialog open so the user
            // can finish the choice, while cancel and close-box exits pass through unchecked.
            if (this.DialogResult == DialogResult.OK)
            {
                if (btnNew.Checked)
                {
                    // Stores the chosen template for FormClosed. With nothing selected, the close
                    // is refused.
                    if (lvLabelModels.SelectedItems.Count > 0)
                    {
                        _selectedPageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                if (btnOpen.Checked)
                {
                    // In history mode a selected entry is required. In browse mode the file named
                    // by the start file, or by the current folder plus the name box, must exist.
                    if (lvHistory.Visible)
                    {
                        if (lvHistory.SelectedItems.Count == 0)
                            e.Cancel = true;
                    }
                    else
                    {
                        if(MainForm.Instance._IsOpenFile)
                        {
                            string _startpath = MainForm.Instance.StartFile;
                            if (!System.IO.File.Exists(_startpath))
                                e.Cancel = true;
                        }
                        else
                        {
                            // For example, with _currentFolderPath C:\Labels and the name a.sef,
                            // the checked path is C:\Labels\a.sef.
                            string _startpath = _currentFolderPath + "\\" + tbFileName.Text;
                            if (!System.IO.File.Exists(_startpath))
                                e.Cancel = true;
                        }

                    }
                }

            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectOperationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            { 
                // Everything below runs only for an OK close, inside one try whose catch swallows
                // all errors. A failure part-way leaves the main form in whatever state the
                // earlier steps produced.
                if (this.DialogResult == DialogResult.OK)
                {
                    MainForm mainForm = MainForm.Instance;

                    PrinterSerieVO printerSerieVO = null;
                    LabelKindVO labelKindVO = null;
                    PageModelData pageModelData = null;
                    ProjectVO project = null;

                    // New-page branch. It is skipped when the selected kind is the recent-files
                    // kind under either its localized or its raw name, which the open branch below
                    // handles.
                    if (btnNew.Checked && _selectedKindVO.KindName != MultiLanguage.GetContorlText("最近文件") && _selectedKindVO.KindName != "最近文件")
                    {
                        // A document is created up front for the system-template path. The
                        // file-based path below looks up or creates its own document.
                        PaintDocument paintDocument = mainForm.CreateNewDocument();
                        paintDocument.MdiParent = mainForm;

                        printerSerieVO = cbPrinters.SelectedItem as PrinterSerieVO;
                        // The new-DIY tile is recognised by both its localized text and its image
                        // key, so an ordinary template that shares the text is not taken for it.
                        if (lvLabelModels.SelectedItems.Count>0 &&lvLabelModels.SelectedItems[0].Text.Equals(MultiLanguage.GetContorlText("新建DIY"))  && lvLabelModels.SelectedItems[0].ImageKey.Equals("新建DIY.png")) 
                        { 
                            isNewDIY = true;
                        }
                        else
                        { 
                            isNewDIY = false;
                        }

                        labelKindVO = _selectedKindVO;

                        // Custom kinds, and any template backed by a file, are opened from that
                        // file. The exception is the new-DIY tile, which instead builds a fresh
                        // project from the template data.
                        if ((labelKindVO.KindName == "自定义" || labelKindVO.KindName == "DIY" || !string.IsNullOrEmpty(_selectedPageModel.TemplateFilePath))&&!isNewDIY)
                        { 
                            // IsOpen returns the MDI child already showing this file, so that
                            // document is activated instead of opening the file a second time.
                            paintDocument = this.IsOpen(_selectedPageModel.TemplateFilePath);
                            if (paintDocument == null)
                            {
                                paintDocument = mainForm.CreateNewDocument();
                                paintDocument.MdiParent = mainForm;
                                MainForm.Instance.CurrentActivatedPaintDocument = paintDocument;
                                // The new document is made current before OpenProject, so code
                                // that reads CurrentActivatedPaintDocument during and after
                                // loading sees it. It is shown only when loading succeeds.
                                bool opened = paintDocument.OpenProject(_selectedPageModel.TemplateFilePath);

                                if (opened)
                                    paintDocument.Show();
                                // Tape data is written only when all of these hold: the chosen
                                // template differs from _templateId, the HID layer is enabled, the
                                // main form's device path is among the connected devices, and the
                                // device is a T5080 or MP5056 type. Any error here is swallowed,
                                // so the opened document stays usable.
                                try
                                {
                                    if (string.IsNullOrEmpty(_templateId) || !_templateId.Equals(_selectedPageModel.ID))
                                    {
                                        var devPath = MainForm.Instance.DevPath;
                                        var devType = Vellevia.UsbDev.HidUsbCtrlFunc.GetDevType(devPath);
                                        if (Vellevia.UsbDev.HidUsbCtrlFunc.IsEnabled && Vellevia.UsbDev.HidUsbCtrlFunc.DevicePaths.Contains(devPath) && (Vellevia.UsbDev.HidUsbCtrlFunc.IsT5080(devType) || Vellevia.UsbDev.HidUsbCtrlFunc.IsMP5056(devType)))
                                        {
                                            pageModelData = _selectedPageModel;
                                            var crt = new frmLibUsbPrintCrt(devPath);
                                            // The template's ModelJson is read into a GeneralModel
                                            // and passed through InlineTailHelper.GetPrintModel.
                                            // Its tape values are then cast to int, dropping
                                            // fractions, for GetRFIDData.
                                            GeneralModel GeneralModel = JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);
                                            GeneralModel = Vellevia.LibCore.Utils.InlineTailHelper.GetPrintModel(GeneralModel);
                                            var rfidData = crt.GetRFIDData((int)GeneralModel.TapeWidth, (int)GeneralModel.TapeLength,
                                             GeneralModel.PaperDirection, (int)GeneralModel.PaperType, GeneralModel.DieCutGap, (int)GeneralModel.TapeTailLength,
                                                pageModelData.ID, true);
                                            // Data is written only when GetRFIDData returns some.
                                            // The die-cut gap and the template id are then
                                            // recorded in the shared user action state.
                                            if (rfidData != null)
                                            {
                                                crt.SetRFIDData(rfidData);
                                                ShareMemery.PCUserAction.Gap = GeneralModel.DieCutGap;
                                                ShareMemery.PCUserAction.LableSn = pageModelData.ID;                                                                  
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                                // Keeps the main toolbar's orientation buttons mutually exclusive
                                // and matched to the active document's page background.
                                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                                {
                                    MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked=true;
                                    MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = false;
                                }
                                else
                                {
                                    MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = true;
                                    MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = false;
                                }

                                if (opened )
                                {
                                    string str = "";
                                    if (File.Exists(_selectedPageModel.TemplateFilePath))
                                    {
                                        File.ReadAllText(_selectedPageModel.TemplateFilePath);
                                        if (str.Contains("ZalteRio."))
                                        {
                                            str = str.Replace("ZalteRio.", "Vellevia.");
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(str))
                                    {
                                        project = JsonConvert.DeserializeObject<ProjectVO>(str);
                                    }
                                    else
                                    {
                                        project = ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = MainForm.Instance._currentPrinter }, null, null, "");
                                    }
                                    _currentPrinter = project.PrinterSerie.PrinterSerie;
                                }

                                // The printer series finally comes from the opened document's own
                                // project, replacing anything set above.
                                _currentPrinter = paintDocument.ProjectVO.PrinterSerie.PrinterSerie;
                            }
                            else
                            {
                                // The file is already open, so its existing document is brought to
                                // the front.
                                paintDocument.Activate();
                            }
                        }
                        else
                        {
                            pageModelData = _selectedPageModel;

                            // Except for the new-DIY tile, the template is cloned and margins and
                            // padding are adjusted on the object that Clone returns. The new-DIY
                            // tile uses the selected model as it is.
                            if (!isNewDIY) 
                            {
                                pageModelData = _selectedPageModel.Clone();
                                PaintToolbarGroupPage.AdjustMarginPadding(pageModelData);
                            }

                            // Builds the project from the series, kind and template, and records
                            // the template id as TemplateSn for the shared user action state.
                            paintDocument.ProjectVO = ProjectManager.CreateNewProject(printerSerieVO, labelKindVO, pageModelData, "");
                            ShareMemery.PCUserAction.TemplateSn = pageModelData.ID;
                            _currentPrinter = printerSerieVO.PrinterSerie;

                            paintDocument.InitProject();
                            paintDocument.Show();
                            // Same device check and tape-data write as in the file branch, here
                            // using pageModelData, which may be the cloned model.
                            if (string.IsNullOrEmpty(_templateId) || !_templateId.Equals(_selectedPageModel.ID))
                            {
                                var devPath = MainForm.Instance.DevPath;
                                var devType = HidUsbCtrlFunc.GetDevType(devPath);
                                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(devPath) && (HidUsbCtrlFunc.IsT5080(devType) || HidUsbCtrlFunc.IsMP5056(devType)))
                                {
                                    try
                                    {
                                        var crt = new frmLibUsbPrintCrt(devPath);

                                        var GeneralModel = JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);

                                        GeneralModel = Vellevia.LibCore.Utils.InlineTailHelper.GetPrintModel(GeneralModel);

                                        var tapeData = crt.GetRFIDData((int)GeneralModel.TapeWidth, (int)GeneralModel.TapeLength,
                                         GeneralModel.PaperDirection, (int)GeneralModel.PaperType, GeneralModel.DieCutGap, (int)GeneralModel.TapeTailLength,
                                            pageModelData.ID, true);
                                        if (tapeData != null)
                                        {
                                            crt.SetRFIDData(tapeData);
                                            ShareMemery.PCUserAction.Gap = GeneralModel.DieCutGap;
                                            ShareMemery.PCUserAction.LableSn = pageModelData.ID;
                                        }
                                    }
                                    catch
                                    {
                                        // ignore
                                    }
                                }
                            }
                        }
                    }
                    else if (btnOpen.Checked || (_selectedKindVO != null &&( _selectedKindVO.KindName ==MultiLanguage.GetContorlText("最近文件") || _selectedKindVO.KindName == "最近文件")))
                    {
                        isNewDIY = false; 
                        string fileName = "";
                        // In browse mode the name comes from the start file or from the current
                        // folder plus the name box. In history mode it comes from the text form of
                        // the selected item's Tag.
                        if (!lvHistory.Visible)
                        {
                            if (MainForm.Instance._IsOpenFile)
                                fileName = mainForm.StartFile;
                            else
                                fileName = _currentFolderPath + "\\" + tbFileName.Text;
                        }
                        else
                        {
                            fileName = lvHistory.SelectedItems[0].Tag?.ToString() ?? "";
                        }
                        // The recent-files kind opens the per-series file
                        // templates\RecentFiles\<series>\<localized name>.sef. It falls back to
                        // templates\System\TP\default.sef when that file does not exist.
                        if (_selectedKindVO != null && (_selectedKindVO.KindName == MultiLanguage.GetContorlText("最近文件") || _selectedKindVO.KindName == "最近文件"))
                        {
                            fileName =  Application.StartupPath + @"\templates\RecentFiles\" + _currentPrinter.ToString() + "\\" + MultiLanguage.GetContorlText("最近文件") + ".sef";

                            if (!File.Exists(fileName))
                            {
                                fileName = Application.StartupPath + @"\templates\System\TP\default.sef";
                            } 
                        }

                        PaintDocument paintDocument = this.IsOpen(fileName);
                        if (paintDocument == null)
                        {
                            paintDocument = mainForm.CreateNewDocument();
                            paintDocument.MdiParent = mainForm;

                            MainForm.Instance.CurrentActivatedPaintDocument = paintDocument;
                            bool opened = paintDocument.OpenProject(fileName);

                            // Orientation is read from the now-current document right after
                            // OpenProject and before Show, and the toolbar buttons below follow
                            // it.
                            var _PageBackgroundOrientation = mainForm.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation;

                            if (opened)
                                paintDocument.Show();

                            if (opened)
                            {
                                // Any ZalteRio. type-name prefix in the file text is rewritten to
                                // Vellevia. before deserialization. An empty or missing file
                                // yields a new project for the main form's printer instead.
                                string str = "";
                                if (File.Exists(fileName))
                                {
                                    str = File.ReadAllText(fileName);
                                    if (str.Contains("ZalteRio."))
                                    {
                                        str=str.Replace("ZalteRio.", "Vellevia.");
                                    }
                                }
                                if (!string.IsNullOrEmpty(str))
                                {
                                    project= JsonConvert.DeserializeObject<ProjectVO>(str);
                                }
                                else
                                {
                                    project = ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = MainForm.Instance._currentPrinter }, null, null, "");
                                }
                                _currentPrinter = project.PrinterSerie.PrinterSerie;
                            }

                            if (_PageBackgroundOrientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                            {
                                MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = true;
                                MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = false;
                            }
                            else
                            {
                                MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = true;
                                MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = false;
                            }

                            // As in the New branch, the opened document's project decides the
                            // printer series last.
                            _currentPrinter = paintDocument.ProjectVO.PrinterSerie.PrinterSerie;
                        }
                        else
                        {
                            paintDocument.Activate();
                        }
                    }
                    else if (btnCloud.Checked)
                    {
                    } 
                    // The condition is true for T5S, Ppout, T5000S and TP300. For those series the
                    // active document's template id, or null when it has no page model, becomes
                    // both _templateId and the shared label serial.
                    if (!(_currentPrinter != PrinterSeries.T5S && _currentPrinter != PrinterSeries.Ppout && _currentPrinter != PrinterSeries.T5000S) || _currentPrinter == PrinterSeries.TP300)
                    {
                        this._templateId = ShareMemery.PCUserAction.LableSn = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.PageModel?.ID;
                    }

                    // Refreshes the main window for the now-active document in a fixed order: font
                    // sizes, default formats, page auto settings, the file hook, device name,
                    // document toolbar and direction.
                    MainForm.Instance.paintToolbarGroupText.InitFontSize(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);

                    MainForm.Instance.CurrentActivatedPaintDocument.InitDefaultFormats();
                    MainForm.Instance.paintToolbarGroupPage.InitAuto();

                    MainForm.Instance.OpenFIle();

                    MainForm.Instance.GetDeviceName();

                    InitPaintDocumentTools(MainForm.Instance.CurrentActivatedPaintDocument);
                    MainForm.Instance.paintToolbarGroupPage.InitDirection(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);
                    //   主界面视图显示
                    if (MainForm.Instance.CurrentActivatedPaintDocument.CurrentPageVO.SceneType == 0)
                    {
                        // SceneType 0 removes the scene tab if it is present. Any other value adds
                        // the tab when absent, reloads its data and selects the last tab, where
                        // Add places a new tab.
                        if (MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tpScene))
                        {
                            MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Remove(MainForm.Instance.m_rightsideToolForm.tpScene);
                        }
                    }
                    else
                    {
                        if (!MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Contains(MainForm.Instance.m_rightsideToolForm.tpScene))
                        {
                            MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Add(MainForm.Instance.m_rightsideToolForm.tpScene);
                        }
                        MainForm.Instance.m_rightsideToolForm.SceneVelbevan.InitData();
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = MainForm.Instance.m_rightsideToolForm.tabControlExtra.TabPages.Count - 1;
                    }
                }
            } 
            catch (Exception)
            {
               
            }
        }



        /// <summary>
        /// Removes every font-size entry whose numeric Values exceed size, except the one whose
        /// text is 自动. i is decremented after RemoveAt so the item shifted into slot i is checked
        /// too. Item 0 then takes the Values of the last remaining item; any exception is
        /// swallowed. Example: with size 20 and entries 自动, 8, 12, 24, 36, only 自动, 8 and 12
        /// remain, and item 0 gets 12.
        /// </summary>
        private static void ComboBoxFontSizeRemove(int size)
        {
            try
            {

                for (int i = 0; i < MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.Count; i++)
                {
                    string values = ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[i]).Values;
                    if (Convert.ToInt32(values) > size && ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[i]).Text != "自动")
                    {
                        MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.RemoveAt(i);
                        i--;
                    }
                }
                //最大字体为自动
                ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[0]).Values = ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.Count - 1]).Values;

            }
            catch
            {
            }
        }



        /// <summary>
        /// 输入法切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProjectOperationForm_InputLanguageChanging(object sender, InputLanguageChangingEventArgs e)
        {
        }

        #region 新建页事件

            /// <summary>
            /// 新建按钮被点击
            /// </summary>
            /// <param name="sender">BtnNew</param>
            /// <param name="e"></param>
        private void BtnNew_OnChecked(object sender, EventArgs e)
        {
            ShowNewLayout();
        }

        /// <summary>
        /// 显示新建分页布局
        /// </summary>
        private void ShowNewLayout()
        {
            // Each panel's visibility follows its own button's Checked state, so the same code
            // serves checking and unchecking. The New page's OK button becomes the form's
            // Enter-key target.
            this.panelNew.Visible = this.btnNew.Checked;
            this.panelOpen.Visible = this.btnOpen.Checked;
            this.panelCloud.Visible = this.btnCloud.Checked;
            this.AcceptButton = btnOK_new;
            this.btnOK_new.Focus();
        }

        /// <summary>
        /// 打印机系列下拉框值已更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the series rebuilds the kind list for that series. A null selection leaves
            // everything unchanged.
            var selectedItem = this.cbPrinters.SelectedItem as PrinterSerieVO;
            if (selectedItem != null)
            {
                _currentPrinter = selectedItem.PrinterSerie;
                this.InitLabelKinds();
            }
        }

        /// <summary>
        /// 鼠标指向添加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbNew_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 鼠标离开添加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbNew_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 鼠标点击添加分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbNew_Click(object sender, EventArgs e)
        {
            // AddTemplateFolder returns false when a kind with that name already exists for the
            // series. That case is reported instead of reloading the kinds.
            var frmNewKind = new NewKindForm(this._currentPrinter);
            if (frmNewKind.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            { 
                bool issuccess= TemplateManager.AddTemplateFolder(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, frmNewKind.FolderName);
                if (issuccess)
                {
                    InitLabelKinds();
                }
                else
                {
                    MessageBox.Show(this,MultiLanguage.GetContorlText("该名称已存在，不可重复创建！") , MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            
        }

        /// <summary>
        /// 鼠标点击删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ptbDelDIY_Click(object sender, EventArgs e)
        {
            // Only kinds shown with the DIY.png image are user folders and can be deleted;
            // built-in kinds get a notice instead. Deletion asks for confirmation because every
            // template in the folder is removed with it.
            if (this.lvLabelKinds.SelectedItems.Count != 0)
            {
                if (this.lvLabelKinds.SelectedItems[0].ImageKey.ToString() != "DIY.png")
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("该标签为系统标签"));
                }
                else
                {
                    if (this.lvLabelKinds.SelectedItems[0].Text==null)
                    {
                        return;
                    }
                    //获取选中分类的文件名        

                    var kindname = this.lvLabelKinds.SelectedItems[0].Text;

                    if (MessageBox.Show(this, MultiLanguage.GetContorlText("该分类下所有模板都将删除，是否确认删除？"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    // Deletion uses the combo's series and the kind name stored in the item's Tag.
                    // The kind list is then rebuilt, which also reselects a kind.
                    var _printerSerie = cbPrinters.SelectedItem as PrinterSerieVO;
                    var labelKindVO = this.lvLabelKinds.SelectedItems[0].Tag as LabelKindVO;

                    TemplateManager.DeleteTemplateFolder(_printerSerie, labelKindVO.KindName);

                    this.InitLabelKinds();
                }
            }
            else
            {
                if (MessageBox.Show(this, MultiLanguage.GetContorlText("请先选择分类"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 选中分类已变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvLabelKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the deselect half of a selection change, when no item is selected.
            if (this.lvLabelKinds.SelectedItems.Count == 0)
                return;
            //设置自定义标签模糊查询条件禁用
            customCodeSearch.Visible = false;
            var item = this.lvLabelKinds.SelectedItems[0];
            this._selectedKindVO = item.Tag as LabelKindVO;

            // Reloads the custom kinds from disk on every selection, so the move menus and the
            // template list reflect the latest renames, moves and deletes.
            this._getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter });

            // Built-in kinds get no template context menu. Their move menu lists every custom kind
            // and is used to copy a built-in template into a custom folder.
            if (item.ImageKey != "DIY.png")
            {
                if (this.lvLabelModels.ContextMenuStrip != null)
                    this.lvLabelModels.ContextMenuStrip = null;
                IsSystemMenu = true;
                if (_getLabelKindVOs != null)
                {
                    moveStripMenu.DropDownItems.Clear();


                    for (int i = 0; i < _getLabelKindVOs.Count; i++)
                    {
                        ToolStripMenuItem _ToolStripMenuItem = new ToolStripMenuItem();
                        _ToolStripMenuItem.Text = MultiLanguage.GetContorlText(_getLabelKindVOs[i].KindName);
                        _ToolStripMenuItem.Tag = _getLabelKindVOs[i];
                        _ToolStripMenuItem.Click += new EventHandler(this.moveStripMenu_Click);
                        moveStripMenu.DropDownItems.Add(_ToolStripMenuItem);
                    }
                }
            }
            else 
            {
                // Custom kinds get the DIY context menu, the code search (Chinese only), and a
                // move menu listing every custom kind except the current one.
                if (this.lvLabelModels.ContextMenuStrip == null)
                    this.lvLabelModels.ContextMenuStrip = contextDivMenu;
                IsSystemMenu =false;
                //设置自定义标签模糊查询条件
                if (MultiLanguage.DefaultLanguage == "Chinese") customCodeSearch.Visible = true;
                if (_getLabelKindVOs != null)
                {
                    MoveMenuItem.DropDownItems.Clear();

                    for (int i = 0; i < _getLabelKindVOs.Count; i++)
                    {
                        if (_getLabelKindVOs[i].KindName != _selectedKindVO.KindName)
                        {
                            ToolStripMenuItem _ToolStripMenuItem = new ToolStripMenuItem();
                            _ToolStripMenuItem.Text = MultiLanguage.GetContorlText(_getLabelKindVOs[i].KindName);
                            _ToolStripMenuItem.Tag = _getLabelKindVOs[i];
                            _ToolStripMenuItem.Click += new EventHandler(this.MoveItemMenu_Click);
                            MoveMenuItem.DropDownItems.Add(_ToolStripMenuItem);
                        }
                    }
                }
                // Replaces the item's Tag with the freshly loaded kind of the same name. The
                // template list below is then built from current data rather than the object
                // stored when the kind list was built.
                if (_getLabelKindVOs != null && _getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).Count() > 0)
                {
                    item.Tag = _getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).FirstOrDefault();
                    _selectedKindVO = item.Tag as LabelKindVO;
                }

            }

            // The kind's tooltip, such as the note InitLabelKinds sets for 特价标签, is shown as a
            // label only when it is not empty.
            lblKindTip.Text = item.ToolTipText;
            lblKindTip.Visible = !string.IsNullOrEmpty(item.ToolTipText);
            this.InitLabelModels(_selectedKindVO);
        }

        /// <summary>
        /// 鼠标点击模板列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvLabelModels_MouseClick(object sender, MouseEventArgs e)
        {
            // Before a menu opens, its item texts are re-localized from their AccessibleName keys.
            // In a custom kind, a left click on the new-DIY tile closes the dialog with OK at
            // once, and that tile never gets a context menu.
            ListViewItem item = this.lvLabelModels.GetItemAt(e.X, e.Y);
            if (item != null)
            {
                if (IsSystemMenu)
                {
                    foreach (ToolStripMenuItem menuItem in contextSystemMenu.Items)
                    {
                        menuItem.Text = MultiLanguage.GetContorlText(menuItem.AccessibleName);
                    }
                }
                else
                {
                    if (item != null && item.ImageKey == "新建DIY.png")
                    {
                        this.lvLabelModels.ContextMenuStrip = null;

                        if (System.Windows.Forms.MouseButtons.Left == e.Button)
                        {
                            this.DialogResult = DialogResult.OK;
                        }
                    }
                    else
                    {
                        foreach (ToolStripMenuItem menuItem in contextDivMenu.Items)
                        {
                            menuItem.Text = MultiLanguage.GetContorlText(menuItem.AccessibleName);
                        }

                        this.lvLabelModels.ContextMenuStrip = contextDivMenu;
                    }
                }

            }
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvLabelModels_MouseUp(object sender, MouseEventArgs e)
        {
            //右键单击控件
            if (System.Windows.Forms.MouseButtons.Right == e.Button)
            {

                // A right click on empty space, or any right click under the LCP series, removes
                // the context menu. Other mouse buttons clear it as well.
                if (lvLabelModels.GetItemAt(e.X, e.Y) == null)
                {

                    this.lvLabelModels.ContextMenuStrip = null;
                }

                //关闭自定义目录所有模板的，重命名、移动文件、删除，保存到云端，生成桌面快捷方式
                if (_currentPrinter == PrinterSeries.LCP)
                {
                    this.lvLabelModels.ContextMenuStrip = null;
                }
            }
            else
            {
                this.lvLabelModels.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// 生成桌面快捷方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void generationShortcutToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (this.lvLabelModels.SelectedItems.Count > 0)
            {
                var selectedModel = this.lvLabelModels.SelectedItems[0].Tag as PageModelData;
                   CreateShortcutOnDesktop(selectedModel);
            }
        }

        /// <summary>
        /// 移动到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveStripMenu_Click(object sender, EventArgs e)
        {
            // Copies the selected built-in template into the chosen custom kind as a project with
            // no pages, saved under the template's name. The source stays in its built-in kind.
            var senderMenuItem = sender as ToolStripMenuItem;
            if (senderMenuItem.Tag != null && lvLabelModels.SelectedItems.Count > 0)
            {
                var backgroundModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                var _labelKindVO = senderMenuItem.Tag as LabelKindVO;

                var project = new ProjectVO()
                {
                    LabelKindName = _labelKindVO.KindName,
                    PrinterSerie = new PrinterSerieVO() { PrinterSerie = _currentPrinter },
                    PageModel = backgroundModel,
                    OpenedPageIndex = 0,
                    PageOrderCounter = 0,
                    Pages = new List<PageVO>()
                };
                TemplateManager.AddTemplate(project, _labelKindVO.KindName, backgroundModel.Name);
            }
        }

        /// <summary>
        /// 桌面快捷方式
        /// </summary>
        /// <param name="model"></param>
        void CreateShortcutOnDesktop(PageModelData model)
        {
            var shortcutName = model.Name + ".lnk";
            var shortcutPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory), shortcutName);
            if (!File.Exists(shortcutPath))
            {
                if (!string.IsNullOrEmpty(model.TemplateFilePath))
                {
                }
            }
        }

        /// <summary>
        /// 重命名菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RenameMenuItem_Click(object sender, EventArgs e)
        {

            // Validates the new name, then deletes the old template and re-adds it under the new
            // name with the project read from its file. If TemplateExist cannot find the new name
            // afterwards, the template is re-added under the old name and a warning is shown.
            if (this.lvLabelModels.SelectedItems.Count > 0)
            {
                var pageModel = this.lvLabelModels.SelectedItems[0].Tag as PageModelData;
                var frmRename = new CommonRenameDialog(pageModel.Name);
                if (frmRename.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    var oldName = pageModel != null ? pageModel.Name : "(null)";
                    var newName = frmRename.NewName;
                    try
                    {
                        // Empty names, and names containing any character from
                        // Path.GetInvalidFileNameChars, are refused before anything is deleted.
                        if (string.IsNullOrEmpty(frmRename.NewName))
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("名称不能为空！"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        else if (newName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("名称不能包含以下字符：\\ / : * ? \" < > |"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        var printerSerieVO = new PrinterSerieVO() { PrinterSerie = _currentPrinter };
                        ProjectVO project = ReadTemplateProject(pageModel.TemplateFilePath);
                        // The old entry is removed first and the new one added after it. The
                        // existence check below is what detects a failed add.
                        TemplateManager.DeleteTemplate(printerSerieVO, _selectedKindVO.KindName, pageModel.Name);
                        pageModel.Name = frmRename.NewName;
                        project.LabelKindName = _selectedKindVO.KindName;
                        project.PrinterSerie = new PrinterSerieVO() { PrinterSerie = _currentPrinter };
                        project.PageModel = pageModel;
                        TemplateManager.AddTemplate(project, _selectedKindVO.KindName, pageModel.Name);

                        if (!TemplateManager.TemplateExist(printerSerieVO, this._selectedKindVO.KindName, newName))
                        {
                            pageModel.Name = oldName;
                            project.PageModel = pageModel;
                            TemplateManager.AddTemplate(project, _selectedKindVO.KindName, oldName);
                            MessageBox.Show(this,MultiLanguage.GetContorlText("重命名失败，已保留原模板。"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        }

                        // Reloads the custom kinds and refills the current kind's template list
                        // from the fresh data.
                        this._getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter });
                        this.InitLabelModels(this._getLabelKindVOs.Where(g => g.KindName == this._selectedKindVO.KindName).FirstOrDefault());
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// 删除菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the selected template from the current kind without asking, then reloads the
            // kinds and refills the list.
            if (this.lvLabelModels.SelectedItems.Count > 0)
            {
                var selectedModel = this.lvLabelModels.SelectedItems[0].Tag as PageModelData;
                TemplateManager.DeleteTemplate(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, this._selectedKindVO.KindName, selectedModel.Name);
                this._getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter });
                this.InitLabelModels(this._getLabelKindVOs.Where(g => g.KindName == this._selectedKindVO.KindName).FirstOrDefault());
            }
        }

        /// <summary>
        /// 修改菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateMenuItem_Click(object sender, EventArgs e)
        {
            // Marks isNewDIY and closes the dialog with OK for the selected template.
            if (this.lvLabelModels.SelectedItems.Count > 0)
            {
                this.isNewDIY = true;
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// 保存到云端菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveCloudMenuItem_Click(object sender, EventArgs e)
        {
            // Templates without a file path are skipped. Otherwise the list thumbnail is saved to
            // tempPath, the background worker receives the model, and the loading indicator stays
            // visible until backgroundWorkerSaveCloud_RunWorkerCompleted hides it. A second start
            // while the worker is still busy makes RunWorkerAsync throw, and the catch absorbs it.
            if (this.lvLabelModels.SelectedItems.Count > 0)
            {

                var selectedModel = this.lvLabelModels.SelectedItems[0].Tag as PageModelData;
                if (string.IsNullOrEmpty(selectedModel.TemplateFilePath))
                {
                    return;
                }

                try
                {
                    using (Image image = imageListLabelModels.Images[lvLabelModels.SelectedItems[0].ImageKey])
                    {
                        image.Save(tempPath);
                        this.backgroundWorkerSaveCloud.RunWorkerAsync(selectedModel);
                        this.ptbLoging.Visible = true;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// 生成桌面快捷方式菜单点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortCutMenuItem_Click(object sender, EventArgs e)
        {
            if (this.lvLabelModels.SelectedItems.Count > 0)
            {
                var selectedModel = this.lvLabelModels.SelectedItems[0].Tag as PageModelData;
                CreateShortcutOnDesktop(selectedModel);
            }
        }

        /// <summary>
        /// 读出模板文件中的工程（重命名、移动时保留模板内容），读不到时给出空工程
        /// </summary>
        private static ProjectVO ReadTemplateProject(string filePath)
        {
            // Returns the project stored in the template file, rewriting the ZalteRio. prefix
            // first. A missing path, an unreadable file or a failed parse all yield an empty
            // project with no pages.
            ProjectVO project = null;
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    var str = File.ReadAllText(filePath);
                    if(str.Contains("ZalteRio.")) str = str.Replace("ZalteRio.", "Vellevia.");
                    project = JsonConvert.DeserializeObject<ProjectVO>(str);
                }
            }
            catch { }
            return project ?? new ProjectVO() { Pages = new List<PageVO>(), PageOrderCounter = 0, OpenedPageIndex = 0 };
        }

        /// <summary>
        /// 移动模板到其他分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveItemMenu_Click(object sender, EventArgs e)
        {
            // Moves a custom template. The copy is saved in the target kind before the original is
            // deleted from the current kind, so an exception between the two leaves a duplicate
            // rather than a loss. The current kind's list is then rebuilt from reloaded data.
            var senderMenuItem = sender as ToolStripMenuItem;
            if (senderMenuItem.Tag != null && lvLabelModels.SelectedItems.Count > 0)
            {
                var backgroundModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                var _labelKindVO = senderMenuItem.Tag as LabelKindVO;

                ProjectVO project = ReadTemplateProject(backgroundModel.TemplateFilePath);
                project.LabelKindName = _labelKindVO.KindName;
                project.PrinterSerie = new PrinterSerieVO() { PrinterSerie = _currentPrinter };
                project.PageModel = backgroundModel;
                TemplateManager.AddTemplate(project, _labelKindVO.KindName, backgroundModel.Name);
                TemplateManager.DeleteTemplate(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, this._selectedKindVO.KindName, backgroundModel.Name);
                this._getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter });
                this.InitLabelModels(this._getLabelKindVOs.Where(g => g.KindName == this._selectedKindVO.KindName).FirstOrDefault());
            }
        }


        #endregion

        #region 打开页事件

        /// <summary>
        /// 打开按钮被点击
        /// </summary>
        /// <param name="sender">BtnOpen</param>
        /// <param name="e"></param>
        private void BtnOpen_OnChecked(object sender, EventArgs e)
        {
            ShowOpenLayout();
        }

        /// <summary>
        /// 显示打开分页布局
        /// </summary>
        private void ShowOpenLayout()
        {
            // Shows the Open panel and selects item 1, the file browser, of the source list.
            // Through listViewOpenFrom_SelectedIndexChanged this hides the history list.
            this.panelNew.Visible = this.btnNew.Checked;
            this.panelOpen.Visible = this.btnOpen.Checked;
            this.panelCloud.Visible = this.btnCloud.Checked;

            this.listViewOpenFrom.Items[1].Selected = true;
            this.listViewOpenFrom.Invalidate();

            // Column headers are passed through GetContorlText each time the layout is shown.
            if (lvFolders.Columns != null)
            {
                for (int i = 0; i < lvFolders.Columns.Count; i++)
                {
                    lvFolders.Columns[i].Text = MultiLanguage.GetContorlText(lvFolders.Columns[i].Text);
                }
            }

            // 初始化文件夹列表
            InitComboxFolderList();

            //加载上次打开文件夹的路径
            string path = ConfigurationManager.AppSettings["LastOpenFolder"];
            // Reopens the folder saved as LastOpenFolder when it still exists. Otherwise it
            // selects combo item 1, the personal documents folder, whose change handler opens it.
            if (!string.IsNullOrEmpty(path) && System.IO.Directory.Exists(path))
            {
                OpenFolder(path);
            }
            else
            {
                this.comboBoxFolder.SelectedIndex = 1;
            }
            this.AcceptButton = btnOk_open;
            this.btnOk_open.Focus();
        }

        /// <summary>
        /// 打开目录
        /// </summary>
        /// <param name="path"></param>
        private void OpenFolder(string path)
        {
            // Sets the current folder and saves it to the exe configuration before listing. If
            // listing then throws, both already point at the failed folder, which is why the
            // double-click handler reopens the previous one.
            this._currentFolderPath = path;

            //保存到配置文件
            try
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings["LastOpenFolder"] != null) config.AppSettings.Settings["LastOpenFolder"].Value = path;
                else config.AppSettings.Settings.Add("LastOpenFolder", path);
                config.Save(ConfigurationSaveMode.Modified);
                // RefreshSection makes the next ConfigurationManager.AppSettings read return the
                // saved value instead of the cached one.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch { }

            // Folders are listed first, then files. Both reuse icons in imageList1 keyed by the
            // icon handle, adding each key only once.
            this.lvFolders.Items.Clear();

            string[] filePaths = System.IO.Directory.GetFiles(path);
            string[] directoryPaths = System.IO.Directory.GetDirectories(path);

            ListViewItem item = null;

            foreach (string directoryPath in directoryPaths)
            {
                if (!System.IO.Directory.Exists(directoryPath)) continue;
                item = new ListViewItem();
                // Each row's Tag is a FileFolderTag of type Folder or File, which the selection
                // and double-click handlers use to tell folders from files.
                item.Tag = new FileFolderTag(ItemType.Folder, directoryPath); 
                var directory = new System.IO.DirectoryInfo(directoryPath);
                item.Text = directory.Name;
                item.SubItems.Add(directory.LastWriteTime.ToString());
                this.lvFolders.Items.Add(item);
                var folderIcon = IconExtractor.GetFolderIcon(directoryPath, true);
            
                if (folderIcon != null)
                {
                    string imageKey = "image-" + folderIcon.Handle.ToString();
                    if (!imageList1.Images.ContainsKey(imageKey))
                    {
                        imageList1.Images.Add(imageKey, folderIcon);
                    }
                    item.ImageKey = imageKey;
                }
            }

            foreach (string filePath in filePaths)
            {
                // Only paths containing .sef or .set are listed. Sizes are whole kilobytes with
                // group separators: 1,500,000 bytes becomes 1464 and shows as 1,464 KB, and any
                // file under 1024 bytes shows 0 KB.
                if(!filePath.Contains(".sef")&&!filePath.Contains(".set")) continue;
                item = new ListViewItem();
                item.Tag = new FileFolderTag(ItemType.File, filePath);
                item.Text = Path.GetFileName(filePath);
                var file = new System.IO.FileInfo(filePath);
                item.SubItems.Add(file.LastWriteTime.ToString());
                var showSize = string.Format("{0:#,0}", file.Length / 1024) + " KB";
                item.SubItems.Add(showSize);
                this.lvFolders.Items.Add(item);
                var fileIcon = IconExtractor.GetFileIcon(filePath);
                if (fileIcon != null)
                {
                    string imageKey = "image-" + fileIcon.Handle.ToString();
                    if (!imageList1.Images.ContainsKey(imageKey))
                    {
                        imageList1.Images.Add(imageKey, fileIcon);
                    }
                    item.ImageKey = imageKey;
                }
            }
            // Selects the folder in the combo, adding an entry when it is not one of the preset
            // ones.
            LinkageComboBoxFolder(path);
        }

        /// <summary>
        /// 加载最近使用的文件
        /// </summary>
        private void LoadHistory()
        {

            // Reads the history paths, keeps .sef and .set names and skips files that no longer
            // exist. It fills lvHistory the same way OpenFolder fills lvFolders.
            this.lvHistory.Items.Clear();
            string[] filePaths = Utils.HistoryManager.GetHistoryFiles();

            ListViewItem item = null;
            foreach (string FilePath in filePaths)
            {
                if (!FilePath.Contains(".sef") && !FilePath.Contains(".set")) continue;
                item = new ListViewItem();
                item.Tag = new FileFolderTag(ItemType.File, FilePath);
                item.Text = Path.GetFileName(FilePath);
                var file = new System.IO.FileInfo(FilePath);
                if (!file.Exists) continue;
                item.SubItems.Add(file.LastWriteTime.ToString());
                var showSize = string.Format("{0:#,0}", file.Length / 1024) + " KB";
                item.SubItems.Add(showSize);
                this.lvHistory.Items.Add(item);
                var fileIcon = IconExtractor.GetFileIcon(FilePath);
                if (fileIcon != null)
                {
                    string imageKey = "image-" + fileIcon.Handle.ToString();
                    if (!imageList1.Images.ContainsKey(imageKey))
                    {
                        imageList1.Images.Add(imageKey, fileIcon);
                    }
                    item.ImageKey = imageKey;
                }
            }
        }

        /// <summary>
        /// 联动下拉框文件夹
        /// </summary>
        private void LinkageComboBoxFolder()
        {
            LinkageComboBoxFolder(_currentFolderPath);
        }

        /// <summary>
        /// 与子文件夹联动改变比较框文件夹
        /// </summary>
        /// <param name="path"></param>
        private void LinkageComboBoxFolder(string path)
        {
            // Paths are compared after NormalizeFolderPath and without regard to case, so
            // C:\Labels\ and c:\labels match the same combo entry. An unmatched folder is appended
            // with its own name as alias.
            if (string.IsNullOrEmpty(path)) return;
            if (!System.IO.Directory.Exists(path)) return;
            var comNormalized = NormalizeFolderPath(path);
            int index = -1;
            for (int i = 0; i < this.comboBoxFolder.Items.Count; i++)
            {
                ComboBoxExItem boxItem = this.comboBoxFolder.Items[i] as ComboBoxExItem;
                var tagF = boxItem?.Tag as FileFolderTag;
                if (tagF != null && string.Equals(NormalizeFolderPath(tagF.Path), comNormalized, StringComparison.OrdinalIgnoreCase))
                {
                    index = i;
                    break;
                }
            }
            if (index < 0)
            {
                var folder = new System.IO.DirectoryInfo(path);
                var tag = new FileFolderTag(ItemType.Folder, path, folder.Name);
                var item = new ComboBoxExItem(tag.AliasName);
                this.AddComboBoxFolderIcon(item, tag);
                item.Tag = tag;
                index = this.comboBoxFolder.Items.Add(item);
            }
            // _linkingFolder is raised around the programmatic selection so
            // comboBoxFolder_SelectedIndexChanged returns early instead of opening the folder
            // again. The finally block lowers it even if the selection throws.
            try
            {
                this._linkingFolder = true;
                this.comboBoxFolder.SelectedIndex = index;
            }
            finally
            {
                this._linkingFolder = false;
            }
        }

        /// <summary>
        /// Trims whitespace and strips trailing slashes while the text is longer than three
        /// characters. D:\Work\\ becomes D:\Work, but a drive root such as C:\ keeps its separator.
        /// </summary>
        private static string NormalizeFolderPath(string path)
        {
            var p = path.Trim();
            while (p.Length > 3 && (p.EndsWith("\\") || p.EndsWith("/")))
                p = p.Substring(0, p.Length - 1);
            return p;
        }

        /// <summary>
        /// listview标签改变后改变下拉框的文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A single selected file fills the name box and the preview. Folders are entered only
            // on double-click.
            if (this.lvFolders.SelectedItems.Count == 1)
            {
                ListViewItem item = this.lvFolders.SelectedItems[0];
                FileFolderTag tag = item.Tag as FileFolderTag;
                if (tag.ItemType == ItemType.File)
                {
                    this.tbFileName.Text = Path.GetFileName(tag.Path);
                    ShowFilePreview(tag.Path);
                }
            }
            
        }

        /// <summary>
        /// 选中列表项双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewFolders_DoubleClick(object sender, EventArgs e)
        { 
            if (this.lvFolders.SelectedItems.Count == 1)
            {
                ListViewItem item = this.lvFolders.SelectedItems[0];
                FileFolderTag tag = item.Tag as FileFolderTag;
                if (tag.ItemType == ItemType.Folder)
                {
                    // The previous folder is remembered so that, if opening the new one throws
                    // (for example on access denied), the message is shown and the old listing is
                    // restored.
                    var tempPath = this._currentFolderPath;
                    try
                    {
                        this.OpenFolder(tag.Path);
                        //设置下拉框
                        LinkageComboBoxFolder();
                    }
                    catch(Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                        this.OpenFolder(tempPath);
                    }
                }
                // Double-clicking a file fills the name box and closes with OK. FormClosing then
                // checks that the file exists.
                if (tag.ItemType == ItemType.File)
                {
                    this.tbFileName.Text = Path.GetFileName(tag.Path);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// lvHistory表单项点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the file name and previews the path taken from the text form of the item's
            // Tag.
            if (this.lvHistory.SelectedItems.Count == 1)
            {
                ListViewItem item = this.lvHistory.SelectedItems[0];
                this.tbFileName.Text = Path.GetFileName(item.Text);
                ShowFilePreview(item.Tag.ToString());
            }
        }

        /// <summary>
        /// 上一级文件夹按钮被点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbUp_Click(object sender, EventArgs e)
        {
            //返回上级文件
            DirectoryInfo directory = new DirectoryInfo(_currentFolderPath);
            // DirectoryInfo.Parent is null at a drive root, where the button does nothing.
            if (directory.Parent != null)
            {
                var path = directory.Parent.FullName;
                this.OpenFolder(path);
            }
        }

        /// <summary>
        /// 添加文件图标到下拉框
        /// </summary>
        /// <param name="item"></param>
        /// <param name="tag"></param>
        private void AddComboBoxFolderIcon(ComboBoxExItem item, FileFolderTag tag)
        {
            // Uses the shell file icon for the folder path and stores its index in imageList1 on
            // the combo item.
            Icon icon = IconExtractor.GetFileIcon(tag.Path);
            if (icon != null)
            {
                string imageKey = "image-" + icon.Handle.ToString();
                if (!imageList1.Images.ContainsKey(imageKey))
                {
                    imageList1.Images.Add(imageKey, icon);
                }
                item.ImageIndex = imageList1.Images.IndexOfKey(imageKey);
            }
        }

        /// <summary>
        /// 路径变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made by LinkageComboBoxFolder and an empty selection. A user choice
            // opens the chosen folder.
            if (this._linkingFolder) return;
            if (comboBoxFolder.SelectedItem == null) return;
            ComboBoxExItem item = (ComboBoxExItem)this.comboBoxFolder.SelectedItem;
            FileFolderTag tag = (FileFolderTag)item.Tag;
            this.OpenFolder(tag.Path);
        }

        /// <summary>
        /// listview项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewOpenFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewOpenFrom.SelectedItems.Count == 0) return;

            // Item 0 brings the history list to the front, disables the name box because the
            // history selection supplies the file, and reloads the history. Item 1 hides the
            // history list for normal browsing.
            if (listViewOpenFrom.Items[0].Selected)
            {
                lvHistory.Visible = true;
                tbFileName.Enabled = false;
                lvHistory.BringToFront();
                if (lvFolders.Columns != null)
                {
                    for (int i = 0; i < lvFolders.Columns.Count; i++)
                    {
                        lvFolders.Columns[i].Text = MultiLanguage.GetContorlText(lvFolders.Columns[i].Text);
                    }
                }
                LoadHistory();
            }
            //选择了我的电脑
            if (listViewOpenFrom.Items[1].Selected)
            {
                lvHistory.Visible = false;
                tbFileName.Enabled = true;
            }

        }
        /// <summary>
        /// 标签列表双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewLabelList_DoubleClick(object sender, EventArgs e)
        {
            // Double-click accepts the current template selection; FormClosing still validates it.
            this.DialogResult = DialogResult.OK;
        }

        private void lvHistory_DoubleClick(object sender, EventArgs e)
        {
            // Double-click accepts the selected history entry; FormClosing still requires a
            // selection.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 用于显示预览的项目
        /// </summary>
        ProjectVO _projectVO;

        /// <summary>
        /// 显示文件预览
        /// </summary>
        /// <param name="fileName"></param>
        void ShowFilePreview(string fileName)
        {
            // Resets the preview project first so a failed read paints nothing. A missing or empty
            // file previews a blank project for the main form's printer.
            _projectVO = null;
            try
            {
                string str = "";
                if (File.Exists(fileName))
                {
                    str = File.ReadAllText(fileName);
                    if (str.Contains("ZalteRio."))
                    {
                        str = str.Replace("ZalteRio.", "Vellevia.");
                    }
                }
                if (!string.IsNullOrEmpty(str))
                {
                    _projectVO = JsonConvert.DeserializeObject<ProjectVO>(str);
                }
                else
                {
                    _projectVO = ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = MainForm.Instance._currentPrinter }, null, null, "");
                }
            }
            catch (Exception)
            {
            }
            panelPreview.Invalidate();
        }

        /// <summary>
        /// 选中文件预览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            // Draws the opened page of the preview project. drawArea1 builds the page background
            // from the project's page model, DPI and series, then each item is deserialized and
            // drawn into a bitmap the size of the paper bounds.
            if (_projectVO == null) return;

            Graphics g = e.Graphics;
            PageVO page = _projectVO.Pages[_projectVO.OpenedPageIndex];
            drawArea1.PageModel = _projectVO.PageModel;
            drawArea1.DPI = _projectVO.DPI;
            drawArea1.PrinterSerie = _projectVO.PrinterSerie;
            drawArea1.BuildPageBackground(false);
            Rectangle availableBound = drawArea1.PageBackground.PaperAvailableBounds;
            Rectangle bound = drawArea1.PageBackground.PaperBounds;
            Rectangle clipRect = e.ClipRectangle;
            try
            {
                Bitmap bit = new Bitmap(bound.Width, bound.Height);
                Graphics gBit = Graphics.FromImage(bit);
                // Shifts drawing by the paper origin, so the point at PaperBounds.X, PaperBounds.Y
                // lands on pixel 0,0 of the bitmap.
                gBit.TranslateTransform(-bound.X, -bound.Y);

                // Counts down from 1000 and stops once the counter drops below zero, so at most
                // 1001 items are drawn for a crowded page.
                int i = 1000;
                foreach (DrawItemVO item in page.Items)
                {
                    // Resolves the class name against the Vellevia.Libcore assembly. Names that do
                    // not resolve, or are not DrawObject types, are skipped instead of failing the
                    // preview.
                    Type type = Type.GetType(item.ClassName + ",Vellevia.Libcore");
                    if (type == null || !typeof(DrawObject).IsAssignableFrom(type)) continue;
                    // Deserialized with the form's settings, which honour embedded type names
                    // through the draw-item binder. GDI resources are released right after
                    // drawing.
                    DrawObject obj = (DrawObject)JsonConvert.DeserializeObject(item.Json, type, jsonSerializerSettings);
                    obj.DrawPreview(gBit);
                    obj?.ReleaseGdiResources();
                    i--;
                    if (i < 0)
                    {
                        break;
                    }
                }
                gBit.Dispose();
        
                // Fits the bitmap into the clip rectangle while keeping its aspect ratio, and
                // centres it on the other axis. Example: a 400×200 bitmap in a 300×300 area is
                // relatively wider, so it is scaled to 300×150 and moved (300-150)/2 = 75 down.
                if ((bit.Width * 1.0f / bit.Height) > (clipRect.Width * 1.0f / clipRect.Height))
                {
                    int w = clipRect.Width;
                    int h = (int)((bit.Height * clipRect.Width) * 1.0f / bit.Width);
                    Bitmap scaled = new Bitmap(bit, w, h);
                    var offset = (clipRect.Height - scaled.Height) / 2f;
                    // Width and height are reduced by one so the black border is drawn inside the
                    // scaled area.
                    Rectangle r= new Rectangle(clipRect.X, (int)(clipRect.Y +offset), scaled.Width - 1, scaled.Height - 1);
                    g.FillRectangle(Brushes.White, r);
                    g.DrawImage(scaled, r);
                    g.DrawRectangle(Pens.Black, r);
                    scaled.Dispose();
                }
                else
                {
                    // Relatively taller bitmaps fill the height and are centred horizontally. A
                    // 200×400 bitmap in a 300×300 area becomes 150×300 and moves 75 to the right.
                    int w = (int)(bit.Width * clipRect.Height * 1.0f / bit.Height);
                    int h = clipRect.Height;
                    Bitmap scaled = new Bitmap(bit, w, h);
                    var offset = (clipRect.Width - scaled.Width) / 2f;
                    Rectangle r = new Rectangle((int)(clipRect.X + offset), clipRect.Y, scaled.Width- 1, scaled.Height - 1);
                    g.FillRectangle(Brushes.White, r);
                    g.DrawImage(scaled, r);
                    g.DrawRectangle(Pens.Black, r);
                    scaled.Dispose();
                }
         
                bit.Dispose();
            }
            catch (Exception)
            {
            }

        }

        #endregion

        /// <summary>
        /// Finds a child of the main MDI window whose CurrentOpenedFileName equals the path by
        /// exact, case-sensitive string comparison. Null means the file is not open.
        /// </summary>
        PaintDocument IsOpen(string filepath)
        {
            foreach (PaintDocument paintDocument in MainForm.Instance.MdiChildren)
            {
                if (paintDocument.CurrentOpenedFileName == filepath)
                {
                    return paintDocument;
                }
            }
            return null;
        }

        #region 云端事件

        /// <summary>
        /// 云端按钮被点击
        /// </summary>
        /// <param name="sender">BtnCloud</param>
        /// <param name="e"></param>
        private void BtnCloud_OnChecked(object sender, EventArgs e)
        {
            ShowCloudLayout();
        }

        /// <summary>
        /// 显示云端布局
        /// </summary>
        private void ShowCloudLayout()
        {
            // Shows the cloud panel and reapplies the language texts to the form.
            this.panelNew.Visible = this.btnNew.Checked;
            this.panelOpen.Visible = this.btnOpen.Checked;
            this.panelCloud.Visible = this.btnCloud.Checked;

            LoginCloud();

            string l;
            Vellevia.LibCore.MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out l);
        }

        void LoginCloud()
        {
        }
        #endregion
        #region 初始化
        /// <summary>
        /// 初始化打印机下拉框	
        /// </summary>
        private void InitPrinterList()
        {
            // Probes devices in a fixed order: plain USB, then HID, then OEM. A type of 0 means no
            // device on that path, and the first nonzero type decides the series. A nonzero type
            // that matches no check leaves _currentPrinter unchanged.
            var devType = UsbCtrlFunc.GetDevType(UsbCtrlFunc.GetFirstDevPath());
            if (devType != 0)
            {
                if (UsbCtrlFunc.IsLCP(devType))
                {
                    _currentPrinter = PrinterSeries.LCP;
                }
                else if (UsbCtrlFunc.IsLP(devType))
                {
                    _currentPrinter = PrinterSeries.T3S;
                }
                else if (UsbCtrlFunc.IsMP(devType))
                {
                    _currentPrinter = PrinterSeries.MP;
                }
                else if (UsbCtrlFunc.IsSP(devType))
                {
                    _currentPrinter = PrinterSeries.T3;
                }
                else if (UsbCtrlFunc.IsTP(devType))
                {
                    _currentPrinter = PrinterSeries.TP;
                }
                else if (UsbCtrlFunc.IsTP2000(devType))
                {
                    _currentPrinter = PrinterSeries.TP2000;
                }
            }

            if (devType == 0)
            {
                devType = UsbCtrlFunc.GetDevType(HidUsbCtrlFunc.GetFirstDevPath());
                if (devType != 0)
                {
                    // Within the T5080 family, types 5001 to 5003 and MP5056 types map to T5000S,
                    // 5004 to Z5080, 8001 and 8002 to T8001, and 8003 to T8003. Any other T5080
                    // type maps to T5S.
                    if (UsbCtrlFunc.IsT5080(devType))
                    {
                        if (devType == 5001 || devType == 5002 || devType == 5003 || UsbCtrlFunc.IsMP5056(devType))
                        {
                            _currentPrinter = PrinterSeries.T5000S;
                        }
                        else if (devType == 5004)
                        {
                            _currentPrinter = PrinterSeries.Z5080;
                        }
                        else if(devType == 8001 || devType == 8002)
                        {
                            _currentPrinter = PrinterSeries.T8001;
                        }
                        else if (devType == 8003)
                        {
                            _currentPrinter = PrinterSeries.T8003;
                        }
                        else
                        {
                            _currentPrinter = PrinterSeries.T5S;
                        }
                    }
                    else if(UsbCtrlFunc.IsG_DPI_200(devType))
                    {
                        _currentPrinter = PrinterSeries.G_DPI_200;
                    }
                    else if(UsbCtrlFunc.IsG_DPI_300(devType))
                    {
                        _currentPrinter = PrinterSeries.G_DPI_300;
                    }
                }
            }
            if (devType == 0)
            {
                devType = UsbCtrlFunc.GetDevType(OEMUsbCtrlFunc.GetFirstDevPath());
                if (devType != 0)
                {
                    if (UsbCtrlFunc.IsBPDPI200(devType))
                    {
                        _currentPrinter = PrinterSeries.BP_DPI_200;
                    }
                    else if(UsbCtrlFunc.IsBPDPI300(devType))
                    {
                        _currentPrinter = PrinterSeries.BP_DPI_300;
                    }
                    else if (UsbCtrlFunc.IsBPDPI600(devType))
                    {
                        _currentPrinter = PrinterSeries.BP_DPI_600;
                    }
                    else if (UsbCtrlFunc.IsMP50_DPI_200(devType)) 
                    {
                        _currentPrinter = PrinterSeries.MP50_DPI_200;
                    }
                    else if (UsbCtrlFunc.IsMP50_DPI_300(devType))
                    {
                        _currentPrinter = PrinterSeries.MP50_DPI_300;
                    }

                    else if (UsbCtrlFunc.IsKP_DPI_200(devType))
                    {
                        _currentPrinter = PrinterSeries.KP_DPI_200;
                    }
                    else if (UsbCtrlFunc.IsKP_DPI_300(devType))
                    {
                        _currentPrinter = PrinterSeries.KP_DPI_300;
                    }
                }
            }
            // Fills the combo with every known series and selects the one that IsSamePrinterSerie
            // matches to the detected series, or else the first. That selection raises
            // cbPrinters_SelectedIndexChanged, which overwrites _currentPrinter with the combo's
            // series and builds the kinds.
            _printerSeries = PrinterManager.GetPrinterSeries();

            this.cbPrinters.Items.Clear();
            this.cbPrinters.Items.AddRange(this._printerSeries.ToArray());

            foreach (var item in this._printerSeries)
            {
                if (PrinterManager.IsSamePrinterSerie(_currentPrinter, item.PrinterSerie))
                {
                    this.cbPrinters.SelectedItem = item;
                    break;
                }
            }
            if (this.cbPrinters.SelectedItem == null)
            {
                this.cbPrinters.SelectedItem = this._printerSeries[0];
            }
        }

        /// <summary>
        /// 绑定左侧按钮事件
        /// </summary>
        private void InitLeftButtonEvents()
        {
            // Each of the three handlers shows the panel of whichever left button is checked.
            this.btnNew.CheckedChanged += BtnNew_OnChecked;
            this.btnOpen.CheckedChanged += BtnOpen_OnChecked;
            this.btnCloud.CheckedChanged += BtnCloud_OnChecked;
        }

        /// <summary>
        /// 初始化文件夹下拉框集合
        /// </summary>
        private void InitComboxFolderList()
        {
            try
            {
                // Rebuilds the combo in a fixed order: the desktop at index 0, personal documents
                // at index 1 (the fallback ShowOpenLayout selects), then every ready drive
                // labelled as volume label plus drive letter, such as Data(D:).
                this.comboBoxFolder.Items.Clear();

                string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                FileFolderTag tag = new FileFolderTag(ItemType.Folder, path, MultiLanguage.GetContorlText("桌面"));
                ComboBoxExItem item = new ComboBoxExItem(tag.AliasName);
                AddComboBoxFolderIcon(item, tag);
                item.Tag = tag;
                this.comboBoxFolder.Items.Add(item);

                path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                tag = new FileFolderTag(ItemType.Folder, path, MultiLanguage.GetContorlText("我的文档"));
                item = new ComboBoxExItem(tag.AliasName);
                AddComboBoxFolderIcon(item, tag);
                item.Tag = tag;
                this.comboBoxFolder.Items.Add(item);

                var strs = System.Environment.GetLogicalDrives();

                System.IO.DriveInfo[] drives = DriveInfo.GetDrives();
                foreach (var drive in drives)
                {
                    // Drives that are not ready, such as an empty optical drive, are skipped
                    // because their volume label cannot be read.
                    if (!drive.IsReady) continue;
                    tag = new FileFolderTag(ItemType.Folder, drive.RootDirectory.ToString());
                    tag.AliasName = drive.VolumeLabel + "(" + drive.Name.Replace("\\", "") + ")";
                    item = new ComboBoxExItem(tag.AliasName);
                    AddComboBoxFolderIcon(item, tag);
                    item.Tag = tag;
                    this.comboBoxFolder.Items.Add(item);
                }
            }
            catch { }
        }

        /// <summary>
        /// 初始化模板标签
        /// </summary>
        /// <param name="vo"></param>
        private void InitLabelModels(LabelKindVO vo)
        {
            if (lvLabelKinds.SelectedItems.Count > 0 && lvLabelKinds.SelectedItems[0].ImageKey =="DIY.png")
            { 
                lvLabelModels.Visible = false;
            }
            lvLabelModels.Visible = true;
            lvLabelModels.Items.Clear();
            //显示最近文件
            if ((vo.KindName.Equals("最近文件") || vo.KindName.Equals(MultiLanguage.GetContorlText("最近文件")))&& isRecentFile)
            {
                // For the recent-files kind, a single tile with a null Tag is added only when
                // InitLabelKinds found a thumbnail. FormClosed opens the recent file for this
                // tile.
                ListViewItem item1 = new ListViewItem();
                item1.ImageKey = MultiLanguage.GetContorlText("最近文件") + ".png";
                item1.Text = MultiLanguage.GetContorlText("最近文件");
                item1.Tag = null;
                this.lvLabelModels.Items.Add(item1);
            }

            // In the custom kind 自定义, the new-DIY tile is inserted at position 0 and tagged with
            // the first page model of the first kind in the list. FormClosed builds the fresh
            // project from that model.
            if (lvLabelKinds.SelectedItems[0].ImageKey == "DIY.png" && vo.KindName.Equals("自定义"))
            {
                ListViewItem item = new ListViewItem();
                item.ImageKey = "新建DIY.png";
                item.Text =MultiLanguage.GetContorlText("新建DIY");
                LabelKindVO labelKindVO = lvLabelKinds.Items[0].Tag as LabelKindVO;
                item.Tag = labelKindVO.PageModels[0];
                this.lvLabelModels.Items.Insert(0, item);

            }
         
            for (int i = 0; i < vo.PageModels.Count; i++)
            {
                var pageModelData = vo.PageModels[i];
                ListViewItem item = new ListViewItem();
                // Template images default to 普通标签.png. Custom kinds show Name and fall back to
                // Text; other kinds show Text and fall back to Name.
                item.ImageKey = string.IsNullOrEmpty(pageModelData.ImageKey) ? "普通标签.png" : pageModelData.ImageKey;
                if (vo.KindName.Equals("自定义") || vo.KindName.Equals(MultiLanguage.GetContorlText("自定义")))
                {
                    item.Text = string.IsNullOrEmpty(pageModelData.Name) ?pageModelData.Text: pageModelData.Name;
                }
                else
                {
                    item.Text = string.IsNullOrEmpty(pageModelData.Text) ? pageModelData.Name : pageModelData.Text;
                }
                item.Tag = pageModelData;
                this.lvLabelModels.Items.Add(item);

                // An image missing from the image list is loaded from resources by its key, once.
                // A failed load leaves the item without an image.
                if (imageListLabelModels.Images.IndexOfKey(item.ImageKey) < 0)
                {
                    try
                    {
                        imageListLabelModels.Images.Add(item.ImageKey,CommonUtil.ReadImageFromResources(item.ImageKey));
                    }
                    catch { }
                }
            }

            // With a template id, the item whose model has that id is selected and scrolled into
            // view, skipping tiles with a null Tag. Without one, the first item is selected.
            if (!string.IsNullOrEmpty(_templateId))
            {

                for (int i = 0; i < lvLabelModels.Items.Count; i++)
                {
                    if (lvLabelModels.Items[i].Tag == null)
                    {
                        continue;
                    }
                    else if (_templateId.Equals((lvLabelModels.Items[i].Tag as PageModelData).ID))
                    {
                        lvLabelModels.Items[i].Selected = true;
                        lvLabelModels.Focus();
                        lvLabelModels.EnsureVisible(lvLabelModels.Items[i].Index);
                        break;
                    }
                }
            }
            else
            {
                if (lvLabelModels.Items.Count > 0)
                {
                    lvLabelModels.Items[0].Selected = true;
                    lvLabelModels.Focus();
                }
            }
        }
        /// <summary>
        /// 初始化标签分类
        /// </summary>
        private void InitLabelKinds()
        {
            // Rebuilds the kind list in order: built-in kinds for the series, then custom kinds
            // when the series allows them, then recent-file kinds. The whole build is inside a try
            // whose catch swallows errors.
            this.lvLabelKinds.Items.Clear();
            
                try
                {
                    string editionModel = "";
                    string editionFlag = "";
                    List<string> editionAuthCode;
                    // The device's edition model, flag and authorisation codes are read and passed
                    // to GetLabelKinds, and null kinds are dropped from the result.
                    UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, out editionModel, out editionFlag, out editionAuthCode);
                   List<LabelKindVO> labelKindVOs = PrinterManager.GetLabelKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, true, editionModel, editionFlag, editionAuthCode);
                   labelKindVOs = labelKindVOs != null ? labelKindVOs.Where(g => g != null).ToList() : labelKindVOs;
                   foreach (LabelKindVO labelKindVO in labelKindVOs)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = MultiLanguage.GetContorlText(labelKindVO.KindName);
                        // For the R5 series in a non-Chinese language, the translated name General
                        // is shown as Label.
                        if(MultiLanguage.DefaultLanguage!= "Chinese" && _currentPrinter ==PrinterSeries.R5)
                        {
                            if(item.Text== "General") item.Text = "Label";
                            if (item.Text == "Plate") item.Text = "Plate";
                        }
                        item.ImageKey = string.IsNullOrEmpty(labelKindVO.ImageKey) ? "20x20_普通标签.png" : labelKindVO.ImageKey;
                        // 特价标签 gets a tooltip, which lvLabelKinds_SelectedIndexChanged shows as a
                        // label.
                        if (labelKindVO.KindName.Equals("特价标签"))
                        {
                            item.ToolTipText = MultiLanguage.GetContorlText("注：特价标签含随机赠送标签，请在此页手动选择对应的模板");
                        }
                        else if(labelKindVO.KindName.Equals("常用标签") && (_currentPrinter == PrinterSeries.TP || _currentPrinter == PrinterSeries.TP2000 || _currentPrinter == PrinterSeries.TP300)){
                            // For 常用标签 on TP, TP2000 and TP300, each common template id is looked
                            // up and inserted at the front unless a model with that ID is already
                            // there, so repeated builds add no duplicates. With ids A then B, the
                            // list starts B, A.
                            List<string> datas = TemplateManager.GetCommonTemplate(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, out _);

                            if (datas != null)
                            {
                                foreach (var item2 in datas)
                                {
                                    var g =PrinterManager.GetLabelKind(item2,new PrinterSerieVO() { PrinterSerie = _currentPrinter });
                                    if (g != null && !labelKindVO.PageModels.Exists(x => x.ID.Equals(g.ID)))
                                    {
                                        labelKindVO.PageModels.Insert(0, g);
                                    }
                                }
                            }
                        }
                        item.Tag = labelKindVO;
                        this.lvLabelKinds.Items.Add(item);
                    }
                    // Custom kinds are offered for every series except TP, TP2000, TP300, Ppout,
                    // T3, KP_DPI_200 and KP_DPI_300. G_DPI_200 and G_DPI_300 are named explicitly
                    // as allowed.
                    if ((_currentPrinter != PrinterSeries.TP && _currentPrinter != PrinterSeries.TP2000 && _currentPrinter != PrinterSeries.TP300 &&
                _currentPrinter != PrinterSeries.Ppout && _currentPrinter != PrinterSeries.T3  && _currentPrinter != PrinterSeries.KP_DPI_200  &&
                _currentPrinter != PrinterSeries.KP_DPI_300) || _currentPrinter == PrinterSeries.G_DPI_200 || _currentPrinter == PrinterSeries.G_DPI_300)
                    {
                        this.imageListLabelModels.Images.Add("新建DIY.png", Properties.Resources._AddDIY);

                        var templateKinds = TemplateManager.GetTemplateKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter });
                       //增加默认加载自定义文件夹
                        if (templateKinds == null||templateKinds.Count==0)
                        {
                            // When the series has no custom folder yet, 自定义 is created and the
                            // kinds are reloaded. If creation fails, a warning is shown and the
                            // method returns before the recent-file kinds and the default
                            // selection.
                            bool isSuccess = TemplateManager.AddTemplateFolder(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, "自定义");
                            if (isSuccess)
                            {
                                templateKinds = TemplateManager.GetTemplateKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter });
                            }
                            else
                            {
                                MessageBox.Show(this, MultiLanguage.GetContorlText("该分类名称已存在，不可重复创建！"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                                return;
                            }

                        }

                        if (templateKinds != null)
                        {
                            foreach (LabelKindVO templateKind in templateKinds)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = MultiLanguage.GetContorlText(templateKind.KindName);
                                // Every custom kind uses the DIY.png image, which the rest of the
                                // form uses to tell custom kinds from built-in ones.
                                item.ImageKey = @"DIY.png";
                                item.Tag = templateKind;
                                this.lvLabelKinds.Items.Add(item);
                            }
                        }
                        // The add and delete pictures stay hidden in both branches.
                        ptbDelDIY.Visible = false;
                        ptbNew.Visible = false;                    
                    }
                    else
                    {
                        //删除模板按钮不显示
                        ptbDelDIY.Visible = false;
                        ptbNew.Visible = false;
                    }
                    // isRecentFile becomes true only when RecentFiles\<series> holds a thumbnail
                    // named after the localized recent-files name. That image is then registered
                    // in the template image list.
                    var _templateKinds = TemplateManager.GetRecentTemplateKinds();
                    if (_templateKinds != null)
                    {
                        isRecentFile = false;
                        string recentDir = Application.StartupPath + @"\templates\RecentFiles\" + _currentPrinter;
                        if (System.IO.Directory.Exists(recentDir))
                        {
                            string[] filePaths = System.IO.Directory.GetFiles(recentDir, MultiLanguage.GetContorlText("最近文件") + ".png");
                            if (filePaths.Length != 0)
                            {
                                this.isRecentFile = true;
                                this.imageListLabelModels.Images.Add(MultiLanguage.GetContorlText("最近文件") + ".png", Image.FromFile(filePaths[0]));
                            }
                        }
                        foreach (LabelKindVO templateKind in _templateKinds)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = MultiLanguage.GetContorlText(templateKind.KindName);
                            item.ImageKey = @"最近文件.png";
                            item.Tag = templateKind;
                            this.lvLabelKinds.Items.Add(item);
                        }
                    }
                    //如果没有选中任何一个,默认选中第一个
                    if(this.lvLabelKinds.Items.Count>0) this.lvLabelKinds.Items[0].Selected =true;
                    // The first kind is selected by default. With a template id, the kind name
                    // found by GetLabelKind is localized and compared with the item texts, and a
                    // match is selected and sets isReadSuccessed.
                    if (!string.IsNullOrEmpty(_templateId))
                    {
                        string kindName = "";
                        PrinterManager.GetLabelKind(_templateId,new PrinterSerieVO() { PrinterSerie = _currentPrinter },ref kindName, ref _selectLabel);
                        for (int i = 0; i < this.lvLabelKinds.Items.Count; i++)
                        {
                            if (MultiLanguage.GetContorlText(kindName) == this.lvLabelKinds.Items[i].Text)
                            {
                                this.lvLabelKinds.Items[i].Selected = true;
                                this.isReadSuccessed = true;
                                break;
                            }
                        }
                    }

                }
                catch
                {
                }
        }

        /// <summary>
        /// 云同步backgroundWorker处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerSaveCloud_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// 云同步完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backgroundWorkerSaveCloud_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the loading indicator and shows any non-empty result text from the worker.
            this.ptbLoging.Visible = false;
            if (e.Result != null && !string.IsNullOrEmpty(e.Result.ToString()))
            {
                MessageBox.Show(e.Result.ToString());
            }
        }

        /// <summary>
        /// 设置打印机下拉框模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrinters_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is -1 when the combo draws its edit area with no item, so nothing is
            // drawn.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground(); //使用父控件背景颜色
            e.DrawFocusRectangle(); //当ComboBox获得焦点时，在ComboBoxItem上加上焦点矩形框
            //获取每个Item的垂直平方向的起始点，使其处于垂直居中状态
            int iY = (int)e.Graphics.MeasureString(cbPrinters.Items[e.Index].ToString(), e.Font).Height;
            // Centres the text vertically. With ItemHeight 24 and a measured height of 17, the top
            // offset is (24-17)/2 = 3 in integer division; the text also starts 4 pixels in from
            // the left.
            var textPos = new Point(e.Bounds.X + 4, e.Bounds.Y + (cbPrinters.ItemHeight - iY) / 2);

            //设置颜色字体展示
            e.Graphics.DrawString(cbPrinters.Items[e.Index].ToString(), e.Font,
           Brushes.Black, textPos);
        }

        /// <summary>
        /// 模板code模糊查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void customCodeSearch_SearchClick(object sender, EventArgs e)
        {
            try
            {
                var _pageTemplatePath = "";
                var tempFilePath = "";
                // Picks the template index file and custom folder by series. T5000S, TP300, T8001
                // and Ppout share T50Plus, T5S uses T50, and the two BP series use their own
                // folders. Path.GetDirectoryName passes the parent of custom, which is the series
                // folder.
                if (_currentPrinter == PrinterSeries.T5000S || _currentPrinter == PrinterSeries.TP300 || _currentPrinter == PrinterSeries.T8001 || _currentPrinter == PrinterSeries.Ppout)
                {
                    tempFilePath = Application.StartupPath + @"\templates\DIY\T50Plus\templates.json";
                    _pageTemplatePath = Application.StartupPath + @"\templates\DIY\T50Plus\custom";
                }
                else if (_currentPrinter == PrinterSeries.T5S)
                {
                    tempFilePath = Application.StartupPath + @"\templates\DIY\T50\templates.json";
                    _pageTemplatePath = Application.StartupPath + @"\templates\DIY\T50\custom";
                }
                else if (_currentPrinter == PrinterSeries.BP_DPI_300)
                {
                    tempFilePath = Application.StartupPath + @"\templates\DIY\BP_DPI_300\templates.json";
                    _pageTemplatePath = Application.StartupPath + @"\templates\DIY\BP_DPI_300\custom";
                }
                else if (_currentPrinter == PrinterSeries.BP_DPI_200)
                {
                    tempFilePath = Application.StartupPath + @"\templates\DIY\BP_DPI_200\templates.json";
                    _pageTemplatePath = Application.StartupPath + @"\templates\DIY\BP_DPI_200\custom";
                }

                PageModelData selectedPageModel = MainForm.Instance.LoadSystemTemplate(customCodeSearch.InputText, "自定义", tempFilePath, Path.GetDirectoryName(_pageTemplatePath), _currentPrinter);
                // When the search finds a template, its id becomes _templateId and the kind
                // selection handler reruns, so InitLabelModels selects the found template. The
                // handler is called with a null sender and null args, which it does not read.
                if (selectedPageModel != null)
                {
                    this._templateId = selectedPageModel.ID;
                    this.lvLabelKinds_SelectedIndexChanged(null, null);
                }
            }
            catch { }
        }


        /// <summary>
        /// 根据不同打印信息显示不同的工具条
        /// </summary>
        /// <param name="document"></param>
        private void InitPaintDocumentTools(PaintDocument document)
        {  
            // The purchase and element-print buttons are hidden in every language. Array
            // configuration is shown only when the language is Chinese.
            if(MultiLanguage.DefaultLanguage != "Chinese")
            {
                document.tsbPurchase.Visible = false;
                document.tsbIsElementPrint.Visible = false;
                document.tsbArrayConfig.Visible = false;
            }
            else
            {
                document.tsbPurchase.Visible = false;
                document.tsbArrayConfig.Visible = true;
                document.tsbIsElementPrint.Visible = false;
            } 
        }

        #endregion
    }
}
