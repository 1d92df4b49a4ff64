/*
 * Holds the page and printer settings of a label, plus its list of layers, in a form XmlSerializer
 * can write. Layers is a list of object, so the XmlInclude attributes on the class tell the
 * serializer which layer config types it can meet there. The printer settings are numeric codes
 * described in their comments. AssignFromObject copies those settings, but not the layers, from
 * another instance. The class is partial.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Xml;
using System.Windows.Forms;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.LibCore
{
    [XmlInclude(typeof(ImageLayerConfig)), XmlInclude(typeof(TextLayerConfig)), XmlInclude(typeof(LineLayerConfig))
    , XmlInclude(typeof(RectangleLayerConfig)), XmlInclude(typeof(DiamondLayerConfig)), XmlInclude(typeof(EllipseLayerConfig))
    , XmlInclude(typeof(RoundRectangleLayerConfig)), XmlInclude(typeof(TriangleLayerConfig)), XmlInclude(typeof(PolylineLayerConfig)), XmlInclude(typeof(BarCodeLayerConfig))]
    public partial class PrintConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName;
        /// <summary>
        /// 是否为纸张
        /// </summary>
        public bool IsPaper;
        /// <summary>
        /// 纸张宽度
        /// </summary>
        public float PageWidth;
        /// <summary>
        /// 纸张高度
        /// </summary>
        public float PageHeight;
        /// <summary>
        /// 纸张类型
        /// </summary>
        public PaperType PaperType;

        /// <summary>
        /// The default of 12 matches the dpiY default in BarcodeHelper.
        /// PagerSetting.MillimeterToPixel multiplies millimetres by such a factor, so 12 turns 10
        /// mm into 120 pixels.
        /// </summary>
        public float DPIX = 12f;
        public float DPIY = 12f;
        /// <summary>
        /// 间隙纸长度，单位mm
        /// </summary>
        public int Gap = 3;

        /// <summary>
        /// 打印浓度，1-自动、 2-特淡、 3-淡、 4-中、 5-浓、 6-特浓
        /// </summary>
        public int Density = 4;
        /// <summary>
        /// 打印速度，1-自动、 2-高速3-高速、 4-中速、 5-低速
        /// </summary>
        public int Speed = 4;
        /// <summary>
        /// 水平偏移量
        /// </summary>
        public int OffsetX = 0;
        /// <summary>
        /// 垂直偏移量
        /// </summary>
        public int OffsetY = 0;
        /// <summary>
        /// 碳带规格，0：未知；1：122mm*300m碳带；2：110mm*74m碳带
        /// </summary>
        public int RIBBONNO = 0;
        /// <summary>
        /// 图形旋转角度
        /// </summary>
        public int Rotat = 0;
        /// <summary>
        /// 编码格式，65001：UTF-8，936简体中文GB2312
        /// </summary>
        public int EnCode = 65001;
        /// <summary>
        /// 打印份数
        /// </summary>
        public int Copy = 1;

        /// <summary>
        /// 打印类型
        /// </summary>
        public int FlipType = 0;

        /// <summary>
        /// Layers has no initializer, so it is null until it is assigned or filled by the
        /// serializer. Entries are typed as object so that layers of different types fit in one
        /// list.
        /// </summary>
        public List<object> Layers;

        /// <summary>
        /// 是否保存为本地模式的模版
        /// </summary>
        public bool IsTemplate = false;
        /// <summary>
        /// 模版名称
        /// </summary>
        public string TemplateName;

        /// <summary>
        /// 模版保存位置
        /// preview
        /// no_preview
        /// </summary>
        public string TemplateStorageLocation;

        /// <summary>
        /// DPI is separate from DPIX and DPIY. It has no default here, so it starts at 0, and
        /// AssignFromObject does not copy it.
        /// </summary>
        public float DPI { get; set; }

        /// <summary>
        /// This Panel is static and created once for the type, so every PrintConfig shares the same
        /// one.
        /// </summary>
        public static Panel panel1 { get; set; } = new Panel();

        /// <summary>
        /// Copies the scalar settings field by field. Layers, DPI and panel1 are left as they were,
        /// so this instance keeps its own layers. obj1 must not be null. A setting added to the
        /// class is copied only if it is also added here.
        /// </summary>
        public void AssignFromObject(PrintConfig obj1)
        {
            this.LayerName = obj1.LayerName;
            this.IsPaper = obj1.IsPaper;
            this.PageWidth = obj1.PageWidth;
            this.PageHeight = obj1.PageHeight;
            this.PaperType = obj1.PaperType;
            this.RIBBONNO = obj1.RIBBONNO;
            this.Rotat = obj1.Rotat;
            this.EnCode = obj1.EnCode;
            this.DPIX = obj1.DPIX;
            this.DPIY = obj1.DPIY;
            this.Gap = obj1.Gap;
            this.Speed = obj1.Speed;
            this.Density = obj1.Density;
            this.OffsetX = obj1.OffsetX;
            this.OffsetY = obj1.OffsetY;
            this.Copy = obj1.Copy;
            this.FlipType = obj1.FlipType;
            this.IsTemplate = obj1.IsTemplate;
            this.TemplateName = obj1.TemplateName;
            this.TemplateStorageLocation = obj1.TemplateStorageLocation;
        }
    }
}
