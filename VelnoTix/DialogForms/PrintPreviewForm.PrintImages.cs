
/*
 * Renders the print preview images for the label project and records a tape length for each one in
 * _pageTapLengths. BuildPrintImageList takes one of two paths, chosen by the print settings: the
 * page open in the editor when PageRange is "#", or each page returned by GetPrintPageRange.
 * Within a page, it does one of three things: it steps serial number, barcode and NDS elements
 * once per index; it binds one Excel row per segment on multi-stage pages; or it repeats the page
 * for each copy. Every image is made by refilling the paint board's active layer and calling
 * BuildPrintImage, so that layer, TempDrawObjDic and ShareMemery.PreviewFlag are state shared by
 * all paths.
 */
namespace VelnoTix.DialogForms
{
    #region 使用命名空间
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Printing;
    using Vellevia.LibCore.Utils;
    using Vellevia.LibCore.DrawObjects;
    using Vellevia.UsbDev;
    using System.ComponentModel;
    using Vellevia.LibCore.CloudModels;
    using Vellevia.LibCore.Enums;
    using System.Data;
    using Newtonsoft.Json;
    using System.Linq;
    using Timer = System.Windows.Forms.Timer;
    using Orientation = Vellevia.LibCore.DrawObjects.Orientation;
    using Vellevia.LibCore.DrawObjects.PageBackgrounds;
    using DateTime = System.DateTime;
    using System.Linq.Expressions;
    using System.Windows.Forms.VisualStyles;
    using System.Threading;
    using System.Timers;
    #endregion

    /// <summary>
    /// 打印预览窗体
    /// </summary>
    public partial class PrintPreviewForm : Form
    {


