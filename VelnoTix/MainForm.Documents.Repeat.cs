/*
 * Handles the main window's start-up and the life cycle of its paint documents. On load it applies
 * the saved language, docks the left and right tool panels, and shows menu items by language and
 * package. It then opens a first document, chosen from the detected printer series or from the
 * start-file path. Each document's Activated event calls RefreshPaintDocument, which points every
 * toolbar group and the right panel at that document's DrawArea, stores it as the current
 * document, and re-derives printer-specific menus and the default zoom. Deactivation clears the
 * current document. Separate network helpers show a newer-version notice and turn a cloud system
 * template into a local .set file listed first in a kinds JSON file.
 */
using AsNum.Aliexpress.Interface;
using Newtonsoft.Json;
using NLog;
using Vellevia.EventBus;
using VelnoTix.Client;
using VelnoTix.Commands;
using VelnoTix.DialogForms;
using VelnoTix.ExternalInterface;
using VelnoTix.IO;
using VelnoTix.Messages;
using VelnoTix.Properties;
using VelnoTix.RightSideTools;
using VelnoTix.RightSideTools.MsgDisplayForm;
using VelnoTix.Scanning;
using VelnoTix.SideTools;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Commands;
using Vellevia.LibCore.CommonForms;
using Vellevia.LibCore.CommonForms.DUpdateForm;
using Vellevia.LibCore.CommonForms.RemoteConfigurationForm;
using Vellevia.LibCore.CommonForms.VelleviaDriver;
using Vellevia.LibCore.CommonForms.UpdateCloudTip;
using Vellevia.LibCore.Controls.QueryGoodsForm;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Printing;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Tools;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using Vellevia.SideTools;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using static VelnoTix.MainForm;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Steps run in a fixed order: language switch, saved panel layout, cloud button state,
        /// menu visibility and docking, then the first document, then import/export visibility, and
        /// last the left menu rebuild with side-panel text reload. The printer series used after
        /// the first document comes from GetDeviceName or from the forced value in the
        /// editor-package branch.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The firmware delegate is created first, so it exists before any document is opened
            // below.
            updateFirmware = new UpdateFirmware(UpdateFirmwareMethod);
            // myLanguage is the language set now; OldLanguage is the one recorded last time in app
            // settings, falling back to "Chinese" when the key is absent. ChangeLanguage receives
            // both.
            string myLanguage = MultiLanguage.GetDefaultLanguage();//获取设置的语言
            if (ConfigurationManager.AppSettings["DefaultLanguage"] != null)
            {
                OldLanguage = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();//获取上次记录的语言
            }
            else
            {
                OldLanguage = "Chinese";
            }
            //切换语言
            ChangeLanguage(myLanguage, OldLanguage);

            LoadLayoutFormConfig();//面板布局

            // An empty ShareMemery.ID is treated as not signed in, so the cloud button gets the
            // offline icon and text; any non-empty ID gets the online ones. RefreshPaintDocument
            // repeats this same check on each activation.
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                //替换云端为离线
                cloudLogin.Image = Resources._30x30_云端;
                cloudLogin.Text = "离线";
            }
            else
            {
                cloudLogin.Image = Resources.cloud_pre;
                cloudLogin.Text = "在线";
            }
            // The first branch applies to a non-Chinese language with a package other than
            // VelnoTix and hides the cloud, help, full-region zoom, print protocol and print
            // script items. Both branches dock and size the panels identically.
            if (MultiLanguage.DefaultLanguage != "Chinese" && !ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
            {
                cloudLogin.Visible = false;
                tsmScalelabelfull.Visible = false;
                tsmScaleRegionfull.Visible = false;
                tsmSaveClould.Visible = false;
                ToolStripMenuItemHelp.Visible = false;
                menuItemCloud.Visible = false;

                m_leftsideToolForm.Show(dockPanel, DockState.DockLeft);
                m_rightsideToolForm.Show(dockPanel, DockState.DockRight);
                dockPanel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                // Side-panel widths scale with screen DPI relative to 96; at 144 DPI the right
                // panel gets 322 × 1.5 = 483 and the left 200 × 1.5 = 300.
                dockPanel.DockRightPortion = 322f * (ShareMemery.DPIX / 96f);
                dockPanel.DockLeftPortion = 200f * (ShareMemery.DPIX / 96f);
                // Dock height is the working-area height less the menu, toolbar flow panel, bottom
                // container and a 20-pixel margin.
                dockPanel.Height = Screen.PrimaryScreen.WorkingArea.Height - mainMenu.Height - flowLayoutPanel1.Height - bottomContainer.Height - 20;

                tsmInsertDldxbz.Visible = false;
                tsbmode.Visible = false;
                toolStripMenuItemUploadLog.Visible = false;
                menuItemPrintProtocol.Visible = false;
                menuItemPrintScript.Visible = false;
            }
            else
            {
                cloudLogin.Visible = false;
                tsmScalelabelfull.Visible = false;
                tsmScaleRegionfull.Visible = true;
                tsmSaveClould.Visible = false;
                ToolStripMenuItemHelp.Visible = true;
                menuItemCloud.Visible = false;

                m_leftsideToolForm.Show(dockPanel, DockState.DockLeft);
                m_rightsideToolForm.Show(dockPanel, DockState.DockRight);
                dockPanel.Width = Screen.PrimaryScreen.WorkingArea.Width;
                dockPanel.DockRightPortion = 322f * (ShareMemery.DPIX / 96f);
                dockPanel.DockLeftPortion = 200f * (ShareMemery.DPIX / 96f);
                dockPanel.Height = Screen.PrimaryScreen.WorkingArea.Height - mainMenu.Height - flowLayoutPanel1.Height - bottomContainer.Height - 20;


                tsmInsertDldxbz.Visible = true;
                tsbmode.Visible = true;
                toolStripMenuItemUploadLog.Visible = true;
                menuItemPrintProtocol.Visible = true;
                menuItemPrintScript.Visible = true;
            }

            // This overrides the visibility set in both branches above: only shown outside Chinese
            // or for the VelnoTix package.
            toolStripMenuItemUploadLog.Visible = MultiLanguage.DefaultLanguage != "Chinese" || ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName);

            // Mouse-wheel events on the form itself are routed to the zoom handler.
            this.MouseWheel += tsmScale_MouseWheel;

            #region 获取需要打开的文件

            // With no start file, the printer found by GetDeviceName decides which first document
            // is opened.
            if (string.IsNullOrEmpty(StartFile))
            {
                GetDeviceName();

                // For these series the label kinds depend on device details, and a new project is
                // built from the first kind's first page model. When no usable kind or model comes
                // back, the default system template is opened instead.
                if (_currentPrinter == PrinterSeries.LS_E_X || _currentPrinter == PrinterSeries.LS_E_SATCHUSB || _currentPrinter == PrinterSeries.LS_E_R286USB
                    || _currentPrinter == PrinterSeries.LS_E_SATCHIP || _currentPrinter == PrinterSeries.LS_E_ZYTIP || _currentPrinter == PrinterSeries.LS_E_ZYYLB || _currentPrinter == PrinterSeries.LS_E_ZYC38
                    || _currentPrinter == PrinterSeries.LS_E_ZYC32 || _currentPrinter == PrinterSeries.LS_E_ZYHPTUSB || _currentPrinter == PrinterSeries.LTL_E || _currentPrinter == PrinterSeries.S1_P
                    || _currentPrinter == PrinterSeries.H03 || _currentPrinter == PrinterSeries.H03PlusCP326)
                {
                    // IsXMJX fills s, ss and list from the device path, and all three are passed
                    // on to GetLabelKinds.
                    string s = "", ss = "";
                    List<string> list = new List<string>();
                    UsbCtrlFunc.IsXMJX(Instance.DevPath, ref s, ref ss, ref list);
                    var pagess = PrinterManager.GetLabelKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, false, s, ss, list);
                    // Null kinds are dropped so that index 0 is a real kind; without a kind or a
                    // page model the default template is opened.
                    pagess = pagess?.Where(g => g != null).ToList();
                    if (pagess != null && pagess.Count > 0 && pagess[0].PageModels != null && pagess[0].PageModels.Count > 0)
                    {
                        OpenFile("", ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, pagess[0], pagess[0].PageModels[0]));
                    }
                    else
                    {
                        OpenFile(Application.StartupPath + @"\templates\System\" + "TP" + "\\default.sef");
                    }
                }
                else if (ShareMemery.PackageName.Equals(ShareMemery.PackageName_TalvalixEditor))
                {
                    // The editor package forces the LS_E_X86 series and does not call
                    // GetDeviceName. It builds a project from the first kind and model, then runs
                    // the New command.
                    _currentPrinter = PrinterSeries.LS_E_X86;
                    var pagess = PrinterManager.GetLabelKinds(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, false);
                    pagess = pagess?.Where(g => g != null).ToList();
                    OpenFile("", ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = _currentPrinter }, pagess[0], pagess[0].PageModels[0]));
                    menuItemNew_Click(sender, e);
                }
                else
                {
                    // Every other printer opens the default system template first, detects the
                    // device after that, and then runs the New command.
                    string path = Application.StartupPath + @"\templates\System\" + "TP" + "\\default.sef";
                    OpenFile(path);
                    GetDeviceName();
                    menuItemNew_Click(sender, e);
                }
            }
            else
            {
                // _IsOpenFile stays true while the default template opens and the New command
                // runs, so any code reading it during these calls sees true. It is reset to false
                // afterwards.
                _IsOpenFile = true;
                string path = Application.StartupPath + @"\templates\System\" + "TP" + "\\default.sef";
                OpenFile(path);
                menuItemNew_Click(sender, e);
                GetDeviceName();
                _IsOpenFile = false;
            }

            #endregion 获取需要打开的文件

            if (_currentPrinter == PrinterSeries.LS_E_C66)
            {
                // Import and export are shown only for LS_E_C66; RefreshPaintDocument applies the
                // same rule again for every activated document.
                tsmImportFile.Visible = mniFileExport.Visible = true;
            }
            else
            {
                tsmImportFile.Visible = mniFileExport.Visible = false;
            }



            m_leftsideToolForm.InitMenu();
            // The left menu is rebuilt first, and then both side forms reload their text for
            // OldLanguage; the out strings are discarded.
            MultiLanguage.LoadLeftAndRight(m_rightsideToolForm, OldLanguage, out string abc);
            MultiLanguage.LoadLeftAndRight(m_leftsideToolForm, OldLanguage, out string abd);
        }

        /// <summary>
        /// 检查更新内容展示
        /// </summary>
        private void UpdateCoopen()
        {
            try
            {
                if (IsInternetAvailable())
                {
                    var result = JsonConvert.DeserializeObject<Result>(
                    WebApiUtils.HttpGet(
                        $"https://api.labelcloud.example:8788/api/upload/GetPCVersion?nameSpace={ShareMemery.PackageName}&versionNo={Assembly.GetExecutingAssembly().GetName().Version}"));
                    if (result != null && result.ResultCode == 0)
                    {
                        // ResultValue is serialized back to JSON and read again so that it can be
                        // typed as PcVersion.
                        var pcVersion = JsonConvert.DeserializeObject<PcVersion>(JsonConvert.SerializeObject(result.ResultValue));

                        Version serverVersion;
                        if (Version.TryParse(pcVersion.PCVersionNo, out serverVersion) && serverVersion.CompareTo(Assembly.GetExecutingAssembly().GetName().Version) > 0)
                        {
                            UpdateAnnouncement updateAnnouncement = new UpdateAnnouncement();
                            updateAnnouncement.lblContent.Text = "";
                            // PCRemark separates lines with '|'; "a|b|c" becomes three lines with
                            // no trailing newline, because the last piece gets no separator.
                            string[] content = pcVersion.PCRemark.Split('|');
                            for (int i = 0; i < content.Length; i++)
                            {
                                updateAnnouncement.lblContent.Text += content[i] + (i == content.Length - 1 ? "" : Environment.NewLine);
                            }
                            updateAnnouncement.lblVersionN.Text = "V " + pcVersion.PCVersionNo;
                            updateAnnouncement.lblVersionNo.Text = "V " + pcVersion.PCVersionNo;
                            updateAnnouncement.shapeButton1.Visible = true;
                            if (updateAnnouncement.ShowDialog(this) == DialogResult.OK)
                            {

                            }
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here.
                            updateAnnouncement.Dispose();

                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The network counts as available when a fixed host name resolves through DNS. Only
        /// SocketException maps to false, and any other exception reaches the caller.
        /// </summary>
        private bool IsInternetAvailable()
        {
            try
            {
                System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the download to filePath, creating its folder first, then reloads it as a Bitmap
        /// and re-encodes it as PNG for the Base64 output, whatever the downloaded format was. If
        /// any step fails, base64Image keeps the empty value assigned at the start.
        /// </summary>
        private void DownloadImage(string url, string filePath, out string base64Image)
        {
            base64Image = "";
            try
            {
                using (var client = new WebClient())
                {
                    var d = Path.GetDirectoryName(filePath);
                    if (!Directory.Exists(d))
                    {
                        Directory.CreateDirectory(d);
                    }
                    client.DownloadFile(url, filePath);
                    // The Bitmap holds a lock on the file until it is disposed, so the using block
                    // releases the file once encoding is done.
                    using (var bitmap = new Bitmap(filePath))
                    {
                        using (var ms = new MemoryStream())
                        {
                            bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                            var imageBytes = ms.ToArray();

                            // 将图片的字节数组转换为Base64编码的字符串
                            base64Image = Convert.ToBase64String(imageBytes);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 加载云端系统模板
        /// </summary>
        /// <param name="templateId">模板ID</param>
        /// <param name="kindName">模板分类名称</param>
        /// <param name="jsonPath">分类json路径</param>
        /// <returns></returns>
        public PageModelData LoadSystemTemplate(string templateId, string kindName, string jsonPath, string templateDir, PrinterSeries printerSeries)
        {
            // Returns null when offline or when the server result code is not 0. Otherwise it
            // builds a page model, writes a project file, updates the kinds JSON and returns the
            // page.
            if (!IsInternetAvailable())
                return null;

            var result = JsonConvert.DeserializeObject<Result>(
                WebApiUtils.HttpGet(
                    "https://api.labelcloud.example:8788/api/upload/GetSystemTemplate?terminalType=1&templateId=" + templateId));
            if (result == null || result.ResultCode != 0)
                return null;
            var template =
                JsonConvert.DeserializeObject<SystemTemplate>(
                    JsonConvert.SerializeObject(result.ResultValue));
            var base64Str = "";
            // A new GUID names the background image under Resources. The same name is used as
            // ImageKey, inside ModelJson and as BackgroundImg.
            var fileName = Guid.NewGuid().ToString() + ".png";
            try
            {
                DownloadImage(template.BackgroundImageUrl,
                    Path.Combine(Application.StartupPath+ @"\Resources\", fileName), out base64Str);
            }
            catch
            {
            }


            // ModelJson starts as a small seed holding the image name and fixed gap, direction and
            // paper-type values. It is deserialized into GeneralModel, overwritten from the
            // template, and serialized back into the page below.
            var page = new PageModelData
            {
                ID = template.ID,
                Name = template.Name,
                Text = template.Name,
                ImageKey = fileName,
                BackColor = 0,
                ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                ModelJson = "{\"BackgroundImg\":" + "\"" + fileName + "\"" +
                            ",\"DieCutGap\":3,\"PaperDirection\":1,\"PaperType\":1}"
            };
            var general = JsonConvert.DeserializeObject<GeneralModel>(page.ModelJson);

            general.ID = template.ID;
            // The template's Width becomes TapeLength and its Height becomes TapeWidth. Its Gap
            // sets both the black-mark height and the die-cut gap.
            general.TapeLength = template.Width;
            general.TapeWidth = template.Height;
            general.BlackMarkHigh = template.Gap;
            general.DieCutGap = template.Gap;
            general.BackgroundImg = fileName;
            general.BackgroundImgBase64 = base64Str;
            general.ColumnCount = 1;
            general.ColumnGap = 1;
            // Codes 1 and 2 map to DieCut, 3 to continuous, 4 to kraft and 5 to white; any other
            // code keeps the paper type from the seed JSON.
            if (template.PaperType == 1 || template.PaperType == 2)
                general.PaperType = PaperType.DieCut;
            else if (template.PaperType == 3)
                general.PaperType = PaperType.ContinuousMarking;
            else if (template.PaperType == 4)
                general.PaperType = PaperType.Kraft_FNL;
            else if (template.PaperType == 5)
                general.PaperType = PaperType.White_FNL;


            // Rotate 1 gives direction 1, and 2 gives direction 0. Rotate 4 gives direction 0 plus
            // PrintRotate 3. Other values keep the seed direction of 1.
            if (template.Rotate == 1)
                general.PaperDirection = 1;
            else if (template.Rotate == 2)
                general.PaperDirection = 0;
            else if (template.Rotate == 4)
            {
                general.PaperDirection = 0;
                general.PrintRotate = 3;
            }

            // Paper type 3 forces direction 0 after the rotation step, so it wins even over Rotate
            // 1.
            if (template.PaperType == 3)
            {
                //连续纸标签方向为横向
                general.PaperDirection = 0;
            }

            page.ModelJson = JsonConvert.SerializeObject(general);

            // The file name comes from the template name, or from its ID when the name is blank.
            // Each invalid file-name character becomes '_', so "A/B:40" gives "A_B_40", and a name
            // longer than 255 characters falls back to the ID. The cleaned name also becomes
            // page.Name.
            var fileN = page.Name;
            if (string.IsNullOrWhiteSpace(fileN))
                fileN = template.ID;

            foreach (var c in Path.GetInvalidFileNameChars())
                fileN = fileN.Replace(c, '_');
            if (fileN.Length > 255)
                fileN = template.ID;

            var filePath = templateDir + @"\" + fileN + ".set";

            page.Name = fileN;
            page.TemplateFilePath = filePath;
            // The project is created with no label kind but with kindName, and the whole project
            // is written as JSON to the .set path.
            var pro = ProjectManager.CreateNewProject(new PrinterSerieVO() { PrinterSerie = printerSeries }, null, page, kindName);

            File.WriteAllText(filePath, JsonConvert.SerializeObject(pro));
            var labelKind =
                JsonConvert.DeserializeObject<List<LabelKindVO>>(File.ReadAllText(jsonPath));
            // Any page in the first kind with the same name is removed before the new page is
            // inserted at index 0, so loading the same template again replaces its entry and keeps
            // it first. The kinds file must hold at least one kind.
            labelKind[0].PageModels.RemoveAll(p => p.Name == page.Name);
            labelKind[0].PageModels.Insert(0, page);
            File.WriteAllText(jsonPath, JsonConvert.SerializeObject(labelKind));
            return page;
        }

        /// <summary>
        /// Shows the upload-log item only in Chinese. It sets both docked forms' tab and caption
        /// text through the old-text lookup for their two fixed keys, then reloads the side forms'
        /// text.
        /// </summary>
        private void LeftAndRightLanguage(string language, string oldLanguage)
        {
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                toolStripMenuItemUploadLog.Visible = true;
            }
            else toolStripMenuItemUploadLog.Visible = false;
            this.m_leftsideToolForm.TabText = this.m_leftsideToolForm.Text = MultiLanguage.GetContorlOldText("对象", language, oldLanguage);
            this.m_rightsideToolForm.TabText = this.m_rightsideToolForm.Text = MultiLanguage.GetContorlOldText("页面", language, oldLanguage);

            MultiLanguage.LoadLeftAndRight(m_rightsideToolForm, oldLanguage, out string abc);
            MultiLanguage.LoadLeftAndRight(m_leftsideToolForm, oldLanguage, out string abd);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The USB event watcher is stopped before the panel layout is saved.
            StopUSBEventWatcher();
            SaveLayoutConfig();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            ResizeSplash();
        }

        private void ControlDisable()
        {
            // Every listed menu, button, zoom control and both side forms are enabled exactly when
            // a current document exists, and disabled otherwise.
            if (CurrentActivatedPaintDocument == null)
            {
                paintToolbarGroupLayout.Enabled = false;
                mniFileExport.Enabled = false;
                tsmImportFile.Enabled = false;
                tsmSaveClould.Enabled = false;
                tsmPageSettings.Enabled = false;
                tsmPrintPreview.Enabled = false;
                tsmPrint.Enabled = false;

                menuItemEdit.Enabled = false;
                menuItemView.Enabled = false;
                menuItemInsert.Enabled = false;
                menuItemLayout.Enabled = false;
                menuItemTable.Enabled = false;
                menuItemOutline.Enabled = false;

                flatButtonPrint.Enabled = false;
                flatButtonPrintPreview.Enabled = false;

                flatButtonSave.Enabled = false;

                m_rightsideToolForm.Enabled = false;
                m_leftsideToolForm.Enabled = false;
                tsbFullRegion.Enabled = false;
                tsbFullLabel.Enabled = false;
                tsbZoomIn.Enabled = false;
                tsbZoomOut.Enabled = false;
                comboxZoom.Enabled = false;
            }
            else
            {
                paintToolbarGroupLayout.Enabled = true;
                mniFileExport.Enabled = true;
                tsmImportFile.Enabled = true;
                tsmSaveClould.Enabled = true;
                tsmPageSettings.Enabled = true;
                tsmPrintPreview.Enabled = true;
                tsmPrint.Enabled = true;

                menuItemEdit.Enabled = true;
                menuItemView.Enabled = true;
                menuItemInsert.Enabled = true;
                menuItemLayout.Enabled = true;
                menuItemTable.Enabled = true;
                menuItemOutline.Enabled = true;

                flatButtonPrint.Enabled = true;
                flatButtonPrintPreview.Enabled = true;

                flatButtonSave.Enabled = true;

                m_rightsideToolForm.Enabled = true;
                m_leftsideToolForm.Enabled = true;
                tsbFullRegion.Enabled = true;
                tsbFullLabel.Enabled = true;
                tsbZoomIn.Enabled = true;
                tsbZoomOut.Enabled = true;
                comboxZoom.Enabled = true;
            }
        }

        /// <summary>
        /// Each toolbar group and the right panel get the new DrawArea before OnActivated runs and
        /// before the document becomes current. Menu visibility is then derived from the printer
        /// series that DrawArea holds, with LS_E_C66 used when it has none.
        /// </summary>
        public void RefreshPaintDocument(PaintDocument paintDocument)
        {


            paintToolbarGroupText.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupDraw.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupColor.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupTable.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupLayout.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupPage.DrawArea = paintDocument.DrawArea;
            paintToolbarGroupShearBox.DrawArea = paintDocument.DrawArea;

            RightSideToolForm.Instance.SceneVelbevan.DrawArea = paintDocument.DrawArea;
            RightSideToolForm.Instance.DrawArea = paintDocument.DrawArea;

            paintDocument.DrawArea.OnActivated();
            CurrentActivatedPaintDocument = paintDocument;


            RightSideToolForm.Instance.InitPagesPreview(paintDocument.ProjectVO);
            RightSideToolForm.Instance.DrawArea = paintDocument.DrawArea;

            //面板初始化信息，最后执行
            _currentPrinter = paintDocument.DrawArea.PrinterSerie != null ? paintDocument.DrawArea.PrinterSerie.PrinterSerie : PrinterSeries.LS_E_C66;


            // The click handler is always removed and then added again only for S1_E, so repeated
            // activations never attach it twice. Removing a handler that isn't attached does
            // nothing.
            Instance.m_rightsideToolForm.listViewPagesPreview.MouseClick -= Instance.m_rightsideToolForm.listViewPagesPreview_MouseClick;
            if (Instance._currentPrinter == PrinterSeries.S1_E)
            {
                Instance.m_rightsideToolForm.listViewPagesPreview.MouseClick += Instance.m_rightsideToolForm.listViewPagesPreview_MouseClick;

            }

            // Import and export are reset to hidden first, so the previous document's state never
            // carries over.
            tsmImportFile.Visible = mniFileExport.Visible = false;

            if (_currentPrinter == PrinterSeries.LS_E_C66)
            {
                tsmImportFile.Visible = mniFileExport.Visible = true;
            }
            if (_currentPrinter == PrinterSeries.TC_L || _currentPrinter == PrinterSeries.TC_S || _currentPrinter == PrinterSeries.TC_L_X12)
            {
                menuItemPrintProtocol.Visible = true;
                menuItemPrintScript.Visible = true;
            }
            else
            {
                menuItemPrintProtocol.Visible = false;
                menuItemPrintScript.Visible = false;
            }
            if (_currentPrinter == PrinterSeries.S1_E)
            {
                menuItemOutline.Visible = true;
                ppTsmShearBox.Visible = true;
                ppTsmShearBox.Checked = true;
                paintToolbarGroupShearBox.Visible = true;
                menuItemOutline.Visible = true;
                tsbgridline.Visible = true;
            }
            else
            {
                ppTsmShearBox.Visible = false;
                ppTsmShearBox.Checked = false;
                paintToolbarGroupShearBox.Visible = false;
                menuItemOutline.Visible = false;
                tsbgridline.Visible = false;
            }

            // The language menu and upload log are hidden on every activation. The language menu
            // comes back for any package other than the editor; in the editor, About is hidden
            // when an environment and AppConfig are both set.
            menuItemLanguage.Visible = toolStripMenuItemUploadLog.Visible = false;
            if (ShareMemery.PackageName_TalvalixEditor != ShareMemery.PackageName)
            {
                menuItemLanguage.Visible = true;
            }
            else
            {
                if (!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig != null)
                {
                    menuItemAbout.Visible = false;
                }
            }

            tsmIPPrint.Visible = false;

            if (_currentPrinter == PrinterSeries.S1_E_TP)
            {
                tsmIPPrint.Visible = true;
            }
            menuItemKPDeviceSet.Visible = false;
            if (_currentPrinter == PrinterSeries.LS_E_X86 || _currentPrinter == PrinterSeries.S1_E || _currentPrinter == PrinterSeries.TC_S || _currentPrinter == PrinterSeries.TC_L || _currentPrinter == PrinterSeries.TC_L_X12)
            {
                menuItemKPDeviceSet.Visible = true;
            }

            // The image menu's drop-down items are cleared on each activation.
            imgToolStripMenuItem.DropDownItems.Clear();
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                //替换云端为离线
                cloudLogin.Image = Resources._30x30_云端;
                cloudLogin.Text = "离线";
            }
            else
            {
                cloudLogin.Image = Resources.cloud_pre;
                cloudLogin.Text = "在线";
            }
            switch (MultiLanguage.DefaultLanguage)
            {
                case "English":
                    // In English the cloud text is replaced by the value stored under the Chinese
                    // text as its key.
                    cloudLogin.Text = Language.getlang.Where(item => item.Key.Equals(cloudLogin.Text)).FirstOrDefault().Value;
                    break;

                default:
                    break;
            }
            if (_currentPrinter == PrinterSeries.TP_D || _currentPrinter == PrinterSeries.TP_D_PLUS)
            {
                //连线功能只有打卡牌打印机拥有
                tsmInsertCable.Visible = true;
            }
            else
            {
                tsmInsertCable.Visible = false;
            }

            // The default zoom and the left menu depend on _currentPrinter, so they come after it
            // is set.
            InitDefaultZoom();
            m_leftsideToolForm.InitMenu();
        }

        private void InitDefaultZoom()
        {
            // TP78_H gets 80 %. S1_E, TC_P and LS_E_X86 fit the paper into the board with 100
            // pixels off each axis and take the smaller ratio: a 900×600 board with a 400×500
            // paper gives 2.0 and 1.0, so 100 %. With no current document that branch changes
            // nothing; all other series get 100 %.
            float size = 1f;

            if (_currentPrinter == PrinterSeries.TP78_H)
            {
                size = 0.8f;
                numZoomScale.Value = 80;
            }
            else if (_currentPrinter == PrinterSeries.S1_E || _currentPrinter == PrinterSeries.TC_P
                || _currentPrinter == PrinterSeries.LS_E_X86)
            {
                if (CurrentActivatedPaintDocument == null)
                    return;
                var drawarea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
                Size PaintSize = CurrentActivatedPaintDocument.PaintBoard.Size;
                int width = drawarea.PageBackground.PaperBounds.Width;
                int height = drawarea.PageBackground.PaperBounds.Height;

                float screenCx = (PaintSize.Width - 100) / ((float)width);

                float screenCy = (PaintSize.Height - 100) / ((float)height);

                size = Math.Min(screenCx, screenCy);
                numZoomScale.Value = size * 100;
            }
            else
            {
                size = 1f;
                numZoomScale.Value = 100;
            }
        }

        private void PaintDocument_Activated(object sender, EventArgs e)
        {
            PaintDocument document = sender as PaintDocument;
            RefreshPaintDocument(document);
        }

        private void PaintDocument_Deactivate(object sender, EventArgs e)
        {
            // With one child left, five toolbar groups lose their DrawArea, while the layout and
            // shear-box groups are left unchanged here. The current document is cleared in every
            // case.
            if (ChildrenCount == 1)
            {
                paintToolbarGroupText.DrawArea = null;
                paintToolbarGroupDraw.DrawArea = null;
                paintToolbarGroupColor.DrawArea = null;
                paintToolbarGroupTable.DrawArea = null;
                paintToolbarGroupPage.DrawArea = null;
            }
            _currentActivatedPaintDocument = null;
        }

        /// <summary>
        /// 当前文档不存在或已释放时创建新实例，否则返回当前文档
        /// </summary>
        /// <returns></returns>
        public PaintDocument CreateNewDocument()
        {
            // A current document that is still alive is reused instead of being created. It is
            // then named with the first free "DocumentN": with Document1 and Document2 present it
            // becomes Document3. Its handlers are attached and its ruler follows the common
            // settings.
            PaintDocument document = null;
            if (_currentActivatedPaintDocument == null || _currentActivatedPaintDocument.IsDisposed)
            {
                document = new PaintDocument();
            }
            else
            {
                document = _currentActivatedPaintDocument;
            }

            int i = 1;
            string documentText = string.Format("Document{0}", i);
            while (FindDocument(documentText) != null)
            {
                i++;
                documentText = string.Format("Document{0}", i);
            }
            document.Text = documentText;
            document.Activated += PaintDocument_Activated;
            document.Deactivate += PaintDocument_Deactivate;

            document.PaintBoard.ShowRule = _commonSettings.ShowRule;

            return document;
        }

        private PaintDocument CreateNewDocument(string text)
        {
            // This overload only sets the text; no Activated or Deactivate handlers and no ruler
            // setting are applied here.
            PaintDocument document = new PaintDocument();
            document.Text = text;
            return document;
        }

        public int ChildrenCount
        {
            get
            {
                // System MDI mode counts MDI child forms, and any other mode counts the dock
                // panel's documents.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    return MdiChildren.Length;
                }
                else
                {
                    return dockPanel.DocumentsToArray().Length;
                }
            }
        }

        private void CloseAllDocuments()
        {
            // Both loops run over arrays taken before closing begins. In dock mode each document
            // is detached from the panel before Close is called.
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in MdiChildren)
                    form.Close();
            }
            else
            {
                foreach (IDockContent document in dockPanel.DocumentsToArray())
                {
                    document.DockHandler.DockPanel = null;
                    document.DockHandler.Close();
                }
            }
        }
    }
}
