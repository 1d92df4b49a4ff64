/*
 * Exposes ValidationUtil's string-to-number parsing as extension methods. Each one forwards its
 * arguments unchanged, so results, including those for unparsable input, always match
 * ValidationUtil.
 */
namespace Vellevia.Utils
{
    /// <summary>
    /// 字符串转数字的扩展写法，规则同 ValidationUtil（无法转换时为 0）
    /// </summary>
    public static class StringParseExtensions
    {
        public static int IntParse(this string value)
        {
            return ValidationUtil.IntParse(value);
        }

        public static int IntParse(this string value, System.Globalization.NumberStyles style)
        {
            return ValidationUtil.IntParse(value, style);
        }

        public static float FloatParse(this string value)
        {
            return ValidationUtil.FloatParse(value);
        }
    }
}
