using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows.Forms;
using ExcelDataReader;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Newtonsoft.Json;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;


namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {

        #region 根据预览构建出打印内容,主要用于工业版


        /// <summary>
        /// Builds one PrintConfig per physical label. A page range of "#" means the opened page
        /// only; anything else uses the pages from GetPrintPageRange. printCount returns the label
        /// total and _pageTapLengths the tape length per label. With isPrintConfig false the loops
        /// still run and count, but serial, barcode and sheet-bound labels add no jobs or lengths.
        /// Any exception ends the build, and the jobs added so far are returned with _IsTrue false.
        /// </summary>
        public List<PrintConfig> BuildPrintCmdList(out bool _IsTrue, out int printCount, bool isPrintConfig = true)
        {
            _IsTrue = true;

            printCount = 0;

            // A FontSizeDpiBasis of 192 gives a factor of 2.
            if (_projectVO != null)
            {
                //保存下字体显示时的DPI补偿调试参数，用于打印缩放，与CommonUtil.SizeFADPI共用
                CommonUtil.FontSizeDpiCompensation = _projectVO.FontSizeDpiBasis / 96f;
            }

            List<PrintConfig> printConfigList = new List<PrintConfig>();
            // Set while a multi-stage page's inserted header row is in the shared sheet, so that
            // finally takes it out again when a row throws.
            bool headerRowInserted = false;

            try
            {
                // This stays true for the whole build and is cleared in finally.
                ShareMemery.PreviewFlag = true;
                // This list holds one entry per printed label, filled by the branches below.
                _pageTapLengths.Clear();

                PrintSettingsVO settings = PrintSettingsForm.CurrentSettings;
                string pageRange = settings.PageRange;
                if (pageRange.Equals("#"))// 默认
                {
                    _pageIndex = _projectVO.OpenedPageIndex; //设置当前页
                    PageVO page = _projectVO.Pages[_pageIndex];
                    // This is a placeholder length for the page. Most branches below replace it or
                    // remove it and add exact lengths.
                    _pageTapLengths.Add(page.PageLength);
                    LoadPage(false);
                    //背景的序列号打印对象
                    DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                    //判断序列号是否存在并且是元素打印
                    if (drawSerialNumber is { IsElementPrint: true }) drawSerialNumber = null;
                    //背景条形码
                    DrawBarCode drawBarCode = GetDrawBarCode();
                    //RFID
                    DrawRfid drawRfid = GetDrawRfid();

                    CalBounds();

                    PrintConfig cmdCommand = new PrintConfig();
                    cmdCommand.DPIX = DPI;
                    cmdCommand.DPIY = DPI;
                    // For PINGYAO or HEIGAO paper, Gap carries BlackMarkHigh instead of
                    // settings.Gap.
                    cmdCommand.Gap = settings.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.PINGYAO || settings.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.HEIGAO ? settings.PaperModel.BlackMarkHigh : settings.Gap;
                    cmdCommand.PaperType = settings.PaperModel.PaperType;
                    cmdCommand.RIBBONNO = settings.RIBBONType;
                    cmdCommand.Density = settings.Deepness;
                    cmdCommand.CutType = (int)settings.CutType;
                    cmdCommand.Speed = settings.Speed;
                    // Page size is paperBounds divided by DPI, without rounding: 472 / 8 gives 59.
                    // PeelType and Rotat are not assigned on this path; the range path sets both.
                    cmdCommand.PageWidth = paperBounds.Width / cmdCommand.DPIX;
                    cmdCommand.PageHeight = paperBounds.Height / cmdCommand.DPIY;
                    cmdCommand.OffsetX = settings.HOffset;
                    cmdCommand.OffsetY = settings.VOffset;

                    // Static layers are built once per page and shared by reference in every job's
                    // layer list. Only the variable layer in front of them differs.
                    List<object> layers = GetPrintLayers(_currentPageGraphics, cmdCommand);
                    //处理序列号的情况;循环打印序列号份数

                    if (drawSerialNumber != null)
                    {
                        // The placeholder is dropped; one length per serial label follows.
                        _pageTapLengths.RemoveAt(0);

                        List<object> snLayer = new List<object>();

                        int snCount = drawSerialNumber.SNCount;
                        for (int snIndex = 0; snIndex < snCount; snIndex++)
                        {
                            if (isPrintConfig)
                            {
                                // The same serial object is reused, so SNIndex is set and
                                // BuildText run before the image is rendered for that index.
                                drawSerialNumber.SNIndex = snIndex;
                                drawSerialNumber.BuildText();
                                var serialNumber = drawSerialNumber;
                                ImageLayerConfig image = new ImageLayerConfig();
                                image.LayerName = "图片";
                                image.LayerNumber = 1;
                                image.Rotat = (int)serialNumber.RotationAngle;
                                image.Width = serialNumber.Bounds.Width / cmdCommand.DPIX;
                                image.Height = serialNumber.Bounds.Height / cmdCommand.DPIY;
                                image.X = serialNumber.X / cmdCommand.DPIX;
                                image.Y = serialNumber.Y / cmdCommand.DPIY;
                                image.ReverseColor = serialNumber.ReverseColor;
                                if (serialNumber != null)
                                {
                                    // The image is rendered on a canvas the size of the page in
                                    // pixels: a PageWidth of 59 at DPI 8 gives 472.
                                    image.FileData = BuildPrintLayerImageByte(serialNumber, (int)(cmdCommand.PageWidth * cmdCommand.DPIX), (int)(cmdCommand.PageHeight * cmdCommand.DPIY));
                                }
                                else
                                    image.FileData = BuildPrintLayerImageByte(serialNumber, 0, 0);

                                snLayer.Add(image);
                                var tempHeight = 0;
                                // Tape length per label is Height in landscape and Width
                                // otherwise, divided by DPI and rounded half up: 476 / 8 = 59.5
                                // becomes 60.
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                {
                                    tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                }
                                else
                                {
                                    tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                }
                                _pageTapLengths.Add(tempHeight);
                            }
                            // printCount grows by PageCopy per serial even when isPrintConfig is
                            // false and no layers are built.
                            printCount += page.PageCopy;

                        }

                        List<object> snlayers = new List<object>();
                        foreach (var op in snLayer)
                        {
                            PrintConfig cmdCmd = new PrintConfig();
                            // Each serial gets its own PrintConfig copied from cmdCommand, so
                            // their Layers differ. Its PageCopy repeats share one instance, so
                            // changing one changes them all.
                            cmdCmd.AssignFromObject(cmdCommand);
                            snlayers = new List<object>();
                            snlayers.Add(op);
                            snlayers.AddRange(layers);
                            cmdCmd.Layers = snlayers;
                            // Each serial index is repeated PageCopy times in a row, and all
                            // repeats are the same PrintConfig instance. With SNCount 3 and
                            // PageCopy 2 the list holds 6 entries while _pageTapLengths gains only
                            // 3 lengths.
                            for (int i = 0; i < page.PageCopy; i++)
                            {
                                printConfigList.Add(cmdCmd);
                            }
                        }

                        // This returns the shared serial object to its starting index after the
                        // last label.
                        drawSerialNumber.ResetSNIndex();
                    }
                    else if (drawBarCode != null)
                    {
                        _pageTapLengths.RemoveAt(0);
                        List<object> barCodeLayer = new List<object>();
                        for (int snIndex = 0; snIndex < drawBarCode.Count; snIndex++)
                        {
                            if (isPrintConfig)
                            {
                                // Index and BindSnData set the content; InitBitmap runs after that
                                // and before BarCodeBitmap is taken.
                                drawBarCode.Index = snIndex;
                                drawBarCode.BindSnData();
                                var bar = drawBarCode;
                                BarCodeLayerConfig barcode = new BarCodeLayerConfig();
                                barcode.LayerName = "条形码";
                                barcode.LayerNumber = 1;
                                barcode.Content = bar.Content;

                                bar.InitBitmap();
                                // Code128 and QRCode map to fixed codes; every other format takes
                                // its code from GetZPLCodeType.
                                if (bar.BarcodeFormat == ZXing.BarcodeFormat.CODE_128)
                                {
                                    barcode.CodeType = 0;
                                }
                                else if (bar.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
                                {
                                    barcode.CodeType = 87;
                                }
                                else
                                {
                                    barcode.CodeType = bar.GetZPLCodeType();
                                }
                                barcode.CodeSize = 100;
                                barcode.IsShowText = !bar.BarcodeOptions.PureBarcode;
                                barcode.supplementText = "";
                                barcode.Rotat = (int)bar.RotationAngle;
                                barcode.Align = bar.Align;
                                // The printer font size is 0.8 of DefaultFontSize times CharSize:
                                // 10 × 1.5 gives 12.
                                barcode.ContentFont = new System.Drawing.Font(bar.FontFormat.FontFamily, bar.DefaultFontSize * bar.CharSize * 0.8f, System.Drawing.FontStyle.Regular);
                                barcode.Position = TextPosition.Center;
                                barcode.XDimension = bar.ModuleWidth;
                                barcode.Width = bar.Bounds.Width / cmdCommand.DPIX;
                                barcode.Height = bar.Bounds.Height / cmdCommand.DPIY;

                                barcode.X = bar.X / cmdCommand.DPIX;
                                barcode.Y = bar.Y / cmdCommand.DPIY;

                                // Every barcode layer gets five zeroed extension bytes.
                                barcode.ExtAttr = new byte[5];
                                barcode.Bitmap = bar.BarCodeBitmap;
                                ApplyElementVariable(barcode, bar.VarElement);

                                barCodeLayer.Add(barcode);

                                var tempHeight = 0;
                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                {
                                    tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                }
                                else
                                {
                                    tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                }
                                _pageTapLengths.Add(tempHeight);
                            }
                            // printCount grows by PageCopy per barcode index, while only one
                            // length is added per index.
                            printCount += page.PageCopy;
                        }
                        List<object> barlayers = new List<object>();
                        foreach (var bar in barCodeLayer)
                        {
                            PrintConfig cmdCmd = new PrintConfig();
                            cmdCmd.AssignFromObject(cmdCommand);
                            barlayers = new List<object>();
                            barlayers.Add(bar);
                            barlayers.AddRange(layers);
                            cmdCmd.Layers = barlayers;
                            // Each barcode index is repeated PageCopy times in a row, using one
                            // instance.
                            for (int i = 0; i < page.PageCopy; i++)
                            {
                                printConfigList.Add(cmdCmd);
                            }
                        }
                        // This returns the shared barcode object to its starting index.
                        drawBarCode.ResetIndex();
                    }
                    else if (page.IsMultiStage && HasMultiStageExcelData() == false)
                    {
                        // A multi-stage page without sheet data prints like a plain page.
                        cmdCommand.Layers = layers;
                        for (int i = 0; i < page.PageCopy; i++)
                        {
                            printConfigList.Add(cmdCommand);
                            // Each copy swaps the single length entry rather than adding one, so
                            // _pageTapLengths ends with one computed length however many copies
                            // there are. With PageCopy 0, the page's PageLength stays.
                            _pageTapLengths.RemoveAt(0);
                            var tempHeight = 0;
                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                            {
                                tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                            }
                            else
                            {
                                tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                            }
                            _pageTapLengths.Add(tempHeight);
                            printCount += 1;
                        }
                    }
                    else if (page.IsMultiStage)
                    {
                        _pageTapLengths.RemoveAt(0);
                        //读取excel数据
                        object[] rowCopies = null;
                        if (rowCopies == null)
                        {
                            rowCopies = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }
                        // This scans row 0 of every column for a cell containing the header text,
                        // and the last matching column wins. With no match rowCopies stays all null,
                        // so every row prints once. An empty sheet throws here or at the header
                        // check below.
                        for (var i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; ++i)
                        {
                            string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                            {
                                rowCopies = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                            }
                        }
                        // When row 0 holds exactly the header text, its entry is removed. That
                        // shifts every count down one index, so the array becomes one shorter than
                        // Rows.Count.
                        if (rowCopies[0]?.ToString() == "打印份数")
                        {
                            var copyList = rowCopies.ToList();
                            copyList.RemoveAt(0);
                            rowCopies = copyList.ToArray();
                        }
                        // Each iteration writes only its own slot, so the parallel loop has no
                        // write conflicts. A null count, or ExcelCopy turned off, becomes 1.
                        Parallel.For(0, rowCopies.Length, i =>
                        {
                            if (rowCopies[i] == null || settings.ExcelCopy == false)
                                rowCopies[i] = 1;
                        });

                        List<object> boundLayers = new List<object>();
                        for (int excelRowIndex = 0; excelRowIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; excelRowIndex++)
                        {
                            _currentPageGraphics.Clear();


                            // The count is converted on every check of the condition. A value
                            // Convert.ToInt32 cannot convert throws and ends the build; zero or a
                            // negative count skips the row.
                            int countOffset = ShareMemery.PrintExcel.ExcelData.Rows.Count - rowCopies.Length;
                            for (int prints = 0; prints < (excelRowIndex < countOffset || rowCopies[excelRowIndex - countOffset] == null ? 1 : Convert.ToInt32(rowCopies[excelRowIndex - countOffset])); prints++)
                            {
                                boundLayers = new List<object>();
                                if (isPrintConfig)
                                {
                                    //多阶段处理
                                    for (int itemIndex = 0; itemIndex < page.Items.Count; itemIndex++)
                                    {
                                        string json = page.Items[itemIndex].Json;
                                        // The type checks below only match when
                                        // jsonSerializerSettings restores the concrete draw
                                        // classes from the stored JSON. Each row copy works on a
                                        // freshly deserialized object.
                                        var obj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                                        if (obj is DrawText)
                                        {
                                            DrawText drawText = obj as DrawText;
                                            if (drawText.IsBdExcel)
                                            {
                                                // RowIndex is set before the JSON is written back.
                                                // An item whose Text is empty or only newlines is
                                                // skipped and its stored JSON stays as it was.
                                                drawText.RowIndex = excelRowIndex;
                                                if (drawText.Text.Length == 0 || drawText.Text.Trim('\n').Length == 0)
                                                {
                                                    continue;
                                                }

                                                // The row-bound item is written back into
                                                // page.Items, so after the build each bound item
                                                // keeps the last row it was built for.
                                                page.Items[itemIndex].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                TextLayerConfig text = new TextLayerConfig();
                                                text.LayerName = "文本";
                                                text.LayerNumber = 1;
                                                text.Content = drawText.BindDbDataStr(page.IncludeTitle, (int)drawText.Bounds.Width);
                                                text.Angle = (int)drawText.RotationAngle;
                                                text.FontName = drawText.FontFormat.FontName;
                                                text.FontSize = drawText.FontSize;
                                                text.FontStyle = 0;
                                                text.ContentColor = System.Drawing.Color.Black;
                                                ApplyElementVariable(text, drawText.VarElement);
                                                text.X = drawText.X / cmdCommand.DPIX;
                                                text.IsVerticalText = false;
                                                text.Y = drawText.Y / cmdCommand.DPIY;
                                                boundLayers.Add(text);
                                            }
                                        }
                                        else if (obj is DrawBarCode)
                                        {
                                            DrawBarCode drawText = obj as DrawBarCode;
                                            if (drawText.IsBdExcel)
                                            {
                                                drawText.RowIndex = excelRowIndex;
                                                page.Items[itemIndex].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                BarCodeLayerConfig barcode = new BarCodeLayerConfig();
                                                barcode.LayerName = "条形码";
                                                barcode.LayerNumber = 1;
                                                barcode.Content = drawText.BindDbDataStr(page.IncludeTitle, 0);
                                                drawText.InitBitmap();
                                                if (drawText.BarcodeFormat == ZXing.BarcodeFormat.CODE_128)
                                                {
                                                    barcode.CodeType = 0;
                                                }
                                                else if (drawText.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
                                                {
                                                    barcode.CodeType = 87;
                                                }
                                                else
                                                {
                                                    barcode.CodeType = drawText.GetZPLCodeType();
                                                }
                                                barcode.CodeSize = 100;
                                                barcode.IsShowText = !drawText.BarcodeOptions.PureBarcode;
                                                barcode.supplementText = "";
                                                barcode.Rotat = (int)drawText.RotationAngle;
                                                barcode.Align = drawText.Align;
                                                barcode.ContentFont = new System.Drawing.Font(drawText.FontFormat.FontFamily, drawText.DefaultFontSize * drawText.CharSize * 0.8f, System.Drawing.FontStyle.Regular);
                                                barcode.Position = TextPosition.Center;
                                                ApplyElementVariable(barcode, drawText.VarElement);
                                                barcode.XDimension = drawText.ModuleWidth;
                                                barcode.Width = drawText.Bounds.Width / cmdCommand.DPIX;
                                                barcode.Height = drawText.Bounds.Height / cmdCommand.DPIY;
                                                barcode.X = drawText.X / cmdCommand.DPIX;
                                                barcode.Y = drawText.Y / cmdCommand.DPIY;
                                                barcode.ExtAttr = new byte[5];
                                                barcode.Bitmap = drawText.BarCodeBitmap;

                                                boundLayers.Add(barcode);
                                            }
                                        }
                                    }

                                    //文本内容结束

                                    if (settings.IsAutoSize)
                                    {
                                        // The page is resized to its content and cmdCommand itself
                                        // is updated, so the copy below and all later rows carry
                                        // the new size. The cast drops the fraction: 475 / 8 gives
                                        // 59, not 59.375.
                                        paintBoard.DrawArea.AutoAdjustPage();
                                        cmdCommand.PageWidth = (int)(paperBounds.Width / cmdCommand.DPIX);
                                        cmdCommand.PageHeight = (int)(paperBounds.Height / cmdCommand.DPIY);
                                    }
                                    var rowLayers = new List<object>();
                                    PrintConfig cmdCmd = new PrintConfig();
                                    // A fresh PrintConfig per row copy gets its own Layers list,
                                    // with the bound layers first and the shared static layers
                                    // after them.
                                    cmdCmd.AssignFromObject(cmdCommand);

                                    rowLayers = new List<object>();
                                    rowLayers.AddRange(boundLayers);
                                    rowLayers.AddRange(layers);
                                    cmdCmd.Layers = rowLayers;
                                    // All PageCopy entries are one instance. Only one tape length
                                    // and one printCount step are added per row copy: PageCopy 3
                                    // over 2 rows gives 6 entries, 2 lengths and a printCount of
                                    // 2.
                                    for (int i = 0; i < page.PageCopy; i++)
                                    {
                                        printConfigList.Add(cmdCmd);
                                    }


                                    var tempHeight = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                    {
                                        tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                    }
                                    else
                                    {
                                        tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(tempHeight);
                                }
                                printCount += 1;
                            }
                        }
                    }
                    else if (drawRfid != null)
                    {
                        // On this path RFID is tested after both multi-stage branches, so a
                        // multi-stage page never reaches it. An RFID that is not bound to sheet
                        // data, or a sheet with no data, adds no jobs and leaves the PageLength
                        // placeholder in _pageTapLengths.
                        if (drawRfid.IsBdExcel && HasMultiStageExcelData())
                        {
                            _pageTapLengths.RemoveAt(0);
                            //读取excel数据
                            object[] rowCopies = null;
                            // Copy counts are read the same way as in the multi-stage branch
                            // above.
                            if (rowCopies == null)
                            {
                                rowCopies = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            for (var i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; ++i)
                            {
                                string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                {
                                    rowCopies = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                }
                            }
                            if (rowCopies[0]?.ToString() == "打印份数")
                            {
                                var copyList = rowCopies.ToList();
                                copyList.RemoveAt(0);
                                rowCopies = copyList.ToArray();
                            }
                            Parallel.For(0, rowCopies.Length, i =>
                            {
                                if (rowCopies[i] == null || settings.ExcelCopy == false)
                                    rowCopies[i] = 1;
                            });
                            List<object> boundLayers = new List<object>();
                            for (int excelRowIndex = 0; excelRowIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; excelRowIndex++)
                            {
                                _currentPageGraphics.Clear();

                                int countOffset = ShareMemery.PrintExcel.ExcelData.Rows.Count - rowCopies.Length;
                                for (int prints = 0; prints < (excelRowIndex < countOffset || rowCopies[excelRowIndex - countOffset] == null ? 1 : Convert.ToInt32(rowCopies[excelRowIndex - countOffset])); prints++)
                                {
                                    boundLayers = new List<object>();
                                    if (isPrintConfig)
                                    {
                                        //多阶段处理
                                        for (int itemIndex = 0; itemIndex < page.Items.Count; itemIndex++)
                                        {
                                            string json = page.Items[itemIndex].Json;
                                            var obj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                                            if (obj is DrawRfid)
                                            {
                                                DrawRfid drawText = obj as DrawRfid;
                                                if (drawText.IsBdExcel)
                                                {
                                                    drawText.RowIndex = excelRowIndex;
                                                    if (drawText.Content.Length == 0 || drawText.Content.Trim('\n').Length == 0)
                                                    {
                                                        continue;
                                                    }

                                                    page.Items[itemIndex].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                    RfidLayerConfig rfid = new RfidLayerConfig();
                                                    rfid.LayerName = "Rfid";
                                                    rfid.LayerNumber = 1;
                                                    rfid.Content = drawText.BindDbDataStr();

                                                    rfid.MaxErrNum = 0;
                                                    rfid.ReadWriteLocation = 0;
                                                    // Block, area, data type, increment and reader type
                                                    // come from the page-level drawRfid, not the per-row
                                                    // item. Only Content changes with the row.
                                                    rfid.StartBlock = drawRfid.StartBlockIndex;
                                                    rfid.WArea = drawRfid.DataBlockPosition;
                                                    rfid.WForm = drawRfid.DataType;
                                                    rfid.IncType = drawRfid.IncType;
                                                    rfid.RfidType = drawRfid.ReaderType;
                                                    boundLayers.Add(rfid);
                                                }
                                            }
                                        }

                                        //文本内容结束

                                        if (settings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                            cmdCommand.PageWidth = (int)(paperBounds.Width / cmdCommand.DPIX);
                                            cmdCommand.PageHeight = (int)(paperBounds.Height / cmdCommand.DPIY);
                                        }
                                        var rowLayers = new List<object>();
                                        PrintConfig cmdCmd = new PrintConfig();
                                        cmdCmd.AssignFromObject(cmdCommand);

                                        rowLayers = new List<object>();
                                        rowLayers.AddRange(boundLayers);
                                        rowLayers.AddRange(layers);
                                        cmdCmd.Layers = rowLayers;

                                        for (int i = 0; i < page.PageCopy; i++)
                                        {
                                            printConfigList.Add(cmdCmd);
                                        }




                                        var tempHeight = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                        {
                                            tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                        }
                                        else
                                        {
                                            tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(tempHeight);
                                    }
                                    printCount += 1;
                                }
                            }
                        }
                    }
                    else
                    {
                        // All PageCopy entries are the same cmdCommand instance. As in the
                        // multi-stage branch, the list keeps a single length.
                        cmdCommand.Layers = layers;
                        for (int i = 0; i < page.PageCopy; i++)
                        {
                            printConfigList.Add(cmdCommand);
                            _pageTapLengths.RemoveAt(0);
                            var tempHeight = 0;
                            if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                            {
                                tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                            }
                            else
                            {
                                tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                            }
                            _pageTapLengths.Add(tempHeight);
                            printCount += 1;
                        }
                    }
                    // Current-page jobs end here, and the range path below does not run.
                    return printConfigList;

                }

                #region 打印范围/ 指定页码

                // _IsTrue reports whether the page range was accepted.
                IList<int> pages = GetPrintPageRange(out _IsTrue);

                //开启计算之前先累加长度
                for (int i = 0; i < _projectVO.Pages.Count; ++i)
                {
                    // This estimates one tape length and one printCount step per copy of every
                    // selected page, in page-index order. A page listed twice counts twice: pages
                    // 0 and 2 with PageCopy 2 and 1 give 3 entries and a printCount of 3. Branches
                    // below that know the exact numbers take their estimate back.
                    for (int j = 0; j < _projectVO.Pages[i].PageCopy; ++j)
                    {
                        for (int k = 0; k < pages.Count; ++k)
                        {
                            if (pages[k] == i)
                            {
                                _pageTapLengths.Add(_projectVO.Pages[i].PageLength);
                                printCount += 1;
                            }
                        }
                    }
                }

                // A rejected range builds no jobs and returns an empty list, but the estimates
                // above remain in printCount and _pageTapLengths.
                if (_IsTrue)
                {
                    //计算打印命令
                    //<NP1084353> 打印范围不生效，打印时应只打印指定范围内的页码
                    foreach (int pageIndex in pages)
                    {
                        // Pages are built in the order GetPrintPageRange returns them. Each page
                        // is loaded before its bounds and settings are read.
                        PageVO page = _projectVO.Pages[pageIndex];

                        #region 一张一张打印

                        LoadPage(pageIndex);//加载页面
                        CalBounds(pageIndex);
                        PrintConfig cmdCommand = new PrintConfig();
                        cmdCommand.DPIX = DPI;
                        cmdCommand.DPIY = DPI;
                        cmdCommand.Gap = settings.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.PINGYAO || settings.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.HEIGAO ? settings.PaperModel.BlackMarkHigh : settings.Gap;
                        cmdCommand.PaperType = settings.PaperModel.PaperType;
                        cmdCommand.RIBBONNO = settings.RIBBONType;
                        cmdCommand.Density = settings.Deepness;
                        cmdCommand.CutType = (int)settings.CutType;
                        cmdCommand.PeelType = settings.PeelType;
                        cmdCommand.Speed = settings.Speed;
                        cmdCommand.PageWidth = paperBounds.Width / cmdCommand.DPIX;
                        cmdCommand.PageHeight = paperBounds.Height / cmdCommand.DPIY;
                        cmdCommand.OffsetX = settings.HOffset;
                        cmdCommand.OffsetY = settings.VOffset;

                        // Rotat takes the paper direction on this path only.
                        cmdCommand.Rotat = settings.PaperModel.PaperDirection;

                        // These are built before the serial, barcode and RFID objects are looked
                        // up. Unlike the current-page path, a serial marked IsElementPrint is not
                        // dropped here and still drives the serial loop.
                        List<object> layers = GetPrintLayers(_currentPageGraphics, cmdCommand);//每一个标签

                        //背景的序列号打印对象
                        DrawSerialNumber drawSerialNumber = GetDrawSerialNumber();
                        //背景的条形码打印对象
                        DrawBarCode drawBarCode = GetDrawBarCode();
                        //RFID
                        DrawRfid drawRfid = GetDrawRfid();

                        //处理序列号的情况;循环打印序列号份数

                        if (drawSerialNumber != null)
                        {
                            // The estimate is taken back here: one of this page's lengths and
                            // PageCopy from printCount. Exact values per serial label
                            // follow.
                            _pageTapLengths.Remove(page.PageLength);
                            printCount -= page.PageCopy;
                            // Copies are the outer loop here, so the serial sequence is collated.
                            // With SNCount 3 and PageCopy 2 the jobs run indices 0,1,2,0,1,2; the
                            // current-page path gives 0,0,1,1,2,2. Each label adds one tape length
                            // and one printCount step, so that example adds 6 of each.
                            for (var i = 0; i < page.PageCopy; i++)
                            {
                                List<object> snLayer = new List<object>();

                                int snCount = drawSerialNumber.SNCount;
                                for (int snIndex = 0; snIndex < snCount; snIndex++)
                                {
                                    if (isPrintConfig)
                                    {
                                        drawSerialNumber.SNIndex = snIndex;
                                        drawSerialNumber.BuildText();
                                        var serialNumber = drawSerialNumber;
                                        ImageLayerConfig image = new ImageLayerConfig();
                                        image.LayerName = "图片";
                                        image.LayerNumber = 1;
                                        image.Rotat = (int)serialNumber.RotationAngle;
                                        image.Width = serialNumber.Bounds.Width / cmdCommand.DPIX;
                                        image.Height = serialNumber.Bounds.Height / cmdCommand.DPIY;
                                        image.X = serialNumber.X / cmdCommand.DPIX;
                                        image.Y = serialNumber.Y / cmdCommand.DPIY;
                                        image.ReverseColor = serialNumber.ReverseColor;
                                        if (serialNumber != null)
                                        {
                                            image.FileData = BuildPrintLayerImageByte(serialNumber, (int)(cmdCommand.PageWidth * cmdCommand.DPIX), (int)(cmdCommand.PageHeight * cmdCommand.DPIY));
                                        }
                                        else
                                            image.FileData = BuildPrintLayerImageByte(serialNumber, 0, 0);

                                        snLayer.Add(image);
                                        var tempHeight = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                        {
                                            tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                        }
                                        else
                                        {
                                            tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(tempHeight);
                                    }
                                    printCount += 1;
                                }

                                List<object> snlayers = new List<object>();
                                foreach (var op in snLayer)
                                {
                                    PrintConfig cmdCmd = new PrintConfig();
                                    cmdCmd.AssignFromObject(cmdCommand);
                                    snlayers = new List<object>();
                                    snlayers.Add(op);
                                    snlayers.AddRange(layers);
                                    cmdCmd.Layers = snlayers;
                                    printConfigList.Add(cmdCmd);
                                }

                            }
                            drawSerialNumber.ResetSNIndex();
                        }
                        else if (drawBarCode != null)
                        {
                            // The estimate is taken back here: one of this page's lengths and
                            // PageCopy from printCount.
                            _pageTapLengths.Remove(page.PageLength);
                            printCount -= page.PageCopy;
                            List<object> barCodeLayer = new List<object>();
                            for (int snIndex = 0; snIndex < drawBarCode.Count; snIndex++)
                            {
                                if (isPrintConfig)
                                {
                                    drawBarCode.Index = snIndex;
                                    drawBarCode.BindSnData();
                                    var bar = drawBarCode;
                                    BarCodeLayerConfig barcode = new BarCodeLayerConfig();

                                    bar.InitBitmap();
                                    barcode.LayerName = "条形码";
                                    barcode.LayerNumber = 1;
                                    barcode.Content = bar.Content;
                                    if (bar.BarcodeFormat == ZXing.BarcodeFormat.CODE_128)
                                    {
                                        barcode.CodeType = 0;
                                    }
                                    else if (bar.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
                                    {
                                        barcode.CodeType = 87;
                                    }
                                    else
                                    {
                                        barcode.CodeType = bar.GetZPLCodeType();
                                    }
                                    barcode.CodeSize = 100;
                                    barcode.IsShowText = !bar.BarcodeOptions.PureBarcode;
                                    barcode.supplementText = "";
                                    ApplyElementVariable(barcode, bar.VarElement);

                                    barcode.Rotat = (int)bar.RotationAngle;
                                    barcode.Align = bar.Align;
                                    barcode.ContentFont = new System.Drawing.Font(bar.FontFormat.FontFamily, bar.DefaultFontSize * bar.CharSize * 0.8f, System.Drawing.FontStyle.Regular);
                                    barcode.Position = TextPosition.Center;
                                    barcode.XDimension = bar.ModuleWidth;
                                    barcode.Width = bar.Bounds.Width / cmdCommand.DPIX;
                                    barcode.Height = bar.Bounds.Height / cmdCommand.DPIY;
                                    barcode.X = bar.X / cmdCommand.DPIX;
                                    barcode.Y = bar.Y / cmdCommand.DPIY;
                                    barcode.ExtAttr = new byte[5];
                                    barcode.Bitmap = bar.BarCodeBitmap;

                                    barCodeLayer.Add(barcode);

                                    var tempHeight = 0;
                                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                    {
                                        tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                    }
                                    else
                                    {
                                        tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                    }
                                    _pageTapLengths.Add(tempHeight);
                                }
                                // printCount grows by PageCopy per barcode index, while only one
                                // length is added per index.
                                printCount += page.PageCopy;
                            }

                            List<object> barlayers = new List<object>();
                            foreach (var bar in barCodeLayer)
                            {
                                PrintConfig cmdCmd = new PrintConfig();
                                cmdCmd.AssignFromObject(cmdCommand);
                                barlayers = new List<object>();
                                barlayers.Add(bar);
                                barlayers.AddRange(layers);
                                cmdCmd.Layers = barlayers;
                                for (int i = 0; i < page.PageCopy; i++)
                                {
                                    printConfigList.Add(cmdCmd);
                                }
                            }
                            drawBarCode.ResetIndex();
                        }
                        //多阶段excel功能处理
                        else if (drawRfid != null)
                        {
                            // Here RFID is tested before the multi-stage branches, the opposite
                            // order to the current-page path. If it is not bound to sheet data or
                            // the sheet has no data, this page adds no jobs and its estimate
                            // stays.
                            if (drawRfid.IsBdExcel && HasMultiStageExcelData())
                            {
                                // This branch takes back one of this page's lengths and 1 from
                                // printCount, then adds one of each per row copy.
                                _pageTapLengths.Remove(page.PageLength);
                                printCount -= 1;
                                //读取excel数据
                                int start = 0;
                                int end = 0;
                                var isPaddRow = false;
                                // With no custom range, every data row is taken: start is 1 and
                                // end is the row count. end is never below 1, so at least one row
                                // is visited.
                                if (string.IsNullOrEmpty(settings.ExcelPrintRange.Trim()))
                                {
                                    start = 1;
                                    // When only counting, every sheet row is counted; when
                                    // building, GetValidExcelRowCount limits the rows for this
                                    // page.
                                    end = Math.Max(isPrintConfig ? GetValidExcelRowCount(page) : ShareMemery.PrintExcel.ExcelData.Rows.Count, start);
                                    isPaddRow = true;
                                }
                                else
                                {
                                    Dictionary<int, bool> excelRange = GetRangeCustomDic(settings.ExcelPrintRange, false);
                                    int[] excelRowSelects = new int[excelRange.Count];
                                    excelRange.Keys.CopyTo(excelRowSelects, 0);
                                    Array.Sort(excelRowSelects);
                                    // start and end are the smallest and largest keys, each
                                    // raised by one to match
                                    // table indices once the header row sits at index 0. Keys
                                    // {2,3,5} give start 3 and end 6.
                                    start = excelRowSelects[0] + 1;

                                    end = Math.Max(excelRowSelects[excelRange.Count - 1] + 1, start);

                                    isPaddRow = true;
                                }


                                object[] rowCopies = null;
                                var isInsertRow = false;
                                // An exception here ends only this page's RFID rows. Jobs already
                                // added are kept, _IsTrue turns false, and the page loop moves on.
                                try
                                {
                                    // A row of column names goes in at index 0 unless the first
                                    // row already matches it. This lets the copy-count column be
                                    // found by its header below. isInsertRow records whether the
                                    // row must be taken out again.
                                    DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();
                                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                                    {
                                        dr[i] = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName;
                                    }

                                    if (object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][0], dr[0]) &&
                                        object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1], dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1]))
                                    {
                                        //如果第一行数据和特别添加的需要增加的第一行完全一样，则不需要添加
                                    }
                                    else
                                    {
                                        ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0);
                                        isInsertRow = true;
                                    }


                                    if (rowCopies == null)
                                    {
                                        rowCopies = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                                    }
                                    for (var i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; ++i)
                                    {
                                        string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                        if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                        {
                                            //取出打印份数那一列
                                            rowCopies = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                        }
                                    }

                                    if (rowCopies[0]?.ToString() == "打印份数")
                                    {
                                        //去除第一行
                                        var copyList = rowCopies.ToList();
                                        copyList.RemoveAt(0);
                                        rowCopies = copyList.ToArray();
                                    }


                                    for (var i = 0; i < rowCopies.Length; ++i)
                                    {
                                        if (rowCopies[i] == null || settings.ExcelCopy == false)
                                            rowCopies[i] = 1;
                                    }

                                    List<object> boundLayers = new List<object>();

                                    // start and end are both inclusive, and every row between them
                                    // is printed, even rows left out of a custom range. Keys {2,5}
                                    // give start 3 and end 6, so table rows 3, 4, 5 and 6 are
                                    // printed, counting the header row at index 0.
                                    for (int excelRowIndex = isPaddRow ? start : 1; isPaddRow ? excelRowIndex <= end : excelRowIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; excelRowIndex++)
                                    {
                                        _currentPageGraphics.Clear();
                                        // The count is read at excelRowIndex - 1 because the
                                        // header's own entry was removed above; the first data row
                                        // at index 1 uses rowCopies[0]. Text that is not a number
                                        // throws into this branch's catch, which ends this page's
                                        // rows. A count of zero or less skips the row.
                                        for (int prints = 0; prints < Convert.ToInt32(rowCopies[excelRowIndex - 1]); prints++)
                                        {
                                            boundLayers = new List<object>();
                                            if (isPrintConfig)
                                            {
                                                //多阶段处理
                                                for (int itemIndex = 0; itemIndex < page.Items.Count; itemIndex++)
                                                {
                                                    string json = page.Items[itemIndex].Json;
                                                    var obj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                                                    if (obj is DrawRfid)
                                                    {
                                                        DrawRfid drawText = obj as DrawRfid;
                                                        if (drawText.IsBdExcel)
                                                        {
                                                            drawText.RowIndex = excelRowIndex;
                                                            if (drawText.Content.Length == 0 || drawText.Content.Trim('\n').Length == 0)
                                                            {
                                                                continue;
                                                            }

                                                            page.Items[itemIndex].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                            RfidLayerConfig rfid = new RfidLayerConfig();
                                                            rfid.LayerName = "Rfid";
                                                            rfid.LayerNumber = 1;
                                                            rfid.Content = drawText.BindDbDataStr();

                                                            rfid.MaxErrNum = 0;
                                                            rfid.ReadWriteLocation = 0;
                                                            // As on the current-page path, only Content is taken
                                                            // from the row-bound item; the other RFID fields
                                                            // come from drawRfid.
                                                            rfid.StartBlock = drawRfid.StartBlockIndex;
                                                            rfid.WArea = drawRfid.DataBlockPosition;
                                                            rfid.WForm = drawRfid.DataType;
                                                            rfid.IncType = drawRfid.IncType;
                                                            rfid.RfidType = drawRfid.ReaderType;
                                                            boundLayers.Add(rfid);
                                                        }
                                                    }
                                                }

                                                //文本内容结束

                                                if (settings.IsAutoSize)
                                                {
                                                    // Here the size is not cast, so 475 / 8 stays
                                                    // 59.375.
                                                    paintBoard.DrawArea.AutoAdjustPage();
                                                    cmdCommand.PageWidth = paperBounds.Width / cmdCommand.DPIX;
                                                    cmdCommand.PageHeight = paperBounds.Height / cmdCommand.DPIY;
                                                }
                                                var rowLayers = new List<object>();
                                                PrintConfig cmdCmd = new PrintConfig();
                                                cmdCmd.AssignFromObject(cmdCommand);

                                                rowLayers = new List<object>();
                                                rowLayers.AddRange(boundLayers);

                                                rowLayers.AddRange(layers);
                                                cmdCmd.Layers = rowLayers;


                                                for (int i = 0; i < page.PageCopy; i++)
                                                {
                                                    printConfigList.Add(cmdCmd);
                                                }

                                                var tempHeight = 0;
                                                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                                {
                                                    tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                                }
                                                else
                                                {
                                                    tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                                }
                                                _pageTapLengths.Add(tempHeight);
                                            }
                                            printCount += 1;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _IsTrue = false;
                                }
                                finally
                                {
                                    // This runs even when the row loop throws, so the shared sheet
                                    // loses the inserted header row again. A sheet whose first row
                                    // already matched is left as it was.
                                    if (isInsertRow && HasMultiStageExcelData() && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                                    {
                                        ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                                    }
                                }



                            }
                        }
                        else if (page.IsMultiStage && HasMultiStageExcelData() == false)
                        {
                            // No length or count is added here, so the estimate made before the
                            // loop stands for this page's copies.
                            cmdCommand.Layers = layers;
                            for (int i = 0; i < page.PageCopy; i++)
                            {
                                printConfigList.Add(cmdCommand);
                            }

                        }
                        else if (page.IsMultiStage)
                        {
                            // The estimate is taken back here: one of this page's lengths and
                            // PageCopy from printCount.
                            _pageTapLengths.Remove(page.PageLength);
                            printCount -= page.PageCopy;
                            //读取excel数据
                            int start = 0;
                            int end = 0;
                            var isPaddRow = false;
                            if (string.IsNullOrEmpty(settings.ExcelPrintRange.Trim()))
                            {
                                start = 1;
                                end = Math.Max(isPrintConfig ? GetValidExcelRowCount(page) : ShareMemery.PrintExcel.ExcelData.Rows.Count, start);
                                isPaddRow = true;
                            }
                            else
                            {
                                Dictionary<int, bool> excelRange = GetRangeCustomDic(settings.ExcelPrintRange, false);
                                int[] excelRowSelects = new int[excelRange.Count];
                                excelRange.Keys.CopyTo(excelRowSelects, 0);
                                Array.Sort(excelRowSelects);
                                start = excelRowSelects[0] + 1;

                                end = Math.Max(excelRowSelects[excelRange.Count - 1] + 1, start);

                                isPaddRow = true;
                            }


                            object[] rowCopies = null;
                            var isInsertRow = false;
                            DataRow dr = ShareMemery.PrintExcel.ExcelData.NewRow();
                            for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                            {
                                dr[i] = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName;
                            }

                            if (object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][0], dr[0]) &&
                                object.Equals(ShareMemery.PrintExcel.ExcelData.Rows[0][ShareMemery.PrintExcel.ExcelData.Columns.Count - 1], dr[ShareMemery.PrintExcel.ExcelData.Columns.Count - 1]))
                            {
                                //如果第一行数据和特别添加的需要增加的第一行完全一样，则不需要添加
                            }
                            else
                            {
                                ShareMemery.PrintExcel.ExcelData.Rows.InsertAt(dr, 0);
                                isInsertRow = headerRowInserted = true;
                            }


                            if (rowCopies == null)
                            {
                                rowCopies = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            for (var i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; ++i)
                            {
                                string columnName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                                if (ShareMemery.PrintExcel.ExcelData.Rows[0][columnName].ToString().Contains("打印份数"))
                                {
                                    //取出打印份数那一列
                                    rowCopies = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                                }
                            }

                            if (rowCopies[0]?.ToString() == "打印份数")
                            {
                                //去除第一行
                                var copyList = rowCopies.ToList();
                                copyList.RemoveAt(0);
                                rowCopies = copyList.ToArray();
                            }


                            for (var i = 0; i < rowCopies.Length; ++i)
                            {
                                if (rowCopies[i] == null || settings.ExcelCopy == false)
                                    rowCopies[i] = 1;
                            }

                            List<object> boundLayers = new List<object>();

                            for (int excelRowIndex = isPaddRow ? start : 1; isPaddRow ? excelRowIndex <= end : excelRowIndex < ShareMemery.PrintExcel.ExcelData.Rows.Count; excelRowIndex++)
                            {
                                _currentPageGraphics.Clear();
                                // Convert.ToInt32 rounds halves to even, so a cell of 2.5 gives 2
                                // copies and 3.5 gives 4. A non-numeric count throws, and the
                                // outer catch ends the whole build.
                                for (int prints = 0; prints < Convert.ToInt32(rowCopies[excelRowIndex - 1]); prints++)
                                {
                                    boundLayers = new List<object>();
                                    if (isPrintConfig)
                                    {
                                        //多阶段处理
                                        for (int itemIndex = 0; itemIndex < page.Items.Count; itemIndex++)
                                        {
                                            string json = page.Items[itemIndex].Json;
                                            var obj = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                                            if (obj is DrawText)
                                            {
                                                DrawText drawText = obj as DrawText;
                                                if (drawText.IsBdExcel)
                                                {
                                                    drawText.RowIndex = excelRowIndex;
                                                    if (drawText.Text.Length == 0 || drawText.Text.Trim('\n').Length == 0)
                                                    {
                                                        continue;
                                                    }

                                                    page.Items[itemIndex].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                    TextLayerConfig text = new TextLayerConfig();
                                                    text.LayerName = "文本";
                                                    text.LayerNumber = 1;
                                                    text.Content = drawText.BindDbDataStr(page.IncludeTitle, (int)drawText.Bounds.Width);
                                                    ApplyElementVariable(text, drawText.VarElement);
                                                    text.Angle = (int)drawText.RotationAngle;
                                                    text.FontName = drawText.FontFormat.FontName;
                                                    text.FontSize = drawText.FontSize;
                                                    text.FontStyle = 0;
                                                    text.IsVerticalText = false;
                                                    text.ContentColor = System.Drawing.Color.Black;
                                                    text.X = drawText.X / cmdCommand.DPIX;
                                                    text.Y = drawText.Y / cmdCommand.DPIY;
                                                    boundLayers.Add(text);
                                                }
                                            }
                                            else if (obj is DrawBarCode)
                                            {
                                                DrawBarCode drawText = obj as DrawBarCode;
                                                if (drawText.IsBdExcel)
                                                {
                                                    drawText.RowIndex = excelRowIndex;
                                                    page.Items[itemIndex].Json = JsonConvert.SerializeObject(drawText, jsonSerializerSettings);
                                                    BarCodeLayerConfig barcode = new BarCodeLayerConfig();
                                                    drawText.InitBitmap();
                                                    barcode.LayerName = "条形码";
                                                    barcode.LayerNumber = 1;
                                                    barcode.Content = drawText.BindDbDataStr(page.IncludeTitle, 0);
                                                    if (drawText.BarcodeFormat == ZXing.BarcodeFormat.CODE_128)
                                                    {
                                                        barcode.CodeType = 0;
                                                    }
                                                    else if (drawText.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
                                                    {
                                                        barcode.CodeType = 87;
                                                    }
                                                    else
                                                    {
                                                        barcode.CodeType = drawText.GetZPLCodeType();
                                                    }
                                                    barcode.CodeSize = 100;
                                                    ApplyElementVariable(barcode, drawText.VarElement);
                                                    barcode.IsShowText = !drawText.BarcodeOptions.PureBarcode;
                                                    barcode.supplementText = "";
                                                    barcode.Rotat = (int)drawText.RotationAngle;
                                                    barcode.Align = drawText.Align;
                                                    barcode.ContentFont = new System.Drawing.Font(drawText.FontFormat.FontFamily, drawText.DefaultFontSize * drawText.CharSize * 0.8f, System.Drawing.FontStyle.Regular);
                                                    barcode.Position = TextPosition.Center;
                                                    barcode.XDimension = drawText.ModuleWidth;
                                                    barcode.Width = drawText.Bounds.Width / cmdCommand.DPIX;
                                                    barcode.Height = drawText.Bounds.Height / cmdCommand.DPIY;
                                                    barcode.X = drawText.X / cmdCommand.DPIX;
                                                    barcode.Y = drawText.Y / cmdCommand.DPIY;
                                                    barcode.ExtAttr = new byte[5];
                                                    barcode.Bitmap = drawText.BarCodeBitmap;

                                                    boundLayers.Add(barcode);
                                                }
                                            }
                                        }

                                        //文本内容结束

                                        if (settings.IsAutoSize)
                                        {
                                            paintBoard.DrawArea.AutoAdjustPage();
                                            // The cast drops the fraction, as on the current-page
                                            // path.
                                            cmdCommand.PageWidth = (int)(paperBounds.Width / cmdCommand.DPIX);
                                            cmdCommand.PageHeight = (int)(paperBounds.Height / cmdCommand.DPIY);
                                        }
                                        var rowLayers = new List<object>();
                                        PrintConfig cmdCmd = new PrintConfig();
                                        cmdCmd.AssignFromObject(cmdCommand);

                                        rowLayers = new List<object>();
                                        rowLayers.AddRange(boundLayers);

                                        rowLayers.AddRange(layers);
                                        cmdCmd.Layers = rowLayers;
                                        for (int i = 0; i < page.PageCopy; i++)
                                        {
                                            printConfigList.Add(cmdCmd);
                                        }


                                        var tempHeight = 0;
                                        if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.LANDSCAPE)
                                        {
                                            tempHeight = (int)(paperBounds.Height / DPI + 0.5f);
                                        }
                                        else
                                        {
                                            tempHeight = (int)(paperBounds.Width / DPI + 0.5f);
                                        }
                                        _pageTapLengths.Add(tempHeight);
                                    }
                                    printCount += 1;
                                }
                            }

                            // This takes the inserted header row back out of the shared sheet. When
                            // the loop above throws, the finally below takes it out instead.
                            if (isInsertRow && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                            {
                                ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                            }
                            headerRowInserted = false;

                        }
                        else
                        {
                            // The estimate made before the loop stands. All PageCopy entries are
                            // the same cmdCommand instance.
                            cmdCommand.Layers = layers;
                            for (int i = 0; i < page.PageCopy; i++)
                            {
                                printConfigList.Add(cmdCommand);
                            }
                        }

                        #endregion
                    }
                }
                #endregion

                return printConfigList;
            }
            catch
            {
                _IsTrue = false;
            }
            finally
            {
                // This runs on every exit, including the early return for the current page and
                // after a caught exception.
                ShareMemery.PreviewFlag = false;
                if (headerRowInserted && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                {
                    ShareMemery.PrintExcel.ExcelData.Rows.RemoveAt(0);
                }
            }

            // This is reached only after an exception, and the jobs added before it are returned
            // with _IsTrue false, so that they are not taken for the whole job.
            return printConfigList;
        }
        #endregion
    }
}
