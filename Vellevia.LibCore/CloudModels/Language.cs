/*
 * Holds three static string-to-string dictionaries shared by all code in the process.
 */
using System.Collections.Generic;

namespace Vellevia.LibCore.CloudModels
{
    public partial class Language
    {
        /// <summary>
        /// Starts null, as does oldlang, so reading either before assignment needs a null check.
        /// </summary>
        public static Dictionary<string, string> lang = null;

        public static Dictionary<string, string> oldlang = null;

        /// <summary>
        /// Starts empty rather than null, so entries can be added directly.
        /// </summary>
        public static Dictionary<string, string> getlang = new Dictionary<string, string>();
    }
}
