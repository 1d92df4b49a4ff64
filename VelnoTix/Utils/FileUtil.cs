/*
 * Creates every missing folder on the path leading up to a file, splitting the path on backslashes
 * only.
 */
using System;
using System.IO;

namespace VelnoTix.Utils
{
    public class FileUtil
    {
        #region 创建任意目录

        public static void CreateDir(string fileFullPath)
        {
            if (File.Exists(fileFullPath))
                return;

            // A path with no backslash throws, since LastIndexOf returns -1.
            string dir = fileFullPath.Substring(0, fileFullPath.LastIndexOf("\\"));
            string[] dirArr = dir.Split('\\');
            if (dirArr.Length > 1)
            {
                // For C:\a\b\f.txt this checks C:\a, then C:\a\b; the drive part is never created.
                string temp = dirArr[0];
                for (int i = 1; i < dirArr.Length; i++)
                {
                    temp = temp + "\\" + dirArr[i];
                    if (!System.IO.Directory.Exists(temp))
                    {
                        System.IO.Directory.CreateDirectory(temp);
                    }
                }
            }
        }
        #endregion

    }
}
