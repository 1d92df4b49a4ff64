namespace Vellevia.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Double-buffered ListView. With OwnerDraw set it paints Details rows itself: a flat
    /// highlight for selected rows, the small icon, then the text of each column.
    /// </summary>
    public class MyListView : ListView
    {
        private static readonly Color SelectedBack = Color.FromArgb(204, 232, 255);

        public MyListView()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // Details rows are drawn cell by cell in OnDrawSubItem; other views draw as usual.
            if (View != View.Details) e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Graphics g = e.Graphics;
            bool selected = e.Item.Selected;
            using (SolidBrush back = new SolidBrush(selected ? SelectedBack : BackColor))
            {
                g.FillRectangle(back, e.Bounds);
            }

            Rectangle textRect = e.Bounds;
            if (e.ColumnIndex == 0 && SmallImageList != null)
            {
                int index = e.Item.ImageIndex;
                if (index < 0 && !string.IsNullOrEmpty(e.Item.ImageKey))
                    index = SmallImageList.Images.IndexOfKey(e.Item.ImageKey);
                Size sz = SmallImageList.ImageSize;
                if (index >= 0 && index < SmallImageList.Images.Count)
                    SmallImageList.Draw(g, e.Bounds.Left + 4, e.Bounds.Top + (e.Bounds.Height - sz.Height) / 2, index);
                textRect = new Rectangle(e.Bounds.Left + sz.Width + 8, e.Bounds.Top, e.Bounds.Width - sz.Width - 8, e.Bounds.Height);
            }

            string text = e.SubItem != null ? e.SubItem.Text : e.Item.Text;
            TextRenderer.DrawText(g, text, e.Item.Font ?? Font, textRect, e.Item.ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            base.OnDrawSubItem(e);
        }
    }
}
