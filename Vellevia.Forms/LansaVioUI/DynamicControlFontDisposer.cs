using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>释放动态创建的控件：先释放控件树，再释放其中各控件自己设置（非继承自父控件）的字体。</summary>
    public static class DynamicControlFontDisposer
    {
        public static void DisposeControl(Control control)
        {
            if (control == null || control.IsDisposed) return;
            List<Font> fonts = new List<Font>();
            Collect(control, fonts);
            control.Dispose();
            foreach (Font f in fonts) f.Dispose();
        }

        private static void Collect(Control c, List<Font> fonts)
        {
            Font f = c.Font;
            if (f != null && (c.Parent == null || !ReferenceEquals(f, c.Parent.Font)) && !ReferenceEquals(f, Control.DefaultFont) && !fonts.Contains(f))
                fonts.Add(f);
            foreach (Control child in c.Controls) Collect(child, fonts);
        }
    }
}
