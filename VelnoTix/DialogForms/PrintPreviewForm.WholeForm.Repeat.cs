using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Printable area of the label in board pixels, refreshed by CalBounds. The paint handler
        /// clips drawing to it, BuildPrintImage crops every image to it, and BuildGraphicsPath adds
        /// it as a cut rectangle when CutPrintableArea is on.
        /// </summary>
        Rectangle paperAvailableBounds;
        /// <summary>
        /// Full paper rectangle in board pixels, also refreshed by CalBounds. Builders divide its
        /// height in portrait or its width in landscape by DPI to get each label's length, and on
        /// multi-stage pages CalBounds may narrow its width to one row's segment length.
        /// </summary>
        Rectangle paperBounds;

        /// <summary>
        /// 已打印标签长度
        /// </summary>
        public List<float> PageTapLengths { get { return _pageTapLengths; } }

        /// <summary>
        /// 页面颜色
        /// </summary>
        public List<Int32> PageColors { get { return _pageColors; } }

        /// <summary>
        /// 当前打印机系列
        /// </summary>
        public PrinterSeries CurrentPrinter { get { return MainForm.Instance._currentPrinter; } }

        /// <summary>
        /// 页码索引
        /// </summary>
        int _pageIndex = 0;

        /// <summary>
        /// Excel 数据下标
        /// </summary>
        int _dbPageIndex = 0;


        /// <summary>
        /// Excel 数据总共的条数
        /// </summary>
        int _dbPageCount = 1;
        int _currentPageIndex = 0;
        /// <summary>
        /// Scale between page-length units and board pixels, copied from the project: page lengths
        /// are multiplied by it to get pixels, and pixel bounds are divided by it to get lengths,
        /// sizes and positions for the printer configurations.
        /// </summary>
        float DPI = 0;

        /// <summary>
        /// One entry per printed label, in the same units as PageVO.PageLength; the constructor
        /// seeds it per page and every builder clears and refills it. PageTapLengths hands out this
        /// same list object.
        /// </summary>
        List<float> _pageTapLengths = new List<float>();//已打印标签长度
        /// <summary>
        /// BuildPrintImage appends a code here when an image takes the HD or the two-colour device
        /// path; the list is exposed through PageColors.
        /// </summary>
        List<int> _pageColors = new List<int>();//页面颜色

        /// <summary>
        /// Cache of deserialized draw objects keyed by item index. The serial, barcode and
        /// multi-stage image loops take their objects from it, so the same instances are reused
        /// from one label to the next and only the values set on them change; the range paths
        /// replace it with a new dictionary per page.
        /// </summary>
        Dictionary<int, object> TempDrawObjDic = new Dictionary<int, object>();//临时页面对象

        /// <summary>
        /// Objects of the page or label currently drawn. LoadPage fills it from the page JSON, the
        /// builders rebuild it for each label, and DrawArea_Paint, BuildPrintImage, GetPrintLayers
        /// and BuildGraphicsPath read it.
        /// </summary>
        List<DrawObject> _currentPageGraphics = new List<DrawObject>();
        /// <summary>
        /// Project being previewed. Builders read its pages, copies and lengths, and the
        /// multi-stage and RFID row loops write row-bound JSON back into its page items.
        /// </summary>
        ProjectVO _projectVO;
        /// <summary>
        /// Type names are written into and read back from the JSON, so each item comes back as its
        /// concrete draw class through DrawItemBinder; shared by all builders and
        /// GetValidExcelRowCount.
        /// </summary>
        JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder() };
        /// <summary>
        /// Takes the project to preview and print. DPI, the opened page index and each page's
        /// length are copied now, while page content is only read when the form loads and calls
        /// LoadPage.
        /// </summary>
        public PrintPreviewForm(ProjectVO projectVO)
        {
            InitializeComponent();
            _projectVO = projectVO;

            DPI = projectVO.DPI;
            _currentPageIndex = projectVO.OpenedPageIndex;
            // Seeds one length per project page in page order; each builder clears this list
            // before filling it per label, so these values only last until the first build.
            _pageTapLengths.AddRange(_projectVO.Pages.Select(g => g.PageLength));
            toolStrip1.Renderer = Vellevia.Forms.RendererHelper.ToolStripBorderRenderer;
            paintBoard.ShowRule = true;
            // The board's own paint event is routed to DrawArea_Paint, which draws the loaded
            // objects with the zoom from the combo box.
            paintBoard.DrawArea.Paint += DrawArea_Paint;
            paintBoard.DrawArea.PrinterSerie = projectVO.PrinterSerie;
            paintBoard.EnabeScroll();

            // Window icon and title follow the running package, with icon files read from the
            // application's startup folder; the environment check below can override both.
            if (ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
            {
                Icon icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\hlIco.ico");
                this.Icon = icon;
                this.Text = "MelvaLor Editor";
            }
            else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
            {
                Icon icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\talvalixIco.ico");
                this.Icon = icon;
                this.Text = "TalvalixEditor";
            }

            // A non-empty environment that is neither of the two named ones switches to the icon
            // file and assembly name from the shared app configuration when one is loaded. This
            // runs after the package check, so it takes precedence.
            if (!String.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.Environment != ShareMemery.Environment_CCC && ShareMemery.Environment != ShareMemery.Environment_Test)
            {
                if (ShareMemery.AppConfig != null)
                {
                    Icon icon = new Icon(System.Windows.Forms.Application.StartupPath + "\\" + ShareMemery.AppConfig.IcoPath);
                    this.Icon = icon;
                    this.Text = ShareMemery.AppConfig.AssemblyName;
                }
            }
        }
        #region Event
        /// <summary>
        /// Loads the page that was open in the editor, then picks the starting zoom entry and
        /// translates the controls.
        /// </summary>
        private void PrintPreviewForm_Load(object sender, EventArgs e)
        {
            // _pageIndex must be set before the parameterless LoadPage, which reads it to choose
            // the page.
            _pageIndex = _projectVO.OpenedPageIndex;
            LoadPage();
            // Setting the index raises SelectedIndexChanged when it actually changes, and that
            // handler applies the chosen zoom to the board.
            cbbZoom.SelectedIndex = 3;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out var controlText);
        }
        /// <summary>
        /// Recomputes the board size each time the paint board is resized, so the cap at the
        /// parent's size follows the window.
        /// </summary>
        private void paintBoard_Resize(object sender, EventArgs e)
        {
            InitDrawAreaSize();
        }
        /// <summary>
        /// Sizes the preview board from the editor's active page background, this page's length and
        /// the background model's repeat counts and spacing, then caps the size at the board's
        /// parent. With no main window it falls back to the background of a new DrawArea.
        /// </summary>
        private void InitDrawAreaSize()
        {

            DrawArea draw = new DrawArea();
            if (MainForm.Instance != null)
            {
                draw = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            }
            // This local hides the field of the same name; it is taken from the editor's
            // background before the clone, and the field keeps whatever CalBounds last stored.
            var paperBounds = draw.PageBackground.PaperBounds;
            paintBoard.DrawArea.PageBackground = draw.PageBackground.Clone();
            paintBoard.DrawArea.PageModel = draw.PageModel;
            // Paper width comes from this page's own length, so pages of different lengths give
            // different board widths. Example: PageLength 50 at DPI 8 gives 400 pixels.
            paintBoard.DrawArea.PageBackground.PaperWidth = (int)(_projectVO.Pages[_pageIndex].PageLength * DPI);
            paintBoard.DrawArea.ZoomScale = paintBoard.DrawArea.ZoomScale;
            // Landscape repeats the label HCount times along the width and VCount times down the
            // height; portrait swaps which count runs along which side.
            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Landscape)
            {
                // Width is the label length times HCount minus the spacing between repeats.
                // Example: a 400-pixel label, HCount 2, HSpace 2 and DPI 8 give 800 - (1 × 2 × 8)
                // = 784 pixels; with HCount 1 the spacing term is 0.
                paintBoard.DrawArea.Width = (int)(_projectVO.Pages[_pageIndex].PageLength * DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * DPI);
                paintBoard.DrawArea.Height = paperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * DPI);
            }
            else
            {
                // Portrait takes the across direction from the editor's paper width and the along
                // direction from this page's length, each reduced by its spacing term in the same
                // way.
                paintBoard.DrawArea.Width = paperBounds.Width * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * DPI);
                paintBoard.DrawArea.Height = (int)(_projectVO.Pages[_pageIndex].PageLength * DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * DPI);
            }
            // Auto-size flag and DPI are taken over so the board measures like the editor, and
            // IsPrintPreview marks the board as a preview.
            paintBoard.DrawArea.PageAutoSize = draw.PageAutoSize;
            paintBoard.DPI = DPI;
            paintBoard.DrawArea.IsPrintPreview = true;
            // Each dimension is capped at the parent control's size, so a long label does not make
            // the board larger than its container.
            if (paintBoard.DrawArea.Width > paintBoard.DrawArea.Parent.Width)
                paintBoard.DrawArea.Width = paintBoard.DrawArea.Parent.Width;
            if (paintBoard.DrawArea.Height > paintBoard.DrawArea.Parent.Height)
                paintBoard.DrawArea.Height = paintBoard.DrawArea.Parent.Height;
        }

        /// <summary>
        /// Paints the preview: applies the zoom typed or chosen in the combo box, fills the paper
        /// white, clips to the printable area and draws every loaded object.
        /// </summary>
        void DrawArea_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Zoom text such as "150%" becomes "150" and then a scale of 1.5; an empty text leaves
            // the transform unscaled.
            string strings = cbbZoom.Text.Replace("%", "");

            if (!string.IsNullOrEmpty(strings))
            {
                var zoom = ValidationUtil.FloatParse(strings) / 100;

                g.ScaleTransform(zoom, zoom);
            }

            // Refreshes both bound fields before the fill and the clip use them; with no page
            // number CalBounds takes the background's bounds as they stand.
            CalBounds();

            g.FillRectangle(Brushes.White, paperBounds);
            // With alternate fill, a path made of the client rectangle and the printable rectangle
            // covers only the ring between them, so excluding that region leaves drawing possible
            // only inside the printable area.
            GraphicsPath gp = new GraphicsPath(FillMode.Alternate);
            gp.AddRectangle(paintBoard.DrawArea.ClientRectangle);
            gp.AddRectangle(paperAvailableBounds);
            Region region = new Region(gp);
            g.ExcludeClip(region);
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                // Barcodes drop their cached image and rebuild their bitmap before each paint, so
                // the preview shows their current content after a row or serial change.
                if (drawObject is DrawBarCode)
                {
                    ((DrawBarCode)drawObject)._tmpImage = null;
                    ((DrawBarCode)drawObject).InitBitmap();
                    ((DrawBarCode)drawObject).DrawPreview(g);
                    continue;
                }
                drawObject.DrawPreview(g);
            }
        }
        #endregion
        /// <summary>
        /// Returns null when the page has no serial number; otherwise the serial number with the
        /// largest SNCount, keeping the first on ties. Example: counts 3, 5 and 5 return the first
        /// one with 5.
        /// </summary>
        DrawSerialNumber GetDrawSerialNumber()
        {
            // The first serial number seeds the candidate; the loop below only replaces it when
            // another has a strictly larger count.
            var activeSerialNumber = (from g in _currentPageGraphics
                                      where g is DrawSerialNumber
                                      select g as DrawSerialNumber).FirstOrDefault();
            if (activeSerialNumber == null)
            {
                return null;
            }
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawSerialNumber)
                {
                    DrawSerialNumber draw = drawObject as DrawSerialNumber;
                    if (draw != null)
                    {
                        if (activeSerialNumber == null || activeSerialNumber.SNCount < draw.SNCount)
                        {
                            activeSerialNumber = draw;
                        }
                    }
                }
            }
            return activeSerialNumber;
        }
        /// <summary>
        /// Picks the barcode with the largest Count among those whose Count is above 1, so a page
        /// whose barcodes all have Count 1 gets null and is not expanded per barcode. Example:
        /// counts 1, 4 and 2 pick the one with 4.
        /// </summary>
        DrawBarCode GetDrawDrawBarCode()
        {
            DrawBarCode activeSerialNumber = null;
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawBarCode)
                {
                    DrawBarCode draw = drawObject as DrawBarCode;
                    if (draw != null)
                    {
                        if ((activeSerialNumber == null || activeSerialNumber.Count < draw.Count) && draw.Count > 1)
                        {
                            activeSerialNumber = draw;
                        }
                    }
                }
            }
            return activeSerialNumber;
        }
        /// <summary>
        /// Returns the first RFID item bound to spreadsheet data. A page whose RFID items are all
        /// unbound gives null, the same as a page with no RFID item.
        /// </summary>
        DrawRfid GetDrawRfid()
        {
            var activeRfid = (from g in _currentPageGraphics
                              where g is DrawRfid
                              select g as DrawRfid).FirstOrDefault();

            if (activeRfid == null)
            {
                return null;
            }
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawRfid && (drawObject as DrawRfid).IsBdExcel)
                    return drawObject as DrawRfid;
            }
            return null;
        }
        #region Event
        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Method
        /// <summary>
        /// Shows the one-based page number over the page count, e.g. "2/5" for _pageIndex 1 of five
        /// pages; spreadsheet rows and serial values are not part of it.
        /// </summary>
        private void UpdatePageInfo()
        {
            var pageInfo = string.Format("{0}/{1}", _pageIndex + 1, _projectVO.Pages.Count);
            pageInfoLabel.Text = pageInfo;
        }

        /// <summary>
        /// Paging runs on two levels: rows or serial values inside a page (_dbPageIndex against
        /// _dbPageCount), then pages. All four buttons are enabled first, then the backward pair is
        /// turned off only at the first page's first row and the forward pair only at the last
        /// page's last row. Example: three pages and _dbPageCount 4, at page 2 row 3 the forward
        /// pair goes off.
        /// </summary>
        private void UpdateButtonStates()
        {
            tsbFirst.Enabled = true;
            tsbPre.Enabled = true;
            tsbLast.Enabled = true;
            tsbNext.Enabled = true;

            //上一页按钮状态
            if (_pageIndex <= 0 && _dbPageIndex == 0)
            {
                tsbFirst.Enabled = false;
                tsbPre.Enabled = false;
            }

            //下一页按钮状态
            if (_pageIndex >= _projectVO.Pages.Count - 1 && _dbPageCount - 1 == _dbPageIndex)
            {
                tsbLast.Enabled = false;
                tsbNext.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the page index and reloads; the builders call this to step through the print range,
        /// so it also changes what the preview shows afterwards.
        /// </summary>
        private void LoadPage(int pageIndex)
        {
            _pageIndex = pageIndex;
            LoadPage();
        }
        /// <summary>
        /// Rebuilds _currentPageGraphics from the page's JSON items, binds each spreadsheet-bound
        /// text or barcode to row _dbPageIndex, sets serial numbers to value _dbPageIndex, then
        /// refreshes board size, background, page label and buttons.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                // An index outside the page list throws here; the empty catch at the end swallows
                // it, and then nothing on the board or toolbar is refreshed.
                PageVO pageVO = _projectVO.Pages[_pageIndex];

                _currentPageGraphics.Clear();
                // Local settings with the same type handling and binder as the field, so each item
                // comes back as its concrete draw class.
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.TypeNameHandling = TypeNameHandling.All;
                jsonSerializerSettings.SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder();
                foreach (DrawItemVO drawItemVO in pageVO.Items)
                {
                    DrawObject drawObject = (DrawObject)JsonConvert.DeserializeObject(drawItemVO.Json, jsonSerializerSettings);
                    // ApplyChanged runs on every freshly deserialized item before any binding
                    // below.
                    drawObject.ApplyChanged();

                    if (drawObject is DrawText)
                    {

                        // _dbPageCount becomes the spreadsheet's row count so row paging covers
                        // every row; ShareMemery.PrintExcel must be loaded, or this throws into
                        // the catch and the page stops loading.
                        if (drawObject.IsBdExcel)
                        {
                            _dbPageCount = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                            drawObject.RowIndex = _dbPageIndex;
                            // The second argument is 0 here, while the multi-stage builders pass
                            // the text's width.
                            drawObject.BindDbData(pageVO.IncludeTitle, 0);
                        }
                    }
                    if (drawObject is DrawBarCode)
                    {

                        if (drawObject.IsBdExcel)
                        {
                            _dbPageCount = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                            drawObject.RowIndex = _dbPageIndex;
                            drawObject.BindDbData(pageVO.IncludeTitle, 0);
                            _currentPageGraphics.Add(drawObject);
                        }
                    }
                    // A serial number raises _dbPageCount to its SNCount when that is larger, but
                    // a bound text or barcode later in the item list sets it back to the row
                    // count, so item order decides the result. Example: SNCount 10 followed by a
                    // text bound to 4 rows leaves 4; the reverse order leaves 10.
                    if (drawObject is DrawSerialNumber)
                    {
                        DrawSerialNumber drawSerialNumber = drawObject as DrawSerialNumber;
                        _dbPageCount = drawSerialNumber.SNCount > _dbPageCount ? drawSerialNumber.SNCount : _dbPageCount;
                        // SNIndex picks the value of the sequence this preview shows; BuildText
                        // must follow so the displayed text matches the index.
                        drawSerialNumber.SNIndex = _dbPageIndex;
                        drawSerialNumber.BuildText();
                        drawObject = drawSerialNumber;
                    }
                    _currentPageGraphics.Add(drawObject);
                }
                // Page settings go to the board first, then the size, which reads the page
                // background, then the background is rebuilt and the board repainted.
                paintBoard.DrawArea.InitByPageVO(pageVO);
                InitDrawAreaSize();
                paintBoard.DrawArea.BuildPageBackground(false);
                paintBoard.DrawArea.Invalidate();
                // Page label and buttons come last because they read the _dbPageCount that the
                // item loop has just set.
                UpdatePageInfo();
                UpdateButtonStates();
            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// On the first page with a later row showing, only rewinds to row 0; otherwise jumps to
        /// the first page at row 0 and resets _dbPageCount to 1 so LoadPage recomputes it from that
        /// page's items.
        /// </summary>
        private void tsbFirst_Click(object sender, EventArgs e)
        {
            if (_pageIndex == 0 && _dbPageIndex != 0)
            {
                _dbPageIndex = 0;
            }
            else
            {
                _dbPageCount = 1;
                _dbPageIndex = 0;
                _pageIndex = 0;
            }

            LoadPage();
        }

        /// <summary>
        /// Steps back one row inside the page; at row 0 it moves to the previous page at that
        /// page's row 0, not its last row. The clamp keeps a step back from the first page at index
        /// 0.
        /// </summary>
        private void tsbPre_Click(object sender, EventArgs e)
        {
            if (_dbPageIndex != 0)
            {
                _dbPageIndex--;
            }
            else
            {
                _dbPageCount = 1;
                _dbPageIndex = 0;
                _pageIndex--;
            }
            if (_pageIndex < 0)
                _pageIndex = 0;
            LoadPage();
        }

        /// <summary>
        /// Steps forward one row until _dbPageIndex reaches _dbPageCount - 1, then moves to the
        /// next page at row 0. The clamp holds the index at the last page; UpdateButtonStates
        /// already disables this button in that state.
        /// </summary>
        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (_dbPageCount - 1 != _dbPageIndex)
            {
                _dbPageIndex++;

            }
            else
            {
                _dbPageCount = 1;
                _dbPageIndex = 0;
                _pageIndex++;

            }
            if (_pageIndex >= _projectVO.Pages.Count - 1)
                _pageIndex = _projectVO.Pages.Count - 1;
            LoadPage();
        }

        /// <summary>
        /// On the last page with rows still ahead, jumps to the last row; otherwise moves to the
        /// last page at row 0 with the row count reset.
        /// </summary>
        private void tsbLast_Click(object sender, EventArgs e)
        {
            if (_pageIndex == _projectVO.Pages.Count - 1 && _dbPageCount - 1 != _dbPageIndex)
            {
                _dbPageIndex = _dbPageCount - 1;
            }
            else
            {
                _dbPageCount = 1;
                _dbPageIndex = 0;
                _pageIndex = _projectVO.Pages.Count - 1;
            }
            LoadPage();
        }

        /// <summary>
        /// The preview closes first, then the main window's print command runs with the same sender
        /// and arguments.
        /// </summary>
        public void tsbPrint_Click(object sender, EventArgs e)
        {
            this.Close();
            MainForm.Instance.tsmPrint_Click(sender, e);
        }

        /// <summary>
        /// 自定义打印范围字符串转索引表
        /// </summary>
        /// <param name="rangeCustom"></param>
        /// <returns></returns>
        public static Dictionary<int, bool> GetRangeCustomDic(string rangeCustom)
        {
            // Turns a one-based range text such as "1,3-5" into zero-based keys 0, 2, 3 and 4,
            // each mapped to true. Used for both page ranges and spreadsheet row ranges.
            Dictionary<int, bool> ranDic = new Dictionary<int, bool>();

            foreach (string str in rangeCustom.Split(','))
            {
                // A part with a dash is a range whose two sides are parsed separately; a reversed
                // range such as "5-3" is walked downwards, giving keys 4, 3 and 2.
                if (str.IndexOf('-') > -1)
                {
                    
                    int start = ValidationUtil.IntParse(str.Split('-')[0]);
                    int end = ValidationUtil.IntParse(str.Split('-')[1]);
                    // When spreadsheet rows are loaded, a range's end is capped at the row count,
                    // also when the text is a page range. Example: "2-10" over 6 rows gives keys 1
                    // to 5, and "8-10" over 6 rows caps the end to 6, so start 8 exceeds it and
                    // the downward walk gives 7, 6 and 5.
                    if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                    {
                        end = Math.Min(ValidationUtil.IntParse(str.Split('-')[1]), ShareMemery.PrintExcel.ExcelData.Rows.Count);
                    }
                    if (start > end)
                    {
                        for (int j = start; j >= end; j--)
                        {
                            // Dictionary.Add throws ArgumentException when a key is already
                            // present, so overlapping parts such as "1,1-3" end the method with
                            // that exception.
                            ranDic.Add(j - 1, true);
                        }
                    }
                    else
                    {
                        for (int j = start; j <= end; j++)
                        {
                            ranDic.Add(j - 1, true);
                        }
                    }
                }
                else
                {
                    // A single number maps to itself minus one, so "1" gives key 0.
                    ranDic.Add(ValidationUtil.IntParse(str) - 1, true);
                }
            }
            return ranDic;
        }

        /// <summary>
        /// For a multi-stage page, returns the index of the first spreadsheet row whose bound
        /// columns are all blank, so printing can stop there; otherwise, or after a swallowed
        /// exception, returns the full row count.
        /// </summary>
        public int GetValidExcelRowCount(PageVO pageVO)
        {
            try
            {
                if (pageVO.IsMultiStage)
                {
                    List<int> lst = new List<int>();
                    for (int j = 0; j < pageVO.Items.Count; j++)
                    {
                        // Each item is deserialized only to learn which spreadsheet columns it
                        // binds; duplicates are dropped so every column is read once per row.
                        DrawObject drawObj = JsonConvert.DeserializeObject<DrawObject>(pageVO.Items[j].Json, jsonSerializerSettings);
                        if (drawObj.DataGridViewColumnIndexList != null && drawObj.DataGridViewColumnIndexList.Count > 0)
                        {
                            lst.AddRange(drawObj.DataGridViewColumnIndexList);
                        }
                    }
                    lst = lst.Distinct().ToList();
                    // Joins the bound cells of each row, with null cells adding nothing, and trims
                    // the result. Example: bound columns 2 and 5, rows 0 to 5 filled and row 6
                    // blank in both, returns 6.
                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        string temp = string.Empty;
                        for (int j = 0; j < lst.Count; j++)
                        {
                            temp += ShareMemery.PrintExcel.ExcelData.Rows[i][lst[j]]?.ToString();
                        }
                        // With no bound column at all, row 0 joins to an empty string and 0 is
                        // returned; callers lift that to 1 with Math.Max.
                        if (string.IsNullOrEmpty(temp.Trim()))
                        {
                            return i;
                        }
                    }
                }
            }
            catch { }
            // Reached for single-stage pages, for sheets without a blank row and after a swallowed
            // exception; this read of the table is outside the try.
            return ShareMemery.PrintExcel.ExcelData.Rows.Count;
        }


        /// <summary>
        /// 获取打印页数
        /// </summary>
        /// <param name="istrue">false表格打印超过范围错误</param>
        public List<int> GetPrintPageRange(out bool istrue)
        {
            // Resolves the page range setting to zero-based page indexes: "*" is every page, "#"
            // the editor's current page, and anything else a custom range parsed by
            // GetRangeCustomDic. istrue starts true and only a custom key past the last page turns
            // it false.
            istrue = true;
            string pageRange = PrintSettingsForm.CurrentSettings.PageRange;
            List<int> list = new List<int>();

            if (pageRange.Equals("*"))
            {
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    list.Add(i);
                }
            }
            else if (pageRange.Equals("#"))
            {
                // The editor's current page is matched with Equals against each project page; no
                // match leaves the list empty.
                PageVO projPageVO = MainForm.Instance.CurrentActivatedPaintDocument.GetCurrentPage();
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    if (_projectVO.Pages[i].Equals(projPageVO))
                    {
                        list.Add(i);
                        break;
                    }
                }
            }
            else
            {
                // Keys are taken in the dictionary's enumeration order. The first key at or beyond
                // the page count stops the scan, sets istrue to false and returns only the pages
                // before it. Example: three pages and "1-5" with no spreadsheet loaded give [0, 1,
                // 2] and false.
                foreach (KeyValuePair<int, bool> keyValuePair in GetRangeCustomDic(pageRange))
                {
                    if (keyValuePair.Value && keyValuePair.Key < _projectVO.Pages.Count)
                    {
                        list.Add(keyValuePair.Key);
                    }
                    else
                    {
                        istrue = false;
                        return list;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Writes the object back into the first slot of _currentPageGraphics that Equals it; null
        /// slots are passed over, and nothing changes when no slot matches.
        /// </summary>
        private void SetDrawObject(DrawObject dsn)
        {
            for (int i = 0; i < _currentPageGraphics.Count; i++)
            {
                if (_currentPageGraphics[i] != null && _currentPageGraphics[i].Equals(dsn))
                {
                    _currentPageGraphics[i] = dsn;
                    return;
                }
            }
        }

        /// <summary>
        /// 获取打印图片集
        /// </summary>
        /// <returns></returns>
        public List<Image> BuildPrintImageList(out bool _IsTrue)
        {
            // Renders one bitmap per printed label. _IsTrue starts true, takes GetPrintPageRange's
            // result on the range path and becomes false on any exception, in which case the
            // images built so far are still returned.
            _IsTrue = true;
            List<Image> imageList = new List<Image>();
            // Set while a header row inserted below is in the shared table, so that finally takes
            // it out again when a row throws.
            bool headerRowInserted = false;
            try
            {
                // Raised for the whole build and lowered in finally; the multi-stage row loop on
                // the range path reads it to choose between cached objects and writing bound JSON
                // back into the page.
                ShareMemery.PreviewFlag = true;
                // Refilled so it ends with label lengths for the produced images, in page-length
                // units.
                _pageTapLengths.Clear();
                PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;

                string pageRange = printSettings.PageRange;


                // Current-page path: only the page open in the editor is printed.
                if (pageRange.Equals("#"))
                {
                    _pageIndex = _projectVO.OpenedPageIndex;
                    PageVO pageVO = _projectVO.Pages[_pageIndex];
                    // The page's own length is queued first; each expanding branch below removes
                    // it before adding one measured length per label.
                    _pageTapLengths.Add(pageVO.PageLength);
                    // LoadPage builds _currentPageGraphics, which the two finders below search.
                    LoadPage();

                    // A serial number takes precedence over a multi-count barcode, which takes
                    // precedence over multi-stage handling; only a page with none of them is
                    // printed as it is.
                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    DrawBarCode drawBarcode = GetDrawDrawBarCode();
                    
                    if (drawSerialNumber != null)
                    {
                        _pageTapLengths.RemoveAt(0);
                        // Copies form the outer loop and serial values the inner one. Example:
                        // PageCopy 2 and SNCount 3 give six images with values 0, 1, 2, 0, 1, 2.
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            for (int j = 0; j < drawSerialNumber.SNCount; j++)
                            {
                                // The object list is rebuilt for each label from TempDrawObjDic,
                                // keyed by item index. Cached objects are the same instances on
                                // every pass, so only the serial index set below differs between
                                // labels; the dictionary is not reset on this path before the
                                // loop.
                                _currentPageGraphics.Clear();
                                for (int k = 0; k < pageVO.Items.Count; k++)
                                {
                                    object drawObj = null;
                                    if (!TempDrawObjDic.ContainsKey(k))
                                    {
                                        string json = pageVO.Items[k].Json;
                                        drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                        TempDrawObjDic.Add(k, drawObj);
                                    }
                                    else
                                    {
                                        drawObj = TempDrawObjDic[k];
                                    }
                                    // A cached null is deserialized again on each pass and is not
                                    // written back to the cache.
                                    if (drawObj == null)
                                    {
                                        var json = pageVO.Items[k].Json;
                                        drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                    }
                                    // The serial number gets this label's index and rebuilds its
                                    // text; every other item is added unchanged.
                                    if (drawObj is DrawSerialNumber drawObject)
                                    {
                                        drawObject.SNIndex = j;
                                        drawObject.BuildText();
                                        _currentPageGraphics.Add(drawObject);
                                    }
                                    else
                                    {
                                        _currentPageGraphics.Add(drawObj as DrawObject);
                                    }
                                }

                                // The board's active layer gets the same objects, so
                                // AutoAdjustPage can resize the page around them when auto-size is
                                // on.
                                paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int k = 0; k < _currentPageGraphics.Count; k++)
                                {
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[k]);
                                }
                                if (printSettings.IsAutoSize)
                                {
                                    paintBoard.DrawArea.AutoAdjustPage();
                                }
                                paintBoard.DrawArea.Invalidate();
                                // With no page index, CalBounds inside BuildPrintImage takes the
                                // background's bounds; the paperBounds read below is the value it
                                // has just stored.
                                Image image = BuildPrintImage();
                                if (image != null)
                                {
                                    imageList.Add(image);
                                    // Label length is the paper's extent along the feed divided by
                                    // DPI and rounded half up: height in portrait, width in
                                    // landscape. Example: 404 pixels at DPI 8 gives 50.5 + 0.5,
                                    // truncated to 51; 403 pixels gives 50.
                                    int h = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                    {
                                        h = (int)(paperBounds.Height / DPI + 0.5f);
                                    }
                                    else
                                    {
                                        h = (int)(paperBounds.Width / DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(h);
                                }
                            }
                        }
                        // Resets the serial number GetDrawSerialNumber found, which is the
                        // instance in the list LoadPage built, not the cached copies rendered
                        // above.
                        drawSerialNumber.ResetSNIndex();
                    }
                    else if (drawBarcode != null)
                    {
                        // Barcode expansion follows the serial branch, with copies outer and
                        // barcode indexes inner, one image per pair.
                        _pageTapLengths.RemoveAt(0);
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            for (int j = 0; j < drawBarcode.Count; j++)
                            {
                                _currentPageGraphics.Clear();
                                for (int k = 0; k < pageVO.Items.Count; k++)
                                {
                                    object drawObj = null;
                                    if (!TempDrawObjDic.ContainsKey(k))
                                    {
                                        string json = pageVO.Items[k].Json;
                                        drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                        TempDrawObjDic.Add(k, drawObj);
                                    }
                                    else
                                    {
                                        drawObj = TempDrawObjDic[k];
                                    }
                                    if (drawObj == null)
                                    {
                                        var json = pageVO.Items[k].Json;
                                        drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                    }
                                    // The first label keeps the barcode as deserialized; each
                                    // later label sets Index to 1 and calls BindSnData on the
                                    // cached instance before adding it.
                                    if (drawObj is DrawBarCode drawObject && j != 0)
                                    {
                                        drawObject.Index = 1;
                                        drawObject.BindSnData();
                                        _currentPageGraphics.Add(drawObject);
                                    }
                                    else
                                    {
                                        _currentPageGraphics.Add(drawObj as DrawObject);
                                    }
                                }

                                paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int k = 0; k < _currentPageGraphics.Count; k++)
                                {
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[k]);
                                }
                                if (printSettings.IsAutoSize)
                                {
                                    paintBoard.DrawArea.AutoAdjustPage();
                                }
                                paintBoard.DrawArea.Invalidate();
                                Image image = BuildPrintImage();
                                if (image != null)
                                {
                                    imageList.Add(image);
                                    int h = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                    {
                                        h = (int)(paperBounds.Height / DPI + 0.5f);
                                    }
                                    else
                                    {
                                        h = (int)(paperBounds.Width / DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(h);
                                }
                            }
                        }
                        // BindSnData runs on the barcode LoadPage found, once all labels are
                        // rendered.
                        drawBarcode.BindSnData();
                    }
                    //判断是否是多段标签的打印
                    else if (pageVO.IsMultiStage)
                    {
                        // Multi-stage path: one label per spreadsheet row, repeated by that row's
                        // copy count. The queued page length goes first.
                        _pageTapLengths.RemoveAt(0);
                        object[] lst = null;
                        // Finds the copies column: each column whose row-0 cell contains the
                        // copies text replaces lst with that column's values for every row, so the
                        // last such column wins; when none matches, lst stays an array of nulls
                        // sized to the row count. With no rows, lst stays null and the check below
                        // throws into the catch.
                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                        {
                            if (lst == null)
                            {
                                lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                            {
                                string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                {
                                    lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                           select d.Field<object>(columnName)).ToArray();

                                }
                            }
                        }
                        // When the first value is exactly the copies text it is treated as a
                        // heading and dropped; lst[j] then holds the value from row j + 1, and the
                        // table's last row falls outside lst.
                        if (lst[0] != null && lst[0].ToString() == "打印份数")
                        {
                            List<object> list = lst.ToList();
                            list.RemoveAt(0);
                            lst = list.ToArray();
                        }
                        // Missing counts, and every count when per-row copies are off in the
                        // settings, become 1.
                        for (int i = 0; i < lst.Length; i++)
                        {
                            if (lst[i] == null || !printSettings.ExcelCopy)
                                lst[i] = 1;
                        }

                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                        {
                            _currentPageGraphics.Clear();
                            // A row past the end of lst or with a null count prints once.
                            // Convert.ToInt32 turns "3" into 3 and throws FormatException on text
                            // that is not a number, which ends the build through the catch.
                            for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                            {

                                for (int i = 0; i < pageVO.Items.Count; i++)
                                {
                                    // Every copy deserializes all items afresh from the page's
                                    // JSON, so bindings from the previous row do not carry over.
                                    string json = pageVO.Items[i].Json;
                                    object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                    if (drawObj is DrawText)
                                    {
                                        DrawText dt = drawObj as DrawText;
                                        if (dt.IsBdExcel)
                                        {
                                            // Binds the text to row j using its own width; a text
                                            // that is empty or made only of line breaks is left
                                            // off this label.
                                            dt.RowIndex = j;
                                            dt.BindDbData(pageVO.IncludeTitle, (int)dt.Bounds.Width);
                                            if (dt.Text.Length == 0 || dt.Text.Trim('\n').Length == 0)
                                                continue;
                                            // The bound state is serialized back into the page
                                            // item, so the project's page JSON carries this row's
                                            // binding after the build.
                                            pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);
                                            _currentPageGraphics.Add(dt);
                                            continue;
                                        }
                                    }
                                    else if (drawObj is DrawBarCode)
                                    {
                                        var drawBarCode = drawObj as DrawBarCode;
                                        if (drawBarCode.IsBdExcel)
                                        {
                                            drawBarCode.RowIndex = j;
                                            // Bound barcodes are bound to row j without a width
                                            // and written back into the page item the same way.
                                            drawBarCode.BindDbData(pageVO.IncludeTitle);
                                            pageVO.Items[i].Json = JsonConvert.SerializeObject(drawBarCode, jsonSerializerSettings);
                                            _currentPageGraphics.Add(drawBarCode);
                                            continue;
                                        }
                                    }
                                    // Items that are not bound texts or barcodes are added as
                                    // deserialized.
                                    _currentPageGraphics.Add(drawObj as DrawObject);
                                }
                                paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int i = 0; i < _currentPageGraphics.Count; i++)
                                {
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[i]);
                                }
                                paintBoard.DrawArea.Invalidate();
                                if (printSettings.IsAutoSize)
                                {
                                    paintBoard.DrawArea.AutoAdjustPage();
                                }
                                // Passing the page index lets CalBounds narrow the paper to a
                                // segment length for multi-stage pages on the listed printer
                                // series.
                                Image image = BuildPrintImage(_pageIndex);
                                if (image != null)
                                {
                                    imageList.Add(image);
                                    int h = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                    {
                                        h = (int)(paperBounds.Height / DPI + 0.5f);
                                    }
                                    else
                                    {
                                        h = (int)(paperBounds.Width / DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(h);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain page: PageCopy identical images of the list LoadPage built.
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            Image image = BuildPrintImage();
                            if (image != null)
                            {
                                // Each copy takes the front length out of the queue and appends
                                // the length measured from the image just made.
                                _pageTapLengths.RemoveAt(0);
                                imageList.Add(image);
                                int h = 0;
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                {
                                    h = (int)(paperBounds.Height / DPI + 0.5f);
                                }
                                else
                                {
                                    h = (int)(paperBounds.Width / DPI + 0.5f);
                                }
                                _pageTapLengths.Add(h);
                            }
                        }
                    }

                }
                else
                {
                    // Range path: pages come from GetPrintPageRange, and _IsTrue reports whether
                    // the whole custom range fitted the project.
                    List<int> printPageNumber = GetPrintPageRange(out var istrue);
                    _IsTrue = istrue;
                    // Lengths are queued per project page, PageCopy times for each selection of
                    // that page, in project order rather than selection order. Example: pages 0
                    // and 1 selected, page 0 with 2 copies and page 1 with 1, give [L0, L0, L1].
                    for (int j = 0; j < _projectVO.Pages.Count; j++)
                    {
                        for (int i = 0; i < _projectVO.Pages[j].PageCopy; i++)
                        {
                            for (int k = 0; k < printPageNumber.Count; k++)
                            {
                                if (printPageNumber[k] == j)
                                    _pageTapLengths.Add(_projectVO.Pages[j].PageLength);
                            }
                        }
                    }

                    // Pages are rendered only when the range fitted; otherwise the queued lengths
                    // remain and the image list stays empty.
                    if (istrue)
                    {
                        // ind marks where the current page's lengths begin in _pageTapLengths; the
                        // expanding branches insert their lengths there.
                        int jj = 0;
                        int ind = 0;
                        foreach (int pageNumber in printPageNumber)
                        {
                            PageVO pageVO = _projectVO.Pages[pageNumber];
                            // LoadPage(pageNumber) also moves the preview to that page.
                            LoadPage(pageNumber);
                            DrawBarCode drawBarcode = GetDrawDrawBarCode();

                            DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();


                            // A fresh cache per page keeps objects of one page from being reused
                            // on the next.
                            TempDrawObjDic = new Dictionary<int, object>();
                            if (drawSerialNumber != null)
                            {
                                jj = 0;
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    for (int j = 0; j < drawSerialNumber.SNCount; j++)
                                    {
                                        _currentPageGraphics.Clear();
                                        for (int k = 0; k < pageVO.Items.Count; k++)
                                        {
                                            object drawObj = null;
                                            if (!TempDrawObjDic.ContainsKey(k))
                                            {
                                                string json = pageVO.Items[k].Json;
                                                drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                TempDrawObjDic.Add(k, drawObj);
                                            }
                                            else
                                            {
                                                drawObj = TempDrawObjDic[k];
                                            }
                                            if (drawObj == null)
                                            {
                                                var json = pageVO.Items[k].Json;
                                                drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                            }
                                            if (drawObj is DrawSerialNumber drawObject)
                                            {
                                                drawObject.SNIndex = j;
                                                drawObject.BuildText();
                                                _currentPageGraphics.Add(drawObject);
                                            }
                                            else
                                            {
                                                var dr = drawObj as DrawObject;
                                                _currentPageGraphics.Add(dr);
                                            }
                                        }

                                        paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                        for (int k = 0; k < _currentPageGraphics.Count; k++)
                                        {
                                            paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[k]);
                                        }

                                        if (printSettings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                        }
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = BuildPrintImage();
                                        if (image != null)
                                        {
                                            imageList.Add(image);
                                            int h = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                            {
                                                h = (int)(paperBounds.Height / DPI + 0.5f);
                                            }
                                            else
                                            {
                                                h = (int)(paperBounds.Width / DPI + 0.5f);
                                            }
                                            // Each label's length is inserted at ind, ahead of the
                                            // lengths already queued for this page.
                                            _pageTapLengths.Insert(ind, h);
                                        }
                                        jj++;
                                    }
                                }
                                // After the labels, the serial number is reset and written back
                                // into the list, one entry at ind is removed, and ind moves on by
                                // SNCount - 1; the ind++ at the end of the page adds one more.
                                // Example: SNCount 3 from ind 0 ends at 3.
                                drawSerialNumber.ResetSNIndex();
                                SetDrawObject(drawSerialNumber);
                                _pageTapLengths.RemoveAt(ind);
                                ind = ind + drawSerialNumber.SNCount - 1;
                            }
                            else if (drawBarcode != null)
                            {
                                jj = 0;
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    for (int j = 0; j < drawBarcode.Count; j++)
                                    {
                                        _currentPageGraphics.Clear();
                                        for (int k = 0; k < pageVO.Items.Count; k++)
                                        {
                                            object drawObj = null;
                                            if (!TempDrawObjDic.ContainsKey(k))
                                            {
                                                string json = pageVO.Items[k].Json;
                                                drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                TempDrawObjDic.Add(k, drawObj);
                                            }
                                            else
                                            {
                                                drawObj = TempDrawObjDic[k];
                                            }
                                            if (drawObj == null)
                                            {
                                                var json = pageVO.Items[k].Json;
                                                drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                            }
                                            if (drawObj is DrawBarCode drawObject && j != 0)
                                            {
                                                drawObject.Index = 1;
                                                drawObject.BindSnData();
                                                _currentPageGraphics.Add(drawObject);
                                            }
                                            else
                                            {
                                                _currentPageGraphics.Add(drawObj as DrawObject);
                                            }
                                        }
                                        paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                        for (int k = 0; k < _currentPageGraphics.Count; k++)
                                        {
                                            paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[k]);
                                        }
                                        if (printSettings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                        }
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = BuildPrintImage();
                                        if (image != null)
                                        {
                                            imageList.Add(image);
                                            int h = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                            {
                                                h = (int)(paperBounds.Height / DPI + 0.5f);
                                            }
                                            else
                                            {
                                                h = (int)(paperBounds.Width / DPI + 0.5f);
                                            }
                                            _pageTapLengths.Insert(ind, h);
                                        }
                                        jj++;
                                    }
                                }
                                // Same bookkeeping as the serial branch, with the barcode's Count.
                                // Example: Count 4 from ind 2 ends at 2 + 4 - 1 + 1 = 6.
                                drawBarcode.BindSnData();
                                SetDrawObject(drawBarcode);
                                _pageTapLengths.RemoveAt(ind);
                                ind = ind + drawBarcode.Count - 1;
                            }
                            else if (pageVO.IsMultiStage)
                            {
                                // The page model's JSON supplies the left and right padding used
                                // to turn a row's segment length into a printable width.
                                GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(paintBoard.DrawArea.PageModel.ModelJson);
                                // Removes the front queued length, not the one at ind.
                                _pageTapLengths.RemoveAt(0);
                                int endIndex = 0;
                                bool flags = false;
                                int startIndex;
                                Dictionary<int, bool> printRange = new Dictionary<int, bool>();
                                //获取打印行数区间
                                if (string.IsNullOrEmpty(printSettings.ExcelPrintRange.Trim()))
                                {
                                    // No row range: startIndex is 1 and flags stays false, so the
                                    // row loop below runs up to the table's row count; endIndex
                                    // holds the first blank row from GetValidExcelRowCount, at
                                    // least 1.
                                    startIndex = 1;
                                    endIndex = Math.Max(GetValidExcelRowCount(pageVO), startIndex);
                                }
                                else
                                {
                                    // A row range is parsed like a page range; its smallest and
                                    // largest keys give the first and last one-based rows, and
                                    // flags makes the loop skip rows missing from it. Example:
                                    // "2-3,5" gives keys 1, 2 and 4, so rows 2 to 5 are visited
                                    // and row 4 skipped.
                                    printRange = GetRangeCustomDic(printSettings.ExcelPrintRange);
                                    
                                    int[] keys = new int[printRange.Count];
                                    printRange.Keys.CopyTo(keys, 0);
                                    startIndex = keys.Min() + 1;
                                    endIndex = Math.Max(keys.Max() + 1, startIndex);
                                    flags = true;
                                }
                                object[] lst = null;
                                //将列标题作为首行加入excel数据
                                DataRow titledataRow = ShareMemery.PrintExcel.ExcelData.NewRow();
                                // Builds a row holding the column names to sit above the data, so
                                // column headings can be found in row 0 and data rows become
                                // one-based.
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    titledataRow[i] = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName;
                                }
                                // The title row goes in when row 0's first or last cell is
                                // unequal, by !=, to the matching column name.
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][0] != titledataRow[0] || ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] != titledataRow[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])
                                {
                                    ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(titledataRow, 0);
                                    headerRowInserted = true;
                                }
                                //获取每行打印份数
                                for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                                {
                                    // With the title row in place, row 0 holds the column names,
                                    // so the copies column is the one whose name contains the
                                    // copies text.
                                    if (lst == null)
                                    {
                                        lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }
                                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                   select d.Field<object>(columnName)).ToArray();

                                        }
                                    }
                                }
                                //判断是否是列头
                                if (lst[0] != null && lst[0].ToString() == "打印份数")
                                {
                                    // When the column name is exactly the copies text, the title
                                    // entry is dropped, so lst[j - 1] holds the count for table
                                    // row j.
                                    List<object> list = lst.ToList();
                                    list.RemoveAt(0);
                                    lst = list.ToArray();
                                }
                                //设置份数默认值为1
                                for (int i = 0; i < lst.Length; i++)
                                {
                                    // Missing counts, and every count when per-row copies are off,
                                    // become 1.
                                    if (lst[i] == null || !printSettings.ExcelCopy)
                                        lst[i] = 1;
                                }
                                // Bounds are computed with the page number so a segment-length
                                // column, now found by name in row 0, can set the paper width from
                                // the loaded objects.
                                CalBounds(pageNumber);
                                // The cache is cleared again so the row loop starts from freshly
                                // deserialized items.
                                TempDrawObjDic = new Dictionary<int, object>();
                                object[] lst1 = null;
                                if (lst1 == null)
                                {
                                    // Segment lengths, one per table row including the title row.
                                    lst1 = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                }
                                //获取每行段长
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    // The last column whose name contains the segment-length text
                                    // supplies the values.
                                    string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                    if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("段长"))
                                    {
                                        lst1 = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                select d.Field<object>(columnName)).ToArray();
                                    }
                                }
                                //判断是否是列头
                                if (lst1[0] == null || lst1[0].ToString() != "段长")
                                {
                                    // Segment lengths are used only when a column's title is
                                    // exactly the segment-length text; otherwise lst1 is null and
                                    // the texts keep their designed widths.
                                    lst1 = null;
                                }
                                // j is a table index, so 1 is the first data row below the title
                                // row. With flags it runs from startIndex through endIndex and
                                // rows missing from the range are skipped; without flags it runs
                                // to the last table row.
                                for (int j = flags ? startIndex : 1; flags ? j <= endIndex : j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                                {
                                    _currentPageGraphics.Clear();
                                    if (flags && !printRange.ContainsKey(j - 1))
                                        continue;
                                    // lst[j - 1] is this row's copy count; each copy rebuilds the
                                    // label's object list.
                                    for (int n = 0; n < Convert.ToInt32(lst[j - 1]); n++)
                                    {
                                        bool ib = false;
                                        for (int i = 0; i < pageVO.Items.Count; i++)
                                        {
                                            object drawObj = null;
                                            // PreviewFlag stays raised for the whole build, so
                                            // objects come from the per-page cache and the same
                                            // instances are rebound on every row.
                                            if (ShareMemery.PreviewFlag)
                                            {
                                                if (!TempDrawObjDic.ContainsKey(i))
                                                {
                                                    string json = pageVO.Items[i].Json;
                                                    drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                    TempDrawObjDic.Add(i, drawObj);
                                                }
                                                else
                                                {
                                                    drawObj = TempDrawObjDic[i];
                                                }
                                            }
                                            if (drawObj == null)
                                            {
                                                var json = pageVO.Items[i].Json;
                                                drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                            }
                                            RotationAngle r = (drawObj as DrawObject).RotationAngle;
                                            if (drawObj is DrawText)
                                            {
                                                DrawText dt = drawObj as DrawText;
                                                if (dt.IsBdExcel)
                                                {
                                                    // RowIndex is the table index, which counts the
                                                    // inserted title row.
                                                    dt.RowIndex = j;
                                                    if (lst1 != null)
                                                    {
                                                        // Sets the text's printable width from this row's
                                                        // segment length minus left and right padding.
                                                        // Example: segment 60, padding 2 and 2 and board DPI
                                                        // 8 give (60 - 4) × 8 = 448 pixels. A value that
                                                        // does not parse leaves lst1ds at 0.
                                                        float.TryParse(lst1[j].ToString(), out var lst1ds);
                                                        dt.PaperAvailableBounds = new System.Drawing.Rectangle(dt.PaperAvailableBounds.X, dt.PaperAvailableBounds.Y, Convert.ToInt32((lst1ds - generalModel.Padding.Left - generalModel.Padding.Right) * paintBoard.DrawArea.DPI), Convert.ToInt32(dt.PaperAvailableBounds.Height));
                                                    }
                                                    // Binding uses the text's width after the change
                                                    // above.
                                                    dt.BindDbData(pageVO.IncludeTitle, (int)dt.Bounds.Width);
                                                    // A text of at most one character, or made only of
                                                    // NUL characters, is left off this label.
                                                    if (dt.Text.Length <= 1 || dt.Text.Trim('\0').Length < 1)
                                                    {
                                                        continue;
                                                    }
                                                    // While previewing, the bound object replaces its
                                                    // cache entry; otherwise its JSON is written back
                                                    // into the page item.
                                                    if (ShareMemery.PreviewFlag)
                                                    {
                                                        if (TempDrawObjDic.ContainsKey(i))
                                                        {
                                                            TempDrawObjDic[i] = dt;
                                                        }
                                                        else
                                                        {
                                                            TempDrawObjDic.Add(i, dt);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);
                                                    }
                                                    _currentPageGraphics.Add(dt);
                                                    continue;
                                                }
                                                else
                                                {
                                                    var dr = drawObj as DrawObject;
                                                    _currentPageGraphics.Add(dr);
                                                    continue;
                                                }
                                            }
                                            else if (drawObj is DrawBarCode)
                                            {
                                                var drawBarCode = drawObj as DrawBarCode;
                                                if (drawBarCode.IsBdExcel)
                                                {
                                                    drawBarCode.RowIndex = j;
                                                    drawBarCode.BindDbData(pageVO.IncludeTitle);
                                                    if (ShareMemery.PreviewFlag)
                                                    {
                                                        if (TempDrawObjDic.ContainsKey(i))
                                                        {
                                                            TempDrawObjDic[i] = drawBarCode;
                                                        }
                                                        else
                                                        {
                                                            TempDrawObjDic.Add(i, drawBarCode);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(drawBarCode, jsonSerializerSettings);
                                                    }
                                                    _currentPageGraphics.Add(drawBarCode);
                                                    continue;
                                                }
                                                else
                                                {
                                                    var dr = drawObj as DrawObject;
                                                    _currentPageGraphics.Add(dr);
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                var dr = drawObj as DrawObject;
                                                _currentPageGraphics.Add(dr);
                                                continue;
                                            }
                                        }
                                        if (ib)
                                        {
                                            break;
                                        }
                                        // The active layer gets this label's objects so
                                        // AutoAdjustPage can measure them when auto-size is on.
                                        paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                        for (int i = 0; i < _currentPageGraphics.Count; i++)
                                        {
                                            if (flags ? j == endIndex + 1 : j == ShareMemery.PrintExcel.ExcelData.Rows.Count)
                                            {
                                                _currentPageGraphics[i].RowIndex = 0;
                                            }
                                            paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[i]);

                                        }
                                        if (printSettings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                        }
                                        paintBoard.DrawArea.Invalidate();
                                        Image image = null;
                                        if (ShareMemery.PreviewFlag && !printSettings.IsAutoSize)
                                        {
                                            // The page number lets CalBounds take the segment
                                            // length of this row, since the bound text now carries
                                            // RowIndex j.
                                            image = BuildPrintImage(pageIndex: pageNumber);
                                        }
                                        else
                                        {
                                            image = BuildPrintImage(pageIndex: pageNumber);
                                        }
                                        if (image != null)
                                        {
                                            imageList.Add(image);
                                            int h = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                            {
                                                h = (int)(paperBounds.Height / DPI + 0.5f);
                                            }
                                            else
                                            {
                                                h = (int)(paperBounds.Width / DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(h);
                                        }
                                    }
                                }
                                // Removes the title row and clears the flag together, so finally
                                // does not remove a data row as well.
                                ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                headerRowInserted = false;
                            }
                            else
                            {
                                // Other pages: PageCopy images of the page as loaded; their
                                // lengths were queued before the page loop.
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    Image image = BuildPrintImage();
                                    if (image != null)
                                    {
                                        imageList.Add(image);
                                    }
                                }
                            }
                            // Moves ind past this page's lengths.
                            ind++;
                        }
                    }
                }
                return imageList;
            }
            catch
            {
                // Any failure ends the build; the images made so far are returned after finally
                // has run.
                _IsTrue = false;
            }
            finally
            {
                // finally lowers the flag and removes a title row still left in the table.
                ShareMemery.PreviewFlag = false;
                if (headerRowInserted) ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
            }
            return imageList;
        }



        /// <summary>
        /// 获取打印指令集
        /// </summary>
        /// <returns></returns>
        public List<PrintConfig> BuildPrintCmdList(out bool _IsTrue, out int printCount, bool isPrintConfig = true)
        {
            // Builds printer job configurations instead of bitmaps: each entry carries paper
            // settings and a layer list made of one per-label layer, such as a serial image, row
            // texts and barcodes or an RFID write, followed by the page's base layers. With
            // isPrintConfig false the per-label loops only count labels into printCount. _IsTrue
            // works as in BuildPrintImageList.
            _IsTrue = true;
            printCount = 0;
            List<PrintConfig> imageList = new List<PrintConfig>();
            // Set while a header row inserted below is in the shared table, so that finally takes
            // it out again when a row throws.
            bool headerRowInserted = false;
            try
            {
                // Same flag handling as the image builder: raised here and lowered in finally.
                ShareMemery.PreviewFlag = true;
                _pageTapLengths.Clear();
                PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;

                string pageRange = printSettings.PageRange;


                // Current-page path: only the page open in the editor.
                if (pageRange.Equals("#"))
                {
                    _pageIndex = _projectVO.OpenedPageIndex;
                    PageVO pageVO = _projectVO.Pages[_pageIndex];
                    _pageTapLengths.Add(pageVO.PageLength);
                    LoadPage();
                      
                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    // A serial number marked IsElementPrint is ignored here, so the page falls
                    // through to the barcode, multi-stage, RFID or plain branch.
                    if (drawSerialNumber != null && drawSerialNumber.IsElementPrint)
                    {
                        drawSerialNumber = null;
                    }
                    DrawBarCode drawBarcode = GetDrawDrawBarCode();
                    DrawRfid drawRfid = GetDrawRfid();
                    
                    //获取页面大小
                    CalBounds();
                    //获取配置项
                    PrintConfig _baseconfig = new PrintConfig();
                    // Both axes use the project DPI, so every size and position below is a board
                    // pixel value divided by DPI.
                    _baseconfig.DPIX = DPI;
                    _baseconfig.DPIY = DPI;
                    //MainLabel: 0--固定尺寸间隙 1--定制尺寸间隙 2--通用标签 4--透明无间隙 8--孔套卡 12--小票 13--小票标签 16--单盒标签
                    // Label30Mj400Series_EFFAQ LBP300Series_EFFAQ:0--无间隙;1--固定间隙;2--黑标
                    _baseconfig.Gap = (printSettings.PaperModel.PaperType == PaperType.Receipt || printSettings.PaperModel.PaperType == PaperType.ReceiptLabel) ? printSettings.PaperModel.BlackMarkHigh : printSettings.Gap;
                    _baseconfig.PaperType = printSettings.PaperModel.PaperType;
                    _baseconfig.RIBBONNO = printSettings.RIBBONType;
                    _baseconfig.Density = printSettings.Deepness;
                    _baseconfig.Speed = printSettings.Speed;
                    // Page size comes from the paperBounds CalBounds stored just above. Example:
                    // 640 by 400 pixels at DPI 8 give 80 by 50.
                    _baseconfig.PageWidth = paperBounds.Width / _baseconfig.DPIX;
                    _baseconfig.PageHeight = paperBounds.Height / _baseconfig.DPIY;
                    _baseconfig.OffsetX = printSettings.HOffset;
                    _baseconfig.OffsetY = printSettings.VOffset;

                    // Base layers for the loaded page are built once and appended after the
                    // per-label layer in every configuration below.
                    List<object> baseLayers = GetPrintLayers(_currentPageGraphics, _baseconfig);
                    //获取序列号
                    if (drawSerialNumber != null)
                    {
                        _pageTapLengths.RemoveAt(0);
                        List<object> SerialLayers = new List<object>();
                        // One layer per serial value; copies are applied when configurations are
                        // made. printCount counts every value even when isPrintConfig is false and
                        // no layer is built.
                        int CountNum = drawSerialNumber.SNCount;
                        for (int j = 0; j < CountNum; j++)
                        {
                            //重新绘制
                            if (isPrintConfig)
                            {
                                // Rebuilds the text of the serial number instance that is also in
                                // _currentPageGraphics, so the base layers and the layer image
                                // share it.
                                drawSerialNumber.SNIndex = j;
                                drawSerialNumber.BuildText();
                                paintBoard.DrawArea.Invalidate();
                                DrawSerialNumber drawSerialNumber1 = drawSerialNumber;
                                //配置项生成
                                ImageLayerConfig imageLayers = new ImageLayerConfig();
                                imageLayers.LayerName = "图片";
                                imageLayers.LayerNumber = 1;
                                // Rotation, size and position go to the layer in page units.
                                imageLayers.Rotat = (int)drawSerialNumber1.RotationAngle;
                                imageLayers.Width = drawSerialNumber1.Bounds.Width / _baseconfig.DPIX;
                                imageLayers.Height = drawSerialNumber1.Bounds.Height / _baseconfig.DPIY;
                                imageLayers.X = drawSerialNumber1.X / _baseconfig.DPIX;
                                imageLayers.Y = drawSerialNumber1.Y / _baseconfig.DPIY;
                                imageLayers.ReverseColor = drawSerialNumber1.ReverseColor;
                                if (drawSerialNumber1 != null)
                                {
                                    // Rendered at full page size and then cropped to the item, so
                                    // the layer image holds what the page shows at that spot.
                                    imageLayers.FileData = BuildPrintLayerImageByte(drawSerialNumber1, (int)(_baseconfig.PageWidth * _baseconfig.DPIX), (int)(_baseconfig.PageHeight * _baseconfig.DPIY));
                                }
                                else
                                {
                                    imageLayers.FileData = BuildPrintLayerImageByte(drawSerialNumber1);

                                }
                                SerialLayers.Add(imageLayers);

                                //取业务逻辑长度，解决某些打印机无法250或者300长度打印
                                int h = 0;
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                {
                                    h = (int)(paperBounds.Height / DPI + 0.5f);
                                }
                                else
                                {
                                    h = (int)(paperBounds.Width / DPI + 0.5f);
                                }
                                // One length per serial value, not per copy.
                                _pageTapLengths.Add(h);

                            }

                            printCount += 1;
                        }
                        List<object> layers = new List<object>();
                        // Each serial layer leads its own configuration built from the base
                        // settings, and the same configuration object is added PageCopy times in a
                        // row, so copies of one value sit together. Example: SNCount 2 and
                        // PageCopy 3 give A, A, A, B, B, B.
                        foreach (object p in SerialLayers)
                        {
                            PrintConfig config = new PrintConfig();
                            config.AssignFromObject(_baseconfig);
                            layers = new List<object>();
                            layers.Add(p);
                            layers.AddRange(baseLayers);
                            config.Layers = layers;
                            //每份
                            for (int i = 0; i < pageVO.PageCopy; i++)
                            {
                                imageList.Add(config);
                            }
                        }
                        //还原数组
                        drawSerialNumber.ResetSNIndex();


                    }
                    else if (drawBarcode != null)
                    {
                        // Barcode path: one barcode layer per index from 0 to Count - 1, each
                        // bound with BindSnData and given a fresh bitmap.
                        _pageTapLengths.RemoveAt(0);
                        List<object> barcodeLayers = new List<object>();

                        for (int j = 0; j < drawBarcode.Count; j++)
                        {
                            if (isPrintConfig)
                            {
                                drawBarcode.Index = j;
                                drawBarcode.BindSnData();
                                paintBoard.DrawArea.Invalidate();
                                DrawBarCode drawBarCode = drawBarcode;
                                BarCodeLayerConfig barCodeLayers = new BarCodeLayerConfig();
                                drawBarCode.InitBitmap();
                                barCodeLayers.LayerName = "条形码";
                                barCodeLayers.LayerNumber = 1;
                                barCodeLayers.Content = drawBarCode.Content;

                                // EAN-13 and QR codes get fixed type codes; every other format
                                // asks the barcode for its own through GetZPLCodeType.
                                switch (drawBarCode.BarcodeFormat)
                                {
                                    case ZXing.BarcodeFormat.EAN_13:
                                        barCodeLayers.CodeType = 0;
                                        break;
                                    case ZXing.BarcodeFormat.QR_CODE:
                                        barCodeLayers.CodeType = 87;
                                        break;
                                    default:
                                        barCodeLayers.CodeType = drawBarCode.GetZPLCodeType();
                                        break;
                                }
                                //获取条码显示文字
                                barCodeLayers.CodeSize = 100;
                                barCodeLayers.IsShowText = !drawBarCode.BarcodeOptions.PureBarcode;
                                barCodeLayers.supplementText = "";
                                barCodeLayers.Rotat = (int)drawBarCode.RotationAngle;
                                barCodeLayers.Align = drawBarCode.Align;
                                // Text under the barcode uses 80 percent of the default size
                                // scaled by CharSize. Example: default 10 and CharSize 1.5 give
                                // 12.
                                barCodeLayers.ContentFont = new Font(drawBarCode.FontFormat.FontFamily, drawBarCode.DefaultFontSize * drawBarCode.CharSize * 0.8f, FontStyle.Regular); 
                                barCodeLayers.Position = TextPosition.Under;
                                barCodeLayers.XDimension = drawBarCode.ModuleWidth;
                                barCodeLayers.Width = drawBarCode.Bounds.Width / _baseconfig.DPIX;
                                barCodeLayers.Height = drawBarCode.Bounds.Height / _baseconfig.DPIY;
                                barCodeLayers.X = drawBarCode.X / _baseconfig.DPIX;
                                barCodeLayers.Y = drawBarCode.Y / _baseconfig.DPIY;
                                // Extra attributes are five zero bytes.
                                barCodeLayers.ExtAttr = new byte[5];
                                barCodeLayers.Bitmap = drawBarCode.BarCodeBitmap;
                                //判断是否是变量条码
                                if (!string.IsNullOrEmpty(drawBarCode.VarElement))
                                {
                                    // A non-empty VarElement is passed on and marks the layer as
                                    // variable.
                                    barCodeLayers.Var = drawBarCode.VarElement;
                                    barCodeLayers.IsVar = true;
                                }
                                barcodeLayers.Add(barCodeLayers);

                                //取业务逻辑长度，解决某些打印机无法250或者300长度打印
                                int h = 0;
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                {
                                    h = (int)(paperBounds.Height / DPI + 0.5f);
                                }
                                else
                                {
                                    h = (int)(paperBounds.Width / DPI + 0.5f);
                                }
                                _pageTapLengths.Add(h);
                            }
                            printCount += 1;
                        }
                        List<object> layers = new List<object>();
                        foreach (object p in barcodeLayers)
                        {
                            PrintConfig config = new PrintConfig();
                            config.AssignFromObject(_baseconfig);
                            layers = new List<object>();
                            layers.Add(p);
                            layers.AddRange(baseLayers);
                            config.Layers = layers;
                            //每份
                            for (int i = 0; i < pageVO.PageCopy; i++)
                            {
                                imageList.Add(config);
                            }
                        }
                        //还原数组
                        drawBarcode.ResetIndex();
                    }
                    //判断是否是多段标签的打印
                    else if (pageVO.IsMultiStage)
                    {
                        // Multi-stage path: one configuration set per spreadsheet row and copy,
                        // each holding that row's bound texts and barcodes as text and barcode
                        // layers.
                        _pageTapLengths.RemoveAt(0);
                        object[] lst = null;
                        if (lst == null)
                        {
                            lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }
                        for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                            {
                                lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                       select d.Field<object>(columnName)).ToArray();
                            }
                        }
                        // No title row is inserted on this path, so dropping a heading entry
                        // shifts lst as in the image builder.
                        if (lst[0] != null && lst[0].ToString() == "打印份数")
                        {
                            List<object> list = lst.ToList();
                            list.RemoveAt(0);
                            lst = list.ToArray();
                        }
                        // Replaces missing counts, or all counts when per-row copies are off, with
                        // 1; each index is written by one iteration only.
                        Parallel.For(0, lst.Length, i =>
                        {
                            if (lst[i] == null || !printSettings.ExcelCopy)
                                lst[i] = 1;
                        });

                        List<object> mingleLayer = new List<object>();

                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                        {
                            _currentPageGraphics.Clear();
                            // Row j's count comes from lst[j]; rows past the end of lst print
                            // once.
                            for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                            {
                                mingleLayer = new List<object>();
                                if (isPrintConfig)
                                {
                                    
                                    for (int i = 0; i < pageVO.Items.Count; i++)
                                    {
                                        string json = pageVO.Items[i].Json;
                                        object drawObj =  JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                        if (drawObj is DrawText)
                                        {
                                            DrawText dt = drawObj as DrawText;
                                            if (dt.IsBdExcel)
                                            {
                                                dt.RowIndex = j;
                                                // The emptiness check reads the text stored in the
                                                // item JSON, before this row is bound.
                                                if (dt.Text.Length == 0 || dt.Text.Trim('\n').Length == 0)
                                                    continue;
                                                // The row binding is written back into the page
                                                // item.
                                                pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);


                                              
                                                //文本打印
                                                TextLayerConfig textLayerConfig = new TextLayerConfig();
                                                //判断是否是变量文本
                                                if (!string.IsNullOrEmpty(dt.VarElement))
                                                {
                                                    textLayerConfig.Var = dt.VarElement;
                                                    textLayerConfig.IsVar = true;
                                                }
                                                
                                                
                                                textLayerConfig.LayerName = "文本";
                                                textLayerConfig.LayerNumber = 1;
                                                // The layer's content is the row-bound text that
                                                // BindDbDataStr produces for the text's width.
                                                textLayerConfig.Content = dt.BindDbDataStr(pageVO.IncludeTitle, (int)dt.Bounds.Width);
                                                textLayerConfig.Angle = (int)dt.RotationAngle;
                                                // Font size is the design size divided by DPI.
                                                // Example: 24 at DPI 8 gives 3.
                                                textLayerConfig.ContentFont = new Font(dt.FontFormat.FontFamily, dt.FontSize / _baseconfig.DPIX, FontStyle.Regular);
                                                textLayerConfig.IsVerticalText = false;
                                                textLayerConfig.ContentColor = System.Drawing.Color.Black;
                                                textLayerConfig.X = dt.X / _baseconfig.DPIX;
                                                textLayerConfig.Y = dt.Y / _baseconfig.DPIY;
                                                mingleLayer.Add(textLayerConfig);

                                            }
                                        }
                                        else if (drawObj is DrawBarCode)
                                        {
                                            var drawBarCode = drawObj as DrawBarCode;
                                            if (drawBarCode.IsBdExcel)
                                            {
                                                drawBarCode.RowIndex = j;

                                                pageVO.Items[i].Json = JsonConvert.SerializeObject(drawBarCode, jsonSerializerSettings);


                                                BarCodeLayerConfig barCodeLayers = new BarCodeLayerConfig();
                                                drawBarCode.InitBitmap();
                                                barCodeLayers.LayerName = "条形码";
                                                barCodeLayers.LayerNumber = 1;
                                                // The layer's content is the row-bound barcode
                                                // string.
                                                barCodeLayers.Content = drawBarCode.BindDbDataStr(pageVO.IncludeTitle);

                                                switch (drawBarCode.BarcodeFormat)
                                                {
                                                    case ZXing.BarcodeFormat.EAN_13:
                                                        barCodeLayers.CodeType = 0;
                                                        break;
                                                    case ZXing.BarcodeFormat.QR_CODE:
                                                        barCodeLayers.CodeType = 87;
                                                        break;
                                                    default:
                                                        barCodeLayers.CodeType = drawBarCode.GetZPLCodeType();
                                                        break;
                                                }
                                                barCodeLayers.CodeSize = 100;
                                                //判断是否是变量条码
                                                if (!string.IsNullOrEmpty(drawBarCode.VarElement))
                                                {
                                                    barCodeLayers.Var = drawBarCode.VarElement;
                                                    barCodeLayers.IsVar = true;
                                                }
                                                //获取条码显示文字
                                                barCodeLayers.IsShowText = !drawBarCode.BarcodeOptions.PureBarcode;
                                                barCodeLayers.supplementText = "";
                                                barCodeLayers.Rotat = (int)drawBarCode.RotationAngle;
                                                barCodeLayers.Align = drawBarCode.Align;
                                                barCodeLayers.ContentFont = new Font(drawBarCode.FontFormat.FontFamily, drawBarCode.DefaultFontSize * drawBarCode.CharSize * 0.8f, FontStyle.Regular);
                                                barCodeLayers.Position = TextPosition.Under;
                                                barCodeLayers.XDimension = drawBarCode.ModuleWidth;
                                                barCodeLayers.Width = drawBarCode.Bounds.Width / _baseconfig.DPIX;
                                                barCodeLayers.Height = drawBarCode.Bounds.Height / _baseconfig.DPIY;
                                                barCodeLayers.X = drawBarCode.X / _baseconfig.DPIX;
                                                barCodeLayers.Y = drawBarCode.Y / _baseconfig.DPIY;
                                                barCodeLayers.ExtAttr = new byte[5];
                                                barCodeLayers.Bitmap = drawBarCode.BarCodeBitmap;
                                                mingleLayer.Add(barCodeLayers);
                                            }
                                        }  
                                    }
                                    // Auto-size adjusts the board, then page size is taken again
                                    // from paperBounds, here truncated to whole units, unlike the
                                    // values set at the start.
                                    if (printSettings.IsAutoSize)
                                    {
                                        paintBoard.DrawArea.AutoAdjustPage();
                                        _baseconfig.PageWidth = (int)(paperBounds.Width / _baseconfig.DPIX);
                                        _baseconfig.PageHeight = (int)(paperBounds.Height / _baseconfig.DPIY);
                                    }
                                    List<object> pagelayers = new List<object>();
                                    // Each row copy gets one configuration, added PageCopy times,
                                    // so a row yields its count times PageCopy entries.
                                    PrintConfig config = new PrintConfig();
                                    config.AssignFromObject(_baseconfig);
                                    pagelayers = new List<object>();
                                    pagelayers.AddRange(mingleLayer);
                                    pagelayers.AddRange(baseLayers);
                                    config.Layers = pagelayers;
                                    //每份
                                    for (int i = 0; i < pageVO.PageCopy; i++)
                                    {
                                        imageList.Add(config);
                                    }
                                    // One length per row copy, not per PageCopy entry.
                                    int h = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                    {
                                        h = (int)(paperBounds.Height / DPI + 0.5f);
                                    }
                                    else
                                    {
                                        h = (int)(paperBounds.Width / DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(h);
                                  

                                }
                                // printCount goes up once per row copy, whether or not layers are
                                // built.
                                printCount += 1;
                            }
                        }
                    }
                    else if (drawRfid != null)
                    {
                        // Spreadsheet-bound RFID: one RFID layer per row and copy, with the
                        // row-bound content and the write settings of the RFID GetDrawRfid found.
                        if (drawRfid.IsBdExcel)
                        {
                            _pageTapLengths.RemoveAt(0);
                            object[] lst = null;
                            if (lst == null)
                            {
                                lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                            {
                                string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                {
                                    lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                           select d.Field<object>(columnName)).ToArray();
                                }
                            }
                            if (lst[0] != null && lst[0].ToString() == "打印份数")
                            {
                                List<object> list = lst.ToList();
                                list.RemoveAt(0);
                                lst = list.ToArray();
                            }
                            Parallel.For(0, lst.Length, i =>
                            {
                                if (lst[i] == null || !printSettings.ExcelCopy)
                                    lst[i] = 1;
                            });

                            List<object> mingleLayer = new List<object>();

                            for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                            {
                                _currentPageGraphics.Clear();
                                for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                                {
                                    mingleLayer = new List<object>();
                                    if (isPrintConfig)
                                    {
                                        
                                        for (int i = 0; i < pageVO.Items.Count; i++)
                                        {
                                            string json = pageVO.Items[i].Json;
                                            object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                            if (drawObj is DrawRfid)
                                            {
                                                var dt = drawObj as DrawRfid;
                                                if (dt.IsBdExcel)
                                                {
                                                    dt.RowIndex = j;
                                                    // As with texts, the emptiness check reads the
                                                    // stored content before binding.
                                                    if (dt.Content.Length == 0 || dt.Content.Trim('\n').Length == 0)
                                                        continue;
                                                    pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);
                                                    RfidLayerConfig rfidLayerConfig = new RfidLayerConfig();
                                                    rfidLayerConfig.LayerName = "Rfid";
                                                    rfidLayerConfig.LayerNumber = 1;
                                                    rfidLayerConfig.Content = dt.BindDbDataStr();
                                                    // MaxErrNum and ReadWriteLocation are fixed at 0.
                                                    rfidLayerConfig.MaxErrNum = 0;
                                                    rfidLayerConfig.ReadWriteLocation = 0;
                                                    // Block, area, format, increment and reader type
                                                    // come from the RFID on the loaded page, not from
                                                    // the per-row copy.
                                                    rfidLayerConfig.StartBlock = drawRfid.StartBlockIndex;
                                                    rfidLayerConfig.WArea = drawRfid.DataBlockPosition;
                                                    rfidLayerConfig.WForm = drawRfid.DataType;
                                                    rfidLayerConfig.IncType = drawRfid.IncType;
                                                    rfidLayerConfig.RfidType = drawRfid.ReaderType;
                                                    mingleLayer.Add(rfidLayerConfig);



                                                }
                                            }
                                            
                                        }
                                        if (printSettings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                            _baseconfig.PageWidth = (int)(paperBounds.Width / _baseconfig.DPIX);
                                            _baseconfig.PageHeight = (int)(paperBounds.Height / _baseconfig.DPIY);
                                        }
                                        List<object> pagelayers = new List<object>();
                                        PrintConfig config = new PrintConfig();
                                        config.AssignFromObject(_baseconfig);
                                        pagelayers = new List<object>();
                                        pagelayers.AddRange(mingleLayer);
                                        pagelayers.AddRange(baseLayers);
                                        config.Layers = pagelayers;
                                        //每份
                                        for (int i = 0; i < pageVO.PageCopy; i++)
                                        {
                                            imageList.Add(config);
                                        }
                                        int h = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                        {
                                            h = (int)(paperBounds.Height / DPI + 0.5f);
                                        }
                                        else
                                        {
                                            h = (int)(paperBounds.Width / DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(h);
                                    }

                                    printCount += 1;
                                }
                                
                            }
                        }

                    }
                    else
                    {
                        // Plain page: the base configuration itself, with the page's layers, is
                        // added PageCopy times; each copy swaps the front queued length for the
                        // measured one and counts one label.
                        _baseconfig.Layers = baseLayers;
                        //每份
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            imageList.Add(_baseconfig);
                            _pageTapLengths.RemoveAt(0);
                            int h = 0;
                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                            {
                                h = (int)(paperBounds.Height / DPI + 0.5f);
                            }
                            else
                            {
                                h = (int)(paperBounds.Width / DPI + 0.5f);
                            }
                            _pageTapLengths.Add(h);

                            printCount += 1;
                        }
                    }

                }
                else
                {
                    // Range path: lengths and printCount are queued per selected page copy first;
                    // the expanding branches then remove one queued entry and one count and add
                    // their own per label.
                    List<int> printPageNumber = GetPrintPageRange(out var istrue);

                    _IsTrue = istrue;
                    for (int j = 0; j < _projectVO.Pages.Count; j++)
                    {
                        for (int i = 0; i < _projectVO.Pages[j].PageCopy; i++)
                        {
                            for (int k = 0; k < printPageNumber.Count; k++)
                            {
                                if (printPageNumber[k] == j)
                                {
                                    _pageTapLengths.Add(_projectVO.Pages[j].PageLength);
                                    // printCount starts as the total number of copies of the
                                    // selected pages.
                                    printCount += 1;
                                }
                            }
                        }
                    }

                    if (istrue)
                    {
                        foreach (int pageNumber in printPageNumber)
                        {
                            PageVO pageVO = _projectVO.Pages[pageNumber];
                            LoadPage(pageNumber);
                            // Bounds use the page number, so a multi-stage page on the listed
                            // printer series can take a row's segment length.
                            CalBounds(pageNumber);
                            PrintConfig _baseconfig = new PrintConfig();
                            _baseconfig.DPIX = DPI;
                            _baseconfig.DPIY = DPI;
                            //MainLabel: 0--固定尺寸间隙 1--定制尺寸间隙 2--通用标签 4--透明无间隙 8--孔套卡 12--小票 13--小票标签 16--单盒标签
                            // Label30Mj400Series_EFFAQ LBP300Series_EFFAQ:0--无间隙;1--固定间隙;2--黑标
                            _baseconfig.Gap = (printSettings.PaperModel.PaperType == PaperType.Receipt || printSettings.PaperModel.PaperType == PaperType.ReceiptLabel) ? printSettings.PaperModel.BlackMarkHigh : printSettings.Gap;
                            _baseconfig.PaperType = printSettings.PaperModel.PaperType;
                            _baseconfig.RIBBONNO = printSettings.RIBBONType;
                            _baseconfig.Density = printSettings.Deepness;
                            _baseconfig.Speed = printSettings.Speed;
                            _baseconfig.PageWidth = paperBounds.Width / _baseconfig.DPIX;
                            _baseconfig.PageHeight = paperBounds.Height / _baseconfig.DPIY;
                            _baseconfig.OffsetX = printSettings.HOffset;
                            _baseconfig.OffsetY = printSettings.VOffset;
                            // Only this path sets the rotation from the paper direction.
                            _baseconfig.Rotat = printSettings.PaperModel.PaperDirection;

                            List<object> baseLayers = GetPrintLayers(_currentPageGraphics, _baseconfig);
                            //获取序列号
                            DrawBarCode drawBarcode = GetDrawDrawBarCode();
                            // Unlike the current-page path, a serial number marked IsElementPrint
                            // is not dropped here.
                            DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                            DrawRfid drawRfid = GetDrawRfid();
                            if (drawSerialNumber != null)
                            {
                                _pageTapLengths.RemoveAt(0);
                                printCount -= 1;
                                // Copies form the outer loop and each serial value gets its own
                                // configuration once per copy. Example: SNCount 2 and PageCopy 2
                                // give A, B, A, B.
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    List<object> SerialLayers = new List<object>();
                                    int CountNum = drawSerialNumber.SNCount;
                                    for (int j = 0; j < CountNum; j++)
                                    {
                                        if (isPrintConfig)
                                        {
                                            drawSerialNumber.SNIndex = j;
                                            drawSerialNumber.BuildText();
                                            paintBoard.DrawArea.Invalidate();
                                            DrawSerialNumber drawSerialNumber1 = drawSerialNumber;
                                            //配置项生成
                                            ImageLayerConfig imageLayers = new ImageLayerConfig();
                                            imageLayers.LayerName = "图片";
                                            imageLayers.LayerNumber = 1;
                                            imageLayers.Rotat = (int)drawSerialNumber1.RotationAngle;
                                            imageLayers.Width = drawSerialNumber1.Bounds.Width / _baseconfig.DPIX;
                                            imageLayers.Height = drawSerialNumber1.Bounds.Height / _baseconfig.DPIY;
                                            imageLayers.X = drawSerialNumber1.X / _baseconfig.DPIX;
                                            imageLayers.Y = drawSerialNumber1.Y / _baseconfig.DPIY;
                                            imageLayers.ReverseColor = drawSerialNumber1.ReverseColor;
                                            if (drawSerialNumber1 != null)
                                            {
                                                imageLayers.FileData = BuildPrintLayerImageByte(drawSerialNumber1, (int)(_baseconfig.PageWidth * _baseconfig.DPIX), (int)(_baseconfig.PageHeight * _baseconfig.DPIY));
                                            }
                                            else
                                            {
                                                imageLayers.FileData = BuildPrintLayerImageByte(drawSerialNumber1);

                                            }
                                            SerialLayers.Add(imageLayers);

                                            //取业务逻辑长度，解决某些打印机无法250或者300长度打印
                                            int h = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                            {
                                                h = (int)(paperBounds.Height / DPI + 0.5f);
                                            }
                                            else
                                            {
                                                h = (int)(paperBounds.Width / DPI + 0.5f);
                                            }
                                            // One length and one count per copy and value.
                                            _pageTapLengths.Add(h);

                                        }
                                        printCount += 1;
                                    }
                                    List<object> layers = new List<object>();
                                    foreach (object p in SerialLayers)
                                    {
                                        PrintConfig config = new PrintConfig();
                                        config.AssignFromObject(_baseconfig);
                                        layers = new List<object>();
                                        layers.Add(p);
                                        layers.AddRange(baseLayers);
                                        config.Layers = layers;
                                        imageList.Add(config);
                                    }


                                }
                                drawSerialNumber.ResetSNIndex();
                            }
                            else if (drawBarcode != null)
                            {
                                _pageTapLengths.RemoveAt(0);
                                // Barcode configurations keep each value's copies together, each
                                // added PageCopy times, while lengths and counts are added once
                                // per index.
                                printCount -= 1;
                                List<object> BarcodeLayers = new List<object>();
                                for (int j = 0; j < drawBarcode.Count; j++)
                                {
                                    if (isPrintConfig)
                                    {
                                        drawBarcode.Index = j;
                                        drawBarcode.BindSnData();
                                        paintBoard.DrawArea.Invalidate();
                                        DrawBarCode drawBarCode = drawBarcode;
                                        BarCodeLayerConfig barCodeLayers = new BarCodeLayerConfig();
                                        drawBarCode.InitBitmap();

                                        barCodeLayers.LayerName = "条形码";
                                        barCodeLayers.LayerNumber = 1;
                                        barCodeLayers.Content = drawBarCode.Content;

                                        switch (drawBarCode.BarcodeFormat)
                                        {
                                            case ZXing.BarcodeFormat.EAN_13:
                                                barCodeLayers.CodeType = 0;
                                                break;
                                            case ZXing.BarcodeFormat.QR_CODE:
                                                barCodeLayers.CodeType = 87;
                                                break;
                                            default:
                                                barCodeLayers.CodeType = drawBarCode.GetZPLCodeType();
                                                break;
                                        }
                                        barCodeLayers.CodeSize = 100;
                                        //判断是否是变量条码
                                        if (!string.IsNullOrEmpty(drawBarCode.VarElement))
                                        {
                                            barCodeLayers.Var = drawBarCode.VarElement;
                                            barCodeLayers.IsVar = true;
                                        }
                                        //获取条码显示文字
                                        barCodeLayers.IsShowText = !drawBarCode.BarcodeOptions.PureBarcode;
                                        barCodeLayers.supplementText = "";
                                        barCodeLayers.Rotat = (int)drawBarCode.RotationAngle;
                                        barCodeLayers.Align = drawBarCode.Align;
                                        barCodeLayers.ContentFont = new Font(drawBarCode.FontFormat.FontFamily, drawBarCode.DefaultFontSize * drawBarCode.CharSize * 0.8f, FontStyle.Regular);
                                        barCodeLayers.Position = TextPosition.Under;
                                        barCodeLayers.XDimension = drawBarCode.ModuleWidth;
                                        barCodeLayers.Width = drawBarCode.Bounds.Width / _baseconfig.DPIX;
                                        barCodeLayers.Height = drawBarCode.Bounds.Height / _baseconfig.DPIY;
                                        barCodeLayers.X = drawBarCode.X / _baseconfig.DPIX;
                                        barCodeLayers.Y = drawBarCode.Y / _baseconfig.DPIY;
                                        barCodeLayers.ExtAttr = new byte[5];
                                        barCodeLayers.Bitmap = drawBarCode.BarCodeBitmap;
                                        BarcodeLayers.Add(barCodeLayers);

                                        //取业务逻辑长度，解决某些打印机无法250或者300长度打印
                                        int h = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                        {
                                            h = (int)(paperBounds.Height / DPI + 0.5f);
                                        }
                                        else
                                        {
                                            h = (int)(paperBounds.Width / DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(h);
                                    }
                                    printCount += 1;
                                }
                                List<object> layers = new List<object>();
                                foreach (object p in BarcodeLayers)
                                {
                                    PrintConfig config = new PrintConfig();
                                    config.AssignFromObject(_baseconfig);
                                    layers = new List<object>();
                                    layers.Add(p);
                                    layers.AddRange(baseLayers);
                                    config.Layers = layers;
                                    //每份
                                    for (int k = 0; k < pageVO.PageCopy; k++)
                                    {
                                        imageList.Add(config);
                                    }
                                }
                                drawBarcode.ResetIndex();
                            }
                            else if (drawRfid != null)
                            {
                                // Spreadsheet-bound RFID over a row range; the title row is
                                // inserted as in the multi-stage path, and ind here is the last
                                // row to print.
                                if (drawRfid.IsBdExcel)
                                {
                                    _pageTapLengths.RemoveAt(0);
                                    printCount -= 1;

                                    int ind = 0;
                                    bool flags = false;
                                    int startIndex;
                                    Dictionary<int, bool> printRange = new Dictionary<int, bool>();
                                    //获取打印行数区间
                                    if (string.IsNullOrEmpty(printSettings.ExcelPrintRange.Trim()))
                                    {
                                        startIndex = 1;
                                        // No row range: rows 1 up to the first blank row from
                                        // GetValidExcelRowCount, at least 1; when only counting,
                                        // the table's row count is used instead.
                                        ind = Math.Max(isPrintConfig ? GetValidExcelRowCount(pageVO) : ShareMemery.PrintExcel.ExcelData.Rows.Count, startIndex);
                                        flags = true;
                                    }
                                    else
                                    {
                                        // A row range gives the first and last one-based rows from
                                        // its smallest and largest keys. Example: "3-6" gives rows
                                        // 3 to 6.
                                        printRange = GetRangeCustomDic(printSettings.ExcelPrintRange);
                                        int[] keys = new int[printRange.Count];
                                        printRange.Keys.CopyTo(keys, 0);
                                        startIndex = keys.Min() + 1;
                                        ind = Math.Max(keys.Max() + 1, startIndex);
                                        flags = true;
                                    }
                                    object[] lst = null;
                                    //将列标题作为首行加入excel数据
                                    DataRow titledataRow = ShareMemery.PrintExcel.ExcelData.NewRow();
                                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        titledataRow[i] = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName;
                                    }
                                    // Title row goes in under the same check as the image builder,
                                    // and headerRowInserted is set for finally.
                                    if (ShareMemery.PrintExcel.ExcelData.Rows[0][0] != titledataRow[0] || ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] != titledataRow[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])
                                    {
                                        ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(titledataRow, 0);
                                        headerRowInserted = true;
                                    }
                                    if (lst == null)
                                    {
                                        lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }
                                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                   select d.Field<object>(columnName)).ToArray();
                                        }
                                    }
                                    if (lst[0] != null && lst[0].ToString() == "打印份数")
                                    {
                                        List<object> list = lst.ToList();
                                        list.RemoveAt(0);
                                        lst = list.ToArray();
                                    }
                                    Parallel.For(0, lst.Length, i =>
                                    {
                                        if (lst[i] == null || !printSettings.ExcelCopy)
                                            lst[i] = 1;
                                    });

                                    List<object> mingleLayer = new List<object>();

                                    // flags is true on both branches above, so j runs from
                                    // startIndex through ind; j is a table index, so 1 is the
                                    // first data row below the titles.
                                    for (int j = flags ? startIndex : 1; flags ? j <= ind : j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                                    {
                                        _currentPageGraphics.Clear();
                                        // lst[j - 1] is the copy count of table row j once the
                                        // title entry is dropped.
                                        for (int n = 0; n < Convert.ToInt32(lst[j - 1]); n++)
                                        {

                                            mingleLayer = new List<object>();
                                            if (isPrintConfig)
                                            {
                                              
                                                for (int i = 0; i < pageVO.Items.Count; i++)
                                                {
                                                    string json = pageVO.Items[i].Json;
                                                    object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                    if (drawObj is DrawRfid)
                                                    {
                                                        DrawRfid dt = drawObj as DrawRfid;
                                                        if (dt.IsBdExcel)
                                                        {
                                                            // RowIndex is the table index, counting the title
                                                            // row.
                                                            dt.RowIndex = j;
                                                            if (dt.Content.Length == 0 || dt.Content.Trim('\n').Length == 0)
                                                                continue;
                                                            pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);




                                                            RfidLayerConfig rfidLayerConfig = new RfidLayerConfig();
                                                            rfidLayerConfig.LayerName = "Rfid";
                                                            rfidLayerConfig.LayerNumber = 1;
                                                            rfidLayerConfig.Content = dt.BindDbDataStr();
                                                            rfidLayerConfig.MaxErrNum = 0;
                                                            rfidLayerConfig.ReadWriteLocation = 0;
                                                            rfidLayerConfig.StartBlock = drawRfid.StartBlockIndex;
                                                            rfidLayerConfig.WArea = drawRfid.DataBlockPosition;
                                                            rfidLayerConfig.WForm = drawRfid.DataType;
                                                            rfidLayerConfig.IncType = drawRfid.IncType;
                                                            rfidLayerConfig.RfidType = drawRfid.ReaderType;
                                                            mingleLayer.Add(rfidLayerConfig);
                                                        }
                                                    }
                                                }
                                                if (printSettings.IsAutoSize)
                                                {
                                                    paintBoard.DrawArea.AutoAdjustPage();
                                                    // Page size is refreshed as board pixels over DPI,
                                                    // here without truncation.
                                                    _baseconfig.PageWidth = paperBounds.Width / _baseconfig.DPIX;
                                                    _baseconfig.PageHeight = paperBounds.Height / _baseconfig.DPIY;
                                                }
                                                List<object> pagelayers = new List<object>();
                                                PrintConfig config = new PrintConfig();
                                                config.AssignFromObject(_baseconfig);
                                                pagelayers = new List<object>();
                                                pagelayers.AddRange(mingleLayer);
                                                pagelayers.AddRange(baseLayers);
                                                config.Layers = pagelayers;
                                                //每份
                                                for (int i = 0; i < pageVO.PageCopy; i++)
                                                {
                                                    imageList.Add(config);
                                                }
                                                int h = 0;
                                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                                {
                                                    h = (int)(paperBounds.Height / DPI + 0.5f);
                                                }
                                                else
                                                {
                                                    h = (int)(paperBounds.Width / DPI + 0.5f);
                                                }
                                                _pageTapLengths.Add(h);
                                            }

                                            printCount += 1;
                                        }
                                    }
                                    // Removes the title row and clears the flag together, so
                                    // finally leaves the data alone.
                                    ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                    headerRowInserted = false;
                                }

                            }

                            else if (pageVO.IsMultiStage)
                            {
                                // Same row and range handling as the RFID branch above, producing
                                // text and barcode layers for each row and copy.
                                _pageTapLengths.RemoveAt(0);
                                printCount -= 1;
                                int ind = 0;
                                bool flags = false;
                                int startIndex;
                                Dictionary<int, bool> printRange = new Dictionary<int, bool>();
                                //获取打印行数区间
                                if (string.IsNullOrEmpty(printSettings.ExcelPrintRange.Trim()))
                                {
                                    startIndex = 1;
                                    // GetValidExcelRowCount runs only when building
                                    // configurations, as in the RFID branch.
                                    ind = Math.Max(isPrintConfig ? GetValidExcelRowCount(pageVO) : ShareMemery.PrintExcel.ExcelData.Rows.Count, startIndex);
                                    flags = true;
                                }
                                else
                                {
                                    printRange = GetRangeCustomDic(printSettings.ExcelPrintRange);
                                    int[] keys = new int[printRange.Count];
                                    printRange.Keys.CopyTo(keys, 0);
                                    startIndex = keys.Min() + 1;
                                    ind = Math.Max(keys.Max() + 1, startIndex);
                                    flags = true;
                                }
                                object[] lst = null;
                                //将列标题作为首行加入excel数据
                                DataRow titledataRow = ShareMemery.PrintExcel.ExcelData.NewRow();
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    titledataRow[i] = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName;
                                }
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][0] != titledataRow[0] || ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] != titledataRow[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])
                                {
                                    ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(titledataRow, 0);
                                    headerRowInserted = true;
                                }
                                if (lst == null)
                                {
                                    lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                }
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                    if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                               select d.Field<object>(columnName)).ToArray();
                                    }
                                }
                                if (lst[0] != null && lst[0].ToString() == "打印份数")
                                {
                                    List<object> list = lst.ToList();
                                    list.RemoveAt(0);
                                    lst = list.ToArray();
                                }
                                Parallel.For(0, lst.Length, i =>
                                {
                                    if (lst[i] == null || !printSettings.ExcelCopy)
                                        lst[i] = 1;
                                });

                                List<object> mingleLayer = new List<object>();

                                for (int j = flags ? startIndex : 1; flags ? j <= ind : j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                                {
                                    _currentPageGraphics.Clear();
                                    for (int n = 0; n < Convert.ToInt32(lst[j - 1]); n++)
                                    {
                                        mingleLayer = new List<object>();

                                        if (isPrintConfig)
                                        {
                                           
                                            for (int i = 0; i < pageVO.Items.Count; i++)
                                            {
                                                string json = pageVO.Items[i].Json;
                                                object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                if (drawObj is DrawText)
                                                {
                                                    DrawText dt = drawObj as DrawText;
                                                    if (dt.IsBdExcel)
                                                    {
                                                        dt.RowIndex = j;
                                                        if (dt.Text.Length == 0 || dt.Text.Trim('\n').Length == 0)
                                                            continue;
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);

                                                        //文本打印
                                                        TextLayerConfig textLayerConfig = new TextLayerConfig();
                                                        //判断是否是变量文本
                                                        if (!string.IsNullOrEmpty(dt.VarElement))
                                                        {
                                                            textLayerConfig.Var = dt.VarElement;
                                                            textLayerConfig.IsVar = true;
                                                        }

                                                        textLayerConfig.LayerName = "文本";
                                                        textLayerConfig.LayerNumber = 1;
                                                        // Content is the text bound to row j for the text's
                                                        // width.
                                                        textLayerConfig.Content = dt.BindDbDataStr(pageVO.IncludeTitle, (int)dt.Bounds.Width);
                                                        textLayerConfig.Angle = (int)dt.RotationAngle;
                                                        textLayerConfig.ContentFont = new Font(dt.FontFormat.FontFamily, dt.FontSize / _baseconfig.DPIX, FontStyle.Regular);
                                                        textLayerConfig.IsVerticalText = false;
                                                        textLayerConfig.ContentColor = Color.Black;
                                                        textLayerConfig.X = dt.X / _baseconfig.DPIX;
                                                        textLayerConfig.Y = dt.Y / _baseconfig.DPIY;
                                                        mingleLayer.Add(textLayerConfig);
                                                    }
                                                }
                                                else if (drawObj is DrawBarCode)
                                                {
                                                    var drawBarCode = drawObj as DrawBarCode;
                                                    if (drawBarCode.IsBdExcel)
                                                    {
                                                        drawBarCode.RowIndex = j;
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(drawBarCode, jsonSerializerSettings);

                                                        BarCodeLayerConfig barCodeLayers = new BarCodeLayerConfig();
                                                        drawBarCode.InitBitmap();
                                                        barCodeLayers.LayerName = "条形码";
                                                        barCodeLayers.LayerNumber = 1;
                                                        barCodeLayers.Content = drawBarCode.BindDbDataStr(pageVO.IncludeTitle);
                                                        switch (drawBarCode.BarcodeFormat)
                                                        {
                                                            case ZXing.BarcodeFormat.EAN_13:
                                                                barCodeLayers.CodeType = 0;
                                                                break;
                                                            case ZXing.BarcodeFormat.QR_CODE:
                                                                barCodeLayers.CodeType = 87;
                                                                break;
                                                            default:
                                                                barCodeLayers.CodeType = drawBarCode.GetZPLCodeType();
                                                                break;
                                                        }
                                                        barCodeLayers.CodeSize = 100;
                                                        //判断是否是变量条码
                                                        if (!string.IsNullOrEmpty(drawBarCode.VarElement))
                                                        {
                                                            barCodeLayers.Var = drawBarCode.VarElement;
                                                            barCodeLayers.IsVar = true;
                                                        }
                                                        //获取条码显示文字
                                                        barCodeLayers.IsShowText = !drawBarCode.BarcodeOptions.PureBarcode;
                                                        barCodeLayers.supplementText = "";
                                                        barCodeLayers.Rotat = (int)drawBarCode.RotationAngle;
                                                        barCodeLayers.Align = drawBarCode.Align;
                                                        barCodeLayers.ContentFont = new Font(drawBarCode.FontFormat.FontFamily, drawBarCode.DefaultFontSize * drawBarCode.CharSize * 0.8f, FontStyle.Regular);
                                                        barCodeLayers.Position = TextPosition.Under;
                                                        barCodeLayers.XDimension = drawBarCode.ModuleWidth;
                                                        barCodeLayers.Width = drawBarCode.Bounds.Width / _baseconfig.DPIX;
                                                        barCodeLayers.Height = drawBarCode.Bounds.Height / _baseconfig.DPIY;
                                                        barCodeLayers.X = drawBarCode.X / _baseconfig.DPIX;
                                                        barCodeLayers.Y = drawBarCode.Y / _baseconfig.DPIY;
                                                        barCodeLayers.ExtAttr = new byte[5];
                                                        barCodeLayers.Bitmap = drawBarCode.BarCodeBitmap;
                                                        mingleLayer.Add(barCodeLayers);
                                                    }
                                                }

                                            }

                                            if (printSettings.IsAutoSize)
                                            {
                                                paintBoard.DrawArea.AutoAdjustPage();
                                                // Page size is truncated to whole units here.
                                                _baseconfig.PageWidth = (int)(paperBounds.Width / _baseconfig.DPIX);
                                                _baseconfig.PageHeight = (int)(paperBounds.Height / _baseconfig.DPIY);
                                            }
                                            List<object> pagelayers = new List<object>();
                                            PrintConfig config = new PrintConfig();
                                            config.AssignFromObject(_baseconfig);
                                            pagelayers = new List<object>();
                                            pagelayers.AddRange(mingleLayer);
                                            pagelayers.AddRange(baseLayers);
                                            config.Layers = pagelayers;
                                            //每份
                                            for (int i = 0; i < pageVO.PageCopy; i++)
                                            {
                                                imageList.Add(config);
                                            }
                                            int h = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                                            {
                                                h = (int)(paperBounds.Height / DPI + 0.5f);
                                            }
                                            else
                                            {
                                                h = (int)(paperBounds.Width / DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(h);
                                        }
                                        printCount += 1;
                                    }
                                }
                                // Removes the title row and clears the flag together.
                                ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                headerRowInserted = false;

                            }
                            else
                            {
                                // Plain page on the range path: the base configuration is added
                                // PageCopy times; its lengths and counts were queued before the
                                // page loop.
                                _baseconfig.Layers = baseLayers;
                                //每份
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    imageList.Add(_baseconfig);
                                }
                            }
                        }

                    }
                }
                return imageList;
            }
            catch
            {
                // Any failure marks the build as failed; configurations made so far are returned.
                _IsTrue = false;
            }
            finally
            {
                // finally forces a garbage collection, lowers the flag and removes a leftover
                // title row.
                GC.Collect();
                ShareMemery.PreviewFlag = false;
                if (headerRowInserted) ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
            }
            return imageList;
        }

        public List<RfidLayerConfig> BuildPrintRfidConfigList(out int printCount)
        {
            // Collects the RFID write settings for each label, following the page and expansion
            // rules of the other builders, and counts labels in printCount. An exception clears
            // both the list and the count, so callers get all entries or none.
            printCount = 0;

            List<RfidLayerConfig> imageList = new List<RfidLayerConfig>();
            try
            {
                ShareMemery.PreviewFlag = true;
                _pageTapLengths.Clear();
                PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;

                string pageRange = printSettings.PageRange;


                if (pageRange.Equals("#"))
                {
                    _pageIndex = _projectVO.OpenedPageIndex;
                    PageVO pageVO = _projectVO.Pages[_pageIndex];
                    // Queued page length, removed by the multi-stage and bound RFID branches.
                    _pageTapLengths.Add(pageVO.PageLength);
                    LoadPage();

                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    // A serial number marked IsElementPrint is ignored, as in the command builder.
                    if (drawSerialNumber != null && drawSerialNumber.IsElementPrint)
                    {
                        drawSerialNumber = null;
                    }
                    DrawBarCode drawBarcode = GetDrawDrawBarCode();
                    DrawRfid drawRfid = GetDrawRfid();



                    RfidLayerConfig rfidLayerConfig = null;
                    // Builds one RFID configuration from the loaded page; with several RFID items
                    // the last one wins, and with none the configuration stays null and labels are
                    // only counted.
                    foreach (DrawObject drawObject in _currentPageGraphics)
                    {
                        if (drawObject is DrawRfid)
                        {
                            rfidLayerConfig = new RfidLayerConfig();
                            var dt = drawObject as DrawRfid;
                            rfidLayerConfig.LayerName = "Rfid";
                            rfidLayerConfig.LayerNumber = 1;
                            rfidLayerConfig.Content = dt.Content;
                            rfidLayerConfig.MaxErrNum = 0;
                            rfidLayerConfig.ReadWriteLocation = 0;
                            rfidLayerConfig.StartBlock = dt.StartBlockIndex;
                            rfidLayerConfig.WArea = dt.DataBlockPosition;
                            rfidLayerConfig.WForm = dt.DataType;
                            rfidLayerConfig.RfidType = dt.ReaderType;
                            // Serial flag, passwords, shared-variable and block access settings
                            // are copied as they stand; the per-row configurations below do not
                            // set them.
                            rfidLayerConfig.IsSerialNumber = dt.IsSerialNumber;
                            rfidLayerConfig.IncType = dt.IncType;
                            rfidLayerConfig.KillPassword = dt.KillPassword;
                            rfidLayerConfig.AccessPassword = dt.AccessPassword;
                            rfidLayerConfig.OldAccessPassword = dt.OldAccessPassword;
                            rfidLayerConfig.IsSharedVariable = dt.IsSharedVariable;
                            rfidLayerConfig.SharedVariableType = dt.SharedVariableType;
                            rfidLayerConfig.EpcBlockAccess = dt.EpcBlockAccess;
                            rfidLayerConfig.UserBlockAccess = dt.UserBlockAccess;
                            rfidLayerConfig.TidBlockAccess = dt.TidBlockAccess;
                            rfidLayerConfig.AccessPwd = dt.AccessPwd;
                            rfidLayerConfig.KillPwd = dt.KillPwd;
                        }
                    }
                    // Serial numbers and multi-count barcodes repeat the same configuration object
                    // once per value and copy, without rebinding it.
                    if (drawSerialNumber != null)
                    {
                        int CountNum = drawSerialNumber.SNCount;
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            for (int j = 0; j < CountNum; j++)
                            {

                                if (rfidLayerConfig != null)
                                {
                                    imageList.Add(rfidLayerConfig);
                                }

                                printCount += 1;
                            }
                        }
                    }
                    else if (drawBarcode != null)
                    {
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            for (int j = 0; j < drawBarcode.Count; j++)
                            {
                                if (rfidLayerConfig != null)
                                {
                                    imageList.Add(rfidLayerConfig);
                                }
                                printCount += 1;
                            }
                        }
                    }
                    //判断是否是多段标签的打印
                    else if (pageVO.IsMultiStage)
                    {
                        // Multi-stage: one entry per row and copy, reading copies without a title
                        // row; lst[j] holds the value from row j + 1 once the heading entry is
                        // dropped.
                        _pageTapLengths.RemoveAt(0);
                        object[] lst = null;
                        if (lst == null)
                        {
                            lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }
                        for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                            {
                                lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                       select d.Field<object>(columnName)).ToArray();
                            }
                        }
                        if (lst[0] != null && lst[0].ToString() == "打印份数")
                        {
                            List<object> list = lst.ToList();
                            list.RemoveAt(0);
                            lst = list.ToArray();
                        }
                        for (int i = 0; i < lst.Length; i++)
                        {
                            if (lst[i] == null || !printSettings.ExcelCopy)
                                lst[i] = 1;
                        }
                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                        {
                            _currentPageGraphics.Clear();
                            for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                            {

                               
                                if (rfidLayerConfig != null)
                                {
                                    imageList.Add(rfidLayerConfig);
                                }



                                printCount += 1;
                            }
                        }
                    }
                    else if (drawRfid != null)
                    {
                        // Bound RFID: a new configuration per row, copy and bound RFID item, with
                        // content bound to row j and settings from the RFID GetDrawRfid found.
                        if (drawRfid.IsBdExcel)
                        {
                            _pageTapLengths.RemoveAt(0);
                            object[] lst = null;
                            if (lst == null)
                            {
                                lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                            {
                                string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                {
                                    lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                           select d.Field<object>(columnName)).ToArray();
                                }
                            }
                            if (lst[0] != null && lst[0].ToString() == "打印份数")
                            {
                                List<object> list = lst.ToList();
                                list.RemoveAt(0);
                                lst = list.ToArray();
                            }
                            Parallel.For(0, lst.Length, i =>
                            {
                                if (lst[i] == null || !printSettings.ExcelCopy)
                                    lst[i] = 1;
                            });
                            for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                            {
                                _currentPageGraphics.Clear();
                                for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                                {
                                    for (int i = 0; i < pageVO.Items.Count; i++)
                                    {
                                        string json = pageVO.Items[i].Json;
                                        object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                        if (drawObj is DrawRfid)
                                        {
                                            var rfid = drawObj as DrawRfid;
                                            if (rfid.IsBdExcel)
                                            {
                                                rfid.RowIndex = j;
                                                if (rfid.Content.Length == 0 || rfid.Content.Trim('\n').Length == 0)
                                                    continue;
                                                pageVO.Items[i].Json = JsonConvert.SerializeObject(rfid, jsonSerializerSettings);
                                                RfidLayerConfig rfidConfig = new RfidLayerConfig();
                                                rfidConfig.LayerName = "Rfid";
                                                rfidConfig.LayerNumber = 1;
                                                rfidConfig.Content = rfid.BindDbDataStr();
                                                rfidConfig.MaxErrNum = 0;
                                                rfidConfig.ReadWriteLocation = 0;
                                                rfidConfig.StartBlock = drawRfid.StartBlockIndex;
                                                rfidConfig.WArea = drawRfid.DataBlockPosition;
                                                rfidConfig.WForm = drawRfid.DataType;
                                                rfidConfig.RfidType = drawRfid.ReaderType;
                                                rfidConfig.IncType = drawRfid.IncType;
                                                imageList.Add(rfidConfig);
                                            }
                                        }
                                    }
                                    // Counted once per row copy, even when every bound item was
                                    // skipped as empty.
                                    printCount += 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain page: the same configuration once per copy, counted even when it
                        // is null.
                        for (int i = 0; i < pageVO.PageCopy; i++)
                        {
                            if (rfidLayerConfig != null)
                            {
                                imageList.Add(rfidLayerConfig);
                            }
                            printCount += 1;
                        }
                    }

                }
                else
                {
                    // Range path: pages are processed only when the range fitted, and no lengths
                    // are queued beforehand.
                    List<int> printPageNumber = GetPrintPageRange(out var istrue);

                    if (istrue)
                    {
                        foreach (int pageNumber in printPageNumber)
                        {
                            // Cleared before LoadPage, which clears it again while loading.
                            _currentPageGraphics.Clear();
                            PageVO pageVO = _projectVO.Pages[pageNumber];
                            // _pageIndex is set directly before LoadPage, which also moves the
                            // preview to this page.
                            _pageIndex = pageNumber;
                            LoadPage();
                            DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                            if (drawSerialNumber != null && drawSerialNumber.IsElementPrint)
                            {
                                drawSerialNumber = null;
                            }
                            DrawBarCode drawBarcode = GetDrawDrawBarCode();
                            DrawRfid drawRfid = GetDrawRfid();

                            RfidLayerConfig rfidLayerConfig = null;
                            foreach (DrawObject drawObject in _currentPageGraphics)
                            {
                                if (drawObject is DrawRfid)
                                {
                                    rfidLayerConfig = new RfidLayerConfig();
                                    var dt = drawObject as DrawRfid;
                                    rfidLayerConfig.LayerName = "Rfid";
                                    rfidLayerConfig.LayerNumber = 1;
                                    rfidLayerConfig.Content = dt.Content;
                                    rfidLayerConfig.MaxErrNum = 0;
                                    rfidLayerConfig.ReadWriteLocation = 0;
                                    rfidLayerConfig.StartBlock = dt.StartBlockIndex;
                                    rfidLayerConfig.WArea = dt.DataBlockPosition;
                                    rfidLayerConfig.WForm = dt.DataType;
                                    rfidLayerConfig.RfidType = dt.ReaderType;
                                    rfidLayerConfig.IsSerialNumber = dt.IsSerialNumber;
                                    rfidLayerConfig.IncType = dt.IncType;
                                    rfidLayerConfig.KillPassword = dt.KillPassword;
                                    rfidLayerConfig.AccessPassword = dt.AccessPassword;
                                    rfidLayerConfig.OldAccessPassword = dt.OldAccessPassword;
                                    rfidLayerConfig.IsSharedVariable = dt.IsSharedVariable;
                                    rfidLayerConfig.SharedVariableType = dt.SharedVariableType;
                                    rfidLayerConfig.EpcBlockAccess = dt.EpcBlockAccess;
                                    rfidLayerConfig.UserBlockAccess = dt.UserBlockAccess;
                                    rfidLayerConfig.TidBlockAccess = dt.TidBlockAccess;
                                    rfidLayerConfig.AccessPwd = dt.AccessPwd;
                                    rfidLayerConfig.KillPwd = dt.KillPwd;
                                }
                            }

                            if (drawSerialNumber != null)
                            {
                                int CountNum = drawSerialNumber.SNCount;
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    for (int j = 0; j < CountNum; j++)
                                    {

                                        if (rfidLayerConfig != null)
                                        {
                                            imageList.Add(rfidLayerConfig);
                                        }

                                        printCount += 1;
                                    }
                                }
                            }
                            else if (drawBarcode != null)
                            {
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    for (int j = 0; j < drawBarcode.Count; j++)
                                    {
                                        if (rfidLayerConfig != null)
                                        {
                                            imageList.Add(rfidLayerConfig);
                                        }
                                        printCount += 1;
                                    }
                                }
                            }
                            //判断是否是多段标签的打印
                            else if (pageVO.IsMultiStage)
                            {
                                // Removed only when present, since this path queues no lengths.
                                if (_pageTapLengths.Count > 0)
                                    _pageTapLengths.RemoveAt(0);

                                object[] lst = null;
                                if (lst == null)
                                {
                                    lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                }
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                    if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                               select d.Field<object>(columnName)).ToArray();
                                    }
                                }
                                if (lst[0] != null && lst[0].ToString() == "打印份数")
                                {
                                    List<object> list = lst.ToList();
                                    list.RemoveAt(0);
                                    lst = list.ToArray();
                                }
                                Parallel.For(0, lst.Length, i =>
                                {
                                    if (lst[i] == null || !printSettings.ExcelCopy)
                                        lst[i] = 1;
                                });
                                for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                                {
                                    _currentPageGraphics.Clear();
                                    for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                                    {


                                        if (rfidLayerConfig != null)
                                        {
                                            imageList.Add(rfidLayerConfig);
                                        }
                                        printCount += 1;
                                    }
                                }
                            }
                            else if (drawRfid != null)
                            {
                                // Same per-row handling as the current-page RFID branch, without
                                // touching the lengths.
                                if (drawRfid.IsBdExcel)
                                {
                                    object[] lst = null;
                                    if (lst == null)
                                    {
                                        lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }
                                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                   select d.Field<object>(columnName)).ToArray();
                                        }
                                    }
                                    if (lst[0] != null && lst[0].ToString() == "打印份数")
                                    {
                                        List<object> list = lst.ToList();
                                        list.RemoveAt(0);
                                        lst = list.ToArray();
                                    }
                                    Parallel.For(0, lst.Length, i =>
                                    {
                                        if (lst[i] == null || !printSettings.ExcelCopy)
                                            lst[i] = 1;
                                    });
                                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                                    {
                                        _currentPageGraphics.Clear();
                                        for (int n = 0; n < (j >= lst.Length || lst[j] == null ? 1 : Convert.ToInt32(lst[j])); n++)
                                        {
                                            for (int i = 0; i < pageVO.Items.Count; i++)
                                            {
                                                string json = pageVO.Items[i].Json;
                                                object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                if (drawObj is DrawRfid)
                                                {
                                                    var dt = drawObj as DrawRfid;
                                                    if (dt.IsBdExcel)
                                                    {
                                                        dt.RowIndex = j;
                                                        if (dt.Content.Length == 0 || dt.Content.Trim('\n').Length == 0)
                                                            continue;
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(dt, jsonSerializerSettings);
                                                        RfidLayerConfig rfidConfig = new RfidLayerConfig();
                                                        rfidConfig.LayerName = "Rfid";
                                                        rfidConfig.LayerNumber = 1;
                                                        rfidConfig.Content = dt.BindDbDataStr();
                                                        rfidConfig.MaxErrNum = 0;
                                                        rfidConfig.ReadWriteLocation = 0;
                                                        rfidConfig.StartBlock = drawRfid.StartBlockIndex;
                                                        rfidConfig.WArea = drawRfid.DataBlockPosition;
                                                        rfidConfig.WForm = drawRfid.DataType;
                                                        rfidConfig.IncType = drawRfid.IncType;
                                                        rfidConfig.RfidType = drawRfid.ReaderType;
                                                        imageList.Add(rfidConfig);


                                                    }
                                                }
                                            }
                                            printCount += 1;
                                        }

                                    }

                                }
                            }
                            else
                            {
                                for (int i = 0; i < pageVO.PageCopy; i++)
                                {
                                    if (rfidLayerConfig != null)
                                    {
                                        imageList.Add(rfidLayerConfig);
                                    }
                                    printCount += 1;
                                }
                            }


                        }



                    }
                }
                return imageList;
            }
            catch
            {
                // On any failure the count drops to 0 and the list is emptied.
                printCount = 0;
                imageList.Clear();
            }
            finally
            {
                // finally forces a garbage collection and lowers the flag; this builder inserts no
                // title row.
                GC.Collect();
                ShareMemery.PreviewFlag = false;
            }
            return imageList;
        }

        /// <summary>
        /// Builds one cut path per label from the shear boxes of the loaded page, one path per
        /// serial value or barcode index on expanding pages; copies are not repeated and
        /// PreviewFlag is left as it is.
        /// </summary>
        public List<GraphicsPath> BuildGraphicsPathList()
        {

            List<GraphicsPath> paths = new List<GraphicsPath>();
            PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;

            string pageRange = printSettings.PageRange;


            // Current-page path: the page open in the editor.
            if (pageRange.Equals("#"))
            {
                _pageIndex = _projectVO.OpenedPageIndex;

                LoadPage();

                DrawBarCode drawBarcode = GetDrawDrawBarCode();

                DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                if (drawSerialNumber != null)
                {
                    for (int j = 0; j < drawSerialNumber.SNCount; j++)
                    {

                        drawSerialNumber.SNIndex = j;
                        drawSerialNumber.BuildText();
                        // Only this loop auto-adjusts the page before each path, whatever the
                        // auto-size setting.
                        paintBoard.DrawArea.AutoAdjustPage();
                        paintBoard.DrawArea.Invalidate();

                        // BuildGraphicsPath reads the editor's draw area for bounds and
                        // orientation and takes only shear boxes from the list passed in.
                        paths.Add(BuildGraphicsPath(_currentPageGraphics));
                    }
                    drawSerialNumber.ResetSNIndex();
                }
                else if (drawBarcode != null)
                {
                    for (int j = 0; j < drawBarcode.Count; j++)
                    {
                        drawBarcode.Index = j;
                        drawBarcode.BindSnData();
                        paintBoard.DrawArea.Invalidate();
                        paths.Add(BuildGraphicsPath(_currentPageGraphics));
                    }
                    drawBarcode.ResetIndex();
                }
                else
                {
                    paths.Add(BuildGraphicsPath(_currentPageGraphics));
                }
            }
            else
            {
                bool istrue;
                // The validity flag is not read: every page GetPrintPageRange returned, including
                // those before a failing key, gets its paths.
                foreach (int jj in GetPrintPageRange(out istrue))
                {
                    LoadPage(jj);

                    DrawBarCode drawBarcode = GetDrawDrawBarCode();

                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    if (drawSerialNumber != null)
                    {
                        for (int j = 0; j < drawSerialNumber.SNCount; j++)
                        {

                            drawSerialNumber.SNIndex = j;
                            drawSerialNumber.BuildText();
                            paintBoard.DrawArea.Invalidate();

                            paths.Add(BuildGraphicsPath(_currentPageGraphics));
                        }
                        drawSerialNumber.ResetSNIndex();
                    }
                    else if (drawBarcode != null)
                    {
                        for (int j = 0; j < drawBarcode.Count; j++)
                        {
                            drawBarcode.Index = j;
                            drawBarcode.BindSnData();
                            paintBoard.DrawArea.Invalidate();


                            paths.Add(BuildGraphicsPath(_currentPageGraphics));
                        }
                        drawBarcode.ResetIndex();
                    }
                    else
                    {
                        paths.Add(BuildGraphicsPath(_currentPageGraphics));
                    }
                }
            }


            return paths;
        }
        #endregion

        /// <summary>
        /// 计算纸张范围与可打印范围（多段标签按段长调整宽度）
        /// </summary>
        private void CalBounds(int pageNum = -1)
        {
            // Stores paperBounds and paperAvailableBounds from the board's page background after
            // copying the editor's orientation. With a page number, on six printer series and for
            // a multi-stage page, both widths follow the segment length of the first
            // spreadsheet-bound text's row instead.
            DrawArea drawArea = paintBoard.DrawArea;
            if (MainForm.Instance != null)
            {
                drawArea.PageBackground.Orientation = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation;
            }
            // The six series are matched by their numeric values; any other printer, or pageNum
            // -1, takes the background's bounds.
            if (pageNum > -1 && (CurrentPrinter == (PrinterSeries)5 || CurrentPrinter == (PrinterSeries)1 || CurrentPrinter == (PrinterSeries)6 || CurrentPrinter == (PrinterSeries)17 || CurrentPrinter == (PrinterSeries)15 || CurrentPrinter == (PrinterSeries)16))
            {
                try
                {
                    PageVO pageVO = _projectVO.Pages[pageNum];
                    if (pageVO.IsMultiStage)
                    {
                        object[] lst = null;
                        if (lst == null)
                        {
                            lst = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }
                        for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            // The last column whose row-0 cell contains the segment-length text
                            // supplies one length per row.
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("段长"))
                            {
                                lst = (from d in ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                       select d.Field<object>(columnName)).ToArray();
                            }
                        }
                        // The override applies only when lst[0] is exactly the segment-length
                        // text, that is, a heading cell.
                        if (lst[0] != null && lst[0].ToString() == "段长")
                        {
                            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
                            paperBounds = drawArea.PageBackground.PaperBounds;
                            GeneralModel generalModel = JsonConvert.DeserializeObject<GeneralModel>(paintBoard.DrawArea.PageModel.ModelJson);
                            foreach (DrawObject drawObject in _currentPageGraphics)
                            {
                                if (drawObject is DrawText)
                                {
                                    if (drawObject.IsBdExcel)
                                    {
                                        // Width comes from the row the text is bound to. Example:
                                        // segment 80, padding 3 and 3 and DPI 8 give a printable
                                        // width of (80 - 6) × 8 = 592 and a paper width of 640.
                                        float.TryParse(lst[drawObject.RowIndex].ToString(), out var segmentLength);
                                        paperAvailableBounds.Width = Convert.ToInt32((segmentLength - generalModel.Padding.Left - generalModel.Padding.Right) * drawArea.DPI);
                                        paperBounds.Width = Convert.ToInt32(segmentLength * drawArea.DPI);
                                        // Returns after the first bound text, so later bound texts
                                        // do not change the widths.
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            // Default: both rectangles straight from the page background; also reached when the
            // segment lookup throws.
            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
            paperBounds = drawArea.PageBackground.PaperBounds;
        }

        /// <summary>
        /// Returns the text of the first text item whose Name matches, trimmed and with NUL
        /// characters removed, or an empty string when none matches; used to build identity codes.
        /// </summary>
        private string GetObjectContentByName(string name)
        {
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawText)
                {
                    if (name.Equals(drawObject.Name) && drawObject is DrawText)
                    {
                        return (drawObject as DrawText).Text.Trim().Replace("\0", "");
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Renders one item to a BMP byte array. Without a page size the bitmap is the item's
        /// bounds rounded up and the item is shifted to the origin; with both page sizes the item
        /// is drawn at its page position and then cropped to its bounds. Returns null for a null
        /// item, a size that is not positive or any exception.
        /// </summary>
        private byte[] BuildPrintLayerImageByte(DrawObject drawItem, int pageWidth = 0, int pageHeight = 0)
        {
            if (drawItem == null)
                return null;

            try
            {
                RectangleF itemBounds = drawItem.Bounds;
                // Example: bounds 10.2 by 5.5 with no page size give an 11 by 6 bitmap. A zero
                // argument means the item's own size, so one page size with one zero mixes the two
                // with no shift and no crop.
                int width = pageWidth == 0 ? (int)Math.Ceiling(itemBounds.Width) : pageWidth;
                int height = pageHeight == 0 ? (int)Math.Ceiling(itemBounds.Height) : pageHeight;

                if (width <= 0 || height <= 0)
                    return null;

                using (Bitmap image = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        // White background, so untouched pixels come out white in the layer image.
                        g.Clear(Color.White);

                        GraphicsState state = null;
                        // The shift happens only in item-size mode, so the item's top-left lands
                        // at 0,0; the saved state is restored after drawing.
                        if (pageWidth == 0 && pageHeight == 0)
                        {
                            state = g.Save();
                            g.TranslateTransform(-itemBounds.X, -itemBounds.Y);
                        }
                        try
                        {
                            // Barcodes drop their cached image and rebuild the bitmap from current
                            // content before drawing.
                            if (drawItem is DrawBarCode drawBarCode)
                            {
                                drawBarCode._tmpImage = null;
                                drawBarCode.InitBitmap();
                                drawBarCode.DrawPreview(g);
                            }
                            else if (drawItem is DrawImage drawImage && (CurrentPrinter != PrinterSeries.MainLabel || !PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting) && MainForm.Instance?.CurrentActivatedPaintDocument.Model != 1)
                            {
                                // Pictures are converted to black and white here unless a
                                // chromatic MainLabel job or a document whose Model is 1 lets
                                // DrawPreview draw them; rotation and mirroring work on a new
                                // bitmap made from the item's image.
                                using (var img = new Bitmap(drawImage.Image))
                                {
                                    switch (drawItem.RotationAngle)
                                    {
                                        case RotationAngle.Angle90:
                                            img.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                                        case RotationAngle.Angle180:
                                            img.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                                        case RotationAngle.Angle270:
                                            img.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
                                    }
                                    // Overturn 1 mirrors left to right; 2 uses Rotate180FlipX,
                                    // which is the same as a top-to-bottom flip.
                                    if (drawItem.Overturn == 1) img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                    else if (drawItem.Overturn == 2) img.RotateFlip(RotateFlipType.Rotate180FlipX);
                                    Bitmap tempImage = null;
                                    Bitmap dstImage = null;
                                    try
                                    {
                                        // Scaled to the item's bounds before any conversion.
                                        tempImage = UICommonUtil.ZoomPicture(img, (int)itemBounds.Width, (int)itemBounds.Height);
                                        dstImage = tempImage;
                                        // Colour pictures in grayscale mode without HD are
                                        // dithered; those under 640 pixels on both sides first get
                                        // contrast, gray conversion and sharpening. Everything
                                        // else goes through convertToBMW.
                                        if (UICommonUtil.IsRGBColorImage(dstImage) && PrintSettingsForm.CurrentSettings.GrayscaleMode && !PrintSettingsForm.CurrentSettings.GrayHDMode)
                                        {
                                            if (dstImage.Width < 640 && dstImage.Height < 640)
                                            {
                                                float contrast = 1.0629921f;
                                                Bitmap contrastedImacontrast = UICommonUtil.AdjustContrastAndBrightness(dstImage, contrast, 0f);
                                                // Each step may return a new bitmap; the old one is
                                                // disposed only when a new one came back.
                                                if (contrastedImacontrast != dstImage)
                                                {
                                                    dstImage.Dispose();
                                                    dstImage = contrastedImacontrast;
                                                }
                                                Bitmap grayImage = UICommonUtil.GrayImage(dstImage, 2);
                                                if (grayImage != dstImage)
                                                {
                                                    dstImage.Dispose();
                                                    dstImage = grayImage;
                                                }
                                                Bitmap dstImacontrast = UICommonUtil.SharpenImage(dstImage);
                                                if (dstImacontrast != dstImage)
                                                {
                                                    dstImage.Dispose();
                                                    dstImage = dstImacontrast;
                                                }
                                            }

                                            Bitmap newimg = UICommonUtil.dither(dstImage);
                                            if (newimg != dstImage)
                                            {
                                                dstImage.Dispose();
                                                dstImage = newimg;
                                            }
                                        }
                                        else
                                        {
                                            Bitmap newimg = UICommonUtil.convertToBMW(dstImage);
                                            if (newimg != dstImage)
                                            {
                                                dstImage.Dispose();
                                                dstImage = newimg;
                                            }
                                        }
                                        // Drawn at the item's position; in item-size mode the
                                        // shift above moves that position to the origin.
                                        g.DrawImageUnscaled(dstImage, new Point((int)itemBounds.X, (int)itemBounds.Y));
                                    }
                                    finally
                                    {
                                        // Disposes whichever of the final and the scaled bitmaps
                                        // are still held.
                                        if (dstImage != null && dstImage != tempImage)
                                        {
                                            dstImage.Dispose();
                                        }
                                        tempImage?.Dispose();
                                    }
                                }

                            }
                            else
                            {
                                // Every other item draws itself as in the preview.
                                drawItem.DrawPreview(g);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            if (state != null)
                                g.Restore(state);
                        }


                        Bitmap cropImage = image;
                        Bitmap cloned = null;

                        try
                        {
                            // Cropping happens only in page-size mode: the item's bounds, floored
                            // at 0 on the left and top and clipped to the page on the right and
                            // bottom. Example: X 30 and width 50 on a 64-wide page give cropX 30
                            // and width 34.
                            if (pageWidth != 0 && pageHeight != 0)
                            {
                                // 计算裁剪区域
                                int cropX = itemBounds.X < 0 ? 0 : (int)itemBounds.X;
                                int cropY = itemBounds.Y < 0 ? 0 : (int)itemBounds.Y;
                                int cropHeight = itemBounds.Height + cropY > pageHeight ? pageHeight - cropY : (int)itemBounds.Height;
                                int cropWidth = itemBounds.Width + cropX > pageWidth ? pageWidth - cropX : (int)itemBounds.Width;

                                // Tables widen the crop by the pen width on the left and top when
                                // there is room. Example: cropX 20 with pen width 2 becomes 18 and
                                // the width grows by 2.
                                if (drawItem is DrawTable)
                                {
                                    float borderWith = drawItem.PenWidth;
                                    if (cropX > borderWith)
                                    {
                                        cropX = (int)(cropX - borderWith);
                                        cropWidth = (int)(cropWidth + borderWith);
                                    }
                                    if (cropY > borderWith)
                                    {
                                        cropY = (int)(cropY - borderWith);
                                        cropHeight = (int)(cropHeight + borderWith);
                                    }
                                }

                                // A crop with no area leaves the full bitmap to be saved.
                                if (cropWidth > 0 && cropHeight > 0)
                                {
                                    cloned = image.Clone(
                                        new Rectangle(cropX, cropY, cropWidth, cropHeight),
                                        image.PixelFormat
                                    );
                                    cropImage = cloned;
                                }
                            }
                            using (MemoryStream mem = new MemoryStream())
                            {
                                // The bytes are the whole BMP file, header included.
                                cropImage.Save(mem, ImageFormat.Bmp);
                                return mem.ToArray();
                            }
                        }
                        finally
                        {
                            // The crop is disposed here; the full bitmap goes with its using
                            // block.
                            cloned?.Dispose();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including one in the crop, gives null.
                return null;
            }
        }


        /// <summary>
        /// Renders _currentPageGraphics to a bitmap of the paper, crops it to the printable area,
        /// turns and flips it for orientation, device and settings, and converts it to 1 bit per
        /// pixel unless a colour, HD or two-colour path applies. Identity codes of a scene template
        /// are generated and saved on the way. Returns null after logging any failure.
        /// </summary>
        private Image BuildPrintImage(int pageIndex = -1, bool IsCalBounds = true)
        {
            try
            {
                //可打印区域为整个页面大小
                SceneTemplate sceneTemplate = null;
                // Scene template of the main window, if any, drives identity code generation
                // below.
                if (MainForm.Instance != null)
                {
                    sceneTemplate = MainForm.Instance.SceneTemplate;
                }
                string identityCode = "";
                // IsCalBounds false keeps the bounds left by an earlier CalBounds call.
                if (IsCalBounds)
                {
                    CalBounds(pageIndex);
                }
                // Bitmap of the whole paper in board pixels.
                Rectangle bounds = Rectangle.Truncate(paperBounds);
                Bitmap image1 = new Bitmap(bounds.Width, bounds.Height);
                using (Graphics graphics = Graphics.FromImage(image1))
                {
                    // Chromatic printing fills the paper light gray, otherwise white.
                    if (PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
                        graphics.FillRectangle(Brushes.LightGray, paperBounds);
                    else
                        graphics.FillRectangle(Brushes.White, paperBounds);
                    foreach (DrawObject drawItem in _currentPageGraphics)
                    {
                        try
                        {
                            // Named items are matched to the scene template object whose
                            // DataColumn equals the name; any exception in this block, such as no
                            // match, is ignored and drawing goes on.
                            if (!string.IsNullOrEmpty(drawItem.Name) && sceneTemplate != null)
                            {
                                var sceneTemplateObject = sceneTemplate.Page.Objects
                                    .Where(o => o.DataColumn.Equals(drawItem.Name))
                                    .FirstOrDefault<SceneTemplatePageObject>();
                                if (drawItem is DrawText)
                                {
                                    // GenerateType 0 joins the prefix, a slash and the text of the
                                    // item named by RefDataColumn; 1 joins the prefix, a slash and
                                    // a new GUID; 2 takes the current IdentityCode text as it is.
                                    if (drawItem.Name.Equals("IdentityCode"))
                                    {
                                        if (sceneTemplate.GenerateType == 0)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + GetObjectContentByName(sceneTemplateObject.RefDataColumn);
                                        }
                                        else if (sceneTemplate.GenerateType == 1)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + Guid.NewGuid().ToString();
                                        }
                                        else if (sceneTemplate.GenerateType == 2)
                                        {
                                            identityCode = GetObjectContentByName("IdentityCode");
                                        }
                                        (drawItem as DrawText).InitText(identityCode);
                                        (drawItem as DrawText).BuildCharacterAttributes(false);
                                    }
                                    // The template object records each matched text's final
                                    // content.
                                    sceneTemplateObject.Content = (drawItem as DrawText).Text.Trim().Replace("\0", "");
                                }
                                if (drawItem is DrawBarCode)
                                {
                                    // The identity QR code gets the template's base URL followed
                                    // by an identity code generated the same way as for the text.
                                    if (drawItem.Name.Equals("IdentityQrCode"))
                                    {
                                        if (sceneTemplate.GenerateType == 0)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + GetObjectContentByName(sceneTemplateObject.RefDataColumn);
                                        }
                                        else if (sceneTemplate.GenerateType == 1)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + Guid.NewGuid().ToString();
                                        }
                                        else if (sceneTemplate.GenerateType == 2)
                                        {
                                            identityCode = GetObjectContentByName("IdentityCode");
                                        }
                                        (drawItem as DrawBarCode).Content = sceneTemplate.QrcodeBaseUrl + identityCode;
                                    }

                                    sceneTemplateObject.Content = (drawItem as DrawBarCode).Content.Trim().Replace("\0", "");

                                }
                            }
                        }
                        catch
                        {

                        }
                        // Items draw in list order, so a reverse-colour item inverts only what
                        // earlier items have already painted inside its bounds.
                        if (drawItem is DrawReverseColor)
                        {
                            UICommonUtil.ReverseColor(image1, drawItem.Bounds);
                        }
                        else if (drawItem is DrawBarCode)
                        {
                            (drawItem as DrawBarCode)._tmpImage = null;
                            (drawItem as DrawBarCode).InitBitmap();
                            drawItem.DrawPreview(graphics);
                        }
                        else if (drawItem is DrawImage && ((CurrentPrinter != PrinterSeries.MainLabel && CurrentPrinter != PrinterSeries.MainThermalRibbonLabel) || !PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting) && MainForm.Instance?.CurrentActivatedPaintDocument.Model != 1)
                        {
                            // Pictures are converted here unless a chromatic job on MainLabel or
                            // MainThermalRibbonLabel, or a document whose Model is 1, lets
                            // DrawPreview draw them; a new bitmap is made from the item's image
                            // before rotating.
                            Bitmap img = new Bitmap((drawItem as DrawImage).Image);
                            if (drawItem.RotationAngle == RotationAngle.Angle90)
                            {
                                img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            else if (drawItem.RotationAngle == RotationAngle.Angle180)
                            {
                                img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            }
                            else if (drawItem.RotationAngle == RotationAngle.Angle270)
                            {
                                img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            }
                            if (drawItem.Overturn == 1)
                            {
                                img.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            }
                            else if (drawItem.Overturn == 2)
                            {
                                img.RotateFlip(RotateFlipType.Rotate180FlipX);
                            }
                            img = UICommonUtil.ZoomPicture(img, (int)drawItem.Bounds.Width, (int)drawItem.Bounds.Height);
                            // Here the grayscale branch does not test for colour content, unlike
                            // BuildPrintLayerImageByte.
                            if (PrintSettingsForm.CurrentSettings.GrayscaleMode && !PrintSettingsForm.CurrentSettings.GrayHDMode)
                            {
                                if (img.Width < 640 && img.Height < 640)
                                {
                                    float contrast = 1.0629921f;
                                    img = UICommonUtil.AdjustContrastAndBrightness(img, contrast, 0f);
                                    img = UICommonUtil.GrayImage(img, 2);
                                    img = UICommonUtil.SharpenImage(img);
                                }

                                img = UICommonUtil.dither(img);
                            }
                            else
                            {
                                img = UICommonUtil.convertToBMW(img);
                            }
                            graphics.DrawImageUnscaled(img, new Point((int)drawItem.Bounds.X, (int)drawItem.Bounds.Y));
                        }
                        else if (drawItem is DrawDecorativeFrame)
                        {
                            // With auto-size on and a paper type accepted by CheckMaterial, the
                            // frame is fitted to the printable area before drawing.
                            if (PrintSettingsForm.CurrentSettings.IsAutoSize && CheckMaterial())
                            {
                                (drawItem as DrawDecorativeFrame).ChangeBounds(paperAvailableBounds);
                                (drawItem as DrawDecorativeFrame).DrawPreview(graphics);
                            }
                            else
                            {
                                (drawItem as DrawDecorativeFrame).DrawPreview(graphics);
                            }
                        }
                        else
                        {
                            drawItem.DrawPreview(graphics);
                        }
                    }
                    // A generated identity code is stored on the template and saved locally once
                    // per image.
                    if (!string.IsNullOrEmpty(identityCode))
                    {
                        sceneTemplate.IdentityCode = identityCode;
                        LocalDataUtil.GetInstance().SaveIdentityData(new List<SceneTemplate>() { sceneTemplate }, "");
                    }
                }

                // Copies the printable area out of the paper image into a bitmap up to 2 pixels
                // larger. Example: paper width 640 and printable width 592 give an offset of 2;
                // equal widths give 0.
                bounds = Rectangle.Truncate(paperAvailableBounds);
                int offset = Math.Min(Math.Abs(paperBounds.Width - paperAvailableBounds.Width), 2);
                Bitmap image = new Bitmap(bounds.Width + offset, bounds.Height + offset);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    // Drawing at minus the area's origin moves the printable area's corner to 0,0.
                    g.DrawImage(image1, -bounds.X, -bounds.Y);
                    g.Dispose();
                    image1.Dispose();
                }

                // Portrait pages are rotated 270 degrees.
                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Portrait)
                {
                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                // Device types recognised by UsbCtrlFunc, and one numeric type, are flipped top to
                // bottom.
                if (UsbCtrlFunc.IsBPVellevia(PrintSettingsForm.CurrentSettings.DevType) || UsbCtrlFunc.IsTP30006000(PrintSettingsForm.CurrentSettings.DevType) || PrintSettingsForm.CurrentSettings.DevType == 13059)
                {
                    image.RotateFlip(RotateFlipType.Rotate180FlipX);
                }

                // The user's flip setting comes last; Vertical uses Rotate180FlipX, a
                // top-to-bottom flip, and both together turn the image 180 degrees.
                switch (PrintSettingsForm.CurrentSettings.FlipType)
                {
                    case FlipType.Horizontal:
                        image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case FlipType.Vertical:
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case FlipType.HorizontalVertical:
                        image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                }
                //得到黑白图像，准备给黑白打印机打印
                try
                {
                    if (MainForm.Instance != null)
                    {
                        // Colour jobs on these two series return the colour image unchanged.
                        if ((CurrentPrinter == PrinterSeries.MainLabel || CurrentPrinter == PrinterSeries.MainThermalRibbonLabel) && PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
                        {
                            return image;
                        }
                        else if (UsbCtrlFunc.IsSupportHD(PrintSettingsForm.CurrentSettings.DevPath, ShareMemery.PCUserAction.LableSn))
                        {
                            // HD-capable devices with pictures on the page in HD gray mode record
                            // 8 in _pageColors and run the print pipeline with a 20 percent
                            // highlight.
                            if (_currentPageGraphics.Exists(g => g is DrawImage) && PrintSettingsForm.CurrentSettings.GrayHDMode)
                            {
                                _pageColors.Add(8);
                                image = PrintPipeline.Process(image, new PrintPipelineOption { HighlightPercent = 20 });
                                return image;

                            }
                        }
                        // Two-colour devices record 3 and keep the image as it is.
                        if (UsbCtrlFunc.IsSupportDoubleColor(PrintSettingsForm.CurrentSettings.DevPath, ShareMemery.PCUserAction.LableSn))
                        {
                            _pageColors.Add(3);
                            return image;

                        }
                        if (MainForm.Instance.CurrentActivatedPaintDocument.Model == 1)
                        {
                            return image;
                        }
                        // On systems whose major version is below 6 the image is returned without
                        // conversion.
                        if (System.Environment.OSVersion.Version.Major < 6)
                        {
                            return image;
                        }
                        // Otherwise the image is cloned to 1 bit per pixel.
                        Bitmap newimg = image.Clone(new Rectangle(0, 0, image.Width, image.Height), PixelFormat.Format1bppIndexed);
                        return newimg;
                    }
                    else
                    {
                        return image;
                    }

                }
                catch
                {
                    // A failure in the colour checks returns the image unconverted.
                    return image;
                }
            }
            catch (Exception e)
            {
                // Errors are appended to a per-day file in the startup folder, then null is
                // returned.
                File.AppendAllText(System.Windows.Forms.Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", e.ToString());
            }
            return null;
        }

        /// <summary>
        /// True when any loaded object's bounds intersect the rectangle; the parameter hides the
        /// field of the same name.
        /// </summary>
        bool HasItemInAvailableBounds(RectangleF paperAvailableBounds)
        {
            RectangleF g = paperAvailableBounds;
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject.Bounds.IntersectsWith(g))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds a cut path from the shear boxes in the given list, measured against the editor's
        /// draw area; returns an empty path when the editor's page has nothing in its printable
        /// area.
        /// </summary>
        public GraphicsPath BuildGraphicsPath(List<DrawObject> drawObjects)
        {
            // CalBounds refreshes paperAvailableBounds, which the printable-area rectangle at the
            // end uses.
            CalBounds();
            DrawArea drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            GraphicsPath graphicsPath = new GraphicsPath();
            if (!drawArea.HasItemInAvailableBounds())
            {
                return graphicsPath;
            }
            // This local paper rectangle comes from the editor's background and hides the field.
            RectangleF paperBounds = drawArea.PageBackground.PaperBounds;
            // Only shear boxes inside the paper are kept, sorted by X.
            List<DrawObject> drawObjec = drawObjects.Where(g =>(g is DrawShearBox) && (!g.IsOutOfRect(paperBounds))).OrderBy(g => g.Bounds.X).ToList();
            //移除坐标相同的重复切割框
            for (int i = 0; i < drawObjec.Count - 1; i++)
            {
                // Removes later boxes at the same X and Y as an earlier one, scanning from the end
                // so removals do not shift entries still to be checked.
                for (int j = drawObjec.Count - 1; j > i; j--)
                {
                    if (drawObjec[i].X == drawObjec[j].X && drawObjec[i].Y == drawObjec[j].Y)
                    {
                        drawObjec.RemoveAt(j);
                    }
                }
            }
            foreach (DrawObject drawObject in drawObjec)
            {
                if (drawObject is DrawShearBox shearBox)
                {
                    if (shearBox.GraphicsPath != null)
                    {
                        // Boxes under 12 pixels in both directions are left out; a 10 by 30 box is
                        // kept.
                        if (!(shearBox.Bounds.Width < 12 && shearBox.Bounds.Height < 12))
                        {
                            if (drawArea.PageBackground.Orientation == Orientation.Portrait)
                            {
                                GraphicsPath graphicsPath1 = shearBox.GetGraphicsPath();
                                if (graphicsPath1 != null)
                                {
                                    using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
                                    {
                                        // Rotating 270 degrees maps a point (x, y) to (y, -x), and
                                        // the shift by the paper width brings it back onto the
                                        // page. Example: with width 640, (100, 50) becomes (50,
                                        // 540).
                                        matrix.Rotate(270, System.Drawing.Drawing2D.MatrixOrder.Append);
                                        matrix.Translate(0, paperBounds.Width, System.Drawing.Drawing2D.MatrixOrder.Append);
                                        graphicsPath1.Transform(matrix);
                                        graphicsPath.AddPath(graphicsPath1, false);
                                    }
                                }
                            }
                            else
                            {
                                var gp= shearBox.GetGraphicsPath();
                                if (gp != null)
                                {
                                    graphicsPath.AddPath(gp, false);
                                }

                            }
                            
                        }

                    }
                }
            }

            PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;

            // Tagging output discards the shear boxes and starts again from an empty path.
            if (printSettings.Option.Method == OutputtingMethod.TaggingIF)
            {
                graphicsPath = new GraphicsPath();
            }
            // CutPrintableArea adds the printable area, with X and Y and width and height swapped
            // in portrait to match the rotated boxes.
            if (printSettings.Option.CutPrintableArea)
            {
                if (drawArea.PageBackground.Orientation == Orientation.Portrait)
                {
                    graphicsPath.AddRectangle(new Rectangle(paperAvailableBounds.Y, paperAvailableBounds.X, paperAvailableBounds.Height, paperAvailableBounds.Width));
                }
                else
                {
                    graphicsPath.AddRectangle(paperAvailableBounds);
                }
            }
            return graphicsPath;
        }

        #region 界面事件
        /// <summary>
        /// Opens the print settings dialog modally; the builders read
        /// PrintSettingsForm.CurrentSettings each time they run.
        /// </summary>
        private void tsbPrintSettings_Click(object sender, EventArgs e)
        {
            PrintSettingsForm printSettingsForm = new PrintSettingsForm();
            printSettingsForm.ShowDialog(this);
        }

        private void cbbZoom_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Zoom text such as "75%" becomes 0.75 on the board, and the ruler is hidden once the zoom
        /// changes.
        /// </summary>
        private void cbbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strings = cbbZoom.Text.Replace("%", "");
            float zoomScale = ValidationUtil.FloatParse(strings) / 100;
            paintBoard.ShowRule = false;
            paintBoard.DrawArea.ZoomScale = zoomScale;
            paintBoard.DrawArea.Invalidate();
        }

        /// <summary>
        /// Steps the zoom list forward, stopping at the last entry.
        /// </summary>
        private void tsbZoomOut_Click(object sender, EventArgs e)
        {
            if (cbbZoom.SelectedIndex < cbbZoom.Items.Count - 1)
                cbbZoom.SelectedIndex++;
        }

        /// <summary>
        /// Steps the zoom list back, stopping at the first entry.
        /// </summary>
        private void tsbZoomIn_Click(object sender, EventArgs e)
        {
            if (cbbZoom.SelectedIndex > 0)
                cbbZoom.SelectedIndex--;
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrintPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// True for the nine continuous, receipt, hole and box paper types listed; BuildPrintImage
        /// uses it with auto-size to fit decorative frames.
        /// </summary>
        bool CheckMaterial()
        {
            if (paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.Continuous
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.ContinuousTwo
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.InheritPaper
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.InPaper
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.Receipt
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.ReceiptLabel
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.Hole
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.SingleBox
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.ContinuousBLabel)
            {
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Holds a page number as text together with its image.
        /// </summary>
        public class PrintPreviewPage
        {
            public string Num { get; set; }

            public Image Image { get; set; }
        }
    }
}
