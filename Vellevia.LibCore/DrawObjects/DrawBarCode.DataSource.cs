using Vellevia.LibCore.Enums;

namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawBarCode
    {
        /// <summary>
        /// 条码内容的来源（条码属性窗口）
        /// </summary>
        public DataSourceType SourceType { get; set; } = DataSourceType.None;

        /// <summary>
        /// 属性窗口中选中的被引用元素名称
        /// </summary>
        public string SelectedObjectName { get; set; } = "";

        /// <summary>
        /// 属性窗口中选中的被引用元素序号，-1 为未选
        /// </summary>
        public int SelectedObjectIndex { get; set; } = -1;

        /// <summary>
        /// 属性窗口中选中的命名变量
        /// </summary>
        public string SelectedVariableName { get; set; } = "";
    }
}
