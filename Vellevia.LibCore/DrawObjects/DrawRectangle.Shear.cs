/*
 * Gives each element a path for its shear frame: a rectangle returns a new GraphicsPath holding
 * its Bounds, which the caller owns, and an ellipse returns whatever BuildGraphicPath builds.
 */
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects
{
	public partial class DrawRectangle
	{
		/// <summary>
		/// 剪切框路径：元素外形
		/// </summary>
		public virtual GraphicsPath GetShearGraphicsPath()
		{
			GraphicsPath path = new GraphicsPath();
			path.AddRectangle(Bounds);
			return path;
		}
	}

	public partial class DrawEllipse
	{
		/// <summary>
		/// 剪切框路径：椭圆外形（含旋转）
		/// </summary>
		public override GraphicsPath GetShearGraphicsPath()
		{
			return BuildGraphicPath();
		}
	}
}
