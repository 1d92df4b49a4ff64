/*
 * Drives the main window through the shared MainWindowFixture to check how data reaches a label.
 * The data comes from text and Excel files bound in the Excel tab or the database window, from
 * pasted rows and imported tables, from per-row copies in print preview, from a name sheet's
 * photos and from captions for imported images. Tests write their data to temp files, reach
 * private members through the Reflect helpers Call and Field, and answer modal dialogs with Answer
 * timers that run inside the dialogs' own message loops. Results are read back from the active
 * layer's DrawText and DrawTable items or from the preview's output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using VelnoTix;
using VelnoTix.DialogForms;
using VelnoTix.Global;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    /// <summary>Data on the label: the Excel/TXT tab, the database window's paste and search, image captions.</summary>
    [Collection("MainWindow")]
    public class DataLabelTests
    {
        /// <summary>
        /// Shared main window; most tests open a fresh copy of a document through it before
        /// changing the label.
        /// </summary>
        readonly MainWindowFixture main;

        public DataLabelTests(MainWindowFixture main) => this.main = main;

        /// <summary>Answers the first shown window that isIt picks, from the modal loop that shows it; message boxes are closed so that a failing job cannot hold the test.</summary>
        static Timer Answer(Func<Form, bool> isIt, Action<Form> answer)
        {
            // A WinForms timer ticks on the UI thread even while a modal dialog's loop runs, which
            // is how the answer reaches a dialog the tested call is blocked on. The caller
            // disposes the returned timer with using, which stops it.
            var timer = new Timer { Interval = 50 };
            bool answered = false;
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // Only the first match is answered. BeginInvoke runs the answer after this
                    // tick returns, from the message loop showing that form.
                    if (f.GetType().Name == "MessageBoxForm") f.Close();
                    else if (!answered && isIt(f)) { answered = true; var shown = f; shown.BeginInvoke((Action)(() => answer(shown))); }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Yields every control under c, depth first, each before its own children.
        /// </summary>
        static IEnumerable<Control> Walk(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Walk(k)));

        IEnumerable<DrawText> Texts() => main.Form.CurrentActivatedPaintDocument.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawText>();

        /// <summary>What File > Import TXT does once the file is chosen: the Excel tab loads the file.</summary>
        ExcelForm ExcelTab(string file, bool firstIsTitle)
        {
            // Fills the globals with the file and its options as the import does, then runs the
            // tab's load handler directly. The data table and the save flag are cleared first, so
            // each test starts from an empty tab.
            GlobalParam.ConnectionString = file;
            GlobalParam.Category = DBCategory.EXCEL;
            GlobalParam.FirstIsTitle = firstIsTitle;
            ShareMemery.PrintExcel = new PrintExcelModel();
            // The import makes the tab anew where another window closed it (the bar code's Excel binding does).
            if (main.Form.m_excelForm.IsDisposed) main.Form.m_excelForm = new ExcelForm();
            var tab = main.Form.m_excelForm;
            tab.mainDataTable = null;
            tab.IsSaveExcel = false;
            tab.ExcelForm_Load(null, EventArgs.Empty);
            return tab;
        }

        [Fact]
        public void ExcelTabLaysTheTickedColumnOutAsTextOnePagePerRow()
        {
            var document = main.OpenCopy(out _);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "Apple,Red\nBanana,Yellow\n");
            var tab = ExcelTab(file, false);
            // Header column 2 ticks the colour field, as the asserted "Red" shows. With no title
            // row both lines are data, and the first row's value becomes the one text on the
            // label.
            Call(tab, "Dgv_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Field<Button>(tab, "btnImportText").PerformClick();

            Assert.Equal("Red", Texts().Single().Text.TrimEnd((char)0));
            document.BuildCurrentPageVO();
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                // Gives one printed page per data row, two in all. Each page becomes a string of
                // '1' for dark and '0' for light pixels, row by row, and the two strings must
                // differ because the rows carry different values.
                var pages = preview.BuildPrintImageList(out _).Cast<Bitmap>().ToList();
                Assert.Equal(2, pages.Count);
                Func<Bitmap, string> pixels = b => string.Concat(Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width).GetBrightness() < 0.5f ? '1' : '0'));
                Assert.NotEqual(pixels(pages[0]), pixels(pages[1]));
            }
            File.Delete(file);
        }

        [Fact]
        public void ExcelTabLeavesTheCopiesColumnOffTheLabel()
        {
            main.OpenCopy(out _);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // Written as UTF-8 so the Chinese copies header reads back as the column name the tab
            // matches.
            File.WriteAllText(file, "Name,打印份数\nApple,2\nBanana,1\n", System.Text.Encoding.UTF8);
            var tab = ExcelTab(file, true);
            // Both data columns ticked: the copies column ("打印份数") sets how often a row prints and is never label text.
            foreach (int column in new[] { 1, 2 })
                Call(tab, "Dgv_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Field<Button>(tab, "btnImportText").PerformClick();

            // Only the name column turns into label text. The first row is read as titles, so
            // Apple's row is the first data row.
            Assert.Equal("Apple", Texts().Single().Text.TrimEnd((char)0));
            File.Delete(file);
        }

        /// <summary>A label bound to a sheet whose Banana row has "x" for copies, built for print with per-row copies and range "*".</summary>
        void PreviewWithNonNumericCopiesCell(bool titleRow, Action<PrintPreviewForm> check)
        {
            var document = main.OpenCopy(out _);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // Banana's copies cell holds "x" between two numeric rows; column 1, the names, is the
            // one ticked for the label.
            File.WriteAllText(file, "Name,打印份数\nApple,2\nBanana,x\nCherry,1\n", System.Text.Encoding.UTF8);
            var tab = ExcelTab(file, titleRow);
            Call(tab, "Dgv_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(1, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
            Field<Button>(tab, "btnImportText").PerformClick();
            document.BuildCurrentPageVO();
            // CurrentSettings is static, so ExcelCopy and PageRange are saved here and restored in
            // finally. The temp file is deleted there too, whether or not check passes.
            bool copy = PrintSettingsForm.CurrentSettings.ExcelCopy;
            string range = PrintSettingsForm.CurrentSettings.PageRange;
            PrintSettingsForm.CurrentSettings.ExcelCopy = true;
            PrintSettingsForm.CurrentSettings.PageRange = "*";
            try
            {
                using (var preview = new PrintPreviewForm(document.ProjectVO))
                    check(preview);
            }
            finally
            {
                PrintSettingsForm.CurrentSettings.ExcelCopy = copy;
                PrintSettingsForm.CurrentSettings.PageRange = range;
                File.Delete(file);
            }
        }

        [Fact]
        public void NonNumericCopiesCellStopsTheAllPagesPrint() => PreviewWithNonNumericCopiesCell(true, preview =>
        {
            // Banana's copies cell is no number: the list is not valid, rather than Apple's pages alone.
            preview.BuildPrintImageList(out bool ok);
            Assert.False(ok);
            // So too the printer commands, and the sheet keeps its rows (no header row left in it).
            int rows = ShareMemery.PrintExcel.ExcelData.Rows.Count;
            // The row count taken before building the commands shows the build leaves the sheet as
            // it found it.
            preview.BuildPrintCmdList(out ok, out _);
            Assert.False(ok);
            Assert.Equal(rows, ShareMemery.PrintExcel.ExcelData.Rows.Count);
        });

        // Read without a title row, the sheet's first row names the copies column.
        [Fact]
        public void NonNumericCopiesCellGivesTheRfidPrintNoLabels() => PreviewWithNonNumericCopiesCell(false, preview =>
        {
            // Banana's copies cell is no number: no labels, rather than the rows before it alone.
            preview.BuildPrintRfidConfigList(out int labels);
            Assert.Equal(0, labels);
        });

        [Fact]
        public void DatabaseWindowPastesTheChosenRowsTwoColumnsAsText()
        {
            main.OpenCopy(out _);
            // Builds a workbook with NPOI: a title row and two data rows of two columns. GetRow ??
            // CreateRow makes each row once and reuses it for the second cell.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Goods");
            string[][] rows = { new[] { "Name", "Color" }, new[] { "Apple", "Red" }, new[] { "Banana", "Yellow" } };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < 2; c++) (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
            using (var stream = File.Create(file)) book.Write(stream);
            var database = main.Form.m_databaseWindow;
            // The last argument reads the first row as titles, so grid row 0 is Apple and row 1 is
            // Banana.
            database.DataBounding(DBCategory.Excel, file, "Goods", true);
            var grid = database.GetDataGridView();
            // Row chosen in the grid, then "paste as text" with both columns ticked.
            void PasteRow(int row)
            {
                // The current cell picks the row. The answer selects both columns in the merge
                // dialog's list and closes it with OK, after which DonePaste places the row on the
                // label.
                grid.CurrentCell = grid.Rows[row].Cells[1];
                using (Answer(f => f is MergeFieldForm, f =>
                {
                    var paste = (MergeFieldForm)f;
                    paste.lbDbColumns.SetSelected(0, true);
                    paste.lbDbColumns.SetSelected(1, true);
                    paste.DialogResult = DialogResult.OK;
                }))
                    Call(database, "DonePaste", 0);
            }

            PasteRow(1);
            // The two ticked values are joined with no separator, so Banana's row gives the text
            // "BananaYellow".
            Assert.Contains(Texts(), t => t.Text.TrimEnd((char)0) == "BananaYellow");
            // A second paste, with the first one's text on the label, still finds the window's table.
            PasteRow(0);
            Assert.Contains(Texts(), t => t.Text.TrimEnd((char)0) == "AppleRed");
            File.Delete(file);
        }

        /// <summary>File > Import Excel outside the Chinese UI, as a table with the title row and one column left unticked: each ticked header sits beside its value.</summary>
        [Fact]
        public void ImportedTableKeepsEachTickedHeaderBesideItsValue()
        {
            main.OpenCopy(out _);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Goods");
            string[][] rows = { new[] { "Name", "Color", "Size", "Price" }, new[] { "Apple", "Red", "S", "3" } };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < 4; c++) (sheet.GetRow(r) ?? sheet.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
            using (var stream = File.Create(file)) book.Write(stream);
            // The language and the file picker are saved first. The language goes back in finally,
            // even when the import throws.
            string language = MultiLanguage.DefaultLanguage;
            var picker = Field(main.Form, "openFileDialog1");
            try
            {
                MultiLanguage.DefaultLanguage = "English";
                // Two timers answer, in turn, the file dialog and the import options while
                // tsmImportExcel_Click waits on them. The file dialog gets the path typed and open
                // pressed; the import options get title row on, insert as table on and the second
                // header, Color, unticked.
                using (Answer(f => f.GetType().Name == "DialogForm", f =>
                {
                    Field<ComboBox>(picker, "fileNameComboBox").Text = file;
                    Field<Button>(picker, "openSaveButton").PerformClick();
                }))
                using (Answer(f => f is ImportDataForm, f =>
                {
                    Field<CheckBox>(f, "cbFirstRowAsTitle").Checked = true;
                    Field<CheckBox>(f, "cbInsertTable").Checked = true;
                    Field<ListView>(f, "lvHeaders").Items[1].Checked = false;
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.Form.tsmImportExcel_Click(null, EventArgs.Empty);
            }
            finally { MultiLanguage.DefaultLanguage = language; }

            var table = main.Form.CurrentActivatedPaintDocument.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawTable>().Single();
            // Read in key order, the cells pair each kept header with its value: Name with Apple,
            // Size with S and Price with 3. Color is absent.
            Assert.Equal(new[] { "Name", "Apple", "Size", "S", "Price", "3" },
                new[] { "0-0", "0-1", "1-0", "1-1", "2-0", "2-1" }.Select(k => table.Cells[k].DrawText.Text.TrimEnd((char)0)));
            File.Delete(file);
        }

        /// <summary>A workbook saved as GOODS.XLSX opens in the database window like one named .xlsx.</summary>
        [Fact]
        public void DatabaseWindowOpensAWorkbookWithAnUpperCaseExtension()
        {
            // The extension is upper case. The grid's row 1 must still hold Banana, since row 0 is
            // Apple under the Name title.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".XLSX");
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Goods");
            string[] names = { "Name", "Apple", "Banana" };
            for (int r = 0; r < names.Length; r++) sheet.CreateRow(r).CreateCell(0).SetCellValue(names[r]);
            using (var stream = File.Create(file)) book.Write(stream);
            var database = main.Form.m_databaseWindow;
            database.DataBounding(DBCategory.Excel, file, "Goods", true);
            Assert.Equal("Banana", database.GetDataGridView().Rows[1].Cells["Name"].Value);
            File.Delete(file);
        }

        /// <summary>A text file whose data line ends in a comma (one field more than the title line) still loads.</summary>
        [Fact]
        public void DatabaseWindowLoadsATextFileWithATrailingComma()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // Apple's line ends in a comma, one field more than the title line, and its Color must
            // still read Red.
            File.WriteAllText(file, "Name,Color\nApple,Red,\nBanana,Yellow\n");
            var database = main.Form.m_databaseWindow;
            database.DataBounding(DBCategory.File, file, null, true);
            Assert.Equal("Red", database.GetDataGridView().Rows[0].Cells["Color"].Value);
            File.Delete(file);
        }

        [Fact]
        public void DatabaseSearchDownFindsTheNextMatch()
        {
            var table = new System.Data.DataTable("Goods");
            table.Columns.Add("Name");
            foreach (var name in new[] { "Apple", "Banana", "Cherry" }) table.Rows.Add(name);
            var database = main.Form.m_databaseWindow;
            // SetData binds the table straight to the grid without a file. The current cell starts
            // on Banana, so searching down must land on Cherry.
            Call(database, "SetData", table, true);
            var grid = database.GetDataGridView();
            grid.CurrentCell = grid.Rows[1].Cells[grid.ColumnCount - 1];
            string found = null;

            using (Answer(f => f is FindDataForm, f =>
            {
                // The dialog's only text box takes the search text. Its one button with
                // DialogResult None, the one that does not close the dialog, runs the search. The
                // current cell is read before the dialog closes.
                Walk(f).OfType<TextBox>().Single().Text = "Cherry";
                Walk(f).OfType<Button>().Single(b => b.DialogResult == DialogResult.None).PerformClick();
                found = grid.CurrentCell.Value.ToString();
                f.Close();
            }))
                Call(database, "tsb_search_Click", null, EventArgs.Empty);

            Assert.Equal("Cherry", found);
        }

        /// <summary>The name-sticker sheet (.xlsx and .xls): a person without a photo leaves the photos of the rows below on their own rows.</summary>
        [Fact]
        public void NameSheetKeepsEachPhotoOnItsOwnRow()
        {
            // The same sheet is written as .xlsx and as .xls, with the names in column B under a
            // title row.
            foreach (var book in new NPOI.SS.UserModel.IWorkbook[] { new XSSFWorkbook(), new NPOI.HSSF.UserModel.HSSFWorkbook() })
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + (book is XSSFWorkbook ? ".xlsx" : ".xls"));
                var sheet = book.CreateSheet("Names");
                var drawing = sheet.CreateDrawingPatriarch();
                string[] names = { "Name", "Alice", "Bob", "Carol" };
                for (int r = 0; r < names.Length; r++) sheet.CreateRow(r).CreateCell(1).SetCellValue(names[r]);
                // Alice (row 1) has a red photo in column A, Bob none, Carol (row 3) a blue one.
                foreach (int row in new[] { 1, 3 })
                    using (var photo = new Bitmap(20, 20))
                    using (var png = new MemoryStream())
                    {
                        using (var g = Graphics.FromImage(photo)) g.Clear(row == 1 ? Color.Red : Color.Blue);
                        photo.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        var anchor = book.GetCreationHelper().CreateClientAnchor();
                        // Each photo is anchored from column A of its row to the start of the next
                        // row and column, so it covers just that person's cell.
                        anchor.Col1 = 0; anchor.Row1 = row; anchor.Col2 = 1; anchor.Row2 = row + 1;
                        drawing.CreatePicture(anchor, book.AddPicture(png.ToArray(), NPOI.SS.UserModel.PictureType.PNG));
                    }
                using (var stream = File.Create(file)) book.Write(stream);

                using (var form = new frmNameDataSnap { NameFilePath = file })
                {
                    Call(form, "InitNameFile");
                    Assert.Equal(new[] { "Alice", "Bob", "Carol" }, form.Names);
                    // Images must line up with Names: red for Alice, nothing for Bob and blue for
                    // Carol, read at the photo's middle pixel. A shorter list counts as null for
                    // the missing rows.
                    Assert.Equal(new int?[] { Color.Red.ToArgb(), null, Color.Blue.ToArgb() },
                        Enumerable.Range(0, 3).Select(i => i < form.Images.Count && form.Images[i] != null ? ((Bitmap)form.Images[i]).GetPixel(10, 10).ToArgb() : (int?)null));
                }
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportedImagesAreCaptionedWithTheirFolderName()
        {
            main.OpenCopy(out _);
            // A random suffix keeps the folder unique, and its name is the caption the import must
            // put on the label.
            string folder = Path.Combine(Path.GetTempPath(), "fruit-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            using (var image = new Bitmap(60, 40)) image.Save(Path.Combine(folder, "red.png"));

            // The folder dialog is recognised by its tree control. The answer sets the path
            // through the tree's parentDialog field and presses OK.
            using (Answer(f => Walk(f).Any(c => c.GetType().Name == "FolderBrowserTreeView"), f =>
            {
                var tree = Walk(f).First(c => c.GetType().Name == "FolderBrowserTreeView");
                Field<FolderBrowserDialog>(tree, "parentDialog").SelectedPath = folder;
                Walk(f).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            }))
                main.Form.tsmImportImages_Click(main.MenuItem("tsmImportImagesfold"), EventArgs.Empty);

            Assert.Contains(Texts(), t => t.Text.TrimEnd((char)0) == Path.GetFileName(folder));
            // Deletes the folder along with the saved image in it.
            Directory.Delete(folder, true);
        }
    }
}
