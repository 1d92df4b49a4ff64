/*
 * Maps the many names that different windows use for one content source onto eight values, 0 to 7.
 * Aliases share their group's value, so they compare equal. ToString or Enum.GetName on such a
 * value may return any of its aliases. A switch cannot list two aliases of one value as separate
 * cases.
 */
namespace Vellevia.LibCore.Enums
{
    /// <summary>
    /// 元素内容的数据来源（数据源面板）。各窗口对同一来源用的名称不同：数据源下拉（BasePropertyForm.DataSourcePage.cs）列出一组，
    /// 类型切换、内容写回、保存、条码窗口与打印预览用另外的名称；同一来源的各个名称取同一个值。
    /// 编号按数据源下拉的顺序（不是产品原有的编号）。
    /// </summary>
    public enum DataSourceType
    {
        /// <summary>
        /// 常量：无数据源，内容即输入的文字
        /// </summary>
        None = 0,
        No_DataSource = None,
        SingleContent = None,
        Fill = None,
        /// <summary>
        /// 脚本变量：元素变量名（VarElement），内容可编辑
        /// </summary>
        DirectVariable = 1,
        Named_Variable = DirectVariable,
        VariableElement = DirectVariable,
        ScriptVariable = DirectVariable,
        /// <summary>
        /// Excel 导入：绑定数据表的一列
        /// </summary>
        BarCode = 2,
        /// <summary>
        /// Excel import shares the value named BarCode, so BarCode here denotes the Excel source.
        /// </summary>
        Excel = BarCode,
        Excel_Input = BarCode,
        BdExcel = BarCode,
        /// <summary>
        /// 序号：起始值、结束值、间隔、样式、前缀、后缀
        /// </summary>
        Increment = 3,
        /// <summary>
        /// Serial_Number and Serial_number differ only by case; C# treats them as distinct members
        /// with the same value.
        /// </summary>
        Serial_Number = Increment,
        Serial_number = Increment,
        Serial = Increment,
        NewSerial = Increment,
        nds = Increment,
        /// <summary>
        /// 对象变量：引用另一个元素的内容（ReferencedObjectName）
        /// </summary>
        ObjectEcho = 4,
        ReferencType_Variable = ObjectEcho,
        Compound = ObjectEcho,
        ObjectValueReference = ObjectEcho,
        ObjectValue = ObjectEcho,
        ObjectVariable = ObjectEcho,
        AlignWithObject = ObjectEcho,
        /// <summary>
        /// 具名变量：引用项目的命名变量（ReferencedVariableName）
        /// </summary>
        NamedVariable = 5,
        Use_NamedType_Variable = NamedVariable,
        Variable = NamedVariable,
        /// <summary>
        /// RFID 序列号：递增类型（DrawRfid.IncType）
        /// </summary>
        Rfid = 6,
        DrawObject_Increasement = Rfid,
        SN = Rfid,
        /// <summary>
        /// 右侧数据源树与 Excel 一起判断的来源（不可直接编辑），没有窗口设置它
        /// </summary>
        ExcelURL = 7,
    }
}
