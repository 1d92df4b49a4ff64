/*
 * Menu handlers on the main form that bring outside content into the active label document: a
 * spreadsheet as a data source, sheet rows as page content, pages of PDF and Word files, image
 * files, and name lists from a dialog. Most handlers walk pages the same way. They start at the
 * opened page index, select each existing page, call CreateNewSubPage once past the last one, then
 * add a DrawImage or DrawText to the DrawArea. The image and name handlers first delete all
 * sub-pages and hold DrawObject.IgnoreEvent true while filling one page per item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using Vellevia.Utils;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.Global;
using Vellevia.LibCore.CloudModels;
using VelnoTix.DialogForms;
using VelnoTix.Tools;
using AsNum.Aliexpress.Interface;

namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        /// <summary>
        /// Opens the print settings dialog modally, owned by the main form; nothing is read back
        /// from it after it closes.
        /// </summary>
        private void tsmPrintSettings_Click(object sender, EventArgs e)
        {
            VelnoTix.DialogForms.PrintSettingsForm settingsForm = new DialogForms.PrintSettingsForm();
            settingsForm.ShowDialog(this);
        }

        /// <summary>
        /// Opens the template management dialog modally; like the print settings handler, it uses
        /// no result.
        /// </summary>
        private void tsmTemplateManage_Click(object sender, EventArgs e)
        {
            DialogForms.TemplateManageForm templateForm = new DialogForms.TemplateManageForm();
            templateForm.ShowDialog(this);


        }


        /// <summary>
        /// 关联数据库 Excel和SQLserver
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsmImportExcel_Click(object sender, EventArgs e)
        {

            // The UI language picks between two import paths. With Chinese, the chosen file
            // becomes the data source behind m_excelForm. With any other language, a sheet is read
            // through ImportDataForm and written straight onto pages, one page per imported row.
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                //如果是点击的添加变量 并且有数据 显示视图

                if (sender == this.CurrentActivatedPaintDocument.tsbDatabase)
                {
                    // When the active document's database button is the sender and data is already
                    // loaded, the existing Excel window is brought back. The method still goes on
                    // to offer a new file afterwards.
                    if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null)
                        if (this.m_excelForm != null)
                        {
                            m_excelForm.Activate();
                            m_excelForm.WindowState = FormWindowState.Normal;
                            m_excelForm.Show();
                        }
                }
                OpenFileDialog ofd = new OpenFileDialog();

                ofd.Multiselect = false;
                ofd.Title = MultiLanguage.GetContorlText("请选择Excel");
                ofd.Filter = "Excel" + MultiLanguage.GetContorlText("文件") + "(*.xls;*.xlsx;*.xlsm;*.csv;*.et;*.txt)|*.xls;*.xlsx;*.xlsm;*.csv;*.et;*.txt";
                // Category and the title flag are set before the dialog, so they hold even if the
                // user cancels. After OK, FirstIsTitle is overwritten with false.
                GlobalParam.Category = DBCategory.Excel;
                GlobalParam.FirstIsTitle = true;
                _isOpen = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Excel-bound drawing objects are removed and the document's data cleared
                    // before the new file is attached.
                    CurrentActivatedPaintDocument.DrawArea.DeleteExcelDrawObject();
                    CurrentActivatedPaintDocument.ClearData(ofd.FileName.Trim());
                    Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                    // The guard keeps Remove from running when the Excel tab is already gone.
                    if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                    {
                        m_rightsideToolForm.tabControlExtra.TabPages.Remove(m_rightsideToolForm.tabExcelControl);
                    }

                    // The file path itself serves as the connection string, with the category
                    // marking it as an Excel source.
                    GlobalParam.ConnectionString = ofd.FileName.Trim();
                    Instance._isOpen = false;
                    GlobalParam.Category = Global.DBCategory.Excel;
                    GlobalParam.FirstIsTitle = false;
                    // A fresh PrintExcelModel with an empty column list replaces any earlier one.
                    // The Excel form's table and saved flag are also reset, so ExcelForm_Load
                    // starts from empty state.
                    ShareMemery.PrintExcel = new PrintExcelModel();
                    ShareMemery.PrintExcel.ColumnName = new List<string>();
                    Instance.m_excelForm.mainDataTable = null;
                    Instance.m_excelForm.IsSaveExcel = false;
                    string defauleLag;
                    MultiLanguage.LoadLeftAndRight(m_excelForm, OldLanguage, out defauleLag);
                    if (ShareMemery.PrintExcel != null)
                        ShareMemery.PrintExcel.ExcelData = null;
                    // The handler's sender and event args are passed on to the Excel form's load
                    // handler, which is then activated.
                    m_excelForm.ExcelForm_Load(sender, e);
                    m_excelForm.Activate();
                    return;
                }
            }
            else
            {
                // This path needs an open document. Cancelling either the file dialog or
                // ImportDataForm ends the method with nothing changed.
                if (this.CurrentActivatedPaintDocument == null) return;
                if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
                PaintDocument curDoc = this.CurrentActivatedPaintDocument;
                DrawArea curDrawArea = this.CurrentActivatedPaintDocument.DrawArea;
                // This is the printable area of the page, used as the bounds of each inserted
                // table.
                Rectangle lableRect = this.CurrentActivatedPaintDocument.DrawArea.PageBackground.PaperAvailableBounds;
                ImportDataForm frm = new ImportDataForm();
                frm.OpenFile(openFileDialog1.FileName);
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                ImportOptions options = frm.ImportOptions;
                // index skips the title row. With FirstRowAsTitle and 5 sheet rows, sheet rows 1
                // to 4 are imported and rowIndex runs 0 to 3, so CustomRange keys count data rows,
                // not sheet rows.
                int index = options.FirstRowAsTitle ? 1 : 0;
                // Rows[0] throws on an empty sheet, so at least one row is required. The title row
                // is only used when FirstRowAsTitle is set.
                DataRow dataRowTitle = frm.SheetData.Rows[0];
                // Pages are filled from the currently opened page onward, reusing existing pages
                // before creating new ones.
                int inertIndex = curDoc.ProjectVO.OpenedPageIndex;
                for (int r = index; r < frm.SheetData.Rows.Count; r++)
                {
                    int rowIndex = options.FirstRowAsTitle ? r - 1 : r;
                    // With a custom range, only listed rows are imported. A skipped row uses no
                    // page, because inertIndex only advances after this check.
                    if (options.RangeType == RangeType.Custom)
                    {
                        if (!options.CustomRange.ContainsKey(rowIndex))
                            continue;
                    }

                    // Once the index passes the last page, a new sub-page is created; otherwise
                    // the existing page at that index is selected.
                    if (inertIndex >= curDoc.ProjectVO.Pages.Count)
                    {
                        curDoc.CreateNewSubPage();
                    }
                    else
                    {
                        curDoc.SelectTabPage(curDoc.ProjectVO.Pages[inertIndex]);
                    }
                    inertIndex++;
                    DataRow dataRow = frm.SheetData.Rows[r];
                    // Two layouts are possible: a table holding the checked columns, or a single
                    // text object joining them.
                    if (options.InsertTable)
                    {
                        // With a title row each column needs a title cell and a value cell, so the
                        // table has two columns. Its row count is the number of checked headers.
                        int rows = options.FirstRowAsTitle ? 2 : 1;
                        DrawTable drawTable = new DrawTable(frm.lvHeaders.CheckedItems.Count, rows, false);
                        // The table gets clones of the area's default font, colour and fill
                        // formats and is sized to the printable area before it is added.
                        drawTable.FontFormat = curDrawArea.DefaultFontFormat.Clone();
                        drawTable.ColorFormat = curDrawArea.DefaultColorFormat.Clone();
                        drawTable.FillFormat = curDrawArea.DefaultFillFormat.Clone();
                        drawTable.ChangeBounds(lableRect);
                        curDrawArea.AddNewObject(drawTable, false, true);
                        int k = 0;
                        // k counts only checked columns, so unchecked ones leave no gap in the
                        // table. lvHeaders items are matched to sheet columns by the same index i.
                        for (int i = 0; i < frm.SheetData.Columns.Count; i++)
                        {
                            if (!frm.lvHeaders.Items[i].Checked) continue;
                            DataColumn dataColumn = frm.SheetData.Columns[i];
                            if (options.FirstRowAsTitle)
                            {
                                // Texts are filled in slot order, so with a title, checked header
                                // k uses slot 2k for the title and 2k+1 for the value. Three
                                // checked headers fill slots 0 to 5.
                                drawTable.DrawTexts[2 * k].InitText(dataRowTitle[i].ToString());
                                drawTable.DrawTexts[2 * k + 1].InitText(dataRow[dataColumn].ToString());
                            }
                            else
                            {
                                // Without a title row, each checked column uses a single slot k
                                // holding its value.
                                drawTable.DrawTexts[k].InitText(dataRow[dataColumn].ToString());
                            }
                            k++;
                        }
                        // BuildCells is called once every text has been set.
                        drawTable.BuildCells();
                    }
                    else
                    {
                        // Checked columns are joined into one string, as title:value when a title
                        // row exists. A title Name with value Tom gives Name:Tom.
                        string text = "";
                        for (int i = 0; i < frm.SheetData.Columns.Count; i++)
                        {
                            if (!frm.lvHeaders.Items[i].Checked)
                            {
                                continue;
                            }
                            DataColumn dataColumn = frm.SheetData.Columns[i];
                            if (options.FirstRowAsTitle)
                            {
                                text += dataRowTitle[i] + ":" + dataRow[dataColumn];
                                // A newline is added only in the last branch, reached for example
                                // when AutoWrap is on and PageAutoSize is false. With PageAutoSize
                                // true, or with AutoWrap off and PageAutoSize false, entries run
                                // together with no separator.
                                if (!options.AutoWrap && curDrawArea.PageAutoSize == false)
                                {
                                }
                                else if (curDrawArea.PageAutoSize == true)
                                {
                                }
                                else
                                {
                                    text += "\n";
                                }
                            }
                            else
                            {
                                // Without a title row only the raw value is appended, under the
                                // same newline rule as above.
                                text += dataRow[dataColumn];
                                if (!options.AutoWrap && curDrawArea.PageAutoSize == false)
                                {
                                }
                                else if (curDrawArea.PageAutoSize == true)
                                {
                                }
                                else
                                {
                                    text += "\n";
                                }
                            }
                        }
                        // The trailing newline left by the last entry is removed, so the text
                        // doesn't end on an empty line.
                        text = text.TrimEnd('\n');
                        // The text object is placed at the printable area's origin, vertical if
                        // the import options ask for it. Its alignment comes from the import
                        // dialog.
                        var textObject = curDrawArea.AddNewDrawText(curDrawArea.PaperAvailableBounds.Location, options.IsVerticalText);
                        textObject.FitFontSize = true;
                        textObject.FitBounds = false;
                        textObject.FontFormat.HorizontalAlignment = options.HorizontalAlignment;
                        textObject.FontFormat.VerticalAlignment = options.VerticalAlignment;
                        textObject.InitText(text);
                        textObject.BuildCharacterAttributes(false);
                        // The page background is rebuilt and the area repainted after each row's
                        // text is built.
                        curDrawArea.BuildPageBackground(false);
                        curDrawArea.Invalidate();
                    }

                }
            }

        }

        /// <summary>
        /// Renders every page of the chosen PDF files to a bitmap and places each one as an image
        /// object, one label page per PDF page, starting at the opened page.
        /// </summary>
        private void ImportPDF_Click(object sender, EventArgs e)
        {
            try
            {

                if (this.CurrentActivatedPaintDocument == null) return;
                // The shared openFileDialog1 is switched to multi-select with a PDF filter. The
                // finally block below restores the spreadsheet filter.
                openFileDialog1.Multiselect = true;
                openFileDialog1.Filter = "PDF|*.pdf;*.PDF";
                if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
                PaintDocument curDoc = this.CurrentActivatedPaintDocument;
                DrawArea curDrawArea = curDoc.DrawArea;
                int inertIndex = curDoc.ProjectVO.OpenedPageIndex;
                // currentIndex remembers the starting page so the view can return to it after the
                // import.
                int currentIndex = inertIndex;
                // pageIndex counts placed images from 1. It is only checked when a new file is
                // opened, so after more than 100 placed pages no further files are read, while
                // pages of the file in progress continue.
                int pageIndex = 1;
                for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                {
                    // Only paths containing .pdf or .PDF are opened.
                    if (openFileDialog1.FileNames[i].ToString().Contains(".pdf") || openFileDialog1.FileNames[i].ToString().Contains(".PDF"))
                    {
                        using (var file = O2S.Components.PDFRender4NET.PDFFile.Open(openFileDialog1.FileNames[i].ToString()))
                        {
                            if (pageIndex > 100)
                                break;
                            for (int count = 0; count < file.PageCount; count++)
                            {
                                using (var bitm = file.GetPageImage(count, 300))
                                {
                                    // The same page walk as the sheet import: reuse the page at
                                    // inertIndex, or create one past the end.
                                    if (inertIndex >= curDoc.ProjectVO.Pages.Count)
                                    {
                                        curDoc.CreateNewSubPage();
                                    }
                                    else
                                    {
                                        curDoc.SelectTabPage(curDoc.ProjectVO.Pages[inertIndex]);
                                    }
                                    inertIndex++;
                                    Bitmap bitmap;
                                    // A scaled copy is made only when the rendered page exceeds
                                    // the printable area in both directions, comparing width with
                                    // height and height with width. Otherwise the rendered bitmap
                                    // is used as it is.
                                    if (bitm.Width > curDrawArea.PaperAvailableBounds.Height && bitm.Height > curDrawArea.PaperAvailableBounds.Width)
                                    {
                                        bitmap = DrawImage.GetThumbnail(bitm, curDrawArea.PaperAvailableBounds.Height - 2, curDrawArea.PaperAvailableBounds.Width - 2);
                                    }
                                    else
                                        bitmap = bitm;

                                    DrawImage ImageObj = new DrawImage(bitmap, curDrawArea.PaperAvailableBounds);
                                    ImageObj.IsCustomeSymbol = false;
                                    curDrawArea.AddNewObject(ImageObj, false, true);
                                    curDrawArea.Invalidate();
                                    pageIndex++;
                                    // For the K3 printer series, only the first page of each PDF
                                    // file is placed.
                                    if (_currentPrinter == PrinterSeries.K3)
                                        break;
                                }
                            }
                        }
                    }
                }
                // The view goes back to the page that was open when the import began.
                curDoc.SelectTabPage(curDoc.ProjectVO.Pages[currentIndex]);
            }
            catch (Exception)
            {

            }
            finally
            {

                // Whether or not the import succeeded, the shared dialog's filter is reset to
                // spreadsheet types, so the sheet import sees its usual file list.
                openFileDialog1.Filter = "Excel|*.et;*.csv;*.xls;*.xlsx;*.xlsm|Excel 97-2003文件|*.xls|Excel 2007-2010|*.xlsx;*.xlsm|WPS|*.et|*|*.*";
            }
        }

        private void tsmImportWord_Click(object sender, EventArgs e)
        {
            // While m_excelForm is visible, the user is asked to disconnect the current import
            // first, and nothing is loaded.
            if (m_excelForm.Visible)
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请先断开当前导入文件"), MultiLanguage.GetContorlText("提示"));
                return;
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = false;
            ofd.Title = MultiLanguage.GetContorlText("请选择Word");
            ofd.Filter = "Word" + MultiLanguage.GetContorlText("文件") + "(*.doc)|*.doc;*.docx";
            // The same category and title flag are set here as in the Excel path.
            GlobalParam.Category = DBCategory.Excel;
            GlobalParam.FirstIsTitle = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                GC.Collect();
                Word2ImageConverter w2i = new Word2ImageConverter();
                // bitmaps is a form field that is read after ConvertToImage returns. Resetting it
                // first keeps images from an earlier conversion out of this import.
                bitmaps = new List<Bitmap>();
                w2i.ConvertToImage(ofd.FileName.Trim(), "");
                if (bitmaps == null) return;

                PaintDocument curDoc = this.CurrentActivatedPaintDocument;
                DrawArea curDrawArea = curDoc.DrawArea;
                int i = 0;
                int inertIndex = curDoc.ProjectVO.OpenedPageIndex;
                // Each converted image goes onto its own page, reusing or creating pages from the
                // opened index as in the other handlers.
                for (int count = i; count < bitmaps.Count; count++)
                {
                    if (inertIndex >= curDoc.ProjectVO.Pages.Count)
                    {
                        curDoc.CreateNewSubPage();
                    }
                    else
                    {
                        curDoc.SelectTabPage(curDoc.ProjectVO.Pages[inertIndex]);
                    }
                    inertIndex++;
                    Bitmap bitmap;
                    // Each image is scaled to the paper height, keeping its aspect ratio. A 1000 x
                    // 1414 image with PaperHeight 400 gives width (int)(400 * 1000 / 1414) = 282.
                    // The 1.0f keeps the ratio from being integer division.
                    bitmap = UICommonUtil.ZoomPicture(bitmaps[count], (int)(curDrawArea.PageBackground.PaperHeight * (1.0f * bitmaps[count].Width / bitmaps[count].Height)), curDrawArea.PageBackground.PaperHeight);

                    DrawImage ImageObj = new DrawImage(bitmap, curDrawArea.PageBackground.PaperAvailableBounds);
                    ImageObj.IsCustomeSymbol = false;
                    curDrawArea.AddNewObject(ImageObj, false, true);
                    curDrawArea.Invalidate();
                }
                var document = new Aspose.Words.Document(ofd.FileName.Trim());




            }
        }


        /// <summary>
        /// Builds one page per image, with the image on the left and its name in a centred text
        /// filling the rest of the width. Depending on which menu item is the sender, paths and
        /// names come from a file picker, a folder, or frmNameData.
        /// </summary>
        public void tsmImportImages_Click(object sender, EventArgs e)
        {

            if (this._currentActivatedPaintDocument == null) return;


            DrawArea drawArea = this._currentActivatedPaintDocument.DrawArea;

            List<string> paths = null;
            List<string> names = null;

            if (sender == tsmImportImagesfile)
            {
                OpenFileDialog openImages = new OpenFileDialog();

                openImages.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png";

                openImages.Multiselect = true;

                if (openImages.ShowDialog() == DialogResult.OK)
                {
                    paths = openImages.FileNames.ToList();
                    if (paths != null && paths.Count > 0)
                    {
                        names = new List<string>();

                        //获取图片文件名

                        foreach (string path in paths)
                        {
                            // The name is the file name without its folder and last extension, so
                            // C:\pics\cat.01.png gives cat.01.
                            string name = path.Substring(path.LastIndexOf('\\') + 1);
                            name = name.Substring(0, name.LastIndexOf('.'));
                            names.Add(name);
                        }
                    }
                }
            }
            else if (sender == tsmImportImagesfold)
            {
                //打开选择文件夹的对话框
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

                folderBrowserDialog.Description = "请选择文件夹";
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string folderDirectory = folderBrowserDialog.SelectedPath;//选择文件夹的全路径

                    //获取文件夹下的所有文件
                    paths = System.IO.Directory.GetFiles(folderDirectory).ToList();

                    // A file is kept when its path contains one of four extensions. Contains is
                    // case-sensitive, so a file ending in .JPG is left out.
                    paths = paths.Where(g => g.Contains(".jpg") || g.Contains(".png") || g.Contains(".bmp") || g.Contains(".jpeg")).ToList();

                    if (paths != null && paths.Count > 0)
                    {
                        names = new List<string>();

                        //获取图片文件名

                        foreach (string path in paths)
                        {
                            // Every image found in the folder gets the folder's own name as its
                            // text, so D:\labels\fruit gives fruit for each file.
                            string name = folderDirectory.Substring(folderDirectory.LastIndexOf('\\') + 1);

                            names.Add(name);
                        }
                    }

                }

            }
            else
            {
                // frmNameData is seeded with the last name and image paths, and the chosen ones
                // are stored back after OK.
                frmNameData frm = new frmNameData(this.NameFilePath, this.ImageFilePath);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {

                    this.NameFilePath = frm.NameFilePath;
                    this.ImageFilePath = frm.ImageFilePath;

                    paths = new List<string>();
                    names = new List<string>();

                    // Pairs form a full cross product of image paths and names; ProOrder 1 nests
                    // names inside images, otherwise images inside names. The limit of 100 is
                    // checked only before each outer item, so 3 images and 60 names give 60, then
                    // 120 pairs, and then it stops.
                    if (frm.ProOrder == 1)
                    {
                        foreach (string sItem in frm.ImagePaths)
                        {
                            if (paths.Count >= 100)
                                break;

                            foreach (string sItem2 in frm.Names)
                            {
                                paths.Add(sItem);
                                names.Add(sItem2);
                            }
                        };
                    }
                    else
                    {
                        foreach (string sItem in frm.Names)
                        {
                            if (paths.Count >= 100)
                                break;
                            foreach (string sItem2 in frm.ImagePaths)
                            {
                                paths.Add(sItem2);
                                names.Add(sItem);
                            }
                        };
                    }
                    CurrentActivatedPaintDocument.Model = 1;
                }

            }

            // Nothing is built when a dialog was cancelled, or when a folder held no matching
            // image, because names then stays null.
            if (paths != null && names != null)
            {
                try
                {
                    PaintDocument curDoc = this.CurrentActivatedPaintDocument;
                    int pageIndex = 0;

                    List<DrawObject> drawObjects = new List<DrawObject>();

                    // All sub-pages are removed first, so loop item i maps to ProjectVO.Pages[i].
                    // The first page is reused and each further item creates a new page.
                    curDoc.DeleteAllSubPages();

                    // IgnoreEvent stays true for the whole batch and is cleared in the finally
                    // block, even when a file fails to load.
                    DrawObject.IgnoreEvent = true;
                    for (int i = 0; i < paths.Count(); i++)
                    {
                        if (pageIndex < curDoc.ProjectVO.Pages.Count)
                        {
                            curDoc.SelectTabPage(curDoc.ProjectVO.Pages[i]);
                        }
                        else
                        {
                            curDoc.CreateNewSubPage();
                            foreach (var item in drawObjects)
                            {
                                drawArea.AddNewObject(item, false, true);
                            }
                        }
                        pageIndex++;

                        // The file is loaded, copied into a new Bitmap, and the original Image
                        // disposed, so the image file is not kept open by the Image.
                        Image image = System.Drawing.Image.FromFile(paths[i]);

                        Bitmap bmp = new Bitmap(image);
                        image.Dispose();

                        DrawImage drawImage = null;

                        //如果图片的高小于标签的高
                        if (bmp.Height < drawArea.PageBackground.PaperAvailableBounds.Height)
                        {
                            // An image shorter than the printable area goes through GetThumbnail
                            // with its own height and width and is centred vertically. An area
                            // height of 300 and an image height of 200 give an offset of (300 -
                            // 200) / 2 = 50.
                            Bitmap bitmap = DrawImage.GetThumbnail(bmp, bmp.Height, bmp.Width);
                            int iBestHeight = (drawArea.PageBackground.PaperAvailableBounds.Height - bitmap.Height) / 2;
                            drawImage = new DrawImage(bitmap, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X, drawArea.PageBackground.PaperAvailableBounds.Y + iBestHeight, bitmap.Width, bitmap.Height));

                        }
                        else//图片高比较大
                        {
                            // A taller image goes to GetThumbnail with the area height for both
                            // arguments and takes the whole printable area as its bounds.
                            Bitmap bitmap = DrawImage.GetThumbnail(bmp, drawArea.PageBackground.PaperAvailableBounds.Height, drawArea.PageBackground.PaperAvailableBounds.Height);
                            drawImage = new DrawImage(bitmap, drawArea.PageBackground.PaperAvailableBounds);
                        }

                        drawImage.IsCustomeSymbol = false;

                        drawArea.AddNewObject(drawImage, false, true);





                        //生成名字对应的DrawText
                        var textobj = drawArea.AddNewDrawText(new Rectangle(drawArea.PaperAvailableBounds.Location.X + (int)drawImage.Bounds.Width, drawArea.PaperAvailableBounds.Location.Y, (int)(drawArea.PaperAvailableBounds.Width - drawImage.Bounds.Width), drawArea.PaperAvailableBounds.Height), "", "", false);
                        // The name text fills the strip to the right of the image and is centred
                        // both ways. An area width of 400 and an image width of 150 give a
                        // 250-wide box starting 150 right of the area origin.
                        textobj.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        textobj.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.Center;
                        textobj.InitText(names[i]);
                        textobj.BuildCharacterAttributes(false);
                        textobj.ApplyChanged();
                        // The page content is aligned to the middle of the paper, then the
                        // background is rebuilt and the area redrawn.
                        drawArea.CommandPaperAlginMiddle();

                        drawArea.BuildPageBackground(false);
                        drawArea.Invalidate();

                        // bmp is no longer needed once its thumbnail exists, so it is disposed
                        // each round, followed by a forced collection.
                        bmp.Dispose();
                        GC.Collect();

                    }
                }
                catch (Exception)
                {
                    // A failing file ends the rest of the batch, and the pages already built
                    // remain.
                    GC.Collect();
                }
                finally
                {
                    GC.Collect();
                    DrawObject.IgnoreEvent = false;
                }
            }


        }

        #region 读取库中数据
        /// <summary>
        /// 读取库中数据
        /// </summary>
        public void ExportImageName(int type = 0)
        {

            // Uses the same page-per-name layout as the image import, with names, images and print
            // copy counts supplied by frmNameDataSnap.
            if (this._currentActivatedPaintDocument == null) return;


            DrawArea drawArea = this._currentActivatedPaintDocument.DrawArea;

            frmNameDataSnap frm = new frmNameDataSnap();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    CurrentActivatedPaintDocument.Model = 1;
                    PaintDocument curDoc = this.CurrentActivatedPaintDocument;
                    int pageIndex = 0;

                    List<DrawObject> drawObjects = new List<DrawObject>();

                    //删除其余的页面

                    curDoc.DeleteAllSubPages();

                    // As in the image import, sub-pages are cleared first and IgnoreEvent stays
                    // set until the finally block.
                    DrawObject.IgnoreEvent = true;

                    for (int i = 0; i < frm.Names.Count(); i++)
                    {
                        if (pageIndex < curDoc.ProjectVO.Pages.Count)
                        {
                            curDoc.SelectTabPage(curDoc.ProjectVO.Pages[i]);
                        }
                        else
                        {
                            curDoc.CreateNewSubPage();
                            foreach (var item in drawObjects)
                            {
                                drawArea.AddNewObject(item, false, true);
                            }
                        }
                        pageIndex++;

                        // PrintCopys and Images may be shorter than Names. A page without a copy
                        // entry keeps its copy count, and a page without an image gets no image
                        // object.
                        if (frm.PrintCopys.Count > i)
                        {
                            curDoc.ProjectVO.Pages[i].PageCopy = frm.PrintCopys[i];
                        }

                        DrawImage drawImage = null;

                        if (frm.Images.Count > i && frm.Images[i] != null)
                        {
                            // A separate Bitmap is made from the dialog's image before scaling.
                            Bitmap bmp = new Bitmap(frm.Images[i]);

                            //如果图片的高小于标签的高
                            if (bmp.Height < drawArea.PageBackground.PaperAvailableBounds.Height)
                            {
                                Bitmap bitmap = DrawImage.GetThumbnail(bmp, bmp.Height, bmp.Width);
                                int iBestHeight = (drawArea.PageBackground.PaperAvailableBounds.Height - bitmap.Height) / 2;
                                drawImage = new DrawImage(bitmap, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X, drawArea.PageBackground.PaperAvailableBounds.Y + iBestHeight, bitmap.Width, bitmap.Height));
                            }
                            else//图片高比较大
                            {
                                Bitmap bitmap = DrawImage.GetThumbnail(bmp, drawArea.PageBackground.PaperAvailableBounds.Height, drawArea.PageBackground.PaperAvailableBounds.Height);
                                // Unlike the image menu path, a tall image here uses the
                                // thumbnail's own size at the area's top-left instead of the whole
                                // printable area.
                                drawImage = new DrawImage(bitmap, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X, drawArea.PageBackground.PaperAvailableBounds.Y, bitmap.Width, bitmap.Height));
                            }

                            drawImage.IsCustomeSymbol = false;

                            drawArea.AddNewObject(drawImage, false, true);
                        }

                        // imgWidth is 0 when the page has no image, so the name text then spans
                        // the full printable width.
                        int imgWidth = drawImage != null ? (int)drawImage.Bounds.Width : 0;
                        //生成名字对应的DrawText
                        var textobj = drawArea.AddNewDrawText(new Rectangle(drawArea.PaperAvailableBounds.Location.X + imgWidth, drawArea.PaperAvailableBounds.Location.Y, (int)drawArea.PaperAvailableBounds.Width - imgWidth, drawArea.PaperAvailableBounds.Height), "", "", false);
                        textobj.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        textobj.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.Center;
                        textobj.InitText(frm.Names[i]);
                        textobj.BuildCharacterAttributes(false);
                        textobj.ApplyChanged();
                        drawArea.CommandPaperAlginMiddle();

                        drawArea.BuildPageBackground(false);
                        drawArea.Invalidate();

                        GC.Collect();

                    }
                }
                catch (Exception)
                {
                    // An exception ends the remaining names, and pages built so far stay in the
                    // document.
                    GC.Collect();
                }
                finally
                {
                    // IgnoreEvent is cleared here on every exit path once the dialog returned OK.
                    GC.Collect();
                    DrawObject.IgnoreEvent = false;
                }
            }
        }
        #endregion
    }
}
