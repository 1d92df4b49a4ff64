/*
 * Draws a decorative frame inside the rectangle inherited from DrawRectangle, in one of two modes
 * chosen by IsSudokuMode. In normal mode the stored PathData is turned into a cached GraphicsPath,
 * stretched to Bounds and filled. In Sudoku mode it either draws a built-in outline picked by the
 * SudokuType string, or tiles the eight pieces in SudokuPathDatas: four corners, repeated top and
 * bottom pieces, and repeated left and right pieces. Clone copies the object through a JSON round
 * trip that leaves out both path collections and then hands the same path references to the copy.
 * In Sudoku mode, hit testing ignores the hollow middle so that only an edge band selects the
 * frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawDecorativeFrame : DrawRectangle
    {
        /// <summary>
        /// Settings used only by Clone: no type names are written, reference loops are skipped, and
        /// the custom resolver drops the two path members so the round trip never serializes point
        /// arrays.
        /// </summary>
        private static readonly JsonSerializerSettings _undoCloneJsonSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.None,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            ContractResolver = new UndoCloneContractResolver()
        };

        /// <summary>
        /// Removes PathData and SudokuPathDatas from the serialized contract of
        /// DrawDecorativeFrame, so the JSON copy carries every other member while the caller
        /// reattaches the path references by hand.
        /// </summary>
        private sealed class UndoCloneContractResolver : DefaultContractResolver
        {
            /// <summary>
            /// Json.NET calls this once per contract type, and the list it returns is the set of
            /// members written and read for that type.
            /// </summary>
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                // Starts from the default list, which for this type also holds inherited members
                // and public fields such as SudokuPathDatas and FramePath.
                IList<JsonProperty> properties = base.CreateProperties(type, memberSerialization);
                // Only the frame's own contract is trimmed; the list for any other type passes
                // through unchanged.
                if (type == typeof(DrawDecorativeFrame))
                {
                    // Walks backwards so that RemoveAt(i) shifts only entries already visited and
                    // none is skipped.
                    for (int i = properties.Count - 1; i >= 0; i--)
                    {
                        JsonProperty property = properties[i];
                        // Matches without regard to case. A property can match at most one of the
                        // two names, so the second check never removes a second entry at the same
                        // index.
                        if (string.Equals(property.PropertyName, nameof(DrawDecorativeFrame.PathData), StringComparison.OrdinalIgnoreCase))
                        {
                            properties.RemoveAt(i);
                        }

                        if (string.Equals(property.PropertyName, nameof(DrawDecorativeFrame.SudokuPathDatas), StringComparison.OrdinalIgnoreCase))
                        {
                            properties.RemoveAt(i);
                        }
                    }
                }

                // Returns the trimmed list; for the frame type it now has no path members, so both
                // sides of the round trip ignore them.
                return properties;
            }
        }

        /// <summary>
        /// 是否处于数独边框模式
        /// </summary>
        public bool IsSudokuMode { get; set; }
        /// <summary>
        /// 数独类型
        /// </summary>
        public string SudokuType { get; set; }
        /// <summary>
        /// 数独间隔
        /// </summary>
        public int SudokuGap { get; set; }
        /// <summary>
        /// 获取或设置绘图原地址的记录值
        /// </summary>
        public PathData PathData
        {
            // Plain read of the backing field; the cached path is not touched here.
            get { return _PathData;}
            // Any new PathData drops the cached GraphicsPath, so the next read of GraphicsPath
            // rebuilds it from the new points and types.
            set { _PathData = value; _graphicsPath = null; }
        }

        /// <summary>
        /// 数独边框左上角引用标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataLeftTop => SudokuPathDatas[0];
        /// <summary>
        /// 数独边框上方引用部分标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataTop => SudokuPathDatas[1];
        /// <summary>
        /// 数独边框右上角引用标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataRightTop => SudokuPathDatas[2];
        /// <summary>
        /// 数独边框左方引用部分标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataLeft => SudokuPathDatas[3];
        /// <summary>
        /// 数独边框右方引用部分标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataRight => SudokuPathDatas[4];
        /// <summary>
        /// 数独边框左下角引用标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataLeftBottom => SudokuPathDatas[5];
        /// <summary>
        /// 数独边框下方引用部分标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataBottom => SudokuPathDatas[6];
        /// <summary>
        /// 数独边框右下角引用标记
        /// </summary>
        [JsonIgnore]
        public PathData SudokuPathDataRightBottom => SudokuPathDatas[7];

        /// <summary>
        /// 数独图形数据引用
        /// </summary>
        public List<PathData> SudokuPathDatas = new List<PathData>();

        /// <summary>
        /// 记录绘图原地址的值
        /// </summary>
        private PathData _PathData = null;
        /// <summary>
        /// 由PathData生成的图形路径，作为主要绘图操作时的判断依据
        /// </summary>
        [JsonIgnore]
        public GraphicsPath GraphicsPath
        {
            // Lazily builds the path from PathData the first time it is read, so PathData must be
            // assigned before normal-mode drawing runs.
            get
            {
                // A null cache means either the first read or a PathData change since the last
                // read.
                if (_graphicsPath == null)
                {
                    // Points and Types are used as stored, in the path's own coordinates; scaling
                    // to Bounds happens later in DrawNormalFrame on a clone.
                    _graphicsPath = new GraphicsPath(PathData.Points, PathData.Types);
                }

                // Returns the shared cached instance; callers that transform it must clone it
                // first, as DrawNormalFrame does, or later draws would start from moved
                // coordinates.
                return _graphicsPath;
            }
        }
        /// <summary>
        /// 默认(原始)边框样式 记录给图库
        /// </summary>
        public string FramePath = "";

        /// <summary>
        /// Fixed display title, meaning decorative frame, returned for every instance.
        /// </summary>
        public override string Title => "装饰框";

        /// <summary>
        /// 默认边框与自定义边框线样式
        /// </summary>
        public BoderLineStyle BoderLineStyle { get; set; } = new BoderLineStyle();
        /// <summary>
        /// 辅助Graphics的图形路径
        /// </summary>
        private GraphicsPath _graphicsPath=null;
        /// <summary>
        /// 数独填充图形路径
        /// </summary>
        [JsonIgnore]
        private GraphicsPath FillGraphicsPath = new GraphicsPath();

        /// <summary>
        /// Starts each new frame at the same default rectangle through SetRectangle(70, 70, 400,
        /// 300). PathData stays null, so GraphicsPath must not be read until a path is given.
        /// </summary>
        public DrawDecorativeFrame()
        {

            //默认
            SetRectangle(70, 70, 400, 300);
        }

        /// <summary>
        /// Sets the path through the property so the cache rule holds, then applies the same
        /// default rectangle as the parameterless constructor.
        /// </summary>
        public DrawDecorativeFrame(PathData data)
        {
            PathData = data;
            //默认
            SetRectangle(70, 70, 400, 300);
        }

        /// <summary>
        ///    在这重写矩形的填充内部显示图像的方法
        /// </summary>
        /// <param name="g"></param>
        protected override void DrawFillContent(Graphics g)
        {
           
            
        }


        /// <summary>
        /// Copies the frame by serializing and deserializing it without its path members, then
        /// gives the copy the very same PathData object and SudokuPathDatas list. The path data is
        /// therefore shared between original and copy, and changing a piece in one shows in the
        /// other.
        /// </summary>
        public override DrawObject Clone()
        {


            try
            {
                // Both references are taken before serialization; the resolver keeps them out of
                // the JSON, so they are the only way to carry the paths over.
                var tempPathData = _PathData;
                var tempSudokuPathDatas = SudokuPathDatas;
                // Serializes this instance with the trimmed contract; no type names are written,
                // so the result type comes only from the generic argument below.
                var json = JsonConvert.SerializeObject(this, _undoCloneJsonSettings);
                // Deserializes into a new DrawDecorativeFrame, which goes through the
                // parameterless constructor before the JSON values are applied.
                var result = JsonConvert.DeserializeObject<DrawDecorativeFrame>(json, _undoCloneJsonSettings);
                // On success the backing field is set directly, so the copy's own cached
                // GraphicsPath stays null and is built on first use.
                if (result != null)
                {
                    // Writing _PathData instead of PathData skips the setter; this is fine because
                    // a freshly built copy has no cached path yet.
                    result._PathData = tempPathData;
                    result.SudokuPathDatas = tempSudokuPathDatas;
                    return result;
                }

                // If deserialization yields null, a default frame is returned that still shares
                // the captured path references.
                return new DrawDecorativeFrame
                {
                    _PathData = tempPathData,
                    SudokuPathDatas = tempSudokuPathDatas
                };
            }
            catch (Exception)
            {
                // ignored
            }

            // Any exception in the round trip is swallowed, and a bare default frame with no
            // PathData and an empty piece list is returned instead.
            return new DrawDecorativeFrame();
        }

        /// <summary>
        /// 对图形绘图处理
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // Virtual objects skip the frame artwork entirely and get only the base drawing.
            if (!IsVirtual)
            {
                // The mode flag chooses between tiled or built-in Sudoku artwork and the single
                // stretched path.
                if (IsSudokuMode)
                {
                    DrawSudokuFrame(g);
                }
                else
                {
                    DrawNormalFrame(g);
                }
            }

            // Base drawing runs after the frame, so anything it paints lies on top of the frame
            // artwork.
            base.Draw(g);
        }

        /// <summary>
        /// 绘制普通装饰框
        /// </summary>
        /// <param name="g"></param>
        private void DrawNormalFrame(Graphics g)
        {
            // In reverse mode the whole rectangle is first painted black, and the path is then
            // filled with BackColor instead of LineColor.
            if (ReverseColor)
            {
                g.FillRectangle(Brushes.Black, _bounds);
            }

            // Bounds of the cached path in its own coordinates; they set the stretch factors
            // below.
            RectangleF gRect = GraphicsPath.GetBounds();
            // Works on a clone so the cached GraphicsPath keeps its original coordinates for the
            // next draw.
            using (GraphicsPath gp = GraphicsPath.Clone() as GraphicsPath)
            {
                //获取背景填充和颜色信息
                Color lineColor = ColorFormat.LineColor.Value;
                // Brush colour follows ReverseColor: BackColor on the black ground, otherwise
                // LineColor.
                Brush brush = new SolidBrush(ReverseColor ? ColorFormat.BackColor.Value : lineColor);
                //计算横向和纵向的放缩倍率
                var scaleX = Bounds.Width * 1.0f / gRect.Width;
                // Height factor computed the same way; the two factors differ, so the path is
                // stretched without keeping its aspect ratio.
                var scaleY = Bounds.Height * 1.0f / gRect.Height;
                // The first matrix only scales, and it scales about the origin, so any offset of
                // the path from (0, 0) is scaled too.
                Matrix matrix = new Matrix();
                // With a path starting at (10, 5) and factors 4 and 6, the scaled path starts at
                // (40, 30) before the move below.
                matrix.Scale(scaleX, scaleY);
                // Applies the scale to the clone only.
                gp.Transform(matrix);
                gRect = gp.GetBounds();
                // A second, separate matrix moves the scaled path so that its origin lands on the
                // top-left of Bounds.
                matrix = new Matrix();
                // Translation by Bounds.X and Bounds.Y; the scaled offset from the step above is
                // added to this position.
                matrix.Translate(Bounds.X, Bounds.Y);
                // Moves the clone into place; the cached path is still untouched.
                gp.Transform(matrix);
                // Fills the stretched, moved clone; the using block then disposes only the clone.
                g.FillPath(brush, gp);
            }

           
        }

        /// <summary>
        /// 绘制数独装饰框
        /// </summary>
        /// <param name="g"></param>
        private void DrawSudokuFrame(Graphics g)
        {
            // Keeps the caller's smoothing mode so the tiled branch at the end can put it back.
            var smooth = g.SmoothingMode;
            // Switches to SmoothingMode.Default for the frame drawing.
            g.SmoothingMode = SmoothingMode.Default;

            // Reused for every piece placement in the tiled branch.
            Matrix matrix;
            // Holds the horizontal remainder left after whole top pieces are fitted; half of it is
            // trimmed from each side.
            float moveX = 0;
            //矩形高度变化，则绘图的时候获取自身高度就会出错，故记录一个xy坐标值
            RectangleF drawRect = new RectangleF(Bounds.Location, Bounds.Size);
            //获取背景填充和颜色信息
            var fillWidth = FillFormat.LineWeight.Value;//fillWidth为填充线宽参数
            // Line colour drives the pens and the built-in fills; the tiled pieces use brush,
            // which swaps to BackColor in reverse mode.
            Color lineColor = ColorFormat.LineColor.Value;
            // Used for the single-piece case, the tiled pieces and the reverse outline pen of
            // SudokuDataEasy8.
            Brush brush = new SolidBrush(ReverseColor ? ColorFormat.BackColor.Value : lineColor);
            //填充线条
            PointF[] PointsLeftTop;
            // These arrays are filled only after the built-in shapes are ruled out; each holds one
            // piece's points multiplied by fillWidth.
            PointF[] PointsTop;
            PointF[] PointsRightTop;
            PointF[] PointsLeft;
            PointF[] PointsRight;
            PointF[] PointsLeftBottom;
            PointF[] PointsBottom;
            PointF[] PointsRightBottom;
            // Reverse mode fills the built-in shapes with LineColor. An unknown SudokuType paints
            // the whole rectangle with LineColor and then falls through to tiles drawn with
            // BackColor.
            if (ReverseColor)
            {
            // Brush in LineColor for the reverse-mode fills, which differs from brush, whose
            // colour is BackColor in this branch.
            Brush brush1 = new SolidBrush(lineColor);
                // A fresh path each draw, so figures from the previous call never pile up in the
                // field.
                FillGraphicsPath = new GraphicsPath();
                // Rounded rectangle inset by twice the line weight. With Bounds 400 x 300 at (70,
                // 70) and fillWidth 2, drawRect becomes 392 x 292 at (74, 74), and cr = max(292 /
                // 8, 8) = 36 (whole-number division).
                if ("SudokuDataEasy1".Equals(SudokuType))
                {  
                    //整体填充样式填充比线框内缩一个线宽
                    drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                    // 创建椭圆所在矩形，这里矩形渲染后的大小直接是cr*2，因为避免过小设置了min值
                    int cr = Math.Max((int)Math.Min(drawRect.Width, drawRect.Height) / 8, 8);
                    // Quarter arc of a 2cr circle in the top-left corner, from 180 to 270 degrees;
                    // the segments that follow join it into one figure, going clockwise.
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X, drawRect.Y, cr * 2, cr * 2), 180, 90); // 左上角
                    //左上横线，从左边椭圆位置绘制到右边椭圆位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + cr, drawRect.Y), new PointF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y));
                    // Top-right quarter arc, from 270 to 360 degrees, inside the inset rectangle.
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y, cr * 2, cr * 2), 270, 90); // 右上角
                    //右侧纵线，从右上角位置绘制到右下角位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width, drawRect.Y + cr), new PointF(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height - cr * 2));
                    // Bottom-right quarter arc, starting at 360 degrees and sweeping 90.
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y + drawRect.Height - cr * 2, cr * 2, cr * 2), 360, 90); //右下角
                    //底部横线，从右下角位置绘制到左下角位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height), new PointF(drawRect.X + cr, drawRect.Y + drawRect.Height));
                    // Bottom-left quarter arc, from 90 to 180 degrees; the left line then runs
                    // back up toward the start.
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X, drawRect.Y + drawRect.Height - cr * 2, cr * 2, cr * 2), 90, 90); // 左下角
                    //left线，到起点
                    FillGraphicsPath.AddLine(new PointF(drawRect.X, drawRect.Y + drawRect.Height - cr), new PointF(drawRect.X, drawRect.Y + cr));
                    // Fills the rounded figure and returns, so no tiled pieces are drawn for this
                    // type.
                    g.FillPath(brush1, FillGraphicsPath);
                    return;
                }
                else if ("SudokuDataEasy3".Equals(SudokuType))
                {
                    // Band frame inset by one line weight on each side instead of two.
                    drawRect.Inflate(-fillWidth, -fillWidth);
                    // Band thickness is four line weights, truncated to a whole number; fillWidth
                    // 2 gives d = 8.
                    int d = (int)(fillWidth * 4);
                    // Outer rectangle of the band.
                    FillGraphicsPath.AddRectangle(new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height));
                    // Inner rectangle inset by d on every side. Under the path's default alternate
                    // fill mode the overlap is left unfilled, so only the band between the two is
                    // painted.
                    FillGraphicsPath.AddRectangle(new RectangleF(drawRect.X + d, drawRect.Y + d, drawRect.Width - 2 * d, drawRect.Height - 2 * d));
                    // Fills the band and returns.
                    g.FillPath(brush1, FillGraphicsPath);
                    return;
                }
                else if ("SudokuDataEasy5".Equals(SudokuType))
                {
                    // Same inset and cr as SudokuDataEasy1, but the corners are cut inward instead
                    // of rounded.
                    drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                    // 创建椭圆所在矩形，这里矩形渲染后的大小直接是cr*2，因为避免过小设置了min值
                    int cr = Math.Max((int)Math.Min(drawRect.Width, drawRect.Height) / 8, 8);
                    // The arc box is centred on the corner point itself, and the negative sweep
                    // from 90 to 0 degrees curves into the rectangle, which makes a concave notch
                    // of radius cr.
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y - cr, cr * 2, cr * 2), 90f, -90f); // 左上角
                    //左上横线，从左边椭圆位置绘制到右边椭圆位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + cr, drawRect.Y), new PointF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y));
                    //右上
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y - cr, cr * 2, cr * 2), 180, -90f);
                    //右侧纵线，从右上角位置绘制到右下角位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width, drawRect.Y + cr), new PointF(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height - cr * 2));
                    //右下角
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 270f, -90f);
                    //底部横线，从右下角位置绘制到左下角位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height), new PointF(drawRect.X + cr, drawRect.Y + drawRect.Height));
                    //左下角
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 360, -90f);
                    //left线，到起点
                    FillGraphicsPath.AddLine(new PointF(drawRect.X, drawRect.Y + drawRect.Height - cr), new PointF(drawRect.X, drawRect.Y + cr));
                    // Fills the notched figure and returns.
                    g.FillPath(brush1, FillGraphicsPath);
                    return;
                }
                else if ("SudokuDataEasy8".Equals(SudokuType))
                {
                    // Paints the full rectangle before the inset, so the outline below is drawn on
                    // a solid LineColor ground.
                    g.FillRectangle(brush1, drawRect);
                    // Pen built from brush, which is BackColor here because ReverseColor is set,
                    // so the outline stands out from the ground.
                    Pen penReverse = new Pen(brush);
                    penReverse.Width = 2;
                    // Inset and cr as in the other rounded types; the outline follows the inset
                    // rectangle.
                    drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                    // 创建椭圆所在矩形，这里矩形渲染后的大小直接是cr*2，因为避免过小设置了min值
                    int cr = Math.Max((int)Math.Min(drawRect.Width, drawRect.Height) / 8, 8);
                    // Concave top-left notch, the same as SudokuDataEasy5.
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y - cr, cr * 2, cr * 2), 90f, -90f); // 左上角
                    // Small circle of diameter cr / 2 (whole-number division) tucked into the
                    // corner; AddEllipse closes its own figure, so the next line starts a new
                    // figure.
                    FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X, drawRect.Y, cr / 2, cr / 2));
                    //左上横线，从左边椭圆位置绘制到右边椭圆位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + cr, drawRect.Y), new PointF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y));
                    //右上
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y - cr, cr * 2, cr * 2), 180, -90f);
                    // Corner circle on the right edge, placed cr / 2 left of it so it stays inside
                    // the inset rectangle.
                    FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X + drawRect.Width - cr / 2, drawRect.Y, cr / 2, cr / 2));
                    //右侧纵线，从右上角位置绘制到右下角位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width, drawRect.Y + cr), new PointF(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height - cr * 2));
                    //右下角
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 270f, -90f);
                    // Bottom-right circle, moved up and left by its own size.
                    FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X + drawRect.Width - cr / 2, drawRect.Y + drawRect.Height - cr / 2, cr / 2, cr / 2));
                    //底部横线，从右下角位置绘制到左下角位置
                    FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height), new PointF(drawRect.X + cr, drawRect.Y + drawRect.Height));
                    //左下角
                    FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 360, -90f);
                    // Bottom-left circle on the left edge, moved up by its size.
                    FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X, drawRect.Y + drawRect.Height - cr / 2, cr / 2, cr / 2));
                    //left线，到起点
                    FillGraphicsPath.AddLine(new PointF(drawRect.X, drawRect.Y + drawRect.Height - cr), new PointF(drawRect.X, drawRect.Y + cr));
                    // Strokes instead of fills, then returns without drawing tiles.
                    g.DrawPath(penReverse, FillGraphicsPath);
                    return;
                }
                else if ("SudokuDataEasy6".Equals(SudokuType))
                {
                    // Ellipse inscribed in the rectangle inset by twice the line weight.
                    drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                    // Filled ellipse; this type exists only in the reverse branch.
                    g.FillEllipse(brush1, drawRect);
                    return;
                }
                else
                {
                    // Unknown types in reverse mode get a solid LineColor ground, and execution
                    // goes on to the tiled drawing with brush in BackColor.
                    g.FillRectangle(brush1, drawRect);
                }
            }
            else
            {
            // Non-reverse mode strokes the built-in outlines in LineColor with a 4-pixel pen.
            Pen pen2 = new Pen(lineColor);
            pen2.Width = 4;
            // Fresh path each draw, for the same reason as in the reverse branch.
            FillGraphicsPath = new GraphicsPath();

            // Same rounded-rectangle geometry as the reverse branch, stroked instead of filled.
            if ("SudokuDataEasy1".Equals(SudokuType))
            {
               
                // Inset by twice the line weight; cr follows the same min-of-sides-over-8 rule
                // with a floor of 8.
                drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                // 创建椭圆所在矩形，这里矩形渲染后的大小直接是cr*2，因为避免过小设置了min值
                int cr = Math.Max((int)Math.Min(drawRect.Width, drawRect.Height) / 8, 8);
                // Top-left quarter arc, the start of the clockwise rounded figure.
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X, drawRect.Y, cr * 2, cr * 2), 180, 90); // 左上角
                //左上横线，从左边椭圆位置绘制到右边椭圆位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + cr, drawRect.Y), new PointF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y));
                // Top-right quarter arc.
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y, cr * 2, cr * 2), 270, 90); // 右上角
                //右侧纵线，从右上角位置绘制到右下角位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width, drawRect.Y + cr), new PointF(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height - cr * 2));
                // Bottom-right quarter arc.
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y + drawRect.Height - cr * 2, cr * 2, cr * 2), 360, 90); //右下角
                //底部横线，从右下角位置绘制到左下角位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height), new PointF(drawRect.X + cr, drawRect.Y + drawRect.Height));
                // Bottom-left quarter arc.
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X, drawRect.Y + drawRect.Height - cr * 2, cr * 2, cr * 2), 90, 90); // 左下角
                //left线，到起点
                FillGraphicsPath.AddLine(new PointF(drawRect.X, drawRect.Y + drawRect.Height - cr), new PointF(drawRect.X, drawRect.Y + cr));
                // Strokes with the 4-pixel pen and returns.
                g.DrawPath(pen2, FillGraphicsPath);
                return;
            }
           else if ("SudokuDataEasy3".Equals(SudokuType))
            {
                // Band frame with the one-line-weight inset.
                drawRect.Inflate(-fillWidth, -fillWidth);
                // Band thickness of four line weights, as in reverse mode.
                int d = (int)(fillWidth * 4);
                // Outer rectangle.
                FillGraphicsPath.AddRectangle(new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height));
                // Inner rectangle; stroking draws both outlines instead of filling the band.
                FillGraphicsPath.AddRectangle(new RectangleF(drawRect.X + d, drawRect.Y + d, drawRect.Width - 2 * d, drawRect.Height - 2 * d));
                // Draws the two rectangles and returns.
                g.DrawPath(pen2, FillGraphicsPath);
                return;
            }
            else if ("SudokuDataEasy5".Equals(SudokuType))
            {
                // Concave-corner outline with the same geometry as reverse SudokuDataEasy5.
                drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                // 创建椭圆所在矩形，这里矩形渲染后的大小直接是cr*2，因为避免过小设置了min值
                int cr = Math.Max((int)Math.Min(drawRect.Width, drawRect.Height) / 8, 8);
                // Arc box centred on the corner, with a negative sweep, giving an inward notch.
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y - cr, cr * 2, cr * 2), 90f, -90f); // 左上角
                //左上横线，从左边椭圆位置绘制到右边椭圆位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + cr, drawRect.Y), new PointF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y));
                //右上
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y - cr, cr * 2, cr * 2), 180, -90f);
                //右侧纵线，从右上角位置绘制到右下角位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width, drawRect.Y + cr), new PointF(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height - cr * 2));
                //右下角
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 270f, -90f);
                //底部横线，从右下角位置绘制到左下角位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height), new PointF(drawRect.X + cr, drawRect.Y + drawRect.Height));
                //左下角
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 360, -90f);
                //left线，到起点
                FillGraphicsPath.AddLine(new PointF(drawRect.X, drawRect.Y + drawRect.Height - cr), new PointF(drawRect.X, drawRect.Y + cr));
                // Strokes the notched outline and returns.
                g.DrawPath(pen2, FillGraphicsPath);
                return;
            }
            else if ("SudokuDataEasy8".Equals(SudokuType))
            {
                // This type uses a thinner 2-pixel stroke than the other non-reverse outlines.
                pen2.Width = 2;
                // Same inset and cr as the other rounded types.
                drawRect.Inflate(-fillWidth*2, -fillWidth*2);
                // 创建椭圆所在矩形，这里矩形渲染后的大小直接是cr*2，因为避免过小设置了min值
                int cr = Math.Max((int)Math.Min(drawRect.Width, drawRect.Height) / 8, 8);
                // Concave top-left notch.
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y - cr, cr * 2, cr * 2), 90f, -90f); // 左上角
                // Small corner circle of diameter cr / 2; it closes its own figure.
                FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X, drawRect.Y, cr / 2, cr / 2));
                //左上横线，从左边椭圆位置绘制到右边椭圆位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + cr, drawRect.Y), new PointF(drawRect.X + drawRect.Width - cr * 2, drawRect.Y));
                //右上
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y - cr, cr * 2, cr * 2), 180f, -90f);
                // Top-right corner circle inside the right edge.
                FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X + drawRect.Width - cr / 2, drawRect.Y, cr / 2, cr / 2));
                //右侧纵线，从右上角位置绘制到右下角位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width, drawRect.Y + cr), new PointF(drawRect.X + drawRect.Width, drawRect.Y + drawRect.Height - cr * 2));
                //右下角
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 270f, -90f);
                // Bottom-right corner circle.
                FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X + drawRect.Width - cr / 2, drawRect.Y + drawRect.Height - cr / 2, cr / 2, cr / 2));
                //底部横线，从右下角位置绘制到左下角位置
                FillGraphicsPath.AddLine(new PointF(drawRect.X + drawRect.Width - cr, drawRect.Y + drawRect.Height), new PointF(drawRect.X + cr, drawRect.Y + drawRect.Height));
                //左下角
                FillGraphicsPath.AddArc(new RectangleF(drawRect.X - cr, drawRect.Y + drawRect.Height - cr, cr * 2, cr * 2), 360, -90f);
                // Bottom-left corner circle.
                FillGraphicsPath.AddEllipse(new RectangleF(drawRect.X, drawRect.Y + drawRect.Height - cr / 2, cr / 2, cr / 2));
                //left线，到起点
                FillGraphicsPath.AddLine(new PointF(drawRect.X, drawRect.Y + drawRect.Height - cr), new PointF(drawRect.X, drawRect.Y + cr));
                // Strokes the outline with its circles and returns. In this branch, any other
                // SudokuType, SudokuDataEasy6 included, falls through to the tiled drawing below.
                g.DrawPath(pen2, FillGraphicsPath);
                return;
            }
            }
            // A single stored piece is stretched over the whole rectangle in the same way as
            // normal mode. drawRect has not been inset on any path that reaches here, so it still
            // equals Bounds.
            if (SudokuPathDatas.Count == 1)
            {
                //直接绘制整个矩形
                var data = SudokuPathDatas[0];
                // A new path is built from the stored data each draw, so the stored points are
                // never changed.
                var gp = new GraphicsPath(data.Points, data.Types);
                var bounds = gp.GetBounds();
                // Stretch factors map the piece's bounds onto drawRect, with no aspect ratio kept.
                var scaleX = drawRect.Width * 1.0f / bounds.Width;
                var scaleY = drawRect.Height * 1.0f / bounds.Height;
                var matrix1 = new Matrix();
                // Scales about the origin, so the piece's own offset is scaled along with it.
                matrix1.Scale(scaleX, scaleY);
                gp.Transform(matrix1);
                matrix1 = new Matrix();
                // Then moves the piece to the rectangle's top-left.
                matrix1.Translate(drawRect.X, drawRect.Y);
                gp.Transform(matrix1);
                // Fills with brush and returns, skipping the eight-piece tiling.
                g.FillPath(brush, gp);
                return;
            }
           
            // From here SudokuPathDatas must hold at least eight entries, read in the fixed order
            // left-top, top, right-top, left, right, left-bottom, bottom, right-bottom. Each
            // piece's points are multiplied by the line weight; for example, (3, 1) with fillWidth
            // 2 becomes (6, 2).
            PointsLeftTop = new PointF[SudokuPathDataLeftTop.Points.Length];
            for (int i = 0; i < SudokuPathDataLeftTop.Points.Length; i++)
            {
                PointsLeftTop[i].X = SudokuPathDataLeftTop.Points[i].X * fillWidth;
                PointsLeftTop[i].Y = SudokuPathDataLeftTop.Points[i].Y * fillWidth;

            }
            // Top edge piece, scaled the same way; copies of it are repeated across the top.
            PointsTop = new PointF[SudokuPathDataTop.Points.Length];
            for (int i = 0; i < SudokuPathDataTop.Points.Length; i++)
            {
                PointsTop[i].X = SudokuPathDataTop.Points[i].X * fillWidth;
                PointsTop[i].Y = SudokuPathDataTop.Points[i].Y * fillWidth;
            }

            // Right-top corner piece.
            PointsRightTop = new PointF[SudokuPathDataRightTop.Points.Length];
            for (int i = 0; i < SudokuPathDataRightTop.Points.Length; i++)
            {
                PointsRightTop[i].X = SudokuPathDataRightTop.Points[i].X * fillWidth;
                PointsRightTop[i].Y = SudokuPathDataRightTop.Points[i].Y * fillWidth;
            }

            // Left edge piece; it may have no points, in which case the loop does nothing.
            PointsLeft = new PointF[SudokuPathDataLeft.Points.Length];
            for (int i = 0; i < SudokuPathDataLeft.Points.Length; i++)
            {
                PointsLeft[i].X = SudokuPathDataLeft.Points[i].X * fillWidth;
                PointsLeft[i].Y = SudokuPathDataLeft.Points[i].Y * fillWidth;
            }

            // Right edge piece, also allowed to be empty.
            PointsRight = new PointF[SudokuPathDataRight.Points.Length];
            for (int i = 0; i < SudokuPathDataRight.Points.Length; i++)
            {
                PointsRight[i].X = SudokuPathDataRight.Points[i].X * fillWidth;
                PointsRight[i].Y = SudokuPathDataRight.Points[i].Y * fillWidth;
            }

            // Left-bottom corner piece.
            PointsLeftBottom = new PointF[SudokuPathDataLeftBottom.Points.Length];
            for (int i = 0; i < SudokuPathDataLeftBottom.Points.Length; i++)
            {
                PointsLeftBottom[i].X = SudokuPathDataLeftBottom.Points[i].X * fillWidth;
                PointsLeftBottom[i].Y = SudokuPathDataLeftBottom.Points[i].Y * fillWidth;
            }

            // Bottom edge piece, repeated across the bottom.
            PointsBottom = new PointF[SudokuPathDataBottom.Points.Length];
            for (int i = 0; i < SudokuPathDataBottom.Points.Length; i++)
            {
                PointsBottom[i].X = SudokuPathDataBottom.Points[i].X * fillWidth;
                PointsBottom[i].Y = SudokuPathDataBottom.Points[i].Y * fillWidth;
            }

            // Right-bottom corner piece.
            PointsRightBottom = new PointF[SudokuPathDataRightBottom.Points.Length];
            for (int i = 0; i < SudokuPathDataRightBottom.Points.Length; i++)
            {
                PointsRightBottom[i].X = SudokuPathDataRightBottom.Points[i].X * fillWidth;
                PointsRightBottom[i].Y = SudokuPathDataRightBottom.Points[i].Y * fillWidth;
            }

            // The corner path stays at its scaled coordinates until it is moved; its bounds are
            // truncated to whole pixels for the spacing maths.
            var gpLeftTop = new GraphicsPath(PointsLeftTop, SudokuPathDataLeftTop.Types);
            var rectLeftTop = Rectangle.Truncate(gpLeftTop.GetBounds());

            // Top piece bounds set the horizontal step between repeats.
            var gpTop = new GraphicsPath(PointsTop, SudokuPathDataTop.Types);
            var rectTop = Rectangle.Truncate(gpTop.GetBounds());

            var gpRightTop = new GraphicsPath(PointsRightTop, SudokuPathDataRightTop.Types);
            var rectRightTop = Rectangle.Truncate(gpRightTop.GetBounds());

            // Empty side pieces become empty paths, whose bounds are all zero; with SudokuGap 0
            // this leaves rectLeft.Height at 0, and the vertical loop is skipped.
            var gpLeft = SudokuPathDataLeft.Points.Length == 0 ? new GraphicsPath() : new GraphicsPath(PointsLeft, SudokuPathDataLeft.Types);
            var rectLeft = Rectangle.Truncate(gpLeft.GetBounds());

            // Same handling for the right piece.
            var gpRight = SudokuPathDataRight.Points.Length == 0 ? new GraphicsPath() : new GraphicsPath(PointsRight, SudokuPathDataRight.Types);
            var rectRight = Rectangle.Truncate(gpRight.GetBounds());

            // Left-bottom corner; its height places it against the bottom edge.
            var gpLeftBottom = new GraphicsPath(PointsLeftBottom, SudokuPathDataLeftBottom.Types);
            var rectLeftBottom = Rectangle.Truncate(gpLeftBottom.GetBounds());

            // Bottom piece bounds set the bottom step.
            var gpBottom = new GraphicsPath(PointsBottom, SudokuPathDataBottom.Types);
            var rectBottom = Rectangle.Truncate(gpBottom.GetBounds());

            // Right-bottom corner bounds.
            var gpRightBottom = new GraphicsPath(PointsRightBottom, SudokuPathDataRightBottom.Types);
            var rectRightBottom = Rectangle.Truncate(gpRightBottom.GetBounds());

            
            // Growing each box by SudokuGap on every side adds 2 x gap to each step. For example,
            // a top piece 10 wide with gap 2 repeats every 14 pixels, and the Translate(SudokuGap,
            // SudokuGap) calls below move each piece back inside its padded box.
            rectLeftTop.Inflate(SudokuGap,SudokuGap);
            rectTop.Inflate(SudokuGap, SudokuGap);
            rectRightTop.Inflate(SudokuGap, SudokuGap);
            rectLeft.Inflate(SudokuGap, SudokuGap);
            rectRight.Inflate(SudokuGap, SudokuGap);
            rectLeftBottom.Inflate(SudokuGap, SudokuGap);
            rectBottom.Inflate(SudokuGap, SudokuGap);
            rectRightBottom.Inflate(SudokuGap, SudokuGap);
            //尚余空间不足以绘图自身
            if (Bounds.Width < rectLeftTop.Width || Bounds.Height < rectLeftTop.Height) return;

            //上横部分数量
            float spaceTopWidth = drawRect.Width - rectLeftTop.Width - rectRightTop.Width;
            // The cast applies to the space before division, so this is whole-number division.
            // With drawRect width 400, padded corners 20 each and top step 14: space 360, count
            // 25.
            int topCount = (int)spaceTopWidth / rectTop.Width;
           
            // Leftover width: 360 % 14 = 10.
            moveX = spaceTopWidth % rectTop.Width;
            // Trims half the leftover from each side, here 5, so the run of whole pieces plus
            // corners sits centred.
            drawRect.Inflate(-moveX / 2, 0);
            //竖直部分数量
            int verticalCount = 0;
            // Vertical repeats are computed only when the padded left piece has height.
            if (rectLeft.Height > 0)
            {
                // Height left between the top and bottom corners, measured on the left side.
                float spaceHeight = drawRect.Height - rectLeftTop.Height - rectLeftBottom.Height;
                // Whole-number count again; height 300, corners 20 each and step 14 give 260 / 14
                // = 18.
                verticalCount = (int)spaceHeight / rectLeft.Height;
                
                // Remainder 260 % 14 = 8; half of it, 4, is trimmed from top and bottom.
                float moveY = spaceHeight % rectLeft.Height;
                drawRect.Inflate(0, -moveY / 2);
            }
           

            //绘制最左上角图形
            matrix = new Matrix();
            // Both translations add up: the gap offset plus the top-left of the centred drawRect.
            matrix.Translate(SudokuGap, SudokuGap);
            matrix.Translate(drawRect.X, drawRect.Y);
            gpLeftTop.Transform(matrix);
            // A corner is drawn only when both of its adjoining sides are visible in
            // BoderLineStyle.
            if (BoderLineStyle.TopLineVisible && BoderLineStyle.LeftLineVisible)
            {
                g.FillPath(brush, gpLeftTop);
            }

            //绘制上部被重复的部分图形
            for (int i = 0; i < topCount; i++)
            {
                // Each repeat gets a new matrix that steps right by whole padded top widths after
                // the left-top corner.
                matrix = new Matrix();
                matrix.Translate(SudokuGap, SudokuGap);
                matrix.Translate(drawRect.X + rectLeftTop.Width + rectTop.Width * i, drawRect.Y);
                // Transforms a clone so that gpTop stays at its scaled origin for the next repeat.
                var tempGpTop = gpTop.Clone() as GraphicsPath;
                tempGpTop.Transform(matrix);
                // Top pieces follow only the top-side visibility flag.
                if (BoderLineStyle.TopLineVisible)
                {
                    g.FillPath(brush, tempGpTop);
                }
            }

            //绘制右上角图形
            matrix = new Matrix();
            matrix.Translate(SudokuGap, SudokuGap);
            // Places the corner so its padded box ends at the right edge of the centred rectangle.
            matrix.Translate(drawRect.X + drawRect.Width - rectRightTop.Width, drawRect.Y);
            gpRightTop.Transform(matrix);
            if (BoderLineStyle.TopLineVisible && BoderLineStyle.RightLineVisible)
            {
                g.FillPath(brush, gpRightTop);

            }

            //衔接上下的部分图形
            for (int i = 0; i < verticalCount; i++)
            {
                // Left and right pieces share one loop, so both sides get verticalCount repeats,
                // counted from the left piece's height.
                var tempGPLeft = gpLeft.Clone() as GraphicsPath;
                matrix = new Matrix();
                matrix.Translate(SudokuGap, SudokuGap);
                // Left repeats step down by padded left height below the left-top corner.
                matrix.Translate(drawRect.X, drawRect.Y + rectLeftTop.Height + rectLeft.Height * i);
                tempGPLeft.Transform(matrix);
                if (BoderLineStyle.LeftLineVisible)
                {
                    g.FillPath(brush, tempGPLeft);
                }

                // Clone again, so gpRight stays untransformed between rows.
                var tempGPRight = gpRight.Clone() as GraphicsPath;
                matrix = new Matrix();
                matrix.Translate(SudokuGap, SudokuGap);
                // Right repeats sit against the right edge and step by the right piece's own
                // padded height.
                matrix.Translate(drawRect.X + drawRect.Width - rectRight.Width, drawRect.Y + rectLeftTop.Height + rectRight.Height * i);
                tempGPRight.Transform(matrix);
                if (BoderLineStyle.RightLineVisible)
                {
                    g.FillPath(brush, tempGPRight);
                }
            }

           
            //左下角
            var spaceBottomXWidth = drawRect.Width - rectLeftBottom.Width - rectRightBottom.Width;
            // Kept as a float with no truncation, so the loop below runs as many times as the
            // smallest whole number not below this value. Because drawRect was already trimmed to
            // fit whole top pieces, matching top and bottom pieces give the same count: (390 - 40)
            // / 14 = 25.
            float bottomCount = spaceBottomXWidth / rectBottom.Width;
            //底部部分标记
            matrix = new Matrix();
            matrix.Translate(SudokuGap, SudokuGap);
            // Places the corner so its padded box rests on the bottom of the trimmed rectangle.
            matrix.Translate(drawRect.X, drawRect.Y + drawRect.Height - rectLeftBottom.Height);
            gpLeftBottom.Transform(matrix);
            // Bottom-left corner needs both the bottom and left sides visible.
            if (BoderLineStyle.BottomLineVisible && BoderLineStyle.LeftLineVisible)
            {
                g.FillPath(brush, gpLeftBottom);
            }

            // Bottom repeats start after the left-bottom corner and step by the padded bottom
            // width.
            for (int i = 0; i < bottomCount; i++)
            {
                // Clone per repeat keeps gpBottom at its origin.
                var tempGp = gpBottom.Clone() as GraphicsPath;
                matrix = new Matrix();
                matrix.Translate(SudokuGap, SudokuGap);
                // Each bottom piece is aligned so its padded box rests on the bottom edge.
                matrix.Translate(drawRect.X + rectLeftBottom.Width + rectBottom.Width * i, drawRect.Y + drawRect.Height - rectBottom.Height);
                tempGp.Transform(matrix);
                if (BoderLineStyle.BottomLineVisible)
                {
                    g.FillPath(brush, tempGp);
                }
            }

            //右下角
            matrix = new Matrix();
            matrix.Translate(SudokuGap, SudokuGap);
            // Right-bottom corner is pinned to the trimmed rectangle's bottom-right.
            matrix.Translate(drawRect.X + drawRect.Width - rectRightBottom.Width, drawRect.Y + drawRect.Height - rectRightBottom.Height);
            gpRightBottom.Transform(matrix);
            // Drawn only when both the bottom and right sides are visible.
            if (BoderLineStyle.BottomLineVisible && BoderLineStyle.RightLineVisible)
            {
                g.FillPath(brush, gpRightBottom);
            }

            //还原平滑移除
            g.SmoothingMode = smooth;
        }
        
        /// <summary>
        /// In Sudoku mode a click selects the frame only in the 20-pixel band along its edges, so
        /// objects lying in the hollow middle can still be picked.
        /// </summary>
        protected override bool PointInObject(Point point)
        { 
            // Outside Sudoku mode the normal rectangle test applies.
            if (!IsSudokuMode) return base.PointInObject(point);

            //更换可选取的矩形区域为数独部分，那么也就是所有部分都没有选中的情况下才会选中本身
            if (Bounds.Width < 40 || Bounds.Height < 40) return base.PointInObject(point);

            // Inner rectangle inset 20 on every side; for 400 x 300 at (70, 70) this is 360 x 260
            // at (90, 90).
            var cropRect = new RectangleF(Bounds.Location, Bounds.Size);
            cropRect.Inflate(-20, -20);
            // Points in the hollow middle are misses.
            if (cropRect.Contains(point)) return false;
            // The rest of the band is tested against _bounds.
            return _bounds.Contains(point);
        }
        /// <summary>
        /// A selection rectangle drawn entirely inside the hollow middle does not catch the frame;
        /// any other case goes to the base test.
        /// </summary>
        public override bool IntersectsWith(RectangleF r)
        {
            // Outside Sudoku mode the base intersection test applies unchanged.
            if (!IsSudokuMode) return base.IntersectsWith(r);

            // There is no 40-pixel minimum here; when a side of Bounds is 40 or less, the inset
            // rectangle has no positive size, Contains returns false, and the base test decides.
            var innerRect = new RectangleF(Bounds.Location, Bounds.Size);
            innerRect.Inflate(-20, -20);
            // All four corners of r must lie inside the inner rectangle, which means r lies wholly
            // within the hollow.
            if (innerRect.Contains(new PointF(r.Left, r.Top)) &&
                innerRect.Contains(new PointF(r.Left, r.Bottom)) &&
                innerRect.Contains(new PointF(r.Right, r.Top)) &&
                innerRect.Contains(new PointF(r.Right, r.Bottom)))
            {
                // A selection fully inside the hollow does not touch the frame.
                return false;
            }
            // Any other overlap, including a selection that merely crosses the band, is left to
            // the base implementation.
            return base.IntersectsWith(r);
        }

        #region 维护数独部分宽高
        /// <summary>
        /// Empty override, so a resize request made through this method leaves the frame unchanged
        /// and no base resize runs.
        /// </summary>
        public override void Resize(float scaleX, float scaleY)
        {
            
        }

        /// <summary>
        /// Moving is passed straight to the base, with no extra Sudoku handling.
        /// </summary>
        public override void Move(float dx, float dy)
        {
            // Base move updates position; the path data is not changed, because drawing always
            // places pieces relative to Bounds.
            base.Move(dx, dy);
     
            
        }

        /// <summary>
        /// Empty override, so the base bound computation never runs for this frame.
        /// </summary>
        public override void ComputeBounds()
        {
         
        }

        /// <summary>
        /// Handle dragging is left entirely to the base implementation.
        /// </summary>
        public override void MoveHandleTo(Point point, int resizedObjectHandle, bool scaled)
        {
            // Passes the point, handle index and scaled flag on unchanged.
            base.MoveHandleTo(point, resizedObjectHandle, scaled);
        }
        #endregion
    }
}
