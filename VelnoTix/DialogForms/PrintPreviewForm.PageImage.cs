/*
 * Turns the preview's drawing objects into printer-ready bitmaps and cut outlines, and handles the
 * preview toolbar and element-variable substitution. CalBounds fills the shared paperBounds and
 * paperAvailableBounds fields, optionally stretching the page length from an Excel column for
 * multi-stage pages. BuildPrintImage relies on those fields to render, crop, rotate, flip and
 * colour-reduce a whole page, and BuildGraphicsPath reads them to add the printable-area
 * rectangle. BuildPrintLayerImageByte renders a single object to BMP bytes; for images it runs
 * black-and-white or dithering, with CreateAlphaSnapshot taken before that step and
 * RestoreAlphaToProcessed after it so transparency survives. Most paths swallow exceptions and
 * return null or a fallback image instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia;
using VelnoTix;
using VelnoTix.DialogForms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using Vellevia.UsbDev;

using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        /// <summary>
        /// Sets the paperBounds and paperAvailableBounds fields that BuildPrintImage and
        /// BuildGraphicsPath read. With the default pageNum of -1 it just copies the page
        /// background's bounds; a page index lets a multi-stage page on one of the listed printer
        /// series take its length from an Excel column instead. It also resets isExcelAutoLength,
        /// which ends up true only when an Excel length was applied.
        /// </summary>
        private void CalBounds(int pageNum = -1)
        {
            var drawArea = paintBoard.DrawArea;
            // The preview draw area takes its orientation from the active editor document, so
            // later rotation choices match the editor; this is skipped when there is no main form.
            if (MainForm.Instance != null)
                drawArea.PageBackground.Orientation =
                    MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PageBackground
                        .Orientation;

            isExcelAutoLength = false;
            // signalSize is true only for ZZ and ZZ_SRTD printers whose page has no model or whose
            // model the draw area's CheckMaterial rejects. In that case the Excel-driven length is
            // skipped and the default bounds are used.
            var signalSize = (MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_ZZ
                              || MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_ZZ_SRTD)
                             && (drawArea?.PageBackground?.Model == null
                                 || !drawArea.CheckMaterial(drawArea.PageBackground.Model));
            if (pageNum > -1 && !signalSize &&
                (MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_TP_BB ||
                 MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_TP_HSE ||
                 MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_LP ||
                 MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_TP_N ||
                 MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_E ||
                 MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_ZZ ||
                 MainForm.Instance._currentPrinter == PrinterSeries.PrinterSeries_ZZ_SRTD))
            {
                // Any failure in the Excel lookup, such as an empty sheet, a bad page index, a bad
                // RowIndex or unreadable model JSON, is swallowed, and execution falls through to
                // the default bounds at the end.
                try
                {
                    var pageItem = _projectVO.Pages[pageNum];
                    //先看是不是多段打印
                    if (pageItem.IsMultiStage)
                    {
                        object[] isDuanChangs = null;
                        //如果有excel数据，应用excel中行数据作为每页的内容
                        if (isDuanChangs == null)
                        {
                            // The array starts as one null per Excel row, so when no column
                            // qualifies, element 0 stays null and the length override is skipped.
                            isDuanChangs = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                        }

                        // Scans every column. A column whose first-row cell contains the marker
                        // text replaces the array with all of that column's values, so when
                        // several columns match, the last one wins.
                        for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            var str = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                            //第一行
                            if (ShareMemery.PrintExcel.ExcelData.Rows[0][str].ToString().Contains("段长"))
                                isDuanChangs = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(str)).ToArray();
                        }

                        // The first-row value must equal the marker exactly, not merely contain
                        // it. The rows after it hold the per-row lengths that are looked up by
                        // each object's RowIndex.
                        if (isDuanChangs[0] != null && isDuanChangs[0].ToString() == "段长")
                        {
                            // Starts from the page background's bounds so that only the length
                            // axis is overridden below; the other axis keeps its default.
                            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
                            paperBounds = drawArea.PageBackground.PaperBounds;

                            GeneralModel model =
                                JsonConvert.DeserializeObject<GeneralModel>(paintBoard.DrawArea.PageModel.ModelJson);
                            // Only the first Excel-bound text object found matters, because the
                            // method returns as soon as it has applied a length.
                            foreach (DrawObject graphics in _currentPageGraphics)
                            {
                                if (graphics is DrawText)
                                {
                                    if (graphics.IsBdExcel)
                                    {
                                        float height = 0;
                                        // A cell that does not parse leaves height at 0. The
                                        // printable length then becomes minus the padding, and
                                        // BuildPrintImage returns null because a bound is below 1.
                                        float.TryParse(isDuanChangs[graphics.RowIndex].ToString(), out height);
                                        //指示通过变量变动长度
                                        isExcelAutoLength = true;
                                        // Vertical pages put the length on Height, others on
                                        // Width. Example: a length of 50, Padding.Left and
                                        // Padding.Right of 2 each and DPI 8 give a printable
                                        // length of (50-2-2)*8 = 368 and a paper length of 50*8 =
                                        // 400.
                                        if (drawArea.PageBackground.Orientation == Orientation.Vertical)
                                        {
                                            paperAvailableBounds.Height =
                                                Convert.ToInt32((height - model.Padding.Left - model.Padding.Right) * drawArea.DPI);
                                            paperBounds.Height = Convert.ToInt32(height * drawArea.DPI);
                                        }
                                        else
                                        {
                                            paperAvailableBounds.Width =
                                                Convert.ToInt32((height - model.Padding.Left - model.Padding.Right) * drawArea.DPI);
                                            paperBounds.Width = Convert.ToInt32(height * drawArea.DPI);
                                        }

                                        // Returning here keeps the stretched bounds; falling
                                        // through would overwrite them with the defaults below.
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

            // Default path, also reached after a swallowed exception or when no Excel length
            // applies.
            paperAvailableBounds = drawArea.PageBackground.PaperAvailableBounds;
            paperBounds = drawArea.PageBackground.PaperBounds;
        }

        /// <summary>
        /// 创建 alpha 通道快照：将源图缩放绘制到目标尺寸的透明位图上。
        /// 调用方需在黑白/抖动处理前调用。
        /// </summary>
        private static Bitmap CreateAlphaSnapshot(Bitmap srcRotatedFlipped, int targetWidth, int targetHeight)
        {
            // Returns null for a missing source, a source without an alpha channel, or a
            // non-positive target size. The caller treats null as having no transparency to
            // restore.
            if (srcRotatedFlipped == null) return null;
            if (!Image.IsAlphaPixelFormat(srcRotatedFlipped.PixelFormat)) return null;
            if (targetWidth <= 0 || targetHeight <= 0) return null;

            Bitmap snapshot = null;
            try
            {
                // The snapshot is always 32bpp ARGB so that RestoreAlphaToProcessed can read its
                // alpha bytes directly. The caller owns the returned bitmap and must dispose it.
                snapshot = new Bitmap(targetWidth, targetHeight, PixelFormat.Format32bppArgb);
                using (var g = Graphics.FromImage(snapshot))
                {
                    // Clearing to transparent means any area the scaled draw does not cover keeps
                    // alpha 0 rather than taking an opaque fill.
                    g.Clear(Color.Transparent);
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.DrawImage(srcRotatedFlipped, new Rectangle(0, 0, targetWidth, targetHeight));
                }
                return snapshot;
            }
            catch
            {
                // On failure the partly built bitmap is disposed and null is returned, so the
                // caller never receives a half-drawn snapshot.
                snapshot?.Dispose();
                return null;
            }
        }

        /// <summary>
        /// 将原始 alpha 通道回写到已经过黑白/抖动处理的图像。
        /// 颜色仍使用处理后的结果。
        /// </summary>
        private static Bitmap RestoreAlphaToProcessed(Bitmap processed, Bitmap alphaSource)
        {
            if (processed == null || alphaSource == null) return null;
            int w = processed.Width;
            int h = processed.Height;
            // The sizes must match exactly; otherwise the method returns null and the caller keeps
            // the processed image without transparency.
            if (alphaSource.Width != w || alphaSource.Height != h) return null;

            Bitmap result = null;
            Bitmap alphaSnapshot = null;
            bool snapshotIsClone = false;
            BitmapData srcData = null;
            BitmapData dstData = null;
            bool success = false;
            try
            {
                // Redrawing the processed image into a new ARGB bitmap keeps its colours whatever
                // its pixel format was, for example a 1bpp dithered result. It also gives a byte
                // layout that matches the snapshot.
                result = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                using (var g = Graphics.FromImage(result))
                {
                    g.Clear(Color.Transparent);
                    g.DrawImage(processed, new Rectangle(0, 0, w, h));
                }

                alphaSnapshot = alphaSource;
                // The alpha source is converted only when it is not already 32bpp ARGB.
                // snapshotIsClone marks that only this temporary copy is disposed here, never the
                // caller's bitmap.
                if (alphaSource.PixelFormat != PixelFormat.Format32bppArgb)
                {
                    alphaSnapshot = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                    snapshotIsClone = true;
                    using (var g = Graphics.FromImage(alphaSnapshot))
                    {
                        g.Clear(Color.Transparent);
                        g.DrawImage(alphaSource, 0, 0);
                    }
                }

                var rect = new Rectangle(0, 0, w, h);
                srcData = alphaSnapshot.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                dstData = result.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
                // Both locked bitmaps are 32bpp ARGB with the same width, so their strides match
                // and one length covers both. For example, w=10 and h=5 give a stride of 40 and a
                // length of 200.
                int len = Math.Abs(srcData.Stride) * h;
                var srcBytes = new byte[len];
                var dstBytes = new byte[len];
                Marshal.Copy(srcData.Scan0, srcBytes, 0, len);
                Marshal.Copy(dstData.Scan0, dstBytes, 0, len);

                // BGRA 顺序是 4 字节一组，第 4 字节为 alpha。
                for (int i = 3; i < len; i += 4)
                {
                    // Only byte 3 of each 4-byte pixel is overwritten. For a length of 200 that is
                    // indices 3, 7, and so on up to 199, the 50 alpha values; the colour bytes
                    // keep the processed result.
                    dstBytes[i] = srcBytes[i];
                }

                // The bytes are written back while the bits are still locked, so the change
                // reaches result before UnlockBits in finally.
                Marshal.Copy(dstBytes, 0, dstData.Scan0, len);
                success = true;
                return result;
            }
            catch
            {
                return null;
            }
            finally
            {
                // Unlocking happens in finally and ignores its own errors, so a failure part-way
                // never leaves either bitmap locked.
                if (srcData != null && alphaSnapshot != null)
                {
                    try { alphaSnapshot.UnlockBits(srcData); } catch { }
                }
                if (dstData != null && result != null)
                {
                    try { result.UnlockBits(dstData); } catch { }
                }
                if (snapshotIsClone) alphaSnapshot?.Dispose();
                // success is set just before the return, so any exception disposes result and the
                // caller gets null instead of a half-written bitmap.
                if (!success) result?.Dispose();
            }
        }

        /// <summary>
        /// Renders one draw object on a white background and returns it as BMP bytes. It returns
        /// null for a null object, a non-positive size, or any exception. With pageWidth and
        /// pageHeight both 0, the bitmap is the object's own size and drawing is shifted to its
        /// origin. With both set, the bitmap is page-sized and later cropped to the object's
        /// bounds, clipped to the page. If only one is 0, the drawing is neither shifted nor
        /// cropped.
        /// </summary>
        private byte[] BuildPrintLayerImageByte(DrawObject drawItem, int pageWidth = 0, int pageHeight = 0)
        {
            if (drawItem == null) return null;
            try
            {
                var bounds = drawItem.Bounds;
                // Rounding up keeps fractional sizes from cutting off the last pixel; for example,
                // a width of 10.2 gives 11.
                int width = pageWidth == 0 ? (int)Math.Ceiling(bounds.Width) : pageWidth;
                int height = pageHeight == 0 ? (int)Math.Ceiling(bounds.Height) : pageHeight;
                if (width <= 0 || height <= 0) return null;

                using (var bitmap = new Bitmap(width, height))
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    GraphicsState savedState = null;
                    if (pageWidth == 0 && pageHeight == 0)
                    {
                        savedState = g.Save();
                        // Example: bounds at (30,40) with size 100x50 give a 100x50 bitmap.
                        // Translating by (-30,-40) makes the object, drawn at its page position,
                        // land at (0,0).
                        g.TranslateTransform(-bounds.X, -bounds.Y);
                    }
                    try
                    {
                        if (drawItem is DrawBarCode barCode)
                        {
                            // The barcode's bitmap is initialised before DrawPreview draws it.
                            barCode.InitBitmap();
                            barCode.DrawPreview(g);
                        }
                        else if (drawItem is DrawImage drawImage)
                        {
                            // The rotations and flips below act on this copy, so the object's own
                            // Image is left unchanged.
                            using (var fixedImage = new Bitmap(drawImage.Image))
                            {
                                // Rotation is applied before any flip. Angles other than these
                                // three leave the image unrotated.
                                switch (drawItem.RotationAngle)
                                {
                                    case RotationAngle.Rotate90:
                                        fixedImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                        break;
                                    case RotationAngle.Rotate180:
                                        fixedImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                        break;
                                    case RotationAngle.Rotate270:
                                        fixedImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                        break;
                                }
                                // Overturn 1 mirrors horizontally, while 2 uses Rotate180FlipX,
                                // which amounts to a vertical flip.
                                if (drawItem.Overturn == 1)
                                    fixedImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                                else if (drawItem.Overturn == 2)
                                    fixedImage.RotateFlip(RotateFlipType.Rotate180FlipX);

                                Bitmap fixedImageZoom = null;
                                Bitmap print = null;
                                Bitmap alphaSnapshot = null;
                                Bitmap alphaPreservedBitmap = null;
                                try
                                {
                                    var rect = bounds;
                                    // The image is scaled to the object's bounds, truncated to
                                    // whole pixels.
                                    fixedImageZoom = Vellevia.Utils.UICommonUtil.ZoomPicture(fixedImage, (int)rect.Width, (int)rect.Height);
                                    print = fixedImageZoom as Bitmap;
                                    // 在黑白/抖动处理前抓取 alpha 快照，否则回写的 alpha 会来自处理后的 bitmap。
                                    alphaSnapshot = CreateAlphaSnapshot(fixedImage, (int)rect.Width, (int)rect.Height);
                                    // monoBitmap ends up as the last processed image: the dithered
                                    // output on the grayscale path, or the convertToBMW output
                                    // otherwise.
                                    Bitmap monoBitmap;
                                    // The grayscale path runs only for colour images when
                                    // GrayscaleMode is on and GrayHDMode is off. Every other image
                                    // goes to plain black-and-white conversion.
                                    if (Vellevia.Utils.UICommonUtil.IsRGBColorImage(print) &&
                                        PrintSettingsForm.CurrentSettings.GrayscaleMode &&
                                        PrintSettingsForm.CurrentSettings.GrayHDMode == false)
                                    {
                                        // Contrast, gray and sharpen steps run only when both
                                        // sides are under 640 pixels. Larger images go straight to
                                        // dithering.
                                        if (print.Width < 640 && print.Height < 640)
                                        {
                                            float contrast = 1.0629921f;
                                            {
                                                var contrasted = Vellevia.Utils.UICommonUtil.AdjustContrastAndBrightness(print, contrast, 0);
                                                // Each helper may return the same instance or a new
                                                // one. The previous bitmap is disposed only when a
                                                // new one comes back, so print always holds a single
                                                // live working bitmap.
                                                if (contrasted != print)
                                                {
                                                    print.Dispose();
                                                    print = contrasted;
                                                }
                                            }
                                            {
                                                var grayed = Vellevia.Utils.UICommonUtil.GrayImage(print, 2);
                                                if (grayed != print)
                                                {
                                                    print.Dispose();
                                                    print = grayed;
                                                }
                                            }
                                            {
                                                var sharpened = Vellevia.Utils.UICommonUtil.SharpenImage(print);
                                                if (sharpened != print)
                                                {
                                                    print.Dispose();
                                                    print = sharpened;
                                                }
                                            }
                                        }
                                        {
                                            var dithered = Vellevia.Utils.UICommonUtil.dither(print);
                                            monoBitmap = dithered;
                                            if (dithered != print)
                                            {
                                                print.Dispose();
                                                print = dithered;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        var blackWhite = Vellevia.Utils.UICommonUtil.convertToBMW(print);
                                        monoBitmap = blackWhite;
                                        if (blackWhite != print)
                                        {
                                            print.Dispose();
                                            print = blackWhite;
                                        }
                                    }
                                    // Falls back to the mono image when there was no alpha
                                    // snapshot or the restore returned null.
                                    var bitmapResult = monoBitmap;
                                    if (alphaSnapshot != null)
                                    {
                                        alphaPreservedBitmap = RestoreAlphaToProcessed(print, alphaSnapshot);
                                        if (alphaPreservedBitmap != null) bitmapResult = alphaPreservedBitmap;
                                    }
                                    // Drawn unscaled at the bounds position; in object-size mode
                                    // the earlier translation maps this back to the origin.
                                    g.DrawImageUnscaled(bitmapResult, new Point((int)bounds.X, (int)bounds.Y));
                                }
                                finally
                                {
                                    // Every intermediate is released here; print is disposed only
                                    // when it differs from fixedImageZoom, which is disposed on
                                    // its own line.
                                    alphaPreservedBitmap?.Dispose();
                                    alphaSnapshot?.Dispose();
                                    if (print != null && print != fixedImageZoom) print.Dispose();
                                    fixedImageZoom?.Dispose();
                                }
                            }
                        }
                        else
                            drawItem.DrawPreview(g);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Drawing errors are swallowed above, so an object that fails to draw
                        // still yields a white bitmap. The saved transform is restored either way.
                        if (savedState != null)
                            g.Restore(savedState);
                    }

                    Bitmap sourceImage = bitmap;
                    Bitmap croppedImage = null;
                    try
                    {
                        // Cropping happens only in page mode, where the bitmap covers the whole
                        // page.
                        if (pageWidth != 0 && pageHeight != 0)
                        {
                            // Negative positions start the crop at 0, and sizes are cut at the
                            // page edge. Example: on a 200x100 page, bounds (150,20,80,30) give
                            // cropX 150 and cropY 20; since 150+80 exceeds 200, cropWidth becomes
                            // 50, while cropHeight stays 30.
                            int cropX = bounds.X < 0 ? 0 : (int)bounds.X;
                            int cropY = bounds.Y < 0 ? 0 : (int)bounds.Y;
                            int cropHeight = bounds.Height + cropY > pageHeight ? pageHeight - cropY : (int)bounds.Height;
                            int cropWidth = bounds.Width + cropX > pageWidth ? pageWidth - cropX : (int)bounds.Width;

                            if (drawItem is DrawTable)
                            {
                                // Tables widen the crop leftwards and upwards by the pen width
                                // when there is room, so border strokes drawn outside the bounds
                                // are kept. With a pen of 2, cropX 150 and width 50 become 148 and
                                // 52. No extension is made when cropX is not greater than the pen
                                // width.
                                float extend = drawItem.PenWidth;
                                if (cropX > extend)
                                {
                                    cropX = (int)(cropX - extend);
                                    cropWidth = (int)(cropWidth + extend);
                                }
                                if (cropY > extend)
                                {
                                    cropY = (int)(cropY - extend);
                                    cropHeight = (int)(cropHeight + extend);
                                }
                            }

                            // If clipping leaves no area, the whole page bitmap is encoded
                            // instead. A rectangle reaching outside the bitmap makes Clone throw,
                            // and the outer catch then returns null.
                            if (cropWidth > 0 && cropHeight > 0)
                            {
                                croppedImage = bitmap.Clone(new Rectangle(cropX, cropY, cropWidth, cropHeight), bitmap.PixelFormat);
                                sourceImage = croppedImage;
                            }
                        }

                        using (var ms = new MemoryStream())
                        {
                            // The bytes are copied out before finally disposes croppedImage.
                            sourceImage.Save(ms, ImageFormat.Bmp);
                            return ms.ToArray();
                        }
                    }
                    finally
                    {
                        croppedImage?.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the printable bitmap for a page. It computes bounds, renders the page, crops it
        /// to the printable area, orients and flips it for the device and settings, then reduces
        /// colour by device capability. Passing IsCalBounds false reuses the bounds fields from an
        /// earlier CalBounds. Returns null for degenerate bounds or on error.
        /// </summary>
        private Image BuildPrintImage(int pageNum = -1, bool IsCalBounds = true)
        {
            try
            {
                if (IsCalBounds)
                {
                    CalBounds(pageNum);
                }

                // Any bound under 1 pixel returns null before anything is allocated.
                if (paperBounds.Width < 1 || paperBounds.Height < 1 || paperAvailableBounds.Width < 1 || paperAvailableBounds.Height < 1)
                    return null;
                Bitmap resizeImage = null;
                //是否需要打印图片切片输出
                    int maxPrint = 3000;
                    // When either paper side exceeds 3000, the sliced helper renders the printable
                    // area in pieces, calling DrawPageGraphics with a null bitmap and each slice
                    // rectangle.
                    if (paperBounds.Width > maxPrint || paperBounds.Height > maxPrint)
                    {
                        // The offset adds at most 2 pixels to each side of the output. For
                        // example, a paper width of 400 and a printable width of 368 differ by 32,
                        // so the offset is 2 and the output is 370 wide; equal widths give 0.
                        int offset = Math.Min(Math.Abs(paperBounds.Width - paperAvailableBounds.Width), 2);
                        resizeImage = Vellevia.Utils.UICommonUtil.BuildSlicedPrintImage(paperAvailableBounds, offset,
                            (g, sliceWorld) => DrawPageGraphics(g, null, sliceWorld), maxPrint);
                    }
                    else
                    {
                        using (var bitmap = new Bitmap(paperBounds.Width, paperBounds.Height))
                        {
                            using (var g = Graphics.FromImage(bitmap))
                            {
                                // The full page is filled white first so that unpainted areas
                                // print blank.
                                g.FillRectangle(Brushes.White, paperBounds);
                                DrawPageGraphics(g, bitmap, RectangleF.Empty);
                            }

                            int offset = Math.Min(Math.Abs(paperBounds.Width - paperAvailableBounds.Width), 2);
                            resizeImage = new Bitmap(paperAvailableBounds.Width + offset, paperAvailableBounds.Height + offset);
                            using (var gCut = Graphics.FromImage(resizeImage))
                            {
                                gCut.Clear(Color.White);
                                // Drawing at the negative printable origin moves the printable
                                // area to (0,0) and pushes the margins outside the new bitmap.
                                gCut.DrawImage(bitmap, -paperAvailableBounds.X, -paperAvailableBounds.Y);
                            }
                        }
                    }
                    var pm = paintBoard.DrawArea.PageBackground?.Model;
                    // When a page model exists, the result of PadInlineTail replaces the bitmap,
                    // computed with the form's DPI.
                    if (pm != null) resizeImage = Vellevia.LibCore.Utils.InlineTailHelper.PadInlineTail(pm, resizeImage, DPI);

                    // PaperDirection is read only when the device check is true, because &&
                    // short-circuits.
                    bool isBipartiteFormVellevia = Vellevia.UsbDev.UsbCtrlFunc.IsBPVellevia(PrintSettingsForm.CurrentSettings.DevType) == true
                    && paintBoard.DrawArea.PageBackground.Model.PaperDirection == 0;
                    // bp系列打印方向右->左需进行处理
                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                    {
                        // Vertical pages are rotated 270. For BP devices with PaperDirection 0,
                        // the extra 180 below gives a net 90 rotation.
                        resizeImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        //二分体方向与常规不同
                        if (isBipartiteFormVellevia)
                        {
                            resizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        }

                    }

                    if (Vellevia.UsbDev.UsbCtrlFunc.IsBPVellevia(PrintSettingsForm.CurrentSettings.DevType) == true
                        || Vellevia.UsbDev.UsbCtrlFunc.IsTP30006000(PrintSettingsForm.CurrentSettings.DevType) == true
                        || PrintSettingsForm.CurrentSettings.DevType == 13059//PF300
                        )
                    {
                        // For the BP and TP3000/6000 device families and one further device type
                        // code, Rotate180FlipX flips the image vertically.
                        resizeImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                    }

                    // 镜像
                    switch (PrintSettingsForm.CurrentSettings.FlipType)
                    {
                        // Vertical uses Rotate180FlipX, which is a vertical flip.
                        // HorizontalVertical applies both flips, which equals a 180 rotation.
                        case FlipType.Horizontal:
                            resizeImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            break;
                        case FlipType.Vertical:
                            resizeImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                            break;
                        case FlipType.HorizontalVertical:
                            resizeImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            resizeImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                            break;
                        case FlipType.None:
                            break;
                    }

                    try
                    {
                        // Colour reduction happens only when the main form exists; otherwise the
                        // image is returned as built.
                        if (MainForm.Instance != null)
                        {
                            // The HD pipeline needs device support, at least one DrawImage on the
                            // current page, and GrayHDMode. It records 8 in _pageColors, disposes
                            // the input and returns the pipeline's output.
                            if (Vellevia.UsbDev.UsbCtrlFunc.IsSupportHD(
                                    PrintSettingsForm.CurrentSettings
                                        .DevPath,
                                    ShareMemery.PCUserAction
                                        .LableSn) &&
                                //不为黑白打印
                                _currentPageGraphics.Exists(g => g is DrawImage) &&
                                PrintSettingsForm.CurrentSettings.GrayHDMode == true
                                )
                            {
                                _pageColors.Add(8);

                                var pipelineResult = Vellevia.Utils.PrintPipeline.Process(resizeImage,
                                    new PrintPipelineOption { HighlightPercent = 20 });
                                resizeImage?.Dispose();
                                return pipelineResult;
                            }
                            else if (Vellevia.UsbDev.UsbCtrlFunc.IsSupportDoubleColor(PrintSettingsForm.CurrentSettings
                                         .DevPath,
                                         ShareMemery.PCUserAction.LableSn))
                            {
                                // Double-colour devices record 3 in _pageColors and keep the
                                // full-colour bitmap.
                                _pageColors.Add(3);
                                return resizeImage;
                            }
                            else
                            {
                                // All other devices get a 1bpp indexed clone and the original is
                                // disposed. On OS major versions below 6 the image is returned
                                // unconverted.
                                if (Environment.OSVersion.Version.Major < 6)
                                    return resizeImage;
                                var resultImage = resizeImage.Clone(new System.Drawing.Rectangle(0, 0, resizeImage.Width, resizeImage.Height),
                                    System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
                                resizeImage.Dispose();
                                return resultImage;
                            }

                        }
                        return resizeImage;
                    }
                    catch
                    {
                        // A failure in the colour step returns the image as built rather than
                        // null.
                        return resizeImage;
                    }
            }
            catch (Exception ex)
            {
                // Errors are appended to a per-day log file in the application's startup folder,
                // named by date, before returning null.
                File.AppendAllText(Application.StartupPath + "\\error_" + DateTime.Now.ToString("yyyyMMdd") + ".txt",
                    ex.ToString());
                return null;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Builds the cut outline: the shear-box shapes inside the paper, plus the printable-area
        /// rectangle when that setting is on. It reads the active editor document's draw area, not
        /// the preview's. The caller owns the returned path.
        /// </summary>
        public GraphicsPath BuildGraphicsPath(List<DrawObject> drawObjects)
        {
            // With no page index, CalBounds only sets the default bounds fields; the printable
            // rectangle below uses them.
            CalBounds();
            var drawArea = MainForm.Instance.CurrentActivatedPaintDocument.DrawArea;
            var path = new GraphicsPath();
            // Returns an empty path when nothing lies in the available bounds, which also skips
            // the printable rectangle.
            if (drawArea.HasItemInAvailableBounds() == false)
                return path;
            RectangleF paperBounds = drawArea.PageBackground.PaperBounds;
            // This local paperBounds shadows the field. Only shear boxes not outside the paper are
            // kept, sorted by X.
            var graphics = drawObjects.Where(g => g is DrawShearBox && !g.IsOutOfRect(paperBounds)).OrderBy(g => g.Bounds.X).ToList();
            // Boxes sharing the same X and Y are reduced to the first one in sorted order.
            // Scanning j backwards keeps the indices valid while RemoveAt shrinks the list.
            for (int i = 0; i < graphics.Count - 1; i++)
            {
                for (int j = graphics.Count - 1; j > i; j--)
                {
                    if (graphics[i].X == graphics[j].X && graphics[i].Y == graphics[j].Y)
                    {
                        graphics.RemoveAt(j);
                    }
                }
            }

            foreach (var obj in graphics)
            {
                if (obj is DrawShearBox)
                {
                    if (((DrawShearBox)obj).GraphicsPath != null)
                    {
                        // Boxes with both sides under 12 are skipped; one side reaching 12 is
                        // enough to keep a box.
                        if (((DrawShearBox)obj).Bounds.Width >= 12 || ((DrawShearBox)obj).Bounds.Height >= 12)
                        {
                            if (drawArea.PageBackground.Orientation == Orientation.Vertical)
                            {
                                var shearPath = ((DrawShearBox)obj).GetGraphicsPath();
                                if (shearPath != null)
                                {
                                    using (var matrix = new Matrix())
                                    {
                                        // Rotating 270 maps (x,y) to (y,-x), and translating by
                                        // the paper width W gives (y, W-x). For example, with
                                        // W=400, the point (10,20) becomes (20,390), placing the
                                        // shape in the frame used for vertical pages.
                                        matrix.Rotate(270, MatrixOrder.Append);
                                        matrix.Translate(0, paperBounds.Width, MatrixOrder.Append);
                                        shearPath.Transform(matrix);
                                        // Passing false keeps each outline a separate figure
                                        // instead of joining it to the previous one.
                                        path.AddPath(shearPath, false);
                                    }
                                }
                            }
                            else
                            {
                                var shearPath = ((DrawShearBox)obj).GetGraphicsPath();
                                if (shearPath != null)
                                {
                                    path.AddPath(shearPath, false);
                                }
                            }
                        }
                    }
                }
            }

            var settings = PrintSettingsForm.CurrentSettings;
            // Plaid-board output discards every collected shear outline, so only the printable
            // rectangle can remain.
            if (settings.Option.Method == OutputtingMethod.PlaidBoard) //印格板格式输出
            {
                path.Dispose();
                path = new GraphicsPath();
            }

            if (settings.Option.CutPrintableArea)
            {
                if (drawArea.PageBackground.Orientation == Orientation.Vertical)
                {
                    // Vertical pages swap X with Y and width with height, so the rectangle matches
                    // the rotated frame.
                    path.AddRectangle(new System.Drawing.Rectangle(paperAvailableBounds.Y, paperAvailableBounds.X,
                        paperAvailableBounds.Height, paperAvailableBounds.Width));
                }
                else
                {
                    path.AddRectangle(paperAvailableBounds);
                }
            }

            return path;
        }

        #region 界面事件

        private void tsbPrintSettings_Click(object sender, EventArgs e)
        {
            // The settings dialog is shown modally over the preview and disposed when it closes.
            using (PrintSettingsForm aboutForm = new PrintSettingsForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        private void cbbZoom_Click(object sender, EventArgs e)
        {
        }

        private void cbbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is parsed after stripping the percent sign, so "150%" gives 1.5. The ruler
            // is hidden and the draw area repainted at the new scale.
            ToolStripComboBox comboBox = (ToolStripComboBox)cbbZoom;
            string str = comboBox.Text.Replace("%", "");
            var zoom = str.FloatParse() / 100;
            paintBoard.ShowRule = false;
            paintBoard.DrawArea.ZoomScale = zoom;
            paintBoard.DrawArea.Invalidate();
        }

        private void tsbZoomOut_Click(object sender, EventArgs e)
        {
            // Setting SelectedIndex raises SelectedIndexChanged, which applies the zoom. The
            // bounds check keeps the index inside the list; this handler moves to the next item.
            if (cbbZoom.SelectedIndex < cbbZoom.Items.Count - 1)
            {
                this.cbbZoom.SelectedIndex++;
            }
        }

        private void tsbZoomIn_Click(object sender, EventArgs e)
        {
            // Moves to the previous item and stops at the first one.
            if (cbbZoom.SelectedIndex > 0)
            {
                this.cbbZoom.SelectedIndex--;
            }
        }

        /// <summary>
        /// Returns null for an empty name, a missing document or dictionary, a missing key, or an
        /// empty value, so callers only need to test for null.
        /// </summary>
        private string GetElementVariableValue(string varElement)
        {
            if (string.IsNullOrEmpty(varElement))
                return null;

            var vars = MainForm.Instance?.CurrentActivatedPaintDocument?.ProjectVO?.ElementVariables;
            if (vars == null || !vars.TryGetValue(varElement, out string val))
                return null;
            return string.IsNullOrEmpty(val) ? null : val;
        }

        /// <summary>
        /// A resolved value becomes the content. Otherwise the name is kept in Var and IsVar is
        /// set, so the layer stays bound to the variable.
        /// </summary>
        private void ApplyElementVariable(TextLayerConfig cfg, string varElement)
        {
            if (string.IsNullOrEmpty(varElement))
                return;

            var val = GetElementVariableValue(varElement);
            if (val != null)
            {
                cfg.Content = val;
            }
            else
            {
                cfg.Var = varElement;
                cfg.IsVar = true;
            }
        }

        /// <summary>
        /// Same rule as the text overload, applied to barcode layer settings.
        /// </summary>
        private void ApplyElementVariable(BarCodeLayerConfig cfg, string varElement)
        {
            if (string.IsNullOrEmpty(varElement))
                return;

            var val = GetElementVariableValue(varElement);
            if (val != null)
            {
                cfg.Content = val;
            }
            else
            {
                cfg.Var = varElement;
                cfg.IsVar = true;
            }
        }

        /// <summary>
        /// Unlike the config overloads, this leaves the object untouched when the variable does not
        /// resolve. Errors are swallowed.
        /// </summary>
        private void ApplyElementVariableForObject(object item)
        {
            try
            {
                var drawObj = item as Vellevia.LibCore.DrawObjects.DrawObject;
                if (drawObj == null || string.IsNullOrEmpty(drawObj.VarElement))
                    return;

                var val = GetElementVariableValue(drawObj.VarElement);
                if (val == null)
                    return;

                if (drawObj is Vellevia.LibCore.DrawObjects.DrawText drawText)
                {
                    drawText.InitText(val);
                    // 内容长度变化会影响文本排行/单行宽度，必须同步失效布局缓存
                    drawText.MarkLayoutDirty();
                }
                else if (drawObj is Vellevia.LibCore.DrawObjects.DrawBarCode drawBarCode)
                {
                    // Barcodes with a Count above 1 keep their existing content.
                    if (drawBarCode.Count > 1)
                        return;
                    drawBarCode.Content = val;
                }
                else if (drawObj is Vellevia.LibCore.DrawObjects.DrawRfid drawRfid)
                {
                    drawRfid.Content = val;
                }
            }
            catch
            {
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void PrintPreviewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion
        #region 权限检查

        /// <summary>
        /// True when the preview page's paper type is one of the nine listed types. It reads the
        /// page model directly, so that model must not be null.
        /// </summary>
        private bool CheckMaterial()
        {
            return
  (paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.PPSunshine
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.TransparentPE
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.StrongAdhesive
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.EnhancedAdhesive
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.ClothUpper
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.ClothDown
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.HighTemperatureFilm
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.HighTemperatureWaterproofPaper
   || paintBoard.DrawArea.PageBackground.Model.PaperType == PaperType.SpecialFilm1);
        }
        #endregion
        /// <summary>
        /// Releases the designer components when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
