/*
 * Rectangle tool variant whose mouse release calls ApplyChanged on the drawn rectangle, takes its
 * graphics path and swaps it for a selected DrawShearBox before the pointer tool is reactivated.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolRectangleShear : ToolRectangle
    {
        public ToolRectangleShear(DrawArea drawArea)
            : base(drawArea)
        { }

        public override void OnMouseUp(MouseEventArgs e)
        {
            drawObject.InDrawing = false;

            drawObject.ApplyChanged();
            GraphicsPath graphicsPath = drawObject.GetGraphicsPath();
            _drawArea.DeleteDrawObject(drawObject);
            // drawObject is reassigned to the shear box after the rectangle's path is read and the
            // rectangle is deleted.
            drawObject = new DrawShearBox(graphicsPath);
            _drawArea.AddNewObject(drawObject, false, true);
            drawObject.Selected = true;
            _drawArea.ActiveTool = _drawArea.ToolPointer;
            _drawArea.Invalidate();
        }
    }
}
