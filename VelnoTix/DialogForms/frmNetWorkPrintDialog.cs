/*
 * Lets the user pick a network printer address in three ways: typing ip or ip:port, choosing a
 * device found by a DNS-SD browse of _vellevia._tcp.local through dnsapi.dll, or sending WiFi
 * credentials to a USB-attached printer, which reports the IP it was given. The scan and the WiFi
 * push run on background threads and hand results back to the UI thread through Invoke. The scan
 * replaces _scanResults, whose order matches the list box rows. Choices are persisted to the exe's
 * appSettings, with the WiFi password DPAPI-encrypted, and LoadPersisted reads them back when the
 * form is built. Only the manual path updates ShareMemery.NetWorkIP and closes the dialog with OK.
 */
using Vellevia.LibCore.CloudModels;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    public partial class frmNetWorkPrintDialog : Form
    {
        // ===== 扫描结果 =====
        private class ScannedDevice
        {
            public string NetWorkIP=>string.IsNullOrEmpty(Ip)?string.Empty: $"{Ip}:{Port}";
            public string Name { get; set; }
            public string Ip { get; set; }
            /// <summary>
            /// This default matches DefaultPrinterPort, so a device built from the USB WiFi result,
            /// which sets no port, is saved with 9100.
            /// </summary>
            public int Port { get; set; } = 9100;
            public string WifiConfiguredSsid { get; set; }
            public string WifiConfiguredPwd { get; set; } = string.Empty;
        }
        /// <summary>
        /// Replaced as a whole by DoScan on the scan thread and read on the UI thread; index i here
        /// is the device shown in list box row i.
        /// </summary>
        private List<ScannedDevice> _scanResults = new List<ScannedDevice>();
        /// <summary>
        /// ScanDiscoveryTimeoutMs is how long ScanMdns sleeps while browse and resolve callbacks
        /// collect devices.
        /// </summary>
        const int DefaultPrinterPort = 9100, ScanDiscoveryTimeoutMs = 4000;

        public frmNetWorkPrintDialog()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes into the text boxes and labels
            // created there.
            LoadPersisted();
        }

        #region 手动输入门
        private void btnManual_Click(object sender, EventArgs e)
        {
            string ipIn = textNetWorkIP.Text.Trim();
            if (ipIn.IndexOf(':') < 0 && System.Text.RegularExpressions.Regex.IsMatch(ipIn, @"^\d{1,3}(\.\d{1,3}){3}$"))
            {
                ipIn = $"{ipIn}:{DefaultPrinterPort}";
            }
            // 写回规范化 ip:port 添加端口配置
            if (!ValidationUtil.IsNetPort(ipIn))
            {
                // On invalid input the box is cleared and the dialog stays open, so nothing is
                // persisted.
                MessageBox.Show("输入的IP地址无效请从新输入");
                this.textNetWorkIP.Text = ""; //设置为空
                return;
            }
            // Persists the value and publishes it to ShareMemery. Setting DialogResult then closes
            // the form when it was shown with ShowDialog.
            SaveNetWorkIP(ipIn);
            this.DialogResult = DialogResult.OK;
        }
        private void textNetWorkIP_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the address box takes the same path as the Set button.
            if (e.KeyCode == Keys.Return) btnManual_Click(sender, e);
        }
        #endregion
        #region 网络打印机门 扫描
        private void btnScan_Click(object sender, EventArgs e)
        {
            // The button stays disabled until DoScan's UI callback re-enables it, which blocks
            // overlapping scans while ScanMdns runs.
            btnScan.Enabled = false;
            lblScanStatus.Text = "扫描中...";
            lstDevices.Items.Clear();
            // Background thread, so the roughly four-second discovery wait and the cleanup delays
            // never block the UI thread, and the thread does not keep the process alive on exit.
            var t = new Thread(DoScan);
            t.IsBackground = true;
            t.Start();
        }

        //先在后台算出 found，再 Invoke 刷新界面，确保控件只在主线程访问。
        private void DoScan()
        {
            List<ScannedDevice> found;
            // Any exception leaves an empty result list, and its message goes into _scanDiag so
            // the status label can show it.
            try { found = ScanMdns(); }
            catch (Exception ex)
            {
                found = new List<ScannedDevice>();
                try { _scanDiag.Add("DoScan异常: " + ex.Message); } catch { }
            }
            _scanResults = found;
            // If the form was closed during the scan there is no handle to Invoke on, so the
            // results are dropped.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            this.Invoke((Action)(() =>
            {
                lstDevices.Items.Clear();
                foreach (var dev in _scanResults)
                {
                    string display = string.IsNullOrEmpty(dev.Name) ? "网络打印机" : dev.Name;
                    // Rows are added in _scanResults order; lstDevices_SelectedIndexChanged
                    // depends on this one-to-one index match.
                    lstDevices.Items.Add($"{display}  ({dev.Ip}:{dev.Port})");
                }

                if (_scanResults.Count == 0)
                {
                    // With no devices, the status shows the first diagnostic containing a failure
                    // or exception word ("失败" or "异常"), if any, and otherwise a same-WiFi hint.
                    string hint = _scanDiag.Find(x => x.Contains("失败") || x.Contains("异常"));
                    lblScanStatus.Text = string.IsNullOrEmpty(hint) ? "未发现 NSD 设备（请确认 PC 与打印机在同一WiFi）" : hint;
                }
                else lblScanStatus.Text = $"发现 {_scanResults.Count} 台";
                btnScan.Enabled = true;
            }));
        }

        private void lstDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstDevices.SelectedIndex == -1) return;
            int i = lstDevices.SelectedIndex;
            // Guards against a row index that no longer matches _scanResults, for example while a
            // new scan has replaced the list.
            if (i < 0 || i >= _scanResults.Count) return;
            var dev = _scanResults[i];
            if (dev == null) return;
            // 写回规范化 ip:port 添加端口配置
            textNetWorkIP.Text = $"{dev.Ip}:{dev.Port}";
            // Only the persisted settings change here; ShareMemery.NetWorkIP is updated later,
            // when the user confirms with the Set button. A scanned device has no SSID and an
            // empty password, so the stored WiFi settings are kept.
            SaveLastDevice(dev);
        }
        #endregion

        #region USB 配网（全局 OEMUsbCtrlFunc.ConfigWiFi）
        private void btnConfig_Click(object sender, EventArgs e)
        {
            // Only the SSID is required and trimmed; the password is passed as typed, spaces
            // included.
            if (string.IsNullOrEmpty(txtSsid.Text.Trim()))
            {
                MessageBox.Show("请填写 WIFI 名称(SSID)。");
                return;
            }

            btnConfig.Enabled = false;
            lblConfigStatus.Text = "下发中...";

            string ssid = txtSsid.Text.Trim();
            string pwd = txtPwd.Text;
            string errorMsg = "";
            bool ret = false;
            string ip = "";
            var t = new System.Threading.Thread(() =>
            {
                // The USB call runs only when OEM USB control is enabled and the main form's
                // current device path is a known device. Otherwise ret stays false and errorMsg
                // stays empty, so the status reads "✘ Error:" with no detail.
                if (Vellevia.UsbDev.OEMUsbCtrlFunc.IsEnabled && Vellevia.UsbDev.OEMUsbCtrlFunc.DevicePaths.Contains(MainForm.Instance.DevPath))
                {
                    using (var printCrt = new Vellevia.UsbDev.frmOEMPrintCrt())
                    {
                        // errorMsg and ip are captured locals filled by ref on this worker thread,
                        // then read in the Invoke below.
                        ret = printCrt.ConfigWiFi(ref errorMsg, ref ip, MainForm.Instance.DevPath, ssid, pwd);
                    }
                }
                // As in DoScan, a closed form gets no UI update.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                this.Invoke((Action)(() =>
                {
                    string msg = ret ? $"✔ IP:{ip}" : $"✘ Error:{errorMsg}";
                    this.lblConfigStatus.Text = msg;
                    this.btnConfig.Enabled = true;
                    if (ret)
                    {
                        var distDevice = new ScannedDevice() { Ip = ip, WifiConfiguredSsid = ssid, WifiConfiguredPwd = pwd };
                        // Persists the new IP together with the SSID and the protected password,
                        // so LoadPersisted can prefill them next time. The port falls back to the
                        // 9100 default.
                        this.SaveLastDevice(distDevice);
                        // Fills the manual box with "ip:9100" so the user can confirm it with the
                        // Set button.
                        textNetWorkIP.Text = distDevice.NetWorkIP;
                    }
                }));
            });
            t.IsBackground = true;
            t.Start();

        }
        #endregion
        //Util 工具函数。
        #region   Sfa 门应用程序设置
        private void SaveAppSetting(string key, string value)
        {
            // Every failure is swallowed, so a read-only or locked config file just means the
            // value is not saved.
            try
            {
                System.Configuration.Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Adds the key the first time and updates it afterwards; Save with Modified writes
                // only changed sections.
                if (cfg.AppSettings.Settings[key] == null) cfg.AppSettings.Settings.Add(key, value);
                else cfg.AppSettings.Settings[key].Value = value;
                cfg.Save(ConfigurationSaveMode.Modified);
                // ConfigurationManager.AppSettings is cached, so without this refresh
                // GetAppSetting would keep returning old values in this process.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch { }
        }

        /// <summary>
        /// Returns an empty string for a missing key or any read error, never null.
        /// </summary>
        private string GetAppSetting(string key)
        {
            try
            {
                if (ConfigurationManager.AppSettings[key] != null)
                    return ConfigurationManager.AppSettings[key];
            }
            catch { }
            return string.Empty;
        }

        private void SaveNetWorkIP(string value)
        {
            // An empty value is ignored, so it never overwrites the shared or stored address.
            if (!string.IsNullOrEmpty(value))
            {
                ShareMemery.NetWorkIP = value;
                this.SaveAppSetting("NetWorkIP", value);
                textNetWorkIP.Text = value;
            }
        }

        private void LoadPersisted()
        {
            try
            {

                string name = GetAppSetting("WifiLastDeviceName");
                string ip = GetAppSetting("WifiLastDeviceIp");
                string port = GetAppSetting("WifiLastDevicePort");
                string ssid = GetAppSetting("WifiConfiguredSsid");
                string pwd = GetAppSetting("WifiConfiguredPwd");
                string netIP = GetAppSetting("NetWorkIP");

                // The label shows the saved NetWorkIP, but only when a last device IP was stored
                // by SaveLastDevice.
                if (!string.IsNullOrEmpty(ip))
                {
                    lblLast.Text = $"上次连接：{netIP}";
                }
                else {
                    lblLast.Text = $"上次连接：无";
                }
                if (!string.IsNullOrEmpty(netIP)) textNetWorkIP.Text = netIP;
                else {
                    // With no saved address, the box shows the address currently held in
                    // ShareMemery.
                    textNetWorkIP.Text = ShareMemery.NetWorkIP;
                }
                if (!string.IsNullOrEmpty(ssid)) txtSsid.Text = ssid;
                // Stored passwords are decrypted; one that cannot be decrypted is shown as stored.
                if (!string.IsNullOrEmpty(pwd)) txtPwd.Text = UnprotectPwd(pwd);
            }
            catch { }
        }

        /// <summary>
        /// Each non-empty field overwrites its key, and empty fields leave the earlier value in
        /// place. The port is always written.
        /// </summary>
        private void SaveLastDevice(ScannedDevice dev)
        {
            if (!string.IsNullOrEmpty(dev.NetWorkIP)) this.SaveAppSetting("NetWorkIP", dev.NetWorkIP);
            if (!string.IsNullOrEmpty(dev.Name)) this.SaveAppSetting("WifiLastDeviceName", dev.Name);
            if (!string.IsNullOrEmpty(dev.Ip)) this.SaveAppSetting("WifiLastDeviceIp", dev.Ip);
            this.SaveAppSetting("WifiLastDevicePort", dev.Port.ToString());
            if (!string.IsNullOrEmpty(dev.WifiConfiguredSsid)) this.SaveAppSetting("WifiConfiguredSsid", dev.WifiConfiguredSsid.ToString());
            if (!string.IsNullOrEmpty(dev.WifiConfiguredPwd)) this.SaveAppSetting("WifiConfiguredPwd", ProtectPwd(dev.WifiConfiguredPwd));
        }

        // A saved password, here and in OpenDBForm, is kept encrypted for the current user (DPAPI).
        internal static string ProtectPwd(string value)
        {
            // UTF-8 bytes are encrypted with DPAPI for the current Windows user and stored as
            // Base64, so only that user on that machine can read them back.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        // One saved before it was encrypted is read as it stands.
        internal static string UnprotectPwd(string value)
        {
            // Input that is not Base64, or that DPAPI cannot decrypt, falls into the catch and is
            // returned unchanged.
            try { return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser)); }
            catch { return value; }
        }
        #endregion


        #region   SCAN MDNS
        /// <summary>
        /// Static and cleared at the start of each ScanMdns. Callbacks append progress and error
        /// lines, which DoScan searches when nothing was found.
        /// </summary>
        private static List<string> _scanDiag = new List<string>();

        /// <summary>
        /// Guards found, resolving and resolveCancels, which are touched by the native callbacks as
        /// well as by the cleanup in ScanMdns.
        /// </summary>
        private static readonly object _nsdLock = new object();
        const uint DNS_REQUEST_PENDING = 9506;
        const uint ERROR_CANCELLED = 1223;
        const int DNS_FREE_TYPE = 1; //DnsFreeRecordList
        const uint DNS_QUERY_REQUEST_VERSION1 = 1;
        const ushort DNS_TYPE_PTR = 12;
        const string NSD_BROWSE_NAME = "_vellevia._tcp.local";
        /// <summary>
        /// Starts an asynchronous browse, sleeps for the scan window and then cancels everything.
        /// The browse callback turns each new PTR name into a resolve request, and the resolve
        /// callback adds each device with a distinct ip:port to found. Devices therefore come only
        /// from callbacks that ran before the browse and resolves were cancelled.
        /// </summary>
        private static List<ScannedDevice> ScanMdns()
        {
            _scanDiag.Clear();
            var found = new List<ScannedDevice>();
            var resolveCancels = new List<IntPtr>();
            //已发起解析的服务实例
            var resolving = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            using (var browseCancelled = new ManualResetEvent(false))
            {
                // Pointer-sized native block, zeroed, that dnsapi fills as the browse's cancel
                // handle. It must stay allocated until DnsServiceBrowseCancel has been called.
                var browseHandle = Marshal.AllocHGlobal(IntPtr.Size);
                Marshal.WriteIntPtr(browseHandle, IntPtr.Zero);
                bool browsing = false;
                try
                {
                    //解析回调 DNS_SERVICE_INSTANCE
                    _resolveCb = (status, ctx, instance) =>
                    {
                        try
                        {
                            // A failed or empty resolve adds nothing, but the finally block still
                            // frees the instance.
                            if (status != 0 || instance == IntPtr.Zero) return;
                            var dev = ParseNsInstance(instance);
                            if (dev != null)
                            {
                                lock (_nsdLock)
                                {
                                    // Deduplicates by ip and port, so two instance names that
                                    // resolve to the same endpoint appear once.
                                    if (
                                        !found.Exists(
                                            x => x.Ip == dev.Ip && x.Port == dev.Port))
                                        found.Add(dev);
                                }
                                _scanDiag.Add($"NSD 解析设备: {dev.Name} {dev.Ip}:{dev.Port}");
                            }
                        }
                        catch (Exception ex) { _scanDiag.Add("NSD resolveCb: " + ex.Message); }
                        finally { if (instance != IntPtr.Zero) NativeDnsSd.DnsServiceFreeInstance(instance); }
                    };
                    //浏览回调 PTR 记录
                    _browseCb = (status, ctx, records) =>
                    {
                        try
                        {
                            // Cancellation is reported through this callback with ERROR_CANCELLED;
                            // setting the event lets the cleanup stop waiting early.
                            if (status == ERROR_CANCELLED) browseCancelled.Set();
                            if (status != 0 || (records == IntPtr.Zero)) {
                                return;
                            }
                            foreach (var inst in GetPtrServiceNames(records))
                            {
                                lock (_nsdLock)
                                {
                                    // HashSet.Add returns false for a name already seen, so each
                                    // service instance is resolved at most once per scan.
                                    if (!resolving.Add(inst))
                                    {
                                        continue;
                                    }
                                }

                                _scanDiag.Add($"NSD 发现服务: {inst}");
                                IssueNsResolve(inst, resolveCancels);
                            }
                        }
                        catch (Exception ex) { _scanDiag.Add("NSD browseCb: " + ex.Message); }
                        finally { if (records != IntPtr.Zero) NativeDnsSd.DnsRecordListFree(records, DNS_FREE_TYPE); }
                    };

                    // InterfaceIndex 0 browses all interfaces; the delegate in Callbacks is
                    // marshalled as a native function pointer.
                    DNS_SERVICE_BROWSE_REQUEST req = new DNS_SERVICE_BROWSE_REQUEST()
                    {
                        Version = DNS_QUERY_REQUEST_VERSION1,
                        InterfaceIndex = 0, //ALL
                        QueryName = NSD_BROWSE_NAME,
                        Callbacks = _browseCb,
                        Context = IntPtr.Zero,
                    };

                    int hr = NativeDnsSd.DnsServiceBrowse(ref req, browseHandle);
                    // DNS_REQUEST_PENDING means the browse started asynchronously, and 0 is also
                    // accepted. Any other code is logged and returns the empty list; browsing
                    // stays false, so the finally block cancels nothing.
                    if (hr != (int)DNS_REQUEST_PENDING && hr != 0)
                    {
                        _scanDiag.Add("NSD DnsServiceBrowse 失败 hr=0x" + hr.ToString("X8") + "（本机无可用 DNS-SD）");
                        return found;
                    }
                    browsing = true;

                    _scanDiag.Add($"NSD 开始浏览 {NSD_BROWSE_NAME} ...");
                    // Discovery window: callbacks fill found on native threads during this sleep.
                    Thread.Sleep(ScanDiscoveryTimeoutMs);
                }
                catch (Exception ex) { _scanDiag.Add("NSD 异常: " + ex.Message); }
                finally
                {
                    try { if (browsing) NativeDnsSd.DnsServiceBrowseCancel(browseHandle); } catch { }
                    if (browsing)
                        browseCancelled.WaitOne(2000);
                    // Gives resolve callbacks already in progress a 700 ms grace period before
                    // their handles are cancelled and freed.
                    Thread.Sleep(700);
                    lock (_nsdLock)
                    {
                        foreach (IntPtr h in resolveCancels)
                        {
                            try { NativeDnsSd.DnsServiceResolveCancel(h); } catch { }
                            // Each resolve handle is freed right after its cancel call, under the
                            // same lock IssueNsResolve uses to add handles.
                            Marshal.FreeHGlobal(h);
                        }
                    }
                    Marshal.FreeHGlobal(browseHandle);
                    // The static fields already keep both delegates reachable; KeepAlive also
                    // ensures they outlive every native call made in this method.
                    GC.KeepAlive(_browseCb);
                    GC.KeepAlive(_resolveCb);
                }
            }
            return found;
        }

        /// <summary>
        /// Reads the static _resolveCb, so it relies on ScanMdns having assigned it before the
        /// browse started.
        /// </summary>
        private static void IssueNsResolve(string instanceName, List<IntPtr> resolveCancels)
        {
            IntPtr cancelHandle = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(cancelHandle, IntPtr.Zero);
            try
            {
                DNS_SERVICE_RESOLVE_REQUEST req = new DNS_SERVICE_RESOLVE_REQUEST()
                {
                    Version = DNS_QUERY_REQUEST_VERSION1,
                    InterfaceIndex = 0,
                    QueryName = instanceName,
                    Callbacks = _resolveCb,
                    Context = IntPtr.Zero,
                };
                int hr = NativeDnsSd.DnsServiceResolve(ref req, cancelHandle);
                // On failure the cancel handle is freed at once, because nothing will cancel it
                // later; on success it is kept for ScanMdns's cleanup.
                if (hr != (int)DNS_REQUEST_PENDING && hr != 0)
                {
                    _scanDiag.Add("NSD resolve失败 " + instanceName + " hr=0x" + hr.ToString("X8"));
                    Marshal.FreeHGlobal(cancelHandle);
                }
                else
                {
                    lock (_nsdLock)
                    {
                        resolveCancels.Add(cancelHandle);
                    }
                }
            }
            catch (Exception ex) { Marshal.FreeHGlobal(cancelHandle); _scanDiag.Add("IssueNsResolve: " + ex.Message); }
        }

        //PtrServiceNames 服务实例名称
        private static List<string> GetPtrServiceNames(IntPtr records)
        {
            var result = new List<string>();
            // Offset of the PTR target name inside a Windows DNS_RECORD. After pNext, pName,
            // wType, wDataLength, Flags, dwTtl and dwReserved, the Data union starts at 32 on
            // 64-bit and 24 on 32-bit.
            int nameHostOffset = IntPtr.Size == 8 ? 32 : 24;
            // Walks the native linked list through pNext, which sits at offset 0 of each record.
            for (IntPtr r = records; r != IntPtr.Zero; r = Marshal.ReadIntPtr(r))
            {
                // wType follows the two pointers pNext and pName, so it sits at 2 * IntPtr.Size.
                ushort type = (ushort)Marshal.ReadInt16(r, 2 * IntPtr.Size); //PTR
                if (type != DNS_TYPE_PTR) continue;
                string instance = Marshal.PtrToStringUni(Marshal.ReadIntPtr(r, nameHostOffset));
                if (!string.IsNullOrEmpty(instance)) result.Add(instance);
            }
            return result;
        }

        private static ScannedDevice ParseNsInstance(IntPtr instance)
        {
            // Copies the native DNS_SERVICE_INSTANCE into a managed struct. Its string and address
            // fields stay pointers into memory the resolve callback frees after this returns.
            var si = (DNS_SERVICE_INSTANCE)Marshal.PtrToStructure(instance, typeof(DNS_SERVICE_INSTANCE));
            // A port of 0 means no usable endpoint, so the instance is skipped.
            if (si.Port == 0) return null;
            string ip = null;
            if (si.Ip4Address != IntPtr.Zero)
            {
                byte[] quad = new byte[4];
                Marshal.Copy(si.Ip4Address, quad, 0, 4);
                ip = new IPAddress(quad).ToString();
            }
            if (string.IsNullOrEmpty(ip) && si.HostName != IntPtr.Zero)
            {
                string host = Marshal.PtrToStringUni(si.HostName);
                try
                {
                    // Without a direct IPv4 address, the host name is resolved and the first IPv4
                    // result is used. Lookup errors are ignored, and an instance with only IPv6 is
                    // dropped below.
                    foreach (var addr in Dns.GetHostAddresses(host))
                        if (addr.AddressFamily == AddressFamily.InterNetwork) { ip = addr.ToString(); break; }
                }
                catch { }
            }
            if (string.IsNullOrEmpty(ip)) return null;
            string name = Marshal.PtrToStringUni(si.InstanceName) ?? "网络打印机";
            // The service suffix is stripped from the display name, so
            // "Printer1._vellevia._tcp.local" becomes "Printer1".
            if (name.EndsWith("." + NSD_BROWSE_NAME, StringComparison.OrdinalIgnoreCase))
                name = name.Substring(0, name.Length - ("." + NSD_BROWSE_NAME).Length);
            return new ScannedDevice { Name = name, Ip = ip, Port = si.Port };
        }
        #endregion


        #region  SCAN FIELD
        /// <summary>
        /// Static so the delegates stay reachable while dnsapi holds their function pointers; each
        /// ScanMdns call replaces them.
        /// </summary>
        private static DnsBrowseCallback _browseCb;
        private static DnsResolveCallback _resolveCb;
        //dnssd.h
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DNS_SERVICE_BROWSE_REQUEST
        {
            public uint Version;
            public uint InterfaceIndex;
            [MarshalAs(UnmanagedType.LPWStr)] public string QueryName;
            public DnsBrowseCallback Callbacks;
            public IntPtr Context;
        }

        /// <summary>
        /// Sequential by default as a C# struct, so ParseNsInstance can read it with
        /// PtrToStructure. Port comes after the four pointers, and Keys and Values point to
        /// PropertyCount TXT entries that this code never reads.
        /// </summary>
        private struct DNS_SERVICE_INSTANCE
        {
            public IntPtr InstanceName;
            public IntPtr HostName;
            public IntPtr Ip4Address;
            public IntPtr Ip6Address;
            public ushort Port;
            public ushort Priority;
            public ushort Weight;
            public uint PropertyCount;
            public IntPtr Keys;
            public IntPtr Values;
            public uint InterfaceIndex;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DNS_SERVICE_RESOLVE_REQUEST
        {
            public uint Version;
            public uint InterfaceIndex;
            [MarshalAs(UnmanagedType.LPWStr)] public string QueryName;
            public DnsResolveCallback Callbacks;
            public IntPtr Context;
        }
        /// <summary>
        /// Entry points in dnsapi.dll. The start calls return DNS_REQUEST_PENDING once work is
        /// queued, and the native memory passed to the callbacks must be released with the two Free
        /// functions.
        /// </summary>
        private static class NativeDnsSd
        {
            [DllImport("dnsapi.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
            public static extern int DnsServiceBrowse(ref DNS_SERVICE_BROWSE_REQUEST request, IntPtr cancelHandle);

            [DllImport("dnsapi.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
            public static extern int DnsServiceResolve(ref DNS_SERVICE_RESOLVE_REQUEST request, IntPtr cancelHandle);

            [DllImport("dnsapi.dll", ExactSpelling = true)]
            public static extern int DnsServiceBrowseCancel(IntPtr cancelHandle);

            [DllImport("dnsapi.dll", ExactSpelling = true)]
            public static extern int DnsServiceResolveCancel(IntPtr cancelHandle);

            [DllImport("dnsapi.dll", ExactSpelling = true)]
            public static extern void DnsRecordListFree(IntPtr records, int freeType);

            [DllImport("dnsapi.dll", ExactSpelling = true)]
            public static extern void DnsServiceFreeInstance(IntPtr instance);
        }

        /// <summary>
        /// Winapi calling convention, so dnsapi can call these delegates on its own threads; every
        /// callback body in ScanMdns catches its own exceptions.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Unicode)]
        private delegate void DnsBrowseCallback(uint status, IntPtr context, IntPtr records);

        [UnmanagedFunctionPointer(CallingConvention.Winapi, CharSet = CharSet.Unicode)]
        private delegate void DnsResolveCallback(uint status, IntPtr context, IntPtr instance);

        #endregion
    }
}
