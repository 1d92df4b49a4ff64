/*
 * Builds two descriptions of a print job from the print settings and the project's pages: a list
 * of RFID write configs with a label count, and a list of graphics paths, one per label image.
 * Both methods walk either the opened page alone, when PageRange is "#", or the pages from
 * GetPrintPageRange. For each page they pick the first match among a serial-number element, a
 * barcode element, a multi-stage page and a plain page. Excel-bound branches read the rows, and a
 * per-row copies column, from ShareMemery.PrintExcel.ExcelData. Both methods load each page before
 * reading _currentPageGraphics or calling the Get* lookups, and they change shared form state:
 * _pageIndex, _currentPageGraphics, _pageTapLengths and the elements' indices.
 */
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CloudModels = Vellevia.LibCore.CloudModels;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        #region 创建RFID配置列表
        /// <summary>
        /// sn码为递增方式
        /// </summary>
        /// <param name="printCount"></param>
        /// <returns></returns>
        public List<RfidLayerConfig> BuildPrintRfidConfigList(out int printCount)
        {
            // Returns one RfidLayerConfig entry per label to encode, and sets printCount to the
            // number of labels. The two can differ: printCount rises for each label even when the
            // page has no RFID element, so such a page gives a positive count and an empty list.
            // Any exception empties the list and sets the count to 0.
            printCount = 0;
            List<RfidLayerConfig> rfidLayerConfigList = new List<RfidLayerConfig>();
            try
            {
                // PreviewFlag stays true for the whole build. The finally block resets it on both
                // the normal path and the exception path.
                CloudModels.ShareMemery.PreviewFlag = true;
                // _pageTapLengths is rebuilt from scratch. It gets one PageLength per page
                // visited, and the Excel-driven branches take their page's entry back out.
                _pageTapLengths.Clear();
                PrintSettingsVO config = PrintSettingsForm.CurrentSettings;
                string pageRange = config.PageRange;
                // "#" selects only the page currently opened in the project. Any other value goes
                // through GetPrintPageRange instead.
                if (pageRange.Equals("#"))
                {
                    _pageIndex = _projectVO.OpenedPageIndex;
                    PageVO pageVO = _projectVO.Pages[_pageIndex];
                    _pageTapLengths.Add(pageVO.PageLength);
                    // The page is loaded before the Get* lookups and the scan of
                    // _currentPageGraphics below, all of which read the objects it loaded.
                    LoadPage(false);

                    DrawSerialNumber drawSerialNo = GetDrawSerialNumber();
                    //--防止序列号复制元素打印多层
                    if (drawSerialNo != null && drawSerialNo.IsElementPrint)
                    {
                        // With this element dropped, the page no longer counts SNCount labels. It
                        // falls through to the barcode, Excel or plain-page branches instead.
                        drawSerialNo = null;
                    }
                    DrawBarCode drawBarCode = GetDrawBarCode();
                    // rfidText is used only for a bound single-stage page. The shared config comes
                    // from the scan below, not from this lookup.
                    DrawRfid rfidText = GetDrawRfid();
                    RfidLayerConfig rfidLayerConfig = null;
                    // Only the last DrawRfid in the loaded graphics survives, because each match
                    // replaces rfidLayerConfig. A page with two RFID elements yields configs for
                    // the second only.
                    foreach (var obj in _currentPageGraphics)
                    {
                        if (obj is DrawRfid)
                        {
                            // Every field is copied from the element except LayerName,
                            // LayerNumber, MaxErrNum and ReadWriteLocation, which are fixed to
                            // "Rfid", 1, 0 and 0.
                            rfidLayerConfig = new RfidLayerConfig();
                            DrawRfid rfidTextObj = obj as DrawRfid;
                            rfidLayerConfig.LayerName = "Rfid";
                            rfidLayerConfig.LayerNumber = 1;
                            rfidLayerConfig.Content = rfidTextObj.Content;
                            rfidLayerConfig.MaxErrNum = 0;
                            rfidLayerConfig.ReadWriteLocation = (byte)0;
                            rfidLayerConfig.StartBlock = rfidTextObj.StartBlockIndex;
                            rfidLayerConfig.WArea = rfidTextObj.DataBlockPosition;
                            rfidLayerConfig.WForm = rfidTextObj.DataType;
                            rfidLayerConfig.RfidType = rfidTextObj.ReaderType;
                            rfidLayerConfig.IsSerialNumber = rfidTextObj.IsSerialNumber;
                            rfidLayerConfig.IncType = rfidTextObj.IncType;
                            rfidLayerConfig.KillPassword = rfidTextObj.KillPassword;
                            rfidLayerConfig.AccessPassword = rfidTextObj.AccessPassword;
                            rfidLayerConfig.OldAccessPassword = rfidTextObj.OldAccessPassword;
                            rfidLayerConfig.IsSharedVariable = rfidTextObj.IsSharedVariable;
                            rfidLayerConfig.SharedVariableType = rfidTextObj.SharedVariableType;
                            rfidLayerConfig.EpcBlockAccess = rfidTextObj.EpcBlockAccess;
                            rfidLayerConfig.UserBlockAccess = rfidTextObj.UserBlockAccess;
                            rfidLayerConfig.TidBlockAccess = rfidTextObj.TidBlockAccess;
                            rfidLayerConfig.AccessPwd = rfidTextObj.AccessPwd;
                            rfidLayerConfig.KillPwd = rfidTextObj.KillPwd;
                        }
                    }
                    //连续
                    if (drawSerialNo != null)
                    {
                        // A serial page gives PageCopy × SNCount labels. Example: PageCopy 2 and
                        // SNCount 3 give printCount 6 and, with an RFID element, six list entries.
                        int itemCount = drawSerialNo.SNCount;
                        for (int j = 0; j < pageVO.PageCopy; j++)
                        {
                            for (int i = 0; i < itemCount; i++)
                            {
                                if (rfidLayerConfig != null)
                                {
                                    // The same RfidLayerConfig instance is added for every label,
                                    // not a copy of it, so changing one entry later changes all of
                                    // them.
                                    rfidLayerConfigList.Add(rfidLayerConfig);
                                }
                                // printCount rises whether or not a config exists, so it counts
                                // labels, not list entries.
                                printCount++;
                            }
                        }
                    }
                    //重复
                    else if (drawBarCode != null)
                    {
                        // A barcode page gives PageCopy × drawBarCode.Count labels, each sharing
                        // the one config built above. Example: PageCopy 1 and Count 5 give 5.
                        for (int j = 0; j < pageVO.PageCopy; j++)
                        {
                            for (int i = 0; i < drawBarCode.Count; i++)
                            {
                                if (rfidLayerConfig != null)
                                {
                                    rfidLayerConfigList.Add(rfidLayerConfig);
                                }
                                printCount++;
                            }
                        }
                    }
                    else
                    {
                        //--多段标签
                        if (pageVO.IsMultiStage && !HasMultiStageExcelData())
                        {
                        }
                        else
                        {
                            // Reached when Excel data exists or the page is not multi-stage. A
                            // multi-stage page without Excel data took the empty branch above and
                            // adds nothing, leaving the list empty and printCount 0.
                            if (pageVO.IsMultiStage)
                            {
                                // The page's length was the only entry added to _pageTapLengths,
                                // so RemoveAt(0) leaves it empty for this Excel-driven job.
                                _pageTapLengths.RemoveAt(0);
                                //--打印份数
                                object[] printNums = null;
                                // printNums starts as one null per row, so a sheet with no copies
                                // column prints each row once.
                                if (printNums == null) printNums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                for (int i = 0; i < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    var columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                    // A column is chosen by testing row 0's cell for the copies
                                    // header text. If several columns match, the last one scanned
                                    // wins.
                                    if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        // Takes that column's value from every row, header row
                                        // included, so printNums stays index-aligned with
                                        // ExcelData.Rows. Field<object> turns DBNull cells into
                                        // null, so blank cells also default to one copy below.
                                        printNums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                    }
                                }
                                //-- 判断第一个是否为表头
                                if (printNums[0] != null && printNums[0].ToString() == "打印份数")
                                {
                                    // Clearing the header cell keeps every value at its own
                                    // row's index, and the header row defaults to one copy.
                                    var list = printNums.ToList();
                                    list[0] = null;
                                    printNums = list.ToArray();
                                }
                                // Each iteration writes only its own slot, so running in parallel
                                // needs no locking. With ExcelCopy off every slot becomes 1 and
                                // the column is ignored; with it on, only empty slots become 1.
                                Parallel.For(0, printNums.Length, i =>
                                {
                                    if (printNums[i] == null || !config.ExcelCopy) printNums[i] = 1;
                                });
                                // A blank or whitespace ExcelPrintRange means every row. Otherwise
                                // only row indices that are keys of the dictionary from
                                // GetRangeCustomDic are kept. ExcelPrintRange must be non-null,
                                // since Trim is called on it.
                                var isRange = !string.IsNullOrEmpty(config.ExcelPrintRange.Trim());
                                Dictionary<int, bool> rowIForDic = null;
                                if (isRange) rowIForDic = GetRangeCustomDic(config.ExcelPrintRange, false);

                                // Row indices are positions in ExcelData.Rows, starting at 0,
                                // which is the header row when one was found.
                                for (int row = 0; row < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; row++)
                                {
                                    //--自定义范围判断
                                    if (isRange && !rowIForDic.ContainsKey(row)) continue;
                                    // The list is cleared per row but not refilled here.
                                    // rfidLayerConfig was captured before this loop, so every row
                                    // reuses that one config.
                                    _currentPageGraphics.Clear();
                                    // Both sources of printNums have one slot per row, so
                                    // countOffset is 0 here and row indexes printNums directly.
                                    int countOffset = CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count - printNums.Length;
                                    // The copies for this row come from Convert.ToInt32 on its
                                    // slot. Example: a column of header, "2", "3" becomes 1, 2, 3,
                                    // giving 6 labels with ExcelCopy on. A non-numeric cell makes
                                    // Convert.ToInt32 throw, and the catch turns that into an
                                    // empty list and printCount 0.
                                    for (int j = 0; j < (row < countOffset || printNums[row - countOffset] == null ? 1 : Convert.ToInt32(printNums[row - countOffset])); j++)
                                    {
                                        if (rfidLayerConfig != null)
                                        {
                                            // The same shared instance is added once per copy of
                                            // each row, exactly as in the serial and barcode
                                            // branches.
                                            rfidLayerConfigList.Add(rfidLayerConfig);
                                        }
                                        printCount++;
                                    }
                                }
                            }
                            else if (rfidText != null)
                            {
                                // A single-stage page whose RFID element is Excel-bound gets, for
                                // each row, configs with content from that row instead of the
                                // shared rfidLayerConfig.
                                if (rfidText.IsBdExcel && HasMultiStageExcelData())
                                {
                                    #region --单段标签
                                    // Drops the page length added earlier, as the multi-stage
                                    // branch does, so _pageTapLengths ends empty.
                                    _pageTapLengths.RemoveAt(0);
                                    //--打印份数
                                    object[] printNums = null;
                                    if (printNums == null) printNums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];

                                    for (int i = 0; i < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        var columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                        if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            // The same copies-column scan as the multi-stage
                                            // branch: the last matching column wins and DBNull
                                            // cells become null.
                                            printNums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                        }
                                    }
                                    //-- 判断第一个是否为表头
                                    if (printNums[0] != null && printNums[0].ToString() == "打印份数")
                                    {
                                        var list = printNums.ToList();
                                        list[0] = null;
                                        printNums = list.ToArray();
                                    }
                                    Parallel.For(0, printNums.Length, i =>
                                    {
                                        // With ExcelCopy off, every row prints once whatever the
                                        // column holds.
                                        if (printNums[i] == null || !config.ExcelCopy) printNums[i] = 1;
                                    });
                                    var isRange = !string.IsNullOrEmpty(config.ExcelPrintRange.Trim());
                                    Dictionary<int, bool> rowIForDic = null;
                                    // Only rows whose index is a key in this dictionary are
                                    // processed below.
                                    if (isRange) rowIForDic = GetRangeCustomDic(config.ExcelPrintRange, false);

                                    for (int row = 0; row < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; row++)
                                    {

                                        //--自定义范围判断
                                        if (isRange && !rowIForDic.ContainsKey(row)) continue;
                                        // The list is cleared per row. This branch builds its
                                        // configs from the stored item JSON, not from the loaded
                                        // graphics.
                                        _currentPageGraphics.Clear();
                                        int countOffset = CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count - printNums.Length;
                                        // Copies are counted per row as in the multi-stage branch.
                                        // Each copy re-scans the page items and may add several
                                        // configs, but printCount rises by one per copy.
                                        for (int j = 0; j < (row < countOffset || printNums[row - countOffset] == null ? 1 : Convert.ToInt32(printNums[row - countOffset])); j++)
                                        {
                                            // Items are read from their stored JSON, so each copy
                                            // works on a freshly deserialized DrawRfid instead of
                                            // an object already changed by an earlier row.
                                            for (int i = 0; i < pageVO.Items.Count; i++)
                                            {
                                                string json = pageVO.Items[i].Json;
                                                // The same settings serve the write-back below, so
                                                // the JSON round-trips in one format.
                                                object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                if (drawObj is DrawRfid)//--DrawText 不再处理
                                                {
                                                    var tempObj = drawObj as DrawRfid;
                                                    // Only RFID items bound to Excel produce per-row
                                                    // configs. Unbound RFID items and every other item
                                                    // type are passed over.
                                                    if (tempObj.IsBdExcel)
                                                    {
                                                        ((DrawObject)drawObj).RowIndex = row;
                                                        //--先判断字符是否为0在处理空格 
                                                        if (tempObj.Content.Length == 0 || tempObj.Content.Trim('\n').Length == 0) continue;
                                                        // Writes the item back with RowIndex set to this
                                                        // row, so after the loop pageVO.Items holds the last
                                                        // row processed. The emptiness check above tests the
                                                        // stored Content, not the bound value. Trim('\n')
                                                        // strips only newline characters, so Content made of
                                                        // spaces still passes, and a skipped item is not
                                                        // written back.
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(tempObj, jsonSerializerSettings);
                                                        RfidLayerConfig rowRfidConfig = new RfidLayerConfig();
                                                        rowRfidConfig.LayerName = "Rfid";
                                                        rowRfidConfig.LayerNumber = 1;
                                                        // Content is taken from the bound row rather than
                                                        // the stored Content. The layout and type fields
                                                        // are copied from rfidText, and the password,
                                                        // access and shared-variable fields from the item.
                                                        rowRfidConfig.Content = tempObj.BindDbDataStr();
                                                        rowRfidConfig.KillPassword = tempObj.KillPassword;
                                                        rowRfidConfig.AccessPassword = tempObj.AccessPassword;
                                                        rowRfidConfig.OldAccessPassword = tempObj.OldAccessPassword;
                                                        rowRfidConfig.IsSharedVariable = tempObj.IsSharedVariable;
                                                        rowRfidConfig.SharedVariableType = tempObj.SharedVariableType;
                                                        rowRfidConfig.EpcBlockAccess = tempObj.EpcBlockAccess;
                                                        rowRfidConfig.UserBlockAccess = tempObj.UserBlockAccess;
                                                        rowRfidConfig.TidBlockAccess = tempObj.TidBlockAccess;
                                                        rowRfidConfig.AccessPwd = tempObj.AccessPwd;
                                                        rowRfidConfig.KillPwd = tempObj.KillPwd;
                                                        rowRfidConfig.MaxErrNum = 0;
                                                        rowRfidConfig.ReadWriteLocation = (byte)0;
                                                        // Because these come from rfidText, every bound RFID
                                                        // item on the page writes with the same start block,
                                                        // area, data form and reader type.
                                                        rowRfidConfig.StartBlock = rfidText.StartBlockIndex;
                                                        rowRfidConfig.WArea = rfidText.DataBlockPosition;
                                                        rowRfidConfig.WForm = rfidText.DataType;
                                                        rowRfidConfig.RfidType = rfidText.ReaderType;
                                                        rowRfidConfig.IncType = rfidText.IncType;
                                                        // Adds one config per bound, non-empty RFID item per
                                                        // copy. Example: a row with 2 copies and 2 such
                                                        // items adds 4 entries but only 2 to printCount.
                                                        rfidLayerConfigList.Add(rowRfidConfig);
                                                    }
                                                }
                                            }
                                            // Counts labels, not configs: once per copy, however
                                            // many items were added.
                                            printCount++;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            //--单段标签
                            else
                            {
                                // A plain page gives PageCopy labels, each with the shared
                                // rfidLayerConfig when one exists. Example: PageCopy 3 gives
                                // printCount 3.
                                for (int j = 0; j < pageVO.PageCopy; j++)
                                {
                                    if (rfidLayerConfig != null)
                                    {
                                        rfidLayerConfigList.Add(rfidLayerConfig);
                                    }
                                    printCount++;
                                }
                            }

                        }
                    }
                }
                else
                {
                    bool hasRange;
                    // When hasRange is false nothing below runs, and the method returns an empty
                    // list with printCount 0.
                    List<int> printRange = GetPrintPageRange(out hasRange);
                    if (hasRange)
                    {
                        foreach (var printPageIndex in printRange)
                        {
                            // Each page is handled like the opened page. Its length is appended
                            // rather than being the only entry, so Excel branches must remove the
                            // last entry, not the first.
                            _currentPageGraphics.Clear();
                            PageVO pageVO = _projectVO.Pages[printPageIndex];
                            _pageTapLengths.Add(pageVO.PageLength);
                            // _pageIndex moves to each page in turn and is left at the last one
                            // when the loop ends.
                            _pageIndex = printPageIndex;
                            LoadPage(false);

                            // The serial, barcode and RFID lookups are repeated per page, after
                            // that page is loaded.
                            DrawSerialNumber drawSerialNo = GetDrawSerialNumber();
                            //--防止序列号复制元素打印多层
                            if (drawSerialNo != null && drawSerialNo.IsElementPrint)
                            {
                                drawSerialNo = null;
                            }
                            DrawBarCode drawBarCode = GetDrawBarCode();
                            DrawRfid rfidText = GetDrawRfid();
                            RfidLayerConfig rfidLayerConfig = null;
                            // The same last-one-wins scan. rfidLayerConfig is declared per page,
                            // so it never carries over from an earlier page that had an RFID
                            // element.
                            foreach (var obj in _currentPageGraphics)
                            {
                                if (obj is DrawRfid)
                                {
                                    rfidLayerConfig = new RfidLayerConfig();
                                    DrawRfid rfidTextObj = obj as DrawRfid;
                                    rfidLayerConfig.LayerName = "Rfid";
                                    rfidLayerConfig.LayerNumber = 1;
                                    rfidLayerConfig.Content = rfidTextObj.Content;
                                    rfidLayerConfig.MaxErrNum = 0;
                                    rfidLayerConfig.ReadWriteLocation = (byte)0;
                                    rfidLayerConfig.StartBlock = rfidTextObj.StartBlockIndex;
                                    rfidLayerConfig.WArea = rfidTextObj.DataBlockPosition;
                                    rfidLayerConfig.WForm = rfidTextObj.DataType;
                                    rfidLayerConfig.RfidType = rfidTextObj.ReaderType;
                                    rfidLayerConfig.IsSerialNumber = rfidTextObj.IsSerialNumber;
                                    rfidLayerConfig.IncType = rfidTextObj.IncType;
                                    rfidLayerConfig.KillPassword = rfidTextObj.KillPassword;
                                    rfidLayerConfig.AccessPassword = rfidTextObj.AccessPassword;
                                    rfidLayerConfig.OldAccessPassword = rfidTextObj.OldAccessPassword;
                                    rfidLayerConfig.IsSharedVariable = rfidTextObj.IsSharedVariable;
                                    rfidLayerConfig.SharedVariableType = rfidTextObj.SharedVariableType;
                                    rfidLayerConfig.EpcBlockAccess = rfidTextObj.EpcBlockAccess;
                                    rfidLayerConfig.UserBlockAccess = rfidTextObj.UserBlockAccess;
                                    rfidLayerConfig.TidBlockAccess = rfidTextObj.TidBlockAccess;
                                    rfidLayerConfig.AccessPwd = rfidTextObj.AccessPwd;
                                    rfidLayerConfig.KillPwd = rfidTextObj.KillPwd;
                                }
                            }
                            //连续
                            if (drawSerialNo != null)
                            {
                                // The same PageCopy × SNCount count as for the opened page, summed
                                // over every page in the range.
                                int itemCount = drawSerialNo.SNCount;
                                for (int j = 0; j < pageVO.PageCopy; j++)
                                {
                                    for (int i = 0; i < itemCount; i++)
                                    {
                                        if (rfidLayerConfig != null)
                                        {
                                            rfidLayerConfigList.Add(rfidLayerConfig);
                                        }
                                        printCount++;
                                    }
                                }
                            }
                            //重复
                            else if (drawBarCode != null)
                            {
                                // This page contributes PageCopy × drawBarCode.Count labels.
                                for (int j = 0; j < pageVO.PageCopy; j++)
                                {
                                    for (int i = 0; i < drawBarCode.Count; i++)
                                    {
                                        if (rfidLayerConfig != null)
                                        {
                                            rfidLayerConfigList.Add(rfidLayerConfig);
                                        }
                                        printCount++;
                                    }
                                }
                            }//--多段标签
                            else if (pageVO.IsMultiStage)
                            {
                                // Without Excel data this page adds nothing and the loop moves to
                                // the next page. Its length was already appended and stays.
                                if (!HasMultiStageExcelData()) continue;
                                // Removes only the entry appended for this page. The lengths of
                                // earlier pages in the range are kept.
                                _pageTapLengths.RemoveAt(_pageTapLengths.Count - 1);
                                var isRange = !string.IsNullOrEmpty(config.ExcelPrintRange.Trim());
                                Dictionary<int, bool> rowIForDic = null;
                                // Rows outside this dictionary are skipped below, as in the
                                // opened-page branch.
                                if (isRange) rowIForDic = GetRangeCustomDic(config.ExcelPrintRange, false);
                                //--打印份数
                                object[] printNums = null;
                                if (printNums == null) printNums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                for (int i = 0; i < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                {
                                    var columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                    if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        // The copies column is found as before: the last matching
                                        // column, one value per row.
                                        printNums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                    }
                                }
                                //-- 判断第一个是否为表头
                                if (printNums[0] != null && printNums[0].ToString() == "打印份数")
                                {
                                    var list = printNums.ToList();
                                    list[0] = null;
                                    printNums = list.ToArray();
                                }
                                // Iterations touch separate slots. Nulls, and with ExcelCopy off
                                // every slot, become 1.
                                Parallel.For(0, printNums.Length, i =>
                                {
                                    if (printNums[i] == null || !config.ExcelCopy) printNums[i] = 1;
                                });
                                for (int row = 0; row < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; row++)
                                {
                                    //--自定义范围判断
                                    if (isRange && !rowIForDic.ContainsKey(row)) continue;
                                    _currentPageGraphics.Clear();
                                    int countOffset = CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count - printNums.Length;
                                    // The copies for each row. A non-numeric cell throws, and the
                                    // whole build then returns an empty list with a count of 0.
                                    for (int j = 0; j < (row < countOffset || printNums[row - countOffset] == null ? 1 : Convert.ToInt32(printNums[row - countOffset])); j++)
                                    {
                                        // Uses the config scanned for this page, reused for every
                                        // row and copy.
                                        if (rfidLayerConfig != null)
                                        {
                                            rfidLayerConfigList.Add(rfidLayerConfig);
                                        }
                                        printCount++;
                                    }
                                }
                            }
                            else if (rfidText != null)
                            {
                                //--单段标签
                                if (rfidText.IsBdExcel && HasMultiStageExcelData())
                                {
                                    //--打印份数
                                    object[] printNums = null;
                                    // This bound single-stage branch removes nothing from
                                    // _pageTapLengths, so this page's length stays in the list.
                                    if (printNums == null) printNums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];

                                    for (int i = 0; i < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        var columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                        if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            printNums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                        }
                                    }
                                    //-- 判断第一个是否为表头
                                    if (printNums[0] != null && printNums[0].ToString() == "打印份数")
                                    {
                                        var list = printNums.ToList();
                                        list[0] = null;
                                        printNums = list.ToArray();
                                    }
                                    Parallel.For(0, printNums.Length, i =>
                                    {
                                        if (printNums[i] == null || !config.ExcelCopy) printNums[i] = 1;
                                    });
                                    // Row filtering matches the other Excel branches.
                                    var isRange = !string.IsNullOrEmpty(config.ExcelPrintRange.Trim());
                                    Dictionary<int, bool> rowIForDic = null;
                                    if (isRange) rowIForDic = GetRangeCustomDic(config.ExcelPrintRange, false);
                                    for (int row = 0; row < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; row++)
                                    {
                                        //--自定义范围判断
                                        if (isRange && !rowIForDic.ContainsKey(row)) continue;

                                        _currentPageGraphics.Clear();
                                        int countOffset = CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count - printNums.Length;
                                        // Each copy re-deserializes every item, so per-row changes
                                        // never reach the next copy through the objects.
                                        for (int j = 0; j < (row < countOffset || printNums[row - countOffset] == null ? 1 : Convert.ToInt32(printNums[row - countOffset])); j++)
                                        {
                                            for (int i = 0; i < pageVO.Items.Count; i++)
                                            {
                                                string json = pageVO.Items[i].Json;
                                                // Deserialized with the same settings as the
                                                // write-back below.
                                                object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                if (drawObj is DrawRfid)
                                                {
                                                    var tempObj = drawObj as DrawRfid;
                                                    if (tempObj.IsBdExcel)
                                                    {
                                                        ((DrawObject)drawObj).RowIndex = row;
                                                        //--先判断字符是否为0在处理空格 
                                                        if (tempObj.Content.Length == 0 || tempObj.Content.Trim('\n').Length == 0) continue;
                                                        // The write-back leaves the stored item pointing at
                                                        // the last row processed.
                                                        pageVO.Items[i].Json = JsonConvert.SerializeObject(tempObj, jsonSerializerSettings);
                                                        RfidLayerConfig rowRfidConfig = new RfidLayerConfig();
                                                        rowRfidConfig.LayerName = "Rfid";
                                                        rowRfidConfig.LayerNumber = 1;
                                                        rowRfidConfig.Content = tempObj.BindDbDataStr();
                                                        rowRfidConfig.KillPassword = tempObj.KillPassword;
                                                        rowRfidConfig.AccessPassword = tempObj.AccessPassword;
                                                        rowRfidConfig.OldAccessPassword = tempObj.OldAccessPassword;
                                                        rowRfidConfig.IsSharedVariable = tempObj.IsSharedVariable;
                                                        rowRfidConfig.SharedVariableType = tempObj.SharedVariableType;
                                                        rowRfidConfig.EpcBlockAccess = tempObj.EpcBlockAccess;
                                                        rowRfidConfig.UserBlockAccess = tempObj.UserBlockAccess;
                                                        rowRfidConfig.TidBlockAccess = tempObj.TidBlockAccess;
                                                        rowRfidConfig.AccessPwd = tempObj.AccessPwd;
                                                        rowRfidConfig.KillPwd = tempObj.KillPwd;
                                                        rowRfidConfig.MaxErrNum = 0;
                                                        rowRfidConfig.ReadWriteLocation = (byte)0;
                                                        // Layout fields come from rfidText and are shared by
                                                        // all bound items on this page.
                                                        rowRfidConfig.StartBlock = rfidText.StartBlockIndex;
                                                        rowRfidConfig.WArea = rfidText.DataBlockPosition;
                                                        rowRfidConfig.WForm = rfidText.DataType;
                                                        rowRfidConfig.RfidType = rfidText.ReaderType;
                                                        rowRfidConfig.IncType = rfidText.IncType;
                                                        // One entry per bound, non-empty item per copy.
                                                        rfidLayerConfigList.Add(rowRfidConfig);
                                                    }
                                                }
                                            }
                                            // One label per copy, regardless of how many configs
                                            // were added.
                                            printCount++;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A plain page in the range gives PageCopy labels.
                                for (int j = 0; j < pageVO.PageCopy; j++)
                                {
                                    if (rfidLayerConfig != null)
                                    {
                                        rfidLayerConfigList.Add(rfidLayerConfig);
                                    }
                                    printCount++;
                                }
                            }
                        }
                    }
                }
                // Normal exit. The finally block still runs before the caller receives the list.
                return rfidLayerConfigList;
            }
            catch
            {
                // Any exception, such as a bad copies value, discards everything built so far, so
                // the caller never gets part of a job.
                printCount = 0;
                rfidLayerConfigList.Clear();
            }
            finally
            {
                // Runs on every exit path, so this method never leaves PreviewFlag true.
                CloudModels.ShareMemery.PreviewFlag = false;
            }
            // Reached only after an exception. The list is emptied and printCount is 0, so that
            // no part of the job is written as if it were the whole.
            return rfidLayerConfigList;
        }
        #endregion

        #region 绘图路径
        /// <summary>
        /// Builds one GraphicsPath per label image, over the same page selection as the RFID list.
        /// PageCopy is not applied here, so a plain page yields one path whatever its copy count.
        /// Excel rows, however, are repeated per copy.
        /// </summary>
        public List<GraphicsPath> BuildGraphicsPathList()
        {
            var gpList = new List<GraphicsPath>();
            PrintSettingsVO config = PrintSettingsForm.CurrentSettings;
            string pageRange = config.PageRange;
            // "#" selects the opened page only. The range path iterates GetPrintPageRange without
            // testing hasRange, so an empty range yields an empty list.
            if (pageRange.Equals("#"))
            {
                _pageIndex = _projectVO.OpenedPageIndex;
                PageVO pageVO = _projectVO.Pages[_pageIndex];
                // Loads the opened page before the lookups and before any path is read from
                // _currentPageGraphics.
                LoadPage(false);
                DrawBarCode drawBarCode = GetDrawBarCode();
                DrawSerialNumber drawSerialNo = GetDrawSerialNumber();
                // A serial element takes priority over barcode and multi-stage handling, so a page
                // with both gets serial paths only.
                if (drawSerialNo != null)
                {
                    for (int i = 0; i < drawSerialNo.SNCount; i++)
                    {
                        // SNIndex is set before BuildText, so each rebuilt text and its path
                        // belong to serial value i. SNCount 3 gives 3 paths.
                        drawSerialNo.SNIndex = i;
                        drawSerialNo.BuildText();
                        // Runs after BuildText and before the path is taken, so the adjustment
                        // happens once per serial value.
                        paintBoard.DrawArea.AutoAdjustPage();
                        gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                    }
                    // Called once, after all SNCount paths have been built, not once per path.
                    drawSerialNo.ResetSNIndex();
                }
                else if (drawBarCode != null)
                {
                    for (int i = 0; i < drawBarCode.Count; i++)
                    {
                        // Index is set before BindSnData, so each path is built with barcode value
                        // i. Count 4 gives 4 paths.
                        drawBarCode.Index = i;
                        drawBarCode.BindSnData();
                        gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                    }
                    // Called once after the loop, as with the serial element.
                    drawBarCode.ResetIndex();
                }
                else if (pageVO.IsMultiStage)
                {
                    // A multi-stage page adds one path per copy of each Excel row.
                    AppendMultiStageGraphicsPaths(pageVO, gpList);
                }
                else
                {
                    // A plain page gives a single path from the loaded graphics.
                    gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                }
            }
            else
            {
                bool hasRange;
                List<int> printRange = GetPrintPageRange(out hasRange);
                foreach (var printPageIndex in printRange)
                {
                    // Each page in the range is loaded before its lookups read its objects.
                    LoadPage(printPageIndex);
                    PageVO pageVO = _projectVO.Pages[printPageIndex];
                    DrawBarCode drawBarCode = GetDrawBarCode();
                    DrawSerialNumber drawSerialNo = GetDrawSerialNumber();
                    if (drawSerialNo != null)
                    {
                        for (int i = 0; i < drawSerialNo.SNCount; i++)
                        {
                            drawSerialNo.SNIndex = i;
                            drawSerialNo.BuildText();
                            // The same per-serial path as the opened-page branch, built without an
                            // AutoAdjustPage call.
                            gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                        }
                        drawSerialNo.ResetSNIndex();
                    }
                    else if (drawBarCode != null)
                    {
                        for (int i = 0; i < drawBarCode.Count; i++)
                        {
                            drawBarCode.Index = i;
                            drawBarCode.BindSnData();
                            gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                        }
                        drawBarCode.ResetIndex();
                    }
                    else if (pageVO.IsMultiStage)
                    {
                        // Paths for every row copy of this page are appended after those of
                        // earlier pages.
                        AppendMultiStageGraphicsPaths(pageVO, gpList);
                    }
                    else
                    {
                        // A plain page in the range adds one path.
                        gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                    }
                }
            }
            // Paths come out in page order, then element index or row-copy order within each page.
            return gpList;
        }

        /// <summary>
        /// Appends one path per copy of each Excel row and rebuilds the page's objects from their
        /// JSON for every copy. Unlike the RFID list, it does not read ExcelPrintRange, so every
        /// row is drawn.
        /// </summary>
        private void AppendMultiStageGraphicsPaths(PageVO pageVO, List<GraphicsPath> gpList)
        {
            // Without Excel data nothing is added, and gpList keeps whatever the caller already
            // put in it.
            if (!HasMultiStageExcelData()) return;
            PrintSettingsVO config = PrintSettingsForm.CurrentSettings;
            // Defaults to one null per row, so with no copies column every row is drawn once.
            object[] printNums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
            for (int i = 0; i < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
            {
                var columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                // Chooses the copies column by row 0's cell. The last matching column wins.
                if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                {
                    printNums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                }
            }
            //-- 判断第一个是否为表头
            if (printNums.Length != 0 && printNums[0] != null && printNums[0].ToString() == "打印份数")
            {
                var list = printNums.ToList();
                list[0] = null;
                printNums = list.ToArray();
            }
            // A sequential version of the defaulting used in the RFID list: null cells, and every
            // cell when ExcelCopy is off, become 1.
            for (int i = 0; i < printNums.Length; i++)
            {
                if (printNums[i] == null || !config.ExcelCopy) printNums[i] = 1;
            }

            for (int row = 0; row < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; row++)
            {
                // Both sources of printNums have one slot per row, so countOffset is 0 here.
                int countOffset = CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count - printNums.Length;
                // Example: a column of header, 1, 2 draws row 0 once, row 1 once and row 2 twice,
                // four paths in all.
                for (int j = 0; j < (row < countOffset || printNums[row - countOffset] == null ? 1 : Convert.ToInt32(printNums[row - countOffset])); j++)
                {
                    // Cleared per copy, so each path holds only the objects built for this row
                    // copy.
                    _currentPageGraphics.Clear();
                    for (int i = 0; i < pageVO.Items.Count; i++)
                    {
                        string json = pageVO.Items[i].Json;
                        // Fresh objects for each copy. Setting RowIndex here never changes the
                        // stored JSON or the next copy.
                        object drawObj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                        DrawText drawText = drawObj as DrawText;
                        if (drawText != null)
                        {
                            if (drawText.IsBdExcel)
                            {
                                // RowIndex is set before BindDbData so the text is bound from this
                                // row. The width passed is Bounds.Width truncated to an int.
                                drawText.RowIndex = row;
                                drawText.BindDbData(pageVO.IncludeTitle, (int)drawText.Bounds.Width);
                                //--先判断字符是否为0在处理空格 
                                if (drawText.Text.Length == 0 || drawText.Text.Trim('\n').Length == 0) continue;
                            }
                            // Reached for unbound text and for bound text with content other than
                            // newlines. A bound text that is empty or only newlines is left out of
                            // this copy.
                            _currentPageGraphics.Add(drawText);
                            continue;
                        }
                        DrawBarCode drawBarCode = drawObj as DrawBarCode;
                        if (drawBarCode != null)
                        {
                            if (drawBarCode.IsBdExcel)
                            {
                                drawBarCode.RowIndex = row;
                                // Barcodes bind with width 0, unlike text, which passes its own
                                // width.
                                drawBarCode.BindDbData(pageVO.IncludeTitle, 0);
                                _currentPageGraphics.Add(drawBarCode);
                            }
                            else 
                            {
                                // An unbound barcode is added as deserialized, without row
                                // binding.
                                _currentPageGraphics.Add(drawObj as DrawObject);
                            }
                            continue;
                        }
                        // Every other item type is added as deserialized, without row binding.
                        _currentPageGraphics.Add(drawObj as DrawObject);
                    }
                    // The active layer is emptied and refilled with this copy's objects before any
                    // auto-size step. After the loop it holds the last copy drawn.
                    paintBoard.DrawArea.ActiveLayer.Graphics.Clear();
                    for (int i = 0; i < _currentPageGraphics.Count; i++)
                    {
                        paintBoard.DrawArea.ActiveLayer.Graphics.Add(_currentPageGraphics[i]);
                    }
                    if (config.IsAutoSize)
                    {
                        // Runs only when IsAutoSize is set, and only after the layer holds this
                        // copy's objects.
                        paintBoard.DrawArea.AutoAdjustPage();
                    }
                    // The path is built from _currentPageGraphics, the same list just copied into
                    // the layer.
                    gpList.Add(BuildGraphicsPath(_currentPageGraphics));
                }
            }
        }
        #endregion
    }
}
