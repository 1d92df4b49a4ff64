/*
 * Lays out and draws a two-part flag page. InitPage sizes the paper from FlagModel and places the
 * two text areas Bounds1 and Bounds2. DrawPaper fills and outlines two copies of an outline path,
 * and DrawPaddingLines marks the padded text areas and their centre lines. The outline comes from
 * one of three JSON path strings chosen by GpIndex; each is deserialized once into a static cache
 * shared by all instances, then scaled by DPI / 8 and moved so its bounds start at the origin. The
 * second copy is turned 180 degrees in horizontal layout, and -90 degrees against +90 for the
 * first in vertical layout.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// In either orientation, text area 1 starts at (X, Y) and text area 2 is offset by
    /// ContentWidth + BeltWidth + Spacing along the long side.
    /// </summary>
    public class FlagShape : GeneralShape
    {
        /// <summary>
        /// The cast throws InvalidCastException if the shape was built with any other GeneralModel.
        /// </summary>
        public FlagModel FlagModel { get { return (FlagModel)base.Model; } }

        /// <summary>
        /// Text area 1 in drawing units, set only by InitChildBounds; it stays an empty rectangle
        /// until InitPage runs.
        /// </summary>
        public RectangleF Bounds1 { get; private set; }

        /// <summary>
        /// Text area 2, offset from Bounds1 along the long side by (ContentWidth + BeltWidth +
        /// Spacing) × DPI.
        /// </summary>
        public RectangleF Bounds2 { get; private set; }

        public FlagShape(GeneralModel model) : base(model)
        {

        }

        /// <summary>
        /// Paper size and child bounds are stored from the current model, X, Y and DPI, so InitPage
        /// must be called again after any of these change.
        /// </summary>
        public override void InitPage()
        {
            InitPaperSize();
            InitChildBounds();
            base.InitPage();
        }

        private void InitPaperSize()
        {
            // Same sum as FlagModel.GetWidth, truncated toward zero by the int cast: 75 mm at DPI
            // 2.5 gives 187.5, stored as 187.
            int paperWidth = (int)((2 * FlagModel.ContentWidth + FlagModel.BeltWidth + FlagModel.Spacing) * DPI);
            int paperHeight = (int)((FlagModel.ContentHeight) * DPI);

            this.PaperWidth = paperWidth;
            this.PaperHeight = paperHeight;
        }

        private void InitChildBounds()
        {
            // Horizontal places the two areas side by side along X; otherwise each area's width
            // and height are swapped and the same offset is applied to Y.
            if (Orientation == Orientation.Horizontal)
            {
                this.Bounds1 = new RectangleF(X, Y, FlagModel.ContentWidth * DPI, FlagModel.ContentHeight * DPI);
                // With ContentWidth 30, BeltWidth 10, Spacing 5, ContentHeight 20 and DPI 2,
                // Bounds1 spans X to X+60, and Bounds2 spans X+90 to X+150, the full paper width.
                this.Bounds2 = new RectangleF(X + (FlagModel.ContentWidth + FlagModel.BeltWidth + FlagModel.Spacing) * DPI, Y, FlagModel.ContentWidth * DPI, FlagModel.ContentHeight * DPI);
            }
            else
            {
                // Each area becomes ContentHeight wide and ContentWidth tall.
                this.Bounds1 = new RectangleF(X, Y, FlagModel.ContentHeight * DPI, FlagModel.ContentWidth * DPI);
                this.Bounds2 = new RectangleF(X, Y + (FlagModel.ContentWidth + FlagModel.BeltWidth + FlagModel.Spacing) * DPI, FlagModel.ContentHeight * DPI, FlagModel.ContentWidth * DPI);
            }
        }

        /// <summary>
        /// Three serialized PathData objects, one per GpIndex value from 0 to 2. Each holds a
        /// Points array and a Types string that Json.NET reads back as a base64 byte array.
        /// </summary>
        private static List<string> _pathDataStrs = new List<string>()
            {
                "{\"Points\":[{\"IsEmpty\":false,\"X\":623.5,\"Y\":126.763},{\"IsEmpty\":false,\"X\":623.5,\"Y\":174.446991},{\"IsEmpty\":false,\"X\":623.5,\"Y\":176.762985},{\"IsEmpty\":false,\"X\":621.185,\"Y\":178.499985},{\"IsEmpty\":false,\"X\":618.869,\"Y\":178.499985},{\"IsEmpty\":false,\"X\":307.237,\"Y\":178.499985},{\"IsEmpty\":false,\"X\":304.921,\"Y\":178.499985},{\"IsEmpty\":false,\"X\":303.5,\"Y\":180.551987},{\"IsEmpty\":false,\"X\":303.5,\"Y\":182.868988},{\"IsEmpty\":false,\"X\":303.5,\"Y\":196.29},{\"IsEmpty\":false,\"X\":303.5,\"Y\":198.605988},{\"IsEmpty\":false,\"X\":301.132,\"Y\":200.5},{\"IsEmpty\":false,\"X\":298.816,\"Y\":200.5},{\"IsEmpty\":false,\"X\":4.71,\"Y\":200.5},{\"IsEmpty\":false,\"X\":2.394,\"Y\":200.5},{\"IsEmpty\":false,\"X\":0.5,\"Y\":198.605},{\"IsEmpty\":false,\"X\":0.5,\"Y\":196.29},{\"IsEmpty\":false,\"X\":0.5,\"Y\":104.71},{\"IsEmpty\":false,\"X\":0.5,\"Y\":102.394},{\"IsEmpty\":false,\"X\":2.395,\"Y\":100.5},{\"IsEmpty\":false,\"X\":4.71,\"Y\":100.5},{\"IsEmpty\":false,\"X\":2.394,\"Y\":100.5},{\"IsEmpty\":false,\"X\":0.5,\"Y\":98.605},{\"IsEmpty\":false,\"X\":0.5,\"Y\":96.29},{\"IsEmpty\":false,\"X\":0.5,\"Y\":4.71},{\"IsEmpty\":false,\"X\":0.5,\"Y\":2.394},{\"IsEmpty\":false,\"X\":2.395,\"Y\":0.5},{\"IsEmpty\":false,\"X\":4.71,\"Y\":0.5},{\"IsEmpty\":false,\"X\":298.815,\"Y\":0.5},{\"IsEmpty\":false,\"X\":301.131,\"Y\":0.5},{\"IsEmpty\":false,\"X\":303.499,\"Y\":2.395},{\"IsEmpty\":false,\"X\":303.499,\"Y\":4.71},{\"IsEmpty\":false,\"X\":303.499,\"Y\":96.29},{\"IsEmpty\":false,\"X\":303.499,\"Y\":98.606},{\"IsEmpty\":false,\"X\":301.604,\"Y\":100.5},{\"IsEmpty\":false,\"X\":299.289,\"Y\":100.5},{\"IsEmpty\":false,\"X\":301.605,\"Y\":100.5},{\"IsEmpty\":false,\"X\":303.499,\"Y\":102.395},{\"IsEmpty\":false,\"X\":303.499,\"Y\":104.71},{\"IsEmpty\":false,\"X\":303.499,\"Y\":118.341995},{\"IsEmpty\":false,\"X\":303.499,\"Y\":120.658},{\"IsEmpty\":false,\"X\":304.919983,\"Y\":122.499992},{\"IsEmpty\":false,\"X\":307.236,\"Y\":122.499992},{\"IsEmpty\":false,\"X\":618.868,\"Y\":122.499992},{\"IsEmpty\":false,\"X\":621.185,\"Y\":122.5},{\"IsEmpty\":false,\"X\":623.5,\"Y\":124.447},{\"IsEmpty\":false,\"X\":623.5,\"Y\":126.763}],\"Types\":\"AAEDAwMBAwMDAQMDAwEDAwMBAwMDAwMDAQMDAwEDAwMBAwMDAwMDAQMDAwEDA4M=\"}",
                "{\"Points\":[{\"IsEmpty\":false,\"X\":759.5,\"Y\":156.763},{\"IsEmpty\":false,\"X\":759.5,\"Y\":204.446991},{\"IsEmpty\":false,\"X\":759.5,\"Y\":206.762985},{\"IsEmpty\":false,\"X\":757.185,\"Y\":208.499985},{\"IsEmpty\":false,\"X\":754.869,\"Y\":208.499985},{\"IsEmpty\":false,\"X\":363.237,\"Y\":208.499985},{\"IsEmpty\":false,\"X\":360.921,\"Y\":208.499985},{\"IsEmpty\":false,\"X\":359.5,\"Y\":210.551987},{\"IsEmpty\":false,\"X\":359.5,\"Y\":212.868988},{\"IsEmpty\":false,\"X\":359.5,\"Y\":236.29},{\"IsEmpty\":false,\"X\":359.5,\"Y\":238.605988},{\"IsEmpty\":false,\"X\":357.132,\"Y\":240.5},{\"IsEmpty\":false,\"X\":354.816,\"Y\":240.5},{\"IsEmpty\":false,\"X\":4.71,\"Y\":240.5},{\"IsEmpty\":false,\"X\":2.394,\"Y\":240.5},{\"IsEmpty\":false,\"X\":0.5,\"Y\":238.605},{\"IsEmpty\":false,\"X\":0.5,\"Y\":236.29},{\"IsEmpty\":false,\"X\":0.5,\"Y\":124.71},{\"IsEmpty\":false,\"X\":0.5,\"Y\":122.394},{\"IsEmpty\":false,\"X\":2.395,\"Y\":120.5},{\"IsEmpty\":false,\"X\":4.71,\"Y\":120.5},{\"IsEmpty\":false,\"X\":2.394,\"Y\":120.5},{\"IsEmpty\":false,\"X\":0.5,\"Y\":118.605},{\"IsEmpty\":false,\"X\":0.5,\"Y\":116.29},{\"IsEmpty\":false,\"X\":0.5,\"Y\":4.71},{\"IsEmpty\":false,\"X\":0.5,\"Y\":2.394},{\"IsEmpty\":false,\"X\":2.395,\"Y\":0.5},{\"IsEmpty\":false,\"X\":4.71,\"Y\":0.5},{\"IsEmpty\":false,\"X\":354.815,\"Y\":0.5},{\"IsEmpty\":false,\"X\":357.131,\"Y\":0.5},{\"IsEmpty\":false,\"X\":359.499,\"Y\":2.395},{\"IsEmpty\":false,\"X\":359.499,\"Y\":4.71},{\"IsEmpty\":false,\"X\":359.499,\"Y\":116.29},{\"IsEmpty\":false,\"X\":359.499,\"Y\":118.606},{\"IsEmpty\":false,\"X\":357.604,\"Y\":120.5},{\"IsEmpty\":false,\"X\":355.289,\"Y\":120.5},{\"IsEmpty\":false,\"X\":357.605,\"Y\":120.5},{\"IsEmpty\":false,\"X\":359.499,\"Y\":122.395},{\"IsEmpty\":false,\"X\":359.499,\"Y\":124.71},{\"IsEmpty\":false,\"X\":359.499,\"Y\":148.342},{\"IsEmpty\":false,\"X\":359.499,\"Y\":150.65799},{\"IsEmpty\":false,\"X\":360.919983,\"Y\":152.5},{\"IsEmpty\":false,\"X\":363.236,\"Y\":152.5},{\"IsEmpty\":false,\"X\":754.868,\"Y\":152.5},{\"IsEmpty\":false,\"X\":757.185,\"Y\":152.5},{\"IsEmpty\":false,\"X\":759.5,\"Y\":154.447},{\"IsEmpty\":false,\"X\":759.5,\"Y\":156.763}],\"Types\":\"AAEDAwMBAwMDAQMDAwEDAwMBAwMDAwMDAQMDAwEDAwMBAwMDAwMDAQMDAwEDA4M=\"}",
                "{\"Points\":[{\"IsEmpty\":false,\"X\":761.5,\"Y\":170.032},{\"IsEmpty\":false,\"X\":761.5,\"Y\":214.969},{\"IsEmpty\":false,\"X\":761.5,\"Y\":217.965},{\"IsEmpty\":false,\"X\":759.283,\"Y\":220.500992},{\"IsEmpty\":false,\"X\":756.287,\"Y\":220.500992},{\"IsEmpty\":false,\"X\":516.989,\"Y\":220.500992},{\"IsEmpty\":false,\"X\":513.993042,\"Y\":220.500992},{\"IsEmpty\":false,\"X\":511.5,\"Y\":222.866989},{\"IsEmpty\":false,\"X\":511.5,\"Y\":225.862991},{\"IsEmpty\":false,\"X\":511.5,\"Y\":251.053986},{\"IsEmpty\":false,\"X\":511.5,\"Y\":254.049988},{\"IsEmpty\":false,\"X\":509.091,\"Y\":256.500977},{\"IsEmpty\":false,\"X\":506.096,\"Y\":256.500977},{\"IsEmpty\":false,\"X\":5.947,\"Y\":256.500977},{\"IsEmpty\":false,\"X\":2.951,\"Y\":256.500977},{\"IsEmpty\":false,\"X\":0.5,\"Y\":254.049973},{\"IsEmpty\":false,\"X\":0.5,\"Y\":251.05397},{\"IsEmpty\":false,\"X\":0.5,\"Y\":133.947},{\"IsEmpty\":false,\"X\":0.5,\"Y\":130.951},{\"IsEmpty\":false,\"X\":2.951,\"Y\":128.5},{\"IsEmpty\":false,\"X\":5.947,\"Y\":128.5},{\"IsEmpty\":false,\"X\":2.951,\"Y\":128.5},{\"IsEmpty\":false,\"X\":0.5,\"Y\":126.049},{\"IsEmpty\":false,\"X\":0.5,\"Y\":123.053},{\"IsEmpty\":false,\"X\":0.5,\"Y\":5.947},{\"IsEmpty\":false,\"X\":0.5,\"Y\":2.951},{\"IsEmpty\":false,\"X\":2.951,\"Y\":0.5},{\"IsEmpty\":false,\"X\":5.947,\"Y\":0.5},{\"IsEmpty\":false,\"X\":506.095978,\"Y\":0.5},{\"IsEmpty\":false,\"X\":509.09198,\"Y\":0.5},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":2.951},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":5.947},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":123.053},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":126.049},{\"IsEmpty\":false,\"X\":509.048981,\"Y\":128.5},{\"IsEmpty\":false,\"X\":506.052979,\"Y\":128.5},{\"IsEmpty\":false,\"X\":509.048981,\"Y\":128.5},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":130.951},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":133.947},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":159.138},{\"IsEmpty\":false,\"X\":511.499969,\"Y\":162.134},{\"IsEmpty\":false,\"X\":513.993958,\"Y\":164.5},{\"IsEmpty\":false,\"X\":516.988953,\"Y\":164.5},{\"IsEmpty\":false,\"X\":756.287,\"Y\":164.5},{\"IsEmpty\":false,\"X\":759.283,\"Y\":164.5},{\"IsEmpty\":false,\"X\":761.5,\"Y\":167.036},{\"IsEmpty\":false,\"X\":761.5,\"Y\":170.032}],\"Types\":\"AAEDAwMBAwMDAQMDAwEDAwMBAwMDAwMDAQMDAwEDAwMBAwMDAwMDAQMDAwEDA4M=\"}"
            };
        /// <summary>
        /// Lazy cache in step with _pathDataStrs; a null slot is replaced by the deserialized
        /// PathData on first request. Because it is static, every FlagShape shares it.
        /// </summary>
        private static List<PathData> _graphicsPathDatas = new List<PathData>() { null, null, null };

        /// <summary>
        /// Any exception, such as an index outside 0 to 2 or a string that fails to parse, is
        /// swallowed. A new empty PathData is then returned without being cached, so the same
        /// failure repeats on every call.
        /// </summary>
        public PathData GetGraphicsPathData(int index)
        {
            try
            {
                var ret = _graphicsPathDatas[index];
                if (ret == null)
                {
                    string pathDataStr = _pathDataStrs[index];
                    ret = JsonConvert.DeserializeObject<PathData>(pathDataStr);
                    _graphicsPathDatas[index] = ret;
                }
                return ret;
            }
            catch (Exception)
            {
            }
            return new PathData();
        }

        /// <summary>
        /// Translates the path by minus its bounding-box origin so its bounds start at (0, 0);
        /// bounds that begin at (4, 4) are shifted by (-4, -4).
        /// </summary>
        private void AdjustGraphicsPath(GraphicsPath gp)
        {
            RectangleF bounds = gp.GetBounds();
            Matrix m = new Matrix();
            m.Translate(-bounds.X, -bounds.Y);
            gp.Transform(m);
        }

        /// <summary>
        /// Builds a new GraphicsPath from the cached points and types on each call, so each caller
        /// gets its own path to transform and dispose.
        /// </summary>
        private GraphicsPath GetGraphicsPath()
        {
            PathData pathData = GetGraphicsPathData(FlagModel.GpIndex);
            GraphicsPath gp = new GraphicsPath(pathData.Points, pathData.Types);
            Matrix m = new Matrix();
            // Scaling happens before the origin adjustment, so the offset removed is the already
            // scaled one; at DPI 8 the factor is 1.
            m.Scale(DPI / 8.0f, DPI / 8.0f);
            gp.Transform(m);
            AdjustGraphicsPath(gp);
            return gp;
        }

        /// <summary>
        /// Each usable area is a text rectangle shrunk on all four sides by Padding scaled by DPI,
        /// with both areas laid out side by side along X. With X = Y = 0, ContentWidth 30,
        /// ContentHeight 20, BeltWidth 10, Spacing 5, padding 2 on every side and DPI 2, the
        /// results are (4, 4, 52, 32) and (94, 4, 52, 32).
        /// </summary>
        public List<Rectangle> PaperAvailableSubBounds
        {
            get
            {
                List<Rectangle> ret = new List<Rectangle>();

                RectangleF bounds = new RectangleF(X, Y, FlagModel.ContentWidth * DPI, FlagModel.ContentHeight * DPI);
                float l = bounds.X + Padding.Left * DPI;
                float t = bounds.Y + Padding.Top * DPI;
                // Padding wider than the area gives a negative width or height.
                float w = bounds.Width - Padding.Left * DPI - Padding.Right * DPI;
                float h = bounds.Height - Padding.Top * DPI - Padding.Bottom * DPI;
                RectangleF rectf = new RectangleF()
                {
                    Location = new PointF(l, t),
                    Size = new SizeF(w, h)
                };
                // Rectangle.Truncate drops the fraction of each coordinate and size separately.
                ret.Add(Rectangle.Truncate(rectf));

                // rectf is reused; the first Rectangle is already a separate struct value in the
                // list.
                bounds = new RectangleF(X + (FlagModel.ContentWidth + FlagModel.BeltWidth + FlagModel.Spacing) * DPI, Y, FlagModel.ContentWidth * DPI, FlagModel.ContentHeight * DPI); ;
                l = bounds.X + Padding.Left * DPI;
                t = bounds.Y + Padding.Top * DPI;
                w = bounds.Width - Padding.Left * DPI - Padding.Right * DPI;
                h = bounds.Height - Padding.Top * DPI - Padding.Bottom * DPI;
                rectf.Location = new PointF(l, t);
                rectf.Size = new SizeF(w, h);
                ret.Add(Rectangle.Truncate(rectf));

                return ret;
            }
        }

        /// <summary>
        /// Draws two white-filled, dark-gray outlined copies of the GpIndex path.
        /// </summary>
        protected override void DrawPaper(Graphics g)
        {
            float lineWidth = 1.5f;
            FlagModel model = FlagModel;
            // The caller's smoothing mode is saved here and restored at the end, so later drawing
            // on g keeps it.
            var sm = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.HighQuality;


            if (Orientation == Orientation.Horizontal)
            {
                // First copy: the normalized path is only moved to (X, Y).
                GraphicsPath gp1 = GetGraphicsPath();
                var matrix = new Matrix();
                matrix.Translate(X, Y);
                gp1.Transform(matrix);
                g.FillPath(Brushes.White, gp1);
                g.DrawPath(Pens.DarkGray, gp1);

                // Second copy: a fresh path is turned 180 degrees about the centre of a
                // GetSingleWidth by GetHeight box, then moved. A path that exactly fills that box
                // stays inside it with both axes reversed.
                GraphicsPath gp2 = GetGraphicsPath();
                RectangleF rectf = gp2.GetBounds();
                // Reset clears the translation used for the first copy before the rotation is
                // built.
                matrix.Reset();
                matrix.RotateAt(180, new PointF(model.GetSingleWidth(DPI) / 2f, model.GetHeight(DPI) / 2f));
                gp2.Transform(matrix);
                matrix.Reset();
                // The offset is ContentWidth + Spacing without BeltWidth: with ContentWidth 30,
                // Spacing 5 and DPI 2, the second copy starts at X + 70.
                matrix.Translate(X + (model.ContentWidth + model.Spacing) * DPI, Y);
                gp2.Transform(matrix);
                g.FillPath(Brushes.White, gp2);
                g.DrawPath(Pens.DarkGray, gp2);

                // GetGraphicsPath returns a new path each call, so both are disposed here.
                gp1.Dispose();
                gp2.Dispose();
            }
            else
            {
                // Matrix operations prepend by default, so points are rotated first and translated
                // afterwards. A point (x, y) ends at (X + GetHeight − y, Y + x), which places the
                // path in a strip GetHeight wide starting at (X, Y).
                GraphicsPath gp1 = GetGraphicsPath();
                var matrix = new Matrix();
                matrix.Translate(X, Y);
                matrix.Translate(model.GetHeight(DPI), 0);
                matrix.RotateAt(90, new PointF(0, 0));
                gp1.Transform(matrix);
                matrix.Reset();
                g.FillPath(Brushes.White, gp1);
                g.DrawPath(Pens.DarkGray, gp1);

                // The -90 degree turn about (GetHeight, 0), followed by the two translations, maps
                // (x, y) to (X + y, Y + GetHeight − x).
                GraphicsPath gp2 = GetGraphicsPath();
                RectangleF rectf = gp2.GetBounds();
                matrix.Reset();
                matrix.Translate(X, Y);
                matrix.Translate(-model.GetHeight(DPI), 0);
                matrix.RotateAt(-90, new PointF(model.GetHeight(DPI), 0));
                gp2.Transform(matrix);
                matrix.Reset();
                // Adding GetSingleWidth − GetHeight and then (ContentWidth + Spacing) × DPI to Y
                // puts x = GetSingleWidth at Y + (ContentWidth + Spacing) × DPI. x = 0 lands
                // GetSingleWidth further down, so this copy runs in the opposite direction along Y
                // to the first.
                matrix.Translate(0, model.GetSingleWidth(DPI) - model.GetHeight(DPI));
                matrix.Translate(0, (model.ContentWidth + model.Spacing) * DPI);
                gp2.Transform(matrix);
                g.FillPath(Brushes.White, gp2);
                g.DrawPath(Pens.DarkGray, gp2);

                gp1.Dispose();
                gp2.Dispose();
            }

            g.SmoothingMode = sm;
        }

        /// <summary>
        /// Uses Bounds1 and Bounds2 from the last InitPage to draw, with a dashed light-gray pen,
        /// each area's padded inset and a centre line.
        /// </summary>
        protected override void DrawPaddingLines(Graphics g)
        {
            Pen pen = new Pen(ColorTranslator.FromHtml("#ccc"), 1.0f);
            pen.DashStyle = DashStyle.Dash;

            if (Orientation == Orientation.Horizontal)
            {
                // Left and Right padding reduce the width and Top and Bottom the height, all
                // scaled by DPI; Bounds1 (0, 0, 60, 40) with padding 2 and DPI 2 gives the dashed
                // box (4, 4, 52, 32).
                RectangleF r = new RectangleF(Bounds1.Left + _padding.Left * DPI, Bounds1.Top + _padding.Top * DPI,
                    Bounds1.Width - _padding.Left * DPI - _padding.Right * DPI,
                    Bounds1.Height - _padding.Top * DPI - _padding.Bottom * DPI);
                RectangleF r2 = new RectangleF(Bounds2.Left + _padding.Left * DPI, Bounds2.Top + _padding.Top * DPI,
                    Bounds2.Width - _padding.Left * DPI - _padding.Right * DPI,
                    Bounds2.Height - _padding.Top * DPI - _padding.Bottom * DPI);
                g.DrawRectangles(pen, new[] { r, r2 });
            }
            else
            {
                // In vertical layout the area is turned, so Top and Bottom shrink the width and
                // Left and Right shrink the height, and the box starts Top across and Left down.
                RectangleF r = new RectangleF(Bounds1.Left + _padding.Top * DPI, Bounds1.Top + _padding.Left * DPI,
                    Bounds1.Width - _padding.Top * DPI - _padding.Bottom * DPI,
                    Bounds1.Height - _padding.Left * DPI - _padding.Right * DPI);
                RectangleF r2 = new RectangleF(Bounds2.Left + _padding.Top * DPI, Bounds2.Top + _padding.Left * DPI,
                    Bounds2.Width - _padding.Top * DPI - _padding.Bottom * DPI,
                    Bounds2.Height - _padding.Left * DPI - _padding.Right * DPI);
                g.DrawRectangles(pen, new[] { r, r2 });
            }

            // The horizontal centre line spans the full unpadded width at half the height.
            if (Orientation == Orientation.Horizontal)
            {
                PointF s1 = new PointF(Bounds1.Left, Bounds1.Y + Bounds1.Height / 2f);
                PointF e1 = new PointF(Bounds1.Left + Bounds1.Width, Bounds1.Y + Bounds1.Height / 2f);
                g.DrawLine(pen, s1, e1);
                PointF s2 = new PointF(Bounds2.Left, Bounds2.Y + Bounds2.Height / 2f);
                PointF e2 = new PointF(Bounds2.Left + Bounds2.Width, Bounds2.Y + Bounds2.Height / 2f);
                g.DrawLine(pen, s2, e2);
            }
            else
            {
                // Vertically the line runs down the middle of each area's width, from top to
                // bottom.
                PointF s1 = new PointF(Bounds1.Left + Bounds1.Width / 2f, Bounds1.Y);
                PointF e1 = new PointF(Bounds1.Left + Bounds1.Width / 2f, Bounds1.Y + Bounds1.Height);
                g.DrawLine(pen, s1, e1);
                PointF s2 = new PointF(Bounds2.Left + Bounds2.Width / 2f, Bounds2.Y);
                PointF e2 = new PointF(Bounds2.Left + Bounds2.Width / 2f, Bounds2.Y + Bounds2.Height);
                g.DrawLine(pen, s2, e2);
            }
            // The pen is created on every call, so it is disposed here.
            pen.Dispose();
        }
    }
}
