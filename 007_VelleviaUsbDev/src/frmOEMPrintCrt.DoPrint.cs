// Stand-in for frmOEMPrintCrt.DoPrint (frmOEMPrintCrt.3.cs), which is left out of the build: it calls
// print routines of printer families that no file holds. timerStart_Tick (frmOEMPrintCrt.cs) calls
// DoPrint; this stand-in sends nothing to the device, says so and reports failure.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace Vellevia.UsbDev {
    public partial class frmOEMPrintCrt : Form {
        private bool DoPrint(PrintSettingsVO setting, List<Image> printImgs) {
            SetMsg(string.Empty, MultiLanguage.GetContorlText("打印失败"));
            return false;
        }
    }
}
