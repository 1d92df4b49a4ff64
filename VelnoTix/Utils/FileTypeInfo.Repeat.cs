/*
 * Carries the four strings used to register a file type: extension, description, icon path and
 * executable path. Each has a plain get/set property over a private field, and three constructors
 * fill different subsets of the fields.
 */
namespace VelnoTix.Utils
{
    public class FileTypeInfo
    {
        /// <summary>
        /// 获取或设置后缀名
        /// </summary>
        public string FileExtension
        {
            get
            {
                return strFileExtension;
            }
            set
            {
                strFileExtension = value;
            }
        }

        /// <summary>
        /// 获取或设置文件类型描述
        /// </summary>
        public string FileDescription
        {
            get
            {
                return strFileFileDescription;
            }
            set
            {
                strFileFileDescription = value;
            }
        }

        /// <summary>
        /// 获取或设置图标路径
        /// </summary>
        public string FileIcoPath
        {
            get
            {
                return strFileIcoPath;
            }
            set
            {
                strFileIcoPath = value;
            }
        }

        /// <summary>
        /// 获取或设置程序执行路径
        /// </summary>
        public string FileExePath
        {
            get
            {
                return strFileExePath;
            }
            set
            {
                strFileExePath = value;
            }
        }

        #region 成员变量

        /// <summary>
        /// Every field starts as an empty string, so a property returns null only if null is
        /// assigned explicitly.
        /// </summary>
        private string strFileExtension = string.Empty;
        private string strFileFileDescription = string.Empty;
        private string strFileIcoPath = string.Empty;
        private string strFileExePath = string.Empty;

        #endregion 成员变量

        #region 构造方法

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="fileExtension">文件后缀名</param>
        public FileTypeInfo(string fileExtension)
        {
            // Only the extension is set; description, icon and executable path stay empty.
            strFileExtension = fileExtension;
        }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="icoPath">ico路径</param>
        /// <param name="exePath">exe路径</param>
        /// <param name="fileDescription">文件描述</param>
        public FileTypeInfo(string icoPath, string exePath, string fileDescription)
        {
            // This constructor fixes the extension to .sef and takes icon, executable and
            // description in that order, unlike the four-argument form. All parameters are
            // strings, so swapped arguments still compile.
            strFileExtension = ".sef";
            strFileFileDescription = fileDescription;
            strFileIcoPath = icoPath;
            strFileExePath = exePath;
        }

        /// <summary>
        /// 带参构造方法
        /// </summary>
        /// <param name="fileExtension">文件后缀名</param>
        /// <param name="fileFileDescription">文件描述</param>
        /// <param name="icoPath">ico路径</param>
        /// <param name="exePath">exe路径</param>
        public FileTypeInfo(string fileExtension, string fileFileDescription, string icoPath, string exePath)
        {
            // The order is extension, description, icon, executable. CheckFileTypeRegInfo calls
            // this form.
            strFileExtension = fileExtension;
            strFileFileDescription = fileFileDescription;
            strFileIcoPath = icoPath;
            strFileExePath = exePath;
        }

        #endregion 构造方法
    }
}
