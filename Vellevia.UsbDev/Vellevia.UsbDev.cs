/*
 * A Windows Forms dialog that reads one device's settings block over HID vendor requests, shows
 * the fields for one material code, and writes the edited block back. Load calls ReadDevice, which
 * fetches 58 bytes with request 99, converts them to dEV_INFO and fills the controls through
 * InitDefault. The OK button calls WriteDevice, which has SetDEV_INFO fold the control values into
 * that same dEV_INFO and sends it with request 100 followed by a bulk write. The factory-reset
 * button sends request 101, polls request 17 until the busy flag clears, then reads again. Each
 * device call opens the handle by path and closes it before returning.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Vellevia.UsbDev
{
    #region HID USB device control function

    /// <summary>
    /// Settings dialog for one device path and one material code. Values are read into dEV_INFO,
    /// edited through the controls and written back as a whole struct.
    /// </summary>
    public class frmP100DeviceSet2 : Form
    {
        /// <summary>
        /// Path given by the caller. Every HID call first checks that HidUsbCtrlFunc.DevicePaths
        /// contains it, and only then opens it.
        /// </summary>
        string _strDevPath = "";
        /// <summary>
        /// INVALID_HANDLE_VALUE (-1) marks "no open handle". Every device call compares against it
        /// and closes the handle before returning.
        /// </summary>
        IntPtr hdev = new IntPtr(INVALID_HANDLE_VALUE);
        private const int INVALID_HANDLE_VALUE = -1;
        /// <summary>
        /// Used as the calibration base until ReadDevice succeeds. After that it holds the DPI
        /// stored for the current material.
        /// </summary>
        float ConfigDPI = 1180f;
        private const int StepCount = 40;
        /// <summary>
        /// Half-cut range used by the check in SetDEV_INFO. The designer builds the spinner's
        /// minimum from MaxHalfCutDepth with the sign bit set, so both ends of the spinner match
        /// these two values.
        /// </summary>
        private const int MaxHalfCutDepth = 10;
        private const int MinHalfCutDepth = -10;
        /// <summary>
        /// Bounds for the stored full-cut value. The spinner's -20..20 range plus QCutDepth gives
        /// 130..170, which lies inside them.
        /// </summary>
        private const int MaxQCutDepth = 180;
        private const int MinQCutDepth = 120;
        private const int QCutStep = 1;
        /// <summary>
        /// Offset between the stored full-cut value and the spinner. The stored value is the
        /// spinner value plus 150, and the spinner shows the stored value minus 150.
        /// </summary>
        private const int QCutDepth = 150;
        /// <summary>
        /// Exclusive bounds for a calibrated DPI. Both 1100 and 1400 themselves are rejected by
        /// SetDEV_INFO.
        /// </summary>
        private const int MaxDPI = 1400;
        private const int MinDPI = 1100;

        /// <summary>
        /// Holds the last struct read from the device. SetDEV_INFO edits only the current
        /// material's fields, so the other materials' fields go back unchanged. If no read has
        /// succeeded, nothing is written, so the other materials' fields are not sent as zeros.
        /// </summary>
        private P100DeviceUtil.DEV_INFO dEV_INFO = new global::Vellevia.UsbDev.P100DeviceUtil.DEV_INFO();
        /// <summary>
        /// Set only by a successful ReadDevice and never set back to false. WriteDevice sends
        /// nothing until it is true.
        /// </summary>
        private bool devInfoRead = false;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private NumericUpDown numHalfCutDepth;
        private CheckBox chkLabOpt;
        private CheckBox chkRibOpt;
        private Label labPrintHType;
        private RadioButton radioHTypeA;
        private RadioButton radioHTypeB;
        private RadioButton radioHTypeC;
        private RadioButton radioHTypeD;
        private Button btnDefault;
        private Button btnOk;
        private GroupBox grbCutDepth;
        private GroupBox grbPrintHType;
        private GroupBox grbDPI;
        private CheckBox chkBlt;
        private CheckBox chkCover;
        private GroupBox grbswich;
        private Label label1;
        private Label lblLengthMM;
        private NumericUpDown nudRealLength;
        private NumericUpDown nudLength;
        private Label lblWidth;
        private Label lblLength;
        private Label label2;
        private Label label3;
        private Label labQLabelCutZero;
        private NumericUpDown numQCutZero;
        /// <summary>
        /// The constructor replaces this default of 4 with its argument.
        /// </summary>
        private int MatCode = 4;
        private Label label4;
        private Label label5;
        private Label lblDPI1;
        private Label label7;
        private Label label6;

        /// <summary>
        /// matcode picks which device fields the dialog shows and writes. It must be set before
        /// Load runs.
        /// </summary>
        public frmP100DeviceSet2(string strDevPath, int matcode)
        {
            // Both fields are assigned before the controls are built. The Load handler that reads
            // them fires only later, when the form is first shown.
            _strDevPath = strDevPath;
            MatCode = matcode;
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown. The result of ReadDevice is ignored, so a failed read
        /// leaves the designer defaults on screen and devInfoRead false.
        /// </summary>
        private void frmP100DeviceSet_Load(object sender, EventArgs e)
        {
            // With no device set, the controls keep their designer defaults.
            if (!UsbCtrlFunc.IsDeviceSet(_strDevPath))
                    return;
            ReadDevice();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // No checks happen here. SetDEV_INFO, called inside WriteDevice, applies the range
            // checks before anything is sent.
            WriteDevice();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the device unless the user answers Yes in this confirmation box.
            DialogResult dr = MessageBox.Show(this, "确认恢复出厂设置?","提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dr != DialogResult.Yes)
                return;
            bool bResetOk = false;
            // The device must be listed by the HID layer. Otherwise nothing is sent and no message
            // is shown.
            if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
            {
                hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                if (hdev != new IntPtr(INVALID_HANDLE_VALUE))
                {
                    // One 8-byte buffer serves both the reset request and every status poll.
                    byte[] pdata = new byte[8];
                    byte bRequest = 101;
                    // Request 101 starts the factory reset. Completion is then polled with request
                    // 17.
                    if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0x0000, pdata, 500) > 0)
                    {
                        // Holds the last status parsed. It is read only after the loop and only
                        // when the loop ended with tries left.
                        P76_PRINTER_FLAG MyFlag = new P76_PRINTER_FLAG();
                        // 200 polls at 50 ms each gives about 10 seconds.
                        int TimeOutLimit = 200; //10秒
                        while (TimeOutLimit > 0)
                        {
                            // The counter is decremented before the poll. If the flag clears on
                            // the 200th poll, TimeOutLimit is already 0, so bResetOk stays false.
                            TimeOutLimit--;
                            Thread.Sleep(50);

                            // Cleared before each poll so a short reply does not carry bytes from
                            // the previous poll.
                            Array.Clear(pdata, 0, pdata.Length);
                            // Only a reply with a positive count updates MyFlag. A failed poll
                            // just uses up one of the tries.
                            if (HidUsbCtrlFunc.VendorReq(hdev, 17, 0x0000, pdata, 500) > 0)
                            {
                                MyFlag.Refresh(pdata);
                                if (MyFlag.MSTA_REG.ComExeSta == false)//数据处理完成
                                    break;
                            }
                        }
                        // The reset counts as done only when the busy flag cleared before the
                        // count ran out and FileBad is false.
                        if (TimeOutLimit > 0)
                        {
                            if (MyFlag.MSTA_REG.FileBad == false)//文件检查正确
                            {
                                bResetOk = true;
                            }
                        }
                    }
                    // The handle is closed whether or not request 101 got a reply.
                    HidUsbCtrlFunc.CloseDev(hdev);
                }
            }
            // A failed or timed-out reset shows no message and leaves the controls as they were.
            if (bResetOk)
            {
                // Reloads so the controls show the restored values.
                ReadDevice();
            }
        }


        /// <summary>
        /// Writes only once ReadDevice has read the struct. Failures are silent. Only success shows
        /// a message, and exceptions are swallowed.
        /// </summary>
        private void WriteDevice()
        {
            int ret = 0;
            try
            {
                // SetDEV_INFO runs before the devInfoRead check, so the control values are folded
                // into dEV_INFO even when nothing is sent.
                byte[] btDEV_INFO = P100DeviceUtil.StructToBytes<P100DeviceUtil.DEV_INFO>(SetDEV_INFO());
                if (btDEV_INFO != null && devInfoRead)
                {
                    if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                    {
                        hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                        if (hdev != new IntPtr(INVALID_HANDLE_VALUE))
                        {
                            // Only the count returned for this reply matters. Its bytes are not
                            // examined.
                            byte[] pdata = new byte[8];
                            byte bRequest = 100;
                            // Request 100 announces the payload length in wValue. The bulk write
                            // that follows sends the struct bytes.
                            if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, (ushort)btDEV_INFO.Length, pdata, 500) > 0)
                            {
                                // Sends the whole struct in one call with a 500 ms timeout. ret
                                // becomes 1 only when both the request and the bulk write return a
                                // positive count.
                                if (HidUsbCtrlFunc.BulkWrite(hdev, btDEV_INFO, btDEV_INFO.Length, 500) > 0)
                                {
                                    ret = 1;
                                }
                            }
                            // Closed on every path that opened it, including when either step
                            // fails.
                            HidUsbCtrlFunc.CloseDev(hdev);
                        }
                    }
                }
                if (ret > 0)
                {
                    // This is the only feedback the user gets. A device that is not listed, a
                    // closed handle or a failed transfer all end silently.
                    MessageBox.Show("写入成功");
                }
            }
            catch (Exception)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns true only when a 58-byte reply was parsed and shown. Any exception yields false.
        /// </summary>
        private bool ReadDevice()
        {
            try
            {
                int ret = 0;
                if (HidUsbCtrlFunc.IsEnabled && HidUsbCtrlFunc.DevicePaths.Contains(_strDevPath))
                {
                    // Closes a handle left open by an earlier call so it does not leak when hdev
                    // is reassigned.
                    if (hdev != new IntPtr(INVALID_HANDLE_VALUE))
                    {
                        HidUsbCtrlFunc.CloseDev(hdev);
                        hdev = new IntPtr(INVALID_HANDLE_VALUE);
                    }
                    hdev = HidUsbCtrlFunc.OpenByPath(_strDevPath);
                    if (hdev != new IntPtr(INVALID_HANDLE_VALUE))
                    {
                        // The whole 58-byte reply is converted into DEV_INFO in one step.
                        byte[] pdata = new byte[58];
                        byte bRequest = 99;
                        // Uses a 200 ms timeout, shorter than the 500 ms used for writes and
                        // resets.
                        if (HidUsbCtrlFunc.VendorReq(hdev, bRequest, 0x0000, pdata, 200) > 0)
                        {
                            dEV_INFO = P100DeviceUtil.BytesToStruct<P100DeviceUtil.DEV_INFO>(pdata);
                            // devInfoRead is set before InitDefault runs, so writing is enabled
                            // even if filling the controls throws. InitDefault catches its own
                            // exceptions.
                            devInfoRead = true;
                            InitDefault(dEV_INFO);
                            ret = 1;
                        }
                        // Closed after the read whether the request succeeded or not.
                        HidUsbCtrlFunc.CloseDev(hdev);
                    }
                }
                if (ret > 0)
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

        /// <summary>
        /// Copies the current material's cut depth, full-cut zero and DPI into the controls. Codes
        /// 11 to 13 share storage with other codes, and unknown codes fall to the default branch.
        /// </summary>
        private void InitDefault(P100DeviceUtil.DEV_INFO dEV_INFO)
        {
            try
            {
                // Every branch of both switches assigns these, including default, so the starting
                // zeros are never shown.
                int CutDepth = 0;
                int CutZero = 0;
                // Codes 1 to 10 each have their own half-cut field. Codes 11, 12 and 13 reuse the
                // fields of codes 4, 7 and 10. For example, with MatCode 12 and S1CutDepth of -3,
                // the spinner shows -3.
                switch (MatCode)
                {
                    case 1: CutDepth = dEV_INFO.L1CutDepth; break;
                    case 2: CutDepth = dEV_INFO.L2CutDepth; break;
                    case 3: CutDepth = dEV_INFO.L3CutDepth; break;
                    case 4: CutDepth = dEV_INFO.T1CutDepth; break;
                    case 5: CutDepth = dEV_INFO.T2CutDepth; break;
                    case 6: CutDepth = dEV_INFO.T3CutDepth; break;
                    case 7: CutDepth = dEV_INFO.S1CutDepth; break;
                    case 8: CutDepth = dEV_INFO.S2CutDepth; break;
                    case 9: CutDepth = dEV_INFO.S3CutDepth; break;
                    case 10: CutDepth = dEV_INFO.P1CutDepth; break;
                    case 11: CutDepth = dEV_INFO.T1CutDepth; break;
                    case 12: CutDepth = dEV_INFO.S1CutDepth; break;
                    case 13: CutDepth = dEV_INFO.P1CutDepth; break;
                    default: CutDepth = dEV_INFO.T2CutDepth; break;
                }
                // DPI and full-cut zero are stored per group: codes 1 to 3 use L, 4 to 6 use T, 7
                // to 9 use S, and 10 uses P. Codes 11 to 13 map to T, S and P, and unknown codes
                // map to P.
                switch (MatCode)
                {
                    case 1:
                    case 2:
                    case 3:
                        // Overwriting ConfigDPI here sets the base that SetDEV_INFO later scales
                        // for calibration.
                        ConfigDPI = dEV_INFO.L_DPI; CutZero = dEV_INFO.LQCutZero; break;
                    case 4:
                    case 5:
                    case 6:
                        ConfigDPI = dEV_INFO.T_DPI; CutZero = dEV_INFO.TQCutZero; break;
                    case 7:
                    case 8:
                    case 9:
                        ConfigDPI = dEV_INFO.S_DPI; CutZero = dEV_INFO.SQCutZero; break;
                    case 10: ConfigDPI = dEV_INFO.P_DPI; CutZero = dEV_INFO.PQCutZero; break;
                    case 11: ConfigDPI = dEV_INFO.T_DPI; CutZero = dEV_INFO.TQCutZero; break;
                    case 12: ConfigDPI = dEV_INFO.S_DPI; CutZero = dEV_INFO.SQCutZero; break;
                    case 13: ConfigDPI = dEV_INFO.P_DPI; CutZero = dEV_INFO.PQCutZero; break;
                    default: ConfigDPI = dEV_INFO.P_DPI; CutZero = dEV_INFO.PQCutZero; break;
                }

                // NumericUpDown throws when Value is outside Minimum..Maximum, so device values
                // are clamped first. For example, a depth of 15 shows as 10.
                numHalfCutDepth.Value = Math.Max(
                    Math.Min(numHalfCutDepth.Maximum, CutDepth), numHalfCutDepth.Minimum);
                // The full-cut value is shown as an offset from QCutDepth. A stored 160 shows as
                // 10, and 100 clamps to -20.
                numQCutZero.Value = Math.Max(
                    Math.Min(numQCutZero.Maximum, (CutZero - QCutDepth)/1), numQCutZero.Minimum);

                // Only 1 counts as on. Any other stored value leaves the box unchecked.
                chkBlt.Checked = dEV_INFO.Blt_open_flg == 1;
                // Read into a local so the switch tests the stored value once.
                int hType = dEV_INFO.H_Type;
                // An H_Type outside 1 to 4 leaves the radio buttons as they were.
                switch (hType)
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
                    default:
                        break;
                }
                // As with Blt_open_flg, only a stored 1 checks these boxes.
                chkLabOpt.Checked = dEV_INFO.LabOpt == 1;
                chkRibOpt.Checked = dEV_INFO.RibOpt == 1;
                chkCover.Checked = dEV_INFO.CoverChk == 1;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Returns the edited dEV_INFO. An exception part-way through returns it with only the
        /// earlier edits applied.
        /// </summary>
        private P100DeviceUtil.DEV_INFO SetDEV_INFO()
        {
            try
            {
                #region 打印材料-儿种厚度
                // 半切深度
                int halfDepth = (int)numHalfCutDepth.Value;
                // Keeps the sbyte cast within the -10..10 range the spinner already enforces.
                if (halfDepth >= MinHalfCutDepth && halfDepth <= MaxHalfCutDepth)
                {
                    // For every code, this uses the same code-to-field mapping as the first switch
                    // in InitDefault, so the half-cut field shown is the one written back.
                    switch (MatCode)
                    {
                        case 1:
                            dEV_INFO.L1CutDepth = (sbyte)halfDepth; break;
                        case 2:
                            dEV_INFO.L2CutDepth = (sbyte)halfDepth; break;
                        case 3:
                            dEV_INFO.L3CutDepth = (sbyte)halfDepth; break;
                        case 4:
                            dEV_INFO.T1CutDepth = (sbyte)halfDepth; break;
                        case 5:
                            dEV_INFO.T2CutDepth = (sbyte)halfDepth; break;
                        case 6:
                            dEV_INFO.T3CutDepth = (sbyte)halfDepth; break;
                        case 7:
                            dEV_INFO.S1CutDepth = (sbyte)halfDepth; break;
                        case 8:
                            dEV_INFO.S2CutDepth = (sbyte)halfDepth; break;
                        case 9:
                            dEV_INFO.S3CutDepth = (sbyte)halfDepth; break;
                        case 10:
                            dEV_INFO.P1CutDepth = (sbyte)halfDepth; break;
                        case 11: dEV_INFO.T1CutDepth = (sbyte)halfDepth; break;
                        case 12: dEV_INFO.S1CutDepth = (sbyte)halfDepth; break;
                        case 13: dEV_INFO.P1CutDepth = (sbyte)halfDepth; break;
                        default:
                            dEV_INFO.T2CutDepth = (sbyte)halfDepth; break;
                    }
                }
                // Inverse of the display offset. The spinner range -20..20 gives 130..170.
                int CutZero = (int)(numQCutZero.Value + QCutDepth);
                if (CutZero >= MinQCutDepth && halfDepth <= MaxQCutDepth)
                {
                    // For codes 1 to 13, the groups follow InitDefault's second switch.
                    switch (MatCode)
                    {
                        case 1:
                        case 2:
                        case 3:
                            dEV_INFO.LQCutZero = (ushort)CutZero; break;
                        case 4:
                        case 5:
                        case 6:
                            dEV_INFO.TQCutZero = (ushort)CutZero; break;
                        case 7:
                        case 8:
                        case 9:
                            dEV_INFO.SQCutZero = (ushort)CutZero; break;
                        case 10: dEV_INFO.PQCutZero = (ushort)CutZero; break;
                        case 11: dEV_INFO.TQCutZero = (ushort)CutZero; break;
                        case 12: dEV_INFO.SQCutZero = (ushort)CutZero; break;
                        case 13: dEV_INFO.PQCutZero = (ushort)CutZero; break;
                        default:
                            dEV_INFO.TQCutZero = (ushort)CutZero; break;
                    }
                }

                #endregion

                #region dpi
                // nudLength is disabled in the designer and preset to 100, so testL stays 100
                // unless code changes it.
                float testL = (float)nudLength.Value;
                float realL = (float)nudRealLength.Value;
                // Scales the stored DPI by set length over measured length. For example, 1180 *
                // 100 / 98.0 = 1204.08, truncated to 1204. nudRealLength has a minimum of 10, so
                // the divisor is never zero.
                int dpi = (int)(ConfigDPI * (testL / realL));
                // Results at or beyond the 1100 and 1400 bounds are dropped, and the old DPI is
                // kept.
                if (dpi > MinDPI && dpi < MaxDPI)
                {
                    // The group mapping for codes 1 to 13 matches the full-cut switch above.
                    switch (MatCode)
                    {
                        case 1:
                        case 2:
                        case 3:
                            dEV_INFO.L_DPI = (ushort)dpi; break;
                        case 4:
                        case 5:
                        case 6:
                            dEV_INFO.T_DPI = (ushort)dpi; break;
                        case 7:
                        case 8:
                        case 9:
                            dEV_INFO.S_DPI = (ushort)dpi; break;
                        case 10: dEV_INFO.P_DPI = (ushort)dpi; break;
                        case 11: dEV_INFO.T_DPI = (ushort)dpi; break;
                        case 12: dEV_INFO.S_DPI = (ushort)dpi; break;
                        case 13: dEV_INFO.P_DPI = (ushort)dpi; break;
                        default:
                            dEV_INFO.T_DPI = (ushort)dpi; break;
                    }
                }

                // An unchecked box writes 0. A stored flag other than 0 or 1 therefore becomes 0
                // after a save; for example, a stored 2 shows unchecked and is written as 0.
                dEV_INFO.Blt_open_flg = (byte)(chkBlt.Checked ? 1 : 0);
                // If no radio is checked, H_Type keeps the value read from the device.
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
                // Each option field is written as exactly 0 or 1, whatever the device held before.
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
                #endregion

            }
            catch
            {
            }
            // The field is edited in place, so a later call starts from these edits rather than
            // from the device reply. A write does not change ConfigDPI, so pressing OK twice with
            // the same measured length stores the same DPI instead of scaling it again.
            return dEV_INFO;
        }

        protected override void Dispose(bool disposing)
        {
            // The disposing flag is true only when called through Dispose(), so the container is
            // never touched from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// A decimal built from an int[] with int.MinValue as its last element has the sign bit
        /// set. So numHalfCutDepth's minimum is -10 and numQCutZero's is -20.
        /// </summary>
        private void InitializeComponent()
        {
            numHalfCutDepth = new NumericUpDown();
            chkLabOpt = new CheckBox();
            chkRibOpt = new CheckBox();
            labPrintHType = new Label();
            radioHTypeA = new RadioButton();
            radioHTypeB = new RadioButton();
            radioHTypeC = new RadioButton();
            radioHTypeD = new RadioButton();
            btnDefault = new Button();
            btnOk = new Button();
            grbCutDepth = new GroupBox();
            label4 = new Label();
            labQLabelCutZero = new Label();
            numQCutZero = new NumericUpDown();
            label3 = new Label();
            label2 = new Label();
            grbPrintHType = new GroupBox();
            label5 = new Label();
            chkBlt = new CheckBox();
            grbDPI = new GroupBox();
            label7 = new Label();
            label6 = new Label();
            lblDPI1 = new Label();
            label1 = new Label();
            lblLengthMM = new Label();
            nudRealLength = new NumericUpDown();
            nudLength = new NumericUpDown();
            lblWidth = new Label();
            lblLength = new Label();
            chkCover = new CheckBox();
            grbswich = new GroupBox();
            ((System.ComponentModel.ISupportInitialize)numHalfCutDepth).BeginInit();
            grbCutDepth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numQCutZero).BeginInit();
            grbPrintHType.SuspendLayout();
            grbDPI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudRealLength).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudLength).BeginInit();
            grbswich.SuspendLayout();
            SuspendLayout();
            // 
            // numHalfCutDepth
            // 
            numHalfCutDepth.Location = new System.Drawing.Point(90, 25);
            numHalfCutDepth.Maximum = new decimal(new int[] { MaxHalfCutDepth, 0, 0, 0 });
            numHalfCutDepth.Minimum = new decimal(new int[] { MaxHalfCutDepth, 0, 0, int.MinValue });
            numHalfCutDepth.Name = "numHalfCutDepth";
            numHalfCutDepth.Size = new System.Drawing.Size(60, 21);
            numHalfCutDepth.TabIndex = 6;
            // 
            // chkLabOpt
            // 
            chkLabOpt.AutoSize = true;
            chkLabOpt.Location = new System.Drawing.Point(124, 20);
            chkLabOpt.Name = "chkLabOpt";
            chkLabOpt.Size = new System.Drawing.Size(MinQCutDepth, 16);
            chkLabOpt.TabIndex = 14;
            chkLabOpt.Text = "贴纸光电检测关闭";
            chkLabOpt.UseVisualStyleBackColor = true;
            // 
            // chkRibOpt
            // 
            chkRibOpt.AutoSize = true;
            chkRibOpt.Location = new System.Drawing.Point(250, 20);
            chkRibOpt.Name = "chkRibOpt";
            chkRibOpt.Size = new System.Drawing.Size(MinQCutDepth, 16);
            chkRibOpt.TabIndex = 15;
            chkRibOpt.Text = "色带光电检测关闭";
            chkRibOpt.UseVisualStyleBackColor = true;
            // 
            // labPrintHType
            // 
            labPrintHType.AutoSize = true;
            labPrintHType.Location = new System.Drawing.Point(14, 21);
            labPrintHType.Name = "labPrintHType";
            labPrintHType.Size = new System.Drawing.Size(65, 12);
            labPrintHType.TabIndex = 16;
            labPrintHType.Text = "打印头切换";
            // 
            // radioHTypeA
            // 
            radioHTypeA.AutoSize = true;
            radioHTypeA.Location = new System.Drawing.Point(96, 21);
            radioHTypeA.Name = "radioHTypeA";
            radioHTypeA.Size = new System.Drawing.Size(29, 16);
            radioHTypeA.TabIndex = 17;
            radioHTypeA.TabStop = true;
            radioHTypeA.Text = "A";
            radioHTypeA.UseVisualStyleBackColor = true;
            // 
            // radioHTypeB
            // 
            radioHTypeB.AutoSize = true;
            radioHTypeB.Location = new System.Drawing.Point(149, 21);
            radioHTypeB.Name = "radioHTypeB";
            radioHTypeB.Size = new System.Drawing.Size(29, 16);
            radioHTypeB.TabIndex = 18;
            radioHTypeB.TabStop = true;
            radioHTypeB.Text = "B";
            radioHTypeB.UseVisualStyleBackColor = true;
            // 
            // radioHTypeC
            // 
            radioHTypeC.AutoSize = true;
            radioHTypeC.Location = new System.Drawing.Point(200, 21);
            radioHTypeC.Name = "radioHTypeC";
            radioHTypeC.Size = new System.Drawing.Size(29, 16);
            radioHTypeC.TabIndex = 19;
            radioHTypeC.TabStop = true;
            radioHTypeC.Text = "C";
            radioHTypeC.UseVisualStyleBackColor = true;
            // 
            // radioHTypeD
            // 
            radioHTypeD.AutoSize = true;
            radioHTypeD.Location = new System.Drawing.Point(250, 21);
            radioHTypeD.Name = "radioHTypeD";
            radioHTypeD.Size = new System.Drawing.Size(29, 16);
            radioHTypeD.TabIndex = 20;
            radioHTypeD.TabStop = true;
            radioHTypeD.Text = "D";
            radioHTypeD.UseVisualStyleBackColor = true;
            // 
            // btnDefault
            // 
            btnDefault.Location = new System.Drawing.Point(297, 364);
            btnDefault.Name = "btnDefault";
            btnDefault.Size = new System.Drawing.Size(96, 23);
            btnDefault.TabIndex = 21;
            btnDefault.Text = "恢复出厂设置";
            btnDefault.UseVisualStyleBackColor = true;
            btnDefault.Click += new EventHandler(btnDefault_Click);
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(416, 364);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(75, 23);
            btnOk.TabIndex = 22;
            btnOk.Text = "确认";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // grbCutDepth
            // 
            grbCutDepth.BackColor = SystemColors.Control;
            grbCutDepth.Controls.Add(label4);
            grbCutDepth.Controls.Add(labQLabelCutZero);
            grbCutDepth.Controls.Add(numQCutZero);
            grbCutDepth.Controls.Add(label3);
            grbCutDepth.Controls.Add(label2);
            grbCutDepth.Controls.Add(numHalfCutDepth);
            grbCutDepth.Location = new System.Drawing.Point(12, 158);
            grbCutDepth.Name = "grbCutDepth";
            grbCutDepth.Size = new System.Drawing.Size(479, 58);
            grbCutDepth.TabIndex = 26;
            grbCutDepth.TabStop = false;
            grbCutDepth.Text = "切割深度";
            // 
            // label4
            // 
            label4.AccessibleName = "mm";
            label4.AutoSize = true;
            label4.ForeColor = SystemColors.AppWorkspace;
            label4.Location = new System.Drawing.Point(348, 31);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 25;
            label4.Text = "(-20至20）";
            // 
            // labQLabelCutZero
            // 
            labQLabelCutZero.AutoSize = true;
            labQLabelCutZero.Location = new System.Drawing.Point(217, 31);
            labQLabelCutZero.Name = "labQLabelCutZero";
            labQLabelCutZero.Size = new System.Drawing.Size(65, 12);
            labQLabelCutZero.TabIndex = 24;
            labQLabelCutZero.Text = "全切深度：";
            // 
            // numQCutZero
            // 
            numQCutZero.Location = new System.Drawing.Point(285, 27);
            numQCutZero.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            numQCutZero.Minimum = new decimal(new int[] { 20, 0, 0, int.MinValue });
            numQCutZero.Name = "numQCutZero";
            numQCutZero.Size = new System.Drawing.Size(58, 21);
            numQCutZero.TabIndex = 23;
            // 
            // label3
            // 
            label3.AccessibleName = "设置长度";
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(19, 29);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 12);
            label3.TabIndex = 22;
            label3.Text = "半切深度：";
            // 
            // label2
            // 
            label2.AccessibleName = "mm";
            label2.AutoSize = true;
            label2.ForeColor = SystemColors.AppWorkspace;
            label2.Location = new System.Drawing.Point(153, 29);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 21;
            label2.Text = "(-10至10）";
            // 
            // grbPrintHType
            // 
            grbPrintHType.BackColor = SystemColors.Control;
            grbPrintHType.Controls.Add(label5);
            grbPrintHType.Controls.Add(chkBlt);
            grbPrintHType.Controls.Add(labPrintHType);
            grbPrintHType.Controls.Add(radioHTypeA);
            grbPrintHType.Controls.Add(radioHTypeB);
            grbPrintHType.Controls.Add(radioHTypeC);
            grbPrintHType.Controls.Add(radioHTypeD);
            grbPrintHType.Location = new System.Drawing.Point(12, 12);
            grbPrintHType.Name = "grbPrintHType";
            grbPrintHType.Size = new System.Drawing.Size(479, 80);
            grbPrintHType.TabIndex = 28;
            grbPrintHType.TabStop = false;
            grbPrintHType.Text = "打印头";
            // 
            // label5
            // 
            label5.AccessibleName = "mm";
            label5.AutoSize = true;
            label5.ForeColor = Color.Red;
            label5.Location = new System.Drawing.Point(14, 52);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(305, 12);
            label5.TabIndex = 31;
            label5.Text = "更换打印头时，按新打印头排线上标注的字母勾选设置。";
            // 
            // chkBlt
            // 
            chkBlt.AutoSize = true;
            chkBlt.Location = new System.Drawing.Point(377, 18);
            chkBlt.Name = "chkBlt";
            chkBlt.Size = new System.Drawing.Size(96, 16);
            chkBlt.TabIndex = 30;
            chkBlt.Text = "蓝牙打开状态";
            chkBlt.UseVisualStyleBackColor = true;
            // 
            // grbDPI
            // 
            grbDPI.BackColor = SystemColors.Control;
            grbDPI.Controls.Add(label7);
            grbDPI.Controls.Add(label6);
            grbDPI.Controls.Add(lblDPI1);
            grbDPI.Controls.Add(label1);
            grbDPI.Controls.Add(lblLengthMM);
            grbDPI.Controls.Add(nudRealLength);
            grbDPI.Controls.Add(nudLength);
            grbDPI.Controls.Add(lblWidth);
            grbDPI.Controls.Add(lblLength);
            grbDPI.Location = new System.Drawing.Point(12, 223);
            grbDPI.Name = "grbDPI";
            grbDPI.Size = new System.Drawing.Size(481, 135);
            grbDPI.TabIndex = 29;
            grbDPI.TabStop = false;
            grbDPI.Text = "段长校准";
            // 
            // label7
            // 
            label7.AccessibleName = "mm";
            label7.AllowDrop = true;
            label7.AutoSize = true;
            label7.ForeColor = Color.Red;
            label7.Location = new System.Drawing.Point(6, 89);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(413, 12);
            label7.TabIndex = 34;
            label7.Text = "试切验证，可重复操作至达到精度要求。若多次操作仍未解决，请联系客服。";
            // 
            // label6
            // 
            label6.AccessibleName = "mm";
            label6.AllowDrop = true;
            label6.AutoSize = true;
            label6.ForeColor = Color.Red;
            label6.Location = new System.Drawing.Point(5, 71);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(473, 12);
            label6.TabIndex = 33;
            label6.Text = "设置当前材料段长为100，半切，打印份数2份，测量第二段的实际长度，输入测量长度值";
            // 
            // lblDPI1
            // 
            lblDPI1.AccessibleName = "mm";
            lblDPI1.AllowDrop = true;
            lblDPI1.AutoSize = true;
            lblDPI1.ForeColor = Color.Red;
            lblDPI1.Location = new System.Drawing.Point(6, 54);
            lblDPI1.Name = "lblDPI1";
            lblDPI1.Size = new System.Drawing.Size(341, 12);
            lblDPI1.TabIndex = 32;
            lblDPI1.Text = "此功能应用于材料切割长度未达到设置值时校准切割段长精度。";
            // 
            // label1
            // 
            label1.AccessibleName = "mm";
            label1.AutoSize = true;
            label1.ForeColor = SystemColors.AppWorkspace;
            label1.Location = new System.Drawing.Point(156, 20);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(17, 12);
            label1.TabIndex = 20;
            label1.Text = "mm";
            // 
            // lblLengthMM
            // 
            lblLengthMM.AccessibleName = "mm";
            lblLengthMM.AutoSize = true;
            lblLengthMM.ForeColor = SystemColors.AppWorkspace;
            lblLengthMM.Location = new System.Drawing.Point(349, 20);
            lblLengthMM.Name = "lblLengthMM";
            lblLengthMM.Size = new System.Drawing.Size(17, 12);
            lblLengthMM.TabIndex = 19;
            lblLengthMM.Text = "mm";
            // 
            // nudRealLength
            // 
            nudRealLength.DecimalPlaces = 1;
            nudRealLength.Location = new System.Drawing.Point(285, 17);
            nudRealLength.Maximum = new decimal(new int[] { 2200, 0, 0, 0 });
            nudRealLength.Minimum = new decimal(new int[] { MaxHalfCutDepth, 0, 0, 0 });
            nudRealLength.Name = "nudRealLength";
            nudRealLength.Size = new System.Drawing.Size(58, 21);
            nudRealLength.TabIndex = 18;
            nudRealLength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // nudLength
            // 
            nudLength.DecimalPlaces = 1;
            nudLength.Enabled = false;
            nudLength.Location = new System.Drawing.Point(90, 17);
            nudLength.Maximum = new decimal(new int[] { 2200, 0, 0, 0 });
            nudLength.Minimum = new decimal(new int[] { MaxHalfCutDepth, 0, 0, 0 });
            nudLength.Name = "nudLength";
            nudLength.Size = new System.Drawing.Size(60, 21);
            nudLength.TabIndex = 17;
            nudLength.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // lblWidth
            // 
            lblWidth.AccessibleName = "测量长度";
            lblWidth.AutoSize = true;
            lblWidth.Location = new System.Drawing.Point(214, 20);
            lblWidth.Name = "lblWidth";
            lblWidth.Size = new System.Drawing.Size(65, 12);
            lblWidth.TabIndex = 16;
            lblWidth.Text = "测量长度：";
            // 
            // lblLength
            // 
            lblLength.AccessibleName = "设置长度";
            lblLength.AutoSize = true;
            lblLength.Location = new System.Drawing.Point(19, 22);
            lblLength.Name = "lblLength";
            lblLength.Size = new System.Drawing.Size(65, 12);
            lblLength.TabIndex = 15;
            lblLength.Text = "设置长度：";
            // 
            // chkCover
            // 
            chkCover.AutoSize = true;
            chkCover.Location = new System.Drawing.Point(16, 20);
            chkCover.Name = "chkCover";
            chkCover.Size = new System.Drawing.Size(96, 16);
            chkCover.TabIndex = 35;
            chkCover.Text = "盖盖检测关闭";
            chkCover.UseVisualStyleBackColor = true;
            // 
            // grbswich
            // 
            grbswich.BackColor = SystemColors.Control;
            grbswich.Controls.Add(chkRibOpt);
            grbswich.Controls.Add(chkLabOpt);
            grbswich.Controls.Add(chkCover);
            grbswich.Location = new System.Drawing.Point(12, 100);
            grbswich.Name = "grbswich";
            grbswich.Size = new System.Drawing.Size(479, 51);
            grbswich.TabIndex = 50;
            grbswich.TabStop = false;
            grbswich.Text = "光电开关";
            // 
            // frmP100DeviceSet
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(509, 411);
            Controls.Add(grbswich);
            Controls.Add(grbDPI);
            Controls.Add(grbPrintHType);
            Controls.Add(grbCutDepth);
            Controls.Add(btnOk);
            Controls.Add(btnDefault);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Name = "frmP100DeviceSet2";
            StartPosition = FormStartPosition.CenterParent;
            Text = "调机设置";
            Load += new EventHandler(frmP100DeviceSet_Load);
            ((System.ComponentModel.ISupportInitialize)numHalfCutDepth).EndInit();
            grbCutDepth.ResumeLayout(false);
            grbCutDepth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numQCutZero).EndInit();
            grbPrintHType.ResumeLayout(false);
            grbPrintHType.PerformLayout();
            grbDPI.ResumeLayout(false);
            grbDPI.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudRealLength).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudLength).EndInit();
            grbswich.ResumeLayout(false);
            grbswich.PerformLayout();
            ResumeLayout(false);
        }
    }
    #endregion

}
