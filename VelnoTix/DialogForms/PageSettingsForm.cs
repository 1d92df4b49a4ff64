/*
 * Dialog that sets whether a DrawArea's page fits its content. The checkbox starts from the area's
 * PageAutoSize. OK writes the choice back, re-fits the page and repaints. Cancel leaves the area
 * untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// Page settings of one label page: whether the page fits its content.
    /// </summary>
    public class PageSettingsForm : Form
    {
        private readonly DrawArea _drawArea;
        private CheckBox chkAutoSize;

        public PageSettingsForm(DrawArea drawArea)
        {
            _drawArea = drawArea;
            Text = "页面设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 100);
            // A null drawArea leaves the box unchecked instead of throwing, so the dialog can
            // still open.
            chkAutoSize = new CheckBox { Text = "页面自适应内容", Location = new Point(20, 20), AutoSize = true, Checked = drawArea != null && drawArea.PageAutoSize };
            // OK has no DialogResult of its own, so the form closes only when the Click handler
            // below sets DialogResult, after it has applied the setting.
            Button ok = new Button { Text = "确定", Location = new Point(80, 60) };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(170, 60) };
            ok.Click += (s, e) =>
            {
                if (_drawArea != null)
                {
                    // The order matters: the flag is set before AutoAdjustPage so the adjustment
                    // uses the new choice, and Invalidate comes last to repaint the adjusted page.
                    _drawArea.PageAutoSize = chkAutoSize.Checked;
                    _drawArea.AutoAdjustPage();
                    _drawArea.Invalidate();
                }
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { chkAutoSize, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            string err;
            MultiLanguage.LoadLanguage(this, MultiLanguage.DefaultLanguage, out err);
        }
    }
}
