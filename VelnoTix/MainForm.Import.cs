/*
 * Brings outside content into the active paint document, one page per imported item. In the
 * Chinese UI the Excel and TXT commands bind a data file through ExcelForm: they reuse the stored
 * path, reopen a file the document is already bound to, or ask for a new file. In other languages
 * they place rows with ImportDataForm. The PDF, Word and image commands turn each page or picture
 * into a DrawImage. Every importer starts at ProjectVO.OpenedPageIndex, selects pages that already
 * exist and creates subpages past the end. Shared state runs through GlobalParam,
 * ShareMemery.PrintExcel, _isOpen and the bitmaps field.
 */
using AsNum.Aliexpress.Interface;
using Aspose.Pdf.Devices;
using VelnoTix.DialogForms;
using VelnoTix.Global;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;



namespace VelnoTix
{
    public partial class MainForm : MdiNo3DForm, IScreenShoterObserver
    {
        #region Excel导入数据
        /// <summary>
        /// Excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tsmImportExcel_Click(object sender, EventArgs e)
        {
            // Returns at once unless there is an active document and both helper forms exist, so
            // the branches below can use them without further checks.
            if (CurrentActivatedPaintDocument == null || m_excelForm == null || m_rightsideToolForm == null) return;
            // Only the "Chinese" default language uses the ExcelForm binding flow. Any other
            // language takes the else branch, which writes the sheet rows straight onto pages.
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                // The Excel and TXT menu items share this handler, and the sender tells them
                // apart.
                bool isTxt = sender == tsmImportTxt;
                // Reuse path: the form already has a handle and a connection path is stored. For
                // the TXT item the stored path must also end in .txt. Otherwise an Excel binding
                // could be reused for a TXT request, so the code falls through to the dialog
                // instead.
                if (m_excelForm != null && m_excelForm.IsHandleCreated && !string.IsNullOrWhiteSpace(GlobalParam.ConnectionString) && (!isTxt || IsTxtFile(GlobalParam.ConnectionString)))
                {
                    if (!m_excelForm.Visible)
                    {
                        m_excelForm.Show();
                    }
                    m_excelForm.WindowState = FormWindowState.Normal;
                    m_excelForm.Activate();
                    try
                    {
                        // Any exception from SyncRowSelectColumn is swallowed, so showing and
                        // reloading the form still go ahead.
                        m_excelForm.SyncRowSelectColumn();
                    }
                    catch (Exception)
                    {
                    }
                    // _isOpen becomes false when the stored path still exists on disk and true
                    // when it does not. Example: if the bound workbook was deleted since it was
                    // chosen, _isOpen is true before the form reloads.
                    string connectionPath = GlobalParam.ConnectionString;
                    bool fileExists = !string.IsNullOrWhiteSpace(connectionPath) && File.Exists(connectionPath);
                    if (fileExists)
                    {
                        MainForm.Instance._isOpen = false;
                    }
                    else
                    {
                        MainForm.Instance._isOpen = true;
                    }
                    m_excelForm.ExcelForm_Load(null, null);
                }
                else
                {
                    // Before showing a file dialog, the code tries the file the document is
                    // already bound to. On success nothing more is done here.
                    if (TryOpenExistingExcelBinding(isTxt))
                    {
                        return;
                    }
                    System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                    dialog.Multiselect = false;
                    if (isTxt)
                    {
                        dialog.Title = MultiLanguage.GetContorlText("请选择TXT");
                        dialog.Filter = "TXT" + MultiLanguage.GetContorlText("文件") + "(*.txt)|*.txt";
                    }
                    else
                    {
                        dialog.Title = MultiLanguage.GetContorlText("请选择Excel");
                        // The Excel item also accepts .csv, .et and .txt, so a TXT file can come
                        // through either item.
                        dialog.Filter = "Excel" + MultiLanguage.GetContorlText("文件") + "(*.xls;*.xlsx;*.xlsm;*.csv;*.et;*.txt)|*.xls;*.xlsx;*.xlsm;*.csv;*.et;*.txt";
                    }

                    // These values are set before the dialog appears. A cancelled dialog therefore
                    // leaves FirstIsTitle true, while an accepted file later sets it to false.
                    GlobalParam.Category = DBCategory.EXCEL;
                    GlobalParam.FirstIsTitle = true;
                    _isOpen = false;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The form is rebuilt if it was disposed, so the loads below never hit a
                        // disposed form.
                        if (m_excelForm == null || m_excelForm.IsDisposed)
                        {
                            m_excelForm = new ExcelForm();
                        }

                        // Selects tab index 1 of the right-side tool form for the newly chosen
                        // file.
                        MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                        GlobalParam.ConnectionString = dialog.FileName.Trim();
                        MainForm.Instance._isOpen = false;
                        GlobalParam.Category = DBCategory.EXCEL;
                        GlobalParam.FirstIsTitle = false;
                        // The print model, its column list, the main table and the save flag are
                        // all reset, so the newly chosen file loads with no data left from the
                        // last one.
                        ShareMemery.PrintExcel = new PrintExcelModel();
                        ShareMemery.PrintExcel.ColumnName = new List<string>();
                        MainForm.Instance.m_excelForm.mainDataTable = null;
                        MainForm.Instance.m_excelForm.IsSaveExcel = false;
                        string oldLanguage;
                        MultiLanguage.LoadLeftAndRight(m_excelForm, OldLanguage, out oldLanguage);
                        if (ShareMemery.PrintExcel != null) ShareMemery.PrintExcel.ExcelData = null;
                        m_excelForm.ExcelForm_Load(sender, e);
                        m_excelForm.Activate();
                    }
                    // The dialog is disposed whether or not a file was chosen.
                    dialog.Dispose();
                }
            }
            else
            {
                // Non-Chinese path: each selected sheet row becomes its own page holding either a
                // table or one text block.
                if (this.CurrentActivatedPaintDocument == null) return;
                if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                PaintDocument currentPaintDocument = this.CurrentActivatedPaintDocument;
                DrawArea drawArea = this.CurrentActivatedPaintDocument.DrawArea;
                // The available bounds are read once, before any page switch, and every table
                // created below uses them.
                Rectangle paintBounds = drawArea.PageBackground.PaperAvailableBounds;
                ImportDataForm frm = new ImportDataForm();
                frm.OpenFile(openFileDialog1.FileName);

                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ImportOptions opt = frm.ImportOptions;
                    // realExcuteRowIndex counts data rows from zero without the title row, and
                    // that is the key CustomRange is checked against. Example: with a title row,
                    // sheet row i=1 is checked as key 0.
                    int startIndex = opt.FirstRowAsTitle ? 1 : 0;
                    DataRow dataRowTitle = frm.SheetData.Rows[0];//标题行。
                    int currentPageIndex = currentPaintDocument.ProjectVO.OpenedPageIndex;
                    for (int i = startIndex; i < frm.SheetData.Rows.Count; i++)
                    {
                        int realExcuteRowIndex = opt.FirstRowAsTitle ? i - 1 : i;
                        if (opt.RangeType == RangeType.Custom && !opt.CustomRange.ContainsKey(realExcuteRowIndex)) continue;
                        // Rows skipped by the custom range never reach this step, so they use no
                        // page. Example: 3 pages open at index 1 with 4 rows to place means pages
                        // 1 and 2 are reused and then two new subpages are created.
                        if (currentPageIndex < currentPaintDocument.ProjectVO.Pages.Count)
                            currentPaintDocument.SelectTabPage(currentPaintDocument.ProjectVO.Pages[currentPageIndex]);
                        else
                            currentPaintDocument.CreateNewSubPage();
                        currentPageIndex++;
                        DataRow currentExecuteRowData = frm.SheetData.Rows[i];
                        if (opt.InsertTable)
                        {
                            // The table has one row per checked header. With a title row it has
                            // two text columns, the header beside the value.
                            int textRowCount = opt.FirstRowAsTitle ? 2 : 1;
                            DrawTable drawTable = new DrawTable(frm.lvHeaders.CheckedItems.Count, textRowCount, false);
                            // The table takes its font, colour and fill formats from the draw
                            // area's defaults and fills the whole available paper area.
                            drawTable.FontFormat = drawArea.DefaultFontFormat.Clone();
                            drawTable.ColorFormat = drawArea.DefaultColorFormat.Clone();
                            drawTable.FillFormat = drawArea.DefaultFillFormat.Clone();
                            drawTable.ChangeBounds(paintBounds);
                            drawArea.AddNewObject(drawTable, false, true);

                            // k counts checked columns only, so the text slots follow checked
                            // order and not the sheet column index. Example: if columns 0 and 2
                            // are checked, they fill slots for k=0 and k=1. Each lvHeaders item is
                            // taken to match the sheet column at the same index.
                            int k = 0;
                            for (int j = 0; j < frm.SheetData.Columns.Count; j++)
                            {
                                if (!frm.lvHeaders.Items[j].Checked) continue;
                                DataColumn column = frm.SheetData.Columns[j];
                                if (opt.FirstRowAsTitle)
                                {
                                    // With a title row the texts come in pairs: index 2*k holds
                                    // the k-th checked column's header and 2*k+1 its value.
                                    drawTable.DrawTexts[2 * k].InitText(dataRowTitle[j].ToString());//标题文本
                                    drawTable.DrawTexts[2 * k + 1].InitText(currentExecuteRowData[column].ToString());//数据文本
                                }
                                else
                                {
                                    drawTable.DrawTexts[k].InitText(currentExecuteRowData[column].ToString());
                                }
                                k++;
                            }
                            // The cells are built only after every text slot has been filled.
                            drawTable.BuildCells();
                        }
                        else
                        {
                            // Text mode joins the checked columns, as "Header:Value" when there is
                            // a title row. A newline follows each column only when AutoWrap is on
                            // and the page is not auto-sized. Example: Name=Tom and Age=5 give
                            // "Name:Tom\nAge:5" with wrapping and "Name:TomAge:5" without it.
                            string textFinal = "";
                            for (int j = 0; j < frm.SheetData.Columns.Count; j++)
                            {
                                if (!frm.lvHeaders.Items[j].Checked)
                                {
                                    continue;
                                }
                                DataColumn column = frm.SheetData.Columns[j];
                                if (opt.FirstRowAsTitle)
                                {
                                    textFinal += dataRowTitle[j]?.ToString() + ":" + currentExecuteRowData[column].ToString();
                                    if (opt.AutoWrap && !drawArea.PageAutoSize)
                                    {
                                        textFinal += "\n";
                                    }
                                }
                                else
                                {
                                    textFinal += currentExecuteRowData[column].ToString();
                                    if (opt.AutoWrap && !drawArea.PageAutoSize)
                                    {
                                        textFinal += "\n";
                                    }
                                }
                            }
                            //防止上面的代码产生不必要的换行符。
                            textFinal = textFinal.TrimEnd('\n');

                            // The text is anchored at the top-left of the available bounds. Its
                            // font size fits the content, while its bounds are not fitted.
                            DrawText drawText = drawArea.AddNewDrawText(drawArea.PaperAvailableBounds.Location, opt.IsVerticalText);
                            drawText.FitFontSize = true;
                            drawText.FitBounds = false;
                            drawText.FontFormat.HorizontalAlignment = opt.HorizontalAlignment;
                            drawText.FontFormat.VerticalAlignment = opt.VerticalAlignment;
                            drawText.InitText(textFinal);
                            // Character attributes are built after InitText, then the page
                            // background is rebuilt and redrawn for each row.
                            drawText.BuildCharacterAttributes(false);
                            drawArea.BuildPageBackground(false);
                            drawArea.Invalidate();
                        }
                    }
                }
                // The import form is disposed after either result.
                frm.Dispose();
            }
        }


        /// <summary>
        /// Compares the trimmed extension with ".txt", ignoring case, so "a.TXT " passes. A blank
        /// path returns false, and so does any exception from Path.GetExtension.
        /// </summary>
        private static bool IsTxtFile(string path)
        {
            if (string.IsNullOrWhiteSpace(path)) return false;
            try
            {
                return string.Equals(Path.GetExtension(path.Trim()), ".txt", StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开当前文档已绑定的 Excel 路径，直接进入 Excel 数据选择，不弹文件框。
        /// 当前纸张包含已绑定 Excel 的对象(IsBdExcel) 说明已绑定过 Excel/TXT。
        /// txtOnly=true 时仅作用于带 .txt 后缀的文档。
        /// </summary>
        private bool TryOpenExistingExcelBinding(bool txtOnly = false)
        {
            // Returns false whenever there is nothing to reuse, and the caller then falls back to
            // the file dialog.
            if (CurrentActivatedPaintDocument == null || CurrentActivatedPaintDocument.DrawArea == null || CurrentActivatedPaintDocument.DrawArea.items == null || m_excelForm == null)
            {
                return false;
            }

            bool hasBoundBarcode = false;
            // A single item flagged IsBdExcel is enough to treat the page as already bound. Null
            // entries are skipped.
            for (int i = 0; i < CurrentActivatedPaintDocument.DrawArea.items.Count; i++)
            {
                if (CurrentActivatedPaintDocument.DrawArea.items[i] != null && CurrentActivatedPaintDocument.DrawArea.items[i].IsBdExcel)
                {
                    hasBoundBarcode = true;
                    break;
                }
            }
            if (!hasBoundBarcode)
            {
                return false;
            }

            // A blank or relative stored path is replaced by the project's DataPath. Example:
            // "data.xlsx" is not rooted, so the project's saved DataPath is used instead.
            string path = GlobalParam.ConnectionString;
            if ((string.IsNullOrWhiteSpace(path) || !Path.IsPathRooted(path)))
            {
                ProjectVO vo = CurrentActivatedPaintDocument.ProjectVO;
                if (vo != null && vo.DataBaseMessage != null)
                {
                    path = vo.DataBaseMessage.DataPath;
                }
            }
            // 只接受磁盘上仍存在的文件
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                return false;
            }
            // The TXT check runs only after the file is known to exist.
            if (txtOnly && !IsTxtFile(path))
            {
                return false;
            }

            // Writing the resolved path back means later clicks can take the reuse branch at the
            // top of the click handler. Unlike the dialog path, an existing PrintExcel model is
            // kept with its contents, and a new one is created only when none exists.
            GlobalParam.ConnectionString = path;
            GlobalParam.Category = DBCategory.EXCEL;
            _isOpen = false;
            if (ShareMemery.PrintExcel == null)
            {
                ShareMemery.PrintExcel = new PrintExcelModel();
            }

            if (m_excelForm == null || m_excelForm.IsDisposed)
            {
                m_excelForm = new ExcelForm();
            }

            MainForm.Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
            // The load is called with EventArgs.Empty rather than the click's arguments.
            m_excelForm.ExcelForm_Load(null, EventArgs.Empty);
            m_excelForm.Activate();
            return true;
        }
        #endregion

        #region 导入PDF文件
        private void ImportPDF_Click(object sender, EventArgs e)
        {
            // The outer try/finally only restores the dialog filter, and the inner catch swallows
            // every error, so a failed PDF stops the import silently.
            try
            {
                try
                {
                    if (CurrentActivatedPaintDocument == null) return;
                    // Only Filter is restored in the finally block, so Multiselect stays true on
                    // openFileDialog1 after this handler runs.
                    openFileDialog1.Multiselect = true;
                    openFileDialog1.Filter = "PDF|*.pdf;*.PDF";
                    if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }



                    PaintDocument currentPaintDocument = this.CurrentActivatedPaintDocument;
                    DrawArea drawArea = this.CurrentActivatedPaintDocument.DrawArea;
                    int currentPageIndex = currentPaintDocument.ProjectVO.OpenedPageIndex;


                    // The start index is kept so the view can go back to the first imported page
                    // at the end.
                    int startPageIndex = currentPageIndex;
                    // page counts the pages placed, plus one. The limit check runs only before
                    // each file opens, so a single large file is placed in full. Example: a first
                    // file of 120 pages places all 120, and any later file is skipped.
                    int page = 1;

                    Aspose.Pdf.License license = new Aspose.Pdf.License();
                    // The Aspose license is set from an in-memory stream before any document is
                    // opened.
                    license.SetLicense(new MemoryStream(Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER")));

                    EnsurePdfFontSubstitutions();

                    for (int i = 0; i < openFileDialog1.FileNames.Length; i++)
                    {
                        // The name must contain ".pdf" or ".PDF", so a mixed-case extension such
                        // as ".Pdf" is skipped.
                        if (openFileDialog1.FileNames[i].ToString().Contains(".pdf") || openFileDialog1.FileNames[i].ToString().Contains(".PDF"))
                        {
                            using (Aspose.Pdf.Document document = new Aspose.Pdf.Document(openFileDialog1.FileNames[i].ToString()))
                            {
                                if (page > 100) break;
                                // Aspose page indexes start at 1, so the loop runs from 1 through
                                // Count.
                                for (int j = 1; j <= document.Pages.Count; j++)
                                {
                                    // Each page is rendered at 300 dpi to a quality-100 JPEG in
                                    // memory and then read back as a Bitmap. The position is reset
                                    // to 0 first, so the Bitmap reads from the start of the
                                    // stream.
                                    Resolution resolution = new Resolution(300);
                                    JpegDevice jpegDevice = new JpegDevice(resolution, 100);
                                    Aspose.Pdf.Page page1 = document.Pages[j];
                                    using (MemoryStream imageStream = new MemoryStream())
                                    {
                                        jpegDevice.Process(page1, imageStream);
                                        imageStream.Position = 0;
                                        using (Bitmap renderedPage = new Bitmap(imageStream))
                                        {
                                            if (currentPageIndex < currentPaintDocument.ProjectVO.Pages.Count)
                                                currentPaintDocument.SelectTabPage(currentPaintDocument.ProjectVO.Pages[currentPageIndex]);
                                            else
                                                currentPaintDocument.CreateNewSubPage();
                                            currentPageIndex++;
                                            Bitmap pageImage = renderedPage;
                                            bool ownsPageImage = false;
                                            if (this._currentPrinter == PrinterSeries.NIIMBOT_KK)
                                            {
                                                int w = (int)(renderedPage.Width * 0.5);
                                                int h = (int)(renderedPage.Height * 0.5);
                                                pageImage = new Bitmap(w, h);
                                                ownsPageImage = true;
                                                using (Graphics g = Graphics.FromImage(pageImage))
                                                {
                                                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                                    g.Clear(Color.White);
                                                    g.DrawImage(renderedPage, new Rectangle(0, 0, w, h));
                                                }
                                            }
                                            else
                                            {
                                                // For other printers, only renders larger than the
                                                // available area are shrunk, to its height and width
                                                // minus 2. Smaller renders are placed as they are.
                                                if (renderedPage.Width > drawArea.PaperAvailableBounds.Width || renderedPage.Height > drawArea.PaperAvailableBounds.Height)
                                                {
                                                    pageImage = DrawImage.GetThumbnail(renderedPage, drawArea.PaperAvailableBounds.Height - 2, drawArea.PaperAvailableBounds.Width - 2);
                                                    ownsPageImage = true;
                                                }
                                            }
                                            DrawImage drawImage = new DrawImage(pageImage, drawArea.PaperAvailableBounds) { IsCustomeSymbol = false };
                                            if (this._currentPrinter == PrinterSeries.NIIMBOT_KK) drawImage.Bounds = drawArea.PaperAvailableBounds;
                                            drawArea.AddNewObject(drawImage, false, true);
                                            drawArea.Invalidate();
                                            // ownsPageImage is true only when pageImage is a separate bitmap made
                                            // here. When pageImage is renderedPage itself, the using block
                                            // disposes it.
                                            if (ownsPageImage)
                                            {
                                                try
                                                {
                                                    pageImage.Dispose();
                                                }
                                                catch { }
                                            }
                                            page++;
                                            if (this._currentPrinter == PrinterSeries.NIIMBOT_KK) break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Goes back to the page where the import started.
                    currentPaintDocument.SelectTabPage(currentPaintDocument.ProjectVO.Pages[startPageIndex]);
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Resets the shared dialog to its Excel filter whether the import succeeded,
                // failed or was cancelled.
                openFileDialog1.Filter = "Excel|*.et;*.csv;*.xls;*.xlsx;*.xlsm|Excel 97-2003文件|*.xls|Excel 2007-2010|*.xlsx;*.xlsm|WPS|*.et|*|*.*";
            }

        }
        #endregion

        #region 导入word文件
        private void tsmImportWord_Click(object sender, EventArgs e)
        {
            using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                openFileDialog.Multiselect = false;
                openFileDialog.Title = MultiLanguage.GetContorlText("请选择Word");
                openFileDialog.Filter = "Word" + MultiLanguage.GetContorlText("文件") + "(*.doc)|*.doc;*.docx";
                // The Word import also sets the EXCEL category and FirstIsTitle, and does so
                // before the dialog opens.
                GlobalParam.Category = DBCategory.EXCEL;
                GlobalParam.FirstIsTitle = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Bitmaps left over from an earlier import are disposed, and a fresh empty
                    // list is created. The code then reads the shared bitmaps field after
                    // conversion, so it relies on ConvertToImage filling that list.
                    Word2ImageConverter word2Img = new Word2ImageConverter();
                    // 释放上一次导入的 bitmap，避免反复导入时内存单调增长
                    if (bitmaps != null)
                    {
                        try { foreach (var bmp in bitmaps) bmp?.Dispose(); } catch { }
                        bitmaps = null;
                    }
                    bitmaps = new List<Bitmap>();
                    try
                    {
                        word2Img.ConvertToImage(openFileDialog.FileName.Trim(), "");
                        // Returning here still runs the finally block, so the empty list is
                        // cleared.
                        if (bitmaps == null || bitmaps.Count == 0) return;
                        PaintDocument doc = CurrentActivatedPaintDocument;
                        DrawArea drawArea = doc.DrawArea;
                        int i = 0;
                        int currentIndex = doc.ProjectVO.OpenedPageIndex;
                        for (; i < bitmaps.Count; i++)
                        {
                            // Uses the same placement as the other importers: reuse pages from the
                            // opened index onward, then create subpages.
                            if (currentIndex < doc.ProjectVO.Pages.Count)
                            {
                                doc.SelectTabPage(doc.ProjectVO.Pages[currentIndex]);
                            }
                            else
                            {
                                doc.CreateNewSubPage();
                            }
                            currentIndex++;
                            // The page is scaled to paper height while keeping its aspect ratio.
                            // Example: a 1000×2000 bitmap on a 400-high paper becomes 200×400.
                            using (Bitmap b = Vellevia.Utils.UICommonUtil.ZoomPicture(bitmaps[i], (int)(drawArea.PageBackground.PaperHeight * ((float)bitmaps[i].Width / bitmaps[i].Height)), drawArea.PageBackground.PaperHeight))
                            {
                                DrawImage img = new DrawImage(b, drawArea.PageBackground.PaperAvailableBounds);
                                img.IsCustomeSymbol = false;
                                drawArea.AddNewObject(img, false, true);
                            }
                            // 原始 bitmap 已用完，立即释放
                            try { bitmaps[i]?.Dispose(); } catch { }
                            // The slot is set to null so the finally block does not touch it
                            // again.
                            bitmaps[i] = null;
                        }
                        drawArea.Invalidate();
                    }
                    finally
                    {
                        if (bitmaps != null)
                        {
                            try { foreach (var bmp in bitmaps) bmp?.Dispose(); } catch { }
                            bitmaps = null;
                        }
                    }
                }
            }
        }
        #endregion

        #region 导入图片
        /// <summary>
        /// There are three sources. The file dialog labels each image with its file name, and the
        /// folder picker labels every image with the folder's name. The name/image form pairs every
        /// name with every image.
        /// </summary>
        public void tsmImportImages_Click(object sender, EventArgs e)
        {
            if (_currentActivatedPaintDocument == null) return;
            var drawArea = _currentActivatedPaintDocument.DrawArea;
            List<string> filePaths = null;
            List<string> namesData = null;
            if (sender == tsmImportImagesfile)
            {
                using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
                {
                    openFileDialog.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png";
                    openFileDialog.Multiselect = true;//设置可以多选               
                    if (openFileDialog.ShowDialog() == DialogResult.OK)//弹出选择文件的对话框
                    {
                        filePaths = openFileDialog.FileNames.ToList();
                        if (filePaths != null && filePaths.Count > 0)
                        {
                            namesData = new List<string>();
                            foreach (var item in filePaths)
                            {
                                namesData.Add(Path.GetFileNameWithoutExtension(item));
                            }
                        }
                    }

                }
            }
            else if (sender == tsmImportImagesfold)
            {
                using (System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog())
                {
                    fbd.Description = "请选择文件夹";

                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        var DirectoryInfo = fbd.SelectedPath;
                        filePaths = Directory.GetFiles(DirectoryInfo).ToList();
                        // Matching is a case-sensitive substring test, so ".JPG" files and GIFs
                        // are left out. If no file matches, namesData stays null and nothing is
                        // imported.
                        filePaths = filePaths.Where(g => g.Contains(".jpg") || g.Contains(".png") || g.Contains(".bmp") || g.Contains(".jpeg")).ToList();
                        if (filePaths != null && filePaths.Count > 0)
                        {
                            namesData = new List<string>();
                            foreach (var item in filePaths)
                            {
                                var name = Path.GetFileName(DirectoryInfo);
                                namesData.Add(name);
                            }
                        }
                    }
                }
            }
            else
            {
                var frm = new frmNameData(NameFilePath, ImageFilePath);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    NameFilePath = frm.NameFilePath;
                    ImageFilePath = frm.ImageFilePath;
                    filePaths = new List<string>();
                    namesData = new List<string>();
                    // The 100 limit is checked only before each outer item, so the total can go
                    // past it. Example: 3 images with 40 names each give 40, then 80, and then 120
                    // pairs, since 80 is still under 100.
                    if (frm.ProOrder == 1)
                    {
                        foreach (var item in frm.ImagePaths)
                        {
                            if (filePaths.Count >= 100) break;
                            foreach (var name in frm.Names)
                            {
                                filePaths.Add(item);
                                namesData.Add(name);
                            }
                        }
                    }
                    else
                    {
                        foreach (var item in frm.Names)
                        {
                            if (filePaths.Count >= 100) break;
                            foreach (var name in frm.ImagePaths)
                            {
                                filePaths.Add(name);
                                namesData.Add(item);
                            }
                        }
                    }
                    // Model is set to Bitmap only when the name-and-image form is used.
                    this.CurrentActivatedPaintDocument.Model = PaperModel.Model.Bitmap;

                }
                frm.Dispose();
            }
            // Both lists are non-null only when a source produced entries. A cancelled dialog or
            // an empty folder leaves at least one of them null.
            if (filePaths != null && namesData != null)
            {
                try
                {
                    PaintDocument doc = CurrentActivatedPaintDocument;
                    Rectangle paintBounds = drawArea.PageBackground.PaperAvailableBounds;
                    int i = 0;
                    var initArr = new List<DrawObject>();
                    // Every subpage is deleted before placing starts. DrawObject events stay
                    // suppressed until the finally block, even when an image fails to load.
                    doc.DeleteAllSubPages();
                    DrawObject.IgnoreEvent = true;
                    for (int j = 0; j < filePaths.Count(); j++)
                    {
                        // i and j both start at 0 and go up together, so the check compares the
                        // current image index with the page count. Remaining pages are reused, and
                        // new subpages are created after that.
                        if (i < doc.ProjectVO.Pages.Count)
                        {
                            doc.SelectTabPage(doc.ProjectVO.Pages[j]);
                        }
                        else
                        {
                            doc.CreateNewSubPage();
                            foreach (var item in initArr)
                            {
                                drawArea.AddNewObject(item, false, true);
                            }
                        }
                        i++;
                        // The file is copied into a new Bitmap and then disposed, so the file is
                        // not held open by Image.FromFile.
                        System.Drawing.Image image = System.Drawing.Image.FromFile(filePaths[j]);
                        var bmap = new Bitmap(image);
                        image.Dispose();
                        DrawImage img = null;
                        // An image shorter than the available area keeps its size and is centred
                        // vertically. Example: available height 400 and an image 100 high give a
                        // top offset of 150. A taller image is fitted to a square as tall as the
                        // available area.
                        if (bmap.Height < drawArea.PageBackground.PaperAvailableBounds.Height)
                        {
                            Bitmap thumbnail = DrawImage.GetThumbnail(bmap, bmap.Height, bmap.Width);
                            int height = (drawArea.PageBackground.PaperAvailableBounds.Height - thumbnail.Height) / 2;
                            img = new DrawImage(thumbnail, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X, drawArea.PageBackground.PaperAvailableBounds.Y + height, thumbnail.Width, thumbnail.Height));
                        }
                        else
                        {
                            Bitmap thumbnail = DrawImage.GetThumbnail(bmap, drawArea.PageBackground.PaperAvailableBounds.Height, drawArea.PageBackground.PaperAvailableBounds.Height);
                            img = new DrawImage(thumbnail, drawArea.PageBackground.PaperAvailableBounds);
                        }
                        img.IsCustomeSymbol = false;
                        drawArea.AddNewObject(img, false, true);
                        // The name text fills the space to the right of the image, from the
                        // image's right edge to the end of the available width, and is centred
                        // both ways.
                        var text = drawArea.AddNewDrawText(new Rectangle(drawArea.PaperAvailableBounds.Location.X + (int)img.Bounds.Width, drawArea.PaperAvailableBounds.Location.Y, (int)(drawArea.PaperAvailableBounds.Width - img.Bounds.Width), drawArea.PaperAvailableBounds.Height), "", "", false);
                        text.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Center;
                        text.FontFormat.VerticalAlignment = Vellevia.LibCore.VerticalAlignment.Center;
                        text.InitText(namesData[j]);
                        text.BuildCharacterAttributes(false);
                        text.ApplyChanged();
                        // The page is re-centred, its background rebuilt and the view redrawn
                        // after each image.
                        drawArea.CommandPaperAlginMiddle();
                        drawArea.BuildPageBackground(false);
                        drawArea.Invalidate();
                        bmap.Dispose();
                    }
                   
                }
                catch (System.Exception)
                {

                }
                finally
                {
                    DrawObject.IgnoreEvent = false;

                }
            }
        }
        #endregion
    }
}
