using System;
using System.Runtime.InteropServices;

namespace Vellevia.UsbDev {
    /// <summary>
    /// JC 系列打印机的命令码常量。
    /// </summary>
    internal static class JcCmd {
        /// <summary>
        /// Each command is a single byte. Names with a hex suffix match their value: Query23 is 35
        /// = 0x23, CmdC1 is 193 = 0xC1, and Cmd19 is 25 = 0x19.
        /// </summary>
        public const byte Heartbeat = 26;
        public const byte Query23 = 35;
        public const byte SetDensity = 33;
        public const byte CmdC1 = 193;
        public const byte Begin = 1;
        public const byte StartPage = 19;
        public const byte QueryProgress = 137;
        public const byte CompressedBlock = 135;
        public const byte RowData = 133;
        public const byte EmptyRows = 132;
        public const byte EndPage = 227;
        public const byte CmdF3 = 243;
        public const byte Query54 = 84;
        public const byte Cmd19 = 25;
        public const byte CmdDC = 220;
    }

    /// <summary>
    /// The values are implicit: Typical is 0, Constant is 1 and Zero is 2. Inserting a member
    /// renumbers the ones after it.
    /// </summary>
    internal enum JcRowMetaMode {
        Typical,
        Constant,
        Zero,
    }

    /// <summary>
    /// Sequential layout of twelve Int32 fields gives 48 bytes. Each status bit is held in its own
    /// Int32, so the field order and types must not change.
    /// </summary>
    [StructLayout( LayoutKind.Sequential )]
    public struct MSTA_REG_BITS {
        public Int32 BufSta;//Bit0 【R】打印队列满状态：满为1、未满为0； Bit1 备用，API 无需关注。Bit2 备用，API 无需关注。
        public Int32 LabRwErr;//Bit3 备用，API 无需关注。
        public Int32 LabEnd;//Bit4 【W】上位机发送页结束命令0x93:1=结束，0=未结束。从机打印至 Padding 区域时响应，若下位机纸张正面设置为黑标纸则清零。
        public Int32 LabXhErr;//Bit5 【R】从机打印异常：0=正常打印，1=纸张缺失。
        public Int32 RibRwErr;//Bit6 【RW】Bit0～Bit5 写 1 清零。
        public Int32 RibEnd;//Bit7 【R】从机打印异常：0=正常打印，1=碳带缺失。
        public Int32 RibXhErr;//Bit8 备用，API 无需关注。
        public Int32 ChkMatOk;//Bit9 备用，API 无需关注。
        public Int32 SysErr;//Bit10 【RW】从机主动上报自检阶段拔出纸张，及打印阶段上报系统异常，写 1 清零。
        public Int32 ComExeSta;//Bit11 【R】从机主动上报通讯锁状态：1=正在响应申请标签版、3=正在响应释放总线；2、0=其他并发的上下位机指令交互使用。
        public Int32 CutNeedClr;//Bit12 【R】从机主动上报切刀优化逻辑清除状态位：0=清除无效，1=清除有效。
        public Int32 DevClrSta;//Bit13 备用，API 无需关注。
    }


#pragma warning disable 1591

    /// <summary>
    /// 用于标识复合材料标签的类型
    /// </summary>
    [Serializable]
    public enum MaterialTypes {
        /// <summary>
        /// The explicit values are not contiguous (0, 6, 7, 8). Because the enum is serializable,
        /// stored data relies on these numbers, so keep them when adding members.
        /// </summary>
        Label = 0,//印刷标签模式

        Tube = 6,//电缆管模式

        HotTube = 7,//  热缩管模式

        MarkerBar = 8// 线号管模式
    }

    /// <summary>
    /// 用于标识标签的等形状，与打印控制相关，形状为无拼接边的物料方便打印
    /// </summary>
    [Serializable]
    public enum OutlineTypes {
        /// <summary>
        /// The values are implicit, from 0 for ContinuumLabel to 9 for Twining_TransparentCover.
        /// The second number in each comment is not the enum value. Add new members only at the
        /// end.
        /// </summary>
        ContinuumLabel,//连续性的标签（0对应0）此类标签为打印机打印方向不需要对齐

        FlagLabel,//背胶标签（1对应5）此类标签在打印开始时对齐到设定的偏移值

