/*
 * Picks element colours from the printer ribbon. EffectiveRibbonColor takes a manual override or
 * falls back to the label material's colour, and CreateDefaultColorFormat seeds new elements with
 * that colour. ReplaceRibbonColor swaps one colour for another inside an element. When the page
 * changes, decorative frames on the active layer are stretched to the printable area.
 */
using System;
using System.Drawing;
using System.Linq;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Utils;

namespace Vellevia.LibCore
{
    public partial class DrawArea
    {
        private ColorFormat _defaultColorFormat;

        /// <summary>
        /// 默认颜色格式被替换后触发
        /// </summary>
        public event EventHandler DefaultColorFormatChanged;

        /// <summary>
        /// 手工指定的墨带颜色（如换标签时沿用原标签的墨带），Color.Empty 为未指定
        /// </summary>
        public Color RibbonColorOverride { get; set; } = Color.Empty;

        /// <summary>
        /// 实际使用的墨带颜色：手工指定的优先，否则取标签（耗材）的墨带颜色；都没有时为 Color.Empty
        /// </summary>
        public Color EffectiveRibbonColor
        {
            get
            {
                // Color.Empty means no override. Any other value, even black, takes priority over
                // the material's colour.
                if (RibbonColorOverride != Color.Empty) return RibbonColorOverride;
                return PrinterManager.GetMatRibbonColor(PageModel);
            }
        }

        /// <summary>
        /// 新元素的默认颜色格式：文字与线条用墨带颜色（非黑色墨带时），否则黑色
        /// </summary>
        public ColorFormat CreateDefaultColorFormat()
        {
            ColorFormat format = new ColorFormat();
            Color ribbon = EffectiveRibbonColor;
            // A missing or fully transparent ribbon leaves the new format's own colours in place.
            if (ribbon != Color.Empty && ribbon.A != 0)
            {
                format.FontColor = ribbon;
                format.LineColor = ribbon;
            }
            return format;
        }

        /// <summary>
        /// 把元素中等于 oldColor（按 ARGB 比较）的文字、线条、填充颜色换成 newColor，
        /// 文字逐字符替换；有改动时返回 true
        /// </summary>
        public static bool ReplaceRibbonColor(DrawObject drawObject, Color oldColor, Color newColor)
        {
            if (drawObject == null || drawObject.ColorFormat == null) return false;
            // Comparing ToArgb values lets a named colour match the same ARGB built with FromArgb,
            // which the Color equality operator treats as different; for example, Color.Red and
            // FromArgb(255, 0, 0) give the same int here.
            int oldArgb = oldColor.ToArgb();
            bool changed = false;
            ColorFormat cf = drawObject.ColorFormat;
            if (cf.FontColor.HasValue && cf.FontColor.Value.ToArgb() == oldArgb) { cf.FontColor = newColor; changed = true; }
            if (cf.LineColor.HasValue && cf.LineColor.Value.ToArgb() == oldArgb) { cf.LineColor = newColor; changed = true; }
            if (cf.FillColor.HasValue && cf.FillColor.Value.ToArgb() == oldArgb) { cf.FillColor = newColor; changed = true; }
            if (drawObject is DrawText text && text.CharacterAttributes != null)
            {
                // Text elements can also carry a colour on each character, separate from the
                // element-wide FontColor, so each character is checked too.
                foreach (CharacterAttribute ca in text.CharacterAttributes)
                {
                    if (ca != null && ca.FontColor.ToArgb() == oldArgb) { ca.FontColor = newColor; changed = true; }
                }
            }
            return changed;
        }

        /// <summary>
        /// 装饰框的边界：整个可打印区域
        /// </summary>
        public RectangleF GetDecorativeFrameBounds()
        {
            return PaperAvailableBounds;
        }

        /// <summary>
        /// 页面（标签）改变后，当前页的装饰框重新铺满可打印区域
        /// </summary>
        public void AdaptiveDecorativeFramesToPage()
        {
            RectangleF bounds = GetDecorativeFrameBounds();
            // An empty printable area leaves the frames unchanged instead of shrinking them to
            // nothing.
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            // Only frames on the active layer are resized. The OfType result is copied to a list
            // before ChangeBounds runs on each frame.
            foreach (DrawDecorativeFrame frame in ActiveLayer.Graphics.Items.OfType<DrawDecorativeFrame>().ToList())
            {
                frame.ChangeBounds(bounds);
            }
            Invalidate();
        }
    }
}
