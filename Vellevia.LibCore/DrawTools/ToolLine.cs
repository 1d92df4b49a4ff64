/*
 * Draws a straight line with a left-button drag. Mouse down creates a short DrawLine at the
 * back-tracked point and adds it to the draw area. Each left-button move drags handle 2 to the
 * pointer. Mouse up ends drawing, records an add command for undo and hands control back to the
 * pointer tool. The drawLine field carries the line between the handlers.
 */
using System.Windows.Forms;
using System.Drawing;
using Vellevia.LibCore.Commands;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
	/// <summary>
	/// Summary description for ToolLine.
	/// </summary>
	public class ToolLine : ToolObject
	{
        private DrawLine drawLine;
		 
        #region Constructor:ToolLine(DrawArea drawArea)
        /// <summary>
		/// 
		/// </summary>
		/// <param name="drawArea"></param>
        public ToolLine(DrawArea drawArea)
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
			Point point = _drawArea.BackTrackMouse(new Point (e.X, e.Y));
			// The end is placed 2 units right and down from the start, so the line has a non-zero
			// length before the first move.
			drawLine = new DrawLine(point.X, point.Y, point.X + 2, point.Y + 2);
			drawLine.InDrawing = true;
			drawLine.ColorFormat = _drawArea.DefaultColorFormat.Clone();
			drawLine.FillFormat = _drawArea.DefaultFillFormat.Clone();
			drawLine.PaperAvailableBounds = _drawArea.PaperAvailableBounds;
			_drawArea.AddNewObject(drawLine, false,true);
		}
        #endregion

        #region Method:OnMouseMove(MouseEventArgs e)
        /// <summary>
		/// 
		/// </summary>
		/// <param name="e"></param>
        public override void OnMouseMove(MouseEventArgs e)
		{
			_drawArea.Cursor = Cursor;

			if (e.Button == MouseButtons.Left)
			{
				Point point = _drawArea.BackTrackMouse(new Point (e.X, e.Y));
				int nLayer = _drawArea.TheLayers.ActiveLayerIndex;
				// Handle 2 follows the pointer in back-tracked coordinates.
				drawLine.MoveHandleTo(point, 2, false);
				_drawArea.Refresh();
			}
		}
        #endregion

        #region Method:OnMouseUp(MouseEventArgs e)
        /// <summary>
		/// 
		/// </summary>
		/// <param name="e"></param>
        public override void OnMouseUp(MouseEventArgs e)
		{
			// Relies on OnMouseDown having set drawLine; there is no null check here.
			drawLine.InDrawing = false;
			_drawArea.AddCommandToHistory(new CommandAdd(drawLine));
			base.OnMouseUp(e);
            _drawArea.ActiveTool = _drawArea.ToolPointer;
        }
        #endregion
	}
}
