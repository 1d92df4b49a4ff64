namespace Vellevia
{
    using System.Windows.Forms;

    /// <summary>
    /// Panel that paints double-buffered, so a panel drawn on every scroll or zoom (the rulers)
    /// does not flicker.
    /// </summary>
    public class BasePanel : Panel
    {
        public BasePanel()
        {
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw, true);
        }
    }
}
