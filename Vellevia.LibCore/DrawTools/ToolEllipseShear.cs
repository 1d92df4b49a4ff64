/*
 * Turns a drawn ellipse into a shear box. On mouse release, the shape left by the inherited
 * handlers is swapped for a DrawShearBox built from its graphics path, the box is selected, and
 * the pointer tool becomes active.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects;


namespace Vellevia.LibCore.DrawTools
{
    //已填充的剪切椭圆绘制工具
    public class ToolEllipseShear : ToolEllipse
    {

        //已填充的剪切椭圆绘制工具构造函数
        public ToolEllipseShear(DrawArea drawArea)
            : base(drawArea)
        { }

        public override void OnMouseUp(MouseEventArgs e)
        {
            drawObject.InDrawing = false;

            // The path is read before the shape is deleted, and drawObject is then reassigned, so
            // from here on it refers to the shear box.
            GraphicsPath graphicsPath = drawObject.GetGraphicsPath();
            _drawArea.DeleteDrawObject(drawObject);
            drawObject = new DrawShearBox(graphicsPath);
            _drawArea.AddNewObject(drawObject, false, true);
            drawObject.Selected = true;
            _drawArea.ActiveTool = _drawArea.ToolPointer;
            _drawArea.Invalidate();
        }
    }
}
