/*
 * Rounded-rectangle variant: on release, ApplyChanged runs on the drawn shape, its graphics path
 * is captured, and the shape is swapped in the DrawArea for a selected DrawShearBox before the
 * pointer tool takes over.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects;


namespace Vellevia.LibCore.DrawTools
{
    public class ToolRoundRectangleShear : ToolRoundRectangle
    {
        public ToolRoundRectangleShear(DrawArea drawArea)
            : base(drawArea)
        { }

        public override void OnMouseUp(MouseEventArgs e)
        {
            drawObject.InDrawing = false;

            drawObject.ApplyChanged();
            GraphicsPath graphicsPath = drawObject.GetGraphicsPath();
            _drawArea.DeleteDrawObject(drawObject);
            drawObject = new DrawShearBox(graphicsPath);
            _drawArea.AddNewObject(drawObject, false, true);
            // Selection is set after AddNewObject, on the shear box that replaced the rounded
            // rectangle.
            drawObject.Selected = true;
            _drawArea.ActiveTool = _drawArea.ToolPointer;
            _drawArea.Invalidate();
        }
    }
}
