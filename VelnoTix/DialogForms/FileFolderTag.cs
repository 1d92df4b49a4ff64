namespace VelnoTix.DialogForms
{
    /// <summary>Kind of an entry of the file browser in ProjectOperationForm.</summary>
    public enum ItemType
    {
        Folder,
        File
    }

    /// <summary>
    /// Tag of a file browser entry (list item or folder combo item): kind, full path and shown name
    /// (the given alias, else the last part of the path, else the path itself, e.g. a drive root).
    /// </summary>
    public class FileFolderTag
    {
        public ItemType ItemType { get; }
        public string Path { get; }
        public string AliasName { get; set; }

        public FileFolderTag(ItemType itemType, string path, string aliasName = null)
        {
            ItemType = itemType;
            Path = path;
            string name = string.IsNullOrEmpty(path) ? "" : System.IO.Path.GetFileName(path.TrimEnd('\\', '/'));
            AliasName = !string.IsNullOrEmpty(aliasName) ? aliasName : (!string.IsNullOrEmpty(name) ? name : path);
        }

        public override string ToString()
        {
            return AliasName;
        }
    }

    /// <summary>A folder known to the file browser: shown name and full path.</summary>
    public class FileFolder
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
