/*
 * Builds the display text of a date-time shape and draws it through the DrawText base. Each Draw
 * first rebuilds the text. With UseSystemTime set, it formats the current local time shifted by
 * TimeOffsetCycle units. Otherwise it formats the fixed Datetime value, but only when Text is
 * empty or an update is forced. BuildDateTimeStr turns the DateFormat and TimeFormat keys into
 * .NET format patterns and joins the date and time parts with a space. Outside preview and virtual
 * modes, a filled icon is drawn in the top-right corner of Bounds; it is built once from a
 * serialized path and shared by all instances.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.DrawObjects
{
	public class DrawDatetime : DrawText
	{
		/// <summary>
		/// Created on first use and then shared by every instance, so the path is parsed from JSON
		/// only once per process.
		/// </summary>
		private static readonly Lazy<GraphicsPath> s_tagIconPath = new Lazy<GraphicsPath>(CreateTagIconPath);
		/// <summary>
		/// Reads s_tagIconPath, so asking for the bounds also forces the path to be built; the
		/// cached bounds spare each draw from recomputing them.
		/// </summary>
		private static readonly Lazy<RectangleF> s_tagIconBounds = new Lazy<RectangleF>(() => s_tagIconPath.Value.GetBounds());

		public override string Title => "日期时间";

		public bool UseSystemTime { get; set; }

		/// <summary>
		/// Signed count of TimeOffsetUnit steps added to the current time, used only when
		/// UseSystemTime is set; a negative value moves the time back.
		/// </summary>
		public int TimeOffsetCycle { get; set; }

		public TimeOffsetUnit TimeOffsetUnit { get; set; }

		/// <summary>
		/// Inserted between fields only by the keyed patterns that take {0}, such as y4m2d2 or
		/// H2m2; the fixed patterns like yyyy-MM-dd ignore it.
		/// </summary>
		public string SplitChar { get; set; } = string.Empty;

		/// <summary>
		/// Key that selects the date pattern in BuildDateTimeStr; 无 or an unknown key gives no date
		/// part, leaving only the time.
		/// </summary>
		public string DateFormat { get; set; } = string.Empty;
		public string TimeFormat { get; set; } = string.Empty;

		public DrawDatetime()
		{
			// Default placement and size for a newly created shape.
			Bounds = new Rectangle( new Point( 86, 86 ), new Size( 360, 80 ) );
		}

		public DrawDatetime( string dateTime )
		{
			// The given string goes through InitText. Whether a later Draw replaces it depends on
			// BuildDatetimeStr: with UseSystemTime off, the text is rebuilt only when Text is
			// empty or an update is forced.
			InitText( dateTime );
			Bounds = new Rectangle( new Point( 86, 86 ), new Size( 360, 80 ) );
		}
		public override void Draw( Graphics g )
		{
			// Rebuilds the text before the base draws it, so a system-time shape shows the current
			// time on each repaint.
			BuildDatetimeStr();
			base.Draw( g );

			// The icon and the reverse-color pass are skipped for virtual shapes and in preview;
			// the reverse-color pass is also skipped while editing.
			if ( !_isVirtual )
			{
				if ( !PreviewFlag )
				{
					DrawTagIcon( g );
					if ( !InEdit )
					{
						this.DrawReverseColor( g );
					}
				}

			}
		}

		/// <summary>
		/// isUpdate matters only on the fixed-value path, where it forces the text to be rebuilt
		/// from Datetime even when Text already holds something.
		/// </summary>
		public void BuildDatetimeStr( bool isUpdate = false )
		{
			if ( UseSystemTime )
				BuildTextBySystemTime();
			else
				BuildTextNormal( isUpdate );
		}


		private void BuildTextBySystemTime()
		{
			DateTime now = DateTime.Now;
			// Example: Week with TimeOffsetCycle -2 calls AddDays(-14). A unit not listed here
			// leaves the time unshifted.
			switch ( TimeOffsetUnit )
			{
				case TimeOffsetUnit.Minute:
					now = now.AddMinutes( TimeOffsetCycle );
					break;
				case TimeOffsetUnit.Hour:
					now = now.AddHours( TimeOffsetCycle );
					break;
				case TimeOffsetUnit.Day:
					now = now.AddDays( TimeOffsetCycle );
					break;
				case TimeOffsetUnit.Week:
					now = now.AddDays( TimeOffsetCycle * 7 );
					break;
				case TimeOffsetUnit.Month:
					now = now.AddMonths( TimeOffsetCycle );
					break;
				case TimeOffsetUnit.Year:
					now = now.AddYears( TimeOffsetCycle );
					break;
			}

			var tempText = BuildDateTimeStr( now );

			// Text is trimmed and stripped of NUL characters before it is compared. If it already
			// equals the new string the method returns, so InitText and BuildCharacterAttributes
			// run only when the shown value changes, for example once a minute with an HH:mm
			// pattern.
			if ( Text.Trim().Replace( "\0", "" ).Equals( tempText ) ) return;
			InitText( tempText );
			BuildCharacterAttributes();
		}

		private void BuildTextNormal( bool isUpdate = false )
		{
			// Unlike the system-time path, this keeps the existing Text unless isUpdate is true or
			// Text is null or empty.
			if ( isUpdate || string.IsNullOrEmpty( Text ) )
			{
				InitText( BuildDateTimeStr( Datetime ) );
				BuildCharacterAttributes();
				BuildCharacterAttributes();
			}
		}

		/// <summary>
		/// Fixed value formatted when UseSystemTime is off. Changing it alone does not change Text
		/// until BuildDatetimeStr(true) runs or Text is empty.
		/// </summary>
		public DateTime Datetime { get; set; }

		private string BuildDateTimeStr( DateTime datetime )
		{
			string dateText = "";
			string timeText = "";
			// The en-GB culture is passed only with the month-name patterns (MMM, MMMM), so those
			// names come out in English. The other patterns format with the current culture, where
			// / and : in a pattern become that culture's date and time separators.
			System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture( "en-GB" );
			string splitString = SplitChar ?? "";
			string str = "";
			switch ( DateFormat )
			{
				case "y4m2d2":
					// Example: SplitChar "-" gives the pattern yyyy-MM-dd, while an empty
					// SplitChar gives yyyyMMdd with the fields run together.
					str = string.Format( "yyyy{0}MM{0}dd", splitString );
					dateText = datetime.ToString( str );
					break;
				case "y2m2d2":
					str = string.Format( "yy{0}MM{0}dd", splitString );
					dateText = datetime.ToString( str );
					break;
				case "m1d1y2":
					str = string.Format( "MM{0}dd{0}yy", splitString );
					dateText = datetime.ToString( str );
					break;
				case "m2d2y2":
					str = string.Format( "MM{0}dd{0}yy", splitString );
					dateText = datetime.ToString( str );
					break;
				case "m3d1y4":
					// With no separator, this fixed pattern puts a period after the month name and
					// a comma before the year instead of running the fields together.
					if ( splitString.Equals( "" ) )
					{
						str = "MMM.dd,yyyy";
					}
					else
					{
						str = string.Format( "MMM.{0}dd{0}yyyy", splitString );
					}
					dateText = datetime.ToString( str, culture );
					break;
				case "m4d2y4":
					if ( splitString.Equals( "" ) )
					{
						str = "MMMMdd,yyyy";
					}
					else
					{
						str = string.Format( "MMMM{0}dd{0}yyyy", splitString );
					}
					dateText = datetime.ToString( str, culture );
					break;
				case "d2m4y2":
					// The \\' in the C# literal becomes \' in the pattern, an escaped apostrophe
					// printed before the two-digit year.
					str = string.Format( "dd{0}MMMM{0}\\'yy", splitString );
					dateText = datetime.ToString( str, culture );
					break;
				case "d2m3y2":
					str = string.Format( "dd{0}MMM.{0}\\'yy", splitString );
					dateText = datetime.ToString( str, culture );
					break;
				case "h2m2 n1":
					str = string.Format( "hh{0}mm", splitString );
					// hh is the 12-hour clock. The AM or PM suffix is chosen from the 24-hour Hour
					// (below 12 is AM) and appended in English whatever the culture.
					dateText = datetime.ToString( str ) + " " + ( datetime.Hour < 12 ? "AM" : "PM" );
					break;
				case "H2m2":
					str = string.Format( "HH{0}mm", splitString );
					dateText = datetime.ToString( str );
					break;
				case "无":
					dateText = "";
					break;
				case "yyyy年MM月dd日":
					str = string.Format( "yyyy年MM月dd日" );
					dateText = datetime.ToString( str );
					break;
				case "yyyy年MM月":
					str = string.Format( "yyyy年MM月" );
					dateText = datetime.ToString( str );
					break;
				case "MM月dd日":
					str = string.Format( "MM月dd日" );
					dateText = datetime.ToString( str );
					break;
				case "yyyy-MM-dd":
					str = string.Format( "yyyy-MM-dd" );
					dateText = datetime.ToString( str );
					break;
				case "yyyy-MM":
					str = string.Format( "yyyy-MM" );
					dateText = datetime.ToString( str );
					break;
				case "MM-dd":
					str = string.Format( "MM-dd" );
					dateText = datetime.ToString( str );
					break;
				case "yyyy/MM/dd":
					str = string.Format( "yyyy/MM/dd" );
					dateText = datetime.ToString( str );
					break;
				case "yyyy/MM":
					str = string.Format( "yyyy/MM" );
					dateText = datetime.ToString( str );
					break;
				case "MM/dd":
					str = string.Format( "MM/dd" );
					dateText = datetime.ToString( str );
					break;
				case "MM-dd-yyyy":
					str = string.Format( "MM-dd-yyyy" );
					dateText = datetime.ToString( str );
					break;
				case "dd-MM-yyyy":
					str = string.Format( "dd-MM-yyyy" );
					dateText = datetime.ToString( str );
					break;

			}

			// Both 无 and any unknown key leave timeText empty.
			if ( !string.Equals( TimeFormat, "无", StringComparison.Ordinal ) )
			{
				switch ( TimeFormat )
				{
					case "HH:mm:ss":
						str = string.Format( "HH:mm:ss" );
						timeText = datetime.ToString( str );
						break;
					case "HH:mm":
						str = string.Format( "HH:mm" );
						timeText = datetime.ToString( str );
						break;
					case "mm:ss":
						str = string.Format( "mm:ss" );
						timeText = datetime.ToString( str );
						break;
					default:
						break;
				}
			}
			// 合并
			if ( string.IsNullOrEmpty( dateText ) ) return timeText;
			// Empty parts are dropped so no stray space appears; if both parts are empty the
			// result is an empty string.
			if ( string.IsNullOrEmpty( timeText ) ) return dateText;
			return dateText + " " + timeText;
		}

		private static GraphicsPath CreateTagIconPath()
		{
			const string json =
				"{\"Points\":[{\"IsEmpty\":false,\"X\":13.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":11.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":7.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":8.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":8.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":9.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":9.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":0.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":16.0},{\"IsEmpty\":false,\"X\":16.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":true,\"X\":0.0,\"Y\":0.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":15.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":15.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":14.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":13.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":12.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":1.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":2.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":3.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":4.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":6.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":1.0},{\"IsEmpty\":false,\"X\":10.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":2.0},{\"IsEmpty\":false,\"X\":12.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":3.0},{\"IsEmpty\":false,\"X\":13.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":4.0},{\"IsEmpty\":false,\"X\":14.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":6.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":10.0},{\"IsEmpty\":false,\"X\":15.0,\"Y\":10.0}],\"Types\":\"AAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQGBAAEBAQEBAQGBAAEBAQGBAAEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAQEBAYE=\"}";

			// The JSON holds point coordinates and a base64 Types string, which Json.NET turns
			// into the byte array that the GraphicsPath constructor takes. The two arrays must be
			// the same length or the constructor throws.
			PathData pathData = JsonConvert.DeserializeObject<PathData>(json);
			return new GraphicsPath( pathData.Points, pathData.Types );
		}

		private void DrawTagIcon(Graphics g )
		{
			GraphicsPath path = s_tagIconPath.Value;
			RectangleF bounds = s_tagIconBounds.Value;

			// 右上角位置
			float offsetX = Bounds.X + Bounds.Width - ( bounds.X + bounds.Width );
			// Together with offsetX above, this moves the path's bounding box so its right edge
			// meets the right edge of Bounds and its top meets Bounds.Y. Example: with Bounds at X
			// 86 and width 360, the path's right edge lands at 446 whatever its own coordinates
			// are.
			float offsetY = Bounds.Y - bounds.Y;

			// The graphics state is saved here and restored in finally, so the translation does
			// not leak into later drawing even if filling throws.
			GraphicsState state = g.Save();
			try
			{
				g.TranslateTransform( offsetX, offsetY );
				g.FillPath( Brushes.Blue, path );
			}
			finally
			{
				g.Restore( state );
			}
		}

		public override DrawObject Clone()
		{
			try
			{
				// A JSON round trip copies every serialized property into a new instance,
				// including those declared in the base classes.
				string serializeObject = JsonConvert.SerializeObject( this );
				DrawDatetime data      = JsonConvert.DeserializeObject<DrawDatetime>( serializeObject );
				return data;
			}
			catch ( System.Exception )
			{
				// If the round trip throws, only the bounds and the date-time settings listed here
				// are copied. Every other property stays as the parameterless constructor leaves
				// it.
				return new DrawDatetime
				{
					Bounds           = Bounds,
					UseSystemTime    = UseSystemTime,
					TimeOffsetCycle  = TimeOffsetCycle,
					TimeOffsetUnit   = TimeOffsetUnit,
					Datetime         = Datetime,
					SplitChar        = SplitChar,
					DateFormat       = DateFormat,
					TimeFormat       = TimeFormat
				};
			}
		}

	}
}
