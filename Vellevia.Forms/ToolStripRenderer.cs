/*
 * Renders toolstrips with the professional look, with the strip background and strip border left
 * unpainted. Checked ToolStripButtons are filled over the base background with one flat light-blue
 * colour and get no border. The colour is a public static field, so reassigning it changes the
 * fill of every instance at its next paint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.Forms
{
	/// <summary>
	/// ToolStripRenderer
	/// </summary>
	public class ToolStripRenderer : ToolStripProfessionalRenderer
	{
		public static Color BUTTON_BACKGROUND_COLOR = ColorTranslator.FromHtml("#b0dbff");

		/// <summary>
		/// OnRenderButtonBackground
		/// </summary>
		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
			// The base background comes first, and the fill for checked buttons is painted over
			// it.
			base.OnRenderButtonBackground(e);

			if (e.Item is ToolStripButton)
			{
				ToolStripButton buttonItem = e.Item as ToolStripButton;

				// Only checked buttons get the fill; others keep the base look.
				if (buttonItem.Checked)
				{
					Color colorTop = BUTTON_BACKGROUND_COLOR;
					Color colorBottom = BUTTON_BACKGROUND_COLOR;

					// The fill covers the whole item from its own origin.
					Rectangle rect = new Rectangle(0, 0, buttonItem.Size.Width, buttonItem.Size.Height);
					using (LinearGradientBrush brush = new LinearGradientBrush(rect
						, colorTop
						, colorBottom
						, LinearGradientMode.Vertical))
					{
						//绘制背景
						e.Graphics.FillRectangle(brush, rect);
					}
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
