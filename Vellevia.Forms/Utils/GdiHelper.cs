namespace Vellevia.Forms.Utils
{
    using System.Drawing;

    /// <summary>
    /// Drawing helpers for the Forms controls.
    /// </summary>
    public static class GdiHelper
    {
        /// <summary>
        /// Marks a rectangle as selected: a translucent fill of the colour over what is already
        /// drawn, so text under it stays readable (stands in for an XOR fill, which GDI+ lacks).
        /// </summary>
        public static void DrawXORFillRect(Graphics g, Rectangle rect, Color color)
        {
            using (Brush brush = new SolidBrush(Color.FromArgb(64, color)))
            {
                g.FillRectangle(brush, rect);
            }
        }
    }
}
