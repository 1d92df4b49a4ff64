using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI.Forms
{
    /// <summary>提示框大小：None/Specify/Medium 用给定大小，其余按文字自动（AutoWithLimite 限制最大宽度）。</summary>
    public enum TipsSizeMode
    {
        None,
        Specify,
        Medium,
        AutoSize,
        ByContent,
        AutoWithLimite
    }

    /// <summary>提示样式（颜色），可组合，取最先命中的一种颜色。</summary>
    [Flags]
    public enum TipsState
    {
        Default = 0,
        info = 1,
        TipsSold = 2,
        TipsSlight = 4,
        TipsBlue = 8,
        TipsRed = 16,
        TipsGreen = 32
    }

    /// <summary>
    /// 浮动提示：在窗体的 align 位置（或 point）显示文字，intAutoColseTime 毫秒后自动关闭，
    /// isShowCloseBut 时带关闭按钮。
    /// </summary>
    public class FrmTips : Form
    {
        private readonly Timer _timer = new Timer();

        private FrmTips(string msg, bool closeButton, Size size, TipsState state)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = size;
            BackColor = (state & TipsState.TipsRed) != 0 ? Color.FromArgb(232, 30, 99)
                      : (state & TipsState.TipsGreen) != 0 ? Color.FromArgb(57, 180, 73)
                      : (state & (TipsState.TipsBlue | TipsState.info)) != 0 ? Color.FromArgb(8, 102, 222)
                      : (state & TipsState.TipsSlight) != 0 ? Color.FromArgb(120, 120, 120)
                      : Color.FromArgb(60, 60, 60);
            Label lbl = new Label { Text = msg, Dock = DockStyle.Fill, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 10F) };
            if (closeButton)
            {
                Label close = new Label { Text = "✕", Dock = DockStyle.Right, Width = 24, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
                close.Click += (s, e) => Close();
                Controls.Add(close);
            }
            Controls.Add(lbl);
            lbl.BringToFront();
            _timer.Tick += (s, e) => { _timer.Stop(); Close(); };
        }

        protected override void OnShown(EventArgs e) { base.OnShown(e); Round.RoundOK.SetWindowR(this, 5); }

        protected override void Dispose(bool disposing) { if (disposing) _timer.Dispose(); base.Dispose(disposing); }

        public static FrmTips ShowTips(Form frm, string strMsg, int intAutoColseTime, bool autoClose, ContentAlignment align)
        {
            return ShowTips(frm, strMsg, intAutoColseTime, autoClose, align, null, TipsSizeMode.AutoSize, null, TipsState.Default);
        }

        public static FrmTips ShowTips(Form frm, string strMsg, int intAutoColseTime = 0, bool isShowCloseBut = false,
            ContentAlignment align = ContentAlignment.BottomLeft, Point? point = null, TipsSizeMode mode = TipsSizeMode.None,
            Size? size = null, TipsState state = TipsState.Default)
        {
            Size sz = size ?? new Size(350, 50);
            if (mode == TipsSizeMode.AutoSize || mode == TipsSizeMode.ByContent || mode == TipsSizeMode.AutoWithLimite)
            {
                int max = mode == TipsSizeMode.AutoWithLimite ? Math.Max(sz.Width, 400) : 1000;
                Size t = TextRenderer.MeasureText(strMsg ?? "", new Font("微软雅黑", 10F), new Size(max, 0), TextFormatFlags.WordBreak);
                sz = new Size(Math.Min(max, t.Width + 40 + (isShowCloseBut ? 24 : 0)), Math.Max(sz.Height, t.Height + 20));
            }
            FrmTips tips = new FrmTips(strMsg, isShowCloseBut, sz, state);
            Rectangle area = frm != null && !frm.IsDisposed && frm.Visible ? frm.RectangleToScreen(frm.ClientRectangle) : Screen.PrimaryScreen.WorkingArea;
            if (point.HasValue) tips.Location = point.Value;
            else
            {
                Rectangle r = BtnImg.Align(area, sz, align, 10);
                tips.Location = r.Location;
            }
            if (intAutoColseTime > 0) { tips._timer.Interval = intAutoColseTime; tips._timer.Start(); }
            if (frm != null && !frm.IsDisposed && frm.Visible) tips.Show(frm); else tips.Show();
            return tips;
        }
    }
}
