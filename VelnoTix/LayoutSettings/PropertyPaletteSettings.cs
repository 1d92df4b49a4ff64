/*
 * Plain flags for each property-palette group, one visible and one folded flag per group; every
 * group starts shown and unfolded except the color group, which starts hidden.
 */
namespace VelnoTix.LayoutSettings
{
    internal class PropertyPaletteSettings
    {
        //页面区域分组
        public bool PpPageVisible { get; set; } = true;
        //文字区域分组
        public bool PpTextVisible { get; set; } = true;
        //布局区域分组
        public bool PpLayoutVisible { get; set; } = true;
        //绘图区域分组
        public bool PpDrawVisible { get; set; } = true;
        //表格区域分组
        public bool PpTableVisible { get; set; } = true;
        //切割框区域分组
        public bool PpShearBoxVisible { get; set; } = true;
        //页面区域分组
        public bool PpPageFolded { get; set; } = false;
        //文字区域分组
        public bool PpTextFolded { get; set; } = false;
        //布局区域分组
        public bool PpLayoutFolded { get; set; } = false;
        //绘图区域分组
        public bool PpDrawFolded { get; set; } = false;
        //表格区域分组
        public bool PpTableFolded { get; set; } = false;
        //颜色区域是否显示
        public bool PpColorVisible { get; set; } = false;
        //颜色区域
        public bool PpColorFolded { get; set; } = false;
        //切割框
        public bool PpShearBoxFolded { get; set; } = false;

        /// <summary>
        /// Only names the JSON file; this class has no load or save of its own, so the defaults
        /// above apply until something else fills the properties.
        /// </summary>
        public static string FILE_NAME = "propertyPaletteSettings.json";
    }
}
