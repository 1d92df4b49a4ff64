/*
 * Declares the enumerations for fills, alignment, language, line styles, table edits, textures and
 * vertical alignment. Several enums carry alias members that share a value with an earlier member,
 * so parsing either name gives the same value. Turning such a value back into a name with
 * Enum.ToString or Enum.GetName may return any of the names that share it. Values are not all
 * zero-based: a default LineStyle is Solid (0), not None (1000).
 */
namespace Vellevia.LibCore
{
    /// <summary>
    /// 扩展的填充样式
    /// </summary>
    public enum HatchStyleEx
    {
        /// <summary>无</summary>
        None = 1000,
        /// <summary>白色</summary>
        White = 1001,
        /// <summary>黑色</summary>
        Black = 1002,
    }

    /// <summary>
    /// 水平对齐方式
    /// </summary>
    public enum HorizontalAlignment
    {
        /// <summary>左对齐</summary>
        Left = 1,
        /// <summary>居中</summary>
        Center = 2,
        /// <summary>右对齐</summary>
        Right = 3,
        /// <summary>两端对齐</summary>
        FullJustify = 4,
        // 其它窗口中的写法
        HorCenter = Center,
        /// <summary>
        /// Justify has FullJustify's value 4, so one switch cannot hold separate case labels for
        /// both; the compiler rejects duplicate case values.
        /// </summary>
        Justify = FullJustify,
    }

    /// <summary>
    /// 语言
    /// </summary>
    public enum LanguageDef
    {
        /// <summary>简体中文</summary>
        LAN_CHS = 0,
        /// <summary>英文</summary>
        LAN_EN = 1,
    }

    /// <summary>
    /// 线条样式
    /// </summary>
    public enum LineStyle
    {
        /// <summary>无</summary>
        None = 1000,
        /// <summary>实线</summary>
        Solid = 0,
        /// <summary>虚线</summary>
        Dash = 1,
        /// <summary>点线</summary>
        Dot = 2,
        /// <summary>点划线</summary>
        DashDot = 3,
        /// <summary>双点划线</summary>
        DashDotDot = 4,
        // 其它窗口中“无线条”的写法（与 None 同值；列举线型的列表都按值跳过 None）
        Transparent = None,
        /// <summary>
        /// Every alias from Transparent down equals 1000, so a comparison with LineStyle.None also
        /// matches all of them.
        /// </summary>
        LineDriverNull = None,
        无 = None,
        initial = None,
        // 新建条码、排列文字时的写法（新对象不带边框，与 None 同值）
        LightHorizontal = None,
        Stratchy = None,
    }

    /// <summary>
    /// 表格变更操作
    /// </summary>
    public enum TableChanged
    {
        /// <summary>
        /// The fourteen operations run from 0 through 13 with no gaps, so a new operation should
        /// take 14 to leave earlier stored values unchanged.
        /// </summary>
        InsertRow = 0,
        InsertColumn = 1,
        DeleteRow = 2,
        DeleteColumn = 3,
        Join = 4,
        Split = 5,
        SetRowHeight = 6,
        SetColumnWidth = 7,
        SameColumnWidth = 8,
        SameRowHeight = 9,
        SetRowNum = 10,
        SetColumnNum = 11,
        SetLineWidth = 12,
        KeepTableBounds = 13,
        // 表格工具栏中的写法
        insertRow = InsertRow,
        /// <summary>
        /// These aliases differ from the main names only in case and carry the same values, so both
        /// spellings parse to one operation.
        /// </summary>
        insertColumn = InsertColumn,
        deleteRow = DeleteRow,
        deleteColumn = DeleteColumn,
        joinCell = Join,
        splitCell = Split,
        rowHeight = SetRowHeight,
        columnWidth = SetColumnWidth,
        sameColumnWidth = SameColumnWidth,
        sameRowHeight = SameRowHeight,
    }

    /// <summary>
    /// 纹理样式
    /// </summary>
    public enum TextureStyle
    {
        /// <summary>
        /// Members after None take implicit consecutive values in listed order, which is text
        /// order, not suffix order: Brick8 is 8, Cloth1 is 9, Cloth10 is 10, Cloth19 is 19 and
        /// Cloth2 is 20. Inserting a member shifts every later value.
        /// </summary>
        None = 0,
        Brick1,
        Brick2,
        Brick3,
        Brick4,
        Brick5,
        Brick6,
        Brick7,
        Brick8,
        Cloth1,
        Cloth10,
        Cloth11,
        Cloth12,
        Cloth13,
        Cloth14,
        Cloth15,
        Cloth16,
        Cloth17,
        Cloth18,
        Cloth19,
        Cloth2,
        Cloth20,
        Cloth21,
        Cloth3,
        Cloth4,
        Cloth5,
        Cloth6,
        Cloth7,
        Cloth8,
        Cloth9,
        Environmental1,
        Environmental2,
        Environmental3,
        Environmental4,
        Environmental5,
        Leather1,
        Leather2,
        Leather3,
        Leather4,
        Leather5,
        Leather6,
        Leather7,
        Metal1,
        Metal2,
        Pattern1,
        Pattern10,
        Pattern11,
        Pattern12,
        Pattern13,
        Pattern14,
        Pattern15,
        Pattern16,
        Pattern17,
        Pattern18,
        Pattern19,
        Pattern2,
        Pattern3,
        Pattern4,
        Pattern5,
        Pattern6,
        Pattern7,
        Pattern8,
        Pattern9,
        Wood1,
        Wood2,
        Wood3,
        Wood4,
    }

    /// <summary>
    /// 垂直对齐方式
    /// </summary>
    public enum VerticalAlignment
    {
        /// <summary>顶部</summary>
        Top = 1,
        /// <summary>居中</summary>
        Middle = 2,
        /// <summary>底部</summary>
        Bottom = 3,
        // 其它窗口中的写法
        Center = Middle,
        VerCenter = Middle,
    }
}
