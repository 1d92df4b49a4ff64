/*
 * Checks that a DrawText takes its text from the sheet placed in ShareMemery.PrintExcel, and that
 * ImportDataForm loads a CSV file into SheetData. The first test sets that static sheet before
 * binding, and it stays set after the test.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.DialogForms;
using Xunit;

namespace Vellevia.Tests
{
    public class DataBindingTests
    {
        [Fact]
        public void TextBindsTheRowAndColumnOfTheImportedSheet()
        {
            var sheet = new DataTable();
            sheet.Columns.Add("Name");
            sheet.Columns.Add("Code");
            // Row 0 holds the column captions used as the prefix in the second binding.
            sheet.Rows.Add("名称", "编码");
            sheet.Rows.Add("Bolt", "B-001");
            sheet.Rows.Add("Nut", "N-002");
            ShareMemery.PrintExcel = new PrintExcelModel { ExcelData = sheet };

            var text = new DrawText();
            text.InitText("placeholder");
            text.DataGridViewColumnIndexList = new List<int> { 1 };
            text.DataGridViewRowIndex = 2;
            text.BindDbData(false);
            // Row 2 of column 1 gives N-002; the trailing NUL characters are trimmed before the
            // comparison.
            Assert.Equal("N-002", text.Text.TrimEnd((char)0));

            text.RowIndex = 1;
            // With true, RowIndex 1 is used: the caption 编码 from row 0 of column 1, a full-width
            // colon, then B-001 from row 1.
            text.BindDbData(true);
            Assert.Equal("编码：B-001", text.Text.TrimEnd((char)0));
        }
        [Fact]
        public void ImportFormReadsTheSheetOfTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(file, "Name,Code\nBolt,B-001\nNut,N-002\n");
            using (var form = new ImportDataForm())
            {
                form.OpenFile(file);
                // Three rows: the header line is read as a data row, so row 2, column 1 is N-002.
                Assert.Equal(3, form.SheetData.Rows.Count);
                Assert.Equal("N-002", form.SheetData.Rows[2][1].ToString());
            }
            File.Delete(file);
        }
    }
}
