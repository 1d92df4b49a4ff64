/*
 * Creates each missing folder in the directory part of a backslash-separated file path, one level
 * at a time. It does nothing when the file already exists.
 */
using System.IO;

namespace VelnoTix.Utils
{
    public class FileUtil
    {
        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="fileFullPath"></param>
        public static void CreateDir(string fileFullPath)
        {
            if (File.Exists(fileFullPath))
            {
                return;
            }
            // A path with no backslash makes LastIndexOf return -1, so Substring throws.
            string dirPath = fileFullPath.Substring(0, fileFullPath.LastIndexOf('\\'));
            string[] dirArr = dirPath.Split('\\');
            if (dirArr.Length > 1)
            {
                // The first segment, such as a drive "C:", is never created. For C:\a\b\f.txt it
                // checks C:\a and then C:\a\b.
                string path = dirArr[0];
                for (int i = 1; i < dirArr.Length; i++)
                {
                    path = path + "\\" + dirArr[i];
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                }
            }
        }

    }
}
