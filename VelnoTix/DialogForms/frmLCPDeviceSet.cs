using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Device settings of an LCP printer: shows the device and opens its LCP options.
    /// </summary>
    public class frmLCPDeviceSet : Form
    {
        private readonly string _strDevPath;

        public frmLCPDeviceSet(string strDevPath)
        {
            _strDevPath = strDevPath;
            Text = "设备设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 100);
            Button option = new Button { Text = "LCP选项", Location = new Point(120, 60), AutoSize = true };
            Button close = new Button { Text = "关闭", Location = new Point(225, 60) };
            option.Click += (s, e) => { using (var dlg = new PrintSetup.frmLCPOption()) dlg.ShowDialog(this); };
            close.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { new Label { Text = _strDevPath ?? "", Location = new Point(15, 20), Size = new Size(290, 20), AutoEllipsis = true }, option, close });
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
