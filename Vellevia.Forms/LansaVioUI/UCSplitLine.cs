using System.Drawing;
using System.Windows.Forms;

namespace Vellevia.Forms.LansaVioUI
{
    /// <summary>横向分隔线（1 像素高，颜色取 BackColor）。</summary>
    public class UCSplitLine_H : UserControl
    {
        public UCSplitLine_H()
        {
            BackColor = Color.FromArgb(232, 232, 232);
            Size = new Size(100, 1);
            TabStop = false;
        }
    }

    /// <summary>纵向分隔线（1 像素宽，颜色取 BackColor）。</summary>
    public class UCSplitLine_V : UserControl
    {
        public UCSplitLine_V()
        {
            BackColor = Color.FromArgb(232, 232, 232);
            Size = new Size(1, 100);
            TabStop = false;
        }
    }
}
