/*
 * Builds an offline label-material library from a cloud template API and can also add single
 * materials to it on demand. Run walks the fixed device-type groups, fetches each group's list
 * (Chinese, plus English when NeedEnglish holds), and maps each API item through ConvertItem into
 * kinds keyed by ClassName1. It then writes materials.json and its gzip copy, downloads the
 * background and thumbnail images it collected, repacks them into materials_images.zip, and
 * reloads MaterialProvider. FetchAndAddMaterial takes the same mapping path for one serial number
 * and stores the result through MaterialProvider.AddOrUpdate. Both paths keep only items whose ID
 * equals Code, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils;
using Vellevia.LibCore.Utils.Materials;

namespace VelnoTix.Materials
{
    /// <summary>
    /// 离线耗材库同步工具：按机型从 GetSystemTemplates 接口拉取耗材，
    /// 写 materials.json（及 .gz），下载背景图与缩略图并打包为 zip；
    /// 另可按 SN 在线拉取单条耗材写入本地库。
    /// 仅 ID==Code 的耗材会被收录。
    /// </summary>
    public static class MaterialSyncTool
    {
        /// <summary>
        /// List and single-item endpoints; FetchItems builds its query on the first and FetchOne on
        /// the second.
        /// </summary>
        private const string ApiBase = "https://api.labelcloud.example:8790/api/upload/GetSystemTemplates";
        private const string ApiSingle = "https://api.labelcloud.example:8790/api/upload/GetSystemTemplate";
        private const string PkgVellevia = "com.brilavik.app_iprinter";
        private const string PkgHandylabels = "com.alrorex.handylabels";
        private const string PkgVelleviaEn = "com.vellevia.IPrinterEn";
        /// <summary>
        /// Values sent as the lang query parameter: the Chinese pass uses 0 and the English pass
        /// uses 2.
        /// </summary>
        private const int LangChinese = 0;
        private const int LangEnglish = 2;

        /// <summary>
        /// 按 deviceType 分组。每组拉取一次，Primary 为写入 materials.json 的系列名，
        /// Members 为该组覆盖的全部机型系列名。
        /// </summary>
        private static readonly List<SyncGroup> Groups = new List<SyncGroup>
        {
            new SyncGroup(8292, "MP50_DPI_200", new[] { "MP50_DPI_200", "MP50_DPI_300" }),
            new SyncGroup(118, "G_DPI_200", new[] { "G_DPI_200", "G_DPI_300" }),
            new SyncGroup(50, "T50", new[] { "T50" }),
            new SyncGroup(8001, "T50Plus",
                new[] { "T50S", "T50Plus", "T50Pro", "T50PlusPlus", "T80Pro", "T80ProPlus" }),
        };

        /// <summary>
        /// One group is fetched once per language by its DeviceType, and its materials are written
        /// under Primary. FindGroup matches a printer series against Members or Primary, and the
        /// first group in list order wins.
        /// </summary>
        private class SyncGroup
        {
            public int DeviceType;
            public string Primary;
            public List<string> Members;
            public SyncGroup(int dt, string primary, IEnumerable<string> members)
            {
                DeviceType = dt;
                Primary = primary;
                // ToList takes its own copy of the member names, so later changes to the caller's
                // sequence do not reach the group.
                Members = members.ToList();
            }
        }

        /// <summary>
        /// Envelope of the list call; a non-zero ResultCode is an error, and FetchItems then throws
        /// with ErrorMsg.
        /// </summary>
        private class ApiResponse
        {
            public int ResultCode { get; set; }
            public string ErrorMsg { get; set; }
            public List<ApiMaterialItem> ResultValue { get; set; }
        }

        /// <summary>
        /// Envelope of the single-item call, with ResultValue holding one item instead of a list.
        /// </summary>
        private class SingleResponse
        {
            public int ResultCode { get; set; }
            public string ErrorMsg { get; set; }
            public ApiMaterialItem ResultValue { get; set; }
        }

        /// <summary>
        /// Raw item as deserialized from either endpoint. Width and Height are read crosswise
        /// later: Height becomes the tape width and Width becomes the tape length.
        /// </summary>
        private class ApiMaterialItem
        {
            public string ID { get; set; }
            public string Code { get; set; }
            public string Name { get; set; }
            public string Type { get; set; }
            public string Specifications { get; set; }
            public double Width { get; set; }
            public double Height { get; set; }
            public int PaperType { get; set; }
            public int MaterialType { get; set; }
            public int ShapeType { get; set; }
            public string ClassName1 { get; set; }
            public string ClassName2 { get; set; }
            public string MatClassName { get; set; }
            public string BackgroundImageUrl { get; set; }
            public string ThumbnailUrl { get; set; }
            public string Barcode { get; set; }
            public int DiecutCount { get; set; }
            public int DiecutGap { get; set; }
            public int Gap { get; set; }
            public int TailDirection { get; set; }
            public int TailLength { get; set; }
            public double BasePaperMargin { get; set; }
            public int Rotate { get; set; }
            public double CircleDiameter { get; set; }
            public string ShortName { get; set; }
            public int CustomID { get; set; }
        }

        /// <summary>
        /// 当前品牌对应的接口包名：Handylabels 编辑器用其自身包名，其余用默认包名。
        /// </summary>
        private static string BrandPackageName()
        {
            // The brand package is picked by comparing the running package name with the editor
            // constant; any other package falls back to the default brand.
            return ShareMemery.PackageName_HandylabelsEditor.Equals(ShareMemery.PackageName)
                ? PkgHandylabels
                : PkgVellevia;
        }

        /// <summary>
        /// 非 Handylabels 编辑器时，另拉一份英文包（com.vellevia.IPrinterEn）的耗材。
        /// </summary>
        private static bool NeedEnglish()
        {
            // True exactly when BrandPackageName returns the default brand, so an English pass
            // runs only for that brand.
            return !ShareMemery.PackageName_HandylabelsEditor.Equals(ShareMemery.PackageName);
        }

        /// <summary>按需开启 TLS1.2（兼容未启用 1.2 的客户端）</summary>
        private static void EnableTls12()
        {
            try
            {
                // Adds the three TLS versions to the process-wide protocol setting before any
                // request is made; any exception from the assignment is ignored.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                    | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            }
            catch { }
        }

        /// <summary>
        /// 全量同步：逐组拉取耗材（按需附带英文），写 materials.json 及 .gz，
        /// 下载缺失的背景图与缩略图，打包为 materials_images.zip 并重新加载耗材库。
        /// 有图片下载失败时返回 false。
        /// </summary>
        public static bool Run(Action<string> log)
        {
            // A null logger is replaced by a no-op so later calls never need a null check.
            if (log == null) log = a => { };
            try
            {
                EnableTls12();
                string matDir = MaterialProvider.MaterialsDir;
                string imgDir = MaterialProvider.ImagesDir;
                Directory.CreateDirectory(matDir);
                Directory.CreateDirectory(imgDir);

                // The version stamp is the local time to the second, so two syncs within the same
                // second get the same Version.
                MaterialRoot root = new MaterialRoot { Version = DateTime.Now.ToString("yyyyMMddHHmmss") };
                // Maps an image file name to its download URL, ignoring case, and is shared by
                // every group and both languages, so a file used by several items is fetched only
                // once.
                Dictionary<string, string> imageUrls = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                string brand = BrandPackageName();
                log("品牌包名: " + brand + (NeedEnglish() ? "  (另拉一份英文: com.vellevia.IPrinterEn)" : "  (该品牌无独立英文目录)"));

                foreach (SyncGroup g in Groups)
                {
                    log(string.Format("拉取 deviceType={0} ({1}) ...", g.DeviceType, g.Primary));
                    // FetchItems throws on an API error code, which jumps to the catch below
                    // before materials.json is written, so a failed group leaves the previous
                    // files untouched.
                    List<ApiMaterialItem> items = FetchItems(g.DeviceType, brand, LangChinese);
                    // Items without a ClassName1 go into the Chinese fallback kind; the English
                    // pass passes "Other" instead.
                    MaterialSeries group = BuildSeries(g, items, imageUrls, "其它");
                    log(string.Format("  中文 {0} 条 / {1} 分类", items.Count, group.Kinds.Count));

                    if (NeedEnglish())
                    {
                        List<ApiMaterialItem> enItems = FetchItems(g.DeviceType, PkgVelleviaEn, LangEnglish);
                        // Only the English kinds are kept, attached to the Chinese series object,
                        // so series metadata always comes from the Chinese pass.
                        group.KindsEn = BuildSeries(g, enItems, imageUrls, "Other").Kinds;
                        log(string.Format("  英文 {0} 条 / {1} 分类", enItems.Count, group.KindsEn.Count));
                    }
                    root.Series.Add(group);
                }

                string json = JsonConvert.SerializeObject(root, Formatting.Indented);
                string jsonPath = Path.Combine(matDir, "materials.json");
                // Written as UTF-8 without a byte-order mark; the gzip copy is made from this
                // file, so the file must be written first.
                File.WriteAllText(jsonPath, json, new UTF8Encoding(false));
                WriteGzip(jsonPath, jsonPath + ".gz");
                log(string.Format("已写 materials.json ({0:#,0} 字节) 及 .gz", json.Length));

                log(string.Format("开始下载耗材图片(背景图+缩略图)，共 {0} 张 ...", imageUrls.Count));
                int dl = 0, skip = 0, fail = 0;
                foreach (KeyValuePair<string, string> kv in imageUrls)
                {
                    // Each image is stored flat in imgDir under its URL base name, which is also
                    // the key BuildSeries used.
                    string dest = Path.Combine(imgDir, kv.Key);
                    // An existing file is never downloaded again, even if the server copy has
                    // changed.
                    if (File.Exists(dest)) { skip++; continue; }
                    // DownloadFile removes a partial file on failure, so a failed image counts as
                    // missing and is retried on the next run.
                    if (DownloadFile(kv.Value, dest)) dl++; else { fail++; log("  下载失败: " + kv.Value); }
                }
                log(string.Format("耗材图片完成: 新下载 {0}, 跳过 {1}, 失败 {2}", dl, skip, fail));

                // The staging folder is wiped first so the zip holds only what PackDirectory
                // writes in this run.
                string tmpDir = Path.Combine(matDir, "images_packed");
                if (Directory.Exists(tmpDir)) Directory.Delete(tmpDir, true);
                MaterialImagePacker.PackDirectory(imgDir, tmpDir, log);

                string zipPath = Path.Combine(matDir, "materials_images.zip");
                if (File.Exists(zipPath)) File.Delete(zipPath);
                FastZip zip = new FastZip();
                // Zips the staging folder recursively with no file filter.
                zip.CreateZip(zipPath, tmpDir, true, null);
                log(string.Format("已打包 {0} ({1:#,0} KB)", zipPath, new FileInfo(zipPath).Length / 1024));

                MaterialProvider.Reload();
                log("同步完成。");
                // Reaching this line means the JSON and zip were written, yet the result is still
                // false if any image failed; an exception anywhere above also gives false.
                return fail == 0;
            }
            catch (Exception ex)
            {
                log("同步出错: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 按 SN 在线拉取单条耗材（校验 ID==Code）并写入本地耗材库。
        /// 失败返回 null，调用方用占位名。
        /// </summary>
        public static PageModelData FetchAndAddMaterial(string sn, PrinterSeries series,
            out string kindName)
        {
            // kindName stays null on every early exit, so the caller can treat null as a failed
            // lookup.
            kindName = null;
            if (string.IsNullOrEmpty(sn)) return null;
            // A series outside every group has no deviceType to query, so nothing is fetched.
            SyncGroup g = FindGroup(series);
            if (g == null) return null;
            try
            {
                EnableTls12();
                ApiMaterialItem it = FetchOne(sn, g.DeviceType, BrandPackageName(), LangChinese);
                if (it == null) return null;
                // The same ID-equals-Code filter as BuildSeries, so a single fetch can only add an
                // item a full sync would also have kept.
                if (!string.Equals(it.ID, it.Code, StringComparison.OrdinalIgnoreCase))
                    return null;
                // Order 0 is passed, because a single added item has no position within a fetched
                // list.
                MaterialModelItem m = ConvertItem(it, 0, g.DeviceType);

                // 背景图与缩略图缺失时同步下载
                if (!string.IsNullOrEmpty(m.Image) && !string.IsNullOrEmpty(it.BackgroundImageUrl))
                {
                    Directory.CreateDirectory(MaterialProvider.ImagesDir);
                    string dest = Path.Combine(MaterialProvider.ImagesDir, m.Image);
                    // The download result is not checked, so a missing image does not stop the
                    // item from being added.
                    if (!File.Exists(dest)) DownloadFile(it.BackgroundImageUrl, dest);
                }
                if (!string.IsNullOrEmpty(m.Thumb) && !string.IsNullOrEmpty(it.ThumbnailUrl))
                {
                    Directory.CreateDirectory(MaterialProvider.ImagesDir);
                    string dest = Path.Combine(MaterialProvider.ImagesDir, m.Thumb);
                    if (!File.Exists(dest)) DownloadFile(it.ThumbnailUrl, dest);
                }

                kindName = string.IsNullOrEmpty(it.ClassName1) ? "其它" : it.ClassName1;
                // kindName is set before the store call, so it remains set even when AddOrUpdate
                // fails and null is returned.
                if (!MaterialProvider.AddOrUpdate(series, kindName, m, false)) return null;

                // 需要英文目录时，顺带拉取该 SN 的英文条目
                MaterialModelItem enItem = null;
                string enKind = null;
                if (NeedEnglish())
                {
                    // The English item is fetched with the English package and lang 2. Its
                    // AddOrUpdate result and any fetch failure are ignored, so the Chinese entry
                    // already stored still stands.
                    ApiMaterialItem itEn = FetchOne(sn, g.DeviceType, PkgVelleviaEn, LangEnglish);
                    if (itEn != null && string.Equals(itEn.ID, itEn.Code, StringComparison.OrdinalIgnoreCase))
                    {
                        enItem = ConvertItem(itEn, 0, g.DeviceType);
                        enKind = string.IsNullOrEmpty(itEn.ClassName1) ? "Other" : itEn.ClassName1;
                        MaterialProvider.AddOrUpdate(series, enKind, enItem, true);
                    }
                }

                // 界面语言非中文时优先返回英文条目
                if (Vellevia.LibCore.MultiLanguage.DefaultLanguage != "Chinese" && enItem != null)
                {
                    kindName = enKind;
                    return MaterialProvider.ToPageModelData(enItem);
                }
                return MaterialProvider.ToPageModelData(m);
            }
            catch { return null; }
        }

        /// <summary>按系列名（不区分大小写）查找所属分组：命中 Members 或 Primary 即返回，否则 null。</summary>
        private static SyncGroup FindGroup(PrinterSeries series)
        {
            // Matching is by the enum name, ignoring case; for example a T80Pro series resolves to
            // the group with deviceType 8001.
            string keyStr = series.ToString();
            foreach (SyncGroup g in Groups)
                if (g.Members.Contains(keyStr, StringComparer.OrdinalIgnoreCase) || string.Equals(g.Primary, keyStr, StringComparison.OrdinalIgnoreCase))
                    return g;
            return null;
        }

        private static ApiMaterialItem FetchOne(string sn, int deviceType, string packageName, int lang)
        {
            try
            {
                // Only the serial number is escaped; the package name and numbers are inserted as
                // they are.
                string url = ApiSingle
                    + "?terminalType=1"
                    + "&templateId=" + Uri.EscapeDataString(sn)
                    + "&lang=" + lang
                    + "&packageName=" + packageName
                    + "&isMaterial=true"
                    + "&deviceType=" + deviceType;
                // Any network, HTTP or JSON failure is swallowed by the catch and returns null, as
                // does a non-zero ResultCode.
                SingleResponse r = JsonConvert.DeserializeObject<SingleResponse>(HttpGet(url));
                if (r == null || r.ResultCode != 0) return null;
                return r.ResultValue;
            }
            catch { return null; }
        }

        private static List<ApiMaterialItem> FetchItems(int deviceType, string packageName, int lang)
        {
            // The list request leaves className1, className2 and code empty and sends version 3
            // and md5 as fixed query values.
            string url = ApiBase
                + "?terminalType=1&deviceType=" + deviceType
                + "&className1=&className2="
                + "&packageName=" + packageName
                + "&lang=" + lang
                + "&isMaterial=true&code=&version=3&md5=sync";
            // Unlike FetchOne, network and parse errors are not caught here and propagate to Run's
            // catch.
            string resp = HttpGet(url);
            ApiResponse r = JsonConvert.DeserializeObject<ApiResponse>(resp);
            // An error code throws even if ResultValue is present; a null envelope or null list
            // becomes an empty list, so the group is written with no kinds.
            if (r != null && r.ResultCode != 0)
                throw new InvalidOperationException("接口返回错误: " + r.ResultCode + " " + r.ErrorMsg);
            if (r == null || r.ResultValue == null) return new List<ApiMaterialItem>();
            return r.ResultValue;
        }

        /// <summary>
        /// 把一组 API 条目映射成一个 MaterialSeries：按 ClassName1 归入分类（空则用 otherKindName），
        /// 并收集背景图与缩略图的下载地址。
        /// </summary>
        private static MaterialSeries BuildSeries(SyncGroup g, List<ApiMaterialItem> items,
            Dictionary<string, string> imageUrls, string otherKindName)
        {
            MaterialSeries group = new MaterialSeries
            {
                PrinterSeries = g.Primary,
                Members = g.Members.ToList(),
                DeviceType = g.DeviceType,
            };
            // Kinds are keyed by their exact ClassName1 text, so names that differ only in case
            // become separate kinds.
            Dictionary<string, MaterialKind> byClass = new Dictionary<string, MaterialKind>();
            // Kind order follows first appearance in the API list, and item order counts kept
            // items across all kinds, so orders stay unique within one series.
            int kindOrder = 0;
            int itemOrder = 0;
            foreach (ApiMaterialItem it in items)
            {
                // Null entries and items whose ID differs from Code are skipped without using up
                // an order number.
                if (it == null) continue;
                // 仅收录 ID==Code 的耗材
                if (!string.Equals(it.ID, it.Code, StringComparison.OrdinalIgnoreCase)) continue;

                string kindName = string.IsNullOrEmpty(it.ClassName1) ? otherKindName : it.ClassName1;
                MaterialKind kind;
                if (!byClass.TryGetValue(kindName, out kind))
                {
                    kind = new MaterialKind { KindName = kindName, LanguageKey = kindName, Order = kindOrder++ };
                    byClass[kindName] = kind;
                }
                MaterialModelItem m = ConvertItem(it, itemOrder++, g.DeviceType);
                kind.Models.Add(m);
                // An image is registered only when both the file name and its URL are non-empty,
                // and the first URL seen for a file name is kept.
                if (!string.IsNullOrEmpty(m.Image) && !imageUrls.ContainsKey(m.Image) && !string.IsNullOrEmpty(it.BackgroundImageUrl))
                    imageUrls[m.Image] = it.BackgroundImageUrl;
                if (!string.IsNullOrEmpty(m.Thumb) && !imageUrls.ContainsKey(m.Thumb) && !string.IsNullOrEmpty(it.ThumbnailUrl))
                    imageUrls[m.Thumb] = it.ThumbnailUrl;
            }
            // Kinds are listed in the order they were first added to the dictionary.
            group.Kinds = byClass.Values.ToList();
            return group;
        }

        /// <summary>
        /// 把 API 返回映射成 MaterialModelItem（字段 + PageModelData JSON 片段）
        /// </summary>
        private static MaterialModelItem ConvertItem(ApiMaterialItem it, int order, int deviceType)
        {
            // Only the last path segment of each URL is stored, so items are linked to image files
            // by name alone.
            string bg = BaseName(it.BackgroundImageUrl);
            string thumb = BaseName(it.ThumbnailUrl);
            // A thumbnail with the same name as the background, ignoring case, is cleared so it is
            // neither stored twice nor downloaded twice.
            if (string.Equals(thumb, bg, StringComparison.OrdinalIgnoreCase)) thumb = ""; // 缩略图与背景图相同则不另记

            string name;
            string text;
            BuildNames(it, out name, out text);

            PaperType paperType = MapPaperType(it);
            MapShapeModel(paperType, out string shape, out string model);

            // SpecWidth comes from Height and SpecLength from Width, matching TapeWidth and
            // TapeLength in BuildModelJson. DiecutCount falls back to 1 when the API sends zero or
            // less.
            MaterialModelItem item = new MaterialModelItem
            {
                ID = it.ID,
                Code = it.Code,
                Name = name,
                Text = text,
                Image = bg,
                Thumb = thumb,
                ShapeClass = shape,
                ModelClass = model,
                ModelJson = BuildModelJson(it, deviceType),
                DiecutCount = it.DiecutCount > 0 ? it.DiecutCount : 1,
                DiecutDirect = 1,
                BackColor = 0,
                Order = order,
                SpecWidth = it.Height,
                SpecLength = it.Width,
                Material = it.MatClassName ?? "",
                ClassName2 = it.ClassName2 ?? "",
                Specifications = it.Specifications ?? "",
                Type = it.Type ?? "",
                Barcode = it.Barcode ?? "",
                CustomID = it.CustomID
            };
            return item;
        }

        /// <summary>
        /// 从接口 Type / Specifications / Name 三列拼出名称：
        /// Type 非空且不含中日韩字符时优先，否则 Specifications，再否则 Name；
        /// text 取 Name，为空时用名称。
        /// </summary>
        private static void BuildNames(ApiMaterialItem it, out string name, out string text)
        {
            // Null fields are treated as empty and all three are trimmed before they are tested.
            string rawType = (it.Type ?? "").Trim();
            string rawSpec = (it.Specifications ?? "").Trim();
            string rawName = (it.Name ?? "").Trim();

            // Type wins only when it has text and no CJK characters; for example Type "12x40mm"
            // gives name "12x40mm", while a Type with Han characters falls through to
            // Specifications.
            bool typIsEn = rawType.Length > 0 && !ContainsCjk(rawType);

            name = typIsEn ? rawType
                : rawSpec.Length > 0 ? rawSpec
                : rawName;

            // The display text is the item's Name when it has one, otherwise the chosen name, so
            // text is empty only when all three fields are empty.
            text = rawName.Length > 0 ? rawName : name;
        }

        private static PaperType MapPaperType(ApiMaterialItem it)
        {
            // MaterialType takes precedence: 2, 3 and 9 map directly whatever PaperType says.
            if (it.MaterialType == 2) return PaperType.GapTag;
            if (it.MaterialType == 3) return PaperType.BlackMarkTransverse;
            if (it.MaterialType == 9) return PaperType.Transparent;
            // PaperType 1 and 2 both map to Continuous, and any unlisted value also falls back to
            // Continuous.
            switch (it.PaperType)
            {
                case 1:
                case 2: return PaperType.Continuous;
                case 3: return PaperType.ContinuousTransverse;
                case 4: return PaperType.FlagTag;
                case 5: return PaperType.Tag;
                default: return PaperType.Continuous;
            }
        }

        /// <summary>
        /// 按纸张类型决定背景形状与模型的类名。
        /// </summary>
        private static void MapShapeModel(PaperType pt, out string shape, out string model)
        {
            // The shape and model class names are full type names stored as strings in the item.
            // Any paper type other than Plate or Flag gets the general shape and model.
            if (pt == PaperType.Plate)
            {
                shape = "Vellevia.LibCore.DrawObjects.PageBackgrounds.Plate";
                model = "Vellevia.LibCore.DrawObjects.PageBackgrounds.PlateModel";
            }
            else if (pt == PaperType.Flag)
            {
                shape = "Vellevia.LibCore.DrawObjects.PageBackgrounds.FlagShape";
                model = "Vellevia.LibCore.DrawObjects.PageBackgrounds.FlagModel";
            }
            else
            {
                shape = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralShape";
                model = "Vellevia.LibCore.DrawObjects.PageBackgrounds.GeneralModel";
            }
        }

        private static Orientation MapOrientation(int deviceType, PaperType pt)
        {
            // Only transverse continuous paper can be landscape, and deviceType 118 keeps even
            // that portrait.
            if (pt != PaperType.ContinuousTransverse) return Orientation.Portrait;
            return deviceType == 118 ? Orientation.Portrait : Orientation.Landscape;
        }

        private static ShapeType MapShapeType(int cloudShapeType)
        {
            // Cloud shape 1 is a circle and 2 an ellipse; any other value, including 0, gives a
            // rectangle.
            switch (cloudShapeType)
            {
                case 1: return ShapeType.Circle;
                case 2: return ShapeType.Ellipse;
                default: return ShapeType.Rectangle;
            }
        }

        private static string BuildModelJson(ApiMaterialItem it, int deviceType)
        {
            // Recomputes the same paper type as ConvertItem, so the shape classes and the model
            // JSON always agree on it.
            PaperType pt = MapPaperType(it);
            bool contTransverse = pt == PaperType.ContinuousTransverse;
            // Gap feeds both the die-cut gap and the black-mark height. BasePaperMargin falls back
            // to 2 when the API gives zero or less, and the background file name is the same base
            // name ConvertItem stores.
            GeneralModel gm = new GeneralModel
            {
                ID = it.ID,
                PaperType = pt,
                Orientation = MapOrientation(deviceType, pt),
                TapeWidth = (float)it.Height,
                TapeLength = (float)it.Width,
                DieCutGap = it.Gap,
                BlackMarkHigh = it.Gap,
                ColumnCount = 1f,
                ColumnGap = 1f,
                TapeTailLength = (float)it.TailLength,
                BasePaperMargin = (float)(it.BasePaperMargin > 0 ? it.BasePaperMargin : 2),
                ShapeType = MapShapeType(it.ShapeType),
                BackgroundImg = BaseName(it.BackgroundImageUrl)
            };

            // Direction defaults to 1. Rotate 2 or 4 sets it to 0, and Rotate 4 also sets
            // PrintRotate to 3; any other Rotate value leaves the default.
            gm.PaperDirection = 1;

            // 按接口 Rotate 设置纸张方向与打印旋转
            if (it.Rotate == 1)      gm.PaperDirection = 1;
            else if (it.Rotate == 2) gm.PaperDirection = 0;
            else if (it.Rotate == 4) { gm.PaperDirection = 0; gm.PrintRotate = 3; }

            // 这两类机型的连续纸宽长互换
            if ((deviceType == 8292 || deviceType == 8001) && contTransverse)
            { gm.TapeWidth = (float)it.Width; gm.TapeLength = (float)it.Height; }

            // Transverse continuous paper forces direction 0 after the Rotate rules, and
            // ApplyLayoutRules runs last, so for deviceType 118 it resets direction and print
            // rotation again.
            if (contTransverse) gm.PaperDirection = 0;
            // For devices 8292 and 8001 with transverse continuous paper, width and length were
            // swapped just above, so the layout rules read the swapped values.
            ApplyLayoutRules(gm, it, deviceType);

            return JsonConvert.SerializeObject(gm);
        }

        /// <summary>
        /// 按机型与耗材分类（ClassName1 | MatClassName 关键词）设置页边距。
        /// </summary>
        private static void ApplyLayoutRules(GeneralModel gm, ApiMaterialItem it, int deviceType)
        {
            string cn = it.ClassName1 ?? "";
            // Keywords are searched in ClassName1 and MatClassName joined by a bar; a null
            // MatClassName adds nothing, so only the class name is searched.
            string sub = cn + "|" + it.MatClassName;
            float w = gm.TapeWidth;
            float len = gm.TapeLength;
            float tail = gm.TapeTailLength;

            // The flags are read from the model, so they reflect the mapped paper type and shape
            // rather than the raw API codes.
            bool contTransverse = gm.PaperType == PaperType.ContinuousTransverse;
            bool gapTag = gm.PaperType == PaperType.GapTag;
            bool flagTag = gm.PaperType == PaperType.FlagTag;
            bool isCircle = gm.ShapeType == ShapeType.Circle;
            // 按 ClassName1 | MatClassName 关键词匹配
            bool wrap = HasAny(sub, "缠绕", "自覆膜", "Wrap");
            bool ind = HasAny(sub, "索引", "Index");
            bool sign = HasAny(sub, "标识牌", "Signage", "Identification");
            bool cable = HasAny(sub, "线缆", "Cable");
            bool round = HasAny(sub, "圆形", "Round", "Circular");
            bool liquid = HasAny(sub, "液氮", "低温", "高清", "Liquid", "Low-temperature");

            // Each device type checks its branches in order and the first match sets the padding.
            // A device type not listed gets 1 mm on every side.
            switch (deviceType)
            {
                case 118:
                    gm.PaperDirection = 0;
                    gm.PrintRotate = 0;
                    if (contTransverse || gapTag)
                    {
                        // Worked example: length 25 and width 6 give 0.5 top and bottom; length 50
                        // and width 12 give 2; length 25 and width 8, not liquid, give 1.
                        float tb = len == 25f && w <= 6f ? 0.5f : (liquid || (len != 25f && w >= 10f)) ? 2f : 1f;
                        SetPad(gm, 5f, tb, 5f, tb);
                    }
                    else if (wrap)     SetPad(gm, 2, 2, 2, tail + 2);
                    else if (sign)     { float lr = len >= 75 ? 2 : w >= 15 ? 11 : 10; SetPad(gm, lr, 2, lr, 2); }
                    else if (ind)      { float b = tail > 0 ? tail : 2; SetPad(gm, b, 2, b, 2); }
                    else if (isCircle || (len <= 22f && (round || liquid))) SetPad(gm, 2, 2, 2, 2);
                    else if (liquid)   SetPad(gm, 2, 2, 2, 2);
                    else               SetPad(gm, 2, 1, 2, 1);
                    break;

                case 8292:
                    // Gap tags on this device get direction 0 here as well, on top of any
                    // direction BuildModelJson set.
                    if (gapTag) gm.PaperDirection = 0;
                    if (wrap)                   SetPad(gm, 2, 2, 2, tail + 1);
                    else if (ind)               SetPad(gm, 1, 9, 1, 9);
                    else if (sign)              { float bm = w >= 15 ? 7 : 9; SetPad(gm, bm, 2, bm, 2); }
                    else if (cable && tail <= 0)  SetPad(gm, 1.5f, 1.5f, 1.5f, 1.5f);
                    else if (gapTag)            { float bm = w <= 15 ? 1 : 2; SetPad(gm, 2, bm, 2, bm); }
                    else if (liquid)            SetPad(gm, 2, 1.5f, 2, 1.5f);
                    else if (contTransverse && w >= 60f) SetPad(gm, 2, 7, 2, 7);
                    else if (round && !isCircle) SetPad(gm, 2, 2, 2, 2);
                    else if (round && isCircle)  SetPad(gm, 2, 2, 2, 2);
                    else                        SetPad(gm, 1, 1, 1, 1);
                    break;

                case 50:
                    // Index materials with a tail use the tail-based bottom padding, with 4.5 mm
                    // sides when the length is at least 50 mm and 3 mm otherwise; without a tail
                    // they fall through to the later branches.
                    if (ind && tail > 0)   ApplyTIndexPadding(gm, len >= 50f ? 4.5f : 3f);
                    else if (isCircle)
                    {
                        float lr = w >= 50f ? 2 : 1;
                        float tb = flagTag ? 4.5f : 2f;
                        SetPad(gm, lr, tb, lr, tb);
                    }
                    else if (flagTag && HasAny(sub, "透明", "Transparent")) SetPad(gm, 2, 5, 2, 5);
                    else if (HasAny(sub, "花色", "Suit")) SetPad(gm, 2, 2, 2, 2);
                    else                   SetPad(gm, 1, 1, 1, 1);
                    break;

                case 8001:
                    // Index stock with a tail uses tail padding only below 36 mm width; wider
                    // index stock, or index stock without a tail, gets 2 mm sides and 9 mm top and
                    // bottom.
                    if (ind && tail > 0 && w < 36f) ApplyTIndexPadding(gm, len >= 50f ? 4.5f : 4f);
                    else if (ind)                 SetPad(gm, 2, 9, 2, 9);
                    else if (cable)               { float v = cn == "线缆标签" ? 2 : 1; SetPad(gm, v, v, v, v); }
                    else if (HasAny(sub, "T型珠宝")) SetPad(gm, 1, 1, 1, 1);
                    else                          SetPad(gm, 1, 1, 1, 1);
                    break;

                default:
                    SetPad(gm, 1, 1, 1, 1);
                    break;
            }
        }

        /// <summary>
        /// 索引耗材：左右取 leftRight，上为 2，下为尾长加 1（长度≥50mm 时加 1.5）。
        /// </summary>
        private static void ApplyTIndexPadding(GeneralModel gm, float leftRight)
        {
            // Worked example: tail 3 and length 60 give a bottom of 4.5; tail 3 and length 40 give
            // 4.
            float bottom = gm.TapeTailLength + (gm.TapeLength >= 50f ? 1.5f : 1f);
            SetPad(gm, leftRight, 2f, leftRight, bottom);
        }

        private static void SetPad(GeneralModel gm, float left, float top, float right, float bottom)
        {
            // Arguments arrive as left, top, right, bottom but PaperPadding takes top, bottom,
            // left, right, so every call site relies on this reordering.
            gm.Padding = new PaperPadding(top, bottom, left, right);
        }

        private static bool HasAny(string text, params string[] keys)
        {
            // An empty text never matches. Keys are matched as substrings ignoring case, so "Wrap"
            // also matches "wrapping".
            if (string.IsNullOrEmpty(text)) return false;
            foreach (string k in keys)
                if (text.IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0) return true;
            return false;
        }

        // ---------------- HTTP / 文件工具 ----------------
        private static string HttpGet(string url)
        {
            // Non-success HTTP statuses and timeouts surface as exceptions from GetResponse, which
            // the callers either catch or let propagate.
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.Timeout = 60 * 1000;
            req.UserAgent = "VelnoTix-MaterialSync";
            // The body is always decoded as UTF-8, whatever charset the response declares.
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (Stream s = resp.GetResponseStream())
            using (StreamReader sr = new StreamReader(s, Encoding.UTF8))
                return sr.ReadToEnd();
        }

        private static bool DownloadFile(string url, string dest)
        {
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "GET";
                req.Timeout = 60 * 1000;
                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (Stream s = resp.GetResponseStream())
                using (FileStream fs = File.Create(dest))
                {
                    // The response is copied in 8 KB chunks straight into the destination file.
                    byte[] buf = new byte[8 * 1024];
                    int n;
                    while ((n = s.Read(buf, 0, buf.Length)) > 0) fs.Write(buf, 0, n);
                }
                return true;
            }
            catch
            {
                // A half-written file is removed so the File.Exists checks in Run and
                // FetchAndAddMaterial do not later treat it as already downloaded.
                try { if (File.Exists(dest)) File.Delete(dest); } catch { }
                return false;
            }
        }

        private static void WriteGzip(string srcFile, string gzFile)
        {
            // The gzip stream is closed before the target file, so its final block is flushed into
            // the .gz file.
            using (FileStream s = File.OpenRead(srcFile))
            using (FileStream t = File.Create(gzFile))
            using (GZipStream gz = new GZipStream(t, CompressionMode.Compress))
                s.CopyTo(gz);
        }

        private static bool ContainsCjk(string s)
        {
            // Tests three Unicode blocks: CJK Unified Ideographs, CJK Extension A, and Halfwidth
            // and Fullwidth Forms. Characters outside these, such as kana, count as non-CJK.
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c >= '\u4E00' && c <= '\u9FFF') return true;
                if (c >= '\u3400' && c <= '\u4DBF') return true;
                if (c >= '\uFF00' && c <= '\uFFEF') return true;
            }
            return false;
        }

        private static string BaseName(string url)
        {
            // Backslashes are turned into slashes first, so "a\\b/c.png" gives "c.png"; a null or
            // empty URL gives "".
            if (string.IsNullOrEmpty(url)) return "";
            string u = url.Replace('\\', '/');
            // Any query string is kept as part of the name, because only the last path separator
            // is cut.
            int i = u.LastIndexOf('/');
            return i >= 0 ? u.Substring(i + 1) : u;
        }
    }
}
