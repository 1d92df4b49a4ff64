/*
 * Reads the label loaded in the printer on a timer and also handles several main-window menu
 * commands. On each tick, timeReadlabel switches itself off and snapshots the selected kind, model
 * and DPI. The Interlocked flag readLabelWorkerRunning lets only one background reader query the
 * printer over HID or OEM USB at a time. Results reach the UI thread through BeginInvoke and
 * updateLabel, and the reader's finally block queues the timer's re-enabling. UpdateLabelMethod
 * then switches the page model, asking first to save a modified page, or queues a cloud material
 * fetch throttled per label SN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using WeifenLuo.WinFormsUI.Docking;
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.Utils;
using Vellevia.UsbDev;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Materials;
using VelnoTix.Materials;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Configuration;
using System.Net.NetworkInformation;

namespace VelnoTix
{
    /// <summary>
    /// DIY 标签编辑器主窗口（MDI 父窗体）。
    /// 在 MDI 模式下承载多个 PaintDocument 子窗口，同时管理左右侧功能面板和工具条。
    /// 窗体本身不绘制任何图形内容，所有图形编辑逻辑由各 PaintDocument 子窗体负责。
    /// </summary>
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        #region 菜单事件
        /// <summary>
        /// 网格线宽度菜单项的点击事件处理。
        /// 设置网格线宽度后立即刷新画布。
        /// </summary>
        private void gridLinesWidth_20_Click(object sender, EventArgs e)
        {
            // The clicked item becomes the single checked width. The cast in the loop requires
            // every drop-down item to be a ToolStripMenuItem.
            var current = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem gridLinesWidth_20_Each in gridLinesWidth.DropDownItems)
            {
                gridLinesWidth_20_Each.Checked = false;
            }
            current.Checked = true;
            // The check marks are updated even with no open document, so the chosen width stays
            // marked for later.
            if (CurrentActivatedPaintDocument == null) return;
            var drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            // Grid visibility is re-applied from the toolbar button's state before the width is
            // set.
            drawArea.SetGridLineVisible(tsbgridline.Checked);
            // The width comes from the item's text, so an item labelled 20 sets a grid line width
            // of 20.
            drawArea.GridLinesWidth = ValidationUtil.IntParse(current.Text);
            drawArea.Invalidate();
        }

        /// <summary>
        /// 语言菜单项的点击事件处理。
        /// 解析菜单项文本中的语言名称，调用 ChangeLanguage 切换界面语言。
        /// </summary>
        private void Language_Click(object sender, EventArgs e)
        {
            // The menu item's text is matched against fixed display names, and each case maps to
            // the identifier that ChangeLanguage expects.
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            // The old language is the one the interface shows (AppSettings is not read again after a switch under Mono).
            string defalut = MultiLanguage.DefaultLanguage;
            // Picking the language already in use returns early, so nothing is reloaded and
            // cloudLogin stays as it is.
            if (menuItem.Text == defalut)
            {
                return;
            }
            switch (menuItem.Text)
            {
                case "简体中文":
                    ChangeLanguage("Chinese", defalut);
                    break;

                case "English":
                    ChangeLanguage("English", defalut);
                    break;

                case "한국어":
                    ChangeLanguage("Korean", defalut);
                    break;

                case "Polish":
                    ChangeLanguage("Polish", defalut);
                    break;

                case "German":
                    ChangeLanguage("German", defalut);
                    break;

                case "Danish":
                    ChangeLanguage("Danish", defalut);
                    break;

                case "French":
                    ChangeLanguage("French", defalut);
                    break;

                case "Spanish":
                    ChangeLanguage("Spanish", defalut);
                    break;

                case "Dutch":
                    ChangeLanguage("Dutch", defalut);
                    break;

                case "Portuguese":
                    ChangeLanguage("Portuguese", defalut);
                    break;


                // Unrecognised text changes no language, but cloudLogin is still hidden below.
                default:
                    break;
            }
            // Runs after any language pick other than the current one, including an unrecognised
            // one.
            cloudLogin.Visible = false;
        }

        /// <summary>
        /// 切换界面语言。
        /// 依次刷新所有打开的窗体元素，并重建浮动调整栏和各模块的语言。
        /// </summary>
        /// <param name="language">目标语言标识（如 "Chinese"、"English"）。</param>
        /// <param name="oldLanguage">原语言标识。</param>
        public void ChangeLanguage(string language, string oldLanguage)
        {
            string strErr = "";
            // The new default is stored before any form is reloaded. If storing fails, only the
            // error box in the else branch runs.
            if (MultiLanguage.SetDefaultLanguage(language, out strErr))
            {
                // Every open form is reloaded, with oldLanguage passed as the language its texts
                // currently show.
                foreach (Form frm in Application.OpenForms)
                {
                    if (!MultiLanguage.LoadLanguage(frm, oldLanguage, out strErr))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText(strErr + "\r\n程序当前语言可能异常，如果影响正常使用请重新启动程序"), MultiLanguage.GetContorlText("加载语言" + frm.Name + "(" + frm.Text + ")"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // After the first failing form, the remaining forms are not reloaded, but
                        // the steps after the loop still run.
                        break;
                    }
                }

                // 刷新各文档对齐工具条的语言
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    foreach (Form child in this.MdiChildren)
                    {
                        var doc = child as PaintDocument;
                        doc?.RelocalizeAlignBar();
                    }
                }
                else
                {
                    foreach (var drawContent in dockPanel.DocumentsToArray())
                    {
                        var doc = drawContent as PaintDocument;
                        doc?.RelocalizeAlignBar();
                    }
                }

                // Page toolbar texts are rebuilt from the draw area, and font sizes are reloaded
                // only when an active document has a project.
                _instance.paintToolbarGroupPage.UpdateInfoByDrawArea();
                if (_instance.CurrentActivatedPaintDocument != null && _instance.CurrentActivatedPaintDocument.ProjectVO != null)
                {
                    _instance.paintToolbarGroupText.InitFontSize(_instance.CurrentActivatedPaintDocument.ProjectVO);
                }

                // Outside Chinese, the image-import, length-check and exemption menu items are
                // hidden. Switching back does not show them again here.
                if (MultiLanguage.DefaultLanguage != "Chinese")
                {
                    tsmImportImages.Visible = menuItemLengthCheck.Visible = tsmExemption.Visible = false;
                }

                // Refresh material display names for current language
                MaterialProvider.OnLanguageChanged();

                m_leftsideToolForm.InitMenu();

                LeftAndRightLanguage(language, oldLanguage);

                this.Refresh();
                // Mono's Refresh repaints only the form's own children; the toolbar groups draw their titles when painted.
                foreach (Control group in flowLayoutPanel1.Controls) group.Refresh();
            }
            else
            {
                MessageBox.Show(strErr, MultiLanguage.GetContorlText("默认语言"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 菜单"新建"的点击事件处理。提示保存当前文档后关闭所有文档。
        /// </summary>
        private void tsbMinimal_Click(object sender, EventArgs e)
        {
            // result becomes Cancel only when the user cancels the save prompt, and that stops the
            // documents from closing.
            DialogResult result = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    // ModifyFlag is cleared before the prompt and restored only on Cancel, so
                    // after Yes or No the document counts as unmodified when it closes.
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult dr = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    switch (dr)
                    {
                        case DialogResult.Yes:
                            CurrentActivatedPaintDocument.SaveProjectFile();
                            break;
                        case DialogResult.No:
                            // No skips the project save but still records the document as a recent
                            // file; Cancel does the same before keeping the document open.
                            CurrentActivatedPaintDocument.SaveRecentFile();
                            break;
                        case DialogResult.Cancel:
                            CurrentActivatedPaintDocument.SaveRecentFile();

                            CurrentActivatedPaintDocument.ModifyFlag = true;
                            result = DialogResult.Cancel;
                            break;
                    }
                    // The page preview list is cleared only when documents really close.
                    if (result != DialogResult.Cancel)
                        m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                }
                // An unmodified active document closes all documents without a prompt. With no
                // active document, nothing happens.
                if (result != DialogResult.Cancel)
                    CloseAllDocuments();
            }

            if (result == DialogResult.Cancel)
            {
                return;
            }
        }

        #endregion

        #region 标签拉取标尺标线检测
        /// <summary>
        /// 暂停自动读标（手动读标期间使用）。
        /// </summary>
        public void PauseLabelReadTimer()
        {
            // Setting _manualReadLabel also makes a reader thread that has not reached its first
            // check return without querying the printer.
            _manualReadLabel = true;
            timeReadlabel.Enabled = false;
        }

        /// <summary>
        /// 恢复自动读标。
        /// </summary>
        public void ResumeLabelReadTimer()
        {
            // The flag is cleared even when the timer cannot restart, so a later tick will read
            // again.
            _manualReadLabel = false;
            try
            {
                // The timer restarts only for printers that SupportAutoReadLabel accepts.
                // Exceptions, for example on a closing form, are swallowed.
                if (!IsDisposed && SupportAutoReadLabel())
                {
                    timeReadlabel.Enabled = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// 读标定时器：在后台线程读取打印机当前装载的标签种类/型号，结果通过 updateLabel 回到 UI 线程。
        /// </summary>
        private void timeReadlabel_Tick(object sender, EventArgs e)
        {
            // The timer switches off first so ticks cannot pile up. Each exit path below decides
            // whether reading continues.
            timeReadlabel.Enabled = false;
            if (_manualReadLabel) return;

            bool isNoWasteCableLabel = false;
            // With G-type printers and the no-waste cable label kind selected, no reading is done,
            // but the timer keeps running.
            if (_currentPrinter == PrinterSeries.TT_YS_G_type || _currentPrinter == PrinterSeries.TT_G_type)
            {
                LabelKindVO selectedKind = paintToolbarGroupPage.cbbKinds.SelectedItem as LabelKindVO;
                if (selectedKind != null)
                {
                    isNoWasteCableLabel = selectedKind.LanguageKey == "不浪费版线缆标签";
                }
            }
            if (isNoWasteCableLabel)
            {
                timeReadlabel.Enabled = SupportAutoReadLabel();
                return;
            }

            // 有其他窗体打开时本次不读标
            bool otherFormOpen = false;
            // Any open form outside VelnoTix, or one nested deeper in its namespace, pauses
            // reading for this tick.
            foreach (object openForm in Application.OpenForms)
            {
                // A form counts as "other" when its type name is outside VelnoTix or has more than
                // three dot-separated parts. For example, VelnoTix.MainForm (2 parts) and
                // VelnoTix.DialogForms.X (3 parts) are ignored, but
                // VelnoTix.DialogForms.SettingPages.X (4 parts) pauses reading.
                if (!openForm.GetType().FullName.StartsWith("VelnoTix.") || openForm.GetType().FullName.Split(new char[] { '.' }).Length > 3)
                {
                    otherFormOpen = true;
                }
            }
            if (otherFormOpen)
            {
                timeReadlabel.Enabled = SupportAutoReadLabel();
                return;
            }

            // Only one reader may run. If one is busy, this tick restarts the timer and tries
            // again on the next tick.
            if (Interlocked.Exchange(ref readLabelWorkerRunning, 1) == 1)
            {
                timeReadlabel.Enabled = true;
                return;
            }

            // Kind, model and DPI are captured on the UI thread so the reader never touches the
            // combo boxes. The kind and model snapshots are compared with what the printer
            // reports.
            string kindCurrent = ((LabelKindVO)paintToolbarGroupPage.cbbKinds.SelectedItem)?.KindName;
            string modelCurrent = ((PageModelData)paintToolbarGroupPage.cbbModels.SelectedItem)?.Name;
            float drawAreaDPI = 0f;
            if (CurrentActivatedPaintDocument != null && CurrentActivatedPaintDocument.DrawArea != null)
            {
                drawAreaDPI = CurrentActivatedPaintDocument.DrawArea.DPI;
            }

            // The reader queries the printer, works out whether the page model must change, and
            // posts the outcome back. Its finally block always releases the busy flag.
            Thread readThread = new Thread(() =>
            {
                try
                {
                    // A manual read that started after the tick makes this thread stop before it
                    // opens the device.
                    if (_manualReadLabel)
                    {
                        return;
                    }
                    bool needRefresh = false;
                    bool readOk = false;
                    PrinterSeries printer = _currentPrinter;
                    string matInfo = "";
                    string kind = "";
                    string model = "";
                    bool matFlag = false;
                    float dpi = drawAreaDPI;
                    // HID USB is tried first when DevPath is among the enabled HID devices; the
                    // OEM path is used otherwise.
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(DevPath))
                    {
                        // During a firmware update the HID device is not queried, so readOk stays
                        // false.
                        if (!frmLibUsbPrintCrt.IsFirmwareUpdate)
                        {
                            using (frmLibUsbPrintCrt printCrt = new frmLibUsbPrintCrt(DevPath))
                            {
                                readOk = printCrt.GetMatSpecail(printer, out kind, out model, out matFlag, out dpi, out matInfo);
                                if (readOk)
                                {
                                    if (!kindCurrent.Equals(kind) || !modelCurrent.Equals(model))
                                    {
                                        needRefresh = true;
                                        // The DPI reported by the printer replaces the snapshot
                                        // only when the label changed and the value is positive. A
                                        // printer report of 300 would replace a snapshot of 203,
                                        // but a report of 0 keeps 203.
                                        if (dpi > 0f)
                                        {
                                            drawAreaDPI = dpi;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(Instance.DevPath))
                    {
                        using (frmOEMPrintCrt printCrt = new frmOEMPrintCrt(Instance.DevPath))
                        {
                            // The OEM query returns no DPI, so the snapshot DPI is passed on
                            // unchanged.
                            readOk = printCrt.GetMatSpecail(printer, out kind, out model, out matFlag, out matInfo);
                            if (readOk)
                            {
                                if (!kindCurrent.Equals(kind) || !modelCurrent.Equals(model))
                                {
                                    needRefresh = true;
                                }
                            }
                        }
                    }
                    if (readOk && !string.IsNullOrEmpty(DevPath))
                    {
                        // The double-colour state is 2 when the device supports double colour for
                        // the current label SN and 1 otherwise. It is set only after a successful
                        // read, and RefreshDoubleColor ignores it while it is still 0.
                        _doubleColorState = UsbCtrlFunc.IsSupportDoubleColor(DevPath, ShareMemery.PCUserAction.LableSn) ? 2 : 1;
                    }
                    // The arguments follow UpdateLabelMethod's parameter order, with readOk
                    // arriving as recolor. Empty kind and model after a failed read lead to the
                    // material-fetch branch.
                    this.BeginInvoke(updateLabel, new object[] { kind, model, drawAreaDPI, needRefresh, readOk });
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The busy flag is released even after an exception, so later ticks can start
                    // a new reader.
                    Interlocked.Exchange(ref readLabelWorkerRunning, 0);
                    try
                    {
                        if (!IsDisposed && IsHandleCreated && SupportAutoReadLabel())
                        {
                            // The timer must be re-enabled on the UI thread, so this is queued
                            // with BeginInvoke. It is skipped once the form is disposed or has no
                            // handle.
                            this.BeginInvoke(new Action(() => timeReadlabel.Enabled = true));
                        }
                    }
                    catch { }
                }
            });
            readThread.IsBackground = true;
            readThread.Start();
        }

        /// <summary>
        /// 标签状态更新回调。
        /// 当读标线程获得新的标签种类/型号信息后，如果当前激活文档存在，
        /// 则调用 UpdateLabelMethod 更新画布和工具栏。
        /// </summary>
        public void UpdateLabelMethod(string kind, string model, float dpi, bool needRefresh, bool recolor)
        {
            // The double-colour state is applied before the needRefresh check, so it updates even
            // when the label is unchanged.
            RefreshDoubleColor(recolor);

            if (!needRefresh)
            {
                timeReadlabel.Enabled = SupportAutoReadLabel();
                return;
            }

            // These early returns do not restart the timer; the reader's finally block has already
            // queued that.
            if (CurrentActivatedPaintDocument?.PaintBoard == null || CurrentActivatedPaintDocument.DrawArea == null) return;

            if (!string.IsNullOrEmpty(kind) && !string.IsNullOrEmpty(model))
            {
                if (paintToolbarGroupPage.cbbKinds.SelectedItem == null ||
                    paintToolbarGroupPage.cbbModels.SelectedItem == null)
                {
                    return;
                }

                // The page model changes only when the reported kind or model differs from the
                // current selection.
                if (!kind.Equals(((LabelKindVO)paintToolbarGroupPage.cbbKinds.SelectedItem).KindName) ||
                    !model.Equals(((PageModelData)paintToolbarGroupPage.cbbModels.SelectedItem).Name))
                {
                    // Only a modified page with at least one item needs the prompt; otherwise the
                    // model switches at once in the else branch below.
                    if (CurrentActivatedPaintDocument.ModifyFlag && CurrentActivatedPaintDocument.DrawArea.items.Count > 0)
                    {
                        // Remembering the last prompted pair keeps the same mismatch from
                        // prompting on every tick. While the pair stays the same, the selection is
                        // not switched automatically.
                        bool sameAsLastPrompt = (kind == _lastPromptKind && model == _lastPromptModel);
                        if (!isMessageBoxShown && !sameAsLastPrompt)
                        {
                            // MessageBox.Show runs a modal message loop in which queued
                            // BeginInvoke calls can re-enter here. isMessageBoxShown blocks a
                            // second dialog.
                            isMessageBoxShown = true;
                            _lastPromptKind = kind;
                            _lastPromptModel = model;
                            DialogResult dr = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                            switch (dr)
                            {
                                case DialogResult.Yes:
                                    CurrentActivatedPaintDocument.SaveProjectFile();
                                    break;
                                case DialogResult.No:
                                    break;
                                case DialogResult.Cancel:
                                    break;
                            }
                            // For T-type printers, answering Yes or No clears all drawn items
                            // before the model switch; other printers keep their items.
                            if (_currentPrinter == PrinterSeries.TT_T_type || _currentPrinter == PrinterSeries.TT_YS_T_type)
                            {
                                if (dr != DialogResult.Cancel && CurrentActivatedPaintDocument.DrawArea != null)
                                    CurrentActivatedPaintDocument.DrawArea.CommandDeleteAll();
                            }
                            // Cancel keeps the current page model even though the printer reports
                            // another one.
                            if (dr != DialogResult.Cancel)
                            {
                                paintToolbarGroupPage.UpdateInfoByDrawArea();
                                paintToolbarGroupPage.SetSelectedPageModel(kind, model);
                            }
                            isMessageBoxShown = false;
                        }
                    }
                    else
                    {
                        paintToolbarGroupPage.UpdateInfoByDrawArea();
                        paintToolbarGroupPage.SetSelectedPageModel(kind, model);
                    }
                }
            }
            else
            {
                // 无匹配材料 → 检查本地材料树，没有则尝试从云端拉取
                string sn = ShareMemery.PCUserAction.LableSn;
                // Without a label SN nothing can be looked up, so reading just continues.
                if (string.IsNullOrEmpty(sn))
                {
                    timeReadlabel.Enabled = SupportAutoReadLabel();
                    return;
                }

                try
                {
                    // Fetching is queued only if the SN is missing from the current printer's
                    // material tree and CanFetchMaterial allows it. The fetch runs on a pool
                    // thread so the UI does not block.
                    if (!MaterialProvider.ContainsInCurrentTree(_currentPrinter, sn) && CanFetchMaterial(sn))
                    {
                        // Copies of sn and the printer series are captured so the pool thread uses
                        // the values from when the fetch was queued.
                        string snCopy = sn;
                        PrinterSeries psCopy = _currentPrinter;
                        ThreadPool.QueueUserWorkItem(delegate(object o)
                        {
                            try
                            {
                                string errMsg;
                                MaterialSyncTool.FetchAndAddMaterial(snCopy, psCopy, out errMsg);
                            }
                            catch { }
                        });
                    }
                }
                catch { }
            }
            timeReadlabel.Enabled = SupportAutoReadLabel();
        }

        /// <summary>
        /// 双色标读取结果回调。在 UI 线程读取 _doubleColorState，刷新当前页双色状态。
        /// </summary>
        public void RefreshDoubleColor(bool fromMaterialRead = false)
        {
            try
            {
                // A state of 0 means no successful read has set it yet, so the page is left as it
                // is.
                if (_doubleColorState == 0 || CurrentActivatedPaintDocument == null) return;
                CurrentActivatedPaintDocument.SetDoubleColorVisible(_doubleColorState == 2, fromMaterialRead);
            }
            catch { }
        }

        /// <summary>
        /// 材料拉取去重：同一 SN 60 秒内只拉一次。
        /// </summary>
        private bool CanFetchMaterial(string labelSn)
        {
            DateTime lastFetchTime;
            // The timestamp is recorded before the fetch runs, so a failed fetch also blocks
            // retries. For example, after a fetch at 0 s, a call at 45 s returns false, and a call
            // at 65 s returns true and restarts the 60 s window.
            if (_matFetchTime.TryGetValue(labelSn, out lastFetchTime) && (DateTime.Now - lastFetchTime).TotalSeconds < 60d)
                return false;
            _matFetchTime[labelSn] = DateTime.Now;
            return true;
        }

        /// <summary>
        /// 固件升级状态更新回调。
        /// 有错误信息时弹出提示对话框。
        /// </summary>
        public void UpdateFirmwareMethod(bool isUpdate, string errMsg)
        {

            //升级完成后，弹出提示框提示
            if (!string.IsNullOrEmpty(errMsg))
            {
                // An empty or null error message shows nothing; isUpdate is not used here.
                MessageBox.Show(errMsg, MultiLanguage.GetContorlText("固件升级"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        /// <summary>
        /// 从启动界面进入新建 DIY 流程。
        /// </summary>
        public void OpenDIY()
        {
            // Delegates to the page toolbar's DIY button handler, passing this form as the sender.
            paintToolbarGroupPage.tsbdiy_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// 新建 DIY 时如果还没确认选择，直接丢弃当前受影响的文档。
        /// </summary>
        public void DiscardDocumentForCancelledNewDiy()
        {
            // The document is captured once because closing it may change
            // CurrentActivatedPaintDocument.
            PaintDocument doc = CurrentActivatedPaintDocument;
            if (doc != null && !doc.IsDisposed)
            {
                try
                {
                    // The modified flag is cleared first so the document counts as unmodified when
                    // it is closed.
                    doc.ModifyFlag = false;
                    doc.Close();
                }
                catch { }
            }

            // The backing field is cleared only if it still refers to the discarded document.
            // ControlDisable then disables the editing controls.
            if (doc != null && _currentActivatedPaintDocument == doc)
                _currentActivatedPaintDocument = null;

            ControlDisable();
        }



        /// <summary>
        /// After a project loads, a page holding exactly one text item gets that item selected,
        /// even if locked, and the text toolbar shows its font.
        /// </summary>
        public void OpenFIle()
        {
            if (CurrentActivatedPaintDocument == null || CurrentActivatedPaintDocument.DrawArea == null)
                return;

            if (CurrentActivatedPaintDocument.DrawArea.items.Count == 1)
            {
                if (CurrentActivatedPaintDocument.DrawArea.items[0] is DrawText)
                {
                    CurrentActivatedPaintDocument.DrawArea.UnselectAll();
                    CurrentActivatedPaintDocument.DrawArea.items[0].SelectIngoreLocked();
                    CurrentActivatedPaintDocument.DrawArea.Invalidate();
                    paintToolbarGroupText.DisplayByFontFormat(
                        CurrentActivatedPaintDocument.DrawArea.GetFontFormatBySelectionObjects(), true);
                }
            }

            // The project's kind, model and DPI are queued with needRefresh true and recolor
            // false, so the toolbar is synced to the opened file. This requires ProjectVO and its
            // PageModel to be non-null.
            this.BeginInvoke(updateLabel, new Object[] { CurrentActivatedPaintDocument.ProjectVO.LabelKindName, CurrentActivatedPaintDocument.ProjectVO.PageModel.Name, CurrentActivatedPaintDocument.ProjectVO.DPI, true , false});
        }

        /// <summary>
        /// 从 app.config 中读取指定的 AppSetting 值。
        /// </summary>
        /// <param name="appSettingKey">键名。</param>
        /// <returns>对应的值字符串，不存在时返回空字符串。</returns>
        public string GetAppSettingValue(string appSettingKey)
        {
            try
            {
                if (string.IsNullOrEmpty(appSettingKey))
                {
                    return "";
                }

                bool isExistAppSetting = false;

                // The keys are scanned first so a missing key returns an empty string instead of
                // reaching ToString on a null value.
                foreach (string key in System.Configuration.ConfigurationManager.AppSettings)
                {
                    if (key == appSettingKey)
                    {
                        isExistAppSetting = true;
                        break;
                    }
                }


                if (isExistAppSetting)
                {
                    return System.Configuration.ConfigurationManager.AppSettings[appSettingKey].ToString();
                }


                return "";
            }
            catch
            {
                // Any configuration read error also returns an empty string.
                return "";
            }
        }

        /// <summary>
        /// 判断当前打印机型号是否需要自动读取标签（随时拉取）。
        /// </summary>
        private bool SupportAutoReadLabel()
        {
            // Operator precedence groups all the && tests before ||. Printers outside the listed
            // series, or the motor series, are accepted, and the device type must then be G,
            // MP5056 or T5080. Every listed series therefore returns false.
            if (_currentPrinter != PrinterSeries.TT_T_type && _currentPrinter != PrinterSeries.TT_YS_T_type
                && _currentPrinter != PrinterSeries.TT_YS_G_type && _currentPrinter != PrinterSeries.TT_G_type
                && _currentPrinter != PrinterSeries.TT_CaiPiao_type && _currentPrinter != PrinterSeries.TT_P_type
                && _currentPrinter != PrinterSeries.TT_G_G_type
                && _currentPrinter != PrinterSeries.TT_G_G1_type
                && _currentPrinter != PrinterSeries.TT_G_G2_type
                && _currentPrinter != PrinterSeries.TT_YS_OEM_type
                || _currentPrinter == PrinterSeries.TT_MOTOR_type)
            {
                int devtype = UsbCtrlFunc.GetDevType(DevPath);
                if (UsbCtrlFunc.IsG(devtype) || UsbCtrlFunc.IsMP5056(devtype) || UsbCtrlFunc.IsT5080(devtype))
                {
                    return true;
                }
            }
            return false;
        }

        #region 打印协议生成
        private void menuItemPrintProtocol_Click(object sender, EventArgs e)
        {
            PrintPreviewForm printPreview = null;
            List<PrintConfig> lPrintConfig = null;
            
            try
            {
                // The protocol dialog supplies the template, speed, density, copies, offsets,
                // rotation, language and storage location. The active document must have a draw
                // area.
                if (printProtocolForm.ShowDialog() != DialogResult.OK)
                    return;
                // 参考保存打印设置对话框与预览打印窗口，获取相关设置数据
                PrintSettingsForm.CurrentSettings.PageModel = CurrentActivatedPaintDocument.DrawArea.PageModel;
                // The page model and the paper model parsed from its JSON are stored in the shared
                // print settings before the preview builds the command list.
                PrintSettingsForm.CurrentSettings.PaperModel = InlineTailHelper.GetPrintModel(JsonConvert.DeserializeObject<GeneralModel>(CurrentActivatedPaintDocument.DrawArea.PageModel.ModelJson));
                //打印预览
                printPreview = new PrintPreviewForm(CurrentActivatedPaintDocument.ProjectVO);
                bool isContinePrint;
                int printCmdType;
                // One PrintConfig is produced per printed unit. An empty list ends here with a
                // message box.
                lPrintConfig = printPreview.BuildPrintCmdList(out isContinePrint, out printCmdType, true);
                if (lPrintConfig == null || lPrintConfig.Count == 0)
                {
                    MessageBox.Show("没有生成任何打印配置。");
                    return;
                }

                bool testPrint = printProtocolForm.TemplateTestPrint;
                string tmpName = printProtocolForm.TemplateName;
                decimal deepness = printProtocolForm.TemplateDeepness;
                decimal speed = printProtocolForm.TemplateSpeed;
                decimal copy = printProtocolForm.TemplateCopy;
                string tmpLanguage = printProtocolForm.TemplateLanguage;
                decimal offsetX = printProtocolForm.TemplateOffsetX;
                decimal offsetY = printProtocolForm.TemplateOffsetY;
                bool rotate = printProtocolForm.TemplateRotate;
                string storageLocation = printProtocolForm.TemplateStorageLocation;

                foreach (var config in lPrintConfig)
                {
                    // Every config shares the same template settings. A non-empty template name
                    // marks all of them as templates.
                    config.IsTemplate = !String.IsNullOrEmpty(tmpName);
                    config.TemplateName = tmpName;
                    config.Speed = (int)speed;
                    config.Copy = (int)copy;
                    config.Density = (int)deepness;
                    // Offsets are scaled by each config's DPI and truncated. For example, an
                    // offset of 1.5 with DPIX 8 gives 12.
                    config.OffsetX = (int)((float)offsetX * config.DPIX);
                    config.OffsetY = (int)((float)offsetY * config.DPIY);
                    // Rotation selects flip type 3; otherwise flip type 0 is used.
                    config.FlipType = rotate ? 3 : 0;
                    config.TemplateStorageLocation = printProtocolForm.TemplateStorageLocation;
                }


                List<byte> bytesAll = new List<byte>();
                // For ZPL, one settings block is built from the first config, then each config is
                // emitted Copy times.
                if (tmpLanguage.Equals("ZPL"))
                {
                    PrintDriver_ZPL prn = new PrintDriver_ZPL();
                    prn.printSettingConfig = lPrintConfig[0];
                    bytesAll.AddRange(prn.HCreatePrintSetting().ToArray());
                    foreach (var config in lPrintConfig)
                    {
                        for (int i = 0; i < config.Copy; i++)
                        {
                            prn = new PrintDriver_ZPL();
                            prn.printSettingConfig = config;
                            bytesAll.AddRange(prn.HCreatePrint().ToArray());
                        }
                    }
                }
                else if (tmpLanguage.Equals("TSPL"))
                {
                    // For TSPL, one settings block comes first and each config is emitted once.
                    PrintDriver_TSPL prn = new PrintDriver_TSPL();
                    prn.printSettingConfig = lPrintConfig[0];
                    bytesAll.AddRange(prn.HCreatePrintSetting().ToArray());
                    foreach (var config in lPrintConfig)
                    {
                        prn = new PrintDriver_TSPL();
                        prn.printSettingConfig = config;
                        bytesAll.AddRange(prn.HCreatePrint().ToArray());
                    }
                }
                else if (tmpLanguage.Equals("CPCL"))
                {
                    // For CPCL there is no settings block. Each config's text is encoded with the
                    // first config's encoding. Any other language leaves bytesAll empty.
                    PrintDriver_CPCL prn = new PrintDriver_CPCL();
                    prn.printSettingConfig = lPrintConfig[0];
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(prn.printSettingConfig.EnCode);
                    foreach (var config in lPrintConfig)
                    {
                        prn = new PrintDriver_CPCL();
                        prn.printSettingConfig = config;
                        bytesAll.AddRange(encoding.GetBytes(prn.HCreatePrint()));
                    }
                }

                // The combined output is always written to a fixed file name relative to the
                // current directory.
                File.WriteAllBytes("打印协议.prn", bytesAll.ToArray());

                if (!string.IsNullOrEmpty(storageLocation))
                {
                    // The check is a substring test, so the values E, R and ER send the data to
                    // the printer. Any other value is used as a file path.
                    if ("ER".Contains(storageLocation))
                    {
                        // The bytes are decoded back to text so ZPL commands can be appended
                        // before sending.
                        string strDataToSend = System.Text.Encoding.GetEncoding(lPrintConfig[0].EnCode).GetString(bytesAll.ToArray());
                        int printType = 1;
                        if (tmpLanguage.Equals("ZPL"))
                        {
                            printType = 1;

                            if (lPrintConfig[0].IsTemplate && testPrint)
                            {
                                // For a ZPL template test print, ^XA…^XZ recalls the stored format
                                // with ^XF. Each field marker ^FN1 to ^FN9 found in the data gets
                                // placeholder data VAR1 to VAR9.
                                strDataToSend += "^XA^XF" + lPrintConfig[0].TemplateStorageLocation + ":" + lPrintConfig[0].TemplateName + ".ZPL^FS";
                                if (strDataToSend.Contains("^FN1"))
                                {
                                    strDataToSend += "^FN1^FDVAR1^FS";
                                }
                                if (strDataToSend.Contains("^FN2"))
                                {
                                    strDataToSend += "^FN2^FDVAR2^FS";
                                }
                                if (strDataToSend.Contains("^FN3"))
                                {
                                    strDataToSend += "^FN3^FDVAR3^FS";
                                }
                                if (strDataToSend.Contains("^FN4"))
                                {
                                    strDataToSend += "^FN4^FDVAR4^FS";
                                }
                                if (strDataToSend.Contains("^FN5"))
                                {
                                    strDataToSend += "^FN5^FDVAR5^FS";
                                }
                                if (strDataToSend.Contains("^FN6"))
                                {
                                    strDataToSend += "^FN6^FDVAR6^FS";
                                }
                                if (strDataToSend.Contains("^FN7"))
                                {
                                    strDataToSend += "^FN7^FDVAR7^FS";
                                }
                                if (strDataToSend.Contains("^FN8"))
                                {
                                    strDataToSend += "^FN8^FDVAR8^FS";
                                }
                                if (strDataToSend.Contains("^FN9"))
                                {
                                    strDataToSend += "^FN9^FDVAR9^FS";
                                }
                                strDataToSend += "^XZ";
                            }
                        }
                        else if (tmpLanguage.Equals("TSPL"))
                        {
                            printType = 2;
                        }
                        else if (tmpLanguage.Equals("CPCL"))
                        {
                            printType = 3;
                        }
                        string devicePath = "";
                        // DevPath is used when it names a USB port; otherwise the device path from
                        // the print settings is used. If neither is set, nothing is sent.
                        if (ValidationUtil.IsUsbPort(this.DevPath))
                        {
                            devicePath = this.DevPath;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(PrintSettingsForm.CurrentSettings.DevPath))
                            {
                                devicePath = PrintSettingsForm.CurrentSettings.DevPath;
                            }
                        }

                        if (!string.IsNullOrEmpty(devicePath))
                        {
                            using (frmOEMPrintCrt prtCrt = new frmOEMPrintCrt(devicePath))
                            {
                                // ZPL is sent as text with the config's encoding; TSPL and CPCL
                                // are sent as the raw bytes.
                                if (printType == 1)
                                {
                                    prtCrt.SendStr(strDataToSend, lPrintConfig[0].EnCode, 1);
                                }
                                else
                                {
                                    prtCrt.SendByte(bytesAll.ToArray());
                                }
                            }
                        }
                    }
                    else
                    {
                        File.WriteAllBytes(storageLocation, bytesAll.ToArray());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in this chain ends in one message box; the finally block still
                // releases resources.
                MessageBox.Show("生成打印协议出错：" + ex.Message);
            }
            finally
            {
                if (lPrintConfig != null)
                {
                    // Each config is disposed and the list is cleared on every exit path,
                    // including the early returns.
                    foreach (var cfg in lPrintConfig) cfg?.Dispose();
                    lPrintConfig.Clear();
                }
                printPreview?.Dispose();
            }
        }
        #endregion

        private void menuItemPrintScript_Click(object sender, EventArgs e)
        {
            // The print script dialog is shown modally and its result is not used.
            printScriptForm.ShowDialog();
        }

        /// <summary>
        /// 窗体关闭时停止 USB 事件监听并释放定时器和启动画面。
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Each cleanup step has its own try so that a failure in one does not skip the rest or
            // base.OnFormClosed.
            try { StopUSBEventWatcher(); } catch { }
            try {
                if (_zoomDebounceTimer != null)
                {
                    _zoomDebounceTimer.Stop();
                    // The Tick handler is removed before the timer is disposed, so no zoom tick
                    // runs after shutdown.
                    _zoomDebounceTimer.Tick -= ZoomDebounceTimer_Tick;
                    _zoomDebounceTimer.Dispose();
                }
            } catch { }
            try
            {
                // The splash screen is closed and disposed only if it still exists.
                if (_splashScreen != null && !_splashScreen.IsDisposed)
                {
                    _splashScreen.Close();
                    _splashScreen.Dispose();
                }
            }
            catch { }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Disposes the designer component container when disposing is true, then runs the base
        /// form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
