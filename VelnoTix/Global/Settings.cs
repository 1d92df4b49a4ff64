/*
 * Fixed locations: a labels folder under the user's Personal directory, plus template, settings
 * and favorites folders beside the application base directory.
 */
using System;

namespace VelnoTix.Global
{
    public class Settings
    {
        public static readonly string MY_LABELS_FOLDER_NAME = "我的标签";
        public static readonly string MY_LABELS_FOLDER_PATH = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/" + MY_LABELS_FOLDER_NAME;

        /// <summary>
        /// These three paths are rebuilt on every read instead of being cached.
        /// </summary>
        public static string TEMPLATE_DIR => AppDomain.CurrentDomain.BaseDirectory + "/templates";
        public static string SETTINGS_DIR => AppDomain.CurrentDomain.BaseDirectory + "/settings";
        public static string FAVORITES_DIR => AppDomain.CurrentDomain.BaseDirectory + "/favorites";
    }
}
