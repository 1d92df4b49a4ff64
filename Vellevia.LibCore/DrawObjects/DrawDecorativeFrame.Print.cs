/*
 * Sets the frame's bounds to the printable area, ignoring an area with no width or height.
 */
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawDecorativeFrame
    {
        /// <summary>
        /// 装饰框整体适配到可打印区域（路径按边界缩放绘制）
        /// </summary>
        public void FitToPrintArea(RectangleF printArea)
        {
            if (printArea.Width <= 0 || printArea.Height <= 0) return;
            SetBounds(printArea);
        }
    }
}
