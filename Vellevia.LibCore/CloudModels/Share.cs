using System;
using System.Collections.Generic;

namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// 全局字段数据
    /// </summary>
    public static partial class ShareMemery
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public static string Name { get; set; } = "张三";
        /// <summary>
        /// 手机号
        /// </summary>
        public static string Tel { get; set; } = "";
        /// <summary>
        /// Web端 参数
        /// </summary>
        public static PCUserAction PCUserAction = new PCUserAction();
        /// <summary>
        /// 定位信息
        /// </summary>
        public static LocationResult Location = new LocationResult();
        /// <summary>
        /// 用户UID
        /// </summary>
        public static string ID { get; set; } = "";
        /// <summary>
        /// 个人模板
        /// </summary>
        public static List<PersonalTemplate> Templates { get; set; }
        /// <summary>
        /// Holds the same element type as Templates but is a separate list. Neither list is created
        /// here, so both are null until assigned.
        /// </summary>
        public static List<PersonalTemplate> Files { get; set; }
        /// <summary>
        /// Both URL lists start null, and nothing here fills them.
        /// </summary>
        public static List<string> ExcelUrls { get; set; }
        public static List<string> ImageUrls { get; set; }
        public static int Number { get; set; }
        /// <summary>
        /// 打印数量
        /// </summary>
        public static int PrintNumber { get; set; }
        /// <summary>
        /// 打印excel
        /// </summary>
        public static PrintExcelModel PrintExcel { get; set; }

        /// <summary>
        /// Off by default.
        /// </summary>
        public static bool UseDeviceFont { get; set; } = false;
        /// <summary>
        /// Starts at 0 until device settings are read.
        /// </summary>
        public static int DeviceDeepness { get; set; } = 0;
        /// <summary>
        /// 包名
        /// </summary>
        public static string PackageName { get; set; }
        /// <summary>
        /// These are readonly fields rather than const, so other assemblies read the value at run
        /// time instead of compiling a copy into themselves.
        /// </summary>
        public static readonly string PackageName_VelnoTix = "VelnoTix";
        public static readonly string PackageName_VelleviaMEditor = "VelleviaM.Editor";
        public static readonly string PackageName_ZalterioEditor = "Zalterio.Editor";
        public static readonly string PackageName_HangulEditor = "Hangul.Editor";
        public static readonly string PackageName_TalvalixEditor = "Talvalix.Editor";
        public static readonly string PackageName_HandylabelsEditor = "Handylabels.Editor";
        public static readonly string PackageName_LansaVioEditor = "LansaVio.Editor";
        /// <summary>
        /// Environment starts as an empty string, which matches none of these three names until it
        /// is set.
        /// </summary>
        public static readonly string Environment_Test = "Test";
        public static readonly string Environment_CCC = "CCC";
        public static readonly string Environment_Product = "Product";
        /// <summary>
        /// Stays null until a configuration is loaded, so readers must check for null first.
        /// </summary>
        public static AppConfig AppConfig = null;
        /// <summary>
        /// Inside ShareMemery this field hides System.Environment. Code in this class must write
        /// System.Environment in full to reach the framework type.
        /// </summary>
        public static string Environment = "";
        public static string Version { get; set; }//版本
        /// <summary>
        /// DPIX
        /// </summary>
        public static int DPIX = 96;
        /// <summary>
        /// These are public static fields with no locking here. Every form in the process reads and
        /// writes the same value.
        /// </summary>
        public static bool PreviewFlag = false;
        public static string NetWorkIP = "";
    }

    /// <summary>
    /// 分页组件
    /// </summary>
    public class PageBox
    {
        /// <summary>
        /// These are plain ints with no checks. Nothing here keeps PageIndex inside PageCount or
        /// ties PageLength to the size of Data, and Data is null until set.
        /// </summary>
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
        public int PageLength { get; set; }
        public List<FileMessage> Data { get; set; }

    }

    /// <summary>
    /// Web端数据
    /// </summary>
    public class PCUserAction
    {
        /// <summary>
        /// 用户uid
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 是否上传
        /// </summary>
        public bool IsUpload { get; set; } = false;
        /// <summary>
        /// 打印机SN
        /// </summary>
        public string DeviceSn { get; set; } = "";
        /// <summary>
        /// 打印机种类
        /// </summary>
        public int DeviceType { get; set; }
        /// <summary>
        /// 连接打印机使用次数
        /// </summary>
        public int LinkUseCount { get; set; } = 0;
        /// <summary>
        /// 已打印流水次数
        /// </summary>
        public int PrintLabelCount { get; set; } = 0;
        /// <summary>
        /// 当前打印长度
        /// </summary>
        public int PrintLength { get; set; } = 0;
        /// <summary>
        /// 当前色带连接打印机剩余长度
        /// </summary>
        public float RibSurplus { get; set; }

        /// <summary>
        /// 当前色带Sn
        /// </summary>
        public string RibSn { get; set; } = "";

        /// <summary>
        /// 当前标签sn
        /// </summary>
        public string LableSn { get; set; } = "";
        /// <summary>
        /// The identifiers start as empty strings rather than null. Gap starts at 3.
        /// </summary>
        public string UUID { get; set; } = "";
        public int Gap { get; set; } = 3;
        /// <summary>
        /// 00 间隙
        /// 01 连纸
        /// 02 定孔
        /// 03 黑标
        /// </summary>
        public int PaperType { get; set; } = 1;//纸张打印方式
        /// <summary>
        /// 40°加热时间
        /// </summary>
        public int HeatTime40 { get; set; } = 1200;
        /// <summary>
        /// 5°加热时间
        /// </summary>
        public int HeatTime5 { get; set; } = 1700;
        /// <summary>
        /// Coordinates are kept as strings defaulting to "0", so numeric use needs parsing.
        /// </summary>
        public string LocationX { get; set; } = "0";
        public string LocationY { get; set; } = "0";
        /// <summary>
        /// The region fields default to string.Empty, so they can be concatenated without null
        /// checks.
        /// </summary>
        public string Province { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string Area { get; set; } = string.Empty;

        /// <summary>
        /// 0亮色 1暗色
        /// </summary>
        public int Shading { get; set; } = 0;

        /// <summary>
        /// 材料种类
        /// </summary>
        public MaterialType MaterialType { get; set; }
        /// <summary>
        /// 模板sn
        /// </summary>
        public string TemplateSn { get; set; }
        /// <summary>
        /// 模板宽度
        /// </summary>
        public int TemplateWidth { get; set; }
        /// <summary>
        /// 模板高度
        /// </summary>
        public int TemplateHeight { get; set; }
        /// <summary>
        /// 是否自动识别
        /// </summary>
        public bool IsAuto { get; set; }

    }

    /// <summary>
    /// Result
    /// </summary>
    public class Result
    {
        /// <summary>
        /// A new Result has code 0 and a null ErrorMsg. ResultValue is object, so value types are
        /// boxed and callers must cast back.
        /// </summary>
        public int ResultCode { get; set; } = 0;
        public string ErrorMsg { get; set; } = null;
        public object ResultValue { get; set; }
    }

    /// <summary>
    /// FileSize is a string, not a number, and UploadOrDown is a bare int flag.
    /// </summary>
    public class UploadFile
    {
        public int UploadOrDown { get; set; }
        public int TypeID { get; set; }
        public string FileName { get; set; }
        public string FileSize { get; set; }
        public string FilePath { get; set; }
    }

    #region 自定义格式

    /// <summary>
    /// 用户
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// Type and Sex default to their UnKnown member (0) when not set.
        /// </summary>
        public UserType Type { get; set; }
        /// <summary>
        /// 第三方登录数据
        /// </summary>
        public string Mac { get; set; }
        /// <summary>
        /// 用于用户普通登录
        /// </summary>
        public string Name { get; set; }
        public Gender Sex { get; set; }
        public int Age { get; set; }
        public string HeadImage { get; set; }
        public string Tel { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string OrgName { get; set; }
        public string IndustryId { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        public string Address { get; set; }
        public string CreateTime { get; set; }

        /// <summary>
        /// Null until assigned. LoginCount is stored on its own and is not derived from this list.
        /// </summary>
        public List<LoginRecord> LoginTimes { get; set; }
        public bool LastLogin { get; set; }
        public int LoginCount { get; set; }
        public string ID { get; set; }

    }

    /// <summary>
    /// 个人模板
    /// </summary>
    public class PersonalTemplate
    {
        /// <summary>
        /// 模板id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 创建者uid
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public int DeviceType { get; set; }
        /// <summary>
        /// 底图链接
        /// </summary>
        public string BackgroundImageUrl { get; set; }
        /// <summary>
        /// 展示图链接
        /// </summary>
        public string ThumbnailUrl { get; set; }
        /// <summary>
        /// 特殊扩展展示图链接,此链接为数组
        /// </summary>
        public List<string> ThumbnailUrls { get; set; }
        /// <summary>
        /// 模板名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 模板一级分类
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// 材料类型
        /// </summary>
        public int MaterialType { get; set; }
        /// <summary>
        /// 是否自动识别
        /// </summary>
        public bool IsAuto { get; set; }
        /// <summary>
        /// 纸张类型
        /// </summary>
        public int PaperType { get; set; }
        /// <summary>
        /// 旋转
        /// </summary>
        public int Rotate { get; set; }
        /// <summary>
        /// 是否线材标签
        /// </summary>
        public bool IsCabel { get; set; }
        /// <summary>
        /// 切尾方向
        /// </summary>
        public int TailDirection { get; set; }
        /// <summary>
        /// 切尾长度
        /// </summary>
        public int TailLength { get; set; }
        /// <summary>
        /// 是否推荐模板
        /// </summary>
        public bool IsHot { get; set; }
        /// <summary>
        /// 是否是官方模板
        /// </summary>
        public bool IsTemplate { get; set; }

        /// <summary>
        /// 模板内容,由模板实体JSON转化而来
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 所属一级二级分类
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// 适用端系统
        /// </summary>
        public int TerminalType { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime { get; set; }

    }

    /// <summary>
    /// 系统模板
    /// </summary>
    public class SystemTemplate
    {
        /// <summary>
        /// 模板id
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
        public int DeviceType { get; set; }
        /// <summary>
        /// 底图链接
        /// </summary>
        public string BackgroundImageUrl { get; set; }
        /// <summary>
        /// 展示图链接
        /// </summary>
        public string ThumbnailUrl { get; set; }
        /// <summary>
        /// 模板名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 模板一级分类
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 宽度
        /// </summary>
        public float Width { get; set; }
        /// <summary>
        /// 高度
        /// </summary>
        public float Height { get; set; }
        /// <summary>
        /// 材料类型
        /// </summary>
        public int MaterialType { get; set; }
        /// <summary>
        /// 是否自动识别
        /// </summary>
        public bool IsAuto { get; set; }
        /// <summary>
        /// 纸张类型
        /// </summary>
        public int PaperType { get; set; }
        /// <summary>
        /// 旋转
        /// </summary>
        public int Rotate { get; set; }
        /// <summary>
        /// 是否线材标签
        /// </summary>
        public bool IsCabel { get; set; }
        /// <summary>
        /// 切尾方向
        /// </summary>
        public int TailDirection { get; set; }
        /// <summary>
        /// 切尾长度
        /// </summary>
        public int TailLength { get; set; }
        /// <summary>
        /// 是否推荐模板
        /// </summary>
        public bool IsHot { get; set; }

        /// <summary>
        /// 模板内容,由模板实体JSON转化而来
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// These are per-terminal contents kept beside Content. Nothing in this class keeps them in
        /// step.
        /// </summary>
        public string AndroidContent { get; set; }
        public string IosContent { get; set; }
        public string PcContent { get; set; }

        /// <summary>
        /// 所属一级分类
        /// </summary>
        public string ClassName1 { get; set; }
        /// <summary>
        /// 所属二级分类
        /// </summary>
        public string ClassName2 { get; set; }
        /// <summary>
        /// 适用端系统
        /// </summary>
        public int TerminalType { get; set; }
        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }
        /// <summary>
        /// 间隙
        /// </summary>
        public int Gap { get; set; }
    }

    /// <summary>
    /// 文件公共参数
    /// </summary>
    public struct FileCom_Struct
    {
        /// <summary>
        /// The eight one-byte fields fill offsets 0 to 7, so totallen lands at offset 8 with no
        /// padding. Under the default sequential layout the struct is 12 bytes.
        /// </summary>
        public byte Mat;
        public byte Cut;
        public byte Palie;
        public byte Ziju;
        public byte pitchnum;
        public byte indexsn;
        public byte buchanint;
        public byte buchandec;
        public int totallen;
    }

    /// <summary>
    /// 文件明细参数
    /// </summary>
    public struct FileInf_Struct
    {
        /// <summary>
        /// desreg needs 4-byte alignment, so two padding bytes follow width. That puts desreg at
        /// offset 8, repet at 12 and bytelen at 13, and the size rounds up to 16.
        /// </summary>
        public int stadr;
        public byte hao;
        public byte width;
        public int desreg;
        public byte repet;
        public byte bytelen;
    }

    #endregion

    #region 预留枚举值等
    /// <summary>
    ///设备类型
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// A global DeviceType enum with the same name is declared below. Inside this namespace the
        /// bare name resolves to this one. Some members share a name but not a value across the
        /// two: Vellevia_LCP8320 is 8252 here and 8320 there, and Vellevia_TP76E is 230 here and 8291
        /// there. Converting by name and converting by number therefore give different results.
        /// </summary>
        UnKnown = 0,
        Vellevia_MP7640 = 8241,
        Vellevia_MP7640M = 8289,
        Vellevia_LP6245C = 8257,
        Vellevia_LCP8150 = 8246,
        Vellevia_LCP8150E = 8192,
        Vellevia_LCP8320 = 8252,
        Vellevia_SP350 = 8242,
        Vellevia_SP650 = 8243,
        Vellevia_TP80 = 8233,
        Vellevia_TP80E = 35135529,
        Vellevia_TP86 = 86,
        Vellevia_TP76i = 8235,
        Vellevia_TP76E = 230,
        Vellevia_TP2000 = 8248,
        Vellevia_TP2000M = 8288
    }
	/// <summary>
    /// 打印纸类型
    /// </summary>
    public enum CloudPaperType
    {
        /// <summary>
        /// Gap is 1, Hole 2, Continue 3 and BlackMark 4. This differs from the 00-03 codes listed
        /// on PCUserAction.PaperType, so a value cannot move between the two unchanged.
        /// </summary>
        UnKnown = 0,
        Gap = 1,
        Hole = 2,
        Continue = 3,
        BlackMark = 4
    }

    /// <summary>
    /// 终端系统
    /// </summary>
    public enum TerminalType
    {
        /// <summary>
        /// UnKnown is 0, so an int field left at its default reads as UnKnown when cast.
        /// </summary>
        UnKnown = 0,
        Android =1,
        IOS =2,
        PC = 3
    }
	/// <summary>
    /// 故障类型
    /// </summary>
    public enum FaultType
    {
        UnKnown = 0,
        EXCEPTION =1,
        /// <summary>
        /// 程序异常（Code）与界面线程上报的故障（UI）
        /// </summary>
        Code = EXCEPTION,
        UI = 2,
    }
    #endregion


}

