/*
 * Checks the symbol data behind the tag mark groups and a rounded sudoku frame. SPDataController
 * lists a group's names, loads their shapes and returns the same object on a repeat request. The
 * frame's first outline must have non-negative, sizeable bounds.
 */
using Vellevia.SpData;
using Xunit;

namespace Vellevia.Tests
{
    public class SymbolDataTests
    {
        [Fact]
        public void TagMarkGroupsListAndLoadTheirShapes()
        {
            Assert.Equal(new[] { "1", "2", "3" }, SPDataController.GetNames("电气电子"));
            var names = SPDataController.GetNames("安全标志_2008旧版_");
            Assert.NotEmpty(names);
            var path = (MyGraphicsPath)SPDataController.GetItem("安全标志_2008旧版_", names[0]);
            Assert.True(path.GPath.PointCount > 0);
            // A second request for the same name returns the same instance, not a fresh path.
            Assert.Same(path, SPDataController.GetItem("安全标志_2008旧版_", names[0]));
            var power = (MyGraphicsPath2)SPDataController.GetItem2("企业标识", SPDataController.GetNames("企业标识")[0]);
            // TranslatedPath keeps the shape's size but sits at another location.
            Assert.Equal(power.GPath.GetBounds().Size, power.TranslatedPath.GetBounds().Size);
            Assert.NotEqual(power.GPath.GetBounds().Location, power.TranslatedPath.GetBounds().Location);
        }

        [Fact]
        public void RoundedSudokuFrameOutlineHasASize()
        {
            var data = new Vellevia.LibCore.PathDatas.SudokuDataEasy7().SudokuPathDatas[0];
            var bounds = new System.Drawing.Drawing2D.GraphicsPath(data.Points, data.Types).GetBounds();
            Assert.True(bounds.X >= 0 && bounds.Y >= 0 && bounds.Width > 25 && bounds.Height > 25, bounds.ToString());
        }
    }
}
