/*
 * Holds nullable text settings for drawing: size, font name, effect, bold, italic, underline,
 * strikeout, alignment, spacing and SSScript. Most start at a default such as size 12 and Arial.
 * FontFamily is worked out from the font name on each read through CommonUtil.GetFontFamily. Clone
 * normally copies through a JSON round trip. It returns the same instance while
 * ShareMemery.PreviewFlag is set. It falls back to a property-by-property copy when the round trip
 * throws or gives a size that is missing or below 1. MakeEmpty sets every setting to null.
 */
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using System;
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 字体格式
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class FontFormat
    {
        private float? _fontSize = 12;
        public float? FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        private string _fontName = "Arial";
        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }
        /// <summary>
        /// FontFamily
        /// </summary>
        public FontFamily FontFamily { get { return CommonUtil.GetFontFamily(_fontName); } }
        private FontEffect? _effect = FontEffect.None;
        /// <summary>
        /// 字体效果
        /// </summary>
        public FontEffect? Effect
        {
            get { return _effect; }
            set { _effect = value; }
        }
        private bool? _italic = false;
        /// <summary>
        /// 斜体
        /// </summary>
        public bool? Italic
        {
            get { return _italic; }
            set { _italic = value; }
        }
        /// <summary>
        /// Bold starts as true, so a new FontFormat draws bold text unless Bold is set to false.
        /// </summary>
        private bool? _bold = true;
        /// <summary>
        /// 粗体
        /// </summary>
        public bool? Bold
        {
            get { return _bold; }
            set { _bold = value; }
        }
        private bool? _underline = false;
        /// <summary>
        /// 下滑线
        /// </summary>
        public bool? Underline
        {
            get { return _underline; }
            set { _underline = value; }
        }
        private bool? _strikeout = false;
        /// <summary>
        /// 删除线
        /// </summary>
        public bool? Strikeout
        {
            get { return _strikeout; }
            set { _strikeout = value; }
        }

        /// <summary>
        /// 横向相对位置
        /// </summary>
        public HorizontalAlignment? HorizontalAlignment { get; set; }
        /// <summary>
        /// 纵向相对位置
        /// </summary>
        public VerticalAlignment? VerticalAlignment { get; set; }

        private int? _characterSpacing = 0;
        /// <summary>
        /// 字符间距
        /// </summary>
        public int? CharacterSpacing
        {
            get { return _characterSpacing; }
            set { _characterSpacing = value; }
        }
        private int? _lineSpacing = 0;
        /// <summary>
        /// 行间距
        /// </summary>
        public int? LineSpacing
        {
            get { return _lineSpacing; }
            set { _lineSpacing = value; }
        }
        /// <summary>
        /// SSScript
        /// </summary>
        public SSScript? SSScript
        {
            get { return _SSScript; }
            set { _SSScript = value; }
        }
        private SSScript? _SSScript = DrawObjects.SSScript.None;
        public FontFormat Clone()
        {
            try
            {
                // While PreviewFlag is set, the caller gets this very object, not a copy, so
                // changes made to the result also change the source.
                if (ShareMemery.PreviewFlag)
                    return this;

                string str = JsonConvert.SerializeObject(this);
                FontFormat m = JsonConvert.DeserializeObject<FontFormat>(str);
                // The round-trip copy is rejected when the result is null or its FontSize is null
                // or below 1, for example 0.5. The fallback then copies each property directly, so
                // the original size, including 0.5, is still carried over.
                if (m == null || m.FontSize == null || m.FontSize < (float)1)
                    return new FontFormat()
                    {
                        FontName = FontName,
                        Bold = Bold,
                        CharacterSpacing = CharacterSpacing,
                        Effect = Effect,
                        FontSize = FontSize,
                        HorizontalAlignment = HorizontalAlignment,
                        Italic = Italic,
                        LineSpacing = LineSpacing,
                        SSScript = SSScript,
                        Strikeout = Strikeout,
                        Underline = Underline,
                        VerticalAlignment = VerticalAlignment,
                    };
                else
                    return m;
            }
            catch (Exception)
            {
            }
            // This is reached only when serialization or deserialization throws. The same direct
            // copy is built, and every copied value is a string or a nullable value type, so the
            // new object shares no mutable state with this one.
            return new FontFormat()
            {
                FontName= FontName,
                Bold= Bold,
                CharacterSpacing= CharacterSpacing,
                Effect= Effect,
                FontSize= FontSize,
                HorizontalAlignment= HorizontalAlignment,
                Italic= Italic,
                LineSpacing= LineSpacing,
                SSScript= SSScript,
                Strikeout= Strikeout,
                Underline= Underline,
                VerticalAlignment= VerticalAlignment,
            };
        }

        /// <summary>
        /// 造成空属性值只需做属性类型的判断就意义了
        /// </summary>
        public void MakeEmpty()
        {
            // The first six settings are cleared through their fields and the rest through their
            // setters, which only assign, so all twelve settings end up null.
            _fontSize = null;
            _fontName = null;
            _bold = null;
            _italic = null;
            _underline = null;
            _strikeout = null;
            HorizontalAlignment = null;
            VerticalAlignment = null;
            CharacterSpacing = null;
            LineSpacing = null;
            Effect = null;
            SSScript = null;
        }
    }
}
