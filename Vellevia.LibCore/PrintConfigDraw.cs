/*
 * Turns an image reference into a local file path, caching downloads in folders under the
 * application's startup directory. Each method first looks for a local file with the same file
 * name. Only when that file is missing does it download the file from a fixed HTTP server into
 * that spot. The two methods differ in the cache folder they use and in what they return when the
 * download fails.
 */
using System.Drawing;
using System.Drawing.Design;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace Vellevia.LibCore
{
    public class PrintConfigDraw
    {
        private static SizeF symbolSizeF = new SizeF(0, 0);

        public static string GetImg(string filepath, bool IsVar = false)
        {
            // A variable image is passed through as given, with no cache lookup or download.
            if (IsVar)
                return filepath;
            else
            {
                // Only the file name is kept, so two sources with the same file name share one
                // cache file.
                string memfileName = Path.GetFileName(filepath);
                string memfilepath = Application.StartupPath + "\\images\\cccc\\" + memfileName;
                if (File.Exists(memfilepath)) //确认本地文件存在
                {
                    return memfilepath;
                }
                else
                {
                    try
                    {
                        WebClient wc = new WebClient();
                        // The download blocks the caller. Any failure lands in the catch, and the
                        // method then returns an empty string instead of throwing.
                        wc.DownloadFile("http://203.0.113.10:804/images/cccc/" + memfileName, memfilepath);
                        return memfilepath;
                    }
                    catch { return ""; }
                }
            }
        }

        public static string GetPubImg(string filepath)
        {
            // Files go straight into the startup folder rather than a subfolder.
            string memfileName = Path.GetFileName(filepath);
            string memfilepath = Application.StartupPath + "\\" + memfileName;
            if (File.Exists(memfilepath)) //确认本地文件存在
            {
                return memfilepath;
            }
            else
            {
                try
                {
                    WebClient wc = new WebClient();
                    wc.DownloadFile("http://flags.example/flag/" + memfileName, memfilepath);
                    return memfilepath;
                }
                catch
                {
                    // A failed download returns the path of ERROR.png in the startup folder, so
                    // this method always yields a path. It does not check that ERROR.png exists.
                    return  Application.StartupPath + "\\" + "ERROR.png";
                }
            }
        }

    }

}
