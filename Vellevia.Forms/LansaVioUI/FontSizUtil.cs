using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>
    /// 高 DPI 下的字体修正：系统缩放大于 100% 时，把窗体及其子控件按磅设置的字体缩回设计时（96 DPI）的大小，
    /// 以免文字被放大后挤出控件。
    /// </summary>
    public class FontSizUtil
    {
        public void FontSizeFormStyle(Control form)
        {
            float dpi;
            using (Graphics g = form.CreateGraphics()) dpi = g.DpiX;
            if (dpi <= 96f) return;
            Scale(form, 96f / dpi);
        }

        private static void Scale(Control c, float k)
        {
            foreach (Control child in c.Controls) Scale(child, k);
            if (c.Font.Unit != GraphicsUnit.Pixel && (c.Parent == null || !ReferenceEquals(c.Font, c.Parent.Font)))
                c.Font = new Font(c.Font.FontFamily, c.Font.Size * k, c.Font.Style, c.Font.Unit);
        }
    }
}
