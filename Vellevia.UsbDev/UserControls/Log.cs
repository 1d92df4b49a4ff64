/*
 * Lets the user pull the device's stored log text over USB, save it to a file, and erase it on the
 * device. Read and Clear each take the current device path from frmBPUtility, close any handle
 * this control still holds, open a new one, send their commands through TP3000SendCmd, and close
 * the handle again. The hdev handle and the answer buffer are shared by all three, so each reply
 * must be used before the next command clears it. Save writes the text kept from the last read,
 * not what is in the text box.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls
{
    public partial class Log : UserControl
    {
        public Log()
        {
            InitializeComponent();
        }

        /// <summary>
        /// hdev holds this sentinel whenever no handle is open, and every open and close step
        /// compares against it.
        /// </summary>
        public const int INVALID_HANDLE_VALUE = -1;
        IntPtr hdev = (IntPtr)INVALID_HANDLE_VALUE;
        string strDevPath = "";
        /// <summary>
        /// Its current length is the size passed to every BulkRead. The read handler replaces it
        /// with a 512-byte array, which it keeps afterwards.
        /// </summary>
        byte[] answer = new byte[20];
        /// <summary>
        /// Text gathered by the last read. Save writes this field, so a read that stopped partway
        /// leaves only the chunks received.
        /// </summary>
        string log = string.Empty;
        SaveFileDialog saveFileDialog = new SaveFileDialog();


        private void btnRead_Click(object sender, EventArgs e)
        {
            bool b = false;

            try
            {
                // The path is re-read on each click so the device currently chosen in frmBPUtility
                // is used.
                strDevPath = frmBPUtility.strDevPath;
                // A handle still held from an earlier click is closed before a new one is opened.
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }

                hdev = OEMUsbCtrlFunc.OpenByPath(strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // Command 0x90, sent with no payload, returns the log length in the first four
                    // reply bytes.
                    if (TP3000SendCmd(0x90, 0x00,null))
                    {
                        log = string.Empty;
                        // The length is little-endian, so bytes 14 05 00 00 give 0x514 = 1300.
                        int allCount = answer[0] | (answer[1] << 8) | (answer[2] << 16) | (answer[3] << 24);
                        int count = 0;
                        if (allCount > 0)
                        {
                            int f = 512;
                            // The buffer is enlarged so that each chunk reply has room for up to
                            // 512 bytes.
                            answer = new byte[f];
                            // Rounds up, so a length of 1300 gives (1300 + 511) / 512 = 3 chunks.
                            int total = (allCount + (f - 1)) / f;
                            for (int i = 0; i < total; i++)
                            {
                                int currV = i * f;
                                int currC = Math.Min(allCount - i * f, f);
                                // Payload is the chunk offset, then its length, each as four
                                // little-endian bytes. For 1300, the third chunk sends offset 1024
                                // (00 04 00 00) and length 276 (14 01 00 00).
                                byte[] data = {
                                                  (byte)currV,
                                                  (byte)(currV  >> 8),
                                                  (byte)(currV  >> 16),
                                                  (byte)(currV  >> 24),
                                                  (byte)currC,
                                                  (byte)(currC  >> 8),
                                                  (byte)(currC  >> 16),
                                                  (byte)(currC >> 24)
                                              };
                                if (TP3000SendCmd(0x91, 0x00,data))
                                {
                                    count = count + currC;

                                    // Decodes the whole reply buffer with Encoding.Default and
                                    // appends it to the gathered text.
                                    string s = Encoding.Default.GetString(answer);
                                    log = log + s;
                                }
                                else
                                {
                                    // A failed chunk ends the loop, so count falls short of
                                    // allCount and a failure is reported, while the text box still
                                    // shows the chunks received.
                                    break;
                                }
                            }
                        }

                        txtLog.Text = log;
              
                        // A length of 0 skips the loop, leaves count at 0, and counts as success
                        // with empty text.
                        b = allCount == count;
                    }
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                }
            }
            catch
            { 
            }

            // Any exception leaves b false, so the failure message is shown.
            if(b)
            {
                MessageBox.Show("读取成功");
            }
            else
            {
                MessageBox.Show("读取失败");
            }

        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = "All files (*.*)|*.*";
            saveFileDialog.FileName = string.Empty;
            DialogResult diaLogRe = saveFileDialog.ShowDialog(); //弹出保存对话框
            if (diaLogRe != DialogResult.Cancel)
            {
                // Runs for any result but Cancel, and File.WriteAllText replaces an existing
                // file's contents.
                System.IO.File.WriteAllText(saveFileDialog.FileName,log);
            }
        }

        /// <summary>
        /// Sends one framed command and reads one reply into answer. Returns true only if both
        /// transfers moved bytes. Devices not recognised by IsBPVellevia return false with no I/O.
        /// </summary>
        private bool TP3000SendCmd(Int16 wIndex, UInt16 wValue, byte[] data = null)
        {              
            // Zeroing first keeps bytes from an earlier reply from being read as part of this one.
            Array.Clear(answer, 0, answer.Length);

            // For other device types nothing is written or read, and false is returned.
            if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(strDevPath)))
            {
                byte[] CmdBuf = null;
                if (data == null)
                {
                    // wIndex is narrowed to a byte and becomes the frame's command code.
                    TP3000_RXFRAME_CMDINF info = new TP3000_RXFRAME_CMDINF((byte)wIndex, null);
                    CmdBuf = info.ToBytes();
                }
                else
                {
                    TP3000_RXFRAME_CMDINF info = new TP3000_RXFRAME_CMDINF((byte)wIndex, data);
                    CmdBuf = info.ToBytes();
                }

                // The reply is read only after the write reports bytes sent.
                int wRet = OEMUsbCtrlFunc.BulkWrite(hdev, CmdBuf, CmdBuf.Length, 500);
                if (wRet > 0)
                {
                    if (OEMUsbCtrlFunc.BulkRead(hdev, answer, answer.Length, 500) > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            bool b = false;
            try
            {
                strDevPath = frmBPUtility.strDevPath;
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }

                hdev = OEMUsbCtrlFunc.OpenByPath(strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // Command 0x92, sent with no payload, asks the device to erase its log.
                    if (TP3000SendCmd(0x92, 0x00, null))
                    {
                        b = true;
                    }
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                }

                // The text box is emptied even if the device command failed, as long as nothing
                // threw.
                txtLog.Text = "";
            }
            catch
            { 
            }
            if (b)
            {
                MessageBox.Show("清空成功");
            }
            else
            {
                MessageBox.Show("清空失败");
            }
        }

    }
}
