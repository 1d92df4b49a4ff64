/*
 * Unpacks the compressed material data in the materials directory: materials.json.gz becomes
 * materials.json, and materials_images.zip is extracted into images/. EnsureExtracted does nothing
 * when the directory is missing. It swallows any exception, so a later call tries again. Each step
 * is skipped when its output is already current.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 耗材数据解压——json.gz / zip 是压缩态，使用前还原。
    /// </summary>
    public static class MaterialAssets
    {
        /// <summary>确保 materials.json / images/ 是可用的解压态（已是最新则直接跳过）。</summary>
        public static void EnsureExtracted()
        {
            try
            {
                var dir = Vellevia.LibCore.Utils.Materials.MaterialProvider.MaterialsDir;
                if (!Directory.Exists(dir)) return;
                ExtractJson(dir);
                ExtractImages(dir);
            }
            catch { /* 解压失败不提示，下次调用时重试 */ }
        }

        private static void ExtractJson(string dir)
        {
            var gz = Path.Combine(dir, "materials.json.gz");
            var json = Path.Combine(dir, "materials.json");
            if (!File.Exists(gz)) return;
            // The JSON is current when its write time is not older than the archive's.
            if (File.Exists(json) && File.GetLastWriteTimeUtc(json) >= File.GetLastWriteTimeUtc(gz)) return;
            using (var fin = File.OpenRead(gz))
            using (var gzip = new GZipStream(fin, CompressionMode.Decompress))
            using (var fout = File.Create(json))
                gzip.CopyTo(fout);
            // Stamping the output with the current time makes the check above treat it as current
            // for this archive.
            File.SetLastWriteTimeUtc(json, DateTime.UtcNow);
        }

        private static void ExtractImages(string dir)
        {
            var zip = Path.Combine(dir, "materials_images.zip");
            if (!File.Exists(zip)) return;
            var imgDir = Path.Combine(dir, "images");
            var stampFile = Path.Combine(imgDir, ".zipstamp");
            // The zip's write time in ticks is the version marker. It is written to .zipstamp only
            // after extraction succeeds, so a failed extraction is retried.
            var stamp = File.GetLastWriteTimeUtc(zip).Ticks.ToString();
            if (File.Exists(stampFile))
            {
                // An unreadable stamp counts as stale, and the archive is extracted again.
                try { if (File.ReadAllText(stampFile).Trim() == stamp) return; } catch { }
            }
            Directory.CreateDirectory(imgDir);
            new ICSharpCode.SharpZipLib.Zip.FastZip().ExtractZip(zip, imgDir, null);
            File.WriteAllText(stampFile, stamp);
        }
    }
}
