// 设备查询的替身：这些查询/命令的设备协议在本树中没有任何文件提供。
// 每个成员都按“没有设备应答”时的表现实现：返回 false，输出保持为空/不变，
// 错误文本用程序已有的“设备未连接”提示。
using System.Collections.Generic;
using System.Drawing;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
    public partial class frmOEMPrintCrt
    {
        /// <summary>
        /// NoDeviceMsg calls MultiLanguage.GetContorlText on every read, so this class keeps no
        /// cached copy of the text.
        /// </summary>
        private static string NoDeviceMsg
        {
            get { return MultiLanguage.GetContorlText("请检查USB连线是否正确连接，并重启打印机！"); }
        }

        /// <summary>
        /// The colour, part number and style arguments are never assigned, so the caller keeps the
        /// values it passed in. Only errMsg is overwritten before the method returns false.
        /// </summary>
        public bool GetMatColor(PrinterSeries ps, ref Color backgroundColor, ref Color frontColor, ref string partNo, ref string labelStyleNo, ref string errMsg)
        {
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// This overload behaves like the one above: custom is also left as the caller passed it.
        /// </summary>
        public bool GetMatColor(PrinterSeries ps, ref Color backgroundColor, ref Color frontColor, ref string partNo, ref string labelStyleNo, ref int custom, ref string errMsg)
        {
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// Out parameters must be assigned before return, so kind and model become empty strings
        /// and isDiecut becomes false.
        /// </summary>
        public bool GetMatSpecail(PrinterSeries ps, out string kind, out string model, out bool isDiecut, out string errMsg)
        {
            kind = "";
            model = "";
            isDiecut = false;
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// Nothing is written to the device. The call always fails with NoDeviceMsg.
        /// </summary>
        public bool FirmwareUpdate(out string errMsg)
        {
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// ip is a ref parameter that is never assigned, so it keeps the caller's value.
        /// devicePath, ssid and pwd are not read.
        /// </summary>
        public bool ConfigWiFi(ref string errMsg, ref string ip, string devicePath, string ssid, string pwd)
        {
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// devicePath is ignored, and the result is always false.
        /// </summary>
        public bool SetTP2000Cutor(out string errMsg, string devicePath)
        {
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// Both usage strings come back empty, so a caller that skips the return check shows blank
        /// usage.
        /// </summary>
        public bool GetMatUsed(out string errMsg, string devicePath, out string labused, out string ribused)
        {
            labused = "";
            ribused = "";
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// inf gets a default-constructed KP_DEVICE_INF only to meet the out rule. Its fields carry
        /// nothing read from a device.
        /// </summary>
        public bool GetKPDeviceInf(out KP_DEVICE_INF inf, out string errMsg)
        {
            inf = new KP_DEVICE_INF();
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// inf is not read.
        /// </summary>
        public bool SetKPDeviceInf(KP_DEVICE_INF inf, out string errMsg)
        {
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// tables is an empty list rather than null, so a caller can iterate it without a null
        /// check. dates is not read.
        /// </summary>
        public bool GetKPMatUsed(out string errMsg, string devicePath, List<string> dates, out List<KP_MAT_USED_TABLE> tables)
        {
            tables = new List<KP_MAT_USED_TABLE>();
            errMsg = NoDeviceMsg;
            return false;
        }

        /// <summary>
        /// This method has no errMsg parameter, so a caller only learns that it failed, not why.
        /// </summary>
        public bool SendCmdKP(PrintCmd cmd, ushort value)
        {
            return false;
        }

        // 以下打印机家族的送印流程（命令、帧格式）在本树中没有文件提供：不发送任何数据，报“设备未连接”，返回 false。
        private bool NoDevicePrint()
        {
            // The first argument is empty and the text goes in the second slot, the same pattern
            // TP2000PrintImage and SendLanguagePage use for errors.
            SetMsg(string.Empty, NoDeviceMsg);
            return false;
        }

        /// <summary>
        /// All eight per-family print entries end in NoDevicePrint, so each shows the same message
        /// and returns false. BPPrintImage and DTPrintImage ignore their image and length
        /// arguments.
        /// </summary>
        private bool T5080DoPrint() { return NoDevicePrint(); }
        private bool MP50DoPrint() { return NoDevicePrint(); }
        private bool JcDoPrint() { return NoDevicePrint(); }
        private bool BrotherDoPrint() { return NoDevicePrint(); }
        private bool BradyDoPrint() { return NoDevicePrint(); }
        private bool LCPDoPrint() { return NoDevicePrint(); }
        private bool BPPrintImage(Image printImg, float pageTapLength) { return NoDevicePrint(); }
        private bool DTPrintImage(Image printImg, float pageTapLength) { return NoDevicePrint(); }

        /// <summary>BP 告知设备本批张数：不发送</summary>
        private bool SendBPPrintNumber(int count) { return false; }

        /// <summary>TP3000 实时状态流的读线程：不启动</summary>
        private void TP3000BulkReadStateThread() { }

        /// <summary>刷新状态命令的数据（实时状态开/关的格式没有文件提供）：null，即 TP3000DoPrint 所发的普通刷新</summary>
        private byte[] BuildRefreshStaData(int realtime) { return null; }
    }

    /// <summary>
    /// KP/LCP 设备命令（命令号不是设备原有的编号：没有设备时命令不会发出）
    /// </summary>
    public enum PrintCmd : byte
    {
        /// <summary>
        /// This is the only member and it has no explicit value, so its underlying byte value is 0.
        /// </summary>
        LCP_CMD_RESTART_FACTORY
    }
}
