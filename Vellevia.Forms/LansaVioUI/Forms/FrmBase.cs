using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI.Forms
{
    /// <summary>
    /// 无边框窗体基类：IsShowRegion 时裁成 RegionRadius 圆角；IsFullSize 时打开即最大化；
    /// IsShowMaskDialog 时作为对话框打开会在所有者窗体上盖一层半透明遮罩；InitFormMove 让指定控件可拖动窗体。
    /// </summary>
    public class FrmBase : Form
    {
        private Form _mask;
        private Point _down;

        public FrmBase()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
        }

        public bool IsFullSize { get; set; }
        public bool IsShowMaskDialog { get; set; }
        public bool IsShowRegion { get; set; }
        public int RegionRadius { get; set; } = 10;
        /// <summary>是否双缓冲重绘。</summary>
        public bool Redraw { get { return DoubleBuffered; } set { DoubleBuffered = value; } }

        /// <summary>按住这些控件可拖动窗体。</summary>
        protected void InitFormMove(params Control[] controls)
        {
            foreach (Control c in controls)
            {
                c.MouseDown += (s, e) => _down = e.Location;
                c.MouseMove += (s, e) =>
                {
                    if (e.Button == MouseButtons.Left && WindowState == FormWindowState.Normal)
                        Location = new Point(Left + e.X - _down.X, Top + e.Y - _down.Y);
                };
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (IsFullSize) WindowState = FormWindowState.Maximized;
            Form owner = Owner ?? (Modal ? Form.ActiveForm : null);
            if (IsShowMaskDialog && Modal && owner != null && owner != this && owner.Visible)
            {
                _mask = new Form
                {
                    FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual,
                    BackColor = Color.Black, Opacity = 0.4, Bounds = owner.RectangleToScreen(owner.ClientRectangle)
                };
                _mask.Show(owner);
            }
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e) { base.OnShown(e); if (_mask != null) BringToFront(); }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (IsShowRegion && WindowState == FormWindowState.Normal) Round.RoundOK.SetWindowR(this, RegionRadius);
            else if (IsShowRegion) Region = null;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_mask != null) { _mask.Close(); _mask.Dispose(); _mask = null; }
            base.OnFormClosed(e);
        }
    }
}
