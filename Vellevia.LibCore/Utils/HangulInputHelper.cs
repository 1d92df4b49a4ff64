namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 韩文输入
    /// </summary>
    public static class HangulInputHelper
    {
        /// <summary>
        /// 是否全部为韩文字符（音节或字母）
        /// </summary>
        public static bool IsKoreanCharacter(string text)
        {
            if (string.IsNullOrEmpty(text)) return false;
            foreach (char c in text)
            {
                bool korean = (c >= '\uAC00' && c <= '\uD7A3')    // 音节
                    || (c >= '\u1100' && c <= '\u11FF')           // 字母
                    || (c >= '\u3130' && c <= '\u318F');          // 兼容字母
                if (!korean) return false;
            }
            return true;
        }
    }
}
