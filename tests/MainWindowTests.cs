using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VelnoTix;
using Xunit;

namespace Vellevia.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainFormComesUpWithMenusAndTheLabelCanvas()
        {
            // The start template that the program ships, given as the file to open (Program.Main's args[0]).
            string sef = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates", "System", "TP", "default.sef");
            using (var form = new MainForm(sef, true))
            {
                form.Show();
                Application.DoEvents();
                string[] menus = form.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
                Assert.Equal(new[] { "File", "Edit", "View", "Insert", "Layout", "Table", "Window", "Tools", "Help" }, menus);
                var document = form.CurrentActivatedPaintDocument;
                Assert.NotNull(document);
                Assert.True(document.DrawArea.PageBackground.PaperAvailableBounds.Width > 0);
                form.Close();
            }
        }
    }
}
