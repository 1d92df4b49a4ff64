/*
 * Handles the main MDI form's menu commands that save the active paint document and import Excel,
 * PDF, Word and image data into its pages. Most importers page the same way: start at the
 * project's OpenedPageIndex, select the existing page while the index is below the page count,
 * otherwise create a new sub-page, then add drawing objects to the DrawArea and invalidate it. The
 * handlers share the active document, openFileDialog1 (the PDF import changes its filter and
 * resets it afterward), the GlobalParam connection settings, the ShareMemery statics and the
 * bitmaps field used by the Word import. When the language is Chinese, the Excel import passes the
 * file to m_excelForm instead of drawing pages directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Vellevia.LibCore;
using RuleEngine = Vellevia.LibCore.RuleEngine;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.GlobalLogManager;
using Vellevia.LibCore.PrintEngine;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.PluginsTemplate;
using VelnoTix.Console.Database;
using VelnoTix.DialogForms;
using VelnoTix.Global;
using VelnoTix.BusinessLogic;
using VelnoTix.Console.Layout;
 
using ESBasic;

using System.Reflection.Emit;
using System.Security.Policy;
using Vellevia.Forms;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.RuleEngine.Rule;
using Vellevia.Utils;
using WeifenLuo.WinFormsUI.Docking;
using AsNum.Aliexpress.Interface;

using System.Linq;
namespace VelnoTix
{
    /// <summary>
    /// Main form of application, app's mdi parent
    /// </summary>
    public partial class MainForm : MdiNo3DForm ,IScreenShoterObserver
    {
        /// <summary>
        /// Saves to the cloud only when ShareMemery.ID is set. Without it, the user is offered a
        /// login dialog and nothing is saved on this click, even after a successful login, so the
        /// command must be run again.
        /// </summary>
        private void tsmSaveClould_Click(object sender, EventArgs e)
        {
            if (null == _currentActivatedPaintDocument) return;
            if (string.IsNullOrEmpty(ShareMemery.ID))
            {
                DialogResult result = MessageBox.Show(MultiLanguage.GetContorlText("立即登录云端?"), MultiLanguage.GetContorlText("确认登录"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                {
                    ProjectOperationForm loginForm = new ProjectOperationForm(ProjectOperationForm.OperationType.Cloud, "");
                    if (loginForm.ShowDialog(this) == DialogResult.OK)
                    {

                    }
                    loginForm.Dispose();
                    // Runs whenever the user agreed to log in, whether the login dialog returned
                    // OK or not.
                    ControlDisable();
                }
            }          
            else
            {
                _currentActivatedPaintDocument.SaveProjectFileCloud();
            }
        }

        /// <summary>
        /// Delegates to the document's own Save As; does nothing when no document is active.
        /// </summary>
        private void toolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            if (null == _currentActivatedPaintDocument) return;

            _currentActivatedPaintDocument.SaveProjectFileAs();
        }


       /// <summary>
       /// Opens the template dialog on the active project's ProjectVO. Its result is not used, and
       /// the form is disposed explicitly because WinForms does not dispose a form shown with
       /// ShowDialog when it closes.
       /// </summary>
       private void tsmSaveAsTemplate_Click(object sender, EventArgs e)
        {
            if (null == _currentActivatedPaintDocument) return;

            ProjectVO projectVo = _currentActivatedPaintDocument.ProjectVO;

            SaveAsTemplateForm saveAsTemplateForm = new SaveAsTemplateForm(projectVo);

            if (saveAsTemplateForm.ShowDialog(this) == DialogResult.OK)
            {
                // ignore
            }
            saveAsTemplateForm.Dispose();
        }

        /// <summary>
        /// Shows the print settings dialog modally with this form as owner.
        /// </summary>
        private void tsmPrintSettings_Click(object sender, EventArgs e)
        {
            PrintSettingsForm printSettings = new PrintSettingsForm();
            printSettings.ShowDialog(this);
        }

        /// <summary>
        /// Shows the template management dialog modally with this form as owner.
        /// </summary>
        private void tsmTemplateManage_Click(object sender, EventArgs e)
        {
            TemplateManageForm frm = new TemplateManageForm();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Excel import with two paths chosen by MultiLanguage.DefaultLanguage. With "Chinese", the
        /// chosen file becomes GlobalParam.ConnectionString and m_excelForm reloads from it.
        /// Otherwise ImportDataForm previews the sheet and each selected data row is written to its
        /// own page, either as a table or as one text block.
        /// </summary>
        public  void tsmImportExcel_Click(object sender, EventArgs e)
        {
            if (MultiLanguage.DefaultLanguage == "Chinese")
            {
                // When the click comes from the document's database toolbar button and Excel data
                // is already loaded, the existing Excel form is brought back up. The file dialog
                // below still opens afterward.
                if (CurrentActivatedPaintDocument != null && sender == CurrentActivatedPaintDocument.tsbDatabase)
                {
                    if (null != ShareMemery.PrintExcel && null != ShareMemery.PrintExcel.ExcelData && null != m_excelForm)
                    {
                        m_excelForm.Activate();
                        m_excelForm.WindowState = FormWindowState.Normal;

                        m_excelForm.Show();
                    }
                }

                OpenFileDialog openFiledialog = new OpenFileDialog();
                openFiledialog.Multiselect = false;
                openFiledialog.Title = MultiLanguage.GetContorlText("请选择Excel");
                openFiledialog.Filter = "Excel" +
                                        MultiLanguage.GetContorlText("文件") +
                                        "(*.xls;*.xlsx;*.xlsm;*.csv;*.et;*.txt)|*.xls;*.xlsx;*.xlsm;*.csv;*.et;*.txt";

                // These values are set before the dialog opens and are overwritten after a file is
                // chosen, where FirstIsTitle becomes false.
                GlobalParam.Category = DBCategory.Excel;
                GlobalParam.FirstIsTitle = true;
                _isOpen = false;
                if (openFiledialog.ShowDialog() == DialogResult.OK)
                {
                    // Switches the right-side tool window to its second tab.
                    Instance.m_rightsideToolForm.tabControlExtra.SelectedIndex = 1;
                    
                    if (m_rightsideToolForm.tabControlExtra.TabPages.Contains(m_rightsideToolForm.tabExcelControl))
                    {
                    }
                    // The trimmed file path is used as the connection string that the Excel form
                    // reads.
                    GlobalParam.ConnectionString = openFiledialog.FileName.Trim();
                    Instance._isOpen = false;
                    GlobalParam.Category = DBCategory.Excel;
                    GlobalParam.FirstIsTitle = false;

                    // The shared print model is replaced by an empty one, and the Excel form's
                    // table and save flag are cleared, so ExcelForm_Load, called directly below,
                    // starts from the newly chosen file rather than from earlier data.
                    ShareMemery.PrintExcel = new PrintExcelModel{ColumnName = new List<string>()};
                    Instance.m_excelForm.mainDataTable = null;
                    Instance.m_excelForm.IsSaveExcel = false;
                    String useLanguage;
                    // Applies the language texts to the Excel form before it is loaded.
                    MultiLanguage.LoadLeftAndRight(m_excelForm, OldLanguage, out useLanguage);
                    
                    if (null != ShareMemery.PrintExcel)
                        ShareMemery.PrintExcel.ExcelData = null;
                    m_excelForm.ExcelForm_Load(sender, e);
                    m_excelForm.Activate();
                }
            }
            else
            {
                // This path needs an active document, because rows are drawn onto its pages.
                if (CurrentActivatedPaintDocument == null) return;

                if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                PaintDocument document = this.CurrentActivatedPaintDocument;
                DrawArea drawArea = document.DrawArea;
                // The available paper bounds are read once and reused as the bounds of every table
                // built below.
                Rectangle boundsRect = document.DrawArea.PageBackground.PaperAvailableBounds;

                ImportDataForm frm = new ImportDataForm();
                frm.OpenFile(openFileDialog1.FileName);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ImportOptions options = frm.ImportOptions;
                    // With a title row, sheet row 0 holds the column titles and data starts at row
                    // 1.
                    int rowIndex = options.FirstRowAsTitle ? 1 : 0;
                    // Row 0 is read only in the FirstRowAsTitle branches, where it supplies the
                    // column titles.
                    DataRow firstDataRow = frm.SheetData.Rows[0];
                    int pageIndex = document.ProjectVO.OpenedPageIndex;
                    //    是否表格导入
                    for (int i = rowIndex; i < frm.SheetData.Rows.Count; i++)
                    {
                        // Turns the sheet row into a zero-based data row for the CustomRange
                        // lookup. For example, with a title row, sheet row 3 is data row 2. A
                        // skipped row does not use up a page, because pageIndex advances only
                        // after this check.
                        int transRowIndex = options.FirstRowAsTitle ? i - 1 : i;
                        if (options.RangeType == RangeType.Custom && !options.CustomRange.ContainsKey(transRowIndex))
                        {
                            continue;
                        }
                        // Each kept row gets the next page. For example, with OpenedPageIndex 1
                        // and 3 pages, the rows go to pages 1 and 2, and then new pages are
                        // created.
                        if (pageIndex < document.ProjectVO.Pages.Count)
                        {
                            document.SelectTabPage(document.ProjectVO.Pages[pageIndex]);
                        }
                        else
                        {
                            document.CreateNewSubPage();
                        }
                        pageIndex++;

                        DataRow curRow = frm.SheetData.Rows[i];

                        if (options.InsertTable)
                        {
                            // The table has one column per checked header. It has two rows (titles
                            // and values) when the first row holds titles, and one row otherwise.
                            int totalRowCount = options.FirstRowAsTitle ? 2 : 1;
                            DrawTable drawTable = new DrawTable(frm.lvHeaders.CheckedItems.Count, totalRowCount, false);
                            drawTable.FontFormat = drawArea.DefaultFontFormat.Clone();
                            drawTable.ColorFormat = drawArea.DefaultColorFormat.Clone();
                            drawTable.FillFormat = drawArea.DefaultFillFormat.Clone();

                            // The table is stretched to the whole available paper area before it
                            // is added to the page.
                            drawTable.ChangeBounds(boundsRect);

                            drawArea.AddNewObject(drawTable, false, true);

                            int cellIndex = 0;
                            for (int j = 0; j < frm.SheetData.Columns.Count; j++)
                            {
                                // lvHeaders items are matched to SheetData columns by position.
                                // cellIndex counts only the checked columns, so the cells fill
                                // with no gaps.
                                if (!frm.lvHeaders.Items[j].Checked) continue;

                                DataColumn col = frm.SheetData.Columns[j];
                                if (options.FirstRowAsTitle)
                                {
                                    // The n-th checked column writes its title to cell 2*n and its
                                    // value to cell 2*n+1. For n = 3 that is cells 6 and 7.
                                    drawTable.DrawTexts[2 * cellIndex].InitText(firstDataRow[j].ToString());
                                    drawTable.DrawTexts[2 * cellIndex + 1].InitText(curRow[col].ToString());
                                }
                                else
                                {
                                    // Without a title row, the n-th checked column fills cell n
                                    // directly.
                                    drawTable.DrawTexts[cellIndex].InitText(curRow[col].ToString());
                                }
                                cellIndex++;
                            }
                            // Builds the cells only after every cell text has been set.
                            drawTable.BuildCells();

                        }
                        else
                        {
                            // Text mode joins the checked columns into one string, as
                            // "title:value" or as the bare value. A newline is added after each
                            // column only when AutoWrap is on and the page is not auto-sized; in
                            // every other case nothing is added. For example, Name=Ann and Age=30
                            // with titles give "Name:Ann\nAge:30" on a fixed page, and
                            // "Name:AnnAge:30" otherwise.
                            String text = "";
                            for (int j = 0; j < frm.SheetData.Columns.Count; j++)
                            {
                                if (!frm.lvHeaders.Items[j].Checked)
                                {
                                    continue;
                                }

                                DataColumn col = frm.SheetData.Columns[j];
                                if (options.FirstRowAsTitle)
                                {
                                    text += firstDataRow[j] + "" + ":" + curRow[col].ToString();

                                    if (options.AutoWrap == false && false == drawArea.PageAutoSize)
                                    {
                                        text = text + "";
                                    }
                                    else if (drawArea.PageAutoSize)
                                    {
                                        text = text + "";
                                    }
                                    else
                                    {
                                        text = text + "\n";
                                    }
                                }
                                else
                                {
                                    text += curRow[col].ToString();
                                    if (options.AutoWrap == false && false == drawArea.PageAutoSize)
                                    {
                                        text = text + "";
                                    }
                                    else if (drawArea.PageAutoSize)
                                    {
                                        text = text + "";
                                    }
                                    else
                                    {
                                        text = text + "\n";
                                    }
                                }
                            }
                            // Removes the newline left after the last column, so the text has no
                            // empty last line.
                            text = text.TrimEnd('\n');
                            // The text starts at the top-left of the available paper area. With
                            // FitFontSize on and FitBounds off, the font size adapts to the text
                            // box rather than the box adapting to the text.
                            DrawText drawText = drawArea.AddNewDrawText(drawArea.PaperAvailableBounds.Location, options.IsVerticalText);
                            drawText.FitFontSize = true;
                            drawText.FitBounds = false;
                            drawText.FontFormat.HorizontalAlignment = options.HorizontalAlignment;
                            drawText.FontFormat.VerticalAlignment = options.VerticalAlignment;

                            drawText.InitText(text);
                            // Character attributes are built after InitText, so they cover the new
                            // text.
                            drawText.BuildCharacterAttributes();

                            // The background is rebuilt and the page repainted once per imported
                            // row.
                            drawArea.BuildPageBackground();
                            drawArea.Invalidate();
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// PDF import. Each page of every selected PDF is rasterised by Aspose.Pdf at 300 dpi as a
        /// JPEG of quality 100 and placed as an image on its own document page, using the usual
        /// page selection and creation. Any exception ends the import without a message, and pages
        /// already added stay in place.
        /// </summary>
        private void ImportPDF_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentActivatedPaintDocument == null) return;
                // Multiselect stays on after this handler, and only the filter is restored in
                // finally.
                openFileDialog1.Multiselect = true;
                openFileDialog1.Filter = "PDF|*.pdf;*.PDF";
                if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                //设置许可证
                Aspose.Pdf.License aposepdfLicense = new Aspose.Pdf.License();


                // The Aspose license is applied from an in-memory base64 blob before any PDF
                // document is opened.
                aposepdfLicense.SetLicense(new MemoryStream(Convert.FromBase64String("<ASPOSE_LICENSE_BASE64>")));


                PaintDocument document = this.CurrentActivatedPaintDocument;
                DrawArea drawArea = document.DrawArea;
                // firstPage is remembered so that the view returns to the page where the import
                // started.
                int pageIndex = document.ProjectVO.OpenedPageIndex;//判断是从第几页导入
                int firstPage = pageIndex;
                // Counts placed pages, starting at 1. The limit is checked only when a file is
                // opened, so the current file is always finished. After 100 placed pages the count
                // is 101, and the next file ends the loop over all remaining files.
                int pdfPageCount = 1;
                for (int y = 0; y < openFileDialog1.FileNames.Length; y++)
                {
                    // The extension test is a case-sensitive substring match on ".pdf" or ".PDF"
                    // only.
                    if (openFileDialog1.FileNames[y].ToString().Contains(".pdf") || openFileDialog1.FileNames[y].ToString().Contains(".PDF"))
                        using (Aspose.Pdf.Document doc = new Aspose.Pdf.Document(openFileDialog1.FileNames[y].ToString()))
                        {
                            if (pdfPageCount > 100)
                            {
                                break;
                            }
                            // Aspose page numbers start at 1, so the loop runs from 1 through
                            // Count.
                            for (int j = 1; j <= doc.Pages.Count; j++)
                            {
                                Aspose.Pdf.Devices.Resolution resolution = new Aspose.Pdf.Devices.Resolution(300);
                                Aspose.Pdf.Devices.JpegDevice device = new Aspose.Pdf.Devices.JpegDevice(resolution, 100);
                                Aspose.Pdf.Page page = doc.Pages[j];
                                using (MemoryStream ms = new MemoryStream())
                                {
                                    device.Process(page, ms);
                                    // The stream is rewound so that Bitmap reads the JPEG from its
                                    // start.
                                    ms.Position = 0;
                                    using (Bitmap bmp = new Bitmap(ms))
                                    {
                                        if (pageIndex < document.ProjectVO.Pages.Count)
                                            document.SelectTabPage(document.ProjectVO.Pages[pageIndex]);
                                        else
                                            document.CreateNewSubPage();
                                        pageIndex++;
                                        Bitmap tmpBitmap = bmp;
                                        bool needDispose = false;
                                        // For the AS15 printer the page image is halved in both
                                        // dimensions onto a white canvas; for example, 2480x3508
                                        // becomes 1240x1754. The DrawImage bounds are then set to
                                        // the full available paper area, and only the first page
                                        // of each file is imported.
                                        if (_currentPrinter == PrinterSeries.AS15)
                                        {
                                            int h = (int)(bmp.Width * 0.5);
                                            int wy = (int)(bmp.Height * 0.5);
                                            tmpBitmap = new Bitmap(h, wy);
                                            needDispose = true;
                                            using (Graphics gg = Graphics.FromImage(tmpBitmap))
                                            {
                                                gg.InterpolationMode =
                                                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                                gg.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                                gg.Clear(Color.White);
                                                gg.DrawImage(bmp, new Rectangle(0, 0, h, wy));
                                            }
                                        }
                                        else
                                        {
                                            // For other printers the image is shrunk only if it is
                                            // wider or taller than the available paper area. The
                                            // paper height and width, each less 2, are passed to
                                            // GetThumbnail.
                                            if (bmp.Width > drawArea.PaperAvailableBounds.Width ||
                                                bmp.Height > drawArea.PaperAvailableBounds.Height)
                                            {
                                                tmpBitmap =
                                                    DrawImage.GetThumbnail(bmp,
                                                    drawArea.PaperAvailableBounds.Height - 2,
                                                    drawArea.PaperAvailableBounds.Width - 2);
                                                needDispose = true;
                                            }
                                        }

                                        DrawImage drawImage = new DrawImage(tmpBitmap,
                                            drawArea.PaperAvailableBounds);
                                        drawImage.IsCustomeSymbol = false;
                                        if (_currentPrinter == PrinterSeries.AS15)
                                            drawImage.Bounds = drawArea.PaperAvailableBounds;
                                        drawArea.AddNewObject(drawImage, false, true);
                                        drawArea.Invalidate();
                                        // Only bitmaps created in this handler are disposed here.
                                        // The rendered bmp is released by its using block.
                                        if (needDispose)
                                        {
                                            try
                                            {
                                                tmpBitmap.Dispose();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        pdfPageCount++;
                                        //如果是兼容软件，在预览里只允许插入一页就break；
                                        if (_currentPrinter == PrinterSeries.AS15)
                                        {
                                            // This leaves the page loop for the current file only,
                                            // so the next selected file is still processed.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                }
                // Reselects the page where the import began.
                document.SelectTabPage(document.ProjectVO.Pages[firstPage]);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Restores the Excel file filter on the shared dialog, which the non-Chinese Excel
                // import also uses.
                openFileDialog1.Filter =
                        "Excel|*.et;*.csv;*.xls;*.xlsx;*.xlsm|Excel 97-2003文件|*.xls|Excel 2007-2010|*.xlsx;*.xlsm|WPS|*.et|*|*.*";

            }

        }
        /// <summary>
        /// Word import. It refuses to run while the Excel form is visible. The converter's pages
        /// are read from the bitmaps field rather than from a return value, and each page becomes
        /// an image on its own document page.
        /// </summary>
        private void tsmImportWord_Click(object sender, EventArgs e)
        {
            if (m_excelForm.Visible == true)
            {
                System.Windows.Forms.MessageBox.Show(this, MultiLanguage.GetContorlText("请先断开当前导入文件"), MultiLanguage.GetContorlText("提示"));
                return;
            }
            OpenFileDialog openFiledialog = new OpenFileDialog();
            openFiledialog.Multiselect = false;
            openFiledialog.Title = MultiLanguage.GetContorlText("请选择Word");
            openFiledialog.Filter = "Word" +
                                    MultiLanguage.GetContorlText("文件") +
                                    "(*.doc)|*.doc;*.docx";
            // Sets the same GlobalParam category and title flag as the Excel import.
            GlobalParam.Category = DBCategory.Excel;
            GlobalParam.FirstIsTitle = true;
            if (openFiledialog.ShowDialog() == DialogResult.OK)
            {
                Word2ImageConverter wic = new Word2ImageConverter();
                
                // Any bitmaps left from an earlier run are disposed, and the field is given a new
                // empty list before conversion.
                if (bitmaps != null)
                {
                    try
                    {
                        foreach (var bitmap in bitmaps)
                            bitmap?.Dispose();
                    }
                    catch
                    {
                    }
                    
                    bitmaps = null;
                }
                bitmaps = new List<Bitmap>();
                try
                {
                    wic.ConvertToImage(openFiledialog.FileName.Trim(), "");
                    // If the converter left the list empty, the import stops. The finally block
                    // below still clears the field.
                    if (bitmaps == null || bitmaps.Count == 0)
                        return;

                    PaintDocument document = CurrentActivatedPaintDocument;
                    DrawArea drawArea = document.DrawArea;
                    int i = 0;
                    int pageIndex = document.ProjectVO.OpenedPageIndex;
                    // Each converted page uses the next document page, with the same selection and
                    // creation rule as the other importers.
                    for (i = i; i < bitmaps.Count; i++)
                    {
                        if (pageIndex < document.ProjectVO.Pages.Count)
                        {
                            document.SelectTabPage(document.ProjectVO.Pages[pageIndex]);
                        }
                        else
                        {
                            document.CreateNewSubPage();
                        }
                        pageIndex++;
                        // Scales the page to the paper height and keeps its aspect ratio: width =
                        // PaperHeight × width ÷ height. For example, a 1000x1414 page on a paper
                        // height of 500 gives 353x500. The scaled copy is disposed when the using
                        // block ends, right after it is added.
                        using (Bitmap pictureBitMap = UICommonUtil.ZoomPicture(bitmaps[i], (int)(drawArea.PageBackground.PaperHeight * (1f * bitmaps[i].Width / bitmaps[i].Height)), drawArea.PageBackground.PaperHeight))
                        {
                            DrawImage drawImage = new DrawImage(pictureBitMap, drawArea.PageBackground.PaperAvailableBounds);
                            drawImage.IsCustomeSymbol = false;
                            drawArea.AddNewObject(drawImage, false, true);
                        }
                        try
                        {
                            // Each source bitmap is released as soon as it is placed. The slot is
                            // then set to null so that the finally block skips it.
                            bitmaps[i]?.Dispose();
                        }
                        catch
                        {
                        }
                        
                        bitmaps[i] = null;
                    }
                    drawArea.Invalidate();
                }
                finally
                {
                    // Runs on every exit, including the early return, and disposes whatever
                    // remains and clears the field.
                    if (bitmaps != null)
                    {
                        try
                        {
                            foreach (var bitmap in bitmaps)
                                bitmap?.Dispose();
                        }
                        catch
                        {
                        }
                        bitmaps = null;
                    }
                }

            }
        }

        /// <summary>
        /// Image import from one of three sources, chosen by sender: chosen files, a folder, or the
        /// frmNameData dialog that pairs names with images. Each source fills imagepaths and names
        /// as parallel lists. Then all sub-pages are deleted, and each image is placed on its own
        /// page with its name in a text box beside it.
        /// </summary>
        public void tsmImportImages_Click(object sender, EventArgs e)
        {
            if (null == _currentActivatedPaintDocument) return;
            DrawArea drawArea = _currentActivatedPaintDocument.DrawArea;
           
            List<string> imagepaths = null;
            List<string> names = null;
            if (sender == tsmImportImagesfile)
            {
                var form = new OpenFileDialog();
                form.Filter = "图片文件(*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png";
                form.Multiselect = true;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    imagepaths = form.FileNames.ToList();
                    if (imagepaths != null && imagepaths.Count > 0)
                    {
                        names = new List<string>();
                        foreach (var item in imagepaths)
                        {
                            // Takes the text after the last backslash and before the last dot. For
                            // example, C:\a\cat.png gives "cat".
                            string name = item.Substring(item.LastIndexOf('\\') + 1);
                            name = name.Substring(0, name.LastIndexOf('.'));
                            names.Add(name);
                        }
                    }
                }
            }
            else if(sender == tsmImportImagesfold)
            {
                var form = new FolderBrowserDialog();
                form.Description = "请选择文件夹";
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string dictPath = form.SelectedPath;

                    imagepaths = Directory.GetFiles(dictPath).ToList();
                    // Keeps files whose path contains ".jpg", ".png", ".bmp" or ".jpeg". The match
                    // is case-sensitive, so ".JPG" or ".gif" files are left out.
                    imagepaths = imagepaths.Where(d => d.Contains(".jpg") || d.Contains(".png") || d.Contains(".bmp") || d.Contains(".jpeg")).ToList();
                    if (imagepaths != null && imagepaths.Count > 0)
                    {
                        names = new List<string>();
                        foreach (var item in imagepaths)
                        {
                            // Each image found in the folder is labelled with the folder's last
                            // path segment. For example, every file in D:\pics\fruit gets "fruit".
                            string name = dictPath.Substring(dictPath.LastIndexOf('\\') + 1);
                            names.Add(name);
                        }
                    }
                }
            }
            else
            {
                frmNameData frm = new frmNameData(NameFilePath, ImageFilePath);
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    NameFilePath = frm.NameFilePath;
                    ImageFilePath = frm.ImageFilePath;
                    imagepaths = new List<string>();
                    names = new List<string>();
                    // Every image is paired with every name. With ProOrder 1 the images form the
                    // outer loop; otherwise the names do. The 100 limit is checked only before
                    // each outer item, so the total can pass it. For example, 3 images and 60
                    // names stop after 2 images, with 120 pairs.
                    if (frm.ProOrder == 1)
                    {
                        foreach (var path in frm.ImagePaths)
                        {
                            if (imagepaths.Count >= 100)
                            {
                                break;
                            }
                            foreach (var name in frm.Names)
                            {
                                imagepaths.Add(path);
                                names.Add(name);
                            }
                        }
                    }
                    else
                    {
                        foreach (var name in frm.Names)
                        {
                            if (imagepaths.Count >= 100)
                            {
                                break;
                            }
                            foreach (var path in frm.ImagePaths)
                            {
                                imagepaths.Add(path);
                                names.Add(name);
                            }
                        }
                    }
                    // Sets the document's Model to 1, but only for the name and image pairing
                    // source.
                    CurrentActivatedPaintDocument.Model = 1;
                }
            }
            if (imagepaths != null && names != null)
            {
                try
                {
                    PaintDocument document = CurrentActivatedPaintDocument;
                    int i = 0;
                    var drawObjects = new List<DrawObject>();
                    // All existing sub-pages are removed first. DrawObject events are suppressed
                    // during the bulk add, and the finally block turns them back on.
                    document.DeleteAllSubPages();
                    DrawObject.IgnoreEvent = true;
                    for (int k = 0; k < imagepaths.Count(); k++)
                    {
                        // i and k both start at 0 and step together, so page k is selected while
                        // it exists and is created otherwise.
                        if (i < document.ProjectVO.Pages.Count)
                        {
                            document.SelectTabPage(document.ProjectVO.Pages[k]);
                        }
                        else
                        {
                            document.CreateNewSubPage();
                            foreach (DrawObject drawObject in drawObjects)
                            {
                                drawArea.AddNewObject(drawObject, false, true);
                            }
                        }
                        i++;
                        // The image is copied into a new Bitmap and the loaded Image is disposed
                        // at once. Image.FromFile keeps its file locked until disposed.
                        Image image = Image.FromFile(imagepaths[k]);
                        Bitmap bmp = new Bitmap(image);
                        image.Dispose();
                        DrawImage timageO = null;
                        // An image shorter than the paper keeps its own size and is centred
                        // vertically at the left edge. For example, a paper height of 800 and an
                        // image height of 500 give an offset of 150.
                        if (bmp.Height < drawArea.PageBackground.PaperAvailableBounds.Height)
                        {
                            Bitmap bmp2 = DrawImage.GetThumbnail(bmp, bmp.Height, bmp.Width);
                            int height = (drawArea.PageBackground.PaperAvailableBounds.Height - bmp2.Height) / 2;
                            timageO = new DrawImage(bmp2, new Rectangle(drawArea.PageBackground.PaperAvailableBounds.X, drawArea.PageBackground.PaperAvailableBounds.Y + height, bmp2.Width, bmp2.Height));
                        }
                        else
                        {
                            // Otherwise the paper height is passed as both GetThumbnail arguments,
                            // and the image is drawn into the whole available area.
                            Bitmap bmp2 = DrawImage.GetThumbnail(bmp, drawArea.PageBackground.PaperAvailableBounds.Height, drawArea.PageBackground.PaperAvailableBounds.Height);
                            timageO = new DrawImage(bmp2, drawArea.PageBackground.PaperAvailableBounds);
                        }
                        timageO.IsCustomeSymbol = false;
                        drawArea.AddNewObject(timageO, false, true);
                        // The name box starts at the right edge of the image and takes the rest of
                        // the paper width at full height. For example, a paper width of 1000 and
                        // an image width of 400 give a box 600 wide.
                        DrawText tTextO = drawArea.AddNewDrawText(new Rectangle(drawArea.PaperAvailableBounds.Location.X + (int)timageO.Bounds.Width,
                            drawArea.PaperAvailableBounds.Location.Y, (int)(drawArea.PaperAvailableBounds.Width - timageO.Bounds.Width), drawArea.PaperAvailableBounds.Height), "", "", false);
                        tTextO.FontFormat.HorizontalAlignment = Vellevia.LibCore.HorizontalAlignment.Left;
                        tTextO.FontFormat.VerticalAlignment = VerticalAlignment.Middle;
                        tTextO.InitText(names[k]);
                        tTextO.BuildCharacterAttributes();
                        tTextO.ApplyChanged();
                        // Each page is centred on the paper, its background rebuilt and then
                        // repainted before the next image is loaded.
                        drawArea.CommandPaperAlginMiddle();
                        drawArea.BuildPageBackground();
                        drawArea.Invalidate();
                        bmp.Dispose();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    DrawObject.IgnoreEvent = false;
                }


            }
        }
    }
}
