/*
 * Print helpers for drawing objects. One releases GDI resources through Dispose after a page; the
 * other mirrors the graphics transform across the printable area.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore.DrawObjects
{
	public abstract partial class DrawObject
	{
		/// <summary>
		/// 释放对象持有的 GDI 资源（图片、画刷等），打印完一页后调用
		/// </summary>
		public void ReleaseGdiResources()
		{
			Dispose();
		}

		/// <summary>
		/// 打印时按 MirrorImage 在可打印区域内做镜像：1 水平，2 垂直，其余（3）水平加垂直，
		/// 与编辑区的镜像绘制相同（不含缩放）
		/// </summary>
		public void ApplyMirrorTransformForPrint(Graphics g)
		{
			if (g == null || MirrorImage <= 0) return;
			// If the object's own area is empty, the printable bounds from GdiHelper are used
			// instead.
			Rectangle area = PaperAvailableBounds.IsEmpty ? GdiHelper.PaperAvailableBounds : PaperAvailableBounds;
			Matrix matrix;
			// A horizontal flip maps x to Left + Right − x, so with Left 10 and Right 110 a point
			// at 10 lands at 110 and the reverse. The vertical flip does the same with Top and
			// Bottom.
			if (MirrorImage == 1)
				matrix = new Matrix(-1, 0, 0, 1, area.Right + area.Left, 0);
			else if (MirrorImage == 2)
				matrix = new Matrix(1, 0, 0, -1, 0, area.Bottom + area.Top);
			else
				matrix = new Matrix(-1, 0, 0, -1, area.Right + area.Left, area.Bottom + area.Top);
			using (matrix)
			{
				g.MultiplyTransform(matrix);
			}
		}
	}
}
