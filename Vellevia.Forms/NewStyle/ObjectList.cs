/*
 * Defines the item a UiObjectPanel shows, holding a caption, an icon, an arbitrary Tag and an
 * Enabled flag, plus event arguments that carry one such item.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Vellevia.Forms.NewStyle
{
    /// <summary>One logical item of a <see cref="UiObjectPanel"/>: an object icon plus a caption.</summary>
    public class UiObjectItem
    {
        public string Text { get; set; }
        public UiObjectIcon Icon { get; set; }   // compact icon
        public object Tag { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Every item starts enabled; the other constructors chain to this one, so they do too.
        /// </summary>
        public UiObjectItem() { Enabled = true; }
        public UiObjectItem(string text, UiObjectIcon icon) : this() { Text = text; Icon = icon; }
        public UiObjectItem(string text, UiObjectIcon icon, object tag) : this(text, icon) { Tag = tag; }
    }

    public class UiObjectItemEventArgs : EventArgs
    {
        public UiObjectItem Item { get; internal set; }
    }
}
