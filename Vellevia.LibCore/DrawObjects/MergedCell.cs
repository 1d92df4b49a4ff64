/*
 * Holds one merged cell: its bounds, text drawing data, color format, selection flag and the list
 * of TableCell objects it covers. Each instance gets its own Guid string, and a TableCell's
 * MergedCellUuid can hold that string to point back at it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 合并单元格
    /// </summary>
    public class MergedCell
    {
        private RectangleF _bounds;
        /// <summary>
        /// Stays null until a caller assigns DrawText.
        /// </summary>
        private DrawText _drawText;
        /// <summary>
        /// Each new instance gets a fresh Guid string, but the Uuid setter can overwrite it, so ids
        /// stay unique only while callers don't assign duplicates.
        /// </summary>
        private string _uuid = Guid.NewGuid().ToString();
        /// <summary>
        /// Starts empty rather than null; the Cells setter can still replace it with any list, null
        /// included.
        /// </summary>
        private List<TableCell> _cells = new List<TableCell>();
        private bool _selected;

        /// <summary>
        /// 合并单元格大小坐标
        /// </summary>
        public RectangleF Bounds
        {
            get { return _bounds; }
            set { _bounds = value; }
        }

        /// <summary>
        /// 当前合并单元格关联的所有单元格
        /// </summary>
        public List<TableCell> Cells
        {
            get { return _cells; }
            set { _cells = value; }
        }

        /// <summary>
        /// 合并单元格的绘制信息
        /// </summary>
        public DrawText DrawText
        {
            get { return _drawText; }
            set { _drawText = value; }
        }

        /// <summary>
        /// 当前合并单元格的颜色格式。
        /// </summary>
        public ColorFormat ColorFormat { get; set; } = new ColorFormat();

        /// <summary>
        /// 当前合并单元格的全局唯一识别码
        /// </summary>
        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        /// <summary>
        /// 当前合并单元格是否被选中
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }
    }
}
