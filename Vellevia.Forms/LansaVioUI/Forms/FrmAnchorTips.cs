using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI.Forms
{
    /// <summary>提示框相对锚点控件的位置（同名大小写两种写法等价）。</summary>
    public enum AnchorTipsLocation
    {
        TopCenter,
        Bottom,
        BOTTOM = Bottom,
        Right,
        RIGHT = Right
    }

    /// <summary>
    /// 锚定提示：在控件旁（上/下/右）显示一小块带底色的文字，autoCloseTime 毫秒后关闭（-1 为不自动关闭，由调用方 Close）。
    /// </summary>
    public class FrmAnchorTips : Form
    {
        private readonly Timer _timer = new Timer();

        private FrmAnchorTips(string msg, Color back, Color fore, int fontSize)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = back;
            Font font = new Font("微软雅黑", fontSize);
            Size = TextRenderer.MeasureText(msg ?? "", font) + new Size(16, 10);
            Controls.Add(new Label { Text = msg, Font = font, ForeColor = fore, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            _timer.Tick += (s, e) => { _timer.Stop(); Close(); };
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        protected override void Dispose(bool disposing) { if (disposing) _timer.Dispose(); base.Dispose(disposing); }

        public static FrmAnchorTips ShowTips(Control parentControl, string strMsg, AnchorTipsLocation location = AnchorTipsLocation.Right,
            Color? background = null, Color? foreColor = null, Size? deviation = null, int fontSize = 10, int autoCloseTime = 5000, bool blnTopMost = true)
        {
            FrmAnchorTips tips = new FrmAnchorTips(strMsg, background ?? Color.FromArgb(255, 77, 58), foreColor ?? Color.White, fontSize);
            Rectangle r = parentControl.RectangleToScreen(parentControl.ClientRectangle);
            Point p = location == AnchorTipsLocation.TopCenter ? new Point(r.Left + (r.Width - tips.Width) / 2, r.Top - tips.Height - 2)
                    : location == AnchorTipsLocation.Bottom ? new Point(r.Left + (r.Width - tips.Width) / 2, r.Bottom + 2)
                    : new Point(r.Right + 2, r.Top + (r.Height - tips.Height) / 2);
            if (deviation.HasValue) p.Offset(deviation.Value.Width, deviation.Value.Height);
            tips.Location = p;
            tips.TopMost = blnTopMost;
            if (autoCloseTime > 0) { tips._timer.Interval = autoCloseTime; tips._timer.Start(); }
            tips.Show(parentControl.FindForm());
            return tips;
        }
    }
}
