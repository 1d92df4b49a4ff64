/*
 * Makes a device's web settings page reachable over its USB virtual network adapter.
 * EnsurePortalReachable is the single entry point. It first probes the port with a TCP connect. It
 * then takes VID/PID from the device path and uses WMI queries on Win32_PnPEntity and
 * Win32_NetworkAdapter to find either an adapter that is already bound or an unbound USB function
 * that needs a driver. A driver install writes the embedded PowerShell script to a temp file,
 * keeps that file open read-only, runs it elevated with lists of vendor and system INF paths, and
 * then polls until the adapter appears. Address repair polls the port, checks the adapter's IPv4
 * addresses and, after the user says Yes, runs netsh elevated; two static fields (a refusal flag
 * and the script handle) carry state between these calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 单个 USB 功能。直接读 WMI Win32_PnPEntity，能拿到驱动是否已挂载（Service）
    /// 以及设备管理器里显示的 Name。
    /// </summary>
    public class UsbFunctionInfo
    {
        public string InstanceId { get; set; }     // PNP 实例 ID
        public string Name { get; set; }           // 设备名 / 接口名
        public string Service { get; set; }        // 已挂载驱动的服务名，空=未装驱动
        public string ClassGuid { get; set; }      // 设备安装类 GUID
        public uint ProblemCode { get; set; }      // ConfigManagerErrorCode，0=OK
        public string[] Ids { get; set; }          // HardwareID + CompatibleID 合并

        /// <summary>
        /// Both conditions must hold. A function with a non-empty Service but a nonzero problem
        /// code counts as not loaded, and so does one with problem code 0 but no Service.
        /// </summary>
        public bool DriverLoaded
        {
            get { return ProblemCode == 0 && !string.IsNullOrEmpty(Service); }
        }
    }

    /// <summary>
    /// 机器 USB 虚拟网卡的驱动检测与安装：保证机器的网页设置端（192.168.55.1:8080）可访问。
    /// 网卡功能没有驱动时，用内嵌的 PowerShell 脚本按厂商 inf（程序目录 Driver\Net）
    /// 及系统自带 usbncm.inf / netrndis.inf 绑定驱动；网卡没有取得 192.168.55.x 地址时，
    /// 可经用户确认后用 netsh 设为固定地址。
    /// </summary>
    public static class UsbNetDriverHelper
    {
        /// <summary>
        /// The TCP probe uses only the host and port; only IsPortalPageReachable requests the full
        /// URL.
        /// </summary>
        public const string PortalHost = "192.168.55.1";
        public const int    PortalPort = 8080;
        public const string PortalUrl  = "http://192.168.55.1:8080/home.html";

        /// <summary>
        /// netsh assigns this fixed address with a /24 mask. It lies in the 192.168.55.x range that
        /// HasPortalSubnetIp accepts, next to the portal host at .1.
        /// </summary>
        private const string LocalStaticIp   = "192.168.55.2";
        private const string LocalStaticMask = "255.255.255.0";
        // “其他设备”类：未识别的功能
        private const string UnknownClassGuid = "{4D36E97E-E325-11CE-BFC1-08002BE10318}";
        /// <summary>
        /// Resource names are matched by this suffix, so any prefix the build puts in front of the
        /// resource name does not matter.
        /// </summary>
        private const string BindScriptResource = "NcmBind.ps1";

        /// <summary>
        /// Each key is matched as a substring of an uppercased hardware or compatible ID, so every
        /// key must stay uppercase.
        /// </summary>
        private static readonly string[] NcmKeys =
            { "CLASS_02&SUBCLASS_0D" };   // → usbncm.inf
        private static readonly string[] RndisKeys =
            { "CLASS_EF&SUBCLASS_04&PROT_01",   // 微软 RNDIS
              "CLASS_E0&SUBCLASS_01&PROT_03",
              "CLASS_02&SUBCLASS_02&PROT_FF" };

        /// <summary>
        /// This flag is static and shared by both prompts. Once the user answers No to either the
        /// driver install or the fixed address, both prompts are skipped for the rest of the
        /// process.
        /// </summary>
        private static bool _userRefused;             // 本次会话安装用户点过"否"
        private static FileStream _scriptHold;        // 脚本运行期间保持只读打开，期间他人无法改写
        private const int UacCancelled = -1223;       // 1223=用户取消 UAC

        /// <summary>
        /// If the translation lookup throws, the original text is shown unchanged.
        /// </summary>
        private static string T(string s)
        {
            try { return Vellevia.LibCore.MultiLanguage.GetContorlText(s); } catch { return s; }
        }

        // ─── 入口 ───────────────────────────────────────────────────────

        /// <summary>
        /// 确认机器的网页设置端可达；不可达时尝试安装 USB 网卡驱动并修正网卡地址。
        /// 用户拒绝安装时 message 为空。
        /// </summary>
        public static bool EnsurePortalReachable(IWin32Window owner, string devPath, out string message)
        {
            // Stays empty on success and when the user declines; every other false return fills it
            // from diag.
            message = string.Empty;

            string vid, pid;
            // A short 800 ms connect attempt avoids all WMI work when the page already answers.
            if (IsPortalReachable(800))
            {
                return true;   // 已可达
            }
            if (!TryParseVidPid(devPath, out vid, out pid))
            {
                message = T("未能识别当前设备的 USB 标识，无法自动匹配网卡驱动。");
                return false;
            }

            // Each step appends its reason here, and BuildFailMessage turns the collected lines
            // into the message returned to the caller.
            StringBuilder diag = new StringBuilder();
            try
            {
                // ① 已挂了网卡驱动却不可达：直接修地址
                string connName = FindBoundAdapterName(vid, pid);
                if (!string.IsNullOrEmpty(connName))
                {
                    if (TryFixAddress(owner, connName, diag)) return true;
                    message = BuildFailMessage(diag);
                    return false;
                }

                // ② 还没有网卡适配器：装驱动
                List<UsbFunctionInfo> funcs = QueryUsbFunctions(vid, pid);
                // Null when every function already has a working driver and none is in the
                // unknown-device class.
                UsbFunctionInfo target = PickNetFunction(funcs);
                if (target == null)
                {
                    diag.AppendLine(T("没有找到机器的网卡接口，请确认机器已开机、USB 线已连好，并且机器已开启网页设置功能。"));
                    message = BuildFailMessage(diag);
                    return false;
                }
                // After an earlier No, the method reports the missing driver without asking again.
                if (_userRefused)
                {
                    diag.AppendLine(T("机器的网卡驱动未安装，安装需要管理员权限。"));
                    message = BuildFailMessage(diag);
                    return false;
                }

                string ask = string.Format(T("检测到机器的 USB 网卡驱动未安装（{0}），网页设置端无法访问。\r\n\r\n是否现在自动安装？安装需要管理员权限，接下来会弹出系统的权限确认框。"),
                                           string.IsNullOrEmpty(target.Name) ? target.InstanceId : target.Name);
                // The question names the function by its display name, or by its instance ID when
                // it has no name.
                if (MessageBox.Show(owner, ask, T("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    _userRefused = true;
                    message = string.Empty;     // 用户取消
                    return false;
                }

                // Only the replug hint below depends on this flag: the driver can count as
                // installed while no adapter has appeared yet.
                bool complete = InstallNetDriver(target, diag);

                // 等设备重新枚举出虚拟 USB 网卡
                string vidCopy = vid, pidCopy = pid;
                // Checks every 500 ms for about 15 s; the result is ignored because the lookup
                // runs again on the next line.
                WaitFor(delegate { return !string.IsNullOrEmpty(FindBoundAdapterName(vidCopy, pidCopy)); }, 15000, 500);

                connName = FindBoundAdapterName(vid, pid);
                if (string.IsNullOrEmpty(connName))
                {
                    if (complete)
                    {
                        diag.AppendLine(T("网卡驱动已安装，但仍未出现网络适配器，请重新插拔机器 USB 线后再试。"));
                    }
                    message = BuildFailMessage(diag);
                    return false;
                }
                // Repair runs on the new adapter too, because a fresh adapter may still lack a
                // 192.168.55.x address.
                if (TryFixAddress(owner, connName, diag)) return true;
                message = BuildFailMessage(diag);
                return false;
            }
            catch (Exception ex)
            {
                // Any exception thrown by the steps above ends up as a diagnostic line, so the
                // caller gets false with a message instead of an exception.
                diag.AppendLine(ex.Message);
                message = BuildFailMessage(diag);
                return false;
            }
        }

        // ─── 可达性 ─────────────────────────────────────────────────────

        /// <summary>
        /// 只建 TCP 连接，不发 HTTP。
        /// </summary>
        public static bool IsPortalReachable(int timeoutMs)
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    // An asynchronous connect with a wait handle adds a timeout to the TCP
                    // connect. If the wait expires, false is returned and disposing the client
                    // ends the pending attempt.
                    IAsyncResult ar = c.BeginConnect(PortalHost, PortalPort, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(timeoutMs, false)) return false;
                    c.EndConnect(ar);
                    return c.Connected;
                }
            }
            catch { return false; }
        }

        /// <summary>比 TCP 严一个级别：至少拿到页面的响应头/首字节。</summary>
        public static bool IsPortalPageReachable(int timeoutMs)
        {
            try
            {
                // 不走系统代理，内网地址直连
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(PortalUrl);
                req.Method = "GET";
                req.Proxy = null;
                req.AllowAutoRedirect = true;
                req.KeepAlive = false;
                req.Timeout = timeoutMs;
                req.ReadWriteTimeout = timeoutMs;
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                {
                    int code = (int)resp.StatusCode;
                    // Only statuses from 200 to 399 pass. HttpWebRequest also raises most error
                    // statuses as a WebException, which the catch turns into false.
                    if (code < 200 || code >= 400) return false;
                    using (Stream s = resp.GetResponseStream())
                    {
                        if (s == null) return false;
                        // Reading one byte confirms that the body actually starts arriving, not
                        // just that headers came back.
                        s.ReadByte();   // 至少读一个字节
                    }
                    return true;
                }
            }
            catch { return false; }
        }

        // ─── PNP 枚举 ───────────────────────────────────────────────────

        public static bool TryParseVidPid(string devPath, out string vid, out string pid)
        {
            vid = null;
            pid = null;
            if (string.IsNullOrEmpty(devPath)) return false;
            // For example, a path containing "vid_1a2b&pid_3c4d" gives vid "1A2B" and pid "3C4D".
            // The uppercase form is what the WQL queries are built with.
            Match m = Regex.Match(devPath, @"VID_([0-9A-Fa-f]{4})&PID_([0-9A-Fa-f]{4})", RegexOptions.IgnoreCase);
            if (!m.Success) return false;
            vid = m.Groups[1].Value.ToUpperInvariant();
            pid = m.Groups[2].Value.ToUpperInvariant();
            return true;
        }

        public static List<UsbFunctionInfo> QueryUsbFunctions(string vid, string pid)
        {
            List<UsbFunctionInfo> list = new List<UsbFunctionInfo>();
            // The C# "\\\\" becomes "\\" in the WQL text, which WQL reads as one backslash. The
            // prefix therefore matches "USB\VID_1A2B&PID_3C4D..." for the composite parent and for
            // every "&MI_xx" interface.
            string wql = string.Format(
                "SELECT DeviceID, Name, Service, ClassGuid, ConfigManagerErrorCode, HardwareID, CompatibleID " +
                "FROM Win32_PnPEntity WHERE DeviceID LIKE 'USB\\\\VID_{0}&PID_{1}%'", vid, pid);
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", wql))
                using (ManagementObjectCollection moc = mos.Get())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        UsbFunctionInfo fi = new UsbFunctionInfo();
                        fi.InstanceId  = GetStr(mo, "DeviceID");
                        fi.Name        = GetStr(mo, "Name");
                        fi.Service     = GetStr(mo, "Service");
                        fi.ClassGuid   = GetStr(mo, "ClassGuid");
                        fi.ProblemCode = GetUInt(mo, "ConfigManagerErrorCode");
                        List<string> ids = new List<string>();
                        // Hardware IDs are added before compatible IDs, and MatchAnyId searches
                        // both. Interface class codes such as "CLASS_02&SUBCLASS_0D" usually
                        // appear among the compatible IDs.
                        ids.AddRange(GetStrArray(mo, "HardwareID"));
                        ids.AddRange(GetStrArray(mo, "CompatibleID"));
                        fi.Ids = ids.ToArray();
                        list.Add(fi);
                        // Each WMI object is disposed as soon as its values have been copied into
                        // the info object.
                        mo.Dispose();
                    }
                }
            }
            catch { }
            return list;
        }

        /// <summary>
        /// 从枚举出来的功能里挑一个去装驱动：只看没挂驱动或类别未识别的功能，
        /// 优先 NCM，其次 RNDIS，都没有就取第一个。
        /// </summary>
        private static UsbFunctionInfo PickNetFunction(List<UsbFunctionInfo> funcs)
        {
            if (funcs == null || funcs.Count == 0) return null;
            // A function qualifies if it lacks a working driver, or if it sits in the
            // unknown-device class even with a service set.
            List<UsbFunctionInfo> nets = funcs.Where(f =>
                    !f.DriverLoaded ||
                    string.Equals(f.ClassGuid, UnknownClassGuid, StringComparison.OrdinalIgnoreCase)).ToList();
            if (nets.Count == 0) return null;
            // 优先 NCM，其次 RNDIS
            UsbFunctionInfo pick = nets.FirstOrDefault(f => IsNcm(f));
            if (pick == null) pick = nets.FirstOrDefault(f => IsRndis(f));
            // Example: functions A (no driver, no class match) and B (no driver, compatible ID
            // containing CLASS_EF&SUBCLASS_04&PROT_01) yield B. With neither NCM nor RNDIS
            // present, A is picked as the first candidate.
            return pick ?? nets[0];
        }

        private static bool IsNcm(UsbFunctionInfo f)
        {
            // An ID key match or "NCM" anywhere in the uppercased display name is enough.
            return MatchAnyId(f, NcmKeys) || (f != null && !string.IsNullOrEmpty(f.Name) && f.Name.ToUpperInvariant().Contains("NCM"));
        }
        private static bool IsRndis(UsbFunctionInfo f)
        {
            return MatchAnyId(f, RndisKeys) || (f != null && !string.IsNullOrEmpty(f.Name) && f.Name.ToUpperInvariant().Contains("RNDIS"));
        }
        private static bool MatchAnyId(UsbFunctionInfo f, string[] keys)
        {
            if (f == null || f.Ids == null) return false;
            foreach (string id in f.Ids)
            {
                // Null or empty IDs are skipped so ToUpperInvariant is never called on null.
                if (string.IsNullOrEmpty(id)) { continue; }
                string up = id.ToUpperInvariant();
                foreach (string k in keys)
                {
                    if (up.Contains(k)) return true;
                }
            }
            return false;
        }

        // ─── 网络适配器 ─────────────────────────────────────────────────

        /// <summary>
        /// 按 VID+PID 查找该设备已绑定的网络适配器的连接名，没有则返回空串。
        /// </summary>
        public static string FindBoundAdapterName(string vid, string pid)
        {
            // Uses the same VID/PID prefix match as QueryUsbFunctions, but on network adapters, so
            // only functions already bound to a network driver are found.
            string wql = string.Format(
                "SELECT NetConnectionID, PNPDeviceID, NetConnectionStatus FROM Win32_NetworkAdapter " +
                "WHERE PNPDeviceID LIKE 'USB\\\\VID_{0}&PID_{1}%'", vid, pid);
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", wql))
                using (ManagementObjectCollection moc = mos.Get())
                {
                    // The first adapter with a non-empty connection name wins. Adapters without a
                    // connection name are passed over.
                    foreach (ManagementObject mo in moc)
                    {
                        string name   = GetStr(mo, "NetConnectionID");
                        // Disposed before the early return so the object is not leaked when the
                        // loop exits early.
                        mo.Dispose();
                        if (!string.IsNullOrEmpty(name)) return name;
                    }
                }
            }
            catch { }
            return string.Empty;
        }

        private static bool HasPortalSubnetIp(string connName)
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // NetworkInterface.Name is the connection name Windows shows, the same value
                    // as NetConnectionID.
                    if (!string.Equals(ni.Name, connName, StringComparison.OrdinalIgnoreCase)) continue;
                    // The first interface with that name decides the result. If it is not Up, no
                    // other interface is examined.
                    if (ni.OperationalStatus != OperationalStatus.Up) return false;
                    foreach (UnicastIPAddressInformation a in ni.GetIPProperties().UnicastAddresses)
                    {
                        if (a.Address.AddressFamily != AddressFamily.InterNetwork) continue;
                        if (a.Address.ToString().StartsWith("192.168.55.")) return true;
                    }
                    return false;
                }
            }
            catch { }
            return false;
        }

        // ─── 安装 ───────────────────────────────────────────────────────

        private static bool IsFunctionBound(string instanceId)
        {
            if (string.IsNullOrEmpty(instanceId)) return false;
            // Backslashes and quotes are escaped for a WQL string literal, so an ID such as
            // "USB\VID_1A2B&PID_3C4D&MI_00\..." is compared exactly.
            string wql = "SELECT Service, ConfigManagerErrorCode FROM Win32_PnPEntity WHERE DeviceID='" +
                         instanceId.Replace("\\", "\\\\").Replace("'", "\\'") + "'";
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", wql))
                using (ManagementObjectCollection moc = mos.Get())
                {
                    // The first matching row decides, using the same test as DriverLoaded.
                    foreach (ManagementObject mo in moc)
                    {
                        bool bound = GetUInt(mo, "ConfigManagerErrorCode") == 0 &&
                                     !string.IsNullOrEmpty(GetStr(mo, "Service"));
                        mo.Dispose();
                        return bound;
                    }
                }
            }
            catch { }
            return false;
        }

        private static bool InstallNetDriver(UsbFunctionInfo target, StringBuilder diag)
        {
            // A successful extraction also leaves _scriptHold open, so every later return must
            // release it.
            string script = ExtractBindScript();
            if (string.IsNullOrEmpty(script))
            {
                diag.AppendLine(T("程序内置的驱动安装脚本释放失败。"));
                return false;
            }

            // An empty string means the system has no such INF; such entries are left out of both
            // lists.
            string sysNcm      = GetSystemInf("usbncm.inf");
            string sysRndis    = GetSystemInf("netrndis.inf");

            // 厂商 inf 在前，系统自带 inf 在后
            string[] vendorInfs = GetVendorInfs().ToArray();

            List<string> infs = new List<string>(vendorInfs);
            if (!string.IsNullOrEmpty(sysNcm))    infs.Add(sysNcm);
            if (!string.IsNullOrEmpty(sysRndis))  infs.Add(sysRndis);

            // These paths go to -ForceInfs, while infs goes to -Infs with vendor files first and
            // system files last.
            List<string> spawn = new List<string>();
            // NCM is checked before RNDIS, matching the order in PickNetFunction. Without a system
            // usbncm.inf an NCM target gets no forced INF but still receives the full list.
            if (IsNcm(target))
            {
                // NCM：强制用系统自带 usbncm.inf
                if (!string.IsNullOrEmpty(sysNcm)) spawn.Add(sysNcm);
                else
                    diag.AppendLine(T("本机系统没有自带 USB NCM 网卡驱动（需要 Windows 10 较新版本或 Windows 11），请升级系统或联系售后。"));
            }
            else if (IsRndis(target) && !string.IsNullOrEmpty(sysRndis))
            {
                // RNDIS：强制用系统自带 netrndis.inf
                spawn.Add(sysRndis);
            }

            // Nothing to install, so the script handle is released before the early return.
            if (infs.Count == 0 && spawn.Count == 0)
            {
                if (_scriptHold != null) { _scriptHold.Dispose(); _scriptHold = null; }
                diag.AppendLine(T("没有找到可用的网卡驱动，请联系售后获取机器的 USB 网卡驱动包。"));
                return false;
            }

            string powershell = GetSystemTool("WindowsPowerShell\\v1.0\\powershell.exe");
            string args      = string.Format("-NoProfile -NonInteractive -ExecutionPolicy Bypass -File \"{0}\" -InstanceId \"{1}\" -Infs \"{2}\" -ForceInfs \"{3}\"",
                                             script, target.InstanceId, string.Join(";", infs.ToArray()),
                                             string.Join(";", spawn.ToArray()));
            // Waits up to three minutes. RunElevated returns -2 on timeout and -1 when the start
            // fails, and both end up in the error-code message below.
            int result = RunElevated(powershell, args, 180000);
            // The handle is released only after the script has exited or the wait has timed out,
            // so the file cannot be rewritten while PowerShell is still using it.
            if (_scriptHold != null) { _scriptHold.Dispose(); _scriptHold = null; }
            if (result == UacCancelled)
            {
                diag.AppendLine(T("安装被取消：没有取得管理员权限。"));
                return false;
            }
            if (result == 0 || result == 1)
            {
                // result==1：已安装，需要重启后生效
                WaitFor(delegate { return IsFunctionBound(target.InstanceId); }, 10000, 500);
                if (result == 1) diag.AppendLine(T("网卡驱动已安装，需要重启电脑后生效。"));
                return true;
            }
            diag.AppendLine(string.Format(T("自动安装网卡驱动失败（错误码 {0}）。"), result));
            return false;
        }

        // ─── 修地址（脚本没能自动改好时降级到 netsh）────────────────────

        private static bool TryFixAddress(IWin32Window owner, string connName, StringBuilder diag)
        {
            // Tries a 500 ms connect about every half second for roughly 8 s, in case DHCP or the
            // device is still coming up.
            if (WaitFor(delegate { return IsPortalReachable(500); }, 8000, 500)) return true;
            // With a proper address already in place, a fixed address would change nothing, so the
            // failure is blamed on the device's web service instead.
            if (HasPortalSubnetIp(connName))
            {
                diag.AppendLine(string.Format(T("网卡「{0}」地址正常，但机器的网页服务没有响应，请确认机器已开启网页设置功能。"), connName));
                return false;
            }
            if (_userRefused)
            {
                diag.AppendLine(string.Format(T("网卡「{0}」没有取得 192.168.55.x 的地址。"), connName));
                return false;
            }

            string ask = string.Format(T("网卡「{0}」没有取得 192.168.55.x 的地址，网页设置端连不上。\r\n\r\n是否把这块网卡设为固定地址 {1}？只影响这一块 USB 虚拟网卡，不影响正常上网。"), connName, LocalStaticIp);
            if (MessageBox.Show(owner, ask, T("提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                _userRefused = true;
                diag.AppendLine(string.Format(T("网卡「{0}」没有取得 192.168.55.x 的地址。"), connName));
                return false;
            }

            // The connection name is quoted because it may contain spaces. Only a cancelled
            // elevation is checked here; whether the port answers below decides success.
            int rc = RunElevated(GetSystemTool("netsh.exe"),
                string.Format("interface ip set address name=\"{0}\" static {1} {2}", connName, LocalStaticIp, LocalStaticMask), 30000);
            if (rc == UacCancelled) 
            {
                diag.AppendLine(T("设置被取消：没有取得管理员权限。"));
                return false;
            }
            // Allows up to about 10 s for the new address to take effect before giving up.
            if (WaitFor(delegate { return IsPortalReachable(500); }, 10000, 500)) return true;

            diag.AppendLine(string.Format(T("已给网卡「{0}」设置固定地址，但机器仍无响应，请确认机器已开启网页设置功能。"), connName));
            return false;
        }

        // ─── 厂商驱动路径与辅助 ─────────────────────────────────────────

        private static List<string> GetVendorInfs()
        {
            List<string> r = new List<string>();
            string root = Path.Combine(Application.StartupPath, "Driver");
            // The folder matching the OS architecture is searched before the shared Net folder,
            // and only the top level of each folder is listed.
            string[] dirs = { Path.Combine("Net", Environment.Is64BitOperatingSystem ? "X64" : "X86"), "Net" };
            foreach (string d in dirs)
            {
                string dir = Path.Combine(root, d);
                try { if (Directory.Exists(dir)) r.AddRange(Directory.GetFiles(dir, "*.inf")); } catch { }
            }
            // Distinct keeps the first occurrence, so architecture-specific files keep their place
            // ahead of shared ones.
            return r.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// 系统 INF 目录下的自带 inf，如 usbncm.inf / netrndis.inf；不存在返回空串。
        /// </summary>
        private static string GetSystemInf(string name)
        {
            // Looks under %windir%\INF only. An empty string tells the caller the file is absent.
            string p = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), "INF"), name);
            return File.Exists(p) ? p : string.Empty;
        }

        /// <summary>释放内嵌的 PowerShell 脚本到临时目录。</summary>
        private static string ExtractBindScript()
        {
            try
            {
                Assembly asm = typeof(UsbNetDriverHelper).Assembly;
                // The resource is found by suffix and without regard to case, so any prefix on its
                // name is ignored.
                string res = asm.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith(BindScriptResource, StringComparison.OrdinalIgnoreCase));
                if (res == null) return string.Empty;
                // A new unique temp file name is used for each run. The file is then held open
                // read-only, with its content checked, until the script has run.
                string dst = Path.Combine(Path.GetTempPath(), "VelleviaNcmBind_" + Guid.NewGuid().ToString("N") + ".ps1");
                byte[] data;
                // The resource is buffered in memory so that the bytes written and the bytes
                // compared afterwards are exactly the same.
                using (Stream src = asm.GetManifestResourceStream(res))
                using (MemoryStream ms = new MemoryStream())
                {
                    byte[] buf = new byte[8192]; int n;
                    while ((n = src.Read(buf, 0, buf.Length)) > 0) ms.Write(buf, 0, n);
                    data = ms.ToArray();
                }
                // FileMode.CreateNew fails if the name already exists, and FileShare.None blocks
                // any other access while writing.
                using (FileStream dst2 = new FileStream(dst, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                {
                    dst2.Write(data, 0, data.Length);
                }
                // Reopening with FileShare.Read lets PowerShell read the file but stops anyone
                // from opening it for writing while this handle is open.
                FileStream hold = new FileStream(dst, FileMode.Open, FileAccess.Read, FileShare.Read);
                // The buffer is one byte larger than the data, so any appended content shows up as
                // a total above data.Length.
                byte[] chk = new byte[data.Length + 1];
                int total = 0, r;
                while ((r = hold.Read(chk, total, chk.Length - total)) > 0) total += r;
                if (total != data.Length || !chk.Take(total).SequenceEqual(data))
                {
                    hold.Dispose();
                    return string.Empty;
                }
                // Only one script handle is kept; an older handle is closed before being replaced.
                if (_scriptHold != null) _scriptHold.Dispose();
                _scriptHold = hold;
                return dst;
            }
            catch { return string.Empty; }
        }

        private static string GetSystemTool(string exe)
        {
            try
            {
                // Sysnative is chosen only for a 32-bit process on a 64-bit OS, where it bypasses
                // file system redirection to SysWOW64. Every other combination uses System32.
                string sys32 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows),
                    !(Environment.Is64BitProcess || !Environment.Is64BitOperatingSystem) ? "Sysnative" : "System32");
                string p = Path.Combine(sys32, exe);
                if (File.Exists(p)) return p;
            }
            catch { }
            // If the file is missing or the lookup fails, the bare name is returned and left to
            // the shell to resolve.
            return exe;
        }

        private static int RunElevated(string exe, string args, int timeoutMs)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                psi.FileName = exe;
                psi.Arguments = args;
                // The runas verb works only with shell execute. As a result, output cannot be
                // redirected, and the exit code is the only result.
                psi.UseShellExecute = true;
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                // An already elevated process starts the tool directly, without a second consent
                // prompt.
                if (!IsElevated()) psi.Verb = "runas";
                using (Process p = Process.Start(psi))
                {
                    if (p == null) return -1;
                    // On timeout the process is left running and -2 is returned.
                    if (!p.WaitForExit(timeoutMs)) return -2;
                    return p.ExitCode;
                }
            }
            catch (System.ComponentModel.Win32Exception wex)
            {
                // Error 1223 from a declined consent prompt maps to UacCancelled. Every other
                // start failure returns -1.
                return wex.NativeErrorCode == 1223 ? UacCancelled : -1;
            }
            catch { return -1; }
        }

        private static bool IsElevated()
        {
            try
            {
                using (WindowsIdentity wi = WindowsIdentity.GetCurrent())
                {
                    WindowsPrincipal wp = new WindowsPrincipal(wi);
                    // Under UAC this is true only when the process token is elevated, which
                    // decides whether runas is needed.
                    return wp.IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
            catch { return false; }
        }

        private static bool WaitFor(Func<bool> cond, int totalMs, int stepMs)
        {
            // Only sleep time is counted, so time spent inside cond makes the wait longer. With
            // 8000/500, cond runs up to 16 times in the loop plus once at the end.
            int elapsed = 0;
            while (elapsed < totalMs)
            {
                if (cond()) return true;
                // Pumps pending window messages between checks so the owner window keeps
                // responding while the wait blocks.
                Application.DoEvents();
                Thread.Sleep(stepMs);
                elapsed += stepMs;
            }
            return cond();
        }

        private static string BuildFailMessage(StringBuilder diag)
        {
            // A diag with nothing but whitespace falls back to the generic connection-failure
            // text.
            string d = diag.ToString().Trim();
            if (string.IsNullOrEmpty(d)) d = T("机器的网页设置端连接失败。");
            return d;
        }

        // ─── WMI 取值小工具 ─────────────────────────────────────────────

        private static string GetStr(ManagementObject mo, string prop)
        {
            // A missing property or a read error gives an empty string instead of an exception.
            try { object v = mo[prop]; return v == null ? string.Empty : v.ToString(); } catch { return string.Empty; }
        }
        private static uint GetUInt(ManagementObject mo, string prop)
        {
            // A null or unreadable value reads as 0, which the problem-code checks treat as no
            // problem.
            try { object v = mo[prop]; return v == null ? 0u : Convert.ToUInt32(v); } catch { return 0u; }
        }
        private static string[] GetStrArray(ManagementObject mo, string prop)
        {
            // Non-array or missing values become an empty array, so AddRange in QueryUsbFunctions
            // never receives null.
            try { string[] v = mo[prop] as string[]; return v ?? new string[0]; } catch { return new string[0]; }
        }
    }
}
