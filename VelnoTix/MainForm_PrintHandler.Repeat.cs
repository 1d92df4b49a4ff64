/*
 * Handles the print command for the active document: it collects what will be printed, validates
 * it against the chosen printer, and hands the job to the output path that matches the selected
 * device. First, when several non-transparent colours are used on a colour-capable series, it can
 * pass control to the chromatic print handler instead. It then shows the settings dialog and
 * checks the selected device type against the current printer series. A preview form, never shown,
 * builds the images, command lists, RFID layer configs, cut paths and tape lengths. These go to a
 * network/serial, HID USB, OEM USB or plain USB print window, or to a system printer through
 * PrintDocument. The static PrintSettingsForm.CurrentSettings carries the options between the
 * dialog and every branch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using ShareMemery = Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;

namespace VelnoTix
{
    /// <summary>
    /// 打印
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsmPrint_Click(object sender, EventArgs e)
        {
            // Nothing to print without an active document; the whole handler is a no-op then.
            if (this.CurrentActivatedPaintDocument == null) return;
            // Runs before ProjectVO is read, so the project passed on to the preview below is
            // built after this call.
            this.CurrentActivatedPaintDocument.BuildCurrentPageVO();
            var projectVO = this.CurrentActivatedPaintDocument.ProjectVO;

            //bp混合色查询
            if (this._currentPrinter == PrinterSeries.彩印 || this._currentPrinter == PrinterSeries.混合机)
            {
                // The colour check covers every item on the draw area; shear boxes are skipped so
                // their colours never count toward the multi-colour decision.
                var list = CurrentActivatedPaintDocument.DrawArea.items;
                List<Color> colorList = new List<Color>();
                //颜色滤重
                foreach (var item in list)
                {
                    if (item is DrawShearBox)
                        continue;
                    colorList.Add(item.ColorFormat.FillColor.Value);
                    colorList.Add(item.ColorFormat.FontColor.Value);
                    colorList.Add(item.ColorFormat.LineColor.Value);
                }
                // Transparent entries are dropped, and only distinct colours are counted. For
                // example, a red fill, black font and transparent line give two colours and
                // trigger the question, while items that are all black give one and skip it.
                colorList = colorList.Where(g => g != Color.Transparent).ToList();
                if (colorList.Distinct().Count() > 1)
                {
                    DialogResult result = MessageBox.Show(this, MultiLanguage.GetContorlText("是否启用多色打印？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        // Accepting hands the whole job to the chromatic handler; the monochrome
                        // flow below is not run.
                        this.tsmPrintChromatic_Click(sender, e);
                        return;
                    }
                }
            }

            // The settings are static and shared with the chromatic path, so the flag is cleared
            // before the dialog opens, otherwise a previous chromatic run would leak into this
            // one.
            PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = false;
            var settingsForm = new PrintSettingsForm();
            // A project with any multi-stage page prints with Excel data. The copy checkbox is
            // pre-ticked when any column of the shared Excel table has the copy-count column name;
            // the loop does not stop early, but any single match sets the flag.
            if (CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage)) //多联模板表格嵌入推送
            {
                bool isHasCopy = false;
                for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                {
                    var col = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                    if (col.Equals("打印份数"))
                    {
                        isHasCopy = true;
                    }
                }
                settingsForm.cbExcelCopy.Checked = isHasCopy;
                PrintSettingsForm.CurrentSettings.IsIncludeExcel = true;
            }
            else
            {
                PrintSettingsForm.CurrentSettings.IsIncludeExcel = false;
            }
            settingsForm.CurrentPrinter = _currentPrinter;
            // Everything below runs only when the user confirms the dialog; cancelling leaves the
            // shared settings as the dialog left them.
            if (settingsForm.ShowDialog(this) == DialogResult.OK)
            {
                var currentSetting = PrintSettingsForm.CurrentSettings;
                // The auto-size choice comes from the page toolbar, not from the dialog, and is
                // copied into the shared settings after the dialog closes.
                currentSetting.IsAutoSize = this.paintToolbarGroupPage.cbAutoSize.Checked;
                List<PrintConfig> printConfigs = null;
                List<Image> imageList = null;
                List<GraphicsPath> cutPathList = new List<GraphicsPath>();
                List<RfidLayerConfig> allRfidLayerConfigs = null;
                int tapeLength = 0;

                // Device type 0 is accepted by every series checked here, alongside the listed
                // codes for that series. Series not named in this chain are not checked at all.
                if (_currentPrinter == PrinterSeries.mc137)
                {
                    if (currentSetting.DevType != 0 && currentSetting.DevType != (int)0x108 && currentSetting.DevType != (int)0x109 && currentSetting.DevType != (int)0x3402 && currentSetting.DevType != (int)0x3404)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印机型与模板不符"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (_currentPrinter == PrinterSeries.mc65)
                {
                    if (currentSetting.DevType != 0 && currentSetting.DevType != (int)0x106 && currentSetting.DevType != (int)0x107 && currentSetting.DevType != (int)0x3407 && currentSetting.DevType != (int)0x3401 && currentSetting.DevType != (int)0x3403)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印机型与模板不符"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (_currentPrinter == PrinterSeries.混合机35e)
                {
                    if (currentSetting.DevType != 0 && currentSetting.DevType != (int)0x3405 && currentSetting.DevType != (int)0x3406)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印机型与模板不符"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }


                // The preview form is used only as a builder here and is never shown. Its
                // PageTapLengths and PageColors are read later by the print windows.
                var previewForm = new PrintPreviewForm(this.CurrentActivatedPaintDocument.ProjectVO);

                if (_currentPrinter == PrinterSeries.彩印) //只有原彩印才需要剪刀位置
                {
                    cutPathList = previewForm.BuildGraphicsPathList();
                }
                // Exactly one builder runs. A BP device type gets RFID layer configs and a tape
                // length, p_touch gets printer commands, and all others get rendered images.
                // imageList therefore stays null on the first two paths.
                if (UsbCtrlFunc.IsBPVellevia(currentSetting.DevType))
                {
                    allRfidLayerConfigs = previewForm.BuildPrintRfidConfigList(out tapeLength);
                }
                else if (_currentPrinter == PrinterSeries.p_touch)
                {
                    bool isValid;
                    printConfigs = previewForm.BuildPrintCmdList(out isValid, out tapeLength, false);
                    // Switches the programming language handed to the print windows below to BP
                    // for p_touch jobs.
                    this.PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.BP;
                    if (!isValid)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A zero tape length from the command builder means nothing printable, even
                    // when the range itself was valid.
                    if (tapeLength == 0)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    bool isValid;
                    imageList = previewForm.BuildPrintImageList(out isValid);
                    // An empty image list is reported before the range validity, so an empty and
                    // invalid result shows only the "nothing to print" message.
                    if (imageList == null || imageList.Count == 0)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (!isValid)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }


                    // For image-based jobs the page count stands in for the tape length, so it
                    // feeds the PrintCount products below.
                    tapeLength = imageList.Count;
                }

                // Dispatch order matters: a network or serial path wins first, then HID USB, OEM
                // USB, plain USB, and finally a named system printer; the first match takes the
                // job. Print windows are shown non-modally, so this method returns while printing
                // continues.
                if (ValidationUtil.IsNetPort(currentSetting.DevPath) || ValidationUtil.IsSerialPort(currentSetting.DevPath))
                {
                    var frm = new frmOEMPrintCrt();
                    frm.DevPath = currentSetting.DevPath;
                    frm.CurrentSetting = currentSetting;
                    frm.Images = imageList;
                    frm.CutPaths = cutPathList;
                    frm.PageTapLengths = previewForm.PageTapLengths;
                    frm.ProgrammingLanguage = this.PrinterProgrammingLanguage;
                    frm.CodePage = this.CodePage;
                    var prtsetting = new PrintSetting();
                    prtsetting.CurrentPrinter = _currentPrinter;
                    prtsetting.CurrentSetting = currentSetting;
                    prtsetting.DrawArea = CurrentActivatedPaintDocument.DrawArea;
                    prtsetting.Model = CurrentActivatedPaintDocument.Model;
                    prtsetting.PageIndex = CurrentActivatedPaintDocument.ProjectVO.OpenedPageIndex;
                    prtsetting.ProjectVO = CurrentActivatedPaintDocument.ProjectVO;
                    frm.PrintSetting = prtsetting;
                    // Total labels are pages times copies; for example, a tape length of 3 with 2
                    // copies gives a PrintCount of 6.
                    frm.PrintCount = tapeLength * currentSetting.Copy;
                    frm.allRfidLayerConfigs = allRfidLayerConfigs;
                    frm.Show(this);
                }
                else if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(currentSetting.DevPath))
                {
                    // The form-level DevPath is filled only once, so the first device used stays
                    // recorded even when a later job picks another one.
                    if (string.IsNullOrEmpty(this.DevPath))
                    {
                        this.DevPath = currentSetting.DevPath;
                    }
                    var frm = new frmLibUsbPrintCrt(currentSetting.DevPath);
                    // Only this HID window reports back on close, which lets Frm_FormClosed show
                    // the printed count on the toolbar.
                    frm.FormClosed += Frm_FormClosed;
                    frm.CurrentSetting = currentSetting;

                    int devType = HidUsbCtrlFunc.GetDevType(currentSetting.DevPath);

                    // Only T5080 and MP5056 devices get RFID label data and page colours; p_touch
                    // on HID instead must pass the ribbon check.
                    if (HidUsbCtrlFunc.IsT5080(devType) || HidUsbCtrlFunc.IsMP5056(devType))
                    {
                        //允许打印官方耗材
                        bool flag = true;
                        // The flag drops to false when the user UUID is empty or contains the zero
                        // run. It is both passed into the RFID data and used for the block just
                        // below.
                        if (string.IsNullOrEmpty(ShareMemery.PCUserAction.UUID) || ShareMemery.PCUserAction.UUID.Contains("00000000"))
                        {
                            flag = false;
                        }
                        // The job is refused only when the flag is false and the device type
                        // equals this exact value; other device types go on with the flag passed
                        // as false.
                        if (!flag && devType == 0x1f43)
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("请使用官方耗材打印"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning); ;
                            return;
                        }

                        var pageModelData = CurrentActivatedPaintDocument.DrawArea.PageModel;
                        // The page model JSON gives the tape width, length, tail length and
                        // direction; the casts to int drop any fractional part before the values
                        // reach GetRFIDData.
                        var paperModel = JsonConvert.DeserializeObject<LibCore.DrawObjects.PageBackgrounds.GeneralModel>(pageModelData.ModelJson);

                        byte[] bdt = frm.GetRFIDData((int)paperModel.TapeWidth, (int)paperModel.TapeLength, paperModel.PaperDirection, currentSetting.PaperTypeSet, currentSetting.Gap, (int)paperModel.TapeTailLength, ShareMemery.PCUserAction.LableSn, flag);
                        // A null result means no RFID data is written, and the print continues
                        // without it.
                        if (bdt != null) //电子标签数据
                        {
                            frm.SetRFIDData(bdt);
                        }
                        frm.PageColors = previewForm.PageColors;
                    }

                    else if (_currentPrinter == PrinterSeries.p_touch)
                    {

                        // On HID, a p_touch job stops here unless the consumable is recognised.
                        if (!frm.AntiRibbonValid())
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("未识别耗材"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                    }
                    var prtsetting = new PrintSetting();
                    prtsetting.CurrentPrinter = _currentPrinter;
                    prtsetting.CurrentSetting = currentSetting;
                    prtsetting.DrawArea = CurrentActivatedPaintDocument.DrawArea;
                    prtsetting.Model = CurrentActivatedPaintDocument.Model;
                    prtsetting.PageIndex = CurrentActivatedPaintDocument.ProjectVO.OpenedPageIndex;
                    prtsetting.ProjectVO = CurrentActivatedPaintDocument.ProjectVO;
                    frm.PrintSetting = prtsetting;
                    // The HID window gets images and programming language but no cut paths or RFID
                    // layer configs, unlike the network and OEM windows.
                    frm.PrintCount = tapeLength * currentSetting.Copy;
                    frm.Images = imageList;
                    frm.PageTapLengths = previewForm.PageTapLengths;
                    frm.ProgrammingLanguage = this.PrinterProgrammingLanguage;
                    frm.Show(this);
                }
                else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(currentSetting.DevPath))
                {
                    if (string.IsNullOrEmpty(this.DevPath))
                    {
                        this.DevPath = currentSetting.DevPath;
                    }
                    var frm = new frmOEMPrintCrt();
                    frm.DevPath = currentSetting.DevPath;
                    frm.CurrentSetting = currentSetting;
                    frm.Images = imageList;
                    frm.CutPaths = cutPathList;
                    frm.PageTapLengths = previewForm.PageTapLengths;
                    frm.ProgrammingLanguage = this.PrinterProgrammingLanguage;
                    frm.CodePage = this.CodePage;
                    var prtsetting = new PrintSetting();
                    prtsetting.CurrentPrinter = _currentPrinter;
                    prtsetting.CurrentSetting = currentSetting;
                    prtsetting.DrawArea = CurrentActivatedPaintDocument.DrawArea;
                    prtsetting.Model = CurrentActivatedPaintDocument.Model;
                    prtsetting.PageIndex = CurrentActivatedPaintDocument.ProjectVO.OpenedPageIndex;
                    prtsetting.ProjectVO = CurrentActivatedPaintDocument.ProjectVO;
                    frm.PrintSetting = prtsetting;
                    frm.PrintCount = tapeLength * currentSetting.Copy;
                    frm.allRfidLayerConfigs = allRfidLayerConfigs;
                    frm.Show(this);
                }
                else if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(currentSetting.DevPath)) //usb打印
                {
                    // The p_touch builder above produced commands, not images, so this USB window
                    // needs images built now. tapeLength is overwritten with the image count.
                    if (_currentPrinter == PrinterSeries.p_touch)
                    {
                        bool isValid;
                        imageList = previewForm.BuildPrintImageList(out isValid);
                        if (imageList == null || imageList.Count == 0)
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (!isValid)
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        tapeLength = imageList.Count;
                    }

                    if (string.IsNullOrEmpty(this.DevPath))
                    {
                        this.DevPath = currentSetting.DevPath;
                    }
                    // This plain USB window receives only device path, settings, images, cut paths
                    // and tape lengths; no PrintCount or PrintSetting is set on it.
                    var frm = new frmPrintCrt();
                    frm.DevPath = currentSetting.DevPath;
                    frm.CurrentSetting = currentSetting;
                    frm.Images = imageList;
                    frm.CutPaths = cutPathList;
                    frm.PageTapLengths = previewForm.PageTapLengths;
                    frm.Show(this);
                }
                else if (!string.IsNullOrEmpty(SystemPrintDevice)) //系统打印
                {
                    try
                    {
                        var copiesToPrint = currentSetting.Copy;
                        // imageList is filled only in the fallback branch, where images are built.
                        // When the BP or p_touch builders ran, it is still null here, so the images
                        // are built now with the same checks as the fallback branch.
                        if (imageList == null)
                        {
                            bool isValid;
                            imageList = previewForm.BuildPrintImageList(out isValid);
                            if (imageList == null || imageList.Count == 0)
                            {
                                MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            if (!isValid)
                            {
                                MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // Each image is printed Copy times in a row before moving on. With 2
                        // images and 3 copies the pages come out A, A, A, B, B, B.
                        int currentImageIndex = 0,
                            currentCopyIndex = 0,
                            imagesToBePrinted = imageList.Count * copiesToPrint;
                        PrintDocument pd = new PrintDocument();
                        pd.PrinterSettings.PrinterName = SystemPrintDevice;//设置打印机

                        pd.DocumentName = "Print Document";
                        // StandardPrintController prints without the default progress dialog that
                        // PrintDocument would otherwise show.
                        pd.PrintController = new StandardPrintController();
                        pd.PrintPage += (object sender1, PrintPageEventArgs e1) =>
                        {
                            var img = imageList[currentImageIndex];
                            // The image is stretched to the visible clip bounds of the page, so it
                            // fills the printable area whatever its own size.
                            e1.Graphics.DrawImage(img, e1.Graphics.VisibleClipBounds);

                            // The copy counter runs first; only when it reaches copiesToPrint does
                            // it reset and advance the image index.
                            if (++currentCopyIndex < copiesToPrint)//设置份数
                            {
                                e1.HasMorePages = true;
                            }
                            else
                            {
                                currentCopyIndex = 0;
                                if (++currentImageIndex < imageList.Count)
                                {
                                    e1.HasMorePages = true;
                                }
                                else
                                {
                                    // Both counters end at zero after the last page, so the
                                    // closure starts from the first image if this document prints
                                    // again.
                                    currentImageIndex = 0;
                                    e1.HasMorePages = false;
                                }
                            }
                        };
                        pd.Print();
                    }
                    catch (Exception)
                    {
                        // Any exception while building or printing on the system printer ends in
                        // one generic warning and returns.
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印异常."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else //Bluetooth  WIFI
                {

                }
                // Disposal happens only after the branch chosen above has completed; the windows
                // already shown hold their own references to the built data.
                previewForm.Dispose();
            }

        }

        /// <summary>
        /// 窗体关闭事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.tsbPrintedCnt.Visible = true;
            // The cast assumes the sender is the HID print window; this handler is attached only
            // to that window type above.
            this.tsbPrintedCnt.Text = MultiLanguage.GetContorlText("已打印数量:") + (sender as frmLibUsbPrintCrt).PrtCntEditText;
        }

        /// <summary>
        /// 图片为空的计数
        /// </summary>
        /// <param name="ls"></param>
        /// <returns></returns>
        int EmptyCount(List<Image> ls)
        {
            // Counts null entries in the list; an empty list yields 0, and a list of three with
            // one null yields 1.
            var count = 0;
            foreach (Image item in ls)
            {
                if (item == null)
                {
                    count = count + 1;
                }
            }
            return count;
        }
    }
}
