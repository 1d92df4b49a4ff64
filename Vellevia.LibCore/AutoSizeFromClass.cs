/*
 * Records the bounds of a form and its direct child controls, then rescales those controls by how
 * far the form has been resized. Call controllInitializeSize before controlAutoSize; both walk
 * mForm.Controls in the same order, so oldCtrl entry 0 holds the form and entry n the n-th child.
 */
using System.Windows.Forms;

namespace Vellevia.LibCore
{
    public class AutoSizeFromClass
    {
        public struct controlRect
        {
            public int Left;
            public int Top;
            public int Width;
            public int Height;
        }

        public System.Collections.Generic.List<controlRect> oldCtrl;

        // 记录控件初始位置
        public void controllInitializeSize(Form mForm)
        {
            oldCtrl = new System.Collections.Generic.List<controlRect>();

            controlRect cR;
            cR.Left = mForm.Left;
            cR.Top = mForm.Top;
            cR.Width = mForm.Width;
            cR.Height = mForm.Height;
            oldCtrl.Add(cR);

            // Only direct children are recorded, so nested controls are never rescaled.
            foreach (Control c in mForm.Controls)
            {
                cR.Left = c.Left;
                cR.Top = c.Top;
                cR.Width = c.Width;
                cR.Height = c.Height;
                oldCtrl.Add(cR);
            }
        }

        // 控件自动适应大小
        public void controlAutoSize(Form mForm)
        {
            if (oldCtrl == null) return;

            // Ratios are taken against the size recorded at initialization, not the last resize,
            // so repeated resizing does not compound rounding. For example, a width going from 400
            // to 600 gives 1.5.
            float wRatio = (float)mForm.Width / oldCtrl[0].Width;
            float hRatio = (float)mForm.Height / oldCtrl[0].Height;

            int ctrlLeft, ctrlTop, ctrlWidth, ctrlHeight;
            int ctrlNo = 1;

            foreach (Control c in mForm.Controls)
            {
                ctrlLeft = oldCtrl[ctrlNo].Left;
                ctrlTop = oldCtrl[ctrlNo].Top;
                ctrlWidth = oldCtrl[ctrlNo].Width;
                ctrlHeight = oldCtrl[ctrlNo].Height;

                // The cast truncates, so a Left of 15 scaled by 1.5 becomes 22.
                c.Left = (int)(ctrlLeft * wRatio);
                c.Top = (int)(ctrlTop * hRatio);
                c.Width = (int)(ctrlWidth * wRatio);
                c.Height = (int)(ctrlHeight * hRatio);
                ctrlNo++;
            }
        }
    }
}
