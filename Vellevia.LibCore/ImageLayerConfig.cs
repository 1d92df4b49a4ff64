/*
 * Stores an image layer as an ImageLayer XML element, with every field as an attribute. The
 * picture can be referenced by a file path, raw bytes in FileData, a folder name or a Base64
 * string. It also carries size, position, rotation and the reverse-colour flag.
 */
using System.Xml.Serialization;

namespace Vellevia.LibCore
{
    [XmlRoot("ImageLayer")]
    public class ImageLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber;
        /// 数据来源
        /// </summary>
        [XmlAttribute("DataSource")]
        public int DataSource;


        /// <summary>
        /// PrintConfigDraw.GetImg takes a parameter of the same name; when that parameter is true,
        /// it returns the given path untouched instead of looking it up or downloading it.
        /// </summary>
        [XmlAttribute("IsVar")]
        public bool IsVar;
        /// 图片名称
        /// </summary>
        [XmlAttribute("ImageFilePath")]
        public string ImageFilePath;
        /// <summary>
        /// The byte array is mapped to an attribute, so XmlSerializer stores it as base64 text
        /// inside the attribute value.
        /// </summary>
        [XmlAttribute("FileData")]
        public byte[] FileData;


        [XmlAttribute("ImageFolder")]
        public string ImageFolder;
        /// <summary>
        /// ImageBase64 is a plain string, and nothing in this class converts between it and
        /// FileData.
        /// </summary>
        [XmlAttribute("ImageBase64")]
        public string ImageBase64;
        /// 图片宽度
        /// </summary>
        [XmlAttribute("Width")]
        public float Width;
        /// 图片高度
        /// </summary>
        [XmlAttribute("Height")]
        public float Height;
        /// 反色
        /// </summary>
        [XmlAttribute("ReverseColor")]
        public bool ReverseColor;
        /// 旋转
        /// </summary>
        [XmlAttribute("Rotat")]
        public int Rotat;
        [XmlAttribute("IsFlag")]
        public bool IsFlag;
        /// X
        /// </summary>
        [XmlAttribute("X")]
        public float X;
        /// Y	
        /// </summary>
        [XmlAttribute("Y")]
        public float Y;


    }
}
