/*
 * Builds the label-kind lists a printer series offers by converting the material provider's kinds
 * into page models. Part numbers the device blocks are removed, and kinds left empty can be
 * dropped on request. Both GetLabelKind lookups rebuild that list on every call and search it by
 * ID through FindPageModel, which also recurses into KindName2 sub-kinds. ReadList loads the
 * optional LabelHeat.json and turns read or parse errors into null after reporting them. The
 * remaining helpers list the series, treat T50Plus and T50Pro as one series, read a model's
 * MatColor, and test whether a colour disappears under 1bpp thresholding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using Vellevia.LibCore.Utils.Materials;

namespace Vellevia.LibCore.Utils
{
    public static partial class PrinterManager
    {
        /// <summary>
        /// 各系列的标签种类来自耗材库（MaterialProvider，Materials\materials.json），
        /// 热敏参数放在 LabelHeat.json（List&lt;LabelHeatVO&gt;）。程序不带该文件时为空。
        /// </summary>
        static readonly string LabelHeatPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LabelHeat.json");

        /// <summary>
        /// Returns null rather than an empty list when the file is absent, when reading or
        /// deserializing throws, or when the file holds the JSON literal null, so every caller must
        /// null-check.
        /// </summary>
        static List<T> ReadList<T>(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
                }
            }
            catch (Exception ex)
            {
                // The error is reported and swallowed, so a malformed file behaves like a missing
                // one.
                CommonUtil.Report(ex);
            }
            return null;
        }

        /// <summary>
        /// 取打印机系列的标签种类（耗材库里该系列按当前语言的分类）。partNos 为设备屏蔽的标签编号（与 PageModelData.ID 比较），
        /// 这些标签不列出；filterWithDevice 时只留下有标签的种类
        /// </summary>
        public static List<LabelKindVO> GetLabelKinds(PrinterSerieVO printerSerie, bool filterWithDevice, string deviceInfo = "", string pesn = "", List<string> partNos = null)
        {
            List<LabelKindVO> kinds = new List<LabelKindVO>();
            // A null series gives an empty list, not null, so the lookups below simply find
            // nothing.
            if (printerSerie == null) return kinds;
            foreach (MaterialKind material in MaterialProvider.GetKinds(printerSerie.PrinterSerie))
            {
                LabelKindVO kind = new LabelKindVO
                {
                    KindName = material.KindName,
                    LanguageKey = material.LanguageKey,
                    PageModels = (material.Models ?? new List<MaterialModelItem>()).Where(m => m != null).Select(MaterialProvider.ToPageModelData).ToList()
                };
                if (partNos != null && partNos.Count > 0)
                {
                    // Matching is an exact, case-sensitive string comparison through List.Contains
                    // on the model ID.
                    kind.PageModels = kind.PageModels.Where(m => !partNos.Contains(m.ID)).ToList();
                }
                // Only when filterWithDevice is set are kinds with no page models dropped, whether
                // the material data had none or partNos removed them all; otherwise they stay
                // listed with an empty model list.
                if (filterWithDevice && kind.PageModels.Count == 0)
                {
                    continue;
                }
                kinds.Add(kind);
            }
            return kinds;
        }

        /// <summary>
        /// 按标签编号（PageModelData.ID）在系列的标签种类里查找，返回所在种类并给出种类名和标签名；
        /// 找不到时返回 null，kindName/modelName 不变
        /// </summary>
        public static LabelKindVO GetLabelKind(string labelId, PrinterSerieVO printerSerie, ref string kindName, ref string modelName, string deviceInfo = "", string pesn = "", List<string> partNos = null)
        {
            // The first kind, in provider order, whose tree holds the ID wins, so a duplicate ID
            // in a later kind is never reported. IDs in partNos are removed before the search, so
            // a blocked label comes back as not found.
            foreach (LabelKindVO kind in GetLabelKinds(printerSerie, false, deviceInfo, pesn, partNos))
            {
                PageModelData model = FindPageModel(kind, labelId);
                if (model != null)
                {
                    kindName = kind.KindName;
                    modelName = model.Name;
                    return kind;
                }
            }
            return null;
        }

        /// <summary>
        /// 按标签编号取标签模型，找不到时为 null
        /// </summary>
        public static PageModelData GetLabelKind(string labelId, PrinterSerieVO printerSerie)
        {
            // Unlike the overload above, no partNos are passed, so blocked labels are still found
            // here.
            foreach (LabelKindVO kind in GetLabelKinds(printerSerie, false))
            {
                PageModelData model = FindPageModel(kind, labelId);
                if (model != null) return model;
            }
            return null;
        }

        static PageModelData FindPageModel(LabelKindVO kind, string labelId)
        {
            if (kind == null || string.IsNullOrEmpty(labelId)) return null;
            // This kind's own page models are searched before any sub-kind, so a match at this
            // level shadows the same ID deeper down.
            PageModelData model = kind.PageModels?.FirstOrDefault(m => m != null && labelId.Equals(m.ID));
            if (model != null) return model;
            if (kind.KindName2 == null) return null;
            // The search is depth-first: the first sub-kind subtree holding the ID returns before
            // later siblings are tried.
            foreach (LabelKindVO sub in kind.KindName2)
            {
                model = FindPageModel(sub, labelId);
                if (model != null) return model;
            }
            return null;
        }

        /// <summary>
        /// 标签热敏参数表，没有数据时为 null
        /// </summary>
        public static List<LabelHeatVO> GetLabelHeatVOs()
        {
            return ReadList<LabelHeatVO>(LabelHeatPath);
        }

        /// <summary>
        /// 所有打印机系列（不含未知）
        /// </summary>
        public static List<PrinterSerieVO> GetPrinterSeries()
        {
            return Enum.GetValues(typeof(PrinterSeries)).Cast<PrinterSeries>()
                .Where(s => s != PrinterSeries.Unkonw)
                .Select(s => new PrinterSerieVO() { PrinterSerie = s })
                .ToList();
        }

        /// <summary>
        /// 同一系列，或共用模板的系列（T50Plus 与 T50Pro，同 TemplateManager）
        /// </summary>
        public static bool IsSamePrinterSerie(PrinterSeries a, PrinterSeries b)
        {
            if (a == b) return true;
            // (T50Pro, T50Plus) gives true, while T50Plus paired with any other distinct series
            // gives false; this pair is the only grouping.
            Func<PrinterSeries, bool> t50Plus = s => s == PrinterSeries.T50Plus || s == PrinterSeries.T50Pro;
            return t50Plus(a) && t50Plus(b);
        }

        /// <summary>
        /// 底纸（面料）颜色：标签模型 JSON 中的 MatColor，没有时为 Color.Empty
        /// </summary>
        public static Color GetMatRibbonColor(PageModelData pageModel)
        {
            try
            {
                if (pageModel != null && !string.IsNullOrEmpty(pageModel.ModelJson))
                {
                    // The whole model JSON is parsed just to read MatColor. Invalid JSON or an
                    // unparsable colour string throws, is reported, and falls through to
                    // Color.Empty.
                    GeneralModel model = JsonConvert.DeserializeObject<GeneralModel>(pageModel.ModelJson);
                    if (model != null && !string.IsNullOrEmpty(model.MatColor))
                    {
                        // ColorTranslator.FromHtml accepts forms such as #RRGGBB or a named
                        // colour.
                        return ColorTranslator.FromHtml(model.MatColor);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Report(ex);
            }
            return Color.Empty;
        }

        /// <summary>
        /// 按亮度 128 二值化（1bpp）时该颜色会变成白色（即打印不出来）
        /// </summary>
        public static bool IsTooLightFor1Bpp(Color color)
        {
            // Fully transparent colours count as too light, and that includes Color.Empty, whose
            // alpha is 0; any other alpha is ignored.
            if (color.A == 0) return true;
            // Integer Rec. 601 weights: pure red gives 255*299/1000 = 76, below 128, so it prints
            // black. Yellow (255,255,0) gives 225930/1000 = 225, so it is too light.
            int luma = (color.R * 299 + color.G * 587 + color.B * 114) / 1000;
            return luma >= 128;
        }
    }
}
