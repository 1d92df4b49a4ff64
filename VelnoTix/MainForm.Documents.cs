/*
 * Sets up and tears down the main editor window and manages its paint documents. Loading reads the
 * configured language, sets menu visibility from the language and package, and opens the first
 * document: a file passed at startup, a project built from the connected printer's first label
 * kind, or the default template. Activating a document binds every toolbar group and the
 * right-side form to its DrawArea, records the printer series, sets menu visibility for that
 * series, and fits the zoom once per document. A new document reuses any open document that
 * survives being closed. Cloud system templates are downloaded, turned into page models, written
 * to a template file and placed first in a label-kind JSON file.
 */
using AsNum.Aliexpress.Interface;
using Newtonsoft.Json;
using VelnoTix.Materials;
using VelnoTix.Utils;
using Vellevia.EventBus;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Runs in a fixed order: language, saved dock layout, cloud status icon, menu visibility,
        /// dock widths, then the first document, and last the side tool forms' menus and texts.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The delegate is stored before any document or device work, so firmware updates
            // triggered later in startup can use it.
            updateFirmware = UpdateFirmwareMethod;
            string defaultLanguage = MultiLanguage.GetDefaultLanguage();
            // The configured DefaultLanguage becomes OldLanguage, the language the form's texts
            // are translated from; when the setting is missing, "Chinese" is used.
            if (ConfigurationManager.AppSettings["DefaultLanguage"] != null)
            {
                OldLanguage = ConfigurationManager.AppSettings["DefaultLanguage"].Clone().ToString();
            }
            else
            {
                OldLanguage = "Chinese";
            }
            ChangeLanguage(defaultLanguage, OldLanguage);
            LoadLayoutFormConfig();
            // An empty ShareMemery.ID selects the offline icon and text; any other value selects
            // the online ones. RefreshPaintDocument repeats this choice each time a document is
            // activated.
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                cloudLogin.Image = global::VelnoTix.Properties.Resources._30x30_云端;
                cloudLogin.Text = "离线";
            }
            else
            {
                cloudLogin.Image = global::VelnoTix.Properties.Resources.cloud_pre;
                cloudLogin.Text = "在线";
            }
            // The first branch runs only when the language is not Chinese and the package is not
            // the VelnoTix package. Both branches hide the cloud login, cloud save and cloud menu,
            // and both dock the two side tool forms.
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
                tsmInsertDldxbz.Visible = false;
                tsbmode.Visible = true;
                toolStripMenuItemUploadLog.Visible = true;
                menuItemPrintProtocol.Visible = false;
                menuItemPrintScript.Visible = true;
            }
            UpdateDockPanelForCurrentDisplay();
            // Replaces the upload-log visibility set by either branch above: it is shown unless
            // the language is Chinese and the package is not the VelnoTix package.
            toolStripMenuItemUploadLog.Visible = MultiLanguage.DefaultLanguage != "Chinese" || ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName);
            MouseWheel += tsmScale_MouseWheel;
            // Without a startup file that exists on disk, the connected printer decides what opens
            // first.
            if (string.IsNullOrEmpty(StartFile) || !File.Exists(StartFile))
            {
                GetDeviceName();
                // For these series a new project is built from the device's label kinds. Any other
                // series opens the default template and sets _startupNewPending, so MainForm_Shown
                // runs the New command once the window is visible.
                if (_currentPrinter == PrinterSeries.PT6S || _currentPrinter == PrinterSeries.PT5M || _currentPrinter == PrinterSeries.PT5S || _currentPrinter == PrinterSeries.PT5T || _currentPrinter == PrinterSeries.Android_线材打印机 || _currentPrinter == PrinterSeries.Glabels_线材线号 || _currentPrinter == PrinterSeries.Glabels_线材线缆 || _currentPrinter == PrinterSeries.PT5W_线材线缆_88Dpi || _currentPrinter == PrinterSeries.Glabels_线材线号_88 || _currentPrinter == PrinterSeries.PT210H || _currentPrinter == PrinterSeries.PT210I)
                {
                    string session = "";
                    string driveName = "";
                    List<string> keyVer = default(List<string>);
                    // The session, drive name and key versions reported by the device at DevPath
                    // are passed on to GetLabelKinds.
                    UsbCtrlFunc.IsXMJX(Instance.DevPath, out session, out driveName, out keyVer);
                    List<LabelKindVO> list = PrinterManager.GetLabelKinds(new PrinterSerieVO
                    {
                        PrinterSerie = _currentPrinter
                    }, false, session, driveName, keyVer);
                    // Null kinds are dropped. The new project uses the first remaining kind and
                    // its first page model; without either, the default template is opened.
                    list = ((list != null) ? list.Where((LabelKindVO g) => g != null).ToList() : list);
                    if (list != null && list.Count > 0 && list[0].PageModels != null && list[0].PageModels.Count > 0)
                    {
                        OpenFile("", ProjectManager.CreateNewProject(new PrinterSerieVO
                        {
                            PrinterSerie = _currentPrinter
                        }, list[0], list[0].PageModels[0]));
                    }
                    else
                    {
                        OpenFile(Application.StartupPath + "\\templates\\System\\TP\\default.sef");
                    }
                }
                else
                {
                    OpenFile(Application.StartupPath + "\\templates\\System\\TP\\default.sef");
                    GetDeviceName();
                    _startupNewPending = true;
                }
            }
            else
            {
                // The startup file is launched and StartFile is cleared, so the same file is not
                // opened again.
                ProjectLauncher.LaunchOpen(StartFile);
                StartFile = "";
            }
            UpdateImportExportVisible();
            m_leftsideToolForm.InitMenu();
            MultiLanguage.LoadLeftAndRight(m_rightsideToolForm, OldLanguage, out _);
            MultiLanguage.LoadLeftAndRight(m_leftsideToolForm, OldLanguage, out _);
        }

        /// <summary>
        /// Tests connectivity by resolving a fixed public host name. A DNS failure raises
        /// SocketException and yields false; any other exception propagates to the caller.
        /// </summary>
        private bool IsInternetAvailable()
        {
            try
            {
                Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Downloads url to filePath, creating the folder first, then reloads the file as a bitmap
        /// and re-encodes it as PNG in base64. Any failure is swallowed, and base64Image keeps
        /// whatever value it had reached, normally the empty string.
        /// </summary>
        private void DownloadImage(string url, string filePath, out string base64Image)
        {
            base64Image = "";
            try
            {
                using WebClient webClient = new WebClient();
                string directoryName = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                webClient.DownloadFile(url, filePath);
                using Bitmap bitmap = new Bitmap(filePath);
                using MemoryStream memoryStream = new MemoryStream();
                bitmap.Save(memoryStream, global::System.Drawing.Imaging.ImageFormat.Png);
                base64Image = Convert.ToBase64String(memoryStream.ToArray());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns null when the connectivity check fails or the server's ResultCode is not 0.
        /// Otherwise it builds a PageModelData for the template, saves a new project file to
        /// templateDir, and makes that page model the first entry of the first label kind in
        /// jsonPath.
        /// </summary>
        public PageModelData LoadSystemTemplate(string templateId, string kindName, string jsonPath, string templateDir, PrinterSeries printerSeries)
        {
            if (!IsInternetAvailable())
            {
                return null;
            }
            string resultJson = WebApiUtils.HttpGet("https://api.labelcloud.example:8788/api/upload/GetSystemTemplate?terminalType=1&templateId=" + templateId);
            Result result = JsonConvert.DeserializeObject<Result>(resultJson);
            if (result == null || result.ResultCode != 0)
            {
                return null;
            }
            // ResultValue is re-serialized and then deserialized to turn the untyped payload into
            // a SystemTemplate.
            SystemTemplate systemTemplate = JsonConvert.DeserializeObject<SystemTemplate>(JsonConvert.SerializeObject(result.ResultValue));
            string base64Image = "";
            // A new GUID file name is used on every call, so each load saves a fresh background
            // image under Resources.
            string imageFileName = Guid.NewGuid().ToString() + ".png";
            try
            {
                // If the download fails, ImageKey and BackgroundImg still name the GUID file, but
                // BackgroundImgBase64 stays empty.
                DownloadImage(systemTemplate.BackgroundImageUrl, Path.Combine(Application.StartupPath + "\\Resources\\", imageFileName), out base64Image);
            }
            catch
            {
            }
            PageModelData pageModelData = new PageModelData();
            pageModelData.ID = systemTemplate.ID;
            pageModelData.Name = systemTemplate.Type;
            pageModelData.Text = systemTemplate.Name;
            pageModelData.ImageKey = imageFileName;
            pageModelData.BackColor = 0;
            pageModelData.ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape";
            pageModelData.ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel";
            // This JSON supplies the defaults: die-cut gap 3, paper direction 1, paper type 1 and
            // the padding. Server values below then overwrite most of them on the deserialized
            // model.
            pageModelData.ModelJson = "{\"BackgroundImg\":\"" + imageFileName + "\",\"DieCutGap\":3,\"PaperDirection\":1,\"PaperType\":1,\"Padding\":{\"Top\":2.5,\"Bottom\":2.5,\"Left\":2,\"Right\":2}}";
            GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(pageModelData.ModelJson);
            generalModel.ID = systemTemplate.ID;
            // The server's Width becomes TapeLength and its Height becomes TapeWidth; the check
            // for device type 8292 on paper type 3 swaps them back.
            generalModel.TapeLength = systemTemplate.Width;
            generalModel.TapeWidth = systemTemplate.Height;
            generalModel.BlackMarkHigh = systemTemplate.Gap;
            generalModel.DieCutGap = systemTemplate.Gap;
            generalModel.BackgroundImg = imageFileName;
            generalModel.BackgroundImgBase64 = base64Image;
            generalModel.ColumnCount = 1f;
            generalModel.ColumnGap = 1f;
            // Paper types 1 and 2 both map to Rols, and 3, 4 and 5 map to A4, HolographicLine and
            // AcousticMagneticStripe. Any other value keeps the paper type read from the default
            // JSON.
            if (systemTemplate.PaperType == 1 || systemTemplate.PaperType == 2)
            {
                generalModel.PaperType = PaperType.Rols;
            }
            else if (systemTemplate.PaperType == 3)
            {
                generalModel.PaperType = PaperType.A4;
            }
            else if (systemTemplate.PaperType == 4)
            {
                generalModel.PaperType = PaperType.HolographicLine;
            }
            else if (systemTemplate.PaperType == 5)
            {
                generalModel.PaperType = PaperType.AcousticMagneticStripe;
            }
            if (systemTemplate.PaperType == 3 && systemTemplate.DeviceType == 118)
            {
                generalModel.Padding.Left = (generalModel.Padding.Right = 5f);
            }
            // Rotate 1 keeps direction 1, and 2 sets direction 0. Rotate 4 sets direction 0 and
            // PrintRotate 3. Any other value keeps direction 1 from the JSON, unless paper type 3
            // resets it below.
            if (systemTemplate.Rotate == 1)
            {
                generalModel.PaperDirection = 1;
            }
            else if (systemTemplate.Rotate == 2)
            {
                generalModel.PaperDirection = 0;
            }
            else if (systemTemplate.Rotate == 4)
            {
                generalModel.PaperDirection = 0;
                generalModel.PrintRotate = 3;
            }
            if (systemTemplate.DeviceType == 8292 && systemTemplate.PaperType == 3)
            {
                generalModel.TapeWidth = systemTemplate.Width;
                generalModel.TapeLength = systemTemplate.Height;
            }
            // Comes after the rotate mapping, so A4 paper always ends with PaperDirection 0
            // whatever Rotate was.
            if (systemTemplate.PaperType == 3)
            {
                generalModel.PaperDirection = 0;
            }
            pageModelData.ModelJson = JsonConvert.SerializeObject(generalModel);
            // The file name is the template Type, or the ID if Type is blank. Invalid file-name
            // characters become '_', so "A/B" becomes "A_B", and a name longer than 255 characters
            // falls back to the ID.
            string fileName = pageModelData.Name;
            if (string.IsNullOrWhiteSpace(fileName))
            {
                fileName = systemTemplate.ID;
            }
            foreach (char oldChar in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(oldChar, '_');
            }
            if (fileName.Length > 255)
            {
                fileName = systemTemplate.ID;
            }
            string templateFilePath = templateDir + "\\" + fileName + ".set";
            pageModelData.Name = fileName;
            pageModelData.TemplateFilePath = templateFilePath;
            // Passes null for the label kind and kindName separately, and the serialized project
            // is written to the .set path stored in TemplateFilePath.
            ProjectVO project = ProjectManager.CreateNewProject(new PrinterSerieVO
            {
                PrinterSerie = printerSeries
            }, null, pageModelData, kindName);
            File.WriteAllText(templateFilePath, JsonConvert.SerializeObject(project));
            // jsonPath must hold a JSON list with at least one label kind. A page model with the
            // same Name is removed first, so loading the same template twice replaces the entry
            // instead of adding a second one, and the new entry goes first.
            List<LabelKindVO> labelKinds = JsonConvert.DeserializeObject<List<LabelKindVO>>(File.ReadAllText(jsonPath));
            labelKinds[0].PageModels.RemoveAll((PageModelData p) => p.Name == pageModelData.Name);
            labelKinds[0].PageModels.Insert(0, pageModelData);
            File.WriteAllText(jsonPath, JsonConvert.SerializeObject(labelKinds));
            return pageModelData;
        }

        /// <summary>
        /// Shows the upload-log item only in Chinese. The side forms' captions are translated from
        /// their Chinese source texts, and the controls in both side forms are translated from
        /// oldLanguage.
        /// </summary>
        private void LeftAndRightLanguage(string language, string oldLanguage)
        {
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                toolStripMenuItemUploadLog.Visible = true;
            }
            else
            {
                toolStripMenuItemUploadLog.Visible = false;
            }
            m_leftsideToolForm.TabText = m_leftsideToolForm.Text = MultiLanguage.GetContorlOldText("对象", language, oldLanguage);
            m_rightsideToolForm.TabText = m_rightsideToolForm.Text = MultiLanguage.GetContorlOldText("页面", language, oldLanguage);
            MultiLanguage.LoadLeftAndRight(m_rightsideToolForm, oldLanguage, out _);
            MultiLanguage.LoadLeftAndRight(m_leftsideToolForm, oldLanguage, out _);
        }

        /// <summary>
        /// Consumes the _startupNewPending flag set by MainForm_Load, so the New command runs at
        /// most once and only after the form is shown. A failure while enabling child clipping is
        /// ignored.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            SetSplashScreen();
            try
            {
                RedrawLocker.EnableClipChildren(this);
            }
            catch
            {
            }
            if (_startupNewPending)
            {
                _startupNewPending = false;
                menuItemNew_Click(sender, e);
                UpdateImportExportVisible();
            }
        }

        /// <summary>
        /// Import and export are shown only when the current printer series is Diy画布.
        /// </summary>
        private void UpdateImportExportVisible()
        {
            tsmImportFile.Visible = (mniFileExport.Visible = _currentPrinter == PrinterSeries.Diy画布);
        }

        /// <summary>
        /// Stops the USB watcher before saving the layout config, which includes the dock state.
        /// </summary>
        private void MainForm_Closing(object sender, CancelEventArgs e)
        {
            StopUSBEventWatcher();
            SaveLayoutConfig();
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            ResizeSplash();
            UpdateDockPanelForCurrentDisplay();
        }

        /// <summary>
        /// Sizes the side panels from the screen DPI, scaling both down together so they use at
        /// most 65% of the dock client width. Example: DPIX 144 gives factor 1.5, so left is 300
        /// and right is 483, 783 in total. With a client width of 1000 the maximum is 650, and the
        /// ratio 0.83 gives about 249 and 401. The result is never below 120 on the left or 180 on
        /// the right.
        /// </summary>
        private void UpdateDockPanelForCurrentDisplay()
        {
            // Skipped while minimized or before the dock panel exists, since the client width
            // there would be zero or meaningless.
            if (dockPanel == null || base.IsDisposed || base.WindowState == FormWindowState.Minimized)
            {
                return;
            }
            int clientWidth = dockPanel.ClientSize.Width;
            if (clientWidth <= 0)
            {
                return;
            }
            // DPI below 96 does not shrink the panels; the factor is clamped to at least 1.
            double dpiFactor = Math.Max(1.0, (double)ShareMemery.DPIX / 96.0);
            double leftWidth = 200.0 * dpiFactor;
            double rightWidth = 322.0 * dpiFactor;
            double maxWidth = (double)clientWidth * 0.65;
            double totalWidth = leftWidth + rightWidth;
            if (totalWidth > maxWidth && totalWidth > 0.0)
            {
                double ratio = maxWidth / totalWidth;
                leftWidth *= ratio;
                rightWidth *= ratio;
            }
            dockPanel.DockLeftPortion = Math.Max(120.0, leftWidth);
            dockPanel.DockRightPortion = Math.Max(180.0, rightWidth);
        }

        /// <summary>
        /// Editing, print, save, zoom and side-form controls are enabled together when a document
        /// is active and disabled together when none is.
        /// </summary>
        private void ControlDisable()
        {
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
        /// Binds every toolbar group and the right-side form to the document's DrawArea, makes the
        /// document current and rebuilds the page previews. It then sets menu visibility from the
        /// printer series.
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
            // When DevPath is a USB port, the series detected from the device is kept. Otherwise
            // it comes from the document, or falls back to Diy画布 when the document has no series.
            if (!ValidationUtil.IsUsbPort(DevPath))
            {
                _currentPrinter = ((paintDocument.DrawArea.PrinterSerie != null) ? paintDocument.DrawArea.PrinterSerie.PrinterSerie : PrinterSeries.Diy画布);
            }
            // The handler is always removed first and added again only for PT5, so repeated
            // activations never stack duplicate click handlers.
            Instance.m_rightsideToolForm.listViewPagesPreview.MouseClick -= Instance.m_rightsideToolForm.listViewPagesPreview_MouseClick;
            if (Instance._currentPrinter == PrinterSeries.PT5)
            {
                Instance.m_rightsideToolForm.listViewPagesPreview.MouseClick += Instance.m_rightsideToolForm.listViewPagesPreview_MouseClick;
            }
            tsmImportFile.Visible = (mniFileExport.Visible = false);
            if (_currentPrinter == PrinterSeries.Diy画布)
            {
                tsmImportFile.Visible = (mniFileExport.Visible = true);
            }
            // The print protocol item is hidden in both branches; the print script item is shown
            // only for PT5W and the two listed 沪铁 series.
            if (_currentPrinter == PrinterSeries.PT5W || _currentPrinter == PrinterSeries.沪铁十路 || _currentPrinter == PrinterSeries.沪铁十四路)
            {
                menuItemPrintProtocol.Visible = false;
                menuItemPrintScript.Visible = true;
            }
            else
            {
                menuItemPrintProtocol.Visible = false;
                menuItemPrintScript.Visible = false;
            }
            // Only PT5 shows the shear-box toolbar, the outline menu and the grid line button,
            // with the shear box checked.
            if (_currentPrinter == PrinterSeries.PT5)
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
            // The upload-log item is always hidden once a document is activated. The language menu
            // is shown for every package except TalvalixEditor.
            menuItemLanguage.Visible = (toolStripMenuItemUploadLog.Visible = false);
            // In the TalvalixEditor package with a non-empty Environment and an AppConfig, the
            // About item is hidden. This branch never makes About visible again.
            if (ShareMemery.PackageName_TalvalixEditor != ShareMemery.PackageName)
            {
                menuItemLanguage.Visible = true;
            }
            else if (!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.AppConfig != null)
            {
                menuItemAbout.Visible = false;
            }
            tsmIPPrint.Visible = false;
            if (_currentPrinter == PrinterSeries.Android_线材 || _currentPrinter == PrinterSeries.沪铁十三路 || _currentPrinter == PrinterSeries.沪铁十路 || _currentPrinter == PrinterSeries.PT5W 
                || _currentPrinter == PrinterSeries.沪铁十四路 || _currentPrinter == PrinterSeries.PT5W_线材线缆_88Dpi || _currentPrinter == PrinterSeries.Glabels_线材线号_88)
            {
                tsmIPPrint.Visible = true;
            }
            UpdateDeviceSettingsMenuVisibility();
            // Shown only when the language is Chinese and the series is PT210H or PT210I.
            tsmExemption.Visible = MultiLanguage.DefaultLanguage == "Chinese" && (_currentPrinter == PrinterSeries.PT210H || _currentPrinter == PrinterSeries.PT210I);
            imgToolStripMenuItem.DropDownItems.Clear();
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                cloudLogin.Image = global::VelnoTix.Properties.Resources._30x30_云端;
                cloudLogin.Text = "离线";
            }
            else
            {
                cloudLogin.Image = global::VelnoTix.Properties.Resources.cloud_pre;
                cloudLogin.Text = "在线";
            }
            // Only English replaces the status text, using the entry of Language.getlang whose key
            // equals the text set just above.
            switch (MultiLanguage.DefaultLanguage)
            {
                case "English":
                    cloudLogin.Text = Vellevia.LibCore.CloudModels.Language.getlang.Where((KeyValuePair<string, string> item) => item.Key.Equals(cloudLogin.Text)).FirstOrDefault().Value;
                    break;
            }
            if (_currentPrinter == PrinterSeries.PT5C || _currentPrinter == PrinterSeries.PT5L)
            {
                tsmInsertCable.Visible = true;
            }
            else
            {
                tsmInsertCable.Visible = false;
            }
            InitDefaultZoom();
            m_leftsideToolForm.InitMenu();
        }

        /// <summary>
        /// Each document gets its automatic fit to the window only once; on later activations the
        /// zoom controls just show the document's current scale.
        /// </summary>
        private void InitDefaultZoom()
        {
            PaintDocument document = CurrentActivatedPaintDocument;
            if (document == null || document.PaintBoard == null || document.PaintBoard.DrawArea == null)
            {
                return;
            }
            if (_initialZoomCompletedDocuments.Contains(document))
            {
                UpdateZoomUi(document.PaintBoard.DrawArea.ZoomScale);
                return;
            }
            // The document is marked before the deferred call runs. If by then it has been
            // disposed or is no longer active, the mark is removed so the fit is tried again on
            // its next activation.
            _initialZoomCompletedDocuments.Add(document);
            BeginInvoke((MethodInvoker)delegate
            {
                if (document.IsDisposed || CurrentActivatedPaintDocument != document)
                {
                    _initialZoomCompletedDocuments.Remove(document);
                }
                else
                {
                    ApplyInitialZoom(document);
                }
            });
        }

        /// <summary>
        /// Fits the whole page into the paint board, allowing 15 pixels per ruler when rulers are
        /// shown and an 8-pixel margin. Example: an 800x600 client with rulers leaves 777x577; a
        /// 400x1000 page gives scales 1.94 and 0.577, so 0.577 is used. The scale never exceeds 1
        /// and never drops below 0.05.
        /// </summary>
        private void ApplyInitialZoom(PaintDocument document)
        {
            PaintBoard paintBoard = document.PaintBoard;
            DrawArea drawArea = paintBoard.DrawArea;
            if (drawArea.PageBackground == null)
            {
                return;
            }
            int width = drawArea.PageBackground.PaperBounds.Width;
            int height = drawArea.PageBackground.PaperBounds.Height;
            if (width <= 0 || height <= 0)
            {
                return;
            }
            int ruleWidth = (paintBoard.ShowRule ? 15 : 0);
            int ruleHeight = (paintBoard.ShowRule ? 15 : 0);
            int availableWidth = paintBoard.ClientSize.Width - ruleWidth - 8;
            int availableHeight = paintBoard.ClientSize.Height - ruleHeight - 8;
            availableWidth = Math.Max(availableWidth, 1);
            availableHeight = Math.Max(availableHeight, 1);
            float scaleX = (float)availableWidth / (float)width;
            float scaleY = (float)availableHeight / (float)height;
            float scale = Math.Min(1f, Math.Min(scaleX, scaleY));
            scale = Math.Max(0.05f, scale);
            UpdateZoomUi(scale);
            // The redraw is skipped when the fitted scale already matches the current zoom to
            // within 0.0001.
            if (Math.Abs(scale - drawArea.ZoomScale) > 0.0001f)
            {
                DrawAreaScale(scale);
            }
        }

        /// <summary>
        /// A scale that is zero, negative, NaN or infinite is shown as 100%. _zoomUiUpdating is
        /// true only while the controls are written, and the finally block resets it even if a
        /// write throws.
        /// </summary>
        private void UpdateZoomUi(float scale)
        {
            if (scale <= 0f || float.IsNaN(scale) || float.IsInfinity(scale))
            {
                scale = 1f;
            }
            _zoomUiUpdating = true;
            try
            {
                numZoomScale.Value = scale * 100f;
                txtZoomScaleText.Text = $"{numZoomScale.Value}%";
                _pendingScale = scale;
                // Records the shown scale as pending and stops any running debounce countdown.
                _zoomDebounceTimer.Stop();
            }
            finally
            {
                _zoomUiUpdating = false;
            }
        }

        private void PaintDocument_Activated(object sender, EventArgs e)
        {
            RefreshPaintDocument(sender as PaintDocument);
        }

        /// <summary>
        /// The text, draw, color, table and page toolbar groups are unbound only when exactly one
        /// child remains. The current-document field is cleared directly, without going through the
        /// property setter.
        /// </summary>
        private void PaintDocument_Deactivate(object sender, EventArgs e)
        {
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
        /// Numbering starts at Document1 and counts up past any name FindDocument already finds.
        /// Handlers are removed before being added, because a reused document may already have
        /// them.
        /// </summary>
        public PaintDocument CreateNewDocument()
        {
            PaintDocument paintDocument = ReleaseExistingDocuments() ?? new PaintDocument();
            int number = 1;
            string name = $"Document{number}";
            while (FindDocument(name) != null)
            {
                number++;
                name = $"Document{number}";
            }
            paintDocument.Text = name;
            paintDocument.Activated -= PaintDocument_Activated;
            paintDocument.Activated += PaintDocument_Activated;
            paintDocument.Deactivate -= PaintDocument_Deactivate;
            paintDocument.Deactivate += PaintDocument_Deactivate;
            paintDocument.PaintBoard.ShowRule = _commonSettings.ShowRule;
            return paintDocument;
        }

        /// <summary>
        /// Closes every open, undisposed document and returns the first one that is still not
        /// disposed afterwards, or null. Errors from Close or from listing documents are swallowed,
        /// and whatever survivor was found by then is returned.
        /// </summary>
        private PaintDocument ReleaseExistingDocuments()
        {
            PaintDocument survivor = null;
            try
            {
                List<PaintDocument> documents = new List<PaintDocument>();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    foreach (Form form in base.MdiChildren)
                    {
                        if (form is PaintDocument mdiDocument && !mdiDocument.IsDisposed)
                        {
                            documents.Add(mdiDocument);
                        }
                    }
                }
                else
                {
                    foreach (IDockContent dockContent in dockPanel.DocumentsToArray())
                    {
                        if (dockContent is PaintDocument dockedDocument && !dockedDocument.IsDisposed)
                        {
                            documents.Add(dockedDocument);
                        }
                    }
                }
                if (documents.Count == 0)
                {
                    return null;
                }
                foreach (PaintDocument document in documents)
                {
                    try
                    {
                        document.Close();
                    }
                    catch
                    {
                    }
                    if (document.IsDisposed)
                    {
                        continue;
                    }
                    if (survivor == null)
                    {
                        survivor = document;
                    }
                }
                // With no survivor, a current-document reference that points to a disposed form is
                // cleared.
                if (survivor == null && _currentActivatedPaintDocument != null && _currentActivatedPaintDocument.IsDisposed)
                {
                    _currentActivatedPaintDocument = null;
                }
            }
            catch
            {
            }
            return survivor;
        }

        /// <summary>
        /// In SystemMdi style this counts the MDI child forms; otherwise it counts the documents
        /// held by the dock panel.
        /// </summary>
        public int ChildrenCount
        {
            get
            {
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    return base.MdiChildren.Length;
                }
                return dockPanel.DocumentsToArray().Length;
            }
        }

        /// <summary>
        /// The zoom-tracking set is cleared first, so documents opened later are fitted again. In
        /// docked styles each document is detached from the DockPanel before it is closed.
        /// </summary>
        private void CloseAllDocuments()
        {
            _initialZoomCompletedDocuments.Clear();
            if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in base.MdiChildren)
                {
                    form.Close();
                }
                return;
            }
            foreach (IDockContent dockContent in dockPanel.DocumentsToArray())
            {
                dockContent.DockHandler.DockPanel = null;
                dockContent.DockHandler.Close();
            }
        }

        /// <summary>
        /// Turns a saved layout string back into content. The two side tool forms return their
        /// existing instances. A document entry needs exactly three comma-separated parts with the
        /// PaintDocument type name first and becomes a new empty PaintDocument. Anything else
        /// yields null.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(LeftSideToolForm).ToString())
            {
                return m_leftsideToolForm;
            }
            if (persistString == typeof(RightSideToolForm).ToString())
            {
                return m_rightsideToolForm;
            }
            string[] parts = persistString.Split(',');
            if (parts.Length != 3)
            {
                return null;
            }
            if (parts[0] != typeof(PaintDocument).ToString())
            {
                return null;
            }
            return new PaintDocument();
        }
    }
}
