/*
 * Describes one grid cell: its row and column indices, bounds, text, color format, selection
 * state, a Key string and a link to a merged cell. The merged state is not stored on its own but
 * read from MergedCellUuid, so clearing that id to empty or null is what marks the cell as
 * unmerged. Key is never built here; callers must set it to match the cell's coordinates.
 */
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 表格单元格
    /// </summary>
    public class TableCell
    {
        private int _rowIndex;
        private int _columnIndex;
        private RectangleF _bounds;
        /// <summary>
        /// Null until assigned; the constructor leaves it unset.
        /// </summary>
        private DrawText _drawText;
        private bool _selected;

        /// <summary>
        /// 单元格的坐标键值，格式为：行列,行列,...
        /// 如果单元格合并了其他单元格，Key值会包含所有被合并的单元格坐标组合，此时Key值不等于 "RowIndex + ColumnIndex"
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 行索引
        /// </summary>
        public int RowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        /// <summary>
        /// 列索引
        /// </summary>
        public int ColumnIndex
        {
            get { return _columnIndex; }
            set { _columnIndex = value; }
        }

        /// <summary>
        /// 单元格边界
        /// </summary>
        public RectangleF Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        /// <summary>
        /// 单元格文本信息
        /// </summary>
        public DrawText DrawText
        {
            get { return _drawText; }
            set { _drawText = value; }
        }

        /// <summary>
        /// Defaults to string.Empty so a new cell reads as not merged.
        /// </summary>
        private string _mergedCellUuid = string.Empty;
        /// <summary>
        /// 单元格属于合并单元格的Uuid
        /// 如果单元格不属于合并单元格，则属性值为 string.Empty
        /// </summary>
        public string MergedCellUuid
        {
            get { return _mergedCellUuid; }
            set { _mergedCellUuid = value; }
        }

        /// <summary>
        /// 单元格是否处于合并状态
        /// </summary>
        public bool IsMerged
        {
            // A null or "" id gives false; any non-empty string gives true, even if no MergedCell
            // with that Uuid exists.
            get { return !string.IsNullOrEmpty(_mergedCellUuid); }
        }

        /// <summary>
        /// 当前单元格的颜色格式。
        /// </summary>
        public ColorFormat ColorFormat { get; set; } = new ColorFormat();

        /// <summary>
        /// Sets only the indices; Key stays null, Bounds is an empty rectangle and DrawText is null
        /// until assigned.
        /// </summary>
        public TableCell(int rowIndex, int columnIndex)
        {
            _rowIndex = rowIndex;
            _columnIndex = columnIndex;
        }

        /// <summary>
        /// 单元格是否被选中
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
    }
}
