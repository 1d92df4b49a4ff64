/*
 * Builds a small fixed-size dialog in code that shows the product name and version, with one OK
 * button that closes it; the texts are then run through the language loader for the default
 * language.
 */
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutDialog : Form
    {
        public AboutDialog()
        {
            Text = "关于";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 120);
            // DialogResult OK lets a click close the modal dialog; AcceptButton below makes Enter
            // do the same.
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(110, 80) };
            Controls.Add(new Label { Text = Application.ProductName + "  " + Application.ProductVersion, Location = new Point(20, 30), AutoSize = true });
            Controls.Add(ok);
            AcceptButton = ok;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
