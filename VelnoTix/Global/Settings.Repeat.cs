/*
 * Static paths: the labels folder sits under the user's personal folder, the other folders under
 * the application base directory.
 */
using System;

namespace VelnoTix.Global
{
    public class Settings
    {
        public static readonly string MY_LABELS_FOLDER_NAME = "我的标签";
        /// <summary>
        /// Static initializers run in textual order, so the folder name above must stay declared
        /// first.
        /// </summary>
        public static readonly string MY_LABELS_FOLDER_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/" + MY_LABELS_FOLDER_NAME;
        /// <summary>
        /// Expression-bodied, so the path is rebuilt on each read.
        /// </summary>
        public static string TEMPLATE_DIR => AppDomain.CurrentDomain.BaseDirectory + "/templates";
        public static string SETTINGS_DIR => AppDomain.CurrentDomain.BaseDirectory + "/settings";
        public static string FAVORITES_DIR => AppDomain.CurrentDomain.BaseDirectory + "/favorites";
    }
}
