/*
 * Reads the consumables fitted in a USB printer and fills in the dialog's ribbon and label fields.
 * The constructor stores the device handle and type, then the Load handler picks a reader by
 * device family. ReadTPInfo, ReadInfo and the ribbon/label part of ReadMatInf all talk to the
 * device through SendCmd, which refreshes the shared _ptFlag status from the same reply buffer
 * each time. WaitComOk polls that status until the device reports its command finished, and
 * results are then read from _ptFlag.SendData. Because the readers overwrite the command-code
 * fields, whichever reader ran last decides the codes used by later calls.
 */
using System;
using System.Drawing.Imaging;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Vellevia.LibCore;
using System.Collections.Generic;

namespace Vellevia.UsbDev
{
    public partial class frmInfo : Form
    {
        /// <summary>
        /// Default vendor-request codes. ReadTPInfo and ReadInfo overwrite the first three before
        /// sending, so their values depend on which reader ran last.
        /// </summary>
        internal byte CMD_INQUIRY_STA = 17;
        internal byte CMD_STRD_MAT = 24;
        internal byte CMD_RETURN_MAT = 25;
        internal byte CMD_RD_DEV_USED = 26;
        internal byte CMD_RD_LAB_USED = 28;
        internal byte CMD_RD_RIB_USED = 30;
        List<DevInfo> _devList = new List<DevInfo>();
        private List<PageSizeDatas> _pgItems = new List<PageSizeDatas>();
        private PRINTER_FLAG _ptFlag = new PRINTER_FLAG();
        /// <summary>
        /// Reply buffer for every SendCmd call. _ptFlag is refreshed from it, so its contents are
        /// only valid until the next command.
        /// </summary>
        private byte[] _btAnswer = new byte[8];
        /// <summary>
        /// Last material record parsed from a bulk read. ReadInfo and ReadMatInf replace it on
        /// success.
        /// </summary>
        private MAT_REG_7640 Mat = new MAT_REG_7640();
        nint _hDev = IntPtr.Zero;
        private int devType;
        /// <summary>
        /// Label total length in metres that ReadInfo prints. The constructor sets 8 for LP and 18
        /// for MP; other families keep this initial 8.
        /// </summary>
        private float totalLen = 8f;
        public frmInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the handle and type here. No device I/O happens until the Load event, so the
        /// handle must stay open until the form has loaded.
        /// </summary>
        public frmInfo(int devType, nint hDev)
        {
            InitializeComponent();

            _hDev = hDev;
            this.devType = devType;
            // LP devices hide the ribbon total and used-length rows, while MP devices show them.
            // The remaining families leave the designer's visibility and length unchanged.
            if (UsbCtrlFunc.IsLP(devType))
            {
                totalLen = 8;
                lblRibLeft.Visible = false;
                lblRibTotal.Visible = false;
            }
            else if (UsbCtrlFunc.IsMP(devType))
            {
                totalLen = 18f;
                lblRibLeft.Visible = true;
                lblRibTotal.Visible = true;
            }
            else if (UsbCtrlFunc.IsTP(devType))
            {
            }
            else if (UsbCtrlFunc.IsTP2000(devType))
            {
            }
            else if (UsbCtrlFunc.IsLCP(devType))
            {
            }
            else if (UsbCtrlFunc.IsSP(devType))
            {
            }
            
        }

