/*
 * Handles a group of MainForm menu and toolbar commands: picking a drawing tool on the active
 * document's DrawArea, inserting an RFID object, a screen-capture round trip, help, update and
 * website links chosen by the running package name, device and printer dialogs, and the File menu.
 * Most commands act on _currentActivatedPaintDocument and return at once when it is null. New,
 * Open and the recent-file items share one sequence: if the active document is modified, ask about
 * saving and stop on Cancel; otherwise close all documents, then show the project dialog or open
 * the file. The File menu popup rebuilds the recent-files submenu from HistoryManager each time it
 * opens. Each item keeps its path in Tag for RecentlyUsedFileItem_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using Vellevia.LibCore.Utils;
using Vellevia.LibCore;
using System.Reflection;
using Newtonsoft.Json;
using System.IO.Compression;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.DialogForms;
using System.Linq;
using Vellevia.LibCore.DrawTools;
using VelnoTix.Utils;
using AsNum.Aliexpress.Interface;
using System.Drawing.Imaging;
using VelnoTix.UserControls;
using Vellevia.UsbDev;
using VelnoTix.ConvertFile.Word.HtmlConvertor;
using VelnoTix.Global;
using Vellevia.Error;
using Vellevia.LibCore.CloudModels.Result;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using Vellevia.interfacepackage;


namespace VelnoTix
{
    public partial class MainForm : Vellevia.Forms.MdiNo3DForm, IScreenShoterObserver
    {
        private void tsmInsertLine_Click(object sender, EventArgs e)
        {
            // All the tool-picking handlers below follow this pattern. With no active document
            // there is no DrawArea to set a tool on, so the click is ignored.
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            // ActiveTool is set on this document's DrawArea instance, so only the active
            // document's tool changes.
            drawArea.ActiveTool = drawArea.ToolLine;
        }

        private void tsmInsertCurve_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            // Same pattern as the line tool; only the tool instance taken from the DrawArea
            // differs.
            drawArea.ActiveTool = drawArea.ToolCurve;
        }

        private void tsmInsertGuideLine_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolGuideLine;
        }
        private void tsmInsertRectangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolRectangle;
        }

        private void tsmInsertRoundRectangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolRoundRectangle;
        }

        private void tsmInsertEllipse_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolEllipse;
        }

        private void tsmInsertPolygon_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolPolygon;
        }

        private void tsmTriangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolTriangle;
        }

        private void toolStripMenuItemFillPie_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            // The pie tool is set the same way, even though this handler is named after its menu
            // item rather than with the tsm prefix.
            drawArea.ActiveTool = drawArea.ToolFillPie;
        }

        private void tsmInsertArrow_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
            drawArea.ActiveTool = drawArea.ToolArrow;
        }

        public void tsmInsertCable_Click(object sender, EventArgs e)
        {
            // Shows the cable dialog modally; the form is disposed afterwards whatever the user
            // chose.
            CableForm cableForm = new CableForm();
            if (cableForm.ShowDialog(this) == DialogResult.OK)
            {
            }
            cableForm.Dispose();
        }

        public void tsmInsertRFID_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;

            // PaperAvailableBounds is the usable area of the page, so the new object starts at its
            // top-left corner.
            RectangleF drawValidBounds = drawArea.PageBackground.PaperAvailableBounds;

            // Size is capped at 400 by 200 and the float bounds are truncated to int. For example,
            // bounds of 800 by 600 give a 400 by 200 object, bounds of 300.9 by 150.2 give 300 by
            // 150, and a left edge of 10.7 becomes 10.
            DrawRfid drawRfid = new DrawRfid((int)drawValidBounds.X, (int)drawValidBounds.Y, Math.Min((int)drawValidBounds.Width, 400), Math.Min((int)drawValidBounds.Height, 200));
            drawArea.AddNewObject(drawRfid, false, true);
            // Invalidate makes the canvas repaint so the added object shows up; Show then brings
            // the document window forward.
            drawArea.Invalidate();
            _currentActivatedPaintDocument.Show();
        }

        private void tsmScreenShot_Click(object sender, EventArgs e)
        {
            DoScreenShot();
        }

        internal void DoScreenShot()
        {
            // Without an active document there is nothing to paste a capture into, so the window
            // is not minimized.
            if (_currentActivatedPaintDocument == null) return;

            WindowState = FormWindowState.Minimized;
            // Sleep blocks the calling thread for 200 ms after the minimize request, before
            // control returns.
            Thread.Sleep(200);
        }

        public void Update(Bitmap img)
        {
            this.Activate();
            // The window is restored and maximized whether or not an image arrived, so a null img
            // only brings the form back.
            this.WindowState = FormWindowState.Maximized;

            if (img != null)
            {
                // ESC is sent as a keystroke to the focused window before the image is used.
                SendKeys.SendWait("{ESC}");

                // Clipboard.SetImage replaces whatever the clipboard held; the captured image then
                // reaches the document through the clipboard, not as a direct argument.
                Clipboard.SetImage(img);

                _currentActivatedPaintDocument.Show();
                _currentActivatedPaintDocument.Activate();
                // Showing, activating and focusing the DrawArea come before HandleClipboardInput,
                // so the clipboard content is handled by the document the user is looking at.
                _currentActivatedPaintDocument.DrawArea.Focus();

                _currentActivatedPaintDocument.DrawArea.HandleClipboardInput();
            }
        }

        private void ToolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            // Online, the help target depends on which package is running; offline, a local help
            // file next to the executable is opened instead.
            if (IsInternetAvailable())
            {
                // Only some package names open a page here; for the others nothing is launched.
                if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://api.vendor.example:8788/upload/Resource/Helps/pc/help/index.html");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                }
                else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://brand-one.example/");
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {
                }
            }

            else
            {
                string strHelpPath = Application.ExecutablePath;

                //默认地
                int rint = strHelpPath.LastIndexOf("\\");
                // Cutting at the last backslash drops the executable's file name and keeps its
                // folder. For example, a path like D:\Tools\Editor.exe becomes D:\Tools, and the
                // help file is looked for at D:\Tools\help\index.html.
                strHelpPath = strHelpPath.Substring(0, rint);
                string FilePathStr = strHelpPath + "\\help\\index.html";
                if (!System.IO.File.Exists(FilePathStr))
                {
                    // The message text goes through MultiLanguage.GetContorlText, which maps the
                    // built-in text to the current UI language.
                    MessageBox.Show(this, MultiLanguage.GetContorlText("无法打开帮助文件！指定的文件不存在！"), MultiLanguage.GetContorlText("提示"));
                }
                else
                {
                    // Process.Start on an .html path opens it with the program registered for that
                    // file type.
                    System.Diagnostics.Process.Start(FilePathStr);
                }
            }

        }
        private void menuItemUpdateSoft_Click(object sender, EventArgs e)
        {
            // Any exception in the check, such as a failed request, bad JSON or a version string
            // that Version cannot parse, ends the check with no message shown.
            try
            {
                if (IsInternetAvailable())
                {
                    // The package name and the running assembly's version are sent as query
                    // parameters; the reply is read as a Result wrapper.
                    Result result = JsonConvert.DeserializeObject<Result>(
                            WebApiUtils.HttpGet("http://api.vendor.example:8888/api/upload/GetPCVersion?nameSpace=" + ShareMemery.PackageName + "&versionNo=" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));
                    // ResultCode 0 counts as success. A null result or any other code shows the
                    // same error message as having no connection.
                    if (result != null && result.ResultCode == 0)
                    {
                        // ResultValue is loosely typed, so it is serialized back to JSON and read
                        // again as a PcVersion to get typed fields.
                        PcVersion pcVersion = JsonConvert.DeserializeObject<PcVersion>(JsonConvert.SerializeObject(result.ResultValue));
                        // An update is offered only when the server's version is higher than the
                        // local one, compared as numbers part by part. Any other result counts as
                        // up to date.
                        if (new Version(pcVersion.PCVersionNo) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version)
                        {
                            // The download page opens only when the user confirms with OK.
                            if (MessageBox.Show(MultiLanguage.GetContorlText("检测到新版本是否需要更新？"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                Process.Start("http://api.vendor.example:8888/upload/Resource/editor.html");
                            }
                        }
                        else
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("当前已是最新版本"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("版本检测时出现错误"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("版本检测时出现错误"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception)
            {
            }
        }

        private void toolStripMenuItemUploadLog_Click(object sender, EventArgs e)
        {
            if (IsInternetAvailable())
            {
                // The log-upload guide is opened only for one package name; for the others, and
                // when offline, the click has no effect.
                if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://docs.example/docx/upload-log-guide");
                }
                else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {
                }

            }
            else
            {

            }
        }


        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            if (IsInternetAvailable())
            {
                // The logo panel opens a website chosen by package name; two package names share
                // the same page, and offline nothing happens.
                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.brand-two.example/");
                }
                else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.vendor.example/");
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.vendor.example/indexen");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.vendor.example/indexen");
                }
            }
            else
            {

            }

        }
        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="processname"></param>
        public void RunProcess(string processname)
        {
            // Takes a snapshot of all running processes to check whether the program is already
            // running.
            Process[] processes = Process.GetProcesses();
            bool running = false;

            foreach (Process Myprocess in processes)
            {
                // Appending ".exe" to both sides does not change the result, so this is a
                // case-insensitive match of the process name against processname. For example,
                // "Helper" matches a running process named "helper". processname is expected
                // without the extension.
                if (Myprocess.ProcessName.ToLower() + ".exe" == processname.ToLower() + ".exe")
                {
                    running = true;
                    break;
                }
            }

            if (!running)
            {
                // The executable is launched only if no match was found and the file exists in the
                // application's startup folder; otherwise the call does nothing.
                if (File.Exists(Application.StartupPath + "\\" + processname + ".exe"))
                    Process.Start(Application.StartupPath + "\\" + processname + ".exe");
            }
        }
        private void menuItemmUpdateTemplate_Click(object sender, EventArgs e)
        {
        }

        private void menuItemCloud_Click(object sender, EventArgs e)
        {
            // Opens the project dialog in Cloud mode with no template id; ControlDisable runs
            // after it closes to refresh the form's controls.
            ProjectOperationForm fm = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
            fm.ShowDialog();
            fm.Dispose();
            ControlDisable();
        }
        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            AboutDialog dialog = new AboutDialog();
            dialog.ShowDialog(this);
        }

        private void toolStripFirmware_Click(object sender, EventArgs e)
        {
            // The update runs only when the HID feature is enabled and the device at DevPath is
            // currently listed among the connected device paths.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(DevPath))
            {
                // The firmware update runs on a new thread so the UI stays responsive while the
                // device is written.
                new System.Threading.Thread(
                    new ThreadStart(
                        delegate
                        {
                            // The static IsFirmwareUpdate flag is set while an update is running,
                            // so a second click during an update does nothing.
                            if (!frmLibUsbPrintCrt.IsFirmwareUpdate)
                            {
                                try
                                {
                                    frmLibUsbPrintCrt.IsFirmwareUpdate = true;
                                    frmLibUsbPrintCrt dialog = new frmLibUsbPrintCrt(DevPath);
                                    string message = "";
                                    // FirmwareUpdate reports success as its return value and
                                    // passes a status text back through message.
                                    bool result = dialog.FirmwareUpdate(out message);

                                    if (updateFirmware != null)
                                    {
                                        // The result is handed to the UI thread through
                                        // BeginInvoke because this delegate runs on the worker
                                        // thread.
                                        BeginInvoke(updateFirmware, new object[] { result, message });
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // On failure the error text is passed to updateFirmware with
                                    // false, the same way a normal result is. IsHandleCreated is
                                    // checked first because BeginInvoke needs the form's window
                                    // handle.
                                    if (updateFirmware != null && IsHandleCreated)
                                    {
                                        BeginInvoke(updateFirmware, new object[] { false, ex.Message });
                                    }
                                }
                                finally
                                {
                                    // The flag is cleared in finally, so a failed update does not
                                    // block later attempts.
                                    frmLibUsbPrintCrt.IsFirmwareUpdate = false;
                                }
                            }
                        }
                    )
                ).Start();
            }
        }
        private void menuItemLengthCheck_Click(object sender, EventArgs e)
        {
            LengthCheck check = new LengthCheck();
            check.ShowDialog();
        }

        private void menuItemCuttorSet_Click(object sender, EventArgs e)
        {
            // CuttorSet2 acts as a first step: the CuttorSet dialog opens only if it closes with
            // OK.
            CuttorSet2 cuttorSet = new CuttorSet2();
            if (cuttorSet.ShowDialog() == DialogResult.OK)
            {
                CuttorSet cuttorSet2 = new CuttorSet();
                cuttorSet2.ShowDialog();
            }

        }

        private void tsmIPPrint_Click(object sender, EventArgs e)
        {
            frmNetWorkPrintDialog frm = new frmNetWorkPrintDialog();
            // Show rather than ShowDialog, so the network print window stays open alongside the
            // main form.
            frm.Show();
        }


        private void menuItemExit_Click(object sender, EventArgs e)
        {
            // Close goes through the form's normal closing path rather than ending the process
            // directly.
            Close();
        }

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            // The template to preselect in the New dialog defaults to the current template id.
            string templateID = CurrentTemplateId;
            DialogResult result = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                // With no template id, or when it equals the fixed recent-files marker, the id of
                // the active page model is used instead, or an empty string if there is none.
                if (string.IsNullOrEmpty(templateID) || CurrentTemplateId.Equals("最近文件"))
                {
                    templateID = CurrentActivatedPaintDocument.DrawArea != null && CurrentActivatedPaintDocument.DrawArea.PageModel != null ? CurrentActivatedPaintDocument.DrawArea.PageModel.ID : "";
                }

                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    // ModifyFlag is cleared before the prompt. Yes saves the project, No keeps a
                    // recent-file copy, and Cancel keeps a recent-file copy, sets the flag back
                    // and aborts the command.
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult ret = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    switch (ret)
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
                            result = DialogResult.Cancel;
                            break;
                        default:
                            break;
                    }
                    if (result != DialogResult.Cancel)
                    {
                        // The page preview list is cleared only once the user has chosen to go on,
                        // so Cancel leaves the current pages shown.
                        m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                    }
                }

                if (result != DialogResult.Cancel)
                {
                    // All open documents are closed before the New dialog appears; on Cancel they
                    // stay open.
                    CloseAllDocuments();
                }
            }


            if (result != DialogResult.Cancel)
            {
                Application.EnableVisualStyles();
                // DoEvents processes pending window messages so the closed documents are gone from
                // the screen before the modal dialog opens.
                Application.DoEvents();

                ProjectOperationForm fm = new ProjectOperationForm(ProjectOperationForm.OperationType.New, templateID);
                fm.CurrentPrinter = _currentPrinter;
                // The cloud button is shown only for the Chinese UI language; otherwise it is
                // hidden and the close button moves into its place.
                if (MultiLanguage.DefaultLanguage != "Chinese")
                {
                    fm.btnCloud.Visible = false;
                    fm.btnClose.Location = fm.btnCloud.Location;
                }
                else
                {
                    fm.btnCloud.Visible = true;
                }
                //将excel卸载
                if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                {
                    // The Excel tab is removed before a new project starts, and the label list tab
                    // is selected.
                    m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
                }
                m_rightsideToolForm.tabControlExtra.SelectedTab = m_rightsideToolForm.tabPageLabelList;
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    // The printer chosen in the dialog becomes the form's current printer only
                    // when the dialog returns OK.
                    _currentPrinter = fm.CurrentPrinter;
                    InitDefaultZoom();

                    // If the new document carries a connected database setting, the Excel view is
                    // loaded for it.
                    if (CurrentActivatedPaintDocument != null && CurrentActivatedPaintDocument.ProjectVO != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
                    {
                        m_excelForm.ExcelForm_Load(null, null);
                    }

                    if (fm.cbConnectDatabase.Checked)
                    {
                        // When the dialog's connect option is ticked, the database window's
                        // connect handler is run with this click's sender and arguments.
                        m_databaseWindow.TsmConnect_Click(sender, e);
                    }
                }

                // isNewDIY is taken from the dialog whatever its result, and OpenDIY runs when it
                // is set.
                isNewDIY = fm.isNewDIY;
                fm.Dispose();

                ControlDisable();


                LabelKindVO modeKind = paintToolbarGroupPage.cbbKinds.SelectedItem as LabelKindVO;
                PageModelData pageModel = paintToolbarGroupPage.cbbModels.SelectedItem as PageModelData;
                if (isNewDIY)
                {
                    OpenDIY();
                }
            }
        }

        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult ret = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    switch (ret)
                    {
                        case DialogResult.Yes:
                            CurrentActivatedPaintDocument.SaveProjectFile();
                            // On Yes, unlike the New command, the Excel tab is also removed right
                            // after saving.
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
                            result = DialogResult.Cancel;
                            break;
                        default:
                            break;
                    }
                    if (result != DialogResult.Cancel)
                        m_rightsideToolForm.listViewPagesPreview.Items.Clear();

                }

                if (result != DialogResult.Cancel)
                {
                    // If the document being closed has a connected database, the global Excel and
                    // connection state is reset and the Excel form is closed, so the next project
                    // starts without the old data source.
                    if (CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
                    {
                        Instance._isOpen = false;

                        GlobalParam.Category = VelnoTix.Global.DBCategory.Excel;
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

            if (result != DialogResult.Cancel)
            {
                Application.EnableVisualStyles();
                Application.DoEvents();

                // The Open dialog is created with no template id and receives the current printer.
                ProjectOperationForm fm = new ProjectOperationForm(ProjectOperationForm.OperationType.Open, "");
                fm.CurrentPrinter = _currentPrinter;
                if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                {
                    m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
                }
                if (fm.ShowDialog(this) == DialogResult.OK)
                {
                    if (CurrentActivatedPaintDocument != null && CurrentActivatedPaintDocument.ProjectVO != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage != null && CurrentActivatedPaintDocument.ProjectVO.DataBaseMessage.IsCnnect)
                    {
                        // After a successful open, the Excel view is reloaded if the opened
                        // project has a connected database.
                        m_excelForm.ExcelForm_Load(null, null);
                    }
                }


                fm.Dispose();

                // ControlDisable runs whether the dialog returned OK or not.
                ControlDisable();
            }
        }

        private void menuItemFile_Popup(object sender, EventArgs e)
        {
            // In SystemMdi mode the close items depend on an active MDI child. In docking mode,
            // Close needs an active document, and Close All and Close All But This One need at
            // least one open document.
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                menuItemCloseAll.Enabled =
                menuItemCloseAllButThisOne.Enabled =
                menuItemClose.Enabled = ActiveMdiChild != null;
            }
            else
            {
                menuItemClose.Enabled = (dockPanel.ActiveDocument != null);
                menuItemCloseAll.Enabled =
                menuItemCloseAllButThisOne.Enabled = dockPanel.DocumentsCount > 0;
            }

            // The chromatic print item is shown only when the current printer is PrinterSeries.s3.
            if (_currentPrinter == PrinterSeries.s3)
            {
                tsmPrintChromatic.Visible = true;
            }
            else
            {
                tsmPrintChromatic.Visible = false;
            }

            // Import and the save items need an active document, so they are enabled only when one
            // exists.
            bool undoable = (_currentActivatedPaintDocument != null);
            tsmImport.Enabled = undoable;
            tsmSave.Enabled = undoable;
            tsmSaveAs.Enabled = undoable;
            tsmSaveAsTemplate.Enabled = undoable;

            // The recent-files submenu is rebuilt each time the File menu opens, so it reflects
            // the current history and files on disk.
            InitTsmRecentlyUsedFiles();
        }

        private void InitTsmRecentlyUsedFiles()
        {
            // Clearing first stops items from piling up across menu openings.
            tsmRecentlyUsedFiles.DropDownItems.Clear();
            string[] historyFiles = HistoryManager.GetHistoryFiles();
            for (int i = 0; i < historyFiles.Length; i++)
            {
                // History entries whose file no longer exists are skipped, so the submenu can have
                // fewer items than the history.
                if (!File.Exists(historyFiles[i]))
                    continue;
                ToolStripMenuItem tsmItem = new ToolStripMenuItem(historyFiles[i]);
                // Tag holds the full path that RecentlyUsedFileItem_Click reads back when the item
                // is clicked.
                tsmItem.Tag = historyFiles[i];
                tsmItem.Click += new EventHandler(RecentlyUsedFileItem_Click);
                tsmRecentlyUsedFiles.DropDownItems.Add(tsmItem);
            }
        }

        private void RecentlyUsedFileItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmItem = sender as ToolStripMenuItem;
            // The file is checked again because it may have been removed after the menu was built;
            // a missing or empty Tag also ends the click.
            if (tsmItem.Tag == null || string.IsNullOrEmpty(tsmItem.Tag.ToString()) || !File.Exists(tsmItem.Tag.ToString()))
            {
                return;
            }

            string fileName = tsmItem.Tag.ToString();
            DialogResult result = DialogResult.None;
            if (CurrentActivatedPaintDocument != null)
            {
                if (CurrentActivatedPaintDocument.ModifyFlag)
                {
                    CurrentActivatedPaintDocument.ModifyFlag = false;
                    DialogResult ret = MessageBox.Show(this, MultiLanguage.GetContorlText("页面已修改，是否保存？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    switch (ret)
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
                            result = DialogResult.Cancel;
                            break;
                        default:
                            break;
                    }
                    if (result != DialogResult.Cancel)
                    {
                        m_rightsideToolForm.listViewPagesPreview.Items.Clear();
                    }
                }

                if (result != DialogResult.Cancel)
                {
                    CloseAllDocuments();
                }
            }

            if (result != DialogResult.Cancel)
            {
                // The new document is made an MDI child and the current document before
                // OpenProject runs. It is shown only if opening succeeds.
                PaintDocument dc = CreateNewDocument();
                dc.MdiParent = this;
                CurrentActivatedPaintDocument = dc;
                bool isSuccess = dc.OpenProject(fileName, null);
                if (isSuccess)
                    dc.Show();
            }

        }


        private void menuItemClose_Click(object sender, EventArgs e)
        {
            // The close path depends on the dock panel's document style: in SystemMdi mode the
            // active MDI child form is closed, otherwise the docking handler of the active
            // document is closed.
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                ActiveMdiChild.Close();
            else if (dockPanel.ActiveDocument != null)
                dockPanel.ActiveDocument.DockHandler.Close();
        }

        private void menuItemCloseAll_Click(object sender, EventArgs e)
        {
            CloseAllDocuments();

        }

        private void OpenFile(string fileName = "", ProjectVO projectVO = null)
        {
            // Builds a document and opens either a file path or an existing ProjectVO. On success
            // it also runs RefreshPaintDocument and loads the text toolbar's font sizes from the
            // project before showing it.
            var dc = CreateNewDocument();
            dc.MdiParent = this;
            CurrentActivatedPaintDocument = dc;
            bool isSuccess = dc.OpenProject(fileName, projectVO);
            if (isSuccess)
            {
                RefreshPaintDocument(dc);
                paintToolbarGroupText.InitFontSize(dc.ProjectVO);
                dc.Show();
            }
        }

        private void toolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            _currentActivatedPaintDocument.SaveProjectFile();
        }
        private void tsmSaveClould_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            // An empty ShareMemery.ID is treated as not logged in. The user is offered the cloud
            // login dialog instead of a save, and only when logged in does the document save to
            // the cloud.
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                DialogResult result = MessageBox.Show(MultiLanguage.GetContorlText("立即登录云端?"), MultiLanguage.GetContorlText("确认登录"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    ProjectOperationForm fm = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
                    if (fm.ShowDialog(this) == DialogResult.OK)
                    {
                    }
                    fm.Dispose();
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
        private void tsmSaveAsTemplate_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            var projectVO = _currentActivatedPaintDocument.ProjectVO;
            // The dialog gets the active document's ProjectVO and is disposed after it closes,
            // whatever the result.
            SaveAsTemplateForm dialog = new SaveAsTemplateForm(projectVO);

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
            }
            dialog.Dispose();
        }

    }
}
