using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls {
    /// <summary>
    /// 打印机设置中的 RFID 页（PrintSetup 建一次并复用）。只有标题栏，设备的 RFID 参数无从读取。
    /// </summary>
    public class RFID : UserControl {
        /// <summary>
        /// Only a titled group box is built; no device values are read or shown.
        /// </summary>
        public RFID() {
            GroupBox grb = new GroupBox();
            grb.Text = "RFID";
            grb.Location = new System.Drawing.Point(18, 19);
            grb.Size = new System.Drawing.Size(492, 354);
            this.Controls.Add(grb);
            // The page is larger than the group box, which sits at 18, 19 and leaves the rest
            // empty.
            this.Size = new System.Drawing.Size(755, 671);
        }
    }
}
