/*
 * Drives the barcode dialogs of the main window with real clicks, then checks the objects they
 * draw and decodes the document's printed page images with ZXing. Work runs a 50 ms WinForms timer
 * while the open action sits in a modal loop. Each tick first answers any message box. It then
 * compares the topmost visible modal window with the next Step by type name, fills that window and
 * presses its button. Barcode builds such Steps for BarCodeFormEx, and PrintImages renders the
 * current page through PrintPreviewForm so that Read can decode it. The tests share one main
 * window through the "MainWindow" collection and work on the document that OpenCopy returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.DialogForms;
using VelnoTix.DrawObjectPropertyForms;
using Xunit;
using static Vellevia.Tests.Reflect;
using ZXing;
using GS1Config = Vellevia.LibCore.Utils.GS1Util.GS1Config;

namespace Vellevia.Tests
{
    /// <summary>Bar codes made through Insert > Barcode and the GS1-128 palette item, read back from the print images.</summary>
    [Collection("MainWindow")]
    public class BarcodeContentTests
    {
        readonly MainWindowFixture main;

        public BarcodeContentTests(MainWindowFixture main) => this.main = main;

        /// <summary>What the user does in one window: the window (by type name), what is filled in, the button pressed.</summary>
        class Step
        {
            /// <summary>
            /// Compared with the window's runtime class name, so a system dialog is matched by
            /// names such as "DialogForm".
            /// </summary>
            public string Window;
            public Action<Form> Fill = form => { };
            /// <summary>
            /// A null button presses the window's AcceptButton instead of a named field.
            /// </summary>
            public string Button = "btnOk";
        }

        /// <summary>
        /// Works the windows that <paramref name="open"/> brings up as a user does, one step for each window as it comes
        /// up. A message box is answered and its text returned; a window still up when the steps are used up is closed.
        /// </summary>
        static List<string> Work(Action open, params Step[] steps)
        {
            // Message box texts, in the order the boxes came up.
            var messages = new List<string>();
            // next indexes the step to run. idle counts ticks where the top window does not match;
            // at 50 ms a tick, 40 ticks is about 2 s.
            int next = 0, idle = 0;
            // True from filling a step until its queued click runs, so no tick acts on the same
            // window twice.
            bool busy = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Boxes are handled ahead of the steps, so a box raised by a step's button is
                // answered without using up a step.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                if (box != null)
                {
                    // Reads the private msgbox_text field when the box has one, and otherwise its
                    // caption.
                    messages.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string ?? box.Text);
                    box.Close();
                    return;
                }
                // The last visible modal form in OpenForms is the one on top.
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (form == null || busy) return;
                // A window that does not match the next step, or any window once the steps run
                // out, is left alone for 40 ticks and then closed, so a test with a missing step
                // still ends.
                if (next == steps.Length || form.GetType().Name != steps[next].Window)
                {
                    if (++idle > 40) form.Close();
                    return;
                }
                idle = 0;
                busy = true;
                var step = steps[next++];
                step.Fill(form);
                var button = step.Button == null ? (Button)form.AcceptButton : Field<Button>(form, step.Button);
                // Pressed after this tick returns, so that the timer ticks on in the windows the button opens.
                form.BeginInvoke((Action)(() => { busy = false; button.PerformClick(); }));
            };
            // Started before open because open blocks in the first window's ShowDialog loop, which
            // also delivers the timer's ticks; Work returns only when that call returns.
            timer.Start();
            open();
            // Disposing stops the ticks, so this timer does not act on windows opened by later
            // tests.
            timer.Dispose();
            return messages;
        }

        /// <summary>
        /// The protocol is picked by its display text; a name that is not in the list gives IndexOf
        /// -1, which clears the selection. fill runs after the protocol is chosen.
        /// </summary>
        static Step Barcode(string protocol, Action<BarCodeFormEx> fill, string button = "btnOk")
        {
            return new Step
            {
                Window = nameof(BarCodeFormEx),
                Button = button,
                Fill = form =>
                {
                    var protocols = Field<ListBox>(form, "lbProtocols");
                    protocols.SelectedIndex = protocols.Items.Cast<object>().Select(p => p.ToString()).ToList().IndexOf(protocol);
                    fill((BarCodeFormEx)form);
                },
            };
        }

        static void SetContent(BarCodeFormEx form, string content) => Field<TextBox>(form, "ndsTbContent").Text = content;

        /// <summary>Place and size (mm) on the settings tab.</summary>
        static void Place(Form form, int x, int y, int width, int height)
        {
            Field<NumericUpDown>(form, "nubX").Value = x;
            Field<NumericUpDown>(form, "nubY").Value = y;
            Field<NumericUpDown>(form, "nubWidth").Value = width;
            Field<NumericUpDown>(form, "nubHeight").Value = height;
        }

        /// <summary>
        /// The page is rebuilt first, so the preview sees the objects just added. Each image is one
        /// printed label.
        /// </summary>
        List<Bitmap> PrintImages(VelnoTix.PaintDocument document)
        {
            document.BuildCurrentPageVO();
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                var images = preview.BuildPrintImageList(out bool ok);
                Assert.True(ok);
                return images.Cast<Bitmap>().ToList();
            }
        }

        /// <summary>
        /// With AutoRotate off and a single format, the code is read only as drawn and only as that
        /// symbology. A failed decode returns null, so the assertion shows null instead of
        /// throwing.
        /// </summary>
        static string Read(Bitmap image, BarcodeFormat format)
        {
            var reader = new BarcodeReader { AutoRotate = false };
            reader.Options.PossibleFormats = new[] { format };
            reader.Options.TryHarder = true;
            return reader.Decode(image)?.Text;
        }

        [Fact]
        public void Code128TypedOnTheDataSourceTabPrints()
        {
            var document = main.OpenCopy(out _);
            // OK with no content first: the dialog keeps itself open with its message.
            var messages = Work(main.MenuItem("tsmInsertBarcode").PerformClick,
                Barcode("CODE128", form => { }), Barcode("CODE128", form => SetContent(form, "ABC12345")));
            Assert.Equal(new[] { "条形码/二维码内容不能为空。" }, messages);
            // Exactly one barcode object exists, though OK was pressed twice.
            Assert.Equal("ABC12345", document.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawBarCode>().Single().Content);
            Assert.Equal("ABC12345", Read(PrintImages(document).Single(), BarcodeFormat.CODE_128));
        }

        [Fact]
        public void QrCodeTypedOnTheDataSourceTabPrints()
        {
            var document = main.OpenCopy(out _);
            // Place gives a 20 × 20 mm square at (2, 2).
            var messages = Work(main.MenuItem("tsmInsertBarcode").PerformClick, Barcode("QR CODE", form =>
            {
                SetContent(form, "HTTP://EXAMPLE.COM/42");
                Place(form, 2, 2, 20, 20);
            }));
            Assert.Empty(messages);
            Assert.Equal("HTTP://EXAMPLE.COM/42", Read(PrintImages(document).Single(), BarcodeFormat.QR_CODE));
        }

        [Fact]
        public void Gs1128FromThePaletteWithAi00Prints()
        {
            var document = main.OpenCopy(out _);
            // The palette is the listView1 of the main form's private m_leftsideToolForm.
            var palette = Field<ListView>(Field<object>(main.Form, "m_leftsideToolForm"), "listView1");
            var messages = Work(() =>
            {
                palette.SelectedItems.Clear();
                // The GS1-128 item is found by its image key, not by its text.
                palette.Items.Cast<ListViewItem>().Single(i => i.ImageKey == "GS1Ico.png").Selected = true;
                // The list's protected OnMouseClick is invoked through reflection with a single
                // left click at (5, 5), which opens GS1CodeForm as a real click would.
                palette.GetType().GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(palette, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
            }, new Step
            {
                Window = nameof(GS1CodeForm),
                Fill = form =>
                {
                    var ai = Field<ComboBox>(form, "cmbAi");
                    // Application identifier 00 is chosen from the GS1Config items by its AiCode.
                    ai.SelectedItem = ai.Items.Cast<GS1Config>().Single(c => c.AiCode == "00");
                    Field<TextBox>(form, "txtData").Text = "12345678901234567";
                    Place(form, 2, 2, 45, 20);
                },
            });
            Assert.Empty(messages);
            // The check digit 5 is added to the 17 digits.
            Assert.Equal("(00)123456789012345675", document.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawBarCode>().Single().Content);
            // The scanner returns the same 20 digits without the brackets around the AI.
            Assert.Equal("00123456789012345675", Read(PrintImages(document).Single(), BarcodeFormat.CODE_128));
        }

        [Fact]
        public void UprightBarcodeSavedAfterATurnedOneKeepsItsWidthAndHeight()
        {
            var document = main.OpenCopy(out _);
            // The first barcode is turned 90 degrees through rdb90 before OK.
            Work(main.MenuItem("tsmInsertBarcode").PerformClick, Barcode("CODE128", form =>
            {
                SetContent(form, "TURNED1");
                Place(form, 2, 2, 45, 20);
                Field<RadioButton>(form, "rdb90").Checked = true;
            }));
            Work(main.MenuItem("tsmInsertBarcode").PerformClick, Barcode("CODE128", form =>
            {
                SetContent(form, "UPRIGHT2");
                Place(form, 2, 30, 45, 20);
            }));
            var upright = document.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawBarCode>().Single(b => b.Content == "UPRIGHT2");
            // Width and height are compared in drawing units (mm × DPI), rounded to whole units,
            // so a swap of 45 and 20 fails.
            Assert.Equal(45 * document.DrawArea.DPI, upright.Bounds.Width, 0);
            Assert.Equal(20 * document.DrawArea.DPI, upright.Bounds.Height, 0);
        }

        [Fact]
        public void LetterSerialOfTwoLettersIsRefusedWithItsMessage()
        {
            var document = main.OpenCopy(out _);
            // The refused OK leaves the dialog up with no steps left, so Work closes it after 40
            // idle ticks.
            var messages = Work(main.MenuItem("tsmInsertBarcode").PerformClick, Barcode("CODE128", form =>
            {
                Field<ComboBox>(form, "ndsCmbType").SelectedItem = "序号";
                Field<ComboBox>(form, "ndsCmbSerialStyle").SelectedItem = "大写字母(A - Z)";
                Field<TextBox>(form, "ndsTxtSerialStart").Text = "AB";
                Field<TextBox>(form, "ndsTxtSerialEnd").Text = "AD";
            }));
            Assert.Equal(new[] { "起始值不在范围内" }, messages);
            Assert.Empty(document.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawBarCode>());
        }

        [Fact]
        public void BarcodeBoundToAnExcelColumnPrintsOneLabelPerRow()
        {
            var document = main.OpenCopy(out _);
            // A unique temp CSV file with two rows and no header line.
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(sheet, "A-001,Gear\nB-002,Spring\n");
            // The first step presses the Excel file button instead of OK. The last step meets the
            // barcode dialog again once the file window and the sheet window have closed.
            var messages = Work(main.MenuItem("tsmInsertBarcode").PerformClick,
                // 数据类型 "Excel 导入", then 选择文件.
                Barcode("CODE128", form => Field<ComboBox>(form, "ndsCmbType").SelectedIndex = 2, "ndsBtnExcelFile"),
                new Step
                {
                    Window = "DialogForm",
                    Button = null,
                    // The file name box of the open-file window, then its accept button.
                    Fill = form => All(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sheet,
                },
                // The sheet's first column is chosen by a click into it.
                new Step
                {
                    Window = "ExcelForm",
                    Fill = form => typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(All(form).OfType<DataGridView>().Single(), new object[] { new DataGridViewCellEventArgs(1, 0) }),
                },
                Barcode("CODE128", form => Place(form, 2, 2, 45, 20)));
            // Deleted only after Work returns, when every dialog has closed.
            File.Delete(sheet);
            Assert.Empty(messages);
            var labels = PrintImages(document);
            // One label per sheet row, in row order.
            Assert.Equal(new[] { "A-001", "B-002" }, labels.Select(label => Read(label, BarcodeFormat.CODE_128)));
        }

        /// <summary>
        /// Depth-first: each control comes before its children, and every nested container is
        /// searched.
        /// </summary>
        static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
