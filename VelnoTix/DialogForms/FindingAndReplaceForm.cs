using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;

namespace VelnoTix.DialogForms
{
    public enum FindingAndReplaceFormMode
    {
        Finding,
        Replace
    }

    /// <summary>
    /// Finds text objects of the current label whose text holds the search string (selecting them), and replaces the string in them.
    /// </summary>
    public class FindingAndReplaceForm : Form
    {
        private TextBox txtFind;
        private TextBox txtReplace;
        private Label lblReplace;
        private Button btnReplaceAll;
        private Label lblResult;

        public FindingAndReplaceForm()
        {
            Text = "查找";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 130);
            txtFind = new TextBox { Location = new Point(80, 12), Width = 150 };
            txtReplace = new TextBox { Location = new Point(80, 44), Width = 150 };
            lblReplace = new Label { Text = "替换为", Location = new Point(12, 47), AutoSize = true };
            Button btnFind = new Button { Text = "查找", Location = new Point(240, 10) };
            btnReplaceAll = new Button { Text = "全部替换", Location = new Point(240, 42) };
            lblResult = new Label { Location = new Point(12, 90), AutoSize = true };
            Controls.AddRange(new Control[] { new Label { Text = "查找内容", Location = new Point(12, 15), AutoSize = true }, txtFind, btnFind, lblReplace, txtReplace, btnReplaceAll, lblResult });
            btnFind.Click += (s, e) => Run(false);
            btnReplaceAll.Click += (s, e) => Run(true);
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }

        public void SetFormMode(FindingAndReplaceFormMode mode)
        {
            bool replace = mode == FindingAndReplaceFormMode.Replace;
            lblReplace.Visible = txtReplace.Visible = btnReplaceAll.Visible = replace;
            Text = MultiLanguage.GetContorlText(replace ? "替换" : "查找");
            lblResult.Text = "";
        }

        private void Run(bool replace)
        {
            PaintDocument doc = MainForm.Instance?.CurrentActivatedPaintDocument;
            if (doc == null || string.IsNullOrEmpty(txtFind.Text)) return;
            DrawArea drawArea = doc.DrawArea;
            drawArea.UnselectAll();
            int count = 0;
            foreach (DrawObject o in drawArea.items)
            {
                DrawText t = o as DrawText;
                if (t == null || t.Text == null || t.Text.IndexOf(txtFind.Text, StringComparison.Ordinal) < 0) continue;
                count++;
                if (replace) t.Text = t.Text.Replace(txtFind.Text, txtReplace.Text);
                t.Selected = true;
            }
            lblResult.Text = string.Format(MultiLanguage.GetContorlText("共{0}项"), count);
            drawArea.Invalidate();
        }
    }
}
