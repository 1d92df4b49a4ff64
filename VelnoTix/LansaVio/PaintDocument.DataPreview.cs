/*
 * Builds the strip of thumbnail previews for the paint document: one image per Excel data row,
 * from ExcelImage, or one per serial-number value, from BuildPrintImage. It pages through them
 * with pageSize and pageIndex. Each build fills pvExcelView with three parallel lists: images in
 * DataSources, PageVO copies carrying the row index in tag, and row numbers in Id. Clicking a
 * thumbnail sends that row index back into the live items on the active document's DrawArea, and
 * choosing a page in the page list decides which strip gets rebuilt. OpenProjectDevice loads a
 * project and restores the shared ShareMemery.PrintExcel and GlobalParam data state that the Excel
 * preview and ValidateCodeFormat read.
 */
using Newtonsoft.Json;
using NLog;
using Vellevia;
using VelnoTix.Global;
using VelnoTix.LansaVio;
using VelnoTix.LansaVio.UserControls;
using VelnoTix.Utils;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZXing;
using ZXing.QrCode;
using WinFormImage = System.Drawing.Image;

namespace VelnoTix.LansaVio
{
    public partial class PaintDocument : UserControl
    {
        /// <summary>
        /// Handles a click in the page list. The selected value is a JSON-serialized PageVO, used
        /// only for its PageOrderIndex to pick the real page from _projectVO.Pages. Nothing happens
        /// when the list is empty or the selected value is null.
        /// </summary>
        private void lvPageList_SelectedItemEvent(object sender,EventArgs e)
        {
            if (this.lvPageList.DataSource.Count > 0)
            {
                KeyValuePair<string, string> kv = this.lvPageList.SelectedItem.DataSource;
                if (kv.Value != null)
                {
                    PageVO pageVO = JsonConvert.DeserializeObject<PageVO>(kv.Value);
                    // An index at or past the page count, such as 3 with two pages, falls back to
                    // page 0 so the indexer below cannot go out of range.
                    if (pageVO.PageOrderIndex >= _projectVO.Pages.Count)
                    {
                        pageVO.PageOrderIndex = 0;
                    }
                    SelectTabPage(_projectVO.Pages[pageVO.PageOrderIndex]);
                    // The preview panel is shown for multi-stage pages and hidden for all others.
                    if (_projectVO.Pages[pageVO.PageOrderIndex].IsMultiStage)
                    {
                        if (!this.panel1.Visible)
                        {
                            this.panel1.Visible = true;
                        }
                    }
                    else
                    {
                        this.panel1.Visible = false;
                    }
                    _projectVO.OpenedPageIndex = pageVO.PageOrderIndex;//记录选中的PAGE索引,方便下次打开时初始化到此PAGE
                    //多页序号 
                    if (CurrentPageVO.Items.Exists(n => n.ClassName.Contains("DrawSerialNumber")))
                    {
                        // Pages holding a serial-number item rebuild the serial-number strip. The
                        // test reads the ClassName text of the stored item descriptors, not the
                        // live drawing objects.
                        this.pvNumberListImage();
                    }
                    else
                    {
                        /*因当0开启多面板时1视图不会刷新,多面板刷新逻辑不一样*/
                        PageVO SelectVO = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage == true);
                        // The Excel strip is rebuilt only when the document's SelectVO field
                        // equals the first multi-stage page of the active document.
                        if(this.SelectVO == SelectVO)
                        {
                            this.InitDrawItemsPreview();
                        }
                    }
                    // Raised on every handled selection so that items-changed listeners refresh
                    // after the page switch.
                    UserControls.DrawAreaControlsBase.Instance.DrawArea_ItemsChanged(this,new EventArgs());
                }
            }
        }
        /// <summary>
        /// Rebuilds the Excel row thumbnails for the current strip page.
        /// </summary>
        public void InitDrawItemsPreview()
        {
            /////当拖Excel门数据时,如果此时窗体关闭找不到数据
            PageVO SelectVO = ProjectVO.Pages.Find(m => m.IsMultiStage == true && CurrentPageVO.Name != m.Name);
            if (SelectVO != null)
            {
                return;
            }
            if (QuavitixMainFrom.Instance.Visible == false)
            {
                return;
            }
            // All of these must hold to build: a DrawArea, loaded Excel data, and a multi-stage
            // page in the active document. Otherwise the else branch clears the strip and hides
            // the panel.
            if (this.DrawArea != null && ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null && QuavitixMainFrom.Instance.CurrentActivatedPaintDocument != null && QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage == true) != null)
            {
                // Cleared before rebuilding so the view holds no stale rows while the new lists
                // are prepared.
                pvExcelView.DataSources = null;
                pvExcelView.tag = null;
                pvExcelView.Id = null;

                // The template is the active document's first multi-stage page, which need not be
                // CurrentPageVO.
                PageVO pageVO = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.ProjectVO.Pages.Find(m => m.IsMultiStage == true);
                List<WinFormImage> images = new List<WinFormImage>();
                List<object> content = new List<object>();
                List<object> listSelect = new List<object>();
                pvExcelView.SelectedSource = new List<string>();
                pvExcelView.SetHeight = 100;
                if (!this.panel1.Visible)
                {
                    this.panel1.Visible = true;
                }

                // For example, 23 rows with pageSize 10 give Ceiling(2.3) = 3 pages. The decimal
                // cast keeps the division from truncating to 2.
                pageTotalCount = (int)Math.Ceiling((decimal)ShareMemery.PrintExcel.ExcelData.Rows.Count / pageSize);//工作页总数
                // Covers rows pageSize*pageIndex up to, but not including, pageSize*(pageIndex+1).
                // With pageSize 10 and pageIndex 2 over 23 rows, that is rows 20 to 22, and the
                // row count ends the loop before the break. If pageIndex points past the data, no
                // row qualifies and the strip gets empty lists.
                for (int j = pageSize * pageIndex; j < ShareMemery.PrintExcel.ExcelData.Rows.Count; j++)
                {
                    if (j == pageSize* (pageIndex + 1))
                    {
                        break;
                    }
                    // RowIndex = j is the only field that differs from the template. ExcelImage
                    // and the click handler read it to pick the data row.
                    PageVO excelQRPageVo = new PageVO()
                    {
                        ColumnIndex = pageVO.ColumnIndex,
                        IncludeTitle = pageVO.IncludeTitle,
                        IsAutoSize = pageVO.IsAutoSize,
                        IsMultiStage = pageVO.IsMultiStage,
                        Items = pageVO.Items,
                        Name = pageVO.Name,
                        PageCopy = pageVO.PageCopy,//第j条打印生成一个PAGE
                        PageLength = pageVO.PageLength,
                        PageModel = pageVO.PageModel,
                        PageOrderIndex = pageVO.PageOrderIndex,
                        PageWidth = pageVO.PageWidth,
                        RowIndex = j,
                        IsRatate180 = pageVO.IsRatate180,
                        IsMerge = pageVO.IsMerge,
                        ShowIndex = pageVO.ShowIndex
                    };
                    // The three lists are appended in step, so position k in each refers to the
                    // same row.
                    images.Add(this.ExcelImage(excelQRPageVo));
                    content.Add(excelQRPageVo);
                        listSelect.Add(j);
                }

                // Assigned together so that the view's k-th image, PageVO copy and row number stay
                // aligned for the click handler.
                pvExcelView.tag = content;
                pvExcelView.Id = listSelect;
                pvExcelView.DataSources = images;
                RefreshPageIcons();
            }
            else
            {
                // Leaves the view with no data and the panel hidden.
                pvExcelView.DataSources = null;
                pvExcelView.tag = null;
                pvExcelView.Id = null;
                this.panel1.Visible = false;
            }
        }
        /// <summary>
        /// excel生成图片
        /// </summary>
        /// <param name="pageVO"></param>
        /// <returns></returns>
        private WinFormImage ExcelImage(Vellevia.LibCore.Utils.PageVO pageVO)
        {
            // Renders one data row off-screen onto a white bitmap sized to the paper bounds. Any
            // exception is swallowed and gives null, and a GC collection runs before and after the
            // work.
            try
            {
                GC.Collect();
                var size = new Size(248, 100);
                var bounds = new Rectangle(0, 0, 248, 100);
                // Inflate(-3, -3) shrinks every side by 3 pixels, so 248x100 becomes 242x94 at (3,
                // 3).
                bounds.Inflate(-3, -3);
                // rect is used only as the width limit for non-wrapping text below.
                Rectangle rect = DrawArea.PageBackground.PaperAvailableBounds;
                int width = DrawArea.PageBackground.PaperBounds.Width;
                int height = DrawArea.PageBackground.PaperBounds.Height;
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                {
                }
                if (DrawArea.PageBackground.Model.VCount > 1)
                {
                    height = DrawArea.PageBackground.PaperBounds.Height;
                    width = DrawArea.PageBackground.PaperBounds.Width;
                }
                // The bitmap matches the paper bounds in pixels, so items draw at their page
                // coordinates.
                var createBitmap = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(createBitmap);
                // Filled white so the preview is not transparent where no item is drawn.
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, createBitmap.Width, createBitmap.Height));
                if (!DrawArea.PageAutoSize)
                { }
                //吧所有元素画到背景图片上
                for (int s = 0; s < pageVO.Items.Count; s++)
                {
                    var pageVOone = pageVO.Items[s];
                    // Each stored item is rebuilt from its JSON with jsonSerializerSettings into a
                    // fresh DrawObject, so the live items on DrawArea are not touched.
                    DrawObject drawObject = (DrawObject)JsonConvert.DeserializeObject(pageVOone.Json, jsonSerializerSettings);
                    var rot = drawObject.RotationAngle;
                    // Only Excel-bound barcodes and text are drawn. Unbound barcode or text items
                    // are skipped by continue, and other item types fall through both branches, so
                    // the thumbnail shows only row-dependent content.
                    if (drawObject is DrawBarCode)
                    {
                        // Barcodes use their own IsMerge and IsIncludeTitle settings, while the
                        // text branch uses the page's IsMerge and IncludeTitle.
                        if ((drawObject as DrawBarCode).IsBdExcel)
                            (drawObject as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, (drawObject as DrawBarCode).IsMerge, (drawObject as DrawBarCode).IsIncludeTitle);
                        else
                            continue;
                        (drawObject as DrawBarCode).InitBitmap();
                        // The barcode value is set from the row and its bitmap is rebuilt first,
                        // then ApplyChanged runs before drawing into g.
                        drawObject.ApplyChanged();
                        drawObject.DrawPreview(g);
                    }
                    else if (drawObject is DrawText)
                    {
                        if ((drawObject as DrawText).IsBdExcel)
                        {
                            // Wrapping text is fitted to its own bounds width with font shrinking
                            // turned on. Non-wrapping text gets the full paper-available width.
                            if ((drawObject as DrawText).IsWordWrap)
                            {
                                (drawObject as DrawText).FitBounds = true;
                                (drawObject as DrawText).FitFontSize = true;
                                (drawObject as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, (int)drawObject.Bounds.Width);
                            }
                            else
                            {
                                (drawObject as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, rect.Width);
                            }
                        }
                        else
                            continue;
                        // Same order as for barcodes: the row text is set, then ApplyChanged, then
                        // DrawPreview.
                        drawObject.ApplyChanged();
                        drawObject.DrawPreview(g);

                    }
                }
                if (DrawArea.PageBackground.Orientation == Vellevia.LibCore.DrawObjects.Orientation.Horizontal)
                {
                }
                // With bounds 242x94, newWidth is 192, so the box ratio compared below is 192/94,
                // about 2.04.
                int newWidth = bounds.Width - 50;

                // Compares the paper's width-to-height ratio with the thumbnail box ratio to
                // choose which side is fixed.
                if ((createBitmap.Width * 1.0 / createBitmap.Height) >
                    (newWidth * 1.0 / bounds.Height))
                {
                    var pictureWidth = newWidth;
                    // Wider-than-box case: the width is fixed at newWidth and the height scales,
                    // so a 400x200 paper gives 192x96.
                    var pictureHeight = (int)(createBitmap.Height * newWidth * 1.0 / createBitmap.Width);
                    var bitmap = new Bitmap(createBitmap, pictureWidth, pictureHeight);
                    var openHeight = (bounds.Height - bitmap.Height) / 2f;
                    var imageRect = new Rectangle(bounds.X + bounds.Left + 30, (int)(bounds.Y + openHeight), bitmap.Width - 3, bitmap.Height - 3);
                    // Returns the full-size page bitmap createBitmap.
                    return createBitmap;
                }
                else
                {
                    // Otherwise the height is fixed at 94 and the width scales, so a 200x200 paper
                    // gives 94x94.
                    var pictureWidth = (int)(createBitmap.Width * bounds.Height * 1.0 / createBitmap.Height);
                    var pictureHeight = bounds.Height;
                    var bitmap = new Bitmap(createBitmap, pictureWidth, pictureHeight);
                    var marginLeft = (newWidth - bitmap.Width) / 2f;
                    var imageRect = new Rectangle((int)(bounds.X + marginLeft + 30), bounds.Y, bitmap.Width - 3, bitmap.Height - 3);
                    // This branch also returns the full-size createBitmap.
                    return createBitmap;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                GC.Collect();
            }
            // Reached only when an exception was caught above.
            return null;
        }
        /// <summary>
        /// 根据点击的位置显示图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pvExcelView_SelectedItemEvent(object sender, EventArgs e)
        {
            // sender is the clicked PrintListItem, and its tag carries the PageVO copy built for
            // that thumbnail. Any exception is swallowed, including a null sender cast or null
            // DataSources.
            try
            {
                if (this.pvExcelView.DataSources.Count > 0)
                {
                    PrintListItem printListItem = sender as PrintListItem;
                    if (printListItem.tag is PageVO)
                    {
                        PageVO pageVO = printListItem.tag as PageVO;
                        // Multi-stage copies go to the Excel row path. Others, such as
                        // serial-number thumbnails from a normal page, go to the serial-number
                        // path.
                        if (pageVO.IsMultiStage)
                        {
                            // Dispatched to the active document, which may be a different instance
                            // from this one.
                            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SelectTabPageMultiStage(pageVO);
                        }
                        else
                        {
                            QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.SelectTabPageNumber(pageVO);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Sets SNIndex on every DrawSerialNumber of the active DrawArea to the clicked row index,
        /// then rebuilds its text. For example, the 4th thumbnail on pageIndex 1 with pageSize 10
        /// carries RowIndex 13. Exceptions are swallowed.
        /// </summary>
        internal void SelectTabPageNumber(PageVO pageVO)
        {
            try
            {
                //序号处理
                for (int s = 0; s < QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; s++)
                {
                    if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items[s] is DrawSerialNumber)
                    {
                        DrawSerialNumber dsn = (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items[s] as DrawSerialNumber);
                        dsn.SNIndex = pageVO.RowIndex;
                        dsn.BuildText();
                        // Invalidated once for each serial-number item found.
                        QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Shows the clicked Excel row on the live canvas. _projectPageChangedIgnoreFlag stays true
        /// across the tab switch and the item updates, and it is cleared on both the normal and the
        /// exception path.
        /// </summary>
        internal void SelectTabPageMultiStage(PageVO pageVO)
        {
            try
            {
                this._projectPageChangedIgnoreFlag = true;
                foreach (TabPage page in tabSubPages.TabPages)
                {
                    // Selects the first tab whose Tag equals the given PageVO and is multi-stage.
                    // If none matches, the selected tab stays as it was.
                    if (page.Tag.Equals(pageVO) && (page.Tag as PageVO).IsMultiStage)
                    {
                        tabSubPages.SelectedTab = page;
                        break;
                    }
                }
                // Every Excel-bound item on the active DrawArea gets the row index and rebuilds
                // its content from that row.
                for (int s = 0; s < QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items.Count; s++)
                {
                    if (QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items[s].IsBdExcel)
                    {
                        DrawObject dsItem = QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.items[s];
                        RotationAngle rot = dsItem.RotationAngle;
                        //文字处理
                        if (dsItem is DrawText)
                        {
                            
                            // Wrapping text is fitted to its bounds exactly as in ExcelImage, so
                            // the canvas and the thumbnail lay out the same way.
                            if ((dsItem as DrawText).IsWordWrap)
                            {
                                (dsItem as DrawText).FitBounds = true;
                                (dsItem as DrawText).FitFontSize = true;
                            }
                            (dsItem as DrawText).RowIndex = pageVO.RowIndex;
                            (dsItem as DrawText).UpdateExcelText(pageVO.RowIndex, pageVO.IsMerge, pageVO.IncludeTitle, (int)dsItem.Bounds.Width);
                        }
                        //条码处理
                        if (dsItem is DrawBarCode)
                        {
                             (dsItem as DrawBarCode).RowIndex = pageVO.RowIndex;
                            (dsItem as DrawBarCode).UpdateExcelBarCode(pageVO.RowIndex, (dsItem as DrawBarCode).IsMerge, (dsItem as DrawBarCode).IsIncludeTitle);
                        }
                    }
                }
                // A single repaint after all items are updated.
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.Invalidate();
                this._projectPageChangedIgnoreFlag = false;
                
                
            }
            catch (Exception ex)
            {
                this._projectPageChangedIgnoreFlag = false;
            }
        }
        /// <summary>
        /// 根据文件类型
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        /// 把打开的内容替换成 projectVO
        public bool OpenProjectDevice(string fileName = "", Vellevia.LibCore.Utils.ProjectVO projectVO = null)
        {
            // Reads the project from the JSON file at fileName when that file exists. Otherwise,
            // including the default empty name, it uses the projectVO argument. It returns false
            // for a null project or an IOException; other exceptions propagate to the caller.
            try
            {
                _bIsOpening = true;

                // File.Exists("") is false, so calling with only a projectVO uses the in-memory
                // project.
                ProjectVO = File.Exists(fileName) ? JsonConvert.DeserializeObject<Vellevia.LibCore.Utils.ProjectVO>(File.ReadAllText(fileName)) : projectVO;
                if (ProjectVO == null)
                    return false;
                // The printer series and page model go to the main form and to the active
                // document's DrawArea, not necessarily this document's.
                QuavitixMainFrom.Instance._currentPrinter = ProjectVO.PrinterSerie.PrinterSerie;
                QuavitixMainFrom.Instance.CurrentActivatedPaintDocument.DrawArea.PageModel = ProjectVO.PageModel;
                QuavitixMainFrom.Instance.modelData = ProjectVO.PageModel;
                // The display name is picked by printer series. The later checks for the PRO and
                // T80 series overwrite the result of the first if/else, and any series outside
                // those three gets the else-branch name.
                string pringName = "";
                if (ProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.Printer_T50M)
                {
                    pringName = "T50M";
                }
                else
                {
                    pringName = "T50M Plus";
                }

                if (ProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.Printer_T50M_PRO)
                {

                    pringName = "T50M Pro";
                }
                if (ProjectVO.PrinterSerie.PrinterSerie == PrinterSeries.Printer_T80)
                {
                    pringName = "T80M" ;
                }
                MainFromMinTop.Instance.InitTitle(pringName, ProjectVO.PageModel.Text);
                // Runs after ProjectVO and the page model are set, so it sees the loaded project.
                InitProject();
                // Only paths with the .sef extension become the current file and go into history.
                // A project passed in memory leaves CurrentOpenedFileName as it was.
                if (".sef".Equals(Path.GetExtension(fileName)))
                {
                    this.CurrentOpenedFileName = fileName;
                    HistoryManager.Push(this.CurrentOpenedFileName);
                    this.UpdateFormTitle();
                }
                this._bIsOpening = false;
                // pnlPageView is visible only when MultiLanguage.IsMinimal is set.
                if (MultiLanguage.IsMinimal)
                {
                    pnlPageView.Visible = true;
                }
                else
                {
                    pnlPageView.Visible = false;
                }

                // A connected binding restores Excel state straight from the saved project. It
                // fills ShareMemery.PrintExcel, which InitDrawItemsPreview and ValidateCodeFormat
                // read, and it sets the category to Excel whatever the source.
                if (ProjectVO.DataBaseMessage != null && ProjectVO.DataBaseMessage.IsCnnect)
                {

                    GlobalParam.Category = DBCategory.Excel;
                    GlobalParam.FirstIsTitle = ProjectVO.DataBaseMessage.FirstIsTitle;
                    GlobalParam.ConnectionString = ProjectVO.DataBaseMessage.DataPath;
                    GlobalParam.TableName = ProjectVO.DataBaseMessage.Sheet;
                    ShareMemery.PrintExcel = new PrintExcelModel();
                    ShareMemery.PrintExcel.ColumnName = new List<string>();
                    ShareMemery.PrintExcel.ColumnName = ProjectVO.DataBaseMessage.ColumnName;
                    ShareMemery.PrintExcel.ExcelData = ProjectVO.DataBaseMessage.Data;
                }
                else if (ProjectVO.DataBaseMessage != null)
                {
                    // The extension is taken from the last dot, so "list.xlsx" gives ".xlsx". The
                    // comparison is case-sensitive. A path with no dot gives LastIndexOf -1, and
                    // Substring(-1) throws ArgumentOutOfRangeException, which the IOException
                    // handler does not catch.
                    string datebaseType = ProjectVO.DataBaseMessage.DataPath.Substring(ProjectVO.DataBaseMessage.DataPath.LastIndexOf('.'));
                    if (datebaseType == ".xlsm" || datebaseType == ".xls" || datebaseType == ".xlsx")
                        MainForm.Instance.m_databaseWindow.DatabaseBounding(DBCategory.Excel, ProjectVO.DataBaseMessage.DataPath, ProjectVO.DataBaseMessage.Sheet, ProjectVO.DataBaseMessage.FirstIsTitle);
                    
                }
                
                return true;
            }
            catch (IOException ex)
            {
                // Only IOException is handled here, by showing its message.
                MessageBox.Show(this, ex.Message, MultiLanguage.GetContorlText("Open Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
        /// <summary>
        /// 验证条码格式
        /// </summary>
        /// <param name="format"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        //用于格式验证
        private bool ValidateCodeFormat(BarcodeFormat format,List<int> index,bool merge,bool includeTitle)
        {
            //数据为空时验证

            for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
            {
                string resultStr = "";
                // Both paths join the indexed columns with no separator, so cells "12" and "34"
                // give "1234".
                if (index.Count == 1)
                {
                    resultStr += ShareMemery.PrintExcel.ExcelData.Rows[i][index[0]].ToString();
                }
                else
                {
                    for (int j = 0; j < index.Count; j++)
                    {
                        resultStr += ShareMemery.PrintExcel.ExcelData.Rows[i][index[j]].ToString();
                    }
                }
                // Trailing newlines are trimmed first, so a cell holding only newlines counts as
                // empty.
                resultStr = resultStr.TrimEnd('\n');
                if (!string.IsNullOrEmpty(resultStr))
                {
                    // Length rules: ITF needs an even length, UPC_A exactly 11, UPC_E exactly 6,
                    // EAN_8 exactly 7, and EAN_13 exactly 12, since the EAN_13 condition rejects
                    // every length but 12.
                    if (format == BarcodeFormat.ITF && resultStr.Length % 2 != 0)
                    {
                        MessageBox.Show("输入长度必须是偶数","错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
                        return false;
                    }
                    if ((format == BarcodeFormat.UPC_A && (resultStr.Length != 11)))
                    {
                        MessageBox.Show("输入长度不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (format == BarcodeFormat.UPC_E && resultStr.Length != 6)
                    {
                        MessageBox.Show("输入长度不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (format == BarcodeFormat.EAN_8 && resultStr.Length !=7)
                    {
                        MessageBox.Show("输入长度不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (format == BarcodeFormat.EAN_13 && (resultStr.Length <= 11||resultStr.Length>12))
                    {
                        MessageBox.Show("输入长度不正确", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (format==BarcodeFormat.DATA_MATRIX)
                    {
                        // Bytes come from Encoding.Default, which is the system ANSI code page on
                        // .NET Framework and UTF-8 on .NET Core. Any byte above 128 rejects the
                        // row.
                        byte[] charsize=Encoding.Default.GetBytes(resultStr);
                        for (int j = 0; j < charsize.Length; j++)
                        {
                            if (charsize[j] > 128)
                            {
                                MessageBox.Show("该条码暂不支持中文", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("条码内容不能为空", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                //验证是有不正确格式
                switch (format)
                {
                    case BarcodeFormat.CODE_39:
                    case BarcodeFormat.CODE_93:
                    case BarcodeFormat.CODE_128:
                        // CODE_39, CODE_93 and CODE_128 allow letters but reject CJK characters
                        // and anything over 250 characters.
                        if (Regex.IsMatch(resultStr,@"[\u4e00-\u9fa5]")||resultStr.Length > 250)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.CODABAR:
                        //包含英文或者中文
                        if (Regex.IsMatch(resultStr, @"[\u4e00-\u9fa5]") || Regex.Matches(resultStr,@"[a-zA-Z]").Count > 0||resultStr.Length>250)
                    {
                        MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                        break;
                    case BarcodeFormat.ITF:
                        if (Regex.IsMatch(resultStr, @"[\u4e00-\u9fa5]") || Regex.Matches(resultStr, @"[a-zA-Z]").Count > 0||resultStr.Length>250)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.UPC_A:
                        //验证数据是否含有英文 或者包含中文或英文
                        if (Regex.IsMatch(resultStr, @"[\u4e00-\u9fa5]") || Regex.Matches(resultStr, @"[a-zA-Z]").Count > 0||resultStr.Length>11)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.UPC_E:
                        if (Regex.IsMatch(resultStr, @"[\u4e00-\u9fa5]") || Regex.Matches(resultStr, @"[a-zA-Z]").Count > 0||resultStr.Length>6)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.EAN_8:
                        if (Regex.IsMatch(resultStr, @"[\u4e00-\u9fa5]") || Regex.Matches(resultStr, @"[a-zA-Z]").Count > 0|| resultStr.Length > 7)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.EAN_13:
                        if (Regex.IsMatch(resultStr, @"[\u4e00-\u9fa5]") || Regex.Matches(resultStr, @"[a-zA-Z]").Count > 0||resultStr.Length>12)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.QR_CODE:
                        // The 2D formats are limited only by length. Formats not listed in the
                        // switch pass with just the non-empty check.
                        if(resultStr.Length>1817)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.DATA_MATRIX:
                        if (resultStr.Length > 777)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.AZTEC:
                        if (resultStr.Length > 3067)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                    case BarcodeFormat.PDF_417:
                        if(resultStr.Length>1850)
                        {
                            MessageBox.Show("数据中存在不符合条码协议数据", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        break;
                }
            }
            // Reached only when every row passed every check.
            return true;
        }
        /// <summary>
        /// 故意放小一些的数据(用于预览)
        /// </summary>
        public void pvNumberListImage()
        {
            // Builds the serial-number thumbnail strip. It gathers the page's serial-number items
            // into _currentPageGraphics, then renders one BuildPrintImage result for each serial
            // index on the current strip page.
            if (this.DrawArea == null)
            { this.panel1.Visible = false; }
            else
            {
                if (QuavitixMainFrom.Instance.Visible == false) { return; }
                // _currentPageGraphics is cleared and refilled with only the deserialized
                // serial-number items, and GetDrawSerialNumber and SetSerialNumber work on this
                // list.
                _currentPageGraphics.Clear();
                PageVO pageVO = this.CurrentPageVO;
                foreach (var item in CurrentPageVO.Items)
                {
                    if (item.ClassName.Contains("DrawSerialNumber"))
                    {
                        DrawObject drawObject = (DrawObject)JsonConvert.DeserializeObject(item.Json, jsonSerializerSettings);
                        drawObject.ApplyChanged();
                        _currentPageGraphics.Add(drawObject);
                    }
                }
                // The first serial-number item drives the strip. Any others are deserialized but
                // not stepped.
                DrawSerialNumber dsn = GetDrawSerialNumber();
                if (dsn == null)
                {
                    this.panel1.Visible = false;
                }
                if (dsn != null)
                {
                    pvExcelView.DataSources = null;
                    pvExcelView.tag = null;
                    pvExcelView.Id = null;
                    List<WinFormImage> images = new List<WinFormImage>();
                    List<object> content = new List<object>();
                    List<object> listSelect = new List<object>();
                    pvExcelView.SelectedSource = new List<string>();
                    // For example, SNCount 15 with pageSize 10 gives 2 pages.
                    pageTotalCount = (int)Math.Ceiling((decimal)dsn.SNCount / pageSize);//工作页总数
                    // Unlike the Excel path, pageIndex resets to 0 when it points past the last
                    // value. With SNCount 15, pageSize 10 and pageIndex 2, the start of 20 is at
                    // least 15, so the strip shows page 0.
                    if (pageSize * pageIndex >= dsn.SNCount)
                    {
                        pageIndex = 0;
                    }
                    for (int j = pageSize * pageIndex; j < dsn.SNCount; j++)
                    {
                        if (j == pageSize * (pageIndex + 1))
                        {
                            break;
                        }
                        // Each index sets SNIndex and rebuilds the text, writes the item back into
                        // _currentPageGraphics, and repaints before the image is built.
                        dsn.SNIndex = j;
                        dsn.BuildText();
                        SetSerialNumber(dsn);
                        this.paintBoard.DrawArea.Invalidate();
                        Image image = this.BuildPrintImage();
                        // A null image ends the method at once. The view then keeps the null
                        // DataSources set above, and no thumbnails are assigned.
                        if (image == null) return;
                        pvExcelView.SetHeight = 100;
                        if (!this.panel1.Visible)
                        {
                            this.panel1.Visible = true;
                        }
                        // The copy's RowIndex is the serial index j. When the page is not
                        // multi-stage, the click handler passes it to SelectTabPageNumber.
                        Vellevia.LibCore.Utils.PageVO excelQRPageVo = new Vellevia.LibCore.Utils.PageVO()
                        {
                            ColumnIndex = pageVO.ColumnIndex,
                            IncludeTitle = pageVO.IncludeTitle,
                            IsAutoSize = pageVO.IsAutoSize,
                            IsMultiStage = pageVO.IsMultiStage,
                            Items = pageVO.Items,
                            Name = pageVO.Name,
                            PageCopy = pageVO.PageCopy,//第j条打印生成一个PAGE
                            PageLength = pageVO.PageLength,
                            PageModel = pageVO.PageModel,
                            PageOrderIndex = pageVO.PageOrderIndex,
                            PageWidth = pageVO.PageWidth,
                            RowIndex = j,
                            IsRatate180 = pageVO.IsRatate180,
                            IsMerge = pageVO.IsMerge,
                            ShowIndex = pageVO.ShowIndex
                        };
                        images.Add(image);
                        content.Add(excelQRPageVo);
                        listSelect.Add(j);
                    }
                    // Set together so that the image, PageVO copy and index at each position stay
                    // aligned.
                    pvExcelView.tag = content;
                    pvExcelView.Id = listSelect;
                    pvExcelView.DataSources = images;
                    RefreshPageIcons();
                }
            }
        }
        //获取DrawSerialNumber
        private DrawSerialNumber GetDrawSerialNumber()
        {
            // Returns the first DrawSerialNumber in _currentPageGraphics, or null when the list
            // holds none.
            foreach (var item in _currentPageGraphics)
            {
                if (item is DrawSerialNumber)
                    return (item as DrawSerialNumber);
            }
            return null;
        }
        //设置DrawSerialNumber
        private void SetSerialNumber(DrawSerialNumber dsn)
        {
            // Replaces only the first DrawSerialNumber slot. If the list holds none, nothing
            // changes.
            for (int i = 0; i < _currentPageGraphics.Count; i++)
            {
                if (_currentPageGraphics[i] is DrawSerialNumber)
                {
                    _currentPageGraphics[i] = dsn;
                    break;
                }

            }
        }
    }
}
