using System.Xml.Serialization;

namespace Vellevia.LibCore
{
    public partial class SerialNumberLayerConfig
    {
        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlAttribute("FontName")]
        public string FontName;
        /// <summary>
        /// 字体大小
        /// </summary>
        [XmlAttribute("FontSize")]
        public float FontSize;
        /// <summary>
        /// 字体样式（粗体、下划线、斜体另有字段）
        /// </summary>
        [XmlAttribute("FontStyle")]
        public int FontStyle;
    }
}
