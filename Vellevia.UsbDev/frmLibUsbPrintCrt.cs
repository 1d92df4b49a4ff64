/*
 * A Windows Forms dialog that runs one USB label print job and shows its progress, and that can
 * also query a printer for its status and loaded material. On load it binds the UI delegates,
 * prepares the page images and enables a one-shot timer. The timer's tick runs DoPrint on a worker
 * thread, which reports back through the delegate fields. Device access goes through OpenPrinter
 * and ClosePrinter, which record the handle and the owning form's GUID per device path in shared
 * dictionaries, so a second form is refused a device this form holds. On closing, the form cancels
 * the job, stops printing, saves the print record on a background thread and disposes the images
 * it holds.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
namespace Vellevia.UsbDev
{
    public partial class frmLibUsbPrintCrt : Form
    {
        /// <summary>
        /// Delegate fields that Form1_Load binds to the matching *Method handlers. Worker-thread
        /// code can marshal UI updates through them, as the timer tick does with closefrmLibUsbPrt.
        /// They stay null until the form has loaded.
        /// </summary>
        public UpdateTxt updateTxt;

        public UpdateBtn updateBtn;

        public UpdatePrtCnt updatePrtCnt;

        public UpdatePrtContIn updatePrtContIn;

        public NeedClr needClr;

        public ClosefrmLibUsbPrt closefrmLibUsbPrt;

        /// <summary>
        /// When true, the timer's worker thread waits two seconds after DoPrint returns and then
        /// closes the form, whether or not anything printed.
        /// </summary>
        public bool AutoClose
        {
            get;
            set;
        }

        = false;

        /// <summary>
        /// Cleared in NeedClrMethod's finally block, so it is reset even when the cleaning dialog
        /// fails or throws.
        /// </summary>
        bool needClrFlag = false;

        /// <summary>
        /// Command codes passed as the first argument of SendCmd. Only CMD_ONE_KEY_HIGH_SPEED is a
        /// constant; the others are ordinary instance fields that can be reassigned.
        /// </summary>
        public const byte CMD_ONE_KEY_HIGH_SPEED = 112;

        public byte CMD_BUF_FULL = 16;

        public byte CMD_INQUIRY_STA = 17;

        public byte CMD_CHECK_DEVICE = 18;

        public byte CMD_STATR_PRINT = 19;

        public byte CMD_STOP_PRINT = 20;

        public byte CMD_RD_DEV_NAME = 22;

        public byte CMD_STRD_MAT = 24;

        public byte CMD_RETURN_MAT = 25;

        public byte CMD_RD_LAB_DPI = 34;

        public byte CMD_RD_TIMESTAMP = 177;

        public byte CMD_SET_TIMESTAMP = 176;

        public byte CMD_MAT_AUTHEN_RESULT = 182;

        public byte CMD_READ_REV = 23;

        public byte CMD_RETURN_UUID = 215;

        public byte CMDUSB_SET_MAT = 26;

        public byte CMD_RD_USER_INF = 88;

        public byte CMD_CLR_USER_INF = 89;

        public byte CMD_SET_RFID_DATA = 93;

        public byte CMD_SET_EXEMPTION_MAT = 95;

        /// <summary>
        /// Sentinel for "no device open". hdev starts with it, OpenPrinter compares the result of
        /// OpenByPath against it, and ClosePrinter writes it back.
        /// </summary>
        public const int INVALID_HANDLE_VALUE = -1;

        String _strDevPath = "";

        private Bitmap _bmpPrint;

        /// <summary>
        /// Identifies this form instance as the owner of a device path in formHandleDic. The path
        /// constructor replaces the initial GUID with a fresh one.
        /// </summary>
        private String formHandle = Guid.NewGuid().ToString();

        IntPtr hdev = (IntPtr)INVALID_HANDLE_VALUE;

        /// <summary>
        /// Per-printer-family status structures read after SendCmd status queries. NeedClrMethod
        /// checks _SPptFlag, GetPrintState reads _T5080ptFlag.printingStation, and GetPrintState
        /// also reads _MP50ptFlag.SendData.
        /// </summary>
        private T5080_PRINTER_FLAG _T5080ptFlag = new T5080_PRINTER_FLAG();

        private SP_PRINTER_FLAG _SPptFlag = new SP_PRINTER_FLAG();

        private P76_PRINTER_FLAG _P76ptFlag = new P76_PRINTER_FLAG();

        private MP50_PRINTER_REG _MP50ptFlag = new MP50_PRINTER_REG();

        private G_PRINTER_REG _GptFlag = new G_PRINTER_REG();

        /// <summary>
        /// Reply buffer whose bytes GetMatSpecail decodes. The G-printer branch there swaps in a
        /// 20-byte array so it can read bytes 12 and 13, and the larger array stays in place
        /// afterwards.
        /// </summary>
        byte[] _btAnswer = new byte[8];

        int _nCurrentFrame = 0;

        int _nColumnLeft = 0;

        int _nColumnTotalCnt = 0;

        int _nPagePrinted = 0;

        int _nTransfered = 0;

        public int PrintCount
        {
            get;
            set;
        }

        = 0;

        byte[] _btBuf = null;

        ImgConverter _imgCnvt = new ImgConverter();

        int _bufLength = 40000;

        int _printPageCnt = 0;

        int _printPageIndex = 0;

        int _transferPageCnt = 0;

        float _currentprintPageLength = 0;

        int _devtype = 50;

        /// <summary>
        /// Language keys, not displayed text. btnAssStop's translated caption is compared with
        /// their translations to decide whether a click stops the job or closes the form.
        /// </summary>
        const string PAUSE = "终止打印";

        const string CLOSE = "关闭";

        bool HasBarCode = false;

        /// <summary>
        /// Cancel flag for the print job. The stop button and form closing set it, timerStart_Tick
        /// clears it before each run, and UpdateTxtMethod sets it when an error arrives for some
        /// device types.
        /// </summary>
        private bool _bCancelled = false;

        private PrintDriver_Device _printDriverDevice;

        /// <summary>
        /// Always used through ?. calls, so a null source is tolerated on close and on redo.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        public HCreatePrintHelper.ProgrammingLanguage ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.NONE;

        /// <summary>
        /// The page list that timerStart_Tick hands to DoPrint. It is disposed and cleared when the
        /// form closes.
        /// </summary>
        public List<Image> Images { get; set; }

        public List<float> PageTapLengths { get; set; }

        public List<int> PageColors { get; set; }

        public static bool IsFirmwareUpdate { get; set; }//是打印机固件升级

        public string PrtCntEditText { get; set; }

        int[] suoyin = new int[]{5156, 5157, 5158, 5159, 5181, 5160, 5161, 5162, 5163, 5164, 5165, 5182, 5349, 5350, 5351, 5352, 5353, 5354, 5355, 5356, 5357, 5358, 5359, 5360, 5476, 5477, 5478, 5479, 5480, 5481, 5482, 5483, 5484, 5485, 5486, 5487};

        int[] heibiaotouming = new int[]{5203, 5204, 5205, 5206, 5207, 5208, 5343, 5344, 5345, 5346, 5347, 5348, 5468, 5469, 5470, 5436, 5437, 5475};

        int[] heibiaocard = new int[]{5371, 5373, 5421, 5398, 5401, 5402, 5403, 5404, 5405, 5406, 5407, 5410, 5427, 5525, 5526, 5530, 5540, 5541, 5542, 5543, 5544, 5545, 5546, 5551, 5552, 5557, 5558, 5586, 5585, 5618, 5619, 5620, 5621, 5622, 5623, 5624, 5625, 5626, 5671, 5672, 5680, 5681, 5683, 5685, 5690, 5697, 5698, 5699, 5666, 5667, 5668, 5669, 5678, 5675, 5676, 5692, 5670, 5684, 5677, 5682, 5674, 5679, 5673, 5717, 5714, 5715, 5716, 5731, 5732, 5733, 5738, 5739, 5719, 5720, 5724, 5725, 5726, 5727};

        int[] heibiaohole = new int[]{5217, 5221};

        int[] lianxu = new int[]{5999, 5560, 5561, 5562, 5563, 5564};

        int[] Gchanrao = new int[]{118030, 118031, 118074, 118075, 118076, 118284, 118285, 118286, 118312, 118313};

        int[] GCable = new int[]{118116};

        int[] Gbiaoshipai = new int[]{118063, 118064, 118086, 118087, 118088, 118089, 118090, 118091, 118092, 118093, 118163, 118164, 118165, 118084, 118085, 11832769, 11832770, 11832771, 11832772, 11832773, 11832774, 118264, 118281, 118290, 118291, 118292, 118293, 118306};

        PrintSettingsVO _currentsetting = new PrintSettingsVO();

        GeneralModel currentGeneral = new GeneralModel();

        float DPI_Y = 0;

        float DPI_X = 0;

        /// <summary>
        /// Working page lists. picReDo_Click trims already-printed pages from the front of
        /// _allImages and _allPageTapLengths, and the images are disposed on close.
        /// </summary>
        public List<Image> _allImages
        {
            get;
            set;
        }

        = new List<Image>();

        public List<float> _allPageTapLengths
        {
            get;
            set;
        }

        = new List<float>();

        private List<float> ConstAllPageTapLengths
        {
            get;
            set;
        }

        = new List<float>();

        public List<int> _allPageColors
        {
            get;
            set;
        }

        = new List<int>();

        public PrintSetting PrintSetting = null;

        System.Collections.Generic.IEnumerator<PrintDriver_Device.PrintLengthBitmap> bitmapEnumerator = null;

        private List<PrintDriver_Device.PrintLengthBitmap> cachedBitmaps = new List<PrintDriver_Device.PrintLengthBitmap>();

        List<int> PrintBitmapOrders = new List<int>();

        bool GenerateBufferFinished = false;

        PrintRecord PrintRecord = null;

        /// <summary>
        /// Built with a capacity of 1000 and attached to PrintRecord.PrintCmd when the form closes,
        /// so the saved record carries the logged commands.
        /// </summary>
        FixedSizeQueue<string> cmdQueue = new FixedSizeQueue<string>(1000);

        string firmwareVersion = "1";

        private List<byte[]> bufferList = new List<byte[]>();

        int bufferMAXCount = 8;

        int bufferCountImage = 0;

        int bufferTotalCount = 0;

        int bufferTransferCount = 0;

        private int P50L_PowerType = -1;

        float validPageLength = 0;

        float validPageLeft = 0;

        float validPageRight = 0;

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblmsg;

        private System.Windows.Forms.Label label2;

        private TextBox PrtCntEdit;

        private System.Windows.Forms.Label label11;

        private TextBox PrtContIn;

        private Button btnAssStop;

        private System.Windows.Forms.Timer timerStart;

        private System.Windows.Forms.Label lblerror;

        private Button picReDo;

        #region 公共方法
        /// <summary>
        /// Null or empty text clears the matching label; otherwise the label shows a translated
        /// prefix and a full-width colon. Devices 8236, 8235, 12545 and 12546 only toggle the redo
        /// button. The second group of types also sets _bCancelled on error and unlocks PrtCntEdit
        /// so the user can choose the resume page. Clearing the error makes the box read-only
        /// again. Any other device type changes only the labels.
        /// </summary>
        public void UpdateTxtMethod(string state, string error)
        {
            lblmsg.Text = string.IsNullOrEmpty(state) ? "" : MultiLanguage.GetContorlText("状态") + "：" + state;
            lblerror.Text = string.IsNullOrEmpty(error) ? "" : MultiLanguage.GetContorlText("错误") + "：" + error;
            if (_currentsetting.DevType == 8236 || _currentsetting.DevType == 8235 || _currentsetting.DevType == 12545 || _currentsetting.DevType == 12546)
            {
                picReDo.Visible = !string.IsNullOrEmpty(error);
            }
            else if (_currentsetting.DevType == 8239 || _currentsetting.DevType == 8238 || _currentsetting.DevType == 8325 ||
                _currentsetting.DevType == 8326 || _currentsetting.DevType == 8291 || _currentsetting.DevType == 8290 ||
                _currentsetting.DevType == 12548 || _currentsetting.DevType == 8327 || _currentsetting.DevType == 8329)
            {
                if (!string.IsNullOrEmpty(error))
                {
                    _bCancelled = true;
                }
                picReDo.Visible = !string.IsNullOrEmpty(error);
                PrtCntEdit.ReadOnly = string.IsNullOrEmpty(error);
            }
            // Pumps pending messages so the labels repaint at once, even when the caller keeps the
            // UI thread busy.
            Application.DoEvents();
        }

        string state { get; set; }

        string error { get; set; }

        public void UpdateBtnMethod(string msg)
        {
            btnAssStop.Text = msg;
        }

        public void UpdatePrtCntMethod(string msg)
        {
            // Shows the job-relative count plus _printPageIndex, the pages skipped by a redo, and
            // ignores values past the total in PrtContIn. Example: msg "3", index 5, total 10
            // shows 8; msg "6" would give 11 and is dropped.
            if (((ValidationUtil.IntParse(msg) + _printPageIndex) > ValidationUtil.IntParse(PrtContIn.Text)))
            {
                return;
            }
            PrtCntEdit.Text = (ValidationUtil.IntParse(msg) + _printPageIndex).ToString();
            Application.DoEvents();
        }

        public void UpdatePrtContInMethod(string msg)
        {
            // The text is passed through ValidationUtil.IntParse, so the box always holds that
            // integer's string form.
            PrtContIn.Text = ValidationUtil.IntParse(msg).ToString();
            Application.DoEvents();
        }

        /// <summary>
        /// Asks whether to clean the roller. Yes sends 0x30 and polls the status every 100 ms, up
        /// to 200 times (about 20 s), until both ComExeSta and QjSta are false. No sends 0x35 and
        /// waits through WaitComOk. Exceptions are swallowed, and needClrFlag is always reset.
        /// </summary>
        public void NeedClrMethod()
        {
            try
            {
                DialogResult dialogRetult = MessageBox.Show(this, MultiLanguage.GetContorlText("清洁辊需要清洁,是否立即清洁？"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dialogRetult == DialogResult.Yes)
                {
                    if (!SendCmd(0x30, 0))
                    {
                        SetMsg("", MultiLanguage.GetContorlText("发送清洁命令失败!"));
                        return;
                    }
                    SetMsg(MultiLanguage.GetContorlText("清洁中... ..."), "");
                    int i = 0;
                    for (; i < 200; i++)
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
                            return;
                        }
                    }
                    // Reached only when all 200 polls ran out, because a finished clean returns
                    // from inside the loop.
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
                    if (!WaitComOk())
                    {
                        SetMsg("", MultiLanguage.GetContorlText("设备执行命令超时"));
                        return;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                needClrFlag = false;
            }
        }

        public void ClosefrmLibUsbPrtMethod()
        {
            Close();
        }
        #endregion

        public String GetErrorMsg
        {
            get { return error; }
        }

        public PrintSettingsVO CurrentSetting
        {
            get { return _currentsetting; }
            set
            {
                // The page model's class is resolved by name, and its JSON is deserialized into
                // that type.
                _currentsetting = value.Clone();
                // The page model type is resolved by name inside Vellevia.LibCore, and its JSON is
                // deserialized as that type.
                Type objtype = Type.GetType(_currentsetting.PageModel.ModelClass + ",Vellevia.LibCore");

                // Paper type C on an SP-class device deserializes as a PlateModel. It is still
                // stored in currentGeneral, which is typed as GeneralModel.
                if (CurrentSetting.PaperModel.PaperType == PaperType.C && HidUsbCtrlFunc.IsSP(_currentsetting.DevType))
                {
                    //需要执行自定义页面排版操作
                    currentGeneral = (PlateModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, objtype);
                }
                else
                {
                    currentGeneral = (GeneralModel)JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, objtype);
                }
            }
        }

        /// <summary>
        /// This constructor leaves _strDevPath empty and _devtype at 50, its field default.
        /// </summary>
        public frmLibUsbPrintCrt()
        {
            InitializeComponent();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Reads the device type from the path immediately. GetPrintState reads it again when it
        /// queries the device.
        /// </summary>
        public frmLibUsbPrintCrt(string devicePath)
        {
            InitializeComponent();
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            _strDevPath = devicePath;
            _devtype = HidUsbCtrlFunc.GetDevType(_strDevPath);
            formHandle = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Order matters here. The delegates must exist before the timer is enabled, because the
        /// print thread started by the timer reports through them. PreventSleep pairs with the
        /// RestoreDefault call made while closing.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            String error;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out error);
            updateTxt = new UpdateTxt(UpdateTxtMethod);
            updateBtn = new UpdateBtn(UpdateBtnMethod);
            updatePrtCnt = new UpdatePrtCnt(UpdatePrtCntMethod);
            updatePrtContIn = new UpdatePrtContIn(UpdatePrtContInMethod);
            needClr = new NeedClr(NeedClrMethod);
            closefrmLibUsbPrt = new ClosefrmLibUsbPrt(ClosefrmLibUsbPrtMethod);
            InitPrintImages();
            timerStart.Enabled = true;
            UICommonUtil.PreventSleep();
        }

        /// <summary>
        /// Cancels the token, copies PrtCntEdit's text to PrtCntEditText for the caller, then waits
        /// 500 ms before setting _bCancelled and stopping the printer. The record upload runs on
        /// its own thread so closing does not wait for it. Images are gathered into a HashSet so a
        /// bitmap referenced by several lists is disposed only once. Exceptions are swallowed so
        /// the form still closes.
        /// </summary>
        private void frmPrintCrt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                cancellationTokenSource?.Cancel();
                PrtCntEditText = PrtCntEdit.Text;
                Thread.Sleep(500);
                _bCancelled = true;
                StopPrint();
                PrintRecord.PrintCmd = cmdQueue;
                new Thread(() =>
                {
                    LocalDataUtil.GetInstance().UploadIdentityData();
                    PrintRecordUtil.SavePrintRecord(JsonConvert.SerializeObject(PrintRecord));
                    if (this.PrintSetting != null)
                    {
                        PrintRecordUtil.SaveCommonTemplate(new PrinterSerieVO()
                        {
                            PrinterSerie
                            = this.PrintSetting.CurrentSetting.CurrentPrinter
                        }
                        , CurrentSetting.PageModel.ID);
                    }
                }
                ).Start();
                UICommonUtil.RestoreDefault();
                // 清空图片列表，释放图片内存
                HashSet<Image> disposeSet = new HashSet<Image>();
                if (Images != null)
                {
                    foreach (Image img in Images)
                        if (img != null) disposeSet.Add(img);
                }
                if (_allImages != null)
                {
                    foreach (Image img in _allImages)
                        if (img != null) disposeSet.Add(img);
                }
                if (cachedBitmaps != null)
                {
                    foreach (PrintDriver_Device.PrintLengthBitmap itm in cachedBitmaps)
                    {
                        if (itm != null && itm.Bitmap != null) disposeSet.Add(itm.Bitmap);
                    }
                }
                foreach (Image img in disposeSet) img.Dispose();
                Images?.Clear();
                _allImages?.Clear();
                cachedBitmaps?.Clear();
                bitmapEnumerator?.Dispose();
                bitmapEnumerator = null;
                _printDriverDevice?.Dispose();
                _printDriverDevice = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resumes after an error from the page the user typed. PrtCntEdit holds a 1-based page, so
        /// 1 is subtracted and the result floored at 0. Example: "4" gives index 3, the first three
        /// images and tape lengths are removed, printing restarts at the fourth page, and
        /// UpdatePrtCntMethod later adds 3 to each count. Text that is not a number parses to 0 and
        /// reprints everything.
        /// </summary>
        private void picReDo_Click(object sender, EventArgs e)
        {
            cancellationTokenSource?.Cancel();
            InitPrintImages();
            int.TryParse(PrtCntEdit.Text, out _printPageIndex);
            _printPageIndex = Math.Max(0, _printPageIndex - 1);
            // Pages already printed are removed only for image jobs. The index is limited to the
            // number of entries the lists hold after InitPrintImages.
            if (ProgrammingLanguage.Equals(HCreatePrintHelper.ProgrammingLanguage.NONE))
            {
                _printPageIndex = Math.Min(_printPageIndex, Math.Min(_allImages.Count, _allPageTapLengths.Count));
                _allImages.RemoveRange(0, _printPageIndex);
                _allPageTapLengths.RemoveRange(0, _printPageIndex);
            }
            timerStart.Enabled = true;
        }

        /// <summary>
        /// Works as two steps. A click while the caption reads PAUSE cancels the job and relabels
        /// the button CLOSE; a click on CLOSE closes the form. Any other caption does nothing.
        /// </summary>
        private void btnAssStop_Click(object sender, EventArgs e)
        {
            if (btnAssStop.Text == MultiLanguage.GetContorlText(PAUSE))
            {
                _bCancelled = true;
                btnAssStop.Text = MultiLanguage.GetContorlText(CLOSE);
            }
            else if (btnAssStop.Text == MultiLanguage.GetContorlText(CLOSE))
            {
                _bCancelled = true;
                Close();
            }
        }

        /// <summary>
        /// One-shot: the timer disables itself, clears the cancel flag and runs DoPrint on a new
        /// thread. A successful print on a TP device then uploads usage data. Exceptions in the
        /// thread are swallowed so the process keeps running. BeginInvoke moves the close back onto
        /// the UI thread.
        /// </summary>
        private void timerStart_Tick(object sender, EventArgs e)
        {
            timerStart.Enabled = false;
            _bCancelled = false;
            new Thread(() =>
            {
                try
                {
                    bool printed = DoPrint(CurrentSetting, Images);
                    if (printed)
                    {
                        if (UsbCtrlFunc.IsTP(_devtype))
                        {
                            UploadCould();
                        }
                    }
                    if (AutoClose)
                    {
                        Thread.Sleep(2000);
                        BeginInvoke(closefrmLibUsbPrt);
                    }
                }
                catch (Exception)
                {
                }
            }
            ).Start();
        }

        private void PrtCntEdit_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// If the path is already registered, the cached handle is reused when this form owns it;
        /// otherwise the method returns false. Otherwise the device is opened outside the lock and
        /// then registered under this form's GUID. A failed open returns false and registers
        /// nothing.
        /// </summary>
        private bool OpenPrinter()
        {
            lock (_staticDevLock)
            {
                if (deviceHandleDic.ContainsKey(_strDevPath) && formHandleDic.ContainsKey(_strDevPath))
                {
                    if (formHandleDic[_strDevPath] == formHandle)
                    {
                        hdev = deviceHandleDic[_strDevPath];
                        return true;
                    }
                    return false;
                }
            }
            hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
            if (hdev == (IntPtr)INVALID_HANDLE_VALUE)
            {
                return false;
            }
            lock (_staticDevLock)
            {
                if (deviceHandleDic.ContainsKey(_strDevPath))
                {
                    deviceHandleDic[_strDevPath] = hdev;
                }
                else
                {
                    deviceHandleDic.Add(_strDevPath, hdev);
                }
                if (formHandleDic.ContainsKey(_strDevPath))
                {
                    formHandleDic[_strDevPath] = formHandle;
                }
                else
                {
                    formHandleDic.Add(_strDevPath, formHandle);
                }
            }
            return true;
        }

        /// <summary>
        /// True while any form has the path registered. A null or empty path is never reported
        /// busy.
        /// </summary>
        public static bool IsDeviceBusy(string devicePath)
        {
            lock (_staticDevLock)
            {
                return !string.IsNullOrEmpty(devicePath) && deviceHandleDic.ContainsKey(devicePath) && formHandleDic.ContainsKey(devicePath);
            }
        }

        /// <summary>
        /// Closes and unregisters the device only when this form owns it; otherwise it changes
        /// nothing. It returns true in every case, so callers get no signal.
        /// </summary>
        private bool ClosePrinter()
        {
            lock (_staticDevLock)
            {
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
            }
            return true;
        }

        /// <summary>
        /// Returns false with messages when the device cannot be opened, the status query fails, or
        /// a T5080 reports it is printing. For MP50/56 devices it copies SendData into
        /// ShareMemery.DeviceDeepness. An exception is swallowed and the method still returns true.
        /// The device is released in finally.
        /// </summary>
        public bool GetPrintState(out string printName, out string errMsg, out string state)
        {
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
                _devtype = HidUsbCtrlFunc.GetDevType(_strDevPath);
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    errMsg = MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！");
                    state = MultiLanguage.GetContorlText("通讯异常!");
                    return false;
                }
                if (UsbCtrlFunc.IsMP5056(_devtype))
                {
                    ShareMemery.DeviceDeepness = (int)_MP50ptFlag.SendData;
                }
                else if (UsbCtrlFunc.IsT5080(_devtype))
                {
                    if (_T5080ptFlag.printingStation)
                    {
                        errMsg = "";
                        state = MultiLanguage.GetContorlText("打印中，稍后再试");
                        return false;
                    }
                }
                state = MultiLanguage.GetContorlText("正常");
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
        /// All out values start empty, false or 0. The method returns false only when the device
        /// cannot be opened; later failures leave the defaults in place and still return true. The
        /// device is released in finally.
        /// </summary>
        public bool GetMatSpecail(PrinterSeries ps, out string kind, out string model, out bool isDiecut, out float dpi, out string errMsg)
        {
            kind = "";
            model = "";
            isDiecut = false;
            errMsg = "";
            dpi = 0;
            try
            {
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    // This sets the form's private state property, because the method has no state
                    // out parameter.
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
                if (UsbCtrlFunc.IsTP(_devtype))
                {
                    byte[] btdevType = new byte[8];
                    // The argument passed to GetMatSn depends on whether UsbCtrlFunc.IsDeviceSet
                    // reports true for this path.
                    if (UsbCtrlFunc.IsDeviceSet(_strDevPath))
                    {
                        GetMatSn(false);
                    }
                    else
                    {
                        GetMatSn(true);
                    }
                    int lableSn = 0;
                    // The label number comes from ShareMemery.PCUserAction.LableSn, which GetMatSn
                    // is called first to fill. Text that does not parse leaves 0, which skips the
                    // label fields below.
                    int.TryParse(ShareMemery.PCUserAction.LableSn, out lableSn);
                    if (lableSn > 0)
                    {
                        isDiecut = false;
                        kind = MultiLanguage.GetContorlText("通用标签");
                        // The width is the label number's first hex digit, read as a number of
                        // millimetres. Example: 200 is "C8" in hex, its first digit "C" parses to
                        // 12, so the model becomes "12mm".
                        model = Convert.ToString(ValidationUtil.IntParse(lableSn.ToString("X").Substring(0, 1), System.Globalization.NumberStyles.HexNumber)) + "mm";
                    }
                    if (SendCmd(CMD_RD_LAB_DPI, 0))
                    {
                        // Each value is a little-endian 16-bit pair divided by 100. Example: byte
                        // 2 = 0xB0 and byte 3 = 0x04 give 0x04B0 = 1200, so j = 12.00.
                        float j = ((0xFF & _btAnswer[2]) + ((ushort)((0xFF & _btAnswer[3]) << 8))) / 100.0f;
                        float k = ((0xFF & _btAnswer[0]) + ((ushort)((0xFF & _btAnswer[1]) << 8))) / 100.0f;
                        float m = ((0xFF & _btAnswer[4]) + ((ushort)((0xFF & _btAnswer[5]) << 8))) / 100.0f;
                        float m1 = ((0xFF & _btAnswer[6]) + ((ushort)((0xFF & _btAnswer[7]) << 8))) / 100.0f;
                        // The dots-per-millimetre value is accepted only strictly between 11 and
                        // 13, or between 10 and 13 on a TP20. It is also used only when a label
                        // number was read, so dpi otherwise stays 0.
                        bool isdpi = ((float)11 < j && j < (float)13) || (UsbCtrlFunc.IsTP20(_strDevPath) && (float)10 < j && j < (float)13);
                        if (0 != lableSn && isdpi)
                        {
                            dpi = j;
                        }
                    }
                }
                else
                {
                    GetMatSn(false);
                    int lableSn = 0;
                    int.TryParse(ShareMemery.PCUserAction.LableSn, out lableSn);
                    if (lableSn > 0)
                    {
                        // Non-TP devices always report die-cut material once a label number is
                        // found. The kind and model come from PrinterManager, using the series and
                        // the extra details returned by IsXMJX.
                        isDiecut = true;
                        string cx = "";
                        string fx = "";
                        List<string> bz1;
                        UsbCtrlFunc.IsXMJX(_strDevPath, out cx, out fx, out bz1);
                        PrinterManager.GetLabelKind(lableSn.ToString(), new PrinterSerieVO()
                        {
                            PrinterSerie
                            = ps
                        }
                        , ref kind, ref model, cx, fx, bz1);
                        // If the lookup under the given series found nothing, it is retried once
                        // under a related series: P50L_Pro falls back to T6, and T6, MP50_series
                        // or T6_Mini fall back to P50L_Pro. The retry passes empty extra details.
                        if (string.IsNullOrEmpty(kind) && string.IsNullOrEmpty(model) && ps == PrinterSeries.P50L_Pro)
                        {
                            PrinterManager.GetLabelKind(lableSn.ToString(), new PrinterSerieVO()
                            {
                                PrinterSerie
                                = PrinterSeries.T6
                            }
                            , ref kind, ref model, "", "", null);
                        }
                        else if (string.IsNullOrEmpty(kind) && string.IsNullOrEmpty(model) && (ps == PrinterSeries.T6
                            || ps == PrinterSeries.MP50_series || ps == PrinterSeries.T6_Mini))
                        {
                            PrinterManager.GetLabelKind(lableSn.ToString(), new PrinterSerieVO()
                            {
                                PrinterSerie
                                = PrinterSeries.P50L_Pro
                            }
                            , ref kind, ref model, "", "", null);
                        }
                    }
                    //佳博打印机做dpi的读取，前提是此电脑是监控电脑，不能在别的电脑上读，因为打印中调用会失败
                    if (UsbCtrlFunc.IsG(_devtype))
                    {
                        try
                        {
                            int procId = CommonUtil.GetCurrentProcessId();
                            int activeProcId = CommonUtil.GetActiveProcessId();
                            if (procId == activeProcId)
                            {
                                // A 20-byte buffer replaces the 8-byte one because this reply
                                // carries the value at bytes 12 and 13.
                                _btAnswer = new byte[20];
                                if (SendCmd(CMD_INQUIRY_STA, 0))
                                {
                                    // The same little-endian pair divided by 100 is used here. It
                                    // is accepted between 7 and 9 on 200-class G models and
                                    // between 11 and 13 on 300-class ones; otherwise dpi stays 0.
                                    // The inner catch keeps a failed read from skipping the rest
                                    // of the method.
                                    float rdDPY = ((0xFF & _btAnswer[12]) + ((ushort)((0xFF & _btAnswer[13]) << 8))) / 100.0f;
                                    if (UsbCtrlFunc.IsG_DPI_200(_devtype))
                                    {
                                        if ((float)7 < rdDPY && rdDPY < (float)9)
                                        {
                                            dpi = rdDPY;
                                        }
                                    }
                                    else if (UsbCtrlFunc.IsG_DPI_300(_devtype))
                                    {
                                        if ((float)11 < rdDPY && rdDPY < (float)13)
                                        {
                                            dpi = rdDPY;
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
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

        #region 文件上传
        /// <summary>
        /// 保存用户行为
        /// </summary>
        public void UploadCould()
        {
            // Material usage is uploaded only after SaveUserAction reports success.
            if (SaveUserAction())
            {
                UploadMatUse();
            }
        }
        #endregion
        #region 防伪鉴证
        /// <summary>
        /// 防伪鉴证校验
        /// </summary>
        /// <returns></returns>
        public bool AntiLabelValid()
        {
            return true;
        }

        /// <summary>
        /// 标签打印保护
        /// </summary>
        /// <returns></returns>
        public bool AntiRibbonValid()
        {
            return true;
        }
        #endregion
    }
}
