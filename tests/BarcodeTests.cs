/*
 * Builds DrawBarCode objects directly, with no window, and decodes their bitmaps with ZXing. Each
 * decoding test calls InitBarCode, sets the format, content and Bounds, then calls InitBitmap
 * before reading BarCodeBitmap. The last test only draws an emptied QR code onto a canvas and
 * passes if Draw does not throw.
 */
using System.Drawing;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Xunit;
using ZXing;

namespace Vellevia.Tests
{
    public class BarcodeTests
    {
        /// <summary>
        /// Returns null when nothing of the one given format is found.
        /// </summary>
        static string Read(Bitmap bmp, BarcodeFormat format)
        {
            var reader = new BarcodeReader { AutoRotate = false };
            reader.Options.PossibleFormats = new[] { format };
            reader.Options.TryHarder = true;
            return reader.Decode(bmp)?.Text;
        }

        [Fact]
        public void QrCodeDrawsItsContent()
        {
            var code = new DrawBarCode();
            code.InitBarCode(BarcodeFormat.QR_CODE);
            code.BarcodeFormat = BarcodeFormat.QR_CODE;
            code.Content = "LABEL-0001";
            code.Bounds = new Rectangle(0, 0, 200, 200);
            code.InitBitmap();
            Assert.NotNull(code.BarCodeBitmap);
            Assert.Equal("LABEL-0001", Read(code.BarCodeBitmap, BarcodeFormat.QR_CODE));
        }

        [Fact]
        public void Code128FromTheZintLibraryDrawsItsContent()
        {
            var code = new DrawBarCode();
            code.InitBarCode(BarcodeFormat.CODE_128);
            // BarcodeFormat is cleared to 0 and BarcodeFormatEx is set to Code128, the pairing
            // this test checks.
            code.BarcodeFormat = 0;
            code.BarcodeFormatEx = BarcodeFormatEx.Code128;
            code.Content = "ABC-12345";
            code.Bounds = new Rectangle(0, 0, 500, 120);
            code.InitBitmap();
            Assert.NotNull(code.BarCodeBitmap);
            Assert.Equal("ABC-12345", Read(code.BarCodeBitmap, BarcodeFormat.CODE_128));
        }

        [Fact]
        public void UpcEDrawsItsSixDigitsWithTheCheckDigit()
        {
            var code = new DrawBarCode();
            code.InitBarCode(BarcodeFormat.UPC_E);
            code.BarcodeFormat = BarcodeFormat.UPC_E;
            code.Content = "654321";
            code.Bounds = new Rectangle(0, 0, 300, 120);
            code.InitBitmap();
            Assert.NotNull(code.BarCodeBitmap);
            // The six digits come back as 0 + 654321 + check digit 7, eight digits in all.
            Assert.Equal("06543217", Read(code.BarCodeBitmap, BarcodeFormat.UPC_E));
        }

        [Fact]
        public void QrCodeWithItsContentClearedStillPaints()
        {
            var code = new DrawBarCode();
            code.InitBarCode(BarcodeFormat.QR_CODE);
            code.BarcodeFormat = BarcodeFormat.QR_CODE;
            code.Bounds = new Rectangle(0, 0, 200, 200);
            // Content is emptied after Bounds is set; Draw onto a 220 px canvas must not throw.
            code.Content = "";
            using (var canvas = new Bitmap(220, 220))
            using (var g = Graphics.FromImage(canvas))
            {
                code.Draw(g);
            }
        }
    }
}
