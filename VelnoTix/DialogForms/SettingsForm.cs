/*
 * Settings dialog with one language drop-down, which lists only MultiLanguage.DefaultLanguage and
 * preselects it. OK and Cancel close the form through their DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Program settings: the interface language.
    /// </summary>
    public class SettingsForm : Form
    {
        private ComboBox cbbLanguage;

        public SettingsForm()
        {
            Text = "设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(280, 100);
            // DropDownList style stops the user from typing a value that is not in the list.
            cbbLanguage = new ComboBox { Location = new Point(90, 18), Width = 170, DropDownStyle = ComboBoxStyle.DropDownList };
            cbbLanguage.Items.Add(MultiLanguage.DefaultLanguage);
            // Selecting index 0 right after the single Add means the box never starts with nothing
            // selected.
            cbbLanguage.SelectedIndex = 0;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(100, 60) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(190, 60) };
            Controls.AddRange(new Control[] { new Label { Text = "语言", Location = new Point(20, 21), AutoSize = true }, cbbLanguage, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            string err;
            // Called last, after every control has been added; the error text returned through err
            // is ignored.
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
