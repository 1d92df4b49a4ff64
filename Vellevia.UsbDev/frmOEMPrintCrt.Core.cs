using System;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// frmOEMPrintCrt 的界面字段、界面回调与设备通道（打开/关闭、设备占用、TP3000 命令帧与批量读写、直接发送）。
    /// 通道按设备路径选择：USB（OEMUsbCtrlFunc，hdev）、网络“ip:端口”（tcpSocket）、串口 COMn（serialPortUtil）。
    /// </summary>
    public partial class frmOEMPrintCrt
    {
        private const string CLOSE = "关闭";
        private const string STOP = "终止打印";

        private System.Windows.Forms.Label lblmsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox PrtCntEdit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox PrtContIn;
        private System.Windows.Forms.Button btnAssStop;
        private System.Windows.Forms.Timer timerStart;
        private System.Windows.Forms.Label lblerror;
        private System.Windows.Forms.Button picReDo;

        public UpdateTxt updateTxt;
        public UpdateBtn updateBtn;
        public UpdatePrtCnt updatePrtCnt;
        public UpdatePrtCaption updatePrtCaption;
        public UpdatePrtContIn updatePrtContIn;
        public ResultPrint resultPrint;

        /// <summary>
        /// 用户设置的纵向/横向偏移（CurrentSetting 赋值时取自设置），打印时在其上叠加选项偏移。
        /// </summary>
        private int _userVOffset = 0;
        private int _userHOffset = 0;

        /// <summary>
        /// 上一次打印线程未结束时，启动定时器（默认间隔 100 ms）最多再等的次数；固件升级等待时也用作每次休眠毫秒数。
        /// </summary>
        private const int RestartWaitTicksMax = 50;

        /// <summary>
        /// JcPrint 走纸进度轮询间隔（毫秒）。
        /// </summary>
        private const int JcPollIntervalMs = 200;

        /// <summary>
        /// Posts to the UI thread; a missing delegate, a form without handle or a disposed form is
        /// skipped, so print threads never fail on a closed window.
        /// </summary>
        private void SafeBeginInvoke(Delegate method, params object[] args)
        {
            // Posting to a form without a handle throws, hence the checks. The catch covers a form
            // that closes between the check and the call.
            if (method == null || IsDisposed || !IsHandleCreated) return;
            try
            {
                BeginInvoke(method, args);
            }
            catch
            {
            }
        }

        private void SetMsg(string state, string error)
        {
            // Only non-empty values are stored; the UI gets both, so an empty argument clears its
            // label.
            if (!String.IsNullOrEmpty(state)) this.state = state;
            if (!String.IsNullOrEmpty(error)) this.error = error;
            SafeBeginInvoke(updateTxt, new object[] { state, error });
        }

        /// <summary>
        /// A USB device is this form's while no other open form has registered its path.
        /// Network and serial paths are not shared, so they are always this form's.
        /// </summary>
        private bool IsMyDevice()
        {
            // An empty path also counts as this form's; OpenPrinter then refuses it.
            if (string.IsNullOrEmpty(_strDevPath) || !ValidationUtil.IsUsbPort(_strDevPath)) return true;
            lock (_staticDevLock)
            {
                string owner;
                // A path that no form has registered counts as free.
                return !formHandleDic.TryGetValue(_strDevPath, out owner) || owner == formHandle;
            }
        }

        /// <summary>
        /// 打开设备：USB 打开句柄并登记占用；网络按“ip:端口”连 TCP；串口打开 COM 口。
        /// </summary>
        private bool OpenPrinter()
        {
            if (string.IsNullOrEmpty(_strDevPath)) return false;
            try
            {
                if (ValidationUtil.IsUsbPort(_strDevPath))
                {
                    // When the USB layer is disabled, every USB path fails to open.
                    if (!OEMUsbCtrlFunc.IsEnabled) return false;
                    lock (_staticDevLock)
                    {
                        string owner;
                        if (formHandleDic.TryGetValue(_strDevPath, out owner) && owner != formHandle) return false;
                        // A handle that is already open is reused, so repeated calls do not open
                        // the device twice.
                        if (hdev == (IntPtr)(-1))
                        {
                            hdev = OEMUsbCtrlFunc.OpenByPath(_strDevPath);
                        }
                        if (hdev == (IntPtr)(-1)) return false;
                        // Both maps are written under the lock, so other forms see the path as
                        // taken from here on; ClosePrinter removes both entries together.
                        deviceHandleDic[_strDevPath] = hdev;
                        formHandleDic[_strDevPath] = formHandle;
                    }
                    return true;
                }
                if (ValidationUtil.IsNetPort(_strDevPath))
                {
                    // A connected socket is reused; a dropped one is replaced by a new socket.
                    if (tcpSocket != null && tcpSocket.Connected) return true;
                    string ip;
                    int port;
                    if (!ValidationUtil.IPPortParse(_strDevPath, out ip, out port)) return false;
                    tcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // These timeouts bound blocking Send and Receive; TP3000BulkRead sets its own
                    // receive timeout for each read.
                    tcpSocket.ReceiveTimeout = 2000;
                    tcpSocket.SendTimeout = 2000;
                    IAsyncResult ar = tcpSocket.BeginConnect(ip, port, null, null);
                    // A device that does not answer within 2 s counts as absent.
                    if (!ar.AsyncWaitHandle.WaitOne(2000) || !tcpSocket.Connected)
                    {
                        tcpSocket.Close();
                        return false;
                    }
                    // Completes the pending connect; any exception it throws is caught below and
                    // turns into false.
                    tcpSocket.EndConnect(ar);
                    return true;
                }
                if (ValidationUtil.IsSerialPort(_strDevPath))
                {
                    // An open port is reused rather than opened again.
                    return serialPortUtil.comDevice.IsOpen || serialPortUtil.OpenComPort(_strDevPath);
                }
            }
            catch
            {
            }
            return false;
        }

        private void ClosePrinter()
        {
            try
            {
                if (hdev != (IntPtr)(-1))
                {
                    lock (_staticDevLock)
                    {
                        string owner;
                        // TryGetValue throws on a null key, so a null path is replaced before the
                        // lookup. Entries are removed only if this form registered them.
                        if (formHandleDic.TryGetValue(_strDevPath ?? "", out owner) && owner == formHandle)
                        {
                            formHandleDic.Remove(_strDevPath);
                            deviceHandleDic.Remove(_strDevPath);
                        }
                    }
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                    // Resets the handle to the closed marker, so the next OpenPrinter opens the
                    // device anew.
                    hdev = (IntPtr)(-1);
                }
                // Every channel is checked whatever the current path is, so one left open by an
                // earlier path is closed too.
                if (tcpSocket != null && tcpSocket.Connected)
                {
                    tcpSocket.Shutdown(SocketShutdown.Both);
                    tcpSocket.Close();
                }
                if (serialPortUtil.comDevice.IsOpen)
                {
                    serialPortUtil.CloseComPort();
                }
            }
            catch
            {
            }
        }

        public bool SendCmd(short wIndex)
        {
            return SendCmd(wIndex, (ushort)0, (ushort)0);
        }

        public bool SendCmd(short wIndex, ushort wValue)
        {
            return SendCmd(wIndex, wValue, (ushort)0);
        }

        /// <summary>
        /// Writes on whichever channel the device path names; the serial port and the network
        /// socket take the bytes as they are.
        /// </summary>
        private bool TP3000BulkWrite(byte[] data)
        {
            if (data == null) return false;
            if (ValidationUtil.IsSerialPort(_strDevPath))
            {
                return serialPortUtil.Write(data);
            }
            if (ValidationUtil.IsNetPort(_strDevPath))
            {
                try
                {
                    // A partial send counts as failure.
                    return tcpSocket.Send(data) == data.Length;
                }
                catch
                {
                    return false;
                }
            }
            return BulkWrite(data, data.Length, 500);
        }

        private bool TP3000BulkRead(byte[] buffer, int length, int timeOut)
        {
            if (ValidationUtil.IsSerialPort(_strDevPath))
            {
                return serialPortUtil.Read(buffer, length);
            }
            if (ValidationUtil.IsNetPort(_strDevPath))
            {
                try
                {
                    tcpSocket.ReceiveTimeout = timeOut;
                    // Math.Min keeps the read within the buffer. Any nonzero byte count is
                    // success, even a partial frame.
                    return tcpSocket.Receive(buffer, 0, Math.Min(length, buffer.Length), SocketFlags.None) > 0;
                }
                catch
                {
                    return false;
                }
            }
            return BulkRead(buffer, length, timeOut);
        }

        /// <summary>
        /// Drops replies still queued from earlier commands, so the next read belongs to the next
        /// command. Stops after at most 10 reads.
        /// </summary>
        private void TP3000BulkReadClear()
        {
            byte[] tmp = new byte[TP3000_RXFRAME_CMDINF.FrameLength];
            try
            {
                if (ValidationUtil.IsNetPort(_strDevPath))
                {
                    while (tcpSocket.Available > 0) tcpSocket.Receive(tmp);
                    return;
                }
                if (ValidationUtil.IsUsbPort(_strDevPath))
                {
                    // Each read waits 20 ms; the loop ends at the first failed read or after 10
                    // frames.
                    for (int i = 0; i < 10 && TP3000BulkRead(tmp, tmp.Length, 20); i++) { }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// TP3000 命令帧：写命令后读一帧状态，刷新 _TP3000ptFlag；打印中且张数变化时刷新界面计数。
        /// </summary>
        public bool TP3000SendCmd(short wIndex, ushort wValue, byte[] data = null)
        {
            if (!IsMyDevice()) return false;
            // The cast keeps only the low 8 bits of wIndex.
            byte[] cmdData = new TP3000_RXFRAME_CMDINF((byte)wIndex, data).ToBytes();
            if (!TP3000BulkWrite(cmdData)) return false;
            byte[] list = new byte[TP3000_RXFRAME_CMDINF.FrameLength];
            if (!TP3000BulkRead(list, list.Length, 500)) return false;
            // Flags are refreshed only after a successful read; on failure the previous flags
            // stay.
            _TP3000ptFlag.Refresh(list);
            // The counter is posted only while printing and only when the page count changed, not
            // on every status poll.
            if (_TP3000ptFlag.dSta.PrintSta && _nPagePrinted != _TP3000ptFlag.dSta.PageCnt)
            {
                _nPagePrinted = _TP3000ptFlag.dSta.PageCnt;
                SafeBeginInvoke(updatePrtCnt, new object[] { Convert.ToString(_nPagePrinted) });
            }
            return true;
        }

        /// <summary>
        /// 写命令帧后读回 readLen 字节（默认 20，与其它调用读同一命令时相同）；失败返回 null。
        /// </summary>
        public byte[] TP3000SendCmdReturn(short wIndex, ushort wValue, byte[] data, int readLen = 20)
        {
            if (!IsMyDevice()) return null;
            byte[] cmdData = new TP3000_RXFRAME_CMDINF((byte)wIndex, data).ToBytes();
            if (!TP3000BulkWrite(cmdData)) return null;
            byte[] ret = new byte[readLen];
            // The whole buffer is returned even if fewer bytes arrived; unfilled bytes stay 0.
            return TP3000BulkRead(ret, readLen, 500) ? ret : null;
        }

        /// <summary>
        /// 状态是否为“打印中”：只看本窗体 SendCmd 会刷新的 T5080、MP5056 与 KP（网络）状态寄存器。
        /// </summary>
        private bool DevPrinting()
        {
            // For any other device type this reports not printing, so WaitDevRun runs its full
            // wait and returns false.
            if (UsbCtrlFunc.IsT5080(_devtype)) return _T5080ptFlag.printingStation;
            if (UsbCtrlFunc.IsMP5056(_devtype)) return _MP50ptFlag.PrtSta;
            if (UsbCtrlFunc.IsKP(_devtype)) return _KPFlag.FSTA_REG.PrtSta;
            return false;
        }

        private bool DevCommandBusy()
        {
            // For any other device type this reports not busy, so WaitComOk returns true after the
            // first successful query.
            if (UsbCtrlFunc.IsT5080(_devtype)) return _T5080ptFlag.deviceBusy;
            if (UsbCtrlFunc.IsMP5056(_devtype)) return _MP50ptFlag.ComExeSta;
            if (UsbCtrlFunc.IsKP(_devtype)) return _KPFlag.FSTA_REG.sDevBusy;
            return false;
        }

        /// <summary>
        /// 等待设备执行完命令：每 500 ms 查询一次，最多 20 次（约 10 秒）；查询失败、取消或超时返回 false。
        /// </summary>
        private bool WaitComOk()
        {
            for (int count = 20; count > 0; count--)
            {
                // The sleep comes before the first query, so even an idle device takes at least
                // 500 ms.
                Thread.Sleep(500);
                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
                if (!DevCommandBusy()) return true;
                // Cancel is checked after the status, so a command that has finished still returns
                // true.
                if (_bCancelled) return false;
            }
            return false;
        }

        /// <summary>
        /// 等待设备开始打印：每 500 ms 查询一次，最多 20 次（约 10 秒）。
        /// </summary>
        private bool WaitDevRun()
        {
            for (int count = 20; count > 0; count--)
            {
                Thread.Sleep(500);
                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
                if (DevPrinting()) return true;
                if (_bCancelled) return false;
            }
            return false;
        }

        /// <summary>
        /// 终止打印：设备在打印时发停止命令，再每 120 ms 查询一次（最多 50 次）直到停下或报错；
        /// 设备空闲时视为已停止。
        /// </summary>
        private bool StopPrint()
        {
            // DevPrinting reads cached flags, so the status is queried first.
            if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
            if (!DevPrinting()) return true;
            if (!SendCmd(CMD_STOP_PRINT, 0)) return false;
            for (int i = 0; i < 50; i++)
            {
                Thread.Sleep(120);
                if (!SendCmd(CMD_INQUIRY_STA, 0)) return false;
                if (DevCheckErrMsg(true))
                {
                    // Reposts the stored state and error fields; a device error also ends the wait
                    // as stopped.
                    SetMsg(state, error);
                    return true;
                }
                if (!DevPrinting())
                {
                    SetMsg(MultiLanguage.GetContorlText("打印被终止！"), string.Empty);
                    return true;
                }
            }
            // Still printing after about 6 s (50 × 120 ms) counts as failure.
            return false;
        }

        /// <summary>
        /// 展开本次要打印的页：普通打印按份数展开（逐份模式 A B A B，否则 A A B B），缺页长的页沿用最后一个页长；
        /// 彩色打印每个颜色层一张图、只打一次，颜色取调用方给的 Colors/ColorNames。LocalDevice 语言由打印时的驱动出图，这里不展开。
        /// </summary>
        private void InitPrintImages()
        {
            // All lists are cleared first, so an empty source leaves no pages from the previous
            // job.
            _allPageTapLengths.Clear();
            _allImages.Clear();
            _allCutPaths.Clear();
            _allColors.Clear();
            _allColorNames.Clear();
            if (Images == null || Images.Count == 0) return;
            if (CurrentSetting.Option.ChromaticPrinting)
            {
                for (int j = 0; j < Images.Count; j++)
                {
                    _allImages.Add(Images[j]);
                    // Every colour layer uses the first page length.
                    _allPageTapLengths.Add(PageTapLengthAt(0));
                    // Colors and ColorNames may be shorter than Images; missing entries become
                    // black and an empty name.
                    _allColors.Add(j < Colors.Count ? Colors[j] : Color.Black);
                    _allColorNames.Add(j < ColorNames.Count ? ColorNames[j] : string.Empty);
                }
                // Only one cut path is kept for all layers.
                if (CutPaths != null && CutPaths.Count > 0) _allCutPaths.Add(CutPaths[0]);
                return;
            }
            // A copy count below 1 still prints once. Example: pages A and B with 3 copies give A
            // B A B A B one by one, otherwise A A A B B B.
            int copies = Math.Max(1, _currentsetting.Copy);
            if (_currentsetting.OneByOne)
            {
                for (int c = 0; c < copies; c++)
                    for (int j = 0; j < Images.Count; j++) AddPrintPage(j);
            }
            else
            {
                for (int j = 0; j < Images.Count; j++)
                    for (int c = 0; c < copies; c++) AddPrintPage(j);
            }
        }

        private float PageTapLengthAt(int index)
        {
            if (PageTapLengths == null || PageTapLengths.Count == 0) return 0;
            // Example: lengths {40, 50} at index 3 give 50.
            return PageTapLengths.Count > index ? PageTapLengths[index] : PageTapLengths.Last();
        }

        private void AddPrintPage(int index)
        {
            _allImages.Add(Images[index]);
            _allPageTapLengths.Add(PageTapLengthAt(index));
            // Cut paths are added only where present, so _allCutPaths can be shorter than
            // _allImages and its indexes need not match.
            if (CutPaths != null && CutPaths.Count > index) _allCutPaths.Add(CutPaths[index]);
        }

        /// <summary>
        /// 上传打印记录（用户行为）。
        /// </summary>
        public void UploadCould()
        {
            SaveUserAction();
        }

        /// <summary>
        /// Uploads only when labels were printed; the counters are reset only when the service
        /// answers ResultCode 0, so after a failure they are kept for the next attempt.
        /// </summary>
        private bool SaveUserAction()
        {
            try
            {
                if (ShareMemery.PCUserAction.PrintLabelCount > 0)
                {
                    // Without name resolution no upload is tried and the counters are kept.
                    if (!CheckNet()) return false;
                    var res = WebApiUtils.HttpPost("https://api.labelcloud.example:8788/api/upload/SavePCUserAction", JsonConvert.SerializeObject(ShareMemery.PCUserAction));
                    var result = JsonConvert.DeserializeObject<Result>(res);
                    // A null reply or a nonzero ResultCode keeps the counters; a parse exception
                    // is swallowed below.
                    if (result != null && result.ResultCode == 0)
                    {
                        ShareMemery.PCUserAction.PrintLength = 0;
                        ShareMemery.PCUserAction.PrintLabelCount = 0;
                        ShareMemery.PCUserAction.LinkUseCount = 0;
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private bool CheckNet()
        {
            try
            {
                // This tests only name resolution, not whether the upload service can be reached.
                System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 直接发送打印语言文本（ZPL 等）：按代码页编码后发送。times 为发送次数。
        /// </summary>
        public bool SendStr(string str, int codePage, int times)
        {
            if (string.IsNullOrEmpty(str)) return false;
            // GetEncoding throws for an unknown code page; nothing here catches it.
            byte[] data = System.Text.Encoding.GetEncoding(codePage).GetBytes(str);
            bool ok = true;
            // A times value below 1 still sends once. The loop stops at the first failed send, and
            // every send opens and closes the device.
            for (int i = 0; i < Math.Max(1, times) && ok; i++)
            {
                ok = SendByte(data);
            }
            return ok;
        }

        /// <summary>
        /// 直接发送字节（TSPL/CPCL 等）：打开设备、分块写入、关闭。
        /// </summary>
        public bool SendByte(byte[] data)
        {
            if (data == null || data.Length == 0) return false;
            if (!OpenPrinter())
            {
                SetMsg(string.Empty, MultiLanguage.GetContorlText("无可用设备！"));
                return false;
            }
            try
            {
                if (ValidationUtil.IsNetPort(_strDevPath))
                {
                    tcpSocket.Send(data);
                    return true;
                }
                // USB and serial writes go in 4 KB pieces.
                const int chunk = 4096;
                for (int pos = 0; pos < data.Length; pos += chunk)
                {
                    // Example: 10000 bytes go out as 4096, 4096 and 1808.
                    byte[] part = new byte[Math.Min(chunk, data.Length - pos)];
                    Array.Copy(data, pos, part, 0, part.Length);
                    if (!TP3000BulkWrite(part)) return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // The device is closed even after a failure, which also releases this form's USB
                // claim.
                ClosePrinter();
            }
        }
    }
}
