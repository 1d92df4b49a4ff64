/*
 * Shows a 30 by 20 grey corner label with centred text. After the base paint it adds the same
 * one-pixel right and bottom border that the rulers draw.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Vellevia.LibCore
{
    public class DividingRuleLabel : Label
    {
        public DividingRuleLabel()
        {
            base.Width = 30;
            base.Height = 20;
            BackColor = ColorTranslator.FromHtml("#cccccc");
            TextAlign = ContentAlignment.MiddleCenter;
            this.Text = "";
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color grey = ColorTranslator.FromHtml("#686868");
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, grey, 0, ButtonBorderStyle.Solid,
                grey, 0, ButtonBorderStyle.Solid,
                grey, 1, ButtonBorderStyle.Solid,
                grey, 1, ButtonBorderStyle.Solid);
        }



    }
}
