/*
 * Stores an ellipse layer as an EllipseLayer XML element. The float size and top-left position,
 * the line width and the reverse-colour flag are attributes. The colour is carried through the
 * XmlColorType string wrapper, which converts ContentColor with SerializeHelper.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("EllipseLayer")]
    public class EllipseLayerConfig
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
        /// 椭圆宽度
        /// </summary>
        [XmlAttribute("EllipseWidth")]
        public float EllipseWidth;
        /// 椭圆高度
        /// </summary>
        [XmlAttribute("EllipseHeight")]
        public float EllipseHeight;
        /// 线宽
        /// </summary>
        [XmlAttribute("LineWidth")]
        public int LineWidth;

        /// <summary>
        /// 几何颜色
        /// </summary>
        [XmlElement("Color")]
        public string XmlColorType
        {
            // The getter runs on each save. The setter runs when the Color element is read and
            // overwrites the black default below.
            get { return SerializeHelper.SerializeColor(ContentColor); }
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// This starts as black, so a new ellipse has a colour before any XML is loaded. The
        /// diamond, polyline and rectangle layers instead start from an empty colour.
        /// </summary>
        [XmlIgnore]
        public Color ContentColor = Color.Black;
        /// X
        /// 椭圆左上角水平坐标
        /// </summary>
        [XmlAttribute("X")]
        public float X;
        /// Y	
        /// 椭圆左上角垂直坐标
        /// </summary>
        [XmlAttribute("Y")]
        public float Y;
        /// <summary>
        /// 反色
        /// </summary>
        [XmlAttribute("ReverseColor")]
        public bool ReverseColor;


    }
}