/// <summary>
///设备类型
/// </summary>
public enum DeviceType
{
    /// <summary>
    /// This enum is declared outside any namespace. Code in Vellevia.LibCore.CloudModels must write
    /// global::DeviceType to reach it instead of the namespaced enum.
    /// </summary>
    UnKnown = 0,
    Vellevia_F = 1,
    Vellevia_D = 2,
    Vellevia_TP66 = 1638,
    P70= 12544,
    P76 = 12545,
    P66 = 12546,
    K68 = 12547,
    P76B = 12548,
    Vellevia_G11Pro = 8336,
    Vellevia_G18Pro = 8337,
    Vellevia_G15Pro = 8338,
    Vellevia_G15MPro = 8339,
    Vellevia_G21 = 8340,
    Vellevia_G28 = 8341,
    Vellevia_G25 = 8344,
    Vellevia_G25Plus = 8359,
    Vellevia_T50 = 50,
    Vellevia_T80=80,
    Vellevia_T50Plus = 5001,
    Vellevia_T50Pro = 5002,
    Vellevia_T50S = 5003,
    Vellevia_T50PlusPlus = 5004,
    Vellevia_T80S = 8001,
    Vellevia_T80PRO=8002,
    Vellevia_T80PROPlus = 8003,
    Vellevia_MP50 = 8292,
    Vellevia_MP50PRO = 8293,
    Vellevia_MP50MAX = 8294,
    Vellevia_MP80 = 8547,
    Vellevia_MP80PRO = 8548,
    Vellevia_MP80PLUS = 8549,
    Vellevia_BP327 = 13313,
    Vellevia_BP337 = 13314,
    Vellevia_BP427 = 13315,
    Vellevia_BP437 = 13316,

