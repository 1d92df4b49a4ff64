using System.Collections.Generic;

namespace Vellevia.LibCore.Utils
{
    public partial class ProjectVO
    {
        /// <summary>
        /// 元素变量：变量名 -> 内容（DrawObject.VarElement 引用），打印时替换元素内容
        /// </summary>
        public Dictionary<string, string> ElementVariables { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// 命名变量：变量名 -> 内容
        /// </summary>
        public Dictionary<string, string> NamedVariables { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// 字体显示的 DPI 基准，96 为不补偿（192 时字号放大 2 倍打印）
        /// </summary>
        public float FontSizeDpiBasis { get; set; } = 96f;

        /// <summary>
        /// 项目改用检测到的打印机系列；未检测到（Unkonw）时保留项目自己的系列
        /// </summary>
        public void ChangePrinter(PrinterSeries printerSeries)
        {
            if (PrinterSerie != null && (PrinterSerie.PrinterSerie == printerSeries || printerSeries == PrinterSeries.Unkonw)) return;
            PrinterSerie = new PrinterSerieVO() { PrinterSerie = printerSeries };
        }
    }
}
