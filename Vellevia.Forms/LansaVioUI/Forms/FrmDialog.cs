using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI.Forms
{
    /// <summary>
    /// 询问对话框：标题 + 消息 + “确定/取消”；确定返回 OK，取消返回 Cancel，右上角关闭返回 No。
    /// </summary>
    public class FrmDialog : FrmBase
    {
        private FrmDialog(string message, string title, bool showCancel, bool autoSize)
        {
            IsFullSize = false;
            IsShowRegion = true;
            IsShowMaskDialog = true;
            BackColor = Color.White;
            Font font = new Font("微软雅黑", 10.5F);
            Size = new Size(420, 220);
            if (autoSize)
            {
                Size t = TextRenderer.MeasureText(message ?? "", font, new Size(560, 0), TextFormatFlags.WordBreak);
                Size = new Size(Math.Max(420, t.Width + 60), Math.Max(220, t.Height + 160));
            }
            Label lblTitle = new Label { Text = title, Font = new Font("微软雅黑", 12F, FontStyle.Bold), Location = new Point(20, 15), AutoSize = true };
            Label lblClose = new Label { Text = "✕", Font = new Font("Arial", 12F), Size = new Size(30, 30), Location = new Point(Width - 40, 10), Cursor = Cursors.Hand, TextAlign = ContentAlignment.MiddleCenter };
            lblClose.Click += (s, e) => { DialogResult = DialogResult.No; };
            Label lblMsg = new Label { Text = message, Font = font, Location = new Point(30, 55), Size = new Size(Width - 60, Height - 125), TextAlign = ContentAlignment.MiddleCenter };
            BtnExt btnOK = NewButton("确定", Color.FromArgb(8, 102, 222), Color.White);
            btnOK.BtnClick += (s, e) => { DialogResult = DialogResult.OK; };
            BtnExt btnCancel = NewButton("取消", Color.FromArgb(231, 231, 231), Color.Black);
            btnCancel.BtnClick += (s, e) => { DialogResult = DialogResult.Cancel; };
            btnCancel.Visible = showCancel;
            btnOK.Location = new Point(showCancel ? Width / 2 + 10 : (Width - btnOK.Width) / 2, Height - 60);
            btnCancel.Location = new Point(Width / 2 - 10 - btnCancel.Width, Height - 60);
            Controls.AddRange(new Control[] { lblTitle, lblClose, lblMsg, btnOK, btnCancel });
            InitFormMove(this, lblTitle);
        }

        private static BtnExt NewButton(string text, Color fill, Color fore)
        {
            return new BtnExt { BtnText = text, FillColor = fill, BtnForeColor = fore, IsRadius = true, ConerRadius = 5, Size = new Size(100, 36), BtnFont = new Font("微软雅黑", 10.5F), BackColor = Color.White };
        }

        public static DialogResult ShowDialog(IWin32Window owner, string strMessage, string strTitle = "提示", bool blnShowCancel = true, bool AutoSize = true)
        {
            using (FrmDialog frm = new FrmDialog(strMessage, strTitle, blnShowCancel, AutoSize))
            {
                Control c = owner as Control;
                Form f = c == null ? null : c as Form ?? c.FindForm();
                frm.StartPosition = f != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
                return f != null ? frm.ShowDialog(f) : frm.ShowDialog();
            }
        }
    }
}
