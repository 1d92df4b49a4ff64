/*
 * Renders toolstrips with the professional look, but draws no strip background or strip border,
 * because those overrides are empty. Buttons first get the base rendering. A checked
 * ToolStripButton is then painted over with a solid light-blue fill and a one-pixel solid border
 * in a darker blue on all four sides.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.Forms
{
	/// <summary>
	/// ToolStripBorderRenderer
	/// </summary>
	public class ToolStripBorderRenderer : ToolStripProfessionalRenderer
	{
		private static Color BUTTON_BACKGROUND_COLOR = ColorTranslator.FromHtml("#b0dbff");

		/// <summary>
		/// OnRenderButtonBackground
		/// </summary>
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			// The base background is drawn first, so the checked styling below covers it.
			base.OnRenderButtonBackground(e);

			if (e.Item is ToolStripButton)
			{
				ToolStripButton buttonItem = e.Item as ToolStripButton;

				// Unchecked buttons keep only the base rendering.
				if (buttonItem.Checked)
				{
					// Top and bottom are the same colour, so the vertical gradient fills as one
					// flat colour.
					Color colorTop = BUTTON_BACKGROUND_COLOR;
					Color colorBottom = BUTTON_BACKGROUND_COLOR;

					// The rectangle is in item coordinates, starting at 0,0 and spanning the
					// item's full size.
					Rectangle rect = new Rectangle(0, 0, buttonItem.Size.Width, buttonItem.Size.Height);
					using (LinearGradientBrush brush = new LinearGradientBrush(rect
						, colorTop
						, colorBottom
						, LinearGradientMode.Vertical))
					{
						//绘制背景
						e.Graphics.FillRectangle(brush, rect);
					}

					//绘制边框
					Color colorBorder = ColorTranslator.FromHtml("#3299ff");
					// DrawBorder draws each side inside rect at width 1, so the border overlays
					// the fill's outer pixels.
					ControlPaint.DrawBorder(e.Graphics, rect
						, colorBorder,1, ButtonBorderStyle.Solid
						, colorBorder, 1, ButtonBorderStyle.Solid
						, colorBorder, 1, ButtonBorderStyle.Solid
						, colorBorder, 1, ButtonBorderStyle.Solid);
				}
			}
		}

		/// <summary>
		/// OnRenderToolStripBackground
		/// </summary>
		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{

		}

		/// <summary>
		/// OnRenderToolStripBorder
		/// </summary>
		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{

		}
	}
}
