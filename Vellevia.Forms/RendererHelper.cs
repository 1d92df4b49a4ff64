/*
 * Provides one lazily created, shared instance of each toolstrip renderer, and paints a gradient
 * background with an optional double border. RenderBackgroundInternal derives four gradient stops
 * from one base colour through GetColor. It then lays a translucent white band over the leading
 * part when the base colour is mostly opaque, and draws an outer and an inner border last so that
 * they sit on top.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Vellevia.Forms
{
	/// <summary>
	/// RendererHelper
	/// </summary>
	public class RendererHelper
	{
		/// <summary>
		/// 普通Renderer
		/// </summary>
		private static ToolStripRenderer _toolStripRenderer;

		/// <summary>
		/// 普通Renderer
		/// </summary>
		public static ToolStripRenderer ToolStripRenderer
		{
			get
			{
				// The instance is created on the first read and the same object is returned
				// afterwards.
				if (_toolStripRenderer == null)
					_toolStripRenderer = new ToolStripRenderer();
				return _toolStripRenderer;
			}
		}

		/// <summary>
		/// 边框Renderer
		/// </summary>
		private static ToolStripBorderRenderer _toolStripBorderRenderer;

		/// <summary>
		/// 边框Renderer
		/// </summary>
		public static ToolStripBorderRenderer ToolStripBorderRenderer
		{
			get
			{
				// This is the same first-read creation as the plain renderer, but for the border
				// variant.
				if (_toolStripBorderRenderer == null)
					_toolStripBorderRenderer = new ToolStripBorderRenderer();
				return _toolStripBorderRenderer;
			}
		}

		/// <summary>
		/// 处理背景
		/// </summary>
		public static void RenderBackgroundInternal(Graphics g, Rectangle rect, Color baseColor,
			Color borderColor, Color innerBorderColor, float basePosition, bool drawBorder,
			LinearGradientMode mode)
		{
			if (drawBorder)
			{
				// DrawRectangle covers width plus one pixels, so shrinking by one keeps the border
				// inside the caller's bounds; the fill uses the shrunk rectangle too.
				rect.Width--;
				rect.Height--;
			}

			using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Transparent, Color.Transparent, mode))
			{
				Color[] colors = new Color[4];

				// GetColor lightens the base colour channel by channel. For example, base
				// (255,100,150,250) plus (0,35,24,9) gives (255,135,174,255), because blue is
				// clamped.
				colors[0] = GetColor(baseColor, 0, 35, 24, 9);
				colors[1] = GetColor(baseColor, 0, 13, 8, 3);
				colors[2] = baseColor;
				colors[3] = GetColor(baseColor, 0, 68, 69, 54);

				ColorBlend blend = new ColorBlend();
				// With basePosition 0.35 the stops are {0, 0.35, 0.40, 1}; they stay ascending
				// within 0..1 only while basePosition is between 0 and 0.95.
				blend.Positions = new float[] { 0.0f, basePosition, basePosition + 0.05f, 1.0f };
				blend.Colors = colors;
				brush.InterpolationColors = blend;

				g.FillRectangle(brush, rect);
			}

			// The highlight is skipped for mostly transparent bases (alpha 80 or less).
			if (baseColor.A > 80)
			{
				Rectangle rfinal = rect;
				if (mode == LinearGradientMode.Vertical)
				{
					// A height of 20 with basePosition 0.35 gives a band 7 pixels high, truncated
					// toward zero.
					rfinal.Height = (int)(rfinal.Height * basePosition);
				}
				else
				{
					rfinal.Width = (int)(rect.Width * basePosition);
				}

				using (SolidBrush b = new SolidBrush(Color.FromArgb(80, 255, 255, 255)))
				{
					g.FillRectangle(b, rfinal);
				}
			}

			if (drawBorder)
			{
				using (Pen pen = new Pen(borderColor))
				{
					g.DrawRectangle(pen, rect);
				}
				// rect is a value copy, so this inset moves the inner border one pixel in without
				// touching the caller's rectangle.
				rect.Inflate(-1, -1);
				using (Pen pen = new Pen(innerBorderColor))
				{
					g.DrawRectangle(pen, rect);
				}
			}
		}

		/// <summary>
		/// 取正确的颜色
		/// </summary>
		private static Color GetColor(Color colorBase, int a, int r, int g, int b)
		{
			int ca = colorBase.A;
			int cr = colorBase.R;
			int cg = colorBase.G;
			int cb = colorBase.B;

			// Each channel is the base value plus its offset, clamped to 0..255, so negative
			// offsets darken and oversized sums saturate.
			if (a + ca > 255) a = 255; else a = Math.Max(a + ca, 0);
			if (r + cr > 255) r = 255; else r = Math.Max(r + cr, 0);
			if (g + cg > 255) g = 255; else g = Math.Max(g + cg, 0);
			if (b + cb > 255) b = 255; else b = Math.Max(b + cb, 0);

			return Color.FromArgb(a, r, g, b);
		}
	}
}
