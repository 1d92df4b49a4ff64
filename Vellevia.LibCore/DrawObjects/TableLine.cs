/*
 * Holds a table line between two points and gives a thin rectangle around it for hit-testing. The
 * class opts all public members into JSON, so the read-only HandleRect and IsHorizontal are
 * written out but skipped when read back. Clone copies the line by a JSON round trip.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 表格线条
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class TableLine
    {
        private PointF _startPoint;
        private PointF _endPoint;

        /// <summary>
        /// Clone's deserialization builds the copy through this constructor, then sets both points.
        /// </summary>
        public TableLine() { }

        public TableLine(PointF startPoint, PointF endPoint) 
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        /// <summary>
        /// 线条起点
        /// </summary>
        public PointF StartPoint
        {
            get { return _startPoint; }
            set { _startPoint = value; }
        }

        /// <summary>
        /// 线条终点
        /// </summary>
        public PointF EndPoint
        {
            get { return _endPoint; }
            set { _endPoint = value; }
        }

        public RectangleF HandleRect
        {
            get 
            {
                var rect = new RectangleF();
                // 横线使用更宽的水平矩形
                if (StartPoint.Y == EndPoint.Y)
                {
                    // Horizontal case: a band 4 units tall centred on the line, e.g. (10,50) to
                    // (110,50) gives the rectangle (10,48,100,4).
                    var location = new PointF(StartPoint.X, StartPoint.Y - 2);
                    rect = new RectangleF(location, new SizeF(Math.Abs(EndPoint.X - StartPoint.X), 4));
                }
                // 竖线使用更高的垂直矩形
                else
                {
                    // Any line whose Y values differ lands here, diagonals included; e.g. (30,0)
                    // to (30,80) gives (28,0,4,80).
                    var location = new PointF(StartPoint.X - 2, StartPoint.Y);
                    rect = new RectangleF(location, new SizeF(4, Math.Abs(EndPoint.Y - StartPoint.Y)));
                }

                return rect;
            }
        }

        /// <summary>
        /// 是否线条为横向
        /// </summary>
        public bool IsHorizontal
        {
            // Uses exact float equality, so a Y difference of even 0.001 makes the line count as
            // not horizontal.
            get { return StartPoint.Y == EndPoint.Y; }
        }

        /// <summary>
        /// Serializes this line and reads it back to get an independent copy.
        /// </summary>
        internal TableLine Clone()
        {
            try
            {
                var json = JsonConvert.SerializeObject(this);
                var copy = JsonConvert.DeserializeObject<TableLine>(json);
                return copy;
            }
            catch (Exception) { }
            
            // If serializing or reading back throws, the caller gets a line with both points at
            // the origin instead of an exception.
            return new TableLine();
        }
    }
}
