/*************************************************************************************************
 * 描述：文件类型关联类。提供了一组用于注册／删除文件类型(ProgID)的方法，以及一组可用于获取某
 *          种文件类型的基本信息的方法。
 * ***********************************************************************************************/

using Microsoft.Win32;


namespace VelnoTix.Utils
{
    /// <summary>
    /// 文件类型信息
    /// </summary>
    public class FileTypeInfo
    {
        /// <summary>
        /// Each backing field starts as an empty string, so a property that is never set reads as
        /// empty rather than null.
        /// </summary>
        private string strFileExtension = string.Empty;
        private string strFileFileDescription = string.Empty;
        private string strFileIcoPath = string.Empty;
        private string strFileExePath = string.Empty;

        /// <summary>
        /// 文件类型信息
        /// </summary>
        public string FileExtension
        {
            get { return strFileExtension; }
            set { strFileExtension = value; }
        }

        /// <summary>
        /// 文件类型描述
        /// </summary>
        public string FileDescription
        {
            get { return strFileFileDescription; }
            set { strFileFileDescription = value; }
        }

        /// <summary>
        /// 文件图标地址
        /// </summary>
        public string FileIcoPath
        {
            get { return strFileIcoPath; }
            set { strFileIcoPath = value; }
        }

        /// <summary>
        /// 打开文件的程序地址
        /// </summary>
        public string FileExePath
        {
            get { return strFileExePath; }
            set { strFileExePath = value; }
        }

        /// <summary>
        /// 根据文件后缀获取文件注册信息
        /// </summary>
        /// <param name="fileExtension">文件后缀。如”.doc”</param>
        public FileTypeInfo(string fileExtension)
        {
            // Only the extension is filled in; the description, icon and program paths stay empty.
            strFileExtension = fileExtension;
        }

        /// <summary>
        /// 文件类型及处理的构造函数
        /// </summary>
        /// <param name="icoPath">后缀文件的图标地址</param>
        /// <param name="exePath">打开后缀文件的程序</param>
        /// <param name="fileDescription">文件的默认具体描述</param>
        public FileTypeInfo(string icoPath, string exePath, string fileDescription)
        {
            // This overload always uses the .sef extension; only the other three values come from
            // the arguments.
            strFileExtension = ".sef";
            strFileFileDescription = fileDescription;
            strFileIcoPath = icoPath;
            strFileExePath = exePath;
        }

        /// <summary>
        /// 文件类型及处理的构造函数
        /// </summary>
        /// <param name="fileExtension">标识文件类型的后缀名。如”.doc”</param>
        /// <param name="fileFileDescription">此种文件的简要描述</param>
        /// <param name="icoPath">后缀文件的图标地址</param>
        /// <param name="exePath">打开后缀文件的程序</param>
        public FileTypeInfo(string fileExtension, string fileFileDescription, string icoPath, string exePath)
        {
            // The argument order differs from the three-argument overload: here the description
            // comes second, while there it comes last, after the icon and program paths.
            strFileExtension = fileExtension;
            strFileFileDescription = fileFileDescription;
            strFileIcoPath = icoPath;
            strFileExePath = exePath;
        }
    }
}
