/*
 * Pie-sector drawing tool: a mouse press creates a DrawFillPie at the pressed point and adds it to
 * the DrawArea, leaving move and release to the inherited ToolRectangle handling.
 */
using System.Windows.Forms;
using System.Drawing;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore.DrawTools
{
    public class ToolFillPie : ToolRectangle
    {
        /// <summary>
        /// 填充扇形构造
        /// </summary>
        public ToolFillPie(DrawArea drawArea)
            : base(drawArea)
        { }

        public override void OnMouseDown(MouseEventArgs e)
        {
            Point p = _drawArea.BackTrackMouse(new Point(e.X, e.Y));
            drawObject = new DrawFillPie(p.X, p.Y, 1,1, _drawArea.LineColor,
                                            _drawArea.FillColor, _drawArea.DrawFilled, _drawArea.LineWidth);
            // Each new shape takes a Clone() of the area's default color and fill formats rather
            // than the shared objects.
            drawObject.ColorFormat = _drawArea.DefaultColorFormat.Clone();
            drawObject.FillFormat = _drawArea.DefaultFillFormat.Clone();
            drawObject.InDrawing = true;
            // The pie receives the area's PaperAvailableBounds as they stand at press time.
            drawObject.PaperAvailableBounds = _drawArea.PaperAvailableBounds;
            _drawArea.AddNewObject(drawObject, true, false);
        }
    }
}
