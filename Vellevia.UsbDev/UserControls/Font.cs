/*
 * Lets the user pick a file, read it whole into memory, and download it to a USB device on a
 * background worker. btnOpenFont_Click loads the bytes and fills the name and size boxes.
 * btnDownloadTTF_Click checks that size against the read-only available-size box, captures the
 * font ID and starts the worker. DownloadTTF opens the device by path, sends a command frame
 * describing the font through TP3000SendCmd, then bulk-writes the font bytes, and
 * DownloadTTFCompleted reports the outcome. The fields hdev, answer, ttfFontbytes, fontId and
 * strDevPath are shared between the UI thread and the worker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Vellevia.Utils;

namespace Vellevia.UsbDev.UserControls
{
    public partial class Font : UserControl
    {
        public Font()
        {
            InitializeComponent();
        }

        private void btnOpenFont_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.FileName = string.Empty;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return;

            ttfFontbytes = File.ReadAllBytes(openFileDialog.FileName);
            // Only the last backslash-separated segment is kept, so "C:\fonts\a.ttf" gives
            // "a.ttf".
            txtFontName.Text = openFileDialog.FileName.Split('\\').Last();
            txtFontSize.Text = ttfFontbytes.Length.ToString();
        }

        private void btnDotFont_Click(object sender, EventArgs e)
        {
            // strDevPath is only assigned inside DownloadTTF, so this dialog gets the path from
            // the last download attempt, or the field's initial value before any.
            frmBPFont frmBPFont = new frmBPFont(strDevPath);
            frmBPFont.ShowDialog();
        }

        private void btnDownloadTTF_Click(object sender, EventArgs e)
        {
            int fontsize = 0, availsize = 0;
            // Both boxes are read-only, so fontsize comes from the last opened file; with no file
            // opened the text is empty, TryParse fails and the click does nothing.
            if (!int.TryParse(txtFontSize.Text, out fontsize) || !int.TryParse(txtAvalidSize.Text, out availsize))
                return;
            // A 12,000,000-byte file exceeds the preset 10485760 and is silently ignored.
            if (fontsize > availsize) return;

            // The item text is the font ID: "101" gives 101, and no selection gives 0.
            fontId = Convert.ToInt32(cmdFontId.SelectedItem);
            if (!OEMUsbCtrlFunc.IsEnabled) return;
            RunBackgroundWorker("btnDownloadTTF");
        }

        private void RunBackgroundWorker(string sender)
        {
            if (bw != null)
            {
                // A running worker makes the click a no-op, so only one download runs at a time; a
                // fresh worker per run keeps handlers from being attached twice.
                if (bw.IsBusy) return;
            }

            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;

            // Only "btnDownloadTTF" attaches handlers; any other name would start a worker with no
            // work.
            switch (sender)
            {
                case "btnDownloadTTF":
                    bw.DoWork += new DoWorkEventHandler(DownloadTTF);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DownloadTTFCompleted);
                    break;
                default:
                    break;
            }

            bw.RunWorkerAsync();
        }

        private void DownloadTTF(object sender, DoWorkEventArgs e)
        {
            bool bResult = false;

            try
            {
                strDevPath = frmBPUtility.strDevPath;
                // A handle left open is closed first, so each download reopens the device by path.
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                    hdev = (IntPtr)INVALID_HANDLE_VALUE;
                }

                hdev = OEMUsbCtrlFunc.OpenByPath(strDevPath);
                if (hdev != (IntPtr)INVALID_HANDLE_VALUE)
                {
                    // DoWork runs off the UI thread, so the text box is read through Invoke; the
                    // name is encoded with the system default code page and truncated to
                    // Font_Name's length below.
                    byte[] strFontName = Encoding.Default.GetBytes((string)txtFontName.Invoke(new Func<string>(() => txtFontName.Text)));
                    int fontsize = ttfFontbytes.Length;
                    FONT_PARA font = new FONT_PARA();
                    font.Font_ID = (ushort)fontId;
                    font.Font_Location = 0;
                    font.Font_Size = fontsize;
                    Array.Copy(strFontName, font.Font_Name, Math.Min(strFontName.Length, font.Font_Name.Length));

                    // The font bytes are sent only after the command frame is written and a reply
                    // is read; a positive count from BulkWrite is taken as success.
                    if (TP3000SendCmd(0x70, 0x0000, font.ToBytes()))
                    {
                        if (OEMUsbCtrlFunc.BulkWrite(hdev, ttfFontbytes, ttfFontbytes.Length, 500) > 0)
                        {
                            bResult = true;
                        }
                    }
                    OEMUsbCtrlFunc.CloseDev(ref hdev);
                }
            }
            catch
            {

            }
            // Any exception in the try leaves bResult false, so the completion handler reports
            // failure.
            e.Result = bResult;
        }

        bool TP3000SendCmd(short wIndex, ushort wValue, byte[] data = null)
        {
            // Clearing answer means a failed read leaves zeros rather than an earlier reply.
            Array.Clear(answer, 0, answer.Length);
            // Devices that IsBPVellevia rejects get no I/O and a false result.
            if (UsbCtrlFunc.IsBPVellevia(UsbCtrlFunc.GetDevType(strDevPath)))
            {
                byte[] buffer = null;
                if (data == null)
                {
                    TP3000_RXFRAME_CMDINF info = new TP3000_RXFRAME_CMDINF((byte)wIndex, null);
                    buffer = info.ToBytes();
                }
                else
                {
                    TP3000_RXFRAME_CMDINF info = new TP3000_RXFRAME_CMDINF((byte)wIndex, data);
                    buffer = info.ToBytes();
                }

                if (OEMUsbCtrlFunc.BulkWrite(hdev, buffer, buffer.Length, 500) > 0)
                {
                    if (OEMUsbCtrlFunc.BulkRead(hdev, answer, answer.Length, 500) > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void DownloadTTFCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is the bool set at the end of DownloadTTF.
            if ((bool)e.Result)
            {
                MessageBox.Show("执行成功");
            }
            else
            {
                MessageBox.Show("执行失败");
            }
        }
    }
}
