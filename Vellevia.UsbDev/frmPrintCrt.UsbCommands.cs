/*
 * Drives a USB printer through vendor control requests. The public power-off-time getter and
 * setter first check the device through OpenIdleLP, then issue one command with SendCmd, and
 * always call CloseUsbDev in a finally block. SendCmd clears the shared reply buffer and sends the
 * request with a 500 timeout. It then decodes the reply into a flag object chosen by _devtype,
 * posting the printed page count to the form with BeginInvoke. Handle state lives in Prt.hDev and
 * Prt.UsbOpen, which OpenUsbDev, ReopenUsbDev and CloseUsbDev keep in step; GetDev also refreshes
 * devName and _devtype from _strDevPath.
 */
namespace Vellevia.UsbDev
{
    using Vellevia.Forms;
    using Vellevia.LibCore;
    using Vellevia.LibCore.Utils;
    using Vellevia.Utils;
    using System;
    using System.Drawing.Imaging;
    using System.Management;
    using System.Security;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;
    using ZXing;

    public partial class frmPrintCrt : Form
    {
        /// <summary>
        /// 查询当前掉电时间
        /// </summary>
        public bool GetLPPowerOffTime(string devicePath, out int seconds, out string errMsg)
        {
            // Both outputs are set before the try, so every return path leaves them defined,
            // including one where the catch swallows an exception; on failure seconds stays 0.
            seconds = 0;
            errMsg = string.Empty;
            try
            {
                if (!this.OpenIdleLP(devicePath, out errMsg))
                {
                    return false;
                }
                // SendCmd decodes the reply into _ptFlag, so SendData is read only after the
                // request succeeded; a failed request falls through to return false.
                if (this.SendCmd(65))
                {
                    seconds = this._ptFlag.SendData;
                    return true;
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every path, including when OpenIdleLP fails; CloseUsbDev does nothing
                // unless Prt.UsbOpen is set.
                this.CloseUsbDev();
            }
            return false;
        }

        /// <summary>
        /// 设置掉电时间
        /// </summary>
        public bool SetLPPowerOffTime(string devicePath, int seconds, out string errMsg)
        {
            // If an exception is swallowed below, the method returns false with errMsg still
            // empty.
            errMsg = string.Empty;
            try
            {
                if (!this.OpenIdleLP(devicePath, out errMsg))
                {
                    return false;
                }
                // The cast keeps only the low 16 bits, so 70000 is sent as 4464 (70000 - 65536)
                // and -1 as 65535.
                return this.SendCmd(66, (ushort)seconds);
            }
            catch
            {
            }
            finally
            {
                this.CloseUsbDev();
            }
            return false;
        }

        /// <summary>
        /// Stores the path in _strDevPath for later GetDev calls. It fails when GetPrintState
        /// fails, using the third output as the message if errMsg is empty, and also fails when
        /// _devtype is not an LP type.
        /// </summary>
        private bool OpenIdleLP(string devicePath, out string errMsg)
        {
            this._strDevPath = devicePath;
            // 获取设备状态.
            string text1;
            string text2;
            if (!this.GetPrintState(out text1, out errMsg, out text2))
            {
                if (string.IsNullOrEmpty(errMsg))
                {
                    errMsg = text2;
                }
                return false;
            }
            if (!UsbCtrlFunc.IsLP(this._devtype))
            {
                errMsg = MultiLanguage.GetContorlText("当前设置机型与连接机型不符！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only forwards to SaveUserAction.
        /// </summary>
        public void UploadCould()
        {
            this.SaveUserAction();
        }

        /// <summary>
        /// 打开USB 设备句柄.
        /// </summary>
        private bool OpenUsbDev()
        {
            // An open handle is reused rather than replaced, so callers can call this repeatedly.
            if (this.Prt.UsbOpen)
            {
                return true;
            }
            // Both InvalidHandleValue and NullHandle count as failure; the message is shown
            // through SetMsg and UsbOpen stays false.
            this.Prt.hDev = this.GetDev();
            if ((this.Prt.hDev == Win32Usb.InvalidHandleValue) || (this.Prt.hDev == Win32Usb.NullHandle))
            {
                this.SetMsg(string.Empty, MultiLanguage.GetContorlText("打开设备失败。"));
                this.Prt.UsbOpen = false;
                return false;
            }
            this.Prt.UsbOpen = true;
            return true;
        }

        /// <summary>
        /// 重新打开USB 设备(线程安全，并自动关闭旧句柄，带重试机制)
        /// </summary>
        /// <returns>是否成功打开设备</returns>
        private bool ReopenUsbDev()
        {
            // Holds _usbOpenCloseLock for both the close and all retries, so another holder of
            // that lock cannot see a half-reset handle.
            lock (this._usbOpenCloseLock)
            {
                try
                {
                    // 先关闭旧句柄（如果存在）
                    if (this.Prt.hDev != Win32Usb.InvalidHandleValue && 
                        this.Prt.hDev != Win32Usb.NullHandle && 
                        this.Prt.hDev != IntPtr.Zero)
                    {
                        // Only a real handle is closed; InvalidHandleValue, NullHandle and Zero
                        // are skipped.
                        UsbCtrlFunc.CloseHandle(this.Prt.hDev);
                    }
                }
                catch (Exception ex)
                {
                    CommonUtil.Report(ex);
                    // 关闭失败也继续尝试打开新句柄
                }
                finally
                {
                    // The finally resets the state even if CloseHandle throws, so the retry loop
                    // always starts from a closed state.
                    this.Prt.hDev = Win32Usb.InvalidHandleValue;
                    this.Prt.UsbOpen = false;
                }

                // 重试打开新句柄
                const int maxRetries = 3;
                // Up to three attempts with a 100 ms sleep between them, so a total failure waits
                // about 200 ms plus the three open calls.
                for (int retry = 0; retry < maxRetries; retry++)
                {
                    this.Prt.hDev = this.GetDev();
                    
                    // 验证句柄有效性：检查是否为InvalidHandleValue、NullHandle或Zero
                    if (this.Prt.hDev != Win32Usb.InvalidHandleValue && 
                        this.Prt.hDev != Win32Usb.NullHandle && 
                        this.Prt.hDev != IntPtr.Zero)
                    {
                        // Unlike OpenUsbDev, IntPtr.Zero is also rejected here.
                        this.Prt.UsbOpen = true;
                        return true;
                    }
                    
                    // 重试前清空无效句柄
                    this.Prt.hDev = Win32Usb.InvalidHandleValue;
                    this.Prt.UsbOpen = false;
                    
                    // 最后一次重试不需要等待
                    if (retry < maxRetries - 1)
                    {
                        Thread.Sleep(100);
                    }
                }

                // After three failures hDev is InvalidHandleValue and UsbOpen is false.
                return false;
            }
        }

        private IntPtr GetDev()
        {
            // devName and _devtype are refreshed on every open, so SendCmd decodes replies for the
            // device opened last.
            devName = UsbCtrlFunc.GetDevName(this._strDevPath);
            _devtype = UsbCtrlFunc.GetDevType(this._strDevPath);
            // For SP600 a second handle is kept in _ptControl.DevHandle, and any previous one is
            // closed first; the returned handle comes from a separate OpenByPath call.
            if (devName == "SP600")
            {
                if (_ptControl.DevHandle != Win32Usb.InvalidHandleValue &&
                    _ptControl.DevHandle != Win32Usb.NullHandle &&
                    _ptControl.DevHandle != IntPtr.Zero)
                {
                    UsbCtrlFunc.CloseHandle(_ptControl.DevHandle);
                }
                _ptControl.DevHandle = UsbCtrlFunc.OpenByPath(this._strDevPath);
            }
            return UsbCtrlFunc.OpenByPath(this._strDevPath);
        }

        private bool SendCmd(byte wIndex)
        {
            // Sends the command with a value of 0.
            return this.SendCmd(wIndex, (ushort)0);
        }

        private bool SendCmd(byte wIndex, ushort wValue)
        {
            // Locking on the form serializes SendCmd callers that share _btAnswer and the flag
            // objects.
            lock (this)
            {
                // Clearing first stops a short reply from leaving bytes of an earlier one in the
                // buffer.
                Array.Clear(this._btAnswer, 0, this._btAnswer.Length);
                // 发送命令到打印机
                if (UsbCtrlFunc.VendorReq(this.Prt.hDev, wIndex, wValue, this._btAnswer, 500) < 0)
                {
                    // A negative VendorReq result means failure, and no flag object is refreshed.
                    return false;
                }
                // LP, MP and TP2000 share _ptFlag. The count is posted only while PrtSta is 1 and
                // the count has changed: replies reading 5, 5 and then 6 pages post twice.
                if ((UsbCtrlFunc.IsLP(this._devtype) || UsbCtrlFunc.IsMP(this._devtype)) || UsbCtrlFunc.IsTP2000(_devtype))
                {
                    this._ptFlag.Refresh(this._btAnswer);
                    if ((this._ptFlag.FSTA_REG.PrtSta == 1) && (this._nPagePrinted != this._ptFlag.pPageCnt))
                    {
                        this._nPagePrinted = this._ptFlag.pPageCnt;
                        try
                        {
                            // BeginInvoke hands the update to the UI thread; any exception it
                            // throws is ignored, and DoEvents then pumps pending messages.
                            this.BeginInvoke(this.updatePrtCnt, new object[] { Convert.ToString(this._nPagePrinted) });
                        }
                        catch
                        {
                        }
                        Application.DoEvents();
                    }
                }
                else if ((this._devtype == 0x666) || (this._devtype == 0x202b) || (this._devtype == 0x2029))
                {
                    // These three type codes refresh _TP76ptFlag only, with no page update.
                    this._TP76ptFlag.Refresh(this._btAnswer);
                }
                else if (UsbCtrlFunc.IsSP(this._devtype))
                {
                    // Type 0x2026 is decoded by _SP600Flag and other SP types by _SPFlag. Both
                    // post the count on every call while printing, with no change check.
                    if (this._devtype == 0x2026)
                    {
                        this._SP600Flag.Refresh(this._btAnswer);
                        if (this._SP600Flag.IsPrinting)
                        {
                            this._nSPPagePrinted = this._SP600Flag.PagePrt;
                            try
                            {
                                this.BeginInvoke(this.updatePrtCnt, new object[] { Convert.ToString(this._nSPPagePrinted) });
                                Application.DoEvents();
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        this._SPFlag.Refresh(this._btAnswer);
                        if (this._SPFlag.fStaReg.PrtSta)
                        {
                            this._nSPPagePrinted = this._SPFlag.pPageCnt;
                            try
                            {
                                this.BeginInvoke(this.updatePrtCnt, new object[] { Convert.ToString(this._nSPPagePrinted) });
                                Application.DoEvents();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else if (UsbCtrlFunc.IsLCP(this._devtype))
                {
                    // For LCP, commands 14 and 15 skip decoding, and the cleared buffer is left as
                    // is.
                    if ((wIndex != 14) && (wIndex != 15))
                    {
                        this._LCPFlag.Refresh(this._btAnswer);
                        if (this._LCPFlag.FSTA_REG.bit12 == 1)
                        {
                            this._nPagePrinted = this._LCPFlag.pPageCnt;
                            // Only a positive count is posted; the method returns true either way.
                            if (this._nPagePrinted > 0)
                            {
                                try
                                {
                                    this.BeginInvoke(this.updatePrtCnt, new object[] { Convert.ToString(this._nPagePrinted) });
                                    Application.DoEvents();
                                }
                                catch
                                {
                                }
                                return true;
                            }
                        }
                    }
                }
                // A successful request returns true even for a type that matched no branch.
                return true;
            }
        }

        /// <summary>
        /// The reply goes into the caller's answer array and is not decoded, and no page count is
        /// posted; only VendorReq success is returned.
        /// </summary>
        private bool SendCmd(byte wIndex, ushort wValue, byte[] answer)
        {
            lock (this)
            {
                Array.Clear(this._btAnswer, 0, this._btAnswer.Length);
                if (UsbCtrlFunc.VendorReq(this.Prt.hDev, wIndex, wValue, answer, 500) < 0)
                {
                    return false;
                }
                return true;
            }
        }

        private void CloseUsbDev()
        {
            // Acts only when UsbOpen is set, so a second call does nothing. _ptControl.DevHandle
            // from GetDev is left open.
            if (this.Prt.UsbOpen)
            {
                UsbCtrlFunc.CloseHandle(this.Prt.hDev);
                this.Prt.hDev = Win32Usb.InvalidHandleValue;
                this.Prt.UsbOpen = false;
            }
        }
    }
}
