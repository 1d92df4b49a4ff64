/*
 * Handles the main window's menu commands. These insert images, RFID areas and drawing tools into
 * the active paint document, take screenshots, and open help, update and site pages. They also
 * start printer firmware updates and open device-settings windows. The insert commands read
 * _currentActivatedPaintDocument, and the shape items only switch the draw area's ActiveTool.
 * Screenshots are a round trip: DoScreenShot minimises this form and shows a capture form that
 * calls Update back with the bitmap. Firmware updates run on worker threads, each guarded by a
 * static IsFirmwareUpdate flag, and report back through BeginInvoke of updateFirmware.
 */
using Newtonsoft.Json;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawTools;
using Vellevia.SpData;
using Vellevia.Utils;
using System.Security.Policy;
using VelnoTix.DrawObjectPropertyForms;
using VelnoTix.DialogForms;
using VelnoTix.Materials;
using System.Net.NetworkInformation;

namespace VelnoTix
{
    /// <summary>
    /// 主窗口
    /// </summary>  
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        #region WinForm Event

        #region 菜单 编辑-插入

        /// <summary>
        /// 插入图片
        /// </summary>
        internal void TsmInsertImage_Click(object sender = null, EventArgs e = null)
        {
            // With no active document the command is ignored and nothing opens.
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }

            var area = _currentActivatedPaintDocument.DrawArea;
            ofdChooseImage.Title = MultiLanguage.GetContorlText("打开");
            // Starts in the folder remembered from an earlier choice, and RememberImageFolder
            // stores the new folder as soon as a file is chosen.
            ofdChooseImage.InitialDirectory = GetLastImageFolder();
            ofdChooseImage.FileName = "";
            if (ofdChooseImage.ShowDialog() == DialogResult.OK)
            {
                RememberImageFolder(ofdChooseImage.FileName);
                // PaperAvailableBounds is the page's usable area, and both size fits below use it.
                // The image is placed at its top-left corner.
                RectangleF rect = area.PageBackground.PaperAvailableBounds;
                string path = ofdChooseImage.FileName;

                //启用Image方法打开jpg或png文件
                Image image;
                // Any load failure, such as a missing or non-image file, shows a message and ends
                // the command without adding anything.
                try
                {
                    image = Image.FromFile(path);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("导入图片异常"));
                    return;
                }
                // An image is shrunk only if it is larger than the usable area in either
                // direction. The smaller of the two ratios keeps the aspect ratio. Example:
                // 2000x1000 in a 500x400 area gives s = min(0.25, 0.4) = 0.25, a 500x250
                // thumbnail. A 300x200 image is kept as it is.
                bool scale = image.Width > rect.Width || image.Height > rect.Height;
                if (scale)
                {
                    var s = Math.Min(rect.Width / image.Width, rect.Height / image.Height);
                    image = image.GetThumbnailImage((int)(image.Width * s), (int)(image.Height * s), null,
                        IntPtr.Zero);
                }

