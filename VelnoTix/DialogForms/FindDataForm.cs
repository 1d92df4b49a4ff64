using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// What to look for in the data grid: the text, whole-cell match, case, direction (0 up, 1 down) and selection only.
    /// </summary>
    public class FindEventArgs : EventArgs
    {
        public string val;
        public bool isFullCharacter;
        public bool isCase;
        public int direction;
        public bool isSelected;
    }

    /// <summary>
    /// Find dialog of the data panel: every "find next" raises FindEvent; the panel moves to the match.
    /// </summary>
    public class FindDataForm : Form
    {
        public event EventHandler<FindEventArgs> FindEvent;

        private TextBox tbValue;
        private CheckBox chkFull, chkCase, chkSelected;
        private RadioButton rbDown, rbUp;

        public FindDataForm()
        {
            Text = "查找";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 160);
            tbValue = new TextBox { Location = new Point(90, 15), Width = 250 };
            chkFull = new CheckBox { Text = "全字匹配", Location = new Point(20, 50), AutoSize = true };
            chkCase = new CheckBox { Text = "区分大小写", Location = new Point(20, 75), AutoSize = true };
            chkSelected = new CheckBox { Text = "仅查找选中项", Location = new Point(20, 100), AutoSize = true };
            rbDown = new RadioButton { Text = "向下", Location = new Point(180, 50), AutoSize = true, Checked = true };
            rbUp = new RadioButton { Text = "向上", Location = new Point(250, 50), AutoSize = true };
            Button find = new Button { Text = "查找下一个", Location = new Point(150, 125), Width = 90 };
            Button close = new Button { Text = "关闭", DialogResult = DialogResult.Cancel, Location = new Point(250, 125), Width = 90 };
            find.Click += (s, e) =>
            {
                if (string.IsNullOrEmpty(tbValue.Text)) return;
                FindEvent?.Invoke(this, new FindEventArgs
                {
                    val = tbValue.Text,
                    isFullCharacter = chkFull.Checked,
                    isCase = chkCase.Checked,
                    direction = rbDown.Checked ? 1 : 0,
                    isSelected = chkSelected.Checked
                });
            };
            Controls.AddRange(new Control[] { new Label { Text = "查找内容", Location = new Point(20, 18), AutoSize = true }, tbValue,
                chkFull, chkCase, chkSelected, rbDown, rbUp, find, close });
            AcceptButton = find;
            CancelButton = close;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