        Twining,//缠绕套管（2对应1）此类标签在打印开始时需要对齐到设定的键位

        Others,//其他（3插入Outline1）

        TLabel,//T头标签(4对应2)标签内容固定，走刀距离可变，大于最小值

        FoldedLabel,//双折头标签(5插入Outline2)标签内容固定，走刀距离可变，大于最小值

        FasciaLabel,//双折头转正标签(6插入Outline3)标签内容固定，走刀距离可变，大于最小值

        PortLabel,//端子铭牌标（7插入OutLine4）

        DieCutLabel,//模切贴纸（8插入OutLine6）

        Twining_TransparentCover,//塑料套管（透明盖标，9插入OutLine7）
    }

    /// <summary>
    /// 用于标识打印机们反下后的输出方式，默认为打印并且切刀裁切薄膜
    /// </summary>
    [Serializable]
    public enum OutputtingMethod {
        PrintAndCut = 0,//打印时启动切刀，开始裁切

        PrintOnly = 1,//只打印标签内容不进行标签裁切走刀为0，（当需要两次打印的时候：比如印刷标签。第一次先启动切刀裁切，第二次使用后代码只打印不裁切）

        CutOnly = 2,//只裁切不打印

        PlaidBoard = 3,//编号接在上面之后（不是产品原有的编号）
        Forward = 4,//编号接在上面之后（不是产品原有的编号）
        ChromaticPrinting = 5,//编号接在上面之后（不是产品原有的编号）
        PrintingAndCutMarked = 6,//编号接在上面之后（不是产品原有的编号）
    }

    /// <summary>
    /// 用于标识打印纸的收卷方向
    /// </summary>
    [Serializable]
    public enum PagesLayouts {
        Horizontal = 0,//横向收集
        Vertical = 1,//纵向收集
    }

    /// <summary>
    /// The values are explicit. 0 to 3 are single formats and 4 to 7 are combinations. Keep them
    /// fixed, because the enum is serializable.
    /// </summary>
    [Serializable]
    public enum Formats {
        /// <summary>
        /// A1 标准打印机切割格式
        /// </summary>
        A1 = 0,

        /// <summary>
        /// A2 标准打印机切割格式
        /// </summary>
        A2 = 1,

        /// <summary>
        /// A3 标准打印机切割格式
        /// </summary>
        A3 = 2,

        /// <summary>
        /// A4 标准打印机切割格式
        /// </summary>
        A4 = 3,

        /// <summary>
        /// A1+A1 标准打印机切割格式
        /// </summary>
        A1A1 = 4,

        /// <summary>
        /// A1+A2 格式
        /// </summary>
        A1A2 = 5,

        /// <summary>
        /// A1+B1 格式
        /// </summary>
        A1B1 = 6,

        /// <summary>
        /// A1+B2 赤黑标签格式（特殊格式）
        /// </summary>
        A1B2 = 7
    }

    /// <summary>
    /// 物料中打孔的位置
    /// </summary>
    [Serializable]
    public enum HoleLayouts {
        Top = 0,

        Bottom = 1,

        Left = 2,

        Right = 3,

        TopBottom = 4,

        LeftRight = 5,

        TBLR = 6
    }

    /// <summary>
    /// 物料中打孔的样式
    /// </summary>
    [Serializable]
    public enum HoleStyles {
        Single = 0,

        Double = 1,

        Four = 2
    }

    /// <summary>
    /// These are plain values, not flags. Full (0x03) equals Line | Half numerically, so a bitwise
    /// OR of members gives another member, not a combination.
    /// </summary>
    public enum CutType {
        None = 0x00,//不裁切

        Line = 0x01,//行裁切

        Half = 0x02,//半裁

        Full = 0x03,//全裁

        All = 0x04,//全裁打孔

        // 另一版本打印设置窗口使用的名称
        CUT_NONE = None,
        CUT_HALF = Line,//画分隔线
        CUT_PART = Half,//半切
        CUT_FULL = Full,
        Cut0 = None,
        Cut1 = Line,
        Cut2 = Half,
        Cut3 = Full,
        All2 = 0x05,//编号接在上面之后（不是产品原有的编号）
        CutT50 = 0x06,//编号接在上面之后（不是产品原有的编号）
    }

