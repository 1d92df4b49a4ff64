using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using VelnoTix.DialogForms;
using VelnoTix.Materials;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    /// <summary>Slips on jobs of the main window: z-order steps, selecting a hatched shape, the New dialog's selection after a search, decorative frames on halves and columns, an arrange-text path type, Cancel on Close, the colour names of a multi-colour print.</summary>
    [Collection("MainWindow")]
    public class EditingSlipTests
    {
        readonly MainWindowFixture main;

        public EditingSlipTests(MainWindowFixture main) => this.main = main;

        [Fact]
        public void OneStepForwardAndBackwardMoveTheSelectionOneLayer()
        {
            var document = main.OpenCopy(out _);
            var layer = document.DrawArea.ActiveLayer.Graphics;
            int start = layer.Items.Count();
            foreach (string name in new[] { "A", "B", "C" })
            {
                var text = new DrawText();
                text.InitText(name);
                document.DrawArea.AddNewObject(text); // the last added, C, is selected and on top
            }
            System.Func<string> order = () => string.Concat(layer.Items.Skip(start).Select(o => ((DrawText)o).Text.TrimEnd((char)0)));

            // The list paints from index 0 up, so a later index lies above.
            main.MenuItem("tsmZIndexBack").PerformClick();
            Assert.Equal("ACB", order());
            main.MenuItem("tsmZIndexFront").PerformClick();
            Assert.Equal("ABC", order());
        }

        [Fact]
        public void SelectingAHatchedShapeLeavesTheLabelUnmodified()
        {
            var document = main.OpenCopy(out _);
            var shape = new DrawRectangle(5, 6, 40, 30, System.Drawing.Color.Black, System.Drawing.Color.White, true, 2);
            shape.FillFormat.FillPattern = (int)System.Drawing.Drawing2D.HatchStyle.Cross;
            document.DrawArea.AddNewObject(shape); // selected
            document.ModifyFlag = false;
            document.DrawArea.DispatchItemSelectedChangedEvent();
            Assert.False(document.ModifyFlag);
        }

        [Fact]
        public void NewDialogHasNoSelectionWhenTheSearchShowsNothing()
        {
            main.OpenCopy(out _);
            using (var dialog = new NewProjectForm(""))
            {
                dialog.Show();
                Application.DoEvents();
                var grid = (UiTileGrid)Field(dialog, "_grid");
                Assert.NotEmpty(grid.SelectedItems);

                ((Control)Field(dialog, "_search")).Text = "no such label";
                Assert.Empty(grid.SelectedItems);
            }
        }

        /// <summary>
        /// Insert > Decorative frame: on a fold label of the p_series printer one frame on each half, inside the printable area;
        /// on a plate of two columns in one row one frame on each column, side by side on the paper.
        /// </summary>
        [Fact]
        public void DecorativeFrameTakesEachHalfOrColumnOnce()
        {
            System.Action insert = () =>
            {
                var answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<DecorativeFrameForm>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    answer.Dispose();
                    dialog.DialogResult = DialogResult.OK;
                };
                answer.Start();
                main.MenuItem("tsmInsertDF").PerformClick();
            };
            var area = main.OpenCopy(out _).DrawArea;
            var series = main.Form._currentPrinter;
            string id = area.PageModel.ID;
            try
            {
                main.Form._currentPrinter = PrinterSeries.p_series;
                area.PageModel.ID = "118032";
                insert();
            }
            finally { main.Form._currentPrinter = series; area.PageModel.ID = id; }

            var frames = area.ActiveLayer.Graphics.Items.OfType<DrawDecorativeFrame>().ToList();
            Assert.Equal(2, frames.Distinct().Count());
            Assert.Equal(2, frames.Count);
            Assert.All(frames, f => Assert.True(((System.Drawing.RectangleF)area.PageBackground.PaperAvailableBounds).Contains(f.Bounds)));

            area = main.OpenCopy(out _).DrawArea;
            var model = area.PageBackground.Model;
            var type = model.PaperType;
            float space = model.HSpace;
            try
            {
                model.HCount = 2;
                model.HSpace = 2;
                model.PaperType = Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.Plate;
                insert();
                frames = area.ActiveLayer.Graphics.Items.OfType<DrawDecorativeFrame>().ToList();
                Assert.Equal(2, frames.Count);
                Assert.Equal(frames[0].Bounds.Y, frames[1].Bounds.Y);
                Assert.All(frames, f => Assert.True(((System.Drawing.RectangleF)area.PageBackground.PaperBounds).Contains(f.Bounds)));
            }
            finally { model.HCount = 1; model.HSpace = space; model.PaperType = type; }
        }

        /// <summary>Insert > arrange text: a click on another path type takes that type, and only its button stays pressed.</summary>
        [Fact]
        public void ArrangeTextPathButtonTakesItsTypeAlone()
        {
            main.OpenCopy(out _);
            using (var dialog = new ArrangeTextForm())
            {
                dialog.Show();
                Application.DoEvents();
                Field<Button>(dialog, "btnPath3").PerformClick();
                Assert.Equal(3, dialog.DrawArrangeText.PathStyle);
                Assert.Equal(new[] { 3 }, Enumerable.Range(1, 6).Where(i => Field<Vellevia.Forms.ButtonEx>(dialog, "btnPath" + i).Checked));
            }
        }

        /// <summary>File > multi-colour print with a gold and a red shape: the print window gets one ribbon name per colour, at its index.</summary>
        [Fact]
        public void ChromaticPrintNamesEveryColour()
        {
            var document = main.OpenCopy(out _);
            document.DrawArea.AddNewObject(new DrawRectangle(5, 5, 20, 10, Color.Gold, Color.Gold, true, 2));
            document.DrawArea.AddNewObject(new DrawRectangle(5, 18, 20, 10, Color.Red, Color.Red, true, 2));
            List<Color> colors = null;
            List<string> names = null;
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form is PrintSettingsForm settings) settings.DialogResult = DialogResult.OK;
                    else if (form is Vellevia.UsbDev.frmOEMPrintCrt || form is Vellevia.UsbDev.frmPrintCrt) // network or USB printer
                    {
                        colors = (List<Color>)form.GetType().GetProperty("Colors").GetValue(form);
                        names = (List<string>)form.GetType().GetProperty("ColorNames").GetValue(form);
                        answer.Dispose();
                        form.Close();
                    }
                    else if (form.GetType().Name == "MessageBoxForm") form.Close();
                }
            };
            answer.Start();
            string devPath = main.Form.DevPath;
            main.Form.DevPath = "127.0.0.1:9100"; // a network printer, listed in the print settings
            try { main.MenuItem("tsmPrintChromatic").PerformClick(); }
            finally { PrintSettingsForm.CurrentSettings.Option.ChromaticPrinting = false; main.Form.DevPath = devPath; } // as File > Print sets it
            // The print window's image converter pumps window messages when it is finalized: let that run while the display is up.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            Assert.Equal(colors.Count, names.Count);
            Assert.Equal(Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("红色"), names[colors.IndexOf(Color.Red)]);
            Assert.Equal(Vellevia.LibCore.Lansavio.MultiLanguage.GetContorlText("黑色"), names[colors.IndexOf(Color.Gold)]); // the ribbon gold prints on
        }

        [Fact]
        public void CancelOnCloseKeepsTheLabelOpenUnderItsNameAndModified()
        {
            var document = main.OpenCopy(out string file);
            var text = new DrawText();
            text.InitText("not saved yet");
            document.DrawArea.AddNewObject(text);
            Assert.True(document.ModifyFlag);
            string title = document.Text;

            // The save question is answered Cancel.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box == null) return;
                answer.Dispose();
                box.Controls.OfType<Button>().First(b => b.Text == "Cancel").PerformClick();
            };
            answer.Start();
            document.Close();

            Assert.False(document.IsDisposed);
            Assert.Equal(title, document.Text);
            Assert.Equal(file, document.CurrentOpenedFileName);
            Assert.True(document.ModifyFlag);
        }
    }
}
