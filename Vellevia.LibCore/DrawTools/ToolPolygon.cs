using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Commands;

namespace Vellevia.LibCore.DrawTools
{
	/// <summary>
	/// Summary description for ToolPolygon.
	/// </summary>
	public class ToolPolygon : ToolObject
	{
        private DrawPolygon drawPolygon;

        #region Constructor:ToolPolygon(DrawArea drawArea)
        /// <summary>
		/// 
		/// </summary>
		/// <param name="drawArea"></param>
        public ToolPolygon(DrawArea drawArea): base(drawArea)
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
			// Right click removes the last point of the polygon being drawn; left click adds
			// points.
			if (e.Button == MouseButtons.Right)
			{
				// Right-clicking will remove the last point added to a polygon currently being drawn.
				if (drawPolygon != null && drawPolygon.InDrawing == true)
				{
					drawPolygon.RemoveLastPoint();
				}
			}

			if (e.Button == MouseButtons.Left)
			{
                Point mousePointBackTracked = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
				// The first left click creates the polygon, every later click adds a point to it
				// until the double click.
				if (drawPolygon == null)
				{
					// Create a new polygon.
					drawPolygon = new DrawPolygon(
								mousePointBackTracked.X,
								mousePointBackTracked.Y,
								1,
								1,
								_drawArea.LineColor,
								_drawArea.FillColor,
								_drawArea.DrawFilled,
								_drawArea.LineWidth);
                    this.drawPolygon.ColorFormat = this._drawArea.DefaultColorFormat.Clone();
                    this.drawPolygon.FillFormat = this._drawArea.DefaultFillFormat.Clone();
                    drawPolygon.InDrawing = true;
					// Add this polygon to the layer.
                    this._drawArea.AddNewObject(this.drawPolygon, false,true);
                }
				else
				{
					// Add another point to this polygon.
                    this.drawPolygon.AddNewPoint(mousePointBackTracked);
				}
				_drawArea.Invalidate();
			}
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
            int nLayer = _drawArea.TheLayers.ActiveLayerIndex;

			if (drawPolygon != null && drawPolygon.InDrawing == true)
			{
                Point mousePointBackTracked = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
				// The last point follows the mouse as a preview of the next point.
				drawPolygon.MoveLastPointTo(mousePointBackTracked);
				_drawArea.Invalidate();
			}
		}
        #endregion

        #region Method:OnDoubleClick(EventArgs e)
        /// <summary>
		/// 
		/// </summary>
		/// <param name="e"></param>
        public override void OnDoubleClick(EventArgs e)
		{
			// Finish this polygon.
			drawPolygon.InDrawing = false;
			drawPolygon.Selected = true;
            drawPolygon.ApplyChanged();
            // Polygon enters history only on double click, after its changes are applied.
            _drawArea.AddCommandToHistory(new CommandAdd(drawPolygon));
			// Don't create anymore polyons until the user clicks again.
            _drawArea.ActiveTool = _drawArea.ToolPointer;
            // Tell the drawing surface to update.
			_drawArea.Invalidate();

			// Set the currently active polygon to null. The next time the user clicks,
			// and therefore activates this tool again, a new polygon will be created.
			drawPolygon = null;
		}
        #endregion

        #region Method:End(ToolBase nextTool)
        /// <summary>
		/// 
		/// </summary>
        public override void End(ToolBase nextTool)
        { }
        #endregion

        public override void OnMouseUp(MouseEventArgs e)
        { }
    }
}
