/*
 * Lays a string out along a guide path and keeps the glyph outlines as path data fitted to the
 * object's bounds. GetPathData builds the guide path for the current PathStyle. Zoom runs a layout
 * pass on a scratch bitmap through DrawTextOnPath, which samples that path into pixel-spaced
 * points using GetLinePoints and CleanPoints, or passes the arc points of styles 5 and 6 through
 * unchanged. DrawText cuts the points into one slice per character, and DrawRotatedText appends
 * each rotated glyph to the shared _gpTmp. Zoom then maps _gpTmp's outlines onto the bounds and
 * stores them in _pdArrangeText, which Draw fills and outlines.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 排列文本对象
    /// </summary>
    public partial class DrawArrangeText : DrawRectangle
    {
        #region 排列文本属性
        /// <summary>
        /// 路径颜色
        /// </summary>
        private Color _pathColor = Color.Red;

        /// <summary>
        /// Pen colour for each glyph outline drawn by DrawRotatedText; exposed as ColorTOP.
        /// </summary>
        private Color _color = Color.Black;

        /// <summary>
        /// 填充颜色
        /// </summary>
        private Color _fillColor = Color.Black;

        /// <summary>
        /// 起点类型（起点左或下）
        /// </summary>
        private PathAlign _pathAlign = PathAlign.Left;

        /// <summary>
        /// Characters placed one per slice of the sampled path; DrawText divides the sampled point
        /// count by Text.Length to get the slice size.
        /// </summary>
        private string _text;

        /// <summary>
        /// 排列文本路径数据
        /// </summary>
        private PathData _pathData;

        /// <summary>
        /// 文本数据
        /// </summary>
        private PathData _pdArrangeText = null;


        /// <summary>
        /// 排列路径类型
        /// </summary>
        private int _pathStyle = 1;

        /// <summary>
        /// 排列文本路径位置（默认在路径上方）
        /// </summary>
        private TextPosition _textPathPosition = TextPosition.OverPath;

        /// <summary>
        /// 错误提示
        /// </summary>

        public Exception LastError = null;

        /// <summary>
        /// 是否绘制路径
        /// </summary>
        public bool ShowPath = true;

        /// <summary>
        /// 圆形排列角度
        /// </summary>
        public int StartAngle { get; set; } = 0;

        /// <summary>
        /// 圆形排列角度
        /// </summary>
        public int EndAngle { get; set; } = 180;

        /// <summary>
        /// 字母间距百分比
        /// </summary>
        public int LetterSpacePercentage { get; set; } = 100;


        /// <summary>
        /// Collects the rotated glyph outlines appended by DrawRotatedText; Zoom replaces it with
        /// an empty path before each layout.
        /// </summary>
        [JsonIgnore]
        private System.Drawing.Drawing2D.GraphicsPath _gpTmp = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DrawArrangeText()
        {
            Bounds = new Rectangle(new Point(), new Size(360, 360));
            // The accumulator must exist before layout, and the guide path is built here for the
            // default PathStyle 1.
            _gpTmp = new GraphicsPath();
            _pathData = GetPathData();
        }

        #endregion

        public override string Title => "排列文本";

        public override void SetFontFormat(FontFormat format)
        {
            base.SetFontFormat(format);
            // Clearing the cached font makes the Font property build a new one from the updated
            // format on its next read.
            _font = null;
        }

        #region 排列文本属性获取设置

        /// <summary>
        /// 文本内容
        /// </summary>
        public string Text
        {
            get => _text;
            set => _text = value;
        }

        /// <summary>
        /// 路径数据
        /// </summary>
        protected PathData TextPahtData
        {
            get => _pdArrangeText;
            set => _pdArrangeText = value;
        }

        /// <summary>
        /// 文本在路径的位置
        /// </summary>
        public TextPosition TextPathPosition
        {
            get => _textPathPosition;
            set => _textPathPosition = value;
        }

        /// <summary>
        /// 路径类型
        /// </summary>
        public int PathStyle
        {
            get => _pathStyle;
            set
            {
                _pathStyle = value;
                // The glyph outlines in _pdArrangeText stay as they were until Zoom runs again.
                // StartAngle and EndAngle are read only inside GetPathData, so an arc picks up new
                // angles when PathStyle is assigned.
                _pathData = GetPathData();
            }
        }

        /// <summary>
        /// 路径的颜色
        /// </summary>
        public Color PathColor
        {
            get => _pathColor;
            set => _pathColor = value;
        }

        private Font _font;

        /// <summary>
        /// 文本颜色
        /// </summary>
        public Color ColorTOP
        {
            get => _color;
            set => _color = value;
        }

        /// <summary>
        /// 文本填充颜色
        /// </summary>
        public Color FillColorTOP
        {
            get => _fillColor;
            set => _fillColor = value;
        }

        /// <summary>
        /// 起点类型（起点左上，右上，左下，右下）
        /// </summary>
        public PathAlign PathAlignTOP
        {
            get => _pathAlign;
            set => _pathAlign = value;
        }

        /// <summary>
        /// Lazily built from FontFormat and cached in _font until SetFontFormat clears it; FontSize
        /// and the style flags are read with .Value, so they need values.
        /// </summary>
        private Font Font
        {
            get
            {
                if (_font == null)
                    _font = new Font(FontFormat.FontFamily, FontFormat.FontSize.Value, GetFontStyle(FontFormat));
                return _font;
            }
        }
        #endregion

        #region 绘制函数

        /// <summary>
        /// 绘制对象
        /// </summary>
        public override void Draw(Graphics g)
        {
            base.Draw(g);
            // Glyph data is rebuilt when it is missing, and on every draw of a virtual object. A
            // virtual object is only laid out here, never painted.
            if (_isVirtual || _pdArrangeText == null || _pdArrangeText.Points == null)
            {
                Zoom(_bounds);
                if (!_isVirtual && _pdArrangeText != null && _pdArrangeText.Points != null)
                {
                    // The final glyphs are filled and outlined in the format's line colour;
                    // ColorTOP and FillColorTOP only colour the scratch drawing made during
                    // layout.
                    Pen pen = new Pen(ColorFormat.LineColor.Value);
                    GraphicsPath path = new GraphicsPath(_pdArrangeText.Points, _pdArrangeText.Types, FillMode.Winding);

                    g.FillPath(new SolidBrush(ColorFormat.LineColor.Value), path);
                    g.DrawPath(pen, path);
                    if (ShowPath)
                    {
                        // The guide path is drawn in red from its stored preset coordinates.
                        path = new GraphicsPath(_pathData.Points, _pathData.Types);
                        g.DrawPath(Pens.Red, path);
                    }
                }
            }
            else
            {
                // Cached glyph data is painted as is, with no new layout.
                Pen pen = new Pen(ColorFormat.LineColor.Value);
                GraphicsPath path = new GraphicsPath(_pdArrangeText.Points, _pdArrangeText.Types, FillMode.Winding);
                g.FillPath(new SolidBrush(ColorFormat.LineColor.Value), path);
                g.DrawPath(pen, path);

                if (ShowPath)
                {
                    path = new GraphicsPath(_pathData.Points, _pathData.Types);
                    g.DrawPath(Pens.Red, path);
                }
            }
        }

        /// <summary>
        /// 复制当前对象
        /// </summary>
        /// <returns>对象的复制</returns>
        public override DrawObject Clone()
        {
            try
            {
                // The copy is built from the JSON written for this object, so private caches such
                // as the guide path, glyph data and font are rebuilt rather than copied.
                var cloneStr = JsonConvert.SerializeObject(this);
                var drawArrangeText = JsonConvert.DeserializeObject<DrawArrangeText>(cloneStr);
                // Lays out the copy's glyphs for its own bounds, because _pdArrangeText is not
                // part of the JSON.
                drawArrangeText.ApplyChanged();
                return drawArrangeText;
            }
            catch (Exception ex)
            {
            }
            // Any failure during the round trip returns a new default object instead of null.
            return new DrawArrangeText();
        }

        #endregion
        #region  获取字体
        /// <summary>
        /// 获取字体样式
        /// </summary>
        /// <param name="fontFormat"></param>
        /// <returns></returns>
        private FontStyle GetFontStyle(FontFormat fontFormat)
        {
            // Flags are OR-ed onto Regular, so bold plus italic gives Bold | Italic.
            FontStyle fs = FontStyle.Regular;
            if (fontFormat.Bold.Value)
            {
                fs = fs | FontStyle.Bold;
            }
            if (fontFormat.Italic.Value)
            {
                fs = fs | FontStyle.Italic;
            }
            if (fontFormat.Underline.Value)
            {
                fs = fs | FontStyle.Underline;
            }
            return fs;
        }



        #endregion
        #region 排列文本函数

        /// <summary>
        /// 绘制排列文本
        /// </summary>
        /// <param name="g"></param>
        public void DrawTextOnPath(Graphics g)
        {
            int k = 0;
            PointF[] points = null;

            PointF pt1 = new PointF();
            // Buffer for the pixel points of the whole flattened path.
            PointF[] pc = new PointF[50002];
            int maximumPoints = 0;
            var plist = _pathData.Points.ToList();
            var tlist = _pathData.Types.ToList();

            // For the arc styles, the stored path points go straight to DrawText with no
            // flattening or resampling.
            if (_pathStyle == 5 || _pathStyle == 6)
            {
                maximumPoints = _pathData.Points.Length;
                DrawText(g, _pathData.Points, maximumPoints);
            }
            else
            {
                GraphicsPath path = new GraphicsPath(plist.ToArray(), tlist.ToArray())
                {
                    FillMode = FillMode.Winding
                };
                // A flatness of 1 turns curves into short line segments, so each one can be walked
                // pixel by pixel.
                path.Flatten(null, (float)1);
                try
                {
                    pt1 = path.PathPoints[0];
                    for (k = 0; (k <= (path.PathPoints.Length - 2)); k += 1)
                    {
                        // The walk returns to the figure start pt1 when the next point begins a
                        // new figure (type 0) or the current point closes one (flag 128).
                        // Otherwise it runs to the next point.
                        if (((path.PathTypes[(k + 1)] == 0) | ((path.PathTypes[k] & 128) == 128)))
                        {
                            points = GetLinePoints(path.PathPoints[k], pt1, 1);
                            Array.ConstrainedCopy(points, 0, pc, maximumPoints, points.Length);
                            // Only the first point of this segment, the current vertex, is kept;
                            // the count moves on by one, so the next segment overwrites the rest.
                            maximumPoints = (maximumPoints + 1);
                            pt1 = path.PathPoints[(k + 1)];
                        }
                        else
                        {
                            points = GetLinePoints(path.PathPoints[k], path.PathPoints[(k + 1)], 1);
                            Array.ConstrainedCopy(points, 0, pc, maximumPoints, points.Length);
                            // GetLinePoints ends with one empty slot, and advancing by Length - 1
                            // lets the next segment overwrite it. For (0,0)-(2,0) then (2,0)-(4,0)
                            // the buffer holds (0,0),(1,0),(2,0),(2,0),(3,0),(4,0), and
                            // CleanPoints drops the repeated (2,0).
                            maximumPoints = ((maximumPoints + points.Length) - 1);
                        }
                    }
                    // Copies the sampled points into an array with one extra default slot at the
                    // end.
                    points = new PointF[(maximumPoints + 1)];
                    Array.Copy(pc, points, maximumPoints);
                    pc = CleanPoints(points);
                    // Excludes the trailing slot that CleanPoints appends.
                    maximumPoints = (pc.Length - 1);
                    DrawText(g, pc, maximumPoints);
                }
                catch (Exception ex)
                {
                    // Errors from sampling or layout are kept in LastError rather than thrown, and
                    // _gpTmp keeps any glyphs added before the error.
                    LastError = ex;
                }
            }
        }

        private PointF[] CleanPoints(PointF[] points)
        {
            int i = 0;
            PointF[] list1 = new PointF[points.Length + 1];
            PointF ptClean = new PointF();
            int x = 0;

            for (i = 0; i <= (points.Length - 1); i++)
            {
                // A point is kept if it is the first one or differs from the point just before it,
                // so runs of equal points collapse: A, A, B, A gives A, B, A.
                if (((i == 0) | !(points[i].X == ptClean.X) | !(points[i].Y == ptClean.Y)))
                {
                    list1[x] = points[i];
                    x++;
                }
                ptClean = points[i];
            }
            // The result carries one default slot after the x kept points.
            points = new PointF[x + 1];
            Array.Copy(list1, points, x);
            return points;
        }


        /// <summary>
        /// 绘制特定类型排列文本
        /// </summary>
        /// <param name="g"></param>
        /// <param name="points"></param>
        /// <param name="maxPoints"></param>
        private void DrawText(Graphics g, PointF[] points, int maxPoints)
        {
            int i = 0;
            PointF pt1 = new PointF();
            PointF pt2 = new PointF();
            PointF pt3 = new PointF();
            int j = 0;
            // step is the whole number of points per character. With 103 points and 4 characters,
            // step is 25 and newMaxPoints is 100.
            int step = maxPoints / _text.Length;
            Double rotation = 0;
            int newMaxPoints = (maxPoints / _text.Length) * _text.Length;
            //绘制路径
            Pen p = new Pen(_pathColor);

            if (ShowPath)
            {
                foreach (PointF ptf in points)
                {
                    pt1 = ptf;
                }

                using (GraphicsPath gm = new GraphicsPath(_pathData.Points, _pathData.Types))
                {
                    Matrix transform = new Matrix();
                    // The guide path is shifted by the bounds origin, the same offset
                    // DrawRotatedText applies to each glyph.
                    transform.Translate(this.Bounds.X, this.Bounds.Y);
                    gm.Transform(transform);
                    g.DrawPath(p, gm);
                }
            }

            p.Dispose();

            // The first angle is measured from the middle of the leftover points (103 points, 100
            // used gives index 1), while the walk index i still starts at 0.
            pt1 = points[(maxPoints - newMaxPoints) / 2];
            i = 0;
            while (!((j > (_text.Length - 1))))
            {
                // A character is placed only when its slice end i + step is below maxPoints.
                // Otherwise i still advances and that character is not drawn.
                if ((i + (step / 2)) >= 0 & (i + step) < maxPoints)
                {
                    i = i + step;
                    pt2 = points[i];
                    // The glyph is centred on the slice midpoint and turned along the chord from
                    // the previous slice end; with step 25 the first glyph ends at index 25 and is
                    // centred on index 13.
                    pt3 = points[i - step / 2];
                    rotation = GetAngle(pt1, pt2);
                    // step is also passed as the glyph size, so a longer path or shorter text
                    // gives larger letters.
                    DrawRotatedText(g, _text[j].ToString(), (float)rotation, pt3, step);
                    pt1 = points[i];
                }
                else
                {
                    i = i + step;
                }
                j = j + 1;
            }
        }

        /// <summary>
        /// 获得两点之间的角度
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        /// <returns></returns>
        private Double GetAngle(PointF pt1, PointF pt2)
        {
            Double angle = 0;
            Double len = 0;
            // Returns degrees with y pointing down. For rightward travel it is asin(dy/len),
            // within -90..90; for leftward travel the mirrored angle minus 180, so the glyph faces
            // the travel direction. (0,0) to (1,1) gives 45, (1,0) to (0,0) gives -180, and equal
            // points give 0.
            len = Math.Sqrt(Math.Pow(pt2.X - pt1.X, 2) + Math.Pow(pt2.Y - pt1.Y, 2));
            if (len == 0)
            {
                return 0;
            }
            else if (pt1.X > pt2.X)
            {
                return Math.Asin((pt1.Y - pt2.Y) / len) * 180 / Math.PI - 180;
            }
            else
            {
                return Math.Asin((pt2.Y - pt1.Y) / len) * 180 / Math.PI;
            }
        }

        /// <summary>
        /// 旋转文字
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="angle"></param>
        /// <param name="ptCenter"></param>
        /// <param name="charWidth"></param>
        private void DrawRotatedText(Graphics g, string text, float angle, PointF ptCenter, float charWidth)
        {
            // charWidth is the slice length in sampled points and is used as the em size.
            Font font = new Font(FontFormat.FontFamily, charWidth, GetFontStyle(FontFormat));
            StringFormat fm = new StringFormat();
            fm.Alignment = StringAlignment.Center;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.CompositingQuality = CompositingQuality.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            GraphicsPath gp = new GraphicsPath(FillMode.Winding);
            // Offsets the glyph by the bounds origin, matching the translated guide path drawn in
            // DrawText.
            float newX = (ptCenter.X + this.Bounds.X);
            float newY = (ptCenter.Y + this.Bounds.Y);
            // With centred alignment the anchor is the top-centre of the text. OverPath lifts the
            // text one em so it stands on the path, CenterPath lifts it half an em, and UnderPath
            // leaves it hanging below.
            switch (TextPathPosition)
            {
                case TextPosition.OverPath:
                    gp.AddString(text, font.FontFamily, (int)font.Style, (float)font.Size, new PointF(newX, newY - font.Size), fm);
                    break;

                case TextPosition.CenterPath:
                    gp.AddString(text, font.FontFamily, (int)font.Style, (float)font.Size, new PointF(newX, newY - (font.Size / 2)), fm);
                    break;

                case TextPosition.UnderPath:
                    gp.AddString(text, font.FontFamily, (int)font.Style, (float)font.Size, new PointF(newX, newY), fm);
                    break;
            }

            Matrix m = new Matrix();
            // The rotation pivots on the path point rather than on the glyph's own centre, so the
            // over, centre or under offset keeps its place relative to the path after turning.
            m.RotateAt(angle, new PointF(newX, newY));
            gp.Transform(m);

            // Each glyph is appended as separate figures to _gpTmp, which Zoom reads after layout;
            // a character that yields no outline adds nothing.
            if (_gpTmp != null && gp.PointCount > 0)
                _gpTmp.AddPath(gp, false);
            // This drawing goes to the Graphics passed in, which during Zoom is the scratch
            // bitmap.
            g.DrawPath(new Pen(_color), gp);
            g.FillPath(new SolidBrush(_fillColor), gp);
            gp.Dispose();
        }

        /// <summary>
        /// 取得线段的所有点
        /// </summary>
        /// <param name="p1">起点</param>
        /// <param name="p2">终点</param>
        /// <param name="stepWitdth">步进</param>
        /// <returns></returns>
        public PointF[] GetLinePoints(PointF p1, PointF p2, int stepWitdth)
        {
            // Walks from one endpoint to the other after rounding both to whole pixels, producing
            // one point per step along the longer axis.
            int cterpt = 0;
            // Fixed working buffer, trimmed to the points actually produced before returning.
            PointF[] pt = new System.Drawing.PointF[10001];
            float x = 0;
            float y = 0;
            long e = 0;
            long xAdd = 0;
            long yAdd = 0;
            int eAdd = 0;
            int ne = 0;
            int sum = stepWitdth;
            p1.X = Convert.ToInt32(p1.X);
            p1.Y = Convert.ToInt32(p1.Y);
            p2.X = Convert.ToInt32(p2.X);
            p2.Y = Convert.ToInt32(p2.Y);

            x = p2.X - p1.X;
            y = p2.Y - p1.Y;
            e = 0;
            if (x < 0)
            {
                x = -x;
                xAdd = -1;
            }
            else
            {
                xAdd = 1;
            }
            if (y < 0)
            {
                y = -y;
                yAdd = -1;
            }
            else
            {
                yAdd = 1;
            }

            // The longer axis advances by one on each pass. The error e rises by twice the shorter
            // span and moves the shorter axis when it exceeds the longer span, then drops by twice
            // the longer span. For (0,0) to (4,2) the points are (0,0),(1,0),(2,1),(3,1),(4,2).
            if (x > y)
            {
                eAdd = (int)(x + x);
                ne = (int)(y + y);
                while (true)
                {
                    // Since sum starts equal to stepWitdth, this records the current pixel on each
                    // pass.
                    if (sum == stepWitdth)
                    {
                        pt[cterpt].X = p1.X;
                        pt[cterpt].Y = p1.Y;
                        cterpt++;
                    }
                    else
                    {
                        sum += stepWitdth;
                    }
                    // The loop stops after recording the pixel whose x equals the end's, so both
                    // endpoints are included.
                    if (Convert.ToInt32(p1.X) == Convert.ToInt32(p2.X))
                    {
                        break;
                    }
                    p1.X = p1.X + xAdd;
                    e = e + ne;
                    if ((e > x))
                    {
                        p1.Y = p1.Y + yAdd;
                        e = e - eAdd;
                    }
                }
            }
            else
            {
                // Equal spans take this branch, including a zero-length segment, which yields only
                // its single point.
                eAdd = (int)(y + y);
                ne = (int)(x + x);
                while (true)
                {
                    if (sum == stepWitdth)
                    {
                        pt[cterpt].X = p1.X;
                        pt[cterpt].Y = p1.Y;
                        cterpt++;
                    }
                    else
                    {
                        sum += stepWitdth;
                    }
                    if (Convert.ToInt32(p1.Y) == Convert.ToInt32(p2.Y))
                    {
                        break;
                    }
                    p1.Y = p1.Y + yAdd;
                    e = e + ne;
                    if ((e > y))
                    {
                        p1.X = p1.X + xAdd;
                        e = e - eAdd;
                    }
                }
            }
            PointF[] list = null;
            // Holds one default slot after the cterpt points, so callers take Length - 1 as the
            // count.
            list = new System.Drawing.PointF[cterpt + 1];
            Array.Copy(pt, list, cterpt);
            return list;
        }
        #endregion

        #region 对象更新大小数据

        /// <summary>
        /// 强制对象更新其大小数据
        /// </summary>
        public override void ApplyChanged()
        {
            base.ApplyChanged();
            // Lays the glyphs out again and fits them to the current bounds after the base update.
            Zoom(_bounds);
        }
        #endregion

        #region 根据对象大小获取路径图像

        /// <summary>
        /// 根据对象大小获取区域图像
        /// </summary>
        /// <param name="rfDest">目标区域</param>
        public void Zoom(RectangleF rfDest)
        {
            //初始化缓存绘制对象
            Bitmap bi = new Bitmap(100, 100);
            // Layout draws onto a throwaway 100x100 bitmap; only the outlines collected in _gpTmp
            // are kept.
            Graphics g = Graphics.FromImage(bi);
            // A fresh accumulator, so glyphs from an earlier layout are not carried into this one.
            _gpTmp = new GraphicsPath();
            //绘制排文路径
            DrawTextOnPath(g);
            _pdArrangeText = _gpTmp.PathData;
            //保存g的状态
            g.Save();
            //释放
            g.Dispose();
            bi.Dispose();
            // An empty text lays out no glyphs, and GDI+ builds no path from no points: there is
            // nothing to scale, and Draw finds no glyph data to paint.
            if (_pdArrangeText.Points.Length == 0)
            {
                _pdArrangeText = null;
                _bounds = rfDest;
                return;
            }


            //缩放path
            GraphicsPath gp = new GraphicsPath(_pdArrangeText.Points, _pdArrangeText.Types);
            // The glyph bounding box is stretched onto rfDest on each axis separately, so the
            // aspect ratio is not kept. Glyph bounds at (10,20) sized 200x50 fitted into (0,0)
            // sized 400x100 are moved by (-10,-20) and scaled by 2 on both axes.
            RectangleF rfSrc = gp.GetBounds();

            //缩放矩阵
            Matrix m = new Matrix();
            //如果源区域原点不为0则先移动图像到0
            m.Translate(-rfSrc.X, -rfSrc.Y);
            //缩放图像
            m.Scale(rfDest.Width / rfSrc.Width, rfDest.Height / rfSrc.Height, MatrixOrder.Append);
            //平移到需要的位置
            m.Translate(rfDest.X, rfDest.Y, MatrixOrder.Append);

            gp.Transform(m);
            // The fitted outlines replace the unscaled ones, and the bounds take rfDest.
            _pdArrangeText = gp.PathData;
            _bounds = rfDest;
        }

        #endregion

        #region 路径数据配置

        /// <summary>
        /// 获取路径数据
        /// </summary>
        /// <returns></returns>
        private PathData GetPathData()
        {
            // Builds the guide path for _pathStyle in the same space as the default 360x360
            // bounds; any other style value gives an empty path.
            GraphicsPath gp = new GraphicsPath();
            System.Collections.Generic.List<PointF> pfs = new System.Collections.Generic.List<PointF>();
            switch (_pathStyle)
            {
                // A straight diagonal from lower left (50,300) to upper right (300,50).
                case 1:
                    pfs.Add(new PointF(50, 300));
                    pfs.Add(new PointF(300, 50));
                    gp.AddLines(pfs.ToArray());
                    return gp.PathData;

                // A horizontal line at y 150.
                case 2:
                    pfs.Add(new PointF(50, 150));
                    pfs.Add(new PointF(300, 150));
                    gp.AddLines(pfs.ToArray());
                    return gp.PathData;

                // A smooth curve through four points that alternate low and high.
                case 3:
                    pfs.Add(new PointF(25, 25));
                    pfs.Add(new PointF(125, 200));
                    pfs.Add(new PointF(200, 50));
                    pfs.Add(new PointF(300, 200));
                    gp.AddCurve(pfs.ToArray());
                    return gp.PathData;

                // A square traced as an open line, with the last point repeating the first.
                case 4:
                    pfs.Add(new PointF(50, 50));
                    pfs.Add(new PointF(300, 50));
                    pfs.Add(new PointF(300, 300));
                    pfs.Add(new PointF(50, 300));
                    pfs.Add(new PointF(50, 50));
                    gp.AddLines(pfs.ToArray());
                    return gp.PathData;

                // An arc of radius 150 about (175,250), with one point per whole degree from
                // StartAngle up to but not including EndAngle. Angle 0 lies at (25,250) and 90 at
                // the top, (175,100), because y grows downward.
                case 5:
                    {
                        int R = 150;
                        int X = 175;
                        int Y = 250;
                        int stepAngle = StartAngle;
                        int stepEndAngle = EndAngle;

                        for (int i = stepAngle; i < stepEndAngle; i++)
                        {
                            float angle = (float)(i * Math.PI) / 180;
                            PointF pt = new PointF();
                            pt.Y = Y - (float)(Math.Sin(angle) * R);
                            pt.X = X - (float)(Math.Cos(angle) * R);
                            pfs.Add(pt);
                        }
                        gp.AddCurve(pfs.ToArray());
                        return gp.PathData;
                    }
                // The same arc centred at (175,175), so the default half circle spans y from 25 to
                // 175.
                case 6:
                    {
                        int R = 150;
                        int X = 175;
                        int Y = 175;
                        int stepAngle = StartAngle;
                        int stepEndAngle = EndAngle;

                        for (int i = stepAngle; i < stepEndAngle; i++)
                        {
                            float angle = (float)(i * Math.PI) / 180;
                            PointF pt = new PointF();
                            pt.Y = Y - (float)(Math.Sin(angle) * R);
                            pt.X = X - (float)(Math.Cos(angle) * R);
                            pfs.Add(pt);
                        }
                        gp.AddCurve(pfs.ToArray());
                        return gp.PathData;
                    }
                default:
                    return gp.PathData;
            }
        }


        #endregion

    }
}
