/*
 * Runs a USB label-print job and answers device queries for the label-printer families. On load
 * the form builds the page lists, then starts a one-shot timer whose tick runs DoPrint. DoPrint
 * runs on the UI thread for some models and on a worker thread for the rest, and for four models
 * it is followed by a print-record upload. Progress reaches the labels and buttons through
 * delegate fields bound to this form's Update* methods. The query methods (GetPrintState,
 * GetMatSpecail, GetMatColor, GetMatUsed, SetTP2000Cutor) share _strDevPath, _devtype, the mutable
 * command bytes and the _btAnswer reply buffer, so the result of a call depends on which calls
 * came before it. Closing stops the job, repositions the device, starts an identity upload and
 * disposes every page image.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using System.Management;
using System.Data;
using System.Security.Cryptography;

using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using Newtonsoft.Json;
using System.Drawing.Printing;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 实现打印控制器程序
    /// </summary>
    public partial class frmPrintCrt : System.Windows.Forms.Form
    {
        /// <summary>
        /// Form1_Load binds these to the matching Update*Method handlers, so they stay null until
        /// the form has loaded.
        /// </summary>
        public frmPrintCrt.UpdateTxt updateTxt;
        public frmPrintCrt.UpdateBtn updateBtn;
        public frmPrintCrt.UpdatePrtCnt updatePrtCnt;
        public frmPrintCrt.UpdatePrtContIn updatePrtContIn;
        public frmPrintCrt.NeedClr needClr;

        internal const byte CMD_LP_RD_POWER_OFF = 0x41;
        internal const byte CMD_LP_SET_POWER_OFF = 0x42;

        internal const byte CMDUSB_STATR_CARVE = 56;//铣刀开始铣刀命令
        internal const byte CMDUSB_STOP_CARVE = 57;//铣刀停止铣刀命令
        internal const byte CMDUSB_STATR_CUT = 58;//铣刀开始切割命令
        internal const byte CMDUSB_STOP_CUT = 59;//铣刀停止切割命令
        internal const byte CMDUSB_MAT_RST = 67;//铣刀清空耗材
        internal const byte CMDUSB_CARVE_RST = 68;//铣刀复位铣刀
        internal const byte CMDUSB_CUT_RST = 69;//铣刀复位切刀
        internal const byte CMDUSB_PRT_RST = 70;//铣刀复位打印头
        internal const byte CMDUSB_EXIT = 71;//铣刀退回

        internal const byte CMDUSB_RST = 0x40;
        internal const byte CMDUSB_GET_CTRL = 0x41;
        internal const byte CMDUSB_REL_CTRL = 0x42;
        internal const byte CMDUSB_SET_MAT = 0x1A;
        internal const byte CMDUSB_MUL_ENDPRINT = 0x48;
        internal const byte CMDUSB_SET_HEATTIME = 0x55;

        internal const byte CMDUSB_RD_RIBINF = 0x0E;
        internal const byte CMDUSB_RD_MATINF = 0x0F;
        /// <summary>
        /// Has the same byte value, 0x55, as CMDUSB_SET_HEATTIME, so the device receives the same
        /// byte whichever of the two names is sent.
        /// </summary>
        internal const byte CMDUSB_FORM_FEED = 0x55;

        internal const byte CMDUSB_BACK_FEED = 0x56;

        internal const byte CMDUSB_RD_OFFSET_PRTX = 0x2F;

        #region MESSAGE_COMM
        /// <summary>
        /// These are public instance fields rather than constants, and some are reassigned at run
        /// time. Several share a value: CMD_CHECK_RIB and CMD_RETURN_MAT are both 0x19,
        /// CMD_FINISH_PRINT has the default value of CMD_INQUIRY_STA, and CMD_RESET_PRINT equals
        /// CMD_STOP_PRINT.
        /// </summary>
        public byte CMD_BUF_FULL = 0x10;
        /// <summary>
        /// GetPrintState and GetMatSpecail overwrite this with 0x11, 0x12 or 0x13 depending on the
        /// device family, so its value at any moment is whatever the last of those calls left.
        /// </summary>
        public byte CMD_INQUIRY_STA = 0x11;
        public byte CMD_CHECK_DEVICE = 0x12;
        public byte CMD_STATR_PRINT = 0x13;
        public byte CMD_STOP_PRINT = 0x14;
        public byte CMD_RD_DEV_NAME = 0x16;
        /// <summary>
        /// GetMatSpecail rewrites CMD_STRD_MAT and CMD_RETURN_MAT to 24 and 25 before reading
        /// consumables; these are the same values as the initial 0x18 and 0x19.
        /// </summary>
        public byte CMD_STRD_MAT = 0x18;
        public byte CMD_RETURN_MAT = 0x19;
        public byte CMD_RD_DEV_USED = 0x1A;
        public byte CMD_RD_LAB_USED = 0x1C;
        public byte CMD_RD_RIB_USED = 0x1E;
        public byte CMD_RD_LAB_DPI = 0x22;
        public byte CMD_RD_LAB_YINWEI = 0x24;
        public byte CMD_RD_HD_YINWEI = 0x26;
        public byte CMD_RD_HEAD_RES = 0x28;
        public byte CMD_HTIME_RD = 0x2B;
        public byte CMD_HTIME_SET = 0x2C;
        public byte CMD_RD_USER_INF = 0x58;
        public byte CMD_CLR_USER_INF = 0x59;
        public byte CMD_CHECK_RIB = 0x19;
        public byte CMD_FINISH_PRINT = 0x11; 
        public byte CMD_RESET_PRINT = 0x14;
        public byte CMD_RD_TIMESTAMP = 0xB1;
        public byte CMD_SET_TIMESTAMP = 0xB0;
        #endregion

        //标志寄存器
        private Win32Usb.PRT_REG Prt = new Win32Usb.PRT_REG();
        //标志寄存器
        private MAT_REG_7640 Mat = new MAT_REG_7640();

        private System.Drawing.Bitmap _bmpPrint = null;

        /// <summary>
        /// 所有要打印的页
        /// </summary>
        public List<Bitmap> _allImages { get; set; } = new List<Bitmap>();

        /// <summary>
        /// 所有要打印的页
        /// </summary>
        public List<float> _allPageTapLengths { get; set; } = new List<float>();

        /// <summary>
        /// 所有要打印的切割路径
        /// </summary>
        public List<GraphicsPath> _allCutPaths { get; set; } = new List<GraphicsPath>();

        /// <summary>
        /// 所有要打印的颜色
        /// </summary>
        public List<Color> _allColors { get; set; } = new List<Color>();

        /// <summary>
        /// 所有要打印的颜色名
        /// </summary>
        public List<string> _allColorNames { get; set; } = new List<string>();

        /// <summary>
        /// 彩色免墨碳带可选颜色列表
        /// </summary>
        public List<Color> Colors { get; set; } = new List<Color>()
        {
            Color.Transparent,
            Color.White,
            Color.Black,
            Color.Red,
            Color.Blue,
            Color.Green,
            Color.Yellow
        };

        /// <summary>
        /// 彩色免墨碳带可选颜色名列表
        /// </summary>
        public List<string> ColorNames { get; set; } = new List<string>()
        {
            "透明",
            "白色",
            "黑色",
            "红色",
            "蓝色",
            "绿色",
            "黄色"
        };

        /// <summary>
        /// 图片转换控制类
        /// </summary>
        ImgConverter _imgCnvt = new ImgConverter();

        /// <summary>
        /// btnAssStop_Click compares the button text with the localized form of these strings, so
        /// the button's label doubles as its state.
        /// </summary>
        private const string CLOSE = "关闭";
        private const string STOP = "终止打印";
        private const float CX = 5.92f;//LP=4.2mm*23.85Y
        private const float CY = 5.787f;//LP=12.7mm*23.85Y

        /// <summary>
        /// Reply buffer for SendCmd. Callers read it straight after a successful send: as text in
        /// SetTP2000Cutor, as bytes 6 and 7 in GetMatUsed, and through RibInfo or LabInfo in
        /// GetMatColor.
        /// </summary>
        private byte[] _btAnswer = new byte[8];
        private int _nCurrentFrame = 0;
        private int _nColumnLeft = 0;
        private int _nColumnTotalCnt = 0;
        private int _nPagePrinted = 0;
        private int _nSPPagePrinted = 0;
        private int _nBufWaitForPrint = 0;
        private int _nTransfered = 0;
        private bool _bFirstStart = true;
        private bool _bPrintingStarted = false;
        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox PrtCntEdit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox PrtContIn;
        private System.Windows.Forms.Button btnAssStop;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.Button picReDo;

        /// <summary>
        /// 所有数据的缓冲区
        /// </summary>
        private byte[] _btBuf = new byte[16384 * 1];   //(4096/8+1)*2*Y分辨率

        /// <summary>
        /// 期待写入Device的缓冲区大小。
        /// </summary>
        private int _bufLength = 16384;

        /// <summary>
        /// An empty or null state or error clears its label; otherwise a localized prefix is added.
        /// The redo button appears only for four models, and only while an error is shown.
        /// </summary>
        public void UpdateTxtMethod(string state,string error)
        {
            lblmsg.Text = string.IsNullOrEmpty(state) ? "" : MultiLanguage.GetContorlText("状态：") + state;
            lblerror.Text = string.IsNullOrEmpty(error) ? "" : MultiLanguage.GetContorlText("错误：") + error;
            if (_devtype == (int)PrinterModel.P15MH || _devtype == (int)PrinterModel.MP2 || _devtype == (int)PrinterModel.MP5 || _devtype == (int)PrinterModel.TP78)
            {
                picReDo.Visible = !string.IsNullOrEmpty(error);
            }
            // Pumps pending window messages so the labels repaint even when this is called from a
            // long loop on the UI thread, such as the synchronous DoPrint branch in
            // timerStart_Tick.
            Application.DoEvents();
        }
        /// <summary>
        /// SetTP2000Cutor and GetMatUsed write to this property. GetPrintState has an out parameter
        /// with the same name, so its assignments go to the caller instead of here.
        /// </summary>
        public string state
        {
            get;
            set;
        }
        public string error
        {
            get;
            set;
        }
        public void UpdateBtnMethod(string msg)
        {
            btnAssStop.Text = msg;
        }
        /// <summary>
        /// The incoming count is relative to the current batch. Adding _printPageIndex turns it
        /// into an absolute page number after a redo has dropped leading pages. For example, a redo
        /// that resumed at page 5 gives _printPageIndex 4, and a msg of "2" then shows 6.
        /// </summary>
        public void UpdatePrtCntMethod(string msg) 
        {
            try
            {
                int i = msg.IntParse() + _printPageIndex;
                int j = PrtContIn.Text.IntParse();
                // The number is shown only when it is between 0 and the total in PrtContIn. If
                // parsing throws, the empty catch leaves the text unchanged.
                if (i <= j && i >= 0)
                {
                    PrtCntEdit.Text = i.ToString();
                }
                Application.DoEvents();
            }
            catch { }
        }

        public void UpdatePrtContInMethod(string msg) 
        {
            // The total is offset the same way as the counter. After a redo with _printPageIndex
            // 4, a batch of 6 remaining pages shows as 10.
            PrtContIn.Text = (msg.IntParse() + _printPageIndex).ToString();
            Application.DoEvents();
        }

        public void NeedClrMethod()
        {
            // The message box is modal and owned by this form, so the calling code waits until the
            // user presses OK.
            var r = System.Windows.Forms.MessageBox.Show(this, MultiLanguage.GetContorlText("请更换清洁带后按下机器清洁键进行清洁"), MultiLanguage.GetContorlText("提示"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }
        /// <summary>
        /// 已打印页面数量
        /// </summary>
        private int _printPageCnt = 0;

        /// <summary>
        /// Number of leading pages that picReDo_Click removed from the rebuilt lists; the two
        /// Update methods add it back so the display counts from the start of the whole job.
        /// </summary>
        private int _printPageIndex = 0;
        private int _currentprintPageLength = 0;
        private byte[] _btCutData = null;
        private string _strDevPath = "";
        private bool _bCancelled = false;
        /// <summary>
        /// Stays W_PRINT until one of the query methods detects the connected device, and is
        /// overwritten on every detection.
        /// </summary>
        int _devtype = (int)PrinterModel.W_PRINT;
        string devName = "";
        /// <summary>
        /// GetPrintState reads these flag registers right after SendCmd: _TP76ptFlag for P15MH, MP2
        /// and MP5, and _ptFlag for the LP, MP and LCP families.
        /// </summary>
        private PRINTER_FLAG _ptFlag = new PRINTER_FLAG();
        private TP76_PRINTER_FLAG _TP76ptFlag = new TP76_PRINTER_FLAG();
        private SP_PRINTER_FLAG _SPFlag = new SP_PRINTER_FLAG();
        private SP600_FLAG _SP600Flag = new SP600_FLAG();
        private LCP_PRINTER_FLAG _LCPFlag = new LCP_PRINTER_FLAG();
        private PrintingControl _ptControl = new PrintingControl();
        private SP600_PRINTER_FLAG _sp600PtFlag = new SP600_PRINTER_FLAG();
        private PrintingControl _ptTmpControl = null;
        private readonly object _usbOpenCloseLock = new object();


        private PrintSettingsVO _currentsetting = new PrintSettingsVO();
        private GeneralModel currentGeneral = new GeneralModel();
        /// <summary>
        /// The getter returns the stored instance itself. Only the setter makes a copy, and it
        /// rebuilds currentGeneral.
        /// </summary>
        public PrintSettingsVO CurrentSetting
        {
            get
            {
                return _currentsetting;
            }
            set
            {
                // The value is cloned, so later edits to the caller's object do not reach the
                // settings used for printing.
                _currentsetting = value.Clone();
                // The model class is looked up by name in the Vellevia.LibCore assembly; when it
                // cannot be found, currentGeneral keeps its previous value.
                Type modelType = Type.GetType(_currentsetting.PageModel.ModelClass + ",Vellevia.LibCore");
                if (modelType != null)
                {
                    // For plate paper the deserialized object is cast to PlateModel, so the JSON
                    // type must produce a PlateModel or the cast throws. Assigning it to
                    // currentGeneral means PlateModel derives from GeneralModel.
                    if (CurrentSetting.PaperModel.PaperType == PaperType.PLATE)
                    {
                        currentGeneral = (PlateModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, modelType);
                    }
                    else
                    {
                        currentGeneral = (GeneralModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, modelType);
                    }
                }
            }
        }
        /// <summary>
        /// Write-only. A non-empty path makes GetMatSpecail and GetMatColor probe only that device
        /// instead of enumerating every USB device path.
        /// </summary>
        public string DevPath
        {
            set
            {
                _strDevPath = value;
            }
        }
        /// <summary>
        /// Caller-supplied pages. FormClosing disposes these together with _allImages.
        /// </summary>
        public List<Image> Images { get; set; }
        public List<float> PageTapLengths { get; set; }
        private int LCP8320HeatH = 800;
        private int LCP8320HeatL = 400;
        public List<GraphicsPath> CutPaths { get; set; }

        private string firmwareVersion = string.Empty;
        bool HasBarCode = false;
        /// <summary>
        /// Set to true in the constructor and cleared at the end of Form1_Load.
        /// </summary>
        private bool NeedReadMat = true;
        private System.ComponentModel.IContainer components = null;



        public frmPrintCrt()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            NeedReadMat = true;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The delegates are created before the timer is enabled, so a print started by the
            // first tick never finds them null.
            updateTxt = new frmPrintCrt.UpdateTxt(UpdateTxtMethod);
            updateBtn = new frmPrintCrt.UpdateBtn(UpdateBtnMethod);
            updatePrtCnt = new frmPrintCrt.UpdatePrtCnt(UpdatePrtCntMethod);
            updatePrtContIn = new frmPrintCrt.UpdatePrtContIn(UpdatePrtContInMethod);
            needClr = new frmPrintCrt.NeedClr(NeedClrMethod);

            // The page lists are built before the timer is enabled, because the first tick prints
            // _allImages. A row that cannot be cut throws here, and the timer stays off.
            InitPrintImages();

            timerStart.Enabled = true;
            NeedReadMat = false;

            // Paired with UICommonUtil.RestoreDefault in FormClosing, which undoes this when the
            // form closes.
            UICommonUtil.PreventSleep();
            string info;
            // The info text returned by the language load is not used.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out info);
        }
        private void frmPrintCrt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The half-second pause comes before StopPrint and Reposition; the stop and
                // reposition then run in that order.
                Thread.Sleep(500);
                StopPrint();
                Reposition();

                // The identity upload runs on its own thread, so closing does not wait for it.
                Thread thread = new Thread(() => { LocalDataUtil.GetInstance().UploadIdentityData(); });
                thread.Start();
                UICommonUtil.RestoreDefault();
                // A HashSet is used so that a bitmap appearing in both Images and _allImages, or
                // twice in one list, is disposed only once.
                HashSet<Image> images = new HashSet<Image>();
                if (Images != null)
                {
                    foreach (var img in Images)
                        if (img != null)
                            images.Add(img);
                }
                if (this._allImages != null)
                {
                    foreach (var img in _allImages)
                        if (img != null)
                            images.Add(img);
                }
                foreach (var img in images)
                    img.Dispose();
                Images?.Clear();
                _allImages?.Clear();
            }
            catch
            {
            }
        }

        private void picReDo_Click(object sender, EventArgs e)
        {
            // The page lists are rebuilt from the source images first, so pages removed by an
            // earlier redo come back before the new trim.
            InitPrintImages();

            // PrtCntEdit holds the 1-based number of the last page reported. Subtracting one gives
            // the number of pages to skip. For example, a counter of 5 skips pages 0 to 3 and
            // restarts at the fifth page. Text that is not a number parses as 0, so nothing is
            // skipped.
            int.TryParse(PrtCntEdit.Text, out _printPageIndex);
            _printPageIndex = Math.Max(0, _printPageIndex - 1);
            // RemoveRange throws ArgumentException if the rebuilt list has fewer entries than
            // _printPageIndex, so the counter must not exceed the page count. Only the image and
            // tape-length lists are trimmed here.
            _allImages.RemoveRange(0, _printPageIndex);
            _allPageTapLengths.RemoveRange(0, _printPageIndex);
            timerStart.Enabled = true;
        }
        private void btnAssStop_Click(object sender, EventArgs e)
        {
            // The first press while printing sets both cancel flags and turns the button into
            // Close. A press on Close sets the same flags and then closes the form, which starts
            // the cleanup in FormClosing.
            if (btnAssStop.Text == MultiLanguage.GetContorlText(STOP))
            {
                _bCancelled = true;
                Prt.PrtStop = true;
                btnAssStop.Text = MultiLanguage.GetContorlText(CLOSE);
            }
            else if (btnAssStop.Text == MultiLanguage.GetContorlText(CLOSE))
            {
                _bCancelled = true;
                Prt.PrtStop = true;
                Close();
            }
        }

        /// <summary>
        /// The timer acts as a one-shot. It is disabled at once, so each enable (in Form1_Load or
        /// picReDo_Click) starts exactly one print run.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            // The cancel flag is cleared so that a stop from an earlier run does not end the new
            // one straight away.
            _bCancelled = false;
            timerStart.Enabled = false;

            if (CurrentSetting.DevType == (int)PrinterModel.M200 || CurrentSetting.DevType == (int)PrinterModel.P12PLUS || CurrentSetting.DevType == (int)PrinterModel.P15PLUS ||
               CurrentSetting.DevType == (int)PrinterModel.P23PLUS || CurrentSetting.DevType == (int)PrinterModel.W_PRINT || CurrentSetting.DevType == (int)PrinterModel.LCP8320)
            {
                // For these models DoPrint blocks the UI thread until it returns. The Update
                // methods call DoEvents so the form still repaints during that time.
                DoPrint(CurrentSetting, _allImages); //开始打印
            }
            else
            {
                // Other models print on a worker thread. The lambda reads CurrentSetting when it
                // runs, not when the thread is created.
                var thread = new Thread(() =>
                {
                    DoPrint(CurrentSetting, _allImages); //开始打印

                    if (CurrentSetting.DevType == (int)PrinterModel.P15MH || CurrentSetting.DevType == (int)PrinterModel.P23MH ||
                        CurrentSetting.DevType == (int)PrinterModel.TP78 || CurrentSetting.DevType == (int)PrinterModel.TP80)
                    {
                        // The upload runs after DoPrint returns, on the same worker thread, and
                        // only for these four models.
                        UploadCould();//  上传打印记录
                    }
                });
                thread.Start();
            }
        }
        private void PrtCntEdit_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(PrtCntEdit.Text))
                return;
            int i = 0;
            if (!int.TryParse(PrtCntEdit.Text, out i))
            {
                return;
            }
            if (i == 0)
            {
            }
        }

        #region 解锁铣刀机的控制指令
        /// <summary>
        /// 解锁铣刀机的控制指令，开始
        /// </summary>
        /// <param name="errMsg"></param>
        /// <param name="devicePath"></param>
        /// <returns></returns>
        public bool SetTP2000Cutor(out string errMsg, string devicePath)
        {
            errMsg = "";

            try
            {
                _strDevPath = devicePath;
                if (!OpenUsbDev())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                //如果固件版本号为2.0.0暂时的话，解锁铣刀，暂时合并到这个里边
                if (_devtype == (int)PrinterModel.TP78 || _devtype == (int)PrinterModel.TP80)
                {
                    if (SendCmd(0x17, 0))
                    {
                        string device = Encoding.Default.GetString(_btAnswer).Trim();
                        if (device.Equals("2.0.0"))
                        {
                            //先设置铣刀校准
                            if (SendCmd(0x60, 0))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The finally block closes the device on every path, including the early true
                // return and the failed open.
                CloseUsbDev();
            }
            return false;
        }
        #endregion



        /// <summary>
        /// The out parameter state hides the state property here. Unlike SetTP2000Cutor and
        /// GetMatUsed, this method never calls CloseUsbDev, so a successful open leaves the device
        /// open.
        /// </summary>
        public bool GetPrintState(out string printName, out string errMsg, out string state)
        {
            printName = "";
            errMsg = "";
            state = "";
            try
            {
                if (!OpenUsbDev())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                printName = string.IsNullOrEmpty(this.devName) ? MultiLanguage.GetContorlText("未知设备") : this.devName;
                // P15MH, MP2 and MP5 use inquiry 0x13 and check only the Prting bit of
                // _TP76ptFlag. The LP and MP families use 0x11, and LCP uses 0x12. Those three
                // check, in order, command execution, print status and device busy, and the first
                // non-zero value decides the message.
                if( _devtype==(int)PrinterModel.P15MH || _devtype == (int)PrinterModel.MP2 || _devtype == (int)PrinterModel.MP5)
                    {
                        CMD_INQUIRY_STA = 0x13;
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        errMsg = MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！");
                        state = MultiLanguage.GetContorlText("通讯异常!");
                        return false;
                    }
                    if (_TP76ptFlag.FSTA_REG.Prting)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("打印中，稍后再试");
                            return false;
                        }
                        state = MultiLanguage.GetContorlText("正常");
                    return true;
                }
                
                else
                {
                    if (UsbCtrlFunc.IsLP(_devtype) || UsbCtrlFunc.IsMP(_devtype))
                    {
                        CMD_INQUIRY_STA = 0x11;
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            errMsg = MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！");
                            state = MultiLanguage.GetContorlText("通讯异常!");
                            return false;
                        }
                        if (_ptFlag.MSTA_REG.ComExeSta != 0)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("设备忙，稍后再试");
                            return false;
                        }
                        if (_ptFlag.FSTA_REG.PrtSta != 0x00)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("打印中，稍后再试");
                            return false;
                        }
                        if (_ptFlag.FSTA_REG.sDevBusy != 0)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("设备忙，稍后再试");
                            return false;
                        }
                        state = MultiLanguage.GetContorlText("正常");
                        return true;
                    }
                    else if (UsbCtrlFunc.IsLCP(_devtype))
                    {
                        CMD_INQUIRY_STA = 0x12;
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            errMsg = MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！");
                            state = MultiLanguage.GetContorlText("通讯异常!");
                            return false;
                        }
                        if (_ptFlag.MSTA_REG.ComExeSta != 0)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("设备忙，稍后再试");
                            return false;
                        }
                        if (_ptFlag.FSTA_REG.PrtSta != 0x00)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("打印中，稍后再试");
                            return false;
                        }
                        if (_ptFlag.FSTA_REG.sDevBusy != 0)
                        {
                            errMsg = "";
                            state = MultiLanguage.GetContorlText("设备忙，稍后再试");
                            return false;
                        }
                        state = MultiLanguage.GetContorlText("正常");
                        return true;
                    }
                }
            }
            catch
            { }
            finally
            { }
            // Device types outside the branches above, and any exception, end here with true and
            // an empty state and errMsg.
            return true;
        }

        /// <summary>
        /// 获取连接机器的机型、耗材信息
        /// </summary>
        /// <param name="kind">耗材名称</param>
        /// <param name="model">耗材型号</param>
        /// <param name="errMsg">耗材错误信息</param>
        /// <returns></returns>
        public bool GetMatSpecail(PrinterSeries ps, out string kind, out string model, out bool isDiecut, out string errMsg)
        {
            kind = "";
            model = "";

            isDiecut = false;
            errMsg = "";
            // With no stored path every enumerated device is probed. Otherwise only the stored one
            // is.
            List<string> devPaths = new List<string>();
            if (string.IsNullOrEmpty(_strDevPath))
            {
                devPaths.AddRange(UsbCtrlFunc.GetDevPaths());
            }
            else
            {
                devPaths.Add(_strDevPath);
            }
            if (devPaths != null && devPaths.Count > 0)
            {
                // Each matching path overwrites _strDevPath and _devtype, so when several devices
                // match, the last one wins.
                foreach (var devPath in devPaths)
                {
                    if (ps == PrinterSeries.LP)
                    {
                        if (UsbCtrlFunc.IsLP(UsbCtrlFunc.GetDevType(devPath)))
                        {
                            CMD_INQUIRY_STA = 0x11;
                            _strDevPath = devPath;
                            _devtype = UsbCtrlFunc.GetDevType(devPath);
                        }
                    }
                    else if (ps == PrinterSeries.MP)
                    {
                        if (UsbCtrlFunc.IsMP(UsbCtrlFunc.GetDevType(devPath)))
                        {
                            CMD_INQUIRY_STA = 0x11;
                            _strDevPath = devPath;
                            _devtype = UsbCtrlFunc.GetDevType(devPath);
                        }
                    }else if (ps == PrinterSeries.ST)
                    {
                        // The ST branch takes every path without a family check, so the last
                        // enumerated device is chosen. The inquiry byte changes only for P15MH,
                        // MP2, MP5 and P23MH; the IsTP check further down rejects devices that do
                        // not belong.
                        _devtype = UsbCtrlFunc.GetDevType(devPath);
                        _strDevPath = devPath;
                        if (_devtype == (int)PrinterModel.P15MH || _devtype == (int)PrinterModel.MP2 || _devtype == (int)PrinterModel.MP5)
                        {
                            CMD_INQUIRY_STA = 0x12;
                        }
                        else if (_devtype == (int)PrinterModel.P23MH)
                        {
                            CMD_INQUIRY_STA = 0x11;
                        }

                    }
                    else if (ps == PrinterSeries.TP)
                    {
                        if (UsbCtrlFunc.IsTP2000(UsbCtrlFunc.GetDevType(devPath)))
                        {
                            CMD_INQUIRY_STA = 0x11;
                            _strDevPath = devPath;
                            _devtype = UsbCtrlFunc.GetDevType(devPath);
                        }
                    }else if(ps== PrinterSeries.SC42)
                    {
                        if(UsbCtrlFunc.IsSP(UsbCtrlFunc.GetDevType(devPath)))
                        {
                            _strDevPath = devPath;
                            _devtype =UsbCtrlFunc.GetDevType(devPath);
                        }
                    }
                    else if (ps == PrinterSeries.LCP)
                    {
                        if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(devPath)))
                        {
                            CMD_INQUIRY_STA = 0x13;
                            _strDevPath = devPath;
                            _devtype = UsbCtrlFunc.GetDevType(devPath);
                        }
                    }
                }
            }
            // This is reached with an empty path only when no path was stored and none matched. A
            // stored path that does not match stays set and is rejected by the family check that
            // follows.
            if (string.IsNullOrEmpty(_strDevPath)) //如果getdevpath方法没有获取到， 则原先的devicepath是无效的，应该念空
            {
                errMsg = MultiLanguage.GetContorlText("无可用设备！");
                return false;
            }
            if (ps == PrinterSeries.LP)
            {
                if (!UsbCtrlFunc.IsLP(_devtype))//匹配机型型号与设置型号
                {
                    errMsg = MultiLanguage.GetContorlText("当前设置机型与连接机型不符！");
                    return false;
                }
            }
            else if (ps == PrinterSeries.MP)
            {
                if (!UsbCtrlFunc.IsMP(_devtype))//匹配机型型号与设置型号
                {
                    errMsg = MultiLanguage.GetContorlText("当前设置机型与连接机型不符！");
                    return false;
                }
            }
            else if (ps == PrinterSeries.ST)
            {
                if (!UsbCtrlFunc.IsTP(_devtype))//匹配机型型号与设置型号
                {
                    errMsg = MultiLanguage.GetContorlText("当前设置机型与连接机型不符！");
                    return false;
                }

            }
            else if (ps == PrinterSeries.LCP)
            {
                if (!UsbCtrlFunc.IsLCP(_devtype))//匹配机型型号与设置型号
                {
                    errMsg = MultiLanguage.GetContorlText("当前设置机型与连接机型不符！");
                    return false;

                }
            }
            else
            {
                errMsg = MultiLanguage.GetContorlText("当前设置机型无法读取耗材！");
                return false;
            }
            if (UsbCtrlFunc.IsTP(_devtype))
            {
                // GetMatSn is expected to fill ShareMemery.PCUserAction.LableSn. A value that does
                // not parse, or is not positive, leaves kind and model empty and the method still
                // returns true.
                GetMatSn();//读取耗材寄存器
                int n = 0;
                int.TryParse(ShareMemery.PCUserAction.LableSn, out n);
                if (n > 0)
                {
                 
                    isDiecut = false;
                    kind = MultiLanguage.GetContorlText("通用标签");
                    // The width is the first hex digit of the serial. For example, n = 0xC1234
                    // gives "C1234", whose first character "C" parses as 12, so the model is
                    // "12mm".
                    model = ((n.ToString("X").Substring(0, 1)).IntParse(System.Globalization.NumberStyles.HexNumber)).ToString() + "mm";
                
                
                }
            }
            else if (UsbCtrlFunc.IsLP(_devtype) || UsbCtrlFunc.IsMP(_devtype))
            {
                CMD_INQUIRY_STA = 0x11;
                CMD_STRD_MAT = 24;
                CMD_RETURN_MAT = 25;
                // The device is opened only if it is not already open, and this method does not
                // close it afterwards.
                if (!Prt.UsbOpen)
                {
                    if (!OpenUsbDev())
                    {
                        errMsg = MultiLanguage.GetContorlText("无可用设备！");
                        return false;
                    }
                }

                byte[] inquiryAns = new byte[8];
                PRINTER_FLAG printerFlag = new PRINTER_FLAG();
                int i = 0;
                // Polls up to 10 times, 100 ms apart, until the device reports no command
                // executing. A failed send ends the method. If the loop runs out, i is 10 and the
                // timeout branch below reports it.
                while (i < 10)
                {
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        errMsg = MultiLanguage.GetContorlText("状态查询命令失败!");
                        i = 11;
                        return false;
                    }
                    // printerFlag is refreshed from the answer that SendCmd left in _btAnswer.
                    printerFlag.Refresh(_btAnswer);
                    if (printerFlag.MSTA_REG.ComExeSta == 0)
                    {
                        break;
                    }
                    i++;
                    Application.DoEvents();

                    Thread.Sleep(100);
                }
                if (i < 10)      //如果耗材没问题则发送返回耗材指令
                {
                    if (!SendCmd(CMD_RETURN_MAT, 0))
                    {
                        errMsg = MultiLanguage.GetContorlText("返回耗材命令发送失败");
                        return false;
                    }
                    // The consumable record is a 140-byte bulk read with a timeout argument of
                    // 500. A result of zero or less counts as a failed read.
                    inquiryAns = new byte[140];
                    if (!(UsbCtrlFunc.BulkRead(Prt.hDev, inquiryAns, 140, 500) > 0))

                    {
                        errMsg = MultiLanguage.GetContorlText("读取耗材失败");
                        return false;
                    }

                    MAT_REG_7640 mat = MAT_REG_7640.FromBytes(inquiryAns, _devtype);
                    // A zero sequence number returns false without setting errMsg.
                    if (mat.L_Seq_Sn == 0)
                    {
                        return false;
                    }
                    // The low nibble of SuitRib selects the consumable kind: 0 is a general label,
                    // 2 a wrap laminate, 1 a flag label and 3 a fixed 40x10 label. Any other value
                    // gives a general label with no model. L_Width is in tenths of a millimetre,
                    // so 120 becomes "12mm".
                    if ((mat.SuitRib & 0x0F) == 0x00)
                    {
                        isDiecut = false;
                        kind = MultiLanguage.GetContorlText("通用标签");
                        model = (mat.L_Width / 10f) + "mm";

                        //8280缠绕耗材回传异常，修正之间插入逻辑。
                        if (mat.L_Top == 0)
                        {
                            if (mat.DevType == (int)PrinterModel.LXPK015 || mat.DevType == (int)PrinterModel.LP800)
                            {

                                kind = MultiLanguage.GetContorlText("缠绕覆膜");
                                if ((mat.L_Width / 10f) == 9f)
                                {
                                    model = "32mm";
                                }
                                else if ((mat.L_Width / 10f) == 12f)
                                {
                                    model = "40mm";
                                }
                            }
                        }
                    }
                    else if ((mat.SuitRib & 0x0F) == 0x02)
                    {
                        isDiecut = true;
                        kind = MultiLanguage.GetContorlText("缠绕覆膜");
                        // Die-cut kinds map known widths to fixed model strings. A width not
                        // listed leaves model empty while kind and isDiecut are still set.
                        if ((mat.L_Width / 10f) == 38f)
                        {
                            model = "38x(25+75)mm";
                        }
                        else if ((mat.L_Width / 10f) == 50f)
                        {
                            model = "50x(38+114)mm";
                        }
                    }
                    else if ((mat.SuitRib & 0x0F) == 0x01)
                    {
                        isDiecut = true;
                        kind = MultiLanguage.GetContorlText("旗形标签");
                        if ((mat.L_Width / 10f) == 32f)
                        {
                            model = "64x32+30x7P";
                        }
                        else if ((mat.L_Width / 10f) == 30f)
                        {
                            model = "45x30+50x7P";
                        }
                        else if ((mat.L_Width / 10f) == 25f)
                        {
                            model = "38x25+40x7P";
                        }
                    }
                    else if ((mat.SuitRib & 0x0F) == 0x03)
                    {
                        isDiecut = true;
                        kind = MultiLanguage.GetContorlText("通用标签");
                        model = "40x10mm";
                    }
                    else
                    {
                        kind = MultiLanguage.GetContorlText("通用标签");
                        isDiecut = false;
                    }
                    
                }
                else
                {
                    errMsg = MultiLanguage.GetContorlText("启动读取耗材超时！");
                    return false;
                }
            }
            else if (UsbCtrlFunc.IsLCP(_devtype))
            {
                // LCP models do not read the consumable. W_PRINT and LCP8320 get a fixed width,
                // and any other LCP type leaves kind and model empty.
                if (_devtype == (int)PrinterModel.W_PRINT)
                {
                    isDiecut = false;
                    kind = MultiLanguage.GetContorlText("通用标签");
                    model = "160mm";
                }
                else if (_devtype == (int)PrinterModel.LCP8320)
                {
                    isDiecut = false;
                    kind = MultiLanguage.GetContorlText("通用标签");
                    model = "320mm";
                }
            }

            return true;
        }

        /// <summary>
        /// Non-LCP series return true at once with white background and black foreground, without
        /// touching the device. For LCP the last matching path is chosen, as in GetMatSpecail.
        /// </summary>
        public bool GetMatColor(PrinterSeries ps, out Color backgroundColor, out Color frontColor, out string errMsg)
        {
            backgroundColor = Color.White;
            frontColor = Color.Black;

            errMsg = "";
            if (ps != PrinterSeries.LCP)
                return true;
            List<string> devPaths = new List<string>();
            if (string.IsNullOrEmpty(_strDevPath))
            {
                devPaths.AddRange(UsbCtrlFunc.GetDevPaths());
            }
            else
            {
                devPaths.Add(_strDevPath);
            }
            if (devPaths != null && devPaths.Count > 0)
            {
                foreach (var devPath in devPaths)
                {
                    if (UsbCtrlFunc.IsLCP(UsbCtrlFunc.GetDevType(devPath)))
                    {
                        _strDevPath = devPath;
                        _devtype = UsbCtrlFunc.GetDevType(devPath);
                    }
                }
            }
            if (string.IsNullOrEmpty(_strDevPath))
            {
                errMsg = MultiLanguage.GetContorlText("无可用设备！");
                return false;
            }
            else if (!OpenUsbDev())
                return false;
            // The ribbon and label reads run only if 0x12 succeeds. Each read that fails leaves
            // its default colour, and the method returns true whenever the device opened.
            if (SendCmd(0x12))
            {
                if (SendCmd(CMDUSB_RD_RIBINF))
                {
                    var rib = RibInfo.FromBytes(_btAnswer);
                    frontColor = Enum2Color(rib.Color);
                }
                if (SendCmd(CMDUSB_RD_MATINF))
                {
                    var lab = LabInfo.FromBytes(_btAnswer);
                    backgroundColor = Enum2Color(lab.Color);
                }
            }

                return true;
        }
        /// <summary>
        /// 获取碳带及标签已使用米数
        /// </summary>
        /// <param name="errMsg">错误信息</param>
        /// <param name="devicePath">设备路径</param>
        /// <param name="labused">标签已使用米数</param>
        /// <param name="ribused">碳带已使用米数</param>
        /// <returns></returns>
        public bool GetMatUsed(out string errMsg, string devicePath, out string labused, out string ribused)
        {
            errMsg = string.Empty;
            labused = "0";
            ribused = "0";

            try
            {
                _strDevPath = devicePath;
                if (!OpenUsbDev())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                if (_devtype == (int)PrinterModel.W_PRINT)
                {
                    if (SendCmd(0x18, 0))
                    {
                        System.Threading.Thread.Sleep(500);
                        // This local constant hides the CMD_RD_DEV_USED field (0x1A), and
                        // CMD_RD_LAB_USED below hides its field (0x1C) in the same way. Only the
                        // local values are sent here.
                        byte CMD_RD_DEV_USED = 0x1D;
                        if (SendCmd(CMD_RD_DEV_USED, 0))
                        {
                            // Byte 7 gives the whole part and byte 6 the two-digit fraction. For
                            // example, bytes 7 = 12 and 6 = 5 format as "12.05".
                            ribused = string.Format("{0}.{1}", _btAnswer[7] & 0xFF, (_btAnswer[6] & 0xFF).ToString("00"));
                            byte CMD_RD_LAB_USED = 0x22;
                            if (SendCmd(CMD_RD_LAB_USED, 0))
                            {
                                labused = string.Format("{0}.{1}", _btAnswer[7] & 0xFF, (_btAnswer[6] & 0xFF).ToString("00")); ;
                                return true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                CloseUsbDev();
            }
            return false;
        }
    }
}
