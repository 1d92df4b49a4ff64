/*
 * Extends the pie tool so that releasing the mouse replaces the drawn pie with a DrawShearBox
 * built from its graphics path, selects it and returns to the pointer tool.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.DrawObjects;


namespace Vellevia.LibCore.DrawTools
{
    public class ToolFillPieShear : ToolFillPie
    {
        /// <summary>
        /// 已填充的剪切扇形绘制工具构造
        /// </summary>
        public ToolFillPieShear(DrawArea drawArea) : base(drawArea)
        { }

        public override void OnMouseUp(MouseEventArgs e)
        {
            // This relies on drawObject having been created by the preceding mouse-down; drawing
            // is ended before the outline is taken.
            drawObject.InDrawing = false;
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
