/*
 * Lets the user pick an Excel workbook whose first sheet holds a header row and then one person
 * per row, and turns it into three public lists that a caller reads after the dialog returns OK:
 * Names, PrintCopys and Images, where entry i of each describes data row i. Choosing a file runs
 * InitNameFile. It reads cell text through ExcelDataReader and collects row pictures with NPOI for
 * .xls or EPPlus for .xlsx and .xlsm, then fills the grid from the lists. Closing with OK is
 * refused while Names is empty. ExcelToImageX and ExcelToImage are further picture readers, one
 * using NPOI's XSSF model and one using Excel automation and the clipboard.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Drawing;
using System.Collections.Generic;
using Excel = Microsoft.Office.Interop.Excel;
using ExcelDataReader;
using Vellevia.LibCore;
using VelnoTix.Utils;
using System.Reflection;
using OfficeOpenXml;
using System.Linq;
using OfficeOpenXml.Drawing;

namespace VelnoTix.DialogForms
{
    public partial class frmNameDataSnap : Form
    {
        /// <summary>
        /// 姓名文件地址
        /// </summary>
        public string NameFilePath { get; set; }
        /// <summary>
        /// 图片
        /// </summary>
        public List<Image> Images { get; set; } = new List<Image>();
        /// <summary>
        /// 名字
        /// </summary>
        public List<string> Names { get; set; } = new List<string>();

        /// <summary>
        /// 打印份数
        /// </summary>
        public List<int> PrintCopys { get; set; } = new List<int>();

        public frmNameDataSnap()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Applies the default language to the form, then passes the controls and the form's
        /// private instance fields found by reflection to ControlDpiHelper. Those fields include
        /// the designer's control and column fields.
        /// </summary>
        private void frmNameDataForm_Load(object sender, EventArgs e)
        {
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string newFontName);
            ControlDpiHelper dpiHelper = new ControlDpiHelper(this.Controls, this.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic));
            dpiHelper.EditControl();
        }
        /// <summary>
        /// 选择文件
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            // The title and the word in the filter go through MultiLanguage, but the pattern stays
            // fixed to .xls, .xlsx and .xlsm, the three extensions InitNameFile handles.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Title = MultiLanguage.GetContorlText("请选择Excel");
            fileDialog.Filter = "Excel" + MultiLanguage.GetContorlText("文件") + "(*.xls;*.xlsx;*.xlsm)|*.xls;*.xlsx;*.xlsm";
            // Only an OK result replaces NameFilePath and reloads; cancelling keeps the earlier
            // file and its lists as they were.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                this.NameFilePath = fileDialog.FileName.Trim();
                this.InitNameFile();
            }
        }

        /// <summary>
        /// Runs for every close but checks only an OK close: with no names loaded it shows a
        /// message and cancels the close. Because btnOK carries DialogResult.OK and is the
        /// AcceptButton, both the button and Enter pass through this check.
        /// </summary>
        private void frmNameDataForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (this.Names.Count == 0)
                {
                    MessageBox.Show("无姓名数据");
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// 初始化文件
        /// </summary>
        private void InitNameFile()
        {
            // An empty path leaves the lists and grid untouched. The three lists are cleared
            // before reading so each file starts from nothing; ExcelToImages depends on this,
            // since it only appends.
            if (!string.IsNullOrEmpty(this.NameFilePath))
            {
                this.Names.Clear();
                this.PrintCopys.Clear();
                //头像数据
                this.Images.Clear();
                string fp = NameFilePath;
                this.txtNameFile.Text = fp;
                // FileShare.ReadWrite lets the file be read while another process still has it
                // open for writing.
                FileStream fs = File.Open(fp, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                IExcelDataReader excelDataReader = null;
                string pathextension = Path.GetExtension(fp).ToLowerInvariant();
                // Cell text comes from ExcelDataReader on this stream, while pictures are read
                // separately from the path: the binary .xls format goes to ExcelToImageH and the
                // Open XML formats go to ExcelToImages.
                switch (pathextension)
                {
                    case ".xls":
                        excelDataReader = ExcelReaderFactory.CreateBinaryReader(fs);
                        ExcelToImageH(NameFilePath);
                        break;
                    case ".xlsm":
                    case ".xlsx":
                        excelDataReader = ExcelReaderFactory.CreateOpenXmlReader(fs);
                        ExcelToImages(NameFilePath);
                        break;
                    default:
                        break;
                }

                // AsDataSet is called without configuration, so the header row arrives as table
                // row 0 and data starts at row 1.
                DataSet result = excelDataReader.AsDataSet();
                this.dgpicnamecopy.Rows.Clear();
                this.dgpicnamecopy.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
                if (result.Tables.Count > 0)
                {
                    //总行数
                    int totalRowNum = result.Tables[0].Rows.Count - 1;
                    //总列数
                    int columnNum = result.Tables[0].Columns.Count;
                    // totalRowNum counts data rows, and data row i is table row i + 1. For
                    // example, a header plus three people gives totalRowNum 3 and i from 0 to 2.
                    // An empty sheet gives -1 and the loop does not run.
                    for (int i = 0; i < totalRowNum; i++)
                    {
                        bool hascopy = false;
                        int copies = 1;
                        // The first data row decides this for every row: if table row 1's last
                        // cell parses as an integer, the last column is treated as copies for the
                        // whole sheet and left out of the name.
                        if (int.TryParse(result.Tables[0].Rows[1][columnNum - 1].ToString(), out copies))
                        {
                            hascopy = true;
                        }
                        object[] names = result.Tables[0].Rows[i + 1].ItemArray;
                        string strname = string.Empty;
                        // Column 0 is skipped as the picture column, and the other non-empty cells
                        // are joined with line breaks. With cells [picture, "Li", "Class 2", "3"]
                        // and copies detected, y runs 1 to 2 and strname becomes "Li\nClass 2\n".
                        for (int y = 1; y < (hascopy == true ? columnNum - 1 : columnNum); y++)
                        {
                            if (names[y] != null && !string.IsNullOrEmpty(names[y].ToString()))
                            {
                                strname += names[y]?.ToString();
                                strname += "\n";
                            }
                        }
                        // Drops the trailing line break, so the example becomes "Li\nClass 2". A
                        // row with no text yields an empty name, which is still added.
                        if (strname.Length > 0 && strname.Substring(strname.Length - 1, 1).Equals("\n"))
                        {
                            strname = strname.Substring(0, strname.Length - 1);
                        }
                        this.Names.Add(strname);
                        // A row whose last cell does not parse, or any row of a sheet without a
                        // copies column, gets 1 copy. Both lists grow on each pass, so PrintCopys
                        // always has one entry per name.
                        if (hascopy && int.TryParse(names[columnNum - 1].ToString(), out copies))
                        {
                            this.PrintCopys.Add(copies);
                        }
                        else
                        {
                            this.PrintCopys.Add(1);
                        }
                        int index = this.dgpicnamecopy.Rows.Add();
                        // Images can be shorter than the rows, for example when picture reading
                        // stopped early, so a missing picture shows as an empty cell instead of
                        // throwing.
                        this.dgpicnamecopy.Rows[index].Cells[0].Value = Images.Count > i ? Images[i] : null;
                        this.dgpicnamecopy.Rows[index].Cells[1].Value = Names[i];
                        this.dgpicnamecopy.Rows[index].Cells[2].Value = PrintCopys[i].ToString();
                    }
                }
                // Lets pending window messages, such as the refilled grid's repaint, be handled
                // right away.
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Excel表头像转换图片列表
        /// </summary>
        /// <param name="filepath">文件地址</param>
        private bool ExcelToImageX(string filepath)
        {
            // Works like ExcelToImageH but uses NPOI's XSSF model for Open XML workbooks. It
            // clears Images, returns false on any exception and keeps the pictures read so far,
            // and otherwise returns true.
            try
            {
                this.Images.Clear();
                using (FileStream fs = File.OpenRead(filepath))
                {
                    XSSFWorkbook wk = new XSSFWorkbook(fs);//2007及以上版本Excel
                    // One entry per data row of the first sheet (row 0 is the header): the picture
                    // anchored on that row, or null.
                    XSSFSheet sheet = (XSSFSheet)wk.GetSheetAt(0);
                    List<XSSFShape> shapes = sheet.GetDrawingPatriarch()?.GetShapes() ?? new List<XSSFShape>();
                    // LastRowNum is the zero-based index of the last row. A header plus three data
                    // rows gives Range(1, 3), which is rows 1 to 3 and three entries. Only a
                    // picture whose top-left anchor lies on the row counts, and the first one
                    // found wins.
                    List<XSSFPictureData> pictures = Enumerable.Range(1, sheet.LastRowNum).Select(row => shapes.OfType<XSSFPicture>().FirstOrDefault(p => p.ClientAnchor.Row1 == row)?.PictureData as XSSFPictureData).ToList();
                    foreach (XSSFPictureData pic in pictures)
                    {
                        //从图片流（MemoryStream）创建Image对象
                        string imagetype = pic?.SuggestFileExtension() ?? "";
                        // jpg, png, jpeg, bmp and gif all decode the same way. Any other
                        // extension, or a row with no picture, adds null so the list stays aligned
                        // with the rows. The MemoryStream stays open because an Image from
                        // Image.FromStream needs its stream while it is used.
                        if (imagetype.Equals("jpg"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("png"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("jpeg"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("bmp"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("gif"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else
                        {
                            Images.Add(null);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Collects one entry per data row of the .xls workbook's first sheet: the row's picture when
        /// it is jpg, png, jpeg, bmp or gif, else null. Any failure returns false, leaving the images
        /// read so far in Images.
        /// </summary>
        private bool ExcelToImageH(string filepath)
        {
            try
            {
                this.Images.Clear();
                using (FileStream fs = File.OpenRead(filepath))
                {
                    HSSFWorkbook wk = new HSSFWorkbook(fs);//2003版本
                    // One entry per data row of the first sheet (row 0 is the header): the picture
                    // anchored on that row, or null.
                    HSSFSheet sheet = (HSSFSheet)wk.GetSheetAt(0);
                    // patriarch is null when the sheet has no drawings; the null-conditional chain
                    // then yields null for each row, so Images still gets one entry per data row.
                    HSSFPatriarch patriarch = sheet.DrawingPatriarch as HSSFPatriarch;
                    List<HSSFPictureData> pictures = Enumerable.Range(1, sheet.LastRowNum).Select(row => patriarch?.Children.OfType<HSSFPicture>().FirstOrDefault(p => p.ClientAnchor.Row1 == row)?.PictureData as HSSFPictureData).ToList();
                    foreach (HSSFPictureData pic in pictures)
                    {
                        //从图片流（MemoryStream）创建Image对象
                        string imagetype = pic?.SuggestFileExtension() ?? "";
                        if (imagetype.Equals("jpg"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("png"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("jpeg"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("bmp"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else if (imagetype.Equals("gif"))
                        {
                            Images.Add(Image.FromStream(new MemoryStream(pic.Data)));
                        }
                        else
                        {
                            Images.Add(null);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Excel表头像转换图片列表
        /// </summary>
        /// <param name="filepath">文件地址</param>
        private bool ExcelToImage(string filepath)
        {
            // Starts a hidden Excel instance and opens a new workbook based on the file. For each
            // used row from 2 on, it copies cell A to the clipboard as a bitmap and appends that
            // bitmap to Images without clearing the list first. A row that leaves no bitmap adds
            // nothing, so entries can drift from their rows. Exceptions are swallowed and the
            // method returns true in every case; Quit runs in finally, also after a failure.
            Excel.Application xlApp = new Excel.Application();
            try
            {
                Excel.Workbook wb = xlApp.Workbooks.Add(filepath);
                xlApp.UserControl = true;
                xlApp.Visible = false;
                Excel.Worksheet ws = wb.Worksheets[1] as Excel.Worksheet;
                for (int i = 2; i <= ws.UsedRange.Rows.Count; i++)
                {
                    //清除剪贴板
                    Clipboard.Clear();
                    // The clipboard was just cleared, so any bitmap found after CopyPicture comes
                    // from this cell rather than an earlier row.
                    Excel.Range rng = ws.Cells[i, 1] as Excel.Range;
                    rng.CopyPicture(Excel.XlPictureAppearance.xlScreen, Excel.XlCopyPictureFormat.xlBitmap);
                    IDataObject pyclipboard = Clipboard.GetDataObject();
                    if (pyclipboard.GetDataPresent(DataFormats.Bitmap))
                    {
                        this.Images.Add(Clipboard.GetImage());
                    }
                }
                // Close(false) discards the workbook without saving.
                wb.Close(false);
            }
            catch (Exception)
            {
            }
            finally
            {
                xlApp.Quit();
            }
            return true;
        }

        public void ExcelToImages(string filepath)
        {
            // Appends without clearing Images, so callers clear it first, as InitNameFile does.
            var fileInfo = new FileInfo(filepath);
            // EPPlus 4.5 (the served, freely licensed line) has no LicenseContext to set.
            using (ExcelPackage package = new ExcelPackage(fileInfo))
            {
                ExcelWorkbook workBook = package.Workbook;
                ExcelWorksheet workSheet = workBook.Worksheets.First();
                // Last used row of the first worksheet; each data row adds one entry, in row order,
                // so Images[k] belongs to the k-th data row as the names do.
                int rowcount = workSheet.Dimension.End.Row;
                for (int i = 2; i <= rowcount; i++)
                {
                    // Drawing anchors are zero-based while i is one-based, so sheet row 2 (the
                    // first row after the header) is anchor row 1. Only the first drawing on a row
                    // is used; a row without an ExcelPicture adds null.
                    if (workSheet.Drawings.Where(o => o.From.Row == i - 1).FirstOrDefault() is ExcelPicture excelPicture)
                    {
                        // new Bitmap copies the picture into a separate image that Images holds
                        // after the package is disposed at the end of the using block.
                        this.Images.Add(new Bitmap(excelPicture.Image));
                    }
                    else
                    {
                        this.Images.Add(null);
                    }
                }
            }
        }
        /// <summary>
        /// Left empty: the designer gives btnOK a DialogResult of OK, which closes the form, and
        /// frmNameDataForm_FormClosing performs the check.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
        }
    }
}
