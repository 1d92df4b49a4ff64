/*
 * Plain data for tiles. An item holds text, a business Tag, a badge and a tooltip, and a section
 * groups items under a title and subtitle.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>一个对象像素块</summary>
    public class UiTileItem
    {
        public string Text { get; set; }
        /// <summary>业务对象</summary>
        public object Tag { get; set; }
        /// <summary>徽标文字</summary>
        public string Badge { get; set; }
        public Color BadgeColor { get; set; }
        public string ToolTip { get; set; }

        /// <summary>
        /// Both constructors set BadgeColor to the theme's primary colour, because the two-argument
        /// one chains to this one.
        /// </summary>
        public UiTileItem() { BadgeColor = UiTheme.Primary; }
        public UiTileItem(string text, object tag) : this() { Text = text; Tag = tag; }
    }

    /// <summary>一个分区</summary>
    public class UiTileSection
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        /// <summary>
        /// Items is not initialised and stays null until assigned.
        /// </summary>
        public IList<UiTileItem> Items { get; set; }
    }
}
