/*
 * Runs the start dialog that either creates a label project from a printer's template catalogue or
 * opens a saved .sef/.set file, and builds the matching PaintDocument in the main window once the
 * dialog closes with OK. Load detects or picks a printer, and changing the printer combo rebuilds
 * the kind list. Selecting a kind fills the model list and, for user template folders, wires the
 * rename, delete, move and update menu. The open side browses folders or the history list and
 * previews a file through an off-screen DrawArea. FormClosing refuses OK without a valid
 * selection, and FormClosed creates or opens the document and, for some HID printers, writes tape
 * data to the device.
 */
using Newtonsoft.Json;
using VelnoTix.EditorObjects;
using VelnoTix.Properties;
using VelnoTix.Utils;
using Vellevia.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.LibCore.ApiClient;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using static Vellevia.UsbDev.UsbCtrlFunc;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;
using Image = System.Drawing.Image;

namespace VelnoTix.DialogForms
{
    public partial class ProjectOperationForm : Form
    {
        /// <summary>
        /// Set true when the chosen model is the "新建DIY" placeholder or when the update menu item
        /// closes the dialog. FormClosed then builds a fresh project from the model instead of
        /// opening its template file. Load and the open path reset it to false.
        /// </summary>
        public bool isNewDIY = false;
        /// <summary>
        /// Decides which left button Shown checks, and so which panel appears first. Any value
        /// outside the three named ones falls back to New.
        /// </summary>
        public enum OperationType
        {
            New = 0,
            Open = 1,
            Cloud = 2
        }

        private OperationType _operationType;
        private List<FileFolder> fileFolders;
        /// <summary>
        /// Printer series catalogue loaded by InitPrinterList. The combo is filled from it, and its
        /// third entry is the fallback selection.
        /// </summary>
        private List<PrinterSerieVO> _printerSeries;
        /// <summary>
        /// Model taken from the selected list item in FormClosing. FormClosed reads its
        /// TemplateFilePath, ID and ModelJson. Recent-file placeholders carry a null Tag, so this
        /// is null for them.
        /// </summary>
        private PageModelData _selectedPageModel;
        /// <summary>
        /// Kind behind the selected left item. Its PageModels feed InitLabelModels, and its
        /// KindName steers FormClosed between the new-project path and the recent-file path.
        /// </summary>
        private LabelKindVO _selectedKindVO;
        /// <summary>
        /// Template-folder kinds for the current printer. They are re-read from TemplateManager
        /// after each kind selection, rename, delete or move, so the menus follow the folders on
        /// disk.
        /// </summary>
        private List<LabelKindVO> _getLabelKindVOs;
        private string _selectLabel = "";
        /// <summary>
        /// ID of the template to preselect in the model list. FormClosed compares it with the
        /// chosen model's ID to decide whether tape data must be written to the device.
        /// </summary>
        private string _templateId = "";
        private static readonly string TemplateBasePath = AppDomain.CurrentDomain.BaseDirectory + "Templates\\DIY\\";

