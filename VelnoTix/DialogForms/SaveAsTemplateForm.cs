/*
 * Shows a fixed-size dialog that lists the template folders for the project's printer series and
 * saves the project under a typed name. The constructor fills the folder list from TemplateManager
 * and preselects the project's own label kind. Ok_Click checks the input, asks before overwriting,
 * and sets DialogResult.OK only after AddTemplate succeeds. A caller can therefore treat an OK
 * result as a saved template.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.Utils;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Saves the project as a template: pick the template folder (label kind) and give a name.
    /// </summary>
    public class SaveAsTemplateForm : Form
    {
        private readonly ProjectVO _projectVO;
        private ComboBox cbbFolder;
        private TextBox txtName;

        public SaveAsTemplateForm(ProjectVO projectVO)
        {
            _projectVO = projectVO;
            Text = "另存为模板";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 130);
            cbbFolder = new ComboBox { Location = new Point(90, 15), Width = 190, DropDownStyle = ComboBoxStyle.DropDownList };
            txtName = new TextBox { Location = new Point(90, 48), Width = 190 };
            // This button has no DialogResult of its own, so a failed check in Ok_Click leaves the
            // dialog open.
            Button ok = new Button { Text = "确定", Location = new Point(110, 90) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(200, 90) };
            Controls.AddRange(new Control[] { new Label { Text = "文件夹", Location = new Point(15, 18), AutoSize = true }, cbbFolder,
                new Label { Text = "名称", Location = new Point(15, 51), AutoSize = true }, txtName, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ok.Click += Ok_Click;
            // If loading the kinds throws, the dialog still opens; with no folder selected, OK
            // then shows the name prompt.
            try
            {
                List<LabelKindVO> kinds = TemplateManager.GetTemplateKinds(projectVO.PrinterSerie);
                foreach (LabelKindVO kind in kinds) cbbFolder.Items.Add(kind.KindName);
                int idx = cbbFolder.Items.IndexOf(projectVO.LabelKindName);
                // If the project's label kind is not listed, the first folder is selected, or none
                // when the list is empty. For example, kinds "A" and "B" with LabelKindName "C"
                // select "A".
                cbbFolder.SelectedIndex = idx >= 0 ? idx : (cbbFolder.Items.Count > 0 ? 0 : -1);
            }
            catch (Exception) { }
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            string folder = cbbFolder.SelectedItem as string;
            string name = txtName.Text.Trim();
            if (string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(name))
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("请输入名称"));
                return;
            }
            // Declining the overwrite returns with the dialog still open, so another name can be
            // entered.
            if (TemplateManager.TemplateExist(_projectVO.PrinterSerie, folder, name)
                && MessageBox.Show(this, MultiLanguage.GetContorlText("模板已存在，是否覆盖？"), Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            if (!TemplateManager.AddTemplate(_projectVO, folder, name))
            {
                MessageBox.Show(this, MultiLanguage.GetContorlText("保存失败"));
                return;
            }
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
