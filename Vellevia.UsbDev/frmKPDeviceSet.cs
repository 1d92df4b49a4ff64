/*
 * Reads, edits and writes a label printer's stored settings over the device path, and prints a
 * test frame used to calibrate print length. On load and on the read button, ReadDeviceInf fills
 * the shared KP_DEVICE_INF struct from the device and copies it into the controls; the write
 * buttons copy the controls back into that same struct before sending it, so any field without a
 * control keeps whatever was last read. btnStart and btnPrintLength share PaperLength: printing a
 * frame records its length, and the calibration step later divides that length by the measured
 * one. Consumable-usage records come from the device, or from a web service by serial number when
 * no device answers; they are flattened into matUsedViewModeList, optionally summed per material,
 * shown in the grid, and can be posted back one table at a time.
 */
using Newtonsoft.Json;
using Vellevia.Forms;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vellevia.UsbDev;

namespace Vellevia.UsbDev
{
    public partial class frmKPDeviceSet : Form
    {
        /// <summary>
        /// Device path used by every device call; empty means "use the first device found", and
        /// several handlers overwrite it with the first device path whenever the current one is not
        /// a usable device of this kind.
        /// </summary>
        private string _strDevPath = "";
        /// <summary>
        /// Last settings read from the device; the write handlers change only the fields that have
        /// controls and send the whole struct, and btnStart and btnPrintLength use its Prt_Dpi
        /// rather than the value in the box.
        /// </summary>
        KP_DEVICE_INF KP_DEVICE_INF = new KP_DEVICE_INF();

        /// <summary>
        /// Test-frame geometry in millimetres; the bitmap height is PaperWidth less top and bottom
        /// padding, e.g. 220 - 5 - 5 = 210 mm.
        /// </summary>
        const int PaperWidth = 220;
        /// <summary>
        /// Tape length of the last test frame, set by btnStart to frame length plus left and right
        /// padding; the starting 30 matches the default 10 mm frame (10 + 10 + 10), so
        /// btnPrintLength sees a 10 mm frame if nothing was printed yet.
        /// </summary>
        int PaperLength = 30;
        const int PaddingLeft = 10;
        const int PaddingTop = 5;
        const int PaddingRight = 10;
        const int PaddingBottom = 5;
        const int LineWidth = 7;

        /// <summary>
        /// Display text for material types 0 and 1; the summary grouping filters on these exact
        /// strings, so changing one here changes both display and grouping together.
        /// </summary>
        const string RIBBON = "色带";
        const string LABEL = "贴纸";

        /// <summary>
        /// Flat per-day rows built from matUsedTables, kept so the summary checkbox can regroup
        /// without querying again.
        /// </summary>
        List<KP_MAT_USED_VIEW> matUsedViewModeList = new List<KP_MAT_USED_VIEW>();
        /// <summary>
        /// Raw usage tables from the device or the web service; the upload button posts exactly
        /// these.
        /// </summary>
        List<KP_MAT_USED_TABLE> matUsedTables = new List<KP_MAT_USED_TABLE>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strDevPath">设备路径</param>
        public frmKPDeviceSet(string strDevPath)
        {
            // The path is stored before InitializeComponent so the Load handler, which reads it,
            // sees the caller's value.
            _strDevPath = strDevPath;
            InitializeComponent();
        }

