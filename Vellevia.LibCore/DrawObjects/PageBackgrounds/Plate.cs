/*
 * Draws a plate page background. The base shape paints the paper, and then rounded-rectangle hole
 * outlines are added for each cell of an HCount by VCount grid. The printable area is also shrunk
 * away from the edges that carry holes. Both hole drawing and bounds shrinking switch on the
 * model's HoleStyle and on Orientation. In vertical orientation PaperHeight runs along screen X
 * and PaperWidth along screen Y, so single-edge styles move a quarter-turn clockwise: left edge to
 * top, top to right, right to bottom and bottom to left. Model must hold a PlateModel for any of
 * the hole code to work.
 */
using Newtonsoft.Json;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore.Utils;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using static Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape;



namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// Shape built on a PlateModel that adds hole outlines to the painted paper and can inset its
    /// print bounds to keep printing clear of those holes.
    /// </summary>
    public class Plate : GeneralShape
    {
        /// <summary>
        /// Typed view of the base Model, made with an as-cast. It is null whenever Model holds
        /// anything other than a PlateModel, and SetPaperPrintBounds dereferences it without a
        /// check.
        /// </summary>
        public PlateModel PlateModel { get => Model as PlateModel; }

        /// <summary>
        /// The model goes straight to the base, and nothing hole-related is computed here.
        /// PaperPrintBounds keeps whatever the base gives it until SetPaperPrintBounds runs.
        /// </summary>
        public Plate(PlateModel model) : base(model)
        {
        }

        /// <summary>
        /// Adds nothing to the base page setup. In particular it does not call SetPaperPrintBounds,
        /// so the hole inset has to be applied by a separate call.
        /// </summary>
        public override void InitPage()
        {
            base.InitPage();
        }

        /// <summary>
        /// 设置纸张打印范围
        /// </summary>
        public void SetPaperPrintBounds()
        {
            // The first four checks are separate ifs, not an else chain, but each style matches at
            // most one of them. Any style not listed here leaves the bounds unchanged.
            if (PlateModel.HoleStyle == HoleStyle.Single1 || PlateModel.HoleStyle == HoleStyle.Double1 || PlateModel.HoleStyle == HoleStyle.Single5)
            {
                // Single1, Double1 and Single5 put their holes on the left edge in the horizontal
                // layout, so X moves right by the inset and Width shrinks by the same amount. In
                // the vertical layout those holes sit on the top edge, so Y moves down and Height
                // shrinks instead.
                if (Orientation == Orientation.Horizontal)
                {
                    // The inset is the drawn hole width (DrawHoles also uses HoleWidth / 2) plus 4
                    // units, scaled by DPI; the HoleMargin values are not read. For example,
                    // HoleWidth 10 and DPI 2 give (10 / 2 + 4) * 2 = 18, so bounds at X 0 and
                    // Width 200 become X 18 and Width 182.
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    // The property is replaced with a new rectangle built from its current value.
                    // Each call therefore stacks on any inset already applied, so calling this
                    // twice shrinks the bounds twice.
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X + w, PaperPrintBounds.Y, PaperPrintBounds.Width - w, PaperPrintBounds.Height);
                }
                else
                {
                    var h = PlateModel.HoleWidth / 2 + 4;
                    h = h * DPI;
                    // With the same 18 inset, bounds at Y 0 and Height 300 become Y 18 and Height
                    // 282.
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y + h, PaperPrintBounds.Width, PaperPrintBounds.Height - h);
                }
            }
            // These styles hold holes on the top edge in the horizontal layout, so Y moves down
            // and Height shrinks. In the vertical layout the holes sit on the right edge, so only
            // Width shrinks.
            if (PlateModel.HoleStyle == HoleStyle.Single2 || PlateModel.HoleStyle == HoleStyle.Double3)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    var h = PlateModel.HoleWidth / 2 + 4;
                    h = h * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y + h, PaperPrintBounds.Width, PaperPrintBounds.Height - h);
                }
                else
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y, PaperPrintBounds.Width - w, PaperPrintBounds.Height);
                }
            }
            // Single3 and Double2 have their holes on the right edge in the horizontal layout, so
            // only Width shrinks and X stays where it is. In the vertical layout that edge becomes
            // the bottom, so only Height shrinks.
            if (PlateModel.HoleStyle == HoleStyle.Single3 || PlateModel.HoleStyle == HoleStyle.Double2)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y, PaperPrintBounds.Width - w, PaperPrintBounds.Height);
                }
                else
                {
                    var h = PlateModel.HoleWidth / 2 + 4;
                    h = h * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y, PaperPrintBounds.Width, PaperPrintBounds.Height - h);
                }
            }
            // This is the bottom edge in the horizontal layout, so only Height shrinks. In the
            // vertical layout the holes sit on the left edge, so X moves right and Width shrinks.
            if (PlateModel.HoleStyle == HoleStyle.Single4 || PlateModel.HoleStyle == HoleStyle.Double4)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    var h = PlateModel.HoleWidth / 2 + 4;
                    h = h * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y, PaperPrintBounds.Width, PaperPrintBounds.Height - h);
                }
                else
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X + w, PaperPrintBounds.Y, PaperPrintBounds.Width - w, PaperPrintBounds.Height);
                }
            }
            // From here the checks form one else-if chain that runs independently of the four ifs
            // above. Double5 and Four1 carry holes on both the left and right edges in the
            // horizontal layout, so X moves by one inset while Width loses two. In the vertical
            // layout the same happens to Y and Height.
            if (PlateModel.HoleStyle == HoleStyle.Double5 || PlateModel.HoleStyle == HoleStyle.Four1)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    // With an inset of 18, X 0 and Width 200 become X 18 and Width 164, which
                    // leaves an equal 18 gap on both sides.
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X + w, PaperPrintBounds.Y, PaperPrintBounds.Width - w * 2, PaperPrintBounds.Height);
                }
                else
                {
                    var h = PlateModel.HoleWidth / 2 + 4;
                    h = h * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y + h, PaperPrintBounds.Width, PaperPrintBounds.Height - h * 2);
                }
            }
            else if (PlateModel.HoleStyle == HoleStyle.Double6 || PlateModel.HoleStyle == HoleStyle.Four2)
            {
                // Double6 and Four2 have holes on the top and bottom edges in the horizontal
                // layout, so Y moves down by one inset and Height loses two. In the vertical
                // layout those holes sit on the left and right, so X and Width change instead.
                if (Orientation == Orientation.Horizontal)
                {
                    var h = PlateModel.HoleWidth / 2 + 4;
                    h = h * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y + h, PaperPrintBounds.Width, PaperPrintBounds.Height - h * 2);
                }
                else
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X + w, PaperPrintBounds.Y, PaperPrintBounds.Width - w * 2, PaperPrintBounds.Height);
                }
            }
            else if (PlateModel.HoleStyle == HoleStyle.Four3)
            {
                // Four3 has a hole on every edge, so both branches inset all four sides by the
                // same amount and orientation does not change the result. An inset of 18 turns 0,
                // 0, 200, 300 into 18, 18, 164, 264.
                if (Orientation == Orientation.Horizontal)
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X + w, PaperPrintBounds.Y + w, PaperPrintBounds.Width - w * 2, PaperPrintBounds.Height - w * 2);
                }
                else
                {
                    var w = PlateModel.HoleWidth / 2 + 4;
                    w = w * DPI;
                    PaperPrintBounds = new RectangleF(PaperPrintBounds.X + w, PaperPrintBounds.Y + w, PaperPrintBounds.Width - w * 2, PaperPrintBounds.Height - w * 2);
                }
            }
        }

        /// <summary>
        /// The paper is painted first and the holes second, so the outlines are drawn over whatever
        /// the base paints in that area rather than under it.
        /// </summary>
        protected override void DrawPaper(Graphics g)
        {
            base.DrawPaper(g);
            DrawHoles(g);
        }
        /// <summary>
        /// 绘制挂孔
        /// </summary>
        /// <param name="g"></param>
        private void DrawHoles(Graphics g)
        {
            // A page with a background image gets no hole outlines at all. Only an empty or null
            // BackgroundImg lets the holes be drawn.
            if (!string.IsNullOrEmpty(Model.BackgroundImg))
                return;
            // This is the same cast as the PlateModel property. If Model is of another type, plate
            // is null and the first read from it throws.
            var plate = Model as PlateModel;
            // This starting value is only kept for styles whose case never reassigns mLeft; none of
            // those cases reads mLeft.
            float mLeft = 3 * DPI;
            // Drawn holes are half of HoleWidth wide and the full HoleHeight tall, both scaled by
            // DPI. For HoleWidth 10, HoleHeight 6 and DPI 2 that gives a 10 by 12 rectangle before
            // any vertical swap.
            float width = plate.HoleWidth / 2 * DPI;
            float height = (plate.HoleHeight * DPI);
            // Every hole in every cell is outlined with this one gray pen of width 1.
            Pen borderPen = new Pen(ColorTranslator.FromHtml("#686868"), 1F);
            // One pass runs per grid cell: i walks the HCount columns and j walks the VCount rows.
            // Each cell gets its own full set of holes for the chosen style.
            for (int i = 0; i < Model.HCount; i++)
            {
                for (int j = 0; j < Model.VCount; j++)
                {
                    // Cell offsets step by the cell size plus its spacing. With Width 50, HSpace 5
                    // and DPI 2, column i = 1 starts at 1 * 50 * 2 + 1 * 5 * 2 = 110, and column 2
                    // starts at 220.
                    var x = i * Model.Width * DPI + i * Model.HSpace * DPI;
                    // Rows step the same way with Height and VSpace. Row 0 and column 0 have
                    // offset 0, so a one-cell page draws its holes relative to the bare X and Y.
                    var y = j * Model.Height * DPI + j * Model.VSpace * DPI;
                    // Each case builds its hole rectangles from X and Y plus the cell offset. In
                    // the vertical branches the column offset x moves along Y, the row offset y
                    // moves along X, and the hole's width and height are passed swapped. A
                    // HoleStyle with no case here draws nothing.
                    switch (plate.HoleStyle)
                    {
                        case HoleStyle.Single1:
                            // Single1 draws one hole on the left edge, set in by HoleMarginLeft
                            // and centered top to bottom. mLeft is reused in each single-edge case
                            // for whichever margin that edge uses.
                            mLeft = plate.HoleMarginLeft * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                // PaperHeight / 2 - height / 2 centers the hole. For example,
                                // PaperHeight 100 and height 12 put its top at 44, leaving 44
                                // above it and 44 below.
                                var rect = new RectangleF(X + mLeft + x, Y + PaperHeight / 2 - height / 2 + y, width, height);
                                // Rectangle.Truncate drops the fractional part of each position
                                // and size toward zero, so 44.8 becomes 44. This case passes
                                // plate.HoleRadius as the corner radius.
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                            }
                            else
                            {
                                // The hole lies along the top edge here, centered across
                                // PaperHeight on screen X, and is set down from the top by mLeft.
                                var rect = new RectangleF(X + PaperHeight / 2 - height / 2 + y, Y + mLeft + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                            }
                            break;
                        case HoleStyle.Single2:
                            // Single2 draws one hole centered on the top edge, set down by
                            // HoleMarginTop. In vertical orientation it sits on the right edge
                            // instead. This case passes a fixed corner radius of 10 rather than
                            // HoleRadius.
                            mLeft = plate.HoleMarginTop * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 2 - width / 2 + x, Y + mLeft + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            else
                            {
                                // For example, PaperHeight 100, height 12 and mLeft 6 put the
                                // hole's left side at 82, so its right side ends 6 short of the
                                // paper edge.
                                var rect = new RectangleF(X + PaperHeight - height - mLeft + y, Y + PaperWidth / 2 - width / 2 + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            break;
                        case HoleStyle.Single3:
                            // Single3 draws one hole on the right edge. PaperWidth - mLeft - width
                            // keeps the hole's right side HoleMarginRight in from the edge; for
                            // example, PaperWidth 200, mLeft 6 and width 10 give a left side at
                            // 184. In vertical orientation the hole moves to the bottom edge.
                            mLeft = plate.HoleMarginRight * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth - mLeft - width + x, Y + PaperHeight / 2 - height / 2 + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + PaperHeight / 2 - height / 2 + y, Y + PaperWidth - mLeft - width + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            break;
                        case HoleStyle.Single4:
                            // Single4 draws one hole centered on the bottom edge, measured up from
                            // that edge by HoleMarginBottom. In vertical orientation it sits on
                            // the left edge, where mLeft is a plain offset from X.
                            mLeft = plate.HoleMarginBottom * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 2 - width / 2 + x, Y + PaperHeight - height - mLeft + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + mLeft + y, Y + PaperWidth / 2 - width / 2 + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            break;
                        case HoleStyle.Single5:
                            // Single5 places its hole on the left edge like Single1, but centered
                            // at one quarter of PaperHeight rather than half. In vertical
                            // orientation the hole goes on the top edge at three quarters of
                            // PaperHeight, which is where a clockwise quarter-turn carries that
                            // point.
                            mLeft = plate.HoleMarginLeft * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + mLeft + x, Y + PaperHeight / 4 - height / 2 + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + PaperHeight * 3 / 4 - height / 2 + y, Y + mLeft + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                            }
                            break;
                        case HoleStyle.Double1:
                            // Double1 draws two left-edge holes centered at one quarter and three
                            // quarters of PaperHeight. For example, PaperHeight 100 and height 12
                            // put their tops at 19 and 69. The corners use plate.HoleRadius.
                            mLeft = plate.HoleMarginLeft * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + mLeft + x, Y + PaperHeight / 4 - height / 2 + y, width, height);
                                var rect1 = new RectangleF(X + mLeft + x, Y + PaperHeight * 3 / 4 - height / 2 + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), plate.HoleRadius);
                            }
                            else
                            {
                                var rect = new RectangleF(X + PaperHeight / 4 - height / 2 + y, Y + mLeft + x, height, width);
                                var rect1 = new RectangleF(X + (PaperHeight * 3 / 4 - height / 2) + y, Y + mLeft + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), plate.HoleRadius);
                            }
                            break;
                        case HoleStyle.Double2:
                            // Double2 draws the Double1 pair on the right edge instead, measured
                            // in from that edge by HoleMarginRight. In vertical orientation the
                            // pair sits on the bottom edge.
                            mLeft = plate.HoleMarginRight * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth - mLeft - width + x, Y + PaperHeight / 4 - height / 2 + y, width, height);
                                var rect1 = new RectangleF(X + PaperWidth - mLeft - width + x, Y + PaperHeight * 3 / 4 - height / 2 + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + PaperHeight / 4 - height / 2 + y, Y + PaperWidth - mLeft - width + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight * 3 / 4 - height / 2 + y, Y + PaperWidth - mLeft - width + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            break;
                        case HoleStyle.Double3:
                            // Double3 draws two top-edge holes centered at one quarter and three
                            // quarters of PaperWidth, set down by HoleMarginTop. In vertical
                            // orientation they sit on the right edge. The corners use
                            // plate.HoleRadius.
                            mLeft = plate.HoleMarginTop * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 4 - width / 2 + x, Y + mLeft + y, width, height);
                                var rect1 = new RectangleF(X + PaperWidth * 3 / 4 - width / 2 + x, Y + mLeft + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), plate.HoleRadius);
                            }
                            else
                            {
                                var rect = new RectangleF(X + PaperHeight - mLeft - height + y, Y + PaperWidth / 4 - width / 2 + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight - mLeft - height + y, Y + PaperWidth * 3 / 4 - width / 2 + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), plate.HoleRadius);
                            }
                            break;
                        case HoleStyle.Double4:
                            // Double4 draws the Double3 pair on the bottom edge, measured up from
                            // it by HoleMarginBottom. In vertical orientation the pair sits on the
                            // left edge.
                            mLeft = plate.HoleMarginBottom * DPI;
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 4 - width / 2 + x, Y + PaperHeight - height - mLeft + y, width, height);
                                var rect1 = new RectangleF(X + PaperWidth * 3 / 4 - width / 2 + x, Y + PaperHeight - height - mLeft + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + mLeft + y, Y + PaperWidth / 4 - width / 2 + x, height, width);
                                var rect1 = new RectangleF(X + mLeft + y, Y + PaperWidth * 3 / 4 - width / 2 + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            break;
                        // Double5 and the cases after it read the margins directly and leave mLeft
                        // alone. Here one hole sits on the left edge and one on the right, both
                        // centered on PaperHeight. In vertical orientation they move to the top
                        // and bottom.
                        case HoleStyle.Double5:
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + plate.HoleMarginLeft * DPI + x, Y + PaperHeight / 2 - height / 2 + y, width, height);
                                // Subtracting width keeps the right hole's outer side exactly the
                                // margin in from the edge. For example, PaperWidth 200,
                                // HoleMarginRight 3, DPI 2 and width 10 put its left side at 184.
                                var rect1 = new RectangleF(X + PaperWidth - plate.HoleMarginRight * DPI - width + x, Y + PaperHeight / 2 - height / 2 + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + PaperHeight / 2 - height / 2 + y, Y + plate.HoleMarginLeft * DPI + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight / 2 - height / 2 + y, Y + PaperWidth - plate.HoleMarginRight * DPI - width + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            break;
                        // Double6 draws one hole at the top and one at the bottom, both centered
                        // on PaperWidth. In vertical orientation they sit on the left and right
                        // edges, offset by HoleMarginTop and HoleMarginBottom.
                        case HoleStyle.Double6:
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 2 - width / 2 + x, Y + plate.HoleMarginTop * DPI + y, width, height);
                                var rect1 = new RectangleF(X + PaperWidth / 2 - width / 2 + x, Y + PaperHeight - plate.HoleMarginBottom * DPI - height + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + plate.HoleMarginTop * DPI + y, Y + PaperWidth / 2 - width / 2 + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight - plate.HoleMarginBottom * DPI - height + y, Y + PaperWidth / 2 - width / 2 + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                            }
                            break;
                        // Four1 draws one hole in each corner, each set in by two margins. In the
                        // horizontal branch, rect and rect1 are the left pair and rect2 and rect3
                        // the right pair. The corners use plate.HoleRadius.
                        case HoleStyle.Four1:
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + plate.HoleMarginLeft * DPI + x, Y + plate.HoleMarginTop * DPI + y, width, height);
                                // Bottom holes subtract their own height so that their lower side
                                // stays HoleMarginBottom above the paper edge, rather than their
                                // top.
                                var rect1 = new RectangleF(X + plate.HoleMarginLeft * DPI + x, Y + PaperHeight - plate.HoleMarginBottom * DPI - height + y, width, height);
                                var rect2 = new RectangleF(X + PaperWidth - plate.HoleMarginRight * DPI - width + x, Y + plate.HoleMarginTop * DPI + y, width, height);
                                var rect3 = new RectangleF(X + PaperWidth - plate.HoleMarginRight * DPI - width + x, Y + PaperHeight - plate.HoleMarginBottom * DPI - height + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect2), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect3), plate.HoleRadius);
                            }
                            else
                            {
                                var rect = new RectangleF(X + plate.HoleMarginTop * DPI + y, Y + plate.HoleMarginLeft * DPI + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight - plate.HoleMarginBottom * DPI - height + y, Y + plate.HoleMarginLeft * DPI + x, height, width);
                                var rect2 = new RectangleF(X + plate.HoleMarginTop * DPI + y, Y + PaperWidth - plate.HoleMarginRight * DPI - width + x, height, width);
                                var rect3 = new RectangleF(X + PaperHeight - plate.HoleMarginBottom * DPI - height + y, Y + PaperWidth - plate.HoleMarginRight * DPI - width + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect2), plate.HoleRadius);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect3), plate.HoleRadius);
                            }
                            break;
                        // Four2 draws two holes on the top edge and two on the bottom, each pair
                        // at one quarter and three quarters of PaperWidth. In vertical orientation
                        // the pairs sit on the left and right edges.
                        case HoleStyle.Four2:
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 4 - width / 2 + x, Y + plate.HoleMarginTop * DPI + y, width, height);
                                var rect1 = new RectangleF(X + PaperWidth * 3 / 4 - width / 2 + x, Y + plate.HoleMarginTop * DPI + y, width, height);
                                var rect2 = new RectangleF(X + PaperWidth / 4 - width / 2 + x, Y + PaperHeight - height - plate.HoleMarginBottom * DPI + y, width, height);
                                var rect3 = new RectangleF(X + PaperWidth * 3 / 4 - width / 2 + x, Y + PaperHeight - height - plate.HoleMarginBottom * DPI + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect2), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect3), 10);
                            }
                            else
                            {
                                var rect = new RectangleF(X + plate.HoleMarginTop * DPI + y, Y + PaperWidth / 4 - width / 2 + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight - plate.HoleMarginBottom * DPI - height + y, Y + PaperWidth / 4 - width / 2 + x, height, width);
                                var rect2 = new RectangleF(X + plate.HoleMarginTop * DPI + y, Y + PaperWidth * 3 / 4 - width / 2 + x, height, width);
                                var rect3 = new RectangleF(X + PaperHeight - plate.HoleMarginBottom * DPI - height + y, Y + PaperWidth * 3 / 4 - width / 2 + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect2), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect3), 10);
                            }
                            break;
                        // Four3 draws one hole centered on each of the four edges. In the
                        // horizontal layout each hole is set in by the margin of its own edge.
                        case HoleStyle.Four3:
                            if (Orientation == Orientation.Horizontal)
                            {
                                var rect = new RectangleF(X + PaperWidth / 2 - width / 2 + x, Y + plate.HoleMarginTop * DPI + y, width, height);
                                var rect1 = new RectangleF(X + PaperWidth / 2 - width / 2 + x, Y + PaperHeight - plate.HoleMarginBottom * DPI - height + y, width, height);
                                var rect2 = new RectangleF(X + plate.HoleMarginLeft * DPI + x, Y + PaperHeight / 2 - height / 2 + y, width, height);
                                var rect3 = new RectangleF(X + PaperWidth - plate.HoleMarginRight * DPI - width + x, Y + PaperHeight / 2 - height / 2 + y, width, height);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect2), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect3), 10);
                            }
                            else
                            {
                                // In vertical orientation the four holes still sit one per edge,
                                // each centered along its edge, with the hole's width and height
                                // swapped like in the other vertical branches.
                                var rect = new RectangleF(X + PaperHeight / 2 - height / 2 + y, Y + plate.HoleMarginTop * DPI + x, height, width);
                                var rect1 = new RectangleF(X + PaperHeight - height - plate.HoleMarginBottom * DPI + y, Y + PaperWidth / 2 - width / 2 + x, height, width);
                                var rect2 = new RectangleF(X + plate.HoleMarginLeft * DPI + y, Y + PaperWidth / 2 - width / 2 + x, height, width);
                                var rect3 = new RectangleF(X + PaperHeight / 2 - height / 2 + y, Y + PaperWidth - width - plate.HoleMarginRight * DPI + x, height, width);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect1), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect2), 10);
                                DrawHelper.DrawRoundRectangle(g, borderPen, Rectangle.Truncate(rect3), 10);
                            }
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Builds a new Plate on the same model and copies the layout values across. Any exception
        /// thrown by a setter is swallowed, so the returned shape keeps whatever was copied before
        /// the failure. A field added to the shape later must also be copied here, or the clone
        /// keeps the value its constructor gave it.
        /// </summary>
        public override GeneralShape Clone()
        {
            var shape = new Plate(PlateModel);
            try
            {
                shape.DPI = DPI;
                shape.Model = Model;
                shape.Padding = Padding;
                shape.PaperHeight = PaperHeight;
                shape.PaperType = PaperType;
                shape.PaperWidth = PaperWidth;
                shape.X = X;
                shape.Y = Y;
                shape.Model = Model;
                shape.Orientation = Orientation;
            }
            catch { }
            return shape;
        }

    }
}
