/*
 * Associates a file extension with a program in `HKEY_CLASSES_ROOT`. The extension key's default
 * value names a ProgID derived from the extension. Under that ProgID the description,
 * `DefaultIcon` and the open command are written.
 */
using Microsoft.Win32;

namespace VelnoTix.Utils
{
    /// <summary>
    /// 文件类型注册：把文件后缀关联到打开它的程序(ProgID)。
    /// </summary>
    public class FileTypeRegister
    {
        /// <summary>
        /// Writes the extension key, its ProgID with description and icon, and the open command.
        /// </summary>
        public static void RegisterFileType(FileTypeInfo typeInfo)
        {
            // Leading dots are trimmed and the rest is upper-cased, so ".lbl" gives
            // "LBL_FileType".
            string relationName = typeInfo.FileExtension.TrimStart('.').ToUpper() + "_FileType";

            // `CreateSubKey` opens the key if it exists, so registering again overwrites the
            // earlier default values.
            using (RegistryKey fileTypeKey = Registry.ClassesRoot.CreateSubKey(typeInfo.FileExtension))
            {
                // An empty value name sets the key's default value.
                fileTypeKey.SetValue("", relationName);
            }

            using (RegistryKey relationKey = Registry.ClassesRoot.CreateSubKey(relationName))
            {
                relationKey.SetValue("", typeInfo.FileDescription);
                using (RegistryKey iconKey = relationKey.CreateSubKey("DefaultIcon"))
                {
                    iconKey.SetValue("", typeInfo.FileIcoPath);
                }
                using (RegistryKey commandKey = relationKey.CreateSubKey(@"Shell\Open\Command"))
                {
                    // The exe path and `%1` are each quoted so paths with spaces arrive as single
                    // arguments. The shell replaces `%1` with the opened file's path.
                    commandKey.SetValue("", "\"" + typeInfo.FileExePath + "\" \"%1\"");
                }
            }
        }
    }
}
