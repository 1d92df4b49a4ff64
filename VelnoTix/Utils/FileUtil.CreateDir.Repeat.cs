/*
 * Creates the missing parent folders of a file path so that a file can then be written there.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace VelnoTix.Utils
{
    public class FileUtil
    {

        /// <summary>
        /// The path needs at least one backslash, or Substring throws. C:\a\b\f.txt splits into C:,
        /// a and b, and the method creates C:\a and then C:\a\b. The first segment is never
        /// created, and C:\f.txt creates nothing.
        /// </summary>
        public static void CreateDir(string fileFullPath)
        {
            if (File.Exists(fileFullPath))
            {
                return;
            }
            else
            {
                string tmpDir = fileFullPath.Substring(0, fileFullPath.LastIndexOf('\\'));
                string[] paths = tmpDir.Split('\\');
                if (paths.Length > 1)
                {
                    string p = paths[0];
                    for (int i = 1; i < paths.Length; i++)
                    {
                        p = p + "\\" + paths[i];
                        if (!Directory.Exists(p))
                        {
                            Directory.CreateDirectory(p);
                        }
                    }
                }
            }
        }
    }
}
