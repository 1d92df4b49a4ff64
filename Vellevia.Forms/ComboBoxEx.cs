namespace Vellevia.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// One entry of a <see cref="ComboBoxEx"/>: text plus an index into the combo's ImageList.
    /// </summary>
    public class ComboBoxExItem
    {
        public string Text { get; set; }
        public int ImageIndex { get; set; }
        public object Tag { get; set; }

        public ComboBoxExItem() : this(string.Empty) { }

        public ComboBoxExItem(string text)
        {
            Text = text;
            ImageIndex = -1;
        }

        public ComboBoxExItem(string text, int imageIndex) : this(text)
        {
            ImageIndex = imageIndex;
        }

        public override string ToString() { return Text; }
    }

    /// <summary>
    /// Combo box that draws an icon from ImageList in front of each <see cref="ComboBoxExItem"/>.
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        private ImageList _imageList;

        public ComboBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        [DefaultValue(null)]
        public ImageList ImageList
        {
            get { return _imageList; }
            set
            {
                _imageList = value;
                if (_imageList != null)
                    ItemHeight = System.Math.Max(ItemHeight, _imageList.ImageSize.Height + 2);
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object obj = Items[e.Index];
                ComboBoxExItem item = obj as ComboBoxExItem;
                int x = e.Bounds.Left + 2;
                if (item != null && _imageList != null && item.ImageIndex >= 0 && item.ImageIndex < _imageList.Images.Count)
                {
                    Size sz = _imageList.ImageSize;
                    _imageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2, item.ImageIndex);
                    x += sz.Width + 4;
                }
                else if (_imageList != null)
                {
                    // Items without an icon keep the text in line with the ones that have one.
                    x += _imageList.ImageSize.Width + 4;
                }
                Rectangle textRect = new Rectangle(x, e.Bounds.Top, e.Bounds.Right - x, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(obj), e.Font ?? Font, textRect, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
