/*
 * Holds the colour pairs for a toggle button's two-stop background as public static fields, parsed
 * from hex strings when the class is first used. Each pair gives a top and a bottom colour, and
 * there is one pair for each of three states: entered, hovered and pressed. These three states
 * come in two groups, unchecked and checked. The fields are not readonly, so assigning one changes
 * the value every later reader sees.
 */
using System.Drawing;

namespace Vellevia.Forms
{
	/// <summary>
	/// 颜色常量
	/// </summary>
	public class ColorSettings
	{
		#region 按钮颜色

		#region 普通状态

		//<!-- 进入状态 -->
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL = ColorTranslator.FromHtml("#FFFFFF");//背景
		/// <summary>
		/// In the unchecked states only the bottom colour darkens as the state moves from entered
		/// to pressed, apart from the pressed top.
		/// </summary>
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL = ColorTranslator.FromHtml("#DDDDDD");//背景

		//<!--悬浮状态  -->
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER = ColorTranslator.FromHtml("#FFFFFF");//背景
		/// <summary>
		/// Hovered is lighter at the bottom than entered, for example EEEEEE against DDDDDD.
		/// </summary>
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER = ColorTranslator.FromHtml("#EEEEEE");//背景

		//<!--按下状态-->
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN = ColorTranslator.FromHtml("#F5F5F5");//顶部背景
		/// <summary>
		/// Pressed is the only unchecked pair whose top is not pure white.
		/// </summary>
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN = ColorTranslator.FromHtml("#CCCCCC");//底部背景

		#endregion

		#region 选中状态

		//<!-- 进入状态 -->
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED = ColorTranslator.FromHtml("#FFFFFF");//背景
		/// <summary>
		/// The checked pairs keep a white top and carry the blue tint in the bottom colour.
		/// </summary>
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED = ColorTranslator.FromHtml("#8CCCE5");//背景

		//<!--悬浮状态  -->
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER = ColorTranslator.FromHtml("#FFFFFF");//背景
		/// <summary>
		/// In the checked group, hover lightens the bottom to a paler blue.
		/// </summary>
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER = ColorTranslator.FromHtml("#B5E0EA");//背景

		//<!--按下状态-->
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN = ColorTranslator.FromHtml("#EEFCFF");//顶部背景
		/// <summary>
		/// Pressed checked gives the deepest bottom blue and a tinted top.
		/// </summary>
		public static Color TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN = ColorTranslator.FromHtml("#59B9D3");//底部背景

		#endregion

		#endregion
	}
}
