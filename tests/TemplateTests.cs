/*
 * Tests template storage through TemplateManager, along with the favourites list. A project saved
 * as a template is listed under its folder, removed on delete, and refused once the folder's
 * directory is gone, while a series with no store lists nothing. FavoriteManager must leave an
 * unreadable list file as it is. TemplateMoveTests drives ProjectOperationForm's move menu by
 * reflection and joins the MainWindow collection, so it does not run in parallel with the other
 * main-window tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    public class TemplateTests
    {
        [Fact]
        public void LabelSavedAsTemplateIsListedInItsNewFolderAndDeleted()
        {
            // A new project from the MP series' first label kind and its first page model serves
            // as the template.
            var series = new PrinterSerieVO { PrinterSerie = PrinterSeries.MP };
            var kind = PrinterManager.GetLabelKinds(series, false).First();
            var project = ProjectManager.CreateNewProject(series, kind, kind.PageModels[0]);
            // A GUID in the folder name keeps each run clear of folders from earlier runs.
            string folder = "Shelves " + System.Guid.NewGuid().ToString("N");

            Assert.True(TemplateManager.AddTemplateFolder(series, folder));
            // Adding an existing folder again fails.
            Assert.False(TemplateManager.AddTemplateFolder(series, folder));
            Assert.True(TemplateManager.TemplateFolderExist(series, folder));
            Assert.True(TemplateManager.AddTemplate(project, folder, "Bin label"));

            // The folder appears as a kind whose single page model is the saved template.
            var model = TemplateManager.GetTemplateKinds(series).Single(k => k.KindName == folder).PageModels.Single();
            Assert.Equal("Bin label", model.Name);
            Assert.True(File.Exists(model.TemplateFilePath));

            TemplateManager.DeleteTemplate(series, folder, "Bin label");
            Assert.Empty(TemplateManager.GetTemplateKinds(series).Single(k => k.KindName == folder).PageModels);
            // A folder whose directory is gone takes no template, and says so.
            Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "Templates\\DIY\\MP\\" + folder, true);
            Assert.False(TemplateManager.TemplateFolderExist(series, folder));
            Assert.False(TemplateManager.AddTemplate(project, folder, "Bin label"));
            Assert.Empty(TemplateManager.GetTemplateKinds(series).Single(k => k.KindName == folder).PageModels);
            TemplateManager.DeleteTemplateFolder(series, folder);

            // A series with no template store yet has no folders and no templates.
            var fresh = new PrinterSerieVO { PrinterSerie = PrinterSeries.LP };
            string store = AppDomain.CurrentDomain.BaseDirectory + "Templates\\DIY\\LP";
            // Deleting the LP store leaves a series with no templates at all; this removes any LP
            // templates stored beside the test binaries.
            if (Directory.Exists(store)) Directory.Delete(store, true);
            Assert.Empty(TemplateManager.GetTemplateKinds(fresh));
            Assert.False(TemplateManager.TemplateExist(fresh, "自定义", "Bin label"));
        }

        [Fact]
        public void AddingAFavouriteLeavesAListItCannotReadAlone()
        {
            // cut is the start of a JSON array with no end, so the list cannot be parsed.
            string list = VelnoTix.Utils.FavoriteManager.FAVORITELIST_FILEPATH, cut = "[{\"Guid\":\"1\",";
            Directory.CreateDirectory(Path.GetDirectoryName(list));
            // Any existing list is kept so that finally can put it back.
            string kept = File.Exists(list) ? File.ReadAllText(list) : null;
            File.WriteAllText(list, cut);
            try
            {
                VelnoTix.Utils.FavoriteManager.AddDrawObject(new Vellevia.LibCore.DrawObjects.DrawRectangle(5, 6, 40, 30, System.Drawing.Color.Black, System.Drawing.Color.White, true, 2));
                // The add leaves the unreadable file exactly as it was instead of replacing it.
                Assert.Equal(cut, File.ReadAllText(list));
            }
            finally
            {
                if (kept == null) File.Delete(list); else File.WriteAllText(list, kept);
            }
        }
    }

    [Collection("MainWindow")]
    public class TemplateMoveTests
    {
        /// <summary>
        /// Takes the fixture only so that xUnit sets up the main window before this test runs; it
        /// keeps no reference to it.
        /// </summary>
        public TemplateMoveTests(MainWindowFixture main) { }

        [Fact]
        public void TemplateMovedToAnotherFolderKeepsItsLabel()
        {
            var series = new PrinterSerieVO { PrinterSerie = PrinterSeries.MP };
            var kind = PrinterManager.GetLabelKinds(series, false).First();
            var project = ProjectManager.CreateNewProject(series, kind, kind.PageModels[0]);
            // One text item with empty JSON gives the template a label to check after the move.
            project.Pages[0].Items.Add(new DrawItemVO { ClassName = "Vellevia.LibCore.DrawObjects.DrawText", Json = "{}" });
            string from = "Shelves " + Guid.NewGuid().ToString("N"), to = "Bins " + Guid.NewGuid().ToString("N");
            TemplateManager.AddTemplateFolder(series, from);
            TemplateManager.AddTemplateFolder(series, to);
            try
            {
                TemplateManager.AddTemplate(project, from, "Bin label");
                var kinds = TemplateManager.GetTemplateKinds(series);
                using (var form = new ProjectOperationForm { CurrentPrinter = PrinterSeries.MP })
                {
                    // The form's private selected kind is set to the source folder.
                    typeof(ProjectOperationForm).GetField("_selectedKindVO", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .SetValue(form, kinds.Single(k => k.KindName == from));
                    // Creates the list views' handles before items are added and selected, since
                    // the form is never shown.
                    foreach (var name in new[] { "lvLabelKinds", "lvLabelModels" })
                        ((ListView)Field(form, name)).CreateControl();
                    ((ListView)Field(form, "lvLabelKinds")).Items.Add(from).Selected = true;
                    ((ListView)Field(form, "lvLabelModels")).Items.Add(new ListViewItem("Bin label") { Tag = kinds.Single(k => k.KindName == from).PageModels.Single() }).Selected = true;
                    // The menu item's Tag names the destination kind, and the selected model
                    // item's Tag is the template to move.
                    Call(form, "MoveItemMenu_Click", new ToolStripMenuItem { Tag = kinds.Single(k => k.KindName == to) }, EventArgs.Empty);
                }
                var moved = TemplateManager.GetTemplateKinds(series).Single(k => k.KindName == to).PageModels.Single();
                // The moved file is read back as a ProjectVO and must still hold its one page with
                // one item.
                var saved = JsonConvert.DeserializeObject<ProjectVO>(File.ReadAllText(moved.TemplateFilePath));
                Assert.Single(saved.Pages.Single().Items);
            }
            finally
            {
                // Both folders are deleted whether or not the move worked.
                TemplateManager.DeleteTemplateFolder(series, from);
                TemplateManager.DeleteTemplateFolder(series, to);
            }
        }
    }
}
