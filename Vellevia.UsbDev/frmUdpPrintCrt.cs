/*
 * Shows a print-progress dialog and drives one network-attached label printer through a command
 * and status protocol over UDP. On load, the source images are expanded into a print list
 * according to the copy count and the per-row merge settings, and a one-shot timer starts DoPrint
 * on a worker thread. DoPrint opens the link, records usage statistics in ShareMemery and hands
 * off to TP3000DoPrint. That method sets up the device, then calls TP3000PrintImage once per
 * image; each call rasterizes the image with InitImageData and streams it in chunks through
 * TP3000Transfer. Every command reply refreshes _TP3000ptFlag, and the loops read it, while the
 * worker reaches the UI only through BeginInvoke on the delegates created in Form1_Load.
 */
#region Using Directives

using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using static Vellevia.LibCore.CloudModels.ShareMemery;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using SevenZip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace Vellevia.UsbDev
{
    public partial class frmUdpPrintCrt : Form
    {
        /// <summary>
        /// Marshals status and error text from the worker thread onto the UI thread, and SetMsg
        /// invokes it. It stays null until Form1_Load assigns it, so any BeginInvoke made before
        /// then fails and its exception is swallowed.
        /// </summary>
        public UpdateTxt updateTxt;
        private const string PAUSE = "终止打印";
        private const string CLOSE = "关闭";
        private const string STOP = "终止打印";
        /// <summary>
        /// HTML5模式下使用，记录所有打印 图片，用作重新打印
        /// </summary>
        public List<Image> _allImages { get; set; } = new List<Image>();
        /// <summary>
        /// Holds one tape length per entry in _allImages, at the same index. A value of 0 tells
        /// TP3000PrintImage to work out the length from the paper model.
        /// </summary>
        public List<float> _allPageTapLengths { get; set; } = new List<float>();
        /// <summary>
        /// Filled from allPrintConfigs by InitPrintImages for the config-driven programming modes,
        /// with each entry repeated according to the copy count.
        /// </summary>
        public List<PrintConfig> printConfigs { get; set; } = new List<PrintConfig>();

        public List<PrintConfig> allPrintConfigs { get; set; } = new List<PrintConfig>();


        /// <summary>
        /// Scratch bitmap used by InitImageData; it is disposed once the converter has been given
        /// the rendered page.
        /// </summary>
        Bitmap _bmpPrint = null;
        byte status = 0;
        /// <summary>
        /// Decoded device status from the latest reply. TP3000SendCmd and TP3000Transfer overwrite
        /// it, and every polling loop and DevCheckErrMsg read it.
        /// </summary>
        TP3000_PRINTER_FLAG _TP3000ptFlag = new TP3000_PRINTER_FLAG();
        byte userId = 0;
        byte[] _btAnswer = new byte[10];
        /// <summary>
        /// Number of raster lines of the current image already sent. TP3000PrintImage treats the
        /// image as finished when this equals _nColumnTotalCnt.
        /// </summary>
        int _nCurrentFrame = 0;
        /// <summary>
        /// Raster lines of the current image still to send. InitImageData resets it to
        /// _nColumnTotalCnt, and TP3000Transfer lowers it by each chunk.
        /// </summary>
        int _nColumnLeft = 0;
        /// <summary>
        /// Total raster lines of the current image, equal to its page length times Dpi.
        /// </summary>
        int _nColumnTotalCnt = 0;
        int _nSPPagePrinted = 0;
        int _nBufWaitForPrint = 0;
        /// <summary>
        /// Count of images whose last chunk has been sent. When it reaches _printPageCnt - 1, the
        /// next final chunk carries the PrintEnd flag.
        /// </summary>
        int _nTransfered = 0;
        bool _bFirstStart = true;
        /// <summary>
        /// Transfer buffer created lazily with _bufLength bytes on the first image. It is cleared,
        /// not resized, on later images and later runs.
        /// </summary>
        byte[] _btBuf = null;
        ImgConverter _imgCnvt = new ImgConverter();
        /// <summary>
        /// Buffer size that sets how many raster lines fit into one transfer. TP3000DoPrint forces
        /// it to 8192 before printing.
        /// </summary>
        int _bufLength = 40000;
        /// <summary>
        /// Page count last reported by the device, compared with _printPageCnt to decide whether
        /// the run completed.
        /// </summary>
        int _nPagePrinted = 0;
        int _printPageCnt = 0;
        /// <summary>
        /// Offset added to both displayed counters so that a resumed run continues numbering from
        /// the pages already printed.
        /// </summary>
        int _printPageIndex = 0;
        int _transferPageCnt = 0;
        /// <summary>
        /// Length of the page now being printed, in the paper model's units. It is added to the
        /// usage statistics after each image.
        /// </summary>
        int _currentprintPageLength = 0;
        /// <summary>
        /// Device type tested by OEMUsbCtrlFunc.IsTP3000 throughout. Only the constructor that
        /// takes an address changes it from this default.
        /// </summary>
        int _devtype = 263;
        /// <summary>
        /// 打印张数
        /// </summary>
        public int PrintCount { get; set; } = 0;
        private bool HasBarCode = false;
        //=========调用库所需的变量================
        //打印模式
        public HCreatePrintHelper.ProgrammingLanguage ProgrammingLanguage = HCreatePrintHelper.ProgrammingLanguage.NONE;
        //调用代码页
        public int CodePage = 0;
        private PrintSettingsVO _currentsetting = new PrintSettingsVO();
        public PrintSettingsVO CurrentSetting
        {
            get
            {
                return _currentsetting;
            }
            // Cloning means later edits to the caller's object do not reach a print in progress. A
            // null value throws NullReferenceException at Clone.
            set
            {
                // The setting is cloned, so later changes to the caller's object do not reach this
                // dialog. The model type is resolved by name inside the Vellevia.LibCore assembly.
                _currentsetting = value.Clone();
                //获取当前打印设置
                Type t = Type.GetType($"{_currentsetting.PageModel.ModelClass},Vellevia.LibCore");
                // Reads the clone just stored, because the getter returns _currentsetting.
                // Egg-tube paper is deserialized as PlateModel, which must derive from
                // GeneralModel for the assignment to compile.
                if (CurrentSetting.PaperModel.PaperType == PaperType.EggTube)
                {
                    currentGeneral = (PlateModel)Newtonsoft.Json.JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, t);
                }
                else
                {
                    // The concrete type comes from ModelClass resolved inside Vellevia.LibCore. An
                    // unresolved name leaves t null, and the model JSON is then read without that
                    // type.
                    currentGeneral = (GeneralModel)Newtonsoft.Json.JsonConvert.DeserializeObject(_currentsetting.PageModel.ModelJson, t);
                }
            }
        }
        GeneralModel currentGeneral = new GeneralModel();

        /// <summary>
        /// Write-only; OpenPrinter reads the stored address when it connects.
        /// </summary>
        public string DevIP
        {
            set
            {
                _strDevIP = value;
            }
        }

        public List<Image> Images { get; set; }

        public List<float> PageTapLengths { get; set; }

        /// <summary>
        /// Cancel flag set on the UI thread by the stop button and by closing, and polled by the
        /// worker between every device exchange.
        /// </summary>
        private bool _bCancelled = false;

        public List<GraphicsPath> CutPaths { get; set; }

        public PrintSetting PrintSetting = null;
        /// <summary>
        /// Lazy image sequence for LocalDevice mode, created with cancellationTokenSource so that
        /// producing images can be cancelled.
        /// </summary>
        private IEnumerator<PrintDriver_Device.PrintLengthBitmap> bitmapEnumerator = null;
        CancellationTokenSource cancellationTokenSource = null;


        bool isLastCount = false;
        string _strDevIP = "";


        /// <summary>
        /// Command codes passed as the first argument of TP3000SendCmd, which narrows them back to
        /// a byte for the command frame.
        /// </summary>
        byte TP3000_CMD_GET_DEV_STA = 0x40;  ////获取设备状态0x40
        byte TP3000_CMD_SET_MAT_CHK = 0x41;  ////设置打印介质检测模式0x41
        byte TP3000_CMD_GET_MAT_INF = 0x42;  ////获取打印介质信息0x42
        byte TP3000_CMD_GET_MEDPAR = 0x43;  ////获取介质参数0x43
        byte TP3000_CMD_SET_MEDPAR = 0x44;  ////设置介质参数0x44
        byte TP3000_CMD_MEM_ACCESS = 0x45;  ////EEPROM访问0x45
        byte TP3000_CMD_TEST_PRINT = 0x46;  ////测试打印0x46
        byte TP3000_CMD_MED_MOVE = 0x48;  ////打印介质移动0x48
        byte TP3000_CMD_CHK_MED = 0x49;  ////检测第一张打印介质位置0x49
        byte TP3000_CMD_FIXED_RBOX = 0x4a;  ////固定色带盒0x4a
        byte TP3000_CMD_FIXED_MED = 0x4b;  ////固定打印介质0x4b
        byte TP3000_CMD_REFRESH_STA = 0x4c;  ////刷新当前状态0x4c
        byte TP3000_CMD_RES_CUT = 0x50;  ////切刀复位0x50
        byte TP3000_CMD_BOARD_CUT = 0x51;  ////Board切刀控制0x51
        byte TP3000_CMD_SHEAR_CUT = 0x52;  ////全切控制0x52
        byte TP3000_CMD_RES_JACK = 0x53;  ////顶升复位0x53
        byte TP3000_CMD_JACK_UPDN = 0x54;  ////顶升控制0x54
        byte TP3000_CMD_RIB_FRCP = 0x55;  ////色带强制推进0x55
        byte TP3000_CMD_SW_FEEDER = 0x56;  ////给料切换0x56
        byte TP3000_CMD_TEST_MOTO = 0x57;  ////马达测试0x57
        byte TP3000_CMD_RES_DEV = 0x58;  ////设备回复出厂设置0x58
        byte TP3000_CMD_SET_PRTPAR = 0x59;  ////设置打印参数0x59
        byte TP3000_CMD_SET_PRTOPT = 0x5a;  ////设置打印操作0x5a

        /// <summary>
        /// Use counters for the device's three image buffers. TP3000Transfer sends each chunk to
        /// the least-used one, so successive chunks go to buffers 1, 2, 3, 1 and so on.
        /// </summary>
        int[] bufferUse = new int[3];


        public delegate void UpdateTxt(string state, string error);

        public string state { set; get; }
        public string error { set; get; }
        /// <summary>
        /// An empty state or error clears its label instead of showing the bare prefix.
        /// </summary>
        public void UpdateTxtMethod(string state, string error)
        {
            lblmsg.Text = string.IsNullOrEmpty(state) ? "" : $"{MultiLanguage.GetContorlText("状态")}：{state}";
            lblerror.Text = string.IsNullOrEmpty(error) ? "" : $"{MultiLanguage.GetContorlText("错误")}：{error}";
            // Pumps pending UI messages so the labels repaint during tight worker loops.
            Application.DoEvents();
        }

        public UpdateBtn updateBtn;
        public delegate void UpdateBtn(string msg);
        /// <summary>
        /// 订阅Form2上的UpdateBtn事件
        /// </summary>
        /// <param name="msg"></param>
        public void UpdateBtnMethod(string msg)
        {
            btnAssStop.Text = msg;
        }

        public UpdatePrtCnt updatePrtCnt;
        public delegate void UpdatePrtCnt(string msg);
        /// <summary>
        /// 订阅Form2上的UpdatePrtCnt事件
        /// </summary>
        /// <param name="msg"></param>
        public void UpdatePrtCntMethod(string msg)
        {
            // Adds _printPageIndex. For example, a device count of 2 after a resume from page 5
            // (index 4) shows 6.
            PrtCntEdit.Text = (ValidationUtil.IntParse(msg) + _printPageIndex).ToString();
            Application.DoEvents();
        }

        public UpdatePrtContIn updatePrtContIn;
        public delegate void UpdatePrtContIn(string msg);
        /// <summary>
        /// 订阅Form2上的UpdatePrtContIn事件
        /// </summary>
        /// <param name="msg"></param>
        public void UpdatePrtContInMethod(string msg)
        {
            // Shows the total to print plus the resume offset, so the total matches the numbering
            // in PrtCntEdit.
            PrtContIn.Text = (ValidationUtil.IntParse(msg) + _printPageIndex).ToString();
            Application.DoEvents();
        }

        public void UploadCould()
        {
            if (CheckNet())
            {
            }
        }


        /// <summary>
        /// OEM设备构造函数
        /// </summary>
        public frmUdpPrintCrt()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }
        /// <summary>
        /// TP3000
        /// </summary>
        /// <param name="ip"></param>
        public frmUdpPrintCrt(string ip)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            _strDevIP = ip;
            // Switches the dialog to the device type checked by OEMUsbCtrlFunc.IsTP3000. Without
            // this, TP3000SendCmd and DoPrint skip all device work.
            _devtype = 13056;
        }


        private void Form1_Load(object sender, EventArgs e)
        {
            // Localizes the control texts before any button-text comparisons, which use
            // MultiLanguage.GetContorlText, take place.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out string lan);

            // The delegates must exist before the timer starts the worker, because DoPrint begins
            // by invoking updateBtn.
            updateTxt = new UpdateTxt(UpdateTxtMethod);
            updateBtn = new UpdateBtn(UpdateBtnMethod);
            updatePrtCnt = new UpdatePrtCnt(UpdatePrtCntMethod);
            updatePrtContIn = new UpdatePrtContIn(UpdatePrtContInMethod);
            // Builds _allImages and _allPageTapLengths, or the config list or lazy enumerator,
            // before the first tick reads them.
            InitPrintImages();


            // Starts printing once the load finishes; the tick handler disables the timer again so
            // the print starts only once.
            timerStart.Enabled = true;
            // Paired with UICommonUtil.RestoreDefault in the FormClosing handler.
            UICommonUtil.PreventSleep();
        }
        private void frmPrintCrt_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Waits half a second before raising the cancel flag.
                Thread.Sleep(500);
                _bCancelled = true;
                // Sends the stop option to the device regardless of whether a print is running;
                // its result is ignored.
                StopPrint();
                // Uploads identity data on a separate thread so the dialog can close without
                // waiting for it.
                new Thread(() =>
                {
                    LocalDataUtil.GetInstance().UploadIdentityData();
                }).Start();

                // Undoes the sleep prevention set in Form1_Load. Any exception in this handler is
                // swallowed, so closing is never blocked.
                UICommonUtil.RestoreDefault();

            }
            catch
            {

            }
        }


        private void picReDo_Click(object sender, EventArgs e)
        {
            InitPrintImages();
            // PrtCntEdit already includes any earlier offset, so the new index counts pages from
            // the start of the original list.
            int.TryParse(PrtCntEdit.Text, out _printPageIndex);
            // Steps back one page so the last page shown as printed is sent again. For example, a
            // display of 5 gives index 4, and printing restarts at the fifth image; a display of 0
            // stays at 0.
            _printPageIndex = Math.Max(0, _printPageIndex - 1);
            // InitPrintImages has just rebuilt the full lists, so removing the first
            // _printPageIndex entries leaves only the pages still to print.
            _allImages.RemoveRange(0, _printPageIndex);
            _allPageTapLengths.RemoveRange(0, _printPageIndex);
            _bCancelled = false;
            timerStart.Enabled = true;
        }

        private void btnAssStop_Click(object sender, EventArgs e)
        {
            // The button text serves as the state: the worker sets it through updateBtn, and each
            // click compares it with the localized constants.
            if (btnAssStop.Text == MultiLanguage.GetContorlText(PAUSE))
            {
                _bCancelled = true;
                btnAssStop.Text = MultiLanguage.GetContorlText(CLOSE);
            }
            else if (btnAssStop.Text == MultiLanguage.GetContorlText(CLOSE))
            {
                // The cancel flag is raised before Close so the worker loops stop at their next
                // check.
                _bCancelled = true;
                Close();
            }
        }

        private void timerStart_Tick(object sender, EventArgs e)
        {
            // Disabled first so the tick cannot start a second print thread.
            timerStart.Enabled = false;
            // The print runs off the UI thread because it blocks on UDP and sleeps. Every
            // exception it throws is discarded, and the result only shows through SetMsg.
            new Thread(() =>
            {
                try
                {
                    DoPrint(CurrentSetting, Images);
                }
                catch (Exception )
                {
                }
            }).Start();
        }

        #region page and print count setting
        private void PrtCntEdit_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(PrtCntEdit.Text))
            {
                return;
            }
            int val = 0;
            if (int.TryParse(PrtCntEdit.Text, out val))
            {
                if (val == 0)
                {
                }
            }
            else
            {
                return;
            }
        }

        #endregion

        #region USBDEV

        /// <summary>
        /// 打开设备IO端口
        /// </summary>
        /// <returns></returns>
        private bool OpenPrinter()
        {
            // Opens the UDP link to the device address on a fixed port with a timeout. DoPrint and
            // GetMatSpecail close it again in their finally blocks.
            return UdpUtil.Connct(_strDevIP, 8888, 2000);
        }

        /// <summary>
        /// 关闭设备IO端口
        /// </summary>
        /// <returns></returns>
        private bool ClosePrinter()
        {
            return UdpUtil.Close();
        }
        public bool GetMatSpecail(PrinterSeries ps, out string kind, out string model, out bool isDiecut, out string errMsg)
        {
            kind = "";
            model = "";
            isDiecut = false;
            errMsg = "";
            try
            {
                // Only probes whether the device can be reached. The out values keep their
                // defaults, and the call returns false only when the connection fails.
                if (!OpenPrinter())
                {
                    errMsg = MultiLanguage.GetContorlText("请检查设备电源是否打开、USB连线是否正确连接！");
                    state = MultiLanguage.GetContorlText("无可用设备！");
                    return false;
                }
            }
            catch
            {

            }
            finally
            {
                // Closes the link on every path, including after a successful probe.
                ClosePrinter();
            }
            // Also reached when OpenPrinter throws, since that exception is swallowed.
            return true;
        }
        /// <summary>
        /// 获取打印机相关信息
        /// </summary>
        /// <param name="printName"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool GetPrintState(out string printName, out string errMsg, out string state)
        {
            errMsg = "";
            printName = "";
            state = "";

            try
            {


            }
            catch
            {

            }
            finally
            {

            }
            return true;

        }

        /// <summary>
        /// TP3000发送命令
        /// </summary>
        /// <param name="wIndex"></param>
        /// <param name="wValue"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool TP3000SendCmd(short wIndex, ushort wValue, byte[] data = null)
        {
            // The 20-byte reply buffer is zeroed so a short read leaves no data from an earlier
            // reply.
            byte[] list = new byte[20];
            Array.Clear(list, 0, list.Length);
            // On any other device type no command is sent and false is returned.
            if (OEMUsbCtrlFunc.IsTP3000(_devtype))
            {
                byte[] cmdData = null;
                if (data == null)
                {
                    // Frames the command code and optional payload into one request packet.
                    cmdData = new TP3000_RXFRAME_CMDINF((byte)wIndex, null).ToBytes();
                }
                else
                {
                    cmdData = new TP3000_RXFRAME_CMDINF((byte)wIndex, data).ToBytes();
                }
                if (UdpUtil.Write(cmdData))
                {
                    // One reply is read per command. Its status bytes replace _TP3000ptFlag, so
                    // callers must inspect the flags right after this returns true.
                    if (UdpUtil.Read(ref list))
                    {
                        _TP3000ptFlag.Refresh(list);
                        // While printing, a change in the device's page count updates the
                        // printed-count display as a side effect of any command.
                        if (_TP3000ptFlag.dSta.PrintSta && _nPagePrinted != _TP3000ptFlag.dSta.PageCnt)
                        {
                            _nPagePrinted = _TP3000ptFlag.dSta.PageCnt;
                            try
                            {
                                BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                            }
                            catch
                            {

                            }
                            Application.DoEvents();
                        }
                        return true;
                    }
                }
            }
            // Returned when the device type does not match, the write fails or the read fails.
            return false;
        }

        /// <summary>
        /// 所有设备写数据方法
        /// </summary>
        /// <param name="data"></param>
        /// <param name="length"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public bool BulkWrite(byte[] data, int length, int timeOut = 500)
        {
            // Length and timeout are ignored; the whole array is sent as one datagram.
            return UdpUtil.Write(data);
        }

        /// <summary>
        /// 所有设备读数据方法
        /// </summary>
        /// <param name="btRead"></param>
        /// <param name="length"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public bool BulkRead(byte[] btRead, int length, int timeOut = 500)
        {
            // The reply lands in the caller's array only if UdpUtil.Read fills it in place; length
            // and timeout are ignored.
            return UdpUtil.Read(ref btRead);
        }

        #endregion
        private bool DoPrint(PrintSettingsVO setting, List<Image> printImgs)
        {
            try
            {
                // The button first reads as the close text, so the user can close while the device
                // is being prepared.
                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            }
            catch
            {

            }

            // Checks the Images list passed in, even though the TP3000 path later prints from
            // _allImages.
            if (printImgs == null || printImgs.Count == 0)
            {
                return false;
            }
            try
            {
                // A failed connection shows an error and leaves the finally block to call
                // ClosePrinter.
                if (!OpenPrinter())
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("无可用设备！"));
                    return false;
                }
                // Counts config entries when no images were expanded. TP3000DoPrint recomputes
                // this value, using PrintCount instead.
                _printPageCnt = _allImages.Count == 0 ? printConfigs.Count : _allImages.Count;
                _transferPageCnt = _printPageCnt;
                // Resets the usage record for this run; TP3000DoPrint adds the length and label
                // count of each printed image.
                ShareMemery.PCUserAction.TemplateWidth = (int)setting.PaperModel.Width;
                ShareMemery.PCUserAction.TemplateHeight = (int)setting.PaperModel.Height;
                ShareMemery.PCUserAction.UserId = ShareMemery.ID;
                ShareMemery.PCUserAction.PrintLength = 0;
                ShareMemery.PCUserAction.PrintLabelCount = 0;

                // Maps the paper type to the material type stored in the usage record; any type
                // not listed counts as COMMON.
                switch (setting.PaperModel.PaperType)
                {
                    case PaperType.TubeSquareIntegration:
                    case PaperType.TubeRoundIntegration:
                    case PaperType.TubeCircle:
                    case PaperType.ECG:
                    case PaperType.ThreeLineHorizontalIntegration:
                    case PaperType.ThreeLineVerticalIntegration:
                    case PaperType.AssayCardAPart:
                    case PaperType.AssayCardBPart:
                        {
                            ShareMemery.PCUserAction.MaterialType = MaterialType.COMMON;
                        }; break;
                    case PaperType.Tape:
                        {
                            ShareMemery.PCUserAction.MaterialType = MaterialType.Tape;
                        };
                        break;
                    case PaperType.Tube:
                        {
                            ShareMemery.PCUserAction.MaterialType = MaterialType.Tube;
                        };
                        break;
                    case PaperType.EggTube:
                        {
                            ShareMemery.PCUserAction.MaterialType = MaterialType.EggTube;
                        }; break;
                    case PaperType.Tag:
                        {
                            ShareMemery.PCUserAction.MaterialType = MaterialType.COMMON;
                        };
                        break;
                    default:
                        ShareMemery.PCUserAction.MaterialType = MaterialType.COMMON; break;
                }
                //获取地理位置
                try
                {
                    // Location is copied only when a lookup result exists. Any failure while
                    // reading it is ignored, so printing continues.
                    if (ShareMemery.Location.result != null)
                    {
                        ShareMemery.PCUserAction.LocationX = ShareMemery.Location.result.location.lat.ToString();
                        ShareMemery.PCUserAction.LocationY = ShareMemery.Location.result.location.lng.ToString();
                    }
                }
                catch { }
                // For any other device type nothing is printed and the method falls through to
                // return true.
                if (OEMUsbCtrlFunc.IsTP3000(_devtype))
                {
                    return TP3000DoPrint();
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {

                // Runs after TP3000DoPrint returns, so the link stays open through the whole
                // print.
                ClosePrinter();
            }
            return true;
        }

        public bool TP3000DoPrint()
        {
            // Resets the printed count so the completion test compares only this run's pages.
            _nPagePrinted = 0;
            // With no expanded images the page total comes from PrintCount; otherwise it comes
            // from the expanded list, which already includes copies and row merging.
            _printPageCnt = _allImages.Count == 0 ? PrintCount : _allImages.Count;
            _transferPageCnt = _printPageCnt;
            try
            {
                BeginInvoke(updatePrtContIn, new object[] { _printPageCnt.ToString() });
                _nTransfered = 0;
                BeginInvoke(updatePrtCnt, new object[] { _nPagePrinted.ToString() });
            }
            catch
            {

            }
            // Starts buffer rotation from zero for every run.
            bufferUse = new int[3];
            // With PAGE_SIZE 576, this size gives 14 transfer pages per chunk in TP3000Transfer.
            _bufLength = 8192;
            // The first exchange also fills _TP3000ptFlag, which the checks below depend on.
            if (!TP3000SendCmd(TP3000_CMD_REFRESH_STA, 0))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("检测设备失败"));
                return false;
            }

            int nTimes = 20;
            // If the device is still running a command, polls every 500 ms up to 20 times, about
            // 10 seconds. A failed query, an idle device or cancellation ends the wait early.
            if (_TP3000ptFlag.mSta.CmdExeSta)
            {
                nTimes = 20;
                while (nTimes > 0)
                {
                    Thread.Sleep(500);
                    if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0))
                    {
                        break;
                    }
                    if (!_TP3000ptFlag.mSta.CmdExeSta)
                    {
                        break;
                    }
                    if (_bCancelled)
                    {
                        break;
                    }
                    nTimes--;
                }
            }

            // Stops before configuring the device if any fault such as missing media, a lifted
            // head or exhausted ribbon is flagged.
            if (DevCheckErrMsg(false))
            {
                return false;
            }
            // ChanNum 2 selects two channels when the paper has more than one vertical lane, and
            // MediumType 1 is set only for round integrated tubes; other fields keep their
            // defaults.
            TP3000_PrtPara para = new TP3000_PrtPara();
            if (CurrentSetting.PaperModel != null)
            {
                if (CurrentSetting.PaperModel.VCount > 1)
                {
                    para.ChanNum = 2;
                }
                if (CurrentSetting.PaperModel.PaperType == PaperType.TubeRoundIntegration)
                {
                    para.MediumType = 1;
                }
            }

            // Cancellation at this point is reported the same way as a failed parameter send.
            if (!TP3000SendCmd(TP3000_CMD_SET_PRTPAR, 0, para.ToBytes()) || _bCancelled)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印参数发送失败"));
                try
                {
                    BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                }
                catch
                {

                }
                return false;
            }
            SetMsg(MultiLanguage.GetContorlText("启动打印..."), string.Empty);
            // The option byte 1 precedes the wait for the printing flag below. The byte 4, sent on
            // stop and cancel, uses the same command.
            if (!TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 1 }))
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印失败"));
                return false;
            }


            // Waits up to 10 polls of 500 ms for the device to report printing, then waits another
            // 500 ms once it does.
            nTimes = 10;
            while (nTimes > 0)
            {
                Thread.Sleep(500);
                if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0))
                {
                    break;
                }
                if (_TP3000ptFlag.dSta.PrintSta)
                {
                    Thread.Sleep(500);
                    break;
                }
                if (_bCancelled)
                {
                    break;
                }
                nTimes--;
            }
            // Covers a timeout, a failed query and cancellation before printing began alike.
            if (!_TP3000ptFlag.dSta.PrintSta)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("启动打印命令超时"));
                return false;
            }

            // Media parameters come straight from the setting and are sent only after the device
            // reports that it is printing.
            TP3000_MedPara medPar = CurrentSetting.TP3000Option;
            if (!TP3000SendCmd(TP3000_CMD_SET_MEDPAR, 0, medPar.ToBytes()) || _bCancelled)
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印参数发送失败"));
                try
                {
                    BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                }
                catch
                {

                }

                return false;
            }

            SetMsg(MultiLanguage.GetContorlText("启动打印成功"), string.Empty);
            try
            {
                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(PAUSE) });
            }
            catch
            {

            }
            // Images are sent in list order. Each one blocks until all its raster lines have been
            // transferred, not until it has physically printed.
            for (int i = 0; i < _allImages.Count; i++)
            {
                // On failure or cancel, the stop option is sent only when the user cancelled. The
                // method returns false without waiting for the device.
                if (!TP3000PrintImage(_allImages[i], _allPageTapLengths[i]) || _bCancelled)
                {
                    if (_bCancelled)
                    {
                        // Tells the device to stop what it has queued.
                        TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 4 });
                    }
                    try
                    {
                        BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
                    }
                    catch
                    {

                    }
                    return false;
                }
                // Statistics grow only for images that transferred completely.
                ShareMemery.PCUserAction.PrintLength += _currentprintPageLength;
                ShareMemery.PCUserAction.PrintLabelCount += 1;
            }

            try
            {
                BeginInvoke(updateBtn, new object[] { MultiLanguage.GetContorlText(CLOSE) });
            }
            catch
            {

            }
            // After the last transfer, polls every 100 ms until the device clears its printing
            // flag. Cancellation sends stop and leaves the loop.
            while (true)
            {
                Thread.Sleep(100);
                if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));

                    return false;
                }
                //获取设备错误信息
                if (DevCheckErrMsg(true))
                {
                    return false;
                }
                SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                // A page count of 0 in the final status does not overwrite the count already
                // tracked.
                if (!_TP3000ptFlag.dSta.PrintSta)
                {
                    try
                    {
                        if (_TP3000ptFlag.dSta.PageCnt > 0)
                        {
                            _nPagePrinted = _TP3000ptFlag.dSta.PageCnt;
                            BeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
                        }
                    }
                    catch
                    {

                    }
                    break;
                }
                if (_bCancelled)
                {
                    TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 4 });
                    break;

                }
            }
            // Success requires the device's page count to reach the number of pages sent. For
            // example, 5 pages with a final count of 4 report that printing was stopped.
            if (_nPagePrinted >= _printPageCnt)
            {
                SetMsg(MultiLanguage.GetContorlText("打印已完成"), string.Empty);
                return true;
            }
            else
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("打印被终止"));
                return false;
            }
        }
        private bool TP3000PrintImage(Image printImg, float pageTapLength)
        {
            // A nonzero per-image length always wins; otherwise auto-size derives the length from
            // the tape width and the image's aspect ratio, and fixed size uses the paper's tape
            // length.
            if (CurrentSetting.IsAutoSize)
            {
                // The integer cast truncates the derived length before it is used to size the
                // raster.
                _currentprintPageLength = pageTapLength == 0 ? (int)(CurrentSetting.PaperModel.TapeWidth / printImg.Height * printImg.Width) : (int)pageTapLength;
            }
            else
            {
                _currentprintPageLength = pageTapLength == 0 ? (int)CurrentSetting.PaperModel.TapeLength : (int)pageTapLength;
            }
            if (_bCancelled)
            {
                return false;
            }



            // Must come after the length is set, because InitImageData sizes the raster and resets
            // the line counters from _currentprintPageLength.
            InitImageData(printImg);
            // Allocated once with the size TP3000DoPrint set.
            if (_btBuf == null)
            {
                _btBuf = new byte[_bufLength];
            }
            SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);

            // Each pass queries status and checks for faults before sending, so a device fault
            // stops the upload within one poll.
            while (true)
            {
                Thread.Sleep(10);
                if (_bCancelled)
                {
                    return false;
                }
                if (!TP3000SendCmd(TP3000_CMD_GET_DEV_STA, 0))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("状态查询命令失败!"));
                    return false;
                }
                //获取设备错误信息
                if (DevCheckErrMsg(true))
                {
                    return false;
                }
                // Finished once every raster line is sent. An image with zero lines returns here
                // on the first pass.
                if (_nCurrentFrame == _nColumnTotalCnt)
                {
                    return true;
                }
                // All three image buffers full, or both modules full, means no room: keep polling
                // without sending.
                if ((_TP3000ptFlag.mSta.Bmb0Full && _TP3000ptFlag.mSta.Bmb1Full && _TP3000ptFlag.mSta.Bmb2Full)
                    || (_TP3000ptFlag.dSta.Mod0Full && _TP3000ptFlag.dSta.Mod1Full))
                {
                    continue;
                }
                if (_bCancelled)
                {
                    return false;
                }
                // Sends one chunk to the least-used buffer; 1 means sent, any other value means
                // failed.
                int ret = TP3000Transfer();
                if (ret == 1)
                {
                    if (_TP3000ptFlag.dSta.PrintSta)
                    {
                        SetMsg(MultiLanguage.GetContorlText("打印中..."), string.Empty);
                    }
                    continue;
                }
                // A failed transfer ends this image; the status message was already set inside
                // TP3000Transfer.
                return false;
            }
        }
        private int TP3000Transfer()
        {
            // Serializes chunk sends, since every call changes the shared line counters and buffer
            // counters.
            lock (this)
            {
                SetMsg(MultiLanguage.GetContorlText("正在传输数据..."), string.Empty);
                Application.DoEvents();
                int FRAME_SIZE_512 = 512;
                int FRAME_PER_PAGE = 8;
                // Each transfer page reserves 512 data bytes plus 64 bytes of overhead in the
                // budget.
                int PAGE_SIZE = FRAME_SIZE_512 + 64;

                // For example, 8192 / 576 gives 14 pages.
                int bufPager = _bufLength / PAGE_SIZE;

                int sendLine = 42;
                // Bytes per raster line of the rendered image, rounded up; for example, 384 pixels
                // gives 48 bytes.
                int printWidBytes = (_imgCnvt.ImageSize.Width + 7) / 8;
                int sendWidBytes = printWidBytes;
                int vStPos = 0;
                TP3000_LABEL_BIT label = new TP3000_LABEL_BIT();
                label.LabInf.Y_BackGap = 320;
                label.LabInf.Y_FrontGap = 320;
                // Lane width in bytes, rounded up to a multiple of 8. For example, a tape width of
                // 24 at a Dpi of 12 gives 36, which becomes 40.
                int bitTapeWidth = (int)(CurrentSetting.PaperModel.TapeWidth * CurrentSetting.Dpi / 8);
                bitTapeWidth = (bitTapeWidth + 7) / 8 * 8;
                // With more than one vertical lane, two lanes of bitTapeWidth are sent, separated
                // by VSpace converted to bytes.
                if (CurrentSetting.PaperModel != null && CurrentSetting.PaperModel.VCount > 1)
                {
                    sendWidBytes = bitTapeWidth * 2;
                    vStPos = (int)(CurrentSetting.PaperModel.VSpace * CurrentSetting.Dpi / 8);

                    // Centers the two lanes in the line. For example, a 120-byte line with 40-byte
                    // lanes gives X0 = (120 - 80) / 2 = 20, and X1 = 20 + gap + 40.
                    label.LabInf.X0_StPos = (ushort)((printWidBytes - sendWidBytes) / 2);
                    label.LabInf.X1_StPos = (ushort)(label.LabInf.X0_StPos + vStPos + bitTapeWidth);
                    label.LabInf.X0_Size = (ushort)(bitTapeWidth );
                    label.LabInf.X1_Size = (ushort)(bitTapeWidth );
                }
                else
                {
                    sendWidBytes = bitTapeWidth;
                    label.LabInf.X0_StPos = (ushort)((printWidBytes - sendWidBytes) / 2);
                    // Single lane: the centered start is rounded down to a multiple of 8. For
                    // example, (48 - 40) / 2 = 4 becomes 0.
                    label.LabInf.X0_StPos = (ushort)(label.LabInf.X0_StPos / 8 * 8);
                    label.LabInf.X0_Size = (ushort)(bitTapeWidth );
                }
                // Lines per chunk that fit the page budget. For example, 14 * 512 / 40 gives 179
                // lines.
                sendLine = bufPager * FRAME_SIZE_512 / sendWidBytes;
                // Maps the cut type to the separation mode written to the label header; any type
                // not listed leaves the mode at its default.
                if (CurrentSetting.CutType == CutType.None)
                {
                    label.BmbReg.SeparMode = 0;//无分离
                }
                else if (CurrentSetting.CutType == CutType.Line)
                {
                    label.BmbReg.SeparMode = 1;//半分离
                }
                else if (CurrentSetting.CutType == CutType.Half)
                {
                    label.BmbReg.SeparMode = 2;
                }
                else if (CurrentSetting.CutType == CutType.Full)
                {
                    label.BmbReg.SeparMode = 3;
                }
                else if (CurrentSetting.CutType == CutType.All)
                {
                    label.BmbReg.SeparMode = 4;//每页全分离
                }
                Array.Clear(_btBuf, 0, _btBuf.Length);
                byte[] picData = null;
                // Marks the first chunk of an image so the device knows a new bitmap is starting.
                if (_nCurrentFrame == 0)
                {
                    label.BmbReg.BmpFirst = 1;
                }
                // Sends a full chunk while more than a chunk's worth of lines remains, then
                // advances the line position by that amount.
                if (_nColumnLeft > sendLine)
                {
                    _nColumnLeft = _nColumnLeft - sendLine;
                    picData = _imgCnvt.GetBytes(240, _nCurrentFrame, sendLine, label.LabInf.X0_StPos, label.LabInf.X0_Size, label.LabInf.X1_StPos, label.LabInf.X1_Size);
                    _nCurrentFrame = _nCurrentFrame + sendLine;
                    label.BmbReg.BmpLins = sendLine;
                }
                else
                {
                    // The final chunk carries only the remaining lines and sets BmpLast. For
                    // example, 240 lines at 179 per chunk send 179 lines, then 61.
                    label.BmbReg.BmpLins = _nColumnLeft;
                    label.BmbReg.BmpLast = 1;
                    // Only the last chunk of the last image carries PrintEnd, which tells the
                    // device the job is complete.
                    if (_nTransfered == _printPageCnt - 1)
                    {
                        label.BmbReg.PrintEnd = 1;
                    }
                    picData = _imgCnvt.GetBytes(240, _nCurrentFrame, _nColumnLeft, label.LabInf.X0_StPos, label.LabInf.X0_Size, label.LabInf.X1_StPos, label.LabInf.X1_Size);
                    _nCurrentFrame = _nCurrentFrame + _nColumnLeft;
                    _nTransfered = _nTransfered + 1;
                }

                // The 16-byte label header is counted with the pixel data, rounded up to whole
                // 512-byte pages. For example, 1000 bytes need (1000 + 16 + 511) / 512 = 2 pages.
                int nPageCnt = (picData.Length + 16 + FRAME_SIZE_512 - 1) / FRAME_SIZE_512;

                SetMsg(MultiLanguage.GetContorlText("正在传送数据... ..."), string.Empty);
                int nPos = 0;
                byte dataBuf = 0;
                // Picks the first buffer with the lowest use count and increments it. Indexes 0 to
                // 2 become buffer numbers 1 to 3, and 0 never names a buffer.
                int min = bufferUse.Min();
                for (int i = 0; i < bufferUse.Length; i++)
                {
                    if (min == bufferUse[i])
                    {
                        dataBuf = (byte)(i + 1);
                        bufferUse[i]++;
                        break;
                    }
                }
                if (dataBuf == 0)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                    return 2;
                }

                // Each page holds a 16-byte head plus 8 frames of 62 bytes, 512 bytes in all,
                // written to the device at offset i * 512.
                for (int i = 0; i < nPageCnt; i++)
                {
                    TP3000_RXFRAME_DATAINF pageData = new TP3000_RXFRAME_DATAINF();
                    pageData.UserId = userId;
                    pageData.DataType = dataBuf;
                    pageData.TargetAdr = (uint)(i * FRAME_SIZE_512);
                    pageData.PageSn = (ushort)i;
                    // Page 0 carries the label header in its 16-byte head, and every later page
                    // carries 16 bytes of pixel data there. In the 1000-byte example, page 0's
                    // frames take bytes 0 to 495, and page 1 takes 496 to 511 in its head and the
                    // rest in its frames.
                    if (i == 0)
                    {
                        Array.Copy(label.ToBytes(), pageData.FrameData, 16);
                    }
                    else
                    {
                        // Flags the final page so the device can tell the chunk is complete.
                        if (i == nPageCnt - 1)
                        {
                            pageData.LastPage = 1;
                        }
                        // Near the end, Min clips the copy to the bytes left, so nothing past
                        // picData is read.
                        Array.Copy(picData, nPos, pageData.FrameData, 0, Math.Min(16, picData.Length - nPos));
                        nPos += Math.Min(16, picData.Length - nPos);
                    }

                    // Frames are numbered one after the page's own sequence number.
                    int nFrmIdx = pageData.FrameSn + 1;
                    for (int j = 0; j < FRAME_PER_PAGE; j++)
                    {
                        TP3000_RXFRAME_DATA frame = new TP3000_RXFRAME_DATA();
                        frame.DataType = dataBuf;
                        frame.FrameSn = (byte)(nFrmIdx++);
                        // Frames past the end of the data get length 0 and are sent with their
                        // zeroed payload.
                        int len = Math.Min(62, picData.Length - nPos);
                        Array.Copy(picData, nPos, frame.FrameData, 0, len);
                        nPos += len;
                        pageData.dataList.Add(frame);
                    }
                    // Always records 8 * 62 + 16 = 512, whatever part of the last page holds real
                    // data.
                    pageData.PageSize = (ushort)(pageData.dataList.Count * 62 + 16);
                    byte[] writeData = pageData.ToBytes();

                    if (!BulkWrite(writeData, writeData.Length, 500))
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                        return 2;
                    }
                    // A 16-byte acknowledgement per page both paces the upload and refreshes the
                    // status flags.
                    byte[] readbyte = new byte[16];
                    if (!BulkRead(readbyte, readbyte.Length, 500))
                    {
                        SetMsg(string.Empty, MultiLanguage.GetContorlText("传输数据错误"));
                        return 2;
                    }
                    _TP3000ptFlag.Refresh(readbyte);
                }
                // 1 signals success to TP3000PrintImage; 2 signals a failure whose message is
                // already set.
                return 1;
            }
        }
        private void SetMsg(string state, string error)
        {
            try
            {
                // The properties keep the last non-empty text, while the labels receive both raw
                // values, so an empty argument clears its label.
                if (!String.IsNullOrEmpty(state)) this.state = state;
                if (!String.IsNullOrEmpty(error)) this.error = error;
                // Asynchronous, so the worker never blocks on the UI thread. A failure such as a
                // missing window handle is swallowed.
                BeginInvoke(updateTxt, new object[] { state, error });
            }
            catch
            {

            }
        }
        /// <summary>
        /// 获取设备当前状态
        /// </summary>
        /// <returns></returns>
        private bool DevCheckErrMsg(bool blnRuning)
        {

            // Only the TP3000 type is checked; any other type reports no fault.
            if (OEMUsbCtrlFunc.IsTP3000(_devtype))
            {
                // Faults are checked in a fixed order, and the first one found sets the message
                // and returns true. Media counts as loaded if either fixed flag is set.
                if(!(_TP3000ptFlag.dSta.MedlrFixed || _TP3000ptFlag.dSta.MedmFixed))
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印介质未装好"));
                    return true;
                }
                if (!_TP3000ptFlag.dSta.TPHSites)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印头未下压"));
                    return true;
                }
                if (_TP3000ptFlag.dSta.MedChkEnd)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("打印介质用完"));
                    return true;
                }

                if (_TP3000ptFlag.dSta.RibChkEnd)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("色带用完"));
                    return true;
                }

                if (_TP3000ptFlag.dSta.CutErr)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("切刀出错"));
                    return true;
                }


                if (_TP3000ptFlag.dSta.FeederErr)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("给料器出错"));
                    return true;
                }

                if (_TP3000ptFlag.dSta.JackErr)
                {
                    SetMsg(string.Empty, MultiLanguage.GetContorlText("顶杆出错"));
                    return true;
                }
            }

            return false;
        }
        private void InitImageData(Image printImg)
        {
            // Forces a collection before each large bitmap is allocated.
            GC.Collect();
            SetMsg(MultiLanguage.GetContorlText("正在收集图像数据... ..."), string.Empty);


            SizeF validSize = CurrentSetting.GetValidBounds().Size;
            _bmpPrint = new Bitmap(printImg);
            if (OEMUsbCtrlFunc.IsTP3000(_devtype))
            {
                // One raster line per length unit times Dpi, rounded. For example, 30 * 8 + 0.5
                // gives 240.
                _nColumnTotalCnt = (int)(_currentprintPageLength * CurrentSetting.Dpi + 0.5);
                // The usable area is the page length and the tape width minus the model's padding,
                // in dots. It sets the vertical centering below.
                validSize.Width = (int)((_currentprintPageLength - (currentGeneral.Padding.Left + currentGeneral.Padding.Right)) * CurrentSetting.Dpi + 0.5);

                validSize.Height = (int)((currentGeneral.TapeWidth - (currentGeneral.Padding.Bottom + currentGeneral.Padding.Top)) * CurrentSetting.Dpi + 0.5);
            }
            // Resets the line counters that TP3000Transfer and TP3000PrintImage consume for this
            // image.
            _nColumnLeft = _nColumnTotalCnt;
            _nCurrentFrame = 0;

            // The canvas is the full line count wide and MaxDotValue high, with a white
            // background. The image is centered horizontally plus HOffset; for example, a
            // 200-pixel image on a 240-line canvas starts at (int)20.5 = 20.
            Bitmap dst = new Bitmap(_nColumnTotalCnt, CurrentSetting.MaxDotValue, PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(dst);
            g.Clear(Color.White);
            ////始终居中处理
            int offsetX = (int)((dst.Width - _bmpPrint.Width) / 2.0 + 0.5 + CurrentSetting.HOffset);
            // By default the image is aligned to the bottom edge. The TP3000 branch below replaces
            // this with centering of the usable height.
            int offsetY = dst.Height - _bmpPrint.Height;
            if (OEMUsbCtrlFunc.IsTP3000(_devtype))
            {
                // Centers the usable height, not the image height, so the padding stays balanced.
                offsetY = (int)((dst.Height - validSize.Height) / 2.0 + 0.5);
            }
            else if (OEMUsbCtrlFunc.IsMP5056(_devtype))
            {
                // For that device type both axes use the other offset, and HOffset instead shifts
                // the image vertically.
                offsetX = (int)((dst.Width - _bmpPrint.Width) / 2.0 + 0.5 + CurrentSetting.VOffset);
                offsetY = (int)((dst.Height - validSize.Height) / 2.0 + 0.5 - CurrentSetting.HOffset);
            }
            // Draws at source pixel size without scaling; parts outside the canvas are clipped.
            g.DrawImage(_bmpPrint,
                new RectangleF(offsetX, offsetY, _bmpPrint.Width, _bmpPrint.Height),
                new RectangleF(0, 0, _bmpPrint.Width, _bmpPrint.Height),
                GraphicsUnit.Pixel);
            g.Dispose();
            _bmpPrint.Dispose();
            // A rotation value of 3 flips the whole page 180 degrees before conversion.
            if (CurrentSetting.PaperModel.PrintRotate == 3)
                dst.RotateFlip(RotateFlipType.Rotate180FlipNone);
            _bmpPrint = dst;
            // The converter takes the rendered canvas, and TP3000Transfer then reads raster rows
            // from it.
            _imgCnvt.SetImg(_bmpPrint);
            _bmpPrint.Dispose();
            // Collects the youngest generation after each image.
            GC.Collect(0);
        }

        /// <summary>
        /// 停止打印
        /// </summary>
        /// <returns></returns>
        private bool StopPrint()
        {
            // Sends the same stop option used on cancellation. Only the TP3000 type returns true.
            if (OEMUsbCtrlFunc.IsTP3000(_devtype))
            {
                TP3000SendCmd(TP3000_CMD_SET_PRTOPT, 0, new byte[] { 4 });
                return true;
            }
            return false;
        }
        private void InitPrintImages()
        {
            // Three modes: LocalDevice prepares a lazy image sequence, other non-NONE modes expand
            // print configs, and NONE expands the supplied images.
            if (ProgrammingLanguage.Equals(HCreatePrintHelper.ProgrammingLanguage.LocalDevice))
            {
                PrintDriver_Device printDriver = null;
                if (PrintSetting != null)
                {
                    printDriver = new PrintDriver_Device();
                    printDriver.printSetting = PrintSetting;
                    try
                    {
                        // A new token source per call, so each enumerator can be cancelled on its
                        // own.
                        cancellationTokenSource = new CancellationTokenSource();
                        bitmapEnumerator = printDriver.BuildPrintImageList(cancellationTokenSource.Token).GetEnumerator();
                    }
                    catch
                    {

                    }
                }
            }
            else if (!ProgrammingLanguage.Equals(HCreatePrintHelper.ProgrammingLanguage.NONE))
            {
                //获取打印设置
                if (_currentsetting.OneByOne)
                {
                    //一对一复制模式
                    for (int index = 0; index < _currentsetting.Copy; index++)
                    {
                        // One-by-one repeats the whole set: configs A, B with 2 copies give A B A
                        // B.
                        for (int i = 0; i < allPrintConfigs.Count; i++)
                        {
                            printConfigs.Add(allPrintConfigs[i]);
                        }
                    }
                }
                else
                {
                    //一次性完成打印
                    for (int i = 0; i < allPrintConfigs.Count; i++)
                    {
                        // Otherwise each entry is repeated in place: A, B with 2 copies give A A B
                        // B.
                        for (int index = 0; index < _currentsetting.Copy; index++)
                        {
                            printConfigs.Add(allPrintConfigs[i]);
                        }
                    }
                }
            }
            else
            {
                // Cleared first so a resume rebuilds the full list before picReDo_Click removes
                // printed pages.
                _allPageTapLengths.Clear();
                _allImages.Clear();
                if (_currentsetting.OneByOne)
                {
                    //一对一复制模式
                    for (int index = 0; index < _currentsetting.Copy; index++)
                    {
                        for (int i = 0; i < Images.Count; i++)
                        {
                            _allImages.Add(Images[i]);
                            // Missing tape lengths reuse the last supplied one, or 0 when none
                            // were given; 0 makes TP3000PrintImage derive the length.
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
                    //一次性完成打印
                    for (int i = 0; i < Images.Count; i++)
                    {
                        for (int index = 0; index < _currentsetting.Copy; index++)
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
                //处理同列
                if (_currentsetting.DieCutCount > 1)
                {
                    // With more than one item per row, entries are merged side by side into one
                    // wider image per printed row.
                    List<Image> allImages = new List<Image>();
                    List<float> allPageTapLengths = new List<float>();
                    for (int i = 0; i < _allImages.Count; i++)
                    {
                        // Every merged row is sized from the first image, so the images are
                        // expected to share one size.
                        int width = _allImages[0].Width;
                        int height = _allImages[0].Height;
                        // Width is count times the image width plus the gap and both paddings per
                        // join, in dots. For example, 200 px, 2 per row, gap 2, padding 1 + 1 and
                        // Dpi 8 give 400 + 4 * 8 = 432.
                        Bitmap image = new Bitmap((int)(width * _currentsetting.DieCutCount + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * (_currentsetting.DieCutCount - 1) * _currentsetting.Dpi), height);
                        Graphics g = Graphics.FromImage(image);
                        g.Clear(Color.White);
                        if (_currentsetting.DieCutSame)
                        {
                            for (int j = 0; j < _currentsetting.DieCutCount; j++)
                            {
                                // Item j starts after j images and j joins; in that example, item
                                // 1 starts at 200 + 32 = 232.
                                var offset = j == 0 ? 0 : (int)(width * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                g.DrawImage(_allImages[i], offset, 0);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < _currentsetting.DieCutCount; j++)
                            {
                                // Takes consecutive images into one row; a short final row leaves
                                // its remaining slots white.
                                if (_allImages.Count > i + j)
                                {
                                    var offset = j == 0 ? 0 : (int)(width * j + (_currentsetting.DieCutGap + _currentsetting.PaperModel.Padding.Left + _currentsetting.PaperModel.Padding.Right) * j * _currentsetting.Dpi);
                                    g.DrawImage(_allImages[i + j], offset, 0);
                                }
                            }
                            // Skips the images just merged, so each image is used once.
                            i = i + _currentsetting.DieCutCount - 1;
                        }
                        g.Dispose();
                        allImages.Add(image);
                        // A merged row takes the tape length of its last slot's index, or the last
                        // known length past the end.
                        if (_allPageTapLengths.Count > i)
                        {
                            allPageTapLengths.Add(_allPageTapLengths[i]);
                        }
                        else
                        {
                            allPageTapLengths.Add(_allPageTapLengths.LastOrDefault());
                        }
                    }
                    // The merged rows replace the expanded lists, so the page count becomes the
                    // number of rows.
                    _allImages = allImages;
                    _allPageTapLengths = allPageTapLengths;
                }
            }
        }

        /// <summary>
        /// 检查网络状态
        /// </summary>
        /// <returns></returns>
        private bool CheckNet()
        {
            // Tests connectivity by resolving a fixed public host name. Any exception, such as a
            // failed DNS lookup, gives false.
            try
            {
                Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        private void WriteLog(string txt)
        {
            try
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(1, true);
                File.WriteAllText(Application.StartupPath + @"\printerror.txt", string.Format("{0}-{1}", txt, st.ToString()));
            }
            catch
            {
            }
        }
    }
}
