/*
 * Abstract base for page backgrounds whose subclasses draw the paper, paper tape and padding lines
 * onto a Graphics, using a DPI of 12 and a white mat color by default.
 */
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects.PageBackgrounds
{
    /// <summary>
    /// 页面土层基类
    /// </summary>
    public abstract class BaseShape
    {
        public float DPI { get; set; } = 12f;
        public Color MatColor { get; set; } = Color.White;
        protected abstract void DrawPaper(Graphics g);
        protected abstract void DrawPaperTape(Graphics g);
        protected abstract void DrawPaddingLines(Graphics g);
    }
}
