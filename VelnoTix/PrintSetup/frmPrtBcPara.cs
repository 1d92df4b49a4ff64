/*
 * Shows a fixed dialog holding only the device path given to the constructor, with translated
 * labels and a close button. It has no other state or actions.
 */
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace PrintSetup
{
    /// <summary>
    /// HID 打印机参数（plain stand-in for the device parameter dialog of the HID label printers: shows the device path).
    /// </summary>
    public class frmPrtBcPara : Form
    {
        private readonly string _strDevPath;

        public frmPrtBcPara(string strDevPath)
        {
            // A null path becomes empty, so the label reads "path: " with nothing after it.
            _strDevPath = strDevPath ?? string.Empty;
            Text = MultiLanguage.GetContorlText("打印机参数");
            ClientSize = new Size(420, 120);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var lbl = new Label { Text = MultiLanguage.GetContorlText("设备路径") + ": " + _strDevPath, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            var btnClose = new Button { Text = MultiLanguage.GetContorlText("关闭"), DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // The label is added before the button, so the bottom-docked button is laid out first
            // and the label fills what remains.
            Controls.Add(lbl);
            Controls.Add(btnClose);
            // Escape closes the dialog with `DialogResult.Cancel`.
            CancelButton = btnClose;
        }
    }
}
