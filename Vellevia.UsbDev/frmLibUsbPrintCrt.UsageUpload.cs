/*
 * Reads device and label data from a connected USB label printer into the shared
 * ShareMemery.PCUserAction record, and uploads usage data to a web API. GetMatSn detects the
 * device type from _strDevPath and runs a command sequence for that family, decoding fixed byte
 * offsets of the answer with the string helpers. SaveUserAction later posts the whole record as
 * JSON and clears its counters only when the server answers with ResultCode 0. UploadMatUse
 * handles TP devices at most once per device date: it reads a checksummed block, saves it as
 * matuse.dat, posts it, then writes today's date back to the device. The designer section builds
 * the small print-progress window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Vellevia.LibCore.Utils;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Threading;
using System.IO;
using Vellevia.LibCore.CloudModels;
using System.Linq;

namespace Vellevia.UsbDev
{
    public partial class frmLibUsbPrintCrt : Form
    {

        #region 变量定义
        /// <summary>
        /// These four fields are static, so every instance of the form shares them.
        /// </summary>
        private static readonly object _lock = new object();
        private static Dictionary<string, IntPtr> deviceHandleDic = new Dictionary<string, IntPtr>();
        private static Dictionary<string, string> formHandleDic = new Dictionary<string, string>();
        private static readonly object _staticDevLock = new object();
        #endregion

        /// <summary>
        /// Each device family reads different offsets of the material answer, and every branch
        /// writes only the fields it could decode. startRead is used only by the TP branch, where
        /// it first asks the device to read the label.
        /// </summary>
        private void GetMatSn(bool startRead = false)
        {
            // Returns at once when hdev holds the -1 handle value, so nothing is sent to the
            // device.
            if (hdev == (IntPtr)(-1)) return;
            _devtype = HidUsbCtrlFunc.GetDevType(_strDevPath);
            if (HidUsbCtrlFunc.IsT5080(_devtype))
            {
                try
                {
                    // Stops unless this process is the active one. If the check itself throws, the
                    // exception is swallowed and reading goes on.
                    var linkCurrent = Vellevia.LibCore.Utils.CommonUtil.GetCurrentProcessId();
                    var currently = Vellevia.LibCore.Utils.CommonUtil.GetActiveProcessId();
                    if (linkCurrent != currently)
                    {
                        return;
                    }
                }
                catch { }
                // UUID is cleared before the read, so a failed SendCmd leaves it empty rather than
                // holding a value from an earlier device.
                ShareMemery.PCUserAction.UUID = "";
                // These command-code fields are set before each SendCmd in this method, which
                // passes them as the command.
                CMD_INQUIRY_STA = 0x11;
                CMD_STRD_MAT = 0x18;
                CMD_RETURN_MAT = 0x30;
                byte[] data = new byte[57];
                if (SendCmd((short)CMD_RETURN_MAT, 0, data))
                {
                    // Label serial is little-endian across bytes 15 and 16, e.g. data[15]=0x34 and
                    // data[16]=0x12 give 0x1234 = 4660.
                    var labelsn = (data[15] & 0xff) + ((data[16] & 0xff) << 8);
                  
                    ShareMemery.PCUserAction.DeviceSn = ByteToString(data, 39, 16);
                    ShareMemery.PCUserAction.DeviceType = _devtype;
                    // Hex of up to seven bytes, cut at the first zero byte, then right-padded with
                    // '0' to 14 characters. If byte 3 is zero, three bytes give six hex digits
                    // plus eight zeros.
                    ShareMemery.PCUserAction.UUID = BytesToString(data, 0, 7).PadRight(14, '0');
                    ShareMemery.PCUserAction.Gap = data[20];
                    ShareMemery.PCUserAction.PaperType = data[17];
                    ShareMemery.PCUserAction.LableSn = labelsn.ToString();
                    ShareMemery.PCUserAction.HeatTime40 = data[27] + (data[28] << 8);
                    ShareMemery.PCUserAction.HeatTime5 = data[25] + (data[26] << 8);
                    // For these listed device types only the fields above are filled, and the
                    // sensor adjustment below is skipped.
                    if (_devtype == 5003 || _devtype == 5001 || _devtype == 5002 || _devtype == 8001 || _devtype == 8002 || _devtype == 8003 || _devtype == 5004)
                    {
                        return;
                    }
                    if (suoyin.Contains(labelsn) || heibiaotouming.Contains(labelsn))
                    {
                        // When the revision read succeeds, any answer whose first byte is not 50
                        // stops here. If the send fails, the code goes on.
                        if (SendCmd((short)CMD_READ_REV, 0, data))
                        {
                            if (data[0] != 50)
                            {
                                return;
                            }
                        }
                        // The first 12 bytes are copied into param because data is reused as the
                        // buffer for the later 190 command.
                        if (SendCmd((short)189, 2, data))
                        {
                            byte[] param = new byte[12];
                            Array.Copy(data, 0, param, 0, 12);
                            // Sensor value is little-endian in param bytes 8 and 9. The adjusted
                            // value is written back to the same two bytes, and the 12-byte block
                            // is sent with BulkWrite.
                            int sensorValue = (param[8] & 0xff) + ((param[9] & 0xff) << 8);
                            if (suoyin.Contains(labelsn))
                            {
                                // For suoyin serials a value above 700 drops by 500, e.g. 900
                                // becomes 400, stored as param[8]=0x90 and param[9]=0x01. suoyin
                                // is tested first, so a serial in both lists only takes this
                                // branch.
                                if (sensorValue > 700)
                                {
                                    sensorValue -= 500;
                                    param[8] = (byte)sensorValue;
                                    param[9] = (byte)(sensorValue >> 8);
                                    if (SendCmd((short)190, 2, data))
                                    {
                                        if (!BulkWrite(param, 12, 500)) return;
                                    }
                                }
                            }
                            else if (heibiaotouming.Contains(labelsn))
                            {
                                // For heibiaotouming serials a value below 700 rises by 500, e.g.
                                // 300 becomes 800. A value of exactly 700 is left unchanged in
                                // both branches.
                                if (sensorValue < 700)
                                {
                                    sensorValue += 500;
                                    param[8] = (byte)sensorValue;
                                    param[9] = (byte)(sensorValue >> 8);
                                    if (SendCmd((short)190, 2, data))
                                    {
                                        if (!BulkWrite(param, 12, 500)) return;
                                    }
                                }
                            }
                        }
                    }
                }
             
            }
            else if (HidUsbCtrlFunc.IsTP(_devtype))
            {
                CMD_INQUIRY_STA = 0x11;
                CMD_STRD_MAT = 0x18;
                CMD_RETURN_MAT = 0x30;
                // Cleared first, so LableSn stays empty unless the material read below succeeds.
                ShareMemery.PCUserAction.LableSn = string.Empty;
                if (startRead)
                {
                    // When startRead is set, the check command with offset 0x100 and then
                    // CMD_STRD_MAT are sent. The method aborts if WaitComOk fails after either one
                    // or if the second send fails.
                    ushort offset = 0x100;
                    bool success = false;
                    success = SendCmd((short)CMD_CHECK_DEVICE, offset);
                    if (!WaitComOk()) { return; }
                    success = SendCmd((short)CMD_STRD_MAT, 0);
                    if (!success) return;
                    if (!WaitComOk()) { return; }
                }
                if (SendCmd((short)CMD_INQUIRY_STA, 0))
                {
                    // Material data is fetched only while the LabRdErr flag is clear after the
                    // status inquiry.
                    if (!_P76ptFlag.MSTA_REG.LabRdErr)
                    {
                        byte[] recvmat = new byte[44];
                        if (SendCmd((short)CMD_RETURN_MAT, 0, recvmat))
                        {
                            ShareMemery.PCUserAction.DeviceSn = ByteToString(recvmat, 10, 20);
                            // The type is recorded as the fixed value 8235, not _devtype.
                            ShareMemery.PCUserAction.DeviceType = 8235;
                            // Label and ribbon serials are little-endian pairs at bytes 30–31 and
                            // 32–33.
                            ShareMemery.PCUserAction.LableSn = ((recvmat[30] & 0xff) + ((recvmat[31] & 0xff) << 8)).ToString();
                            ShareMemery.PCUserAction.RibSn = ((recvmat[32] & 0xff) + ((recvmat[33] & 0xff) << 8)).ToString();
                        }
                    }
                }
            }
            else if (HidUsbCtrlFunc.IsMP5056(_devtype))
            {
                try
                {
                    var linkCurrent = Vellevia.LibCore.Utils.CommonUtil.GetCurrentProcessId();
                    var currently = Vellevia.LibCore.Utils.CommonUtil.GetActiveProcessId();
                    if (linkCurrent != currently)
                    {
                        return;
                    }
                }
                catch { }
                ShareMemery.PCUserAction.UUID = "";
                CMD_INQUIRY_STA = 0x11;
                CMD_STRD_MAT = 0x18;
                CMD_RETURN_MAT = 0x30;
                byte[] data = new byte[57];
                if (SendCmd((short)CMD_RETURN_MAT, 0, data))
                {
                    var labelsn = (data[15] & 0xff) + ((data[16] & 0xff) << 8);
                    // This works like the T5080 read, but the serial takes 17 bytes and there is
                    // no heat-time or sensor step.
                    ShareMemery.PCUserAction.DeviceSn = ByteToString(data, 39, 17);
                    ShareMemery.PCUserAction.DeviceType = _devtype;
                    ShareMemery.PCUserAction.UUID = BytesToString(data, 0, 7).PadRight(14, '0');
                    ShareMemery.PCUserAction.Gap = data[20];
                    ShareMemery.PCUserAction.PaperType = data[17];
                    ShareMemery.PCUserAction.LableSn = labelsn.ToString();
                }
            }
            else if (HidUsbCtrlFunc.IsSP(_devtype))
            {
                byte[] data = new byte[57];
                // SP devices use command 80 directly and take only the serial, at offset 10 with
                // length 20.
                if (SendCmd(80, 0, data))
                {
                    ShareMemery.PCUserAction.DeviceSn = ByteToString(data, 10, 20);
                    ShareMemery.PCUserAction.DeviceType = _devtype;
                }
            }
            else if (HidUsbCtrlFunc.IsG(_devtype))
            {
                try
                {
                    var linkCurrent = Vellevia.LibCore.Utils.CommonUtil.GetCurrentProcessId();
                    var currently = Vellevia.LibCore.Utils.CommonUtil.GetActiveProcessId();
                    if (linkCurrent != currently)
                    {
                        return;
                    }
                }
                catch { }
                ShareMemery.PCUserAction.UUID = "";
                CMD_INQUIRY_STA = 0x11;
                CMD_STRD_MAT = 0x18;
                CMD_RETURN_MAT = 0x30;
                byte[] data = new byte[57];
                if (SendCmd((short)CMD_RETURN_MAT, 0, data))
                {
                    // G devices keep the label serial at bytes 30–31, not 15–16.
                    var labelsn = (data[30] & 0xff) + ((data[31] & 0xff) << 8);
                    ShareMemery.PCUserAction.DeviceSn = ByteToString(data, 10, 20);
                    ShareMemery.PCUserAction.DeviceType = _devtype;
                    // A zero serial leaves LableSn untouched. Otherwise "118" is prefixed to at
                    // least three digits, e.g. 7 gives "118007" and 1234 gives "1181234".
                    if (labelsn > 0)
                    {
                        ShareMemery.PCUserAction.LableSn = string.Format("118{0}", labelsn.ToString("000"));
                    }
                }
            }
        }

        public delegate void ClosefrmLibUsbPrt();
        public delegate void NeedClr();
        public delegate void UpdateBtn(string msg);
        public delegate void UpdateTxt(string state, string error);
        public delegate void UpdatePrtCnt(string msg);
        public delegate void UpdatePrtContIn(string msg);

        /// <summary>
        /// Casts each byte to a char until the first zero byte or until length bytes, e.g.
        /// {0x41,0x42,0x00,0x43} gives "AB". If no zero byte comes first, start+length must not
        /// pass the array end, or indexing throws.
        /// </summary>
        private string ByteToString(byte[] bytes, int start, int length)
        {
            StringBuilder res = new StringBuilder();
            for (int i = start; i < start + length; i++)
            {
                if (bytes[i] != 0)
                {
                    res.Append((char)bytes[i]);
                }
                else
                {
                    break;
                }
            }

            return res.ToString();
        }

        /// <summary>
        /// Emits two lowercase hex digits per byte and stops at the first zero byte, e.g.
        /// {0x0A,0xFF,0x00} gives "0aff". An empty result then comes either from a zero first byte
        /// or from length 0.
        /// </summary>
        private string BytesToString(byte[] bytes, int start, int length)
        {
            string res = "";
            for (int i = start; i < start + length; i++)
            {
                if (bytes[i] != 0)
                {
                    res += bytes[i].ToString("x2");
                }
                else
                {
                    break;
                }
            }

            return res;
        }

        /// <summary>
        /// Appends each byte's decimal value and does not stop at zero bytes. Single-digit values
        /// get a leading 0, e.g. 7 gives "07", 0 gives "00" and 200 gives "200".
        /// </summary>
        private string BytesToHex(byte[] bytes, int start, int length)
        {
            StringBuilder res = new StringBuilder();
            for (int i = start; i < start + length; i++)
            {
                var str = (bytes[i] & 0xff).ToString();
                if (str.Length < 2) res.Append(0);
                res.Append(str);
            }

            return res.ToString();
        }

        /// <summary>
        /// Treats a successful DNS lookup of a fixed public host name as network availability. Any
        /// exception, including a resolution failure, returns false.
        /// </summary>
        private bool CheckNet()
        {
            try
            {
                var hostInfo = System.Net.Dns.GetHostEntry("www.baidu.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Nothing is sent unless at least one label has been printed and the network check passes.
        /// The length, label and link counters are reset only on ResultCode 0, so after any failure
        /// or exception they are kept and sent again on the next call.
        /// </summary>
        private bool SaveUserAction()
        {
            try
            {
                if (ShareMemery.PCUserAction.PrintLabelCount > 0)
                {
                    if (!CheckNet()) return false;

                    var res = WebApiUtils.HttpPost("https://api.labelcloud.example:8788/api/upload/SavePCUserAction", JsonConvert.SerializeObject(ShareMemery.PCUserAction));
                    var result = JsonConvert.DeserializeObject<Result>(res);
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

        /// <summary>
        /// Runs only for TP devices with a known path. The finally block closes the printer on
        /// every path after the try is entered, including each early return.
        /// </summary>
        private void UploadMatUse()
        {
            if (string.IsNullOrEmpty(_strDevPath)) return;
            var devtype = UsbCtrlFunc.GetDevType(_strDevPath);
            if (!UsbCtrlFunc.IsTP(devtype)) return;
            try
            {
                if (!OpenPrinter()) return;
                bool needUpload = false;
                byte[] matuse = new byte[64];
                //检查是否需要更新耗材数据
                if (SendCmd((short)CMD_RD_TIMESTAMP, 0, _btAnswer))
                {
                    // Upload is needed only when the device's stored timestamp text differs from
                    // today's date in yyyyMMdd form. If the timestamp read fails, needUpload stays
                    // false and nothing is uploaded.
                    var str = Encoding.Default.GetString(_btAnswer);
                    if (str != DateTime.Now.ToString("yyyyMMdd"))
                    {
                        needUpload = true;
                    }
                }
                if (!needUpload) return;

                var success = false;
                matuse = new byte[3072];
                success = SendCmd((short)CMD_RD_USER_INF, 0, matuse);
                var rawlen = HidUsbCtrlFunc.VendorReq(hdev, CMD_RD_USER_INF, 0, matuse, 200);
                // A non-positive length from VendorReq means no data, so nothing is saved or
                // uploaded.
                if (rawlen <= 0) return;
                if (UsbCtrlFunc.IsTP(devtype))
                {
                    // Bytes 0–1 hold the total length, little-endian, which later replaces rawlen
                    // as the number of bytes saved.
                    int struct1 = (matuse[1] & 0xff) << 8 | (matuse[0] & 0xff);
                    int sum = 0;
                    // Bytes 56–57 hold a record count. The checksum covers 10 + 14×count bytes
                    // from offset 48, so a count of 2 sums bytes 48 through 85.
                    int value = 10 + 14 * ((matuse[57] & 0xff) * 256 + (matuse[56] & 0xff));
                    int check = (matuse[47] & 0xff) * 256 + (matuse[46] & 0xff);
                    for (int j = 0; j < value; j++)
                    {
                        sum += (matuse[j + 48] & 0xff);
                    }
                    // The sum is truncated to 16 bits before the compare with the little-endian
                    // check at bytes 46–47, e.g. a sum of 70000 compares as 4464. Any mismatch
                    // abandons the upload.
                    if (check != (ushort)sum) return;

                    rawlen = struct1;
                }

                // FileMode.Create replaces any matuse.dat left by an earlier run.
                var filename = System.AppDomain.CurrentDomain.BaseDirectory + "matuse.dat";
                using (FileStream stream = new FileStream(filename, FileMode.Create))
                {
                    stream.Write(matuse, 0, rawlen);
                    stream.Close();
                }
                // The saved file is posted with ShareMemery.ID and firmwareVersion as query
                // values.
                var res = WebApiUtils.PostFile("https://api.labelcloud.example:8788/api/upload/UpdateMatUseByVersion?userId=" + ShareMemery.ID + "&version=" + firmwareVersion, new List<string>() { filename });
                var result = JsonConvert.DeserializeObject<Result>(res);
                if (result != null && result.ResultCode == 0)
                {
                    //设置打耗材时的日期
                    byte[] outpkt = Encoding.Default.GetBytes(DateTime.Now.ToString("yyyyMMdd"));
                    // Only after a successful upload is today's date written back to the device,
                    // so later calls on the same day find a matching timestamp and skip the
                    // upload.
                    if (SendCmd((short)CMD_SET_TIMESTAMP, (ushort)outpkt.Length))
                    {
                        if (HidUsbCtrlFunc.BulkWrite(hdev, outpkt, outpkt.Length, 500) <= 0) return;
                    }
                }
            }
            catch { }
            finally
            {
                ClosePrinter();
            }
        }

        /// <summary>
        /// The stack trace skips this method's own frame and includes file information.
        /// WriteAllText replaces printerror.txt, so only the latest entry is kept, and any write
        /// failure is ignored.
        /// </summary>
        private void WriteLog(string txt)
        {
            try
            {
                StackTrace ss = new StackTrace(1, true);
                File.WriteAllText(Application.StartupPath + @"\printerror.txt", string.Format("{0}-{1}", txt, ss.ToString()));
            }
            catch { }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // timerStart was created inside components, so disposing the container also disposes
            // that timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblmsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PrtCntEdit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.PrtContIn = new System.Windows.Forms.TextBox();
            this.btnAssStop = new System.Windows.Forms.Button();
            this.timerStart = new System.Windows.Forms.Timer(this.components);
            this.lblerror = new System.Windows.Forms.Label();
            this.picReDo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblmsg
            // 
            this.lblmsg.AccessibleName = "准备就绪";
            this.lblmsg.Location = new System.Drawing.Point(28, 48);
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(250, 15);
            this.lblmsg.TabIndex = 11;
            this.lblmsg.Text = "准备就绪";
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AccessibleName = "已打印数量：";
            this.label2.Location = new System.Drawing.Point(160, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 18);
            this.label2.TabIndex = 30;
            this.label2.Text = "已打印数量：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrtCntEdit
            // 
            this.PrtCntEdit.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.PrtCntEdit.Location = new System.Drawing.Point(262, 108);
            this.PrtCntEdit.Name = "PrtCntEdit";
            this.PrtCntEdit.ReadOnly = true;
            this.PrtCntEdit.Size = new System.Drawing.Size(41, 21);
            this.PrtCntEdit.TabIndex = 29;
            this.PrtCntEdit.Text = "0";
            // 
            // label11
            // 
            this.label11.AccessibleName = "总共页数：";
            this.label11.Location = new System.Drawing.Point(2, 111);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(98, 18);
            this.label11.TabIndex = 28;
            this.label11.Text = "总共页数：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PrtContIn
            // 
            this.PrtContIn.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.PrtContIn.Location = new System.Drawing.Point(106, 108);
            this.PrtContIn.Name = "PrtContIn";
            this.PrtContIn.ReadOnly = true;
            this.PrtContIn.Size = new System.Drawing.Size(48, 21);
            this.PrtContIn.TabIndex = 27;
            this.PrtContIn.Text = "1";
            // 
            // btnAssStop
            // 
            this.btnAssStop.AccessibleName = "暂停打印";
            this.btnAssStop.Location = new System.Drawing.Point(115, 79);
            this.btnAssStop.Name = "btnAssStop";
            this.btnAssStop.Size = new System.Drawing.Size(76, 23);
            this.btnAssStop.TabIndex = 31;
            this.btnAssStop.Text = "暂停打印";
            this.btnAssStop.UseVisualStyleBackColor = true;
            this.btnAssStop.Click += new System.EventHandler(this.btnAssStop_Click);
            // 
            // timerStart
            // 
            this.timerStart.Tick += new System.EventHandler(this.timerStart_Tick);
            // 
            // lblerror
            // 
            this.lblerror.ForeColor = System.Drawing.Color.Red;
            this.lblerror.Location = new System.Drawing.Point(28, 20);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(250, 15);
            this.lblerror.TabIndex = 32;
            this.lblerror.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picReDo
            // 
            this.picReDo.AccessibleName = "继续打印";
            this.picReDo.Location = new System.Drawing.Point(227, 79);
            this.picReDo.Name = "picReDo";
            this.picReDo.Size = new System.Drawing.Size(76, 23);
            this.picReDo.TabIndex = 36;
            this.picReDo.Text = "继续打印";
            this.picReDo.UseVisualStyleBackColor = true;
            this.picReDo.Visible = false;
            this.picReDo.Click += new System.EventHandler(this.picReDo_Click);
            // 
            // frmLibUsbPrintCrt
            // 
            this.AccessibleName = "打印";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 152);
            this.Controls.Add(this.picReDo);
            this.Controls.Add(this.lblerror);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PrtCntEdit);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.PrtContIn);
            this.Controls.Add(this.lblmsg);
            this.Controls.Add(this.btnAssStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLibUsbPrintCrt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintCrt_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
