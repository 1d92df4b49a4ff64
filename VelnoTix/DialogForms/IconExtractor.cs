using System;
using System.Drawing;
using System.IO;

namespace Vellevia.Utils
{
    /// <summary>
    /// Icons for the file browsers (ProjectOperationForm, NewProjectForm): the icon associated with a file, and a
    /// folder icon (the system application icon stands in for the shell folder icon). Null when none can be had.
    /// </summary>
    public static class IconExtractor
    {
        public static Icon GetFileIcon(string path)
        {
            try
            {
                return File.Exists(path) ? Icon.ExtractAssociatedIcon(path) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Icon GetFolderIcon(string path, bool small)
        {
            return Directory.Exists(path) ? SystemIcons.Application : null;
        }
    }
}
