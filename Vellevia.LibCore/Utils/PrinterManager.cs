using Vellevia.LibCore.DrawObjects.PageBackgrounds;

namespace Vellevia.LibCore.Utils
{
    /// <summary>
    /// 打印机系列相关的查询
    /// </summary>
    public static partial class PrinterManager
    {
        /// <summary>
        /// 打印头每毫米的点数：300dpi 机型 12，600dpi 机型 24，其余 203dpi 机型 8
        /// </summary>
        public static float GetPrinterDPI(PrinterSeries printerSeries, PageModelData pageModel)
        {
            string name = printerSeries.ToString();
            if (name.EndsWith("_600")) return 24f;
            if (name.EndsWith("_300")) return 12f;
            return 8f;
        }
    }
}
