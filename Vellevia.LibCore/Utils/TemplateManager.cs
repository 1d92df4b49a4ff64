/*
 * Stores user label templates on disk, with one folder per printer series under the application's
 * Templates directory. Each series keeps a templates.json that lists its kinds and their page
 * models, and each template's project is written as a separate .set file. Public methods load that
 * list with GetTemplateKinds, change it in memory and write it back with SaveTemplates, so every
 * change reads and rewrites the whole file. T50Plus and T50Pro share one list file. Most public
 * methods swallow I/O and parse errors and report them only as null or false, or not at all.
 */
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Newtonsoft.Json;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System;

namespace Vellevia.LibCore.Utils
{
    public class TemplateManager
    {

        /// <summary>
        /// All three bases sit under the application base directory and end in a separator, so
        /// series names are appended directly.
        /// </summary>
        static readonly string TemplateBasePath = AppDomain.CurrentDomain.BaseDirectory + "Templates\\DIY\\";
        static readonly string RecentTemplateBasePath = AppDomain.CurrentDomain.BaseDirectory + @"Templates\RecentFiles\";
        static readonly string CommonTemplateBasePath = AppDomain.CurrentDomain.BaseDirectory + @"Templates\Common\";


        /// <summary>
        /// Gets the template kinds(获取模板种类)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系统)</param>
        /// <returns></returns>
        public static List<LabelKindVO> GetTemplateKinds(PrinterSerieVO printerSerie)
        {
            // A missing or empty store gives an empty list. Returns null when the store cannot be
            // read; callers that iterate the result without checking for null will throw.
            try
            {
                // T50Pro is read from the T50Plus list; SaveTemplates applies the same mapping, so
                // reads and writes use the same file.
                if (printerSerie.PrinterSerie == PrinterSeries.T50Plus || printerSerie.PrinterSerie == PrinterSeries.T50Pro)
                {
                    printerSerie = new PrinterSerieVO() { PrinterSerie = PrinterSeries.T50Plus };
                }
                string JsonPath = GetTemplateJsonPath(printerSerie);
                if (!System.IO.File.Exists(JsonPath))
                {
                    // Creates the series folder and an empty file.
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(JsonPath));
                    System.IO.File.Create(JsonPath).Dispose();
                }
                string json = System.IO.File.ReadAllText(JsonPath);
                // An empty file deserializes to null, which becomes an empty list here.
                return JsonConvert.DeserializeObject<List<LabelKindVO>>(json) ?? new List<LabelKindVO>();
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        public static List<LabelKindVO> GetRecentTemplateKinds()
        {
            try
            {
                // Unlike GetTemplateKinds, this creates no directory, and an empty file
                // deserializes to null rather than to an empty list.
                string JsonPath = GetRecentTemplateJsonPath();
                if (!System.IO.File.Exists(JsonPath))
                {
                    System.IO.File.Create(JsonPath).Dispose();
                }
                string json = System.IO.File.ReadAllText(JsonPath);
                return JsonConvert.DeserializeObject<List<LabelKindVO>>(json);
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        public static List<string> GetCommonTemplate(PrinterSerieVO printerSerie, out string templateJsonPath)
        {

            // Here T50S joins T50Plus and T50Pro on the T50Plus list, unlike the DIY methods.
            if (printerSerie.PrinterSerie == PrinterSeries.T50Plus || printerSerie.PrinterSerie == PrinterSeries.T50Pro || printerSerie.PrinterSerie == PrinterSeries.T50S)
            {
                printerSerie = new PrinterSerieVO() { PrinterSerie = PrinterSeries.T50Plus };
            }
            else if (printerSerie.PrinterSerie == PrinterSeries.T80Pro)
            {
                printerSerie = new PrinterSerieVO() { PrinterSerie = PrinterSeries.T80Pro };
            }
            // Set before the try, so the caller gets the path even when reading fails and null is
            // returned.
            templateJsonPath = GetCommonTemplateJsonPath(printerSerie);
            try
            {
                if (!System.IO.File.Exists(templateJsonPath))
                {
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(templateJsonPath));
                    // Seeds the new file with an empty JSON array, which deserializes to an empty
                    // list.
                    System.IO.File.WriteAllText(templateJsonPath, "[]");
                }
                string json = System.IO.File.ReadAllText(templateJsonPath);
                return JsonConvert.DeserializeObject<List<string>>(json) ?? new List<string>();
            }
            catch (Exception ex)
            {

            }
            return null;
        }

        /// <summary>
        /// Adds the template folder(添加模板文件)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系列)</param>
        /// <param name="folderName">Name of the folder(文件夹名字)</param>
        /// <returns></returns>
        public static bool AddTemplateFolder(PrinterSerieVO printerSerie, string folderName)
        {
            try
            {
                // A null result from a failed read is treated as an empty list, so the list saved
                // below then holds only the new kind.
                List<LabelKindVO> list = GetTemplateKinds(printerSerie);
                if (list == null)
                {
                    list = new List<LabelKindVO>();
                }
                for (int i = 0; i < list.Count; i++)
                {
                    // Exact, case-sensitive name match; a duplicate returns false before anything
                    // is created.
                    if (folderName == list[i].KindName)
                    {
                        return false;
                    }
                }

                LabelKindVO labelKindVO = new LabelKindVO();
                labelKindVO.KindName = folderName;
                labelKindVO.ImageKey = "DIY.png";
                list.Add(labelKindVO);
                // The folder path uses the series as passed, without the T50Pro to T50Plus mapping
                // that is applied to the list file.
                var siblingTempletePath = TemplateBasePath + printerSerie.PrinterSerie.ToString() + "\\" + folderName;
                if (!System.IO.Directory.Exists(siblingTempletePath))
                {
                    System.IO.Directory.CreateDirectory(siblingTempletePath);
                }
                // Writes the whole updated list back; SaveTemplates swallows its own failures, so
                // true can be returned even when nothing was saved.
                SaveTemplates(printerSerie, list);
                return true; ;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the template(增加模板)
        /// </summary>
        /// <param name="projectVO">The project vo(项目VO)</param>
        /// <param name="folderName">Name of the folder(文件夹名字)</param>
        /// <param name="templateName">Name of the template(模板名字)</param>
        /// <returns>false when the template could not be saved</returns>
        public static bool AddTemplate(ProjectVO projectVO, string folderName, string templateName)
        {
            try
            {
                // Guarantees that at least one page is serialized; this placeholder page is given
                // an empty name rather than one built from its order.
                if (projectVO.Pages == null || projectVO.Pages.Count == 0)
                {
                    projectVO.Pages = new List<PageVO>()
                    {
                        new PageVO(1)
                        {
                            Items=new List<DrawItemVO>(),
                            Name=""
                        }
                    };
                }
                // Removing any template of the same name first makes this an overwrite; the
                // deletion is saved before the list is read again below.
                DeleteTemplate(projectVO.PrinterSerie, folderName, templateName);
                List<LabelKindVO> list = GetTemplateKinds(projectVO.PrinterSerie);
                // The folder name is used as a directory under the series; if that directory does
                // not exist, the write throws and the add returns false.
                string filePath = TemplateBasePath + projectVO.PrinterSerie.PrinterSerie.ToString() + "\\" + folderName + "\\" + templateName + ".set";
                File.WriteAllText(filePath, JsonConvert.SerializeObject(projectVO));
                // Needs a non-null PageModel; otherwise this throws after the .set file is already
                // written, and the method returns false.
                PageModelData pageModel = projectVO.PageModel.Clone();
                pageModel.TemplateFilePath = filePath;
                pageModel.Name = templateName;

                // Only the first kind with the folder's name gets the entry; if none matches, the
                // .set file exists but is not listed.
                for (int i = 0; i < list.Count; i++)
                {
                    var liTempt = list[i];
                    if (liTempt.KindName.Equals(folderName))
                    {
                        liTempt.PageModels.Add(pageModel);
                        break;
                    }
                }
                // Rewrites the list, now with the new page model under its folder.
                SaveTemplates(projectVO.PrinterSerie, list);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the template folder(删除模板文件)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系列)</param>
        /// <param name="folderName">Name of the folder(文件夹名字)</param>
        public static void DeleteTemplateFolder(PrinterSerieVO printerSerie, string folderName)
        {
            try
            {
                List<LabelKindVO> list = GetTemplateKinds(printerSerie);
                // Scans from the end and stops at the first match, so only one kind of that name
                // is removed.
                for (int i = list.Count - 1; i > -1; i--)
                {
                    var kind = list[i];
                    if (folderName.Equals(kind.KindName))
                    {
                        foreach (var m in kind.PageModels)
                        {
                            try
                            {
                                // A file that cannot be deleted is skipped, so the remaining files
                                // and the list update still go ahead.
                                File.Delete(m.TemplateFilePath);
                            }
                            catch
                            {

                            }
                        }
                        // Only the list entry and the template files are removed; the directory
                        // that AddTemplateFolder created stays on disk.
                        list.Remove(kind);
                        break;
                    }
                }
                // Saved even when no kind matched, which rewrites the file unchanged.
                SaveTemplates(printerSerie, list);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Deletes the template(删除模板)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系列)</param>
        /// <param name="folderName">Name of the folder(文件夹名字)</param>
        /// <param name="modelName">Name of the model(模板名字)</param>
        public static void DeleteTemplate(PrinterSerieVO printerSerie, string folderName, string modelName)
        {
            try
            {
                // A read failure gives null, which throws in the helper and is swallowed, so
                // nothing is saved.
                List<LabelKindVO> list = GetTemplateKinds(printerSerie);
                DeleteTemplate(list, folderName, modelName);
                SaveTemplates(printerSerie, list);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Templates the exist(模板是否存在)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系列)</param>
        /// <param name="folderName">Name of the folder(文件夹名字)</param>
        /// <param name="templateName">Name of the template(模板名字)</param>
        /// <returns></returns>
        public static bool TemplateExist(PrinterSerieVO printerSerie, string folderName, string templateName)
        {
            // No try block: a null list from a failed read throws NullReferenceException to the
            // caller.
            List<LabelKindVO> list = GetTemplateKinds(printerSerie);
            for (int i = 0; i < list.Count; i++)
            {
                var kind = list[i];
                if (kind.KindName.Equals(folderName))
                {
                    foreach (var tm in kind.PageModels)
                    {
                        // Case-sensitive; KindName and Name must be non-null for Equals to be
                        // called.
                        if (tm.Name.Equals(templateName))
                            return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Templates the folder exist(模板文件是否存在)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系列)</param>
        /// <param name="folderName">Name of the folder(文件夹名字)</param>
        /// <returns></returns>
        public static bool TemplateFolderExist(PrinterSerieVO printerSerie, string folderName)
        {
            // The folder that AddTemplateFolder creates under the series.
            return Directory.Exists(TemplateBasePath + printerSerie.PrinterSerie.ToString() + "\\" + folderName);
        }
        /// <summary>
        /// Saves the templates(保存模板)
        /// </summary>
        /// <param name="printerSerie">The printer serie(打印机系列)</param>
        /// <param name="list">The list(列表)</param>
        public static void SaveTemplates(PrinterSerieVO printerSerie, List<LabelKindVO> list)
        {
            try
            {
                if (printerSerie.PrinterSerie == PrinterSeries.T50Plus || printerSerie.PrinterSerie == PrinterSeries.T50Pro)
                {
                    printerSerie = new PrinterSerieVO() { PrinterSerie = PrinterSeries.T50Plus };
                }
                string JsonPath = GetTemplateJsonPath(printerSerie);
                // Normalizes the path so that CreateDir can split it on the platform separator.
                CreateDir(Path.GetFullPath(JsonPath));
                // Encoding.UTF8 writes a byte-order mark, which File.ReadAllText detects when the
                // list is read back.
                File.WriteAllText(JsonPath, JsonConvert.SerializeObject(list), Encoding.UTF8);
            }
            catch (Exception)
            {

            }
        }

        static string GetTemplateJsonPath(PrinterSerieVO printerSerie)
        {
            // For example, series TP gives <base>Templates\DIY\TP\templates.json.
            return TemplateBasePath + printerSerie.PrinterSerie.ToString() + "\\templates.json";
        }

        static string GetRecentTemplateJsonPath()
        {
            return RecentTemplateBasePath + "\\templates.json";
        }
        static string GetCommonTemplateJsonPath(PrinterSerieVO printerSerie)
        {
            return CommonTemplateBasePath + printerSerie.PrinterSerie.ToString() + "\\templates.json";
        }

        static List<PageModelData> GetTemplateList(PrinterSerieVO printerSerieVO, LabelKindVO kindVO)
        {
            List<PageModelData> pageModels = new List<PageModelData>();
            List<LabelKindVO> list = GetTemplateKinds(printerSerieVO);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].KindName.Equals(kindVO.KindName))
                {
                    // Returns the argument's own PageModels, not those of the loaded entry, once a
                    // kind of the same name is found on disk; otherwise it returns an empty list.
                    pageModels = kindVO.PageModels;
                    break;
                }
            }
            return pageModels;
        }
        static void DeleteTemplate(List<LabelKindVO> list, string folderName, string modelName)
        {

            for (int i = 0; i < list.Count; i++)
            {
                var kind = list[i];
                if (kind.KindName.Equals(folderName))
                {
                    // The first model with that name ends the whole method, so same-named models
                    // in later kinds stay; kinds that match but lack the model let the scan
                    // continue.
                    for (int j = 0; j < kind.PageModels.Count; j++)
                    {
                        var model = kind.PageModels[j];
                        if (model.Name.Equals(modelName))
                        {
                            // The entry is removed before the file is deleted. If File.Delete
                            // throws, the public caller catches it and skips SaveTemplates, so the
                            // removal is not written.
                            kind.PageModels.RemoveAt(j);
                            File.Delete(model.TemplateFilePath);
                            return;
                        }
                    }
                }
            }
        }

        static void CreateDir(string fileFullPath)
        {
            // An existing file means its directories exist, so nothing is created.
            if (File.Exists(fileFullPath))
            {
                return;
            }
            // Path.GetFullPath gives the platform's separators. Each level from the root down is
            // created if it is missing.
            string dirFullPath = fileFullPath.Substring(0, fileFullPath.LastIndexOf(Path.DirectorySeparatorChar));
            string[] strs = dirFullPath.Split(Path.DirectorySeparatorChar);
            // Example: C:\a\b\templates.json yields parts C:, a and b, and the loop checks C:\a
            // and then C:\a\b.
            if (strs.Length > 1)
            {
                string path = strs[0];
                for (int i = 1; i < strs.Length; i++)
                {
                    path += Path.DirectorySeparatorChar + strs[i];
                    if (!System.IO.Directory.Exists(path))
                    {
                        System.IO.Directory.CreateDirectory(path);
                    }
                }
            }
        }
    }
}
