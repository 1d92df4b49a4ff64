/*
 * Turns the editor's label pages into a list of PrintConfig jobs for a label printer. It also
 * produces a label count and one tape length per label, which it keeps in the form's
 * _pageTapLengths field. The page-range setting picks the path: "#" builds from the page open in
 * the editor, and any other value loads each chosen page in turn. Within a page, a serial-number
 * object, a batch barcode object, an Excel-bound RFID object or a multi-stage page each yields one
 * label per step or data row, while a plain page sends its fixed layers once per copy. The
 * Excel-driven branches read rows and copy counts from the shared table in
 * CloudModels.ShareMemery.PrintExcel, may insert a header row into it and remove it again, and
 * write each bound item's JSON back into the page, all while the shared PreviewFlag is raised.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.Utils;
using Vellevia.LibCore.Interfaces;
using AsNum.Aliexpress.Forms;
using Vellevia.Controls;
using Vellevia.Controls.PaintBoard.PaintEntire;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Printers;
using System.Data;
using VelnoTix.Config;
using Vellevia.LibCore.MsgReminderUtils;
using Vellevia.UsbDev;
using VelnoTix.Forms;
using VelnoTix.DataSources.DBCollections;
using System.Threading.Tasks;
using VelnoTix.XmlSchemas.Common;
using Vellevia.LibCore.Entity;
using VelnoTix.Financial;
using Vellevia.LibCore.DataModel.APIGateway;
using Vellevia.LibCore.DataModel.JsonEntities;
using VelnoTix.XmlSchemas.LabelShop;
using Newtonsoft.Json;
using VelnoTix.ExcelUtils;
using System.Security.Cryptography;
using Vellevia.LibCore.Language;
using VelnoTix.Properties;
using VelnoTix.Exceptions;
using Vellevia.Printers.Plugins;
using VelnoTix.Controls;
using HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Builds the printer jobs for the pages chosen in the print settings. Each label yields
        /// one PrintConfig per page copy. printCount counts labels and _pageTapLengths gets one
        /// tape length per label. With isPrintConfig false, labels are only counted and no variable
        /// layers are built. _IsTrue is set from the page-range parse. Any exception ends the build,
        /// and the jobs gathered so far are returned with _IsTrue false.
        /// </summary>
        public List<PrintConfig> BuildPrintCmdList(out bool _IsTrue, out int printCount, bool isOriginalImage = false, bool isPrintConfig = true)
        {
            int thread = 1;   //打印线程
            // Starts true, so the current-page path reports success unless an exception reaches
            // the catch block. The page-range path overwrites it with the result of the range
            // parse.
            _IsTrue = true;
            // Counts labels, not jobs. A label printed with PageCopy 3 adds three jobs to
            // printDatas but only one to printCount in the per-label branches.
            printCount = 0;
            // Jobs are appended in print order. One PrintConfig object may appear several times in
            // a row, once for each page copy.
            List<PrintConfig> printDatas = new List<PrintConfig>();
            // Set while a header row inserted below is in the shared table, so that finally takes
            // it out again when a row throws.
            bool headerRowInserted = false;

            //否原始图片进行打印
            if (isOriginalImage)
            {
                isOriginalImage = true;
            }

            try
            {
                // PreviewFlag stays set for the whole build and is cleared in finally, even when
                // the build fails.
                CloudModels.ShareMemery.PreviewFlag = true;
                // Tape lengths are rebuilt on each call, so they always describe the latest job
                // list.
                _pageTapLengths.Clear();
                // Every printing parameter below is read through this one settings object, so gap,
                // density, speed, offsets and Excel options all come from the same source for
                // every page in the build.
                var settings = PrintSettingsForm.CurrentSettings;

                // Calling Equals on PageRange throws when it is null. The catch block turns that
                // into an empty result with _IsTrue false.
                string pageRange = settings.PageRange;
                // "#" selects only the page open in the editor. Any other value is parsed as a
                // page range.
                if (pageRange.Equals("#"))
                {
                    // The form field _pageIndex is overwritten with the editor's open page, and
                    // the same index selects the page object used for lengths and copies below.
                    _pageIndex = _projectVO.OpenedPageIndex;
                    var page = _projectVO.Pages[_pageIndex];
                    // A placeholder length for the page. Branches that turn the page into several
                    // labels remove it and add one length per label.
                    _pageTapLengths.Add(page.PageLength);

                    // Runs before the object lookups and CalBounds, the same order the page-range
                    // path uses with LoadPage(pageIndex).
                    LoadPage();

                    // A non-null result selects a branch below. The serial number is tested first,
                    // then the barcode, so a page holding both prints only by serial number.
                    var so = GetDrawSerialNumber();
                    var dsb = GetDrawDrawBarCode();
                    var dr = GetDrawRfid();
                    // Must run before paperBounds is read for the page size and for every tape
                    // length computed in this path.
                    CalBounds(-1);
                    // Holds the settings shared by every label of the page. Per-label branches
                    // copy it into a new PrintConfig through AssignFromObject, and only the
                    // plain-page branch sends it as it is.
                    var config = new PrintConfig();
                    // The project DPI is truncated to int here, and the job sizes and positions
                    // below are all divided by this value.
                    config.DPI = (int)_projectVO.DPI;
                    // On black-mark paper the mark height is sent where the gap would go. Other
                    // paper types use the gap from the settings.
                    config.Gap = settings.PaperModel.PaperType == PaperType.BlackmarkCarry || settings.PaperModel.PaperType == PaperType.BlackmarkUndercarriage ?
                        settings.PaperModel.BlackMarkHigh : settings.Gap;
                    // The paper type is passed on unchanged, and the same value chose between gap
                    // and black-mark height just above.
                    config.PaperType = settings.PaperModel.PaperType;
                    // The density sent to the printer is the Deepness value from the settings,
                    // copied without scaling.
                    config.Density = settings.Deepness;
                    config.Speed = settings.Speed;
                    // The page size sent to the printer is the paper bounds divided by DPI.
                    // Example: 800 / 8 = 100.
                    config.PageWidth = (paperBounds.Width / config.DPI);

                    config.PageHeight = (paperBounds.Height / config.DPI);
                    // Offsets are in dots: the user offset times DPI plus the paper padding times
                    // DPI, truncated to int. Example: HOffset 2, Padding.Left 1.3, DPI 8 gives 16
                    // + 10 = 26.
                    config.OffsetX = settings.HOffset * config.DPI + (int)(settings.PaperModel.Padding.Left * config.DPI);
                    // Same formula as OffsetX, using VOffset and the top padding. Example: VOffset
                    // 1, Padding.Top 0.5, DPI 8 gives 8 + 4 = 12.
                    config.OffsetY = settings.VOffset * config.DPI + (int)(settings.PaperModel.Padding.Top * config.DPI);
                    // These are the page's fixed layers, shared by every job built from this page.
                    // Per-label layers are put in front of them.
                    List<object> drawObjects = GetPrintLayers(_currentPageGraphics, config, isOriginalImage);

                    // Serial-number branch: the page becomes one label per serial step, and each
                    // label carries the same fixed layers behind its own text.
                    if (so != null)
                    {
                        // In the current-page path the placeholder is the only entry, so index 0
                        // is this page's length.
                        _pageTapLengths.RemoveAt(0);
                        // Filled only when isPrintConfig is true. On a count-only call it stays
                        // empty, so the job loop after the serial loop adds nothing.
                        List<object> textConfigs = new List<object>();
                        // One label per serial number step. Setting SNIndex and then calling
                        // BuildText produces that step's text.
                        for (int sn_index = 0; sn_index < so.SNCount; sn_index++)
                        {
                            if (isPrintConfig)
                            {
                                so.SNIndex = sn_index;
                                so.BuildText();
                                // Only the editor's drawing area is touched here. The layer below
                                // is built from the serial object's own properties.
                                paintBoard.DrawArea.Invalidate();
                                // Refers to the same object as so, not a copy, so the values read
                                // below are the ones BuildText has just set.
                                var serialNumber = so;
                                var textConfig = new TextLayerConfig();
                                // Layer name and number are the same fixed values for every serial
                                // text layer.
                                textConfig.LayerName = "文本";
                                textConfig.LayerNumber = 1;
                                // SNText is read after BuildText, so it holds the text for the
                                // current SNIndex.
                                textConfig.Content = serialNumber.SNText;
                                // The rotation angle is truncated to an int. Example: 89.6 becomes
                                // 89.
                                textConfig.Angle = (int)serialNumber.RotationAngle;
                                // The text size in the job is the object's font size divided by
                                // DPI. Example: 96 / 8 = 12.
                                textConfig.ContentFont = new Font(serialNumber.FontFormat.FontFamily, (float)serialNumber.FontSize / config.DPI, FontStyle.Regular);
                                // Every serial text layer is sent in black.
                                textConfig.ContentColor = Color.Black;
                                // X is truncated to an int before the integer division, so
                                // positions come out in whole units. Example: 123.7 gives 123 / 8
                                // = 15.
                                textConfig.X = (int)serialNumber.X / config.DPI;
                                // Same truncation and division as X. Example: Y 40.9 gives 40 / 8
                                // = 5.
                                textConfig.Y = (int)serialNumber.Y / config.DPI;
                                textConfigs.Add(textConfig);
                                int lengt = 0;
                                // One tape length per serial step, built from the height when the
                                // background is horizontal and from the width otherwise, divided
                                // by the project DPI and rounded half up. Example: height 404 at
                                // DPI 8 gives 50.5 + 0.5, so 51.
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                {
                                    lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                }
                                else
                                {
                                    lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                }
                                _pageTapLengths.Add(lengt);
                            }
                            // The count grows even when isPrintConfig is false, so a count-only
                            // call reports the same number of labels.
                            printCount += 1;
                        }
                        // Reassigned for each item inside the loop, so every job gets a list of
                        // its own and no two labels share one layer list.
                        List<object> printDataList0 = new List<object>();
                        foreach (var item in textConfigs)
                        {
                            var data = new PrintConfig();
                            // Each serial number gets its own PrintConfig built from config,
                            // carrying that number's text layer in front of the shared layers.
                            data.AssignFromObject(config);
                            printDataList0 = new List<object>();
                            printDataList0.Add(item);
                            printDataList0.AddRange(drawObjects);
                            data.Layers = printDataList0;
                            // page.PageCopy copies of one label go out back to back as the same
                            // object. A PageCopy of 0 adds no job for that label, though
                            // printCount has already counted it.
                            for (int ipage = 0; ipage < page.PageCopy; ipage++)
                            {
                                printDatas.Add(data);
                            }
                        }
                        // Returns the serial object to its starting index, so the editor is not
                        // left showing the last number.
                        so.ResetSNIndex();
                    }
                    else if (dsb != null)
                    {
                        // As in the serial branch, the page's placeholder at index 0 makes way for
                        // one length per barcode step.
                        _pageTapLengths.RemoveAt(0);
                        // Like textConfigs, this list stays empty when isPrintConfig is false, so
                        // a count-only call builds no barcode jobs.
                        List<object> drawList = new List<object>();
                        for (int barcode_index = 0; barcode_index < dsb.Count; barcode_index++)
                        {
                            if (isPrintConfig)
                            {
                                // BindSnData fills Content for the current Index before it is read
                                // below.
                                dsb.Index = barcode_index;
                                dsb.BindSnData();
                                // Only the editor display is touched here. The layer reads Content
                                // and the bitmap from the object itself.
                                paintBoard.DrawArea.Invalidate();
                                // Refers to dsb itself, so Content and BarCodeBitmap belong to the
                                // Index set just above.
                                var drawdsb = dsb;
                                var barcode = new BarCodeLayerConfig();

                                barcode.LayerName = "条形码";
                                barcode.LayerNumber = 1;
                                // Content is read after BindSnData, so it holds the value for this
                                // barcode step.
                                barcode.Content = drawdsb.Content;

                                // InitBitmap must run before BarCodeBitmap is read into the layer.
                                drawdsb.InitBitmap();
                                // CODE_128 maps to code type 0 and QR_CODE to 87. Any other format
                                // takes its code from the object's GetZPLCodeType.
                                if (drawdsb.BarcodeFormat == BarcodeZXing.BarcodeFormat.CODE_128)
                                {
                                    barcode.CodeType = 0x00;
                                }
                                else if (drawdsb.BarcodeFormat == BarcodeZXing.BarcodeFormat.QR_CODE)
                                {
                                    //二维码
                                    barcode.CodeType = 87;
                                }
                                else
                                {
                                    barcode.CodeType = drawdsb.GetZPLCodeType();
                                }

                                // Code size 100, text shown, an empty supplement text and text at
                                // the bottom are the same for every barcode layer in this method.
                                barcode.CodeSize = 100;
                                barcode.IsShowText = true;
                                barcode.supplementText = "";
                                barcode.Rotat = (int)drawdsb.RotationAngle;
                                // The object's Align value is cast to the library
                                // HorizontalAlignment aliased at the top, so the two enums must
                                // keep matching numeric values.
                                barcode.Align = (HorizontalAlignment)drawdsb.Align;
                                // Unlike text layers, the barcode font size is used as stored, not
                                // divided by DPI. FontSize is nullable here, and .Value throws
                                // when it has no value, which ends the build in the catch block.
                                barcode.ContentFont = new Font(drawdsb.FontFormat.FontFamily, drawdsb.FontFormat.FontSize.Value, FontStyle.Regular);
                                barcode.Position = TextPosition.Bottom;
                                // XDimension and Width both get the bounds width over DPI.
                                // Example: bounds width 240 at DPI 8 gives 30 for each.
                                barcode.XDimension = drawdsb.Bounds.Width / config.DPI;
                                barcode.Width = drawdsb.Bounds.Width / config.DPI;
                                barcode.Height = drawdsb.Bounds.Height / config.DPI;
                                barcode.X = (int)drawdsb.X / config.DPI;
                                barcode.Y = (int)drawdsb.Y / config.DPI;
                                // Each layer gets a new five-byte array with every byte zero.
                                barcode.ExtAttr = new byte[5];
                                // Read after InitBitmap, so the layer carries the bitmap made for
                                // the current step.
                                barcode.Bitmap = drawdsb.BarCodeBitmap;
                                drawList.Add(barcode);
                                int lengt = 0;
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                {
                                    lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                }
                                else
                                {
                                    lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                }
                                _pageTapLengths.Add(lengt);
                            }
                            printCount += 1;
                        }
                        // Built the same way as the serial jobs: one PrintConfig per barcode
                        // layer, with that layer first and the shared fixed layers after it.
                        List<object> printDataList0 = new List<object>();
                        foreach (var item in drawList)
                        {
                            var data = new PrintConfig();
                            data.AssignFromObject(config);
                            printDataList0 = new List<object>();
                            printDataList0.Add(item);
                            printDataList0.AddRange(drawObjects);
                            data.Layers = printDataList0;
                            // Copies of one barcode label share one PrintConfig object, and a
                            // PageCopy of 0 leaves the label out of printDatas.
                            for (int ipage = 0; ipage < page.PageCopy; ipage++)
                            {
                                printDatas.Add(data);
                            }
                        }
                        // Returns the barcode object to its starting index after every step has
                        // been read.
                        dsb.ResetIndex();
                    }
                    else
                    {
                        // A multi-stage page prints one label per Excel row, repeated by that
                        // row's copy count.
                        if (page.IsMultiStage)
                        {
                            // The placeholder is replaced by one length per Excel row and copy
                            // further down.
                            _pageTapLengths.RemoveAt(0);
                            #region

                            // Without a copy-count column, nums stays an array of nulls sized to
                            // the row count, and each row prints once.
                            object[] nums = null;

                            if (nums == null)
                            {
                                // nums has one slot per table row, and in this path every table
                                // row from row 0 onwards is printed.
                                nums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            // Looks at the first row of every column for the copy-count header
                            // text. The column that matches supplies per-row copy counts, and if
                            // several match, the last one wins.
                            for (int x = 0; x < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; x++)
                            {
                                string columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[x].ColumnName.ToString();
                                // Reads table row 0, so a table with columns and no rows throws
                                // here and the build ends in the catch block.
                                if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                {
                                    // Field<object> returns DBNull cells as null, and the parallel
                                    // loop below turns those nulls into a count of 1.
                                    nums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();

                                }
                            }

                            // When the first value is the header text itself it is dropped, so the
                            // array holds only the data rows' counts.
                            if (nums[0] != null && nums[0].ToString() == "打印份数")
                            {
                                List<object> ss = (nums).ToList();
                                ss.RemoveAt(0);
                                nums = ss.ToArray();
                            }
                            // Empty cells, or ExcelCopy turned off, fall back to one copy per row.
                            // Each iteration writes only its own slot, so the parallel loop shares
                            // no state.
                            Parallel.For(0, nums.Length, i =>
                            {
                                // Example: with ExcelCopy off, a cell holding 5 becomes 1, so that
                                // row prints once.
                                if (nums[i] == null || !settings.ExcelCopy)
                                    nums[i] = 1;
                            });

                            // Recreated for every label in the copy loop, so this first instance
                            // only holds the name.
                            List<object> jobPrintList = new List<object>();
                            // Every table row gets labels here, starting at row 0. This
                            // current-page path has no Excel print range and no header-row
                            // insertion.
                            for (int index = 0; index < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; index++)
                            {
                                // 重绘
                                _currentPageGraphics.Clear();
                                // Cell values are converted with Convert.ToInt32. "3" prints that
                                // row three times, and 0 prints nothing for it. A value that does
                                // not convert throws, which ends the whole build through the catch
                                // below.
                                for (int num = 0; num < (nums[index] == null ? 1 : Convert.ToInt32(nums[index])); num++)
                                {
                                    // A fresh list for each label, so layers from one row or copy
                                    // never reach the next.
                                    jobPrintList = new List<object>();
                                    if (isPrintConfig)
                                    {
                                        // Every page item is checked. Only text and barcode items
                                        // marked IsBdExcel add per-row layers here, and other
                                        // items add nothing in this loop.
                                        for (int i = 0; i < page.Items.Count; i++)
                                        {
                                            var json = page.Items[i].Json;

                                            // Each item is deserialised fresh from its stored
                                            // JSON. Binding a row therefore works on a copy, not
                                            // on the object shown in the editor.
                                            var d = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                            if (d is DrawText)
                                            {
                                                var draw = (d as DrawText);
                                                if (draw.IsBdExcel)
                                                {
                                                    // Set on the deserialised copy before BindDbData or
                                                    // BindDbDataStr is called on it.
                                                    draw.RowIndex = index;
                                                    if (isOriginalImage)                                //图片处理
                                                    {
                                                        // The image path binds first and then checks
                                                        // draw.Text. The text path below checks draw.Text
                                                        // before any binding call.
                                                        draw.BindDbData(page.IncludeTitle, (int)draw.Bounds.Width);

                                                        // A bound text that is empty or only newlines skips
                                                        // this item alone. The label is still emitted with
                                                        // its other layers.
                                                        if (draw.Text.Length == 0 || draw.Text.Trim(new char[] { '\n' }).Length == 0)
                                                        {
                                                            continue;
                                                        }
                                                        //修改
                                                        page.Items[i].Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

                                                        // When isOriginalImage is true, bound text goes to
                                                        // the printer as an image layer instead of a text
                                                        // layer.
                                                        var image = new ImageLayerConfig();
                                                        image.LayerName = "图片";
                                                        image.LayerNumber = 1;

                                                        image.Rotat = (int)draw.RotationAngle;
                                                        // Size and position use the same whole-unit division
                                                        // by DPI as the other layers. Example: width 160 at
                                                        // DPI 8 gives 20.
                                                        image.Width = (int)draw.Bounds.Width / config.DPI;
                                                        image.Height = (int)draw.Bounds.Height / config.DPI;
                                                        image.X = (int)draw.X / config.DPI;
                                                        image.Y = (int)draw.Y / config.DPI;
                                                        if (draw != null)
                                                        {
                                                            // The text is rendered as an image the size of the
                                                            // whole page in dots. Example: PageWidth 100 at DPI
                                                            // 8 gives 800.
                                                            image.FileData = BuildPrintLayerImageByte(draw, config.PageWidth * config.DPI, config.PageHeight * config.DPI);
                                                        }
                                                        else
                                                        {
                                                            image.FileData = BuildPrintLayerImageByte(draw, 0, 0);
                                                        }
                                                        // The image layer joins this label's list. Text
                                                        // skipped by the emptiness check adds nothing.
                                                        jobPrintList.Add(image);
                                                    }
                                                    else
                                                    {
                                                        // draw.Text is read here before any binding call, so
                                                        // it holds whatever the deserialised JSON stored.
                                                        if (draw.Text.Length == 0 || draw.Text.Trim(new char[] { '\n' }).Length == 0)
                                                        {
                                                            continue;
                                                        }
                                                        //修改
                                                        page.Items[i].Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

                                                        var textConfig = new TextLayerConfig();
                                                        textConfig.LayerName = "文本";
                                                        textConfig.LayerNumber = 1;
                                                        // The layer content is the string returned by
                                                        // BindDbDataStr, not draw.Text.
                                                        textConfig.Content = draw.BindDbDataStr(page.IncludeTitle, (int)draw.Bounds.Width);

                                                        textConfig.Angle = (int)draw.RotationAngle;
                                                        // As with serial text, the font size is divided by
                                                        // DPI. Example: font size 64 at DPI 8 gives 8.
                                                        textConfig.ContentFont = new Font(draw.FontFormat.FontFamily, (float)draw.FontSize / config.DPI, FontStyle.Regular);
                                                        textConfig.ContentColor = Color.Black;
                                                        textConfig.X = (int)draw.X / config.DPI;
                                                        textConfig.Y = (int)draw.Y / config.DPI;
                                                        jobPrintList.Add(textConfig);
                                                    }
                                                }
                                            }
                                            else if (d is DrawBarCode)
                                            {
                                                var drawBarCode = (d as DrawBarCode);
                                                if (drawBarCode.IsBdExcel)
                                                {
                                                    // Set before the copy is written back and before
                                                    // BindDbDataStr is called on it.
                                                    drawBarCode.RowIndex = index;

                                                    //修改
                                                    page.Items[i].Json = JsonConvert.SerializeObject(drawBarCode, jsonSerializerSettings);

                                                    var barcode = new BarCodeLayerConfig();
                                                    barcode.LayerName = "条形码";
                                                    barcode.LayerNumber = 1;
                                                    // The barcode is bound with a width of 0, while the
                                                    // text layers pass their bounds width.
                                                    barcode.Content = drawBarCode.BindDbDataStr(page.IncludeTitle, 0);

                                                    // In this branch InitBitmap runs after
                                                    // BindDbDataStr. In the page-range multi-stage
                                                    // branch it runs before it.
                                                    drawBarCode.InitBitmap();
                                                    if (drawBarCode.BarcodeFormat == BarcodeZXing.BarcodeFormat.CODE_128)
                                                    {
                                                        barcode.CodeType = 0x00;
                                                    }
                                                    else if (drawBarCode.BarcodeFormat == BarcodeZXing.BarcodeFormat.QR_CODE)
                                                    {
                                                        //二维码
                                                        barcode.CodeType = 87;
                                                    }
                                                    else
                                                    {
                                                        barcode.CodeType = drawBarCode.GetZPLCodeType();
                                                    }

                                                    barcode.CodeSize = 100;
                                                    barcode.IsShowText = true;
                                                    barcode.supplementText = "";
                                                    barcode.Rotat = (int)drawBarCode.RotationAngle;
                                                    barcode.Align = (HorizontalAlignment)drawBarCode.Align;
                                                    // The barcode font size is used without division by
                                                    // DPI, and an empty FontSize makes .Value throw.
                                                    barcode.ContentFont = new Font(drawBarCode.FontFormat.FontFamily, drawBarCode.FontFormat.FontSize.Value, FontStyle.Regular);
                                                    barcode.Position = TextPosition.Bottom;
                                                    barcode.XDimension = drawBarCode.Bounds.Width / config.DPI;
                                                    barcode.Width = drawBarCode.Bounds.Width / config.DPI;
                                                    barcode.Height = drawBarCode.Bounds.Height / config.DPI;
                                                    barcode.X = (int)drawBarCode.X / config.DPI;
                                                    barcode.Y = (int)drawBarCode.Y / config.DPI;
                                                    barcode.ExtAttr = new byte[5];
                                                    barcode.Bitmap = drawBarCode.BarCodeBitmap;
                                                    jobPrintList.Add(barcode);
                                                }
                                            }
                                        }

                                        // AutoAdjustPage can resize the page per row. The page
                                        // size in config is refreshed here, before being copied
                                        // into this row's job.
                                        if (settings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                            config.PageWidth = (paperBounds.Width / config.DPI);
                                            config.PageHeight = (paperBounds.Height / config.DPI);
                                        }

                                        // Per-row layers come first and the page's fixed layers
                                        // after them. The same order is used in every Excel
                                        // branch.
                                        List<object> printDataList = new List<object>();
                                        var data = new PrintConfig();
                                        // Copied after the auto-size step above, so this label's
                                        // job carries the page size for its own row.
                                        data.AssignFromObject(config);
                                        printDataList = new List<object>();
                                        printDataList.AddRange(jobPrintList);
                                        printDataList.AddRange(drawObjects);
                                        data.Layers = printDataList;
                                        // The same PrintConfig instance is added once per page
                                        // copy, so all copies of one label share one object.
                                        for (int icopy = 0; icopy < page.PageCopy; icopy++)
                                        {
                                            printDatas.Add(data);
                                        }
                                        // Tape length for this label uses the page height when the
                                        // background is horizontal and the width otherwise,
                                        // rounded to the nearest unit. Example: 503 / 8 = 62.875,
                                        // plus 0.5 gives 63.
                                        int lengt = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                        {
                                            lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                        }
                                        else
                                        {
                                            lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(lengt);
                                    }
                                    // Counts every label, including on count-only calls where no
                                    // job or length is built.
                                    printCount += 1;
                                }
                            }


                            #endregion

                        }
                        else
                        {
                            // Reached only for a page that is not multi-stage and has neither a
                            // serial nor a barcode object. When the RFID object is not bound to
                            // Excel, this path adds no job, printCount stays 0 and the placeholder
                            // length remains.
                            if (dr != null)
                            {
                                // An RFID object bound to Excel gives one job per data row and
                                // copy. The RFID layer comes before the page's static layers.
                                if (dr.IsBdExcel)
                                {
                                    #region

                                    // The placeholder is replaced by one length per Excel row and
                                    // copy.
                                    _pageTapLengths.RemoveAt(0);
                                    object[] nums = null;

                                    if (nums == null)
                                    {
                                        // One slot per table row. Rows are processed from row 0
                                        // here, with no header insertion.
                                        nums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }
                                    for (int x = 0; x < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; x++)
                                    {
                                        string columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[x].ColumnName.ToString();
                                        // Reads table row 0, so an empty table throws and the
                                        // build ends in the catch block.
                                        if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            nums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();

                                        }
                                    }

                                    if (nums[0] != null && nums[0].ToString() == "打印份数")
                                    {
                                        List<object> ss = (nums).ToList();
                                        ss.RemoveAt(0);
                                        nums = ss.ToArray();
                                    }
                                    // Each slot is written only by its own iteration. Empty cells,
                                    // or ExcelCopy turned off, become 1.
                                    Parallel.For(0, nums.Length, i =>
                                    {
                                        if (nums[i] == null || !settings.ExcelCopy)
                                            nums[i] = 1;
                                    });

                                    List<object> jobPrintList = new List<object>();
                                    for (int index = 0; index < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; index++)
                                    {
                                        // 重绘
                                        _currentPageGraphics.Clear();
                                        // In this current-page RFID path the copy count is read at
                                        // nums[index], without the index - 1 shift used in the
                                        // page-range Excel branches.
                                        for (int num = 0; num < (nums[index] == null ? 1 : Convert.ToInt32(nums[index])); num++)
                                        {
                                            jobPrintList = new List<object>();
                                            if (isPrintConfig)
                                            {
                                                for (int i = 0; i < page.Items.Count; i++)
                                                {
                                                    var json = page.Items[i].Json;

                                                    var d = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                    // Only RFID items are turned into per-row layers
                                                    // here. Text and barcode items on the same page add
                                                    // nothing to this list.
                                                    if (d is DrawRfid)
                                                    {
                                                        var draw = (d as DrawRfid);
                                                        if (draw.IsBdExcel)
                                                        {
                                                            // Set on the deserialised copy before its content is
                                                            // checked and bound.
                                                            draw.RowIndex = index;
                                                            // An RFID whose content is empty or only newlines
                                                            // adds no RFID layer for that row, but the row's
                                                            // label job is still built.
                                                            if (draw.Content.Length == 0 || draw.Content.Trim(new char[] { '\n' }).Length == 0)
                                                            {
                                                                continue;
                                                            }
                                                            //修改
                                                            page.Items[i].Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

                                                            var rfid = new RfidLayerConfig();
                                                            rfid.LayerName = "Rfid";
                                                            rfid.LayerNumber = 1;
                                                            // The RFID content is the string returned by
                                                            // BindDbDataStr, called here without arguments.
                                                            rfid.Content = draw.BindDbDataStr();

                                                            // MaxErrNum and ReadWriteLocation are both 0 for
                                                            // every RFID layer.
                                                            rfid.MaxErrNum = 0x00;
                                                            rfid.ReadWriteLocation = 0x00;
                                                            // Block position, area and data format come from the
                                                            // RFID object found on the page (dr), not from the
                                                            // per-row copy.
                                                            rfid.StartBlock = dr.StartBlockIndex;
                                                            rfid.WArea = dr.DataBlockPosition;
                                                            rfid.WForm = dr.DataType;
                                                            jobPrintList.Add(rfid);
                                                        }
                                                    }
                                                }

                                                // Re-reads the page size after AutoAdjustPage, so
                                                // each row's job copies the size for that row.
                                                if (settings.IsAutoSize)
                                                {
                                                    paintBoard.DrawArea.AutoAdjustPage();
                                                    config.PageWidth = (paperBounds.Width / config.DPI);
                                                    config.PageHeight = (paperBounds.Height / config.DPI);
                                                }

                                                List<object> printDataList = new List<object>();
                                                var data = new PrintConfig();
                                                data.AssignFromObject(config);
                                                printDataList = new List<object>();
                                                printDataList.AddRange(jobPrintList);
                                                printDataList.AddRange(drawObjects);
                                                data.Layers = printDataList;
                                                // All copies of one row's RFID label share one
                                                // PrintConfig object.
                                                for (int icopy = 0; icopy < page.PageCopy; icopy++)
                                                {
                                                    printDatas.Add(data);
                                                }
                                                int lengt = 0;
                                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                                {
                                                    lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                                }
                                                else
                                                {
                                                    lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                                }
                                                _pageTapLengths.Add(lengt);
                                            }
                                            printCount += 1;
                                        }
                                    }
                                    #endregion
                                }
                            }
                            else
                            {
                                // The shared config becomes the job itself, carrying only the
                                // fixed layers.
                                config.Layers = drawObjects;
                                // Each pass removes index 0 and appends a fresh length. The list
                                // held only the placeholder, so it ends with one entry whatever
                                // PageCopy is, while printCount grows once per copy. Example:
                                // PageCopy 3 gives three jobs, printCount 3 and one tape length.
                                for (int ipage = 0; ipage < page.PageCopy; ipage++)
                                {
                                    printDatas.Add(config);
                                    _pageTapLengths.RemoveAt(0);
                                    int lengt = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                    {
                                        lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                    }
                                    else
                                    {
                                        lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(lengt);
                                    printCount += 1;
                                }
                            }
                        }
                    }

                }
                else
                {
                    // _IsTrue comes from the range parse. When it is false, counts and lengths are
                    // still filled below but no jobs are built.
                    var pageIndexdList = GetPrintPageRange(out _IsTrue);

                    // Lengths and counts follow page order, and a page index listed several times
                    // in the range is counted each time.
                    for (int index0 = 0; index0 < _projectVO.Pages.Count; index0++)
                    {
                        // Example: range [2, 0, 2] over three pages adds page 0 once and page 2
                        // twice, in page order 0, 2, 2, for a printCount of 3.
                        for (int sex = 0; sex < pageIndexdList.Count; sex++)
                        {
                            if (pageIndexdList[sex] == index0)
                            {
                                // Each entry is a placeholder. Pages with per-label objects later
                                // remove one entry of this value and add their own.
                                _pageTapLengths.Add(_projectVO.Pages[index0].PageLength);
                                printCount += 1;
                            }
                        }
                    }
                    // When the range parse fails, the method returns an empty job list while the
                    // count and lengths from the pre-pass stay.
                    if (_IsTrue)
                    {
                        // Jobs are built in the order the range lists its pages.
                        foreach (int pageIndex in pageIndexdList)
                        {
                            // A page listed twice in the range is loaded and built twice, and its
                            // jobs appear twice.
                            var page = _projectVO.Pages[pageIndex];

                            // The page is loaded before its bounds and layers are taken.
                            LoadPage(pageIndex);

                            // Takes the page index here, while the current-page path passes -1. It
                            // must run before paperBounds is read below.
                            CalBounds(pageIndex);
                            var config = new PrintConfig();
                            config.DPI = (int)_projectVO.DPI;
                            // Same rule as the current-page path: black-mark paper sends the mark
                            // height, and other paper types send the gap.
                            config.Gap = settings.PaperModel.PaperType == PaperType.BlackmarkCarry || settings.PaperModel.PaperType == PaperType.BlackmarkUndercarriage ?
                        settings.PaperModel.BlackMarkHigh : settings.Gap;
                            config.PaperType = settings.PaperModel.PaperType;
                            config.Density = settings.Deepness;
                            config.Speed = settings.Speed;
                            config.PageWidth = (paperBounds.Width / config.DPI);
                            config.PageHeight = (paperBounds.Height / config.DPI);
                            config.OffsetX = settings.HOffset * config.DPI + (int)(settings.PaperModel.Padding.Left * config.DPI);
                            config.OffsetY = settings.VOffset * config.DPI + (int)(settings.PaperModel.Padding.Top * config.DPI);
                            // Paper rotation is set only in the page-range path.
                            config.Rotat = settings.PaperModel.PaperDirection;
                            // Fixed layers for this page, shared by every label built from it in
                            // the branches below.
                            List<object> drawObjects = GetPrintLayers(_currentPageGraphics, config, isOriginalImage);

                            // Tested below in the order serial number, barcode, RFID, then
                            // multi-stage. Unlike the current-page path, RFID is checked before
                            // IsMultiStage here.
                            var dsb = GetDrawDrawBarCode();
                            var so = GetDrawSerialNumber();
                            var dbList = GetDBDrawObjectList();
                            var dr = GetDrawRfid();
                            if (so != null)
                            {
                                // Drops one placeholder length and count from the pre-pass. One
                                // length and count per serial step are added back below.
                                _pageTapLengths.Remove(page.PageLength);
                                // Each listing of a page in the range is handled by its own
                                // foreach pass, so each pass undoes exactly one pre-pass entry and
                                // one count.
                                printCount -= 1;
                                // The loop body runs once, with ecopy 0.
                                for (int ecopy = 0; ecopy < 1; ecopy++)
                                {
                                    List<object> textConfigs = new List<object>();
                                    // One text layer and one tape length per serial step. On a
                                    // count-only call only printCount grows.
                                    for (int sn_index = 0; sn_index < so.SNCount; sn_index++)
                                    {
                                        if (isPrintConfig)
                                        {
                                            so.SNIndex = sn_index;
                                            so.BuildText();
                                            paintBoard.DrawArea.Invalidate();
                                            var serialNumber = so;
                                            var textConfig = new TextLayerConfig();
                                            textConfig.LayerName = "文本";
                                            textConfig.LayerNumber = 1;
                                            textConfig.Content = serialNumber.SNText;
                                            textConfig.Angle = (int)serialNumber.RotationAngle;
                                            // Font size is divided by DPI, as in the current-page
                                            // serial branch.
                                            textConfig.ContentFont = new Font(serialNumber.FontFormat.FontFamily, (float)serialNumber.FontSize / config.DPI, FontStyle.Regular);
                                            textConfig.ContentColor = Color.Black;
                                            textConfig.X = (int)serialNumber.X / config.DPI;
                                            textConfig.Y = (int)serialNumber.Y / config.DPI;
                                            textConfigs.Add(textConfig);
                                            int lengt = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                            {
                                                lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            // Appended after the other pages' placeholders, so
                                            // lengths in this path do not line up with job order.
                                            _pageTapLengths.Add(lengt);
                                        }
                                        printCount += 1;
                                    }
                                    List<object> printDataList0 = new List<object>();
                                    foreach (var item in textConfigs)
                                    {
                                        var data = new PrintConfig();
                                        // Each serial step gets its own PrintConfig copied from
                                        // this page's config, including the paper rotation set in
                                        // this path.
                                        data.AssignFromObject(config);
                                        printDataList0 = new List<object>();
                                        printDataList0.Add(item);
                                        printDataList0.AddRange(drawObjects);
                                        data.Layers = printDataList0;
                                        for (int ipage = 0; ipage < page.PageCopy; ipage++)
                                        {
                                            printDatas.Add(data);
                                        }
                                    }
                                }
                                // Returns the serial object to its starting index for the editor.
                                so.ResetSNIndex();
                            }
                            else if (dsb != null)
                            {
                                // Drops one placeholder length and count from the pre-pass. One
                                // per barcode step is added back.
                                _pageTapLengths.Remove(page.PageLength);
                                // Undoes this page's single pre-pass count before one count per
                                // barcode step is added.
                                printCount -= 1;
                                List<object> drawList = new List<object>();
                                // Each step sets Index and calls BindSnData before Content and the
                                // bitmap are read.
                                for (int barcode_index = 0; barcode_index < dsb.Count; barcode_index++)
                                {
                                    if (isPrintConfig)
                                    {
                                        dsb.Index = barcode_index;
                                        dsb.BindSnData();
                                        paintBoard.DrawArea.Invalidate();
                                        var drawdsb = dsb;
                                        var barcode = new BarCodeLayerConfig();
                                        // In this branch the bitmap is built before Content is
                                        // read.
                                        drawdsb.InitBitmap();
                                        barcode.LayerName = "条形码";
                                        barcode.LayerNumber = 1;
                                        barcode.Content = drawdsb.Content;

                                        if (drawdsb.BarcodeFormat == BarcodeZXing.BarcodeFormat.CODE_128)
                                        {
                                            barcode.CodeType = 0x00;
                                        }
                                        else if (drawdsb.BarcodeFormat == BarcodeZXing.BarcodeFormat.QR_CODE)
                                        {
                                            //二维码
                                            barcode.CodeType = 87;
                                        }
                                        else
                                        {
                                            barcode.CodeType = drawdsb.GetZPLCodeType();
                                        }
                                        barcode.CodeSize = 100;
                                        barcode.IsShowText = true;
                                        barcode.supplementText = "";
                                        barcode.Rotat = (int)drawdsb.RotationAngle;
                                        barcode.Align = (HorizontalAlignment)drawdsb.Align;
                                        // The barcode font size is not divided by DPI, and .Value
                                        // throws on an empty FontSize.
                                        barcode.ContentFont = new Font(drawdsb.FontFormat.FontFamily, drawdsb.FontFormat.FontSize.Value, FontStyle.Regular);
                                        barcode.Position = TextPosition.Bottom;
                                        barcode.XDimension = drawdsb.Bounds.Width / config.DPI;
                                        barcode.Width = drawdsb.Bounds.Width / config.DPI;
                                        barcode.Height = drawdsb.Bounds.Height / config.DPI;
                                        barcode.X = (int)drawdsb.X / config.DPI;
                                        barcode.Y = (int)drawdsb.Y / config.DPI;
                                        barcode.ExtAttr = new byte[5];
                                        barcode.Bitmap = drawdsb.BarCodeBitmap;
                                        drawList.Add(barcode);
                                        int lengt = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                        {
                                            lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                        }
                                        else
                                        {
                                            lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(lengt);
                                    }
                                    printCount = printCount + 1;
                                }
                                List<object> printDataList0 = new List<object>();
                                // One job per barcode layer, repeated PageCopy times as the same
                                // object.
                                foreach (var item in drawList)
                                {
                                    var data = new PrintConfig();
                                    data.AssignFromObject(config);
                                    printDataList0 = new List<object>();
                                    printDataList0.Add(item);
                                    printDataList0.AddRange(drawObjects);
                                    data.Layers = printDataList0;
                                    for (int ipage = 0; ipage < page.PageCopy; ipage++)
                                    {
                                        printDatas.Add(data);
                                    }
                                }
                                // Returns the barcode object to its starting index for the editor.
                                dsb.ResetIndex();
                            }
                            else if (dr != null)
                            {
                                // When the RFID object is not bound to Excel, nothing is done for
                                // the page: no job is added, and its pre-pass length and count
                                // stay.
                                if (dr.IsBdExcel)
                                {
                                    // Drops this page's placeholder length and count. One per
                                    // Excel row and copy is added back below.
                                    _pageTapLengths.Remove(page.PageLength);
                                    // Undoes this page's pre-pass count. Counts are added back per
                                    // row and copy.
                                    printCount -= 1;
                                    #region

                                    // reMend is the last table row to print and nexStat the first.
                                    // Both are table indexes in which the header row is index 0.
                                    int reMend = 0;
                                    int nexStat = 1;
                                    // Set true on both branches below, so the row loop always runs
                                    // from nexStat to reMend.
                                    bool _IsBdExcelTrue = false;
                                    // Calling Trim on a null ExcelPrintRange throws, which ends
                                    // the build in the catch block.
                                    if (string.IsNullOrEmpty(settings.ExcelPrintRange.Trim()))
                                    {
                                        // Lower bound for reMend. Example: 20 valid rows print
                                        // rows 1..20, and a count of 0 still prints row 1.
                                        int reStat = 1;
                                        // With an empty range, printing covers rows 1..N. N is the
                                        // valid row count for the page when layers are built. On a
                                        // count-only call (isPrintConfig false) it is the raw
                                        // table row count. Math.Max with 1 keeps at least one row.
                                        reMend = Math.Max(isPrintConfig ? GetValidExcelRowCount(page) : CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count, reStat);
                                        _IsBdExcelTrue = true;
                                    }
                                    else
                                    {
                                        // The keys of the returned dictionary are used as row
                                        // numbers and copied out in the dictionary's enumeration
                                        // order.
                                        Dictionary<int, bool> range = GetRangeCustomDic(settings.ExcelPrintRange);

                                        int[] intList = new int[range.Count];
                                        // Only the first and last copied keys are used. An empty
                                        // dictionary makes the index read below throw, which ends
                                        // the build in the catch block.
                                        range.Keys.CopyTo(intList, 0);

                                        //查询全部数据时，不走此行(nexStat = 1)。查询指定范围内数据，开始于0(_excelRows[0]=GetRangeMaxKey[0] = 0; nexStat = 1),则需要排除首条数据也即标题行。开始于1(_excelRows[0]=GetRangeMaxKey[0] = 1; nexStat =_excelRows[0]+1=2),则不需要。
                                        nexStat = intList[0] + 1;

                                        // Example: keys 2 and 5 give nexStat 3 and reMend 6, so
                                        // rows 3..6 are printed, including the rows between the
                                        // two keys.
                                        reMend = Math.Max(intList[range.Count - 1] + 1, nexStat);    //获得打印范围导出的最大行号，与最小范围行号比较。
                                        _IsBdExcelTrue = true;
                                    }

                                    object[] nums = null;
                                    // Outside minimal mode, the table is made to start with a
                                    // header row of column names, so data begins at table row 1.
                                    if (!MultiLanguage.IsMinimal)
                                    {
                                        // NewRow returns a row with the table's columns that is
                                        // not yet in the table. It is added only by InsertAt
                                        // below.
                                        DataRow removeRow = CloudModels.ShareMemery.PrintExcel.ExcelData.NewRow();

                                        for (int x = 0; x < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; x++)
                                        {
                                            // Each cell gets its column's name. A column whose
                                            // type cannot hold that string makes this assignment
                                            // throw.
                                            removeRow[x] = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[x].ColumnName;
                                        }

                                        // Compares the first and last cells of row 0 with the new
                                        // row's cells. When both match, nothing is inserted.
                                        if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][0] == removeRow[0] && CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] == removeRow[CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])
                                        {

                                        }
                                        else
                                        {
                                            // The row goes into the shared table itself, so other
                                            // readers of that table see it until it is removed.
                                            CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(removeRow, 0);
                                            headerRowInserted = true;
                                        }
                                    }
                                    if (nums == null)
                                    {
                                        // Sized after any insertion, so it has one slot per table
                                        // row including the header.
                                        nums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }

                                    for (int x = 0; x < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; x++)
                                    {
                                        string columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[x].ColumnName.ToString();
                                        // With a header row of column names at row 0, this finds
                                        // the column whose name contains the copy-count text.
                                        if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            nums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();

                                        }
                                    }

                                    // After the header row is in place, nums[0] is the header
                                    // cell. Dropping it shifts the array so that nums[k] holds the
                                    // copy count of table row k + 1. This is why the row loop
                                    // below reads nums[index - 1].
                                    if (nums[0] != null && nums[0].ToString() == "打印份数")
                                    {
                                        List<object> ss = (nums).ToList();
                                        ss.RemoveAt(0);
                                        nums = ss.ToArray();
                                    }
                                    // Nulls, and every slot when ExcelCopy is off, become 1.
                                    Parallel.For(0, nums.Length, i =>
                                    {
                                        if (nums[i] == null || !settings.ExcelCopy)
                                            nums[i] = 1;
                                    });

                                    List<object> jobPrintList = new List<object>();
                                    // Rows run from nexStat to reMend inclusive. With an empty
                                    // range that is 1..reMend. With range keys whose first is 2
                                    // and last is 4, it is 3..5, and row 0 (the header) is never
                                    // printed.
                                    for (int index = _IsBdExcelTrue ? nexStat : 1; _IsBdExcelTrue ? index <= reMend : index < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; index++)
                                    {
                                        // 重绘
                                        _currentPageGraphics.Clear();
                                        // The index is 1-based into the table because of the
                                        // inserted header row, so the copy count comes from
                                        // nums[index - 1]. Example: table row 3 reads nums[2], the
                                        // value from the third data row.
                                        for (int num = 0; num < Convert.ToInt32(nums[index - 1]); num++)
                                        {
                                            jobPrintList = new List<object>();
                                            if (isPrintConfig)
                                            {
                                                for (int i = 0; i < page.Items.Count; i++)
                                                {
                                                    var json = page.Items[i].Json;

                                                    var d = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                    if (d is DrawRfid)
                                                    {
                                                        var draw = (d as DrawRfid);
                                                        if (draw.IsBdExcel)
                                                        {
                                                            // RowIndex is the table index here, so it counts the
                                                            // header row as 0.
                                                            draw.RowIndex = index;
                                                            // Content is checked before BindDbDataStr is called,
                                                            // so an RFID item stored with empty content is
                                                            // skipped for every row.
                                                            if (draw.Content.Length == 0 || draw.Content.Trim(new char[] { '\n' }).Length == 0)
                                                            {
                                                                continue;
                                                            }

                                                            //修改
                                                            page.Items[i].Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

                                                            var rfid = new RfidLayerConfig();
                                                            rfid.LayerName = "Rfid";
                                                            rfid.LayerNumber = 1;
                                                            // The RFID layer's content comes from BindDbDataStr
                                                            // on the copy that carries this row's index.
                                                            rfid.Content = draw.BindDbDataStr();

                                                            rfid.MaxErrNum = 0x00;
                                                            rfid.ReadWriteLocation = 0x00;
                                                            // Block position, area and data format come from the
                                                            // page's RFID object dr, as in the current-page
                                                            // branch.
                                                            rfid.StartBlock = dr.StartBlockIndex;
                                                            rfid.WArea = dr.DataBlockPosition;
                                                            rfid.WForm = dr.DataType;
                                                            jobPrintList.Add(rfid);
                                                        }
                                                    }
                                                }

                                                if (settings.IsAutoSize)
                                                {
                                                    // Resizes the page for this row before the size is
                                                    // copied into the row's job.
                                                    paintBoard.DrawArea.AutoAdjustPage();
                                                    config.PageWidth = (paperBounds.Width / config.DPI);
                                                    config.PageHeight = (paperBounds.Height / config.DPI);
                                                }

                                                List<object> printDataList = new List<object>();
                                                var data = new PrintConfig();
                                                data.AssignFromObject(config);
                                                printDataList = new List<object>();
                                                printDataList.AddRange(jobPrintList);
                                                printDataList.AddRange(drawObjects);
                                                data.Layers = printDataList;
                                                // All copies of one row's label share one
                                                // PrintConfig object.
                                                for (int icopy = 0; icopy < page.PageCopy; icopy++)
                                                {
                                                    printDatas.Add(data);
                                                }
                                                int lengt = 0;
                                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                                {
                                                    lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                                }
                                                else
                                                {
                                                    lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                                }
                                                _pageTapLengths.Add(lengt);
                                            }
                                            printCount += 1;
                                        }
                                    }
                                    // Restores the shared Excel table by removing its first row,
                                    // the header row this block found or inserted at 776. Outside
                                    // minimal mode this must run once for every insert check
                                    // above.
                                    if (!MultiLanguage.IsMinimal) CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                    // Cleared after the removal, so the finally block does not
                                    // remove a second row.
                                    headerRowInserted = false;

                                    #endregion
                                }
                            }
                            else if (page.IsMultiStage)
                            {
                                // Drops this page's placeholder length and count. One per Excel
                                // row and copy is added back below.
                                _pageTapLengths.Remove(page.PageLength);
                                // Undoes this page's pre-pass count. One is added per row and copy
                                // below.
                                printCount -= 1;
                                #region

                                int reMend = 0;
                                int nexStat = 1;
                                bool _IsBdExcelTrue = false;
                                // Same range handling as the RFID branch. An empty range prints
                                // rows 1..N, and a null range makes Trim throw.
                                if (string.IsNullOrEmpty(settings.ExcelPrintRange.Trim()))
                                {
                                    int reStat = 1;
                                    reMend = Math.Max(isPrintConfig ? GetValidExcelRowCount(page) : CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count, reStat);
                                    _IsBdExcelTrue = true;
                                }
                                else
                                {
                                    // Range text is turned into row-number keys, and only the
                                    // first and last are used as bounds.
                                    Dictionary<int, bool> range = GetRangeCustomDic(settings.ExcelPrintRange);

                                    int[] intList = new int[range.Count];
                                    range.Keys.CopyTo(intList, 0);

                                    //查询全部数据时，不走此行(nexStat = 1)。查询指定范围内数据，开始于0(_excelRows[0]=GetRangeMaxKey[0] = 0; nexStat = 1),则需要排除首条数据也即标题行。开始于1(_excelRows[0]=GetRangeMaxKey[0] = 1; nexStat =_excelRows[0]+1=2),则不需要。
                                    nexStat = intList[0] + 1;

                                    // Example: keys 0 and 3 give nexStat 1 and reMend 4, so table
                                    // rows 1..4 print and the header row is left out.
                                    reMend = Math.Max(intList[range.Count - 1] + 1, nexStat);    //获得打印范围导出的最大行号，与最小范围行号比较。
                                    _IsBdExcelTrue = true;
                                }

                                object[] nums = null;
                                // Outside minimal mode, a header row of column names is placed at
                                // table row 0 unless row 0 already matches it.
                                if (!MultiLanguage.IsMinimal)
                                {
                                    DataRow removeRow = CloudModels.ShareMemery.PrintExcel.ExcelData.NewRow();

                                    for (int x = 0; x < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; x++)
                                    {
                                        removeRow[x] = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[x].ColumnName;
                                    }

                                    if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][0] == removeRow[0] && CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count - 1] == removeRow[CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count - 1])
                                    {

                                    }
                                    else
                                    {
                                        // Inserted into the shared table, so the removal after the
                                        // row loop or in the finally block must run to restore it.
                                        CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(removeRow, 0);
                                        headerRowInserted = true;
                                    }
                                }
                                if (nums == null)
                                {
                                    // Sized after any insertion, so it counts the header row as
                                    // well.
                                    nums = new object[CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                }

                                for (int x = 0; x < CloudModels.ShareMemery.PrintExcel.ExcelData.Columns.Count; x++)
                                {
                                    string columnName = CloudModels.ShareMemery.PrintExcel.ExcelData.Columns[x].ColumnName.ToString();
                                    // With the header row in place, row 0 holds column names, so
                                    // the copy-count column is found by its name.
                                    if (CloudModels.ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                    {
                                        nums = CloudModels.ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();

                                    }
                                }

                                if (nums[0] != null && nums[0].ToString() == "打印份数")
                                {
                                    List<object> ss = (nums).ToList();
                                    ss.RemoveAt(0);
                                    nums = ss.ToArray();
                                }
                                Parallel.For(0, nums.Length, i =>
                                {
                                    // Each slot is written only by its own iteration. Empty cells,
                                    // or ExcelCopy off, become 1.
                                    if (nums[i] == null || !settings.ExcelCopy)
                                        nums[i] = 1;
                                });

                                List<object> jobPrintList = new List<object>();
                                // Same inclusive row bounds as the RFID branch. Index 0 is the
                                // header row and is never printed.
                                for (int index = _IsBdExcelTrue ? nexStat : 1; _IsBdExcelTrue ? index <= reMend : index < CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.Count; index++)
                                {
                                    // 重绘
                                    _currentPageGraphics.Clear();
                                    // nums[index - 1] pairs each table row with its copy count,
                                    // which is shifted by the removed header cell.
                                    for (int num = 0; num < Convert.ToInt32(nums[index - 1]); num++)
                                    {
                                        // A new list per label, so layers of one row or copy do
                                        // not carry into the next.
                                        jobPrintList = new List<object>();
                                        if (isPrintConfig)
                                        {
                                            for (int i = 0; i < page.Items.Count; i++)
                                            {
                                                var json = page.Items[i].Json;

                                                // Each item is deserialised afresh for every row and
                                                // copy, so binding works on a copy, not the editor's
                                                // object.
                                                var d = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                                                if (d is DrawText)
                                                {
                                                    var draw = (d as DrawText);
                                                    if (draw.IsBdExcel)
                                                    {
                                                        // The table index, counting the header row as 0, is
                                                        // what the bound text reads.
                                                        draw.RowIndex = index;
                                                        if (isOriginalImage)                                //图片处理
                                                        {
                                                            // In the image path the text is bound first and then
                                                            // checked for emptiness.
                                                            draw.BindDbData(page.IncludeTitle, (int)draw.Bounds.Width);

                                                            if (draw.Text.Length == 0 || draw.Text.Trim(new char[] { '\n' }).Length == 0)
                                                            {
                                                                continue;
                                                            }
                                                            //修改
                                                            page.Items[i].Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

                                                            var image = new ImageLayerConfig();
                                                            image.LayerName = "图片";
                                                            image.LayerNumber = 1;

                                                            image.Rotat = (int)draw.RotationAngle;
                                                            image.Width = (int)draw.Bounds.Width / config.DPI;
                                                            image.Height = (int)draw.Bounds.Height / config.DPI;
                                                            image.X = (int)draw.X / config.DPI;
                                                            image.Y = (int)draw.Y / config.DPI;
                                                            if (draw != null)
                                                            {
                                                                // Renders the bound text as an image the size of the
                                                                // whole page in dots, as in the current-page branch.
                                                                image.FileData = BuildPrintLayerImageByte(draw, config.PageWidth * config.DPI, config.PageHeight * config.DPI);
                                                            }
                                                            else
                                                            {
                                                                image.FileData = BuildPrintLayerImageByte(draw, 0, 0);
                                                            }
                                                            jobPrintList.Add(image);
                                                        }
                                                        else
                                                        {
                                                            // In the text path draw.Text is checked before
                                                            // BindDbDataStr, so it reflects the stored JSON.
                                                            if (draw.Text.Length == 0 || draw.Text.Trim(new char[] { '\n' }).Length == 0)
                                                            {
                                                                continue;
                                                            }
                                                            //修改
                                                            page.Items[i].Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

                                                            var textConfig = new TextLayerConfig();
                                                            textConfig.LayerName = "文本";
                                                            textConfig.LayerNumber = 1;
                                                            // The layer content is the string returned by
                                                            // BindDbDataStr, bound with the item's bounds width.
                                                            textConfig.Content = draw.BindDbDataStr(page.IncludeTitle, (int)draw.Bounds.Width);

                                                            textConfig.Angle = (int)draw.RotationAngle;
                                                            textConfig.ContentFont = new Font(draw.FontFormat.FontFamily, (float)draw.FontSize / config.DPI, FontStyle.Regular);
                                                            textConfig.ContentColor = Color.Black;
                                                            textConfig.X = (int)draw.X / config.DPI;
                                                            textConfig.Y = (int)draw.Y / config.DPI;
                                                            jobPrintList.Add(textConfig);
                                                        }
                                                    }
                                                }
                                                else if (d is DrawBarCode)
                                                {
                                                    var drawBarCode = (d as DrawBarCode);
                                                    if (drawBarCode.IsBdExcel)
                                                    {
                                                        // Set before the copy is written back, so the stored
                                                        // JSON carries this row's index.
                                                        drawBarCode.RowIndex = index;

                                                        //修改
                                                        page.Items[i].Json = JsonConvert.SerializeObject(drawBarCode, jsonSerializerSettings);

                                                        var barcode = new BarCodeLayerConfig();
                                                        // Here the bitmap is built before BindDbDataStr, the
                                                        // reverse of the current-page multi-stage branch.
                                                        drawBarCode.InitBitmap();
                                                        barcode.LayerName = "条形码";
                                                        barcode.LayerNumber = 1;
                                                        // Bound with width 0, while text layers pass their
                                                        // bounds width.
                                                        barcode.Content = drawBarCode.BindDbDataStr(page.IncludeTitle, 0);

                                                        if (drawBarCode.BarcodeFormat == BarcodeZXing.BarcodeFormat.CODE_128)
                                                        {
                                                            barcode.CodeType = 0x00;
                                                        }
                                                        else if (drawBarCode.BarcodeFormat == BarcodeZXing.BarcodeFormat.QR_CODE)
                                                        {
                                                            //二维码
                                                            barcode.CodeType = 87;
                                                        }
                                                        else
                                                        {
                                                            barcode.CodeType = drawBarCode.GetZPLCodeType();
                                                        }

                                                        barcode.CodeSize = 100;
                                                        barcode.IsShowText = true;
                                                        barcode.supplementText = "";
                                                        barcode.Rotat = (int)drawBarCode.RotationAngle;
                                                        barcode.Align = (HorizontalAlignment)drawBarCode.Align;
                                                        // The barcode font size is used undivided, and
                                                        // .Value throws on an empty FontSize.
                                                        barcode.ContentFont = new Font(drawBarCode.FontFormat.FontFamily, drawBarCode.FontFormat.FontSize.Value, FontStyle.Regular);
                                                        barcode.Position = TextPosition.Bottom;
                                                        barcode.XDimension = drawBarCode.Bounds.Width / config.DPI;
                                                        barcode.Width = drawBarCode.Bounds.Width / config.DPI;
                                                        barcode.Height = drawBarCode.Bounds.Height / config.DPI;
                                                        barcode.X = (int)drawBarCode.X / config.DPI;
                                                        barcode.Y = (int)drawBarCode.Y / config.DPI;
                                                        barcode.ExtAttr = new byte[5];
                                                        barcode.Bitmap = drawBarCode.BarCodeBitmap;
                                                        jobPrintList.Add(barcode);
                                                    }
                                                }
                                            }

                                            if (settings.IsAutoSize)
                                            {
                                                // The page size is refreshed per row before this
                                                // row's job copies config.
                                                paintBoard.DrawArea.AutoAdjustPage();
                                                config.PageWidth = (paperBounds.Width / config.DPI);
                                                config.PageHeight = (paperBounds.Height / config.DPI);
                                            }

                                            List<object> printDataList = new List<object>();
                                            var data = new PrintConfig();
                                            data.AssignFromObject(config);
                                            printDataList = new List<object>();
                                            printDataList.AddRange(jobPrintList);
                                            printDataList.AddRange(drawObjects);
                                            // Per-row layers first, then the page's fixed layers.
                                            data.Layers = printDataList;
                                            for (int icopy = 0; icopy < page.PageCopy; icopy++)
                                            {
                                                printDatas.Add(data);
                                            }
                                            int lengt = 0;
                                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Horizontal)
                                            {
                                                lengt = (int)(paperBounds.Height / _projectVO.DPI + 0.5f);
                                            }
                                            else
                                            {
                                                lengt = (int)(paperBounds.Width / _projectVO.DPI + 0.5f);
                                            }
                                            // One tape length per label, from height or width by
                                            // orientation, rounded half up.
                                            _pageTapLengths.Add(lengt);
                                        }
                                        printCount += 1;
                                    }
                                }
                                // Removes table row 0, the header row this branch found or
                                // inserted, to restore the shared table.
                                if (!MultiLanguage.IsMinimal) CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                // Cleared so the finally block does not remove a second row.
                                headerRowInserted = false;

                                #endregion
                            }
                            else
                            {
                                // A plain page has no per-label layers. The same config goes out
                                // once per page copy, and its pre-pass length stays.
                                config.Layers = drawObjects;
                                // Copies share the one config object, and its pre-pass length and
                                // count stay as they are.
                                for (int ipage = 0; ipage < page.PageCopy; ipage++)
                                {
                                    printDatas.Add(config);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
                // Any failure lands here, including a copy-count cell that does not convert, an
                // empty table or a bad range. Jobs already in printDatas are kept and returned.
                _IsTrue = false;
            }
            finally
            {
                // Forces a collection after building many bitmaps and fonts.
                GC.Collect();
                // Lowered on every exit, success or failure, after being raised at the start of
                // the try block.
                CloudModels.ShareMemery.PreviewFlag = false;
                // Removes a header row still left by a branch that threw, so the shared table is
                // put back.
                if (headerRowInserted) CloudModels.ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
            }

            // The list may hold the same PrintConfig several times, so a caller that changes one
            // entry changes every copy of that label.
            return printDatas;
        }
    }
}
