/*
 * Renders one line of text as a filled GraphicsPath fitted to the object's unrotated bounds,
 * optionally written one character per line and turned sideways. GetGraphicsPath builds, scales
 * and centres the glyph outline; Draw rotates the Graphics by the object's angle, then DrawPath
 * paints that outline with one of several font effects. With ReverseColor the shape is first
 * filled in the font colour and the text painted in the back colour. FindNextText matches against
 * Text and marks the object selected on a hit.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 单行文本
    /// </summary>
    public class DrawPathText : DrawRectangle
    {
        public override string Title { get { return "单行文本"; } }

        /// <summary>
        /// 文字方向，仅横向，竖向
        /// </summary>
        public int Direction { get; set; } = 0; //0横向，1竖向

        /// <summary>
        /// When true, text is stretched to fill both width and height; when false, a single factor
        /// keeps the glyph aspect ratio.
        /// </summary>
        public bool FreeScale { get; set; }

        public string Text = "1234567890";

        // default constructor
        public DrawPathText() : base()
        {
            _bounds = new Rectangle(new Point(0, 0), new Size(400, 200));
            Initialize();
        }

        public DrawPathText(int x, int y) : base()
        {
            Point pt = new Point(x, y);
            _bounds = new Rectangle(pt, new Size(900, 200));
            Initialize();
        }

        public DrawPathText(int x, int y, int width, int height) : base()
        {
            Point pt = new Point(x, y);
            _bounds = new System.Drawing.Rectangle(pt, new System.Drawing.Size(width, height));
            Initialize();
        }

        public override DrawObject Clone()
        {
            string strJson;
            DrawPathText clone;
            try
            {
                strJson = JsonConvert.SerializeObject(this);
                clone = JsonConvert.DeserializeObject<DrawPathText>(strJson);
            }
            catch (Exception)
            {
                System.Diagnostics.Debug.Assert(false, "没有这种异常");
                clone = null;
            }

            // A failed round trip leaves null, which is replaced by a default text object, so
            // callers never receive null.
            return clone ?? new DrawPathText();
        }

        public override void Draw(System.Drawing.Graphics g)
        {
            // draw basic rectangle
            if (IsVirtual)
            {
                DrawVirtualShape(g);
            }
            else
            {
                base.Draw(g);
                // The rotation is applied to the Graphics, not to the path, and the saved state is
                // restored afterwards so later drawing is unrotated.
                GraphicsState gstate = g.Save();

                // calc rotation angel
                RotateGraphics(g);

                // draw content
                DrawPath(g);

                g.Restore(gstate);
            }
        }

        public override GraphicsPath GetGraphicsPath()
        {
            // Uses the unrotated bounds because Draw rotates the Graphics before this path is
            // painted.
            var bounds = this.NoRotationBounds;
            // Null or empty text gives an empty path, which DrawPath skips.
            if (string.IsNullOrEmpty(this.Text))
            {
                return new GraphicsPath();
            }

            string strText;
            Rectangle drawBounds = bounds;
            if (this.Direction == 1)
            {
                // A newline goes between characters but not after the last, so each character sits
                // on its own line; e.g. "ab" becomes "a\nb".
                var sb = new StringBuilder(Text.Length * 2);
                for (int i = 0; i < Text.Length; i++)
                {
                    sb.Append(Text[i]);
                    if(i != Text.Length - 1)
                        sb.Append('\n');
                }
                strText = sb.ToString();
                // Width and height are swapped because the column is turned by -90 degrees later;
                // e.g. bounds 400 by 200 fit the column into 200 wide by 400 tall, which becomes
                // 400 by 200 after turning.
                drawBounds = new Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Width);
            }
            else
            {
                strText = this.Text;
            }

            var oriGraphicPath = new GraphicsPath();

            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                oriGraphicPath.AddString(strText,
                    FontFormat.FontFamily, (int)GetFontStyle(FontFormat),
                    FontFormat.FontSize.Value, new Point(0, 0), sf);
            }
            
            RectangleF oriRect = oriGraphicPath.GetBounds();
            // A path this thin would give a huge or infinite scale, so it is returned unscaled.
            if (oriRect.Width <= 1 || oriRect.Height <= 1)
            {
                return oriGraphicPath;
            }

            float xScale = drawBounds.Width / oriRect.Width;
            float yScale = drawBounds.Height / oriRect.Height;
            // Example: measured text 100 by 20 in a 400 by 200 target gives xScale 4 and yScale
            // 10; uniform scaling uses 4 for a 400 by 80 result, while FreeScale stretches it to
            // 400 by 200.
            var scale = Math.Min(xScale, yScale);
            using (Matrix matrix = new Matrix())
            {
                if (FreeScale)
                {
                    matrix.Scale(xScale, yScale);
                }
                else
                {
                    matrix.Scale(scale, scale);
                }

                oriGraphicPath.Transform(matrix);
                oriRect = oriGraphicPath.GetBounds();

                matrix.Reset();
                // Moves the scaled path's top-left corner to the origin before the optional turn
                // and the final centring.
                matrix.Translate(-oriRect.X, -oriRect.Y);
                oriGraphicPath.Transform(matrix);

                if (this.Direction == 1)
                {
                    // 旋转90度
                    matrix.Reset();
                    // A negative angle turns counter-clockwise on screen, so the column's height
                    // becomes its width.
                    matrix.Rotate(-90);
                    oriGraphicPath.Transform(matrix);
                }

                oriRect = oriGraphicPath.GetBounds();
                // Centres the final path in the unrotated bounds; continuing the example with
                // bounds at (0,0), the 400 by 80 path gets offsetY = (200 - 80) / 2 = 60.
                var offsetX = bounds.X + (bounds.Width - oriRect.Width) / 2 - oriRect.X;
                var offsetY = bounds.Y + (bounds.Height - oriRect.Height) / 2 - oriRect.Y;
                matrix.Reset();
                matrix.Translate(offsetX, offsetY);
                oriGraphicPath.Transform(matrix);
            }

            return oriGraphicPath;
        }

        /// <summary>
        /// Only with ReverseColor: the shape is filled in the font colour, and DrawPath then paints
        /// the text in the back colour over it.
        /// </summary>
        protected override void DrawFillContent(Graphics g)
        {
            if (ReverseColor)
            {
                Brush b = null;
                b = new SolidBrush(ColorFormat.FontColor.Value);

                FillShape(g, b);
                b.Dispose();
            }
        }

        private void DrawPath(Graphics g)
        {
            Color fontColor = ReverseColor ? ColorFormat.BackColor.Value : ColorFormat.FontColor.Value;
            using (GraphicsPath path = this.GetGraphicsPath())
            {
                if (0 == path.PointCount)
                    return;
                switch (FontFormat.Effect)
                {
                    case FontEffect.None: // 常规
                        using (var fb = new System.Drawing.SolidBrush(fontColor))
                        {
                            g.FillPath(fb, path);
                        }

                        break;
                    case FontEffect.ShadowLight: // 浅阴影
                        // A copy moved 3 pixels right and down is filled in the font colour, then
                        // the glyph itself is filled white on top, so the colour shows only along
                        // the offset edge.
                        using (var gp = (GraphicsPath)path.Clone())
                        {
                            using (var m = new Matrix())
                            {
                                using (var sb = new SolidBrush(fontColor))
                                {
                                    using (var sb1 = new SolidBrush(Color.White))
                                    {
                                        m.Translate(3, 3);
                                        gp.Transform(m);
                                        g.FillPath(sb, gp);
                                        g.FillPath(sb1, path);
                                    }
                                }
                            }
                        }

                        break;
                    case FontEffect.Shadow: // 阴影
                        // Like the light shadow, but a 2-pixel outline in the font colour is
                        // stroked first, so the white glyph also keeps a thin coloured rim.
                        using (var ShadowOutline = (GraphicsPath)path.Clone())
                        {
                            using (var ShadowOutlinem = new Matrix())
                            {
                                using (var Shadowoutlinepen = new Pen(fontColor, 2) { LineJoin = LineJoin.Round })
                                {
                                    using (var ShadowFontBrush = new SolidBrush(fontColor))
                                    {
                                        using (var BakeGroundBrush = new SolidBrush(Color.White))
                                        {
                                            g.DrawPath(Shadowoutlinepen, path);
                                            ShadowOutlinem.Translate(3, 3);
                                            ShadowOutline.Transform(ShadowOutlinem);
                                            g.FillPath(ShadowFontBrush, ShadowOutline);
                                            g.FillPath(BakeGroundBrush, path);
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    case FontEffect.Horizantal: // 水平线
                        using (var hb = new HatchBrush(HatchStyle.NarrowHorizontal, fontColor, Color.White))
                        {
                            g.FillPath(hb, path);
                        }

                        break;
                    case FontEffect.Outline: // 轮廓
                        // The pen is centred on the outline, so the white fill covers its inner
                        // half and leaves a 2-pixel ring outside each glyph.
                        using (var outlinepen = new Pen(fontColor, 4) { LineJoin = LineJoin.Round })
                        {
                            using (var op = new SolidBrush(Color.White))
                            {
                                g.DrawPath(outlinepen, path);
                                g.FillPath(op, path);
                            }
                        }

                        break;
                    case FontEffect.Surround: // 环绕
                        // Order matters: the 6-pixel stroke reaches 3 pixels out, the 4-pixel
                        // white stroke covers 2 of those, then the solid fill restores the glyph,
                        // leaving glyph, white band and a 1-pixel coloured ring.
                        using (var Surroundpen = new Pen(fontColor, 6) { LineJoin = LineJoin.Round })
                        {
                            using (var SurroundpenSuppline = new Pen(Color.White, 4) { LineJoin = LineJoin.Round })
                            {
                                using (var SurroundpenFontbrush = new SolidBrush(fontColor))
                                {
                                    g.DrawPath(Surroundpen, path);
                                    g.DrawPath(SurroundpenSuppline, path);
                                    g.FillPath(SurroundpenFontbrush, path);
                                }
                            }
                        }

                        break;

                    default:
                        using (var fb = new System.Drawing.SolidBrush(fontColor))
                        {
                            g.FillPath(fb, path);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Builds the FontStyle flags from the format; GetGraphicsPath passes them to AddString as
        /// an int.
        /// </summary>
        private FontStyle GetFontStyle(FontFormat fontFormat)
        {
            FontStyle fs = FontStyle.Regular;
            if (fontFormat.Bold.Value) fs |= FontStyle.Bold;
            if (fontFormat.Italic.Value) fs |= FontStyle.Italic;
            if (fontFormat.Underline.Value) fs |= FontStyle.Underline;
            if (fontFormat.Strikeout.Value) fs |= FontStyle.Strikeout;
            return fs;
        }

        /// <summary>
        /// Whole-text mode strips '\0' characters from Text before comparing, while substring mode
        /// keeps them. Case is ignored by lowering both sides with the invariant culture unless
        /// mathCase is set. A match sets Selected, but a miss never clears it.
        /// </summary>
        public override bool FindNextText(string content, bool mathCase, bool fullcharMathing)
        {
            if (fullcharMathing)
            {
                string txt = this.Text.Replace("\0", "");
                bool result = mathCase ? txt.Equals(content) : txt.ToLowerInvariant().Equals(content.ToLowerInvariant());
                if (result)
                {
                    this.Selected = true;
                }
                return result;
            }
            else
            {
                string txt = mathCase ? this.Text : this.Text.ToLowerInvariant();
                content = mathCase ? content : content.ToLowerInvariant();

                // In substring mode an empty content is found at position 0, so it matches any
                // text.
                int findPos = txt.IndexOf(content, 0);
                if (findPos == -1)
                {
                    return false;
                }

                this.Selected = true;
                return true;
            }
        }
    }
}
