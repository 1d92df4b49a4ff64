/*
 * Drives the left palette and the custom shortcut bar of the shared main window against a freshly
 * opened document copy. Opening the dialogs blocks the calling code until they close. OnDialog
 * therefore starts a Windows Forms timer before the triggering call. The timer's ticks are handled
 * by the dialog's message loop, find the open dialog and click through it, which closes it and
 * lets the blocked call return. ClickPaletteItemAndOk selects a palette item by its text and
 * invokes the private mouse click handler through reflection, in place of a real click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using VelnoTix;
using VelnoTix.DialogForms;
using Xunit;

namespace Vellevia.Tests
{
    [Collection("MainWindow")]
    public class PaletteTests
    {
        readonly MainWindowFixture main;

        public PaletteTests(MainWindowFixture main) => this.main = main;

        /// <summary>Does what the user does in the dialog of this type once it is open (the dialog's own loop runs the timer).</summary>
        static Timer OnDialog<TDialog>(Action<TDialog> act) where TDialog : Form
        {
            // The timer polls every 200 ms. Ticks that come before a visible TDialog exists return
            // early, and the timer stops itself before acting, so act runs once.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
            // Callers wrap the returned timer in using, disposing it once the blocking call has
            // returned.
            return timer;
        }

        /// <summary>A left click on the item of the left palette that shows this text; OK in the dialog it opens.</summary>
        static void ClickPaletteItemAndOk<TDialog>(string text) where TDialog : Form
        {
            var palette = LeftSideToolForm.Instance;
            var list = (ListView)typeof(LeftSideToolForm).GetField("listView1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(palette);
            // Single throws unless exactly one item shows this text, so the text must be unique in
            // the palette.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == text).Selected = true;
            // The handler is invoked directly with a left-button event; the item to act on was
            // selected just above.
            using (OnDialog<TDialog>(d => ((Button)d.Controls.Find("btnOk", true).Single()).PerformClick()))
                typeof(LeftSideToolForm).GetMethod("listView1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(palette, new object[] { list, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
        }

        [Fact]
        public void PaletteItemsInsertTheirObjectsOnTheLabel()
        {
            var document = main.OpenCopy(out _);
            // The two insertions run in turn, each through its own dialog, and the assertions then
            // expect one object of each kind on the active layer.
            ClickPaletteItemAndOk<SerialNumberForm>("序号");
            ClickPaletteItemAndOk<DateTimeForm>("日期");
            var items = document.DrawArea.ActiveLayer.Graphics.Items;
            Assert.Single(items.OfType<DrawSerialNumber>());
            Assert.Single(items.OfType<DrawDatetime>());
        }

        [Fact]
        public void CustomShortcutBarMovesAToolbarButtonUpAndHidesNone()
        {
            var document = main.OpenCopy(out _);
            var bar = document.Controls.Find("toolStripMain", true).OfType<ToolStrip>().Single();
            // The texts of the visible, non-separator buttons are listed in bar order, so
            // positions can be compared before and after.
            string[] Shown() => bar.Items.Cast<ToolStripItem>().Where(i => i.Available && !(i is ToolStripSeparator)).Select(i => i.Text).ToArray();
            var before = Shown();
            try
            {
                using (OnDialog<frmCustomShortcutBar>(d =>
                {
                    // Inside the dialog, 表格 is selected, moved up one place, and the dialog is
                    // closed with OK.
                    d.Controls.OfType<ListBox>().Single().SelectedItem = "表格";
                    d.Controls.OfType<Button>().Single(b => b.Text == "上移").PerformClick();
                    d.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                }))
                    main.MenuItem("ppTsmCustom").PerformClick();
            }
            finally
            {
                // The bar file is deleted in finally so the moved order is not carried into later
                // tests or runs.
                File.Delete(Path.Combine(Application.StartupPath, "CustomToolsBar.json"));
            }
            var after = Shown();
            // No button shown before is missing afterwards.
            Assert.Empty(before.Except(after));
            // The button that stood just before 表格 now stands just after it. For example, before
            // [A, B, 表格] becomes after [A, 表格, B]: before[2 - 1] is B and after[1 + 1] is B.
            Assert.Equal(before[Array.IndexOf(before, "表格") - 1], after[Array.IndexOf(after, "表格") + 1]);
        }
    }
}
