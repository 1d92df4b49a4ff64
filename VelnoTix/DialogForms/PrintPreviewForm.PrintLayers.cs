/*
 * Turns a page's drawing objects into a flat list of printer layer configurations, dividing
 * positions and sizes by the printer DPI along each axis. GetPrintLayers first sets IsElementPrint
 * on some members of _currentPageGraphics. It then walks drawObjects in order and, by runtime
 * type, IsElementPrint and sometimes Title, builds an RFID, serial-number, date, text, barcode,
 * rectangle, rounded-rectangle, ellipse, line or image layer config. A table expands into many
 * rectangle and text layers. Objects that match no dedicated branch are rasterised through
 * BuildPrintLayerImageByte into image layers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZXing;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// 获取打印图层
        /// </summary>
        /// <param name="drawObjects">打印对象</param>
        /// <param name="printConfig">打印配置文件</param>
        /// <returns>图层配置</returns>
        public List<object> GetPrintLayers(List<DrawObject> drawObjects, PrintConfig printConfig)
        {
            // Runs before the export loop so the IsElementPrint tests below already see these
            // flags. It touches only objects held in _currentPageGraphics, and it only ever sets
            // the flag to true, never clears it. Objects of other kinds keep whatever value they
            // already had.
            foreach (Vellevia.LibCore.DrawObjects.DrawObject drawObject1 in _currentPageGraphics)
            {
                // Text, barcode and table objects are matched by type, but rectangles, circles and
                // lines are matched by their Title string. A shape whose Title differs from these
                // literals is not flagged here.
                if (drawObject1 is Vellevia.LibCore.DrawObjects.DrawText || drawObject1 is Vellevia.LibCore.DrawObjects.DrawBarCode || drawObject1 is Vellevia.LibCore.DrawObjects.DrawTable || "矩形".Equals(drawObject1.Title) || "圆形".Equals(drawObject1.Title) || "直线".Equals(drawObject1.Title))
                    drawObject1.IsElementPrint = true;
            }
            // One entry per layer. An object may add none (skipped, unchecked serial number,
            // barcode whose Count is not 1), one, or many (a table).
            var layerList = new List<object>();
            // Branch order matters because each object takes only the first branch it matches. An
            // unchecked serial number hits an empty branch, so it is neither exported nor
            // rasterised by the final fallback.
            foreach (Vellevia.LibCore.DrawObjects.DrawObject drawObject in drawObjects)
            {
                // Text and RFID objects with IsBdExcel set are dropped before any branch runs, so
                // they produce no layer at all, not even an image.
                if (drawObject is Vellevia.LibCore.DrawObjects.DrawText)
                {
                    Vellevia.LibCore.DrawObjects.DrawText doText = drawObject as Vellevia.LibCore.DrawObjects.DrawText;
                    if (doText.IsBdExcel)
                        continue;
                }
                if (drawObject is Vellevia.LibCore.DrawObjects.DrawRfid)
                {
                    Vellevia.LibCore.DrawObjects.DrawRfid drawRfidback = drawObject as Vellevia.LibCore.DrawObjects.DrawRfid;
                    if (drawRfidback.IsBdExcel)
                        continue;
                }

                //序号元素未勾选情况，不导出
                if (drawObject is Vellevia.LibCore.DrawObjects.DrawSerialNumber && drawObject.IsElementPrint == false)
                {
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawRfid)
                {
                    // RFID objects are exported whenever they are not IsBdExcel; unlike most
                    // branches there is no IsElementPrint test here.
                    DrawRfid drawRfid = drawObject as DrawRfid;

                    // The RFID layer carries data and access settings only; no position or size is
                    // set on it.
                    RfidLayerConfig rfidLayerConfig = new RfidLayerConfig();

                    // Every layer built in this method uses LayerNumber 1; layer names are fixed
                    // strings per kind.
                    rfidLayerConfig.LayerName = "Rfid";
                    rfidLayerConfig.LayerNumber = 1;
                    rfidLayerConfig.Content = drawRfid.Content;

                    // MaxErrNum and ReadWriteLocation are fixed at 0 rather than read from the
                    // object.
                    rfidLayerConfig.MaxErrNum = 0;
                    rfidLayerConfig.ReadWriteLocation = 0;
                    rfidLayerConfig.StartBlock = drawRfid.StartBlockIndex;
                    rfidLayerConfig.WArea = drawRfid.DataBlockPosition;
                    rfidLayerConfig.WForm = drawRfid.DataType;
                    rfidLayerConfig.RfidType = drawRfid.ReaderType;
                    rfidLayerConfig.IsSerialNumber = drawRfid.IsSerialNumber;
                    rfidLayerConfig.IncType = drawRfid.IncType;

                    // Password strings and the per-bank access settings for EPC, user and TID are
                    // copied across unchanged.
                    rfidLayerConfig.KillPassword = drawRfid.KillPassword;
                    rfidLayerConfig.AccessPassword = drawRfid.AccessPassword;
                    rfidLayerConfig.OldAccessPassword = drawRfid.OldAccessPassword;

                    rfidLayerConfig.IsSharedVariable = drawRfid.IsSharedVariable;
                    rfidLayerConfig.SharedVariableType = drawRfid.SharedVariableType;

                    rfidLayerConfig.EpcBlockAccess = drawRfid.EpcBlockAccess;
                    rfidLayerConfig.UserBlockAccess = drawRfid.UserBlockAccess;
                    rfidLayerConfig.TidBlockAccess = drawRfid.TidBlockAccess;
                    rfidLayerConfig.AccessPwd = drawRfid.AccessPwd;
                    rfidLayerConfig.KillPwd = drawRfid.KillPwd;

                    layerList.Add(rfidLayerConfig);
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawSerialNumber && drawObject.IsElementPrint)
                {
                    // Only reached when IsElementPrint is true; the unchecked case was caught by
                    // the empty branch above.
                    var ds = (drawObject as DrawSerialNumber);

                    SerialNumberLayerConfig serialNumberLayerConfig = new SerialNumberLayerConfig();

                    // Length depends on the style alone. Hex (up or down), Alphabet and the
                    // numeric default get 3, Month gets 2 and Year gets 4. Any style not listed
                    // falls into the default of 3.
                    if (ds.SNStyle == SNStyle.HexUp || ds.SNStyle == SNStyle.HexDown) //Hex
                    {
                        serialNumberLayerConfig.Length = 3;
                    }
                    else if (ds.SNStyle == SNStyle.Alphabet) //Aph
                    {
                        serialNumberLayerConfig.Length = 3;
                    }
                    else if (ds.SNStyle == SNStyle.Month)
                    {
                        serialNumberLayerConfig.Length = 2;
                    }
                    else if (ds.SNStyle == SNStyle.Year)
                    {
                        serialNumberLayerConfig.Length = 4;
                    }
                    else //==> NUM
                    {
                        serialNumberLayerConfig.Length = 3;
                    }
                    serialNumberLayerConfig.LayerName = "序号";
                    serialNumberLayerConfig.LayerNumber = 1;
                    serialNumberLayerConfig.SNStart = ds.StartValue;
                    serialNumberLayerConfig.Content = ds.Text;
                    // SNCount goes through Convert.ToInt32, which throws for a value it cannot
                    // convert or one that overflows int.
                    serialNumberLayerConfig.Count = Convert.ToInt32(ds.SNCount);
                    serialNumberLayerConfig.Prefix = ds.PrefixContent;
                    serialNumberLayerConfig.Suffix = ds.SuffixContent;
                    serialNumberLayerConfig.StepSize = ds.Interval;

                    #region ==================== 序号独有的属性 ====================
                    // The style is stored as its underlying enum integer.
                    serialNumberLayerConfig.SNStyle = (int)ds.SNStyle;
                    #endregion ==================== 序号独有的属性 ====================

                    serialNumberLayerConfig.Angle = (int)ds.RotationAngle;
                    serialNumberLayerConfig.FontName = ds.FontFormat.FontName;
                    serialNumberLayerConfig.FontSize = ds.FontSize;
                    // Font style is fixed at 0 and colour at black whatever the element's
                    // settings; only ReverseColor varies per object.
                    serialNumberLayerConfig.FontStyle = 0;
                    serialNumberLayerConfig.ContentColor = System.Drawing.Color.Black;

                    // Design coordinates are divided by the DPI for each axis, e.g. X = 160 with
                    // DPIX = 8 gives 20. The same conversion is used for positions and sizes
                    // throughout the method.
                    serialNumberLayerConfig.X = ds.X / (float)printConfig.DPIX;
                    serialNumberLayerConfig.Y = ds.Y / (float)printConfig.DPIY;

                    serialNumberLayerConfig.ReverseColor = ds.ReverseColor;
                    // Width and height come from Bounds, while position comes from the object's
                    // own X and Y.
                    serialNumberLayerConfig.Width = ds.Bounds.Width / (float)printConfig.DPIX;
                    serialNumberLayerConfig.Height = ds.Bounds.Height / (float)printConfig.DPIY;

                    serialNumberLayerConfig.HorizontalAlignment = ds.FontFormat.HorizontalAlignment;
                    serialNumberLayerConfig.VerticalAlignment = ds.FontFormat.VerticalAlignment;

                    layerList.Add(serialNumberLayerConfig);
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawDatetime && drawObject.IsElementPrint)
                {
                    var dt = (drawObject as DrawDatetime);
                    // With UseSystemTime, the layer carries DateFormat, TimeFormat and SplitChar
                    // alongside the formatted Text.
                    if (dt.UseSystemTime) //取系统时间就根据日期的配置
                    {
                        DatetimeLayerConfig datetimeLayerConfig = new DatetimeLayerConfig();
                        datetimeLayerConfig.LayerName = "日期";
                        datetimeLayerConfig.LayerNumber = 1;
                        datetimeLayerConfig.DateFormat = dt.DateFormat;
                        datetimeLayerConfig.Angle = (int)dt.RotationAngle;
                        datetimeLayerConfig.TimeFormat = dt.TimeFormat;
                        datetimeLayerConfig.SplitChar = dt.SplitChar;
                        datetimeLayerConfig.Content = dt.Text;
                        datetimeLayerConfig.FontName = dt.FontFormat.FontName;
                        datetimeLayerConfig.FontSize = dt.FontSize;
                        datetimeLayerConfig.FontStyle = 0;
                        datetimeLayerConfig.ContentColor = System.Drawing.Color.Black;

                        datetimeLayerConfig.X = dt.X / (float)printConfig.DPIX;
                        datetimeLayerConfig.Y = dt.Y / (float)printConfig.DPIY;

                        // Bold, Underline and Italic are nullable flags read through .Value. That
                        // throws InvalidOperationException when one is null, so FontFormat must
                        // have all three set.
                        datetimeLayerConfig.Bold = dt.FontFormat.Bold.Value;
                        datetimeLayerConfig.UnderLine = dt.FontFormat.Underline.Value;
                        datetimeLayerConfig.Italic = dt.FontFormat.Italic.Value;
                        datetimeLayerConfig.ReverseColor = dt.ReverseColor;
                        datetimeLayerConfig.Width = dt.Bounds.Width / (float)printConfig.DPIX;
                        datetimeLayerConfig.Height = dt.Bounds.Height / (float)printConfig.DPIY;

                        datetimeLayerConfig.HorizontalAlignment = dt.FontFormat.HorizontalAlignment;
                        datetimeLayerConfig.VerticalAlignment = dt.FontFormat.VerticalAlignment;

                        layerList.Add(datetimeLayerConfig);
                    }
                    //不取系统时间就以文本形式导出
                    else
                    {
                        // Without UseSystemTime, the date becomes a plain text layer holding the
                        // already formatted Text as fixed content, with vertical orientation
                        // forced off.
                        TextLayerConfig textLayerConfig_日期 = new TextLayerConfig();
                        textLayerConfig_日期.LayerName = "文本";
                        textLayerConfig_日期.LayerNumber = 1;
                        textLayerConfig_日期.Content = dt.Text;

                        textLayerConfig_日期.Angle = (int)dt.RotationAngle;
                        textLayerConfig_日期.IsVerticalText = false;

                        textLayerConfig_日期.FontName = dt.FontFormat.FontName;
                        textLayerConfig_日期.FontSize = dt.FontSize;

                        textLayerConfig_日期.FontName = dt.FontFormat.FontName;
                        textLayerConfig_日期.FontSize = dt.FontSize;

                        textLayerConfig_日期.FontStyle = 0;
                        textLayerConfig_日期.ContentColor = System.Drawing.Color.Black;

                        textLayerConfig_日期.X = dt.X / (float)printConfig.DPIX;
                        textLayerConfig_日期.Y = dt.Y / (float)printConfig.DPIY;

                        textLayerConfig_日期.Bold = dt.FontFormat.Bold.Value;
                        textLayerConfig_日期.UnderLine = dt.FontFormat.Underline.Value;
                        textLayerConfig_日期.Italic = dt.FontFormat.Italic.Value;
                        textLayerConfig_日期.ReverseColor = dt.ReverseColor;
                        textLayerConfig_日期.Width = dt.Bounds.Width / (float)printConfig.DPIX;
                        textLayerConfig_日期.Height = dt.Bounds.Height / (float)printConfig.DPIY;

                        textLayerConfig_日期.HorizontalAlignment = dt.FontFormat.HorizontalAlignment;
                        textLayerConfig_日期.VerticalAlignment = dt.FontFormat.VerticalAlignment;

                        layerList.Add(textLayerConfig_日期);
                    }
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawText && drawObject.IsElementPrint)//记得先判断DrawDatetime，再判断DrawText
                {
                    var dt = (drawObject as DrawText);
                    if (!dt.IsBdExcel)
                    {
                        TextLayerConfig textLayerConfig = new TextLayerConfig();
                        textLayerConfig.LayerName = "文本";
                        textLayerConfig.LayerNumber = 1;
                        textLayerConfig.Content = dt.Text;

                        textLayerConfig.Angle = (int)dt.RotationAngle;

                        textLayerConfig.FontName = dt.FontFormat.FontName;
                        textLayerConfig.FontSize = dt.FontSize;
                        textLayerConfig.FontStyle = 0;
                        textLayerConfig.ContentColor = System.Drawing.Color.Black;

                        textLayerConfig.X = dt.X / (float)printConfig.DPIX;
                        textLayerConfig.Y = dt.Y / (float)printConfig.DPIY;
                        // Only Orientation.Vertical sets IsVerticalText; any other orientation is
                        // exported as horizontal.
                        textLayerConfig.IsVerticalText = dt.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical ? true : false;

                        // ApplyElementVariable is handed this same config together with the
                        // element's VarElement before the config is added to the list.
                        ApplyElementVariable(textLayerConfig, dt.VarElement);

                        textLayerConfig.Bold = dt.FontFormat.Bold.Value;
                        textLayerConfig.UnderLine = dt.FontFormat.Underline.Value;
                        textLayerConfig.Italic = dt.FontFormat.Italic.Value;
                        textLayerConfig.ReverseColor = dt.ReverseColor;
                        textLayerConfig.Width = dt.Bounds.Width / (float)printConfig.DPIX;
                        textLayerConfig.Height = dt.Bounds.Height / (float)printConfig.DPIY;

                        textLayerConfig.HorizontalAlignment = dt.FontFormat.HorizontalAlignment;
                        textLayerConfig.VerticalAlignment = dt.FontFormat.VerticalAlignment;

                        layerList.Add(textLayerConfig);
                    }
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawBarCode && drawObject.IsElementPrint)
                {
                    var dt = (drawObject as DrawBarCode);
                    // Only objects whose Count is exactly 1 are exported. Any other Count leaves
                    // the branch without adding a layer and does not fall through to the image
                    // fallback.
                    if (dt.Count == 1) //打印二维码/条形码
                    {
                        BarCodeLayerConfig barCodeLayerConfig = new BarCodeLayerConfig();
                        // InitBitmap runs first so BarCodeBitmap is ready when it is assigned to
                        // the layer further down.
                        dt.InitBitmap();

                        barCodeLayerConfig.LayerName = "条形码";
                        barCodeLayerConfig.LayerNumber = 1;
                        barCodeLayerConfig.Content = dt.Content;
                        ApplyElementVariable(barCodeLayerConfig, drawObject.VarElement);
                        barCodeLayerConfig.ReverseColor = dt.ReverseColor;

                        // Listed ZXing formats map to fixed printer code numbers; any other format
                        // asks the object itself through GetZPLCodeType.
                        if (dt.BarcodeFormat == ZXing.BarcodeFormat.CODE_128)
                            barCodeLayerConfig.CodeType = 13;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.PDF_417)
                            barCodeLayerConfig.CodeType = 21;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.CODABAR)
                            barCodeLayerConfig.CodeType = 18;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.ITF)
                            barCodeLayerConfig.CodeType = 10;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.RSS_14)
                            barCodeLayerConfig.CodeType = 4;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.QR_CODE)
                            barCodeLayerConfig.CodeType = 87;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.DATA_MATRIX)
                            barCodeLayerConfig.CodeType = 88;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.CODE_39)
                            barCodeLayerConfig.CodeType = 11;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.EAN_13)
                            barCodeLayerConfig.CodeType = 0;
                        else if (dt.BarcodeFormat == ZXing.BarcodeFormat.EAN_8)
                            barCodeLayerConfig.CodeType = 1;
                        else
                            barCodeLayerConfig.CodeType = dt.GetZPLCodeType();

                        // A CodeType of -1 means the format has no printer code. The barcode is
                        // then rasterised and sent as an image layer, and the BarCodeLayerConfig
                        // built so far is discarded.
                        if (barCodeLayerConfig.CodeType == -1) //不识别的条码类型，转换为图片打印
                        {
                            ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                            imageLayerConfig.LayerName = "图片";
                            imageLayerConfig.LayerNumber = 1;

                            imageLayerConfig.Rotat = (int)drawObject.RotationAngle;
                            // This fallback keeps the barcode's own bounds and uses the
                            // one-argument BuildPrintLayerImageByte overload, not the page-sized
                            // one.
                            imageLayerConfig.Width = drawObject.Bounds.Width / (float)printConfig.DPIX;
                            imageLayerConfig.Height = drawObject.Bounds.Height / (float)printConfig.DPIY;
                            imageLayerConfig.X = drawObject.X / (float)printConfig.DPIX;
                            imageLayerConfig.Y = drawObject.Y / (float)printConfig.DPIY;
                            imageLayerConfig.FileData = BuildPrintLayerImageByte(drawObject);
                            imageLayerConfig.ReverseColor = drawObject.ReverseColor;

                            layerList.Add(imageLayerConfig);
                        }
                        else //识别的条码类型到这里
                        {
                            barCodeLayerConfig.CodeSize = 100; //固定数值

                            // Human-readable text is shown unless PureBarcode is true.
                            barCodeLayerConfig.IsShowText = dt.BarcodeOptions.PureBarcode == true ? false : true;
                            barCodeLayerConfig.supplementText = "";
                            barCodeLayerConfig.Rotat = (int)dt.RotationAngle;

                            barCodeLayerConfig.Align = dt.Align;

                            // Caption size is DefaultFontSize × CharSize × 0.8, e.g. 10 × 1.5 ×
                            // 0.8 = 12. The Font constructor used here takes the size in points
                            // and the style is always Regular.
                            barCodeLayerConfig.ContentFont = new System.Drawing.Font(dt.FontFormat.FontFamily,
                                dt.DefaultFontSize * dt.CharSize * 0.8f, System.Drawing.FontStyle.Regular);

                            // The caption is always placed below and centred; the object's Align
                            // value is passed separately.
                            barCodeLayerConfig.Position = TextPosition.BelowCenter;
                            barCodeLayerConfig.XDimension = dt.ModuleWidth;

                            barCodeLayerConfig.Width = dt.Bounds.Width / (float)printConfig.DPIX;
                            barCodeLayerConfig.Height = dt.Bounds.Height / (float)printConfig.DPIY;
                            // Size is read through dt and position through drawObject; both name
                            // the same object.
                            barCodeLayerConfig.X = drawObject.X / (float)printConfig.DPIX;
                            barCodeLayerConfig.Y = drawObject.Y / (float)printConfig.DPIY;

                            barCodeLayerConfig.ExtAttr = new byte[5] { 0, 0, 0, 0, 0 };
                            // The bitmap prepared by InitBitmap above is attached alongside the
                            // encoded settings.
                            barCodeLayerConfig.Bitmap = dt.BarCodeBitmap;
                            barCodeLayerConfig.ReverseColor = dt.ReverseColor;

                            layerList.Add(barCodeLayerConfig);
                        }

                    }
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawTable && drawObject.IsElementPrint)
                {
                    // A table is not sent as one layer. It is split into rectangle layers for cell
                    // borders, then merged-cell borders, then text layers for cell contents, in
                    // that order.
                    var doTable = (drawObject as DrawTable);
                    //表格的线单独计算，记得在这里传单独的反色值
                    using (Pen pen = new Pen(Color.Black, 2))
                    {
                        // A Transparent line style keeps the 2-unit default, so borders are still
                        // exported with width 2. Any other style is cast straight to DashStyle by
                        // its numeric value.
                        if (!((LineStyle?)doTable.FillFormat.LineStyle).HasValue || ((LineStyle?)doTable.FillFormat.LineStyle).Value != LineStyle.Transparent)
                        {
                            pen.DashStyle = (DashStyle)((LineStyle?)doTable.FillFormat.LineStyle).Value;
                            if (pen.DashStyle != DashStyle.Solid)
                            {
                                // Non-solid styles also get a default dash pattern from
                                // DashPatternManager.
                                pen.DashPattern = Vellevia.LibCore.Utils.DashPatternManager.GetDefaultDashPattern(pen.DashStyle);
                            }
                            pen.Width = ((float?)doTable.FillFormat.LineWeight).Value;
                        }

                        foreach (TableCell cell in doTable.Cells.Values)
                        {
                            // Cells flagged IsMerged are skipped here because their outline comes
                            // from the MergedCells loop below, so each merged region gets one
                            // border instead of one per part.
                            if(cell.IsMerged == false)
                            {
                                // Each outline grows by half the pen width on every side so the
                                // rectangle spans the full stroke. For example, a cell at (100,
                                // 50) sized 40 × 20 with a 2-unit pen becomes (99, 49) sized 42 ×
                                // 22.
                                RectangleF rect = new RectangleF(cell.Bounds.X - pen.Width / 2.0f, cell.Bounds.Y - pen.Width / 2.0f,
                                    cell.Bounds.Right - cell.Bounds.Left + pen.Width, cell.Bounds.Bottom - cell.Bounds.Top + pen.Width);

                                RectangleLayerConfig rectangleLayerConfig = new RectangleLayerConfig();
                                rectangleLayerConfig.LayerName = "矩形";
                                rectangleLayerConfig.LayerNumber = 1;
                                rectangleLayerConfig.RectangWidth = rect.Width / (float)printConfig.DPIX;
                                rectangleLayerConfig.RectangHeight = rect.Height / (float)printConfig.DPIY;
                                // LineWidth is truncated to int, so a 1.5 weight becomes 1, while
                                // the rectangle size above still used the full 1.5.
                                rectangleLayerConfig.LineWidth = (int)pen.Width;
                                rectangleLayerConfig.X = rect.X / (float)printConfig.DPIX;
                                rectangleLayerConfig.Y = rect.Y / (float)printConfig.DPIY;

                                rectangleLayerConfig.ContentColor = System.Drawing.Color.Black;
                                // Border layers take the table's ReverseColor, not any per-cell
                                // value.
                                rectangleLayerConfig.ReverseColor = doTable.ReverseColor;

                                layerList.Add(rectangleLayerConfig);
                            }
                        }

                        //计算合并单元格的矩形
                        foreach (MergedCell mergedCell in doTable.MergedCells)
                        {
                            // Merged regions get the same half-pen inflation as plain cells, one
                            // rectangle per merged region.
                            RectangleF rect = new RectangleF(mergedCell.Bounds.X - pen.Width / 2.0f, mergedCell.Bounds.Y - pen.Width / 2.0f,
                                mergedCell.Bounds.Right - mergedCell.Bounds.Left + pen.Width, mergedCell.Bounds.Bottom - mergedCell.Bounds.Top + pen.Width);

                            RectangleLayerConfig rectangleLayerConfig = new RectangleLayerConfig();
                            rectangleLayerConfig.LayerName = "矩形";
                            rectangleLayerConfig.LayerNumber = 1;
                            rectangleLayerConfig.RectangWidth = rect.Width / (float)printConfig.DPIX;
                            rectangleLayerConfig.RectangHeight = rect.Height / (float)printConfig.DPIY;
                            rectangleLayerConfig.LineWidth = (int)pen.Width;
                            rectangleLayerConfig.X = rect.X / (float)printConfig.DPIX;
                            rectangleLayerConfig.Y = rect.Y / (float)printConfig.DPIY;

                            rectangleLayerConfig.ContentColor = System.Drawing.Color.Black;
                            rectangleLayerConfig.ReverseColor = doTable.ReverseColor;

                            layerList.Add(rectangleLayerConfig);
                        }

                        //计算单元格内的文字
                        foreach (DrawText doText in doTable.DrawTexts)
                        {
                            // Cell texts with IsBdExcel are left out; the rest become text layers
                            // built exactly like a standalone DrawText.
                            if(doText.IsBdExcel == false)
                            {
                                //排除换行符
                                if ("\0".Equals(doText.Text))
                                {
                                    continue;
                                }

                                TextLayerConfig textLayerConfig = new TextLayerConfig();
                                textLayerConfig.LayerName = "文本";
                                textLayerConfig.LayerNumber = 1;
                                textLayerConfig.Content = doText.Text;

                                textLayerConfig.Angle = (int)doText.RotationAngle;

                                textLayerConfig.FontName = doText.FontFormat.FontName;
                                textLayerConfig.FontSize = doText.FontSize;
                                textLayerConfig.FontStyle = 0;
                                textLayerConfig.ContentColor = System.Drawing.Color.Black;

                                textLayerConfig.X = doText.X / (float)printConfig.DPIX;
                                textLayerConfig.Y = doText.Y / (float)printConfig.DPIY;
                                textLayerConfig.IsVerticalText = doText.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical ? true : false;

                                // As for standalone text, each cell text's own VarElement is
                                // applied to its config.
                                ApplyElementVariable(textLayerConfig, doText.VarElement);

                                textLayerConfig.Bold = doText.FontFormat.Bold.Value;
                                textLayerConfig.UnderLine = doText.FontFormat.Underline.Value;
                                textLayerConfig.Italic = doText.FontFormat.Italic.Value;
                                textLayerConfig.ReverseColor = doText.ReverseColor;
                                textLayerConfig.Width = doText.Bounds.Width / (float)printConfig.DPIX;
                                textLayerConfig.Height = doText.Bounds.Height / (float)printConfig.DPIY;

                                textLayerConfig.HorizontalAlignment = doText.FontFormat.HorizontalAlignment;
                                textLayerConfig.VerticalAlignment = doText.FontFormat.VerticalAlignment;

                                layerList.Add(textLayerConfig);
                            }
                        }
                    }
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawRectangle && !(drawObject is DrawText)) //新增的判断
                {
                    DrawRectangle rect = drawObject as DrawRectangle;
                    // Shapes are told apart by Title first and by type second, so rectangle and
                    // rounded-rectangle export depends on Title matching these literals exactly.
                    if ("矩形".Equals(rect.Title)) //长方形
                    {
                        RectangleLayerConfig rectangleLayerConfig = new RectangleLayerConfig();
                        rectangleLayerConfig.LayerName = "矩形";
                        rectangleLayerConfig.LayerNumber = 1;
                        rectangleLayerConfig.RectangWidth = rect.Bounds.Width / (float)printConfig.DPIX;
                        rectangleLayerConfig.RectangHeight = rect.Bounds.Height / (float)printConfig.DPIY;
                        // PenWidth is truncated to int for LineWidth.
                        rectangleLayerConfig.LineWidth = (int)rect.PenWidth;
                        rectangleLayerConfig.X = rect.X / (float)printConfig.DPIX;
                        rectangleLayerConfig.Y = rect.Y / (float)printConfig.DPIY;

                        rectangleLayerConfig.ContentColor = System.Drawing.Color.Black;
                        rectangleLayerConfig.ReverseColor = rect.ReverseColor;

                        layerList.Add(rectangleLayerConfig);
                    }
                    else if ("圆角矩形".Equals(rect.Title)) //圆角矩形
                    {
                        RoundRectangleLayerConfig roundRectangleLayerConfig = new RoundRectangleLayerConfig();
                        roundRectangleLayerConfig.LayerName = "圆角矩形";
                        roundRectangleLayerConfig.LayerNumber = 1;
                        roundRectangleLayerConfig.RoundRectangleWidth = rect.Bounds.Width / (float)printConfig.DPIX;
                        roundRectangleLayerConfig.RoundRectangleHeight = rect.Bounds.Height / (float)printConfig.DPIY;
                        roundRectangleLayerConfig.LineWidth = (int)rect.PenWidth;
                        roundRectangleLayerConfig.X = rect.X / (float)printConfig.DPIX;
                        roundRectangleLayerConfig.Y = rect.Y / (float)printConfig.DPIY;
                        // An object titled as a rounded rectangle must be a DrawRoundRectangle.
                        // Otherwise the as-cast yields null and reading Radius throws
                        // NullReferenceException.
                        roundRectangleLayerConfig.RoundRectangRadius = (drawObject as DrawRoundRectangle).Radius;

                        roundRectangleLayerConfig.ContentColor = System.Drawing.Color.Black;
                        roundRectangleLayerConfig.ReverseColor = rect.ReverseColor;

                        layerList.Add(roundRectangleLayerConfig);
                    }
                    else if (drawObject is DrawFillPie || drawObject is DrawEllipse) //椭圆形
                    {
                        EllipseLayerConfig ellipseLayerConfig = new EllipseLayerConfig();
                        ellipseLayerConfig.LayerName = "圆形";
                        ellipseLayerConfig.LayerNumber = 1;
                        ellipseLayerConfig.LineWidth = (int)rect.PenWidth;
                        ellipseLayerConfig.EllipseWidth = drawObject.Bounds.Width / (float)printConfig.DPIX;
                        ellipseLayerConfig.EllipseHeight = drawObject.Bounds.Height / (float)printConfig.DPIY;
                        ellipseLayerConfig.X = drawObject.X / (float)printConfig.DPIX;
                        ellipseLayerConfig.Y = drawObject.Y / (float)printConfig.DPIY;
                        ellipseLayerConfig.ReverseColor = rect.ReverseColor;

                        layerList.Add(ellipseLayerConfig);
                    }
                    else //其他全转成图片打印
                    {
                        // Any other DrawRectangle that is not a text is rasterised.
                        ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                        imageLayerConfig.LayerName = "图片";
                        imageLayerConfig.LayerNumber = 1;

                        imageLayerConfig.Rotat = (int)drawObject.RotationAngle;
                        imageLayerConfig.Width = drawObject.Bounds.Width / (float)printConfig.DPIX;
                        imageLayerConfig.Height = drawObject.Bounds.Height / (float)printConfig.DPIY;
                        imageLayerConfig.X = drawObject.X / (float)printConfig.DPIX;
                        imageLayerConfig.Y = drawObject.Y / (float)printConfig.DPIY;

                        imageLayerConfig.ReverseColor = drawObject.ReverseColor;

                        // Tables and barcodes are drawn into a page-sized bitmap of PageWidth ×
                        // DPIX by PageHeight × DPIY dots, e.g. 50 × 8 = 400 by 30 × 8 = 240. Other
                        // shapes use the overload that takes only the object.
                        if (drawObject is DrawTable || drawObject is DrawBarCode)
                        {
                            imageLayerConfig.FileData = BuildPrintLayerImageByte(drawObject, (int)(printConfig.PageWidth * printConfig.DPIX), (int)(printConfig.PageHeight * printConfig.DPIY));
                        }
                        else
                        {
                            imageLayerConfig.FileData = BuildPrintLayerImageByte(drawObject);
                        }

                        layerList.Add(imageLayerConfig);
                    }
                }
                else if (drawObject is Vellevia.LibCore.DrawObjects.DrawLine)
                {
                    // Lines are exported whenever they reach this branch; there is no
                    // IsElementPrint test here.
                    DrawLine drawLine = drawObject as DrawLine;

                    LineLayerConfig lineLayerConfig = new LineLayerConfig();

                    lineLayerConfig.LayerName = "斜线";
                    lineLayerConfig.LayerNumber = 1;
                    lineLayerConfig.lineWidth = (int)drawObject.PenWidth;
                    // Direction is 0 when the bounds width truncates to 0, meaning a vertical line
                    // (so a width of 0.6 also counts as vertical), and 1 otherwise. Length then
                    // takes Height for direction 0 and Width otherwise, both divided by DPIX, e.g.
                    // 160 at DPIX 8 gives 20.
                    lineLayerConfig.lineDirect = (int)drawObject.Bounds.Width == 0 ? 0 : 1;
                    lineLayerConfig.lineLength = (int)drawObject.Bounds.Width == 0 ?
                        drawObject.Bounds.Height / (float)printConfig.DPIX : drawObject.Bounds.Width / (float)printConfig.DPIX;

                    // Both endpoints are exported as well, so the layer holds the start and end
                    // points as well as the direction-and-length form.
                    lineLayerConfig.X = drawLine.StartPoint.X / (float)printConfig.DPIX;
                    lineLayerConfig.Y = drawLine.StartPoint.Y / (float)printConfig.DPIY;
                    lineLayerConfig.X1 = drawLine.EndPoint.X / (float)printConfig.DPIX;
                    lineLayerConfig.Y1 = drawLine.EndPoint.Y / (float)printConfig.DPIY;

                    layerList.Add(lineLayerConfig);
                }
                else //其他全转成图片打印
                {
                    // Anything not matched above, including a text whose IsElementPrint is false,
                    // is rasterised into an image layer.
                    ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                    imageLayerConfig.LayerName = "图片";
                    imageLayerConfig.LayerNumber = 1;

                    imageLayerConfig.Rotat = (int)drawObject.RotationAngle;
                    imageLayerConfig.Width = drawObject.Bounds.Width / (float)printConfig.DPIX;
                    imageLayerConfig.Height = drawObject.Bounds.Height / (float)printConfig.DPIY;
                    imageLayerConfig.X = drawObject.X / (float)printConfig.DPIX;
                    imageLayerConfig.Y = drawObject.Y / (float)printConfig.DPIY;

                    imageLayerConfig.ReverseColor = drawObject.ReverseColor;

                    // Texts and lines are rendered into a page-sized bitmap, PageWidth × DPIX by
                    // PageHeight × DPIY, rather than at their own bounds.
                    if (drawObject is DrawText || drawObject is DrawLine)
                    {
                        imageLayerConfig.FileData = BuildPrintLayerImageByte(drawObject, (int)(printConfig.PageWidth * printConfig.DPIX), (int)(printConfig.PageHeight * printConfig.DPIY));
                    }
                    else
                    {
                        imageLayerConfig.FileData = BuildPrintLayerImageByte(drawObject);
                    }

                    layerList.Add(imageLayerConfig);
                }
            }

            // The list follows the order of drawObjects, with each table's layers kept together.
            return layerList;
        }
    }
}
