/*
 * A static text hook that hands each English string back as given.
 */
using Vellevia.LibCore.CloudModels;
using System.Windows.Forms;

namespace Vellevia.LibCore.Config
{
    public class Lang
    {
        /// <summary>
        /// 从英文翻译为其他语言
        /// </summary>
        /// <param name="engString"></param>
        /// <returns></returns>
        public static string Tr(string engString)
        {
            // No lookup happens, so null or empty input returns unchanged.
            return engString;
        }

    }
}
