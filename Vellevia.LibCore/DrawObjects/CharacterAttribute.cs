/*
 * Describes one character of a text element: its content, font and colour, plus the layout results
 * (bounds, measured size, row, index) filled in when the text is arranged. Two computed flags mark
 * line breaks and the end marker, and JsonIgnore keeps them out of saved JSON.
 */
using System.Drawing;
using Newtonsoft.Json;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 文本中单个字符的内容、格式与排版位置
    /// </summary>
    public class CharacterAttribute
    {
        /// <summary>
        /// 字符内容（含组合符号时可多于一个 char）
        /// </summary>
        public string Content { get; set; } = "";

        public FontFormat FontFormat { get; set; }

        public Color FontColor { get; set; } = Color.Black;

        /// <summary>
        /// 排版后的字符区域
        /// </summary>
        public RectangleF Bounds { get; set; }

        /// <summary>
        /// 测量的字符大小
        /// </summary>
        public SizeF CharSize { get; set; }

        /// <summary>
        /// 所在行
        /// </summary>
        public int Row { get; set; }

        /// <summary>
        /// 在文本中的序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 自动换行插入的换行符
        /// </summary>
        public bool IsAutoRNChar { get; set; }

        /// <summary>
        /// 换行符
        /// </summary>
        [JsonIgnore]
        public bool IsRNChar
        {
            // All three newline spellings count, so CRLF stored as one entry, a lone CR and a lone
            // LF are each treated as a line break.
            get { return Content == "\r" || Content == "\n" || Content == "\r\n"; }
        }

        /// <summary>
        /// 指代符（末尾不显示的字符）
        /// </summary>
        [JsonIgnore]
        public bool IsTermChar
        {
            get { return Content == "\0"; }
        }

        public CharacterAttribute Clone()
        {
            // MemberwiseClone copies the string and the colour and layout structs as values.
            // FontFormat is cloned separately so the copy does not share it.
            CharacterAttribute ca = (CharacterAttribute)this.MemberwiseClone();
            ca.FontFormat = FontFormat?.Clone();
            return ca;
        }
    }
}
