/*
 * Shows a fixed dialog with a device path and the printer series `UsbCtrlFunc.GetPrinterSeries`
 * reports for it. The caller sets `DevPath` after construction. The lookup runs in the Load
 * handler, so any value set before the form is shown takes effect. A failing lookup puts the
 * exception message where the series would be.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.UsbDev;

namespace PrintSetup
{
    /// <summary>
    /// 打印机属性（plain stand-in for the device property dialog: shows the device path and its printer series).
    /// </summary>
    public class frmProperty : Form
    {
        /// <summary>
        /// Defaults to empty, so the text built in Load has a path even if the caller never sets
        /// it.
        /// </summary>
        public string DevPath { get; set; } = string.Empty;

        private readonly TextBox txtInfo = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };

        public frmProperty()
        {
            Text = MultiLanguage.GetContorlText("打印机属性");
            ClientSize = new Size(420, 160);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var btnOK = new Button { Text = MultiLanguage.GetContorlText("确定"), DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            // The fill control is added first. WinForms docks from the last-added control, so the
            // button takes the bottom strip and the text box fills the rest.
            Controls.Add(txtInfo);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            Load += (s, e) =>
            {
                string series;
                try { series = UsbCtrlFunc.GetPrinterSeries(DevPath).ToString(); }
                catch (Exception ex) { series = ex.Message; }
                txtInfo.Text = MultiLanguage.GetContorlText("设备路径") + ": " + DevPath + Environment.NewLine
                    + MultiLanguage.GetContorlText("打印机系列") + ": " + series;
            };
        }
    }
}