        /// <summary>
        /// 加载时读取设备信息
        /// </summary>
        private void frmLCPDeviceSet_Load(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_strDevPath))
            {
                // No path was passed in, so the first attached device is used for the initial
                // read.
                _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
            }
            ReadDeviceInf();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadDeviceInf();
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            bool succeed = false;
            try
            {
                // The device type is checked on each click, so a device swapped after the form
                // opened is caught before any settings are sent.
                int iDevType = UsbCtrlFunc.GetDevType(_strDevPath);
                if (OEMUsbCtrlFunc.IsEnabled && UsbCtrlFunc.IsKP(iDevType))
                {
                    // The helper form is disposed once the struct has been sent, so the device
                    // connection is only held for this single call.
                    using (frmOEMPrintCrt oemFrm = new frmOEMPrintCrt(_strDevPath))
                    {
                        string strErrInfo = "";
                        // Heat times and the other integer settings are plain casts from the
                        // boxes; their Maximum values (60000, 10000, 150) keep them inside ushort
                        // range.
                        KP_DEVICE_INF.Htime_H = (ushort)numPrintMaxHeat.Value;
                        KP_DEVICE_INF.Htime_L = (ushort)numPrintMinHeat.Value;
                        // Offsets are stored in tenths of a millimetre: 1.5 mm becomes 15, and the
                        // ±10 mm range of the box becomes ±100.
                        KP_DEVICE_INF.XPrt_YinWei = (short)(numPrintXOffset.Value * 10);
                        KP_DEVICE_INF.YPrt_YinWei = (short)(numPrintYOffset.Value * 10);
                        KP_DEVICE_INF.Prt_Dpi = (ushort)numPrintLength.Value;
                        KP_DEVICE_INF.X_TaoSePrt_YinWei = (short)(numX_TaoSePrt_YinWei.Value * 10);
                        KP_DEVICE_INF.Y_TaoSePrt_YinWei = (short)(numY_TaoSePrt_YinWei.Value * 10);
                        KP_DEVICE_INF.TieZhil_PwM = (ushort)(numTieZhil_PwM.Value);
                        KP_DEVICE_INF.TieZhi2_PwM = (ushort)(numTieZhi2_PwM.Value);
                        KP_DEVICE_INF.DaYinTou_Step = (ushort)(numDaYinTou_Step.Value);
                        KP_DEVICE_INF.MaxNodu = (ushort)(numMaxNodu.Value);
                        // The trailing margin is scaled by /0.125 * 8, e.g. 2.5 mm gives 2.5 /
                        // 0.125 = 20, times 8 = 160; ReadDeviceInf applies * 0.125 / 8 to turn 160
                        // back into 2.5.
                        KP_DEVICE_INF.DisCutOff = (ushort)((double)numLastMarginOffset.Value / 0.125 * 8);
                        KP_DEVICE_INF.NetWorkPort = (ushort)(numNetWorkPort.Value);

                        // Each address field is replaced only when its text parses, so text that
                        // does not parse leaves the value last read from the device in the struct.
                        uint uVal = 0;
                        if (IP2Uint(txtLocalIP_IP_Dw.Text, out uVal))
                        {
                            KP_DEVICE_INF.LocalIP_IP_Dw = uVal;
                        }
                        if (IP2Uint(txtNetGateWay_IP_Dw.Text, out uVal))
                        {
                            KP_DEVICE_INF.NetGateWay_IP_Dw = uVal;
                        }
                        if (IP2Uint(txtSubNetMask_IP_Dw.Text, out uVal))
                        {
                            KP_DEVICE_INF.SubNetMask_IP_Dw = uVal;
                        }

                        // Success is shown only when the device accepts the struct; failures and
                        // exceptions end silently, with no message.
                        if (oemFrm.SetKPDeviceInf(KP_DEVICE_INF, out strErrInfo))
                        {
                            succeed = true;
                        }
                    }
                }
            }
            catch
            {

            }
            if (succeed)
            {
                MessageBox.Show("写入成功");
            }
        }
        /// <summary>
        /// Sends the same settings as btnWrite and, only if the device accepts them, also sends the
        /// factory restart command; the success message needs both steps to succeed.
        /// </summary>
        private void btnFactoryWrite_Click(object sender, EventArgs e)
        {

            bool succeed = false;
            try
            {
                int iDevType = UsbCtrlFunc.GetDevType(_strDevPath);
                if (OEMUsbCtrlFunc.IsEnabled && UsbCtrlFunc.IsKP(iDevType))
                {
                    using (frmOEMPrintCrt oemFrm = new frmOEMPrintCrt(_strDevPath))
                    {
                        string strErrInfo = "";
                        KP_DEVICE_INF.Htime_H = (ushort)numPrintMaxHeat.Value;
                        KP_DEVICE_INF.Htime_L = (ushort)numPrintMinHeat.Value;
                        KP_DEVICE_INF.XPrt_YinWei = (short)(numPrintXOffset.Value * 10);
                        KP_DEVICE_INF.YPrt_YinWei = (short)(numPrintYOffset.Value * 10);
                        KP_DEVICE_INF.Prt_Dpi = (ushort)numPrintLength.Value;
                        KP_DEVICE_INF.X_TaoSePrt_YinWei = (short)(numX_TaoSePrt_YinWei.Value * 10);
                        KP_DEVICE_INF.Y_TaoSePrt_YinWei = (short)(numY_TaoSePrt_YinWei.Value * 10);
                        KP_DEVICE_INF.TieZhil_PwM = (ushort)(numTieZhil_PwM.Value);
                        KP_DEVICE_INF.TieZhi2_PwM = (ushort)(numTieZhi2_PwM.Value);
                        KP_DEVICE_INF.DaYinTou_Step = (ushort)(numDaYinTou_Step.Value);
                        KP_DEVICE_INF.MaxNodu = (ushort)(numMaxNodu.Value);
                        KP_DEVICE_INF.DisCutOff = (ushort)(numLastMarginOffset.Value);
                        KP_DEVICE_INF.MaxNodu = (ushort)(numMaxNodu.Value);
                        KP_DEVICE_INF.DisCutOff = (ushort)((double)numLastMarginOffset.Value / 0.125 * 8);
                        KP_DEVICE_INF.NetWorkPort = (ushort)(numNetWorkPort.Value);

                        uint uVal = 0;
                        if (IP2Uint(txtLocalIP_IP_Dw.Text, out uVal))
                        {
                            KP_DEVICE_INF.LocalIP_IP_Dw = uVal;
                        }
                        if (IP2Uint(txtNetGateWay_IP_Dw.Text, out uVal))
                        {
                            KP_DEVICE_INF.NetGateWay_IP_Dw = uVal;
                        }
                        if (IP2Uint(txtSubNetMask_IP_Dw.Text, out uVal))
                        {
                            KP_DEVICE_INF.SubNetMask_IP_Dw = uVal;
                        }

                        if (oemFrm.SetKPDeviceInf(KP_DEVICE_INF, out strErrInfo))
                        {
                            // The restart command is sent only after the settings are accepted, so
                            // the device restarts with the new values.
                            if (oemFrm.SendCmdKP(PrintCmd.LCP_CMD_RESTART_FACTORY, 0))
                            {
                                succeed = true;
                            }
                            
                        }
                    }
                }
            }
            catch
            {

            }
            if (succeed)
            {
                MessageBox.Show("写入成功");
            }
        }
        /// <summary>
        /// ip转int
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        private bool IP2Uint(string ip, out uint val)
        {
            // val stays 0 on failure, and callers then keep their existing value.
            val = 0;
            if (IPAddress.TryParse(ip, out IPAddress ipAddress))
            {
                string[] ipArr = ip.Split('.');
                val = ((uint)Byte.Parse(ipArr[0]) << 24) + ((uint)Byte.Parse(ipArr[1]) << 16) + ((uint)Byte.Parse(ipArr[2]) << 8) + Byte.Parse(ipArr[3]);

                return true;
            }
            return false;
        }
        /// <summary>
        /// 读
        /// </summary>
        private void ReadDeviceInf()
        {

            // Any exception while reading is swallowed, leaving the controls as they were.
            try
            {
                int iDevType = UsbCtrlFunc.GetDevType(_strDevPath);
                if (OEMUsbCtrlFunc.IsEnabled && UsbCtrlFunc.IsKP(iDevType))
                {
                    using (frmOEMPrintCrt oemFrm = new frmOEMPrintCrt(_strDevPath))
                    {
                        string strErrInfo = "";
                        // GetKPDeviceInf replaces the whole shared struct, so the write handlers
                        // then start from the device's current values.
                        if (oemFrm.GetKPDeviceInf(out KP_DEVICE_INF, out strErrInfo))
                        {
                            numPrintMaxHeat.Value = KP_DEVICE_INF.Htime_H;
                            numPrintMinHeat.Value = KP_DEVICE_INF.Htime_L;
                            // Offsets come back as tenths of a millimetre and are divided by 10,
                            // e.g. -25 shows as -2.5.
                            numPrintXOffset.Value = (decimal)KP_DEVICE_INF.XPrt_YinWei / 10;
                            numPrintYOffset.Value = (decimal)KP_DEVICE_INF.YPrt_YinWei / 10;
                            numPrintLength.Value = KP_DEVICE_INF.Prt_Dpi;
                            numX_TaoSePrt_YinWei.Value = (decimal)KP_DEVICE_INF.X_TaoSePrt_YinWei / 10;
                            numY_TaoSePrt_YinWei.Value = (decimal)KP_DEVICE_INF.Y_TaoSePrt_YinWei / 10;
                            numTieZhil_PwM.Value = (decimal)(KP_DEVICE_INF.TieZhil_PwM);
                            numTieZhi2_PwM.Value = (decimal)(KP_DEVICE_INF.TieZhi2_PwM);
                            numDaYinTou_Step.Value = (decimal)(KP_DEVICE_INF.DaYinTou_Step);
                            numMaxNodu.Value = (decimal)(KP_DEVICE_INF.MaxNodu);
                            numLastMarginOffset.Value = (decimal)((double)KP_DEVICE_INF.DisCutOff * 0.125 / 8);
                            numNetWorkPort.Value = (decimal)(KP_DEVICE_INF.NetWorkPort);

                            // Each stored uint is split into four bytes from high to low to
                            // rebuild dotted text, the reverse of IP2Uint.
                            txtLocalIP_IP_Dw.Text = $"{(byte)(KP_DEVICE_INF.LocalIP_IP_Dw >> 24)}.{(byte)(KP_DEVICE_INF.LocalIP_IP_Dw >> 16)}.{(byte)(KP_DEVICE_INF.LocalIP_IP_Dw >> 8)}.{(byte)KP_DEVICE_INF.LocalIP_IP_Dw }";
                            txtNetGateWay_IP_Dw.Text = $"{(byte)(KP_DEVICE_INF.NetGateWay_IP_Dw >> 24)}.{(byte)(KP_DEVICE_INF.NetGateWay_IP_Dw >> 16)}.{(byte)(KP_DEVICE_INF.NetGateWay_IP_Dw >> 8)}.{(byte)KP_DEVICE_INF.NetGateWay_IP_Dw }";
                            txtSubNetMask_IP_Dw.Text = $"{(byte)(KP_DEVICE_INF.SubNetMask_IP_Dw >> 24)}.{(byte)(KP_DEVICE_INF.SubNetMask_IP_Dw >> 16)}.{(byte)(KP_DEVICE_INF.SubNetMask_IP_Dw >> 8)}.{(byte)KP_DEVICE_INF.SubNetMask_IP_Dw}";


                        }
                    }
                }
                else
                {
                    // The current path is not a usable device, so the first device path is taken
                    // and the next click tries that one.
                    _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Calibrates the DPI value from a measured frame: new = Prt_Dpi * (PaperLength - 20) /
        /// measured, where PaperLength - 20 is the frame length last printed. For example, Prt_Dpi
        /// 8000, a 100 mm frame measured at 101 mm gives 8000 * 100 / 101 = 7920 after truncation.
        /// </summary>
        private void btnPrintLength_Click(object sender, EventArgs e)
        {
            // Guards the division; the box minimum of 1 already keeps the measurement positive.
            if (numPrintLengthReal.Value <= 0) return;
            int dpi = (int)((decimal)KP_DEVICE_INF.Prt_Dpi * (PaperLength - 10 - 10) / numPrintLengthReal.Value);
            // Only results strictly between 1000 and 100000 are copied into the box, and the
            // device is not changed until Write is pressed.
            if (dpi > 1000 && dpi < 100000)
            {
                numPrintLength.Value = (decimal)dpi;
            }
        }

        /// <summary>
        /// Fills the network fields from a local adapter with a 192.168. gateway: the gateway and
        /// mask are copied, and the device address is that gateway's first three octets plus the
        /// last octet of the current address text.
        /// </summary>
        private void btnGetLocalNet_Click(object sender, EventArgs e)
        {
            string gateway = "";
            string sharkMask = "";
            string localAddr = "";
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

            // Adapters are scanned in system order; a later matching adapter overwrites the values
            // found on an earlier one.
            foreach (NetworkInterface adapter in adapters)
            {
                // 检查网络接口是否启用、非回环且支持IPv4
                if (adapter.OperationalStatus == OperationalStatus.Up &&
                    (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback) &&
                    adapter.Supports(NetworkInterfaceComponent.IPv4))
                {
                    IPInterfaceProperties ipProperties = adapter.GetIPProperties();

                    // Only gateways containing "192.168." are kept, and the last one found wins.
                    foreach (GatewayIPAddressInformation gateways in ipProperties.GatewayAddresses)
                    {
                        if (gateways.Address.ToString().Contains("192.168."))
                        {
                            gateway = gateways.Address.ToString();
                        }
                        Console.WriteLine("Gateway Address: " + gateways.Address);

                    }


                    foreach (UnicastIPAddressInformation ipInfo in ipProperties.UnicastAddresses)
                    {
                        if (ipInfo.Address.AddressFamily == AddressFamily.InterNetwork) // 仅考虑IPv4地址
                        {
                            // The mask is taken from a 192.168. unicast address on the same
                            // adapter, not from the gateway entry.
                            if (ipInfo.Address.ToString().Contains("192.168."))
                            {
                                localAddr = ipInfo.Address.ToString();
                                sharkMask = ipInfo.IPv4Mask.ToString();
                            }


                            Console.WriteLine("IP Address: " + ipInfo.Address);
                            Console.WriteLine("Subnet Mask: " + ipInfo.IPv4Mask);

                        }
                    }
                }
                // This runs inside the adapter loop, so the fields are rewritten after each
                // adapter once a matching gateway has been found.
                if (gateway.Contains("192.168."))
                {
                    txtNetGateWay_IP_Dw.Text = gateway;
                    txtSubNetMask_IP_Dw.Text = sharkMask;
                    var nums = gateway.Split('.');
                    var ipLast = txtLocalIP_IP_Dw.Text.Split('.').LastOrDefault();
                    int ipLastNum = 0;
                    if (int.TryParse(ipLast, out ipLastNum))
                    {
                        nums[3] = ipLast;
                    }
                    else
                    {
                        nums[3] = "227";
                    }
                    txtLocalIP_IP_Dw.Text = string.Join(".", nums);

                }
            }
        }

        /// <summary>
        /// Draws a black rectangle frame of the chosen length and opens the print window to print
        /// it, so the printed length can be measured for btnPrintLength.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // Without a DPI read from the device the bitmap size would be zero, so nothing is
            // printed.
            if (KP_DEVICE_INF.Prt_Dpi == 0) return;
            // Records the tape length (frame plus left and right padding) that btnPrintLength
            // later reduces by 20 to get the frame length back.
            PaperLength = (int)numRectLength.Value + PaddingLeft + PaddingRight;
            // Prt_Dpi / 1000 gives pixels per millimetre: 8000 gives 8, so a 100 mm frame is 800
            // px long and 210 * 8 = 1680 px high.
            float dpi = (float)(KP_DEVICE_INF.Prt_Dpi / 1000.0f);
            Rectangle rect = new Rectangle(0, 0, (int)((int)numRectLength.Value * dpi), (int)((PaperWidth - PaddingTop - PaddingBottom - 0) * dpi));

            Bitmap bmp = new Bitmap((int)((int)numRectLength.Value * dpi), (int)((PaperWidth - PaddingTop - PaddingBottom - 0) * dpi));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Pen p = new Pen(Color.Black);
                p.Width = LineWidth;
                g.Clear(Color.White);
                g.DrawRectangle(p, rect);
            }

            try
            {
                // Saved print settings are optional; a missing or unreadable file leaves setVo
                // null and the defaults below are used.
                string strFileName = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\printSetting.json";
                PrintSettingsVO setVo = null;
                try
                {
                    if (File.Exists(strFileName))
                    {
                        setVo = JsonConvert.DeserializeObject<PrintSettingsVO>(File.ReadAllText(strFileName));
                    }
                }
                catch
                {
                }

                int iDevType = UsbCtrlFunc.GetDevType(_strDevPath);
                if (OEMUsbCtrlFunc.IsEnabled && UsbCtrlFunc.IsKP(iDevType))
                {
                    frmOEMPrintCrt fOemCrt = new frmOEMPrintCrt();
                    fOemCrt.DevPath = _strDevPath;
                    fOemCrt.Images = new List<Image>() { bmp };

                    // The paper model and its JSON form in pageModel carry the same length, width
                    // and zero padding, so both descriptions of the page agree.
                    GeneralModel paperModel = new Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel()
                    {
                        Padding = new PaperPadding(0, 0, 0, 0),
                        TapeLength = PaperLength,
                        TapeWidth = PaperWidth
                    };
                    PageModelData pageModel = new PageModelData()
                    {
                        ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                        ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                        ModelJson = $"{{\"PaperType\":0,\"TapeLength\":{PaperLength},\"TapeWidth\":{PaperWidth},\"Padding\":{{\"Top\":0,\"Bottom\":0,\"Left\":0,\"Right\":0}}}}",
                    };

                    PrintSettingsVO airsetting = new PrintSettingsVO()
                    {
                        PageModel = pageModel,
                        PaperModel = paperModel,
                        DevPath = _strDevPath,
                        DevType = UsbCtrlFunc.GetDevType(_strDevPath)
                    };
                    airsetting.Option.Method = OutputtingMethod.PrintOnly;
                    airsetting.Speed = 15;




                    // Pixel density and printer series are chosen from the device type; a type
                    // that matches neither check keeps the defaults of PrintSettingsVO.
                    if (UsbCtrlFunc.IsKP_DPI_200(iDevType))
                    {
                        airsetting.Dpi = 8.0f;
                        airsetting.CurrentPrinter = Vellevia.LibCore.Utils.PrinterSeries.KP_400;
                    }
                    else if (UsbCtrlFunc.IsKP_DPI_300(iDevType))
                    {
                        airsetting.Dpi = 11.8f;
                        airsetting.CurrentPrinter = Vellevia.LibCore.Utils.PrinterSeries.K6h;
                    }
                    // Speed, density and cut type from the saved settings replace the defaults,
                    // including the speed of 15 set above.
                    if (setVo != null)
                    {
                        airsetting.Speed = setVo.Speed;
                        airsetting.Deepness = setVo.Deepness;
                        airsetting.CutType = setVo.CutType;
                    }

                    ProjectVO projectVO = new ProjectVO()
                    {
                        PrinterSerie = new PrinterSerieVO() { PrinterSerie = airsetting.CurrentPrinter },
                        PageModel = pageModel,
                    };

                    fOemCrt.CurrentSetting = airsetting;
                    fOemCrt.PageTapLengths = new List<float> { PaperLength };

                    fOemCrt.PrintSetting = new PrintSetting
                    {
                        CurrentSetting = airsetting,
                        ProjectVO = projectVO
                    };

                    // Shown non-modally with this form as owner, so the helper form is not
                    // disposed here.
                    fOemCrt.Show(this);
                }
                else
                {
                    // Not a usable device, so the path is replaced and the next click tries the
                    // first device.
                    _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                }
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// 查询耗材使用记录
        /// </summary>
        /// <param name="e"></param>
        private void btnMatUsed_Click(object sender, EventArgs e)
        {
            // Both lists are cleared first, so a failed query shows an empty grid rather than the
            // previous results.
            matUsedViewModeList.Clear();
            matUsedTables.Clear();
            bool fSucceed = false;
            List<KP_MAT_USED_VIEW> newTableViewList = new List<KP_MAT_USED_VIEW>();
            List<string> dates = new List<string> { DateTime.Now.ToString("yyyyMMdd") };
            DateTime startDate = dtStart.Value;
            DateTime endDate = dtEnd.Value;
            // A reversed range is swapped so the day count below is never negative.
            if (dtStart.Value > dtEnd.Value)
            {
                startDate = dtEnd.Value;
                endDate = dtStart.Value;
            }
            // Builds one yyyyMMdd string for each day, including both ends: the 1st to the 3rd
            // gives three dates.
            var dateTimes = Enumerable.Range(0, (endDate - startDate).Days + 1)
                       .Select(day => startDate.AddDays(day));
            dates = dateTimes.Select(date => date.ToString("yyyyMMdd")).ToList();
            try
            {
                int iDevType = UsbCtrlFunc.GetDevType(_strDevPath);
                if (OEMUsbCtrlFunc.IsEnabled && UsbCtrlFunc.IsKP(iDevType))
                {
                    using (frmOEMPrintCrt oemFrm = new frmOEMPrintCrt(_strDevPath))
                    {
                        string strErrInfo = "";
                        // The device is asked first; the serial-number path below is used only
                        // when no usable device is attached.
                        if (oemFrm.GetKPMatUsed(out strErrInfo, _strDevPath, dates, out matUsedTables))
                        {
                            fSucceed = true;
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(txtSN.Text))
                {
                    if (matUsedTables.Count == 0)
                    {

                        // Queries the web service by serial number and date range; each returned
                        // entry carries a byte array that KP_MAT_USED_TABLE.FromBytes turns back
                        // into a table.
                        string result = WebApiUtils.HttpGet("https://api.labelcloud.example:8788/api/upload/GetUploadMatUseByDeviceSn?deviceSn=" + txtSN.Text + "&startDate=" + startDate.ToString("yyyyMMdd") + "&endDate=" + endDate.ToString("yyyyMMdd"));
                        if (!string.IsNullOrEmpty(result))
                        {
                            Result rs = JsonConvert.DeserializeObject<Result>(result);
                            if (rs != null && rs.ResultCode == 0)
                            {
                                // ResultValue is serialized and parsed again to turn the loosely
                                // typed result into the concrete list type.
                                var netList = JsonConvert.DeserializeObject<List<NET_KP_Mat_Use>>(JsonConvert.SerializeObject(rs.ResultValue));
                                if (netList != null && netList.Count > 0)
                                {
                                    foreach (NET_KP_Mat_Use mat in netList)
                                    {
                                        var kpMatUsedTable = KP_MAT_USED_TABLE.FromBytes(mat.UsageData);
                                        if (kpMatUsedTable != null)
                                        {
                                            // The serial number is set from the response, because
                                            // the table bytes are stored separately from it.
                                            kpMatUsedTable.DeviceSn = mat.DeviceSn;
                                            matUsedTables.Add(kpMatUsedTable);
                                        }

                                    }
                                }

                            }
                        }



                    }
                    if (matUsedTables.Count > 0)
                    {
                        fSucceed = true;
                    }
                }
                else
                {
                    _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                }
            }
            catch
            {

            }

            if (fSucceed && matUsedTables.Count > 0)
            {
                foreach (KP_MAT_USED_TABLE matTable in matUsedTables)
                {
                    if (matTable == null) continue;
                    // With no serial number entered, the first table's number is put in the box,
                    // which also lets btnUpload run afterwards.
                    if (String.IsNullOrEmpty(txtSN.Text))
                    {
                        txtSN.Text = matTable.DeviceSn;
                    }

                    // Every material entry becomes one row dated by the table's ASCII date bytes.
                    foreach (var item in matTable.UsedMat)
                    {
                        KP_MAT_USED_VIEW mologView = new KP_MAT_USED_VIEW()
                        {
                            UseDate = Encoding.ASCII.GetString(matTable.StrData),
                        };


                        // Type 0 is shown as ribbon and type 1 as label; ids 1 to 3 map to fixed
                        // material names, and any other id or type is shown as its number.
                        if (item.MatType == 0)
                        {
                            mologView.MatType = RIBBON;
                            if (item.MatId == 1)
                            {
                                mologView.MatName = "BN-R260RD";

                            }
                            else if (item.MatId == 2)
                            {
                                mologView.MatName = "BN-R260WT";
                            }
                            else if (item.MatId == 3)
                            {
                                mologView.MatName = "BN-R260BKT";
                            }
                            else
                            {
                                mologView.MatName = item.MatId.ToString();
                            }
                        }
                        else if (item.MatType == 1)
                        {
                            mologView.MatType = LABEL;
                            if (item.MatId == 1)
                            {
                                mologView.MatName = "BN-T250WT";

                            }
                            else if (item.MatId == 2)
                            {
                                mologView.MatName = "BN-T250BL";
                            }
                            else if (item.MatId == 3)
                            {
                                mologView.MatName = "BN-T250GR";
                            }
                            else
                            {
                                mologView.MatName = item.MatId.ToString();
                            }
                        }
                        else
                        {
                            mologView.MatType = item.MatType.ToString();
                            mologView.MatName = item.MatId.ToString();
                        }
                        mologView.MatLen = item.MatLen;
                        matUsedViewModeList.Add(mologView);
                    }
                }


                // Summary mode sums the length per material name within each type, label rows
                // first and then ribbon rows; rows of any other type are left out of the summary.
                if (chkSummary.Checked)
                {
                    var labelGroupList = matUsedViewModeList.Where(g => g.MatType.Equals(LABEL)).GroupBy(o => o.MatName).Select(g => new KP_MAT_USED_VIEW()
                    {
                        UseDate = "-",
                        MatType = LABEL,
                        MatName = g.Key,
                        MatLen = (uint)g.Sum(o => o.MatLen),
                    }).ToList();

                    var ribbonGroupList = matUsedViewModeList.Where(g => g.MatType.Equals(RIBBON)).GroupBy(o => o.MatName).Select(g => new KP_MAT_USED_VIEW()
                    {
                        UseDate = "-",
                        MatType = RIBBON,
                        MatName = g.Key,
                        MatLen = (uint)g.Sum(o => o.MatLen),
                    }).ToList();

                    newTableViewList.AddRange(labelGroupList);
                    newTableViewList.AddRange(ribbonGroupList);
                }
                else
                {
                    newTableViewList = matUsedViewModeList;
                }


            }
            lblTotalCnt.Text = string.Format("共{0}条数据", newTableViewList.Count);
            // Clearing DataSource first makes the grid bind again even if the same list object is
            // assigned.
            dgvMatUsed.DataSource = null;
            dgvMatUsed.DataSource = newTableViewList;
            // Headers are set again by column name, because binding can create columns that lack
            // the designer's headers and fill mode.
            for (int i = 0; i < dgvMatUsed.Columns.Count; i++)
            {
                if (dgvMatUsed.Columns[i].Name == "UseDate")
                    dgvMatUsed.Columns[i].HeaderText = "使用日期";
                else if (dgvMatUsed.Columns[i].Name == "MatType")
                    dgvMatUsed.Columns[i].HeaderText = "耗材类型";
                else if (dgvMatUsed.Columns[i].Name == "MatName")
                    dgvMatUsed.Columns[i].HeaderText = "耗材名称";
                else if (dgvMatUsed.Columns[i].Name == "MatLen")
                {
                    dgvMatUsed.Columns[i].HeaderText = "耗材用量(cm)";
                    dgvMatUsed.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }

        }
        /// <summary>
        /// 汇总
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSummary_CheckedChanged(object sender, EventArgs e)
        {
            // Regroups the rows already loaded, without asking the device or the service again;
            // the grouping matches the one in btnMatUsed_Click.
            List<KP_MAT_USED_VIEW> newTableViewList = new List<KP_MAT_USED_VIEW>();
            if (chkSummary.Checked)
            {
                var labelGroupList = matUsedViewModeList.Where(g => g.MatType.Equals(LABEL)).GroupBy(o => o.MatName).Select(g => new KP_MAT_USED_VIEW()
                {
                    UseDate = "-",
                    MatType = LABEL,
                    MatName = g.Key,
                    MatLen = (uint)g.Sum(o => o.MatLen),
                }).ToList();

                var ribbonGroupList = matUsedViewModeList.Where(g => g.MatType.Equals(RIBBON)).GroupBy(o => o.MatName).Select(g => new KP_MAT_USED_VIEW()
                {
                    UseDate = "-",
                    MatType = RIBBON,
                    MatName = g.Key,
                    MatLen = (uint)g.Sum(o => o.MatLen),
                }).ToList();

                newTableViewList.AddRange(labelGroupList);
                newTableViewList.AddRange(ribbonGroupList);
            }
            else
            {
                // Binds the stored row list itself, so it shows the rows from the last query.
                newTableViewList = matUsedViewModeList;
            }
            lblTotalCnt.Text = string.Format("共{0}条数据", newTableViewList.Count);
            dgvMatUsed.DataSource = newTableViewList;
        }
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_Click(object sender, EventArgs e)
        {

            // Both raw tables and a serial number are needed; the number is checked here but each
            // post uses the table's own DeviceSn.
            if (matUsedTables.Count == 0) return;
            if (String.IsNullOrEmpty(txtSN.Text)) return;
            progressbarUpload.Maximum = matUsedTables.Count;
            progressbarUpload.Visible = true;
            progressbarUpload.Value = 0;
            lblUploadProgress.Visible = true;
            lblUploadProgress.Text = "上传中...";
            // Lets the progress bar and label appear before the blocking upload loop runs on the
            // UI thread.
            Application.DoEvents();
            foreach (KP_MAT_USED_TABLE table in matUsedTables)
            {
                NET_KP_Mat_Use data = new NET_KP_Mat_Use();
                data.DeviceSn = table.DeviceSn;
                data.UploadDate = Encoding.ASCII.GetString(table.StrData);
                data.UsageData = table.ToBytes();

                // Each table is posted as JSON with its usage bytes; Json.NET writes byte arrays
                // as base64 strings.
                string result = WebApiUtils.HttpPost("https://api.labelcloud.example:8788/api/upload/UpdateMatUseByDeviceSn", JsonConvert.SerializeObject(data));
                if (!string.IsNullOrEmpty(result))
                {
                    Result rs = JsonConvert.DeserializeObject<Result>(result);
                    if (rs != null && rs.ResultCode == 0)
                    {
                        // The bar counts only accepted posts; the first rejected or empty response
                        // stops the loop, so the final label shows, e.g., 3/5.
                        progressbarUpload.Value += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
                // A 50 ms pause between posts, made on the UI thread.
                Thread.Sleep(50);
            }
            lblUploadProgress.Text = string.Format("上传完成({0}/{1})", progressbarUpload.Value, matUsedTables.Count);
        }
        private void btnMatUsedChip_Click(object sender, EventArgs e)
        {
            try
            {
                int iDevType = UsbCtrlFunc.GetDevType(_strDevPath);
                if (OEMUsbCtrlFunc.IsEnabled && UsbCtrlFunc.IsKP(iDevType))
                {
                    using (frmOEMPrintCrt oemFrm = new frmOEMPrintCrt(_strDevPath))
                    {
                        string strErrInfo = "";
                        string ribbonUsed = "";
                        string labelUsed = "";
                        // The helper returns both used amounts as text, which are parsed into the
                        // read-only boxes; any parse or range error is caught and leaves the boxes
                        // unchanged.
                        if (oemFrm.GetMatUsed(out strErrInfo, _strDevPath, out labelUsed, out ribbonUsed))
                        {
                            numRibbonUsedChip.Value = decimal.Parse(ribbonUsed);
                            numlabelUsedChip.Value = decimal.Parse(labelUsed);

                        }
                    }
                }
                else
                {
                    _strDevPath = OEMUsbCtrlFunc.GetFirstDevPath();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Body sent to and read from the web service: the device serial number, the table's date
        /// text and the table serialized with ToBytes.
        /// </summary>
        public class NET_KP_Mat_Use
        {
            public string DeviceSn { get; set; }
            public string UploadDate { get; set; }
            public byte[] UsageData { get; set; }
        }

    }
}
