/*
 * Dialog that asks for a copy count between 1 and 9999. The caller reads the public nudCopy after
 * the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Asks for the number of copies of a page.
    /// </summary>
    public class PrintCopies : Form
    {
        public NumericUpDown nudCopy;

        public PrintCopies(int copies)
        {
            Text = "打印份数";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(240, 90);
            nudCopy = new NumericUpDown { Location = new Point(90, 15), Width = 120, Minimum = 1, Maximum = 9999 };
            // The incoming count is clamped because setting NumericUpDown.Value outside
            // Minimum..Maximum throws. For example, 0 shows as 1 and 20000 shows as 9999.
            nudCopy.Value = Math.Max(nudCopy.Minimum, Math.Min(nudCopy.Maximum, copies));
            // OK and Cancel close the dialog through their DialogResult alone, with no Click
            // handler.
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(50, 55) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(135, 55) };
            Controls.AddRange(new Control[] { new Label { Text = "份数", Location = new Point(20, 18), AutoSize = true }, nudCopy, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
