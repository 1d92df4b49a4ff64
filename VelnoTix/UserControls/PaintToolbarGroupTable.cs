/*
 * A collapsible toolbar group that sends table-editing commands to the draw area for the one table
 * that is selected. The constructor derives two widths from the designer layout: the folded width
 * covers only the toggle button, and the open width also covers the toolbar container. Toggling,
 * clicking or loading sets Width to one of them according to toggleButton.Checked. Assigning
 * DrawArea moves the selection and item-change subscriptions to the new area, and both handlers
 * refresh the cached _drawTable. Most commands pass that table straight to CommandChangedTable,
 * while row height and column width first ask for a value in a dialog.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Vellevia.Forms;
using Vellevia.LibCore;
using Vellevia.LibCore.DrawObjects;
using VelnoTix.DialogForms;
using VelnoTix.Properties;

#endregion Using Directives

namespace VelnoTix.UserControls
{
    public partial class PaintToolbarGroupTable : UserControl, IDisposable
    {
        /// <summary>
        /// Used both as the DisplayName and as the key given to MultiLanguage for the caption and
        /// tooltip painted on the toggle button.
        /// </summary>
        private string _title = "表格";
        /// <summary>
        /// Drawn over the whole toggle button on every paint, stretched to the button's size.
        /// </summary>
        private Image _toggleButtonImage = Resources._62x94_table;

        public PaintToolbarGroupTable()
        {
            InitializeComponent();
            toggleButton.OnToggled += ToggleButton_OnToggled;
            // With the designer values (Left 0, Width 62) the folded width is 0 + 62 - 1 = 61, so
            // only the toggle button shows.
            _foldWidth = toggleButton.Left + toggleButton.Width - 1;
            // With the designer values (Left 62, Width 106, right margin 0) the open width is 168;
            // this replaces the designer Size of 232 once Load runs.
            _openWidth = toolbarContainer1.Left + toolbarContainer1.Width + toolbarContainer1.Margin.Right;

            // All three strips share one renderer from RendererHelper, so they are drawn in the
            // same style.
            toolStrip1.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip2.Renderer = RendererHelper.ToolStripRenderer;
            toolStrip3.Renderer = RendererHelper.ToolStripRenderer;
        }

        /// <summary>
        /// Because the class lists IDisposable again, this explicit method handles disposal made
        /// through the interface, such as a using block; it only detaches the toggle handler that
        /// the constructor attached.
        /// </summary>
        void IDisposable.Dispose()
        {
            toggleButton.OnToggled -= ToggleButton_OnToggled;
        }

        public DrawArea DrawArea
        {
            get => _drawArea;
            set
            {
                // The old area is unsubscribed before the field is replaced, so it stops calling
                // into this control; assigning the same area again removes and re-adds the
                // handlers, so they are never attached twice.
                RemoveDrawAreaEvents();
                _drawArea = value;
                AddDrawAreaEvents();
                // A null area disables the whole group, so its buttons cannot send commands
                // without a target.
                Enabled = value != null;
            }
        }

        private void AddDrawAreaEvents()
        {
            // Null is a valid area here, so there is nothing to subscribe to.
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged += DrawArea_ItemSelectedChanged;
            _drawArea.ItemsChanged += _drawArea_ItemsChanged;
        }

        private void RemoveDrawAreaEvents()
        {
            if (_drawArea == null) return;
            _drawArea.ItemSelectedChanged -= DrawArea_ItemSelectedChanged;
            _drawArea.ItemsChanged -= _drawArea_ItemsChanged;
        }

        private void _drawArea_ItemsChanged(object sender, EventArgs e)
        {
            // A table is cached only when exactly one object is selected and it is a DrawTable.
            // Two selected tables, or one selected shape, leave _drawTable null, and the commands
            // below then pass null on.
            if (_drawArea.SelectionObjects.Count == 1 && _drawArea.SelectionObjects[0] is DrawTable)
            {
                _drawTable = _drawArea.SelectionObjects[0] as DrawTable;
            }
            else
            {
                _drawTable = null;
            }

            RefreshButtonStates();
        }

        private void DrawArea_ItemSelectedChanged(object sender, EventArgs e)
        {
            // Same rule as in _drawArea_ItemsChanged. These handlers run only while subscribed,
            // which happens only for a non-null area, so _drawArea is not null here.
            if (_drawArea.SelectionObjects.Count == 1 && _drawArea.SelectionObjects[0] is DrawTable)
            {
                _drawTable = _drawArea.SelectionObjects[0] as DrawTable;
            }
            else
            {
                _drawTable = null;
            }

            RefreshButtonStates();
        }

        private void RefreshButtonStates()
        {
        }

        private void ToggleButton_OnToggled(object sender, EventArgs e)
        {
            UpdateWidthByToggleState();
        }

        public bool Opened
        {
            // True means expanded. The designer starts the button checked, so the group opens at
            // the open width.
            get
            {
                return toggleButton.Checked;
            }
        }

        public string DisplayName
        {
            get => _title;
        }

        private void toolbarContainer_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, toolbarContainer1.ClientRectangle, Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,  Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid);
        }

        private void toggleButton_Click(object sender, EventArgs e)
        {
            // Recomputes the width from the new Checked state and repaints the button so its
            // colours follow that state at once.
            UpdateWidthByToggleState();
            toggleButton.Invalidate();
        }

        private void UpdateWidthByToggleState()
        {
            Width = Opened ? _openWidth : _foldWidth;
        }

        private void PaintToolbarGroup_Load(object sender, EventArgs e)
        {
            // Applies the initial Checked state on Load, which replaces the designer Size with the
            // fold or open width.
            UpdateWidthByToggleState();
        }

        /// <summary>
        /// The gradient depends on Checked and on the pointer: outside the button, over it with the
        /// left button held, or merely over it. Checked true uses the ...NORMAL colour set and
        /// false uses the ...CHECKED set, so the constant names do not follow the Checked value.
        /// </summary>
        private void toggleButton_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            Color topColor = Color.White;
            Color bottomColor = Color.White;
            if (toggleButton.Checked)
            {
                // RectangleToScreen runs on this user control, not on the button; the button sits
                // at (0, 0) of the control, so both rectangles cover the same screen area.
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL;
                    bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_DOWN;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_DOWN;
                    }
                    else
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_NORMAL_OVER;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_NORMAL_OVER;
                    }
                }

                using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(
                    toggleButton.ClientRectangle, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    // The rectangle filled is the user control's, but the gradient is laid out
                    // over the button's height, and this Graphics draws only on the button.
                    g.FillRectangle(b, ClientRectangle);
                }
            }
            else
            {
                if (!RectangleToScreen(toggleButton.ClientRectangle).Contains(MousePosition))
                {
                    topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED;
                    bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED;
                }
                else
                {
                    if (MouseButtons.Equals(MouseButtons.Left))
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_DOWN;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_DOWN;
                    }
                    else
                    {
                        topColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_TOP_CHECKED_OVER;
                        bottomColor = ColorSettings.TOGGLE_BUTTON_BACKGROUND_COLOR_BOTTOM_CHECKED_OVER;
                    }
                }

                using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(
                    toggleButton.ClientRectangle, topColor, bottomColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                {
                    g.FillRectangle(b, ClientRectangle);
                }
            }

            var rect = new Rectangle(0, 0, toggleButton.Size.Width, toggleButton.Size.Height);
            g.DrawImage(_toggleButtonImage, rect); // Toggle按钮的图标

            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            var font = new Font("宋体", 10, FontStyle.Regular);
            
            // The caption fills the bottom 22 pixels of the button: with a 94-pixel button that is
            // y 72 to 94, centred horizontally.
            RectangleF txtRect = new RectangleF(toggleButton.Location.X, toggleButton.Location.Y + toggleButton.Height - 22, toggleButton.Size.Width, 22);
            var sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            Color fontColor = System.Drawing.ColorTranslator.FromHtml("#333333");
            using (Brush brush = new SolidBrush(fontColor))
            {
                g.DrawString(MultiLanguage.GetContorlText(_title), font, brush, txtRect, sf); // Toggle按钮的上的中文字
            }
            font.Dispose();
            sf.Dispose();

            // Only the left and right edges get a 1-pixel border; top and bottom have width 0.
            ControlPaint.DrawBorder(e.Graphics, toggleButton.ClientRectangle,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid,
                Color.DimGray, 1, ButtonBorderStyle.Solid,
                Color.DimGray, 0, ButtonBorderStyle.Solid);
            
            // Set on each paint, so the tooltip follows the current language text.
            toggleButton.TipText = MultiLanguage.GetContorlText(_title);
        }

        private void tsbInsertRow_Click(object sender, EventArgs e)
        {
            InsertRow();
        }

        private void tsbInsertColumn_Click(object sender, EventArgs e)
        {
            InsertColumn();
        }

        private void tsbDeleteRow_Click(object sender, EventArgs e)
        {
            DeleteRow();
        }

        private void tsbDeleteColumn_Click(object sender, EventArgs e)
        {
            DeleteColumn();
        }

        private void tsbJoin_Click(object sender, EventArgs e)
        {
            Join();
        }

        private void tsbSplit_Click(object sender, EventArgs e)
        {
            Split();
        }

        private void tsbSetRowHeight_Click(object sender, EventArgs e)
        {
            SetRowHeight();
        }

        private void tsbSetColumnWidth_Click(object sender, EventArgs e)
        {
            SetColumnWidth();
        }

        private void tsbSameColumnWidth_Click(object sender, EventArgs e)
        {
            SameColumnWidth();
        }

        private void tsbSameRowHeight_Click(object sender, EventArgs e)
        {
            SameRowHeight();
        }

        #region Drawing Command

        /// <summary>
        /// 插入一行
        /// </summary>
        public void InsertRow()
        {
            // Each of these commands passes 0 as the value; only SetRowHeight and SetColumnWidth
            // pass a computed one. _drawTable may be null here, and CommandChangedTable decides
            // what happens then.
            DrawArea.CommandChangedTable(_drawTable, TableChanged.insertRow, 0);
        }

        /// <summary>
        /// 插入一列
        /// </summary>
        public void InsertColumn()
        {
            DrawArea.CommandChangedTable(_drawTable, TableChanged.insertColumn, 0);
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        public void DeleteRow()
        {
            DrawArea.CommandChangedTable(_drawTable, TableChanged.deleteRow, 0);
        }

        /// <summary>
        /// 删除一列
        /// </summary>
        public void DeleteColumn()
        {
            DrawArea.CommandChangedTable(_drawTable, TableChanged.deleteColumn, 0);
        }

        /// <summary>
        /// 合并
        /// </summary>
        public void Join()
        {
            DrawArea.CommandChangedTable(_drawTable, TableChanged.joinCell, 0);
        }

        /// <summary>
        /// 拆分
        /// </summary>
        public void Split()
        {
            DrawArea.CommandChangedTable(_drawTable, TableChanged.splitCell, 0);
        }

        /// <summary>
        /// 设置行高
        /// </summary>
        public void SetRowHeight()
        {
            // Without a selected table or any cell there is nothing to measure, so no dialog
            // opens.
            if (_drawTable == null) return;
            // The cell being edited is preferred; otherwise the first cell supplies the starting
            // height.
            var cell = _drawTable.GetInEditTableCell() ?? _drawTable.GetFirstTableCell();
            if (null == cell) return;

            // Pixels are divided by DrawArea.DPI for the dialog: a 192-pixel cell at a DPI of 96
            // shows 2.
            TableRowHeightForm trheightForm = new TableRowHeightForm(cell.Bounds.Height / DrawArea.DPI);
            if (trheightForm.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                // The entry is turned back into pixels and the (int) cast drops any fraction: 1.26
                // at DPI 96 gives 120.96, sent as 120.
                DrawArea.CommandChangedTable(_drawTable, TableChanged.rowHeight, (int)(trheightForm.RowHeight * DrawArea.DPI));
                // Repaints the area so the new height shows at once. Cancelling the dialog leaves
                // the table unchanged.
                _drawArea.Invalidate();
            }
        }

        /// <summary>
        /// 设置列宽
        /// </summary>
        public void SetColumnWidth()
        {
            // Same flow as SetRowHeight, using the cell's width and the column-width dialog.
            if (_drawTable == null) return;
            var cell = _drawTable.GetInEditTableCell() ?? _drawTable.GetFirstTableCell();
            if (null == cell) return;

            // A 288-pixel cell at a DPI of 96 shows 3 in the dialog.
            TableColumnWidthForm tcWidthForm = new TableColumnWidthForm(cell.Bounds.Width / DrawArea.DPI);
            if (tcWidthForm.ShowDialog(MainForm.Instance) == DialogResult.OK)
            {
                DrawArea.CommandChangedTable(_drawTable, TableChanged.columnWidth, (int)(tcWidthForm.ColumnWidth * DrawArea.DPI));
                _drawArea.Invalidate();
            }
        }

        /// <summary>
        /// 统一列宽到平均值
        /// </summary>
        public void SameColumnWidth()
        {
            // No width is given here; the 0 value leaves the width to be worked out by
            // CommandChangedTable from the table.
            DrawArea.CommandChangedTable(_drawTable, TableChanged.sameColumnWidth, 0);
        }

        /// <summary>
        /// 统一行高到平均值
        /// </summary>
        public void SameRowHeight()
        {
            DrawArea.CommandChangedTable(_drawTable, TableChanged.sameRowHeight, 0);
        }
        #endregion Drawing Command

    }
}
