/*
 * Fold and visibility flags for each property palette section, plus the file name used for them.
 */
namespace VelnoTix.LayoutSettings
{
    internal class PropertyPaletteSettings
    {
        /// <summary>
        /// Static but not readonly, so it can be reassigned at run time.
        /// </summary>
        public static string FILE_NAME = "propertyPaletteSettings.json";

        public bool PpPageFolded { get; set; }

        /// <summary>
        /// Visibility flags default to true and fold flags to false, so a new instance shows every
        /// section unfolded except color.
        /// </summary>
        public bool PpPageVisible { get; set; } = true;

        public bool PpTextFolded { get; set; }
        public bool PpTextVisible { get; set; } = true;

        public bool PpLayoutFolded { get; set; }
        public bool PpLayoutVisible { get; set; } = true;

        public bool PpDrawFolded { get; set; }
        public bool PpDrawVisible { get; set; } = true;

        public bool PpTableFolded { get; set; }
        public bool PpTableVisible { get; set; } = true;

        /// <summary>
        /// Unlike the other sections, color starts hidden because this flag has no initializer.
        /// </summary>
        public bool PpColorVisible { get; set; }
        public bool PpColorFolded { get; set; }


        public bool PpShearBoxFolded { get; set; }
        public bool PpShearBoxVisible { get; set; } = true;
    }
}
