/*
 * Draws a terminal marker strip, a horizontal row or vertical column of blocks. Each block has a
 * label from Contents, and block i's length along the strip is BlockWidthB[i]. Draw renders the
 * labels before the base drawing. Label drawing sets the line colour the base uses for the frame,
 * and it also resets _bounds to the drawn size. ComputeBounds gives a size from the same inputs
 * without drawing. Both paths read BlockWidthB by the index of Contents, so BlockWidthB needs at
 * least as many entries as Contents.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    ///接线端标记条
    /// </summary>
    public class DrawTerminalStrip : DrawRectangle
    {
        /// <summary>
        /// 方块A（横向条是宽度  竖向条是高度）
        /// </summary>
        public int BlockWidthA { get; set; } = 48;

        /// <summary>
        /// 方块B（传入接线端列表集合）
        /// </summary>
        public List<int> BlockWidthB { get; set; } = new List<int>();

        /// <summary>
        /// 方块B内容集合时，左上角方块内容
        /// </summary>
        public string BlockWidthAContent { get; set; }

        /// <summary>
        /// 方块B内容集合（接续端列表的编号）
        /// </summary>
        public List<string> BlockWidthBContent { get; set; } = new List<string>();
        /// <summary>
        /// 方向（默认横向）
        /// </summary>
        public Orientation Orientation { get; set; } = Orientation.Horizontal;

        /// <summary>
        /// 分割符类型（点、虚、实、无）
        /// </summary>
        public SplitStyle SplitStyle { get; set; } = SplitStyle.Dot;

        /// <summary>
        ///  分割线类型（有、无）
        /// </summary>
        public int BolerLineStyle { get; set; }


        /// <summary>
        /// 接线端的内容集合
        /// </summary>
        public List<string> Contents { get; set; } = new List<string>();
        public DrawTerminalStrip()
        {
        }
       
        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            if (!IsVirtual)
            {
                DrawTexts(g);
            }
            // This runs after DrawTexts, which sets ColorFormat.LineColor from BolerLineStyle. The
            // base frame therefore uses the colour chosen there.
            base.Draw(g);
        }

        /// <summary>
        /// 重新计算宽高
        /// </summary>
        public override void ComputeBounds()
        {
            float TextHeight = MeasureTextHeight();

            if (this.Orientation == Orientation.Horizontal)
            {
                // The height is the measured text height capped at BlockWidthA. DrawTexts later
                // uses 1.2 times this value, so the two heights can differ after a paint.
                var calheight = (int)Math.Min(BlockWidthA, TextHeight);
                
                _bounds.Width = BlockWidthB.Sum();
                _bounds.Height = calheight;
            }
            else
            {
                // An empty Contents list gives a width of 0.
                var maxByContent = Contents.Select(g => g.Length).DefaultIfEmpty(0).Max();
                // The width is the longest label's length times the text height, capped at
                // BlockWidthA and scaled by CharWidth. With a longest label of 3 characters, a
                // text height of 20 and BlockWidthA 48, this gives min(60, 48) = 48 times
                // CharWidth.
                var width = (int)(Math.Min(maxByContent * TextHeight, BlockWidthA) * CharWidth);
                _bounds.Width = width;
                _bounds.Height = BlockWidthB.Sum();
            }
            base.ComputeBounds();
        }

        /// <summary>
        /// 绘制文字
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawTexts(Graphics graphics)
        {
            var fontName = this.FontFormat.FontName;
            var fontFamily = this.FontFormat.FontFamily;
            FontStyle fontStyle = FontStyle.Regular;
            // Bold, Italic and Underline must all have values, because .Value on a null nullable
            // throws.
            if (FontFormat.Bold.Value)
            {
                fontStyle = fontStyle | FontStyle.Bold;

            }

            if (FontFormat.Italic.Value)
            {
                fontStyle = fontStyle | FontStyle.Italic;
            }

            if (FontFormat.Underline.Value)
            {
                fontStyle = fontStyle | FontStyle.Underline;
            }

            float textHeight = MeasureTextHeight();
            Brush brush = new SolidBrush(ColorFormat.FontColor.Value);

            StringFormat stringFormat = new StringFormat(); // not GenericDefault: under Mono that is one shared format, and changing it moves every later DrawString
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;

            var norotationBounds = this.NoRotationBounds;
            float pointsX = norotationBounds.X;
            float pointsY = norotationBounds.Y;
            Pen pen = new Pen(ColorFormat.FontColor.Value);
            pen.Width = FillFormat.LineWeight.Value;
            // This changes the object's stored line colour. It becomes transparent when
            // BolerLineStyle is 0 and the font colour otherwise, which hides or shows the frame
            // the base draws.
            ColorFormat.LineColor = BolerLineStyle == 0 ? Color.Transparent : ColorFormat.FontColor;
            switch (SplitStyle)
            {
                case SplitStyle.Dot:
                    pen.DashStyle = DashStyle.Dot;
                    break;
                case SplitStyle.Dash:
                    pen.DashStyle = DashStyle.Custom;
                    // A custom pattern of 10 on and 5 off, scaled by the pen width, is used for
                    // the dashed separators.
                    pen.DashPattern = new float[] { 10, 5, 10, 5 };
                    break;
                case SplitStyle.Solid:
                    pen.DashStyle = DashStyle.Solid;
                    break;
                case SplitStyle.None:
                    pen.Color = Color.Transparent;
                    break;
            }
            // With no block widths nothing is drawn, and _bounds keeps its previous size.
            if (BlockWidthB.Count == 0)
                return;
            if (Orientation == Orientation.Horizontal)
            {
                //根据高度决定好宽度
                textHeight = (int)Math.Min(BlockWidthA, textHeight);
                // The label row is 1.2 times the capped text height. That height also becomes the
                // final _bounds height.
                int textHeightCal = (int)(textHeight * 1.2);
                RectangleF rectangleF = new RectangleF()
                {
                    X = pointsX,
                    Y = pointsY,
                    Width = BlockWidthB[0],
                    Height = textHeightCal,
                };

                float scale = 1;
                for (int i = 0; i < Contents.Count; i++)
                {


                    var path = new GraphicsPath();
                    path.ClearMarkers();
                    rectangleF.Width = BlockWidthB[i];
                    path.AddString(Contents[i], fontFamily, (int)fontStyle, textHeight, rectangleF.Location, stringFormat);

                    // The squeeze factor is the block width over the padded measured width, capped
                    // at 1 so labels are only narrowed. A 40-wide block and a measured width of 60
                    // give 0.667. An empty label measures 0, which gives infinity, capped to 1.
                    scale = BlockWidthB[i] / MeasureTextWidth(Contents[i]);
                    scale = Math.Min(scale, 1);
                    Matrix m = new Matrix();
                    m.Scale(scale, 1f);
                    // Scaling x about the origin would pull the label toward 0. Adding X*(1-scale)
                    // returns the point at X to X, and the centred format places the text around
                    // its origin. The label is therefore centred in the block and set 3/5 of the
                    // way down.
                    m.Translate(rectangleF.Width / 2 + rectangleF.X * (1 - scale), rectangleF.Height / 5 * 3, MatrixOrder.Append);
                    path.Transform(m);

                    graphics.FillPath(brush, path);

                    // A separator is drawn on the left edge of each block except the first.
                    if (i > 0)
                        graphics.DrawLine(pen, rectangleF.Left, rectangleF.Top, rectangleF.Left, rectangleF.Bottom);

                    rectangleF.X += BlockWidthB[i];

                }
                _bounds.Width = BlockWidthB.Sum();
                _bounds.Height = textHeightCal;
            }
            else
                {
                float scale = 1;
                int maxByContent = Contents.Select(g => g.Length).DefaultIfEmpty(0).Max();

                var width = (int)(Math.Min(maxByContent * textHeight, BlockWidthA) * CharWidth);



                RectangleF rectangleF = new RectangleF()
                {
                    X = pointsX,
                    Y = pointsY,
                    Width = width,
                    Height = BlockWidthB[0],
                };


                for (int i = 0; i < Contents.Count; i++)
                {
                    var path = new GraphicsPath();
                    path.ClearMarkers();
                    // textHeight is narrowed in place, so a short block also shrinks the labels of
                    // every block after it.
                    textHeight = (int)Math.Min(BlockWidthB[i], textHeight);
                    rectangleF.Height = BlockWidthB[i];

                    path.AddString(Contents[i], fontFamily, (int)fontStyle, textHeight, rectangleF.Location, stringFormat);

                    scale = width / MeasureTextWidth(Contents[i]);
                    scale = Math.Min(scale, 1);
                    Matrix m = new Matrix();
                    m.Scale(scale, 1f);
                    m.Translate(rectangleF.Width / 2 + rectangleF.X * (1 - scale), rectangleF.Height / 2, MatrixOrder.Append);
                    path.Transform(m);

                    graphics.FillPath(brush, path);

                    // A separator is drawn along the bottom of each block except the last.
                    if (i < Contents.Count - 1)
                    {
                        graphics.DrawLine(pen, rectangleF.Right, rectangleF.Bottom, rectangleF.Left, rectangleF.Bottom);
                    }

                    rectangleF.Y += BlockWidthB[i];
                }
                _bounds.Width = width;
                _bounds.Height = BlockWidthB.Sum();
            }

        }

        /// <summary>
        /// 测量文字高度
        /// </summary>
        /// <returns></returns>
        private float MeasureTextHeight()
        {
            // The height comes from one fixed sample character in bold at the current font size.
            // It serves as the line height for every label.
            Font font = new Font(FontFormat.FontFamily, FontFormat.FontSize.Value, FontStyle.Bold);
            var size = TextRenderer.MeasureText("硕", font, new Size(), TextFormatFlags.NoClipping);
            return size.Height;
        }


        /// <summary>
        /// 测量文字宽度
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private float MeasureTextWidth(string content)
        {
            Font font = new Font(FontFormat.FontFamily, FontFormat.FontSize.Value, FontStyle.Bold);
            var size = TextRenderer.MeasureText(content, font, new Size(), TextFormatFlags.NoClipping);
            // The width is padded by 20% and truncated, so labels are squeezed a little before
            // they would touch the block edges.
            return (int)(size.Width * 1.2);
        }

        /// <summary>
        /// Copies the object through a JSON round trip. If serialization fails, a default strip is
        /// returned.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
                string json = JsonConvert.SerializeObject(this);
                DrawTerminalStrip json_toObject = JsonConvert.DeserializeObject<DrawTerminalStrip>(json);
                return json_toObject;
            }
            catch (Exception)
            {
                // 克隆失败，默认创建
                return new DrawTerminalStrip();
            }
        }
    }
}
