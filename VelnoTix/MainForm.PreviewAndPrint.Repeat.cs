/*
 * Handles the main form's Print Preview and Print commands for the active paint document. Print
 * refreshes the project from the open page and may divert to chromatic printing for the C603
 * series. Otherwise it shows the print settings dialog and uses an unshown PrintPreviewForm to
 * build images, command lists and cut paths. Then it hands the job to the first transport whose
 * device list holds the chosen device path: HID, OEM USB, plain USB or UDP, or else the named
 * Windows printer. The fields DevPath, PrinterProgrammingLanguage and CodePage persist between
 * calls, and Frm_FormClosed reports the printed count when an HID print dialog closes.
 */
using AsNum.Aliexpress.Interface;
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.CloudModels.ShareMemery.PrintExcel;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Its cbAutoSize checkbox is copied into the print settings' IsAutoSize after the settings
        /// dialog is confirmed.
        /// </summary>
        public PaintToolbarGroupPage paintToolbarGroupPage;
        /// <summary>
        /// Hidden until Frm_FormClosed first makes it visible and fills it with the printed count.
        /// </summary>
        private ToolStripLabel tsbPrintedCnt;
        public PaintDocument CurrentActivatedPaintDocument { get; set; }

        public SceneTemplate SceneTemplate { get; set; }

        /// <summary>
        /// Chooses the printer-specific branches in tsmPrint_Click: the C603 colour check and cut
        /// paths, the SPPHI and SPPSI device-type checks, and the SPP_Prism fast path with its
        /// ribbon check.
        /// </summary>
        public PrinterSeries _currentPrinter;

        /// <summary>
        /// Taken from the settings' device path only while it is null or empty, so the first device
        /// used is the one kept here.
        /// </summary>
        public string DevPath;

        /// <summary>
        /// Written only for BP devices, from the language code the printer reports, and kept across
        /// calls otherwise. Any value other than HLP_CPCL makes the print path build a
        /// multi-command list, and PDF also selects the fast path.
        /// </summary>
        public HCreatePrintHelper.ProgrammingLanguage PrinterProgrammingLanguage;
        /// <summary>
        /// Filled by ref from the printer query for BP devices and passed on to the OEM and UDP
        /// print dialogs.
        /// </summary>
        public int CodePage;

        /// <summary>
        /// Name of a Windows printer, used only when no HID, OEM, USB or UDP route matches.
        /// </summary>
        public string SystemPrintDevice;

        /// <summary>
        /// Does nothing without an active document, and shows the preview as a modal dialog owned
        /// by this form.
        /// </summary>
        private void tsmPrintPreview_Click(object sender, EventArgs e)
        {
            if (CurrentActivatedPaintDocument == null)
                return;

            // Rebuilds the project model from the open page so the preview shows unsaved edits,
            // not stale page data.
            CurrentActivatedPaintDocument.BuildCurrentPageVO();
            PrintPreviewForm dlg = new PrintPreviewForm(CurrentActivatedPaintDocument.ProjectVO);
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Builds and dispatches a print job for the active document. Each failed check shows a
        /// warning and returns before any print dialog opens.
        /// </summary>
        public void tsmPrint_Click(object sender, EventArgs e)
        {
            if (CurrentActivatedPaintDocument == null)
                return;

            //{多色打印用自定义色}
            CurrentActivatedPaintDocument.BuildCurrentPageVO();
            ProjectVO projectVO = CurrentActivatedPaintDocument.ProjectVO;

            // Only the C603 series offers multi-colour printing, so only it scans element colours.
            if (_currentPrinter == PrinterSeries.C603)
            {
                // 获取多色的集合
                List<DrawObject> drawObjects = CurrentActivatedPaintDocument.DrawArea.items;
                List<Color> colorList = new List<Color>();
                // Each element other than a shear box adds its fill, font and line colours. For
                // example, black text with transparent fill and line leaves only black after
                // filtering, so no prompt appears.
                foreach (DrawObject d in drawObjects)
                {
                    //冲孔不参与色值的判断
                    if (d is DrawShearBox)
                    {
                        continue;
                    }
                    colorList.Add(d.ColorFormat.FillColor.Value);
                    colorList.Add(d.ColorFormat.FontColor.Value);
                    colorList.Add(d.ColorFormat.LineColor.Value);
                }

                //移除透明
                colorList = colorList.Where(g => g != Color.Transparent).ToList();


                //元素间使用自定义色大于1 并且 不存在背景图参与印刷
                if (colorList.Distinct().Count() > 1 && !(CurrentActivatedPaintDocument.DrawArea.PageBackground.Model.VCount > 1))
                {
                    // The prompt needs at least two distinct visible colours and a background
                    // VCount of 1 or less. A red fill with black text gives two colours and shows
                    // the prompt.
                    if (MessageBox.Show(this, MultiLanguage.GetContorlText("是否启用多色打印？"),
                        MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Answering Yes leaves the whole job to the chromatic handler and returns,
                        // so the flag reset below is skipped.
                        tsmPrintChromatic_Click(sender, e);
                        return;
                    }
                }
            }

            // CurrentSettings is static and shared, so a chromatic flag left from an earlier
            // chromatic print is cleared before a normal print.
            PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = false;

            //{多色打印用自定义色}
            PrintSettingsForm dlg = new PrintSettingsForm();
            // With multi-stage pages, the settings dialog pre-ticks the Excel copy option only
            // when the Excel data has a column with the copy-count name.
            if (CurrentActivatedPaintDocument.ProjectVO.Pages.Exists(m => m.IsMultiStage))
            {
                bool isHaveCopyCount = false;
                for (int i = 0; i < ExcelData.Columns.Count; i++)
                {
                    string columnName = ExcelData.Columns[i].ColumnName.ToString();
                    if (columnName.Equals("打印份数"))
                    {
                        isHaveCopyCount = true;
                    }
                }
                // Only sets the initial tick state; the user can still change it in the dialog.
                dlg.cbExcelCopy.Checked = isHaveCopyCount;
                // 标记 导出文件包含多级excel
                PrintSettingsForm.CurrentSettings.IsIncludeExcel = true;
            }
            else
            {
                // 标记 导出文件不包含多级excel
                PrintSettingsForm.CurrentSettings.IsIncludeExcel = false;
            }

            // Must be set before ShowDialog so the dialog opens for the current printer series.
            dlg.CurrentPrinter = _currentPrinter;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Results are read from the static CurrentSettings rather than from the dialog
                // instance.
                PrintSettingsVO setting = PrintSettingsForm.CurrentSettings;
                setting.IsAutoSize = paintToolbarGroupPage.cbAutoSize.Checked;

                // For BP devices, a temporary OEM dialog asks the printer for its language and
                // code page. Codes 0, 1 and 2 select a language, any other code leaves the field
                // as it was, and a failed query falls back to HLP_CPCL.
                if (UsbCtrlFunc.IsBPVellevia(setting.DevType))
                {
                    //D11-25
                    int language = 0;
                    frmOEMPrintCrt FormOem = new frmOEMPrintCrt(setting.DevPath);
                    Boolean result = FormOem.GetProgramLanguage(ref language, ref CodePage);
                    if (result)
                    {
                        switch (language)
                        {
                            case 0:
                                PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.HLP_CPCL;
                                break;
                            case 1:
                                PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.VELLEVIA_N70;//n6
                                break;
                            case 2:
                                PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.SPL;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        //默认新标签机
                        PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.HLP_CPCL;
                    }
                    // The OEM dialog is used only for this query, so it is disposed here and never
                    // shown.
                    FormOem.Dispose();
                }

                // The preview form is never shown. It serves as the builder for cut paths, command
                // lists, images, PageTapLengths and PageColors used below.
                PrintPreviewForm dlg1 = new PrintPreviewForm(CurrentActivatedPaintDocument.ProjectVO);
                List<GraphicsPath> CutPaths = new List<GraphicsPath>();
                if (_currentPrinter == PrinterSeries.C603)
                {
                    // Outside the C603 series CutPaths stays an empty list, which is still handed
                    // to the OEM, USB and UDP dialogs.
                    CutPaths = dlg1.BuildGraphicsPathList();
                }
                //这里比较打印机model与模版的model 是否一致
                //按照Hi的传送PDF文件的机型来的
                if (_currentPrinter == PrinterSeries.SPPHI)
                {
                    // A DevType of 0 skips the model check. Any other value must be one of the
                    // four listed codes, or the job is refused.
                    if (setting.DevType != 0)
                    {
                        if (setting.DevType != 0x0108
                            && setting.DevType != 0x0109
                            && setting.DevType != 0x3402
                            && setting.DevType != 0x3404
                            )
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("打印机型与模板不符"),
                                MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                // Same check as above for the SPPSI series, with its own four accepted codes.
                if (_currentPrinter == PrinterSeries.SPPSI)
                {
                    if (setting.DevType != 0)
                    {
                        if (setting.DevType != 0x0106
                            && setting.DevType != 0x0107
                            && setting.DevType != 0x3401
                            && setting.DevType != 0x3403
                            )
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("打印机型与模板不符"),
                                MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                // Fast path for the PDF language, rapid print or the SPP_Prism series. It returns
                // here only when the device is on the HID list; otherwise control falls through to
                // the image path below.
                if (PrinterProgrammingLanguage.Equals(HCreatePrintHelper.ProgrammingLanguage.PDF) || setting.RapidPrint || _currentPrinter == PrinterSeries.SPP_Prism)
                {
                    bool isValid;
                    int tagCount;
                    List<PrintConfig> prntcnList;
                    prntcnList = dlg1.BuildPrintCmdList(out isValid, out tagCount, false, false);
                    // An invalid print range stops the job before any device is contacted.
                    if (!isValid)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // A zero tag count means the range holds nothing to print.
                    if (tagCount == 0)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // HID route: requires the HID layer to be enabled and the chosen path to be
                    // one of its known device paths.
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                    {
                        if (string.IsNullOrEmpty(DevPath))
                        {
                            DevPath = setting.DevPath;
                        }
                        //D25
                        frmLibUsbPrintCrt dlg2 = new frmLibUsbPrintCrt(setting.DevPath);
                        // When the dialog closes, Frm_FormClosed shows how many labels were
                        // actually printed.
                        dlg2.FormClosed += Frm_FormClosed;
                        dlg2.CurrentSetting = setting;
                        int devType = HidUsbCtrlFunc.GetDevType(setting.DevPath);
                        //{T80耗材编码}
                        if (HidUsbCtrlFunc.IsT5080(devType) || HidUsbCtrlFunc.IsMP5056(devType))
                        {
                            //RFID 保存标志位
                            bool flag = true;
                            // Sets the save flag passed to GetRFIDData to false when the user UUID
                            // is empty or contains eight zeros.
                            if (string.IsNullOrEmpty(PCUserAction.UUID) || PCUserAction.UUID.Contains("00000000"))
                            {
                                flag = false;
                            }
                            PageModelData tagBotsContext = CurrentActivatedPaintDocument.DrawArea.PageModel;
                            // Tape width, length and tail length come from the page model JSON and
                            // are truncated to int for GetRFIDData.
                            GeneralModel general = JsonConvert.DeserializeObject<GeneralModel>(tagBotsContext.ModelJson);
                            //新增参数
                            byte[] tempBuffer = dlg2.GetRFIDData((int)general.TapeWidth, (int)general.TapeLength, general.PaperDirection, setting.PaperTypeSet, setting.Gap, (int)general.TapeTailLength, Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.LableSn, flag);
                            // RFID data is written only when GetRFIDData returned a buffer.
                            if (tempBuffer != null)
                            {
                                dlg2.SetRFIDData(tempBuffer);
                            }
                        }

                        //D25ApplyEngine
                        else if (_currentPrinter == PrinterSeries.SPP_Prism)
                        {
                            // For SPP_Prism, the consumable check must pass before the print
                            // dialog opens.
                            if (!dlg2.AntiRibbonValid())
                            {
                                MessageBox.Show(this, MultiLanguage.GetContorlText("未识别耗材"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }

                        }

                        //D25
                        var print = new PrintSetting
                        {
                            CurrentPrinter = _currentPrinter,
                            CurrentSetting = setting,
                            DrawArea = CurrentActivatedPaintDocument.DrawArea,
                            Model = CurrentActivatedPaintDocument.Model,
                            PageIndex = CurrentActivatedPaintDocument.ProjectVO.OpenedPageIndex,
                            ProjectVO = CurrentActivatedPaintDocument.ProjectVO,
                            SceneTemplate = SceneTemplate
                        };
                        // This context includes SceneTemplate; the HID and OEM routes on the image
                        // path build one without it.
                        dlg2.PrintSetting = print;

                        // Total labels to print. For example, 5 tags with 3 copies gives 15.
                        dlg2.PrintCount = tagCount * setting.Copy;
                        // The fast path always sends PDF here, whatever the printer reported
                        // earlier.
                        dlg2.ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.PDF;
                        dlg2.PageTapLengths = dlg1.PageTapLengths;
                        // Shown non-modal; printing continues inside the dialog, so this method
                        // returns at once.
                        dlg2.Show(this);
                        return;
                    }
                }
                //{多色打印生成指点数据} 
                List<PrintConfig> prntcnMultiList = null;
                //打印指令
                if (PrinterProgrammingLanguage != HCreatePrintHelper.ProgrammingLanguage.HLP_CPCL)
                {
                    bool isValid;
                    int tagCount;
                    // Only the list is kept here. Whether printing proceeds is decided by the
                    // image build below.
                    prntcnMultiList = dlg1.BuildPrintCmdList(out isValid, out tagCount, false, true);
                }
                bool ret;

                //获取图片
                List<Image> imageList = dlg1.BuildPrintImageList(out ret);

                //valid or not
                if (!ret)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //如果解析以后出来的个数为0，也就是说打印范围内没有图片
                if (imageList == null || imageList.Count == 0)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                //二合一脱机打印指令路径选择
                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                {
                    // HID route for the image path. It passes the rendered images to the dialog
                    // and, unlike the fast path, sets neither PrintCount nor ProgrammingLanguage.
                    if (string.IsNullOrEmpty(DevPath))
                    {
                        DevPath = setting.DevPath;
                    }
                    frmLibUsbPrintCrt dlg2 = new frmLibUsbPrintCrt(setting.DevPath);
                    dlg2.FormClosed += Frm_FormClosed;
                    dlg2.CurrentSetting = setting;
                    dlg2.Images = imageList;
                    int devType = HidUsbCtrlFunc.GetDevType(setting.DevPath);
                    if (HidUsbCtrlFunc.IsT5080(devType) || HidUsbCtrlFunc.IsMP5056(devType))
                    {
                        //RFID 保存标志位
                        bool flag = true;
                        if (string.IsNullOrEmpty(Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.UUID) || Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.UUID.Contains("00000000"))
                        {
                            flag = false;
                        }
                        PageModelData tagBotsContext = CurrentActivatedPaintDocument.DrawArea.PageModel;
                        GeneralModel general = JsonConvert.DeserializeObject<GeneralModel>(tagBotsContext.ModelJson);
                        //新增参数
                        byte[] tempBuffer = dlg2.GetRFIDData((int)general.TapeWidth, (int)general.TapeLength, general.PaperDirection, setting.PaperTypeSet, setting.Gap, (int)general.TapeTailLength, Vellevia.LibCore.CloudModels.ShareMemery.PCUserAction.LableSn, flag);
                        if (tempBuffer != null)
                        {
                            dlg2.SetRFIDData(tempBuffer);
                        }
                        // Page colours are handed over only for the two device types that take
                        // RFID data.
                        dlg2.PageColors = dlg1.PageColors;
                    }
                    //{D25ApplyEngine} 
                    else if (_currentPrinter == PrinterSeries.SPP_Prism)
                    {
                        // Same consumable check as on the fast path; failure stops the job before
                        // the dialog is shown.
                        if (!dlg2.AntiRibbonValid())
                        {
                            MessageBox.Show(this, MultiLanguage.GetContorlText("未识别耗材"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                    }

                    var print = new PrintSetting
                    {
                        CurrentPrinter = _currentPrinter,
                        CurrentSetting = setting,
                        DrawArea = CurrentActivatedPaintDocument.DrawArea,
                        Model = CurrentActivatedPaintDocument.Model,
                        PageIndex = CurrentActivatedPaintDocument.ProjectVO.OpenedPageIndex,
                        ProjectVO = CurrentActivatedPaintDocument.ProjectVO
                    };
                    // The printed-count label is updated through Frm_FormClosed, as on the fast
                    // path.
                    dlg2.PrintSetting = print;

                    dlg2.PageTapLengths = dlg1.PageTapLengths;
                    dlg2.Show(this);
                    return;
                }


                //pdf打印
                if (Vellevia.UsbDev.OEMUsbCtrlFunc.IsEnabled && Vellevia.UsbDev.OEMUsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                {
                    // OEM USB route: gets the images, cut paths, tape lengths, and the language
                    // and code page found earlier.
                    frmOEMPrintCrt dlg2 = new frmOEMPrintCrt();
                    if (string.IsNullOrEmpty(DevPath))
                    {
                        DevPath = setting.DevPath;
                    }
                    dlg2.DevPath = setting.DevPath;
                    dlg2.CurrentSetting = setting;
                    dlg2.Images = imageList;
                    dlg2.CutPaths = CutPaths;
                    dlg2.PageTapLengths = dlg1.PageTapLengths;
                    dlg2.ProgrammingLanguage = PrinterProgrammingLanguage;
                    dlg2.CodePage = CodePage;

                    var print = new PrintSetting
                    {
                        CurrentPrinter = _currentPrinter,
                        CurrentSetting = setting,
                        DrawArea = CurrentActivatedPaintDocument.DrawArea,
                        Model = CurrentActivatedPaintDocument.Model,
                        PageIndex = CurrentActivatedPaintDocument.ProjectVO.OpenedPageIndex,
                        ProjectVO = CurrentActivatedPaintDocument.ProjectVO
                    };
                    dlg2.PrintSetting = print;
                    // The command list exists only for languages other than HLP_CPCL, matching the
                    // condition it was built under.
                    if (PrinterProgrammingLanguage != HCreatePrintHelper.ProgrammingLanguage.HLP_CPCL)
                    {
                        dlg2.allPrintConfigs = prntcnMultiList;
                    }
                    dlg2.Show(this);
                }
                else if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(setting.DevPath))
                {
                    // Plain USB route: gets images, cut paths and tape lengths, but no language or
                    // command list.
                    frmPrintCrt dlg2 = new frmPrintCrt();
                    if (string.IsNullOrEmpty(DevPath))
                    {
                        DevPath = setting.DevPath;
                    }
                    dlg2.DevPath = setting.DevPath;
                    dlg2.CurrentSetting = setting;
                    dlg2.Images = imageList;
                    dlg2.CutPaths = CutPaths;
                    dlg2.PageTapLengths = dlg1.PageTapLengths;
                    dlg2.Show(this);
                }
                else if (UdpUtil.IsEnabled)
                {
                    // UDP route: the settings' device path is used as the printer IP, and the
                    // DevPath field is not updated.
                    frmUdpPrintCrt dlg2 = new frmUdpPrintCrt();
                    dlg2.DevIP = setting.DevPath;
                    dlg2.CurrentSetting = setting;
                    dlg2.Images = imageList;
                    dlg2.CutPaths = CutPaths;
                    dlg2.PageTapLengths = dlg1.PageTapLengths;
                    dlg2.ProgrammingLanguage = PrinterProgrammingLanguage;
                    dlg2.CodePage = CodePage;
                    // As on the OEM route, commands are attached only when a list was built.
                    if (PrinterProgrammingLanguage != HCreatePrintHelper.ProgrammingLanguage.HLP_CPCL)
                    {
                        dlg2.allPrintConfigs = prntcnMultiList;
                    }
                    dlg2.Show(this);
                }
                else if (!string.IsNullOrEmpty(SystemPrintDevice))
                {
                    try
                    {
                        // Windows printer route. Each image is printed Copy times in a row before
                        // the next one; with 2 images and Copy 2 the pages are A, A, B, B.
                        int copiesToPrint = setting.Copy;
                        int currentImageIndex = 0;
                        int currentCopyIndex = 0;
                        int printCount = imageList.Count * copiesToPrint;
                        PrintDocument printDoc = new PrintDocument();
                        printDoc.PrinterSettings.PrinterName = SystemPrintDevice;
                        printDoc.DocumentName = "Print Document";
                        // StandardPrintController prints without the printing-status dialog.
                        printDoc.PrintController = new StandardPrintController();
                        printDoc.PrintPage +=
                            (object sender1, PrintPageEventArgs e1) =>
                            {
                                Image image = imageList[currentImageIndex];
                                // Each image is stretched to the page's visible clip area,
                                // whatever its aspect ratio.
                                e1.Graphics.DrawImage(image, e1.Graphics.VisibleClipBounds);
                                // Once an image has had all its copies, the copy counter resets
                                // and the next image starts.
                                if (++currentCopyIndex >= copiesToPrint)
                                {
                                    currentCopyIndex = 0;
                                    if (++currentImageIndex >= imageList.Count)
                                    {
                                        // After the last image, the indices return to 0 and
                                        // HasMorePages is false, which ends the job.
                                        currentImageIndex = 0;
                                        e1.HasMorePages = false;
                                    }
                                    else
                                    {
                                        e1.HasMorePages = true;
                                    }
                                }
                                else
                                {
                                    e1.HasMorePages = true;
                                }
                            };
                        // Runs the PrintPage handler synchronously. Any exception while printing
                        // only shows a warning, and nothing is retried.
                        printDoc.Print();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("打印异常."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
            }
        }

        /// <summary>
        /// 打印已完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            tsbPrintedCnt.Visible = true;
            // The cast assumes the sender is a frmLibUsbPrintCrt; in this method the handler is
            // attached only to those dialogs. PrtCntEditText supplies the count shown.
            tsbPrintedCnt.Text = MultiLanguage.GetContorlText("已打印数量:") + ((frmLibUsbPrintCrt)sender).PrtCntEditText;//需要打印的数目，换成实际打印的数量
        }

        /// <summary>
        /// 空图片计数
        /// </summary>
        /// <param name="ls"></param>
        /// <returns></returns>
        private int EmptyCount(List<System.Drawing.Image> ls)
        {
            // Counts null entries by a linear scan. An empty list gives 0, and a null list throws
            // when enumerated.
            int result = 0;
            foreach (System.Drawing.Image i in ls)
            {
                if (i == null)
                {
                    result++;
                }
            }
            return result;
        }
    }
}
