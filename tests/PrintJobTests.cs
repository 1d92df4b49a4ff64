/*
 * UI tests that drive the main window, print preview, print settings form and print windows
 * through a shared MainWindowFixture, reaching non-public members by name through the Reflect
 * helpers. Several tests change static print settings or main-window properties and put them back
 * in finally blocks, because later tests read the same state. The network tests run a small TCP
 * server on loopback that answers like a KP printer, let the settings form save its address, set
 * up the print window as File > Print does and check what the server received. The rest check the
 * tape lengths, colours and images the print windows prepare in InitPrintImages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using VelnoTix.DialogForms;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    /// <summary>
    /// Tests of one xUnit collection do not run in parallel, which these need since they share one
    /// main window and static settings.
    /// </summary>
    [Collection("MainWindow")]
    public class PrintJobTests
    {
        readonly MainWindowFixture main;

        public PrintJobTests(MainWindowFixture main) => this.main = main;

        /// <summary>The dark pixels of a control as it paints itself.</summary>
        static List<int> DarkPixels(Control c)
        {
            var dark = new List<int>();
            using (var bmp = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                // Each dark pixel is stored as its row-major index y * width + x, so in a
                // 100-pixel-wide control the pixel at x 3, y 2 is 203; two renderings give equal
                // lists only when the same pixels are dark.
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.5f) dark.Add(y * bmp.Width + x);
            }
            return dark;
        }

        [Fact]
        public void PreviewCanvasShowsTheLabelAndEachSerialValue()
        {
            var document = main.OpenCopy(out _);
            document.DrawArea.AddNewDrawText(new Rectangle(20, 20, 300, 40), "PREVIEW");
            // From 7 to 11 at interval 2 the serial takes 7, 9 and 11, so the preview has further
            // values to step to.
            var serial = new DrawSerialNumber(new Point(20, 120), new Size(120, 40)) { SNStyle = SNStyle.SNStyle000_999, StartValue = "7", EndValue = "11", Interval = 2 };
            serial.BuildText();
            document.DrawArea.AddNewObject(serial);
            document.BuildCurrentPageVO();
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                preview.Show();
                // DoEvents lets the shown form handle its pending layout and paint messages before
                // the canvas is captured.
                Application.DoEvents();
                var canvas = ((PaintBoard)Field(preview, "paintBoard")).DrawArea;
                var first = DarkPixels(canvas);
                Assert.NotEmpty(first);
                // Stepping to the next page must change the dark pixels, that is, another serial
                // value is drawn.
                Call(preview, "tsbNext_Click", null, EventArgs.Empty);
                Assert.NotEqual(first, DarkPixels(canvas));
                preview.Close();
            }
        }

        [Fact]
        public void SavedLabelOpensAgainWithItsBarCode()
        {
            var document = main.OpenCopy(out string file);
            var barCode = new DrawBarCode();
            barCode.InitBarCode(ZXing.BarcodeFormat.CODE_128);
            document.DrawArea.AddNewObject(barCode);
            // Saving goes through the main menu's tsmSave item, as a click would, into the file
            // OpenCopy named.
            main.MenuItem("tsmSave").PerformClick();
            document.Close();
            Application.DoEvents();

            // Reopening the saved file must activate a document whose active layer holds a barcode
            // object.
            VelnoTix.Materials.ProjectLauncher.LaunchOpen(file);
            Assert.Contains(main.Form.CurrentActivatedPaintDocument.DrawArea.ActiveLayer.Graphics.Items, o => o is DrawBarCode);
            System.IO.File.Delete(file);
        }

        /// <summary>The print settings dialog as File > Print shows it, for the KP series.</summary>
        PrintSettingsForm SettingsForm()
        {
            // The series is set in the initializer, before Show raises Load.
            var form = new PrintSettingsForm { CurrentPrinter = PrinterSeries.KP };
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void PrintSettingsShowTheNetworkPrinterAddress()
        {
            string devPath = main.Form.DevPath;
            // With the saved path emptied, the combo box is expected to show the main window's
            // DevPath.
            PrintSettingsForm.CurrentSettings.DevPath = "";
            main.Form.DevPath = "127.0.0.1:9100";
            try
            {
                using (var form = SettingsForm())
                    Assert.Equal("127.0.0.1:9100", ((ComboBox)Field(form, "cbbModels")).Text);
            }
            finally { main.Form.DevPath = devPath; }
        }

        [Fact]
        public void WindowsPrinterNameTakesTheSystemPrinterRoute()
        {
            // From a saved host:port address, typing a plain printer name and saving must move
            // both the saved path and the main window's system printer to that name.
            PrintSettingsForm.CurrentSettings.DevPath = "127.0.0.1:9100";
            using (var form = SettingsForm())
            {
                ((ComboBox)Field(form, "cbbModels")).Text = "Office Printer";
                Call(form, "SaveSettings");
            }
            Assert.Equal("Office Printer", PrintSettingsForm.CurrentSettings.DevPath);
            Assert.Equal("Office Printer", main.Form.SystemPrintDevice);
            main.Form.SystemPrintDevice = "";
        }

        [Fact]
        public void CurrentPagePrintedTwiceHasATapeLengthForEachLabel()
        {
            var document = main.OpenCopy(out _);
            document.DrawArea.AddNewDrawText(new Rectangle(20, 20, 300, 40), "TWICE");
            document.BuildCurrentPageVO();
            // Two copies of the opened page under page range # must give one image and one tape
            // length for each copy.
            document.ProjectVO.Pages[document.ProjectVO.OpenedPageIndex].PageCopy = 2;
            // The range is shared static state, so its value is kept here and put back in finally.
            string range = PrintSettingsForm.CurrentSettings.PageRange;
            PrintSettingsForm.CurrentSettings.PageRange = "#";
            try
            {
                using (var preview = new PrintPreviewForm(document.ProjectVO))
                {
                    Assert.Equal(2, preview.BuildPrintImageList(out _).Count);
                    Assert.Equal(2, preview.PageTapLengths.Count);
                }
            }
            finally { PrintSettingsForm.CurrentSettings.PageRange = range; }
        }

        [Fact]
        public void DieCutSheetsOfCopiedLabelsTakeTheirOwnLabelsTapeLength()
        {
            // Two labels of 20 and 30 mm, two copies each, placed two to a sheet along the tape.
            var setting = new PrintSettingsVO { Copy = 2, OneByOne = false, DieCutCount = 2, DieCutDirect = 0, DieCutSame = false };
            setting.PageModel.ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel";
            setting.PageModel.ModelJson = "{\"PaperType\":0,\"TapeLength\":20,\"TapeWidth\":9}";
            using (var window = new frmLibUsbPrintCrt("no-device"))
            {
                window.CurrentSetting = setting;
                // The image widths 160 and 240 keep the 2:3 ratio of the 20 and 30 mm tape
                // lengths.
                window.Images = new List<Image> { new Bitmap(160, 72), new Bitmap(240, 72) };
                window.PageTapLengths = new List<float> { 20, 30 };
                Call(window, "InitPrintImages");
                // Each sheet holds two copies of one label along the tape, so the sheets measure 2
                // x 20 = 40 and 2 x 30 = 60.
                Assert.Equal(new[] { 40f, 60f }, window._allPageTapLengths);
            }
        }

        [Fact]
        public void AllPagesPrintKeepThePlainPageTapeLengthBeforeASerialPage()
        {
            var document = main.OpenCopy(out _);
            document.DrawArea.AddNewDrawText(new Rectangle(20, 20, 300, 40), "PLAIN");
            document.BuildCurrentPageVO();
            // After CreateNewSubPage the serial goes onto the second page, leaving the text alone
            // on page 0.
            document.CreateNewSubPage();
            var serial = new DrawSerialNumber(new Point(20, 20), new Size(120, 40)) { SNStyle = SNStyle.SNStyle000_999, StartValue = "1", EndValue = "3", Interval = 1 };
            serial.BuildText();
            document.DrawArea.AddNewObject(serial);
            document.BuildCurrentPageVO();
            // Set after the page value object is built: the first tape length must be this 77 of
            // the plain page, not a length from the serial page after it.
            document.ProjectVO.Pages[0].PageLength = 77;
            string range = PrintSettingsForm.CurrentSettings.PageRange;
            PrintSettingsForm.CurrentSettings.PageRange = "*";
            try
            {
                using (var preview = new PrintPreviewForm(document.ProjectVO))
                {
                    // One plain page plus a serial running 1, 2, 3 gives 1 + 3 = 4 images.
                    Assert.Equal(4, preview.BuildPrintImageList(out _).Count);
                    Assert.Equal(77, preview.PageTapLengths[0]);
                }
            }
            finally { PrintSettingsForm.CurrentSettings.PageRange = range; }
        }

        [Fact]
        public void SavedNoCutStaysNoCutWhenPrintSettingsAreSavedAgain()
        {
            // Save opens the settings form, checks the named cut radio button when one is given,
            // and saves; null saves whatever the form loaded.
            void Save(string cut)
            {
                using (var form = SettingsForm())
                {
                    if (cut != null) ((RadioButton)Field(form, cut)).Checked = true;
                    Call(form, "SaveSettings");
                }
            }
            try
            {
                // rbCut2 is saved, then the form is reopened and saved untouched; the cut must
                // still read CUT_NONE afterwards.
                Save("rbCut2");
                Save(null);
                Assert.Equal(CutType.CUT_NONE, PrintSettingsForm.CurrentSettings.CutType);
            }
            finally { Save("rbCut0"); }
        }

        [Fact]
        public void EnglishPaperTypeChosenIsTheOneSaved()
        {
            string language = MultiLanguage.DefaultLanguage;
            int paperType = PrintSettingsForm.CurrentSettings.PaperTypeSet;
            // English is set before the form is created so its paper types are listed in English.
            MultiLanguage.DefaultLanguage = "English";
            try
            {
                using (var form = SettingsForm())
                {
                    var types = (ComboBox)Field(form, "cmbPapeTyper");
                    // Every item but Gap is selected and saved in turn, and none may save paper
                    // type 1, the value the message calls gap.
                    foreach (string type in types.Items.Cast<object>().Select(t => t.ToString()).Where(t => t != "Gap").ToList())
                    {
                        types.SelectedItem = type;
                        Call(form, "SaveSettings");
                        Assert.True(PrintSettingsForm.CurrentSettings.PaperTypeSet != 1, type + " was saved as gap");
                    }
                }
            }
            finally
            {
                MultiLanguage.DefaultLanguage = language;
                PrintSettingsForm.CurrentSettings.PaperTypeSet = paperType;
            }
        }

        /// <summary>
        /// A KP printer on loopback: answers each command frame (C0 40 ..) with 64 bytes whose status
        /// says "printing" from start print (13) until the label ending the job (flag 08) is printed,
        /// and each data frame announced by command 5A with 64 bytes; it counts the images (flag 04).
        /// </summary>
        sealed class KpPrinter : IDisposable
        {
            /// <summary>
            /// Port 0 takes a free port; Path reads it back from LocalEndpoint once Start has bound
            /// the listener.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Written by the server thread; InkBytes counts non-zero bytes of data frames after
            /// their headers.
            /// </summary>
            public int Images, InkBytes;
            public string Path => "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;

            public KpPrinter(bool answers)
            {
                listener.Start();
                // A background thread cannot hold the test process open; it serves a single
                // connection.
                new Thread(() => Serve(answers)) { IsBackground = true }.Start();
            }

            void Serve(bool answers)
            {
                try
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        var buf = new byte[65536];
                        // dataLeft counts the bytes of an announced data frame still to come and
                        // frameLength its full size, so a read is a frame's first exactly when
                        // they are equal.
                        int n, dataLeft = 0, frameLength = 0, askedAfterEnd = 0;
                        bool printing = false, ended = false;
                        while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                        {
                            // A silent printer reads and drops every byte and never replies.
                            if (!answers) continue;
                            var reply = new byte[64];
                            if (dataLeft > 0)
                            {
                                // Only a frame's first read carries the 14-byte header, with the
                                // flags in byte 2; later reads are all data.
                                int header = dataLeft == frameLength ? 14 : 0;
                                if (header > 0 && (buf[2] & 0x04) != 0) Images++;
                                ended |= header > 0 && (buf[2] & 0x08) != 0;
                                InkBytes += buf.Skip(header).Take(n - header).Count(b => b != 0);
                                dataLeft -= n;
                                // No answer is sent until the whole frame has arrived.
                                if (dataLeft > 0) continue;
                            }
                            else
                            {
                                if (buf[4] == 0x13) printing = true;
                                // Outside a data frame byte 4 is the command; bytes 2 and 3 give
                                // the length big-endian, so 01 00 announces 256 bytes.
                                if (buf[4] == 0x5A) dataLeft = frameLength = (buf[2] << 8) | buf[3];
                                // The last label is still printing at the first status query after the job's end.
                                if (buf[4] == 0x12 && ended && ++askedAfterEnd > 1) printing = false;
                                // Byte 3 set to 04 reports printing; byte 5 reports the images
                                // received so far, wrapped to one byte.
                                if (printing) reply[3] = 0x04;
                                reply[5] = (byte)Images;
                            }
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (Exception) { }
            }

            public void Dispose() => listener.Stop();
        }

        /// <summary>File > Print's network route: the print window as the main window sets it up, run to its result.</summary>
        bool PrintToNetwork(KpPrinter printer, out frmOEMPrintCrt window)
        {
            var document = main.OpenCopy(out _);
            document.DrawArea.AddNewDrawText(new Rectangle(20, 20, 300, 40), "NETWORK");
            document.BuildCurrentPageVO();
            using (var form = SettingsForm())
            {
                ((ComboBox)Field(form, "cbbModels")).Text = printer.Path;
                ((NumericUpDown)Field(form, "nudCopy")).Value = 2;
                ((ComboBox)Field(form, "cmbPapeTyper")).SelectedItem = "黑标";
                ((RadioButton)Field(form, "rbRangeCurrent")).Checked = true;
                // The choices are saved, so the print window below reads them from CurrentSettings
                // as File > Print would.
                Call(form, "SaveSettings");
            }
            var setting = PrintSettingsForm.CurrentSettings;
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                // The window goes back through out so the caller can inspect it, and the caller
                // disposes it.
                window = new frmOEMPrintCrt();
                window.DevPath = setting.DevPath;
                window.CurrentSetting = setting;
                window.Images = preview.BuildPrintImageList(out _);
                window.PageTapLengths = preview.PageTapLengths;
                // Images times copies: one current page at 2 copies gives 2.
                window.PrintCount = window.Images.Count * setting.Copy;
                // Images are prepared first, then DoPrint sends them and its bool result is the
                // route's result.
                Call(window, "InitPrintImages");
                return (bool)Call(window, "DoPrint", window.CurrentSetting, window.Images);
            }
        }

        [Fact]
        public void NetworkPrintSendsEveryCopyOfTheLabelToTheKpPrinter()
        {
            using (var printer = new KpPrinter(true))
            {
                Assert.True(PrintToNetwork(printer, out var window));
                // The paper item chosen in PrintToNetwork must be saved as paper type 2.
                Assert.Equal(2, window.CurrentSetting.PaperTypeSet);
                // 当前页 sends the label's whole 50 mm length, as 全部 does
                Assert.Equal(new[] { 50f }, window.PageTapLengths);
                window.Dispose();
                // Two copies of one label must reach the printer as two flagged images with some
                // non-zero data.
                Assert.Equal(2, printer.Images);
                Assert.True(printer.InkBytes > 0);
            }
        }

        [Fact]
        public void NetworkPrintToAPrinterThatNeverAnswersFails()
        {
            using (var printer = new KpPrinter(false))
            {
                // DoPrint must return false when the server reads but never answers.
                Assert.False(PrintToNetwork(printer, out var window));
                window.Dispose();
            }
        }

        [Fact]
        public void DeviceSettingsOpenForAKpPrinterOnTheNetwork()
        {
            string devPath = main.Form.DevPath;
            var series = main.Form._currentPrinter;
            // A KP series with a host:port path must open one device settings window; Single
            // throws on none or several.
            main.Form.DevPath = "127.0.0.1:9";
            main.Form._currentPrinter = PrinterSeries.KP;
            try
            {
                ((ToolStripItem)Field(main.Form, "menuItemDeviceSet")).PerformClick();
                Application.DoEvents();
                var window = Application.OpenForms.OfType<frmKPDeviceSet>().Single();
                window.Close();
            }
            finally
            {
                main.Form.DevPath = devPath;
                main.Form._currentPrinter = series;
            }
        }

        [Fact]
        public void DeviceSettingsStartWithNoDeviceInfoReadLeavesTheWindowOpen()
        {
            using (var window = new frmKPDeviceSet("127.0.0.1:9"))
            {
                window.Show();
                Application.DoEvents();
                Call(window, "btnStart_Click", null, EventArgs.Empty);
                // Start pressed before any device information is read must leave the window open.
                Assert.False(window.IsDisposed);
            }
        }

        /// <summary>A print window for two plain 80 x 40 labels of 30 and 50 mm, with the print settings' paper.</summary>
        static frmPrintCrt UsbPrintWindow()
        {
            var window = new frmPrintCrt { CurrentSetting = PrintSettingsForm.CurrentSettings };
            // One row per sheet; the two labels take 30 and 50 mm of tape.
            window.CurrentSetting.PaperModel.VCount = 1;
            window.Images = new List<Image> { new Bitmap(80, 40), new Bitmap(80, 40) };
            window.PageTapLengths = new List<float> { 30, 50 };
            return window;
        }

        [Fact]
        public void ColourJobKeepsItsColoursWhenItIsPrintedAgain()
        {
            using (var window = UsbPrintWindow())
            {
                window.CurrentSetting.Option.ChromaticPrinting = true;
                window.Colors = new List<Color> { Color.Black, Color.Red };
                window.ColorNames = new List<string> { "黑色", "红色" };
                Call(window, "InitPrintImages");
                // 重新打印 prepares the images again
                Call(window, "InitPrintImages");
                // After the second run the colours must still be black then red, neither repeated
                // nor reordered.
                Assert.Equal(new[] { Color.Black, Color.Red }, window._allColors);
            }
        }

        [Fact]
        public void DieCutSheetsOfTwoCopiesKeepEachLabelsTapeLength()
        {
            using (var window = UsbPrintWindow())
            {
                window.CurrentSetting.Copy = 2;
                window.CurrentSetting.OneByOne = false;
                window.CurrentSetting.DieCutCount = 2;
                window.CurrentSetting.DieCutSame = false;
                // Unlike direction 0 in the die-cut test above, where two copies' lengths add up,
                // direction 1 here must keep each label's own 30 and 50 mm.
                window.CurrentSetting.DieCutDirect = 1;
                Call(window, "InitPrintImages");
                Assert.Equal(new[] { 30f, 50f }, window._allPageTapLengths);
            }
        }

        [Fact]
        public void TwoRowSheetWhoseRowsCannotBeCutIsNotPrepared()
        {
            using (var window = UsbPrintWindow())
            {
                // 4 mm between the rows: the first 20-dot row with its half gap is taller than the 40-dot label
                window.CurrentSetting.Option.ChromaticPrinting = false;
                window.CurrentSetting.PaperModel.VCount = 2;
                window.CurrentSetting.PaperModel.VSpace = 4;
                // One row and no space are restored even when the assertion fails, so later
                // windows start from a single row.
                try { Assert.ThrowsAny<Exception>(() => Call(window, "InitPrintImages")); }
                finally { window.CurrentSetting.PaperModel.VCount = 1; window.CurrentSetting.PaperModel.VSpace = 0; }
            }
        }
    }
}
