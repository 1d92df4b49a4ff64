namespace Vellevia.Forms.Kit._Windows
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Scales the direct children of a form or user control with it: record the layout once,
    /// then call controlAutoSize on every resize.
    /// </summary>
    public class AutoSizeFormClass
    {
        public struct controlRect
        {
            public int Left;
            public int Top;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// Entry 0 holds the container's own bounds; entries from 1 follow its Controls order.
        /// </summary>
        public List<controlRect> oldCtrl;

        // 记录控件初始位置
        public void controllInitializeSize(Control container)
        {
            oldCtrl = new List<controlRect>();
            oldCtrl.Add(new controlRect { Left = container.Left, Top = container.Top, Width = container.Width, Height = container.Height });
            foreach (Control c in container.Controls)
            {
                oldCtrl.Add(new controlRect { Left = c.Left, Top = c.Top, Width = c.Width, Height = c.Height });
            }
        }

        // 控件自动适应大小
        public void controlAutoSize(Control container)
        {
            // Nothing is scaled until controllInitializeSize has run with a non-empty size.
            if (oldCtrl == null || oldCtrl[0].Width == 0 || oldCtrl[0].Height == 0) return;

            float wRatio = (float)container.Width / oldCtrl[0].Width;
            float hRatio = (float)container.Height / oldCtrl[0].Height;
            int ctrlNo = 1;
            foreach (Control c in container.Controls)
            {
                // Controls added after recording keep their own bounds.
                if (ctrlNo >= oldCtrl.Count) break;
                controlRect r = oldCtrl[ctrlNo++];
                c.Left = (int)(r.Left * wRatio);
                c.Top = (int)(r.Top * hRatio);
                c.Width = (int)(r.Width * wRatio);
                c.Height = (int)(r.Height * hRatio);
            }
        }
    }
}
