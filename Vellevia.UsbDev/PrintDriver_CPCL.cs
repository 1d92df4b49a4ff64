/*
 * Builds the CPCL command text for one label from a PrintConfig. HCreatePrint writes the "!"
 * header with resolution, height and copy count, then page width, speed, contrast and rotation,
 * then the commands for each layer, and ends with FORM (except on continuous paper) and PRINT.
 * Every command goes through Cmd into the shared cmds buffer, which HCreatePrint replaces at its
 * start, so HCreateText and HCreateBitmap add to whatever label is currently being built. DotsX
 * and DotsY read printerDPIX and printerDPIY, so HCreateSetup must copy those from the config
 * before any coordinate is converted.
 */
using System;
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
    /// CPCL 指令生成：HCreatePrint 返回一张标签的完整指令文本（"! 0 ..." 头到 PRINT），没有单独的设置包；
    /// 调用方按 EnCode 编码后下发。坐标由毫米按 DPIX/DPIY（点/毫米）换算成点。
    /// </summary>
    public class PrintDriver_CPCL
    {
        /// <summary>
        /// Must be set before HCreatePrint; while it is null, HCreatePrint returns an empty string.
        /// </summary>
        public PrintConfig printSettingConfig = null;

        public float printerDPIX;
        public float printerDPIY;

        private StringBuilder cmds = new StringBuilder();

        private void Cmd(string s)
        {
            // Each command ends with CR LF, the terminator CPCL expects between commands.
            cmds.Append(s).Append("\r\n");
        }

        public void HCreateSetup()
        {
            printerDPIX = printSettingConfig.DPIX;
            printerDPIY = printSettingConfig.DPIY;
        }

        private int DotsX(float mm) { return (int)PagerSetting.MillimeterToPixel(printerDPIX, mm); }
        private int DotsY(float mm) { return (int)PagerSetting.MillimeterToPixel(printerDPIY, mm); }

        public string HCreatePrint()
        {
            // The buffer is replaced before the null check, so text from an earlier label never
            // carries over, even when an empty string is returned.
            cmds = new StringBuilder();
            if (printSettingConfig == null) return "";
            HCreateSetup();
            PrintConfig cfg = printSettingConfig;
            // Resolution in dots per inch from dots per mm, e.g. 8 -> 203.
            int dpi = (int)(printerDPIY * 25.4f);
            // Header order is offset, horizontal resolution, vertical resolution, label height in
            // dots, quantity. The height is first rounded up to whole millimetres, so 30.2 mm
            // becomes 31 mm, and a Copy of 0 or below is sent as 1.
            Cmd(string.Format("! {0} {1} {2} {3} {4}", cfg.OffsetX, dpi, dpi, DotsY((float)Math.Ceiling(cfg.PageHeight)), Math.Max(1, cfg.Copy)));
            Cmd("PAGE-WIDTH " + DotsX((float)Math.Ceiling(cfg.PageWidth)));
            Cmd("SPEED " + cfg.Speed);
            // Density is shifted down by 3 and clamped to 0..3, so 5 gives CONTRAST 2, 2 gives 0
            // and 9 gives 3.
            Cmd("CONTRAST " + Math.Min(3, Math.Max(0, cfg.Density - 3)));
            if (cfg.FlipType == 3) Cmd("PAGE-ROTATE 180");
            if (cfg.Layers != null)
            {
                // Layers are walked from the last index to the first, so the first layer's
                // commands are emitted last and it prints over the others.
                for (int i = cfg.Layers.Count - 1; i >= 0; i--)
                {
                    object obj = cfg.Layers[i];
                    // Dispatch is on the exact runtime type name; a layer whose type name matches
                    // none of these cases emits nothing.
                    switch (obj.GetType().Name)
                    {
                        case "TextLayerConfig":
                            TextLayerConfig t = (TextLayerConfig)obj;
                            HCreateText(t.Content, t.FontSize, t.Angle, t.X, t.Y);
                            break;
                        case "DatetimeLayerConfig":
                            DatetimeLayerConfig d = (DatetimeLayerConfig)obj;
                            // Date-time layers take their size in points from ContentFont, falling
                            // back to 10 pt when no font is set.
                            HCreateText(d.Content, d.ContentFont == null ? 10f : d.ContentFont.SizeInPoints, d.Angle, d.X, d.Y);
                            break;
                        case "BarCodeLayerConfig":
                            BarCodeLayerConfig b = (BarCodeLayerConfig)obj;
                            // A barcode that already has a rendered bitmap is sent as a graphic
                            // scaled to the layer box. Only when there is none is a Code 128
                            // command built from Content, using VBARCODE for Rotat 90 or 270.
                            if (b.Bitmap != null)
                                HCreateBitmap(b.Bitmap, DotsX(b.X), DotsY(b.Y), DotsX(b.Width), DotsY(b.Height));
                            else if (!string.IsNullOrEmpty(b.Content))
                                Cmd(string.Format("{0} 128 1 1 {1} {2} {3} {4}", (b.Rotat == 90 || b.Rotat == 270) ? "VBARCODE" : "BARCODE", DotsY(b.Height), DotsX(b.X), DotsY(b.Y), b.Content));
                            break;
                        case "ImageLayerConfig":
                            ImageLayerConfig img = (ImageLayerConfig)obj;
                            if (img.FileData == null || img.FileData.Length == 0) break;
                            using (MemoryStream ms = new MemoryStream(img.FileData))
                            using (Image p = Image.FromStream(ms))
                            {
                                // Rotation is applied to the decoded image before scaling, so
                                // Width and Height describe the box after rotation.
                                if (img.Rotat == 90) p.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                else if (img.Rotat == 180) p.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                else if (img.Rotat == 270) p.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                HCreateBitmap(p, DotsX(img.X), DotsY(img.Y), DotsX(img.Width), DotsY(img.Height));
                            }
                            break;
                        case "LineLayerConfig":
                            LineLayerConfig l = (LineLayerConfig)obj;
                            Cmd(string.Format("LINE {0} {1} {2} {3} {4}", DotsX(l.X), DotsY(l.Y), DotsX(l.X1), DotsY(l.Y1), Math.Max(1, l.lineWidth)));
                            break;
                        case "RectangleLayerConfig":
                            RectangleLayerConfig r = (RectangleLayerConfig)obj;
                            // BOX takes top-left and bottom-right corners; the far corner is
                            // position plus size added in millimetres before conversion to dots.
                            Cmd(string.Format("BOX {0} {1} {2} {3} {4}", DotsX(r.X), DotsY(r.Y), DotsX(r.X + r.RectangWidth), DotsY(r.Y + r.RectangHeight), Math.Max(1, r.LineWidth)));
                            break;
                        case "RoundRectangleLayerConfig":
                            RoundRectangleLayerConfig rr = (RoundRectangleLayerConfig)obj;
                            Cmd(string.Format("BOX {0} {1} {2} {3} {4}", DotsX(rr.X), DotsY(rr.Y), DotsX(rr.X + rr.RoundRectangleWidth), DotsY(rr.Y + rr.RoundRectangleHeight), Math.Max(1, rr.LineWidth)));
                            break;
                        case "EllipseLayerConfig":
                            // CPCL has no ellipse command: the outline is drawn into a bitmap and sent with EG.
                            EllipseLayerConfig e = (EllipseLayerConfig)obj;
                            // Both sides are at least 1 dot, since a Bitmap cannot be created with
                            // a zero size.
                            int w = Math.Max(1, DotsX(e.EllipseWidth)), h = Math.Max(1, DotsY(e.EllipseHeight));
                            using (Bitmap bmp = new Bitmap(w, h))
                            {
                                using (Graphics g = Graphics.FromImage(bmp))
                                using (Pen pen = new Pen(Color.Black, Math.Max(1, e.LineWidth)))
                                {
                                    g.Clear(Color.White);
                                    float half = pen.Width / 2f;
                                    // Insetting by half the pen width keeps the whole stroke
                                    // inside the bitmap; with w 80 and pen 2, the ellipse is drawn
                                    // in a 78×78 box at (1,1).
                                    g.DrawEllipse(pen, half, half, w - pen.Width, h - pen.Width);
                                }
                                HCreateBitmap(bmp, DotsX(e.X), DotsY(e.Y), w, h);
                            }
                            break;
                    }
                }
            }
            // FORM makes the printer feed to the top of the next label after printing; continuous
            // media has no label top to feed to.
            if (cfg.PaperType != PaperType.Continuous) Cmd("FORM");
            Cmd("PRINT");
            return cmds.ToString();
        }

        /// <summary>
        /// 每行一条 TEXT（字体 24，SETMAG 按字号放大），旋转用 TEXT90/TEXT180/TEXT270。
        /// </summary>
        public void HCreateText(string content, float fontSize, int angle, float x, float y)
        {
            if (string.IsNullOrEmpty(content)) return;
            // Points become dots as size × 25.4/72 mm × dots per mm, and mul is the nearest
            // multiple of the 24-dot base font, at least 1. For example, 20 pt at 8 dots/mm is 56
            // dots, giving SETMAG 2 2, while 12 pt is 33 dots, giving mul 1.
            int dots = (int)(fontSize * 25.4f / 72f * printerDPIY);
            int mul = Math.Max(1, (int)Math.Round(dots / 24.0));
            string cmd = angle == 90 ? "TEXT90" : angle == 180 ? "TEXT180" : angle == 270 ? "TEXT270" : "TEXT";
            // Null characters are stripped and the text is split on any line ending, keeping empty
            // lines so the following lines keep their spacing.
            string[] lines = content.Replace("\0", "").Split(new string[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
            int px = DotsX(x), py = DotsY(y);
            // SETMAG stays in effect for later TEXT commands, which is why it is reset to 0 0
            // after the lines.
            if (mul > 1) Cmd(string.Format("SETMAG {0} {0}", mul));
            for (int i = 0; i < lines.Length; i++)
            {
                // Each line moves one scaled line height (24×mul dots) in the direction rotated
                // text stacks: +x for 90, −x for 270, −y for 180, +y otherwise. Empty lines send
                // nothing but still take their slot.
                int step = i * 24 * mul;
                int lx = angle == 90 ? px + step : angle == 270 ? px - step : px;
                int ly = angle == 90 || angle == 270 ? py : angle == 180 ? py - step : py + step;
                if (lines[i].Length > 0)
                    Cmd(string.Format("{0} 24 0 {1} {2} {3}", cmd, lx, ly, lines[i]));
            }
            if (mul > 1) Cmd("SETMAG 0 0");
        }

        /// <summary>
        /// EG 宽字节数 高 x y 十六进制数据：1 位打印（黑）。
        /// </summary>
        public void HCreateBitmap(Image image, int x, int y, int width, int height)
        {
            byte[] data;
            int w;
            using (Bitmap bmp = PrintDriver_TSPL.ScaleTo(image, width, height))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                w = bmp.Width;
                data = HCreatePrintHelper.getBitmapData(ms.ToArray());
            }
            if (data == null) return;
            // getBitmapData clears the bits of dark pixels; CPCL wants dark pixels as 1.
            for (int i = 0; i < data.Length; i++) data[i] ^= 0xFF;
            // Rows are padded to whole bytes, so a 100-dot-wide image uses 13 bytes per row, and
            // the row count is derived from the data length.
            int widthBytes = (w + 7) / 8;
            // EG takes its data as hexadecimal; BitConverter.ToString gives byte pairs separated
            // by dashes, which are removed.
            Cmd(string.Format("EG {0} {1} {2} {3} {4}", widthBytes, data.Length / widthBytes, x, y, BitConverter.ToString(data).Replace("-", string.Empty)));
        }
    }
}
