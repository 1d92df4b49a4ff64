/*
 * Implements a table drawing object whose layout is the outer bounds plus interior separator
 * lines. Each horizontal line is the bottom edge of the row with the same index, and each vertical
 * line is the right edge of the column with the same index, so there are normally RowNum-1 and
 * ColumnNum-1 lines. Cells live in a dictionary keyed "row-column", and BuildCells recomputes
 * their rectangles from the lines; it must run after any change to lines, bounds or counts. Merged
 * cells are unions of member cells, linked to them by uuid. Row and column edits move lines,
 * re-key cells and resize the bounds; with IsKeepTableBounds set, they go through a virtual clone
 * and ApplyChanged remaps the lines into the clone's bounds. A line drag runs through
 * TableLineHitTest, ComputeTableLineHandleRect, MoveTableLineHandleTo (the clone draws a clamped
 * preview) and finally ApplyChanged, which copies the preview position onto the real line.
 */
using Newtonsoft.Json;
using Vellevia.LibCore.Properties;
using Vellevia.LibCore.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Vellevia.LibCore.DrawObjects
{
    
    [JsonObject(MemberSerialization.OptOut)]
    public partial class DrawTable : DrawRectangle
    {
        /// <summary>
        /// Row and column counts. GetCellLocaltion and GetCellSize index the separator lists up to
        /// RowNum-2 and ColumnNum-2, so each count must stay one above the size of its line list.
        /// </summary>
        int _rowNum = 2;
        int _columnNum = 2;

        /// <summary>
        /// Keys are "row-column", e.g. "1-2" for row 1, column 2. Every re-indexing step rebuilds
        /// the key from the cell's RowIndex and ColumnIndex so that key and indices agree. Member
        /// cells of a merged group stay in this dictionary as well.
        /// </summary>
        Dictionary<string, TableCell> _cells = new Dictionary<string, TableCell>();
        /// <summary>
        /// Each group's member cells carry its Uuid in MergedCellUuid, and BuildMergedCells
        /// recomputes its Bounds as the union of the members.
        /// </summary>
        List<MergedCell> _mergedCells = new List<MergedCell>();
        /// <summary>
        /// Rectangle around the selected cells, set by NetSelectCells and reset by
        /// ClearCellSelection. Zero width is treated as no selection by the merge and delete paths,
        /// and zero height by GetSelectionCells.
        /// </summary>
        Rectangle _selectionRect = new Rectangle();//选择的矩阵
        List<TableLine> _tableLinesHorizontal = new List<TableLine>();//横线
        List<TableLine> _tableLinesVertical = new List<TableLine>();//竖线
        List<TableLine> _tableLines = new List<TableLine>();//所有的线
        /// <summary>
        /// Real line picked by TableLineHitTest (or handed to a clone through
        /// SetTableLineHandlePoint); ApplyChanged writes the dropped position onto this object.
        /// </summary>
        TableLine _draggingTableLine;//拖拽线动画
        /// <summary>
        /// Preview position computed by DrawHandleTableLine on the virtual clone; the real table
        /// reads it from its clone in ApplyChanged.
        /// </summary>
        TableLine _draggingDistTableLine;
        /// <summary>
        /// Latest pointer position during a line drag, used by DrawHandleTableLine on the clone.
        /// </summary>
        Point _tableLineHandlePoint;
        /// <summary>
        /// Range the dragged line may move within; ComputeTableLineHandleRect fills it on the real
        /// table and MoveTableLineHandleTo copies it to the clone.
        /// </summary>
        RectangleF _tableLineHandleRect;
        /// <summary>
        /// Smallest gap a dragged line keeps from its neighbouring line or from the table edge.
        /// </summary>
        const int CELL_MIN_SIZE = 10;

        /// <summary>
        /// When true, row and column inserts and deletes are routed through a virtual clone and
        /// ApplyChanged, so the lines are rescaled into the clone's bounds. When false, the table
        /// grows or shrinks and only BuildCells runs.
        /// </summary>
        private bool _isKeepTableBounds = true;
        private bool _isPrinted = true;

        List<int> maxWidth = new List<int>();
        /// <summary>
        /// True when any listed cell text is in edit. It is false whenever DrawTextVisible is off,
        /// because DrawTexts is then empty.
        /// </summary>
        public bool InEdit
        {
            get
            {
                return GetInEditDrawText() != null;
            }
        }

        /// <summary>
        /// CommandSet690Line copies this flag onto every listed cell text.
        /// </summary>
        public bool _Is690 { get; set; }

        /// <summary>
        /// 表格单元格文本是否可见
        /// </summary>
        public bool DrawTextVisible { get; set; } = true;

        /// <summary>
        /// Builds a new list on each call: texts of unmerged cells first, then one per merged cell.
        /// Member cells are skipped because MergeSelectedCells gives a group the DrawText of its
        /// first member, so listing both would repeat that object. The list is empty when
        /// DrawTextVisible is false.
        /// </summary>
        public List<DrawText> DrawTexts
        {
            get
            {
                List<DrawText> texts = new List<DrawText>();
                if (DrawTextVisible)
                {
                    foreach (var cell in Cells.Values)
                    {
                        if (!cell.IsMerged)
                        {
                            texts.Add(cell.DrawText);
                        }

                    }
                    foreach (var mergedCell in MergedCells)
                    {
                        texts.Add(mergedCell.DrawText);
                    }
                }
                return texts;
            }
        }

        public bool IsKeepTableBounds { get => _isKeepTableBounds; set { _isKeepTableBounds = value; } }

        /// <summary>
        /// Read by DrawCells: when it is false and the table is in preview, a styled border is
        /// drawn transparent.
        /// </summary>
        public bool IsPrinted { get => _isPrinted; set => _isPrinted = value; }

        public override string Title => "表格";

        

        /// <summary>
        /// 表格的行数
        /// </summary>
        public int RowNum { get => _rowNum; set => _rowNum = value; }
        /// <summary>
        /// 表格的列数
        /// </summary>
        public int ColumnNum { get => _columnNum; set => _columnNum = value; }
        /// <summary>
        /// 表格的单元格
        /// </summary>
        public Dictionary<string, TableCell> Cells { get => _cells; set => _cells = value; }
        /// <summary>
        /// 表格的合并单元格
        /// </summary>
        public List<MergedCell> MergedCells { get => _mergedCells; set => _mergedCells = value; }
        /// <summary>
        /// 表格的线集合
        /// </summary>
        public List<TableLine> TableLinesHorizontal { get => _tableLinesHorizontal; set => _tableLinesHorizontal = value; }
        public List<TableLine> TableLinesVertical { get => _tableLinesVertical; set => _tableLinesVertical = value; }
        /// <summary>
        /// Returns a fresh list on each access, horizontal lines first and then vertical. Indexing
        /// it reaches the same line objects, but adding or removing items here does not change the
        /// table.
        /// </summary>
        public List<TableLine> TableLines
        {
            get
            {
                var lines = new List<TableLine>();
                lines.AddRange(TableLinesHorizontal);
                lines.AddRange(TableLinesVertical);
                return lines;
            }
        }

        /// <summary>
        /// Sets default bounds but creates no separator lines or cells. Clone falls back to this
        /// constructor when its JSON round trip fails.
        /// </summary>
        public DrawTable()
        {
            SetRectangle(100f, 100f, 500f, 300f);

        }
        /// <summary>
        /// A virtual table gets no bounds or lines here; a real one gets default bounds and evenly
        /// spaced lines through InitDefault. Cells appear only when BuildCells later runs.
        /// </summary>
        public DrawTable(int rowNum, int columnNum, bool isVirtual = false)
        {
            RowNum = rowNum;
            ColumnNum = columnNum;
            this.IsVirtual = isVirtual;
            if (!IsVirtual)
            {
                InitDefault();
            }
        }

        /// <summary>
        /// Runs after Json.NET fills the object. The merged-cell member lists are refilled from
        /// each cell's MergedCellUuid, so they hold the same objects as Cells. Only after that does
        /// BuildCells compute group bounds from those members.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            SetCellsMergedCellByUuid();
            BuildCells();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        void InitDefault()
        {
            SetRectangle(100f, 100f, 500f, 300f);
            InitTableLines();
        }
        /// <summary>
        /// 反序列化后重新安装uuid将合并的单元格和合并的单元格关联起来
        /// </summary>
        void SetCellsMergedCellByUuid()
        {
            // Member lists are emptied first so that the refill does not duplicate entries. Every
            // cell reporting IsMerged must name a uuid present in MergedCells; otherwise
            // FirstOrDefault yields null and the following Cells access throws.
            for (int i = 0; i < MergedCells.Count; i++)
            {
                MergedCells[i].Cells.Clear();
            }

            foreach (var cell in _cells.Values)
            {
                if (cell.IsMerged)
                {
                    
                    MergedCells.Where(g => g.Uuid.Equals(cell.MergedCellUuid)).FirstOrDefault().Cells.Add(cell);
                }
            }
        }
        /// <summary>
        /// 通过uuid找到合并单元格
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public MergedCell GetMergedCellByUuid(string uuid)
        {
            // Linear search by Uuid; returns null when no merged cell matches.
            foreach (var mergedCell in MergedCells)
            {
                if (uuid.Equals(mergedCell.Uuid))
                    return mergedCell;
            }
            return null;
        }
        /// <summary>
        /// 初始化表格线
        /// </summary>
        void InitTableLines()
        {
            // Lines are spaced evenly inside the current bounds. With bounds Y 100, height 300 and
            // 2 rows, the single horizontal line sits at y = 100 + 1 * 300 / 2 = 250 and spans the
            // full width. The loops start at 1 because the outer edges are the bounds themselves.
            for (int i = 1; i < RowNum; i++)
            {
                float y = _bounds.Y + i * _bounds.Height * 1.0f / RowNum;
                PointF startPoint = new PointF(_bounds.Left, y);
                PointF endPoint = new PointF(_bounds.Right, y);
                TableLine tableLine = new TableLine(startPoint, endPoint);
                TableLinesHorizontal.Add(tableLine);
            }

            for (int i = 1; i < ColumnNum; i++)
            {
                float x = _bounds.X + i * _bounds.Width * 1.0f / ColumnNum;
                PointF startPoint = new PointF(x, Bounds.Top);
                PointF endPoint = new PointF(x, Bounds.Bottom);
                TableLine tableLine = new TableLine(startPoint, endPoint);
                TableLinesVertical.Add(tableLine);
            }
        }
        /// <summary>
        /// 设置表格边界改变
        /// </summary>
        /// <param name="bounds"></param>
        public override void ChangeBounds(RectangleF bounds)
        {
            // The old rectangle is captured before the base call replaces Bounds, so each line
            // point can be mapped from the old rectangle into the new one.
            RectangleF oldBounds = Bounds;
            RectangleF newBounds = bounds;
            ApplyTableLinesChange(oldBounds, newBounds);
            base.ChangeBounds(newBounds);
        }

        private void MaxWidth()
        {
            maxWidth = new List<int>();
            for (int i = 0; i < RowNum; i++)
            {
                for (int j = 0; j < ColumnNum; j++)
                {
                    string key = i + "-" + j;
                    if (!Cells.ContainsKey(key))
                        InitCell(i, j);
                    TableCell cell = Cells[key];
                    cell.Bounds = new RectangleF()
                    {
                        Location = GetCellLocaltion(i, j),
                        Size = GetCellSize(i, j)
                    };
                    if (cell.DrawText == null)
                    {
                        break;
                    }
                    if (!cell.IsMerged)
                    {
                        if (cell.DrawText.CharacterAttributes.Count > 1)
                        {
                            int textWidth = 0;
                            if (DrawArea.FontSizeOptions.Min() == cell.DrawText.FontSize)
                            {
                                for (int k = 0; k < cell.DrawText.CharacterAttributes.Count; k++)
                                {
                                    textWidth += Convert.ToInt32(cell.DrawText.CharacterAttributes[k].CharSize.Width);
                                }
                                textWidth += Convert.ToInt32(cell.DrawText.CharacterAttributes[0].CharSize.Width);
                                if(textWidth > cell.Bounds.Width)
                                {
                                    maxWidth.Add(textWidth);
                                }
                            }
                                
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves both endpoints of every separator line using DrawHelper's old-to-new rectangle
        /// mapping. Cell rectangles are not touched here, so BuildCells has to follow.
        /// </summary>
        private void ApplyTableLinesChange(RectangleF oldBounds, RectangleF newBounds)
        {
            for (int i = 0; i < TableLines.Count; i++)
            {
                var tableLine = TableLines[i];
                tableLine.StartPoint = DrawHelper.GetNewPointWithRectChange(tableLine.StartPoint, oldBounds, newBounds);
                tableLine.EndPoint = DrawHelper.GetNewPointWithRectChange(tableLine.EndPoint, oldBounds, newBounds);
            }
        }
        public override void ApplyChanged()
        {
            // VirtualClone is the preview copy used during a line drag or a keep-bounds edit. If
            // the clone recorded a drop position, that position goes onto the real dragged line
            // first. Then all lines are remapped from the current Bounds to the clone's Bounds.
            // After a keep-bounds insert, Bounds has already grown, so this remap fits the new
            // layout into the clone's rectangle.
            if (VirtualClone != null)
            {
                var drawTable = VirtualClone as DrawTable;
                if (drawTable._draggingDistTableLine != null)
                {
                    _draggingTableLine.StartPoint = drawTable._draggingDistTableLine.StartPoint;
                    _draggingTableLine.EndPoint = drawTable._draggingDistTableLine.EndPoint;
                }

                RectangleF newBounds = VirtualClone.Bounds;
                ApplyTableLinesChange(Bounds, newBounds);
            }

            base.ApplyChanged();
            // Cells are rebuilt last so that they reflect both the moved lines and the bounds left
            // by the base call.
            BuildCells();
        }
        /// <summary>
        /// 初始化表格单元格
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        private void InitCell(int i, int j)
        {
            string key = i + "-" + j;
            var cell = new TableCell(i, j);
            cell.Key = key;
            Cells.Add(key, cell);
        }

        /// <summary>
        /// Sets the flag on the table and on every listed cell text, then ApplyChanged rebuilds the
        /// cells.
        /// </summary>
        public void CommandSet690Line(bool is690lie)
        {
            _Is690 = is690lie;
            foreach (var text in DrawTexts)
            {
                text._Is690 = _Is690;
            }
            ApplyChanged();
        }

        public void CommandInsertRow()
        {
            // With no cell in edit, one row is appended at the bottom. Otherwise a row is inserted
            // at the edited cell's index, so that cell and everything below it move down one row.
            TableCell cell = GetInEditTableCell();
            if (cell == null)
            {
                AddRows(1);
            }
            else
            {
                InsertRow(cell.RowIndex);
            }
        }
        /// <summary>
        /// 删除表格行
        /// </summary>
        public void CommandDeleteRow()
        {
            // The table keeps at least one row. A cell in edit takes precedence over a multi-cell
            // selection.
            if (RowNum == 1)
                return;
            TableCell cell = GetInEditTableCell();
            if (cell != null)
            {
                DeleteRow(cell.RowIndex);
            }
            else
            {
                DeleteSelectedRows();
            }
        }
        /// <summary>
        /// 删除表格列
        /// </summary>
        public void CommandDeleteColumn()
        {
            // The table keeps at least one column. As with rows, the edited cell's column takes
            // precedence over the selection.
            if (ColumnNum == 1)
                return;
            TableCell cell = GetInEditTableCell();
            if (cell != null)
            {
                DeleteColumn(cell.ColumnIndex);
            }
            else
            {
                DeleteSelectedColumns();
            }
        }
        /// <summary>
        ///设置表格行数
        /// </summary>
        /// <param name="rowCount"></param>
        public void CommandSetRowNumber(int rowCount)
        {
            // Shrinking deletes from the last row upward so that the indices still to delete stay
            // valid. Growing inserts before row k for k from count-1 to rowCount-2. Going from 2
            // to 4 rows inserts at 1 and then at 2, so the original last row keeps moving down and
            // stays last, and each new row copies its height.
            int count = RowNum;
            if (count > rowCount)
            {
                for (int j = count - 1; j >= rowCount; j--)
                {
                    DeleteRow(j);
                }
            }
            else if (count < rowCount)
            {
                for (int k = count - 1; k < rowCount - 1; k++)
                {
                    InsertRow(k);
                }
            }
        }
        /// <summary>
        /// 设置表格列数
        /// </summary>
        /// <param name="columnCount"></param>
        public void CommandSetColumnNumber(int columnCount)
        {
            // Same pattern as CommandSetRowNumber, applied to columns. Deletions run right to
            // left, and new columns are inserted before the original last column, each taking its
            // width.
            int count = ColumnNum;
            if (count > columnCount)
            {
                for (int j = count - 1; j >= columnCount; j--)
                {
                    DeleteColumn(j);
                }
            }
            else if (count < columnCount)
            {
                for (int k = count - 1; k < columnCount - 1; k++)
                {
                    InsertColumn(k);
                }
            }
        }
        /// <summary>
        /// 清空表格单元格
        /// </summary>
        public void CommandClearCell()
        {
            if (ColumnNum == 1)
                return;
            // Clears the text selection in the cell being edited; nothing happens when no cell is
            // in edit.
            TableCell cell = GetInEditTableCell();
            if (cell != null)
            {
                cell.DrawText.ClearTextSelection();
            }
        }
        /// <summary>
        /// 单元格合并
        /// </summary>
        public void CommandJoin()
        {
            MergeSelectedCells();
        }
        /// <summary>
        /// 设置颜色
        /// </summary>
        /// <param name="color"></param>
        public void SetTableFillColor(Color color)
        {
            // Replaces the whole ColorFormat of each selected cell and merged cell with a new one
            // that carries only the fill colour; nothing is redrawn here.
            foreach (var cell in Cells.Values)
            {
                if (cell.Selected)
                {
                    cell.ColorFormat = new ColorFormat() { FillColor = color };
                }
            }
            foreach(var mergedCell in MergedCells)
            {
                if (mergedCell.Selected)
                {
                    mergedCell.ColorFormat = new ColorFormat() { FillColor = color };
                }
            }
        }
        /// <summary>
        /// 单元格拆分
        /// </summary>
        public void CommandSplit()
        {
            UnMergeSelectedCells();
        }
        /// <summary>
        /// 插入横线
        /// </summary>
        /// <param name="row"></param>
        private void InsertHorizontalTableLine(int row)
        {
            // The new row copies the height of the row currently at this index. With no lines (a
            // single row), a line is placed one height below the top. When row is the last row,
            // its top edge (line row-1) is cloned and shifted down by that height. Otherwise its
            // bottom edge (line row) is duplicated in place and every later line shifts down.
            // Example: lines [250], bounds 100..400, row 0 (height 150) gives lines [250, 400] and
            // bounds 100..550.
            float height = Cells[row + "-" + 0].Bounds.Height;
            if (TableLinesHorizontal.Count == 0)
            {
                TableLine tableLine = new TableLine();
                PointF startPoint = new PointF(X, Y + height);
                PointF endPoint = new PointF(X + _bounds.Width, Y + height);
                tableLine.StartPoint = startPoint;
                tableLine.EndPoint = endPoint;
                TableLinesHorizontal.Add(tableLine);
            }
            else if (row > TableLinesHorizontal.Count - 1)
            {
                var cloneLine = TableLinesHorizontal[row - 1].Clone();
                PointF startPoint = cloneLine.StartPoint;
                PointF endPoint = cloneLine.EndPoint;
                startPoint.Y += height;
                endPoint.Y += height;
                cloneLine.StartPoint = startPoint;
                cloneLine.EndPoint = endPoint;
                TableLinesHorizontal.Insert(row, cloneLine);
            }
            else
            {

                var cloneLine = TableLinesHorizontal[row].Clone();
                TableLinesHorizontal.Insert(row, cloneLine);

                for (int i = row + 1; i < TableLinesHorizontal.Count; i++)
                {
                    PointF startPoint = TableLinesHorizontal[i].StartPoint;
                    PointF endPoint = TableLinesHorizontal[i].EndPoint;
                    startPoint.Y += height;
                    endPoint.Y += height;
                    TableLinesHorizontal[i].StartPoint = startPoint;
                    TableLinesHorizontal[i].EndPoint = endPoint;
                }
            }
            // The table grows by the inserted height, and vertical lines are lengthened so they
            // still reach the bottom edge.
            _bounds.Height += (int)height;
            foreach (TableLine line in TableLinesVertical)
            {
                line.EndPoint = new PointF(line.EndPoint.X, line.EndPoint.Y + height);
            }

        }

        /// <summary>
        /// Keeps the first cell met for each row index, in the dictionary's enumeration order, so
        /// that callers act once per row.
        /// </summary>
        private List<TableCell> GetDiffRowCells(List<TableCell> cells)
        {
            List<TableCell> tableCells = new List<TableCell>();
            Dictionary<int, bool> dictionary = new Dictionary<int, bool>();
            foreach (TableCell cell in cells)
            {
                if (dictionary.ContainsKey(cell.RowIndex))
                {
                    continue;
                }
                else
                {
                    dictionary.Add(cell.RowIndex, true);
                    tableCells.Add(cell);
                }
            }
            return tableCells;
        }
        /// <summary>
        /// 为单元格应用相同行高
        /// </summary>
        public void CommandSameRowHeight()
        {
            // Averages the current heights of one cell per distinct row and applies the truncated
            // average to each; heights 100 and 205 give 152. With no selection, GetSelectionCells
            // returns every cell, so all rows are evened out. Fewer than two distinct rows changes
            // nothing. Each call moves only lines at or below its row, so the other rows keep
            // their heights between calls.
            List<TableCell> cells = GetDiffRowCells(GetSelectionCells());
            if (cells.Count < 2)
                return;
            float height = 0;
            foreach (TableCell cell in cells)
            {
                height += cell.Bounds.Height;
            }
            height = height / cells.Count;
            foreach (TableCell cell in cells)
            {
                SetCellRowHeight(cell, (int)height);
            }
        }

        /// <summary>
        /// Column counterpart of GetDiffRowCells: keeps the first cell met for each column index.
        /// </summary>
        private List<TableCell> GetDiffColumnCells(List<TableCell> cells)
        {
            List<TableCell> tableCells = new List<TableCell>();
            Dictionary<int, bool> dictionary = new Dictionary<int, bool>();
            foreach (TableCell cell in cells)
            {
                if (dictionary.ContainsKey(cell.ColumnIndex))
                {
                    continue;
                }
                else
                {
                    dictionary.Add(cell.ColumnIndex, true);
                    tableCells.Add(cell);
                }
            }
            return tableCells;
        }
        /// <summary>
        /// 为单元格应用相同列宽
        /// </summary>
        public void CommandSameColumnWidth()
        {
            // Same averaging as CommandSameRowHeight, over distinct columns; the truncated average
            // width is applied column by column.
            List<TableCell> cells = GetDiffColumnCells(GetSelectionCells());
            if (cells.Count < 2)
                return;
            float width = 0;
            foreach (TableCell cell in cells)
            {
                width += cell.Bounds.Width;
            }
            width = width / cells.Count;
            foreach (TableCell cell in cells)
            {
                SetCellColumnWidth(cell, (int)width);
            }
        }
        /// <summary>
        /// 当前选中的单元格
        /// </summary>
        /// <returns></returns>
        public List<TableCell> GetSelectionCells()
        {
            // A zero-height selection rectangle means no selection and yields every cell.
            // Otherwise IntersectsWith compares strictly, so cells that only touch the rectangle's
            // edge are left out.
            List<TableCell> cells = new List<TableCell>();
            foreach (var cell in Cells.Values)
            {
                if (_selectionRect.Height == 0)
                {
                    cells.Add(cell);
                }
                else
                {
                    if (cell.Bounds.IntersectsWith(_selectionRect))
                    {
                        cells.Add(cell);
                    }
                }
            }
            return cells;
        }

        /// <summary>
        /// 设置单元格高度
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="rowHeight"></param>
        private void SetCellRowHeight(TableCell cell, int rowHeight)
        {
            if (cell != null)
            {
                var distanceY = rowHeight - cell.Bounds.Height;
                for (int j = cell.RowIndex; j < _tableLinesHorizontal.Count; j++)
                {
                    float X1 = _tableLinesHorizontal[j].StartPoint.X;
                    float Y1 = _tableLinesHorizontal[j].StartPoint.Y + distanceY;
                    float X2 = _tableLinesHorizontal[j].EndPoint.X;
                    float Y2 = _tableLinesHorizontal[j].EndPoint.Y + distanceY;
                    _tableLinesHorizontal[j].StartPoint = new PointF(X1, Y1);
                    _tableLinesHorizontal[j].EndPoint = new PointF(X2, Y2);
                }
                _bounds = new RectangleF(Bounds.Location, new SizeF(_bounds.Width, _bounds.Height + distanceY));
                BuildCells();
            }
        }
        /// <summary>
        /// 设置行高
        /// </summary>
        /// <param name="rowHeight"></param>
        public void CommandSetRowHeight(int rowHeight)
        {
            // With no cell in edit, every row gets the height through its column-0 cell. Each call
            // rebuilds the cells, so the next cell's Bounds are current when it is read.
            TableCell cell = GetInEditTableCell();
            if (cell == null)
            {
                for (int i = 0; i < RowNum; i++)
                {
                    cell = GetTableCell(i, 0);
                    SetCellRowHeight(cell, rowHeight);
                }
            }
            else
            {
                SetCellRowHeight(cell, rowHeight);
            }
        }
        /// <summary>
        /// 设置单元格列宽
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="columnWidth"></param>
        private void SetCellColumnWidth(TableCell cell, int columnWidth)
        {
            if (cell != null)
            {
                // Column counterpart of SetCellRowHeight. Line ColumnIndex is this column's right
                // edge, so it and every later vertical line shift by the width difference, and the
                // table width changes by the same amount.
                var distanceW = columnWidth - cell.Bounds.Width;
                for (int j = cell.ColumnIndex; j < _tableLinesVertical.Count; j++)
                {
                    float X1 = _tableLinesVertical[j].StartPoint.X + distanceW;
                    float Y1 = _tableLinesVertical[j].StartPoint.Y;
                    float X2 = _tableLinesVertical[j].EndPoint.X + distanceW;
                    float Y2 = _tableLinesVertical[j].EndPoint.Y;
                    _tableLinesVertical[j].StartPoint = new PointF(X1, Y1);
                    _tableLinesVertical[j].EndPoint = new PointF(X2, Y2);
                }
                _bounds = new RectangleF(Bounds.Location, new SizeF(_bounds.Width + distanceW, _bounds.Height));
                BuildCells();
            }
        }
        /// <summary>
        /// 设置列宽
        /// </summary>
        /// <param name="columnWidth"></param>
        public void CommandSetColumnWidth(int columnWidth)
        {
            // With no cell in edit, every column gets the width through its row-0 cell; otherwise
            // only the edited cell's column changes.
            TableCell cell = GetInEditTableCell();
            if (cell == null)
            {
                for (int i = 0; i < ColumnNum; i++)
                {
                    cell = GetTableCell(0, i);
                    SetCellColumnWidth(cell, columnWidth);
                }
            }
            else
            {
                SetCellColumnWidth(cell, columnWidth);
            }
        }

        /// <summary>
        /// The body is empty, so a rotation request leaves the table and its lines unchanged.
        /// </summary>
        public override void ChangeRotationAngle(RotationAngle angle)
        {
        }
        /// <summary>
        /// 增加横线
        /// </summary>
        /// <param name="num"></param>
        private void AddHorizontalTableLines(int num)
        {
            // New rows copy the height of the current last row. Each one appends a line one height
            // below the last line (or below the top edge when there are no lines) and grows the
            // table by that height. Example: lines [250], bounds 100..400, last row 150 high and
            // num 1 give lines [250, 400] and bounds 100..550.
            float height = Cells[(RowNum - 1) + "-" + 0].Bounds.Height;
            for (int i = 0; i < num; i++)
            {
                if (TableLinesHorizontal.Count == 0)
                {
                    TableLine tableLine = new TableLine();
                    PointF startPoint = new PointF(X, Y + height);
                    PointF endPoint = new PointF(X + _bounds.Width, Y + height);
                    tableLine.StartPoint = startPoint;
                    tableLine.EndPoint = endPoint;
                    TableLinesHorizontal.Add(tableLine);
                }
                else
                {
                    int index = TableLinesHorizontal.Count - 1;
                    var cloneLine = TableLinesHorizontal[index].Clone();
                    PointF startPoint = cloneLine.StartPoint;
                    PointF endPoint = cloneLine.EndPoint;
                    startPoint.Y += height;
                    endPoint.Y += height;
                    cloneLine.StartPoint = startPoint;
                    cloneLine.EndPoint = endPoint;
                    TableLinesHorizontal.Add(cloneLine);
                }
                _bounds.Height += (int)height;
                foreach (TableLine line in TableLinesVertical)
                {
                    line.EndPoint = new PointF(line.EndPoint.X, line.EndPoint.Y + height);
                }
            }
        }

        /// <summary>
        /// With no cell in edit, one column is appended on the right. Otherwise a column is
        /// inserted at the edited cell's index, pushing that cell's column to the right.
        /// </summary>
        public void CommandInsertColumn()
        {
            TableCell cell = GetInEditTableCell();
            if (cell == null)
            {
                AddColumns(1);
            }
            else
            {
                InsertColumn(cell.ColumnIndex);
            }
        }
        /// <summary>
        /// 插入竖线
        /// </summary>
        /// <param name="column"></param>
        private void InsertVerticalTableLine(int column)
        {
            // Vertical counterpart of InsertHorizontalTableLine. The new column copies the width
            // of the column at this index, read from row 0, and horizontal lines are lengthened to
            // the new right edge.
            float width = Cells[0 + "-" + column].Bounds.Width;
            if (TableLinesVertical.Count == 0)
            {
                TableLine tableLine = new TableLine();
                PointF startPoint = new PointF(X + width, Y);
                PointF endPoint = new PointF(X + width, Y + _bounds.Height);
                tableLine.StartPoint = startPoint;
                tableLine.EndPoint = endPoint;
                TableLinesVertical.Add(tableLine);
            }
            else if (column > TableLinesVertical.Count - 1)
            {
                var cloneLine = TableLinesVertical[column - 1].Clone();
                PointF startPoint = cloneLine.StartPoint;
                PointF endPoint = cloneLine.EndPoint;
                startPoint.X += width;
                endPoint.X += width;
                cloneLine.StartPoint = startPoint;
                cloneLine.EndPoint = endPoint;
                TableLinesVertical.Insert(column, cloneLine);
            }
            else
            {
                var cloneLine = TableLinesVertical[column].Clone();
                TableLinesVertical.Insert(column, cloneLine);

                for (int i = column + 1; i < TableLinesVertical.Count; i++)
                {
                    PointF startPoint = TableLinesVertical[i].StartPoint;
                    PointF endPoint = TableLinesVertical[i].EndPoint;
                    startPoint.X += width;
                    endPoint.X += width;
                    TableLinesVertical[i].StartPoint = startPoint;
                    TableLinesVertical[i].EndPoint = endPoint;
                }
            }
            _bounds.Width += (int)width;
            foreach (TableLine line in TableLinesHorizontal)
            {
                line.EndPoint = new PointF(line.EndPoint.X + width, line.EndPoint.Y);
            }
        }
        /// <summary>
        /// 增加竖线
        /// </summary>
        /// <param name="num"></param>
        private void AddVerticalTableLines(int num)
        {
            // Vertical counterpart of AddHorizontalTableLines, using the width of the last column
            // in row 0.
            float width = Cells[0 + "-" + (ColumnNum - 1)].Bounds.Width;
            for (int i = 0; i < num; i++)
            {
                if (TableLinesVertical.Count == 0)
                {
                    TableLine tableLine = new TableLine();
                    PointF startPoint = new PointF(X + width, Y);
                    PointF endPoint = new PointF(X + width, Y + _bounds.Height);
                    tableLine.StartPoint = startPoint;
                    tableLine.EndPoint = endPoint;
                    TableLinesVertical.Add(tableLine);
                }
                else
                {
                    int index = TableLinesVertical.Count - 1;
                    var cloneLine = TableLinesVertical[index].Clone();
                    PointF startPoint = cloneLine.StartPoint;
                    PointF endPoint = cloneLine.EndPoint;
                    startPoint.X += width;
                    endPoint.X += width;
                    cloneLine.StartPoint = startPoint;
                    cloneLine.EndPoint = endPoint;
                    TableLinesVertical.Add(cloneLine);
                }
                _bounds.Width += (int)width;
                foreach (TableLine line in TableLinesHorizontal)
                {
                    line.EndPoint = new PointF(line.EndPoint.X + width, line.EndPoint.Y);
                }
            }
        }
        /// <summary>
        /// 删除横向的线
        /// </summary>
        /// <param name="row"></param>
        private void DeleteHorizontalTableLine(int row)
        {
            // Takes the deleted row's height out of the layout. For the last row, its top edge
            // (line row-1) is removed. Otherwise its bottom edge (line row) is removed and every
            // later line moves up by that height. Example: lines [250, 400], bounds 100..550,
            // deleting row 0 leaves lines [250] and bounds 100..400, and vertical lines are
            // shortened to the new bottom edge.
            if (TableLinesHorizontal.Count < 1)
                return;
            float height = Cells[row + "-" + 0].Bounds.Height;
            if (row > TableLinesHorizontal.Count - 1)
            {
                var cloneLine = TableLinesHorizontal[row - 1].Clone();
                PointF startPoint = cloneLine.StartPoint;
                PointF endPoint = cloneLine.EndPoint;
                startPoint.Y -= height;
                endPoint.Y -= height;
                cloneLine.StartPoint = startPoint;
                cloneLine.EndPoint = endPoint;
                TableLinesHorizontal.RemoveAt(row - 1);
            }
            else
            {

                var cloneLine = TableLinesHorizontal[row].Clone();
                TableLinesHorizontal.RemoveAt(row);

                for (int i = row; i < TableLinesHorizontal.Count; i++)
                {
                    PointF startPoint = TableLinesHorizontal[i].StartPoint;
                    PointF endPoint = TableLinesHorizontal[i].EndPoint;
                    startPoint.Y -= height;
                    endPoint.Y -= height;
                    TableLinesHorizontal[i].StartPoint = startPoint;
                    TableLinesHorizontal[i].EndPoint = endPoint;
                }
            }
            _bounds.Height -= (int)height;
            foreach (TableLine line in TableLinesVertical)
            {
                line.EndPoint = new PointF(line.EndPoint.X, line.EndPoint.Y - height);
            }

        }
        /// <summary>
        /// 删除竖向的线
        /// </summary>
        /// <param name="column"></param>
        private void DeleteVerticalTableLine(int column)
        {
            // Column counterpart of DeleteHorizontalTableLine: removes the deleted column's width
            // from later lines and from the table.
            float width = Cells[0 + "-" + column].Bounds.Width;
            if (column > TableLinesVertical.Count - 1)
            {
                var cloneLine = TableLinesVertical[column - 1].Clone();
                PointF startPoint = cloneLine.StartPoint;
                PointF endPoint = cloneLine.EndPoint;
                startPoint.X -= width;
                endPoint.X -= width;
                cloneLine.StartPoint = startPoint;
                cloneLine.EndPoint = endPoint;
                TableLinesVertical.RemoveAt(column - 1);
            }
            else
            {
                var cloneLine = TableLinesVertical[column].Clone();
                TableLinesVertical.RemoveAt(column);

                for (int i = column; i < TableLinesVertical.Count; i++)
                {
                    PointF startPoint = TableLinesVertical[i].StartPoint;
                    PointF endPoint = TableLinesVertical[i].EndPoint;
                    startPoint.X -= width;
                    endPoint.X -= width;
                    TableLinesVertical[i].StartPoint = startPoint;
                    TableLinesVertical[i].EndPoint = endPoint;
                }
            }
            _bounds.Width -= (int)width;
            foreach (TableLine line in TableLinesHorizontal)
            {
                line.EndPoint = new PointF(line.EndPoint.X - width, line.EndPoint.Y);
            }
        }
        /// <summary>
        /// 在指定位置插入行
        /// </summary>
        /// <param name="row"></param>
        private void InsertRow(int row)
        {
            // The clone is made before anything changes so that, in keep-bounds mode, ApplyChanged
            // can remap the grown layout into the clone's bounds.
            if (IsKeepTableBounds)
            {
                CreateVirtualClone();
            }

            InsertHorizontalTableLine(row);
            // Cells are re-keyed from the last row up to the inserted index, so each move goes
            // into a key that was just vacated. Going the other way would collide with an existing
            // key, and Dictionary.Add throws on duplicates. The new row's cells are created later
            // by BuildCells.
            for (int i = RowNum - 1; i >= row; i--)
            {

                for (int j = 0; j < ColumnNum; j++)
                {
                    string key = i + "-" + j;
                    var cell = Cells[key];
                    Cells.Remove(key);
                    cell.RowIndex++;
                    string newKey = cell.RowIndex + "-" + j;
                    Cells.Add(newKey, cell);
                }
            }
            RowNum++;
            // Both branches end in BuildCells, which creates the new row's empty cells and
            // recomputes every rectangle.
            if (IsKeepTableBounds)
            {
                ApplyChanged();
            }
            else
            {
                BuildCells();
            }
        }
        /// <summary>
        /// 增加多行
        /// </summary>
        /// <param name="num"></param>
        public void AddRows(int num)
        {
            // In keep-bounds mode, ApplyChanged runs before RowNum is raised, so its BuildCells
            // still sees the old count. The BuildCells after the increment creates the new rows'
            // cells.
            if (IsKeepTableBounds)
            {
                CreateVirtualClone();
                AddHorizontalTableLines(num);
                ApplyChanged();
            }
            else
            {
                AddHorizontalTableLines(num);
            }

            RowNum += num;
            BuildCells();
        }
        /// <summary>
        /// 在指定位置插入列
        /// </summary>
        /// <param name="column"></param>
        public void InsertColumn(int column)
        {
            if (IsKeepTableBounds)
            {
                CreateVirtualClone();
            }

            InsertVerticalTableLine(column);


            // Columns are re-keyed from right to left for the same reason as rows in InsertRow:
            // each target key has just been vacated.
            for (int i = ColumnNum - 1; i >= column; i--)
            {
                for (int j = 0; j < RowNum; j++)
                {
                    string key = j + "-" + i;
                    var cell = Cells[key];
                    Cells.Remove(key);
                    cell.ColumnIndex++;
                    string newKey = j + "-" + cell.ColumnIndex;
                    Cells.Add(newKey, cell);
                }
            }
            ColumnNum++;

            if (IsKeepTableBounds)
            {
                ApplyChanged();
            }
            else
            {
                BuildCells();
            }
        }
        /// <summary>
        /// 增加多列
        /// </summary>
        /// <param id="num"></param>
        public void AddColumns(int num)
        {
            // Unlike AddRows, the column count is raised before ApplyChanged, so a single
            // BuildCells covers the new columns.
            if (IsKeepTableBounds)
            {
                CreateVirtualClone();
            }

            AddVerticalTableLines(num);

            ColumnNum += num;
            if (IsKeepTableBounds)
            {
                ApplyChanged();
            }
            else
            {
                BuildCells();
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="row"></param>
        public void DeleteRow(int row)
        {
            if (IsKeepTableBounds)
            {
                CreateVirtualClone();
            }

            DeleteHorizontalTableLine(row);

            // The deleted row's cells are removed first. Later rows are then re-keyed top to
            // bottom, each into the key just vacated above it.
            for (int j = 0; j < ColumnNum; j++)
            {
                Cells.Remove(row + "-" + j);
            }
            for (int i = row + 1; i < RowNum; i++)
            {
                for (int j = 0; j < ColumnNum; j++)
                {
                    string key = i + "-" + j;
                    var cell = Cells[key];
                    Cells.Remove(key);
                    cell.RowIndex--;
                    string newKey = cell.RowIndex + "-" + j;
                    Cells.Add(newKey, cell);
                }
            }
            RowNum--;
            if (IsKeepTableBounds)
            {
                ApplyChanged();
            }
            else
            {
                BuildCells();
            }
        }
        /// <summary>
        /// 删除列
        /// </summary>
        /// <param name="column"></param>
        public void DeleteColumn(int column)
        {
            if (IsKeepTableBounds)
            {
                CreateVirtualClone();
            }


            DeleteVerticalTableLine(column);

            // Same order as DeleteRow: the column's cells are removed, then later columns shift
            // left one key at a time.
            for (int i = 0; i < RowNum; i++)
            {
                Cells.Remove(i + "-" + column);
            }
            for (int i = column + 1; i < ColumnNum; i++)
            {
                for (int j = 0; j < RowNum; j++)
                {
                    string key = j + "-" + i;
                    var cell = Cells[key];
                    Cells.Remove(key);
                    cell.ColumnIndex--;
                    string newKey = j + "-" + cell.ColumnIndex;
                    Cells.Add(newKey, cell);
                }
            }
            ColumnNum--;

            if (IsKeepTableBounds)
            {
                ApplyChanged();
            }
            else
            {
                BuildCells();
            }
        }


        /// <summary>
        /// There are two modes. With texts visible, the selection rectangle decides which cells
        /// join. With texts hidden, each cell's Selected flag decides.
        /// </summary>
        private void MergeSelectedCells()
        {
            if (DrawTextVisible)
            {
                if (_selectionRect.Width == 0)
                {
                    return;
                }

                // The stored rectangle itself is shrunk by 2 on each side, so neighbouring cells
                // that only reach its edge are not merged.
                _selectionRect.Inflate(-2, -2);

                MergedCell mergedCell = new MergedCell();
                foreach (TableCell cell in Cells.Values)
                {
                    if (cell.Bounds.IntersectsWith(_selectionRect))
                    {
                        // A cell already in a group is released from it first, so a cell never
                        // ends up in two groups through this path.
                        if (cell.IsMerged)
                            UnMergeCell(GetMergedCellByUuid(cell.MergedCellUuid));
                        mergedCell.Cells.Add(cell);
                        cell.MergedCellUuid = mergedCell.Uuid;
                    }
                }

                // The group reuses the first collected cell's DrawText object, which is why
                // GetInEditTableCell resolves an edited merged cell to that member. Which cell
                // comes first depends on the dictionary's enumeration order.
                mergedCell.DrawText = mergedCell.Cells[0].DrawText;
                MergedCells.Add(mergedCell);

                ClearCellSelection();
                BuildMergedCells();
            }
            else
            {
                //处理跨单元格
                MergedCell mergedCell = new MergedCell();
                // Collects cell keys. A selected cell that already belongs to a group contributes
                // every key of that group, and the old group is dissolved.
                List<string> uuids = new List<string>();
                foreach (TableCell cell in Cells.Values)
                {
                    if (cell.Selected)
                    {
                        if (cell.IsMerged)
                        {
                            var oldMergedCell = GetMergedCellByUuid(cell.MergedCellUuid);

                            var oldMergedCells = oldMergedCell.Cells;
                            foreach (var oldMergedCellItem in oldMergedCells)
                            {
                                uuids.Add(oldMergedCellItem.Key);
                            }

                            UnMergeCell(oldMergedCell);
                        }
                        else
                        {
                            uuids.Add(cell.Key);
                        }
                    }
                }
                // Distinct removes keys collected more than once, since several selected cells can
                // lead to the same old group's keys.
                var distincted = uuids.Distinct();

                foreach (var uuid in distincted)
                {
                    var mergedChildCell = Cells[uuid];

                    mergedCell.Cells.Add(mergedChildCell);
                    mergedChildCell.MergedCellUuid = mergedCell.Uuid;
                    mergedChildCell.Selected = false;

                }
                // No DrawText is assigned in this mode; BuildMergedCells touches group text only
                // when DrawTextVisible is true.
                mergedCell.Selected = false;
                MergedCells.Add(mergedCell);
                BuildMergedCells();
            }
        }
        public bool DeleteSelectedRows()
        {

            // Returns false without a selection rectangle; otherwise returns whether any cell met
            // the rectangle after it is shrunk by 2.
            if (_selectionRect.Width == 0)

                return false;
            bool rt = false;
            _selectionRect.Inflate(-2, -2);

            List<int> rows = new List<int>();
            foreach (TableCell cell in Cells.Values)
            {
                if (cell.Bounds.IntersectsWith(_selectionRect))
                {
                    rows.Add(cell.RowIndex);
                    rt = true;
                }
            }
            // Rows are deleted in descending order so that the indices still to delete are not
            // shifted by earlier deletions. The loop stops once one row is left.
            rows = rows.Distinct().ToList();
            rows = rows.OrderByDescending(x => x).ToList();
            foreach (var row in rows)
            {
                if (RowNum == 1)
                    break;
                DeleteRow(row);
            }
            return rt;
        }

        public bool DeleteSelectedColumns()
        {

            if (_selectionRect.Width == 0)
                return false;
            bool rt = false;
            _selectionRect.Inflate(-2, -2);

            List<int> columns = new List<int>();

            foreach (TableCell cell in Cells.Values)
            {
                if (cell.Bounds.IntersectsWith(_selectionRect))
                {
                    columns.Add(cell.ColumnIndex);
                    rt = true;
                }
            }
            // Descending order, for the same reason as in DeleteSelectedRows.
            columns = columns.Distinct().ToList();
            columns = columns.OrderByDescending(x => x).ToList();
            foreach (var column in columns)
            {
                DeleteColumn(column);
            }
            return rt;
        }
        private void UnMergeSelectedCells()
        {
            // With texts visible, groups are found from the selection rectangle or, when there is
            // none, from the bounds of the text in edit; either is shrunk by 2 so that cells which
            // only touch it are ignored. With texts hidden, only the first selected merged cell
            // found is split per call, because the loop breaks after one.
            if (DrawTextVisible)
            {
                if (_selectionRect.Width > 0)
                {
                    _selectionRect.Inflate(-2, -2);

                    foreach (TableCell cell in Cells.Values)
                    {

                        if (cell.Bounds.IntersectsWith(_selectionRect))
                        {
                            if (cell.IsMerged)
                                UnMergeCell(GetMergedCellByUuid(cell.MergedCellUuid));
                        }
                    }
                }
                else
                {
                    DrawText drawText = GetInEditDrawText();
                    if (drawText != null)
                    {
                        Rectangle rect = Rectangle.Truncate(drawText.Bounds);
                        rect.Inflate(-2, -2);

                        foreach (TableCell cell in Cells.Values)
                        {
                            if (cell.Bounds.IntersectsWith(rect))
                            {
                                if (cell.IsMerged)
                                    UnMergeCell(GetMergedCellByUuid(cell.MergedCellUuid));
                            }
                        }
                    }
                }

                ClearCellSelection();
                BuildCells();
            }
            else
            {
                foreach (TableCell cell in Cells.Values)
                {
                    if (cell.Selected && cell.IsMerged)
                    {
                        UnMergeCell(GetMergedCellByUuid(cell.MergedCellUuid));
                        cell.Selected = false;
                        break;
                    }
                }
                BuildCells();
            }
        }
        /// <summary>
        /// 全部拆分
        /// </summary>
        private void UnMergeAll()
        {
            foreach (TableCell cell in Cells.Values)
            {
                if (cell.IsMerged)
                    UnMergeCell(GetMergedCellByUuid(cell.MergedCellUuid));
            }
        }
        /// <summary>
        /// 拆分合并单元格
        /// </summary>
        /// <param name="mergedCell"></param>
        private void UnMergeCell(MergedCell mergedCell)
        {
            // Clears the link on every member, empties the group and removes it from MergedCells;
            // the member cells themselves stay in Cells.
            foreach (TableCell tableCell in mergedCell.Cells)
            {
                tableCell.MergedCellUuid = string.Empty;
            }
            mergedCell.Cells.Clear();
            MergedCells.Remove(mergedCell);
        }
        private void ReBuildMergeCells()
        {

        }
        public override void NetSelect(Point startPoint, Point lastPoint)
        {
            // The raw rectangle runs from drag start to drag end and has a negative width or
            // height when the drag goes up or left; DrawHelper.GetNormalizedRectangle adjusts it
            // before the cell search.
            RectangleF range = new RectangleF(startPoint, new SizeF(lastPoint.X - startPoint.X, lastPoint.Y - startPoint.Y));
            range = DrawHelper.GetNormalizedRectangle(range);
            NetSelectCells(range);
        }

        /// <summary>
        /// Caps the recursion in NetSelectCells. It is reset when a selection settles or the cap is reached.
        /// </summary>
        int _deadlockCount = 0;
        public void NetSelectCells(RectangleF r)
        {
            // Recursion cap: after more than 1000 passes the counter resets and the call returns
            // without touching the selection.
            if (_deadlockCount++ > 1000)
            {
                _deadlockCount = 0;
                return;
            }
            GraphicsPath graphicsPath = new GraphicsPath();
            int cellCount = 0;
            // Each pass takes the union of every cell rectangle the range touches, using the whole
            // group's rectangle for a merged member. Example: a drag over cell 0-0 and part of a
            // group spanning rows 0..1 in column 1 yields a union over rows 0..1. The next pass
            // then also takes cell 1-0 and settles.
            foreach (var cell in Cells.Values)
            {
                if (cell.Bounds.IntersectsWith(r))
                {
                    if (cell.IsMerged)
                    {
                        graphicsPath.AddRectangle(GetMergedCellByUuid(cell.MergedCellUuid).Bounds);
                        cellCount++;
                    }
                    else
                    {
                        graphicsPath.AddRectangle(cell.Bounds);
                        cellCount++;
                    }
                }
            }

            // When the range touches one cell or none, the selection is cleared, so a drag inside
            // a single cell leaves no cell selection.
            if (cellCount <= 1)
            {
                _deadlockCount = 0;
                ClearCellSelection();
            }
            else
            {
                RectangleF bounds = graphicsPath.GetBounds();
                // If the union extends more than 5 beyond the range in either dimension, the
                // search repeats on the union shrunk by 1. This grows the selection until it fully
                // covers every merged group it touches.
                if (bounds.Width - r.Width > 5 || bounds.Height - r.Height > 5)
                {
                    if (bounds.Width > 1 && bounds.Height > 1)
                    {
                        bounds.Inflate(-1, -1);
                    }
                    NetSelectCells(Rectangle.Truncate(bounds));

                }
                else
                {
                    // Once settled, the counter resets, the union becomes the selection rectangle,
                    // and any cell text in edit leaves edit mode.
                    _deadlockCount = 0;
                    _selectionRect = Rectangle.Truncate(bounds);
                    DrawText drawText = GetInEditDrawText();
                    if (drawText != null)
                        drawText.InEdit = false;

                }
            }
        }

        public void ClearCellSelection()
        {
            _selectionRect = new Rectangle();
        }
        /// <summary>
        /// 清楚表格选择状态
        /// </summary>
        public void ClearTableSelection()
        {
            // Clears Selected on every cell; the first merged member met also clears Selected on
            // every merged cell.
            if (Cells != null)
            {
                foreach (KeyValuePair<string, TableCell> kv in Cells)
                {
                    TableCell cell = kv.Value;
                    cell.Selected = false;
                    if (cell.IsMerged && MergedCells != null)
                    {
                        foreach (var mergedCell in MergedCells)
                        {
                            mergedCell.Selected = false;
                        }
                    }
                }
            }
        }
        internal TableLine TableLineHitTest(Point point)
        {
            // Only a selected table offers line handles. The first line whose HandleRect contains
            // the point, checking horizontal lines before vertical ones, becomes the dragged line
            // that ComputeTableLineHandleRect and the drag work on.
            if (Selected)
            {
                for (int i = 0; i < TableLines.Count; i++)
                {
                    if (TableLines[i].HandleRect.Contains(point))
                    {
                        _draggingTableLine = TableLines[i];//选中需要拖拽的线
                        return TableLines[i];
                    }
                }
            }
            return null;
        }

        public override DrawObject Clone()
        {
            DrawObject drawObject;
            // Deep copy by a Json.NET round trip, which runs OnDeserialized to relink groups and
            // rebuild cells. Any exception during the round trip yields a default table instead.
            try
            {
                var jsonString = JsonConvert.SerializeObject(this);
                drawObject = JsonConvert.DeserializeObject<DrawTable>(jsonString);
            }
            catch (Exception)
            {
                drawObject = new DrawTable();
            }
            return drawObject;
        }
        public override void Move(float deltaX, float deltaY)
        {
            // Lines are remapped from the current rectangle to the same rectangle offset by the
            // delta before _bounds itself moves; cell rectangles wait for the next BuildCells.
            ApplyTableLinesChange(_bounds, new RectangleF(_bounds.X + deltaX, _bounds.Y + deltaY, _bounds.Width, _bounds.Height));
            _bounds.X += deltaX;
            _bounds.Y += deltaY;
        }

        public void MoveTableLineHandleTo(TableLine line, Point point)
        {
            // Requires ComputeTableLineHandleRect to have run on this table. The clone receives
            // the line, the pointer position and the limit rectangle, and when drawn it clamps the
            // preview and records it for ApplyChanged.
            CreateVirtualClone();
            DrawTable table = VirtualClone as DrawTable;
            table.SetTableLineHandlePoint(line, point);
            table._tableLineHandleRect = _tableLineHandleRect;
        }

        public void SetTableLineHandlePoint(TableLine line, Point point)
        {
            // Called on the clone to record which line to preview and where the pointer is.
            _draggingTableLine = line;
            _tableLineHandlePoint = point;
        }

        public void ClearCellLineHandle()
        {
            // Drops the reference to the line being dragged.
            _draggingTableLine = null;
        }
        /// <summary>
        /// The split cursors are built once per type from embedded resource bytes and shared by
        /// every table.
        /// </summary>
        static Cursor CrsHSplit = new Cursor(
        new MemoryStream(Resources.crsHSplit));
        static Cursor CrsVSplit = new Cursor(
        new MemoryStream(Resources.crsVSplit));
        internal Cursor GetTableLineHandleCursor(TableLine line)
        {
            // A line with equal start and end Y counts as horizontal and gets the horizontal split
            // cursor; any other line gets the vertical one.
            if (line.StartPoint.Y == line.EndPoint.Y)
            {
                return CrsHSplit;//横线
            }
            else
            {
                return CrsVSplit;//竖线
            }
        }
        /// <summary>
        /// 表格的所有单元格 根据表格行列信息去初始化
        /// </summary>
        public void BuildCells()
        {
            // Creates any missing cell for the current counts and recomputes every rectangle from
            // the lines. Cells beyond the current counts are not removed here; DeleteRow and
            // DeleteColumn remove them.
            for (int i = 0; i < RowNum; i++)
            {
                for (int j = 0; j < ColumnNum; j++)
                {
                    string key = i + "-" + j;
                    if (!Cells.ContainsKey(key))
                        InitCell(i, j);
                    TableCell cell = Cells[key];
                    cell.Bounds = new RectangleF()
                    {
                        Location = GetCellLocaltion(i, j),
                        Size = GetCellSize(i, j)
                    };
                    // Text work happens only when texts are visible. Every cell text gets this
                    // table as Parent, but only unmerged cells get their text laid out here,
                    // because a group's text spans the whole group and is laid out in
                    // BuildMergedCells.
                    if (DrawTextVisible)
                    {
                        if (cell.DrawText == null)
                        {
                            InitCellDrawText(cell);
                        }
                        cell.DrawText.Parent = this;
                        if (!cell.IsMerged)
                        {
                            cell.DrawText.Bounds = Rectangle.Truncate(cell.Bounds);
                            cell.DrawText.BuildCharacterAttributes(false);
                        }

                    }
                }
            }
            // Runs last because group bounds are unions of the member rectangles computed just
            // above.
            BuildMergedCells();
        }
        /// <summary>
        /// 表格所有合并单元格
        /// </summary>
        private void BuildMergedCells()
        {
            foreach (MergedCell mergedCell in MergedCells)
            {
                // The union is taken through GraphicsPath.GetBounds; members spanning y 100..250
                // and 250..400 give one rectangle from 100 to 400. With texts visible, the shared
                // text is resized to that union and laid out again.
                GraphicsPath graphicsPath = new GraphicsPath();
                foreach (TableCell cell in mergedCell.Cells)
                {
                    graphicsPath.AddRectangle(cell.Bounds);
                }
                mergedCell.Bounds = graphicsPath.GetBounds();
                if (DrawTextVisible)
                {
                    mergedCell.DrawText.Bounds = Rectangle.Truncate(mergedCell.Bounds);
                    mergedCell.DrawText.Parent = this;
                    mergedCell.DrawText.BuildCharacterAttributes(false);
                }
            }

        }
        /// <summary>
        /// 表格每个单元格对应绘制文本初始化
        /// </summary>
        /// <param name="cell"></param>
        private void InitCellDrawText(TableCell cell)
        {
            // The new text takes the table's font, fill and colour formats through their Clone
            // methods. Its border line is turned off, it is set to fit both its bounds and its
            // font size, and a terminating character is added.
            cell.DrawText = new DrawText();
            cell.DrawText.IsCell = true;
            cell.DrawText.FontFormat = this.FontFormat.Clone();
            cell.DrawText.FillFormat = this.FillFormat.Clone();
            cell.DrawText.FillFormat.LineStyle = LineStyle.None;
            cell.DrawText.ColorFormat = this.ColorFormat.Clone();
            cell.DrawText.Bounds = Rectangle.Truncate(cell.Bounds);
            cell.DrawText.FitBounds = true;
            cell.DrawText.FitFontSize = true;
            cell.DrawText.AddTermChar();
        }


        public override GraphicsPath GetGraphicsPath()
        {
            GraphicsPath path = new GraphicsPath();
            // The margin is four times the line weight. The path is a large outer rectangle plus
            // one inner rectangle per unmerged cell and per group, inset by margin + line weight
            // at the left and top and shortened by 3 × margin. Example: line weight 1 gives margin
            // 4, an outer rectangle 8 beyond each side, and a 100 × 50 cell at (0,0) adds (5, 5,
            // 88, 38). Under GraphicsPath's default alternate fill mode, the inner rectangles act
            // as holes.
            int margin = (int)FillFormat.LineWeight.Value * 4;
            int borderWidth = (int)FillFormat.LineWeight.Value;
            path.AddRectangle(new RectangleF(_bounds.X - margin * 2, _bounds.Y - margin * 2, _bounds.Width + margin * 4, _bounds.Height + margin * 4));

            foreach (TableCell cell in Cells.Values)
            {
                int leftBorder = margin;
                int topBorder = margin;
                leftBorder += borderWidth;
                topBorder += borderWidth;
                if (!cell.IsMerged)
                {
                    var newRect = new RectangleF(cell.Bounds.X + leftBorder,
                                                                 cell.Bounds.Y + topBorder,
                                                                 cell.Bounds.Right - cell.Bounds.Left - 3 * margin,
                                                                 cell.Bounds.Bottom - cell.Bounds.Top - 3 * margin);
                    path.AddRectangle(newRect);
                }
            }
            foreach (MergedCell mergedCell in MergedCells)
            {
                int leftBorder = margin;
                int topBorder = margin;
                leftBorder += borderWidth;
                topBorder += borderWidth;
                var newRect = new RectangleF(mergedCell.Bounds.X + leftBorder,
                                                             mergedCell.Bounds.Y + topBorder,
                                                             mergedCell.Bounds.Right - mergedCell.Bounds.Left - 3 * margin,
                                                             mergedCell.Bounds.Bottom - mergedCell.Bounds.Top - 3 * margin);
                path.AddRectangle(newRect);
            }

            return path;
        }
        /// <summary>
        /// 获取指定行，列的单元格左上角的点，相对文档左上角
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        private PointF GetCellLocaltion(int i, int j)
        {
            float x, y;

            // Row 0 and column 0 start at the bounds edge; any other cell starts on the separator
            // line before it, line i-1 or j-1.
            if (i == 0)
            {
                y = _bounds.Top;
            }
            else
            {
                y = TableLinesHorizontal[i - 1].StartPoint.Y;
            }
            if (j == 0)
            {
                x = _bounds.Left;
            }
            else
            {
                x = TableLinesVertical[j - 1].StartPoint.X;
            }
            return new PointF(x, y);
        }



        /// <summary>
        /// 获取指定行，列的单元格大小
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        private SizeF GetCellSize(int i, int j)
        {
            float width;
            // A cell spans from the previous line (or the bounds edge for index 0) to its own line
            // (or the bounds edge for the last index). Example: bounds X 100, width 500 and one
            // vertical line at 350 give column 0 a width of 350 - 100 = 250 and column 1 a width
            // of 600 - 350 = 250. A single column takes the whole width.
            if (j == 0)
            {
                if (j == ColumnNum - 1)
                    width = _bounds.Width;
                else
                    width = TableLinesVertical[0].StartPoint.X - _bounds.Left;
            }
            else
            {
                if (j == ColumnNum - 1)
                {
                    width = _bounds.Right - TableLinesVertical[j - 1].StartPoint.X;
                }
                else
                {
                    width = TableLinesVertical[j].StartPoint.X - TableLinesVertical[j - 1].StartPoint.X;
                }
            }
            float height;
            if (i == 0)
            {
                if (i == RowNum - 1)
                    height = _bounds.Height;
                else
                    height = TableLinesHorizontal[0].StartPoint.Y - _bounds.Top;
            }
            else
            {
                if (i == RowNum - 1)
                {
                    height = _bounds.Bottom - TableLinesHorizontal[i - 1].StartPoint.Y;
                }
                else
                {
                    height = TableLinesHorizontal[i].StartPoint.Y - TableLinesHorizontal[i - 1].StartPoint.Y;
                }
            }
            return new SizeF(width, height);
        }
        /// <summary>
        /// 绘制表格
        /// </summary>
        /// <param name="g"></param>
        public override void Draw(Graphics g)
        {
            // A virtual clone draws the drag preview line, when a line is being dragged, and then
            // the base outline. The real table skips the base drawing and the reverse-colour
            // overlay in preview mode, then draws its cells and the selection overlay.
            if (IsVirtual)//虚拟的绘制
            {
                if (_draggingTableLine != null)
                    DrawHandleTableLine(g);
                //需要一个虚拟矩形
                base.Draw(g);
            }
            else
            {
                if (!PreviewFlag)
                {
                    base.Draw(g);
                    DrawReverseColor(g);//虚拟矩阵
                }
                DrawCells(g);
                DrawSelection(g);//网住线
                DrawOperator(g);//拖拽返回点
            }
        }

        private void DrawHandleTableLine(Graphics g)
        {
            // Clamps the pointer to the handle rectangle along the line's axis. For a horizontal
            // line with limits 110..390, a pointer at y 50 puts the preview at 110, and one at y
            // 200 puts it at 200. The result is stored in _draggingDistTableLine for ApplyChanged
            // and drawn with an XOR line.
            Point p1 = Point.Truncate(_draggingTableLine.StartPoint);
            Point p2 = Point.Truncate(_draggingTableLine.EndPoint);
            if (_draggingTableLine.IsHorizontal)
            {
                if (_tableLineHandlePoint.Y < _tableLineHandleRect.Top)
                {
                    p1.Y = (int)_tableLineHandleRect.Top;
                    p2.Y = (int)_tableLineHandleRect.Top;
                }
                else if (_tableLineHandlePoint.Y > _tableLineHandleRect.Bottom)
                {
                    p1.Y = (int)_tableLineHandleRect.Bottom;
                    p2.Y = (int)_tableLineHandleRect.Bottom;
                }
                else
                {
                    p1.Y = _tableLineHandlePoint.Y;
                    p2.Y = _tableLineHandlePoint.Y;
                }
            }
            else
            {
                if (_tableLineHandlePoint.X < _tableLineHandleRect.Left)
                {
                    p1.X = (int)_tableLineHandleRect.Left;
                    p2.X = (int)_tableLineHandleRect.Left;
                }
                else if (_tableLineHandlePoint.X > _tableLineHandleRect.Right)
                {
                    p1.X = (int)_tableLineHandleRect.Right;
                    p2.X = (int)_tableLineHandleRect.Right;
                }
                else
                {
                    p1.X = _tableLineHandlePoint.X;
                    p2.X = _tableLineHandlePoint.X;
                }
            }
            _draggingDistTableLine = new TableLine(p1, p2);
            GdiHelper.DrawXORLine(g, VirtualPen, p1.X, p1.Y, p2.X, p2.Y);
        }

        internal void ComputeTableLineHandleRect()
        {
            if (_draggingTableLine.IsHorizontal)
            {
                for (int i = 0; i < TableLinesHorizontal.Count; i++)
                {
                    if (!_draggingTableLine.Equals(TableLinesHorizontal[i]))
                        continue;

                    float topLimit;
                    float bottomLimit;
                    if (TableLinesHorizontal.Count == 0)
                    {
                        topLimit = _bounds.Top + CELL_MIN_SIZE;
                        bottomLimit = _bounds.Bottom - CELL_MIN_SIZE;
                    }
                    else if (i == 0)
                    {
                        topLimit = _bounds.Top + CELL_MIN_SIZE;
                        if (i == TableLinesHorizontal.Count - 1)
                            bottomLimit = _bounds.Bottom - CELL_MIN_SIZE;
                        else
                            bottomLimit = TableLinesHorizontal[i + 1].StartPoint.Y - CELL_MIN_SIZE;
                    }
                    else if (i == TableLinesHorizontal.Count - 1)
                    {
                        topLimit = TableLinesHorizontal[i - 1].StartPoint.Y + CELL_MIN_SIZE;
                        bottomLimit = _bounds.Bottom - CELL_MIN_SIZE;
                    }
                    else
                    {
                        topLimit = TableLinesHorizontal[i - 1].StartPoint.Y + CELL_MIN_SIZE;
                        bottomLimit = TableLinesHorizontal[i + 1].StartPoint.Y - CELL_MIN_SIZE;
                    }

                    PointF location = new PointF(TableLinesHorizontal[i].StartPoint.X, topLimit);
                    float absDis = Math.Abs(TableLinesHorizontal[i].EndPoint.X - TableLinesHorizontal[i].StartPoint.X);
                    SizeF size = new SizeF(absDis, bottomLimit - topLimit);
                    _tableLineHandleRect = new RectangleF(location, size);
                    break;
                }

            }
            else
            {
                for (int i = 0; i < TableLinesVertical.Count; i++)
                {
                    if (!_draggingTableLine.Equals(TableLinesVertical[i]))
                        continue;

                    float leftLimit;
                    float rightLimit;
                    // Vertical lines use the same limits along x; a single vertical line may move
                    // over the whole width less CELL_MIN_SIZE at each side.
                    if (TableLinesVertical.Count == 1)
                    {
                        leftLimit = _bounds.Left + CELL_MIN_SIZE;
                        rightLimit = _bounds.Right - CELL_MIN_SIZE;
                    }
                    else if (i == 0)
                    {
                        leftLimit = _bounds.Left + CELL_MIN_SIZE;
                        rightLimit = TableLinesVertical[i + 1].StartPoint.X - CELL_MIN_SIZE;
                    }
                    else if (i == TableLinesVertical.Count - 1)
                    {
                        leftLimit = TableLinesVertical[i - 1].StartPoint.X + CELL_MIN_SIZE;
                        rightLimit = _bounds.Right - CELL_MIN_SIZE;
                    }
                    else
                    {
                        leftLimit = TableLinesVertical[i - 1].StartPoint.X + CELL_MIN_SIZE;
                        rightLimit = TableLinesVertical[i + 1].StartPoint.X - CELL_MIN_SIZE;
                    }

                    PointF location = new PointF(leftLimit, TableLinesVertical[i].StartPoint.Y);
                    float absDis = Math.Abs(TableLinesVertical[i].EndPoint.Y - TableLinesVertical[i].StartPoint.Y);
                    SizeF size = new SizeF(rightLimit - leftLimit, absDis);
                    _tableLineHandleRect = new RectangleF(location, size);
                    break;
                }
            }
        }

        /// <summary>
        /// With a non-empty selection rectangle, paints it with an XOR fill in the table's line
        /// colour.
        /// </summary>
        private void DrawSelection(Graphics g)
        {
            if (_selectionRect.Width > 0)
            {
                GdiHelper.DrawXORFillRect(g, _selectionRect, !IsPrinted ? this.ColorFormat.LineColor.Value : this.ColorFormat.LineColor.Value);
            }
        }

        private void DrawCells(Graphics g)
        {
            var drawTexts = new List<DrawText>();
            // The default pen is black and 2 wide. When the table is selected, the selection pen
            // is at least 10 wide, or the line weight if larger. A set line style brings in that
            // style's dash pattern and the table's line colour and weight. The colour turns
            // transparent only in preview when IsPrinted is false.
            Pen linePen = new Pen(Color.Black, 2);
            Pen selectedLinePen = Selected ? new Pen(Color.FromArgb(8, 102, 222), FillFormat.LineWeight.Value > 10f ? FillFormat.LineWeight.Value : 10f) : new Pen(Color.Black, 2);
            if (FillFormat.LineStyle != LineStyle.None)
            {
                linePen.DashStyle = (System.Drawing.Drawing2D.DashStyle)FillFormat.LineStyle;
                if (linePen.DashStyle != DashStyle.Solid)
                {
                    linePen.DashPattern = DashPatternManager.GetDefaultDashPattern(linePen.DashStyle);
                }
                linePen.Color = !(IsPrinted || !PreviewFlag) ? Color.Transparent : this.ColorFormat.LineColor.Value;
                linePen.Width = this.FillFormat.LineWeight.Value;
            }

            foreach (var cell in Cells.Values)
            {
                if (!cell.IsMerged)
                {
                    SolidBrush solidBrush = new SolidBrush(cell.ColorFormat.FillColor.Value);
                    // Each cell is filled and then outlined on a rectangle shifted up and left by
                    // half the pen width, with its size unchanged. A selected cell gets the
                    // selection pen only outside preview and only when the table itself is
                    // selected.
                    RectangleF newBounds = new RectangleF(cell.Bounds.X - linePen.Width / 2,
                        cell.Bounds.Y - linePen.Width / 2,
                        cell.Bounds.Right - cell.Bounds.Left,
                        cell.Bounds.Bottom - cell.Bounds.Top);

                    g.FillRectangle(solidBrush, newBounds);
                    if (!PreviewFlag && cell.Selected && Selected)
                    {
                        g.DrawRectangles(selectedLinePen, new RectangleF[] { newBounds });
                    }
                    else
                    {
                        g.DrawRectangles(linePen, new RectangleF[] { newBounds });
                    }
                    drawTexts.Add(cell.DrawText);
                    solidBrush.Dispose();
                }
            }
            // Groups are painted the same way, as whole rectangles; their member cells were
            // skipped above.
            foreach (var mergedCell in MergedCells)
            {
                SolidBrush solidBrush = new SolidBrush(mergedCell.ColorFormat.FillColor.Value);
                RectangleF newBounds = new RectangleF(mergedCell.Bounds.X - linePen.Width / 2,
                      mergedCell.Bounds.Y - linePen.Width / 2,
                      mergedCell.Bounds.Right - mergedCell.Bounds.Left,
                      mergedCell.Bounds.Bottom - mergedCell.Bounds.Top);
                g.FillRectangle(solidBrush, newBounds);

                if (!PreviewFlag && mergedCell.Selected && Selected)
                {
                    g.DrawRectangles(selectedLinePen, new RectangleF[] { newBounds });
                }
                else
                {
                    g.DrawRectangles(linePen, new RectangleF[] { newBounds });
                }

                drawTexts.Add(mergedCell.DrawText);
                solidBrush.Dispose();

            }
            linePen.Dispose();

            // Texts are drawn after every fill so that no cell background covers them, each taking
            // the table's PreviewFlag first. DrawTexts is empty when texts are hidden.
            foreach (var dt in DrawTexts)
            {
                dt.PreviewFlag = this.PreviewFlag;
                dt.Draw(g);
            }


        }
        /// <summary>
        /// The empty override replaces the base fill step; cell fills are painted by DrawCells
        /// instead.
        /// </summary>
        protected override void DrawFillContent(Graphics g)
        {

        }
        private void DrawOperator(Graphics g)
        {
            if (PreviewFlag)
                return;
        }
        /// <summary>
        /// 有没有预算击中
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        public DrawObject HitTestObject(Point pt)
        {
            // Returns the first listed text containing the point, unmerged cells before groups, or
            // null.
            foreach (DrawText dt in DrawTexts)
            {
                if (dt.Contains(pt))
                    return dt;
            }
            return null;
        }
        /// <summary>
        /// 有没有击中
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public override int HitTest(Point point)
        {
            // When the table is selected, the number of the handle under the point (1 to
            // HandleCount) takes precedence. Otherwise 0 means inside according to PointInObject,
            // and -1 means outside.
            if (Selected)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(point))
                    {
                        return i;
                    }
                }
            }
            return PointInObject(point) ? 0 : -1;
        }
        public override void SetFontFormat(FontFormat format)
        {
            // A text in edit takes the format alone, and the first such text found ends the
            // search. With no text in edit, the table and every listed text take the format.
            bool isTextEdit = false;
            foreach (DrawText dt in DrawTexts)
            {
                if (dt.InEdit)
                {
                    dt.SetFontFormat(format);
                    isTextEdit = true;
                    break;
                }
            }
            if (!isTextEdit)
            {
                base.SetFontFormat(format);
                foreach (DrawText dt in DrawTexts)
                {
                    dt.SetFontFormat(format);
                }
            }
        }
        /// <summary>
        /// 处于编辑状态的绘制文本
        /// </summary>
        /// <returns></returns>
        public DrawText GetInEditDrawText()
        {
            // Returns the first text in edit, in DrawTexts order, or null; it is null whenever
            // texts are hidden.
            foreach (DrawText dt in DrawTexts)
            {
                if (dt.InEdit)
                {
                    return dt;
                }
            }
            return null;
        }
        /// <summary>
        /// 处于编辑状态的单元格
        /// </summary>
        /// <returns></returns>
        public TableCell GetInEditTableCell()
        {
            // A cell counts when its text is in edit, or when it has no text and is selected.
            // Because a group shares its first member's DrawText, editing a merged cell returns
            // that member.
            foreach (KeyValuePair<string, TableCell> kv in Cells)
            {
                TableCell cell = kv.Value;
                if (cell != null && ((cell.DrawText != null && cell.DrawText.InEdit) || (cell.DrawText == null && cell.Selected)))
                {
                    return cell;
                }
            }
            return null;
        }

        public TableCell GetFirstTableCell()
        {
            // ElementAt(0) follows the dictionary's enumeration order, which is not tied to row or
            // column index.
            if (Cells != null && Cells.Count > 0)
            {

                return Cells.ElementAt(0).Value;
            }

            return null;
        }
        /// <summary>
        /// 根据指定的行列查找对应的单元格
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        public TableCell GetTableCell(int row, int column)
        {
            // Returns null for a row or column outside the current keys rather than throwing.
            string key = row.ToString() + "-" + column.ToString();
            if (Cells.ContainsKey(key))
            {
                return Cells[key];
            }
            return null;
        }
        /// <summary>
        /// 清空所有单元格的文本
        /// </summary>
        /// <param name="drawTable"></param>
        public void GetInEditTableCellText(DrawTable drawTable)
        {
            // Resets each cell's text through InitText(""), skipping null text and text that is
            // exactly the single NUL character. Every cell's DrawText must be non-null here.
            foreach (KeyValuePair<string, TableCell> kv in Cells)
            {
                TableCell cell = kv.Value;

                if (cell.DrawText.Text != null && cell.DrawText.Text != "\0")
                {
                    cell.DrawText.InitText("");
                }
            }
        }
        /// <summary>
        /// 包含指定点的单元格
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public TableCell GetInPointTableCell(PointF point)
        {
            // RectangleF.Contains includes the left and top edges and excludes the right and
            // bottom, so a point on a shared border belongs to the cell to its right or below.
            // Returns null outside every cell.
            foreach (KeyValuePair<string, TableCell> kv in Cells)
            {
                TableCell cell = kv.Value;
                if (cell.Bounds.Contains(point))
                {
                    return cell;
                }

            }
            return null;
        }
    }
}
