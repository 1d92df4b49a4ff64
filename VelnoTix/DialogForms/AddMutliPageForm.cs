using System.Windows.Forms;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Asks how many pages to add (nudCount).
    /// </summary>
    public class AddMutliPageForm : Form
    {
        public NumericUpDown nudCount;

        public AddMutliPageForm()
        {
            SimpleDialog.Setup(this, "添加多页", 300);
            nudCount = SimpleDialog.Row(this, "页数", SimpleDialog.Number(1, 999, 1));
            SimpleDialog.OkCancel(this);
        }
    }
}