        /// <summary>
        /// 创建打印预览的完整图片列表
        /// </summary>
        /// <returns></returns>
        public List<Image> BuildPrintImageList(out bool _IsTrue, RibLabColor color = RibLabColor.Black)
        {
            // _IsTrue starts true; the page-range path or a swallowed exception can clear it.
            _IsTrue = true;
            // The list is filled as images are rendered. It is returned both on success and after
            // a swallowed exception, so a caller can receive a partial list and must check _IsTrue
            // before using it.
            List<Image> printImageList = new List<Image>();
            try
            {
                // 初始化当前的动态颜色变量
                this.drawObjectColor = PrinterManager.Enum2Color(color);

                // Elements cached by an earlier call still hold GDI resources. They are released
                // before the cache is replaced, so this build starts from freshly deserialized
                // elements.
                foreach (var item in TempDrawObjDic)
                {
                    item.Value.As<DrawObject>()?.ReleaseGdiResources();
                }
                // TempDrawObjDic maps an element's position in pageVO.Items to its deserialized
                // object. The object is reused across passes, so index changes such as the serial
                // index or the NDS value are applied to the same instance each time.
                this.TempDrawObjDic = new Dictionary<int, object>();

                // The flag stays true for the whole build and is cleared in the finally block. The
                // multi-stage range path reads it to decide whether bound elements are cached in
                // TempDrawObjDic or written back into the page JSON.
                ShareMemery.PreviewFlag = true;
                // The length list is rebuilt from empty. Each path below adds page-length
                // placeholders, or a measured length for each image it renders.
                this._pageTapLengths.Clear();
                PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;
                // The value "#" selects the page currently opened in the editor. Any other value
                // goes to GetPrintPageRange as a range.
                string pageRangeStr = printSettings.PageRange;

                //page
                if (pageRangeStr.Equals("#"))
                {
                    // _pageIndex is moved to the opened page. The multi-stage branch below passes
                    // this index to BuildPrintImage.
                    this._pageIndex = _projectVO.OpenedPageIndex;
                    PageVO pageVO = _projectVO.Pages[this._pageIndex];
                    // The page's stored length is pushed as a placeholder. Each branch that
                    // renders measured images removes it first, so it stays only when nothing
                    // replaces it, for example on a multi-stage page with no Excel data.
                    this._pageTapLengths.Add(pageVO.PageLength);

                    this.LoadPage(false);
                    // The serial number and barcode elements are looked up after the page is
                    // loaded. They decide how many variants are rendered and are reset to their
                    // first index afterwards.
                    DrawSerialNumber drawSerialNumber = this.GetDrawSerialNumber();
                    DrawBarCode drawBarCode = this.GetDrawBarCode();

                    // 检测当前单页是否存在 NDS 输入源元素（独立于 drawSerialNumber/drawBarCode）
                    int ndsMaxCount = 0;
                    // The largest series length among all NDS hosts on the loaded page sets how
                    // many images NDS alone needs, and null entries are skipped. For example,
                    // hosts with 3 and 5 values give ndsMaxCount 5.
                    foreach (DrawObject objCheck in this._currentPageGraphics)
                    {
                        if (objCheck == null) continue;
                        if (objCheck is INewDataSourceHost && objCheck.DataSourceType == DataSourceType.nds)
                        {
                            int c = NdsHostSerialCount(objCheck);
                            if (c > ndsMaxCount) ndsMaxCount = c;
                        }
                    }

                    // An NDS series of length 1 or 0 does not start per-index rendering by itself,
                    // because only counts above 1 do. Any serial number or barcode element does
                    // start it.
                    if ((drawSerialNumber != null || drawBarCode != null) || ndsMaxCount > 1)
                    {
                        //计算序列号循环次数
                        this._pageTapLengths.RemoveAt(0); // 去除单张长度
                        // A missing element counts as 0, so it never raises totalCount.
                        int snCount = (drawSerialNumber != null ? drawSerialNumber.SNCount : 0);
                        int barCodeCount = (drawBarCode != null ? drawBarCode.Count : 0);
                        // totalCount is the number of images per copy. For example, SNCount 10,
                        // barcode Count 4 and ndsMaxCount 6 give 10 images per copy, or 20 with
                        // PageCopy 2. When all counts are 0, no image is rendered for the page.
                        int totalCount = Math.Max(Math.Max(snCount, barCodeCount), ndsMaxCount);
                        
                        // Copies form the outer loop, so each copy holds the full run of indices
                        // from 0 to totalCount - 1 in order.
                        for (int copy = 0; copy < pageVO.PageCopy; copy++)
                        {
                            for (int i = 0; i < totalCount; i++)
                            {
                                // The page graphics are rebuilt on every pass from the page's
                                // element list rather than taken from what LoadPage produced.
                                this._currentPageGraphics.Clear();
                                for (int l = 0; l < pageVO.Items.Count; l++)
                                {
                                    object obj = null;
                                    // The first pass deserializes each element and caches it by
                                    // item position. Later passes reuse the same object, so index
                                    // settings made below carry over between passes until they are
                                    // overwritten.
                                    if (!TempDrawObjDic.ContainsKey(l))
                                    {
                                        string json = pageVO.Items[l].Json;
                                        obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                        TempDrawObjDic.Add(l, obj);
                                    }
                                    else
                                    {
                                        obj = TempDrawObjDic[l];
                                    }

                                    // If the cache holds null for this position, the JSON is
                                    // deserialized again for this pass only, and the result is not
                                    // stored back in the cache.
                                    if (obj == null)
                                    {
                                        string json = pageVO.Items[l].Json;
                                        obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                    }
                                    // Element variables are applied on every pass, to cached
                                    // objects as well as new ones.
                                    ApplyElementVariableForObject(obj);

                                    DrawSerialNumber drawSerialNumber2 = obj as DrawSerialNumber;
                                    if (drawSerialNumber2 != null)
                                    {
                                        // Indices past the serial count are clamped to the last
                                        // serial, so a shorter serial run repeats its final value
                                        // while barcodes or NDS keep stepping. For example,
                                        // SNCount 3 and totalCount 5 give indices 0, 1, 2, 2, 2,
                                        // and SNCount 0 gives index 0.
                                        drawSerialNumber2.SNIndex = (i < snCount) ? i : Math.Max(snCount - 1, 0);
                                        drawSerialNumber2.BuildText();
                                        this._currentPageGraphics.Add(drawSerialNumber2);
                                        continue;
                                    }

                                    DrawBarCode drawBarCode2 = obj as DrawBarCode;
                                    // Only barcodes with more than one value are stepped. A
                                    // single-value barcode falls through to the NDS test and then
                                    // to the plain add.
                                    if (drawBarCode2 != null && drawBarCode2.Count > 1)
                                    {
                                        // The barcode index is clamped like the serial index. For
                                        // example, Count 3 with i at 4 gives index 2.
                                        drawBarCode2.Index = (i < drawBarCode2.Count) ? i : drawBarCode2.Count - 1;
                                        drawBarCode2.BindSnData();
                                        this._currentPageGraphics.Add(drawBarCode2);
                                        continue;
                                    }

                                    var drawObject = obj as DrawObject;
                                    // An element that is both an INewDataSourceHost and of
                                    // DataSourceType nds takes value i of its series on this pass.
                                    if (drawObject != null
                                        && !(obj is DrawSerialNumber)
                                        && drawObject.DataSourceType == DataSourceType.nds
                                        && drawObject is INewDataSourceHost)
                                    {
                                        // 第 i 次循环对应串值第 i 项
                                        NdsApplySerialAtIndex(drawObject, i, apply: true);
                                        this._currentPageGraphics.Add(drawObject);
                                        continue;
                                    }

                                    // Any other element is added unchanged. An object that is not
                                    // a DrawObject is added as null.
                                    this._currentPageGraphics.Add(obj as DrawObject);
                                }
                                
                                // The active layer is cleared and refilled, so BuildPrintImage
                                // renders exactly the elements of this pass.
                                this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                for (int k = 0; k < this._currentPageGraphics.Count; k++)
                                {
                                    this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                                }

                                // Auto size is applied before each image, because the content
                                // changes from one index to the next.
                                if (printSettings.IsAutoSize)
                                {
                                    this.paintBoard.DrawArea.AutoAdjustPage();
                                }
                                // A null result adds neither an image nor a length.
                                Image image = this.BuildPrintImage();
                                if (image != null)
                                {
                                    printImageList.Add(image);
                                    // Tape length of this image is the paper extent divided by
                                    // DPI, rounded to nearest: height on a vertical page,
                                    // width otherwise. For example, 475 / 11.8 = 40.25, and adding 0.5
                                    // truncates to 40. A length is added only when an image was
                                    // produced.
                                    int addTail = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                    {
                                        addTail = (int)(paperBounds.Height / this.DPI + 0.5);
                                    }
                                    else
                                    {
                                        addTail = (int)(paperBounds.Width / this.DPI + 0.5);
                                    }
                                    this._pageTapLengths.Add(addTail);
                                }
                            }
                        }
                        
                        // 恢复原始索引
                        if (drawSerialNumber != null) drawSerialNumber.ResetSNIndex();   
                        // The reset runs after all copies are done, so the page's own serial
                        // number and barcode return to their starting index, and the barcode data
                        // is bound again.
                        if (drawBarCode != null) 
                        {
                            drawBarCode.ResetIndex();
                            drawBarCode.BindSnData();
                        }
                    }
                    else
                    {
                        // 多段打印功能加这一段代码
                        if (pageVO.IsMultiStage && HasMultiStageExcelData())
                        {
                            // Excel rows replace the placeholder. This branch runs only when
                            // HasMultiStageExcelData reports data.
                            this._pageTapLengths.RemoveAt(0);
                            object[] arrlabelCount = null;
                            // arrlabelCount ends up as the values of the column whose first-row
                            // cell contains "打印份数", one value per table row. If no column matches,
                            // it stays an array of nulls sized to the row count. The scan over the
                            // columns repeats once for every row.
                            for (int elemIndex = 0; elemIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; elemIndex++)
                            {
                                if (arrlabelCount == null)
                                {
                                    arrlabelCount = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];

                                }
                                for (int colIndex = 0; colIndex < ShareMemery.PrintExcel.ExcelData.Columns.Count; colIndex++)
                                {
                                    string columnName = ShareMemery.PrintExcel.ExcelData.Columns[colIndex].ColumnName.ToString();

                                    // The header is detected by a substring test on the first
                                    // row's cell, so a cell that merely contains the text also
                                    // matches.
                                    if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        arrlabelCount = ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                          .Select(d => d.Field<object>(columnName))
                                                          .ToArray();           
                                    }
                                }
                            }
                            // When the first value is the header text itself, it is dropped. This
                            // leaves arrlabelCount one shorter than the row count, and later rows
                            // are looked up through countOffset.
                            if (arrlabelCount[0] != null && arrlabelCount[0].ToString() == "打印份数")
                            {
                                var list = arrlabelCount.ToList();
                                list.RemoveAt(0);
                                arrlabelCount = list.ToArray();
                            }

                            for (int j = 0; j < arrlabelCount.Length; j++)
                            {
                                // A blank count becomes 1. So does every count when ExcelCopy is
                                // off, so each row prints once unless per-row copies are enabled.
                                if (arrlabelCount[j] == null || !printSettings.ExcelCopy)
                                    arrlabelCount[j] = 1;
                            }

                            // One segment is built per Excel row, starting from row 0 of the
                            // table.
                            for (int rowIndex = 0; rowIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; rowIndex++)
                            {
                                this._currentPageGraphics.Clear();
                             

                                // countOffset is the number of leading rows with no count entry: 1
                                // when the header value was dropped, otherwise 0. For example, 6
                                // rows with the header dropped give 5 counts and offset 1, so row
                                // 0 prints once and row 3 uses arrlabelCount[2].
                                int countOffset = ShareMemery.PrintExcel.ExcelData.Rows.Count - arrlabelCount.Length;
                                // Rows before countOffset print once. Other rows print
                                // Convert.ToInt32 of their count times, so a count of 0 skips the
                                // row entirely.
                                for (int copyIndex = 0; copyIndex < (rowIndex < countOffset || arrlabelCount[rowIndex - countOffset] == null ? 1 : Convert.ToInt32(arrlabelCount[rowIndex - countOffset])); copyIndex++)
                                {
                                    for (int elemIndex = 0; elemIndex < pageVO.Items.Count; elemIndex++)
                                    {
                                        string json = pageVO.Items[elemIndex].Json;
                                        // This branch deserializes each element afresh for every
                                        // copy and does not use TempDrawObjDic.
                                        object obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                        ApplyElementVariableForObject(obj);
                                        if (obj is DrawText)
                                        {
                                            DrawText drawText = obj as DrawText;
                                            if (drawText.IsBdExcel)
                                            {
                                                // RowIndex selects the Excel row. BindDbData fills
                                                // the text from that row, given the page's
                                                // IncludeTitle setting and the element's current
                                                // width.
                                                drawText.RowIndex = rowIndex;
                                                drawText.BindDbData(pageVO.IncludeTitle, (int)drawText.Bounds.Width);

                                                // Text that is empty, or made only of newlines,
                                                // leaves this element out of the segment, and the
                                                // element's JSON is not updated.
                                                if (drawText.Text.Length == 0 || drawText.Text.Trim('\n').Length == 0) continue;

                                                //更新集合后面步骤取从集合取值
                                                //更新集合后面步骤取从集合取值
                                                pageVO.Items[elemIndex].Json = Newtonsoft.Json.JsonConvert.SerializeObject(drawText, this.jsonSerializerSettings);
                                                // The page item's JSON was just overwritten with
                                                // this bound state, so the stored page ends up
                                                // holding the last row bound.
                                                this._currentPageGraphics.Add(drawText);
                                            }
                                            else
                                            {
                                                DrawObject drawObject = obj as DrawObject;
                                                this._currentPageGraphics.Add(drawObject);
                                            }

                                        }
                                        else if (obj is DrawBarCode)
                                        {
                                            DrawBarCode barCodeItem = obj as DrawBarCode;
                                            if (barCodeItem.IsBdExcel)
                                            {
                                                barCodeItem.RowIndex = rowIndex;
                                                // Barcodes bind row data with a width of 0, unlike
                                                // text elements.
                                                barCodeItem.BindDbData(pageVO.IncludeTitle, 0);
                                                //更新集合后面步骤取从集合取值
                                                //更新集合后面步骤取从集合取值
                                                pageVO.Items[elemIndex].Json = Newtonsoft.Json.JsonConvert.SerializeObject(barCodeItem, this.jsonSerializerSettings);
                                                this._currentPageGraphics.Add(barCodeItem);
                                            }
                                            else
                                            {
                                                DrawObject drawObject = obj as DrawObject;
                                                this._currentPageGraphics.Add(drawObject);
                                            }

                                        }
                                        else if (obj is DrawRfid)
                                        {
                                            DrawRfid drawRfid = obj as DrawRfid;
                                            if (drawRfid.IsBdExcel)
                                            {
                                                drawRfid.RowIndex = rowIndex;
                                                // RFID content is taken from the row as a string
                                                // through BindDbDataStr. Unlike text, it is kept
                                                // even when empty.
                                                drawRfid.Content = drawRfid.BindDbDataStr();

                                                //更新集合后面步骤取从集合取值
                                                //更新集合后面步骤取从集合取值
                                                pageVO.Items[elemIndex].Json = Newtonsoft.Json.JsonConvert.SerializeObject(drawRfid, this.jsonSerializerSettings);
                                                this._currentPageGraphics.Add(drawRfid);
                                            }
                                            else
                                            {

                                                DrawObject drawObject = obj as DrawObject;
                                                this._currentPageGraphics.Add(drawObject);
                                            }
                                        }
                                        else
                                        {
                                            // Elements of other types are added unchanged, as are
                                            // text, barcode and RFID elements that are not
                                            // Excel-bound.
                                            DrawObject drawObject = obj as DrawObject;
                                            this._currentPageGraphics.Add(drawObject);
                                        }
                                    }
                                   
                                    // Each copy of a row renders its own image from the graphics
                                    // built for that row.
                                    this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                    for (int k = 0; k < this._currentPageGraphics.Count; k++)
                                    {
                                        this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                                    }
                                    if (printSettings.IsAutoSize)
                                    {
                                        this.paintBoard.DrawArea.AutoAdjustPage();
                                    }
                                    // This path passes _pageIndex to BuildPrintImage, while the
                                    // per-index branch calls it with no argument.
                                    Image image = this.BuildPrintImage(_pageIndex);
                                    if (image != null)
                                    {
                                        printImageList.Add(image);
                                        int addTail = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                        {
                                            addTail = (int)(paperBounds.Height / this.DPI + 0.5);
                                        }
                                        else
                                        {
                                            addTail = (int)(paperBounds.Width / this.DPI + 0.5);
                                        }
                                        this._pageTapLengths.Add(addTail);
                                    }


                                    

                                }
                            }
                        }
                        else if (!pageVO.IsMultiStage)
                        {
                            // A page with no serial, barcode or NDS series is rendered PageCopy
                            // times without rebuilding the layer.
                            for (int p = 0; p < pageVO.PageCopy; p++)
                            {
                                Image image = this.BuildPrintImage();
                                if (image != null)
                                {
                                    // The placeholder is removed only when the first image is
                                    // produced. If every render returns null, the placeholder
                                    // stays.
                                    if (printImageList.Count == 0) _pageTapLengths.RemoveAt(0); // 去除单张长度
                                    printImageList.Add(image);
                                    int addTail = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                    {
                                        addTail = (int)(paperBounds.Height / this.DPI + 0.5);
                                    }
                                    else
                                    {
                                        addTail = (int)(paperBounds.Width / this.DPI + 0.5);
                                    }
                                    this._pageTapLengths.Add(addTail);
                                }
                            }
                        }
                        
                    }
                }
                else //page range
                {
                    // GetPrintPageRange sets _IsTrue. A failed range still gets the placeholders
                    // computed below, but the rendering block is skipped.
                    List<int> pageIndexList = this.GetPrintPageRange(out _IsTrue);
                    // For each project page in order, PageCopy placeholders of its PageLength are
                    // added for every time the page appears in the range. For example, selecting
                    // pages 0 and 2, with page 2 at 2 copies, gives [L0, L2, L2].
                    for (int m = 0; m < this._projectVO.Pages.Count; m++)
                    {
                        for (int p = 0; p < this._projectVO.Pages[m].PageCopy; p++)
                        {
                            for (int q = 0; q < pageIndexList.Count; q++)
                            {
                                if (pageIndexList[q] == m)
                                    this._pageTapLengths.Add(this._projectVO.Pages[m].PageLength);
                            }
                        }
                    }
                    if (_IsTrue == true)
                    {

                        int count = 0;
                        // count1 is the position in _pageTapLengths where the next series page
                        // inserts its measured lengths.
                        int count1 = 0;
                        foreach (int pageIndex in pageIndexList)
                        {
                            PageVO pageVO = this._projectVO.Pages[pageIndex];



                            // Pages are loaded in the order the range list gives them.
                            this.LoadPage(pageIndex);
                            DrawBarCode drawBarCode = this.GetDrawBarCode();
                            DrawSerialNumber drawSerialNumber = this.GetDrawSerialNumber();
                            // The cache is keyed by item position, so it is cleared for each page.
                            // Otherwise this page's items would reuse objects deserialized from
                            // the previous page at the same positions.
                            foreach (var item in TempDrawObjDic)
                            {
                                item.Value.As<DrawObject>()?.ReleaseGdiResources();
                            }
                            this.TempDrawObjDic = new Dictionary<int, object>();

                            // 检测当前单页是否存在 NDS 输入源元素（page-level）
                            int ndsMaxCountP = 0;
                            // This is the same NDS scan as the single-page path, over the graphics
                            // of the page just loaded.
                            foreach (DrawObject objCheckP in this._currentPageGraphics)
                            {
                                if (objCheckP == null) continue;
                                if (objCheckP is INewDataSourceHost && objCheckP.DataSourceType == DataSourceType.nds)
                                {
                                    int c = NdsHostSerialCount(objCheckP);
                                    if (c > ndsMaxCountP) ndsMaxCountP = c;
                                }
                            }

                            if (drawSerialNumber != null || drawBarCode != null || ndsMaxCountP > 1)
                            {
                                // Remove this page's placeholder per copy; its measured lengths
                                // are inserted at count1 instead.
                                for (int r = 0; r < pageVO.PageCopy; r++)
                                    this._pageTapLengths.Remove(pageVO.PageLength); // 去除单张长度
                                count = 0;
                                int snCount = (drawSerialNumber != null ? drawSerialNumber.SNCount : 0);
                                int barCodeCount = (drawBarCode != null ? drawBarCode.Count : 0);
                                // totalCount is worked out per copy as in the single-page path.
                                // For example, SNCount 4 with PageCopy 2 renders 8 images for this
                                // page.
                                int totalCount = Math.Max(Math.Max(snCount, barCodeCount), ndsMaxCountP);
                                for (int copy = 0; copy < pageVO.PageCopy; copy++)
                                {
                                    for (int i = 0; i < totalCount; i++)
                                    {
                                        // The page graphics are rebuilt on every pass from cached
                                        // element objects, so per-index settings apply to the same
                                        // instances.
                                        this._currentPageGraphics.Clear();
                                        for (int l = 0; l < pageVO.Items.Count; l++)
                                        {
                                            object obj = null;
                                            if (!TempDrawObjDic.ContainsKey(l))
                                            {
                                                string json = pageVO.Items[l].Json;
                                                obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                                TempDrawObjDic.Add(l, obj);
                                            }
                                            else
                                            {
                                                obj = TempDrawObjDic[l];
                                            }

                                            // A cached null is deserialized again for this pass
                                            // only.
                                            if (obj == null)
                                            {
                                                string json = pageVO.Items[l].Json;
                                                obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                            }

                                            // Element variables are not applied on this path. The
                                            // serial and barcode stepping is otherwise the same,
                                            // clamped to the last value.
                                            DrawSerialNumber drawSerialNumber2 = obj as DrawSerialNumber;
                                            if (drawSerialNumber2 != null)
                                            {
                                                drawSerialNumber2.SNIndex = (i < snCount) ? i : Math.Max(snCount - 1, 0);
                                                drawSerialNumber2.BuildText();
                                                this._currentPageGraphics.Add(drawSerialNumber2);
                                                continue;
                                            }

                                            DrawBarCode drawBarCode2 = obj as DrawBarCode;
                                            // A single-value barcode is not stepped and is added
                                            // through the later branches.
                                            if (drawBarCode2 != null && drawBarCode2.Count > 1)
                                            {
                                                drawBarCode2.Index = (i < drawBarCode2.Count) ? i : drawBarCode2.Count - 1;
                                                drawBarCode2.BindSnData();
                                                this._currentPageGraphics.Add(drawBarCode2);
                                                continue;
                                            }

                                            var drawObject = obj as DrawObject;
                                            if (drawObject != null
                                                && !(obj is DrawSerialNumber)
                                                && drawObject.DataSourceType == DataSourceType.nds
                                                && drawObject is INewDataSourceHost)
                                            {
                                                // Each NDS host takes value i of its series on this
                                                // pass.
                                                NdsApplySerialAtIndex(drawObject, i, apply: true);
                                                this._currentPageGraphics.Add(drawObject);
                                                continue;
                                            }

                                            this._currentPageGraphics.Add(obj as DrawObject);
                                        }

                                        // The layer is refilled so that only this pass's elements
                                        // are rendered.
                                        this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                        for (int k = 0; k < this._currentPageGraphics.Count; k++)
                                        {
                                            this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                                        }

                                        if (printSettings.IsAutoSize)
                                        {
                                            this.paintBoard.DrawArea.AutoAdjustPage();
                                        }
                                        Image image = this.BuildPrintImage();
                                        if (image != null)
                                        {
                                            printImageList.Add(image);
                                            int addTail = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                            {
                                                addTail = (int)(paperBounds.Height / this.DPI + 0.5);
                                            }
                                            else
                                            {
                                                addTail = (int)(paperBounds.Width / this.DPI + 0.5);
                                            }
                                            // Lengths are inserted at count1 rather than appended.
                                            // Every insert uses the same position, so each new
                                            // length goes in front of the ones before it. For
                                            // example, lengths a, b and c inserted at 0 give [c,
                                            // b, a].
                                            this._pageTapLengths.Insert(count1, addTail);
                                        }
                                        count++;
                                    }
                                }
                                
                                // 恢复原始索引
                                if (drawSerialNumber != null) drawSerialNumber.ResetSNIndex();   
                                // The barcode index is reset and its data bound again after all
                                // passes, as in the single-page path.
                                if (drawBarCode != null) 
                                {
                                    drawBarCode.ResetIndex();
                                    drawBarCode.BindSnData();
                                }
                                
                                // The element with the larger count is passed to SetDrawObject,
                                // with the serial number winning ties. The barcode is used when
                                // there is no serial number or when its count is larger.
                                if (snCount >= barCodeCount && drawSerialNumber != null)
                                    this.SetDrawObject(drawSerialNumber);
                                else if (drawBarCode != null)
                                    this.SetDrawObject(drawBarCode);
                                // Together with the step at the end of the page loop, count1 moves
                                // forward by PageCopy * totalCount for this page. For example, count1 0,
                                // PageCopy 1 and totalCount 5 give 4 here and 5 before the next page.
                                count1 = count1 + pageVO.PageCopy * totalCount - 1;

                            }
                            //多段
                            else if (pageVO.IsMultiStage && !HasMultiStageExcelData())
                            {
                                // Multi-stage pages without Excel data render PageCopy images but
                                // record no lengths, so their placeholders from the range setup
                                // remain.
                                for (int p = 0; p < pageVO.PageCopy; p++)
                                {
                                    Image image = this.BuildPrintImage();
                                    if (image != null)
                                    {

                                        printImageList.Add(image);

                                    }
                                }
                            }
                            else if (pageVO.IsMultiStage)
                            {
                                // The page model JSON supplies the padding that is subtracted from
                                // each segment's width below.
                                GeneralModel pagemodel = Newtonsoft.Json.JsonConvert.DeserializeObject<GeneralModel>(this.paintBoard.DrawArea.PageModel.ModelJson);
                                // One placeholder is removed for this page, whatever its PageCopy,
                                // and the segment lengths are appended at the end of the list.
                                _pageTapLengths.Remove(pageVO.PageLength); // 去除单张长度
                                int endRow = 0;
                                bool selectCount = false;
                                Dictionary<int, bool> dict = new Dictionary<int, bool>();
                                int startRow;
                                // A blank ExcelPrintRange prints every valid row starting from 1.
                                // Otherwise the range's keys are compared against rowIndex - 1.
                                // For example, keys {2, 4, 5} give startRow 3 and endRow 6, and
                                // row 4 is skipped because key 3 is absent.
                                if (string.IsNullOrEmpty(printSettings.ExcelPrintRange.Trim()))
                                {
                                    startRow = 1;
                                    // endRow is at least startRow. It is used only with a custom
                                    // range, because the full-table loop runs to the table's row
                                    // count instead.
                                    endRow = Math.Max(GetValidExcelRowCount(pageVO), startRow);
                                }
                                else
                                {
                                    dict = GetRangeCustomDic(printSettings.ExcelPrintRange, false);
                                    int[] result = new int[dict.Count];
                                    dict.Keys.CopyTo(result, 0);

                                    Array.Sort(result);
                                    // Keys are 0-based and rows are 1-based here, hence the + 1 on
                                    // both ends.
                                    startRow = result[0] + 1;
                                    endRow = Math.Max(result[dict.Count - 1] + 1, startRow);
                                    selectCount = true;
                                }
                                object[] arrlabelCount = null;
                                // headerInserted starts false, so the finally block changes the
                                // shared table only after an insert has actually happened.
                                bool headerInserted = false;
                                try
                                {
                                    
                                    // Build a row holding the column names and put it at index 0,
                                    // unless the first row already holds them. Data row n then
                                    // sits at index n, so rowIndex can start at 1. headerInserted records
                                    // the insertion so the finally block removes exactly that row
                                    // from the shared table.
                                    DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();
                                    // The candidate header row holds each column's name in that
                                    // column's position.
                                    for (int colIndex = 0; colIndex < ShareMemery.PrintExcel.ExcelData.Columns.Count; colIndex++)
                                    {
                                        dr[colIndex] = ShareMemery.PrintExcel.ExcelData.Columns[colIndex].ColumnName;
                                    }
                                    // Only the first and last cells are compared with the column
                                    // names to detect an existing header row.
                                    if (!(object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][0], dr[0]) && object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1], dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])))
                                    {
                                        ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0);
                                        headerInserted = true;
                                    }

