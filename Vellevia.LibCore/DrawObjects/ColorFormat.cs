/*
 * Holds four nullable colors for text, fill, line and background, each starting at a default.
 * Json.NET serializes every public property. Clone copies the object through a JSON round trip,
 * and MakeEmpty sets every color to null.
 */
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 颜色格式
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class ColorFormat
    {
        private Color? _fontColor = Color.Black;
        public Color? FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        private Color? _fillColor = Color.Transparent;
        public Color? FillColor
        {
            get { return _fillColor; }
            set { _fillColor = value; }
        }

        private Color? _lineColor = Color.Black;
        public Color? LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        private Color? _backgroundColor = Color.White;
        public Color? BackColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }

        /// <summary>
        /// Serializes this object and reads the text back into a new instance. If either step
        /// throws, the exception is dropped and a fresh ColorFormat with the default colors is
        /// returned instead of a copy.
        /// </summary>
        public ColorFormat Clone()
        {
            try
            {
                string str = JsonConvert.SerializeObject(this);
                ColorFormat m = JsonConvert.DeserializeObject<ColorFormat>(str);
                return m;
            }
            catch (Exception)
            {
            }
            return new ColorFormat();
        }

        /// <summary>
        /// 造成空属性值只需做属性类型的判断就意义了
        /// </summary>
        public void MakeEmpty()
        {
            _fontColor = null;
            _fillColor = null;
            _lineColor = null;
            _backgroundColor = null;
        }
    }
}