    /// <summary>
    /// Mirror (0x03) equals Horizontal | Vercital numerically.
    /// </summary>
    public enum FlipType {
        None = 0x00,

        Horizontal = 0x01,//水平镜像

        Vercital = 0x02,//垂直镜像

        Mirror = 0x03,//中心镜像

        // 另一版本使用的名称
        Vertical = Vercital,
        HorizontalVertical = Mirror,
        NoneFlip = None,
        HorizontalFlip = Horizontal,
        VercTicalFlip = Vercital,
        MirrorFlip = Mirror,
    }
#pragma warning restore 1591

    /// <summary>
    /// 设备固件升级通道抽象接口——IPC（USB / Socket / Serial 等）的统一契约。
    ///
    /// 收发语义：
    /// - <c>SendCmd</c>       — 发命令（同步，无超时参数，返回 bool）
    /// - <c>SendCmdReturn</c> — 发命令并等回 readLen 字节（返回 null 表示失败）
    /// - <c>BulkWrite</c>     — 批量写入（无超时，返回 bool）
    /// - <c>BulkRead</c>      — 批量读取，无超时与带 <c>timeoutMs</c> 两种签名，均返回 bool。
    /// </summary>
    public interface IUpgradeChannel {
        /// <summary>
        /// 打开通道（打开 USB 句柄 / TCP 连接 等）。
        /// </summary>
        /// <returns>成功返回 true；失败返回 false。</returns>
        bool Open();

        /// <summary>
        /// 关闭通道，释放相关地址句柄 / Socket 资源。
        /// </summary>
        void Close();

        /// <summary>
        /// 读取设备 SN。
        /// </summary>
        /// <returns>成功返回 SN 字符串（去除尾部空格）；失败返回空串。</returns>
        string GetDeviceSn();

        /// <summary>
        /// 读取设备机型。
        /// </summary>
        /// <returns>成功返回机型 int；失败返回 -1。</returns>
        int GetDeviceType();

        /// <summary>
        /// 发送控制命令（无应答数据）。
        /// </summary>
        /// <param name="param">命令参数数组。</param>
        /// <returns>成功返回 true；失败返回 false。</returns>
        bool SendCmd(byte cmd, byte[] param);

        /// <summary>
        /// 发送控制命令并读取执行结返回（同步阻塞）。
        /// </summary>
        /// <param name="param">命令参数数组。</param>
        /// <param name="readLen">应回读的字节数。</param>
        /// <returns>成功返回长度 readLen 的字节数组；失败返回 null。</returns>
        byte[] SendCmdReturn(byte cmd, byte[] param, int readLen);

        /// <summary>
        /// 向下位机批量写数据。
        /// </summary>
        /// <returns>成功返回 true；失败返回 false。</returns>
        bool BulkWrite(byte[] data);

        /// <summary>
        /// 同步阻塞方式从通道读 length 字节（无超时）。
        /// </summary>
        bool BulkRead(byte[] buffer, int length);

        /// <summary>
        /// 带超时地同步阻塞读 length 字节。
        /// </summary>
        bool BulkRead(byte[] buffer, int length, int timeoutMs);

        /// <summary>
        /// 构造认证命令参数数组。
        /// </summary>
        byte[] BuildAuthParam(byte subCmd, int dataSize);

        /// <summary>
        /// 构造升级数据命令的参数数组。
        /// </summary>
        byte[] BuildPacketParam(int dataSize, int offset, byte updateIndex);

        /// <summary>
        /// 解析设备版本信息应答填充到 <paramref name="param"/>。
        /// </summary>
        bool FillVersion(FirmwareVersionParam param, byte[] answer);

        /// <summary>
        /// 探测固件升级服务器能否被当前通道访问。
        /// </summary>
        bool CheckNet();

        /// <summary>
        /// 询问热敏片库是否允许更新指定 SN 设备的热敏片数据。
        /// </summary>
        bool CanUpdateHeatTable(string deviceSn);

        /// <summary>
        /// 通知热敏片库：指定 SN 设备的热敏片表已更新完成。
        /// </summary>
        void SaveHeatTableUpdateTime(string deviceSn);

        /// <summary>
        /// 该机型在固件升级协议下的命令字集合。
        /// </summary>
        UpgradeCommandSet Commands { get; }
    }
}
