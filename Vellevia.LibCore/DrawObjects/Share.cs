namespace Vellevia.LibCore.DrawObjects
{
	#region Type's Collection Define

	#region SNStyle
	/// <summary>
	/// The Style of SradiaNumber.
	/// </summary>
	public enum SNStyle
	{
        /// <summary>
        /// 
        /// </summary>
        Unkonwn,
		/// <summary>
		/// 0 1 2
		/// </summary>
		SNStyle0_999,
		/// <summary>
		/// 000 001 002
		/// </summary>
		SNStyle000_999,
		/// <summary>
		/// A B C
		/// </summary>
		SNStyleA_Z,
		/// <summary>
		/// a b c
		/// </summary>
		SNStylea_z, 
		/// <summary>
		/// 00 01 02
		/// </summary>
		SNStyle00_999,
        /// <summary>
		/// 000 001 002
		/// </summary>
		SNStyle000_077,
        /// <summary>
        /// 00 01 02
        /// </summary>
		SNStyle0x00_0xFF,
        /// <summary>
        /// 00_77
        /// </summary>
		SNStyle00_77,
        /// <summary>
        /// 00 01 02
        /// </summary>
		SNStyle00_FF,

        /// <summary>
        /// 0 1 2
        /// </summary>
        SNStyle0_9999,
        /// <summary>
        /// 0000 0001 0002
        /// </summary>
        SNStyle0000_9999,
        /// <summary>
        /// 英文月份 Jan Feb Mar
        /// </summary>
        EnglishMonth,
        // 打印驱动（ZPL）中的写法，与上面的样式一一对应
        NumericalValue = SNStyle0_999,
        PreciseNumericalValue = SNStyle000_999,
        HandleNumericalValue = SNStyle00_999,
        AlphabetUppercase = SNStyleA_Z,
        AlphabetLowercase = SNStylea_z,
        OctalSequence = SNStyle000_077,
        OctalSequence2 = SNStyle00_77,
        HexSequence = SNStyle0x00_0xFF,
        HexSequence2 = SNStyle00_FF,
        KBaseNumericalValue = SNStyle0_9999,
        KBaseNumericalValue2 = SNStyle0000_9999,
        // 序号工具栏（LansaVio）中的写法："0-999" "00-999" "000-999" "a-z" "A-Z"
        SN_DigiBit1 = SNStyle0_999,
        SN_DigiBit2 = SNStyle00_999,
        SN_DigiBit3 = SNStyle000_999,
        SN_ALetterU = SNStyleA_Z,
        SN_ALetterL = SNStylea_z,
        SN_OctBit2 = SNStyle00_77,
        SN_OctBit3 = SNStyle000_077,
        SN_HexBit2 = SNStyle0x00_0xFF,
        SN_HexBit2L = SNStyle00_FF,
        thousand = SNStyle0_999,
        tenthousand = SNStyle00_999,
        hundred = SNStyle000_999,
        low = SNStylea_z,
        upper = SNStyleA_Z,
        // 数据源面板中的写法（补零位数、八进制、十六进制、字母）
        Number = SNStyle0_999,
        Arabic = SNStyle0_999,
        // 序号属性窗口中的写法（"0 - 999" "00 - 999" "000 - 999" "A - Z" "a - z" "000 - 077" "0x00 - 0xFF" "00 - 77" "00 - FF"）
        Standard10_3 = SNStyle0_999,
        Standard10_2 = SNStyle00_999,
        Standard10_4 = SNStyle000_999,
        Standard26B = SNStyleA_Z,
        Standard26L = SNStylea_z,
        Standard8_6 = SNStyle000_077,
        Standard16_4 = SNStyle0x00_0xFF,
        Standard8_4 = SNStyle00_77,
        Standard16_2 = SNStyle00_FF,
        Standard10 = SNStyle0_9999,
        Standard10_5 = SNStyle0000_9999,
        /// <summary>
        /// 多行文字
        /// </summary>
        MultiText = 16,
        Two = SNStyle00_999,
        Three = SNStyle000_999,
        Octet2 = SNStyle00_77,
        Octet3 = SNStyle000_077,
        HEX2 = SNStyle00_FF,
        HEX3 = SNStyle0x00_0xFF,
        UpperCase = SNStyleA_Z,
        English = SNStylea_z,
        TimeHour_Minute = SNStyle0_9999,
        TimeMinute_Second = SNStyle0000_9999,
        /// <summary>
        /// 设备序号（读取设备数据时）：递增定位数、递增随机、递减定位数
        /// </summary>
        UpFixedDigital = 13,
        UpRandom = 14,
        DownFixedDigital = 15,
        // 条码属性窗口中的写法（"0 - 999" "00 - 999" "000 - 999" "A - Z" "a - z" "0 - 9999" "0000 - 9999" 16进制 8进制）
        XStyle = SNStyle0_999,
        XXStyle = SNStyle00_999,
        XXXStyle = SNStyle000_999,
        ZhStyle = SNStyleA_Z,
        XhStyle = SNStylea_z,
        ShStyle = SNStyle0_9999,
        ShStyle2 = SNStyle0000_9999,
        BatxZhZeOneStyle = SNStyle00_FF,
        BatxZhZeTwoStyle = SNStyle0x00_0xFF,
        BatxZhZeThreeStyle = SNStyle00_77,
        BatxZhZeFourStyle = SNStyle000_077,
        // 打印预览（图层导出）中的写法：十六进制、字母
        HexUp = SNStyle0x00_0xFF,
        HexDown = SNStyle00_FF,
        Alphabet = SNStyleA_Z,
        // 其它窗口和打印驱动按名称用到的类型；编号接在上面之后（不是产品原有的编号）
        Month = 17,
        Year = 18,
	}
	#endregion

	#region OLEFileType
	/// <summary>
	/// 打開的OLE文件類型
	/// </summary>
	public enum OleFileType
	{
		//Represent a type is not supported.
		/// <summary>
		/// 未預知的文件類型
		/// </summary>
		Unknown=-1,
		/// <summary>
		/// Word文件
		/// </summary>
		Word	=0,
		/// <summary>
		/// Excel文件
		/// </summary>
		Excel	=1,
		/// <summary>
		/// 微軟的PPT 文檔文件
		/// </summary>
		PowerPoint	=2,
	}
	#endregion

	#region PathAlign
	/// <summary>
	/// Specifies how to align text relative to the path.
	/// </summary>
	public enum PathAlign
	{
		/// <summary>
		/// PathtoSetTheStrinsBeginsatTheLeftend.
		/// </summary>
		Left,
		/// <summary>
		/// PathtoSetTheStringbeingCentered.
		/// </summary>
		Center,
		/// <summary>
		/// PathtoSetTheStrinsBeginsatTheRightend.
		/// </summary>
		Right,
	}
	#endregion

	#region TextPosition
	/// <summary>
	/// 文字和線路的相對位置
	/// </summary>
	public enum TextPosition
	{
		/// <summary>
		///文字行在線路的上面
		/// </summary>
		OverPath=0,
		/// <summary>
		/// 文字行位於線路的中間
		/// </summary>
		CenterPath,
		/// <summary>
		/// 文字行在線路的下方
		/// </summary>
		UnderPath,
		// 条码文字位置的别名（打印驱动、打印预览中的写法）：上方 / 居中 / 下方
		Up = OverPath,
		Center = CenterPath,
		BelowCenter = UnderPath,
	}
	#endregion
    /// <summary>
    /// SS标
    /// </summary>
    public enum SSScript
    {
        /// <summary>
        /// 常规
        /// </summary>
        None,
        /// <summary>
        /// 上标
        /// </summary>
        Superscript,
        /// <summary>
        /// 下标
        /// </summary>
        Subscript,
        // 其它窗口中的写法
        Normal = None,
    }
	#region TimeOffsetUnit
	/// <summary>
	/// Specifies the support time unit.
	/// </summary>
	public enum TimeOffsetUnit
	{
		/// <summary>
		/// Minutes
		/// </summary>
		Minute,
		/// <summary>
		/// Hours
		/// </summary>
		Hour,
		/// <summary>
		/// Days
		/// </summary>
		Day,
		/// <summary>
		/// Weeks
		/// </summary>
		Week,
		/// <summary>
		/// Months
		/// </summary>
		Month,
		/// <summary>
		/// Years
		/// </summary>
		Year
	}
	#endregion

	#region SharedVariableType --- 共享变量的类型
	/// <summary>
	/// 共享变量的类型
	/// </summary>
	public enum SharedVariableType
	{
        /// <summary>RFID</summary>
        RFID_TID = 0,
        /// <summary>RFID</summary>
        RFID_EPC = 1,
        /// <summary>
        ///打印名
        /// </summary>
		PrintName = 3,
	}
	#endregion

	#region FontEffect
	/// <summary>
	/// 文字效果
	/// </summary>
	public enum FontEffect
	{
		/// <summary>
		/// 無效果
		/// </summary>
		None=0,
		/// <summary>
		/// 陰影（外表唯有半邊是陰影）
		/// </summary>
		ShadowLight,
		/// <summary>
		/// 陰影
		/// </summary>
		Shadow,
		/// <summary>
		/// 特粗
		/// </summary>
		Horizantal,
		/// <summary>
		/// 外框
		/// </summary>
		Outline,
		/// <summary>
		/// Surround has no explicit value, so it takes the next number after Outline: Surround is
		/// 5, FrameOut 6 and InvertColor 7. Inserting a member above any of them shifts those
		/// numbers.
		/// </summary>
		Surround,
		/// <summary>
		/// 空心體
		/// </summary>
		FrameOut,
		/// <summary>
		/// 白框黑色體
		/// </summary>
		InvertColor,//白底黑字.
		// 各工具栏的效果列表（同样八项、同样次序）中的写法
		NoEffect = None,
		LightShadow = ShadowLight,
		Horizontal = Horizantal,
		OutLines = Outline,
		Surroundings = Surround,
		Frame = FrameOut,
		Reverse = InvertColor,
		Level = Horizantal,
		Profile = Outline,
		Baowei = Surround,
		Out = FrameOut,
		Gradient = ShadowLight,
		bStress = Surround,
		ILighter = FrameOut,
		ColorFlip = InvertColor,
		Faded = ShadowLight,
		InOutlinedLine = Shadow,
		Embossed = Horizantal,
		OutlinedBorders = Outline,
		Surrounded = Surround,
		BorderAroundCharacters = FrameOut,
		ColorReverse = InvertColor,
		HollowOut = ShadowLight,
		HollowSolid = Horizantal,
		InlineSolid = Outline,
		SolidSolid = Surround,
		SoliidHollow = FrameOut,
		InlineHollow = InvertColor,
	}
	#endregion

	#region ImageEffects
	/// <summary>
	/// 圖片顯示效果
	/// </summary>
	public enum ImageEffects
	{
		/// <summary>
		/// 無效果
		/// </summary>
		None,
		/// <summary>
		/// 灰化處理
		/// </summary>
		Gray,
		/// <summary>
		/// 黑白色；
		/// </summary>
		BlackWhite,
		/// <summary>
		/// 反白
		/// </summary>
		Inverse,
		/// <summary>
		/// 褐色
		/// </summary>
		Brown,
		/// <summary>
		/// 水印效果將semiTransPoint作為色素的一個下限，凡是像素的中灰度小於該數值，則全部使得該像素為·0·；凡是該像素的值大於或等於該數值——將該灰度值放大至1.75倍，如果放大之後的灰度值大于255則被置為255
		/// </summary>
		Watermark,
		/// <summary>
		/// 底片效果。
		/// </summary>
		Negative,
	}
	#endregion

	#region ClippingShape
	/// <summary>
	/// 圖片裁剪的形狀
	/// </summary>
	public enum ClippingShape
	{
		/// <summary>
		/// 矩形
		/// </summary>
		Rectagnle = 0,
		/// <summary>
		/// 橢圓形
		/// </summary>
		Ellipse,
		/// <summary>
		/// 鋸齒物體
		/// </summary>
		Sawtooth,
		/// <summary>
		/// 扇形
		/// </summary>
		FanShaped,
		/// <summary>
		/// 旗幟
		/// </summary>
		Banner,
		/// <summary>
		/// 爆炸圖形
		/// </summary>
		ExplosiveShape,
		/// <summary>
		/// 星形
		/// </summary>
		StarShape,
		/// <summary>
		/// 心形
		/// </summary>
		HeartShape,
	}
	#endregion

	#region CableStyle
	/// <summary>
	/// TagStyle
	/// </summary>
	public enum CableStyle
	{
		/// <summary>
		/// 折叠式
		/// </summary>
		Folded,
		/// <summary>
		/// 直绕式
		/// </summary>
		Wrap,
		/// <summary>
		/// 平板式
		/// </summary>
		FacePlate,
        /// <summary>
        /// 面板式
        /// </summary>
        Panel,
	}
	#endregion

	#region CableUnit
	/// <summary>
	/// 线材尺寸单位
	/// </summary>
	public enum CableUnit
	{
		/// <summary>
		/// 周长
		/// </summary>
		Perimeter = 0,
		/// <summary>
		/// 直径
		/// </summary>
		Diameter = 1,
	}
	#endregion

	#region PosType
	/// <summary>
	/// 位置
	/// </summary>
	public enum PosType
	{
		/// <summary>
		/// 之前
		/// </summary>
		Before = 0,
		/// <summary>
		/// 之后
		/// </summary>
		After = 1,
	}
	#endregion

	#region SplitStyle
	/// <summary>
	/// 分割线样式
	/// </summary>
	public enum SplitStyle
	{
		/// <summary>
		/// 无
		/// </summary>
		None = 0,
		/// <summary>
		/// 点线
		/// </summary>
		Dot = 1,
		/// <summary>
		/// 虚线
		/// </summary>
		Dash = 2,
		/// <summary>
		/// 实线
		/// </summary>
		Solid = 3,
	}
	#endregion

	#region RotationAngle
	/// <summary>
	/// 旋轉角度
	/// </summary>
	public enum RotationAngle
	{
		/// <summary>
		/// 0度
		/// </summary>
		Angle_0=0,
		/// <summary>
		/// 90度
		/// </summary>
		Angle_90=90,
		/// <summary>
		/// 180
		/// </summary>
		Angle_180=180,
		/// <summary>
		/// 270
		/// </summary>
		Angle_270=270,
		// 打印驱动中的写法
		EightyNinety = Angle_90,
		OneEighty = Angle_180,
		TwoSeventy = Angle_270,
		Angle0 = Angle_0,
		Rotate90 = Angle_90,
		Rotate180 = Angle_180,
		Rotate270 = Angle_270,
		Degree_90 = Angle_90,
		Degree_180 = Angle_180,
		Degree_270 = Angle_270,
		Zero = Angle_0,
		Ninety = Angle_90,
		OneHundredAndEighty = Angle_180,
		TwoHundredAndSeventy = Angle_270,
		Angle90 = Angle_90,
		Angle180 = Angle_180,
		Angle270 = Angle_270,
		_90 = Angle_90,
		Clockwise90 = Angle_90,
		Clockwise270 = Angle_270,
	}
	#endregion

	#region Orientation
	/// <summary>
	/// 模型的方向
	/// </summary>
	public enum Orientation
	{
		/// <summary>
		/// 水平
		/// </summary>
		Horizontal,
		/// <summary>
		/// 垂直
		/// </summary>
		Vertical,
		// 横向 / 纵向 的另一种写法
		Landscape = Horizontal,
		Portrait = Vertical,
		LANDSCAPE = Horizontal,
		Left2Right = Horizontal,
		Up2Down = Vertical,
	}
	#endregion

	#region CableLayout
	/// <summary>
	/// 模型的排版順序
	/// </summary>
	public enum CableLayout
	{
		/// <summary>
		/// 上下排版
		/// </summary>
		AAAA=0,
		/// <summary>
		/// 橫向上下排版
		/// </summary>
		AAAAV,
		/// <summary>
		/// 左右排版
		/// </summary>
		AABB,
		/// <summary>
		/// 橫向左右排版
		/// </summary>
		AABBV,
		// 线缆属性窗口中的写法（按钮 AAAA、AABB、AAAAV、AABBV 依次对应）
		TwoRow = AAAA,
		TwoRowIncline = AABB,
		ThreeRow = AAAAV,
		ThreeRowIncline = AABBV,
	}
	#endregion

	#endregion
}
