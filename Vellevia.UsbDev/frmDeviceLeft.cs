namespace Vellevia.UsbDev
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 设备余量：显示打印机读回的十个计数（按传入顺序 L1、L2、T1~T3、S1~S3、P1、P2），只读，确定关闭。
    /// </summary>
    public class frmDeviceLeft : Form
    {
        private ListView lvLeft;
        private Button btnOK;

        public frmDeviceLeft(int L1, int L2, int T1, int T2, int T3, int S1, int S2, int S3, int P1, int P2)
        {
            InitializeComponent();
            // Each row pairs names[i] with values[i], so both arrays must keep the constructor's
            // parameter order.
            string[] names = { "L1", "L2", "T1", "T2", "T3", "S1", "S2", "S3", "P1", "P2" };
            int[] values = { L1, L2, T1, T2, T3, S1, S2, S3, P1, P2 };
            for (int i = 0; i < names.Length; i++)
            {
                lvLeft.Items.Add(new ListViewItem(new string[] { names[i], values[i].ToString() }));
            }
        }

        private void InitializeComponent()
        {
            this.lvLeft = new ListView();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lvLeft.View = View.Details;
            this.lvLeft.FullRowSelect = true;
            this.lvLeft.GridLines = true;
            this.lvLeft.Columns.Add(Vellevia.LibCore.MultiLanguage.GetContorlText("项目"), 100);
            this.lvLeft.Columns.Add(Vellevia.LibCore.MultiLanguage.GetContorlText("余量"), 120);
            this.lvLeft.Location = new Point(12, 12);
            this.lvLeft.Size = new Size(240, 230);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(177, 252);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("确定");
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(264, 287);
            this.Controls.Add(this.lvLeft);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Vellevia.LibCore.MultiLanguage.GetContorlText("设备余量");
            this.ResumeLayout(false);
        }
    }
}
