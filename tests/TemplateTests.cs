using System.IO;
using System.Linq;
using Vellevia.LibCore.Utils;
using Xunit;

namespace Vellevia.Tests
{
    public class TemplateTests
    {
        [Fact]
        public void LabelSavedAsTemplateIsListedInItsNewFolderAndDeleted()
        {
            var series = new PrinterSerieVO { PrinterSerie = PrinterSeries.MP };
            var kind = PrinterManager.GetLabelKinds(series, false).First();
            var project = ProjectManager.CreateNewProject(series, kind, kind.PageModels[0]);
            string folder = "Shelves " + System.Guid.NewGuid().ToString("N");

            Assert.True(TemplateManager.AddTemplateFolder(series, folder));
            Assert.False(TemplateManager.AddTemplateFolder(series, folder));
            TemplateManager.AddTemplate(project, folder, "Bin label");

            var model = TemplateManager.GetTemplateKinds(series).Single(k => k.KindName == folder).PageModels.Single();
            Assert.Equal("Bin label", model.Name);
            Assert.True(File.Exists(model.TemplateFilePath));

            TemplateManager.DeleteTemplate(series, folder, "Bin label");
            Assert.Empty(TemplateManager.GetTemplateKinds(series).Single(k => k.KindName == folder).PageModels);
            TemplateManager.DeleteTemplateFolder(series, folder);
        }
    }
}
