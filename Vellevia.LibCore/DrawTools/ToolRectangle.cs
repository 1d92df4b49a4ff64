/*
 * Drags out a rectangle. Mouse down creates a 1-by-1 DrawRectangle at the back-tracked point with
 * the draw area's default formats and adds it. Left-button moves drag handle 5 to the pointer. On
 * mouse up the shape is finished: it is kept with an undo command only when both sides exceed 4,
 * and deleted otherwise, before control returns to the pointer tool. ToolEllipse and
 * ToolRoundRectangle override only OnMouseDown and share the rest through the protected drawObject
 * field.
 */
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Commands;

namespace Vellevia.LibCore.DrawTools
{
	/// <summary>
	/// Summary description for ToolRectangle.
	/// </summary>
	public class ToolRectangle : ToolObject
	{
        
        /// <summary>
        /// Holds whichever DrawRectangle-derived shape the current OnMouseDown created; the move
        /// and up handlers act on it without knowing its exact type.
        /// </summary>
        protected DrawRectangle drawObject;

        /// <summary>
        /// Copied onto each new shape at mouse down, so changing it during a drag does not affect
        /// the shape already being drawn.
        /// </summary>
        public bool IsSquare
        {
            get;
            set;
        }
		
		// Constructor.
        public ToolRectangle(DrawArea drawArea)
            : base(drawArea)
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            Point mousePointBackTracked = this._drawArea.BackTrackMouse(new Point(e.X, e.Y));
            // Create a new rectangle.
            drawObject = new DrawRectangle(
                mousePointBackTracked.X,
                mousePointBackTracked.Y,
                1,
                1,
                _drawArea.LineColor,
                _drawArea.FillColor,
                _drawArea.DrawFilled,
                _drawArea.LineWidth);

            this.drawObject.ColorFormat = this._drawArea.DefaultColorFormat.Clone();
            this.drawObject.FillFormat = this._drawArea.DefaultFillFormat.Clone();
            this.drawObject.InDrawing = true;
            // Only this class copies IsSquare; the derived tools' OnMouseDown overrides do not.
            this.drawObject.IsSquare = this.IsSquare;
            drawObject.PaperAvailableBounds = _drawArea.PaperAvailableBounds;
            // Add this rectangle to the layer.
            this._drawArea.AddNewObject(this.drawObject, true, false);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            _drawArea.Cursor = Cursor;
            int nLayer = _drawArea.TheLayers.ActiveLayerIndex;

            if (e.Button == MouseButtons.Left)
            {
                Point mousePointBackTracked = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
                // Only handle 5 is dragged; the corner set by mouse down is not moved here.
                drawObject.MoveHandleTo(mousePointBackTracked, 5, false);
                _drawArea.Refresh();
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.drawObject.InDrawing = false;
            drawObject.Selected = true;
            drawObject.ApplyChanged();
            // Both sides must be greater than 4, so a 5-by-5 drag is kept while a 4-by-10 drag is
            // deleted and leaves no history entry.
            if (drawObject.Bounds.Width > 4 && drawObject.Bounds.Height > 4)
            {
                _drawArea.AddCommandToHistory(new CommandAdd(drawObject));
            }
            else
            {
                this._drawArea.DeleteDrawObject(drawObject);
            }
            this._drawArea.ActiveTool = this._drawArea.ToolPointer;
            // Tell the drawing surface to update.
            _drawArea.Invalidate();
        }
	}
}
