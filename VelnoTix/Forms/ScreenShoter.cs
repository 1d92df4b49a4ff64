using System;
using System.Drawing;
using System.Windows.Forms;
using AsNum.Aliexpress.Interface;

namespace AsNum.Aliexpress.Forms
{
    /// <summary>
    /// The screen capture that MainForm.DoScreenShot starts (Tools > 截图): it takes a still of the
    /// whole screen and shows it full screen; the user drags the region to keep. The observer's
    /// Update gets that part of the screen, or null when the capture is cancelled with Escape.
    /// </summary>
    public class ScreenShoter : Form
    {
        private readonly IScreenShoterObserver _observer;
        private readonly Bitmap _screen;
        private Point _start;
        private Rectangle _region = Rectangle.Empty;
        private bool _dragging;

        public ScreenShoter(IScreenShoterObserver observer)
        {
            _observer = observer;
            Rectangle bounds = SystemInformation.VirtualScreen;
            _screen = new Bitmap(bounds.Width, bounds.Height);
            using (Graphics g = Graphics.FromImage(_screen))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = bounds;
            BackgroundImage = _screen;
            DoubleBuffered = true;
            ShowInTaskbar = false;
            TopMost = true;
            Cursor = Cursors.Cross;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Escape reaches the capture only when it has the keyboard.
            Activate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            _dragging = true;
            _start = e.Location;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragging) return;
            _region = RegionTo(e.Location);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!_dragging || e.Button != MouseButtons.Left) return;
            _dragging = false;
            Finish(RegionTo(e.Location));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Escape) Finish(Rectangle.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_region.Width > 0 && _region.Height > 0) e.Graphics.DrawRectangle(Pens.Red, _region);
        }

        /// <summary>The rectangle between the press and p, whichever way the mouse was dragged.</summary>
        private Rectangle RegionTo(Point p)
        {
            return Rectangle.FromLTRB(Math.Min(_start.X, p.X), Math.Min(_start.Y, p.Y), Math.Max(_start.X, p.X), Math.Max(_start.Y, p.Y));
        }

        /// <summary>
        /// Closes the capture and hands the region's part of the screen to the observer; an empty
        /// region (a click without a drag, or Escape) hands null.
        /// </summary>
        private void Finish(Rectangle region)
        {
            region.Intersect(new Rectangle(Point.Empty, _screen.Size));
            Bitmap img = region.Width > 0 && region.Height > 0 ? _screen.Clone(region, _screen.PixelFormat) : null;
            Close();
            _observer.Update(img);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _screen.Dispose();
            base.Dispose(disposing);
        }
    }
}
