/*
 * Handles the main window's File menu: sending an exemption-print model to the USB device,
 * starting a new project, opening a project or a recent file, saving locally, to the cloud, as a
 * copy or as a template, and opening the print-settings and template-manage dialogs. New, Open and
 * recent-file clicks share one flow. If the active document is modified, the user is asked to
 * save, and Cancel restores the modified flag and stops everything. Otherwise all documents are
 * closed before a new one is created. _currentPrinter, set from NewProjectForm, chooses the model
 * list for exemption printing and whether the File menu shows the chromatic print item. The File
 * menu popup rebuilds item states and the recent-file list each time it opens.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Drawing.Printing;
using Vellevia.LibCore.CloudModels;
using Vellevia.Forms;
using VelnoTix.Materials;
using VelnoTix.Global;
using VelnoTix.Utils;
using Vellevia.LibCore;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.DrawObjects;
using WeifenLuo.WinFormsUI.Docking;
using ExcelDataReader;
using AsNum.Aliexpress.Interface;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.UsbDev;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        #region 豁免打印（对接 Vellevia.UsbDev frmLibUsbPrintCrt）

        /// <summary>
        /// The device state is queried before any input is asked for, so a device that fails the
        /// query never shows the model dialog. A non-zero return counts as failure, and the
        /// device's own error text is preferred over the localized default.
        /// </summary>
        private void tsmExemption_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(DevPath))
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("无可用设备！"));
                return;
            }

            try
            {
                // The device form is disposed when the using block ends, including on the early
                // returns after a failed state query or a cancelled model dialog.
                using (var deviceCrtForm = new Vellevia.UsbDev.frmLibUsbPrintCrt(DevPath))
                {
                    string errorDesc;

                    int stateRet = deviceCrtForm.CheckExemptionState(out errorDesc);
                    if (stateRet != 0)
                    {
                        MessageBox.Show(this, string.IsNullOrEmpty(errorDesc) ? MultiLanguage.GetContorlText("状态查询命令失败!") : errorDesc);
                        return;
                    }

                    // 查找耗材型号 用户输入型号 ....开始
                    // 弹出型号输入界面，用户输入后得到 matId（用户不可见）
                    int matId;
                    string modelName;
                    if (!ShowExemptionModelDialog(out matId, out modelName))
                        return;
                    // 查找耗材型号 用户输入型号 ....结束

                    int errorCode = deviceCrtForm.SetExemption(matId, out errorDesc);
                    if (errorCode == 0)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("豁免打印设置成功！"));
                    }
                    else
                    {
                        MessageBox.Show(this, string.IsNullOrEmpty(errorDesc) ? MultiLanguage.GetContorlText("豁免打印下发失败！") : errorDesc);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from creating the device form, the state query, the dialog or the
                // send ends up here and shows only the generic failure text.
                MessageBox.Show(this, MultiLanguage.GetContorlText("豁免打印下发失败！"));
            }
        }

        /// <summary>
        /// 查找型号,弹窗输入型号
        /// <param name="matId">耗材型号ID</param>
        /// <param name="modelName">耗材型号名称</param>
        /// </summary>
        private bool ShowExemptionModelDialog(out int matId, out string modelName)
        {
            // The outputs are set first, so every false return leaves matId at 0 and modelName
            // empty.
            matId = 0;
            modelName = "";

            // 获取耗材大全列表（当前打印机系列下所有耗材型号）
            var allModels = new List<PageModelData>();
            try
            {
                // 全量耗材型号，不带关键词过滤
                var kinds = PrinterManager.GetLabelKinds(new PrinterSerieVO { PrinterSerie = _currentPrinter }, true, "", "", null);

                // Null kind lists, null kinds, kinds without PageModels, null models and models
                // with an empty ID are all skipped.
                if (kinds != null)
                {
                    foreach (var k in kinds)
                    {
                        if (k == null || k.PageModels == null) continue;
                        foreach (var m in k.PageModels)
                        {
                            if (m == null || string.IsNullOrEmpty(m.ID))
                                continue;
                            int tmp;
                            // Only models whose whole ID parses as an int are kept. For example,
                            // "118205" is kept, while "A12" or an ID beyond the int range is
                            // dropped, so such models can never be matched by name below.
                            if (int.TryParse(m.ID, out tmp))
                                allModels.Add(m);
                        }
                    }
                }
            }
            catch
            {
            }

            // If GetLabelKinds threw, the catch above swallowed it and the list is empty. Either
            // way, an empty list ends the flow with a message before any dialog is built.
            if (allModels.Count == 0)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("无可用耗材型号！"));
                return false;
            }


            // The dialog is built in code and disposed when the using block ends, including
            // through the return inside the loop. The controls added to it are disposed along with
            // it.
            using (var form = new Form())
            {
                form.Text = MultiLanguage.GetContorlText("豁免打印");
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = false;
                form.MinimizeBox = false;
                form.ShowInTaskbar = false;
                // The layout lines up on a right edge at x=304. The text box runs from 16 to
                // 16+288, Cancel from 224 to 224+80, and OK sits just left of Cancel at 128 to
                // 208.
                form.ClientSize = new Size(320, 130);

                var label = new Label();
                label.AutoSize = true;
                label.Text = MultiLanguage.GetContorlText("请输入耗材型号：");
                label.Location = new Point(16, 20);
                form.Controls.Add(label);

                var modelTextBox = new TextBox();
                modelTextBox.Location = new Point(16, 45);
                modelTextBox.Size = new Size(288, 24);
                form.Controls.Add(modelTextBox);

                var btnOk = new Button();
                btnOk.Text = MultiLanguage.GetContorlText("确定");
                btnOk.DialogResult = DialogResult.OK;
                btnOk.Location = new Point(128, 88);
                btnOk.Size = new Size(80, 28);
                form.Controls.Add(btnOk);

                var btnCancel = new Button();
                btnCancel.Text = MultiLanguage.GetContorlText("取消");
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.Location = new Point(224, 88);
                btnCancel.Size = new Size(80, 28);
                form.Controls.Add(btnCancel);

                // Enter triggers OK and Esc triggers Cancel. Because both buttons carry a
                // DialogResult, clicking either one ends ShowDialog without any handler code.
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;

                // A form closed from ShowDialog is hidden, not disposed, so the loop can show it
                // again after each rejected entry, and the typed text stays in the box. Cancel,
                // Esc or the close box end the loop and return false.
                while (form.ShowDialog(this) == DialogResult.OK)
                {
                    string input = (modelTextBox.Text ?? "").Trim();
                    if (input.Length == 0)
                    {
                        MessageBox.Show(form, MultiLanguage.GetContorlText("请输入耗材型号！"));
                        continue;
                    }

                    // Names are compared after trimming, ignoring case. For example, " mc-10580 "
                    // matches a model named "MC-10580". When two models share a name, the first
                    // one in kind order wins.
                    PageModelData found = allModels.FirstOrDefault(pm =>
                        string.Equals((pm.Name ?? "").Trim(), input, StringComparison.OrdinalIgnoreCase));

                    if (found == null)
                    {
                        MessageBox.Show(form, MultiLanguage.GetContorlText("未找到该耗材型号！"));
                        continue;
                    }

                    // An ID that starts with "118" and is longer than three characters loses those
                    // three characters. For example, "118205" becomes 205, "118" alone stays 118,
                    // and "42" stays 42. A result of zero or less, such as "1180" giving 0, is
                    // rejected as not found and the dialog reopens.
                    string idStr = found.ID.Trim();
                    if (idStr.StartsWith("118") && idStr.Length > 3)
                        idStr = idStr.Substring(3);
                    if (!int.TryParse(idStr, out matId) || matId <= 0)
                    {
                        MessageBox.Show(form, MultiLanguage.GetContorlText("未找到该耗材型号！"));
                        continue;
                    }

                    // modelName is filled only on this success path.
                    modelName = found.Name;
                    return true;
                }

                return false;
            }
        }
        #endregion

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Starts a new project after handling unsaved changes. The template ID is captured before
        /// any document is closed, because NewProjectForm receives it after CloseAllDocuments has
        /// run.
        /// </summary>
        private void menuItemNew_Click(object sender, EventArgs e)
        {
            string currentTemplateId = CurrentTemplateId;

            DialogResult dr = DialogResult.None;

            PaintDocument doc = CurrentActivatedPaintDocument;
            // When no live document is activated, the first MDI child that is a PaintDocument and
            // not disposed is used instead. That way the save prompt and the template fallback
            // still apply to it.
            if (doc == null || doc.IsDisposed)
            {
                foreach (Form child in this.MdiChildren)
                {
                    PaintDocument d = child as PaintDocument;
                    if (d != null && !d.IsDisposed)
                    {
                        doc = d;
                        break;
                    }
                }
            }

            if (doc != null)
            {
                // An empty template ID, or the recent-files marker, is replaced by the document's
                // page-model ID. If the document has no draw area or page model, it becomes an
                // empty string.
                if (string.IsNullOrEmpty(currentTemplateId) || CurrentTemplateId.Equals("最近文件"))
                {
                    currentTemplateId = doc.DrawArea != null && doc.DrawArea.PageModel != null ? doc.DrawArea.PageModel.ID : "";
                }
                if (doc.ModifyFlag)
                {
                    // The flag is cleared before the prompt. Yes saves the project and No only
                    // writes the recent file. Cancel, which the close box also returns, writes the
                    // recent file, sets the flag back and marks the whole click as cancelled.
                    doc.ModifyFlag = false;
                    DialogResult ddr = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"),MultiLanguage.GetContorlText("提示"),MessageBoxButtons.YesNoCancel,MessageBoxIcon.Asterisk);
                    switch (ddr)
                    {
                        case DialogResult.Yes:
                            doc.SaveProjectFile();
                            break;
                        case DialogResult.No:
                            doc.SaveRecentFile();
                            break;
                        case DialogResult.Cancel:
                            doc.SaveRecentFile();
                            doc.ModifyFlag = true;
                            dr = DialogResult.Cancel;
                            break;
                    }

                    if (dr != DialogResult.Cancel)
                    {
                        m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                    }

                }

                if (dr != DialogResult.Cancel)
                {
                    // Documents are closed whether or not they were modified, unless the prompt
                    // was cancelled.
                    CloseAllDocuments();
                }
            }
            // When no document exists at all, dr stays None and the new-project dialog always
            // opens.
            if (dr != DialogResult.Cancel)
            {
                Application.EnableVisualStyles();
                Application.DoEvents();
                var f = new NewProjectForm(currentTemplateId);
                // The Excel tab is removed and the label list tab selected before the dialog, so
                // the side panel starts without any data-source tab.
                if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                {
                    m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
                }
                m_rightsideToolForm.tabControlExtra.SelectedTab = m_rightsideToolForm.tabPageLabelList;
                RedrawLocker newProjectLocker = null;
                try
                {
                    // On OK, redrawing of the main form is locked before RunPendingLaunch does its
                    // pending work. The lock is then re-applied with child clipping, and the
                    // finally block releases it even if any step throws. On Cancel no lock is
                    // taken.
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        newProjectLocker = RedrawLocker.Lock(this);
                        f.RunPendingLaunch();
                        if (newProjectLocker != null)
                        {
                            newProjectLocker.Relock();
                            newProjectLocker.EnableClipChildren();
                        }
                        // The printer series chosen in the dialog is kept for the exemption model
                        // list and the File menu's chromatic print item.
                        _currentPrinter = f.CurrentPrinter;
                        InitDefaultZoom();
                        // The Excel form is reloaded only when the newly activated document's
                        // project reports a connected data source.
                        if (CurrentActivatedPaintDocument != null && CurrentActivatedPaintDocument.ProjectVO != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
                        {
                            m_excelForm.ExcelForm_Load(null, null);
                        }
                    }
                    // IsNewDIY is read before the form is disposed, and is read whether the dialog
                    // returned OK or not. When set, OpenDIY runs once and the field is reset.
                    isNewDIY = f.IsNewDIY;
                    f.Dispose();
                    ControlDisable();

                    LabelKindVO labelKind = paintToolbarGroupPage.cbbKinds.SelectedItem as LabelKindVO;
                    PageModelData modelData = paintToolbarGroupPage.cbbModels.SelectedItem as PageModelData;

                    if (isNewDIY)
                    {
                        OpenDIY();
                        isNewDIY = false;
                    }
                }
                finally
                {
                    if (newProjectLocker != null) newProjectLocker.Dispose();
                }
            }
        }

        /// <summary>
        /// Opens an existing project through NewProjectForm started in open mode. The save prompt
        /// works the same way as for New, except that Yes also removes the Excel tab.
        /// </summary>
        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            DialogResult dr = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult ddr = MessageBox.Show(this,MultiLanguage.GetContorlText("页面已修改，是否保存？"),MultiLanguage.GetContorlText("提示"),MessageBoxButtons.YesNoCancel,MessageBoxIcon.Asterisk);
                    switch (ddr)
                    {
                        case DialogResult.Yes:
                            CurrentActivatedPaintDocument.SaveProjectFile();
                            if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                            {
                                m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
                            }
                            break;
                        case DialogResult.No:
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            break;
                        case DialogResult.Cancel:
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            CurrentActivatedPaintDocument.ModifyFlag = true;
                            dr = DialogResult.Cancel;
                            break;
                    }

                    if (dr != DialogResult.Cancel) m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                }

                if (dr != DialogResult.Cancel)
                {
                    // When the closing project has a connected data source, the shared Excel
                    // settings are reset before the documents close. The category becomes EXCEL,
                    // the first row is not a title, the connection string is emptied, PrintExcel
                    // starts with an empty column list, and the Excel form's table is dropped
                    // before the form is closed.
                    if (CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect )
                    {
                        Instance._isOpen = false;
                        GlobalParam.Category = DBCategory.EXCEL;
                        GlobalParam.FirstIsTitle = false;
                        GlobalParam.ConnectionString = "";
                        ShareMemery.PrintExcel = new PrintExcelModel();
                        ShareMemery.PrintExcel.ColumnName = new List<string>();
                        Instance.m_excelForm.mainDataTable = null;
                        Instance.m_excelForm.IsSaveExcel = false;
                        Instance.m_excelForm.Close();

                    }

                    CloseAllDocuments();
                }
            }

            if (dr != DialogResult.Cancel)
            {

                Application.EnableVisualStyles();
                Application.DoEvents();

                var f = new NewProjectForm("");
                // StartOnOpen is set before ShowDialog so the form opens in its open-project mode,
                // with no template ID given.
                f.StartOnOpen = true;
                if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                {
                    m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
                }
                RedrawLocker openProjectLocker = null;
                try
                {
                    // The same redraw locking as the New flow is used, with the release in
                    // finally.
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                        openProjectLocker = RedrawLocker.Lock(this);
                        f.RunPendingLaunch();
                        if (openProjectLocker != null)
                        {
                            openProjectLocker.Relock();
                            openProjectLocker.EnableClipChildren();
                        }
                        _currentPrinter = f.CurrentPrinter;
                        InitDefaultZoom();
                        if (CurrentActivatedPaintDocument != null && CurrentActivatedPaintDocument.ProjectVO != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
                        {
                            m_excelForm.ExcelForm_Load(null, null);
                        }
                    }
                    f.Dispose();

                    ControlDisable();
                }
                finally
                {
                    if (openProjectLocker != null) openProjectLocker.Dispose();
                }


            }
        }

        /// <summary>
        /// Runs each time the File menu opens, so item states always reflect the current documents
        /// and printer.
        /// </summary>
        private void menuItemFile_Popup(object sender, EventArgs e)
        {
            bool isActiveChild;
            // In SystemMdi style, the active MDI child decides all three close items. Otherwise,
            // Close needs an active dock document, while Close All and Close All But This One need
            // at least one document.
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                menuItemClose.Enabled = this.ActiveMdiChild != null;
                menuItemCloseAll.Enabled = menuItemCloseAllButThisOne.Enabled = this.ActiveMdiChild != null;
            }
            else
            {
                menuItemClose.Enabled = dockPanel.ActiveDocument != null;
                menuItemCloseAll.Enabled = menuItemCloseAllButThisOne.Enabled = dockPanel.DocumentsCount > 0;
            }


            // The chromatic print item is shown only for the 彩印 printer series.
            if (_currentPrinter == PrinterSeries.彩印)
            {
                tsmPrintChromatic.Visible = true;
            }
            else
            {
                tsmPrintChromatic.Visible = false;
            }

            // Import, Save, Save As and Save As Template are enabled only while a document is
            // activated. That same document then has its current page data rebuilt.
            isActiveChild = _currentActivatedPaintDocument != null;
            tsmImport.Enabled = isActiveChild;
            tsmSave.Enabled = isActiveChild;
            tsmSaveAs.Enabled = isActiveChild;
            tsmSaveAsTemplate.Enabled = isActiveChild;

            if (_currentActivatedPaintDocument != null)
            {
                _currentActivatedPaintDocument.BuildCurrentPageVO();
            }
            InitTsmRecentlyUsedFiles();
        }


        /// <summary>
        /// The recent-file submenu is cleared and refilled on every popup, so entries do not pile
        /// up. Files that no longer exist are skipped, so the menu can list fewer entries than the
        /// history holds.
        /// </summary>
        private void InitTsmRecentlyUsedFiles()
        {
            tsmRecentlyUsedFiles.DropDownItems.Clear();
            var files = HistoryManager.GetHistoryFiles();
            for (int i = 0; i < files.Length; i++)
            {
                if (!File.Exists(files[i])) continue;
                var tsmUsedFile = new ToolStripMenuItem(files[i]);
                tsmUsedFile.Tag = files[i];
                tsmUsedFile.Click += RecentlyUsedFileItem_Click;
                tsmRecentlyUsedFiles.DropDownItems.Add(tsmUsedFile);
            }
        }

        /// <summary>
        /// The path in Tag is checked again at click time. If the file was removed after the menu
        /// was built, the click does nothing.
        /// </summary>
        private void RecentlyUsedFileItem_Click(object sender, EventArgs e)
        {
            var tsmUsedFile = sender as ToolStripMenuItem;
            if (tsmUsedFile.Tag == null || string.IsNullOrEmpty(tsmUsedFile.Tag.ToString()) || !File.Exists(tsmUsedFile.Tag.ToString()))
                return;

            var fileName = tsmUsedFile.Tag.ToString();
            // Unsaved changes are handled the same way as in New and Open, but with no Excel
            // reset.
            DialogResult dr = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult ddr = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    switch (ddr)
                    {
                        case DialogResult.Yes:
                            CurrentActivatedPaintDocument.SaveProjectFile();
                            break;
                        case DialogResult.No:
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            break;
                        case DialogResult.Cancel:
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            CurrentActivatedPaintDocument.ModifyFlag = true;
                            dr = DialogResult.Cancel;
                            break;
                    }
                    if (dr != DialogResult.Cancel) m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                }

                if (dr != DialogResult.Cancel) CloseAllDocuments();
            }

            if (dr != DialogResult.Cancel)
            {
                // If OpenProject returns false without throwing, the new document stays current
                // but is never shown.
                var doc = CreateNewDocument();
                doc.MdiParent = this;
                CurrentActivatedPaintDocument = doc;
                // The new document becomes current before OpenProject runs. It is shown only when
                // the open reports success; a file that fails to load is told, and its document closed.
                try
                {
                    var isOk = doc.OpenProject(fileName, null);
                    if (isOk) doc.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    doc.Close();
                    CurrentActivatedPaintDocument = null;
                }
            }
        }

        #region 弹出菜单

        /// <summary>
        /// In SystemMdi style this calls ActiveMdiChild directly; menuItemFile_Popup disables the
        /// item whenever there is no active child.
        /// </summary>
        private void menuItemClose_Click(object sender, EventArgs e)
        {
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi) this.ActiveMdiChild.Close();
            else if (dockPanel.ActiveDocument != null) dockPanel.ActiveDocument.DockHandler.Close();
        }

        private void menuItemCloseAll_Click(object sender, EventArgs e)
        {
            CloseAllDocuments();
        }
        #endregion

        /// <summary>
        /// Either a file name or a ProjectVO is passed to OpenProject, defaulting to empty and
        /// null. Only on success is the document refreshed, the text toolbar's font sizes set from
        /// its project, and the document shown. On failure it stays current but is not shown.
        /// </summary>
        private void OpenFile(string fileName = "",ProjectVO projectVO = null)
        {
            var doc = CreateNewDocument();
            doc.MdiParent = this;
            CurrentActivatedPaintDocument = doc;
            var isOk = doc.OpenProject(fileName, projectVO);
            if (isOk)
            {
                RefreshPaintDocument(doc);
                paintToolbarGroupText.InitFontSize(doc.ProjectVO);
                doc.Show();
            }
        }

        /// <summary>
        /// Save, Save As and Save to Cloud do nothing when no document is activated.
        /// </summary>
        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            _currentActivatedPaintDocument.SaveProjectFile();
        }
        /// <summary>
        /// An empty ShareMemery.ID is treated as not logged in. In that case the user is offered
        /// the cloud operation form, and the document is not saved by this click whatever that form
        /// returns, so saving to the cloud needs a second click. With an ID present, the project is
        /// saved to the cloud directly.
        /// </summary>
        private void tsmSaveClould_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                DialogResult dr = MessageBox.Show(MultiLanguage.GetContorlText("立即登录云端?"), MultiLanguage.GetContorlText("确认登录"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    var f = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
                    if (f.ShowDialog(this) == DialogResult.OK)
                    {
                    }
                    f.Dispose();

                    ControlDisable();
                }
            }
            else
            {
                _currentActivatedPaintDocument.SaveProjectFileCloud();
            }
        }
        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            _currentActivatedPaintDocument.SaveProjectFileAs();
        }

        /// <summary>
        /// Before the template dialog opens, the page data is rebuilt and a clone of the draw
        /// area's page model, given the canvas's current model JSON when it is non-empty, becomes
        /// the project's PageModel. An exception leaves the PageModel unchanged, because the
        /// assignment is the last step in the try block.
        /// </summary>
        private void tsmSaveAsTemplate_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            // 保存为模板时写入当前画布真实尺寸（用户自定义版面时 PageModel 可能仍是选中的模板如 MC-10580）
            var pv = _currentActivatedPaintDocument.ProjectVO;
            try
            {
                var drawArea = _currentActivatedPaintDocument.DrawArea;
                if (drawArea != null && drawArea.PageModel != null)
                {
                    _currentActivatedPaintDocument.BuildCurrentPageVO();
                    string modelJson = drawArea.GetModelJson();
                    PageModelData pageModel = drawArea.PageModel.Clone();
                    if (!string.IsNullOrEmpty(modelJson)) pageModel.ModelJson = modelJson;
                    pv.PageModel = pageModel;
                }
            }
            catch
            {
            }
            // The dialog's result is ignored, and the form is disposed when it closes.
            using (var form = new SaveAsTemplateForm(pv))
            {
                if (form.ShowDialog(this) == DialogResult.OK) { }
            }
        }

        /// <summary>
        /// The print settings and template manage dialogs are modal and disposed on close. Nothing
        /// is read back from them here.
        /// </summary>
        private void tsmPrintSettings_Click(object sender, EventArgs e)
        {
            using (var f = new PrintSettingsForm())
            {
                f.ShowDialog(this);
            }
        }

        private void tsmTemplateManage_Click(object sender, EventArgs e)
        {
            using (var f = new TemplateManageForm())
            {
                f.ShowDialog(this);
            }
        }
    }
}
