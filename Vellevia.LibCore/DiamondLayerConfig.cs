/*
 * Stores a diamond shape layer as a DiamondLayer XML element. Size, line width and position are
 * integer attributes. The fill colour lives in ContentColor and is written and read as a string
 * through XmlColorType with SerializeHelper.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("DiamondLayer")]
    public class DiamondLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// <summary>
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// 菱形宽度
        /// </summary>
        [XmlAttribute("DiamondWidth")]
        public int DiamondWidth;
        /// 菱形高度
        /// </summary>
        [XmlAttribute("DiamondHeight")]
        public int DiamondHeight;
        /// 线宽
        /// </summary>
        [XmlAttribute("LineWidth")]
        public int LineWidth;
        /// <summary>
        /// 填充色
        /// </summary>
        [XmlElement("Color")]
        public string XmlColorType
        {
            // This runs on every save. ContentColor has no initializer, so until it is set or
            // loaded it is default(Color), which equals Color.Empty.
            get { return SerializeHelper.SerializeColor(ContentColor); }
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// XmlIgnore keeps the serializer away from the Color struct; the string wrapper above
        /// carries this value instead.
        /// </summary>
        [XmlIgnore]
        public Color ContentColor;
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
