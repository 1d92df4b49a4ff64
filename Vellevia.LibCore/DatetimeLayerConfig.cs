/*
 * Describes a date/time text layer for XML storage. Font and colour are kept in XmlIgnore fields
 * and written through wrapper properties that convert them with SerializeHelper; the font uses
 * BarCodeLayerConfig.XmlFont. DateFormat and TimeFormat hold the format strings as plain
 * attributes. The Italic flag is stored under the attribute name Liailc, so renaming that
 * attribute would stop existing files from loading it. The class is partial.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
namespace Vellevia.LibCore
{
    [XmlRoot("DatetimeLayer")]
    public partial class DatetimeLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// <summary>
        /// 图层内容
        /// </summary>
        [XmlAttribute("Content")]
        public string Content;

        /// 文本角度
        /// </summary>
        [XmlAttribute("Angle")]
        public int Angle;

        /// <summary>
        /// This field is not serialized directly; XmlFontObject below saves it under the element
        /// name Font.
        /// </summary>
        [XmlIgnore]
        /// 文本字体
        /// </summary>
        public Font ContentFont;

        [XmlElement("Font")]
        /// 属性： XmlFont类型字段，可以XML序列化的Font
        /// </summary>
        public BarCodeLayerConfig.XmlFont XmlFontObject
        {
            // The getter runs on every save. On load, the setter replaces ContentFont with a new
            // Font built from the stored family, size, style and unit.
            get { return SerializeHelper.SerializeFont(this.ContentFont); }
            set { ContentFont = SerializeHelper.DeserializeFont(value); }
        }

        [XmlElement("Color")]
        /// 属性： string字段，可以XML序列化的Color,颜色如：#FFFF0000
        /// </summary>
        public string XmlColorType
        {
            // ContentColor makes the same round trip, stored as a string element named Color. With
            // no initializer, ContentColor is default(Color), which equals Color.Empty, until it
            // is set or loaded.
            get { return SerializeHelper.SerializeColor(ContentColor); }
            set { ContentColor = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// 获取或设置分隔符
        /// </summary>
        [XmlAttribute("SplitChar")]
        public string SplitChar { get; set; }

        /// 前景色
        /// </summary>
        [XmlIgnore]
        public Color ContentColor;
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
        /// 宽
        /// </summary>
        [XmlAttribute("Width")]
        public float Width;
        /// 高
        /// </summary>
        [XmlAttribute("Height")]
        public float Height;
        /// 粗体
        /// </summary>
        [XmlAttribute("Bold")]
        public bool Bold;
        /// 下划线
        /// </summary>
        [XmlAttribute("UnderLine")]
        public bool UnderLine;
        /// 斜体
        /// </summary>
        [XmlAttribute("Liailc")]
        public bool Italic;
        /// 反色
        /// </summary>
        [XmlAttribute("ReverseColor")]
        public bool ReverseColor;
        /// <summary>
        /// 横坐标对齐方式
        /// </summary>
        [XmlElement("HorizontalAlignment")]
        public Nullable<HorizontalAlignment> HorizontalAlignment;
        /// 纵坐标对齐方式
        /// </summary>
        [XmlElement("VerticalAlignment")]
        public Nullable<VerticalAlignment> VerticalAlignment;

        /// 日期格式
        /// </summary>
        [XmlAttribute("DateFormat")]
        public string DateFormat { get; set; }

        /// 时间格式
        /// </summary>
        [XmlAttribute("TimeFormat")]
        public string TimeFormat { get; set; }
    }
}
