using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        #region DisplayItem

        public class PrintPreviewPage
        {
            public string Num { get; set; }
            public Image Image { get; set; }
        }

        #endregion

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewForm));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            tsbFirst = new System.Windows.Forms.ToolStripButton();
            tsbPre = new System.Windows.Forms.ToolStripButton();
            tsbNext = new System.Windows.Forms.ToolStripButton();
            tsbLast = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tsbZoomIn = new System.Windows.Forms.ToolStripButton();
            cbbZoom = new System.Windows.Forms.ToolStripComboBox();
            tsbZoomOut = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            tsbPrintSettings = new System.Windows.Forms.ToolStripButton();
            tsbPrint = new System.Windows.Forms.ToolStripButton();
            tsbClose = new System.Windows.Forms.ToolStripButton();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            pageInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            paintBoard = new Vellevia.LibCore.PaintBoard();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tsbFirst, tsbPre, tsbNext, tsbLast, toolStripSeparator1, tsbZoomIn, cbbZoom, tsbZoomOut, toolStripSeparator2, tsbPrintSettings, tsbPrint, tsbClose });
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            toolStrip1.Paint += new PaintEventHandler(toolStrip1_Paint);
            // 
            // tsbFirst
            // 
            tsbFirst.Image = VelnoTix.Properties.Resources._20x20_到起始;
            resources.ApplyResources(tsbFirst, "tsbFirst");
            tsbFirst.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            tsbFirst.Name = "tsbFirst";
            tsbFirst.Click += new System.EventHandler(tsbFirst_Click);
            // 
            // tsbPre
            // 
            tsbPre.Image = VelnoTix.Properties.Resources._20x20_后退;
            resources.ApplyResources(tsbPre, "tsbPre");
            tsbPre.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            tsbPre.Name = "tsbPre";
            tsbPre.Click += new System.EventHandler(tsbPre_Click);
            // 
            // tsbNext
            // 
            tsbNext.Image = VelnoTix.Properties.Resources._20x20_前进;
            resources.ApplyResources(tsbNext, "tsbNext");
            tsbNext.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            tsbNext.Name = "tsbNext";
            tsbNext.Click += new System.EventHandler(tsbNext_Click);
            // 
            // tsbLast
            // 
            tsbLast.Image = VelnoTix.Properties.Resources._20x20_到最后;
            resources.ApplyResources(tsbLast, "tsbLast");
            tsbLast.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            tsbLast.Name = "tsbLast";
            tsbLast.Click += new System.EventHandler(tsbLast_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbZoomIn
            // 
            tsbZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbZoomIn.Image = VelnoTix.Properties.Resources._24x24_缩小;
            tsbZoomIn.Margin = new System.Windows.Forms.Padding(0);
            tsbZoomIn.Name = "tsbZoomIn";
            resources.ApplyResources(tsbZoomIn, "tsbZoomIn");
            tsbZoomIn.Click += new System.EventHandler(tsbZoomIn_Click);
            // 
            // cbbZoom
            // 
            cbbZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbbZoom, "cbbZoom");
            cbbZoom.Items.AddRange(new object[] { resources.GetString("cbbZoom.Items"), resources.GetString("cbbZoom.Items1"), resources.GetString("cbbZoom.Items2"), resources.GetString("cbbZoom.Items3"), resources.GetString("cbbZoom.Items4"), resources.GetString("cbbZoom.Items5"), resources.GetString("cbbZoom.Items6"), resources.GetString("cbbZoom.Items7"), resources.GetString("cbbZoom.Items8"), resources.GetString("cbbZoom.Items9") });
            cbbZoom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            cbbZoom.Name = "cbbZoom";
            cbbZoom.SelectedIndexChanged += new System.EventHandler(cbbZoom_SelectedIndexChanged);
            cbbZoom.Click += new System.EventHandler(cbbZoom_Click);
            // 
            // tsbZoomOut
            // 
            tsbZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tsbZoomOut.Image = VelnoTix.Properties.Resources._24x24_放大;
            tsbZoomOut.Margin = new System.Windows.Forms.Padding(0);
            tsbZoomOut.Name = "tsbZoomOut";
            resources.ApplyResources(tsbZoomOut, "tsbZoomOut");
            tsbZoomOut.Click += new System.EventHandler(tsbZoomOut_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbPrintSettings
            // 
            tsbPrintSettings.Image = VelnoTix.Properties.Resources._20x20__打印设置;
            resources.ApplyResources(tsbPrintSettings, "tsbPrintSettings");
            tsbPrintSettings.Name = "tsbPrintSettings";
            tsbPrintSettings.Click += new System.EventHandler(tsbPrintSettings_Click);
            // 
            // tsbPrint
            // 
            tsbPrint.Image = VelnoTix.Properties.Resources._20x20_打印_92;
            resources.ApplyResources(tsbPrint, "tsbPrint");
            tsbPrint.Margin = new System.Windows.Forms.Padding(8, 1, 0, 2);
            tsbPrint.Name = "tsbPrint";
            tsbPrint.Click += new System.EventHandler(tsbPrint_Click);
            // 
            // tsbClose
            // 
            tsbClose.Image = VelnoTix.Properties.Resources._30x30_关闭;
            resources.ApplyResources(tsbClose, "tsbClose");
            tsbClose.Name = "tsbClose";
            tsbClose.Click += new System.EventHandler(tsbClose_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pageInfoLabel });
            resources.ApplyResources(statusStrip1, "statusStrip1");
            statusStrip1.Name = "statusStrip1";
            // 
            // pageInfoLabel
            // 
            pageInfoLabel.Name = "pageInfoLabel";
            resources.ApplyResources(pageInfoLabel, "pageInfoLabel");
            // 
            // paintBoard
            // 
            resources.ApplyResources(paintBoard, "paintBoard");
            paintBoard.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            paintBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            paintBoard.DPI = 11.8F;
            paintBoard.Name = "paintBoard";
            paintBoard.ShowRule = false;
            paintBoard.Resize += new System.EventHandler(paintBoard_Resize);
            // 
            // PrintPreviewForm
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            Controls.Add(statusStrip1);
            Controls.Add(paintBoard);
            Controls.Add(toolStrip1);
            MinimizeBox = false;
            Name = "PrintPreviewForm";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(PrintPreviewForm_FormClosing);
            Load += new System.EventHandler(PrintPreviewForm_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void DrawPageGraphics(Graphics g, Bitmap reverseTarget, RectangleF sliceWorld)
        {
            foreach (DrawObject draw in _currentPageGraphics)
            {
                // 分 slice 绘制：只画与 sliceWorld 相交的对象（sliceWorld 为 Empty 时不跳过）
                if (reverseTarget == null && !sliceWorld.IsEmpty && !draw.Bounds.IntersectsWith(sliceWorld)) continue;
                bool occlusion = false;
                Color line = Color.Empty;
                Color font = Color.Empty;
                Color fill = Color.Empty;
                var objectColor = draw.PreviewColor;
                if (drawObjectColor != Color.Transparent)
                {
                    if (draw.GetDrawColors().Contains(drawObjectColor))
                    {
                        draw.PreviewColor = drawObjectColor;
                        if (PrinterManager.IsTooLightFor1Bpp(drawObjectColor))
                        {
                            occlusion = true;
                            line = draw.ColorFormat.LineColor.Value;
                            font = draw.ColorFormat.FontColor.Value;
                            fill = draw.ColorFormat.FillColor.Value;
                            draw.ColorFormat.FontColor = draw.ColorFormat.LineColor = Color.Black;
                            if (draw.ColorFormat.FillColor != Color.Transparent)
                            {
                                draw.ColorFormat.FillColor = Color.Black;
                            }
                            draw.PreviewColor = Color.Black;
                            if (draw is DrawText drawText)
                            {
                                drawText.SetAllTextColorFormat(draw.ColorFormat);
                            }
                        }
                    }
                    else
                    {
                        /// 打印时屏蔽背景元素
                        if (!EnableOcclusionMask) continue;
                        if (draw is DrawImage) continue;
                        occlusion = true;
                        line = draw.ColorFormat.LineColor.Value;
                        font = draw.ColorFormat.FontColor.Value;
                        fill = draw.ColorFormat.FillColor.Value;
                        draw.ColorFormat.FontColor = draw.ColorFormat.LineColor = Color.White;
                        if (draw.ColorFormat.FillColor != Color.Transparent)
                        {
                            draw.ColorFormat.FillColor = Color.White;
                        }
                        draw.PreviewColor = Color.White;
                        if (draw is DrawText drawText)
                        {
                            drawText.SetAllTextColorFormat(draw.ColorFormat);
                        }
                    }
                }
                
                else
                {
                    // 无 drawObjectColor 覆盖时，需强制深色打印的机种仍需把太浅的颜色抬黑
                    if (ForceDarkForSinglePass || IsForceDarkPrinter)
                    {
                        var line0 = draw.ColorFormat.LineColor.Value;
                        var font0 = draw.ColorFormat.FontColor.Value;
                        var fill0 = draw.ColorFormat.FillColor.Value;
                        bool lineLight = PrinterManager.IsTooLightFor1Bpp(line0);
                        bool fontLight = PrinterManager.IsTooLightFor1Bpp(font0);
                        bool fillLight = PrinterManager.IsTooLightFor1Bpp(fill0);
                        if (lineLight || fontLight || fillLight)
                        {
                            occlusion = true;
                            line = line0; font = font0; fill = fill0;
                            if (lineLight) draw.ColorFormat.LineColor = Color.Black;
                            if (fontLight) draw.ColorFormat.FontColor = Color.Black;
                            if (fillLight) draw.ColorFormat.FillColor = Color.Black;
                            draw.PreviewColor = Color.Black;
                            if (draw is DrawText drawText) drawText.SetAllTextColorFormat(draw.ColorFormat);
                        }
                    }
                }

                try
                {
                    if (draw is DrawReverseColor)
                    {
                        // 仅在给出 reverseTarget 时做反色
                        if (reverseTarget != null)
                        {
                            Vellevia.Utils.UICommonUtil.ReverseColor(reverseTarget, draw.Bounds);
                        }
                    }
                    else if (draw is DrawBarCode)
                    {
                        ((DrawBarCode)draw).InitBitmap();
                        draw.DrawPreview(g);
                    }
                    else if (draw is DrawImage drawimage && drawimage.Image != null)
                    {
                        using (Bitmap image = new Bitmap(drawimage.Image))
                        {
                            switch (draw.RotationAngle)
                            {
                                case RotationAngle.Degree_90:
                                    image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    break;

                                case RotationAngle.Degree_180:
                                    image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    break;

                                case RotationAngle.Degree_270:
                                    image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    break;
                            }
                            if (draw.Overturn == 1)
                                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            else if (draw.Overturn == 2)
                                image.RotateFlip(RotateFlipType.Rotate180FlipX);
                            else if (draw.Overturn == 3)
                                image.RotateFlip(RotateFlipType.Rotate180FlipNone);

                            Bitmap zoomed = null, temp = null, alphaSnap = null, restored = null;
                            Bitmap src = image;
                            bool srcOwned = false;
                            try
                            {
                                // 计算源图到世界坐标的映射；分 slice 时只处理 sliceWorld 与 draw.Bounds 相交的那一块源图。
                                var fullBounds = draw.Bounds;
                                int drawW = (int)fullBounds.Width, drawH = (int)fullBounds.Height;
                                int worldX = (int)fullBounds.X;
                                int worldY = (int)fullBounds.Y;
                                bool shouldProcess = true;

                                if (reverseTarget == null && !sliceWorld.IsEmpty && fullBounds.Width > 0 && fullBounds.Height > 0 && src.Width > 0 && src.Height > 0)
                                {
                                    var drawRect = RectangleF.Intersect(fullBounds, sliceWorld);
                                    double scaleX = (double)src.Width / fullBounds.Width;
                                    double scaleY = (double)src.Height / fullBounds.Height;

                                    int sx = (int)Math.Floor((drawRect.X - fullBounds.X) * scaleX);
                                    int sy = (int)Math.Floor((drawRect.Y - fullBounds.Y) * scaleY);
                                    int sx2 = (int)Math.Ceiling((drawRect.Right - fullBounds.X) * scaleX);
                                    int sy2 = (int)Math.Ceiling((drawRect.Bottom - fullBounds.Y) * scaleY);
                                    sx = Math.Max(0, Math.Min(sx, src.Width));
                                    sy = Math.Max(0, Math.Min(sy, src.Height));
                                    sx2 = Math.Max(sx, Math.Min(sx2, src.Width));
                                    sy2 = Math.Max(sy, Math.Min(sy2, src.Height));
                                    int pixW = sx2 - sx, pixH = sy2 - sy;

                                    if (pixW > 0 && pixH > 0)
                                    {
                                        src = image.Clone(new Rectangle(sx, sy, pixW, pixH), image.PixelFormat);
                                        srcOwned = true;
                                        worldX = (int)Math.Round(fullBounds.X + sx / scaleX);
                                        worldY = (int)Math.Round(fullBounds.Y + sy / scaleY);
                                        drawW = Math.Max(1, (int)Math.Round(pixW / scaleX));
                                        drawH = Math.Max(1, (int)Math.Round(pixH / scaleY));
                                    }
                                    else
                                    {
                                        shouldProcess = false;
                                    }
                                }
                                if (shouldProcess)
                                {
                                    zoomed = Vellevia.Utils.UICommonUtil.ZoomPicture(src, drawW, drawH);
                                    temp = zoomed;

                                    // dither/阈值会丢失半透明边缘，先保存 Alpha 快照，处理后再恢复
                                    alphaSnap = CreateAlphaSnapshot(src, drawW, drawH);

                                    if (UICommonUtil.IsRGBColorImage(temp) && PrintSettingsForm.CurrentSettings.GrayscaleMode && !PrintSettingsForm.CurrentSettings.GrayHDMode)
                                    {
                                        if (temp.Width < 640 && temp.Height < 640)
                                        {
                                            // 小图：提亮→灰度→锐化
                                            float brightness = 1.0629921f;
                                            var bright = UICommonUtil.AdjustContrastAndBrightness(temp, brightness, 0f);
                                            if (!ReferenceEquals(bright, temp))
                                            {
                                                temp.Dispose();
                                                temp = bright;
                                            }
                                            var gray = UICommonUtil.GrayImage(temp, 2);
                                            if (!ReferenceEquals(gray, temp))
                                            {
                                                temp.Dispose();
                                                temp = gray;
                                            }
                                            // 锐化
                                            var sharpened = UICommonUtil.SharpenImage(temp);
                                            if (!ReferenceEquals(sharpened, temp))
                                            {
                                                temp.Dispose();
                                                temp = sharpened;
                                            }
                                        }
                                        var dithered = UICommonUtil.dither(temp);
                                        if (!ReferenceEquals(dithered, temp))
                                        {
                                            temp.Dispose();
                                            temp = dithered;
                                        }
                                    }
                                    else
                                    {
                                        var bmw = UICommonUtil.convertToBMW(temp);
                                        if (!ReferenceEquals(bmw, temp))
                                        {
                                            temp.Dispose();
                                            temp = bmw;
                                        }
                                    }

                                    Bitmap finalImage = temp;
                                    if (alphaSnap != null)
                                    {
                                        restored = RestoreAlphaToProcessed(temp, alphaSnap);
                                        if (restored != null) finalImage = restored;
                                    }

                                    var inkColor = drawimage.GetPrintForeColor();
                                    Bitmap drawn = finalImage;
                                    bool drawnOwned = false;
                                    if (DrawImage.ShouldRecolor(inkColor))
                                    {
                                        var recolored = DrawImage.ThresholdToPrintColor(finalImage, inkColor);
                                        if (recolored != null)
                                        {
                                            drawn = recolored;
                                            drawnOwned = true;
                                        }
                                    }
                                    g.DrawImageUnscaled(drawn, new Point(worldX, worldY));
                                    if (drawimage.MirrorImage > 0)
                                    {
                                        var gMirror = g.Save();
                                        try { drawimage.ApplyMirrorTransformForPrint(g); g.DrawImageUnscaled(drawn, new Point(worldX, worldY)); }
                                        catch { /* ignored */ }
                                        finally { g.Restore(gMirror); }
                                    }
                                    if (drawnOwned) drawn.Dispose();
                                }
                            }
                            catch (Exception)
                            {
                                /* ignored */
                            }
                            finally
                            {
                                if (restored != null) restored.Dispose();
                                if (alphaSnap != null) alphaSnap.Dispose();
                                if (temp != null && !ReferenceEquals(temp, zoomed)) temp.Dispose();
                                if (zoomed != null) zoomed.Dispose();
                                if (srcOwned) src.Dispose();
                            }
                        }
                    }
                    else if (draw is DrawDecorativeFrame frame)
                    {
                        var caseCup = new[] { PrinterSeries.Cube200, PrinterSeries.Omni, PrinterSeries.Omni_Mobil };
                        // 自动尺寸或 Excel 自动长度时，按打印区域缩放装饰框。
                        if ((PrintSettingsForm.CurrentSettings.IsAutoSize
                                && this.CheckMaterial()
                            && !caseCup.Contains(CurrentPrinter))
                            || isExcelAutoLength)
                        {
                            frame.FitToPrintArea(paperAvailableBounds);
                        }
                        ((DrawDecorativeFrame)draw).DrawPreview(g);
                    }
                    else
                    {
                        draw.DrawPreview(g);
                    }
                }
                finally
                {
                    if (occlusion)
                    {
                        draw.ColorFormat.LineColor = line;
                        draw.ColorFormat.FontColor = font;
                        draw.ColorFormat.FillColor = fill;
                        if (draw is DrawText drawText)
                        {
                            drawText.SetAllTextColorFormat(draw.ColorFormat);
                        }
                    }
                    draw.PreviewColor = objectColor;
                }
            }
        }
    }
}
