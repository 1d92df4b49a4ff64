/*
 * Guide-line tool: a press adds a DrawGuideLine starting at the mapped point, each left-button
 * move drags one of its handles after the cursor, and release records the line in the area's
 * command history and switches back to the pointer tool. The drawLine field carries the same line
 * from press through move to release, so move and release depend on a preceding press.
 */
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolGuideLine : ToolObject
    {
        /// <summary>
        /// 当前绘制的直线对象
        /// </summary>
        private DrawGuideLine drawLine;

        /// <summary>
        /// 直线构造
        /// </summary>
        public ToolGuideLine(DrawArea drawArea)
            : base(drawArea)
        { }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e">鼠标参数</param>
        public override void OnMouseDown(MouseEventArgs e)
        {
            System.Drawing.Point p = _drawArea.BackTrackMouse(new System.Drawing.Point(e.X, e.Y));
            // The second point starts one unit right of and below the first; handle 2 is the one
            // OnMouseMove drags.
            drawLine = new DrawGuideLine(p.X, p.Y, p.X + 1, p.Y + 1);
            drawLine.InDrawing = true;
            drawLine.ColorFormat = _drawArea.DefaultColorFormat.Clone();
            drawLine.FillFormat = _drawArea.DefaultFillFormat.Clone();
            _drawArea.AddNewObject(drawLine, false, true);
        }


        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e">鼠标参数</param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            _drawArea.Cursor = Cursor;

            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point p = _drawArea.BackTrackMouse(new System.Drawing.Point(e.X, e.Y));
                int t = _drawArea.TheLayers.ActiveLayerIndex;
                drawLine.MoveHandleTo(p, 2, false);
                // Refresh redraws immediately instead of waiting like Invalidate, so each move
                // shows the new line position.
                _drawArea.Refresh();
            }
        }

        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="e">鼠标参数</param>
        public override void OnMouseUp(MouseEventArgs e)
        {
            drawLine.InDrawing = false;
            _drawArea.AddCommandToHistory(new Commands.CommandAdd(drawLine));
            base.OnMouseUp(e);
            _drawArea.ActiveTool = _drawArea.ToolPointer;
        }
    }
}
