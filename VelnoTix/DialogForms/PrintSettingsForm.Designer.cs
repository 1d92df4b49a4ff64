using System;
using System.Collections.Generic;
using Vellevia.LibCore;
namespace VelnoTix.DialogForms
{
	public partial class PrintSettingsForm : System.Windows.Forms.Form
	{
		#region 成员定义
		/// <summary>
		/// 打印方式
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// 取消按钮
		/// </summary>
		protected System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 确定按钮
		/// </summary>
		protected System.Windows.Forms.Button btnOk;
		/// <summary>
		/// 设备选择参数组件
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// 读取按钮
		/// </summary>
		private System.Windows.Forms.Button btnRead;
		/// <summary>
		/// 设备型号名称选择下拉选择框
		/// </summary>
		private System.Windows.Forms.ComboBox cbbModels;
		/// <summary>
		/// 设备型号选择描述文本
		/// </summary>
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// 走纸缩进距离参数组件
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// 打印效果质量（速度）参数组件
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// 切刀参数组件
		/// </summary>
		private System.Windows.Forms.GroupBox grbcutype;
		/// <summary>
		/// 打印份数数字输入框
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudCopy;
		/// <summary>
		/// 打印份数描述文本
		/// </summary>
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 打印精度描述文本
		/// </summary>
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// 逐份打印复选框
		/// </summary>
		private System.Windows.Forms.CheckBox cbOneByOne;
		/// <summary>
		/// 打印浓度数字输入框
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDeepness;
		/// <summary>
		/// 打印浓度描述文本
		/// </summary>
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// 切刀描述文本
		/// </summary>
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// 镜像单选框
		/// </summary>
		private System.Windows.Forms.RadioButton rbFlipMirror;
		/// <summary>
		/// 垂直镜像单选框
		/// </summary>
		private System.Windows.Forms.RadioButton rbFlipVercital;
		/// <summary>
		/// 水平镜像单选框
		/// </summary>
		private System.Windows.Forms.RadioButton rbFlipHorizontal;
		/// <summary>
		/// 不镜像
		/// </summary>
		private System.Windows.Forms.RadioButton rbFlipNone;
		/// <summary>
		/// 打印范围自定义
		/// </summary>
		private System.Windows.Forms.TextBox tbRangeCustom;
		/// <summary>
		/// 打印范围自定义选项
		/// </summary>
		private System.Windows.Forms.RadioButton rbRangeCustom;
		/// <summary>
		/// 打印范围全部选项
		/// </summary>
		private System.Windows.Forms.RadioButton rbRangeAll;
		/// <summary>
		/// 打印范围当前选项
		/// </summary>
		private System.Windows.Forms.RadioButton rbRangeCurrent;
		private System.Windows.Forms.Label lblsample;
		/// <summary>
		/// 打印前切纸
		/// </summary>
		private System.Windows.Forms.RadioButton rbCut2;
		/// <summary>
		/// 打印后切纸
		/// </summary>
		private System.Windows.Forms.RadioButton rbCut1;
		/// <summary>
		/// 不切
		/// </summary>
		private System.Windows.Forms.RadioButton rbCut0;
		/// <summary>
		/// 走纸缩进（横向）
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudHOffset;
		/// <summary>
		/// 走纸缩进描述文本
		/// </summary>
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// 自定义间距距离值输入框
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudInterval;
		/// <summary>
		/// 自定义间距描述文本
		/// </summary>
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox pbPrintOrder;
		private System.Windows.Forms.Label lblerror;
		/// <summary>
		/// 打印状态提示文本
		/// </summary>
		private System.Windows.Forms.Label lblstate;
		/// <summary>
		/// 设备属性按钮
		/// </summary>
		private System.Windows.Forms.Button btnProperty;
		/// <summary>
		/// 选项按钮
		/// </summary>
		private System.Windows.Forms.Button btnOption;
		/// <summary>
		/// 切刀浓度
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudCutDeepness;
		/// <summary>
		/// 切刀浓度描述文本
		/// </summary>
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// 打印范围自定义选项
		/// </summary>
		public System.Windows.Forms.CheckBox cbkPrintRange;
		/// <summary>
		/// 打印范围指定文本（自定义时候使用）
		/// </summary>
		public System.Windows.Forms.TextBox txtPrintRange;
		/// <summary>
		/// 走纸方向缩进
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudVOffset;
		/// <summary>
		/// 走纸方向缩进描述文本
		/// </summary>
		private System.Windows.Forms.Label labVOffset;

		private System.Windows.Forms.Label lblExcelCopy;

		public System.Windows.Forms.CheckBox cbExcelCopy;
		private System.Windows.Forms.ComboBox cmbfirstcut;
		private System.Windows.Forms.Label lblfirstcut;
		private System.Windows.Forms.Label lblspeed;
		private System.Windows.Forms.CheckBox chkdiecutSame;
		private System.Windows.Forms.Label lbldiecutCount;
		private System.Windows.Forms.NumericUpDown nuddiecutCount;
		private System.Windows.Forms.GroupBox grbdiecutSet;
		private System.Windows.Forms.Label lbldiecutGap;
		private System.Windows.Forms.NumericUpDown nuddiecutGap;
		private System.Windows.Forms.Button btnsetcutor;

