/*
 * Lays out and draws a laminated wrap page split into a print part and a winding part, sized from
 * LaminatedWrapModel. InitPage sets PaperWidth, PaperHeight, PaperPrintBounds and
 * WindingPartBounds. DrawPaper then fills the print part white and the winding part light gray and
 * outlines PaperBounds, so InitPage has to run first.
 */
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    public class LaminatedWrap : GeneralShape
    {
        /// <summary>
        /// The cast throws InvalidCastException for any other GeneralModel.
        /// </summary>
        public LaminatedWrapModel LaminatedWrapModel { get { return (LaminatedWrapModel)Model; } }

        /// <summary>
        /// Area of the winding part, placed right after PaperPrintBounds along X or Y; set only by
        /// InitPage.
        /// </summary>
        public RectangleF WindingPartBounds { get; private set; }

        public LaminatedWrap(GeneralModel model) : base(model)
        {

        }

        public override void InitPage()
        {
            // For LaminatedWrapContinuous the paper is TapeLength by TapeWidth, and both parts run
            // the full tape length. Horizontal layout puts the print part on top with the winding
            // part below it; vertical layout puts the print part on the left with the winding part
            // to its right.
            if (LaminatedWrapModel.PaperType == PaperType.LaminatedWrapContinuous)
            {
                PaperWidth = (int)(LaminatedWrapModel.TapeLength * DPI);
                PaperHeight = (int)(LaminatedWrapModel.TapeWidth * DPI);
                if (Orientation == Orientation.Horizontal)
                {
                    PaperPrintBounds = new RectangleF(X, Y,
                        LaminatedWrapModel.TapeLength * DPI, LaminatedWrapModel.PrintPartSize * DPI);
                    WindingPartBounds = new RectangleF(X, Y + PaperPrintBounds.Height, LaminatedWrapModel.TapeLength * DPI, LaminatedWrapModel.WindingPartSize * DPI);
                }
                else
                {
                    PaperPrintBounds = new RectangleF(X, Y, LaminatedWrapModel.PrintPartSize * DPI, LaminatedWrapModel.TapeLength * DPI);
                    WindingPartBounds = new RectangleF(X + PaperPrintBounds.Width, Y, LaminatedWrapModel.WindingPartSize * DPI, LaminatedWrapModel.TapeLength * DPI);
                }
            }
            else
            {
                // Otherwise the paper length is PrintPartSize + WindingPartSize. With 40 and 10 at
                // DPI 2 it is 100 wide: the print part covers X to X+80 and the winding part X+80
                // to X+100 in horizontal layout. Vertical layout stacks them along Y, each
                // TapeWidth wide.
                PaperWidth = (int)((LaminatedWrapModel.PrintPartSize + LaminatedWrapModel.WindingPartSize) * DPI);
                PaperHeight = (int)(LaminatedWrapModel.TapeWidth * DPI);
                if (Orientation == Orientation.Horizontal)
                {
                    PaperPrintBounds = new RectangleF(X, Y, LaminatedWrapModel.PrintPartSize * DPI, LaminatedWrapModel.TapeWidth * DPI);
                    WindingPartBounds = new RectangleF(X + PaperPrintBounds.Width, Y, LaminatedWrapModel.WindingPartSize * DPI, LaminatedWrapModel.TapeWidth * DPI);
                }
                else
                {
                    PaperPrintBounds = new RectangleF(X, Y, LaminatedWrapModel.TapeWidth * DPI, LaminatedWrapModel.PrintPartSize * DPI);
                    WindingPartBounds = new RectangleF(X, Y + PaperPrintBounds.Height, LaminatedWrapModel.TapeWidth * DPI, LaminatedWrapModel.WindingPartSize * DPI);
                }
            }
        }

        /// <summary>
        /// The pen is 1.0 wide and is disposed at the end of the method.
        /// </summary>
        protected override void DrawPaper(Graphics g)
        {
            Pen pen = new Pen(ColorTranslator.FromHtml("#686868"), 1.0f);
            Brush brush = new SolidBrush(ColorTranslator.FromHtml("#eeeeee"));
            if (Orientation == Orientation.Horizontal)
            {
                RectangleF r = new RectangleF(X, Y, Model.Width * DPI, Model.Height * DPI);
                g.FillRectangles(Brushes.White, new[] { PaperPrintBounds });
                g.FillRectangles(brush, new[] { WindingPartBounds });
                g.DrawRectangle(pen, PaperBounds);
            }
            else
            {
                RectangleF r = new RectangleF(X, Y, Model.Height * DPI, Model.Width * DPI);
                g.FillRectangles(Brushes.White, new[] { PaperPrintBounds });
                g.FillRectangles(brush, new[] { WindingPartBounds });
                g.DrawRectangle(pen, PaperBounds);
            }

            pen.Dispose();
        }

        /// <summary>
        /// Only forwards to the base implementation.
        /// </summary>
        protected override void DrawPaperTape(Graphics g)
        {
            base.DrawPaperTape(g);
        }
    }
}
