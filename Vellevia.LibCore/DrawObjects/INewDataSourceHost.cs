/*
 * Contract for elements that carry new data source settings, serial numbering and bound Excel
 * columns, so one panel can read and write them on any such element without knowing its type.
 */
using System.Collections.Generic;

namespace Vellevia.LibCore.DrawObjects
{
    /// <summary>
    /// 可设置新数据源（序号、Excel 列）的元素：数据源面板把设置存到元素上
    /// </summary>
    public interface INewDataSourceHost
    {
        SNStyle NewSerialStyle { get; set; }
        string NewSerialStartValue { get; set; }
        string NewSerialEndValue { get; set; }
        int NewSerialInterval { get; set; }
        string NewSerialPrefix { get; set; }
        string NewSerialSuffix { get; set; }
        int NewSerialCount { get; set; }
        /// <summary>
        /// 绑定的 Excel 列号（从 1 开始）
        /// </summary>
        List<int> NewExcelColumnIndexList { get; set; }
    }
}
