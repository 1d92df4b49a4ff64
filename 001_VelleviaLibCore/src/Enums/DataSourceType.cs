namespace Vellevia.LibCore.Enums
{
    /// <summary>
    /// 元素内容的数据来源（数据源面板）。各属性窗口用的名称不同，一律列在这里；
    /// ObjectVariable 与 ObjectValueReference 是同一来源（设置与打印两处的写法）
    /// </summary>
    public enum DataSourceType
    {
        /// <summary>
        /// 无数据源，内容即输入的文字
        /// </summary>
        None = 0,
        No_DataSource,
        SingleContent,
        Fill,
        DirectVariable,
        Variable,
        VariableElement,
        /// <summary>
        /// 引用项目的命名变量（ReferencedVariableName）
        /// </summary>
        NamedVariable,
        Named_Variable,
        Use_NamedType_Variable,
        ScriptVariable,
        Compound,
        /// <summary>
        /// 引用另一个元素的内容（ReferencedObjectName）
        /// </summary>
        ObjectValueReference,
        ObjectValue,
        ObjectEcho,
        ReferencType_Variable,
        AlignWithObject,
        /// <summary>
        /// 序号
        /// </summary>
        NewSerial,
        Serial,
        SN,
        Serial_number,
        Serial_Number,
        Increment,
        DrawObject_Increasement,
        /// <summary>
        /// Excel 数据
        /// </summary>
        Excel,
        Excel_Input,
        ExcelURL,
        BdExcel,
        BarCode,
        Rfid,
        nds,
        ObjectVariable = ObjectValueReference,
    }
}
