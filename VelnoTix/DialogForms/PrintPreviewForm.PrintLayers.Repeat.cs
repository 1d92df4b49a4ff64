/*
 * Converts a page's drawing objects into printer layer descriptions, builds the graphics paths to
 * print, mirrors rendered images and works out paper bounds for the print preview form.
 * GetPrintLayers walks the drawing objects in order. It first writes identity codes and trimmed
 * contents back into the main window's scene template, then maps each object to a text, barcode,
 * RFID, rectangle, ellipse, line or image layer. BuildGraphicsPathList loads each page to print
 * and produces one path for each serial number step, barcode step or checked database row, so one
 * page can yield several paths. HandleImagesFlip changes images in place, and CalBounds sets the
 * paperBounds and paperAvailableBounds fields, optionally taking the paper width from a
 * segment-length column in the Excel data.
 */
#region Using Directives

using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using VelnoTix.LansaVio;
using Vellevia.UsbDev;

#endregion

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        #region Methods

        /// <summary>
        /// Returns a mixed list of layer config objects in the same order as drawObjects, with
        /// skipped objects left out. When isOriginalImage is true, texts, datetimes, barcodes and
        /// titled rectangles do not get native layers and fall through to the image branches
        /// further down. RFID, ellipse, line and image objects are handled the same way either way.
        /// </summary>
        public List<object> GetPrintLayers(List<DrawObject> drawObjects, PrintConfig printConfig, bool isOriginalImage)
        {
            List<object> result = new List<object>();
            // Declared outside the loop so that a Guid generated for one object is reused by later
            // objects in the same call.
            string identityId = null;
            foreach (DrawObject drawItem in drawObjects)
            {
                //bug3698-批量打印报错，打印数据不正确
                SceneTemplate sceneTemplate = null;
                // The scene template is read again for each object; when there is no main window,
                // the whole content sync below is skipped.
                if (MainForm.Instance != null)
                {
                    sceneTemplate = MainForm.Instance.SceneTemplate;
                }

                string idstr = "";
                // The empty catch ignores any failure in this sync step, for example
                // FirstOrDefault finding no page object whose DataColumn matches the name. The
                // object is still turned into a layer afterwards.
                try
                {
                    if (!string.IsNullOrEmpty(drawItem.Name) && sceneTemplate != null)
                    {
                        // Takes the first scene page object whose DataColumn equals the drawing
                        // object's Name; every write-back below goes to this object.
                        var sceneTemplatePageObject = sceneTemplate.Page.Objects.Where(o => o.DataColumn.Equals(drawItem.Name)).FirstOrDefault();
                        if (drawItem is DrawText)
                        {
                            if (drawItem.Name.Equals("IdentityCode"))
                            {
                                // GenerateType 0 gives Prefix + "/" + the referenced column's
                                // text, so "A" and "123" give "A/123". Type 1 gives one new Guid
                                // per call, shared by the IdentityCode text and IdentityQrCode.
                                // Type 2 reuses the current IdentityCode text. Any
                                // other value leaves idstr empty.
                                if (sceneTemplate.GenerateType == 0)
                                {
                                    idstr = sceneTemplate.Prefix + "/" + this.GetObjectContentByName(sceneTemplatePageObject.RefDataColumn);
                                }
                                else if (sceneTemplate.GenerateType == 1)
                                {
                                    idstr = sceneTemplate.Prefix + "/" + (identityId ?? (identityId = Guid.NewGuid().ToString()));
                                }
                                else if (sceneTemplate.GenerateType == 2)
                                {
                                    idstr = this.GetObjectContentByName("IdentityCode");
                                }

                                ((DrawText)drawItem).InitText(idstr);
                                ((DrawText)drawItem).BuildCharacterAttributes(false);
                            }

                            // Runs for every named DrawText, not only IdentityCode: the page
                            // object gets the displayed text, trimmed and with NUL characters
                            // removed.
                            sceneTemplatePageObject.Content = ((DrawText)drawItem).Text.Trim().Replace("\0", "");
                        }

                        if (drawItem is DrawBarCode)
                        {
                            // Works out idstr with the same three GenerateType rules as the text
                            // branch. With type 1, if the IdentityCode text came earlier in the
                            // list, the QR code reuses its Guid.
                            if (drawItem.Name.Equals("IdentityQrCode"))
                            {
                                if (sceneTemplate.GenerateType == 0)
                                {
                                    idstr = sceneTemplate.Prefix + "/" + this.GetObjectContentByName(sceneTemplatePageObject.RefDataColumn);
                                }
                                else if (sceneTemplate.GenerateType == 1)
                                {
                                    idstr = sceneTemplate.Prefix + "/" + (identityId ?? (identityId = Guid.NewGuid().ToString()));
                                }
                                else if (sceneTemplate.GenerateType == 2)
                                {
                                    idstr = this.GetObjectContentByName("IdentityCode");
                                }

                                ((DrawBarCode)drawItem).Content = sceneTemplate.QrcodeBaseUrl + idstr;
                            }

                            // Stores the barcode content, trimmed and without NUL characters, back
                            // into the page object. For IdentityQrCode this content includes
                            // QrcodeBaseUrl.
                            sceneTemplatePageObject.Content = ((DrawBarCode)drawItem).Content.Trim().Replace("\0", "");
                        }
                    }
                }
                catch { }

                // These three checks come before any layer is built: Excel-bound texts and RFIDs,
                // and every DrawSerialNumber, produce no layer at all.
                if (drawItem is DrawText)
                {
                    DrawText drawText = drawItem as DrawText;

                    //bug3153-工艺打印-使用倾出-绿色标签，报错，打印不下去，打印类型中热转印的补强条码打印不出来
                    if (drawText.IsBdExcel)
                    {
                        continue;
                    }
                }

                if (drawItem is DrawSerialNumber)
                {
                    continue;
                }

                if (drawItem is DrawRfid)
                {
                    DrawRfid drawRfid = drawItem as DrawRfid;
                    //bug3153-工艺打印-使用倾出-绿色标签，报错，打印不下去，打印类型中热转印的补强条码打印不出来
                    if (drawRfid.IsBdExcel)
                    {
                        continue;
                    }
                }

                // RFID layers are built whatever isOriginalImage is. Error count and read/write
                // location are fixed at 0, and the block, area and data type come from the drawing
                // object.
                if (drawItem is DrawRfid)
                {
                    DrawRfid drawRfid = drawItem as DrawRfid;
                    RfidLayerConfig rfidLayerConfig = new RfidLayerConfig();
                    rfidLayerConfig.LayerName = "Rfid";
                    rfidLayerConfig.LayerNumber = 1;

                    rfidLayerConfig.Content = drawRfid.Content;
                    rfidLayerConfig.MaxErrNum = 0;
                    rfidLayerConfig.ReadWriteLocation = 0;
                    rfidLayerConfig.StartBlock = drawRfid.StartBlockIndex;
                    rfidLayerConfig.WArea = drawRfid.DataBlockPosition;
                    rfidLayerConfig.WForm = drawRfid.DataType;
                    rfidLayerConfig.IsSerialNumber = drawRfid.IsSerialNumber;
                    result.Add(rfidLayerConfig);
                    continue;
                }

                // DrawDatetime is tested before DrawText, so it gets its own text layer from its
                // Text, rotation and font flags.
                if (drawItem is DrawDatetime && !isOriginalImage)
                {
                    DrawDatetime dateTimeText = drawItem as DrawDatetime;
                    TextLayerConfig textLayerConfig = new TextLayerConfig();
                    textLayerConfig.LayerName = "文本";
                    textLayerConfig.LayerNumber = 1;
                    textLayerConfig.Content = dateTimeText.Text;
                    textLayerConfig.Angle = (int)dateTimeText.RotationAngle;
                    // Font size is divided by DPI in floating point. For X and Y the (int) cast
                    // applies to the coordinate alone, before the division: X 250.7 becomes 250,
                    // which is then divided by DPI.
                    textLayerConfig.ContentFont = new Font(dateTimeText.FontFormat.FontFamily, (float)dateTimeText.FontSize / printConfig.DPI, FontStyle.Regular);
                    textLayerConfig.ContentColor = Color.Black;
                    textLayerConfig.X = (int)dateTimeText.X / printConfig.DPI;
                    textLayerConfig.Y = (int)dateTimeText.Y / printConfig.DPI;
                    // Bold, Underline and Italic are read with .Value, so the font format is
                    // expected to hold a value for each of them.
                    textLayerConfig.Bold = dateTimeText.FontFormat.Bold.Value;
                    textLayerConfig.UnderLine = dateTimeText.FontFormat.Underline.Value;
                    textLayerConfig.Italic = dateTimeText.FontFormat.Italic.Value;
                    result.Add(textLayerConfig);
                    continue;
                }

                // Builds a native text layer from the same fields as the datetime branch, with the
                // color fixed to black.
                if (drawItem is DrawText && !isOriginalImage)
                {
                    DrawText drawText = drawItem as DrawText;

                    //bug3153-工艺打印-使用倾出-绿色标签，报错，打印不下去，打印类型中热转印的补强条码打印不出来
                    if (drawText.IsBdExcel)
                    {
                        continue;
                    }

                    TextLayerConfig textLayerConfig = new TextLayerConfig();
                    textLayerConfig.LayerName = "文本";
                    textLayerConfig.LayerNumber = 1;
                    textLayerConfig.Content = drawText.Text;
                    textLayerConfig.Angle = (int)drawText.RotationAngle;
                    textLayerConfig.ContentFont = new Font(drawText.FontFormat.FontFamily, (float)drawText.FontSize / printConfig.DPI, FontStyle.Regular);
                    textLayerConfig.ContentColor = Color.Black;
                    textLayerConfig.X = (int)drawText.X / printConfig.DPI;
                    textLayerConfig.Y = (int)drawText.Y / printConfig.DPI;
                    textLayerConfig.Bold = drawText.FontFormat.Bold.Value;
                    textLayerConfig.UnderLine = drawText.FontFormat.Underline.Value;
                    textLayerConfig.Italic = drawText.FontFormat.Italic.Value;
                    result.Add(textLayerConfig);
                    continue;
                }

                // A layer is built only when Count is 1. For any other count nothing is added, yet
                // the continue still runs, so such a barcode never reaches the image branches.
                if (drawItem is DrawBarCode && !isOriginalImage)
                {
                    DrawBarCode barCode = drawItem as DrawBarCode;
                    if (barCode.Count == 1) /*bug2521-打印预览：条码序列化拼接的问题*/
                    {
                        BarCodeLayerConfig barCodeLayerConfig = new BarCodeLayerConfig();

                        // InitBitmap runs before any field is read, so that BarCodeBitmap,
                        // assigned at the end of this branch, matches the current content.
                        barCode.InitBitmap();
                        barCodeLayerConfig.LayerName = "条形码";
                        barCodeLayerConfig.LayerNumber = 1;
                        barCodeLayerConfig.Content = barCode.Content;

                        // Maps ZXing formats to the printer's numeric code types. Formats not
                        // listed here are resolved through GetZPLCodeType.
                        switch (barCode.BarcodeFormat)
                        {
                            case ZXing.BarcodeFormat.EAN_13:
                                barCodeLayerConfig.CodeType = 0;
                                break;
                            case ZXing.BarcodeFormat.QR_CODE:
                                barCodeLayerConfig.CodeType = 87;
                                break;
                            case ZXing.BarcodeFormat.CODE_39:
                                barCodeLayerConfig.CodeType = 11;
                                break;
                            case ZXing.BarcodeFormat.CODE_93:
                                barCodeLayerConfig.CodeType = 9;
                                break;
                            case ZXing.BarcodeFormat.ITF:
                                barCodeLayerConfig.CodeType = 10;
                                break;
                            case ZXing.BarcodeFormat.UPC_A:
                                barCodeLayerConfig.CodeType = 2;
                                break;
                            case ZXing.BarcodeFormat.UPC_E:
                                barCodeLayerConfig.CodeType = 3;
                                break;
                            case ZXing.BarcodeFormat.EAN_8:
                                barCodeLayerConfig.CodeType = 1;
                                break;
                            case ZXing.BarcodeFormat.DATA_MATRIX:
                                barCodeLayerConfig.CodeType = 88;
                                break;
                            case ZXing.BarcodeFormat.PDF_417:
                                barCodeLayerConfig.CodeType = 21;
                                break;
                            case ZXing.BarcodeFormat.CODABAR:
                                barCodeLayerConfig.CodeType = 18;
                                break;
                            default:
                                barCodeLayerConfig.CodeType = barCode.GetZPLCodeType();
                                break;
                        }

                        // A code type of -1 means the printer has no matching barcode type. The
                        // barcode is then sent as an image, rendered at its own bounds without
                        // page dimensions.
                        if (barCodeLayerConfig.CodeType == -1)
                        {
                            ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                            imageLayerConfig.LayerName = "图片";
                            imageLayerConfig.LayerNumber = 1;

                            imageLayerConfig.Rotat = (int)drawItem.RotationAngle;
                            imageLayerConfig.Width = (int)drawItem.Bounds.Width / printConfig.DPI;
                            imageLayerConfig.Height = (int)drawItem.Bounds.Height / printConfig.DPI;
                            imageLayerConfig.X = (int)drawItem.X / printConfig.DPI;
                            imageLayerConfig.Y = (int)drawItem.Y / printConfig.DPI;

                            imageLayerConfig.FileData = BuildPrintLayerImageByte(drawItem);
                            result.Add(imageLayerConfig);
                        }
                        else
                        {
                            // A native barcode gets a fixed CodeSize of 100, its text shown below,
                            // and a five-byte ExtAttr. XDimension is set to the same value as
                            // Width, the bounds width divided by DPI.
                            barCodeLayerConfig.CodeSize = 100;
                            barCodeLayerConfig.IsShowText = true;

                            barCodeLayerConfig.supplementText = "";
                            barCodeLayerConfig.Rotat = (int)barCode.RotationAngle;
                            barCodeLayerConfig.Align = (Vellevia.LibCore.HorizontalAlignment)barCode.Align;
                            barCodeLayerConfig.ContentFont = new Font(barCode.FontFormat.FontFamily, (float)barCode.FontFormat.FontSize.Value, FontStyle.Regular);
                            barCodeLayerConfig.Position = TextPosition.bellow;
                            barCodeLayerConfig.XDimension = barCode.Bounds.Width / printConfig.DPI;
                            barCodeLayerConfig.Width = barCode.Bounds.Width / printConfig.DPI;
                            barCodeLayerConfig.Height = barCode.Bounds.Height / printConfig.DPI;
                            barCodeLayerConfig.X = (int)barCode.X / printConfig.DPI;
                            barCodeLayerConfig.Y = (int)barCode.Y / printConfig.DPI;
                            barCodeLayerConfig.ExtAttr = new byte[5];
                            barCodeLayerConfig.Bitmap = barCode.BarCodeBitmap;
                            result.Add(barCodeLayerConfig);
                        }
                    }

                    continue;
                }

                // DrawText is excluded here, so texts that reach this point are handled by the
                // later text-or-line image branch, which renders them at page size.
                if (drawItem is DrawRectangle && !(drawItem is DrawText))//drawitem为图片文本是整体图片处理
                {
                    DrawRectangle drawRectangle = drawItem as DrawRectangle;

                    // Only the exact titles 矩形 and 圆角矩形 become native rectangle layers, and only
                    // when isOriginalImage is false. Other rectangles go on to the checks below.
                    if (("矩形".Equals(drawRectangle.Title) || "圆角矩形".Equals(drawRectangle.Title)) && !isOriginalImage)
                    {
                        RectangleLayerConfig rectangleLayerConfig = new RectangleLayerConfig();
                        rectangleLayerConfig.LayerName = "矩形";
                        rectangleLayerConfig.LayerNumber = 1;
                        // RectangWidth casts the whole quotient, while RectangHeight casts the
                        // height before dividing. Both truncate, but at different points.
                        rectangleLayerConfig.RectangWidth = (int)(drawRectangle.Bounds.Width / printConfig.DPI);
                        rectangleLayerConfig.RectangHeight = (int)drawRectangle.Bounds.Height / printConfig.DPI;
                        rectangleLayerConfig.LineWidth = (int)(drawRectangle.PenWidth);
                        rectangleLayerConfig.X = (int)drawRectangle.X / printConfig.DPI;
                        rectangleLayerConfig.Y = (int)drawRectangle.Y / printConfig.DPI;
                        rectangleLayerConfig.ContentColor = Color.Black;
                        result.Add(rectangleLayerConfig);
                        continue;
                    }

                    // Fill-pie and ellipse objects always become ellipse layers, whether or not
                    // isOriginalImage is set.
                    if (drawItem is DrawFillPie || drawItem is DrawEllipse)
                    {
                        EllipseLayerConfig ellipseLayerConfig = new EllipseLayerConfig();
                        ellipseLayerConfig.LayerName = "圆形";
                        ellipseLayerConfig.LayerNumber = 1;
                        ellipseLayerConfig.LineWidth = (int)(drawRectangle.PenWidth);
                        ellipseLayerConfig.EllipseWidth = (int)drawItem.Bounds.Width / printConfig.DPI;
                        ellipseLayerConfig.EllipseHeight = (int)drawItem.Bounds.Height / printConfig.DPI;
                        ellipseLayerConfig.X = (int)drawItem.X / printConfig.DPI;
                        ellipseLayerConfig.Y = (int)drawItem.Y / printConfig.DPI;
                        result.Add(ellipseLayerConfig);
                        continue;
                    }

                    // DrawRectangle itself is in this list and the outer test has already matched
                    // it, so every object that gets here takes this image branch.
                    if (drawItem is DrawArrow ||
                    drawItem is DrawCurve ||
                    drawItem is DrawGroup ||
                    drawItem is DrawGuideLine ||
                    drawItem is DrawPolygon ||
                    drawItem is DrawPowerIdentification ||
                    drawItem is DrawSymbol ||
                    drawItem is DrawTagMark ||
                    drawItem is DrawTriangle ||
                    drawItem is DrawDecorativeFrame ||
                    drawItem is DrawRectangle ||
                    drawItem is DrawTable ||
                    drawItem is DrawBarCode

                    )
                    {
                        ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                        imageLayerConfig.LayerName = "图片";
                        imageLayerConfig.LayerNumber = 1;

                        imageLayerConfig.Rotat = (int)drawItem.RotationAngle;

                        imageLayerConfig.Width = (int)drawItem.Bounds.Width / printConfig.DPI;
                        imageLayerConfig.Height = (int)drawItem.Bounds.Height / printConfig.DPI;
                        imageLayerConfig.X = (int)drawItem.X / printConfig.DPI;
                        imageLayerConfig.Y = (int)drawItem.Y / printConfig.DPI;
                        // Tables and barcodes are rendered with the page size in pixels (PageWidth
                        // × DPI by PageHeight × DPI). Other shapes use the overload that takes
                        // only the object.
                        if (drawItem is DrawTable || drawItem is DrawBarCode)
                        {
                            imageLayerConfig.FileData = this.BuildPrintLayerImageByte(drawItem, printConfig.PageWidth * printConfig.DPI, printConfig.PageHeight * printConfig.DPI);
                        }
                        else
                        {
                            imageLayerConfig.FileData = this.BuildPrintLayerImageByte(drawItem);
                        }

                        result.Add(imageLayerConfig);
                        continue;
                    }
                }

                // Bitmap images always go through as image layers at their own bounds.
                if (drawItem is DrawImage)
                {
                    DrawImage drawImage = drawItem as DrawImage;
                    ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                    imageLayerConfig.LayerName = "图片";
                    imageLayerConfig.LayerNumber = 1;

                    imageLayerConfig.Rotat = (int)drawImage.RotationAngle;

                    imageLayerConfig.Width = (int)drawImage.Bounds.Width / printConfig.DPI;
                    imageLayerConfig.Height = (int)drawImage.Bounds.Height / printConfig.DPI;
                    imageLayerConfig.X = (int)drawImage.X / printConfig.DPI;
                    imageLayerConfig.Y = (int)drawImage.Y / printConfig.DPI;

                    imageLayerConfig.FileData = this.BuildPrintLayerImageByte(drawItem);

                    result.Add(imageLayerConfig);
                    continue;
                }

                // A line with zero bounds width is vertical: direction 0, length from its height.
                // Otherwise direction is 1 and length comes from its width. For example, bounds
                // 0×300 with DPI 10 give direction 0 and length 30.
                if (drawItem is DrawLine)
                {
                    LineLayerConfig lineLayerConfig = new LineLayerConfig();
                    lineLayerConfig.LayerName = "斜线";
                    lineLayerConfig.LayerNumber = 1;
                    lineLayerConfig.lineWidth = (int)drawItem.PenWidth;
                    lineLayerConfig.lineDirect = (int)drawItem.Bounds.Width == 0 ? 0 : 1;
                    lineLayerConfig.lineLength = (int)drawItem.Bounds.Width == 0 ? (int)drawItem.Bounds.Height / printConfig.DPI : (int)drawItem.Bounds.Width / printConfig.DPI;
                    lineLayerConfig.X = (int)drawItem.X / printConfig.DPI;
                    lineLayerConfig.Y = (int)drawItem.Y / printConfig.DPI;
                    result.Add(lineLayerConfig);
                    continue;
                }

                // DrawLine has already returned above, so in practice only DrawText objects arrive
                // here, as images rendered at page size. This happens when isOriginalImage is
                // true.
                if (drawItem is DrawText || drawItem is DrawLine)
                {
                    ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                    imageLayerConfig.LayerName = "图片";
                    imageLayerConfig.LayerNumber = 1;

                    imageLayerConfig.Rotat = (int)drawItem.RotationAngle;

                    imageLayerConfig.Width = (int)drawItem.Bounds.Width / printConfig.DPI;
                    imageLayerConfig.Height = (int)drawItem.Bounds.Height / printConfig.DPI;
                    imageLayerConfig.X = (int)drawItem.X / printConfig.DPI;
                    imageLayerConfig.Y = (int)drawItem.Y / printConfig.DPI;

                    imageLayerConfig.FileData = this.BuildPrintLayerImageByte(drawItem, printConfig.PageWidth * printConfig.DPI, printConfig.PageHeight * printConfig.DPI);
                    result.Add(imageLayerConfig);
                    continue;
                }
                else
                {
                    // Any other object type becomes an image layer rendered at its own bounds.
                    ImageLayerConfig imageLayerConfig = new ImageLayerConfig();
                    imageLayerConfig.LayerName = "图片";
                    imageLayerConfig.LayerNumber = 1;

                    imageLayerConfig.Rotat = (int)drawItem.RotationAngle;

                    imageLayerConfig.Width = (int)drawItem.Bounds.Width / printConfig.DPI;
                    imageLayerConfig.Height = (int)drawItem.Bounds.Height / printConfig.DPI;
                    imageLayerConfig.X = (int)drawItem.X / printConfig.DPI;
                    imageLayerConfig.Y = (int)drawItem.Y / printConfig.DPI;

                    imageLayerConfig.FileData = this.BuildPrintLayerImageByte(drawItem);
                    result.Add(imageLayerConfig);
                    continue;
                }
            }

            return result;
        }

        /// <summary>
        /// 构建一页的打印路径
        /// </summary>
        /// <returns></returns>
        public List<System.Drawing.Drawing2D.GraphicsPath> BuildGraphicsPathList()
        {
            // Builds the graphics path list for the pages chosen in
            // PrintSettingsForm.CurrentSettings, loading each page before it is read. Each page is
            // handled one of three ways, in this order of priority: stepping a serial number
            // object, stepping a barcode's count, or binding database objects to each checked grid
            // row. A page with none of these yields exactly one path.
            List<System.Drawing.Drawing2D.GraphicsPath> result = new List<System.Drawing.Drawing2D.GraphicsPath>();

            PrintSettingsVO printSettings = PrintSettingsForm.CurrentSettings;
            string pageRange = printSettings.PageRange;
            // The range "#" means only the page currently opened in the project.
            if (pageRange.Equals("#"))
            {
                // _pageIndex has to be set before LoadPage, because the parameterless LoadPage is
                // called right after.
                this._pageIndex = _projectVO.OpenedPageIndex;
                this.LoadPage();
                DrawBarCode drawBarCode = this.GetDrawDrawBarCode();
                DrawSerialNumber drawSerialNumber = this.GetDrawSerialNumber();
                List<DrawObject> drawObjects = this.GetDBDrawObjectList();
                // A serial number object takes priority: if a page has one, its barcode count and
                // database bindings are not stepped.
                if (drawSerialNumber != null) /*bug_fix#序列化流水号*/
                {
                    // One path per serial step: an SNCount of 3 yields three paths, each built
                    // after SNIndex is set and the text is rebuilt.
                    for (int i = 0; i < drawSerialNumber.SNCount; i++)
                    {
                        drawSerialNumber.SNIndex = i;
                        drawSerialNumber.BuildText();
                        // AutoAdjustPage is called only on this current-page path, not in the
                        // page-range loop below.
                        this.paintBoard.DrawArea.AutoAdjustPage();
                        this.paintBoard.DrawArea.Invalidate();
                        result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                    }

                    // Resets the serial index after the loop, so later previews start from the
                    // first number again.
                    drawSerialNumber.ResetSNIndex();
                }
                else if (drawBarCode != null) /*bug_fix#条码序列化流水号*/
                {
                    // Each barcode index binds its own serial data before the path is built; the
                    // index is reset afterwards.
                    for (int i = 0; i < drawBarCode.Count; i++)
                    {
                        drawBarCode.Index = i;
                        drawBarCode.BindSnData();
                        this.paintBoard.DrawArea.Invalidate();
                        result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                    }
                    drawBarCode.ResetIndex();
                }
                else if (drawObjects.Count > 0) /*bug_fix#数据库序列化流水号*/
                {
                    // Database binding reads rows from the main window's database grid, so this
                    // branch requires MainForm.Instance.
                    var tempDataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();

                    for (int j = 0; j < tempDataGridView.RowCount; j++)
                    {
                        // Only rows whose first cell holds the string "1" produce a path. If no
                        // row is marked this way, the page adds nothing to the result.
                        if (tempDataGridView.Rows[j].Cells[0].Value != null && tempDataGridView.Rows[j].Cells[0].Value.ToString() == "1")
                        {
                            for (int i = 0; i < drawObjects.Count; i++)
                            {
                                DrawObject drawObject = drawObjects[i];
                                drawObject.DataGridView = tempDataGridView;
                                // DataGridView and the row index must both be set before
                                // BindDbData, which reads the bound row. The bindings are not
                                // reset afterwards, so the objects keep the last marked row.
                                drawObject.DataGridViewRowIndex = j;/*绑定数据，从这里开始之前调用*/
                                drawObject.BindDbData();
                            }

                            this.paintBoard.DrawArea.Invalidate();
                            result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                        }
                    }
                }
                else
                {
                    // A page with nothing to step through contributes a single path.
                    result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                }
            }
            else
            {
                bool isAll;
                // Each page in the range is loaded by index and then goes through the same
                // three-way choice as above, without AutoAdjustPage.
                foreach (int pageIndex in this.GetPrintPageRange(out isAll))
                {
                    this.LoadPage(pageIndex);
                    DrawBarCode drawBarCode = this.GetDrawDrawBarCode();
                    DrawSerialNumber drawSerialNumber = this.GetDrawSerialNumber();
                    List<DrawObject> drawObjects = this.GetDBDrawObjectList();
                    if (drawSerialNumber != null)/*bug_fix#流水号打印序列器*/
                    {
                        for (int i = 0; i < drawSerialNumber.SNCount; i++)
                        {
                            drawSerialNumber.SNIndex = i;
                            drawSerialNumber.BuildText();
                            this.paintBoard.DrawArea.Invalidate();
                            result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                        }

                        drawSerialNumber.ResetSNIndex();
                    }
                    else if (drawBarCode != null)/*bug_fix#条码流水号打印序列器*/
                    {
                        for (int i = 0; i < drawBarCode.Count; i++)
                        {
                            drawBarCode.Index = i;
                            drawBarCode.BindSnData();
                            this.paintBoard.DrawArea.Invalidate();
                            result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                        }

                        drawBarCode.ResetIndex();
                    }
                    else if (drawObjects.Count > 0)/*bug_fix#数据库流水号打印序列器*/
                    {
                        var tempDataGridView = MainForm.Instance.m_databaseWindow.GetDataGridView();

                        for (int j = 0; j < tempDataGridView.RowCount; j++)
                        {
                            if (tempDataGridView.Rows[j].Cells[0].Value != null && tempDataGridView.Rows[j].Cells[0].Value.ToString() == "1")
                            {
                                for (int i = 0; i < drawObjects.Count; i++)
                                {
                                    DrawObject drawObject = drawObjects[i];
                                    drawObject.DataGridView = tempDataGridView;
                                    drawObject.DataGridViewRowIndex = j;/*绑定数据，从这里开始之前调用*/
                                    drawObject.BindDbData();
                                }

                                this.paintBoard.DrawArea.Invalidate();
                                result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                            }
                        }
                    }
                    else
                    {
                        result.Add(this.BuildGraphicsPath(_currentPageGraphics));
                    }
                }
            }

            // For example, a range of two pages where the first has SNCount 3 and the second has
            // no steppable object returns four paths.
            return result;
        }

        /// <summary>
        /// 是否支持镜像
        /// </summary>
        /// <param name="imageList"></param>
        /// <param name="settings"></param>
        private void HandleImagesFlip(List<Image> imageList, PrintSettingsVO settings)
        {
            // Changes the images in place; FlipType.None, or any value without a case below,
            // leaves them as they are.
            if (settings.FlipType == FlipType.None)
            {
                return;
            }

            for (int i = 0; i < imageList.Count; i++)
            {
                Image image = imageList[i];
                switch (settings.FlipType)
                {
                    case FlipType.FlipHorizontal:
                        image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case FlipType.FlipVertical:
                        // Rotating 180° and then mirroring on X gives a vertical mirror.
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    case FlipType.Rotate180:
                        // A horizontal mirror followed by a vertical mirror gives a net 180°
                        // rotation.
                        image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                }
            }
        }

        /// <summary>
        /// 计算纸张边界和有效边界
        /// </summary>
        /// <param name="pageNum"></param>
        private void CalBounds(int pageNum = -1)
        {
            // Forces a full garbage collection, then copies the page orientation from whichever
            // main window exists.
            System.GC.Collect();
            var drawArea = this.paintBoard.DrawArea;

            if (MainForm.Instance != null)
            {
                drawArea.PageBackground.Orientation = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation;//横纵向纸张
            }
            else
            {
                drawArea.PageBackground.Orientation = VelnoTix.LansaVio.QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground.Orientation;//横纵向纸张
            }

            // Segment lengths are read from the Excel data only when a page index is given, the
            // package is not the LansaVio editor, and the current printer is one of these three
            // series.
            if (pageNum > -1 && ShareMemery.PackageName != ShareMemery.PackageName_LansaVioEditor && (MainForm.Instance._currentPrinter == PrinterSeries.TP66_H || MainForm.Instance._currentPrinter == PrinterSeries.TP67_H || MainForm.Instance._currentPrinter == PrinterSeries.KAT700))
            {
                try
                {
                    // ExcelData holds the table used for segment lengths; only multi-stage pages
                    // are checked.
                    var tempCtoCDataTable = ShareMemery.PrintExcel.ExcelData;
                    var pageInfo = _projectVO.Pages[pageNum];
                    if (pageInfo.IsMultiStage)
                    {
                        object[] tempArray = null;
                        // tempArray is always null at this point, so it starts as an array of
                        // nulls with one slot per data row.
                        if (tempArray == null)
                        {
                            tempArray = new object[tempCtoCDataTable.Rows.Count];
                        }

                        // Looks for a column whose first row contains 段长. If several columns
                        // match, the last one scanned wins.
                        for (int j = 0; j < tempCtoCDataTable.Columns.Count; j++)//查列
                        {
                            string columnName = tempCtoCDataTable.Columns[j].ColumnName.ToString();
                            if (tempCtoCDataTable.Rows[0][columnName].ToString().Contains("段长"))//查标头，只有CtoC特殊处理时才有标头
                                tempArray = tempCtoCDataTable.AsEnumerable().Select(d => d.Field<object>(columnName)).ToArray();
                        }
                        // Goes on only when the first cell equals 段长 exactly, which means row 0 is
                        // the header row.
                        if (tempArray[0] != null && tempArray[0].ToString() == "段长")
                        {
                            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
                            paperBounds = drawArea.PageBackground.PaperBounds;
                            // The first Excel-bound DrawText decides the width: its RowIndex picks
                            // the segment-length cell.
                            foreach (var item in _currentPageGraphics)
                            {
                                if (item is DrawText && item.IsBdExcel)
                                {
                                    var str = tempArray[item.RowIndex].ToString();
                                    float temp;
                                    float.TryParse(str, out temp);
                                    // A cell of "100" with DPI 12 gives paperBounds.Width 1200 and
                                    // paperAvailableBounds.Width 1152, that is 4 units less. A
                                    // non-numeric cell leaves temp at 0.
                                    paperAvailableBounds.Width = Convert.ToInt32((temp - 4.0f) * drawArea.DPI);
                                    paperBounds.Width = Convert.ToInt32((temp) * drawArea.DPI);
                                    // Returning here skips the default assignment below, so the
                                    // widened bounds are kept.
                                    return;
                                }
                            }
                        }
                    }

                }
                catch (Exception)
                {
                }
            }

            // The default bounds come straight from the page background. This also runs after any
            // exception above, and when no segment-length column or Excel-bound text is found.
            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
            paperBounds = drawArea.PageBackground.PaperBounds;
        }

        #endregion
    }
}
