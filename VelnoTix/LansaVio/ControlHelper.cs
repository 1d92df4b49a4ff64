// ControlHelper: written from its callers (LansaVio ImportExcel, TemplateLibrary, SelectMaterial): measures
// a caption so a button can be sized to its (localized) text.
using System;
using System.Drawing;

namespace VelnoTix.LansaVio
{
    public static class ControlHelper
    {
        /// <summary>Width in pixels of the text drawn in the given font, rounded up.</summary>
        public static int GetStringWidth(string strSource, Graphics g, Font font)
        {
            if (string.IsNullOrEmpty(strSource))
                return 0;
            return (int)Math.Ceiling(g.MeasureString(strSource, font).Width);
        }
    }
}
