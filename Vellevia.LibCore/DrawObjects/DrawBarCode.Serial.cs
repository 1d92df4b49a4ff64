/*
 * Holds the settings for serial barcodes, whose content comes from a start value, end value, step,
 * style, prefix and suffix, plus a flag that scales the human-readable text.
 */
namespace Vellevia.LibCore.DrawObjects
{
    public partial class DrawBarCode
    {
        /// <summary>
        /// 序列条码：起始值、结束值、间隔、样式、前缀、后缀（属性窗口设置，打印时按序生成内容）
        /// </summary>
        public string StartValue { get; set; } = "";
        public string EndValue { get; set; } = "";
        public int Interval { get; set; } = 1;
        public SNStyle SNStyle { get; set; } = SNStyle.SNStyle0_999;
        public string PrefixContent { get; set; } = "";
        public string SuffixContent { get; set; } = "";

        /// <summary>
        /// 条码下方文字随条码大小自动缩放
        /// </summary>
        public bool AutoScaleHumanText { get; set; }
    }
}
