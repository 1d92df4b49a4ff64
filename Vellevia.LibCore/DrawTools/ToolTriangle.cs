/*
 * Triangle drawing tool: a mouse press creates a DrawTriangle at the pressed point using the
 * area's current colors, filled flag, line width and cloned default formats, then adds it to the
 * DrawArea; dragging and release are inherited through ToolRectangle.
 */
using System.Windows.Forms;
using System.Drawing;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
    /// <summary>
    /// 三角形绘制工具
    /// </summary>
    public class ToolTriangle : ToolRectangle
    {
        /// <summary>
        /// 三角形构造
        /// </summary>
        public ToolTriangle(DrawArea drawArea)
            : base(drawArea)
        { }

        public override void OnMouseDown(MouseEventArgs e)
        {
            Point p = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            drawObject = new DrawTriangle(p.X, p.Y, 1, 1, _drawArea.LineColor,
                                            _drawArea.FillColor, _drawArea.DrawFilled, _drawArea.LineWidth);
            drawObject.ColorFormat = _drawArea.DefaultColorFormat.Clone();
            drawObject.FillFormat = _drawArea.DefaultFillFormat.Clone();
            drawObject.InDrawing = true;
            // Like the pie tool, the triangle receives the area's PaperAvailableBounds when it is
            // created.
            drawObject.PaperAvailableBounds = _drawArea.PaperAvailableBounds;
            _drawArea.AddNewObject(drawObject, true, false);
        }
    }
}
