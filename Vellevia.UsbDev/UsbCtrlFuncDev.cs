/*
 * Classifies and drives USB label printers through three access paths: the device's own driver,
 * the system print-class driver and HID. UsbModelTable maps the PID parsed from a device path to a
 * model family, a display name and a print series. It also maps serial-number prefixes to device
 * types and filters enumerated paths. Each static access class enumerates its interface GUID,
 * keeps the families it serves and stores the result in its DevicePaths field. Its members then
 * wrap UsbNative for open, close, bulk read and write, vendor requests and IOCTLs. Enumeration and
 * the PID lists are static, process-wide state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 机型表：设备类型即 USB 路径中的 PID（十六进制数值），按 PID 分系列。
    /// </summary>
    internal static class UsbModelTable
    {
        // 系列区间（含两端）
        static bool In(int t, int lo, int hi) { return t >= lo && t <= hi; }
        /// <summary>
        /// An explicit list rather than a range, because its members are scattered; 0x2062 and
        /// 0x2063 sit between the T5080 values 0x2060 and 0x2064.
        /// </summary>
        public static readonly int[] SP = { 0x0666, 0x2026, 0x2029, 0x202B, 0x202E, 0x202F, 0x2062, 0x2063, 0x2085, 0x2086, 0x2087, 0x2089, 0x3101, 0x3102, 0x3103, 0x3104 };
        public static bool IsSP(int t) { return Array.IndexOf(SP, t) >= 0; }
        public static bool IsLP(int t) { return In(t, 0x2030, 0x203F); }
        public static bool IsMP(int t) { return In(t, 0x2040, 0x204F); }
        /// <summary>
        /// A subrange of IsMP (0x2040–0x204F), so every MP50/56 type also passes IsMP. Callers that
        /// need the finer family must test this first.
        /// </summary>
        public static bool IsMP5056(int t) { return In(t, 0x2048, 0x204B); }
        public static bool IsMP50_300(int t) { return t == 0x2049 || t == 0x204B; }
        public static bool IsT5080(int t) { return t == 0x2060 || In(t, 0x2064, 0x206F); }
        public static bool IsG(int t) { return In(t, 0x2090, 0x209F); }
        public static bool IsG_300(int t) { return t == 0x2094 || t == 0x2095 || t == 0x2098; }
        // 8449 (DeviceType.Vellevia_KP) and 8451: the types the print settings give KP / KP Plus on a network
        public static bool IsKP(int t) { return In(t, 0x20A0, 0x20AF) || t == (int)global::DeviceType.Vellevia_KP || t == 8451; }
        public static bool IsLCP(int t) { return t == 0x4015 || In(t, 0x4020, 0x4027); }
        public static bool IsTP2000(int t) { return In(t, 0x4000, 0x4009); }
        /// <summary>
        /// Besides 0x400A–0x400F, it also takes 0x402A and 0x402B, which lie outside the other TP
        /// ranges.
        /// </summary>
        public static bool IsTP20(int t) { return In(t, 0x400A, 0x400F) || t == 0x402A || t == 0x402B; }
        public static bool IsTP3000(int t) { return In(t, 0x4010, 0x4014); }
        public static bool IsTP6000(int t) { return In(t, 0x4016, 0x401F); }
        public static bool IsTP(int t) { return IsTP2000(t) || IsTP20(t) || IsTP3000(t) || IsTP6000(t); }
        // The BP types of DeviceType (Vellevia_BP106 = 262 … BP108T = 265, Vellevia_BP327 = 13313 … BP325 = 13319)
        public static bool IsBP(int t) { return In(t, (int)global::DeviceType.Vellevia_BP106, (int)global::DeviceType.Vellevia_BP108T) || In(t, (int)global::DeviceType.Vellevia_BP327, (int)global::DeviceType.Vellevia_BP325); }
        public static bool IsSP850(int t) { return t == 0x3301 || t == 0x3303; }
        public static bool IsA4(int t) { return In(t, 0x5000, 0x50FF); }

        /// <summary>
        /// Order matters only where ranges overlap: MP5056 is tested before MP. Example: 0x2049 is
        /// not SP or LP, is MP5056, and so gives "MP50-2049". An unknown type such as 0x1234 gives
        /// just "1234".
        /// </summary>
        public static string Name(int t)
        {
            string hex = t.ToString("X4");
            if (IsSP(t)) return "SP-" + hex;
            if (IsLP(t)) return "LP-" + hex;
            if (IsMP5056(t)) return "MP50-" + hex;
            if (IsMP(t)) return "MP-" + hex;
            if (IsT5080(t)) return "T50-" + hex;
            if (IsG(t)) return "G-" + hex;
            if (IsKP(t)) return "KP-" + hex;
            if (IsLCP(t)) return "LCP-" + hex;
            if (IsTP3000(t)) return "TP3000-" + hex;
            if (IsTP6000(t)) return "TP6000-" + hex;
            if (IsTP20(t)) return "TP20-" + hex;
            if (IsTP2000(t)) return "TP2000-" + hex;
            if (IsBP(t)) return "BP-" + hex;
            if (IsSP850(t)) return "SP850-" + hex;
            if (IsA4(t)) return "A4-" + hex;
            return hex;
        }

        /// <summary>序列号/型号字符串以型号前缀开头：前缀 -> 设备类型</summary>
        public static readonly Dictionary<string, int> KPNames = new Dictionary<string, int> { { "KP500", 0x20A0 }, { "KP600", 0x20A1 }, { "KP800", 0x20A2 } };
        /// <summary>
        /// Built from the enum at type load: each DeviceType name starting "Vellevia_BP" becomes a
        /// key without that prefix (e.g. "BP106T") mapped to its numeric value.
        /// </summary>
        public static readonly Dictionary<string, int> BPNames = Enum.GetNames(typeof(global::DeviceType)).Where(n => n.StartsWith("Vellevia_BP"))
            .ToDictionary(n => n.Substring("Vellevia_".Length), n => (int)Enum.Parse(typeof(global::DeviceType), n));
        public static readonly Dictionary<string, int> MPNames = new Dictionary<string, int> { { "MP50", 0x2048 }, { "MP56", 0x2049 }, { "MP", 0x2040 } };

        public static bool Lookup(Dictionary<string, int> table, string snOrModel, out string name, out int type)
        {
            name = string.Empty; type = 0;
            if (string.IsNullOrEmpty(snOrModel)) return false;
            string s = snOrModel.Trim().ToUpperInvariant();
            // Longer prefixes are tried first, so a shorter key cannot shadow a longer one.
            // Example: " mp56-7 " becomes "MP56-7", which matches "MP56" (0x2049) before "MP".
            // Likewise "BP106T…" matches BP106T, not BP106.
            foreach (var kv in table.OrderByDescending(k => k.Key.Length))
            {
                if (s.StartsWith(kv.Key)) { name = kv.Key; type = kv.Value; return true; }
            }
            return false;
        }

        /// <summary>按私有 PID 表过滤（表为空时不过滤）</summary>
        public static List<string> Filter(List<string> paths, string privatePid, Func<int, bool> family)
        {
            List<string> res = new List<string>();
            // The private list is split on commas with empty entries removed. A null or empty list
            // means no PID filtering at all, only the family test.
            string[] pids = string.IsNullOrEmpty(privatePid) ? new string[0] : privatePid.ToUpperInvariant().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string p in paths)
            {
                string up = p.ToUpperInvariant();
                // The PID match is a case-insensitive substring test on the whole path, so an id
                // matches wherever it appears in the path text.
                if (pids.Length > 0 && !pids.Any(id => up.Contains(id.Trim()))) continue;
                if (family(UsbNative.PidOf(p))) res.Add(p);
            }
            return res;
        }
    }

    /// <summary>
    /// 自有驱动（WinUSB）的打印机：枚举、机型判断、打开、批量读写、厂商请求。
    /// </summary>
    public static class UsbCtrlFunc
    {
        public const int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
        public const int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
        public const int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
        public const int LANG_NEUTRAL = 0x00;
        public const int SUBLANG_DEFAULT = 0x01;

        /// <summary>只列出这些 PID（逗号分隔），空为不限</summary>
        public static string PriavtePID = string.Empty;

        /// <summary>最近一次枚举到的设备路径</summary>
        public static List<string> DevicePaths = new List<string>();

        /// <summary>本机能否使用 USB 驱动接口（Windows 上为真）</summary>
        public static bool IsEnabled
        {
            get { return UsbNative.IsWindows; }
        }

        /// <summary>
        /// Replaces the shared DevicePaths on every call and returns a copy, so callers can change
        /// the returned list without touching the stored one.
        /// </summary>
        public static List<string> GetDevPaths()
        {
            DevicePaths = UsbModelTable.Filter(UsbNative.Enumerate(UsbNative.GuidUsbDevice), PriavtePID,
                t => UsbModelTable.IsSP(t) || UsbModelTable.IsLP(t) || UsbModelTable.IsMP(t) || UsbModelTable.IsKP(t) || UsbModelTable.IsLCP(t)
                    || UsbModelTable.IsG(t) || UsbModelTable.IsTP(t) || UsbModelTable.IsBP(t) || UsbModelTable.IsA4(t) || UsbModelTable.IsT5080(t));
            return new List<string>(DevicePaths);
        }

        /// <summary>
        /// Enumerates again on each call instead of reading DevicePaths, and it returns an empty
        /// string when nothing is found.
        /// </summary>
        public static string GetFirstDevPath()
        {
            List<string> l = GetDevPaths();
            return l.Count > 0 ? l[0] : string.Empty;
        }

        public static int GetDevType(string path) { return UsbNative.PidOf(path); }
        public static string GetDevName(string path) { return UsbModelTable.Name(GetDevType(path)); }

        public static PrinterSeries GetPrinterSeries(string path) { return GetPrinterSeries(GetDevType(path)); }
        /// <summary>
        /// Narrow families are tested before the wide ones that contain them: MP50 before MP, G-300
        /// before G, TP3000/TP6000 before TP, and BP 600 and 300 before plain BP. Example: 0x204B
        /// fails MP50-200, matches MP50-300 and returns MP50_DPI_300. 0x4016 (a TP6000 type)
        /// returns TP3000.
        /// </summary>
        public static PrinterSeries GetPrinterSeries(int t)
        {
            if (IsSP(t)) return PrinterSeries.SP;
            if (IsLP(t)) return PrinterSeries.LP;
            if (IsMP50_DPI_200(t)) return PrinterSeries.MP50_DPI_200;
            if (IsMP50_DPI_300(t)) return PrinterSeries.MP50_DPI_300;
            if (IsMP(t)) return PrinterSeries.MP;
            if (IsT5080(t)) return PrinterSeries.T50;
            if (IsG_DPI_300(t)) return PrinterSeries.G_DPI_300;
            if (IsG(t)) return PrinterSeries.G_DPI_200;
            if (IsKP(t)) return PrinterSeries.KP_DPI_200;
            if (IsLCP(t)) return PrinterSeries.LCP;
            if (IsTP3000(t) || UsbModelTable.IsTP6000(t)) return PrinterSeries.TP3000;
            if (IsTP2000(t)) return PrinterSeries.TP2000;
            if (IsTP(t)) return PrinterSeries.TP;
            if (IsBPDPI600(t)) return PrinterSeries.BP_DPI_600;
            if (IsBPDPI300(t)) return PrinterSeries.BP_DPI_300;
            if (IsBPVellevia(t)) return PrinterSeries.BP_DPI_200;
            if (IsA4(t)) return PrinterSeries.A4;
            return PrinterSeries.Unkonw;
        }

        public static bool IsSP(int t) { return UsbModelTable.IsSP(t); }
        public static bool IsLP(int t) { return UsbModelTable.IsLP(t); }
        public static bool IsMP(int t) { return UsbModelTable.IsMP(t); }
        public static bool IsMP5056(int t) { return UsbModelTable.IsMP5056(t); }
        public static bool IsMP50_DPI_200(int t) { return UsbModelTable.IsMP5056(t) && !UsbModelTable.IsMP50_300(t); }
        public static bool IsMP50_DPI_300(int t) { return UsbModelTable.IsMP50_300(t); }
        public static bool IsT5080(int t) { return UsbModelTable.IsT5080(t); }
        public static bool IsG(int t) { return UsbModelTable.IsG(t); }
        public static bool IsG_DPI_200(int t) { return UsbModelTable.IsG(t) && !UsbModelTable.IsG_300(t); }
        public static bool IsG_DPI_300(int t) { return UsbModelTable.IsG_300(t); }
        public static bool IsKP(int t) { return UsbModelTable.IsKP(t); }
        /// <summary>
        /// Resolution is chosen by the parity of the type. Example: 0x20A1 (KP600) is odd, so 300
        /// dpi, and 0x20A2 (KP800) is even, so 200 dpi.
        /// </summary>
        public static bool IsKP_DPI_200(int t) { return UsbModelTable.IsKP(t) && (t & 1) == 0; }
        public static bool IsKP_DPI_300(int t) { return UsbModelTable.IsKP(t) && (t & 1) == 1; }
        public static bool IsLCP(int t) { return UsbModelTable.IsLCP(t); }
        public static bool IsTP(int t) { return UsbModelTable.IsTP(t); }
        public static bool IsTP2000(int t) { return UsbModelTable.IsTP2000(t); }
        public static bool IsTP3000(int t) { return UsbModelTable.IsTP3000(t); }
        public static bool IsTP30006000(int t) { return UsbModelTable.IsTP3000(t) || UsbModelTable.IsTP6000(t); }
        public static bool IsTP20(string path) { return UsbModelTable.IsTP20(GetDevType(path)); }
        public static bool IsA4(int t) { return UsbModelTable.IsA4(t); }
        public static bool IsBPVellevia(int t) { return UsbModelTable.IsBP(t); }
        public static bool IsBP106(int t) { return t == (int)global::DeviceType.Vellevia_BP106 || t == (int)global::DeviceType.Vellevia_BP106T; }
        public static bool IsBP108(int t) { return t == (int)global::DeviceType.Vellevia_BP108 || t == (int)global::DeviceType.Vellevia_BP108T; }
        public static bool IsBPDPI600(int t) { return UsbModelTable.IsBP(t) && (t & 0xF0) == 0x10; }
        // 300 dpi: the types that frmOEMPrintCrt prints at 11.8 dots/mm (264, 265) and that share the mc137 templates with them (0x3402, 0x3404)
        public static bool IsBPDPI300(int t) { return IsBP108(t) || t == (int)global::DeviceType.Vellevia_BP337 || t == (int)global::DeviceType.Vellevia_BP437; }
        public static bool IsBPDPI200(int t) { return UsbModelTable.IsBP(t) && !IsBPDPI300(t) && !IsBPDPI600(t); }

        /// <summary>同一系列的两个设备类型可互用同一打印设置</summary>
        public static bool IsEquality(int a, int b)
        {
            // && binds tighter than ||, so two different types match only when both map to the
            // same series and that series is known. Two different unknown types do not match.
            return a == b || GetPrinterSeries(a) == GetPrinterSeries(b) && GetPrinterSeries(a) != PrinterSeries.Unkonw;
        }

        /// <summary>有设备设置窗口的机型</summary>
        public static bool IsDeviceSet(string path)
        {
            int t = GetDevType(path);
            return IsKP(t) || IsLP(t) || IsMP(t) || IsLCP(t) || IsG(t) || IsTP30006000(t);
        }

        public static bool IsSupportHighSpeed(string path)
        {
            string up = (path ?? string.Empty).ToUpperInvariant();
            // Tested on the path text ("PID_" plus the hex id), not on the parsed type, so a path
            // without that substring never qualifies.
            return new[] { "400D", "400A", "402B", "400E", "400B", "402A" }.Any(p => up.Contains("PID_" + p));
        }
        public static bool IsGOneKeyHighSpeed(string path) { int t = GetDevType(path); return t == 0x2094 || t == 0x2098; }
        public static bool IsSupportMinMat(string path) { int t = GetDevType(path); return IsTP20(path) || IsT5080(t); }
        public static bool IsLzmaTransfer(string path) { int t = GetDevType(path); return IsG(t) || IsTP30006000(t); }
        public static bool IsSupportDIY(string path) { int t = GetDevType(path); return IsLP(t) || IsMP(t) || IsKP(t); }
        public static bool IsSupportPrtbc(string path) { int t = GetDevType(path); return IsLP(t) || IsKP(t); }
        public static bool IsSupportDoubleColor(string path, string labelSn) { return IsKP(GetDevType(path)) && !string.IsNullOrEmpty(labelSn); }
        public static bool IsSupportHD(string path, string labelSn) { return IsG_DPI_300(GetDevType(path)) && !string.IsNullOrEmpty(labelSn); }
        /// <summary>
        /// These vendor tests use the VID parsed from the path, not the PID, so they are
        /// independent of the family tables.
        /// </summary>
        public static bool IsBrady(string path) { return UsbNative.VidOf(path) == 0x0E2E; }
        public static bool IsBrother(string path) { return UsbNative.VidOf(path) == 0x04F9; }
        public static bool IsDT(string path) { return UsbNative.VidOf(path) == 0x0DD4; }
        public static bool IsJC(string path) { return UsbNative.VidOf(path) == 0x3513; }
        /// <summary>只认官方耗材的设备：序列号末位为 'O'</summary>
        public static bool IsOfficialMatOnlyDevice(string sn) { return !string.IsNullOrEmpty(sn) && sn.Trim().ToUpperInvariant().EndsWith("O"); }

        /// <summary>
        /// 定制机（私有 PID）：返回机型名、PID 与私有 PID 表。
        /// </summary>
        public static bool IsXMJX(string path, out string model, out string flag, out List<string> pids)
        {
            model = string.Empty; flag = string.Empty;
            // Re-reads PriavtePID on every call. The out list is always assigned, and it is empty
            // when no private PIDs are set.
            pids = string.IsNullOrEmpty(PriavtePID) ? new List<string>() : PriavtePID.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToList();
            if (string.IsNullOrEmpty(path) || pids.Count == 0) return false;
            string up = path.ToUpperInvariant();
            // The first listed id found anywhere in the path (case-insensitive) wins. It is
            // returned as flag, and model is the display name from the parsed PID.
            string hit = pids.FirstOrDefault(p => up.Contains(p.ToUpperInvariant()));
            if (hit == null) return false;
            model = GetDevName(path); flag = hit;
            return true;
        }

        public static bool GetKP_Type_Name(string sn, out string name, out int type) { return UsbModelTable.Lookup(UsbModelTable.KPNames, sn, out name, out type); }
        public static bool GetBP_Type_Name(string sn, out string name, out int type) { return UsbModelTable.Lookup(UsbModelTable.BPNames, sn, out name, out type); }
        public static bool GetMP_Type_Name(string sn, out string name, out int type) { return UsbModelTable.Lookup(UsbModelTable.MPNames, sn, out name, out type); }

        public static IntPtr OpenByPath(string path) { return UsbNative.Open(path, false, true); }
        /// <summary>
        /// Resets the caller's variable to InvalidHandle after closing, so later code can tell the
        /// handle is gone.
        /// </summary>
        public static void CloseDev(ref IntPtr h) { UsbNative.Close(h); h = UsbNative.InvalidHandle; }
        /// <summary>
        /// Returns whether the handle was open before this call, and the close runs in both cases.
        /// </summary>
        public static bool CloseHandle(IntPtr h) { bool open = UsbNative.IsOpen(h); UsbNative.Close(h); return open; }
        public static int BulkWrite(IntPtr h, byte[] data, int len, int timeout = 500) { return UsbNative.Write(h, data, len, timeout); }
        public static int BulkRead(IntPtr h, byte[] buf, int len, int timeout = 500) { return UsbNative.Read(h, buf, len, timeout); }
        public static int VendorReq(IntPtr h, int request, int wValue, byte[] answer, int timeout = 500) { return UsbNative.Vendor(h, request, wValue, 0, answer); }
        public static bool ResetPort(IntPtr h) { return UsbNative.Ioctl(h, UsbNative.IOCTL_USBPRINT_SOFT_RESET); }
        public static bool DevCycle(IntPtr h) { return UsbNative.Ioctl(h, UsbNative.IOCTL_INTERNAL_USB_CYCLE_PORT); }

        /// <summary>
        /// Packs the sub-language into bits 10 and up. Example: MAKELANGID(LANG_NEUTRAL,
        /// SUBLANG_DEFAULT) = (1 &lt;&lt; 10) | 0 = 0x400.
        /// </summary>
        public static int MAKELANGID(int primary, int sub) { return (sub << 10) | primary; }

        [DllImport("kernel32.dll", EntryPoint = "FormatMessage", CharSet = CharSet.Auto)]
        static extern int FormatMessageNative(int flags, IntPtr source, int msgId, int langId, ref IntPtr buffer, int size, IntPtr args);
        [DllImport("kernel32.dll")]
        static extern IntPtr LocalFree(IntPtr h);

        /// <summary>取系统错误文本；没有 kernel32 时给出错误码</summary>
        public static int FormatMessage(int flags, IntPtr source, int msgId, int langId, ref string message, int size, int args)
        {
            try
            {
                IntPtr buf = IntPtr.Zero;
                // The flags decide the buffer: with FORMAT_MESSAGE_ALLOCATE_BUFFER the system
                // allocates the text and stores its pointer in buf.
                int n = FormatMessageNative(flags, source, msgId, langId, ref buf, size, IntPtr.Zero);
                // Copies n characters, then releases the system buffer with LocalFree. When n is
                // 0, message keeps its previous value.
                if (n > 0) { message = Marshal.PtrToStringAuto(buf, n); LocalFree(buf); }
                return n;
            }
            catch (Exception)
            {
                // Reached when the native call cannot be made at all. The caller then gets "Error
                // " plus the code, with a return of 0.
                message = "Error " + msgId;
                return 0;
            }
        }
    }

    /// <summary>
    /// 走系统打印类驱动（usbprint）的打印机。
    /// </summary>
    public static class OEMUsbCtrlFunc
    {
        public static List<string> DevicePaths = new List<string>();
        public static bool IsEnabled { get { return UsbNative.IsWindows; } }

        public static List<string> GetDevPaths()
        {
            // Uses the print-class GUID and passes an empty private list, so only the family test
            // filters. SP850 is recognised only here.
            DevicePaths = UsbModelTable.Filter(UsbNative.Enumerate(UsbNative.GuidUsbPrint), string.Empty,
                t => UsbModelTable.IsBP(t) || UsbModelTable.IsTP(t) || UsbModelTable.IsSP850(t) || UsbModelTable.IsMP5056(t) || UsbModelTable.IsKP(t) || UsbModelTable.IsLCP(t));
            return new List<string>(DevicePaths);
        }
        public static string GetFirstDevPath() { List<string> l = GetDevPaths(); return l.Count > 0 ? l[0] : string.Empty; }
        public static int GetDevType(string path) { return UsbNative.PidOf(path); }
        public static bool IsTP(int t) { return UsbModelTable.IsTP(t); }
        public static bool IsTP3000(int t) { return UsbModelTable.IsTP3000(t) || UsbModelTable.IsTP6000(t); }
        public static bool IsMP5056(int t) { return UsbModelTable.IsMP5056(t); }
        public static bool IsBP106(int t) { return UsbCtrlFunc.IsBP106(t); }
        public static bool IsBP108(int t) { return UsbCtrlFunc.IsBP108(t); }

        public static IntPtr OpenByPath(string path) { return UsbNative.Open(path, false, false); }
        public static void CloseDev(ref IntPtr h) { UsbNative.Close(h); h = UsbNative.InvalidHandle; }
        public static int BulkWrite(IntPtr h, byte[] data, int len, int timeout = 500) { return UsbNative.Write(h, data, len, timeout); }
        public static int BulkRead(IntPtr h, byte[] buf, int len, int timeout = 500) { return UsbNative.Read(h, buf, len, timeout); }
        public static bool CancelPendingIo(IntPtr h) { return UsbNative.Cancel(h); }
        /// <summary>
        /// Sends the string as ASCII bytes, where non-ASCII characters become '?'. A null string
        /// writes zero bytes.
        /// </summary>
        public static int SendCmd(IntPtr h, string cmd) { byte[] b = System.Text.Encoding.ASCII.GetBytes(cmd ?? string.Empty); return UsbNative.Write(h, b, b.Length, 500); }

        public static int VendorReq(IntPtr h, byte request, int wValue, byte[] answer, int timeout) { return UsbNative.Vendor(h, request, wValue, 0, answer); }
        public static int VendorReq(IntPtr h, byte request, int wValue1, int wValue2, byte[] answer, int timeout) { return UsbNative.Vendor(h, request, wValue1, wValue2, answer); }
        /// <summary>分包请求：包长放 wValue，包序号与文件类型合成 wIndex</summary>
        public static int VendorReq(IntPtr h, byte request, int packageSize, int packageIndex, int fileType, byte[] answer, int timeout)
        {
            // The low 12 bits of the index plus the file type in the top 4 bits. Example: index 5,
            // type 2 gives wIndex 0x2005. Index 4096 wraps to 0.
            return UsbNative.Vendor(h, request, packageSize, (packageIndex & 0xFFF) | ((fileType & 0x0F) << 12), answer);
        }

        /// <summary>写后读：先收掉设备里残留的旧应答（放入 drained），再写出 send、读回 read</summary>
        public static int WriteRead(IntPtr h, byte[] send, byte[] read, int writeTimeout, int readTimeout, out byte[] drained)
        {
            System.Collections.Generic.List<byte> old = new System.Collections.Generic.List<byte>();
            byte[] tmp = new byte[512];
            // Drains at most 16 reads of 512 bytes, each waiting 20 ms, and it stops at the first
            // read that returns nothing. That caps the stale data at 8192 bytes.
            for (int i = 0, n; i < 16 && (n = UsbNative.Read(h, tmp, tmp.Length, 20)) > 0; i++)
                old.AddRange(tmp.Take(n));
            drained = old.ToArray();
            // On a failed write it returns -1 without reading. A null send or read buffer is
            // passed with length 0.
            if (UsbNative.Write(h, send, send == null ? 0 : send.Length, writeTimeout) < 0) return -1;
            return UsbNative.Read(h, read, read == null ? 0 : read.Length, readTimeout);
        }
    }

    /// <summary>
    /// HID 接口的打印机。
    /// </summary>
    public static class HidUsbCtrlFunc
    {
        /// <summary>
        /// All these values fall in the T5080 range (0x2064–0x206F), so IsT5080 is true for each.
        /// </summary>
        public const int DevType_T50 = 0x2064, DevType_T50M = 0x2065, DevType_T50P = 0x2066, DevType_T50PRO = 0x2067,
            DevType_T50Max = 0x2068, DevType_MT800 = 0x2069, DevType_H3 = 0x206A, DevType_MX30 = 0x206B;

        /// <summary>
        /// A separate list from UsbCtrlFunc.PriavtePID, and it applies only to HID enumeration.
        /// </summary>
        public static string PriavtePID = string.Empty;
        public static List<string> DevicePaths = new List<string>();
        public static bool IsEnabled { get { return UsbNative.IsWindows; } }

        public static List<string> GetDevPaths()
        {
            DevicePaths = UsbModelTable.Filter(UsbNative.Enumerate(UsbNative.HidGuid()), PriavtePID,
                t => UsbModelTable.IsT5080(t) || UsbModelTable.IsMP5056(t) || UsbModelTable.IsSP(t) || UsbModelTable.IsG(t) || UsbModelTable.IsTP(t));
            return new List<string>(DevicePaths);
        }
        public static string GetFirstDevPath() { List<string> l = GetDevPaths(); return l.Count > 0 ? l[0] : string.Empty; }
        public static int GetDevType(string path) { return UsbNative.PidOf(path); }
        public static string GetDevName(string path) { return UsbCtrlFunc.GetDevName(path); }
        public static bool IsSP(int t) { return UsbModelTable.IsSP(t); }
        public static bool IsTP(int t) { return UsbModelTable.IsTP(t); }
        public static bool IsTP20(string path) { return UsbCtrlFunc.IsTP20(path); }
        public static bool IsG(int t) { return UsbModelTable.IsG(t); }
        public static bool IsG_DPI_200(int t) { return UsbCtrlFunc.IsG_DPI_200(t); }
        public static bool IsG_DPI_300(int t) { return UsbCtrlFunc.IsG_DPI_300(t); }
        public static bool IsT5080(int t) { return UsbModelTable.IsT5080(t); }
        public static bool IsMP5056(int t) { return UsbModelTable.IsMP5056(t); }
        public static bool IsMP50_DPI_200(int t) { return UsbCtrlFunc.IsMP50_DPI_200(t); }
        public static bool IsMP50_DPI_300(int t) { return UsbCtrlFunc.IsMP50_DPI_300(t); }
        public static bool IsEquality(int a, int b) { return UsbCtrlFunc.IsEquality(a, b); }

        public static IntPtr OpenByPath(string path) { return UsbNative.Open(path, true, false); }
        /// <summary>
        /// Unlike the other CloseDev methods, this one takes the handle by value, so the caller's
        /// variable keeps the old handle.
        /// </summary>
        public static void CloseDev(IntPtr h) { UsbNative.Close(h); }
        public static int BulkWrite(IntPtr h, byte[] data, int len, int timeout = 500) { return UsbNative.Write(h, data, len, timeout); }
        public static int BulkRead(IntPtr h, byte[] buf, int len, int timeout = 500) { return UsbNative.Read(h, buf, len, timeout); }
        public static int VendorReq(IntPtr h, byte request, int wValue, byte[] answer, int timeout) { return UsbNative.Vendor(h, request, wValue, 0, answer); }
        public static int VendorReq(IntPtr h, byte request, int wValue1, int wValue2, byte[] answer, int timeout) { return UsbNative.Vendor(h, request, wValue1, wValue2, answer); }
        public static int VendorReq(IntPtr h, byte request, int packageSize, int packageIndex, int fileType, byte[] answer, int timeout) { return OEMUsbCtrlFunc.VendorReq(h, request, packageSize, packageIndex, fileType, answer, timeout); }
    }

    /// <summary>
    /// 旧式 USB 打印口的句柄常量与端口记录。
    /// </summary>
    public static class Win32Usb
    {
        /// <summary>
        /// -1 marks a handle that failed to open or has been closed, and IntPtr.Zero is a separate
        /// null value.
        /// </summary>
        public static readonly IntPtr InvalidHandleValue = new IntPtr(-1);
        public static readonly IntPtr NullHandle = IntPtr.Zero;

        public class PRT_REG
        {
            /// <summary>
            /// A new record starts with no handle, not open and not stopped. The caller sets these
            /// fields as it opens and stops the port.
            /// </summary>
            public IntPtr hDev = InvalidHandleValue;
            public bool UsbOpen = false;
            public bool PrtStop = false;
        }
    }
}
