/*
 * Turns drawing objects into bitmaps for printing: one method renders a single object into BMP
 * bytes, the other draws every object in _currentPageGraphics onto one page image. Both use the
 * same rules for each object type: barcodes rebuild their bitmap, images are rotated, flipped,
 * scaled and reduced to dithered gray or black-and-white pixels, and other objects draw themselves
 * through DrawPreview. The page method first refreshes paperBounds and paperAvailableBounds
 * through CalBounds unless told not to. It then writes identity codes and object contents back to
 * the scene template held by MainForm, crops to the printable area and applies the orientation and
 * flip settings. Last, it picks a colour or a 1-bit result by printer series and settings; on
 * failure both methods return null.
 */
using VelnoTix.PageCtrls;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        #region 构建打印机图片BYTE[]
        /// <summary>
        /// Returns the BMP bytes of one drawing object, or null if any step throws. With pageWidth
        /// and pageHeight both nonzero, the object is drawn on a page-sized canvas and then cut
        /// out. Otherwise the canvas is the size of the object's bounds.
        /// </summary>
        private byte[] BuildPrintLayerImageByte(DrawObject drawItem, int pageWidth = 0, int pageHeight = 0)
        {
            try {
                SceneTemplate sceneTemplate = null;
                if (MainForm.Instance != null) {
                    sceneTemplate = MainForm.Instance.SceneTemplate;
                }
                string identityCode = "";
                // A zero or negative width or height here throws, and the catch below turns that
                // into a null result.
                Bitmap printBitmap = new Bitmap(pageWidth == 0 ? (int)drawItem.Bounds.Width : pageWidth, pageHeight == 0 ? (int)drawItem.Bounds.Height : pageHeight);
                Graphics g = Graphics.FromImage(printBitmap);
                g.Clear(Color.White);
                // The cached barcode image is cleared and rebuilt, so the current Content is drawn
                // instead of an earlier rendering.
                if (drawItem is DrawBarCode) {
                    ((DrawBarCode)drawItem)._tmpImage = null;
                    ((DrawBarCode)drawItem).InitBitmap();
                    drawItem.DrawPreview(g);
                }
                else if (drawItem is DrawImage && (CurrentPrinter != PrinterSeries.C5X4 || !PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting) && (MainForm.Instance == null || MainForm.Instance.CurrentActivatedPaintDocument.Model != 1))
                {
                    // Images take this raster path unless the printer is C5X4 with chromatic
                    // printing or the active document is Model 1; in those cases they fall through
                    // to DrawPreview below. RotateFlip changes the bitmap returned by Image in
                    // place.
                    Bitmap image = (Bitmap)((DrawImage)drawItem).Image;
                    if (drawItem.RotationAngle == RotationAngle.Rotate90DegreesClockwise)//顺时针90
                    {
                        image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    else if (drawItem.RotationAngle == RotationAngle.Rotate180Degrees)//顺时针180
                    {
                        image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    }
                    else if (drawItem.RotationAngle == RotationAngle.Rotate270Degrees)//顺时针270
                    {
                        image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }
                    if (drawItem.Overturn == 1) //水平翻转
                    {
                        image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    }
                    else if (drawItem.Overturn == 2)//垂直翻转
                    {
                        // Rotate180FlipX gives the same result as a vertical flip
                        // (RotateNoneFlipY).
                        image.RotateFlip(RotateFlipType.Rotate180FlipX);
                    }
                    // Scaling to the bounds size lets DrawImageUnscaled place the image pixel for
                    // pixel, with no further resizing.
                    image = UICommonUtil.ZoomPicture(image, (int)drawItem.Bounds.Width, (int)drawItem.Bounds.Height);
                    // Gray dithering happens only for RGB colour images when grayscale mode is on;
                    // any other image goes to the black-and-white branch.
                    if (UICommonUtil.IsRGBColorImage(image) && PrintSettingsForm.CurrentSettings.GrayscaleMode)
                    {
                        float contrast = 1.0352942f;
                        //接近1的数比较好.1是原始图像
                        float beta = contrast;
                        float alpha = Math.Max(0, 1.0f + beta);
                        float brightness = beta * 0.2f;
                        float contrast2 = 1.0629921f;
                        // The image gets the fixed contrast factor with zero brightness change and
                        // is then dithered; alpha and brightness above do not feed into this call.
                        image = UICommonUtil.AdjustContrastAndBrightness(image, contrast2, 0);
                        image = UICommonUtil.dither(image);
                    }
                    else
                    {
                        // The LansaVioEditor package keeps the image without black-and-white
                        // conversion.
                        if (ShareMemery.PackageName != ShareMemery.PackageName_LansaVioEditor)
                        {
                            image = UICommonUtil.convertToBMW(image);
                        }
                    }
                    // This sets the object's own Bounds to the origin, so the image is drawn at
                    // (0,0) and the crop below starts at x=0, y=0.
                    drawItem.Bounds = new RectangleF(0, 0, drawItem.Bounds.Width, drawItem.Bounds.Height);//图片原图大小打印做处理，只需打印选中图片的大小部分，防止溢出图片才有此改动
                    g.DrawImageUnscaled(image, new Point((int)drawItem.Bounds.X, (int)drawItem.Bounds.Y));
                }
                else
                {
                    // Tables and text keep their page position and draw where they sit on the
                    // page. That is why a page-sized canvas is needed to capture them before the
                    // crop.
                    if (drawItem is DrawTable || drawItem is DrawText)
                    {
                        drawItem.DrawPreview(g);
                    }
                    else
                    {
                        // Any other type is moved to the origin before drawing, the same as
                        // images.
                        drawItem.Bounds = new RectangleF(0, 0, drawItem.Bounds.Width, drawItem.Bounds.Height);
                        drawItem.DrawPreview(g);
                    }
                }
                // The crop rectangle is the object's bounds clamped to the page. Example: page
                // 400x300 and text bounds (350,-10,100,50) give x=350, y=0, height 50 and width
                // 400-350=50, so the crop is (350,0,50,50).
                if (pageWidth != 0 && pageHeight != 0)
                {
                    int x = drawItem.Bounds.X < 0 ? 0 : (int)drawItem.Bounds.X;
                    int y = drawItem.Bounds.Y < 0 ? 0 : (int)drawItem.Bounds.Y;
                    int height = drawItem.Bounds.Height + y > pageHeight ? pageHeight - y : (int)drawItem.Bounds.Height;
                    int width = drawItem.Bounds.Width + x > pageWidth ? pageWidth - x : (int)drawItem.Bounds.Width;
                    // For tables, the crop starts PenWidth pixels further left and up and grows by
                    // the same amount. This keeps border strokes that reach past the bounds.
                    // Example: X=10 and PenWidth=2 give x=8 and width+2; with X=1 nothing shifts.
                    if (drawItem is DrawTable)
                    {
                        if (x > drawItem.PenWidth)
                        {
                            x = (int)(x - drawItem.PenWidth);
                            width = (int)(width + drawItem.PenWidth);
                        }
                        if (y > drawItem.PenWidth)
                        {
                            y = (int)(y - drawItem.PenWidth);
                            height = (int)(height + drawItem.PenWidth);
                        }
                    }
                    // Clone throws if the rectangle leaves the bitmap or has no area, for example
                    // when x is at or beyond pageWidth. The method then returns null.
                    printBitmap = (Bitmap)printBitmap.Clone(new Rectangle(x, y, width, height), printBitmap.PixelFormat);
                }
                // The bitmap is encoded as BMP into memory, and the whole stream is then copied
                // into a byte array of exactly its length.
                MemoryStream ms = new MemoryStream();
                printBitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                ms.Seek(0, SeekOrigin.Begin);
                byte[] tmpbuff = new byte[ms.Length];
                ms.Read(tmpbuff, 0, tmpbuff.Length);
                ms.Dispose();
                return tmpbuff;
            } catch (Exception ex) {
            } finally {
            }
            return null;
        }
        /// <summary>
        /// Builds the printable image of a page, or returns null after logging the error. Pass
        /// IsCalBounds=false only when paperBounds and paperAvailableBounds already match pageNum.
        /// </summary>
        private Image BuildPrintImage(int pageNum = -1, bool IsCalBounds = true)
        {
            try {
                SceneTemplate sceneTemplate = null;
                if (MainForm.Instance != null) {
                    sceneTemplate = MainForm.Instance.SceneTemplate;
                }
                string identityCode = "";
                if (IsCalBounds)
                {
                    CalBounds(pageNum);
                }
                Rectangle tmprect;
                // The canvas covers the full paper bounds, truncated to whole pixels; it is
                // cropped to the printable area after drawing.
                tmprect = Rectangle.Truncate(paperBounds);
                Bitmap bitmap = new Bitmap(tmprect.Width, tmprect.Height);
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    if (PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
                    {
                        //彩色纸 模板背景色为白色 打印图片为灰色 对应 A4_THICK_COLOR
                        graphics.FillRectangle(Brushes.LightGray, paperBounds);
                    }
                    else
                    {
                        graphics.FillRectangle(Brushes.White, paperBounds);
                    }

                    // Items are drawn in list order, and that order matters. A reverse-colour item
                    // inverts only pixels already drawn, and later items paint over it.
                    foreach (DrawObject drawItem in _currentPageGraphics)
                    {
                        try
                        {
                            // This block only syncs data with the scene template, and its catch
                            // ignores any error. If no template object has a DataColumn equal to
                            // the item's Name, templatePageObject is null, the content write-back
                            // throws and is skipped, but the item is still drawn below.
                            if (!string.IsNullOrEmpty(drawItem.Name) && sceneTemplate != null)
                            {
                                var templatePageObject = sceneTemplate.Page.Objects.Where(o => o.DataColumn.Equals(drawItem.Name)).FirstOrDefault();
                                if (drawItem is DrawText)
                                {
                                    if (drawItem.Name.Equals("IdentityCode"))
                                    {
                                        // GenerateType 0 builds Prefix + "/" + the content of the
                                        // referenced column, 1 builds Prefix + "/" + a new GUID,
                                        // and 2 reuses the current IdentityCode content. Any other
                                        // value leaves identityCode as it was.
                                        if (sceneTemplate.GenerateType == 0)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + GetObjectContentByName(templatePageObject.RefDataColumn);
                                        }
                                        else if (sceneTemplate.GenerateType == 1)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + Guid.NewGuid().ToString();
                                        }
                                        else if (sceneTemplate.GenerateType == 2)
                                        {
                                            identityCode = GetObjectContentByName("IdentityCode");
                                        }
                                        ((DrawText)drawItem).InitText(identityCode);

                                        ((DrawText)drawItem).BuildCharacterAttributes(false);

                                    }

                                    // The shown text, trimmed and without null characters, is
                                    // written back to the matching template object.
                                    templatePageObject.Content = ((DrawText)drawItem).Text.Trim().Replace("\0", "");
                                }
                                if (drawItem is DrawBarCode)
                                {
                                    // Each NewGuid call gives a new value, so with GenerateType 1
                                    // the text code and the QR code differ. Only the last computed
                                    // code is saved after the loop.
                                    if (drawItem.Name.Equals("IdentityQrCode"))
                                    {
                                        if (sceneTemplate.GenerateType == 0)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + GetObjectContentByName(templatePageObject.RefDataColumn);
                                        }
                                        else if (sceneTemplate.GenerateType == 1)
                                        {
                                            identityCode = sceneTemplate.Prefix + "/" + Guid.NewGuid().ToString();
                                        }
                                        else if (sceneTemplate.GenerateType == 2)
                                        {
                                            identityCode = GetObjectContentByName("IdentityCode");
                                        }
                                        ((DrawBarCode)drawItem).Content = sceneTemplate.QrcodeBaseUrl + identityCode;
                                    }

                                    templatePageObject.Content = ((DrawBarCode)drawItem).Content.Trim().Replace("\0", "");
                                }
                            }
                        }
                        catch
                        {
                        }

                        // ReverseColor acts directly on the canvas pixels inside the item's
                        // bounds, not through graphics.
                        if (drawItem is DrawReverseColor)
                        {
                            UICommonUtil.ReverseColor(bitmap, drawItem.Bounds);
                        }
                        else if (drawItem is DrawBarCode)// 该类比较特殊  不走标准的图像打印流程
                        {
                            ((DrawBarCode)drawItem)._tmpImage = null;
                            ((DrawBarCode)drawItem).InitBitmap();
                            drawItem.DrawPreview(graphics);
                        }
                        else if (drawItem is DrawImage && (CurrentPrinter != PrinterSeries.C5X4 || !PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting) && (MainForm.Instance == null || MainForm.Instance.CurrentActivatedPaintDocument.Model != 1))
                        {
                            Bitmap image = (Bitmap)((DrawImage)drawItem).Image;
                            if (drawItem.RotationAngle == RotationAngle.Rotate90DegreesClockwise)//顺时针90
                            {
                                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            else if (drawItem.RotationAngle == RotationAngle.Rotate180Degrees)//顺时针180
                            {
                                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            }
                            else if (drawItem.RotationAngle == RotationAngle.Rotate270Degrees)//顺时针270
                            {
                                image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            }

                            if (drawItem.Overturn == 1) //水平翻转
                            {
                                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            }
                            else if (drawItem.Overturn == 2)//垂直翻转
                            {
                                image.RotateFlip(RotateFlipType.Rotate180FlipX);
                            }
                            image = UICommonUtil.ZoomPicture(image, (int)drawItem.Bounds.Width, (int)drawItem.Bounds.Height);
                            if (PrintSettingsForm.CurrentSettings.GrayscaleMode)
                            {
                                float contrast = 1.0352942f;
                                //接近1的数比较好.1是原始图像
                                float beta = contrast;
                                float alpha = Math.Max(0, 1.0f + beta);
                                float brightness = beta * 0.2f;
                                float contrast2 = 1.0629921f;
                                image = UICommonUtil.AdjustContrastAndBrightness(image, contrast2, 0);
                                image = UICommonUtil.dither(image);
                            }
                            else
                            {
                                if (ShareMemery.PackageName != ShareMemery.PackageName_LansaVioEditor)
                                {
                                    image = UICommonUtil.convertToBMW(image);
                                }
                            }
                            // Unlike the single-object path, Bounds are kept, so the image lands
                            // at its page position.
                            graphics.DrawImageUnscaled(image, new Point((int)drawItem.Bounds.X, (int)drawItem.Bounds.Y));
                        }
                        else if (drawItem is DrawDecorativeFrame)
                        {
                            // When auto size is on and CheckMaterial returns true, the frame is
                            // stretched to the printable area before drawing.
                            if (PrintSettingsForm.CurrentSettings.IsAutoSize && CheckMaterial())
                            {
                                ((DrawDecorativeFrame)drawItem).ChangeBounds(paperAvailableBounds);
                            }
                            ((DrawDecorativeFrame)drawItem).DrawPreview(graphics);
                        }
                        else
                        {
                            drawItem.DrawPreview(graphics);

                        }
                    }

                    // A generated identity code is stored on the template and saved locally once
                    // per page, after all items are drawn.
                    if (!string.IsNullOrEmpty(identityCode))
                    {
                        sceneTemplate.IdentityCode = identityCode;

                        LocalDataUtil.GetInstance().SaveIdentityData(new List<SceneTemplate>() { sceneTemplate });
                    }
                }

                // Drawing the full canvas at the negative printable offset crops it. Example:
                // available bounds (20,10,360,280) move canvas pixel (20,10) to (0,0) in a 360x280
                // image.
                tmprect = Rectangle.Truncate(paperAvailableBounds);
                Bitmap newB = new Bitmap(tmprect.Width, tmprect.Height);
                using (Graphics g2 = Graphics.FromImage(newB))
                {
                    g2.DrawImage(bitmap, -tmprect.X, -tmprect.Y);
                    g2.Dispose();
                    bitmap.Dispose();
                }
                // Portrait pages are turned a quarter turn before the flip settings are applied.
                if (paintBoard.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Portrait)
                {
                    newB.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                switch (PrintSettingsForm.CurrentSettings.FlipType)
                {
                    case Vellevia.UsbDev.FlipType.H:
                        newB.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        break;
                    case FlipType.V:
                        newB.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                    // Flipping X and then applying Rotate180FlipX flips on both axes, which is a
                    // 180-degree turn.
                    case Vellevia.UsbDev.FlipType.HV:
                        newB.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        newB.RotateFlip(RotateFlipType.Rotate180FlipX);
                        break;
                }
                try
                {
                    if (MainForm.Instance != null)
                    {
                        // Chromatic printing on C5X4 keeps full colour.
                        if (CurrentPrinter == PrinterSeries.C5X4 && PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting)
                        {
                            return newB;
                        }
                        else if (CurrentPrinter == PrinterSeries.P12 && PrintSettingsForm.CurrentSettings.DevType == 8002)
                        {
                            // pageColor is a bit set: 1 when some item uses red, 2 when some item
                            // uses black. Example: red text with a black line gives 3, so the
                            // colour image is returned. Only black gives 2, and the page goes on
                            // to the 1-bit conversion. Each call here adds one entry to
                            // _pageColors.
                            int pageColor = 0;
                            // Color's == also compares known-colour identity, so only Color.Red
                            // itself matches. A null color makes Value throw, and the outer catch
                            // then returns the colour image without adding an entry.
                            if (_currentPageGraphics.Exists(g => g.ColorFormat.FillColor.Value == Color.Red || g.ColorFormat.FontColor.Value == Color.Red || g.ColorFormat.LineColor.Value == Color.Red))
                            {
                                pageColor = 1;
                            }
                            if (_currentPageGraphics.Exists(g => g.ColorFormat.FillColor.Value == Color.Black || g.ColorFormat.FontColor.Value == Color.Black || g.ColorFormat.LineColor.Value == Color.Black))
                            {
                                pageColor = pageColor + 2;
                            }
                            _pageColors.Add(pageColor);
                            if (pageColor == 3)
                            {
                                return newB;
                            }
                        }
                        if (MainForm.Instance.CurrentActivatedPaintDocument.Model == 1)
                        {
                            return newB;
                        }
                        // On Windows versions with a major number below 6, the image is returned
                        // without the 1-bit conversion.
                        if (Environment.OSVersion.Version.Major < 6)//如果当前系统为XP 直接不清楚颜色多余像素
                        {
                            return newB;
                        }
                        // Cloning to Format1bppIndexed reduces the page to pure black and white
                        // for monochrome output.
                        Bitmap printImage = newB.Clone(new Rectangle(0, 0, newB.Width, newB.Height), PixelFormat.Format1bppIndexed);
                        return printImage; //图片
                    }
                    // Without MainForm, no printer-specific choice is made and the cropped colour
                    // image is returned.
                    return newB;//图片
                }
                catch
                {
                    // Any error while choosing the output format still returns the cropped,
                    // rotated image.
                    return newB;
                }
            } catch (Exception ex) {
                // The error text is appended to an error_ file in the startup folder whose name
                // carries the date in yyyyMMdd form, so each day has its own log.
                File.AppendAllText(Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ex.ToString());
            } finally {
            }
            return null;
        }
        #endregion
    }
}
