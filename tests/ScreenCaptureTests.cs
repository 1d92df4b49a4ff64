/*
 * Drives ScreenShoter on the shared main window by calling its protected input handlers through
 * reflection, then counts the DrawImage items on the active layer of an opened document copy. One
 * test checks that a drag adds one image of exactly the dragged rectangle's size. The other checks
 * that Escape closes the capture and adds nothing.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AsNum.Aliexpress.Forms;
using Vellevia.LibCore.DrawObjects;
using Xunit;

namespace Vellevia.Tests
{
    /// <summary>Tools > 截图: the capture hands the dragged region of the screen to the main window, which puts it on the label.</summary>
    [Collection("MainWindow")]
    public class ScreenCaptureTests
    {
        readonly MainWindowFixture main;

        public ScreenCaptureTests(MainWindowFixture main) => this.main = main;

        /// <summary>
        /// The protected On... method is found on Control, and reflection calls it with virtual
        /// dispatch, so ScreenShoter's overrides run with the given arguments.
        /// </summary>
        static void Raise(Control control, string method, System.EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        static DrawImage[] Images(VelnoTix.PaintDocument document) =>
            document.DrawArea.ActiveLayer.Graphics.Items.OfType<DrawImage>().ToArray();

        [Fact]
        public void DraggedRegionLandsOnTheLabelAsAnImageOfItsSize()
        {
            var document = main.OpenCopy(out _);
            int before = Images(document).Length;
            using (var capture = new ScreenShoter(main.Form))
            {
                capture.Show();
                // Dragged up and to the left: the region is the rectangle between the two points.
                Raise(capture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 50, 40, 0));
                Raise(capture, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            }
            var images = Images(document);
            Assert.Equal(before + 1, images.Length);
            // FileData holds encoded image bytes. The drag from (50,40) to (10,10) gives a width
            // of 50 − 10 = 40 and a height of 40 − 10 = 30.
            using (var picture = Image.FromStream(new MemoryStream(images.Last().FileData)))
                Assert.Equal(new Size(40, 30), picture.Size);
        }

        [Fact]
        public void EscapeAddsNothing()
        {
            var document = main.OpenCopy(out _);
            int before = document.DrawArea.ActiveLayer.Graphics.Items.Count();
            using (var capture = new ScreenShoter(main.Form))
            {
                capture.Show();
                Raise(capture, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                // Escape disposes the capture form itself, before the using block ends.
                Assert.True(capture.IsDisposed);
            }
            // The total item count, not only the images, has to stay the same.
            Assert.Equal(before, document.DrawArea.ActiveLayer.Graphics.Items.Count());
        }
    }
}
