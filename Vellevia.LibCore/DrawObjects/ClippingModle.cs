/*
 * Describes a clipping region as a shape tag, a GDI+ path's points and type bytes, and that path's
 * bounding rectangle, and converts it to and from JSON with Json.NET. GetClippingModle picks one
 * builder per shape. The rectangle and ellipse builders add a primitive to a new GraphicsPath. The
 * other builders load a fixed outline from embedded JSON and map its bounds onto the requested
 * rectangle with a translate, scale, translate matrix. Every builder clamps the request to a
 * non-negative origin and a minimum size of 10, and uses a 100 by 100 box when the request is
 * empty.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 裁剪模型
    /// </summary>
    public class ClippingModle
    {
        /// <summary>
        /// 裁剪形状
        /// </summary>
        public ClippingShape Shape { get; set; } = ClippingShape.Rectagnle;

        /// <summary>
        /// 路径数据
        /// </summary>
        public PathData PathData { get; set; } = null;

        /// <summary>
        /// 裁剪范围
        /// </summary>
        public RectangleF Rectangle { get; set; } = new RectangleF(0, 0, 100, 100);

        /// <summary>
        /// Json.NET creates instances through this public parameterless constructor and then sets
        /// the properties, so the string constructor below is not re-entered while deserializing.
        /// </summary>
        public ClippingModle() { }

        /// <summary>
        /// jSON反序列化
        /// </summary>
        /// <param name="json"></param>
        public ClippingModle(string json)
        {
            // If the text is not valid JSON, the exception is swallowed. If it deserializes to
            // null (for example the literal null), reading model.Shape throws and is also
            // swallowed. In both cases the instance keeps its defaults: Rectagnle, null PathData
            // and a 0,0,100,100 rectangle.
            try
            {
                // A constructor cannot replace this, so the text is deserialized into a separate
                // instance and its three properties are copied over one by one.
                var model = JsonConvert.DeserializeObject<ClippingModle>(json);
                Shape = model.Shape;
                PathData = model.PathData;
                Rectangle = model.Rectangle;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取裁剪ClippingModle
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetClippingModle(ClippingShape shape, RectangleF rect)
        {
            // Each enum value has its own builder. Only the Rectagnle and Ellipse builders run
            // without a try block; the others turn any failure into a default model.
            switch (shape)
            {
                case ClippingShape.Rectagnle:
                    return GetRectagnleShape(rect);
                case ClippingShape.Ellipse:
                    return GetEllipseShape(rect);
                case ClippingShape.Sawtooth:
                    return GetSawtoothShape(rect);
                case ClippingShape.FanShaped:
                    return GetFanShapedShape(rect);
                case ClippingShape.Banner:
                    return GetBannerdShape(rect);
                case ClippingShape.ExplosiveShape:
                    return GetdExplosiveShape(rect);
                case ClippingShape.StarShape:
                    return GetdStarShape(rect);
                case ClippingShape.HeartShape:
                    return GetdHeartShape(rect);
                // An unrecognised enum value falls through to a default model whose PathData is
                // null, so callers that draw from PathData must handle null.
                default:
                    return new ClippingModle();
            }
        }

        #region Rectagnle Geometric shape

        /// <summary>
        /// 矩形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetRectagnleShape(RectangleF rect)
        {
            var model = new ClippingModle();
            model.Shape = ClippingShape.Rectagnle;
            var path = new GraphicsPath();
            // RectangleF.IsEmpty is true when the width or height is zero or negative. The
            // requested origin is then ignored too, so (50, 50, 0, 20) produces a path at
            // 0,0,100,100.
            if (rect.IsEmpty)
            {
                path.AddRectangle(new RectangleF(0, 0, 100, 100));
            }
            else
            {
                // Only lower limits are applied: the origin is held at zero or above and each side
                // at 10 or above. For example, (-5, 3, 4, 50) becomes (0, 3, 10, 50). There is no
                // upper limit.
                path.AddRectangle(new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height)));

            }
            // Stores the path's point array and type bytes. Json.NET writes the byte array in
            // Types as a base64 string when the model is serialized.
            model.PathData = path.PathData;
            // For a plain rectangle, the bounds equal the clamped rectangle, so Rectangle reflects
            // the clamping and not the raw input.
            model.Rectangle = path.GetBounds();
            return model;
        }

        /// <summary>
        /// 椭圆
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetEllipseShape(RectangleF rect)
        {
            var model = new ClippingModle();
            model.Shape = ClippingShape.Ellipse;
            var path = new GraphicsPath();
            // Uses the same empty rule as the rectangle builder, so a zero-width request gives a
            // 100 by 100 ellipse at the origin.
            if (rect.IsEmpty)
            {
                path.AddEllipse(new RectangleF(0, 0, 100, 100));
            }
            else
            {
                // The ellipse is inscribed in the clamped rectangle. A request of (10, 10, 5, 80)
                // gives an ellipse 10 wide and 80 tall.
                path.AddEllipse(new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height)));

            }
            model.PathData = path.PathData;
            // The ellipse's bounds are its enclosing rectangle, so Rectangle again matches the
            // clamped input.
            model.Rectangle = path.GetBounds();

            return model;
        }

        #endregion

        #region Rectagnle Specific shape

        /// <summary>
        /// 锯齿形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetSawtoothShape(RectangleF rect)
        {
            // Any failure while parsing the embedded outline or building the path lands in the
            // empty catch. The method then returns a default model whose Shape is Rectagnle, not
            // Sawtooth, and whose PathData is null.
            try
            {
                var model = new ClippingModle();
                model.Shape = ClippingShape.Sawtooth;
                //json数据是原始尺寸数据
                var path_data = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":30.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":33.3125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":36.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":39.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":43.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":46.3125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":49.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":53.3125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":56.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":59.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":62.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":65.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":69.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":72.3125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":75.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":78.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":81.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":85.3125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":77.5},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":79.0},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":80.0},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":81.0},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":83.5},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":85.0},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":86.0},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":87.5},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":88.5},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":90.0},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":91.0},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":92.0},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":94.5},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":96.0},{\"IsEmpty\":false,\"X\":89.3125,\"Y\":97.0},{\"IsEmpty\":false,\"X\":91.8125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":88.8125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":85.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":82.3125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":78.8125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":75.8125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":72.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":69.3125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":65.8125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":59.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":56.3125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":53.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":49.8125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":46.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":43.3125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":40.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":36.8125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":33.8125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":30.3125,\"Y\":100.0},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":98.5},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":97.0},{\"IsEmpty\":false,\"X\":26.8125,\"Y\":96.0},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":94.5},{\"IsEmpty\":false,\"X\":26.8125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":92.5},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":91.0},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":90.0},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":88.5},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":87.5},{\"IsEmpty\":false,\"X\":26.8125,\"Y\":86.0},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":85.0},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":83.5},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":81.5},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":80.0},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":78.5},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":77.5},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":76.5}],\"Types\":\"AAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBoQ == \"}");
                var path = new GraphicsPath(path_data.Points, path_data.Types);
                // The outline's own bounding box is the source rectangle that the matrix maps onto
                // the target.
                var bounds = path.GetBounds();
                var matrix = new Matrix();
                // With MatrixOrder.Append, each later operation is applied after the earlier ones.
                // This translation runs first and moves the outline's top-left corner to the
                // origin, so the following scale does not also multiply the outline's original
                // offset.
                matrix.Translate(-bounds.X, -bounds.Y, MatrixOrder.Append);
                if (rect.IsEmpty)
                {
                    // With an empty request, the outline is stretched to exactly 100 by 100. No
                    // final translation follows, so the result sits at 0,0, matching the default
                    // Rectangle.
                    matrix.Scale(100 / bounds.Width, 100 / bounds.Height, MatrixOrder.Append);
                }
                else
                {
                    // The same clamping as the rectangle builder is reassigned to rect, so the
                    // scale and offset below use the clamped values.
                    rect = new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height));
                    // The scale factors are independent, so the outline's aspect ratio is not
                    // kept. Example: bounds (20, 60, 40, 20) with target (5, 5, 200, 100).
                    // Translating gives (0, 0, 40, 20); scaling by 5 and 5 gives (0, 0, 200, 100);
                    // translating gives (5, 5, 200, 100).
                    matrix.Scale(rect.Width / bounds.Width, rect.Height / bounds.Height, MatrixOrder.Append);

                    // This offset comes after the scale, so it is applied in target units and is
                    // not multiplied by the scale factors.
                    matrix.Translate(rect.X, rect.Y, MatrixOrder.Append);
                }
                // Applies the composed matrix to every point of the path in place. The path's
                // bounds afterwards are the mapped box.
                path.Transform(matrix);

                model.PathData = path.PathData;
                // Rectangle is read back from the transformed path rather than copied from rect,
                // so it reports the path's actual extent.
                model.Rectangle = path.GetBounds();

                return model;
            }
            catch (Exception)
            {
            }
            // Reached only through the catch block; a successful build returns inside the try
            // block.
            return new ClippingModle();
        }

        /// <summary>
        /// 扇形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetFanShapedShape(RectangleF rect)
        {
            // As in the sawtooth builder, a failure here returns a default model tagged Rectagnle
            // with null PathData.
            try
            {
                var model = new ClippingModle();
                model.Shape = ClippingShape.FanShaped;
                //json数据是原始尺寸数据
                var path_data = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":25.8125,\"Y\":77.0},{\"IsEmpty\":false,\"X\":26.1458321,\"Y\":76.0},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":75.3333359},{\"IsEmpty\":false,\"X\":29.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":30.3125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":30.3125,\"Y\":74.5},{\"IsEmpty\":false,\"X\":30.3125,\"Y\":73.1666641},{\"IsEmpty\":false,\"X\":31.479166,\"Y\":72.5},{\"IsEmpty\":false,\"X\":33.8125,\"Y\":72.5},{\"IsEmpty\":false,\"X\":59.3125,\"Y\":72.5},{\"IsEmpty\":false,\"X\":61.3125,\"Y\":72.8333359},{\"IsEmpty\":false,\"X\":62.4791641,\"Y\":73.3333359},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":74.0},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":63.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":65.8125,\"Y\":75.0},{\"IsEmpty\":false,\"X\":66.9791641,\"Y\":75.6666641},{\"IsEmpty\":false,\"X\":67.3125,\"Y\":77.0},{\"IsEmpty\":false,\"X\":67.3125,\"Y\":92.0},{\"IsEmpty\":false,\"X\":66.9791641,\"Y\":93.0},{\"IsEmpty\":false,\"X\":66.14583,\"Y\":93.5},{\"IsEmpty\":false,\"X\":64.8125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":64.4791641,\"Y\":93.5},{\"IsEmpty\":false,\"X\":63.8125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":94.1666641},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":94.6666641},{\"IsEmpty\":false,\"X\":62.8125,\"Y\":95.0},{\"IsEmpty\":false,\"X\":62.1458321,\"Y\":96.0},{\"IsEmpty\":false,\"X\":61.3125,\"Y\":96.33333},{\"IsEmpty\":false,\"X\":60.3125,\"Y\":96.0},{\"IsEmpty\":false,\"X\":32.8125,\"Y\":96.0},{\"IsEmpty\":false,\"X\":31.479166,\"Y\":96.33333},{\"IsEmpty\":false,\"X\":30.6458321,\"Y\":95.83333},{\"IsEmpty\":false,\"X\":30.3125,\"Y\":94.5},{\"IsEmpty\":false,\"X\":30.3125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":28.3125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":27.3125,\"Y\":93.5},{\"IsEmpty\":false,\"X\":26.479166,\"Y\":93.0},{\"IsEmpty\":false,\"X\":25.8125,\"Y\":92.0}],\"Types\":\"AAMDAwEBAwMDAQMDAwEBAwMDAQMDAwMDAwMDAwMDAwEDAwMBAQMDow==\"}");
                // The type bytes supplied with the points, not the points alone, decide how
                // consecutive points are joined into the outline.
                var path = new GraphicsPath(path_data.Points, path_data.Types);
                var bounds = path.GetBounds();
                var matrix = new Matrix();
                // The outline is first moved so its bounding box starts at the origin; the scale
                // and the final offset both depend on this step coming first.
                matrix.Translate(-bounds.X, -bounds.Y, MatrixOrder.Append);
                if (rect.IsEmpty)
                {
                    // An empty request produces a 100 by 100 outline at the origin.
                    matrix.Scale(100 / bounds.Width, 100 / bounds.Height, MatrixOrder.Append);
                }
                else
                {

                    rect = new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height));
                    // The width and height are scaled separately. A target of 10 by 40 gives a
                    // tall, narrow outline whatever the source proportions.
                    matrix.Scale(rect.Width / bounds.Width, rect.Height / bounds.Height, MatrixOrder.Append);

                    // The final offset puts the scaled outline's top-left corner at the clamped
                    // origin.
                    matrix.Translate(rect.X, rect.Y, MatrixOrder.Append);
                }
                path.Transform(matrix);

                model.PathData = path.PathData;
                // The bounds recorded here describe the transformed outline, so Rectangle and
                // PathData stay consistent with each other.
                model.Rectangle = path.GetBounds();

                return model;
            }
            catch (Exception)
            {
            }
            return new ClippingModle();
        }

        /// <summary>
        /// 横幅
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetBannerdShape(RectangleF rect)
        {
            // A failure while parsing or transforming yields a default model, not an exception,
            // and the Banner tag is lost.
            try
            {
                var model = new ClippingModle();
                model.Shape = ClippingShape.Banner;
                //json数据是原始尺寸数据
                var path_data = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":25.3125,\"Y\":86.5},{\"IsEmpty\":false,\"X\":29.3124981,\"Y\":84.1666641},{\"IsEmpty\":false,\"X\":34.3125,\"Y\":83.3333359},{\"IsEmpty\":false,\"X\":40.3125,\"Y\":84.0},{\"IsEmpty\":false,\"X\":41.3125,\"Y\":84.0},{\"IsEmpty\":false,\"X\":43.3125,\"Y\":84.5},{\"IsEmpty\":false,\"X\":46.3125,\"Y\":85.5},{\"IsEmpty\":false,\"X\":49.3125,\"Y\":86.5},{\"IsEmpty\":false,\"X\":51.8125,\"Y\":87.0},{\"IsEmpty\":false,\"X\":57.4791641,\"Y\":87.6666641},{\"IsEmpty\":false,\"X\":62.6458321,\"Y\":87.1666641},{\"IsEmpty\":false,\"X\":67.3125,\"Y\":85.5},{\"IsEmpty\":false,\"X\":67.3125,\"Y\":65.0},{\"IsEmpty\":false,\"X\":61.6458321,\"Y\":66.6666641},{\"IsEmpty\":false,\"X\":56.4791641,\"Y\":67.1666641},{\"IsEmpty\":false,\"X\":51.8125,\"Y\":66.5},{\"IsEmpty\":false,\"X\":49.3125,\"Y\":66.0},{\"IsEmpty\":false,\"X\":45.8125,\"Y\":65.0},{\"IsEmpty\":false,\"X\":42.8125,\"Y\":64.0},{\"IsEmpty\":false,\"X\":40.8125,\"Y\":63.5},{\"IsEmpty\":false,\"X\":39.8125,\"Y\":63.5},{\"IsEmpty\":false,\"X\":34.4791641,\"Y\":62.8333359},{\"IsEmpty\":false,\"X\":29.6458321,\"Y\":63.6666679},{\"IsEmpty\":false,\"X\":25.3125,\"Y\":66.0}],\"Types\":\"AAMDAwMDAwEBAwMDAQMDAwEBAwMDAwOj\"}");
                // Builds the path from the embedded point and type arrays before any scaling, so
                // bounds below are in the original coordinates.
                var path = new GraphicsPath(path_data.Points, path_data.Types);
                var bounds = path.GetBounds();
                var matrix = new Matrix();
                matrix.Translate(-bounds.X, -bounds.Y, MatrixOrder.Append);
                if (rect.IsEmpty)
                {
                    // Maps the outline's bounds onto a 100 by 100 box anchored at 0,0.
                    matrix.Scale(100 / bounds.Width, 100 / bounds.Height, MatrixOrder.Append);
                }
                else
                {
                    rect = new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height));
                    // Stretches the source bounds to the clamped size. The clamp keeps each factor
                    // based on a side of at least 10.
                    matrix.Scale(rect.Width / bounds.Width, rect.Height / bounds.Height, MatrixOrder.Append);
                    matrix.Translate(rect.X, rect.Y, MatrixOrder.Append);
                }
                path.Transform(matrix);

                model.PathData = path.PathData;
                // Rectangle holds the post-transform bounds, which are what a caller should use to
                // position the clip.
                model.Rectangle = path.GetBounds();

                return model;
            }
            catch (Exception)
            {
            }
            return new ClippingModle();
        }

        /// <summary>
        /// 爆炸形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetdExplosiveShape(RectangleF rect)
        {
            // Failures are swallowed and a default model is returned in place of the explosive
            // outline.
            try
            {
                var model = new ClippingModle();
                model.Shape = ClippingShape.ExplosiveShape;
                //json数据是原始尺寸数据
                var path_data = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":32.8125,\"Y\":69.5},{\"IsEmpty\":false,\"X\":31.3125,\"Y\":65.0},{\"IsEmpty\":false,\"X\":38.8125,\"Y\":66.0},{\"IsEmpty\":false,\"X\":40.8125,\"Y\":62.0},{\"IsEmpty\":false,\"X\":46.3125,\"Y\":65.0},{\"IsEmpty\":false,\"X\":51.8125,\"Y\":62.0},{\"IsEmpty\":false,\"X\":53.8125,\"Y\":66.0},{\"IsEmpty\":false,\"X\":61.3125,\"Y\":65.0},{\"IsEmpty\":false,\"X\":59.3125,\"Y\":69.0},{\"IsEmpty\":false,\"X\":66.8125,\"Y\":70.5},{\"IsEmpty\":false,\"X\":61.3125,\"Y\":73.5},{\"IsEmpty\":false,\"X\":66.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":59.3125,\"Y\":78.0},{\"IsEmpty\":false,\"X\":61.3125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":53.8125,\"Y\":81.5},{\"IsEmpty\":false,\"X\":51.3125,\"Y\":85.5},{\"IsEmpty\":false,\"X\":46.3125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":40.8125,\"Y\":85.5},{\"IsEmpty\":false,\"X\":38.8125,\"Y\":81.5},{\"IsEmpty\":false,\"X\":30.8125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":32.8125,\"Y\":78.0},{\"IsEmpty\":false,\"X\":25.3125,\"Y\":77.0},{\"IsEmpty\":false,\"X\":30.8125,\"Y\":73.5},{\"IsEmpty\":false,\"X\":25.3125,\"Y\":70.5}],\"Types\":\"AAEBAQEBAQEBAQEBAQEBAQEBAQEBAQGh\"}");
                // The outline uses only the embedded coordinates; the requested rect does not
                // affect it until the matrix is applied.
                var path = new GraphicsPath(path_data.Points, path_data.Types);
                var bounds = path.GetBounds();
                var matrix = new Matrix();
                matrix.Translate(-bounds.X, -bounds.Y, MatrixOrder.Append);
                if (rect.IsEmpty)
                {
                    // The outline is normalised to 100 by 100 at the origin when no usable size is
                    // requested.
                    matrix.Scale(100 / bounds.Width, 100 / bounds.Height, MatrixOrder.Append);
                }
                else
                {
                    rect = new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height));
                    matrix.Scale(rect.Width / bounds.Width, rect.Height / bounds.Height, MatrixOrder.Append);
                    // The offset is applied last, so a clamped origin of (0, 0) leaves the scaled
                    // outline at the origin.
                    matrix.Translate(rect.X, rect.Y, MatrixOrder.Append);
                }
                path.Transform(matrix);

                model.PathData = path.PathData;
                // Bounds are recomputed after the transform and stored alongside the transformed
                // points.
                model.Rectangle = path.GetBounds();

                return model;
            }
            catch (Exception)
            {
            }
            return new ClippingModle();
        }

        #endregion

        #region  Specific shape

        /// <summary>
        /// 星形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetdStarShape(RectangleF rect)
        {
            // Any exception yields a default model tagged Rectagnle with null PathData.
            try
            {
                var model = new ClippingModle();
                model.Shape = ClippingShape.StarShape;
                //json数据是原始尺寸数据
                var path_data = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":39.8125,\"Y\":71.0},{\"IsEmpty\":false,\"X\":47.8125,\"Y\":64.5},{\"IsEmpty\":false,\"X\":55.8125,\"Y\":71.0},{\"IsEmpty\":false,\"X\":68.8125,\"Y\":73.5},{\"IsEmpty\":false,\"X\":60.8125,\"Y\":80.0},{\"IsEmpty\":false,\"X\":60.3125,\"Y\":88.0},{\"IsEmpty\":false,\"X\":48.3125,\"Y\":86.0},{\"IsEmpty\":false,\"X\":34.8125,\"Y\":88.0},{\"IsEmpty\":false,\"X\":34.8125,\"Y\":80.0},{\"IsEmpty\":false,\"X\":26.8125,\"Y\":73.5}],\"Types\":\"AAEBAQEBAQEBoQ==\"}");
                // This outline has fewer points than the others, but it goes through the same
                // bounds-to-target mapping.
                var path = new GraphicsPath(path_data.Points, path_data.Types);
                var bounds = path.GetBounds();
                var matrix = new Matrix();
                matrix.Translate(-bounds.X, -bounds.Y, MatrixOrder.Append);
                if (rect.IsEmpty)
                {
                    // Normalises the outline to 100 by 100 at the origin.
                    matrix.Scale(100 / bounds.Width, 100 / bounds.Height, MatrixOrder.Append);
                }
                else
                {
                    rect = new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height));
                    // Scaling is non-uniform, so a wide target flattens the outline horizontally
                    // rather than keeping its proportions.
                    matrix.Scale(rect.Width / bounds.Width, rect.Height / bounds.Height, MatrixOrder.Append);
                    matrix.Translate(rect.X, rect.Y, MatrixOrder.Append);
                }
                path.Transform(matrix);

                model.PathData = path.PathData;
                // Rectangle is taken from the transformed outline.
                model.Rectangle = path.GetBounds();

                return model;
            }
            catch (Exception)
            {
            }
            return new ClippingModle();
        }

        /// <summary>
        /// 心形
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static ClippingModle GetdHeartShape(RectangleF rect)
        {
            // Parse or transform failures are swallowed and produce a default model.
            try
            {
                var model = new ClippingModle();
                model.Shape = ClippingShape.HeartShape;
                //json数据是原始尺寸数据
                var path_data = JsonConvert.DeserializeObject<PathData>("{\"Points\":[{\"IsEmpty\":false,\"X\":48.8125,\"Y\":74.0},{\"IsEmpty\":false,\"X\":47.1458321,\"Y\":70.3333359},{\"IsEmpty\":false,\"X\":43.9791641,\"Y\":68.5},{\"IsEmpty\":false,\"X\":39.3125,\"Y\":68.5},{\"IsEmpty\":false,\"X\":38.3125,\"Y\":68.5},{\"IsEmpty\":false,\"X\":37.3124962,\"Y\":68.6666641},{\"IsEmpty\":false,\"X\":36.3125,\"Y\":69.0},{\"IsEmpty\":false,\"X\":34.9791641,\"Y\":69.3333359},{\"IsEmpty\":false,\"X\":33.8125,\"Y\":69.6666641},{\"IsEmpty\":false,\"X\":32.8125,\"Y\":70.0},{\"IsEmpty\":false,\"X\":29.8125,\"Y\":71.3333359},{\"IsEmpty\":false,\"X\":28.3125,\"Y\":73.3333359},{\"IsEmpty\":false,\"X\":28.3125,\"Y\":76.0},{\"IsEmpty\":false,\"X\":28.3125,\"Y\":78.33333},{\"IsEmpty\":false,\"X\":29.479166,\"Y\":80.5},{\"IsEmpty\":false,\"X\":31.8125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":35.3125,\"Y\":85.0},{\"IsEmpty\":false,\"X\":36.3125,\"Y\":85.6666641},{\"IsEmpty\":false,\"X\":37.3125,\"Y\":86.1666641},{\"IsEmpty\":false,\"X\":38.3125,\"Y\":86.5},{\"IsEmpty\":false,\"X\":40.6458321,\"Y\":87.83333},{\"IsEmpty\":false,\"X\":44.1458321,\"Y\":89.83333},{\"IsEmpty\":false,\"X\":48.8125,\"Y\":92.5},{\"IsEmpty\":false,\"X\":55.1458321,\"Y\":89.1666641},{\"IsEmpty\":false,\"X\":59.3125,\"Y\":87.0},{\"IsEmpty\":false,\"X\":61.3125,\"Y\":86.0},{\"IsEmpty\":false,\"X\":63.8125,\"Y\":84.5},{\"IsEmpty\":false,\"X\":66.8125,\"Y\":82.5},{\"IsEmpty\":false,\"X\":68.8125,\"Y\":80.5},{\"IsEmpty\":false,\"X\":69.8125,\"Y\":78.5},{\"IsEmpty\":false,\"X\":69.8125,\"Y\":76.5},{\"IsEmpty\":false,\"X\":70.14583,\"Y\":71.5},{\"IsEmpty\":false,\"X\":66.8125,\"Y\":68.8333359},{\"IsEmpty\":false,\"X\":59.8125,\"Y\":68.5},{\"IsEmpty\":false,\"X\":54.4791641,\"Y\":68.5},{\"IsEmpty\":false,\"X\":50.8125,\"Y\":70.3333359},{\"IsEmpty\":false,\"X\":48.8125,\"Y\":74.0}],\"Types\":\"AAMDAwMDAwMDAwMDAwMDAwEDAwMDAwMDAwMBAQMDAwMDAwMDow==\"}");
                // The path is built from the embedded points and type bytes exactly as stored,
                // before scaling.
                var path = new GraphicsPath(path_data.Points, path_data.Types);
                var bounds = path.GetBounds();
                var matrix = new Matrix();
                matrix.Translate(-bounds.X, -bounds.Y, MatrixOrder.Append);
                if (rect.IsEmpty)
                {
                    // An empty request gives a 100 by 100 outline at the origin.
                    matrix.Scale(100 / bounds.Width, 100 / bounds.Height, MatrixOrder.Append);
                }
                else
                {
                    rect = new RectangleF(Math.Max(0, rect.X), Math.Max(0, rect.Y), Math.Max(10, rect.Width), Math.Max(10, rect.Height));
                    // Independent x and y factors stretch the outline to the clamped target size.
                    matrix.Scale(rect.Width / bounds.Width, rect.Height / bounds.Height, MatrixOrder.Append);
                    matrix.Translate(rect.X, rect.Y, MatrixOrder.Append);
                }
                path.Transform(matrix);

                model.PathData = path.PathData;
                // Rectangle is taken from the final path, as in the other builders.
                model.Rectangle = path.GetBounds();

                return model;
            }
            catch (Exception)
            {
            }
            return new ClippingModle();
        }

        #endregion

        /// <summary>
        /// 获取JSON
        /// </summary>
        /// <returns></returns>
        public string GetJson()
        {
            try
            {
                // Serializes Shape, PathData and Rectangle; PathData's Types bytes appear as a
                // base64 string.
                return JsonConvert.SerializeObject(this);
            }
            catch (Exception)
            {
            }
            // A serialization failure returns an empty string instead of throwing.
            return string.Empty;
        }

        /// <summary>
        /// JSON转ClippingModle
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static ClippingModle ToClippingModle(string json)
        {
            try
            {
                // Returns Json.NET's result directly, unlike the string constructor, which copies
                // values into a new instance.
                return JsonConvert.DeserializeObject<ClippingModle>(json);
            }
            catch (Exception)
            {

            }
            // Malformed text yields a default model, the same value GetClippingModle returns for
            // an unknown shape.
            return new ClippingModle();
        }
    }

}
