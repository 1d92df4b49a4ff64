/*
 * Holds nullable fill settings (a pattern number, a texture number, a line style and a line
 * weight), each starting at a default. Json.NET serializes all public properties. Clone copies the
 * object through a JSON round trip, and MakeEmpty nulls all four fields.
 */
using Newtonsoft.Json;
using System;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 填充格式
    /// </summary>
    [JsonObject(MemberSerialization.OptOut)]
    public class FillFormat
    {
        private int? _fillPattern = 1000;
        public int? FillPattern
        {
            get { return _fillPattern; }
            set { _fillPattern = value; }
        }

        private int? _fillTexture = 0;
        public int? FillTexture
        {
            get { return _fillTexture; }
            set { _fillTexture = value; }
        }

        private LineStyle? _lineStyle = Vellevia.LibCore.LineStyle.Solid;
        public LineStyle? LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value; }
        }

        private float? _lineWeight = 2;
        public float? LineWeight
        {
            get { return _lineWeight; }
            set { _lineWeight = value; }
        }

        /// <summary>
        /// If the round trip throws, the error is dropped and a new FillFormat with the defaults is
        /// returned rather than a copy. The defaults are pattern 1000, texture 0, a solid line and
        /// weight 2.
        /// </summary>
        public FillFormat Clone()
        {
            try
            {
                string str = JsonConvert.SerializeObject(this);
                FillFormat m = JsonConvert.DeserializeObject<FillFormat>(str);
                return m;
            }
            catch (Exception)
            {
            }
            return new FillFormat();
        }

        /// <summary>
        /// 造成空属性值只需做属性类型的判断就意义了
        /// </summary>
        public void MakeEmpty()
        {
            _fillPattern = null;
            _fillTexture = null;
            _lineStyle = null;
            _lineWeight = null;
        }
    }
}
