/*
 * Shows a read-only preview of a project's label pages and moves through them on two levels. The
 * outer level is the project page (_pageIndex). The inner level is the data record within that
 * page (_dbPageIndex of _dbPageCount), taken from Excel rows, serial-number counts, barcode counts
 * or NewSerial ranges. LoadPage turns each page item's JSON back into a draw object, finds the
 * record count, binds every object to the current record and hands the page to paintBoard for
 * sizing. DrawArea_Paint then draws the bound objects. The navigation buttons change the two
 * indexes, always reload with LoadPage(true), and refresh the page label and button states.
 */
using Newtonsoft.Json;
using VelnoTix.DrawObjectPropertyForms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.Forms;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Holds one PageLength per project page, in page order, filled once in the constructor.
        /// </summary>
        public List<float> PageTapLengths { get { return _pageTapLengths; } }
        public List<int> PageColors { get { return _pageColors; } }

        /// <summary>
        /// Reads the printer straight from the main form on each access, so MainForm.Instance must
        /// exist whenever this is read.
        /// </summary>
        public PrinterSeries CurrentPrinter { get => MainForm.Instance._currentPrinter; }

        /// <summary>
        /// True only for the four printer series listed; any other series gives false.
        /// </summary>
        private bool IsForceDarkPrinter
        {
            get
            {
                var currPrinter = CurrentPrinter;
                return currPrinter == PrinterSeries.P17 ||
                        currPrinter == PrinterSeries.P18 ||
                        currPrinter == PrinterSeries.O18 ||
                        currPrinter == PrinterSeries.M11_HIGH;
            }
        }
        public bool ForceDarkForSinglePass { get; set; } = false;

        /// <summary>
        /// Zero-based index into _projectVO.Pages for the page being previewed.
        /// </summary>
        int _pageIndex = 0;
        /// <summary>
        /// Zero-based record within the current page; LoadPage(true) clamps it into
        /// 0.._dbPageCount-1.
        /// </summary>
        int _dbPageIndex = 0;
        /// <summary>
        /// Number of records the current page expands to; LoadPage recomputes it, and 1 means a
        /// single plain page.
        /// </summary>
        int _dbPageCount = 1;
        int _currentPageIndex = 0;

        private Rectangle paperAvailableBounds;
        private Rectangle paperBounds;
        private ProjectVO _projectVO;
        private static bool EnableOcclusionMask;
        private float DPI = 0f;
        private List<float> _pageTapLengths = new List<float>();
        private List<int> _pageColors = new List<int>();
        private Dictionary<int, object> TempDrawObjDic = new Dictionary<int, object>();
        private Color drawObjectColor = Color.Transparent;

        /// <summary>
        /// Objects deserialized for the current page and bound to the current record; these are
        /// what DrawArea_Paint draws.
        /// </summary>
        private List<DrawObject> _currentPageGraphics = new List<DrawObject>();


        private JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder(),
        };
        private bool isExcelAutoLength = false;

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
        /// Sets up the form from the project: DPI, the opened page and the page lengths, and wires
        /// painting of paintBoard's draw area to DrawArea_Paint.
        /// </summary>
        public PrintPreviewForm(ProjectVO projectVO)
        {
            InitializeComponent();
            // Releases GDI handles held by the deserialized objects when the form is disposed,
            // since LoadPage creates fresh objects on every navigation.
            this.Disposed += (s, e) => ReleaseDeserializedGdi();

            _projectVO = projectVO;
            DPI = projectVO.DPI;
            _currentPageIndex = projectVO.OpenedPageIndex;
            _pageTapLengths.AddRange(_projectVO.Pages.Select(g => g.PageLength));
            toolStrip1.Renderer = RendererHelper.ToolStripBorderRenderer;
            paintBoard.ShowRule = true;
            paintBoard.DrawArea.Paint += DrawArea_Paint;
            paintBoard.DrawArea.PrinterSerie = projectVO.PrinterSerie;
            paintBoard.EnabeScroll();
            // The icon file and title are picked from the package name; the environment block
            // below runs after this, so when it applies its icon and title win.
            if(ShareMemery.PackageName_ZalterioEditor.Equals(ShareMemery.PackageName))
            {
                Icon ico = new Icon(Application.StartupPath + "\\hlIco.ico");
                Icon = ico;
                Text = "MelvaLor Editor";
            }
            else if (ShareMemery.PackageName_TalvalixEditor.Equals(ShareMemery.PackageName))
            {
                Icon ico = new Icon(Application.StartupPath + "\\talvalixIco.ico");
                Icon = ico;
                Text = "TalvalixEditor";
            }
            // Uses the configured icon and assembly name for any non-empty environment other than
            // the CCC and Test ones, and only when AppConfig is present.
            if (!string.IsNullOrEmpty(ShareMemery.Environment) && ShareMemery.Environment != ShareMemery.Environment_CCC && ShareMemery.Environment != ShareMemery.Environment_Test)
            { 

                if (ShareMemery.AppConfig != null)
                {
                    Icon ico = new Icon(Application.StartupPath + "\\" + ShareMemery.AppConfig.IcoPath);
                    Icon = ico;
                    Text = ShareMemery.AppConfig.AssemblyName;
                }
            }
        }

        /// <summary>
        /// The two try blocks are separate so that an exception while releasing the first
        /// collection still lets the current page objects be released and cleared.
        /// </summary>
        private void ReleaseDeserializedGdi()
        {
            try
            {
                if (TempDrawObjDic != null)
                {
                    foreach (var kv in TempDrawObjDic)
                        (kv.Value as DrawObject)?.ReleaseGdiResources();
                    TempDrawObjDic.Clear();
                }
            }
            catch
            {
                // 忽略释放过程中的异常，保证 Dispose 安全
            }

            try
            {
                if (_currentPageGraphics != null)
                {
                    foreach (var g in _currentPageGraphics)
                        g?.ReleaseGdiResources();
                    _currentPageGraphics.Clear();
                }
            }
            catch
            {
                // 忽略释放过程中的异常，保证 Dispose 安全
            }
        }

        /// <summary>
        /// Starts at the project's opened page and loads with applySnIndex true, so the record
        /// index is clamped and bound on first display.
        /// </summary>
        private void PrintPreviewForm_Load(object sender, EventArgs e)
        {
            _pageIndex = _projectVO.OpenedPageIndex;
            LoadPage(true);
            // Sets the zoom choice after the page is loaded; DrawArea_Paint reads this text to
            // scale drawing.
            cbbZoom.SelectedIndex = 3;

            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string ret);
        }

        private void paintBoard_Resize(object sender, EventArgs e)
        {
            InitDrawAreaSize();
        }

        /// <summary>
        /// Sizes paintBoard's draw area from the main form's active document, or from a new
        /// DrawArea when there is no main form. The paper length along the feed comes from the
        /// previewed page, multiplied by the repeat count and minus the gaps between repeats.
        /// Example: PageLength 50, DPI 8, HCount 2, HSpace 2 gives 400*2 - 1*2*8 = 784 pixels.
        /// </summary>
        private void InitDrawAreaSize()
        {
            DrawArea curActivitedPaintDocument = new DrawArea();
            if (MainForm.Instance != null)
            {
                curActivitedPaintDocument = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            }

            // This local paperBounds comes from the main document and is distinct from the form
            // field of the same name.
            Rectangle paperBounds = curActivitedPaintDocument.PageBackground.PaperBounds;
            paintBoard.DrawArea.PageBackground = curActivitedPaintDocument.PageBackground.Clone();
            paintBoard.DrawArea.PageModel = curActivitedPaintDocument.PageModel;
            paintBoard.DrawArea.PageBackground.PaperWidth = (int)(_projectVO.Pages[_pageIndex].PageLength * DPI);
            paintBoard.DrawArea.ZoomScale = paintBoard.DrawArea.ZoomScale;
            // Portrait lays the page length along the width with HCount repeats; landscape swaps
            // the axes and puts the VCount repeats on the width.
            if (paintBoard.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Portrait)
            {
                paintBoard.DrawArea.Width = (int)(_projectVO.Pages[_pageIndex].PageLength * DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * DPI);
                paintBoard.DrawArea.Height = paperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * DPI);
            }
            else
            {
                paintBoard.DrawArea.Width = paperBounds.Width * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * DPI);
                paintBoard.DrawArea.Height = (int)(_projectVO.Pages[_pageIndex].PageLength * DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * DPI);
            }
            paintBoard.DrawArea.PageAutoSize = curActivitedPaintDocument.PageAutoSize;
            paintBoard.DPI = DPI;
            paintBoard.DrawArea.IsPrintPreview = true;
            // Caps the draw area at its parent's size so it never grows past the visible
            // container.
            if (paintBoard.DrawArea.Width > paintBoard.DrawArea.Parent.Width) paintBoard.DrawArea.Width = paintBoard.DrawArea.Parent.Width;
            if (paintBoard.DrawArea.Height > paintBoard.DrawArea.Parent.Height) paintBoard.DrawArea.Height = paintBoard.DrawArea.Parent.Height;
        }

        /// <summary>
        /// Paints the current record. The zoom text, such as "150%", becomes a scale of 1.5 on the
        /// Graphics before anything is drawn. CalBounds runs before paperBounds and
        /// paperAvailableBounds are used.
        /// </summary>
        private void DrawArea_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            var zoomText = cbbZoom.Text.Replace("%", "");

            if (!string.IsNullOrEmpty(zoomText))
            {
                var scale = ValidationUtil.FloatParse(zoomText) / 100;
                g.ScaleTransform(scale, scale);
            }
            CalBounds();

            g.FillRectangle(Brushes.White, paperBounds);

            // Objects draw only inside the paper's printable area. (Excluding the ring between the
            // canvas and that area as a path region leaves an empty clip under libgdiplus.)
            g.IntersectClip(paperAvailableBounds);

            // Barcodes get their bitmap built lazily the first time they are drawn without one;
            // all objects then draw through DrawPreview.
            foreach (DrawObject o in _currentPageGraphics)
            { 
                if (o is DrawBarCode)
                {
                    if (((DrawBarCode)o)._tmpImage == null)
                    {
                        ((DrawBarCode)o).InitBitmap();
                    }
                    o.DrawPreview(g);
                }
                else
                    o.DrawPreview(g);
            }
        }

        /// <summary>
        /// Returns the serial-number object with the largest SNCount; on a tie the first one found
        /// is kept, and null comes back when there is none.
        /// </summary>
        private DrawSerialNumber GetDrawSerialNumber()
        {
            DrawSerialNumber resoure = null;
            foreach (DrawObject item in _currentPageGraphics)
            {
                if (item is DrawSerialNumber)
                {
                    if (resoure == null || resoure.SNCount < (item as DrawSerialNumber).SNCount)
                    {
                        resoure = (item as DrawSerialNumber);
                    }
                }
            }
            return resoure;
        }

        /// <summary>
        /// Returns the barcode with the largest Count, counting only barcodes whose Count is above
        /// 1; otherwise it returns null.
        /// </summary>
        private DrawBarCode GetDrawBarCode()
        {
            DrawBarCode resoure = null;
            foreach (DrawObject item in _currentPageGraphics)
            {
                if (item is DrawBarCode)
                {
                    if ((resoure == null || resoure.Count < (item as DrawBarCode).Count)
                        && (item as DrawBarCode).Count > 1)
                    {
                        resoure = (item as DrawBarCode);
                    }

                }
            }
            return resoure;
        }

        /// <summary>
        /// 应用对象值引用（参考BasePropertyForm的逻辑）
        /// </summary>
        private void ApplyObjectValueReference(DrawBarCode drawBarCode)
        {
            if (drawBarCode.SourceType != DataSourceType.ObjectValueReference) return;
            
            if (string.IsNullOrEmpty(drawBarCode.SelectedObjectName))
            {
                drawBarCode.Content = "";
                return;
            }

            try
            {
                var paintDoc = MainForm.Instance?.CurrentActivatedPaintDocument;
                var drawArea = paintDoc?.DrawArea;
                if (drawArea == null || drawArea.items == null)
                {
                    drawBarCode.Content = "";
                    return;
                }

                // 根据对象名称查找对象
                DrawObject selectedObject = null;
                foreach (var item in drawArea.items)
                {
                    if (item == null || item == drawBarCode) continue;
                    
                    var itemType = item.GetType();
                    var nameProperty = itemType.GetProperty("Name");
                    if (nameProperty != null)
                    {
                        var itemName = (nameProperty.GetValue(item, null) as string) ?? "";
                        if (itemName == drawBarCode.SelectedObjectName)
                        {
                            selectedObject = item;
                            break;
                        }
                    }
                }

                if (selectedObject == null)
                {
                    drawBarCode.Content = "";
                    drawBarCode.SelectedObjectIndex = -1;
                    drawBarCode.SelectedObjectName = "";
                    return;
                }

                // 获取目标对象的内容
                string targetContent = BasePropertyForm.NdsReadObjectContent(selectedObject);
                drawBarCode.Content = targetContent;
            }
            catch (Exception)
            {
                drawBarCode.Content = "";
            }
        }

        /// <summary>
        /// 应用命名变量引用
        /// </summary>
        private void ApplyNamedVariableReference(DrawBarCode drawBarCode)
        {
            if (drawBarCode.SourceType != DataSourceType.NamedVariable) return;
            
            var projectVO = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO;
            var namedVariables = projectVO?.NamedVariables;
            if (!string.IsNullOrEmpty(drawBarCode.SelectedVariableName) && namedVariables != null
                && namedVariables.TryGetValue(drawBarCode.SelectedVariableName, out var value))
            {
                drawBarCode.Content = value;
            }
            else
            {
                drawBarCode.Content = "";
            }
        }

        /// <summary>按序列生成所以代表的值条数（NewSerial 数据源）。</summary>
        private int NdsHostSerialCount(DrawObject drawItem)
        {
            var host = drawItem as INewDataSourceHost;
            if (host == null) return 1;
            return BasePropertyForm.NdsCalcSerialCountStatic(host.NewSerialStyle, host.NewSerialStartValue, host.NewSerialEndValue, host.NewSerialInterval);
        }

        /// <summary>预览 / 打印时把「第 index 条」的序列值写入绑定 NewSerial 的对象。</summary>
        private void NdsApplySerialAtIndex(DrawObject drawItem, int index, bool apply)
        {
            if (!apply) return;
            if (drawItem.DataSourceType != DataSourceType.NewSerial) return;
            var host = drawItem as INewDataSourceHost;
            if (host == null) return;
            var count = BasePropertyForm.NdsCalcSerialCountStatic(host.NewSerialStyle, host.NewSerialStartValue, host.NewSerialEndValue, host.NewSerialInterval);
            var idx = index < count ? index : Math.Max(count - 1, 0);
            BasePropertyForm.NdsWriteObjectContent(drawItem, BasePropertyForm.NdsBuildSerialValueAt(host.NewSerialStyle, host.NewSerialStartValue, host.NewSerialInterval, host.NewSerialPrefix, host.NewSerialSuffix, idx));
        }

        /// <summary>
        /// 应用新的数据源引用（DataSourceType.ObjectValueReference 或 DataSourceType.NamedVariable）
        /// </summary>
        private void ApplyNewDataSourceReference(DrawObject drawItem)
        {
            if (drawItem == null) return;

            if (drawItem.DataSourceType == DataSourceType.ObjectValueReference)
            {
                // 同步取目标对象当前内容写入本对象
                if (string.IsNullOrEmpty(drawItem.ReferencedObjectName)) return;
                var drawArea = MainForm.Instance?.CurrentActivatedPaintDocument?.DrawArea;
                if (drawArea == null || drawArea.items == null) return;

                for (int i = 0; i < drawArea.items.Count; i++)
                {
                    var item = drawArea.items[i];
                    if (item == null || item == drawItem) continue;
                    // Matches on the Name member directly and takes the first match, skipping the
                    // object itself.
                    if (item.Name == drawItem.ReferencedObjectName)
                    {
                        BasePropertyForm.NdsWriteObjectContent(drawItem, BasePropertyForm.NdsReadObjectContent(item));
                        break;
                    }
                }
            }
            else if (drawItem.DataSourceType == DataSourceType.NamedVariable)
            {
                var namedVariables = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.NamedVariables;
                if (!string.IsNullOrEmpty(drawItem.ReferencedVariableName) && namedVariables != null
                    && namedVariables.TryGetValue(drawItem.ReferencedVariableName, out var varValue))
                {
                    BasePropertyForm.NdsWriteObjectContent(drawItem, varValue);
                }
            }
        }

        /// <summary>
        /// Returns the first RFID object bound to Excel, or null.
        /// </summary>
        private DrawRfid GetDrawRfid()
        {
            foreach (DrawObject item in _currentPageGraphics)
            {
                if (item is DrawRfid && (item as DrawRfid).IsBdExcel)
                    return item as DrawRfid;
            }
            return null;
        }

        private void toolStrip1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Shows page position and, when a page spans several records, the record position as well;
        /// e.g. page 2 of 5 on record 3 of 10 reads "2/5 (3/10)".
        /// </summary>
        private void UpdatePageInfo()
        {
            var pageInfo = string.Format("{0}/{1}", (_pageIndex + 1), _projectVO.Pages.Count);

            if (_dbPageCount > 1)
            {
                pageInfo += string.Format(" ({0}/{1})", (_dbPageIndex + 1), _dbPageCount);
            }

            pageInfoLabel.Text = pageInfo;
        }

        /// <summary>
        /// Back buttons turn off only on the first page's first record, and forward buttons only on
        /// the last page's last record.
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
        /// Loads with applySnIndex false, so serial and NewSerial objects keep their stored index
        /// and _dbPageIndex is not clamped.
        /// </summary>
        private void LoadPage(int pageIndex)
        {
            _pageIndex = pageIndex;
            LoadPage();
        }

        /// <summary>
        /// Rebuilds the current page in two passes. The first pass deserializes each item, skips
        /// groups, applies element variables and works out _dbPageCount. The second pass binds each
        /// object to _dbPageIndex. With applySnIndex true the record index is clamped and serial
        /// objects are moved to that record. Exceptions are caught and ignored, so a failed load
        /// does not reach the caller.
        /// </summary>
        private void LoadPage(bool applySnIndex = false)
        {
            try
            {
                var pageVO = _projectVO.Pages[_pageIndex];
                _dbPageCount = 1;
                bool hasExcelData = false;
                // Cleared before refilling; the old objects' GDI resources are not released here.
                _currentPageGraphics.Clear();
                JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings();
                jsonSerializerSettings.TypeNameHandling = TypeNameHandling.Auto;
                jsonSerializerSettings.SerializationBinder = new Materials.TemplateContentLoader.DrawItemBinder();
                List<DrawObject> drawObjects = new List<DrawObject>();
                foreach (DrawItemVO itemVO in pageVO.Items)
                {
                    var item = JsonConvert.DeserializeObject<DrawObject>(itemVO.Json, jsonSerializerSettings);

                    if (item is DrawGroup)
                    {
                        continue;
                    }

                    ApplyElementVariableForObject(item);
                    item.ApplyChanged();

                    // Serial, barcode and NewSerial counts only raise _dbPageCount, while Excel
                    // binding sets it outright to the row count. The result therefore depends on
                    // item order. Example: 10 Excel rows followed by a serial of 20 gives 20,
                    // while the reverse order gives 10.
                    if (item is DrawSerialNumber)
                    {
                        var drawItem = item as DrawSerialNumber;
                        if (drawItem.IsBdExcel)
                        {
                            hasExcelData = true;
                            if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null)
                                _dbPageCount = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                        }
                        else if (drawItem.SNCount > _dbPageCount) _dbPageCount = drawItem.SNCount;
                    }
                    else if (item is DrawBarCode)
                    {
                        var drawItem = item as DrawBarCode;
                        if (drawItem.Count > 1 && drawItem.Count > _dbPageCount) _dbPageCount = drawItem.Count;
                        if (item.IsBdExcel)
                        {
                            hasExcelData = true;
                            if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null)
                                _dbPageCount = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                        }

                        // 处理对象值引用
                        if (drawItem.SourceType == DataSourceType.ObjectValueReference)
                        {
                            ApplyObjectValueReference(drawItem);
                        }

                        // 处理命名变量引用
                        if (drawItem.SourceType == DataSourceType.NamedVariable)
                        {
                            ApplyNamedVariableReference(drawItem);
                        }
                    }
                    else if (item is DrawText)
                    {
                        if (item.IsBdExcel)
                        {
                            hasExcelData       = true;
                            if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null)
                                _dbPageCount   = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                        }
                        else if (item.DataSourceType == DataSourceType.NewSerial)
                        {
                            var sc = NdsHostSerialCount(item);
                            if (sc > _dbPageCount) _dbPageCount = sc;
                        }
                    }
                    else if (item is DrawRfid)
                    {
                        if (item.IsBdExcel)
                        {
                            hasExcelData               = true;
                            if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null)
                                _dbPageCount           = ShareMemery.PrintExcel.ExcelData.Rows.Count;
                        }
                        else if (item.DataSourceType == DataSourceType.NewSerial)
                        {
                            var sc = NdsHostSerialCount(item);
                            if (sc > _dbPageCount) _dbPageCount = sc;
                        }
                    }
                    drawObjects.Add(item);
                }

                // Clamps the record index after the count is known, e.g. index 9 with a new count
                // of 4 becomes 3; a count of 0 ends at 0 because of the second check.
                if (applySnIndex)
                {
                    if (_dbPageIndex > _dbPageCount - 1) _dbPageIndex = _dbPageCount - 1;
                    if (_dbPageIndex < 0) _dbPageIndex = 0;
                }

                foreach (var item in drawObjects)
                {
                    var drawTextItem = item as DrawSerialNumber;
                    if (drawTextItem != null)
                    {
                        if (item.IsBdExcel)
                        {
                            item.RowIndex = _dbPageIndex;
                            item.BindDbData(pageVO.IncludeTitle);
                        }
                        else if (applySnIndex)
                        {
                            // Past-the-end indexes use the last serial value, and an SNCount of 0
                            // gives index 0.
                            drawTextItem.SNIndex = _dbPageIndex < drawTextItem.SNCount ? _dbPageIndex : Math.Max(drawTextItem.SNCount - 1, 0);
                            drawTextItem.BuildText();
                        }
                    }
                    else
                    {
                        var drawItem = item as DrawBarCode;
                        if (drawItem != null)
                        {
                            if (item.IsBdExcel)
                            {
                                item.RowIndex = _dbPageIndex;
                                item.BindDbData(pageVO.IncludeTitle);
                            }
                            else if (applySnIndex && drawItem.Count > 1)
                            {
                                // Count is above 1 here, so Count-1 is a valid last index.
                                drawItem.Index = _dbPageIndex < drawItem.Count ? _dbPageIndex : drawItem.Count - 1;
                                drawItem.BindSnData();
                            }
                            
                            // 处理对象值引用
                            if (drawItem.SourceType == DataSourceType.ObjectValueReference)
                            {
                                ApplyObjectValueReference(drawItem);
                            }
                            
                            // 处理命名变量引用
                            if (drawItem.SourceType == DataSourceType.NamedVariable)
                            {
                                ApplyNamedVariableReference(drawItem);
                            }
                        }
                        else if (item is DrawText drawText)
                        {
                            // Excel-bound text takes its row; other text gets its NewSerial value
                            // for the record and then any object or variable reference, so a
                            // reference applied last overrides the serial value.
                            if (item.IsBdExcel)
                            {
                                item.RowIndex = _dbPageIndex;
                                item.BindDbData(pageVO.IncludeTitle);
                            }
                            else
                            {
                                // NewSerial：把「第 _dbPageIndex 条」写进 Content
                                NdsApplySerialAtIndex(drawText, _dbPageIndex, applySnIndex);
                                // 处理新数据源引用（对象值引用 / 命名变量）
                                ApplyNewDataSourceReference(drawText);
                            }
                        }
                        else if (item is DrawRfid drawRfidItem)
                        {
                            if (item.IsBdExcel)
                            {
                                item.RowIndex = _dbPageIndex;
                                drawRfidItem.Content = drawRfidItem.BindDbDataStr();
                            }
                            else
                            {
                                NdsApplySerialAtIndex(drawRfidItem, _dbPageIndex, applySnIndex);
                                ApplyNewDataSourceReference(drawRfidItem);
                            }
                        }
                    }
                    _currentPageGraphics.Add(item);
                }

                // The draw area is loaded from the page's stored data separately from
                // _currentPageGraphics, and element variables are then applied to its own objects.
                paintBoard.DrawArea.InitByPageVO(pageVO);


                for (int i = 0; i < paintBoard.DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    ApplyElementVariableForObject(paintBoard.DrawArea.ActiveLayer.Graphics[i]);
                }

                // Sizing must follow InitByPageVO so the page background and model it reads are
                // the ones for this page.
                InitDrawAreaSize();
                paintBoard.DrawArea.BuildPageBackground(false);

                // Keeps the preview's orientation matching the main document, rebuilding the
                // background only when they differ.
                if (MainForm.Instance != null)
                {
                    Vellevia.LibCore.DrawObjects.Orientation eOrientation = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation;
                    if (paintBoard.DrawArea.PageBackground.Orientation != eOrientation)
                    {
                        paintBoard.DrawArea.PageBackground.Orientation = eOrientation;
                        paintBoard.DrawArea.RefreshPageBackground();
                    }
                }

                // `|` binds tighter than `&&`, so this reads: more than one record, auto-size on,
                // and either Excel data or applySnIndex. The active layer's objects are then
                // replaced by the record-bound objects so that AutoAdjustPage measures what is
                // shown.
                if (_dbPageCount > 1 && paintBoard.DrawArea.PageAutoSize && hasExcelData | applySnIndex)
                {
                    paintBoard.DrawArea.ActiveLayer.Graphics.ClearAndReleaseResources();
                    foreach (DrawObject item in _currentPageGraphics)
                    {
                        paintBoard.DrawArea.ActiveLayer.Graphics.Add(item);
                    }
                    paintBoard.DrawArea.AutoAdjustPage();
                }

                UpdatePageInfo();
                UpdateButtonStates();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// On page 1 with a later record it only rewinds the record; otherwise it goes to page 1,
        /// record 1.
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
            LoadPage(true);
        }

        /// <summary>
        /// Steps back one record, or goes to the previous page's first record (not its last),
        /// clamped at page 0.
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
            if (_pageIndex < 0) _pageIndex = 0;

            LoadPage(true);
        }

        /// <summary>
        /// Steps forward one record, or goes to the next page's first record; the page index is
        /// clamped to the last page.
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
            if (_pageIndex >= _projectVO.Pages.Count - 1) _pageIndex = _projectVO.Pages.Count - 1;

            LoadPage(true);
        }

        /// <summary>
        /// On the last page it jumps to the last record. Otherwise it goes to the last page's first
        /// record, because that page's count is unknown until LoadPage runs.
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

            LoadPage(true);
        }
        /// <summary>
        /// Closes the preview before running the main form's print command.
        /// </summary>
        public void tsbPrint_Click(object sender, EventArgs e)
        {
            Close();
            MainForm.Instance.tsmPrint_Click(sender, e);
        }

        /// <summary>
        /// Turns a range text into zero-based indexes used as a set, e.g. "1-3,5" gives 0, 1, 2 and
        /// 4. Full-width commas count as commas, and descending ranges such as "5-3" give 4, 3 and
        /// 2. Unless isPageRange is set and Excel data has rows, the top of a range is cut to the
        /// row count, so "8-20" with 10 rows gives 7 to 9. Ranges with a bound of 0 or below are
        /// skipped, and duplicates collapse into one key.
        /// </summary>
        public static Dictionary<int, bool> GetRangeCustomDic(string rangeCustom, bool isPageRange = false)
        {
            Dictionary<int, bool> dic = new Dictionary<int, bool>();
            rangeCustom = rangeCustom.Replace("，", ",");

            string[] pageRangeItem = rangeCustom.Split(',');

            foreach (string pageRange in pageRangeItem)
            {
                if (pageRange.IndexOf('-') > -1)
                {
                    int min = ValidationUtil.IntParse(pageRange.Split('-')[0]);
                    int max = ValidationUtil.IntParse(pageRange.Split('-')[1]);
                    if (!isPageRange && ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                    {
                        max = Math.Min(ValidationUtil.IntParse(pageRange.Split('-')[1]), ShareMemery.PrintExcel.ExcelData.Rows.Count);
                    }
                    if (min <= 0 || max <= 0)
                    {
                        continue;
                    }

                    if (min > max)
                    {
                        for (int i = min; i >= max; i--)
                        {
                            dic[i - 1] = true;
                        }
                    }
                    else
                    {
                        for (int i = min; i <= max; i++)
                        {
                            dic[i - 1] = true;
                        }
                    }
                }
                else
                {
                    dic[ValidationUtil.IntParse(pageRange) - 1] = true;
                }
            }

            return dic;
        }
    }
}
