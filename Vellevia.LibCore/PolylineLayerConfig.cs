/*
 * Stores a polyline layer as a PolylineLayer XML element. Size, line width and position are
 * integer attributes, and the whole point set is one string in PolylinePoints. The colour goes
 * through the XmlColorType wrapper, which converts ContentColor with SerializeHelper.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("PolylineLayer")]
    public class PolylineLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// 多边形宽度
        /// </summary>
        [XmlAttribute("PolylineWidth")]
        public int PolylineWidth;
        /// 多边形高度
        /// </summary>
        [XmlAttribute("PolylineHeight")]
        public int PolylineHeight;
        /// 多边形点集
        /// </summary>
        [XmlAttribute("PolylinePoints")]
        public string PolylinePoints;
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
        /// ContentColor has no initializer, so on a fresh object it is default(Color), which equals
        /// Color.Empty. That is the value this getter passes to SerializeHelper unless a colour was
        /// set or loaded first.
        /// </summary>
        [XmlElement("Color")]
        /// 属性： string字段，可以XML序列化的Color,颜色如：#FFFF0000
        /// </summary>
        public string XmlColorType
        {
            // The getter runs on each save; the setter runs when the Color element is read.
            get { return SerializeHelper.SerializeColor(ContentColor); }
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// X
        /// </summary>
        [XmlAttribute("X")]
        public int X;
        /// <summary>
        /// Y	
        /// </summary>
        [XmlAttribute("Y")]
        public int Y;
    }
}
