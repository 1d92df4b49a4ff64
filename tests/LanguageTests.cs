/*
 * Exercises the static MultiLanguage classes on throwaway forms instead of the main window. The
 * tests cover the stored default language, relabelling controls from a named source language, and
 * the Lansavio MultiLanguage used while ShareMemery.PackageName is "LansaVio". These values are
 * static, so each test records what it changes and restores it in finally, and later tests do not
 * inherit the switched language. A test that assigns DefaultLanguage directly also restores that
 * value, separately from the stored setting.
 */
using System.Windows.Forms;
using Vellevia.Forms.LansaVioUI;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Xunit;

namespace Vellevia.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void SwitchingLanguageRelabelsAFormAndIsKept()
        {
            string before = MultiLanguage.GetDefaultLanguage();
            try
            {
                using (var form = new Form())
                {
                    // The cancel button sits inside a panel, so LoadLanguage must reach nested
                    // controls and not just the form's own.
                    var panel = new Panel();
                    var start = new Button { Text = "开始" };
                    var cancel = new Button { Text = "取消" };
                    panel.Controls.Add(cancel);
                    form.Controls.Add(start);
                    form.Controls.Add(panel);

                    Assert.True(MultiLanguage.SetDefaultLanguage("English", out _));
                    Assert.Equal("English", MultiLanguage.GetDefaultLanguage());
                    // The second argument names the language the texts are in now (Chinese). The
                    // target is the stored default set just above, so 开始 becomes Start.
                    Assert.True(MultiLanguage.LoadLanguage(form, "Chinese", out _));
                    Assert.Equal("Start", start.Text);
                    Assert.Equal("Cancel", cancel.Text);

                    // An unknown name returns false and leaves the stored English in place.
                    Assert.False(MultiLanguage.SetDefaultLanguage("Klingon", out _));
                    Assert.Equal("English", MultiLanguage.GetDefaultLanguage());
                }
            }
            finally
            {
                // The stored setting is restored even when an assert fails.
                MultiLanguage.SetDefaultLanguage(before, out _);
            }
        }

        [Fact]
        public void FormLoadedAtStartTakesTheConfiguredLanguage()
        {
            // At start the program sets DefaultLanguage to Chinese before any form has switched
            // it to the configured one.
            string before = MultiLanguage.GetDefaultLanguage();
            string shown = MultiLanguage.DefaultLanguage;
            try
            {
                using (var form = new Form())
                {
                    var start = new Button { Text = "开始" };
                    form.Controls.Add(start);
                    Assert.True(MultiLanguage.SetDefaultLanguage("English", out _));
                    // Assigning DefaultLanguage directly leaves the stored setting at English. The
                    // assert then shows that the stored value, not the displayed Chinese, decides
                    // the target language.
                    MultiLanguage.DefaultLanguage = "Chinese";
                    Assert.True(MultiLanguage.LoadLanguage(form, MultiLanguage.DefaultLanguage, out _));
                    Assert.Equal("Start", start.Text);
                }
            }
            finally
            {
                MultiLanguage.SetDefaultLanguage(before, out _);
                // Both values are put back, because this test changed each of them separately.
                MultiLanguage.DefaultLanguage = shown;
            }
        }

        [Fact]
        public void DropDownEntriesFollowTheLansaVioLanguageSwitch()
        {
            string before = MultiLanguage.GetDefaultLanguage();
            string package = ShareMemery.PackageName;
            string shown = Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage;
            try
            {
                // The package name is switched only for this test and reset first in finally.
                ShareMemery.PackageName = "LansaVio";
                using (var form = new Form())
                {
                    // Btns holds the drop-down entries, so the test checks that the entries are
                    // translated and not only BtnText.
                    var drop = new DropDownBtn { BtnText = "Save all files", Btns = new[] { "Save the file", "Save as Template" } };
                    form.Controls.Add(drop);
                    Assert.True(Vellevia.LibCore.Lansavio.MultiLanguage.SetDefaultLanguage("German", out _));
                    // Source is English and the target is the stored German, so both entries come
                    // back in German in their original order.
                    Assert.True(Vellevia.LibCore.Lansavio.MultiLanguage.LoadLanguage(form, "English", out _));
                    Assert.Equal(new[] { "Datei speichern", "Als Vorlage speichern" }, drop.Btns);
                }
            }
            finally
            {
                ShareMemery.PackageName = package;
                Vellevia.LibCore.Lansavio.MultiLanguage.DefaultLanguage = shown;
                MultiLanguage.SetDefaultLanguage(before, out _);
            }
        }
    }
}
