// Stand-in for the outside Aspose.PDF library: devices render a page as a blank white image of
// the page's size at the given resolution.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Aspose.Pdf.Devices
{
    public class Resolution
    {
        public int X { get; }
        public int Y { get; }
        public Resolution(int value) { X = Y = value; }
    }

    public class JpegDevice
    {
        private readonly Resolution _resolution;
        private readonly int _quality;

        public JpegDevice(Resolution resolution, int quality)
        {
            _resolution = resolution;
            _quality = quality;
        }

        public void Process(Page page, Stream output)
        {
            int w = Math.Max(1, (int)(page.Width * _resolution.X / 72));
            int h = Math.Max(1, (int)(page.Height * _resolution.Y / 72));
            using (var bitmap = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.White);
                bitmap.SetResolution(_resolution.X, _resolution.Y);
                bitmap.Save(output, ImageFormat.Jpeg);
            }
        }
    }
}