    Vellevia_BP367 = 13317, // 新增蓝牙打印机（点阵随同种类3）
    Vellevia_BP467 = 13318, // 新增蓝牙打印机（点阵随同种类3）
    
    Vellevia_BP325 = 13319, // 新增蓝牙打印机（点阵随同种类3）

    Vellevia_BP106 = 262, 
    Vellevia_BP106T = 263, 

    Vellevia_BP108 = 264,  
    Vellevia_BP108T = 265, 

    Vellevia_TP80 = 8233,
    Vellevia_SP500 = 8228,
    Vellevia_SP300 = 8229,
    Vellevia_SP600 = 8230,
    Vellevia_LP6400 = 8231,
    Vellevia_Tools = 8232,
    Vellevia_TP76i = 8235,
    Vellevia_TP76i_G = 8327,
    Vellevia_TP86A = 8239,
    Vellevia_TP80A = 8238,
    Vellevia_TP56 = 8325,
    Vellevia_TP76 = 8236,
    Vellevia_TP66i = 8326,
    Vellevia_TP76E = 8291,
    Vellevia_TP86E = 8290,
    Vellevia_TP98 = 13058,   
    Vellevia_MP7640 = 8241,
    Vellevia_SP350 = 8242,
    Vellevia_SP650 = 8243,
    Vellevia_SP750 = 8244,
    Vellevia_SP850 =8245,
    Vellevia_SP850PRO = 13059,
    Vellevia_LCP8150 = 8246,
    Vellevia_LCP8320 = 8320,//贴标机710LC增强版
    Vellevia_SP150 = 8247,
    Vellevia_TP2000 = 8248,
    Vellevia_TP3000 = 13056,
    Vellevia_TP6000 = 13057,
    Vellevia_PP323 = 8249,
    Vellevia_LP6185A = 8250,
    Vellevia_LP6245A = 8251,
    Vellevia_LP6185C = 8256,
    Vellevia_LP6245C = 8257,
    Vellevia_LP6245E = 8258,
    Vellevia_LP7120 = 8259,
    Vellevia_LP7180 = 8261,
    Vellevia_LP7240 = 8263,
    Vellevia_LP7360 = 8265,
    Vellevia_LP7365 = 8267,
    Vellevia_LP5185C = 8272,
    Vellevia_LP5185E = 8273,
    Vellevia_LP5245C = 8274,
    Vellevia_LP5245E = 8275,
    Vellevia_H618GR = 8277,
    Vellevia_H712W = 8280,
    Vellevia_TP2000M = 8288,
    Vellevia_MP7640M = 8289,
    Vellevia_LP5125BT = 5125,
    Vellevia_A4 = 22337,
    Vellevia_KP=8449,
    Vellevia_TP20=8329,
    // 其它窗口和打印驱动按名称用到的类型；编号接在上面之后（不是产品原有的编号）
    CW = 22338,
    CNW = 22339,
    SDK_VSeries7_24 = 22340,
    SDK_0Series7_24 = 22341,
    SDK_HSeries7_24 = 22342,
    SDK_MSeries7_24 = 22343,
    SDK_M0Series7_24 = 22344,
    SDK_0HSeries7_24 = 22345,


}

