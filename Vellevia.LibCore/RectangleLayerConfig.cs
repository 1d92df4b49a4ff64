/*
 * Stores a rectangle layer as a RectangleLayer XML element. The float size and position, the line
 * width and the reverse-colour flag are attributes. The colour goes through the XmlColorType
 * string wrapper, which converts ContentColor with SerializeHelper.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("RectangleLayer")]
    public class RectangleLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// 矩形宽度
        /// </summary>
        [XmlAttribute("RectangWidth")]
        public float RectangWidth;
        /// 矩形高度
        /// </summary>
        [XmlAttribute("RectangHeight")]
        public float RectangHeight;
        /// 线宽
        /// </summary>
        [XmlAttribute("LineWidth")]
        public int LineWidth;

        /// <summary>
        /// 几何颜色
        /// </summary>
        [XmlIgnore]
        public Color ContentColor;
        /// <summary>
        /// ContentColor has no initializer, so until it is set or loaded, the getter serializes
        /// default(Color), which equals Color.Empty. The setter runs when the Color element is
        /// read.
        /// </summary>
        [XmlElement("Color")]
        /// 属性： string字段，可以XML序列化的Color,颜色如：#FFFF0000
        /// </summary>
        public string XmlColorType
        {
            get { return SerializeHelper.SerializeColor(ContentColor); }
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// X
        /// </summary>
        [XmlAttribute("X")]
        public float X;
        /// <summary>
        /// Y	
        /// </summary>
        [XmlAttribute("Y")]
        public float Y;

        /// 反色
        /// </summary>
        [XmlAttribute("ReverseColor")]
        public bool ReverseColor;
    }
}
