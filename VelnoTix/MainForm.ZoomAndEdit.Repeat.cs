/*
 * Handles MainForm's menu and toolbar events for chromatic printing, page zoom, editing,
 * alignment, layering, pages, shear-box outlines, tables and grid lines, almost all of them acting
 * on the active paint document. Most edit, layer and page handlers pass straight to the active
 * document or its DrawArea and do nothing when no document is active. The zoom controls all move
 * comboxZoom; comboxZoom_SelectedIndexChanged turns its selected item into a scale and passes it
 * to DrawAreaScale, which clamps it and resizes the board. Chromatic printing builds one image per
 * page, splits each page into one image per colour and hands the images, cut paths, tail lengths
 * and colour names to a device print dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;
using Excel;
using VelnoTix.DialogForms;
using VelnoTix.Others;
using VelnoTix.SVEditor.DialogForms;
using VelnoTix.UserControls;
using VelnoTix.WinAPI;
using Vellevia.EventBus;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Common;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Language;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using Vellevia.UsbDev;
using Vellevia.UsbDev.Printing;
using WeifenLuo.WinFormsUI.Docking;
using ToolStrip = System.Windows.Forms.ToolStrip;

namespace VelnoTix
{
    /// <summary>
    /// 功能：主窗口
    /// </summary>
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        #region 工具条-高级

        /// <summary>
        /// Runs the chromatic print. It builds the project, asks for print settings, renders the
        /// page images and collects the drawing colours. Each page image is split by colour, the
        /// split is checked for a full and non-empty result, and everything goes to an OEM or a
        /// standard print dialog. Every early exit shows a warning and returns before any print
        /// dialog opens.
        /// </summary>
        private void tsmPrintChromatic_Click(object sender, EventArgs e)
        {
            if (CurrentActivatedPaintDocument == null) return;
            // Runs before PrintPreviewForm is built from ProjectVO, so both the preview and the
            // tail-length loop below read the project after this build step.
            CurrentActivatedPaintDocument.BuildCurrentPageVO();
            PrintPreviewForm previewFrom = new PrintPreviewForm(CurrentActivatedPaintDocument.ProjectVO);
            ProjectVO project = CurrentActivatedPaintDocument.ProjectVO;
            // The flag is set on the static CurrentSettings before the settings dialog is created,
            // and nothing here resets it, so it stays true afterwards.
            PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = true;
            PrintSettingsForm formPrintSetting = new PrintSettingsForm();
            formPrintSetting.CurrentPrinter = _currentPrinter;
            if (formPrintSetting.ShowDialog(this) == DialogResult.OK)
            {
                PrintSettingsVO currentSettings = PrintSettingsForm.CurrentSettings;
                // Auto-size comes from the page toolbar checkbox, not from the settings dialog.
                currentSettings.IsAutoSize = this.paintToolbarGroupPage.cbAutoSize.Checked;
                if (project != null && project.PageProjects != null)
                {
                    // Each page project's tail length is taken from the border of its first
                    // PageVO, so every page project needs at least one PageVO.
                    for (int i = 0; i < project.PageProjects.Count; i++)
                    {
                        project.PageProjects[i].TailLength = project.PageProjects[i].PageVOs[0].m_borderVO.TapeLength;
                    }
                }                
                bool isValid;
                // One image per page is expected: pageCount is used below both as the page count
                // and as the index range into PageTapLengths.
                List<Image> emtpImageList = previewFrom.BuildPrintImageList(out isValid);
                int pageCount = emtpImageList.Count;
                List<Image> imageList = new List<Image>();
                List<float> tailCutLength = new List<float>();
                // Validity is checked before emptiness, and the cut paths are only built once the
                // range is valid.
                if (!isValid)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("打印范围无效。"), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                List<GraphicsPath> cutPaths = previewFrom.BuildGraphicsPathList();
                if (emtpImageList.Count == 0)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                var projectObjects = CurrentActivatedPaintDocument.DrawArea.items;
                List<Color> colors = new List<Color>();
                // Shear boxes give no colours; every other item gives its fill, font and line
                // colour, which may repeat before Distinct.
                foreach (var item in projectObjects)
                {
                    if (item is DrawShearBox) continue;
                    colors.Add(item.ColorFormat.FillColor.Value);
                    colors.Add(item.ColorFormat.FontColor.Value);
                    colors.Add(item.ColorFormat.LineColor.Value);
                }
                colors = colors.Distinct().ToList();
                // Both branches below run the same steps; they differ only in the dialog class and
                // in whether GetMatColor takes ref or out arguments.
                if (OEMUsbCtrlFunc.IsEnabled)
                {
                    //OEM 
                    frmOEMPrintCrt form = new frmOEMPrintCrt(currentSettings.DevPath);
                    form.DevPath = currentSettings.DevPath;
                    string matColor = "";
                    Color frontColor = Color.Black, bgColor = Color.White;

                    //OEM单色带打印处理
                    if (form.GetMatColor(Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, ref bgColor, ref frontColor, ref matColor))
                    {
                        List<Color> colorsList = new List<Color>();
                        colorsList.Add(frontColor);
                        colorsList.AddRange(colors.Where(g => g != frontColor));
                        colors = colorsList;
                    }

                    // imageList, imgColors and tailCutLength grow together. Each page adds its
                    // split images, the colours BuildImages reports for them, and that page's tail
                    // length once per image. So with 2 pages of 3 images, tailCutLength holds page
                    // 0's length three times, then page 1's three times.
                    List<Color> imgColors = new List<Color>();
                    for (int i = 0; i < pageCount; i++)
                    {
                        List<Color> images_color = new List<Color>();
                        List<Image> pageImages = UICommonUtil.BuildImages((Bitmap)emtpImageList[i], colors, ref images_color);
                        imageList.AddRange(pageImages);
                        imgColors.AddRange(images_color);
                        for (int j = 0; j < pageImages.Count; j++)
                        {
                            tailCutLength.Add(previewFrom.PageTapLengths[i]);//保存每页的尾切长度
                        }
                    }
                    // From here colors holds only the colours BuildImages reported, not the
                    // colours gathered from the drawing.
                    colors = imgColors.Distinct().ToList(); //颜色有几种色带收几次费没有打印的色带跳过(
                    // The split must give every page exactly one image per colour: 2 pages and 2
                    // colours need 4 images. If there are 4 but EmptyCount counts all 4 as empty,
                    // the print is also refused.
                    if (imageList.Count == 0 || imageList.Count != colors.Count * pageCount || EmptyCount(imageList) == colors.Count * pageCount) //防止存在不是空白图片为空的结果
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Colors and ColorNames are filled in the same order, so index j in one
                    // matches index j in the other.
                    form.Colors = colors;
                    form.ColorNames.Clear();
                    // Each colour gets the name of the ribbon that Color2Enum sends it to: these
                    // seven and orange their own, any other colour black, so ColorNames keeps one
                    // entry per colour. Color equality also compares the named-colour identity, so
                    // an ARGB value equal to Color.Red's is named black, as Color2Enum takes it.
                    for (int j = 0; j < colors.Count; j++)
                    {
                        if (colors[j] == Color.Transparent)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
                        else if (colors[j] == Color.White)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
                        else if (colors[j] == Color.Black)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                        else if (colors[j] == Color.Red)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
                        else if (colors[j] == Color.Blue)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
                        else if (colors[j] == Color.Green)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
                        else if (colors[j] == Color.Yellow)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
                        else if (colors[j] == Color.Orange)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
                        else
                            form.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                    }
                    // The dialog gets the images, cut paths and per-image tail lengths as parallel
                    // data; its result is not read here.
                    form.CurrentSetting = currentSettings;
                    form.Images = imageList;
                    form.CutPaths = cutPaths;
                    form.PageTapLengths = tailCutLength;//传入每页的尾切长度
                    form.ShowDialog(this);
                }
                else
                {
                    //电子锁 
                    frmPrintCrt form = new frmPrintCrt();
                    form.DevPath = currentSettings.DevPath;
                    string matColor = "";
                    Color frontColor = Color.Black, bgColor = Color.White;
                    //单色带打印处理
                    if (form.GetMatColor(Instance.CurrentActivatedPaintDocument.DrawArea.PrinterSerie.PrinterSerie, out bgColor, out frontColor, out matColor))
                    {
                        List<Color> colorsList = new List<Color>();
                        colorsList.Add(frontColor);
                        colorsList.AddRange(colors.Where(g => g != frontColor));
                        colors = colorsList;
                    }

                    // Same per-page split as the OEM branch: tailCutLength gets one entry per
                    // image so it stays aligned with imageList.
                    List<Color> imgColors = new List<Color>();
                    for (int i = 0; i < pageCount; i++)
                    {
                        List<Color> images_color = new List<Color>();
                        List<Image> pageImages = UICommonUtil.BuildImages((Bitmap)emtpImageList[i], colors, ref images_color);
                        imageList.AddRange(pageImages);
                        imgColors.AddRange(images_color);
                        for (int j = 0; j < pageImages.Count; j++)
                        {
                            tailCutLength.Add(previewFrom.PageTapLengths[i]);//保存每页的尾切长度
                        }
                    }
                    colors = imgColors.Distinct().ToList(); //颜色有几种色带收几次费没有打印的色带跳过(
                    // Same count and emptiness check as the OEM branch: pages × colours images,
                    // not all of them empty.
                    if (imageList.Count == 0 || imageList.Count != colors.Count * pageCount || EmptyCount(imageList) == colors.Count * pageCount) //防止存在不是空白图片为空的结果
                    {
                        MessageBox.Show(this, MultiLanguage.GetContorlText("没有可以打印的内容."), MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    form.Colors = colors;
                    form.ColorNames.Clear();
                    // As in the other branch, any other colour is named black.
                    for (int i = 0; i < colors.Count; i++)
                    {
                        if (colors[i] == Color.Transparent)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("透明"));
                        else if (colors[i] == Color.White)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("白色"));
                        else if (colors[i] == Color.Black)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                        else if (colors[i] == Color.Red)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("红色"));
                        else if (colors[i] == Color.Blue)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("蓝色"));
                        else if (colors[i] == Color.Green)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("绿色"));
                        else if (colors[i] == Color.Yellow)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("黄色"));
                        else if (colors[i] == Color.Orange)
                            form.ColorNames.Add(MultiLanguage.GetContorlText("橙色"));
                        else
                            form.ColorNames.Add(MultiLanguage.GetContorlText("黑色"));
                    }
                    // As in the OEM branch, settings, images, cut paths and tail lengths go to the
                    // dialog and its result is ignored.
                    form.CurrentSetting = currentSettings;
                    form.Images = imageList;
                    form.CutPaths = cutPaths;
                    form.PageTapLengths = tailCutLength;//传入每页的尾切长度
                    form.ShowDialog(this);
                }
                // Reached only after the settings dialog returned OK and no warning return was
                // taken, whichever print branch ran.
                CurrentActivatedPaintDocument.DrawArea.Refresh();//取消选择
            }
        }

        /// <summary>
        /// 功能：页面设置
        /// </summary>
        private void tsmPageSettings_Click(object sender, EventArgs e)
        {
            // Without an active document there is no DrawArea to hand to the page settings form.
            if (_currentActivatedPaintDocument == null)
                return;
            var drawArea = _currentActivatedPaintDocument.DrawArea;
            var pageSettingsFrom = new PageSettingsForm(drawArea);
            // The dialog result is not used; any change is left to PageSettingsForm and the
            // DrawArea it was given.
            if (pageSettingsFrom.ShowDialog(this) == DialogResult.OK) { }
        }

        /// <summary>
        /// 功能：选项
        /// </summary>
        private void tsmSettings_Click(object sender, EventArgs e)
        {
            SettingsForm settingsFrom = new SettingsForm();
            // The result is ignored; SettingsForm does its own saving if it does any.
            if (settingsFrom.ShowDialog(this) == DialogResult.OK) { }
        }
        #endregion

        #region ToolStrip-页面显示缩放

        /// <summary>
        /// 控制放大
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            // At the last zoom entry this does nothing; with an empty list, Count - 1 is -1, which
            // matches an unselected combo, so it also returns. The scale itself is applied by
            // comboxZoom_SelectedIndexChanged, which reads the selected item.
            if (comboxZoom.SelectedIndex == comboxZoom.Items.Count - 1)
                return;
            comboxZoom.SelectedIndex += 1;
        }

        /// <summary>
        /// 控制缩小
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            // At the first entry this does nothing, so the index never goes below 0 from here.
            if (comboxZoom.SelectedIndex == 0)
                return;
            comboxZoom.SelectedIndex -= 1;
        }

        /// <summary>
        /// 功能：缩放按钮下拉按钮事件
        /// </summary>
        private void tsmScale_Click(object sender, EventArgs e)
        {
            // Only one dropdown entry stays checked. The cast in the loop needs every dropdown
            // item to be a ToolStripMenuItem.
            ToolStripMenuItem btnScaleItem = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem btnItem in tsmScale.DropDownItems)
            {
                btnItem.Checked = false;
            }
            btnScaleItem.Checked = true;
            // The combo is selected by the item's text, so a menu text must equal a combo item
            // string for the zoom to follow.
            string value = ((ToolStripMenuItem)sender).Text.ToString();
            comboxZoom.SelectedItem = value;
        }

        /// <summary>
        /// 鼠标滚轮事件
        /// </summary>
        private void tsmScale_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel zooms only while Alt is held. Up moves one entry higher, stopping at the
            // last entry; down moves one lower, stopping at 0. For example, with 5 entries at
            // index 4, wheel up keeps index 4. Any exception in here is swallowed.
            try
            {
                if (e.Delta > 0 && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    //向上滚
                    comboxZoom.SelectedIndex = comboxZoom.Items.Count > (comboxZoom.SelectedIndex + 1) ? comboxZoom.SelectedIndex + 1 : comboxZoom.Items.Count - 1;
                }
                if (e.Delta < 0 && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    //向下滚
                    comboxZoom.SelectedIndex = comboxZoom.SelectedIndex > 0 ? comboxZoom.SelectedIndex - 1 : 0;
                }
                // These two checks write back the index it already has, at the top or bottom
                // limit.
                if ((comboxZoom.SelectedIndex == comboxZoom.Items.Count - 1) && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    comboxZoom.SelectedIndex = comboxZoom.Items.Count - 1;
                }
                if ((comboxZoom.SelectedIndex == 0) && (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    comboxZoom.SelectedIndex = 0;
                }
            }
            catch { }
        }

        /// <summary>
        /// 功能：缩放比例下拉列表值变化事件
        /// </summary>
        private void comboxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both null checks return before any scale is computed, so an empty selection or no
            // document leaves the zoom unchanged.
            if (CurrentActivatedPaintDocument == null)
                return;
            if (comboxZoom.SelectedItem == null)
                return;
            var str = comboxZoom.SelectedItem.ToString();
            float viewScale = 1.0f;
            // A percent entry becomes a factor: "150%" drops the sign, parses to 150 and gives
            // 1.5. A non-numeric remainder falls to whatever ValidationUtil.IntParse returns for
            // it.
            if (str.IndexOf("%") > -1)
            {
                viewScale = ValidationUtil.IntParse(str.Replace("%", "")) / 100f;
                DrawAreaScale(viewScale);
            }
            else
            {
                // An entry without "%" sets the scale to the tape length divided by that same
                // length converted by MillimetersToPixelsWidth, so the result is independent of
                // the board size.
                var drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
                viewScale = drawArea.PageBackground.Model.TapeLength / UICommonUtil.MillimetersToPixelsWidth(drawArea.PageBackground.Model.TapeLength);
                DrawAreaScale(viewScale);
            }

            //设置菜单项选中状态
            foreach (ToolStripMenuItem btnItem in tsmScale.DropDownItems)
            {
                btnItem.Checked = false;
                string s = "";
                if (string.IsNullOrEmpty(btnItem.Text))
                {
                    if (btnItem.Tag != null)
                    {
                        s = btnItem.Tag.ToString();
                    }
                }
                else
                {
                    s = btnItem.Text.ToString();
                }
                if (s == str)
                {
                    btnItem.Checked = true;
                }
            }
        }
        #endregion

        #region 工具栏布局工具栏
        /// <summary>
        /// 全标签
        /// </summary>
        private void tsbFullLabel_Click(object sender, EventArgs e)
        {
            // CommandFill acts on the active DrawArea; nothing else happens here.
            if (CurrentActivatedPaintDocument == null)
                return;
            var drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            drawArea.CommandFill();
        }

        /// <summary>
        /// 全显示
        /// </summary>
        private void tsbFullRegion_Click(object sender, EventArgs e)
        {
            // Picks the largest scale at which the whole tape plus a margin of 2 fits both ways.
            // The board's pixel size is divided by DPI and then by the tape length + 2 (width) or
            // tape width + 2 (height), and the smaller result wins. For example, width 960, DPI 96
            // and TapeLength 48 give 960 / 96 / 50 = 0.2.
            if (CurrentActivatedPaintDocument == null)
                return;
            var drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            //页面宽度、高度（毫米）
            var scrollSize = CurrentActivatedPaintDocument.PaintBoard.Size;//Pixels
            float viewScaleW = scrollSize.Width
                                   / CurrentActivatedPaintDocument.PaintBoard.DPI
                                   /
                                   (drawArea.PageBackground.Model.TapeLength + 2);
            float viewScaleH = scrollSize.Height
                                   / CurrentActivatedPaintDocument.PaintBoard.DPI
                                   /
                                   (drawArea.PageBackground.Model.TapeWidth + 2);
            DrawAreaScale(viewScaleW < viewScaleH ? viewScaleW : viewScaleH);
        }

        /// <summary>
        /// 设置绘图区比例
        /// </summary>
        private void DrawAreaScale(float scale)
        {
            // Every scale is clamped before use: 0.05 becomes 0.1 and 8 becomes 5. The clamp runs
            // even when no document is active.
            if (scale < 0.1f)
                scale = 0.1f;
            if (scale > 5f)
                scale = 5f;
            if (CurrentActivatedPaintDocument == null)
                return;
            var drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            // The zoom scale is set before UpdateDrawAreaSize so that the new size is computed
            // from it. The view goes back to the origin, and the ruler sync and repaint follow the
            // resize.
            drawArea.ZoomScale = scale;
            CurrentActivatedPaintDocument.ScrollTo(0, 0);
            CurrentActivatedPaintDocument.PaintBoard.UpdateDrawAreaSize();
            CurrentActivatedPaintDocument.SynchronizationDividingRule();
            drawArea.Invalidate();
        }
        #endregion

        #region 主工具条事件

        /// <summary>
        /// Label矩形框神器功能：没什么功能，只是为了外观好看点
        /// </summary>
        private void labelResizeRect_Paint(object sender, PaintEventArgs e)
        {
            //只绘制上下边框
            ControlPaint.DrawBorder(e.Graphics, labelResizeRect.ClientRectangle,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 功能：撤销操作
        /// </summary>
        private void tsmUndo_Click(object sender, EventArgs e)
        {
            // This and the edit handlers below use the null-conditional operator, so with no
            // active document the command is silently skipped.
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandUndo();
        }

        /// <summary>
        /// 功能：重做操作
        /// </summary>
        private void tsmRedo_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandRedo();
        }

        /// <summary>
        /// 功能：剪切
        /// </summary>
        private void tsmCut_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandCut();
        }

        /// <summary>
        /// 功能：复制
        /// </summary>
        private void tsmCopy_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandCopy();
        }

        /// <summary>
        /// 功能：粘贴
        /// </summary>
        private void tsmPaste_Click(object sender, EventArgs e)
        {
            // After a paste, the page preview list is repainted too, unless
            // MultiLanguage.IsMinimal is set.
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandPaste();
            if (!MultiLanguage.IsMinimal)
            m_rightsideToolForm.listViewPagesPreview.Invalidate();
        }

        /// <summary>
        /// 功能：删除
        /// </summary>
        private void tsmDelete_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandDelete();
        }

        /// <summary>
        /// 绘画对象属性
        /// </summary>
        private void tsmDrawObjectProperty_Click(object sender, EventArgs e)
        {
            // The property view is shown only when a document is active.
            _currentActivatedPaintDocument?.ShowDrawObjectProperty();
        }

        /// <summary>
        /// 选择全部
        /// </summary>
        private void tsmSelectAll_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandSelectAll();
        }

        /// <summary>
        /// 添加的收藏夹
        /// </summary>
        private void tsmAddToFavorite_Click(object sender, EventArgs e)
        {
            // Same action as tsmAdd2Favorite_Click; it acts on the right-side tool form and needs
            // no active document.
            m_rightsideToolForm.AddDrawObject2Favorite();
        }

        /// <summary>
        /// 复制到其它页
        /// </summary>
        private void tsmCopyToOtherPages_Click(object sender, EventArgs e)
        {
            _currentActivatedPaintDocument?.CopyToOtherPages();
        }

        /// <summary>
        /// 复制到后续页
        /// </summary>
        private void tsmCopyToFllowPages_Click(object sender, EventArgs e)
        {
            _currentActivatedPaintDocument?.CopyToFllowPages();
        }

        /// <summary>
        /// 查找
        /// </summary>
        private void tsmFinding_Click(object sender, EventArgs e)
        {
            // The selection is cleared before the search form appears. The form is shown modeless
            // and owned by this window only if it is hidden, and its mode is set every time.
            if (_currentActivatedPaintDocument == null)
                return;
            var form = FormFindingAndReplace;
            _currentActivatedPaintDocument.DrawArea.UnselectAll();
            if (!form.Visible)
                form.Show(this);
            form.SetFormMode(FindingAndReplaceMode.Find);
        }

        /// <summary>
        /// 替换
        /// </summary>
        private void tsmReplace_Click(object sender, EventArgs e)
        {
            // Same steps as Find, but switches the shared form to Replace mode.
            if (_currentActivatedPaintDocument == null)
                return;
            var form = FormFindingAndReplace;
            _currentActivatedPaintDocument.DrawArea.UnselectAll();
            if (!form.Visible)
                form.Show(this);
            form.SetFormMode(FindingAndReplaceMode.Replace);
        }

        /// <summary>
        /// 添加到收藏夹
        /// </summary>
        private void tsmAdd2Favorite_Click(object sender, EventArgs e)
        {
            m_rightsideToolForm.AddDrawObject2Favorite();
        }

        /// <summary>
        /// 锁定
        /// </summary>
        private void tsmLock_Click(object sender, EventArgs e)
        {
            // Lock and Unlock act on the active document and do nothing without one.
            _currentActivatedPaintDocument?.Lock();
        }
        /// <summary>
        /// 解锁
        /// </summary>
        private void tsmUnlock_Click(object sender, EventArgs e)
        {
            _currentActivatedPaintDocument?.Unlock();
        }

        /// <summary>
        /// 反色
        /// </summary>
        private void tsmReverseColor_Click(object sender, EventArgs e)
        {
            // Reverses the colours of the active document; no document means no action.
            if (CurrentActivatedPaintDocument == null)
                return;
            CurrentActivatedPaintDocument.ReverseColor();
        }
        #endregion

        #region 对齐

        /// <summary>
        /// 功能：纸张上边对齐事件（相对于纸）
        /// </summary>
        private void tsmPaperAlginTop_Click(object sender, EventArgs e)
        {
            // The alignment menu items call the layout toolbar's own click handlers with the same
            // sender and arguments, so menu and toolbar share one implementation.
            paintToolbarGroupLayout.tsbPaperAlginTop_Click(sender, e);
        }
        /// <summary>
        /// 功能：纸张中间对齐事件（相对于纸）
        /// </summary>
        private void tsmPaperAlginMiddle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginMiddle_Click(sender, e);
        }
        /// <summary>
        /// 功能：纸张下边对齐事件（相对于纸）
        /// </summary>
        private void tsmPaperAlginBottom_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginBottom_Click(sender, e);
        }
        /// <summary>
        /// 功能：纸张左边对齐事件（相对于纸）
        /// </summary>
        private void tsmPaperAlginLeft_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginLeft_Click(sender, e);
        }
        /// <summary>
        /// 功能：纸张左右中间位置对齐事件（相对于纸）
        /// </summary>
        private void tsmPaperAlginCenter_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginCenter_Click(sender, e);
        }
        /// <summary>
        /// 功能：纸张右边对齐事件（相对于纸）
        /// </summary>
        private void tsmPaperAlginRight_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbPaperAlginRight_Click(sender, e);
        }
        /// <summary>
        /// 功能：上对齐事件（相对于之前选中的组件）
        /// </summary>
        private void tsmAlginTop_Click(object sender, EventArgs e)
        {
            // Alignment to the selection, rather than to the paper, is likewise forwarded to the
            // layout toolbar.
            paintToolbarGroupLayout.tsbAlginTop_Click(sender, e);
        }
        /// <summary>
        /// 功能：中部对齐事件（相对于之前选中的组件）
        /// </summary>
        private void tsmAlginMiddle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginMiddle_Click(sender, e);
        }
        /// <summary>
        /// 功能：下部对齐事件（相对于之前选中的组件）
        /// </summary>
        private void tsmAlginBottom_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginBottom_Click(sender, e);
        }
        /// <summary>
        /// 功能：左侧对齐事件（相对于之前选中的组件）
        /// </summary>
        private void tsmAlginLeft_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginLeft_Click(sender, e);
        }
        /// <summary>
        /// 功能：中部对齐事件（相对于之前选中的组件）
        /// </summary>
        private void tsmAlginCenter_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginCenter_Click(sender, e);
        }
        /// <summary>
        /// 功能：右侧对齐事件（相对于之前选中的组件）
        /// </summary>
        private void tsmAlginRight_Click(object sender, EventArgs e)
        {
            paintToolbarGroupLayout.tsbAlginRight_Click(sender, e);
        }

        #endregion

        #region 排列
        /// <summary>
        /// 功能：置顶
        /// </summary>
        public void tsmZIndexTop_Click(object sender, EventArgs e)
        {
            // These ordering handlers are public, but each still acts only on the active
            // document's DrawArea.
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandZIndexTop();
        }
        /// <summary>
        /// 功能：置前
        /// </summary>
        public void tsmZIndexFront_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandZIndexFront();
        }
        /// <summary>
        /// 功能：置底
        /// </summary>
        public void tsmZIndexBottom_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandZIndexBottom();
        }
        /// <summary>
        ///  功能：置后
        /// </summary>
        public void tsmZIndexBack_Click(object sender, EventArgs e)
        {
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandZIndexBack();
        }
        #endregion

        #region 插入页菜单
        /// <summary>
        /// 插入单页
        /// </summary>
        private void tsmInsertSinglePage_Click(object sender, EventArgs e)
        {
            // Adds one sub-page to the active document.
            _currentActivatedPaintDocument?.CreateNewSubPage();
        }
        /// <summary>
        /// 插入多页
        /// </summary>
        private void tsmInsertMultiPage_Click(object sender, EventArgs e)
        {
            // The chosen count is cast from the numeric control to int, and CreateNewSubPage is
            // called that many times; 0 adds nothing.
            if (_currentActivatedPaintDocument == null)
                return;
            AddMutliPageForm form = new AddMutliPageForm();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                int Count = (int)form.nudCount.Value;
                for (int i = 0; i < Count; i++)
                {
                    _currentActivatedPaintDocument.CreateNewSubPage();
                }
            }
        }
        /// <summary>
        /// 删除当前页
        /// </summary>
        private void tsmDeleteCurrentPage_Click(object sender, EventArgs e)
        {
            // Page deletion is forwarded to the document's own handler with the same sender and
            // arguments.
            _currentActivatedPaintDocument?.tsmPagesDelete_Click(sender, e);
        }

        /// <summary>
        /// 删除后续页面
        /// </summary>
        private void tsmDeleteAfterPages_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument != null)
                _currentActivatedPaintDocument.tsmDeleteAfterPages_Click(sender, e);
        }

        #endregion

        #region 控件-个性排列
        /// <summary>
        /// 功能：角度排列按钮单击
        /// </summary>
        private void tsbroatecustome_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 功能：角度旋转按钮单击事件
        /// </summary>
        private void tsbroate_Click(object sender, EventArgs e)
        {
            // Rotation is refused when the first selected object is a DrawArrangeText. The menu
            // Tag is parsed as an integer, and CommandRotateRight runs once for each full
            // LOGPIXELSY step up to that value: a Tag three times LOGPIXELSY gives three right
            // turns. A non-numeric Tag does nothing.
            if (CurrentActivatedPaintDocument?.DrawArea.FirstSelectionObject is DrawArrangeText) return;
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            int val = 0;
            if (int.TryParse(menu.Tag.ToString(), out val))
            {
                for (int i = LOGPIXELSY; i <= val; i += LOGPIXELSY)
                {
                    drawArea?.CommandRotateRight();
                }
            }
        }

        /// <summary>
        /// 功能：个性排列 后续页按钮
        /// </summary>
        private void tsbApplyBack_Click(object sender, EventArgs e)
        {
            // Applies the arrangement to the following pages; ApplyToOtherPages below targets the
            // other pages.
            _currentActivatedPaintDocument?.ApplyToFllowPages();
        }

        /// <summary>
        /// 功能：个性排列其他页按钮
        /// </summary>
        private void tsbApplyOther_Click(object sender, EventArgs e)
        {
            _currentActivatedPaintDocument?.ApplyToOtherPages();
        }

        /// <summary>
        /// 功能：创建组按钮
        /// </summary>
        private void tsbCreateGroup_Click(object sender, EventArgs e)
        {
            // Grouping and ungrouping act on the active DrawArea's current selection.
            _currentActivatedPaintDocument?.DrawArea.CommandGroup();
        }
        /// <summary>
        /// 功能：分解组按钮
        /// </summary>
        private void tsbCancelGroup_Click(object sender, EventArgs e)
        {
            _currentActivatedPaintDocument?.DrawArea.CommandUnGroup();
        }
        #endregion

        #region 控件-边框工具

        private void menuItemOutline_DropDownOpening(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 功能：添加边框按钮单击
        /// </summary>
        private void menuItemOutline_Add_Click(object sender, EventArgs e)
        {
            // The outline menu items click the matching shear-box toolbar buttons, so the
            // toolbar's click handlers do the work.
            paintToolbarGroupShearBox.tsbAddShear.PerformClick();
        }
        /// <summary>
        /// 功能：转换边框按钮
        /// </summary>
        private void menuItemOutline_Convert_Click(object sender, EventArgs e)
        {
            paintToolbarGroupShearBox.tsbConvert2Shear.PerformClick();
        }
        /// <summary>
        /// 功能：三角形按钮单击
        /// </summary>
        private void menuitemOutline_Triangle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupShearBox.tsbTriangle.PerformClick();
        }

        /// <summary>
        /// 功能：矩形按钮单击
        /// </summary>
        private void menuitemOutline_Rectangle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupShearBox.tsbRectangle.PerformClick();
        }
        /// <summary>
        /// 功能：含边矩形按钮单击
        /// </summary>
        private void menuItemOutline_Edging_Click(object sender, EventArgs e)
        {
            paintToolbarGroupShearBox.tsbEdging.PerformClick();
        }
        /// <summary>
        /// 功能：圆角矩形按钮单击
        /// </summary>
        private void menuitemOutline_RoundRectangle_Click(object sender, EventArgs e)
        {
            paintToolbarGroupShearBox.tsbRoundRectangle.PerformClick();
        }
        /// <summary>
        /// 功能：椭圆形按钮单击
        /// </summary>
        private void menuitemOutline_Ellipse_Click(object sender, EventArgs e)
        {
            paintToolbarGroupShearBox.tsbEllipse.PerformClick();
        }
        #endregion

        #region 菜单-表格
        /// <summary>
        /// The document's table handler is called with null sender and arguments, so it must not
        /// rely on them; the document is then shown.
        /// </summary>
        private void tsbInsertTable_Table_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null)
                return;
            _currentActivatedPaintDocument.TsbTable_Click(null, null);
            _currentActivatedPaintDocument.Show();
        }
        private void tsbInsertTable_row_Click(object sender, EventArgs e)
        {
            // Row, column and cell commands go to the table toolbar group and are skipped when it
            // is null.
            paintToolbarGroupTable?.InsertRow();
        }
        private void tsbInsertTable_column_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.InsertColumn();
        }
        private void tsbpropery_Click(object sender, EventArgs e)
        {
            _currentActivatedPaintDocument?.ShowDrawTableProperty(); ;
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
            paintToolbarGroupTable?.SameRowHeight();
        }
        private void tsbDelTable_row_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.DeleteRow();
        }
        private void tsbDelTable_column_Click(object sender, EventArgs e)
        {
            paintToolbarGroupTable?.DeleteColumn();
        }
        private void tsbDelTable_table_Click(object sender, EventArgs e)
        {
            // Deleting the table uses the general delete command, so it removes whatever is
            // selected in the DrawArea.
            DrawArea drawArea = _currentActivatedPaintDocument?.DrawArea;
            drawArea?.CommandDelete();
        }
        #endregion

        #region
        /// <summary>
        /// The dialog result is ignored. The form is disposed explicitly, because a form shown with
        /// ShowDialog is not disposed when it closes. ControlDisable runs whatever the user chose.
        /// </summary>
        private void cloudLogin_Click(object sender, EventArgs e)
        {
            var form = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
            if (form.ShowDialog(this) == DialogResult.OK)
            {

            }
            form.Dispose();
            ControlDisable();
        }
        #endregion

        /// <summary>
        /// The clicked width entry becomes the only checked one even with no document. With a
        /// document, grid visibility follows tsbgridline, the width is the entry's text parsed as
        /// an integer ("20" gives 20), and the area repaints.
        /// </summary>
        private void gridLinesWidth_20_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem item in gridLinesWidth.DropDownItems)
            {
                item.Checked = false;
            }
            menuItem.Checked = true;
            if (CurrentActivatedPaintDocument == null)
                return;
            var drawArea = CurrentActivatedPaintDocument.PaintBoard.DrawArea;
            drawArea.SetGridLineVisible(tsbgridline.Checked);
            drawArea.GridLinesWidth = ValidationUtil.IntParse(menuItem.Text);
            drawArea.Invalidate();
        }
    }
}
