/*
 * Rounds scaled pen widths to whole numbers with a minimum of 1: 0.4 gives 1, and 2.5 gives 2
 * because Math.Round rounds to even.
 */
using System;

namespace Vellevia.LibCore.DrawObjects
{
	public abstract partial class DrawObject
	{
		/// <summary>
		/// 缩放后的线宽取整（至少 1），线条在 1:1 显示和打印时粗细均匀
		/// </summary>
		public static float SnapPenWidth(float width)
		{
			return Math.Max(1f, (float)Math.Round(width));
		}
	}
}
