/*
 * Runs a print job on a USB HID label printer and offers device helpers that the main window
 * calls. The page list is built from the source images and copy settings, and each page is drawn
 * onto a white bitmap sized to the device. Each page is then cut into column strips. Each strip
 * goes into a frame with a checksum, the frame is LZMA-compressed, and it is sent with vendor
 * requests and bulk transfers while the device status is polled. Form1_Load creates the UI
 * delegates and builds the page list, then enables a timer whose tick runs DoPrint on a worker
 * thread. Worker code reaches the UI only through BeginInvoke. Device handles are shared between
 * instances through two static dictionaries keyed by device path, and every device call first
 * checks that this instance owns the path.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Vellevia.Utils;
using Newtonsoft.Json;
using SevenZip.Compression.LZMA;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using System.Management;
using Vellevia.Forms.LansaVioUI.Forms;

namespace Vellevia.UsbDev
{
    public partial class ktfrmPrintCrt : FrmBase
    {
        #region 公共设置

        /// <summary>
        /// Delegate instances bound to the Update*Method handlers in Form1_Load. Worker threads
        /// pass them to BeginInvoke, so label and button changes run on the UI thread. Until
        /// Form1_Load has run they are null, so status and print work must wait for the form to
        /// load.
        /// </summary>
        public UpdateTxt updateTxt;
        public UpdateBtn updateBtn;
        public UpdatePrtCnt updatePrtCnt;
        public UpdatePrtContIn updatePrtContIn;
        public NeedClr needClr;

        internal const byte CMDUSB_SET_MAT = 0x1A;

        private System.Drawing.Bitmap _bmpPrint = null;
        private const string CONTINUE = "继续打印";
        private const string PAUSE = "终止打印";
        private const string CLOSE = "关闭";

        public const int INVALID_HANDLE_VALUE = -1;

        /// <summary>
        /// These command codes are mutable instance fields, not constants. DoPrint and
        /// T50PlusDoPrint assign them again before printing, and GetMatSn changes CMD_RETURN_MAT to
        /// 0x30. Several share a value: CMD_INQUIRY_STA and CMD_FINISH_PRINT are both 0x11,
        /// CMD_STOP_PRINT and CMD_RESET_PRINT are both 0x14, and CMD_CHECK_RIB matches
        /// CMD_RETURN_MAT.
        /// </summary>
        public byte CMD_BUF_FULL = 0x10;            //缓冲区数据接收完成
        public byte CMD_INQUIRY_STA = 0x11;	        //状态查询
        public byte CMD_CHECK_DEVICE = 0x12;        //设备检测
        public byte CMD_STATR_PRINT = 0x13;         //启动打印
        public byte CMD_STOP_PRINT = 0x14;          //停止打印
        public byte CMD_RD_DEV_NAME = 0x16;         //读取设备名称                    
        public byte CMD_STRD_MAT = 0x18;		        //传递标签卡信息
        public byte CMD_RETURN_MAT = 0x19;	        //读取标签卡信息
        public byte CMD_RD_DEV_USED = 0x1A;         //读取设备已打印长度
        public byte CMD_RD_LAB_USED = 0x1C;	        //读取标签已打印长度
        public byte CMD_RD_RIB_USED = 0x1E;	        //读取色带已打印长度
        public byte CMD_RD_LAB_DPI = 0x22;	        //读取标签DPI   
        public byte CMD_RD_USER_INF = 0x58;		    //用户信息
        public byte CMD_CLR_USER_INF = 0x59;        //清空用户信息
        public byte CMD_CHECK_RIB = 0x19;           //色带RFID检测
        public byte CMD_FINISH_PRINT = 0x11;        //打印完成命令
        public byte CMD_RESET_PRINT = 0x14;         //复位打印命令
        public byte CMD_RD_TIMESTAMP = 0xB1;        //读取时间触发的时间标签
        public byte CMD_SET_TIMESTAMP = 0xB0;       //设置时间标签
        public byte CMD_MAT_AUTHEN_RESULT = 0xB6;   //耗材防伪结果
        public byte CMD_READ_FIRMWARE_REV = 0xC5;   //读取进程件版本号
        public byte CMD_NEXTFRM_FIRMWARE_BULK = 0xC6;//传进程件数据
        public byte CMD_READ_REV = 0x17;            //读取版本号
        public byte CMD_READ_FWVER = 0xc5;          //读取版本号
        public byte CMD_Server_AuthenRequst = 0xD5; //请求服务端认证    
        public byte CMD_Server_AuthenACK = 0xD6;    //反馈服务器认证成功
        public byte CMD_RETURN_UUID = 0xD7;         //返回Id

        /// <summary>
        /// Key into both static dictionaries. It is set only by the path constructor, so an
        /// instance made with the default constructor uses an empty key.
        /// </summary>
        private string _strDevPath = "";
        /// <summary>
        /// Ownership token for this instance. OpenPrinter stores it in formHandleDic, and every
        /// SendCmd, BulkWrite and BulkRead compares it with the stored value before touching the
        /// device.
        /// </summary>
        private string formHandle = Guid.NewGuid().ToString();

        /// <summary>
        /// Valid only between a successful OpenPrinter and the matching ClosePrinter. Otherwise it
        /// holds -1, which GetMatSn checks before reading the material data.
        /// </summary>
        private IntPtr hdev = (IntPtr)INVALID_HANDLE_VALUE;

        /// <summary>
        /// Both dictionaries are static, so every instance in the process sees the same entries.
        /// OpenPrinter adds a path to both dictionaries, and ClosePrinter removes it from both. The
        /// two are kept in step so that one path maps to one open handle and one owning form.
        /// </summary>
        private static Dictionary<string, IntPtr> deviceHandleDic = new Dictionary<string, IntPtr>();

        private static Dictionary<string, string> formHandleDic = new Dictionary<string, string>();

        /// <summary>
        /// Status flags decoded from _btAnswer by the two-argument and three-argument SendCmd
        /// overloads. DevCheckErrMsg, WaitComOk, StopPrint and the print loops read
        /// printingStation, BufFull, deviceBusy and pPageCnt from here.
        /// </summary>
        private T5080_PRINTER_FLAG _T5080ptFlag = new T5080_PRINTER_FLAG();

        private SP_PRINTER_FLAG _SPptFlag = new SP_PRINTER_FLAG();

        private P76_PRINTER_FLAG _P76ptFlag = new P76_PRINTER_FLAG();

        /// <summary>
        /// Eight-byte reply buffer for the status-style SendCmd overloads. It is cleared before
        /// each request, so a request that fails or never runs leaves it all zero, which
        /// GetCurrentDPI relies on.
        /// </summary>
        private byte[] _btAnswer = new byte[8];   //用于命令交互

        /// <summary>
        /// Column progress for the page being streamed on the T5080 path. InitImageData sets
        /// _nCurrentFrame to 0 and _nColumnLeft to the total. Each T5080Transfer call advances
        /// _nCurrentFrame by the columns it packed, and the page counts as sent once _nCurrentFrame
        /// equals _nColumnTotalCnt.
        /// </summary>
        private int _nCurrentFrame = 0;             //当前帧号(图形化位置整体偏移量)
        private int _nColumnLeft = 0;               //剩余未打印列(图形化位置整体偏移量)
        private int _nColumnTotalCnt = 0;           //总列数
        /// <summary>
        /// _nPagePrinted goes up by one when T5080Transfer sends the last strip of a page. While
        /// the device reports printing, the SendCmd overloads overwrite it with the device's own
        /// page counter. _nTransfered counts fully sent pages, and T5080Transfer uses it to set
        /// PrtEnd on the final page.
        /// </summary>
        private int _nPagePrinted = 0;              //已打印页数
        private int _nTransfered = 0;               //当前已传输完成页数

        /// <summary>
        /// Frame buffer, _bufLength bytes long: two checksum bytes, a twelve-byte header from
        /// offset 2, and image bytes from offset 14.
        /// </summary>
        private byte[] _btBuf = null;

        /// <summary>
        /// Holds the current page bitmap passed to SetImg. Its GetBytes supplies the image bytes
        /// that are copied into each frame, and ImageSize gives the width used to work out bytes
        /// per column.
        /// </summary>
        private ImgConverter _imgCnvt = new ImgConverter();

        /// <summary>
        /// Frame size in bytes. It limits how many columns fit in one frame, and on the T50Plus
        /// path it also caps the size of each compressed packet. DoPrint sets it to 4000 or 40000
        /// and T50PlusDoPrint sets it to 4096.
        /// </summary>
        private int _bufLength = 40000;

        /// <summary>
        /// _printPageCnt is the number of entries in _allImages when DoPrint starts.
        /// _printPageIndex is the number of pages skipped by a resume, and it is added to both
        /// displayed counters so they stay relative to the full job.
        /// </summary>
        private int _printPageCnt = 0;        //基准页打印份数
        private int _printPageIndex = 0;       //实际打印页数
        private int _transferPageCnt = 0;     //需传输页数

        /// <summary>
        /// Working settings for the job. The print paths write Dpi and MaxDotValue into this
        /// object, so those changes stay in this form's settings.
        /// </summary>
        private PrintSettingsVO _currentsetting = new PrintSettingsVO();

        private GeneralModel currentGeneral = new GeneralModel();

        /// <summary>
        /// Length of the page being printed. T5080printImage sets it, the SP and TP branches of
        /// InitImageData read it, and DoPrint adds it to the shared PrintLength total after each
        /// page.
        /// </summary>
        private float _currentprintPageLength = 0;      //打印每页长度

        private int _currentprintPageMarginPrev = 1;
        private int _currentprintPageMarginBack = 1;

        private int _devtype = 50;

        private bool HasBarCode = false;

        /// <summary>
        /// Expanded print list built by InitPrintImages. _allPageTapLengths is kept index-aligned
        /// with it, and picReDo_Click trims both from the front when resuming.
        /// </summary>
        public List<Image> _allImages { get; set; } = new List<Image>();

        public List<float> _allPageTapLengths { get; set; } = new List<float>();

        /// <summary>
        /// Cancel flag polled by every print and wait loop. FormClosing and the stop button set it,
        /// and the timer tick and DoPrint clear it at the start of a run.
        /// </summary>
        private bool _bCancelled = false;

        /// <summary>
        /// Label serial number lists compared against ShareMemery.PCUserAction.LableSn or the code
        /// argument. Membership in suoyin moves the vertical offset to a fixed 16 rows in the image
        /// setup. Both suoyin and heibiaotouming select material type 2 in GetT50PlusRFIDData and
        /// trigger the x-value adjustment in GetMatSn.
        /// </summary>
        private int[] suoyin = new int[] { 5156,
5157,
5158,
5159,
5181,
5160,
5161,
5162,
5163,
5164,
5165,
5182,
5316,
5349,
5350,
5351,
5352,
5353,
5354,
5355,
5356,
5357,
5358,
5359,
5360,
5476,
5477,
5478,
5479,
5480,
5481,
5482,
5483,
5484,
5485,
5486,
5487};

        private int[] heibiaotouming = new int[] { 5203,
5204,
5205,
5206,
5207,
5208,
5343,
5344,
5345,
5346,
5347,
5348,
5468,
5469,
5470,
5436,
5437,
5475 };

        /// <summary>
        /// Codes in heibiaocard select material type 5 in GetT50PlusRFIDData, with the higher heat
        /// times of 1300 and 1800.
        /// </summary>
        private int[] heibiaocard = new int[] { 5371,
5373,
5421,
5398,
5401,
5402,
5403,
5404,
5405,
5406,
5407,
5410,
5427,
5525,
5526,
5530,
5540,
5541,
5542,
5543,
5544,
5545,
5546,
5551,
5552,
5557,
5558 };

        /// <summary>
        /// Codes in heibiaohole select material type 4 in GetT50PlusRFIDData. That branch is
        /// checked after the suoyin and heibiaotouming lists, so those two win if a code appears in
        /// more than one list.
        /// </summary>
        private int[] heibiaohole = new int[] {
5217,
5221 };

        private int[] lianxu = new int[] {
5999,
5560,
5561,
5562,
5563,
5564 };

        /// <summary>
        /// Finished frames produced by T50PlusGenerateBufferList. T50PlusDoPrint takes them from
        /// the front in merged, compressed groups and removes each group once it is sent.
        /// </summary>
        private List<byte[]> bufferList = new List<byte[]>();

        /// <summary>
        /// Largest number of frames merged into one compressed packet. The loop may merge fewer if
        /// the packet would be too large or would cross into the last page's frames.
        /// </summary>
        private int bufferMAXCount = 8;

        /// <summary>
        /// bufferCountImage is the number of frames per page, computed for each page and so left
        /// holding the last page's count. bufferTotalCount is that count times the page count, and
        /// bufferTransferCount counts frames sent so far.
        /// </summary>
        private int bufferCountImage = 0;

        private int bufferTotalCount = 0;

        private int bufferTransferCount = 0;
        #endregion
        /// <summary>
        /// Leaves _strDevPath empty and _devtype at its default of 50, so device calls have no real
        /// path to open.
        /// </summary>
        public ktfrmPrintCrt()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Reads the device type from the path before the form is shown, because SendCmd,
        /// InitImageData and DevCheckErrMsg choose their branch by type. The new GUID becomes this
        /// instance's ownership token.
        /// </summary>
        public ktfrmPrintCrt(string devicePath)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            _strDevPath = devicePath;
            _devtype = HidUsbCtrlFunc.GetDevType(_strDevPath);
            formHandle = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 从主窗体传过来的参数
        /// </summary>
        public PrintSettingsVO CurrentSetting
        {
            // Returns the stored object itself, so the print code's changes to Dpi and MaxDotValue
            // stay in this form's settings.
            get
            {
                return _currentsetting;
            }
            set
            {
                // Stores value.Clone() rather than value, then rebuilds currentGeneral from the
                // page model's JSON. The model type comes from ModelClass resolved in the
                // Vellevia.LibCore assembly. Paper type 5 is cast to PlateModel and every other
                // type to GeneralModel. InitImageData reads the Padding of this model.
                _currentsetting = value.Clone();
                Type type = Type.GetType(_currentsetting.PageModel.ModelClass + ",Vellevia.LibCore");
                // Uses the CurrentSetting getter, so it tests the clone just stored.
                if (CurrentSetting.PaperModel.PaperType == (PaperType)5)
                {
                    currentGeneral = (PlateModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, type);
                }
                else
                {
                    currentGeneral = (GeneralModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, type);
                }
            }
        }

        /// <summary>
        /// Must be set before the form loads. InitPrintImages reads Images and PageTapLengths in
        /// Form1_Load and again on resume, and a null list throws there.
        /// </summary>
        public List<Image> Images { get; set; }

        public List<float> PageTapLengths { get; set; }

        public List<GraphicsPath> CutPaths { get; set; }



        public static bool IsFirmwareUpdate { get; set; }
        #region  界面

        /// <summary>
        /// Runs once when the form loads, and the order of steps matters. Texts are translated
        /// first, then the delegates the worker thread needs are created, then the page list is
        /// built. Only after that is the timer enabled, and its first tick starts DoPrint. If the
        /// timer were enabled earlier, DoPrint could run with null delegates or an empty
        /// _allImages.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string error = null;
            // The error text returned by LoadLanguage is not checked, so a failed translation
            // leaves the designer's default texts.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out error);
            btnAssStop.BtnText = MultiLanguage.GetContorlText(btnAssStop.BtnText);
            picReDo.BtnText = MultiLanguage.GetContorlText(picReDo.BtnText);
            PrtCntEdit.TextChanged += PrtCntEdit_TextChanged;
            updateTxt = new UpdateTxt(UpdateTxtMethod);
            updateBtn = new UpdateBtn(UpdateBtnMethod);
            updatePrtCnt = new UpdatePrtCnt(UpdatePrtCntMethod);
            updatePrtContIn = new UpdatePrtContIn(UpdatePrtContInMethod);
            needClr = new NeedClr(NeedClrMethod);
            // Builds _allImages before the timer starts, because DoPrint counts and prints from
            // that list rather than from Images.
            InitPrintImages();
            timerStart.Enabled = true;
        }

        /// <summary>
        /// An empty state or error clears its label, and a non-empty one is shown after a
        /// translated prefix. SetMsg always passes both values, so a call with an empty state also
        /// clears the status line. For the listed setting device types, the resume button is
        /// visible only while an error is shown. DoEvents forces the repaint during long waits.
        /// </summary>
        public void UpdateTxtMethod(string state, string error)
        {
            lblmsg.Text = string.IsNullOrEmpty(state) ? "" : (MultiLanguage.GetContorlText("状态") + "：" + state);
            lblerror.Text = string.IsNullOrEmpty(error) ? "" : (MultiLanguage.GetContorlText("错误") + "：" + error);
            if (_currentsetting.DevType == 12546 || _currentsetting.DevType == 12544 || _currentsetting.DevType == 12545
                || _currentsetting.DevType == 8236 || _currentsetting.DevType == 8235
                || _currentsetting.DevType == 8239 || _currentsetting.DevType == 8238
                || _currentsetting.DevType == 8325 || _currentsetting.DevType == 8326
                || _currentsetting.DevType == 8291 || _currentsetting.DevType == 8290
                || _currentsetting.DevType == 12548
                || _currentsetting.DevType == 8327)
            {
                picReDo.Visible = !string.IsNullOrEmpty(error);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Last non-empty status and error, saved by SetMsg. StopPrint shows them again after a
        /// device error so the message is not lost.
        /// </summary>
        public string state { get; set; }
        public string error { get; set; }
        /// <summary>
        /// The button text is also its state. btnAssStop_Click compares it with the translated
        /// PAUSE and CLOSE texts, so only those two values give the button an action.
        /// </summary>
        public void UpdateBtnMethod(string msg)
        {
            btnAssStop.BtnText = msg;
        }

        /// <summary>
        /// Adds _printPageIndex so the printed count continues across a resume. For example, after
        /// resuming at the fourth page _printPageIndex is 3, so a device count of 2 is shown as 5.
        /// </summary>
        public void UpdatePrtCntMethod(string msg)
        {
            PrtCntEdit.InputText = (ValidationUtil.IntParse(msg) + _printPageIndex).ToString();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the total with the same offset. DoPrint passes the count of pages still in
        /// _allImages, so after resuming a ten-page job at page four it passes 7, and 7 + 3 shows
        /// the original 10.
        /// </summary>
        public void UpdatePrtContInMethod(string msg)
        {
            PrtContIn.InputText = (ValidationUtil.IntParse(msg) + _printPageIndex).ToString();
            Application.DoEvents();
        }

        /// <summary>
        /// Asks whether to run the roller cleaning. Yes sends command 0x30, then polls status every
        /// 100 ms for up to 200 rounds, about 20 seconds, until both flags clear. No sends command
        /// 0x35 and waits through WaitComOk. Each failure shows its own error and stops.
        /// </summary>
        public void NeedClrMethod()
        {
            DialogResult rlt = MessageBox.Show(this, MultiLanguage.GetContorlText("清洁辊需要清洁,是否立即清洁？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (rlt == DialogResult.Yes)
            {
                if (!SendCmd(0x30, 0))
                {
                    SetMsg("", MultiLanguage.GetContorlText("发送清洁命令失败!"));
                    return;
                }
                SetMsg(MultiLanguage.GetContorlText("清洁中... ..."), "");
                int i = 0;
                while (i < 200)
                {
                    Thread.Sleep(100);
                    Application.DoEvents();
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return;
                    }

                    if (!_SPptFlag.mStaReg.ComExeSta && !_SPptFlag.fStaReg.QjSta)
                    {
                        SetMsg(MultiLanguage.GetContorlText("清洁完成!"), "");
                        break;
                    }
                    i++;
                }
                if (i >= 200)
                {
                    SetMsg("", MultiLanguage.GetContorlText("清洁超时!"));
                    return;
                }
            }
            else
            {
                if (!SendCmd(0x35, 0))
                {
                    SetMsg("", MultiLanguage.GetContorlText("发送清除命令失败!"));
                    return;
                }
                else if (!WaitComOk())
                {
                    SetMsg("", MultiLanguage.GetContorlText("设备执行命令超时"));
                    return;
                }
            }
        }
        #endregion

        #region 对外接口




        /// <summary>
        /// 取消打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPrintCrt_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the cancel flag first makes the worker's loops exit on their next check.
            // StopPrint then asks the device to halt if it is still printing. Exceptions are
            // ignored so the form still closes.
            try
            {
                _bCancelled = true;
                StopPrint();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Resumes after an error. The full page list is rebuilt, and the printed count shown in
        /// PrtCntEdit minus one gives the number of pages to drop. For example, a shown count of 4
        /// gives _printPageIndex 3, so the first three pages are removed and printing restarts at
        /// the fourth. Text that does not parse gives 0, so the whole job is printed again.
        /// Re-enabling the timer starts a new DoPrint.
        /// </summary>
        private void picReDo_Click(object sender, EventArgs e)
        {
            InitPrintImages();
            int.TryParse(PrtCntEdit.InputText, out _printPageIndex);
            _printPageIndex = Math.Max(0, _printPageIndex - 1);
            _allImages.RemoveRange(0, _printPageIndex);
            _allPageTapLengths.RemoveRange(0, _printPageIndex);
            timerStart.Enabled = true;
        }

        /// <summary>
        /// Two-state button handler. With the PAUSE text it cancels the job and changes the text to
        /// CLOSE. With the CLOSE text it cancels and closes the form. Any other text does nothing.
        /// The designer also wires the close icon's MouseDown here, so the icon follows the same
        /// rules.
        /// </summary>
        private void btnAssStop_Click(object sender, EventArgs e)
        {
            if (btnAssStop.BtnText == MultiLanguage.GetContorlText(PAUSE))
            {
                _bCancelled = true;
                btnAssStop.BtnText = MultiLanguage.GetContorlText(CLOSE);
            }
            else if (btnAssStop.BtnText == MultiLanguage.GetContorlText(CLOSE))
            {
                _bCancelled = true;
                Close();
            }
        }

        /// <summary>
        /// The timer is disabled first so each enable gives exactly one print run. DoPrint runs on
        /// a new thread so the UI stays responsive while it polls and sleeps. Its result and any
        /// exception are discarded, and progress reaches the user only through SetMsg and the
        /// delegates.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            timerStart.Enabled = false;
            _bCancelled = false;
            new Thread(new ThreadStart(() =>
            {
                try
                {

                    DoPrint(CurrentSetting, Images);
                }
                catch (Exception)
                {

                }
            })).Start();
        }

        private void PrtCntEdit_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region 打印

        /// <summary>
        /// 打开打印机
        /// </summary>
        /// <returns></returns>
        bool OpenPrinter()
        {
            // A path already in both dictionaries succeeds only for the instance whose token owns
            // it, and that instance reuses the stored handle. Any other instance gets false. For
            // example, when two forms target the same path, the second is refused until the first
            // calls ClosePrinter.
            if (deviceHandleDic.ContainsKey(_strDevPath) && formHandleDic.ContainsKey(_strDevPath))
            {
                if (formHandleDic[_strDevPath] == formHandle)
                {
                    hdev = deviceHandleDic[_strDevPath];
                    return true;
                }
                else return false;
            }
            else
            {
                // A new open succeeds only when the handle differs from -1. Both dictionaries are
                // then updated whether or not a stale entry was present, so a path left in only
                // one dictionary is repaired here.
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    if (deviceHandleDic.ContainsKey(_strDevPath))
                    {
                        deviceHandleDic[_strDevPath] = hdev;
                    }
                    else
                    {
                        deviceHandleDic.Add(_strDevPath, hdev);
                    }
                    if (!formHandleDic.ContainsKey(_strDevPath))
                    {
                        formHandleDic.Add(_strDevPath, formHandle);
                    }
                    else
                    {
                        formHandleDic[_strDevPath] = formHandle;
                    }
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// 关闭打印机
        /// </summary>
        /// <returns></returns>
        bool ClosePrinter()
        {
            // Only the owning instance closes the handle and removes both entries, and for every
            // other caller this does nothing. After it runs, the ownership checks in SendCmd,
            // BulkWrite and BulkRead fail until OpenPrinter is called again. It always returns
            // true.
            if (deviceHandleDic.ContainsKey(_strDevPath) && formHandleDic.ContainsKey(_strDevPath))
            {
                if (formHandleDic[_strDevPath] == formHandle)
                {
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                    formHandleDic.Remove(_strDevPath);
                    deviceHandleDic.Remove(_strDevPath);
                }
            }
            return true;
        }

        /// <summary>
        /// 获打印机状态
        /// </summary>
        /// <param name="printName"></param>
        /// <param name="errMsg"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool GetPrintState(out string printName, out string errMsg, out string state)
        {
            // Opens the device, reads its name and type, and sends one status query. A query
            // failure reports a communication error. Printing in progress reports a busy state.
            // The finally block releases the handle whatever the outcome.
            printName = "";
            errMsg = "";
            state = "";

            try
            {
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！");
                    state = MultiLanguage.GetContorlText("通讯异常!");
                    return false;
                }
                printName = HidUsbCtrlFunc.GetDevName(_strDevPath);
                // Refreshes _devtype before the query, because SendCmd only talks to T5080-family
                // types.
                _devtype = HidUsbCtrlFunc.GetDevType(_strDevPath);
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    errMsg = MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！");
                    state = MultiLanguage.GetContorlText("通讯异常!");
                    return false;
                }
                if (_T5080ptFlag.printingStation)
                {
                    errMsg = "";
                    state = MultiLanguage.GetContorlText("打印中，稍后再试");
                    return false;
                }
                state = MultiLanguage.GetContorlText("正常");
                return true;
            }
            catch
            {
            }
            finally
            {
                ClosePrinter();
            }
            return true;
        }

        /// <summary>
        /// 获标签宽度
        /// </summary>
        /// <returns></returns>
        public bool GetLabelWidth(PrinterSeries ps, out int width, out string errMsg)
        {
            // Starts from a width of 12. The width is the first hexadecimal digit of the label
            // serial number. For example, serial 49443 is C123 in hexadecimal, its first digit C
            // is 12, and so the width is 12. A serial of 0 or one that does not parse leaves the
            // default and returns false.
            width = 12;
            errMsg = "";

            try
            {
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    // Writes to the form's state property, not to an out parameter, so the caller
                    // receives only errMsg.
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                // GetMatSn can return early without updating LableSn, for example when the process
                // check fails. The value parsed here may then be from an earlier read.
                GetMatSn();
                int sn = 0;
                int.TryParse(ShareMemery.PCUserAction.LableSn, out sn);
                if (sn > 0)
                {
                    width = ValidationUtil.IntParse(sn.ToString("X").Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
                    return true;
                }
            }
            catch
            {
            }
            finally
            {
                ClosePrinter();
            }
            return false;
        }

        /// <summary>
        /// 获耗材特殊订制类型、型号
        /// </summary>
        /// <returns></returns>
        public bool GetMatSpecail(PrinterSeries ps, out string kind, out string model, out bool isDiecut, out string errMsg)
        {
            // Defaults to empty strings and not die-cut. On TP device types the model is the first
            // hexadecimal digit of the serial followed by mm, as in GetLabelWidth. Other types are
            // marked die-cut and look up kind and model by the decimal serial through
            // PrinterManager. It returns true unless OpenPrinter fails.
            kind = "";
            model = "";
            isDiecut = false;
            errMsg = "";

            try
            {
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                if (UsbCtrlFunc.IsTP(_devtype))
                {
                    GetMatSn();
                    int sn = 0;
                    int.TryParse(ShareMemery.PCUserAction.LableSn, out sn);
                    if (sn > 0)
                    {
                        isDiecut = false;
                        kind = MultiLanguage.GetContorlText("通用标签");
                        model = ValidationUtil.IntParse(sn.ToString("X").Substring(0, 1), System.Globalization.NumberStyles.HexNumber) + "mm";
                    }
                }
                else
                {
                    GetMatSn();
                    int sn = 0;
                    int.TryParse(ShareMemery.PCUserAction.LableSn, out sn);
                    if (sn > 0)
                    {
                        isDiecut = true;
                        PrinterManager.GetLabelKind(sn.ToString(), new PrinterSerieVO() { PrinterSerie = ps }, ref kind, ref model);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                ClosePrinter();
            }
            return true;
        }

        /// <summary>
        /// 获取当前DPI
        /// </summary>
        /// <param name="ps"></param>
        /// <param name="materialType"></param>
        /// <returns></returns>
        public float GetCurrentDPI(PrinterSeries ps, int materialType)
        {
            // Starts from a fixed value per printer series, for example 12 for T5080 and 11.8 for
            // SP and P76. If the device cannot be opened, this table value is returned.
            float dpi = 8f;
            switch (ps)
            {
                case PrinterSeries.T5080:
                    dpi = 12f;
                    break;
                case PrinterSeries.T50Plus:
                    dpi = 11.61f;
                    break;
                case PrinterSeries.T5:
                    dpi = 12f;
                    break;
                case PrinterSeries.SP:
                    dpi = 11.8f;
                    break;
                case PrinterSeries.P76:
                    dpi = 11.8f;
                    break;
                case PrinterSeries.T6:
                case PrinterSeries.V50:
                case PrinterSeries.V20:
                case PrinterSeries.NT3:
                case PrinterSeries.ND3:
                    dpi = 8f;
                    break;
                case PrinterSeries.TP:
                    dpi = 8f;
                    break;
                case PrinterSeries.T3:
                    dpi = 12f;
                    break;
                default:
                    dpi = 8f;
                    break;
            }

            try
            {
                if (!OpenPrinter())
                {
                    return dpi;
                }
                if (ps == PrinterSeries.T50Plus)
                {
                    // For T50Plus the device reply holds four little-endian 16-bit values in
                    // hundredths. Material type 0 reads bytes 2 and 3, type 6 reads bytes 0 and 1,
                    // type 7 reads bytes 4 and 5, and type 8 reads bytes 6 and 7. For example,
                    // bytes 0x9C and 0x04 give 1180, which becomes 11.8. Any other material type
                    // keeps 11.61.
                    SendCmd(CMD_RD_LAB_DPI, 0);
                    if (materialType == 0)
                    {
                        UInt16 dot = (UInt16)(_btAnswer[2] + (UInt16)(_btAnswer[3] << 8));
                        dpi = (float)dot / (float)100;
                    }
                    else if (materialType == 6)
                    {
                        UInt16 dot = (UInt16)(_btAnswer[0] + (UInt16)(_btAnswer[1] << 8));
                        dpi = (float)dot / (float)100;
                    }
                    else if (materialType == 7)
                    {
                        UInt16 dot = (UInt16)(_btAnswer[4] + (UInt16)(_btAnswer[5] << 8));
                        dpi = (float)dot / (float)100;
                    }
                    else if (materialType == 8)
                    {
                        UInt16 dot = (UInt16)(_btAnswer[6] + (UInt16)(_btAnswer[7] << 8));
                        dpi = (float)dot / (float)100;
                    }

                }
                // A zero or out-of-range reading falls back to 11.8. A failed request leaves
                // _btAnswer cleared, so it reads as 0 and also lands here.
                if (dpi == 0 || dpi > 12.8f)
                {
                    dpi = 11.8f;
                }
            }
            catch
            {
            }
            finally
            {
                ClosePrinter();
            }
            return dpi;
        }

        public void UploadCould()
        {
            if (CheckNet())
            {
            }
        }

        /// <summary>
        /// 耗材防伪验证是否通过
        /// </summary>
        /// <returns></returns>
        public bool AntiLabelValid()
        {
            // Treats a UUID containing eight zero characters as not valid. GetMatSn pads the UUID
            // with '0' to 14 characters, so a short UUID read from the device can trip this check.
            // An exception, such as a null UUID, returns true.
            try
            {
                if (ShareMemery.PCUserAction.UUID.Contains("00000000"))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch
            {
                return true;
            }
        }


        /// <summary>
        /// 耗材防伪验证是否通过
        /// </summary>
        /// <returns></returns>
        public bool AntiRibbonValid()
        {
            try
            {
                return true;
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 升级固件
        /// </summary>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool FirmwareUpdate(out string errMsg)
        {
            errMsg = "";

            try
            {
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                // Stores the device type in shared memory because the request sent to the server
                // reads it from there.
                ShareMemery.PCUserAction.DeviceType = HidUsbCtrlFunc.GetDevType(_strDevPath);
                if (string.IsNullOrEmpty(ShareMemery.PCUserAction.DeviceSn))
                {
                    // Reads the material data only when the device serial is unknown. If it is
                    // still empty afterwards, the update stops with a no-device message.
                    GetMatSn();
                }
                if (string.IsNullOrEmpty(ShareMemery.PCUserAction.DeviceSn))
                {
                    errMsg = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }

                byte[] data = new byte[8];
                string[] writeStartFilterName = { "TP0013E", "TP0013Z", "TP0013F", "TP0005E", "TP0005F", "TP0003D", "TP0032A", "TP0023A", "TP0024A", "TP0023Z", "TP0024Z" };
                // The serial without its last ten characters. A serial shorter than ten characters
                // throws here, and the catch then lets the method return true.
                string prefix = ShareMemery.PCUserAction.DeviceSn.Substring(0, ShareMemery.PCUserAction.DeviceSn.Length - 10);
                if (prefix.StartsWith(prefix))
                {
                    List<string> infos = new List<string>();
                    infos.Add("1.读取机器版本:" + DateTime.Now.ToString("HH:mm:ss"));
                    // The reply bytes are read as a version string and compared with
                    // string.Compare. A version below 2.0.0 skips the rest and ends with the
                    // already-latest message.
                    if (SendCmd(CMD_READ_REV, 0, data))
                    {
                        string strver = Encoding.Default.GetString(data).Trim();
                        if (string.Compare(strver, "2.0.0") >= 0)
                        {
                            infos.Add("2.读取固件版本:" + DateTime.Now.ToString("HH:mm:ss"));
                            // The firmware version reply is unpacked as follows: bytes 0 and 1
                            // give the ribbon version and bytes 2 and 3 the label version, both
                            // little-endian, while bytes 4, 5 and 6 are single-byte versions.
                            if (SendCmd(CMD_READ_FWVER, 0, data))
                            {
                                FirmwareVersionParam vp = new FirmwareVersionParam()
                                {
                                    TerminalType = 3,
                                    UserId = ShareMemery.ID,
                                    DeviceSn = ShareMemery.PCUserAction.DeviceSn,
                                    DeviceType = ShareMemery.PCUserAction.DeviceType,
                                    Lang = 0,
                                    NeedFirmwareData = true,
                                    RibbonVerNo = (data[0] + (data[1] << 8)).ToString(),
                                    LabelVerNo = (data[2] + (data[3] << 8)).ToString(),
                                    RibbonPasswordTableVerNo = data[4].ToString(),
                                    LabelPasswordTableVerNo = data[5].ToString(),
                                    PcbVerNo = data[6].ToString()
                                };
                                infos.Add("3.读取随机数:" + DateTime.Now.ToString("HH:mm:ss"));
                                byte[] random = new byte[16];
                                // The device sends a 16-byte challenge, which is copied into the
                                // request so the server can answer it.
                                if (SendCmd(CMD_Server_AuthenRequst, 0, random))
                                {
                                    for (int i = 0; i < random.Length; ++i)
                                    {
                                        vp.Random[i] = random[i];
                                    }
                                    infos.Add("4.联网获取固件:" + DateTime.Now.ToString("HH:mm:ss"));

                                    if (!CheckNet())
                                    {
                                        errMsg = MultiLanguage.GetContorlText("更新失败");
                                        return false;
                                    }
                                    // Posts the request as JSON. An empty reply, an unparsed reply
                                    // or ResultCode -1 ends as a failed update.
                                    string strData = WebApiUtils.HttpPost("https://api.label-maker.example:8788/api/upload/GetFirmwareFile", JsonConvert.SerializeObject(vp));
                                    if (string.IsNullOrEmpty(strData))
                                    {
                                        errMsg = MultiLanguage.GetContorlText("更新失败");
                                        return false;
                                    }
                                    Result ret = JsonConvert.DeserializeObject<Result>(strData);
                                    if (ret == null || ret.ResultCode == -1)
                                    {
                                        errMsg = MultiLanguage.GetContorlText("更新失败");
                                        return false;
                                    }
                                    // ResultValue arrives as an untyped object, so it is
                                    // serialized and parsed again to get a typed FirmwareVersion.
                                    FirmwareVersion fw = JsonConvert.DeserializeObject<FirmwareVersion>(JsonConvert.SerializeObject(ret.ResultValue));
                                    // When neither the normal nor the forced update flag is set,
                                    // the method reports the latest version and returns without
                                    // writing anything.
                                    if (!fw.NeedUpdate && !fw.ForceNeedUpdate)
                                    {
                                        errMsg = MultiLanguage.GetContorlText("当前已是最新版本");
                                        return true;
                                    }
                                    infos.Add("5.下发认证数据:" + DateTime.Now.ToString("HH:mm:ss"));
                                    // The first 16 entries of the server's RandomCode replace the
                                    // challenge. They are sent as a command carrying the length,
                                    // then a bulk write, then a 4-byte acknowledgement read.
                                    for (int i = 0; i < random.Length; ++i)
                                    {
                                        random[i] = (byte)fw.RandomCode[i];
                                    }

                                    if (SendCmd(CMD_Server_AuthenACK, (UInt16)random.Length))
                                    {
                                        byte[] btRead = new byte[4];
                                        if (BulkWrite(random, random.Length, 500))
                                        {
                                            if (BulkRead(btRead, 4, 500))
                                            {
                                                infos.Add("6.下发固件程序:" + DateTime.Now.ToString("HH:mm:ss"));
                                                // Without firmware data, only a forced update runs.
                                                // It sends command 0xD3 with ForceNeedUpdateVal.
                                                if (fw.FirmwareData == null || fw.FirmwareData.Length == 0)
                                                {
                                                    infos.Add("8.强制升级:" + DateTime.Now.ToString("HH:mm:ss"));
                                                    if (fw.ForceNeedUpdate)
                                                    {
                                                        UInt16 value = (UInt16)(fw.ForceNeedUpdateVal);
                                                        if (SendCmd(0xD3, value, data))
                                                        {

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    byte[] firmwareData = new byte[fw.FirmwareData.Length];

                                                    for (int i = 0; i < firmwareData.Length; ++i)
                                                    {
                                                        firmwareData[i] = (byte)(fw.FirmwareData[i]);
                                                    }
                                                    if (firmwareData != null && fw.NeedUpdate)
                                                    {
                                                        byte[] btin = new byte[8];

                                                        // The firmware is split into 4096-byte chunks. For
                                                        // example, 10000 bytes gives 10000 / 4096 + 1 = 3
                                                        // rounds of 4096, 4096 and 1808 bytes, which adds up
                                                        // to 10000 sent.
                                                        int size = firmwareData.Length;
                                                        int packagesize = 4096;
                                                        int cnt = size / packagesize + 1;
                                                        int sent = 0;
                                                        for (int i = 0; i < cnt; i++)
                                                        {
                                                            // Before each chunk the device is polled until bit 0
                                                            // of byte 0 and bit 2 of byte 1 are both clear. The
                                                            // limit is 100 polls at 20 ms, about two seconds. On
                                                            // timeout the loop stops, and the shortfall in sent
                                                            // is reported below.
                                                            int timeout = 100;
                                                            if (SendCmd(CMD_INQUIRY_STA, 0, btin))
                                                            {
                                                                while ((btin[0] & 0x01) == 1 || (btin[1] & 0x04) == 4)
                                                                {
                                                                    if (!SendCmd(CMD_INQUIRY_STA, 0, btin))
                                                                    {
                                                                        break;
                                                                    }
                                                                    Thread.Sleep(20);
                                                                    timeout--;
                                                                    if (timeout <= 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            if (timeout <= 0)
                                                            {
                                                                break;
                                                            }


                                                            // The last chunk is whatever is left after the full
                                                            // chunks.
                                                            UInt16 value2 = (UInt16)Math.Min(packagesize, size - packagesize * i);

                                                            byte[] newdata = new byte[(int)value2];
                                                            Array.Copy(firmwareData, packagesize * i, newdata, 0, (int)value2);
                                                            // Each chunk has a header command carrying its size,
                                                            // index and firmware type, followed by the bulk data
                                                            // and a 4-byte acknowledgement. Any failed step
                                                            // stops the loop.
                                                            if (!SendCmd(0xd0, value2, (UInt16)i, (byte)fw.FirmwareType, btRead))
                                                            {
                                                                break;
                                                            }
                                                            if (!BulkWrite(newdata, value2, 500))
                                                            {
                                                                break;
                                                            }
                                                            if (!BulkRead(btRead, 4, 500))
                                                            {
                                                                break;
                                                            }
                                                            sent += value2;
                                                        }
                                                        // Any chunk that was not fully sent turns the whole
                                                        // update into a failure.
                                                        if (sent < size)
                                                        {
                                                            errMsg = MultiLanguage.GetContorlText("更新失败");
                                                            return false;
                                                        }
                                                        infos.Add("7.缓冲区数据发送完成:" + DateTime.Now.ToString("HH:mm:ss"));
                                                        //验证发送完成
                                                        if (SendCmd(CMD_INQUIRY_STA, 0, btin))
                                                        {
                                                            int timeout = 100;
                                                            while ((btin[0] & 0x01) == 1 || (btin[1] & 0x04) == 4)
                                                            {
                                                                if (!SendCmd(CMD_INQUIRY_STA, 0, btin))
                                                                {
                                                                    break;
                                                                }
                                                                Thread.Sleep(20);
                                                                timeout--;
                                                                if (timeout <= 0)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                            if (timeout <= 0)
                                                            {
                                                            }
                                                        }

                                                        //重启设备
                                                        SendCmd(0xD2, 0, data);
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    infos.Add("9.更新完成:" + DateTime.Now.ToString("HH:mm:ss"));
                                    errMsg = MultiLanguage.GetContorlText("更新完成");
                                    return true;
                                }
                            }
                        }
                    }
                    // Reached when reading the machine version, the firmware version or the
                    // challenge fails, or when the machine version is below 2.0.0.
                    errMsg = MultiLanguage.GetContorlText("当前已是最新版本");
                    return true;
                }
            }
            catch
            {
            }
            finally
            {
                ClosePrinter();
            }
            return true;
        }

        /// <summary>
        /// Every device call first checks that this instance owns the path. Otherwise it shows a
        /// busy message and fails. Only T5080-family types send the request, so other types always
        /// get false.
        /// </summary>
        public bool SendCmd(short wIndex, ushort wValue)
        {
            if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
            {
                SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), string.Empty);
                return false;
            }
            Array.Clear(_btAnswer, 0, _btAnswer.Length);
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                // A reply longer than zero bytes refreshes the status flags. While the device
                // reports printing, its page counter is copied to _nPagePrinted and sent to the
                // UI, but only when the count is between 1 and _printPageCnt.
                if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, _btAnswer, 200) > 0)
                {
                    _T5080ptFlag.Refresh(_btAnswer);
                    if (_T5080ptFlag.printingStation)
                    {
                        _nPagePrinted = _T5080ptFlag.pPageCnt;
                        try
                        {
                            if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
                            {
                                BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                                Application.DoEvents();
                            }
                        }
                        catch
                        {
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same as the two-argument form, with a second 16-bit value. T50PlusTransfer uses it to
        /// send the packet size together with the print speed.
        /// </summary>
        public bool SendCmd(short wIndex, ushort wValue1, ushort wValue2)
        {
            if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
            {
                SetMsg(MultiLanguage.GetContorlText("设备忙，稍后再试"), string.Empty);
                return false;
            }
            Array.Clear(_btAnswer, 0, _btAnswer.Length);
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                if (HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue1, wValue2, _btAnswer, 200) > 0)
                {
                    _T5080ptFlag.Refresh(_btAnswer);
                    if (_T5080ptFlag.printingStation)
                    {
                        _nPagePrinted = _T5080ptFlag.pPageCnt;
                        try
                        {
                            if (_nPagePrinted > 0 && _nPagePrinted <= _printPageCnt)
                            {
                                BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                                Application.DoEvents();
                            }
                        }
                        catch
                        {
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the reply into the caller's buffer. It does not refresh the status flags, check
        /// the device type, or show the busy message. The firmware, material and RFID code use it.
        /// </summary>
        public bool SendCmd(short wIndex, ushort wValue, byte[] answer)
        {
            if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
            {
                return false;
            }
            return HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, wValue, answer, 200) > 0;
        }

        /// <summary>
        /// Carries the chunk size, chunk index and file type for each firmware chunk.
        /// </summary>
        public bool SendCmd(short wIndex, ushort packageSize, ushort packageIndex,byte fileType, byte[] answer)
        {
            if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
            {
                return false;
            }
            return HidUsbCtrlFunc.VendorReq(hdev, (byte)wIndex, packageSize, packageIndex,fileType, answer, 200) > 0;
        }
        /// <summary>
        /// Any positive byte count counts as success, so the caller cannot tell a partial write
        /// from a full one.
        /// </summary>
        public bool BulkWrite(byte[] data, int length, int timeOut = 500)
        {
            if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
            {
                return false;
            }
            return HidUsbCtrlFunc.BulkWrite(hdev, data, length, timeOut) > 0;
        }

        /// <summary>
        /// As with BulkWrite, any positive byte count counts as success.
        /// </summary>
        public bool BulkRead(byte[] btRead, int length, int timeOut = 500)
        {
            if (!formHandleDic.ContainsKey(_strDevPath) || formHandleDic[_strDevPath] != formHandle)
            {
                return false;
            }
            return HidUsbCtrlFunc.BulkRead(hdev, btRead, length, timeOut) > 0;
        }

        /// <summary>
        /// Runs on the worker thread started by the timer. The button is set to CLOSE first, so the
        /// user can leave during the device checks. The printer must open and its type must match
        /// the template's type. The finally block always releases the handle.
        /// </summary>
        private bool DoPrint(PrintSettingsVO setting, List<Image> printImgs)
        {
            try
            {
                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            }
            catch
            {
            }
            _bCancelled = false;
            try
            {
                if (!OpenPrinter())
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("无可用设备！"));
                    return false;
                }
                ShareMemery.PCUserAction.DeviceType = HidUsbCtrlFunc.GetDevType(_strDevPath);
                //添加打印的机型比对功能
                if (!HidUsbCtrlFunc.IsEquality(_devtype, setting.DevType))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("当前的打印机类型不匹配，无法打印！"));
                    return false;
                }

                // From here on the template's device type drives every branch, not the type read
                // from the device.
                _devtype = setting.DevType;

                // Counts come from _allImages, as built by InitPrintImages and possibly shortened
                // by a resume. The two displayed counters are reset to the remaining total and
                // zero.
                _printPageCnt = _allImages.Count;
                _transferPageCnt = _printPageCnt;
                try
                {
                    BeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                    _nTransfered = 0;
                    BeginInvoke(updatePrtCnt, new object[] { "0" });
                }
                catch
                {
                }

                int devtype = setting.DevType;
                int copy = setting.Copy;
                bool oneByOne = setting.OneByOne;
                ShareMemery.PCUserAction.TemplateWidth = (int)setting.PaperModel.Width;
                ShareMemery.PCUserAction.TemplateHeight = (int)setting.PaperModel.Height;
                ShareMemery.PCUserAction.UserId = ShareMemery.ID;

                // Per-job statistics in shared memory. They are reset here and increased after
                // each page on the T5080 streaming path.
                ShareMemery.PCUserAction.PrintLength = 0;
                ShareMemery.PCUserAction.PrintLabelCount = 0;
                // Maps paper type to material type. For example, type 7 gives 2, type 6 gives 3,
                // types 5 and 8 give 4, and any unlisted type falls to 1.
                switch ((int)setting.PaperModel.PaperType)
                {
                    case 0:
                    case 1:
                    case 4:
                    case 9:
                    case 10:
                    case 11:
                    case 21:
                    case 22:
                        ShareMemery.PCUserAction.MaterialType = (MaterialType)1;
                        break;
                    case 7:
                        ShareMemery.PCUserAction.MaterialType = (MaterialType)2;
                        break;
                    case 6:
                        ShareMemery.PCUserAction.MaterialType = (MaterialType)3;
                        break;
                    case 5:
                        ShareMemery.PCUserAction.MaterialType = (MaterialType)4;
                        break;
                    case 8:
                        ShareMemery.PCUserAction.MaterialType = (MaterialType)4;
                        break;
                    default:
                        ShareMemery.PCUserAction.MaterialType = (MaterialType)1;
                        break;
                }
                try
                {
                    // Copies the last known location into the job statistics. A missing or failed
                    // lookup is ignored.
                    if (ShareMemery.Location.result != null)
                    {
                        ShareMemery.PCUserAction.LocationX = ShareMemery.Location.result.location.lat.ToString();
                        ShareMemery.PCUserAction.LocationY = ShareMemery.Location.result.location.lng.ToString();
                    }
                }
                catch
                {
                }
                // Only T5080-family devices print here. Other types do no printing and reach the
                // final return.
                if (HidUsbCtrlFunc.IsT5080(_devtype))
                {
                    // These listed types go to the T50Plus path, which builds every frame in
                    // advance and merges several frames per transfer.
                    if (_devtype == 5003 || _devtype == 5001 || _devtype == 5002
                        || _devtype == 8001 || _devtype == 8002 || _devtype == 8003
                        || UsbCtrlFunc.IsMP5056(_devtype)
                        )
                    {
                        return T50PlusDoPrint();
                    }
                    _bufLength = (devtype == 5001 || devtype == 5002 || devtype == 8001 || devtype == 8002 || devtype == 8003) ? 4000 : 40000;
                    // The codes are set again here because they are mutable fields that other
                    // methods can change.
                    CMD_BUF_FULL = 0x10;            //缓冲区数据接收完成
                    CMD_INQUIRY_STA = 0x11;	        //状态查询
                    CMD_STATR_PRINT = 0x13;         //启动打印
                    CMD_FINISH_PRINT = 0x11;        //打印完成命令
                    CMD_STOP_PRINT = 0x14;          //停止打印
                    CMD_CHECK_DEVICE = 0x12;        //设备检测
                    CMD_CHECK_RIB = 0x19;           //色带RFID检测
                    CMD_RESET_PRINT = 0x14;         //复位打印命令
                    // setting is the same object as CurrentSetting, so this 8 is the resolution
                    // InitImageData uses when it sizes the page.
                    setting.Dpi = 8f;
                    // Sets the bitmap height in dots for each page. InitImageData may lower it
                    // further to the tape width.
                    CurrentSetting.MaxDotValue = (devtype == 50 || devtype == 5001 || devtype == 5002) ? 384 : 576;
                    _btBuf = new byte[_bufLength];
                    SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), "");
                    // The device check is followed by WaitComOk, which polls for up to about ten
                    // seconds until the device is no longer busy. DevCheckErrMsg then stops the
                    // job on any reported fault.
                    if (!SendCmd(CMD_CHECK_DEVICE, 0))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("检测设备失败"));
                        return false;
                    }
                    if (!WaitComOk())
                    {
                        SetMsg("", MultiLanguage.GetContorlText("检测设备超时"));
                        return false;
                    }
                    if (DevCheckErrMsg(false))
                        return false;
                    SetMsg(MultiLanguage.GetContorlText("启动打印..."), "");
                    if (!SendCmd(CMD_STATR_PRINT, 1))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("启动打印失败"));
                        return false;
                    }
                    _transferPageCnt = _printPageCnt;
                    try
                    {
                        BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(PAUSE) });
                    }
                    catch
                    {
                    }
                    // Sends one page at a time. A failed page or a cancel sets the button back to
                    // CLOSE and ends the job. Each page that is sent adds its length and one label
                    // to the statistics.
                    for (int j = 0; j < this._allImages.Count; j++)
                    {
                        if (!T5080printImage(_allImages[j], _allPageTapLengths[j]) || _bCancelled)
                        {
                            try
                            {
                                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                            }
                            catch
                            {
                            }
                            return false;
                        }
                        ShareMemery.PCUserAction.PrintLength += (int)_currentprintPageLength;
                        ShareMemery.PCUserAction.PrintLabelCount += 1;
                    }
                    try
                    {
                        BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                    }
                    catch
                    {
                    }
                    // After the last page has been sent, the device is polled until it stops
                    // printing. A cancel sends the stop command and leaves the loop.
                    while (true)
                    {
                        if (this._bCancelled)
                        {
                            SendCmd(CMD_STOP_PRINT, 0);
                            break;
                        }
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                            return false;
                        }
                        if (this.DevCheckErrMsg(true))
                        {
                            return false;
                        }
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
                        if (!this._T5080ptFlag.printingStation)
                        {
                            break;
                        }
                    }
                    // Success needs the printed count to reach the page count. A cancel or an
                    // early stop therefore returns false.
                    if (this._nPagePrinted >= this._printPageCnt)
                    {
                        SetMsg(MultiLanguage.GetContorlText("打印已完成"), "");
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                ClosePrinter();
            }
            return true;
        }

        /// <summary>
        /// Runs on the DoPrint worker thread for the listed types. A second thread builds every
        /// frame while this one checks the device. Join waits for the frame list to be complete
        /// before printing starts. Frames are then sent in merged, compressed packets whenever the
        /// device buffer has room.
        /// </summary>
        private bool T50PlusDoPrint()
        {
            CurrentSetting.Dpi = 8f;
            _bufLength = 1024 * 4;

            CMD_BUF_FULL = 0x10;            //缓冲区数据接收完成
            CMD_INQUIRY_STA = 0x11;	        //状态查询
            CMD_STATR_PRINT = 0x13;         //启动打印
            CMD_FINISH_PRINT = 0x11;        //打印完成命令
            CMD_STOP_PRINT = 0x14;          //停止打印
            CMD_CHECK_DEVICE = 0x12;        //设备检测
            CMD_CHECK_RIB = 0x19;           //色带RFID检测
            CMD_RESET_PRINT = 0x14;         //复位打印命令

            // Uses 384 dots for the listed models and 576 for the rest. T50PlusInitImage can lower
            // this to the tape size.
            CurrentSetting.MaxDotValue = ((_devtype == (int)VelleviaType.T10)
                || _devtype == (int)VelleviaType.T15
                || _devtype == (int)VelleviaType.T50AutoMate
                || _devtype == (int)VelleviaType.T30W
                || _devtype == (int)VelleviaType.T50WMini
                || _devtype == (int)VelleviaType.T0
                || _devtype == (int)VelleviaType.T60WInk
                || _devtype == (int)VelleviaType.T20
                || _devtype == (int)VelleviaType.T60VInk
                || _devtype == (int)VelleviaType.T40WPro3
                ) ? 384 : 576;
            _btBuf = new byte[_bufLength];

            //后台线程生成缓存
            Thread genThread = new Thread(new ThreadStart(() =>
            {
                try
                {
                    T50PlusGenerateBufferList();
                }
                catch
                {

                }
            }));
            genThread.Start();

            SetMsg(MultiLanguage.GetContorlText("正在检测设备..."), "");
            if (!SendCmd(CMD_CHECK_DEVICE, 0))
            {
                SetMsg("", MultiLanguage.GetContorlText("检测设备失败"));
                return false;
            }

            if (!WaitComOk())
            {
                SetMsg("", MultiLanguage.GetContorlText("检测设备超时"));
                return false;
            }

            if (DevCheckErrMsg(false))
                return false;

            // A job already running on the device stops this one before printing is started.
            if (_T5080ptFlag.printingStation)
            {
                SetMsg("", MultiLanguage.GetContorlText("打印中，稍后再试"));
                return false;
            }

            genThread.Join();
            SetMsg(MultiLanguage.GetContorlText("启动打印..."), "");
            if (!SendCmd(CMD_STATR_PRINT, 1))
            {
                SetMsg("", MultiLanguage.GetContorlText("启动打印失败"));
                return false;
            }

            //开始传输
            try
            {
                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(PAUSE) });
            }
            catch
            {
            }

            //传输速度计算
            UInt16 speed = (UInt16)Math.Min(CurrentSetting.Speed, 60);
            speed = (UInt16)Math.Max((int)speed, 20);

            while (bufferTransferCount < bufferTotalCount && bufferList.Count > 0)
            {
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                // When the device has buffer room, frames are merged and compressed. If the result
                // is larger than _bufLength, one frame is dropped and the merge is retried. For
                // example, 8 frames compressing to 5000 bytes fail against 4096. Then 7 frames
                // compress to 3900 and pass, copycount ends at 6, and 7 frames are sent and
                // removed.
                if (_T5080ptFlag.BufFull == false)
                {
                    try
                    {
                        byte[] btdata = null;
                        int copycount = Math.Min(bufferMAXCount, bufferList.Count);
                        int count = copycount;
                        do
                        {
                            List<byte> list = new List<byte>();

                            for (int i = 0; i < copycount; ++i)
                            {
                                // Every frame is exactly _bufLength bytes, so list.Count /
                                // _bufLength is the number of frames already merged. A packet
                                // stops where the last page's frames begin. For example, with 12
                                // frames left and 4 per page, at most 8 are merged. Once only the
                                // last page's frames remain, leftcount is 0 and the limit lifts.
                                int leftcount = bufferList.Count - bufferCountImage;//当前图片缓存
                                if (leftcount > 0 && list.Count / _bufLength >= leftcount)
                                {
                                    copycount = i;
                                    count = copycount;
                                    break;
                                }

                                list.AddRange(bufferList[i]);
                            }
                            btdata = LzmaCompress(list.ToArray());
                            copycount--;
                        } while (btdata.Length > _bufLength);
                        // When frames remain after this packet, the speed drops in proportion to
                        // how full the packet is. For example, 7 of 8 frames gives 20 + 7 × 40 / 8
                        // = 55. Because it is always the minimum with the previous value, the
                        // speed never rises again during the job.
                        if (bufferList.Count > copycount + 1)
                        {
                            speed = (UInt16)Math.Min((20 + (copycount + 1) * 40 / count), speed);
                        }

                        // On success the sent frames are counted and removed from the front of the
                        // list. A failed transfer ends the job at once.
                        if (T50PlusTransfer(btdata, speed) == 1)
                        {
                            bufferTransferCount += (copycount + 1);
                            bufferList.RemoveRange(0, copycount + 1);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        GC.Collect();
                    }
                }
                else //等待缓冲区为空
                {
                    // While the buffer is full, the status is polled every 5 ms. A device fault
                    // ends the job, and so does the device no longer printing, which is reported
                    // as terminated.
                    Thread.Sleep(5);
                    if (!SendCmd(CMD_INQUIRY_STA, 0))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                        return false;
                    }
                    if (DevCheckErrMsg(true))
                    {
                        return false;
                    }
                    if (_T5080ptFlag.printingStation)
                    {
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
                    }
                    else
                    {
                        SetMsg(MultiLanguage.GetContorlText("打印被终止"), "");
                        try
                        {
                            BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                        }
                        catch
                        {
                        }
                        return false;
                    }
                }
            }

            try
            {
                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            }
            catch
            {
            }
            // Once everything is sent, the status is polled every 50 ms until the device stops
            // printing or the user cancels.
            while (true)
            {
                Thread.Sleep(50);
                if (_bCancelled)
                {
                    StopPrint();
                    break;
                }
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true))
                {
                    return false;
                }
                SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
                if (!_T5080ptFlag.printingStation)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印被终止！"), "");
                    break;
                }
            }
            // On success the form closes itself through BeginInvoke, because this code runs on the
            // worker thread.
            if (_nPagePrinted >= _printPageCnt)
            {
                SetMsg(MultiLanguage.GetContorlText("打印已完成"), "");
                BeginInvoke(new Action(Close));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Builds every frame before printing. Each page is drawn, and its columns are split into
        /// frames of realHeight columns. For example, with a width of 576 dots, realWidth is 72
        /// bytes and realHeight is (4096 - 22) / 72 = 56. A page of 400 columns then becomes (400 +
        /// 55) / 56 = 8 frames: seven of 56 columns and one of 8.
        /// </summary>
        private void T50PlusGenerateBufferList()
        {
            bufferList.Clear();
            bufferTotalCount = 0;
            bufferTransferCount = 0;
            for (int w = 0; w < _allImages.Count; ++w)
            {
                T50PlusInitImage(_allImages[w]);
                int realWidth = (_imgCnvt.ImageSize.Width + 7) / 8;
                int realHeight = (_bufLength - 22) / realWidth;

                //报文转负载
                bufferCountImage = (_nColumnTotalCnt + realHeight - 1) / realHeight;
                // Assumes every page has the same number of frames. The value is recomputed for
                // each page, so the last page's count is what T50PlusDoPrint uses.
                bufferTotalCount = bufferCountImage * _allImages.Count;
                for (int i = 0; i < bufferCountImage; ++i)
                {
                    PAGE_REG_BITS pgRegBits = new PAGE_REG_BITS();
                    pgRegBits.Nodu = CurrentSetting.Deepness;
                    pgRegBits.Mat = (int)CurrentSetting.PaperModel.PaperType;
                    int columncount = 0;
                    // The first frame of a page sets PageSt, and the last frame sets PageEnd with
                    // only the remaining columns. The last frame of the last page also sets
                    // PrtEnd.
                    if (i == 0)
                    {
                        pgRegBits.PageSt = 1;
                    }
                    if (i == bufferCountImage - 1)
                    {
                        pgRegBits.PageEnd = 1;
                        if (w == _allImages.Count - 1)
                            pgRegBits.PrtEnd = 1;
                        columncount = _nColumnTotalCnt - realHeight * i;
                    }
                    else
                    {
                        columncount = realHeight;
                    }
                    // A new array for each frame, because the list keeps a reference to every
                    // frame.
                    _btBuf = new byte[_bufLength];

                    // Frame header: bytes 4 and 5 hold the column count little-endian, bytes 2 and
                    // 3 hold the page register bits, byte 6 holds the bytes per column, and bytes
                    // 8 and 10 are set to 1. Image data starts at offset 14.
                    _btBuf[4] = (byte)(columncount);
                    _btBuf[5] = (byte)(columncount >> 8);
                    byte[] imgbyte = _imgCnvt.GetBytes(240, realHeight * i, columncount, null);
                    Array.Copy(imgbyte, 0, _btBuf, 14, imgbyte.Length);

                    Array.Copy(pgRegBits.ToBtyeArray(0), 0, _btBuf, 2, 2);
                    _btBuf[6] = (byte)(realWidth);
                    _btBuf[8] = 1;
                    _btBuf[9] = 0;
                    _btBuf[10] = 1;
                    _btBuf[11] = 0;
                    _btBuf[12] = 0;
                    _btBuf[13] = 0;


                    // Checksum: the sum of header bytes 2 to 13, plus one byte at every 256-byte
                    // boundary inside the used length. For example, 56 columns of 72 bytes give
                    // 4032 + 14 = 4046 bytes, so cycNum is 15 and bytes 255, 511 and so on up to
                    // 3839 are added. The sum is stored little-endian in bytes 0 and 1.
                    UInt16 len = _btBuf[5];
                    len <<= 8;
                    len += _btBuf[4];
                    len *= _btBuf[6];
                    len += 14;
                    UInt16 CheckSum = 0;
                    for (int i1 = 2; i1 < 14; i1++)
                    {
                        CheckSum += _btBuf[i1];
                    }
                    UInt16 cycNum = (UInt16)(len / 256);
                    if (cycNum > 0)
                    {
                        for (int j = 0; j < cycNum; j++)
                        {
                            CheckSum += _btBuf[((j + 1) * 256) - 1];
                        }
                    }
                    _btBuf[0] = (byte)CheckSum;

                    _btBuf[1] = (byte)(CheckSum >> 8);
                    bufferList.Add(_btBuf);
                }
            }
        }

        /// <summary>
        /// Draws one page onto a white canvas that is _nColumnTotalCnt columns wide and MaxDotValue
        /// dots high. With paper direction 0, the columns come from tape length times dpi.
        /// Otherwise the image is rotated 90 degrees and the width and height swap roles. For
        /// example, tape length 40 at 8 gives 320 columns. MaxDotValue is lowered to the tape size
        /// and stays lowered for the following pages.
        /// </summary>
        private void T50PlusInitImage(Image printImg)
        {

            _bmpPrint = new Bitmap(printImg);
            SizeF printimgSize = CurrentSetting.GetValidBounds().Size;

            if (CurrentSetting.PaperModel.PaperDirection == 0)
            {
                _nColumnTotalCnt = (int)(CurrentSetting.PaperModel.TapeLength * CurrentSetting.Dpi);
                CurrentSetting.MaxDotValue = Math.Min(CurrentSetting.MaxDotValue, (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi));
            }
            else
            {
                _bmpPrint.RotateFlip(RotateFlipType.Rotate90FlipNone);
                int printheight = (int)printimgSize.Width;
                printimgSize.Width = printimgSize.Height;
                printimgSize.Height = printheight;
                _nColumnTotalCnt = (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi);

                CurrentSetting.MaxDotValue = Math.Min(CurrentSetting.MaxDotValue, (int)(CurrentSetting.PaperModel.TapeLength * CurrentSetting.Dpi));

            }
            Bitmap newImg = new Bitmap(_nColumnTotalCnt, CurrentSetting.MaxDotValue, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(newImg);
            g.Clear(Color.White);
            //计算横轴偏移量(横轴充满2Line)
            //从右至左
            int dx = (int)(((float)newImg.Width - (float)_bmpPrint.Width) / 2f + 0.5f + CurrentSetting.VOffset);
            //纵轴中心位置计算
            int dy = 0;
            // Labels in suoyin use a fixed top offset of 16 minus HOffset.
            if (!string.IsNullOrEmpty(ShareMemery.PCUserAction.LableSn) && suoyin.Contains(ValidationUtil.IntParse(ShareMemery.PCUserAction.LableSn)))
            {
                dy = 16 - CurrentSetting.HOffset;
            }
            else
            {
                // Device type 8001 centres the image and then shifts it up by 12. Results from -4
                // to -1 are snapped to 0. For example, a canvas of 240 with 226 printable gives 7
                // - 12 + 0.5 = -4.5, which truncates to -4 and is snapped to 0. Paper type 5
                // instead starts at the top.
                if (_devtype == 8001)
                {
                    dy = (int)((newImg.Height - printimgSize.Height) / 2f - 12f + 0.5f - CurrentSetting.HOffset);
                    if (dy > -5 && dy < 0)
                    {
                        dy = 0;
                    }
                    if (ShareMemery.PCUserAction.PaperType == 5)
                    {
                        dy = (int)(0.5f - CurrentSetting.HOffset);
                    }
                }
                else
                {
                    // Other devices centre vertically. For example, a canvas of 240 with 200
                    // printable gives 20.5, which truncates to 20.
                    dy = (int)((newImg.Height - printimgSize.Height) / 2f + 0.5f - CurrentSetting.HOffset);
                }
            }
            g.DrawImage(_bmpPrint,
                new RectangleF((float)dx, dy, (float)_bmpPrint.Width, (float)_bmpPrint.Height),
                    new RectangleF(0, 0, _bmpPrint.Width, _bmpPrint.Height), GraphicsUnit.Pixel);
            g.Dispose();
            _bmpPrint.Dispose();
            // Print rotation 3 turns the finished canvas by 180 degrees.
            if (CurrentSetting.PaperModel.PrintRotate == 3)
                newImg.RotateFlip(RotateFlipType.RotateNoneFlipXY);//旋转180变更
            _bmpPrint = newImg;
            _imgCnvt.SetImg(_bmpPrint);
            _bmpPrint.Dispose();
            GC.Collect(0);
        }

        /// <summary>
        /// Sends one compressed packet. It returns 1 on success and 2 on any failure, including
        /// null data or an exception. The steps are: announce the size with 0x5C, bulk write the
        /// data, read a 4-byte acknowledgement, wait 100 ms, then send CMD_BUF_FULL with the size
        /// and speed. The caller keeps packets at or below _bufLength, so the size fits in 16 bits.
        /// </summary>
        private int T50PlusTransfer(byte[] dataSend, UInt16 speed = 60)
        {
            try
            {
                if (dataSend == null)
                    return 2;
                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), "");
                byte[] btRead = new byte[4];
                byte CMD_SET_FIRST_PACKAGE = 0x5C;
                UInt16 dataSize = (UInt16)dataSend.Length;

                if (!SendCmd(CMD_SET_FIRST_PACKAGE, dataSize))
                {
                    return 2;
                }
                if (!BulkWrite(dataSend, dataSize, 500))
                {
                    SetMsg("", MultiLanguage.GetContorlText("批量写错误!"));
                    return 2;
                }

                if (!BulkRead(btRead, 4, 500))
                {
                    SetMsg("", MultiLanguage.GetContorlText("批量读错误!"));
                    return 2;
                }
                Thread.Sleep(100);
                if (!SendCmd(CMD_BUF_FULL, dataSize, speed))
                {
                    return 2;
                }
                return 1;
            }
            catch
            {

            }
            finally
            {

            }
            return 2;
        }

        /// <summary>
        /// Only the listed device types write anything. They send 0x5D with the data length and
        /// then bulk write the data. It returns false for null data, a failed open or a failed bulk
        /// write, and true in every other case, including a failed 0x5D request or an unlisted
        /// type.
        /// </summary>
        public bool SetT50PlusRFIDData(byte[] rfidData)
        {
            try
            {
                if (rfidData == null)
                    return false;
                if (!OpenPrinter())
                {
                    return false;
                }

                if (_devtype == 5003 || _devtype == 5001 || _devtype == 5002
                    || _devtype == 8001 || _devtype == 8002 || _devtype == 8003
                    || UsbCtrlFunc.IsMP5056(_devtype)
                    )
                {
                    UInt16 value = (UInt16)(rfidData.Length);
                    if (SendCmd(0x5D, value, _btAnswer))
                    {
                        if (!BulkWrite(rfidData, rfidData.Length, 500))
                        {
                            return false;
                        }
                    }
                }

            }
            catch
            {

            }
            finally
            {
                ClosePrinter();
            }
            return true;
        }

        /// <summary>
        /// 获得RFID数据
        /// </summary>
        /// <param name="height"></param>
        /// <param name="width"></param>
        /// <param name="paperDirection"></param>
        /// <param name="paperType"></param>
        /// <param name="diecutGap"></param>
        /// <param name="tailLength"></param>
        /// <param name="code"></param>
        /// <param name="isRFIDLabel"></param>
        /// <returns></returns>
        public byte[] GetT50PlusRFIDData(int height, int width, int paperDirection = 1, int paperType = 1, int diecutGap = 3, int tailLength = 0, string code = "30000", bool isRFIDLabel = true)
        {
            // Assembles an 80-byte label material record from the size, gap and serial code given.
            // It does not touch the device.
            byte[] key = new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };

            int encryptionMode = 1;
            int passwordShowEnable = 1;
            int showPromptTime = 1;//外部需要 外部传进来
            bool password = false;
            string uuid = "00000000000000";
            int remainUsage = 480;
            ushort heatTimeTemperature40 = 1200;
            ushort heatTimeTemperature5 = 1700;
            byte gapDistance = (byte)diecutGap;
            byte materialType = 1;
            int minOptThreshold = 0;
            int maxOptThreshold = 0;
            int optIndex = 0;
            int heatIndex = 2;
            // Paper type 6 is treated as 5.
            if (paperType == 6)
                paperType = 5;
            if (string.IsNullOrEmpty(code))
            {
                code = "30000";
            }
            // Code-list membership sets the material type and heat times. suoyin and
            // heibiaotouming give type 2, heibiaohole gives type 4 and heibiaocard gives type 5,
            // each with heat times 1300 and 1800. Any other code gives type 1 with 1200 and 1700.
            if (suoyin.Contains(ValidationUtil.IntParse(code)) || heibiaotouming.Contains(ValidationUtil.IntParse(code)))
            {
                materialType = 2;//横纹透明
                heatTimeTemperature40 = 1300;
                heatTimeTemperature5 = 1800;
            }
            else if (heibiaohole.Contains(ValidationUtil.IntParse(code)))
            {
                materialType = 4;
                heatTimeTemperature40 = 1300;
                heatTimeTemperature5 = 1800;
            }
            else if (heibiaocard.Contains(ValidationUtil.IntParse(code)))
            {
                materialType = 5;
                heatTimeTemperature40 = 1300;
                heatTimeTemperature5 = 1800;
            }
            else
            {
                materialType = 1;
                heatTimeTemperature40 = 1200;
                heatTimeTemperature5 = 1700;
            }
            // For a label that is not RFID, the paper type replaces the material type and the heat
            // times are kept.
            if (!isRFIDLabel)
            {
                materialType = (byte)paperType;
            }
            RFIDMat ktData = new RFIDMat();
            // The UUID is the code padded with zeros to 14 characters. For example, code 5156
            // gives 5156 followed by ten zeros. A code longer than 14 characters makes the
            // Substring length negative and throws.
            ktData.UUID = code + uuid.Substring(0, uuid.Length - code.Length);
            // Paper direction 0 keeps height and width as given, and any other direction swaps
            // them.
            if (paperDirection == 0)
            {
                ktData.Height = (byte)(height);
                ktData.Length = (byte)(width);
            }
            else
            {
                ktData.Height = (byte)(width);
                ktData.Length = (byte)(height);
            }
            // The byte cast comes before these caps. A value of 300, for example, wraps to 44
            // before the cap of 50 is checked.
            ktData.Height = ktData.Height > 50 ? (byte)50 : ktData.Height;
            ktData.Length = ktData.Length > 120 ? (byte)120 : ktData.Length;
            ktData.MatSn = (UInt16)ValidationUtil.IntParse(code);
            ktData.MatType = materialType;
            ktData.RemainUsage = remainUsage;
            ktData.CustomID = (byte)passwordShowEnable;
            ktData.GapDistance = gapDistance;
            ktData.HeatTime40 = heatTimeTemperature40;
            ktData.HeatTime5 = heatTimeTemperature5;
            ktData.TailLength = (byte)tailLength;

            ktData.MaxOptThreshold = maxOptThreshold;
            ktData.MinOptThreshold = minOptThreshold;
            ktData.OptIndex = (byte)optIndex;
            ktData.HeatIndex = (byte)heatIndex;

            ktData.GeneralPassword(password);
            ktData.GeneralMatCode(encryptionMode);
            ktData.GeneralTimeStamp();

            if (showPromptTime == 1)
                ktData.GeneralCipertext1();
            else if (showPromptTime == 2)
                ktData.GeneralCipertext2();
            else if (showPromptTime == 3)
                ktData.GeneralCipertext3();
            else if (showPromptTime == 4)
                ktData.GeneralCipertext4();
            else if (showPromptTime == 5)
                ktData.GeneralCipertext5();

            byte[] MessageDES = new byte[80];

            // Record layout: the UUID as seven hex pairs in bytes 0 to 6, and MatCode as eight hex
            // pairs from byte 16. Bytes 24 to 39 hold the serial, type, height, length, id, gap,
            // tail, the 32-bit remaining usage and the two heat times, all little-endian. Bytes 40
            // to 45 hold the timestamp as decimal pairs, and bytes 48 to 63 hold the ciphertext.
            // The thresholds are in bytes 64 to 67, the two indices in bytes 68 and 69, and the
            // rest stays zero.
            for (int i = 0; i < 7; i++)
            {
                MessageDES[i] = Convert.ToByte(ktData.UUID.Substring(i * 2, 2), 16);
            }
            int m = 16;
            for (int i = 0; i < 8; i++)
            {
                MessageDES[i + m] = Convert.ToByte(ktData.MatCode.Substring(i * 2, 2), 16);
            }
            MessageDES[0 + 8 + m] = (byte)(ktData.MatSn);
            MessageDES[1 + 8 + m] = (byte)(ktData.MatSn >> 8);
            MessageDES[2 + 8 + m] = (byte)(ktData.MatType);
            MessageDES[3 + 8 + m] = (byte)(ktData.Height);
            MessageDES[4 + 8 + m] = (byte)(ktData.Length);
            MessageDES[5 + 8 + m] = (byte)(ktData.CustomID);
            MessageDES[6 + 8 + m] = (byte)(ktData.GapDistance);
            MessageDES[7 + 8 + m] = (byte)(ktData.TailLength);
            MessageDES[8 + 8 + m] = (byte)(remainUsage);
            MessageDES[9 + 8 + m] = (byte)(remainUsage >> 8);
            MessageDES[10 + 8 + m] = (byte)(remainUsage >> 16);
            MessageDES[11 + 8 + m] = (byte)(remainUsage >> 24);
            MessageDES[12 + 8 + m] = (byte)(ktData.HeatTime5);
            MessageDES[13 + 8 + m] = (byte)(ktData.HeatTime5 >> 8);
            MessageDES[14 + 8 + m] = (byte)(ktData.HeatTime40);
            MessageDES[15 + 8 + m] = (byte)(ktData.HeatTime40 >> 8);
            for (int i = 0; i < 6; i++)
            {
                MessageDES[16 + i + 8 + m] = byte.Parse(ktData.TimeStamp.Substring(i * 2, 2));
            }
            MessageDES[22 + 8 + m] = 0;
            MessageDES[23 + 8 + m] = 0;
            for (int i = 0; i < 16; i++)
            {
                MessageDES[24 + i + 8 + m] = ktData.Cipertext[i];
            }
            MessageDES[40 + 8 + m] = (byte)ktData.MinOptThreshold;
            MessageDES[41 + 8 + m] = (byte)(ktData.MinOptThreshold >> 8);
            MessageDES[42 + 8 + m] = (byte)ktData.MaxOptThreshold;
            MessageDES[43 + 8 + m] = (byte)(ktData.MaxOptThreshold >> 8);
            MessageDES[44 + 8 + m] = (byte)ktData.OptIndex;
            MessageDES[45 + 8 + m] = (byte)ktData.HeatIndex;

            DesEncode(MessageDES, key);
            return MessageDES;
        }

        /// <summary>
        /// des加密
        /// </summary>
        /// <param name="inputByteArray"></param>
        /// <param name="rgbKey"></param>
        /// <returns></returns>
        private byte[] DesEncode(byte[] inputByteArray, byte[] rgbKey)
        {
            //Create DES Crypto Service Provider
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            // TripleDES in ECB mode with the key given. The library's default padding applies, so
            // an 80-byte input produces 88 bytes.
            DES.Key = rgbKey;
            DES.Mode = CipherMode.ECB;
            return DES.CreateEncryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);

        }

        /// <summary>
        /// des解密
        /// </summary>
        /// <param name="inputByteArray"></param>
        /// <param name="rgbKey"></param>
        /// <returns></returns>
        private byte[] DesDecode(byte[] inputByteArray, byte[] rgbKey)
        {
            //Create DES Crypto Service Provider
            TripleDESCryptoServiceProvider DES = new TripleDESCryptoServiceProvider();
            DES.Key = rgbKey;
            DES.Mode = CipherMode.ECB;
            return DES.CreateDecryptor().TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
        }

        /// <summary>
        /// Sends one page on the T5080 path. It works out the page length, draws the page, and then
        /// loops every 50 ms. Each round checks for cancel, a failed status query, device faults
        /// and printing having stopped. Whenever the device buffer has room, one frame is sent. It
        /// returns true once all the page's columns are sent, which can be before the device has
        /// finished printing them.
        /// </summary>
        private bool T5080printImage(Image printImg, float pageTapLength)
        {
            // Auto size scales the tape width by the image's width-to-height ratio. Otherwise the
            // page's own length is used, or the tape length when that is 0.
            if (CurrentSetting.IsAutoSize)
            {
                _currentprintPageLength = (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width);
            }
            else
            {
                _currentprintPageLength = pageTapLength == 0 ? (int)CurrentSetting.PaperModel.TapeLength : (int)pageTapLength;
            }
            InitImageData(printImg);
            while (true)
            {
                Thread.Sleep(50);
                if (_bCancelled)
                    return false;
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    SetMsg("", MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                if (DevCheckErrMsg(true))
                {
                    return false;
                }
                if (_T5080ptFlag.printingStation)
                {
                    SetMsg(MultiLanguage.GetContorlText("打印中..."), "");
                }
                else
                {
                    SetMsg(MultiLanguage.GetContorlText("打印被终止"), "");
                    try
                    {
                        BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                    }
                    catch
                    {

                    }
                    return false;
                }
                // The page is complete when T5080Transfer has moved _nCurrentFrame to the last
                // column.
                if (_nCurrentFrame == _nColumnTotalCnt)
                {
                    return true;
                }
                if (_T5080ptFlag.BufFull == false)
                {
                    int nErrCode = T5080Transfer();
                    if (nErrCode != 1)
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds and sends one frame of the current page, continuing from _nCurrentFrame. It uses
        /// the same layout and checksum as T50PlusGenerateBufferList, but compresses the whole
        /// _bufLength buffer, including the unused zero tail. For example, at 40000 bytes and a
        /// width of 576, each frame holds (40000 - 22) / 72 = 555 columns. A 320-column page is
        /// then sent as one final frame. It returns 1 on success and 2 on a failed step.
        /// </summary>
        private int T5080Transfer()
        {

            lock (this)
            {
                SetMsg(MultiLanguage.GetContorlText("正在传输数据..."), "");
                Application.DoEvents();

                //注意:传输数据是不带报文标志符@结构体的
                int pos = 14;

                int realWidth = (_imgCnvt.ImageSize.Width + 7) / 8;
                int realHeight;

                // The buffer is reused, so it is cleared so that no earlier frame data remains in
                // the new frame.
                Array.Clear(_btBuf, 0, _btBuf.Length);
                PAGE_REG_BITS pgRegBits = new PAGE_REG_BITS();
                if (_nCurrentFrame == 0)
                {
                    pgRegBits.PageSt = 1;
                }
                pgRegBits.Nodu = CurrentSetting.Deepness;
                pgRegBits.Mat = (int)CurrentSetting.PaperModel.PaperType;

                realHeight = (_bufLength - 22) / realWidth;
                // A full frame moves the column counters forward. The last frame of a page sends
                // the remaining columns, sets PageEnd, adds PrtEnd on the job's final page, and
                // counts the page as both transferred and printed.
                if (_nColumnLeft > realHeight)
                {
                    _nColumnLeft -= realHeight;
                    _btBuf[4] = (byte)(realHeight);
                    _btBuf[5] = (byte)(realHeight >> 8);
                    byte[] imgbyte = _imgCnvt.GetBytes(240, _nCurrentFrame, realHeight, null);
                    Array.Copy(imgbyte, 0, _btBuf, pos, imgbyte.Length);
                    pos += imgbyte.Length;
                    _nCurrentFrame += realHeight;
                }
                else
                {
                    pgRegBits.PageEnd = 1;
                    if (_nTransfered == _printPageCnt - 1)
                        pgRegBits.PrtEnd = 1;
                    _btBuf[4] = (byte)(_nColumnLeft);
                    _btBuf[5] = (byte)(_nColumnLeft >> 8);
                    byte[] imgbyte = _imgCnvt.GetBytes(240, _nCurrentFrame, _nColumnLeft, null);
                    Array.Copy(imgbyte, 0, _btBuf, pos, imgbyte.Length);
                    pos += imgbyte.Length;
                    _nCurrentFrame += _nColumnLeft;
                    _nTransfered++;
                    _nPagePrinted++;
                }

                Array.Copy(pgRegBits.ToBtyeArray(0), 0, _btBuf, 2, 2);
                _btBuf[6] = (byte)(realWidth);

                _btBuf[8] = 1;
                _btBuf[9] = 0;
                _btBuf[10] = 1;
                _btBuf[11] = 0;
                _btBuf[12] = 0;
                _btBuf[13] = 0;

                UInt16 len = _btBuf[5];
                len <<= 8;
                len += _btBuf[4];
                len *= _btBuf[6];
                len += 14;
                UInt16 CheckSum = 0;
                // Same checksum as the pre-built frames: header bytes 2 to 13 plus one byte at
                // every 256-byte boundary within the used length.
                for (int j = 2; j < 14; j++)
                {
                    CheckSum += _btBuf[j];
                }
                UInt16 cycNum = (UInt16)(len / 256);
                if (cycNum > 0)
                {
                    for (int j = 0; j < cycNum; j++)
                    {
                        CheckSum += _btBuf[((j + 1) * 256) - 1];
                    }
                }

                _btBuf[0] = (byte)CheckSum;
                _btBuf[1] = (byte)(CheckSum >> 8);

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), "");
                byte[] btRead = new byte[4];
                byte CMD_SET_FIRST_PACKAGE = (byte)0x5C;

                //压缩功能
                byte[] dataSend = LzmaCompress(_btBuf);
                UInt16 dataSize = (UInt16)dataSend.Length;

                if (!SendCmd(CMD_SET_FIRST_PACKAGE, dataSize))
                {
                    return 2;
                }

                if (!BulkWrite(dataSend, dataSize, 500))
                {
                    SetMsg("", MultiLanguage.GetContorlText("批量写错误!"));
                    return 2;
                }

                if (!BulkRead(btRead, 4, 500))
                {
                    SetMsg("", MultiLanguage.GetContorlText("批量读错误!"));
                    return 2;
                }
                Application.DoEvents();
                Thread.Sleep(50);

                // This version sends CMD_BUF_FULL with a value of 0 and no speed, after short
                // pauses around the bulk exchange.
                if (!SendCmd(CMD_BUF_FULL, 0))
                {
                    return 2;
                }
                Thread.Sleep(10);
                return 1;
            }
        }

        /// <summary>
        /// 获取页纸打印
        /// </summary>
        /// <param name="printImg"></param>
        private void InitImageData(Image printImg)
        {
            GC.Collect();
            SetMsg(MultiLanguage.GetContorlText("正在收集图像数据... ..."), "");

            _bmpPrint = new Bitmap(printImg);
            SizeF printimgSize = CurrentSetting.GetValidBounds().Size;
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                if (CurrentSetting.PaperModel.PaperDirection == 0)
                {
                    _nColumnTotalCnt = (int)(CurrentSetting.PaperModel.TapeLength * CurrentSetting.Dpi);
                    CurrentSetting.MaxDotValue = Math.Min(CurrentSetting.MaxDotValue, (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi));
                }
                else
                {
                    _bmpPrint.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    int printheight = (int)printimgSize.Width;
                    printimgSize.Width = printimgSize.Height;
                    printimgSize.Height = printheight;
                    _nColumnTotalCnt = (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi);
                    CurrentSetting.MaxDotValue = Math.Min(CurrentSetting.MaxDotValue, (int)(CurrentSetting.PaperModel.TapeLength * CurrentSetting.Dpi));
                }
            }
            else if (HidUsbCtrlFunc.IsSP(_devtype))
            {
                if (CurrentSetting.PaperModel.PaperDirection == 0)
                {
                    // SP height is rescaled from the template dpi to 11.8.
                    printimgSize.Height = (int)(printimgSize.Height / CurrentSetting.Dpi * 11.8f + 0.5);
                    if (CurrentSetting.PaperModel.PaperType == (PaperType)5)
                    {
                        // Plate paper (type 5) takes its column count from the page length minus
                        // the left and right padding, plus one unit, times dpi. Die-cut vertical
                        // groups get their height from the paper height times the cut count.
                        // Die-cut horizontal groups get their length from the paper width times
                        // the cut count.
                        _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1f) * CurrentSetting.Dpi + 0.5f);
                        printimgSize.Width = _nColumnTotalCnt;
                        if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 1)
                        {
                            printimgSize.Height = (int)(((CurrentSetting.GetPaperSize().Height / CurrentSetting.Dpi) * CurrentSetting.DieCutCount - currentGeneral.Padding.Top - currentGeneral.Padding.Bottom) * CurrentSetting.Dpi + 0.5f);

                            _currentprintPageLength = CurrentSetting.GetPaperSize().Width / CurrentSetting.Dpi;
                            _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1f) * CurrentSetting.Dpi + 0.5f);
                            printimgSize.Width = _nColumnTotalCnt;
                        }
                        else if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 0)
                        {
                            _currentprintPageLength = (int)((CurrentSetting.GetPaperSize().Width / CurrentSetting.Dpi) * CurrentSetting.DieCutCount + 0.5f);

                            _nColumnTotalCnt = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right + 1f) * CurrentSetting.Dpi + 0.5f);
                            printimgSize.Width = _nColumnTotalCnt;
                        }
                    }
                    else
                    {
                        printimgSize.Width = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
                        _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi);
                    }
                }
                else
                {
                    // In the rotated SP case the columns are the printable height plus one unit's
                    // worth of dots.
                    _bmpPrint.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    int printheight = (int)printimgSize.Width;
                    printimgSize.Width = printimgSize.Height + 1f * CurrentSetting.Dpi;
                    printimgSize.Height = printheight;
                    _nColumnTotalCnt = (int)printimgSize.Width;
                }
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype))
            {
                // TP sets the columns to the page length times dpi, rounded. The printable width
                // excludes the left and right padding.
                _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi + 0.5f);
                printimgSize.Width = (int)((_currentprintPageLength - currentGeneral.Padding.Left - currentGeneral.Padding.Right) * CurrentSetting.Dpi + 0.5f);
            }
            // Must run before any T5080Transfer call for this page, because the frame loop reads
            // both counters.
            _nColumnLeft = _nColumnTotalCnt;
            _nCurrentFrame = 0;
            Bitmap newImg = new Bitmap(_nColumnTotalCnt, CurrentSetting.MaxDotValue, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g = Graphics.FromImage(newImg);
            g.Clear(Color.White);
            //计算横轴偏移量(横轴充满2Line)
            //从右至左
            int dx = (int)(((float)newImg.Width - (float)_bmpPrint.Width) / 2f + 0.5f + CurrentSetting.HOffset);
            //纵轴中心位置计算
            int dy = newImg.Height - _bmpPrint.Height;
            // T5080 uses the same placement as T50PlusInitImage: VOffset for the columns, and the
            // fixed 16 rows for suoyin labels or vertical centring otherwise.
            if (HidUsbCtrlFunc.IsT5080(_devtype) == true)
            {
                dx = (int)(((float)newImg.Width - (float)_bmpPrint.Width) / 2f + 0.5f + CurrentSetting.VOffset);
                dy = 0;
                if (!string.IsNullOrEmpty(ShareMemery.PCUserAction.LableSn) && suoyin.Contains(ValidationUtil.IntParse(ShareMemery.PCUserAction.LableSn)))
                {
                    dy = 16 - CurrentSetting.HOffset;
                }
                else
                {
                    dy = (int)((newImg.Height - printimgSize.Height) / 2f + 0.5f - CurrentSetting.HOffset);
                }
            }
            else if (HidUsbCtrlFunc.IsSP(_devtype))
            {
                if (CurrentSetting.PaperModel.PaperDirection == 0)
                {
                    // SP direction 0 centres vertically, then corrects by the difference between
                    // the top and bottom margins. For example, paper 100 high with top 14 and
                    // printable 80 leaves a bottom margin of 6, so the image moves by 8. Die-cut
                    // groups use the group height, or a single paper height, instead.
                    dy = (int)((newImg.Height - printimgSize.Height) / 2f + 0.5f + CurrentSetting.VOffset);
                    PointF point = CurrentSetting.GetValidBounds().Location;
                    dy += (int)(point.Y - (CurrentSetting.GetPaperSize().Height - point.Y - printimgSize.Height));
                    if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 1)
                    {
                        point = CurrentSetting.GetValidBounds().Location;
                        dy = (int)((newImg.Height - (CurrentSetting.GetPaperSize().Height * CurrentSetting.DieCutCount)) / 2f + point.Y + 0.5f + CurrentSetting.VOffset);
                    }
                    else if (CurrentSetting.DieCutCount > 1 && CurrentSetting.DieCutDirect == 0)
                    {
                        point = CurrentSetting.GetValidBounds().Location;
                        dy = (int)((newImg.Height - CurrentSetting.GetPaperSize().Height) / 2f + point.Y + 0.5f + CurrentSetting.VOffset);
                    }
                }
                else
                {
                    dy = (int)((newImg.Height - printimgSize.Height) / 2f + 0.5f + CurrentSetting.VOffset);
                }
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype) == true)
            {
                if (CurrentSetting.PaperModel.PaperType == (PaperType)5 || CurrentSetting.PaperModel.PaperType == (PaperType)8)//thermal transfer
                {
                    // TP with thermal transfer paper and a serial starting with the listed prefix
                    // gets an extra downward shift by tape width. It is 44 for widths up to 4, 16
                    // for widths from 5 to 9, 6 for 10 and 11, and 0 for 12 or more.
                    if (ShareMemery.PCUserAction.DeviceSn.StartsWith("TP0013Z"))
                    {
                        int xiatiao = CurrentSetting.MaxDotValue - (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi + 0.5f);
                        if ((int)CurrentSetting.PaperModel.TapeWidth <= 4)
                        {
                            xiatiao = 44;
                        }
                        else if ((int)CurrentSetting.PaperModel.TapeWidth > 4 && (int)CurrentSetting.PaperModel.TapeWidth <= 9)
                        {
                            xiatiao = 16;
                        }
                        else if ((int)CurrentSetting.PaperModel.TapeWidth > 9 && (int)CurrentSetting.PaperModel.TapeWidth < 12)
                        {
                            xiatiao = 6;
                        }
                        else
                        {
                            xiatiao = 0;
                        }
                        dy = (newImg.Height - _bmpPrint.Height) / 2 + CurrentSetting.VOffset + xiatiao;
                    }
                    else
                    {
                        dy = (newImg.Height - _bmpPrint.Height) / 2 + CurrentSetting.VOffset;
                    }
                }
                else
                {
                    // Other TP paper is centred, and paper type 7 is moved up by 12 rows.
                    dy = (int)((newImg.Height - _bmpPrint.Height) / 2 + (CurrentSetting.PaperModel.PaperType == (PaperType)7 ? -12 : 0) + 0.5f + CurrentSetting.VOffset);
                }
            }
            g.DrawImage(_bmpPrint,
                new RectangleF((float)dx, dy, (float)_bmpPrint.Width, (float)_bmpPrint.Height),
                    new RectangleF(0, 0, _bmpPrint.Width, _bmpPrint.Height), GraphicsUnit.Pixel);
            g.Dispose();
            _bmpPrint.Dispose();
            // Only T5080 types apply the 180 degree print rotation here.
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                if (CurrentSetting.PaperModel.PrintRotate == 3)
                    newImg.RotateFlip(RotateFlipType.RotateNoneFlipXY);//旋转180变更
            }
            _bmpPrint = newImg;
            _imgCnvt.SetImg(_bmpPrint);
            _bmpPrint.Dispose();
            GC.Collect(0);
        }
        #endregion

        #region 压缩
        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="inpbuf"></param>
        /// <returns></returns>
        private byte[] LzmaCompress(byte[] inpbuf)
        {
            //设备支持解压算法
            SevenZip.CoderPropID[] propIDs1 ={
                            SevenZip.CoderPropID.DictionarySize,
                            SevenZip.CoderPropID.PosStateBits,
                            SevenZip.CoderPropID.LitContextBits,
                            SevenZip.CoderPropID.LitPosBits,
                            SevenZip.CoderPropID.Algorithm,
                            SevenZip.CoderPropID.NumFastBytes,
                            SevenZip.CoderPropID.MatchFinder,
                            SevenZip.CoderPropID.EndMarker
                        };
            // Encoder settings the device must be able to decode: an 8192-byte dictionary, pb 2,
            // lc 3, lp 0, and no end marker. The decoder therefore relies on the stored length to
            // know where the data ends.
            object[] properties ={
                                    8192,        //字典尺寸
                                    2,            //PB记忆位
                                    3,            //LC上下文位
                                    0,            //LP文字状态
                                    2,            //算法
                                    128,        //快速bytes
                                    "bt4",        //匹配程序
                                    false        //设置结束
            };

            //创建压缩对象
            SevenZip.Compression.LZMA.Encoder compress = new SevenZip.Compression.LZMA.Encoder();
            //Sets LZMA compression properties  
            compress.SetCoderProperties(propIDs1, properties);
            MemoryStream inputStream = new MemoryStream(inpbuf);
            MemoryStream outputStream = new MemoryStream();
            // Output is the 5-byte properties header, then the uncompressed length as eight
            // little-endian bytes, then the stream. For example, a 4096-byte frame writes the
            // length as 00 10 00 00 00 00 00 00.
            compress.WriteCoderProperties(outputStream);
            Int64 fileSize = inputStream.Length;
            for (int i = 0; i < 8; i++)
            {
                outputStream.WriteByte((Byte)(fileSize >> (8 * i)));
            }

            compress.Code(inputStream, outputStream, -1, -1, null);
            return outputStream.ToArray();
        }

        /// <summary>
        /// 解压算法
        /// </summary>
        /// <param name="inpbuf"></param>
        /// <returns></returns>
        private byte[] LzmaDecompress(byte[] inpbuf)
        {
            SevenZip.CoderPropID[] propIDs2 ={
                            SevenZip.CoderPropID.Algorithm,         //详细见压缩
                            SevenZip.CoderPropID.DictionarySize,    //详细见压缩
                            SevenZip.CoderPropID.EndMarker,			//设置结束
                            SevenZip.CoderPropID.LitContextBits,    //详细见压缩
                            SevenZip.CoderPropID.LitPosBits,        //详细见压缩
                            SevenZip.CoderPropID.MatchFinder,       //详细见压缩
                            SevenZip.CoderPropID.NumFastBytes,      //详细见压缩
                            SevenZip.CoderPropID.PosStateBits       //详细见压缩
                        
            };
            object[] prop ={
                            2,
                            8192,
                            0,
                            3,
                            0,
                            1,
                            128,
                            2
            };

            SevenZip.Compression.LZMA.Decoder decompress = new SevenZip.Compression.LZMA.Decoder();

            byte[] properties = new byte[5];
            Array.Copy(inpbuf, properties, 5);
            decompress.SetDecoderProperties(properties);
            MemoryStream inputStream = new MemoryStream(inpbuf);
            inputStream.Seek(5, System.IO.SeekOrigin.Current);
            MemoryStream outputStream = new MemoryStream();
            decompress.Code(inputStream, outputStream, -1, -1, null);
            return outputStream.ToArray();
        }

        /// <summary>
        /// 压缩算法
        /// </summary>
        /// <param name="inpbuf"></param>
        /// <returns></returns>
        private byte[] LzmaCompress1(byte[] inpbuf)
        {
            SevenZip.CoderPropID[] propIDs1 ={
                            SevenZip.CoderPropID.DictionarySize,
                            SevenZip.CoderPropID.PosStateBits,
                            SevenZip.CoderPropID.LitContextBits,
                            SevenZip.CoderPropID.LitPosBits,
                            SevenZip.CoderPropID.Algorithm,
                            SevenZip.CoderPropID.NumFastBytes,
                            SevenZip.CoderPropID.MatchFinder,
                            SevenZip.CoderPropID.EndMarker
                        };
            object[] properties ={
                                    23,            //字典尺寸
                                    2,            //PB记忆位
                                    3,            //LC上下文位
                                    2,            //LP文字状态
                                    1,            //算法
                                    128,        //快速bytes
                                    "bt4",        //匹配程序
                                    true        //设置结束
            };

            //创建压缩对象
            SevenZip.Compression.LZMA.Encoder compress = new SevenZip.Compression.LZMA.Encoder();
            //Sets LZMA compression properties  
            compress.SetCoderProperties(propIDs1, properties);
            MemoryStream inputStream = new MemoryStream(inpbuf);
            MemoryStream outputStream = new MemoryStream();
            compress.WriteCoderProperties(outputStream);
            compress.Code(inputStream, outputStream, -1, -1, null);
            return outputStream.ToArray();
        }

        /// <summary>
        /// 相当于解压函数
        /// </summary>
        /// <param name="inpbuf"></param>
        /// <returns></returns>
        private byte[] LzmaDecompress1(byte[] inpbuf)
        {
            SevenZip.CoderPropID[] propIDs =
                     {
              SevenZip.CoderPropID.DictionarySize,
              SevenZip.CoderPropID.PosStateBits,
              SevenZip.CoderPropID.LitContextBits,
              SevenZip.CoderPropID.LitPosBits,
              SevenZip.CoderPropID.Algorithm,
              SevenZip.CoderPropID.NumFastBytes,
              SevenZip.CoderPropID.MatchFinder,
              SevenZip.CoderPropID.EndMarker
              };

            object[] properties =
                     {
              23,                  //字典尺寸
              2,					 //PB记忆位
              3,					 //LC上下文位
              2,					 //LP文字状态
              1,					 //算法
              128,                 //快速bytes
              "bt4",			     //匹配程序
              0,            //设置结束
              };

            //创建压缩对象
            SevenZip.Compression.LZMA.Decoder decompress = new SevenZip.Compression.LZMA.Decoder();

            byte[] properties2 = new byte[5];
            Array.Copy(inpbuf, properties2, 5);
            decompress.SetDecoderProperties(properties2);

            MemoryStream inputStream = new MemoryStream(inpbuf);
            inputStream.Seek(5, System.IO.SeekOrigin.Current);
            MemoryStream outputStream = new MemoryStream();
            decompress.Code(inputStream, outputStream, -1, -1, null);
            return outputStream.ToArray();
        }
        #endregion

        #region 定义方法和变量
        public delegate void UpdateTxt(string state, string error);
        public delegate void UpdateBtn(string msg);

        public delegate void UpdatePrtCnt(string msg);

        public delegate void UpdatePrtContIn(string msg);
        public delegate void NeedClr();
        /// <summary>
        /// Keeps each non-empty value in the state and error properties for StopPrint to show again
        /// later. Both values are then posted to the UI, where an empty one clears its label.
        /// BeginInvoke throws when the window handle does not exist, for example after the form is
        /// disposed, and that exception is ignored here.
        /// </summary>
        private void SetMsg(string state, string error)
        {
            try
            {
                if (!string.IsNullOrEmpty(state))
                    this.state = state;
                if (!string.IsNullOrEmpty(error))
                    this.error = error;
                BeginInvoke(updateTxt, new object[] { state, error });
            }
            catch
            {

            }
        }

        /// <summary>
        /// 检查打印机状态
        /// </summary>
        /// <param name="blnRuning"></param>
        /// <returns></returns>
        private bool DevCheckErrMsg(bool blnRuning)
        {
            if (HidUsbCtrlFunc.IsT5080(_devtype) == true)
            {
                if (_T5080ptFlag.headTempHigh)
                {
                    SetMsg("", MultiLanguage.GetContorlText("打印头温度过高"));
                    return true;
                }
                if (_T5080ptFlag.loamCakeOpen)
                {
                    SetMsg("", MultiLanguage.GetContorlText("请关闭耗材仓盖"));
                    return true;
                }
                if (_T5080ptFlag.labelTECOError)
                {
                    SetMsg("", MultiLanguage.GetContorlText("耗材未装好"));
                    return true;
                }
                if (_T5080ptFlag.ChkMatflg)
                {
                    SetMsg("", MultiLanguage.GetContorlText("请检查耗材余量"));
                    return true;
                }
                if (_T5080ptFlag.labelReadWriteError)
                {
                    SetMsg("", MultiLanguage.GetContorlText("未检测到耗材"));
                    return true;
                }
                if (_T5080ptFlag.labelModeError)
                {
                    SetMsg("", MultiLanguage.GetContorlText("未识别到耗材"));
                    return true;
                }
                if (_T5080ptFlag.labelNoMore)
                {
                    SetMsg("", MultiLanguage.GetContorlText("耗材已用完"));
                    return true;
                }
                if (_T5080ptFlag.lowBattery)
                {
                    SetMsg("", MultiLanguage.GetContorlText("电量低,请充电"));
                }
            }

            return false;
        }

        /// <summary>
        /// 等待命令执行完毕
        /// </summary>
        /// <returns></returns>
        private bool WaitComOk()
        {
            int i = 20;
            while (i > 0)
            {
                Thread.Sleep(500);
                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
                if (HidUsbCtrlFunc.IsT5080(_devtype) == true)
                {
                    if (!_T5080ptFlag.deviceBusy) return true;
                }
                if (_bCancelled)
                {
                    return false;
                }
                Application.DoEvents();
                i--;
            }
            return false;
        }

        /// <summary>
        /// 停止打印,保存标志位数据
        /// </summary>
        /// <returns></returns>
        private bool StopPrint()
        {
            if (!SendCmd(CMD_INQUIRY_STA, 0))
            {
                return false;
            }
            if (HidUsbCtrlFunc.IsT5080(_devtype) == true)
            {
                if (_T5080ptFlag.printingStation)
                {
                    if (!SendCmd(CMD_STOP_PRINT, 0))
                    {
                        return false;
                    }
                    int i = 0;
                    while (i < 50)
                    {
                        Application.DoEvents();
                        Thread.Sleep(120);
                        if (!SendCmd(CMD_INQUIRY_STA, 0))
                        {
                            return false;
                        }
                        if (DevCheckErrMsg(true))
                        {
                            SetMsg(state, error);
                            return true;
                        }

                        if (!_T5080ptFlag.printingStation)
                        {
                            SetMsg(MultiLanguage.GetContorlText("打印被终止") + "！", "");
                            return true;
                        }
                        i++;
                    }
                    return false;
                }
                else
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 计算打印图片列表
        /// </summary>
        private void InitPrintImages()
        {
            _allPageTapLengths.Clear();
            _allImages.Clear();

            if (_currentsetting.OneByOne)
            {
                for (int c = 0; c < _currentsetting.Copy; c++)
                {
                    for (int i = 0; i < Images.Count; i++)
                    {
                        _allImages.Add(Images[i]);
                        if (PageTapLengths.Count > i)
                        {
                            _allPageTapLengths.Add(PageTapLengths[i]);
                        }
                        else
                        {
                            _allPageTapLengths.Add(PageTapLengths.LastOrDefault());
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < Images.Count; i++)
                {
                    for (int c = 0; c < _currentsetting.Copy; c++)
                    {
                        _allImages.Add(Images[i]);
                        if (PageTapLengths.Count > i)
                        {
                            _allPageTapLengths.Add(PageTapLengths[i]);
                        }
                        else
                        {
                            _allPageTapLengths.Add(PageTapLengths.LastOrDefault());
                        }
                    }
                }
            }
            if (_currentsetting.DieCutCount > 1)
            {
                List<Image> allLeft = new List<Image>();
                List<float> allNewPageTapLengths = new List<float>();
                // Direction 1 stacks images vertically on a canvas of height × n plus (gap + top
                // and bottom padding) × (n - 1) × dpi. For example, height 100, two cuts, gap 2,
                // padding 1 and 1, and dpi 8 give 200 + 4 × 8 = 232. The second image then starts
                // at 100 + 32 = 132.
                if (_currentsetting.DieCutDirect == 1)
                {
                    for (int i = 0; i < _allImages.Count; i++)
                    {
                        // The size of the first image is used for every canvas, so all pages are
                        // assumed to be the same size.
                        int width = _allImages[0].Width;
                        int height = _allImages[0].Height;
                        Bitmap newImg = new Bitmap(width, (int)((height) * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi));
                        Graphics g = Graphics.FromImage(newImg);
                        g.Clear(Color.White);
                        // DieCutSame repeats one page across all cuts. Otherwise each canvas takes
                        // the next n pages, and i jumps past them. A final group with fewer pages
                        // leaves the remaining cuts blank.
                        if (_currentsetting.DieCutSame)
                        {
                            for (int j = 0; j < _currentsetting.DieCutCount; j++)
                            {
                                int dy = j == 0 ? 0 : (int)((height) * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * j * _currentsetting.Dpi);
                                g.DrawImage(_allImages[i], 0, dy);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < _currentsetting.DieCutCount; j++)
                            {
                                if (_allImages.Count > (i + j))
                                {
                                    int dy = j == 0 ? 0 : (int)((height) * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Top + _currentsetting.PaperModel.Padding.Bottom) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i + j], 0, dy);
                                }
                            }
                            i = i + _currentsetting.DieCutCount - 1;
                        }
                        g.Dispose();
                        allLeft.Add(newImg);
                        // The vertical layout keeps the tap length of the last page used. The
                        // horizontal layout below multiplies it by the cut count.
                        if (_allPageTapLengths.Count > i)
                        {
                            allNewPageTapLengths.Add(_allPageTapLengths[i]);
                        }
                        else
                        {
                            allNewPageTapLengths.Add(_allPageTapLengths.LastOrDefault());
                        }
                    }
                }
                else
                {
                    // Direction 0 places images side by side, with the same spacing rule using
                    // left and right padding.
                    for (int i = 0; i < _allImages.Count; i++)
                    {
                        int width = _allImages[0].Width;
                        int height = _allImages[0].Height;
                        Bitmap newImg = new Bitmap((int)((width) * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi), height);
                        Graphics g = Graphics.FromImage(newImg);
                        g.Clear(Color.White);
                        if (_currentsetting.DieCutSame)
                        {
                            for (int j = 0; j < _currentsetting.DieCutCount; j++)
                            {
                                int dx = j == 0 ? 0 : (int)((width) * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                g.DrawImage(_allImages[i], dx, 0);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < _currentsetting.DieCutCount; j++)
                            {
                                if (_allImages.Count > (i + j))
                                {
                                    int dx = j == 0 ? 0 : (int)((width) * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i + j], dx, 0);
                                }
                            }
                            i = i + _currentsetting.DieCutCount - 1;
                        }
                        g.Dispose();
                        allLeft.Add(newImg);
                        if (_allPageTapLengths.Count > i)
                        {
                            allNewPageTapLengths.Add(_allPageTapLengths[i] * _currentsetting.DieCutCount);
                        }
                        else
                        {
                            allNewPageTapLengths.Add(_allPageTapLengths.LastOrDefault() * _currentsetting.DieCutCount);
                        }
                    }
                }
                // Replaces both lists with the merged canvases, so the print loops see one entry
                // per merged canvas.
                this._allImages = allLeft;
                this._allPageTapLengths = allNewPageTapLengths;
            }
        }

        /// <summary>
        /// 提取材料序列号
        /// </summary>
        private void GetMatSn()
        {
            try
            {
                int idCurrent = CommonUtil.GetCurrentProcessId();
                int idActive = CommonUtil.GetActiveProcessId();
                if (idCurrent != idActive)
                {
                    return;
                }
            }
            catch
            {
            }
            if (hdev == (IntPtr)INVALID_HANDLE_VALUE) return;
            _devtype = HidUsbCtrlFunc.GetDevType(_strDevPath);
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                ShareMemery.PCUserAction.UUID = "";
                ShareMemery.PCUserAction.Gap = 3;
                CMD_INQUIRY_STA = 0x11;
                CMD_STRD_MAT = 0x18;
                CMD_RETURN_MAT = 0x30;
                byte[] data = new byte[57];
                if (SendCmd(CMD_RETURN_MAT, 0, data))
                {
                    // Reply layout: the label serial in bytes 15 and 16 little-endian, paper type
                    // in byte 17, and gap in byte 20. The device serial is ASCII from byte 39 for
                    // up to 16 characters. The UUID is hex from the first seven bytes, stopping at
                    // a zero byte and padded to 14 with '0'. For example, bytes 12 34 00 give
                    // 12340000000000.
                    int sn = data[15] + ((data[16] & 0xff) << 8);
                    ShareMemery.PCUserAction.DeviceSn = ByteToString(data, 39, 16);
                    ShareMemery.PCUserAction.DeviceType = _devtype;
                    ShareMemery.PCUserAction.UUID = BytesToString(data, 0, 7).PadRight(14, '0');
                    ShareMemery.PCUserAction.Gap = data[20];
                    ShareMemery.PCUserAction.PaperType = data[17];
                    ShareMemery.PCUserAction.LableSn = sn.ToString();
                    if (_devtype == 5003 || _devtype == 5001 || _devtype == 5002
                        || _devtype == 8001 || _devtype == 8002 || _devtype == 8003
                        || UsbCtrlFunc.IsMP5056(_devtype)
                        )
                    {
                        return;
                    }
                    if (suoyin.Contains(sn) || heibiaotouming.Contains(sn))
                    {
                        // A version reply whose first byte is not 0x32 skips the adjustment. If
                        // the version request itself fails, the code goes on anyway.
                        if (SendCmd(0x17, 0, data))
                        {
                            if (data[0] != 0x32)
                            {
                                return;
                            }
                        }
                        if (SendCmd(0xBD, 0x02, data))
                        {
                            byte[] btinfo = new byte[12];          //12个字节空间
                            Array.Copy(data, 0, btinfo, 0, 12);
                            // The x value is read little-endian from bytes 8 and 9. suoyin labels
                            // above 700 are lowered by 500, so 900 becomes 400. heibiaotouming
                            // labels below 700 are raised by 500, so 300 becomes 800. The changed
                            // setting is written back with 0xBE and a 12-byte bulk write.
                            int x = btinfo[8] + (btinfo[9] << 8);        //x轴
                            int y = btinfo[10] + (btinfo[11] << 8);      //y轴
                            if (suoyin.Contains(sn))
                            {
                                if (x > 700)
                                {
                                    x -= 500;
                                    btinfo[8] = (byte)x;
                                    btinfo[9] = (byte)(x >> 8);
                                    if (SendCmd(0xBE, 0x02, data))
                                    {
                                        if (!BulkWrite(btinfo, 12, 500))
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                            else if (heibiaotouming.Contains(sn))
                            {
                                if (x < 700)
                                {
                                    x += 500;
                                    btinfo[8] = (byte)x;
                                    btinfo[9] = (byte)(x >> 8);
                                    if (SendCmd(0xBE, 0x02, data))
                                    {
                                        if (!BulkWrite(btinfo, 12, 500))
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads characters up to the first zero byte or up to the given length, whichever comes
        /// first.
        /// </summary>
        private string ByteToString(byte[] bytes, int start, int length)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = start; i < start + length; i++)
                if (bytes[i] != 0)
                    builder.Append((char)bytes[i]);
                else
                    break;
            return builder.ToString();
        }

        /// <summary>
        /// Returns lowercase hex pairs, stopping at the first zero byte.
        /// </summary>
        private string BytesToString(byte[] bytes, int start, int length)
        {
            string result = "";
            for (int i = start; i < start + length; ++i)
            {
                if (bytes[i] != 0)
                    result += bytes[i].ToString("x2");
                else
                    break;
            }
            return result;
        }

        private string BytesToHex(byte[] bytes, int start, int length)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = start; i < start + length; ++i)
            {
                string sValue = (bytes[i] & 0xff).ToString();
                if (sValue.Length < 2)
                    builder.Append(0);
                builder.Append(sValue);
            }
            return builder.ToString();
        }

        /// <summary>
        /// 检查网络连接
        /// </summary>
        /// <returns></returns>
        private bool CheckNet()
        {
            try
            {
                Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
