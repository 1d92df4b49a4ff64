using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 窗体标题栏：按住可拖动所在窗体；IsBtn 时右侧有关闭按钮，IsMaxBtn 时另有最大化/还原按钮。
    /// </summary>
    public class Hearder : ControlBase
    {
        private readonly Label btnClose = new Label();
        private readonly Label btnMax = new Label();
        private Point _down;

        public Hearder()
        {
            foreach (Label b in new[] { btnMax, btnClose })
            {
                b.Width = 40;
                b.Dock = DockStyle.Right;
                b.TextAlign = ContentAlignment.MiddleCenter;
                b.Cursor = Cursors.Hand;
                b.BackColor = Color.Transparent;
                b.Font = new Font("Arial", 12F);
                Controls.Add(b);
            }
            btnClose.Text = "✕";
            btnMax.Text = "□";
            btnClose.Click += (s, e) => { Form f = FindForm(); if (f != null) f.Close(); };
            btnMax.Click += (s, e) =>
            {
                Form f = FindForm();
                if (f != null) f.WindowState = f.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            };
            IsBtn = true;
            Size = new Size(600, 45);
        }

        /// <summary>显示关闭按钮。</summary>
        public bool IsBtn { get { return btnClose.Visible; } set { btnClose.Visible = value; } }
        /// <summary>显示最大化按钮。</summary>
        public bool IsMaxBtn { get { return btnMax.Visible; } set { btnMax.Visible = value; } }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _down = e.Location; }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Form f = FindForm();
            if (e.Button == MouseButtons.Left && f != null && f.WindowState == FormWindowState.Normal)
                f.Location = new Point(f.Left + e.X - _down.X, f.Top + e.Y - _down.Y);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Form f = FindForm();
            if (IsMaxBtn && f != null) f.WindowState = f.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        }
    }
}
