/*
 * XML shape of a text layer under the TextLayer root. Font and colour are not written directly.
 * ContentFont and ContentColor are ignored, and XmlFontObject and XmlColorType convert them
 * through SerializeHelper, building a new value on each read or write. FontName, FontSize,
 * FontStyle, Bold, Italic and UnderLine are stored separately next to the Font element. Nothing
 * here keeps them in step with ContentFont.
 */
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("TextLayer")]
    public class TextLayerConfig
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
        /// 文本内容
        /// </summary>
        [XmlAttribute("Content")]
        public string Content;
        /// <summary>
        /// 文本角度
        /// </summary>
        [XmlAttribute("Angle")]
        public int Angle;
        /// <summary>
        /// 文本字体
        /// </summary>
        [XmlIgnore]
        public Font ContentFont;
        [XmlElement("Font")]
        public BarCodeLayerConfig.XmlFont XmlFontObject
        {
            // A null ContentFont is written as an empty XmlFont rather than left out.
            get { return SerializeHelper.SerializeFont(this.ContentFont); }
            // Reading an XmlFont with no family, or a size of zero or less, leaves ContentFont
            // null.
            set { ContentFont = SerializeHelper.DeserializeFont(value); }
        }
        /// <summary>
        /// 字体名称
        /// </summary>
        [XmlAttribute("FontName")]
        public string FontName;
        /// <summary>
        /// 字号
        /// </summary>
        [XmlAttribute("FontSize")]
        public float FontSize;
        /// <summary>
        /// 字体样式
        /// </summary>
        [XmlAttribute("FontStyle")]
        public int FontStyle;
        [XmlAttribute("Bold")]
        public bool Bold;
        [XmlAttribute("Italic")]
        public bool Italic;
        [XmlAttribute("UnderLine")]
        public bool UnderLine;
        /// <summary>
        /// 竖排文字
        /// </summary>
        [XmlAttribute("IsVerticalText")]
        public bool IsVerticalText;
        /// <summary>
        /// 前景色
        /// </summary>
        [XmlIgnore]
        public Color ContentColor;
        /// <summary>
        /// An empty Color element reads back as black. A missing one never calls the setter, so
        /// ContentColor stays Color.Empty.
        /// </summary>
        [XmlElement("Color")]
        public string XmlColorType
        {
            get { return SerializeHelper.SerializeColor(ContentColor); }
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// Nullable, so when the element is absent on reading the field stays null instead of
        /// taking the enum's first value.
        /// </summary>
        [XmlElement("HorizontalAlignment")]
        public HorizontalAlignment? HorizontalAlignment;
        [XmlElement("VerticalAlignment")]
        public VerticalAlignment? VerticalAlignment;
        /// <summary>
        /// 反色
        /// </summary>
        [XmlAttribute("ReverseColor")]
        public bool ReverseColor;
        /// <summary>
        /// 图层宽度、高度
        /// </summary>
        [XmlAttribute("Width")]
        public float Width;
        [XmlAttribute("Height")]
        public float Height;
        [XmlAttribute("X")]
        public float X;
        [XmlAttribute("Y")]
        public float Y;
        [XmlAttribute("Var")]
        public string Var;
        [XmlAttribute("IsVar")]
        public bool IsVar;
    }
}
