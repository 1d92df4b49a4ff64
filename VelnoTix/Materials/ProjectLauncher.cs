/*
 * Creates or opens label documents inside the main MDI window, then brings the shared UI and
 * printer state in line with the result. LaunchNew either opens a template file, reusing a window
 * already showing it, or builds a fresh project from a page model. LaunchOpen opens a label file
 * by path. When a new window is made, both sync the horizontal/vertical toolbar buttons from the
 * page orientation and then call PostCreate, which reinitialises fonts, formats, page tools,
 * device name, button visibility and the scene tab for the current window. On an exception a
 * message box is shown and CloseUnshown closes a new window that was never shown.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.UserControls;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 新建/打开标签的统一入口：按模板文件或纸张模型创建画布，设备匹配时向打印机写入 RFID 数据，
    /// 并同步工具栏状态。
    /// </summary>
    public static class ProjectLauncher
    {
        /// <summary>新建标签。</summary>
        public static void LaunchNew(PrinterSerieVO printerSerie, LabelKindVO labelKindVO,
            PageModelData selectedPageModel, bool isNewDIY, string templateId)
        {
            // Declared outside the try so the catch block can hand a half-built window to
            // CloseUnshown.
            PaintDocument newDocument = null;
            try
            {
                MainForm mainForm = MainForm.Instance;
                PageModelData pageModelData = null;
                ProjectVO currentProject = null;
                PrinterSeries currentPrinter = printerSerie != null ? printerSerie.PrinterSerie : (PrinterSeries)(-1);
                // The template-file path is taken when the kind is the custom/DIY kind or the page
                // model carries a template path, but never for a new DIY label; e.g. KindName
                // "DIY" with isNewDIY true goes to the page-model branch instead.
                bool fromTemplateFile = (labelKindVO.KindName == "自定义" || labelKindVO.KindName == "DIY"
                    || !string.IsNullOrEmpty(selectedPageModel.TemplateFilePath)) && !isNewDIY;

                // Checked before any window is created, so a missing file ends the call with only
                // a warning and nothing to clean up.
                if (fromTemplateFile && !File.Exists(selectedPageModel.TemplateFilePath))
                {
                    MessageBox.Show(mainForm, MultiLanguage.GetContorlText("模板文件不存在") + "：" + selectedPageModel.TemplateFilePath,
                        MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 先记下原标签的墨带颜色
                Color sourceRibbon = Color.Empty;
                // Read before any new window becomes current, so the colour still belongs to the
                // label the user was on.
                PaintDocument oldDoc = mainForm.CurrentActivatedPaintDocument;
                if (oldDoc != null && !oldDoc.IsDisposed && oldDoc.DrawArea != null)
                {
                    sourceRibbon = oldDoc.DrawArea.EffectiveRibbonColor;
                }

                // Template-file launches create their window later, after checking whether that
                // file is already open; only the page-model path gets a window here.
                newDocument = fromTemplateFile ? null : mainForm.CreateNewDocument();
                if (newDocument != null)
                    newDocument.MdiParent = mainForm;

                if (fromTemplateFile)
                {
                    // An already open template is only activated, not loaded a second time.
                    newDocument = ProjectLauncher.IsOpen(selectedPageModel.TemplateFilePath);
                    if (newDocument == null)
                    {
                        newDocument = mainForm.CreateNewDocument();
                        newDocument.MdiParent = mainForm;
                        // Made current before OpenProject because the toolbar sync and PostCreate
                        // below read the window through CurrentActivatedPaintDocument.
                        MainForm.Instance.CurrentActivatedPaintDocument = newDocument;
                        // OpenProject 把工程切到主窗口的当前机型：先设为所选机型（启动时主窗口尚无机型）
                        mainForm._currentPrinter = currentPrinter;
                        // The window is shown only on success; a window left hidden is what
                        // CloseUnshown closes if an exception follows.
                        bool opened = newDocument.OpenProject(selectedPageModel.TemplateFilePath, null);
                        if (opened)
                            newDocument.Show();
                        // Any failure in the RFID step is swallowed, so the opened template stays
                        // usable without a device write.
                        try
                        {
                            // The RFID write is skipped only when templateId is non-empty and
                            // equal to the selected model's ID; a null or empty templateId always
                            // proceeds to the device checks.
                            if (string.IsNullOrEmpty(templateId) || !templateId.Equals(selectedPageModel.ID))
                            {
                                int devType = HidUsbCtrlFunc.GetDevType(MainForm.Instance.DevPath);
                                // All three must hold: HID control enabled, the main window's
                                // device path among the connected device paths, and a device type
                                // that IsDeviceMatchPrinter accepts for the chosen series.
                                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath)
                                    && ProjectLauncher.IsDeviceMatchPrinter(devType, currentPrinter))
                                {
                                    pageModelData = selectedPageModel;
                                    frmLibUsbPrintCrt printCrt = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                                    // The model JSON becomes a GeneralModel, is passed through
                                    // InlineTailHelper.GetPrintModel, and its width, length, tail
                                    // length and paper type are then cast to int, truncating
                                    // fractions, e.g. a width of 12.7 is sent as 12.
                                    GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);
                                    generalModel = InlineTailHelper.GetPrintModel(generalModel);
                                    byte[] rfidData = printCrt.GetRFIDData((int)generalModel.TapeWidth, (int)generalModel.TapeLength,
                                        generalModel.PaperDirection, (int)generalModel.PaperType, generalModel.DieCutGap, (int)generalModel.TapeTailLength, pageModelData.ID, true);
                                    // A null result writes nothing and leaves the shared gap and
                                    // label id unchanged.
                                    if (rfidData != null)
                                    {
                                        printCrt.SetRFIDData(rfidData);
                                        ShareMemery.PCUserAction.Gap = generalModel.DieCutGap;
                                        ShareMemery.PCUserAction.LableSn = pageModelData.ID;
                                    }
                                }
                            }
                        }
                        catch { }

                        // 个性化设计工具栏中横纵布局 确保与新建标签同步
                        if (mainForm.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                        {
                            // Exactly one orientation button ends checked; any orientation other
                            // than Horizontal counts as vertical.
                            mainForm.paintToolbarGroupPage.tsbHorizontal.Checked = true;
                            mainForm.paintToolbarGroupPage.tsbVertical.Checked = false;
                        }
                        else
                        {
                            mainForm.paintToolbarGroupPage.tsbVertical.Checked = true;
                            mainForm.paintToolbarGroupPage.tsbHorizontal.Checked = false;
                        }

                        if (opened)
                        {
                            string json = "";
                            if (System.IO.File.Exists(selectedPageModel.TemplateFilePath))
                            {
                                System.IO.File.ReadAllText(selectedPageModel.TemplateFilePath);
                                if (json.Contains("HandyLabels."))
                                {
                                    json = json.Replace("HandyLabels.", "Vellevia.");
                                }
                            }

                            if (!string.IsNullOrEmpty(json))
                            {
                                currentProject = JsonConvert.DeserializeObject<ProjectVO>(json);
                            }
                            else
                            {
                                currentProject = ProjectManager.CreateNewProject(
                                    new PrinterSerieVO { PrinterSerie = MainForm.Instance._currentPrinter }, null, null, "");
                            }
                            currentPrinter = currentProject.PrinterSerie.PrinterSerie;
                        }

                        // The series handed to PostCreate is taken from the window's own project
                        // once it has been opened.
                        currentPrinter = newDocument.ProjectVO.PrinterSerie.PrinterSerie;
                    }
                    else
                    {
                        // Already open: the window is only brought forward, currentPrinter keeps
                        // the selected series and no RFID data is written.
                        newDocument.Activate();
                    }
                }
                else
                {
                    pageModelData = selectedPageModel;
                    if (!isNewDIY)
                    {
                        // Non-DIY page models are cloned and AdjustMarginPadding works on the
                        // clone, so the caller's selectedPageModel is not the object adjusted; a
                        // new DIY model is used directly.
                        pageModelData = selectedPageModel.Clone();
                        PaintToolbarGroupPage.AdjustMarginPadding(pageModelData);
                    }

                    newDocument.ProjectVO = ProjectManager.CreateNewProject(printerSerie, labelKindVO, pageModelData, "");
                    // Stored as the template id in the shared user-action state for the page model
                    // now in use.
                    ShareMemery.PCUserAction.TemplateSn = pageModelData.ID;
                    currentPrinter = printerSerie.PrinterSerie;
                    newDocument.InitProject();
                    newDocument.Show();

                    // Same skip rule as the template branch: a matching templateId means no RFID
                    // write.
                    if (string.IsNullOrEmpty(templateId) || !templateId.Equals(selectedPageModel.ID))
                    {
                        int devType = HidUsbCtrlFunc.GetDevType(MainForm.Instance.DevPath);
                        if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath)
                            && ProjectLauncher.IsDeviceMatchPrinter(devType, currentPrinter))
                        {
                            // Unlike the template branch, the device checks sit outside this try,
                            // so an exception from them reaches the outer catch and its error
                            // dialog.
                            try
                            {
                                frmLibUsbPrintCrt printCrt = new frmLibUsbPrintCrt(MainForm.Instance.DevPath);
                                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);
                                generalModel = InlineTailHelper.GetPrintModel(generalModel);
                                byte[] rfidData = printCrt.GetRFIDData((int)generalModel.TapeWidth, (int)generalModel.TapeLength,
                                    generalModel.PaperDirection, (int)generalModel.PaperType, generalModel.DieCutGap,
                                    (int)generalModel.TapeTailLength, pageModelData.ID, true);
                                if (rfidData != null)
                                {
                                    printCrt.SetRFIDData(rfidData);
                                    ShareMemery.PCUserAction.Gap = generalModel.DieCutGap;
                                    ShareMemery.PCUserAction.LableSn = pageModelData.ID;
                                }
                            }
                            catch { }
                        }
                    }
                }

                // Runs after both branches, including an already open template, so toolbar and
                // side panels reflect whichever window is now active.
                ProjectLauncher.PostCreate(mainForm, ref currentPrinter);

                // 行业模板按黑色墨带设计：新标签未设墨带色时沿用原标签的墨色
                if (fromTemplateFile && ProjectLauncher.IsIndustryTemplate(selectedPageModel.TemplateFilePath)
                    && sourceRibbon != Color.Empty && sourceRibbon != Color.Black && sourceRibbon.A != 0)
                {
                    // Reached only for templates under a \templates\System\ folder when the
                    // previous label had a colour that is not empty, not black and not fully
                    // transparent, e.g. a red ribbon on the source label.
                    PaintDocument doc = mainForm.CurrentActivatedPaintDocument;
                    if (doc != null && doc.DrawArea != null)
                    {
                        Color target = doc.DrawArea.EffectiveRibbonColor;
                        // The source colour is applied only when the new label has no effective
                        // ribbon colour of its own, so a template that sets one keeps it.
                        if (target == Color.Empty)
                        {
                            doc.DrawArea.RibbonColorOverride = sourceRibbon;
                            doc.ApplyRibbonColor(target, sourceRibbon);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the launch is reported with its message as an error.
                MessageBox.Show(MainForm.Instance, ex.Message, MultiLanguage.GetContorlText("提示"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseUnshown(newDocument);
            }
        }

        /// <summary>打开失败时，未显示的新文档关闭，不留作当前文档。</summary>
        private static void CloseUnshown(PaintDocument newDocument)
        {
            // Visibility tells whether opening got as far as Show; a visible window stays open
            // even after an error.
            if (newDocument != null && !newDocument.Visible)
            {
                newDocument.Close();
                // Cleared so the main window does not keep a closed document as its current one.
                if (MainForm.Instance.CurrentActivatedPaintDocument == newDocument)
                    MainForm.Instance.CurrentActivatedPaintDocument = null;
            }
        }

        private static bool IsIndustryTemplate(string templateFilePath)
        {
            // Case-insensitive substring test with backslashes, so both
            // C:\App\templates\System\a.lbl and C:\App\Templates\system\a.lbl qualify, while a
            // path written with forward slashes does not.
            return !string.IsNullOrEmpty(templateFilePath)
                && templateFilePath.IndexOf("\\templates\\System\\", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>打开标签文件。</summary>
        public static void LaunchOpen(string fileName)
        {
            PaintDocument newDocument = null;
            try
            {
                MainForm mainForm = MainForm.Instance;
                ProjectVO currentProject = null;
                // Starts as the main window's series; replaced by the opened project's series when
                // a new window is made, kept unchanged when the file is already open.
                PrinterSeries currentPrinter = MainForm.Instance._currentPrinter;

                newDocument = ProjectLauncher.IsOpen(fileName);
                if (newDocument == null)
                {
                    newDocument = mainForm.CreateNewDocument();
                    newDocument.MdiParent = mainForm;

                    // Made current before OpenProject so the orientation read below comes from
                    // this window.
                    MainForm.Instance.CurrentActivatedPaintDocument = newDocument;
                    bool opened = newDocument.OpenProject(fileName, null);
                    // Read before Show from the window just made current; it drives the toolbar
                    // sync further down.
                    Vellevia.LibCore.DrawObjects.Orientation orientation = mainForm.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation;

                    if (opened)
                        newDocument.Show();

                    if (opened)
                    {
                        string json = "";
                        if (System.IO.File.Exists(fileName))
                        {
                            json = System.IO.File.ReadAllText(fileName);
                            // The HandyLabels. prefix is rewritten to Vellevia. in the text before
                            // it is deserialized into a ProjectVO.
                            if (json.Contains("HandyLabels."))
                            {
                                json = json.Replace("HandyLabels.", "Vellevia.");
                            }
                        }

                        // An empty read falls back to a new project for the main window's series.
                        if (!string.IsNullOrEmpty(json))
                        {
                            currentProject = JsonConvert.DeserializeObject<ProjectVO>(json);
                        }
                        else
                        {
                            currentProject = ProjectManager.CreateNewProject(
                                new PrinterSerieVO { PrinterSerie = MainForm.Instance._currentPrinter }, null, null, "");
                        }
                        currentPrinter = currentProject.PrinterSerie.PrinterSerie;
                    }

                    if (orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                    {
                        mainForm.paintToolbarGroupPage.tsbHorizontal.Checked = true;
                        mainForm.paintToolbarGroupPage.tsbVertical.Checked = false;
                    }
                    else
                    {
                        mainForm.paintToolbarGroupPage.tsbVertical.Checked = true;
                        mainForm.paintToolbarGroupPage.tsbHorizontal.Checked = false;
                    }

                    // The series passed to PostCreate is finally taken from the window's loaded
                    // project.
                    currentPrinter = newDocument.ProjectVO.PrinterSerie.PrinterSerie;
                }
                else
                {
                    newDocument.Activate();
                }

                ProjectLauncher.PostCreate(mainForm, ref currentPrinter);
            }
            catch (Exception ex)
            {
                // 打开失败：OpenProject 已提示并关闭的文档不再提示
                if (newDocument == null || !newDocument.IsDisposed)
                    MessageBox.Show(MainForm.Instance, ex.Message, MultiLanguage.GetContorlText("提示"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                CloseUnshown(newDocument);
            }
        }

        private static void PostCreate(MainForm mainForm, ref PrinterSeries currentPrinter)
        {
            // Only these four series copy the active page model's ID into the shared label id; a
            // project with no page model stores null through the ?. operator.
            if (currentPrinter == PrinterSeries.LPQ62D || currentPrinter == PrinterSeries.LPQ80D
                || currentPrinter == PrinterSeries.LPQ50D || currentPrinter == PrinterSeries.LPQ30)
            {
                ShareMemery.PCUserAction.LableSn = MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO.PageModel?.ID;
            }

            // Every step from here works on whatever window is current at this point, so the new
            // or activated document has to be current before PostCreate runs.
            MainForm.Instance.paintToolbarGroupText.InitFontSize(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);
            MainForm.Instance.CurrentActivatedPaintDocument.InitDefaultFormats();
            MainForm.Instance.paintToolbarGroupPage.InitAuto();
            mainForm.OpenFIle();
            mainForm.GetDeviceName();
            ProjectLauncher.InitPaintDocumentTools(MainForm.Instance.CurrentActivatedPaintDocument);
            MainForm.Instance.paintToolbarGroupPage.InitDirection(MainForm.Instance.CurrentActivatedPaintDocument.ProjectVO);

            // 场景标签
            if (MainForm.Instance.CurrentActivatedPaintDocument.CurrentPageVO.SceneType == 0)
            {
                // SceneType 0 removes the scene tab if present; any other value adds it back once,
                // with Contains guarding against a duplicate, reloads its data and selects the
                // last tab, which is the scene tab whenever it was just appended.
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

        /// <summary>设备类型与标签机型是否匹配。</summary>
        private static bool IsDeviceMatchPrinter(int deviceType, PrinterSeries printer)
        {
            // Cloud2311 Pro/HD need a device that IsMP5056 accepts and the seven LPQ models one
            // that IsT5080 accepts; every other series fails the match, so no RFID data is written
            // for it.
            if (printer == PrinterSeries.Cloud2311Pro || printer == PrinterSeries.Cloud2311HD)
            {
                return HidUsbCtrlFunc.IsMP5056(deviceType);
            }
            if (printer == PrinterSeries.LPQ62D || printer == PrinterSeries.LPQ80D
                || printer == PrinterSeries.LPQ50D || printer == PrinterSeries.LPQ30
                || printer == PrinterSeries.LPQ52 || printer == PrinterSeries.LPQ62
                || printer == PrinterSeries.LPQ80)
            {
                return HidUsbCtrlFunc.IsT5080(deviceType);
            }
            return false;
        }

        private static PaintDocument IsOpen(string filepath)
        {
            // The foreach casts every MDI child to PaintDocument and throws if one is another form
            // type; paths are compared exactly and case-sensitively, so the same file reached by a
            // differently cased path gets a second window.
            foreach (PaintDocument paintDocument in MainForm.Instance.MdiChildren)
            {
                if (paintDocument.CurrentOpenedFileName == filepath)
                    return paintDocument;
            }
            return null;
        }

        /// <summary>
        /// 控制采购、元件打印、阵列打印按钮的显示：仅中文版显示阵列打印。
        /// </summary>
        private static void InitPaintDocumentTools(PaintDocument document)
        {
            // Purchase and element-print buttons end hidden in both branches; only array
            // configuration depends on the language and is shown when DefaultLanguage is exactly
            // "Chinese".
            if (MultiLanguage.DefaultLanguage != "Chinese")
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
    }
}
