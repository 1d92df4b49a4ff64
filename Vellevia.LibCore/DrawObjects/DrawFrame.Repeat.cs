/*
 * A DrawRectangle-derived shape that starts at 50,50 with size 200 by 100. Drawing and resizing go
 * straight to the base.
 */
using Newtonsoft.Json;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace Vellevia.LibCore.DrawObjects
{
	/// <summary>
	/// 边框的图形对象，由DrawRectangle派生
	/// </summary>
	public class DrawFrame : DrawRectangle
	{
		public DrawFrame()
		{
			_bounds = new Rectangle( 50, 50, 200, 100 );
		}

		//拷贝者继承,边框不允许继承
		public override DrawObject Clone()
		{
			// Copies only the location and size into a new frame, so no other state carries over.
			return new DrawFrame() { Bounds = new RectangleF( _bounds.Location, _bounds.Size ) };
		}

		public override void Draw( Graphics g )
		{
			base.Draw( g );
		}

		public override void Resize( float scaleX, float scaleY )
		{
			base.Resize( scaleX, scaleY );
		}


	}
}