                                    // This is the same copy-count column scan as the single-page
                                    // multi-stage path, but on a table whose row 0 now holds the
                                    // header.
                                    for (int elemIndex = 0; elemIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; elemIndex++)
                                    {
                                        if (arrlabelCount == null)
                                        {
                                            arrlabelCount = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];

                                        }
                                        for (int colIndex = 0; colIndex < ShareMemery.PrintExcel.ExcelData.Columns.Count; colIndex++)
                                        {
                                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[colIndex].ColumnName.ToString();

                                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                            {
                                                arrlabelCount = ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                                  .Select(d => d.Field<object>(columnName))
                                                                  .ToArray();

                                            }
                                        }
                                    }

                                    // Dropping the header value makes arrlabelCount[n - 1] belong
                                    // to data row n, which matches the lookup
                                    // arrlabelCount[rowIndex - 1] below.
                                    if (arrlabelCount[0] != null && arrlabelCount[0].ToString() == "打印份数")
                                    {
                                        var list = arrlabelCount.ToList();
                                        list.RemoveAt(0);
                                        arrlabelCount = list.ToArray();
                                    }

                                    // A blank count becomes 1, and every count does when ExcelCopy
                                    // is off.
                                    for (int j = 0; j < arrlabelCount.Length; j++)
                                    {
                                        if (arrlabelCount[j] == null || !printSettings.ExcelCopy)
                                            arrlabelCount[j] = 1;
                                    }
                                    // CalBounds runs for this page before the cache is cleared and
                                    // the segments are built.
                                    CalBounds(pageIndex);
                                    foreach (var item in TempDrawObjDic)
                                    {
                                        item.Value.As<DrawObject>()?.ReleaseGdiResources();
                                    }
                                    this.TempDrawObjDic = new Dictionary<int, object>();
                                    // arrLabelWidth keeps the full column, header included at
                                    // index 0. So arrLabelWidth[rowIndex] addresses data row
                                    // rowIndex directly, unlike arrlabelCount.
                                    object[] arrLabelWidth = null;
                                    if (arrLabelWidth == null)
                                    {
                                        arrLabelWidth = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];

                                    }
                                    for (int colIndex = 0; colIndex < ShareMemery.PrintExcel.ExcelData.Columns.Count; colIndex++)
                                    {
                                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[colIndex].ColumnName.ToString();

                                        // The width column is found by a substring test on the
                                        // header cell, like the copy-count column.
                                        if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("段长"))
                                        {
                                            arrLabelWidth = ShareMemery.PrintExcel.ExcelData.AsEnumerable()
                                                              .Select(d => d.Field<object>(columnName))
                                                              .ToArray();

                                        }
                                    }
                                    // Widths are used only if the column's first value is exactly
                                    // "段长". Otherwise segment widths stay as designed.
                                    if (arrLabelWidth[0] == null || arrLabelWidth[0].ToString() != "段长")
                                    {
                                        arrLabelWidth = null;
                                    }
                                    // Without a range, the loop covers rows 1 to the last table
                                    // row. With a range, it covers startRow to endRow.
                                    for (int rowIndex = selectCount ? startRow : 1; selectCount ? rowIndex <= endRow : rowIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; rowIndex++)
                                    {
                                        this._currentPageGraphics.Clear();
                                        // Rows whose key (rowIndex - 1) is not in the range are
                                        // skipped, after the graphics have been cleared.
                                        if (selectCount && !dict.ContainsKey(rowIndex - 1)) continue;

                                        // The copy count is the cell converted by Convert.ToInt32.
                                        // A count of 0 skips the row. A non-numeric cell throws,
                                        // and the catch below then ends this page's segments and
                                        // clears _IsTrue, so the images are not printed.
                                        for (int copyIndex = 0; copyIndex < Convert.ToInt32(arrlabelCount[rowIndex - 1]); copyIndex++)
                                        {
                                            for (int elemIndex = 0; elemIndex < pageVO.Items.Count; elemIndex++)
                                            {
                                                object obj = null;

                                                // The flag was set at the start of this method.
                                                // While it is set, elements are cached per item and
                                                // reused for every row and copy.
                                                if (ShareMemery.PreviewFlag)
                                                {
                                                    if (!TempDrawObjDic.ContainsKey(elemIndex))
                                                    {
                                                        string json = pageVO.Items[elemIndex].Json;
                                                        obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                                        TempDrawObjDic.Add(elemIndex, obj);
                                                    }
                                                    else
                                                    {
                                                        obj = TempDrawObjDic[elemIndex];
                                                    }
                                                }


                                                // When nothing was taken from the cache, the element
                                                // is deserialized fresh and is not stored.
                                                if (obj == null)
                                                {
                                                    string json = pageVO.Items[elemIndex].Json;
                                                    obj = Newtonsoft.Json.JsonConvert.DeserializeObject(json, this.jsonSerializerSettings);
                                                }

                                                RotationAngle tempangle = (obj as DrawObject).RotationAngle;
                                                if (obj is DrawText)
                                                {
                                                    DrawText drawText = obj as DrawText;
                                                    if (drawText.IsBdExcel)
                                                    {
                                                        // RowIndex addresses the table that now has the
                                                        // header at 0, so row n holds data row n.
                                                        drawText.RowIndex = rowIndex;
                                                        if (arrLabelWidth != null)
                                                        {
                                                            // The available width becomes (segment length - left
                                                            // padding - right padding) * DPI. For example, 30
                                                            // with paddings 2 and 2 at DPI 8 gives 208. An
                                                            // unparseable cell leaves labelWidth at 0.
                                                            float.TryParse(arrLabelWidth[rowIndex].ToString(), out float labelWidth);
                                                            drawText.PaperAvailableBounds = new Rectangle(drawText.PaperAvailableBounds.X, drawText.PaperAvailableBounds.Y, Convert.ToInt32((labelWidth - pagemodel.Padding.Left - pagemodel.Padding.Right) * paintBoard.DrawArea.DPI), drawText.PaperAvailableBounds.Height);
                                                        }
                                                        // The width passed is the element's Bounds width,
                                                        // read after PaperAvailableBounds may have been
                                                        // narrowed above.
                                                        drawText.BindDbData(pageVO.IncludeTitle, (int)drawText.Bounds.Width);

                                                        // Empty text, or text made only of NUL characters,
                                                        // leaves the element out of this segment.
                                                        if (drawText.Text.Length == 0 || drawText.Text.Trim('\0').Length < 1) continue;

                                                        //更新集合后面步骤取从集合取值
                                                        if (ShareMemery.PreviewFlag)
                                                        {
                                                            // In preview, the bound text replaces the cache
                                                            // entry and the page JSON stays untouched. Otherwise
                                                            // the bound text is written back to the page item.
                                                            if (this.TempDrawObjDic.ContainsKey(elemIndex))
                                                            {
                                                                this.TempDrawObjDic[elemIndex] = drawText;
                                                            }
                                                            else
                                                            {
                                                                this.TempDrawObjDic.Add(elemIndex, drawText);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            pageVO.Items[elemIndex].Json = Newtonsoft.Json.JsonConvert.SerializeObject(drawText, this.jsonSerializerSettings);
                                                        }
                                                        // The element is added only after its binding is
                                                        // stored, so the cache and the layer share the same
                                                        // instance.
                                                        this._currentPageGraphics.Add(drawText);
                                                    }
                                                    else
                                                    {
                                                        DrawObject drawObject = obj as DrawObject;
                                                        this._currentPageGraphics.Add(drawObject);
                                                    }

                                                }
                                                else if (obj is DrawBarCode)
                                                {
                                                    DrawBarCode drawBarCode2 = obj as DrawBarCode;
                                                    if (drawBarCode2.IsBdExcel)
                                                    {
                                                        // The barcode binds the same row as the text, with a
                                                        // width of 0.
                                                        drawBarCode2.RowIndex = rowIndex;
                                                        drawBarCode2.BindDbData(pageVO.IncludeTitle, 0);
                                                        //更新集合后面步骤取从集合取值
                                                        if (ShareMemery.PreviewFlag)
                                                        {
                                                            // As with text, in preview the bound barcode
                                                            // replaces its cache entry instead of the page JSON.
                                                            if (this.TempDrawObjDic.ContainsKey(elemIndex))
                                                            {
                                                                this.TempDrawObjDic[elemIndex] = drawBarCode2;
                                                            }
                                                            else
                                                            {
                                                                this.TempDrawObjDic.Add(elemIndex, drawBarCode2);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            pageVO.Items[elemIndex].Json = Newtonsoft.Json.JsonConvert.SerializeObject(drawBarCode2, this.jsonSerializerSettings);
                                                        }
                                                        this._currentPageGraphics.Add(drawBarCode2);
                                                    }
                                                    else
                                                    {
                                                        DrawObject drawObject = obj as DrawObject;
                                                        this._currentPageGraphics.Add(drawObject);
                                                    }

                                                }
                                                else
                                                {
                                                    // Other element types are added as deserialized or
                                                    // cached, with no row binding.
                                                    DrawObject drawObject = obj as DrawObject;
                                                    this._currentPageGraphics.Add(drawObject);
                                                }
                                            }
                                            this.paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                                            for (int k = 0; k < this._currentPageGraphics.Count; k++)
                                            {
                                                if (selectCount ? rowIndex == endRow + 1 : rowIndex == ShareMemery.PrintExcel.ExcelData.Rows.Count)
                                                {
                                                    this._currentPageGraphics[k].RowIndex = 0;
                                                }
                                                this.paintBoard.DrawArea.ActiveLayer.Graphics.Add(this._currentPageGraphics[k]);
                                            }
                                            // Auto size is applied before each segment image,
                                            // because the bound content differs per row.
                                            if (printSettings.IsAutoSize)
                                            {
                                                this.paintBoard.DrawArea.AutoAdjustPage();
                                            }
                                            var image = null as Image;
                                            if (ShareMemery.PreviewFlag && !printSettings.IsAutoSize)
                                            {
                                                image = this.BuildPrintImage(pageIndex);
                                            }
                                            else
                                            {
                                                image = this.BuildPrintImage(pageIndex);
                                            }
                                            // A null image adds neither an image nor a length.
                                            if (image != null)
                                            {
                                                printImageList.Add(image);
                                                int addTail = 0;

                                                //每张打印图片的长度
                                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                                                {
                                                    {
                                                        // Vertical pages measure height and other pages
                                                        // measure width, rounded to the nearest unit as in
                                                        // the other paths.
                                                        addTail = (int)(paperBounds.Height / this.DPI + 0.5);
                                                    }
                                                }
                                                else
                                                {
                                                    addTail = (int)(paperBounds.Width / this.DPI + 0.5);
                                                }

                                                this._pageTapLengths.Add(addTail);
                                            }

                                        }
                                    }
                                }
                                catch
                                {
                                    //excel数据不符合标准
                                    _IsTrue = false;
                                }
                                finally
                                {
                                    // The header row is removed only if this method inserted it,
                                    // so the shared table is left with its original rows for later
                                    // prints.
                                    if (headerInserted && HasMultiStageExcelData() && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                                    {
                                        ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                    }
                                }


                            }
                            else
                            {
                                // Pages that are neither series nor multi-stage render PageCopy
                                // plain images. Their placeholders from the setup stay as their
                                // lengths.
                                for (int p = 0; p < pageVO.PageCopy; p++)
                                {
                                    Image image = this.BuildPrintImage();
                                    if (image != null)
                                    {

                                        printImageList.Add(image);

                                    }
                                }
                            }
                            // count1 moves forward by one per page in every branch. Series pages
                            // have already moved it forward by PageCopy * totalCount - 1.
                            count1++;
                        }

                    }
                }

                // On a normal exit, the list holds one image per rendered pass, and the finally
                // block still clears PreviewFlag.
                return printImageList;
            }
            catch { _IsTrue = false; }
            finally
            {
                // The flag is cleared on every exit, including the normal return above, so later
                // code sees it off.
                ShareMemery.PreviewFlag = false;
            }
            // Reached after a swallowed exception; the images built before it are returned, and
            // _IsTrue is false so they are not printed.
            return printImageList;
        }

        
    }
}
