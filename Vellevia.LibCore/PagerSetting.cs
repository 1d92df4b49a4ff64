/*
 * Converts a millimetre length to pixels by multiplying it by a per-millimetre factor.
 */
using System.Windows.Forms;

namespace Vellevia.LibCore
{
    public class PagerSetting
    {
        ///  <summary>
        ///  将毫米值换算为像素
        ///  </summary>
        ///  <param name="length">长度值</param>
        ///  <returns>实际转换后的长度</returns>
        public static double MillimeterToPixel(float DPI, double length)
        {
            // With the default factor of 12 used in PrintConfig, 25 mm becomes 300.
            return DPI * length;
        }
    }
}
