/*
 * Keeps a most-recent-first list of opened file paths, up to 20 entries, in history.json in the
 * application folder.
 */
using Newtonsoft.Json;
using VelnoTix.Global;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VelnoTix.Utils
{
    public class HistoryManager
    {
        private static readonly string historyJsonPath = AppDomain.CurrentDomain.BaseDirectory + "history.json";
        private const int MAX_RECORD = 20;

        /// <summary>
        /// 获取历史记录
        /// </summary>
        /// <returns></returns>
        internal static string[] GetHistoryFiles()
        {
            try
            {
                string strJson = File.ReadAllText(historyJsonPath);
                return JsonConvert.DeserializeObject<string[]>(strJson);
            }
            catch (Exception)
            {
                // Any read or parse error, including a missing file, deletes the file and shows an
                // empty history.
                try
                {
                    File.Delete(historyJsonPath);
                }
                catch
                {
                }
                return new string[0];
            }
        }

        /// <summary>
        /// 打开文件压入历史记录
        /// </summary>
        /// <param name="fileName"></param>
        internal static void Push(string fileName)
        {
            try
            {
                List<string> fileList = new List<string>();
                if (File.Exists(historyJsonPath))
                {
                    string strJson = File.ReadAllText(historyJsonPath);
                    fileList = JsonConvert.DeserializeObject<List<string>>(strJson);
                }

                // The new path goes first. Then any later copies are removed, scanning from the
                // end down to index 1. For example, b,a followed by a push of a becomes a,b,a and
                // then a,b.
                fileList.Insert(0, fileName); //插入历史记录

                for (int i = fileList.Count - 1; i > 0; i--)
                {
                    // The comparison is case-sensitive, so the same path in different letter case
                    // is kept twice.
                    if (fileList[i].Equals(fileName))
                    {
                        fileList.RemoveAt(i);
                    }
                }

                // With 21 entries, only the first 20 are written and the oldest one is dropped.
                int count = (fileList.Count > MAX_RECORD) ? MAX_RECORD : fileList.Count;
                string[] arr = new string[count];
                fileList.CopyTo(0, arr, 0, count);

                File.WriteAllText(historyJsonPath, JsonConvert.SerializeObject(arr), Encoding.UTF8);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
