/*
 * Checks PrintPipeline.Process on small bitmaps. Threshold mode turns each pixel black or white by
 * its brightness, and raw mode fills transparency with white and scales to the requested output
 * size.
 */
using System.Drawing;
using Vellevia.Utils;
using Xunit;

namespace Vellevia.Tests
{
    public class PrintPipelineTests
    {
        /// <summary>
        /// Draws a 40 x 20 test image: the left half is black, and the right half is light gray,
        /// which lies above the threshold of 127.
        /// </summary>
        static Bitmap Drawn()
        {
            var bmp = new Bitmap(40, 20);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 0, 0, 20, 20);
                g.FillRectangle(Brushes.LightGray, 20, 0, 20, 20);
            }
            return bmp;
        }

        [Fact]
        public void ThresholdTurnsTheLabelIntoBlackAndWhite()
        {
            using (var src = Drawn())
            using (var dst = PrintPipeline.Process(src, new PrintPipelineOption { Mode = PrintMode.Threshold, Threshold = 127 }))
            {
                Assert.Equal(Color.Black.ToArgb(), dst.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.White.ToArgb(), dst.GetPixel(30, 5).ToArgb());
            }
        }

        [Fact]
        public void ThresholdJudgesColoursByBrightness()
        {
            // Yellow is bright and blue is dark, though neither is gray, so only a brightness
            // measure puts them on opposite sides of 127.
            using (var src = new Bitmap(40, 20))
            {
                using (var g = Graphics.FromImage(src))
                {
                    g.FillRectangle(Brushes.Yellow, 0, 0, 20, 20);
                    g.FillRectangle(Brushes.Blue, 20, 0, 20, 20);
                }
                using (var dst = PrintPipeline.Process(src, new PrintPipelineOption { Mode = PrintMode.Threshold, Threshold = 127 }))
                {
                    Assert.Equal(Color.White.ToArgb(), dst.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), dst.GetPixel(30, 5).ToArgb());
                }
            }
        }

        [Fact]
        public void TransparentSourcePrintsOnWhiteAndOutputSizeIsApplied()
        {
            // A new Bitmap starts fully transparent. The output must show white there, stretched
            // from 10 x 10 to 20 x 5.
            using (var src = new Bitmap(10, 10))
            using (var dst = PrintPipeline.Process(src, new PrintPipelineOption { Mode = PrintMode.Raw, OutputWidth = 20, OutputHeight = 5 }))
            {
                Assert.Equal(new Size(20, 5), dst.Size);
                Assert.Equal(Color.White.ToArgb(), dst.GetPixel(10, 2).ToArgb());
            }
        }
    }
}
