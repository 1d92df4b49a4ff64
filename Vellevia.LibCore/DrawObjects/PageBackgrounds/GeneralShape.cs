/*
 * Builds the on-screen geometry of a printable label or tube background from a GeneralModel and
 * paints it with GDI+. Model dimensions are in millimetres, since the size captions append " mm",
 * and they are scaled to pixels by the base DPI. When HCount or VCount exceed 1, several copies of
 * one label are tiled, and the tube-like types (Plate, ShrinkTube, Tube) are sized differently
 * from ordinary label paper. Model and DPI must be set before InitPage; InitPage caches the paper
 * size and PaperPrintBounds and publishes PaperAvailableBounds to GdiHelper. Draw then paints its
 * layers in a fixed order, and most size queries are recomputed from Model on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// Paper background shape that overrides the paper, padding-line and tape painters of BaseShape
    /// and uses its DPI and MatColor.
    /// </summary>
    public class GeneralShape : BaseShape
    {
        /// <summary>
        /// Only Clone reads this property here; the geometry and drawing code branch on
        /// Model.PaperType instead.
        /// </summary>
        public PaperType PaperType { get; set; } = PaperType.Continuous;

        /// <summary>
        /// Source of every dimension, count and spacing. It must be non-null before InitPage, any
        /// size query or Draw, because all of them dereference it.
        /// </summary>
        public GeneralModel Model { get; set; }

        /// <summary>
        /// Inner margins in model units, multiplied by DPI wherever they are used. The GeneralModel
        /// constructor takes them from model.Padding.
        /// </summary>
        public PaperPadding Padding { get => _padding; set => _padding = value; }

        /// <summary>
        /// Written only by InitPage, with its location left at (0,0) and its size taken from
        /// GetPaperWidth and GetPaperHeight. X and Y are therefore not part of it.
        /// </summary>
        public RectangleF PaperPrintBounds { get; protected set; }

        /// <summary>
        /// InitPage overwrites this with the pixel width of a single label, not the tiled total.
        /// The field default applies until InitPage runs.
        /// </summary>
        public int PaperWidth { get => _paperWidth; set => _paperWidth = value; }

        public int PaperHeight { get => _paperHeight; set => _paperHeight = value; }

        public int Direction { get; set; }

        public int X { get; set; } = 0;

        public int Y { get; set; } = 0;

        public bool ShowGridLine { get; set; } = false;

        public bool ShowHitInput { get; set; } = true;

        public string HitText { get; set; } = "双击输入";

        public int HitTextFontSize { get; set; } = 44;

        public bool ShowBorderHole { get; set; } = false;

        public int PaddingLineWidth { get; set; } = 2;

        /// <summary>
        /// Default margin used until a model's padding is assigned.
        /// </summary>
        protected PaperPadding _padding = new PaperPadding(2f);
        /// <summary>
        /// Placeholder pixel sizes that InitPage replaces with values from Model.
        /// </summary>
        protected int _paperWidth = 900;
        protected int _paperHeight = 400;
        /// <summary>
        /// Writing the field directly, as this initializer does, skips the InitPage call that the
        /// Orientation setter makes.
        /// </summary>
        private Orientation _orientation = Orientation.Horizontal;

        /// <summary>
        /// Every assignment calls InitPage, which dereferences Model. Setting Orientation before
        /// Model is assigned throws a NullReferenceException, so Clone assigns it last.
        /// </summary>
        public Orientation Orientation
        {
            get => _orientation;
            set
            {
                _orientation = value;
                InitPage();
            }
        }

        /// <summary>
        /// Outer rectangle of the whole tiled paper at (X, Y). The float sizes are truncated to
        /// int, unlike PaperAvailableBounds, which rounds.
        /// </summary>
        public Rectangle PaperBounds
        {
            get
            {
                return new Rectangle()
                {
                    Location = new Point(X, Y),
                    Size = new Size((int)GetPaperWidth(), (int)GetPaperHeight())
                };
            }
        }

        /// <summary>
        /// Printable area inside the padding, offset from PaperPrintBounds. For example, with Left
        /// and Top padding of 2 and DPI 10, a horizontal sheet starts at (20, 20). The size comes
        /// from GetValidWidth and GetValidHeight.
        /// </summary>
        public virtual Rectangle PaperAvailableBounds
        {
            get
            {
                RectangleF priRect = PaperPrintBounds;
                float x, y, width, height;
                if (Orientation == Orientation.Horizontal)
                {
                    x = priRect.X + Padding.Left * DPI;
                    y = priRect.Y + Padding.Top * DPI;
                    width = GetValidWidth();
                    height = GetValidHeight();
                }
                else
                {
                    // When vertical, the sheet is turned a quarter turn, so the Bottom margin lies
                    // on the left edge and the Left margin on the top edge.
                    x = priRect.X + Padding.Bottom * DPI;
                    y = priRect.Y + Padding.Left * DPI;
                    width = GetValidWidth();
                    height = GetValidHeight();
                }

                // Rectangle.Round rounds location and size to the nearest integer. The result can
                // therefore differ by a pixel from the float rectangles that DrawGridLines builds.
                return Rectangle.Round(
                    new RectangleF()
                    {
                        Location = new PointF(x, y),
                        Size = new SizeF(width, height)
                    });
            }
        }

        /// <summary>
        /// Leaves Model null. Clone uses this constructor and then assigns Model before anything
        /// that reads it.
        /// </summary>
        public GeneralShape()
        {

        }

        /// <summary>
        /// Takes padding and mat color from the model but does not call InitPage. The caller still
        /// has to set DPI and call InitPage, or set Orientation, before drawing.
        /// </summary>
        public GeneralShape(GeneralModel model)
        {
            Model = model;
            Padding = model.Padding;
            try
            {
                // The model stores the color without a leading '#', so one is added for
                // ColorTranslator.FromHtml. If the value cannot be parsed, FromHtml throws, the
                // empty catch absorbs it and MatColor keeps its base-class value.
                if (!string.IsNullOrEmpty(model.MatColor))
                {
                    MatColor = ColorTranslator.FromHtml("#" + model.MatColor);
                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Model and Padding are assigned by reference, so the copy shares them with this instance.
        /// Orientation is set last because its setter runs InitPage, which needs Model and DPI
        /// already in place and recomputes PaperWidth, PaperHeight and PaperPrintBounds from them.
        /// Display settings such as ShowGridLine, HitText and ShowBorderHole keep their defaults on
        /// the copy. If any assignment throws, the partly filled copy is still returned.
        /// </summary>
        public virtual GeneralShape Clone()
        {
            GeneralShape generalShape = new GeneralShape();
            try
            {
                generalShape.DPI = DPI;
                generalShape.Model = Model;
                generalShape.Padding = Padding;
                generalShape.PaperHeight = PaperHeight;
                generalShape.PaperType = PaperType;
                generalShape.PaperWidth = PaperWidth;
                generalShape.X = X;
                generalShape.Y = Y;
                generalShape.Model = Model;
                generalShape.Orientation = Orientation;

            }
            catch
            {

            }
            return generalShape;
        }

        /// <summary>
        /// Must run after Model and DPI are set and again whenever they change. Drawing reads
        /// PaperPrintBounds, which only this method sets.
        /// </summary>
        public virtual void InitPage()
        {
            // These hold one label's pixel size. The tiled size goes into PaperPrintBounds below.
            PaperWidth = (int)Model.GetWidth(DPI);
            PaperHeight = (int)Model.GetHeight(DPI);

            // The size covers all tiled channels, and the location stays at the origin.
            PaperPrintBounds = new Rectangle()
            {
                Size = new Size((int)GetPaperWidth(), (int)GetPaperHeight())
            };

            // PaperAvailableBounds reads PaperPrintBounds, so this line has to follow the
            // assignment above. Other code can then read the printable area from the static
            // GdiHelper.
            GdiHelper.PaperAvailableBounds = PaperAvailableBounds;
        }

        /// <summary>
        /// Layers are painted back to front. The paper fill comes first so that it does not hide
        /// the image, hint text, padding outline, separators or holes drawn after it. DrawPaperTape
        /// is not part of this sequence.
        /// </summary>
        public void Draw(Graphics g, int gridLinesWidth)
        {
            DrawPaper(g);
            DrawBackgroundImg(g);
            DrawPaddingLines(g);
            DrawGridLines(g, gridLinesWidth);
            DrawHole(g);
        }

        /// <summary>
        /// Height of the printable area in pixels. With one channel it is the label height minus
        /// top and bottom padding; when vertical, the model width minus left and right padding is
        /// used instead. Tiled channels replace this value below.
        /// </summary>
        private float GetValidHeight()
        {
            float validHeight = (int)Orientation == 0 ? (Model.Height - _padding.Top - _padding.Bottom) * DPI : (Model.Width - _padding.Left - _padding.Right) * DPI;
            if (Model.VCount > 1 && Orientation == Orientation.Horizontal)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // Tube-like types treat the tiled paper as one block, so the padding is
                    // removed only once from the full paper height.
                    validHeight = GetPaperHeight() - (_padding.Top + _padding.Bottom) * DPI;
                }
                else
                {
                    // Label paper merges stacked rows, with each extra row adding its height less
                    // the gap and both paddings. For example, Height 30, VCount 3, VSpace 2, top
                    // and bottom padding 1 and DPI 10 give (30 + 2*26 - 2) * 10 = 800.
                    validHeight = (Model.Height + (Model.VCount - 1) * (Model.Height - Model.VSpace - Model.Padding.Top - Model.Padding.Bottom) - Model.Padding.Top - Model.Padding.Bottom) * DPI;
                }
            }

            if (Model.HCount > 1 && Orientation == Orientation.Vertical)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // When vertical, the tiled HCount axis becomes the on-screen height, so the
                    // Left and Right margins apply.
                    validHeight = GetPaperHeight() - (_padding.Left + _padding.Right) * DPI;
                }
                else
                {
                    validHeight = (Model.Width + (Model.HCount - 1) * (Model.Width - Model.HSpace - Model.Padding.Left - Model.Padding.Right) - Model.Padding.Left - Model.Padding.Right) * DPI;
                }
            }

            return validHeight;
        }

        /// <summary>
        /// Mirror of GetValidHeight for the width. HCount tiles the horizontal axis, and VCount
        /// tiles it when the sheet is vertical.
        /// </summary>
        private float GetValidWidth()
        {
            float validWidth = (int)Orientation == 0 ? (Model.Width - _padding.Left - _padding.Right) * DPI : (Model.Height - _padding.Top - _padding.Bottom) * DPI;

            if (Model.HCount > 1 && Orientation == Orientation.Horizontal)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    validWidth = GetPaperWidth() - (_padding.Left + _padding.Right) * DPI;
                }
                else
                {
                    // With Width 40, HCount 2, HSpace 2, left and right padding 1 and DPI 10, this
                    // gives (40 + 1*36 - 2) * 10 = 740.
                    validWidth = (Model.Width + (Model.HCount - 1) * (Model.Width - Model.HSpace - Model.Padding.Left - Model.Padding.Right) - Model.Padding.Left - Model.Padding.Right) * DPI;
                }
            }
            if (Model.VCount > 1 && Orientation == Orientation.Vertical)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    validWidth = GetPaperWidth() - (_padding.Top + _padding.Bottom) * DPI;
                }
                else
                {
                    validWidth = (Model.Height + (Model.VCount - 1) * (Model.Height - Model.VSpace - Model.Padding.Top - Model.Padding.Bottom) - Model.Padding.Top - Model.Padding.Bottom) * DPI;
                }
            }

            return validWidth;
        }

        /// <summary>
        /// Full outer pixel height, including every tiled copy. Only one count applies per
        /// orientation: VCount when horizontal and HCount when vertical.
        /// </summary>
        public float GetPaperHeight()
        {
            float height = (int)Orientation == 0 ? (int)Model.GetHeight(DPI) : (int)Model.GetWidth(DPI);
            if (Model.VCount > 1 && Orientation == Orientation.Horizontal)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // Tube-like copies are stacked with a VSpace gap between them. If
                    // GetHeight(DPI) returns 300 with VCount 3, VSpace 2 and DPI 10, the result is
                    // 900 + 2*2*10 = 940.
                    height = (int)Model.GetHeight(DPI) * Model.VCount + (Model.VCount - 1) * Model.VSpace * DPI;
                }
                else
                {
                    // Label copies overlap by both paddings plus the gap. With the same 300 px
                    // label, VCount 3, top plus bottom padding 2 and VSpace 2 at DPI 10, the
                    // result is 900 - 2*4*10 = 820.
                    height = (int)Model.GetHeight(DPI) * Model.VCount - (Model.VCount - 1) * (_padding.Top + _padding.Bottom + Model.VSpace) * DPI;
                }
            }
            if (Model.HCount > 1 && Orientation == Orientation.Vertical)
            {

                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // When vertical, the HCount copies stack along the on-screen height, with
                    // HSpace gaps in between.
                    height = (int)Model.GetWidth(DPI) * Model.HCount + (Model.HCount - 1) * Model.HSpace * DPI;
                }
                else
                {
                    height = (int)Model.GetWidth(DPI) * Model.HCount - (Model.HCount - 1) * (_padding.Left + _padding.Right + Model.HSpace) * DPI;
                }

            }
            return height;
        }

        /// <summary>
        /// Full outer pixel width, built the same way as GetPaperHeight. HCount applies when
        /// horizontal and VCount when vertical.
        /// </summary>
        public float GetPaperWidth()
        {
            float width = (int)Orientation == 0 ? (int)Model.GetWidth(DPI) : (int)Model.GetHeight(DPI);

            if (Model.HCount > 1 && Orientation == Orientation.Horizontal)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // With GetWidth(DPI) returning 400, HCount 2, HSpace 3 and DPI 10, the result
                    // is 800 + 1*3*10 = 830.
                    width = (int)Model.GetWidth(DPI) * Model.HCount + (Model.HCount - 1) * Model.HSpace * DPI;
                }
                else
                {
                    width = (int)Model.GetWidth(DPI) * Model.HCount - (Model.HCount - 1) * (_padding.Left + _padding.Right + Model.HSpace) * DPI;
                }
            }

            if (Model.VCount > 1 && Orientation == Orientation.Vertical)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    width = (int)Model.GetHeight(DPI) * Model.VCount + (Model.VCount - 1) * Model.VSpace * DPI;
                }
                else
                {
                    width = (int)Model.GetHeight(DPI) * Model.VCount - (Model.VCount - 1) * (_padding.Top + _padding.Bottom + Model.VSpace) * DPI;
                }
            }
            return width;
        }

        /// <summary>
        /// Width of one channel's content, used to size the per-channel hint text rectangles.
        /// Without tiling it equals the single-label valid width.
        /// </summary>
        public float GetPaperSingleChannelWidth()
        {
            float itemWidth = (int)Orientation == 0 ? (Model.Width - _padding.Left - _padding.Right) * DPI : (Model.Height - _padding.Top - _padding.Bottom) * DPI;

            if (Model.HCount > 1 && Orientation == Orientation.Horizontal)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // A tube-like channel is one copy's width minus its side padding.
                    itemWidth = (int)Model.GetWidth(DPI) - (_padding.Left + _padding.Right) * DPI;
                }
                else
                {
                    // For label paper, this branch gives the same merged width as GetValidWidth,
                    // so the channel spans every column.
                    itemWidth = (Model.Width + (Model.HCount - 1) * (Model.Width - Model.HSpace - Model.Padding.Left - Model.Padding.Right) - Model.Padding.Left - Model.Padding.Right) * DPI;
                }
            }
            if (Model.VCount > 1 && Orientation == Orientation.Vertical)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    itemWidth = (int)Model.GetHeight(DPI) - (_padding.Top + _padding.Bottom) * DPI;
                }
                else
                {
                    itemWidth = (Model.Width + (Model.VCount - 1) * (Model.Width - Model.VSpace - Model.Padding.Top - Model.Padding.Bottom) - Model.Padding.Top - Model.Padding.Bottom) * DPI;
                }

            }
            return itemWidth;
        }


        /// <summary>
        /// Height counterpart of GetPaperSingleChannelWidth, used for the same hint text
        /// rectangles.
        /// </summary>
        public float GetPaperSingleChannelHeight()
        {
            float itemHeight = (int)Orientation == 0 ? (Model.Height - _padding.Top - _padding.Bottom) * DPI : (Model.Width - _padding.Left - _padding.Right) * DPI;

            if (Model.HCount > 1 && Orientation == Orientation.Horizontal)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    itemHeight = (int)Model.GetHeight(DPI) - (_padding.Top + _padding.Bottom) * DPI;
                }
                else
                {
                    itemHeight = (Model.Height + (Model.HCount - 1) * (Model.Height - Model.HSpace - Model.Padding.Top - Model.Padding.Bottom) - Model.Padding.Top - Model.Padding.Bottom) * DPI;
                }
            }
            if (Model.VCount > 1 && Orientation == Orientation.Vertical)
            {
                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                {
                    // When vertical, one tube-like channel's height is a single model width minus
                    // the left and right padding.
                    itemHeight = (int)Model.GetWidth(DPI) - (_padding.Left + _padding.Right) * DPI;
                }
                else
                {
                    itemHeight = (Model.Height + (Model.VCount - 1) * (Model.Height - Model.VSpace - Model.Padding.Left - Model.Padding.Right) - Model.Padding.Left - Model.Padding.Right) * DPI;
                }
            }
            return itemHeight;
        }

        /// <summary>
        /// Draws three overlays in turn: the optional grid, the optional border holes, and the
        /// separators between tiled channels.
        /// </summary>
        private void DrawGridLines(Graphics graphics, int gridLinesWidth)
        {
            if (ShowGridLine)
            {
                List<GraphicsPath> myPath = new List<GraphicsPath>();
                myPath.Clear();
                myPath.TrimExcess();

                RectangleF drawRect;
                // The grid covers the printable area, with its size taken from GetValidWidth and
                // GetValidHeight.
                if (Orientation == Orientation.Horizontal)
                {
                    drawRect = new RectangleF(
                    PaperPrintBounds.X + _padding.Left * DPI,
                    PaperPrintBounds.Y + _padding.Top * DPI,
                    GetValidWidth(),
                    GetValidHeight());
                }
                else
                {
                    drawRect = new RectangleF(
                   PaperPrintBounds.X + _padding.Top * DPI,
                   PaperPrintBounds.Y + _padding.Left * DPI,
                   GetValidWidth(),
                   GetValidHeight());
                }

                // gridLinesWidth must be positive, because integer division by zero throws
                // whenever ShowGridLine is on. For example, a width of 800 with spacing 50 gives
                // 16 vertical lines at offsets 50 through 800. The left edge gets no line because
                // i starts at 1.
                int colCount = (int)drawRect.Size.Width / gridLinesWidth;
                var offset = 0;
                for (int i = 1; i <= colCount; i++)
                {
                    // The offset is truncated to whole pixels, so lines fall on integer x values
                    // even when drawRect starts at a fraction.
                    offset = (int)drawRect.X + i * gridLinesWidth;
                    myPath.Add(CreateGraphicsPath(new PointF(offset, drawRect.Top), new PointF(offset, drawRect.Bottom)));
                }

                // The same count and stepping are applied along the height for the horizontal
                // lines.
                colCount = (int)drawRect.Size.Height / gridLinesWidth;
                for (int j = 1; j <= colCount; j++)
                {
                    offset = (int)drawRect.Y + j * gridLinesWidth;
                    myPath.Add(CreateGraphicsPath(new PointF(drawRect.X, offset), new PointF(drawRect.Right, offset)));
                }

                foreach (GraphicsPath p in myPath)
                {
                    graphics.DrawPath(Pens.Silver, p);
                }
            }

            // Border holes are 12 px dots in two edge rows plus a staggered row, with a 4 px bar 1
            // mm inside each edge row. Their spacing scales with DPI, but the dot size does not.
            if (ShowBorderHole)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    // The step is 5 mm. For example, Width 50 at DPI 10 gives a 50 px step and
                    // colCount 500 / 50 = 10.
                    int itemWidth = (int)(5 * DPI);
                    int itemHeight = (int)(5 * DPI);
                    int colCount = (int)(Model.Width * DPI) / itemWidth;

                    Rectangle topLeftRect = new Rectangle()
                    {
                        X = X,
                        Y = Y + itemHeight / 4,
                        Width = 12,
                        Height = 12
                    };

                    Rectangle bottomLeftRect = new Rectangle()
                    {
                        X = X,
                        Y = (int)(GetPaperHeight() - itemHeight / 4),
                        Width = 12,
                        Height = 12
                    };

                    Rectangle bottomRect = new Rectangle()
                    {
                        X = X + itemWidth / 2,
                        Y = (int)(GetPaperHeight() - itemHeight / 2),
                        Width = 12,
                        Height = 12
                    };

                    Rectangle topLine = new Rectangle()
                    {
                        X = 0,
                        Y = topLeftRect.Bottom + (int)(1 * DPI),
                        Width = (int)(Model.Width * DPI),
                        Height = 4
                    };

                    Rectangle bottomLine = new Rectangle()
                    {
                        X = 0,
                        Y = bottomRect.Top - (int)(1 * DPI),
                        Width = (int)(Model.Width * DPI),
                        Height = 4
                    };

                    // Each rectangle is moved before it is drawn, so the first dot sits one step
                    // past X. In the example, 9 dots per row land at X+50 through X+450, and the
                    // staggered row is drawn on odd i: 1, 3, 5, 7 and 9.
                    for (int i = 1; i < colCount; i++)
                    {
                        topLeftRect.X += itemWidth;
                        bottomLeftRect.X += itemWidth;
                        bottomRect.X += itemWidth;
                        graphics.FillEllipse(Brushes.Gray, topLeftRect);
                        graphics.FillEllipse(Brushes.Gray, bottomLeftRect);
                        if (i % 2 == 1 && i < colCount)
                        {
                            graphics.FillEllipse(Brushes.Gray, bottomRect);
                        }
                    }
                    graphics.FillRectangle(Brushes.Gray, topLine);
                    graphics.FillRectangle(Brushes.Gray, bottomLine);
                }
                else
                {
                    // When vertical, the holes step down the sheet every 7 mm, and the row offset
                    // uses the 5 mm value.
                    int itemWidth = (int)(7 * DPI);
                    int itemHeight = (int)(5 * DPI);

                    int colCount = (int)(Model.Width * DPI) / itemWidth;

                    Rectangle topLeftRect = new Rectangle()
                    {
                        X = X + itemHeight / 4,
                        Y = Y,
                        Width = 12,
                        Height = 12
                    };
                    Rectangle topRightRect = new Rectangle()
                    {
                        X = (int)(GetPaperWidth() - itemHeight / 4),
                        Y = Y,
                        Width = 12,
                        Height = 12
                    };
                    Rectangle bottomRect = new Rectangle()
                    {
                        X = (int)(GetPaperWidth() - itemHeight / 2),
                        Y = Y + itemWidth / 2,
                        Width = 12,
                        Height = 12
                    };
                    Rectangle leftLine = new Rectangle()
                    {
                        X = topLeftRect.Right + (int)(1 * DPI),
                        Y = 0,
                        Width = 4,
                        Height = (int)(Model.Width * DPI)
                    };
                    Rectangle rightLine = new Rectangle()
                    {
                        X = bottomRect.Left - (int)(1 * DPI),
                        Y = 0,
                        Width = 4,
                        Height = (int)(Model.Width * DPI)
                    };
                    // Starting at 0 and moving before drawing gives colCount dots per column, the
                    // first one step below Y.
                    for (int i = 0; i < colCount; i++)
                    {
                        topLeftRect.Y += itemWidth;
                        topRightRect.Y += itemWidth;
                        bottomRect.Y += itemWidth;
                        graphics.FillEllipse(Brushes.Gray, topLeftRect);
                        graphics.FillEllipse(Brushes.Gray, topRightRect);
                        if (i % 2 == 1 && i < colCount)
                        {
                            graphics.FillEllipse(Brushes.Gray, bottomRect);
                        }
                    }
                    graphics.FillRectangle(Brushes.Gray, leftLine);
                    graphics.FillRectangle(Brushes.Gray, rightLine);

                }
            }

            // Tube-like types draw a separator at each boundary between tiled copies. The boundary
            // offsets follow the stacking used by GetPaperHeight and GetPaperWidth.
            if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
            {
                if (Model.VCount > 1)
                {
                    if (Orientation == Orientation.Horizontal)
                    {
                        for (int i = 0; i < Model.VCount; i++)
                        {
                            if (i > 0)
                            {
                                // The boundary before copy i starts after i labels and i-1 gaps.
                                // For example, Height 30, VSpace 2 and DPI 10 give gaps from 300
                                // to 320 and from 620 to 640.
                                float itemHeight = (Model.Height * i + (i - 1) * Model.VSpace) * DPI;
                                float startY = itemHeight;
                                float endY = startY + Model.VSpace * DPI;
                                // A positive gap is shown as a band, and a zero gap as a single
                                // silver line at the boundary.
                                if (Model.VSpace > 0)
                                {
                                    if (Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                                    {
                                        // Tubes get a filled gray band across the gap, reaching 24
                                        // px past the paper's right edge.
                                        graphics.FillRectangle(new SolidBrush(ColorTranslator.FromHtml("#AFAFAF")), new RectangleF(X, startY, (int)GetPaperWidth() + 24, endY - startY));
                                    }
                                    else
                                    {
                                        // For Plate, a green line marks where the gap starts and a
                                        // red line where it ends.
                                        graphics.DrawLine(Pens.Green, X, startY, X + (int)GetPaperWidth(), startY);
                                        graphics.DrawLine(Pens.Red, X, endY, X + (int)GetPaperWidth(), endY);

                                    }
                                }
                                else
                                {
                                    graphics.DrawLine(Pens.Silver, X, itemHeight, X + (int)GetPaperWidth(), itemHeight);
                                }
                            }
                        }
                    }
                    else
                    {
                        // When vertical, the stacked copies run left to right, so the same offsets
                        // become x positions of full-height lines.
                        for (int i = 0; i < Model.VCount; i++)
                        {
                            if (i > 0)
                            {
                                float itemHeight = (Model.Height * i + (i - 1) * Model.VSpace) * DPI;
                                float startX = itemHeight;
                                float endX = startX + Model.VSpace * DPI;
                                if (Model.VSpace > 0)
                                {
                                    graphics.DrawLine(Pens.Green, startX, Y, startX, Y + (int)GetPaperHeight());
                                    graphics.DrawLine(Pens.Red, endX, Y, endX, Y + (int)GetPaperHeight());
                                }
                                else
                                {
                                    graphics.DrawLine(Pens.Silver, itemHeight, Y, itemHeight, Y + (int)GetPaperHeight());
                                }
                            }
                        }
                    }
                }

                // Column boundaries use Model.Width and HSpace in the same way that rows use
                // Height and VSpace.
                if (Model.HCount > 1)
                {
                    if (Orientation == Orientation.Horizontal)
                    {
                        for (int i = 0; i < Model.HCount; i++)
                        {
                            if (i > 0)
                            {
                                // With Width 40, HSpace 3 and DPI 10, the first boundary is at 400
                                // and the second at (80 + 3) * 10 = 830.
                                float itemWidth = (Model.Width * i + (i - 1) * Model.HSpace) * DPI;
                                float startX = itemWidth;
                                float endX = startX + Model.HSpace * DPI;
                                if (Model.VSpace > 0)
                                {
                                    graphics.DrawLine(Pens.Green, startX, Y, startX, Y + (int)GetPaperHeight());
                                    graphics.DrawLine(Pens.Red, endX, Y, endX, Y + (int)GetPaperHeight());

                                }
                                else
                                {
                                    graphics.DrawLine(Pens.Silver, itemWidth, Y, itemWidth, Y + (int)GetPaperHeight());
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Model.HCount; i++)
                        {
                            if (i > 0)
                            {
                                float itemWidth = (Model.Width * i + (i - 1) * Model.HSpace) * DPI;
                                float startY = itemWidth;
                                float endY = startY + Model.HSpace * DPI;
                                if (Model.VSpace > 0)
                                {
                                    graphics.DrawLine(Pens.Green, X, startY, X + (int)GetPaperWidth(), startY);
                                    graphics.DrawLine(Pens.Red, X, endY, X + (int)GetPaperWidth(), endY);

                                }
                                else
                                {
                                    graphics.DrawLine(Pens.Silver, X, itemWidth, X + (int)GetPaperWidth(), itemWidth);
                                }
                            }
                        }
                    }


                }
            }
            else
            {

                // For label paper, only stacked rows get separators here; HCount columns are not
                // divided in this branch.
                if (Model.VCount > 1) //标签纸
                {
                    if (Orientation == Orientation.Horizontal)
                    {
                        for (int i = 0; i < Model.VCount; i++)
                        {
                            if (i > 0)
                            {
                                // Rows overlap by their paddings, so each boundary moves back by
                                // both paddings per previous row and by the bottom padding once.
                                // With Height 30, top and bottom padding 1 and DPI 10, boundary 1
                                // is at 290 and boundary 2 at (60 - 2 - 1) * 10 = 570.
                                float itemHeight = (Model.Height * i - (i - 1) * (Model.Padding.Bottom + Model.Padding.Top) - Model.Padding.Bottom) * DPI;
                                float startY = itemHeight;
                                float endY = startY + Model.VSpace * DPI;
                                if (Model.VSpace > 0)
                                {
                                    // The lines run only between the left and right padding of one
                                    // label, offset by X.
                                    graphics.DrawLine(Pens.Green, X + Model.Padding.Left * DPI, startY, X + (Model.Width - Model.Padding.Right) * DPI, startY);
                                    graphics.DrawLine(Pens.Red, X + Model.Padding.Left * DPI, endY, X + (Model.Width - Model.Padding.Right) * DPI, endY);
                                }
                                else
                                {
                                    graphics.DrawLine(Pens.Silver, X + Model.Padding.Left * DPI, itemHeight, X + (Model.Width - Model.Padding.Right) * DPI, itemHeight);
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < Model.VCount; i++)
                        {
                            if (i > 0)
                            {
                                float itemHeight = (Model.Height * i - (i - 1) * (Model.Padding.Bottom + Model.Padding.Top) - Model.Padding.Bottom) * DPI;
                                float startX = itemHeight;
                                float endX = startX + Model.VSpace * DPI;
                                if (Model.VSpace > 0)
                                {
                                    graphics.DrawLine(Pens.Green, startX, X + Model.Padding.Left * DPI, startX, X + (Model.Width - Model.Padding.Right) * DPI);
                                    graphics.DrawLine(Pens.Red, endX, X + Model.Padding.Left * DPI, endX, X + (Model.Width - Model.Padding.Right) * DPI);
                                }
                                else
                                {
                                    graphics.DrawLine(Pens.Silver, itemHeight, X + Model.Padding.Left * DPI, itemHeight, X + (Model.Width - Model.Padding.Right) * DPI);
                                }
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Draws sprocket holes only for ContinuousHole paper. The 12 px holes are spaced 32 px
        /// apart in two rows, with fixed pixel offsets that do not scale with DPI.
        /// </summary>
        private void DrawHole(Graphics graphics)
        {
            if (Model.PaperType == PaperType.ContinuousHole)
            {
                if (Orientation == Orientation.Horizontal)
                {
                    // The rectangle starts 10 px down, so its Bottom is 10 plus the paper height.
                    RectangleF holeRect = new RectangleF(PaperPrintBounds.X, 10, PaperPrintBounds.Width, GetPaperHeight());
                    // Adding 0.5 before the cast rounds the hole count. For example, a width of
                    // 800 gives 794 / 32 = 24.8, plus 0.5 is 25.3, so 25 holes.
                    int count = (int)((holeRect.Width - 6) / 32 + 0.5);
                    Rectangle rect = new Rectangle((int)(PaperPrintBounds.X + 10), 24, 12, 12);
                    // The lower row sits 46 px above holeRect.Bottom, which leaves the same 24 px
                    // clearance as the upper row after the 10 px shift and the hole size.
                    Rectangle rect2 = new Rectangle((int)(PaperPrintBounds.X + 10), (int)(holeRect.Bottom - 24 - 10 - 12), 12, 12);
                    for (int i = 0; i < count; i++)
                    {
                        graphics.FillEllipse(Brushes.Gray, rect);
                        graphics.FillEllipse(Brushes.Gray, rect2);
                        rect.X += 32;
                        rect2.X += 32;
                    }
                }
                else
                {
                    // When vertical, the two hole columns run down the left and right sides, and
                    // the count comes from the height.
                    RectangleF holeRect = new RectangleF(10, PaperPrintBounds.Y, PaperPrintBounds.Width, PaperPrintBounds.Height);
                    int count = (int)((holeRect.Height - 6) / 32 + 0.5);
                    Rectangle rect = new Rectangle(24, (int)(PaperPrintBounds.Y + 10), 12, 12);
                    Rectangle rect2 = new Rectangle((int)(holeRect.Right - 24 - 10 - 12), (int)(PaperPrintBounds.Y + 10), 12, 12);
                    for (int i = 0; i < count; i++)
                    {
                        graphics.FillEllipse(Brushes.Gray, rect);
                        graphics.FillEllipse(Brushes.Gray, rect2);

                        rect.Y += 32;
                        rect2.Y += 32;
                    }
                }
            }
        }

        /// <summary>
        /// Paints the model's background image, if one is set, and then the centered hint text. Any
        /// failure to load or draw the image is swallowed, so the hint text is still drawn.
        /// </summary>
        private void DrawBackgroundImg(Graphics graphics)
        {
            if (!string.IsNullOrEmpty(Model.BackgroundImg))
            {
                try
                {
                    string key = Model.BackgroundImg;
                    Image img = CommonUtil.ReadImageFromResources(key);
                    if (img != null)
                    {
                        // RotateFlip changes an image in place, so rotating this disposable copy
                        // leaves the image returned by ReadImageFromResources untouched.
                        using (Image original = (Image)img.Clone())
                        {
                            if (Orientation == Orientation.Vertical)
                            {
                                // A vertical sheet is the horizontal one turned a quarter turn, so
                                // the image is turned to match.
                                original.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            }
                            RectangleF clonePriRect = PaperPrintBounds;
                            // The whole source image is stretched to PaperPrintBounds, and its
                            // aspect ratio is not kept.
                            graphics.DrawImage(original, clonePriRect, new Rectangle(0, 0, original.Width, original.Height), GraphicsUnit.Pixel);

                        }
                    }

                }
                catch (Exception)
                {
                    //ignore
                }
            }

            // The hint text is centered in both directions within each target rectangle.
            if (ShowHitInput)
            {
                using (StringFormat sf = new StringFormat())
                {
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;
                    // When vertical, the glyphs run top to bottom to match the rotated sheet.
                    if (Orientation == Orientation.Vertical)
                    {
                        // 设置文字垂直排列
                        sf.FormatFlags |= StringFormatFlags.DirectionVertical;
                    }

                    // This is only the starting size; DrawFitText may shrink it to fit.
                    float fontSize = HitTextFontSize;
                    string textColor = "#686868";

                    // 2. 判断是否要进行分通道绘制（多栏拼接排版）
                    if (Orientation == Orientation.Horizontal && (Model.HCount > 1 || Model.VCount > 1))
                    {
                        // Only one axis is split into channels. If both counts exceed 1, VCount
                        // wins and the HCount columns share a single rectangle per row.
                        int channelCount = Model.VCount > 1 ? Model.VCount : Model.HCount;
                        for (int i = 0; i < channelCount; i++)
                        {
                            // Stacked rows sit one channel height plus shared padding plus gap
                            // below the previous one; side-by-side channels step right instead.
                            float offsetX = Model.VCount > 1 ? 0 : i * (GetPaperSingleChannelWidth() + (Model.Padding.Left + Model.Padding.Right + Model.HSpace) * DPI);
                            float offsetY = Model.VCount > 1 ? i * (GetPaperSingleChannelHeight() + (Model.Padding.Top + Model.Padding.Bottom + Model.VSpace) * DPI) : 0;
                            // Each channel rectangle is anchored at the printable area's origin.
                            // For example, a channel height of 290 with top and bottom padding 1,
                            // VSpace 2 and DPI 10 places row i at 320*i below it.
                            RectangleF channelRect = new RectangleF(
                                offsetX + PaperAvailableBounds.X,
                                offsetY + PaperAvailableBounds.Y,
                                GetPaperSingleChannelWidth(),
                                GetPaperSingleChannelHeight());

                            DrawFitText(graphics, channelRect, HitText, fontSize, textColor, sf);
                        }
                    }
                    else
                    {
                        // 单栏模式或默认垂直/水平排布，直接在整个可用区域绘制
                        DrawFitText(graphics, PaperAvailableBounds, HitText, fontSize, textColor, sf);
                    }
                }
            }
        }

        /// <summary>
        /// 核心辅助方法：绘制自动适配矩形的文字（缩小防溢出）
        /// </summary>
        private static void DrawFitText(Graphics g, RectangleF rect, string text, float baseFontSize, string colorHex, StringFormat sf)
        {
            // Sizes below 8 are raised to 8 before measuring.
            float currentFontSize = baseFontSize;
            if (currentFontSize < 8f) currentFontSize = 8f;

            using (SolidBrush brush = new SolidBrush(ColorTranslator.FromHtml(colorHex)))
            {
                Font font = null;
                try
                {
                    // The font shrinks by 2 points until the text fits inside 95% of the
                    // rectangle. For example, with a base of 44 the sizes tried are 44, 42, down
                    // to 12. If 12 still does not fit, the size drops to 10 and the loop exits,
                    // but the text is drawn with the last font created, at size 12. A base below
                    // 12 is drawn at that base or at 8.
                    while (true)
                    {
                        // The previous font is disposed before a new one replaces it, and the
                        // finally block disposes the last one.
                        font?.Dispose();
                        font = new Font("Arial", currentFontSize, FontStyle.Regular);

                        SizeF measuredSize = g.MeasureString(text, font);

                        // 留出 5% 的安全边距，保证在截断线内
                        if (measuredSize.Width <= rect.Width * 0.95f && measuredSize.Height <= rect.Height * 0.95f)
                        {
                            break;
                        }

                        currentFontSize -= 2f;
                        if (currentFontSize <= 10f)
                        {
                            break;
                        }
                    }

                    // A GDI+ layout rectangle wraps text inside it and clips anything that still
                    // overflows at the smallest size.
                    g.DrawString(text, font, brush, rect, sf);
                }
                finally
                {
                    font?.Dispose();
                }
            }
        }

        /// <summary>
        /// Wraps one segment in its own path so that the grid code can collect and draw the
        /// segments in one pass.
        /// </summary>
        private GraphicsPath CreateGraphicsPath(PointF pf1, PointF pf2)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(pf1, pf2);
            return path;
        }

        /// <summary>
        /// Fills and outlines the paper and writes its width in mm below it. With a background
        /// image, a fixed gray fill is used so that the image drawn later covers it; otherwise
        /// MatColor is used.
        /// </summary>
        protected override void DrawPaper(Graphics g)
        {
            Brush brush = null;
            bool disposeBrush = false;
            Pen pen = null;

            try
            {
                if (!string.IsNullOrEmpty(Model.BackgroundImg))
                {
                    brush = new SolidBrush(ColorTranslator.FromHtml("#afafaf"));
                    disposeBrush = true;
                    pen = new Pen(ColorTranslator.FromHtml("#afafaf"), 1);
                }
                else
                {
                    brush = new SolidBrush(MatColor);
                    disposeBrush = true;
                    pen = new Pen(ColorTranslator.FromHtml("#686868"), 1);
                }

                using (Font font = new Font("Arial", 12))
                {

                    using (SolidBrush brush2 = new SolidBrush(ColorTranslator.FromHtml("#686868")))
                    {

                        string text;

                        // Single-channel paper uses PaperPrintBounds directly. Tiled paper gets
                        // one rectangle covering every copy.
                        if (Orientation == Orientation.Horizontal)
                        {
                            //打印区域内容外边框线
                            if (Model.HCount <= 1 && Model.VCount <= 1)
                            {
                                RectangleF rect = PaperPrintBounds;
                                g.FillRectangle(brush, rect);

                                if (Model.PaperType == PaperType.Plate)
                                {
                                    // Plate paper is outlined with rounded corners of radius 10,
                                    // and the other types with a square rectangle.
                                    DrawHelper.DrawRoundRectangle(g, pen, Rectangle.Truncate(rect), 10);
                                }
                                else
                                {
                                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                                }

                                // The caption is centered on the rectangle and placed 5 px below
                                // its bottom edge.
                                text = Model.Width + " mm";
                                float text_width = g.MeasureString(text, font).Width;
                                g.DrawString(text, font, brush2, rect.X + (rect.Width - text_width) / 2, rect.Bottom + 5);
                            }
                            else
                            {
                                //图形外边框线
                                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                                {
                                    // Tube-like tiled paper is drawn as a single rectangle
                                    // covering the full tiled size, without a caption.
                                    RectangleF shapeRec = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y, GetPaperWidth(), GetPaperHeight());
                                    g.FillRectangle(brush, shapeRec);
                                    g.DrawRectangle(pen, shapeRec.X, shapeRec.Y, shapeRec.Width, shapeRec.Height);
                                }
                                else if (Model.VCount > 1)
                                {
                                    // Stacked label rows form one rectangle at (X, Y), one label
                                    // wide and as tall as the merged rows, using the same formula
                                    // as GetValidHeight before padding. When only HCount exceeds 1
                                    // in this orientation, neither branch draws a rectangle.
                                    float itemWidth = Model.Width;
                                    float itemHeight = Model.Height + (Model.VCount - 1) * (Model.Height - Model.VSpace - Model.Padding.Top - Model.Padding.Bottom);
                                    RectangleF shapeRec = new RectangleF(X, Y, itemWidth * DPI, itemHeight * DPI);
                                    g.FillRectangle(brush, shapeRec);
                                    g.DrawRectangle(pen, shapeRec.X, shapeRec.Y, shapeRec.Width, shapeRec.Height);
                                    text = itemWidth + " mm";
                                    float text_width = g.MeasureString(text, font).Width;
                                    g.DrawString(text, font, brush2, shapeRec.X + (shapeRec.Width - text_width) / 2, shapeRec.Bottom + 5);
                                }
                            }
                        }
                        else
                        {
                            if (Model.HCount <= 1 && Model.VCount <= 1)
                            {
                                RectangleF rect = PaperPrintBounds;
                                g.FillRectangle(brush, rect);
                                if (Model.PaperType == PaperType.Plate)
                                {
                                    DrawHelper.DrawRoundRectangle(g, pen, Rectangle.Truncate(rect), 10);
                                }
                                else
                                {
                                    g.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                                }
                                // When vertical, the on-screen width of the sheet is the model
                                // height, so that value is written in the caption.
                                text = Model.Height + " mm";
                                float text_width = g.MeasureString(text, font).Width;
                                g.DrawString(text, font, brush2, rect.X + (rect.Width - text_width) / 2, rect.Bottom + 5);
                            }
                            else
                            {
                                if (Model.PaperType == PaperType.Plate || Model.PaperType == PaperType.ShrinkTube || Model.PaperType == PaperType.Tube)
                                {
                                    RectangleF shapeRec = new RectangleF(PaperPrintBounds.X, PaperPrintBounds.Y, GetPaperWidth(), GetPaperHeight());
                                    g.FillRectangle(brush, shapeRec);
                                    g.DrawRectangle(pen, shapeRec.X, shapeRec.Y, shapeRec.Width, shapeRec.Height);
                                }
                                else
                                {
                                    // The merged row length becomes the on-screen width when
                                    // vertical, and one label width becomes the height.
                                    float itemWidth = (Model.Height + (Model.VCount - 1) * (Model.Height - Model.VSpace - Model.Padding.Top - Model.Padding.Bottom));
                                    float itemHeight = Model.Width;
                                    RectangleF shapeRec = new RectangleF(X, Y, itemWidth * DPI, itemHeight * DPI);
                                    g.FillRectangle(brush, shapeRec);
                                    g.DrawRectangle(pen, shapeRec.X, shapeRec.Y, shapeRec.Width, shapeRec.Height);
                                    text = itemWidth + " mm";
                                    float text_width = g.MeasureString(text, font).Width;
                                    g.DrawString(text, font, brush2, shapeRec.X + (shapeRec.Width - text_width) / 2, shapeRec.Bottom + 5);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // The pen and brush are disposed even when drawing throws.
                pen?.Dispose();

                if (disposeBrush)
                {
                    brush?.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns early when the printable area starts at 0 on either axis. Because
        /// PaperPrintBounds sits at the origin, that happens when the leading margin times DPI
        /// rounds to 0.
        /// </summary>
        protected override void DrawPaddingLines(Graphics g)
        {
            if (PaperAvailableBounds.X == 0 || PaperAvailableBounds.Y == 0) return;
            Pen pen = new Pen(ColorTranslator.FromHtml("#818181"), PaddingLineWidth)
            {
                DashStyle = DashStyle.Dash
            };
            // The outline uses the rounded origin of PaperAvailableBounds and the valid size
            // truncated to int.
            RectangleF rectangleF = new RectangleF(PaperAvailableBounds.X, PaperAvailableBounds.Y, (int)GetValidWidth(), (int)GetValidHeight());
            // Round shapes get a dashed ellipse inscribed in the printable area, and other shapes
            // get a dashed rectangle.
            if (Model.ShapeType == ShapeType.Round)
            {
                g.DrawEllipse(pen, rectangleF);
            }
            else
            {
                g.DrawRectangles(pen, new RectangleF[] { rectangleF });

            }
            pen.Dispose();
        }

        /// <summary>
        /// Paints a gray strip that is 9999 px long in the feed direction and as wide as the paper
        /// across it. Draw does not call this method.
        /// </summary>
        protected override void DrawPaperTape(Graphics g)
        {
            SolidBrush brush2 = new SolidBrush(ColorTranslator.FromHtml("#cccccc"));
            Rectangle rect = Orientation == Orientation.Horizontal ? new Rectangle(X, Y, 9999, (int)GetPaperHeight()) : new Rectangle(X, Y, (int)GetPaperWidth(), 9999);
            // DieCut tape is grown by 15 px on every side, which adds 30 px to each dimension.
            if (Model.PaperType == PaperType.DieCut)
                rect.Inflate(15, 15);
            g.FillRectangle(brush2, rect);
            brush2.Dispose();
        }
    }
}
