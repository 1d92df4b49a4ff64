/*
 * Turns the pages of printSetting's project into label bitmaps, each paired with a tape length.
 * BuildPrintImageList yields them lazily for a page range; BuildPrintImageByIndex returns a single
 * one for a given page and row. For each label the code loads the page with LoadPage and fills in
 * serial-number, barcode-sequence or spreadsheet-row values on the deserialized objects. It
 * collects them in _currentPageGraphics and on paintBoard's active layer, then calls
 * BuildPrintImage, which sizes the paper through CalBounds, draws that list with DrawOnPaper, and
 * rotates and flips the result. State passes between steps through the instance fields and the
 * shared ShareMemery.PreviewFlag and ShareMemery.PrintExcel table.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    public class PrintDriver_Device : IDisposable
    {
        /// <summary>
        /// Supplies the project, the current print settings and the design DrawArea that sizes are
        /// copied from. The public builders return an empty sequence or null while it is null, but
        /// the helper methods dereference it without a check, so it must be set before LoadPage,
        /// GetPrintPageRange or InitDrawAreaSize run.
        /// </summary>
        public PrintSetting printSetting = null;
        /// <summary>
        /// Off-screen board. Its DrawArea receives the objects of one label at a time, and its page
        /// background supplies orientation, paper model and bounds. Dispose disposes it and sets it
        /// to null.
        /// </summary>
        PaintBoard paintBoard = new PaintBoard();
        /// <summary>
        /// Page that the parameterless LoadPage reads from _projectVO.Pages. It is set by
        /// LoadPage(int) or by the current-page branch of BuildPrintImageList, and InitDrawAreaSize
        /// also uses it to pick a tape length.
        /// </summary>
        private int _pageIndex = 0;
        /// <summary>
        /// Tape length recorded for each label, in the order labels are produced. Each builder
        /// clears it first and may pre-fill it with page lengths, then appends the length measured
        /// from paperBounds for every bitmap it makes.
        /// </summary>
        private List<float> _pageTapLengths = new List<float>();
        /// <summary>
        /// Per-page cache of deserialized draw objects, keyed by the item's index in PageVO.Items.
        /// Every label of a page reuses one cached object per item, so values set on it for one
        /// label stay until the next label overwrites them. The builders replace it with a new
        /// dictionary for each page.
        /// </summary>
        Dictionary<int, object> TempDrawObjDic = new Dictionary<int, object>();
        /// <summary>
        /// Objects of the label currently being drawn, in drawing order. LoadPage fills it with
        /// every item of the page, and the per-label loops clear and refill it. DrawOnPaper,
        /// HasItemInAvailableBounds, GetDrawSerialNumber and GetDrawDrawBarCode all read it.
        /// </summary>
        List<Vellevia.LibCore.DrawObjects.DrawObject> _currentPageGraphics = new List<Vellevia.LibCore.DrawObjects.DrawObject>();
        /// <summary>
        /// TypeNameHandling.All makes Newtonsoft.Json read the $type recorded in each item's JSON,
        /// so DeserializeObject(string, settings) returns the concrete DrawObject subclass. Type
        /// names are resolved through DrawArea.DrawObjectContentBinder. The same settings are used
        /// when bound items are written back into PageVO.Items.
        /// </summary>
        JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new DrawArea.DrawObjectContentBinder() };
        private bool _disposed;
        /// <summary>
        /// Printable part of the paper, in the same pixel space as paperBounds, and set only by
        /// CalBounds. BuildPrintImage crops the rendered paper to this rectangle and first checks
        /// whether any object reaches into it.
        /// </summary>
        private Rectangle paperAvailableBounds;
        /// <summary>
        /// Whole paper in pixels, set by CalBounds. BuildPrintImage renders at this size before
        /// cropping, and the builders turn its width or height back into a tape length by dividing
        /// by the project DPI.
        /// </summary>
        private Rectangle paperBounds;
        /// <summary>
        /// Shortcut to the project inside printSetting; reading it while printSetting is null
        /// throws NullReferenceException.
        /// </summary>
        ProjectVO _projectVO
        {
            get
            {
                return printSetting.ProjectVO;
            }
        }
        /// <summary>
        /// Returns the same list instance the builders clear and append to, so during a lazy
        /// enumeration a caller sees its entries change between items.
        /// </summary>
        public List<float> PageTapLengths
        {
            get
            {
                return _pageTapLengths;
            }
        }
        /// <summary>
        /// 生成打印图像列表
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public IEnumerable<PrintLengthBitmap> BuildPrintImageList(CancellationToken token)
        {
            // This is an iterator method: none of the body runs until the caller starts
            // enumerating, and a null printSetting yields an empty sequence instead of throwing.
            if (printSetting == null)
            {
                yield break;
            }

            // Because this is an iterator, the finally below runs when enumeration ends, when a
            // yield break is reached, or when the caller disposes the enumerator early (as foreach
            // does on break). The cache and the shared preview flag are reset in each of these
            // cases.
            try
            {
                // Shared flag read by the branches below. While it is true they take objects from
                // TempDrawObjDic instead of parsing the JSON again, and the range multi-stage
                // branch only yields images while it is true. The finally blocks set it back to
                // false.
                ShareMemery.PreviewFlag = true;

                _pageTapLengths.Clear();
                PrintSettingsVO setting = printSetting.CurrentSetting;
                // PageRange is "#" for the page open in the project, "*" for all pages, or a list
                // such as "1-3,5" that GetPrintPageRange parses.
                string printRange = setting.PageRange;
                // One instance is reused: each yield hands back the same object with Bitmap and
                // TapeLength overwritten for the next label. A consumer must copy the values, or
                // take a Clone, before asking for the next item.
                PrintLengthBitmap labelBitMapITem = new PrintLengthBitmap();
                // Stays 0 in the current-page branch, where it is passed to BuildPrintImage as the
                // page number unless CheckMaterial holds.
                int rowIndex = 0;

                //这里要生成一个下标记录的对象
                TempDrawObjDic = new Dictionary<int, object>();

                //如果是当前页
                if (printRange.Equals("#"))
                {
                    // The page is chosen here by the project's OpenedPageIndex, whereas
                    // GetPrintPageRange resolves "#" from printSetting.PageIndex.
                    _pageIndex = _projectVO.OpenedPageIndex;
                    PageVO pageVO = _projectVO.Pages[_pageIndex];
                    // Seeds one entry with the page length. InitDrawAreaSize reads the entry at
                    // _pageIndex when it exists and otherwise falls back to the same PageLength.
                    _pageTapLengths.Add(pageVO.PageLength);
                    labelBitMapITem.TapeLength = pageVO.PageLength;

                    //加载选中的页面数据
                    LoadPage();

                    //获取流水号
                    DrawSerialNumber dsnTmp = GetDrawSerialNumber();
                    //获取条码
                    DrawBarCode drawBarCode = GetDrawDrawBarCode();
                    // Cancellation is checked once here, before any label is built; the serial and
                    // barcode loops below do not check it again.
                    if (token.IsCancellationRequested) yield break;
                    // Order of precedence: a serial-number element wins over a barcode sequence,
                    // which wins over a multi-stage (spreadsheet) page. A page with none of them
                    // is rendered once, as loaded.
                    if (dsnTmp != null)//含有流水号
                    {
                        // Drops the seeded page length, because each generated label appends its
                        // own measured length.
                        _pageTapLengths.RemoveAt(0);
                        labelBitMapITem = new PrintLengthBitmap();
                        // Produces PageCopy × SNCount labels. With 2 copies and SNCount 3, j runs
                        // 0,1,2 twice, giving six bitmaps whose serial indexes repeat for each
                        // copy.
                        for (int k = 0; k < pageVO.PageCopy; k++)
                        {
                            for (int j = 0; j < dsnTmp.SNCount; j++)
                            {
                                _currentPageGraphics.Clear();
                                for (int i = 0; i < pageVO.Items.Count; i++)
                                {
                                    object obj = null;
                                    // The first label parses each item and caches it, and later
                                    // labels reuse the same instance. So SNIndex and the text
                                    // built for one label stay on the object until the next label
                                    // overwrites them.
                                    if (!TempDrawObjDic.ContainsKey(i))
                                    {
                                        var jsonStr = pageVO.Items[i].Json;
                                        obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                        TempDrawObjDic.Add(i, obj);
                                    }
                                    else
                                    {
                                        obj = TempDrawObjDic[i];
                                    }
                                    // If the cache holds null for this index, the JSON is parsed
                                    // again for this label only; that result is not stored.
                                    if (obj == null)
                                    {
                                        var jsonStr = pageVO.Items[i].Json;
                                        obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                    }
                                    // Every DrawSerialNumber on the page gets the same index j,
                                    // not only the one GetDrawSerialNumber picked. The loop length
                                    // comes from the element with the largest SNCount.
                                    var designSerialNumber = obj as DrawSerialNumber;//判断是否水貂轴号属性
                                    if (designSerialNumber != null)
                                    {
                                        designSerialNumber.SNIndex = j;
                                        designSerialNumber.BuildText();
                                        _currentPageGraphics.Add(designSerialNumber);
                                    }
                                    else
                                    {
                                        DrawObject print = (DrawObject)obj;
                                        _currentPageGraphics.Add(print);
                                    }
                                }
                                // The active layer is emptied and refilled with this label's
                                // objects, so nothing from the previous label remains on the
                                // board.
                                paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int g = 0; g < _currentPageGraphics.Count; g++)
                                {
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                                }
                                // With automatic length, AutoAdjustPage runs on the board before
                                // BuildPrintImage reads its page background.
                                if (setting.IsAutoSize)//自动长度选择
                                {
                                    paintBoard.DrawArea.AutoAdjustPage();
                                }
                                // For the paper types listed in CheckMaterial the page number is
                                // -1. This makes CalBounds skip the spreadsheet segment-length
                                // recalibration and take the page background's bounds as they are.
                                Image tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : rowIndex);//生成的图片
                                if (tmpBitmap != null)
                                {
                                    labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;
                                    int tapeLength = 0;
                                    // The tape runs along the paper's height in vertical
                                    // orientation and along its width otherwise. Adding 0.5 before
                                    // the int cast rounds to the nearest value: width 805 at DPI 8
                                    // gives 100.625 + 0.5 = 101.125, so 101.
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                    {
                                        tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(tapeLength);
                                    labelBitMapITem.TapeLength = tapeLength;
                                    // Ownership of the bitmap passes to the consumer here; this
                                    // class does not dispose it, and setting tmpBitmap to null
                                    // afterwards only drops the local reference.
                                    yield return labelBitMapITem;
                                }
                                tmpBitmap = null;
                            }
                        }
                        // After the last label, the serial element found on the loaded page has
                        // its index reset. SetDrawObject then writes it back into
                        // _currentPageGraphics, which by now holds the cached instances from the
                        // final label.
                        dsnTmp.ResetSNIndex();
                        SetDrawObject(dsnTmp);
                    }
                    else if (drawBarCode != null)
                    {
                        // Same flow as the serial branch, but the label count per copy is the
                        // Count of the largest barcode sequence found by GetDrawDrawBarCode. That
                        // method only considers barcodes whose Count is above 1.
                        _pageTapLengths.RemoveAt(0);
                        labelBitMapITem = new PrintLengthBitmap();
                        for (int k = 0; k < pageVO.PageCopy; k++)
                        {
                            for (int j = 0; j < drawBarCode.Count; j++)
                            {
                                _currentPageGraphics.Clear();
                                for (int i = 0; i < pageVO.Items.Count; i++)
                                {
                                    object obj = null;
                                    if (!TempDrawObjDic.ContainsKey(i))
                                    {
                                        var jsonStr = pageVO.Items[i].Json;
                                        obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                        TempDrawObjDic.Add(i, obj);
                                    }
                                    else
                                    {
                                        obj = TempDrawObjDic[i];
                                    }
                                    if (obj == null)
                                    {
                                        var jsonStr = pageVO.Items[i].Json;
                                        obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                    }
                                    var designBarCode = obj as DrawBarCode;
                                    // For j 0 the barcode is drawn as deserialized. From the
                                    // second label on, its Index is set to j and BindSnData is
                                    // called before it is added.
                                    if (designBarCode != null && j > 0)
                                    {
                                        designBarCode.Index = j;
                                        designBarCode.BindSnData();
                                        _currentPageGraphics.Add(designBarCode);
                                    }
                                    else
                                    {
                                        DrawObject print = (DrawObject)obj;
                                        _currentPageGraphics.Add(print);
                                    }
                                }
                                paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int g = 0; g < _currentPageGraphics.Count; g++)
                                {
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                                }
                                if (setting.IsAutoSize)//自动长度选择
                                {
                                    paintBoard.DrawArea.AutoAdjustPage();
                                }
                                Image tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : rowIndex);//生成的图片
                                if (tmpBitmap != null)
                                {
                                    labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;
                                    int tapeLength = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                    {
                                        tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(tapeLength);
                                    labelBitMapITem.TapeLength = tapeLength;
                                    yield return labelBitMapITem;
                                }
                                tmpBitmap = null;
                            }
                        }
                        // BindSnData is called once more on the barcode taken from the loaded
                        // page, and SetDrawObject then writes it back into _currentPageGraphics.
                        drawBarCode.BindSnData();
                        SetDrawObject(drawBarCode);
                    }
                    else if (pageVO.IsMultiStage)//多段打印
                    {
                        // Spreadsheet branch for the current page. Every row of
                        // ShareMemery.PrintExcel.ExcelData, starting at row 0, becomes a label,
                        // repeated by a per-row copy count. This branch does no header insertion
                        // and applies no ExcelPrintRange filter.
                        _pageTapLengths.RemoveAt(0);
                        labelBitMapITem = new PrintLengthBitmap();
                        for (int k = 0; k < pageVO.PageCopy; k++)
                        {
                            object[] rowValues = null;
                            // Looks for a column whose row-0 cell contains 打印份数 and takes that
                            // whole column, row 0 included, as the copy counts. If several columns
                            // match, the last one wins, and the search is repeated once per row
                            // with the same result. With no match, rowValues stays an array of
                            // nulls, one per row.
                            for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                            {
                                if (null == rowValues)
                                {
                                    rowValues = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                }
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                    if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        rowValues = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                    }
                                }
                            }
                            // When row 0 holds exactly the marker text, that cell is dropped, so
                            // rowValues[0] becomes the count for the first data row.
                            if (rowValues[0] != null && rowValues[0].ToString() == "打印份数")
                            {
                                var rowValuesList = rowValues.ToList();
                                rowValuesList.RemoveAt(0);
                                rowValues = rowValuesList.ToArray();
                            }
                            // Missing or empty counts become 1, and with ExcelCopy off every row
                            // gets 1 whatever the sheet says.
                            for (int i = 0; i < rowValues.Length; i++)
                            {
                                if (null == rowValues[i] || string.IsNullOrEmpty(rowValues[i].ToString()) || !setting.ExcelCopy)
                                    rowValues[i] = 1;
                            }
                            for (int n = 0; n < ShareMemery.PrintExcel.ExcelData.Rows.Count; n++)
                            {
                                // Maps table row n to its count. The offset is Rows.Count −
                                // rowValues.Length, which is 1 when the marker cell was removed.
                                // With 5 rows and 4 counts, n 0 and 1 both read rowValues[0]
                                // (Math.Max clamps −1 to 0), and n 4 reads rowValues[3]. A count
                                // of 0 skips the row, and a count that can't be converted to int
                                // throws.
                                for (int i = 0; i < Convert.ToInt32(rowValues[Math.Max(n - (ShareMemery.PrintExcel.ExcelData.Rows.Count - rowValues.Length), 0)]); i++)
                                {
                                    _currentPageGraphics.Clear();
                                    for (int j = 0; j < pageVO.Items.Count; j++)
                                    {
                                        // Checked for every item of every label, so a cancellation
                                        // stops the sequence within the current label.
                                        if (token.IsCancellationRequested)
                                        {
                                            yield break;
                                        }
                                        var jsonStr = pageVO.Items[j].Json;
                                        // In this branch each label parses its items fresh from
                                        // the JSON instead of using TempDrawObjDic.
                                        var obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                        if (obj is DrawText)
                                        {
                                            DrawText drawText = obj as DrawText;
                                            if (drawText.IsBdExcel)
                                            {
                                                // RowIndex selects the spreadsheet row, and
                                                // BindDbData fills the text from that row, receiving
                                                // IncludeTitle and the element's width.
                                                drawText.RowIndex = n;
                                                drawText.BindDbData(pageVO.IncludeTitle, (int)drawText.Bounds.Width);
                                                if (drawText.IsBdExcel)
                                                {
                                                    // A bound text that comes out empty or
                                                    // whitespace-only is left off this label entirely.
                                                    if (drawText.Text.Length < 1 || drawText.Text.Trim().Length < 1)
                                                    {
                                                        continue;
                                                    }
                                                    // The bound state is serialized back into the page
                                                    // item's JSON, so the stored PageVO ends up carrying
                                                    // the text of the last row bound.
                                                    pageVO.Items[j].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                }
                                                _currentPageGraphics.Add(drawText);
                                            }
                                            else
                                            {
                                                DrawObject print = (DrawObject)obj;
                                                _currentPageGraphics.Add(print);
                                            }
                                        }
                                        else if (obj is DrawBarCode)
                                        {
                                            DrawBarCode barCode = obj as DrawBarCode;
                                            if (barCode.IsBdExcel)
                                            {
                                                barCode.RowIndex = n;
                                                // A bound barcode takes the row's value in the same
                                                // way and is drawn without a blank check; its JSON
                                                // is also overwritten with the bound state.
                                                barCode.BindDbData(pageVO.IncludeTitle, 0);
                                                pageVO.Items[j].Json = JsonConvert.SerializeObject(barCode, jsonSerializerSettings);
                                                _currentPageGraphics.Add(barCode);
                                            }
                                            else
                                            {
                                                DrawObject print = (DrawObject)obj;
                                                _currentPageGraphics.Add(print);
                                            }
                                        }
                                        else
                                        {
                                            DrawObject print = (DrawObject)obj;
                                            _currentPageGraphics.Add(print);
                                        }
                                    }
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                    for (int g = 0; g < _currentPageGraphics.Count; g++)
                                    {
                                        paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                                    }
                                    if (setting.IsAutoSize)//自动长度选择
                                    {
                                        paintBoard.DrawArea.AutoAdjustPage();
                                    }

                                    Image tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : rowIndex);//生成的图片
                                    if (tmpBitmap != null)
                                    {
                                        labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;

                                        int tapeLength = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                        {
                                            tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                        }
                                        else
                                        {
                                            tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(tapeLength);
                                        labelBitMapITem.TapeLength = tapeLength;
                                        yield return labelBitMapITem;
                                    }
                                    tmpBitmap = null;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Plain page: this loop only finds _pageIndex. The board already holds
                        // what LoadPage set up, and BuildPrintImage runs with its default page
                        // number of -1.
                        for (int pageNum = 0; pageNum < _projectVO.Pages.Count; pageNum++)
                        {
                            if (_pageIndex == pageNum)
                            {
                                Bitmap printImage = (Bitmap)BuildPrintImage();
                                if (printImage != null)
                                {
                                    // Here the tape length is the page's stored PageLength, not a
                                    // value measured from paperBounds, and the seeded entry in
                                    // _pageTapLengths is kept.
                                    labelBitMapITem.TapeLength = _projectVO.Pages[pageNum].PageLength;
                                    labelBitMapITem.Bitmap = printImage;
                                    yield return labelBitMapITem;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // istrue becomes false when the custom range names a page that doesn't exist.
                    // In that case no images are produced, but the lengths of the valid pages are
                    // still recorded below.
                    List<int> pages = GetPrintPageRange(out bool istrue);
                    // Pre-fills one length per copy of every page in the range, ordered by page
                    // number. Pages [0,2] with 2 and 1 copies and lengths 30 and 50 give
                    // [30,30,50].
                    for (int pageNo = 0; pageNo < _projectVO.Pages.Count; pageNo++)
                    {
                        for (int i = 0; i < pages.Count; i++)
                        {
                            for (int k = 0; k < _projectVO.Pages[pageNo].PageCopy; k++)
                            {
                                if (pages[i] == pageNo)
                                {
                                    _pageTapLengths.Add(_projectVO.Pages[pageNo].PageLength);
                                }
                            }
                        }
                    }
                    if (istrue)
                    {
                        rowIndex = 0;
                        foreach (int pageNo in pages)
                        {
                            // Set again for every page because the multi-stage branch's finally
                            // turns it off.
                            ShareMemery.PreviewFlag = true;
                            //这里要生成一个下标记录的对象
                            TempDrawObjDic = new Dictionary<int, object>();
                            if (token.IsCancellationRequested)
                            {
                                yield break;
                            }
                            PageVO pageVO = _projectVO.Pages[pageNo];
                            // LoadPage(pageNo) switches _pageIndex, rebuilds _currentPageGraphics
                            // and resizes the board before the lookups below inspect the page's
                            // elements.
                            LoadPage(pageNo);
                            DrawBarCode drawBarCode = GetDrawDrawBarCode();
                            DrawSerialNumber dsnTmp = GetDrawSerialNumber();
                            // Both lookups run, but as in the current-page case a serial-number
                            // element takes precedence over a barcode sequence.
                            if (dsnTmp != null)
                            {
                                rowIndex = 0;
                                for (int l = 0; l < pageVO.PageCopy; l++)
                                {
                                    for (int j = 0; j < dsnTmp.SNCount; j++)
                                    {
                                        _currentPageGraphics.Clear();
                                        for (int i = 0; i < pageVO.Items.Count; i++)
                                        {
                                            object obj = null;
                                            // The cache is consulted only while the shared preview
                                            // flag is set; otherwise obj stays null and the item
                                            // is parsed again for every label.
                                            if (ShareMemery.PreviewFlag)
                                            {
                                                if (!TempDrawObjDic.ContainsKey(i))
                                                {
                                                    var jsonStr = pageVO.Items[i].Json;
                                                    obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                                    TempDrawObjDic.Add(i, obj);
                                                }
                                                else
                                                {
                                                    obj = TempDrawObjDic[i];
                                                }
                                            }
                                            if (obj == null)
                                            {
                                                var jsonStr = pageVO.Items[i].Json;
                                                obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                            }
                                            var designSerialNumber = obj as DrawSerialNumber;//判断是否水貂轴号属性
                                            if (designSerialNumber != null)
                                            {
                                                designSerialNumber.SNIndex = j;
                                                designSerialNumber.BuildText();
                                                _currentPageGraphics.Add(designSerialNumber);
                                            }
                                            else
                                            {
                                                DrawObject print = (DrawObject)obj;
                                                _currentPageGraphics.Add(print);
                                            }
                                        }
                                        paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                        for (int g = 0; g < _currentPageGraphics.Count; g++)
                                        {
                                            paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                                        }
                                        if (setting.IsAutoSize)//自动长度选择
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                        }
                                        // In the range branches the real page number is passed, so
                                        // CalBounds can recalibrate the paper width from the
                                        // spreadsheet for multi-stage pages on the printer series
                                        // it checks.
                                        Image tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : pageNo);//生成的图片
                                        if (tmpBitmap != null)
                                        {
                                            labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;

                                            int tapeLength = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                            {
                                                tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }

                                            _pageTapLengths.Add(tapeLength);
                                            labelBitMapITem.TapeLength = tapeLength;
                                            yield return labelBitMapITem;
                                        }
                                        tmpBitmap = null;
                                    }
                                }
                                // As in the current-page case, the serial element is reset and
                                // written back after its labels. Then the entry at index pageNo of
                                // _pageTapLengths is removed.
                                dsnTmp.ResetSNIndex();
                                SetDrawObject(dsnTmp);
                                _pageTapLengths.RemoveAt(pageNo);
                            }
                            else if (drawBarCode != null)
                            {
                                rowIndex = 0;
                                for (int l = 0; l < pageVO.PageCopy; l++)
                                {
                                    for (int j = 0; j < drawBarCode.Count; j++)
                                    {
                                        _currentPageGraphics.Clear();
                                        for (int i = 0; i < pageVO.Items.Count; i++)
                                        {
                                            object obj = null;
                                            if (!TempDrawObjDic.ContainsKey(i))
                                            {
                                                var jsonStr = pageVO.Items[i].Json;
                                                obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                                TempDrawObjDic.Add(i, obj);
                                            }
                                            else
                                            {
                                                obj = TempDrawObjDic[i];
                                            }
                                            if (obj == null)
                                            {
                                                var jsonStr = pageVO.Items[i].Json;
                                                obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                            }
                                            var designBarCode = obj as DrawBarCode;
                                            // Same rule as the current-page barcode branch: the
                                            // first label uses the barcode as deserialized, and
                                            // later labels set Index and rebind it.
                                            if (designBarCode != null && j > 0)
                                            {
                                                designBarCode.Index = j;
                                                designBarCode.BindSnData();
                                                _currentPageGraphics.Add(designBarCode);
                                            }
                                            else
                                            {
                                                DrawObject print = (DrawObject)obj;
                                                _currentPageGraphics.Add(print);
                                            }
                                        }
                                        paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                        for (int g = 0; g < _currentPageGraphics.Count; g++)
                                        {
                                            paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                                        }
                                        if (setting.IsAutoSize)//自动长度选择
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                        }
                                        Image tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : pageNo);//生成的图片
                                        if (tmpBitmap != null)
                                        {
                                            labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;

                                            int tapeLength = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                            {
                                                tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            _pageTapLengths.Add(tapeLength);
                                            labelBitMapITem.TapeLength = tapeLength;
                                            yield return labelBitMapITem;
                                        }
                                        tmpBitmap = null;
                                    }
                                }
                                drawBarCode.BindSnData();
                                SetDrawObject(drawBarCode);
                                _pageTapLengths.RemoveAt(pageNo);
                            }
                            else if (pageVO.IsMultiStage)
                            {
                                // Range multi-stage branch. Unlike the current-page version, it
                                // treats row 0 as a header, honours ExcelPrintRange and caches
                                // objects through TempDrawObjDic.
                                _pageTapLengths.RemoveAt(0);
                                int rowCount = 0;
                                bool isrange = false;
                                Dictionary<int, bool> customRange = new Dictionary<int, bool>();//首行为标题行，从2行开始是内容行
                                // Without an ExcelPrintRange, printing starts at table row 1, the
                                // first row after the header, and rowCount is at least 1.
                                if (string.IsNullOrEmpty(setting.ExcelPrintRange.Trim()))
                                {
                                    rowIndex = 1;
                                    rowCount = Math.Max(GetValidExcelRowCount(pageVO), rowIndex);
                                }
                                else
                                {
                                    // Range keys are zero-based data-row numbers, because
                                    // GetRangeCustomDic subtracts 1. For "3-5,8" on a 10-row table
                                    // the keys are 2,3,4,7, so rowIndex is 3 and rowCount 8. The
                                    // loop then visits n 3, 4, 5 and 8, skipping 6 and 7.
                                    customRange = GetRangeCustomDic(setting.ExcelPrintRange);
                                    int[] keys = new int[customRange.Count];
                                    customRange.Keys.CopyTo(keys, 0);
                                    Array.Sort(keys);
                                    rowIndex = keys[0] + 1;
                                    rowCount = Math.Max(keys[customRange.Count - 1] + 1, rowIndex);
                                    isrange = true;
                                }
                                object[] rowValues = null;
                                // Builds a row of column names. If row 0 already shows those names
                                // in its first and last cells, the table is taken to have a
                                // header; otherwise this row is inserted at position 0. The
                                // finally below removes row 0 when the loop ends.
                                DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();

                                #region 自动检索表头

                                for (int r = 0; r < ShareMemery.PrintExcel.ExcelData.Columns.Count; r++)
                                {
                                    dr[r] = ShareMemery.PrintExcel.ExcelData.Columns[r].ColumnName; //完全一样的表头
                                }
                                if ((ShareMemery.PrintExcel.ExcelData.Rows[0][0] == dr[0] && ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] == dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])) //组成单元格文本完全匹配，说明有表头
                                {
                                    //有表头的
                                }
                                else
                                {
                                    ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0); //没有表头的，自动添加表头
                                }

                                #endregion

                                // Same copy-count column search as in the current-page branch, now
                                // run after the header handling, so row 0 here is the header row.
                                for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                                {
                                    if (null == rowValues)
                                    {
                                        rowValues = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }
                                    for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                                    {
                                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            rowValues = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                        }
                                    }
                                }
                                // Drops the header cell so that rowValues[n − 1] is the count for
                                // table row n.
                                if (rowValues[0] != null && rowValues[0].ToString() == "打印份数")
                                {
                                    var rowValuesList = rowValues.ToList();
                                    rowValuesList.RemoveAt(0);
                                    rowValues = rowValuesList.ToArray();
                                }
                                for (int i = 0; i < rowValues.Length; i++)
                                {
                                    if (null == rowValues[i] || string.IsNullOrEmpty(rowValues[i].ToString()) || !setting.ExcelCopy)
                                        rowValues[i] = 1;
                                }

                                // Bounds are computed once here for the page, from the objects
                                // LoadPage left in _currentPageGraphics; BuildPrintImage
                                // recomputes them for every label.
                                CalBounds(pageNo);
                                TempDrawObjDic = new Dictionary<int, object>();
                                try
                                {
                                    // With a range, n runs from rowIndex through rowCount
                                    // inclusive; without one, it runs from table row 1 up to the
                                    // last row. n indexes the table with its header at row 0.
                                    for (int n = isrange ? rowIndex : 1; (isrange ? n <= rowCount : n < ShareMemery.PrintExcel.ExcelData.Rows.Count); n++)
                                    {
                                        if (isrange && !customRange.ContainsKey(n - 1))
                                            continue;
                                        // rowValues has lost its header cell, so the count for
                                        // table row n sits at n − 1. A count of 0 produces no
                                        // label for that row.
                                        for (int k = 0; k < Convert.ToInt32(rowValues[n - 1]); k++)
                                        {
                                            _currentPageGraphics.Clear();
                                            for (int j = 0; j < pageVO.Items.Count; j++)
                                            {
                                                if (token.IsCancellationRequested)
                                                {
                                                    yield break;
                                                }
                                                object obj = null;
                                                // While the preview flag is set, the cached instance
                                                // is reused and its bound state is kept in
                                                // TempDrawObjDic. When the flag is off, each label
                                                // parses the JSON again and the bound state is
                                                // written back into the page item's JSON instead.
                                                if (ShareMemery.PreviewFlag)
                                                {
                                                    if (!TempDrawObjDic.ContainsKey(j))
                                                    {
                                                        var jsonStr = pageVO.Items[j].Json;
                                                        obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                                        TempDrawObjDic.Add(j, obj);
                                                    }
                                                    else
                                                    {
                                                        obj = TempDrawObjDic[j];
                                                    }
                                                }
                                                if (obj == null)
                                                {
                                                    var jsonStr = pageVO.Items[j].Json;
                                                    obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                                }
                                                Vellevia.LibCore.DrawObjects.RotationAngle temprotationAngle = (obj as Vellevia.LibCore.DrawObjects.DrawObject).RotationAngle;

                                                if (obj is Vellevia.LibCore.DrawObjects.DrawText)
                                                {
                                                    Vellevia.LibCore.DrawObjects.DrawText drawText = obj as Vellevia.LibCore.DrawObjects.DrawText;
                                                    if (drawText.IsBdExcel)
                                                    {
                                                        drawText.RowIndex = n;
                                                        drawText.BindDbData(pageVO.IncludeTitle, (int)drawText.Bounds.Width);
                                                        // A bound text is drawn only when it is longer than
                                                        // one character and not whitespace-only. Otherwise
                                                        // it is left off the label, and the cache keeps
                                                        // whatever instance it held.
                                                        if (drawText.Text.Length > 1 && drawText.Text.Trim().Length >= 1)
                                                        {
                                                            if (ShareMemery.PreviewFlag) //排除预览模式，直接操作Json字符串
                                                            {
                                                                if (TempDrawObjDic.ContainsKey(j))
                                                                    TempDrawObjDic[j] = drawText;
                                                                else
                                                                    TempDrawObjDic.Add(j, drawText);
                                                            }
                                                            else
                                                                pageVO.Items[j].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                            _currentPageGraphics.Add(drawText);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        DrawObject print = (DrawObject)obj;
                                                        _currentPageGraphics.Add(print);
                                                    }
                                                }
                                                else if (obj is Vellevia.LibCore.DrawObjects.DrawBarCode)
                                                {
                                                    Vellevia.LibCore.DrawObjects.DrawBarCode barCode = obj as Vellevia.LibCore.DrawObjects.DrawBarCode;
                                                    if (barCode.IsBdExcel)
                                                    {
                                                        barCode.RowIndex = n;
                                                        barCode.BindDbData(pageVO.IncludeTitle, 0);
                                                        // Bound barcodes are drawn in every case; the
                                                        // preview flag only decides where their bound state
                                                        // is kept.
                                                        if (ShareMemery.PreviewFlag) //排除预览模式，直接操作Json字符串
                                                        {
                                                            if (TempDrawObjDic.ContainsKey(j))
                                                                TempDrawObjDic[j] = barCode;
                                                            else
                                                                TempDrawObjDic.Add(j, barCode);
                                                        }
                                                        else
                                                            pageVO.Items[j].Json = JsonConvert.SerializeObject(barCode, jsonSerializerSettings);
                                                        _currentPageGraphics.Add(barCode);
                                                    }
                                                    else
                                                    {
                                                        DrawObject print = (DrawObject)obj;
                                                        _currentPageGraphics.Add(print);
                                                    }
                                                }
                                                else
                                                {
                                                    DrawObject print = (DrawObject)obj;
                                                    _currentPageGraphics.Add(print);
                                                }
                                            }

                                            paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                            for (int m = 0; m < _currentPageGraphics.Count; m++)
                                            {
                                                //标签打印结束后需要清除图像的RowIndex，防止以后行对不上
                                                if (isrange ? n == rowCount + 1 : n == ShareMemery.PrintExcel.ExcelData.Rows.Count)
                                                    _currentPageGraphics[m].RowIndex = 0;
                                                paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[m]);
                                            }
                                            if (setting.IsAutoSize)//自动长度选择
                                            {
                                                paintBoard.DrawArea.AutoAdjustPage();
                                            }
                                            Image tmpBitmap = null;
                                            if (ShareMemery.PreviewFlag && setting.IsAutoSize == false)//预览用原始大小,2021-07-12
                                            {
                                                tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : pageNo);//生成的图片
                                            }
                                            else
                                            {
                                                tmpBitmap = BuildPrintImage(CheckMaterial() ? -1 : pageNo);//生成的图片
                                            }
                                            if (tmpBitmap != null)
                                            {
                                                labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;

                                                int tapeLength = 0;
                                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                                {
                                                    tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                                }
                                                else
                                                {
                                                    tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                                }
                                                _pageTapLengths.Add(tapeLength);
                                                labelBitMapITem.TapeLength = tapeLength;
                                                // The image is built and its length recorded in
                                                // every case, but it is yielded only while the
                                                // shared preview flag is set.
                                                if (ShareMemery.PreviewFlag) //排除预览模式，保留预览视图
                                                    yield return labelBitMapITem;

                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    // Runs on normal completion, on cancellation and on early
                                    // disposal of the enumerator, and removes table row 0, which
                                    // is the header row at this point.
                                    if (ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)//恢复首行
                                        ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);

                                    // Releases the GDI resources of the last label's objects and
                                    // of every cached object, then empties the cache. The released
                                    // objects remain in _currentPageGraphics afterwards.
                                    foreach (var item in _currentPageGraphics)
                                    {
                                        item?.ReleaseGdiResources();
                                    }
                                    foreach (var data in TempDrawObjDic.Values)
                                    {
                                        var dsn = data as DrawObject;
                                        dsn?.ReleaseGdiResources();
                                    }
                                    TempDrawObjDic?.Clear();
                                    // Cleared here, and set again by the next page's iteration.
                                    ShareMemery.PreviewFlag = false;
                                }

                            }
                            else
                            {
                                // Plain page in a range: renders the loaded page once with the
                                // default page number, using the stored PageLength as tape length,
                                // whatever PageCopy says.
                                for (int w = 0; w < _projectVO.Pages.Count; w++)
                                {
                                    if (pageNo == w)
                                    {
                                        if (token.IsCancellationRequested)
                                        {
                                            yield break;
                                        }
                                        Bitmap printImage = (Bitmap)BuildPrintImage();
                                        if (printImage != null)
                                        {
                                            labelBitMapITem.TapeLength = _projectVO.Pages[w].PageLength;
                                            labelBitMapITem.Bitmap = printImage;
                                            yield return labelBitMapITem;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Clears the cache and the shared flag however the enumeration ends. The GDI
                // resources of cached objects are released only in the multi-stage finally and in
                // Dispose.
                TempDrawObjDic?.Clear();
                ShareMemery.PreviewFlag = false;
            }
        }
        /// <summary>
        /// Builds a single label for page pageIndex. rowIndex is the serial index on a
        /// serial-number page, the barcode Index on a barcode-sequence page, or the zero-based data
        /// row on a multi-stage page. Returns the first image produced, or null when printSetting
        /// is null or nothing could be rendered.
        /// </summary>
        public PrintLengthBitmap BuildPrintImageByIndex(int pageIndex, int rowIndex)
        {
            if (printSetting == null)
            {
                return null;
            }

            try
            {
                // The preview flag is on for the whole call, so the multi-stage path below keeps
                // bound objects in TempDrawObjDic instead of rewriting the page JSON; the finally
                // turns it off.
                ShareMemery.PreviewFlag = true;

                _pageTapLengths.Clear();
                PrintSettingsVO setting = printSetting.CurrentSetting;
                string printRange = setting.PageRange;
                PrintLengthBitmap labelBitMapITem = new PrintLengthBitmap();
                int rowIndex1 = 0;

                //这里要生成一个下标记录的对象
                TempDrawObjDic = new Dictionary<int, object>();
                // An out-of-range pageIndex throws here. The length seeded next is the same
                // PageLength that InitDrawAreaSize falls back to.
                var pageVO = _projectVO.Pages[pageIndex];
                _pageTapLengths.Add(pageVO.PageLength);

                //加载选中的页面数据
                LoadPage(pageIndex);

                //获取流水号
                DrawSerialNumber dsnTmp = GetDrawSerialNumber();
                //获取条码
                DrawBarCode drawBarCode = GetDrawDrawBarCode();
                // Serial page: exactly one label is built, and all its serial elements get SNIndex
                // set to the rowIndex parameter, not rowIndex1.
                if (dsnTmp != null)//含有流水号
                {
                    rowIndex1 = 0;
                    _currentPageGraphics.Clear();
                    for (int i = 0; i < pageVO.Items.Count; i++)
                    {
                        object obj = null;
                        if (!TempDrawObjDic.ContainsKey(i))
                        {
                            var jsonStr = pageVO.Items[i].Json;
                            obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                            TempDrawObjDic.Add(i, obj);
                        }
                        else
                        {
                            obj = TempDrawObjDic[i];
                        }
                        if (obj == null)
                        {
                            var jsonStr = pageVO.Items[i].Json;
                            obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                        }
                        var designSerialNumber = obj as DrawSerialNumber;//判断是否水貂轴号属性
                        if (designSerialNumber != null)
                        {
                            designSerialNumber.SNIndex = rowIndex;
                            designSerialNumber.BuildText();
                            _currentPageGraphics.Add(designSerialNumber);
                        }
                        else
                        {
                            DrawObject print = (DrawObject)obj;
                            _currentPageGraphics.Add(print);
                        }
                    }
                    paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                    for (int g = 0; g < _currentPageGraphics.Count; g++)
                    {
                        paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                    }
                    if (setting.IsAutoSize)//自动长度选择
                    {
                        paintBoard.DrawArea.AutoAdjustPage();
                    }
                    // Passing -1 keeps CalBounds on the page background's own bounds.
                    Image tmpBitmap = BuildPrintImage(-1);//生成的图片
                    if (tmpBitmap != null)
                    {
                        labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;
                        int tapeLength = 0;
                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                        {
                            tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                        }
                        else
                        {
                            tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                        }
                        _pageTapLengths.Add(tapeLength);
                        labelBitMapITem.TapeLength = tapeLength;
                        return labelBitMapITem;
                    }
                    // Reached only when BuildPrintImage returned no image.
                    dsnTmp.ResetSNIndex();
                    SetDrawObject(dsnTmp);
                    _pageTapLengths.RemoveAt(pageIndex);
                }
                else if (drawBarCode != null)
                {
                    rowIndex1 = 0;
                    _currentPageGraphics.Clear();
                    for (int i = 0; i < pageVO.Items.Count; i++)
                    {
                        object obj = null;
                        if (!TempDrawObjDic.ContainsKey(i))
                        {
                            var jsonStr = pageVO.Items[i].Json;
                            obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                            TempDrawObjDic.Add(i, obj);
                        }
                        else
                        {
                            obj = TempDrawObjDic[i];
                        }
                        if (obj == null)
                        {
                            var jsonStr = pageVO.Items[i].Json;
                            obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                        }
                        var designBarCode = obj as DrawBarCode;
                        // Unlike the list builder, every barcode here, including the first, gets
                        // Index set to rowIndex and is rebound.
                        if (designBarCode != null)
                        {
                            designBarCode.Index = rowIndex;
                            designBarCode.BindSnData();
                            _currentPageGraphics.Add(designBarCode);
                        }
                        else
                        {
                            DrawObject print = (DrawObject)obj;
                            _currentPageGraphics.Add(print);
                        }
                    }
                    paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                    for (int g = 0; g < _currentPageGraphics.Count; g++)
                    {
                        paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                    }
                    if (setting.IsAutoSize)//自动长度选择
                    {
                        paintBoard.DrawArea.AutoAdjustPage();
                    }
                    Image tmpBitmap = BuildPrintImage(-1);//生成的图片
                    if (tmpBitmap != null)
                    {
                        labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;
                        int tapeLength = 0;
                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                        {
                            tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                        }
                        else
                        {
                            tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                        }
                        _pageTapLengths.Add(tapeLength);
                        labelBitMapITem.TapeLength = tapeLength;
                        return labelBitMapITem;
                    }
                    drawBarCode.BindSnData();
                    SetDrawObject(drawBarCode);
                    _pageTapLengths.RemoveAt(pageIndex);
                }
                else if (pageVO.IsMultiStage)//多段打印
                {
                    // rowIndex counts data rows from 0 and the table has its header at row 0. So
                    // rowIndex 4 starts at table row 5 and reads its copy count from rowValues[4].
                    int startRow = rowIndex + 1;
                    int rowCount = 0;
                    // Drops the seeded length; the measured one is appended when an image is
                    // produced.
                    _pageTapLengths.RemoveAt(0);
                    bool isrange = false;
                    Dictionary<int, bool> customRange = new Dictionary<int, bool>();//首行为标题行，从2行开始是内容行
                    if (string.IsNullOrEmpty(setting.ExcelPrintRange.Trim()))
                    {
                        rowCount = Math.Max(GetValidExcelRowCount(pageVO), startRow);
                    }
                    else
                    {
                        customRange = GetRangeCustomDic(setting.ExcelPrintRange);
                        int[] keys = new int[customRange.Count];
                        customRange.Keys.CopyTo(keys, 0);
                        Array.Sort(keys);
                        rowCount = Math.Max(keys[customRange.Count - 1] + 1, startRow);
                        isrange = true;
                    }

                    object[] rowValues = null;
                    DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();

                    #region 自动检索表头

                    for (int r = 0; r < ShareMemery.PrintExcel.ExcelData.Columns.Count; r++)
                    {
                        dr[r] = ShareMemery.PrintExcel.ExcelData.Columns[r].ColumnName; //完全一样的表头
                    }
                    if ((ShareMemery.PrintExcel.ExcelData.Rows[0][0] == dr[0] && ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] == dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])) //组成单元格文本完全匹配，说明有表头
                    {
                        //有表头的
                    }
                    else
                    {
                        ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0); //没有表头的，自动添加表头
                    }

                    #endregion

                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        if (null == rowValues)
                        {
                            rowValues = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }
                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                        {
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                            {
                                rowValues = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                            }
                        }
                    }
                    if (rowValues[0] != null && rowValues[0].ToString() == "打印份数")
                    {
                        var rowValuesList = rowValues.ToList();
                        rowValuesList.RemoveAt(0);
                        rowValues = rowValuesList.ToArray();
                    }
                    for (int i = 0; i < rowValues.Length; i++)
                    {
                        if (null == rowValues[i] || string.IsNullOrEmpty(rowValues[i].ToString()) || !setting.ExcelCopy)
                            rowValues[i] = 1;
                    }

                    CalBounds(pageIndex);
                    TempDrawObjDic = new Dictionary<int, object>();
                    try
                    {
                        // Returns on the first image produced, so later rows and extra copies only
                        // come into play when a render yields null. With a range, rows whose
                        // zero-based index is not in it are skipped, so the result is the first
                        // range row at or after startRow.
                        for (int n = startRow; (isrange ? n <= rowCount : n < ShareMemery.PrintExcel.ExcelData.Rows.Count); n++)
                        {
                            if (isrange && !customRange.ContainsKey(n - 1))
                                continue;
                            for (int k = 0; k < Convert.ToInt32(rowValues[n - 1]); k++)
                            {
                                _currentPageGraphics.Clear();
                                for (int j = 0; j < pageVO.Items.Count; j++)
                                {
                                    object obj = null;
                                    if (ShareMemery.PreviewFlag)
                                    {
                                        if (!TempDrawObjDic.ContainsKey(j))
                                        {
                                            var jsonStr = pageVO.Items[j].Json;
                                            obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                            TempDrawObjDic.Add(j, obj);
                                        }
                                        else
                                        {
                                            obj = TempDrawObjDic[j];
                                        }
                                    }
                                    if (obj == null)
                                    {
                                        var jsonStr = pageVO.Items[j].Json;
                                        obj = JsonConvert.DeserializeObject(jsonStr, jsonSerializerSettings);
                                    }
                                    RotationAngle temprotationAngle = (obj as DrawObject).RotationAngle;

                                    if (obj is DrawText)
                                    {
                                        DrawText drawText = obj as DrawText;
                                        if (drawText.IsBdExcel)
                                        {
                                            drawText.RowIndex = n;
                                            drawText.BindDbData(pageVO.IncludeTitle, (int)drawText.Bounds.Width);
                                            // This path trims only NUL characters. Two spaces pass
                                            // here (length 2, nothing trimmed), whereas the list
                                            // builder's whitespace Trim would drop them.
                                            if (drawText.Text.Length > 1 && drawText.Text.Trim('\0').Length >= 1)
                                            {
                                                if (ShareMemery.PreviewFlag)
                                                {
                                                    if (TempDrawObjDic.ContainsKey(j))
                                                        TempDrawObjDic[j] = drawText;
                                                    else
                                                        TempDrawObjDic.Add(j, drawText);
                                                }
                                                else
                                                    pageVO.Items[j].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                _currentPageGraphics.Add(drawText);
                                            }
                                        }
                                        else
                                        {
                                            DrawObject print = (DrawObject)obj;
                                            _currentPageGraphics.Add(print);
                                        }
                                    }
                                    else if (obj is DrawBarCode)
                                    {
                                        DrawBarCode barCode = obj as DrawBarCode;
                                        if (barCode.IsBdExcel)
                                        {
                                            barCode.RowIndex = n;
                                            barCode.BindDbData(pageVO.IncludeTitle, 0);
                                            if (ShareMemery.PreviewFlag)
                                            {
                                                if (TempDrawObjDic.ContainsKey(j))
                                                    TempDrawObjDic[j] = barCode;
                                                else
                                                    TempDrawObjDic.Add(j, barCode);
                                            }
                                            else
                                                pageVO.Items[j].Json = JsonConvert.SerializeObject(barCode, jsonSerializerSettings);
                                            _currentPageGraphics.Add(barCode);
                                        }
                                        else
                                        {
                                            DrawObject print = (DrawObject)obj;
                                            _currentPageGraphics.Add(print);
                                        }
                                    }
                                    else
                                    {
                                        DrawObject print = (DrawObject)obj;
                                        _currentPageGraphics.Add(print);
                                    }
                                }
                                paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int g = 0; g < _currentPageGraphics.Count; g++)
                                {
                                    //标签打印结束后需要清除图像的RowIndex，防止以后行对不上
                                    if (isrange ? n == rowCount + 1 : n == ShareMemery.PrintExcel.ExcelData.Rows.Count)
                                        _currentPageGraphics[g].RowIndex = 0;
                                    paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[g]);
                                }
                                if (setting.IsAutoSize)//自动长度选择
                                {
                                    paintBoard.DrawArea.AutoAdjustPage();
                                }
                                // CheckMaterial is not consulted here; the page index goes to
                                // CalBounds for every paper type.
                                Image tmpBitmap = BuildPrintImage(pageIndex);//生成的图片
                                if (tmpBitmap != null)
                                {
                                    labelBitMapITem.Bitmap = (Bitmap)tmpBitmap;

                                    int tapeLength = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                    {
                                        tapeLength = (int)((float)paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        tapeLength = (int)((float)paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }

                                    _pageTapLengths.Add(tapeLength);
                                    labelBitMapITem.TapeLength = tapeLength;
                                    return labelBitMapITem;
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Removes table row 0 on every exit, including the early return above.
                        if (ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)//恢复首行
                            ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                    }
                }
                else
                {
                    for (int pageNum = 0; pageNum < _projectVO.Pages.Count; pageNum++)
                    {
                        if (pageIndex == pageNum)
                        {
                            Bitmap printImage = (Bitmap)BuildPrintImage();
                            if (printImage != null)
                            {
                                labelBitMapITem.TapeLength = _projectVO.Pages[pageNum].PageLength;
                                labelBitMapITem.Bitmap = printImage;
                                return labelBitMapITem;
                            }
                        }
                    }
                }
            }
            finally
            {
                ShareMemery.PreviewFlag = false;
            }
            // Also reached when a branch finds nothing to render.
            return null;
        }
        /// <summary>
        /// 构造打印图像
        /// </summary>
        /// <param name="pageNum"></param>
        /// <param name="IsCalBounds"></param>
        /// <returns></returns>
        private Image BuildPrintImage(int pageNum = -1, bool IsCalBounds = true)
        {
            // Renders the loaded objects to a cropped, rotated and flipped bitmap. CalBounds fixes
            // the paper and printable rectangles, and if no object touches the printable area a
            // blank paper-sized bitmap is returned as is. Large papers are rendered in slices;
            // others are drawn whole and then cropped. Tail padding, orientation, device flips and
            // user flips follow, and the result is converted to 4bpp indexed where possible. Any
            // exception returns null.
            try
            {
                // Every call in this class uses the default, so the bounds are recomputed for each
                // image.
                if (IsCalBounds)
                {
                    CalBounds(pageNum);
                }

                Rectangle bounds = Rectangle.Truncate(paperBounds);

                // The blank result is a new 32bpp, fully transparent bitmap of the whole paper
                // size, with no cropping, rotation or flip applied.
                if (!HasItemInAvailableBounds(paperAvailableBounds)) return new Bitmap(bounds.Width, bounds.Height);

                Bitmap printImage;

                // 高 DPI × 大页面会让 paperBounds 达到 1 万+ 像素，
                // 直接一次性 new Bitmap + new Graphics 会抛 "Graphics 不能位于具有大小的图像上"。
                // 阈值：任一边 > 3000px 走切片；切片后再 composite 出整图，下游 Bitmap/padding 处理无需感知。
                const int PRINT_SLICE_THRESHOLD = 3000;
                if (bounds.Width > PRINT_SLICE_THRESHOLD || bounds.Height > PRINT_SLICE_THRESHOLD)
                {
                    // The sliced path receives the printable rectangle, a margin of |paper width −
                    // printable width| capped at 2, and the slice overload of DrawOnPaper. This
                    // method sets no background fill or DPI scale for it. Reverse-colour elements
                    // have no effect here, because that overload passes no target bitmap.
                    printImage = UICommonUtil.BuildSlicedPrintImage(
                        Rectangle.Truncate(paperAvailableBounds),
                        Math.Min(Math.Abs(paperBounds.Width - paperAvailableBounds.Width), 2),
                        new Action<Graphics, RectangleF>(DrawOnPaper),
                        PRINT_SLICE_THRESHOLD);
                }
                else
                {
                    // The full paper is drawn first, filled light grey with chromatic printing and
                    // white otherwise.
                    Bitmap srcImage = new Bitmap(bounds.Width, bounds.Height);
                    using (Graphics graphics = Graphics.FromImage(srcImage))
                    {
                        if (printSetting.CurrentSetting.Option.ChromaticPrinting)
                        {
                            graphics.FillRectangle(Brushes.LightGray, paperBounds);
                        }
                        else
                        {
                            graphics.FillRectangle(Brushes.White, paperBounds);
                        }

                        // 元素按画布（DrawArea）的 DPI 摆放，纸面按项目当前打印机系列的 DPI：按两者之比画上
                        float drawScale = _projectVO.DPI / printSetting.DrawArea.DPI;
                        graphics.ScaleTransform(drawScale, drawScale);
                        // srcImage itself is passed as the target, so reverse-colour elements can
                        // invert its pixels directly.
                        DrawOnPaper(graphics, srcImage, RectangleF.Empty);
                    }

                    // Crops to the printable area by drawing the paper at minus its offset. With
                    // the area at (10,4) sized 100×50, source pixel (10,4) lands at (0,0) of the
                    // 100×50 result.
                    var paperAvailableBoundsRect = Rectangle.Truncate(paperAvailableBounds);
                    printImage = new Bitmap(paperAvailableBoundsRect.Width, paperAvailableBoundsRect.Height);
                    using (Graphics graphics = Graphics.FromImage(printImage))
                    {
                        graphics.DrawImage(srcImage, -paperAvailableBoundsRect.X, -paperAvailableBoundsRect.Y);
                    }
                    srcImage.Dispose();
                }

                // 在所有方向 / 翻转之前统一补齐异形尾部
                // 让最终输出稳定是矩形 → 所有 Vellevia 机型行为一致
                var currentModel = paintBoard.DrawArea.PageBackground?.Model;
                if (currentModel != null)
                    printImage = Vellevia.LibCore.Utils.InlineTailHelper.PadInlineTail(currentModel, printImage, _projectVO.DPI);

                // 针对 V818 钢贴
                bool IsV818Steel = UsbCtrlFunc.IsBPVellevia(printSetting.CurrentSetting.DevType) &&
                                   paintBoard.DrawArea.PageBackground.Model.PaperDirection == 0;
                // Vertical labels are turned 270° clockwise; for IsV818Steel a further 180° gives
                // a net 90° clockwise.
                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                {
                    printImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    if (IsV818Steel)
                    {
                        printImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                }
                // 针对 Vellevia 机器
                if (UsbCtrlFunc.IsBPVellevia(printSetting.CurrentSetting.DevType) ||
                    UsbCtrlFunc.IsTP30006000(printSetting.CurrentSetting.DevType) ||
                    (printSetting.CurrentSetting.DevType == 0x3303))
                {
                    // Device types accepted by IsBPVellevia or IsTP30006000, and type 0x3303, get
                    // a vertical flip before the user's flip. A user Vercital flip on these
                    // devices therefore cancels it.
                    printImage.RotateFlip(RotateFlipType.RotateNoneFlipY);
                }

                switch (printSetting.CurrentSetting.FlipType)
                {
                    case FlipType.Horizontal:
                        printImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case FlipType.Vercital:
                        printImage.RotateFlip(RotateFlipType.RotateNoneFlipY);
                        break;
                    // Flipping both axes is the same as a 180° rotation.
                    case FlipType.Mirror:
                        printImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        printImage.RotateFlip(RotateFlipType.RotateNoneFlipY);
                        break;
                }

                try
                {
                    // On Windows with a major version below 6 the image is returned without
                    // pixel-format conversion.
                    if (Environment.OSVersion.Version.Major < 6)
                    {
                        return printImage;
                    }
                    // Converts to 4 bits per pixel indexed and disposes the source; if Clone
                    // throws, the original is returned undisposed.
                    var bmi = printImage.Clone(new Rectangle(0, 0, printImage.Width, printImage.Height), PixelFormat.Format4bppIndexed);
                    printImage.Dispose();
                    return bmi;
                }
                catch
                {
                    return printImage;
                }
            }
            catch (Exception)
            {
            }
            // Null means the image could not be built; the builders check for it and skip the
            // label.
            return null;
        }
        /// <summary>
        /// Public entry point that selects the page and reloads it.
        /// </summary>
        public void LoadPage(int pageIndex = 0)
        {
            _pageIndex = pageIndex;
            LoadPage();
        }

        /// <summary>
        /// 加载当前页面的元素
        /// </summary>
        private void LoadPage()
        {
            // Rebuilds the board for _pageIndex. It releases the previous objects, parses each
            // item afresh with element variables applied, and passes the page to the board's
            // DrawArea. It then applies the variables to that area's layer as well, sizes the
            // board and rebuilds the page background. Exceptions are swallowed, so a failure
            // part-way leaves the board partly set up.
            try
            {
                paintBoard.DrawArea.PrinterSerie = _projectVO.PrinterSerie;
                PageVO pageVO = _projectVO.Pages[_pageIndex];
                // GDI resources of the previous objects are released before the list is emptied.
                foreach (var graElement in _currentPageGraphics)
                {
                    if (null != graElement)
                    {
                        graElement.ReleaseGdiResources();
                    }
                }
                _currentPageGraphics.Clear();
                // Local settings with the same configuration as the jsonSerializerSettings field.
                JsonSerializerSettings settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, SerializationBinder = new DrawArea.DrawObjectContentBinder() };
                foreach (DrawItemVO item in pageVO.Items)
                {
                    // A failed cast, or a null result reaching ApplyChanged, aborts the rest of
                    // the load through the catch below.
                    Vellevia.LibCore.DrawObjects.DrawObject print = (Vellevia.LibCore.DrawObjects.DrawObject)JsonConvert.DeserializeObject(item.Json, settings);
                    ApplyElementVariableForRender(print); // 用元素变量值覆盖绑定字段
                    print.ApplyChanged();
                    _currentPageGraphics.Add(print);
                }

                // After InitByPageVO(pageVO), every object in the board's active layer gets the
                // element variables as well.
                paintBoard.DrawArea.InitByPageVO(pageVO);
                for (int i = 0; i < paintBoard.DrawArea.ActiveLayer.Graphics.Count; i++)
                {
                    ApplyElementVariableForRender(paintBoard.DrawArea.ActiveLayer.Graphics[i]);
                }
                //应当是需要根据这些元素来进行打印区域的确定。
                InitDrawAreaSize();


                paintBoard.DrawArea.BuildPageBackground(false);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 打印/预览用：将元素变量值写入绑定字段（原始 Json 不变，仅运行时覆盖）。
        /// </summary>
        private void ApplyElementVariableForRender(Vellevia.LibCore.DrawObjects.DrawObject drawItem)
        {
            // Overrides one object's bound value from the project's ElementVariables, keyed by its
            // VarElement. Nothing changes when the object, its key, the dictionary or the value is
            // null or empty. A text is re-initialised and its layout marked dirty; barcodes and
            // RFID elements take the value as Content. Exceptions are ignored.
            try
            {
                if (drawItem == null || string.IsNullOrEmpty(drawItem.VarElement))
                    return;
                var vars = _projectVO?.ElementVariables;
                if (vars == null) return;
                string val;
                if (!vars.TryGetValue(drawItem.VarElement, out val) || string.IsNullOrEmpty(val))
                    return;

                if (drawItem is Vellevia.LibCore.DrawObjects.DrawText)
                {
                    var dt = (Vellevia.LibCore.DrawObjects.DrawText)drawItem;
                    dt.InitText(val);
                    dt.MarkLayoutDirty();
                }
                else if (drawItem is Vellevia.LibCore.DrawObjects.DrawBarCode)
                {
                    var bc = (Vellevia.LibCore.DrawObjects.DrawBarCode)drawItem;
                    // Barcodes with Count above 1 are the sequences that GetDrawDrawBarCode
                    // selects; they are left untouched here.
                    if (bc.Count > 1) return; // 条码序列跳过
                    bc.Content = val;
                }
                else if (drawItem is Vellevia.LibCore.DrawObjects.DrawRfid)
                {
                    ((Vellevia.LibCore.DrawObjects.DrawRfid)drawItem).Content = val;
                }
            }
            catch { }
        }

        /// <summary>
        /// Second and later calls return at once. Releases the GDI resources of the loaded and
        /// cached objects, then disposes the board and sets paintBoard to null.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;

            // 释放本类持有的图层对象
            foreach (var item in _currentPageGraphics)
            {
                item?.ReleaseGdiResources();
            }
            _currentPageGraphics.Clear();

            foreach (var data in TempDrawObjDic.Values)
            {
                var dsn = data as DrawObject;
                dsn?.ReleaseGdiResources();
            }
            TempDrawObjDic.Clear();

            // 释放 PaintBoard
            paintBoard?.Dispose();
            paintBoard = null;
        }

        private void InitDrawAreaSize()
        {
            // Copies the design DrawArea's page background (cloned) and page model onto the board.
            // It then sizes the board from the tape length, label counts and spacing, all scaled
            // by the project DPI.
            DrawArea drawArea = printSetting.DrawArea;
            // This local paperBounds is the design DrawArea's paper rectangle, and it hides the
            // field of the same name that CalBounds sets.
            Rectangle paperBounds = drawArea.PageBackground.PaperBounds;
            paintBoard.DrawArea.PageBackground = drawArea.PageBackground.Clone();

            paintBoard.DrawArea.PageModel = drawArea.PageModel;

            // Uses the _pageTapLengths entry at _pageIndex when the list is long enough, and
            // otherwise the page's stored PageLength.
            float pageTapLength = _pageIndex < _pageTapLengths.Count ? _pageTapLengths[_pageIndex] : _projectVO.Pages[_pageIndex].PageLength;
            // Paper width in pixels: a tape length of 40 at DPI 8 gives 320.
            paintBoard.DrawArea.PageBackground.PaperWidth = (int)(pageTapLength * _projectVO.DPI);

            // Horizontal: the width is the tape pixels times HCount minus the gaps between labels.
            // Tape 50 at DPI 8 with HCount 2 and HSpace 2 gives 400·2 − 1·2·8 = 784. The height is
            // the paper height times VCount minus (VCount − 1)·VSpace·DPI.
            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
            {
                // When called off the thread that owns the DrawArea control, the sizes are set
                // through Invoke, which blocks until that thread has applied them.
                if (paintBoard.DrawArea.InvokeRequired)
                {
                    paintBoard.DrawArea.Invoke(new Action(() =>
                    {
                        paintBoard.DrawArea.Width = (int)(pageTapLength * _projectVO.DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * _projectVO.DPI);
                        paintBoard.DrawArea.Height = paperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * _projectVO.DPI);
                    }));
                }
                else
                {
                    paintBoard.DrawArea.Width = (int)(pageTapLength * _projectVO.DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * _projectVO.DPI);
                    paintBoard.DrawArea.Height = paperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * _projectVO.DPI);
                }
            }
            else
            {
                // Vertical swaps the roles: the width comes from the paper height and VCount, the
                // height from the tape length and HCount.
                if (paintBoard.DrawArea.InvokeRequired)
                {
                    paintBoard.DrawArea.Invoke(new Action(() =>
                    {
                        paintBoard.DrawArea.Width = paperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * _projectVO.DPI);
                        paintBoard.DrawArea.Height = (int)(pageTapLength * _projectVO.DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * _projectVO.DPI);
                    }));
                }
                else
                {
                    paintBoard.DrawArea.Width = paperBounds.Height * paintBoard.DrawArea.PageBackground.Model.VCount - (int)((paintBoard.DrawArea.PageBackground.Model.VCount - 1) * paintBoard.DrawArea.PageBackground.Model.VSpace * _projectVO.DPI);
                    paintBoard.DrawArea.Height = (int)(pageTapLength * _projectVO.DPI) * paintBoard.DrawArea.PageBackground.Model.HCount - (int)((paintBoard.DrawArea.PageBackground.Model.HCount - 1) * paintBoard.DrawArea.PageBackground.Model.HSpace * _projectVO.DPI);
                }
            }

            // Auto size follows the design area, the board's DPI becomes the project DPI, and the
            // area is flagged as a print preview.
            paintBoard.DrawArea.PageAutoSize = drawArea.PageAutoSize;
            paintBoard.DPI = _projectVO.DPI;
            paintBoard.DrawArea.IsPrintPreview = true;
            // Finally, neither dimension may exceed the parent control's; a parent narrower than
            // the computed tape width clips the board to the parent's width.
            if (paintBoard.DrawArea.InvokeRequired)
            {
                paintBoard.DrawArea.Invoke(new Action(() =>
                {
                    if (paintBoard.DrawArea.Width > paintBoard.DrawArea.Parent.Width)
                    {
                        paintBoard.DrawArea.Width = paintBoard.DrawArea.Parent.Width;
                    }
                    if (paintBoard.DrawArea.Height > paintBoard.DrawArea.Parent.Height)
                    {
                        paintBoard.DrawArea.Height = paintBoard.DrawArea.Parent.Height;
                    }
                }));
            }
            else
            {
                if (paintBoard.DrawArea.Width > paintBoard.DrawArea.Parent.Width)
                    paintBoard.DrawArea.Width = paintBoard.DrawArea.Parent.Width;
                if (paintBoard.DrawArea.Height > paintBoard.DrawArea.Parent.Height)
                    paintBoard.DrawArea.Height = paintBoard.DrawArea.Parent.Height;
            }
        }
        /// <summary>
        /// Turns PageRange into zero-based page indexes. istrue starts true and becomes false when
        /// a custom entry points past the last page; that entry is left out.
        /// </summary>
        public List<int> GetPrintPageRange(out bool istrue)
        {
            istrue = true;
            string printRange = printSetting.CurrentSetting.PageRange;
            List<int> pages = new List<int>();
            // "*" lists every page in order.
            if (printRange.Equals("*"))
            {
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    pages.Add(i);
                }
            }
            else if (printRange.Equals("#"))
            {
                // "#" gives printSetting.PageIndex when it is a valid page, and an empty list
                // otherwise. BuildPrintImageList handles "#" itself and never calls this method
                // with it.
                for (int i = 0; i < _projectVO.Pages.Count; i++)
                {
                    if (i.Equals(printSetting.PageIndex))
                    {
                        pages.Add(i);
                        break;
                    }
                }
            }
            else
            {
                // Custom lists are parsed as one-based page numbers. GetRangeCustomDic stores only
                // true values, so the page-count test is the only thing that can reject an entry.
                foreach (var item in GetRangeCustomDic(printRange, true))
                {
                    if (item.Value && item.Key < _projectVO.Pages.Count)
                    {
                        pages.Add(item.Key);
                    }
                    else
                    {
                        istrue = false;
                    }
                }
            }
            return pages;
        }
        /// <summary>
        /// 根据输入的范围，按1，2，3，4，5之类的排序排序
        /// </summary>
        /// <param name="rangeCustom"></param>
        /// <param name="isPageRange">true,页码，false,Excel行记录</param>
        /// <returns></returns>
        public static Dictionary<int, bool> GetRangeCustomDic(string rangeCustom, bool isPageRange = false)
        {
            // Parses a list such as "2-4,7" into zero-based keys 1, 2, 3 and 6. Every stored value
            // is true, and repeated numbers collapse into one key.
            Dictionary<int, bool> rangeCustomDic = new Dictionary<int, bool>();
            // A full-width comma also separates entries.
            rangeCustom = rangeCustom.Replace("，", ",");

            foreach (string pageNums in rangeCustom.Split(','))
            {
                if (pageNums.IndexOf('-') > -1)
                {
                    int begin = ValidationUtil.IntParse(pageNums.Split('-')[0]);
                    int end = ValidationUtil.IntParse(pageNums.Split('-')[1]);
                    // For spreadsheet rows the upper end is capped at the table's current row
                    // count, so "2-99" on a 10-row table covers rows 2 to 10.
                    if (!isPageRange && ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                    {
                        end = Math.Min(ValidationUtil.IntParse(pageNums.Split('-')[1]), ShareMemery.PrintExcel.ExcelData.Rows.Count);
                    }
                    // A descending range such as "5-3" adds keys 4, 3, 2 in that order.
                    if (begin > end)
                    {
                        for (int i = begin; i >= end; i--)//反选择，比如 5-3，则打印53
                        {
                            rangeCustomDic[i - 1] = true;//Excel单元格的行数，实际上要减1，表头行不算。比如5在Excel的6行（算上表头行）
                        }
                    }
                    else
                    {
                        for (int i = begin; i <= end; i++)
                        {
                            rangeCustomDic[i - 1] = true;
                        }
                    }
                }
                else
                {
                    // A single number n becomes key n − 1.
                    rangeCustomDic[ValidationUtil.IntParse(pageNums) - 1] = true;//Excel单元格的行数，实际上要减1，表头行不算。比如5在Excel的6行（算上表头行）
                }
            }

            return rangeCustomDic;
        }
        /// <summary>
        /// 返回有效Excel行数,多段打印用
        /// </summary>
        /// <param name="pageVO"></param>
        /// <returns></returns>
        private int GetValidExcelRowCount(PageVO pageVO)
        {
            // For a multi-stage page, returns the index of the first table row whose bound columns
            // are all blank. Bound columns are gathered from each item's
            // DataGridViewColumnIndexList. For columns {1,3} with rows ("Name","Qty"), ("A","2"),
            // ("",""), the result is 2. With no bound columns, row 0 counts as blank and 0 is
            // returned. A non-multi-stage page, no blank row, or an exception gives the full row
            // count.
            try
            {
                if (pageVO.IsMultiStage)
                {
                    List<int> columnList = new List<int>();
                    for (int i = 0; i < pageVO.Items.Count; i++)
                    {
                        var dsn = JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.DrawObject>(pageVO.Items[i].Json, jsonSerializerSettings);
                        if (dsn.DataGridViewColumnIndexList != null && dsn.DataGridViewColumnIndexList.Count > 0)
                        {
                            columnList.AddRange(dsn.DataGridViewColumnIndexList);
                        }
                    }
                    columnList = columnList.Distinct().ToList();
                    for (int n = 0; n < ShareMemery.PrintExcel.ExcelData.Rows.Count; n++)
                    {
                        string content = string.Empty;
                        for (int i = 0; i < columnList.Count; i++)
                        {
                            content += ShareMemery.PrintExcel.ExcelData.Rows[n][columnList[i]]?.ToString();
                        }
                        if (string.IsNullOrEmpty(content.Trim()))
                        {
                            return n;
                        }
                    }
                }
            }
            catch { }
            return ShareMemery.PrintExcel.ExcelData.Rows.Count;
        }
        /// <summary>
        /// Returns true as soon as one loaded object's bounds overlap the printable rectangle. An
        /// empty object list gives false, which makes BuildPrintImage return a blank bitmap.
        /// </summary>
        private bool HasItemInAvailableBounds(RectangleF paperAvailableBounds)
        {
            RectangleF r = paperAvailableBounds;
            foreach (var item in _currentPageGraphics)
            {
                if (item.Bounds.IntersectsWith(r))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 计算可用打印区域和纸张区域
        /// </summary>
        /// <param name="pageNum"></param>
        private void CalBounds(int pageNum = -1)
        {
            // Sets paperBounds and paperAvailableBounds from the board's page background after
            // copying the design orientation. There is one exception: with a real page number on
            // the TP98, TX6 or V900 series, a multi-stage page whose sheet has a 段长 column takes
            // its paper width from the row bound to the first spreadsheet-bound text.
            var drawArea = paintBoard.DrawArea;
            drawArea.PageBackground.Orientation = printSetting.DrawArea.PageBackground.Orientation;

            if (pageNum > -1 && (printSetting.CurrentSetting.CurrentPrinter == PrinterSeries.TP98 || printSetting.CurrentSetting.CurrentPrinter == PrinterSeries.TX6 || printSetting.CurrentSetting.CurrentPrinter == PrinterSeries.V900)) //自动长度且为这三种打印机则需要重新校准
            {
                try
                {
                    var pageVO = _projectVO.Pages[pageNum];
                    if (pageVO.IsMultiStage)
                    {
                        // Finds the last column whose row-0 cell contains 段长 and takes it whole,
                        // header cell included, so item.RowIndex indexes it directly as a table
                        // row.
                        object[] rowValues = null;
                        if (null == rowValues)
                        {
                            rowValues = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }
                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                        {
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[j].ColumnName.ToString();
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("段长"))
                            {
                                rowValues = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                            }
                        }
                        // Recalibration needs row 0 to equal the marker exactly. A column found
                        // only by substring does not qualify, and the default bounds below apply
                        // instead.
                        if (rowValues[0] != null && rowValues[0].ToString() == "段长")
                        {
                            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
                            paperBounds = drawArea.PageBackground.PaperBounds;

                            foreach (var item in _currentPageGraphics)
                            {
                                if (item is DrawText)
                                {
                                    if (item.IsBdExcel)
                                    {
                                        // Widths come from the cell in pixels at the board's DPI:
                                        // 60 at DPI 8 gives a paper width of 480 and a printable
                                        // width of (60 − 4)·8 = 448. An unparsable cell leaves the
                                        // value at 0.
                                        float.TryParse(rowValues[item.RowIndex].ToString(), out float d);
                                        paperAvailableBounds.Width = Convert.ToInt32((d - 4) * drawArea.DPI);
                                        paperBounds.Width = Convert.ToInt32(d * drawArea.DPI);
                                        drawArea.PageBackground.Model.TapeLength = d;
                                        drawArea.RefreshPageBackground();
                                        ((DrawText)item).BuildCharacterAttributes(false);

                                        // Returns after the first bound text, skipping the default
                                        // assignment below. By this point the model's TapeLength
                                        // has been changed on the board's page background.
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

            // Default: the bounds are taken unchanged from the board's page background. This also
            // applies when anything above throws.
            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
            paperBounds = drawArea.PageBackground.PaperBounds;
        }
        /// <summary>
        /// 替换打印图像中的流水号或条码
        /// </summary>
        /// <param name="dsn"></param>
        private void SetDrawObject(DrawObject dsn)
        {
            // Puts dsn in place of the first non-null entry that Equals it, then stops; nothing
            // changes when no entry matches.
            for (int i = 0; i < _currentPageGraphics.Count; i++)
            {
                if (null != _currentPageGraphics[i] && _currentPageGraphics[i].Equals(dsn))
                {
                    _currentPageGraphics[i] = dsn;
                    break;
                }
            }
        }

        /// <summary>
        /// 获取该页面中的流水号控件
        /// </summary>
        /// <returns></returns>
        public DrawSerialNumber GetDrawSerialNumber()
        {
            // Returns the serial-number element with the largest SNCount on the loaded page. The
            // strict comparison keeps the first one on ties, and null means the page has none.
            DrawSerialNumber dsnMinSN = null;
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                var SerialNumber = drawObject as DrawSerialNumber;//水貂轴号对象
                if (SerialNumber != null)
                {
                    if (null == dsnMinSN || dsnMinSN.SNCount < SerialNumber.SNCount)
                    {
                        dsnMinSN = SerialNumber;
                    }
                }
            }
            return dsnMinSN;
        }

        /// <summary>
        /// 获取该页面中的条码控件
        /// </summary>
        /// <returns></returns>
        public DrawBarCode GetDrawDrawBarCode()
        {
            // Returns the barcode with the largest Count among those whose Count is above 1,
            // keeping the first on ties: counts 1, 5 and 3 pick the 5. A page with only single
            // barcodes yields null, so it is not treated as a sequence.
            DrawBarCode drawBarCodeMin = null;
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                var drawBarCode = drawObject as DrawBarCode;
                if (drawBarCode != null)
                {
                    if ((null == drawBarCodeMin || drawBarCodeMin.Count < drawBarCode.Count) && drawBarCode.Count > 1)
                    {
                        drawBarCodeMin = drawBarCode;
                    }
                }
            }
            return drawBarCodeMin;
        }

        private string GetObjectContentByName(string name)
        {
            // Returns the text of the first DrawText whose Name equals name (case-sensitive),
            // trimmed of whitespace and then stripped of NUL characters, or an empty string when
            // none matches. Because trimming comes first, "A \0" becomes "A ".
            foreach (DrawObject drawObject in _currentPageGraphics)
            {
                if (drawObject is DrawText)
                {
                    if (name.Equals(drawObject.Name) && drawObject as DrawText != null)
                    {
                        return ((DrawText)drawObject).Text.Trim().Replace("\0", "");
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 检验材料类型
        /// </summary>
        /// <returns></returns>
        private bool CheckMaterial()
        {
            // True for the PaperType values listed. The builders then pass -1 to BuildPrintImage,
            // and DrawOnPaper fits decorative frames to the printable area when automatic length
            // is on.
            return (paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.WOVEN || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.WOVEN_ZJ
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.AIR || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.AIR_Plus
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.pp || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.Air ||
                paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.FLASH_COLOR || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.flashRD
                || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.THERMAL_ZUAN);
        }
        /// <summary>
        /// A rendered label bitmap paired with the tape length it needs.
        /// </summary>
        public class PrintLengthBitmap
        {
            public float TapeLength { get; set; }
            public Bitmap Bitmap { get; set; }
            /// <summary>
            /// Shallow copy: both instances point at the same Bitmap, so disposing it through one
            /// affects the other. It lets a caller keep a label even though the builders reuse one
            /// instance for every label they yield.
            /// </summary>
            public PrintLengthBitmap Clone()
            {
                return new PrintLengthBitmap
                {
                    TapeLength = TapeLength,
                    Bitmap = Bitmap
                };
            }
        }

        #region ====== 纸面绘制 ======

        /// <summary>
        /// 在 <paramref name="g"/> 上绘制当前页的所有元素。
        /// </summary>
        /// <param name="g">绘图对象</param>
        /// <param name="reverseTarget">非 null 时对反色元素区域做反色处理</param>
        /// <param name="sliceWorld">当前切片在纸面坐标中的范围；空矩形表示全量绘制</param>
        private void DrawOnPaper(Graphics g, Bitmap reverseTarget, RectangleF sliceWorld)
        {
            // Draws each loaded object in list order. Reverse-colour elements invert the pixels of
            // reverseTarget inside their bounds, so their effect depends on what was drawn before
            // them. Barcodes call InitBitmap and then DrawPreview. Images are rotated, flipped,
            // scaled and passed through the UICommonUtil conversions. Decorative frames may be
            // fitted first, and everything else draws its preview.
            foreach (var item in _currentPageGraphics)
            {
                // 切片外的元素直接跳过
                if (reverseTarget == null && !sliceWorld.IsEmpty && !item.Bounds.IntersectsWith(sliceWorld))
                    continue;

                // With no target bitmap, as in the sliced path, reverse-colour elements draw
                // nothing.
                if (item is DrawReverseColor)
                {
                    if (reverseTarget != null)
                        UICommonUtil.ReverseColor(reverseTarget, item.Bounds);
                }
                else if (item is DrawBarCode)
                {
                    ((DrawBarCode)item).InitBitmap();
                    ((DrawBarCode)item).DrawPreview(g);
                }
                else if (item is DrawImage img && (printSetting.CurrentSetting.CurrentPrinter != PrinterSeries.V900 ||
                                                   !printSetting.CurrentSetting.Option.ChromaticPrinting))
                {
                    // Works on a copy so that rotating and flipping never alter the element's own
                    // image. Images take this branch except on the V900 series with chromatic
                    // printing, where they fall through to the default DrawPreview.
                    using (Bitmap imgTemp = new Bitmap(img.Image))
                    {
                        // EightyNinety rotates by 90°, OneEighty by 180° and TwoSeventy by 270°
                        // clockwise; any other value leaves the image as is.
                        switch (item.RotationAngle)
                        {
                            case RotationAngle.EightyNinety:
                                imgTemp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            case RotationAngle.OneEighty:
                                imgTemp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                break;
                            case RotationAngle.TwoSeventy:
                                imgTemp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                            default:
                                break;
                        }

                        // Overturn 1 mirrors horizontally and 2 vertically, after the rotation.
                        if (item.Overturn == 1)
                            imgTemp.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        else if (item.Overturn == 2)
                            imgTemp.RotateFlip(RotateFlipType.RotateNoneFlipY);

                        // tempPicture is the scaled image, printPic the current processing stage,
                        // and effectiveSrc either imgTemp or an owned crop of it. The finally
                        // disposes whichever of these this block created.
                        Bitmap tempPicture = null;
                        Bitmap printPic = null;
                        Bitmap effectiveSrc = imgTemp;
                        bool ownEffectiveSrc = false;
                        try
                        {
                            RectangleF itemBounds = item.Bounds;
                            int drawWidth = (int)itemBounds.Width;
                            int drawHeight = (int)itemBounds.Height;
                            int drawX = (int)itemBounds.X;
                            int drawY = (int)itemBounds.Y;

                            // 图片裁到切片交集，只生成这一片对应的那一段灰度/抖动数据。
                            // 仅切片绘制路径（reverseTarget==null && !sliceWorld.IsEmpty）启用。
                            bool renderItem = true;
                            if (reverseTarget == null && !sliceWorld.IsEmpty && itemBounds.Width > 0f && itemBounds.Height > 0f && imgTemp.Width > 0 && imgTemp.Height > 0)
                            {
                                // Example: an item at X 100 and width 200 with a 400-pixel image
                                // gives scaleX 2. A slice from X 150 to 250 crops source columns
                                // floor(50·2)=100 to ceil(150·2)=300, and draws them at X
                                // round(100+100/2)=150 with width round(200/2)=100.
                                RectangleF clippedItemBounds = RectangleF.Intersect(itemBounds, sliceWorld);

                                double worldWidth = itemBounds.Width;
                                double worldHeight = itemBounds.Height;
                                double scaleX = imgTemp.Width / worldWidth;
                                double scaleY = imgTemp.Height / worldHeight;

                                int sourceLeft = (int)System.Math.Floor((clippedItemBounds.X - itemBounds.X) * scaleX);
                                int sourceTop = (int)System.Math.Floor((clippedItemBounds.Y - itemBounds.Y) * scaleY);
                                int sourceRight = (int)System.Math.Ceiling((clippedItemBounds.Right - itemBounds.X) * scaleX);
                                int sourceBottom = (int)System.Math.Ceiling((clippedItemBounds.Bottom - itemBounds.Y) * scaleY);

                                // Clamping keeps the crop inside the image, with its right and
                                // bottom edges no smaller than its left and top.
                                sourceLeft = System.Math.Max(0, System.Math.Min(sourceLeft, imgTemp.Width));
                                sourceTop = System.Math.Max(0, System.Math.Min(sourceTop, imgTemp.Height));
                                sourceRight = System.Math.Max(sourceLeft, System.Math.Min(sourceRight, imgTemp.Width));
                                sourceBottom = System.Math.Max(sourceTop, System.Math.Min(sourceBottom, imgTemp.Height));

                                int sourceWidth = sourceRight - sourceLeft;
                                int sourceHeight = sourceBottom - sourceTop;
                                // A crop of zero width or height means the item adds nothing to
                                // this slice.
                                if (sourceWidth > 0 && sourceHeight > 0)
                                {
                                    effectiveSrc = imgTemp.Clone(new Rectangle(sourceLeft, sourceTop, sourceWidth, sourceHeight), imgTemp.PixelFormat);
                                    ownEffectiveSrc = true;

                                    drawX = (int)System.Math.Round(itemBounds.X + sourceLeft / scaleX);
                                    drawY = (int)System.Math.Round(itemBounds.Y + sourceTop / scaleY);
                                    drawWidth = System.Math.Max(1, (int)System.Math.Round(sourceWidth / scaleX));
                                    drawHeight = System.Math.Max(1, (int)System.Math.Round(sourceHeight / scaleY));
                                }
                                else
                                {
                                    renderItem = false;
                                }
                            }

                            if (renderItem)
                            {
                                // Scales the source, cropped or not, to the pixel size it occupies
                                // on the paper.
                                tempPicture = UICommonUtil.ZoomPicture(effectiveSrc, drawWidth, drawHeight);
                                printPic = tempPicture;

                            // Colour images in grayscale mode without GrayHDMode go through
                            // contrast, GrayImage, SharpenImage and dither. Everything else,
                            // including HD grayscale, goes through convertToBMW.
                            if (UICommonUtil.IsRGBColorImage(printPic)
                                && printSetting.CurrentSetting.GrayscaleMode
                                && !printSetting.CurrentSetting.GrayHDMode)
                            {
                                // Contrast, gray conversion and sharpening run only when both
                                // sides are under 640 pixels; larger images go straight to
                                // dithering.
                                if (printPic.Width < 640 && printPic.Height < 640)
                                {
                                    float in_contrast = 1.0629921f;
                                    Bitmap next1 = UICommonUtil.AdjustContrastAndBrightness(printPic, in_contrast, 0);
                                    // Each helper may return its input, so the previous stage is
                                    // disposed only when a new bitmap comes back.
                                    if (next1 != printPic)
                                    {
                                        printPic.Dispose();
                                        printPic = next1;
                                    }

                                    Bitmap next2 = UICommonUtil.GrayImage(printPic, 2);
                                    if (next2 != printPic)
                                    {
                                        printPic.Dispose();
                                        printPic = next2;
                                    }

                                    Bitmap next3 = UICommonUtil.SharpenImage(printPic);
                                    if (next3 != printPic)
                                    {
                                        printPic.Dispose();
                                        printPic = next3;
                                    }
                                }

                                Bitmap next4 = UICommonUtil.dither(printPic);
                                if (next4 != printPic)
                                {
                                    printPic.Dispose();
                                    printPic = next4;
                                }
                            }
                            else
                            {
                                Bitmap next = UICommonUtil.convertToBMW(printPic);
                                if (next != printPic)
                                {
                                    printPic.Dispose();
                                    printPic = next;
                                }
                            }

                            // Drawn at the element's position, or at the clipped position computed
                            // for this slice.
                            g.DrawImageUnscaled(printPic, new Point(drawX, drawY));

                            // For mirrored images a second copy is drawn under the element's
                            // mirror transform. Save and Restore keep that transform from reaching
                            // later elements, and failures there are ignored.
                            if (img.MirrorImage > 0)
                            {
                                var state = g.Save();
                                try
                                {
                                    img.ApplyMirrorTransformForPrint(g);
                                    g.DrawImageUnscaled(printPic, new Point(drawX, drawY));
                                }
                                catch { }
                                finally { g.Restore(state); }
                            }
                            }
                        }
                        finally
                        {
                            // printPic is disposed only if processing replaced the scaled image;
                            // the scaled image and any owned crop are disposed in every case.
                            if (printPic != null && printPic != tempPicture)
                            {
                                printPic.Dispose();
                            }
                            tempPicture?.Dispose();
                            if (ownEffectiveSrc) effectiveSrc.Dispose();
                        }
                    }
                }
                else if (item is DrawDecorativeFrame decorFrame)
                {
                    // 自动长度且为可裁切材料时，装饰框整体适配到可打印区域
                    if (printSetting.CurrentSetting.IsAutoSize
                        && CheckMaterial())
                        decorFrame.FitToPrintArea(paperAvailableBounds);
                    // When automatic length is on and CheckMaterial holds, the frame has just been
                    // fitted to the paperAvailableBounds set by the latest CalBounds.
                    decorFrame.DrawPreview(g);
                }
                else
                {
                    item.DrawPreview(g);
                }
            }
        }

        /// <summary>切片绘制重载：reverseTarget 恒为 null。</summary>
        private void DrawOnPaper(Graphics g, RectangleF sliceWorld)
        {
            // Matches the Action<Graphics, RectangleF> that BuildSlicedPrintImage calls for each
            // slice. Passing no target bitmap enables the slice skipping and cropping above.
            DrawOnPaper(g, null, sliceWorld);
        }
        #endregion
    }
}
