using System.Collections.Generic;
using Vellevia.LibCore;

namespace VelnoTix.DialogForms
{
    /// <summary>
    /// 导入时的选项：是否首行为标题、导入范围、自定义列范围及文本对齐等。
    /// </summary>
    public class ImportOptions
    {
        /// <summary>
        /// 是否将导入数据的首行作为标题行。
        /// </summary>
        public bool FirstRowAsTitle { get; set; } = false;

        /// <summary>
        /// 导入范围类型。
        /// </summary>
        public RangeType RangeType { get; set; } = RangeType.All;

        /// <summary>
        /// 自定义导入范围。
        /// </summary>
        public Dictionary<int, bool> CustomRange { get; set; } = null;

        /// <summary>
        /// 导入数据在文本中的水平对齐方式。
        /// </summary>
        public HorizontalAlignment HorizontalAlignment { get; set; } = HorizontalAlignment.Left;

        /// <summary>
        /// 导入数据在文本中的垂直对齐方式。
        /// </summary>
        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Middle;

        /// <summary>
        /// 是否自动换行。
        /// </summary>
        public bool AutoWrap { get; set; } = false;

        /// <summary>
        /// 是否竖排文本。
        /// </summary>
        public bool IsVerticalText { get; set; } = false;

        /// <summary>
        /// 是否将表格整体插入。
        /// </summary>
        public bool InsertTable { get; set; } = false;
    }
}
