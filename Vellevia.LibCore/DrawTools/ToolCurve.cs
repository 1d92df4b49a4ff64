/*
 * Builds a freehand curve from a left-button drag. Mouse down starts a DrawCurve with two nearly
 * equal points and adds it to the draw area. Each move appends the pointer position once it has
 * travelled far enough in screen pixels. Mouse up copies the points into OriginalPoints, records
 * an add command for undo and switches back to the pointer tool. The drawCurve field carries the
 * curve between the three handlers, so OnMouseDown has to run before the others act on it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Commands;
namespace Vellevia.LibCore.DrawTools
{
    /// <summary>
    ///
    /// </summary>
    public class ToolCurve : ToolObject
    {
        /// <summary>
        /// Raw screen coordinates, not back-tracked ones, of the last appended point; OnMouseMove
        /// measures spacing against these.
        /// </summary>
        private int lastX;
        private int lastY;
        /// <summary>
        /// Compared with a squared distance, so a move of (3,2) gives 13 and is skipped, while
        /// (3,3) gives 18 and adds a point.
        /// </summary>
        private int minDistance = 15;
        private DrawCurve drawCurve;

        #region Constructor:ToolCurve(DrawArea drawArea)
        /// <summary>
        ///
        /// </summary>
        /// <param name="drawArea"></param>
        public ToolCurve(DrawArea drawArea)
            : base(drawArea)
        {
        }
        #endregion

        #region Method:OnMouseDown(MouseEventArgs e)
        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            Point point = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            List<PointF> points = new List<PointF>();
            points.Add(point);
            // The second point is offset by 0.01, so the curve starts with two distinct points
            // before any move arrives.
            points.Add(new PointF(point.X + 0.01f, point.Y + 0.01f));

            drawCurve = new DrawCurve(points);
            drawCurve.ColorFormat = _drawArea.DefaultColorFormat.Clone();
            drawCurve.FillFormat = _drawArea.DefaultFillFormat.Clone();
            drawCurve.InDrawing = true;
            _drawArea.AddNewObject(drawCurve, false, false);

            // Mouse-space values are stored because the spacing test in OnMouseMove uses e.X and
            // e.Y, not the back-tracked point.
            lastX = e.X;
            lastY = e.Y;
        }
        #endregion

        #region Method:OnMouseMove(MouseEventArgs e)
        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            _drawArea.Cursor = this.Cursor;
            if (e.Button != MouseButtons.Left)
                return;
            if (null == drawCurve)
                return;

            Point point = _drawArea.BackTrackMouse(new Point(e.X, e.Y));

            // Squared Euclidean distance with no square root, which keeps the test in integer
            // arithmetic.
            int d = (e.X - lastX) * (e.X - lastX) + (e.Y - lastY) * (e.Y - lastY);
            if (d >= minDistance)
            {
                drawCurve.AddPoint(point);
                drawCurve.Invalidate();
                lastX = e.X;
                lastY = e.Y;
            }

            // Runs on every left-button move, even when the point was too close to be added.
            _drawArea.Refresh();
        }
        #endregion

        #region Method:OnMouseUp(MouseEventArgs e)
        /// <summary>
        ///
        /// </summary>
        /// <param name="e"></param>
        public override void OnMouseUp(MouseEventArgs e)
        {
            // Only a curve with a non-null point list is finished; otherwise the tool stays
            // active.
            if (drawCurve.Points != null)
            {
                drawCurve.OriginalPoints = DrawHelper.ClonePoints(drawCurve.Points);
                drawCurve.InDrawing = false;

                _drawArea.AddCommandToHistory(new CommandAdd(drawCurve));
                base.OnMouseUp(e);

                _drawArea.ActiveTool = _drawArea.ToolPointer;
            }
            else
            { }
        }
        #endregion

    }
}
