/*
 * A clipping-frame object whose outline is a vector path stored as PathData and turned into a
 * GraphicsPath lazily. GetGraphicsPath returns a fresh copy of that path stretched to the current
 * Bounds, rotated by RotationAngle and moved to the bounds' top-left corner; Draw paints the base
 * rectangle and then, outside preview, outlines this fitted path in violet. Clone copies all other
 * state through JSON and then gives the copy the same PathData reference.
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
    /// <summary>
    /// 剪切框
    /// </summary>
    public class DrawShearBox : DrawRectangle
    {
        private PathData _PathData;
        /// <summary>
        /// graphic 数据
        /// </summary>
        public PathData PathData
        {
            // Reading returns the stored PathData object itself; callers that change its arrays
            // also change what every clone sharing it draws.
            get { return this._PathData; }
            set
            {
                // Clearing the cached path makes the next GraphicsPath read rebuild it from the
                // new data.
                this._PathData = value;
                this._graphicsPath = null;
            }
        }

        /// <summary>
        /// 标识标题
        /// </summary>
        public override string Title
        {
            get
            {
                return "剪切框";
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
                if (this._graphicsPath == null)
                {
                    // With no data or no points the cached path stays null, and GetGraphicsPath
                    // and DrawPath then draw nothing.
                    if (this.PathData != null && this.PathData.Points != null && this.PathData.Points.Length > 0)
                    {
                        // 注意 PathData  中也有 Point 类型，
                        this._graphicsPath = new GraphicsPath(this.PathData.Points, this.PathData.Types);
                    }
                }
                return this._graphicsPath;
            }

        }

        public DrawShearBox() { }
        /// <summary>
        /// The path's bounds are rounded to integers and become the object's bounds, so the outline
        /// starts at its native size and position.
        /// </summary>
        public DrawShearBox(GraphicsPath gp)
        {
            this._PathData = gp.PathData;
            this.Bounds = Rectangle.Round(gp.GetBounds());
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

                if (type == typeof(DrawShearBox))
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

        public override void Draw(Graphics g)
        {
            // 画虚拟形状
            if (IsVirtual)
            {
                // The virtual shape replaces the whole normal drawing, including the base
                // rectangle and the path.
                this.DrawVirtualShape(g);
                return;
            }
            // Draw rectangle + shadow etc.
            base.Draw(g);

            // Saving and restoring around DrawPath keeps any Graphics changes made while drawing
            // the path from leaking out.
            var state = g.Save();

            DrawPath(g);

            g.Restore(state);
        }

        private void DrawPath(Graphics g)
        {
            var gp = this.GetGraphicsPath();
            if (gp == null) return;
            // In preview mode only the base rectangle is visible; the transparent fill paints
            // nothing but lets the path's interior be used as a hit area.
            if (!this.PreviewFlag)
            {
                // 只画剪切框轮廓
                g.DrawPath(Pens.Violet, gp);

                // setup some convinience hit-areas for mover.
                g.FillPath(Brushes.Transparent, gp);
            }
        }
        /// <summary>
        /// 给裁剪路径的渲染参考
        /// </summary>
        /// <returns></returns>
        public override GraphicsPath GetGraphicsPath()
        {
            if (this.GraphicsPath == null)
                return null;

            // 源路径
            var gp = (GraphicsPath)this.GraphicsPath.Clone();
            // Bounds of the untransformed path, the reference size for the scale factors below.
            var sourceBound = gp.GetBounds();


            // 缩放比例
            float scaleWidth = 1.0f;
            float scaleHeight = 1.0f;
            // Each axis gets its own factor, with the target size truncated to an integer first.
            // Example: Bounds 200x100 and a 50x50 path give scaleWidth 4 and scaleHeight 2; at 90
            // or 270 degrees the pair swaps to 2 and 4, so after rotation the path again spans
            // 200x100.
            scaleWidth = (int)Bounds.Width / sourceBound.Width;
            scaleHeight = (int)Bounds.Height / sourceBound.Height;
            if (this.RotationAngle == RotationAngle.Angle_90 || this.RotationAngle == RotationAngle.Angle_270)
            { //  90度
                scaleWidth = (int)Bounds.Height / sourceBound.Width;
                scaleHeight = (int)Bounds.Width / sourceBound.Height;
            }
            var scale = Math.Min(scaleWidth, scaleHeight);

            // 矩阵，先缩放、 再旋转、 再整体平移，
            using (Matrix matrix2 = new Matrix())
            {
                // 1 进行缩放
                matrix2.Scale(scaleWidth, scaleHeight);
                gp.Transform(matrix2);
                // 2 进行旋转
                matrix2.Reset();
                // The enum value is cast to int and used as degrees, rotating about the origin.
                matrix2.Rotate((int)this.RotationAngle);
                gp.Transform(matrix2);
                // Rotation about the origin can move the path to negative coordinates, so its
                // bounds are measured again before the move.
                sourceBound = gp.GetBounds();

                // 3 进行移动
                matrix2.Reset();
                // 需要把 源对象 的外框 移动到 右 目标 矩形的 内部 左上角
                matrix2.Translate(this.Bounds.X - sourceBound.X,
                    this.Bounds.Y - sourceBound.Y,
                    MatrixOrder.Append);
                // The translation puts the rotated path's top-left on the Bounds top-left, e.g.
                // rotated bounds at (-100, 0) and Bounds at (30, 40) give a shift of (130, 40).
                gp.Transform(matrix2);
            }
            return gp;
        }

        /// <summary>
        /// 比较
        /// </summary>
        /// <param name="pathDataA"></param>
        /// <param name="pathDataB"></param>
        /// <returns></returns>
        private bool Equals(PathData pathDataA, PathData pathDataB)
        {

            // Exact comparison: point counts, type counts, every coordinate with float equality,
            // then every type byte; both arguments and their arrays must be non-null.
            if (pathDataA.Points.Length != pathDataB.Points.Length)
                return false;

            if (pathDataA.Types.Length != pathDataB.Types.Length)
                return false;

            for (int i = 0; i < pathDataA.Points.Length; i++)
            {
                if ((
                (pathDataA.Points[i].X != pathDataB.Points[i].X)
                ||
                (pathDataA.Points[i].Y != pathDataB.Points[i].Y)
                ))
                    return false;
            }
            for (int i = 0; i < pathDataA.Types.Length; i++)
            {
                if (pathDataA.Types[i] != pathDataB.Types[i])
                    return false;
            }

            return true;
        }
        protected override void DrawFillContent(Graphics g)
        {
        }

        /// <summary>
        /// JSON round trip without PathData, then the same PathData reference is put back;
        /// _graphicsPath is private, so the copy rebuilds its own path on first use. Exceptions
        /// yield an empty shear box.
        /// </summary>
        public override DrawObject Clone()
        {
            try
            {
            var keepFast = _PathData;
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this, _undoCloneJsonSettings);
            var c = Newtonsoft.Json.JsonConvert.DeserializeObject<DrawShearBox>(json, _undoCloneJsonSettings);

            
            if (c != null) { c._PathData = keepFast; return c; }
            return new DrawShearBox { _PathData = keepFast };
            }
            catch (Exception)
            { }
            return new DrawShearBox();
        }

        /// <summary>
        /// Adds nothing to the base behaviour; the fitted path follows the new bounds because
        /// GetGraphicsPath recomputes it on each call.
        /// </summary>
        public override void ApplyChanged()
        {
            base.ApplyChanged();
        }
    }
}
