/*
 * Drives the page-thumbnail strip of a paint document. PageView turns the shared pages list into
 * display entries in pageList, slices one screen of PageSize entries into pageItem and adds them
 * as tiles whose Tag is the entry. The owner-draw handler renders each tile by deserializing the
 * page's draw objects from JSON onto an offscreen bitmap, then scaling it into the tile.
 * Selection, paging buttons and the page-number box change PageIndex or call SelectTabPage and
 * rebuild through PageView. InitPagesPreview, UpdatePageView and RefreshPageBackground must leave
 * pages current before they call PageView, because PageView reads nothing else. CheckExcelAuto
 * separately pushes a length value read from imported spreadsheet data into the page toolbar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Vellevia;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using ShareMemery = Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using WeifenLuo.WinFormsUI.Docking;
using Orientation = Vellevia.LibCore.DrawObjects.Orientation;

namespace VelnoTix
{
    public partial class PaintDocument : DockContent
    {
        /// <summary>
        /// Reads the first row of the first spreadsheet column matching "段长" and hands it to the
        /// toolbar as an attribute value. isAuto then calls AutoLength(true, true) afterwards.
        /// Every failure, including a table with no rows (indexing Excel[0] throws), ends silently
        /// in the empty catch.
        /// </summary>
        private void CheckExcelAuto(bool isAuto = false)
        {
            try
            {
                object[] Excel = null;
                // By De Morgan this condition holds only when the current printer is P15H, G500 or
                // P32H, so other series skip the whole lookup.
                if (!(MainForm.Instance._currentPrinter != PrinterSeries.P15H && MainForm.Instance._currentPrinter != PrinterSeries.G500) || MainForm.Instance._currentPrinter == PrinterSeries.P32H)
                {
                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Columns.Count; i++)
                    {
                        string ColumnsName = ShareMemery.PrintExcel.ExcelData.Columns[i].ColumnName.ToString();
                        if (ShareMemery.PrintExcel.ExcelData.Columns[ColumnsName].ToString().Contains("段长"))
                        {
                            if (Excel == null)
                            {
                                Excel = new object[ShareMemery.PrintExcel.ExcelData.Rows.Count];
                            }
                            // Takes that column's value from every row, in row order, and break
                            // stops at the first matching column.
                            Excel = ShareMemery.PrintExcel.ExcelData.AsEnumerable().Select(d => d.Field<object>(ColumnsName)).ToArray();
                            break;
                        }
                    }

                    if (Excel != null && Excel[0] != null && !string.IsNullOrEmpty(Excel[0].ToString()))
                    {

                        float ExcelData;
                        // The value must parse as a float. Convert.ToInt32 then rounds to the
                        // nearest integer with ties going to even, so "40.5" becomes 40 and "41.5"
                        // becomes 42.
                        if (float.TryParse(Excel[0].ToString(), out ExcelData))
                        {
                            MainForm.Instance.paintToolbarGroupPage.AutoLength(false, false);
                            MainForm.Instance.paintToolbarGroupPage.AttributeValue(Convert.ToInt32(ExcelData));
                        }
                        // Runs whenever the first cell is non-empty, even if parsing failed and no
                        // value was applied.
                        if (isAuto)
                        {
                            MainForm.Instance.paintToolbarGroupPage.AutoLength(true, true);
                        }
                    }
                }
            }
            catch
            {

            }

        }

        /// <summary> 初始化 PreviewImage 控件
        /// 绘制打印预览图
        /// </summary>
        public void InitPagesPreview()
        {
            try
            {
                // Tiles are a quarter of the control's current width and 120 px tall. For example,
                // a 400 px wide list gives 100 x 120 tiles.
                lvPagesPreview.TileSize = new Size
                {
                    Width = (lvPagesPreview.Width / 4),
                    Height = 120
                };

                // pages must be set before PageView, which builds every tile from it.
                pages = ProjectVO.Pages;
               
                PageView();
            }
            catch 
            {
            }
        }

        //修改文本后页面索引对于的缩小图重新绘制
        public void UpdatePageView(int column = 0, bool isDelete = false) //Excel数据需要在PaintBigObject进行DrawPreview 此处加一个形参判断仅供Excel打印功能的删除使用
        {
            // The delete paths below work on the selected object only and return before any
            // thumbnail is rebuilt.
            var drawobj = DrawArea.FirstSelectionObject;
            if (drawobj is DrawText && isDelete)
            {
                // Rebinds the text to the Excel row currently shown, after dropping the deleted
                // column from its bound columns.
                drawobj.RowIndex = ShareMemery.PrintExcel.PageIndex;
                drawobj.DataGridViewColumnIndexList.Remove(column);
                (drawobj as DrawText).BindDbData(false);
                DrawArea.Invalidate();
                return;
            }
            if (drawobj is DrawBarCode && isDelete)
            {
                drawobj.RowIndex = ShareMemery.PrintExcel.PageIndex;
                drawobj.DataGridViewColumnIndexList.Remove(column);
                (drawobj as DrawBarCode).BindDbData(false);
                DrawArea.Invalidate();
                return;
            }

            // Focus the tile of the current page, then find its entry in pages to rebuild.
            for (int m = 0; m < lvPagesPreview.Items.Count; m++)
            {
                if (CurrentPageVO.PageOrderIndex == (lvPagesPreview.Items[m].Tag as PageVO).PageOrderIndex)
                {
                    lvPagesPreview.Items[m].Focused = true;
                }
            }
            // Finds the current page's position in pages. If it is absent, nothing is rebuilt.
            // CurrentPageVO must not be null here, since nothing catches that case.
            int index = -1;
            for (int m = 0; m < pages.Count; m++)
            {
                if (CurrentPageVO.PageOrderIndex == pages[m].PageOrderIndex)
                {
                    index = m;
                    break;
                }
            }
            if (index < 0)
                return;
            PageVO _pageVo = new PageVO();
            _pageVo.IsMultiStage = true;
            // The suffix here is the zero-based list position, so the third entry is named with
            // "2". PageView numbers from 1 instead.
            _pageVo.Name = pages[index].Name.Contains("布局") ? MultiLanguage.GetContorlText("页面") + index.ToString() : pages[index].Name;
            _pageVo.IsAutoSize = pages[index].IsAutoSize;
            // Only DrawText items are deserialized, bound to the current Excel row and
            // re-serialized. Every other item is carried over as the same DrawItemVO object.
            for (int i = 0; i < pages[index].Items.Count; i++)
            {
                string json = pages[index].Items[i].Json;
                object d = JsonConvert.DeserializeObject(json, jsonSerializerSettings);

                if (d is DrawText)
                {
                    DrawText draw = d as DrawText;

					draw.RowIndex = ShareMemery.PrintExcel.PageIndex;
                    draw.BindDbData(pages[index].IncludeTitle);

                    //绘制文本基线
                    draw.BuildCharacterAttributes(false);

                    DrawItemVO item1 = new DrawItemVO();
                    item1.ClassName = pages[index].Items[i].ClassName;
                    item1.Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);

					// During a delete, a text whose first bound column is the deleted column is
					// left out of the rebuilt page.
					if (draw.DataGridViewColumnIndexList != null && (isDelete && draw.DataGridViewColumnIndexList.Count > 0 && draw.DataGridViewColumnIndexList[0] == column))
					{
					}
					else
					{
						_pageVo.Items.Add(item1);
					}



					// ColumnIndex is copied only when the page holds at least one DrawText.
					_pageVo.ColumnIndex = pages[index].ColumnIndex;
				}
                else
                {
                    _pageVo.Items.Add(pages[index].Items[i]);
                }
            }
            _pageVo.PageLength = pages[index].PageLength;
            _pageVo.PageModel = pages[index].PageModel;
            _pageVo.PageOrderIndex = pages[index].PageOrderIndex;
            // ShowIndex takes the tile count from before PageView clears and refills the list.
            _pageVo.ShowIndex = lvPagesPreview.Items.Count;
            // The rebuilt entry replaces the old one in pages, so PageView and the tile drawing
            // see the rebound text.
            pages[index] = _pageVo;
            PageView();


            // Selection runs after PageView so the tab switches to the new entry, not to the one
            // just replaced.
            SelectTabPage(_pageVo);
        }

        public void PageView()
        {


            // Clears the tiles and both entry lists, so repeated calls do not accumulate entries.
            lvPagesPreview.Items.Clear();

            pageList.Clear();
            pageItem.Clear();
            // Counter for generated names. It starts at 1 and counts every page, multistage or
            // not.
            int page = 1;
            TotalCount = pages.Count;
            txtPageIndex.Text = PageIndex.ToString();
            // Ceiling division for the page count. For example, 10 entries with PageSize 4 give
            // (10 + 3) / 4 = 3. PageSize must not be zero.
            lblPageCount.Text = ((pages.Count + PageSize - 1) / PageSize).ToString();


            for (int i = 0; i < pages.Count; i++)
            {
                // Single-stage pages share the stored Items list with the display entry instead of
                // copying it.
                if (pages[i].IsMultiStage == false)
                {
                    PageVO _pageVo = new PageVO();
                    _pageVo.IsMultiStage = false;
                    _pageVo.Name = pages[i].Name.Contains("布局") ? MultiLanguage.GetContorlText("页面") + page.ToString() : pages[i].Name;
                    _pageVo.IsAutoSize = pages[i].IsAutoSize;
                    // The entry and the stored page point at the same Items list, so edits through
                    // either one show in both.
                    _pageVo.Items = pages[i].Items;
                    _pageVo.PageLength = pages[i].PageLength;
                    _pageVo.PageModel = pages[i].PageModel;
                    _pageVo.PageOrderIndex = pages[i].PageOrderIndex;
                    // Tiles were cleared above and are only added after this loop, so ShowIndex is
                    // 0 for every entry built here.
                    _pageVo.ShowIndex = lvPagesPreview.Items.Count;
                    _pageVo.PageWidth = pages[i].PageWidth;
                    page++;
                    pageList.Add(_pageVo);
                }
                else
                {
                    PageVO _pageVo = new PageVO();
                    _pageVo.IsMultiStage = true;
                    _pageVo.Name = pages[i].Name.Contains("布局") ? MultiLanguage.GetContorlText("页面") + page.ToString() : pages[i].Name;
                    _pageVo.IsAutoSize = pages[i].IsAutoSize;
                    for (int j = 0; j < pages[i].Items.Count; j++)
                    {
                        string json = pages[i].Items[j].Json;
                        object d = JsonConvert.DeserializeObject(json, jsonSerializerSettings);
                        // As in UpdatePageView, each DrawText is bound to the current Excel row
                        // before it is re-serialized.
                        if (d is DrawText)
                        {
                            DrawText draw = d as DrawText;
							draw.RowIndex = ShareMemery.PrintExcel.PageIndex;
							draw.BindDbData(pages[i].IncludeTitle);

                            //绘制文本基线
                            draw.BuildCharacterAttributes(false);

                            DrawItemVO item = new DrawItemVO();
                            item.ClassName = pages[i].Items[j].ClassName;
                            item.Json = JsonConvert.SerializeObject(draw, jsonSerializerSettings);
                            _pageVo.Items.Add(item);
                            _pageVo.ColumnIndex = pages[i].ColumnIndex;
                        }
                    }
                    _pageVo.Items = pages[i].Items;
                    _pageVo.PageLength = pages[i].PageLength;
                    _pageVo.PageModel = pages[i].PageModel;
                    _pageVo.PageOrderIndex = pages[i].PageOrderIndex;
                    _pageVo.ShowIndex = lvPagesPreview.Items.Count;
                    _pageVo.PageWidth = pages[i].PageWidth;
                    page++;
                    pageList.Add(_pageVo);
                }
            }


            // Picks the current screen of entries. For example, PageIndex 2 with PageSize 4 skips
            // 4 entries and takes entries 4 to 7, or fewer at the end.
            pageItem = pageList.Skip((PageIndex - 1) * PageSize).Take(PageSize).ToList();
            for (int i = 0; i < pageItem.Count; i++)
            {
                ListViewItem itm = new ListViewItem();
                itm.ImageIndex = 0;
                // The Tag carries the display entry that the draw, selection and size handlers
                // read back.
                itm.Tag = pageItem[i];
                itm.Text = pageItem[i].Name;
                lvPagesPreview.Items.Add(itm);
            }
            lvPagesPreview.Invalidate();
        }

        /// <summary>
        /// Applies the current tape width to every stored page and puts CurrentPageVO back into its
        /// slot, then rebuilds the tiles. With no current page it does nothing.
        /// </summary>
        public void RefreshPageBackground()
        {
            if (CurrentPageVO == null) return;
            for (int i = 0; i < ProjectVO.Pages.Count; i++)
            {
                // The (int) cast truncates before storing, so a tape width of 12.7 is stored as
                // 12.
                ProjectVO.Pages[i].PageWidth = (float)(int)DrawArea.PageBackground.Model.TapeWidth;

                if (ProjectVO.Pages[i].PageOrderIndex == CurrentPageVO.PageOrderIndex)
                {
                    ProjectVO.Pages[i] = CurrentPageVO;
                }
            }
            PageView();
        }

        /// <summary>
        /// 绘制预览图
        /// </summary>
        private void lvPagesPreview_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            try
            {
                // Negative indices can arrive during list updates and are ignored.
                if (e.ItemIndex < 0)
                    return;
                GC.Collect();
                Graphics g = e.Graphics;
                ListViewItem lvi = lvPagesPreview.Items[e.ItemIndex];
                // IgnoreEvent stays set while objects are deserialized and drawn. The finally
                // block clears it, even after an exception.
                DrawObject.IgnoreEvent = true;
                // Matches the stored page by order index, and by name either as shown or with "页面"
                // replaced by "布局页". This is needed because PageView may show a generated name
                // instead of the stored one.
                var tmpPage = _projectVO.Pages.Where(ga => ga.PageOrderIndex == (lvi.Tag as PageVO).PageOrderIndex && (ga.Name == (lvi.Tag as PageVO).Name.Replace("页面", "布局页") || ga.Name == (lvi.Tag as PageVO).Name)).FirstOrDefault();
                if (tmpPage == null)
                    return;
                Rectangle r = new Rectangle(lvi.Bounds.Location, lvi.Bounds.Size);
                // Selected tiles get an aqua background, the others white, before the thumbnail is
                // drawn over it.
                if (lvi.Selected)
                {
                    g.FillRectangle(Brushes.Aqua, r);
                }
                else
                {
                    g.FillRectangle(Brushes.White, r);
                }

                // In vertical orientation the page height comes from the length and the width from
                // the width. The horizontal branch below swaps them.
                if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                {
                    Rectangle temp = new Rectangle(lvi.Bounds.X, lvi.Bounds.Y, lvi.Bounds.Width, lvi.Bounds.Height);

                    temp.Inflate(-3, -3);

                    // A zero per-page length or width falls back to the tape model, converted to
                    // pixels by DPI. For example, a length of 40 at DPI 8 gives 320 px.
                    int pageHeight = (int)((tmpPage.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : tmpPage.PageLength) * DrawArea.DPI);
                    int pageWidth = (int)((tmpPage.PageWidth == 0 ? DrawArea.PageBackground.Model.TapeWidth : tmpPage.PageWidth) * DrawArea.DPI);
                    // Multi-label layouts (VCount or HCount above 1) use the whole paper bounds
                    // instead of one page.
                    if (DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
                    {
                        pageHeight = DrawArea.PageBackground.PaperBounds.Height;
                        pageWidth = DrawArea.PageBackground.PaperBounds.Width;
                    }

                    // A zero or negative size makes Bitmap throw, and the catch then leaves the
                    // tile with only its background.
                    Bitmap book = new Bitmap(pageWidth, pageHeight);


                    Graphics gpic = Graphics.FromImage(book);
                    //// 首先绘制背景区域.
                    gpic.FillRectangle(Brushes.White, new Rectangle(0, 0, book.Width, book.Height));

                    Pen pen = new Pen(ColorTranslator.FromHtml("#818181"), 1);
                    pen.DashStyle = DashStyle.Dash;

                    // Dashed outline of the printable area inside the padding, drawn under the
                    // objects.
                    RectangleF availableRect = new RectangleF()
                    {
                        X = DrawArea.PageBackground.Model.Padding.Top * DrawArea.DPI,
                        Y = DrawArea.PageBackground.Model.Padding.Left * DrawArea.DPI,
                        Width = pageWidth - (int)((DrawArea.PageBackground.Model.Padding.Top + DrawArea.PageBackground.Model.Padding.Bottom) * DrawArea.DPI),
                        Height = pageHeight - (int)((DrawArea.PageBackground.Model.Padding.Left + DrawArea.PageBackground.Model.Padding.Right) * DrawArea.DPI)
                    };
                    gpic.DrawRectangles(pen, new RectangleF[] { availableRect });
                    // Multistage tiles draw the entry's rebound copies. When that entry has the
                    // same item count as the stored page, only its items are drawn. Otherwise
                    // stored objects are drawn first and the entry's items on top.
                    if (tmpPage.IsMultiStage)
                    {
                        PageVO _pageVo = lvi.Tag as PageVO;
						if (_pageVo.Items.Count == tmpPage.Items.Count)
						{
							// Iterates from last to first, so the first item in the list is
							// painted last and ends up on top.
							for (int j = _pageVo.Items.Count - 1; j >= 0; j--)
							{
								DrawItemVO strBigJson = _pageVo.Items[j];
								DrawObject draw = (DrawObject)JsonConvert.DeserializeObject(strBigJson.Json, jsonSerializerSettings);
								// Barcodes need InitBitmap before ApplyChanged and DrawPreview can
								// render them.
								if (draw is DrawBarCode)
								{
									(draw as DrawBarCode).InitBitmap();
								}
								draw.ApplyChanged();
								draw.DrawPreview(gpic);
							}
						}
						else
						{
							for (int j = tmpPage.Items.Count - 1; j >= 0; j--)
							{
								DrawObject draw = (DrawObject)JsonConvert.DeserializeObject(tmpPage.Items[j].Json, jsonSerializerSettings);
								for (int k = _pageVo.Items.Count - 1; k >= 0; k--)
								{
									DrawObject draw1 = (DrawObject)JsonConvert.DeserializeObject(_pageVo.Items[k].Json, jsonSerializerSettings);
									if (draw1.Id != draw.Id)
									{
										if (draw1 is DrawBarCode)
										{
											(draw1 as DrawBarCode).InitBitmap();
										}
										draw.ApplyChanged();
										draw.DrawPreview(gpic);
									}
								}
							}
							for (int l = _pageVo.Items.Count - 1; l >= 0; l--)
							{
								DrawObject draw1 = (DrawObject)JsonConvert.DeserializeObject(_pageVo.Items[l].Json, jsonSerializerSettings);
								if (draw1 is DrawBarCode)
								{
									(draw1 as DrawBarCode).InitBitmap();
								}
								draw1.ApplyChanged();
								draw1.DrawPreview(gpic);
							}
						}
					}
                    else
                    {
                        for (int j = tmpPage.Items.Count - 1; j >= 0; j--)
                        {
                            DrawItemVO strBigJson = tmpPage.Items[j];
                            DrawObject draw = (DrawObject)JsonConvert.DeserializeObject(strBigJson.Json, jsonSerializerSettings);
                            if (draw is DrawBarCode)
                            {
                                (draw as DrawBarCode).InitBitmap();
                            }
                            draw.ApplyChanged();
                            draw.DrawPreview(gpic);
                        }
                    }

                    if (paintBoard.DrawArea.PageBackground.Orientation == Orientation.Vertical)
                    {
                        // Rotating 270 degrees swaps the bitmap's width and height before it is
                        // fitted into the tile.
                        book.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    }

                    // Compares aspect ratios. A page wider than the tile is fitted to the tile's
                    // width and centered vertically. For example, a 320 x 120 page in a 94 x 114
                    // tile becomes 94 x 35, offset (114 - 35) / 2 = 39 px down.
                    if ((book.Width * 1.0) / (book.Height * 1.0) > (temp.Width * 1.0) / (temp.Height * 1.0))
                    {
                        int newWidth = temp.Width;
                        int newHeight = (int)((book.Height * temp.Width * 1.0) / book.Width);
                        Bitmap newBook = new Bitmap(book, newWidth, newHeight);
                        // The subtraction and the division are integer operations, so any odd half
                        // pixel is dropped before the float conversion.
                        float itemY = (temp.Height - newBook.Height) / 2;
                        Rectangle rt = new Rectangle(temp.X, (int)(temp.Y + itemY), newBook.Width - 1, newBook.Height - 1);
                        g.DrawImage(newBook, rt);
                        g.DrawRectangle(Pens.Gray, rt);
                        newBook.Dispose();
                        book.Dispose();
                    }
                    else
                    {
                        // A taller page is fitted to the tile's height and centered horizontally.
                        // For example, 120 x 320 in 94 x 114 becomes 42 x 114, offset 26 px right.
                        int w = (int)((book.Width * temp.Height * 1.0) / (book.Height * 1.0));
                        int h = temp.Height;
                        Bitmap newBook = new Bitmap(book, w, h);
                        float itemX = (temp.Width - newBook.Width) / 2;
                        Rectangle rt = new Rectangle((int)(temp.X + itemX), temp.Y, newBook.Width - 1, newBook.Height - 1);
                        g.DrawImage(newBook, rt);
                        g.DrawRectangle(Pens.Gray, rt);
                        newBook.Dispose();
                        book.Dispose();
                    }
                    // An 80 x 20 label box is centered on the tile, just below its bounds.
                    // Inflate(-5, 0) followed by Offset(5, 0) narrows it to 70 px and moves its
                    // left edge 10 px right.
                    Rectangle rectImageTag = new Rectangle(e.Bounds.X + (e.Item.Bounds.Width / 2 - 40), e.Item.Bounds.Y + e.Item.Bounds.Height, 80, 20);
                    StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    rectImageTag.Inflate(-5, 0);
                    rectImageTag.Offset(5, 0);

                    g.DrawString(lvi.Text, lvi.Font, Brushes.Black, rectImageTag, stringFormat);
                    book.Dispose();
                }
                else
                {

                    // Horizontal orientation: the page length becomes the bitmap width. The bitmap
                    // is not rotated, but padding, drawing order and fitting follow the vertical
                    // branch.
                    Rectangle temp = new Rectangle(lvi.Bounds.X, lvi.Bounds.Y, lvi.Bounds.Width, lvi.Bounds.Height);
                    temp.Inflate(-3, -3);

                    int pageWidth = (int)((tmpPage.PageLength == 0 ? DrawArea.PageBackground.Model.TapeLength : tmpPage.PageLength) * DrawArea.DPI);
                    int pageHeight = (int)((tmpPage.PageWidth == 0 ? DrawArea.PageBackground.Model.TapeWidth : tmpPage.PageWidth) * DrawArea.DPI);
                    if (DrawArea.PageBackground.Model.VCount > 1 || DrawArea.PageBackground.Model.HCount > 1)
                    {
                        pageHeight = DrawArea.PageBackground.PaperBounds.Height;
                        pageWidth = DrawArea.PageBackground.PaperBounds.Width;
                    }

                    Bitmap book = new Bitmap(pageWidth, pageHeight);
                    Graphics gpic = Graphics.FromImage(book);
                    // 首先绘制背景区域.
                    gpic.FillRectangle(Brushes.White, new Rectangle(0, 0, book.Width, book.Height));

                    Pen pen = new Pen(ColorTranslator.FromHtml("#818181"), 1);
                    pen.DashStyle = DashStyle.Dash;

                    RectangleF availableRect = new RectangleF()
                    {
                        X = DrawArea.PageBackground.Model.Padding.Left * DrawArea.DPI,
                        Y = DrawArea.PageBackground.Model.Padding.Top * DrawArea.DPI,
                        Width = pageWidth - (int)((DrawArea.PageBackground.Model.Padding.Left + DrawArea.PageBackground.Model.Padding.Right) * DrawArea.DPI),
                        Height = pageHeight - (int)((DrawArea.PageBackground.Model.Padding.Top + DrawArea.PageBackground.Model.Padding.Bottom) * DrawArea.DPI)
                    };
                    gpic.DrawRectangles(pen, new RectangleF[] { availableRect });

                    if (tmpPage.IsMultiStage)
                    {
                        PageVO _pageVo = lvi.Tag as PageVO;
						if (_pageVo.Items.Count == tmpPage.Items.Count)
						{
							for (int j = _pageVo.Items.Count - 1; j >= 0; j--)
							{

								DrawItemVO strBigJson = _pageVo.Items[j];
								DrawObject draw = (DrawObject)JsonConvert.DeserializeObject(strBigJson.Json, jsonSerializerSettings);
								if (draw is DrawBarCode)
								{
									(draw as DrawBarCode).InitBitmap();
								}
								draw.ApplyChanged();
								draw.DrawPreview(gpic);
							}
						}
						else
						{
							for (int j = tmpPage.Items.Count - 1; j >= 0; j--)
							{
								DrawObject draw = (DrawObject)JsonConvert.DeserializeObject(tmpPage.Items[j].Json, jsonSerializerSettings);
								for (int k = _pageVo.Items.Count - 1; k >= 0; k--)
								{
									DrawObject draw1 = (DrawObject)JsonConvert.DeserializeObject(_pageVo.Items[k].Json, jsonSerializerSettings);
									if (draw1.Id != draw.Id)
									{
										if (draw1 is DrawBarCode)
										{
											(draw1 as DrawBarCode).InitBitmap();
										}
										draw.ApplyChanged();
										draw.DrawPreview(gpic);
									}
								}
							}
							for (int l = _pageVo.Items.Count - 1; l >= 0; l--)
							{

								DrawObject draw1 = (DrawObject)JsonConvert.DeserializeObject(_pageVo.Items[l].Json, jsonSerializerSettings);
								if (draw1 is DrawBarCode)
								{
									(draw1 as DrawBarCode).InitBitmap();
								}
								draw1.ApplyChanged();
								draw1.DrawPreview(gpic);
							}
						}
					}
                    else
                    {
                        for (int j = tmpPage.Items.Count - 1; j >= 0; j--)
                        {

                            DrawItemVO strBigJson = tmpPage.Items[j];
                            DrawObject draw = (DrawObject)JsonConvert.DeserializeObject(strBigJson.Json, jsonSerializerSettings);
                            if (draw is DrawBarCode)
                            {
                                (draw as DrawBarCode).InitBitmap();
                            }
                            draw.ApplyChanged();
                            draw.DrawPreview(gpic);
                        }
                    }

                    if ((book.Width * 1.0) / (book.Height * 1.0) > (temp.Width * 1.0) / (temp.Height * 1.0))
                    {
                        int newWidth = temp.Width;
                        int newHeight = (int)((book.Height * temp.Width * 1.0) / book.Width);
                        Bitmap newBook = new Bitmap(book, newWidth, newHeight);
                        float itemY = (temp.Height - newBook.Height) / 2;
                        Rectangle rt = new Rectangle(temp.X, (int)(temp.Y + itemY), newBook.Width - 1, newBook.Height - 1);
                        g.DrawImage(newBook, rt);
                        g.DrawRectangle(Pens.Gray, rt);
                        newBook.Dispose();
                        book.Dispose();
                    }
                    else
                    {
                        int w = (int)((book.Width * temp.Height * 1.0) / (book.Height * 1.0));
                        int h = temp.Height;
                        Bitmap newBook = new Bitmap(book, w, h);
                        float itemX = (temp.Width - newBook.Width) / 2;
                        Rectangle rt = new Rectangle((int)(temp.X + itemX), temp.Y, newBook.Width - 1, newBook.Height - 1);
                        g.DrawImage(newBook, rt);
                        g.DrawRectangle(Pens.Gray, rt);
                        newBook.Dispose();
                        book.Dispose();
                    }
                    Rectangle rectImageTag = new Rectangle(e.Bounds.X + (e.Item.Bounds.Width / 2 - 40), e.Item.Bounds.Y + e.Item.Bounds.Height, 80, 20);
                    StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                    stringFormat.Alignment = StringAlignment.Near;
                    stringFormat.LineAlignment = StringAlignment.Center;
                    rectImageTag.Inflate(-5, 0);
                    rectImageTag.Offset(5, 0);

                    g.DrawString(lvi.Text, lvi.Font, Brushes.Black, rectImageTag, stringFormat);
                    book.Dispose();
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Forces a collection again after the bitmaps are released and re-enables
                // DrawObject events.
                GC.Collect();
                DrawObject.IgnoreEvent = false;
            }
        }


        private void lvPagesPreview_SizeChanged(object sender, EventArgs e)
        {
            // Marks that the control was resized. When exactly one tile exists and none is
            // selected, that page is selected automatically.
            _isChange = true;
            if (lvPagesPreview.SelectedItems.Count <= 0 && lvPagesPreview.Items.Count == 1)
            {
                SelectTabPage(lvPagesPreview.Items[0].Tag as PageVO);
            }
        }

        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // PageIndex never goes below 1. After rebuilding, the first tile of the new screen is
            // selected and the list takes focus.
            if (PageIndex - 1 > 0)
            {
                PageIndex--;
                PageView();
                lvPagesPreview.Items[0].Selected = true;
                lvPagesPreview.Select();
            }
        }

        private void btnPageDown_Click(object sender, EventArgs e)
        {
            // The upper bound is the screen count that PageView wrote into lblPageCount.
            if (PageIndex + 1 <= Convert.ToInt32(lblPageCount.Text))
            {
                PageIndex++;
                PageView();
                lvPagesPreview.Items[0].Selected = true;
                lvPagesPreview.Select();
            }
        }

        private void lvPagesPreview_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvPagesPreview.SelectedItems.Count > 0)
            {

                ListViewItem lvi = lvPagesPreview.SelectedItems[0];
                if (lvi.Tag != null)
                {
                    SelectTabPage(lvi.Tag as PageVO);
                    // Copying is disabled for multistage pages and enabled for all others.
                    if ((lvi.Tag as PageVO).IsMultiStage == true)
                    {
                        btnPageCopy.Enabled = false;
                    }
                    else
                    {
                        btnPageCopy.Enabled = true;
                    }
                }


            }
        }

        private void txtPageIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (8) and the digits 0 to 9 get through. Every other key is marked
            // handled and dropped.
            if (e.KeyChar != 8 && (e.KeyChar < '0' || e.KeyChar > '9'))
            {
                e.Handled = true;
                return;
            }
        }

        private void txtPageIndex_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPageIndex.Text))
                return;
        }

        private void txtPageIndex_Leave(object sender, EventArgs e)
        {
            int pIndex;
            // A failed parse leaves pIndex at 0, which the range check rejects with a warning.
            int.TryParse(txtPageIndex.Text, out pIndex);
            // Here the upper bound is TotalCount, the number of pages, not the screen count in
            // lblPageCount.
            if (pIndex <= 0 || pIndex > TotalCount)
            {
                MessageBox.Show(this, "请输入正确页数", MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            PageIndex = pIndex;
            PageView();
        }

        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter validates against the screen count. An invalid entry restores the current
            // PageIndex text before the warning.
            if (e.KeyCode == Keys.Return)
            {
                int pIndex;
                int.TryParse(txtPageIndex.Text, out pIndex);
                if (pIndex <= 0 || pIndex > Convert.ToInt32(lblPageCount.Text))
                {
                    txtPageIndex.Text = PageIndex.ToString();
                    MessageBox.Show(this, "请输入正确页数", MultiLanguage.GetContorlText("警告"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                PageIndex = pIndex;
                PageView();
                // Clearing ActiveControl moves focus off the page box once the new screen is
                // shown.
                ActiveControl = null;
            }
        }

        private void pnlPageView_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the panel clears the form's active control, taking focus away from the
            // page-number box.
            ActiveControl = null;
        }
    }
}
