/*
 * Draws guide lines as dashed straight lines. It reuses all DrawLine behaviour and changes only
 * the pen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 辅助线：以虚线画出的直线
    /// </summary>
    public class DrawGuideLine : DrawLine
    {
        public override string Title => "辅助线";

        public DrawGuideLine()
        {
        }

        public DrawGuideLine(int x1, int y1, int x2, int y2)
            : base(x1, y1, x2, y2)
        {
        }

        protected override Pen CreatePen()
        {
            Pen pen = base.CreatePen();
            // Dash replaces whatever line style the base pen set, including solid.
            pen.DashStyle = DashStyle.Dash;
            return pen;
        }
    }
}
