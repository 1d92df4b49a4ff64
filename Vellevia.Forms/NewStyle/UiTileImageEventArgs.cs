/*
 * Event data for tiles: one class lets a handler supply an Image at the requested Size, the other
 * reports a clicked tile. Item and Size are set only inside the assembly.
 */
using System;
using System.Drawing;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>为对象像素块提供图片</summary>
    public class UiTileImageEventArgs : EventArgs
    {
        public UiTileItem Item { get; internal set; }
        /// <summary>要画的大小</summary>
        public Size Size { get; internal set; }
        /// <summary>要用的图片</summary>
        public Image Image { get; set; }
        public bool Invalid { get; set; }
    }

    /// <summary>点了一个对象像素块</summary>
    public class UiTileItemEventArgs : EventArgs
    {
        public UiTileItem Item { get; internal set; }
    }
}
