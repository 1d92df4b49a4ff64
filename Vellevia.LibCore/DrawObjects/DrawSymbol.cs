/*
 * Draws one symbol character, taken from a font file, as a filled outline that fills the object's
 * box. Draw first hides the frame line and runs the base drawing. It then renders the glyph, and
 * finally applies the reverse-colour overlay, except in preview. DrawSymbolText loads the font
 * from SymbolPath, turns CharStr into a path and scales it to the box width, or to the box height
 * at 90 or 270 degrees. It also rewrites Bounds so the box takes the glyph's aspect ratio, which
 * means drawing changes the object's size.
 */
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 符合数据
    /// </summary>
    public class DrawSymbol : DrawRectangle
    {
        public override string Title { get{ return "符号"; } }
        /// <summary>
        /// 符号路径
        /// </summary>
        public string SymbolPath { get; set; }
        /// <summary>
        /// 传入的符号数据
        /// </summary>
        public string CharStr { get; set; }
        protected string _text = "";
        public DrawSymbol()
            : base(0, 0, 50, 50, System.Drawing.Color.White, System.Drawing.Color.White, false, 1)
        {
        }
        public DrawSymbol(int x, int y, int width, int height, System.Drawing.Color lineColor, System.Drawing.Color fillColor, bool filled, int lineWidth)
            : base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
        {
        }

        public override void Draw(Graphics g)
        {
            // The line style is cleared before base.Draw, so the base drawing never strokes a
            // frame around the symbol.
            this.FillFormat.LineStyle = LineStyle.None;
            
            base.Draw(g);
            if (!IsVirtual)
            {
                DrawSymbolText(g);
            }

            if (!IsVirtual && !PreviewFlag)
            {
                DrawReverseColor(g);
            }
        }

       /// <summary>
       /// Copies the object through a JSON round trip. If serialization fails, a default 50x50
       /// symbol is returned.
       /// </summary>
       public override DrawObject Clone()
        {
            try
            {
                string json = JsonConvert.SerializeObject(this);
                DrawSymbol json_toObject = JsonConvert.DeserializeObject<DrawSymbol>(json);
                return json_toObject;
            }
            catch (Exception)
            {
                // 克隆失败，默认创建
                return new DrawSymbol();
            }
        }

        /// <summary>
        /// 绘制符合字符串
        /// </summary>
        /// <param name="g"></param>
        private void DrawSymbolText(Graphics g)
        {
            // The graphics state is saved before rotation, and every exit path restores it. This
            // keeps the rotation from leaking into later drawing.
            GraphicsState gs = g.Save();
            RotateGraphics(g);
            var oldsmoothingMode = g.SmoothingMode;
            StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Near;
            this.FillFormat.LineStyle = LineStyle.None;
            this.FillFormat.LineWeight = 0;
            CharacterAttribute charAttr = new CharacterAttribute();
          
            var norotationBounds = this.NoRotationBounds;
            var orogBounds = this.Bounds;
            PointF pointStart = new PointF(orogBounds.X,  orogBounds.Y + (orogBounds.Height - charAttr.CharSize.Height) / 2);
            // With no symbol path, nothing is drawn.
            if(string.IsNullOrEmpty(SymbolPath))
            {
                g.Restore(gs);
                return ;
            }
            // When the stored absolute path no longer exists but contains the bundled font folder,
            // the path is rebuilt under the application's startup folder. The rebuilt path is
            // written back to SymbolPath.
            if (!File.Exists(SymbolPath))
            {
                if (SymbolPath.Contains("Resources\\font\\katalabelfonts"))
                {
                    var fi = SymbolPath.LastIndexOf("Resources\\font\\katalabelfonts");
                    SymbolPath = Application.StartupPath + "\\" + SymbolPath.Substring(fi, SymbolPath.Length - fi);

                }
            }
            
            PrivateFontCollection pfcSymbol = new PrivateFontCollection();
            pfcSymbol.AddFontFile(SymbolPath);
            Font symbolFont = new Font(pfcSymbol.Families[0], 15);
            using (GraphicsPath path = new GraphicsPath())
            {

                // The glyph is laid out at a fixed size of 15 and scaled afterwards. Only its
                // proportions matter.
                path.AddString(this.CharStr, symbolFont.FontFamily, (int)symbolFont.Style, 15, new PointF(0, 0), sf);
                var pathBounds = path.GetBounds();
                // A character with no outline in the font gives zero width. Drawing stops there
                // and releases the font objects and the graphics state.
                if (pathBounds.Width <= 0)
                {
                    symbolFont.Dispose();
                    pfcSymbol.Dispose();
                    g.Restore(gs);
                    return;
                }
                using (Matrix m= new Matrix())
                {
                    //初始化位置
                    m.Translate(0-pathBounds.X, 0-pathBounds.Y);
                  
                    // scale is the glyph's height-to-width ratio. Unrotated, a 10-wide by 20-tall
                    // path in a 50-wide box gives a height of 100 and a zoom of 50/10 = 5. The
                    // result is a 50 by 100 glyph.
                    float scale = pathBounds.Height / pathBounds.Width;
                    float scaleicon = 1f;
                    if (this.RotationAngle == RotationAngle.Angle_90 || this.RotationAngle == RotationAngle.Angle_270)
                    {
                        //只针对高度填充整张图片
                        orogBounds.Width = (int)(orogBounds.Height * scale);
                        scaleicon = orogBounds.Height / pathBounds.Width;
                    }
                    else
                    {
                        //只针对宽度填充整张图片
                        orogBounds.Height = (int)(orogBounds.Width * scale) ;
                        scaleicon = orogBounds.Width  / pathBounds.Width;
                    }
                    // The size is written back to the object, so the next layout and hit-test use
                    // the glyph-shaped box.
                    this.Bounds = new RectangleF(this.Bounds.X, this.Bounds.Y, orogBounds.Width,
                    orogBounds.Height);
                  
                    m.Scale(scaleicon, scaleicon, MatrixOrder.Append);
                    path.Transform(m);
                    // The reset means the second transform only translates the already scaled
                    // path. Without it, the scaling would be applied twice.
                    m.Reset();
                    pathBounds = path.GetBounds();
                    //设置缩放后后的位置
                    m.Translate(orogBounds.X + (orogBounds.Width - pathBounds.Width) / 2, orogBounds.Y + (orogBounds.Height - pathBounds.Height) / 2, MatrixOrder.Append);
                    path.Transform(m);
                    // Without a line colour the glyph is filled black. Otherwise it uses the line
                    // colour, or the back colour (white if unset) when ReverseColor is set.
                    if (this.ColorFormat == null || !this.ColorFormat.LineColor.HasValue)
                    {
                        g.FillPath(Brushes.Black, path);
                    }
                    else
                    {
                        SolidBrush solidBrush = ReverseColor ? new SolidBrush(this.ColorFormat.BackColor ?? System.Drawing.Color.White) : new SolidBrush(this.ColorFormat.LineColor.Value);
                        g.FillPath(solidBrush, path);
                    }
                }
            }
            symbolFont.Dispose();
            pfcSymbol.Dispose();
            g.SmoothingMode = oldsmoothingMode;
            g.Restore(gs);

        }
    }
}
