/*
 * Same drawing flow as ToolRectangle, but mouse down creates a DrawRoundRectangle instead. Unlike
 * the base class, it does not copy IsSquare onto the new shape.
 */
using System.Windows.Forms;
using System.Drawing;
using Vellevia.LibCore.Commands;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolRoundRectangle : ToolRectangle
    {
        public ToolRoundRectangle(DrawArea drawArea) : base(drawArea)
        { }

        public override void OnMouseDown(MouseEventArgs e)
        {
            Point p = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            // Stored in the base's DrawRectangle-typed field, so the inherited move and up
            // handlers drive the rounded shape unchanged.
            drawObject = new DrawRoundRectangle(
                p.X,
                p.Y,
                1,
                1,
                _drawArea.LineColor,
                _drawArea.FillColor,
                _drawArea.DrawFilled,
                _drawArea.LineWidth);
            this.drawObject.ColorFormat = this._drawArea.DefaultColorFormat.Clone();
            this.drawObject.FillFormat = this._drawArea.DefaultFillFormat.Clone();
            this.drawObject.InDrawing = true;
            drawObject.PaperAvailableBounds = _drawArea.PaperAvailableBounds;
            _drawArea.AddNewObject(drawObject, true,false);
        }
    }
}
