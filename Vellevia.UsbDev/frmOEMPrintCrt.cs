/*
 * Runs one print job from a WinForms dialog and reports its progress. The constructor or the
 * CurrentSetting setter fixes the device type, and CurrentSetting also loads the page model from
 * its JSON. Form1_Load wires the UI-update delegates and arms timerStart. Each tick starts a
 * background thread that runs DoPrint and posts the result to ResultPrintMethod, which closes the
 * form on success. The UI thread and the print thread share the volatile _bCancelled flag: errors,
 * the stop button and closing set it, and the print-side wait loops poll it. The redo icon
 * restarts the job from the page typed into PrtCntEdit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using SevenZip.Compression.LZMA;

using System.Drawing.Drawing2D;
using System.Threading;
using System.Net.Sockets;
using Vellevia.UsbDev;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore;
using Newtonsoft.Json;
using System.Linq;
using Vellevia.Utils;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using System.Collections.Concurrent;

namespace Vellevia.UsbDev
{
    public partial class frmOEMPrintCrt : Form
    {
        /// <summary>
        /// Brother 打印选项。
        /// </summary>
        private bool   _brotherHighRes  = false;
        private bool   _brotherFlip180  = true;
        private int    _brotherThreshold = 128;    // 灰度阈值
        private int    _brotherChunk    = 15428;   // 每块原始字节数
        private int    _brotherChunkDelayMs = 200;
        private int    _brotherWriteTimeout = 30000;
        private int    _brotherReadTimeout  = 800;
        private int    _brotherStatusEveryNChunks = 0;
        private bool   _brotherQueryStatus = true;
        private bool   _brotherWaitIdle    = true;
        private bool   _brotherUseBulkApi  = false;
        private string _brotherTruthFile   = "";
        private bool   _brotherCancelOnly  = false;
        private int    _brotherActualMediaMm = 0;

        /// <summary>
        /// Brady ZPL 打印选项。
        /// </summary>
        private bool   _bradyFlip180  = false;
        private int    _bradyThreshold = 128;
        private bool   _bradyDither    = false;
        private int    _bradyChunk     = 36472;
        private int    _bradyChunkDelayMs = 0;
        private int    _bradyWriteTimeout = 30000;
        private int    _bradyReadTimeout  = 1500;
        private bool   _bradyQueryStatus  = true;
        private bool   _bradyUseBulkApi   = false;
        private string _bradyTruthFile    = "";
        private bool   _bradyResetOnly    = false;
        private double _bradyActualMediaMm = 0;
        private int    _bradyFixedDots     = 0;

        private byte status = 0;    // 状态值
        /// <summary>
        /// Command byte values are public, mutable fields. Several names share a value:
        /// CMD_INQUIRY_STA and CMD_FINISH_PRINT are both 0x11, CMD_STOP_PRINT and CMD_RESET_PRINT
        /// are both 0x14, and CMD_RETURN_MAT and CMD_CHECK_RIB are both 0x19. A byte alone
        /// therefore does not tell which name was meant.
        /// </summary>
        public byte CMD_BUF_FULL = 0x10;
        public byte CMD_INQUIRY_STA = 0x11;
        public byte CMD_CHECK_DEVICE = 0x12;
        public byte CMD_STATR_PRINT = 0x13;
        public byte CMD_STOP_PRINT = 0x14;
        public byte CMD_RD_DEV_NAME = 0x16;
        public byte CMD_STRD_MAT = 0x18;
        public byte CMD_RETURN_MAT = 0x19;
        public byte CMD_RD_DEV_USED = 0x1a;
        public byte CMD_RD_LAB_USED = 0x1c;
        public byte CMD_RD_RIB_USED = 0x1e;
        public byte CMD_RD_LAB_DPI = 0x22;
        public byte CMD_RD_USER_INF = 0x58;
        public byte CMD_CLR_USER_INF = 0x59;
        public byte CMD_CHECK_RIB = 0x19;
        public byte CMD_FINISH_PRINT = 0x11;
        public byte CMD_RESET_PRINT = 0x14;
        public byte CMD_RD_TIMESTAMP = 0xb1;
        public byte CMD_SET_TIMESTAMP = 0xb0;
        public byte CMD_MAT_AUTHEN_RESULT = 0xb6;
        public byte CMD_READ_FIRMWARE_REV = 0xc5;                //0xc5读固件版本
        public byte CMD_NEXTFRM_FIRMWARE_BULK = 0xc6;        //传输打印固件的bulk指令
        public byte CMD_READ_REV = 0x17;
        public byte CMD_READ_FWVER = 0xc5;
        public byte CMD_Server_AuthenRequst = 0xd5;                  //发送打印机授权请求
        public byte CMD_Server_AuthenACK = 0xd6;                     //发送打印机授权应答
        public byte CMD_RETURN_UUID = 0xd7;                        //返回UUID验证授权结果
        public byte CMD_FORCEUPDATE = 0xd3;                         //进入升级模式
        public byte CMDUSB_SET_CURDATE = 0xb0;
        public byte CMDUSB_GET_CURDATE = 0xb1;
        public byte CMDUSB_GET_MRDATE = 0xb2;
        public byte CMDUSB_SET_HLTIME = 0xb3;
        public byte CMDUSB_GET_SN = 0x52;

        /// <summary>
        /// Gets a fresh GUID here, and the path constructor assigns a new one again; the
        /// parameterless constructor keeps this one.
        /// </summary>
        private string formHandle = Guid.NewGuid().ToString();

        #region 字段及属性
        /// <summary>
        /// Static, so one value is shared by every instance of this form.
        /// </summary>
        static public bool IsFirmwareUpdate { get; set; }

        /// <summary>
        /// Images is the list handed to DoPrint by the timer thread. _allImages starts empty and is
        /// trimmed by picReDo_Click. On close both are disposed once each, even where they hold the
        /// same objects.
        /// </summary>
        public List<Image> Images { get; set; }
        public List<Image> _allImages { get; set; } = new List<Image>();

        /// <summary>
        /// Kept index-aligned with _allImages: picReDo_Click removes the same number of leading
        /// entries from both.
        /// </summary>
        public List<float> _allPageTapLengths { get; set; } = new List<float>();
        public List<float> PageTapLengths { get; set; }

        /// <summary>
        /// The setter throws NullReferenceException on null, since it calls value.Clone() first. It
        /// reads _strDevPath as it stands at that moment, so the device path must be set before the
        /// settings for the USB check to see it.
        /// </summary>
        public PrintSettingsVO CurrentSetting
        {
            get => _currentsetting;
            set
            {
                _currentsetting = value.Clone();
                // The offsets are copied into separate fields, so later edits to them leave the
                // stored settings untouched.
                _userVOffset = _currentsetting.VOffset;
                _userHOffset = _currentsetting.HOffset;
                // A network or serial path tells no device type; the print settings hold the
                // type of the series it was set for (a USB path keeps the type read from it).
                if (!ValidationUtil.IsUsbPort(_strDevPath))
                {
                    _devtype = _currentsetting.DevType;
                }

                // 1. 按模型类名查找类型
                var type = Type.GetType(_currentsetting.PageModel.ModelClass + ",Vellevia.LibCore");

                // 2. 读取模型信息
                if (CurrentSetting.PaperModel.PaperType == Vellevia.LibCore.DrawObjects.PageBackgrounds.PaperType.ePlastic)    //板材
                {
                    // Plastic plates and other papers both deserialise the model JSON into the
                    // type named by ModelClass, looked up in the Vellevia.LibCore assembly.
                    currentGeneral = (PlateModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, type);
                }
                else
                {
                    currentGeneral = (GeneralModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, type);
                }
            }
        }

        /// <summary>
        /// Write-only. Setting it after construction changes the path, but not _devtype, which only
        /// the path constructor reads from a USB device.
        /// </summary>
        public string DevPath
        {
            set
            {
                _strDevPath = value;
            }
        }

        /// <summary>
        /// The cut-path lists pair with the image lists and are disposed the same way on close.
        /// </summary>
        public List<GraphicsPath> _allCutPaths { get; set; } = new List<GraphicsPath>();
        public List<GraphicsPath> CutPaths { get; set; }

        public List<Color> _allColors { get; set; } = new List<Color>();
        public List<string> _allColorNames { get; set; } = new List<string>();
        /// <summary>
        /// Colors and ColorNames are parallel lists: entry i of ColorNames names entry i of Colors,
        /// and each holds seven entries.
        /// </summary>
        public List<Color> Colors { get; set; } = new List<Color>() { Color.Transparent, Color.White, Color.Black, Color.Red, Color.Blue, Color.Green, Color.Yellow };
        public List<string> ColorNames { get; set; } = new List<string>() { "透明", "白色", "黑色", "红色", "蓝色", "绿色", "黄色" };

        public string state { get; set; }
        public string error { get; set; }

        private byte userId;

        #region RW_1500状态参数读取CMD
        /// <summary>
        /// Each printer series has its own status-flag structure, one instance per form.
        /// </summary>
        private PRINTER_FLAG _ptFlag = new PRINTER_FLAG();
        #endregion

        #region TP3000状态参数读取CMD
        private TP3000_PRINTER_FLAG _TP3000ptFlag = new TP3000_PRINTER_FLAG();
        #endregion

        #region T5080状态参数读取CMD
        private T5080_PRINTER_FLAG _T5080ptFlag = new T5080_PRINTER_FLAG();
        #endregion

        #region MP50状态参数读取CMD
        private MP50_PRINTER_REG _MP50ptFlag = new MP50_PRINTER_REG();
        #endregion

        #region LCP状态参数读取CMD
        private LCP_PRINTER_FLAG _LCPFlag = new LCP_PRINTER_FLAG();
        #endregion

        #region KP状态参数读取CMD
        private KP_PRINTER_FLAG _KPFlag = new KP_PRINTER_FLAG();
        #endregion

        private byte[] _btCutData = null;
        /// <summary>
        /// A fixed 10-byte buffer for answers returned by the device API.
        /// </summary>
        private byte[] _btAnswer = new byte[10]; //API 返回数组

        /// <summary>
        /// Form1_Load wraps this method in the updateTxt delegate. Besides setting both labels, it
        /// decides whether an error cancels the job and whether the redo icon is offered.
        /// </summary>
        public void UpdateTxtMethod(string state, string error)
        {
            // An empty state clears the label. Otherwise the text is the localised word for
            // "state", a full-width colon, then the message.
            this.lblmsg.Text = string.IsNullOrEmpty(state) ? "" : MultiLanguage.GetContorlText("状态") + "：" + state;
            this.lblerror.Text = string.IsNullOrEmpty(error) ? "" : MultiLanguage.GetContorlText("错误") + "：" + error;

            // Any non-empty error sets _bCancelled, with one exception: device type 8246 with
            // DevChromaticContinue true and at least one page already printed. That case leaves
            // the job running so it can resume.
            if (!string.IsNullOrEmpty(error))
            {
                // 8246 机型已打印过页时出错不取消，以便续打
                if (_currentsetting.DevType == 8246 && DevChromaticContinue()
                    && _nPagePrinted > 0)
                {
                }
                else
                {
                    _bCancelled = true;
                }
            }

            // For KP types, shows the redo icon and unlocks the count box only while an error is
            // present and the printed count is below the total. With 3 of 10 printed and an error,
            // redo appears. With an empty error, the icon hides and the box locks again. If either
            // box fails to parse, nothing changes.
            if (UsbCtrlFunc.IsKP(_currentsetting.DevType) && DevChromaticContinue())
            {
                int PrtCnt = 0, PrtContIn = 0;
                if (int.TryParse(this.PrtCntEdit.Text, out PrtCnt) && int.TryParse(this.PrtContIn.Text, out PrtContIn))
                {
                    if (PrtCnt < PrtContIn)
                    {
                        this.picReDo.Visible = !string.IsNullOrEmpty(error);
                        this.PrtCntEdit.ReadOnly = string.IsNullOrEmpty(error);
                    }
                }
            }
            // Same redo rule for BP types when DevBPContinue allows continuing.
            if (UsbCtrlFunc.IsBPVellevia(_currentsetting.DevType) && DevBPContinue())
            {
                int PrtCnt = 0, PrtContIn = 0;
                if (int.TryParse(this.PrtCntEdit.Text, out PrtCnt) && int.TryParse(this.PrtContIn.Text, out PrtContIn) && PrtCnt < PrtContIn)
                {
                    this.picReDo.Visible = !string.IsNullOrEmpty(error);
                    this.PrtCntEdit.ReadOnly = string.IsNullOrEmpty(error);
                }
            }

            // Same redo rule for the four device types listed, with no extra continue check.
            if (_currentsetting.DevType == 8292 || _currentsetting.DevType == 8293 || _currentsetting.DevType == 8248 || _currentsetting.DevType == 8294)
            {
                int PrtCnt = 0, PrtContIn = 0;
                if (int.TryParse(this.PrtCntEdit.Text, out PrtCnt) && int.TryParse(this.PrtContIn.Text, out PrtContIn) && PrtCnt < PrtContIn)
                {
                    this.picReDo.Visible = !string.IsNullOrEmpty(error);
                    this.PrtCntEdit.ReadOnly = string.IsNullOrEmpty(error);
                }
            }
        }


        public void UpdateBtnMethod(string msg)
        {
            this.btnAssStop.Text = msg;

        }

        /// <summary>
        /// The incoming count is relative to the current run, so _printPageIndex (the page a redo
        /// resumed from) is added to make it absolute. Resuming at 4 and receiving "2" shows 6. A
        /// value above the total in PrtContIn is not shown at all.
        /// </summary>
        public void UpdatePrtCntMethod(string msg)
        {
            int totalCnt = ValidationUtil.IntParse(msg) + _printPageIndex;
            int MaxCnt = ValidationUtil.IntParse(PrtContIn.Text);
            if (totalCnt <= MaxCnt)
            {
                // For BP with a programming language set and printing not yet flagged as shown,
                // the larger of the new value and the current box value is kept. The displayed
                // count therefore never moves backwards.
                if (UsbCtrlFunc.IsBPVellevia(_devtype) && ProgrammingLanguage != HCreatePrintHelper.ProgrammingLanguage.NONE && !_bpShowPrinted)
                {
                    PrtCntEdit.Text = Math.Max(totalCnt, ValidationUtil.IntParse(PrtCntEdit.Text)).ToString();  //不小于已打印张数
                }
                else
                {
                    PrtCntEdit.Text = totalCnt.ToString();
                }
              
            }
        }
  
        public void UpdatePrtCaptionMethod(string caption)
        {
            this.label2.Text = caption + "：";
            this.label2.AccessibleName = this.label2.Text;
        }

        /// <summary>
        /// Adds the same resume offset as UpdatePrtCntMethod, so the total and the printed count
        /// use one scale.
        /// </summary>
        public void UpdatePrtContInMethod(string msg)
        {
            this.PrtContIn.Text = (ValidationUtil.IntParse(msg) + _printPageIndex).ToString();
        }

        /// <summary>
        /// Only success closes the form. On failure it stays open, so the error labels and the redo
        /// icon remain available.
        /// </summary>
        public void ResultPrintMethod(bool result)
        {
            if (result)
            {
                this.Close();
            }
        }
        #endregion

        #region function
        /// <summary>
        ///  16进制字符串转bytes 
        /// </summary>
        /// <param name="str"></param>
        public byte[] HexStr2ByteArray(string str)
        {
            // Null or empty input yields an empty array rather than an exception.
            if (string.IsNullOrEmpty(str))
            {
                return new byte[0];
            }

            // Only spaces are removed. Any other separator or non-hex character makes
            // Convert.ToByte throw FormatException.
            str = str.Replace(" ", "");//清除所有空格

            // Odd-length input is padded on the left, so "ABC" becomes "0ABC" and gives {0x0A,
            // 0xBC}.
            if ((str.Length) % 2 != 0)
            {
                str = "0" + str;
            }

            byte[] bytes = new byte[str.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                string substr = str.Substring(i * 2, 2);
                // Each pair of characters is parsed as one base-16 byte, in order.
                bytes[i] = Convert.ToByte(substr, 16);
            }

            return bytes;
        }

        #endregion

        #region 字段及属性        
        private int _nCurrentFrame = 0;
        private int _nColumnLeft = 0;
        private int _nColumnTotalCnt = 0;

        private int _nBufWaitForPrint = 0;
        private int _nTransfered = 0;

        private bool _bFirstStart = true;

        private byte[] _btBuf = null;
        private ImgConverter _imgCnvt = new ImgConverter();

        /// <summary>
        /// hdev starts as IntPtr(-1), the Win32 invalid-handle value. CancelPrintThreadIo passes it
        /// to OEMUsbCtrlFunc.CancelPendingIo.
        /// </summary>
        private int _bufLength = 40000;
        private IntPtr hdev = new IntPtr(-1);
        /// <summary>
        /// The TCP socket is created with every form instance, whatever the device path.
        /// </summary>
        Socket tcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        SerialPortCtrlFunc serialPortUtil = new SerialPortCtrlFunc();
        #endregion

        /// <summary>
        /// 已打印的张数
        /// </summary>
        int _nPagePrinted = 0;
        /// <summary>
        /// BP(B标)：已下发的张数
        /// </summary>
        int _nPageSent = 0;
        /// <summary>
        /// BP(B标) 本批实际下发张数
        /// </summary>
        int _lastSentThrough = 0;
        /// <summary>
        /// BP(B标)：印刷开始显示标志
        /// </summary>
        private volatile bool _bpShowPrinted = false;
        int _bpCutSentIndex = 0;
        /// <summary>
        /// BP(B标)：暂停时阻断写数据的标志
        /// </summary>
        private bool _bpDataSendBlockedByPause = false;
        private bool _bpTableHeatValid = false;
        private int _bpTableHeatTime = 0;
        private int _bpTableSpeed = 0;
        private bool _sp850ProZplBuilding = false;
        private byte[] _sp850ProZplPage = null;
        #region 打印数据
        /// <summary>
        /// _printPageIndex is the absolute page a redo resumes from. It is never negative after
        /// picReDo_Click, and the count update methods add it to their values.
        /// </summary>
        int _printPageCnt = 0;   //打印页数量
        int _printPageIndex = 0; //打印的起始页
        int _currentprintPageLength = 0; //记录follow信息中一批打印的实际数量

        /// <summary>
        /// 打印机类型
        /// </summary>
        int _devtype = 263;
        private bool HasBarCode = false;
        /// <summary>
        /// Written on the UI thread (errors, stop button, closing) and read by the print thread's
        /// loops. volatile makes every read see the latest write without a lock.
        /// </summary>
        private volatile bool _bCancelled = false;
        /// <summary>
        /// At most one print thread is started at a time: timerStart_Tick waits while the previous
        /// one is still alive.
        /// </summary>
        private Thread _printThread = null;
        /// <summary>
        /// Hcreate驱动打印的语言
        /// </summary>
        public HCreatePrintHelper.ProgrammingLanguage ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.NONE;
        public int CodePage = 0;
        #endregion

        #region 设置
        /// <summary>
        /// Starts as an empty settings object, so UpdateTxtMethod can read DevType even before
        /// CurrentSetting is assigned.
        /// </summary>
        private PrintSettingsVO _currentsetting = new PrintSettingsVO();
        private GeneralModel currentGeneral = new GeneralModel();
        private float DPI_Y = 0f;
        private float DPI_X = 0f;
        private string _strDevPath = "";
        public PrintSetting PrintSetting = null;
        private readonly object _lockObj = new object();
        private bool realtimeState = false;
        #endregion

        #region RF1200

        List<byte[]> bufferList = new List<byte[]>();
        private int bufferMAXCount = 8;
        private int bufferCountImage = 0;
        private int bufferTotalCount = 0;
        private int bufferTransferCount = 0;

        bool GenerateBufferFinished = false;
        #endregion

        #region LP-50
        PrintDriver_Device printDriver_Device = new PrintDriver_Device();
        #endregion
        #region MP50
        int[] MPresuoguan = new int[] { 0x1BF9 };
        int[] MPbiaoshipai = new int[] { 0x1BA5 };
        #endregion
        #region 材料指令
        /// <summary>
        /// 开始雕刑指令
        /// </summary>
        byte CMDUSB_STATR_CARVE = 0x38;
        /// <summary>
        /// 结束雕刑指令
        /// </summary>
        byte CMDUSB_STOP_CARVE = 0x39;
        /// <summary>
        /// 开始过刀指令
        /// </summary>
        byte CMDUSB_STATR_CUT = 0x3A;
        /// <summary>
        /// 结束过刀指令
        /// </summary>
        byte CMDUSB_STOP_CUT = 0x3B;
        byte CMDUSB_MAT_RST = 0x43;
        byte CMDUSB_CARVE_RST = 0x44;
        byte CMDUSB_CUT_RST = 0x45;
        byte CMDUSB_PRT_RST = 0x46;
        byte CMDUSB_EXIT = 0x47;
        byte CMDUSB_RST = 0x40;
        byte CMDUSB_GET_CTRL = 0x41;
        byte CMDUSB_REL_CTRL = 0x42;
        byte CMDUSB_MUL_ENDPRINT = 0x48;
        /// <summary>
        /// CMDUSB_SET_HEATTIME and CMDUSB_FORM_FEED share the value 0x55.
        /// </summary>
        byte CMDUSB_SET_HEATTIME = 0x55;
        byte CMDUSB_RD_RIBINF = 0x0E;
        byte CMDUSB_RD_MATINF = 0x0F;
        byte CMDUSB_FORM_FEED = 0x55;
        byte CMDUSB_BACK_FEED = 0x56;
        byte CMDUSB_RD_OFFSET_PRTX = 0x2f;
        List<byte[]> LzmabufferList = new List<byte[]>();
        /// <summary>
        /// 本次打印计数总数
        /// </summary>
        public int PrintCount { get; set; } = 0;

        #region tp3000指令
        byte TP3000_CMD_GET_DEV_STA = 0x40;

        byte TP3000_CMD_SET_MAT_CHK = 0x41;

        byte TP3000_CMD_GET_MAT_INF = 0x42;

        byte TP3000_CMD_GET_MEDPAR = 0x43;

        byte TP3000_CMD_SET_MEDPAR = 0x44;

        byte TP3000_CMD_MEM_ACCESS = 0x45;

        byte TP3000_CMD_TEST_PRINT = 0x46;

        byte TP3000_CMD_MED_MOVE = 0x48;

        byte TP3000_CMD_CHK_MED = 0x49;

        byte TP3000_CMD_FIXED_RBOX = 0x4a;

        byte TP3000_CMD_FIXED_MED = 0x4b;

        byte TP3000_CMD_REFRESH_STA = 0x4c;

        byte TP3000_CMD_RES_CUT = 0x50;

        byte TP3000_CMD_BOARD_CUT = 0x51;

        byte TP3000_CMD_SHEAR_CUT = 0x52;

        byte TP3000_CMD_RES_JACK = 0x53;

        byte TP3000_CMD_JACK_UPDN = 0x54;

        byte TP3000_CMD_RIB_FRCP = 0x55;

        byte TP3000_CMD_SW_FEEDER = 0x56;

        byte TP3000_CMD_TEST_MOTO = 0x57;

        byte TP3000_CMD_RES_DEV = 0x58;

        byte TP3000_CMD_SET_PRTPAR = 0x59;

        byte TP3000_CMD_SET_PRTOPT = 0x5A;

        byte TP3000_CMD_SET_SUBLAB = 0x5B;

        byte TP3000_CMD_WRITE_ZIPData = 0x5c;

        byte TP3000_CMD_RFIDPRT = 0x5D;

        byte TP3000_CMD_RFID_GetResult = 0x60;

        byte TP3000_CMD_RFID_WRLab_OPT = 0x86;

        byte TP3000_CMD_RFID_PwAndLockLab = 0x87;

        byte TP3000_CMD_GET_RFID_LogSize = 0x93;

        byte TP3000_CMD_GET_RFID_LogData = 0x94;

        byte TP3000_CMD_SET_PRT_NUMBER = 0xaa;

        #endregion

        #endregion
        #region print record
        /// <summary>
        /// On close, cmdQueue is attached to PrintRecord and serialised with it. The queue is sized
        /// at 1000 entries.
        /// </summary>
        PrintRecord PrintRecord = new PrintRecord();
        FixedSizeQueue<string> cmdQueue = new FixedSizeQueue<string>(1000);
        string firmwareVersion = "0";
        #endregion
        #region RFID
        List<string> RfidContents { get; set; } = new List<string>();
        #region RFID脚本配置
        public List<RfidLayerConfig> allRfidLayerConfigs = new List<RfidLayerConfig>();
        List<RfidLayerConfig> rfidLayerConfigs = new List<RfidLayerConfig>();
        RfidLayerConfig rfidLayerConfig = null;
        int[] suoyin = new int[] { 0x1baf, 0x1bb0, 0x1bb1, 0x1bb2, 0x1b6b, 0x1b6c, 0x1cdd, 0x1cde, 0x1ce0 };
        int[] shrinkTube = new int[] { 0x1c75, 0x1c76, 0x1c77, 0x1c78, 0x1c79, 0x1c7a, 0x1c7b, 0x1c7c };
        string[] bnDeviceSnPrex = new string[] { "LC0011A" };
        string[] lcDeviceSnPrex = new string[] { "LC0003A", "LC0004A", "LC0013A" };
        string[] kpDeviceSnPrex = new string[] { "LC0005A", "LC0006A", "LC0007A", "LC0008A", "LC0009A", "LC0010A", "LC0014A" };
        #endregion
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Leaves _strDevPath empty and _devtype at its initial value until DevPath or
        /// CurrentSetting supply them.
        /// </summary>
        public frmOEMPrintCrt()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Only a USB path is queried for its device type here. A network or serial path keeps the
        /// initial _devtype until the CurrentSetting setter copies the type from the settings.
        /// </summary>
        public frmOEMPrintCrt(string devicePath)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            _strDevPath = devicePath;
            if (ValidationUtil.IsUsbPort(_strDevPath))
            {
                _devtype = UsbCtrlFunc.GetDevType(_strDevPath);
            }
            formHandle = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Wires the cross-thread update delegates, starts serial receive handling and prepares the
        /// images before anything prints. Sleep prevention turned on here is undone in
        /// frmPrintCrt_FormClosing through RestoreDefault.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string msg;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out msg);
            updateTxt = new UpdateTxt(UpdateTxtMethod);
            updateBtn = new UpdateBtn(UpdateBtnMethod);
            updatePrtCnt = new UpdatePrtCnt(UpdatePrtCntMethod);
            updatePrtCaption = new UpdatePrtCaption(UpdatePrtCaptionMethod);
            updatePrtContIn = new UpdatePrtContIn(UpdatePrtContInMethod);
            resultPrint = new ResultPrint(ResultPrintMethod);
            serialPortUtil.InitDataReceived();
            InitPrintImages();
            // The job starts on the first timer tick rather than inside Load, so the form finishes
            // loading before the print thread runs.
            timerStart.Enabled = true;
            UICommonUtil.PreventSleep();
        }

        /// <summary>
        /// JcPrint 日志：设环境变量 JC_TRACE=文件路径 则同时写文件；否则仅 Debug 输出。
        /// </summary>
        static void JcTrace(string msg)
        {
            // Never throws: any failure writing the trace file is swallowed. Each file line is
            // prefixed with a time in HH:mm:ss.fff.
            try
            {
                Debug.WriteLine(msg);
                string p = Environment.GetEnvironmentVariable("JC_TRACE");
                if (!string.IsNullOrEmpty(p)) File.AppendAllText(p, DateTime.Now.ToString("HH:mm:ss.fff") + "  " + msg + "\r\n");
            }
            catch { }
        }

        /// <summary>
        /// 等待本作业走纸完成：轮询打印机进度帧，计数器或本作业增量达到目标即视为完成。
        /// </summary>
        /// <param name="printer">打印机句柄</param>
        /// <param name="totalSheets">本作业总印片数</param>
        /// <param name="baseline">本作业开始前的计数器读数</param>
        /// <param name="timeoutMs">安全超时</param>
        /// <returns>true=本作业走纸完成；false=超时或已取消</returns>
        bool JcWaitPrintDone(JcNiimbotPrinter printer, int totalSheets, int baseline, int timeoutMs)
        {
            // A null printer gives false. totalSheets is raised to at least 1 and baseline to at
            // least 0, so the completion test always needs real progress.
            if (printer == null) return false;
            if (totalSheets < 1) totalSheets = 1;
            if (baseline < 0) baseline = 0;

            var sw = new Stopwatch(); sw.Start();
            bool restarted = false;
            // The first progress reply is read and discarded before the timed loop starts.
            printer.QueryProgress(1000);   // 预热：先丢一帧

            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                // Cancellation is checked once per poll, so a cancel takes effect within one query
                // plus one sleep interval.
                if (_bCancelled) return false;
                byte[] f = printer.QueryProgress(1500);
                // Null replies and frames shorter than 11 bytes are skipped; the loop just sleeps
                // and polls again.
                if (f != null && f.Length >= 11)
                {
                    if (f[5] != 0x64 || f[6] != 0x64)
                        JcTrace("[JC] 0x88 通道自检异常（多半走了 usbprint 通道）：" + JcFrame.Hex(f, 16));
                    // The counter is big-endian in bytes 3 and 4: bytes 0x01, 0x2C read as 300.
                    int cur = (f[3] << 8) | f[4];   // 打印机侧印片计数器
                    // The busy byte is only traced here; completion depends on the counter alone.
                    bool busy = f[10] == 0x01;
                    int delta = cur - baseline;      // 本作业增量
                    JcTrace("[JC] 走纸中 " + sw.ElapsedMilliseconds + "ms，计数器=" + cur + "（基线=" + baseline + "，本作业增量=" + delta + "），目标=" + totalSheets + "，忙=" + busy + "，状态=" + JcFrame.Hex(f, 16));
                    // The job counts as done when the increase over the baseline reaches the target,
                    // or, once the counter was seen below the baseline, the counter itself reaches it.
                    // With baseline 40 and 5 sheets, a reading of 45 gives delta 5 and ends the wait.
                    // A counter that restarted at zero ends it once it reaches 5 on its own.
                    if (cur < baseline) restarted = true;
                    // Once set, restarted stays true for the rest of this wait.
                    if (delta >= totalSheets || (restarted && cur >= totalSheets))
                    {
                        JcTrace("[JC] 本作业走纸完成（计数器=" + cur + "，本作业增量=" + delta + "）");
                        return true;
                    }
                }
                // Elapsed seconds use integer division, so 2500 ms shows as 2 s. Failures of
                // SetMsg are ignored so they cannot end the wait.
                try { SetMsg(MultiLanguage.GetContorlText("打印中...") + "（" + (sw.ElapsedMilliseconds / 1000) + "s）", string.Empty); } catch { }
                Thread.Sleep(JcPollIntervalMs);
            }
            // On timeout, false is returned just as for cancellation, so the caller cannot tell
            // the two apart.
            JcTrace("[JC] 等待空闲超时(" + timeoutMs + "ms)");
            return false;
        }

        /// <summary>
        /// 页间门控：发下一页前先等打印机空闲（busy=0）。超时仍返回 true。
        /// </summary>
        /// <param name="printer">打印机句柄</param>
        /// <param name="timeoutMs">安全超时（兜底防止 busy 卡死阻塞发片）</param>
        /// <returns>true=可发下一页；false=已取消</returns>
        bool JcWaitPrinterIdle(JcNiimbotPrinter printer, int timeoutMs)
        {
            // Unlike JcWaitPrintDone, a null printer returns true here, so sending is never
            // blocked for lack of a handle. Only cancellation returns false.
            if (printer == null) return true;
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMs)
            {
                if (_bCancelled) return false;
                byte[] f = printer.QueryProgress(1500);
                if (f != null && f.Length >= 11)
                {
                    // A frame that is null or shorter than 11 bytes counts as "not idle yet" and
                    // the loop polls again.
                    bool busy = f[10] == 0x01;
                    if (!busy)
                    {
                        JcTrace("[JC] 页间门控：打印机已空闲，可发下一页");
                        return true;
                    }
                }
                Thread.Sleep(JcPollIntervalMs);
            }
            // A timeout still returns true, so a printer stuck reporting busy delays the next page
            // by at most timeoutMs.
            JcTrace("[JC] 页间门控超时(" + timeoutMs + "ms)，仍发下一页（兜底）");
            return true;
        }

        /// <summary>
        /// 查询当前印刷张号：最多轮询 5 次，读到不小于期望值即返回；2 次读取失败则停止。
        /// </summary>
        int JcQueryCurrentPage(JcNiimbotPrinter printer, int expect0Based)
        {
            // Makes up to five reads 200 ms apart and keeps the highest non-negative page seen.
            // Negative reads count as I/O errors, and the second one ends the loop, because
            // successes do not reset the error count. For example, with expected page 4 and reads
            // 2, -1, 4, the result is 4 after the third read. With no good read, the result is -1.
            if (printer == null) return -1;
            int best = -1;
            int ioErr = 0;
            for (int attempt = 0; attempt < 5; attempt++)
            {
                if (_bCancelled) break;
                int v = printer.QueryCurrentPage(1000);
                if (v < 0) { if (++ioErr >= 2) break; } else if (v > best) best = v;
                if (best >= expect0Based) break;
                Thread.Sleep(200);
            }
            return best;
        }

        /// <summary>字节数组内容逐字节相等</summary>
        static bool JcSameBytes(byte[] a, byte[] b)
        {
            // Two null arrays compare as unequal, not equal.
            if (a == null || b == null) return false;
            if (a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
            return true;
        }

        private void frmPrintCrt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // All steps share one try block. An exception in any step skips every step after it
            // but does not stop the form from closing.
            try
            {
                // 1) 通知打印线程退出并等待（C# 无法强杀线程）
                _bCancelled = true;
                // Waits at most 3 s. The thread is a background thread, so if it is still running
                // afterwards, ClosePrinter runs alongside it.
                if (_printThread != null && _printThread.IsAlive)
                {
                    _printThread.Join(3000);
                }

                // 2) ClosePrinter 用的是 _strDevPath，这里不要清空
                ClosePrinter();

                // 3) 打印记录异步保存
                PrintRecord.PrintCmd = cmdQueue;
                // Serialising and saving run on a background thread, so closing does not wait for
                // them. cmdQueue is attached first so that it is included in the saved record.
                new Thread(() =>
                {
                    string content = JsonConvert.SerializeObject(PrintRecord);
                    PrintRecordUtil.SavePrintRecord(content);
                })
                { IsBackground = true }.Start();
                UICommonUtil.RestoreDefault();
                // 4) 画面资源：去重释放（避免 Images 与 _allImages 同一引用被双重释放）
                var unique = new HashSet<Image>();
                if (Images != null) unique.UnionWith(Images);
                if (_allImages != null) unique.UnionWith(_allImages);
                // Null entries are skipped by the ?. call, and the HashSet makes each image
                // disposed at most once.
                foreach (var img in unique) img?.Dispose();
                Images?.Clear();
                _allImages?.Clear();

                // 5) 切刀路径：同样去重释放
                var paths = new HashSet<GraphicsPath>();
                if (CutPaths != null) paths.UnionWith(CutPaths);
                if (_allCutPaths != null) paths.UnionWith(_allCutPaths);
                foreach (var p in paths) p?.Dispose();
                CutPaths?.Clear();
                _allCutPaths?.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Calls InitPrintImages, then reads the resume page from PrtCntEdit. Text that does not
        /// parse gives 0, and negative values are raised to 0.
        /// </summary>
        private void picReDo_Click(object sender, EventArgs e)
        {
            InitPrintImages();
            int.TryParse(this.PrtCntEdit.Text, out _printPageIndex);
            _printPageIndex = Math.Max(0, _printPageIndex);
            //从已打印的位置继续，移除已打印的图片
            if (_allImages != null && _allImages.Count >= _printPageIndex && _allPageTapLengths != null && _allPageTapLengths.Count >= _printPageIndex)
            {
                _allImages.RemoveRange(0, _printPageIndex);
                _allPageTapLengths.RemoveRange(0, _printPageIndex);
            }
            else
            {
                _nPagePrinted = _printPageIndex;
            }
            // Re-arming the timer starts a new print thread on its next tick, through the same
            // single-thread check.
            timerStart.Enabled = true;

            this.picReDo.Visible = false;
            this.PrtCntEdit.ReadOnly = true;
        }
        /// <summary>
        /// The button's localised text acts as its state. The first click cancels and relabels the
        /// button as close; a click in the close state cancels again and closes the form.
        /// </summary>
        private void btnAssStop_Click(object sender, EventArgs e)
        {
            if (this.btnAssStop.Text == MultiLanguage.GetContorlText("终止打印"))
            {
                _bCancelled = true;
                // 取消在途 IO，使打印线程立即退出
                CancelPrintThreadIo();
                this.btnAssStop.Text = MultiLanguage.GetContorlText(CLOSE);
            }
            else if (this.btnAssStop.Text == MultiLanguage.GetContorlText(CLOSE))
            {
                _bCancelled = true;
                CancelPrintThreadIo();
                this.Close();
            }
        }

        /// <summary>
        /// 取消打印线程当前在途的阻塞 IO（读/写/控制传输）。
        /// </summary>
        private void CancelPrintThreadIo()
        {
            // Does nothing if no print thread is alive. Pending I/O is cancelled only for a USB
            // path with OEMUsbCtrlFunc enabled; other transports rely on the thread polling
            // _bCancelled.
            if (_printThread == null || !_printThread.IsAlive) return;
            if (OEMUsbCtrlFunc.IsEnabled && ValidationUtil.IsUsbPort(_strDevPath))
                OEMUsbCtrlFunc.CancelPendingIo(hdev);
        }

        /// <summary>
        /// Counts consecutive ticks spent waiting for a previous print thread. It is reset to 0
        /// whenever a thread is started or the wait gives up.
        /// </summary>
        int _restartWaitTicks = 0;
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // The timer is disabled on entry, so each tick runs once and the timer is re-armed
            // only while waiting for the old thread.
            timerStart.Enabled = false;
            // 上一次打印线程尚未结束：循环重试，超过次数则提示
            if (_printThread != null && _printThread.IsAlive)
            {
                // Re-arms up to RestartWaitTicksMax times. After that it gives up: it offers the
                // redo icon and reports that the previous job is still running.
                if (_restartWaitTicks++ < RestartWaitTicksMax)
                {
                    timerStart.Enabled = true;
                    return;
                }
                _restartWaitTicks = 0;
                this.Invoke(new Action(() => { this.picReDo.Visible = true; this.PrtCntEdit.ReadOnly = false; }));
                SetMsg(string.Empty, MultiLanguage.GetContorlText("上一次打印尚未结束，请稍后重试"));
                return;
            }
            _restartWaitTicks = 0;
            // The thread prints CurrentSetting with Images. On success, MP5056 devices also run
            // UploadCould, then there is a 3 s pause before the result is posted. A failed result
            // is posted at once. Any exception is swallowed and posts no result, so the form stays
            // open.
            _printThread = new Thread(() =>
            {
                try
                {
                    bool result = DoPrint(CurrentSetting, Images);
                    if (result)
                    {
                        if (UsbCtrlFunc.IsMP5056(_devtype))
                        {
                            UploadCould();
                        }
                        Thread.Sleep(3000);
                    }
                    SafeBeginInvoke(resultPrint, result);
                }
                catch { }
            })
            { IsBackground = true };
            // The thread is a background thread, so it cannot keep the process alive after the
            // form is gone.
            _printThread.Start();
        }
    }
}
