/*
 * Provides a settings dialog for one P100 USB printer, identified by the device path passed to the
 * constructor. On load, InitNumControl narrows the numeric ranges. Then ReadDevice fetches a
 * DEV_INFO block with vendor request 99, and InitDefault copies it into the controls. Writing goes
 * the other way: SetDEV_INFO builds the block, StructToBytes turns it into bytes, and request 100
 * plus a bulk write send it. Most maintenance buttons open the device, send one vendor request,
 * poll status request 17 until the busy flag clears, and close the handle in the same handler. The
 * print buttons render bitmaps at the form's DPI and pass them with a fixed page model to a modal
 * print window.
 */
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Vellevia.UsbDev
{
    public partial class frmP100DeviceSet : Form
    {
        #region 私有字段
        /// <summary>
        /// Matches the Win32 invalid-handle value, against which every OpenByPath result is
        /// compared.
        /// </summary>
        private const int INVALID_HANDLE_VALUE = -1;

        /// <summary>
        /// Device path that every handler checks against DevicePaths and passes to OpenByPath. The
        /// constructor sets it, and ReadDevice replaces it when the stored path cannot be opened,
        /// so later clicks may target a different device than the one the form was opened for.
        /// </summary>
        private string _strDevPath = "";

        /// <summary>
        /// Shared by every handler. Each click opens the device, uses it and closes it again.
        /// </summary>
        private IntPtr hdev = (IntPtr)INVALID_HANDLE_VALUE;

        /// <summary>
        /// Read only by InitNumControl, which copies it into the Enabled state of four up/down
        /// offset controls. Nothing shown here assigns it after construction.
        /// </summary>
        private bool tubeEnabled = true; //套管，热缩管使能

        /// <summary>
        /// Index order as InitDefault maps it: label, tube, hot tube, marker bar.
        /// </summary>
        private readonly sbyte[] lrYinWeiDefault = new sbyte[4] { -4, 0, 0, -8 };
        /// <summary>
        /// Index order as InitDefault maps it: 6, 9 and 12 mm label, then three tube sizes, three
        /// hot tube sizes, and the marker bar.
        /// </summary>
        private readonly sbyte[] udYinWeiDefault = new sbyte[] { -8, -9, -10, -30, -18, -8, -37, -20, -2, -8 };
        /// <summary>
        /// Half-width of each offset control's range around its default in lrYinWeiDefault or
        /// udYinWeiDefault. Each control spans default − 48 to default + 48, a width of 96 steps.
        /// </summary>
        private const int YinWeiRange = 48;

        /// <summary>
        /// Upper limit that InitNumControl puts on the four CutZero fields. A device value above it
        /// is clamped down by InitDefault rather than rejected, so a write after a read sends the
        /// clamped value.
        /// </summary>
        private const int MaxCutZero = 100;
        /// <summary>
        /// Upper limit for the four QCutZero fields. SetDEV_INFO writes these as ushort, so 200
        /// fits without overflow.
        /// </summary>
        private const int MaxQCutZero = 200;
        /// <summary>
        /// Cut depths are signed. InitNumControl gives all ten depth fields the range −40..40,
        /// which SetDEV_INFO then casts to sbyte.
        /// </summary>
        private const int MaxCutDepth = 40;
        private const int MinCutDepth = -40;

        /// <summary>
        /// Bounds for the four DPI fields. InitNumControl applies them, and the print buttons and
        /// calibration dialogs read and write values within them.
        /// </summary>
        private const int MaxDPI = 1400;
        private const int MinDPI = 1000;

        /// <summary>
        /// Only a maximum is applied to numHostTime. Its minimum keeps the designer value.
        /// SetDEV_INFO sends the value as ushort, which 2000 fits.
        /// </summary>
        private const int MaxHostTime = 2000;

        /// <summary>
        /// Holds the last block read from the device and is the base that SetDEV_INFO overwrites
        /// before a write. btnClearDeviceLeft_Click reads its FreePrtFunEn after a re-read. Until
        /// ReadDevice succeeds it is a default-constructed struct.
        /// </summary>
        private P100DeviceUtil.DEV_INFO dEV_INFO = new P100DeviceUtil.DEV_INFO();
        #endregion

        #region 自动生成的尺寸字段
        /// <summary>
        /// Controls created by InitializeComponent. The numeric and check controls for offsets, cut
        /// zeros, cut depths, DPI and switches map to DEV_INFO fields in both InitDefault and
        /// SetDEV_INFO. A new control here is neither loaded nor sent unless it is added to both.
        /// </summary>
        private NumericUpDown numLabellrYinWei;
        private Label labLabellrYinWei;
        private Label lab6LabeludYinWei;
        private NumericUpDown num6LabeludYinWei;
        private Label labLabelCutZero;
        private NumericUpDown numLabelCutZero;
        private Label lab6LabelCutDepth;
        private NumericUpDown num6LabelCutDepth;
        private Label labDPI;
        private NumericUpDown numDPI;
        private Label labLabOptVal;
        private NumericUpDown numLabOptVal;
        private CheckBox chkLabOpt;
        private CheckBox chkRibOpt;
        private Label labPrintHType;
        private RadioButton radioHTypeA;
        private RadioButton radioHTypeB;
        private RadioButton radioHTypeC;
        private RadioButton radioHTypeD;
        private Button btnDefault;
        private Button btnWrite;
        private GroupBox grbYInWei;
        private GroupBox grbCutZero;
        private Label labMarkerBarCutZero;
        private NumericUpDown numMarkerBarCutZero;
        private Label labHotTubeCutZero;
        private NumericUpDown numHotTubeCutZero;
        private Label labTCutZero;
        private NumericUpDown numTCutZero;
        private GroupBox grbQCutZero;
        private Label labQMarkerBarCutZero;
        private NumericUpDown numQMarkerBarCutZero;
        private Label labQHotTubeCutZero;
        private NumericUpDown numQHotTubeCutZero;
        private Label labQTubeCutZero;
        private NumericUpDown numQTubeCutZero;
        private Label labQLabelCutZero;
        private NumericUpDown numQLabelCutZero;
        private GroupBox grbCutDepth;
        private NumericUpDown num6HotTubeCutDepth;
        private Label lab6HotTubeCutDepth;
        private NumericUpDown num6TubeCutDepth;
        private Label lab6TubeCutDepth;
        private NumericUpDown num12LabelCutDepth;
        private Label lab12LabelCutDepth;
        private NumericUpDown num4HotTubeCutDepth;
        private Label lab4HotTubeCutDepth;
        private NumericUpDown num4TubeCutDepth;
        private Label lab4TubeCutDepth;
        private NumericUpDown num9LabelCutDepth;
        private Label lab9LabelCutDepth;
        private NumericUpDown numMarkerBarCutDepth;
        private Label labMarkerBarCutDepth;
        private NumericUpDown num2HotTubeCutDepth;
        private Label lab2HotTubeCutDepth;
        private NumericUpDown num1TubeCutDepth;
        private Label lab1TubeCutDepth;
        private GroupBox grbPrintHType;
        private GroupBox grbDPI;
        private NumericUpDown numMarkerBarDPI;
        private Label labMarkerBarDPI;
        private NumericUpDown numHotTubeDPI;
        private Label labHotTubeDPI;
        private NumericUpDown numTubeDPI;
        private Label labTubeDPI;
        private NumericUpDown numMarkerBarlrYinWei;
        private Label labMarkerBarlrYinWei;
        private NumericUpDown numTubelrYinWei;
        private Label labTubelrYinWei;
        private NumericUpDown numHotTubelrYinWei;
        private Label labHotTubelrYinWei;
        private NumericUpDown numMarkerBarludYinWei;
        private Label labMarkerBarludYinWei;
        private NumericUpDown num4HotTubeludYinWei;
        private Label lab4HotTubeludYinWei;
        private NumericUpDown num6HotTubeludYinWei;
        private Label lab6HotTubeludYinWei;
        private NumericUpDown num2HotTubeludYinWei;
        private Label lab2HotTubeludYinWei;
        private NumericUpDown num4TubeludYinWei;
        private Label lab4TubeludYinWei;
        private NumericUpDown num6TubeludYinWei;
        private Label lab6TubeludYinWei;
        private NumericUpDown num1TubeludYinWei;
        private Label lab1TubeludYinWei;
        private NumericUpDown num9LabeludYinWei;
        private Label lab9LabeludYinWei;
        private NumericUpDown num12LabeludYinWei;
        private Label lab12LabeludYinWei;
        private CheckBox chkBlt;
        /// <summary>
        /// Shows Htime_Cs unscaled, limited above by MaxHostTime.
        /// </summary>
        private NumericUpDown numHostTime;
        private Label label1;
        private CheckBox chkCover;
        private GroupBox grbswich;
        private Label label2;
        /// <summary>
        /// Shows Temper divided by 10. SetDEV_INFO multiplies by 10 again on write.
        /// </summary>
        private NumericUpDown numTemper;
        private Label label3;
        /// <summary>
        /// Shows Vol divided by 10, scaled the same way as numTemper.
        /// </summary>
        private NumericUpDown numVol;
        /// <summary>
        /// Filled by btnRibbonLeft_Click from bytes 8 and 9 of the last status reply, as whole and
        /// hundredths.
        /// </summary>
        private NumericUpDown numRibbonLeft;
        private NumericUpDown numLabelLeft;
        private Button btnRibbonLeft;
        private Button btnLabelLeft;
        private Button btnLabelOptCheck;
        private Label lblLabelOptCheck;
        /// <summary>
        /// Filled from bytes 10 and 11 of the same status reply as numRibbonLeft.
        /// </summary>
        private NumericUpDown numRibbon1;
        /// <summary>
        /// Filled from the three-byte figure at bytes 12 to 14 of the status reply.
        /// </summary>
        private NumericUpDown numRibbon2;
        private NumericUpDown numLabel2;
        private NumericUpDown numLabel1;
        private Button btnDeviceLeft;
        private Button btnClearDeviceLeft;
        /// <summary>
        /// Set by InitDefault but not read by SetDEV_INFO. Changing it on the form does not change
        /// what the next write sends for FreePrtFunEn.
        /// </summary>
        private CheckBox chkFreePrtFunEn;
        private Button btnCalDPI;
        private Button btnCalTubeDPI;
        private Button btnCalHotTubeDPI;
        private Button btnCalMarkerBarDPI;
        private Button btnLabelPrintTest;
        private Button btnTubePrintTest;
        private Button btnRead;
        private Button btn9mmLabelPrint;
        private Button btn12mmLabelPrint;
        private Button btnTubePrint;
        /// <summary>
        /// Not loaded from or written to the device. The print buttons pass its value as Deepness
        /// in the print settings.
        /// </summary>
        private NumericUpDown numDeepness;
        private Label lblDeepness;
        #endregion
        /// <summary>
        /// Stores the device path before InitializeComponent builds the controls. No device I/O
        /// happens until the Load event.
        /// </summary>
        public frmP100DeviceSet(string strDevPath)
        {
            _strDevPath = strDevPath;
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form first loads. The result of ReadDevice is discarded, so a failed read
        /// opens the form without device values and without any message.
        /// </summary>
        private void frmP100DeviceSet_Load(object sender, EventArgs e)
        {
            // If the path is not recognised, neither ranges nor values are loaded, so the controls
            // keep their designer ranges.
            if (!UsbCtrlFunc.IsDeviceSet(_strDevPath))
            {
                return;
            }
            // InitNumControl has to run before ReadDevice. It narrows the designer ranges, and
            // InitDefault clamps incoming values to whatever Minimum and Maximum hold at that
            // moment.
            InitNumControl();
            ReadDevice();
        }

        /// <summary>
        /// 读取设备参数
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Same read as on load. The bool is dropped, so a failed refresh leaves the controls
            // as they were and shows nothing. If the path cannot be opened, it still switches
            // _strDevPath to the first device found.
            ReadDevice();
        }

        /// <summary>
        /// 写入设备参数
        /// </summary>
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Success is reported only when WriteDevice returns true. Failures show nothing.
            if (WriteDevice())
            {
                System.Windows.Forms.MessageBox.Show("写入成功");
            }
        }

        /// <summary>
        /// 恢复出场设置
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            // The factory reset needs an explicit Yes. On success the settings are read back so
            // the form shows the device's new values.
            DialogResult result = System.Windows.Forms.MessageBox.Show(this, "确认恢复出厂设置?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            bool isok = false;
            // Needs the HID layer enabled and the stored path still listed among its devices.
            // Otherwise the reset is skipped without any message and nothing is re-read.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // The reply to request 101 is checked only for a positive count. The same
                    // buffer is then reused for every status poll.
                    byte[] info = new byte[8];
                    byte bRequest = 101;
                    // A count of zero or less means the request failed. Then no polling happens,
                    // isok stays false and the form is not refreshed.
                    if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 500) > 0)
                    {
                        // Refresh decodes each status reply into the MSTA_REG and FSTA_REG flags
                        // that the checks below read.
                        P76_PRINTER_FLAG printerFlag = new P76_PRINTER_FLAG();
                        // The countdown runs once per attempt, including failed polls, so 200 caps
                        // successful and failed polls together.
                        int Maxcnt = 200;
                        // Polls status with request 17 every 50 ms until the busy flag ComExeSta
                        // clears. 200 tries gives the reset about 10 s plus request time.
                        while (Maxcnt > 0)
                        {
                            Maxcnt--;
                            System.Threading.Thread.Sleep(50);
                            // Cleared before each poll so a failed poll cannot leave bytes from
                            // the previous reply in the buffer.
                            System.Array.Clear(info, 0, info.Length);
                            // On a failed poll, continue skips Refresh, so printerFlag keeps
                            // whatever the last successful poll decoded.
                            if (HidUsbCtrlFunc.VendorReq(hdev, 17, 0, info, 500) <= 0)
                            {
                                continue;
                            }
                            printerFlag.Refresh(info);
                            if (printerFlag.MSTA_REG.ComExeSta == false)
                            {
                                break;
                            }
                        }
                        // Maxcnt is still above zero only when the loop left through the break on
                        // a cleared busy flag. Even then the reset counts as failed if FileBad is
                        // set.
                        if (Maxcnt > 0)
                        {
                            if (!printerFlag.MSTA_REG.FileBad)
                            {
                                isok = true;
                            }
                        }
                    }
                    // The handle is closed on every path that opened it, whether or not the
                    // request or polling succeeded. Resetting the field stops ReadDevice from
                    // closing the same handle again.
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }
            }
            if (isok)
            {
                // ReadDevice opens its own handle. It runs only after the handle above is closed,
                // so the two never overlap.
                ReadDevice();
            }
        }

        /// <summary>
        /// Reads ribbon figures after request 30 and shows them in three fields. Polling is capped
        /// at 20 attempts of 50 ms each.
        /// </summary>
        private void btnRibbonLeft_Click(object sender, EventArgs e)
        {
            // Zeroed first so a failed read leaves 0 rather than the previous reading. numRibbon1
            // and numRibbon2 are not reset and keep their old values.
            numRibbonLeft.Value = 0M;

            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // Sixteen bytes, because the figures come from bytes 8 to 14 of a status
                    // reply. The buffer must hold at least 15 bytes for those reads.
                    byte[] info = new byte[16];
                    byte bRequest = 30;
                    if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 500) > 0)
                    {
                        P76_PRINTER_FLAG printerFlag = new P76_PRINTER_FLAG();
                        int Maxcnt = 20;
                        while (Maxcnt > 0)//限时1秒
                        {
                            Maxcnt--;
                            System.Threading.Thread.Sleep(50);
                            System.Array.Clear(info, 0, info.Length);
                            if (HidUsbCtrlFunc.VendorReq(hdev, 17, 0, info, 500) <= 0)
                            {
                                continue;
                            }
                            printerFlag.Refresh(info);
                            if (printerFlag.MSTA_REG.ComExeSta == false)
                            {
                                break;
                            }
                        }
                        // The usage figures are parsed from the last status reply, not from the
                        // reply to request 30, because info is reused for polling.
                        if (Maxcnt > 0)
                        {
                            int offset = 8;
                            // Whole part plus a hundredths byte: bytes 12 and 34 give 12.34.
                            float m = info[offset + 0] + info[offset + 1] / 100f;
                            // Value throws outside the control's Minimum..Maximum, and nothing
                            // here clamps. Two-byte figures need a range up to 255.99.
                            numRibbonLeft.Value = (decimal)m;
                            m = info[offset + 2] + info[offset + 3] / 100f;
                            numRibbon1.Value = (decimal)m;
                            // Three-byte form: high byte × 256 + low byte + hundredths. For
                            // example, 1, 44, 50 gives 256 + 44 + 0.50 = 300.50.
                            m = info[offset + 4] * 256 + info[offset + 5] + info[offset + 6] / 100.0f;
                            // The three-byte figure can reach 255 × 256 + 255 + 2.55 = 65537.55.
                            // numRibbon2's range has to cover what the device reports.
                            numRibbon2.Value = (decimal)m;
                        }
                    }
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }
            }
        }

        /// <summary>
        /// Same exchange as btnRibbonLeft_Click, but with request 28. It fills the three label
        /// fields from the same byte positions of the last status reply.
        /// </summary>
        private void btnLabelLeft_Click(object sender, EventArgs e)
        {
            // Zeroed first so a failed read shows 0. numLabel1 and numLabel2 keep their previous
            // values.
            numLabelLeft.Value = 0M;

            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    byte[] info = new byte[16];
                    byte bRequest = 28;
                    if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 500) > 0)
                    {
                        P76_PRINTER_FLAG printerFlag = new P76_PRINTER_FLAG();
                        int Maxcnt = 20;
                        while (Maxcnt > 0)//限时1秒
                        {
                            Maxcnt--;
                            System.Threading.Thread.Sleep(50);
                            System.Array.Clear(info, 0, info.Length);
                            if (HidUsbCtrlFunc.VendorReq(hdev, 17, 0, info, 500) <= 0)
                            {
                                continue;
                            }
                            printerFlag.Refresh(info);
                            if (printerFlag.MSTA_REG.ComExeSta == false)
                            {
                                break;
                            }
                        }
                        if (Maxcnt > 0)
                        {
                            int offset = 8;
                            // Same two-byte decoding as the ribbon handler. Bytes 3 and 50 give
                            // 3.50.
                            float m = info[offset + 0] + info[offset + 1] / 100f;
                            numLabelLeft.Value = (decimal)m;
                            m = info[offset + 2] + info[offset + 3] / 100f;
                            numLabel1.Value = (decimal)m;
                            // For example, bytes 0, 200, 5 give 0 × 256 + 200 + 0.05 = 200.05.
                            m = info[offset + 4] * 256 + info[offset + 5] + info[offset + 6] / 100.0f;
                            numLabel2.Value = (decimal)m;
                        }
                    }
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }
            }
        }

        /// <summary>
        /// Reads ten usage counters with request 26 and shows them in a frmDeviceLeft dialog.
        /// Unlike the other maintenance requests, it parses the direct reply and does not poll
        /// request 17.
        /// </summary>
        private void btnDeviceLeft_Click(object sender, EventArgs e)
        {
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                bool isok = false;
                // Created only after a successful read and null otherwise. The null-conditional
                // call below covers that case as well as isok.
                frmDeviceLeft f = null;
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // 52 bytes: the 8-byte header plus ten 4-byte counters ends at index 47, and
                    // bytes 48 to 51 are not read.
                    byte[] info = new byte[52];
                    int offset = 8;
                    byte bRequest = 26;
                    if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 500) > 0)
                    {
                        // Ten little-endian 32-bit counters follow the 8-byte header and end at
                        // index 47 of the 52-byte buffer. Bytes 0x10 0x27 0x00 0x00 give 10000. A
                        // top byte of 0x80 or more yields a negative int.
                        int L1 = (info[0 + offset] & 0xFF) + ((info[1 + offset] & 0xFF) << 8) + ((info[2 + offset] & 0xFF) << 16) + ((info[3 + offset] & 0xFF) << 24);
                        int L2 = (info[4 + offset] & 0xFF) + ((info[5 + offset] & 0xFF) << 8) + ((info[6 + offset] & 0xFF) << 16) + ((info[7 + offset] & 0xFF) << 24);
                        int T1 = (info[8 + offset] & 0xFF) + ((info[9 + offset] & 0xFF) << 8) + ((info[10 + offset] & 0xFF) << 16) + ((info[11 + offset] & 0xFF) << 24);
                        int T2 = (info[12 + offset] & 0xFF) + ((info[13 + offset] & 0xFF) << 8) + ((info[14 + offset] & 0xFF) << 16) + ((info[15 + offset] & 0xFF) << 24);
                        int T3 = (info[16 + offset] & 0xFF) + ((info[17 + offset] & 0xFF) << 8) + ((info[18 + offset] & 0xFF) << 16) + ((info[19 + offset] & 0xFF) << 24);
                        int S1 = (info[20 + offset] & 0xFF) + ((info[21 + offset] & 0xFF) << 8) + ((info[22 + offset] & 0xFF) << 16) + ((info[23 + offset] & 0xFF) << 24);
                        int S2 = (info[24 + offset] & 0xFF) + ((info[25 + offset] & 0xFF) << 8) + ((info[26 + offset] & 0xFF) << 16) + ((info[27 + offset] & 0xFF) << 24);
                        int S3 = (info[28 + offset] & 0xFF) + ((info[29 + offset] & 0xFF) << 8) + ((info[30 + offset] & 0xFF) << 16) + ((info[31 + offset] & 0xFF) << 24);
                        // P1 and P2 sit at buffer indexes 40 to 43 and 44 to 47, the last counters
                        // read.
                        int P1 = (info[32 + offset] & 0xFF) + ((info[33 + offset] & 0xFF) << 8) + ((info[34 + offset] & 0xFF) << 16) + ((info[35 + offset] & 0xFF) << 24);
                        int P2 = (info[36 + offset] & 0xFF) + ((info[37 + offset] & 0xFF) << 8) + ((info[38 + offset] & 0xFF) << 16) + ((info[39 + offset] & 0xFF) << 24);
                        // The counters reach the dialog in the order they sit in the buffer.
                        // Reordering the arguments would mislabel them.
                        f = new frmDeviceLeft(L1, L2, T1, T2, T3, S1, S2, S3, P1, P2);
                        isok = true;
                    }
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }
                // The dialog opens only after the handle is closed, so the device is not held
                // while the modal form is up.
                if (isok)
                {
                    f?.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Asks for a code in frmInputPassword. Only on a match does it send request 27, poll until
        /// the device is idle and reload the settings. A cancelled dialog or a different code ends
        /// with no device access and no message.
        /// </summary>
        private void btnClearDeviceLeft_Click(object sender, EventArgs e)
        {
            frmInputPassword frm = new frmInputPassword();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Compared after ToUpperInvariant, so the typed code is accepted in any letter
                // case.
                if (frm.Message.ToUpperInvariant().Equals("1B1F4"))
                {
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                    {
                        hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                        if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                        {
                            // Only the status flags are decoded from this buffer. No counters or
                            // figures are parsed after the clear.
                            byte[] info = new byte[8];
                            byte bRequest = 27;
                            // Declared outside the request check. If the clear request itself
                            // fails, Maxcnt stays at 200 and the settings are still re-read below.
                            int Maxcnt = 200;
                            if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 500) > 0)
                            {
                                P76_PRINTER_FLAG printerFlag = new P76_PRINTER_FLAG();
                                while (Maxcnt > 0)
                                {
                                    Maxcnt--;
                                    System.Threading.Thread.Sleep(50);
                                    System.Array.Clear(info, 0, info.Length);
                                    if (HidUsbCtrlFunc.VendorReq(hdev, 17, 0, info, 500) <= 0)
                                    {
                                        continue;
                                    }
                                    printerFlag.Refresh(info);
                                    if (printerFlag.MSTA_REG.ComExeSta == false)
                                    {
                                        break;
                                    }
                                }
                            }
                            HidUsbCtrlFunc.CloseDev(hdev);
                            hdev = (IntPtr)INVALID_HANDLE_VALUE;
                            // The message depends on the re-read FreePrtFunEn. It appears only
                            // when ReadDevice succeeded and the device reports that flag as
                            // nonzero.
                            if (Maxcnt > 0)
                            {
                                // Re-read after the handle above is closed, because ReadDevice
                                // opens its own handle and refreshes dEV_INFO for the check below.
                                ReadDevice();
                                if (dEV_INFO.FreePrtFunEn != 0)
                                {
                                    System.Windows.Forms.MessageBox.Show("清除成功，开启豁免打印功能。");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a sensor check with request 102, waits for the device to finish, then reports the
        /// LabEnd status flag in lblLabelOptCheck.
        /// </summary>
        private void btnLabelOptCheck_Click(object sender, EventArgs e)
        {
            // Cleared first, so an earlier result is not left on screen when this check fails or
            // runs out of polls.
            lblLabelOptCheck.Text = "";
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    byte[] info = new byte[16];
                    byte bRequest = 102;
                    if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 500) > 0)
                    {
                        P76_PRINTER_FLAG printerFlag = new P76_PRINTER_FLAG();
                        // 200 polls at 50 ms give the sensor check about 10 s.
                        int Maxcnt = 200;
                        while (Maxcnt > 0)
                        {
                            Maxcnt--;
                            System.Threading.Thread.Sleep(50);
                            System.Array.Clear(info, 0, info.Length);
                            if (HidUsbCtrlFunc.VendorReq(hdev, 17, 0, info, 500) <= 0)
                            {
                                continue;
                            }
                            printerFlag.Refresh(info);
                            if (printerFlag.MSTA_REG.ComExeSta == false)
                            {
                                break;
                            }
                        }
                        if (Maxcnt > 0)
                        {
                            // Once the check completes, a set LabEnd flag is shown as a sensor
                            // failure. If polling runs out, the label stays empty.
                            if (printerFlag.FSTA_REG.LabEnd)
                            {
                                lblLabelOptCheck.Text = "光电失效";
                            }
                            else
                            {
                                lblLabelOptCheck.Text = "光电正常";
                            }
                        }
                    }
                    HidUsbCtrlFunc.CloseDev(hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }
            }
        }

        /// <summary>
        /// Opens the calibration dialog seeded with the current label DPI. Only OK writes the
        /// dialog's result back. The next three handlers do the same for tube, hot tube and marker
        /// bar DPI.
        /// </summary>
        private void btnCalDPI_Click(object sender, EventArgs e)
        {
            frmCalDPI f = new frmCalDPI((int)numDPI.Value);
            if (f.ShowDialog() == DialogResult.OK)
            {
                // GetDPI's result must fall within numDPI's 1000..1400 range. The Value setter
                // throws outside it, and nothing clamps here.
                numDPI.Value = (decimal)f.GetDPI();
            }
        }

        /// <summary>
        /// Same as btnCalDPI_Click, applied to numTubeDPI.
        /// </summary>
        private void btnCalTubeDPI_Click(object sender, EventArgs e)
        {
            frmCalDPI f = new frmCalDPI((int)numTubeDPI.Value);
            if (f.ShowDialog() == DialogResult.OK)
            {
                numTubeDPI.Value = (decimal)f.GetDPI();
            }
        }

        /// <summary>
        /// Same as btnCalDPI_Click, applied to numHotTubeDPI.
        /// </summary>
        private void btnCalHotTubeDPI_Click(object sender, EventArgs e)
        {
            frmCalDPI f = new frmCalDPI((int)numHotTubeDPI.Value);
            if (f.ShowDialog() == DialogResult.OK)
            {
                numHotTubeDPI.Value = (decimal)f.GetDPI();
            }
        }

        /// <summary>
        /// Same as btnCalDPI_Click, applied to numMarkerBarDPI.
        /// </summary>
        private void btnCalMarkerBarDPI_Click(object sender, EventArgs e)
        {
            frmCalDPI f = new frmCalDPI((int)numMarkerBarDPI.Value);
            if (f.ShowDialog() == DialogResult.OK)
            {
                numMarkerBarDPI.Value = (decimal)f.GetDPI();
            }
        }

        /// <summary>
        /// Prints five 25 mm test pages on 9 mm normal tape at the label DPI through
        /// frmLibUsbPrintCrt, with one copy and a line cut between pages.
        /// </summary>
        private void btnLabelPrintTest_Click(object sender, EventArgs e)
        {
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // One length per page, in millimetres. The same 25 is passed to GetTestBitmap, so
                // bitmap widths and page lengths agree.
                List<float> TapeLengths = new List<float> { 25, 25, 25, 25, 25 };
                // Converts hundredths to dots per mm: 1180 gives 11.8, which sets how many dots
                // each millimetre of tape gets.
                float dpi = (float)numDPI.Value / 100f;
                // Each bitmap is 25 mm × dpi wide and 80 dots tall. At 11.8 dots/mm, 295 + 0.5
                // truncates to a width of 295.
                List<Image> bitmaps = GetTestBitmap(dpi, 25, 80);
                // The five bitmaps pair one-to-one with the five 25 mm entries in TapeLengths. Any
                // other count aborts the test print.
                if (bitmaps == null || bitmaps.Count != 5)
                {
                    return;
                }
                // ModelJson repeats the 25 mm length and 9 mm width used elsewhere in this
                // handler. It has to change together with TapeLengths, GetTestBitmap's length and
                // PaperModel.
                PageModelData data1 = new PageModelData
                {
                    ID = "11002",
                    Name = "9mm",
                    ImageKey = "普通标签.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":0,\"TapeLength\":25,\"TapeWidth\":9,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                // The print window gets the device path directly as well as through DevPath in the
                // settings.
                frmLibUsbPrintCrt f = new frmLibUsbPrintCrt(_strDevPath);
                // Dpi here is the divided dots-per-mm value, not the hundredths shown on the form.
                // Deepness comes from the form and is not read from the device.
                f.CurrentSetting = new PrintSettingsVO()
                {
                    Copy = 1,
                    CutType = CutType.Line,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = data1,
                    PaperModel = new GeneralModel()
                    {
                        TapeWidth = 9,
                        PaperType = PaperType.Normal
                    }
                };
                f.Images = bitmaps;
                f.PageTapLengths = TapeLengths;
                // Modal and owned by this form, so the settings form waits until the print window
                // closes.
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Same five-page test as btnLabelPrintTest_Click, but at the tube DPI, with 56-dot-tall
        /// bitmaps and a 7 mm PVC paper model.
        /// </summary>
        private void btnTubePrintTest_Click(object sender, EventArgs e)
        {
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                List<float> TapeLengths = new List<float> { 25, 25, 25, 25, 25 };
                // Uses numTubeDPI, so the tube calibration sets the page width. 1250 gives 12.5
                // dots/mm, and 312.5 + 0.5 gives 313 dots for 25 mm.
                float dpi = (float)numTubeDPI.Value / 100f;
                List<Image> bitmaps = GetTestBitmap(dpi, 25, 56);
                if (bitmaps == null || bitmaps.Count != 5)
                {
                    return;
                }
                // ModelJson's PaperType and TapeWidth are the JSON side of the PaperModel set
                // below. Each handler writes both out separately, so both must change together.
                PageModelData data1 = new PageModelData
                {
                    ID = "11004-2",
                    Name = "Φ2.5",
                    ImageKey = "套管.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":6,\"TapeLength\":25,\"TapeWidth\":7,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                frmLibUsbPrintCrt f = new frmLibUsbPrintCrt(_strDevPath);
                f.CurrentSetting = new PrintSettingsVO()
                {
                    Copy = 1,
                    CutType = CutType.Line,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = data1,
                    PaperModel = new GeneralModel()
                    {
                        TapeWidth = 7,
                        PaperType = PaperType.Pvc
                    }
                };
                f.Images = bitmaps;
                f.PageTapLengths = TapeLengths;
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Prints ten half-cut copies of one 20 mm sample page on 9 mm tape at the label DPI.
        /// </summary>
        private void btn9mmLabelPrint_Click(object sender, EventArgs e)
        {
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                // Sample print: one 20 mm image printed ten times with a half cut, unlike the test
                // page's five pages with a line cut.
                List<float> TapeLengths = new List<float> { 20 };
                float dpi = (float)numDPI.Value / 100f;
                // 80 dots tall, like the 9 mm test page. At 12.0 dots/mm the image is 240 by 80.
                Image image = GetPrintBitmap(dpi, 20, 80);
                if (image == null)
                {
                    return;
                }
                PageModelData data1 = new PageModelData
                {
                    ID = "11002",
                    Name = "9mm",
                    ImageKey = "普通标签.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":0,\"TapeLength\":20,\"TapeWidth\":9,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                frmLibUsbPrintCrt f = new frmLibUsbPrintCrt(_strDevPath);
                f.CurrentSetting = new PrintSettingsVO()
                {
                    Copy = 10,
                    CutType = CutType.Half,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = data1,
                    PaperModel = new GeneralModel()
                    {
                        TapeWidth = 9,
                        PaperType = PaperType.Normal
                    }
                };
                // A single image with a single tape length. Copy = 10 in the settings repeats it.
                f.Images = new List<Image> { image };
                f.PageTapLengths = TapeLengths;
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// Like the 9 mm sample, but the bitmap is 96 dots tall, the tape is 12 mm wide, and the
        /// page model has 2 mm top and bottom padding.
        /// </summary>
        private void btn12mmLabelPrint_Click(object sender, EventArgs e)
        {
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                List<float> TapeLengths = new List<float> { 20 };
                float dpi = (float)numDPI.Value / 100f;
                // Still reads numDPI, so the 9 mm and 12 mm labels share one DPI setting.
                Image image = GetPrintBitmap(dpi, 20, 96);
                if (image == null)
                {
                    return;
                }
                PageModelData data1 = new PageModelData
                {
                    ID = "11003",
                    Name = "12mm",
                    ImageKey = "普通标签.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":0,\"TapeLength\":20,\"TapeWidth\":12,\"Padding\":{\"Top\":2,\"Bottom\":2,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                frmLibUsbPrintCrt f = new frmLibUsbPrintCrt(_strDevPath);
                f.CurrentSetting = new PrintSettingsVO()
                {
                    Copy = 10,
                    CutType = CutType.Half,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = data1,
                    PaperModel = new GeneralModel()
                    {
                        TapeWidth = 12,
                        PaperType = PaperType.Normal
                    }
                };
                f.Images = new List<Image> { image };
                f.PageTapLengths = TapeLengths;
                f.ShowDialog(this);
            }
        }


        /// <summary>
        /// Ten half-cut copies of one 20 mm sample on 7 mm PVC tube at the tube DPI, rendered 56
        /// dots tall.
        /// </summary>
        private void btnTubePrint_Click(object sender, EventArgs e)
        {
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                List<float> TapeLengths = new List<float> { 20 };
                // Tube DPI, matching the tube test page, not the label DPI used by the two label
                // samples.
                float dpi = (float)numTubeDPI.Value / 100f;
                Image image = GetPrintBitmap(dpi, 20, 56);
                if (image == null)
                {
                    return;
                }
                PageModelData data1 = new PageModelData
                {
                    ID = "11004-2",
                    Name = "Φ2.5",
                    ImageKey = "套管.png",
                    ShapeClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape",
                    ModelClass = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel",
                    ModelJson = "{\"PaperType\":6,\"TapeLength\":20,\"TapeWidth\":7,\"Padding\":{\"Top\":1,\"Bottom\":1,\"Left\":2,\"Right\":2}}",
                    TemplateFilePath = ""
                };
                frmLibUsbPrintCrt f = new frmLibUsbPrintCrt(_strDevPath);
                f.CurrentSetting = new PrintSettingsVO()
                {
                    Copy = 10,
                    CutType = CutType.Half,
                    Deepness = (int)numDeepness.Value,
                    DevPath = _strDevPath,
                    DevType = UsbCtrlFunc.GetDevType(_strDevPath),
                    Dpi = dpi,
                    MaxDotValue = 144,
                    HOffset = 0,
                    VOffset = 0,
                    PageModel = data1,
                    PaperModel = new GeneralModel()
                    {
                        TapeWidth = 7,
                        PaperType = PaperType.Pvc
                    }
                };
                f.Images = new List<Image> { image };
                f.PageTapLengths = TapeLengths;
                f.ShowDialog(this);
            }
        }

        /// <summary>
        /// 获取biMap
        /// </summary>
        /// <param name="dpi">point/mm</param>
        /// <param name="pagelength">mm</param>
        /// <param name="printHeightpoint">点</param>
        private List<Image> GetTestBitmap(float dpi = 11.8f, int pagelength = 25, int printHeightpoint = 60)
        {
            // Returns five white bitmaps in a fixed order: two with centred bold text, two with
            // text and a frame, and a fifth in bold italic. Callers reject any count other than
            // five.
            List<Image> bitmaps = new List<Image>();
            // Width in dots, rounded: 25 mm × 12.0 dots/mm gives 300.
            int printWidth = (int)(pagelength * dpi + 0.5f);
            // Font size is half the bitmap height: 80 dots gives 40.
            Font font = new Font(CommonUtil.GetFontFamily(string.Empty), printHeightpoint * 0.5f, FontStyle.Bold);
            string msg = "欢迎";
            // Bitmap(int, int) uses a 32-bit ARGB format. Each page is cleared to white so no area
            // stays transparent.
            Bitmap bmp1 = new Bitmap(printWidth, printHeightpoint);
            using (Graphics g = Graphics.FromImage(bmp1))
            {
                g.Clear(Color.White);
                SizeF msgSize = MeasureString(font, msg);
                // Centres the text. On a 300-dot page with 120-dot-wide text, drawing starts at x
                // 90. Text wider than the page gets a negative x and is cut off at both ends.
                g.DrawString(msg, font, Brushes.Black, (printWidth - msgSize.Width) / 2, (printHeightpoint - msgSize.Height) / 2);
            }
            bitmaps.Add(bmp1);
            msg = "使用";
            Bitmap bmp2 = new Bitmap(printWidth, printHeightpoint);
            using (Graphics g = Graphics.FromImage(bmp2))
            {
                g.Clear(Color.White);
                SizeF msgSize = MeasureString(font, msg);
                g.DrawString(msg, font, Brushes.Black, (printWidth - msgSize.Width) / 2, (printHeightpoint - msgSize.Height) / 2);
            }
            bitmaps.Add(bmp2);
            msg = "贴博士";
            Bitmap bmp3 = new Bitmap(printWidth, printHeightpoint);
            using (Graphics g = Graphics.FromImage(bmp3))
            {
                g.Clear(Color.White);
                SizeF msgSize = MeasureString(font, msg);
                g.DrawString(msg, font, Brushes.Black, (printWidth - msgSize.Width) / 2, (printHeightpoint - msgSize.Height) / 2);
                // The frame pen is 4 dots wide, which the rectangle below subtracts on each side.
                Pen pen = new Pen(Color.Black);
                pen.Width = 4;
                // Frame inset of 2 mm in dots, 24 at 12.0 dots/mm. With a 4-dot pen the rectangle
                // starts at x 28 and is 300 − 48 − 8 = 244 dots wide.
                int bord = (int)(2 * dpi + 0.5);
                g.DrawRectangle(pen, bord + pen.Width, pen.Width, pagelength * dpi - 2 * bord - 2 * pen.Width, printHeightpoint - 2 * pen.Width);
            }
            bitmaps.Add(bmp3);
            msg = "线号机";
            Bitmap bmp4 = new Bitmap(printWidth, printHeightpoint);
            using (Graphics g = Graphics.FromImage(bmp4))
            {
                g.Clear(Color.White);
                SizeF msgSize = MeasureString(font, msg);
                g.DrawString(msg, font, Brushes.Black, (printWidth - msgSize.Width) / 2, (printHeightpoint - msgSize.Height) / 2);
                Pen pen = new Pen(Color.Black);
                pen.Width = 4;
                int bord = (int)(2 * dpi + 0.5);
                g.DrawRectangle(pen, bord + pen.Width, pen.Width, pagelength * dpi - 2 * bord - 2 * pen.Width, printHeightpoint - 2 * pen.Width);
            }
            bitmaps.Add(bmp4);
            msg = "TAGBOTS";
            // The last page is created before the font swap, but drawn with the new font.
            Bitmap bmp5 = new Bitmap(printWidth, printHeightpoint);
            // The first font is disposed here and replaced by a bold italic one for the last page
            // only. The bitmaps are returned undisposed to the caller.
            font.Dispose();
            font = new Font(CommonUtil.GetFontFamily(string.Empty), printHeightpoint * 0.5f, FontStyle.Bold | FontStyle.Italic);
            using (Graphics g = Graphics.FromImage(bmp5))
            {
                g.Clear(Color.White);
                SizeF msgSize = MeasureString(font, msg);
                g.DrawString(msg, font, Brushes.Black, (printWidth - msgSize.Width) / 2, (printHeightpoint - msgSize.Height) / 2);
            }
            bitmaps.Add(bmp5);
            font.Dispose();
            return bitmaps;
        }

        /// <summary>
        /// 获取biMap
        /// </summary>
        /// <param name="dpi">point/mm</param>
        /// <param name="pagelength">mm</param>
        /// <param name="printHeightpoint">点</param>
        private Image GetPrintBitmap(float dpi = 11.8f, int pagelength = 20, int printHeightpoint = 60)
        {
            // Rounded the same way as GetTestBitmap: 20 mm at 11.8 dots/mm gives 236 + 0.5, which
            // truncates to 236.
            int printWidth = (int)(pagelength * dpi + 0.5f);
            // Unlike GetTestBitmap, the font size is fixed at 32 whatever printHeightpoint is.
            Font font = new Font(CommonUtil.GetFontFamily(string.Empty), 32, FontStyle.Bold);
            string msg = "HHHHH";
            // One page only. The callers wrap it in a list and set the copy count themselves.
            Bitmap bmp1 = new Bitmap(printWidth, printHeightpoint);
            using (Graphics g = Graphics.FromImage(bmp1))
            {
                g.Clear(Color.White);
                SizeF msgSize = MeasureString(font, msg);
                // The text is placed 8 dots right of center.
                g.DrawString(msg, font, Brushes.Black, (printWidth - msgSize.Width) / 2 + 8, (printHeightpoint - msgSize.Height) / 2);
                Pen pen = new Pen(Color.Black);
                pen.Width = 4;
                // Same 2 mm frame inset as the test pages, e.g. 24 dots at 12.0 dots/mm.
                int bord = (int)(2 * dpi + 0.5);
                // The frame is printHeightpoint − 8 tall, so a 56-dot tube page gets a 48-dot
                // frame starting at y 4.
                g.DrawRectangle(pen, bord + pen.Width, pen.Width, pagelength * dpi - 2 * bord - 2 * pen.Width, printHeightpoint - 2 * pen.Width);
            }
            font.Dispose();
            return bmp1;
        }

        /// <summary>
        /// 测量字符串的尺寸
        /// </summary>
        private SizeF MeasureString(Font font, string measuredChar)
        {
            // Measures with TextRenderer, which uses GDI metrics, while the pages draw with
            // Graphics.DrawString through GDI+. The two can differ slightly, so the centring is
            // approximate.
            try
            {
                StringFormat strFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
                strFormat.FormatFlags = StringFormatFlags.NoClip;
                // An empty Size sets no width limit, so the result is the extent of the text on a
                // single line.
                return TextRenderer.MeasureText(measuredChar, font, new Size(), TextFormatFlags.NoClipping);
            }
            catch
            {
                // On any exception a square of 1.5 × font size is returned, e.g. size 40 gives
                // 60×60. Callers can still center the text roughly.
                return new SizeF(font.Size * 1.5f, font.Size * 1.5f);
            }
        }

        #region 设备读写
        /// <summary>
        /// Returns true only when a payload was built, the device opened, request 100 was accepted
        /// and the bulk write reported bytes sent. Unlike ReadDevice, it never switches to another
        /// device path.
        /// </summary>
        private bool WriteDevice()
        {
            try
            {
                int isOk = 0;
                // SetDEV_INFO copies the form's values into dEV_INFO first, so that field holds
                // the edited values even if the write then fails.
                byte[] dev_info = P100DeviceUtil.StructToBytes(SetDEV_INFO());
                if (dev_info != null)
                {
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                    {
                        hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                        if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                        {
                            byte[] info = new byte[8];
                            byte bRequest = 100;
                            // The payload length goes in the request's value field ahead of the
                            // bulk write. The write counts as done only if both steps return a
                            // positive count.
                            if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, (ushort)dev_info.Length, info, 500) > 0)
                            {
                                // The whole block goes out in one bulk write with a 500 ms
                                // timeout.
                                if (HidUsbCtrlFunc.BulkWrite(hdev, dev_info, dev_info.Length, 500) > 0)
                                {
                                    isOk = 1;
                                }
                            }
                            HidUsbCtrlFunc.CloseDev(hdev);
                            hdev = (IntPtr)INVALID_HANDLE_VALUE;
                        }
                    }
                }
                // Any exception falls through to the return false below without a message, so the
                // caller sees the same result as a device refusal.
                return isOk > 0;
            }
            catch (Exception)
            {
            }
            finally
            {

            }
            return false;
        }

        /// <summary>
        /// Fetches the settings block with request 99, converts it into dEV_INFO and pushes it to
        /// the controls through InitDefault. Returns true only when that request succeeded.
        /// Exceptions return false without a message.
        /// </summary>
        private bool ReadDevice()
        {
            try
            {
                int isOk = 0;
                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                {
                    // Closes any handle still recorded in hdev before opening a fresh one, since
                    // every handler shares this field.
                    if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                    {
                        HidUsbCtrlFunc.CloseDev(hdev);
                        hdev = (IntPtr)INVALID_HANDLE_VALUE;
                    }
                    hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                    if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                    {
                        // BytesToStruct receives the whole 58-byte reply. This read times out
                        // after 200 ms, shorter than the 500 ms used by the other requests.
                        byte[] info = new byte[58];
                        byte bRequest = 99;
                        if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0, info, 200) > 0)
                        {
                            // dEV_INFO is replaced only on success, so a failed read keeps the
                            // previous block as the base for SetDEV_INFO.
                            dEV_INFO = P100DeviceUtil.BytesToStruct<P100DeviceUtil.DEV_INFO>(info);
                            // InitDefault catches its own exceptions, so isOk is set even when a
                            // bad field stopped the controls from being fully updated.
                            InitDefault(dEV_INFO);
                            isOk = 1;
                        }
                        HidUsbCtrlFunc.CloseDev(hdev);
                        hdev = (IntPtr)INVALID_HANDLE_VALUE;
                    }
                    else
                    {
                        // When the stored path cannot be opened, the form switches to the first
                        // device path found. Every later button then targets that device.
                        _strDevPath = HidUsbCtrlFunc.GetFirstDevPath();
                    }
                }
                if (isOk > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {

            }
            finally
            {

            }

            return false;
        }
        #endregion

        #region 接口
        /// <summary>
        /// Copies a DEV_INFO block into the controls in a fixed field order and clamps numbers to
        /// each control's current range. The ranges have to be narrowed beforehand, which the Load
        /// handler does.
        /// </summary>
        private void InitDefault(P100DeviceUtil.DEV_INFO dEV_INFO)
        {
            try
            {
                // Each value is clamped into the control's range first because NumericUpDown.Value
                // throws outside Minimum..Maximum. One throw here would skip every later
                // assignment in this try block. For example, LCutZero 130 with Maximum 100 shows
                // as 100.
                numLabelCutZero.Value = Math.Max(Math.Min(numLabelCutZero.Maximum, dEV_INFO.LCutZero), numLabelCutZero.Minimum);
                numTCutZero.Value = Math.Max(Math.Min(numTCutZero.Maximum, dEV_INFO.TCutZero), numTCutZero.Minimum);
                numHotTubeCutZero.Value = Math.Max(Math.Min(numHotTubeCutZero.Maximum, dEV_INFO.SCutZero), numHotTubeCutZero.Minimum);
                numMarkerBarCutZero.Value = Math.Max(Math.Min(numMarkerBarCutZero.Maximum, dEV_INFO.PCutZero), numMarkerBarCutZero.Minimum);

                // Ten signed cut depths. L1 to L3 map to the 6, 9 and 12 mm label fields, T1 to T3
                // and S1 to S3 to the tube and hot tube fields, and P1 to the marker bar.
                num6LabelCutDepth.Value = Math.Max(Math.Min(num6LabelCutDepth.Maximum, dEV_INFO.L1CutDepth), num6LabelCutDepth.Minimum);
                num9LabelCutDepth.Value = Math.Max(Math.Min(num9LabelCutDepth.Maximum, dEV_INFO.L2CutDepth), num9LabelCutDepth.Minimum);
                num12LabelCutDepth.Value = Math.Max(Math.Min(num12LabelCutDepth.Maximum, dEV_INFO.L3CutDepth), num12LabelCutDepth.Minimum);
                num1TubeCutDepth.Value = Math.Max(Math.Min(num1TubeCutDepth.Maximum, dEV_INFO.T1CutDepth), num1TubeCutDepth.Minimum);
                num4TubeCutDepth.Value = Math.Max(Math.Min(num4TubeCutDepth.Maximum, dEV_INFO.T2CutDepth), num4TubeCutDepth.Minimum);
                num6TubeCutDepth.Value = Math.Max(Math.Min(num6TubeCutDepth.Maximum, dEV_INFO.T3CutDepth), num6TubeCutDepth.Minimum);
                num2HotTubeCutDepth.Value = Math.Max(Math.Min(num2HotTubeCutDepth.Maximum, dEV_INFO.S1CutDepth), num2HotTubeCutDepth.Minimum);
                num4HotTubeCutDepth.Value = Math.Max(Math.Min(num4HotTubeCutDepth.Maximum, dEV_INFO.S2CutDepth), num4HotTubeCutDepth.Minimum);
                num6HotTubeCutDepth.Value = Math.Max(Math.Min(num6HotTubeCutDepth.Maximum, dEV_INFO.S3CutDepth), num6HotTubeCutDepth.Minimum);
                numMarkerBarCutDepth.Value = Math.Max(Math.Min(numMarkerBarCutDepth.Maximum, dEV_INFO.P1CutDepth), numMarkerBarCutDepth.Minimum);

                // QCutZero values arrive as ushort and are clamped to at most 200 once
                // InitNumControl has run.
                numQLabelCutZero.Value = Math.Max(Math.Min(numQLabelCutZero.Maximum, dEV_INFO.LQCutZero), numQLabelCutZero.Minimum);
                numQTubeCutZero.Value = Math.Max(Math.Min(numQTubeCutZero.Maximum, dEV_INFO.TQCutZero), numQTubeCutZero.Minimum);
                numQHotTubeCutZero.Value = Math.Max(Math.Min(numQHotTubeCutZero.Maximum, dEV_INFO.SQCutZero), numQHotTubeCutZero.Minimum);
                numQMarkerBarCutZero.Value = Math.Max(Math.Min(numQMarkerBarCutZero.Maximum, dEV_INFO.PQCutZero), numQMarkerBarCutZero.Minimum);

                // A DPI of 950 from the device shows as 1000, and 1500 as 1400.
                numDPI.Value = Math.Max(Math.Min(numDPI.Maximum, dEV_INFO.L_DPI), numDPI.Minimum);
                numTubeDPI.Value = Math.Max(Math.Min(numTubeDPI.Maximum, dEV_INFO.T_DPI), numTubeDPI.Minimum);
                numHotTubeDPI.Value = Math.Max(Math.Min(numHotTubeDPI.Maximum, dEV_INFO.S_DPI), numHotTubeDPI.Minimum);
                numMarkerBarDPI.Value = Math.Max(Math.Min(numMarkerBarDPI.Maximum, dEV_INFO.P_DPI), numMarkerBarDPI.Minimum);

                // The array is indexed directly and must hold at least four entries. Otherwise the
                // exception is caught below and every later control keeps its old value.
                sbyte[] lrYinWei = dEV_INFO.lrYinWei;
                numLabellrYinWei.Value = Math.Max(Math.Min(numLabellrYinWei.Maximum, lrYinWei[0]), numLabellrYinWei.Minimum);
                numTubelrYinWei.Value = Math.Max(Math.Min(numTubelrYinWei.Maximum, lrYinWei[1]), numTubelrYinWei.Minimum);
                numHotTubelrYinWei.Value = Math.Max(Math.Min(numHotTubelrYinWei.Maximum, lrYinWei[2]), numHotTubelrYinWei.Minimum);
                numMarkerBarlrYinWei.Value = Math.Max(Math.Min(numMarkerBarlrYinWei.Maximum, lrYinWei[3]), numMarkerBarlrYinWei.Minimum);

                // Needs ten entries, in the same index order as udYinWeiDefault and the array
                // SetDEV_INFO builds.
                sbyte[] udYinWei = dEV_INFO.udYinWei;
                num6LabeludYinWei.Value = Math.Max(Math.Min(num6LabeludYinWei.Maximum, udYinWei[0]), num6LabeludYinWei.Minimum);
                num9LabeludYinWei.Value = Math.Max(Math.Min(num9LabeludYinWei.Maximum, udYinWei[1]), num9LabeludYinWei.Minimum);
                num12LabeludYinWei.Value = Math.Max(Math.Min(num12LabeludYinWei.Maximum, udYinWei[2]), num12LabeludYinWei.Minimum);
                num1TubeludYinWei.Value = Math.Max(Math.Min(num1TubeludYinWei.Maximum, udYinWei[3]), num1TubeludYinWei.Minimum);
                num4TubeludYinWei.Value = Math.Max(Math.Min(num4TubeludYinWei.Maximum, udYinWei[4]), num4TubeludYinWei.Minimum);
                num6TubeludYinWei.Value = Math.Max(Math.Min(num6TubeludYinWei.Maximum, udYinWei[5]), num6TubeludYinWei.Minimum);
                num2HotTubeludYinWei.Value = Math.Max(Math.Min(num2HotTubeludYinWei.Maximum, udYinWei[6]), num2HotTubeludYinWei.Minimum);
                num4HotTubeludYinWei.Value = Math.Max(Math.Min(num4HotTubeludYinWei.Maximum, udYinWei[7]), num4HotTubeludYinWei.Minimum);
                num6HotTubeludYinWei.Value = Math.Max(Math.Min(num6HotTubeludYinWei.Maximum, udYinWei[8]), num6HotTubeludYinWei.Minimum);
                numMarkerBarludYinWei.Value = Math.Max(Math.Min(numMarkerBarludYinWei.Maximum, udYinWei[9]), numMarkerBarludYinWei.Minimum);

                chkBlt.Checked = (dEV_INFO.Blt_open_flg == 1);
                // Host time is shown unscaled and clamped to at most 2000.
                numHostTime.Value = Math.Max(Math.Min(numHostTime.Maximum, dEV_INFO.Htime_Cs), numHostTime.Minimum);
                // Temperature and voltage arrive in tenths: 253 shows as 25.3. SetDEV_INFO
                // multiplies by 10 to send them back.
                numTemper.Value = Math.Max(Math.Min(numTemper.Maximum, (decimal)(dEV_INFO.Temper / 10f)), numTemper.Minimum);
                numVol.Value = Math.Max(Math.Min(numVol.Maximum, (decimal)(dEV_INFO.Vol / 10f)), numVol.Minimum);
                numLabOptVal.Value = Math.Max(Math.Min(numLabOptVal.Maximum, dEV_INFO.LabOptVal), numLabOptVal.Minimum);

                // An H_Type outside 1..4 leaves the radio buttons as they were.
                switch (dEV_INFO.H_Type)
                {
                    case 1:
                        radioHTypeA.Checked = true;
                        break;
                    case 2:
                        radioHTypeB.Checked = true;
                        break;
                    case 3:
                        radioHTypeC.Checked = true;
                        break;
                    case 4:
                        radioHTypeD.Checked = true;
                        break;
                }
                chkLabOpt.Checked = dEV_INFO.LabOpt == 1;
                chkRibOpt.Checked = dEV_INFO.RibOpt == 1;
                chkCover.Checked = dEV_INFO.CoverChk == 1;
                // Any nonzero FreePrtFunEn counts as on, whereas the other switches must equal
                // exactly 1.
                chkFreePrtFunEn.Checked = dEV_INFO.FreePrtFunEn > 0;
            }
            catch (Exception ex)
            {
                // Errors go only to the debug output. The user sees the controls filled up to the
                // failing field, with no message.
                System.Diagnostics.Debug.Print(ex.Message);
            }
        }

        /// <summary>
        /// Narrows the designer ranges of the numeric fields to the limits defined at the top of
        /// the class. Errors go only to the debug output.
        /// </summary>
        private void InitNumControl()
        {
            try
            {
                // tubeEnabled is always true here, so these four tube offset fields stay editable.
                num6TubeludYinWei.Enabled = num4TubeludYinWei.Enabled = num6HotTubeludYinWei.Enabled = num4HotTubeludYinWei.Enabled = tubeEnabled;

                // Offset ranges are the default ±YinWeiRange. Label left/right -4 gives -52..44,
                // and the widest default, -37 at index 6, gives -85..11. All stay inside
                // -128..127, so the sbyte casts in SetDEV_INFO cannot wrap.
                numLabellrYinWei.Minimum = lrYinWeiDefault[0] - (YinWeiRange);
                numLabellrYinWei.Maximum = lrYinWeiDefault[0] + (YinWeiRange);
                numTubelrYinWei.Minimum = lrYinWeiDefault[1] - (YinWeiRange);
                numTubelrYinWei.Maximum = lrYinWeiDefault[1] + (YinWeiRange);
                numHotTubelrYinWei.Minimum = lrYinWeiDefault[2] - (YinWeiRange);
                numHotTubelrYinWei.Maximum = lrYinWeiDefault[2] + (YinWeiRange);
                numMarkerBarlrYinWei.Minimum = lrYinWeiDefault[3] - (YinWeiRange);
                numMarkerBarlrYinWei.Maximum = lrYinWeiDefault[3] + (YinWeiRange);

                num6LabeludYinWei.Minimum = udYinWeiDefault[0] - (YinWeiRange);
                num6LabeludYinWei.Maximum = udYinWeiDefault[0] + (YinWeiRange);
                num9LabeludYinWei.Minimum = udYinWeiDefault[1] - (YinWeiRange);
                num9LabeludYinWei.Maximum = udYinWeiDefault[1] + (YinWeiRange);
                num12LabeludYinWei.Minimum = udYinWeiDefault[2] - (YinWeiRange);
                num12LabeludYinWei.Maximum = udYinWeiDefault[2] + (YinWeiRange);
                num1TubeludYinWei.Minimum = udYinWeiDefault[3] - (YinWeiRange);
                num1TubeludYinWei.Maximum = udYinWeiDefault[3] + (YinWeiRange);
                num4TubeludYinWei.Minimum = udYinWeiDefault[4] - (YinWeiRange);
                num4TubeludYinWei.Maximum = udYinWeiDefault[4] + (YinWeiRange);
                num6TubeludYinWei.Minimum = udYinWeiDefault[5] - (YinWeiRange);
                num6TubeludYinWei.Maximum = udYinWeiDefault[5] + (YinWeiRange);
                num2HotTubeludYinWei.Minimum = udYinWeiDefault[6] - (YinWeiRange);
                num2HotTubeludYinWei.Maximum = udYinWeiDefault[6] + (YinWeiRange);
                num4HotTubeludYinWei.Minimum = udYinWeiDefault[7] - (YinWeiRange);
                num4HotTubeludYinWei.Maximum = udYinWeiDefault[7] + (YinWeiRange);
                num6HotTubeludYinWei.Minimum = udYinWeiDefault[8] - (YinWeiRange);
                num6HotTubeludYinWei.Maximum = udYinWeiDefault[8] + (YinWeiRange);
                numMarkerBarludYinWei.Minimum = udYinWeiDefault[9] - (YinWeiRange);
                numMarkerBarludYinWei.Maximum = udYinWeiDefault[9] + (YinWeiRange);

                // MaxCutZero 100 keeps the value inside byte, which SetDEV_INFO casts it to. The
                // designer minimum is 0.
                numLabelCutZero.Maximum = MaxCutZero;
                numTCutZero.Maximum = MaxCutZero;
                numHotTubeCutZero.Maximum = MaxCutZero;
                numMarkerBarCutZero.Maximum = MaxCutZero;

                // Depth maxima and minima are set in two passes. Both must stay within sbyte for
                // SetDEV_INFO's casts.
                num6LabelCutDepth.Maximum = MaxCutDepth;
                num9LabelCutDepth.Maximum = MaxCutDepth;
                num12LabelCutDepth.Maximum = MaxCutDepth;
                num1TubeCutDepth.Maximum = MaxCutDepth;
                num4TubeCutDepth.Maximum = MaxCutDepth;
                num6TubeCutDepth.Maximum = MaxCutDepth;
                num2HotTubeCutDepth.Maximum = MaxCutDepth;
                num4HotTubeCutDepth.Maximum = MaxCutDepth;
                num6HotTubeCutDepth.Maximum = MaxCutDepth;
                numMarkerBarCutDepth.Maximum = MaxCutDepth;

                num6LabelCutDepth.Minimum = MinCutDepth;
                num9LabelCutDepth.Minimum = MinCutDepth;
                num12LabelCutDepth.Minimum = MinCutDepth;
                num1TubeCutDepth.Minimum = MinCutDepth;
                num4TubeCutDepth.Minimum = MinCutDepth;
                num6TubeCutDepth.Minimum = MinCutDepth;
                num2HotTubeCutDepth.Minimum = MinCutDepth;
                num4HotTubeCutDepth.Minimum = MinCutDepth;
                num6HotTubeCutDepth.Minimum = MinCutDepth;
                numMarkerBarCutDepth.Minimum = MinCutDepth;

                // Only maxima are set for QCutZero and CutZero. Their minima keep the designer
                // values.
                numQLabelCutZero.Maximum = MaxQCutZero;
                numQTubeCutZero.Maximum = MaxQCutZero;
                numQHotTubeCutZero.Maximum = MaxQCutZero;
                numQMarkerBarCutZero.Maximum = MaxQCutZero;

                // DPI is held in hundredths of a dot per mm: 1000..1400 means 10.00..14.00
                // dots/mm. The print buttons divide it by 100.
                numDPI.Maximum = MaxDPI;
                numTubeDPI.Maximum = MaxDPI;
                numHotTubeDPI.Maximum = MaxDPI;
                numMarkerBarDPI.Maximum = MaxDPI;

                numDPI.Minimum = MinDPI;
                numTubeDPI.Minimum = MinDPI;
                numHotTubeDPI.Minimum = MinDPI;
                numMarkerBarDPI.Minimum = MinDPI;

                // The host time maximum is the last range set. A failure earlier in the block
                // skips it.
                numHostTime.Maximum = MaxHostTime;
            }
            catch (Exception ee)
            {
                System.Diagnostics.Debug.Print(ee.Message);
            }
        }

        /// <summary>
        /// Builds the write payload on top of the dEV_INFO from the last read. Every field this
        /// form does not edit, FreePrtFunEn among them, goes back to the device with the value last
        /// read. If no read has succeeded, those fields are sent as new DEV_INFO() left them.
        /// </summary>
        private P100DeviceUtil.DEV_INFO SetDEV_INFO()
        {
            try
            {
                // A decimal-to-byte cast drops any fraction, so 12.7 becomes 12. The ranges from
                // InitNumControl keep these values within byte.
                dEV_INFO.LCutZero = (byte)numLabelCutZero.Value;
                dEV_INFO.TCutZero = (byte)numTCutZero.Value;
                dEV_INFO.SCutZero = (byte)numHotTubeCutZero.Value;
                dEV_INFO.PCutZero = (byte)numMarkerBarCutZero.Value;

                // −40..40 fits sbyte, so a negative depth such as −5 is stored as −5.
                dEV_INFO.L1CutDepth = (sbyte)num6LabelCutDepth.Value;
                dEV_INFO.L2CutDepth = (sbyte)num9LabelCutDepth.Value;
                dEV_INFO.L3CutDepth = (sbyte)num12LabelCutDepth.Value;
                dEV_INFO.T1CutDepth = (sbyte)num1TubeCutDepth.Value;
                dEV_INFO.T2CutDepth = (sbyte)num4TubeCutDepth.Value;
                dEV_INFO.T3CutDepth = (sbyte)num6TubeCutDepth.Value;
                dEV_INFO.S1CutDepth = (sbyte)num2HotTubeCutDepth.Value;
                dEV_INFO.S2CutDepth = (sbyte)num4HotTubeCutDepth.Value;
                dEV_INFO.S3CutDepth = (sbyte)num6HotTubeCutDepth.Value;
                dEV_INFO.P1CutDepth = (sbyte)numMarkerBarCutDepth.Value;

                // Up to 200, sent as ushort.
                dEV_INFO.LQCutZero = (ushort)numQLabelCutZero.Value;
                dEV_INFO.TQCutZero = (ushort)numQTubeCutZero.Value;
                dEV_INFO.SQCutZero = (ushort)numQHotTubeCutZero.Value;
                dEV_INFO.PQCutZero = (ushort)numQMarkerBarCutZero.Value;

                // Sent in the same hundredths the form shows, for example 1180 for 11.8 dots/mm.
                dEV_INFO.L_DPI = (ushort)numDPI.Value;
                dEV_INFO.T_DPI = (ushort)numTubeDPI.Value;
                dEV_INFO.S_DPI = (ushort)numHotTubeDPI.Value;
                dEV_INFO.P_DPI = (ushort)numMarkerBarDPI.Value;

                // Fresh arrays are built on every write. Their index order must match the mapping
                // InitDefault reads back, or offsets land on the wrong media.
                sbyte[] lrYinWei = new sbyte[4];
                lrYinWei[0] = (sbyte)numLabellrYinWei.Value;
                lrYinWei[1] = (sbyte)numTubelrYinWei.Value;
                lrYinWei[2] = (sbyte)numHotTubelrYinWei.Value;
                lrYinWei[3] = (sbyte)numMarkerBarlrYinWei.Value;
                dEV_INFO.lrYinWei = lrYinWei;

                sbyte[] udYinWei = new sbyte[10];
                udYinWei[0] = (sbyte)num6LabeludYinWei.Value;
                udYinWei[1] = (sbyte)num9LabeludYinWei.Value;
                udYinWei[2] = (sbyte)num12LabeludYinWei.Value;
                udYinWei[3] = (sbyte)num1TubeludYinWei.Value;
                udYinWei[4] = (sbyte)num4TubeludYinWei.Value;
                udYinWei[5] = (sbyte)num6TubeludYinWei.Value;
                udYinWei[6] = (sbyte)num2HotTubeludYinWei.Value;
                udYinWei[7] = (sbyte)num4HotTubeludYinWei.Value;
                udYinWei[8] = (sbyte)num6HotTubeludYinWei.Value;
                udYinWei[9] = (sbyte)numMarkerBarludYinWei.Value;
                dEV_INFO.udYinWei = udYinWei;

                // The Blt flag is sent as 1 or 0, matching the read where only 1 counts as
                // checked.
                dEV_INFO.Htime_Cs = (ushort)numHostTime.Value;
                dEV_INFO.Blt_open_flg = (byte)(chkBlt.Checked ? 1 : 0);
                dEV_INFO.LabOptVal = (ushort)numLabOptVal.Value;
                // 25.3 becomes 253. Casting a decimal to ushort throws OverflowException outside
                // 0..65535, and the catch then returns dEV_INFO with only the fields set so far
                // updated.
                dEV_INFO.Temper = (ushort)(numTemper.Value * 10);
                dEV_INFO.Vol = (ushort)(numVol.Value * 10);
                // If no head radio button is checked, H_Type keeps the value from the last read.
                if (radioHTypeA.Checked)
                {
                    dEV_INFO.H_Type = 1;
                }
                else if (radioHTypeB.Checked)
                {
                    dEV_INFO.H_Type = 2;
                }
                else if (radioHTypeC.Checked)
                {
                    dEV_INFO.H_Type = 3;
                }
                else if (radioHTypeD.Checked)
                {
                    dEV_INFO.H_Type = 4;
                }
                // Each switch is sent as exactly 1 or 0, the same values InitDefault treats as
                // checked and unchecked.
                if (chkLabOpt.Checked)
                {
                    dEV_INFO.LabOpt = 1;
                }
                else
                {
                    dEV_INFO.LabOpt = 0;
                }
                if (chkRibOpt.Checked)
                {
                    dEV_INFO.RibOpt = 1;
                }
                else
                {
                    dEV_INFO.RibOpt = 0;
                }
                if (chkCover.Checked)
                {
                    dEV_INFO.CoverChk = 1;
                }
                else
                {
                    dEV_INFO.CoverChk = 0;
                }
                return dEV_INFO;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Print(ex.Message);
            }
            // Reached only after an exception. The partly updated struct is still returned, and
            // WriteDevice converts and sends it.
            return dEV_INFO;
        }
        #endregion
    }
}
