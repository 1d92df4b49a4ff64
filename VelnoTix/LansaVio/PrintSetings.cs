/*
 * Edits print options for the active document, finds a matching USB printer, and opens the
 * print-progress dialog. The constructor sets the paper type and gap in the static
 * CurrentSettings, then LoadPrintSetting copies those settings into the controls. The Load handler
 * renders preview thumbnails, scans for devices and subscribes to USB changes. The page-range text
 * and radio handlers keep the start/end boxes consistent with the selected range mode. On Print,
 * SaveSettings writes the controls back into CurrentSettings, adding speed, device type and dot
 * width, and the dialog receives those settings with the rendered images.
 */
using Newtonsoft.Json;
using VelnoTix.DialogForms;
using VelnoTix.Properties;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelnoTix.LansaVio
{
    /// <summary>
    /// 打印设置面板
    /// </summary>
    public partial class PrintSetings : Vellevia.Forms.LansaVioUI.Forms.FrmBase
    {
        /// <summary>
        /// Static, so one instance is shared by every PrintSetings form for the life of the
        /// process; values saved on one print are loaded again the next time the form opens.
        /// </summary>
        public static PrintSettingsVO CurrentSettings = new PrintSettingsVO();
        /// <summary>
        /// Printer series that decides which device filter InitPrint applies and whether the
        /// T50-family rules are used; overwritten from the main form on Load and on every USB
        /// change.
        /// </summary>
        private PrinterSeries _currentPrinter = PrinterSeries.T50M;
        /// <summary>
        /// Paths of connected devices that matched the current printer series; an empty list makes
        /// the Print button do nothing.
        /// </summary>
        private List<string> DevPathList = new List<string>();//当前设备列表
        /// <summary>
        /// First matching device path, or empty when nothing matched; SaveSettings copies it into
        /// CurrentSettings.DevPath.
        /// </summary>
        private string _strDevPath = "";
        /// <summary>
        /// Page count of the project, cached once in LoadPrintSetting and used as the upper bound
        /// when the range boxes are reset.
        /// </summary>
        private int countPage = 0;
        /// <summary>
        /// One-based position of the selected page in the project's pages; it becomes 0 when the
        /// selection is not found, because IndexOf returns -1.
        /// </summary>
        private int currentPage = 0;
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PrintSetings()
        {
            // Must run first: every later step, including LoadPrintSetting, writes into the
            // designer-created controls.
            InitializeComponent();
            PageModelData pageModel = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel;
            // The page model stores its paper settings as JSON, and they are deserialized here to
            // read the paper type and die-cut gap.
            GeneralModel paperModel = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
            int pagetype = 1;//设置默认值
            // Maps the document's paper type to the numeric code used in PaperTypeSet: NB_Cloth
            // and BD_Cloth give 5, Black gives 2, and anything else gives 1.
            if (paperModel.PaperType == PaperType.NB_Cloth)
            {
                pagetype = 5; //黑标卡纸
            }
            else if (paperModel.PaperType == PaperType.BD_Cloth)
            {
                pagetype = 5; //黑标卡纸
            }
            else if (paperModel.PaperType == PaperType.Black)
            {
                pagetype = 2; //黑标
            }
            else
            {
                pagetype = 1; //间隙
            }
            // A nonzero user-level paper type wins over the document's value; 0 means unset. For
            // example, PCUserAction.PaperType 2 with an NB_Cloth document gives 2, not 5.
            CurrentSettings.PaperTypeSet = PCUserAction.PaperType == 0 ? pagetype : PCUserAction.PaperType;
            // Same rule for the gap: a nonzero PCUserAction.Gap wins, otherwise the document's
            // DieCutGap is used.
            CurrentSettings.Gap = PCUserAction.Gap == 0 ? paperModel.DieCutGap : PCUserAction.Gap;
            FontSizUtil fontSizUtil = new FontSizUtil();
            fontSizUtil.FontSizeFormStyle(this);
            // Double buffering and user painting are enabled before the controls are filled.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Runs after the paper type and gap are set, so the radios and gap slider show those
            // fresh values rather than the ones from the last save.
            this.LoadPrintSetting();
        }

        /// <summary>
        /// 加载打印机设置
        /// </summary>
        private void LoadPrintSetting()
        {
            // Detaches the range handlers so that checking radios and writing the range boxes
            // below does not start the handlers that would rewrite the same boxes. Removing a
            // delegate that was never attached is a no-op, which covers the TextChanged handlers
            // on the first call.
            radioCurrent.CheckedChangeEvent -= new EventHandler(radioCurrent_CheckedChangeEvent);
            radioAll.CheckedChangeEvent -= new EventHandler(radioCurrent_CheckedChangeEvent);
            radioRange.CheckedChangeEvent -= new EventHandler(radioCurrent_CheckedChangeEvent);
            textRangeLast.TextChanged -= new EventHandler(TextRangeLast_TextChanged);
            textRangeStart.TextChanged -= new EventHandler(TextRangeStart_TextChanged);
            // Reverse of the code mapping: 5 selects the black-mark card radio, 2 selects black
            // mark, and any other value selects gap.
            if (CurrentSettings.PaperTypeSet == 5)
            {
                radioBlackMark.Checked = true;
            }
            else if (CurrentSettings.PaperTypeSet == 2)
            {
                radioBlack.Checked = true;
            }
            else
            {
                radioDic.Checked = true;
            }
            // Pushes the remaining saved values into their controls; sliders take float values and
            // the copy box takes a decimal.
            trackBarPaperGap.Value = CurrentSettings.Gap;
            numPrintNum.Num = CurrentSettings.Copy;
            isOnebyOne.Checked = CurrentSettings.OneByOne;
            numPrintOffsetH.Value = CurrentSettings.HOffset;
            numPrintOffsetV.Value = CurrentSettings.VOffset;
            numNodu.Value = CurrentSettings.Deepness;
            // Cached here and not refreshed later, so the range handlers reset to the count taken
            // when the form was built.
            countPage = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count();
            //判断是否是Excel批量打印
            if (CurrentSettings.PageRange.Equals("*"))
            {
                // "*" is the value SaveSettings writes for all pages, so the boxes show 1 to the
                // page count and the all radio is selected.
                textRangeStart.InputText = "1";
                textRangeLast.InputText = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count().ToString(); ;
                radioAll.Checked = true;
            }
            else if (CurrentSettings.PageRange.Equals("#"))
            {
                // "#" is the value saved for the current page; the boxes still show the full span,
                // but the current-page radio is selected.
                textRangeStart.InputText = "1";
                textRangeLast.InputText = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count().ToString();
                radioCurrent.Checked = true;
            }
            else
            {
                // Any other saved range, such as "2-4", is not parsed back. Both boxes show the
                // selected page's one-based position instead (the third page gives "3"), and the
                // range radio is selected.
                textRangeLast.InputText = (Array.IndexOf(QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.ToArray(), QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SelectVO) + 1).ToString();
                textRangeStart.InputText = textRangeLast.InputText;
                radioRange.Checked = true;
            }
            // Computed in the same way as the else branch above, but always, so the current-page
            // handler has a target whatever range mode was loaded.
            currentPage = (Array.IndexOf(QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.ToArray(), QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SelectVO) + 1);
            // Reattached only after every control holds its loaded value, so user edits from now
            // on are checked against the range mode.
            textRangeLast.TextChanged += new EventHandler(TextRangeLast_TextChanged);
            textRangeStart.TextChanged += new EventHandler(TextRangeStart_TextChanged);
            radioCurrent.CheckedChangeEvent += new EventHandler(radioCurrent_CheckedChangeEvent);
            radioAll.CheckedChangeEvent += new EventHandler(radioCurrent_CheckedChangeEvent);
            radioRange.CheckedChangeEvent += new EventHandler(radioCurrent_CheckedChangeEvent);
        }

        /// <summary>
        /// 起始页修改事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextRangeStart_TextChanged(object sender, EventArgs e)
        {
            // With no active document there is no page list to check against, so edits are left as
            // typed.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            if (radioRange.Checked)
            {
                int end;
                int start;
                // Nothing changes unless both boxes parse as integers, so a box that is cleared
                // while typing keeps its partial text.
                if (int.TryParse(textRangeLast.InputText, out end) && int.TryParse(textRangeStart.InputText, out start))
                {
                    int lastPage = ValidationUtil.IntParse(textRangeLast.InputText);
                    int startPage = ValidationUtil.IntParse(textRangeStart.InputText);
                    // An end past the live page count, or an end before the start, resets the
                    // range to the full span. With 5 pages, start 3 and end 7 gives 1 and 5; start
                    // 4 and end 2 gives the same.
                    if ((lastPage > QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count()) || (lastPage < startPage))
                    {
                        textRangeStart.InputText = "1";
                        textRangeLast.InputText = countPage.ToString();
                    }
                }
            }
            else if (radioAll.Checked)
            {
                int end;
                int start;
                if (int.TryParse(textRangeLast.InputText, out end) && int.TryParse(textRangeStart.InputText, out start))
                {
                    // In all-pages mode any parsable edit is overwritten with 1 to the cached
                    // count, so the boxes cannot be changed.
                    textRangeStart.InputText = "1";
                    textRangeLast.InputText = countPage.ToString();
                }
            }
            else
            {
                int end;
                int start;
                if (int.TryParse(textRangeLast.InputText, out end) && int.TryParse(textRangeStart.InputText, out start))
                {
                    int lastPage = ValidationUtil.IntParse(textRangeLast.InputText);
                    int startPage = ValidationUtil.IntParse(textRangeStart.InputText);
                    // In current-page mode, if either box differs from currentPage, both are
                    // rewritten to it; with page 3 selected, typing 5 in either box puts 3 back in
                    // both.
                    if ((currentPage != lastPage) || (currentPage != startPage))
                    {
                        textRangeLast.InputText = currentPage.ToString();
                        textRangeStart.InputText = currentPage.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 结束页修改事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextRangeLast_TextChanged(object sender, EventArgs e)
        {
            // Same checks as the start-box handler, run when the end box changes, so an edit to
            // either box is validated the same way against the other.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            if (radioRange.Checked)
            {
                int end;
                int start;
                if (int.TryParse(textRangeLast.InputText, out end) && int.TryParse(textRangeStart.InputText, out start))
                {
                    int lastPage = ValidationUtil.IntParse(textRangeLast.InputText);
                    int startPage = ValidationUtil.IntParse(textRangeStart.InputText);
                    if ((lastPage > QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count()) || (lastPage < startPage))
                    {
                        textRangeStart.InputText = "1";
                        textRangeLast.InputText = countPage.ToString();
                    }
                }
            }
            else if (radioAll.Checked)
            {
                int end;
                int start;
                if (int.TryParse(textRangeLast.InputText, out end) && int.TryParse(textRangeStart.InputText, out start))
                {
                    textRangeStart.InputText = "1";
                    textRangeLast.InputText = countPage.ToString();
                }
            }
            else
            {
                int end;
                int start;
                if (int.TryParse(textRangeLast.InputText, out end) && int.TryParse(textRangeStart.InputText, out start))
                {
                    int lastPage = ValidationUtil.IntParse(textRangeLast.InputText);
                    int startPage = ValidationUtil.IntParse(textRangeStart.InputText);
                    if ((currentPage != lastPage) || (currentPage != startPage))
                    {
                        textRangeLast.InputText = currentPage.ToString();
                        textRangeStart.InputText = currentPage.ToString();
                    }
                }
            }
        }
        #endregion

        #region 多语言
        private void PrintSetings_Load(object sender, EventArgs e)
        {
            string msg;
            // Applies the default language to the form's control texts; the returned message is
            // not used.
            Vellevia.LibCore.Lansavio.MultiLanguage.LoadLanguage(this, Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage, out msg);
            //显示导出的图片列表
            if (QuavitixMainFrom.Instance.IsRFIDLabel)
            {
                // RFID labels lock the paper-type radios and gap slider; any other label unlocks
                // them.
                radioBlackMark.Enabled = radioBlack.Enabled = radioDic.Enabled = trackBarPaperGap.Enabled = false;
            }
            else
            {
                radioBlackMark.Enabled = radioBlack.Enabled = radioDic.Enabled = trackBarPaperGap.Enabled = true;
            }
            var printPreview = new PrintPreviewForm(QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO);
            // Builds the thumbnail images and captions, and reports whether the current range is
            // valid.
            var imglist = printPreview.BuildPrintSetImageList(out bool isValidate);
            if (!isValidate)
            {
                MessageBox.Show(
                    this,
                    MultiLanguage.GetContorlText("打印范围无效"),
                    MultiLanguage.GetContorlText("警告"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                // Returning here skips InitPrint and the USB subscription, so DevPathList stays
                // empty and the Print button will return at once.
                return;
            }

            var images = new List<Image>();
            var menu = new List<object>();
            // Splits each entry into the image list and a parallel list of localized captions,
            // keeping the same index for each.
            foreach (var img in imglist)
            {
                images.Add(img.Image);
                menu.Add(Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText(img.Num));
            }
            // Cleared first and assigned last, after the item type, width and captions are set.
            imageListView1.DataSources = null;
            imageListView1.ItemType = typeof(PrintPreviewPageItem);
            imageListView1.SetWidth = 240;
            imageListView1.Texts = menu;
            imageListView1.DataSources = images;
            // Takes the printer series chosen in the main form before scanning, because InitPrint
            // filters devices by it.
            _currentPrinter = QuavitixMainFrom.Instance._currentPrinter;
            InitPrint();
            // Rescans whenever the main form reports a USB change; labClose_Click removes this
            // handler.
            QuavitixMainFrom.Instance.WatcherUSB += RefreshDeviceName;
        }

        public void RefreshDeviceName()
        {
            // USB-change callback: rereads the selected series and rebuilds the device list and
            // label.
            _currentPrinter = QuavitixMainFrom.Instance._currentPrinter;
            InitPrint();
        }
        #endregion

        #region 打印设置Setting类
        /// <summary>
        /// 设置参数初始化
        /// </summary>
        private void SaveSettings()
        {
            // The copy count comes from a decimal and the gap from a float, and both casts to int
            // drop any fraction.
            CurrentSettings.Copy = (int)numPrintNum.Num;
            CurrentSettings.Gap = (int)trackBarPaperGap.Value;

            // Writes the same codes that the constructor produced: 5 for black-mark card, 2 for
            // black mark, 1 otherwise.
            if (radioBlackMark.Checked)
            {
                CurrentSettings.PaperTypeSet = 5;
            }
            else if (radioBlack.Checked)
            {
                CurrentSettings.PaperTypeSet = 2;
            }
            else
            {
                CurrentSettings.PaperTypeSet = 1;
            }
            CurrentSettings.OneByOne = isOnebyOne.Checked;
            CurrentSettings.HOffset = (int)numPrintOffsetH.Value;
            CurrentSettings.VOffset = (int)numPrintOffsetV.Value;
            CurrentSettings.Deepness = (int)numNodu.Value;
            // T50-family printers get a speed computed from the page content; every other series
            // uses a fixed 3.
            if (_currentPrinter == PrinterSeries.T50PRO || _currentPrinter == PrinterSeries.T50KM || _currentPrinter == PrinterSeries.T50 || _currentPrinter == PrinterSeries.T50M || _currentPrinter == PrinterSeries.T50M2)
            {
                CurrentSettings.Speed = GetT50Speed();
            }
            else
            {
                CurrentSettings.Speed = 3;
            }
            // Every print uses CutT50, whatever the printer series.
            CurrentSettings.CutType = CutType.CutT50;

            // All-pages mode stores "*", and ExcelPrintRange is cleared in this branch when the
            // series is T50-family or the range radio is unchecked.
            if (radioAll.Checked)
            {
                CurrentSettings.PageRange = "*";
                if (_currentPrinter == PrinterSeries.T50PRO || _currentPrinter == PrinterSeries.T50KM || _currentPrinter == PrinterSeries.T50 || _currentPrinter == PrinterSeries.T50M || _currentPrinter == PrinterSeries.T50M2)
                {
                    CurrentSettings.PageRange = "*";
                    CurrentSettings.ExcelPrintRange = "";
                }
                if (!radioRange.Checked)
                {
                    CurrentSettings.ExcelPrintRange = "";
                }
            }
            // These checks are separate ifs, not else-ifs, so when more than one radio reports
            // checked the later one wins: range over current over all.
            if (radioCurrent.Checked)
            {
                CurrentSettings.PageRange = "#";
            }
            if (radioRange.Checked)
            {
                // Stored as "start-end" from the raw box texts, for example "2" and "4" give
                // "2-4".
                CurrentSettings.PageRange = textRangeStart.InputText + "-" + textRangeLast.InputText;
            }
            CurrentSettings.DevPath = _strDevPath;
            // The device type code is read from the chosen path; with no device the path is empty.
            CurrentSettings.DevType = UsbCtrlFunc.GetDevType(_strDevPath);            
            // Sets the maximum dot value from the device type code; each listed group gets a fixed
            // width.
            switch (CurrentSettings.DevType)
            {
                case 8241:
                case 8248:
                case 8288:
                case 8289:
                case 13056:
                    CurrentSettings.MaxDotValue = 672;
                    break;
                case 8292:
                    CurrentSettings.MaxDotValue = 384;
                    break;
                case 8293:
                case 8294:
                    CurrentSettings.MaxDotValue = 576;
                    break;
                case 5125:
                case 8259:
                case 8280:
                    CurrentSettings.MaxDotValue = 80;
                    break;
                case 8250:
                case 8251:
                case 8256:
                case 8257:
                case 8258:
                case 8261:
                case 8263:
                case 8272:
                case 8273:
                case 8274:
                case 8275:
                    CurrentSettings.MaxDotValue = 160;
                    break;
                case 8277:
                    CurrentSettings.MaxDotValue = 160;
                    break;
                case 8233:
                case 8235:
                    CurrentSettings.MaxDotValue = 96;
                    break;
                case 8336:
                case 8338:
                case 8339:
                    CurrentSettings.MaxDotValue = 80;
                    break;
                case 8337:
                case 8340:
                    CurrentSettings.MaxDotValue = 176;
                    break;
                case 8341:
                    CurrentSettings.MaxDotValue = 192;
                    break;
                case 8344:
                    CurrentSettings.MaxDotValue = 288;
                    break;
                case 8236:
                case 8238:
                case 8239:
                case 8290:
                case 8291:
                case 8325:
                case 8326:
                case 8327:
                case 8329:
                case 12548:
                    CurrentSettings.MaxDotValue = 144;
                    break;
                case 8246:
                    CurrentSettings.MaxDotValue = 1824;
                    break;
                case 8320:
                    CurrentSettings.MaxDotValue = 2432;
                    break;
                case 8228:
                case 8229:
                case 8230:
                case 8242:
                case 8243:
                case 8244:
                case 8245:
                case 8247:
                case 12547:
                    CurrentSettings.MaxDotValue = 672;
                    break;
                // Unlisted codes, including an empty-path result, get 672, the same as the first
                // group.
                default:
                    CurrentSettings.MaxDotValue = 672;
                    break;
            }
            // Attaches the active drawing area's paper and page models, so the dialog gets the
            // layout current at click time.
            var drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            CurrentSettings.PaperModel = drawArea.PageBackground.Model;
            CurrentSettings.PageModel = drawArea.PageModel;
        }

        private int GetT50Speed()
        {
            // Starts at 60, and any element that needs slower printing lowers it to 20; the result
            // is always one of these two values.
            int speed = 60;//默认是60，需要根据算法逻辑处理

            // With no active document or drawing area the default 60 is returned.
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null && QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea != null)
            {
                List<DrawObject> drawObjects = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items;
                foreach (DrawObject drawObject in drawObjects)
                {
                    // Reverse-colour and barcode elements both cap the speed at 20; the loop keeps
                    // going, but the value cannot drop further.
                    if (drawObject is DrawReverseColor)
                    {
                        speed = Math.Min(20, speed);
                    }
                    else if (drawObject is DrawBarCode)
                    {
                        speed = Math.Min(20, speed);
                    }
                    else if (drawObject is DrawImage)
                    {
                        // Images are scaled to their bounds before the colour test, so the test
                        // sees the printed size; a null image is skipped.
                        Bitmap bitmap = (Bitmap)((DrawImage)drawObject).Image;
                        if (bitmap != null)
                        {
                            bitmap = UICommonUtil.ZoomPicture(bitmap, (int)drawObject.Bounds.Width, (int)drawObject.Bounds.Height);
                            if (UICommonUtil.IsRGBColorImage(bitmap))
                            {
                                speed = Math.Min(20, speed);
                                // A colour image sets the final value of 20, so the scan stops
                                // early.
                                break;
                            }
                        }
                    }
                }
            }
            return speed;

        }
        #endregion

        #region 初始化设备
        /// <summary>
        ///  初始化设备,获取可连接设备列表
        /// </summary>
        private void InitPrint()
        {
            // Clears the previous scan so that a refresh after a USB change holds only devices
            // present now.
            DevPathList.Clear();
            _strDevPath = "";
            // HID devices are tried first; the plain USB list is used only when the HID list is
            // null or empty.
            List<string> devPaths = HidUsbCtrlFunc.GetDevPaths();
            if (devPaths == null || devPaths.Count == 0)
            {
                devPaths = UsbCtrlFunc.GetDevPaths();
            }

            // Each path is kept only if its type matches the selected series. Every match
            // overwrites the label and button text, so the label names the last match, while the
            // first match becomes the active path. Devices that match nothing leave the label and
            // button as they were.
            if (devPaths.Count > 0)
            {

                foreach (var item in devPaths)
                {
                    if (_currentPrinter == PrinterSeries.LCP)
                    {
                        if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.LP)
                    {
                        if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.MP)
                    {
                        if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.SP)
                    {
                        if (UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.TP)
                    {
                        if (UsbCtrlFunc.IsTP(UsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.TP2000)
                    {
                        if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.T50PRO || _currentPrinter == PrinterSeries.T50KM || _currentPrinter == PrinterSeries.T50 || _currentPrinter == PrinterSeries.T50M || _currentPrinter == PrinterSeries.T50M2)
                    {
                        // Only the T50 family also recolours the Print button to the blue fill
                        // with white text; other series change only its text.
                        if (HidUsbCtrlFunc.IsT5080(HidUsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = HidUsbCtrlFunc.GetDevName(item);
                            btnPrint.FillColor = Color.FromArgb(0x08, 0x66, 0xde);
                            btnPrint.BtnForeColor = Color.White;
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.MP50_200)
                    {
                        if (HidUsbCtrlFunc.IsMP50_DPI_200(HidUsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.MP50_300)
                    {
                        if (HidUsbCtrlFunc.IsMP50_DPI_300(HidUsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.G_200)
                    {
                        if (HidUsbCtrlFunc.IsG_DPI_200(HidUsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    else if (_currentPrinter == PrinterSeries.G_300)
                    {
                        if (HidUsbCtrlFunc.IsG_DPI_300(HidUsbCtrlFunc.GetDevType(item)))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                }
                // The first matched path is the one that SaveSettings and the print dialog will
                // use.
                if (DevPathList.Count > 0)
                {
                    _strDevPath = DevPathList[0];
                }

            }
            else
            {
                // Reached only when neither the HID nor the USB list had any path; OEM devices of
                // the TP, BP106 and BP108 types are accepted.
                devPaths = OEMUsbCtrlFunc.GetDevPaths();
                if (devPaths.Count > 0)
                {
                    foreach (var item in devPaths)
                    {
                        if (OEMUsbCtrlFunc.IsTP(OEMUsbCtrlFunc.GetDevType(item))
                            || (OEMUsbCtrlFunc.IsBP106(OEMUsbCtrlFunc.GetDevType(item)))
                            || (OEMUsbCtrlFunc.IsBP108(OEMUsbCtrlFunc.GetDevType(item))))
                        {
                            labDeviceName.Text = UsbCtrlFunc.GetDevName(item);
                            btnPrint.BtnText = MultiLanguage.GetContorlText("打印");
                            DevPathList.Add(item);
                        }
                    }
                    if (DevPathList.Count > 0)
                    {
                        _strDevPath = DevPathList[0];
                    }
                }
                else
                {
                    // The label reads not connected only when all three scans found no paths at
                    // all.
                    labDeviceName.Text = MultiLanguage.GetContorlText("未连接");
                }
            }

        }
        #endregion


        #region btnExt1_BtnClick
        /// <summary>
        /// 打印按钮点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExt1_BtnClick(object sender, EventArgs e)
        {
            // Without a matched device the click is ignored silently, and settings are not saved.
            if (DevPathList == null || DevPathList.Count <= 0)
            {
                return;
            }
            #region 保存设置
            // Controls are written into CurrentSettings before the print images are built and
            // before the dialog receives them.
            this.SaveSettings();
            #endregion

            #region 获取打印图片
            var printPreview = new PrintPreviewForm(QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO);
            // Builds the full-size print images; an invalid range shows a two-second tip and
            // stops.
            var images = printPreview.BuildPrintImageList(out bool isValidate);
            if (!isValidate)
            {
                Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(
                    LansaVio.QuavitixMainFrom.Instance,
                    Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("打印范围无效"),
                    2000);
                return;
            }
            // A valid range that yields no images also stops, with its own tip.
            if (images.Count == 0)
            {
                Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(
                    LansaVio.QuavitixMainFrom.Instance,
                    Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("没有可以打印的内容"),
                    2000);
                return;
            }
            #endregion

            #region 弹出打印输入框
            //弹出打印进度框
            ktfrmPrintCrt frm = new ktfrmPrintCrt(CurrentSettings.DevPath);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.IsShowMaskDialog = true;
            frm.IsFullSize = false;
            // T50-family printers must pass the dialog's label check before printing; a failure
            // shows a tip and the dialog is never shown.
            if (_currentPrinter == PrinterSeries.T50PRO || _currentPrinter == PrinterSeries.T50KM || _currentPrinter == PrinterSeries.T50 || _currentPrinter == PrinterSeries.T50M || _currentPrinter == PrinterSeries.T50M2)
            {
                if (!frm.AntiLabelValid())
                {
                    Vellevia.Forms.LansaVioUI.Forms.FrmTips.ShowTips(
                    LansaVio.QuavitixMainFrom.Instance,
                    Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("请使用官方原厂标签"),
                    2000);
                    return;

                }
            }
            // The dialog receives the shared settings object itself, together with the images and
            // per-page tape lengths from the same preview build.
            frm.CurrentSetting = CurrentSettings;
            frm.Images = images;
            frm.PageTapLengths = printPreview.PageTapLengths;
            // Modal, so the settings form waits until printing finishes or the dialog is closed.
            frm.ShowDialog(this);
            #endregion
        }
        #endregion

        private void numNodu_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void numNodu_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void numPrintOffsetH_ValueChanged(object sender, EventArgs e)
        {

            // A nonzero horizontal offset turns its readout blue, and 0 turns it grey again; the
            // slider runs from -48 to 48 in the designer.
            if (numPrintOffsetH.Value != 0)
            {
                labelHAuto.ForeColor = Color.FromArgb(8, 102, 222);
            }
            else
            {
                labelHAuto.ForeColor = Color.FromArgb(203, 203, 203);
            }
            labelHAuto.Text = numPrintOffsetH.Value.ToString();
        }

        private void numPrintOffsetV_ValueChanged(object sender, EventArgs e)
        {
            // Same readout rule for the vertical offset: blue when nonzero, grey at 0.
            if (numPrintOffsetV.Value != 0)
            {
                labelVAuto.ForeColor = Color.FromArgb(8, 102, 222);
            }
            else
            {
                labelVAuto.ForeColor = Color.FromArgb(203, 203, 203);
            }
            labelVAuto.Text = numPrintOffsetV.Value.ToString();
        }
            
        /// <summary>
        /// 关闭按钮点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labClose_Click(object sender, EventArgs e)
        {
            // Detaches the USB callback before closing so that later device changes do not rescan
            // this form.
            QuavitixMainFrom.Instance.WatcherUSB -= RefreshDeviceName;
            this.Close();
        }

        private void btnOffsetHMin_BtnClick(object sender, EventArgs e)
        {
            // The arrow buttons step the offset slider by one unit; any limit comes from the
            // slider's own bounds.
            numPrintOffsetH.Value -= 1;
        }

        private void btnOffsetVMin_BtnClick(object sender, EventArgs e)
        {
            numPrintOffsetV.Value -= 1;
        }

        private void btnOffsetHMax_BtnClick(object sender, EventArgs e)
        {
            numPrintOffsetH.Value += 1;
        }

        private void btnOffsetVMax_BtnClick(object sender, EventArgs e)
        {
            numPrintOffsetV.Value += 1;
        }

        private void panTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Acts only on a single left-button press on the title panel: capture is released
            // first, then the message is sent to this form's handle.
            if (e.Clicks == 1)
            {
                if (e.Button == MouseButtons.Left)
                {
                    ReleaseCapture();
                    SendMessage(this.Handle, 0xA1, 0x2, 0);
                }
            }
        }

        /// <summary>
        /// Win32 imports used only by the title-panel mouse handler.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 单选框选中状况改改事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioCurrent_CheckedChangeEvent(object sender, EventArgs e)
        {
            if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            // Range and all-pages modes both reset the boxes to 1 and the live page count, so
            // choosing range starts from the full span; current-page mode puts the selected page
            // in both boxes.
            if (radioRange.Checked)
            {
                textRangeStart.InputText = "1";
                textRangeLast.InputText = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count().ToString(); ;
            }
            else if (radioAll.Checked)
            {
                textRangeStart.InputText = "1";
                textRangeLast.InputText = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Count().ToString(); ;
            }
            else
            {
                // The selected page's position is recomputed live, so a missing selection gives
                // "0" in both boxes.
                textRangeLast.InputText = (Array.IndexOf(QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.ToArray(), QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SelectVO) + 1).ToString();
                textRangeStart.InputText = textRangeLast.InputText;
            }
        }

        private void numNodu_ValueChanged(object sender, EventArgs e)
        {

            // Shows the density value, blue when nonzero; the slider's designer range is 1 to 9.
            if (numNodu.Value != 0)
            {
                labelNoduAuto.ForeColor = Color.FromArgb(8, 102, 222);
            }
            else
            {
                labelNoduAuto.ForeColor = Color.FromArgb(203, 203, 203);
            }
            labelNoduAuto.Text = numNodu.Value.ToString();
        }

        private void trackBarPaperGap_ValueChanged(object sender, EventArgs e)
        {

            // Shows the paper gap, blue when nonzero; the slider's designer range is 1 to 25, and
            // SaveSettings saves the value truncated to int.
            if (trackBarPaperGap.Value != 0)
            {
                labelPaperGapAuto.ForeColor = Color.FromArgb(8, 102, 222);
            }
            else
            {
                labelPaperGapAuto.ForeColor = Color.FromArgb(203, 203, 203);
            }
            labelPaperGapAuto.Text = trackBarPaperGap.Value.ToString();
        }
    }
}
