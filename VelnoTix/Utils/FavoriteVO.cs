/*
 * One favorites entry as stored in list.json: a guid key, an editable display name, the drawing
 * object's JSON and type name, and an optional Excel snapshot file name.
 */
using System;
using System.Windows.Forms;
using VelnoTix.Global;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.CloudModels;
using Newtonsoft.Json;

namespace VelnoTix.Utils
{
    public class FavoriteVO
    {
        /// <summary>
        /// Used when Newtonsoft.Json rebuilds entries from the file.
        /// </summary>
        public FavoriteVO() { }

        public FavoriteVO(string guid, string title, string json, string className)
        {
            this.Guid = guid;
            this.DisplayName = title;
            this.Json = json;
            this.ClassName = className;
        }

        public string Guid { get; set; }

        public string DisplayName { get; set; }

        public string Json { get; set; }

        public string ClassName { get; set; }

        /// <summary>
        /// 数据源快照文件名（用于自动打印）
        /// </summary>
        public string ExcelFileName { get; set; }
    }
}
