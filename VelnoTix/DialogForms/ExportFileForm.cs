using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Asks which pages to export (Start and End, 1-based and inclusive) and whether cut marks go with them (Cut: 1 yes, 0 no).
    /// </summary>
    public class ExportFileForm : Form
    {
        private NumericUpDown nudStart;
        private NumericUpDown nudEnd;
        private CheckBox chkCut;

        /// <summary>
        /// Both values lie between 1 and 100000, the range set on the controls.
        /// </summary>
        public int Start { get { return (int)nudStart.Value; } }
        public int End { get { return (int)nudEnd.Value; } }
        public int Cut { get { return chkCut.Checked ? 1 : 0; } }

        public ExportFileForm()
        {
            Text = "导出";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 150);
            nudStart = new NumericUpDown { Location = new Point(110, 15), Width = 120, Minimum = 1, Maximum = 100000, Value = 1 };
            nudEnd = new NumericUpDown { Location = new Point(110, 45), Width = 120, Minimum = 1, Maximum = 100000, Value = 1 };
            chkCut = new CheckBox { Location = new Point(20, 78), AutoSize = true, Text = "切割" };
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(70, 110) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(160, 110) };
            Controls.AddRange(new Control[] { new Label { Text = "起始页", Location = new Point(20, 18), AutoSize = true }, nudStart,
                new Label { Text = "结束页", Location = new Point(20, 48), AutoSize = true }, nudEnd, chkCut, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Raising Start above End pulls End up to match; for example, Start 5 with End 3 makes
            // End 5.
            nudStart.ValueChanged += (s, e) => { if (nudEnd.Value < nudStart.Value) nudEnd.Value = nudStart.Value; };
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
