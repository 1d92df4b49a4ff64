// SaveFile: the LansaVio "save as" dialog, written from its caller (MainFromMinTop): it asks for the
// name the project is saved under and hands it back in `name` with DialogResult.OK.
using Vellevia.Forms.LansaVioUI.Forms;
using Vellevia.LibCore.Lansavio;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelnoTix.LansaVio
{
    public class SaveFile : FrmBase
    {
        /// <summary>The name entered, set when the dialog closes with OK.</summary>
        public string name;
        private Label labTitle;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;

        public SaveFile()
        {
            InitializeComponent();
            string str;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out str);
        }

        private void InitializeComponent()
        {
            labTitle = new Label { Text = "文件名", Location = new Point(20, 24), AutoSize = true };
            txtName = new TextBox { Location = new Point(20, 50), Size = new Size(300, 24) };
            btnOK = new Button { Text = "确定", Location = new Point(140, 90), Size = new Size(86, 30) };
            btnCancel = new Button { Text = "取消", Location = new Point(234, 90), Size = new Size(86, 30), DialogResult = DialogResult.Cancel };
            btnOK.Click += btnOK_Click;
            Controls.AddRange(new Control[] { labTitle, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            BackColor = Color.White;
            ClientSize = new Size(340, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "SaveFile";
            Text = "保存";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string text = txtName.Text.Trim();
            // An empty name or one with characters a file name cannot hold keeps the dialog open.
            if (text.Length == 0 || text.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                txtName.Focus();
                return;
            }
            name = text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