                if (image == null)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("导入图片异常"));
                    return;
                }

                // DrawImage is built from a byte array, so the image is re-encoded as PNG bytes
                // whatever its source format was.
                byte[] bitmapBytes = null;
                using (var ms = new MemoryStream())
                {
                    image.Save(ms, ImageFormat.Png);

                    // Saving leaves the stream position at the end, so it is rewound before all
                    // Length bytes are read into the buffer.
                    ms.Seek(0, SeekOrigin.Begin);
                    bitmapBytes = new byte[ms.Length];
                    ms.Read(bitmapBytes, 0, bitmapBytes.Length);
                    //释放一下内存  
                    image.Dispose();
                }

                DrawImage di = new DrawImage(bitmapBytes);
                di.IsCustomeSymbol = false;
                // The ratio is capped at 1, so the object can only shrink to fit the area and is
                // never enlarged. Example: bounds of 600x300 in a 500x400 area give min(0.833,
                // 1.333, 1) = 0.833, so the object becomes 500x250.
                var ratio = Math.Min(Math.Min(rect.Width / di.Bounds.Width, rect.Height / di.Bounds.Height), 1);//等比缩放
                di.SetBounds(new RectangleF(rect.X, rect.Y, di.Bounds.Width * ratio, di.Bounds.Height * ratio));
                // Invalidate repaints the area so the new object appears at once.
                area.AddNewObject(di);
                area.Invalidate();
            }
            ofdChooseImage.Dispose();
        }

        /// <summary>
        /// 插入直线
        /// </summary>
        private void tsmInsertLine_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            // Only selects the tool, and the shape is created later by mouse input in the draw
            // area. The handlers below follow the same pattern for their own tools.
            area.ActiveTool = area.ToolLine;
        }

        /// <summary>
        /// 插入曲线
        /// </summary>
        private void tsmInsertCurve_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolCurve;
        }

        /// <summary>
        /// 插入辅助线
        /// </summary>
        private void tsmInsertGuideLine_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolGuideLine;
        }

        /// <summary>
        /// 插入矩形
        /// </summary>
        private void tsmInsertRectangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolRectangle;
        }

        /// <summary>
        /// 插入圆角矩形
        /// </summary>
        private void tsmInsertRoundRectangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolRoundRectangle;
        }
        /// <summary>
        /// 插入椭圆
        /// </summary>
        private void tsmInsertEllipse_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolEllipse;
        }

        /// <summary>
        /// 插入多边形
        /// </summary>
        private void tsmInsertPolygon_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolPolygon;
        }


        /// <summary>
        /// 插入三角
        /// </summary>
        private void tsmTriangle_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolTriangle;
        }

        /// <summary>
        /// 插入扇形
        /// </summary>
        private void toolStripMenuItemFillPie_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolFillPie;
        }


        /// <summary>
        /// 插入箭头
        /// </summary>
        private void tsmInsertArrow_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;
            area.ActiveTool = area.ToolArrow;
        }

        /// <summary>
        /// 插入电线
        /// </summary>
        public void tsmInsertCable_Click(object sender, EventArgs e)
        {
            // The form is disposed explicitly because ShowDialog does not dispose a modal form
            // when it closes.
            var form = new CableForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {

            }
            form.Dispose();
        }

        /// <summary>
        /// 插入RFID
        /// </summary>
        public void tsmInsertRFID_Click(object sender = null, EventArgs e = null)
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            var area = _currentActivatedPaintDocument.DrawArea;

            // A document holds at most one DrawRfid: if any item already is one, the command does
            // nothing. The null-conditional treats a null item list as having no RFID yet.
            if (area.items?.Any(item => item is DrawRfid) == true)
            {
                return;
            }

            RectangleF rect = area.PageBackground.PaperAvailableBounds;
            // Starts at the top-left of the usable area and is capped at 400x200, so a smaller
            // page shrinks it. For example, a 300x500 area gives 300x200. The coordinates are
            // truncated to int.
            var drawIc = new DrawRfid((int)rect.X, (int)rect.Y, Math.Min((int)rect.Width, 400), Math.Min((int)rect.Height, 200));
            area.AddNewObject(drawIc);
            area.Invalidate();
            _currentActivatedPaintDocument.Show();
        }

        #endregion

        #region 菜单  工具 -截图 
        /// <summary>
        /// 截图
        /// </summary>
        private void tsmScreenShot_Click(object sender, EventArgs e)
        {
            DoScreenShot();
        }

        /// <summary>
        /// Minimises the main window so it stays out of the capture, then opens the capture form
        /// with this form as its observer. The result arrives through Update.
        /// </summary>
        internal void DoScreenShot()
        {
            if (_currentActivatedPaintDocument == null)
            {
                return;
            }
            WindowState = FormWindowState.Minimized;
            // Blocks the UI thread for 200 ms after minimising, so the window is out of the way
            // before the capture form appears.
            System.Threading.Thread.Sleep(200);
            new AsNum.Aliexpress.Forms.ScreenShoter(this).Show();
        }

        /// <summary>
        /// Observer callback from the capture form. The window is always restored maximised, but
        /// the active document gets an image only when img is not null.
        /// </summary>
        public void Update(Bitmap img)
        {
            Activate();
            this.WindowState = FormWindowState.Maximized;
            if (img != null)
            {
                // Sends Escape to the focused window and waits until it is processed, before the
                // capture is put on the clipboard.
                SendKeys.SendWait("{ESC}");

                // On runtimes other than Mono, the clipboard is how the capture reaches the
                // document: HandleClipboardInput reads it back like a paste. The image also stays
                // on the clipboard afterwards.
                Clipboard.SetImage(img);

                // The document and its draw area are shown, activated and focused first, so the
                // added image lands in this document.
                _currentActivatedPaintDocument.Show();
                _currentActivatedPaintDocument.Activate();
                _currentActivatedPaintDocument.DrawArea.Focus();
                // Mono's X11 clipboard carries no images (Clipboard.GetImage gives null there): the
                // capture is added as HandleClipboardInput adds a pasted picture.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    _currentActivatedPaintDocument.DrawArea.AddNewObject(new DrawImage(CommonUtil.BitmapToBytes(img)), false, true);
                    _currentActivatedPaintDocument.DrawArea.Invalidate();
                }
                else
                {
                    _currentActivatedPaintDocument.DrawArea.HandleClipboardInput(Point.Empty);
                }
            }
        }
        #endregion

        /// <summary>
        /// 帮助
        /// </summary>
        private void ToolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            // With internet access, opens an online help page chosen by ShareMemery.PackageName,
            // and package names without a matching branch open nothing. Offline, it falls back to
            // a local help file.
            if (IsInternetAvailable())
            {
                if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://api.labelvendor.example:8788/upload/Resource/Helps/pc/help/index.html");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {

                }
                else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.partner-one.example/");
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {

                }
                else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("http://www.partner-two.example/");
                }
            }
            else
            {
                // help\index.html in the executable's folder. For example, C:\App\Editor.exe gives
                // C:\App\help\index.html.
                string helpPath = Path.GetDirectoryName(Application.ExecutablePath);
                string helpOSPath = Path.Combine(helpPath, "help", "index.html");
                // A missing local file shows a message instead of leaving Process.Start to throw.
                if (!File.Exists(helpOSPath))
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("无法打开帮助文件！指定的文件不存在！"), MultiLanguage.GetContorlText("提示"));
                    return;
                }
                // Process.Start on an .html path opens it with the system's default handler for
                // that file type.
                Process.Start(helpOSPath);
            }
        }

        /// <summary>
        /// 软件升级更新
        /// </summary>
        private void menuItemUpdateSoft_Click(object sender, EventArgs e)
        {
            // Exceptions from the request, the JSON parsing or the Version parsing all end up in
            // the catch below, and no message is shown for them.
            try
            {
                if (IsInternetAvailable())
                {
                    string url = "http://api.labelvendor.example:8888/api/upload/GetPCVersion?nameSpace=" + ShareMemery.PackageName + "&versionNo=" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    string resultjson = WebApiUtils.HttpGet(url);
                    // The reply is a Result envelope: ResultCode 0 means success, and ResultValue
                    // carries the version data.
                    Result result = JsonConvert.DeserializeObject<Result>(resultjson);
                    if (result != null && result.ResultCode == 0)
                    {
                        // ResultValue is serialised back to JSON and parsed again to turn it into
                        // a typed PcVersion.
                        PcVersion pcVersion = JsonConvert.DeserializeObject<PcVersion>(JsonConvert.SerializeObject(result.ResultValue));

                        // The two versions are compared as numbers, part by part.
                        // Any server version higher than the running one is offered as new.
                        if (new Version(pcVersion.PCVersionNo) > Assembly.GetExecutingAssembly().GetName().Version)
                        {
                            if (MessageBox.Show(MultiLanguage.GetContorlText("检测到新版本是否需要更新？"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                // After OK, a download page is chosen by package name, and the
                                // last branch covers every other package name.
                                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                                {
                                    Process.Start("http://api.labelvendor.example:8888/upload/Resource/partner-three.html");
                                }
                                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                                {
                                    Process.Start("http://api.labelvendor.example:8888/upload/Resource/labeleditor-en.html");
                                }
                                else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
                                {
                                    Process.Start("http://www.partner-two.example/");
                                }
                                else
                                {
                                    Process.Start("http://api.labelvendor.example:8888/upload/Resource/labeleditor.html");
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show(MultiLanguage.GetContorlText("当前已是最新版本"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        // A null reply or a non-zero ResultCode shows the same text as having no
                        // internet access.
                        MessageBox.Show(MultiLanguage.GetContorlText("版本检测时出现错误"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("版本检测时出现错误"), MultiLanguage.GetContorlText("版本检测"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 上传日志
        /// </summary>
        private void toolStripMenuItemUploadLog_Click(object sender, EventArgs e)
        {
            // Only one package name has a log-upload guide to open. Other package names, and
            // having no internet, leave the click without effect.
            if (IsInternetAvailable())
            {
                if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://docs.labelvendor.example/docx/upload-log-guide");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {

                }
                else if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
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

        /// <summary>
        /// 访问客户端站点
        /// </summary>
        private void flowLayoutPanel1_Click(object sender, EventArgs e)
        {
            if (IsInternetAvailable())
            {
                // Runs only when no environment is set or it is one of the two listed; any other
                // environment ends the click.
                if (!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.Environment != ShareMemery.Environment_CCC && ShareMemery.Environment != ShareMemery.Environment_Test)
                {
                    return;
                }

                // The site is chosen by package name, and two package names share the same English
                // page.
                if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.partner-three.example/");
                }
                else if (ShareMemery.PackageName_VelnoTix.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.labelvendor.example/");
                }
                else if (ShareMemery.PackageName_VelleviaMEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.labelvendor.example/indexen");
                }
                else if (ShareMemery.PackageName_HangulEditor.Equals(ShareMemery.PackageName))
                {
                    Process.Start("https://www.labelvendor.example/indexen");
                }
            }
        }



        /// <summary>
        /// 运行其它软件
        /// </summary>
        public void RunProcess(string processname)
        {
            // Starts processname.exe from the startup folder unless a process of that name is
            // already running. ProcessName has no extension, so both sides get ".exe" added and
            // are compared in lower case. For example, RunProcess("Tool") matches a running
            // tool.exe.
            Process[] myProcesses = Process.GetProcesses();
            bool running = false;
            foreach (Process myProcess in myProcesses)
            {
                if (myProcess.ProcessName.ToLowerInvariant() + ".exe" == processname.ToLowerInvariant() + ".exe")
                {
                    running = true;
                    break;
                }
            }
            if (!running)
            {
                // If the file is not in the startup folder, nothing is started and no message is
                // shown.
                if (File.Exists(Application.StartupPath + "\\" + processname + ".exe"))
                    Process.Start(Application.StartupPath + "\\" + processname + ".exe");
            }
        }

        private void menuItemmUpdateTemplate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 产品库管理
        /// </summary>
        private void menuItemCloud_Click(object sender, EventArgs e)
        {
            // Opens the product library dialog in cloud mode with an empty second argument.
            // ControlDisable runs only after the modal dialog has closed and been disposed.
            var cloud = new VelnoTix.DialogForms.ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
            cloud.ShowDialog();
            cloud.Dispose();
            ControlDisable();
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            // Holding both Shift and Control opens the material sync window instead of About. The
            // mask needs both keys, and extra keys such as Alt don't change the result.
            if ((ModifierKeys & (Keys.Shift | Keys.Control)) == (Keys.Shift | Keys.Control))
            {
                using (var syncForm = new MaterialSyncForm())
                {
                    syncForm.ShowDialog(this);
                }
                return;
            }

            using (var about = new AboutDialog())
            {
                about.ShowDialog(this);
            }
        }

        /// <summary>
        /// 在线更新固件
        /// </summary>
        private void toolStripFirmware_Click(object sender, EventArgs e)
        {
            // The update path depends on where DevPath is found: in the HID USB list, in the OEM
            // USB list, or otherwise as a network port for KP printers. Each branch runs the
            // update on a new thread so the UI thread is not blocked.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(DevPath))
            {
                new Thread(() =>
                {
                    // The static flag allows one update per form class at a time. A click while it
                    // is set starts a thread that ends at once, and the finally block clears the
                    // flag even when the update throws.
                    if (!frmLibUsbPrintCrt.IsFirmwareUpdate)
                    {
                        try
                        {
                            frmLibUsbPrintCrt.IsFirmwareUpdate = true;
                            frmLibUsbPrintCrt frm = new frmLibUsbPrintCrt(DevPath);
                            string errMsg = "";
                            bool updated = frm.FirmwareUpdate(out errMsg);
                            // BeginInvoke queues updateFirmware on the UI thread with the success
                            // flag and the error text, and the worker thread does not wait for it.
                            if (updateFirmware != null)
                            {
                                BeginInvoke(updateFirmware, updated, errMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            // IsHandleCreated is checked here because BeginInvoke throws when the
                            // form has no window handle.
                            if (updateFirmware != null && IsHandleCreated)
                            {
                                BeginInvoke(updateFirmware, false, ex.Message);
                            }
                        }
                        finally
                        {
                            frmLibUsbPrintCrt.IsFirmwareUpdate = false;
                        }
                    }
                }).Start();
            }
            else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(DevPath))
            {
                new Thread(() =>
                {
                    if (!frmOEMPrintCrt.IsFirmwareUpdate)
                    {
                        try
                        {
                            frmOEMPrintCrt.IsFirmwareUpdate = true;
                            frmOEMPrintCrt frm = new frmOEMPrintCrt(DevPath);
                            string errMsg = "";
                            bool updated = frm.FirmwareUpdate(out errMsg);
                            if (updateFirmware != null)
                            {

                                BeginInvoke(updateFirmware, updated, errMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            if (updateFirmware != null && IsHandleCreated)
                            {
                                BeginInvoke(updateFirmware, false, ex.Message);
                            }
                        }
                        finally
                        {
                            frmOEMPrintCrt.IsFirmwareUpdate = false;
                        }
                    }
                }).Start();
            }
            else
            {
                // With no device path, the stored network IP is used and also written back to
                // DevPath.
                if (string.IsNullOrEmpty(DevPath)) DevPath = ShareMemery.NetWorkIP;
                // Network updates are offered only for KP and KPUSB; for any other printer series
                // the click does nothing.
                if (ValidationUtil.IsNetPort(DevPath) && (_currentPrinter == PrinterSeries.KP || _currentPrinter == PrinterSeries.KPUSB))
                {
                    new Thread(() =>
                    {
                        if (!frmOEMPrintCrt.IsFirmwareUpdate)
                        {
                            try
                            {
                                frmOEMPrintCrt.IsFirmwareUpdate = true;
                                frmOEMPrintCrt frm = new frmOEMPrintCrt(DevPath);
                                string errMsg = "";
                                // Unlike the USB branches, this one sets the printer series on the
                                // form's settings before the update starts.
                                frm.CurrentSetting.CurrentPrinter = _currentPrinter;
                                bool updated = frm.FirmwareUpdate(out errMsg);
                                if (updateFirmware != null)
                                {

                                    BeginInvoke(updateFirmware, updated, errMsg);
                                }

                            }
                            catch (Exception ex)
                            {
                                if (updateFirmware != null && IsHandleCreated)
                                {
                                    BeginInvoke(updateFirmware, false, ex.Message);
                                }
                            }
                            finally
                            {
                                frmOEMPrintCrt.IsFirmwareUpdate = false;
                            }
                        }
                    }).Start();
                }
            }
        }

        /// <summary>
        /// 长度检测
        /// </summary>
        private void menuItemLengthCheck_Click(object sender, EventArgs e)
        {
            using (LengthCheck lengthCheck = new LengthCheck())
            {
                lengthCheck.ShowDialog();
            }
        }

        private void menuItemCuttorSet_Click(object sender, EventArgs e)
        {
            using (var m = new CuttorSet2())
            {
                // The cutter settings window opens only if the first dialog is confirmed with OK.
                if (m.ShowDialog() == DialogResult.OK)
                {
                    using (CuttorSet cuttor = new CuttorSet())
                    {
                        cuttor.ShowDialog();
                    }
                }
            }
        }

        private void tsmIPPrint_Click(object sender, EventArgs e)
        {
            using (frmNetWorkPrintDialog printDialog = new frmNetWorkPrintDialog())
            {
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // After the network print dialog is confirmed, the network IP becomes the
                    // device path, unless the OEM USB driver is enabled.
                    if (!OEMUsbCtrlFunc.IsEnabled)
                    {
                        DevPath = ShareMemery.NetWorkIP;
                    }
                }
            }
        }

        /// <summary>
        /// 机型参数设置
        /// </summary>
        private void menuItemDeviceSet_Click(object sender, EventArgs e)
        {
            string path = GetDeviceSettingsPath();

            // The connection message appears when the path is not a USB port and is also not a
            // network port on a KP or KPUSB printer. Example: a network path with an LCP printer
            // fails both tests.
            if ((string.IsNullOrEmpty(path) || !ValidationUtil.IsUsbPort(path)) && (!(_currentPrinter == PrinterSeries.KP || _currentPrinter == PrinterSeries.KPUSB) || !ValidationUtil.IsNetPort(path)))
            {
                string msg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                MessageBox.Show(msg);
            }
            else
            {
                // Devices that support high-speed settings get their own form first. From it the
                // user can ask for the KP or LCP window instead.
                if (PrinterHighSpeedSettings.IsSupported(path, this._currentPrinter))
                {
                    using (var span = new HighSpeedMachineSettingsForm(path, this._currentPrinter))
                    {
                        span.ShowDialog(this);
                        if (span.OpenOtherDeviceSettings)
                        {
                            // The KP and LCP windows are shown modeless, so this method returns
                            // while they stay open.
                            if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(path)))
                                new frmKPDeviceSet(path).Show();
                            else if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(path)))
                                new frmLCPDeviceSet(path).Show();
                        }
                    }
                }
                // A network path tells no device type; it passes the check above only for KP.
                else if (UsbCtrlFunc.IsKP(UsbCtrlFunc.GetDevType(path)) || ValidationUtil.IsNetPort(path))
                {
                    new frmKPDeviceSet(path).Show();
                }
                else if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(path)))
                {
                    new frmLCPDeviceSet(path).Show();
                }
                else if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(path)))
                {
                    // BP devices are configured through the device's web page instead of a form.
                    OpenBPWebSetting();
                }
                else if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(path)))
                {
                    using (var span = new frmLPDeviceSet(path))
                    {
                        span.ShowDialog(this);
                    }
                }
            }
        }

        /// <summary>
        /// Returns DevPath unless the printer is P15, Mr85 or S200 and DevPath itself lacks
        /// high-speed support. In that case it returns the first enumerated device path of the same
        /// series that has support. An enumeration error or no match falls back to DevPath.
        /// </summary>
        private string GetDeviceSettingsPath()
        {
            if (PrinterHighSpeedSettings.IsSupported(DevPath, _currentPrinter))
            {
                return DevPath;
            }

            if (_currentPrinter != PrinterSeries.P15 && _currentPrinter != PrinterSeries.Mr85 && _currentPrinter != PrinterSeries.S200)
            {
                return DevPath;
            }

            try
            {
                var devicePaths = new List<string>();
                devicePaths.AddRange(HidUsbCtrlFunc.GetDevPaths());
                devicePaths.AddRange(UsbCtrlFunc.GetDevPaths());
                devicePaths.AddRange(OEMUsbCtrlFunc.GetDevPaths());

                // Paths are searched in the order they were added: HID first, then generic USB,
                // then OEM.
                var matchedPath = devicePaths.FirstOrDefault(path => UsbCtrlFunc.GetPrinterSeries(path) == _currentPrinter && PrinterHighSpeedSettings.IsSupported(path, _currentPrinter));
                if (matchedPath != null)
                {
                    return matchedPath;
                }
            }
            catch (Exception)
            {
            }

            return DevPath;
        }

        private void UpdateDeviceSettingsMenuVisibility()
        {
            // Visible for KP, KPUSB, LCP, LCPUSB, BP and LP. It is also visible for Cpdss31 when
            // DevPath reports an LP device, and whenever the chosen settings path has high-speed
            // support.
            menuItemDeviceSet.Visible = _currentPrinter == PrinterSeries.KP ||
                                        _currentPrinter == PrinterSeries.KPUSB ||
                                        _currentPrinter == PrinterSeries.LCP ||
                                        _currentPrinter == PrinterSeries.BP ||
                                        _currentPrinter == PrinterSeries.LP ||
                                        _currentPrinter == PrinterSeries.LCPUSB ||
                                        (_currentPrinter == PrinterSeries.Cpdss31 && UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(DevPath))) ||
                                        PrinterHighSpeedSettings.IsSupported(GetDeviceSettingsPath(), _currentPrinter);
        }

        /// <summary>
        /// Opens the device's web settings page after two checks: the portal must be reachable
        /// through the USB network driver, then the page check, passed 3000, must succeed. If the
        /// first check fails with an empty reachErr, it ends without a message.
        /// </summary>
        private void OpenBPWebSetting()
        {
            var originalCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                bool portalReachable = UsbNetDriverHelper.EnsurePortalReachable(this, DevPath, out string reachErr);
                // The wait cursor is shown only during each blocking check, and it is restored
                // before any message box. The catch restores it too.
                Cursor.Current = originalCursor;
                if (!portalReachable)
                {
                    if (string.IsNullOrEmpty(reachErr))
                        return;

                    MessageBox.Show(this, MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！"));
                    return;
                }
                Cursor.Current = Cursors.WaitCursor;
                bool pageReachable = UsbNetDriverHelper.IsPortalPageReachable(3000);
                Cursor.Current = originalCursor;
                if (!pageReachable)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！"));
                    return;
                }
                // Reached only when both checks pass; the page is at a fixed address on the
                // device.
                Process.Start("http://192.168.55.1:8080/home.html");
            }
            catch (Exception ex)
            {
                Cursor.Current = originalCursor;
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("提示"));
            }
        }
        #endregion
    }
}
