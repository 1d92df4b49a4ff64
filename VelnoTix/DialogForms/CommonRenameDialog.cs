using System.IO;
using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Asks for a (new) name; NewName holds the trimmed text after OK.
    /// </summary>
    public class CommonRenameDialog : Form
    {
        private TextBox tbName;

        public string NewName { get { return tbName.Text.Trim(); } }

        public CommonRenameDialog(string oldName)
        {
            SimpleDialog.Setup(this, "重命名", 340);
            tbName = SimpleDialog.Row(this, "名称", new TextBox { Text = oldName ?? "" });
            SimpleDialog.OkCancel(this).Click += (s, e) => { if (NewName.Length == 0) DialogResult = DialogResult.None; };
        }
    }
}
