/*
 * Builds a 50 × 30 mm label config and checks the command bytes the ZPL and EPL drivers produce
 * for it. It also checks that HCreatePrintHelper's graphics commands keep bitmap bytes, and the
 * size of a double-byte font file saved by frmBPFont. Label and Text give each test a one-copy
 * config with layers in the order passed, and Zpl decodes any driver output as UTF-8 for string
 * checks. HCreatePrintHelper's language setting is static, so the test that changes it restores it
 * in finally.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.UsbDev;
using Xunit;
using static Vellevia.Tests.Reflect;

namespace Vellevia.Tests
{
    public class PrinterLanguageTests
    {
        /// <summary>
        /// 8 dots per millimetre on both axes, so 50 × 30 mm is 400 × 240 dots; Layers keeps the
        /// order the layers are passed in.
        /// </summary>
        static PrintConfig Label(params object[] layers) => new PrintConfig
        {
            PageWidth = 50, PageHeight = 30, DPIX = 8, DPIY = 8, Gap = 3, Copy = 1,
            Layers = new List<object>(layers),
        };

        static TextLayerConfig Text(string content) => new TextLayerConfig
        {
            Content = content, FontName = "Arial", FontSize = 10, X = 2, Y = 2, Width = 30, Height = 8,
            ContentColor = Color.Black, Var = "",
        };

        /// <summary>
        /// Also used for EPL output; the bytes are copied to an array and read as UTF-8.
        /// </summary>
        static string Zpl(IEnumerable<byte> bytes) => Encoding.UTF8.GetString(new List<byte>(bytes).ToArray());

        [Fact]
        public void ZplJobCarriesTheLabelsTextBetweenStartAndEnd()
        {
            var zpl = new PrintDriver_ZPL { printSettingConfig = Label(Text("HELLO 123")) };
            string job = Zpl(zpl.HCreatePrint());
            Assert.StartsWith("^XA", job);
            Assert.Contains("HELLO 123", job);
            // Copy = 1 in Label gives the quantity command ^PQ1.
            Assert.Contains("^PQ1,", job);
            // The job ends with ^XZ followed by the platform newline.
            Assert.EndsWith("^XZ" + System.Environment.NewLine, job);
        }

        [Fact]
        public void ZplSettingsGiveSizeInDotsAndThePaperSensor()
        {
            var config = Label();
            config.PaperType = 0; // continuous
            string settings = Zpl(new PrintDriver_ZPL { printSettingConfig = config }.HCreatePrintSetting());
            // 50 mm × 8 dots = 400 for ^PW, and 30 mm × 8 = 240 for ^LL.
            Assert.Contains("^PW400", settings);
            Assert.Contains("^LL240", settings);
            Assert.Contains("^MNN,0", settings);

            config.PaperType = (Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType)1; // die-cut: gap sensing
            settings = Zpl(new PrintDriver_ZPL { printSettingConfig = config }.HCreatePrintSetting());
            Assert.Contains("^MNW,3", settings);
        }

        [Fact]
        public void ZplSettingsCutOnlyWhenCuttingIsChosen()
        {
            var config = Label();
            config.CutType = 3; // full cut
            string settings = Zpl(new PrintDriver_ZPL { printSettingConfig = config }.HCreatePrintSetting());
            // Cut type 3 must give the cutter mode ^MMC and not ^MMP; type 0 gives no ^MMC.
            Assert.Contains("^MMC", settings);
            Assert.DoesNotContain("^MMP", settings);

            config.CutType = 0;
            settings = Zpl(new PrintDriver_ZPL { printSettingConfig = config }.HCreatePrintSetting());
            Assert.DoesNotContain("^MMC", settings);
        }

        [Fact]
        public void ZplJobWritesTheEpcOfAnRfidLayer()
        {
            var rfid = new RfidLayerConfig
            {
                Content = "urn:epc:id:sgtin:0614141.812345.6789",
                EPCType = Vellevia.LibCore.DrawObjects.DrawRfid.EPCT.SGTIN_96,
                RfidType = Vellevia.LibCore.DrawObjects.DrawRfid.ReaderTypeEnum.Gen2,
            };
            string job = Zpl(new PrintDriver_ZPL { printSettingConfig = Label(rfid) }.HCreatePrint());
            Assert.Contains("^RFW,E", job);
            // The URN's number parts 0614141, 812345 and 6789 appear comma-separated after 53 in
            // the field data.
            Assert.Contains("^FD53,0614141,812345,6789^FS", job);
        }

        [Fact]
        public void EplImagesPrintAtLayerSizeAndKeepEachOther()
        {
            byte[] png;
            using (var bmp = new Bitmap(16, 16))
            using (var ms = new System.IO.MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                png = ms.ToArray();
            }
            // The first image at (2, 12) mm is (16, 96) dots; its right-hand tiles start 40 dots
            // further in at x = 56, the GG line checked below.
            var first = new ImageLayerConfig { FileData = png, X = 2, Y = 12, Width = 10, Height = 10 };
            var second = new ImageLayerConfig { FileData = png, X = 30, Y = 2, Width = 10, Height = 10 };
            var rfid = new RfidLayerConfig { Content = "A1B2C3" };
            // Layers are passed as second, first, rfid; both images share the same blank 16 × 16
            // PNG.
            var epl = new PrintDriver_EPL { printSettingConfig = Label(second, first, rfid) };
            epl.HCreatePrintSetting();
            string[] lines = Zpl(epl.HCreatePrint()).Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);
            // N clears the label image, so only the one before all layers may be sent.
            Assert.Equal("N", lines[0]);
            Assert.Single(System.Array.FindAll(lines, l => l == "N"));
            // 10 mm at 8 dots/mm is 80 dots, so the right-hand tiles start 40 dots in.
            Assert.Contains("GG56,96,\"GRAPHICP1\"", lines);
            // The RFID write gives its form (HEX) and area (EPC) as numbers; "A1B2C3" pads to 4 bytes.
            Assert.Contains("RF1,1,0,4,1,A1B2C300", lines);
        }

        [Fact]
        public void GraphicsCommandTextKeepsTheBitmapBytes()
        {
            byte[] png;
            // A 16 × 8 picture, white with its left 8 × 8 square black.
            using (var bmp = new Bitmap(16, 8))
            using (var ms = new System.IO.MemoryStream())
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 0, 0, 8, 8);
                }
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                png = ms.ToArray();
            }
            // Kept here and restored in finally because the language setting is static.
            var language = HCreatePrintHelper.PrinterProgrammingLanguage;
            try
            {
                // EPL builds the same bytes for both; the black half gives bytes of 0xFF.
                HCreatePrintHelper.PrinterProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.EPL;
                byte[] bytes = HCreatePrintHelper.CreateGraphicsTSPL(png, 0, 0);
                string text = HCreatePrintHelper.CreateGraphics(png, 0, 0);
                Assert.Contains((byte)0xFF, bytes);
                // Code page 28591 (ISO-8859-1) maps characters 0–255 to bytes of the same value.
                // So the text form equals the byte form only if it carries every byte unchanged.
                Assert.Equal(bytes, Encoding.GetEncoding(28591).GetBytes(text));
            }
            finally
            {
                HCreatePrintHelper.PrinterProgrammingLanguage = language;
            }
        }

        [Fact]
        public void SavedDoubleByteFontHoldsOneGlyphForEachCodeItWrites()
        {
            // GetTempFileName creates an empty file, which the font is written over; it is deleted
            // after being read.
            string file = System.IO.Path.GetTempFileName();
            using (var form = new frmBPFont())
            {
                ((ComboBox)Field(form, "ComboBoxFontEncode")).SelectedIndex = 1;
                ((TextBox)Field(form, "EditCodePage")).Text = "936";
                ((TextBox)Field(form, "EditFontWidth")).Text = "8";
                ((TextBox)Field(form, "EditFontHeight")).Text = "8";
                // FontStructure, called by reflection with the file path, gives the font
                // attributes MakeFont takes by reference; MakeFont must return true.
                var font = (frmBPFont._FontAttr)Call(form, "FontStructure", file);
                var glyph = new frmBPFont._CharAttr();
                Assert.True(form.MakeFont(ref font, ref glyph));
            }
            byte[] saved = System.IO.File.ReadAllBytes(file);
            System.IO.File.Delete(file);
            // the 24-byte header, 96 half-width glyphs of 8 bytes, then 126 x 191 double-byte glyphs of 8 bytes
            Assert.Equal(24066, saved[12] | saved[13] << 8);
            // 24 + 96 × 8 + 24066 × 8 = 24 + 768 + 192528 = 193320 bytes.
            Assert.Equal(24 + 96 * 8 + 24066 * 8, saved.Length);
        }

        [Fact]
        public void EmptyLabelGivesNoFieldsButStillEndsTheJob()
        {
            string job = Zpl(new PrintDriver_ZPL { printSettingConfig = Label() }.HCreatePrint());
            // A config with no layers gives no ^XA start, yet ^XZ still ends the job.
            Assert.DoesNotContain("^XA", job);
            Assert.Contains("^XZ", job);
        }
    }
}
