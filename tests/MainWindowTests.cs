/*
 * These tests drive the real main window of the label program. An xUnit collection fixture creates
 * one `MainForm` on the shipped start template and shares it across every test class in the
 * "MainWindow" collection. `OpenCopy` gives a test its own temporary copy of that template and
 * clears the current document's modified flag first, so opening does not stop at a save prompt.
 * `Reflect` reads private fields through the class hierarchy and invokes private handlers by name,
 * so tests can press menu items, call dialog handlers and inspect controls. A test that closes or
 * breaks the current document reopens a copy in `finally`, so later tests find a document open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using VelnoTix;
using VelnoTix.DialogForms;
using VelnoTix.Materials;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    /// <summary>The program has one main window a process; the tests share it.</summary>
    public class MainWindowFixture
    {
        public static readonly string StartTemplate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates", "System", "TP", "default.sef");
        /// <summary>
        /// `Application.DoEvents` below lets the shown window process its pending messages before
        /// any test uses it.
        /// </summary>
        public readonly MainForm Form;

        public MainWindowFixture()
        {
            // The start template that the program ships, given as the file to open (Program.Main's args[0]).
            Form = new MainForm(StartTemplate, true);
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>Opens a fresh copy of the start template (an open file would be reused), as File > Open does.</summary>
        public VelnoTix.PaintDocument OpenCopy(out string file)
        {
            // A GUID gives each copy a unique name, so no earlier copy is reused.
            file = Path.Combine(Path.GetTempPath(), "label-" + Guid.NewGuid().ToString("N") + ".sef");
            File.Copy(StartTemplate, file);
            // The program keeps one document: opening another asks to save an edited one first. A test's edits are dropped.
            if (Form.CurrentActivatedPaintDocument != null) Form.CurrentActivatedPaintDocument.ModifyFlag = false;
            ProjectLauncher.LaunchOpen(file);
            return Form.CurrentActivatedPaintDocument;
        }

        /// <summary>
        /// `All` flattens every menu level, so a name from any submenu can be found. `Single`
        /// throws when no item or more than one item has the name.
        /// </summary>
        public ToolStripItem MenuItem(string name) => All(Form.MainMenuStrip.Items).Single(i => i.Name == name);

        static System.Collections.Generic.IEnumerable<ToolStripItem> All(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? All(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
    }

    /// <summary>Reaches the windows' own fields and handlers, as the tests drive them.</summary>
    public static class Reflect
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A field of the object's class or of one of its base classes.</summary>
        public static T Field<T>(object o, string name)
        {
            // The loop climbs the hierarchy because `GetField` with these flags does not return
            // private fields declared on base classes.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, Any);
                // The first class that declares the name wins. The cast to `T` throws if the value
                // has another type.
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Field(object o, string name) => Field<object>(o, name);

        /// <summary>
        /// The method is found by name alone using the runtime type, so the name must identify a
        /// single method.
        /// </summary>
        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
    }

    /// <summary>Every test class that drives the main window joins this collection, so they share the one window.</summary>
    [CollectionDefinition("MainWindow")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture> { }

    [Collection("MainWindow")]
    public class MainWindowTests
    {
        readonly MainWindowFixture main;

        public MainWindowTests(MainWindowFixture main) => this.main = main;

        [Fact]
        public void MainFormComesUpWithMenusAndTheLabelCanvas()
        {
            // Only items with `Available` set are listed, in menu order, so hidden menus are
            // ignored.
            string[] menus = main.Form.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
            Assert.Equal(new[] { "文件", "编辑", "视图", "插入", "布局", "表格", "窗口", "工具", "帮助" }, menus);
            var document = main.Form.CurrentActivatedPaintDocument;
            Assert.NotNull(document);
            // A positive available paper width shows the canvas has a page background laid out,
            // not only a document object.
            Assert.True(document.DrawArea.PageBackground.PaperAvailableBounds.Width > 0);
        }

        [Fact]
        public void SavedLabelOpensAgainWithItsText()
        {
            var document = main.OpenCopy(out string file);
            var text = new DrawText();
            text.InitText("Hello label");
            document.DrawArea.AddNewObject(text);
            // Saving through the menu item takes the same path as the user, and a successful save
            // clears `ModifyFlag`.
            main.MenuItem("tsmSave").PerformClick();
            Assert.False(document.ModifyFlag);
            document.Close();
            // `DoEvents` lets the close finish before the same file is opened again.
            Application.DoEvents();

            ProjectLauncher.LaunchOpen(file);
            var texts = main.Form.CurrentActivatedPaintDocument.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawText>();
            Assert.Contains(texts, t => t.Text.TrimEnd((char)0) == "Hello label");
            File.Delete(file);
        }

        /// <summary>A saved SP label opened with no printer detected, as at the start, keeps its series; on an MP label it becomes MP.</summary>
        [Fact]
        public void SavedLabelOpensWithItsOwnSeriesWhenNoneIsDetected()
        {
            MaterialCatalogueTests.NewLabel(PrinterSeries.SP);
            var document = main.Form.CurrentActivatedPaintDocument;
            foreach (var s in new[] { "one", "two" }) { var text = new DrawText(); text.InitText(s); document.DrawArea.AddNewObject(text); }
            document.CurrentOpenedFileName = Path.Combine(Path.GetTempPath(), "sp-" + Guid.NewGuid().ToString("N") + ".sef");
            string file = document.CurrentOpenedFileName;
            main.MenuItem("tsmSave").PerformClick();
            // The detected printer series is a field of the shared form, so it is saved here and
            // restored in `finally` for the other tests.
            var series = main.Form._currentPrinter;
            try
            {
                foreach (var detected in new[] { PrinterSeries.Unkown, PrinterSeries.MP })
                {
                    main.Form.CurrentActivatedPaintDocument.Close();
                    Application.DoEvents();
                    main.Form._currentPrinter = detected;
                    ProjectLauncher.LaunchOpen(file);
                    var area = main.Form.CurrentActivatedPaintDocument.DrawArea;
                    // With no printer detected, the file's own SP series is kept; with an MP
                    // printer detected, the label opens as MP.
                    Assert.Equal(detected == PrinterSeries.MP ? detected : PrinterSeries.SP, area.PrinterSerie.PrinterSerie);
                    // The tape size of 40 × 30 must come through either way, along with both
                    // texts, compared after sorting.
                    Assert.Equal(new[] { 40f, 30f }, new[] { area.PageBackground.Model.TapeLength, area.PageBackground.Model.TapeWidth });
                    Assert.Equal(new[] { "one", "two" }, area.ActiveLayer.Graphics.Items.OfType<DrawText>().Select(t => t.Text.TrimEnd((char)0)).OrderBy(t => t));
                }
            }
            finally { main.Form._currentPrinter = series; File.Delete(file); }
        }

        /// <summary>A label file that cannot be read, or whose one item is of no known kind, is told and leaves no hidden half-made label current; so is a page switch to such a page, which still completes.</summary>
        [Fact]
        public void LabelFileThatFailsToOpenIsToldAndLeavesNoHiddenLabel()
        {
            var project = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates", "System", "Industry", "shelf-label.sef")));
            // A deep clone of the untouched first page is kept for the later part of the test,
            // before that page is changed in place.
            var good = project["Pages"][0].DeepClone();
            var item = project["Pages"][0]["Items"][1];
            // Only the type name inside the second item's JSON is changed, so the file still
            // parses but one item names no known class.
            item["Json"] = ((string)item["Json"]).Replace("DrawObjects.DrawText,", "DrawObjects.NoSuchItem,");
            string file = Path.Combine(Path.GetTempPath(), "broken-" + Guid.NewGuid().ToString("N") + ".sef");
            try
            {
                // Opened as a label, chosen as a template in the New dialog, and from File > recent files.
                var opens = new Action[] { () => ProjectLauncher.LaunchOpen(file), () => ProjectLauncher.LaunchNew(new PrinterSerieVO { PrinterSerie = main.Form._currentPrinter },
                    new LabelKindVO { KindName = "DIY" }, new Vellevia.LibCore.DrawObjects.PageBackgrounds.PageModelData { TemplateFilePath = file }, false, ""),
                    () => Call(main.Form, "RecentlyUsedFileItem_Click", new ToolStripMenuItem { Tag = file }, EventArgs.Empty) };
                // Two broken contents are tried: text that is not JSON at all, and the project
                // with the unknown item. Each is opened through three paths, six cases in all.
                foreach (string text in new[] { "{ \"PageModel\": not a label", project.ToString() })
                foreach (var open in opens)
                {
                    main.OpenCopy(out _);
                    File.WriteAllText(file, text);
                    Assert.NotNull(ServiceStandInTests.MessageBoxOf(open, DialogResult.OK));
                    var current = main.Form.CurrentActivatedPaintDocument;
                    // Each case must end with no current document or a visible one, never a hidden
                    // document left current.
                    Assert.True(current == null || current.Visible);
                }
                ((Newtonsoft.Json.Linq.JArray)project["Pages"]).Insert(0, good);
                // With the intact page inserted first, the file opens on a good page with no
                // message, and the broken page becomes index 1.
                File.WriteAllText(file, project.ToString());
                Assert.Null(ServiceStandInTests.MessageBoxOf(() => ProjectLauncher.LaunchOpen(file), DialogResult.OK));
                var document = main.Form.CurrentActivatedPaintDocument;
                // Switching the tab to the broken page must report a message, yet
                // `OpenedPageIndex` still moves to 1.
                Assert.NotNull(ServiceStandInTests.MessageBoxOf(() => Field<TabControl>(document, "tabSubPages").SelectedIndex = 1, DialogResult.OK));
                Assert.Equal(1, document.ProjectVO.OpenedPageIndex);
            }
            finally { File.Delete(file); main.OpenCopy(out _); }
        }

        /// <summary>With every label closed, the mode menu's professional and picture-only items leave the window running.</summary>
        [Fact]
        public void ModeItemsWithNoLabelOpenDoNothing()
        {
            // Closing the freshly opened copy leaves the window with no document, which the next
            // assertion confirms.
            main.OpenCopy(out _).Close();
            Application.DoEvents();
            Assert.Null(main.Form.CurrentActivatedPaintDocument);
            try
            {
                main.MenuItem("tsbmodenamebitmap").PerformClick();
                main.MenuItem("tsbmodeprofessional").PerformClick();
                Assert.True(main.Form.Visible);
            }
            finally { main.OpenCopy(out _); }
        }

        [Fact]
        public void PrintImageOfTheLabelCarriesItsText()
        {
            var document = main.OpenCopy(out _);
            var text = new DrawText();
            text.InitText("PRINT ME");
            document.DrawArea.AddNewObject(text);
            // The current page is written into `ProjectVO` before the preview is built from it;
            // the preview reads that object, not the canvas.
            document.BuildCurrentPageVO();
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                var images = preview.BuildPrintImageList(out bool ok);
                Assert.True(ok);
                var label = (System.Drawing.Bitmap)images.Single();
                bool dark = false;
                // Both loops stop at the first pixel darker than half brightness, so the whole
                // image is scanned only when nothing dark is found.
                for (int x = 0; x < label.Width && !dark; x++)
                    for (int y = 0; y < label.Height && !dark; y++)
                        dark = label.GetPixel(x, y).GetBrightness() < 0.5f;
                Assert.True(dark);
            }
        }
        [Fact]
        public void DatabaseRowMergedAsTextShowsItsValueAndFindTakesItsText()
        {
            main.OpenCopy(out _);
            var table = new DataTable("Goods");
            table.Columns.Add("Name");
            table.Columns.Add("Code");
            // The header names also appear as row 0, so the data rows are rows 1 and 2.
            table.Rows.Add("Name", "Code");
            table.Rows.Add("Gear", "G-207");
            table.Rows.Add("Spring (B)", "S-318");
            var database = main.Form.m_databaseWindow;
            Call(database, "SetData", table, true);
            // Row 2 is ("Spring (B)", "S-318") and column 1 holds the code, which is why "S-318"
            // is expected on the canvas.
            Call(database, "MergeDataToLayoutByText", 2, new List<int> { 1 });
            var texts = main.Form.CurrentActivatedPaintDocument.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawText>();
            Assert.Contains(texts, t => t.Text.TrimEnd((char)0) == "S-318");
            // Find takes the text as written: an open bracket is no pattern error.
            Call(database, "FindDataForm_Find", database, new FindEventArgs { val = "(b", direction = 1 });
            Assert.Equal("Spring (B)", Field<DataGridView>(database, "dbView").CurrentCell.Value);
        }
        [Fact]
        public void NameDataTakesTheFolderImagesAndTheWorkbookByTheirExtensionInAnyCase()
        {
            // The folder name itself contains ".jpg", so matching on names rather than on file
            // extensions would also take the folder.
            string folder = Path.Combine(Path.GetTempPath(), "photos.jpg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // An upper-case extension has to be accepted, and notes.txt must be left out.
            File.WriteAllText(Path.Combine(folder, "A.JPG"), "");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            string names = Path.Combine(folder, "NAMES.XLSX");
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet("Names");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Name");
            sheet.CreateRow(1).CreateCell(0).SetCellValue("Ann");
            // NPOI writes a real .xlsx workbook with "Name" in the header cell and one data row.
            using (var stream = File.Create(names)) book.Write(stream);
            using (var dialog = new frmNameData(names, folder))
            {
                Call(dialog, "InitImageFile");
                Assert.Equal(new[] { "A.JPG" }, dialog.ImagePaths.Select(Path.GetFileName));
                Call(dialog, "InitNameFile");
                // The workbook's first header becomes the first column offered in the checked
                // list.
                Assert.Equal("Name", Field<CheckedListBox>(dialog, "chklstCol").Items[0]);
            }
            Directory.Delete(folder, true);
        }
        [Fact]
        public void SerialNumberSeriesPrintsOneLabelPerValue()
        {
            var document = main.OpenCopy(out _);
            var serial = new DrawSerialNumber(new System.Drawing.Point(20, 20), new System.Drawing.Size(120, 40))
            {
                SNStyle = SNStyle.SNStyle000_999, StartValue = "7", EndValue = "11", Interval = 2,
            };
            serial.BuildText();
            // From 7 to 11 in steps of 2 gives 7, 9 and 11, which is 3 values.
            Assert.Equal(3, serial.SNCount);
            document.DrawArea.AddNewObject(serial);
            document.BuildCurrentPageVO();
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                // One print image is expected per serial value, so the page yields 3 images.
                Assert.Equal(3, preview.BuildPrintImageList(out bool ok).Count);
                Assert.True(ok);
            }
        }
    }
}
