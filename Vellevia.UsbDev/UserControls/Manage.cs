/*
 * Reads and writes the device serial number over USB; the preference and label-spec controls on
 * this panel have no logic here. Each operation takes the device path from frmBPUtility, closes
 * any handle still held, opens a new one, sends one command through TP3000SendCmd, and closes the
 * handle again. The hdev handle and the fixed 20-byte answer buffer are shared by those methods.
 * The button handlers report success or failure in a message box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls
{
    public partial class Manage : UserControl
    {
        public Manage()
        {
            InitializeComponent();
        }

        public const int INVALID_HANDLE_VALUE = -1;
        IntPtr hdev = (IntPtr)INVALID_HANDLE_VALUE;
        string strDevPath = "";
        /// <summary>
        /// The buffer is never resized here, so every reply, including the serial number, is read
        /// into these 20 bytes.
        /// </summary>
        byte[] answer = new byte[20];



        private void button1_Click(object sender, EventArgs e)
        {
      
        }

        private void btnReadSn_Click(object sender, EventArgs e)
        {
            // ReadSn has already filled the text box, so this handler only reports the result.
            bool b = ReadSn();
            if (b)
            {
                MessageBox.Show("读取成功");
            }
            else
            {
                MessageBox.Show("读取失败");
            }
        }

        private void btnWriteSn_Click(object sender, EventArgs e)
        {
            bool b = false;

            try
            {
                // An empty box returns at once, skipping the message boxes below, so the user sees
                // nothing.
                if (string.IsNullOrEmpty(txtSn.Text))
                    return;

                strDevPath = frmBPUtility.strDevPath;
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }

                hdev = OEMUsbCtrlFunc.OpenByPath(strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // ASCII encoding turns any non-ASCII character into '?'. The text box limits
                    // input to 20 characters.
                    byte[] data = System.Text.Encoding.ASCII.GetBytes(txtSn.Text);
                    // Command 0x67 carries the serial-number bytes as its payload.
                    if (TP3000SendCmd(0x67, 0x00, data))
                    {
                        b = true;
                    }
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                }
            }
            catch
            { 
            }
            if (b)
            {
                MessageBox.Show("设置成功");
            }
            else
            {
                MessageBox.Show("设置失败");
            }

        }


 

        /// <summary>
        /// Returns true only when a handle opened and command 0x68 got a reply; a swallowed
        /// exception gives false.
        /// </summary>
        private bool ReadSn()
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
                    if (TP3000SendCmd(0x68, 0x00))
                    {
                        // NUL bytes, including those Array.Clear left after a short reply, are
                        // removed before whitespace is trimmed.
                        string s = Encoding.ASCII.GetString(answer).Replace("\0", "").Trim();
                        txtSn.Text = s;
                        b = true;
                    }
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                }
            }
            catch
            { 
            }
            return b;
        }


        private bool TP3000SendCmd(Int16 wIndex, UInt16 wValue,byte[] data = null)
        {              
            // Zeroing makes the unused tail of a short reply NUL, which ReadSn then strips.
            Array.Clear(answer, 0, answer.Length);

            // For other device types no I/O happens, and false is returned.
            if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(strDevPath)))
            {
                byte[] CmdBuf = null;
                if (data == null)
                {
                    TP3000_RXFRAME_CMDINF info = new TP3000_RXFRAME_CMDINF((byte)wIndex, null);
                    CmdBuf = info.ToBytes();
                }
                else
                {
                    TP3000_RXFRAME_CMDINF info = new TP3000_RXFRAME_CMDINF((byte)wIndex, data);
                    CmdBuf = info.ToBytes();
                }

                // The reply is read only if the write reports bytes sent, and true needs both
                // transfers to move bytes.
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

        

    }
}
