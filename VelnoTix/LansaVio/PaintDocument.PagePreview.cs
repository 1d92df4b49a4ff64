/*
 * Drives the section-preview strip of a PaintDocument and the binding of spreadsheet data onto its
 * drawing area. The owner-drawn list view renders each section by deserialising its stored draw
 * items from JSON, painting them onto an off-screen bitmap sized to the tape or paper, and scaling
 * that bitmap into the item's slot. The navigation buttons and the page-number box change
 * PageIndex and call PageView, while selecting a thumbnail calls SelectTabPage and records the
 * opened section in _projectVO. ExcelDataToLayoutByText turns the columns held in the shared
 * PrintExcel state into DrawText objects, marks the current section as multi-stage, rebuilds its
 * page data and recounts the leading single-stage sections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Lansavio;
using MultiLanguage = Vellevia.LibCore.Lansavio.MultiLanguage;
using ShareMemery = Vellevia.LibCore.CloudModels.ShareMemery;
using System.Linq;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using VelnoTix;
using Vellevia.Forms.LansaVioUI.Forms;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix.LansaVio
{
    /// <summary>
    /// 多页绘图类
    /// 主要由2个模型类，一是DrawArea，另外一个是PaintBoard，第一个用于管理分页，
    /// 第二个多用于显示，属于视图类
    /// </summary>
    public partial class PaintDocument : UserControl
    {
        /// <summary>
        /// 绘制分段预览缩略图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvPagesPreview_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // The whole thumbnail render sits inside this try with an empty catch. Any exception,
            // such as a Tag that is not a PageVO or bad item JSON, ends drawing of this item
            // silently and leaves whatever was already painted.
            try
            {
                GC.Collect();
                // A negative index means there is no item to draw, so the handler stops before it
                // touches Items.
                if (e.ItemIndex < 0)
                    return;
                Graphics g = e.Graphics;
                ListViewItem lvi = this.lvPagesPreview.Items[e.ItemIndex];
                // The page is looked up in _projectVO by PageOrderIndex instead of being taken
                // straight from the Tag. The Tag's PageVO is still used later as the "show" copy
                // when the section is multi-stage.
                PageVO pageVO = _projectVO.Pages.Where(ga => ga.PageOrderIndex == (lvi.Tag as PageVO).PageOrderIndex).FirstOrDefault();
                if (pageVO == null)
                {
                    return;
                }

                Rectangle itemBounds = new Rectangle(lvi.Bounds.Location, lvi.Bounds.Size);
                #region 画背景和边框
                // Selected thumbnails get an aqua background and all others get white. The whole
                // item bounds are filled before the thumbnail is painted over them.
                if (lvi.Selected)
                {
                    g.FillRectangle(Brushes.Aqua, itemBounds);
                }
                else
                    g.FillRectangle(Brushes.White, itemBounds);

                #endregion


                Rectangle rectbound = new Rectangle(lvi.Bounds.X, lvi.Bounds.Y, lvi.Bounds.Width, lvi.Bounds.Height);

                // This shrinks the slot by 3 px on every side. A 100x120 item gives a 94x114 area
                // starting 3 px in.
                rectbound.Inflate(-3, -3);


                //缩略图的实际长宽，缩略图绘制的图形要匹配耗材的正常比例
                int width = (int)(DrawArea.PageBackground.Model.TapeLength * DrawArea.DPI);
                // In landscape the bitmap is tape length by tape width in device units. For
                // example, length 40, width 12 and DPI 10 give 400x120.
                int height = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                if (DrawArea.PageBackground.Orientation == Orientation.Vertical)
                {
                    // In vertical orientation the page runs along the height. The section's own
                    // PageLength is used when it is non-zero, otherwise the tape length.
                    // PageLength 0 with the values above gives 120x400.
                    height = (int)((pageVO.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pageVO.PageLength) * DrawArea.DPI);
                    width = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }

                //连续纸或不是连片模式
                if (!(DrawArea.PageBackground.Model.VCount <= 1 && DrawArea.PageBackground.Model.HCount <= 1 && height != 0) || width == 0)
                {
                    height = DrawArea.PageBackground.PaperBounds.Height;
                    width = DrawArea.PageBackground.PaperBounds.Width;
                }
                Bitmap img = new Bitmap(width, height);
                Graphics ig = Graphics.FromImage(img);

                // The bitmap starts transparent, so it is filled white first. Otherwise uncovered
                // areas would not match the white page once scaled and reduced.
                ig.FillRectangle(Brushes.White, new Rectangle(0, 0, img.Width, img.Height));

                #region 倒着画
                // Items are drawn from the last index down to the first, so the item at index 0 is
                // painted last and sits on top in the thumbnail.
                if (pageVO.IsMultiStage)
                {
                    PageVO show = lvi.Tag as PageVO;
                    // When the Tag page and the stored page hold the same number of items, only
                    // the Tag page's items are drawn.
                    if (show.Items.Count == pageVO.Items.Count)
                    {
                        for (int i = show.Items.Count - 1; i >= 0; i--)
                        {
                            DrawItemVO item = show.Items[i];
                            DrawObject items = (DrawObject)Newtonsoft.Json.JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings);
                            items.ApplyChanged();
                            items.DrawPreview(ig);
                        }
                    }
                    else
                    {
                        // When the counts differ, each stored item is drawn once for every Tag
                        // item whose Id differs from it. After that, all Tag items are drawn on
                        // top by the next loop.
                        for (int i = pageVO.Items.Count - 1; i >= 0; i--)
                        {
                            DrawObject items = (DrawObject)Newtonsoft.Json.JsonConvert.DeserializeObject(pageVO.Items[i].Json, jsonSerializerSettings);
                            for (int j = show.Items.Count - 1; j >= 0; j--)
                            {
                                DrawObject itemShow = (DrawObject)Newtonsoft.Json.JsonConvert.DeserializeObject(show.Items[j].Json, jsonSerializerSettings);
                                if (itemShow.Id != items.Id)
                                {
                                    items.ApplyChanged();
                                    items.DrawPreview(ig);
                                }
                            }
                        }
                        for (int j = show.Items.Count - 1; j >= 0; j--)
                        {
                            DrawObject itemShow = (DrawObject)Newtonsoft.Json.JsonConvert.DeserializeObject(show.Items[j].Json, jsonSerializerSettings);
                            itemShow.ApplyChanged();
                            itemShow.DrawPreview(ig);
                        }
                    }
                }
                else
                {
                    for (int i = pageVO.Items.Count - 1; i >= 0; i--)
                    {
                        DrawItemVO item = pageVO.Items[i];
                        DrawObject items = (DrawObject)Newtonsoft.Json.JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings);
                        items.ApplyChanged();
                        items.DrawPreview(ig);
                    }

                }


                #endregion

                // This test reads the orientation through paintBoard.DrawArea, while the sizing
                // above used DrawArea directly.
                bool neetRotate90DegLander = paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical;
                //再旋转90度
                if (neetRotate90DegLander)
                {
                    // A vertical page was built tall. Rotate270FlipNone turns it a quarter turn
                    // and swaps its width and height, so it is shown lying across the slot.
                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }

                #region bitmap to thumImage
                //图像较长，以宽为基准
                if (img.Width * 1f / img.Height > rectbound.Width * 1f / rectbound.Height)
                {
                    int width1 = rectbound.Width;
                    int height1 = (int)(img.Height * rectbound.Width * 1f / img.Width);
                    try
                    {
                        //2019 04 bitmap的clone方法，在xp下，会抛出xxxx 长时间占用
                        if (Environment.OSVersion.Version.Major < 6)
                        {
                        }
                        else
                        {
                            // The bitmap is converted to 1 bpp only when the OS major version is 6
                            // or higher. If the conversion throws, the empty catch keeps the
                            // full-colour bitmap.
                            img = img.Clone(new Rectangle(0, 0, img.Width, img.Height), System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
                        }
                    }
                    catch { }

                    // This constructor scales the bitmap to the target size. The drawn rectangle
                    // is 1 px smaller in each direction, so the gray border lines up with the last
                    // pixel row and column.
                    Bitmap bt = new Bitmap(img, width1, height1);
                    float y = (rectbound.Height - bt.Height) / 2f;
                    Rectangle paintRect1 = new Rectangle(rectbound.X, (int)(rectbound.Y + y), bt.Width - 1, bt.Height - 1);
                    g.DrawImage(bt, paintRect1);
                    g.DrawRectangle(Pens.Gray, paintRect1);
                    bt.Dispose();
                }
                //图像较高，以高为基准
                else
                {
                    // The bitmap is relatively taller, so it is fitted to the slot height and
                    // centred horizontally. For example, 120x400 in 94x114 gives 34x114, offset 30
                    // px right.
                    int width2 = (int)(img.Width * rectbound.Height * 1f / img.Height);
                    int height2 = rectbound.Height;
                    try
                    {
                        //2019 04 bitmap的clone方法，在xp下，会抛出xxxx 长时间占用
                        if (Environment.OSVersion.Version.Major < 6)
                        {
                        }
                        else
                        {
                            img = img.Clone(new Rectangle(0, 0, img.Width, img.Height), System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
                        }
                    }
                    catch { }
                    Bitmap bt = new Bitmap(img, width2, height2);
                    float x = (rectbound.Width - bt.Width) / 2f;
                    Rectangle paintRect2 = new Rectangle((int)(rectbound.X + x), rectbound.Y, bt.Width - 1, bt.Height - 1);
                    g.DrawImage(bt, paintRect2);
                    g.DrawRectangle(Pens.Gray, paintRect2);
                    bt.Dispose();
                }
                #endregion
                //绘制文本提示

                Rectangle StringBounds = new Rectangle((e.Bounds.X + (e.Item.Bounds.Width / 2 - 40)), (e.Item.Bounds.Y + e.Item.Bounds.Height), 80, 20);
                // The caption uses a clone of the typographic format set to left and centre
                // alignment. It goes in an 80x20 box that starts at the bottom edge of the item
                // and is centred on the item's width.
                StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();

                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;

                // Inflating by -5 and then offsetting by 5 leaves a 70 px wide box whose left edge
                // is 10 px right of the original. The caption is therefore indented and still ends
                // at the original right edge.
                StringBounds.Inflate(-5, 0);
                StringBounds.Offset(5, 0);
                g.DrawString(lvi.Text, lvi.Font, Brushes.Black, StringBounds, sf);
                // The working bitmap is disposed only on this path; an exception earlier skips it.
                img.Dispose();
            }
            catch (Exception e1)
            {

            }
        }

        /// <summary>
        /// 页面预览视窗变动，切换纸张，增加 ，删除等变动之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvPagesPreview_SizeChanged(object sender, EventArgs e)
        {
            // The flag is set before InitPagesPreview rebuilds the list. If nothing ends up
            // selected and exactly one section exists, that section is opened so the editor is
            // never left without a page.
            _isChange = true;
            InitPagesPreview();
            if ((this.lvPagesPreview.SelectedItems.Count <= 0) && (this.lvPagesPreview.Items.Count == 1))
            {
                SelectTabPage(lvPagesPreview.Items[0].Tag as PageVO);
            }
        }

        /// <summary>
        ///前一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // PageIndex is 1-based, so the guard stops at page 1. After PageView rebuilds the
            // list, the first thumbnail is selected, which assumes the new page has at least one
            // item.
            if (PageIndex - 1 <= 0)
                return;
            PageIndex--;
            PageView();
            lvPagesPreview.Items[0].Selected = true;
            this.lvPagesPreview.Select();
        }

        /// <summary>
        /// 后一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // The upper bound is TotalCount. Moving past it returns before PageIndex changes.
            if (PageIndex + 1 > TotalCount)
                return;
            PageIndex++;
            PageView();
            lvPagesPreview.Items[0].Selected = true;
            this.lvPagesPreview.Select();

        }

        /// <summary>
        /// 界面
        /// </summary>
        #region 界面
        private void lvPagesPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected section is opened through SelectTabPage. Its PageOrderIndex is also
            // stored as the project's opened page, so the same section can be restored later.
            if (this.lvPagesPreview.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lvPagesPreview.SelectedItems[0];
                if (item.Tag != null)
                {
                    SelectTabPage(item.Tag as PageVO);
                    _projectVO.OpenedPageIndex = (item.Tag as PageVO).PageOrderIndex;
                }
            }
        }

        private void txtPageIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit keys and backspace (char 8) reach the box. Other keys are marked handled,
            // so they are never inserted.
            if ((e.KeyChar != (char)8) && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
            }

        }

        private void txtPageIndex_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPageIndex.Text))
            {
            }
        }
        private void txtPageIndex_Leave(object sender, EventArgs e)
        {
            int iPageIndex;
            // If parsing fails, iPageIndex stays 0 and falls into the warning branch, as do 0 and
            // any number above TotalCount.
            int.TryParse(txtPageIndex.Text, out iPageIndex);
            if (iPageIndex <= 0 || iPageIndex > TotalCount)
            {
                MessageBox.Show(this, "请输入正确页数", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                PageIndex = iPageIndex;
                PageView();
            }
        }
        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the same range check as leaving the box. On success it clears
            // ActiveControl, which takes focus out of the box.
            if (e.KeyCode == Keys.Enter)
            {
                int iPageIndex;
                int.TryParse(txtPageIndex.Text, out iPageIndex);
                if (iPageIndex <= 0 || iPageIndex > TotalCount)
                {
                    MessageBox.Show(this, "请输入正确页数", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    PageIndex = iPageIndex;
                    PageView();
                    this.ActiveControl = null;
                }
            }
        }

        private void pnlPageView_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the panel clears ActiveControl, which takes focus away from the page-number
            // box, as Enter does after a valid number.
            this.ActiveControl = null;
        }

        private void btnUpDown_Click(object sender, EventArgs e)
        {
            // The button's Tag string holds the toggle state. "下" means the panel is open.
            // Collapsing saves the current panel height in the height field before shrinking the
            // panel to the button height plus 2, and expanding restores that saved value.
            if (this.btnUpDown.Tag.ToString() == "下")
            {
                height = this.pnlPageView.Height;
                this.pnlPageView.Height = this.btnUpDown.Height + 2;
                this.btnUpDown.Tag = "上";
                this.txtPageIndex.Visible = false;
                this.lblPageCount.Visible = false;
                this.btnUpDown.Image = VelnoTix.Properties.Resources.硕方云_up1;
            }
            else
            {
                this.btnUpDown.Tag = "下";
                this.pnlPageView.Height = height;
                this.txtPageIndex.Visible = true;
                this.lblPageCount.Visible = true;
                this.btnUpDown.Image = VelnoTix.Properties.Resources.硕方云_down1;
            }
        }

        private void btnAddPage_Click(object sender, EventArgs e)
        {
            // The post-increment passes the last section's current PageOrderIndex to InsertSubPage
            // and only then raises that section's index by one. For example, a last index of 3
            // inserts at 3 and leaves the old last section at 4.
            InsertSubPage(ProjectVO.Pages[ProjectVO.Pages.Count - 1].PageOrderIndex++);
            SelectPagesPreview();
            // The preview is rebuilt after the selection is updated. Then the drawing area is
            // repainted and its page background refreshed for the new section.
            InitPagesPreview();
            DrawArea.Invalidate();
            DrawArea.RefreshPageBackground();
        }

        private void btnDeletePage_Click(object sender, EventArgs e)
        {
            // Nothing is deleted unless the main form has an active document. The modified flag is
            // set only after the deletion call returns.
            if (MainForm.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }
            DeleteCurrentSubPage();
            ModifyFlag = true;
        }

        private void btnCopyPage_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentActivatedPaintDocument == null)
            {
                return;
            }

            // Copying needs a selected thumbnail. A data-driven (multi-stage) section is refused
            // outright with a warning.
            if (this.lvPagesPreview.SelectedItems.Count > 0)
            {
                if (CurrentPageVO.IsMultiStage)
                {
                    MessageBox.Show("当前段存在数据库数据不可复制", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                int tg = 0;
                // tg is overwritten by each matching item, so the last match decides which warning
                // appears. For example, a serial number at index 0 and a barcode with Count 3 at
                // index 2 give tg 2. Either case blocks the copy.
                for (int i = 0; i < CurrentPageVO.Items.Count; i++)
                {
                    //序号
                    object dwpos = Newtonsoft.Json.JsonConvert.DeserializeObject(CurrentPageVO.Items[i].Json, jsonSerializerSettings);
                    if (dwpos is DrawSerialNumber)
                    {
                        tg = 1;
                    }
                    if (dwpos is DrawBarCode)
                    {
                        if ((dwpos as DrawBarCode).Count > 1)
                        {
                            tg = 2;
                        }
                    }
                }
                if (tg == 1)
                {
                    MessageBox.Show("当前段存在序号不可复制", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (tg == 2)
                {
                    MessageBox.Show("当前段存在条码序号不可复制", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    CopyNewSubPage(CurrentPageVO.PageOrderIndex);
            }
        }
        #endregion

        /// <summary>
        /// 将当前段更新table段那里
        /// </summary>
        public void UpdatePagesItem()
        {
            // The section behind the selected thumbnail is re-applied through SelectTabPage. With
            // no selection or a null Tag, nothing happens.
            if (this.lvPagesPreview.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lvPagesPreview.SelectedItems[0];
                if (item.Tag != null)
                    SelectTabPage(item.Tag as PageVO);
            }
        }

        /// <summary>
        /// Excel数据绑定到图层上
        /// </summary>
        /// <param name="isMerge">是否合并上下单元格（同制式表格）</param>
        /// <param name="includeTitle">是否包含表头信息 </param>
        /// <param name="isTrim">是否去掉首尾空格</param>
        /// <param name="isVertical">是否竖排</param>
        /// <param name="isRotate">是否需要旋转180 度</param>
        /// <param name="isWordWrap">是否自动换行</param>
        /// <param name="isBindCurrentObject">是否绑定到当前选择的对象 不传值默认不绑定</param>
        /// 进行布局
        internal void ExcelDataToLayoutByText(bool isMerge = false, bool includeTitle = false, bool isTrim = false, bool isVertical = false, bool isRotate = false, bool isWordWrap = false, bool isBindCurrentObject = false)
        {
            // Every exception raised during binding is swallowed by the empty catch. A failure
            // part way through can leave objects added or flags changed without any message.
            try
            {
                //1如果有别的分段为批量数据库 那么须关闭后才能使用excel
                if (ProjectVO.Pages.Exists(m => m.IsMultiStage && CurrentPageVO.Name != m.Name))
                {
                    return;
                }
                // The rotation flag is written to the shared PrintExcel state before the barcode
                // and serial-number check. It therefore stays set even when that check stops the
                // binding.
                ShareMemery.PrintExcel.IsRotate180 = isRotate;
                //判断是否已经存在 条码和序列编号 不可再绑定
                if (this.VerifyDrawAreaSymbol() || this.VerifyDrawAreaBarCode())
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), 2000, false);
                    return;
                }

                // The available paper width is passed to every bind call as the length the bound
                // text has to fit.
                int paperLength = PaperAvailableBounds.Width;

                Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel dm = Newtonsoft.Json.JsonConvert.DeserializeObject<Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel>(DrawArea.PageModel.ModelJson);
                //同制式表格 需要判断是否 已经有 绑定的内容 然后 取最大的高度

                //1// 绑定多条信息至 同一个 单元格中并且 上下单元格合并显示
                if (isMerge && !isVertical)
                {
                    //是否在当前 中绑定该信息 
                    DrawText cTextElement = null;

                    // With isBindCurrentObject set, the first selected object is reused if it is a
                    // DrawText. Otherwise a new object is created below.
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawText)
                    {
                        cTextElement = (DrawText)DrawArea.SelectionObjects[0];

                        if (isVertical)
                        {
                            cTextElement.Orientation = Orientation.Vertical;
                        }
                        else
                        {
                            cTextElement.Orientation = Orientation.Horizontal;
                        }


                        cTextElement.IsBdExcel = true;

                        cTextElement.DataGridViewRowIndex = 0;
                        cTextElement.IsTrim = isTrim;
                        cTextElement.IsMerge = true;
                        cTextElement.InEdit = false;
                        cTextElement.IsWordWrap = isWordWrap;
                        cTextElement.RatioResize = true;
                        cTextElement.DataGridViewColumnIndexList = new List<int>();
                        // The print-count column 打印份数 is always skipped. A column is bound only if
                        // its name appears in PrintExcel.ColumnName, and its position in ExcelData
                        // is what gets recorded.
                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                        {
                            if (ShareMemery.PrintExcel.ExcelData.Columns[j].ToString() == "打印份数")
                            {
                                continue;
                            }
                            else if (ShareMemery.PrintExcel.ColumnName.IndexOf(ShareMemery.PrintExcel.ExcelData.Columns[j].ToString()) >= 0)
                            {
                                cTextElement.DataGridViewColumnIndexList.Add(j);
                            }
                            else { }
                        }

                        // If no column matched, the reused object is removed from the drawing area
                        // instead of being left unbound.
                        if (cTextElement.DataGridViewColumnIndexList.Count > 0)
                        {
                            cTextElement.BindMergeExcelData(includeTitle, paperLength);

                            cTextElement.Text.Trim();
                        }
                        else
                        {
                            DrawArea.RemoveObject(cTextElement);
                        }
                    }
                    else
                    {
                        // The new object spans the full available width. Its height is the larger
                        // of the available height and 1.5 times the default font size. For
                        // example, 80 and size 12 give max(80, 18) = 80.
                        cTextElement = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 1.5).Value));
                        // For the k3 printer series, the text is centred vertically and centred
                        // horizontally unless the page sizes itself automatically. It also gets
                        // the drawing area's available bounds.
                        if (MainForm.Instance._currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.k3)
                        {
                            cTextElement.IsCenterX = !DrawArea.PageAutoSize;
                            cTextElement.IsCenterY = true;
                            cTextElement.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                        }
                        cTextElement.FitFontSize = true;
                        cTextElement.FitBounds = false;

                        cTextElement.FontFormat = DrawArea.DefaultFontFormat.Clone();
                        cTextElement.FillFormat = new FillFormat();

                        cTextElement.FillFormat.LineStyle = LineStyle.initial;
                        cTextElement.ColorFormat = DrawArea.DefaultColorFormat.Clone();

                        cTextElement.RatioResize = true;

                        if (isVertical)
                        {
                            cTextElement.Orientation = Orientation.Vertical;
                        }
                        else
                        {
                            cTextElement.Orientation = Orientation.Horizontal;
                        }


                        cTextElement.IsBdExcel = true;

                        cTextElement.DataGridViewRowIndex = 0;
                        cTextElement.IsTrim = isTrim;
                        cTextElement.IsMerge = true;
                        cTextElement.InEdit = false;
                        cTextElement.IsWordWrap = isWordWrap;
                        cTextElement.DataGridViewColumnIndexList = new List<int>();
                        for (int j = 0; j < ShareMemery.PrintExcel.ExcelData.Columns.Count; j++)
                        {
                            if (ShareMemery.PrintExcel.ExcelData.Columns[j].ToString() == "打印份数")
                            {
                                continue;
                            }
                            else if (ShareMemery.PrintExcel.ColumnName.IndexOf(ShareMemery.PrintExcel.ExcelData.Columns[j].ToString()) >= 0)
                            {
                                cTextElement.DataGridViewColumnIndexList.Add(j);
                            }
                            else { }
                        }




                        // The new object is selected and added to the drawing area only when at
                        // least one column matched. Otherwise it is dropped without being added.
                        if (cTextElement.DataGridViewColumnIndexList.Count > 0)
                        {


                            cTextElement.BindMergeExcelData(includeTitle, paperLength);//回传计算后的文本

                            cTextElement.Text.Trim();

                            cTextElement.Selected = true;
                            DrawArea.AddNewObject(cTextElement, true, true);
                        }
                        else
                        {

                        }
                    }

                }
                else
                {
                    // i indexes ColumnName, and the same i is also used to look up
                    // SelectionObjects for reuse, which depends on those lists lining up by
                    // position.
                    for (int i = 0; i < ShareMemery.PrintExcel.ColumnName.Count; i++)
                    {
                        // The print-count column gets no object of its own. Its index is still
                        // consumed, so the selected object at that position is never reused.
                        if (ShareMemery.PrintExcel.ColumnName[i].ToString() == "打印份数")
                            continue;

                        DrawText cTextElement = null;
                        // The selected object at the same position as the column is reused only if
                        // it exists and is a DrawText. Otherwise a fresh object is created.
                        if (isBindCurrentObject && DrawArea.SelectionObjects.Count > i && DrawArea.SelectionObjects[i] is DrawText)
                        {
                            cTextElement = (DrawText)DrawArea.SelectionObjects[i];

                            if (isVertical)
                            {
                                cTextElement.Orientation = Orientation.Vertical;
                            }
                            else
                            {
                                cTextElement.Orientation = Orientation.Horizontal;
                            }


                            cTextElement.IsBdExcel = true;

                            cTextElement.DataGridViewRowIndex = 0;
                            cTextElement.IsTrim = isTrim;
                            cTextElement.RatioResize = true;
                            cTextElement.IsWordWrap = isWordWrap;
                            cTextElement.DataGridViewColumnIndexList = new List<int>();

                            // The column is looked up by name in ExcelData. A result of -1 means
                            // it is absent, and in that case the reused object is removed from the
                            // drawing area.
                            int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (columnIndex >= 0)
                            {


                                cTextElement.DataGridViewColumnIndexList.Add(columnIndex);
                                cTextElement.BindExcelData(columnIndex, includeTitle, paperLength);
                                // In per-column mode IsMerge follows includeTitle, not the isMerge
                                // argument.
                                cTextElement.IsMerge = includeTitle;
                                cTextElement.Text.Trim();
                            }
                            else
                            {
                                DrawArea.RemoveObject(cTextElement);
                            }
                        }
                        else
                        {
                            // Unlike merged mode, the height here is the smaller of the available
                            // height and twice the font size. For example, 80 and size 12 give
                            // min(80, 24) = 24, one text line per column.
                            cTextElement = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Min(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 2f).Value));
                            if (QuavitixMainFrom.Instance._currentPrinter == Vellevia.LibCore.Utils.PrinterSeries.k3)
                            {
                                cTextElement.IsCenterX = !DrawArea.PageAutoSize;
                                cTextElement.IsCenterY = true;
                                cTextElement.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                            }
                            cTextElement.FitFontSize = true;
                            cTextElement.FitBounds = false;
                            cTextElement.RatioResize = true;
                            cTextElement.FontFormat = DrawArea.DefaultFontFormat.Clone();
                            cTextElement.FillFormat = new FillFormat();

                            cTextElement.FillFormat.LineStyle = LineStyle.initial;

                            cTextElement.ColorFormat = DrawArea.DefaultColorFormat.Clone();

                            if (isVertical)
                            {
                                cTextElement.Orientation = Orientation.Vertical;
                            }
                            else
                            {
                                cTextElement.Orientation = Orientation.Horizontal;
                            }
                            cTextElement.IsBdExcel = true;

                            cTextElement.DataGridViewRowIndex = 0;
                            cTextElement.IsTrim = isTrim;
                            cTextElement.IsWordWrap = isWordWrap;
                            cTextElement.DataGridViewColumnIndexList = new List<int>();

                            int columnIndex = ShareMemery.PrintExcel.ExcelData.Columns.IndexOf(ShareMemery.PrintExcel.ColumnName[i]);
                            if (columnIndex >= 0)
                            {


                                cTextElement.DataGridViewColumnIndexList.Add(columnIndex);
                                cTextElement.BindExcelData(columnIndex, includeTitle, paperLength);
                                cTextElement.IsMerge = includeTitle;
                                cTextElement.Text.Trim();

                                cTextElement.Selected = true;
                                DrawArea.AddNewObject(cTextElement, true, true);
                            }
                            else
                            {

                            }
                        }
                    }
                }

                // The split alignment is skipped whenever isBindCurrentObject is true. This holds
                // even when new objects were created because the selection had too few DrawText
                // objects.
                if (!isBindCurrentObject)
                {
                    DrawArea.CommandVercitalSplit(true);//图形中心X上下同时对齐
                }
                DrawArea.Invalidate();
                // The section flags are set before BuildCurrentPageVO runs, so that call sees the
                // section as data-driven with the chosen title, merge and rotation options.
                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;
                CurrentPageVO.IsMerge = isMerge;
                CurrentPageVO.IsRatate180 = isRotate;
                BuildCurrentPageVO();
                // Only pages that size themselves automatically are readjusted to fit the newly
                // bound text.
                if (DrawArea.PageAutoSize)
                {
                    this.DrawArea.AutoAdjustPage();
                }
                // singleStagePageCount is the number of sections before the first data-driven one. For example,
                // sections [plain, plain, data, plain] give 2.
                this.singleStagePageCount = 0;
                for (int i = 0; i < this._projectVO.Pages.Count; i++)
                {
                    if (!this._projectVO.Pages[i].IsMultiStage)
                    {
                        this.singleStagePageCount = this.singleStagePageCount + 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            { }
            finally
            { }
        }
    }
}
