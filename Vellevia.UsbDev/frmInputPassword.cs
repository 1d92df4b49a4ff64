namespace Vellevia.UsbDev
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 输入密码对话框：确定返回 DialogResult.OK，Message 为输入的文字。
    /// </summary>
    public class frmInputPassword : Form
    {
        private Label lblTip;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public frmInputPassword()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The typed text; empty until the dialog has been shown.
        /// </summary>
        public string Message
        {
            // This is read straight from the text box, so it returns the typed text even after
            // Cancel; check DialogResult first.
            get { return txtPassword.Text; }
        }

        private void InitializeComponent()
        {
            this.lblTip = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new Point(12, 15);
            this.lblTip.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("请输入密码");
            this.txtPassword.Location = new Point(12, 38);
            this.txtPassword.Size = new Size(240, 21);
            this.txtPassword.UseSystemPasswordChar = true;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(96, 72);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("确定");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(177, 72);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("取消");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(264, 107);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("密码");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
