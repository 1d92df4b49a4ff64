/*
 * Four flags choose which sides of a border are shown. All four default to true, so a new style
 * shows every side.
 */
namespace Vellevia.LibCore.DrawObjects
{
	/// <summary>
	/// 边框类型
	/// </summary>
	public class BoderLineStyle
	{
		public bool TopLineVisible { get; set; } = true;

		public bool BottomLineVisible { get; set; } = true;

		public bool LeftLineVisible { get; set; } = true;

		public bool RightLineVisible { get; set; } = true;

		/// <summary>
		/// Compares the four flags pair by pair. Two styles are equal only when each side matches.
		/// </summary>
		public bool Equals(BoderLineStyle boderLineStyle)
		{
			return TopLineVisible == boderLineStyle.TopLineVisible &&
				   BottomLineVisible == boderLineStyle.BottomLineVisible &&
				   LeftLineVisible == boderLineStyle.LeftLineVisible &&
				   RightLineVisible == boderLineStyle.RightLineVisible;
		}
	}
}
