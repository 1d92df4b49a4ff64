using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Fast mode window: shown while the main window is hidden; closing it (or its return button) brings the main window back.
    /// </summary>
    public class SnapForm : Form
    {
        public SnapForm()
        {
            Text = "快速模式";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(300, 100);
            Button back = new Button { Text = "返回", Location = new Point(110, 35) };
            back.Click += (s, e) => Hide();
            Controls.Add(back);
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
            VisibleChanged += (s, e) => { if (!Visible && MainForm.Instance != null && !MainForm.Instance.IsDisposed) MainForm.Instance.Show(); };
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
