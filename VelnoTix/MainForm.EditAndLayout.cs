/*
 * Handles the main form's menu and toolbar commands for the active paint document: multi-colour
 * printing, the page and program settings dialogs, zoom, editing, alignment, z-order, pages,
 * rotation, cut outlines, tables, PDF font setup and cloud login. Most handlers only forward to
 * the active document's DrawArea or to a toolbar group, and with the null-conditional call they do
 * nothing when no document is open. Zoom changes go from numZoomScale through a debounce timer
 * into DrawAreaScale, which clamps the scale and then resizes, scrolls and repaints the board.
 * Chromatic printing builds one image per distinct drawing colour and hands colours, names,
 * images, cut paths and tape lengths together to a device print dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelnoTix.DialogForms;
using VelnoTix.UserControls;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System.Linq;
using Vellevia.UsbDev;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, AsNum.Aliexpress.Interface.IScreenShoterObserver
    {
        /// <summary>
        /// Prints each colour of the current page as its own image. The page is rebuilt, a print
        /// copy of the project is made, and the settings dialog opens with ChromaticPrinting on.
        /// Then every distinct colour used by non-shear-box objects is rendered, and one of three
        /// print dialogs is chosen by device type. It returns early with no active document, with a
        /// null project copy, when the dialog is cancelled, or when the DPI check fails.
        /// </summary>
        private void tsmPrintChromatic_Click(object sender, EventArgs e)
        {
            if (CurrentActivatedPaintDocument == null) return;

            CurrentActivatedPaintDocument.BuildCurrentPageVO();
            var currentProjectVO = BuildPrintProjectCopy();
            // A null copy ends the handler before any dialog has been created, so there is nothing
            // to dispose.
            if (currentProjectVO == null) return;

            // Declared outside the OK branch so the disposal at the end of the method can reach
            // it; it stays null on every path that never builds a preview.
            VelnoTix.DialogForms.PrintPreviewForm ppf = null;
            // 对话框打开时已把PageRange存成"#"，所以在打开前记下用户的页码范围
            string origPageRange = VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.PageRange;
            // This is written on the shared static settings before the dialog is constructed, and
            // this method does not set it back afterwards.
            VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = true;
            VelnoTix.DialogForms.PrintSettingsForm psf = new VelnoTix.DialogForms.PrintSettingsForm();
            psf.CurrentPrinter = _currentPrinter;
            if (psf.ShowDialog(this) == DialogResult.OK)        // 设置条件
            {
                // settings is the same shared static object, so the IsAutoSize and PageRange
                // writes below change state that other print paths also read.
                PrintSettingsVO settings = VelnoTix.DialogForms.PrintSettingsForm.CurrentSettings;
                // Copied from the page toolbar checkbox after the dialog closes, so the toolbar
                // state wins over whatever the dialog held.
                settings.IsAutoSize = paintToolbarGroupPage.cbAutoSize.Checked;
                // On a failed DPI check only psf exists, so it is disposed here before returning.
                if (!CheckPrintDpi(currentProjectVO, settings)) { psf.Dispose(); return; }
                // The printer change is applied to the print copy, not to the open document.
                currentProjectVO.ChangePrinter(settings.CurrentPrinter);
                ppf = new VelnoTix.DialogForms.PrintPreviewForm(currentProjectVO);
                // The cut paths are built once and passed unchanged to whichever print dialog is
                // chosen below.
                List<GraphicsPath> cutPaths = ppf.BuildGraphicsPathList();
                List<DrawObject> drawObjects = CurrentActivatedPaintDocument.DrawArea.items;
                List<Color> colors = new List<Color>();

                foreach (var item in drawObjects)
                {
                    // 排除切刀切割线
                    if (item is DrawShearBox) continue;
                    // One object can contribute several colours, for example a fill and a line
                    // colour, so AddRange is used.
                    colors.AddRange(item.GetDrawColors());
                }
                // Distinct keeps first-seen order, so [Red, Transparent, Black, Red] becomes [Red,
                // Black]. Color equality also compares how the colour was made, so a named Red and
                // Color.FromArgb(255, 0, 0) count as two entries.
                colors = colors.Where(g => g != Color.Transparent).Distinct().ToList();
                // images and pagesTapLengths are filled in step with colors and share its indexes.
                var images = new List<Image>();
                var pagesTapLengths = new List<float>();
                bool singleColumnPending = false;

                // 强制发送后续色带页：临时将PageRange设为"#"，使BuildPrintImageList返回后续色带
                // PageRange sits on the shared static settings. The finally block restores it even
                // if building an image throws, so the "#" value never outlives this loop.
                settings.PageRange = "#";
                try
                {
                    // The loop runs over a copy because colors.Remove below changes the list, and
                    // enumerating the list itself would then throw.
                    foreach (Color color in colors.ToList())
                    {
                        // Color2Enum turns the drawing colour into the ribbon value, so each call
                        // renders only what uses that colour.
                        List<Image> ims = ppf.BuildPrintImageList(out singleColumnPending, PrinterManager.Color2Enum(color));
                        // A colour that builds no image is dropped from colors, so colors, images
                        // and pagesTapLengths keep the same indexes. Only the first image and the
                        // first tape length are kept for each colour.
                        if (ims != null && ims.Count > 0)
                        {
                            // PageTapLengths is read right after the build, so index 0 belongs to
                            // the colour just rendered.
                            pagesTapLengths.Add(ppf.PageTapLengths[0]);
                            images.Add(ims[0]);
                        }
                        else
                        {
                            colors.Remove(color);
                        }
                    }
                }
                finally
                {
                    settings.PageRange = origPageRange; // 恢复原始页码范围
                }
                // OEM 热敏打印机
                if (OEMUsbCtrlFunc.IsEnabled)
                {
                    // The thermal USB branch and the network or serial branch below both use
                    // frmOEMPrintCrt with the same steps; any other device gets frmPrintCrt.
                    frmOEMPrintCrt fpc = new frmOEMPrintCrt(settings.DevPath);
                    fpc.DevPath = settings.DevPath;
                    // The ribbon is only queried, and the order only changed, when DevRibFirst is
                    // set; without it the colours keep their first-seen order.
                    if(settings.Option.DevRibFirst)
                    {
                        string errMsg = "";
                        Color matColor = Color.Black;
                        Color ribbonBackColor = Color.White;
                        string partNo = "";
                        string labelStyleNo = "";
                        int custom=0;
                        // If the device query fails, matColor is not used and the order stays as
                        // it is.
                        if (fpc.GetMatColor(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie,  ref ribbonBackColor, ref matColor,ref partNo,ref labelStyleNo,ref custom,ref errMsg))
                        {
                            // Moves the colour that matches the loaded ribbon to the front, and
                            // swaps the image at the same index with it. Index 0 means it is
                            // already first and -1 means it is absent, so neither swaps. Example:
                            // colors [Red, Black, Blue] with matColor Black gives index 1, so colors
                            // becomes [Black, Red, Blue].
                            int index = colors.IndexOf(matColor);
                            if (index > 0)
                            {
                                Color temp = colors[0];
                                colors[0] = colors[index];
                                colors[index] = temp;

                                Image tempImg = images[0];
                                images[0] = images[index];
                                images[index] = tempImg;
                            }
                        }
                    }
                    // The dialog gets colors, ColorNames and images aligned by index, so the swap
                    // above keeps a colour and its image together.
                    fpc.Colors = colors;
                    fpc.ColorNames.Clear();
                    // Each colour gets the name of the ribbon that PrinterManager.Color2Enum sends it
                    // to: the seven named colours and orange their own, any other colour black. So
                    // ColorNames keeps one entry per colour, at its index.
                    for (int j = 0; j < colors.Count; j++)
                    {
                        // == compares the full Color value, so only colours created as these named
                        // colours match; a colour made from ARGB values falls through to the last
                        // branch.
                        if (colors[j] == Color.Transparent)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
                        else if (colors[j] == Color.White)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
                        else if (colors[j] == Color.Black)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                        else if (colors[j] == Color.Red)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
                        else if (colors[j] == Color.Blue)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
                        else if (colors[j] == Color.Green)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
                        else if (colors[j] == Color.Yellow)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
                        else if (colors[j] == Color.Orange)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
                        else
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                    }

                    // The dialog is modal, so Dispose runs only after the user closes it.
                    fpc.CurrentSetting = settings;
                    fpc.Images = images;
                    fpc.CutPaths = cutPaths;
                    fpc.PageTapLengths = pagesTapLengths;
                    fpc.ShowDialog(this);
                    fpc.Dispose();
                }
                else if(ValidationUtil.IsNetPort(settings.DevPath) || ValidationUtil.IsSerialPort(settings.DevPath))
                {
                    // Network and serial ports take the same path as the USB thermal branch.
                    frmOEMPrintCrt fpc = new frmOEMPrintCrt(settings.DevPath);
                    fpc.DevPath = settings.DevPath;
                    // Only this branch also keeps the device path on the main form itself.
                    DevPath = settings.DevPath;
                    if (settings.Option.DevRibFirst)
                    {
                        string errMsg = "";
                        Color matColor = Color.Black;
                        Color ribbonBackColor = Color.White;
                        string partNo = "";
                        string labelStyleNo = "";
                        int custom = 0;
                        // Same ribbon query as the USB branch, with the same ref arguments.
                        if (fpc.GetMatColor(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, ref ribbonBackColor, ref matColor, ref partNo, ref labelStyleNo, ref custom, ref errMsg))
                        {
                            // Same move-to-front swap as above: index 0 or -1 leaves both lists
                            // unchanged.
                            int index = colors.IndexOf(matColor);
                            if (index > 0)
                            {
                                Color temp = colors[0];
                                colors[0] = colors[index];
                                colors[index] = temp;

                                Image tempImg = images[0];
                                images[0] = images[index];
                                images[index] = tempImg;
                            }
                        }
                    }
                    fpc.Colors = colors;
                    fpc.ColorNames.Clear();
                    // Same naming rule as the USB branch, one name per colour at its index.
                    for (int j = 0; j < colors.Count; j++)
                    {
                        if (colors[j] == Color.Transparent)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
                        else if (colors[j] == Color.White)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
                        else if (colors[j] == Color.Black)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                        else if (colors[j] == Color.Red)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
                        else if (colors[j] == Color.Blue)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
                        else if (colors[j] == Color.Green)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
                        else if (colors[j] == Color.Yellow)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
                        else if (colors[j] == Color.Orange)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
                        else
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                    }

                    fpc.CurrentSetting = settings;
                    fpc.Images = images;
                    fpc.CutPaths = cutPaths;
                    fpc.PageTapLengths = pagesTapLengths;
                    fpc.ShowDialog(this);
                    fpc.Dispose();
                }
                else // 非热敏打印机
                {
                    // This dialog is built without a path; its DevPath is set on the next line
                    // instead.
                    Vellevia.UsbDev.frmPrintCrt fpc = new Vellevia.UsbDev.frmPrintCrt();

                    fpc.DevPath = settings.DevPath;
                    string errMsg = "";
                    Color matColor = Color.Black;
                    Color ribbonBackColor = Color.White;

                    // This branch asks the device for the ribbon without checking DevRibFirst,
                    // using the out-parameter overload.
                    if (fpc.GetMatColor(MainForm.Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, out ribbonBackColor, out matColor, out errMsg))
                    {
                        // A colour missing from colors gives -1, so nothing is swapped.
                        int index = colors.IndexOf(matColor);
                        if (index > 0)
                        {
                            Color temp = colors[0];
                            colors[0] = colors[index];
                            colors[index] = temp;

                            Image tempImg = images[0];
                            images[0] = images[index];
                            images[index] = tempImg;
                        }
                    }

                    fpc.Colors = colors;
                    fpc.ColorNames.Clear();
                    // Names are built the same way as in the thermal branches.
                    for (int j = 0; j < colors.Count; j++)
                    {
                        if (colors[j] == Color.Transparent)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
                        else if (colors[j] == Color.White)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
                        else if (colors[j] == Color.Black)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                        else if (colors[j] == Color.Red)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
                        else if (colors[j] == Color.Blue)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
                        else if (colors[j] == Color.Green)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
                        else if (colors[j] == Color.Yellow)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
                        else if (colors[j] == Color.Orange)
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
                        else
                            fpc.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                    }

                    fpc.CurrentSetting = settings;
                    fpc.Images = images;
                    fpc.CutPaths = cutPaths;
                    fpc.PageTapLengths = pagesTapLengths;
                    fpc.ShowDialog(this);
                    fpc.Dispose();
                }
                // The canvas is repainted after whichever print dialog was shown closes.
                CurrentActivatedPaintDocument.DrawArea.Refresh();
            }
            // psf is disposed on both the OK and the cancel path; ppf exists only when the OK
            // branch got past the DPI check.
            psf.Dispose();
            if (ppf != null)
                ppf.Dispose();
        }
        /// <summary>
        /// Opens the page settings dialog on the active DrawArea. The dialog receives drawArea
        /// directly and nothing is done with its OK result here; the using block disposes it.
        /// </summary>
        private void tsmPageSettings_Click(object sender, EventArgs e)   // 设置画布相关属性
        {
            if (_currentActivatedPaintDocument == null) return;

            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;

            using (VelnoTix.DialogForms.PageSettingsForm pSettingsForm = new VelnoTix.DialogForms.PageSettingsForm(drawArea))
            {
                if (pSettingsForm.ShowDialog(this) == DialogResult.OK)
                {
                }
            }
        }
        #region 设置
        /// <summary>
        /// Opens the program settings dialog modally; the using block disposes it whatever the
        /// result.
        /// </summary>
        private void tsmSettings_Click(object sender, EventArgs e)
        {
            using (VelnoTix.DialogForms.SettingsForm form = new VelnoTix.DialogForms.SettingsForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {

                }
            }
        }
        #endregion



        #region 页面布局
        /// <summary>
        /// Steps up to the next multiple of PerZoomValue. If PerZoomValue were 10, a value of 93
        /// gives (int)(9.3 + 1) * 10 = 100, and 90 also gives 100.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)    // 画布放大 
        {
            // No step is taken once the control is at its maximum.
            if (numZoomScale.Value < numZoomScale.MaxValue)
            {
                numZoomScale.Value = (int)((numZoomScale.Value / PerZoomValue) + 1) * PerZoomValue;
            }

        }
        /// <summary>
        /// Steps down to the next lower multiple of PerZoomValue. The +4 lets a value just below a
        /// multiple count as that multiple. If PerZoomValue were 10: 96 gives 10 * 10 - 10 = 90, 93
        /// gives 9 * 10 - 10 = 80, and 90 gives 80.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)   // 画布缩小
        {
            if (numZoomScale.Value > numZoomScale.MinValue)
            {
                numZoomScale.Value = (int)((numZoomScale.Value + 4) / PerZoomValue) * PerZoomValue - PerZoomValue;
            }

        }
        /// <summary>
        /// Handles a fixed zoom entry from the scale menu: only that item stays checked, its text
        /// is copied into the zoom box, and the percentage is applied.
        /// </summary>
        private void tsmScale_Click(object sender, EventArgs e)    // 标尺相关
        {
            ToolStripMenuItem currentSelectedItem = (ToolStripMenuItem)sender;

            // 菜单单选效果
            foreach (ToolStripMenuItem item in tsmScale.DropDownItems)
            {
                item.Checked = false;
            }

            currentSelectedItem.Checked = true;

            // 获取当前所选的选项
            string currentText = ((ToolStripMenuItem)sender).Text.ToString();
            comboxZoom.Text = currentText;

            // 尺子缩放相关
            float scale = ValidationUtil.IntParse(comboxZoom.Text.Replace("%", "")) / 100f;
            // Text such as "150%" becomes 150, then 1.5 as the scale.
            DrawAreaScale(scale);
        }
        /// <summary>
        /// Ctrl plus wheel zooms one PerZoomValue step per event, kept between 5 and 500. The empty
        /// catch ignores any exception from setting the value.
        /// </summary>
        private void tsmScale_MouseWheel(object sender, MouseEventArgs e)   // 滚轮缩放
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.Delta > 0)
                    {
                        numZoomScale.Value = Math.Min(numZoomScale.Value + PerZoomValue, 500);
                    }
                    if (e.Delta < 0)
                    {
                        numZoomScale.Value = Math.Max(numZoomScale.Value - PerZoomValue, 5);
                    }
                }
            }
            catch { }
            
        }

        /// <summary>
        /// The text updates at once, but the scale is only stored. Restarting the timer means a
        /// quick run of changes reaches DrawAreaScale once, with the last value: 120 is stored as
        /// 1.2.
        /// </summary>
        private void numZoomScale_ValueChanged(object sender, EventArgs e)
        {
            txtZoomScaleText.Text = $"{numZoomScale.Value}%";
            _pendingScale = numZoomScale.Value / 100f;
            _zoomDebounceTimer.Stop();
            _zoomDebounceTimer.Start();
        }

        /// <summary>
        /// Stopping the timer makes it fire once per burst. The flag skips a nested call while a
        /// scale is being applied, and finally clears it even if scaling throws.
        /// </summary>
        private void ZoomDebounceTimer_Tick(object sender, EventArgs e)
        {
            _zoomDebounceTimer.Stop();
            if (_zoomUiUpdating) return;
            _zoomUiUpdating = true;
            try { DrawAreaScale(_pendingScale); }
            finally { _zoomUiUpdating = false; }
        }

        /// <summary>
        /// Applies a zoom typed or picked in the box, then checks the matching scale menu item.
        /// Text without "%" applies no scale but still updates the checks.
        /// </summary>
        private void comboxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(comboxZoom.Text))
                return;
            string txt = comboxZoom.Text.ToString();
            float scale = 1.0f;
            if (txt.IndexOf("%") > -1)
            {
                scale = ValidationUtil.IntParse(txt.Replace("%", "")) / 100f;
                DrawAreaScale(scale);
            }
            foreach (ToolStripMenuItem item in tsmScale.DropDownItems)
            {
                item.Checked = false;
                string tag = "";
                // Items without text are matched by their Tag; with no Tag the key stays "", and
                // since txt is never empty here it cannot match.
                if (string.IsNullOrEmpty(item.Text))
                {
                    if (item.Tag != null)
                    {
                        tag = item.Tag.ToString();
                    }
                }
                else
                    tag = item.Text.ToString();

                if (tag == txt)
                {
                    item.Checked = true;
                }
            }
        }

        /// <summary>
        /// Leaves fitting the whole label to the view to DrawArea.CommandFill.
        /// </summary>
        private void tsbFullLabel_Click(object sender, EventArgs e) // 标签显示完整
        {
            if (this.CurrentActivatedPaintDocument == null) return;
            DrawArea drawArea = this.CurrentActivatedPaintDocument.PaintBoard.DrawArea;

            drawArea.CommandFill();
        }
        /// <summary>
        /// Fits the paper to the board with a 100-pixel margin on each axis and uses the smaller
        /// ratio so both sides fit. Example: board 900x700, paper 800x300 gives 800/800 = 1 and
        /// 600/300 = 2, so the scale is 1, or 100%.
        /// </summary>
        private void tsbFullRegion_Click(object sender, EventArgs e)    // 区域显示完整
        {
            if (this.CurrentActivatedPaintDocument == null) return;

            DrawArea drawArea = this.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            Size size = this.CurrentActivatedPaintDocument.PaintBoard.Size;

            int paperWidth = drawArea.PageBackground.PaperBounds.Width;
            int paperHeight = drawArea.PageBackground.PaperBounds.Height;

            float scaleW = ((size.Width - 100) / (paperWidth * 1.0f));
            float scaleH = ((size.Height - 100) / (paperHeight * 1.0f));

            float minscale = Math.Min(scaleW, scaleH);        // 获取缩放系数

            // Updating the zoom control keeps its value and text matched to the scale applied on
            // the next line.
            numZoomScale.Value = minscale * 100f;
            DrawAreaScale(minscale);
        }
        /// <summary>
        /// Applies a zoom scale to the active board. It clamps first, so 0.02 becomes 0.05 and 7
        /// becomes 5, then sets ZoomScale. After that it raises the object-change step, scrolls to
        /// the origin, resizes the board, syncs the rulers and repaints.
        /// </summary>
        private void DrawAreaScale(float scale)    // 画布缩放，范围 5% ~ 500%
        {
            if (scale < 0.05f) scale = 0.05f;
            if (scale > 5f) scale = 5f;
            if (this.CurrentActivatedPaintDocument == null) return;

            DrawArea drawArea = this.CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            drawArea.ZoomScale = scale;
            this.CurrentActivatedPaintDocument.DrawArea_ObjectChanging(null, null);
            this.CurrentActivatedPaintDocument.ScrollTo(0f, 0f);
            this.CurrentActivatedPaintDocument.PaintBoard.UpdateDrawAreaSize();
            this.CurrentActivatedPaintDocument.SynchronizationDividingRule();
            drawArea.Invalidate();
        }
        #endregion
        /// <summary>
        /// DrawBorder takes left, top, right and bottom in that order; left and right have width 0,
        /// so only a top and a bottom line are drawn.
        /// </summary>
        private void labelResizeRect_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, labelResizeRect.ClientRectangle,
                                   Color.DimGray, 0, ButtonBorderStyle.Solid,
                                   Color.DimGray, 1, ButtonBorderStyle.Solid,
                                   Color.DimGray, 0, ButtonBorderStyle.Solid,
                                   Color.DimGray, 1, ButtonBorderStyle.Solid);
        }

        #region 右键菜单
        /// <summary>
        /// Each edit command goes to the active DrawArea and is skipped when no document is open.
        /// </summary>
        private void tsmUndo_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandUndo();
        }
        private void tsmRedo_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandRedo();
        }
        private void tsmCut_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandCut();
        }
        private void tsmCopy_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandCopy();
        }
        private void tsmPaste_Click(object sender, EventArgs e)
        {
            // The pages preview list is repainted after a paste so its thumbnails show the new
            // objects; this runs even without an active document.
            this._currentActivatedPaintDocument?.DrawArea.CommandPaste(false);
            m_rightsideToolForm.listViewPagesPreview.Invalidate();
        }
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandDelete();
        }
        private void tsmDrawObjectProperty_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.ShowDrawObjectProperty();
        }
        #endregion




        /// <summary>
        /// Selects every object on the active page through DrawArea.
        /// </summary>
        private void tsmSelectAll_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandSelectAll();
        }
        /// <summary>
        /// Adds the selected drawing to favourites; tsmAdd2Favorite below makes the same call.
        /// </summary>
        private void tsmAddToFavorite_Click(object sender, EventArgs e)
        {
            m_rightsideToolForm.AddDrawObject2Favorite();
        }
        private void tsmCopyToOtherPages_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.CopyToOtherPages();
        }
        private void tsmCopyToFllowPages_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.CopyToFllowPages();
        }

        /// <summary>
        /// Reuses one find-and-replace window: the selection is cleared, the window is shown
        /// modeless and owned by this form only if hidden, and then it is switched to find mode.
        /// </summary>
        private void tsmFinding_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            VelnoTix.DialogForms.FindingAndReplaceForm formFinding = this.FormFindingAndReplace;
            _currentActivatedPaintDocument.DrawArea.UnselectAll();
            if (!formFinding.Visible)
                formFinding.Show(this);

            formFinding.SetFormMode(FindingAndReplaceFormMode.Finding);
        }
        /// <summary>
        /// Same window as find, switched to replace mode.
        /// </summary>
        private void tsmReplace_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            VelnoTix.DialogForms.FindingAndReplaceForm formFinding = this.FormFindingAndReplace;
            _currentActivatedPaintDocument.DrawArea.UnselectAll();
            if (!formFinding.Visible)
                formFinding.Show(this);

            formFinding.SetFormMode(FindingAndReplaceFormMode.Replace);
        }
        private void tsmAdd2Favorite_Click(object sender, EventArgs e)
        {
            m_rightsideToolForm.AddDrawObject2Favorite();
        }
        /// <summary>
        /// Lock and unlock act on the active document and do nothing without one.
        /// </summary>
        private void tsmLock_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.Lock();
        }
        private void tsmUnlock_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.Unlock();
        }


        /// <summary>
        /// Leaves the colour reversal to the active document.
        /// </summary>
        private void tsmReverseColor_Click(object sender, EventArgs e)
        {
            this.CurrentActivatedPaintDocument?.ReverseColor();
        }

        /// <summary>
        /// The six paper-alignment items reuse the layout toolbar's handlers, passing the menu item
        /// as sender.
        /// </summary>
        private void tsmPaperAlginTop_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginTop_Click(sender, e); ;
        }
        private void tsmPaperAlginMiddle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginMiddle_Click(sender, e); ;
        }
        private void tsmPaperAlginBottom_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginBottom_Click(sender, e); ;
        }
        private void tsmPaperAlginLeft_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginLeft_Click(sender, e); ;
        }
        private void tsmPaperAlginCenter_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginCenter_Click(sender, e); ;
        }
        private void tsmPaperAlginRight_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginRight_Click(sender, e); ;
        }
        /// <summary>
        /// These six forward to the toolbar's object-alignment handlers, the same way as the paper
        /// ones above.
        /// </summary>
        private void tsmAlginTop_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginTop_Click(sender, e); ;
        }
        private void tsmAlginMiddle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginMiddle_Click(sender, e); ;
        }
        private void tsmAlginBottom_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginBottom_Click(sender, e); ;
        }
        private void tsmAlginLeft_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginLeft_Click(sender, e); ;
        }
        private void tsmAlginCenter_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginCenter_Click(sender, e); ;
        }
        private void tsmAlginRight_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginRight_Click(sender, e); ;
        }
        /// <summary>
        /// The four z-order commands are public and act on the active DrawArea.
        /// </summary>
        public void tsmZIndexTop_Click(object sender,EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandZIndexTop();
        }
        public void tsmZIndexFront_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandZIndexFront();
        }
        public void tsmZIndexBottom_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandZIndexBottom();
        }
        public void tsmZIndexBack_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandZIndexBack();
        }
        #region PDF字体替换器是全局单例，需要锁
        /// <summary>
        /// Registers the PDF font folder and substitution once per process. The first check avoids
        /// taking the lock after setup is done; the second, inside the lock, stops two racing
        /// threads from both registering.
        /// </summary>
        private static void EnsurePdfFontSubstitutions()
        {
            if (_pdfFontSubstitutionInitialized) return;
            lock (PdfFontSubstitutionLock)
            {
                if (_pdfFontSubstitutionInitialized) return;
                // The font folder is looked up under the application's startup path and is added
                // only if it exists; the substitution is added either way.
                string fontDir = System.IO.Path.Combine(Application.StartupPath, "Resources", "font");
                if (System.IO.Directory.Exists(fontDir))
                    Aspose.Pdf.Text.FontRepository.Sources.Add(new Aspose.Pdf.Text.FolderFontSource(fontDir));
                Aspose.Pdf.Text.FontRepository.Substitutions.Add(new GeneralPdfFontSubstitution());
                // The flag is set only after both registrations, so a call that throws before this
                // line leaves setup to be tried again.
                _pdfFontSubstitutionInitialized = true;
            }
        }
        #endregion
        #region PaintDocument
        /// <summary>
        /// Adds one sub-page to the active document.
        /// </summary>
        private void tsmInsertSinglePage_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.CreateNewSubPage();
        }
        /// <summary>
        /// Adds as many sub-pages as the dialog's count, one CreateNewSubPage call each; a count of
        /// 0 adds none.
        /// </summary>
        private void tsmInsertMultiPage_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;

            using (AddMutliPageForm form = new AddMutliPageForm())
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    int count = (int)form.nudCount.Value;
                    for (int i = 0; i < count; i++)
                    {
                        _currentActivatedPaintDocument.CreateNewSubPage();
                    }
                }
            }
        }
        /// <summary>
        /// Both page deletions are passed to the document's own handlers with the same sender and
        /// arguments.
        /// </summary>
        private void tsmDeleteCurrentPage_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.tsmPagesDelete_Click(sender, e);
        }
        private void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.tsmDeleteAfterPages_Click(sender, e);
        }
        #endregion

        private void tsbroatecustome_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rotates by repeated 90-degree right turns up to the angle in the menu item's Tag: 270
        /// gives three turns, 45 gives none, and a non-numeric Tag does nothing.
        /// </summary>
        private void tsbroate_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = this._currentActivatedPaintDocument?.DrawArea;
            if (drawArea == null) return;

            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            int angle = 0;
            if (int.TryParse(menuItem.Tag.ToString(), out angle))
            {
                for (int i = 90; i <= angle; i = i + 90)
                {
                    drawArea?.CommandRotateRight();
                }
            }
        }
        /// <summary>
        /// Applies to the following pages or to the other pages through the active document.
        /// </summary>
        private void tsbApplyBack_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.ApplyToFllowPages();
        }
        private void tsbApplyOther_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.ApplyToOtherPages();
        }
        /// <summary>
        /// Grouping and ungrouping of the selection go through DrawArea.
        /// </summary>
        private void tsbCreateGroup_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandGroup();
        }
        private void tsbCancelGroup_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.DrawArea.CommandUnGroup();
        }
        private void menuItemOutline_DropDownOpening(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The outline items click the shear-box toolbar buttons, so the buttons' own click
        /// handlers do the work.
        /// </summary>
        private void menuItemOutline_Add_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbAddShear.PerformClick();
        }
        private void menuItemOutline_Convert_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbConvert2Shear.PerformClick();
        }
        private void menuitemOutline_Triangle_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbTriangle.PerformClick();
        }
        private void menuitemOutline_Rectangle_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbRectangle.PerformClick();
        }
        private void menuItemOutline_Edging_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbEdging.PerformClick();
        }
        private void menuitemOutline_RoundRectangle_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbRoundRectangle.PerformClick();
        }
        private void menuitemOutline_Ellipse_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupShearBox.tsbEllipse.PerformClick();
        }
        /// <summary>
        /// Runs the document's table tool handler with null arguments and then shows the document.
        /// </summary>
        private void tsbInsertTable_Table_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.TsbTable_Click(null, null);
            this._currentActivatedPaintDocument?.Show();
        }
        /// <summary>
        /// The table edits go to the table toolbar group, skipped when that group is null.
        /// </summary>
        private void tsbInsertTable_row_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.InsertRow();
        }
        private void tsbInsertTable_column_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.InsertColumn();
        }
        private void tsbpropery_Click(object sender, EventArgs e)
        {
            this._currentActivatedPaintDocument?.ShowDrawTableProperty();
        }
        private void tsbframe_Click(object sender, EventArgs e)
        {
        }
        private void tsbsplitcell_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.Split();
        }
        private void tsbUnitcell_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.Join();
        }
        private void tsbColumnset_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.SetColumnWidth();
        }
        private void tsbColumnFit_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.SameColumnWidth();
        }
        private void tsbrowSet_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.SetRowHeight();
        }
        private void tsbrowFit_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupTable?.SameRowHeight();
        }
        private void tsbDelTable_row_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupTable?.DeleteRow();
        }
        private void tsbDelTable_column_Click(object sender, EventArgs e)
        {
            this.paintToolbarGroupTable?.DeleteColumn();
        }
        /// <summary>
        /// Deletes only the selected tables; any other selected objects stay.
        /// </summary>
        private void tsbDelTable_table_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = this._currentActivatedPaintDocument?.DrawArea;
            if (drawArea == null) return;

            // 选中表格存在时直接删除全部已选中的表格。
            List<DrawTable> tablesToDelete = new List<DrawTable>();
            // The tables are copied into their own list first, so that list still holds them after
            // UnselectAll.
            foreach (DrawObject item in drawArea.SelectionObjects)
            {
                DrawTable table = item as DrawTable;
                if (table != null) tablesToDelete.Add(table);
            }
            if (tablesToDelete.Count == 0) return;

            // 用 CommandDelete 的标准路径删除
            drawArea.UnselectAll();
            foreach (DrawTable table in tablesToDelete) table.Selected = true;
            // Only the tables are selected at this point, so the normal delete command removes
            // just them.
            drawArea.CommandDelete();
        }
        /// <summary>
        /// Opens the cloud operation dialog with an empty second argument and disposes it;
        /// ControlDisable runs whatever the dialog returns.
        /// </summary>
        private void cloudLogin_Click(object sender, EventArgs e)
        {
            VelnoTix.DialogForms.ProjectOperationForm poform = new VelnoTix.DialogForms.ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
            if (poform.ShowDialog(this) == DialogResult.OK)
            {

            }
            poform.Dispose();
            this.ControlDisable();
        }

    }
}
