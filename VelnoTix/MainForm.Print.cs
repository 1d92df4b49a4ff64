/*
 * Handles the single-pass print command for the active document. It first refuses to print a page
 * with no printable content, then picks a ribbon colour mode or forces dark output from the
 * colours used on the page and the material background. It then shows the print settings dialog
 * and builds images, RFID layer configs or command pages through a PrintPreviewForm. Finally it
 * hands the job to the first matching output route: network or serial port, HID USB, OEM USB,
 * generic USB, or a Windows system printer. The preview form is disposed whichever route runs or
 * returns early, and closing the HID print form shows the printed count on the toolbar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;

namespace VelnoTix;

public partial class MainForm : MdiNo3DForm, IScreenShoterObserver

{
    public void tsmPrint_Click(object? sender, EventArgs e)
    {
        // The current page's view object is rebuilt before the project copy is taken, so that the
        // copy reflects the latest edits.
        if (CurrentActivatedPaintDocument == null) return;
        CurrentActivatedPaintDocument.BuildCurrentPageVO();
        var projectVo = BuildPrintProjectCopy();
        if (projectVo == null) return;
        // Despite its name, isEmpty is true when there is something to print. That means at least
        // one item that is not a shear box, and that either is not an empty DrawText or has a
        // non-empty CellKey. An empty DrawText with a cell key still counts because its text comes
        // from bound data.
        bool isEmpty = CurrentActivatedPaintDocument.DrawArea.items.Any(o => o is not DrawShearBox && (!(o.GetType() == typeof(DrawText) && ((DrawText)o).IsEmpty) || !string.IsNullOrEmpty(o.CellKey)));

        // Reached when every item is a shear box or an empty, unbound text, including a page with
        // no items.
        if (!isEmpty)
        {
            MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        RibLabColor darkRibColorMode = RibLabColor.Black; // 红色或者黄色颜色的墨带
        var isForceDarkPass = false; // 太淡时，强制单色黑打
        // 多色打印检查
        if (_currentPrinter == PrinterSeries.P15 || _currentPrinter == PrinterSeries.T5080 || _currentPrinter == PrinterSeries.MP5056)
        {
            // Colours are gathered only for the P15, T5080 and MP5056 series, which can print more
            // than one ribbon colour.
            var  allColors = new List<Color>();
            foreach (var o in CurrentActivatedPaintDocument.DrawArea.items)
            {
                if (o is DrawShearBox) continue;
                else if (o is DrawTable)
                    allColors.AddRange(o.GetDrawColors());
                else
                {
                    // Fill, font and line colours are cast from nullable values, so each non-table
                    // item is expected to have all three set.
                    allColors.Add((Color)o.ColorFormat.FillColor!);
                    allColors.Add((Color)o.ColorFormat.FontColor!);
                    allColors.Add((Color)o.ColorFormat.LineColor!);
                }
            }
            // Fully transparent colours are dropped and duplicates are merged by ARGB value. For
            // example, a red fill, a red font and a transparent line give a list of one.
            var allDrawColorsList = allColors.Where(c => c.A != 0).GroupBy(c => c.ToArgb()).Select(g => g.First()).ToList();

            // 检查是否有特殊颜色需要处理
            var isSinglePage = projectVo.Pages==null || projectVo.Pages.Count <= 1;

            // With two or more distinct colours the user may switch to the chromatic print path.
            // If they decline, the page is printed as a single dark pass.
            if (allDrawColorsList.Count > 1)
            {
                // 显示多色打印选项
                if (MessageBox.Show(this, MultiLanguage.GetContorlText("是否启用多色打印？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tsmPrintChromatic_Click(sender, e);
                    return;
                }

                isForceDarkPass = true;
            }
            else
            {
                // 处理单色情况下的特殊颜色
                if (isSinglePage && allDrawColorsList.Count == 1)
                {
                    var color = allDrawColorsList[0];
                    if (PrinterManager.IsTooLightFor1Bpp(color))
                    {
                        darkRibColorMode = PrinterManager.Color2Enum(color);
                    }
                }
                else
                {
                    isForceDarkPass = true;
                }
            }
        }

        // The material background is checked only if the page colours did not already select a
        // coloured ribbon.
        if (darkRibColorMode == RibLabColor.Black)
        {
            // 检查背景颜色是否需要特殊处理
            var backgroundColor = PrinterManager.GetMatRibbonColor(CurrentActivatedPaintDocument.DrawArea.PageModel);
            if (backgroundColor != Color.Empty && PrinterManager.IsTooLightFor1Bpp(backgroundColor))
            {
                var backgroundEnum = PrinterManager.Color2Enum(backgroundColor);
                // The background is used as the ribbon mode only if it exactly matches the colour
                // of its nearest enum value. A light shade that maps to an enum but differs from
                // it forces dark output instead.
                if (PrinterManager.Enum2Color(backgroundEnum).ToArgb() == backgroundColor.ToArgb())
                {
                    darkRibColorMode = backgroundEnum;
                }
                else
                {
                    isForceDarkPass = true;
                }
            }
        }

        // 使用单次打印
        PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = false;

        // The dialog is configured through the static CurrentSettings, so the values set before
        // ShowDialog are what the dialog and the code after it read.
        var settingsForm = new PrintSettingsForm();
        // 若含套打Excel且Excel数据中包含"打印份数"列则默认勾选
        if (projectVo.Pages.Exists((Predicate<PageVO>)(m => m.IsMultiStage)) &&
            ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null)
        {
            bool clumCheck = false;
            // The Excel copies box is ticked if any column of the bound Excel data has exactly the
            // name compared below. The loop keeps scanning after a match, but the result is the
            // same.
            for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
            {
                string excelstr = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                if (excelstr.Equals("打印份数"))
                {
                    clumCheck = true;
                }
            }
            settingsForm.cbExcelCopy.Checked = clumCheck;
            PrintSettingsForm.CurrentSettings.IsIncludeExcel = true;
            
        }
        else
        {
            PrintSettingsForm.CurrentSettings.IsIncludeExcel = false;
        }
        settingsForm.CurrentPrinter = _currentPrinter;
        // Before the dialog opens, an empty device path falls back to the shared network IP.
        if (string.IsNullOrEmpty(DevPath)) DevPath = ShareMemery.NetWorkIP;
        var dlgResult = settingsForm.ShowDialog(this);
        // The form's fonts are released before the form itself, right after the modal dialog
        // returns.
        Utils.ControlFontDisposer.DisposeOwnedFonts(settingsForm);
        settingsForm.Dispose();

        if (dlgResult == DialogResult.OK)
        {
            var setting = PrintSettingsForm.CurrentSettings;
            // Auto-size comes from the page toolbar checkbox, not from the dialog.
            setting.IsAutoSize =  paintToolbarGroupPage.cbAutoSize.Checked;
            List<PrintConfig>? printConfigs = null;
            List<Image>? images = null;
            List<GraphicsPath> cutPaths = new List<GraphicsPath>();
            List<RfidLayerConfig>? rfidLayerConfigs = null;
            int pages = 0;

            // 验证打印分辨率兼容性
            if (!CheckPrintDpi(projectVo, setting))
            {
                return; // 分辨率不匹配，用户取消打印
            }

            // The project switches to the chosen printer only after the resolution check passes.
            projectVo.ChangePrinter(setting.CurrentPrinter);

            PrintPreviewForm printPreviewForm = new PrintPreviewForm(projectVo);
            // The forced-dark decision made above reaches image building through this preview form
            // property.
            printPreviewForm.ForceDarkForSinglePass = isForceDarkPass;
            // Builds the page images in the given colour. An empty result is reported before an
            // invalid range; either tells the user and gives false.
            bool BuildImages(RibLabColor colorMode)
            {
                bool rangeValid;
                // Assigns the images variable declared outside this function, so every output
                // route below sees the result.
                images = printPreviewForm.BuildPrintImageList(out rangeValid, colorMode);
                if (images == null || images.Count == 0)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (!rangeValid)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            // The finally block disposes the preview form on every return inside this block,
            // including those in BuildImages failures.
            try
            {
                // Cut paths are built only for the P15; for other printers they stay an empty
                // list.
                if (_currentPrinter == PrinterSeries.P15)
                {
                    cutPaths = printPreviewForm.BuildGraphicsPathList();
                }
                if (UsbCtrlFunc.IsBPVellevia(setting.DevType))
                {
                    // BP devices build RFID layer configs and a page count but no images, so
                    // images stays null on this path.
                    rfidLayerConfigs = printPreviewForm.BuildPrintRfidConfigList(out pages);
                }
                else if (_currentPrinter == PrinterSeries.HCreate)
                {
                    bool rangeValid;
                    // For HCreate the command list is built only to learn the page count and
                    // whether the range is valid. Its configs are disposed straight away and no
                    // images are kept.
                    printConfigs = printPreviewForm.BuildPrintCmdList(out rangeValid, out pages, false);
                    if (printConfigs != null)
                    {
                        foreach (var config in printConfigs)
                            config?.Dispose();
                        printConfigs.Clear(); // Release printer image objects

                    }
                    // This language setting is read later by the print forms through
                    // PrinterProgrammingLanguage.
                    PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.HPRTPPLB;
                    if (!rangeValid)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (pages == 0)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // Images use the ribbon colour chosen above.
                    if (!BuildImages(darkRibColorMode)) return;

                    // After a successful build the page count is the image count, which is at
                    // least one.
                    pages = images!.Count;
                }
                // Only the first matching route runs, tried in this order. If none matches and no
                // system printer is set, the handler ends without printing.
                if (ValidationUtil.IsNetPort(setting.DevPath)|| ValidationUtil.IsSerialPort(setting.DevPath))
                {

                    DevPath = setting.DevPath;

                    // This form is created without a path argument and receives its path through
                    // DevPath, unlike the OEM USB route below.
                    frmOEMPrintCrt Frm = new frmOEMPrintCrt();
                    Frm.DevPath = setting.DevPath;
                    Frm.CurrentSetting = setting;
                    Frm.Images = images;
                    Frm.CutPaths = cutPaths;
                    Frm.PageTapLengths = printPreviewForm.PageTapLengths;
                    Frm.ProgrammingLanguage = PrinterProgrammingLanguage;
                    Frm.CodePage = CodePage;

                    Vellevia.UsbDev.PrintSetting printSetting = new Vellevia.UsbDev.PrintSetting();
                    printSetting.CurrentSetting = setting;
                    printSetting.DrawArea = CurrentActivatedPaintDocument.DrawArea;
                    printSetting.Model = CurrentActivatedPaintDocument.Model;
                    printSetting.PageIndex = projectVo.OpenedPageIndex;
                    printSetting.ProjectVO = projectVo;
                    Frm.PrintSetting = printSetting;
                    // Total labels is pages times copies; for example, 3 pages at 2 copies gives
                    // 6.
                    Frm.PrintCount = pages * setting.Copy;
                    Frm.allRfidLayerConfigs = rfidLayerConfigs;
                    Frm.Show(this);
                }
                else if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                {
                    // A stored USB path is kept; any other stored path is replaced with the HID
                    // device path.
                    if (!ValidationUtil.IsUsbPort(DevPath))
                    {
                        DevPath = setting.DevPath;
                    }
                    var frm = new frmLibUsbPrintCrt(setting.DevPath);
                    // Only this HID form reports its printed count back when it closes.
                    frm.FormClosed += Frm_FormClosed;
                    frm.CurrentSetting = setting;
                    int devType = HidUsbCtrlFunc.GetDevType(setting.DevPath);
                    if (HidUsbCtrlFunc.IsT5080(devType) || HidUsbCtrlFunc.IsMP5056(devType))
                    {
                        bool uuIDS = true;
                        // An empty UUID, or one containing a run of eight zeros, marks the
                        // material as unidentified.
                        if (string.IsNullOrEmpty(ShareMemery.PCUserAction.UUID) || ShareMemery.PCUserAction.UUID.Contains("00000000"))
                        {
                            uuIDS = false;
                        }

                        // A T5080 marked official-material-only refuses to print when the material
                        // is unidentified.
                        if (!uuIDS && HidUsbCtrlFunc.IsT5080(devType) && UsbCtrlFunc.IsOfficialMatOnlyDevice(ShareMemery.PCUserAction.DeviceSn))
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("请使用官方耗材打印"),
                                MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        var model = CurrentActivatedPaintDocument.DrawArea.PageModel;
                        // The page model is read back from its JSON and adjusted to the printable
                        // label area before its sizes are passed on. Tape width, length and tail
                        // length are truncated to whole numbers.
                        var pageModel = JsonConvert.DeserializeObject<GeneralModel>(model.ModelJson);
                        // 根据打印标签区域，调整标签的大小信息
                        pageModel = InlineTailHelper.GetPrintModel(pageModel);
                        var rfidData = frm.GetRFIDData((int)pageModel.TapeWidth, (int)pageModel.TapeLength, pageModel.PaperDirection, setting.PaperTypeSet, setting.Gap, (int)pageModel.TapeTailLength, ShareMemery.PCUserAction.LableSn, uuIDS);
                        if (rfidData != null)
                        {
                            frm.SetRFIDData(rfidData);
                        }

                        frm.PageColors = printPreviewForm.PageColors;
                    }
                    else if (_currentPrinter == PrinterSeries.HCreate)
                    {
                        // HCreate printers on the HID route must pass the anti-ribbon check before
                        // printing.
                        if (!frm.AntiRibbonValid())
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("未识别耗材"),
                                MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    Vellevia.UsbDev.PrintSetting printSetting = new Vellevia.UsbDev.PrintSetting();
                    printSetting.CurrentSetting = setting;
                    printSetting.DrawArea = CurrentActivatedPaintDocument.DrawArea;
                    printSetting.Model = CurrentActivatedPaintDocument.Model;
                    printSetting.PageIndex = projectVo.OpenedPageIndex;
                    printSetting.ProjectVO = projectVo;
                    frm.PrintSetting = printSetting;
                    // The HID form gets images and tape lengths but no cut paths or RFID configs.
                    frm.PrintCount = pages * setting.Copy;
                    frm.Images = images;
                    frm.PageTapLengths = printPreviewForm.PageTapLengths;
                    frm.ProgrammingLanguage = PrinterProgrammingLanguage;
                    frm.Show(this);

                }
                else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                {

                    if (!setting.DevPath.Equals(DevPath))
                    {
                        DevPath = setting.DevPath;
                    }
                    var Frm = new Vellevia.UsbDev.frmOEMPrintCrt(setting.DevPath);
                    Frm.DevPath = setting.DevPath;
                    Frm.CurrentSetting = setting;
                    Frm.Images = images;
                    Frm.CutPaths = cutPaths;
                    Frm.PageTapLengths = printPreviewForm.PageTapLengths;
                    Frm.ProgrammingLanguage = PrinterProgrammingLanguage;
                    Frm.CodePage = CodePage;

                    Vellevia.UsbDev.PrintSetting printSetting = new Vellevia.UsbDev.PrintSetting();
                    printSetting.CurrentSetting = setting;
                    printSetting.DrawArea = CurrentActivatedPaintDocument.DrawArea;
                    printSetting.Model = CurrentActivatedPaintDocument.Model;
                    printSetting.PageIndex = projectVo.OpenedPageIndex;
                    printSetting.ProjectVO = projectVo;
                    Frm.PrintSetting = printSetting;
                    Frm.PrintCount = pages * setting.Copy;
                    Frm.allRfidLayerConfigs = rfidLayerConfigs;
                    Frm.Show(this);
                }
                else if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                {
                    if (_currentPrinter == PrinterSeries.HCreate)
                    {
                        // The HCreate command path built no images, so they are built here in
                        // black before the generic USB form is shown.
                        if (!BuildImages(RibLabColor.Black)) return;

                        pages = images!.Count;
                    }

                    if (!ValidationUtil.IsUsbPort(DevPath))
                    {
                        DevPath = setting.DevPath;
                    }
                    var frm = new frmPrintCrt();

                    frm.DevPath = setting.DevPath;
                    frm.CurrentSetting = setting;
                    frm.Images = images;
                    frm.CutPaths = cutPaths;
                    frm.PageTapLengths = printPreviewForm.PageTapLengths;
                    frm.Show(this);
                }
                else if (!string.IsNullOrEmpty(SystemPrintDevice))
                {
                    try
                    {
                        // A Windows system printer is used only when no device route matched.
                        int copiesToPrint = setting.Copy;
                        // The RFID and HCreate command paths built no images, so they are built
                        // here as on the USB route.
                        if (images == null && !BuildImages(RibLabColor.Black)) return;
                        int currentImageIndex = 0;
                        int currentCopyIndex = 0;
                        int totalPages = images!.Count * copiesToPrint;
                        
                        using (PrintDocument printDoc = new PrintDocument())
                        {
                            printDoc.PrinterSettings.PrinterName = SystemPrintDevice;
                            printDoc.DocumentName = "Print Document";
                            // StandardPrintController sends the job without the print status
                            // dialog.
                            printDoc.PrintController = new StandardPrintController();

                            // Each image is printed copiesToPrint times in a row before moving to
                            // the next one. For example, images A and B at 3 copies print as A, A,
                            // A, B, B, B, and HasMorePages turns false after the sixth page.
                            printDoc.PrintPage += (sender1, e1) =>
                            {
                                // Get current image
                                Image imageToPrint = images[currentImageIndex];

                                // Draw the image using the full page area
                                e1.Graphics.DrawImage(imageToPrint, e1.Graphics.VisibleClipBounds);

                                // Increment copy index
                                if (++currentCopyIndex >= copiesToPrint)
                                {
                                    currentCopyIndex = 0;
                                    
                                    // Move to next image
                                    if (++currentImageIndex >= images.Count)
                                    {
                                        currentImageIndex = 0;
                                        e1.HasMorePages = false;  // No more pages after all copies
                                    }
                                    else
                                    {
                                        e1.HasMorePages = true;   // More pages to print
                                    }
                                }
                                else
                                {
                                    e1.HasMorePages = true;       // More copies of current image
                                }
                            };

                            // Print raises PrintPage again and again until the handler sets
                            // HasMorePages to false.
                            printDoc.Print();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while building or sending the system print job ends in one
                        // generic warning.
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印异常."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            finally
            {
                // The preview form's fonts are released before the form itself, matching the order
                // used for the settings dialog.
                Utils.ControlFontDisposer.DisposeOwnedFonts(printPreviewForm);

                printPreviewForm.Dispose();
            }
        }
    }
    /// <summary>
    /// Subscribed only to frmLibUsbPrintCrt instances, so the cast of sender holds. Shows the
    /// printed-count toolbar item with the form's count text.
    /// </summary>
    private void Frm_FormClosed(object sender, FormClosedEventArgs e)
    {
        tsbPrintedCnt.Visible = true;
        tsbPrintedCnt.Text = MultiLanguage.GetContorlText("已打印数量:") + ((frmLibUsbPrintCrt)sender).PrtCntEditText;
    }
}
