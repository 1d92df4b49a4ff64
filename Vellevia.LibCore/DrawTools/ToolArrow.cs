/*
 * Arrow drawing tool: a mouse press creates a DrawArrow at the pressed point and adds it to the
 * DrawArea, while mouse move and release are inherited through ToolRectangle.
 */
using System.Windows.Forms;
using System.Drawing;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolArrow : ToolRectangle
    {
        public ToolArrow(DrawArea drawArea) : base(drawArea)
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            Point p = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            // The arrow starts 1 by 1 at the mapped point and takes the area's current line color,
            // fill color, filled flag and line width.
            drawObject = new DrawArrow(p.X, p.Y, 1, 1, _drawArea.LineColor, _drawArea.FillColor, _drawArea.DrawFilled, _drawArea.LineWidth);
            drawObject.ColorFormat = _drawArea.DefaultColorFormat.Clone();
            drawObject.FillFormat = _drawArea.DefaultFillFormat.Clone();
            drawObject.InDrawing = true;
            _drawArea.AddNewObject(drawObject, true, false);
        }
    }
}
