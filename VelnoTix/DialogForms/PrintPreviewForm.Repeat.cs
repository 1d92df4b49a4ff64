/*
 * A print preview dialog that rebuilds one project page at a time from its serialized draw items,
 * binds Excel row data and serial numbers to a sub-page index, and paints the result on a
 * scrollable board. LoadPage deserializes the items of _projectVO.Pages[_pageIndex] into
 * _currentPageGraphics, sizes the draw area and invalidates it so DrawArea_Paint draws them. The
 * navigation buttons move first through the sub-pages of the current page (_dbPageIndex up to
 * _dbPageCount) and only then to other pages, reloading after each step. The printing part turns
 * the page range setting into zero-based page indexes, builds images and cut paths, and hands them
 * to a device-specific print form chosen by the selected device path.
 */
using VelnoTix.LansaVio;
using VelnoTix.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Forms;
using Vellevia.Utils;
using Vellevia.UsbDev;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Both rectangles are recomputed by CalBounds at the start of every paint: paperBounds is
        /// filled white and paperAvailableBounds limits where items may draw.
        /// </summary>
        private Rectangle paperAvailableBounds;
        private Rectangle paperBounds;

        /// <summary>
        /// Zero-based index into _projectVO.Pages of the page on screen; the status label shows it
        /// plus one.
        /// </summary>
        private int _pageIndex = 0;
        /// <summary>
        /// Also used as the serial-number index, and reset to 0 by every navigation step that
        /// changes page.
        /// </summary>
        private int _dbPageIndex = 0;//每页excel打印具体行下标
        /// <summary>
        /// Number of sub-pages of the current page; 1 means the page has a single view. LoadPage
        /// raises it from Excel-bound items or serial numbers, and the navigation handlers set it
        /// back to 1 before changing page so the next page computes its own count.
        /// </summary>
        private int _dbPageCount = 1;
        private int _currentPageIndex = 0;

        private ProjectVO _projectVO;
        /// <summary>
        /// Both properties return the backing lists themselves, so callers read and change the same
        /// instances this form uses.
        /// </summary>
        public List<float> PageTapLengths => _pageTapLengths;
        public List<int> PageColors => _pageColors;
        /// <summary>
        /// Per-page lengths in the same order as _projectVO.Pages, indexed by _pageIndex and
        /// multiplied by the project DPI to get the paper width in pixels.
        /// </summary>
        private List<float> _pageTapLengths = new List<float>();
        private List<int> _pageColors = new List<int>();

        private int GCCollectNum = 0;

        private ToolStrip toolStrip1;
        private ToolStripButton tsbZoomIn;
        private ToolStripComboBox cbbZoom;
        private ToolStripButton tsbZoomOut;
        private ToolStripButton tsbFirst;
        private ToolStripButton tsbPre;
        private ToolStripButton tsbNext;
        private ToolStripButton tsbLast;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbPrint;
        private ToolStripButton tsbPrintSettings;
        private PaintBoard paintBoard;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel pageInfoLabel;
        private ToolStripButton tsbClose;
        private IContainer components = null;

        /// <summary>
        /// Reads the printer from whichever main form singleton matches the running package name.
        /// </summary>
        public PrinterSeries CurrentPrinter
        {
            get
            {
                if (ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
                {
                    return QuavitixMainFrom.Instance._currentPrinter;
                }
                else return MainForm.Instance._currentPrinter;
            }
        }
        /// <summary>
        /// Wires the board's paint event to DrawArea_Paint; page content is not loaded here but in
        /// the Load handler.
        /// </summary>
        public PrintPreviewForm(ProjectVO projectVO)
        {
            InitializeComponent();
            _projectVO = projectVO;
            _currentPageIndex = projectVO.OpenedPageIndex;
            // Must be filled before LoadPage or InitDrawAreaSize run, since both index this list
            // by _pageIndex.
            _pageTapLengths.AddRange(_projectVO.Pages.Select(g => g.PageLength));
            this.toolStrip1.Renderer = RendererHelper.ToolStripBorderRenderer;
            this.paintBoard.ShowRule = true;
            this.paintBoard.DrawArea.Paint += DrawArea_Paint;
            this.paintBoard.DrawArea.PrinterSerie = projectVO.PrinterSerie;
            paintBoard.EnabeScroll();
            // For this package the window icon is loaded from hlIco.ico in the startup folder and
            // the title is replaced.
            if (ShareMemery.PackageName_HandylabelsEditor.Equals(ShareMemery.PackageName))
            {
                System.Drawing.Icon ic = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + "\\hlIco.ico");
                this.Icon = ic;
                this.Text = "TagBots Editor";
            }

        }
        private Dictionary<int, object> TempDrawObjDic = new Dictionary<int, object>();
        private Dictionary<int, object> TempDrawTextObjDic = new Dictionary<int, object>();
        private Dictionary<int, object> TempDrawBarCodeObjDic = new Dictionary<int, object>();
        /// <summary>
        /// TypeNameHandling.All lets the type name stored in each item's JSON pick the concrete
        /// DrawObject subclass, with type names resolved through DrawItemBinder; LoadPage builds an
        /// equal local copy of these settings.
        /// </summary>
        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.All,
            SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder()
        };
        /// <summary>
        /// Objects of the page on screen, rebuilt by LoadPage and read by DrawArea_Paint and the
        /// lookup helpers below.
        /// </summary>
        List<DrawObject> _currentPageGraphics = new List<DrawObject>();
        /// <summary>
        /// Starts at the page that was open in the editor, then sets the zoom to the fourth entry
        /// and applies the current language to the controls.
        /// </summary>
        private void PrintPreviewForm_Load(object sender, EventArgs e)
        {
            _pageIndex = _projectVO.OpenedPageIndex;
            LoadPage();

            cbbZoom.SelectedIndex = 3;
            string error;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out error);
        }

        private void paintBoard_Resize(object sender, EventArgs e)
        {
            InitDrawAreaSize();
        }

        /// <summary>
        /// Copies the page setup from the active document of whichever main form exists, so one of
        /// them must have an activated document. Width and height are the tape length or paper
        /// height multiplied by the label count along that axis, minus the gaps between labels, all
        /// in pixels through DPI.
        /// </summary>
        private void InitDrawAreaSize()
        {
            var drawArea = new DrawArea();
            if (MainForm.Instance != null)
            {
                drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            }
            else
            {
                drawArea = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea;
            }

            var orignalPaperBounds = drawArea.PageBackground.PaperBounds;
            // The background is cloned so that overriding PaperWidth below does not change the
            // editor's own page.
            this.paintBoard.DrawArea.PageBackground = drawArea.PageBackground.Clone();
            this.paintBoard.DrawArea.PageModel = drawArea.PageModel;
            this.paintBoard.DrawArea.PageBackground.PaperWidth = (int)((_pageTapLengths[_pageIndex]) * _projectVO.DPI);
            if (paintBoard.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
            {
                // Example: length 50, DPI 8, HCount 2, HSpace 2 gives 400 × 2 − 1 × 2 × 8 = 784
                // pixels. The length is truncated to int before it is multiplied by the count.
                paintBoard.DrawArea.Width = (int)(_pageTapLengths[_pageIndex] * _projectVO.DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * (paintBoard.DrawArea.PageBackground.Model.HSpace) * _projectVO.DPI);
                paintBoard.DrawArea.Height = orignalPaperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * (paintBoard.DrawArea.PageBackground.Model.VSpace) * _projectVO.DPI);
            }
            else
            {
                // In vertical orientation the two formulas swap axes: the paper-height formula
                // sets the width and the tape-length formula sets the height.
                paintBoard.DrawArea.Width = orignalPaperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * (paintBoard.DrawArea.PageBackground.Model.VSpace) * _projectVO.DPI);
                paintBoard.DrawArea.Height = (int)(_pageTapLengths[_pageIndex] * _projectVO.DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * (paintBoard.DrawArea.PageBackground.Model.HSpace) * _projectVO.DPI);

            }


            this.paintBoard.DrawArea.PageAutoSize = drawArea.PageAutoSize;

            paintBoard.DPI = this._projectVO.DPI;
            paintBoard.DrawArea.IsPrintPreview = true;

            // Caps the area at its parent's size; PaperWidth keeps the full length.
            if (paintBoard.DrawArea.Width > paintBoard.DrawArea.Parent.Width) paintBoard.DrawArea.Width = paintBoard.DrawArea.Parent.Width;
            if (paintBoard.DrawArea.Height > paintBoard.DrawArea.Parent.Height) paintBoard.DrawArea.Height = paintBoard.DrawArea.Parent.Height;
        }

        /// <summary>
        /// Paints the paper, clips to the printable area, then draws every object of the current
        /// page in list order.
        /// </summary>
        private void DrawArea_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            CalBounds();

            g.FillRectangle(Brushes.White, paperBounds);

            // With alternate fill the overlap of the two rectangles is left out, so the region is
            // the client area outside paperAvailableBounds; excluding it keeps all later drawing
            // inside the printable area.
            GraphicsPath path = new GraphicsPath(FillMode.Alternate);
            path.AddRectangle(paintBoard.DrawArea.ClientRectangle);
            path.AddRectangle(paperAvailableBounds);
            Region rg = new Region(path);
            g.ExcludeClip(rg);

            foreach (DrawObject gra in _currentPageGraphics)
            {
                // A barcode's cached image is cleared and rebuilt on every paint so it shows the
                // data bound for the current sub-page.
                if (gra is DrawBarCode)
                {
                    (gra as DrawBarCode)._tmpImage = null;
                    (gra as DrawBarCode).InitBitmap();
                    gra.DrawPreview(g);
                    continue;
                }
                gra.DrawPreview(g);
            }
        }

        /// <summary>
        /// Returns the serial number object with the largest SNCount; on a tie the first one found
        /// is kept, and null is returned when the page has none.
        /// </summary>
        private DrawSerialNumber GetDrawSerialNumber()
        {
            DrawSerialNumber drawSerialNumber = null;
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                DrawSerialNumber drawSerialNumberTemp = drawObject as DrawSerialNumber;
                if (drawSerialNumberTemp != null)
                {
                    if (drawSerialNumber == null || drawSerialNumber.SNCount < drawSerialNumberTemp.SNCount)
                    {
                        drawSerialNumber = drawSerialNumberTemp;
                    }
                }
            }
            return drawSerialNumber;
        }
        /// <summary>
        /// Returns the first barcode whose Count is above 1, or null.
        /// </summary>
        private DrawBarCode GetDrawDrawBarCode()
        {
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawBarCode && ((DrawBarCode)drawObject).Count > 1) return drawObject as DrawBarCode;
            }
            return null;
        }
        /// <summary>
        /// Returns the first RFID object bound to Excel data, or null.
        /// </summary>
        private DrawRfid GetDrawRfid()
        {
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawRfid && (drawObject as DrawRfid).IsBdExcel) return drawObject as DrawRfid;
            }
            return null;
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows the page position only, e.g. "1/3" for _pageIndex 0 of three pages; the sub-page
        /// index is not included.
        /// </summary>
        private void UpdatePageInfo()
        {
            string pgInfo = string.Format("{0}/{1}", _pageIndex + 1, _projectVO.Pages.Count);
            this.pageInfoLabel.Text = pgInfo;
        }

        /// <summary>
        /// First and Previous are disabled only on page 0 at sub-page 0, and Next and Last only on
        /// the last page at its last sub-page. Example: two pages, _pageIndex 1, _dbPageCount 5,
        /// _dbPageIndex 4 disables Next and Last.
        /// </summary>
        private void UpdateButtonStates()
        {
            tsbFirst.Enabled = true;
            tsbPre.Enabled = true;
            tsbLast.Enabled = true;
            tsbNext.Enabled = true;
            if (_pageIndex <= 0 && _dbPageIndex == 0)
            {
                tsbFirst.Enabled = false;
                tsbPre.Enabled = false;
            }

            if (_pageIndex >= _projectVO.Pages.Count - 1 && _dbPageCount - 1 == _dbPageIndex)
            {
                tsbLast.Enabled = false;
                tsbNext.Enabled = false;
            }
        }

        /// <summary>
        /// Changes the page but keeps _dbPageIndex and _dbPageCount as they are.
        /// </summary>
        private void LoadPage(int pageIndex)
        {
            _pageIndex = pageIndex;
            LoadPage();
        }

        /// <summary>
        /// Any exception while loading is caught and discarded, so the board keeps whatever was
        /// built before the failure and the label and buttons are not updated.
        /// </summary>
        private void LoadPage()
        {
            try
            {

                // _pageIndex must be a valid page index; the list is cleared before the new items
                // are added.
                PageVO pageVO = _projectVO.Pages[_pageIndex];
                _currentPageGraphics.Clear();



                //图形列表
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.TypeNameHandling = TypeNameHandling.All;
                jsonSerializerSettings.SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder();
                foreach (DrawItemVO drawItemVO in pageVO.Items)
                {
                    // Each item is deserialized again on every load, so bindings from the previous
                    // sub-page never carry over.
                    DrawObject obj = (DrawObject)JsonConvert.DeserializeObject(drawItemVO.Json, jsonSerializerSettings);
                    obj.ApplyChanged();
                    if (obj is DrawText)
                    {
                        if (obj.IsBdExcel)
                        {
                            // The row count comes from the shared Excel data, which must be loaded
                            // when any item of the page is Excel-bound.
                            this._dbPageCount = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                            obj.RowIndex = _dbPageIndex;
                            obj.BindDbData(pageVO.IncludeTitle);
                        }

                    }
                    if (obj is DrawBarCode)
                    {
                        if (obj.IsBdExcel)
                        {
                            this._dbPageCount = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                            obj.RowIndex = _dbPageIndex;
                            obj.BindDbData(pageVO.IncludeTitle);
                            _currentPageGraphics.Add(obj);//添加到绘制列表
                        }
                    }
                    if (obj is DrawSerialNumber)
                    {
                        DrawSerialNumber ds = obj as DrawSerialNumber;
                        // Excel-bound items assign the row count outright while serial numbers
                        // only raise it, so the result depends on item order: SNCount 20 followed
                        // by a bound text with 10 rows leaves 10.
                        _dbPageCount = ds.SNCount > this._dbPageCount ? ds.SNCount : this._dbPageCount;

                        ds.SNIndex = _dbPageIndex;
                        ds.BuildText();
                        obj = ds;
                    }
                    _currentPageGraphics.Add(obj); //添加到绘制列表
                }
                // The list is complete before the area is set up and invalidated, because the
                // repaint draws straight from _currentPageGraphics.
                paintBoard.DrawArea.InitByPageVO(pageVO);

                InitDrawAreaSize();
                this.paintBoard.DrawArea.BuildPageBackground();

                this.paintBoard.DrawArea.Invalidate();
                UpdatePageInfo();
                UpdateButtonStates();
            }
            catch (Exception)
            {

            }



        }

        /// <summary>
        /// On page 0 at a later sub-page this goes back to sub-page 0; otherwise it returns to page
        /// 0 and resets the sub-page state.
        /// </summary>
        private void tsbFirst_Click(object sender, EventArgs e)
        {
            if (this._pageIndex == 0 && this._dbPageIndex != 0)
            {
                this._dbPageIndex = 0;
            }
            else
            {
                this._dbPageCount = 1;
                this._dbPageIndex = 0;
                this._pageIndex = 0;
            }


            this.LoadPage();
        }

        /// <summary>
        /// Steps back one sub-page; from sub-page 0 it moves to the previous page's sub-page 0, not
        /// its last one. Example: page 2, sub-page 0 leads to page 1, sub-page 0.
        /// </summary>
        private void tsbPre_Click(object sender, EventArgs e)
        {
            if (this._dbPageIndex != 0)
            {
                this._dbPageIndex--;
            }
            else
            {
                this._dbPageCount = 1;
                this._dbPageIndex = 0;
                this._pageIndex--;
            }
            if (this._pageIndex < 0) this._pageIndex = 0;
            this.LoadPage();
        }

        /// <summary>
        /// Steps forward one sub-page until the last, then moves to sub-page 0 of the next page.
        /// Example: _dbPageCount 3 and _dbPageIndex 2 lead to the next page at index 0; the page
        /// index is capped at the last page.
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (this._dbPageCount - 1 != this._dbPageIndex)
            {
                this._dbPageIndex++;
            }
            else
            {
                this._dbPageCount = 1;
                this._dbPageIndex = 0;
                this._pageIndex++;
            }
            if (this._pageIndex >= _projectVO.Pages.Count - 1) this._pageIndex = _projectVO.Pages.Count - 1;
            this.LoadPage();
        }

        /// <summary>
        /// From any other page this lands on sub-page 0 of the last page, because its sub-page
        /// count is only known after loading; a second click then jumps to that page's last
        /// sub-page.
        /// </summary>
        private void tsbLast_Click(object sender, EventArgs e)
        {
            if (this._pageIndex == this._projectVO.Pages.Count - 1 && this._dbPageCount - 1 != this._dbPageIndex)
            {
                this._dbPageIndex = this._dbPageCount - 1;
            }
            else
            {
                this._dbPageCount = 1;
                this._dbPageIndex = 0;
                this._pageIndex = this._projectVO.Pages.Count - 1;

            }
            this.LoadPage();



        }

        /// <summary>
        /// The preview is closed first, then the main form's print handler runs with the same
        /// arguments.
        /// </summary>
        public void tsbPrint_Click(object sender, EventArgs e)
        {
            this.Close();
            //执行打印
            MainForm.Instance.tsmPrint_Click(sender, e);
        }
        /// <summary>
        /// Checks the page range, builds print images and cut paths, then hands them to the form
        /// for the selected device. If the range is invalid, empty or beyond the last page, or no
        /// image is produced, a message is shown and nothing is sent.
        /// </summary>
        private void DoPrint()
        {
            PrintSettingsVO printSettingsVO = PrintSettingsForm.CurrentSettings;
            bool isPageRanges;
            List<int> pageRanges = GetPrintPageRange(out isPageRanges);
            if (!isPageRanges)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效。"));
                return;
            }
            if (pageRanges.Count == 0)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请输入正确打印范围。"));
                return;
            }
            foreach (int page in pageRanges)
            {
                if (page > this._projectVO.Pages.Count - 1)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("请输入正确打印范围。"));
                    return;
                }
            }
            #region 生成打印图片序列
            bool flag_one_page_one_dev = false;
            var images = BuildPrintImageList(out flag_one_page_one_dev);

            List<GraphicsPath> cutPaths = BuildGraphicsPathList();
            #endregion
            if (images.Count == 0)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // For this device type the cut paths are passed as well, and the print button stays
            // disabled after the form opens.
            if (printSettingsVO.DevType == 8246)
            {
                frmPrintCrt usbCmPrint = new frmPrintCrt();
                usbCmPrint.DevPath = printSettingsVO.DevPath;

                this.tsbPrint.Enabled = false;

                int cutterType = (int)printSettingsVO.CutType;
                PTDatas ptDatas = new PTDatas();
                ptDatas.Method = printSettingsVO.Option.Method;
                ptDatas.CutPrintableArea = printSettingsVO.Option.CutPrintableArea;
                ptDatas.CutPerPage = printSettingsVO.Option.CutPerPage;
                ptDatas.CutterOffset = printSettingsVO.Option.CutterOffset;
                ptDatas.HalfCutDeepness = printSettingsVO.Option.HalfCutDeepness;
                ptDatas.PageIndexs.AddRange(pageRanges.ToArray());
                PageSetupInfo pageSetupInfo = new PageSetupInfo();
                pageSetupInfo.PageDirection = true;
                pageSetupInfo.AutoLength = false;
                pageSetupInfo.PageMargin = new PageMarginDatas(10.00f, 10.00f, 11.00f, 11.00f);
                pageSetupInfo.PageSize = new PageSizeDatas("name", printSettingsVO.PaperModel.Width, printSettingsVO.PaperModel.Height);

                usbCmPrint.DevPath = printSettingsVO.DevPath;
                usbCmPrint.CurrentSetting = printSettingsVO;
                usbCmPrint.Images = images;
                usbCmPrint.PageTapLengths = _pageTapLengths;
                usbCmPrint.CutPaths = cutPaths;
                usbCmPrint.Show(this.FindForm());
                return;
            }

            // The device path is matched against the HID, OEM and plain USB device lists in that
            // order; the first match wins, and if none matches nothing is printed.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(printSettingsVO.DevPath))
            {
                int cutterType = (int)printSettingsVO.CutType;

                frmLibUsbPrintCrt usbCmPrint = new frmLibUsbPrintCrt(printSettingsVO.DevPath);
                this.tsbPrint.Enabled = false;
                usbCmPrint.CurrentSetting = printSettingsVO;
                usbCmPrint.Images = images;
                usbCmPrint.PageTapLengths = _pageTapLengths;
                usbCmPrint.Show(this.FindForm());
                // Show opens the print form without waiting, so the button is enabled again
                // straight away.
                this.tsbPrint.Enabled = true;
            }
            else if (OEMUsbCtrlFunc.IsEnabled && OEMUsbCtrlFunc.DevicePaths.Contains(printSettingsVO.DevPath))
            {
                int cutterType = (int)printSettingsVO.CutType;

                var display = new frmOEMPrintCrt(printSettingsVO.DevPath);

                this.tsbPrint.Enabled = false;

                display.CurrentSetting = printSettingsVO;
                display.Images = images;
                display.PageTapLengths = _pageTapLengths;

                display.Show(this.FindForm());
                this.tsbPrint.Enabled = true;
            }
            else if (UsbCtrlFunc.IsEnabled && UsbCtrlFunc.DevicePaths.Contains(printSettingsVO.DevPath))
            {

                int cutterType = (int)printSettingsVO.CutType;

                frmPrintCrt usbCmPrint = new frmPrintCrt();
                usbCmPrint.DevPath = printSettingsVO.DevPath;
                this.tsbPrint.Enabled = false;
                usbCmPrint.CurrentSetting = printSettingsVO;
                usbCmPrint.Images = images;
                usbCmPrint.PageTapLengths = _pageTapLengths;

                usbCmPrint.Show(this.FindForm());
                this.tsbPrint.Enabled = true;
            }

        }
        /// <summary>
        /// Turns a comma-separated, one-based list such as "1-3,5" into zero-based keys 0, 1, 2 and
        /// 4. Reversed ranges are accepted: "5-2" yields 4, 3, 2 and 1. Repeated pages map to a
        /// single key.
        /// </summary>
        public static Dictionary<int, bool> GetRangeCustomDic(string rangeCustom)
        {
            Dictionary<int, bool> rangeCustomDic = new Dictionary<int, bool>();
            var dl = rangeCustom.Split(',');
            foreach (string stringdl in dl)
            {
                if (stringdl.IndexOf('-') > -1)
                {
                    //是范围
                    int min = ValidationUtil.IntParse(stringdl.Split('-')[0]);
                    int max = ValidationUtil.IntParse(stringdl.Split('-')[1]);
                    // When Excel rows are loaded, a range's upper end is capped at the row count:
                    // with 10 rows, "8-20" yields keys 7 to 9.
                    if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                    {
                        max = Math.Min(ValidationUtil.IntParse(stringdl.Split('-')[1]), ShareMemery.PrintExcel.ExcelData.Rows.Count);
                    }
                    // A cap can make the bounds reversed: with 10 rows, "15-20" becomes 15 down to
                    // 10 and yields keys 14 down to 9.
                    if (min > max)
                    {
                        for (int i = min; i >= max; i--)
                        {
                            rangeCustomDic[i - 1] = true;
                        }
                    }
                    else
                    {
                        for (int i = min; i <= max; i++)
                        {
                            rangeCustomDic[i - 1] = true;
                        }
                    }
                }
                else
                {
                    //No范围
                    rangeCustomDic[ValidationUtil.IntParse(stringdl) - 1] = true;
                }
            }
            return rangeCustomDic;
        }

        /// <summary>
        /// For a multi-stage page, returns the index of the first Excel row whose cells in all the
        /// columns used by the page's items are blank, which is the number of filled rows before
        /// it. Example: rows 0 to 4 filled and row 5 blank gives 5.
        /// </summary>
        public int GetValidExcelRowCount(PageVO pageVO)
        {
            try
            {
                if (pageVO.IsMultiStage)
                {
                    List<int> list = new List<int>();
                    for (var j = 0; j < pageVO.Items.Count; j++)
                    {
                        DrawObject drawObject = JsonConvert.DeserializeObject<DrawObject>(pageVO.Items[j].Json, this.jsonSerializerSettings);
                        if (drawObject.DataGridViewColumnIndexList != null && drawObject.DataGridViewColumnIndexList.Count > 0)
                        {
                            list.AddRange(drawObject.DataGridViewColumnIndexList);
                        }
                    }
                    // If no item uses any column, the joined text is empty at row 0 and the method
                    // returns 0.
                    list = list.Distinct().ToList();
                    for (var i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        string tempStr = string.Empty;
                        for (var j = 0; j < list.Count; j++)
                        {
                            tempStr += ShareMemery.PrintExcel.ExcelData.Rows[i][list[j]]?.ToString();
                        }
                        if (string.IsNullOrEmpty(tempStr.Trim()))
                        {
                            return i;
                        }
                    }

                }
            }
            catch
            {
            }
            // Reached for single-stage pages, when no blank row is found, or after an exception;
            // the Excel data must not be null here.
            return ShareMemery.PrintExcel.ExcelData.Rows.Count;
        }
        /// <summary>
        /// Returns zero-based page indexes: "*" means every page, "#" means the page open in the
        /// editor, and anything else is parsed by GetRangeCustomDic. Only the custom branch can set
        /// istrue to false.
        /// </summary>
        public List<int> GetPrintPageRange(out bool istrue)
        {
            istrue = true;
            string printRange = PrintSettingsForm.CurrentSettings.PageRange;
            // The LansaVio package reads its own print settings instead.
            if (ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
            {
                printRange = VelnoTix.LansaVio.PrintSetings.CurrentSettings.PageRange;
            }
            var pages = new List<int>();
            if (printRange.Equals("*"))
            {
                for (int i = 0; i <= _projectVO.Pages.Count - 1; i++)
                {
                    pages.Add(i);
                }
            }
            else if (printRange.Equals("#"))
            {
                PageVO pageVO = new PageVO();
                if (ShareMemery.PackageName == ShareMemery.PackageName_LansaVioEditor)
                {
                    pageVO = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.GetCurrentPage();
                }
                else
                {
                    pageVO = MainForm.Instance.CurrentActivatedPaintDocument.GetCurrentPage();
                }
                for (int i = 0; i <= _projectVO.Pages.Count - 1; i++)
                {
                    // If the open page is not found among the project pages, the list stays empty.
                    if (_projectVO.Pages[i].Equals(pageVO))
                    {
                        pages.Add(i);
                        break;
                    }
                }
            }
            else
            {
                var dic = GetRangeCustomDic(printRange);

                foreach (var Rangekey in dic)
                {
                    // The first key at or beyond the page count stops parsing, sets istrue to
                    // false and returns only the pages gathered so far.
                    if (Rangekey.Value && Rangekey.Key < _projectVO.Pages.Count)
                    {
                        pages.Add(Rangekey.Key);
                    }
                    else
                    {
                        istrue = false;
                        return pages;
                    }
                }
            }
            return pages;
        }
    }
}
