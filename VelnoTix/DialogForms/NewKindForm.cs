using System.IO;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Asks for the name of a new template kind (folder) of a printer series; FolderName after OK.
    /// </summary>
    public class NewKindForm : Form
    {
        private TextBox tbName;

        public string FolderName { get { return tbName.Text.Trim(); } }

        public NewKindForm(PrinterSerieVO printer) : this(printer != null ? printer.PrinterSerie : default(PrinterSeries))
        {
        }

        public NewKindForm(PrinterSeries printer)
        {
            SimpleDialog.Setup(this, "新建分类", 340);
            tbName = SimpleDialog.Row(this, "分类名称", new TextBox());
            SimpleDialog.OkCancel(this).Click += (s, e) =>
            {
                if (FolderName.Length == 0 || FolderName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    MessageBox.Show(this, MultiLanguage.GetContorlText("名称不能为空！"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.None;
                }
            };
        }
    }
}
