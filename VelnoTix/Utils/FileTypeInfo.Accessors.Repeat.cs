/*
 * Holds the four values used to register a file type: extension, description, icon path and
 * executable path. Each value starts as an empty string, and the constructors differ only in which
 * values they fill.
 */
namespace VelnoTix.Utils
{
    public class FileTypeInfo
    {
        /// <summary>
        /// Leaves the description, icon path and executable path empty.
        /// </summary>
        public FileTypeInfo(string fileExtension)
        {
            strFileExtension = fileExtension;
        }
        /// <summary>
        /// Takes the icon path, then the executable path, then the description, which is a
        /// different order from the four-argument form. It fixes the extension to .sef.
        /// </summary>
        public FileTypeInfo(string icoPath, string exePath, string fileDescription)
        {
            strFileExtension = ".sef";
            strFileFileDescription = fileDescription;
            strFileIcoPath = icoPath;
            strFileExePath = exePath;
        }
        public FileTypeInfo(string fileExtension, string fileFileDescription, string icoPath, string exePath)
        {
            strFileExtension = fileExtension;
            strFileFileDescription = fileFileDescription;
            strFileIcoPath = icoPath;
            strFileExePath = exePath;
        }

        private string strFileExtension = string.Empty;
        public string FileExtension
        {
            get { return strFileExtension; }
            set { strFileExtension = value; }
        }
        private string strFileFileDescription = string.Empty;
        public string FileDescription
        {
            get { return strFileFileDescription; }
            set { strFileFileDescription = value; }
        }
        private string strFileIcoPath = string.Empty;
        public string FileIcoPath
        {
            get { return strFileIcoPath; }
            set { strFileIcoPath = value; }
        }
        private string strFileExePath = string.Empty;
        public string FileExePath
        {
            get { return strFileExePath; }
            set { strFileExePath = value; }
        }
    }
}
