/*
 * XML shape of a line layer, read and written by XmlSerializer under the LineLayer root. Plain
 * fields map to attributes. The Color value is not serialized directly: ContentColor is ignored,
 * and XmlColorType carries it as a #AARRGGBB string through SerializeHelper in both directions.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("LineLayer")]
    public class LineLayerConfig
    {
        /// <summary>
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// <summary>
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// <summary>
        /// 线宽
        /// </summary>
        [XmlAttribute("lineWidth")]
        public int lineWidth;
        /// <summary>
        /// 方向，0：竖线，1：横线
        /// </summary>
        [XmlAttribute("lineDirect")]
        public int lineDirect;
        /// <summary>
        /// 线长
        /// </summary>
        [XmlAttribute("lineLength")]
        public float lineLength;
        [XmlIgnore]
        public Color ContentColor;
        [XmlElement("Color")]
        public string XmlColorType
        {
            get { return SerializeHelper.SerializeColor(ContentColor); }
            // An empty value becomes black, and non-hex text is passed to Color.FromName. If the
            // Color element is missing, the setter never runs and ContentColor stays Color.Empty.
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// 起点
        /// </summary>
        [XmlAttribute("X")]
        public float X;
        [XmlAttribute("Y")]
        public float Y;
        /// <summary>
        /// 终点
        /// </summary>
        [XmlAttribute("X1")]
        public float X1;
        [XmlAttribute("Y1")]
        public float Y1;
    }
}
