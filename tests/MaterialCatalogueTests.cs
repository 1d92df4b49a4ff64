/*
 * Drives the shared main window through the New-project dialog, saved templates, page settings,
 * DIY tape templates and .tpf export and import, checking what each step leaves in the dialog, on
 * disk or on the open label. ShowNewDialog, Kinds and Tiles open the dialog for one printer series
 * and read its kind menu and tile grid through the Reflect field helpers. NewLabel skips the
 * dialog and launches a kind's first page model directly. Dialogs that open modally during a menu
 * action are answered by WinForms timers, whose ticks still run inside the modal message loop. The
 * MainWindow collection makes these tests share the main window and run one at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;
using VelnoTix.Materials;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    /// <summary>The New-project dialog, templates, page settings and .tpf files, with the material catalogue that ships (Materials\materials.json).</summary>
    [Collection("MainWindow")]
    public class MaterialCatalogueTests
    {
        /// <summary>
        /// The fixture shared by the MainWindow xUnit collection; the menu-driven tests look up
        /// menu items by name through it.
        /// </summary>
        readonly MainWindowFixture main;

        public MaterialCatalogueTests(MainWindowFixture main) => this.main = main;

        /// <summary>
        /// Shows the New dialog without blocking, so the test can keep driving it. After the series
        /// is chosen, it pumps pending messages before the caller reads the kinds and tiles.
        /// </summary>
        static NewProjectForm ShowNewDialog(PrinterSeries series)
        {
            var dialog = new NewProjectForm();
            dialog.Show();
            var printers = (UiComboBox)Field(dialog, "_cbPrinters");
            // Selects the first printer entry whose tag carries the given series; First throws if
            // none does.
            printers.SelectedIndex = Enumerable.Range(0, printers.ItemCount)
                .First(i => ((PrinterSerieVO)((UiComboItem)printers.GetItem(i)).Tag).PrinterSerie == series);
            Application.DoEvents();
            return dialog;
        }

        /// <summary>
        /// Keeps only side-menu items tagged with a LabelKindVO, in menu order; items with any
        /// other tag are left out.
        /// </summary>
        static List<LabelKindVO> Kinds(NewProjectForm dialog) =>
            ((UiSideMenu)Field(dialog, "_kinds")).Items.Cast<UiSideMenuItem>().Select(i => i.Tag as LabelKindVO).Where(k => k != null).ToList();

        /// <summary>
        /// Flattens every section of the tile grid, section by section, into one list of tiles.
        /// </summary>
        static List<UiTileItem> Tiles(NewProjectForm dialog) =>
            ((IEnumerable)Field(Field(dialog, "_grid"), "_sections")).Cast<UiTileSection>().SelectMany(s => s.Items).ToList();

        /// <summary>
        /// Only the text objects on the active layer of the open label, in drawing order.
        /// </summary>
        static List<DrawText> Texts() =>
            MainForm().CurrentActivatedPaintDocument.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawText>().ToList();

        static VelnoTix.MainForm MainForm() => VelnoTix.MainForm.Instance;

        /// <summary>
        /// Opens a new label without the dialog. It picks the series' first label kind, or the
        /// first one named kindName, and launches that kind's first page model. First throws when
        /// no kind has the given name.
        /// </summary>
        internal static void NewLabel(PrinterSeries series, string kindName = null)
        {
            // The open label is marked unchanged before another is launched, as is done before
            // every launch in these tests.
            if (MainForm().CurrentActivatedPaintDocument != null) MainForm().CurrentActivatedPaintDocument.ModifyFlag = false;
            var kind = PrinterManager.GetLabelKinds(new PrinterSerieVO { PrinterSerie = series }, true).First(k => kindName == null || k.KindName == kindName);
            ProjectLauncher.LaunchNew(new PrinterSerieVO { PrinterSerie = series }, kind, kind.PageModels[0], false, "");
            Application.DoEvents();
        }

        [Fact]
        public void NewDialogListsTheCatalogueKindsAndItsIndustryTemplate()
        {
            using (var dialog = ShowNewDialog(PrinterSeries.MP))
            {
                // Assert.Equal on sequences checks order as well as content, so the catalogue's
                // kinds and tiles must come in exactly this order.
                Assert.Equal(new[] { "标签", "连续纸" }, Kinds(dialog).Select(k => k.KindName));
                Assert.Equal(new[] { "50x30", "50mm连续纸" }, Tiles(dialog).Select(t => t.Text));

                ((Button[])Field(dialog, "_btnNav"))[2].PerformClick();
                // After the third navigation button is clicked, the dialog lists the industry
                // templates: one kind holding one tile.
                Assert.Equal(new[] { "仓储物流" }, Kinds(dialog).Select(k => k.KindName));
                Assert.Equal(new[] { "货架标签" }, Tiles(dialog).Select(t => t.Text));
            }
        }

        /// <summary>The series whose jobs the program shows only on their own labels each have a label to choose; series I's,
        /// opened from the dialog, shows Insert > 线缆标签 when the Insert menu opens.</summary>
        [Fact]
        public void NewDialogOffersALabelForEachSeriesWithItsOwnJobs()
        {
            // Every series in the array must show exactly one kind and one tile. Only series I,
            // last in the array, goes on to open its tile, so the label open after the loop is
            // series I's.
            foreach (var series in new[] { PrinterSeries.KP, PrinterSeries.彩印, PrinterSeries.PT5, PrinterSeries.PT5W, PrinterSeries.PT210H,
                PrinterSeries.PT5C, PrinterSeries.FP_PE15, PrinterSeries.FP_2XXX, PrinterSeries.FP_M100RFID, PrinterSeries.I })
                using (var dialog = ShowNewDialog(series))
                {
                    Assert.Equal(new[] { "标签" }, Kinds(dialog).Select(k => k.KindName));
                    Assert.Single(Tiles(dialog));
                    if (series != PrinterSeries.I) continue;
                    ((UiTileGrid)Field(dialog, "_grid")).SelectItem(Tiles(dialog)[0], false);
                    if (MainForm().CurrentActivatedPaintDocument != null) MainForm().CurrentActivatedPaintDocument.ModifyFlag = false;
                    // The tile is confirmed and its pending launch run before the dialog is
                    // disposed at the end of the using block.
                    Call(dialog, "Confirm");
                    dialog.RunPendingLaunch();
                    Application.DoEvents();
                }
            var insert = (ToolStripMenuItem)main.MenuItem("menuItemInsert");
            insert.ShowDropDown();
            // ToolStripItem.Visible reports whether the item is actually shown, which needs its
            // drop-down open, so the menu is opened before the check and closed after it.
            Assert.True(main.MenuItem("tsmInsertCable").Visible);
            insert.HideDropDown();
        }

        [Fact]
        public void TerminalStripOfFourEightMillimetreCoresIsThirtyOneAndAHalfMillimetresLong()
        {
            // A series FP_2XXX label gives the cable port form a current document, whose DPI
            // scales the expected width.
            NewLabel(PrinterSeries.FP_2XXX);
            using (var form = new VelnoTix.DrawObjectPropertyForms.CablePortForm(null))
            {
                Field<ComboBox>(form, "cbOrientation").SelectedIndex = 0;   // 横向
                Field<TextBox>(form, "tbColumns").Text = "4";
                Call(form, "Ok_Click", null, EventArgs.Empty);
                form.DrawObject.CalBound();
                // Four 8 mm cores less 0.5 mm is 31.5 mm, scaled by the drawing area's DPI and
                // compared to zero decimal places; at 8 dots per millimetre that would be 252.
                Assert.Equal((4 * 8 - 0.5) * MainForm().CurrentActivatedPaintDocument.DrawArea.DPI, form.DrawObject.Bounds.Width, 0);
            }
        }

        [Fact]
        public void LabelSavedAsTemplateShowsInTheNewDialogAndOpens()
        {
            var series = new PrinterSerieVO { PrinterSerie = PrinterSeries.SP };
            // A folder name unique to the run keeps this template apart from folders left by
            // earlier runs; AddTemplateFolder must report success.
            string folder = "Shelves " + Guid.NewGuid().ToString("N");
            Assert.True(TemplateManager.AddTemplateFolder(series, folder));
            NewLabel(PrinterSeries.SP);
            var document = MainForm().CurrentActivatedPaintDocument;
            var text = new DrawText();
            text.InitText("Bin 7");
            document.DrawArea.AddNewObject(text);
            // The page data is rebuilt from the drawing before AddTemplate reads
            // document.ProjectVO.
            document.BuildCurrentPageVO();
            TemplateManager.AddTemplate(document.ProjectVO, folder, "Bin label");

            var dialog = ShowNewDialog(PrinterSeries.SP);
            var menu = (UiSideMenu)Field(dialog, "_kinds");
            // The saved folder appears as its own kind in the side menu. FindIndex gives -1 when
            // it is missing, and the Single tile lookup below then fails.
            menu.SelectedIndex = menu.Items.Cast<UiSideMenuItem>().ToList().FindIndex(i => (i.Tag as LabelKindVO)?.KindName == folder);
            var tile = Tiles(dialog).Single(t => t.Text == "Bin label");
            ((UiTileGrid)Field(dialog, "_grid")).SelectItem(tile, false);
            // The template's source document is marked unchanged before the confirmed tile opens a
            // new one.
            document.ModifyFlag = false;
            Call(dialog, "Confirm");
            dialog.RunPendingLaunch();
            Application.DoEvents();

            // A different document must now be active and hold the text saved in the template;
            // trailing NUL characters are trimmed before comparing.
            Assert.NotSame(document, MainForm().CurrentActivatedPaintDocument);
            Assert.Contains(Texts(), t => t.Text.TrimEnd((char)0) == "Bin 7");
            TemplateManager.DeleteTemplateFolder(series, folder);
        }

        [Fact]
        public void PageSettingsAutoSizeFitsTheContinuousLabelToItsText()
        {
            // Uses the continuous-paper kind of series MP, whose tape length the auto-size setting
            // can change.
            NewLabel(PrinterSeries.MP, "连续纸");
            var area = MainForm().CurrentActivatedPaintDocument.DrawArea;
            float length = area.PageBackground.Model.TapeLength;
            Rectangle available = area.PaperAvailableBounds;
            // The text is twice the printable width and half its height, so a fitted tape must
            // grow; the test asks for more than 1.5 times the starting length.
            area.AddNewDrawText(new Rectangle(available.X, available.Y, available.Width * 2, available.Height / 2), "A long shelf description");

            using (var settings = new PageSettingsForm(area))
            {
                settings.Show();
                ((CheckBox)Field(settings, "chkAutoSize")).Checked = true;
                ((Button)settings.AcceptButton).PerformClick();
            }

            Assert.True(area.PageBackground.Model.TapeLength > length * 1.5f);
        }

        [Fact]
        public void DiySettingsOfABlackMarkLabelKeepItsBlackMarkHeight()
        {
            NewLabel(PrinterSeries.MP);
            // The dialog loads its language as in the program, whose start names the package (else the language setting is rewritten).
            string package = ShareMemery.PackageName;
            ShareMemery.PackageName = ShareMemery.PackageName_VelleviaMEditor;
            try
            {
                // Only one constructor argument is 3. So the numCut value checked next, and
                // diyBlackMarkHigh after OK, both come from it, with BlackMark as the paper type.
                using (var dialog = new NewCreateDIY("Box", 50, 30, 0, 0, 2, 2, 2, 2, 3, 10, Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.BlackMark, 0, 8, "", "", 0, 1, 1, false))
                {
                    Assert.Equal(3m, ((Vellevia.Forms.LansaVioUI.NumTextBox)Field(dialog, "numCut")).Num);
                    Call(dialog, "btnOK_BtnClick", dialog, EventArgs.Empty);
                    Assert.Equal(3m, dialog.diyBlackMarkHigh);
                }
            }
            finally { ShareMemery.PackageName = package; }
        }

        /// <summary>A DIY tape template 200 mm long, past the length box's 120 mm (the T50Plus range), is saved; a two-column one of the same name gets its own file; a failed save says so.</summary>
        [Fact]
        public void DiyTapeTemplateLongerThanTheLengthBoxIsSaved()
        {
            // Saving a DIY template goes through the toolbar's tsbdiy_Click. The timer below
            // answers its NewCreateDIY dialog and message boxes, and columns and caption are
            // shared with that handler.
            NewLabel(PrinterSeries.Diy画布);
            var page = MainForm().paintToolbarGroupPage;
            var box = Field<NumericUpDown>(page, "nudWidth");
            string package = ShareMemery.PackageName, caption = null;
            int columns = 1;
            var printer = MainForm()._currentPrinter;
            // The T50Plus template store lies under templates\DIY in the program folder. Each
            // template's .set file goes under custom, and the list goes in templates.json.
            string diy = Path.Combine(Application.StartupPath, "templates", "DIY"), store = Path.Combine(diy, "T50Plus"), file = Path.Combine(store, "custom", "DIY 单排.set"), index = Path.Combine(store, "templates.json");
            // Cleanup removes the whole DIY folder only when this test created it, and otherwise
            // only the T50Plus store.
            bool fresh = !Directory.Exists(diy);
            ShareMemery.PackageName = ShareMemery.PackageName_VelleviaMEditor;
            MainForm()._currentPrinter = PrinterSeries.T50Plus;
            // The length box is capped at 120 so the 200 entered below lies past it; finally sets
            // the cap back to 1200.
            box.Maximum = 120;
            var timer = new Timer { Interval = 100 };
            // Every 100 ms, any open NewCreateDIY gets length 200 and the current column count and
            // has OK pressed. Any message box is closed after its caption is kept.
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a form changes
                // Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    if (f is NewCreateDIY)
                    {
                        Field<Vellevia.Forms.LansaVioUI.NumTextBox>(f, "numHeight").Num = 200;
                        Field<Vellevia.Forms.LansaVioUI.NumTextBox>(f, "numColmunNumber").Num = columns;
                        Call(f, "btnOK_BtnClick", f, EventArgs.Empty);
                    }
                    else if (f.GetType().Name == "MessageBoxForm") { caption = f.Text; f.Close(); }
            };
            timer.Start();
            try
            {
                // The click opens the DIY dialog, which the timer answers; the template must then
                // have its own .set file and an entry in templates.json.
                page.tsbdiy_Click(null, EventArgs.Empty);
                Assert.True(File.Exists(file));
                Assert.Contains("DIY 单排", File.ReadAllText(index));
                // The length is matched in escaped form, \"TapeLength\":200.0, because the index
                // holds it inside a quoted string.
                Assert.Contains("\\\"TapeLength\\\":200.0", File.ReadAllText(index));
                // A new two-column template of the same name gets a file of its own.
                NewLabel(PrinterSeries.Diy画布);
                MainForm()._currentPrinter = PrinterSeries.T50Plus;
                columns = 2;
                page.tsbdiy_Click(null, EventArgs.Empty);
                // The single-column file still says ColumnCount 1.0, so the two-column save of the
                // same name did not overwrite it and went to DIY 双排.set instead.
                Assert.Contains("\\\"ColumnCount\\\":1.0", File.ReadAllText(file));
                Assert.True(File.Exists(Path.Combine(store, "custom", "DIY 双排.set")));

                // With a folder where templates.json should be, the index cannot be written as a
                // file, so the save fails and the box caption is 保存失败.
                File.Delete(index);
                Directory.CreateDirectory(index);
                page.tsbdiy_Click(null, EventArgs.Empty);
                Assert.Equal("保存失败", caption);
                // A series with no DIY store (SP, whose New dialog offers 新建DIY) says so too.
                caption = null;
                MainForm()._currentPrinter = PrinterSeries.SP;
                page.tsbdiy_Click(null, EventArgs.Empty);
                Assert.Equal("保存失败", caption);
            }
            finally
            {
                timer.Dispose();
                box.Maximum = 1200;
                MainForm()._currentPrinter = printer;
                ShareMemery.PackageName = package;
                Directory.Delete(fresh ? diy : store, true);
            }
        }

        /// <summary>Answers the export page range (1 to lastPage) and the file dialogs that open while an action runs, with the given file.</summary>
        static void WithDialogsAnswered(string file, Action action, int lastPage = 1)
        {
            // Every 200 ms, the export form gets its last page set and is accepted. Any file
            // dialog gets the path in its first editable combo box and has its accept button
            // pressed. The timer is disposed when the action returns or throws, so it answers
            // nothing afterwards.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (f is ExportFileForm)
                    {
                        ((NumericUpDown)Field(f, "nudEnd")).Value = lastPage;
                        ((Button)f.AcceptButton).PerformClick();
                    }
                    else if (f.GetType().Name == "DialogForm" && f.AcceptButton is Button open)
                    {
                        // The first combo box that accepts typed text is taken as the file-name
                        // box; Controls searches nested containers to find it.
                        Controls(f).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                        open.PerformClick();
                    }
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
        }

        /// <summary>
        /// Walks a control tree depth first, each child before its own children; c itself is not
        /// included.
        /// </summary>
        static IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Controls(k)));

        [Fact]
        public void DiyCanvasLabelExportsToTpfAndImportsBack()
        {
            // A temp path unique to the run, deleted at the end of the test.
            string file = Path.Combine(Path.GetTempPath(), "labels-" + Guid.NewGuid().ToString("N") + ".tpf");
            NewLabel(PrinterSeries.Diy画布);
            // Both menu items must be available on a DIY canvas label before they are used.
            Assert.True(main.MenuItem("mniFileExport").Available);
            Assert.True(main.MenuItem("tsmImportFile").Available);
            var area = MainForm().CurrentActivatedPaintDocument.DrawArea;
            area.AddNewDrawText(area.PaperAvailableBounds, "A1-05");

            WithDialogsAnswered(file, () => main.MenuItem("mniFileExport").PerformClick());
            // Only the header prefix of the file is checked, read as ASCII text.
            Assert.StartsWith("Tp series printer files v1.00", Encoding.ASCII.GetString(File.ReadAllBytes(file)));

            NewLabel(PrinterSeries.Diy画布);
            // The fresh label starts with no texts, so any text found after the import comes from
            // the file.
            Assert.Empty(Texts());
            WithDialogsAnswered(file, () => main.MenuItem("tsmImportFile").PerformClick());
            Assert.Equal(new[] { "A1-05" }, Texts().Select(t => t.Text.TrimEnd((char)0)));
            File.Delete(file);
        }

        /// <summary>Exports the open label through File > Export into a new .tpf file and returns its path.</summary>
        string ExportTpf(int lastPage = 1)
        {
            // A file name unique to the call; lastPage goes into the export form's last-page box.
            string file = Path.Combine(Path.GetTempPath(), "labels-" + Guid.NewGuid().ToString("N") + ".tpf");
            WithDialogsAnswered(file, () => main.MenuItem("mniFileExport").PerformClick(), lastPage);
            return file;
        }

        [Fact]
        public void TpfExportWritesTheFontSizeOfEachSerialValue()
        {
            NewLabel(PrinterSeries.Diy画布);
            var document = MainForm().CurrentActivatedPaintDocument;
            // A serial number from 1 to 3 with step 1 gives three values, all set at 28 points.
            var serial = new DrawSerialNumber(new Point(20, 20), new Size(300, 40)) { SNStyle = SNStyle.SNStyle000_999, StartValue = "1", EndValue = "3", Interval = 1 };
            serial.FontFormat = document.DrawArea.DefaultFontFormat.Clone();
            serial.FontFormat.FontSize = 28f;
            serial.BuildText();
            document.DrawArea.AddNewObject(serial);
            string file = ExportTpf();

            // read holds the arguments handed to ImportFileExport. Its lists are read back after
            // the call, and read[2] collects one record per exported value.
            var read = new object[] { new List<byte>(), new Vellevia.LibCore.CloudModels.FileCom_Struct(), new List<Vellevia.LibCore.CloudModels.FileInf_Struct>() };
            // The timer answers the file dialog the import opens with the exported path.
            WithDialogsAnswered(file, () => Call(document, "ImportFileExport", read));
            File.Delete(file);
            // 28 points is size code 3, kept in the high four bits of each record's desreg.
            Assert.Equal(new[] { 3, 3, 3 }, ((List<Vellevia.LibCore.CloudModels.FileInf_Struct>)read[2]).Select(r => r.desreg >> 4));
        }

        [Fact]
        public void TpfExportWritesEverySerialValueOfEachPage()
        {
            NewLabel(PrinterSeries.Diy画布);
            var document = MainForm().CurrentActivatedPaintDocument;
            // Two pages, each with a serial number from 1 to 3; CreateNewSubPage adds the second
            // page before its serial number is placed.
            for (int page = 0; page < 2; page++)
            {
                if (page > 0) document.CreateNewSubPage();
                var serial = new DrawSerialNumber(new Point(20, 20), new Size(300, 40)) { SNStyle = SNStyle.SNStyle000_999, StartValue = "1", EndValue = "3", Interval = 1 };
                serial.FontFormat = document.DrawArea.DefaultFontFormat.Clone();
                serial.BuildText();
                document.DrawArea.AddNewObject(serial);
            }
            // Exporting pages 1 to 2 gives 2 pages × 3 values = 6 records.
            string file = ExportTpf(2);

            var read = new object[] { new List<byte>(), new Vellevia.LibCore.CloudModels.FileCom_Struct(), new List<Vellevia.LibCore.CloudModels.FileInf_Struct>() };
            WithDialogsAnswered(file, () => Call(document, "ImportFileExport", read));
            File.Delete(file);
            Assert.Equal(6, ((List<Vellevia.LibCore.CloudModels.FileInf_Struct>)read[2]).Count);
        }

        [Fact]
        public void TpfImportReadsAnEmptyTextBoxBack()
        {
            // An empty text must still come back as one text object on the new label.
            ImportTpfOfOneText("");
            Assert.Single(Texts());
        }

        /// <summary>Exports a canvas label holding one text as .tpf and imports it through the menu onto a new label.</summary>
        void ImportTpfOfOneText(string text)
        {
            NewLabel(PrinterSeries.Diy画布);
            var area = MainForm().CurrentActivatedPaintDocument.DrawArea;
            area.AddNewDrawText(area.PaperAvailableBounds, text);
            string file = ExportTpf();
            // A fresh label for the import, so the text it receives comes only from the file.
            NewLabel(PrinterSeries.Diy画布);
            WithDialogsAnswered(file, () => main.MenuItem("tsmImportFile").PerformClick());
            File.Delete(file);
        }

        [Fact]
        public void EditAfterATpfImportMarksTheLabelChanged()
        {
            ImportTpfOfOneText("A1-05");
            var document = MainForm().CurrentActivatedPaintDocument;
            // The flag is cleared after the import, so only the edit below can set it.
            document.ModifyFlag = false;
            Texts().Single().ApplyChanged();
            Assert.True(document.ModifyFlag);
        }
    }
}
