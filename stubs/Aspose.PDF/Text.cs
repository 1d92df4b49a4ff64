// Stand-in for the outside Aspose.PDF library: the font repository finds fonts installed on the
// system by family name and keeps the sources and substitutions the program adds.
using System.Collections.Generic;
using System.Drawing;

namespace Aspose.Pdf.Text
{
    public class Font
    {
        public string FontName { get; }
        public Font(string fontName) { FontName = fontName; }
    }

    public abstract class FontSource { }

    public class FolderFontSource : FontSource
    {
        public string FolderPath { get; }
        public FolderFontSource(string folderPath) { FolderPath = folderPath; }
    }

    public class OriginalFontSpecification
    {
        public string OriginalFontName { get; set; }
        public bool IsEmbedded { get; set; }
        public bool IsSubstitutionUnavoidable { get; set; }
    }

    public abstract class FontSubstitution { }

    public abstract class CustomFontSubstitutionBase : FontSubstitution
    {
        public virtual bool TrySubstitute(OriginalFontSpecification originalFontSpecification, out Font substitutionFont)
        {
            substitutionFont = null;
            return false;
        }
    }

    public static class FontRepository
    {
        public static List<FontSource> Sources { get; } = new List<FontSource>();
        public static List<FontSubstitution> Substitutions { get; } = new List<FontSubstitution>();

        /// <summary>Returns the installed font family of that name; throws when there is none.</summary>
        public static Font FindFont(string fontName)
        {
            using (var family = new FontFamily(fontName))
                return new Font(family.Name);
        }
    }
}
