/*
 * Holds nine string settings, Ttf and eight named character strings, each exposed as a property
 * over a private field and read and written by Json.NET.
 */
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
	/// <summary>
	/// Opt-out mode serializes every public member unless it is marked to be ignored.
	/// </summary>
	[JsonObject(MemberSerialization.OptOut)]
	public class FrameData
	{
		public string Ttf
		{
			get => _ttf; set => _ttf = value;
		}
		public string TlChar
		{
			get => _tlChar; set => _tlChar = value;
		}
		public string TopChar
		{
			get => _topChar; set => _topChar = value;
		}
		public string TrChar
		{
			get => _trChar; set => _trChar = value;
		}
		public string LeftChar
		{
			get => _leftChar; set => _leftChar = value;
		}
		public string BlChar
		{
			get => _blChar; set => _blChar = value;
		}
		public string BottomChar
		{
			get => _bottomChar; set => _bottomChar = value;
		}
		public string BrChar
		{
			get => _brChar; set => _brChar = value;
		}
		public string RightChar
		{
			get => _rightChar; set => _rightChar = value;
		}

		/// <summary>
		/// Each string starts as "", so a new instance, or one deserialized from JSON that lacks a
		/// member, returns an empty string rather than null.
		/// </summary>
		private string _ttf = "";
		private bool _sudokuMode = false; ///数独格子
		private bool _centerChar = false; ///中置的角char参数，不是指underchar
		private string _tlChar = "";
		private string _topChar = "";
		private string _trChar = "";
		private string _leftChar = "";
		private string _blChar = "";
		private string _bottomChar = "";
		private string _brChar = "";
		private string _rightChar = "";

		public FrameData()
		{
		}
	}
}
