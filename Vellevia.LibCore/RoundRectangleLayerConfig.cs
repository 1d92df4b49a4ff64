/*
 * Stores a rounded rectangle layer as a RoundRectangleLayer XML element. The float size and
 * top-left position, the integer corner radius and line width, and the reverse-colour flag are
 * attributes. The colour goes through the XmlColorType string wrapper, which converts ContentColor
 * with SerializeHelper.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("RoundRectangleLayer")]
    public class RoundRectangleLayerConfig
    {
        /// <summary>
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// 圆矩形宽度
        /// </summary>
        [XmlAttribute("RoundRectangleWidth")]
        public float RoundRectangleWidth;
        /// 圆矩形高度
        /// </summary>
        [XmlAttribute("RoundRectangleHeight")]
        public float RoundRectangleHeight;
        /// 圆角半径
        /// </summary>
        [XmlAttribute("RoundRectangRadius")]
        public int RoundRectangRadius;
        /// 线宽
        /// </summary>
        [XmlAttribute("LineWidth")]
        public int LineWidth;

        /// 几何颜色
        /// </summary>
        [XmlIgnore]
        public Color ContentColor = Color.Black;
        /// <summary>
        /// The getter runs on each save. Because ContentColor starts as black, an object saved
        /// without a colour set still writes black.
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
        /// X and Y are floats, while RoundRectangRadius and LineWidth are ints, so the radius and
        /// line width hold whole numbers only.
        /// </summary>
        [XmlAttribute("X")]
        /// X
        /// 圆矩形左上角水平坐标
        /// </summary>
        public float X;
        [XmlAttribute("Y")]
        /// Y	
        /// 圆矩形左上角垂直坐标
        /// </summary>
        public float Y;
        /// <summary>
        /// 反色
        /// </summary>
        [XmlAttribute("ReverseColor")]
        public bool ReverseColor;
    }
}
