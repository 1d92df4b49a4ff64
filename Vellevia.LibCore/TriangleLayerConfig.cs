using System.Drawing;
using System.Xml.Serialization;

namespace Vellevia.LibCore
{
  /// <summary>
  /// 表示三角形层配置
  /// </summary>
  [XmlRoot("TriangleLayer")]
  public class TriangleLayerConfig
  {
    /// <summary>
    /// 表示层名称
    /// </summary>
    [XmlAttribute("LayerName")]
    public string LayerName;

    /// <summary>
    /// 表示层序号
    /// </summary>
    [XmlAttribute("LayerNumber")]
    public int LayerNumber;

    /// <summary>
    /// 表示三角形宽
    /// </summary>
    [XmlAttribute("TriangleWidth")]
    public int TriangleWidth;

    /// <summary>
    /// 表示三角形高
    /// </summary>
    [XmlAttribute("TriangleHeight")]
    public int TriangleHeight;

    /// <summary>
    /// 表示线宽
    /// </summary>
    [XmlAttribute("LineWidth")]
    public int LineWidth;

    /// <summary>
    /// 表示内容颜色
    /// </summary>
    [XmlIgnore]
    public Color ContentColor;

    /// <summary>
    /// 表示X坐标
    /// </summary>
    [XmlAttribute("X")]
    public int X;

    /// <summary>
    /// 表示Y坐标
    /// </summary>
    [XmlAttribute("Y")]
    public int Y;

    /// <summary>
    /// 表示内容颜色的序列化形式
    /// </summary>
    [XmlElement("Color")]
    public string XmlColorType
    {
      // ContentColor is marked XmlIgnore, so the color is saved and loaded only through this
      // string, written as the Color element. On load the setter runs and overwrites ContentColor.
      get { return SerializeHelper.SerializeColor(ContentColor); }
      set { ContentColor = SerializeHelper.DeserializeColor(value); }
    }
  }
}