/// <summary>
/// 性别
/// </summary>
public enum Gender
{
    UnKnown = 0,
    Male = 1,
    Female = 2,
}

/// <summary>
/// 材料类型
/// </summary>
public enum MaterialType
{
    /// <summary>
    /// UnKnown is 0, so PCUserAction.MaterialType reads as UnKnown until set.
    /// </summary>
    UnKnown = 0,
    /// <summary>
    /// 标签
    /// </summary>
    Label = 1,
    /// <summary>
    /// 热缩标签
    /// </summary>
    ShrinkTube = 2,
    /// <summary>
    /// 套管
    /// </summary>
    Tube = 3,
    /// <summary>
    /// 平板
    /// </summary>
    Plate = 4,

    /// <summary>
    /// These are declared after Plate, out of numeric order, and 5 to 7 are unused.
    /// PersonalTemplate.MaterialType is a plain int, so casting it can produce a value that has no
    /// member.
    /// </summary>
    BoxShrinkTube_4_8= 9,
    MATERIAL_PLAT =8,
    // 其它窗口和打印驱动按名称用到的类型；编号接在上面之后（不是产品原有的编号）
    COMMON = 10,
    CR = 11,
    E_FIBER = 12,
    E_FLEX = 13,
    E_POLYESTER = 14,
    E_PVC = 15,
    E_RUBBER = 16,
    EggTube = 17,
    FIBER = 18,
    flexiable = 19,
    Heat = 20,
    Heat_Colour = 21,
    HeatShrinkable = 22,
    Hybrid = 23,
    IDCard = 24,
    Tape = 25,
    TapeNT = 26,
    Tlpe = 27,
    空心纸带 = 28,
    缆线套管 = 29,
    耐高温热缩标签纸 = 30,
    资料纸 = 31,
    铜牌 = 32,
    热转印 = 33,
    银 = 34,
    热敏 = 35,
    萤光 = 36,
}

/// <summary>
/// 用户类型
/// </summary>
public enum UserType
{
    UnKnown = 0,
    /// <summary>
    /// 个人
    /// </summary>
    Personal = 1,
    /// <summary>
    /// 机构
    /// </summary>
    Organization = 2
}
