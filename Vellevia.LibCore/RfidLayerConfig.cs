/*
 * Holds the settings for writing an RFID tag as part of a label and maps them to an RfidLayer XML
 * element, with every member as an attribute. The tag type, data format, target memory area, EPC
 * type and access rules for each area are enums nested in DrawRfid. The initializers set HEX data,
 * an ISO 18000-6C tag, the EPC area and OPEN access everywhere. Most members are auto-properties,
 * but EPCType is a public field; XmlSerializer writes both the same way.
 */
using System.Xml.Serialization;
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore
{
    /// <summary>
    /// XmlSerializer builds the object with its parameterless constructor before reading
    /// attributes, so the initializers run first. Any attribute missing from a saved element keeps
    /// the default given here rather than the type's zero value. For example, an element without
    /// EpcBlockAccess still loads with OPEN, and one without WForm loads as HEX.
    /// </summary>
    [XmlRoot("RfidLayer")]
    public class RfidLayerConfig
    {
        /// 图层名称
        /// </summary>
        [XmlAttribute("LayerName")]
        public string LayerName { get; set; }

        /// <summary>
        /// 图层编号
        /// </summary>
        [XmlAttribute("LayerNumber")]
        public int LayerNumber { get; set; }

        /// <summary>
        /// 图层内容
        /// </summary>
        [XmlAttribute("Content")]
        public string Content { get; set; }

        /// <summary>
        /// 块偏移量
        /// </summary>
        [XmlAttribute("StartBlock")]
        public int StartBlock { get; set; }

        /// <summary>
        /// 读写位置
        /// </summary>
        [XmlAttribute("ReadWriteLocation")]
        public int ReadWriteLocation { get; set; }

        /// <summary>
        /// 数据格式
        /// </summary>
        [XmlAttribute("WForm")]
        public DrawRfid.DataTypeEnum WForm { get; set; } = DrawRfid.DataTypeEnum.HEX;

        /// <summary>
        /// 标签类型
        /// </summary>
        [XmlAttribute("RfidType")]
        public DrawRfid.ReaderTypeEnum RfidType { get; set; } = DrawRfid.ReaderTypeEnum.ISO_18000_6C;

        /// <summary>
        /// 选择块
        /// </summary>
        [XmlAttribute("WArea")]
        public DrawRfid.DataBlockPositionEnum WArea { get; set; } = DrawRfid.DataBlockPositionEnum.EPC;

        /// <summary>
        /// EPC类型
        /// </summary>
        [XmlAttribute("EPCType")]
        public DrawRfid.EPCT EPCType = DrawRfid.EPCT.NONE;

        /// <summary>
        /// 最大尝试次数
        /// </summary>
        [XmlAttribute("MaxErrNum")]
        public int MaxErrNum { get; set; } = 0;

        /// <summary>
        /// IsSerialNumber starts as false and IncType, the increment, as 0. Like every member here,
        /// each is written as an attribute of the same name.
        /// </summary>
        [XmlAttribute("IsSerialNumber")]
        public bool IsSerialNumber { get; set; } = false;

        /// <summary>
        /// 增量
        /// </summary>
        [XmlAttribute("IncType")]
        public int IncType { get; set; } = 0;

        /// <summary>
        /// 访问密码
        /// </summary>
        [XmlAttribute("AccessPassword")]
        public string AccessPassword { get; set; } = "00000000";

        /// <summary>
        /// 旧密码
        /// </summary>
        [XmlAttribute("OldAccessPassword")]
        public string OldAccessPassword { get; set; } = "00000000";

        /// <summary>
        /// Kill密码
        /// </summary>
        [XmlAttribute("KillPassword")]
        public string KillPassword { get; set; } = "00000000";

        /// <summary>
        /// EAS
        /// </summary>
        [XmlAttribute("EAS")]
        public bool EAS { get; set; } = false;

        /// <summary>
        /// 是否为INPUT输入变量
        /// </summary>
        [XmlAttribute("IsSharedVariable")]
        public bool IsSharedVariable { get; set; } = false;

        /// <summary>
        /// INPUT输入变量类型
        /// </summary> 
        [XmlAttribute("SharedVariableType")]
        public SharedVariableType SharedVariableType { get; set; } = SharedVariableType.RFID_TID;

        /// <summary>
        /// 芯片EPC访问控制
        /// </summary>
        [XmlAttribute("EpcBlockAccess")]
        public DrawRfid.AccessControlEnum EpcBlockAccess { get; set; } = DrawRfid.AccessControlEnum.OPEN;


        /// <summary>
        /// 芯片U访问控制
        /// </summary>
        [XmlAttribute("UserBlockAccess")]
        public DrawRfid.AccessControlEnum UserBlockAccess { get; set; } = DrawRfid.AccessControlEnum.OPEN;

        /// <summary>
        /// 芯片TID访问控制
        /// </summary>
        [XmlAttribute("TidBlockAccess")]
        public DrawRfid.AccessControlEnum TidBlockAccess { get; set; } = DrawRfid.AccessControlEnum.OPEN;

        /// <summary>
        /// 芯片访问密码访问控制
        /// </summary>
        [XmlAttribute("AccessPwd")]
        public DrawRfid.AccessControlEnum AccessPwd { get; set; } = DrawRfid.AccessControlEnum.OPEN;

        /// <summary>
        /// 芯片Kill密码访问控制
        /// </summary>
        [XmlAttribute("KillPwd")]
        public DrawRfid.AccessControlEnum KillPwd { get; set; } = DrawRfid.AccessControlEnum.OPEN;
    }
}
