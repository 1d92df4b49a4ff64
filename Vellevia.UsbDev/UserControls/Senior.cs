using System.Windows.Forms;

namespace Vellevia.UsbDev.UserControls {
    /// <summary>
    /// 打印机设置中的“高级”页。只有标题栏。
    /// </summary>
    public class Senior : UserControl {
        /// <summary>
        /// Builds only an empty titled group box; the page has no settings to read or save.
        /// </summary>
        public Senior() {
            GroupBox grb = new GroupBox();
            grb.Text = "高级";
            grb.Location = new System.Drawing.Point(18, 19);
            grb.Size = new System.Drawing.Size(492, 354);
            this.Controls.Add(grb);
            this.Size = new System.Drawing.Size(755, 671);
        }
    }
}
