/*
 * Lays out a list of text symbols as a grid of fixed 35-pixel cells, draws the grid lines and each
 * symbol, and lets a left click select one. SymbolGridView recomputes each item's Bounds during
 * every paint, and mouse hit testing reads those Bounds, so a click can select an item only after
 * the grid has been painted at its current width. SetItems swaps in a new list, disposing the old
 * items, and resizes the control to fit the rows, never below 200 pixels. SymbolGridItem holds one
 * symbol's text, font and colours and paints itself, in blue when Checked.
 */
namespace Vellevia.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;

    public class SymbolGridView : UserControl
    {
        private const int MIN_HEIGHT = 200;
        /// <summary>
        /// Item chosen by the last left click, or null; it is cleared on every click and whenever a
        /// different item list is set.
        /// </summary>
        private SymbolGridItem _currentSelectedItem;

        private int _rowSize = 35;
        private int _columnSize = 35;

        /// <summary>
        /// Pixel height the rows need, from the last ComputeHeight; it can be smaller than the
        /// control height, which is held at MIN_HEIGHT or more.
        /// </summary>
        private int _itemsHeight = 0;
        private List<SymbolGridItem> _items = new List<SymbolGridItem>();

        public SymbolGridView()
        {
            InitializeComponent();
            // Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
            // repaints on resize so the column count follows the width.
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);

            this.Height = MIN_HEIGHT;
        }

        [Browsable(false)]
        public SymbolGridItem SelectedItem
        {
            get { return _currentSelectedItem; }
        }


        [Browsable(false)]
        public int ItemsHeight
        {
            get { return _itemsHeight; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Point pt = new Point(this.Padding.Left, this.Padding.Top);

            // Columns that fit inside the horizontal padding, at least one; e.g. width 200 with
            // padding 5 and 5 gives 190 / 35 = 5 columns.
            int columnCount = Math.Max(1, (this.Width - this.Padding.Left - this.Padding.Right) / _columnSize);
            // Rows round up: 12 items in 5 columns give ceiling(2.4) = 3 rows.
            int rowCount = (int)Math.Ceiling(_items.Count * 1.0f / columnCount);

            using (SolidBrush sb = new SolidBrush(SystemColors.ActiveCaption))
            using (Pen p = new Pen(sb))
            {
                // Loops start at 1, so only interior lines are drawn and the grid has no outer
                // border.
                for (int row = 1; row < rowCount; row++)
                {
                    e.Graphics.DrawLine(p, pt.X, pt.Y + _columnSize * row,
                        pt.X + columnCount * _columnSize, pt.Y + _columnSize * row);

                }

                for (int col = 1; col < columnCount; col++)
                {
                    e.Graphics.DrawLine(p, pt.X + _rowSize * col, pt.Y,
                         pt.X + _rowSize * col, pt.Y + rowCount * _rowSize);
                }
            }

            for (int index = 0; index < _items.Count; index++)
            {
                SymbolGridItem item = _items[index];

                // Items fill rows left to right; with 5 columns, index 7 lands in row 1, column 2.
                int rowIndex = index / columnCount;
                int colIndex = index % columnCount;

                Point startPt = Point.Truncate(pt);
                startPt.Offset(colIndex * _rowSize, rowIndex * _columnSize);
                // The computed cell is stored on the item so HitTestItem can use it on later
                // clicks.
                item.Bounds = new Rectangle(startPt, new Size(_rowSize, _columnSize));

                item.Draw(e.Graphics);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        public void SetItems(List<SymbolGridItem> items)
        {
            // Passing the same list again skips disposal so its items stay usable; a different
            // list disposes each non-null old item and drops the selection.
            if (!object.ReferenceEquals(_items, items))
            {
                foreach (SymbolGridItem item in _items)
                {
                    if (item != null)
                        item.Dispose();
                }
                _currentSelectedItem = null;
            }

            _items = items;
            ComputeHeight();
        }

        private void ComputeHeight()
        {
            int columnCount = (this.Width - this.Padding.Left - this.Padding.Right) / _columnSize;
            // Same arithmetic as OnPaint; e.g. 12 items in 5 columns need 3 rows of 35 pixels, 105
            // pixels, so the control height is raised to 200.
            int rowCount = (int)Math.Ceiling(_items.Count * 1.0f / columnCount);
            int height = rowCount * _rowSize;
            _itemsHeight = height;
            this.Height = height < MIN_HEIGHT ? MIN_HEIGHT : height;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click of any button clears the previous selection first, so a right click or a
            // click on empty space leaves nothing selected.
            if (_currentSelectedItem != null)
            {
                _currentSelectedItem.Checked = false;
                _currentSelectedItem = null;
                this.Invalidate();
            }

            if (e.Button == MouseButtons.Left)
            {
                HitTestItem(e.Location);
            }
        }

        private void HitTestItem(Point pt)
        {
            // The first item whose last painted bounds contain the point becomes checked; later
            // items are not examined.
            foreach (SymbolGridItem item in _items)
            {
                if (item.Bounds.Contains(pt))
                {
                    item.Checked = true;
                    _currentSelectedItem = item;
                    this.Invalidate();
                    return;
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Name = "SymbolGridView";
            this.ResumeLayout(false);
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing afterwards also empties the list passed to SetItems, since the control
                // holds that same list object.
                foreach (SymbolGridItem item in _items)
                {
                    if (item != null)
                        item.Dispose();
                }

                _items.Clear();
            }
            base.Dispose(disposing);
        }
    }

    [Serializable]
    public class SymbolGridItem : IDisposable
    {
        /// <summary>
        /// Each item owns its Font; Dispose releases it.
        /// </summary>
        private Font _font = new Font(FontFamily.GenericSerif, 14f);
        private Color _foreColor = Color.Black;
        private int _index;
        private bool _checked = false;
        private string _text;
        private Rectangle _bounds = new Rectangle();

        public Rectangle Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value;
            }
        }

        public Font Font
        {
            get
            {
                return _font;
            }
            set
            {
                Font oldFont = _font;
                // A clone is stored, so the caller keeps ownership of the font it passed; the
                // previous font is disposed unless it is that very object.
                _font = value == null ? null : (Font)value.Clone();
                if (oldFont != null && !object.ReferenceEquals(oldFont, value))
                    oldFont.Dispose();
            }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Text is centred in Bounds; a checked item is drawn in blue and then handed with its
        /// bounds to the GDI helper with blue, otherwise it is drawn in ForeColor.
        /// </summary>
        public void Draw(Graphics g)
        {
            StringFormat drawFormat = StringFormat.GenericTypographic;
            drawFormat.Alignment = StringAlignment.Center;
            drawFormat.LineAlignment = StringAlignment.Center;

            if (_checked)
            {
                using (Brush brush = new SolidBrush(Color.Blue))
                {
                    g.DrawString(Text, Font, brush, _bounds, drawFormat);
                }

                Utils.GdiHelper.DrawXORFillRect(g, Rectangle.Truncate(_bounds), Color.Blue);
            }
            else
            {
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    g.DrawString(Text, Font, brush, _bounds, drawFormat);
                }
            }
        }

        public SymbolGridItem() { }

        public void Dispose()
        {
            // A repeated call returns here because the font is set to null after disposal.
            if (_font == null) return;
            _font.Dispose();
            _font = null;
        }
    }
}
