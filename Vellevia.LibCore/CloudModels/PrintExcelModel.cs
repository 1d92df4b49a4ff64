using System.Collections.Generic;
using System.Data;

namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// 打印用的 Excel 数据
    /// </summary>
    public class PrintExcelModel
    {
        /// <summary>
        /// 表格数据
        /// </summary>
        public DataTable ExcelData { get; set; }

        /// <summary>
        /// 列名
        /// </summary>
        public List<string> ColumnName { get; set; } = new List<string>();

        /// <summary>
        /// 当前页（数据行）
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 内容旋转 180 度
        /// </summary>
        public bool IsRotate180 { get; set; }
    }
}