        public ProjectOperationForm(OperationType operationType = OperationType.New, string templateId = "")
        {
            // Any exception during setup is swallowed, so a partly initialised form can still be
            // shown.
            try
            {
                InitializeComponent();
                _operationType = operationType;

                toolStripFolder.Renderer = RendererHelper.ToolStripBorderRenderer;

                // The CheckedChanged handlers are hooked before anything sets Checked, so the
                // btnOpen.Checked assignment below already switches the panels to the open layout.
                InitLeftButtonEvents();

                // With no explicit template ID, the last label serial recorded in
                // ShareMemery.PCUserAction is used. FormClosed stores that serial after a device
                // write, so the next dialog preselects the template used last.
                if (!string.IsNullOrEmpty(templateId))
                {
                    _templateId = templateId;
                }
                else
                {
                    _templateId = ShareMemery.PCUserAction.LableSn;
                }
                //不开放云端
                btnCloud.Visible = false;
                // The close button takes the hidden cloud button's slot at y 160, directly below
                // Open at y 80, so the left column has no gap.
                btnClose.Location = btnCloud.Location;
                btnClose.Visible = true;
                // The warning labels keep their text only for the Chinese UI. Other languages get
                // empty labels.
                lbltip.Text = MultiLanguage.DefaultLanguage == "Chinese" ? "注意：" : "";
                lbltip2.Text = MultiLanguage.DefaultLanguage == "Chinese" ? "请保证当前所选耗材规格与当前机器安装规格一致，否则打印效果出现偏差！" : "";
                // Only the two source entries are relabelled here. Their positions matter: index 0
                // shows the history list and index 1 the file system, as
                // listViewOpenFrom_SelectedIndexChanged assumes.
                listViewOpenFrom.Items[0].Text = MultiLanguage.GetContorlText("最近使用的文件");
                listViewOpenFrom.Items[1].Text = MultiLanguage.GetContorlText("我的电脑");
                //如果带文件参数打开，就选中
                if (!MultiLanguage.IsMinimal)
                {
                    // A start file passed to the main window preselects the open side. Load then
                    // closes the dialog at once with OK, and FormClosing and FormClosed use that
                    // file.
                    if (!String.IsNullOrEmpty(MainForm.Instance.StartFile))
                    {
                        btnOpen.Checked = true;
                    }
                }

                // For the matching package name the banner uses its own image at half the default
                // width. The designer width of 601 becomes 300 through integer division.
                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    pictureBox1.Width = pictureBox1.Width / 2;
                    pictureBox1.BackgroundImage = Resources.zalterio;
                }
                else
                {
                    pictureBox1.BackgroundImage = Resources.toolbar_background_left1;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Exposes the printer series this dialog settles on. FormClosed sets the backing field
        /// from the created or opened project, so callers can read it after the dialog returns.
        /// </summary>
        public PrinterSeries CurrentPrinter
        {
            get
            {
                return _currentPrinter;
            }

            set
            {
                _currentPrinter = value;
            }
        }
        /// <summary>
        /// Set when InitLabelKinds finds and selects the kind that contains _templateId.
        /// </summary>
        private bool isReadSuccessed = false;
        /// <summary>
        /// True only when a preview image for recent files exists for the current printer.
        /// InitLabelModels shows the recent-file placeholder only while this is set.
        /// </summary>
        private bool isRecentFile = false;
        /// <summary>
        /// The value -1 is outside the enum's named values and means the printer is not yet known.
        /// InitPrinterList probes the attached devices only while this value is held.
        /// </summary>
        private PrinterSeries _currentPrinter = (PrinterSeries)(-1);
        /// <summary>
        /// TypeNameHandling.All writes and reads $type entries in the JSON; the binder refuses
        /// $type names outside the drawing library and its plain value types.
        /// </summary>
        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.All,
            SerializationBinder = new VelnoTix.Materials.TemplateContentLoader.DrawItemBinder()
        };
        private string CurrentOpenedFileName { get; set; } = string.Empty;
        /// <summary>
        /// True while a built-in kind is selected. lvLabelModels_MouseClick then localises the
        /// system menu instead of attaching the template-folder menu.
        /// </summary>
        private bool IsSystemMenu { get;set; }
        private void ProjectOperationForm_Load(object sender, EventArgs e)
        {
            GC.Collect();
            // Above 96 DPI the 200x100 thumbnail size shrinks by 96/DPI with integer division. At
            // 144 DPI, for example, 200*96/144 = 133 and 100*96/144 = 66.
            if (ShareMemery.DPIX > 96)
            {
                imageListLabelModels.ImageSize = new Size(imageListLabelModels.ImageSize.Width * 96 / ShareMemery.DPIX, imageListLabelModels.ImageSize.Height * 96 / ShareMemery.DPIX);
            }
            // The identity upload runs on its own thread, so a slow call does not hold up the
            // dialog. Its result and any failure are not observed here.
            new System.Threading.Thread(() =>
            {
                LocalDataUtil.GetInstance().UploadIdentityData();
            }).Start();
            isNewDIY = false;
            // Filling the printer combo raises cbPrinters_SelectedIndexChanged, which builds the
            // kind list and then the model list before the form is first shown.
            InitPrinterList();
            String language;
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out language);
            if (!MultiLanguage.IsMinimal)
            {
                // When the main window is opening a file, the dialog closes immediately with OK.
                // The FormClosing handler is also called directly, with event args that are then
                // discarded. Setting DialogResult on the modal form closes it, and the real
                // FormClosing runs again with the start file.
                if (MainForm.Instance._IsOpenFile)
                {
                    this.DialogResult = DialogResult.OK;
                    ProjectOperationForm_FormClosing(sender, new FormClosingEventArgs(CloseReason.None, false));
                }
            }
            // Passes the form's controls and, through reflection, every non-public instance field
            // to the helper before EditControl adjusts them.
            ControlDpiHelper controlDpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance));
            controlDpiHelper.EditControl();
        }

        /// <summary>
        /// Checking a left button fires its CheckedChanged handler, which swaps the visible panel
        /// and the AcceptButton. The form therefore opens on the panel named by _operationType.
        /// </summary>
        private void ProjectOperationForm_Shown(object sender, EventArgs e)
        {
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

        private void ProjectOperationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only OK closes are checked. Cancel, from btnClose or from the window frame, passes
            // straight through.
            if (this.DialogResult == DialogResult.OK)
            {
                #region 是否有选择检测
                // The new side needs a selected model, whose Tag becomes _selectedPageModel. With
                // nothing selected the close is cancelled and the dialog stays open.
                if (btnNew.Checked)
                {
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
                    // The active source is read from lvHistory.Visible. The history list needs a
                    // selection, and the folder view needs the folder path plus the typed name to
                    // be an existing file, e.g. "C:\Docs" + "\\" + "a.sef" gives "C:\Docs\a.sef".
                    if (lvHistory.Visible)
                    {
                        if (lvHistory.SelectedItems.Count == 0) e.Cancel = true;
                    }
                    else
                    {
                        string path = this._currentFolderPath + "\\" + this.tbFileName.Text;
                        if (!MultiLanguage.IsMinimal)
                        {
                            // When the main window is opening a start file, that path replaces the
                            // folder path plus typed name for the existence check.
                            if (MainForm.Instance._IsOpenFile) path = MainForm.Instance.StartFile;
                        }
                        if (!File.Exists(path)) e.Cancel = true;
                    }
                }
                #endregion
            }
        }

        private void ProjectOperationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any failure while building the document is swallowed by the outer catch, so the
            // dialog still closes and the main window keeps whatever state had been reached.
            try
            {
                if (this.DialogResult == DialogResult.OK)
                {
                    #region 创建
                    // The new-project path covers every kind except the recent-file kind, which is
                    // matched by its localised name and by its literal name. A null
                    // _selectedKindVO throws here and ends in the outer catch.
                    if (btnNew.Checked && (_selectedKindVO.KindName != MultiLanguage.GetContorlText("最近文件") && _selectedKindVO.KindName != "最近文件"))
                    {
                        PaintDocument doc = MainForm.Instance.CreateNewDocument();
                        doc.MdiParent = MainForm.Instance;

                        PrinterSerieVO selectedPrinter = cbPrinters.SelectedItem as PrinterSerieVO;

                        // The placeholder is recognised by both its localised text and the
                        // "新建DIY.png" image key. A user template that shares the text but has
                        // another image is not treated as the placeholder.
                        if (lvLabelModels.SelectedItems.Count > 0 && lvLabelModels.SelectedItems[0].Text.Equals(MultiLanguage.GetContorlText("新建DIY")) && lvLabelModels.SelectedItems[0].ImageKey.Equals("新建DIY.png"))
                        {
                            isNewDIY = true;
                        }

                        LabelKindVO labelKindVO = _selectedKindVO;

                        // Template-backed models are opened as files. This applies to the "自定义"
                        // and "DIY" kinds and to any model with a TemplateFilePath, unless a new
                        // DIY was requested.
                        if ((labelKindVO.KindName == "自定义" || labelKindVO.KindName == "DIY" || !string.IsNullOrEmpty(_selectedPageModel.TemplateFilePath)) && !isNewDIY)
                        {
                            // A document already open for the same path is reused and only
                            // activated. Otherwise a new MDI child is made current before the
                            // project file is loaded into it.
                            doc = this.IsOpen(this._selectedPageModel.TemplateFilePath);
                            if (doc == null)
                            {
                                doc = MainForm.Instance.CreateNewDocument();
                                doc.MdiParent = MainForm.Instance;
                                MainForm.Instance.CurrentActivatedPaintDocument = doc;
                                bool openResult = doc.OpenProject(this._selectedPageModel.TemplateFilePath);
                                if (openResult)
                                    doc.Show();
                                try
                                {
                                    // Tape data is written only when the chosen model differs from
                                    // _templateId, so choosing the template that is already loaded
                                    // leaves the device untouched.
                                    if (String.IsNullOrEmpty(_templateId) || !_templateId.Equals(_selectedPageModel.ID))
                                    {
                                        int currentDevType = HidUsbCtrlFunc.GetDevType(MainForm.Instance.DevPath);
                                        // The write needs HID support enabled, the main window's
                                        // device path among the enumerated HID paths, and a device
                                        // type in the T5080 or MP5056 families.
                                        if (HidUsbCtrlFunc.IsEnabled &&
                                            HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath) &&
                                            (HidUsbCtrlFunc.IsT5080(currentDevType) || HidUsbCtrlFunc.IsMP5056(currentDevType)))
                                        {
                                            var tempPageModelData = _selectedPageModel;
                                            var h = new Vellevia.UsbDev.frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                                            var g = JsonConvert.DeserializeObject<GeneralModel>(tempPageModelData.ModelJson);
                                            // Tape geometry comes from the model JSON and is
                                            // truncated to int, e.g. a TapeWidth of 12.5 is sent
                                            // as 12. A null result leaves the device and the
                                            // recorded gap and serial unchanged.
                                            byte[] bytes = h.GetRFIDData((int)g.TapeWidth, (int)g.TapeLength, g.PaperDirection, (int)g.PaperType, g.DieCutGap, (int)g.TapeTailLength, tempPageModelData.ID);
                                            if (bytes != null)
                                            {
                                                h.SetRFIDData(bytes);
                                                // The recorded gap and serial are what the
                                                // constructor later falls back to, so the next
                                                // dialog preselects this template.
                                                ShareMemery.PCUserAction.Gap = g.DieCutGap;
                                                ShareMemery.PCUserAction.LableSn = tempPageModelData.ID;
                                            }
                                        }
                                    }
                                }
                                catch
                                {

                                }
                                // In the minimal UI the document's page view panel stays visible.
                                // Otherwise it is hidden, and the main toolbar's orientation
                                // buttons are synced to the active document's page background.
                                if (MultiLanguage.IsMinimal)
                                {
                                    doc.pnlPageView.Visible = true;
                                }
                                else
                                {
                                    if (!MultiLanguage.IsMinimal)
                                    {
                                        if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                                        {
                                            MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = true;
                                            MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = false;
                                        }
                                        else
                                        {
                                            MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = true;
                                            MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = false;
                                        }
                                    }

                                    doc.pnlPageView.Visible = false;
                                }
                                if (openResult)
                                {
                                    string template = "";
                                    if (File.Exists(_selectedPageModel.TemplateFilePath))
                                    {
                                        File.ReadAllText(_selectedPageModel.TemplateFilePath);
                                        if (template.Contains("ZalteRio."))
                                        {
                                            template = template.Replace("ZalteRio.", "Vellevia.");
                                        }
                                    }
                                    if (!String.IsNullOrEmpty(template))
                                    {
                                        _projectVO = JsonConvert.DeserializeObject<ProjectVO>(template);
                                    }
                                    else
                                    {
                                        _projectVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = MainForm.Instance._currentPrinter });
                                    }
                                    _currentPrinter = _projectVO.PrinterSerie.PrinterSerie;
                                }
                                // _currentPrinter ends up as the printer series of the opened
                                // document's own project.
                                _currentPrinter = doc.ProjectVO.PrinterSerie.PrinterSerie;
                            }
                            else
                            {
                                doc.Activate();
                            }
                            // The purchase button is shown only in the Chinese UI. The open path
                            // below repeats the same rule.
                            if (MultiLanguage.DefaultLanguage != "Chinese")
                            {
                                doc.tsbPurchase.Visible = false;
                            }
                            else
                            {
                                doc.tsbPurchase.Visible = true;
                            }
                        }
                        else
                        {
                            PageModelData pageModelData = _selectedPageModel;
                            // The project is built from the printer selected in the combo plus the
                            // chosen kind and model. InitProject runs before Show.
                            doc.ProjectVO = ProjectManager.CreateNewProject(selectedPrinter, labelKindVO, pageModelData);
                            // TemplateSn records which model the new document was created from.
                            ShareMemery.PCUserAction.TemplateSn = pageModelData.ID; 
                            _currentPrinter = selectedPrinter.PrinterSerie;
                            doc.InitProject();
                            if (MultiLanguage.DefaultLanguage != "Chinese")
                            {
                                doc.tsbPurchase.Visible = false;
                            }
                            else
                            {
                                doc.tsbPurchase.Visible = true;
                            }
                            doc.Show();
                            // Same device write as in the template path, wrapped in its own try so
                            // a device failure cannot undo the document that is already shown.
                            if (string.IsNullOrEmpty(this._templateId) || !this._templateId.Equals(this._selectedPageModel.ID))
                            {
                                int currentDevType = HidUsbCtrlFunc.GetDevType(MainForm.Instance.DevPath);
                                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath) && (HidUsbCtrlFunc.IsT5080(currentDevType) || HidUsbCtrlFunc.IsMP5056(currentDevType)))
                                {
                                    try
                                    {
                                        var h = new Vellevia.UsbDev.frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                                        var g = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);
                                        byte[] bytes = h.GetRFIDData((int)g.TapeWidth, (int)g.TapeLength, g.PaperDirection, (int)g.PaperType, g.DieCutGap, (int)g.TapeTailLength, pageModelData.ID);
                                        if (bytes != null)
                                        {
                                            h.SetRFIDData(bytes);
                                            ShareMemery.PCUserAction.Gap = g.DieCutGap;
                                            ShareMemery.PCUserAction.LableSn = pageModelData.ID;
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 打开 最近文件
                    else if (btnOpen.Checked || (_selectedKindVO != null && (_selectedKindVO.KindName == MultiLanguage.GetContorlText("最近文件") || _selectedKindVO.KindName == "最近文件")))
                    {
                        isNewDIY = false;
                        string filename = "";
                        // The file name comes from the same source FormClosing checked: the start
                        // file, the folder path plus typed name, or the string form of the
                        // selected history item's Tag.
                        if (!lvHistory.Visible)
                        {
                            if (!MultiLanguage.IsMinimal && MainForm.Instance._IsOpenFile) filename = MainForm.Instance.StartFile; else
                                filename = this._currentFolderPath + "\\" + this.tbFileName.Text;
                        }
                        else
                        {
                            filename = lvHistory.SelectedItems[0].Tag?.ToString() ?? "";
                        }
                        // The recent-file kind ignores the list selection and opens a per-printer
                        // file. For TP this is <startup>\templates\RecentFiles\TP\<localised
                        // 最近文件>.sef, falling back to templates\System\TP\default.sef when that
                        // file is missing.
                        if (_selectedKindVO != null && (_selectedKindVO.KindName == MultiLanguage.GetContorlText("最近文件") || _selectedKindVO.KindName == "最近文件"))
                        {
                            filename = Application.StartupPath + "\\templates\\RecentFiles\\" + _currentPrinter.ToString() + "\\" + MultiLanguage.GetContorlText("最近文件") + ".sef";
                            if (!File.Exists(filename))
                            {
                                filename = Application.StartupPath + "\\templates\\System\\TP\\default.sef";
                            }
                        }
                        // An already open document for that path is only activated. Its toolbar
                        // state and printer are left as they are.
                        PaintDocument doc = this.IsOpen(filename);
                        if (doc == null)
                        {
                            doc = MainForm.Instance.CreateNewDocument();
                            doc.MdiParent = MainForm.Instance;
                            MainForm.Instance.CurrentActivatedPaintDocument = doc;
                            bool openResult = doc.OpenProject(filename);
                            if (openResult)
                                doc.Show();
                            if (MultiLanguage.IsMinimal)
                            {
                                doc.pnlPageView.Visible = true;
                            }
                            else
                            {
                                doc.pnlPageView.Visible = false;
                            }
                            // The file is read a second time, with the namespace prefix rewritten,
                            // only to take its printer series. An empty result gives a default
                            // project for the main window's printer.
                            if (openResult)
                            {
                                string template = "";
                                if (File.Exists(filename))
                                {
                                    template = File.ReadAllText(filename);
                                    if (template.Contains("ZalteRio."))
                                    {
                                        template = template.Replace("ZalteRio.", "Vellevia.");
                                    }
                                }
                                if (!String.IsNullOrEmpty(template))
                                {
                                    _projectVO = JsonConvert.DeserializeObject<ProjectVO>(template);
                                }
                                else
                                {
                                    _projectVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = MainForm.Instance._currentPrinter });
                                }
                                _currentPrinter = _projectVO.PrinterSerie.PrinterSerie;
                            }
                            if (!MultiLanguage.IsMinimal)
                            {
                                if (MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                                {
                                    MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = true;
                                    MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = false;
                                }
                                else
                                {
                                    MainForm.Instance.paintToolbarGroupPage.tsbVertical.Checked = true;
                                    MainForm.Instance.paintToolbarGroupPage.tsbHorizontal.Checked = false;
                                }
                            }
                            // The printer of the document's own loaded project overrides the
                            // series read from the raw file just above.
                            _currentPrinter = doc.ProjectVO.PrinterSerie.PrinterSerie;
                        }
                        else
                        {
                            doc.Activate();
                        }

                        if (MultiLanguage.DefaultLanguage != "Chinese")
                        {
                            doc.tsbPurchase.Visible = false;
                        }
                        else
                        {
                            doc.tsbPurchase.Visible = true;
                        }
                    }
                    #endregion

                    #region 云端
                    else if (btnCloud.Checked)
                    {
                    }
                    #endregion
                    // These main-window refreshes run after every OK path. They act on whichever
                    // document is current at that point: font sizes, default formats, page
                    // toolbar, then the main window's own file and device updates.
                    MainForm.Instance.paintToolbarGroupText.InitFontSize(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);
                    MainForm.Instance.CurrentActivatedPaintDocument.InitDefaultFormats();
                    MainForm.Instance.paintToolbarGroupPage.InitAuto();
                    MainForm.Instance.paintToolbarGroupPage.InitDirection(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);
                    MainForm.Instance.OpenFIle();
                    MainForm.Instance.GetDeviceName();
                }
            }
            catch (Exception)
            {
            }
        }

        private static void ComboBoxFontSizeRemove(int size)
        {
            try
            {
                for (int i = 0; i < MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.Count; i++)
                {
                    string FontSize = ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[i]).Values;
                    if (Convert.ToInt32(FontSize) > size && ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[i]).Text != "自动")
                    {
                        MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.RemoveAt(i);
                        i--;
                    }
                }
                ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[0]).Values = ((ComboxItem)MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items[MainForm.Instance.paintToolbarGroupText.comboBoxFontSize.Items.Count - 1]).Values;
            }
            catch
            { }
        }

        private void ProjectOperationForm_InputLanguageChanging(object sender, InputLanguageChangingEventArgs e)
        {
        }

        #region 新建

        private void BtnNew_OnChecked(object sender, EventArgs e)
        {
            ShowNewLayout();
        }

        /// <summary>
        /// The panels follow the three buttons' Checked states. Enter then confirms through
        /// btnOK_new.
        /// </summary>
        private void ShowNewLayout()
        {
            panelNew.Visible = btnNew.Checked;
            panelOpen.Visible = btnOpen.Checked;
            panelCloud.Visible = btnCloud.Checked;
            AcceptButton = btnOK_new;
            btnOK_new.Focus();
        }

        private void cbPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Null selections, e.g. while Items are being cleared, are ignored. Otherwise the kind
            // list is rebuilt for the chosen series, which in turn refills the model list.
            PrinterSerieVO printerSerieVO = cbPrinters.SelectedItem as PrinterSerieVO;
            if (printerSerieVO != null)
            {
                _currentPrinter = printerSerieVO.PrinterSerie;
                InitLabelKinds();
            }
        }

        /// <summary>
        /// Both picture buttons share this pair of handlers to show a hand cursor while the pointer
        /// is over them.
        /// </summary>
        private void ptbNew_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void ptbNew_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void ptbNew_Click(object sender, EventArgs e)
        {
             var dialog = new NewKindForm(_currentPrinter);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                // AddTemplateFolder returns false for a name that already exists. That case is
                // reported with a warning instead of rebuilding the list.
                var result = TemplateManager.AddTemplateFolder(new PrinterSerieVO { PrinterSerie = _currentPrinter }, dialog.FolderName);
                if (result)
                {
                    InitLabelKinds();
                }
                else
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("该名称已存在，不可重复创建！"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void ptbDelDIY_Click(object sender, EventArgs e) //删除分类
        {
            // Only kinds shown with the DIY.png image, the user template folders, can be deleted.
            // The confirmation warns that every template inside goes with the folder.
            if (lvLabelKinds.SelectedItems.Count != 0)
            {
                if (lvLabelKinds.SelectedItems[0].ImageKey != "DIY.png")
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("该标签为系统标签"));
                    return;
                }
                var k = lvLabelKinds.SelectedItems[0].Text;
                if (k != null)
                {
                    var dialog = MessageBox.Show(this, MultiLanguage.GetContorlText("该分类下所有模板都将删除，是否确认删除？"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    if (dialog == DialogResult.Yes)
                    {
                        var printerSerieVO = cbPrinters.SelectedItem as PrinterSerieVO;
                        // The folder is removed for the printer currently selected in the combo,
                        // using the kind name from the item's Tag rather than its displayed text.
                        var labelKindVO = lvLabelKinds.SelectedItems[0].Tag as LabelKindVO;
                        TemplateManager.DeleteTemplateFolder(printerSerieVO, labelKindVO.KindName);
                        InitLabelKinds();
                    }
                }
            }
            else
            {
                var dialog = MessageBox.Show(this, MultiLanguage.GetContorlText("请先选择分类"),
                        MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (dialog == DialogResult.No)
                {
                    return;
                }
            }
        }

        private void lvLabelKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early while the selection is being cleared. customCodeSearch_SearchClick
            // also calls this handler directly with null arguments after an import.
            if (lvLabelKinds.SelectedItems.Count == 0) return;
            customCodeSearch.Visible = false;

            ListViewItem selectedItem = lvLabelKinds.SelectedItems[0];
            _selectedKindVO = selectedItem.Tag as LabelKindVO;
            // The template-folder kinds are re-read on each selection, so the menus and the
            // selected kind reflect the folders as they are on disk now.
            _getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
            // Built-in kinds get no context menu on the model list. Their move submenu lists every
            // template folder as a target.
            if (selectedItem.ImageKey != "DIY.png")
            {
                //右键菜单
                lvLabelModels.ContextMenuStrip = null;
                IsSystemMenu = true;
                //各菜单项
                if (_getLabelKindVOs != null)
                {
                    moveStripMenu.DropDownItems.Clear();
                    for (int i = 0; i < _getLabelKindVOs.Count; i++)
                    {
                        ToolStripMenuItem subItem = new ToolStripMenuItem();
                        subItem.Text = MultiLanguage.GetContorlText(_getLabelKindVOs[i].KindName);
                        subItem.Tag = _getLabelKindVOs[i];
                        subItem.Click += moveStripMenu_Click; //移动
                        moveStripMenu.DropDownItems.Add(subItem);
                    }
                }
            }
            else
            {
                //右键菜单
                lvLabelModels.ContextMenuStrip = contextDivMenu;
                IsSystemMenu = false;
                if (MultiLanguage.DefaultLanguage == "Chinese") customCodeSearch.Visible = true;
                //各菜单项
                if (_getLabelKindVOs != null)
                {
                    MoveMenuItem.DropDownItems.Clear();
                    for (int i = 0; i < _getLabelKindVOs.Count; i++)
                    {
                        // The current folder is left out of the move targets, so a template cannot
                        // be moved onto itself.
                        if (_getLabelKindVOs[i].KindName != _selectedKindVO.KindName)
                        {
                            ToolStripMenuItem subItem = new ToolStripMenuItem();
                            subItem.Text = MultiLanguage.GetContorlText(_getLabelKindVOs[i].KindName);
                            subItem.Tag = _getLabelKindVOs[i];
                            subItem.Click += MoveItemMenu_Click; //移动
                            MoveMenuItem.DropDownItems.Add(subItem);
                        }
                    }
                }
                if (_getLabelKindVOs != null)
                {
                    // The item's Tag is replaced by the freshly read kind of the same name, so
                    // PageModels includes templates added since the list was built. The first name
                    // match wins.
                    if (_getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).Count() > 0)
                    {
                        selectedItem.Tag = _getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).FirstOrDefault();
                        _selectedKindVO = selectedItem.Tag as LabelKindVO;
                    }
                }
            }

            //提示
            lblKindTip.Text = selectedItem.ToolTipText;
            // The red tip label appears only for kinds with a tooltip. InitLabelKinds sets one for
            // "特价标签".
            lblKindTip.Visible = !String.IsNullOrEmpty(selectedItem.ToolTipText);

            //模板
            InitLabelModels(_selectedKindVO);
        }
        private void lvLabelModels_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks on empty space do nothing here. Menu texts are re-localised from each item's
            // AccessibleName on every click, so AccessibleName serves as the translation key.
            ListViewItem selectedItem = lvLabelModels.GetItemAt(e.X, e.Y);
            if (selectedItem!=null)
            {
                if (IsSystemMenu)
                {
                    foreach (ToolStripMenuItem item in contextSystemMenu.Items)
                    {
                        item.Text = MultiLanguage.GetContorlText(item.AccessibleName);
                    }
                }
                else if (selectedItem != null && selectedItem.ImageKey == "新建DIY.png")
                {
                    //右键菜单
                    lvLabelModels.ContextMenuStrip = null;
                    // A left click on the "新建DIY" placeholder closes the dialog with OK straight
                    // away. FormClosed then creates a new project from the placeholder's model.
                    if (MouseButtons.Left == e.Button)
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    foreach (ToolStripMenuItem item in contextDivMenu.Items)
                    {
                        item.Text = MultiLanguage.GetContorlText(item.AccessibleName);
                    }
                    lvLabelModels.ContextMenuStrip = contextDivMenu;
                }
            }
        }
        private void lvLabelModels_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-button release on empty space, or while the LCP series is selected, removes
            // the menu. Any other button's release also clears it.
            if (MouseButtons.Right == e.Button)
            {
                if (lvLabelModels.GetItemAt(e.X, e.Y) == null)
                {
                    lvLabelModels.ContextMenuStrip = null;
                }
                if (_currentPrinter == PrinterSeries.LCP)
                {
                    lvLabelModels.ContextMenuStrip = null;
                }
            }
            else
            {
                lvLabelModels.ContextMenuStrip = null;
            }
        }


        private void generationShortcutToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (lvLabelModels.SelectedItems.Count > 0)
            {
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                CreateShortcutOnDesktop(pageModel);
            }
        }

        private void moveStripMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            // Copies the selected model into the target folder as a template with an empty page
            // list. The source kind is left unchanged. The Tag check skips the parent menu item
            // itself.
            if (menuItem.Tag != null && lvLabelModels.SelectedItems.Count > 0)
            {
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                LabelKindVO labelKind = menuItem.Tag as LabelKindVO;
                ProjectVO prjVO = new ProjectVO()
                {
                    LabelKindName = labelKind.KindName,
                    PrinterSerie = new PrinterSerieVO { PrinterSerie = _currentPrinter },
                    PageModel = pageModel,
                    OpenedPageIndex = 0,
                    PageOrderCounter = 0,
                    Pages = new List<PageVO>()
                };
                TemplateManager.AddTemplate(prjVO, labelKind.KindName, pageModel.Name);
            }
        }

        private void CreateShortcutOnDesktop(PageModelData model)
        {
           
            string shortcutName = model.Name + ".lnk";
            string shortcutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), shortcutName);

            if (!File.Exists(shortcutPath))
            {
                if (!string.IsNullOrEmpty(model.TemplateFilePath))
                {
                }
            }
        }

        private void RenameMenuItem_Click(object sender, EventArgs e)
        {
            // Renaming is a delete followed by an add, both keyed by name. The old template is
            // removed, the model in the item's Tag is renamed in place, and it is saved again with
            // an empty page list. Cancelling the dialog changes nothing.
            if (lvLabelModels.SelectedItems.Count > 0)
            {
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                CommonRenameDialog common = new CommonRenameDialog(pageModel.Name);
                if (common.ShowDialog(this) == DialogResult.OK)
                {
                    TemplateManager.DeleteTemplate(new PrinterSerieVO { PrinterSerie = _currentPrinter }, _selectedKindVO.KindName, pageModel.Name);
                   
                    pageModel.Name = common.NewName;
                    ProjectVO prjVO = new ProjectVO()
                    {
                        LabelKindName = _selectedKindVO.KindName,
                        PrinterSerie = new PrinterSerieVO { PrinterSerie = _currentPrinter },
                        PageModel = pageModel,
                        Pages = new List<PageVO>(),
                        PageOrderCounter = 0,
                        OpenedPageIndex = 0
                    };
                    TemplateManager.AddTemplate(prjVO, _selectedKindVO.KindName, pageModel.Name);
                    _getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                    // The model list is rebuilt from the freshly read kind with the selected
                    // kind's name.
                    InitLabelModels(_getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).FirstOrDefault());
                }
            }
        }

        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            if (lvLabelModels.SelectedItems.Count > 0)
            {
                // Deletion is keyed by printer, kind name and model name. The list is then rebuilt
                // from a fresh read of the template folders.
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                TemplateManager.DeleteTemplate(new PrinterSerieVO { PrinterSerie = _currentPrinter }, _selectedKindVO.KindName, pageModel.Name);
                _getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                InitLabelModels(_getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).FirstOrDefault());
            }
        }
        private void UpdateMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a selected model. Closing with isNewDIY set makes FormClosed build a new
            // project from this model rather than open its template file.
            if (lvLabelModels.SelectedItems.Count > 0)
            {
                isNewDIY = true;
                this.DialogResult = DialogResult.OK;
            }
        }
        private void SaveCloudMenuItem_Click(object sender, EventArgs e)
        {
            if (lvLabelModels.SelectedItems.Count > 0)
            {
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                // Models without a template file are skipped. The thumbnail is saved to tempPath
                // before the worker starts, and the loading picture stays visible until
                // RunWorkerCompleted hides it. A busy worker or a failed save throws, and the
                // exception is ignored.
                if (string.IsNullOrEmpty(pageModel.TemplateFilePath))
                {
                    return;
                }
                try
                {
                    using (Image image = imageListLabelModels.Images[lvLabelModels.SelectedItems[0].ImageKey])
                    {
                        image.Save(tempPath);
                        backgroundWorkerSaveCloud.RunWorkerAsync(pageModel);
                        ptbLoging.Visible = true;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Folder currently listed in lvFolders. OpenFolder sets it, and FormClosing joins it with
        /// the typed file name.
        /// </summary>
        private string _currentFolderPath = "";
        private List<FileFolderTag> _folderList = new List<FileFolderTag>();
        /// <summary>
        /// Single temp file under the startup folder, overwritten by every thumbnail save.
        /// </summary>
        private string tempPath = Application.StartupPath + "\\temp.png";
        private void ShortCutMenuItem_Click(object sender, EventArgs e)
        {
            if (lvLabelModels.SelectedItems.Count > 0)
            {
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                CreateShortcutOnDesktop(pageModel);
            }
        }
        /// <summary>
        /// Moves a template: it is added to the target folder first, then removed from the current
        /// one, both keyed by name. Its saved pages are read from its file and go with it; an
        /// unreadable file moves as an empty template.
        /// </summary>
        private void MoveItemMenu_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem.Tag != null && lvLabelModels.SelectedItems.Count > 0)
            {
                PageModelData pageModel = lvLabelModels.SelectedItems[0].Tag as PageModelData;
                LabelKindVO labelKind = menuItem.Tag as LabelKindVO;
                ProjectVO prjVO = null;
                try
                {
                    string filePath = pageModel.TemplateFilePath;
                    if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                    {
                        // The namespace prefix is rewritten before deserialising so that the type
                        // names in the file point into the Vellevia library.
                        string template = File.ReadAllText(filePath);
                        if (template.Contains("ZalteRio."))
                        {
                            template = template.Replace("ZalteRio.", "Vellevia.");
                        }
                        prjVO = JsonConvert.DeserializeObject<ProjectVO>(template);
                    }
                }
                catch
                {
                }
                if (prjVO == null)
                {
                    prjVO = new ProjectVO() { OpenedPageIndex = 0, PageOrderCounter = 0, Pages = new List<PageVO>() };
                }
                prjVO.LabelKindName = labelKind.KindName;
                prjVO.PrinterSerie = new PrinterSerieVO { PrinterSerie = _currentPrinter };
                prjVO.PageModel = pageModel;
                // The add runs before the delete, so a failing add throws before the delete and
                // leaves the template in its source folder.
                TemplateManager.AddTemplate(prjVO, labelKind.KindName, pageModel.Name);
                TemplateManager.DeleteTemplate(new PrinterSerieVO { PrinterSerie = _currentPrinter }, _selectedKindVO.KindName, pageModel.Name);
                _getLabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                // The list is rebuilt for the source kind, which no longer contains the moved
                // model.
                InitLabelModels(_getLabelKindVOs.Where(g => g.KindName == _selectedKindVO.KindName).FirstOrDefault());
            }
        }
        #endregion

        #region 打开
        private void BtnOpen_OnChecked(object sender, EventArgs e)
        {
            ShowOpenLayout();
        }

        private void ShowOpenLayout()
        {
            panelNew.Visible = btnNew.Checked;
            panelOpen.Visible = btnOpen.Checked;
            panelCloud.Visible = btnCloud.Checked;
            // Selecting the second source entry fires listViewOpenFrom_SelectedIndexChanged, which
            // hides the history list and enables the name box.
            listViewOpenFrom.Items[1].Selected = true;
            listViewOpenFrom.Invalidate();
            if (lvFolders.Columns != null)
            {
                for (int i = 0; i < lvFolders.Columns.Count; i++)
                {
                    lvFolders.Columns[i].Text = MultiLanguage.GetContorlText(lvFolders.Columns[i].Text);
                }
            }

            InitComboxFolderList();
            // Index 1 is the documents folder, which InitComboxFolderList adds second. The
            // selection fires comboBoxFolder_SelectedIndexChanged, which lists that folder.
            comboBoxFolder.SelectedIndex = 1;

            AcceptButton = btnOk_open;
            btnOk_open.Focus();
        }

        private void OpenFolder(string path)
        {
            // The path is stored and the list cleared before enumerating. If enumeration throws,
            // the list stays empty and _currentFolderPath names the failing folder until
            // listViewFolders_DoubleClick restores the previous one.
            this._currentFolderPath = path;
            lvFolders.Items.Clear();
            string[] strFilesPath = Directory.GetFiles(path);
            string[] strFolderPath = Directory.GetDirectories(path);

            ListViewItem item = null;
            // Folders are listed before files, each with its creation time in UTC, and folders
            // have no size column.
            foreach (string folderPath in strFolderPath)
            {
                if (!Directory.Exists(folderPath))
                {
                    continue;
                }
                item = new ListViewItem();
                item.Tag = new FileFolderTag(ItemType.Folder, folderPath);
                DirectoryInfo dir = new DirectoryInfo(folderPath);
                item.Text = dir.Name;
                item.SubItems.Add(dir.CreationTimeUtc.ToString());
                lvFolders.Items.Add(item);
                Icon icon = IconExtractor.GetFolderIcon(folderPath, true);
                if (icon != null)
                {
                    // Icons are cached in imageList1 under a key built from the icon handle, so a
                    // handle seen before reuses its stored image.
                    string imageKey = "image-" + icon.Handle.ToString();
                    if (!imageList1.Images.ContainsKey(imageKey))
                    {
                        imageList1.Images.Add(imageKey, icon);
                    }
                    item.ImageKey = imageKey;
                }
            }

            foreach (string filePath in strFilesPath)
            {
                // A file is kept when its path contains ".sef" or ".set" anywhere, not only as the
                // extension; "x.set.bak" is listed too.
                if (!filePath.Contains(".sef") && !filePath.Contains(".set"))
                {
                    continue;
                }
                item = new ListViewItem();
                item.Tag = new FileFolderTag(ItemType.File, filePath);
                item.Text = Path.GetFileName(filePath);
                FileInfo file = new FileInfo(filePath);
                item.SubItems.Add(file.CreationTimeUtc.ToString());

                // Size is shown in whole KB using integer division and group separators: 1,536,000
                // bytes gives "1,500 KB", and files under 1024 bytes show "0 KB".
                string str = string.Format("{0:#,0}", file.Length / 1024) + " KB";
                item.SubItems.Add(str);
                lvFolders.Items.Add(item);

                var fileicon = IconExtractor.GetFileIcon(filePath);
                if (fileicon != null)
                {
                    string itemimageKey = "image-" + fileicon.Handle.ToString();
                    if (!this.imageList1.Images.ContainsKey(itemimageKey))
                    {
                        this.imageList1.Images.Add(itemimageKey, fileicon);
                    }
                    item.ImageKey = itemimageKey;
                }
            }
        }

        private void LoadHistory()
        {
            lvHistory.Items.Clear();
            // History entries pass the same name filter, and entries whose file no longer exists
            // are dropped.
            string[] strFilesPath = HistoryManager.GetHistoryFiles();
            ListViewItem item = null;
            foreach (string filePath in strFilesPath)
            {
                if (!filePath.Contains(".sef") && !filePath.Contains(".set"))
                {
                    continue;
                }
                item = new ListViewItem();
                item.Tag = new FileFolderTag(ItemType.File, filePath);
                item.Text = Path.GetFileName(filePath);
                FileInfo file = new FileInfo(filePath);
                if (!file.Exists)
                {
                    continue;
                }
                item.SubItems.Add(file.CreationTimeUtc.ToString());
                string str = string.Format("{0:#,0}", file.Length / 1024) + " KB";
                item.SubItems.Add(str);
                lvHistory.Items.Add(item);

                Icon icon = IconExtractor.GetFileIcon(filePath);
                if (icon != null)
                {
                    string imageKey = "image-" + icon.Handle.ToString();
                    if (!this.imageList1.Images.ContainsKey(imageKey))
                    {
                        this.imageList1.Images.Add(imageKey, icon);
                    }
                    item.ImageKey = imageKey;
                }
            }
        }

        private void LinkageComboBoxFolder()
        {
        }

        private void listViewFolders_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only file rows update the name box and the preview. Folder rows wait for a
            // double-click.
            if (lvFolders.SelectedItems.Count == 1)
            {
                ListViewItem item = lvFolders.SelectedItems[0];
                FileFolderTag tag = (FileFolderTag)item.Tag;
                if (tag.ItemType == ItemType.File)
                {
                    this.tbFileName.Text = Path.GetFileName(tag.Path);
                    ShowFilePreview(tag.Path);
                }
            }
        }

        private void listViewFolders_DoubleClick(object sender, EventArgs e)
        {
            if (lvFolders.SelectedItems.Count == 1)
            {
                ListViewItem item = lvFolders.SelectedItems[0];
                FileFolderTag tag = (FileFolderTag)item.Tag;
                if (tag.ItemType == ItemType.Folder)
                {
                    // If the new folder cannot be listed, the error is shown and the previous
                    // folder is listed again.
                    string oldPath = this._currentFolderPath;
                    try
                    {
                        OpenFolder(tag.Path);
                        LinkageComboBoxFolder();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message);
                        OpenFolder(oldPath);
                    }
                }
                // Double-clicking a file fills the name box and closes with OK. FormClosing then
                // verifies the file against the current folder.
                if (tag.ItemType == ItemType.File)
                {
                    this.tbFileName.Text = Path.GetFileName(tag.Path);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void lvHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvHistory.SelectedItems.Count == 1)
            {
                ListViewItem item = lvHistory.SelectedItems[0];
                // The name box takes the item's display text, while the preview path comes from
                // the string form of the item's Tag.
                this.tbFileName.Text = Path.GetFileName(item.Text);
                ShowFilePreview(item.Tag.ToString());
            }
        }

        private void tsbUp_Click(object sender, EventArgs e)
        {
            // At a drive root Parent is null and the click does nothing.
            DirectoryInfo di = new DirectoryInfo(this._currentFolderPath);
            if (di.Parent != null)
            {
                string path = di.Parent.FullName;
                OpenFolder(path);
            }
        }

        private void AddComboBoxFolderIcon(ComboBoxExItem item, FileFolderTag tag)
        {
            Icon icon = IconExtractor.GetFileIcon(tag.Path);
            if (icon != null)
            {
                string imageKey = "image-" + icon.Handle.ToString();
                if (!this.imageList1.Images.ContainsKey(imageKey))
                {
                    this.imageList1.Images.Add(imageKey, icon);
                }
                item.ImageIndex = this.imageList1.Images.IndexOfKey(imageKey);
            }
        }
        private void comboBoxFolder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxFolder.SelectedItem == null) return;
            ComboBoxExItem item = (ComboBoxExItem)comboBoxFolder.SelectedItem;
            FileFolderTag tag = (FileFolderTag)item.Tag;
            OpenFolder(tag.Path);
        }

        private void listViewOpenFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewOpenFrom.SelectedItems.Count == 0) return;
            // Index 0 brings the history list over the folder view and disables the name box.
            // Index 1 hides it, uncovering the folder view. FormClosing and FormClosed read
            // lvHistory.Visible to tell which source is active.
            if (this.listViewOpenFrom.Items[0].Selected)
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
            if (this.listViewOpenFrom.Items[1].Selected)
            {
                lvHistory.Visible = false;
                tbFileName.Enabled = true;
            }
        }

        private void listViewLabelList_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a model closes with OK. FormClosing still keeps the dialog open when
            // nothing is selected.
            DialogResult = DialogResult.OK;
        }

        private void lvHistory_DoubleClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        #endregion

        /// <summary>
        /// Project parsed for the preview, also reused by FormClosed when it reads the printer
        /// series. Null means there is nothing to draw.
        /// </summary>
        private ProjectVO _projectVO = null;

        #region 预览

        private void ShowFilePreview(string fileName)
        {
            // A read or parse failure leaves _projectVO null, so the repaint draws nothing. An
            // empty or missing file previews a default project for the main window's printer.
            this._projectVO = null;
            try
            {
                string template = "";
                if (File.Exists(fileName))
                {
                    template = File.ReadAllText(fileName);
                    if (template.Contains("ZalteRio."))
                    {
                        template = template.Replace("ZalteRio.", "Vellevia.");
                    }
                }
                if (!String.IsNullOrEmpty(template))
                {
                    this._projectVO = JsonConvert.DeserializeObject<ProjectVO>(template);
                }
                else
                {
                    _projectVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = MainForm.Instance._currentPrinter });
                }
            }
            catch (Exception)
            {
            }
            panelPreview.Invalidate();
        }

        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            // Rendering goes through drawArea1, which is configured but never added to a
            // container. It only supplies the page background and its bounds for the stored page
            // model.
            if (this._projectVO == null) return;
            GC.Collect();
            Graphics g = e.Graphics;
            // Only the page at OpenedPageIndex is drawn. This indexing and the background build
            // lie outside the try below.
            PageVO page = this._projectVO.Pages[_projectVO.OpenedPageIndex];
            this.drawArea1.PageModel = _projectVO.PageModel;
            this.drawArea1.DPI = _projectVO.DPI;
            this.drawArea1.PrinterSerie = _projectVO.PrinterSerie;
            this.drawArea1.BuildPageBackground(false);
            Rectangle pvr = this.drawArea1.PageBackground.PaperAvailableBounds;//有效打印可印区域
            Rectangle pr = this.drawArea1.PageBackground.PaperBounds;//标签区域
            Rectangle ar = e.ClipRectangle;
            try
            {
                Bitmap bitmap = new Bitmap(pr.Width, pr.Height);
                Graphics graphics = Graphics.FromImage(bitmap);
                // Translating by -pr.X and -pr.Y maps the label bounds onto the bitmap origin.
                graphics.TranslateTransform(-pr.X, -pr.Y);
                foreach (DrawItemVO io in page.Items)
                {
                    // Each item's class name is resolved in the Vellevia.Libcore assembly. Names
                    // that do not resolve, or that are not DrawObject types, are skipped rather
                    // than deserialised.
                    var type = Type.GetType(io.ClassName + ",Vellevia.Libcore");
                    if (type == null || !typeof(DrawObject).IsAssignableFrom(type))
                    {
                        continue;
                    }
                    DrawObject drawObjcet = (DrawObject)JsonConvert.DeserializeObject(io.Json, type);
                    drawObjcet.ApplyChanged();
                    drawObjcet.DrawPreview(graphics);
                }
                // When the label is wider than the clip area in proportion, it fills the width.
                // For a 900x100 label in an 800x113 area, the height is 100*800/900 = 88 and the
                // top offset is (113-88)/2 = 12.5, truncated to 12.
                if ((1f * bitmap.Width / bitmap.Height) > (1f * ar.Width / ar.Height))
                {
                    int width = ar.Width;
                    int height = (int)(1f * bitmap.Height * ar.Width / bitmap.Width);
                    Bitmap bmp = new Bitmap(bitmap, width, height);
                    float hy = (ar.Height - bmp.Height) / 2f;
                    // The rectangle is one pixel smaller in each direction so the black frame
                    // falls inside the filled area.
                    Rectangle mr = new Rectangle(ar.X, (int)(ar.Y + hy), bmp.Width - 1, bmp.Height - 1);
                    g.FillRectangle(Brushes.White, mr);
                    g.DrawImage(bmp, mr);
                    g.DrawRectangle(Pens.Black, mr);
                    bmp.Dispose();
                }
                else
                {
                    // Otherwise it fills the height. For a 400x200 label in an 800x113 area, the
                    // width is 400*113/200 = 226 and the left offset is (800-226)/2 = 287.
                    int width = (int)(1f * bitmap.Width * ar.Height / bitmap.Height);
                    int height = ar.Height;

                    Bitmap bmp = new Bitmap(bitmap, width, height);
                    float wx = (ar.Width - bmp.Width) / 2f;
                    Rectangle mr = new Rectangle((int)(ar.X + wx), ar.Y, bmp.Width - 1, bmp.Height - 1);
                    g.FillRectangle(Brushes.White, mr);
                    g.DrawImage(bmp, mr);
                    g.DrawRectangle(Pens.Black, mr);
                    bmp.Dispose();
                }
                bitmap.Dispose();
                GC.Collect();
            }
            catch (Exception)
            {

            }
        }

        #endregion

        private PaintDocument IsOpen(string filepath)
        {
            // Paths are compared as exact strings, so the same file reached through a differently
            // written path is not matched. Every MDI child is cast to PaintDocument.
            foreach (PaintDocument doc in MainForm.Instance.MdiChildren)
            {
                if (doc.CurrentOpenedFileName == filepath)
                {
                    return doc;
                }
            }
            return null;
        }

        #region 云端

        private void BtnCloud_OnChecked(object sender, EventArgs e)
        {
            ShowCloudLayout();
        }

        private void ShowCloudLayout()
        {
            panelNew.Visible = btnNew.Checked;
            panelOpen.Visible = btnOpen.Checked;
            panelCloud.Visible = btnCloud.Checked;
            LoginCloud();
            String language;
            MultiLanguage.LoadLeftAndRight(this, MainForm.OldLanguage, out language);

        }

        private void LoginCloud()
        {
        }
        #endregion
        #region 底部切换组件

        private void InitPrinterList()
        {
            int devType;

            // Device probing runs only while _currentPrinter still holds the -1 marker. A value
            // set earlier through CurrentPrinter skips it.
            if ((int)_currentPrinter == -1)
            {
                //USB
                devType = UsbCtrlFunc.GetDevType(UsbCtrlFunc.GetFirstDevPath());

                // A type of 0 means no USB device answered. The HID probe and then the OEM probe
                // run only in that case, and a recognised type that matches none of the checks
                // leaves the marker in place.
                if (devType != 0)
                {
                    if (UsbCtrlFunc.IsLCP(devType))
                    {
                        _currentPrinter = PrinterSeries.LCP;
                    }
                    else if (UsbCtrlFunc.IsLP(devType))
                    {
                        _currentPrinter = PrinterSeries.LP;
                    }
                    else if (UsbCtrlFunc.IsMP(devType))
                    {
                        _currentPrinter = PrinterSeries.MP;
                    }
                    else if (UsbCtrlFunc.IsSP(devType))
                    {
                        _currentPrinter = PrinterSeries.SP;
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
                    //HID
                    devType = HidUsbCtrlFunc.GetDevType(HidUsbCtrlFunc.GetFirstDevPath());

                    if (devType != 0)
                    {
                        if (HidUsbCtrlFunc.IsT5080(devType))
                        {
                            // Within the T5080 family, the codes 5001, 5002, 5003 and any MP5056
                            // type map to MP5056, 8001 and 8002 map to T80Pro, and the rest map to
                            // T50. For example, 8002 gives T80Pro.
                            if (devType == 5001 || devType == 5002 || devType == 5003 || UsbCtrlFunc.IsMP5056(devType))
                            {
                                _currentPrinter = PrinterSeries.MP5056;
                            }
                            else if (devType == 8001 || devType == 8002)
                            {
                                _currentPrinter = PrinterSeries.T80Pro;
                            }
                            else
                                _currentPrinter = PrinterSeries.T50;
                        }
                        else if (HidUsbCtrlFunc.IsMP50_DPI_200(devType))
                        {
                            _currentPrinter = PrinterSeries.MP50_DPI_200;
                        }
                        else if (HidUsbCtrlFunc.IsMP50_DPI_300(devType))
                        {
                            _currentPrinter = PrinterSeries.MP50_DPI_300;
                        }
                        else if (HidUsbCtrlFunc.IsG_DPI_200(devType))
                        {
                            _currentPrinter = PrinterSeries.G_DPI_200;
                        }
                        else if (HidUsbCtrlFunc.IsG_DPI_300(devType))
                        {
                            _currentPrinter = PrinterSeries.G_DPI_300;
                        }
                    }
                }

                if (devType == 0)
                {
                    //OEM
                    devType = OEMUsbCtrlFunc.GetDevType(OEMUsbCtrlFunc.GetFirstDevPath());

                    if (devType != 0)
                    {
                        if (OEMUsbCtrlFunc.IsBP106(devType))
                        {
                            _currentPrinter = PrinterSeries.BP106;
                        }
                        else if (OEMUsbCtrlFunc.IsBP108(devType))
                        {
                            _currentPrinter = PrinterSeries.BP108;
                        }
                    }
                }

            }
            // The combo is filled after detection. Selecting an item raises
            // cbPrinters_SelectedIndexChanged, which overwrites _currentPrinter with that item's
            // series.
            _printerSeries = PrinterManager.GetPrinterSeries();
            cbPrinters.Items.Clear();
            cbPrinters.Items.AddRange(_printerSeries.ToArray());
            foreach (var pv in _printerSeries)
            {
                // MP5056 and T5080 both select the MP5056 entry, so a detected T5080 carries on as
                // MP5056.
                if (_currentPrinter == PrinterSeries.MP5056 || _currentPrinter == PrinterSeries.T5080)
                {
                    if (pv.PrinterSerie == PrinterSeries.MP5056)
                    {
                        cbPrinters.SelectedItem = pv;
                        break;
                    }
                }
                else
                {
                    if (pv.PrinterSerie == _currentPrinter)
                    {
                        cbPrinters.SelectedItem = pv;
                        break;
                    }
                }
            }
            // With no match the third series is selected. With fewer than three series the list
            // indexer throws, and the exception leaves Load.
            if (cbPrinters.SelectedItem == null)
            {
                cbPrinters.SelectedItem = _printerSeries[2];
            }
        }
       


        private void InitLeftButtonEvents()
        {
            btnNew.CheckedChanged += BtnNew_OnChecked;
            btnOpen.CheckedChanged += BtnOpen_OnChecked;
            btnCloud.CheckedChanged += BtnCloud_OnChecked;
        }

        private void InitComboxFolderList()
        {
            try
            {
                // Item order fixes the indices: the desktop is 0 and documents is 1, which
                // ShowOpenLayout selects, and the ready drives follow.
                this.comboBoxFolder.Items.Clear();

                string desktop = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                FileFolderTag tag = new FileFolderTag(ItemType.Folder, desktop, MultiLanguage.GetContorlText("桌面"));
                ComboBoxExItem item = new ComboBoxExItem(tag.AliasName);
                AddComboBoxFolderIcon(item, tag);
                item.Tag = tag;
                this.comboBoxFolder.Items.Add(item);

                string mydoc = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                tag = new FileFolderTag(ItemType.Folder, mydoc, MultiLanguage.GetContorlText("我的文档"));
                item = new ComboBoxExItem(tag.AliasName);
                AddComboBoxFolderIcon(item, tag);
                item.Tag = tag;
                this.comboBoxFolder.Items.Add(item);

                string[] strDrives = System.Environment.GetLogicalDrives();
                DriveInfo[] myDrives = System.IO.DriveInfo.GetDrives();
                foreach (DriveInfo myDrive in myDrives)
                {
                    // Drives that are not ready are skipped, since reading their VolumeLabel would
                    // throw.
                    if (!myDrive.IsReady)
                    {
                        continue;
                    }
                    tag = new FileFolderTag(ItemType.Folder, myDrive.RootDirectory.ToString());
                    // The alias is the volume label followed by the drive name without its
                    // backslash, e.g. label "Data" on "D:\" gives "Data(D:)".
                    tag.AliasName = myDrive.VolumeLabel + "(" + myDrive.Name.Replace("\\", "") + ")";
                    item = new ComboBoxExItem(tag.AliasName);
                    AddComboBoxFolderIcon(item, tag);
                    item.Tag = tag;
                    this.comboBoxFolder.Items.Add(item);
                }
            }
            catch (Exception )
            {
            }
        }
        #endregion

        #region 辅助方法

        //显示模板kind
        private void InitLabelModels(LabelKindVO vo)
        {
            if (lvLabelKinds.SelectedItems.Count > 0)
            {
                if (lvLabelKinds.SelectedItems[0].ImageKey == "DIY.png")
                {
                    lvLabelModels.Visible = false;
                }
            }
            
            lvLabelModels.Visible = true;
            // The list is rebuilt from scratch. Thumbnails missing from imageListLabelModels are
            // loaded from resources by image key and kept for later calls.
            lvLabelModels.Items.Clear();
            // The recent-file placeholder has a null Tag and is shown only when InitLabelKinds
            // found its preview image.
            if ((vo.KindName.Equals("最近文件") || vo.KindName.Equals(MultiLanguage.GetContorlText("最近文件"))) && isRecentFile)
            {
                ListViewItem newItem = new ListViewItem();
                newItem.ImageKey = MultiLanguage.GetContorlText("最近文件") + ".png";
                newItem.Text = MultiLanguage.GetContorlText("最近文件");

                newItem.Tag = null;
                lvLabelModels.Items.Add(newItem);
            }
            // For the "自定义" DIY kind, a "新建DIY" entry is inserted first. Its Tag is the first
            // model of the first kind in lvLabelKinds, which becomes the base model of the new DIY
            // project.
            if (lvLabelKinds.SelectedItems[0].ImageKey == "DIY.png" && vo.KindName.Equals("自定义"))
            {
                ListViewItem newItem = new ListViewItem();
                newItem.ImageKey = "新建DIY.png";
                newItem.Text = MultiLanguage.GetContorlText("新建DIY");
                LabelKindVO tempvo = lvLabelKinds.Items[0].Tag as LabelKindVO;
                newItem.Tag = tempvo.PageModels[0];
                lvLabelModels.Items.Insert(0, newItem);
            }
            for (int i = 0; i < vo.PageModels.Count; i++)
            {
                PageModelData md = vo.PageModels[i];
                var item = new ListViewItem();
                item.ImageKey = string.IsNullOrEmpty(md.ImageKey) ? "普通标签.png" : md.ImageKey;
                // Custom templates prefer their file Name and built-in ones their display Text.
                // Each falls back to the other when empty.
                if (vo.KindName.Equals("自定义") || vo.KindName.Equals(MultiLanguage.GetContorlText("自定义")))
                {
                    item.Text = string.IsNullOrEmpty(md.Name) ? md.Text : md.Name;
                }
                else
                {
                    item.Text = string.IsNullOrEmpty(md.Text) ? md.Name : md.Text;
                }
                item.Tag = md;
                lvLabelModels.Items.Add(item);

                if (imageListLabelModels.Images.IndexOfKey(item.ImageKey) < 0)
                {
                    try
                    {
                        // Images that cannot be read are skipped, and the item then has no
                        // thumbnail.
                        imageListLabelModels.Images.Add(item.ImageKey, CommonUtil.ReadImageFromResources(item.ImageKey));
                    }
                    catch
                    {

                    }
                }
            }
            // With a _templateId, only the model with that ID is selected and scrolled into view,
            // and null-Tag placeholders are skipped. No match leaves nothing selected, so OK is
            // refused until the user picks one. Without an ID, the first item is selected.
            if (!String.IsNullOrEmpty(_templateId))
            {
                for (int i = 0; i < lvLabelModels.Items.Count; i++)
                {
                    if (lvLabelModels.Items[i].Tag == null)
                    {
                        continue;
                    }
                    if (_templateId.Equals((lvLabelModels.Items[i].Tag as PageModelData).ID))
                    {
                        lvLabelModels.Items[i].Selected = true;
                        lvLabelModels.Focus();
                        lvLabelModels.EnsureVisible(lvLabelModels.Items[i].Index); //滚动到可见位置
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

        private void InitLabelKinds()
        {
            // Builds the kind list in three groups: the printer's built-in kinds, then the user
            // template folders for printers outside the excluded series, then the recent-file
            // kinds. One of them is then selected, which fills the model list.
            lvLabelKinds.Items.Clear();
            try
            {
                string subVersion = "";
                string modelName = "";
                // IsXMJX fills subVersion and modelName from the main window's device path, and
                // both are passed to GetLabelKinds.
                UsbCtrlFunc.IsXMJX(MainForm.Instance.DevPath, ref subVersion, ref modelName);
                List<LabelKindVO> mylabelKindVOs = PrinterManager.GetLabelKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter }, true, subVersion, modelName);
                // Null entries are dropped. A null list reaches the foreach and throws, which the
                // catch turns into an empty kind list.
                mylabelKindVOs = mylabelKindVOs != null ? mylabelKindVOs.Where(g => g != null).ToList() : mylabelKindVOs;
                foreach (LabelKindVO vo in mylabelKindVOs)
                {
                    var item = new ListViewItem();
                    item.Text = MultiLanguage.GetContorlText(vo.KindName);
                    // For the TP series in a non-Chinese UI, two localised kind names are
                    // replaced: "General" becomes "Label" and "Clothing Label" becomes "Tube
                    // Label".
                    if (MultiLanguage.DefaultLanguage != "Chinese" && _currentPrinter == PrinterSeries.TP)
                    {
                        if (item.Text == "General")
                            item.Text = "Label";
                        if (item.Text == "Plate")
                            item.Text = "Plate";
                        if (item.Text == "Clothing Label")
                            item.Text = "Tube Label";
                    }
                    item.ImageKey = string.IsNullOrEmpty(vo.ImageKey) ? "普通标签.png" : vo.ImageKey;
                    if (vo.KindName.Equals("特价标签"))
                    {
                        item.ToolTipText = MultiLanguage.GetContorlText("注：特价标签含随机赠送标签，请在此页手动选择对应的模板");
                    }
                    //在模板开放之前 所有标签打开常用标签
                    else if (vo.KindName.Equals("常用标签") && (_currentPrinter != PrinterSeries.T5080 && _currentPrinter != PrinterSeries.MP5056 && _currentPrinter != PrinterSeries.T80Pro))
                    {
                        List<string> strTemplateIDList;
                        string errMsg;

                        // Common template IDs are fetched, and each model found is inserted at the
                        // front unless its ID is already present. Because each one goes to index
                        // 0, IDs [a, b] end up as b, a, followed by the kind's own models.
                        strTemplateIDList = TemplateManager.GetCommonTemplate(new PrinterSerieVO { PrinterSerie = _currentPrinter }, out errMsg);
                        if (strTemplateIDList != null)
                        {
                            foreach (var g in strTemplateIDList)
                            {
                                PageModelData pageModel = PrinterManager.GetLabelKind(g, new PrinterSerieVO { PrinterSerie = _currentPrinter });
                                if (pageModel != null && !vo.PageModels.Exists(x => x.ID.Equals(pageModel.ID)))
                                {                                    
                                    vo.PageModels.Insert(0, pageModel);
                                }
                            }
                        }
                    }
                    item.Tag = vo;
                    lvLabelKinds.Items.Add(item);
                }
                // User template folders are offered for every series except T5080, MP5056, T80Pro,
                // G, CAT1, CAT2 and TP2000.
                if (_currentPrinter != PrinterSeries.T5080 && _currentPrinter != PrinterSeries.MP5056 && _currentPrinter != PrinterSeries.T80Pro && _currentPrinter != PrinterSeries.G && _currentPrinter != PrinterSeries.CAT1 && _currentPrinter != PrinterSeries.CAT2 && _currentPrinter != PrinterSeries.TP2000)
                {
                    imageListLabelModels.Images.Add("新建DIY.png", Resources._AddDIY);
                    mylabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                    // A printer with no template folder gets a "自定义" folder created. If that
                    // fails, a warning is shown and the method returns before the recent-file
                    // kinds and the initial selection.
                    if (mylabelKindVOs == null || mylabelKindVOs.Count == 0)
                    {
                        bool result = TemplateManager.AddTemplateFolder(new PrinterSerieVO { PrinterSerie = _currentPrinter }, "自定义");
                        if (result)
                        {
                            mylabelKindVOs = TemplateManager.GetTemplateKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter });
                        }
                        else
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("该分类名称已存在，不可重复创建！"),
                                   MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    if (mylabelKindVOs != null)
                    {
                        foreach (LabelKindVO vo in mylabelKindVOs)
                        {
                            var item = new ListViewItem();
                            item.Text = MultiLanguage.GetContorlText(vo.KindName);
                            item.ImageKey = "DIY.png";
                            item.Tag = vo;
                            lvLabelKinds.Items.Add(item);
                        }
                    }
                    ptbDelDIY.Visible = false;
                    ptbNew.Visible = false;
                }
                else
                {
                    ptbDelDIY.Visible = false;
                    ptbNew.Visible = false;
                }

                #region 设置最近文件
                mylabelKindVOs = TemplateManager.GetRecentTemplateKinds();

                if (mylabelKindVOs != null)
                {
                    isRecentFile = false;
                    string path = Application.StartupPath + "\\templates\\RecentFiles\\" + _currentPrinter.ToString();
                    if (Directory.Exists(path))
                    {
                        //判断是否有图片
                        String[] pngFlles = Directory.GetFiles(path, MultiLanguage.GetContorlText("最近文件") + ".png");
                        if (pngFlles.Length > 0)
                        {
                            // isRecentFile is set only when a preview image named after the
                            // localised "最近文件" text exists in the printer's RecentFiles folder.
                            // That image joins the model thumbnails under the same name.
                            isRecentFile = true;
                            imageListLabelModels.Images.Add(MultiLanguage.GetContorlText("最近文件") + ".png", Image.FromFile(pngFlles[0]));
                        }
                    }
                    foreach (LabelKindVO vo in mylabelKindVOs)
                    {
                        var item = new ListViewItem();
                        item.Text = MultiLanguage.GetContorlText(vo.KindName);
                        item.ImageKey = "最近文件.png";
                        item.Tag = vo;                        
                        lvLabelKinds.Items.Add(item);
                    }
                }
                #endregion RecentFiles

                // Selecting the first kind fires lvLabelKinds_SelectedIndexChanged, which fills
                // the model list.
                if (lvLabelKinds.Items.Count > 0) lvLabelKinds.Items[0].Selected = true;

                #region 从启动模版切换过来 或者从已经打开的模板切换
                // When a template ID is known, its kind name is looked up and the kind whose
                // displayed text equals that name, localised, is selected. MultiSelect is off, so
                // this replaces the first selection and refills the models with that template
                // selected.
                if (!String.IsNullOrEmpty(_templateId))
                {
                    string kind = "";
                    string label = "";
                    PrinterManager.GetLabelKind(_templateId, new PrinterSerieVO { PrinterSerie = _currentPrinter }, ref kind, ref label, "", "");
                    for (int i = 0; i < lvLabelKinds.Items.Count; i++)
                    {
                        if (MultiLanguage.GetContorlText(kind) == lvLabelKinds.Items[i].Text)
                        {
                            lvLabelKinds.Items[i].Selected = true;
                            isReadSuccessed = true;
                            break;
                        }
                    }
                }
                #endregion

            }
            catch (Exception)
            {
            }
        }

        private void backgroundWorkerSaveCloud_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void backgroundWorkerSaveCloud_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the loading picture shown by SaveCloudMenuItem_Click and shows any non-empty
            // result text.
            ptbLoging.Visible = false;
            if (e.Result != null && !String.IsNullOrEmpty(e.Result.ToString()))
            {
                MessageBox.Show(e.Result.ToString());
            }
        }

        //自定义combox样式
        private void cbPrinters_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The index is negative when the combo draws without an item.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            e.DrawFocusRectangle();
            Int32 Height = (Int32)(e.Graphics.MeasureString(cbPrinters.Items[e.Index].ToString(), e.Font)).Height;
            // Text is centred in the 24-pixel item height. A measured height of 13.x truncates to
            // 13, so (24 - 13) / 2 = 5 in integer division gives a 5-pixel top offset, and the
            // text starts 4 pixels from the left.
            Point Pt = new Point(e.Bounds.X + 4, e.Bounds.Y + (Int32)(cbPrinters.ItemHeight - Height) / 2);
            e.Graphics.DrawString(cbPrinters.Items[e.Index].ToString(), e.Font, Brushes.Black, Pt);
        }

        //自定义下载
        private void customCodeSearch_SearchClick(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens without a working name lookup. The search box is set up for
                // unsigned numbers with bounds 30000 and 40000.
                if (IsInternetAvailable())
                {
                    var result = JsonConvert.DeserializeObject<Result>(WebApiUtils.HttpGet("https://api.templates.example:8788/api/upload/GetSystemTemplate?terminalType=1&templateId=" + customCodeSearch.InputText));
                    // ResultCode 0 means a template was found. ResultValue is re-serialised and
                    // parsed as SystemTemplate, and any other outcome shows the not-found warning.
                    if (result != null && result.ResultCode == 0)
                    {
                        var template = JsonConvert.DeserializeObject<SystemTemplate>(JsonConvert.SerializeObject(result.ResultValue));
                        string base64Image = "";
                        // Each import gets a GUID-named image file, so repeated imports do not
                        // overwrite an earlier background.
                        string PicName = System.Guid.NewGuid().ToString() + ".png";
                        try
                        {

                            // A failed download leaves base64Image empty. The import still goes on
                            // with the image file name recorded in the model.
                            DownloadImage(template.BackgroundImageUrl, System.IO.Path.Combine(Application.StartupPath + "\\Resources\\", PicName), out base64Image);
                        }
                        catch (Exception)
                        {

                        }

                        LabelKindVO kindvo = new LabelKindVO();
                        kindvo.KindName = MultiLanguage.GetContorlText("自定义");
                        kindvo.LanguageKey = "自定义";
                        kindvo.ImageKey = "DIY.png";
                        kindvo.PageModels = new List<PageModelData>();

                        // ModelJson starts from fixed defaults: a 50 by 30 tape, gap 3, paper type
                        // 1, direction 1 and padding 1. For general models, the fields set below
                        // replace most of these.
                        kindvo.PageModels.Add(new PageModelData()
                        {
                            ID = template.ID,
                            Name = template.Name,
                            Text = template.Name,
                            ImageKey = PicName,
                            BackColor = 1,
                            ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                            ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                            ModelJson = "{\"BackgroundImg\":\"" + PicName + "\",\"DieCutGap\":3,\"PaperDirection\":1,\"PaperType\":1,\"TapeLength\":50,\"TapeWidth\":30,\"Orientation\":0,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":1,\"Right\":1}}",
                            TemplateFilePath = ""
                        });
                        var pageModel = kindvo.PageModels[0];
                        if (pageModel == null)

                            return;
                        string fileName = template.Name;
                        string SuffixPath = "";
                        string DiyPath = "";
                        // Empty or whitespace names, and names longer than 255 characters, use the
                        // template ID. Invalid file-name characters become underscores, e.g.
                        // "A/B:1" becomes "A_B_1".
                        if (string.IsNullOrWhiteSpace(fileName))
                        {
                            fileName = template.ID; // 如果为空，使用模板ID
                        }

                        if (fileName.Length > 255) // 限制文件名长度为255
                        {
                            fileName = template.ID; // 如果过长，使用模板ID
                        }
                        //将无效字符替换为下划线
                        string invalidStrings = new string(Path.GetInvalidFileNameChars());
                        if (fileName.Any(c => invalidStrings.Contains(c)))
                        {
                            char[] invalidChars = Path.GetInvalidFileNameChars();
                            foreach (char invalidChar in invalidChars)
                            {
                                fileName = fileName.Replace(invalidChar, '_');
                            }
                        }

                        // Only the MP5056/T5080, T50S, T80Pro and T50 series get paths. For any
                        // other series both paths stay empty, WriteAllText throws, and the catch
                        // ends the import without a message.
                        if (_currentPrinter == PrinterSeries.MP5056 || _currentPrinter == PrinterSeries.T5080)
                        {
                            DiyPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50Plus\\templates.json";
                            SuffixPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50Plus\\custom\\" + fileName + ".set";
                        }
                        else if (_currentPrinter == PrinterSeries.T50S)
                        {
                            DiyPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50S\\templates.json";
                            SuffixPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50S\\custom\\" + fileName + ".set";
                        }
                        else if (_currentPrinter == PrinterSeries.T80Pro)
                        {
                            DiyPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T80Pro\\templates.json";
                            SuffixPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T80Pro\\custom\\" + fileName + ".set";
                        }
                        else if (_currentPrinter == PrinterSeries.T50)
                        {
                            DiyPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50\\templates.json";
                            SuffixPath = System.Windows.Forms.Application.StartupPath + "\\templates\\DIY\\T50\\custom\\" + fileName + ".set";
                        }
                        // Plate models keep the default JSON. Other models are parsed as
                        // GeneralModel and overwritten from the template.
                        if (!pageModel.ModelClass.Contains("PlateModel"))
                        {
                            var m = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                            // The ID is copied only when the main window's printer, not this
                            // form's _currentPrinter, is one of the four listed series.
                            if (MainForm.Instance._currentPrinter == PrinterSeries.T50S || MainForm.Instance._currentPrinter == PrinterSeries.MP5056 || MainForm.Instance._currentPrinter == PrinterSeries.T5080 || MainForm.Instance._currentPrinter == PrinterSeries.T80Pro)
                            {
                                pageModel.ID = template.ID;
                                m.ID = template.ID;
                            }
                            // Template paper codes 1 and 2 map to E_Label, 3 to E_Tube, 4 to
                            // Marking_Card and 5 to High_Temperature_Marking_Card. Any other value
                            // is cast to PaperType unchanged.
                            if(template.PaperType==1)
                            {
                                template.PaperType =(int) PaperType.E_Label;
                            }else if (template.PaperType == 2)
                            {
                                template.PaperType = (int)PaperType.E_Label;
                            }else if (template.PaperType == 3)
                            {
                                template.PaperType = (int) PaperType.E_Tube;
                            }else if (template.PaperType == 4)
                            {
                                template.PaperType = (int)PaperType.Marking_Card;
                            }else if (template.PaperType == 5)
                            {
                                template.PaperType = (int)PaperType.High_Temperature_Marking_Card;
                            }
                            // Template Width and Height become tape length and width, so a 40 by
                            // 15 template gives TapeLength 40 and TapeWidth 15. Gap feeds both
                            // BlackMarkHigh and DieCutGap.
                            m.TapeLength = template.Width;
                            m.TapeWidth = template.Height;
                            m.BlackMarkHigh = template.Gap;
                            m.PaperType = (PaperType)template.PaperType;
                            m.DieCutGap = template.Gap;
                            m.BackgroundImg = PicName;
                            m.BackgroundImgBase64 = base64Image;
                            m.ColumnCount = 1f;
                            m.ColumnGap = 1f;
                            // Rotate 1 sets direction 1, 2 sets 0, and 4 sets direction 0 with
                            // PrintRotate 3. Any other value keeps direction 1 from the defaults.
                            if (template.Rotate == 1)
                            {
                                m.PaperDirection = 1;
                            }
                            else if (template.Rotate == 2)
                            {
                                m.PaperDirection = 0;
                            }                            
                            else if (template.Rotate == 4)
                            {
                                m.PaperDirection = 0;
                                m.PrintRotate = 3;
                            }

                            pageModel.ModelJson = Newtonsoft.Json.JsonConvert.SerializeObject(m);
                        }
                        //写入模板文件

                        try
                        {
                            // The project file is written first, then the printer's templates.json
                            // is updated to list the new model.
                            pageModel.Name = fileName;
                            pageModel.TemplateFilePath = SuffixPath;
                            ProjectVO prjVO = ProjectManager.CreateNewProject(new PrinterSerieVO { PrinterSerie = _currentPrinter }, null, pageModel, "自定义");
                            System.IO.File.WriteAllText(SuffixPath, Newtonsoft.Json.JsonConvert.SerializeObject(prjVO));
                            string text = System.IO.File.ReadAllText(DiyPath);
                            //读取系统样板文件
                            List<LabelKindVO> defaultLabeKinds = Newtonsoft.Json.JsonConvert.DeserializeObject<List<LabelKindVO>>(text);
                            // The model is removed by name from the first kind in templates.json
                            // and inserted at its front, so re-importing replaces an entry instead
                            // of duplicating it. A missing or empty file throws into the catch.
                            defaultLabeKinds[0].PageModels.RemoveAll(g => g.Name.Equals(pageModel.Name));

                            defaultLabeKinds[0].PageModels.Insert(0, pageModel);
                            //写入系统模板文件(要删除旧模板
                            System.IO.File.WriteAllText(DiyPath, Newtonsoft.Json.JsonConvert.SerializeObject(defaultLabeKinds));
                            string text2 = System.IO.File.ReadAllText(SuffixPath);
                            ProjectVO prjVO2 = Newtonsoft.Json.JsonConvert.DeserializeObject<ProjectVO>(text2);

                            // Setting _templateId and re-running the kind handler rebuilds the
                            // model list and selects the imported template by its ID.
                            _templateId = template.ID;
                            this.lvLabelKinds_SelectedIndexChanged(null, null);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("未查询到模版！"),
                            MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断是否联网
        /// </summary>
        private bool IsInternetAvailable()
        {
            try
            {
                // Connectivity is judged by resolving one fixed public host name. Any lookup
                // failure counts as offline.
                System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void DownloadImage(string url, string filePath, out string base64Image)
        {
            // Creates the target folder when needed, downloads to filePath, then reloads the file
            // as a bitmap and re-encodes it as PNG for the Base64 string. Errors are swallowed and
            // leave base64Image empty, and a file that was already downloaded stays on disk.
            base64Image = "";
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    string directoryPath = System.IO.Path.GetDirectoryName(filePath);

                    // 检查目录是否存在，如果不存在则创建它
                    if (!System.IO.Directory.Exists(directoryPath))
                    {
                        System.IO.Directory.CreateDirectory(directoryPath);
                    }
                    webClient.DownloadFile(url, filePath);
                    using (Bitmap sourceImage = new Bitmap(filePath))
                    {
                        using (var ms = new MemoryStream())
                        {
                            // 保存图像到内存流
                            sourceImage.Save(ms, ImageFormat.Png);
                            byte[] imageBytes = ms.ToArray();

                            // 将字节数组转换为Base64字符串
                            base64Image = Convert.ToBase64String(imageBytes);
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

    }
}
