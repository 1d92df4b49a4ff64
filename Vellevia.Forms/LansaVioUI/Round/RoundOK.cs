using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI.Round
{
    /// <summary>把控件的窗口区域裁成圆角矩形。</summary>
    public static class RoundOK
    {
        public static void SetWindowR(Control control, int radius = 8)
        {
            if (control == null || control.Width <= 0 || control.Height <= 0) return;
            using (var path = ControlBase.RoundPath(new System.Drawing.Rectangle(0, 0, control.Width, control.Height), radius))
                control.Region = new System.Drawing.Region(path);
        }
    }
}
