/*
 * Turns a label layout held in a PrintConfig into ZPL printer commands, encoded to bytes in the
 * configured code page and gathered in cmbByteList. HCreatePrintSetting writes one ^XA…^XZ format
 * of media, darkness, speed, cut, peel, mirror and orientation settings. HCreatePrint writes the
 * label itself: the layers are walked one by one, each is handed to a Handle method that turns its
 * position and size into printer dots, and an HCreate writer then appends the command; ^PQ and ^XZ
 * close the format. The writers share cmbByteList, the two DPI fields, snCount and the cmds
 * staging string, so calls depend on the order they run in. Images are reduced to one bit per
 * pixel and sent as a zlib-compressed, Base64 ^GFA field with a CRC-16 check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// Holds state between calls, so one instance builds one command stream at a time. Each public
    /// entry point replaces cmbByteList and reloads the DPI and page size from printSettingConfig,
    /// which the caller assigns beforehand.
    /// </summary>
    public class PrintDriver_ZPL
    {
        /// <summary>
        /// Page width from the config rounded up with Math.Ceiling, e.g. 50.2 becomes 51. Both
        /// entry points set it, and HCreatePrintSetting converts it to dots for ^PW.
        /// </summary>
        public float pageWidth;
        public float pageHeight;
        /// <summary>
        /// Horizontal and vertical resolution copied from the config by HCreateSetup. Every
        /// position conversion reads these fields, so they stay at zero until HCreateSetup has run
        /// on this instance.
        /// </summary>
        public float printerDPIX;
        public float printerDPIY;
        // 缓存 Encoding 实例，避免每次调用都从系统码页查找
        private System.Text.Encoding _enc;
        /// <summary>
        /// Returns UTF-8 while no config is assigned. Otherwise it returns the Encoding for
        /// printSettingConfig.EnCode and loads a new one only when the cached code page differs, so
        /// a changed EnCode takes effect on the next command written.
        /// </summary>
        private System.Text.Encoding Enc
        {
            get
            {
                if (printSettingConfig == null) return System.Text.Encoding.UTF8;
                if (_enc == null || _enc.CodePage != printSettingConfig.EnCode)
                    _enc = System.Text.Encoding.GetEncoding(printSettingConfig.EnCode);
                return _enc;
            }
        }
        /// <summary>
        /// Source of page size, DPI, code page, media settings and layers. HCreatePrintSetting,
        /// HCreateChina and the writers that call Encoding.GetEncoding directly all read it, so it
        /// has to be assigned before those run.
        /// </summary>
        public Vellevia.LibCore.PrintConfig printSettingConfig = null;
        /// <summary>
        /// 页面指令高度（打印机印点数），0 表示使用 printSettingConfig.PageHeight 换算
        /// </summary>
        public int pageHeightDots = 0;
        /// <summary>
        /// Staging text for the EPC write commands. HCreareEPCTagWrite and HCreateGS1ToEPC append
        /// to it, and HCreareEPCTagWrite encodes it into cmbByteList and then empties it, so it is
        /// empty between layers.
        /// </summary>
        private string cmds = "";
        /// <summary>
        /// 串号连续数量，多个标签需要打印
        /// </summary>
        private int snCount = 1;
        /// <summary>
        /// Output buffer that every writer appends to. Each public entry point assigns a new list,
        /// so a list returned by an earlier call keeps its bytes and is not appended to again.
        /// </summary>
        public List<byte> cmbByteList = new List<byte>();
        /// <summary>
        /// 生成打印数据zpl格式
        /// </summary>
        /// <returns></returns>
        public List<byte> HCreatePrint()
        {
            // Resetting the list and snCount here keeps bytes and the ^PQ multiplier from an
            // earlier call out of this label.
            cmbByteList = new List<byte>();
            snCount = 1;
            // When the config is null or has no layers, HCreate2ZPL writes nothing, so the result
            // is only the ^PQ and ^XZ lines, e.g. ^PQ1,1,0,Y and ^XZ in UTF-8 when the config is
            // null.
            HCreate2ZPL(this.printSettingConfig);
            // ^PQ has to follow the layer loop because a serial-number layer sets snCount, which
            // multiplies the quantity. GetPauseCutCount supplies the pause-and-cut count, and the
            // final flag is Y.
            HCreatePrintCmd(1, GetPauseCutCount(), true);
            HCreateEnd();
            return cmbByteList;
        }


        /// <summary>
        /// Builds a settings-only format with no printed fields. HCreateSetup runs first because
        /// the ^PW and ^LL values below are converted with printerDPIX.
        /// </summary>
        public List<byte> HCreatePrintSetting()
        {
            cmbByteList = new List<byte>();
            // Sizes are rounded up before conversion, so a page 49.5 wide is converted as 50.
            pageWidth = (float)Math.Ceiling(printSettingConfig.PageWidth);
            pageHeight = (float)Math.Ceiling(printSettingConfig.PageHeight);
            HCreateSetup();
            HCreateStart();
            HCreateChina();
            HCreateClear();
            // The page width goes to ^PW in dots, converted with the horizontal resolution.
            HCreateSetWidth((int)PagerSetting.MillimeterToPixel(printerDPIX, pageWidth));
            
            // A RIBBONNO of 0 writes ^MTT and any other value writes ^MTD, selecting the media
            // type.
            HCreateSetMU(printSettingConfig.RIBBONNO);
            // Continuous media writes ^MNN,0. Notch-sensor and black-mark media both write mark
            // tracking ^MNM with the configured gap. Any other paper type writes ^MNW with the
            // gap.
            switch (printSettingConfig.PaperType)
            {
                case PaperType.Continuous:
                    HCreateSetPaperType("N"); break;
                case PaperType.NotchSensor:
                    HCreateSetPaperType("M", printSettingConfig.Gap); break;
                case PaperType.BlackMark:
                    HCreateSetPaperType("M", printSettingConfig.Gap); break;
                default:
                    HCreateSetPaperType("W", printSettingConfig.Gap); break;
            }
            // A pageHeightDots above zero is written to ^LL unchanged as dots. Otherwise the page
            // height is converted with printerDPIX, the horizontal resolution, not printerDPIY.
            HCreateSetHeight(this.pageHeightDots > 0 ? this.pageHeightDots : (int)PagerSetting.MillimeterToPixel(printerDPIX, pageHeight));
            // The offsets go to ^LH as given, with no DPI conversion.
            HCreateOffect(printSettingConfig.OffsetX, printSettingConfig.OffsetY);
            HCreateBackColor();
            HCreateDarkness(printSettingConfig.Density);
            HCreateSpeed(printSettingConfig.Speed);
            // The cut line is written before the peel line, so a positive PeelType adds ^MMPY
            // after the ^MMC or ^MMT line.
            HCreateCut(printSettingConfig.CutType);
            HCreatePeel(printSettingConfig.PeelType);
            // FlipType drives both mirror and orientation: 0 gives ^PMN and ^PON, 1 gives ^PMY and
            // ^PON, 2 gives ^PMY and ^POI, and 3 gives ^PMN and ^POI.
            HCreateMirror(printSettingConfig.FlipType);
            HCreatePO(printSettingConfig.FlipType);
            HCreateEnd();
            return cmbByteList;
        }
        /// <summary>
        /// Converts a layout value to dots through PagerSetting.MillimeterToPixel at the given
        /// resolution. The int cast truncates any fraction toward zero.
        /// </summary>
        private int HCreateDPIChange(float dpi_new, float pos)
        {
            return (int)Vellevia.LibCore.PagerSetting.MillimeterToPixel(dpi_new, pos);
        }
        /// <summary>
        /// Writes the label body without its closing ^XZ; HCreatePrint adds that after ^PQ. It
        /// returns without writing anything when the config or its layer list is null or empty.
        /// </summary>
        private void HCreate2ZPL(PrintConfig cfg)
        {
            if (cfg == null || cfg.Layers == null || cfg.Layers.Count == 0) return;
            pageWidth = (float)Math.Ceiling(cfg.PageWidth);
            pageHeight = (float)Math.Ceiling(cfg.PageHeight);
            // ^XA and the ^CI line come before HCreateSetup, which only loads the two DPI fields
            // and writes nothing. The DPI still has to be loaded before the layer loop, because
            // every handler converts positions with it.
            HCreateStart();
            HCreateChina();
            HCreateSetup();
            // 只有当模板勾选且指定了模板名称时才调用^DF保存模板命令
            if (cfg.IsTemplate && !string.IsNullOrEmpty(cfg.TemplateName)
                && "ER".Contains(cfg.TemplateStorageLocation))
            {
                // The template is saved under its name plus .ZPL on the given location, e.g. name
                // LBL and location E give ^DFE:LBL.ZPL^FS. The location test accepts E, R, ER and
                // also an empty string, since every string contains the empty string. A null
                // location throws.
                HCreateSetTemplate(cfg.TemplateName + ".ZPL", cfg.TemplateStorageLocation);
            }
            // Layers are walked from the last list entry to the first, so the first layer in the
            // list is written last in the format.
            for (int i = cfg.Layers.Count - 1; i >= 0; i--)
            {
                object obj = cfg.Layers[i];
                // Dispatch uses the runtime class name. A layer of any class not named below,
                // including a subclass of a handled class, is skipped and writes no output.
                string sType = obj.GetType().Name;  // 使用类名作为分发键
                switch (sType)
                {
                    case "BarCodeLayerConfig":
                        HandleBarcodeLayer((BarCodeLayerConfig)obj);
                        break;

                    case "ImageLayerConfig":
                        HandleImageLayer((ImageLayerConfig)obj);
                        break;

                    case "RectangleLayerConfig":
                        HandleRectangleLayer((RectangleLayerConfig)obj);
                        break;

                    case "RoundRectangleLayerConfig":
                        HandleRoundRectangleLayer((RoundRectangleLayerConfig)obj);
                        break;

                    case "LineLayerConfig":
                        HandleLineLayer((LineLayerConfig)obj);
                        break;

                    case "EllipseLayerConfig":
                        HandleEllipseLayer((EllipseLayerConfig)obj);
                        break;

                    case "TextLayerConfig":
                        HandleTextLayer((TextLayerConfig)obj);
                        break;

                    case "DatetimeLayerConfig":
                        HandleDatetimeLayer((DatetimeLayerConfig)obj);
                        break;

                    case "RfidLayerConfig":
                        // RFID layers go straight to HCreateEPCWrite, which writes tag encoding
                        // commands rather than a printed field.
                        this.HCreateEPCWrite((RfidLayerConfig)obj);
                        break;

                    case "SerialNumberLayerConfig":
                        // A serial-number layer also sets snCount, the multiplier that
                        // HCreatePrint applies to ^PQ.
                        HandleSerialNumberLayer((SerialNumberLayerConfig)obj);
                        break;
                }
            }
        }

        // 辅助方法，封装每个类型的处理逻辑
        private void HandleBarcodeLayer(BarCodeLayerConfig layer)
        {
            // ComputeHeight returns the height of the human-readable text in layout units through
            // text_height. The second output is discarded.
            BarcodeHelper.ComputeHeight(layer, out float text_height, out _, printerDPIX);
            int xPos = HCreateDPIChange(this.printerDPIX, layer.X);
            int yPos = HCreateDPIChange(this.printerDPIY, layer.Y);
            // For Rotat 0 or 2 the text height is converted with the vertical DPI, and for any
            // other Rotat with the horizontal DPI. The dot value is stored back into the same
            // float.
            text_height = (layer.Rotat == 0 || layer.Rotat == 2) ? HCreateDPIChange(printerDPIY, text_height) : HCreateDPIChange(printerDPIX, text_height);
            // The width argument is Width times printerDPIX, truncated, rather than a value from
            // HCreateDPIChange. The text height passed here is already in dots.
            this.HCreateBarcode(layer.CodeType, (int)(layer.Width * printerDPIX), layer.Rotat, text_height, xPos, yPos, layer.Content, layer);
            if (layer.ReverseColor)
            {
                // The reverse block starts at the barcode origin and covers Width by Height, both
                // scaled by printerDPIX. It is written after the barcode, so it inverts what the
                // barcode printed.
                this.HCreateReverse(xPos, yPos, (int)(layer.Width * printerDPIX), (int)(layer.Height * printerDPIX), false);
            }
        }

        /// <summary>
        /// Decodes the layer's image bytes, scales them to the layer box in dots when both box
        /// sides are set, and writes the result as a ^GFA field at the converted origin. A layer
        /// with no image bytes writes nothing.
        /// </summary>
        private void HandleImageLayer(ImageLayerConfig layer)
        {
            if (layer.FileData == null || layer.FileData.Length == 0) return;

            int xPos = HCreateDPIChange(this.printerDPIX, layer.X);
            int yPos = HCreateDPIChange(this.printerDPIY, layer.Y);

            // A zero or negative width or height leaves the target at 0, and the image then prints
            // at its own pixel size without resampling.
            int targetWidth = layer.Width > 0 ? HCreateDPIChange(this.printerDPIX, layer.Width) : 0;
            int targetHeight = layer.Height > 0 ? HCreateDPIChange(this.printerDPIY, layer.Height) : 0;

            // Image.FromStream keeps reading from its stream, so the MemoryStream stays open until
            // the image is disposed. Both embedded colour management and image-data validation are
            // turned off.
            using (var ms = new System.IO.MemoryStream(layer.FileData))
            using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms, false, false))
            {
                // A decoded image that is already a Bitmap is used as is. Anything else, such as a
                // metafile, is drawn into a new Bitmap, which this method then owns and disposes.
                Bitmap source = image as Bitmap ?? new Bitmap(image);
                bool ownsSource = !ReferenceEquals(source, image);
                try
                {
                    Bitmap final = source;
                    Bitmap resized = null;
                    // Resampling runs only when both targets are set and at least one side
                    // differs, e.g. a 300×200 source for a 240×160 box is redrawn at 240×160 in
                    // 24-bit RGB.
                    if (targetWidth > 0 && targetHeight > 0 && (source.Width != targetWidth || source.Height != targetHeight))
                    {
                        resized = new Bitmap(targetWidth, targetHeight, PixelFormat.Format24bppRgb);
                        using (Graphics g = Graphics.FromImage(resized))
                        {
                            // Nearest-neighbour sampling with a half-pixel offset copies source
                            // pixels instead of blending them. The threshold in CreateZ64GFA
                            // therefore sees the original tones, not grey edge pixels.
                            g.InterpolationMode = InterpolationMode.NearestNeighbor;
                            g.PixelOffsetMode = PixelOffsetMode.Half;
                            g.DrawImage(source, 0, 0, targetWidth, targetHeight);
                        }
                        final = resized;
                    }

                    try
                    {
                        // The size passed comes from the final bitmap, so it matches the target
                        // box after resizing or the source size otherwise.
                        HCreaterImage(final, xPos, yPos, final.Width, final.Height);
                    }
                    finally
                    {
                        // The resized copy is disposed here. The source is disposed in the outer
                        // finally, and only when this method created it.
                        resized?.Dispose();
                    }
                }
                finally
                {
                    if (ownsSource) source.Dispose();
                }
            }
        }

        /// <summary>
        /// A zero width or height is raised to 1 in the layer object itself before conversion, so
        /// printing changes the config it reads.
        /// </summary>
        private void HandleRectangleLayer(RectangleLayerConfig layer)
        {
            if (layer.RectangHeight == 0) layer.RectangHeight = 1;
            if (layer.RectangWidth == 0) layer.RectangWidth = 1;
            // The position uses the DPI of each axis, and each side is converted with its own axis
            // DPI. LineWidth is passed to ^GB as a dot thickness without conversion.
            this.HCreaterRectangle(HCreateDPIChange(this.printerDPIX, layer.X), HCreateDPIChange(this.printerDPIY, layer.Y),
                HCreateDPIChange(this.printerDPIX, layer.RectangWidth), HCreateDPIChange(this.printerDPIY, layer.RectangHeight), layer.LineWidth, layer.ContentColor);
        }

        private void HandleRoundRectangleLayer(RoundRectangleLayerConfig layer)
        {
            if (layer.RoundRectangleHeight == 0) layer.RoundRectangleHeight = 1;
            if (layer.RoundRectangleWidth == 0) layer.RoundRectangleWidth = 1;
            // The corner radius is divided by 5 before it becomes the ^GB rounding value, e.g. a
            // radius of 20 is written as 4.
            this.HCreaterRoundRectangle(HCreateDPIChange(this.printerDPIX, layer.X), HCreateDPIChange(this.printerDPIY, layer.Y),
                HCreateDPIChange(this.printerDPIX, layer.RoundRectangleWidth), HCreateDPIChange(this.printerDPIY, layer.RoundRectangleHeight),
                layer.RoundRectangRadius / 5, layer.LineWidth, layer.ContentColor);
        }

        private void HandleLineLayer(LineLayerConfig layer)
        {
            // Both end points are converted separately with the axis DPI. HCreateLine then decides
            // from the four values whether to draw a straight box line or a diagonal.
            int xPos = HCreateDPIChange(this.printerDPIX, layer.X);
            int yPos = HCreateDPIChange(this.printerDPIY, layer.Y);
            int xPos2 = HCreateDPIChange(this.printerDPIX, layer.X1);
            int yPos2 = HCreateDPIChange(this.printerDPIY, layer.Y1);
            if (layer.lineDirect == 1)
            {
                HCreateLine(xPos, yPos, xPos2, yPos2, layer.lineWidth, layer.ContentColor);
            }
            else
            {
                HCreateLine(xPos, yPos, xPos2, yPos2, layer.lineWidth, layer.ContentColor);
            }
        }

        private void HandleEllipseLayer(EllipseLayerConfig layer)
        {
            // A zero width or height is raised to 1 in the layer object before conversion.
            if (layer.EllipseWidth == 0) layer.EllipseWidth = 1;
            if (layer.EllipseHeight == 0) layer.EllipseHeight = 1;
            int xPos = HCreateDPIChange(this.printerDPIX, layer.X);
            int yPos = HCreateDPIChange(this.printerDPIY, layer.Y);
            // Equal width and height, compared before conversion, give a ^GC circle whose diameter
            // is the converted width. Otherwise a ^GE ellipse is written, with each side converted
            // by its own DPI.
            if (layer.EllipseWidth == layer.EllipseHeight)
            {
                this.HCreaterCircular(xPos, yPos, HCreateDPIChange(this.printerDPIX, layer.EllipseWidth), layer.LineWidth, layer.ContentColor);
            }
            else
            {
                this.HCreaterEllipse(xPos, yPos, HCreateDPIChange(this.printerDPIX, layer.EllipseWidth),
                    HCreateDPIChange(this.printerDPIY, layer.EllipseHeight), layer.LineWidth, layer.ContentColor);
            }
        }

        /// <summary>
        /// Measures the text with GDI+ to choose a printer font size and line metrics. Each line of
        /// a multi-line text is then placed inside the layer box by angle and alignment and written
        /// as its own ^A field. Vertical text goes out as one ^FPV field instead.
        /// </summary>
        private void HandleTextLayer(TextLayerConfig layer)
        {
            int yPosition;
            // The box sides are Width and Height each multiplied by printerDPIX and truncated,
            // e.g. 10 × 8 gives 80 dots. boxHeight also uses the horizontal DPI.
            int boxWidth = (int)(layer.Width * printerDPIX);
            int boxHeight = (int)(layer.Height * printerDPIX);
            // Null characters are stripped before measuring and splitting, so they never reach
            // ^FD.
            string text = layer.Content.Replace("\0", "");

            // The 800×200 bitmap only provides a Graphics for measuring. Nothing drawn on it is
            // sent to the printer.
            using (var bmp = new System.Drawing.Bitmap(800, 200))
            using (var font = CommonUtil.GetFont(layer.FontName, layer.FontSize * CommonUtil.FontSizeDpiCompensation))
            using (Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // CR LF, LF and CR each start a new line. Empty lines stay in the array so they
                // still take up a row.
                string[] strArray = text.Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
                // The first line's measurement fixes the font size and the top padding used for
                // every line.
                var tbs = Vellevia.LibCore.Utils.TextMetricsHelper.Measure(g, strArray[0], font);

                // GetLocalFontSize maps the measured height and the horizontal DPI to the ZPL font
                // size. That size is used as both height and width in every ^A field of this
                // layer.
                int font_size = CommonUtil.GetLocalFontSize(layer.FontName, (int)tbs.Height, (int)this.printerDPIX);
                // All lines get equal rows, e.g. three lines at font size 24 take 72 dots.
                int totalTextHeight = strArray.Length * font_size;
                yPosition = this.HCreateDPIChange(this.printerDPIY, layer.Y) + (int)(layer.Height * printerDPIY - totalTextHeight + tbs.TopPadding) / 2;
                int text_x = this.HCreateDPIChange(this.printerDPIX, layer.X);
                if (layer.IsVerticalText)
                {
                    // For vertical text the block height is totalTextHeight for each character,
                    // e.g. a box of 80 dots, 4 characters, totalTextHeight 16 and padding 0 give
                    // (80 − 64) / 2 = 8 dots below the top.
                    yPosition = this.HCreateDPIChange(this.printerDPIY, layer.Y) + (int)(layer.Height * printerDPIY - totalTextHeight * text.Length + tbs.TopPadding) / 2;
                    // Horizontally the column is centred with the same formula, using the box
                    // width in dots and one totalTextHeight as the column width.
                    text_x = this.HCreateDPIChange(this.printerDPIX, layer.X) + (int)(layer.Width * printerDPIX - totalTextHeight + tbs.TopPadding) / 2;
                    // The whole text is written as one vertical field, not line by line, with the
                    // first line's measured height as the font size.
                    this.HCreateVerticalText(text, (int)tbs.Height, layer.ContentColor, text_x, yPosition, layer.Angle, layer.IsVar, layer.Var, layer.FontName);
                    if (layer.ReverseColor)
                    {
                        // The reverse block for vertical text is one measured text height wide and
                        // the box height tall, starting at the layer origin.
                        this.HCreateReverse(HCreateDPIChange(printerDPIX, layer.X), HCreateDPIChange(printerDPIY, layer.Y), (int)tbs.Height, boxHeight, true);
                    }
                    // Vertical text stops here, so the per-line loop, the underline and the
                    // box-wide reverse block below do not apply to it.
                    return;
                }
                int rowIndex = 0;
                for (int index1 = 0; index1 < strArray.Length; index1++)
                {
                    // The row offset is taken before empty lines are skipped, so a blank line
                    // still pushes the following lines one row further.
                    int text_y = rowIndex * font_size;
                    rowIndex++;
                    string rowText = strArray[index1];
                    if (string.IsNullOrEmpty(rowText))
                    {
                        continue;
                    }
                    else
                    {
                        // Each non-empty line is measured again, so alignment uses that line's own
                        // width.
                        tbs = Vellevia.LibCore.Utils.TextMetricsHelper.Measure(g, rowText, font);
                    }
                    int offsetX = 0;
                    // At 90 degrees the text runs down the page, so alignment is measured against
                    // boxHeight, and Right moves the text to the far end.
                    if (layer.Angle == 90)
                    {
                        if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                            offsetX = (int)(boxHeight - tbs.Width) / 2;
                        else if (layer.HorizontalAlignment == HorizontalAlignment.Right)
                            offsetX = (int)(boxHeight - tbs.Width);
                    }
                    else if (layer.Angle == 270)
                    {
                        // At 270 and 180 degrees the text runs backwards, so Left, not Right,
                        // moves it to the far end of the box.
                        if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                            offsetX = (int)(boxHeight - tbs.Width) / 2;
                        else if (layer.HorizontalAlignment == HorizontalAlignment.Left)
                            offsetX = (int)(boxHeight - tbs.Width);
                    }
                    else if (layer.Angle == 180)
                    {
                        if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                            offsetX = (int)(boxWidth - tbs.Width) / 2;
                        else if (layer.HorizontalAlignment == HorizontalAlignment.Left)
                            offsetX = (int)(boxWidth - tbs.Width);
                    }
                    else
                    {
                        // For 0 degrees and any angle not listed, Center gives (boxWidth − width)
                        // / 2 and Right gives boxWidth − width, e.g. a box of 200 and text of 120
                        // give 40 and 80. Left stays 0.
                        if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                            offsetX = (int)(boxWidth - tbs.Width) / 2;
                        else if (layer.HorizontalAlignment == HorizontalAlignment.Right)
                            offsetX = (int)(boxWidth - tbs.Width);
                    }
                    // Every line starts again from the layer origin in dots. The branches below
                    // add the alignment and row offsets for the angle.
                    yPosition = HCreateDPIChange(this.printerDPIY, layer.Y);
                    text_x = this.HCreateDPIChange(this.printerDPIX, layer.X);
                    if (layer.Angle == 0)
                    {
                        text_x += offsetX;
                        // At 0 degrees the whole block of lines is centred in the box height, e.g.
                        // an 80-dot box, two lines at 24 and padding 4 give (80 − 48 + 4) / 2 =
                        // 18, so the second line sits at origin + 18 + 24.
                        yPosition += (int)(layer.Height * printerDPIY - totalTextHeight + tbs.TopPadding) / 2 + text_y;
                    }
                    else if (layer.Angle == 90)
                    {
                        yPosition += offsetX;
                        // At 90 degrees each following line moves one row to the left, since the
                        // rotated text reads downward.
                        text_x -= text_y;
                    }
                    else if (layer.Angle == 270)
                    {
                        yPosition += offsetX;
                        // At 270 degrees the line block is centred across the box width, and each
                        // following line moves one row to the right.
                        text_x += (int)(boxWidth - totalTextHeight + tbs.TopPadding) / 2 + text_y;
                    }
                    else if (layer.Angle == 180)
                    {
                        // At 180 degrees each following line moves one row upward from the origin,
                        // and the block gets no centring.
                        yPosition = HCreateDPIChange(this.printerDPIY, layer.Y) - text_y;
                        text_x += offsetX;
                    }
                    // Angles other than 0, 90, 180 and 270 get no position adjustment and print
                    // upright, because HCreateText writes N for them.
                    this.HCreateText(rowText, font_size, layer.ContentColor, text_x, yPosition, layer.Angle, layer.IsVar, layer.Var, layer.FontName);
                    // Underlines are drawn only at 0 and 90 degrees, as a 2-dot line one font size
                    // past the line origin that runs the measured text width: horizontal at 0 and
                    // downward at 90.
                    if (layer.UnderLine)
                    {
                        int underlineY = yPosition + font_size;
                        if (layer.Angle == 0)
                        {
                            this.HCreateLine(text_x, underlineY, (int)(text_x + tbs.Width), underlineY, 2, layer.ContentColor);
                        }
                        else if (layer.Angle == 90)
                        {
                            this.HCreateLine(text_x, underlineY, text_x, (int)(underlineY + tbs.Width), 2, layer.ContentColor);
                        }
                    }
                }
                if (layer.ReverseColor)
                {
                    // One reverse block covers the whole box. isVertical is set for 90 and 270
                    // degrees, and then HCreateReverse uses the box width as the thickness instead
                    // of the height.
                    this.HCreateReverse(HCreateDPIChange(printerDPIX, layer.X), HCreateDPIChange(printerDPIY, layer.Y), (int)(layer.Width * printerDPIX), (int)(layer.Height * printerDPIX), (layer.Angle == 270 || layer.Angle == 90) ? true : false);
                }
            }
        }
        /// <summary>
        /// Places a single-line serial field the same way as a text line and sets snCount to the
        /// layer's Count, so ^PQ prints that many labels. The field is written with ^SF so the
        /// printer increments it.
        /// </summary>
        private void HandleSerialNumberLayer(SerialNumberLayerConfig layer)
        {
            int xPosition, yPosition;
            int boxWidth = (int)(layer.Width * printerDPIX);
            int boxHeight = (int)(layer.Height * printerDPIX);

            using (var bmp = new System.Drawing.Bitmap(800, 200))
            using (var font = CommonUtil.GetFont(layer.FontName, layer.FontSize * CommonUtil.FontSizeDpiCompensation))
            using (Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // The content is measured as written, so the font size fits the starting serial
                // text rather than any later value.
                var tbs = Vellevia.LibCore.Utils.TextMetricsHelper.Measure(g, layer.Content.ToString(), font);

                int font_size = CommonUtil.GetLocalFontSize(layer.FontName, (int)tbs.Height, (int)this.printerDPIX);
                int offsetX = 0;
                if (layer.Angle == 90)
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxHeight - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Right)
                        offsetX = (int)(boxHeight - tbs.Width);
                }
                else if (layer.Angle == 270)
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxHeight - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Left)
                        offsetX = (int)(boxHeight - tbs.Width);
                }
                else if (layer.Angle == 180)
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxWidth - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Left)
                        offsetX = (int)(boxWidth - tbs.Width);
                }
                else
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxWidth - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Right)
                        offsetX = (int)(boxWidth - tbs.Width);
                }
                yPosition = HCreateDPIChange(this.printerDPIY, layer.Y);
                xPosition = HCreateDPIChange(this.printerDPIX, layer.X);
                if (layer.Angle == 0)
                {
                    xPosition += offsetX;
                    // At 0 degrees the single line is centred in the box height, e.g. an 80-dot
                    // box, font 24 and padding 4 give (80 − 24 + 4) / 2 = 30.
                    yPosition += (int)(layer.Height * printerDPIY - font_size + tbs.TopPadding) / 2;
                }
                else if (layer.Angle == 90)
                {
                    yPosition += offsetX;
                    xPosition += 0;
                }
                else if (layer.Angle == 270)
                {
                    yPosition += offsetX;
                    // At 270 degrees the line is centred across the box width. At 90 and 180
                    // degrees only the alignment offset is applied.
                    xPosition += (int)(boxWidth - font_size + tbs.TopPadding) / 2;
                }
                else if (layer.Angle == 180)
                {
                    yPosition += 0;
                    xPosition += offsetX;
                }
                // This overwrites snCount, so with several serial layers the one handled last
                // decides the label count.
                this.snCount = layer.Count;
                // The font name is not passed on, and HCreateSerialText writes font 0 with
                // font_size as height and width.
                this.HCreateSerialText(layer.Prefix, layer.Suffix, layer.SNStart, layer.StepSize, xPosition, yPosition, layer.Angle, layer.Length, font_size, layer.SNStyle);
                if (layer.ReverseColor)
                {
                    this.HCreateReverse(HCreateDPIChange(printerDPIX, layer.X), HCreateDPIChange(printerDPIY, layer.Y), (int)(layer.Width * printerDPIX), (int)(layer.Height * printerDPIX), (layer.Angle == 270 || layer.Angle == 90) ? true : false);
                }
            }
        }

        /// <summary>
        /// Lays out a date or time field like a single text line, then writes a printer-clock field
        /// that the printer fills in when the label prints.
        /// </summary>
        private void HandleDatetimeLayer(DatetimeLayerConfig layer)
        {
            int xPosition, yPosition;
            int boxWidth = (int)(layer.Width * printerDPIX);
            int boxHeight = (int)(layer.Height * printerDPIX);
            string text = layer.Content.Replace("\0", "");

            using (var bmp = new System.Drawing.Bitmap(800, 200))
            using (var font = CommonUtil.GetFont(layer.FontName, layer.FontSize * CommonUtil.FontSizeDpiCompensation))
            using (Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                // The layer content is measured, so layout follows that preview string and not the
                // text the printer clock will produce.
                var tbs = Vellevia.LibCore.Utils.TextMetricsHelper.Measure(g, text, font);

                int font_size = CommonUtil.GetLocalFontSize(layer.FontName, (int)tbs.Height, (int)this.printerDPIX);
                int offsetX = 0;
                if (layer.Angle == 90)
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxHeight - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Right)
                        offsetX = (int)(boxHeight - tbs.Width);
                }
                else if (layer.Angle == 270)
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxHeight - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Left)
                        offsetX = (int)(boxHeight - tbs.Width);
                }
                else if (layer.Angle == 180)
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxWidth - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Left)
                        offsetX = (int)(boxWidth - tbs.Width);
                }
                else
                {
                    if (layer.HorizontalAlignment == HorizontalAlignment.Center)
                        offsetX = (int)(boxWidth - tbs.Width) / 2;
                    else if (layer.HorizontalAlignment == HorizontalAlignment.Right)
                        offsetX = (int)(boxWidth - tbs.Width);
                }
                yPosition = HCreateDPIChange(this.printerDPIY, layer.Y);
                xPosition = HCreateDPIChange(this.printerDPIX, layer.X);
                if (layer.Angle == 0)
                {
                    xPosition += offsetX;
                    yPosition += (int)(layer.Height * printerDPIY - font_size + tbs.TopPadding) / 2;
                }
                else if (layer.Angle == 90)
                {
                    yPosition += offsetX;
                    // At 90 degrees the field moves left by half the spare box width, e.g. box 80
                    // and font 24 give 28 dots. Integer division drops an odd half.
                    xPosition -= (boxWidth - font_size) / 2;
                }
                else if (layer.Angle == 270)
                {
                    yPosition += offsetX;
                    xPosition += (int)(boxWidth - font_size + tbs.TopPadding) / 2;
                }
                else if (layer.Angle == 180)
                {
                    // At 180 degrees the field moves up by half the spare box height, with the
                    // same integer division.
                    yPosition -= (boxHeight - font_size) / 2;
                    xPosition += offsetX;
                }
                // The measured text height, not font_size, is passed to HCreateDatetimeText as the
                // ZPL font size.
                this.HCreateDatetimeText(layer.DateFormat,
                    layer.TimeFormat,
                    layer.SplitChar,
                    (int)tbs.Height,
                    layer.ContentColor,
                    xPosition,
                    yPosition,
                    layer.Angle, layer.FontName);
                if (layer.ReverseColor)
                {
                    // The reverse block uses the box sides computed at the top, both scaled by
                    // printerDPIX.
                    this.HCreateReverse(HCreateDPIChange(printerDPIX, layer.X), HCreateDPIChange(printerDPIY, layer.Y), boxWidth, boxHeight, (layer.Angle == 270 || layer.Angle == 90) ? true : false);
                }
            }
        }

        /// <summary>
        /// 初始化参数（从打印配置读取 X/Y 方向 DPI）
        /// </summary>
        private void HCreateSetup()
        {
            // Writes no command and only loads the two DPI fields from the config.
            printerDPIY = printSettingConfig.DPIY;
            printerDPIX = printSettingConfig.DPIX;
        }
        /// <summary>
        /// 浓度
        /// </summary>
        /// <param name="level">打印浓度0-30(值越大越深)</param>
        private void HCreateDarkness(float level)
        {
            // ^MD0 sets the relative darkness adjustment to 0, then ~SD sets absolute darkness to
            // the level as text, e.g. 15 gives ~SD15.
            cmbByteList.AddRange(Enc.GetBytes("^MD0" + Environment.NewLine)); 
            cmbByteList.AddRange(Enc.GetBytes("~SD" + level.ToString() + Environment.NewLine)); 
        }
        /// <summary>
        /// 切刀
        /// </summary>
        /// <param name="cutType">大于0切刀，否则不切</param>
        private void HCreateCut(int cutType=0)
        {
            // A cutType above 0 writes ^MMC, and 0 or below writes ^MMT.
            cmbByteList.AddRange(Enc.GetBytes("^MM"+ (cutType>0?"C":"T") + Environment.NewLine)); 
        }

        /// <summary>
        /// 计算 ^PQ 的暂停/切刀次数。
        /// 勾选“间隔切刀”且未选“每次打印后切纸”时返回 0，其他情况返回 1。
        /// </summary>
        private int GetPauseCutCount()
        {
            // A null config falls through to 1.
            if (printSettingConfig != null && printSettingConfig.IntervalCut && !printSettingConfig.CutAfterLabel)
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// 剥皮
        /// </summary>
        /// <param name="peelType">大于0剥离，否则不剥离</param>
        private void HCreatePeel(int peelType = 0)
        {
            // Any peelType above 0 turns peeling on, and 0 or less keeps the mode set by the cut
            // command.
            if (peelType <= 0) return;
            cmbByteList.AddRange(Enc.GetBytes("^MMP" + (peelType > 0 ? "Y" : "N") + Environment.NewLine)); 
        }
        /// <summary>
        /// 速度
        /// </summary>
        /// <param name="level">1.0-6.0(值越大越快)</param>
        private void HCreateSpeed(float level)
        {
            // The speed is written as given, e.g. 4 gives ^PR4.
            cmbByteList.AddRange(Enc.GetBytes("^PR" + level.ToString() + Environment.NewLine)); 
        }
        /// <summary>
        /// A nonzero level writes ^FWI, and zero writes ^FWB, setting the default field orientation
        /// for the fields after it.
        /// </summary>
        private void HCreateRorat(int level = 0)
        {
            if (level != 0)
                cmbByteList.AddRange(Enc.GetBytes("^FWI," + Environment.NewLine));
            else
                cmbByteList.AddRange(Enc.GetBytes("^FWB," + Environment.NewLine)); 
        }
        private void HCreatePO(int level = 0)
        {
            //底部打时印，镜像+旋转180
            if (level == 2 || level==3)
                cmbByteList.AddRange(Enc.GetBytes("^POI" + Environment.NewLine)); //旋转180度
            else
                cmbByteList.AddRange(Enc.GetBytes("^PON" + Environment.NewLine)); 
        }
        private void HCreateClear()
        {
            // ^MCY asks the printer to clear its image buffer after the format prints.
            cmbByteList.AddRange(Enc.GetBytes("^MCY" + Environment.NewLine));
        }
        private void HCreateMirror(int level = 0)
        {
            if (level == 1 || level == 2)
            {
                cmbByteList.AddRange(Enc.GetBytes("^PMY" + Environment.NewLine));
            }
            else
            {
                cmbByteList.AddRange(Enc.GetBytes("^PMN" + Environment.NewLine)); 
            }
        }
        /// <summary>
        /// 设置标签宽度
        /// </summary>
        /// <param name="width">宽度（点）</param>
        private void HCreateSetWidth(int width)
        {
            cmbByteList.AddRange(Enc.GetBytes("^PW" + width.ToString() + Environment.NewLine)); 
        }
        /// <summary>
        /// 设置标签高度
        /// </summary>
        /// <param name="height">高度（点）</param>
        private void HCreateSetHeight(int height)
        {
            cmbByteList.AddRange(Enc.GetBytes("^LL" + height.ToString() + Environment.NewLine)); 
        }
        private void HCreateSetMU(int mt=0)
        {
            if (mt == 0)
            {

                cmbByteList.AddRange(Enc.GetBytes("^MTT" + Environment.NewLine));
            }
            else
            {

                cmbByteList.AddRange(Enc.GetBytes("^MTD" + Environment.NewLine));
            }
        }
        /// <summary>
        /// 设置标签类型
        /// </summary>
        /// <param name="level">N 连续 M 间距/黑标 W 其他</param>
        /// <param name="gap">标签纸间距</param>
        private void HCreateSetPaperType(string level,int gap= 0)
        {
            // Level and gap are joined with a comma, e.g. level M and gap 3 give ^MNM,3.
            cmbByteList.AddRange(Enc.GetBytes("^MN" + level + "," + gap.ToString() + Environment.NewLine)); 
        }
        /// <summary>
        /// 偏移
        /// </summary>
        /// <param name="x">X方向偏移</param>
        /// <param name="y">Y方向偏移</param>
        private void HCreateOffect(int x=0,int y=0)
        {
            cmbByteList.AddRange(Enc.GetBytes("^LH" + x.ToString() + "," + y.ToString() + Environment.NewLine)); 
        }
        /// <summary>
        /// 背景色
        /// </summary>
        private void HCreateBackColor()
        {
            // ^LRN turns reverse printing off for the fields that follow. HCreateReverse turns it
            // on only around its own block.
            cmbByteList.AddRange(Enc.GetBytes("^LRN" + Environment.NewLine));
        }
        /// <summary>
        /// Writes the RFID commands for one layer. EPCType 0 goes to the raw write with an optional
        /// serial mask. Any other EPC type is parsed from a URN into prefix, item and serial and
        /// written through ^RB and ^RFW. Password locks and EAS follow in both cases.
        /// </summary>
        private void HCreateEPCWrite(RfidLayerConfig rlc)
        {

            if (rlc.EPCType == 0)
            {
                this.HCreateNonStandardWrite(rlc.RfidType, rlc.WArea, rlc.WForm, rlc.Content, rlc.StartBlock, rlc.IsSerialNumber, rlc.IncType);
            }
            else
            {
                // A standard EPC layer whose content lacks the urn:epc:id: marker writes nothing
                // at all, not even passwords or EAS.
                if (!rlc.Content.Contains("urn:epc:id:")) return;
                // The colon split takes the fifth part as the code, e.g.
                // urn:epc:id:sgtin:1234567.012345.99 gives 1234567.012345.99. Content with fewer
                // than five parts throws IndexOutOfRangeException.
                string[] item = rlc.Content.Split(new char[] { ':' });
                string type = item[4];
                int filter = 3;
                int indicator = 0;
                string prefix = "";
                string item_value = "";
                string serial = "";
                // EPC types not listed keep filter 3, indicator 0 and empty prefix, item and
                // serial. A code with fewer dot-separated parts than its case reads throws
                // IndexOutOfRangeException.
                switch (rlc.EPCType)
                {
                    case DrawRfid.EPCT.SGTIN_96:
                        filter = 3;
                        indicator = 0;
                        // The code is split on dots into prefix, item and serial, e.g.
                        // 1234567.012345.99 gives 1234567, 012345 and 99.
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        serial = type.Split(new char[] { '.' })[2];
                        break;
                    case DrawRfid.EPCT.SGTIN_198:
                    case DrawRfid.EPCT.SGTIN_64:
                    case DrawRfid.EPCT.GSRN_198:
                        filter = 3;
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        serial = type.Split(new char[] { '.' })[2];
                        // The indicator is the first digit of the item part, e.g. item 012345
                        // gives 0. A non-digit there throws FormatException.
                        indicator = Convert.ToInt32(item_value.Substring(0, 1));
                        break;
                    case DrawRfid.EPCT.SGTIN_64_10:
                    case DrawRfid.EPCT.SSCC_96:
                        filter = 3;
                        prefix = type.Split(new char[] { '.' })[0];
                        serial = type.Split(new char[] { '.' })[1];
                        // These types read only two parts: the second becomes the serial, and its
                        // first digit becomes the indicator.
                        indicator = Convert.ToInt32(serial.Substring(0, 1));
                        break;
                    case DrawRfid.EPCT.SSCC_64:
                    case DrawRfid.EPCT.SSCC_64_10:
                    case DrawRfid.EPCT.GSRN_195:
                        filter = 3;
                        indicator = 0;
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        serial = type.Split(new char[] { '.' })[2];
                        break;
                    case DrawRfid.EPCT.GLN_96:
                    case DrawRfid.EPCT.GLN_96_13:
                    case DrawRfid.EPCT.GSRN_170:
                        filter = 3;
                        indicator = 0;
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        serial = type.Split(new char[] { '.' })[2];
                        break;
                    case DrawRfid.EPCT.GLN_195:
                    case DrawRfid.EPCT.GLN_195_13:
                    case DrawRfid.EPCT.GSRN_174:
                        filter = 3;
                        indicator = 0;
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        break;
                    case DrawRfid.EPCT.GSRN_96:
                    case DrawRfid.EPCT.GSRNP_96:
                        filter = 3;
                        indicator = 0;
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        break;
                    case DrawRfid.EPCT.GRAI_96:
                    case DrawRfid.EPCT.GRAI_170:
                    case DrawRfid.EPCT.GRAI_202:
                        filter = 3;
                        indicator = 0;
                        prefix = type.Split(new char[] { '.' })[0];
                        item_value = type.Split(new char[] { '.' })[1];
                        serial = type.Split(new char[] { '.' })[2];
                        break;
                }
                // The EPC field commands are built in the cmds string and then appended to cmbByteList.
                this.HCreareEPCTagWrite(rlc.RfidType, rlc.EPCType, filter, indicator, prefix, item_value, serial);
            }

            // An access password that is empty, null or eight zeros is skipped. Otherwise the same
            // password is written twice, once with the E selector and once with A, both locked.
            if (rlc.AccessPassword != "00000000" && !string.IsNullOrEmpty(rlc.AccessPassword))
            {
                this.HCreateTagPasswordAndLockSet(rlc.AccessPassword, true);
                this.HCreateTagAccessPasswordLockSet(rlc.AccessPassword, true);
            }
            // The kill password is written with the K selector and follows the same skip rule.
            if (rlc.KillPassword != "00000000" && !string.IsNullOrEmpty(rlc.KillPassword)) this.HCreateTagKillPasswordLockSet(rlc.KillPassword, true);
            // EAS writes ^RE,Y,5 only when enabled. A disabled flag writes nothing.
            if (!rlc.EAS) return;
            this.HCreateTagEAS(rlc.EAS);
        }

        /// <summary>
        /// Writes a raw RFID encode: an ^RS setup chosen by reader type, an ^RFW line in hex or
        /// ASCII format, and the data field. An ^SF mask is added when the value should count up
        /// from label to label.
        /// </summary>
        private void HCreateNonStandardWrite(DrawRfid.ReaderTypeEnum rfidT, DrawRfid.DataBlockPositionEnum tagSegment, DrawRfid.DataTypeEnum dataType, string data, int startAddress, bool isSerialNumber, int incType)
        {
            string epcT = "W";
            string dt = "A";
            int sa = startAddress;
            string ta = "E";
            int length = data.Length;
            // Hex data counts two characters per byte, e.g. A1B2C3D4 gives length 4. An odd count
            // drops the half byte.
            if (dataType == DrawRfid.DataTypeEnum.Hex) length = length / 2;
            // The memory bank code is chosen only for Gen2 readers. ta is written only in the long
            // ^RF form used for other readers, where it keeps E.
            if (rfidT == DrawRfid.ReaderTypeEnum.Gen2)
            {
                switch (tagSegment)
                {
                    case DrawRfid.DataBlockPositionEnum.RPF:
                        ta = "1";
                        break;
                    case DrawRfid.DataBlockPositionEnum.TID:
                        ta = "0";
                        break;
                    case DrawRfid.DataBlockPositionEnum.EPC:
                        ta = "2";
                        break;
                    case DrawRfid.DataBlockPositionEnum.USER:
                        ta = "3";
                        break;
                    default:
                        ta = "E";
                        break;
                }
            }
            // Data types other than Hex and ASCII keep the default A.
            switch (dataType)
            {
                case DrawRfid.DataTypeEnum.Hex:
                    dt = "H";
                    break;
                case DrawRfid.DataTypeEnum.ASCII:
                    dt = "A";
                    break;
            }
            // iso15693 readers get ^RS5, Gen2 readers get ^RS8, and any other reader type gets
            // ^RS0.
            switch (rfidT)
            {
                case DrawRfid.ReaderTypeEnum.iso15693:
                    cmbByteList.AddRange(Enc.GetBytes("^RS5" + Environment.NewLine));
                    break;
                case DrawRfid.ReaderTypeEnum.Gen2:
                    cmbByteList.AddRange(Enc.GetBytes("^RS8" + Environment.NewLine));
                    break;
                default:
                    cmbByteList.AddRange(Enc.GetBytes("^RS0" + Environment.NewLine));
                    break;
            }
            // Gen2 uses the short ^RFW,{format} form. Other readers add start address, byte length
            // and ta, e.g. ^RFW,H,0,4,E for eight hex characters at address 0.
            if (rfidT == DrawRfid.ReaderTypeEnum.Gen2)
                cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^RF" + epcT + "," + dt + Environment.NewLine));
            else
                cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^RF" + epcT + "," + dt + "," + sa.ToString() + "," + length.ToString() + "," + ta + Environment.NewLine));
            // For serial numbering, the mask has one letter per data character and marks which
            // positions count and how. The mask and increment are written after ^SF, e.g.
            // ^FDAB12^SF%%DD,1^FS.
            if (isSerialNumber)
            {
                string mask = "";
                string f = "1";
                // incType 1 counts decimal digits only. Each digit becomes D and any other
                // character becomes %, which stays fixed, e.g. AB12 gives %%DD with increment 1.
                if (incType == 1)
                {
                    foreach (char ch in data)
                    {
                        if (ch >= '0' && ch <= '9')
                        {
                            mask += "D";
                        }
                        else
                        {
                            mask += "%";
                        }
                    }
                    f = "1";
                }
                else if (incType == 2)
                {
                    // incType 2 counts in hexadecimal. 0-9 and A-F become H, a-f become h and
                    // everything else becomes %, e.g. 0x1F gives H%HH.
                    foreach (char ch in data)
                    {
                        if ((ch >= 'A' && ch <= 'F') || (ch >= '0' && ch <= '9'))
                        {
                            mask += "H";
                        }
                        else if (ch >= 'a' && ch <= 'f')
                        {
                            mask += "h";
                        }
                        else
                        {
                            mask += "%";
                        }
                    }
                    f = "1";
                }
                else
                {
                    // Any other incType counts digits and letters: D for digits, a for lowercase,
                    // A for uppercase and % for the rest, e.g. LOT9z gives AAADa.
                    foreach (char ch in data)
                    {
                        if (ch >= '0' && ch <= '9')
                        {
                            mask += "D";
                        }
                        else if (ch >= 'a' && ch <= 'z')
                        {
                            mask += "a";
                        }
                        else if (ch >= 'A' && ch <= 'Z')
                        {
                            mask += "A";
                        }
                        else
                        {
                            mask += "%";
                        }
                    }
                    // The increment follows the last mask character: b after a lowercase letter, B
                    // after an uppercase letter, and 1 otherwise, so LOT9z increments with b.
                    if (mask.Length > 0)
                    {
                        char last = mask[mask.Length - 1];
                        if (last == 'a')
                        {
                            f = "b";
                        }
                        else if (last == 'A')
                        {
                            f = "B";
                        }
                        else
                        {
                            f = "1";
                        }
                    }
                }

                // Empty data gives an empty mask, so the field is written without ^SF.
                if (!string.IsNullOrEmpty(mask))
                {
                    cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^FD" + data + "^SF" + mask + "," + f + "^FS" + Environment.NewLine));
                }
                else
                {
                    cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^FD" + data + "^FS" + Environment.NewLine));
                }
            }
            else
            {
                cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes("^FD" + data + "^FS" + Environment.NewLine));
            }
        }

        /// <summary>
        /// Builds the EPC write text in cmds for ISO18000_6B readers (^RS9) or Gen2 readers (^RS8),
        /// then appends it with one extra line break. Other reader types leave cmds empty and write
        /// nothing.
        /// </summary>
        private void HCreareEPCTagWrite(DrawRfid.ReaderTypeEnum rfidT, DrawRfid.EPCT ePCT, int Filter, int Indicator, string Prefix, string Item, string Serial)
        {
            switch (rfidT)
            {
                case DrawRfid.ReaderTypeEnum.ISO18000_6B:
                    cmds += "^RS9" + Environment.NewLine;
                    HCreateGS1ToEPC(ePCT, Filter, Indicator, Prefix, Item, Serial);
                    break;
                case DrawRfid.ReaderTypeEnum.Gen2:
                    cmds += "^RS8" + Environment.NewLine;
                    HCreateGS1ToEPC(ePCT, Filter, Indicator, Prefix, Item, Serial);
                    break;
            }
            if (!string.IsNullOrEmpty(cmds))
                cmbByteList.AddRange(Enc.GetBytes(cmds + Environment.NewLine));
            // Clearing cmds after each layer keeps one layer's commands from being written again
            // with the next.
            cmds = "";
        }

        /// <summary>
        /// Appends to cmds an ^RB structure line, ^RFW,E and an ^FD line of comma-separated values
        /// for the EPC type. The constants in each case are written as they stand. An EPC type not
        /// listed appends nothing here.
        /// </summary>
        private void HCreateGS1ToEPC(DrawRfid.EPCT ePCT, int Filter, int Indicator, string Prefix, string Item, string Serial)
        {
            int h = 8;
            int narrowc = 3;
            int widec = 3;
            int start = 0;
            int offset = 0;
            // The prefix length picks start and offset, e.g. 7 digits give start 24 and offset 5.
            // A length outside 6 to 12 leaves both at 0.
            switch (Prefix.Length)
            {
                case 6:
                    start = 20;
                    offset = 6;
                    break;
                case 7:
                    start = 24;
                    offset = 5;
                    break;
                case 8:
                    start = 27;
                    offset = 4;
                    break;
                case 9:
                    start = 30;
                    offset = 3;
                    break;
                case 10:
                    start = 34;
                    offset = 2;
                    break;
                case 11:
                    start = 37;
                    offset = 1;
                    break;
                case 12:
                    start = 40;
                    offset = 0;
                    break;
            }
            // The Indicator argument is replaced by offset, so a 9-digit prefix writes 3 wherever
            // the indicator appears in ^FD.
            Indicator = offset;
            switch (ePCT)
            {
                case DrawRfid.EPCT.SGTIN_96:
                    int make = 53;
                    int item = 36;
                    int serialZero = 24;
                    int block = 28;
                    // SGTIN_96 writes ^RB96,8,28,24,36, then ^FD53 followed by prefix, item and
                    // serial. Its fields use neither start, filter nor indicator.
                    cmds += "^RB96," + h.ToString() + "," + block.ToString() + "," + serialZero.ToString() + "," + item.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + make.ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.SGTIN_198:
                    // SGTIN_198 writes a fixed ^RB64 layout, and in its data the offset-derived
                    // indicator comes before the filter.
                    cmds += "^RB64,2,3,14,20,25" + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + (Indicator).ToString() + "," + Filter.ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.SGTIN_64:
                    int p1 = 38;
                    // Values derived from start shrink as the prefix grows, e.g. a 6-digit prefix
                    // gives 44 − 20 = 24 and a 12-digit prefix gives 44 − 40 = 4.
                    int serialZero2 = 44 - start;
                    int serialValue = 48;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + serialZero2.ToString() + "," + p1.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + serialValue.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.SGTIN_64_10:
                    int ebolen = 8;  
                    // SGTIN_64_10 writes a fixed ^RB64 layout and only filter, prefix and serial,
                    // with no item.
                    cmds += "^RB64,8,3,14,39" + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + ebolen.ToString() + "," + Filter.ToString() + "," + Prefix + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.SSCC_96:
                    int part1 = 49;
                    int serialZer = 58 - start;
                    // SSCC_96 writes five structure values ending with 58 − start, and its data
                    // has no item part.
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + serialZer.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + part1.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.SSCC_64:
                    int ebolen9 = 9; 
                    cmds += "^RB64,8,3,14,20,19" + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + ebolen9.ToString() + "," + Filter.ToString() + "," + Prefix + "," + Item + "," + Serial + " ^FS";
                    break;
                case DrawRfid.EPCT.SSCC_64_10:
                    int bg = 50;
                    int f1 = 41;
                    int serial_zero = 41 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + serial_zero.ToString() + "," + f1.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + bg.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GLN_96:
                    int ebolen2 = 11;  
                    cmds += "^RB64,8,3,14,20,19" + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + ebolen2.ToString() + "," + Filter.ToString() + "," + Prefix + "," + Item + "," + Serial + " ^FS";
                    break;
                case DrawRfid.EPCT.GLN_96_13:
                    int p11 = 51;
                    int p21 = 38;
                    int serialZero11 = 44 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + serialZero11.ToString() + "," + p21.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p11.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GLN_195:
                    int ebolen2_1 = 11;  
                    cmds += "^RB64,8,3,14,39" + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    // GLN_195 writes prefix and item only, with no serial.
                    cmds += "^FD" + ebolen2_1.ToString() + "," + Filter.ToString() + "," + Prefix + "," + Item + "^FS";
                    break;
                case DrawRfid.EPCT.GLN_195_13:
                    int p12 = 52;
                    int snze = 82 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p12.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "^FS";
                    break;
                case DrawRfid.EPCT.GSRN_198:
                    int p13 = 54;  
                    int slen = 140;  
                    int snze1 = 44 - start;
                    cmds += "^RB198," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze1.ToString() + "," + slen.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p13.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GSRN_195:
                    int p14 = 57;  
                    int slen1 = 140;  
                    int snze2 = 41 - start;
                    cmds += "^RB195," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze2.ToString() + "," + slen1.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p14.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GSRN_170:
                    int p15 = 55;  
                    int slen2 = 112;  
                    int snze3 = 44 - start;
                    cmds += "^RB170," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze3.ToString() + "," + slen2.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p15.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GSRN_174:
                    int p16 = 56;  
                    // GSRN_174 subtracts start from 188 for its last ^RB value, e.g. 188 − 27 =
                    // 161 for an 8-digit prefix.
                    int slen3 = 188 - start;
                    cmds += "^RB202," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + slen3.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p16.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "^FS";
                    break;
                case DrawRfid.EPCT.GRAI_96:
                    int p17 = 44;
                    int p24 = 41;
                    int serialZero17 = 41 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + serialZero17.ToString() + "," + p24.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p17.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GRAI_170:
                    int p18 = 58;  
                    int p25 = 58;  
                    int snze18 = 41 - start;
                    cmds += "^RB113," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze18.ToString() + "," + p25.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p18.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GRAI_202:
                    int p19 = 62;  
                    int p26 = 119;  
                    int snze19 = 41 - start;
                    cmds += "^RB174," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze19.ToString() + "," + p26.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p19.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                // From HCreateEPCWrite the GDTI and GIAI types arrive with empty prefix, item and
                // serial, so start is 0 and, e.g., 58 − start is written as 58.
                case DrawRfid.EPCT.GDTI_96:
                    int p110 = 45;
                    int snze110 = 58 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze110.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p110.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "^FS";
                    break;
                case DrawRfid.EPCT.GDTI_96_13:
                    int p111 = 46;
                    int snze111 = 58 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze111.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p111.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "^FS";
                    break;
                case DrawRfid.EPCT.GDTI_174:
                    int p112 = 60;  
                    int p212 = 31;  
                    int snze112 = 51 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze112.ToString() + "," + p212.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p112.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
                case DrawRfid.EPCT.GIAI_96:
                    int p113 = 63;  
                    int p27 = 41;
                    int snze113 = 41 - start;
                    cmds += "^RB96," + h.ToString() + "," + narrowc.ToString() + "," + widec.ToString() + "," + start.ToString() + "," + snze113.ToString() + "," + p27.ToString() + Environment.NewLine;
                    cmds += "^RFW,E" + Environment.NewLine;
                    cmds += "^FD" + p113.ToString() + "," + Filter.ToString() + "," + (Indicator).ToString() + "," + Prefix + "," + Item + "," + Serial + "^FS";
                    break;
            }
        }

        /// <summary>
        /// Each lock writer emits ^RZ with the password, a memory selector and L to lock or U to
        /// unlock. The three writers differ only in the selector E, A or K.
        /// </summary>
        private void HCreateTagPasswordAndLockSet(string pwd, bool isLock)
        {
            if (isLock)
                cmbByteList.AddRange(Enc.GetBytes("^RZ" + pwd + ",E,L^FS" + Environment.NewLine));
            else
                cmbByteList.AddRange(Enc.GetBytes("^RZ" + pwd + ",E,U^FS" + Environment.NewLine));
        }

        private void HCreateTagAccessPasswordLockSet(string pwd, bool isLock)
        {
            if (isLock)
                cmbByteList.AddRange(Enc.GetBytes("^RZ" + pwd + ",A,L^FS" + Environment.NewLine));
            else
                cmbByteList.AddRange(Enc.GetBytes("^RZ" + pwd + ",A,U^FS" + Environment.NewLine));
        }

        private void HCreateTagKillPasswordLockSet(string pwd, bool isLock)
        {
            if (isLock)
                cmbByteList.AddRange(Enc.GetBytes("^RZ" + pwd + ",K,L^FS" + Environment.NewLine));
            else
                cmbByteList.AddRange(Enc.GetBytes("^RZ" + pwd + ",K,U^FS" + Environment.NewLine));
        }

        private void HCreateTagEAS(bool isEnable)
        {
            if (isEnable)
                cmbByteList.AddRange(Enc.GetBytes("^RE,Y,5" + Environment.NewLine));
            else
                cmbByteList.AddRange(Enc.GetBytes("^RE,N,5" + Environment.NewLine));
        }
        /// <summary>
        /// ^XA opens a label format, and everything up to the matching ^XZ belongs to it.
        /// </summary>
        private void HCreateStart() => cmbByteList.AddRange(Enc.GetBytes("^XA" + Environment.NewLine));


        /// <summary>
        /// GB18030 yields ^CI26, and every other code page, including unlisted ones, yields ^CI28. The command bytes themselves are
        /// still encoded with the configured code page.
        /// </summary>
        private void HCreateChina()
        {
            // 使用固定的标准编码值，而不是从设置中读取
            int CI_SET = 28;  // 默认UTF-8编码值

            // 根据EnCode设置相应的值
            switch (printSettingConfig.EnCode)
            {
                case 65001:
                    CI_SET = 28;  // ZPL:UTF-8的编码值
                    break;
                case 54936:
                    CI_SET = 26;
                    break;
                default:
                    CI_SET = 28;  // 默认使用UTF-8
                    break;
            }
            
            cmbByteList.AddRange(Enc.GetBytes("^CI" + CI_SET.ToString() + Environment.NewLine));
        }

        /// <summary>
        /// Maps font 0 to the stored file Z:0.TTF with ^CW.
        /// </summary>
        private void HCreateTTF() => cmbByteList.AddRange(Enc.GetBytes("^CW0,Z:0.TTF" + Environment.NewLine));

        /// <summary>
        /// ^XZ closes the format opened by ^XA.
        /// </summary>
        private void HCreateEnd() => cmbByteList.AddRange(Enc.GetBytes("^XZ" + Environment.NewLine));

        /// <summary>
        /// ^PQ 打印数量指令
        /// </summary>
        private void HCreatePrintCmd(int copy = 1, int pauseCount = 1, bool pausePer = true)
        {
            // The quantity is copy times snCount, e.g. one copy, a serial layer with Count 5 and
            // interval cutting without per-label cutting give ^PQ5,0,0,Y.
            cmbByteList.AddRange(Enc.GetBytes("^PQ" + (copy * snCount).ToString() + "," + pauseCount.ToString() + ",0," + (pausePer ? "Y" : "N") + Environment.NewLine));
        } 
        /// <summary>
        /// ^DF starts a stored-format definition at location:name, and the fields that follow in
        /// the same format become its content.
        /// </summary>
        private void HCreateSetTemplate(string name, string storageLocation)
        {
            cmbByteList.AddRange(Enc.GetBytes("^DF" + storageLocation + ":" + name + "^FS" + Environment.NewLine));
        }

        /// <summary>
        /// Recalls a stored format with ^XF. The name follows a colon with no device letter, e.g.
        /// ^XF:LBL.ZPL^FS.
        /// </summary>
        private void HCreateGetTemplate(string name)
        {
            cmbByteList.AddRange(Enc.GetBytes("^XF:" + name + "^FS" + Environment.NewLine));
        }
        /// <summary>
        /// 生成zpl格式打印文本
        /// </summary>
        /// <param name="content">打印内容</param>
        /// <param name="fontSize">字体大小为像素</param>
        /// <param name="color">字体颜色</param>
        /// <param name="x">字体显示位X位置像素0 开始</param>
        /// <param name="y">字体显示位Y位置像素0 开始</param>
        /// <param name="angle">打印方向</param>
        ///<param name="fontName">打印字体名称</param>
        private void HCreateText(string content, int fontSize, Color color, int x, int y, int angle, bool isVar, string var,string fontName)
        {
            string direction = "N";
            switch (angle)
            {
                case 0:
                    direction = "N";
                    break;
                case 90:
                    direction = "R";
                    break;
                case 180:
                    direction = "I";
                    break;
                case 270:
                    direction = "B";
                    break;
            }
            // ZPL控制字符转义
            if (content.Contains("_"))
            {
                // The underscore is escaped first because it is the ^FH hex marker. Escaping it
                // later would also turn the underscores added for ~, ^, backslash, / and ? into
                // _5F. E.g. a_b? becomes a_5Fb_3F.
                content = content.Replace("_", "_5F");
            }
            if (content.Contains("~"))
            {
                content = content.Replace("~", "_7E");
            }

            if (content.Contains("^"))
            {
                content = content.Replace("^", "_5E");
            }
            if (content.Contains("\\"))
            {
                content = content.Replace("\\", "_5C");
            }
            if (content.Contains("/"))
            {
                content = content.Replace("/", "_2F");
            }
            if (content.Contains("?"))
            {
                content = content.Replace("?", "_3F");
            }

            // A variable field writes ^FN with the variable number and drops the content.
            // Otherwise ^FH makes the printer decode the _xx escapes inside ^FD.
            string value = isVar ? "^FN" + var : "^FH^FD" + content;
            // 取得打印字体编号
            string fontNumber = CommonUtil.GetLocalFontNo(fontName);

            // Font height and width are both fontSize, e.g. ^FO10,20^A0N,24,24^FH^FDText ^FS for
            // font number 0. A space is written between the data and ^FS.
            string cmd = "^FO" + x + "," + y + "^A" + fontNumber + direction + "," + fontSize + "," + fontSize + value + " ^FS" + Environment.NewLine;
            cmbByteList.AddRange(Enc.GetBytes(cmd));
        } 
        /// <summary>
        /// 生成zpl格式竖排打印文本
        /// </summary>
        /// <param name="content">打印内容</param>
        /// <param name="fontSize">字体大小为像素</param>
        /// <param name="color">字体颜色</param>
        /// <param name="x">字体显示位X位置像素0 开始</param>
        /// <param name="y">字体显示位Y位置像素0 开始</param>
        /// <param name="angle">打印方向</param>
        /// <param name="fontName">字体名称</param>
        private void HCreateVerticalText(string content, int fontSize, Color color, int x, int y, int angle, bool isVar, string var, string fontName)
        {
            string direction = "N";
            switch (angle)
            {
                case 0:
                    direction = "N";
                    break;
                case 90:
                    direction = "R";
                    break;
                case 180:
                    direction = "I";
                    break;
                case 270:
                    direction = "B";
                    break;
            }

            // The same escape order as in HCreateText applies, underscore first, so added escapes
            // are not escaped again.
            if (content.Contains("_"))
            {
                content = content.Replace("_", "_5F");
            }
            if (content.Contains("~"))
            {
                content = content.Replace("~", "_7E");
            }

            if (content.Contains("^"))
            {
                content = content.Replace("^", "_5E");
            }
            if (content.Contains("\\"))
            {
                content = content.Replace("\\", "_5C");
            }
            if (content.Contains("/"))
            {
                content = content.Replace("/", "_2F");
            }
            if (content.Contains("?"))
            {
                content = content.Replace("?", "_3F");
            }

            string value = isVar ? "^FN" + var : "^FH^FD" + content;
            // 取得打印字体编号
            string fontNumber = CommonUtil.GetLocalFontNo(fontName);

            // ^FPV,0 stacks the characters vertically with no extra gap, and no space is written
            // before ^FS here.
            string cmd = "^FO" + x + "," + y + "^FPV,0^A" + fontNumber + direction + "," + fontSize + "," + fontSize + value + "^FS" + Environment.NewLine;
            cmbByteList.AddRange(Enc.GetBytes(cmd));
        } 
        /// <summary>
        /// 生成一维码/二维码zpl指令
        /// </summary>
        /// <param name="type">条码类型 具体参照ZPL编程手册</param>
        /// <param name="width">打印宽度</param>
        /// <param name="ratio">打印方向 0/90/180/270</param>
        /// <param name="height">打印高度</param>
        /// <param name="x">位置x起始点</param>
        /// <param name="y">位置y起始点</param>
        /// <param name="data">打印内容</param>
        /// <param name="blc">条码图层配置</param>
        private void HCreateBarcode(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc=null)
        {
            // For Rotat 90 or 270, barwidth takes the layer Height and the bar height takes the
            // width argument, since the symbol is turned on its side.
            double barwidth = blc.Width;
            if(blc.Rotat==90 || blc.Rotat == 270)
            {
                barwidth = blc.Height;
                height = width;
            }

            string direction = "N";
            // The module width is XDimension raised to at least 1. It is truncated to an int for
            // ^BY, e.g. 2.7 gives 2.
            float i_data = Math.Max(blc.XDimension, 1);
            int font_size = blc != null ? (int)blc.ContentFont.Size : 12;
            int text_height = font_size;
            // With visible text, a symbol at 90 or 270 degrees loses one font size of height and
            // moves right by the same amount to leave room for the text. At 180 degrees it moves
            // down by one font size.
            if (blc.IsShowText)
            {
                if (blc.Rotat == 90 || blc.Rotat == 270)
                {
                    height -= (blc != null ? (int)blc.ContentFont.Size : 12);
                    x += (blc != null ? (int)blc.ContentFont.Size : 12);
                }
                if (blc.Rotat == 180)
                {
                    y += (blc != null ? (int)blc.ContentFont.Size : 12);
                }
            }
            // A template field replaces ^FD and the data with ^FN and the variable number. Cases
            // that build their own data line ignore this choice.
            string dataSection = "^FD" + data;
            if (blc.IsVar)
            {
                dataSection = "^FN" + blc.Var;
            }
            // Ratio receives the layer's Rotat and is matched against 0, 90, 180 and 270. Any
            // other value stays N.
            switch (ratio)
            {
                case 0:
                    direction = "N";
                    break;
                case 90:
                    direction = "R";
                    break;
                case 180:
                    direction = "I";
                    break;
                case 270:
                    direction = "B";
                    break;
            }
            switch (type)
            {
                case 0:
                    string printHumanMean = "Y";
                    string printCheckDigit = "N";

                    if (blc != null)
                    {
                        // Hidden text sets the interpretation-line flag to N, and text placed
                        // above sets the next flag to Y. ^BE reads that flag as printing the line
                        // above the code, and the same pattern repeats in the linear cases below.
                        if (!blc.IsShowText)
                            printHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            printCheckDigit = "Y";
                    }
                    // Linear codes begin with ^FO and ^BY module,2.5, where 2.5 is the
                    // wide-to-narrow bar ratio.
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // The bar height loses eight modules before it is truncated into the command,
                    // e.g. height 100 with module 2 becomes 84.
                    height -= ((int)i_data * 8);
                    cmbByteList.AddRange(Enc.GetBytes("^BE" + direction + "," + (int)height + "," + printHumanMean + "," + printCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 1:
                    string cc_PrintHumanMean = "Y";
                    string cc_PrintCheckDigit = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            cc_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            cc_PrintCheckDigit = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    height -= ((int)i_data * 8);
                    cmbByteList.AddRange(Enc.GetBytes("^B8" + direction + "," + (int)height + "," + cc_PrintHumanMean + "," + cc_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 2:
                    string U_PrintHumanMean = "Y";
                    string U_PrintCheckDigit = "N";
                    string U_InterpretationLine = "Y";


                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            U_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            U_PrintCheckDigit = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    height -= ((int)i_data * 8);
                    cmbByteList.AddRange(Enc.GetBytes("^BU" + direction + "," + (int)height + "," + U_PrintHumanMean + "," + U_PrintCheckDigit + "," + U_InterpretationLine + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 3:
                    string E_PrintHumanMean = "Y";
                    string E_PrintCheckDigit = "N";
                    string E_InterpretationLine = "Y";


                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            E_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            E_PrintCheckDigit = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    height -= ((int)i_data * 8);
                    cmbByteList.AddRange(Enc.GetBytes("^B9" + direction + "," + (int)height + "," + E_PrintHumanMean + "," + E_PrintCheckDigit + "," + E_InterpretationLine + dataSection + "^FS" + Environment.NewLine));
                    break;

                // Types 7, 30, 33 and 86 share one ^BC command and keep the full bar height.
                case 7:
                case 30:
                case 33:
                case 86:

                    string cc39_PrintHumanMean = "Y";
                    string cc39_PrintCheckDigit = "N";
                    string cc39_PrintingCharacter = "D";
                    string cc39_PrintInterpretationLineAboveCode = "N";

                    if (!blc.IsShowText)
                        cc39_PrintHumanMean = "N";
                    if (blc.Position == TextPosition.Up)
                        cc39_PrintCheckDigit = "Y";
                    if (blc.ExtAttr[2] == 1)
                        cc39_PrintInterpretationLineAboveCode = "Y";

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BC" + direction + "," + (int)height + "," + cc39_PrintHumanMean + "," + cc39_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;

                // Type 9 writes ^BA with the text, Position and ExtAttr[2] flags in that order,
                // each Y or N.
                case 9:
                    string it25_PrintCheckDigit = "N";
                    string it25_PrintHumanMean = "Y";
                    string it25_PrintInterpretationLineAboveCode = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            it25_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            it25_PrintCheckDigit = "Y";
                        if (blc.ExtAttr[2] == 1)
                            it25_PrintInterpretationLineAboveCode = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BA" + direction + "," + (int)height + "," + it25_PrintHumanMean + "," + it25_PrintCheckDigit + "," + it25_PrintInterpretationLineAboveCode + dataSection + "^FS" + Environment.NewLine));
                    break;

                case 10:
                case 42:
                    string i25_PrintCheckDigit1 = "N";
                    string i25_PrintHumanMean1 = "Y";
                    string i25_PrintInterpretationLineAboveCode1 = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            i25_PrintHumanMean1 = "N";
                        if (blc.Position == TextPosition.Up)
                            i25_PrintCheckDigit1 = "Y";
                        if (blc.ExtAttr[2] == 1)
                            i25_PrintInterpretationLineAboveCode1 = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B2" + direction + "," + (int)height + "," + i25_PrintHumanMean1 + "," + i25_PrintCheckDigit1 + "," + i25_PrintInterpretationLineAboveCode1 + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 11:
                case 53:
                    string c_PrintHumanMean = "Y";
                    string c_PrintCheckDigit = "N";
                    string c_PrintingCharacter = "Y";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            c_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            c_PrintCheckDigit = "Y";
                        // For ^B3 the first value after the orientation comes from ExtAttr[2]: 0
                        // gives N and anything else gives Y.
                        if (blc.ExtAttr[2] == 0)
                            c_PrintingCharacter = "N";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B3" + direction + "," + c_PrintingCharacter + "," + (int)height + "," + c_PrintHumanMean + "," + c_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 12:
                    string p_PrintHumanMean = "Y";
                    string p_PrintCheckDigit = "N";
                    string p_PrintCheckDigit12 = "N";
                    string p_PrintInterpretationLineAboveCode = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            p_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            p_PrintCheckDigit = "Y";
                        if (blc.ExtAttr[2] == 1)
                            p_PrintCheckDigit12 = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // Type 12 adds a third flag from ExtAttr[2], so its ^BC line has five values
                    // after the orientation.
                    cmbByteList.AddRange(Enc.GetBytes("^BC" + direction + "," + (int)height + "," + p_PrintHumanMean + "," + p_PrintCheckDigit + "," + p_PrintCheckDigit12 + "," + p_PrintInterpretationLineAboveCode + dataSection + "^FS" + Environment.NewLine));
                    break;

                case 13:
                    string p13_PrintHumanMean = "Y";
                    string p13_PrintCheckDigit = "N";
                    string p13_PrintCheckDigit12 = "N";
                    string p13_PrintInterpretationLineAboveCode = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            p13_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            p13_PrintCheckDigit = "Y";
                        if (blc.ExtAttr[2] == 1)
                            p13_PrintCheckDigit12 = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BC" + direction + "," + (int)height + "," + p13_PrintHumanMean + "," + p13_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;

                case 14:
                    string p14_ExtensionMode = "N";
                    string p14_PrintHumanMean = "Y";
                    string p14_PrintCheckDigit = "N";
                    string p14_PrintInterpretationLineAboveCode = "N";

                    if (blc != null)
                    {
                        if (blc.ExtAttr[2] == 1)
                            p14_ExtensionMode = "Y";
                        if (!blc.IsShowText)
                            p14_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            p14_PrintCheckDigit = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BC" + direction + "," + (int)height + "," + p14_PrintHumanMean + "," + p14_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 16:
                case 22:
                case 23:
                case 69:
                case 74:
                case 76:
                case 78:
                case 84:
                case 87:
                    int ze = 1;
                    if (blc.ExtAttr[3] == 1)
                        ze = 2;

                    int zae = 0;
                    if (blc.CodeSize > 150)
                        zae = blc.CodeSize / 150;
                    // Error levels 0 to 3 map to L, M, Q and H. Other values keep L.
                    string zasd = "L";
                    switch (blc.ErrorLevel)
                    {
                        case 0:
                            zasd = "L";
                            break;
                        case 1:
                            zasd = "M";
                            break;
                        case 2:
                            zasd = "Q";
                            break;
                        case 3:
                            zasd = "H";
                            break;
                    }
                    // The mask value is ExtAttr[0], except that a value of 8 keeps the default 7.
                    int cize = 7;

                    if (blc.ExtAttr[0] != 8)
                        cize = blc.ExtAttr[0];

                    // Here the ^BY module is a third of the layout width, capped at 10, not the
                    // XDimension.
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + Math.Min((int)(blc.Width / 3), 10).ToString() + ",2.5" + Environment.NewLine));
                    // QR data is written with MM,N in front of the content. A variable field uses
                    // ^FN instead.
                    dataSection = "^FDMM,N" + data;
                    if (blc.IsVar)
                    {
                        dataSection = "^FN" + blc.Var;
                    }
                    // The size step follows data length: under 10 characters gives 1, under 25
                    // gives 2, under 50 gives 3, and anything longer gives 4.
                    int zzz = 1;
                    if (data.Length < 10)
                    {
                        zzz = 1;
                    }
                    else if (data.Length < 25)
                    {
                        zzz = 2;
                    }
                    else if (data.Length < 50)
                    {
                        zzz = 3;
                    }
                    else
                        zzz = 4;
                    // Magnification divides the box width in dots by 21 plus 8 per size step,
                    // truncates, and clamps to 1..10, e.g. width 20 at 8 dots with 30 characters
                    // gives 160 / 37 = 4.
                    double xys = blc.Width * printerDPIX / (21 + 8 * (zzz - 1));
                    xys = Math.Max(1, Math.Min(10, (int)xys));



                    // Type 22 writes ^BH with plain ^FD data and error levels 1 to 4 instead of
                    // letters.
                    if (type == 22)
                    {
                        dataSection = "^FD" + data;
                        if (blc.IsVar)
                        {
                            dataSection = "^FN" + blc.Var;
                        }
                        switch (blc.ErrorLevel)
                        {
                            case 0:
                                zasd = "1";
                                break;
                            case 1:
                                zasd = "2";
                                break;
                            case 2:
                                zasd = "3";
                                break;
                            case 3:
                                zasd = "4";
                                break;
                            default:
                                zasd = "1";
                                break;
                        }
                        cmbByteList.AddRange(Enc.GetBytes("^BH" + direction + "," + xys.ToString() + "," + zasd + dataSection + "^FS" + Environment.NewLine));
                    }
                    else
                    {
                        // The other types in this group write ^BQ with model 2, the computed
                        // magnification, the error letter and the mask value.
                        cmbByteList.AddRange(Enc.GetBytes("^BQ" + direction + "," + 2 + "," + xys.ToString() + "," + zasd + "," + cize.ToString() + dataSection + "^FS" + Environment.NewLine));
                    }


                    break;
                case 17:
                case 51:
                case 81:
                case 82:
                case 83:
                case 89:
                    // The ^B0 magnification is a third of barwidth, truncated and capped at 10,
                    // e.g. 24 gives 8. ECIMode 1 and ExtAttr[0] equal to 1 each switch their flag
                    // to Y.
                    int qr_height = Math.Min((int)(barwidth / 3), 10);
                    string pfwisp = "N";
                    if (blc.ECIMode == 1)
                        pfwisp = "Y";
                    int err_level = blc.ErrorLevel;
                    string msq_level = "N";
                    if (blc.ExtAttr[0] == 1)
                        msq_level = "Y";
                    int symbol_count = blc.ExtAttr[3];
                    int txt_p = 0;

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B0" + direction + "," + qr_height.ToString() + "," + pfwisp + "," + err_level.ToString() + "," + msq_level + "," + symbol_count.ToString() + "," + txt_p.ToString() + dataSection + "^FS" + Environment.NewLine));
                    break;

                case 18:
                    string v_PrintHumanMean = "Y";
                    string v_PrintCheckDigit = "N";
                    string v_PrintInterpretationLineAboveCode = "Y";
                    string v_Orientation = "A";
                    string v_VerticalCode = "A";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            v_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            v_PrintCheckDigit = "Y";
                        if (blc.ExtAttr[2] == 0)
                            v_PrintInterpretationLineAboveCode = "N";
                        // ExtAttr[3] and ExtAttr[4] values 0 to 3 map to A to D. Other values keep
                        // A.
                        switch (blc.ExtAttr[3])
                        {
                            case 0:
                                v_Orientation = "A";
                                break;
                            case 1:
                                v_Orientation = "B";
                                break;
                            case 2:
                                v_Orientation = "C";
                                break;
                            case 3:
                                v_Orientation = "D";
                                break;
                        }
                        switch (blc.ExtAttr[4])
                        {
                            case 0:
                                v_VerticalCode = "A";
                                break;
                            case 1:
                                v_VerticalCode = "B";
                                break;
                            case 2:
                                v_VerticalCode = "C";
                                break;
                            case 3:
                                v_VerticalCode = "D";
                                break;
                        }
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // ^BK takes the data without its first and last characters, e.g. A1234B gives
                    // 1234, and ignores the variable setting. Data shorter than two characters
                    // throws ArgumentOutOfRangeException.
                    cmbByteList.AddRange(Enc.GetBytes("^BK" + direction + ","
                        + v_PrintInterpretationLineAboveCode + ","
                        + height.ToString() + ","
                        + v_PrintHumanMean + ","
                        + v_PrintCheckDigit + ","
                        + v_Orientation + ","
                        + v_VerticalCode + "^FD" + data.Substring(1, data.Length - 2) + "^FS" + Environment.NewLine));

                    break;
                case 20:
                    int ax = 0;
                    int rs = 0;
                    int cc = 0;
                    int ab = 0;
                    // ExtAttr[1] values 1 to 5 give 50, 80, 100, 140 or 200. Any other value
                    // leaves 0.
                    switch (blc.ExtAttr[1])
                    {
                        case 1:
                            ax = 50;
                            break;
                        case 2:
                            ax = 80;
                            break;
                        case 3:
                            ax = 100;
                            break;
                        case 4:
                            ax = 140;
                            break;
                        case 5:
                            ax = 200;
                            break;
                    }
                    // ExtAttr[3] picks the two size values: 0 leaves both at 0, 1 to 20 and 31 to
                    // 34 give square sizes, 35 to 40 give rectangular ones, e.g. 37 gives cc 12
                    // and rs 26, and any other value gives 80 and 80.
                    switch (blc.ExtAttr[3])
                    {
                        case 0:
                            break;
                        case 1:
                            cc = 10;
                            rs = 10;
                            break;
                        case 2:
                            cc = 12;
                            rs = 12;
                            break;
                        case 3:
                            cc = 14;
                            rs = 14;
                            break;
                        case 4:
                            cc = 16;
                            rs = 16;
                            break;
                        case 5:
                            cc = 18;
                            rs = 18;
                            break;
                        case 6:
                            cc = 20;
                            rs = 20;
                            break;
                        case 7:
                            cc = 22;
                            rs = 22;
                            break;
                        case 8:
                            cc = 24;
                            rs = 24;
                            break;
                        case 9:
                            cc = 26;
                            rs = 26;
                            break;
                        case 10:
                            cc = 32;
                            rs = 32;
                            break;
                        case 11:
                            cc = 36;
                            rs = 36;
                            break;
                        case 12:
                            cc = 40;
                            rs = 40;
                            break;
                        case 13:
                            cc = 44;
                            rs = 44;
                            break;
                        case 14:
                            cc = 48;
                            rs = 48;
                            break;
                        case 15:
                            cc = 52;
                            rs = 52;
                            break;
                        case 16:
                            cc = 64;
                            rs = 64;
                            break;
                        case 17:
                            cc = 72;
                            rs = 72;
                            break;
                        case 18:
                            cc = 80;
                            rs = 80;
                            break;
                        case 19:
                            cc = 88;
                            rs = 88;
                            break;
                        case 20:
                            cc = 96;
                            rs = 96;
                            break;
                        case 31:
                            cc = 104;
                            rs = 104;
                            break;
                        case 32:
                            cc = 120;
                            rs = 120;
                            break;
                        case 33:
                            cc = 132;
                            rs = 132;
                            break;
                        case 34:
                            cc = 144;
                            rs = 144;
                            break;
                        case 35:
                            cc = 8;
                            rs = 18;
                            break;
                        case 36:
                            cc = 8;
                            rs = 32;
                            break;
                        case 37:
                            cc = 12;
                            rs = 26;
                            break;
                        case 38:
                            cc = 12;
                            rs = 36;
                            break;
                        case 39:
                            cc = 16;
                            rs = 36;
                            break;
                        case 40:
                            cc = 16;
                            rs = 48;
                            break;
                        default:
                            cc = 80;
                            rs = 80;
                            break;
                    }
                    // The sixth ^BX value is ExtAttr[2] plus one, e.g. 0 gives 1, and the last
                    // value is always 0.
                    int cv = blc.ExtAttr[2] + 1;
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BX" + direction +
                        "," + height.ToString() +
                        "," + ax.ToString() +
                        "," + rs.ToString() +
                        "," + cc.ToString() +
                        "," + cv.ToString() +
                        "," + ab.ToString() + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 21:
                case 71:
                    // The ^B7 row height is a quarter of the bar height, truncated, e.g. 100 gives
                    // 25. ErrorLevel, ExtAttr[0] and ExtAttr[1] fill the next three values in that
                    // order, and ExtAttr[3] equal to 1 gives Y in the last.
                    int Mh = (int)height / 4;
                    int ME = blc.ErrorLevel;
                    int MA = blc.ExtAttr[1];
                    int MT = blc.ExtAttr[0];
                    string MS = "N";
                    if (blc.ExtAttr[3] == 1)
                        MS = "Y";

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B7" + direction + "," + Mh.ToString() + "," + ME.ToString() + "," + MT.ToString() + "," + MA.ToString() + "," + MS + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 25:
                    string i2_1_FT = "B";
                    string i2_1_A = "";
                    switch (blc.ExtAttr[1])
                    {
                        case 0:
                            i2_1_A = "N";
                            break;
                        case 1:
                            i2_1_A = "A";
                            break;
                        case 2:
                            i2_1_A = "B";
                            break;
                    }
                    string i2_1_RIC = "";
                    // An ExtAttr[0] of 6 writes A as the last ^B4 value. Any other value is
                    // written as its number.
                    if (blc.ExtAttr[0] == 6)
                    {
                        i2_1_RIC = "A";
                    }
                    else
                    {
                        i2_1_RIC = blc.ExtAttr[0].ToString();
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // Row height is the bar height halved, divided by the module width and rounded
                    // up, e.g. 61 with module 2 gives 15.25, written as 16.
                    cmbByteList.AddRange(Enc.GetBytes("^B4" + direction + "," + Math.Ceiling((double)(height / 2 / (int)i_data)) + "," + i2_1_FT + "," + i2_1_RIC + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 29:
                    int MQR_version = blc.ExtAttr[0];
                    int MQR_unitmutiplier = 1;
                    int MQR_mask = 1;
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // ^BD takes ExtAttr[0] followed by two fixed 1 values and has no orientation.
                    cmbByteList.AddRange(Enc.GetBytes("^BD" + MQR_version.ToString() + "," + MQR_unitmutiplier.ToString() + "," + MQR_mask.ToString() + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 34:
                    string cpd_PrintCheckDigit = "N";
                    string cpd_PrintHumanMean = "Y";
                    string cpd_PrintInterpretationLineAboveCode = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            cpd_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            cpd_PrintInterpretationLineAboveCode = "Y";
                        if (blc.ExtAttr[2] == 1)
                            cpd_PrintCheckDigit = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BP" + direction + "," + cpd_PrintCheckDigit + "," + (int)height + "," + cpd_PrintHumanMean + "," + cpd_PrintInterpretationLineAboveCode + "," + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 38:
                    string Pl_PrintCheckDigit = "Y";
                    string Pl_Height = "2";
                    string Pl_FontType = "F";

                    if (blc.ExtAttr[1] == 1)
                        Pl_PrintCheckDigit = "N";

                    if (blc.ExtAttr[2] != 0)
                    {
                        Pl_Height = blc.ExtAttr[2].ToString();
                    }

                    height -= ((int)i_data * 8);
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // The height loses eight modules and is halved as a float, so it can carry a
                    // fraction, e.g. 85 with module 2 gives 34.5. ExtAttr[1] equal to 1 gives N,
                    // and a nonzero ExtAttr[2] replaces the 2 written twice.
                    cmbByteList.AddRange(Enc.GetBytes("^BB" + direction + "," + (float)height / 2 + "," + Pl_PrintCheckDigit + "," + Pl_Height + "," + Pl_Height + "," + Pl_FontType + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 39:
                    string pcdd_PrintCheckDigit = "N";
                    string pcdd_PrintHumanMean = "Y";
                    string pcdd_PrintInterpretationLineAboveCode = "N";
                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            pcdd_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            pcdd_PrintInterpretationLineAboveCode = "Y";
                        if (blc.ExtAttr[2] == 1)
                            pcdd_PrintCheckDigit = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B1" + direction + "," + pcdd_PrintCheckDigit + "," + (int)height + "," + pcdd_PrintHumanMean + "," + pcdd_PrintInterpretationLineAboveCode + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 44:
                    string J_PrintHumanMean = "Y";
                    string J_PrintCheckDigit = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            J_PrintHumanMean = "N";
                        if (blc.Position == TextPosition.Up)
                            J_PrintCheckDigit = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BJ" + direction + "," + (int)height + "," + J_PrintHumanMean + "," + J_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));

                    break;
                case 45:
                    string L_PrintCheckDigit = "N";

                    if (blc != null)
                    {
                        if (blc.Position == TextPosition.Up)
                            L_PrintCheckDigit = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BL" + direction + "," + (int)height + "," + L_PrintCheckDigit + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 47:
                case 48:
                case 49:
                case 50:
                    string pz_PrintInterpretationLineAboveCode = "Y";
                    string p_PrintHumanMean1 = "N";
                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            pz_PrintInterpretationLineAboveCode = "N";
                        if (blc.Position == TextPosition.Up)
                            p_PrintHumanMean1 = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BZ" + direction + "," + (int)height + "," + pz_PrintInterpretationLineAboveCode + "," + p_PrintHumanMean1 + ",0" + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 68:
                    // The ^BF row height is a sixth of the bar height, truncated, e.g. 100 gives
                    // 16. ExtAttr[4] is the next value.
                    int RSS14_Rh64 = (int)height / 6;
                    int RSS14_n = blc.ExtAttr[4];
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BF" + direction + "," + RSS14_Rh64.ToString() + "," + RSS14_n.ToString() + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 70:
                    string de_PrintInterpretationLineAboveCode = "Y";
                    string de_PrintHumanMean1 = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            de_PrintInterpretationLineAboveCode = "N";
                        if (blc.Position == TextPosition.Up)
                            de_PrintHumanMean1 = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BM" + direction + ",B,"  + (int)height + "," + de_PrintInterpretationLineAboveCode + "," + de_PrintHumanMean1 + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 72:
                    string fg_PrintInterpretationLineAboveCode = "Y";
                    string fg_PrintHumanMean1 = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            fg_PrintInterpretationLineAboveCode = "N";
                        if (blc.Position == TextPosition.Up)
                            fg_PrintHumanMean1 = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B5" + direction + "," + (int)height + "," + fg_PrintInterpretationLineAboveCode + "," + fg_PrintHumanMean1 + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 73:
                    string fh_PrintInterpretationLineAboveCode = "Y";
                    string fh_PrintHumanMean1 = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            fh_PrintInterpretationLineAboveCode = "N";
                        if (blc.Position == TextPosition.Up)
                            fh_PrintHumanMean1 = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BZ" + direction + "," + (int)height + "," + fh_PrintInterpretationLineAboveCode + "," + fh_PrintHumanMean1 + ",0" + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 75:
                    string fk_PrintInterpretationLineAboveCode = "Y";
                    string fk_PrintHumanMean1 = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            fk_PrintInterpretationLineAboveCode = "N";
                        if (blc.Position == TextPosition.Up)
                            fk_PrintHumanMean1 = "Y";
                    }

                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^B1" + direction + "," + (int)height + "," + fk_PrintInterpretationLineAboveCode + "," + fk_PrintHumanMean1 + ",3" + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 77:
                    string fm_PrintInterpretationLineAboveCode = "Y";
                    string fm_PrintHumanMean1 = "N";

                    if (blc != null)
                    {
                        if (!blc.IsShowText)
                            fm_PrintInterpretationLineAboveCode = "N";
                        if (blc.Position == TextPosition.Up)
                            fm_PrintHumanMean1 = "Y";
                    }
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BZ" + direction + "," + (int)height + "," + fm_PrintInterpretationLineAboveCode + "," + fm_PrintHumanMean1 + ",3" + dataSection + "^FS" + Environment.NewLine));
                    break;
                case 80:
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data).ToString() + ",2.5" + Environment.NewLine));
                    // Type 80 writes ^BC with the >; code in front of the raw data and fixed flags
                    // Y,N,N,N, and ignores the variable setting.
                    cmbByteList.AddRange(Enc.GetBytes("^BC" + direction + "," + (int)height + ",Y,N,N,N^FD>;" + data + "^FS" + Environment.NewLine));
                    break;

                case 88:
                    // Type 88 writes ^FO on its own line and no ^BY.
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + Environment.NewLine));


                    int qrzze1 = 1;
                    if (data.Length < 10)
                    {
                        qrzze1 = 1;
                    }
                    else if (data.Length < 25)
                    {
                        qrzze1 = 2;
                    }
                    else if (data.Length < 50)
                    {
                        qrzze1 = 3;
                    }
                    else
                        qrzze1 = 4;
                    // The size step is taken as above, but the divisor is 10 plus 4 per step and
                    // the result is rounded before clamping, e.g. width 20 at 8 dots with 12
                    // characters gives 160 / 14 ≈ 11.4, rounded to 11 and clamped to 10.
                    double xy = blc.Width * printerDPIX / (10 + 4 * (qrzze1 - 1));
                    xy = Math.Max(1, Math.Min(10, (int)Math.Round(xy)));
                    // ^BX takes the clamped size and a fixed 200. The data goes on its own ^FD
                    // line with no variable support.
                    cmbByteList.AddRange(Enc.GetBytes("^BX" + direction + "," + xy.ToString() + "," + 200 + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^FD" + data + "^FS" + Environment.NewLine));
                    break;
                case 90:
                    // Types 90 and 91 halve the truncated module width for ^BY, so a module of 1
                    // gives 0. They write ^BS with fixed Y,N flags and the raw data.
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data / 2).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BS" + direction + "," + (int)height + ",Y,N" + "^FD" + data + "^FS" + Environment.NewLine));
                    break;

                case 91:
                    cmbByteList.AddRange(Enc.GetBytes("^FO" + x.ToString() + "," + y.ToString() + "^BY" + ((int)i_data / 2).ToString() + ",2.5" + Environment.NewLine));
                    cmbByteList.AddRange(Enc.GetBytes("^BS" + direction + "," + (int)height + ",Y,N" + "^FD" + data + "^FS" + Environment.NewLine));
                    break;
            }
        }
        /// <summary>
        /// Writes one ^A0 text field with ^SF, so the printer counts the serial forward on each
        /// label. The style sets how many positions count and in which base, and the prefix and
        /// suffix stay fixed.
        /// </summary>
        private void HCreateSerialText(string prefix, string suffix, string start, int increment, int x, int y, int angle, int length = 8, int fontSize = 8, int snstyle = 1)
        {
            string direction = "N";
            switch (angle)
            {
                case 90:
                    direction = "R";
                    break;
                case 180:
                    direction = "I";
                    break;
                case 270:
                    direction = "B";
                    break;
            }
            string yes = "Y";
            if (length == 8 && string.IsNullOrEmpty(prefix))
            {
                yes = "N";
            }
            // Styles not listed keep the caller's length and the mask ddd.
            string fix = "ddd";

            switch (snstyle)
            {
                //数字
                case (int)SNStyle.NumericalValue:
                case (int)SNStyle.PreciseNumericalValue:
                case (int)SNStyle.HandleNumericalValue:
                case (int)SNStyle.EnglishMonth:
                    length = 3;
                    fix = "DDD";
                    break;
                case (int)SNStyle.KBaseNumericalValue:
                case (int)SNStyle.KBaseNumericalValue2:
                    length = 4;
                    fix = "DDDD";
                    break;
                //小写字母
                case (int)SNStyle.AlphabetLowercase:
                    length = 1;
                    fix = "a";
                    break;
                //大写字母
                case (int)SNStyle.AlphabetUppercase:
                    length = 1;
                    fix = "A";
                    break;
                case (int)SNStyle.OctalSequence:
                    length = 3;
                    fix = "OOO";
                    break;
                case (int)SNStyle.OctalSequence2:
                    length = 2;
                    fix = "OO";
                    break;
                case (int)SNStyle.HexSequence:
                    // HexSequence adds 0X to the end of the prefix, so it prints before the
                    // counter and its two characters are masked as fixed.
                    prefix += "0X";//16进制需要加前导0X
                    length = 2;
                    fix = "HH";
                    break;
                case (int)SNStyle.HexSequence2:
                    length = 2;
                    fix = "HH";
                    break;
                default:
                    break;
            }


            // The start value is padded with zeros to the style length but never cut, e.g. start 7
            // with length 3 gives 007, while 12345 stays as it is.
            string start_l = start.ToString().PadLeft(length, '0');
            string value = prefix + start_l + suffix;
            string repl = "";
            // One % for each prefix and suffix character keeps those positions fixed in both the
            // mask and the increment string.
            repl = repl.PadLeft(prefix.Length, '%');
            string repls = "";
            repls = repls.PadLeft(suffix.Length, '%');
            // E.g. prefix SN, start 7, suffix -A, a three-digit numeric style and increment 1 give
            // ^FDSN007-A^SF%%DDD%%,%%1%%.
            string cmd = "^FO" + x.ToString() + "," + y.ToString() + "^A0" + direction + "," + fontSize.ToString() + "," + fontSize.ToString() + "^FD" + value + "^SF"
                + repl + fix + repls
                + "," + repl + increment + repls+ "^FS"
                + Environment.NewLine;
            cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(cmd));
        }

        /// <summary>
        /// Writes a text field whose data is a printer-clock pattern. ^FC% makes % the clock
        /// marker, so codes such as %Y and %m are filled from the printer clock when the label
        /// prints.
        /// </summary>
        private void HCreateDatetimeText(string dateFormat, string timeFormat, string splitChar, int fontSize, Color color, int x, int y, int angle, string fontName)
        {
            string direction = "N";
            switch (angle)
            {
                case 90:
                    direction = "R";
                    break;
                case 180:
                    direction = "I";
                    break;
                case 270:
                    direction = "B";
                    break;
            }
            // Unrecognised date formats and the literal 无 keep this default year/month/day
            // pattern.
            string df = "%y/%m/%d";
            switch (dateFormat)
            {
                case "y4m2d2":
                    // E.g. y4m2d2 with separator - gives %Y-%m-%d.
                    df = string.Format("%Y{0}%m{0}%d", splitChar);
                    break;
                case "y2m2d2":
                    df = string.Format("%y{0}%m{0}%d", splitChar);
                    break;
                case "m1d1y2":
                    df = string.Format("%m{0}%d{0}%y", splitChar);
                    break;
                case "m2d2y2":
                    df = string.Format("%m{0}%d{0}%y", splitChar);
                    break;
                case "m3d1y4":
                    // With no separator, m3d1y4 writes %m.%d,%Y. With one, e.g. a space, the
                    // separator goes after the dot and between the other parts.
                    df = splitChar.Equals("") ? "%m.%d,%Y" : string.Format("%m.{0}%d{0}%Y", splitChar);
                    break;
                case "m4d2y4":
                    df = splitChar.Equals("") ? "%m%d,%Y" : string.Format("%m{0}%d{0}%Y", splitChar);
                    break;
                case "d2m4y2":
                    // The pattern puts a backslash and an apostrophe before the two-digit year.
                    df = string.Format("%d{0}%m{0}\\'%y", splitChar);
                    break;
                case "d2m3y2":
                    df = string.Format("%d{0}%m.{0}\\'%y", splitChar);
                    break;
                case "h2m2 n1":
                    // The 12-hour hour and the AM/PM marker are joined by the separator and a
                    // space.
                    df = string.Format("%I{0}%M %p", splitChar);
                    break;
                case "H2m2":
                    df = string.Format("%H{0}%M", splitChar);
                    break;
                case "无":

                    break;
                case "yyyy年MM月dd日":
                    // The fixed patterns from here on ignore the separator.
                    df = string.Format("%Y年%m月%d日");
                    break;
                case "yyyy年MM月":
                    df = string.Format("%Y年%m月");
                    break;
                case "MM月dd日":
                    df = string.Format("%m月%d日");
                    break;
                case "yyyy-MM-dd":
                    df = string.Format("%Y-%m-%d");
                    break;
                case "yyyy-MM":
                    df = string.Format("%Y-%m");
                    break;
                case "MM-dd":
                    df = string.Format("%m-%d");
                    break;
                case "yyyy/MM/dd":
                    df = string.Format("%Y/%m/%d");
                    break;
                case "yyyy/MM":
                    df = string.Format("%Y/%m");
                    break;
                case "MM/dd":
                    df = string.Format("%m/%d");
                    break;
                case "MM-dd-yyyy":
                    df = string.Format("%m-%d-%Y");
                    break;
                case "dd-MM-yyyy":
                    df = string.Format("%d-%m-%Y");
                    break;
            }
            // A recognised time format replaces the whole pattern instead of adding to it, so the
            // date is dropped. Other time values leave the date pattern unchanged.
            if (timeFormat != "无")
            {
                switch (timeFormat)
                {
                    case "HH:mm:ss":
                        df = string.Format("%H:%M:%S");
                        break;
                    case "HH:mm":
                        df = string.Format("%H:%M");
                        break;
                    case "mm:ss":
                        df = string.Format("%M:%S");
                        break;
                }
            }
            // Font 0 is used whatever font name is given, with fontSize as both height and width.
            string cmd = "^FO" + x.ToString() + "," + y.ToString() + "^A0" + direction + "," + fontSize.ToString() + "," + fontSize.ToString() + "^FC%^FD" + df + "^FS"
                + Environment.NewLine;
            cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes(cmd));
        }
        /// <summary>
        /// 打印反色区域
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="isVertical"></param>
        private void HCreateReverse(int x, int y, int width, int height, bool isVertical = false)
        {
            // Turns reverse printing on for one filled box, so what was printed under it is
            // inverted, then turns it off again.
            Encoding encoding = Enc;
            cmbByteList.AddRange(encoding.GetBytes("^LRY" + Environment.NewLine));
            int bgHeight = 0;
            // Horizontally the box gets height 0 and a border as thick as its height, which fills
            // it, e.g. 100 by 40 at 10,20 gives ^FO10,20^GB100,0,40^FS. Vertically the height
            // becomes the box height and the width becomes the thickness, e.g. 40 by 100 gives
            // ^GB40,100,40.
            if (isVertical)
            {
                bgHeight = height;
                height = width;
            }
            cmbByteList.AddRange(encoding.GetBytes($"^FO{x},{y}^GB{width},{bgHeight},{height}^FS{Environment.NewLine}"));
            cmbByteList.AddRange(encoding.GetBytes("^LRN" + Environment.NewLine));
        }
        /// <summary>
        /// 打印直线
        /// </summary>
        /// <param name="start_x">开始位置X</param>
        /// <param name="start_y">开始位置Y</param>
        /// <param name="end_x">结束位置X</param>
        /// <param name="end_y">结束位置Y</param>
        /// <param name="linewidth">直线宽度</param>
        /// <param name="color">颜色</param>
        private void HCreateLine(int start_x, int start_y, int end_x, int end_y, float linewidth, Color color)
        {
            // Straight lines become ^GB boxes with one side 0 and the line width as thickness.
            // Diagonal lines become ^GD inside their bounding box.
            int width = 0;
            int height = 0;
            if (start_x == end_x)
                height = Math.Abs(end_y - start_y);
            if (start_y == end_y)
                width = Math.Abs(end_x - start_x);
            // Only a colour equal to Color.White gives W. All others give B.
            string c_color = color == Color.White ? "W" : "B";
            Encoding enc = Encoding.GetEncoding(printSettingConfig.EnCode);
            if (start_x != end_x && start_y != end_y)//斜线
            {
                height = Math.Abs(end_y - start_y);
                width = Math.Abs(end_x - start_x);
                // The origin is the top-left corner of the bounding box, whichever end the line
                // was drawn from.
                int t_start_x = Math.Min(start_x, end_x);
                int t_start_y = Math.Min(start_y, end_y);
                string t_diagonal = "L";

                // ^GD with R draws a line rising to the right, starting from the top-left corner
                // of its bounding box. L draws a line falling to the right, also starting from the
                // top-left corner of its bounding box.
                if (!((start_x < end_x && start_y < end_y) || (start_x > end_x && start_y > end_y)))
                {
                    t_start_x = Math.Min(start_x, end_x);
                    t_start_y = Math.Min(start_y, end_y);
                    // A line where one coordinate rises while the other falls uses R, e.g. 10,50
                    // to 60,20 gives ^FO10,20^GD50,30,{width},B,R^FS.
                    t_diagonal = "R";

                }
                cmbByteList.AddRange(enc.GetBytes($"^FO{t_start_x},{t_start_y}^GD{width},{height},{linewidth},{c_color},{t_diagonal}^FS{Environment.NewLine}"));

            }
            else
            {
                // A line whose two ends are equal gives a 0 by 0 box with the line width as
                // thickness.
                cmbByteList.AddRange(enc.GetBytes($"^FO{start_x},{start_y}^GB{width},{height},{linewidth},{c_color},0^FS{Environment.NewLine}"));
            }
        }
        /// <summary>
        /// 打印圆角矩形
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="r"></param>
        /// <param name="lineWidth"></param>
        /// <param name="color"></param>
        private void HCreaterRoundRectangle(int x, int y, int width, int height, float r, float lineWidth, Color color)
        {
            string c_color = color == Color.White ? "W" : "B";
            Encoding enc = Encoding.GetEncoding(printSettingConfig.EnCode);
            // The radius is written into the ^GB rounding slot as passed.
            cmbByteList.AddRange(enc.GetBytes($"^FO{x},{y}^GB{width},{height},{lineWidth},{c_color},{r}^FS{Environment.NewLine}"));
        }
        /// <summary>
        /// 打印矩形(实心用到了)
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="lineWidth"></param>
        /// <param name="color"></param>
        private void HCreaterRectangle(int x, int y, int width, int height, int lineWidth, Color color)
        {
            string c_color = color == Color.White ? "W" : "B";
            Encoding enc = Encoding.GetEncoding(printSettingConfig.EnCode);
            cmbByteList.AddRange(enc.GetBytes($"^FO{x},{y}^GB{width},{height},{lineWidth},{c_color},0^FS{Environment.NewLine}"));
        }
        /// <summary>
        /// 打印圆形
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="r"></param>
        /// <param name="lineWidth"></param>
        /// <param name="color"></param>
        private void HCreaterCircular(int x, int y, float r, float lineWidth, Color color)
        {
            // A thickness of zero or less is raised to 1, so a zero LineWidth still prints an
            // outline.
            if (lineWidth <= 0)
                lineWidth = 1;
            string c_color = color == Color.White ? "W" : "B";
            Encoding enc = Encoding.GetEncoding(printSettingConfig.EnCode);
            // The r argument is written as the ^GC diameter. HandleEllipseLayer passes the
            // converted width.
            cmbByteList.AddRange(enc.GetBytes($"^FO{x},{y}^GC{r},{lineWidth},{c_color}^FS{Environment.NewLine}"));
        }
        /// <summary>
        /// 打印椭圆
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="lineWidth"></param>
        /// <param name="color"></param>
        private void HCreaterEllipse(int x, int y, int width, int height, int lineWidth, Color color)
        {
            if (lineWidth <= 0)
                lineWidth = 1;
            string c_color = color == Color.White ? "W" : "B";
            Encoding enc = Encoding.GetEncoding(printSettingConfig.EnCode);
            cmbByteList.AddRange(enc.GetBytes($"^FO{x},{y}^GE{width},{height},{lineWidth},{c_color}^FS{Environment.NewLine}"));
        }
        /// <summary>
        /// 打印图片
        /// </summary>
        /// <param name="bp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        private void HCreaterImage(Bitmap bp, int x, int y, int width, int height)
        {
            // With threshold 140, pixels whose grey value is 140 or less print black, and lighter
            // greys drop out.
            string z64 = CreateZ64GFA(bp, 140, false);
            cmbByteList.AddRange(Encoding.GetEncoding(printSettingConfig.EnCode).GetBytes($"^FO{x},{y}{z64}{Environment.NewLine}"));
        }
        /// <summary>
        /// 将位图转为 ^GFA 1bpp 位图并使用 Z64（zlib + Base64）压缩，生成完整的 ZPL 指令。
        /// </summary>
        /// <param name="src">原始位图（内部自动转成 1bpp）</param>
        /// <param name="threshold">灰度阈值（0~255），不大于阈值的像素记为黑色（打印出墨）。</param>
        /// <param name="invert">是否反色：默认 false 表示阈值以下为黑。</param>
        /// <returns>形如 "^GFA,totalB,totalB,bytesPerRow,:Z64:base64:crc" 的 ZPL 指令片段。</returns>
        private string CreateZ64GFA(Bitmap src, byte threshold = 128, bool invert = false)
        {
            if (src == null) throw new ArgumentNullException(nameof(src));

            int w = src.Width;
            int h = src.Height;
            // Each row is padded to whole bytes, e.g. a 10-pixel row takes 2 bytes with 6 padding
            // bits.
            int bytesPerRow = (w + 7) / 8;
            long totalLong = (long)bytesPerRow * h;
            // More than int.MaxValue bytes cannot fit in one array, so the method throws instead.
            if (totalLong > int.MaxValue)
                throw new InvalidOperationException($"图片过大：1bpp 数据 {totalLong} 字节超出单数组上限（{w}x{h}）。");
            int totalB = (int)totalLong;

            byte[] uncompressed = new byte[totalB]; // 初始化为 0 = 白

            // 按需分段处理，避免一次性 Clone 整张大图
            const int maxChunkBytes = 8 * 1024 * 1024; // 约 8 MiB 分块上限
            // Chunk height is 8 MiB divided by three bytes per pixel of width, at least one row
            // and at most the image height, e.g. an image 1000 pixels wide gives 2796 rows per
            // chunk.
            int rowsPerChunk = Math.Max(1, maxChunkBytes / Math.Max(1, w * 3));
            rowsPerChunk = Math.Min(rowsPerChunk, h);

            for (int chunkY = 0; chunkY < h; chunkY += rowsPerChunk)
            {
                int chunkH = Math.Min(rowsPerChunk, h - chunkY);
                // Each chunk is cloned as 24-bit RGB, so every pixel is three bytes whatever the
                // source format.
                using (Bitmap chunk = src.Clone(new Rectangle(0, chunkY, w, chunkH), PixelFormat.Format24bppRgb))
                {
                    BitmapData bd = chunk.LockBits(new Rectangle(0, 0, w, chunkH), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    try
                    {
                        int stride = bd.Stride;
                        byte[] buf = new byte[stride * chunkH];
                        // Rows are copied together with their stride padding, and rowOffset steps
                        // by the stride so the padding is skipped.
                        Marshal.Copy(bd.Scan0, buf, 0, buf.Length);

                        for (int y = 0; y < chunkH; y++)
                        {
                            int rowOffset = y * stride;
                            int dstBase = (chunkY + y) * bytesPerRow;
                            byte cur = 0;
                            int bitPos = 7;
                            for (int x = 0; x < w; x++)
                            {
                                int p = rowOffset + x * 3;
                                // GDI+ stores 24-bit pixels as blue, green, red, so p + 2 is red.
                                // The weights 0.299, 0.587 and 0.114 give luminance, e.g. pure red
                                // gives 76.
                                int gray = (int)(0.299 * buf[p + 2] + 0.587 * buf[p + 1] + 0.114 * buf[p]);
                                // With invert off, grey at or below the threshold sets a bit. Bits
                                // fill from the most significant end, so the leftmost pixel of
                                // each byte is bit 7.
                                bool isBlack = invert ? gray > threshold : gray <= threshold;
                                if (isBlack) cur |= (byte)(1 << bitPos);
                                // After eight pixels the byte is stored and a new one starts.
                                if (--bitPos < 0)
                                {
                                    uncompressed[dstBase++] = cur;
                                    cur = 0;
                                    bitPos = 7;
                                }
                            }
                            // 补齐该行剩余位（未满 8 位则写入末尾字节）
                            if (bitPos != 7 && dstBase < uncompressed.Length)
                                uncompressed[dstBase] = cur;
                        }
                    }
                    finally
                    {
                        // UnlockBits runs even if copying throws, so the chunk can still be
                        // disposed.
                        chunk.UnlockBits(bd);
                    }
                }
            }

            // zlib 封装：2 字节头 + raw deflate + Adler32
            byte[] compressed;
            using (var ms = new MemoryStream())
            {
                // DeflateStream writes raw deflate data only, so the zlib header and the Adler-32
                // trailer are written around it by hand.
                ms.WriteByte(0x78);
                ms.WriteByte(0x9c); // zlib 描述符（默认压缩级别）
                // leaveOpen true keeps ms usable after the deflate stream is disposed. Disposing
                // it flushes the last block before the checksum is written.
                using (var def = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Compress, true))
                {
                    def.Write(uncompressed, 0, uncompressed.Length);
                }
                // The Adler-32 of the uncompressed bytes is appended most significant byte first.
                uint adler = Adler32(uncompressed);
                ms.WriteByte((byte)((adler >> 24) & 0xff));
                ms.WriteByte((byte)((adler >> 16) & 0xff));
                ms.WriteByte((byte)((adler >> 8) & 0xff));
                ms.WriteByte((byte)(adler & 0xff));
                compressed = ms.ToArray();
            }

            // Base64 of the whole zlib stream is the Z64 payload.
            string z64 = Convert.ToBase64String(compressed);
            // Z64 行尾校验：CRC-16-CCITT (poly 0x1021, init 0)，覆盖整个 Base64 串。
            string crc16 = ComputeCrc16Ccitt(Encoding.ASCII.GetBytes(z64)).ToString("X4");
            // Both total-byte fields carry the uncompressed size, e.g. a 10×3 image gives
            // ^GFA,6,6,2,:Z64:…:{crc}.
            return $"^GFA,{totalB},{totalB},{bytesPerRow},:Z64:{z64}:{crc16}";
        }

        /// <summary>Adler32 校验值（RFC 1950），实现 zlib 压缩校验。</summary>
        private uint Adler32(byte[] data)
        {
            // a starts at 1 and b at 0, and both wrap at 65521. E.g. the bytes 1 and 2 give a = 4
            // and b = 6, returned as 0x00060004.
            uint a = 1, b = 0;
            foreach (byte t in data)
            {
                a = (a + t) % 65521;
                b = (b + a) % 65521;
            }
            return (b << 16) | a;
        }

        /// <summary>CRC-16-CCITT 校验（poly=0x1021 init=0），Z64 数据用。</summary>
        private ushort ComputeCrc16Ccitt(byte[] data)
        {
            // Each byte is XORed into the high half and shifted out bit by bit against polynomial
            // 0x1021. E.g. the single byte 0x01 gives 0x1021, written as 1021 by the X4 format.
            ushort crc = 0x0000;
            foreach (byte t in data)
            {
                crc ^= (ushort)(t << 8);
                for (int i = 0; i < 8; i++)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (ushort)((crc << 1) ^ 0x1021);
                    else
                        crc = (ushort)(crc << 1);
                }
            }
            return crc;
        }
    }
}
