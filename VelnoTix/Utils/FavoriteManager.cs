/*
 * Keeps a favorites list of drawing objects as a JSON file in the favorites folder. Each entry
 * stores the object's own JSON (with type names), its type's full name, a guid key, a display name
 * and, for Excel-bound objects, the file name of an XML snapshot of the global Excel data. Add,
 * remove and rename all follow load, modify, save. Because LoadFavoriteListForUpdate returns null
 * on an unreadable file, those writers stop instead of overwriting the file with an empty list.
 * The snapshot lets TryRestoreExcelSource put data back into ShareMemery.PrintExcel, GlobalParam
 * and the main form's Excel form. IsFavoriteExcelCompatible checks the snapshot's columns against
 * the current data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VelnoTix.Global;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.CloudModels;
using Newtonsoft.Json;
using System.IO;
using System.Data;

namespace VelnoTix.Utils
{
    public class FavoriteManager
    {
        /// <summary>
        /// Public and writable, so it can be pointed elsewhere; it joins the folder with a forward
        /// slash.
        /// </summary>
        public static string FAVORITELIST_FILEPATH = Settings.FAVORITES_DIR + "/list.json";

        /// <summary>
        /// Writes type names into the JSON, so a favorite can be rebuilt as its concrete DrawObject
        /// subtype.
        /// </summary>
        private static JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };

        //return > 0: 返回长度; < 0: 已存在或失败
        public static int AddDrawObject(DrawObject drawObject)
        {
            try
            {
                string guid = System.Guid.NewGuid().ToString(); //数据源唯一名用guid
                // Duplicate detection below compares this exact string, so two objects count as
                // the same only if they serialize identically.
                string drawObjJson = JsonConvert.SerializeObject(drawObject, jsonSerializerSettings);
                var type = drawObject.GetType();
                FavoriteVO newObj = new FavoriteVO(guid, drawObject.Title, drawObjJson, type.FullName);

                // A null result means the existing file could not be read. Adding then returns -1
                // and leaves the file untouched.
                List<FavoriteVO> list = LoadFavoriteListForUpdate();
                if (list == null)
                    return -1;

                //是否已存在
                foreach (FavoriteVO o in list)
                {
                    if (o.Json == newObj.Json)
                    {
                        return -1;
                    }
                }

                // 自动打印：如果是 Excel 控件，保存数据源快照供收藏回调使用
                if (drawObject.IsBdExcel)
                {
                    // When there is no global data or it has no rows, the snapshot name stays null
                    // and the entry is saved without one.
                    newObj.ExcelFileName = SaveExcelSnapshot(guid, ShareMemery.PrintExcel);
                }

                // 保留快照文件，供收藏回调恢复数据源
                list.Add(new FavoriteVO(guid, drawObject.Title, drawObjJson, type.FullName) { ExcelFileName = newObj.ExcelFileName });
                SaveFavoriteList(list);
                // The new length is returned; for example, adding to a list of 3 returns 4.
                return list.Count;
            }
            catch (Exception)
            {

            }
            return -1;
        }

        /// <summary>
        /// 保存 Excel 数据源快照到文件，用于收藏
        /// </summary>
        private static string SaveExcelSnapshot(string guid, PrintExcelModel model)
        {
            try
            {
                if (model == null || model.ExcelData == null || model.ExcelData.Rows.Count == 0)
                    return null;

                // The snapshot is named after the entry's guid, so each favorite has its own file
                // next to list.json.
                string fileName = guid + ".excel.xml";
                string path = Path.Combine(Global.Settings.FAVORITES_DIR, fileName);

                DataSet ds = new DataSet();
                // A copy is added because a DataTable that already belongs to another DataSet
                // cannot be added to a second one.
                ds.Tables.Add(model.ExcelData.Copy());

                using (StringWriter writer = new StringWriter())
                {
                    // Written without a schema, so reading it back infers the columns from the
                    // XML.
                    ds.WriteXml(writer);
                    File.WriteAllText(path, writer.ToString(), Encoding.UTF8);
                }

                return fileName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 从收藏文件恢复 Excel 数据源到全局，并更新 ExcelForm（如果已打开）
        /// </summary>
        public static bool TryRestoreExcelSource(DrawObject drawObject, FavoriteVO vo)
        {
            try
            {
                // Only Excel-bound objects are restored; every early exit returns false and leaves
                // the global state unchanged.
                if (drawObject == null || vo == null || !drawObject.IsBdExcel)
                    return false;

                // 当前全局已有数据源，不覆盖
                if (ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null
                    && ShareMemery.PrintExcel.ExcelData.Rows.Count > 0)
                    return false;

                if (string.IsNullOrEmpty(vo.ExcelFileName))
                    return false;

                string path = Path.Combine(Global.Settings.FAVORITES_DIR, vo.ExcelFileName);
                if (!File.Exists(path))
                    return false;

                DataSet ds = new DataSet();
                // DTD processing is prohibited; a file with a DTD throws, which the catch turns
                // into false.
                using (XmlReader reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    ds.ReadXml(reader);
                }
                if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                    return false;

                DataTable table = ds.Tables[0];
                // The column list is built from the restored table in column order, matching what
                // IsFavoriteExcelCompatible later compares.
                ShareMemery.PrintExcel = new PrintExcelModel
                {
                    ExcelData = table,
                    ColumnName = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList()
                };

                GlobalParam.Category = Vellevia.LibCore.Enums.DBCategory.Excel;
                GlobalParam.FirstIsTitle = true;
                GlobalParam.ConnectionString = "";
                GlobalParam.TableName = "";

                // The Excel form is created if it is missing or disposed, then given the table as
                // both its current and original data.
                MainForm main = MainForm.Instance;
                if (main != null)
                {
                    if (main.m_excelForm == null || main.m_excelForm.IsDisposed)
                    {
                        main.m_excelForm = new ExcelForm();
                    }
                    main.m_excelForm.mainDataTable = table;
                    main.m_excelForm.originalDataTable = table;
                    main.m_excelForm.IsSaveExcel = true;
                    main._isOpen = true;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 检查收藏的 Excel 快照列是否与当前全局数据源列一致
        /// </summary>
        public static bool IsFavoriteExcelCompatible(DrawObject drawObject, FavoriteVO vo)
        {
            try
            {
                if (drawObject == null || vo == null || !drawObject.IsBdExcel)
                    return true;

                // The method returns true in every case where nothing can be compared, including
                // errors. It returns false only when both column lists exist and differ.
                if (ShareMemery.PrintExcel == null || ShareMemery.PrintExcel.ExcelData == null
                    || ShareMemery.PrintExcel.ExcelData.Rows.Count == 0)
                    return true;  // 当前无数据源，可以恢复

                if (string.IsNullOrEmpty(vo.ExcelFileName))
                    return true;  // 无快照信息，放行

                string path = Path.Combine(Global.Settings.FAVORITES_DIR, vo.ExcelFileName);
                if (!File.Exists(path))
                    return true;

                DataSet ds = new DataSet();
                using (XmlReader reader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    ds.ReadXml(reader);
                }
                if (ds.Tables.Count == 0)
                    return true;

                // 提取收藏快照的列名
                var favColumns = ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
                var curColumns = ShareMemery.PrintExcel.ExcelData.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();

                // Names and order must both match; for example, A,B against B,A gives false.
                return favColumns.SequenceEqual(curColumns);
            }
            catch
            {
                return true;
            }
        }

        public static void RemoveDrawObject(string guid)
        {
            List<FavoriteVO> list = LoadFavoriteListForUpdate();
            if (list == null)
                return;

            // Ends as the index of the first entry with this guid; found tells whether there was
            // one.
            int count = -1;
            bool found = false;
            foreach (FavoriteVO o in list)
            {
                count++;
                if (o.Guid == guid)
                {
                    found = true;
                    break;
                }
            }

            if (!found)
                return;

            FavoriteVO removed = list[count];
            list.RemoveAt(count);
            // The list is saved before the snapshot is deleted, so a failed delete, which is
            // swallowed, does not affect the list. Errors from saving are not caught here.
            SaveFavoriteList(list);

            // 清理快照文件
            try
            {
                if (removed != null && !string.IsNullOrEmpty(removed.ExcelFileName))
                {
                    string path = Path.Combine(Global.Settings.FAVORITES_DIR, removed.ExcelFileName);
                    if (File.Exists(path)) File.Delete(path);
                }
            }
            catch { }
        }

        public static void RenameDrawObject(string guid, string name)
        {
            List<FavoriteVO> list = LoadFavoriteListForUpdate();
            if (list == null)
                return;

            foreach (FavoriteVO o in list)
            {
                if (o.Guid == guid)
                {
                    o.DisplayName = name;
                    break;
                }
            }

            // The list is written even when no entry has this guid.
            SaveFavoriteList(list);
        }

        /// <summary>
        /// 获取收藏列表
        /// </summary>
        /// <returns></returns>
        public static List<FavoriteVO> LoadFavoriteList()
        {
            // 读不出的列表按空列表显示
            return LoadFavoriteListForUpdate() ?? new List<FavoriteVO>();
        }

        /// <summary>  
        /// 保存收藏列表
        /// </summary>  
        private static void SaveFavoriteList(List<FavoriteVO> list)
        {
            // No type-name settings are needed here, since each entry's DrawObject is already a
            // JSON string inside Json.
            string strJson = JsonConvert.SerializeObject(list);
            File.WriteAllText(FAVORITELIST_FILEPATH, strJson);
        }

        /// <summary>
        /// Loads the list for modification; returns null when the existing file cannot be read or parsed.
        /// </summary>
        private static List<FavoriteVO> LoadFavoriteListForUpdate()
        {
            try
            {
                // A missing file counts as an empty list, so the first add creates it.
                if (!File.Exists(FAVORITELIST_FILEPATH))
                    return new List<FavoriteVO>();

                var list = JsonConvert.DeserializeObject<List<FavoriteVO>>(File.ReadAllText(FAVORITELIST_FILEPATH));
                // A file containing JSON null also yields an empty list.
                return list == null ? new List<FavoriteVO>() : list;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
