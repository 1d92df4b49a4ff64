namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// DataMatrix选项
    /// </summary>
    public enum DataMatrixOptions
    {
        DM_Square = 100,
        DM_DMRE = 101,
        DM_ISO144 = 128,
    }

    /// <summary>
    /// 纠错等级
    /// </summary>
    public enum ErrorCorrection
    {
        ECLevel_L = 0,
        ECLevel_M = 1,
        ECLevel_Q = 2,
        ECLevel_H = 3,
    }

    /// <summary>
    /// 输入数据模式
    /// </summary>
    public enum InputDataMode
    {
        /// <summary>
        /// Modes 0 to 2 sit in the low bits, and the rest are single bits added on top. For example
        /// UnicodeMode | EscapeMode gives 9. There is no Flags attribute, so ToString on 9 prints
        /// the number.
        /// </summary>
        DataMode = 0,
        UnicodeMode = 1,
        GS1Mode = 2,
        EscapeMode = 8,
        GS1ParensMode = 16,
        GS1NoCheckMode = 32,
        HeightPerRowMode = 64,
        FastMode = 128,
        ExtraEscapeMode = 256,
    }

    /// <summary>
    /// 输出选项
    /// </summary>
    public enum OutputOptions
    {
        /// <summary>
        /// Each option is a separate bit and None is 0. For example BarcodeBind | BarcodeBox gives
        /// 6.
        /// </summary>
        None = 0,
        BarcodeBindTop = 1,
        BarcodeBind = 2,
        BarcodeBox = 4,
        BarcodeStdout = 8,
        ReaderInit = 16,
        SmallText = 32,
        BoldText = 64,
        CmykColour = 128,
        BarcodeDottyMode = 256,
        GS1GSSeparator = 512,
        OutBufferIntermediate = 1024,
        BarcodeQuietZones = 2048,
        BarcodeNoQuietZones = 4096,
        CompliantHeight = 8192,
        EANUPCGUARDWhitespace = 16384,
        EmbedVectorFont = 32768,
        BarcodeMemoryFile = 65536,
        BarcodeRawText = 131072,
    }

    /// <summary>
    /// 打印机系列
    /// </summary>
    public enum PrinterSeries
    {
        /// <summary>
        /// Unkonw is -1, so default(PrinterSeries) is MP (0), not the unknown value.
        /// </summary>
        MP = 0,
        LP = 1,
        LCP = 2,
        SP = 3,
        PP = 4,
        TP = 5,
        TP2000 = 6,
        T50 = 7,
        BP_DPI_200 = 8,
        BP_DPI_300 = 9,
        T50Plus = 10,
        T50Pro = 11,
        T80Pro = 12,
        T50S = 13,
        TP3000 = 14,
        MP50_DPI_200 = 15,
        MP50_DPI_300 = 16,
        G_DPI_200 = 17,
        G_DPI_300 = 18,
        A4 = 19,
        KP_DPI_200 = 20,
        T80ProPlus = 21,
        T50PlusPlus = 22,
        BP_DPI_600 = 23,
        Unkonw = -1,
        // 打印驱动（UsbDev）按设备识别出的系列，编号接在上面之后
        K6h = 24,
        KP500 = 25,
        KP_400 = 26,
        LCP_PLATE = 27,
        MP50_series = 28,
        ND3 = 29,
        NT3 = 30,
        P50L_Pro = 31,
        P76 = 32,
        SC42 = 33,
        ST = 34,
        T3 = 35,
        T5 = 36,
        T5080 = 37,
        T6 = 38,
        T6_Mini = 39,
        TP98 = 40,
        TX6 = 41,
        V20 = 42,
        V50 = 43,
        V900 = 44,
        // 打印驱动中的写法
        Unknown = Unkonw,
    }

    /// <summary>
    /// QR/汉信码选项
    /// </summary>
    public enum QRHanXinOptions
    {
        ZintFullMultibyte = 200,
    }

    /// <summary>
    /// Ultracode选项
    /// </summary>
    public enum UltracodeOptions
    {
        UltraCompression = 128,
    }
}
