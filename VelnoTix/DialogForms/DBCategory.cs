namespace Vellevia.LibCore.Enums
{
    /// <summary>
    /// Kind of data source behind GlobalParam.Category and the data panels (DatabaseForm, ExcelForm, OpenDBForm).
    /// </summary>
    public enum DBCategory
    {
        Excel,
        Access,
        SQL,
        MySql,
        ORACLE,
        File,
        EXCEL,
        开放EXCEL
    }
}
