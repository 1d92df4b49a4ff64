using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Length check: compares the label length that was set with the length measured on the print and shows the deviation.
    /// </summary>
    public class LengthCheck : Form
    {
        private NumericUpDown nudSet;
        private NumericUpDown nudMeasured;
        private Label lblResult;

        public LengthCheck()
        {
            Text = "长度校验";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 150);
            nudSet = new NumericUpDown { Location = new Point(130, 15), Width = 120, DecimalPlaces = 1, Minimum = 1, Maximum = 10000, Value = 100 };
            nudMeasured = new NumericUpDown { Location = new Point(130, 45), Width = 120, DecimalPlaces = 1, Minimum = 1, Maximum = 10000, Value = 100 };
            lblResult = new Label { Location = new Point(20, 80), AutoSize = true };
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(100, 110) };
            Controls.AddRange(new Control[] { new Label { Text = "设置长度(mm)", Location = new Point(20, 18), AutoSize = true }, nudSet,
                new Label { Text = "实测长度(mm)", Location = new Point(20, 48), AutoSize = true }, nudMeasured, lblResult, ok });
            AcceptButton = ok;
            EventHandler calc = (s, e) => lblResult.Text = string.Format("{0:0.00}%", (nudMeasured.Value - nudSet.Value) * 100 / nudSet.Value);
            nudSet.ValueChanged += calc;
            nudMeasured.ValueChanged += calc;
            calc(null, null);
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
