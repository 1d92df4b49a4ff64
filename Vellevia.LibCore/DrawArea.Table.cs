/*
 * Holds table and text-toolbar state on the drawing area and lets callers raise
 * TableCellSelectionChanged.
 */
using System;

namespace Vellevia.LibCore
{
    public partial class DrawArea
    {
        /// <summary>
        /// 表格单元格的选择改变（拖选单元格结束时）
        /// </summary>
        public event EventHandler TableCellSelectionChanged;

        /// <summary>
        /// 自动换行开关（文字工具栏的状态）
        /// </summary>
        public bool WordWrap { get; set; }

        /// <summary>
        /// Raises the event with empty arguments; nothing happens when no handler is attached.
        /// </summary>
        public void DispatchTableCellSelectionChangedEvent()
        {
            TableCellSelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
