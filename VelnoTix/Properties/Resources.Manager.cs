using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text.RegularExpressions;

namespace VelnoTix.Properties
{
    /// <summary>
    /// The resource manager and culture of Resources. The image files themselves are not at hand,
    /// so every image name gets a blank (transparent) placeholder bitmap, sized from the name where
    /// it holds one ("_20x20_…", "_32x32_…"), else 16x16.
    /// </summary>
    internal partial class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new BlankImageResourceManager();
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        // Toolbar backgrounds of two other editions; no property for them stands in the Designer files.
        internal static Bitmap zalterio => (Bitmap)ResourceManager.GetObject("zalterio", resourceCulture);

        internal static Bitmap talvalix_toolbar_background => (Bitmap)ResourceManager.GetObject("talvalix_toolbar_background", resourceCulture);

        internal static Bitmap talvalix_left => (Bitmap)ResourceManager.GetObject("talvalix_left", resourceCulture);
    }

    /// <summary>
    /// Hands back a blank bitmap for every image name.
    /// </summary>
    internal sealed class BlankImageResourceManager : ResourceManager
    {
        private static readonly Regex SizeInName = new Regex(@"(\d{1,3})[xX](\d{1,3})");

        public override object GetObject(string name)
        {
            return GetObject(name, null);
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            if (name == null) return null;
            int w = 16, h = 16;
            var m = SizeInName.Match(name);
            if (m.Success && int.Parse(m.Groups[1].Value) > 0 && int.Parse(m.Groups[2].Value) > 0)
            {
                w = int.Parse(m.Groups[1].Value);
                h = int.Parse(m.Groups[2].Value);
            }
            // A new bitmap on every call, as a resource file would give: callers may dispose it.
            return new Bitmap(w, h);
        }

        public override string GetString(string name)
        {
            return null;
        }

        public override string GetString(string name, CultureInfo culture)
        {
            return null;
        }
    }
}
