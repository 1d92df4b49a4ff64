/*
 * Holds the integer codes used for DrawText direction, and a public entry point that re-runs
 * character layout through BuildCharacterAttributes.
 */
namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawText
    {
        /// <summary>
        /// Direction 的取值：0 横排，1 竖排，2 弧形
        /// </summary>
        public static class TextDirections
        {
            public const int Horizontal = 0;
            public const int Vertical = 1;
            public const int Curve = 2;
        }

        /// <summary>
        /// 按当前宽度重新排列字符
        /// </summary>
        public void EnsureLayout(bool rebuildBounds)
        {
            // All layout work happens in BuildCharacterAttributes; this method only forwards
            // rebuildBounds unchanged.
            BuildCharacterAttributes(rebuildBounds);
        }
    }
}
