/*
 * Table-wide cell commands: resizing one row or column, checking and reading the selection, and
 * recolouring all cell text. A row is addressed through its cell in column 0 and a column through
 * its cell in row 0. Plain cells and merged cells are kept in separate collections, so the
 * selection and colour code walks both.
 */
using System.Drawing;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawTable
    {
        /// <summary>
        /// 设置指定行的行高
        /// </summary>
        public void CommandSetSpecificRowHeight(int rowIndex, int rowHeight)
        {
            // Out-of-range indices are ignored without error; rowIndex 5 in a 5-row table does
            // nothing.
            if (rowIndex < 0 || rowIndex >= RowNum) return;
            SetCellRowHeight(GetTableCell(rowIndex, 0), rowHeight);
        }

        /// <summary>
        /// 设置指定列的列宽
        /// </summary>
        public void CommandSetSpecificColumnWidth(int columnIndex, int columnWidth)
        {
            if (columnIndex < 0 || columnIndex >= ColumnNum) return;
            SetCellColumnWidth(GetTableCell(0, columnIndex), columnWidth);
        }

        /// <summary>
        /// 是否有选中的单元格（含合并单元格）
        /// </summary>
        public bool HasSelectedCell()
        {
            // Merged cells are not part of Cells, so both collections must be checked.
            return Cells.Values.Any(c => c.Selected) || MergedCells.Any(c => c.Selected);
        }

        /// <summary>
        /// 选中单元格的字体格式（第一个选中单元格的文字），没有选中单元格时为表格的字体格式
        /// </summary>
        public FontFormat GetSelectionFontFormat()
        {
            // Selected cells without DrawText are skipped; if no selected cell has text, the
            // table's own FontFormat is returned.
            TableCell cell = GetSelectionCells().FirstOrDefault(c => c.DrawText != null);
            return cell != null ? cell.DrawText.FontFormat : FontFormat;
        }

        /// <summary>
        /// 所有单元格（含合并单元格）的文字颜色
        /// </summary>
        public void SetAllCellsFontColor(Color color)
        {
            foreach (TableCell cell in Cells.Values)
            {
                // The cell's ColorFormat is set even when the cell has no text yet.
                cell.ColorFormat.FontColor = color;
                if (cell.DrawText != null)
                {
                    cell.DrawText.ColorFormat.FontColor = color;
                    // The updated ColorFormat is then handed to SetAllTextColorFormat for the
                    // text's whole content.
                    cell.DrawText.SetAllTextColorFormat(cell.DrawText.ColorFormat);
                }
            }
            // Merged cells get the same treatment as ordinary cells.
            foreach (MergedCell cell in MergedCells)
            {
                cell.ColorFormat.FontColor = color;
                if (cell.DrawText != null)
                {
                    cell.DrawText.ColorFormat.FontColor = color;
                    cell.DrawText.SetAllTextColorFormat(cell.DrawText.ColorFormat);
                }
            }
        }
    }
}