		public Vellevia.LibCore.Utils.PrinterSeries CurrentPrinter
		{
			get { return _currentPrinter; }
			set { _currentPrinter = value; }
		}
		private Vellevia.LibCore.Utils.PrinterSeries _currentPrinter = Vellevia.LibCore.Utils.PrinterSeries.P20Max;
		// 设备路径
		private string _strDevPath = "";
		/// <summary>
		/// 设备列表
		/// </summary>
		List<string> DevPathList = new List<string>();
		private System.Windows.Forms.Label labelVOffset;
		private System.Windows.Forms.Label labelHOffset;
		private System.Windows.Forms.ComboBox cmbSpeed;
		private System.Windows.Forms.RadioButton radioRIBBONOFF;
		private System.Windows.Forms.RadioButton radioRIBBONNO;
		private System.Windows.Forms.Label labBPType;
		private System.Windows.Forms.ComboBox cmbdirect;
		private System.Windows.Forms.Label lbldirect;
		/// <summary>
		/// 条码间隔设置控件
		/// </summary>
		private System.Windows.Forms.NumericUpDown numGap;
		/// <summary>
		/// 条码间隔描述文本
		/// </summary>
		private System.Windows.Forms.Label labGap;
		private System.Windows.Forms.CheckBox checkGrayscaleMode;
		private System.Windows.Forms.Button btnPrtBc;
		private System.Windows.Forms.Label labelVOffset2;
		private System.Windows.Forms.Button btnDeviceSet;
		private System.Windows.Forms.GroupBox grbLineType;		/// <summary>
		/// 切刀类型描述文本
		/// </summary>
		private System.Windows.Forms.Label lblcuttype;
		/// <summary>
		/// 纸张类型选择下拉选择框
		/// </summary>
		private System.Windows.Forms.ComboBox cmbPapeTyper;
		/// <summary>
		/// 纸张类型描述文本
		/// </summary>
		private System.Windows.Forms.Label labPaperType;
		/// <summary>
		/// 切刀类型选择下拉选择框
		/// </summary>
		private System.Windows.Forms.ComboBox cmbCutType;
		/// <summary>
		/// USB线连接提示文本
		/// </summary>
		private System.Windows.Forms.Label lblUsbCableHint;
		/// <summary>
		/// 红蓝分离打印
		/// </summary>
		private System.Windows.Forms.CheckBox checkGrayHDMode;
		/// <summary>
		/// 红蓝分离深度
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudRedDeepness;

		/// <summary>
		/// 反色打印
		/// </summary>
		private System.Windows.Forms.CheckBox chkAntiColor;

	    private bool _bpIntervalCutShown = false;

		// P20/C20 设备打印机设定参数
		private System.Windows.Forms.CheckBox chkDevRibFirst;

		/// <summary>
		/// 已保存打印设置参数的设置文件路径
		/// </summary>
		string printSettingFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\printSetting.json";

		private System.Windows.Forms.GroupBox grbPrinterSet;
		private System.Windows.Forms.CheckBox chkUsePrinterSet;
		private Vellevia.Forms.NewStyle.UiSlider sliderSpeed;
		private Vellevia.Forms.NewStyle.UiSlider sliderHeat;
		private bool _printerSetBandShifted = false;

		// 耗材类型切换控件
		private System.Windows.Forms.Label lblMatSource;
		private System.Windows.Forms.ComboBox cmbMatSource;
		// 智能耗材调热控件
		private System.Windows.Forms.CheckBox chkSmartMatHeat;
		private bool _matSourceEnabled = false;
		private bool _smartMatHeatEnabled = false;
		private bool _printerSetIniting = false;
		// 当前浓度滑块位置：0=不偏移，正数=加热，负数=降热
		private int _heatOffset = 0;

		// 第三方耗材热值相关状态
		/// <summary>第三方耗材头底层热值调整 (0~1000)</summary>
		private int _thirdPartyHeatTime = 0;
		/// <summary>第三方耗材打印头调温范围</summary>
		private Vellevia.UsbDev.KP_THIRDPARTY_HEATRANGE _thirdPartyRange = null;
		/// <summary>第三方耗材热值调整步长，固定 100</summary>
		private const int ThirdPartyHeatStep = 100;

		private const int PrinterSetBandShift = 104;
		// 速度调节范围
		private const int KPSpeedMin = 15;
		private const int KPSpeedMax = 60;

		// 调温滑块档位数：档位0 = 默认值（不调节），1~100 = 浓度偏移量
		private const int HeatOffsetRange = 100;
		
		private const int BPTuneSpeedMin = 1;
		private const int BPTuneSpeedMax = 500;

		/// <summary>
		/// 关闭窗口时已保存打印设置标志
		/// </summary>
		private bool _settingsSavedOnClosing = false;

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region api
		/// <summary>
		/// 默认构造函数
		/// </summary>
		public PrintSettingsForm()
		{
			//
			// 必需的 Designer 支持
			//
			InitializeComponent();
		}
		#endregion


	}
}
