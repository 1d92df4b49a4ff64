using System.Drawing.Drawing2D;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 线型的默认虚线样式（以线宽为单位）
    /// </summary>
    public static class DashPatternManager
    {
        public static float[] GetDefaultDashPattern(DashStyle style)
        {
            switch (style)
            {
                case DashStyle.Dot:
                    return new float[] { 1, 1 };
                case DashStyle.DashDot:
                    return new float[] { 3, 1, 1, 1 };
                case DashStyle.DashDotDot:
                    return new float[] { 3, 1, 1, 1, 1, 1 };
                case DashStyle.Dash:
                default:
                    return new float[] { 3, 1 };
            }
        }
    }
}
