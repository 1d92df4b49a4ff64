/*
 * Drives the shared main window through its language menu items and checks that the menus, the New
 * toolbar button, the paint toolbar checkbox, a single text lookup and the left palette all take
 * the chosen language's labels. Both tests act on the one window supplied by the "MainWindow"
 * collection fixture, so each menu click changes state that other tests in the collection see. The
 * first test records the stored and the displayed language before switching and puts both back in
 * its finally block.
 */
using System.Linq;
using System.Windows.Forms;
using Vellevia.LibCore;
using VelnoTix;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another and hands them the same
    /// MainWindowFixture instance, so these tests never switch languages at the same time as other
    /// window tests.
    /// </summary>
    [Collection("MainWindow")]
    public class LanguageSwitchTests
    {
        readonly MainWindowFixture main;

        public LanguageSwitchTests(MainWindowFixture main) => this.main = main;

        [Fact]
        public void HelpLanguageSwitchesMenusAndPalettesToEnglishOrGermanAndBack()
        {
            // The stored setting and the displayed language are kept apart: saved goes back
            // through SetDefaultLanguage, shown through ChangeLanguage.
            string saved = MultiLanguage.GetDefaultLanguage();
            string shown = MultiLanguage.DefaultLanguage;
            // Both controls are looked up once, before any switch, so the later asserts prove that
            // the existing instances are relabelled in place.
            Control newButton = main.Form.Controls.Find("flatButtonNew", true).Single();
            Control autoSize = main.Form.paintToolbarGroupPage.Controls.Find("cbAutoSize", true).Single();
            try
            {
                main.MenuItem("englishToolStripMenuItem").PerformClick();
                Assert.Equal("File", main.MenuItem("menuItemFile").Text);
                Assert.Equal("Layout", main.MenuItem("menuItemLayout").Text);
                Assert.Equal("New", newButton.Text);
                Assert.Equal("Auto", autoSize.Text);
                // GetContorlText turns one Chinese text into the current language, so the lookup
                // has to follow the menu switch as well.
                Assert.Equal("Media", MultiLanguage.GetContorlText("材料"));
                Assert.Equal("English", MultiLanguage.GetDefaultLanguage());

                main.MenuItem("ToolStripMenuItem").PerformClick();
                Assert.Equal("文件", main.MenuItem("menuItemFile").Text);
                Assert.Equal("布局", main.MenuItem("menuItemLayout").Text);
                Assert.Equal("新建", newButton.Text);
                Assert.Equal("自动", autoSize.Text);

                // German gives 头像 and 图片 one word (Bild); the palette items come back by their own key.
                main.MenuItem("GermanToolStripMenuItem").PerformClick();
                main.MenuItem("ToolStripMenuItem").PerformClick();
                // The private palette list is read through the Reflect.Field helper.
                var palette = Field<ListView>(LeftSideToolForm.Instance, "listView1").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                // Except takes the palette texts out of the expected three, so an empty result
                // means each of them is present, in any order and with other items allowed.
                Assert.Empty(new[] { "排列文本", "图片", "线条" }.Except(palette));
            }
            finally
            {
                // ChangeLanguage is called only when the displayed language differs, with the
                // language to show first and the current one second.
                if (MultiLanguage.DefaultLanguage != shown) main.Form.ChangeLanguage(shown, MultiLanguage.DefaultLanguage);
                MultiLanguage.SetDefaultLanguage(saved, out _);
            }
        }

        /// <summary>The palette hides some of its designer items; the rest keep their own labels when the language menu relabels them.</summary>
        [Fact]
        public void LanguageMenuLeavesEachPaletteItemItsOwnLabel()
        {
            // The query is deferred, so the Single calls below read each item's text as it is
            // after the click.
            var palette = Field<ListView>(LeftSideToolForm.Instance, "listView1").Items.Cast<ListViewItem>();
            main.MenuItem("ToolStripMenuItemLanguageZh").PerformClick();
            // Items are picked by ImageKey because their Text is the thing under test.
            Assert.Equal("装饰框", palette.Single(i => i.ImageKey == "_32x32_DecorativeFrame.png").Text);
            Assert.Equal("线条", palette.Single(i => i.ImageKey == "_32x32_Line.png").Text);
        }
    }
}
