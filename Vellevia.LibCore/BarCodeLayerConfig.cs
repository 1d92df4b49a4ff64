/*
 * Holds the settings of one barcode layer and maps them to a BarCodeLayer XML element through
 * XmlSerializer. Most fields become attributes. Color and Font values are marked XmlIgnore and are
 * carried by wrapper properties that convert them through SerializeHelper each time the object is
 * written or read. The nested XmlFont struct is also used by the date/time and serial number layer
 * classes for their fonts. The rendered Bitmap has no wrapper, so it exists only in memory and is
 * never saved.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace Vellevia.LibCore
{
    [XmlRoot("BarCodeLayer")]
    public class BarCodeLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// 图层内容
        /// </summary>
        [XmlAttribute("Content")]
        public string Content;
        [XmlAttribute("CodeType")]
        /// 条码类型
        /// </summary>
        public int CodeType;
        [XmlAttribute("CodeSize")]
        /// 条码尺寸
        /// </summary>
        public int CodeSize;
        [XmlAttribute("IsShowText")]
        /// 是否显示文本
        /// </summary>
        public bool IsShowText;

        /// <summary>
        /// The getter runs on every save, so tm_t must hold the bar colour before serializing. When
        /// Color1 is read, the setter replaces tm_t.
        /// </summary>
        [XmlElement("Color1")]
        /// 条码颜色
        /// </summary>
        public string XmlColorType1
        {
            get { return SerializeHelper.SerializeColor(tm_t); }
            set { tm_t = SerializeHelper.DeserializeColor(value); }
        }
        [XmlElement("Color2")]
        /// 图片颜色
        /// </summary>
        public string XmlColorType2
        {
            get { return SerializeHelper.SerializeColor(tm_k); }
            set { tm_k = SerializeHelper.DeserializeColor(value); }
        }
        [XmlElement("Color3")]
        /// 文本颜色
        /// </summary>
        public string XmlColorType3
        {
            get { return SerializeHelper.SerializeColor(tm_zt); }
            set { tm_zt = SerializeHelper.DeserializeColor(value); }
        }
        /// <summary>
        /// tm_t, tm_k and tm_zt are the in-memory colours behind Color1, Color2 and Color3.
        /// XmlIgnore stops the serializer from handling the Color struct itself.
        /// </summary>
        [XmlIgnore]
        public Color tm_t;
        [XmlIgnore]
        public Color tm_k;
        [XmlIgnore]
        public Color tm_zt;




        [XmlAttribute("supplementText")]
        /// 补充文本
        /// </summary>
        public string supplementText;
        [XmlAttribute("Rotat")]
        /// 旋转度数
        /// </summary>
        public int Rotat;
        [XmlAttribute("ReverseColor")]
        /// 反色
        /// </summary>
        public bool ReverseColor;
        [XmlAttribute("DataSource")]
        /// 数据来源
        /// </summary>
        public int DataSource;


        /// <summary>
        /// 文本字体
        /// </summary>
        [XmlIgnore]
        public Font ContentFont;
        /// <summary>
        /// 属性： XmlFont类型字段，可以XML序列化的Font
        /// </summary>
        public XmlFont XmlFontObject
        {
            // No XmlElement name is given, so the serializer writes this under the property name
            // XmlFontObject. The getter converts ContentFont on every save.
            get { return SerializeHelper.SerializeFont(this.ContentFont); }
            set { ContentFont = SerializeHelper.DeserializeFont(value); }
        }
        /// <summary>
        /// Font has no public parameterless constructor, so XmlSerializer cannot read it back. This
        /// struct keeps only the four values needed to rebuild one: family name, unit, size and
        /// style.
        /// </summary>
        public struct XmlFont
        {
            /// <summary>
            /// f must not be null, because its members are read directly. Only the family name is
            /// kept, not the FontFamily object.
            /// </summary>
            public XmlFont(Font f)
            {
                this.FontFamily = f.FontFamily.Name;
                this.GraphicsUnit = f.Unit;
                this.Size = f.Size;
                this.Style = f.Style;
            }
            public Font ToFont()
            {
                // The argument order matches Font(string, float, FontStyle, GraphicsUnit). A
                // default XmlFont has Size 0, which that constructor rejects with an
                // ArgumentException.
                return new Font(this.FontFamily, this.Size, this.Style, this.GraphicsUnit);
            }
            public string FontFamily;
            public GraphicsUnit GraphicsUnit;
            public float Size;
            public FontStyle Style;
        }

        [XmlAttribute("Align")]
        /// 对齐方式
        /// </summary>
        public int Align;
        [XmlAttribute("Position")]
        /// 位置
        /// </summary>
        public DrawObjects.TextPosition Position;
        [XmlAttribute("ErrorLevel")]
        /// 二维码纠错等级
        /// </summary>
        public int ErrorLevel;

        [XmlAttribute("ExtAttr")]
        /// QRCode扩展参数
        /// </summary>
        public byte[] ExtAttr;

        [XmlAttribute("ECIMode")]
        /// ECI模型
        /// </summary>
        public int ECIMode;
        [XmlAttribute("XDimension")]
        /// 条码尺寸
        /// </summary>
        public float XDimension;
        [XmlAttribute("Width")]
        /// 图层宽度，单位mm
        /// </summary>
        public float Width;
        /// <summary>
        /// BarcodeHelper.ComputeHeight reads Height and treats any value at or below 0.001 as
        /// unset.
        /// </summary>
        [XmlAttribute("Height")]
        /// 图层高度，单位mm
        /// </summary>
        public float Height;
        [XmlAttribute("X")]
        /// 图层X位置，单位mm
        /// </summary>
        public float X;
        [XmlAttribute("Y")]
        /// 图层Y位置，单位mm
        /// </summary>
        public float Y;



        /// <summary>
        /// This holds the runtime image only. With XmlIgnore and no wrapper, it is lost on a save
        /// and reload.
        /// </summary>
        [XmlIgnore]
        public Bitmap Bitmap;

        [XmlAttribute("Var")]
        public string Var;

        [XmlAttribute("IsVar")]
        public bool IsVar;
    }
}
