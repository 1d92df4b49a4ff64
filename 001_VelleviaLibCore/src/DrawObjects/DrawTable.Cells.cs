using System.Drawing;
using System.Linq;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawTable
    {
        /// <summary>
        /// 是否有选中的单元格（含合并单元格）
        /// </summary>
        public bool HasSelectedCell()
        {
            return Cells.Values.Any(c => c.Selected) || MergedCells.Any(c => c.Selected);
        }

        /// <summary>
        /// 所有单元格（含合并单元格）的文字颜色
        /// </summary>
        public void SetAllCellsFontColor(Color color)
        {
            foreach (TableCell cell in Cells.Values)
            {
                cell.ColorFormat.FontColor = color;
                if (cell.DrawText != null)
                {
                    cell.DrawText.ColorFormat.FontColor = color;
                    cell.DrawText.SetAllTextColorFormat(cell.DrawText.ColorFormat);
                }
            }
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
