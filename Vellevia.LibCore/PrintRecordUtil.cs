/*
 * Stores print output as timestamped text and bitmap files under a Logs folder beside the
 * application, keeping only the newest 100 files of each extension. It also adds template ids to a
 * shared template list for some printer series. Writes are serialised by one static lock. Cleanup
 * runs after each save, outside the lock, and errors are passed to CommonUtil.Report instead of
 * being thrown. PrintRecord bundles one record's settings, content and a bounded queue of
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Vellevia.LibCore.Utils;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Vellevia.LibCore
{
    public class PrintRecordUtil
    {

        private static readonly string filePath = Path.Combine(Application.StartupPath, "Resources", "Logs");

        private static readonly object _lock = new object();


        /// <summary>
        /// 保存打印记录
        /// </summary>
        public static void SavePrintRecord(string file)
        {
            // Empty or whitespace text writes nothing and also skips cleanup.
            if (string.IsNullOrWhiteSpace(file))
                return;

            // Directory creation sits outside the try, so its exceptions reach the caller.
            EnsureDirectoryExists();
            // Names are the local time down to milliseconds; two saves in the same millisecond
            // share a name, and the later one replaces the earlier.
            string filename = GetTimestampFileName("txt");
            string path = Path.Combine( filePath, filename);
            try
            {
                lock (_lock)
                {
                    // 写入打印内容
                    File.WriteAllText(path, file);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Report(ex);
            }
            // Cleanup runs even when the write failed.
            CleanupOldFiles( "txt");

        }
        public static void SavePrintImage(System.Drawing.Bitmap bitmap)
        {
            if (bitmap == null)
                return;

            EnsureDirectoryExists();
            // The .bmp extension makes this file count only toward the bitmap cleanup, separate
            // from the text files.
            string filename = GetTimestampFileName("bmp");
            string path = Path.Combine(filePath, filename);
            try
            {
                lock (_lock)
                {
                    bitmap.Save(path);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Report(ex);
            }
            CleanupOldFiles("bmp");
        }

        private static void CleanupOldFiles(string fileType)
        {
            try
            {
                // 获取指定类型的所有文件并按创建时间排序
                var fileInfos = new DirectoryInfo(filePath)
                    .GetFiles($"*.{fileType}")
                    .OrderByDescending(f => f.CreationTime)
                    .ToList();
                // Files are sorted newest first, so skipping 100 leaves only older ones: with 103
                // files, the 3 oldest are deleted.
                if (fileInfos.Count <= 100)
                    return;

                // 删除多余的旧文件
                foreach (var file in fileInfos.Skip(100))
                {
                    try
                    {
                        // A failed delete is reported, and the loop goes on with the remaining
                        // files.
                        file.Delete();
                    }
                    catch (Exception ex)
                    {
                        CommonUtil.Report(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Report(ex);
            }
        }

        private static string GetTimestampFileName(string extension)
        {
            return $"{DateTime.Now:yyyyMMddHHmmssfff}.{extension}";
        }

        private static void EnsureDirectoryExists()
        {
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }
        }

        public static void SaveCommonTemplate(PrinterSerieVO printerSerie,string id)
        {
            // Only these four series take part; any other series returns without touching files.
            var appliedList = new HashSet<PrinterSeries> { PrinterSeries.T50Plus,PrinterSeries.T50Pro,PrinterSeries.T50S,PrinterSeries.T80Pro };
            if (!appliedList.Contains(printerSerie.PrinterSerie))
            {
                return;
            }
            List<string> commontemps = TemplateManager.GetCommonTemplate(printerSerie,out string templatepath1);
            if (commontemps == null)
            { 
                return;
            }
            // An id that is already listed is not added a second time.
            if (commontemps.Contains(id))
            {
                return;
            }
            //创建备份文件
            try
            {
                string directoryPath = System.IO.Path.GetDirectoryName(templatepath1); 
                       string fileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(templatepath1);
                       string fileExtension = System.IO.Path.GetExtension(templatepath1);
                       string templatePath2 = System.IO.Path.Combine(directoryPath, $"{fileNameWithoutExtension}_backup{fileExtension}");
                // Copies the current template beside itself as name_backup plus its extension,
                // overwriting any earlier backup. If the copy fails, the template file is not
                // rewritten.
                File.Copy(templatepath1, templatePath2,true);
            }
            catch(Exception ex)
            {
                CommonUtil.Report(ex);
                return;
            }
            //进行修改
            commontemps.Add(id);
            //写回
            try
            {
                // Rewrites the whole list, with the new id appended at the end, as indented JSON.
                string str = JsonConvert.SerializeObject(commontemps,Formatting.Indented);
                System.IO.File.WriteAllText(templatepath1, str);
            }
            catch (Exception ex)
            {
                CommonUtil.Report(ex);
            }
        }
    }

    /// <summary>
    /// Holds one print's data: the settings and content as strings, plus a FixedSizeQueue of print
    /// commands.
    /// </summary>
    public class PrintRecord
    {
        /// <summary>
        /// 模板设置
        /// </summary>
        public string PrintSetting { get; set; }

        /// <summary>
        /// 模板内容
        /// </summary>
        public string ProjectVO { get; set; }

        /// <summary>
        /// 打印指令
        /// </summary>
        public FixedSizeQueue<string> PrintCmd { get; set; }
    }

}