        /// <summary>
        /// Sends each family to its reader. A reader that returns false has usually already shown a
        /// warning, and the form then closes itself. An exception thrown by a reader is caught with
        /// no message, and the form stays open. Unlisted families such as SP get no read at all.
        /// </summary>
        private void frmInfo_MP_Load(object sender, EventArgs e)
        {
            try
            {
                if (UsbCtrlFunc.IsTP(devType))
                {
                    if (!ReadTPInfo(_hDev))
                        Close();
                }
                else if (UsbCtrlFunc.IsLP(devType) || UsbCtrlFunc.IsMP(devType) || UsbCtrlFunc.IsTP2000(devType))
                {
                    if (!ReadInfo(_hDev))
                        Close();
                }
                else if (UsbCtrlFunc.IsLCP(devType))
                {
                    if (!ReadLCPInfo(_hDev))
                        Close();
                }
                else
                {

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes the dialog with Cancel, unlike the designer's OK button.
        /// </summary>
        private void pnlBtnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// TP protocol: first asks the device to load consumable data into its cache, then asks it
        /// to send that data back, then reads 64 bytes from bulk IN. Returns false if any step
        /// fails. Only a failure of the first command shows a message.
        /// </summary>
        private bool ReadTPInfo(nint hdev)
        {
            // These codes differ from ReadInfo's, for example 0x30 instead of 0x19 for the
            // return-data command. They persist in the fields for later SendCmd calls.
            CMD_INQUIRY_STA = 0x13;
            CMD_STRD_MAT = 0x18;
            CMD_RETURN_MAT = 0x30;

            byte[] buf = new byte[64];
            bool ret;
            //通知设备读耗材信息到缓存
            ret = SendCmd(CMD_STRD_MAT, 0);
            if (!ret) {
                MessageBox.Show(MultiLanguage.GetContorlText("读耗材信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (SendCmd(CMD_RETURN_MAT, 0))//等待设备将数据返回
            {
                // Uses a 5000 ms timeout, longer than the 500 ms used by ReadInfo. Any positive
                // byte count is accepted as a full reply.
                if (UsbCtrlFunc.BulkRead(hdev, buf, 64, 5000) > 0)
                {
                    //耗材型号
                    int temp1 = buf[26] + ((buf[27]&0xff) << 8);
                    //色带编号
                    int temp2 = buf[28] + (buf[29] << 8);
                    string ribName = "未知";
                    string ribCorlor = "未知";
                    // Ribbon codes outside the three listed values keep the "unknown" name and
                    // colour.
                    switch (temp2)
                    {
                        case 2://白色
                            ribName = "TP-R802W";
                            ribCorlor = "白色";
                            break;
                        case 3://红色
                            ribName = "TP-R802R";
                            ribCorlor = "红色";
                            break;
                        case 4://黑色
                            ribName = "TP-R1002B";
                            ribCorlor = "黑色";
                            break;
                        default:
                            break;
                    }

                    string labName = "未知";
                    string labColor = "未知";
                    int size = 0;
                    //标签编号
                    switch (temp1)
                    {
                        case 49152:
                            size = 12;
                            break;
                        case 36864:
                            size = 9;
                            break;
                        case 24576:
                            size = 6;
                            break;
                        case 49161:
                            labName = "TP-L122S";
                            labColor = MultiLanguage.GetContorlText("银色贴纸");
                            size = 12;
                            break;
                        case 49158:
                            labName = "TP-L122Y";
                            labColor = MultiLanguage.GetContorlText("黄色贴纸");
                            size = 12;
                            break;
                        case 49154:
                            labName = "TP-L122W";
                            labColor = MultiLanguage.GetContorlText("白色贴纸");
                            size = 12;
                            break;
                        case 36873:
                            labName = "TP-L092S";
                            labColor = MultiLanguage.GetContorlText("银色贴纸");
                            size = 9;
                            break;
                        case 36870:
                            labName = "TP-L092Y";
                            labColor = MultiLanguage.GetContorlText("黄色贴纸");
                            size = 9;
                            break;
                        case 36866:
                            labName = "TP-L092W";
                            labColor = MultiLanguage.GetContorlText("白色贴纸");
                            size = 9;
                            break;
                        case 24585:
                            labName = "TP-L062S";
                            labColor = MultiLanguage.GetContorlText("银色贴纸");
                            size = 6;
                            break;
                        case 24582:
                            labName = "TP-L062Y";
                            labColor = MultiLanguage.GetContorlText("黄色贴纸");
                            size = 6;
                            break;
                        case 24578:
                            labName = "TP-L062W";
                            labColor = MultiLanguage.GetContorlText("白色贴纸");
                            size = 6;
                            break;
                    }
                   
                    //余量
                    //耗材余量
                    int u32LLen = (buf[30] + (buf[31] << 8) + (buf[32] << 16) + (buf[33] << 24));
                    // Integer division happens before the multiply, so the result is a multiple of
                    // 10 and the remainder is dropped. For example, a raw value of 1199 gives
                    // 1199/118 = 10, then ×10 = 100 mm.
                    int labLen = (u32LLen / 118) * 10;
                    //色带余量
                    int u32RLen = (buf[34] + (buf[35] << 8) + (buf[36] << 16) + (buf[37] << 24));
                    // Same scaling as the label length, applied to the little-endian value in
                    // bytes 34–37.
                    int ribLen = (u32RLen / 118) * 10;

                    lblLabName.Text = MultiLanguage.GetContorlText("型    号：") + labName;
                    lblLabColor.Text = MultiLanguage.GetContorlText("颜    色：") + labColor;
                    lblLabType.Text = MultiLanguage.GetContorlText("宽    度：") + size.ToString() + "mm";
                    lblLabLeft.Text = MultiLanguage.GetContorlText("剩 余 量：") + labLen.ToString() + " mm";

                    lblRibName.Text = MultiLanguage.GetContorlText("型    号：") + ribName;
                    lblRibColor.Text = MultiLanguage.GetContorlText("颜    色：") + ribCorlor;
                    lblRibLeft.Text = MultiLanguage.GetContorlText("剩 余 量：") + ribLen.ToString() + "mm";
                    // The TP reply has no ribbon total, so the row is cleared rather than left
                    // showing the designer text.
                    lblRibTotal.Text = "";
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// LCP protocol: two direct vendor requests, 0x0E for the ribbon and 0x0F for the label,
        /// each filling the same 64-byte buffer. A failed ribbon read stops before the label is
        /// read.
        /// </summary>
        private bool ReadLCPInfo(nint hdev)
        {
            byte[] info = new byte[64];
            bool ret;


            ret = UsbCtrlFunc.VendorReq(hdev, 0x0E, 0x00, info, 500) > 0;
            if (!ret)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("读色带信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            //色带编号
            lblRibName.Text = MultiLanguage.GetContorlText("编    号：") + info[0].ToString();
            //色带颜色
            lblRibColor.Text = MultiLanguage.GetContorlText("颜    色：") + GetColorName(info[3]);
            // Usage is two little-endian 16-bit values, bytes 4–5 and bytes 6–7, printed as
            // "whole.fraction". For example, bytes 4–7 = 12,0,5,0 show "12.5". The fractional part
            // is printed without padding.
            int temp = 0;
            int temp1 = 0;
            //色带使用量
            temp = info[5];
            temp <<= 8;
            temp += info[4];
            temp1 = info[7];
            temp1 <<= 8;
            temp1 += info[6];

            // The total length comes from a fixed text, not from the device.
            lblRibTotal.Text = MultiLanguage.GetContorlText("总 长 度：50 米");
            lblRibLeft.Text = MultiLanguage.GetContorlText("使 用 量：") + temp.ToString() + "." + temp1.ToString() + MultiLanguage.GetContorlText("米") + "";

            // Reuses the info buffer, so the ribbon bytes above are overwritten by the label
            // reply.
            ret = UsbCtrlFunc.VendorReq(hdev, 0x0F, 0x00, info, 500) > 0;
            if (!ret)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("读贴纸信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Assembled from bytes 0–1 but not displayed. The label name shown below depends only
            // on devType.
            int label = 0;
            //标签编号
            label = info[1];
            label <<= 8;
            label += info[0];

            temp = 0;
            temp1 = 0;
            //标签使用量
            temp = info[5];
            temp <<= 8;
            temp += info[4];
            temp1 = info[7];
            temp1 <<= 8;
            temp1 += info[6];
            // Device type code 8246 shows the first size text. Every other LCP type shows the
            // second.
            lblLabName.Text = MultiLanguage.GetContorlText("型    号：") + (devType == 8246 ? "160mm" : "320mm");
            lblLabColor.Text = MultiLanguage.GetContorlText("颜    色：") + GetColorName(info[3]);
            lblLabType.Text = MultiLanguage.GetContorlText("总 长 度：8 米");
            lblLabLeft.Text = MultiLanguage.GetContorlText("使 用 量：") + temp.ToString() + "." + temp1.ToString() + MultiLanguage.GetContorlText("米") + "";

            return true;
        }

        /// <summary>
        /// LP, MP and TP2000 protocol: request the material record, bulk-read 140 bytes and parse
        /// them into Mat. If either sequence number is zero, the status is read to explain why, and
        /// the method returns false. Otherwise MP reads label and ribbon usage, while LP reads
        /// whole-device usage, before all labels are filled.
        /// </summary>
        private bool ReadInfo(nint hdev)
        {
            // Sets the command codes that SendCmd and WaitComOk use from here on, including after
            // this method returns.
            CMD_INQUIRY_STA = 0x11;
            CMD_STRD_MAT = 0x18;
            CMD_RETURN_MAT = 0x19;

            //通知设备将数据通过Bulk IN通道返回
            if (!SendCmd(CMD_RETURN_MAT, 0))
            {
                MessageBox.Show(MultiLanguage.GetContorlText("读耗材信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            byte[] buf = new byte[140];
            //USBBulk IN方式读数据
            if (UsbCtrlFunc.BulkRead(_hDev, buf, 140, 500) <= 0)
            {
                MessageBox.Show(MultiLanguage.GetContorlText("读耗材信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Parsing depends on devType, so the same 140 bytes can decode differently for
            // different families.
            Mat = MAT_REG_7640.FromBytes(buf, devType);


            // A zero sequence number on either the label or the ribbon is treated as a failed
            // read.
            if (Mat.L_Seq_Sn == 0 || Mat.R_Seq_Sn == 0)
            {
                string ret;
                if (UsbCtrlFunc.VendorReq(_hDev, CMD_INQUIRY_STA, 0, buf, 500) <= 0)
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("无可用设备！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Checks the error flags in a fixed priority order, and only the first set
                    // flag is considered. The model-error flag for labels only gives text on MP.
                    // The ribbon read/write error only gives text on MP or TP2000. When the chosen
                    // branch yields no text, the generic failure message is shown instead.
                    _ptFlag.Refresh(buf);
                    ret = "";
                    if (_ptFlag.MSTA_REG.LabRwErr != 0)
                    {
                        ret = MultiLanguage.GetContorlText("贴纸盒读写错误");
                    }
                    else if (_ptFlag.MSTA_REG.LabXhErr != 0)
                    {
                        if (UsbCtrlFunc.IsMP(devType))
                            ret = MultiLanguage.GetContorlText("贴纸盒型号错");
                    }
                    else if (_ptFlag.MSTA_REG.RibRwErr != 0)
                    {
                        if (UsbCtrlFunc.IsMP(devType))
                            ret = MultiLanguage.GetContorlText("色带盒读写错误");
                        else if (UsbCtrlFunc.IsTP2000(devType))
                        {
                            ret = MultiLanguage.GetContorlText("色带盒读写错误");
                        }
                    }
                    else if (_ptFlag.MSTA_REG.RibXhErr != 0)
                    {
                        ret = MultiLanguage.GetContorlText("色带盒型号错");
                    }
                    else if (_ptFlag.FSTA_REG.LabFixErr != 0)
                    {
                        ret = MultiLanguage.GetContorlText("贴纸未装好");
                    }
                    if (!string.IsNullOrEmpty(ret))
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText(ret), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(MultiLanguage.GetContorlText("读耗材信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Returns false on every path through this block, including after a specific error
                // message.
                return false;
            }
            string temp = "0.0";
            if (UsbCtrlFunc.IsMP(devType))
            {
                // MP usage values arrive in _ptFlag.SendData after the command completes. If
                // WaitComOk times out, the labels keep their default texts and the method still
                // succeeds.
                if (!SendCmd(CMD_RD_LAB_USED, 0))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("读耗材信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (WaitComOk())
                {
                    if (_ptFlag.MSTA_REG.LabRwErr == 0)
                    {
                        // The low byte is the fraction, padded to two digits, and the next byte is
                        // the whole part. For example, SendData 0x0305 gives b1=5 and b2=3, shown
                        // as "3.05". The shift changes the shared _ptFlag value.
                        byte b1 = (byte) _ptFlag.SendData;
                        _ptFlag.SendData >>= 8;
                        byte b2 = (byte) _ptFlag.SendData;
                        temp = Convert.ToString(b2) + "." + b1.ToString("00");
                    }
                }
                if (!SendCmd(CMD_RD_RIB_USED, 0))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("读色带信息失败，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                if (WaitComOk())
                {
                    if (_ptFlag.MSTA_REG.RibRwErr == 0)
                    {
                        byte b1 = (byte) _ptFlag.SendData;
                        _ptFlag.SendData >>= 8;
                        byte b2 = (byte) _ptFlag.SendData;
                        // The ribbon total is a fixed 45 m text, not a value read from the device.
                        lblRibTotal.Text = MultiLanguage.GetContorlText("总 长 度：45 米");
                        lblRibLeft.Text = MultiLanguage.GetContorlText("使 用 量：") + Convert.ToString(b2) + "." + b1.ToString("00") + " " +
                                          MultiLanguage.GetContorlText("米");
                    }
                }
            }
            else if (UsbCtrlFunc.IsLP(devType))
            {
                if (!SendCmd(CMD_RD_DEV_USED, 0))
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("读整机耗材用量，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Gives the device time to start the command before WaitComOk polls its status.
                System.Threading.Thread.Sleep(350);
                if (!WaitComOk())
                {
                    MessageBox.Show(MultiLanguage.GetContorlText("读整机耗材用量，稍后再试！"), MultiLanguage.GetContorlText("信息"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Treats the value as thousandths. For example, 12500 becomes "12.5".
                temp = (_ptFlag.SendData/1000f).ToString();
            }

            //更新参数
            lblLabName.Text = MultiLanguage.GetContorlText("名    称：") + GetLabName(Mat.L_Seq_Sn);
            lblLabColor.Text = MultiLanguage.GetContorlText("颜    色：") + GetColorName(Mat.L_Color);
            // Width is stored in tenths of a millimetre. For example, 120 is shown as "12mm".
            lblLabType.Text = MultiLanguage.GetContorlText("宽    度：") + (Mat.L_Width/10f).ToString() + "mm";
            lblLabLeft.Text = MultiLanguage.GetContorlText("总 长 度：") + totalLen.ToString() + " " + MultiLanguage.GetContorlText("米");

            lblRibName.Text = MultiLanguage.GetContorlText("名    称：") + GetRibName(Mat.R_Seq_Sn);
            lblRibColor.Text = MultiLanguage.GetContorlText("颜    色：") + GetColorName(Mat.R_Color);
            // temp is "0.0" unless an MP or LP usage read above replaced it. This row's group box
            // is hidden by the designer.
            lblRibUsed.Text = MultiLanguage.GetContorlText("打 印 量：") + temp + " " + MultiLanguage.GetContorlText("米");
            return true;

        }

        private string GetLabName(int n)
        {
            return MultiLanguage.GetContorlText("标签") + n.ToString();
        }

        /// <summary>
        /// Unknown codes fall back to the same text as code 0.
        /// </summary>
        private string GetLabType(byte n)
        {
            switch (n)
            {
                case 0:
                    return MultiLanguage.GetContorlText("连续贴纸");
                case 1:
                    return MultiLanguage.GetContorlText("旗形模切");
                case 2:
                    return MultiLanguage.GetContorlText("缠绕模切");
                case 3:
                    return MultiLanguage.GetContorlText("其他模切");
                default:
                    return MultiLanguage.GetContorlText("连续贴纸");

            }
        }

        /// <summary>
        /// Codes 0–11 map to names. Any other code falls back to the same name as code 3. The
        /// Chinese name is then passed through the translation lookup.
        /// </summary>
        private string GetColorName(int n)
        {
            string strColor = "";
            strColor = "黑色";
            switch (n)
            {
                case 0:
                    strColor = "橙色";
                    break;
                case 1:
                    strColor = "透明";
                    break;
                case 2:
                    strColor = "白色";
                    break;
                case 3:
                    strColor = "黑色";
                    break;
                case 4:
                    strColor = "红色";
                    break;
                case 5:
                    strColor = "蓝色";
                    break;
                case 6:
                    strColor = "黄色";
                    break;
                case 7:
                    strColor = "绿色";
                    break;
                case 8:
                    strColor = "粉红";
                    break;
                case 9:
                    strColor = "银色";
                    break;
                case 10:
                    strColor = "金色";
                    break;
                case 11:
                    strColor = "灰色";
                    break;

            }

            return MultiLanguage.GetContorlText(strColor);
        }

        private string GetRibName(int n)
        {
            return MultiLanguage.GetContorlText("色带") + n.ToString();
        }

        private string GetRibType(int n)
        {
            return "8m";
        }

        /// <summary>
        /// Same request-then-read sequence as ReadTPInfo, but it waits for the store command to
        /// finish before asking for the data. It uses whichever command codes the last reader set,
        /// and on success it replaces Mat.
        /// </summary>
        private bool ReadMatInf()
        {

            //Bulk:通知设备将数据通过Bulk IN通道返回
            if (!SendCmd(CMD_STRD_MAT, 0))
            {
                return false;
            }
            System.Threading.Thread.Sleep(350);
            if (!WaitComOk())
            {
                return false;
            }
            if (!SendCmd(CMD_RETURN_MAT, 0))
            {
                return false;
            }

            byte[] buf = new byte[140];
            //USBBulk IN方式读数据
            if (UsbCtrlFunc.BulkRead(_hDev, buf, 140, 500) <= 0)
            {
                return false;
            }

            Mat = MAT_REG_7640.FromBytes(buf, devType);

            PageSetupInfo setup = PageSetupInfo.MATREG76402PageSetupInfo(Mat);
            if (setup.PageSize.OutlineType == OutlineTypes.ContinuumLabel)
            {
                setup.PageSize.Length = 10f;
            }

            return true;
        }

        /// <summary>
        /// Polls the status up to 10 times, 100 ms apart, which is about one second. It returns
        /// true as soon as ComExeSta is zero, and false on a failed inquiry or when all attempts
        /// are used.
        /// </summary>
        private bool WaitComOk()
        {
            int i = 10;
            while (i > 0)
            {
                Thread.Sleep(100);
                if (!SendCmd(CMD_INQUIRY_STA, 0))
                {
                    return false;
                }
                if (_ptFlag.MSTA_REG.ComExeSta == 0)
                {
                    break;
                }
                // Keeps the dialog responsive during the sleep loop. This lets UI events run in
                // the middle of a device exchange.
                Application.DoEvents();
                i--;
            }
            // i reaches 0 only when the loop ran out. A break on the last attempt leaves i at 1,
            // so that case still succeeds.
            if (i == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a vendor request with the given code and value, and stores the reply in _btAnswer.
        /// Only a negative result from VendorReq counts as failure. The lock serialises use of the
        /// shared reply buffer and of _ptFlag.
        /// </summary>
        private bool SendCmd(byte wIndex, ushort wValue)
        {
            lock (this)
            {
                if (UsbCtrlFunc.VendorReq(_hDev, wIndex, wValue, _btAnswer, 500) < 0)
                {
                    return false;
                }
                _ptFlag.Refresh(_btAnswer);
                return true;
            }
        }
    }
}
