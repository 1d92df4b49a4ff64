/*
 * A mark object drawn from stored vector PathData: the GraphicsPath property builds the path once
 * from the points, types and PathFillMode. Draw scales a copy of that path into the unrotated
 * bounds, centres it and either fills it (FillMode 0) or strokes it (any other value) in the line
 * colour, or in the back colour when ReverseColor is set. BuildGraphicPath, which GetGraphicsPath
 * returns, makes a separate fitted path that keeps only the first figure of the data. Clone copies
 * state through JSON without PathData and then reattaches the same PathData reference.
 */
using Vellevia.LibCore.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawTagMark : DrawRectangle
    {
        private PathData _PathData;
        /// <summary>
        /// graphic 数据
        /// </summary>
        public PathData PathData
        {
            get { return this._PathData; }
            set
            {
                // Dropping the cached path makes the next GraphicsPath read rebuild it from the
                // new data.
                this._PathData = value;
                this._graphicsPath = null;
            }
        }

        private GraphicsPath _graphicsPath;
        /// <summary>
        /// 源对象的图形路径， 需反序列化 PathData
        /// </summary>
        [JsonIgnore]
        public GraphicsPath GraphicsPath
        {
            get
            {
                // PathData, its Points and its Types must all be set before the first read. The
                // fill mode is taken from PathFillMode at build time only, so changing it later
                // has no effect until PathData is assigned again.
                if (this._graphicsPath == null)
                {
                    // 注意 PathData  中也有 Point 类型，
                    this._graphicsPath = new GraphicsPath(this.PathData.Points, this.PathData.Types, this.PathFillMode);
                }
                return this._graphicsPath;
            }

        }

        /// <summary>
        /// 标识标题
        /// </summary>
        public override string Title
        {
            get
            {
                return "标识";
            }
        }

        /// <summary>
        /// 填充方式 0 覆盖 1环绕
        /// </summary>
        public int FillMode { get; set; } = 0;


        public DrawTagMark() { }
        /// <summary>
        /// Hides the border, stores the path and sizes the object from it; the path's size is used,
        /// not its position.
        /// </summary>
        public DrawTagMark(PathData data)
        {
            base.FillFormat.LineStyle = LineStyle.None;
            this.PathData = data;
            this.InitBoundsByGraphicsPath();
        }

        /// <summary>
        /// Places the object at the fixed point (90, 90) with the path's own width and height, e.g.
        /// path bounds 40x25 give Bounds (90, 90, 40, 25).
        /// </summary>
        public void InitBoundsByGraphicsPath()
        {
            var bounds = this.GraphicsPath.GetBounds();
            var side = bounds.Width > bounds.Height ? bounds.Width : bounds.Height;
            this.Bounds = new RectangleF(new Point(90, 90), new SizeF(bounds.Width, bounds.Height));
        }
        private static readonly JsonSerializerSettings _undoCloneJsonSettings =
            new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.None,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new UndoCloneContractResolver()
            };

        /// <summary>
        /// Leaves PathData out of the JSON so the point arrays are not serialized during Clone;
        /// Clone reattaches them afterwards.
        /// </summary>
        private sealed class UndoCloneContractResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                var props = base.CreateProperties(type, memberSerialization);

                if (type == typeof(DrawTagMark))
                {
                    for (int i = props.Count - 1; i >= 0; i--)
                    {
                        var p = props[i];
                        if (string.Equals(p.PropertyName, "PathData", StringComparison.OrdinalIgnoreCase))
                        {
                            props.RemoveAt(i);
                        }
                    }
                }

                return props;
            }
        }
        /// <summary>
        /// Serializes without PathData, deserializes into a new DrawTagMark and puts back the same
        /// PathData reference, so clones share it; any exception yields an empty mark.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
            var keepFast = _PathData;
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this, _undoCloneJsonSettings);
            var c = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawTagMark>(json, _undoCloneJsonSettings);
            if (c != null) { c._PathData = keepFast; return c; }
            return new DrawTagMark { _PathData = keepFast };
            }
            catch (Exception)
            { }
            return new DrawTagMark();
        }
        /// <summary>
        /// 这里比较特殊，需要当前绘制填充后，再绘制轮廓，
        /// 其次是，考虑到 用户可能调整填充区域
        /// </summary>
        protected override GraphicsPath BuildGraphicPath()
        {

            // 放置 到 无旋转的 rectangle 内部， 如果 需要旋转，再考虑继续旋转。
            var outerBounds = NoRotationAvailableBounds;

            // 获得源对象 标识 矢量的 外框，
            SizeF sourceBound;

            // Size of the untransformed path, the reference for both scale factors.
            sourceBound = this.GraphicsPath.GetBounds().Size;

            // 缩放比例
            float scaleWidth = 1.0f;
            float scaleHeight = 1.0f;

            // Per-axis factors fit the path to the available bounds; when the path's width and
            // height differ by under 30 units both use the smaller factor. Example: a 100x90 path
            // in 200x300 gives 2 and 3.33, the difference is 10, so both become 2.
            scaleWidth = outerBounds.Width / sourceBound.Width;
            scaleHeight = outerBounds.Height / sourceBound.Height;
            // Same scaling rule as Draw: near-square sources keep their aspect ratio.
            if (Math.Abs(sourceBound.Width - sourceBound.Height) < 30f)
                scaleWidth = scaleHeight = Math.Min(scaleWidth, scaleHeight);

            // 先平移、 再缩放，
            using (var matrix = new Matrix())
            {
                // 1 进行缩放           
                matrix.Translate(outerBounds.X + (outerBounds.Width - sourceBound.Width * scaleWidth) / 2.0f, outerBounds.Y + (outerBounds.Height - sourceBound.Height * scaleHeight) / 2.0f, MatrixOrder.Prepend);

                // The translate is prepended first and the scale prepended after, so points are
                // scaled first and then moved as in Draw.
                matrix.Scale(scaleWidth, scaleHeight);

                List<PointF> tgtPoints = new List<PointF>();
                List<byte> tgtTypes = new List<byte>();
                // Copying stops at the first start-type point (type 0) after index 0, so only the
                // first figure of the path is kept.
                if (this.PathData != null && this.PathData.Points.Length > 0)
                {
                    for (int i = 0; i < this.PathData.Points.Length; i++)
                    {
                        if (PathData.Types[i] == 0 && i > 0)
                            break;
                        tgtPoints.Add(this.PathData.Points[i]);
                        tgtTypes.Add(this.PathData.Types[i]);
                    }
                }

                // No fill mode is passed here, so this path uses GDI+'s default Alternate mode
                // rather than PathFillMode.
                var gp = new GraphicsPath(tgtPoints.ToArray(), tgtTypes.ToArray());
                gp.Transform(matrix);

                return gp;
            }
        }

        /// <summary>
        /// Builds a new path on each call; the caller owns it and is responsible for disposing it.
        /// </summary>
        public override GraphicsPath GetGraphicsPath()
        {
            return BuildGraphicPath();
        }


        public override void Draw(Graphics g)
        {
            // Draw rectangle + shadow etc.
            // 不允许出界，不允许旋转，如果虚拟，不用重复绘制
            base.Draw(g);

            if (!IsVirtual)
            {
                // 调整对准可能旋转的集合中心
                var state = g.Save();

                // Everything drawn until the Restore below is rotated with the object.
                RotateGraphics(g);

                // 实际的绘制，
                var outerBounds = this.NoRotationBounds;
                var sourceBound = this.GraphicsPath.GetBounds();
                var maxLength = outerBounds.Width > outerBounds.Height ? outerBounds.Width : outerBounds.Height;
                // Working on a clone leaves the cached source path untransformed for the next
                // frame.
                using (var graphcisPath = this.GraphicsPath.Clone() as GraphicsPath)
                {
                    // 先缩放、 再整体平移，
                    using (var matrix = new Matrix())
                    {
                        // 1 进行缩放           
                        float scaleWidth = 1.0f;
                        float scaleHeight = 1.0f;
                        scaleWidth = (outerBounds.Width * 1.0f) / sourceBound.Width;
                        scaleHeight = (outerBounds.Height * 1.0f) / sourceBound.Height;
                        // Same near-square rule as BuildGraphicPath: a difference under 30 units
                        // keeps the aspect ratio by using the smaller factor on both axes.
                        if (Math.Abs(sourceBound.Width - sourceBound.Height) < 30f)
                        {
                            var scale = scaleWidth < scaleHeight ? scaleWidth : scaleHeight;
                            matrix.Scale(scale, scale);
                        }
                        else
                        {
                            matrix.Scale(scaleWidth, scaleHeight);
                        }
                        graphcisPath.Transform(matrix);

                        // 3 进行移动
                        matrix.Reset();
                        // 需要把 源对象 的外框 移动到 目标 矩形的 中心
                        sourceBound = graphcisPath.GetBounds();
                        // Offsets by half the space left over on each axis, e.g. outer (10, 10,
                        // 200, 100) and a scaled 100x100 path give a shift of (60, 10).
                        matrix.Translate(outerBounds.X + (outerBounds.Width - sourceBound.Width) / 2.0f, outerBounds.Y + (outerBounds.Height - sourceBound.Height) / 2.0f);
                        graphcisPath.Transform(matrix);
                    }

                    // Without a line colour the shape is filled black whatever FillMode says.
                    if (ColorFormat == null || ColorFormat.LineColor == null)
                    {
                        g.FillPath(Brushes.Black, graphcisPath);
                    }
                    else
                    {
                        // FillMode 0 fills the shape; any other value strokes its outline with a
                        // pen as wide as FillFormat.LineWeight.
                        if (FillMode == 0)
                        { // 填充模式
                            // ReverseColor swaps in the back color; white is used if BackColor
                            // is unset at that point.
                            var brush = ReverseColor ? new SolidBrush(ColorFormat.BackColor ?? Color.White) : new SolidBrush(ColorFormat.LineColor.Value);
                            g.FillPath(brush, graphcisPath);
                        }
                        else
                        {// 环绕
                            var pen = ReverseColor ? new Pen(ColorFormat.BackColor ?? Color.White) : new Pen(ColorFormat.LineColor.Value);
                            pen.Width = (float)FillFormat.LineWeight.Value;
                            g.DrawPath(pen, graphcisPath);
                            pen.Dispose();
                        }

                    }
                }

                // Restores the transform set by RotateGraphics.
                g.Restore(state);
            }
        }

        public override void ApplyChanged()
        {
            // Without a virtual clone there is nothing to apply, and the base ApplyChanged is
            // skipped as well.
            if (VirtualClone == null) return;

            RectangleF bounds = DrawHelper.GetNormalizedRectangle(this.Bounds);

            base.ApplyChanged();

        }
    }
}
