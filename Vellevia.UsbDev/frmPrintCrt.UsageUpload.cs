/*
 * Uploads printer usage data to a web API from this print form. SaveUserAction posts the
 * shared-memory user-action record and zeroes its counters once the server answers with result
 * code 0. UploadMatUse picks a USB device by type and reads the date stamp stored on it. Only when
 * that stamp differs from today does it read a usage block, verify its checksum, save it to
 * matuse.dat and post the file. After a successful upload it writes today's date back to the
 * device, so each day's data goes up at most once. The rest disposes components and builds the
 * form's controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.CloudModels;
using ZXing;
using Newtonsoft.Json;
using SevenZip;
using Size = System.Drawing.Size;
using Result = Vellevia.LibCore.CloudModels.Result;


namespace Vellevia.UsbDev
{
    public partial class frmPrintCrt : Form
    {
        // Delegates for updating and clearing the print data of the Hosting Window
        public delegate void UpdatePrtCnt(string msg);

        // Delegates for updating and clearing the print data of the Hosting Window
        public delegate void UpdatePrtContIn(string msg);

        // Delegates for updating the printer status of the Hosting Window, to display errors
        public delegate void UpdateTxt(string state, string error);

        // Delegates for updating the printer status of the Hosting Window, enable print again
        public delegate void UpdateBtn(string msg);

        // Delegates for clearing the data of the Hosting Window
        public delegate void NeedClr();

        /// <summary>
        /// Returns quietly when nothing was printed or the record is already marked uploaded.
        /// Exceptions are swallowed, so after a failed attempt the counters stay in place and are
        /// sent on a later call.
        /// </summary>
        private void SaveUserAction()
        {
            try
            {
                if (ShareMemery.PCUserAction.PrintLabelCount <= 0 || ShareMemery.PCUserAction.IsUpload)
                {
                    return;
                }
                // GetMatSn runs before the network check, so it runs even when the machine is
                // offline.
                GetMatSn();
                if (!CheckNet())
                {
                    return;
                }

                String retInfo = WebApiUtils.HttpPost("https://api.printcloud.example:8788/api/upload/SavePCUserAction", JsonConvert.SerializeObject(ShareMemery.PCUserAction));
                Result resultApi = JsonConvert.DeserializeObject<Result>(retInfo);
                // Counters are cleared only on result code 0. A null or non-zero result leaves
                // them for the next attempt.
                if (resultApi != null && resultApi.ResultCode == 0)
                {
                    // 上传成功，清空数据
                    ShareMemery.PCUserAction.PrintLength = 0;
                    ShareMemery.PCUserAction.PrintLabelCount = 0;
                    ShareMemery.PCUserAction.LinkUseCount = 0;
                    // While IsUpload stays true, the guard at the top of this method returns
                    // early.
                    ShareMemery.PCUserAction.IsUpload = true;
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Any failing step returns without uploading, and exceptions inside the try are written to
        /// the console.
        /// </summary>
        private void UploadMatUse()
        {
            List<string> devPaths = UsbCtrlFunc.GetDevPaths();
            if (null != devPaths && devPaths.Count > 0)
            {
                foreach (string it in devPaths)
                {
                    int itType = UsbCtrlFunc.GetDevType(it);
                    // The condition holds for types 8235, 12545, 12546 and 8236. The loop does not
                    // stop at a match, so the last matching path in the list is the one kept.
                    if (!(itType != 8235 && itType != 12545 && itType != 12546) || itType == 8236)
                    {
                        _devtype = itType;
                        _strDevPath = it;
                    }
                }
            }

            if (string.IsNullOrEmpty(_strDevPath))
            {
                return;
            }
            if (_devtype != 8235 && _devtype != 12545 && _devtype != 12544 && _devtype != 12546 && _devtype != 8236)
            {
                return;
            }
            if (!OpenUsbDev())
            {
                return;
            }
            try
            {
                //判断时间戳
                bool DoUpload = false;
                byte[] buff = new byte[512];
                // If the command fails, DoUpload stays false and the method returns. Otherwise the
                // first 8 reply bytes are decoded and compared with today's date in yyyyMMdd form.
                if (SendCmd(CMD_RD_TIMESTAMP, 0, _btAnswer))
                {
                    int size1 = UsbCtrlFunc.BulkRead(Prt.hDev, buff, 512, 5000);
                    if (size1 <= 0)
                    {
                        return;
                    }
                    Array.Copy(buff, 0, _btAnswer, 0, 8);
                    string retStr = Encoding.Default.GetString(_btAnswer);
                    if (retStr != DateTime.Now.ToString("yyyyMMdd"))
                    {
                        DoUpload = true;
                    }
                }
                if (!DoUpload)
                {
                    return;
                }
                bool retSend = false;
                buff = new byte[3072];
                retSend = SendCmd(CMD_RD_USER_INF, 0, buff);
                if (!retSend)
                {
                    return;
                }
                // Reads up to 3072 bytes with a 5-second timeout. The returned size is the byte
                // count actually received, and later only that many bytes are saved.
                int size = UsbCtrlFunc.BulkRead(Prt.hDev, buff, 3072, 5000);
                //实际读取数据大于0
                if (size <= 0)
                {
                    return;
                }
                //验证字节数
                if (firmwareVersion.Equals("1") || _devtype == 12545)
                {
                    //只针对4.5寸机器上传数据 版本验证
                    int k = ((buff[1] & 0XFF) << 8) + (buff[0] & 0XFF); //nPDataLength
                    int j = 0;
                    // Older layout: the byte count is 10 plus 14 times the little-endian count at
                    // bytes 56–57. For example, a count of 2 gives 38 bytes, summed from buff[48]
                    // to buff[85]. The low 16 bits of that sum must equal the little-endian
                    // checksum at bytes 46–47.
                    int nRecordCount = 10 + 14 * ((buff[57] & 0XFF) * 256 + (buff[56] & 0XFF));
                    // Keeps the summed range inside the 3072-byte buffer.
                    if (nRecordCount > buff.Length - 48)
                    {
                        return;
                    }
                    int nCheckCode = (buff[47] & 0XFF) * 256 + (buff[46] & 0XFF);
                    for (int i = 0; i < nRecordCount; i++)
                    {
                        j += (buff[i + 48] & 0xff);
                    }
                    if (nCheckCode != (j & 0xffff))
                    {
                        return;
                    }
                }
                else
                {   //新固件的
                    //验证版本
                    int k = ((buff[1] & 0XFF) << 8) + (buff[0] & 0XFF); //nPDataLength
                    int j = 0;
                    // Newer layout, same rule shifted by four bytes: the count is at 52–53, the
                    // checksum at 42–43, and the summed data starts at 44.
                    int nRecordCount = 10 + 14 * ((buff[53] & 0XFF) * 256 + (buff[52] & 0XFF));
                    if (nRecordCount > buff.Length - 44)
                    {
                        return;
                    }
                    int nCheckCode = (buff[43] & 0XFF) * 256 + (buff[42] & 0XFF);
                    for (int i = 0; i < nRecordCount; i++)
                    {
                        j += (buff[i + 44] & 0xff);
                    }
                    if (nCheckCode != (j & 0xffff))
                    {
                        return;
                    }
                }

                string filePath = AppDomain.CurrentDomain.BaseDirectory + "matuse.dat";

                // FileMode.Create replaces any earlier matuse.dat.
                using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                {
                    fs.Write(buff, 0, size);
                    fs.Close();
                }

                string retInfo = WebApiUtils.PostFile("https://api.printcloud.example:8788/api/upload/UpdateMatUseByVersion?userId=" + ShareMemery.ID + "&version=" + firmwareVersion, new List<string>() { filePath });
                Result result = JsonConvert.DeserializeObject<Result>(retInfo);
                if (result != null && result.ResultCode == 0)
                {
                    // The date is written only after the server accepts the file. A failed upload
                    // leaves the old stamp on the device, so the next call tries again.
                    if (SendCmd(CMD_SET_TIMESTAMP, 0, _btAnswer))
                    {
                        if (UsbCtrlFunc.BulkWrite(Prt.hDev, Encoding.Default.GetBytes(DateTime.Now.ToString("yyyyMMdd")), 8, 500) <= 0)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            }
        }



        /// <summary>
        /// Disposes the designer container, which holds timerStart, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: error and status labels, read-only total and printed counters, a stop
        /// button and a hidden continue button, with the timer, load and closing handlers wired to
        /// this form.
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
            this.lblmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AccessibleName = "已打印数量：";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(174, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 30;
            this.label2.Text = "已打印数量：";
            // 
            // PrtCntEdit
            // 
            this.PrtCntEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.PrtCntEdit.Location = new System.Drawing.Point(277, 109);
            this.PrtCntEdit.Name = "PrtCntEdit";
            this.PrtCntEdit.ReadOnly = true;
            this.PrtCntEdit.Size = new System.Drawing.Size(26, 21);
            this.PrtCntEdit.TabIndex = 29;
            this.PrtCntEdit.Text = "0";
            // 
            // label11
            // 
            this.label11.AccessibleName = "总共页数：";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 112);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 28;
            this.label11.Text = "总共页数：";
            // 
            // PrtContIn
            // 
            this.PrtContIn.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.PrtContIn.Location = new System.Drawing.Point(104, 108);
            this.PrtContIn.Name = "PrtContIn";
            this.PrtContIn.ReadOnly = true;
            this.PrtContIn.Size = new System.Drawing.Size(26, 21);
            this.PrtContIn.TabIndex = 27;
            this.PrtContIn.Text = "1";
            // 
            // btnAssStop
            // 
            this.btnAssStop.AccessibleName = "终止打印";
            this.btnAssStop.Location = new System.Drawing.Point(120, 76);
            this.btnAssStop.Name = "btnAssStop";
            this.btnAssStop.Size = new System.Drawing.Size(76, 23);
            this.btnAssStop.TabIndex = 31;
            this.btnAssStop.Text = "终止打印";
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
            this.lblerror.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picReDo
            // 
            this.picReDo.AccessibleName = "继续打印";
            this.picReDo.Location = new System.Drawing.Point(227, 76);
            this.picReDo.Name = "picReDo";
            this.picReDo.Size = new System.Drawing.Size(76, 23);
            this.picReDo.TabIndex = 35;
            this.picReDo.Text = "继续打印";
            this.picReDo.UseVisualStyleBackColor = true;
            this.picReDo.Visible = false;
            this.picReDo.Click += new System.EventHandler(this.picReDo_Click);
            // 
            // frmPrintCrt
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
            this.Name = "frmPrintCrt";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPrintCrt_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
