/*
 * Reuses ToolRectangle's drag, release and undo handling and only changes the shape created on
 * mouse down to a DrawEllipse, so the base class's handle-5 drag and its minimum-size discard
 * apply to ellipses as well.
 */
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore.Commands;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
	/// <summary>
	/// Summary description for ToolEllipse.
	/// </summary>
	public class ToolEllipse : ToolRectangle
	{
		public ToolEllipse(DrawArea drawArea) : base(drawArea)
		{}
		public override void OnMouseDown(MouseEventArgs e)
		{
			Point mousePointBackTracked = this._drawArea.BackTrackMouse(new Point(e.X, e.Y));
			// Create a new ellipse.
			drawObject = new DrawEllipse(
				mousePointBackTracked.X,
				mousePointBackTracked.Y,
				1,
				1,
				_drawArea.LineColor,
				_drawArea.FillColor,
				_drawArea.DrawFilled,
				_drawArea.LineWidth);
			drawObject.ColorFormat = _drawArea.DefaultColorFormat.Clone();
			drawObject.FillFormat = this._drawArea.DefaultFillFormat.Clone();
			drawObject.InDrawing = true;
			drawObject.PaperAvailableBounds = _drawArea.PaperAvailableBounds;
			// Add this ellipse to the layer.
			_drawArea.AddNewObject(drawObject, true, false);
		}
	}
}
