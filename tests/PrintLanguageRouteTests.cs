/*
 * Tests the routes that turn a label into printer language: a network print to a BP printer
 * emulated on a loopback socket, the device driver's page layout, and the ZPL symbology chosen for
 * each bar code layer. ZplPrinter answers the driver's TP3000 command frames and collects each ZPL
 * job. JobBitmap unpacks a job's ^GFA graphic so the test can decode the printed bar code. The
 * tests share the MainWindow collection, so they run one at a time against the fixture's main
 * window. The network test restores the device type that saving print settings overwrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using VelnoTix.DialogForms;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    [Collection("MainWindow")]
    public class PrintLanguageRouteTests
    {
        readonly MainWindowFixture main;

        public PrintLanguageRouteTests(MainWindowFixture main) => this.main = main;

        /// <summary>
        /// A BP printer speaking ZPL on loopback: each TP3000 command frame (64 bytes: command, data
        /// length, data, zero fill) gets the 20-byte answer TP3000SendCmdReturn reads for the language
        /// (0x61: 1 = ZPL), the model (104) and the resolution (99: dots/mm x 100, 0 for none), else the 64-byte status
        /// TP3000SendCmd reads: print head down, the labels printed so far. The bytes between frames are ZPL jobs, each ending with ^PQ .. ^XZ.
        /// </summary>
        sealed class ZplPrinter : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port. Path reads the port it picked, which is
            /// only known after Start runs in the constructor.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            public readonly List<string> Jobs = new List<string>();
            public string Path => "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;

            readonly string model;
            readonly int dpi;
            public ZplPrinter(string model, int dpi)
            {
                this.model = model; this.dpi = dpi;
                listener.Start();
                // The thread is a background thread, so a test that never connects does not keep
                // the process alive. It serves one connection.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// A frame is 64 characters whose second character holds the data length, at most 62,
            /// and whose tail after the data is all zero fill; with a length of 4, characters 6 to
            /// 63 must be NUL. Anything that fails this test is treated as job text.
            /// </summary>
            static bool IsFrame(string s) => s.Length >= 64 && s[1] <= 62 && s.Substring(2 + s[1], 62 - s[1]).Trim('\0').Length == 0;

            void Serve()
            {
                try
                {
                    // Only a single client is accepted. Once it disconnects, Read returns 0 and
                    // the thread ends.
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        // Latin-1 maps each byte to the char of the same value, so frame bytes
                        // such as the data length can be read as chars and cut back out by index.
                        var latin1 = Encoding.GetEncoding(28591);
                        var buf = new byte[65536];
                        string pending = "";
                        int n;
                        while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                        {
                            // A read may end partway through a frame or a job, so unparsed text is
                            // kept in pending. The inner loop then consumes as many whole frames
                            // and jobs as pending holds.
                            pending += latin1.GetString(buf, 0, n);
                            while (true)
                            {
                                if (IsFrame(pending))
                                {
                                    // Language, model and resolution queries get the 20-byte
                                    // answer. Any other command gets the 64-byte status, with the
                                    // number of jobs received so far at offset 4.
                                    var reply = new byte[pending[0] == 0x61 || pending[0] == 104 || pending[0] == 99 ? 20 : 64];
                                    if (pending[0] == 0x61) reply[0] = 1;
                                    else if (pending[0] == 104) Encoding.ASCII.GetBytes(model).CopyTo(reply, 0);
                                    else if (pending[0] == 99) { reply[0] = (byte)dpi; reply[1] = (byte)(dpi >> 8); }
                                    else { reply[4] = (byte)Jobs.Count; reply[6] = 0x20; }
                                    stream.Write(reply, 0, reply.Length);
                                    // Drops the consumed frame and loops, since more frames or a
                                    // whole job may already be buffered.
                                    pending = pending.Substring(64);
                                    continue;
                                }
                                // A job is complete only when ^XZ follows ^PQ, so an ^XZ earlier
                                // in the stream does not end it. With no such pair yet, the loop
                                // waits for more bytes.
                                int pq = pending.IndexOf("^PQ", StringComparison.Ordinal);
                                int end = pq < 0 ? -1 : pending.IndexOf("^XZ", pq, StringComparison.Ordinal);
                                if (end < 0) break;
                                Jobs.Add(pending.Substring(0, end + 3));
                                // Line breaks after ^XZ are trimmed so the next job or frame
                                // starts at pending[0], where IsFrame expects the command.
                                pending = pending.Substring(end + 3).TrimStart('\r', '\n');
                            }
                        }
                    }
                }
                catch (Exception) { }
            }

            /// <summary>
            /// Stopping the listener makes a pending AcceptTcpClient throw, and the catch in Serve
            /// absorbs that.
            /// </summary>
            public void Dispose() => listener.Stop();
        }

        /// <summary>The job's ^GFA bitmap (Z64: zlib, Base64; rows of bytes, a set bit is a black dot).</summary>
        static Bitmap JobBitmap(string job)
        {
            // Group 1 is the third number, the bytes per row. Group 2 is the Base64 payload
            // between the :Z64: marker and the next colon.
            var gfa = Regex.Match(job, @"\^GFA,\d+,\d+,(\d+),:Z64:([A-Za-z0-9+/=]+):");
            int rowBytes = int.Parse(gfa.Groups[1].Value);
            byte[] packed = Convert.FromBase64String(gfa.Groups[2].Value);
            var dots = new MemoryStream();
            // Z64 data is zlib; skipping its 2-byte header leaves a raw deflate stream that
            // DeflateStream can read.
            using (var z = new DeflateStream(new MemoryStream(packed, 2, packed.Length - 2), CompressionMode.Decompress))
                z.CopyTo(dots);
            byte[] bits = dots.ToArray();
            // Width is 8 dots per row byte and height is the number of rows in the data: for 50
            // bytes a row and 12000 bytes, the bitmap is 400 x 240.
            var bitmap = new Bitmap(rowBytes * 8, bits.Length / rowBytes);
            // Bits are read most significant first: x = 10 is bit 0x80 >> 2 = 0x20 of the row's
            // byte 1.
            for (int y = 0; y < bitmap.Height; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    bitmap.SetPixel(x, y, (bits[y * rowBytes + x / 8] & (0x80 >> x % 8)) != 0 ? Color.Black : Color.White);
            return bitmap;
        }

        /// <summary>
        /// Resolution 0 gives no dots/mm, and the expected 400 x 240 dots is 50 x 30 mm at 8
        /// dots/mm. A resolution of 1180 is 11.8 dots/mm, giving 590 x 354.
        /// </summary>
        [Theory]
        [InlineData("BP106", 0, "^PW400", "^LL240")]
        [InlineData("BP108", 1180, "^PW590", "^LL354")]
        public void NetworkPrintSendsEachCopyAsAZplJobWithTheLabelAndTheBlackMarkMedium(string model, int dpi, string width, string length)
        {
            // Saving settings below changes the shared device type, so it is kept here and
            // restored in finally for the tests that run later.
            int devType = PrintSettingsForm.CurrentSettings.DevType;
            try
            {
                using (var printer = new ZplPrinter(model, dpi))
                {
                    // Works on a copy of the fixture's document, adding a text item and a Code 128
                    // bar code whose content can be read back.
                    var document = main.OpenCopy(out _);
                    document.DrawArea.AddNewDrawText(new Rectangle(20, 20, 300, 40), "LANGUAGE");
                    var barCode = new DrawBarCode();
                    barCode.InitBarCode(ZXing.BarcodeFormat.CODE_128);
                    barCode.BarcodeFormat = 0;
                    barCode.BarcodeFormatEx = BarcodeFormatEx.Code128;
                    barCode.Content = "123456789";
                    barCode.Bounds = new RectangleF(20, 140, 300, 60);
                    document.DrawArea.AddNewObject(barCode);
                    // Builds the page's value object from the draw area; the print setting below
                    // takes its ProjectVO.
                    document.BuildCurrentPageVO();
                    // A BPSunjin label on a network path: the print settings give it the device type Vellevia_BP437.
                    using (var form = new PrintSettingsForm { CurrentPrinter = PrinterSeries.BPSunjin })
                    {
                        // The form is shown and pumped once so its controls exist before its
                        // private fields are set by reflection.
                        form.Show();
                        Application.DoEvents();
                        ((ComboBox)Field(form, "cbbModels")).Text = printer.Path;
                        ((NumericUpDown)Field(form, "nudCopy")).Value = 2;
                        ((ComboBox)Field(form, "cmbPapeTyper")).SelectedItem = "黑标";
                        // Stores the path, two copies and the paper type into
                        // PrintSettingsForm.CurrentSettings, which the print window then reads.
                        Call(form, "SaveSettings");
                    }
                    // File > Print's network route for a BP: no images, the print setting to draw them from.
                    var setting = PrintSettingsForm.CurrentSettings;
                    // PrintCount takes the saved copy count of 2, which the printer should receive
                    // as two jobs.
                    var window = new frmOEMPrintCrt { DevPath = setting.DevPath, CurrentSetting = setting, PrintCount = setting.Copy };
                    window.PrintSetting = new PrintSetting
                    {
                        CurrentSetting = setting, DrawArea = document.DrawArea, Model = document.Model,
                        PageIndex = document.ProjectVO.OpenedPageIndex, ProjectVO = document.ProjectVO
                    };
                    // DoPrint is private and takes the setting and a null image list. If it fails,
                    // its error text becomes the assertion message.
                    Assert.True((bool)Call(window, "DoPrint", setting, null), window.error);
                    window.Dispose();
                    // Expects one ZPL job per copy.
                    Assert.Equal(2, printer.Jobs.Count);
                    // The 50 x 30 mm label at the printer's 8 or 11.8 dots/mm, upright: the bar code reads across in its lower half.
                    var reader = new ZXing.BarcodeReader { AutoRotate = false };
                    reader.Options.PossibleFormats = new[] { ZXing.BarcodeFormat.CODE_128 };
                    // Every job must select mark sensing with ^MNM and carry the label width and
                    // length for this model's resolution.
                    Assert.All(printer.Jobs, job =>
                    {
                        Assert.Contains("^MNM", job);
                        Assert.Contains(width, job);
                        Assert.Contains(length, job);
                        // Decoding only the lower half checks that the bar code, drawn 140 to 200
                        // units down, lands there and reads upright.
                        using (var bitmap = JobBitmap(job))
                        using (var lowerHalf = bitmap.Clone(new Rectangle(0, bitmap.Height / 2, bitmap.Width, bitmap.Height / 2), bitmap.PixelFormat))
                            Assert.Equal("123456789", reader.Decode(lowerHalf)?.Text);
                    });
                }
            }
            finally { PrintSettingsForm.CurrentSettings.DevType = devType; }
        }

        /// <summary>
        /// Builds a page holding text and a decorative frame made from a 100 x 60 rectangle
        /// outline, then lets the device driver load it.
        /// </summary>
        [Fact]
        public void DeviceDriverLaysOutALabelWithADecorativeFrame()
        {
            var document = main.OpenCopy(out _);
            document.DrawArea.AddNewDrawText(new Rectangle(20, 20, 300, 40), "FRAMED");
            using (var outline = new GraphicsPath())
            {
                outline.AddRectangle(new Rectangle(0, 0, 100, 60));
                // PathData copies the outline's points and types, so the frame keeps them after
                // the path is disposed.
                document.DrawArea.AddNewObject(new DrawDecorativeFrame(outline.PathData));
            }
            document.BuildCurrentPageVO();
            using (var driver = new PrintDriver_Device())
            {
                driver.printSetting = new PrintSetting { CurrentSetting = PrintSettingsForm.CurrentSettings, DrawArea = document.DrawArea, ProjectVO = document.ProjectVO };
                // LoadPage(0) lays out the first page into the driver's private paintBoard, which
                // is read here by reflection.
                driver.LoadPage(0);
                // The page the driver lays out holds both items, the frame with its outline (a PathData).
                var board = Field<Vellevia.LibCore.PaintBoard>(driver, "paintBoard");
                Assert.Equal(2, board.DrawArea.ActiveLayer.Graphics.Count);
            }
        }

        /// <summary>
        /// Each bar code layer must produce its own ZPL bar code command: ^BC for Code 128 and ^BK
        /// for Codabar.
        /// </summary>
        [Fact]
        public void BarCodeLayersTakeTheirOwnZplSymbology()
        {
            var document = main.OpenCopy(out _);
            using (var preview = new PrintPreviewForm(document.ProjectVO))
            {
                foreach (var pair in new[] { Tuple.Create(ZXing.BarcodeFormat.CODE_128, "^BC"), Tuple.Create(ZXing.BarcodeFormat.CODABAR, "^BK") })
                {
                    var barCode = new DrawBarCode { IsElementPrint = true };
                    barCode.InitBarCode(pair.Item1);
                    // Describes a 50 x 30 mm label at 8 dots/mm with a 3 mm gap and one copy. It
                    // is rebuilt for each format, so each job holds only that format's layer.
                    var config = new Vellevia.LibCore.PrintConfig { PageWidth = 50, PageHeight = 30, DPIX = 8, DPIY = 8, Gap = 3, Copy = 1 };
                    // The preview form converts the draw object into the layer configurations that
                    // the ZPL driver prints.
                    config.Layers = preview.GetPrintLayers(new List<DrawObject> { barCode }, config);
                    Assert.Contains(pair.Item2, Encoding.UTF8.GetString(new PrintDriver_ZPL { printSettingConfig = config }.HCreatePrint().ToArray()));
                }
            }
        }
    }
}
