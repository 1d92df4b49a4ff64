/*
 * Turns a label layout held in a PrintConfig into an ESC/POS-style command stream, and writes
 * every command twice in step: once as a readable transcript in cmds, one mnemonic per
 * CRLF-terminated line, and once as raw bytes in cmdArray. At the end HCreate2ESC renders those
 * bytes as one hex string in hexCmds. The page-mode builder places each layer with absolute GS $
 * and ESC $ positions. The standard builder groups layers into rows by Y, sorts the rows and
 * advances the paper with relative ESC J feeds. Both builders first run a setup method that fills
 * printerDPIX and printerDPIY from printSettingConfig, and every later coordinate goes through
 * HCreateDPIChange with those values, so setup must come first. Nothing in this class empties the
 * two buffers, so successive builds append to the same stream.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using Vellevia.LibCore;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 类名：PrintDriver_ESC
    /// 类说明：ESC 基本打印命令规则
    /// </summary>
    public class PrintDriver_ESC : PrintDriver
    {
        /// <summary>
        /// Set by both builders from the config's page size, rounded up to a whole unit (50.2
        /// becomes 51) and then converted to dots with PagerSetting.MillimeterToPixel.
        /// </summary>
        public float pageWidth;
        public float pageHeight;

        /// <summary>
        /// Must be assigned before any build, because HCreateSetup and HCreateSetupPagerModel read
        /// its DPI to set printerDPIX and printerDPIY; a null value makes them throw a
        /// NullReferenceException.
        /// </summary>
        public PrintConfig printSettingConfig = null;

        #region 全局变量
        /// <summary>
        /// Single-byte ASCII control codes; ESC, FS and GS open the three command families emitted
        /// below, and LF ends each bit-image band and precedes each cut.
        /// </summary>
        public const byte ESC = 0x1b;
        public const byte FS = 0x1c;
        public const byte GS = 0x1d;
        public const byte DLE = 0x10;
        public const byte EOT = 0x04;
        public const byte ENQ = 0x05;
        public const byte SP = 0x20;
        public const byte HT = 0x09;
        public const byte LF = 0x0a;
        public const byte CR = 0x0d;
        public const byte FF = 0x0c;
        public const byte CAN = 0x18;
        /// <summary>
        /// ASCII punctuation used as the second byte of a command: ExclamationMark 33 for GS !,
        /// DollarMark 36 for ESC $ and GS $, and AndMark 38 for FS &amp;.
        /// </summary>
        public const byte ExclamationMark = 33;
        public const byte DollarMark = 36;
        public const byte PercentMark = 37;
        public const byte AndMark = 38;
        public const byte AsteriskMark = 38;

        public List<byte> cmbByteList = new List<byte>();

        //当前打印机的X轴打印分辨率
        public int printerDPIX;

        //当前打印机的Y轴打印分辨率
        public int printerDPIY;

        /// <summary>
        /// Text transcript of the stream; each emitted command appends its mnemonic here as well as
        /// its bytes to cmdArray. HCreatePrint returns or writes this string, so any new command
        /// must update both.
        /// </summary>
        private string cmds = "";
        /// <summary>
        /// One row of the standard builder: every layer whose Y truncates to the same integer.
        /// moveLen is the distance from the previous row's y (or from 0 for the first row), still
        /// in layout units until HCreateDPIChange converts it.
        /// </summary>
        public class Elements
        {
            public int y { get; set; }
            public int moveLen { get; set; }
            public List<object> objList { get; set; }
        }
        #endregion
        #region 打印实现
        /// <summary>
        /// 文本
        /// </summary>
        /// <param name="tlc"></param>
        public void HCreateText(TextLayerConfig tlc)
        {
           
        }

        /// <summary>
        /// 条码
        /// </summary>
        /// <param name="blc"></param>
        public void HCreateBarcode(BarCodeLayerConfig blc)
        {
            
        }

        /// <summary>
        /// 线
        /// </summary>
        /// <param name="llc"></param>
        public void HCreateLine(LineLayerConfig llc)
        {
        }

        /// <summary>
        /// 图片
        /// </summary>
        /// <param name="ilc"></param>
        public void HCreateImage(ImageLayerConfig ilc)
        {
        }

        /// <summary>
        /// 圆形
        /// </summary>
        /// <param name="elc"></param>
        public void HCreateCircular(EllipseLayerConfig elc)
        {
        }

        /// <summary>
        /// 菱形
        /// </summary>
        /// <param name="dlc"></param>
        public void HCreateDiamond(DiamondLayerConfig dlc)
        {
        }

        /// <summary>
        /// 椭圆
        /// </summary>
        /// <param name="elc"></param>
        public void HCreateEllipse(EllipseLayerConfig elc)
        {
        }

        /// <summary>
        /// 圆角矩形
        /// </summary>
        /// <param name="rrl"></param>
        public void HCreateRoundRectangle(RoundRectangleLayerConfig rrl)
        {
        }

        /// <summary>
        /// 三角形
        /// </summary>
        /// <param name="tl"></param>
        public void HCreateTriangle(TriangleLayerConfig tl)
        {
        }

        /// <summary>
        ///折线图
        /// </summary>
        /// <param name="pl"></param>
        public void HCreatePolyline(PolylineLayerConfig pl)
        {
        }

        /// <summary>
        /// 直角矩形
        /// </summary>
        /// <param name="rlc"></param>
        public void HCreateRectangle(RectangleLayerConfig rlc)
        {
        }
        #endregion   

        /// <summary>
        /// 生成HEX cmds
        /// </summary>
        /// <param name="cfg"></param>
        public void HCreate2ESC(PrintConfig cfg)
        {
            // protocol is a local set to 1, so this method always takes the page-mode path;
            // HCreate2ESCStanderd runs only if the value is changed to 0.
            int protocol = 1;
            if (protocol == 0)
            {
                HCreate2ESCStanderd(cfg);
            }
            else
            {
                HCreate2ESCPager(cfg);
            }
            // Copies the whole accumulated byte list into an array and renders it as uppercase hex
            // without separators: BitConverter gives "1B-40" for ESC @ and the Replace turns it
            // into "1B40". This runs even when a builder returned early, so hexCmds then reflects
            // only earlier builds.
            hexCmds = System.BitConverter.ToString(HCreateConverToByteArray(cmdArray)).Replace("-", string.Empty);
        }

        /// <summary>
        /// Emits the layout in paper order. It groups layers into rows by Y, sorts the rows top to
        /// bottom, turns absolute Y into feed distances between rows and writes each row left to
        /// right. Each element's writer feeds by the row distance with ESC J and then positions
        /// horizontally with ESC $.
        /// </summary>
        public void HCreate2ESCStanderd(PrintConfig cfg)
        {
            // With no config, no layer list or an empty list, nothing is emitted. The guard also
            // ensures at least one row exists, which the indexing of orderedEle[0] below relies
            // on.
            if (cfg == null || cfg.Layers == null || cfg.Layers.Count == 0)
                return;
            pageWidth = (int)Math.Ceiling(cfg.PageWidth);
            pageHeight = (int)Math.Ceiling(cfg.PageHeight);

            // The order matters: HCreateSetup sets printerDPIX and printerDPIY, and the two
            // MillimeterToPixel calls that follow need those values.
            HCreateClearBuffer();
            HCreateSetup();
            double devmm =Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIY, pageHeight);
            double printWidth =Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIX, pageWidth);

            // OffsetX is converted with printerDPIY. HCreateSetup sets both DPI fields from the
            // same config value, so the result equals a printerDPIX conversion. The offset is sent
            // with GS L and taken off the printable width.
            int moveExtree = HCreateDPIChange(printerDPIY, cfg.OffsetX);
            HCreateSetGap(moveExtree);

            // GS W receives the page width in dots minus the offset: for example a 384-dot page
            // with a 16-dot offset gives 368, sent as bytes 112 and 1.
            HCreateSetPageSize((float)printWidth - moveExtree, (float)devmm);
            List<Elements> eleList = new List<Elements>();

            // Layers are visited from the last to the first. Within a row they are appended in
            // that reverse order, which matters only when GetMinXObj meets equal X values.
            for (int i = cfg.Layers.Count - 1; i >= 0; i--)
            {
                string typeString = cfg.Layers[i].GetType().ToString();
                // Layers other than the four Y-aware types keep objectY -1. They all share one row
                // keyed at -1, which sorts ahead of rows with non-negative Y.
                int objectY = -1;
                // The match uses the simple class name after the last dot of the full type name,
                // so a subclass with a different name falls through every case.
                switch (typeString.Substring(typeString.LastIndexOf(".") + 1))
                {
                    case "BarCodeLayerConfig":
                        objectY = (int)((BarCodeLayerConfig)cfg.Layers[i]).Y;
                        break;
                    case "ImageLayerConfig":
                        objectY = (int)((ImageLayerConfig)cfg.Layers[i]).Y;
                        break;
                    case "LineLayerConfig":
                        objectY = (int)((LineLayerConfig)cfg.Layers[i]).Y;
                        break;
                    case "TextLayerConfig":
                        objectY = (int)((TextLayerConfig)cfg.Layers[i]).Y;
                        break;
                }
                bool breakMark = false;
                // Linear search for a row with exactly this integer Y. Truncation puts layers at
                // 10.2 and 10.9 into the same row 10.
                foreach (var item in eleList)
                {
                    if (item.y == objectY)
                    {
                        item.objList.Add(cfg.Layers[i]);
                        breakMark = true;
                        break;
                    }
                }
                // No existing row matched, so a new row is started with this layer as its first
                // member.
                if (!breakMark)
                {
                    Elements ele = new Elements();
                    ele.y = objectY;
                    ele.objList = new List<object> { };
                    ele.objList.Add(cfg.Layers[i]);
                    eleList.Add(ele);
                }
            }
            // Rows are sorted by Y and then turned into deltas. Rows at 5, 12 and 30 get moveLen
            // 5, 7 and 18, because each row is fed relative to the one before it.
            List<Elements> orderedEle = eleList.OrderBy(p => p.y).ToList();
            orderedEle[0].moveLen = orderedEle[0].y;
            for (int i = 1; i < orderedEle.Count; i++)
                orderedEle[i].moveLen = orderedEle[i].y - orderedEle[i - 1].y;

            // Holds the dot height set by the most recently written element, overwritten by each
            // case; the value left after the last element becomes the second parameter of the
            // final cut.
            int movedLength = 0;
            // Rows are consumed from the front. Within a row, the object with the smallest X is
            // taken and removed again and again, which gives left-to-right output.
            while (orderedEle.Count > 0)
            {
                Elements nowEle = orderedEle[0];
                int moveLen = nowEle.moveLen;
                while (nowEle.objList.Count > 0)
                {
                    int objIndex = GetMinXObj(nowEle.objList);
                    // GetMinXObj returns an index only for bar code, image, line and text layers,
                    // so only those four types are ever selected here. Once only other types
                    // remain, the break moves on to the next row.
                    if (objIndex == -1)
                        break;
                    object cmdObj = nowEle.objList[objIndex];
                    string typeString = cmdObj.GetType().ToString();
                    switch (typeString.Substring(typeString.LastIndexOf(".") + 1))
                    {
                        case "BarCodeLayerConfig":
                            BarCodeLayerConfig blc = (BarCodeLayerConfig)cmdObj;
                            int x = HCreateDPIChange(printerDPIX, blc.X);
                            // The bar code is placed at the row's feed distance, not at its own Y.
                            // HCreate1DBarcode and HCreate2DBarcode emit this value as an ESC J
                            // feed.
                            int y = HCreateDPIChange(printerDPIY, moveLen);
                            int height;
                            int width;
                            // Rotations 0 and 2 keep height along the paper feed axis, while 1 and
                            // 3 swap which DPI converts height and width. Both DPI fields hold the
                            // same value after setup, so the numbers match either way.
                            if (blc.Rotat == 0 || blc.Rotat == 2)
                            {
                                height = HCreateDPIChange(printerDPIY, (int)blc.Height);
                                width = HCreateDPIChange(printerDPIX, (int)blc.Width);
                            }
                            else
                            {
                                height = HCreateDPIChange(printerDPIX, (int)blc.Height);
                                width = HCreateDPIChange(printerDPIY, (int)blc.Width);
                            }
                            HCreateBarcode(blc.CodeType, (float)width, blc.Rotat, height, x, y, blc.Content, blc);
                            movedLength=height;
                            break;
                        case "DiamondLayerConfig":

                            DiamondLayerConfig dlc = (DiamondLayerConfig)cmdObj;

                            // Zero sizes are raised to 1 on the layer object itself, so the
                            // caller's configuration keeps the change after the build.
                            if (dlc.DiamondHeight == 0)
                                dlc.DiamondHeight = 1;
                            if (dlc.DiamondWidth == 0)
                                dlc.DiamondWidth = 1;
                            Pen diaMondLinePen = new Pen(dlc.ContentColor, dlc.LineWidth);
                            Point[] diaMondPonits = { new Point(0, dlc.DiamondHeight / 2),
                                                    new Point(dlc.DiamondWidth / 2, 0),
                                                    new Point(dlc.DiamondWidth, dlc.DiamondHeight / 2),
                                                    new Point(dlc.DiamondWidth / 2, dlc.DiamondHeight) };

                            HCreaterDiamond(HCreateDPIChange(printerDPIX, dlc.X), HCreateDPIChange(printerDPIY, dlc.Y),HCreateDPIChange(printerDPIX, dlc.DiamondWidth),HCreateDPIChange(printerDPIY, dlc.DiamondHeight),HCreateDPIChange(printerDPIX, dlc.LineWidth),dlc.ContentColor);
                            movedLength = HCreateDPIChange(printerDPIY, dlc.DiamondHeight);
                            break;
                        case "EllipseLayerConfig":
                            EllipseLayerConfig elc = (EllipseLayerConfig)cmdObj;
                            if (elc.EllipseWidth == 0)
                                elc.EllipseWidth = 1;
                            if (elc.EllipseHeight == 0)
                                elc.EllipseHeight = 1;
                            // A circle command is issued only when width equals height. For any
                            // shape of this type, movedLength is still set to twice the converted
                            // width.
                            if (elc.EllipseWidth == elc.EllipseHeight)
                                HCreaterCircular(HCreateDPIChange(printerDPIX, elc.X), HCreateDPIChange(printerDPIY, elc.Y), HCreateDPIChange(printerDPIX, elc.EllipseWidth), HCreateDPIChange(printerDPIX, elc.LineWidth) , elc.ContentColor);
                            movedLength = HCreateDPIChange(printerDPIX, elc.EllipseWidth) * 2;
                            break;
                        case "ImageLayerConfig":
                            ImageLayerConfig ilc = (ImageLayerConfig)cmdObj;
                            Image img = null;
                            // The resolved path is written back into ImageFilePath, so a second
                            // build of the same config passes the already resolved path into
                            // GetPubImg or GetImg.
                            if (ilc.IsFlag)
                                ilc.ImageFilePath = Vellevia.LibCore.PrintConfigDraw.GetPubImg(ilc.ImageFilePath);
                            else
                                ilc.ImageFilePath = Vellevia.LibCore.PrintConfigDraw.GetImg(ilc.ImageFilePath, ilc.IsVar);
                            // Rotat 1, 2 and 3 rotate the loaded image clockwise by 90, 180 and
                            // 270 degrees with no flip. Any other value leaves img null, and it is
                            // passed to ResizeImage as it is.
                            switch (ilc.Rotat)
                            {
                                case 0:
                                    img = Image.FromFile(ilc.ImageFilePath);
                                    break;
                                case 1:
                                    img = Image.FromFile(ilc.ImageFilePath); img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    break;
                                case 2:
                                    img = Image.FromFile(ilc.ImageFilePath); img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    break;
                                case 3:
                                    img = Image.FromFile(ilc.ImageFilePath); img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    break;
                            }
                            // The first resize uses the layer's own width and height truncated to
                            // int. HCreaterImage later resizes again to the converted dot size.
                            Image newImg = Vellevia.LibCore.CreateImage.ResizeImage(img, (int)ilc.Width, (int)ilc.Height);
                            int imageY = HCreateDPIChange(printerDPIY, moveLen);
                            if (newImg != null)
                            {
                                // The bitmap is thresholded before it is written, because
                                // HCreaterImage sets a dot only where a pixel's red channel is
                                // exactly 0.
                                HCreaterImage(Vellevia.LibCore.CreateImage.ThresholdBitmap(new Bitmap(newImg), 100), HCreateDPIChange(printerDPIX, ilc.X), imageY, HCreateDPIChange(printerDPIX, ilc.Width), HCreateDPIChange(printerDPIY, ilc.Height));
                                movedLength = HCreateDPIChange(printerDPIY, ilc.Height);
                            }
                            break;
                        case "LineLayerConfig":
                            LineLayerConfig llc = (LineLayerConfig)cmdObj;
                            // h is the row feed in dots and becomes HCreateLine's ESC J distance.
                            // The converted start and end Y only yield the length of a vertical
                            // line.
                            int h = HCreateDPIChange(printerDPIY, moveLen);
                            using (Pen myPen = new Pen(Color.Black, llc.lineWidth))
                            {
                                // lineDirect 1 draws horizontally by moving the end point along X
                                // by lineLength (X 10 with length 30 ends at 40 before
                                // conversion); any other value draws vertically along Y.
                                if (llc.lineDirect == 1)
                                    HCreateLine(HCreateDPIChange(printerDPIX, llc.X), HCreateDPIChange(printerDPIY, llc.Y), HCreateDPIChange(printerDPIX, llc.X + llc.lineLength), HCreateDPIChange(printerDPIY, llc.Y), HCreateDPIChange(printerDPIX, llc.lineWidth), h, llc.ContentColor);
                                else
                                    HCreateLine(HCreateDPIChange(printerDPIX, llc.X), HCreateDPIChange(printerDPIY, llc.Y), HCreateDPIChange(printerDPIX, llc.X), HCreateDPIChange(printerDPIY, llc.Y + llc.lineLength), HCreateDPIChange(printerDPIX, llc.lineWidth), h, llc.ContentColor);
                                // The feed bookkeeping uses the converted line width, whichever
                                // direction the line runs.
                                movedLength = HCreateDPIChange(printerDPIX, llc.lineWidth);

                            }
                            break;
                        case "PolylineLayerConfig":
                            PolylineLayerConfig pl = (PolylineLayerConfig)cmdObj;
                            if (pl.PolylineWidth == 0)
                                pl.PolylineWidth = 1;
                            if (pl.PolylineHeight == 0)
                                pl.PolylineHeight = 1;
                            break;
                        case "RectangleLayerConfig":
                            RectangleLayerConfig rlc = (RectangleLayerConfig)cmdObj;
                            if (rlc.RectangHeight == 0)
                                rlc.RectangHeight = 1;
                            if (rlc.RectangWidth == 0)
                                rlc.RectangWidth = 1;
                            HCreaterRectangle(HCreateDPIChange(printerDPIX, rlc.X), HCreateDPIChange(printerDPIY, rlc.Y), HCreateDPIChange(printerDPIX, rlc.RectangWidth), HCreateDPIChange(printerDPIY, rlc.RectangHeight), HCreateDPIChange(printerDPIX, rlc.LineWidth), rlc.ContentColor);
                            movedLength = HCreateDPIChange(printerDPIY, rlc.RectangHeight);

                            break;
                        case "RoundRectangleLayerConfig":
                            break;
                        case "TextLayerConfig":
                            TextLayerConfig tlc = (TextLayerConfig)cmdObj;
                            // The text is measured in pixel units on a Graphics created from
                            // PrintConfig.panel1. The measured height is used only to space the
                            // lines of multi-line text.
                            Graphics graphic = PrintConfig.panel1.CreateGraphics();
                            // This Font, built from the layer's font size, is used only for
                            // MeasureString; the commands themselves take their bold, underline
                            // and size from tlc.ContentFont.
                            Font fontSize = new Font("C:\\Windows\\Fonts\\simsun.ttc,0", tlc.ContentFont.Size);
                            graphic.PageUnit = GraphicsUnit.Pixel;
                            SizeF size = graphic.MeasureString(tlc.Content, fontSize);

                            int text_x = HCreateDPIChange(printerDPIX, tlc.X);
                            int text_y = HCreateDPIChange(printerDPIY, tlc.Y);
                            int text_moveLen = HCreateDPIChange(printerDPIY, moveLen);
                            if (tlc.Content.Contains(System.Environment.NewLine))
                            {
                                // Line feeds are removed and the text is split on carriage
                                // returns. For example, "a\r\nb" becomes "a" and "b". The first
                                // line feeds by the row gap, and each later line feeds one line
                                // of the measured height.
                                string[] contentStr = Regex.Replace(tlc.Content, @"[\n]", "").Split('\r');
                                HCreateText(contentStr[0], tlc.ContentFont, tlc.ContentColor, text_x, text_moveLen, tlc);
                                // Later lines feed by the measured height divided by the line
                                // count: a block measured at 60 pixels with three lines gives 20
                                // for the second and third lines.
                                for (int i = 1; i < contentStr.Length; i++)
                                    HCreateText(contentStr[i], tlc.ContentFont, tlc.ContentColor, text_x, (int)size.Height / contentStr.Length, tlc);
                            }
                            else
                                HCreateText(tlc.Content, tlc.ContentFont, tlc.ContentColor, text_x, text_moveLen, tlc);
                            // Uses the font's own line height in pixels without DPI conversion,
                            // unlike the other cases.
                            movedLength = tlc.ContentFont.Height;

                            break;
                        case "TriangleLayerConfig":
                            TriangleLayerConfig tl = (TriangleLayerConfig)cmdObj;
                            if (tl.TriangleWidth == 0)
                                tl.TriangleWidth = 1;
                            if (tl.TriangleHeight == 0)
                                tl.TriangleHeight = 1;
                            Point[] tPoints = { new Point(0, tl.TriangleHeight - tl.LineWidth),
                                                    new Point((tl.TriangleWidth - tl.LineWidth) / 2, 0),
                                                    new Point(tl.TriangleWidth - tl.LineWidth,tl.TriangleHeight - tl.LineWidth)};

                            using (Pen myPen = new Pen(Color.Black, tl.LineWidth))
                            {
                            }
                            Pen tMyPen = new Pen(tl.ContentColor, tl.LineWidth);
                            break;
                    }
                    // The written object is removed by index, so each pass of the inner loop
                    // shrinks the row. The loop ends when the row is empty or no selectable type
                    // remains.
                    nowEle.objList.RemoveAt(objIndex);
                }
                orderedEle.RemoveAt(0);
            }
            // Closes the stream with LF and a four-byte GS V whose first parameter is 65 and whose
            // second is movedLength, cut down to its low 8 bits by the byte cast.
            HCreateCut(65, movedLength);
        }

        /// <summary>
        /// Builds the page-mode stream. It sets up the printer in page mode, defines the print area
        /// and places each layer at absolute dot coordinates, so no sorting is needed. It then
        /// appends a cut and ESC FF.
        /// </summary>
        public void HCreate2ESCPager(PrintConfig cfg)
        {
            if (cfg == null || cfg.Layers == null || cfg.Layers.Count == 0)
                return;
            pageWidth = (int)Math.Ceiling(cfg.PageWidth);
            pageHeight = (int)Math.Ceiling(cfg.PageHeight);

            HCreateClearBuffer();
            // HCreateSetupPagerModel must run before any HCreateDPIChange call, since it sets the
            // DPI fields used for every conversion below.
            HCreateSetupPagerModel();
            double devmm = Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIY, pageHeight);
            double printWidth = Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIX, pageWidth);

            HCreateDPIChange(printerDPIY, cfg.OffsetX);
            // The converted OffsetX serves as both the horizontal and vertical origin of the ESC W
            // print area; the width and height come from the page size in dots.
            HCreateSetPageSizePagerModel( HCreateDPIChange(printerDPIY, cfg.OffsetX), printWidth, devmm);
            // Layers are written from the last to the first. Because every element carries
            // absolute coordinates, this order only decides the order of commands in the stream.
            for (int i = cfg.Layers.Count - 1; i >= 0; i--)
            {
                string typeString = cfg.Layers[i].GetType().ToString();
                
                switch (typeString.Substring(typeString.LastIndexOf(".") + 1))
                {
                    case "BarCodeLayerConfig":
                        BarCodeLayerConfig blc = (BarCodeLayerConfig)cfg.Layers[i];
                        int x = HCreateDPIChange(printerDPIX, blc.X);
                        // In page mode the bar code's own Y is converted to dots and sent with GS
                        // $, in contrast to the row feed used by the standard path.
                        int y = HCreateDPIChange(printerDPIY, blc.Y);

                        int height = 0;
                        if (blc.Rotat == 0 || blc.Rotat == 2)
                            height = HCreateDPIChange(printerDPIY, (int)blc.Height);
                        else
                            height = HCreateDPIChange(printerDPIX, (int)blc.Height);
                        // Width is passed as 0. The 1D writer takes its module width from
                        // XDimension instead, and the 2D writer takes its module size from
                        // XDimension as well.
                        HCreateBarcodePagerModel(blc.CodeType, 0, blc.Rotat, height, x, y, blc.Content, blc);
                        break;
                    case "DiamondLayerConfig":

                        DiamondLayerConfig dlc = (DiamondLayerConfig)cfg.Layers[i];

                        // Zero diamond sizes become 1 on the layer object itself, so the change
                        // stays in the caller's configuration.
                        if (dlc.DiamondHeight == 0)
                            dlc.DiamondHeight = 1;
                        if (dlc.DiamondWidth == 0)
                            dlc.DiamondWidth = 1;
                        Pen diaMondLinePen = new Pen(dlc.ContentColor, dlc.LineWidth);
                        Point[] diaMondPonits = { new Point(0, dlc.DiamondHeight / 2),
                                                    new Point(dlc.DiamondWidth / 2, 0),
                                                    new Point(dlc.DiamondWidth, dlc.DiamondHeight / 2),
                                                    new Point(dlc.DiamondWidth / 2, dlc.DiamondHeight) };
                        break;
                    case "EllipseLayerConfig":
                        EllipseLayerConfig elc = (EllipseLayerConfig)cfg.Layers[i];
                        if (elc.EllipseWidth == 0)
                            elc.EllipseWidth = 1;
                        if (elc.EllipseHeight == 0)
                            elc.EllipseHeight = 1;
                        break;
                    case "ImageLayerConfig":
                        ImageLayerConfig ilc = (ImageLayerConfig)cfg.Layers[i];
                        Image img = null;
                        // As in the standard path, the resolved image path replaces ImageFilePath
                        // on the layer object.
                        if (ilc.IsFlag)
                            ilc.ImageFilePath = PrintConfigDraw.GetPubImg(ilc.ImageFilePath);
                        else
                            ilc.ImageFilePath = PrintConfigDraw.GetImg(ilc.ImageFilePath, ilc.IsVar);
                        switch (ilc.Rotat)
                        {
                            case 0:
                                img = Image.FromFile(ilc.ImageFilePath);
                                break;
                            case 1:
                                img = Image.FromFile(ilc.ImageFilePath); img.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                break;
                            case 2:
                                img = Image.FromFile(ilc.ImageFilePath); img.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                break;
                            case 3:
                                img = Image.FromFile(ilc.ImageFilePath); img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                break;
                        }
                        // The image is resized at layout size first; HCreaterImagePagerModel then
                        // resizes it to the converted dot width and height.
                        Image newImg = CreateImage.ResizeImage(img, (int)ilc.Width, (int)ilc.Height);
                        if (newImg != null)
                            HCreaterImagePagerModel(CreateImage.ThresholdBitmap(new Bitmap(newImg), 100), HCreateDPIChange(printerDPIX, ilc.X), HCreateDPIChange(printerDPIY, ilc.Y), HCreateDPIChange(printerDPIX, ilc.Width), HCreateDPIChange(printerDPIY, ilc.Height));
                        break;
                    case "LineLayerConfig":
                        LineLayerConfig llc = (LineLayerConfig)cfg.Layers[i];
                        using (Pen myPen = new Pen(Color.Black, llc.lineWidth))
                        {
                            // lineDirect 1 extends the line along X by lineLength, and other
                            // values extend it along Y. The page-mode writer positions the start
                            // absolutely with GS $ and ESC $.
                            if (llc.lineDirect == 1)
                                HCreateLinePagerModel(HCreateDPIChange(printerDPIX, llc.X), HCreateDPIChange(printerDPIY, llc.Y), HCreateDPIChange(printerDPIX, llc.X + llc.lineLength), HCreateDPIChange(printerDPIY, llc.Y), HCreateDPIChange(printerDPIX, llc.lineWidth), llc.ContentColor);
                            else
                                HCreateLinePagerModel(HCreateDPIChange(printerDPIX, llc.X), HCreateDPIChange(printerDPIY, llc.Y), HCreateDPIChange(printerDPIX, llc.X), HCreateDPIChange(printerDPIY, llc.Y + llc.lineLength), HCreateDPIChange(printerDPIX, llc.lineWidth), llc.ContentColor);

                        }
                        break;
                    case "PolylineLayerConfig":
                        PolylineLayerConfig pl = (PolylineLayerConfig)cfg.Layers[i];
                        if (pl.PolylineWidth == 0)
                            pl.PolylineWidth = 1;
                        if (pl.PolylineHeight == 0)
                            pl.PolylineHeight = 1;
                        break;
                    case "RectangleLayerConfig":
                        RectangleLayerConfig rlc = (RectangleLayerConfig)cfg.Layers[i];
                        if (rlc.RectangHeight == 0)
                            rlc.RectangHeight = 1;
                        if (rlc.RectangWidth == 0)
                            rlc.RectangWidth = 1;
                        break;
                    case "RoundRectangleLayerConfig":
                        RoundRectangleLayerConfig rrlc = (RoundRectangleLayerConfig)cfg.Layers[i];
                        if (rrlc.RoundRectangleWidth == 0)
                            rrlc.RoundRectangleWidth = 1;
                        if (rrlc.RoundRectangleHeight == 0)
                            rrlc.RoundRectangleHeight = 1;
                        break;
                    case "TextLayerConfig":
                        TextLayerConfig tlc = (TextLayerConfig)cfg.Layers[i];
                        Graphics graphic = PrintConfig.panel1.CreateGraphics();
                        Font fontSize = new Font("C:\\Windows\\Fonts\\simsun.ttc,0", tlc.ContentFont.Size);
                        graphic.PageUnit = GraphicsUnit.Pixel;
                        SizeF size = graphic.MeasureString(tlc.Content, fontSize);

                        int text_x = HCreateDPIChange(printerDPIX, tlc.X);
                        int text_y = HCreateDPIChange(printerDPIY, tlc.Y);
                        // Each line j of multi-line text is placed at text_y plus j times the full
                        // measured height: with text_y 40 and height 24, lines go to 40, 64 and
                        // 88. Here the full height is used, not the divided height of the standard
                        // path.
                        if (tlc.Content.Contains(System.Environment.NewLine))
                        {
                            string[] contentStr = Regex.Replace(tlc.Content, @"[\n]", "").Split('\r');
                            HCreateTextPagerModel(contentStr[0], tlc.ContentFont, tlc.ContentColor, text_x, text_y, tlc);
                            for (int j = 1; j < contentStr.Length; j++)
                                HCreateTextPagerModel(contentStr[j], tlc.ContentFont, tlc.ContentColor, text_x, text_y + j * (int)size.Height, tlc);
                        }
                        else
                            HCreateTextPagerModel(tlc.Content, tlc.ContentFont, tlc.ContentColor, text_x, text_y, tlc);
                        break;
                    case "TriangleLayerConfig":
                        TriangleLayerConfig tl = (TriangleLayerConfig)cfg.Layers[i];
                        if (tl.TriangleWidth == 0)
                            tl.TriangleWidth = 1;
                        if (tl.TriangleHeight == 0)
                            tl.TriangleHeight = 1;
                        Point[] tPoints = { new Point(0, tl.TriangleHeight - tl.LineWidth),
                                                    new Point((tl.TriangleWidth - tl.LineWidth) / 2, 0),
                                                    new Point(tl.TriangleWidth - tl.LineWidth,tl.TriangleHeight - tl.LineWidth)};

                        using (Pen myPen = new Pen(Color.Black, tl.LineWidth))
                        {
                        }
                        Pen tMyPen = new Pen(tl.ContentColor, tl.LineWidth);
                        break;
                }

            }

            // A cut with mode 0, then ESC FF, which prints the page-mode buffer.
            HCreateCut();
            HCreatePrintCommand();
        }

        /// <summary>
        /// 输出新文件
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="cmd_script"></param>
        public void HCreatePrint(PrintConfig cfg, out string cmd_script)
        {
            // Builds both forms of the stream. The caller receives the text transcript, and the
            // hex form is left in hexCmds.
            HCreate2ESC(cfg);

            cmd_script = cmds;
        }


        /// <summary>
        /// 输出新文件
        /// </summary>
        /// <param name="cfg"></param>
        /// <param name="outfile"></param>
        public void HCreatePrint(PrintConfig cfg, string outfile)
        {

            // FileMode.Append creates the file if needed and otherwise adds to its end. The
            // transcript is written in Encoding.Default, and closing the writer also closes the
            // underlying stream.
            FileStream stream = new FileStream(outfile, FileMode.Append);
            StreamWriter write = new StreamWriter(stream, System.Text.Encoding.Default);

            HCreate2ESC(cfg);

            write.Write(cmds);
            write.Close();
            stream.Close();
        }
        #region ESC语言定义规则
        /// <summary>
        /// Returns the index of the object with the smallest X among bar code, image, line and text
        /// layers, or -1 if the list holds none of these. The scan runs from the end, and the &lt;=
        /// comparison lets an equal X at a lower index take over: for X values [5, 3, 3] the result
        /// is 1. The stored minimum is truncated to int, so X 3.5 does not beat a stored 3.
        /// </summary>
        public int GetMinXObj(List<Object> objlist)
        {
            int xToMatch = 0;
            int indexOfList = -1;
            for (int i = objlist.Count - 1; i >= 0; i--)
            {
                Object obj = objlist[i];
                string typeString = obj.GetType().ToString();
                switch (typeString.Substring(typeString.LastIndexOf(".") + 1))
                {
                    case "BarCodeLayerConfig":
                        BarCodeLayerConfig ldc = (BarCodeLayerConfig)obj;
                        if (indexOfList == -1 || ldc.X <= xToMatch)
                        {
                            xToMatch = (int)ldc.X;
                            indexOfList = i;
                        }
                        break;
                    case "ImageLayerConfig":
                        ImageLayerConfig ilc = (ImageLayerConfig)obj;
                        if (indexOfList == -1 || ilc.X <= xToMatch)
                        {
                            xToMatch = (int)ilc.X;
                            indexOfList = i;
                        }
                        break;
                    case "LineLayerConfig":
                        LineLayerConfig llc = (LineLayerConfig)obj;
                        if (indexOfList == -1 || llc.X <= xToMatch)
                        {
                            xToMatch = (int)llc.X;
                            indexOfList = i;
                        }
                        break;
                    case "TextLayerConfig":
                        TextLayerConfig tlc = (TextLayerConfig)obj;
                        if (indexOfList == -1 || tlc.X <= xToMatch)
                        {
                            xToMatch = (int)tlc.X;
                            indexOfList = i;
                        }
                        break;
                }
            }
            return indexOfList;
        }

        #region 通用打印

        /// <summary>
        /// 打印自检
        /// </summary>
        public void HCreatePrintSelfTest()
        {

        }

        /// <summary>
        /// 写数据
        /// </summary>
        public void HCreateWriteData()
        {

        }

        /// <summary>
        /// 读数据
        /// </summary>
        public void HCreateReadData()
        {

        }

        /// <summary>
        /// 清除缓冲区
        /// </summary>
        public void HCreateClearBuffer()
        {

        }

        /// <summary>
        /// 设置自检程序
        /// </summary>
        public void HCreateSetup()
        {
            // Emits ESC @, ESC S and GS P 180 180 in that order, each to both the transcript and
            // the byte list. This keeps the rule that every command appears in cmds and in
            // cmdArray.
            cmds = cmds + "ESC @" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x40 }); //初始化打印机
            cmds = cmds + "ESC S" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x53 }); //选定标签
            cmds = cmds + "GS P 180 180" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x50, 0xB4, 0xB4 }); //设置水平垂直方向的步进电机，单位0.125mm 
            // The DPI is truncated to int and copied into both axes, which is why the builders can
            // convert X values with printerDPIY and get the same result.
            printerDPIY = (int)printSettingConfig.DPI;
            printerDPIX = (int)printSettingConfig.DPI;
        }

        /// <summary>
        /// 设置自检程序
        /// </summary>
        public void HCreateSetupPagerModel()
        {
            // Page-mode setup: initialise with ESC @, select page mode with ESC L, then send ESC T
            // with parameter 0 before the same GS P step values as the standard setup.
            cmds = cmds + "ESC @" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x40 });
            cmds = cmds + "ESC L" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x4C });

            cmds = cmds + "ESC T 0" + "\r\n";
            byte[] bytes = new byte[] { ESC, 0x54, 0x00 }; bytes[2] = 0;
            HCreateAddArrayToCommand(bytes);
            cmds = cmds + "GS P 180 180" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x50, 0xB4, 0xB4 }); //设置水平垂直方向的步进电机，单位0.125mm
            printerDPIY = (int)printSettingConfig.DPI;
            printerDPIX = (int)printSettingConfig.DPI;
        }

        /// <summary>
        /// 设置纸张大小
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="mWidth"></param>
        /// <param name="mHeight"></param>
        public void HCreateSetPageSizePagerModel(int offset, double mWidth, double mHeight)
        {
            // ESC W takes four 16-bit values, each sent low byte then high byte: horizontal
            // origin, vertical origin, width and height. An offset of 300 becomes 44 1. A width of
            // 384.0 gives 384 % 256 = 128 and 384 / 256 = 1.5, which the byte cast truncates to 1,
            // so the bytes match the text line.
            cmds = cmds + "ESC W " + (offset % 256).ToString() + " " + (offset / 256).ToString() + " " + (offset % 256).ToString() + " " + (offset / 256).ToString() + " " + ((int)mWidth % 256).ToString() + " " + ((int)mWidth / 256).ToString() + " " + ((int)mHeight % 256).ToString() + " " + ((int)mHeight / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x57, (byte)(offset % 256), (byte)(offset / 256), (byte)(offset % 256), (byte)(offset / 256), (byte)(mWidth % 256), (byte)(mWidth / 256), (byte)(mHeight % 256), (byte)(mHeight / 256) });
        }

        public void HCreateSetPageSize(float mWidth, float mHeight)
        {
            // GS W with the width split into low and high bytes: 368 dots become 112 and 1. The
            // height argument is not part of this command.
            cmds = cmds + "GS W " + ((int)(mWidth % 256)).ToString() + " " + ((int)(mWidth / 256)).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x57, (byte)(mWidth % 256), (byte)(mWidth / 256) });
        }

        /// <summary>
        /// 根据打印份数打印 
        /// </summary>
        public void HCreatePrintCommand()
        {

            // ESC FF prints the data collected in page mode; the page-mode builder emits it last.
            cmds = cmds + "ESC FF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x0C });
        }

        /// <summary>
        /// 设置标签间距
        /// </summary>
        public void HCreateSetGap(int mGap)
        {
            // Emits GS L with mGap as a 16-bit value, low byte first: 16 dots become 16 0.
            cmds = cmds + "GS L " + (mGap % 256).ToString() + " " + (mGap / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x4C, (byte)(mGap % 256), (byte)(mGap / 256) });
        }


        /// <summary>
        /// 标签走纸指令
        /// </summary>
        public void HCreateFormFeed()
        {
        }

        /// <summary>
        /// 设置背面撕纸模式 
        /// </summary>
        public void HCreateSetTear()
        {

        }

        /// <summary>
        /// 设置碳带模式
        /// </summary>
        public void HCreateSetRibbon()
        {

        }

        /// <summary>
        /// 标签偏移指令
        /// </summary>
        public void HCreateOffset()
        {
        }

        /// <summary>
        /// 打印方向设置
        /// </summary>
        public void HCreateDirection()
        {
        }

        /// <summary>
        /// 进纸指令
        /// </summary>
        public void HCreateFeed(int level)
        {
        }

        /// <summary>
        /// 首位定位指令
        /// </summary>
        public void HCreateHome()
        {
        }

        /// <summary>
        /// 学习模式
        /// </summary>
        public void HCreateLearn()
        {
        }
        /// <summary>
        /// 获得设备序列号
        /// </summary>
        public void HCreateGetSN()
        {

        }
        /// <summary>
        /// 获得打印机状态
        /// </summary>
        public void HCreateGetPrinterStatus()
        {

        }

        /// <summary>
        /// 代码页设置
        /// </summary>
        public void HCreateSetCodePage()
        {

        }

        /// <summary>
        /// 识别
        /// </summary>
        public void HCreateBlock()
        {

        }

        /// <summary>
        /// 翻转
        /// </summary>
        public void HCreateReverse()
        {
        }
        /// <summary>
        /// 间隙检测
        /// </summary>
        public void HCreateGapDetect()
        {

        }
        /// <summary>
        /// 切刀
        /// </summary>
        public void HCreateCut()
        {
            // The LF comes before the cut so that the buffered line is printed before GS V with
            // mode 0.
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
            cmds = cmds + "GS V 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x56, 0x00 });
        }
        public void HCreateCut(int m)
        {
            // GS V with a single mode byte; m is cut down to its low 8 bits.
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
            cmds = cmds + "GS V " + m + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x56, (byte)m });
        }
        public void HCreateCut(int m, int n)
        {
            // Four-byte GS V form. Both parameters keep only their low 8 bits, so an n of 300 is
            // sent as 44.
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
            cmds = cmds + "GS V " + m + " " + n + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x56, (byte)m, (byte)n});
        }
        /// <summary>
        /// 文本样式设置
        /// </summary>
        /// <param name="level"></param>
        public void HCreateBold(int level)
        {
        }

        /// <summary>
        /// 打印页面文本坐标绘制和设置
        /// </summary>
        /// <param name="content"></param>
        /// <param name="font"></param>
        /// <param name="color"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="tlc"></param>
        public void HCreateTextPagerModel(string content, System.Drawing.Font font, Color color, int x, int y, TextLayerConfig tlc = null)
        {
            // GS $ sets the absolute vertical position and ESC $ the horizontal one, both as
            // 16-bit values low byte first: y 300 becomes 44 1.
            cmds = cmds + "GS $ " + (y % 256).ToString() + " " + (y / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, DollarMark, (byte)(y % 256), (byte)(y / 256) });
            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });
            // Angle 1 sends ESC V 1 and Angle 3 sends ESC { 1, and neither clears the other mode;
            // only Angle 0 or 2 resets both to 0.
            if (tlc.Angle == 1)
            {
                cmds = cmds + "ESC V 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x56, 0x01 });
            }
            if (tlc.Angle == 3)
            {
                cmds = cmds + "ESC { 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x7b, 0x01 });
            }
            if (tlc.Angle == 0 || tlc.Angle == 2)
            {
                cmds = cmds + "ESC V 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x56, 0x00 });
                cmds = cmds + "ESC { 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x7b, 0x00 });
            }
            // Bold and underline are sent on every call, so each text element sets both flags
            // explicitly rather than inheriting them from the previous element.
            if (font.Bold)
            {
                cmds = cmds + "ESC E 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x45, 0x01 });
            }
            else
            {
                cmds = cmds + "ESC E 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x45, 0x00 });
            }
            if (font.Underline)
            {
                cmds = cmds + "ESC - 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2D, 0x01 });
            }
            else
            {
                cmds = cmds + "ESC - 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2D, 0x00 });
            }
            // The size level is the truncated point size divided by 10, wrapped modulo 9: 24 pt
            // gives 2, so 0x11; 9 pt gives 0, so 0x00; 95 pt gives 9, which wraps to 0. Each value
            // repeats one digit in both nibbles, so GS ! scales width and height alike.
            int fontSize = (int)font.Size / 10;
            byte a = 0;
            switch (fontSize % 9)
            {
                case 0:
                case 1:
                    a = 0x00;
                    break;
                case 2:
                    a = 0x11;
                    break;
                case 3:
                    a = 0x22;
                    break;
                case 4:
                    a = 0x33;
                    break;
                case 5:
                    a = 0x44;
                    break;
                case 6:
                    a = 0x55;
                    break;
                case 7:
                    a = 0x66;
                    break;
                case 8:
                    a = 0x77;
                    break;
            }
            cmds = cmds + "GS ! " + a + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, ExclamationMark, a });

            // Color equality in System.Drawing also compares the known-color state, so only
            // Color.White itself selects reverse printing (GS B 1). An ARGB-built white does not
            // match.
            if (color == Color.White)
            {
                cmds = cmds + "GS B 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { GS, 0x42, 0x01 });
            }
            else
            {
                cmds = cmds + "GS B 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { GS, 0x42, 0x00 });
            }
            // The CJK check tests the layer's whole Content, not the content argument, so every
            // line of a multi-line layer gets the FS & / FS . wrapper when any line holds a CJK
            // ideograph.
            if (Regex.IsMatch(tlc.Content, "[\u4e00-\u9fff]"))
            {
                cmds = cmds + "FS & " + "\r\n";
                HCreateAddArrayToCommand(new byte[] { FS, AndMark });

                cmds = cmds + "Data: " + content + "\r\n";
                // The byte count comes from GB2312, where each Chinese character takes two bytes:
                // "ab中" gives 4, so the whole encoded text is written.
                HCreateAddStrToCommand(content, Encoding.GetEncoding("GB2312").GetByteCount(content));

                cmds = cmds + "FS . " + "\r\n";
                HCreateAddArrayToCommand(new byte[] { FS, 0x2E });

            }
            else
            {
                cmds = cmds + "Data: " + content + "\r\n";
                // For text without CJK ideographs, the character count is passed;
                // HCreateAddStrToCommand caps it at the encoded length anyway.
                HCreateAddStrToCommand(content, content.Length);
            }
        }
        /// <summary>
        /// 打印页面绘制和设置条形码
        /// </summary>
        /// <param name="type"></param>
        /// <param name="width"></param>
        /// <param name="ratio"></param>
        /// <param name="height"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="data"></param>
        /// <param name="blc"></param>
        public void HCreateBarcodePagerModel(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc = null)
        {
            // Types 0 to 4, 9, 11 to 14 and 18 go to the 1D writer, and 16, 23, 78, 84 and 87 go
            // to the 2D writer; any other type emits nothing.
            switch (type)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 9:
                case 11:
                case 12:
                case 13:
                case 14:
                case 18:
                    HCreate1DBarcodePagerModel(type, width, ratio, height, x, y, data, blc);
                    break;
                case 16://Codablock F
                case 23:
                case 78:
                case 84:
                case 87:
                    HCreate2DBarcodePagerModel(type, width, ratio, height, x, y, data, blc);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Same command sequence as HCreate1DBarcode, except that the position is absolute (GS $
        /// and ESC $) instead of an ESC J feed.
        /// </summary>
        public void HCreate1DBarcodePagerModel(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc = null)
        {
            cmds = cmds + "GS $ " + (y % 256).ToString() + " " + (y / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, DollarMark, (byte)(y % 256), (byte)(y / 256) });
            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });
            int BarCodeWidth = 2;
            int LiteralPosition = 2;
            //1dpi = 1点/25.4mm
            float we = (float)Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIX, blc.XDimension);
            // XDimension selects the module width sent with GS w: up to 0.3 gives 2, up to 0.4
            // gives 3, up to 0.6 gives 4, up to 0.7 gives 5, and above that 6. An XDimension of
            // 0.5 therefore sends 4.
            if (blc.XDimension <= 0.3) //1204   0.153  5.80
                BarCodeWidth = 2;       //1168   0.183  7.21 
            else if (blc.XDimension > 0.3 && blc.XDimension <= 0.4)
                BarCodeWidth = 3;
            else if (blc.XDimension > 0.4 && blc.XDimension <= 0.6)
                BarCodeWidth = 4;
            else if (blc.XDimension > 0.6 && blc.XDimension <= 0.7) //1272   0.15
                BarCodeWidth = 5;
            else if (blc.XDimension > 0.7)
                BarCodeWidth = 6;
            cmds = cmds + "GS w " + BarCodeWidth + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x77, (byte)BarCodeWidth });

            // The human-readable position defaults to 2 (below), becomes 1 for OverPath, and
            // becomes 0 whenever IsShowText is false, whatever the position.
            if (blc.Position == TextPosition.UnderPath)
                LiteralPosition = 2;
            if (blc.Position == TextPosition.OverPath)
                LiteralPosition = 1;
            if (!blc.IsShowText)
                LiteralPosition = 0;
            cmds = cmds + "GS H " + LiteralPosition + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x48, (byte)LiteralPosition });

            // GS f 0 fixes the human-readable font. GS h sends the bar height in dots as one byte,
            // so values above 255 keep only their low 8 bits.
            cmds = cmds + "GS f 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x66, 0x00 });

            cmds = cmds + "GS h " + (int)height + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x68, (byte)height });

            // m defaults to 0x49 for types the switch does not list. n is the content length in
            // characters and is sent as one byte, so content must stay within 255 characters.
            int m = 0x49;
            int n = 0x00;
            string str = "";
            switch (type)
            {
                case 0: //CODE128A
                    m = 0x43;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 1: //CODE128B                
                    m = 0x44;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 2:  //UPC-A                
                    m = 0x41;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 3:  //UPC-B                
                    m = 0x42;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 4:  //EAN-13                
                    m = 0x46;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 9: //Code 93                
                    m = 0x48;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 11:  //Code 2 of 5                
                    m = 0x45;               //GS k 69 14 050010058393100 
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 12:  //ITF                
                case 13:  //POST_NET                
                case 14:
                    m = 0x49;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 18:
                    m = 0x47;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
            }
            cmds = cmds + "GS k " + m + " " + n + " " + str + "\r\n";//gs k 73 17 {A{A610189012340700
            // The four-byte GS k header precedes the data. HCreateAddStrToCommand then writes n
            // bytes of the GB2312-encoded content, capped at its encoded length.
            HCreateAddArrayToCommand(new byte[] { GS, 0x6b, (byte)m, (byte)n });//功能为;GSk,该条形码"+数据以’\n’为结尾
            HCreateAddStrToCommand(str, n);
        }

        /// <summary>
        /// Emits the GS ( k sequence with cn 49 in four steps: module size (fn 67), error level (fn
        /// 69), store data (fn 80), then print the stored symbol (fn 81). The symbol is placed
        /// absolutely first.
        /// </summary>
        public void HCreate2DBarcodePagerModel(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc = null)
        {
            cmds = cmds + "GS $ " + (y % 256).ToString() + " " + (y / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, DollarMark, (byte)(y % 256), (byte)(y / 256) });
            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });
            // The module size is XDimension in dots with a floor of 1. There is no upper limit
            // here, unlike the clamp to 9 in HCreate2DBarcode.
            float blockWidth = (float)Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIX, blc.XDimension); //1pi = 1点/25.4mm
            if (blockWidth < 1) blockWidth = 1;

            cmds = cmds + "GS ( K 3 0 49 67 " + ((int)blockWidth) + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x43, (byte)(blockWidth) });

            // An ErrorLevel of -1 becomes 0 on the layer object itself. Adding 48 turns the level
            // into its ASCII digit, so level 1 is sent as 49.
            if (blc.ErrorLevel == -1)
                blc.ErrorLevel = 0;
            cmds = cmds + "GS ( K 3 0 49 69 " + (blc.ErrorLevel + 48) + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x45, (byte)(blc.ErrorLevel + 48) });

            // The 16-bit parameter count covers the cn, fn and m bytes plus the data, hence the +
            // 3: 20 characters give 23, sent as 23 0.
            int a = blc.Content.Length + 3;
            cmds = cmds + "GS ( K " + a % 256 + " " + a / 256 + " 49 80 48 " + blc.Content + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, (byte)(a % 256), (byte)(a / 256), 0x31, 0x50, 0x30 });
            HCreateAddStrToCommand(blc.Content, blc.Content.Length);

            // fn 81 prints the symbol stored by the preceding fn 80 step, so it must come after
            // the data.
            cmds = cmds + "GS ( K 3 0 49 81" + " 48" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x51, 0x30 });
        }

        /// <summary>
        /// 打印页面绘制和设置绘制直线
        /// </summary>
        /// <param name="start_x"></param>
        /// <param name="start_y"></param>
        /// <param name="end_x"></param>
        /// <param name="end_y"></param>
        /// <param name="linewidth"></param>
        /// <param name="color"></param>
        public void HCreateLinePagerModel(int start_x, int start_y, int end_x, int end_y, int linewidth, System.Drawing.Color color)
        {
            // Draws a solid bar as a bit image after an absolute GS $ / ESC $ positioning of its
            // start point.
            cmds = cmds + "GS $ " + (start_y % 256).ToString() + " " + (start_y / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, DollarMark, (byte)(start_y % 256), (byte)(start_y / 256) });
            cmds = cmds + "ESC $ " + (start_x % 256).ToString() + " " + (start_x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(start_x % 256), (byte)(start_x / 256) });
            int width, height;
            // A line whose end X is not at least one dot past its start counts as vertical: it is
            // linewidth dots wide and end_y minus start_y tall. If that height is zero or
            // negative, no band is written and only the final LF goes out.
            if (end_x - start_x < 1)
            {
                width = linewidth;
                height = end_y - start_y;
            }
            else
            {
                width = end_x - start_x;
                height = linewidth;
            }
            // Line spacing is set to 0 with ESC 3 before the bands are written.
            cmds = cmds + "ESC 3 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x33, 0x00 });
            // Height is covered in 24-dot bands: a height of 50 runs bands at 0, 24 and 48, and
            // the last sets only two dots.
            for (int i = 0; i < height; i += 24)
            {
                // ESC * 33 selects 24-dot double-density bit images, so each column needs 3 data
                // bytes. Each column sets one bit per remaining dot of line height, at most 24 per
                // band pass.
                cmds = cmds + "ESC * 33 " + width % 256 + " " + width / 256 + " ";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2A, 0x21, (byte)(width % 256), (byte)(width / 256) });
                // Every column of a band carries the same pattern, since the line is solid. Row k
                // sets bit 128 >> (k % 8) of byte k / 8, so k 0 sets 0x80 in the first byte and k
                // 9 sets 0x40 in the second.
                for (int j = 0; j < width; j++)
                {
                    byte[] imageData = new byte[3];
                    for (int k = 0; k < 24 && i + k < height; k++)
                        imageData[k / 8] |= (byte)(128 >> (k % 8));
                    // The transcript records each column's three bytes as hex on the band's line,
                    // which is then ended with CRLF and an LF mnemonic.
                    cmds = cmds + System.BitConverter.ToString(imageData).Replace("-", string.Empty);
                    HCreateAddArrayToCommand(imageData);

                }
                cmds = cmds + "\r\n";
                cmds = cmds + "LF" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { LF });
            }
            // One extra LF after the last band.
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
        }
        #endregion          
        #endregion
        #region  HEX 打印命令接口
        /// <summary>
        /// 创建一个文本图层 
        /// </summary>
        /// <param name="content">文本内容</param>
        /// <param name="font">字体</param>
        /// <param name="color">颜色</param>
        /// <param name="x">开始X位置</param>
        /// <param name="y">走纸距离</param>
        /// <param name="tlc">文本图层参数</param>
        public void HCreateText(string content, System.Drawing.Font font, Color color, int x, int y, TextLayerConfig tlc = null)
        {
            // Feeds the paper by y dots with ESC J, whose single parameter byte limits y to 0
            // through 255, then sets the absolute horizontal position. From the rotation flags
            // onward the sequence matches HCreateTextPagerModel, so changes should go to both.
            cmds = cmds + "ESC J " + y + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x4A, (byte)y });
            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });
            if (tlc.Angle == 1)
            {
                cmds = cmds + "ESC V 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x56, 0x01 });
            }
            if (tlc.Angle == 3)
            {
                cmds = cmds + "ESC { 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x7b, 0x01 });
            }
            if (tlc.Angle == 0 || tlc.Angle == 2)
            {
                cmds = cmds + "ESC V 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x56, 0x00 });
                cmds = cmds + "ESC { 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x7b, 0x00 });
            }
            if (font.Bold)
            {
                cmds = cmds + "ESC E 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x45, 0x01 });
            }
            else
            {
                cmds = cmds + "ESC E 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x45, 0x00 });
            }
            if (font.Underline)
            {
                cmds = cmds + "ESC - 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2D, 0x01 });
            }
            else
            {
                cmds = cmds + "ESC - 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2D, 0x00 });
            }
            int fontSize = (int)font.Size / 10;
            byte a = 0;
            switch (fontSize % 9)
            {
                case 0:
                case 1:
                    a = 0x00;
                    break;
                case 2:
                    a = 0x11;
                    break;
                case 3:
                    a = 0x22;
                    break;
                case 4:
                    a = 0x33;
                    break;
                case 5:
                    a = 0x44;
                    break;
                case 6:
                    a = 0x55;
                    break;
                case 7:
                    a = 0x66;
                    break;
                case 8:
                    a = 0x77;
                    break;
            }
            cmds = cmds + "GS ! " + a + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, ExclamationMark, a });

            if (color == Color.White)
            {
                cmds = cmds + "GS B 1" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { GS, 0x42, 0x01 });
            }
            else
            {
                cmds = cmds + "GS B 0" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { GS, 0x42, 0x00 });
            }
            if (Regex.IsMatch(tlc.Content, "[\u4e00-\u9fff]"))
            {
                cmds = cmds + "FS & " + "\r\n";
                HCreateAddArrayToCommand(new byte[] { FS, AndMark });

                cmds = cmds + "Data: " + content + "\r\n";
                HCreateAddStrToCommand(content, Encoding.GetEncoding("GB2312").GetByteCount(content));

                cmds = cmds + "FS . " + "\r\n";
                HCreateAddArrayToCommand(new byte[] { FS, 0x2E });

            }
            else
            {
                cmds = cmds + "Data: " + content + "\r\n";
                HCreateAddStrToCommand(content, content.Length);
            }
        }

        /// <summary>
        /// 创建具体条码图层
        /// </summary>
        /// <param name="type">条码类型</param>
        /// <param name="width">条码宽度</param>
        /// <param name="ratio">条码比率</param>
        /// <param name="height">条码高度</param>
        /// <param name="x">开始X位置</param>
        /// <param name="y">开始Y位置</param>
        /// <param name="data">条码数据</param>
        public void HCreateBarcode(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc = null)
        {

            // Same type split as HCreateBarcodePagerModel; any type not listed emits nothing.
            switch (type)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 9:
                case 11:
                case 12:
                case 13:
                case 14:
                case 18:
                    HCreate1DBarcode(type, width, ratio, height, x, y, data, blc);
                    break;
                case 16://Codablock F
                case 23:
                case 78:
                case 84:
                case 87:
                    HCreate2DBarcode(type, width, ratio, height, x, y, data, blc);
                    break;
                default:
                    break;

            }
        }

        public void HCreate1DBarcode(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc = null)
        {
            // The relative ESC J feed by y dots replaces the GS $ of the page-mode version; the
            // rest of the sequence is the same and should be kept in step.
            cmds = cmds + "ESC J " + y + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x4A, (byte)y });

            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });
            int BarCodeWidth = 2;
            int LiteralPosition = 2;
            //1dpi = 1点/25.4mm
            float we = (float)Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIX, blc.XDimension);
            if (blc.XDimension <= 0.3) //1204   0.153  5.80
                BarCodeWidth = 2;       //1168   0.183  7.21 
            else if (blc.XDimension > 0.3 && blc.XDimension <= 0.4)
                BarCodeWidth = 3;
            else if (blc.XDimension > 0.4 && blc.XDimension <= 0.6)
                BarCodeWidth = 4;
            else if (blc.XDimension > 0.6 && blc.XDimension <= 0.7) //1272   0.15
                BarCodeWidth = 5;
            else if (blc.XDimension > 0.7)
                BarCodeWidth = 6;
            cmds = cmds + "GS w " + BarCodeWidth + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x77, (byte)BarCodeWidth });

            if (blc.Position == TextPosition.UnderPath)
                LiteralPosition = 2;
            if (blc.Position == TextPosition.OverPath)
                LiteralPosition = 1;
            if (!blc.IsShowText)
                LiteralPosition = 0;
            cmds = cmds + "GS H " + LiteralPosition + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x48, (byte)LiteralPosition });

            cmds = cmds + "GS f 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x66, 0x00 });

            cmds = cmds + "GS h " + (int)height + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x68, (byte)height });

            int m = 0x49;
            int n = 0x00;
            string str = "";
            switch (type)
            {
                case 0: //CODE128A
                    m = 0x43;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 1: //CODE128B                
                    m = 0x44;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 2:  //UPC-A                
                    m = 0x41;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 3:  //UPC-B                
                    m = 0x42;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 4:  //EAN-13                
                    m = 0x46;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 9:  //Code 93                
                    m = 0x48;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 11:  //Code 2 of 5                
                    m = 0x45;               //GS k 69 14 050010058393100 
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 12:  //ITF                
                case 13:  //POST_NET                
                case 14:
                    m = 0x49;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
                case 18:
                    m = 0x47;
                    n = blc.Content.Length;
                    str = blc.Content;
                    break;
            }

            cmds = cmds + "GS k " + m + " " + n + " " + str + "\r\n";//gs k 73 17 {A{A610189012340700
            HCreateAddArrayToCommand(new byte[] { GS, 0x6b, (byte)m, (byte)n });//功能为;GSk,该条形码"+数据以’\n’为结尾
            HCreateAddStrToCommand(str, n);
        }

        public void HCreate2DBarcode(int type, float width, int ratio, float height, int x, int y, string data, BarCodeLayerConfig blc = null)
        {
            cmds = cmds + "ESC J " + y + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x4A, (byte)y });
            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });
            // The module size is clamped to 1 through 9 and then truncated by the byte cast: 12.6
            // becomes 9 and 3.7 becomes 3, while the text line prints the unrounded float.
            float blockWidth = (float)Vellevia.LibCore.PagerSetting.MillimeterToPixel(printerDPIX, blc.XDimension); //1pi = 1点/25.4mm
            if (blockWidth < 1)
                blockWidth = 1;
            else if (blockWidth > 9)
                blockWidth = 9;
            cmds = cmds + "GS ( K 3 0 49 67 " + blockWidth + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x43, (byte)(blockWidth) });

            // ErrorLevel is sent as ErrorLevel + 48 without any prior adjustment: level 2 becomes
            // 50.
            cmds = cmds + "GS ( K 3 0 49 69 " + (blc.ErrorLevel + 48) + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x45, (byte)(blc.ErrorLevel + 48) });

            // Count = content length + 3 for the cn, fn and m bytes, split low byte then high
            // byte.
            int a = blc.Content.Length + 3;
            cmds = cmds + "GS ( K " + a % 256 + " " + a / 256 + " 49 80 48 " + blc.Content + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, (byte)(a % 256), (byte)(a / 256), 0x31, 0x50, 0x30 });
            HCreateAddStrToCommand(blc.Content, blc.Content.Length);

            cmds = cmds + "GS ( K 3 0 49 81  48" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, 0x28, 0x6B, 0x03, 0x00, 0x31, 0x51, 0x30 });

        }
        /// <summary>
        /// 创建直线 (ESC 19)
        /// </summary>
        /// <param name="start_x"></param>开始位置x
        /// <param name="start_y"></param>开始位置y
        /// <param name="end_x"></param>终止位置x
        /// <param name="end_y"></param>终止位置的y
        /// <param name="linewidth"></param>线宽
        public void HCreateLine(int start_x, int start_y, int end_x, int end_y, int linewidth, int moveHeight, System.Drawing.Color color)
        {
            // Standard-path line: a relative ESC J feed by moveHeight, then the same 24-dot band
            // drawing as HCreateLinePagerModel. start_y matters only for the height of a vertical
            // line.
            cmds = cmds + "ESC J " + moveHeight + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x4A, (byte)moveHeight });
            cmds = cmds + "ESC $ " + (start_x % 256).ToString() + " " + (start_x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(start_x % 256), (byte)(start_x / 256) });
            int width, height;
            if (end_x - start_x < 1)
            {
                width = linewidth;
                height = end_y - start_y;
            }     
            else
            {
                width = end_x - start_x;
                height = linewidth;
            }          
            cmds = cmds + "ESC 3 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x33, 0x00 });
            for (int i = 0; i < height; i += 24)
            {
                cmds = cmds + "ESC * 33 " + width % 256 + " " + width / 256 + " ";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2A, 0x21, (byte)(width % 256), (byte)(width / 256) });
                for (int j = 0; j < width; j++)
                {
                    byte[] imageData = new byte[3];
                    for (int k = 0; k < 24 && i + k < height; k++)
                        imageData[k / 8] |= (byte)(128 >> (k % 8));
                    cmds = cmds + System.BitConverter.ToString(imageData).Replace("-", string.Empty);
                    HCreateAddArrayToCommand(imageData);

                }
                cmds = cmds + "\r\n";
                cmds = cmds + "LF" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { LF });
            }
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
        }

        /// <summary>
        /// 创建矩形
        /// </summary>
        /// <param name="x"></param>矩形位置x
        /// <param name="y"></param>矩形位置y
        /// <param name="width"></param>矩形宽度
        /// <param name="height"></param>矩形高度
        /// <param name="lineWidth"></param>线宽
        public void HCreaterRectangle(int x, int y, int width, int height, int lineWidth, Color color)
        {
        }

        /// <summary>
        /// 打印一个预先转好HEX的图片
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void HCreaterImage(Bitmap bmp, int x, int y, int width, int height)
        {
            // GetHbitmap creates a GDI bitmap that the caller must free. The copy made from it is
            // resized to the target dot size before the handle is released. TypeLoadException is
            // caught so that a missing gdi32 entry does not abort the print.
            IntPtr hBmp = bmp.GetHbitmap();
            bmp = new Bitmap(CreateImage.ResizeImage(Image.FromHbitmap(hBmp), width, height));
            try { DeleteObject(hBmp); } catch (TypeLoadException) { }
            cmds = cmds + "ESC J " + y + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x4A, (byte)y });
            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x24, (byte)(x % 256), (byte)(x / 256) });
            // The band count is height / 24 + 1, so a height that is an exact multiple of 24 gets
            // a trailing empty band: 48 rows give three bands, the third all zero.
            int lines = bmp.Height / 24 + 1;
            int column = bmp.Width;
            cmds = cmds + "ESC 3 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x33, 0x00 });
            for (int i = 0; i < lines; i++)
            {
                cmds = cmds + "ESC * 33 " + column % 256 + " " + column / 256 + " ";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2A, 0x21, (byte)(column % 256), (byte)(column / 256) });
                for (int j = 0; j < column; j++)
                {
                    byte[] imageData = new byte[3];
                    for (int k = 0; k < 24; k++)
                    {
                        // Rows past the bitmap's height stay blank. A dot is set only when the
                        // pixel's red channel is exactly 0, and += acts like |= because each bit
                        // is added at most once per column.
                        if ((i * 24 + k) < bmp.Height)
                            if (bmp.GetPixel(j, i * 24 + k).R == 0)
                                imageData[k / 8] += (byte)(128 >> (k % 8));
                    }
                    cmds = cmds + System.BitConverter.ToString(imageData).Replace("-", string.Empty);
                    HCreateAddArrayToCommand(imageData);
                }
                cmds = cmds + "\r\n";
                cmds = cmds + "LF" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { LF });
            }
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
        }


        /// <summary>
        /// 打印页面一个预先转好HEX的图片
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void HCreaterImagePagerModel(Bitmap bmp, int x, int y, int width, int height)
        {
            // Same as HCreaterImage, except that the image is placed absolutely with GS $ and ESC
            // $ instead of being fed with ESC J.
            IntPtr hBmp = bmp.GetHbitmap();
            bmp = new Bitmap(CreateImage.ResizeImage(Image.FromHbitmap(hBmp), width, height));
            try { DeleteObject(hBmp); } catch (TypeLoadException) { }
            cmds = cmds + "GS $ " + (y % 256).ToString() + " " + (y / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { GS, DollarMark, (byte)(y % 256), (byte)(y / 256) });

            cmds = cmds + "ESC $ " + (x % 256).ToString() + " " + (x / 256).ToString() + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, DollarMark, (byte)(x % 256), (byte)(x / 256) });

            // One more band than height / 24, as in HCreaterImage; rows beyond the bitmap stay
            // blank in the last band.
            int lines = bmp.Height / 24 + 1;
            int column = bmp.Width;
            cmds = cmds + "ESC 3 0" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { ESC, 0x33, 0x00 });
            for (int i = 0; i < lines; i++)
            {
                cmds = cmds + "ESC * 33 " + column % 256 + " " + column / 256 + " ";
                HCreateAddArrayToCommand(new byte[] { ESC, 0x2A, 0x21, (byte)(column % 256), (byte)(column / 256) });
                for (int j = 0; j < column; j++)
                {
                    byte[] imageData = new byte[3];
                    for (int k = 0; k < 24; k++)
                    {
                        if ((i * 24 + k) < bmp.Height)
                            if (bmp.GetPixel(j, i * 24 + k).R == 0)
                                imageData[k / 8] += (byte)(128 >> (k % 8));
                    }
                    cmds = cmds + System.BitConverter.ToString(imageData).Replace("-", string.Empty);
                    HCreateAddArrayToCommand(imageData);
                }
                cmds = cmds + "\r\n";
                cmds = cmds + "LF" + "\r\n";
                HCreateAddArrayToCommand(new byte[] { LF });
            }
            cmds = cmds + "LF" + "\r\n";
            HCreateAddArrayToCommand(new byte[] { LF });
        }

        /// <summary>
        /// 创建圆
        /// </summary>
        /// <param name="x"></param>圆位置x
        /// <param name="y"></param>圆位置y
        /// <param name="r"></param>半径
        /// <param name="lineWidth"></param>线宽
        public void HCreaterCircular(int x, int y, float r, float lineWidth, System.Drawing.Color color)
        {

        }

        /// <summary>
        /// 创建菱形
        /// </summary>
        /// <param name="x"></param>菱形位置x
        /// <param name="y"></param>菱形位置y
        /// <param name="width"></param>菱形宽度
        /// <param name="height"></param>菱形高度
        /// <param name="lineWidth"></param>线宽
        public void HCreaterDiamond(int x, int y, int width, int height, float lineWidth, System.Drawing.Color color)
        {
        }


        #endregion

        private void HCreateParser(string cmd_script, out string err_msg, out PrintConfig pcf) {
            err_msg = "";
            pcf = new PrintConfig();

            return;
        }

        List<byte> PrintDriver.HCreatePrint()
        {
            return null;
        }

        #region 创建打印报文
        /// <summary>
        /// Replaced with the hex form of cmdArray at the end of every HCreate2ESC call.
        /// </summary>
        private string hexCmds = "ESC HEX MODEL";

        /// <summary>
        /// Raw command bytes in emission order, boxed in an ArrayList, and the source for hexCmds.
        /// It grows across builds.
        /// </summary>
        private ArrayList cmdArray = new ArrayList();

        /// <summary>
        /// Frees the GDI handle returned by Bitmap.GetHbitmap in the two image writers.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// An empty string writes nothing. Otherwise the string is encoded as GB2312 and its first
        /// length bytes are appended, with length capped at the encoded size: "中文" encodes to 4
        /// bytes, and a length of 2 writes only the first two.
        /// </summary>
        private void HCreateAddStrToCommand(string str, int length)
        {
            if (str.Equals(""))
                return;
            byte[] contentByte;
            try
            {
                contentByte = Encoding.GetEncoding("GB2312").GetBytes(str);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            if (length > contentByte.Length)
                length = contentByte.Length;
            for (int i = 0; i < length; i++)
            {
                cmdArray.Add(contentByte[i]);
            }
        }



        private void HCreateAddArrayToCommand(byte[] array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                cmdArray.Add(array[i]);
            }
        }

        /// <summary>
        /// Unboxes each stored item with Convert.ToByte. Only bytes are ever added, so no value
        /// falls out of range.
        /// </summary>
        private byte[] HCreateConverToByteArray(ArrayList arrayList)
        {
            byte[] bytes = new byte[arrayList.Count];
            for (int i = 0; i < arrayList.Count; i++)
            {
                bytes[i] = Convert.ToByte(arrayList[i]);
            }
            return bytes;
        }

        /// <summary>
        /// Truncates the converted value toward zero, so 7.9 becomes 7 and -0.5 becomes 0. Every
        /// coordinate and size sent to the printer passes through here.
        /// </summary>
        public int HCreateDPIChange(int dpi_new, float pos) {
            return (int)PagerSetting.MillimeterToPixel(dpi_new, pos);
        }

        /// <summary>
        /// Parses a hex string into bytes after removing spaces: "1B 40" becomes 0x1B and 0x40. An
        /// odd-length string is padded with one space so the loop can take characters in pairs.
        /// </summary>
        private static byte[] strToHexByte(string hexString)
        {
            hexString = hexString.Replace(" ", "");
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
        #endregion
    }
}
