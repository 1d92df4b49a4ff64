/*
 * Builds TSPL printer commands as bytes. HCreatePrintSetting produces the media setup (size, gap
 * or black mark, speed, density, direction, reference point, code page), and HCreatePrint produces
 * one label from CLS through the layers to PRINT. Both first replace the shared cmbByteList and
 * call HCreateSetup, then append through Cmd, which encodes each line with the config's code page
 * plus CR LF; HCreateText and HCreateBitmap therefore add to whichever list is current.
 * HCreateBitmap writes raw binary rows rather than text. ScaleTo, which fits images to the target
 * size in dots, is also used by the CPCL driver.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Vellevia.LibCore;
using PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// TSPL 指令生成：HCreatePrintSetting 生成一次纸张设置（SIZE/GAP/SPEED/DENSITY/DIRECTION/REFERENCE），
    /// HCreatePrint 生成一张标签（CLS、各图层、PRINT 1,份数）。坐标由毫米按 DPIX/DPIY（点/毫米）换算成点。
    /// </summary>
    public class PrintDriver_TSPL
    {
        public PrintConfig printSettingConfig = null;

        /// <summary>
        /// Replaced rather than cleared by each HCreate call, so a list returned earlier stays as
        /// it was when the next call starts.
        /// </summary>
        public List<Byte> cmbByteList = new List<byte>();

        public float printerDPIX;
        public float printerDPIY;

        private Encoding Enc
        {
            // Looked up on every Cmd call from the config's EnCode code page number; UTF-8 is used
            // only while there is no config.
            get { return printSettingConfig == null ? Encoding.UTF8 : Encoding.GetEncoding(printSettingConfig.EnCode); }
        }

        private void Cmd(string s)
        {
            cmbByteList.AddRange(Enc.GetBytes(s + "\r\n"));
        }

        public void HCreateSetup()
        {
            printerDPIX = printSettingConfig.DPIX;
            printerDPIY = printSettingConfig.DPIY;
        }

        private int DotsX(float mm) { return (int)PagerSetting.MillimeterToPixel(printerDPIX, mm); }
        private int DotsY(float mm) { return (int)PagerSetting.MillimeterToPixel(printerDPIY, mm); }

        /// <summary>
        /// 纸张设置包：尺寸、间隙/黑标、速度、浓度、方向、参考点与代码页。
        /// </summary>
        public List<byte> HCreatePrintSetting()
        {
            // Requires printSettingConfig to be set, since HCreateSetup and the lines below read
            // it directly.
            cmbByteList = new List<byte>();
            HCreateSetup();
            // Size is rounded up to whole millimetres, so 50.3 × 30 becomes SIZE 51 mm,30 mm.
            Cmd(string.Format("SIZE {0} mm,{1} mm", Math.Ceiling(printSettingConfig.PageWidth), Math.Ceiling(printSettingConfig.PageHeight)));
            // Continuous paper has no gap; black-mark paper uses BLINE; every other type uses GAP.
            switch (printSettingConfig.PaperType)
            {
                case PaperType.Continuous:
                    Cmd("GAP 0 mm,0 mm"); break;
                case PaperType.BlackMark:
                    Cmd(string.Format("BLINE {0} mm,0 mm", printSettingConfig.Gap)); break;
                default:
                    Cmd(string.Format("GAP {0} mm,0 mm", printSettingConfig.Gap)); break;
            }
            Cmd("SPEED " + printSettingConfig.Speed);
            Cmd("DENSITY " + printSettingConfig.Density);
            // FlipType 3 (rotated) prints upside down: DIRECTION 1; every other value DIRECTION 0.
            Cmd("DIRECTION " + (printSettingConfig.FlipType == 3 ? 1 : 0));
            // OffsetX and OffsetY are passed through unconverted as the REFERENCE origin.
            Cmd(string.Format("REFERENCE {0},{1}", printSettingConfig.OffsetX, printSettingConfig.OffsetY));
            // 65001 is the UTF-8 code page number, so the printer is switched to UTF-8 to match
            // the bytes Enc produces.
            if (printSettingConfig.EnCode == 65001)
                Cmd("CODEPAGE UTF-8");
            return cmbByteList;
        }

        /// <summary>
        /// 一张标签：CLS、图层（列表末尾的先发，首个图层在最上层），最后 PRINT 1,Copy。
        /// </summary>
        public List<byte> HCreatePrint()
        {
            cmbByteList = new List<byte>();
            // Returns null, not an empty list, when there is no config.
            if (printSettingConfig == null) return null;
            HCreateSetup();
            // CLS clears the printer's image buffer so nothing from the previous label is printed.
            Cmd("CLS");
            PrintConfig cfg = printSettingConfig;
            if (cfg.Layers != null)
            {
                // Walked from the last layer to the first, so earlier layers are drawn later and
                // end up on top. The switch matches the exact runtime type name and skips any
                // other type.
                for (int i = cfg.Layers.Count - 1; i >= 0; i--)
                {
                    object obj = cfg.Layers[i];
                    switch (obj.GetType().Name)
                    {
                        case "TextLayerConfig":
                            TextLayerConfig t = (TextLayerConfig)obj;
                            HCreateText(t.Content, t.FontSize, t.Angle, t.X, t.Y);
                            break;
                        case "DatetimeLayerConfig":
                            DatetimeLayerConfig d = (DatetimeLayerConfig)obj;
                            HCreateText(d.Content, d.ContentFont == null ? 10f : d.ContentFont.SizeInPoints, d.Angle, d.X, d.Y);
                            break;
                        case "BarCodeLayerConfig":
                            BarCodeLayerConfig b = (BarCodeLayerConfig)obj;
                            if (b.Bitmap != null)
                                HCreateBitmap(b.Bitmap, DotsX(b.X), DotsY(b.Y), DotsX(b.Width), DotsY(b.Height));
                            else if (!string.IsNullOrEmpty(b.Content))
                                Cmd(string.Format("BARCODE {0},{1},\"128\",{2},{3},{4},2,2,\"{5}\"", DotsX(b.X), DotsY(b.Y), DotsY(b.Height), b.IsShowText ? 1 : 0, b.Rotat, Quote(b.Content)));
                            break;
                        case "ImageLayerConfig":
                            ImageLayerConfig img = (ImageLayerConfig)obj;
                            if (img.FileData == null || img.FileData.Length == 0) break;
                            using (MemoryStream ms = new MemoryStream(img.FileData))
                            using (Image p = Image.FromStream(ms))
                            {
                                // Rotation is applied to the decoded image before it is scaled
                                // into the Width × Height box.
                                if (img.Rotat == 90) p.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                else if (img.Rotat == 180) p.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                else if (img.Rotat == 270) p.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                HCreateBitmap(p, DotsX(img.X), DotsY(img.Y), DotsX(img.Width), DotsY(img.Height));
                            }
                            break;
                        case "LineLayerConfig":
                            LineLayerConfig l = (LineLayerConfig)obj;
                            int x0 = DotsX(l.X), y0 = DotsY(l.Y), x1 = DotsX(l.X1), y1 = DotsY(l.Y1);
                            int lw = Math.Max(1, l.lineWidth);
                            // Horizontal or vertical lines become a filled BAR spanning the two
                            // points, with the line width as the thin side; (10,20) to (110,20)
                            // with width 3 gives BAR 10,20,100,3. Any other slope uses DIAGONAL.
                            if (x0 == x1 || y0 == y1)
                                Cmd(string.Format("BAR {0},{1},{2},{3}", Math.Min(x0, x1), Math.Min(y0, y1), Math.Max(Math.Abs(x1 - x0), lw), Math.Max(Math.Abs(y1 - y0), lw)));
                            else
                                Cmd(string.Format("DIAGONAL {0},{1},{2},{3},{4}", x0, y0, x1, y1, lw));
                            break;
                        case "RectangleLayerConfig":
                            RectangleLayerConfig r = (RectangleLayerConfig)obj;
                            // BOX takes the top-left and bottom-right corners in dots plus a line
                            // thickness of at least 1.
                            Cmd(string.Format("BOX {0},{1},{2},{3},{4}", DotsX(r.X), DotsY(r.Y), DotsX(r.X + r.RectangWidth), DotsY(r.Y + r.RectangHeight), Math.Max(1, r.LineWidth)));
                            break;
                        case "RoundRectangleLayerConfig":
                            RoundRectangleLayerConfig rr = (RoundRectangleLayerConfig)obj;
                            Cmd(string.Format("BOX {0},{1},{2},{3},{4},{5}", DotsX(rr.X), DotsY(rr.Y), DotsX(rr.X + rr.RoundRectangleWidth), DotsY(rr.Y + rr.RoundRectangleHeight), Math.Max(1, rr.LineWidth), rr.RoundRectangRadius / 5));
                            break;
                        case "EllipseLayerConfig":
                            EllipseLayerConfig e = (EllipseLayerConfig)obj;
                            // Equal width and height in millimetres selects CIRCLE with that width
                            // as the diameter; otherwise ELLIPSE gets both sizes.
                            if (e.EllipseWidth == e.EllipseHeight)
                                Cmd(string.Format("CIRCLE {0},{1},{2},{3}", DotsX(e.X), DotsY(e.Y), DotsX(e.EllipseWidth), Math.Max(1, e.LineWidth)));
                            else
                                Cmd(string.Format("ELLIPSE {0},{1},{2},{3},{4}", DotsX(e.X), DotsY(e.Y), DotsX(e.EllipseWidth), DotsY(e.EllipseHeight), Math.Max(1, e.LineWidth)));
                            break;
                    }
                }
            }
            // PRINT 1,n prints one set of the label n times; a Copy below 1 is sent as 1.
            Cmd("PRINT 1," + Math.Max(1, cfg.Copy));
            return cmbByteList;
        }

        /// <summary>
        /// TSPL 字符串中的双引号写作 \["]。
        /// </summary>
        private static string Quote(string s)
        {
            // For example, the text say "hi" becomes say \["]hi\["].
            return s.Replace("\"", "\\[\"]");
        }

        /// <summary>
        /// 每行一条 TEXT，字体 TSS24.BF2（24 点阵），按字号换算成放大倍数。
        /// </summary>
        public void HCreateText(string content, float fontSize, int angle, float x, float y)
        {
            if (string.IsNullOrEmpty(content)) return;
            // Points to dots: 1 pt = 25.4 / 72 mm.
            int dots = (int)(fontSize * 25.4f / 72f * printerDPIY);
            // mul is the dot height divided by the 24-dot base font, rounded and at least 1, and
            // is used for both x and y magnification; 20 pt at 8 dots/mm gives 56 dots and mul 2.
            int mul = Math.Max(1, (int)Math.Round(dots / 24.0));
            // Any angle other than 90, 180 or 270 is printed unrotated.
            int rot = (angle == 90 || angle == 180 || angle == 270) ? angle : 0;
            string[] lines = content.Replace("\0", "").Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            int px = DotsX(x), py = DotsY(y);
            for (int i = 0; i < lines.Length; i++)
            {
                int step = i * 24 * mul;
                // Lines are spaced 24×mul dots apart in the direction rotated text stacks: −x for
                // 90, +x for 270, −y for 180, +y for 0. Empty lines send nothing but still take
                // their slot.
                int lx = rot == 90 ? px - step : rot == 270 ? px + step : px;
                int ly = rot == 0 ? py + step : rot == 180 ? py - step : py;
                if (lines[i].Length > 0)
                    Cmd(string.Format("TEXT {0},{1},\"TSS24.BF2\",{2},{3},{4},\"{5}\"", lx, ly, rot, mul, mul, Quote(lines[i])));
            }
        }

        /// <summary>
        /// BITMAP x,y,宽字节数,高,0,数据：图像缩放到目标点数后二值化，0 位打印（黑）。
        /// </summary>
        public void HCreateBitmap(Image image, int x, int y, int width, int height)
        {
            byte[] data;
            int w, h;
            using (Bitmap bmp = ScaleTo(image, width, height))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                w = bmp.Width; h = bmp.Height;
                data = HCreatePrintHelper.getBitmapData(ms.ToArray());
            }
            if (data == null) return;
            int widthBytes = (w + 7) / 8;
            // The row count comes from the data length; a 100-dot width uses 13 bytes per row, so
            // 1300 bytes give 100 rows.
            int rows = data.Length / widthBytes;
            // Only the header text goes through Enc. Mode 0 overwrites the buffer, and the image
            // bytes follow as raw binary, not hex, before the closing CR LF.
            cmbByteList.AddRange(Enc.GetBytes(string.Format("BITMAP {0},{1},{2},{3},0,", x, y, widthBytes, rows)));
            cmbByteList.AddRange(data);
            cmbByteList.AddRange(new byte[] { 13, 10 });
        }

        /// <summary>
        /// Nearest-neighbour scaling onto white; a size of 0 or less keeps the image size.
        /// </summary>
        internal static Bitmap ScaleTo(Image image, int width, int height)
        {
            // A zero or negative target size in either direction keeps the source image's own size
            // in both directions.
            if (width <= 0 || height <= 0) { width = image.Width; height = image.Height; }
            // The caller owns the returned bitmap and must dispose it.
            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.InterpolationMode = InterpolationMode.NearestNeighbor;
                // Nearest-neighbour sampling with a half-pixel offset keeps edges sharp and
                // unshifted instead of blending them.
                g.PixelOffsetMode = PixelOffsetMode.Half;
                g.DrawImage(image, 0, 0, width, height);
            }
            return bmp;
        }
    }
}
