using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Settings entry for a high-speed machine: shows the device and printer type; "其他设置" asks the caller to open the device's own settings (OpenOtherDeviceSettings).
    /// </summary>
    public class HighSpeedMachineSettingsForm : Form
    {
        public bool OpenOtherDeviceSettings { get; private set; }

        public HighSpeedMachineSettingsForm(string devPath, PrinterSeries printer)
        {
            Text = "高速机设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 110);
            Button other = new Button { Text = "其他设置", Location = new Point(120, 70), AutoSize = true };
            Button close = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Location = new Point(225, 70) };
            other.Click += (s, e) => { OpenOtherDeviceSettings = true; DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { new Label { Text = printer.ToString(), Location = new Point(15, 15), AutoSize = true },
                new Label { Text = devPath ?? "", Location = new Point(15, 40), Size = new Size(290, 20), AutoEllipsis = true }, other, close });
            CancelButton = close;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
