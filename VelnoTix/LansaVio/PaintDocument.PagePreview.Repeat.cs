/*
 * Draws the page thumbnail list, handles page navigation and page add, copy and delete, and lays
 * out spreadsheet columns as text objects. The owner-drawn list view renders each item by turning
 * every stored draw item's JSON back into a DrawObject and drawing its preview into an off-screen
 * bitmap sized from the tape model and DPI. That bitmap is then scaled to fit the item. Navigation
 * handlers change PageIndex and call PageView, while selection changes call SelectTabPage and
 * record the opened page on the project. ExcelDataToLayoutByText creates or rebinds DrawText
 * objects to columns of PrintExcel.ExcelData and marks the current page as multi-stage. It then
 * rebuilds the page record and recounts the leading non-multi-stage pages into count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Vellevia;
using Vellevia.Controls;
using Vellevia.Drawing;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using VelnoTix.LansaVio.Forms;
using VelnoTix.Properties;
using Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.Controls.SimpleDataGridView;
using Vellevia.LibCore.DrawObjects.BindObjects;
using Vellevia.Controls.SimpleDataGridView.EditControls;
using Vellevia.Controls.SimpleDataGridView.ExtendsControls;
using Vellevia.Controls.SimpleDataGridView.Style;
using Vellevia.LibCore.Win;
using TagBotsEditor.Properties;
using Vellevia.LibCore.Lansavio;
using Vellevia.LibCore.CloudModels;
using Vellevia.Forms.LansaVioUI.Forms;
using SqlDB;

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : UserControl
    {
        /// <summary>
        /// Owner-draw handler for one thumbnail. It fills the item background (aqua when selected,
        /// white otherwise) and renders the page's draw items into an off-screen bitmap. It fits
        /// that bitmap, keeping its aspect ratio, inside the item bounds inset by 3 pixels,
        /// outlines it in gray and writes the item text in a strip just below the item. Any
        /// exception is caught and ignored, so whatever was painted before the failure stays on
        /// screen.
        /// </summary>
        private void lvPagesPreview_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            try
            {
                GC.Collect();
                if (e.ItemIndex < 0) return;
                Graphics g = e.Graphics;
                ListViewItem lvi = lvPagesPreview.Items[e.ItemIndex];
                // The page is looked up in _projectVO.Pages by the PageOrderIndex of the PageVO
                // stored in the item's Tag. The multi-stage branch below treats the Tag page and
                // this project page as two separate records. If no project page has that order
                // index, the method returns before any background is painted.
                PageVO pvo = _projectVO.Pages.Where(ga => ga.PageOrderIndex == (lvi.Tag as PageVO).PageOrderIndex).FirstOrDefault();
                if (pvo == null) return;
                Rectangle itemRight = new Rectangle(lvi.Bounds.Location, lvi.Bounds.Size);
                if (lvi.Selected)
                {
                    g.FillRectangle(Brushes.Aqua, itemRight);
                }
                else
                {
                    g.FillRectangle(Brushes.White, itemRight);
                }
                Rectangle pictrueRight = new Rectangle(lvi.Bounds.X, lvi.Bounds.Y, lvi.Bounds.Width, lvi.Bounds.Height);
                pictrueRight.Inflate(-3, -3);
                // Bitmap pixels are tape size times DPI, and in horizontal layout the tape length
                // runs along the width. For example, TapeLength 40, TapeWidth 12 and DPI 8 give a
                // 320×96 bitmap.
                int imgW = (int)(DrawArea.PageBackground.Model.TapeLength * DrawArea.DPI);
                int imgH = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    // In vertical layout the length runs down the height instead, and a non-zero
                    // PageLength on the page overrides the model's TapeLength. With PageLength 0,
                    // TapeLength 40 and DPI 8, imgH is 320.
                    imgH = (int)((pvo.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : pvo.PageLength) * DrawArea.DPI);
                    imgW = (int)(DrawArea.PageBackground.Model.TapeWidth * DrawArea.DPI);
                }
                // The tape-based size is kept only for a single-cell model (VCount and HCount both
                // at most 1) whose width and height are both non-zero. In every other case the
                // paper bounds in pixels are used.
                if (!(DrawArea.PageBackground.Model.VCount <= 1 && DrawArea.PageBackground.Model.HCount <= 1 && imgH != 0) || imgW == 0)
                {
                    imgH = DrawArea.PageBackground.PaperBounds.Height;
                    imgW = DrawArea.PageBackground.PaperBounds.Width;
                }
                Bitmap imgRihgt = new Bitmap(imgW, imgH);
                Graphics gr = Graphics.FromImage(imgRihgt);
                gr.FillRectangle(Brushes.White, new Rectangle(0, 0, imgRihgt.Width, imgRihgt.Height));
                // For a multi-stage page, the items drawn depend on how the Tag page compares with
                // the project page of the same order index.
                if (pvo.IsMultiStage)
                {
                    PageVO cpgVOrisht = lvi.Tag as PageVO;

                    // When both pages hold the same number of items, only the Tag page's items are
                    // drawn.
                    if (cpgVOrisht.Items.Count == pvo.Items.Count)
                    {
                        // Items are drawn from the last index down to 0, so item 0 is painted last
                        // and ends up on top.
                        for (int i = cpgVOrisht.Items.Count - 1; i >= 0; i--)
                        {
                            DrawItemVO dio = cpgVOrisht.Items[i];
                            // Each item is stored as JSON and rebuilt with jsonSerializerSettings.
                            // ApplyChanged runs before DrawPreview so the preview reflects the
                            // object's current properties.
                            DrawObject dobj = (DrawObject)JsonConvert.DeserializeObject(dio.Json, jsonSerializerSettings);
                            dobj.ApplyChanged();
                            dobj.DrawPreview(gr);
                        }
                    }

                    else
                    {
                        // When the counts differ, each project-page item is drawn once for every
                        // Tag-page item whose Id differs from its own. The Tag page's items are
                        // then drawn over all of it in the loop that follows.
                        for (int j = pvo.Items.Count - 1; j >= 0; j--)
                        {
                            DrawItemVO dioj = pvo.Items[j];
                            DrawObject dobjleft = (DrawObject)JsonConvert.DeserializeObject(dioj.Json, jsonSerializerSettings);
                            for (int i = cpgVOrisht.Items.Count - 1; i >= 0; i--)
                            {
                                DrawItemVO dio = cpgVOrisht.Items[i];
                                DrawObject dobj = (DrawObject)JsonConvert.DeserializeObject(dio.Json, jsonSerializerSettings);
                                if (dobj.Id != dobjleft.Id)
                                {
                                    dobjleft.ApplyChanged();
                                    dobjleft.DrawPreview(gr);
                                }
                            }
                        }

                        for (int i = cpgVOrisht.Items.Count - 1; i >= 0; i--)
                        {
                            DrawItemVO dio = cpgVOrisht.Items[i];
                            DrawObject dobj = (DrawObject)JsonConvert.DeserializeObject(dio.Json, jsonSerializerSettings);
                            dobj.ApplyChanged();
                            dobj.DrawPreview(gr);
                        }


                    }

                }

                else
                {
                    // For ordinary pages, the project page's items are drawn in the same reverse
                    // order.
                    for (int i = pvo.Items.Count - 1; i >= 0; i--)
                    {
                        DrawItemVO dio = pvo.Items[i];
                        DrawObject dobj = (DrawObject)JsonConvert.DeserializeObject(dio.Json, jsonSerializerSettings);
                        dobj.ApplyChanged();
                        dobj.DrawPreview(gr);
                    }

                }
                // Vertical pages are rotated by 270 degrees so the thumbnail lies horizontally.
                // Note that this test reads paintBoard.DrawArea. Rotating swaps the bitmap's width
                // and height, so the aspect fit below uses the rotated size.
                if (paintBoard.DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Vertical)
                {
                    imgRihgt.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                // When the bitmap is relatively wider than the inset item, the width is fitted and
                // the image is centred vertically. For example, an inner 94×94 area and a 320×96
                // bitmap give a ratio of 3.33 against 1, so the target is 94 wide and
                // (int)(96×94/320) = 28 high.
                if (imgRihgt.Width * 1.0f / imgRihgt.Height > pictrueRight.Width * 1.0f / pictrueRight.Height)
                {
                    // Here imgh holds the target width and imgw the target height, matching the
                    // argument order of new Bitmap(image, width, height) below.
                    int imgh = pictrueRight.Width;
                    int imgw = (int)(imgRihgt.Height * pictrueRight.Width * 1.0f / imgRihgt.Width);
                    try
                    {
                        // On OS major version 6 or higher, the bitmap is converted to 1 bit per
                        // pixel. If Clone throws, the exception is ignored and the colour bitmap
                        // is scaled instead.
                        if (Environment.OSVersion.Version.Major < 6)
                        {
                        }
                        else
                        {
                            // The clone replaces imgRihgt, so the scaling below and the Dispose at
                            // the end act on the 1bpp copy.
                            imgRihgt = ((Bitmap)imgRihgt).Clone(new Rectangle(0, 0, imgRihgt.Width, imgRihgt.Height), PixelFormat.Format1bppIndexed);
                        }
                    }
                    catch
                    {
                    }
                    Bitmap img = new Bitmap(imgRihgt, imgh, imgw);
                    // This is the vertical offset that centres the image. In the 94×94 example it
                    // is (94 − 28) / 2 = 33.
                    float xz = (float)(pictrueRight.Height - img.Height) / 2;
                    // The rectangle is one pixel smaller than the image in each direction, so the
                    // gray outline from DrawRectangle covers exactly the image's edge pixels.
                    Rectangle pictureRight1 = new Rectangle(pictrueRight.X, (int)(pictrueRight.Y + xz), img.Width - 1, img.Height - 1);
                    g.DrawImage(img, pictureRight1);
                    g.DrawRectangle(Pens.Gray, pictureRight1);
                    img.Dispose();
                }
                else
                {
                    // Otherwise the height is fitted and the image is centred horizontally. For a
                    // rotated 96×320 bitmap in a 94×94 area, the width is (int)(96×94/320) = 28,
                    // the height is 94 and the offset is (94 − 28) / 2 = 33.
                    int imgw = (int)(imgRihgt.Width * pictrueRight.Height * 1.0f / imgRihgt.Height);
                    int imgh = pictrueRight.Height;
                    try
                    {
                        if (Environment.OSVersion.Version.Major < 6)
                        {
                        }
                        else
                        {
                            imgRihgt = ((Bitmap)imgRihgt).Clone(new Rectangle(0, 0, imgRihgt.Width, imgRihgt.Height), PixelFormat.Format1bppIndexed);
                        }
                    }
                    catch
                    {
                    }
                    Bitmap img = new Bitmap((Bitmap)imgRihgt, imgw, imgh);
                    float xz = (float)(pictrueRight.Width - img.Width) / 2;
                    Rectangle pictureRight1 = new Rectangle((int)(pictrueRight.X + xz), pictrueRight.Y, img.Width - 1, img.Height - 1);
                    g.DrawImage(img, pictureRight1);
                    g.DrawRectangle(Pens.Gray, pictureRight1);
                    img.Dispose();
                }


                // The label box is 80×20, centred on the item's horizontal midpoint and placed
                // directly under the item bounds. Inflate(-5,0) followed by Offset(5,0) narrows it
                // to 70 and moves its left edge 10 pixels right, while the right edge stays where
                // it was.
                Rectangle labelRight = new Rectangle(e.Bounds.X + (e.Item.Bounds.Width / 2 - 40), e.Item.Bounds.Y + e.Item.Bounds.Height, 80, 20);
                StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                labelRight.Inflate(-5, 0);
                labelRight.Offset(5, 0);
                g.DrawString(lvi.Text, lvi.Font, Brushes.Black, labelRight, format);
                // The render bitmap is disposed only when drawing reached this point without an
                // exception.
                imgRihgt.Dispose();
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// A resize sets _isChange and rebuilds the thumbnails through InitPagesPreview. If nothing
        /// is selected and exactly one item exists, that sole page is opened.
        /// </summary>
        void lvPagesPreview_SizeChanged(object sender, EventArgs e)
        {
            _isChange = true;
            InitPagesPreview();
            if (lvPagesPreview.SelectedItems.Count <= 0 && lvPagesPreview.Items.Count == 1)
            {
                SelectTabPage(lvPagesPreview.Items[0].Tag as PageVO);
            }
        }

        /// <summary>
        /// Page numbers start at 1, so this only moves back while PageIndex is 2 or more. After
        /// PageView refills the list, its first item is selected and the list takes focus, which
        /// requires the new view to contain at least one item.
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            if (PageIndex - 1 > 0)
            {
                PageIndex--;
                PageView();
                lvPagesPreview.Items[0].Selected = true;
                lvPagesPreview.Select();
            }
        }

        /// <summary>
        /// Moves forward until PageIndex equals TotalCount, then selects the first item of the new
        /// view the same way as the previous-page button does.
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            if (PageIndex + 1 <= TotalCount)
            {
                PageIndex++;
                PageView();
                lvPagesPreview.Items[0].Selected = true;
                lvPagesPreview.Select();
            }
        }

        /// <summary>
        /// Opens the first selected page and stores its PageOrderIndex as the project's
        /// OpenedPageIndex.
        /// </summary>
        private void lvPagesPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPagesPreview.SelectedItems.Count > 0)
            {
                ListViewItem item = lvPagesPreview.SelectedItems[0];
                if (item.Tag != null)
                {
                    SelectTabPage(item.Tag as PageVO);
                    _projectVO.OpenedPageIndex = (item.Tag as PageVO).PageOrderIndex;
                }
            }
        }

        private void txtPageIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 and backspace (character 8) get through. Every other key is
            // marked handled, so the text box drops it.
            if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))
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

        /// <summary>
        /// When the box loses focus, the typed page number is applied if it lies between 1 and
        /// TotalCount. TryParse leaves index at 0 for empty, non-numeric or out-of-range text, so
        /// such text fails the index &lt;= 0 test, shows the warning and leaves PageIndex
        /// unchanged.
        /// </summary>
        private void txtPageIndex_Leave(object sender, EventArgs e)
        {
            int index;
            int.TryParse(txtPageIndex.Text, out index);
            if (index <= 0 || index > TotalCount)
            {
                MessageBox.Show(this, "请输入正确页数", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            PageIndex = index;
            PageView();
        }

        /// <summary>
        /// Pressing Enter applies the same 1 to TotalCount check as leaving the box. On success it
        /// clears ActiveControl so focus leaves the text box.
        /// </summary>
        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int index;
                int.TryParse(txtPageIndex.Text, out index);
                if (index <= 0 || index > TotalCount)
                {
                    MessageBox.Show(this, "请输入正确页数", "警告", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                PageIndex = index;
                PageView();

                this.ActiveControl = null;
            }
        }

        private void pnlPageView_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the page panel clears ActiveControl, which takes focus away from the page
            // number box.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Collapses or expands the page panel, with btnUpDown.Tag holding one of two marker
        /// strings that records the current state. Tag must be set beforehand, because ToString is
        /// called on it.
        /// </summary>
        private void btnUpDown_Click(object sender, EventArgs e)
        {
            if (btnUpDown.Tag.ToString() == "下")
            {
                // The expanded height is saved in the height field before collapsing. The panel
                // then shrinks to the button height plus 2 so the button stays visible, and the
                // expand branch restores the saved height.
                height = pnlPageView.Height;
                pnlPageView.Height = btnUpDown.Height + 2;
                btnUpDown.Tag = "上";
                txtPageIndex.Visible = false;
                lblPageCount.Visible = false;
                btnUpDown.Image = global::VelnoTix.Properties.Resources.硕方云_up1;
            }
            else
            {
                btnUpDown.Tag = "下";
                pnlPageView.Height = height;
                txtPageIndex.Visible = true;
                lblPageCount.Visible = true;
                btnUpDown.Image = global::VelnoTix.Properties.Resources.硕方云_down1;
            }
        }

        private void btnAddPage_Click(object sender, EventArgs e)
        {
            // The postfix ++ passes the last page's current PageOrderIndex to InsertSubPage and
            // raises that page's own index by one before the call runs. For example, with a last
            // index of 3, InsertSubPage receives 3 and the last page becomes 4. At least one page
            // must exist.
            InsertSubPage(ProjectVO.Pages[ProjectVO.Pages.Count - 1].PageOrderIndex++);
            SelectPagesPreview();
            // After the insert, the selection is refreshed, the thumbnails are rebuilt, and the
            // draw area is repainted with its page background refreshed.
            InitPagesPreview();
            DrawArea.Invalidate();
            DrawArea.RefreshPageBackground();
        }

        private void btnDeletePage_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the main form reports an active paint document. A successful
            // delete marks the document as modified.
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
            // Copying needs a selected thumbnail and is refused for a multi-stage page.
            if (lvPagesPreview.SelectedItems.Count > 0)
            {
                if (this.CurrentPageVO.IsMultiStage)
                {
                    MessageBox.Show("当前段存在数据库数据不可复制", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // n records the blocking item type: 1 for a DrawSerialNumber and 2 for a
                    // DrawBarCode with Count above 1. Later items overwrite earlier ones, so the
                    // last matching item decides the warning. For example, a barcode with Count 3
                    // followed by a serial number leaves n = 1.
                    int n = 0;
                    for (int i = 0; i < this.CurrentPageVO.Items.Count; i++)
                    {
                        object obj2 = JsonConvert.DeserializeObject(this.CurrentPageVO.Items[i].Json, jsonSerializerSettings);
                        if (obj2 is DrawSerialNumber)
                        {
                            n = 1;
                        }
                        if (obj2 is DrawBarCode && (obj2 as DrawBarCode).Count > 1)
                        {
                            n = 2;
                        }
                        
                    }
                    if (n == 1)
                    {
                        MessageBox.Show("当前段存在序号不可复制", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (n == 2)
                    {
                        MessageBox.Show("当前段存在条码序号不可复制", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        this.CopyNewSubPage(this.CurrentPageVO.PageOrderIndex);

                }

            }
        }

        /// <summary>
        /// Re-opens the selected page through SelectTabPage. Unlike the selection-changed handler,
        /// it leaves OpenedPageIndex unchanged.
        /// </summary>
        public void UpdatePagesItem()
        {
            if (lvPagesPreview.SelectedItems.Count > 0)
            {
                ListViewItem item = lvPagesPreview.SelectedItems[0];
                if (item.Tag != null)
                    SelectTabPage(item.Tag as PageVO);
            }
        }
               
        /// <summary>
        /// Binds the loaded spreadsheet columns to DrawText objects on the current page. In merge
        /// mode one text holds every matching column, and otherwise there is one text per entry in
        /// PrintExcel.ColumnName. isBindCurrentObject reuses selected DrawText objects instead of
        /// creating new ones. Any exception is caught and ignored, and the changes made before it
        /// stay in place.
        /// </summary>
        internal void ExcelDataToLayoutByText(bool isMerge = false, bool includeTitle = false, bool isTrim = false, bool isVertical = false, bool isRotate = false, bool isWordWrap = false, bool isBindCurrentObject = false)
        {
            try
            {
                // The method leaves the page unchanged when any page with a different Name is
                // already multi-stage. PrintExcel.IsRotate180 is set after this check but before
                // the symbol and barcode check, so it keeps the new value even when that check
                // returns.
                if (ProjectVO.Pages.Exists(m => m.IsMultiStage && CurrentPageVO.Name != m.Name))
                {
                    return;
                }
                PrintExcel.IsRotate180 = isRotate;

                // The layout is refused when the draw area already holds a serial number or
                // barcode object. The tip is shown with autoClose set to false.
                if (VerifyDrawAreaSymbol() || VerifyDrawAreaBarCode())
                {
                    FrmTips.ShowTips(QuavitixMainFrom.Instance, MultiLanguage.GetContorlText("已存在条码、序号对象，不可重复使用"), 2000, autoClose: false, ContentAlignment.TopCenter);
                    return;
                }
                // The available paper width is passed to both binding methods.
                int bjhunft = PaperAvailableBounds.Width;
                GeneralModel M = JsonConvert.DeserializeObject<GeneralModel>(DrawArea.PageModel.ModelJson);
                // Merge mode runs only for horizontal layout. Vertical requests go to the
                // per-column branch even when isMerge is true.
                if (isMerge && !isVertical)
                {

                    DrawText dt = null;
                    // The first selected object is reused when it is a DrawText.
                    if (isBindCurrentObject && DrawArea.SelectionObjects.Count > 0 && DrawArea.SelectionObjects[0] is DrawText)
                    {
                        dt = (DrawText)DrawArea.SelectionObjects[0];
                        if (isVertical)
                        {
                            dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                        }
                        else
                        {
                            dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                        }
                        dt.IsBdExcel = true;
                        dt.DataGridViewRowIndex = 0;
                        dt.IsTrim = isTrim;
                        dt.IsMerge = true;
                        dt.InEdit = false;
                        dt.IsWordWrap = isWordWrap;
                        dt.RatioResize = true;
                        dt.DataGridViewColumnIndexList = new List<int>();
                        // Collects the table column indexes to merge. The column named 打印份数 is
                        // skipped, and only columns listed in PrintExcel.ColumnName are kept. For
                        // example, table columns [Name, 打印份数, Code] with ColumnName [Code, Name]
                        // give [0, 2].
                        for (int i = 0; i < PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            if (PrintExcel.ExcelData.Columns[i].ToString() == "打印份数")
                            {
                                continue;
                            }
                            if (PrintExcel.ColumnName.IndexOf(PrintExcel.ExcelData.Columns[i].ToString()) >= 0)
                            {                                
                                dt.DataGridViewColumnIndexList.Add(i);
                            }
                            else
                            {
                            }
                        }
                        // If no column matched, the reused text object is removed from the draw
                        // area instead of being bound.
                        if (dt.DataGridViewColumnIndexList.Count > 0)
                        {
                            dt.BindMergeExcelData(includeTitle, bjhunft);
                            dt.Text.Trim();
                        }
                        else
                        {
                            DrawArea.RemoveObject(dt);
                        }


                    }
                    else
                    {
                        // A new text fills the available paper area and is at least 1.5 times the
                        // default font size tall. With font size 10 and an available height of 8,
                        // the height is 15.
                        dt = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Max(PaperAvailableBounds.Height, (int)(DrawArea.DefaultFontFormat.FontSize * 1.5)));
                        // For the Me31 printer series, the text is centred vertically and is
                        // centred horizontally unless the page sizes itself automatically. It also
                        // receives the draw area's paper bounds.
                        if (MainForm.Instance._currentPrinter == PrinterSeries.Me31)
                        {
                            dt.IsCenterX = !DrawArea.PageAutoSize;
                            dt.IsCenterY = true;
                            dt.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                        }
                        dt.FitFontSize = true;
                        dt.FitBounds = false;
                        dt.FontFormat = DrawArea.DefaultFontFormat.Clone();
                        dt.FillFormat = new FillFormat();
                        dt.FillFormat.LineStyle = LineStyle.Solid;
                        dt.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                        dt.RatioResize = true;
                        if (isVertical)
                        {
                            dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                        }
                        else
                        {
                            dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                        }
                        dt.IsBdExcel = true;
                        dt.DataGridViewRowIndex = 0;
                        dt.IsTrim = isTrim;
                        dt.IsMerge = true;
                        dt.InEdit = false;
                        dt.IsWordWrap = isWordWrap;
                        dt.DataGridViewColumnIndexList = new List<int>();
                        for (int i = 0; i < PrintExcel.ExcelData.Columns.Count; i++)
                        {
                            if (PrintExcel.ExcelData.Columns[i].ToString() == "打印份数")
                            {
                                continue;
                            }
                            if (PrintExcel.ColumnName.IndexOf(PrintExcel.ExcelData.Columns[i].ToString()) >= 0)
                            {
                                dt.DataGridViewColumnIndexList.Add(i);
                            }
                            else
                            {
                            }
                        }
                        // The new text is selected and added to the draw area at once only when at
                        // least one column matched. Otherwise it is simply not added.
                        if (dt.DataGridViewColumnIndexList.Count > 0)
                        {
                            dt.BindMergeExcelData(includeTitle, bjhunft);
                            dt.Text.Trim();
                            dt.Selected = true;
                            DrawArea.AddNewObject(dt, immediately: true);
                        }
                        else
                        {

                        }
                    }

                }
                else
                {
                    // Per-column mode works through one ColumnName entry at a time. The skip test
                    // reads the table column at position i, while the column to bind is found by
                    // the name ColumnName[i].
                    for (int i = 0; i < PrintExcel.ColumnName.Count; i++)
                    {
                        if (PrintExcel.ExcelData.Columns[i].ToString() == "打印份数")
                        {
                            continue;
                        }
                        DrawText dt = null;
                        // With isBindCurrentObject, the i-th selected object is reused when it is
                        // a DrawText, which pairs selection order with column order.
                        if (isBindCurrentObject && DrawArea.SelectionObjects.Count > i && DrawArea.SelectionObjects[i] is DrawText)
                        {
                            dt = (DrawText)DrawArea.SelectionObjects[i];
                            if (isVertical)
                            {
                                dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                            }
                            else
                            {
                                dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                            }
                            dt.IsBdExcel = true;
                            dt.DataGridViewRowIndex = 0;
                            dt.IsTrim = isTrim;
                            dt.RatioResize = true;
                            dt.IsWordWrap = isWordWrap;


                            dt.DataGridViewColumnIndexList = new List<int>();
                            // IndexOf returns −1 when the name is not a table column. In that case
                            // the reused object is removed.
                            int Index = PrintExcel.ExcelData.Columns.IndexOf(PrintExcel.ColumnName[i]);
                            if (Index >= 0)
                            {
                                dt.DataGridViewColumnIndexList.Add(Index);
                                dt.BindExcelData(Index, includeTitle, bjhunft);
                                // In this mode IsMerge follows includeTitle rather than isMerge.
                                dt.IsMerge = includeTitle;
                                dt.Text.Trim();
                            }
                            else
                            {
                                DrawArea.RemoveObject(dt);
                            }
                        }
                        else
                        {
                            // A new text here is at most twice the default font size tall, and
                            // never taller than the available area. With font size 10 and an
                            // available height of 50, the height is 20.
                            dt = new DrawText(PaperAvailableBounds.X, PaperAvailableBounds.Y, PaperAvailableBounds.Width, Math.Min(PaperAvailableBounds.Height, (int)((float)DrawArea.DefaultFontFormat.FontSize * 2f)));
                            if (QuavitixMainFrom.Instance._currentPrinter == PrinterSeries.Me31)
                            {
                                dt.IsCenterX = !DrawArea.PageAutoSize;
                                dt.IsCenterY = true;
                                dt.PaperAvailableBounds = DrawArea.PaperAvailableBounds;
                            }
                            dt.FitFontSize = true;
                            dt.FitBounds = false;
                            dt.RatioResize = true;
                            dt.FontFormat = DrawArea.DefaultFontFormat.Clone();
                            dt.FillFormat = new FillFormat();
                            dt.FillFormat.LineStyle = LineStyle.Solid;
                            dt.ColorFormat = DrawArea.DefaultColorFormat.Clone();
                            if (isVertical)
                            {
                                dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Vertical;
                            }
                            else
                            {
                                dt.Orientation = Vellevia.LibCore.DrawObjects.Orientation.Horizontal;
                            }
                            dt.IsBdExcel = true;
                            dt.DataGridViewRowIndex = 0;
                            dt.IsTrim = isTrim;                            
                            dt.IsWordWrap = isWordWrap;                            
                            dt.DataGridViewColumnIndexList = new List<int>();
                            int Index = PrintExcel.ExcelData.Columns.IndexOf(PrintExcel.ColumnName[i]);
                            // The new text is added only when its column exists in the table.
                            if (Index >= 0)
                            {
                                dt.DataGridViewColumnIndexList.Add(Index);
                                dt.BindExcelData(Index, includeTitle, bjhunft);
                                dt.IsMerge = includeTitle;
                                dt.Text.Trim();
                                dt.Selected = true;
                                DrawArea.AddNewObject(dt, immediately: true);
                            }
                            else
                            {

                            }
                        }                       
                    }
                }
                // The vertical split command runs only when new objects were created, not when
                // selected objects were rebound.
                if (!isBindCurrentObject)
                {
                    DrawArea.CommandVercitalSplit(fg: true);
                }                
                DrawArea.Invalidate();
                // These page flags are what the multi-stage guard at the top of this method and
                // the copy button check. BuildCurrentPageVO runs after they are set.
                CurrentPageVO.IsMultiStage = true;
                CurrentPageVO.IncludeTitle = includeTitle;
                CurrentPageVO.IsMerge = isMerge;
                CurrentPageVO.IsRatate180 = isRotate;

                BuildCurrentPageVO();
                // Auto-sized pages are adjusted to the new content.
                if (DrawArea.PageAutoSize)
                {
                    DrawArea.AutoAdjustPage();
                }
                // count ends up as the number of pages before the first multi-stage page. For
                // example, pages [plain, plain, multi-stage, plain] give 2.
                count = 0;
                for (int a = 0; a < this._projectVO.Pages.Count; a++)
                {
                    if (!this._projectVO.Pages[a].IsMultiStage)
                    {
                        count++;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
            }
            finally
            {
            }
        }

    }
}
